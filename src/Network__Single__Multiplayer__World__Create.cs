/*
 * Runs the "create world" step of a multiplayer session. It builds a two-button menu (quick create
 * and configure), makes sure the saved room name and room type are usable, and on quick create
 * connects to a Photon region and creates a room. Init must run before Process, because
 * Process__Setup hands the menu the button array that Process__Init allocates. Connect__Start
 * copies the saved room settings into shared play state. Connect__Room__Create and
 * Connect__Success are not called within this class; the latter switches the multiplayer component
 * into server world mode and starts play.
 */
using __Package__;
using __List__;

using UnityEngine;

public class Network__Single__Multiplayer__World__Create : MyBehaviour
{
   public Manager                   mag;
   public Network__Multiplayer      multi;
   public Network__Single           single;

   public Network__Single__Multiplayer__World__Create__Configure  configure;

   public _Room _room = new _Room();
   public class _Room
   {
      public readonly int name__Length = 30;
      public readonly int password__Length = 6;
   }

   public _Process _process = new _Process();
   public class _Process
   {
      public Button button = new Button();
      public class Button
      {
         public _Id _id = new _Id();
         public class _Id
         {
            public int quick_Create;
            public int configure;
            public int number;
         }

         public _Sprite_Name _sprite_Name = new _Sprite_Name();
         public class _Sprite_Name
         {
            public readonly string quick_Create = "UI_Menu_Network_Quick";
            public readonly string configure    = "UI_Menu_Main_Setting";
         }
      }

      public UI__Menu.Button[] buttons;
   }

   public void Init()
   {
      Process__Init();
   }

   void Process__Init()
   {
      // The order of these calls fixes each button's id. number comes last and is used as the
      // array size at 59, so any new button id must be ordered before it.
      int i = -1;
      Order(ref i, ref _process.button._id.quick_Create);
      Order(ref i, ref _process.button._id.configure);
      Order(ref i, ref _process.button._id.number);

      // Allocates the buttons array; the indexed Set calls below and in Process__Init__Text depend
      // on it existing.
      mag.ui.menu.Button__New(ref _process.buttons, _process.button._id.number);

      Set(ref _process.buttons[_process.button._id.quick_Create].sprite_Name, _process.button._sprite_Name.quick_Create);
      Set(ref _process.buttons[_process.button._id.configure].sprite_Name, _process.button._sprite_Name.configure);

      Process__Init__Text();
   }

   /// <summary>
   /// Rewrites only the labels, so it can run again on its own, but only after Process__Init has
   /// allocated the buttons.
   /// </summary>
   public void Process__Init__Text()
   {
      Set(ref _process.buttons[_process.button._id.quick_Create].text, single._multiplayer._text.create_Process.quick_Create);
      Set(ref _process.buttons[_process.button._id.configure].text, single._multiplayer._text.create_Process.configure);
   }

   public void Process()
   {
      // Closes any open message, then shows the three-button menu with the title, a back close
      // button, and no page, bottom bar or item page.
      mag.ui.message.Disable(_State.network.single._multiplayer.world.create.process.main, true);

      mag.ui.menu.Enable(mag.ui.menu._id.button_3);
      mag.ui.menu.Button_Close(mag.ui.menu._close.back);
      mag.ui.menu.Title(single._multiplayer._text.create_Process.title, -1);
      mag.ui.menu.Page_Disable();
      mag.ui.menu.Bottom_Disable();
      Active(mag.ui.menu.item_Page_Root, false);

      Process__Setup();

      mag.sound.Tap();
   }

   void Process__Setup()
   {
      // The three-button menu is laid out for two buttons, matching the two real ids in the array.
      mag.ui.menu.Button_3_Layout_Button_2();
      mag.ui.menu.Button_3_Set_Array (_process.buttons, _process.button._id.number);
      mag.ui.menu.Button_3__Prompt__Disable();

      Process__Setup__Room_Data();
   }

