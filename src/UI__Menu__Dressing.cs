/*
 * Runs the character dressing menu: type slots on the shape, handheld and color pages pick a
 * dressing category, a two-row grid of item slots pages through that category's entries, and a
 * preview character shows the result. Init__First builds the page and slot tables and places
 * objects once. Dressing or Handheld then opens the menu through _Start and Setup, which load the
 * player's ids into dressing_Id. Each tap redraws through Refresh or Item__Refresh, which read the
 * shared _type and item state to draw pages, slots and cursors. Entries flagged for expansion open
 * a sub-list that Input__Close leaves again, and locked entries go through Buy__Confirm and
 * Input__Buy.
 */
using UnityEngine;
using static MyExtension;

public class UI__Menu__Dressing : MyBehaviour {
	#region "Variables"
		public Manager mag;

		public GameObject image_Root, image_Pivot;

		[System.NonSerialized]public GameObject image_Obj;

		[System.NonSerialized]public Player__Image image;

		public GameObject[] type_Page_Objs;

		/// <summary>
		/// Type slot objects indexed by page id, then slot index; Init__Type__Object builds it from
		/// the three per-page arrays below.
		/// </summary>
		public GameObject[][] type_Slot_Objs;

		/// <summary>
		/// Inspector-only sources for type_Slot_Objs; Init__Type__Object sets them to null after
		/// copying, so read type_Slot_Objs from then on.
		/// </summary>
		public GameObject[] type_Slot_Page_Shape_Objs, type_Slot_Page_Handheld_Objs, type_Slot_Page_Color_Objs;

		/// <summary>
		/// One background per type page, indexed by page id; Layout__Type__Page sizes each one to
		/// fit its slot row.
		/// </summary>
		public UISprite[] type_Slot_Page_Bg_Sprites;

		public GameObject type_Cursor;

		public GameObject[] type__Button__Page__Roots, type__Button__Page__Objs;

		public GameObject item_Root, item_Slot_Root, item_Cursor_Obj;

		public UISprite item_Cursor_Sprite;

		public GameObject[] item_Slot_Roots;

		public UISprite[] item_Slot_Border_Sprites, item_Slot_Bg_Sprites;

		/// <summary>
		/// Filled by Init__Slot__Instantiate, one entry per slot root, so index i in these arrays
		/// matches item_Slot_Roots[i].
		/// </summary>
		[System.NonSerialized]public GameObject[] item_Slot_Objs;

		[System.NonSerialized]public UI__Dressing_Slot[] item_Slot_Clss;

		public GameObject[] item__Slot__Expand__Roots;

		public UISprite[] item__Slot__Expand__Sprites;

		public GameObject[] item_Slot_Currency_Objs, item_Slot_Lock_Objs;

		public UILabel[] item_Slot_Price_Labels;

		public GameObject[] item__Button__Page__Roots, item__Button__Page__Objs;

		/// <summary>
		/// Equipped id per dressing type, indexed by _Dressing._type ids; Setup loads it from the
		/// player, and the preview, cursors and purchases read and change it.
		/// </summary>
		[System.NonSerialized]public int[] dressing_Id;

		public _Type _type = new _Type();
		public class _Type {
			/// <summary>
			/// page is the type page now shown; page__Dressing remembers the page last chosen with
			/// Input__Type__Page, which Dressing reopens.
			/// </summary>
			public int page, page__Dressing;

			/// <summary>
			/// Selected type slot per page, indexed by page id, so each page keeps its own choice
			/// while another page is shown.
			/// </summary>
			public int[] selects;

			public string[][] slot_Names;

			public _Page _page = new _Page();
			public class _Page {
				/// <summary>
				/// Page ids and the page count, assigned by Order in Init__Type__Parameter; number
				/// sizes selects and slot_Names.
				/// </summary>
				public int shape, handheld, _color;

				public int number;
			}

			public _Id _id = new _Id();
			/// <summary>
			/// Type slot ids inside each page, assigned group by group in Init__Type__Parameter;
			/// groups reuse the same values, so an id only has meaning together with its page.
			/// </summary>
			public class _Id {
				public Shape shape = new Shape();
				public class Shape {
					public int face, head, hat;

					public Body body = new Body();
					public class Body {
						public int common, male, female;
					}

					public int foot;
				}

				public Handheld handheld = new Handheld();
				public class Handheld {
					public int hand, nature, food, daily, weapon;
				}

				public _Color _color = new _Color();
				public class _Color {
					public int head, body, hair, eyeball, eyelid, nose, mouth;
				}
			}

			/// <summary>
			/// Written into selects for the shape page by Init__Type__Parameter; the handheld and
			/// color pages start at zero.
			/// </summary>
			public int init_Select_Shape_Type = 2;

			public _Slot_Name _slot_Name = new _Slot_Name();
			/// <summary>
			/// Sprite names for the type icons; Init__Type__Slot_Name copies each one into
			/// slot_Names at its page and type id.
			/// </summary>
			public class _Slot_Name {
				public Shape shape = new Shape();
				public class Shape {
					public string face = "UI_Dressing_Type_Icon_Face";
					public string head = "UI_Dressing_Type_Icon_Head";
					public string hat  = "UI_Dressing_Type_Icon_Hat";

					public Body body = new Body();
					public class Body {
						public string common = "UI_Dressing_Type_Icon_Body";
						public string male   = "UI_Dressing_Type_Icon_Male";
						public string female = "UI_Dressing_Type_Icon_Female";
					}

					public string foot = "UI_Dressing_Type_Icon_Foot";
				}

				public Handheld handheld = new Handheld();
				public class Handheld {
					public string hand   = "UI_Dressing_Type_Icon_Hand";
					public string nature = "UI_Dressing_Type_Icon_Nature";
					public string food   = "UI_Dressing_Type_Icon_Drink";
					public string daily  = "UI_Dressing_Type_Icon_Daily";
					public string weapon = "UI_Dressing_Type_Icon_Hit";
				}

