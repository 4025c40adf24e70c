/*
 * Drives the world-multiplayer screen that offers create and join buttons. Init must run before
 * Main_: it numbers the two buttons, builds their array with sprite names and labels, then
 * initialises the region, create and join components. Main_ turns the shared menu into the
 * two-button layout with a back button and passes the array to Button_2_Set_Array. Main__Back
 * returns to the network menu of Network__Single.
 */
using __Package__;
using __List__;

public class Network__Single__Multiplayer__World : MyBehaviour
{
   public Manager mag;
   public Network__Single__Multiplayer__World__Region    region;
   public Network__Single__Multiplayer__World__Create    create;
   public Network__Single__Multiplayer__World__Join      join;

   public _Main _main = new _Main();
   public class _Main
   {
      public Button button = new Button();
      public class Button
      {
         public _Id _id = new _Id();
         public class _Id
         {
            public int create;
            public int join;
            public int number;
         }

         public _Sprite_Name _sprite_Name = new _Sprite_Name();
         public class _Sprite_Name
         {
            public readonly string create    = "UI_Menu_Portal_Open";
            public readonly string join      = "UI_Menu_Portal_Join";
         }

         public _Text _text = new _Text();
         public class _Text
         {
            public string create = "CREATE";
            public string join   = "JOIN";
         }
      }

      public _Text _text = new _Text();
      public class _Text
      {
         public string title = "MULTIPLAY";
      }

      public UI__Menu.Button[] buttons;
   }

   public void Init()
   {
      Main__Init();

      region.Init();
      create.Init();
      join.Init();
   }

   void Main__Init()
   {
      // Same scheme as the network menu: i starts at -1, create and join get their ids first and
      // number comes last. number sizes the array that the ids index.
      int i = -1;
      Order(ref i, ref _main.button._id.create);
      Order(ref i, ref _main.button._id.join);
      Order(ref i, ref _main.button._id.number);

      mag.ui.menu.Button__New(ref _main.buttons, _main.button._id.number);

      Set(ref _main.buttons[_main.button._id.create].sprite_Name, _main.button._sprite_Name.create);
      Set(ref _main.buttons[_main.button._id.join].sprite_Name, _main.button._sprite_Name.join);

      Main__Init__Text();
   }

   public void Main__Init__Text()
   {
      Set(ref _main.buttons[_main.button._id.create].text, _main.button._text.create);
      Set(ref _main.buttons[_main.button._id.join].text, _main.button._text.join);
   }

   public void Main_()
   {
      mag.ui.message.Disable(_State.network.single._multiplayer.world.main, true);

      mag.ui.menu.Enable(mag.ui.menu._id.button_2);
      // Uses the back style of close button, where the network menu uses the close style.
      mag.ui.menu.Button_Close(mag.ui.menu._close.back);
      mag.ui.menu.Title(_main._text.title, -1);
      // Paging is disabled here, while the network menu checks pages on every refresh.
      mag.ui.menu.Page_Disable();
      mag.ui.menu.Bottom_Disable();
      False(mag.ui.menu.item_Page_Root);

      Main__Setup();

      mag.sound.Tap();
   }

   public void Main__Back()
   {
      // Reopens the network menu, which sets up its three-button layout again and plays the tap
      // sound.
      mag.network.single.Menu();
   }

   void Main__Setup()
   {
      mag.ui.menu.Button_2_Layout_Button_2();
      // The count passed is number, so only the create and join entries are laid out.
      mag.ui.menu.Button_2_Set_Array(_main.buttons, _main.button._id.number);
   }
}
