/*
 * Shows a room information page in the shared menu. _Start hides a message, creates the room panel
 * under the menu root, sets up the menu and calls Refresh. Refresh fills in the room name, the
 * public or private type and the player count from global state and the type and password fields.
 * Back and Close both destroy the panel: Back then returns to the server or client menu depending
 * on mode, and Close shuts the menu.
 */
using System;
using UnityEngine;

public class Network__Multiplayer__Room : MyBehaviour {
    // Main
    public Manager mag;
    public Network__Multiplayer multi;
    public Network__Multiplayer__Server server;
    public Network__Multiplayer__Client client;
    //
    public GameObject prefab;
    private GameObject obj;
    [NonSerialized]
    public Network__Multiplayer__Room__Prefab cls;
    //
    [NonSerialized]
    public int type;
    /// <summary>
    /// Refresh reads type and password, so both need their values before _Start runs.
    /// </summary>
    [NonSerialized]
    public string password;
    //
    public _Text _text = new _Text();
    public class _Text {
        public string title = "ROOM";
        //
        public string player_Numbers = "Player numbers";
    }
    //
    public _Layout _layout = new _Layout();
    public class _Layout {
        /// <summary>
        /// Vertical shift for the player number row when the room name and type rows are shown.
        /// Refresh uses its opposite in that case and 0 otherwise.
        /// </summary>
        public readonly float position_Y_Offset = 16f;
    }
    //

