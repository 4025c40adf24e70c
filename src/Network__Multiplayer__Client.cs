/*
 * Runs the client's multiplayer menu and reacts on the client to messages from the server. Init
 * builds a four-button menu whose ids come from a running counter. Menu opens it on the
 * three-button layout, and Menu_Refresh fills each slot of the current page. World receivers act
 * when the name in the data matches PhotonNetwork.playerName, while Beside receivers act only when
 * multi.Term_Name_Server accepts the sender. Both kinds lead into shared private handlers that
 * start the game, raise disconnect or kick flags, remove a guest, or show and hide the joining
 * notice.
 */
using System.Collections.Generic;
using UnityEngine;

public class Network__Multiplayer__Client : MyBehaviour
{
    public Manager mag; public Network__Multiplayer multi; public Network__Single single; public Network__Multiplayer__Server server; public Network__Multiplayer__World world; public Network__Multiplayer__Beside beside;

    public _Menu _menu = new _Menu();
    public class _Menu
    {
        public int page_Max; // Set in Init_Menu.
        public UI__Menu.Button[] buttons; // Set in Init_Menu.
        public int page = 1; // Menu Button Paging.

        public Button button = new Button();
        public class Button
        {
            public _Id _id = new _Id();
            /// <summary>
            /// Init_Menu_Button orders these ids as communication, player_List, room, disconnect,
            /// number. Number comes last and is passed as the button count, so a new button id must
            /// be ordered before it.
            /// </summary>
            public class _Id
            {
                public int communication;
                public int player_List;
                public int room;
                public int disconnect;

                public int number;
            }
        }

        public Sprite_Names sprite_Names = new Sprite_Names();
        public class Sprite_Names
        {
            public string communication = "UI_Menu_Network_Message";
            public string player_List = "UI_Menu_Main_Profile";
            public string room = "UI_Menu_Room";
            public string disconnect = "UI_Menu_Main_Quit";
        }

        public Texts texts = new Texts();
        public class Texts
        {
            public string title = "MULTIPLAY";
            public string communication = "Communication";
            public string player_List = "PLAYER LIST";
            public string room = "ROOM";
            public string disconnect = "DISCONNECT";
        }
    }

    // INIT /////////////////////////////////////////////////////////////////////////
    public void Init()
    {
        Init_Menu();
    }
    private void Init_Menu()
    {
        Init_Menu_Button();
    }
    private void Init_Menu_Button()
    {
        // button starts at -1 and goes by ref through every Order call. It is then reused as the
        // count given to Page_Max_Set.
        int button = -1;
        Order(ref button, ref _menu.button._id.communication);
        Order(ref button, ref _menu.button._id.player_List);
        Order(ref button, ref _menu.button._id.room);
        Order(ref button, ref _menu.button._id.disconnect);
        Order(ref button, ref _menu.button._id.number);
        // Button__New gets the buttons array by ref together with number, so the array exists
        // before the sprites and texts below are written into it.
        mag.ui.menu.Button__New(ref _menu.buttons, _menu.button._id.number);

        // page_Max is derived from the ordered button counter and the slot objects of the
        // three-button layout.
        Set(ref _menu.page_Max, mag.ui.menu.Page_Max_Set(button, mag.ui.menu.button_3_Button_Objs));

        Set(ref _menu.buttons[_menu.button._id.communication].sprite_Name, _menu.sprite_Names.communication);
        Set(ref _menu.buttons[_menu.button._id.player_List].sprite_Name, _menu.sprite_Names.player_List);
        Set(ref _menu.buttons[_menu.button._id.room].sprite_Name, _menu.sprite_Names.room);
        Set(ref _menu.buttons[_menu.button._id.disconnect].sprite_Name, _menu.sprite_Names.disconnect);

        Init_Menu_Text();
    }
    /// <summary>
    /// Can be called on its own to reapply button labels without rebuilding the array, but only
    /// after Init_Menu_Button has created the buttons.
    /// </summary>
    public void Init_Menu_Text()
    {
        Set(ref _menu.buttons[_menu.button._id.communication].text, _menu.texts.communication);
        Set(ref _menu.buttons[_menu.button._id.player_List].text, _menu.texts.player_List);
        Set(ref _menu.buttons[_menu.button._id.room].text, _menu.texts.room);
        Set(ref _menu.buttons[_menu.button._id.disconnect].text, _menu.texts.disconnect);
    }
    // INIT /////////////////////////////////////////////////////////////////////////

