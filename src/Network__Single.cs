/*
 * Builds and shows the network menu and its multiplayer submenu. Init must run first: it numbers
 * each menu's buttons, creates the button arrays and assigns sprite names and labels. It then
 * initialises the world-multiplayer and world-cloud components. Menu switches the shared menu UI
 * into the three-button layout, hides gameplay UI and calls Menu__Refresh, which fills the used
 * slots, shows a prompt on the communication button and hides the rest. Multiplayer hands control
 * to the world-multiplayer screen through the manager.
 */
using __Package__;
using __List__;


using UnityEngine;
using UnityEngine.UI;
using Rect  = UnityEngine.Rect;

public class Network__Single : MyBehaviour
{
   /// <summary>
   /// Entry point to the shared menu UI, sound, account and network objects used below.
   /// </summary>
   public Manager                  mag;
   public Network__Multiplayer     multi;
   public Network__Single__Multiplayer    multiplayer;
   public Network__Single__World_Cloud    world_Cloud;

   public _Menu _menu = new _Menu();
   public class _Menu
   {
      /// <summary>
      /// page_Max is computed in Menu__Init from the button counter; page starts at 1, and both are
      /// passed to Page_Check on each refresh.
      /// </summary>
      public int page_Max;
      public int page = 1;

      public Button button = new Button();
      public class Button
      {
         public _Id _id = new _Id();
         public class _Id
         {
            /// <summary>
            /// Button ids filled by Order during Menu__Init; number sizes the buttons array and
            /// decides which slots Menu__Refresh shows.
            /// </summary>
            public int communication;
            public int multiplayer_Mode;
            public int world_Cloud;
            public int number;
         }

         public _Sprite_Name _sprite_Name = new _Sprite_Name();
         public class _Sprite_Name
         {
            public readonly string communication     = "UI_Menu_Network_Message";
            public readonly string multiplayer_Mode  = "UI_Menu_Main_World";
            public readonly string world_Cloud        = "UI_Menu_Network_Cloud";
         }

         public _Text _text = new _Text();
         public class _Text
         {
            /// <summary>
            /// Labels are writable, so Menu__Init__Text can be rerun to push changed values into
            /// the buttons without rebuilding them.
            /// </summary>
            public string communication    = "Communication";
            public string multiplayer_Mode = "Multiplayer Mode";
            public string world_Cloud      = "SHARE MY WORLD";
         }
      }

      public _Text _text = new _Text();
      public class _Text
      {
         public string title = "NETWORK";
      }

      public UI__Menu.Button[] buttons;
   }

   public _Multiplayer _multiplayer = new _Multiplayer();
   public class _Multiplayer
   {
      public Button button = new Button();
      public class Button
      {
         public _Id _id = new _Id();
         public class _Id
         {
            public int world;
            public int beside;
            public int number;
         }

         public _Sprite_Name _sprite_Name = new _Sprite_Name();
         public class _Sprite_Name
         {
            public readonly string world  = "UI_Menu_Main_World";
            public readonly string beside = "UI_Menu_Network_Multiplayer_Beside";
         }

         public _Text _text = new _Text();
         public class _Text
         {
            public string world  = "World" ;
            public string beside = "Beside";
         }
      }

      public _Text _text = new _Text();
      public class _Text
      {
         public string title = "Multiplayer";

         public Create_Process create_Process = new Create_Process();
         public class Create_Process
         {
            public string title       = "CREATE ROOM";
            public string quick_Create = "Quick Create";
            public string configure    = "Configure";
         }
      }

      public UI__Menu.Button[] buttons;
   }

   /// <summary>
   /// Runs the two local setups before the child Init calls; Menu__Init__Text and
   /// Multiplayer__Init__Text index arrays that exist only after this runs.
   /// </summary>
   public void Init()
   {
      Menu__Init();
      Multiplayer__Init();
      multiplayer.world.Init();
      world_Cloud.Init();
   }

   void Menu__Init()
   {
      // i starts at -1 and is shared by the Order calls, which take ids in the listed order with
      // number last. The ids index _menu.buttons, which Button__New sizes from number, so number
      // must come out above every id. A new button needs its own Order call placed before the one
      // for number.
      int i = -1;
      Order(ref i, ref _menu.button._id.communication);
      Order(ref i, ref _menu.button._id.multiplayer_Mode);
      Order(ref i, ref _menu.button._id.world_Cloud);
      Order(ref i, ref _menu.button._id.number);

      mag.ui.menu.Button__New(ref _menu.buttons, _menu.button._id.number);
      // The final counter value i, not number, goes to Page_Max_Set together with the three-button
      // layout's button objects.
      Set(ref _menu.page_Max, mag.ui.menu.Page_Max_Set(i, mag.ui.menu.button_3_Button_Objs));

      // Each id gets its sprite name here; its text is set separately in Menu__Init__Text.
      Set(ref _menu.buttons[_menu.button._id.communication].sprite_Name, _menu.button._sprite_Name.communication);
      Set(ref _menu.buttons[_menu.button._id.multiplayer_Mode].sprite_Name, _menu.button._sprite_Name.multiplayer_Mode);
      Set(ref _menu.buttons[_menu.button._id.world_Cloud].sprite_Name, _menu.button._sprite_Name.world_Cloud);

      Menu__Init__Text();
   }