				public _Color _color = new _Color();
				public class _Color {
					public string head    = "UI_Dressing_Type_Icon_Color_Head";
					public string body    = "UI_Dressing_Type_Icon_Color_Body";
					public string hair    = "UI_Dressing_Type_Icon_Color_Hair";
					public string eyeball = "UI_Dressing_Type_Icon_Color_Eyeball";
					public string eyelid  = "UI_Dressing_Type_Icon_Color_Eyelid";
					public string nose    = "UI_Dressing_Type_Icon_Color_Nose";
					public string mouth   = "UI_Dressing_Type_Icon_Color_Mouth";
				}
			}

			/// <summary>
			/// Dressing type (main) and slot type index (second) of the current listing, used
			/// together as _Dressing.slot_Types[main][second]; set by Item__Page__Set__Main_Menu.
			/// </summary>
			public int main, second;

			public Id id = new Id();
			public class Id {
				/// <summary>
				/// Bounds of the listed range: indexes into the slot type's id list in the main
				/// view, but resource ids themselves in the expanded view.
				/// </summary>
				public int start, end;
			}
		}

		public Item item = new Item();
		public class Item {
			/// <summary>
			/// Slot index last tapped on the current page; Input__Buy places the unlock effect on
			/// it.
			/// </summary>
			public int slot_Id;

			/// <summary>
			/// Slots per page: the first half form the upper row and the rest the lower row, as
			/// laid out by Init__Layout and Layout__Item.
			/// </summary>
			public readonly int slot_Number = 10;

			public Page page = new Page();
			public class Page {
				public int select, number;

				/// <summary>
				/// Main-view page saved when an expansion opens; Refresh(true) from Input__Close
				/// restores it.
				/// </summary>
				public int temp;
			}

			/// <summary>
			/// Entry and price held between Buy__Confirm and Input__Buy.
			/// </summary>
			public int buy_Id, buy_Price;

			public Expand expand = new Expand();
			public class Expand {
				/// <summary>
				/// True while an expansion sub-list replaces the main list; the page, slot, cursor
				/// and input methods for items each branch on it.
				/// </summary>
				public bool enable;

				public Id id = new Id();
				public class Id {
					/// <summary>
					/// Resource id range of the open expansion: start is the tapped entry and end
					/// is that entry's expand.end.
					/// </summary>
					public int start, end;
				}
			}
		}

		public _Animation _animation = new _Animation();
		public class _Animation {
			/// <summary>
			/// Filled by Image__Animation__Reset and advanced by Image__Update; the four curves
			/// drive the preview's arm angles.
			/// </summary>
			public int type;

			public float timer;

			public Arm arm = new Arm();
			public class Arm {
				public Right right = new Right();
				public class Right {
					public Root root = new Root();
					public class Root {
						public AnimationCurve angle;
					}

					public Lower lower = new Lower();
					public class Lower {
						public AnimationCurve angle;
					}
				}

				public Left left = new Left();
				public class Left {
					public Root root = new Root();
					public class Root {
						public AnimationCurve angle;
					}

					public Lower lower = new Lower();
					public class Lower {
						public AnimationCurve angle;
					}
				}
			}
		}
		#region "Layout"
		public _Layout _layout = new _Layout();
		public class _Layout {
			/// <summary>
			/// Copied from the menu's slot layout in Init__Layout; it spaces both type and item
			/// slots and sets the size unit of the type backgrounds.
			/// </summary>
			public int position_X_Interval;

			public Type type = new Type();
			public class Type {
				public float page_Position_X = 69f;
			}

			public Image image = new Image();
			public class Image {
				public readonly float position_X = -57.5f; // Left
			}

			public Item item = new Item();
			public class Item {
				public Position_X position_X = new Position_X();
				public class Position_X {
					public readonly float panel       = 25.5f;
					public readonly float page_Button = 52f;
				}
			}
		}
		#endregion
		#endregion
	#region "Action"
		#region "First"
		/// <summary>
		/// Order matters: Init__Type__Parameter assigns the page and type ids that later steps
		/// index with, Init__Type__Slot_Name reads the array sizes Init__Type__Object builds, and
		/// Init__Layout ends with Item__Page__Set, which needs selects to exist.
		/// </summary>
		public void Init__First() {
			Init__Type__Parameter();
			Init__Type__Object();
			Init__Type__Slot_Name();
			Init__Item__Cursor();
			Init__Item__Expand();
			Image__Init();
			Init__Slot__Instantiate();
			mag.ui.item_Slot.Bg_Color(ref item_Slot_Bg_Sprites);
			PosSets(item_Slot_Lock_Objs, mag.ui.item_Slot.lock_Position);
			Init__Layout();
		}

		void Init__Type__Parameter() {
			// One entry per dressing type, all zero until Setup loads the player's ids.
			dressing_Id = new int[_Dressing._type.number];

			// Depth is restarted at -1 before each Order chain, so each group is numbered
			// separately. Type_Select_To_Body_Slot_Type subtracts 3 from a body id, so adding or
			// reordering calls ahead of body.common changes which slot type each body id reaches.
			int Depth = -1;
			Order(ref Depth, ref _type._page.shape);
			Order(ref Depth, ref _type._page.handheld);
			Order(ref Depth, ref _type._page._color);
			Order(ref Depth, ref _type._page.number);
			Depth = -1;
			Order(ref Depth, ref _type._id.shape.face);
			Order(ref Depth, ref _type._id.shape.head);
			Order(ref Depth, ref _type._id.shape.hat);
			Order(ref Depth, ref _type._id.shape.body.common);
			Order(ref Depth, ref _type._id.shape.body.male);
			Order(ref Depth, ref _type._id.shape.body.female);
			Order(ref Depth, ref _type._id.shape.foot);
			Depth = -1;
			Order(ref Depth, ref _type._id.handheld.hand);
			Order(ref Depth, ref _type._id.handheld.nature);
			Order(ref Depth, ref _type._id.handheld.food);
			Order(ref Depth, ref _type._id.handheld.daily);
			Order(ref Depth, ref _type._id.handheld.weapon);
			Depth = -1;
			Order(ref Depth, ref _type._id._color.head);
			Order(ref Depth, ref _type._id._color.body);
			Order(ref Depth, ref _type._id._color.hair);
			Order(ref Depth, ref _type._id._color.eyeball);
			Order(ref Depth, ref _type._id._color.eyelid);
			Order(ref Depth, ref _type._id._color.nose);
			Order(ref Depth, ref _type._id._color.mouth);

			// Handheld and color start on their first type slot; Init__Second later moves the
			// handheld choice to the player's equipped item.
			_type.selects = new int[_type._page.number];
			Set(ref _type.selects[_type._page.shape], _type.init_Select_Shape_Type);
			Zero(ref _type.selects[_type._page.handheld]);
			Zero(ref _type.selects[_type._page._color]);
		}

