/*
 * Coordinates multiplayer play on top of a single-player mode: it tracks whether the game is
 * single, hosting (server) or joined (client), and whether the session is a Photon "world" or a
 * "beside" type. Init assigns the state ids first, then initialises the sub-components, and later
 * code compares __network.state and __network.type against those ids. Per-frame callers drive
 * Update__State, Disconnect__Update and Idle__Update, which use timers to force state resends,
 * finish a delayed disconnect, or drop an idle session. The Term__Update__* checks decide which
 * player fields need sending. The player list and the guest-build setting menus are drawn into the
 * shared mag.ui.menu.
 */
using ExitGames.Client.Photon;
using Photon.Pun;
using Photon.Realtime;

using System;
using System.Collections.Generic;

using UnityEngine;

public class Network__Multiplayer : MyBehaviour
{
    /// <summary>
    /// Central manager through which the other systems are reached (UI, sound, player, guests, and
    /// this component again as mag.multi).
    /// </summary>
    public Manager mag;
    public Network__Multiplayer__Passage passage;
    public Network__Single single;

    public Network__Multiplayer__Server server;
    public Network__Multiplayer__Client client;
    public Network__Multiplayer__Common__Transfer common__Transfer;
    public Network__Multiplayer__World world;

    public Network__Multiplayer__Beside beside;

    public Network__Multiplayer__Photon photon;

    public Network__Multiplayer__Chat chat;

    public Network__Multiplayer__Guest__Profile guest_Profile;
    public Network__Multiplayer__Guest__Detail guest_Detail;

    public Network__Multiplayer__Give_Candy give_Candy;
    public Network__Multiplayer__Give_Candy__Confirm give_Candy_Confirm;

    public Network__Multiplayer__Room room;

    public GameObject setting_Prefab;

    private GameObject setting_Obj;
    /// <summary>
    /// Component on the instantiated setting panel; it is only valid between Setting__Instantiate
    /// and Setting__Destory, and the Setting__Refresh methods dereference it without a null check.
    /// </summary>
    [NonSerialized] public Network__Multiplayer__Setting__Prefab setting_Cls;

    public void Init()
    {
        // Must run first, because the state and type ids it assigns are compared by the
        // sub-component inits and by every Term_* check.
        Init__Network();

        beside.method.Init();

        world.method.Init();

        chat.Init();

        guest_Profile.Init();

        give_Candy.Init();
        give_Candy_Confirm.Init();

        // Assigns the disconnect follow-up ids that Disconnect__Initiative stores and
        // Disconnect__End dispatches on.
        Disconnect__Init();

        single.Init();
        server.Init();
        client.Init();
    }

    #region /Network/
    public __Network __network = new __Network();
    public class __Network
    {
        /// <summary>
        /// Current mode, holding one of the ids in _state; Init sets it to single, and
        /// Network_To_Single returns it there.
        /// </summary>
        public int state;
        public _State _state = new _State(); public class _State
        {
            public int single;
            public int server;
            public int client;
        }

        /// <summary>
        /// Session kind, compared against _type.world or _type.beside. World sessions go through
        /// PhotonNetwork, while beside sessions skip the Photon disconnect call.
        /// </summary>
        public int type;
        public _Type _type = new _Type(); public class _Type
        {
            public int world;
            public int beside;
        }

        public class Check
        {
            public float timer;
            public readonly float time = 5f;
        }
        public Check check = new Check();
    }

    private void Init__Network()
    {
        Init__Network__State();
        Init__Network__Type();

        Set(ref __network.state, __network._state.single);

        Setting__Start();
    }
    private void Init__Network__State()
    {
        // All three fields go through Order with one shared counter starting at -1, and the mode
        // checks rely on them holding different values. A new mode therefore needs another Order
        // call here.
        int _Count = -1;

        Order(ref _Count, ref __network._state.single);
        Order(ref _Count, ref __network._state.server);
        Order(ref _Count, ref __network._state.client);
    }
    private void Init__Network__Type()
    {
        int _Count = -1;

        Order(ref _Count, ref __network._type.world);
        Order(ref _Count, ref __network._type.beside);
    }
    #endregion

