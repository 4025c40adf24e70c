/*
 * Builds and drives the main menu and shop button grids, and the confirm-then-act flows for
 * rating, homepage, tutorial and quit, all through the shared manager mag. Init must run first: it
 * numbers each button field, creates the button arrays and fills in their sprite names and labels,
 * which Main_, Shop and their refresh methods then index. Main_ and Shop switch the shared menu
 * into a layout and fill its slot objects, and paging the main menu moves _main.page and refreshes
 * the slots. Each confirm action shows a dialog. Its Yes handler either starts the action at once
 * in single mode or hands a matching state to the multiplayer disconnect.
 */
using UnityEngine;
using UnityEngine.iOS;

public class UI__Menu__Main : MyBehaviour{
	//---- Global ----//
	public Manager mag;

	//---- Main ----//
	public class _Main{
		/// <summary>
		/// One entry per main-menu button, indexed by the ids in button._id and allocated in
		/// Main__Init.
		/// </summary>
		public UI__Menu.Button[] buttons;
		/// <summary>
		/// Current page of the paged button grid. It starts at 1 and changes through
		/// Main__Input__Page or the reset in Main__Setup.
		/// </summary>
		public int page = 1;
		/// <summary>
		/// This is only a default: Main__Init overwrites it with the value from Page_Max_Set, based
		/// on the button count and the number of slots.
		/// </summary>
		public int page_Max = 3;

		public class Button{
			/// <summary>
			/// Position of each button in buttons, assigned in Main__Init. Because number is
			/// ordered last, it ends up holding the button count rather than naming a button.
			/// </summary>
			public class _Id{
				public int world;
				public int shop;
				public int profile;
				public int task;
				public int setting;
				public int rate_It;
				public int download;
				public int message;
				public int contact;
				public int about;
				public int homepage;
				public int tutorial;
				public int quit;
				public int number;
			}
			public _Id _id = new _Id();

			public class _Sprite_Name{
				public string world = "UI_Menu_Main_World";
				public string shop = "UI_Menu_Main_Shop";
				public string profile = "UI_Menu_Main_Profile";
				public string task = "UI_Menu_Main_Task";
				public string setting = "UI_Menu_Main_Setting";
				public string rate_It = "UI_Menu_Main_Rate_It";
				public string download = "UI_Menu_Main_Download";
				public string message = "UI_Menu_Main_Message";
				public string contact = "UI_Menu_Main_Mail";
				public string about = "UI_Menu_Main_Information";
				public string homepage = "UI_Menu_Main_Homepage";
				public string tutorial = "UI_Menu_Main_Tutorial";
				public string quit = "UI_Menu_Main_Quit";
			}
			public _Sprite_Name _sprite_Name = new _Sprite_Name();

			public class _Text{
				public string world = "WORLD";
				public string shop = "SHOP";
				public string profile = "PROFILE";
				public string task = "TASK";
				public string setting = "SETTING";
				public string rate_It = "RATE IT";
				public string download = "DOWNLOAD";
				public string message = "MESSAGE";
				public string contact = "CONTACT";
				public string about = "CREDITS";
				public string homepage = "HOMEPAGE";
				public string tutorial = "TUTORIAL";
				public string quit = "QUIT";
			}
			public _Text _text = new _Text();
		}
		public Button button = new Button();

		public class _Text{
			public string title = "MAIN MENU";
		}
		public _Text _text = new _Text();
	}
	public _Main _main = new _Main();

	//---- Shop ----//
	public class _Shop{
		public UI__Menu.Button[] buttons;

		public class Button{
			/// <summary>
			/// Shop button positions, assigned in Shop__Init. Here number ends at 3, the shop
			/// button count.
			/// </summary>
			public class _Id{
				public int get_Candys;
				public int unlock_Tile;
				public int unlock_Dressing;
				public int number;
			}
			public _Id _id = new _Id();

			public class _Sprite_Name{
				public string get_Candys = "UI_Menu_Shop_Get_Candys";
				public string unlock_Tile = "UI_Menu_Shop_Unlock_Tiles";
				public string unlock_Dressing = "UI_Menu_Shop_Unlock_Images";
			}
			public _Sprite_Name _sprite_Name = new _Sprite_Name();

