/*
 * Runs a timed tutorial overlay that teaches movement, building, dressing and saving, then grants
 * a candy gift and brings back the normal gameplay UI. One int, state, holds the current step. The
 * step ids are numbered in playback order by Init__State. Each frame _Update calls State__Update,
 * which runs the current step: a wait, typing or erasing the caption one character at a time, a
 * hop, a shake, a spin or a slide. When that step finishes, State__End sets up the next one.
 * Waiting steps point a border and a hand at a control, and the public Input__ and Term__Lock__
 * methods advance them. Init must run first.
 */
using UnityEngine;

/// <summary>
/// The nested classes below hold only data and tuning values. The tutorial reaches each of them
/// through a single instance field declared after them.
/// </summary>
public class Tutorial : MyBehaviour {
	/// <summary>
	/// Holds one int id for each tutorial step, grouped by chapter. Every id stays 0 until
	/// Init__State numbers them, so any comparison with state made before that matches many steps
	/// at once.
	/// </summary>
	public class __State {
		/// <summary>
		/// The first step. Init__Enable puts state here, and Timer__Run waits _time.start (4 s)
		/// before Start__Interval__End slides the face in.
		/// </summary>
		public int start;
		public Welcome welcome = new Welcome();
		public Control control = new Control();
		public Build build = new Build();
		public Dressing dressing = new Dressing();
		public Save save = new Save();
		public End end = new End();

		public class Welcome {
			public Debut debut = new Debut();
			public Text text = new Text();

			/// <summary>
			/// The opening sequence: slide in, spin, bounce, show the waving face, then erase it.
			/// Only move_In and rotate have their own per-frame runners in State__Update. The other
			/// fields here are plain waits or caption animations.
			/// </summary>
			public class Debut {
				public int move_In;
				public int interval_1;
				public int rotate;
				public int interval_2;
				public int spring;
				public int interval_3;
				public int hand;
				public int shrink;
				public int interval_5;
			}

			public class Text {
				public A a = new A();
				public B b = new B();

				public class A {
					public int welcome;
					public int spring;
					public int interval_1;
					public int elvito_Elvito_World;
					public int interval_2;
					public int you_Are_Lord;
					public int interval_3;
					public int you_Can_Create;
					public int interval_4;
					public int shrink;
					public int face;
					public int interval_5;
				}

				public class B {
					public int shrink;
					public int come_On;
					public int interval_1;
					public int open_The_Power;
					public int interval_2;
				}
			}
		}

		public class Control {
			public Title title = new Title();
			public Move move = new Move();
			public Jump jump = new Jump();
			public Fly fly = new Fly();
			public Action action = new Action();
			public End end = new End();

			/// <summary>
			/// The same title pattern is reused by Build, Dressing and Save. The caption is erased,
			/// then an empty title bracket hops in and shakes. The title is typed, held, erased,
			/// and the caption falls back to an empty plain bracket before the first lesson line.
			/// </summary>
			public class Title {
				public int shrink_1;
				public int bracket_Title;
				public int interval_1;
				public int shake;
				public int interval_2;
				public int title;
				public int interval_3;
				public int shrink_2;
				public int interval_4;
			}

			/// <summary>
			/// There are two waiting steps. stay_Right points at the right button and stay_Left at
			/// the left one. Each is a timed step whose timeout performs the lesson automatically
			/// through State__End.
			/// </summary>
			public class Move {
				public int text;
				public int stay_Right;
				public int interval_1;
				public int stay_Left;
				public int interval_2;
				public int shrink;
				public int interval_3;
			}

			public class Jump {
				public int text;
				public int stay;
				public int interval_1;
				public int shrink;
				public int interval_2;
			}

			public class Fly {
				public int text;
				public int stay;
				public int interval_1;
				public int shrink;
				public int interval_2;
			}

			public class Action {
				public int text;
				public int stay;
				public int interval_1;
				public int shrink;
				public int interval_2;
			}

			/// <summary>
			/// The chapter-closing pattern: a face, a praise line with a hop, then two smaller
			/// lines that lead into the next chapter. Build, Dressing and Save end the same way
			/// with their own strings.
			/// </summary>
			public class End {
				public int face;
				public int interval_1;
				public int shrink_1;
				public int lord_Clever;
				public int spring;
				public int interval_2;
				public int shrink_2;
				public int then;
				public int interval_3;
				public int open_Create_Power;
				public int interval_4;
			}
		}

		public class Build {
			public Title title = new Title();
			public Menu menu = new Menu();
			public Select select = new Select();
			public _Build _build = new _Build();
			public Remove remove = new Remove();
			public Backward backward = new Backward();
			public End end = new End();

			public class Title {
				public int shrink_1;
				public int bracket_Title;
				public int interval_1;
				public int shake;
				public int interval_2;
				public int title;
				public int interval_3;
				public int shrink_2;
				public int interval_4;
			}

			public class Menu {
				public int text;
				public int stay;
			}

			public class Select {
				public int interval;
				public int text;
				public int stay;
			}

			public class _Build {
				public int interval_1;
				public int text;
				public int stay;
				public int interval_2;
				public int shrink;
				public int interval_3;
			}

			public class Remove {
				public int text;
				public int stay_Eraser;
				public int interval_1;
				public int stay_Remove;
				public int interval_2;
				public int shrink;
				public int interval_3;
			}

			public class Backward {
				public int text;
				public int stay;
				public int interval_1;
				public int shrink;
				public int interval_2;
			}

			public class End {
				public int face;
				public int interval_1;
				public int shrink_1;
				public int lord_Clever;
				public int spring;
				public int interval_2;
				public int shrink_2;
				public int then;
				public int interval_3;
				public int change_Image;
				public int interval_4;
			}
		}

		public class Dressing {
			public Title title = new Title();
			public Menu menu = new Menu();
			public Select select = new Select();
			public Back_Game back_Game = new Back_Game();
			public End end = new End();

			public class Title {
				public int shrink_1;
				public int bracket_Title;
				public int interval_1;
				public int shake;
				public int interval_2;
				public int title;
				public int interval_3;
				public int shrink_2;
				public int interval_4;
			}

			public class Menu {
				public int text;
				public int stay;
			}

			public class Select {
				public int interval_1;
				public int text;
				public int stay;
				public int interval_2;
				public int shrink;
				public int interval_3;
			}

			public class Back_Game {
				public int text;
				public int stay;
				public int interval;
			}

			public class End {
				public int face;
				public int interval_1;
				public int shrink_1;
				public int looks_Nice;
				public int spring;
				public int interval_2;
				public int shrink_2;
				public int final;
				public int interval_3;
				public int store_World;
				public int interval_4;
			}
		}

		/// <summary>
		/// saving has no timer and no animation. While it is current, State__Update does nothing,
		/// and only Save__Success moves the tutorial past it.
		/// </summary>
		public class Save {
			public Title title = new Title();
			public Menu menu = new Menu();
			public Tap_World tap_World = new Tap_World();
			public Tap_Save tap_Save = new Tap_Save();
			public Select_Slot select_Slot = new Select_Slot();
			public Tap_Ok tap_Ok = new Tap_Ok();
			public Tap_Yes tap_Yes = new Tap_Yes();
			public int saving;
			public Back_Game back_Game = new Back_Game();
			public End end = new End();

			public class Title {
				public int shrink_1;
				public int bracket_Title;
				public int interval_1;
				public int shake;
				public int interval_2;
				public int title;
				public int interval_3;
				public int shrink_2;
				public int interval_4;
			}

			public class Menu {
				public int text;
				public int stay;
			}

			public class Tap_World {
				public int interval;
				public int text;
				public int stay;
			}

			public class Tap_Save {
				public int interval;
				public int text;
				public int stay;
			}

			public class Select_Slot {
				public int interval;
				public int text;
				public int stay;
			}

			public class Tap_Ok {
				public int interval;
				public int text;
				public int stay;
			}

			public class Tap_Yes {
				public int interval;
				public int text;
				public int stay;
			}

			/// <summary>
			/// Three waiting steps, one for each menu layer the player has to back out of before
			/// the game is visible again.
			/// </summary>
			public class Back_Game {
				public int interval_1;
				public int text;
				public int stay_1;
				public int stay_2;
				public int stay_3;
				public int interval_2;
			}

			public class End {
				public int face;
				public int interval_1;
				public int shrink_1;
				public int lord_Clever;
				public int spring;
				public int interval_2;
				public int have_Learned;
				public int interval_3;
				public int shrink_2;
				public int from_Now_On;
				public int interval_4;
				public int explore_By_Own;
				public int interval_5;
				public int shrink_3;
				public int interval_6;
				public int guide_End;
				public int interval_7;
			}
		}

		/// <summary>
		/// Candy can be bypassed. When the tutorial was already finished, the end.candy.shrink_1
		/// branch of State__End jumps straight to Text.
		/// </summary>
		public class End {
			public Candy candy = new Candy();
			public Text text = new Text();
			public Face face = new Face();

			public class Candy {
				public int shrink_1;
				public int interval_1;
				public int face;
				public int interval_2;
				public int shrink_2;
				public int give_Candy;
				public int interval_3;
				public int use_To_Buy;
				public int interval_4;
				public int shrink_3;
			}

			public class Text {
				public int interval_1;
				public int lets_Go;
				public int interval_2;
				public int build_Own_World;
				public int interval_3;
				public int go_Ahead;
				public int spring;
				public int interval_4;
			}

			public class Face {
				public int shrink;
				public int face;
				public int interval_1;
				public int rotate;
				public int interval_2;
				public int spring;
				public int interval_3;
				public int move_Out;
				public int ui_On;
			}
		}
	}

	/// <summary>
	/// Caption state: which label carries the outline, the brackets and strings being shown, and
	/// the timers for typing, shaking and hopping.
	/// </summary>
	public class Text {
		public Id id = new Id();
		public float position_Y;
		public Scale scale = new Scale();
		public Outline outline = new Outline();
		/// <summary>
		/// Applied once in Init__Enable to the caption background sprite, which stays hidden until
		/// a menu step turns it on.
		/// </summary>
		public readonly float bg_Alpha = 0.75f;
		public Font_Size font_Size = new Font_Size();
		public Bracket bracket = new Bracket();
		public _String _string = new _String();
		public bool is_Language;
		public bool is_Sound;
		public Transform transform = new Transform();
		public Shake shake = new Shake();
		public Spring spring = new Spring();

		/// <summary>
		/// Indices into cls.text_Labels, numbered by Init__Common. Text__Outline only changes the
		/// label at front.
		/// </summary>
		public class Id {
			public int front;
			public int back;
		}

		/// <summary>
		/// large is used for faces and titles, small for the longer lesson sentences. Text__Scale
		/// applies either one to the whole caption pivot.
		/// </summary>
		public class Scale {
			public readonly float large = 1f;
			public readonly float small = 0.8f;
		}

		public class Outline {
			public int standard;
			public int thick;
		}

		/// <summary>
		/// In Init__Enable every caption label gets japanese_Hiragana (100) when that language is
		/// selected, and standard (120) otherwise.
		/// </summary>
		public class Font_Size {
			public readonly int standard = 120;
			public readonly int japanese_Hiragana = 100;
		}

		public class Bracket {
			public string left;
			public string right;
			public Type type = new Type();

			public class Type {
				public int standard;
				public int title;
			}
		}

		/// <summary>
		/// full is the target text. display is what the labels actually show: the left bracket, a
		/// space, part or all of full, the padding, then the right bracket.
		/// </summary>
		public class _String {
			public string full;
			public string display;
		}

		/// <summary>
		/// type is added to step on every tick, so one runner can both type text out (+1) and erase
		/// it (-1). step is the number of visible characters of full.
		/// </summary>
		public class Transform {
			public _Type _type = new _Type();
			public int type;
			public int step;
			public float timer;
			public float time;
			public Times times = new Times();

			/// <summary>
			/// These values are added directly to Transform.step. Any other magnitude would skip
			/// characters.
			/// </summary>
			public class _Type {
				public int stretch = 1;
				public int shrink = -1;
			}

			/// <summary>
			/// fast and slow are seconds per character. Init__Enable copies them from Standard and
			/// multiplies them by english_Ratio for languages other than Chinese, Japanese and
			/// Korean. For example, slow 0.1 becomes 0.05.
			/// </summary>
			public class Times {
				public Standard standard = new Standard();
				public float fast;
				public float slow;
				public float english_Ratio = 0.5f;

				public class Standard {
					public readonly float fast = 0.075f;
					public readonly float slow = 0.1f;
				}
			}
		}

		/// <summary>
		/// Every time_Shake (0.05 s) the pivot jumps to the next of four offsets of position_Offset
		/// (0.75). The jumps last for time (1.5 s) in all, about thirty jumps.
		/// </summary>
		public class Shake {
			public int step;
			public float timer_Shake;
			public float time = 1.5f;
			public float time_Shake = 0.05f;
			public float position_Offset = 0.75f;
		}

		/// <summary>
		/// A hop that Text__Spring starts and Text__Spring__Update plays. It gives feedback without
		/// changing state, unlike the counted hops of State__Text__Spring.
		/// </summary>
		public class Spring {
			public bool active;
			public int step;
			public float timer;
		}
	}

	/// <summary>
	/// The caption strings. The faces double as caption text, and the two bracket pairs are copied
	/// into Text.Bracket by Text__Bracket.
	/// </summary>
	public class _Text {
		public Face face = new Face();
		public Bracket bracket = new Bracket();
		public string title = "主人";
		public string praise = "主人真聰明！";
		public string then = "接下來";
		public string back_To_Game = "回到遊戲";
		public Welcome welcome = new Welcome();
		public Control control = new Control();
		public Build build = new Build();
		public Image image = new Image();
		public Save save = new Save();
		public End end = new End();
		public Skip skip = new Skip();

		/// <summary>
		/// standard is used as caption text, so the typing animation spells it out. hand is written
		/// straight to the labels and is never set as the full string.
		/// </summary>
		public class Face {
			public string standard = "^_^";
			public string hand = "( ^_^ )";
		}

		public class Bracket {
			public Standard standard = new Standard();
			public Title title = new Title();

			public class Standard {
				public string left = "(";
				public string right = ")";
			}

			public class Title {
				public string left = "【";
				public string right = "】";
			}
		}

		public class Welcome {
			public A a = new A();
			public B b = new B();

			public class A {
				public string _1 = "歡迎光臨";
				public string _2 = "這裡是 ELVITO ELVITO 的世界";
				public string _3 = "你是這裡的主人";
				public string _4 = "能夠任意創造世界";
			}

			public class B {
				public string _1 = "來吧！";
				public string _2 = "開啟這股神奇力量！";
			}
		}

		public class Control {
			public string title = "基本操作";
			public string move = "移動";
			public string jump = "跳躍";
			public string fly = "飛行";
			public string action = "動作";
			public string end = "開啟創造之力！";
		}

		public class Build {
			public string title = "創造世界";
			public string menu = "打開磚塊選單";
			public string select = "選擇磚塊";
			public string build = "創建磚塊";
			public string remove = "刪除磚塊";
			public string backward = "返回";
			public string end = "試試換個形象吧！";
		}

		public class Image {
			public string title = "更換形象";
			public string menu = "打開形象選單";
			public string select = "選擇形象物品";
			public string praise = "主人真好看！";
			public string final = "最後";
			public string end = "我們來學習保存世界";
		}

		public class Save {
			public string title = "保存世界";
			public string menu = "打開選單";
			public string world = "點選「世界」";
			public string save = "點選「保存」";
			public string slot = "選擇保存位置";
			public string ok = "點選「確定」";
			public string yes = "點選「是」";
			public End end = new End();

			public class End {
				public string _1 = "基本都學會了";
				public string _2 = "接下來的";
				public string _3 = "就靠主人去探索了";
				public string _4 = "教學結束";
			}
		}

		/// <summary>
		/// These ending lines are fixed strings, unlike the chapter lines above.
		/// </summary>
		public class End {
			public Candy candy = new Candy();
			public Text text = new Text();

			public class Candy {
				public string _1 = "Give you some candys.";
				public string _2 = "Use to buy blocks and items.";
			}

			public class Text {
				public string _1 = "Let's Go!";
				public string _2 = "Build your own world.";
				public string _3 = "Go ahead!";
			}
		}

		public class Skip {
			public Confirm confirm = new Confirm();

			public class Confirm {
				public string title = "Skip?";
				public string content = "Are you sure to skip the tutorial?";
			}
		}
	}

	/// <summary>
	/// timer, time and alpha_Anim are shared by the four UI fade-ins: the tile menu, the backward
	/// button, the menu button and the final gameplay UI. Each fade start resets them, so starting
	/// a second fade also restarts the first one's timing.
	/// </summary>
	public class Animation {
		public float timer;
		public float time;
		/// <summary>
		/// The x distance of the face from the centre when it is off-screen. It is multiplied by
		/// Global.layout.direction, so a direction of -1 uses -125.
		/// </summary>
		public readonly float position_X_Outside = 125f;
		public AnimationCurve position_X_Anim;
		public readonly float position_Y_Spring = 3f;
		public AnimationCurve position_Y_Anim;
		public AnimationCurve angle_Anim;
		/// <summary>
		/// The number of hops when the face bounces during the opening and the closing.
		/// </summary>
		public readonly int spring_Number_Face = 2;
		public AnimationCurve alpha_Anim;
		/// <summary>
		/// Each flag enables one of the fade-in runners called from _Update. The runner clears its
		/// own flag when its fade ends.
		/// </summary>
		public bool is_UI_Tile_Menu;
		public bool is_UI_Build_Record;
		public bool is_UI_Menu;
		public bool is_UI_Guide_End;
		/// <summary>
		/// The final alpha for the backward button. Build_Backward__Stay sets it to the off alpha
		/// when the build record has no steps, and to the on alpha otherwise.
		/// </summary>
		public float build_Backward_Button_Alpha;
	}

	/// <summary>
	/// Durations in seconds. Init__Enable and the State__End branches pick a value here for each
	/// step's timer.
	/// </summary>
	public class _Time {
		public readonly float start = 4f;
		public readonly float move_In = 3f;
		public readonly float rotate = 0.5f;
		public readonly float spring = 0.2f;
		public readonly float shake = 0.5f;
		public Interval interval = new Interval();
		public readonly float give_Candy = 6f;
		public readonly float move_Out = 1.5f;
		public Skip_Input skip_Input = new Skip_Input();

		/// <summary>
		/// The four wait lengths used by State__Interval: 2.5, 2, 1 and 0.5 seconds.
		/// </summary>
		public class Interval {
			public readonly float _long = 2.5f;
			public readonly float normal = 2f;
			public readonly float _short = 1f;
			public readonly float moment = 0.5f;
		}

		/// <summary>
		/// How long each waiting step gives the player before State__End performs the action
		/// itself. It is 15 s by default, 60 s for jump and fly, 15 s for picking a dressing item
		/// and 300 s for leaving the dressing menu.
		/// </summary>
		public class Skip_Input {
			public readonly float standard = 15f;
			public Control control = new Control();
			public Dressing dressing = new Dressing();

			public class Control {
				public readonly float fly = 60f;
			}

			public class Dressing {
				public readonly float select = 15f;
				public readonly float back_Game = 300f;
			}
		}
	}

	/// <summary>
	/// The frame around the control being taught. active means it is still animating. display means
	/// it is on screen, which Input__Skip__Confirm__No uses to decide whether to show it again.
	/// </summary>
	public class Border {
		public bool active;
		public bool display;
		/// <summary>
		/// The border starts at 1.5 times its size and shrinks to 1 while it fades in.
		/// </summary>
		public readonly float scale = 1.5f;
		public int state;
		public float timer;
		public AnimationCurve scale_Anim;
		public AnimationCurve alpha_Anim;
		public Rect_21 rect_21 = new Rect_21();
		public Rect_22 rect_22 = new Rect_22();
		public Rect_23 rect_23 = new Rect_23();
		public Rect_24 rect_24 = new Rect_24();
		public Rect_26 rect_26 = new Rect_26();
		public Rect_38_22 rect_38_22 = new Rect_38_22();
		public Rect_60_30 rect_60_30 = new Rect_60_30();
		public Rect_70_26 rect_70_26 = new Rect_70_26();
		public Rect_70_30 rect_70_30 = new Rect_70_30();
		public Rect_80_28 rect_80_28 = new Rect_80_28();
		public Rect_98_54 rect_98_54 = new Rect_98_54();

		/// <summary>
		/// Each Rect_ class pairs a border sprite name with the width and height the sprite is
		/// resized to in Border__Set__Object or Border__Set__Position.
		/// </summary>
		public class Rect_21 {
			public readonly string sprite_Name = "Guide_Border_21_21";
			public readonly int width = 21;
			public readonly int height = 21;
		}

		public class Rect_22 {
			public readonly string sprite_Name = "Guide_Border_22_22";
			public readonly int width = 22;
			public readonly int height = 22;
		}

		public class Rect_23 {
			public readonly string sprite_Name = "Guide_Border_23_23";
			public readonly int width = 23;
			public readonly int height = 23;
		}

		public class Rect_24 {
			public readonly string sprite_Name = "Guide_Border_24_24";
			public readonly int width = 24;
			public readonly int height = 24;
		}

		public class Rect_26 {
			public readonly string sprite_Name = "Guide_Border_26_26";
			public readonly int width = 26;
			public readonly int height = 26;
		}

		public class Rect_38_22 {
			public readonly string sprite_Name = "Guide_Border_38_22";
			public readonly int width = 38;
			public readonly int height = 22;
		}

		public class Rect_60_30 {
			public readonly string sprite_Name = "Guide_Border_60_30";
			public readonly int width = 60;
			public readonly int height = 30;
		}

		public class Rect_70_26 {
			public readonly string sprite_Name = "Guide_Border_70_26";
			public readonly int width = 70;
			public readonly int height = 26;
		}

		public class Rect_70_30 {
			public readonly string sprite_Name = "Guide_Border_70_30";
			public readonly int width = 70;
			public readonly int height = 30;
		}

		public class Rect_80_28 {
			public readonly string sprite_Name = "Guide_Border_80_28";
			public readonly int width = 80;
			public readonly int height = 28;
		}

		public class Rect_98_54 {
			public readonly string sprite_Name = "Guide_Border_98_54";
			public readonly int width = 98;
			public readonly int height = 54;
		}
	}