   public void Menu__Init__Text()
   {
      Set(ref _menu.buttons[_menu.button._id.communication].text, _menu.button._text.communication);
      Set(ref _menu.buttons[_menu.button._id.multiplayer_Mode].text, _menu.button._text.multiplayer_Mode);
      Set(ref _menu.buttons[_menu.button._id.world_Cloud].text, _menu.button._text.world_Cloud);
   }

   public void Menu()
   {
      // Clears the message tied to the network menu state and hides gameplay UI. It then enables
      // the three-button menu with a close button and title and hides the bottom bar and item
      // page, all before the buttons are filled.
      mag.ui.message.Disable(_State.network.single.menu, true);

      mag.ui.gameplay.Enable(false);
      mag.ui.menu.Enable(mag.ui.menu._id.button_3);
      mag.ui.menu.Button_Close(mag.ui.menu._close.close);
      mag.ui.menu.Title(_menu._text.title, -1);
      mag.ui.menu.Bottom_Disable();
      Active(mag.ui.menu.item_Page_Root, false);

      Menu__Refresh();

      mag.sound.Tap();
   }

   public void Menu__Close()
   {
      mag.ui.menu.Close(true);
      mag.sound.Tap();
   }

   public void Menu__Refresh()
   {
      // Paging and layout are reapplied on every refresh before the slots are filled.
      mag.ui.menu.Page_Check(_menu.page, _menu.page_Max, mag.ui.menu.button_3__Button__Page__Roots);
      mag.ui.menu.Button_3_Layout_Button_3();
      // Loops over every button object of the layout, not just the used ones. With number 3 and
      // five objects, slots 0 to 2 are filled and switched on, and slots 3 and 4 are hidden.
      for (int i = 0; i < mag.ui.menu.button_3_Button_Objs.Length; i++)
      {
         if (i < _menu.button._id.number)
         {
            mag.ui.menu.Button_3__Set(i, _menu.buttons, i);
            mag.ui.menu.Button_3__On(i);
            // Only the communication slot gets a prompt, whose value comes from the account; every
            // other used slot has its prompt object hidden.
            if (i == _menu.button._id.communication)
            {
               Menu__Refresh__Communication();
            }
            else
            {
               Active(mag.ui.menu.button_3_Prompt_Objs[i], false);
            } 
         }
         else
         {
            Active(mag.ui.menu.button_3_Button_Objs[i], false);
         }
      }
   }

   void Menu__Refresh__Communication()
   {
      mag.ui.menu.Button_3__Prompt(_menu.button._id.communication, mag.account.Communication__Prompt());
   }

   void Multiplayer__Init()
   {
      int i = -1;
      Order(ref i, ref _multiplayer.button._id.world);
      Order(ref i, ref _multiplayer.button._id.beside);
      Order(ref i, ref _multiplayer.button._id.number);

      mag.ui.menu.Button__New(ref _multiplayer.buttons, _multiplayer.button._id.number);

      Set(ref _multiplayer.buttons[_multiplayer.button._id.world].sprite_Name, _multiplayer.button._sprite_Name.world);
      Set(ref _multiplayer.buttons[_multiplayer.button._id.beside].sprite_Name, _multiplayer.button._sprite_Name.beside);

      Multiplayer__Init__Text();
   }

   public void Multiplayer__Init__Text()
   {
      Set(ref _multiplayer.buttons[_multiplayer.button._id.world].text, _multiplayer.button._text.world);
      Set(ref _multiplayer.buttons[_multiplayer.button._id.beside].text, _multiplayer.button._text.beside);
   }

   /// <summary>
   /// Reaches the world screen through mag.network.single rather than this instance's own
   /// multiplayer field.
   /// </summary>
   public void Multiplayer()
   {
      mag.network.single.multiplayer.world.Main_();
   }

   void Multiplayer__Refresh()
   {
      mag.ui.menu.Button_2_Layout_Button_2();
      mag.ui.menu.Button_2_Set_Array(_multiplayer.buttons, _multiplayer.button._id.number);
   }
}