			public class _Text{
				public string get_Candys = "GET CANDYS";
				public string unlock_Tile = "UNLOCK TILES";
				public string unlock_Dressing = "UNLOCK IMAGES";
			}
			public _Text _text = new _Text();
		}
		public Button button = new Button();

		public class _Text{
			public string title = "SHOP";
		}
		public _Text _text = new _Text();
	}
	public _Shop _shop = new _Shop();

	//---- Rate_It ----//
	public class _Rate_It{
		public class Messages{
			public class Confirm{
                public string title = "RATE IT?";
                public string content = "IF LIKE ELVITO ELVITO, GIVE 5 STAR PLEASE!";
			}
			public Confirm confirm = new Confirm();
		}
		public Messages messages = new Messages();
	}
	public _Rate_It _rate_It = new _Rate_It();

	//---- Homepage ----//
	public class _Homepage{
		public class Messages{
			public class Confirm{
				public string title = "GO TO HOMEPAGE?";
				public string content = "ARE YOU SURE TO GO TO HOMEPAGE?";
			}
			public Confirm confirm = new Confirm();
		}
		public Messages messages = new Messages();
	}
	public _Homepage _homepage = new _Homepage();

	//---- Tutorial ----//
	public class _Tutorial{
		public class Messages{
			public class Confirm{
				public string title = "TUTORIAL?";
				public string content = "ARE YOU SURE TO REPEAT TUTORIAL?";
			}
			public Confirm confirm = new Confirm();
			/// <summary>
			/// Shown in the message box by Tutorial__Start in place of the confirm text while the
			/// fade runs.
			/// </summary>
			public string confirmed = "GOING TO TUTORIAL.";
		}
		public Messages messages = new Messages();
	}
	public _Tutorial _tutorial = new _Tutorial();

	//---- Quit ----//
	public class _Quit{
		public class Messages{
			public class Confirm{
				public string title = "QUIT?";
				public string content = "BACK TO TITLE SCREEN?";
			}
			public Confirm confirm = new Confirm();
			/// <summary>
			/// Shown by Quit__Start in place of the confirm text while the fade to the title runs.
			/// </summary>
			public string confirmed = "GOING TO TITLE";
		}
		public Messages messages = new Messages();
	}
	public _Quit _quit = new _Quit();

	//---------------- Main ----------------//
	public void Init(){
		// Main and shop must be initialised before Main_ or Shop index their arrays. The other
		// submenus are initialised after them.
		Main__Init();
		Shop__Init();
		mag.ui.menu.unlock.Init();
		mag.ui.menu.profile.Init();
		mag.ui.menu.task.Init();
	}

	//---- Main ----//
	private void Main__Init(){
		// Starting at -1 gives world index 0 on the first call, and each later field gets the next
		// index, so number ends at 13, the button count.
		int _id = -1;
		Order(ref _id, ref _main.button._id.world); //0
		Order(ref _id, ref _main.button._id.shop); //1
		Order(ref _id, ref _main.button._id.profile); //2
		Order(ref _id, ref _main.button._id.task); //3
		Order(ref _id, ref _main.button._id.setting); //4
		Order(ref _id, ref _main.button._id.rate_It); //5
		Order(ref _id, ref _main.button._id.download); //6
		Order(ref _id, ref _main.button._id.message); //7
		Order(ref _id, ref _main.button._id.contact); //8
		Order(ref _id, ref _main.button._id.about); //9
		Order(ref _id, ref _main.button._id.homepage); //10
		Order(ref _id, ref _main.button._id.tutorial); //11
		Order(ref _id, ref _main.button._id.quit); //12
		Order(ref _id, ref _main.button._id.number); //13

		// Allocates buttons with number entries, so each id assigned above is a valid index. The
		// number id itself gets no entry.
		mag.ui.menu.Button__New(ref _main.buttons, _main.button._id.number);

		// The page count depends on how many slots one page offers (button_1_Button_Objs) compared
		// with the 13 buttons.
		Set(ref _main.page_Max, mag.ui.menu.Page_Max_Set(_main.button._id.number, mag.ui.menu.button_1_Button_Objs));

		// These assignments need the array from Button__New and would fail if they ran before it.
		Set(ref _main.buttons[_main.button._id.world].sprite_Name, _main.button._sprite_Name.world);
		Set(ref _main.buttons[_main.button._id.shop].sprite_Name, _main.button._sprite_Name.shop);
		Set(ref _main.buttons[_main.button._id.profile].sprite_Name, _main.button._sprite_Name.profile);
		Set(ref _main.buttons[_main.button._id.task].sprite_Name, _main.button._sprite_Name.task);
		Set(ref _main.buttons[_main.button._id.setting].sprite_Name, _main.button._sprite_Name.setting);
		Set(ref _main.buttons[_main.button._id.rate_It].sprite_Name, _main.button._sprite_Name.rate_It);
		Set(ref _main.buttons[_main.button._id.download].sprite_Name, _main.button._sprite_Name.download);
		Set(ref _main.buttons[_main.button._id.message].sprite_Name, _main.button._sprite_Name.message);
		Set(ref _main.buttons[_main.button._id.contact].sprite_Name, _main.button._sprite_Name.contact);
		Set(ref _main.buttons[_main.button._id.about].sprite_Name, _main.button._sprite_Name.about);
		Set(ref _main.buttons[_main.button._id.homepage].sprite_Name, _main.button._sprite_Name.homepage);
		Set(ref _main.buttons[_main.button._id.tutorial].sprite_Name, _main.button._sprite_Name.tutorial);
		Set(ref _main.buttons[_main.button._id.quit].sprite_Name, _main.button._sprite_Name.quit);

		Main__Init__Text();
	}