    // MENU /////////////////////////////////////////////////////////////////////////
    public void Menu() // Called by Event__Trigger.
    {
        // Clears the client menu message state and hides the gameplay UI. The menu then opens on
        // the three-button layout with a close button, a title, and no bottom bar or item page.
        mag.ui.message.Disable(_State.network.multiplayer.client.menu, true);
        mag.ui.gameplay.Enable(false);

        mag.ui.menu.Enable(mag.ui.menu._id.button_3);
        mag.ui.menu.Button_Close(mag.ui.menu._close.close);
        mag.ui.menu.Title(_menu.texts.title);
        mag.ui.menu.Bottom_Disable();
        False(mag.ui.menu.item_Page_Root);
        Menu_Setup();

        mag.sound.Tap();
    }
    private void Menu_Setup()
    {
        // Resets the page through One before the first refresh.
        One(ref _menu.page);
        Menu_Refresh();
    }
    private void Menu_Refresh()
    {
        mag.ui.menu.Page_Check(_menu.page, _menu.page_Max, mag.ui.menu.button_3__Button__Page__Roots);

        for (int a = 0; a < mag.ui.menu.button_3_Button_Objs.Length; a++)
        {
            // Slot_To_Id maps the slot on the current page to a button id. An id at or beyond
            // buttons.Length means the slot is empty, and the else branch hides its object.
            int button = mag.ui.menu.Slot_To_Id(_menu.page, mag.ui.menu.button_3_Button_Objs, a);

            if (button < _menu.buttons.Length)
            {
                mag.ui.menu.Button_3__Set(a, _menu.buttons, button);

                // Communication and player list are enabled only under conditions. Every other
                // button, room and disconnect, is switched on with its prompt hidden.
                if (button == _menu.button._id.communication)
                {
                    Menu__Refresh__Communication(a);
                }
                else if (button == _menu.button._id.player_List)
                {
                    Menu__Refresh__Player_List(a);
                }
                else
                {
                    mag.ui.menu.Button_3__On(a);
                    False(mag.ui.menu.button_3_Prompt_Objs[a]);
                }
            }
            else
            {
                False(mag.ui.menu.button_3_Button_Objs[a]);
            }
        }
    }
    private void Menu__Refresh__Communication(int Id)
    {
        // The button is enabled only while Global.account.is_Logined, and only then shows the
        // prompt from mag.account.Communication__Prompt. Otherwise the prompt object is hidden.
        mag.ui.menu.Button_3__Refresh(Id, Global.account.is_Logined);

        if (Global.account.is_Logined)
        {
            mag.ui.menu.Button_3__Prompt(Id, mag.account.Communication__Prompt());
        }
        else
        {
            False(mag.ui.menu.button_3_Prompt_Objs[Id]);
        }
    }
    private void Menu__Refresh__Player_List(int Id)
    {
        mag.ui.menu.Button_3__Refresh(Id, mag.guest.Term_Have_Guest());
        False(mag.ui.menu.button_3_Prompt_Objs[Id]);
    }
    // MENU /////////////////////////////////////////////////////////////////////////



    //////////////////////////////////////////////////////////////////////////////////////////////
    public void Input_Menu_Page(int Toggle)
    {
        // Toggle is added to page directly. Menu_Refresh then passes the new page and page_Max to
        // Page_Check.
        _menu.page += Toggle;
        Menu_Refresh();

        mag.sound.Tap();
    }
    public void Menu__Input__Communication()
    {
        if (Global.account.is_Logined)
        {
            mag.account.main.Menu(true);
        }
    }

    public void Input_Disconnect_Confirm_Yes()
    {
        // Starts the disconnect through multi with the client state. The menu is closed in
        // Disconnect, which Network__Multiplayer__Disconnect calls.
        multi.Disconnect__Initiative(multi._disconnect.states.client);
        mag.sound.Tap();
    }
    public void Input_Disconnect_Confirm_No()
    {
        mag.ui.message.Disable(_State.network.multiplayer.client.menu, true);
        mag.sound.Tap();
    }
    public void Disconnect() // Called by Network__Multiplayer__Disconnect.
    {
        mag.ui.menu.Close(true);
        False(mag.ui.gameplay.chat_Root);
    }