		void Init__Type__Object() {
			// The outer length comes from the page objects, and each page id from
			// Init__Type__Parameter must fall below it.
			type_Slot_Objs = new GameObject[type_Page_Objs.Length][];
			type_Slot_Objs[_type._page.shape] = new GameObject[type_Slot_Page_Shape_Objs.Length];
			type_Slot_Objs[_type._page.handheld] = new GameObject[type_Slot_Page_Handheld_Objs.Length];
			type_Slot_Objs[_type._page._color] = new GameObject[type_Slot_Page_Color_Objs.Length];
			for(int i = 0; i < type_Slot_Objs[_type._page.shape].Length; i++) {
				type_Slot_Objs[_type._page.shape][i] = type_Slot_Page_Shape_Objs[i];
			}
			for(int i = 0; i < type_Slot_Objs[_type._page.handheld].Length; i++) {
				type_Slot_Objs[_type._page.handheld][i] = type_Slot_Page_Handheld_Objs[i];
			}
			for(int i = 0; i < type_Slot_Objs[_type._page._color].Length; i++) {
				type_Slot_Objs[_type._page._color][i] = type_Slot_Page_Color_Objs[i];
			}

			// After this, type_Slot_Objs is the only holder of these objects; a second call would
			// read the Length of null arrays.
			type_Slot_Page_Shape_Objs    = null;
			type_Slot_Page_Handheld_Objs = null;
			type_Slot_Page_Color_Objs    = null;
		}

		void Init__Type__Slot_Name() {
			_type.slot_Names = new string[_type._page.number][];
			// Each page's name array is as long as its row of slot objects, so every type id used
			// below must be smaller than that row's length.
			_type.slot_Names[_type._page.shape] = new string[type_Slot_Objs[_type._page.shape].Length];
			_type.slot_Names[_type._page.handheld] = new string[type_Slot_Objs[_type._page.handheld].Length];
			_type.slot_Names[_type._page._color] = new string[type_Slot_Objs[_type._page._color].Length];

			Set(ref _type.slot_Names[_type._page.shape][_type._id.shape.face], _type._slot_Name.shape.face);
			Set(ref _type.slot_Names[_type._page.shape][_type._id.shape.head], _type._slot_Name.shape.head);
			Set(ref _type.slot_Names[_type._page.shape][_type._id.shape.hat], _type._slot_Name.shape.hat);
			Set(ref _type.slot_Names[_type._page.shape][_type._id.shape.body.common], _type._slot_Name.shape.body.common);
			Set(ref _type.slot_Names[_type._page.shape][_type._id.shape.body.male], _type._slot_Name.shape.body.male);
			Set(ref _type.slot_Names[_type._page.shape][_type._id.shape.body.female], _type._slot_Name.shape.body.female);
			Set(ref _type.slot_Names[_type._page.shape][_type._id.shape.foot], _type._slot_Name.shape.foot);
			Set(ref _type.slot_Names[_type._page.handheld][_type._id.handheld.hand], _type._slot_Name.handheld.hand);
			Set(ref _type.slot_Names[_type._page.handheld][_type._id.handheld.nature], _type._slot_Name.handheld.nature);
			Set(ref _type.slot_Names[_type._page.handheld][_type._id.handheld.food], _type._slot_Name.handheld.food);
			Set(ref _type.slot_Names[_type._page.handheld][_type._id.handheld.daily], _type._slot_Name.handheld.daily);
			Set(ref _type.slot_Names[_type._page.handheld][_type._id.handheld.weapon], _type._slot_Name.handheld.weapon);
			Set(ref _type.slot_Names[_type._page._color][_type._id._color.head], _type._slot_Name._color.head);
			Set(ref _type.slot_Names[_type._page._color][_type._id._color.body], _type._slot_Name._color.body);
			Set(ref _type.slot_Names[_type._page._color][_type._id._color.hair], _type._slot_Name._color.hair);
			Set(ref _type.slot_Names[_type._page._color][_type._id._color.eyeball], _type._slot_Name._color.eyeball);
			Set(ref _type.slot_Names[_type._page._color][_type._id._color.eyelid], _type._slot_Name._color.eyelid);
			Set(ref _type.slot_Names[_type._page._color][_type._id._color.nose], _type._slot_Name._color.nose);
			Set(ref _type.slot_Names[_type._page._color][_type._id._color.mouth], _type._slot_Name._color.mouth);
		}

		void Init__Item__Cursor() {
			Sprite_Depth(ref item_Cursor_Sprite, _Sprite.depth.menu.dressing.cursor);
		}
	
		void Init__Item__Expand() {
			Sprites_Depth(ref item__Slot__Expand__Sprites, _Sprite.depth.menu.slot.expand);
		}

		void Init__Slot__Instantiate() {
			item_Slot_Objs = new GameObject[item_Slot_Roots.Length];
			item_Slot_Clss = new UI__Dressing_Slot[item_Slot_Roots.Length];

			for(int i = 0; i < item_Slot_Roots.Length; i++) {
				mag.ui.item_Slot.Dressing__Instantiate(item_Slot_Roots[i], ref item_Slot_Objs[i], ref item_Slot_Clss[i], item_Slot_Border_Sprites[i], item_Slot_Bg_Sprites[i], _Sprite.depth.menu.dressing.slot.start);
			}
		}
		