	/// <summary>
	/// Kept separate and public so the labels can be set again without recreating the buttons or
	/// their sprites.
	/// </summary>
	public void Main__Init__Text(){
		Set(ref _main.buttons[_main.button._id.world].text, _main.button._text.world);
		Set(ref _main.buttons[_main.button._id.shop].text, _main.button._text.shop);
		Set(ref _main.buttons[_main.button._id.profile].text, _main.button._text.profile);
		Set(ref _main.buttons[_main.button._id.task].text, _main.button._text.task);
		Set(ref _main.buttons[_main.button._id.setting].text, _main.button._text.setting);
		Set(ref _main.buttons[_main.button._id.rate_It].text, _main.button._text.rate_It);
		Set(ref _main.buttons[_main.button._id.download].text, _main.button._text.download);
		Set(ref _main.buttons[_main.button._id.message].text, _main.button._text.message);
		Set(ref _main.buttons[_main.button._id.contact].text, _main.button._text.contact);
		Set(ref _main.buttons[_main.button._id.about].text, _main.button._text.about);
		Set(ref _main.buttons[_main.button._id.homepage].text, _main.button._text.homepage);
		Set(ref _main.buttons[_main.button._id.tutorial].text, _main.button._text.tutorial);
		Set(ref _main.buttons[_main.button._id.quit].text, _main.button._text.quit);
	}

	/// <summary>
	/// Opens the main menu. Page_Reset true resets _main.page; false keeps the page the player last
	/// viewed.
	/// </summary>
	public void Main_(bool Page_Reset = false){
		mag.ui.message.Disable(_State.menu.main, true);
		mag.ui.gameplay.Enable(false);
		mag.ui.menu.Enable(mag.ui.menu._id.button_1);
        mag.ui.menu.Button_Close(mag.ui.menu._close.close);
        mag.ui.menu.Title(_main._text.title);
        mag.ui.menu.Bottom_Disable();
		Active(mag.ui.menu.item_Page_Root, false);
		Main__Setup(Page_Reset);
		mag.sound.Tap();
	}

	private void Main__Setup(bool Page_Reset){
        if(Page_Reset){
			One(ref _main.page);
		}
		// Layout runs before Main__Refresh, so the slots are arranged before the buttons are
		// written into them.
		mag.ui.menu.Page_Layout();
		Main__Refresh();
	}