	/// <summary>
	/// The animated pointing hand. position holds the resting point on the target (main) and the
	/// lifted point a few units away (offset). Its motion loops through step, timer and time.
	/// </summary>
	public class Hand {
		public Position position = new Position();
		public bool active;
		public int state;
		public int step;
		public float timer;
		public float time;
		public Times times = new Times();
		public AnimationCurve position_X_Anim;
		public AnimationCurve position_Y_Anim;
		public Up up = new Up();
		public Down down = new Down();
		public Left left = new Left();
		public Right right = new Right();
		public Build build = new Build();
		public Remove remove = new Remove();
		public AnimationCurve alpha_Anim;
		public float timer_Alpha;

		public class Position {
			public X x = new X();
			public Y y = new Y();

			public class X {
				public float main;
				public float offset;
			}

			public class Y {
				public float main;
				public float offset;
			}
		}

		/// <summary>
		/// The phases of one gesture: waiting 1 s lifted, action 0.1 s to press, press 2 s held, up
		/// 0.3 s to lift.
		/// </summary>
		public class Times {
			public readonly float waiting = 1f;
			public readonly float action = 0.1f;
			public readonly float press = 2f;
			public readonly float up = 0.3f;
		}

		/// <summary>
		/// Used with direction Up: the hand is nudged one unit above the target, its lifted point
		/// is 6 units higher still and it is turned 180 degrees. Down, Left and Right apply the
		/// same pattern along their own axis and angle.
		/// </summary>
		public class Up {
			public readonly float angle = 180f;
			public Position position = new Position();

			public class Position {
				public readonly Vector2 start = new Vector2(0f, 1f);
				public readonly float offset_Y = 6f;
			}
		}

		public class Down {
			public readonly float angle;
			public Position position = new Position();

			public class Position {
				public readonly Vector2 start = new Vector2(0f, -1f);
				public readonly float offset_Y = -6f;
			}
		}

		public class Left {
			public readonly float angle = 270f;
			public Position position = new Position();

			public class Position {
				public readonly Vector2 start = new Vector2(-1f, 0f);
				public readonly float offset_X = -6f;
			}
		}

		public class Right {
			public readonly float angle = 90f;
			public Position position = new Position();

			public class Position {
				public readonly Vector2 start = new Vector2(1f, 0f);
				public readonly float offset_X = 6f;
			}
		}

		/// <summary>
		/// The fixed spot for the build lesson. x is multiplied by the layout direction, and
		/// Hand__Build__Run also taps at the negated x so it demonstrates both sides.
		/// </summary>
		public class Build {
			public Position position = new Position();

			public class Position {
				public readonly float x = 44f;
				public readonly float y = 8f;
			}
		}

		public class Remove {
			public Position position = new Position();

			public class Position {
				public readonly float x = 44f;
				public readonly float y = -8f;
			}
		}
	}

	/// <summary>
	/// The three-phase ids (_in, stay, _out) shared by border and hand, with a 0.75 s fade for each
	/// phase change.
	/// </summary>
	public class Pointing {
		public States __state = new States();
		public readonly float time_Fade = 0.75f;

		public class States {
			public int _in;
			public int stay;
			public int _out;
		}
	}

	public class _Layout {
		/// <summary>
		/// The skip button's x offset, multiplied by the layout direction in Instantiate.
		/// </summary>
		public readonly float skip_Button_Position_X = -15f;
	}

	/// <summary>
	/// The single route to game UI, sound, tile records, save data and the main state.
	/// </summary>
	public Manager mag;
	public GameObject prefab;
	/// <summary>
	/// The overlay instance created from prefab. _Destory checks it against null before destroying.
	/// </summary>
	private GameObject obj;
	/// <summary>
	/// The overlay's component, which exposes the labels, border, hand and anchors. Nearly every
	/// method reads it, so it has to be set by Instantiate before any step runs.
	/// </summary>
	[System.NonSerialized] public Tutorial__Prefab cls;
	/// <summary>
	/// The master gate. _Update, the Input__ handlers and the Term__Lock__ checks all behave
	/// differently once it is false.
	/// </summary>
	[System.NonSerialized] public bool active;
	/// <summary>
	/// The id of the current step, compared against the fields of __state.
	/// </summary>
	[System.NonSerialized] public int state;
	/// <summary>
	/// The counters for State__Text__Spring: step counts the hops done and step_Max how many to do.
	/// </summary>
	private int step;
	private int step_Max;
	/// <summary>
	/// The current step's timer and duration. Waits, slides, spins, hops and shakes all share them,
	/// and each step setup resets them.
	/// </summary>
	private float timer;
	private float time;
	public __State __state = new __State();
	public Text text = new Text();
	public _Text _text = new _Text();
	public Animation animation = new Animation();
	public _Time _time = new _Time();
	public Border border = new Border();
	public Hand hand = new Hand();
	public Pointing pointing = new Pointing();
	public _Layout _layout = new _Layout();

	/// <summary>
	/// Chooses between building the overlay and tearing it down, based on Term__Tutorial.
	/// </summary>
	public void Init () {
		if (Term__Tutorial()) {
			Init__Enable();
		} else {
			Init__Disable();
		}
	}

	/// <summary>
	/// Init__Common and Init__State must run before state is set to __state.start, because the id
	/// is only meaningful after numbering. Instantiate must run before any cls access.
	/// </summary>
	private void Init__Enable () {
		Init__Common();
		Init__State();
		MyBehaviour.Set(ref state, __state.start);
		MyBehaviour.Zero(ref step);
		MyBehaviour.Zero(ref timer);

		Instantiate();
		// The caption stays hidden during the initial 4 s wait. Start__Interval__End shows it.
		MyBehaviour.False(cls.text_Obj);

		// The caption sits at a fixed fraction of the screen height; for example, a height of 700
		// gives 200.
		text.position_Y = _Screen.height/3.5f;
		MyBehaviour.PosSetY(cls.text_Obj, text.position_Y);
		// Copying from the readonly standard values on every enable keeps the halving below from
		// compounding when Init runs more than once.
		MyBehaviour.Set(ref text.transform.times.fast, text.transform.times.standard.fast);
		MyBehaviour.Set(ref text.transform.times.slow, text.transform.times.standard.slow);
		// For any language outside the Chinese, Japanese and Korean checks, typing and erasing run
		// twice as fast per character: 0.075 becomes 0.0375 and 0.1 becomes 0.05.
		if (
			MyBehaviour.Term_Language_Chinese() == false &&
			MyBehaviour.Term_Language_Japanese() == false &&
			MyBehaviour.Term_Language_Korean() == false
		) {
			text.transform.times.fast *= text.transform.times.english_Ratio;
			text.transform.times.slow *= text.transform.times.english_Ratio;
		}
		// Font size is set on every caption label, so the front and back labels stay the same
		// size.
		if (Global.setting.language == _Language.type.japanese__Hiragana.id) {
			for (int i = 0 ; i < cls.text_Labels.Length ; i ++) {
				cls.text_Labels[i].fontSize = text.font_Size.japanese_Hiragana;
			}
		} else {
			for (int i = 0 ; i < cls.text_Labels.Length ; i ++) {
				cls.text_Labels[i].fontSize = text.font_Size.standard;
			}
		}
		MyBehaviour.False(cls.text_Bg_Obj);
		MyBehaviour.Sprite_Alpha(ref cls.text_Bg_Sprite, text.bg_Alpha);

		// The border and hand stay hidden until the first lesson that points at a control.
		MyBehaviour.False(cls.border_Root);
		MyBehaviour.False(cls.hand_Obj);

		// Starts the opening wait. timer was zeroed above, so the face appears after _time.start
		// seconds.
		MyBehaviour.Set(ref time, _time.start);
		MyBehaviour.True(ref active);

        // Hides the gameplay widgets so the tutorial can reveal them lesson by lesson.
        // Build__Menu__Stay, Build_Backward__Stay, Save__Menu__Stay, End__UI_On and End turn them
        // back on.
        mag.ui.gameplay.Top_Left__Enable(false);
        MyBehaviour.False(mag.ui.gameplay.coord_Obj);
        MyBehaviour.False(mag.ui.gameplay.storage.button_Root);
        MyBehaviour.False(mag.ui.gameplay.button_Zoom_Root);
        MyBehaviour.False(mag.ui.gameplay.button_Menu_Obj);
        MyBehaviour.False(mag.ui.gameplay.clock_Root);
        MyBehaviour.False(mag.ui.gameplay.battery_Obj);
        MyBehaviour.False(mag.ui.gameplay.toolbar.root);
        MyBehaviour.False(mag.ui.gameplay.button_Shovel_Root);
        MyBehaviour.False(mag.ui.gameplay.button_Network_Obj);
		MyBehaviour.False(ref mag.ui.gameplay._shovel.is_Active);

		MyBehaviour.One(ref Global._data.page.save);
		// Puts the menu close button at its normal depth. The dressing and save lessons raise it
		// to the guide depth while pointing at it.
		MyBehaviour.Sprite_Depth(ref mag.ui.menu.close__Sprite, mag.ui.menu._close.sprite_Depth.standard);
	}

	/// <summary>
	/// Creates the overlay under the game's UI root, then sets the drawing depths and anchors the
	/// edge-bound parts to the screen. It only does this when Term__ObjInstantiate reports success.
	/// </summary>
	private void Instantiate () {
		if (MyBehaviour.Term__ObjInstantiate(ref obj, prefab, mag.ui.root, "Tutorial")) {
			cls = obj.GetComponent<Tutorial__Prefab>();
			MyBehaviour.Sprite_Depth(ref cls.text_Bg_Sprite, _Sprite.depth.tutorial.text.bg);
			// The two labels get swapped depth entries: label 0 takes texts[1] and label 1 takes
			// texts[0].
			MyBehaviour.Label_Depth(ref cls.text_Labels[0], _Sprite.depth.tutorial.text.texts[1]);
			MyBehaviour.Label_Depth(ref cls.text_Labels[1], _Sprite.depth.tutorial.text.texts[0]);
			// Bottom-anchored objects move down by half the anchor height. Right-anchored objects
			// move by half the width times direction, so a direction of -1 puts them on the left
			// edge.
			MyBehaviour.PosSetsY(cls.anchor_Bottom_Objs, MyExtension.Opposite(_Screen._anchor.height_Half));
			int direction = Global.layout.direction;
			MyBehaviour.PosSetsX(cls.anchor_Right_Objs, _Screen._anchor.width_Half * direction);
			MyBehaviour.PosSetX(cls.skip_Button_Obj, _layout.skip_Button_Position_X * direction);
			// Scaling x by direction flips the skip button sprite horizontally when direction is
			// -1, matching its mirrored position.
			MyBehaviour.ScaleSetX(cls.skip_Button_Sprite_Obj, direction);
			MyBehaviour.True(cls.skip_Root);
			// The skip button starts fully transparent even though its root is shown.
			MyBehaviour.Sprite_Alpha(ref cls.skip_Button_Sprite, 0f);
		}
	}

	/// <summary>
	/// Destroys the component, then its GameObject. End__Move_Out__Run and End both call it. The
	/// null check relies on Unity reporting a destroyed object as null by the time End runs.
	/// </summary>
	private void _Destory () {
		if (obj != null) {
			Destroy(cls);
			Destroy(obj);
		}
	}

	/// <summary>
	/// Jumps straight to the ending: it shows the caption centred and prepares the toolbar the way
	/// the later chapters expect.
	/// </summary>
	private void Init__Debug () {
		MyBehaviour.True(cls.text_Obj);
		MyBehaviour.PosZeroX(cls.text_Obj);
		Init__Debug__End();
	}

	/// <summary>
	/// State__Text__Bracket__Title advances state by one through State__Text__Spring. Passing a
	/// chapter's title.shrink_1 id therefore lands on that chapter's bracket_Title step.
	/// </summary>
	private void Init__Debug__State (int State) {
		MyBehaviour.Set(ref state, State);
		State__Text__Bracket__Title();
	}

	/// <summary>
	/// Prepares the toolbar as it would be after the build lessons: slot 0 holds the _Tile grass
	/// light id, every other slot is emptied, and the auto-save block slot file is rewritten. It
	/// then starts at the given title step with the caption background hidden.
	/// </summary>
	private void Init__Debug__Build (int State) {
		MyBehaviour.True(ref mag.ui.gameplay._shovel.is_Active);
        mag.ui.gameplay.Top_Left__Enable(true);
        MyBehaviour.True(mag.ui.gameplay.toolbar.root);
        MyBehaviour.Set(ref mag.ui.gameplay.toolbar.slot.id.select, mag.ui.gameplay.toolbar.slot.id._null);
		MyBehaviour.Set(ref mag.ui.gameplay.toolbar.slots[0].tile_id, _Tile.id.nature.element.land.plane.grass.light);
		for (int i = 1 ; i < mag.ui.gameplay.toolbar.slots.Length ; i ++) {
			MyBehaviour.Set(ref mag.ui.gameplay.toolbar.slots[i].tile_id, _Tile.id.empty);
		}
		string path = mag.data.File__Path__Block_Slot(mag.data._key.id.auto_Save);
		mag.data.File__Save__Block_Slot__New(path);
        mag.ui.gameplay.toolbar.Refresh();

		MyBehaviour.Set(ref state, State);
		State__Text__Bracket__Title();
		MyBehaviour.False(cls.text_Bg_Obj);
	}

	/// <summary>
	/// Sets state to end.candy.shrink_1, and State__Interval then steps it to end.candy.interval_1
	/// with a 2 s wait. This bypasses the is_Finished check in State__End, so the candy sequence
	/// always plays here.
	/// </summary>
	private void Init__Debug__End () {
		MyBehaviour.True(ref mag.ui.gameplay._shovel.is_Active);
        mag.ui.gameplay.Top_Left__Enable(true);
        MyBehaviour.True(mag.ui.gameplay.button_Menu_Obj);
        MyBehaviour.True(mag.ui.gameplay.toolbar.root);
        MyBehaviour.Set(ref mag.ui.gameplay.toolbar.slot.id.select, mag.ui.gameplay.toolbar.slot.id._null);
		MyBehaviour.Set(ref mag.ui.gameplay.toolbar.slots[0].tile_id, _Tile.id.nature.element.land.plane.grass.light);
		for (int i = 1 ; i < mag.ui.gameplay.toolbar.slots.Length ; i ++) {
			MyBehaviour.Set(ref mag.ui.gameplay.toolbar.slots[i].tile_id, _Tile.id.empty);
		}
		string path = mag.data.File__Path__Block_Slot(mag.data._key.id.auto_Save);
		mag.data.File__Save__Block_Slot__New(path);
        mag.ui.gameplay.toolbar.Refresh();

		MyBehaviour.Set(ref state, __state.end.candy.shrink_1);
		Text__Bracket();
		Text__String(string.Empty);
		Text__Display__Full();
		Text__Scale(text.scale.large);
		Text__Outline();
		State__Interval(_time.interval.normal);
		MyBehaviour.False(cls.text_Bg_Obj);
	}

	/// <summary>
	/// Numbers four small id sets, each restarting from -1: the label roles, outline styles,
	/// bracket types and pointing phases. Text__Bracket and Text__Outline default their argument to
	/// 0 and compare it with these ids, so a call with no argument picks whichever entry holds 0.
	/// </summary>
	private void Init__Common () {
		int id = -1;
		MyBehaviour.Order(ref id, ref text.id.front);
		MyBehaviour.Order(ref id, ref text.id.back);
		id = -1;
		MyBehaviour.Order(ref id, ref text.outline.standard);
		MyBehaviour.Order(ref id, ref text.outline.thick);
		id = -1;
		MyBehaviour.Order(ref id, ref text.bracket.type.standard);
		MyBehaviour.Order(ref id, ref text.bracket.type.title);
		id = -1;
		MyBehaviour.Order(ref id, ref pointing.__state._in);
		MyBehaviour.Order(ref id, ref pointing.__state.stay);
		MyBehaviour.Order(ref id, ref pointing.__state._out);
	}