		void Init__Layout() {
			// Taken here so Layout__Type__Page and Layout__Item, which run later from Setup, share
			// the menu's slot spacing.
			Set(ref _layout.position_X_Interval, mag.ui.menu.layout.slot.position_X_Interval);

			for(int i = 0; i < item_Slot_Roots.Length; i++) {
				if(i < item.slot_Number) {
					float Slot_Position_Y = 0f;
					// With slot_Number 10, i from 0 to 4 meets i + 1 <= 5 and gets the positive Y,
					// while 5 to 9 get the negated Y, giving two rows; roots past slot_Number are
					// hidden.
					if(i + 1 <= item.slot_Number / 2) {
						Set(ref Slot_Position_Y, mag.ui.menu.layout.slot.position_Y);
					} else {
						Set(ref Slot_Position_Y, -mag.ui.menu.layout.slot.position_Y);
					}
					PosSetY(item_Slot_Roots[i], Slot_Position_Y);
				} else {
					False(item_Slot_Roots[i]);
				}
			}
			Item__Page__Set();
		}
	
		public void Init__Second() {
			// Selects the first handheld slot type whose start..end range holds the player's
			// handheld id; if none holds it, the earlier selection stays. Needs selects from
			// Init__First.
			for(int i = 0; i < _Dressing.slot_Types[_Dressing._type.handheld].Length; i++) {
				if(Inside_Equal(mag.player.dressing_Id[_Dressing._type.handheld], _Dressing.slot_Types[_Dressing._type.handheld][i].start, _Dressing.slot_Types[_Dressing._type.handheld][i].end)) {
					Set(ref _type.selects[_type._page.handheld], i);
					break;
				}
			}
		}
		#endregion
		/// <summary>
		/// Reopens on the page last picked with Input__Type__Page; passing false for Expand_Reset
		/// leaves item.expand as it was.
		/// </summary>
		public void Dressing(bool Expand_Reset = true) {
			_Start(_type.page__Dressing, Expand_Reset);
		}

		public void Handheld(bool Expand_Reset = true) {
			_Start(_type._page.handheld, Expand_Reset);
		}

		/// <summary>
		/// Setup runs only after the dressing menu is enabled and its item page is set up at the
		/// panel X, then the tap sound plays.
		/// </summary>
		void _Start(int Type, bool Expand_Reset = true) {
			mag.ui.message.Disable(_State.menu.dressing);
			mag.ui.gameplay.Enable(false);
			mag.ui.menu.Enable(mag.ui.menu._id.dressing);
			mag.ui.menu.Item_Page_Setup(_layout.item.position_X.panel);	
			Setup(Type, Expand_Reset);
			mag.sound.Tap();
		}

		public void Input__Currency() {
			// The handheld page opens the candy screen in its handheld state; every other page
			// uses the dressing state.
			if(_type.page == _type._page.handheld) {
				mag.ui.menu.get_Candy._Start(mag.ui.menu.get_Candy.states.handheld);
			} else {
				mag.ui.menu.get_Candy._Start(mag.ui.menu.get_Candy.states.dressing);
			}
		}

		public void Input__Close() {
			// While an expansion is open, close acts as back: it leaves the expansion and
			// refreshes with Is_Back true, so the main view returns to item.page.temp.
			if(!item.expand.enable) {
				mag.ui.menu.Close(true);
			} else {
				False(ref item.expand.enable);
				Refresh(true);
				mag.sound.Tap();
			}
		}
	
		void Layout() {
			// Direction is multiplied into every X offset below and set as the image root's X
			// scale, so a negative value mirrors the whole layout.
			int Direction = Global.layout.direction;

			Layout__Type(Direction);
			Layout__Image(Direction);
			Layout__Item(Direction);
		}
		void Layout__Type(int Direction) {
			Layout_Page_Button(type__Button__Page__Roots, type__Button__Page__Objs, _layout.type.page_Position_X);
			Layout__Type__Page(_type._page.shape, Direction);
			Layout__Type__Page(_type._page.handheld, Direction);
			Layout__Type__Page(_type._page._color, Direction);
		}
		void Layout__Type__Page(int Type_Page, int Direction) {
			// Each slot sits one interval past the previous, starting Half(count - 1) intervals
			// the other way, so the row spreads around zero.
			float Slot_Position_X = Half(type_Slot_Objs[Type_Page].Length - 1) * -_layout.position_X_Interval * Direction;
			int i;
			float Position_X;
			for(i = 0; i < type_Slot_Objs[Type_Page].Length; i++) {
				Position_X = Slot_Position_X + _layout.position_X_Interval * i * Direction;
				PosSetX(type_Slot_Objs[Type_Page][i], Position_X);
			}
			// The background covers the whole row plus one unit: 5 slots with interval 30 give 5 *
			// 30 + 1 = 151 by 31.
			int Bg_Size_X = type_Slot_Objs[Type_Page].Length * _layout.position_X_Interval + 1, Bg_Size_Y = _layout.position_X_Interval + 1;
			Sprite_Size(ref type_Slot_Page_Bg_Sprites[Type_Page], Bg_Size_X, Bg_Size_Y);
		}
		void Layout__Image(int Direction) {
			PosSetX(image_Root, _layout.image.position_X * Direction);
			ScaleSetX(image_Root, Direction);
		}
		void Layout__Item(int Direction) {
			PosSetX(item_Root, _layout.item.position_X.panel * Direction);
			Layout_Page_Button(item__Button__Page__Roots, item__Button__Page__Objs, _layout.item.position_X.page_Button);

			// Both rows share these X positions: j folds slots 5 to 9 back onto columns 0 to 4, so
			// slot 7 lands in column 2 of the lower row.
			float Slot_Position_X = Half(item.slot_Number / 2 - 1) * -_layout.position_X_Interval * Direction;
			for(int i = 0; i < item_Slot_Roots.Length; i++) {
				if(i < item.slot_Number) {
					int j = i;
					if(j >= item.slot_Number / 2) {
						j -= item.slot_Number / 2;
					}
					float Position_X = Slot_Position_X + _layout.position_X_Interval * j * Direction;
					PosSetX(item_Slot_Roots[i], Position_X);
				} else {
					False(item_Slot_Roots[i]);
				}
			}
		}