	private void Main__Refresh(){
		// Page_Check receives the current page, page_Max and the page roots. This class itself
		// never bounds _main.page.
		mag.ui.menu.Page_Check(_main.page, _main.page_Max, mag.ui.menu.button_1__Button__Page__Roots);
		for(int i = 0; i < mag.ui.menu.button_1_Button_Objs.Length; ++i){
			// Maps slot i on the current page to a button id. Ids of 13 or more have no button, so
			// those slots, such as trailing ones on the last page, are hidden below.
			int _id = mag.ui.menu.Slot_To_Id(_main.page, mag.ui.menu.button_1_Button_Objs, i);
			if(_id < _main.buttons.Length){
				mag.ui.menu.Button_1__Set(i, _main.buttons, _id);
				// Only the task button shows a prompt. Every other filled slot has its prompt
				// hidden, because slot objects are reused across pages.
				if(_id == _main.button._id.task){
					Main__Refresh__Task(i);
				}else{
					Active(mag.ui.menu.button_1_Prompt_Objs[i], false);
				}
			}else{
				Active(mag.ui.menu.button_1_Button_Objs[i], false);
			}
		}
	}

	/// <summary>
	/// Counts tasks that are completed but not yet rewarded and shows that count on the task
	/// button's prompt. For example, 4 completed with 1 already rewarded gives 3. Id is the slot
	/// index, not the button id.
	/// </summary>
	private void Main__Refresh__Task(int Id){
		int _completed = 0;
		for(int i = 0; i < _Task.tasks.Length; ++i){
			if(_Task.tasks[i].completed && !_Task.tasks[i].rewarded){
                _completed++;
            }
        }
        mag.ui.menu.Button_1__Prompt(Id, _completed);
    }

	/// <summary>
	/// Toggle is added as given, for example +1 or -1. No range check happens here before
	/// Main__Refresh runs.
	/// </summary>
	public void Main__Input__Page(int Toggle){
		_main.page += Toggle;
		Main__Refresh();
		mag.sound.Tap();
	}

	//---- Shop ----//
	private void Shop__Init(){
		int _id = -1;
		Order(ref _id, ref _shop.button._id.get_Candys); //0
		Order(ref _id, ref _shop.button._id.unlock_Tile); //1
		Order(ref _id, ref _shop.button._id.unlock_Dressing); //2
		Order(ref _id, ref _shop.button._id.number); //3

		// Sized by number (3), so slots beyond the third have no shop button.
		mag.ui.menu.Button__New(ref _shop.buttons, _shop.button._id.number);

		Set(ref _shop.buttons[_shop.button._id.get_Candys].sprite_Name, _shop.button._sprite_Name.get_Candys);
		Set(ref _shop.buttons[_shop.button._id.unlock_Tile].sprite_Name, _shop.button._sprite_Name.unlock_Tile);
		Set(ref _shop.buttons[_shop.button._id.unlock_Dressing].sprite_Name, _shop.button._sprite_Name.unlock_Dressing);

		Shop__Init__Text();
	}

	public void Shop__Init__Text(){
		Set(ref _shop.buttons[_shop.button._id.get_Candys].text, _shop.button._text.get_Candys);
		Set(ref _shop.buttons[_shop.button._id.unlock_Tile].text, _shop.button._text.unlock_Tile);
		Set(ref _shop.buttons[_shop.button._id.unlock_Dressing].text, _shop.button._text.unlock_Dressing);
	}

	/// <summary>
	/// Opens the shop with the currency display and a back button. The shop has no paging, so
	/// Page_Disable is called and slot indices equal button ids.
	/// </summary>
	public void Shop(){
		mag.ui.message.Disable(_State.menu.shop, true);
		mag.ui.currency.Enable();
		mag.ui.menu.Enable(mag.ui.menu._id.button_3);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(_shop._text.title);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom_Disable();
		False(mag.ui.menu.item_Page_Root);
		Shop__Setup();
		mag.sound.Tap();
	}
	
	private void Shop__Setup(){
		Falses(mag.ui.menu.button_3__Button__Page__Roots, 0, 0);
		mag.ui.menu.Button_3_Layout_Button_3();
		for(int i = 0; i < mag.ui.menu.button_3_Button_Objs.Length; ++i){
			// The first three slots receive the shop buttons, are switched on and have their
			// prompts hidden. Any further slots are hidden entirely.
			if(_shop.buttons.Length > i){
				mag.ui.menu.Button_3__Set(i, _shop.buttons, i);
				mag.ui.menu.Button_3__On(i);
				False(mag.ui.menu.button_3_Prompt_Objs[i]);
			}else{
				False(mag.ui.menu.button_3_Button_Objs[i]);
			}
		}
	}

	//---- Rate_It ----//
	public void Rate_It__Confirm(){
		mag.ui.message.Confirm(_State.menu.rate_It_Confirm, _rate_It.messages.confirm.title, _rate_It.messages.confirm.content);
		mag.sound.Tap();
	}