	/// <summary>
	/// Numbers every step in call order. The rest of the class treats the ids as consecutive: the
	/// step helpers advance with state++, the Term__Lock__ checks compare with &lt;, and State__End
	/// computes end.text.interval_1 - 1. Moving a call here reorders the tutorial and shifts those
	/// checks.
	/// </summary>
	private void Init__State () {
		int state = -1;
		MyBehaviour.Order(ref state, ref __state.start);
		// Welcome
		MyBehaviour.Order(ref state, ref __state.welcome.debut.move_In);
		MyBehaviour.Order(ref state, ref __state.welcome.debut.interval_1);
		MyBehaviour.Order(ref state, ref __state.welcome.debut.rotate);
		MyBehaviour.Order(ref state, ref __state.welcome.debut.interval_2);
		MyBehaviour.Order(ref state, ref __state.welcome.debut.spring);
		MyBehaviour.Order(ref state, ref __state.welcome.debut.interval_3);
		MyBehaviour.Order(ref state, ref __state.welcome.debut.hand);
		MyBehaviour.Order(ref state, ref __state.welcome.debut.shrink);
		MyBehaviour.Order(ref state, ref __state.welcome.debut.interval_5);
		// Welcome - Text A
		MyBehaviour.Order(ref state, ref __state.welcome.text.a.welcome);
		MyBehaviour.Order(ref state, ref __state.welcome.text.a.spring);
		MyBehaviour.Order(ref state, ref __state.welcome.text.a.interval_1);
		MyBehaviour.Order(ref state, ref __state.welcome.text.a.elvito_Elvito_World);
		MyBehaviour.Order(ref state, ref __state.welcome.text.a.interval_2);
		MyBehaviour.Order(ref state, ref __state.welcome.text.a.you_Are_Lord);
		MyBehaviour.Order(ref state, ref __state.welcome.text.a.interval_3);
		MyBehaviour.Order(ref state, ref __state.welcome.text.a.you_Can_Create);
		MyBehaviour.Order(ref state, ref __state.welcome.text.a.interval_4);
		MyBehaviour.Order(ref state, ref __state.welcome.text.a.shrink);
		MyBehaviour.Order(ref state, ref __state.welcome.text.a.face);
		MyBehaviour.Order(ref state, ref __state.welcome.text.a.interval_5);
		// Welcome - Text B
		MyBehaviour.Order(ref state, ref __state.welcome.text.b.shrink);
		MyBehaviour.Order(ref state, ref __state.welcome.text.b.come_On);
		MyBehaviour.Order(ref state, ref __state.welcome.text.b.interval_1);
		MyBehaviour.Order(ref state, ref __state.welcome.text.b.open_The_Power);
		MyBehaviour.Order(ref state, ref __state.welcome.text.b.interval_2);
		// Control
		// Control - Title
		MyBehaviour.Order(ref state, ref __state.control.title.shrink_1);
		MyBehaviour.Order(ref state, ref __state.control.title.bracket_Title);
		MyBehaviour.Order(ref state, ref __state.control.title.interval_1);
		MyBehaviour.Order(ref state, ref __state.control.title.shake);
		MyBehaviour.Order(ref state, ref __state.control.title.interval_2);
		MyBehaviour.Order(ref state, ref __state.control.title.title);
		MyBehaviour.Order(ref state, ref __state.control.title.interval_3);
		MyBehaviour.Order(ref state, ref __state.control.title.shrink_2);
		MyBehaviour.Order(ref state, ref __state.control.title.interval_4);
		// Control - Move
		MyBehaviour.Order(ref state, ref __state.control.move.text);
		MyBehaviour.Order(ref state, ref __state.control.move.stay_Right);
		MyBehaviour.Order(ref state, ref __state.control.move.interval_1);
		MyBehaviour.Order(ref state, ref __state.control.move.stay_Left);
		MyBehaviour.Order(ref state, ref __state.control.move.interval_2);
		MyBehaviour.Order(ref state, ref __state.control.move.shrink);
		MyBehaviour.Order(ref state, ref __state.control.move.interval_3);
		// Control - Jump
		MyBehaviour.Order(ref state, ref __state.control.jump.text);
		MyBehaviour.Order(ref state, ref __state.control.jump.stay);
		MyBehaviour.Order(ref state, ref __state.control.jump.interval_1);
		MyBehaviour.Order(ref state, ref __state.control.jump.shrink);
		MyBehaviour.Order(ref state, ref __state.control.jump.interval_2);
		// Control - Fly
		MyBehaviour.Order(ref state, ref __state.control.fly.text);
		MyBehaviour.Order(ref state, ref __state.control.fly.stay);
		MyBehaviour.Order(ref state, ref __state.control.fly.interval_1);
		MyBehaviour.Order(ref state, ref __state.control.fly.shrink);
		MyBehaviour.Order(ref state, ref __state.control.fly.interval_2);
		// Control - Action
		MyBehaviour.Order(ref state, ref __state.control.action.text);
		MyBehaviour.Order(ref state, ref __state.control.action.stay);
		MyBehaviour.Order(ref state, ref __state.control.action.interval_1);
		MyBehaviour.Order(ref state, ref __state.control.action.shrink);
		MyBehaviour.Order(ref state, ref __state.control.action.interval_2);
		// Control - End
		MyBehaviour.Order(ref state, ref __state.control.end.face);
		MyBehaviour.Order(ref state, ref __state.control.end.interval_1);
		MyBehaviour.Order(ref state, ref __state.control.end.shrink_1);
		MyBehaviour.Order(ref state, ref __state.control.end.lord_Clever);
		MyBehaviour.Order(ref state, ref __state.control.end.spring);
		MyBehaviour.Order(ref state, ref __state.control.end.interval_2);
		MyBehaviour.Order(ref state, ref __state.control.end.shrink_2);
		MyBehaviour.Order(ref state, ref __state.control.end.then);
		MyBehaviour.Order(ref state, ref __state.control.end.interval_3);
		MyBehaviour.Order(ref state, ref __state.control.end.open_Create_Power);
		MyBehaviour.Order(ref state, ref __state.control.end.interval_4);
		// Build
		// Build - Title
		MyBehaviour.Order(ref state, ref __state.build.title.shrink_1);
		MyBehaviour.Order(ref state, ref __state.build.title.bracket_Title);
		MyBehaviour.Order(ref state, ref __state.build.title.interval_1);
		MyBehaviour.Order(ref state, ref __state.build.title.shake);
		MyBehaviour.Order(ref state, ref __state.build.title.interval_2);
		MyBehaviour.Order(ref state, ref __state.build.title.title);
		MyBehaviour.Order(ref state, ref __state.build.title.interval_3);
		MyBehaviour.Order(ref state, ref __state.build.title.shrink_2);
		MyBehaviour.Order(ref state, ref __state.build.title.interval_4);
		// Build - menu
		MyBehaviour.Order(ref state, ref __state.build.menu.text);
		MyBehaviour.Order(ref state, ref __state.build.menu.stay);
		// Build - Select
		MyBehaviour.Order(ref state, ref __state.build.select.interval);
		MyBehaviour.Order(ref state, ref __state.build.select.text);
		MyBehaviour.Order(ref state, ref __state.build.select.stay);
		// Build - Build
		MyBehaviour.Order(ref state, ref __state.build._build.interval_1);
		MyBehaviour.Order(ref state, ref __state.build._build.text);
		MyBehaviour.Order(ref state, ref __state.build._build.stay);
		MyBehaviour.Order(ref state, ref __state.build._build.interval_2);
		MyBehaviour.Order(ref state, ref __state.build._build.shrink);
		MyBehaviour.Order(ref state, ref __state.build._build.interval_3);
		// Build - Remove
		MyBehaviour.Order(ref state, ref __state.build.remove.text);
		MyBehaviour.Order(ref state, ref __state.build.remove.stay_Eraser);
		MyBehaviour.Order(ref state, ref __state.build.remove.interval_1);
		MyBehaviour.Order(ref state, ref __state.build.remove.stay_Remove);
		MyBehaviour.Order(ref state, ref __state.build.remove.interval_2);
		MyBehaviour.Order(ref state, ref __state.build.remove.shrink);
		MyBehaviour.Order(ref state, ref __state.build.remove.interval_3);
		// Build - Backward
		MyBehaviour.Order(ref state, ref __state.build.backward.text);
		MyBehaviour.Order(ref state, ref __state.build.backward.stay);
		MyBehaviour.Order(ref state, ref __state.build.backward.interval_1);
		MyBehaviour.Order(ref state, ref __state.build.backward.shrink);
		MyBehaviour.Order(ref state, ref __state.build.backward.interval_2);
		// Build - End
		MyBehaviour.Order(ref state, ref __state.build.end.face);
		MyBehaviour.Order(ref state, ref __state.build.end.interval_1);
		MyBehaviour.Order(ref state, ref __state.build.end.shrink_1);
		MyBehaviour.Order(ref state, ref __state.build.end.lord_Clever);
		MyBehaviour.Order(ref state, ref __state.build.end.spring);
		MyBehaviour.Order(ref state, ref __state.build.end.interval_2);
		MyBehaviour.Order(ref state, ref __state.build.end.shrink_2);
		MyBehaviour.Order(ref state, ref __state.build.end.then);
		MyBehaviour.Order(ref state, ref __state.build.end.interval_3);
		MyBehaviour.Order(ref state, ref __state.build.end.change_Image);
		MyBehaviour.Order(ref state, ref __state.build.end.interval_4);
		// Dressing
		// Dressing - title
		MyBehaviour.Order(ref state, ref __state.dressing.title.shrink_1);
		MyBehaviour.Order(ref state, ref __state.dressing.title.bracket_Title);
		MyBehaviour.Order(ref state, ref __state.dressing.title.interval_1);
		MyBehaviour.Order(ref state, ref __state.dressing.title.shake);
		MyBehaviour.Order(ref state, ref __state.dressing.title.interval_2);
		MyBehaviour.Order(ref state, ref __state.dressing.title.title);
		MyBehaviour.Order(ref state, ref __state.dressing.title.interval_3);
		MyBehaviour.Order(ref state, ref __state.dressing.title.shrink_2);
		MyBehaviour.Order(ref state, ref __state.dressing.title.interval_4);
		// Dressing - Menu
		MyBehaviour.Order(ref state, ref __state.dressing.menu.text);
		MyBehaviour.Order(ref state, ref __state.dressing.menu.stay);
		// Dressing - Select
		MyBehaviour.Order(ref state, ref __state.dressing.select.interval_1);
		MyBehaviour.Order(ref state, ref __state.dressing.select.text);
		MyBehaviour.Order(ref state, ref __state.dressing.select.stay);
		MyBehaviour.Order(ref state, ref __state.dressing.select.interval_2);
		MyBehaviour.Order(ref state, ref __state.dressing.select.shrink);
		MyBehaviour.Order(ref state, ref __state.dressing.select.interval_3);
		// Dressing - back_Game
		MyBehaviour.Order(ref state, ref __state.dressing.back_Game.text);
		MyBehaviour.Order(ref state, ref __state.dressing.back_Game.stay);
		MyBehaviour.Order(ref state, ref __state.dressing.back_Game.interval);
		// Dressing - End
		MyBehaviour.Order(ref state, ref __state.dressing.end.face);
		MyBehaviour.Order(ref state, ref __state.dressing.end.interval_1);
		MyBehaviour.Order(ref state, ref __state.dressing.end.shrink_1);
		MyBehaviour.Order(ref state, ref __state.dressing.end.looks_Nice);
		MyBehaviour.Order(ref state, ref __state.dressing.end.spring);
		MyBehaviour.Order(ref state, ref __state.dressing.end.interval_2);
		MyBehaviour.Order(ref state, ref __state.dressing.end.shrink_2);
		MyBehaviour.Order(ref state, ref __state.dressing.end.final);
		MyBehaviour.Order(ref state, ref __state.dressing.end.interval_3);
		MyBehaviour.Order(ref state, ref __state.dressing.end.store_World);
		MyBehaviour.Order(ref state, ref __state.dressing.end.interval_4);
		// Save
		// Save - Title
		MyBehaviour.Order(ref state, ref __state.save.title.shrink_1);
		MyBehaviour.Order(ref state, ref __state.save.title.bracket_Title);
		MyBehaviour.Order(ref state, ref __state.save.title.interval_1);
		MyBehaviour.Order(ref state, ref __state.save.title.shake);
		MyBehaviour.Order(ref state, ref __state.save.title.interval_2);
		MyBehaviour.Order(ref state, ref __state.save.title.title);
		MyBehaviour.Order(ref state, ref __state.save.title.interval_3);
		MyBehaviour.Order(ref state, ref __state.save.title.shrink_2);
		MyBehaviour.Order(ref state, ref __state.save.title.interval_4);
		// Save - Menu
		MyBehaviour.Order(ref state, ref __state.save.menu.text);
		MyBehaviour.Order(ref state, ref __state.save.menu.stay);
		// Save - Tap_World
		MyBehaviour.Order(ref state, ref __state.save.tap_World.interval);
		MyBehaviour.Order(ref state, ref __state.save.tap_World.text);
		MyBehaviour.Order(ref state, ref __state.save.tap_World.stay);
		// Save - Tap_Save
		MyBehaviour.Order(ref state, ref __state.save.tap_Save.interval);
		MyBehaviour.Order(ref state, ref __state.save.tap_Save.text);
		MyBehaviour.Order(ref state, ref __state.save.tap_Save.stay);
		// Save - Select_Slot
		MyBehaviour.Order(ref state, ref __state.save.select_Slot.interval);
		MyBehaviour.Order(ref state, ref __state.save.select_Slot.text);
		MyBehaviour.Order(ref state, ref __state.save.select_Slot.stay);
		// Save - Tap_Ok
		MyBehaviour.Order(ref state, ref __state.save.tap_Ok.interval);
		MyBehaviour.Order(ref state, ref __state.save.tap_Ok.text);
		MyBehaviour.Order(ref state, ref __state.save.tap_Ok.stay);
		// Save - Tap_Yes
		MyBehaviour.Order(ref state, ref __state.save.tap_Yes.interval);
		MyBehaviour.Order(ref state, ref __state.save.tap_Yes.text);
		MyBehaviour.Order(ref state, ref __state.save.tap_Yes.stay);
		// Save - Saving
		MyBehaviour.Order(ref state, ref __state.save.saving);
		// Save - Back_Game
		MyBehaviour.Order(ref state, ref __state.save.back_Game.interval_1);
		MyBehaviour.Order(ref state, ref __state.save.back_Game.text);
		MyBehaviour.Order(ref state, ref __state.save.back_Game.stay_1);
		MyBehaviour.Order(ref state, ref __state.save.back_Game.stay_2);
		MyBehaviour.Order(ref state, ref __state.save.back_Game.stay_3);
		MyBehaviour.Order(ref state, ref __state.save.back_Game.interval_2);
		// Save - End
		MyBehaviour.Order(ref state, ref __state.save.end.face);
		MyBehaviour.Order(ref state, ref __state.save.end.interval_1);
		MyBehaviour.Order(ref state, ref __state.save.end.shrink_1);
		MyBehaviour.Order(ref state, ref __state.save.end.lord_Clever);
		MyBehaviour.Order(ref state, ref __state.save.end.spring);
		MyBehaviour.Order(ref state, ref __state.save.end.interval_2);
		MyBehaviour.Order(ref state, ref __state.save.end.have_Learned);
		MyBehaviour.Order(ref state, ref __state.save.end.interval_3);
		MyBehaviour.Order(ref state, ref __state.save.end.shrink_2);
		MyBehaviour.Order(ref state, ref __state.save.end.from_Now_On);
		MyBehaviour.Order(ref state, ref __state.save.end.interval_4);
		MyBehaviour.Order(ref state, ref __state.save.end.explore_By_Own);
		MyBehaviour.Order(ref state, ref __state.save.end.interval_5);
		MyBehaviour.Order(ref state, ref __state.save.end.shrink_3);
		MyBehaviour.Order(ref state, ref __state.save.end.interval_6);
		MyBehaviour.Order(ref state, ref __state.save.end.guide_End);
		MyBehaviour.Order(ref state, ref __state.save.end.interval_7);
		// End
		// End - Candy
		MyBehaviour.Order(ref state, ref __state.end.candy.shrink_1);
		MyBehaviour.Order(ref state, ref __state.end.candy.interval_1);
		MyBehaviour.Order(ref state, ref __state.end.candy.face);
		MyBehaviour.Order(ref state, ref __state.end.candy.interval_2);
		MyBehaviour.Order(ref state, ref __state.end.candy.shrink_2);
		MyBehaviour.Order(ref state, ref __state.end.candy.give_Candy);
		MyBehaviour.Order(ref state, ref __state.end.candy.interval_3);
		MyBehaviour.Order(ref state, ref __state.end.candy.use_To_Buy);
		MyBehaviour.Order(ref state, ref __state.end.candy.interval_4);
		MyBehaviour.Order(ref state, ref __state.end.candy.shrink_3);
		// End - Text
		MyBehaviour.Order(ref state, ref __state.end.text.interval_1);
		MyBehaviour.Order(ref state, ref __state.end.text.lets_Go);
		MyBehaviour.Order(ref state, ref __state.end.text.interval_2);
		MyBehaviour.Order(ref state, ref __state.end.text.build_Own_World);
		MyBehaviour.Order(ref state, ref __state.end.text.interval_3);
		MyBehaviour.Order(ref state, ref __state.end.text.go_Ahead);
		MyBehaviour.Order(ref state, ref __state.end.text.spring);
		MyBehaviour.Order(ref state, ref __state.end.text.interval_4);
		// End - Face
		MyBehaviour.Order(ref state, ref __state.end.face.shrink);
		MyBehaviour.Order(ref state, ref __state.end.face.face);
		MyBehaviour.Order(ref state, ref __state.end.face.interval_1);
		MyBehaviour.Order(ref state, ref __state.end.face.rotate);
		MyBehaviour.Order(ref state, ref __state.end.face.interval_2);
		MyBehaviour.Order(ref state, ref __state.end.face.spring);
		MyBehaviour.Order(ref state, ref __state.end.face.interval_3);
		MyBehaviour.Order(ref state, ref __state.end.face.move_Out);
		// ui_On is the last id. End pushes state one past it when the tutorial closes.
		MyBehaviour.Order(ref state, ref __state.end.face.ui_On);
	}

	/// <summary>
	/// Marks the tutorial inactive, removes any overlay and resets the close button depth. Update
	/// and every input check then take their inactive path.
	/// </summary>
	private void Init__Disable () {
		MyBehaviour.False(ref active);
		_Destory();
        MyBehaviour.Sprite_Depth(ref mag.ui.menu.close__Sprite, mag.ui.menu._close.sprite_Depth.standard);
	}

	/// <summary>
	/// Runs the step first, so the border, hand and fade runners below see any step State__End
	/// chose in this same frame.
	/// </summary>
	public void _Update () {
		if (Term__Update()) {
			State__Update();
			Border__Update();
			Hand__Update();
			Text__Spring__Update();
			Build__Menu__Appear__Update();
			Build__Backward__Appear__Update();
			Save__Menu__Appear__Update();
			End__UI_On__Update();
		}
	}