		/// <summary>
		/// Advances blinking, the idle arm animation and the handheld animation of the preview from
		/// dressing_Id, so Setup must have run first.
		/// </summary>
		public void _Update() {
			Image__Update();
		}
	
		void Setup(int Page, bool Expand_Reset) {
			// The page must be set before Layout and Refresh, which read _type.page.
			Set(ref _type.page, Page);
			if(Expand_Reset) {
				False(ref item.expand.enable);
			}
			// Loads the equipped ids that the preview, cursors and purchases read through
			// dressing_Id; face sprite names and blink state also come from the player.
			Sets(ref dressing_Id, mag.player.dressing_Id);
			Set(ref mag.ui.menu.image.face.sprite_Name.eyes, mag.player._sprite.face.state.eyes);
			Set(ref mag.ui.menu.image.face.sprite_Name.nose, mag.player._sprite.face.state.nose);
			Set(ref mag.ui.menu.image.face.sprite_Name.beard, mag.player._sprite.face.state.beard);
			Set(ref mag.ui.menu.image.face.sprite_Name.mouth, mag.player._sprite.face.state.mouth);
			mag.character.state.common.Blink_Reset(ref mag.ui.menu.image.blink.step, ref mag.ui.menu.image.blink.timer);

			// Layout comes first, then the sprites, head and animation for the loaded ids, and
			// Refresh(false) last, so the item page opens on the equipped entry rather than a
			// saved page.
			Layout();
			Image__Sprite__Set();
			Image__Refresh();
			Image__Animation__Reset();
			Refresh(false);
		}
		void Refresh(bool Is_Back = false) {
			// Each step reads what the one before set: Type__Refresh shows page and cursor,
			// Item__Page__Set computes main, second, range and page counts, and Item__Refresh
			// draws from those.
			Refresh__Close();
			Type__Refresh();
			Item__Page__Set(Is_Back);
			Item__Refresh();
		}
		void Refresh__Close() {
			// Close shows as back while an expansion is open, matching what Input__Close does.
			if(!item.expand.enable) {
				mag.ui.menu.Button_Close__Refresh(mag.ui.menu._close.close);
			} else {
				mag.ui.menu.Button_Close__Refresh(mag.ui.menu._close.back);
			}
		}
	