	/// <summary>
	/// Video recording is closed first. In single mode the rating starts now; otherwise only the
	/// rate_It disconnect state is passed on, and Rate_It__Start is not called here.
	/// </summary>
	public void Rate_It__Confirm__Input__Yes(){
		mag.ui.gameplay.video.Check__Record__Close();
		mag.sound.Tap();
		if(mag.multi.Term_Single_Mode()){
			Rate_It__Start();
		}else{
			mag.multi.Disconnect__Initiative(mag.multi._disconnect.states.rate_It);
		}
	}

	/// <summary>
	/// Declining returns the message state to the main menu.
	/// </summary>
	public void Rate_It__Confirm__Input__No(){
		mag.ui.message.Disable(_State.menu.main, true);
		mag.sound.Tap();
	}

	public void Rate_It__Start(){
		mag.ui.message.Disable(_State.menu.main, true);
		// Opens the download URL, then checks the rating task through Completed__Check with its
		// saved-data name.
		Application.OpenURL(_Path.url.download);
        _Task.Completed__Check(_Task._id.rate_It, Global._data_Name.task.completed.rate_It);
    }

	//---- Homepage ----//
	public void Homepage__Confirm(){
		mag.ui.message.Confirm(_State.menu.homepage_Confirm, _homepage.messages.confirm.title, _homepage.messages.confirm.content);
		mag.sound.Tap();
	}

	public void Homepage__Confirm__Input__Yes(){
		mag.ui.gameplay.video.Check__Record__Close();
		mag.sound.Tap();
		if(mag.multi.Term_Single_Mode()){
			Homepage__Start();
		}else{
			mag.multi.Disconnect__Initiative(mag.multi._disconnect.states.homepage);
		}
	}
	
	public void Homepage__Confirm__Input__No(){
		mag.ui.message.Disable(_State.menu.main, true);
		mag.sound.Tap();
	}
	
	public void Homepage__Start(){
		mag.ui.message.Disable(_State.menu.main, true);
		// Every branch below assigns a value, so the empty start value is never opened.
		string _url = string.Empty;
		if(Global.setting.language == _Language.type.chinese_Simplified.id){
			Set(ref _url, _Path.url.homepage.chinese_Simplified);
		}else if(Global.setting.language == _Language.type.chinese_Traditional.id){
			Set(ref _url, _Path.url.homepage.chinese_Traditional_TW);
		}else if(Global.setting.language == _Language.type.chinese_Traditional__Hong_Kong.id){
			Set(ref _url, _Path.url.homepage.chinese_Traditional_HK);
		}else if(Global.setting.language == _Language.type.danish.id){
			Set(ref _url, _Path.url.homepage.danish);
		}else if(Global.setting.language == _Language.type.dutch.id){
			Set(ref _url, _Path.url.homepage.dutch);
		}else if(Global.setting.language == _Language.type.english.id){
			Set(ref _url, _Path.url.homepage.english);
		}else if(Global.setting.language == _Language.type.finnish.id){
			Set(ref _url, _Path.url.homepage.finnish);
		}else if(Global.setting.language == _Language.type.french.id){
			Set(ref _url, _Path.url.homepage.french);
		}else if(Global.setting.language == _Language.type.german.id){
			Set(ref _url, _Path.url.homepage.german);
		}else if(Global.setting.language == _Language.type.greek.id){
			Set(ref _url, _Path.url.homepage.greek);
		}else if(Global.setting.language == _Language.type.indonesian.id){
			Set(ref _url, _Path.url.homepage.indonesian);
		}else if(Global.setting.language == _Language.type.italian.id){
			Set(ref _url, _Path.url.homepage.italian);
		}else if(Term_Language_Japanese()){
			Set(ref _url, _Path.url.homepage.japanese);
		}else if(Global.setting.language == _Language.type.korean.id){
			Set(ref _url, _Path.url.homepage.korean);
		}else if(Global.setting.language == _Language.type.malaysian.id){
			Set(ref _url, _Path.url.homepage.malaysian);
		}else if(Global.setting.language == _Language.type.norwegian.id){
			Set(ref _url, _Path.url.homepage.norwegian);
		}else if(Global.setting.language == _Language.type.portuguese__Brazil.id){
			Set(ref _url, _Path.url.homepage.portuguese_Brazil);
		}else if(Global.setting.language == _Language.type.portuguese__Portugal.id){
			Set(ref _url, _Path.url.homepage.portuguese_Portugal);
		}else if(Global.setting.language == _Language.type.russian.id){
			Set(ref _url, _Path.url.homepage.russian);
		}else if(Global.setting.language == _Language.type.spanish__Latin_America.id){
			Set(ref _url, _Path.url.homepage.spanish_Latin_America);
		}else if(Global.setting.language == _Language.type.spanish__Spain.id){
			Set(ref _url, _Path.url.homepage.spanish_Spain);
		}else if(Global.setting.language == _Language.type.swedish.id){
			Set(ref _url, _Path.url.homepage.swedish);
		}else if(Global.setting.language == _Language.type.thai.id){
			Set(ref _url, _Path.url.homepage.thai);
		}else if(Global.setting.language == _Language.type.turkish.id){
			Set(ref _url, _Path.url.homepage.turkish);
		}else if(Global.setting.language == _Language.type.vietnamese.id){
			Set(ref _url, _Path.url.homepage.vietnamese);
		}else{
			Set(ref _url, _Path.url.homepage.english);
		}
		Application.OpenURL(_url);
	}