    #region /Name/
    public _Name _name = new _Name();
    public class _Name
    {
        /// <summary>
        /// Names of connected clients. Client__Remove(int) indexes this list directly, so its order
        /// must match the ids returned by server.Term_Have_Client.
        /// </summary>
        public List<string> clients = new List<string>();
        public List<string> banneds = new List<string>();

        public List<_Player> invites = new List<_Player>();
    }
    public class _Player
    {
        public string network;
        public string user_Name;
    }

    /// <summary>
    /// Looks the name up through the server; if the server does not report the client, nothing is
    /// removed.
    /// </summary>
    public void Client__Remove(string Name)
    {
        int _Id = 0;

        if (server.Term_Have_Client(ref _Id, Name))
        {
            Client__Remove(_Id);
        }
    }
    public void Client__Remove(int Id)
    {
        // Only world sessions keep this list; in a beside session the call does nothing.
        if (__network.type == __network._type.world)
        {
            // With zero or one entry the list is cleared whatever Id is given. For example, Id 3
            // on a one-name list still empties it. With two or more entries only index Id is
            // removed.
            if (_name.clients.Count <= 1) _name.clients.Clear();
            else
            {
                _name.clients.RemoveAt(Id);
            }
        }
    }
    #endregion

    #region /Idle/
    public _Idle _idle = new _Idle();
    public class _Idle
    {
        public float timer;
        /// <summary>
        /// The idle limit in the same units Term_Timer counts. Idle__Reset must be called on
        /// activity, or Idle__Update ends the session once this is reached.
        /// </summary>
        public readonly float time = 1800;
    }
    #endregion

    #region /Update/
    public __Update _update = new __Update();
    public class __Update
    {
        /// <summary>
        /// When true, it forces every Term__Update__* check to return true, so a full state is
        /// sent. It also pauses the periodic timer in Update__State.
        /// </summary>
        public bool state;
        public float timer;
        public readonly float time = 3f;
    }

    /// <summary>
    /// Requests an immediate full resend; the flag stays set until Update__State__Clear runs.
    /// </summary>
    public void Update__State__Now()
    {
        True(ref _update.state);
    }
    public void Update__State()
    {
        if (_update.state == false)
        {
            // The last argument asks Term_Timer to reset the timer, so with the 3-unit period
            // Update_State_Now is requested again every 3 units while no forced update is pending.
            if (Term_Timer(ref _update.timer, _update.time, true))
            {
                mag.multi.passage.Update_State_Now();
            }
        }
    }
    public void Update__State__Clear()
    {
        // Only acts when a forced update was pending. Zeroing the timer means the next periodic
        // send counts a full period from here.
        if (_update.state)
        {
            False(ref _update.state);

            Zero(ref _update.timer);
        }
    }

    public void Update__State__Reset()
    {
        Zero(ref _update.timer);
    }