	/// <summary>
	/// Everything pauses while the main state is the skip-confirm state. Input__Skip__Confirm
	/// passes that same state to the dialog it opens.
	/// </summary>
	private bool Term__Update () {
		if (active && mag.main.state != _State.gameplay.tutorial_Skip_Confirm) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Used by every step in the timer list. A step ends only when Term_Timer reports that time has
	/// run out.
	/// </summary>
	private void Timer__Run () {
		if (MyBehaviour.Term_Timer(ref timer, time)) {
			State__End();
		}
	}

	/// <summary>
	/// Copies one of the two bracket pairs into the caption state. Any other value leaves the
	/// brackets unchanged. The change only shows after the display is rebuilt.
	/// </summary>
	private void Text__Bracket (int Type = 0) {
		if (Type == text.bracket.type.standard) {
			MyBehaviour.Set(ref text.bracket.left, _text.bracket.standard.left);
			MyBehaviour.Set(ref text.bracket.right, _text.bracket.standard.right);
		} else if (Type == text.bracket.type.title) {
			MyBehaviour.Set(ref text.bracket.left, _text.bracket.title.left);
			MyBehaviour.Set(ref text.bracket.right, _text.bracket.title.right);
		}
	}

	private void Text__String (string Content) {
		MyBehaviour.Set(ref text._string.full, Content);
	}

	/// <summary>
	/// Shows the whole of full at once. Each label gets the left bracket, a space, the
	/// language-fixed text, the padding from Text__Display__Language and the right bracket. It is
	/// used for the face, the empty brackets and blanking the caption.
	/// </summary>
	private void Text__Display__Full (bool Is_Language = false) {
		MyBehaviour.Set(ref text._string.display, text.bracket.left + MyBehaviour.str_Spacebar);
		text._string.display += MyBehaviour.String_Language_Fix(text._string.full);
		Text__Display__Language(ref text._string.display, Is_Language);
		text._string.display += text.bracket.right;
		MyBehaviour.Labels_Text(ref cls.text_Labels, text._string.display);
	}

	/// <summary>
	/// Draws the caption for the current transform.step and ends the step once the text is fully
	/// typed or fully erased. For a three-character string typed out, step 1 shows one character
	/// and step 2 two. Step 3 shows all three with padding, stops the typing sound and ends the
	/// step. Erasing reaches step 0 and shows only spaces, then step -1 ends it.
	/// </summary>
	private void Text__Display__Transform () {
		MyBehaviour.Set(ref text._string.display, text.bracket.left + MyBehaviour.str_Spacebar);
		if (text.transform.step <= 0) {
			text._string.display += MyBehaviour.str_Spacebar;
		} else if (MyExtension.Inside(text.transform.step, 0, text._string.full.Length)) {
			text._string.display += MyBehaviour.String_Language_Fix(text._string.full.Substring(0, text.transform.step)) + MyBehaviour.str_Spacebar;
		} else if (text.transform.step >= text._string.full.Length) {
			text._string.display += MyBehaviour.String_Language_Fix(text._string.full);
			Text__Display__Language(ref text._string.display, text.is_Language);
			mag.sound.Text__Stop();
		}
		text._string.display += text.bracket.right;
		MyBehaviour.Labels_Text(ref cls.text_Labels, text._string.display);
		// This check, not the display branch above, decides when typing or erasing is over. Both
		// directions therefore finish through the same State__End call.
		if (text.transform.step < 0 || text.transform.step >= text._string.full.Length) {
			State__End();
		}
	}

	/// <summary>
	/// Adds a trailing space before the right bracket. With Is_Language set, the space is left out
	/// for the three Chinese settings; without it, the space is always added.
	/// </summary>
	private void Text__Display__Language (ref string String, bool Is_Language) {
		if (Is_Language) {
			if (
				Global.setting.language != _Language.type.chinese_Simplified.id &&
				Global.setting.language != _Language.type.chinese_Traditional.id &&
				Global.setting.language != _Language.type.chinese_Traditional__Hong_Kong.id)
			{
				String += MyBehaviour.str_Spacebar;
			}
		} else {
			String += MyBehaviour.str_Spacebar;
		}
	}

	/// <summary>
	/// step starts at 1, so the first character shows at once and an n-character string takes n-1
	/// more ticks of Time. An empty string is complete on the first draw and ends the step right
	/// away.
	/// </summary>
	private void Text__Stretch (float Time, bool Is_Language = false) {
		MyBehaviour.Set(ref text.transform.type, text.transform._type.stretch);
		MyBehaviour.Zero(ref text.transform.timer);
		MyBehaviour.Set(ref text.transform.time, Time);
		MyBehaviour.One(ref text.transform.step);
		MyBehaviour.Active(ref text.is_Language, Is_Language);
		Text__Display__Transform();
	}

	/// <summary>
	/// step starts at one below the length, so one character disappears at once. For "abc" at 0.1 s
	/// a tick, the caption shows two, one and zero characters, and the step ends after three ticks
	/// (0.3 s). An empty string starts at -1 and ends at once.
	/// </summary>
	private void Text__Shrink (float Time) {
		MyBehaviour.Set(ref text.transform.type, text.transform._type.shrink);
		MyBehaviour.Zero(ref text.transform.timer);
		MyBehaviour.Set(ref text.transform.time, Time);
		MyBehaviour.Set(ref text.transform.step, text._string.full.Length - 1);
		Text__Display__Transform();
	}

	/// <summary>
	/// Each time a tick elapses, the caption moves one character in the direction stored in
	/// transform.type and is redrawn.
	/// </summary>
	private void Text__Transform__Run () {
		if (MyBehaviour.Term_Timer(ref text.transform.timer, text.transform.time)) {
			text.transform.step += text.transform.type;
			Text__Display__Transform();
		}
	}

	/// <summary>
	/// Starts a single 0.2 s hop of 3 units that does not touch state. Success handlers use it for
	/// feedback while State__Interval moves the tutorial on. It overwrites the same curve
	/// State__Text__Spring uses, with the same keys.
	/// </summary>
	private void Text__Spring () {
		MyBehaviour.True(ref text.spring.active);
		MyBehaviour.Zero(ref text.spring.timer);
		MyBehaviour.PosZeroY(cls.text_Pivot);
		animation.position_Y_Anim = new AnimationCurve(new Keyframe[] {
			new Keyframe(0f, 0f),
			new Keyframe(MyExtension.Half(_time.spring), animation.position_Y_Spring),
			new Keyframe(_time.spring, 0f)
		});
	}

	/// <summary>
	/// When the hop time ends, the pivot is put back at y 0 so an interrupted curve never leaves
	/// the caption raised.
	/// </summary>
	private void Text__Spring__Update () {
		if (text.spring.active) {
			if (MyBehaviour.Term_Timer(ref text.spring.timer, _time.spring)) {
				MyBehaviour.False(ref text.spring.active);
				MyBehaviour.PosZeroY(cls.text_Pivot);
			} else {
				MyBehaviour.PosSetY(cls.text_Pivot, animation.position_Y_Anim.Evaluate(text.spring.timer));
			}
		}
	}

	private void Text__Scale (float Scale) {
		MyBehaviour.ScaleSet(cls.text_Pivot, Scale);
	}

	/// <summary>
	/// The thick style gives the front label an effect distance of (1,1), and the standard style
	/// sets it to zero. Other values leave it unchanged.
	/// </summary>
	private void Text__Outline (int Type = 0) {
		if (Type == text.outline.standard) {
			cls.text_Labels[text.id.front].effectDistance = Vector2.zero;
		} else if (Type == text.outline.thick) {
			cls.text_Labels[text.id.front].effectDistance = Vector2.one;
		}
	}

	/// <summary>
	/// Picks the runner for the current step in a fixed priority: plain timer, typing or erasing,
	/// counted hops, shake, then the four slide and spin steps. Steps in none of these lists, such
	/// as save.saving and end.face.ui_On, do nothing here and wait for outside calls.
	/// </summary>
	private void State__Update () {
		if (Term__State__Update__Timer()) {
			Timer__Run();
		} else if (Term__State__Update__Transform()) {
			Text__Transform__Run();
		} else if (Term__State__Update__Spring()) {
			State__Text__Spring__Run();
		} else if (Term__State__Update__Shake()) {
			State__Text__Shake__Run();
		} else if (state == __state.welcome.debut.move_In) {
			Welcome__Debut__Move_In__Run();
		} else if (state == __state.welcome.debut.rotate) {
			Welcome__Debut__Rotate__Run();
		} else if (state == __state.end.face.rotate) {
			End__Rotate__Run();
		} else if (state == __state.end.face.move_Out) {
			End__Move_Out__Run();
		}
	}

	/// <summary>
	/// Steps that just wait out time. They include every stay step, where time is the skip timeout,
	/// so expiry makes State__End perform the lesson itself. welcome.debut.hand is included because
	/// the waving face is only a pause.
	/// </summary>
	private bool Term__State__Update__Timer () {
		if (
			state == __state.start ||
			state == __state.welcome.debut.interval_1 ||
			state == __state.welcome.debut.interval_2 ||
			state == __state.welcome.debut.interval_3 ||
			state == __state.welcome.debut.hand ||
			state == __state.welcome.debut.interval_5 ||
			state == __state.welcome.text.a.interval_1 ||
			state == __state.welcome.text.a.interval_2 ||
			state == __state.welcome.text.a.interval_3 ||
			state == __state.welcome.text.a.interval_4 ||
			state == __state.welcome.text.a.interval_5 ||
			state == __state.welcome.text.b.interval_1 ||
			state == __state.welcome.text.b.interval_2 ||
			state == __state.control.title.interval_1 ||
			state == __state.control.title.interval_2 ||
			state == __state.control.title.interval_3 ||
			state == __state.control.title.interval_4 ||
			state == __state.control.move.stay_Right ||
			state == __state.control.move.interval_1 ||
			state == __state.control.move.stay_Left ||
			state == __state.control.move.interval_2 ||
			state == __state.control.move.interval_3 ||
			state == __state.control.jump.stay ||
			state == __state.control.jump.interval_1 ||
			state == __state.control.jump.interval_2 ||
			state == __state.control.fly.stay ||
			state == __state.control.fly.interval_1 ||
			state == __state.control.fly.interval_2 ||
			state == __state.control.action.stay ||
			state == __state.control.action.interval_1 ||
			state == __state.control.action.interval_2 ||
			state == __state.control.end.interval_1 ||
			state == __state.control.end.interval_2 ||
			state == __state.control.end.interval_3 ||
			state == __state.control.end.interval_4 ||
			state == __state.build.title.interval_1 ||
			state == __state.build.title.interval_2 ||
			state == __state.build.title.interval_3 ||
			state == __state.build.title.interval_4 ||
			state == __state.build.menu.stay ||
			state == __state.build.select.interval ||
			state == __state.build.select.stay ||
			state == __state.build._build.interval_1 ||
			state == __state.build._build.stay ||
			state == __state.build._build.interval_2 ||
			state == __state.build._build.interval_3 ||
			state == __state.build.remove.stay_Eraser ||
			state == __state.build.remove.interval_1 ||
			state == __state.build.remove.stay_Remove ||
			state == __state.build.remove.interval_2 ||
			state == __state.build.remove.interval_3 ||
			state == __state.build.backward.stay ||
			state == __state.build.backward.interval_1 ||
			state == __state.build.backward.interval_2 ||
			state == __state.build.end.interval_1 ||
			state == __state.build.end.interval_2 ||
			state == __state.build.end.interval_3 ||
			state == __state.build.end.interval_4 ||
			state == __state.dressing.title.interval_1 ||
			state == __state.dressing.title.interval_2 ||
			state == __state.dressing.title.interval_3 ||
			state == __state.dressing.title.interval_4 ||
			state == __state.dressing.menu.stay ||
			state == __state.dressing.select.interval_1 ||
			state == __state.dressing.select.stay ||
			state == __state.dressing.select.interval_2 ||
			state == __state.dressing.select.interval_3 ||
			state == __state.dressing.back_Game.stay ||
			state == __state.dressing.back_Game.interval ||
			state == __state.dressing.end.interval_1 ||
			state == __state.dressing.end.interval_2 ||
			state == __state.dressing.end.interval_3 ||
			state == __state.dressing.end.interval_4 ||
			state == __state.save.title.interval_1 ||
			state == __state.save.title.interval_2 ||
			state == __state.save.title.interval_3 ||
			state == __state.save.title.interval_4 ||
			state == __state.save.menu.stay ||
			state == __state.save.tap_World.interval ||
			state == __state.save.tap_World.stay ||
			state == __state.save.tap_Save.interval ||
			state == __state.save.tap_Save.stay ||
			state == __state.save.select_Slot.interval ||
			state == __state.save.select_Slot.stay ||
			state == __state.save.tap_Ok.interval ||
			state == __state.save.tap_Ok.stay ||
			state == __state.save.tap_Yes.interval ||
			state == __state.save.tap_Yes.stay ||
			state == __state.save.back_Game.interval_1 ||
			state == __state.save.back_Game.stay_1 ||
			state == __state.save.back_Game.stay_2 ||
			state == __state.save.back_Game.stay_3 ||
			state == __state.save.back_Game.interval_2 ||
			state == __state.save.end.interval_1 ||
			state == __state.save.end.interval_2 ||
			state == __state.save.end.interval_3 ||
			state == __state.save.end.interval_4 ||
			state == __state.save.end.interval_5 ||
			state == __state.save.end.interval_6 ||
			state == __state.save.end.interval_7 ||
			state == __state.end.candy.interval_1 ||
			state == __state.end.candy.interval_2 ||
			state == __state.end.candy.interval_3 ||
			state == __state.end.candy.interval_4 ||
			state == __state.end.text.interval_1 ||
			state == __state.end.text.interval_2 ||
			state == __state.end.text.interval_3 ||
			state == __state.end.text.interval_4 ||
			state == __state.end.face.interval_1 ||
			state == __state.end.face.interval_2 ||
			state == __state.end.face.interval_3
		) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Steps whose caption is being typed or erased. Their end comes from Text__Display__Transform,
	/// not from timer.
	/// </summary>
	private bool Term__State__Update__Transform () {
		if (
			state == __state.welcome.debut.shrink ||
			state == __state.welcome.text.a.welcome ||
			state == __state.welcome.text.a.elvito_Elvito_World ||
			state == __state.welcome.text.a.you_Are_Lord ||
			state == __state.welcome.text.a.you_Can_Create ||
			state == __state.welcome.text.a.shrink ||
			state == __state.welcome.text.a.face ||
			state == __state.welcome.text.b.shrink ||
			state == __state.welcome.text.b.come_On ||
			state == __state.welcome.text.b.open_The_Power ||
			state == __state.control.title.shrink_1 ||
			state == __state.control.title.title ||
			state == __state.control.title.shrink_2 ||
			state == __state.control.move.text ||
			state == __state.control.move.shrink ||
			state == __state.control.jump.text ||
			state == __state.control.jump.shrink ||
			state == __state.control.fly.text ||
			state == __state.control.fly.shrink ||
			state == __state.control.action.text ||
			state == __state.control.action.shrink ||
			state == __state.control.end.face ||
			state == __state.control.end.shrink_1 ||
			state == __state.control.end.lord_Clever ||
			state == __state.control.end.shrink_2 ||
			state == __state.control.end.then ||
			state == __state.control.end.open_Create_Power ||
			state == __state.build.title.shrink_1 ||
			state == __state.build.title.title ||
			state == __state.build.title.shrink_2 ||
			state == __state.build.menu.text ||
			state == __state.build.select.text ||
			state == __state.build._build.text ||
			state == __state.build._build.shrink ||
			state == __state.build.remove.text ||
			state == __state.build.remove.shrink ||
			state == __state.build.backward.text ||
			state == __state.build.backward.shrink ||
			state == __state.build.end.face ||
			state == __state.build.end.shrink_1 ||
			state == __state.build.end.lord_Clever ||
			state == __state.build.end.shrink_2 ||
			state == __state.build.end.then ||
			state == __state.build.end.change_Image ||
			state == __state.dressing.title.shrink_1 ||
			state == __state.dressing.title.title ||
			state == __state.dressing.title.shrink_2 ||
			state == __state.dressing.menu.text ||
			state == __state.dressing.select.text ||
			state == __state.dressing.select.shrink ||
			state == __state.dressing.back_Game.text ||
			state == __state.dressing.end.face ||
			state == __state.dressing.end.shrink_1 ||
			state == __state.dressing.end.looks_Nice ||
			state == __state.dressing.end.shrink_2 ||
			state == __state.dressing.end.final ||
			state == __state.dressing.end.store_World ||
			state == __state.save.title.shrink_1 ||
			state == __state.save.title.title ||
			state == __state.save.title.shrink_2 ||
			state == __state.save.menu.text ||
			state == __state.save.tap_World.text ||
			state == __state.save.tap_Save.text ||
			state == __state.save.select_Slot.text ||
			state == __state.save.tap_Ok.text ||
			state == __state.save.tap_Yes.text ||
			state == __state.save.back_Game.text ||
			state == __state.save.end.face ||
			state == __state.save.end.shrink_1 ||
			state == __state.save.end.lord_Clever ||
			state == __state.save.end.have_Learned ||
			state == __state.save.end.shrink_2 ||
			state == __state.save.end.from_Now_On ||
			state == __state.save.end.explore_By_Own ||
			state == __state.save.end.shrink_3 ||
			state == __state.save.end.guide_End ||
			state == __state.end.candy.shrink_1 ||
			state == __state.end.candy.face ||
			state == __state.end.candy.shrink_2 ||
			state == __state.end.candy.give_Candy ||
			state == __state.end.candy.use_To_Buy ||
			state == __state.end.candy.shrink_3 ||
			state == __state.end.text.lets_Go ||
			state == __state.end.text.build_Own_World ||
			state == __state.end.text.go_Ahead ||
			state == __state.end.face.shrink ||
			state == __state.end.face.face
		) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Steps that run counted hops. Each bracket_Title is here because State__Text__Bracket__Title
	/// starts a hop when it shows the empty title brackets.
	/// </summary>
	private bool Term__State__Update__Spring () {
		if (
			state == __state.welcome.debut.spring ||
			state == __state.welcome.text.a.spring ||
			state == __state.control.title.bracket_Title ||
			state == __state.control.end.spring ||
			state == __state.build.title.bracket_Title ||
			state == __state.build.end.spring ||
			state == __state.dressing.title.bracket_Title ||
			state == __state.dressing.end.spring ||
			state == __state.save.title.bracket_Title ||
			state == __state.save.end.spring ||
			state == __state.end.text.spring ||
			state == __state.end.face.spring
		) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// The four title shakes. Their end comes from the 1.5 s timer inside State__Text__Shake__Run.
	/// </summary>
	private bool Term__State__Update__Shake () {
		if (
			state == __state.control.title.shake ||
			state == __state.build.title.shake ||
			state == __state.dressing.title.shake ||
			state == __state.save.title.shake
		) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Called when the current step finishes. It sets up the step that follows: nearly every branch
	/// ends in a helper that does state++ (State__Interval, State__Text__Stretch,
	/// State__Text__Shrink, State__Text__Spring), so playback follows Init__State order. The
	/// waiting steps' branches run the matching *__Skip method, which performs the lesson for the
	/// player.
	/// </summary>
	private void State__End () {
		// Start
		if (state == __state.start) {
			// start is followed by move_In, which Start__Interval__End sets directly along with
			// the slide.
			Start__Interval__End();
		// Welcome
		} else if (state == __state.welcome.debut.interval_1) {
			Welcome__Debut__Rotate();
		} else if (state == __state.welcome.debut.interval_2) {
			// Two hops, with the action sound on each.
			State__Text__Spring(animation.spring_Number_Face, true);
		} else if (state == __state.welcome.debut.spring) {
			State__Interval(_time.interval._short);
		} else if (state == __state.welcome.debut.interval_3) {
			// Switches the labels to the waving face for a 2 s pause without changing the full
			// string.
			State__Face__Hand();
		} else if (state == __state.welcome.debut.hand) {
			// The erase starts from full, which still holds the standard face, so it animates the
			// plain face even though the labels were showing the waving one.
			State__Text__Shrink(text.transform.times.slow);
		} else if (state == __state.welcome.debut.shrink) {
			State__Interval(_time.interval._short);
		} else if (state == __state.welcome.debut.interval_5) {
			Text__Outline(text.outline.standard);
			// The first greeting is typed with sound and the language flag off, so a trailing
			// space is always added.
			State__Text__Stretch(_text.welcome.a._1, text.transform.times.slow, true);
		// Welcome - Text A
		} else if (state == __state.welcome.text.a.welcome) {
			// A single silent hop after the greeting.
			State__Text__Spring(1, false);
		} else if (state == __state.welcome.text.a.spring) {
			State__Interval(_time.interval._long);
		} else if (state == __state.welcome.text.a.interval_1) {
			Text__Scale(text.scale.small);
			State__Text__Stretch(_text.welcome.a._2, text.transform.times.fast, true);
		} else if (state == __state.welcome.text.a.elvito_Elvito_World) {
			State__Interval(_time.interval.normal);
		} else if (state == __state.welcome.text.a.interval_2) {
			State__Text__Stretch(_text.welcome.a._3, text.transform.times.fast, true);
		} else if (state == __state.welcome.text.a.you_Are_Lord) {
			State__Interval(_time.interval.normal);
		} else if (state == __state.welcome.text.a.interval_3) {
			State__Text__Stretch(_text.welcome.a._4, text.transform.times.fast, true);
		} else if (state == __state.welcome.text.a.you_Can_Create) {
			State__Interval(_time.interval._long);
		} else if (state == __state.welcome.text.a.interval_4) {
			State__Text__Shrink(text.transform.times.fast);
		} else if (state == __state.welcome.text.a.shrink) {
			// The caption returns to full size with a thick outline for the face, then goes back
			// to the standard outline for the next line.
			Text__Scale(text.scale.large);
			Text__Outline(text.outline.thick);
			State__Text__Stretch(_text.face.standard, text.transform.times.slow, true);
		} else if (state == __state.welcome.text.a.face) {
			State__Interval(_time.interval._long);
		} else if (state == __state.welcome.text.a.interval_5) {
			State__Text__Shrink(text.transform.times.fast);
		// Welcome - Text B
		} else if (state == __state.welcome.text.b.shrink) {
			Text__Outline(text.outline.standard);
			// The fourth argument turns on the language flag, so these lines get no trailing space
			// under the Chinese settings.
			State__Text__Stretch(_text.welcome.b._1, text.transform.times.fast, true, true);
		} else if (state == __state.welcome.text.b.come_On) {
			State__Interval(_time.interval.normal);
		} else if (state == __state.welcome.text.b.interval_1) {
			Text__Scale(text.scale.small);
			State__Text__Stretch(_text.welcome.b._2, text.transform.times.fast, true, true);
		} else if (state == __state.welcome.text.b.open_The_Power) {
			State__Interval(_time.interval._long);
		} else if (state == __state.welcome.text.b.interval_2) {
			State__Text__Shrink(text.transform.times.fast);
		// Control
		// Control - Title
		} else if (state == __state.control.title.shrink_1) {
			State__Text__Bracket__Title();
		} else if (state == __state.control.title.bracket_Title) {
			State__Interval(_time.interval._short);
		} else if (state == __state.control.title.interval_1) {
			State__Text__Shake();
		} else if (state == __state.control.title.shake) {
			State__Interval(_time.interval._short);
		} else if (state == __state.control.title.interval_2) {
			State__Text__Stretch(_text.control.title, text.transform.times.slow, true);
		} else if (state == __state.control.title.title) {
			State__Interval(_time.interval._long);
		} else if (state == __state.control.title.interval_3) {
			State__Text__Shrink(text.transform.times.slow);
		} else if (state == __state.control.title.shrink_2) {
			// Leaves an empty plain bracket on screen during the 2 s pause before the first lesson
			// line of the chapter.
			Text__Bracket();
			Text__String(string.Empty);
			Text__Display__Full();
			State__Interval(_time.interval.normal);
		} else if (state == __state.control.title.interval_4) {
			State__Text__Stretch(_text.control.move, text.transform.times.slow, true);
		// Control - Move
		} else if (state == __state.control.move.text) {
			// The move line is typed, so the lesson starts waiting for the right-button press.
			Control__Move__Right__Stay();
		} else if (state == __state.control.move.stay_Right) {
			// The right-button timeout moves on with a hop and no sound. The border stays up for
			// the left-button lesson.
			Control__Move__Right__Skip();
		} else if (state == __state.control.move.interval_1) {
			Control__Move__Left__Stay();
		} else if (state == __state.control.move.stay_Left) {
			// The left-button timeout takes the same path as a real press, minus the success
			// sound. It also removes the border.
			Input__Control__Common();
		} else if (state == __state.control.move.interval_2) {
			State__Text__Shrink(text.transform.times.slow);
		} else if (state == __state.control.move.shrink) {
			State__Interval(_time.interval._short);
		} else if (state == __state.control.move.interval_3) {
			State__Text__Stretch(_text.control.jump, text.transform.times.slow, true);
		// Control - Jump
		} else if (state == __state.control.jump.text) {
			// Jump and fly share the same setup. Only the hand motion chosen in Hand__Update
			// differs.
			Control__Jump__Fly__Stay();
		} else if (state == __state.control.jump.stay) {
			Input__Control__Common();
		} else if (state == __state.control.jump.interval_1) {
			State__Text__Shrink(text.transform.times.slow);
		} else if (state == __state.control.jump.shrink) {
			State__Interval(_time.interval._short);
		} else if (state == __state.control.jump.interval_2) {
			State__Text__Stretch(_text.control.fly, text.transform.times.slow, true);
		// Control - Fly
		} else if (state == __state.control.fly.text) {
			Control__Jump__Fly__Stay();
		} else if (state == __state.control.fly.stay) {
			Input__Control__Common();
		} else if (state == __state.control.fly.interval_1) {
			State__Text__Shrink(text.transform.times.slow);
		} else if (state == __state.control.fly.shrink) {
			State__Interval(_time.interval._short);
		} else if (state == __state.control.fly.interval_2) {
			State__Text__Stretch(_text.control.action, text.transform.times.slow, true);
		// Control - Action
		} else if (state == __state.control.action.text) {
			Control__Action__Stay();
		} else if (state == __state.control.action.stay) {
			Input__Control__Common();
		} else if (state == __state.control.action.interval_1) {
			State__Text__Shrink(text.transform.times.slow);
		} else if (state == __state.control.action.shrink) {
			State__Interval(_time.interval._short);
		} else if (state == __state.control.action.interval_2) {
			Text__Outline(text.outline.thick);
			State__Text__Stretch(_text.face.standard, text.transform.times.slow, true);
		// Control - End
		} else if (state == __state.control.end.face) {
			State__Interval(_time.interval.normal);
		} else if (state == __state.control.end.interval_1) {
			State__Text__Shrink(text.transform.times.slow);
		} else if (state == __state.control.end.shrink_1) {
			Text__Outline(text.outline.standard);
			State__Text__Stretch(_text.praise, text.transform.times.fast, true, true);
		} else if (state == __state.control.end.lord_Clever) {
			State__Text__Spring(1, false);
		} else if (state == __state.control.end.spring) {
			State__Interval(_time.interval._long);
		} else if (state == __state.control.end.interval_2) {
			State__Text__Shrink(text.transform.times.fast);
		} else if (state == __state.control.end.shrink_2) {
			Text__Scale(text.scale.small);
			State__Text__Stretch(_text.then, text.transform.times.slow, true);
		} else if (state == __state.control.end.then) {
			State__Interval(_time.interval.normal);
		} else if (state == __state.control.end.interval_3) {
			State__Text__Stretch(_text.control.end, text.transform.times.fast, true, true);
		} else if (state == __state.control.end.open_Create_Power) {
			State__Interval(_time.interval.normal);
		} else if (state == __state.control.end.interval_4) {
			State__Text__Shrink(text.transform.times.fast);
		// Build
		// Build - Title
		} else if (state == __state.build.title.shrink_1) {
			State__Text__Bracket__Title();
		} else if (state == __state.build.title.bracket_Title) {
			State__Interval(_time.interval._short);
		} else if (state == __state.build.title.interval_1) {
			State__Text__Shake();
		} else if (state == __state.build.title.shake) {
			State__Interval(_time.interval._short);
		} else if (state == __state.build.title.interval_2) {
			State__Text__Stretch(_text.build.title, text.transform.times.slow, true);
		} else if (state == __state.build.title.title) {
			State__Interval(_time.interval._long);
		} else if (state == __state.build.title.interval_3) {
			State__Text__Shrink(text.transform.times.slow);
		} else if (state == __state.build.title.shrink_2) {
			Text__Bracket();
			Text__String(string.Empty);
			Text__Display__Full();
			State__Interval(_time.interval.normal);
		} else if (state == __state.build.title.interval_4) {
			State__Text__Stretch(_text.build.menu, text.transform.times.slow, true);
		// Build - Menu
		} else if (state == __state.build.menu.text) {
			// The build lessons point first at toolbar slot 0, which this setup also clears and
			// fades in.
			Build__Menu__Stay();
		} else if (state == __state.build.menu.stay) {
			// The menu timeout behaves like tapping slot 0: it hides the pointer and opens the
			// tile menu.
			Build__Menu__Skip();
		// Build - Select
		} else if (state == __state.build.select.interval) {
			State__Text__Stretch(_text.build.select, text.transform.times.slow, true);
		} else if (state == __state.build.select.text) {
			Build__Select__Stay();
		} else if (state == __state.build.select.stay) {
			Build__Select__Skip();
		// Build - Build
		} else if (state == __state.build._build.interval_1) {
			State__Text__Stretch(_text.build.build, text.transform.times.slow, true);
		} else if (state == __state.build._build.text) {
			// The placing lesson has no border, only the hand at a fixed spot that taps on both
			// sides.
			Build__Build__Stay();
		} else if (state == __state.build._build.stay) {
			Build__Build__Skip();
		} else if (state == __state.build._build.interval_2) {
			State__Text__Shrink(text.transform.times.slow);
		} else if (state == __state.build._build.shrink) {
			State__Interval(_time.interval._short);
		} else if (state == __state.build._build.interval_3) {
			State__Text__Stretch(_text.build.remove, text.transform.times.slow, true);
		// Build - Remove
		} else if (state == __state.build.remove.text) {
			// The remove lesson first points at the eraser button, then at a spot to tap.
			Build__Remove__Eraser__Stay();
		} else if (state == __state.build.remove.stay_Eraser) {
			Build__Remove__Eraser__Skip();
		} else if (state == __state.build.remove.interval_1) {
			Build__Remove__Remove__Stay();
		} else if (state == __state.build.remove.stay_Remove) {
			Build__Remove__Remove__Skip();
		} else if (state == __state.build.remove.interval_2) {
			State__Text__Shrink(text.transform.times.slow);
		} else if (state == __state.build.remove.shrink) {
			State__Interval(_time.interval._short);
		} else if (state == __state.build.remove.interval_3) {
			State__Text__Stretch(_text.build.backward, text.transform.times.slow, true);
		// Build - Backward
		} else if (state == __state.build.backward.text) {
			// The backward lesson also reveals the undo buttons, fading them in.
			Build_Backward__Stay();
		} else if (state == __state.build.backward.stay) {
			Build__Backward__Skip();
		} else if (state == __state.build.backward.interval_1) {
			State__Text__Shrink(text.transform.times.slow);
		} else if (state == __state.build.backward.shrink) {
			State__Interval(_time.interval._short);
		} else if (state == __state.build.backward.interval_2) {
			Text__Outline(text.outline.thick);
			State__Text__Stretch(_text.face.standard, text.transform.times.slow, true);
		// Build - End
		} else if (state == __state.build.end.face) {
			State__Interval(_time.interval.normal);
		} else if (state == __state.build.end.interval_1) {
			State__Text__Shrink(text.transform.times.slow);
		} else if (state == __state.build.end.shrink_1) {
			Text__Outline(text.outline.standard);
			State__Text__Stretch(_text.praise, text.transform.times.fast, true, true);
		} else if (state == __state.build.end.lord_Clever) {
			State__Text__Spring(1, false);
		} else if (state == __state.build.end.spring) {
			State__Interval(_time.interval._long);
		} else if (state == __state.build.end.interval_2) {
			State__Text__Shrink(text.transform.times.fast);
		} else if (state == __state.build.end.shrink_2) {
			Text__Scale(text.scale.small);
			State__Text__Stretch(_text.then, text.transform.times.slow, true);
		} else if (state == __state.build.end.then) {
			State__Interval(_time.interval.normal);
		} else if (state == __state.build.end.interval_3) {
			State__Text__Stretch(_text.build.end, text.transform.times.fast, true, true);
		} else if (state == __state.build.end.change_Image) {
			State__Interval(_time.interval.normal);
		} else if (state == __state.build.end.interval_4) {
			State__Text__Shrink(text.transform.times.fast);
		// Dressing
		// Dressing - Title
		} else if (state == __state.dressing.title.shrink_1) {
			State__Text__Bracket__Title();
		} else if (state == __state.dressing.title.bracket_Title) {
			State__Interval(_time.interval._short);
		} else if (state == __state.dressing.title.interval_1) {
			State__Text__Shake();
		} else if (state == __state.dressing.title.shake) {
			State__Interval(_time.interval._short);
		} else if (state == __state.dressing.title.interval_2) {
			State__Text__Stretch(_text.image.title, text.transform.times.slow, true);
		} else if (state == __state.dressing.title.title) {
			State__Interval(_time.interval._long);
		} else if (state == __state.dressing.title.interval_3) {
			State__Text__Shrink(text.transform.times.slow);
		} else if (state == __state.dressing.title.shrink_2) {
			Text__Bracket();
			Text__String(string.Empty);
			Text__Display__Full();
			State__Interval(_time.interval.normal);
		} else if (state == __state.dressing.title.interval_4) {
			State__Text__Stretch(_text.image.menu, text.transform.times.slow, true);
		// Dressing - Menu
		} else if (state == __state.dressing.menu.text) {
			// Dressing starts by pointing at the toolbar's dressing button.
			Dressing__Menu__Stay();
		} else if (state == __state.dressing.menu.stay) {
			Dressing__Menu__Skip();
		// Dressing - Select
		} else if (state == __state.dressing.select.interval_1) {
			State__Text__Stretch(_text.image.select, text.transform.times.slow, true);
		} else if (state == __state.dressing.select.text) {
			// Picking an item shows only a border around the item area. There is no hand.
			Dressing__Select__Stay();
		} else if (state == __state.dressing.select.stay) {
			Dressing__Select__Skip();
		} else if (state == __state.dressing.select.interval_2) {
			State__Text__Shrink(text.transform.times.slow);
		} else if (state == __state.dressing.select.shrink) {
			State__Interval(_time.interval._short);
		} else if (state == __state.dressing.select.interval_3) {
			State__Text__Stretch(_text.back_To_Game, text.transform.times.slow, true);
		// Dressing - back_Game
		} else if (state == __state.dressing.back_Game.text) {
			// Points at the menu close button, raised above the dressing menu by
			// Dressing__Menu__Close__Depth.
			Dressing__Back_Game__Stay();
		} else if (state == __state.dressing.back_Game.stay) {
			Dressing__Back_Game__Skip();
		} else if (state == __state.dressing.back_Game.interval) {
			Text__Outline(text.outline.thick);
			State__Text__Stretch(_text.face.standard, text.transform.times.slow, true);
		// Dressing - End
		} else if (state == __state.dressing.end.face) {
			State__Interval(_time.interval.normal);
		} else if (state == __state.dressing.end.interval_1) {
			State__Text__Shrink(text.transform.times.slow);
		} else if (state == __state.dressing.end.shrink_1) {
			Text__Outline(text.outline.standard);
			State__Text__Stretch(_text.image.praise, text.transform.times.fast, true, true);
		} else if (state == __state.dressing.end.looks_Nice) {
			State__Text__Spring(1, false);
		} else if (state == __state.dressing.end.spring) {
			State__Interval(_time.interval._long);
		} else if (state == __state.dressing.end.interval_2) {
			State__Text__Shrink(text.transform.times.fast);
		} else if (state == __state.dressing.end.shrink_2) {
			Text__Scale(text.scale.small);
			State__Text__Stretch(_text.image.final, text.transform.times.slow, true);
		} else if (state == __state.dressing.end.final) {
			State__Interval(_time.interval.normal);
		} else if (state == __state.dressing.end.interval_3) {
			State__Text__Stretch(_text.image.end, text.transform.times.fast, true);
		} else if (state == __state.dressing.end.store_World) {
			State__Interval(_time.interval.normal);
		} else if (state == __state.dressing.end.interval_4) {
			State__Text__Shrink(text.transform.times.fast);
		// Save
		// Save - Title
		} else if (state == __state.save.title.shrink_1) {
			State__Text__Bracket__Title();
		} else if (state == __state.save.title.bracket_Title) {
			State__Interval(_time.interval._short);
		} else if (state == __state.save.title.interval_1) {
			State__Text__Shake();
		} else if (state == __state.save.title.shake) {
			State__Interval(_time.interval._short);
		} else if (state == __state.save.title.interval_2) {
			State__Text__Stretch(_text.save.title, text.transform.times.slow, true);
		} else if (state == __state.save.title.title) {
			State__Interval(_time.interval._long);
		} else if (state == __state.save.title.interval_3) {
			State__Text__Shrink(text.transform.times.slow);
		} else if (state == __state.save.title.shrink_2) {
			Text__Bracket();
			Text__String(string.Empty);
			Text__Display__Full();
			State__Interval(_time.interval.normal);
		} else if (state == __state.save.title.interval_4) {
			State__Text__Stretch(_text.save.menu, text.transform.times.slow, true);
		// Save - Menu
		} else if (state == __state.save.menu.text) {
			// The save lessons walk through the main menu, world menu, slot list, OK and the
			// overwrite confirmation. Each is a typed line followed by a waiting step.
			Save__Menu__Stay();
		} else if (state == __state.save.menu.stay) {
			Save__Menu__Skip();
		// Save - Tap_World
		} else if (state == __state.save.tap_World.interval) {
			State__Text__Stretch(_text.save.world, text.transform.times.slow, true);
		} else if (state == __state.save.tap_World.text) {
			Save__Tap_World__Stay();
		} else if (state == __state.save.tap_World.stay) {
			Save__Tap_World__Skip();
		// Save - Tap_Save
		} else if (state == __state.save.tap_Save.interval) {
			State__Text__Stretch(_text.save.save, text.transform.times.slow, true);
		} else if (state == __state.save.tap_Save.text) {
			Save__Tap_Save__Stay();
		} else if (state == __state.save.tap_Save.stay) {
			Save__Tap_Save__Skip();
		// Save - Select_Slot
		} else if (state == __state.save.select_Slot.interval) {
			State__Text__Stretch(_text.save.slot, text.transform.times.slow, true);
		} else if (state == __state.save.select_Slot.text) {
			Save__Select_Slot__Stay();
		} else if (state == __state.save.select_Slot.stay) {
			Save__Select_Slot__Skip();
		// Save - Tap_Ok
		} else if (state == __state.save.tap_Ok.interval) {
			State__Text__Stretch(_text.save.ok, text.transform.times.slow, true);
		} else if (state == __state.save.tap_Ok.text) {
			Save__Tap_Ok__Stay();
		} else if (state == __state.save.tap_Ok.stay) {
			Save__Tap_Ok__Skip();
		// Save - Tap_Yes
		} else if (state == __state.save.tap_Yes.interval) {
			State__Text__Stretch(_text.save.yes, text.transform.times.slow, true);
		} else if (state == __state.save.tap_Yes.text) {
			Save__Tap_Yes__Stay();
		} else if (state == __state.save.tap_Yes.stay) {
			Save__Tap_Yes__Skip();
		// Save - Back_Game
		} else if (state == __state.save.back_Game.interval_1) {
			State__Text__Stretch(_text.back_To_Game, text.transform.times.slow, true);
		} else if (state == __state.save.back_Game.text) {
			Save__Back_Game__Stay();
		} else if (state == __state.save.back_Game.stay_1) {
			// The three back-to-game timeouts each close one menu layer. Only the third clears the
			// overlay.
			Save__Back_Game__Stay_1__Skip();
		} else if (state == __state.save.back_Game.stay_2) {
			Save__Back_Game__Stay_2__Skip();
		} else if (state == __state.save.back_Game.stay_3) {
			Save__Back_Game__Stay_3__Skip();
		} else if (state == __state.save.back_Game.interval_2) {
			Text__Outline(text.outline.thick);
			State__Text__Stretch(_text.face.standard, text.transform.times.slow, true);
		// Save - End
		} else if (state == __state.save.end.face) {
			State__Interval(_time.interval.normal);
		} else if (state == __state.save.end.interval_1) {
			State__Text__Shrink(text.transform.times.slow);
		} else if (state == __state.save.end.shrink_1) {
			Text__Outline(text.outline.standard);
			State__Text__Stretch(_text.praise, text.transform.times.fast, true, true);
		} else if (state == __state.save.end.lord_Clever) {
			State__Text__Spring(1, false);
		} else if (state == __state.save.end.spring) {
			State__Interval(_time.interval.normal);
		} else if (state == __state.save.end.interval_2) {
			Text__Scale(text.scale.small);
			State__Text__Stretch(_text.save.end._1, text.transform.times.fast, true);
		} else if (state == __state.save.end.have_Learned) {
			State__Interval(_time.interval._long);
		} else if (state == __state.save.end.interval_3) {
			State__Text__Shrink(text.transform.times.fast);
		} else if (state == __state.save.end.shrink_2) {
			State__Text__Stretch(_text.save.end._2, text.transform.times.fast, true);
		} else if (state == __state.save.end.from_Now_On) {
			State__Interval(_time.interval.normal);
		} else if (state == __state.save.end.interval_4) {
			State__Text__Stretch(_text.save.end._3, text.transform.times.fast, true);
		} else if (state == __state.save.end.explore_By_Own) {
			State__Interval(_time.interval.normal);
		} else if (state == __state.save.end.interval_5) {
			State__Text__Shrink(text.transform.times.fast);
		} else if (state == __state.save.end.shrink_3) {
			State__Interval(_time.interval._short);
		} else if (state == __state.save.end.interval_6) {
			Text__Scale(text.scale.large);
			Text__Outline(text.outline.standard);
			// The closing line of the save chapter uses the large title brackets.
			Text__Bracket(text.bracket.type.title);
			State__Text__Stretch(_text.save.end._4, text.transform.times.slow, true);
		} else if (state == __state.save.end.guide_End) {
			State__Interval(_time.interval._long);
		} else if (state == __state.save.end.interval_7) {
			State__Text__Shrink(text.transform.times.slow);
		// End
		// End - Candy
		} else if (state == __state.end.candy.shrink_1) {
			// Blanks the caption under plain brackets before the candy part.
			Text__Bracket();
			Text__String(string.Empty);
			Text__Display__Full();
			// For an already finished tutorial, state is set to end.candy.shrink_3, the id just
			// before end.text.interval_1. State__Interval then steps it to end.text.interval_1, so
			// the candy lines and the gift are bypassed after a 2 s wait.
			if (Global.tutorial.is_Finished) {
				MyBehaviour.Set(ref state, __state.end.text.interval_1 - 1);
			}
			State__Interval(_time.interval.normal);
		} else if (state == __state.end.candy.interval_1) {
			Text__Outline(text.outline.thick);
			// The brackets are reset again because the save chapter's closing line left the title
			// brackets in place.
			Text__Bracket();
			State__Text__Stretch(_text.face.standard, text.transform.times.slow, true);
		} else if (state == __state.end.candy.face) {
			State__Interval(_time.interval.normal);
		} else if (state == __state.end.candy.interval_2) {
			State__Text__Shrink(text.transform.times.slow);
		} else if (state == __state.end.candy.shrink_2) {
			Text__Outline(text.outline.standard);
			Text__Scale(text.scale.small);
			State__Text__Stretch(_text.end.candy._1, text.transform.times.fast, true);
		} else if (state == __state.end.candy.give_Candy) {
			State__Interval(_time.interval.normal);
		} else if (state == __state.end.candy.interval_3) {
			State__Text__Stretch(_text.end.candy._2, text.transform.times.fast, true);
		} else if (state == __state.end.candy.use_To_Buy) {
			State__Interval(_time.interval.normal);
		} else if (state == __state.end.candy.interval_4) {
			State__Text__Shrink(text.transform.times.fast);
		} else if (state == __state.end.candy.shrink_3) {
			// Grants the gift, then waits 6 s (_time.give_Candy) before the final lines.
			End__Give_Candy();
		// End - Text
		} else if (state == __state.end.text.interval_1) {
			// The brackets are reset again because a finished tutorial reaches this step directly
			// from the save chapter's title-bracket closing line.
			Text__Outline(text.outline.standard);
			Text__Bracket();
			Text__Scale(text.scale.small);
			State__Text__Stretch(_text.end.text._1, text.transform.times.fast, true, true);
		} else if (state == __state.end.text.lets_Go) {
			State__Interval(_time.interval.normal);
		} else if (state == __state.end.text.interval_2) {
			State__Text__Stretch(_text.end.text._2, text.transform.times.fast, true);
		} else if (state == __state.end.text.build_Own_World) {
			State__Interval(_time.interval.normal);
		} else if (state == __state.end.text.interval_3) {
			State__Text__Stretch(_text.end.text._3, text.transform.times.fast, true, true);
		} else if (state == __state.end.text.go_Ahead) {
			State__Text__Spring(1, false);
		} else if (state == __state.end.text.spring) {
			State__Interval(_time.interval._long);
		} else if (state == __state.end.text.interval_4) {
			State__Text__Shrink(text.transform.times.slow);
		// End - Face
		} else if (state == __state.end.face.shrink) {
			Text__Outline(text.outline.thick);
			Text__Scale(text.scale.large);
			State__Text__Stretch(_text.face.standard, text.transform.times.slow, true);
		} else if (state == __state.end.face.face) {
			// A short 0.5 s pause before the closing spin.
			State__Interval(_time.interval.moment);
		} else if (state == __state.end.face.interval_1) {
			End__Rotate();
		} else if (state == __state.end.face.interval_2) {
			State__Text__Spring(animation.spring_Number_Face, true);
		} else if (state == __state.end.face.spring) {
			State__Interval(_time.interval._short);
		} else if (state == __state.end.face.interval_3) {
			// The labels switch to the waving face while the face slides away. full is left
			// holding the standard face.
			MyBehaviour.Labels_Text(ref cls.text_Labels, _text.face.hand);
			End__Move_Out();
		}
	}

	/// <summary>
	/// Moves to the next step by id and starts a timed wait of Time seconds. The step after it must
	/// be in the timer list, or the wait never ends.
	/// </summary>
	private void State__Interval (float Time) {
		state ++;
		MyBehaviour.Zero(ref timer);
		MyBehaviour.Set(ref time, Time);
	}

	/// <summary>
	/// Moves to the next step and plays Step hops of _time.spring (0.2 s), each rising to 3 units
	/// at the half-way point. For example, Step 2 takes 0.4 s in all. With Is_Sound, the action
	/// sound plays at the start and again at each new hop.
	/// </summary>
	private void State__Text__Spring (int Step = 1, bool Is_Sound = false) {
		state ++;
		MyBehaviour.Zero(ref step);
		MyBehaviour.Set(ref step_Max, Step);
		MyBehaviour.Zero(ref timer);
		MyBehaviour.Set(ref time, _time.spring);
		animation.position_Y_Anim = new AnimationCurve(new Keyframe[] {
			new Keyframe(0f, 0f),
			new Keyframe(MyExtension.Half(time), animation.position_Y_Spring),
			new Keyframe(time, 0f)
		});
		MyBehaviour.Active(ref text.is_Sound, Is_Sound);
		if (text.is_Sound) {
			mag.sound.Tutorial__Action();
		}
	}

	/// <summary>
	/// Term_Timer_Step reports the end of each hop. Once step reaches step_Max, the pivot is put
	/// back at y 0 before State__End, so the caption never stays raised. Between hop ends the curve
	/// sets the height.
	/// </summary>
	private void State__Text__Spring__Run () {
		if (MyBehaviour.Term_Timer_Step(ref step, ref timer, time)) {
			if (step >= step_Max) {
				MyBehaviour.PosSetY(cls.text_Pivot, 0f);
				State__End();
			} else if (text.is_Sound) {
				mag.sound.Tutorial__Action();
			}
		} else {
			MyBehaviour.PosSetY(cls.text_Pivot, animation.position_Y_Anim.Evaluate(timer));
		}
	}

	/// <summary>
	/// Moves to the next step, replaces full and starts typing it out. The typing sound only plays
	/// when Is_Sound is set, and Text__Display__Transform stops it when the text is complete.
	/// </summary>
	private void State__Text__Stretch (string String, float Time, bool Is_Sound, bool Is_Language = false) {
		state ++;
		Text__String(String);
		Text__Stretch(Time, Is_Language);
		if (Is_Sound) {
			mag.sound.Text();
		}
	}

	/// <summary>
	/// Moves to the next step and erases the current full string at Time seconds per character.
	/// </summary>
	private void State__Text__Shrink (float Time) {
		state ++;
		Text__Shrink(Time);
	}

	/// <summary>
	/// Shows empty title brackets at full size and starts one silent hop, which advances state by
	/// one. The action sound then plays once from here.
	/// </summary>
	private void State__Text__Bracket__Title () {
		Text__Scale(text.scale.large);
		Text__Outline(text.outline.standard);
		Text__Bracket(text.bracket.type.title);
		Text__String(string.Empty);
		Text__Display__Full();
		State__Text__Spring(1, false);
		mag.sound.Tutorial__Action();
	}

	/// <summary>
	/// Moves to the next step and starts both shake timers. The shake sound plays until
	/// State__Text__Shake__Run stops it.
	/// </summary>
	private void State__Text__Shake () {
		state ++;
		MyBehaviour.Zero(ref text.shake.step);
		MyBehaviour.Zero(ref text.shake.timer_Shake);
		MyBehaviour.Zero(ref timer);
		MyBehaviour.Set(ref time, text.shake.time);
		mag.sound.Tutorial__Shake();
	}

	/// <summary>
	/// The inner loop moves the pivot to the next of four offsets every 0.05 s: left, right, down,
	/// up. The outer timer ends the whole shake after 1.5 s and puts the pivot back at the origin.
	/// </summary>
	private void State__Text__Shake__Run () {
		if (MyBehaviour.Term_Timer_Step_Loop(ref text.shake.step, 0, 3, ref text.shake.timer_Shake, text.shake.time_Shake)) {
			if (text.shake.step == 0) {
				MyBehaviour.PosSet(cls.text_Pivot, MyExtension.Opposite(text.shake.position_Offset), 0f);
			} else if (text.shake.step == 1) {
				MyBehaviour.PosSet(cls.text_Pivot, text.shake.position_Offset, 0f);
			} else if (text.shake.step == 2) {
				MyBehaviour.PosSet(cls.text_Pivot, 0f, MyExtension.Opposite(text.shake.position_Offset));
			} else if (text.shake.step == 3) {
				MyBehaviour.PosSet(cls.text_Pivot, 0f,  text.shake.position_Offset);
			}
		}
		if (MyBehaviour.Term_Timer(ref timer, time)) {
			MyBehaviour.PosSet(cls.text_Pivot, 0f, 0f);
			State__End();
			mag.sound.Tutorial__Shake__Stop();
		}
	}

	/// <summary>
	/// Shows the waving face and waits 2 s. State__Interval advances state to welcome.debut.hand.
	/// </summary>
	private void State__Face__Hand () {
		MyBehaviour.Labels_Text(ref cls.text_Labels, _text.face.hand);
		State__Interval(_time.interval.normal);
	}

	/// <summary>
	/// Places the standard face off-screen at 125 times the layout direction and builds a 3 s
	/// linear slide to x 0. At 1.5 s the face is at 62.5 times direction.
	/// </summary>
	private void Start__Interval__End () {
		MyBehaviour.Set(ref state, __state.welcome.debut.move_In);
		MyBehaviour.True(cls.text_Obj);
		MyBehaviour.False(cls.text_Bg_Obj);
		int direction = Global.layout.direction;
		MyBehaviour.PosSetX(cls.text_Obj, animation.position_X_Outside * direction);
		Text__Scale(text.scale.large);
		Text__Outline(text.outline.thick);
		Text__Bracket();
		Text__String(_text.face.standard);
		Text__Display__Full();
		MyBehaviour.Zero(ref timer);
		MyBehaviour.Set(ref time, _time.move_In);
		// The slide starts from wherever the object actually is after the x set above, so it still
		// works if that line changes.
		animation.position_X_Anim = AnimationCurve.Linear(0f, MyExtension.PosX(cls.text_Obj), time, 0f);
		mag.sound.Tutorial__Move();
	}

	/// <summary>
	/// When the slide ends, x is snapped to 0 and state advances to welcome.debut.interval_1 with a
	/// 2 s wait, and the move sound stops.
	/// </summary>
	private void Welcome__Debut__Move_In__Run () {
		if (MyBehaviour.Term_Timer(ref timer, time)) {
			MyBehaviour.PosZeroX(cls.text_Obj);
			state ++;
			MyBehaviour.Set(ref time, _time.interval.normal);
			mag.sound.Tutorial__Move__Stop();
		} else {
			MyBehaviour.PosSetX(cls.text_Obj, animation.position_X_Anim.Evaluate(timer));
		}
	}

	/// <summary>
	/// Moves to the spin step and builds a 0.5 s spin from 360 to 0 degrees. At 0.25 s the pivot
	/// sits at 180 degrees.
	/// </summary>
	private void Welcome__Debut__Rotate () {
		state ++;
		MyBehaviour.Set(ref time, _time.rotate);
		animation.angle_Anim = AnimationCurve.Linear(0f, 360f, time, 0f);
		mag.sound.Tutorial__Action();
	}

	/// <summary>
	/// When the spin ends, the angle is snapped to 0 and state advances to interval_2 with a 0.5 s
	/// pause.
	/// </summary>
	private void Welcome__Debut__Rotate__Run () {
		if (MyBehaviour.Term_Timer(ref timer, time)) {
			MyBehaviour.AngleZero(cls.text_Pivot);
			state ++;
			MyBehaviour.Set(ref time, _time.interval.moment);
		} else {
			MyBehaviour.AngleSet(cls.text_Pivot, animation.angle_Anim.Evaluate(timer));
		}
	}

	// Control
	// Control - Move - Right

	private void Control__Move__Right__Stay () {
		// Waits up to 15 s. The border surrounds the whole control pad, and the hand presses the
		// right button from the side.
		State__Interval(_time.skip_Input.standard);
		Border__Set__Object(mag.ui.gameplay.control_Pivot, border.rect_38_22.sprite_Name, border.rect_38_22.width, border.rect_38_22.height);
		Hand__Set__Object(mag.ui.gameplay.button_Right_Pivot, MyBehaviour.str_Right);
	}

	/// <summary>
	/// Matches Input__Control__Move__Right except for the success sound. The border is not faded,
	/// because the left-button lesson reuses it.
	/// </summary>
	private void Control__Move__Right__Skip () {
		Text__Spring();
		Hand__Out();
		State__Interval(_time.interval._short);
	}

	// Control - Move - Left

	private void Control__Move__Left__Stay () {
		// Only the hand moves for this lesson. It is given the Up direction, so its motion is
		// vertical, and the border from the right-button lesson stays.
		State__Interval(_time.skip_Input.standard);
		Hand__Set__Object(mag.ui.gameplay.button_Left_Pivot, MyBehaviour.str_Up);
	}

	// Control - Jump, Fly

	private void Control__Jump__Fly__Stay () {
		// Jump and fly both wait up to 60 s with the border and hand on the jump button.
		State__Interval(_time.skip_Input.control.fly);
		Border__Set__Object(mag.ui.gameplay.button_Jump, border.rect_24.sprite_Name, border.rect_24.width, border.rect_24.height);
		Hand__Set__Object(mag.ui.gameplay.button_Jump, MyBehaviour.str_Up);
	}

	// Control - Action

	private void Control__Action__Stay () {
		// The action lesson uses a single vertical tap on the action button.
		State__Interval(_time.skip_Input.standard);
		Border__Set__Object(mag.ui.gameplay.button_Action, border.rect_24.sprite_Name, border.rect_24.width, border.rect_24.height);
		Hand__Set__Object(mag.ui.gameplay.button_Action, MyBehaviour.str_Up);
	}

	// Build
	// Build - Menu

	private void Build__Menu__Stay () {
		// Clears every toolbar slot and rewrites the auto-save block slot file as new, then shows
		// the toolbar with its sprites at alpha 0. Build__Menu__Appear__Update fades them in over
		// 0.75 s. The border and hand go on slot 0.
		State__Interval(_time.skip_Input.standard);
		MyBehaviour.Set(ref mag.ui.gameplay.toolbar.slot.id.select, mag.ui.gameplay.toolbar.slot.id._null);
		for (int i = 0 ; i < mag.ui.gameplay.toolbar.slots.Length ; i ++) {
			MyBehaviour.Set(ref mag.ui.gameplay.toolbar.slots[i].tile_id, _Tile.id.empty);
		}
		string path = mag.data.File__Path__Block_Slot(mag.data._key.id.auto_Save);
		mag.data.File__Save__Block_Slot__New(path);
		MyBehaviour.True(mag.ui.gameplay.toolbar.root);
		mag.ui.gameplay.toolbar.Refresh();
		MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.toolbar.button__Handheld__Bg__Sprite, 0f);
		MyBehaviour.Sprites_Alpha(ref mag.ui.gameplay.toolbar.slot_Bg_Sprites, 0f, 0, 0);
		MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Dressing_Sprite, 0f);
		MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Eraser_Sprite, 0f);
		MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.toolbar.button__Hide__Sprite, 0f);
		MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.toolbar.bg_Sprite, 0f);
		MyBehaviour.Zero(ref animation.timer);
		MyBehaviour.Set(ref animation.time, pointing.time_Fade);
		animation.alpha_Anim = AnimationCurve.Linear(0f, 0f, animation.time, 1f);
		MyBehaviour.True(ref animation.is_UI_Tile_Menu);

		Border__Set__Object(mag.ui.gameplay.toolbar.slot_Objs[0], border.rect_24.sprite_Name, border.rect_24.width, border.rect_24.height);
		Hand__Set__Object(mag.ui.gameplay.toolbar.slot_Objs[0], MyBehaviour.str_Up);
	}