    //////////////////////////////////////////////////////////////////////////////////////////////
    public void World__Start_Game__Receive(string Data) // Network__Multiplayer__World_Transfer__Receive__Client.
    {
        // A World message carries the target player name, and only the client whose
        // PhotonNetwork.playerName equals Data starts.
        if (PhotonNetwork.playerName == Data)
            Start_Game();
    }
    public void Beside__Start_Game__Receive(string Sender) // Network__Multiplayer__Beside_Transfer__Receive__Client.
    {
        if (multi.Term_Name_Server(Sender))
            Start_Game();
    }
    private void Start_Game()
    {
        // init.step is set to its end value before Init__Client__Start runs, so the client player
        // starts with the init step already marked finished.
        Set(ref mag.init.step, mag.init._step.end);
        mag.player.Init__Client__Start();
    }



    //////////////////////////////////////////////////////////////////////////////////////////////
    public void World__Server_Disconnect__Receive() // Network__Multiplayer__World_Transfer__Receive.
    {
        Server_Disconnect();
    }
    public void Server_Disconnect()
    {
        // Server loss and kick both set is_True plus one reason flag on mag.ui._disconnect. This
        // code only raises the flags and does no teardown itself.
        True(ref mag.ui._disconnect.is_True);
        True(ref mag.ui._disconnect.server_Disconnected);
    }



    //////////////////////////////////////////////////////////////////////////////////////////////
    public void World__Kick__Receive(string User)
    {
        if (PhotonNetwork.playerName == User)
            Server_Kick_Set();
    }
    public void Beside__Kick__Receive(string Sender)
    {
        if (multi.Term_Name_Server(Sender))
            Server_Kick_Set();
    }
    private void Server_Kick_Set()
    {
        True(ref mag.ui._disconnect.is_True);
        True(ref mag.ui._disconnect.kick);
    }



    //////////////////////////////////////////////////////////////////////////////////////////////
    public void Beside__Client_Disconnect__Receive(string Sender, string Client) // Network__Multiplayer__Beside_Transfer__Receive.
    {
        if (multi.Term_Name_Server(Sender))
        {
            // client receives the index found by Term_Have_Client. multi.Client__Remove runs only
            // when that name is found, but the guest is removed either way.
            int client = 0;
            if (mag.multi.server.Term_Have_Client(ref client, Client))
            {
                multi.Client__Remove(client);
            }

            Client_Disconnect(Client);
        }
    }
    private void Client_Disconnect(string Client)
    {
        mag.guest.Remove(Client);
    }



    //////////////////////////////////////////////////////////////////////////////////////////////
    public void World__Client_Joining_Start__Receive(string Data)
    {
        // _data[0] is the name to skip and _data[1] the name shown. For example, if Data resolves
        // to {"A", "B"}, player A does nothing and every other client shows B joining.
        string[] _data = String_Resolve(Data);
        string name = _data[0];
        string client = _data[1];

        if (PhotonNetwork.playerName != name)
            Client_Joining_Start(client);
    }
    public void Beside__Client_Joining_Start__Receive(string Sender, string User_Name)
    {
        if (multi.Term_Name_Server(Sender))
            Client_Joining_Start(User_Name);
    }
    private void Client_Joining_Start(string User_Name)
    {
        mag.ui.gameplay.Network__Joining__Enable(User_Name);
    }


    //////////////////////////////////////////////////////////////////////////////////////////////
    public void World__Client_Joining_End__Receive(string Data)
    {
        // Same split as the joining start: the player named in _data[0] is skipped, and every
        // other client hides the notice and announces _data[1].
        string[] _data = String_Resolve(Data);
        string name = _data[0];
        string client = _data[1];

        if (PhotonNetwork.playerName != name)
            Client_Joining_End(client);
    }
    public void Beside__Client_Joining_End__Receive(string Sender, string User_Name)
    {
        if (multi.Term_Name_Server(Sender))
            Client_Joining_End(User_Name);
    }
    private void Client_Joining_End(string User_Name)
    {
        mag.ui.gameplay.Network__Joining__Disable();
        mag.ui.gameplay.message.Is_Arrive(User_Name);
    }
}