   void Process__Setup__Room_Data()
   {
      // An empty saved name is replaced by a default built from the room-name template and the
      // account's user name.
      if (Global.multiplayer.world.create.room.name == string.Empty)
      {
         string str = string.Empty;
         // For right-aligned languages, the player-name key is removed and the rest trimmed, then
         // the user name is placed in front with a space. Otherwise the key is replaced in place
         // by the user name.
         if (Term_Language_Align_Right())
         {
            string text = configure._room_Name._text.content;
            String_Replace(ref text, str_Key_Player_Name, string.Empty);
            text = text.TrimStart();
            text = text.TrimEnd();
            text = String_Language_Fix(text);
            str  = Global.account.user_Name + str_Spacebar + text;
         }
         else
         {
            str = configure._room_Name._text.content;
            String_Replace(ref str, str_Key_Player_Name, Global.account.user_Name);
         }
         // The result is cropped to name__Length (30) before it is saved, so a long user name
         // cannot push the stored name past the limit.
         String_Crop_Tail(ref str, _room.name__Length);
         PlayerPrefs_Save(Global._data_Name.multiplayer.world.create.room.name, ref Global.multiplayer.world.create.room.name, str);
      }
      else
      {
         string name = Global.multiplayer.world.create.room.name;
         // An existing name is saved again only when cropping reports that it changed it.
         if (String_Crop_Tail(ref name, _room.name__Length))
         {
            PlayerPrefs_Save(Global._data_Name.multiplayer.world.create.room.name, ref Global.multiplayer.world.create.room.name, name);
         }
      }

      // The password decides the type. An empty password forces a private room to public, and a
      // non-empty one forces a public room to private.
      if (Global.multiplayer.world.create.room.password == string.Empty)
      {
         if (Global.multiplayer.world.create.room.type == Global.multiplayer.world.create.room._type._private)
         {
            PlayerPrefs_Save(Global._data_Name.multiplayer.world.create.room.type, ref Global.multiplayer.world.create.room.type, Global.multiplayer.world.create.room._type._public);
         }
      }
      else
      {
         if (Global.multiplayer.world.create.room.type == Global.multiplayer.world.create.room._type._public)
         {
            PlayerPrefs_Save(Global._data_Name.multiplayer.world.create.room.type, ref Global.multiplayer.world.create.room.type, Global.multiplayer.world.create.room._type._private);
         }
      }

      // Any stored type that is neither public nor private is reset to public.
      if (Global.multiplayer.world.create.room.type != Global.multiplayer.world.create.room._type._public &&
          Global.multiplayer.world.create.room.type != Global.multiplayer.world.create.room._type._private)
      {
         PlayerPrefs_Save(Global._data_Name.multiplayer.world.create.room.type, ref Global.multiplayer.world.create.room.type, Global.multiplayer.world.create.room._type._public);
      }
   }

   public void Process__Input__Quick_Create()
   {
      Quick_Create();
   }

   public void Process__Input__Configure()
   {
      mag.network.single.multiplayer.world.create.configure.Room_Name(false);
   }

   void Quick_Create()
   {
      // Shows the creating message first, then starts the connection.
      mag.ui.message.Info_Content(_State.network.single._multiplayer.world.create.process.quick_Create.creating, configure._setting._text.creating, true);
      Connect__Start();
   }

   public void Quick_Create__Creating__Close()
   {
      mag.ui.message.Disable(_State.network.single._multiplayer.world.create.process.main, true);
      mag.sound.Tap();
   }

   public void Quick_Create__Fail()
   {
      // Disconnects from Photon before the failure dialog is shown.
      PhotonNetwork.Disconnect();
      mag.ui.message.OK(_State.network.single._multiplayer.world.create.process.quick_Create.create_Fail, configure._setting._text.create_Fail.title, configure._setting._text.create_Fail.content, mag.ui.message.common.texts.ok);
   }

   public void Quick_Create__Fail__Input__Ok()
   {
      mag.ui.message.Disable(_State.network.single._multiplayer.world.create.process.main, true);
      mag.sound.Tap();
   }

   public void Connect__Start()
   {
      mag.multi.photon.Connect_To_Region();

      // Copies the create settings into the play room name and the multiplayer room fields used
      // once connected.
      Set(ref Global.multiplayer.world.play.room_Name, Global.multiplayer.world.create.room.name);
      Set(ref            multi.room.type,              Global.multiplayer.world.create.room.type);
      Set(ref            multi.room.password,          Global.multiplayer.world.create.room.password);

      mag.sound.Tap();
   }

   public void Connect__Room__Create()
   {
      // The type and the world size travel with the room. Listing the same three keys for the
      // lobby lets them appear in Photon's lobby room list.
      ExitGames.Client.Photon.Hashtable customRoomProperties = new ExitGames.Client.Photon.Hashtable()
      {
         { "type", Global.multiplayer.world.create.room.type },
         { "width", mag.tile.world_Size.width },
         { "height", mag.tile.world_Size.height }
      };
      string[] customRoomPropertiesForLobby = new string[3] { "type", "width", "height" };
      RoomOptions annotation = new RoomOptions()
      {
         customRoomProperties         = customRoomProperties,
         customRoomPropertiesForLobby = customRoomPropertiesForLobby
      };
      PhotonNetwork.CreateRoom(Global.multiplayer.world.create.room.name, annotation, null);
   }

   public void Connect__Success()
   {
      // If the configure screen was in its creating state, its setting UI is torn down first.
      if (mag.main.Term__State(_State.network.single._multiplayer.world.create.setting.creating))
      {
         multi.Setting__Destory();
      }

      Set(ref multi.__network.state, multi.__network._state.server);
      Set(ref multi.__network.type , multi.__network._type.world );

      mag.ui.menu.Close(true);

      // Clears the client, ban and invite name lists so a previous session's entries do not carry
      // into the new room.
      multi._name.clients .Clear();
      multi._name.banneds .Clear();
      multi._name.invites .Clear();
      multi.Multiplayer__Start();
      mag.ui.gameplay.message.Create_Room_Success();

      mag.sound.Save();
   }
}