    /// <summary>
    /// Reports whether X must be sent: when the player state changed, when X differs from the
    /// previous frame's value (exact float comparison), or when a full update is forced. The
    /// sibling checks below follow the same pattern for their own field.
    /// </summary>
    public bool Term__Update__Position_X()
    {
        if (mag.player.prev.state != mag.player.state || mag.player.prev.position.world.x != mag.player.phy.position.world.x || _update.state)
        {
            return true;
        }
        return false;
    }
    public bool Term__Update__Position_Y()
    {
        if (mag.player.prev.state != mag.player.state || mag.player.prev.position.world.y != mag.player.phy.position.world.y || _update.state)
        {
            return true;
        }
        return false;
    }
    public bool Term__Update__Direction()
    {
        if (mag.player.prev.state != mag.player.state || mag.player.prev.direction != mag.player.phy.direction || _update.state)
        {
            return true;
        }
        return false;
    }
    public bool Term__Update__Speed_X()
    {
        if (mag.player.prev.state != mag.player.state || mag.player.prev.speed.x != mag.player.phy.speed.x || _update.state)
        {
            return true;
        }
        return false;
    }
    public bool Term__Update__Speed_Y()
    {
        if (mag.player.prev.state != mag.player.state || mag.player.prev.speed.y != mag.player.phy.speed.y || _update.state)
        {
            return true;
        }
        return false;
    }
    public bool Term__Update__Root__Position_Y()
    {
        if (mag.player.prev.state != mag.player.state || mag.player.prev.root.position_Y != mag.player.phy.root.position_Y || _update.state)
        {
            return true;
        }
        return false;
    }
    public bool Term__Update__Root__Angle()
    {
        if (mag.player.prev.state != mag.player.state || mag.player.prev.root.angle != mag.player.phy.root.angle || _update.state)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Sends the state alone whenever it differs from the previous frame or a full update is
    /// forced; every field check above also returns true in those two cases.
    /// </summary>
    public bool Term__Update__State()
    {
        if (mag.player.prev.state != mag.player.state || _update.state)
        {
            return true;
        }
        return false;
    }
    #endregion

    #region /Player List/
    public _Player_List _player_List = new _Player_List();
    public class _Player_List
    {
        public string sprite_Name = "UI_Menu_Main_Profile";

        public _Text _text = new _Text(); public class _Text
        {
            public string title = "PLAYER LIST";
        }

        public int page;
        public int page_Max;

        public string text_Editor = "SERVER ";
    }

    /// <summary>
    /// Opens the list only when Term__Player_List passes; otherwise the call does nothing,
    /// including no tap sound.
    /// </summary>
    public void Player_List()
    {
        if (Term__Player_List())
        {
            mag.ui.message.Disable(_State.network.multiplayer.common.menu.player_List, true);

            mag.ui.menu.Enable(mag.ui.menu._id.button_1);
            mag.ui.menu.Button_Close(mag.ui.menu._close.back);

            mag.ui.menu.Title(_player_List._text.title);

            mag.ui.menu.Bottom_Disable();

            Active(mag.ui.menu.item_Page_Root, false);

            Player_List__Setup();

            mag.sound.Tap();
        }
    }
    private bool Term__Player_List()
    {
        if (__network.type == __network._type.world)
        {
            // Requires a guest at index 0 through mag.guest.Term_Have_Guest(0), so the list is not
            // opened when no guest is present.
            if (mag.guest.Term_Have_Guest(0))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Returns to the menu of whichever role is active; server uses menu 1. In single mode nothing
    /// happens.
    /// </summary>
    public void Player_List__Close()
    {
        if (mag.multi.Term_Server_Mode()) mag.multi.server.Menu(1);
        else if (mag.multi.Term_Client_Mode()) mag.multi.client.Menu();
    }

    private void Player_List__Setup()
    {
        // Pages start at 1, so every time the list opens it starts on the first page.
        One(ref _player_List.page);

        if (Term_Multiplay_World())
        {
            // The page count is derived from the client names and the number of button slots.
            // Outside a multiplayer world session page_Max keeps its previous value.
            Set(ref _player_List.page_Max, mag.ui.menu.Page_Max_Set(_name.clients.Count, mag.ui.menu.button_1_Button_Objs));
        }

        mag.ui.menu.Button_1__Prompt__Disable();

        Player_List__Refresh();
    }

    private void Player_List__Refresh()
    {
        mag.ui.menu.Page_Check(_player_List.page, _player_List.page_Max, mag.ui.menu.button_1__Button__Page__Roots);

        if (Term_Multiplay_World())
        {
            Player_List__Refresh__Button();
        }
    }
    private void Player_List__Refresh__Button()
    {
        for (int i = 0; i < mag.ui.menu.button_1_Button_Objs.Length; i++)
        {
            // Converts the page and slot into a guest index. The buttons are filled from
            // mag.guest.guests, while the page count comes from _name.clients.
            int _Id = mag.ui.menu.Slot_To_Id(_player_List.page, mag.ui.menu.button_1_Button_Objs, i);

            // Slots past the last guest are hidden, so a partly filled last page shows only its
            // real entries.
            if (mag.guest.guests.Count > _Id)
            {
                True(mag.ui.menu.button_1_Button_Objs[i]);

                Sprite_Refresh(ref mag.ui.menu.button_1_Button_Icon_Sprites[i], _player_List.sprite_Name);
               
                Language_Set(mag.ui.menu.button_1_Button_Text_Objs[i], ref mag.ui.menu.button_1_Button_Text_Labels[i], mag.guest.guests[_Id].account.user_Name, _Language.font_Type.dynamic);
            }
            else
            {
                False(mag.ui.menu.button_1_Button_Objs[i]);
            }
        }
    }

    /// <summary>
    /// Toggle is added directly to the page, for example +1 moves from page 1 to 2. Page_Check then
    /// receives the new page together with page_Max.
    /// </summary>
    public void Player_List__Input__Page(int Toggle)
    {
        _player_List.page += Toggle;

        Player_List__Refresh();

        mag.sound.Tap();
    }
    #endregion

    #region /Setting/
    public _Setting _setting = new _Setting();
    public class _Setting
    {
        /// <summary>
        /// Local copy of the guest-build permission, loaded from Global at start and written back
        /// to Global and PlayerPrefs when toggled.
        /// </summary>
        public bool allow_Build;

        #region > Text <
        public _Text _text = new _Text(); public class _Text
        {
            public string allow_Guest_Build = "ALLOW GUEST BUILD";
        }
        #endregion
    }
    public void Setting__Start()
    {
        Active(ref _setting.allow_Build, Global.multiplayer.setting.allow_Build);
    }

    public void Setting__Instantiate()
    {
        // The helper receives setting_Obj by ref. Layout and component lookup only run when it
        // reports an instantiation, so the panel is not set up twice.
        if (Term__ObjInstantiate(ref setting_Obj, setting_Prefab, mag.ui.menu.root, "Multiplayer__Setting"))
        {
            setting_Cls = setting_Obj.GetComponent<Network__Multiplayer__Setting__Prefab>();

            Setting__Layout();
        }
    }
    private void Setting__Layout()
    {
        // The layout direction mirrors the panel: every X offset is multiplied by it, and the
        // toggle sprite's X scale is set to it.
        int _Direction = Global.layout.direction;

        PosSetX(setting_Cls.text_Root, setting_Cls._layout.position_X.text * _Direction);
        Labels_Language_Pivot(setting_Cls.text_Objs, ref setting_Cls.text_Labels, -1, 0);

        PosSetX(setting_Cls.toggle_Icon_Obj, setting_Cls._layout.position_X.toggle.icon * _Direction);

        PosSetX(setting_Cls.toggle_Text_Root, setting_Cls._layout.position_X.toggle.text * _Direction);
        Labels_Language_Pivot(setting_Cls.toggle_Text_Objs, ref setting_Cls.toggle_Text_Labels, -1, 0);

        PosSetX(setting_Cls.toggle_Obj, setting_Cls._layout.position_X.toggle.toggle * _Direction);
        ScaleSetX(setting_Cls.toggle_Sprite_Obj, _Direction);
    }

    public void Setting__Destory()
    {
        if (setting_Obj != null)
        {
            // The component is destroyed before its GameObject. Both are guarded by setting_Obj,
            // so calling this without an open panel is harmless.
            Destroy(setting_Cls);
            Destroy(setting_Obj);
        }
    }

    public void Setting__Back()
    {
        Setting__Destory();

        // In single mode, going back only destroys the panel; otherwise the server menu is
        // reopened on entry 2.
        if (Term_Single_Mode())
        {
            
        }
        else
        {
            mag.multi.server.Menu(2);
        }
    }
    public void Setting__Close()
    {
        Setting__Destory();

        mag.ui.menu.Close(true);
    }

    public void Setting__Refresh()
    {
        Language_Set(setting_Cls.toggle_Text_Objs, ref setting_Cls.toggle_Text_Labels, _setting._text.allow_Guest_Build);

        Setting__Refresh__Allow_Toggle();
    }
    private void Setting__Refresh__Allow_Toggle()
    {
        mag.ui.menu.Toggle_Refresh(ref setting_Cls.toggle_Sprite, _setting.allow_Build);
    }
    public void Setting__Input__Allow_Toggle()
    {
        // The new value is flipped locally first and then persisted, so the in-memory setting, the
        // Global copy and PlayerPrefs agree before the toggle sprite is redrawn.
        Switch(ref _setting.allow_Build);

        PlayerPrefs_Save_Bool(Global._data_Name.multiplayer.allow_Build, ref Global.multiplayer.setting.allow_Build, _setting.allow_Build);

        Setting__Refresh__Allow_Toggle();

        mag.sound.Tap();
    }
    #endregion

    public void Multiplayer__Start()
    {
        // Clears the tile record and both chat views, so that nothing from an earlier session
        // carries over into the new one.
        mag.tile.record.Clear();

        mag.ui.gameplay.Top_Left__Enable(true);

        mag.ui.chat.Clear();
        chat.Clear();
    }

    #region /Disconnect/
    public bool Term_Name_Server(string Name)
    {
        // Compares against the server id stored for beside sessions, which Network_To_Single sets
        // to null on leaving.
        if (Name == Global.multiplayer.beside.network_Id.server)
            return true;
        else
            return false;
    }
    public bool Term_Single_Mode()
    {
        if (__network.state == __network._state.single)
            return true;
        else
            return false;
    }
    public bool Term_Server_Mode()
    {
        if (__network.state == __network._state.server)
            return true;
        else
            return false;
    }
    public bool Term_Client_Mode()
    {
        if (__network.state == __network._state.client)
            return true;
        else
            return false;
    }
    public bool Term_Single_Server_Mode()
    {
        if (__network.state == __network._state.single || __network.state == __network._state.server)
            return true;
        else
            return false;
    }
    /// <summary>
    /// True for both server and client; single mode is the only state excluded.
    /// </summary>
    public bool Term_Multiplay_Mode()
    {
        if (__network.state == __network._state.server || __network.state == __network._state.client)
            return true;
        else
            return false;
    }
    public bool Term_Multiplay_World()
    {
        if (Term_Multiplay_Mode() && __network.type == __network._type.world)
            return true;
        else
            return false;
    }
    public bool Term_Multiplay_Beside()
    {
        if (Term_Multiplay_Mode() && __network.type == __network._type.beside)
            return true;
        else
            return false;
    }

    public _Disconnect _disconnect = new _Disconnect();
    public class _Disconnect
    {
        public bool active;
        public float timer;
        /// <summary>
        /// Delay between showing the disconnect message and actually disconnecting, counted by
        /// Disconnect__Update.
        /// </summary>
        public float time = 1f;
        /// <summary>
        /// The follow-up action to run after disconnecting, holding one of the ids in states.
        /// </summary>
        public int state;
        public States states = new States(); public class States
        {
            public int server;
            public int client;
            public World world = new World(); public class World
            {
                public int _new;
                public int load;
            }
            public int rate_It;
            public int homepage;
            public int tutorial;
            public int quit;
        }
        public Messages messages = new Messages(); public class Messages
        {
            public Confirm confirm = new Confirm(); public class Confirm
            {
                public string title = "DISCONNECT?";
                public string content = "REALLY TO DISCONNECT?";
            }

            public string progress = "DISCONNECTING";
        }
    }

    private void Disconnect__Init()
    {
        int _Count = -1;

        Order(ref _Count, ref _disconnect.states.server);
        Order(ref _Count, ref _disconnect.states.client);
        Order(ref _Count, ref _disconnect.states.world._new);
        Order(ref _Count, ref _disconnect.states.world.load);
        Order(ref _Count, ref _disconnect.states.rate_It);
        Order(ref _Count, ref _disconnect.states.homepage);
        Order(ref _Count, ref _disconnect.states.tutorial);
        Order(ref _Count, ref _disconnect.states.quit);
    }

    /// <summary>
    /// Only shows the confirmation; the answer arrives through Disconnect__Confirm__Yes or No,
    /// which forward it to the active role.
    /// </summary>
    public void Disconnect__Confirm()
    {
        mag.ui.message.Confirm(_State.network.multiplayer.common.menu.disconnect.confirm, _disconnect.messages.confirm.title, _disconnect.messages.confirm.content);

        mag.sound.Tap();
    }
    public void Disconnect__Confirm__Yes()
    {   
        if (mag.multi.Term_Server_Mode()) mag.multi.server.Input_Disconnect_Confirm_Yes();
        else if (mag.multi.Term_Client_Mode()) mag.multi.client.Input_Disconnect_Confirm_Yes();
    }
    public void Disconnect__Confirm__No()
    {
        if (mag.multi.Term_Server_Mode()) mag.multi.server.Input_Disconnect_Confirm_No();
        else if (mag.multi.Term_Client_Mode()) mag.multi.client.Input_Disconnect_Confirm_No();
    }


    /// <summary>
    /// Starts a delayed disconnect: the main state switches to the disconnect screen, the progress
    /// text replaces the buttons, and the requested follow-up is stored. The timer then starts from
    /// zero.
    /// </summary>
    public void Disconnect__Initiative(int State)
    {
        mag.main.State__Set(_State.network.multiplayer.common.disconnect);

        mag.ui.message.Text_Content(_disconnect.messages.progress);
        False(mag.ui.message.button_Root);

        Set(ref _disconnect.state, State);

        Zero(ref _disconnect.timer);

        // Setting this last arms Disconnect__Update; until then the per-frame update ignores the
        // disconnect timer.
        True(ref _disconnect.active);
    }
    public void Disconnect__Update()
    {
        if (_disconnect.active)
        {
            // Once the 1-unit delay passes, the disconnect is carried out and the stored follow-up
            // runs.
            if (Term_Timer(ref _disconnect.timer, _disconnect.time, true))
            {
                Disconnect__End();
            }
        }
    }
    public void Disconnect__End()
    {
        // The network is torn down and the mode set to single before the follow-up runs, so
        // actions such as a new world or quit start from single mode.
        Disconnect__Set();

        if (_disconnect.state == _disconnect.states.server) server.Disconnect();
        else if (_disconnect.state == _disconnect.states.client) client.Disconnect();
        else if (_disconnect.state == _disconnect.states.world._new) mag.ui.menu.world.New_Start();
        else if (_disconnect.state == _disconnect.states.world.load) mag.ui.menu.world.Load_Start();
        else if (_disconnect.state == _disconnect.states.rate_It) mag.ui.menu.main.Rate_It__Start();
        else if (_disconnect.state == _disconnect.states.homepage) mag.ui.menu.main.Homepage__Start();
        else if (_disconnect.state == _disconnect.states.tutorial) mag.ui.menu.main.Tutorial__Start();
        else if (_disconnect.state == _disconnect.states.quit) mag.ui.menu.main.Quit__Start();
    }

    public void Disconnect__Set()
    {
        if (__network.type == __network._type.world)
        {
            // Only world sessions go through PhotonNetwork; the beside branch leaves the
            // connection alone and only resets local state.
            PhotonNetwork.Disconnect();
        }
        else if (__network.type == __network._type.beside)
        {
        }

        Network_To_Single();
    }
    
    public void Network_To_Single()
    {
        // Resets both the local mode and the global traverse state, clears the beside server id,
        // and empties the guests, both chats and voice, so that no data from the old session
        // remains.
        Set(ref __network.state, __network._state.single);

        Set(ref Global.multiplayer.traverse.state, Global.multiplayer.traverse.__state.single);
        Global.multiplayer.beside.network_Id.server = null;

        mag.guest.Clear();
        mag.ui.chat.Clear();
        chat.Clear();
        mag.ui.voice.Clear();

        mag.ui.gameplay.Top_Left__Enable(true);
    }
    #endregion

    #region /Idle/
    public void Idle__Update()
    {
        // After the idle limit passes, the Photon connection is dropped whatever the session type,
        // and the game returns to single mode.
        if (Term_Timer(ref _idle.timer, _idle.time, true))
        {
            PhotonNetwork.Disconnect();
            
            Network_To_Single();
        }
    }
    public void Idle__Reset()
    {
        Zero(ref _idle.timer);
    }
    #endregion
}