		#region "Image"
		void Image__Init() {
			mag.character.sprite.Image__Instantiate(ref image_Pivot, ref image_Obj, ref image);
			mag.character.sprite.Depth__Menu(ref image);
		}
		void Image__Update() {
			mag.character.state.common.Blink_Run(ref image.head, ref mag.ui.menu.image.blink.step, ref mag.ui.menu.image.blink.timer, mag.ui.menu.image.face.sprite_Name.eyes, mag.ui.menu.image.face.direction, dressing_Id);
			mag.character.state.standard.ground.Idle__Standard__Animation__Run(image, _animation.type, ref _animation.timer, _animation.arm.right.root.angle, _animation.arm.right.lower.angle, _animation.arm.left.root.angle, _animation.arm.left.lower.angle);
			mag.character.sprite.handheld.Animation_Update(ref image, dressing_Id);
		}
		void Image__Sprite__Set() {
			// Rebuilds the preview for the standard idle state; the image choice depends on the
			// body and handheld ids, so this must rerun after either changes.
			mag.character.sprite._Set(ref image, mag.character.image.state.Image(mag.character.state._id.idle.standard, dressing_Id[_Dressing._type.body], dressing_Id[_Dressing._type.handheld]), mag.character.state._id.idle.standard, dressing_Id, true, _Sprite.depth.menu.player_Image.start);
			mag.character.sprite.handheld.Depth(ref image, dressing_Id[_Dressing._type.handheld], mag.character.state._id.idle.standard, true);
		}
		void Image__Refresh() {
			mag.character.sprite.Menu__Head__Refresh(ref image.head, dressing_Id);
		}
		void Image__Animation__Reset() {
			mag.character.state.standard.ground.Idle__Standard__Animation__Setup(image, dressing_Id, ref _animation.type, ref _animation.timer, ref _animation.arm.right.root.angle, ref _animation.arm.right.lower.angle, ref _animation.arm.left.root.angle, ref _animation.arm.left.lower.angle);
		}
		#endregion
		#region "Type"
		void Type__Refresh() {
			// Page is made 1-based for Page_Button_Check; on the handheld page the type page
			// buttons are hidden altogether.
			int Page = _type.page + 1;
			if(_type.page == _type._page.handheld) {
				Falses(type__Button__Page__Roots);
			} else {
				mag.ui.menu.Page_Button_Check(Page, _type._page.number, type__Button__Page__Roots);
			}

			// Only the current page's object stays active.
			for(int i = 0; i < type_Page_Objs.Length; i++) {
				if(i == _type.page) {
					True(type_Page_Objs[i]);
				} else {
					False(type_Page_Objs[i]);
				}
			}
			True(type_Cursor);
			// The cursor is reparented onto this page's selected type slot and reset so it sits on
			// that slot.
			Parent(type_Cursor, type_Slot_Objs[_type.page][_type.selects[_type.page]]);
			ObjReset(type_Cursor);
		}
		public void Input__Type__Page(int Toggle) {
			// Steps two page ids at a time, so with shape, handheld and color numbered in a row,
			// shape and color switch without landing on handheld. page__Dressing stores the result
			// for Dressing.
			_type.page += Toggle * 2;

			Set(ref _type.page__Dressing, _type.page);
			Refresh(false);
			mag.sound.Tap();
		}
		public void Input__Type__Set(int Slot) {
			// Choosing another type also closes an open expansion, since its range belongs to the
			// previous type.
			Set(ref _type.selects[_type.page], Slot);
			False(ref item.expand.enable);
			Refresh(false);
			mag.sound.Tap();
		}
		#endregion
		#region "Item"
		void Item__Page__Set(bool Is_Back = false) {
			if(!item.expand.enable) {
				Item__Page__Set__Main_Menu(Is_Back);
			} else {
				Item__Page__Set__Expand();
			}
		}
		void Item__Page__Set__Main_Menu(bool Is_Back) {
			// Main view: id.start is 0 and id.end the last index of the slot type's id list, so
			// the range here is made of list indexes.
			int Type_Select = _type.selects[_type.page];

			_type.main = Type_Select_To_Dressing_Type(_type.page, Type_Select);
			Zero(ref _type.id.start);
			// Body ids on the shape page choose among the body slot types; on the handheld page
			// the select itself is the slot type; the other shape and color types use slot type 0.
			if(Term__Type__Body(Type_Select)) {
				_type.second = Type_Select_To_Body_Slot_Type(Type_Select);
				Set(ref _type.id.end, Last(_Dressing.slot_Types[_type.main][_type.second].id.Count));
			} else if(_type.page == _type._page.handheld) {
				_type.second = Type_Select;
				Set(ref _type.id.end, Last(_Dressing.slot_Types[_type.main][_type.second].id.Count));
			} else if(_type.page == _type._page.shape || _type.page == _type._page._color) {
				Zero(ref _type.second);
				Set(ref _type.id.end, Last(_Dressing.slot_Types[_type.main][_type.second].id.Count));
			}
			// Pages round up: with id.start 0 and id.end 22, (22 - 0 + 10) / 10 = 3 pages for 23
			// entries.
			Set(ref item.page.number, (_type.id.end - _type.id.start + item.slot_Number) / item.slot_Number);

			// A fresh refresh opens the equipped entry's page, so index 14 gives (14 + 10) / 10 =
			// page 2; coming back from an expansion restores the page saved when it opened.
			if(!Is_Back) {
				int Slot_Id = 0;
				Item__Slot_Id(ref Slot_Id, _type.main, _type.second);
				Set(ref item.page.select, (Slot_Id - _type.id.start + item.slot_Number) / item.slot_Number);
			} else {
				Set(ref item.page.select, item.page.temp);
			}
		}
		void Item__Page__Set__Expand() {
			// Expanded view: the range is the expansion's resource ids, and the listing starts on
			// page 1. Ids 40 to 55 give (55 - 40 + 10) / 10 = 2 pages.
			Set(ref _type.id.start, item.expand.id.start);
			Set(ref _type.id.end, item.expand.id.end);
			Set(ref item.page.number, (_type.id.end - _type.id.start + item.slot_Number) / item.slot_Number);
			One(ref item.page.select);
		}
		void Item__Refresh() {
			mag.ui.menu.Item_Page_Set(item.page.select, item.page.number);
			mag.ui.menu.Item_Page_Active(item.page.select, item.page.number, item__Button__Page__Roots, mag.ui.menu.item__Page__Button__Double__Roots);
			Item__Refresh__Slot();
			Item__Refresh__Cursor();
		}
		void Item__Refresh__Slot() {
			if(!item.expand.enable) {
				Item__Refresh__Slot__Main_Menu();
			} else {
				Item__Refresh__Slot__Expand();
			}
		}
		void Item__Refresh__Slot__Main_Menu() {
			// First list index on this page, so page 2 starts at index 10. A slot is hidden when
			// its index falls outside either id.start..id.end or the list, so a short last page
			// shows only its filled slots.
			int Start_Id = _type.id.start + item.slot_Number * (item.page.select - 1);
			for(int i = 0; i < item.slot_Number; i++) {
				int Now_Id = Start_Id + i;
				if(Inside_Equal(Now_Id, _type.id.start, _type.id.end) && Inside_Equal(Now_Id, 0, Last(_Dressing.slot_Types[_type.main][_type.second].id.Count))) {
					True(item_Slot_Roots[i]);
					int Dressing_Id = _Dressing.slot_Types[_type.main][_type.second].id[Now_Id];
					// An entry flagged for expansion shows its expand.icon and the expand marker
					// with no price; other entries show currency and price only while still
					// locked.
					if(!_Dressing._commons[_type.main][Dressing_Id].expand.enable) {
						mag.ui.item_Slot.Dressing(ref item_Slot_Clss[i], _type.main, Dressing_Id, _Sprite.depth.menu.player_Image.start);
						False(item__Slot__Expand__Roots[i]);
						if(!_Dressing._commons[_type.main][Dressing_Id].unlock) {
							True(item_Slot_Currency_Objs[i]);
							Label_Text(ref item_Slot_Price_Labels[i], _Dressing._commons[_type.main][Dressing_Id].price.ToString());
						} else {
							False(item_Slot_Currency_Objs[i]);
						}
					} else {
						mag.ui.item_Slot.Dressing(ref item_Slot_Clss[i], _type.main, _Dressing._commons[_type.main][Dressing_Id].expand.icon, _Sprite.depth.menu.player_Image.start);
						True(item__Slot__Expand__Roots[i]);
						False(item_Slot_Currency_Objs[i]);
					}
					
				} else {
					False(item_Slot_Roots[i]);
				}
			}
		}
		void Item__Refresh__Slot__Expand() {
			// Here Now_Id is itself the resource id, not an index into a list.
			int Start_Id = _type.id.start + item.slot_Number * (item.page.select - 1);
			for(int i = 0; i < item.slot_Number; i++) {
				int Now_Id = Start_Id + i;
				if(Inside_Equal(Now_Id, _type.id.start, _type.id.end)) {
					True(item_Slot_Roots[i]);
					mag.ui.item_Slot.Dressing(ref item_Slot_Clss[i], _type.main, Now_Id, _Sprite.depth.menu.player_Image.start);
					False(item__Slot__Expand__Roots[i]);
					if(!_Dressing._commons[_type.main][Now_Id].unlock) {
						True(item_Slot_Currency_Objs[i]);
						Label_Text(ref item_Slot_Price_Labels[i], _Dressing._commons[_type.main][Now_Id].price.ToString());
					} else {
						False(item_Slot_Currency_Objs[i]);
					}
				} else {
					False(item_Slot_Roots[i]);
				}
			}
		}
		void Item__Refresh__Cursor() {
			if(!item.expand.enable) {
				Item__Refresh__Cursor__Main_Menu();
			} else {
				Item__Refresh__Cursor__Expand();
			}
		}
		void Item__Refresh__Cursor__Main_Menu() {
			int Start_Id = _type.id.start + item.slot_Number * (item.page.select - 1), End_Id = Start_Id + item.slot_Number - 1;
			int Slot_Id = -1;
			// The cursor shows only when the equipped id lies between the first and last ids of
			// the listed slot type; Item__Slot_Id then finds the last entry not above it, so an id
			// inside an expansion range marks that expansion's slot.
			if(Inside_Equal(dressing_Id[_type.main], _Dressing.slot_Types[_type.main][_type.second].id[0], _Dressing.slot_Types[_type.main][_type.second].id[Last(_Dressing.slot_Types[_type.main][_type.second].id.Count)])) {
				Zero(ref Slot_Id);
				Item__Slot_Id(ref Slot_Id, _type.main, _type.second);
			}
			Item__Refresh__Cursor_(Slot_Id, Start_Id, End_Id);
		}
		void Item__Refresh__Cursor__Expand() {
			// Start and end are offsets from id.start, like Slot_Id: with range 40 to 55 and
			// equipped id 47, the offset is 7, so page 1 (0 to 9) shows the cursor on slot 7.
			int Start_Id = (item.page.select - 1) * item.slot_Number, End_Id = Start_Id + item.slot_Number - 1;
			int Slot_Id = -1;
			if(Inside_Equal(dressing_Id[_type.main], _type.id.start, _type.id.end)) {
				Set(ref Slot_Id, dressing_Id[_type.main] - _type.id.start);
			}
			Item__Refresh__Cursor_(Slot_Id, Start_Id, End_Id);
		}
		void Item__Refresh__Cursor_(int Slot_Id, int Start_Id, int End_Id) {
			if(Inside_Equal(Slot_Id, Start_Id, End_Id)) {
				// Slot_Id counts across all pages; modulo slot_Number gives the slot on the shown
				// page, so 14 becomes slot 4 of page 2.
				int i = Slot_Id % item.slot_Number;
				True(item_Cursor_Obj);
				Parent(item_Cursor_Obj, item_Slot_Roots[i]);
				PosZero(item_Cursor_Obj);
			} else {
				False(item_Cursor_Obj);
			}
		}
		void Item__Slot_Id(ref int Slot_Id, int Type, int Type_Second = 0) {
			// The early break needs the id list in ascending order: Slot_Id ends as the index of
			// the last entry not greater than the equipped id, or keeps the caller's value when
			// even the first entry is greater.
			for(int i = 0; i < _Dressing.slot_Types[Type][Type_Second].id.Count; i++) {
				if(_Dressing.slot_Types[Type][Type_Second].id[i] > dressing_Id[Type]) {
					break;
				}
				Set(ref Slot_Id, i);
			}
		}
		public void Input__Item__Set(int Slot) {
			// Kept for Input__Buy, which places the unlock effect on the tapped slot.
			Set(ref item.slot_Id, Slot);
			if(!item.expand.enable) {
				Input__Item__Set__Main_Menu();
			} else {
				Input__Item__Set__Expand();
			}
			mag.sound.Tap();
		}
		void Input__Item__Set__Main_Menu() {
			int Slot_Id = mag.ui.menu.Slot_To_Id(item.page.select, item.slot_Number, item.slot_Id);
			// Main-view slots hold list indexes, so the resource id is read from the slot type's
			// id list.
			int Resource_Id = _Dressing.slot_Types[_type.main][_type.second].id[Slot_Id];
			if(_Dressing._commons[_type.main][Resource_Id].expand.enable) {
				// Opening an expansion saves the current page, limits the range to this entry
				// through its expand.end, and refreshes without Is_Back, so the expanded list
				// starts on page 1.
				Set(ref item.page.temp, item.page.select);
				True(ref item.expand.enable);
				Set(ref item.expand.id.start, Resource_Id);
				Set(ref item.expand.id.end, _Dressing._commons[_type.main][Resource_Id].expand.end);
				Refresh(false);
				mag.tutorial.Dressing__Menu__Expand();
			} else if(_Dressing._commons[_type.main][Resource_Id].unlock) {
				// Tapping the equipped entry again does nothing. A different one updates the
				// preview, and only a body change resets the idle animation, whose setup reads
				// dressing_Id.
				if(dressing_Id[_type.main] != Resource_Id) {
					Set(ref dressing_Id[_type.main], Resource_Id);
					Image__Sprite__Set();
					Image__Refresh();
					Item__Refresh();
					if(_type.main == _Dressing._type.body) {
						Image__Animation__Reset();
					}
					mag.tutorial.Input__Dressing__Select();
				}
			} else if(mag.tutorial.Term__Lock()) {
				Buy__Confirm(Resource_Id);
			}
		}
		void Input__Item__Set__Expand() {
			int Slot_Id = mag.ui.menu.Slot_To_Id(item.page.select, item.slot_Number, item.slot_Id);
			// In the expanded view the slot offset is added to id.start to give the resource id
			// directly.
			int Resource_Id = _type.id.start + Slot_Id;
			if(_Dressing._commons[_type.main][Resource_Id].unlock) {
				if(dressing_Id[_type.main] != Resource_Id) {
					Set(ref dressing_Id[_type.main], Resource_Id);
					Image__Sprite__Set();
					Image__Refresh();
					Item__Refresh();
					if(_type.main == _Dressing._type.body) {
						Image__Animation__Reset();
					}
					mag.tutorial.Input__Dressing__Select();
				}
			} else if(mag.tutorial.Term__Lock()) {
				Buy__Confirm(Resource_Id);
			}
		}
		public void Input__Item__Page(int Toggle) {
			// Moves by Toggle pages; Item__Refresh then redraws slots, page buttons and cursor for
			// the new page.
			item.page.select += Toggle;

			Item__Refresh();
			mag.sound.Tap();
		}
		public void Input__Item__Page__Double(int Toggle) {
			// Jumps by the menu's double step times Toggle, passing 1 and page.number as the
			// bounds to Check_Target_Inside.
			Check_Target_Inside(ref item.page.select, item.page.select + mag.ui.menu.page.double_Toggle * Toggle, 1, item.page.number);
			Item__Refresh();
			mag.sound.Tap();
		}
	