	/// <summary>
	/// Each sprite's alpha is the 0 to 1 curve times its own final alpha (the off alpha for
	/// backgrounds, the on alpha for buttons). When the fade ends, the exact final values are set
	/// and the flag is cleared.
	/// </summary>
	private void Build__Menu__Appear__Update () {
		if (animation.is_UI_Tile_Menu) {
			if (MyBehaviour.Term_Timer(ref animation.timer, animation.time)) {
				MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.toolbar.button__Handheld__Bg__Sprite, mag.ui.button.alpha.off);
				MyBehaviour.Sprites_Alpha(ref mag.ui.gameplay.toolbar.slot_Bg_Sprites, mag.ui.button.alpha.off, 0, 0);
				MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Dressing_Sprite, mag.ui.button.alpha.on);
				MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Eraser_Sprite, mag.ui.button.alpha.on);
				MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.toolbar.button__Hide__Sprite, mag.ui.button.alpha.on);
				MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.toolbar.bg_Sprite, mag.ui.button.alpha.off);
				MyBehaviour.False(ref animation.is_UI_Tile_Menu);
			} else {
				MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.toolbar.button__Handheld__Bg__Sprite, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.off);
				MyBehaviour.Sprites_Alpha(ref mag.ui.gameplay.toolbar.slot_Bg_Sprites, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.off, 0, 0);
				MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Dressing_Sprite, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.on);
				MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Eraser_Sprite, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.on);
				MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.toolbar.button__Hide__Sprite, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.on);
				MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.toolbar.bg_Sprite, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.off);
			}
		}
	}

	/// <summary>
	/// The timeout performs the tap: it hides the pointer and opens the tile menu.
	/// </summary>
	private void Build__Menu__Skip () {
		Input__Build__Menu();
		mag.ui.menu.tile._Start(0, true);
	}

	// Build - Select

	private void Build__Select__Stay () {
		// Points at the first item in the tile menu from above.
		State__Interval(_time.skip_Input.standard);
		Border__Set__Object(mag.ui.menu.tile.item_Slot_Objs[0], border.rect_26.sprite_Name, border.rect_26.width, border.rect_26.height);
		Hand__Set__Object(mag.ui.menu.tile.item_Slot_Objs[0], MyBehaviour.str_Down);
	}

	/// <summary>
	/// The timeout selects the first tile menu item for the player.
	/// </summary>
	private void Build__Select__Skip () {
		Input__Build__Select();
		mag.ui.menu.tile.Item__Input__Set(0);
	}

	// Build - Build

	private void Build__Build__Stay () {
		// Enables the shovel and points the hand at (44 times direction, 8) without a border.
		State__Interval(_time.skip_Input.standard);
		MyBehaviour.True(ref mag.ui.gameplay._shovel.is_Active);
		int direction = Global.layout.direction;
		Hand__Set__Position(new Vector2(hand.build.position.x * direction, hand.build.position.y), MyBehaviour.str_Down);
	}

	/// <summary>
	/// Matches Input__Build__Build minus the success sound.
	/// </summary>
	private void Build__Build__Skip () {
		Text__Spring();
		Hand__Out();
		State__Interval(_time.interval._short);
	}

	// Build - Remove

	private void Build__Remove__Eraser__Stay () {
		State__Interval(_time.skip_Input.standard);
		Border__Set__Object(mag.ui.gameplay.toolbar.button_Eraser_Obj, border.rect_24.sprite_Name, border.rect_24.width, border.rect_24.height);
		Hand__Set__Object(mag.ui.gameplay.toolbar.button_Eraser_Obj, MyBehaviour.str_Up);
	}

	/// <summary>
	/// The timeout advances the lesson, then switches the toolbar to the eraser.
	/// </summary>
	private void Build__Remove__Eraser__Skip () {
		Input__Build__Remove__Eraser();
		mag.ui.gameplay.toolbar.Eraser();
	}

	private void Build__Remove__Remove__Stay () {
		State__Interval(_time.skip_Input.standard);
		int direction = Global.layout.direction;
		// The remove lesson taps at the mirrored height, (44 times direction, -8).
		Hand__Set__Position(new Vector2(hand.remove.position.x * direction, hand.remove.position.y), MyBehaviour.str_Down);
	}

	private void Build__Remove__Remove__Skip () {
		Text__Spring();
		Hand__Out();
		State__Interval(_time.interval._short);
	}

	// Build - Backward

	private void Build_Backward__Stay () {
		// Turns on the top-left buttons and fades the backward and forward buttons in from 0. The
		// backward button fades to the off alpha when the build record has no steps, and to the on
		// alpha otherwise.
		State__Interval(_time.skip_Input.standard);
		mag.ui.gameplay.Top_Left__Enable(true);
		MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.button_Backward_Sprite, 0f);
		MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.button_Forward_Sprite, 0f);
		MyBehaviour.Zero(ref animation.timer);
		MyBehaviour.Set(ref animation.time, pointing.time_Fade);
		if (mag.tile.record.step < 1) {
			MyBehaviour.Set(ref animation.build_Backward_Button_Alpha, mag.ui.button.alpha.off);
		} else {
			MyBehaviour.Set(ref animation.build_Backward_Button_Alpha, mag.ui.button.alpha.on);
		}
		animation.alpha_Anim = AnimationCurve.Linear(0f, 0f, animation.time, 1f);
		MyBehaviour.True(ref animation.is_UI_Build_Record);
		Border__Set__Object(mag.ui.gameplay.button_Backward_Root, border.rect_22.sprite_Name, border.rect_22.width, border.rect_22.height);
		Hand__Set__Object(mag.ui.gameplay.button_Backward_Root, MyBehaviour.str_Down);
	}

	/// <summary>
	/// The forward button always ends at the off alpha. The backward button ends at the alpha
	/// chosen when the lesson started.
	/// </summary>
	private void Build__Backward__Appear__Update () {
		if (animation.is_UI_Build_Record) {
			if (MyBehaviour.Term_Timer(ref animation.timer, animation.time)) {
				MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.button_Backward_Sprite, animation.build_Backward_Button_Alpha);
				MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.button_Forward_Sprite, mag.ui.button.alpha.off);
				MyBehaviour.False(ref animation.is_UI_Build_Record);
			} else {
				MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.button_Backward_Sprite, animation.alpha_Anim.Evaluate(animation.timer) * animation.build_Backward_Button_Alpha);
				MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.button_Forward_Sprite, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.off);
			}
		}
	}

	/// <summary>
	/// Matches Input__Build__Backward minus the success sound.
	/// </summary>
	private void Build__Backward__Skip () {
		Text__Spring();
		Border__Out();
		Hand__Out();
		State__Interval(_time.interval._short);
	}

	// Dressing
	// Dressing - Menu

	private void Dressing__Menu__Stay () {
		State__Interval(_time.skip_Input.standard);
		Border__Set__Object(mag.ui.gameplay.toolbar.button_Dressing_Obj, border.rect_24.sprite_Name, border.rect_24.width, border.rect_24.height);
		Hand__Set__Object(mag.ui.gameplay.toolbar.button_Dressing_Obj, MyBehaviour.str_Up);
	}

	/// <summary>
	/// The timeout advances the lesson and opens the dressing menu.
	/// </summary>
	private void Dressing__Menu__Skip () {
		Input__Dressing__Menu();
		mag.ui.menu.dressing.Dressing(true);
	}

	// Dressing - Select

	private void Dressing__Select__Stay () {
		// The border goes at the item area's position under cls.pivot instead of following an
		// object, because no single item is pointed at.
		State__Interval(_time.skip_Input.dressing.select);
		Border__Set__Position((Vector2)MyExtension.Pos(mag.ui.menu.dressing.item_Root), border.rect_98_54.sprite_Name, border.rect_98_54.width, border.rect_98_54.height);
	}

	/// <summary>
	/// On timeout, Input__Dressing__Select is called directly. It only acts while state is still
	/// dressing.select.stay.
	/// </summary>
	private void Dressing__Select__Skip () {
		Input__Dressing__Select();
	}

	// Dressing - Back_Game

	private void Dressing__Back_Game__Stay () {
		// Waits up to 300 s with the close button raised to the guide depth and pointed at.
		State__Interval(_time.skip_Input.dressing.back_Game);
		Dressing__Menu__Close__Depth();
		Border__Set__Object(mag.ui.menu.close__Root, border.rect_23.sprite_Name, border.rect_23.width, border.rect_23.height);
		Hand__Set__Object(mag.ui.menu.close__Root, MyBehaviour.str_Down);
	}

	/// <summary>
	/// The timeout advances the lesson, then closes the menu.
	/// </summary>
	private void Dressing__Back_Game__Skip () {
		Input__Dressing__Back_Game();
		mag.ui.menu.Close(true);
	}

	private void Dressing__Menu__Close__Depth () {
		MyBehaviour.Sprite_Depth(ref mag.ui.menu.close__Sprite, mag.ui.menu._close.sprite_Depth.guide);
	}

	/// <summary>
	/// Called from outside. While the tutorial is active it raises the close button to the guide
	/// depth again.
	/// </summary>
	public void Dressing__Menu__Expand () {
		if (active) {
			Dressing__Menu__Close__Depth();
		}
	}

	// Save
	// Save - Menu

	private void Save__Menu__Stay () {
		// Shows the menu button at alpha 0 and fades it in over 0.75 s before pointing at it.
		State__Interval(_time.skip_Input.standard);
		MyBehaviour.Active(mag.ui.gameplay.button_Menu_Obj, true);
		MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.button_Menu_Sprite, 0f);
		MyBehaviour.Zero(ref animation.timer);
		MyBehaviour.Set(ref animation.time, pointing.time_Fade);
		animation.alpha_Anim = AnimationCurve.Linear(0f, 0f, animation.time, 1f);
		MyBehaviour.Active(ref animation.is_UI_Menu, true);
		Border__Set__Object(mag.ui.gameplay.button_Menu_Obj, border.rect_22.sprite_Name, border.rect_22.width, border.rect_22.height);
		Hand__Set__Object(mag.ui.gameplay.button_Menu_Obj, MyBehaviour.str_Up);
	}

	/// <summary>
	/// At the end of the fade, the menu button is set to the exact on alpha and the flag is
	/// cleared.
	/// </summary>
	private void Save__Menu__Appear__Update () {
		if (animation.is_UI_Menu) {
			if (MyBehaviour.Term_Timer(ref animation.timer, animation.time)) {
				MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.button_Menu_Sprite, mag.ui.button.alpha.on);
				MyBehaviour.False(ref animation.is_UI_Menu);
			} else {
				MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.button_Menu_Sprite, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.on);
			}
		}
	}

	/// <summary>
	/// The timeout advances the lesson and opens the main menu.
	/// </summary>
	private void Save__Menu__Skip () {
		Input__Save__Menu();
		mag.ui.menu.main.Main_(true);
	}

	// Save - Tap_World

	private void Save__Tap_World__Stay () {
		State__Interval(_time.skip_Input.standard);
		Border__Set__Object(mag.ui.menu.button_1_Button_Objs[0], border.rect_70_26.sprite_Name, border.rect_70_26.width, border.rect_70_26.height);
		Hand__Set__Object(mag.ui.menu.button_1_Button_Objs[0], MyBehaviour.str_Down);
	}

	/// <summary>
	/// The timeout advances the lesson and opens the world menu.
	/// </summary>
	private void Save__Tap_World__Skip () {
		Input__Save__Tap_World();
		mag.ui.menu.world.Main_Menu();
	}

	// Save - Tap_Save

	private void Save__Tap_Save__Stay () {
		State__Interval(_time.skip_Input.standard);
		Border__Set__Object(mag.ui.menu.button_2_Button_Objs[1], border.rect_80_28.sprite_Name, border.rect_80_28.width, border.rect_80_28.height);
		Hand__Set__Object(mag.ui.menu.button_2_Button_Objs[1], MyBehaviour.str_Down);
	}

	/// <summary>
	/// The timeout advances the lesson and starts the world save.
	/// </summary>
	private void Save__Tap_Save__Skip () {
		Input__Save__Tap_Save();
		mag.ui.menu.world.Save();
	}

	// Save - Select_Slot

	private void Save__Select_Slot__Stay () {
		State__Interval(_time.skip_Input.standard);
		Border__Set__Object(mag.ui.menu.world.data_Slot_Objs[0], border.rect_21.sprite_Name, border.rect_21.width, border.rect_21.height);
		Hand__Set__Object(mag.ui.menu.world.data_Slot_Objs[0], MyBehaviour.str_Down);
	}

	/// <summary>
	/// The timeout picks slot 0.
	/// </summary>
	private void Save__Select_Slot__Skip () {
		Input__Save__Select_Slot();
		mag.ui.menu.world.Input_Data_Slot(0);
	}

	// Save - Tap_Ok

	private void Save__Tap_Ok__Stay () {
		State__Interval(_time.skip_Input.standard);
		Border__Set__Object(mag.ui.menu.button_Bottom, border.rect_70_30.sprite_Name, border.rect_70_30.width, border.rect_70_30.height);
		Hand__Set__Object(mag.ui.menu.button_Bottom, MyBehaviour.str_Up);
	}

	/// <summary>
	/// On timeout, state is set to saving and Save__Success immediately moves it on to
	/// back_Game.interval_1, so the Tap_Yes steps are passed over.
	/// </summary>
	private void Save__Tap_Ok__Skip () {
		Input__Save__Tap_Yes();
		Save__Success();
	}

	// Save - Tap_Yes

	private void Save__Tap_Yes__Stay () {
		State__Interval(_time.skip_Input.standard);
		Border__Set__Object(mag.ui.message.button_Yes, border.rect_60_30.sprite_Name, border.rect_60_30.width, border.rect_60_30.height);
		Hand__Set__Object(mag.ui.message.button_Yes, MyBehaviour.str_Down);
	}

	/// <summary>
	/// Takes the same route to back_Game.interval_1, then has the world menu take its No path on
	/// the confirmation.
	/// </summary>
	private void Save__Tap_Yes__Skip () {
		Input__Save__Tap_Yes();
		Save__Success();
		mag.ui.menu.world.Input_Save_Confirm_No();
	}

	/// <summary>
	/// From saving, this one step with a 2 s wait lands on back_Game.interval_1. It does nothing
	/// while the tutorial is inactive.
	/// </summary>
	public void Save__Success () {
		if (active) {
			State__Interval(_time.interval.normal);
		}
	}

	// Save - Back_Game

	private void Save__Back_Game__Stay () {
		// The close button is raised to the guide depth here, and Input__Save__Back_Game puts it
		// back when the last layer closes.
		State__Interval(_time.skip_Input.standard);
		MyBehaviour.Sprite_Depth(ref mag.ui.menu.close__Sprite, mag.ui.menu._close.sprite_Depth.guide);
		Border__Set__Object(mag.ui.menu.close__Root, border.rect_23.sprite_Name, border.rect_23.width, border.rect_23.height);
		Hand__Set__Object(mag.ui.menu.close__Root, MyBehaviour.str_Down);
	}

	/// <summary>
	/// Each of the first two timeouts advances one step and starts another 15 s wait while backing
	/// out one menu layer.
	/// </summary>
	private void Save__Back_Game__Stay_1__Skip () {
		State__Interval(_time.skip_Input.standard);
		mag.ui.menu.world.Main_Menu();
	}

	private void Save__Back_Game__Stay_2__Skip () {
		State__Interval(_time.skip_Input.standard);
		mag.ui.menu.main.Main_(false);
	}

	/// <summary>
	/// The last timeout clears the overlay through Input__Save__Back_Game, then closes the menu.
	/// </summary>
	private void Save__Back_Game__Stay_3__Skip () {
		Input__Save__Back_Game();
		mag.ui.menu.Close(true);
	}

	// End

	private void End__Give_Candy () {
		End__Give_Candy_();
		State__Interval(_time.give_Candy);
	}

	/// <summary>
	/// Adds the tutorial gift to the currency and stores the finished flag in PlayerPrefs, which
	/// also sets Global.tutorial.is_Finished. The skip path calls this only when the flag was
	/// false, so the gift is given at most once per stored flag.
	/// </summary>
	private void End__Give_Candy_ () {
		mag.ui.currency.Change(Global.candy.gift.tutorial, true);
		MyBehaviour.PlayerPrefs_Save_Bool(Global._data_Name.tutorial.is_Finished, ref Global.tutorial.is_Finished, true);
	}

	/// <summary>
	/// The same 0.5 s spin from 360 to 0 degrees as the opening.
	/// </summary>
	private void End__Rotate () {
		state ++;
		MyBehaviour.Set(ref time, _time.rotate);
		animation.angle_Anim = AnimationCurve.Linear(0f, 360f, time, 0f);
		mag.sound.Tutorial__Action();
	}

	/// <summary>
	/// When the spin ends, the angle is snapped to 0 and state advances to end.face.interval_2 with
	/// a 0.5 s pause.
	/// </summary>
	private void End__Rotate__Run () {
		if (MyBehaviour.Term_Timer(ref timer, time)) {
			MyBehaviour.AngleZero(cls.text_Pivot);
			state ++;
			MyBehaviour.Set(ref time, _time.interval.moment);
		} else {
			MyBehaviour.AngleSet(cls.text_Pivot, animation.angle_Anim.Evaluate(timer));
		}
	}

	/// <summary>
	/// Slides the face from its current x to off-screen (125 times direction) over 1.5 s.
	/// </summary>
	private void End__Move_Out () {
		state ++;
		MyBehaviour.Zero(ref timer);
		MyBehaviour.Set(ref time, _time.move_Out);
		int direction = Global.layout.direction;
		animation.position_X_Anim = AnimationCurve.Linear(0f, MyExtension.PosX(cls.text_Obj), time, animation.position_X_Outside * direction);
		mag.sound.Tutorial__Move();
	}

	/// <summary>
	/// At the end of the slide the overlay is destroyed first. End__UI_On then only touches
	/// gameplay UI, which is why it can still run.
	/// </summary>
	private void End__Move_Out__Run () {
		if (MyBehaviour.Term_Timer(ref timer, time)) {
			_Destory();
			End__UI_On();
			mag.sound.Tutorial__Move__Stop();
		} else {
			MyBehaviour.PosSetX(cls.text_Obj, animation.position_X_Anim.Evaluate(timer));
		}
	}

	/// <summary>
	/// Advances to ui_On, which no State__Update branch handles, so the tutorial holds still while
	/// the gameplay widgets fade in over 0.75 s.
	/// </summary>
	private void End__UI_On () {
		state ++;
        MyBehaviour.True(mag.ui.gameplay.coord_Obj);
        MyBehaviour.True(mag.ui.gameplay.storage.button_Root);
        MyBehaviour.True(mag.ui.gameplay.button_Zoom_Root);
        MyBehaviour.True(mag.ui.gameplay.clock_Root);
        MyBehaviour.True(mag.ui.gameplay.battery_Obj);
        MyBehaviour.True(mag.ui.gameplay.button_Network_Obj);
		MyBehaviour.Label_Alpha(ref mag.ui.gameplay.coord_Label, 0f);
		MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.storage.button_Sprite, 0f);
		MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.button_Zoom_Sprite, 0f);
		MyBehaviour.Label_Alpha(ref mag.ui.gameplay.button_Zoom_Label, 0f);
		MyBehaviour.Label_Alpha(ref mag.ui.gameplay.clock_Label, 0f);
		MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.battery_Sprite, 0f);
		MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.button_Network_Sprite, 0f);
        MyBehaviour.Sprite_Depth(ref mag.ui.menu.close__Sprite, mag.ui.menu._close.sprite_Depth.standard);
		MyBehaviour.Zero(ref animation.timer);
		MyBehaviour.Set(ref animation.time, pointing.time_Fade);
		animation.alpha_Anim = AnimationCurve.Linear(0f, 0f, animation.time, 1f);
		MyBehaviour.True(ref animation.is_UI_Guide_End);
	}

	/// <summary>
	/// When the fade ends, End gives the final values, so the last partial frame is never left
	/// showing.
	/// </summary>
	private void End__UI_On__Update () {
		if (animation.is_UI_Guide_End) {
			if (MyBehaviour.Term_Timer(ref animation.timer, animation.time)) {
				End();
			} else {
				MyBehaviour.Label_Alpha(ref mag.ui.gameplay.coord_Label, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.off);
				MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.storage.button_Sprite, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.on);
				MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.button_Zoom_Sprite, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.on);
				MyBehaviour.Label_Alpha(ref mag.ui.gameplay.button_Zoom_Label, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.on);
				MyBehaviour.Label_Alpha(ref mag.ui.gameplay.clock_Label, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.off);
				MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.battery_Sprite, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.off);
				MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.button_Network_Sprite, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.on);
			}
		}
	}

	/// <summary>
	/// Puts every gameplay widget back at its final alpha, resets the close button depth and turns
	/// input and the free candy timer back on. state moves one past the last step and the tutorial
	/// goes inactive. The skip path also reaches this from any step, so it does not depend on
	/// earlier steps having shown the UI.
	/// </summary>
	private void End () {
		_Destory();
		MyBehaviour.True(mag.ui.gameplay.toolbar.root);
		mag.ui.gameplay.toolbar.Refresh();
		MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.toolbar.button__Handheld__Bg__Sprite, mag.ui.button.alpha.off);
		MyBehaviour.Sprites_Alpha(ref mag.ui.gameplay.toolbar.slot_Bg_Sprites, mag.ui.button.alpha.off, 0, 0);
		MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Dressing_Sprite, mag.ui.button.alpha.on);
		MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Eraser_Sprite, mag.ui.button.alpha.on);
		MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.toolbar.button__Hide__Sprite, mag.ui.button.alpha.on);
		MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.toolbar.bg_Sprite, mag.ui.button.alpha.off);
		mag.ui.gameplay.Top_Left__Enable(true);
        MyBehaviour.True(mag.ui.gameplay.button_Menu_Obj);
        MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.button_Menu_Sprite, mag.ui.button.alpha.on);
        MyBehaviour.True(mag.ui.gameplay.coord_Obj);
        MyBehaviour.True(mag.ui.gameplay.storage.button_Root);
        MyBehaviour.True(mag.ui.gameplay.button_Zoom_Root);
        MyBehaviour.True(mag.ui.gameplay.clock_Root);
        MyBehaviour.True(mag.ui.gameplay.battery_Obj);
        MyBehaviour.True(mag.ui.gameplay.button_Network_Obj);
		MyBehaviour.Label_Alpha(ref mag.ui.gameplay.coord_Label, mag.ui.button.alpha.off);
		MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.storage.button_Sprite, mag.ui.button.alpha.on);
		MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.button_Zoom_Sprite, mag.ui.button.alpha.on);
		MyBehaviour.Label_Alpha(ref mag.ui.gameplay.button_Zoom_Label, mag.ui.button.alpha.on);
		MyBehaviour.Label_Alpha(ref mag.ui.gameplay.clock_Label, mag.ui.button.alpha.off);
		MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.battery_Sprite, mag.ui.button.alpha.off);
		MyBehaviour.Sprite_Alpha(ref mag.ui.gameplay.button_Network_Sprite, mag.ui.button.alpha.on);
		MyBehaviour.False(ref animation.is_UI_Menu);
        MyBehaviour.Sprite_Depth(ref mag.ui.menu.close__Sprite, mag.ui.menu._close.sprite_Depth.standard);
		state ++;
		MyBehaviour.False(ref active);
		MyBehaviour.True(ref mag.ui.gameplay._shovel.is_Active);
		mag.ui.gameplay.free_Candy.Interval__Start();
	}

	/// <summary>
	/// The border is placed at a given position under cls.pivot instead of following an object.
	/// </summary>
	private void Border__Set__Position (Vector2 Position, string Sprite_Name, int Width, int Height) {
		MyBehaviour.True(cls.border_Root);
		MyBehaviour.Parent(cls.border_Root, cls.pivot);
		MyBehaviour.PosSet(cls.border_Root, Position);
		MyBehaviour.Sprite_Refresh(ref cls.border_Sprite, Sprite_Name);
		MyBehaviour.Sprite_Size(ref cls.border_Sprite, Width, Height);
		Border__In();
	}

	/// <summary>
	/// Parenting the border under the target and resetting it places it on the target. It is then
	/// moved back under cls.root, so later motion of the target does not carry it along.
	/// </summary>
	private void Border__Set__Object (GameObject Object, string Sprite_Name, int Width, int Height) {
		MyBehaviour.True(cls.border_Root);
		MyBehaviour.Parent(cls.border_Root, Object);
		MyBehaviour.ObjReset(cls.border_Root);
		MyBehaviour.Parent(cls.border_Root, cls.root);
		MyBehaviour.Sprite_Refresh(ref cls.border_Sprite, Sprite_Name);
		MyBehaviour.Sprite_Size(ref cls.border_Sprite, Width, Height);
		Border__In();
	}

	/// <summary>
	/// Restarts the fade-in from 1.5 times size at alpha 0, shrinking to 1 and fading to opaque
	/// over 0.75 s.
	/// </summary>
	private void Border__In () {
		MyBehaviour.True(cls.border_Root);
		MyBehaviour.ScaleSet(cls.border_Obj, border.scale);
		MyBehaviour.Sprite_Alpha(ref cls.border_Sprite, 0f);
		border.scale_Anim = AnimationCurve.Linear(0f, border.scale, pointing.time_Fade, 1f);
		border.alpha_Anim = AnimationCurve.Linear(0f, 0f, pointing.time_Fade, 1f);
		MyBehaviour.Set(ref border.state, pointing.__state._in);
		MyBehaviour.Zero(ref border.timer);
		MyBehaviour.True(ref border.active);
		MyBehaviour.True(ref border.display);
	}

	/// <summary>
	/// Fades out from the current alpha rather than from 1, so a border that is still fading in
	/// does not jump to opaque first.
	/// </summary>
	private void Border__Out () {
		MyBehaviour.True(cls.border_Root);
		border.alpha_Anim = AnimationCurve.Linear(0f, cls.border_Sprite.alpha, pointing.time_Fade, 0f);
		MyBehaviour.Set(ref border.state, pointing.__state._out);
		MyBehaviour.Zero(ref border.timer);
		MyBehaviour.True(ref border.active);
	}

	private void Border__Stop () {
		MyBehaviour.False(cls.border_Root);
		MyBehaviour.False(ref border.active);
		MyBehaviour.False(ref border.display);
	}

	/// <summary>
	/// Fade-in ends in the stay phase with active cleared, so a settled border costs no per-frame
	/// work. Fade-out ends in Border__Stop.
	/// </summary>
	private void Border__Update () {
		if (border.active) {
			if (border.state == pointing.__state._in) {
				if (MyBehaviour.Term_Timer(ref border.timer, pointing.time_Fade)) {
					MyBehaviour.Set(ref border.state, pointing.__state.stay);
					MyBehaviour.ScaleSet(cls.border_Obj, 1f);
					MyBehaviour.Sprite_Alpha(ref cls.border_Sprite, 1f);
					MyBehaviour.False(ref border.active);
				} else {
					MyBehaviour.ScaleSet(cls.border_Obj, border.scale_Anim.Evaluate(border.timer));
					MyBehaviour.Sprite_Alpha(ref cls.border_Sprite, border.alpha_Anim.Evaluate(border.timer));
				}
			} else if (border.state == pointing.__state._out) {
				if (MyBehaviour.Term_Timer(ref border.timer, pointing.time_Fade)) {
					Border__Stop();
				} else {
					MyBehaviour.Sprite_Alpha(ref cls.border_Sprite, border.alpha_Anim.Evaluate(border.timer));
				}
			}
		}
	}

	/// <summary>
	/// Places the hand at a position under cls.root without the one-unit nudge toward the target
	/// used by Hand__Set__Object. The lifted point and angle come from the same direction table.
	/// </summary>
	private void Hand__Set__Position (Vector2 Position, string Direction) {
		MyBehaviour.Active(cls.hand_Obj, true);
		MyBehaviour.Parent(cls.hand_Obj, cls.root);
		MyBehaviour.PosSet(cls.hand_Obj, Position);
		if (Direction == MyBehaviour.str_Up) {
			MyBehaviour.Set(ref hand.position.y.main, MyExtension.PosY(cls.hand_Obj));
			MyBehaviour.Set(ref hand.position.y.offset, hand.position.y.main + hand.up.position.offset_Y);
			MyBehaviour.PosSetY(cls.hand_Obj, hand.position.y.offset);
			MyBehaviour.AngleSet(cls.hand_Pivot, hand.up.angle);
		} else if (Direction == MyBehaviour.str_Down) {
			MyBehaviour.Set(ref hand.position.y.main, MyExtension.PosY(cls.hand_Obj));
			MyBehaviour.Set(ref hand.position.y.offset, hand.position.y.main + hand.down.position.offset_Y);
			MyBehaviour.PosSetY(cls.hand_Obj, hand.position.y.offset);
			MyBehaviour.AngleSet(cls.hand_Pivot, hand.down.angle);
		} else if (Direction == MyBehaviour.str_Left) {
			MyBehaviour.Set(ref hand.position.x.main, MyExtension.PosX(cls.hand_Obj));
			MyBehaviour.Set(ref hand.position.x.offset, hand.position.x.main + hand.left.position.offset_X);
			MyBehaviour.PosSetX(cls.hand_Obj, hand.position.x.offset);
			MyBehaviour.AngleSet(cls.hand_Pivot, hand.left.angle);
		} else if (Direction == MyBehaviour.str_Right) {
			MyBehaviour.Set(ref hand.position.x.main, MyExtension.PosX(cls.hand_Obj));
			MyBehaviour.Set(ref hand.position.x.offset, hand.position.x.main + hand.right.position.offset_X);
			MyBehaviour.PosSetX(cls.hand_Obj, hand.position.x.offset);
			MyBehaviour.AngleSet(cls.hand_Pivot, hand.right.angle);
		}
		MyBehaviour.Zero(ref hand.step);
		MyBehaviour.Zero(ref hand.timer);
		MyBehaviour.Set(ref hand.time, hand.times.waiting);
		Hand__In();
	}

	/// <summary>
	/// Parents the hand under the target and resets it there, then moves it back under root and
	/// nudges it one unit off the target in the given direction. The lifted point is set 6 units
	/// further out along the same axis, and the hand starts there. Any other direction string
	/// leaves the position and angle as reset.
	/// </summary>
	private void Hand__Set__Object (GameObject Object, string Direction) {
		MyBehaviour.True(cls.hand_Obj);
		MyBehaviour.Parent(cls.hand_Obj, Object);
		MyBehaviour.ObjReset(cls.hand_Obj);
		MyBehaviour.Parent(cls.hand_Obj, cls.root);
		if (Direction == MyBehaviour.str_Up) {
			MyBehaviour.PosAdd(cls.hand_Obj, hand.up.position.start);
			MyBehaviour.Set(ref hand.position.y.main, MyExtension.PosY(cls.hand_Obj));
			MyBehaviour.Set(ref hand.position.y.offset, hand.position.y.main + hand.up.position.offset_Y);
			MyBehaviour.PosSetY(cls.hand_Obj, hand.position.y.offset);
			MyBehaviour.AngleSet(cls.hand_Pivot, hand.up.angle);
		} else if (Direction == MyBehaviour.str_Down) {
			MyBehaviour.PosAdd(cls.hand_Obj, hand.down.position.start);
			MyBehaviour.Set(ref hand.position.y.main, MyExtension.PosY(cls.hand_Obj));
			MyBehaviour.Set(ref hand.position.y.offset, hand.position.y.main + hand.down.position.offset_Y);
			MyBehaviour.PosSetY(cls.hand_Obj, hand.position.y.offset);
			MyBehaviour.AngleSet(cls.hand_Pivot, hand.down.angle);
		} else if (Direction == MyBehaviour.str_Left) {
			MyBehaviour.PosAdd(cls.hand_Obj, hand.left.position.start);
			MyBehaviour.Set(ref hand.position.x.main, MyExtension.PosX(cls.hand_Obj));
			MyBehaviour.Set(ref hand.position.x.offset, hand.position.x.main + hand.left.position.offset_X);
			MyBehaviour.PosSetX(cls.hand_Obj, hand.position.x.offset);
			MyBehaviour.AngleSet(cls.hand_Pivot, hand.left.angle);
		} else if (Direction == MyBehaviour.str_Right) {
			MyBehaviour.PosAdd(cls.hand_Obj, hand.right.position.start);
			MyBehaviour.Set(ref hand.position.x.main, MyExtension.PosX(cls.hand_Obj));
			MyBehaviour.Set(ref hand.position.x.offset, hand.position.x.main + hand.right.position.offset_X);
			MyBehaviour.PosSetX(cls.hand_Obj, hand.position.x.offset);
			MyBehaviour.AngleSet(cls.hand_Pivot, hand.right.angle);
		}
		MyBehaviour.Zero(ref hand.step);
		MyBehaviour.Zero(ref hand.timer);
		MyBehaviour.Set(ref hand.time, hand.times.waiting);
		Hand__In();
	}

	/// <summary>
	/// Fades the hand in over 0.75 s. The motion loop only starts once the stay phase is reached.
	/// </summary>
	private void Hand__In () {
		MyBehaviour.True(cls.hand_Obj);
		MyBehaviour.Sprite_Alpha(ref cls.hand_Sprite, 0f);
		hand.alpha_Anim = AnimationCurve.Linear(0f, 0f, pointing.time_Fade, 1f);
		MyBehaviour.Set(ref hand.state, pointing.__state._in);
		MyBehaviour.Zero(ref hand.timer_Alpha);
		MyBehaviour.True(ref hand.active);
	}

	/// <summary>
	/// Fades out from the current alpha, then Hand__Stop hides the hand.
	/// </summary>
	private void Hand__Out () {
		MyBehaviour.True(cls.hand_Obj);
		hand.alpha_Anim = AnimationCurve.Linear(0f, cls.hand_Sprite.alpha, pointing.time_Fade, 0f);
		MyBehaviour.Set(ref hand.state, pointing.__state._out);
		MyBehaviour.Zero(ref hand.timer_Alpha);
		MyBehaviour.True(ref hand.active);
	}

	private void Hand__Stop () {
		MyBehaviour.False(cls.hand_Obj);
		MyBehaviour.False(ref hand.active);
	}

	/// <summary>
	/// During the stay phase the hand stays active and its motion is chosen by the current step.
	/// Steps that are not listed leave it still. The fade phases only change alpha, so the hand
	/// does not move while fading.
	/// </summary>
	private void Hand__Update () {
		if (hand.active) {
			if (hand.state == pointing.__state._in) {
				if (MyBehaviour.Term_Timer(ref hand.timer_Alpha, pointing.time_Fade)) {
					MyBehaviour.Set(ref hand.state, pointing.__state.stay);
					MyBehaviour.Sprite_Alpha(ref cls.hand_Sprite, 1f);
				} else {
					MyBehaviour.Sprite_Alpha(ref cls.hand_Sprite, hand.alpha_Anim.Evaluate(hand.timer_Alpha));
				}
			} else if (hand.state == pointing.__state.stay) {
				if (state == __state.control.move.stay_Right) {
					Hand__Control__Move__Right__Run();
				} else if (state == __state.control.move.stay_Left) {
					Hand__Control__Move__Left__Run();
				} else if (state == __state.control.jump.stay) {
					Hand__Control__Jump__Run();
				} else if (state == __state.control.fly.stay) {
					Hand__Control__Fly__Run();
				} else if (state == __state.control.action.stay) {
					Hand__Tap_Vertical();
				} else if (state == __state.build.menu.stay) {
					Hand__Tap_Vertical();
				} else if (state == __state.build.select.stay) {
					Hand__Tap_Vertical();
				} else if (state == __state.build._build.stay) {
					Hand__Build__Run();
				} else if (state == __state.build.remove.stay_Eraser) {
					Hand__Tap_Vertical();
				} else if (state == __state.build.remove.stay_Remove) {
					Hand__Build__Run();
				} else if (state == __state.build.backward.stay) {
					Hand__Tap_Vertical();
				} else if (state == __state.dressing.menu.stay) {
					Hand__Tap_Vertical();
				} else if (state == __state.dressing.back_Game.stay) {
					Hand__Tap_Vertical();
				} else if (state == __state.save.menu.stay) {
					Hand__Tap_Vertical();
				} else if (state == __state.save.tap_World.stay) {
					Hand__Tap_Vertical();
				} else if (state == __state.save.tap_Save.stay) {
					Hand__Tap_Vertical();
				} else if (state == __state.save.select_Slot.stay) {
					Hand__Tap_Vertical();
				} else if (state == __state.save.tap_Ok.stay) {
					Hand__Tap_Vertical();
				} else if (state == __state.save.tap_Yes.stay) {
					Hand__Tap_Vertical();
				} else if (
					state == __state.save.back_Game.stay_1 ||
					state == __state.save.back_Game.stay_2 ||
					state == __state.save.back_Game.stay_3
				) {
					Hand__Tap_Vertical();
				}
			} else if (hand.state == pointing.__state._out) {
				if (MyBehaviour.Term_Timer(ref hand.timer_Alpha, pointing.time_Fade)) {
					Hand__Stop();
				} else {
					MyBehaviour.Sprite_Alpha(ref cls.hand_Sprite, hand.alpha_Anim.Evaluate(hand.timer_Alpha));
				}
			}
		}
	}

	/// <summary>
	/// A three-phase loop: wait 1 s lifted, press down in 0.1 s, lift back in 0.3 s, a 1.4 s cycle.
	/// The code treats a true result from Term_Timer_Step_Loop as the start of a new step and sets
	/// that step's time and curve.
	/// </summary>
	private void Hand__Tap_Vertical () {
		if (MyBehaviour.Term_Timer_Step_Loop(ref hand.step, 0, 2, ref hand.timer, hand.time)) {
			if (hand.step == 0) {
				MyBehaviour.Set(ref hand.time, hand.times.waiting);
				MyBehaviour.PosSetY(cls.hand_Obj, hand.position.y.offset);
			} else if (hand.step == 1) {
				MyBehaviour.Set(ref hand.time, hand.times.action);
				hand.position_Y_Anim = AnimationCurve.Linear(0f, hand.position.y.offset, hand.time, hand.position.y.main);
			} else if (hand.step == 2) {
				MyBehaviour.Set(ref hand.time, hand.times.up);
				hand.position_Y_Anim = AnimationCurve.Linear(0f, hand.position.y.main, hand.time, hand.position.y.offset);
			}
		} else if (hand.step == 1 || hand.step == 2) {
			MyBehaviour.PosSetY(cls.hand_Obj, hand.position_Y_Anim.Evaluate(hand.timer));
		}
	}

	/// <summary>
	/// Horizontal press and hold: wait 1 s, slide in 0.1 s, hold 2 s, slide back 0.3 s, 3.4 s per
	/// cycle.
	/// </summary>
	private void Hand__Control__Move__Right__Run () {
		if (MyBehaviour.Term_Timer_Step_Loop(ref hand.step, 0, 3, ref hand.timer, hand.time)) {
			if (hand.step == 0) {
				MyBehaviour.Set(ref hand.time, hand.times.waiting);
				MyBehaviour.PosSetX(cls.hand_Obj, hand.position.x.offset);
			} else if (hand.step == 1) {
				MyBehaviour.Set(ref hand.time, hand.times.action);
				hand.position_X_Anim = AnimationCurve.Linear(0f, hand.position.x.offset, hand.time, hand.position.x.main);
			} else if (hand.step == 2) {
				MyBehaviour.Set(ref hand.time, hand.times.press);
				MyBehaviour.PosSetX(cls.hand_Obj, hand.position.x.main);
			} else if (hand.step == 3) {
				MyBehaviour.Set(ref hand.time, hand.times.up);
				hand.position_X_Anim = AnimationCurve.Linear(0f, hand.position.x.main, hand.time, hand.position.x.offset);
			}
		} else if (hand.step == 1 || hand.step == 3) {
			MyBehaviour.PosSetX(cls.hand_Obj, hand.position_X_Anim.Evaluate(hand.timer));
		}
	}

	/// <summary>
	/// Runs on the y axis because Control__Move__Left__Stay places the hand with the Up direction.
	/// Otherwise it has the same timing as the right-button run.
	/// </summary>
	private void Hand__Control__Move__Left__Run () {
		if (MyBehaviour.Term_Timer_Step_Loop(ref hand.step, 0, 3, ref hand.timer, hand.time)) {
			if (hand.step == 0) {
				MyBehaviour.Set(ref hand.time, hand.times.waiting);
				MyBehaviour.PosSetY(cls.hand_Obj, hand.position.y.offset);
			} else if (hand.step == 1) {
				MyBehaviour.Set(ref hand.time, hand.times.action);
				hand.position_Y_Anim = AnimationCurve.Linear(0f, hand.position.y.offset, hand.time, hand.position.y.main);
			} else if (hand.step == 2) {
				MyBehaviour.Set(ref hand.time, hand.times.press);
				MyBehaviour.PosSetY(cls.hand_Obj, hand.position.y.main);
			} else if (hand.step == 3) {
				MyBehaviour.Set(ref hand.time, hand.times.up);
				hand.position_Y_Anim = AnimationCurve.Linear(0f, hand.position.y.main, hand.time, hand.position.y.offset);
			}
		} else if (hand.step == 1 || hand.step == 3) {
			MyBehaviour.PosSetY(cls.hand_Obj, hand.position_Y_Anim.Evaluate(hand.timer));
		}
	}

	/// <summary>
	/// A vertical press and hold with the same 3.4 s timing as the move runs.
	/// </summary>
	private void Hand__Control__Jump__Run () {
		if (MyBehaviour.Term_Timer_Step_Loop(ref hand.step, 0, 3, ref hand.timer, hand.time)) {
			if (hand.step == 0) {
				MyBehaviour.Set(ref hand.time, hand.times.waiting);
				MyBehaviour.PosSetY(cls.hand_Obj, hand.position.y.offset);
			} else if (hand.step == 1) {
				MyBehaviour.Set(ref hand.time, hand.times.action);
				hand.position_Y_Anim = AnimationCurve.Linear(0f, hand.position.y.offset, hand.time, hand.position.y.main);
			} else if (hand.step == 2) {
				MyBehaviour.Set(ref hand.time, hand.times.press);
				MyBehaviour.PosSetY(cls.hand_Obj, hand.position.y.main);
			} else if (hand.step == 3) {
				MyBehaviour.Set(ref hand.time, hand.times.up);
				hand.position_Y_Anim = AnimationCurve.Linear(0f, hand.position.y.main, hand.time, hand.position.y.offset);
			}
		} else if (hand.step == 1 || hand.step == 3) {
			MyBehaviour.PosSetY(cls.hand_Obj, hand.position_Y_Anim.Evaluate(hand.timer));
		}
	}

	/// <summary>
	/// A double tap that ends in a hold: wait 1 s, down 0.1 s, up 0.1 s, down 0.1 s, hold 2 s, up
	/// 0.3 s, 3.6 s per cycle.
	/// </summary>
	private void Hand__Control__Fly__Run () {
		if (MyBehaviour.Term_Timer_Step_Loop(ref hand.step, 0, 5, ref hand.timer, hand.time)) {
			if (hand.step == 0) {
				MyBehaviour.Set(ref hand.time, hand.times.waiting);
				MyBehaviour.PosSetY(cls.hand_Obj, hand.position.y.offset);
			} else if (hand.step == 1 || hand.step == 3) {
				MyBehaviour.Set(ref hand.time, hand.times.action);
				hand.position_Y_Anim = AnimationCurve.Linear(0f, hand.position.y.offset, hand.time, hand.position.y.main);
			} else if (hand.step == 2) {
				MyBehaviour.Set(ref hand.time, hand.times.action);
				hand.position_Y_Anim = AnimationCurve.Linear(0f, hand.position.y.main, hand.time, hand.position.y.offset);
			} else if (hand.step == 4) {
				MyBehaviour.Set(ref hand.time, hand.times.press);
				MyBehaviour.PosSetY(cls.hand_Obj, hand.position.y.main);
			} else if (hand.step == 5) {
				MyBehaviour.Set(ref hand.time, hand.times.up);
				hand.position_Y_Anim = AnimationCurve.Linear(0f, hand.position.y.main, hand.time, hand.position.y.offset);
			}
		} else if (hand.step == 1 || hand.step == 2 || hand.step == 3 || hand.step == 5) {
			MyBehaviour.PosSetY(cls.hand_Obj, hand.position_Y_Anim.Evaluate(hand.timer));
		}
	}

	/// <summary>
	/// An 18-step loop that taps twice on each side. Steps 0 to 5 tap twice at the set spot and
	/// step 6 waits. Step 7 fades the hand out, and step 8 jumps it to the negated x and fades it
	/// in. Steps 9 to 14 tap twice there and step 15 waits. Step 16 fades out, and step 17 moves
	/// back to the positive x and fades in.
	/// </summary>
	private void Hand__Build__Run () {
		if (MyBehaviour.Term_Timer_Step_Loop(ref hand.step, 0, 17, ref hand.timer, hand.time)) {
			if (hand.step == 0 || hand.step == 3 || hand.step == 6 || hand.step == 9 || hand.step == 12 || hand.step == 15) {
				MyBehaviour.Set(ref hand.time, hand.times.waiting);
				MyBehaviour.PosSetY(cls.hand_Obj, hand.position.y.offset);
				MyBehaviour.Sprite_Alpha(ref cls.hand_Sprite, 1f);
			} else if (hand.step == 1 || hand.step == 4 || hand.step == 10 || hand.step == 13) {
				MyBehaviour.Set(ref hand.time, hand.times.action);
				hand.position_Y_Anim = AnimationCurve.Linear(0f, hand.position.y.offset, hand.time, hand.position.y.main);
			} else if (hand.step == 2 || hand.step == 5 || hand.step == 11 || hand.step == 14) {
				MyBehaviour.Set(ref hand.time, hand.times.up);
				hand.position_Y_Anim = AnimationCurve.Linear(0f, hand.position.y.main, hand.time, hand.position.y.offset);
			} else if (hand.step == 7 || hand.step == 16) {
				MyBehaviour.Set(ref hand.time, pointing.time_Fade);
				hand.alpha_Anim = AnimationCurve.Linear(0f,cls.hand_Sprite.alpha, hand.time, 0f);
			} else if (hand.step == 8) {
				int direction = Global.layout.direction;
				MyBehaviour.PosSetX(cls.hand_Obj, MyExtension.Opposite(hand.build.position.x) * direction);
				MyBehaviour.Sprite_Alpha(ref cls.hand_Sprite, 0f);
				MyBehaviour.Set(ref hand.time, pointing.time_Fade);
				hand.alpha_Anim = AnimationCurve.Linear(0f, 0f, pointing.time_Fade, 1f);
			} else if (hand.step == 17) {
				int direction = Global.layout.direction;
				MyBehaviour.PosSetX(cls.hand_Obj, hand.build.position.x * direction);
				MyBehaviour.Sprite_Alpha(ref cls.hand_Sprite, 0f);
				MyBehaviour.Set(ref hand.time, pointing.time_Fade);
				hand.alpha_Anim = AnimationCurve.Linear(0f, 0f, pointing.time_Fade, 1f);
			}
		} else if (hand.step == 1 || hand.step == 2 || hand.step == 4 || hand.step == 5 || hand.step == 10 || hand.step == 11 || hand.step == 13 || hand.step == 14) {
			MyBehaviour.PosSetY(cls.hand_Obj, hand.position_Y_Anim.Evaluate(hand.timer));
		} else if (hand.step == 7 || hand.step == 8 || hand.step == 16 || hand.step == 17) {
			MyBehaviour.Sprite_Alpha(ref cls.hand_Sprite, hand.alpha_Anim.Evaluate(hand.timer));
		}
	}

	/// <summary>
	/// Only counts on the right-button step. The border is not faded, because the left-button
	/// lesson reuses it.
	/// </summary>
	public void Input__Control__Move__Right () {
		if (active && state == __state.control.move.stay_Right) {
			Text__Spring();
			Hand__Out();
			State__Interval(_time.interval._short);
			mag.sound.Success();
		}
	}

	public void Input__Control__Move__Left () {
		if (active && state == __state.control.move.stay_Left) {
			Input__Control__Common();
			mag.sound.Success();
		}
	}

	public void Input__Control__Jump () {
		if (active && state == __state.control.jump.stay) {
			Input__Control__Common();
			mag.sound.Success();
		}
	}

	public void Input__Control__Fly () {
		if (active && state == __state.control.fly.stay) {
			Input__Control__Common();
			mag.sound.Success();
		}
	}

	public void Input__Control__Action () {
		if (active && state == __state.control.action.stay) {
			Input__Control__Common();
			mag.sound.Success();
		}
	}

	/// <summary>
	/// Shared end of a control lesson: a hop, the border and hand fade out, and a 1 s wait before
	/// the next step.
	/// </summary>
	private void Input__Control__Common () {
		Text__Spring();
		Border__Out();
		Hand__Out();
		State__Interval(_time.interval._short);
	}

	/// <summary>
	/// Performs no active or state check itself. Callers such as Term__Lock__Input__Toolbar__Slot
	/// and Build__Menu__Skip decide when it applies. It shows the caption background for the open
	/// menu, blanks the caption and hides the skip button.
	/// </summary>
	public void Input__Build__Menu () {
		MyBehaviour.True(cls.text_Bg_Obj);
		Text__String(string.Empty);
		Text__Display__Full();
		Border__Stop();
		Hand__Stop();
		State__Interval(_time.interval._short);
		MyBehaviour.False(cls.skip_Root);
	}

	/// <summary>
	/// The menu closes with the caption background hidden and the skip button shown again.
	/// </summary>
	public void Input__Build__Select () {
		MyBehaviour.False(cls.text_Bg_Obj);
		Text__String(string.Empty);
		Text__Display__Full();
		Border__Stop();
		Hand__Stop();
		State__Interval(_time.interval._short);
		MyBehaviour.Active(cls.skip_Root, true);
	}

	public void Input__Build__Build () {
		if (active && state == __state.build._build.stay) {
			Text__Spring();
			Hand__Out();
			State__Interval(_time.interval._short);
			mag.sound.Success();
		}
	}

	/// <summary>
	/// Unlike the other success handlers, this one plays no success sound.
	/// </summary>
	public void Input__Build__Remove__Eraser () {
		if (active && state == __state.build.remove.stay_Eraser) {
			Text__Spring();
			Border__Out();
			Hand__Out();
			State__Interval(_time.interval._short);
		}
	}

	public void Input__Build__Remove__Remove () {
		if (active && state == __state.build.remove.stay_Remove) {
			Text__Spring();
			Hand__Out();
			State__Interval(_time.interval._short);
			mag.sound.Success();
		}
	}

	public void Input__Build__Backward () {
		if (active && state == __state.build.backward.stay) {
			Text__Spring();
			Border__Out();
			Hand__Out();
			State__Interval(_time.interval._short);
			mag.sound.Success();
		}
	}

	/// <summary>
	/// Shows the caption background while the dressing menu is open and hides the skip button.
	/// </summary>
	public void Input__Dressing__Menu () {
		MyBehaviour.True(cls.text_Bg_Obj);
		Text__String(string.Empty);
		Text__Display__Full();
		Border__Stop();
		Hand__Stop();
		State__Interval(_time.interval._short);
		MyBehaviour.False(cls.skip_Root);
	}

	/// <summary>
	/// No hand to fade out, because this lesson only used a border. The wait is the longer 2.5 s.
	/// </summary>
	public void Input__Dressing__Select () {
		if (active && state == __state.dressing.select.stay) {
			Text__Spring();
			Border__Out();
			State__Interval(_time.interval._long);
		}
	}

	/// <summary>
	/// Restores the close button's normal depth along with the rest of the overlay.
	/// </summary>
	public void Input__Dressing__Back_Game () {
		MyBehaviour.False(cls.text_Bg_Obj);
		Text__String(string.Empty);
		Text__Display__Full();
		Border__Stop();
		Hand__Stop();
		State__Interval(_time.interval.normal);
		MyBehaviour.True(cls.skip_Root);
		MyBehaviour.Sprite_Depth(ref mag.ui.menu.close__Sprite, mag.ui.menu._close.sprite_Depth.standard);
	}

	public void Input__Save__Menu () {
		MyBehaviour.True(cls.text_Bg_Obj);
		Text__String(string.Empty);
		Text__Display__Full();
		Border__Stop();
		Hand__Stop();
		State__Interval(_time.interval._short);
		MyBehaviour.False(cls.skip_Root);
	}

	/// <summary>
	/// Blanks the caption and clears the pointer, then waits 1 s before the next line.
	/// </summary>
	public void Input__Save__Tap_World () {
		Text__String(string.Empty);
		Text__Display__Full();
		Border__Stop();
		Hand__Stop();
		State__Interval(_time.interval._short);
	}

	public void Input__Save__Tap_Save () {
		Text__String(string.Empty);
		Text__Display__Full();
		Border__Stop();
		Hand__Stop();
		State__Interval(_time.interval._short);
	}

	public void Input__Save__Select_Slot () {
		Text__String(string.Empty);
		Text__Display__Full();
		Border__Stop();
		Hand__Stop();
		State__Interval(_time.interval._short);
	}

	/// <summary>
	/// If the selected slot already holds a world, the next step is the overwrite confirmation
	/// (tap_Yes). Otherwise state waits at saving until Save__Success.
	/// </summary>
	public void Input__Save__Tap_Ok () {
		Text__String(string.Empty);
		Text__Display__Full();
		Border__Stop();
		Hand__Stop();
		if (mag.ui.menu.world.Slot__Exist__Check(mag.ui.menu.world.worlds.slot.id_Select)) {
			State__Interval(_time.interval._short);
		} else {
			MyBehaviour.Set(ref state, __state.save.saving);
		}
	}

	/// <summary>
	/// Jumps to saving and does not start a timer. Save__Success has to move the tutorial on.
	/// </summary>
	public void Input__Save__Tap_Yes () {
		Text__String(string.Empty);
		Text__Display__Full();
		Border__Stop();
		Hand__Stop();
		MyBehaviour.Set(ref state, __state.save.saving);
	}

	/// <summary>
	/// The first two layers only advance by one step. The last one clears the overlay and restores
	/// the close button depth.
	/// </summary>
	public void Input__Save__Back_Game () {
		if (state == __state.save.back_Game.stay_1 || state == __state.save.back_Game.stay_2) {
			state ++;
		} else if (state == __state.save.back_Game.stay_3) {
			MyBehaviour.False(cls.text_Bg_Obj);
			Text__String(string.Empty);
			Text__Display__Full();
			Border__Stop();
			Hand__Stop();
			State__Interval(_time.interval.normal);
			MyBehaviour.True(cls.skip_Root);
			MyBehaviour.Sprite_Depth(ref mag.ui.menu.close__Sprite, mag.ui.menu._close.sprite_Depth.standard);
		}
	}

	/// <summary>
	/// Hides the overlay and opens the confirm dialog with the tutorial_Skip_Confirm state. While
	/// that state is current, Term__Update pauses the whole tutorial.
	/// </summary>
	public void Input__Skip__Confirm () {
		MyBehaviour.False(cls.pivot);
		MyBehaviour.False(cls.skip_Root);
		MyBehaviour.False(cls.border_Root);
		MyBehaviour.False(cls.hand_Obj);
		mag.ui.message.Confirm(_State.gameplay.tutorial_Skip_Confirm, _text.skip.confirm.title, _text.skip.confirm.content);
		mag.sound.Tap();
	}

	/// <summary>
	/// Finishes the tutorial immediately from whatever step is current. The gift is given only when
	/// the finished flag was false. The looping sounds are stopped because their runners will not
	/// get another frame.
	/// </summary>
	public void Input__Skip__Confirm__Yes () {
		mag.ui.message.Disable(_State.gameplay.active, false);
		End();
		if (Global.tutorial.is_Finished == false) {
			End__Give_Candy_();
		}
		mag.sound.Text__Stop();
		mag.sound.Tutorial__Shake__Stop();
		mag.sound.Tutorial__Move__Stop();
		mag.sound.Tap();
	}

	/// <summary>
	/// Restores the overlay. The border returns only if it was still on screen and the hand only if
	/// it was still active, so anything that had already faded stays hidden.
	/// </summary>
	public void Input__Skip__Confirm__No () {
		mag.ui.message.Disable(_State.gameplay.active, false);
		MyBehaviour.True(cls.pivot);
		MyBehaviour.True(cls.skip_Root);
		if (border.display) {
			MyBehaviour.True(cls.border_Root);
		}
		if (hand.active) {
			MyBehaviour.True(cls.hand_Obj);
		}
		mag.sound.Tap();
	}

	/// <summary>
	/// Runs the tutorial only in single-player mode, and then only when it has not been finished or
	/// a review was requested.
	/// </summary>
	public bool Term__Tutorial () {
		if (mag.multi.Term_Single_Mode()) {
			if (
				!Global.tutorial.is_Finished ||
				Global.tutorial.is_Review)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns true only while the tutorial is inactive.
	/// </summary>
	public bool Term__Lock () {
		if (active) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// While active, only the press the menu lesson waits for is allowed, and allowing it also
	/// advances that lesson. Inactive returns true.
	/// </summary>
	public bool Term__Lock__Input__Button__Menu () {
		if (active) {
			if (state == __state.save.menu.stay) {
				Input__Save__Menu();
			} else {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Same pattern for the toolbar's dressing button.
	/// </summary>
	public bool Term__Lock__Input__Toolbar__Dressing () {
		if (active) {
			if (state == __state.dressing.menu.stay) {
				Input__Dressing__Menu();
			} else {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// While active, other slots are refused. Slot 0 is refused before the menu lesson, advances
	/// the tutorial on the menu lesson and is allowed after it.
	/// </summary>
	public bool Term__Lock__Input__Toolbar__Slot (GameObject Hit_Object) {
		if (active) {
			if (Hit_Object == mag.ui.gameplay.toolbar.slot_Objs[0]) {
				if (state == __state.build.menu.stay) {
					Input__Build__Menu();
				} else if (state < __state.build.menu.stay) {
					return false;
				}
			} else {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The eraser is refused before its lesson, advances the tutorial on it and is allowed after
	/// it.
	/// </summary>
	public bool Term__Lock__Input__Toolbar__Eraser () {
		if (active) {
			if (state == __state.build.remove.stay_Eraser) {
				Input__Build__Remove__Eraser();
			} else if (state < __state.build.remove.stay_Eraser) {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// While active, only the first tile item on the select lesson is allowed.
	/// </summary>
	public bool Term__Lock__Input__Menu__Tile (GameObject Hit_Object) {
		if (active) {
			if (state == __state.build.select.stay && Hit_Object == mag.ui.menu.tile.item_Slot_Objs[0]) {
				Input__Build__Select();
			} else {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The check only applies while the dressing item area is not expanded. In that case, while
	/// active, only the back-to-game lesson may close the menu.
	/// </summary>
	public bool Term__Lock__Input__Menu__Dressing__Close () {
		if (active) {
			if (mag.ui.menu.dressing.item.expand.enable == false) {
				if (state == __state.dressing.back_Game.stay) {
					Input__Dressing__Back_Game();
				} else {
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Unlike the other checks, this one returns false when the tutorial is inactive. It returns
	/// true only while active and only for main menu buttons 1 to 5.
	/// </summary>
	public bool Term__Lock__Input__Main_Menu__Buttons (GameObject Hit_Object) {
		if (active) {
			if (
				Hit_Object == mag.ui.menu.button_1_Button_Objs[1] ||
				Hit_Object == mag.ui.menu.button_1_Button_Objs[2] ||
				Hit_Object == mag.ui.menu.button_1_Button_Objs[3] ||
				Hit_Object == mag.ui.menu.button_1_Button_Objs[4] ||
				Hit_Object == mag.ui.menu.button_1_Button_Objs[5]
			) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// While active, the world button only works on its lesson.
	/// </summary>
	public bool Term__Lock__Input__Main_Menu__World () {
		if (active) {
			if (state == __state.save.tap_World.stay) {
				Input__Save__Tap_World();
			} else {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// While active, closing the main menu only works on the last back-to-game layer.
	/// </summary>
	public bool Term__Lock__Input__Main_Menu__Close () {
		if (active) {
			if (state == __state.save.back_Game.stay_3) {
				Input__Save__Back_Game();
			} else {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// While active, closing the world menu only works on the second back-to-game layer.
	/// </summary>
	public bool Term__Lock__Input__Menu__World__Close () {
		if (active) {
			if (state == __state.save.back_Game.stay_2) {
				Input__Save__Back_Game();
			} else {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// While active, the world menu's save button only works on its lesson.
	/// </summary>
	public bool Term__Lock__Input__Menu__World__Save () {
		if (active) {
			if (state == __state.save.tap_Save.stay) {
				Input__Save__Tap_Save();
			} else {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// While active, closing the save list only works on the first back-to-game layer.
	/// </summary>
	public bool Term__Lock__Input__Menu__World__Save__Close () {
		if (active) {
			if (state == __state.save.back_Game.stay_1) {
				Input__Save__Back_Game();
			} else {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// While active, only slot 0 on the slot lesson is allowed.
	/// </summary>
	public bool Term__Lock__Input__Menu__World__Save__Slot (GameObject Hit_Object) {
		if (active) {
			if (state == __state.save.select_Slot.stay && Hit_Object == mag.ui.menu.world.data_Slot_Objs[0]) {
				Input__Save__Select_Slot();
			} else {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// While active, OK only works on its lesson. Input__Save__Tap_Ok then chooses between the
	/// confirmation and saving.
	/// </summary>
	public bool Term__Lock__Input__Menu__World__Save__Ok () {
		if (active) {
			if (state == __state.save.tap_Ok.stay) {
				Input__Save__Tap_Ok();
			} else {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// While active, the confirmation's Yes only works on the tap_Yes lesson, and it moves the
	/// tutorial to saving.
	/// </summary>
	public bool Term__Lock__Input__Menu__World__Save__Confirm__Yes () {
		if (active) {
			if (state == __state.save.tap_Yes.stay) {
				Input__Save__Tap_Yes();
			} else {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Answering No on the tap_Yes lesson moves the tutorial to saving, and Save__Success then
	/// moves it straight on to back_Game.interval_1.
	/// </summary>
	public bool Term__Lock__Input__Menu__World__Save__Confirm__No () {
		if (active) {
			if (state == __state.save.tap_Yes.stay) {
				Input__Save__Tap_Yes();
				Save__Success();
			} else {
				return false;
			}
		}
		return true;
	}
}