    public void _Start() {
        // Set
        mag.ui.message.Disable(_State.network.multiplayer.common.menu.room, true);
        //
        Instantiate();
        //
        mag.ui.menu.Enable(mag.ui.menu._id.multiplayer.room);
        // Instantiate above has set up cls, which Refresh below reads. These calls give the menu a
        // back-style close button and the room title, and hide the page, bottom and item page
        // areas.
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_text.title, -1);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        MyBehaviour.False(mag.ui.menu.item_Page_Root);
        //
        Refresh();
        //
        mag.sound.Tap();
    }
    
    private void Instantiate() {
        // cls is fetched and its Init run only when Term__ObjInstantiate returns true; otherwise
        // cls keeps whatever it held before.
        if(MyBehaviour.Term__ObjInstantiate(ref obj, prefab, mag.ui.menu.root, "Room")) {
            cls = obj.GetComponent<Network__Multiplayer__Room__Prefab>();
            cls.Init();
        }
    }

    public void _Destory() {
        if(obj != null) {
            // The component is destroyed before its GameObject, and the obj and cls fields are not
            // cleared here.
            GameObject.Destroy(cls);
            GameObject.Destroy(obj);
        }
    }

    public void Back() {
        _Destory();
        //
        if(multi.Term_Server_Mode()) {
            server.Menu(2);
        } else if(multi.Term_Client_Mode()) {
            // If neither server nor client mode holds, Back only destroys the panel.
            client.Menu();
        }
    }

    public void Close() {
        _Destory();
        //
        mag.ui.menu.Close(true);
    }

    private void Refresh() {
        // Room Name
        if(multi.Term_Multiplay_World()) {
            // Title
            MyBehaviour.Language_Set(cls.room_Name_Title_Text_Objs, ref cls.room_Name_Title_Text_Labels, mag.network.single.multiplayer.world.create.configure._room_Name._text.room_Name);
            // Content
            MyBehaviour.Label_Text(ref cls.room_Name_Content_Label, Global.multiplayer.world.play.room_Name);

            // Type
            // Title
            MyBehaviour.Language_Set(cls.type_Title_Text_Objs, ref cls.type_Title_Text_Labels, mag.network.single.multiplayer.world.create.configure._type._text.type);
            // Text
            if(type == Global.multiplayer.world.create.room._type._public) {
                // Public
                string pub0;
                string pub1;
                string pub2;
                // String
                pub0 = "[000000]" + MyBehaviour.String_Language_Fix(mag.network.single.multiplayer.world.create.configure._type._text._public) + "[-]";
                pub1 = "[cea972]" + MyBehaviour.String_Language_Fix(mag.network.single.multiplayer.world.create.configure._type._text.anyone) + "[-]";
                // Contecat
                pub2 = string.Empty;
                // The type word and the description, each in its own colour tag closed by [-], are
                // joined by a space. The type word comes first when the direction is right and
                // last otherwise.
                if(Global.layout.direction == MyBehaviour.right) {
                    // Right
                    pub2 = pub0 + MyBehaviour.str_Spacebar + pub1;
                } else {
                    // Left
                    pub2 = pub1 + MyBehaviour.str_Spacebar + pub0;
                }
                // Set
                MyBehaviour.Language_Active(cls.type_Content_Text_Objs, ref cls.type_Content_Text_Labels);
                // After Language_Active on the set, English text goes to the label at index bitmap
                // and any other language to the label at index dynamic.
                if(Global.setting.language == _Language.type.english.id) {
                    MyBehaviour.Label_Text(ref cls.type_Content_Text_Labels[MyBehaviour.bitmap], pub2);
                } else {
                    MyBehaviour.Label_Text(ref cls.type_Content_Text_Labels[MyBehaviour.@dynamic], pub2);
                }
            } else {
                // Private
                string pri0;
                string pri1;
                string pri2;
                // String
                pri0 = "[000000]" + MyBehaviour.String_Language_Fix(mag.network.single.multiplayer.world.create.configure._type._text._private) + "[-]";
                // The private description puts the room password between password_1 and
                // password_2, all inside one colour tag.
                pri1 = "[cea972]" + MyBehaviour.String_Language_Fix(mag.network.single.multiplayer.world.create.configure._type._text.password_1) + password + mag.network.single.multiplayer.world.create.configure._type._text.password_2 + "[-]";
                // Contecat
                pri2 = string.Empty;
                if(Global.layout.direction == MyBehaviour.right) {
                    // Right
                    pri2 = pri0 + MyBehaviour.str_Spacebar + pri1;
                } else {
                    // Left
                    pri2 = pri1 + MyBehaviour.str_Spacebar + pri0;
                }
                // Set
                MyBehaviour.Language_Active(cls.type_Content_Text_Objs, ref cls.type_Content_Text_Labels);
                if(Global.setting.language == _Language.type.english.id) {
                    MyBehaviour.Label_Text(ref cls.type_Content_Text_Labels[MyBehaviour.bitmap], pri2);
                } else {
                    MyBehaviour.Label_Text(ref cls.type_Content_Text_Labels[MyBehaviour.@dynamic], pri2);
                }
            }
        } else {
            // Off
            MyBehaviour.Active(cls.room_Name_Obj, false);
            // Outside a multiplay world the room name and type rows are hidden, which is why the
            // player number row goes back to y 0 below.
            MyBehaviour.Active(cls.type_Obj, false);
        }

        // Players Numbers
        MyBehaviour.Language_Set(cls.player_Number_Title_Text_Objs, ref cls.player_Number_Title_Text_Labels, _text.player_Numbers);
        // Player numbers
        int number = 1 + mag.guest.guests.Count;
        // The count is the host plus every guest, so three guests give 4. Outside a multiplay
        // world number_tx stays empty, and the content labels get an empty string.
        string number_tx = string.Empty;
        if(multi.Term_Multiplay_World()) {
            MyBehaviour.Set(ref number_tx, number.ToString());
        }
        MyBehaviour.Language_Set(cls.player_Number_Content_Text_Objs, ref cls.player_Number_Content_Text_Labels, number_tx, MyBehaviour.bitmap);
        // Position
        if(multi.Term_Multiplay_World()) {
            // On
            MyBehaviour.PosSetY(cls.player_Number_Obj, MyExtension.Opposite(_layout.position_Y_Offset));
        } else {
            // Off
            MyBehaviour.PosSetY(cls.player_Number_Obj, 0f);
        }
    }
}