		public void Buy__Confirm(int Id) {
			Set(ref item.buy_Id, Id);

			// The type is worked out again from page and select, which matches _type.main while
			// the type selection is unchanged.
			int Type = Type_Select_To_Dressing_Type(_type.page, _type.selects[_type.page]);
			Set(ref item.buy_Price, _Dressing._commons[Type][item.buy_Id].price);
			mag.ui.message.Buy(_State.menu._dressing.buy);
		}
		public void Input__Buy() {
			// The negated price goes to the currency change; the bought entry is then unlocked,
			// equipped in dressing_Id and drawn before the effect plays.
			if(Global.currency.candy >= item.buy_Price) {
				mag.ui.currency.Change(Opposite(item.buy_Price));

				int Type = Type_Select_To_Dressing_Type(_type.page, _type.selects[_type.page]);
				mag.data.unlock.Dressing(Type, item.buy_Id);

				mag.ui.message.Disable(_State.menu.dressing);

				Set(ref dressing_Id[Type], item.buy_Id);
				Image__Sprite__Set();
				Image__Refresh();
				Item__Refresh();

				// Adds the local XY of the item panel, the slot row and the tapped slot, giving
				// the slot's position relative to item_Root's parent.
				Vector2 Slot_Abs_Position = PosXY(item_Root) + PosXY(item_Slot_Root) + PosXY(item_Slot_Roots[item.slot_Id]);
				mag.ui.eff._Set(mag.ui.eff._id.unlock_Slot, Slot_Abs_Position);
				mag.sound.Tile__Add();
			} else {
				Candy_Not_Enough__Confirm();
			}
		}
		public void Input__Buy__Currency() {
			// Like Input__Currency, but opens the candy screen in its buy states.
			if(_type.page == _type._page.handheld) {
				mag.ui.menu.get_Candy._Start(mag.ui.menu.get_Candy.states.handheld_Buy);
			} else {
				mag.ui.menu.get_Candy._Start(mag.ui.menu.get_Candy.states.dressing_Buy);
			}
		}
		public void Input__Buy__Close() {
			mag.ui.message.Disable(_State.menu.dressing);
			mag.sound.Tap();
		}
		void Candy_Not_Enough__Confirm() {
			mag.ui.message.Confirm(_State.menu._dressing.candy_Not_Enough, mag.ui.message.unlock.texts.candy_Not_Enough.title, mag.ui.message.unlock.texts.candy_Not_Enough.content);
			mag.sound.Tap();
		}
		public void Candy_Not_Enough__Confirm__Yes() {
			if(_type.page == _type._page.handheld) {
				mag.ui.menu.get_Candy._Start(mag.ui.menu.get_Candy.states.handheld_Buy);
			} else {
				mag.ui.menu.get_Candy._Start(mag.ui.menu.get_Candy.states.dressing_Buy);
			}
			mag.sound.Tap();
		}
		public void Candy_Not_Enough__Confirm__No() {
			// Declining the candy offer returns to the buy prompt for the same entry.
			Buy__Confirm(item.buy_Id);
			mag.sound.Tap();
		}
	