	//---- Tutorial ----//
	public void Tutorial__Confirm(){
		mag.ui.message.Confirm(_State.menu._tutorial.confirm, _tutorial.messages.confirm.title, _tutorial.messages.confirm.content);
		mag.sound.Tap();
	}

	/// <summary>
	/// Besides the video, the camera and the gameplay music are closed in both modes before the
	/// tutorial restarts.
	/// </summary>
	public void Tutorial__Confirm__Input__Yes(){
		mag.ui.gameplay.video.Check__Record__Close();
		mag.bg.camera.Check__Camera__Close();
		mag.sound.Tap();
		mag.sound.Bgm__Gameplay__Stop();
		if(mag.multi.Term_Single_Mode()){
			Tutorial__Start();
		}else{
			mag.multi.Disconnect__Initiative(mag.multi._disconnect.states.tutorial);
		}
	}
	
	public void Tutorial__Confirm__Input__No(){
		mag.ui.message.Disable(_State.menu.main, true);
		mag.sound.Tap();
	}

	/// <summary>
	/// Replaces the dialog text with the tutorial note and hides its buttons so no further choice
	/// can be made during the fade. It then sets the fade state and starts a forward fade with the
	/// tutorial speed and end state.
	/// </summary>
	public void Tutorial__Start(){
		mag.ui.message.Text_Content(_tutorial.messages.confirmed);
		Active(mag.ui.message.button_Root, false);
		mag.main.State__Set(_State.menu._tutorial.fade);
		mag.ui.Fade_Set(forward, mag.ui.fade.speeds.tutorial, mag.ui.fade.states.tutorial);
	}

	//---- Quit ----//
	public void Quit__Confirm(){
		mag.ui.message.Confirm(_State.menu._quit.confirm, _quit.messages.confirm.title, _quit.messages.confirm.content);
		mag.sound.Tap();
	}
	
	public void Quit__Confirm__Input__Yes(){
		mag.ui.gameplay.video.Check__Record__Close();
		mag.bg.camera.Check__Camera__Close();
		mag.sound.Tap();
		mag.sound.Bgm__Gameplay__Stop();
		if(mag.multi.Term_Single_Mode()){
			Quit__Start();
		}else{
			mag.multi.Disconnect__Initiative(mag.multi._disconnect.states.quit);
		}
	}
	
	public void Quit__Confirm__Input__No(){
		mag.ui.message.Disable(_State.menu.main, true);
		mag.sound.Tap();
	}
	
	/// <summary>
	/// Same sequence as Tutorial__Start, using the quit text, state, speed and fade end state.
	/// </summary>
	public void Quit__Start(){
		mag.ui.message.Text_Content(_quit.messages.confirmed);
		Active(mag.ui.message.button_Root, false);
		mag.main.State__Set(_State.menu._quit.fade);
		mag.ui.Fade_Set(forward, mag.ui.fade.speeds.quit, mag.ui.fade.states.quit);
	}
}