		#endregion
		#region "Term"
		#region "Dressing"
		public int Type_Select_To_Dressing_Type(int Page, int Type_Select) {
			// Starts at 0, which is what comes back for any page or select that matches none of
			// the branches.
			int Resource_Type = 0;
			if(Page == _type._page.shape) {
				if(Type_Select == _type._id.shape.face) {
					Set(ref Resource_Type, _Dressing._type.face);
				} else if(Type_Select == _type._id.shape.head) {
					Set(ref Resource_Type, _Dressing._type.head);
				} else if(Type_Select == _type._id.shape.hat) {
					Set(ref Resource_Type, _Dressing._type.hat);
				} else if(Term_Dressing_Type_Body(Type_Select)) {
					Set(ref Resource_Type, _Dressing._type.body);
				} else if(Type_Select == _type._id.shape.foot) {
					Set(ref Resource_Type, _Dressing._type.foot);
				}
			} else if(Page == _type._page.handheld) {
				// Every handheld select maps to the handheld dressing type; the select instead
				// picks the slot type in Item__Page__Set__Main_Menu.
				Set(ref Resource_Type, _Dressing._type.handheld);
			} else if(Page == _type._page._color) {
				if(Type_Select == _type._id._color.head) {
					Set(ref Resource_Type, _Dressing._type._color.head);
				} else if(Type_Select == _type._id._color.body) {
					Set(ref Resource_Type, _Dressing._type._color.body);
				} else if(Type_Select == _type._id._color.hair) {
					Set(ref Resource_Type, _Dressing._type._color.hair);
				} else if(Type_Select == _type._id._color.eyeball) {
					Set(ref Resource_Type, _Dressing._type._color.eyeball);
				} else if(Type_Select == _type._id._color.eyelid) {
					Set(ref Resource_Type, _Dressing._type._color.eyelid);
				} else if(Type_Select == _type._id._color.nose) {
					Set(ref Resource_Type, _Dressing._type._color.nose);
				} else if(Type_Select == _type._id._color.mouth) {
					Set(ref Resource_Type, _Dressing._type._color.mouth);
				}
			}
			return Resource_Type;
		}

		public int Type_Select_To_Body_Slot_Type(int Type_Select) {
			// Turns a body type id into an index among the body slot types: with body.common at 3,
			// common, male and female give 0, 1 and 2.
			return Type_Select - 3;
		}

		public bool Term_Dressing_Type_Body(int Type_Id) {
			// The range from common to female holds male because the Order chain in
			// Init__Type__Parameter places it between them.
			if(Inside_Equal(Type_Id, _type._id.shape.body.common, _type._id.shape.body.female)) {
				return true;
			}
			return false;
		}
		#endregion

		bool Term__Type__Body(int Type_Select) {
			// Body ids only count on the shape page, because the handheld and color ids reuse the
			// same numbers.
			if(_type.page == _type._page.shape && Term_Dressing_Type_Body(Type_Select)) {
				return true;
			}
			return false;
		}
		#endregion
	#endregion
}
