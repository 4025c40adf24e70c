/*
 * Drives the title screen: a black overlay fades out, a language-specific logo pops in, a tagline
 * blinks, clouds scroll, stars rise and the background slowly cycles through seven color palettes.
 * Start runs every Init method once, and Update calls the per-feature update methods in a fixed
 * order each frame. Features hand control to each other by setting shared flags and step fields:
 * the fade enables the logo, the logo enables the text and sound, and a touch in the stay state
 * starts the exit. During the exit the camera zooms in and the logo shrinks and then fades. When
 * the logo is gone, the loading panels slide in and the main level is loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static MyExtension;

public class Title : MyBehaviour
{

	// ===== ===== ===== ===== ===== ===== ===== ===== // 変数宣言
	[Header("Objects")]
	public UIRoot[] roots;
	/// <summary>
	/// Only cameras[1] is resized by the zoom code, so this array needs at least two entries.
	/// </summary>
	public Camera[] cameras;
	public GameObject fade_Obj;
	/// <summary>
	/// Full-screen overlay whose alpha starts at 1 and is lowered every frame until the fade ends.
	/// </summary>
	public UISprite fade_Sprite;
	public GameObject[] anchor_Top_Objs;
	public GameObject[] anchor_Left_Objs;
	/// <summary>
	/// Shown at startup with its sprite alpha set to 0, so it stays active but invisible.
	/// </summary>
	public GameObject button_Hide_Obj;
	public UISprite button_Hide_Sprite;
	public GameObject loading_Root;
	public UISprite loading_Bg_Color_Sprite;
	public GameObject loading_Bg_Left_Obj;
	public GameObject loading_Bg_Right_Obj;
	public UISprite[] loading_Bg_Sprites;
	public GameObject loading_Shadow_Left_Obj;
	public GameObject loading_Shadow_Right_Obj;
	public UISprite[] loading_Shadow_Sprites;
	public GameObject loading_Top_Pivot;
	public GameObject loading_Bottom_Pivot;
	public GameObject[] loading_Left_Objs;
	public GameObject[] loading_Right_Objs;
	public UISprite loading_Circle_Sprite;
	/// <summary>
	/// Moved to minus half the screen height during UI__Init.
	/// </summary>
	public GameObject[] anchor_Bottom_Objs;
	public GameObject logo_Root;
	public GameObject logo_Pivot;
	public GameObject logo_Obj;
	public UISprite logo_Sprite;
	public GameObject text_Obj;
	public UISprite text_Sprite;
	public GameObject cloud_Root;
	public GameObject cloud_Loop_Obj;
	public GameObject star_Root;
	public GameObject star_Prefab;
	public UISprite bg_Color_Sprite;
	public UISprite bg_Shader_Sprite;
	public UISprite bg_Shadow_Sprite;

	/// <summary>
	/// Holds one of the four __State values; Input__Began compares it against stay before it starts
	/// the exit.
	/// </summary>
	[NonSerialized] public int state;
	/// <summary>
	/// Each field gets a distinct value from State__Init. The comparisons use equality only, so the
	/// numbers matter only in that they differ.
	/// </summary>
	public class __State
	{
		public int startup;
		public int stay;
		public int hide;
		public int start;
	}
	public __State __state = new __State();

	/// <summary>
	/// Zoom animation for cameras[1]: a linear curve from the current orthographic size to a
	/// target, played over time seconds and sampled with timer.
	/// </summary>
	public class _Camera
	{
		public bool active;
		public float timer;
		public class _Time
		{
			/// <summary>
			/// The intro zoom lasts 1.2 seconds and the exit zoom lasts 1 second.
			/// </summary>
			public readonly float start = 1.2f;
			public readonly float end = 1f;
		}
		public _Time _time = new _Time();
		public float time;
		public class Size
		{
			/// <summary>
			/// Orthographic sizes: the intro goes from 0.5 up to 1.0, and the exit goes from the
			/// current size down to 0.1, which reads as zooming in.
			/// </summary>
			public readonly float start = 0.5f;
			public readonly float standard = 1.0f;
			public readonly float end = 0.1f;
		}
		public Size size = new Size();
		public AnimationCurve anim_Size;
	}
	public _Camera _camera = new _Camera();

	public class Fade
	{
		public bool is_Active;
		/// <summary>
		/// The overlay alpha falls by TiMe of this value each frame, starting from 1.
		/// </summary>
		public readonly float speed = 1f;
	}
	public Fade fade = new Fade();

	/// <summary>
	/// Two-step sequence: in start the panels slide and fade in, and in end the next level is
	/// loaded once.
	/// </summary>
	public class Loading
	{
		public bool active;
		public int step;
		public class _Step
		{
			public int start;
			public int end;
		}
		public _Step _step = new _Step();
		public float timer;
		/// <summary>
		/// The slide and fade-in both last 0.25 seconds.
		/// </summary>
		public readonly float time = 0.25f;
		public class Wood
		{
			public class Positions
			{
				/// <summary>
				/// Vertical distance the top and bottom pivots start from, at +43 and -43, before
				/// sliding to 0.
				/// </summary>
				public readonly float outside = 43f;
			}
			public Positions positions = new Positions();
		}
		public Wood wood = new Wood();
		public class Circle
		{
			public string sprite_Name = "Loading_Circle_Light";
		}
		public Circle circle = new Circle();
		public class Anim
		{
			public AnimationCurve position;
			public AnimationCurve alpha;
		}
		public Anim anim = new Anim();
		/// <summary>
		/// The shadow sprites end at 30% of the background alpha.
		/// </summary>
		public readonly float shadow_Alpha = 0.3f;
	}
	public Loading loading = new Loading();

	public class Logo
	{
		public bool is_Active;
		public int step;
		/// <summary>
		/// Sub-step of the start step: 0 shrinks the logo, 1 grows and fades it.
		/// </summary>
		public int step_Second;
		public float timer;
		public class Sprite_Name
		{
			public readonly string arabic = "Title_Logo_Arabic";
			public readonly string chinese = "Title_Logo_Chinese";
			public readonly string english = "Title_Logo_English";
			public readonly string hebrew = "Title_Logo_Hebrew";
			public readonly string hindi = "Title_Logo_Hindi";
			public readonly string japanese = "Title_Logo_Japanese";
			public readonly string korean = "Title_Logo_Korean";
			public readonly string norwegian = "Title_Logo_Norwegian";
			public readonly string russian = "Title_Logo_Russian";
			public readonly string thai = "Title_Logo_Thai";
		}
		public Sprite_Name sprite_Name = new Sprite_Name();
		public class _Step
		{
			public int to_Appear;
			public int appear;
			public int stay;
			public int start;
		}
		public _Step _step = new _Step();
		public class _Time
		{
			public readonly float to_Appear = 0.1f;
		}
		public _Time _time = new _Time();
		public class Scale_Speed
		{
			/// <summary>
			/// Scale change per unit of TiMe; from scale 0, the appear step reaches 1 after TiMe
			/// totals 0.25.
			/// </summary>
			public readonly float appear = 4f;
			public readonly float start_Game = 4f;
		}
		public Scale_Speed scale_Speed = new Scale_Speed();
		/// <summary>
		/// Scale the logo shrinks to before it grows and fades during the exit.
		/// </summary>
		public readonly float scale_Down = 0.8f;
		public readonly float alpha_Speed = 3f;
		/// <summary>
		/// Largest amount removed from the logo scale on short screens; it is scaled by how far the
		/// screen height falls below _Screen._height.max.
		/// </summary>
		public readonly float scale_Offset = 0.15f;
	}
	public Logo logo = new Logo();

	/// <summary>
	/// Tagline that blinks in a loop (fade in, hold 2 seconds, fade out) until the exit step fades
	/// it out faster.
	/// </summary>
	public class Text
	{
		public bool is_Active;
		public int step;
		public class _Step
		{
			public int appear;
			public int stay;
			public int disappear;
			public int start;
		}
		public _Step _step = new _Step();
		public readonly float time = 2f;
		public float timer;
		public float alpha;
		public class Alpha_Speed
		{
			public readonly float standard = 1f;
			/// <summary>
			/// Used only in the start step, so the exit fade-out runs at twice the blinking speed.
			/// </summary>
			public readonly float disappear = 2f;
		}
		public Alpha_Speed alpha_Speed = new Alpha_Speed();
		public class Position
		{
			/// <summary>
			/// Base y of the tagline, pushed up by up to offset units on short screens.
			/// </summary>
			public float standard = -57f;
			public float offset = 11f;
		}
		public Position position = new Position();
		public class Sprite_Name
		{
			public readonly string arabic = "Title_Text_Arabic";
			public readonly string chinese_Simplified = "Title_Text_Chinese_Simplified";
			public readonly string chinese_Traditional = "Title_Text_Chinese_Traditional";
			public readonly string czech = "Title_Text_Czech";
			public readonly string danish = "Title_Text_Danish";
			public readonly string dutch = "Title_Text_Dutch";
			public readonly string english = "Title_Text_English";
			public readonly string finnish = "Title_Text_Finnish";
			public readonly string french = "Title_Text_French";
			public readonly string german = "Title_Text_German";
			public readonly string greek = "Title_Text_Greek";
			public readonly string hebrew = "Title_Text_Hebrew";
			public readonly string hindi = "Title_Text_Hindi";
			public readonly string indonesian = "Title_Text_Indonesian";
			public readonly string italian = "Title_Text_Italian";
			public readonly string japanese = "Title_Text_Japanese";
			public readonly string korean = "Title_Text_Korean";
			public readonly string malaysian = "Title_Text_Malaysian";
			public readonly string norwegian = "Title_Text_Norwegian";
			public readonly string polish = "Title_Text_Polish";
			public readonly string portuguese_Brazil = "Title_Text_Portuguese_Brazil";
			public readonly string portuguese_Portugal = "Title_Text_Portuguese_Portugal";
			public readonly string russian = "Title_Text_Russian";
			public readonly string spanish_Latin_America = "Title_Text_Spanish_Latin_America";
			public readonly string spanish_Spain = "Title_Text_Spanish_Spain";
			public readonly string swedish = "Title_Text_Swedish";
			public readonly string thai = "Title_Text_Thai";
			public readonly string turkish = "Title_Text_Turkish";
			public readonly string ukranian = "Title_Text_Ukranian";
			public readonly string vietnamese = "Title_Text_Vietnamese";
		}
		public Sprite_Name sprite_Name = new Sprite_Name();
	}
	public Text text = new Text();

	public class __Sound
	{
		public class Volume
		{
			public readonly float bgm = 0.8f;
			public readonly float se_Tile_Add = 1;
			public readonly float se_Tap = 0.1f;
		}
		public Volume volume = new Volume();
	}
	public __Sound __sound = new __Sound();

	/// <summary>
	/// The cloud strip starts at x -10, moves right at 5 units per second, and wraps back by lenght
	/// each time it reaches lenght.
	/// </summary>
	public class Cloud
	{
		public readonly float position_X_Start = -10f;
		public readonly float speed = 5f;
		public readonly float lenght = 447f;
		public readonly float position_Y_Offset = 3f;
	}
	public Cloud cloud = new Cloud();

	/// <summary>
	/// Shared spawn settings for the rising stars. The x range is split into step_Length columns
	/// that are visited in turn, and steps keeps one sprite-variant counter per column.
	/// </summary>
	public class _Star
	{
		/// <summary>
		/// Number of hidden stars built at startup, so most spawns reuse a pooled star instead of
		/// instantiating one.
		/// </summary>
		public readonly int init_Number = 50;
		public int step;
		/// <summary>
		/// Number of x columns; it also sizes the steps array.
		/// </summary>
		public readonly int step_Length = 4;
		public int[] steps;
		/// <summary>
		/// Upper bound passed to Add_Loop when a column's sprite-variant counter advances.
		/// </summary>
		public readonly int steps_Length = 5;
		public float timer;
		/// <summary>
		/// A new star is activated every 0.2 seconds.
		/// </summary>
		public readonly float time = 0.2f;
		public class Position
		{
			public class X
			{
				/// <summary>
				/// range is half the screen width minus offset; part is one column's width, which
				/// is 2 * range / step_Length.
				/// </summary>
				public float range;
				public float part;
				public readonly float offset = 5f;
			}
			public X x = new X();
			public class Y
			{
				/// <summary>
				/// Stars spawn at y 0 and are hidden once their y reaches 120.
				/// </summary>
				public readonly float end = 120f;
				public class Speed
				{
					public readonly float min = 5f;
					public readonly float max = 10f;
				}
				public Speed speed = new Speed();
			}
			public Y y = new Y();
		}
		public Position position = new Position();
		public class Rotate
		{
			public class Speed
			{
				public readonly float min = 180f;
				public readonly float max = 360f;
			}
			public Speed speed = new Speed();
		}
		public Rotate rotate = new Rotate();
		public class Scale
		{
			/// <summary>
			/// Each star gets a random uniform scale between 0.7 and 1.
			/// </summary>
			public readonly float min = 0.7f;
		}
		public Scale scale = new Scale();
		public readonly string sprite_Name = "Title_Star";
	}
	public _Star _star = new _Star();
	/// <summary>
	/// Per-instance state of one pooled star: its object, sprite, active flag, upward speed and
	/// spin.
	/// </summary>
	public class Star
	{
		public GameObject obj;
		public UISprite sprite;
		public bool active;
		public class Movement
		{
			public float speed;
		}
		public Movement movement = new Movement();
		public class Rotate
		{
			public int direction;
			public float speed;
		}
		public Rotate rotate = new Rotate();
	}
	/// <summary>
	/// Pool of stars. Inactive entries are reused before the list grows.
	/// </summary>
	List<Star> stars = new List<Star>();
	public Star star = new Star();

	/// <summary>
	/// Background cycling state. step indexes bgs, timer counts toward the next change, and
	/// animation holds the cross-fade curves.
	/// </summary>
	public class _Bg
	{
		public int step;
		public int[] steps;
		public float timer;
		/// <summary>
		/// Seconds between palette changes. Each change then cross-fades over animation.time, which
		/// is 1 second.
		/// </summary>
		public readonly float time = 29.668665f;
		public class Animation
		{
			public bool active;
			public class Id
			{
				public int _color;
				public int shader;
				public int shadow;
			}
			public Id id = new Id();
			/// <summary>
			/// Indexed as anims[id][channel]: one curve for each of the red, green and blue
			/// channels of the color, shader and shadow sprites.
			/// </summary>
			public AnimationCurve[][] anims;
			public float timer;
			public readonly float time = 1.0f;
		}
		public Animation animation = new Animation();
	}
	public _Bg _bg = new _Bg();
	/// <summary>
	/// One palette: the colors for the color, shader and shadow background sprites.
	/// </summary>
	public class Background
	{
		public Color _color;
		public Color shader;
		public Color shadow;
	}
	public Background background = new Background();
	/// <summary>
	/// Seven palettes filled in Background__Init__Bg_, indexed by _bg.step.
	/// </summary>
	Background[] bgs;



	// ===== ===== ===== ===== ===== ===== ===== ===== // 処理の流れ

	void Awake()
	{
		// Awake runs before Start, so this global check happens before any of this screen's Init
		// methods.
		Global.Inited__Check();
	}

	void Start()
	{
		Init();
	}

	void Update()
	{
		_Update();
	}



	// ===== ===== ===== ===== ===== ===== ===== ===== // 処理

	void Init()
	{
		// State is set first, and Camera__Init fits the UI roots before UI__Init reads the screen
		// size to place the anchors. Background__Init must run before the first Update, because
		// Background__Update reads _bg.steps.
		State__Init();
		Camera__Init();
		UI__Init();
		Fade__Init();
		Loading__Init();
		Logo__Init();
		Text__Init();
		Cloud__Init();
		Star__Init();
		// Builds the palettes, the curve arrays and the steps array that Background__Update relies
		// on.
		Background__Init();
	}

	void _Update()
	{
		// Input runs first, so a state change from a touch is seen by the camera, logo and text
		// updates in the same frame.
		Input__Update();
		Camera__Update();
		Fade__Update();
		Loading__Update();
		Logo__Update();
		Text__Update();
		Cloud__Update();
		Star__Update();
		Background__Update();
		// Sound is updated last, after this frame's Play or Fade calls made through the logo and
		// input paths.
		_Sound._Update();
	}



	// ===== ===== ===== ===== ===== ===== ===== ===== // Init

	// ----- ----- ----- ----- ----- State関連 ----- ----- ----- ----- ----- //

	//--------------------------------------------------
	// <summary>
	// State初期化。
	/// </summary>
	//--------------------------------------------------
	void State__Init()
	{
		// The counter starts at -1 and is passed to Order for each step in turn, so the four
		// states get their values in the listed order.
		int i = -1;
		Order(ref i, ref __state.startup);
		Order(ref i, ref __state.stay);
		Order(ref i, ref __state.hide);
		Order(ref i, ref __state.start);

		// The screen starts in startup. Touch input is ignored until the logo finishes appearing
		// and moves state to stay.
		Set(ref state, __state.startup);
	}



	// ----- ----- ----- ----- ----- Camera関連 ----- ----- ----- ----- ----- //

	//--------------------------------------------------
	// <summary>
	// Camera初期化。
	/// </summary>
	//--------------------------------------------------
	void Camera__Init()
	{
		// UI調整
		for (int i = 0; i < roots.Length; i++)
		{
			// Fits each UI root to the screen before any positions derived from the screen size
			// are used.
			_Screen.Root_Fit(roots[i]);
		}

		// スタート用設定
		cameras[1].orthographicSize = _camera.size.start;
		// Intro zoom: the curve runs from 0.5 at time 0 to 1.0 at 1.2 seconds. At 0.6 seconds, for
		// example, it gives 0.75.
		Set(ref _camera.time, _camera._time.start);
		_camera.anim_Size = AnimationCurve.Linear
		(
			0f
			, cameras[1].orthographicSize
			, _camera.time
			, _camera.size.standard
		);
		Zero(ref _camera.timer);
		True(ref _camera.active);
	}

	//--------------------------------------------------
	// <summary>
	// Camera終了処理。
	/// </summary>
	//--------------------------------------------------
	void Camera__End()
	{
		// 終了用設定
		Set(ref _camera.time, _camera._time.end);
		// Starts from the camera's current size, so if the intro zoom is still running, the exit
		// zoom continues smoothly from wherever it stopped.
		_camera.anim_Size = AnimationCurve.Linear
		(
			0f
			, cameras[1].orthographicSize
			, _camera.time
			, _camera.size.end
		);
		Zero(ref _camera.timer);
		True(ref _camera.active);
	}

	//--------------------------------------------------
	// <summary>
	// Camera更新。
	/// </summary>
	//--------------------------------------------------
	void Camera__Update()
	{
		// Runs for both the intro and exit zooms; only the curve and duration differ between them.
		if (_camera.active)
		{
			if (Term_Timer(ref _camera.timer, _camera.time))
			{
				False(ref _camera.active);
				// On the frame the timer completes, the size is set to the curve's value at the
				// full duration, so it lands exactly on the target.
				cameras[1].orthographicSize = _camera.anim_Size.Evaluate(_camera.time);
				return;
			}

			cameras[1].orthographicSize = _camera.anim_Size.Evaluate(_camera.timer);
		}
	}



	// ----- ----- ----- ----- ----- UI関連 ----- ----- ----- ----- ----- //

	//--------------------------------------------------
	// <summary>
	// UI初期化。
	/// </summary>
	//--------------------------------------------------
	void UI__Init()
	{
		// アンカー調整
		int cs_hi = 0;
		// Top anchors are placed at half of the height returned by _Screen.Height_Get, while
		// bottom anchors use _Screen.height directly.
		_Screen.Height_Get(ref cs_hi);
		float hi_half = Half(cs_hi);
		PosSetsY(anchor_Top_Objs, hi_half);
		PosSetsY(anchor_Bottom_Objs, Opposite(Half(_Screen.height)));

		int cs_wi = 0;
		_Screen.Width_Get(ref cs_wi);
		// Left anchors are placed at minus half the width from _Screen.Width_Get, which is the
		// left screen edge when the origin is centered.
		float offset = Opposite(Half(cs_wi));
		PosSetsX(anchor_Left_Objs, offset);

		// HideBtn
		True(button_Hide_Obj);
		Sprite_Alpha(ref button_Hide_Sprite, 0f);
	}



	// ----- ----- ----- ----- ----- Fade関連 ----- ----- ----- ----- ----- //

	//--------------------------------------------------
	// <summary>
	// Fade初期化。
	/// </summary>
	//--------------------------------------------------
	void Fade__Init()
	{
		// The overlay starts fully opaque and is switched off when its alpha reaches 0.
		True(ref fade.is_Active);
		True(fade_Obj);
		Sprite_Alpha(ref fade_Sprite, 1f);
	}

	//--------------------------------------------------
	// <summary>
	// Fade更新。
	/// </summary>
	//--------------------------------------------------
	void Fade__Update()
	{
		if (fade.is_Active)
		{
			// The new alpha is computed before it is applied, so the branch below can detect the
			// crossing of zero.
			float alpha = fade_Sprite.alpha - TiMe(fade.speed);

			// 進行
			if (alpha > 0f)
			{
				Sprite_Alpha(ref fade_Sprite, alpha);
			}
			// 終了
			else
			{
				// Ending the fade is the only place the logo is activated, so the whole title
				// sequence starts from here.
				False(ref fade.is_Active);
				False(fade_Obj);

				True(ref logo.is_Active);
			}
		}
	}



	// ----- ----- ----- ----- ----- 仮Loading関連 ----- ----- ----- ----- ----- //

	//--------------------------------------------------
	// <summary>
	// 仮Loading初期化。
	/// </summary>
	//--------------------------------------------------
	void Loading__Init()
	{
		// The step values must exist before loading.step is set to loading._step.start below.
		Loading__Init__Step();
		// Position curve from 43 down to 0 over 0.25 seconds. At 0.125 seconds it gives 21.5, so
		// the top pivot sits at 21.5 and the bottom pivot at -21.5.
		loading.anim.position = AnimationCurve.Linear
		(
			0f
			, loading.wood.positions.outside
			, loading.time
			, 0f
		);
		// Alpha curve from 0 to 1 over the same 0.25 seconds. At 0.125 seconds the backgrounds are
		// at 0.5 and the shadows at 0.5 * 0.3 = 0.15.
		loading.anim.alpha = AnimationCurve.Linear
		(
			0f
			, 0f
			, loading.time
			, 1f
		);

		// The left and right panels are pinned to the screen edges at minus and plus half the
		// width.
		PosSetX(loading_Bg_Left_Obj, Opposite(Half(_Screen.width)));
		PosSetX(loading_Bg_Right_Obj, Half(_Screen.width));
		PosSetX(loading_Shadow_Left_Obj, Opposite(Half(_Screen.width)));
		PosSetX(loading_Shadow_Right_Obj, Half(_Screen.width));

		// The color strip is 2 units wider than the screen.
		loading_Bg_Color_Sprite.width = _Screen.width + 2;
		// loading_Right_Objs is indexed with the left array's counter, so it needs at least as
		// many entries as loading_Left_Objs.
		for (int i = 0; i < loading_Left_Objs.Length; i++)
		{
			PosSetX(loading_Left_Objs[i], Opposite(Half(_Screen.width)));
			PosSetX(loading_Right_Objs[i], Half(_Screen.width));
		}

		// Loading stays hidden and inactive until the logo's exit animation calls
		// Loading__Activate.
		False(loading_Root);
		False(ref loading.active);
		Set(ref loading.step, loading._step.start);
		Zero(ref loading.timer);
	}

	/// <summary>
	/// Gives the two loading steps their values in order, start then end.
	/// </summary>
	void Loading__Init__Step()
	{
		int i = -1;
		Order(ref i, ref loading._step.start);
		Order(ref i, ref loading._step.end);
	}

	/// <summary>
	/// Resets the panels to their outside positions with alpha 0 before enabling the update, so the
	/// first animated frame starts from the curve's start values.
	/// </summary>
	void Loading__Activate()
	{
		True(loading_Root);
		PosSetY(loading_Top_Pivot, loading.wood.positions.outside);
		PosSetY(loading_Bottom_Pivot, Opposite(loading.wood.positions.outside));
		Sprite_Refresh(ref loading_Circle_Sprite, loading.circle.sprite_Name);
		Sprites_Alpha(ref loading_Bg_Sprites, 0f);
		Sprites_Alpha(ref loading_Shadow_Sprites, 0f);
		Sprite_Alpha(ref loading_Circle_Sprite, 0f);

		True(ref loading.active);
	}

	//--------------------------------------------------
	// <summary>
	// 仮Loading更新。
	/// </summary>
	//--------------------------------------------------
	void Loading__Update()
	{
		if (loading.active)
		{
			// 進行
			if (loading.step == loading._step.start)
			{
				// When the slide finishes, the final positions and alphas are set directly instead
				// of sampling the curve.
				if (Term_Timer(ref loading.timer, loading.time))
				{
					PosZeroY(loading_Top_Pivot);
					PosZeroY(loading_Bottom_Pivot);
					Sprites_Alpha(ref loading_Bg_Sprites, 1f);
					Sprites_Alpha(ref loading_Shadow_Sprites, loading.shadow_Alpha);

					Set(ref loading.step, loading._step.end);
				}
				else
				{
					// The bottom pivot mirrors the top pivot, so both panels close toward the
					// center together.
					PosSetY(loading_Top_Pivot, loading.anim.position.Evaluate(loading.timer));
					PosSetY(loading_Bottom_Pivot, Opposite(loading.anim.position.Evaluate(loading.timer)));
					Sprites_Alpha(ref loading_Bg_Sprites, loading.anim.alpha.Evaluate(loading.timer));
					Sprites_Alpha(ref loading_Shadow_Sprites, loading.anim.alpha.Evaluate(loading.timer) * loading.shadow_Alpha);
				}
			}
			// 終了
			else if (loading.step == loading._step.end)
			{
				// The step moves past end before the level load, so neither branch matches again
				// and the load is requested only once.
				loading.step++;

				// シーン遷移
				Global.Application_Load_Level(Global._application_Level.main);
			}
		}
	}



	// ----- ----- ----- ----- ----- Logo関連 ----- ----- ----- ----- ----- //

	//--------------------------------------------------
	// <summary>
	// Logo初期化。
	/// </summary>
	//--------------------------------------------------
	void Logo__Init()
	{
		// Step values are assigned before logo.step is set to to_Appear below.
		Logo__Init__Step();
		Logo__Localize();

		False(ref logo.is_Active);
		Set(ref logo.step, logo._step.to_Appear);
		Zero(ref logo.timer);

		// Only screens shorter than _Screen._height.max shrink the logo. For example, a height
		// halfway between standard and max gives rate 0.5, an offset of 0.15 * 0.5 = 0.075, and a
		// pivot scale of 0.925.
		if (_Screen.height < _Screen._height.max)
		{
			float rate = (_Screen._height.max - _Screen.height) / (_Screen._height.max - _Screen._height.standard);
			float scale_Offset = logo.scale_Offset * rate;
			ScaleSet(logo_Pivot, 1f - scale_Offset);
		}

		// The logo object stays hidden until the 0.1-second wait in the to_Appear step ends.
		False(logo_Obj);
	}

	void Logo__Init__Step()
	{
		int i = -1;
		Order(ref i, ref logo._step.to_Appear);
		Order(ref i, ref logo._step.appear);
		Order(ref i, ref logo._step.stay);
		Order(ref i, ref logo._step.start);
	}

	/// <summary>
	/// Picks the logo image from the language setting. Both Chinese variants share one logo, both
	/// Japanese variants share one, Ukrainian uses the Russian logo, and any language not listed
	/// falls back to English.
	/// </summary>
	void Logo__Localize()
	{
		if (Global.setting.language == _Language.type.arabic.id)
		{
			Sprite_Refresh(ref logo_Sprite, logo.sprite_Name.arabic);
		}
		else if (Global.setting.language == _Language.type.chinese_Simplified.id || Global.setting.language == _Language.type.chinese_Traditional.id)
		{
			Sprite_Refresh(ref logo_Sprite, logo.sprite_Name.chinese);
		}
		else if (Global.setting.language == _Language.type.hebrew.id)
		{
			Sprite_Refresh(ref logo_Sprite, logo.sprite_Name.hebrew);
		}
		else if (Global.setting.language == _Language.type.hindi.id)
		{
			Sprite_Refresh(ref logo_Sprite, logo.sprite_Name.hindi);
		}
		else if (Global.setting.language == _Language.type.japanese__Kanji.id || Global.setting.language == _Language.type.japanese__Hiragana.id)
		{
			Sprite_Refresh(ref logo_Sprite, logo.sprite_Name.japanese);
		}
		else if (Global.setting.language == _Language.type.korean.id)
		{
			Sprite_Refresh(ref logo_Sprite, logo.sprite_Name.korean);
		}
		else if (Global.setting.language == _Language.type.norwegian.id)
		{
			Sprite_Refresh(ref logo_Sprite, logo.sprite_Name.norwegian);
		}
		else if (Global.setting.language == _Language.type.russian.id || Global.setting.language == _Language.type.ukranian.id)
		{
			Sprite_Refresh(ref logo_Sprite, logo.sprite_Name.russian);
		}
		else if (Global.setting.language == _Language.type.thai.id)
		{
			Sprite_Refresh(ref logo_Sprite, logo.sprite_Name.thai);
		}
		else
		{
			Sprite_Refresh(ref logo_Sprite, logo.sprite_Name.english);
		}
	}

	//--------------------------------------------------
	// <summary>
	// Logo更新。
	/// </summary>
	//--------------------------------------------------
	void Logo__Update()
	{
		if (logo.is_Active)
		{
			// 待機
			if (logo.step == logo._step.to_Appear)
			{
				// After the 0.1-second wait, the logo is shown at scale 0 so it can grow in the
				// appear step.
				if (Term_Timer(ref logo.timer, logo._time.to_Appear))
				{
					Set(ref logo.step, logo._step.appear);
					True(logo_Obj);
					ScaleSet(logo_Obj, 0f);
				}
			}
			// 出現
			else if (logo.step == logo._step.appear)
			{
				// Scale grows from its current x value. It is clamped to exactly 1 in the else
				// branch when this frame would reach or pass 1.
				float scale = ScaleX(logo_Obj) + TiMe(logo.scale_Speed.appear);

				// 進行
				if (scale < 1f)
				{
					ScaleSet(logo_Obj, scale);
				}
				// 終了
				else
				{
					Set(ref logo.step, logo._step.stay);
					// Reaching stay is what allows Input__Began to accept a touch. Text and sound
					// start in the same frame.
					Set(ref state, __state.stay);
					ScaleSet(logo_Obj, 1f);

					Text__Activate();
					Sound__Activate();
				}
			}
			// 開始
			else if (logo.step == logo._step.start)
			{
				// 縮小
				if (logo.step_Second == 0)
				{
					// Shrinks at 4 per unit of TiMe until it would reach 0.8, then snaps to 0.8
					// and moves to the grow-and-fade sub-step.
					float scale = ScaleX(logo_Obj) - TiMe(logo.scale_Speed.start_Game);

					// 進行
					if (scale > logo.scale_Down)
					{
						ScaleSet(logo_Obj, scale);
					}
					// 終了
					else
					{
						logo.step_Second++;
						ScaleSet(logo_Obj, logo.scale_Down);
					}
				}
				// 拡大
				else if (logo.step_Second == 1)
				{
					// The scale is not capped here. The logo keeps growing until its alpha, which
					// falls at 3 per unit of TiMe, drops to 0.
					float scale = ScaleX(logo_Obj) + TiMe(logo.scale_Speed.start_Game);
					ScaleSet(logo_Obj, scale);

					float alpha = logo_Sprite.alpha - TiMe(logo.alpha_Speed);

					// 進行
					if (alpha > 0f)
					{
						Sprite_Alpha(ref logo_Sprite, alpha);
					}
					// 終了
					else
					{
						// シーン切り替え
						logo.step++;
						// logo.step moves past start so no branch runs again, and the hidden logo
						// hands off to the loading panels.
						False(logo_Obj);

						Loading__Activate();
					}
				}
			}
		}
	}

	/// <summary>
	/// Called from Input__Began. It restores full scale and alpha and clears the sub-step, so the
	/// exit animation starts the same way even if the appear step had been cut short.
	/// </summary>
	void Logo__Start()
	{
		Set(ref logo.step, logo._step.start);
		Zero(ref logo.step_Second);
		ScaleSet(logo_Obj, 1f);
		Sprite_Alpha(ref logo_Sprite, 1f);
	}



	// ----- ----- ----- ----- ----- Text関連 ----- ----- ----- ----- ----- //

	//--------------------------------------------------
	// <summary>
	// Text初期化。
	/// </summary>
	//--------------------------------------------------
	void Text__Init()
	{
		// Text__Position and Text__Sprite run once at startup, so language or screen-size changes
		// after that are not picked up here.
		Text__Init__Step();
		Text__Position();
		Text__Sprite();

		False(ref text.is_Active);
		// The text starts in appear but stays idle, because is_Active stays false until
		// Text__Activate.
		Set(ref text.step, text._step.appear);
		Zero(ref text.timer);
		False(text_Obj);
	}

	void Text__Init__Step()
	{
		int i = -1;
		Order(ref i, ref text._step.appear);
		Order(ref i, ref text._step.stay);
		Order(ref i, ref text._step.disappear);
		Order(ref i, ref text._step.start);
	}

	void Text__Position()
	{
		// Uses the same rate as the logo. With rate 0.5, the text moves from -57 to -57 + 11 * 0.5
		// = -51.5.
		if (_Screen.height < _Screen._height.max)
		{
			float rate = (_Screen._height.max - _Screen.height) / (_Screen._height.max - _Screen._height.standard);
			float offset = text.position.standard + text.position.offset * rate;
			PosSetY(text_Obj, offset);
		}
	}

	/// <summary>
	/// Chooses the tagline sprite from the language setting. The first matching branch wins, and
	/// English is kept when nothing matches.
	/// </summary>
	void Text__Sprite()
	{
		string name = text.sprite_Name.english;
		if (Global.setting.language == _Language.type.arabic.id)
		{
			Set(ref name, text.sprite_Name.arabic);
		}
		else if (Global.setting.language == _Language.type.chinese_Simplified.id)
		{
			Set(ref name, text.sprite_Name.chinese_Simplified);
		}
		else if (Term_Language_Chinese_Traditional())
		{
			Set(ref name, text.sprite_Name.chinese_Traditional);
		}
		else if (Global.setting.language == _Language.type.czech.id)
		{
			Set(ref name, text.sprite_Name.czech);
		}
		else if (Global.setting.language == _Language.type.danish.id)
		{
			Set(ref name, text.sprite_Name.danish);
		}
		else if (Global.setting.language == _Language.type.dutch.id)
		{
			Set(ref name, text.sprite_Name.dutch);
		}
		else if (Global.setting.language == _Language.type.english.id)
		{
			Set(ref name, text.sprite_Name.english);
		}
		else if (Global.setting.language == _Language.type.finnish.id)
		{
			Set(ref name, text.sprite_Name.finnish);
		}
		else if (Global.setting.language == _Language.type.french.id)
		{
			Set(ref name, text.sprite_Name.french);
		}
		else if (Global.setting.language == _Language.type.german.id)
		{
			Set(ref name, text.sprite_Name.german);
		}
		else if (Global.setting.language == _Language.type.greek.id)
		{
			Set(ref name, text.sprite_Name.greek);
		}
		else if (Global.setting.language == _Language.type.hebrew.id)
		{
			Set(ref name, text.sprite_Name.hebrew);
		}
		else if (Global.setting.language == _Language.type.hindi.id)
		{
			Set(ref name, text.sprite_Name.hindi);
		}
		else if (Global.setting.language == _Language.type.indonesian.id)
		{
			Set(ref name, text.sprite_Name.indonesian);
		}
		else if (Global.setting.language == _Language.type.italian.id)
		{
			Set(ref name, text.sprite_Name.italian);
		}
		else if (Term_Language_Japanese())
		{
			Set(ref name, text.sprite_Name.japanese);
		}
		else if (Global.setting.language == _Language.type.korean.id)
		{
			Set(ref name, text.sprite_Name.korean);
		}
		else if (Global.setting.language == _Language.type.malaysian.id)
		{
			Set(ref name, text.sprite_Name.malaysian);
		}
		else if (Global.setting.language == _Language.type.norwegian.id)
		{
			Set(ref name, text.sprite_Name.norwegian);
		}
		else if (Global.setting.language == _Language.type.polish.id)
		{
			Set(ref name, text.sprite_Name.polish);
		}
		else if (Global.setting.language == _Language.type.portuguese__Brazil.id)
		{
			Set(ref name, text.sprite_Name.portuguese_Brazil);
		}
		else if (Global.setting.language == _Language.type.portuguese__Portugal.id)
		{
			Set(ref name, text.sprite_Name.portuguese_Portugal);
		}
		else if (Global.setting.language == _Language.type.russian.id)
		{
			Set(ref name, text.sprite_Name.russian);
		}
		else if (Global.setting.language == _Language.type.spanish__Latin_America.id)
		{
			Set(ref name, text.sprite_Name.spanish_Latin_America);
		}
		else if (Global.setting.language == _Language.type.spanish__Spain.id)
		{
			Set(ref name, text.sprite_Name.spanish_Spain);
		}
		else if (Global.setting.language == _Language.type.swedish.id)
		{
			Set(ref name, text.sprite_Name.swedish);
		}
		else if (Global.setting.language == _Language.type.thai.id)
		{
			Set(ref name, text.sprite_Name.thai);
		}
		else if (Global.setting.language == _Language.type.turkish.id)
		{
			Set(ref name, text.sprite_Name.turkish);
		}
		else if (Global.setting.language == _Language.type.ukranian.id)
		{
			Set(ref name, text.sprite_Name.ukranian);
		}
		else if (Global.setting.language == _Language.type.vietnamese.id)
		{
			Set(ref name, text.sprite_Name.vietnamese);
		}

		// The chosen name is applied once after all the branches.
		Sprite_Refresh(ref text_Sprite, name);
	}

	/// <summary>
	/// Starts the blink loop from alpha 0 at the appear step set in Text__Init.
	/// </summary>
	void Text__Activate()
	{
		True(ref text.is_Active);
		True(text_Obj);
		text.alpha = 0f;
		Sprite_Alpha(ref text_Sprite, text.alpha);
	}

	//--------------------------------------------------
	// <summary>
	// Text更新。
	/// </summary>
	//--------------------------------------------------
	void Text__Update()
	{
		if (text.is_Active)
		{
			// 出現
			if (text.step == text._step.appear)
			{
				// Fade-in is clamped at 1, and the hold timer is reset so the 2-second stay starts
				// fresh.
				text.alpha += TiMe(text.alpha_Speed.standard);

				// 終了
				if (text.alpha >= 1f)
				{
					Set(ref text.step, text._step.stay);
					Zero(ref text.timer);
					One(ref text.alpha);
				}

				Sprite_Alpha(ref text_Sprite, text.alpha);
			}
			// 待機
			else if (text.step == text._step.stay)
			{
				// The tagline is held fully visible until the 2-second timer completes.
				if (Term_Timer(ref text.timer, text.time))
				{
					Set(ref text.step, text._step.disappear);
				}
			}
			// 消失
			else if (text.step == text._step.disappear)
			{
				// Fade-out also uses the standard speed. Reaching 0 returns to appear, so the text
				// blinks until a touch sets the start step.
				text.alpha -= TiMe(text.alpha_Speed.standard);

				// 終了
				if (text.alpha <= 0f)
				{
					Set(ref text.step, text._step.appear);
					Zero(ref text.alpha);
				}

				Sprite_Alpha(ref text_Sprite, text.alpha);
			}
			// 開始
			else if(text.step == text._step.start)
			{
				// The exit fade uses the faster disappear speed and can start from any alpha,
				// because Input__Began changes the step directly.
				text.alpha -= TiMe(text.alpha_Speed.disappear);

				// 終了
				if (text.alpha <= 0f)
				{
					// 次の処理へ

					text.step++;
					// step++ moves past start, so no branch matches again and the text stays at
					// alpha 0.
					Zero(ref text.alpha);
				}

				Sprite_Alpha(ref text_Sprite, text.alpha);
			}
		}
	}



	// ----- ----- ----- ----- ----- Sound関連 ----- ----- ----- ----- ----- //

	void Sound__Activate()
	{
		// Plays one sound effect, then the title music, the moment the logo finishes appearing.
		_Sound.Play(_Sound._id.se.tile_Add, __sound.volume.se_Tile_Add);
		_Sound.Play(_Sound._id.bgm.title, __sound.volume.bgm, true);
	}



	// ----- ----- ----- ----- ----- 雲関連 ----- ----- ----- ----- ----- //

	void Cloud__Init()
	{
		// The loop strip starts at x -10. Cloud__Update moves it right from there.
		PosSetX(cloud_Loop_Obj, cloud.position_X_Start);

		// For right-to-left languages, the whole cloud group is mirrored by flipping its x scale.
		if (Term_Language_Align_Right())
		{
			ScaleSetX(cloud_Root, -1f);
		}

		// There is no height check here: rate is 0 at max height, 1 at standard height, and
		// negative above max, which moves the clouds below their base y.
		float rate = (_Screen._height.max - _Screen.height) / (_Screen._height.max - _Screen._height.standard);
		float offset = cloud.position_Y_Offset * rate;
		PosSetY(cloud_Root, offset);
	}

	void Cloud__Update()
	{
		// Wraps by subtracting lenght rather than resetting to a fixed x, so overshoot is kept.
		// For example, x 447.03 becomes 0.03.
		PosAddX(cloud_Loop_Obj, TiMe(cloud.speed));
		if (PosX(cloud_Loop_Obj) >= cloud.lenght)
		{
			PosAddX(cloud_Loop_Obj, Opposite(cloud.lenght));
		}
	}



	// ----- ----- ----- ----- ----- 星関連 ----- ----- ----- ----- ----- //

	private void Star__Init()
	{
		// The column order and spawn timer are set before the pool is built.
		Star__Init__Step();
		Zero(ref _star.timer);

		// With a screen width of 640, range is 320 - 5 = 315, and part is 630 / 4 = 157.5.
		Set(ref _star.position.x.range, Half(_Screen.width) - _star.position.x.offset);
		Set(ref _star.position.x.part, Double(_star.position.x.range) / _star.step_Length);

		// Pre-builds 50 stars with alpha 0. They stay inactive until Star__Update activates them.
		for (int i = 0; i < _star.init_Number; i++)
		{
			stars.Add(new Star());
			stars[i] = new Star();

			Star__Instantiate(i);
			Sprite_Alpha(ref stars[i].sprite, 0f);
		}
	}

	/// <summary>
	/// Picks a random first column, then gives each column's variant counter a staggered start of
	/// 0, 2, 1 and 3.
	/// </summary>
	void Star__Init__Step()
	{
		// Range with int arguments excludes the upper bound, so the first column is 0 to 3.
		Set(ref _star.step, UnityEngine.Random.Range(0, _star.step_Length));
		_star.steps = new int[_star.step_Length];
		int i = 0;
		Set(ref _star.steps[i], 0); i++;
		Set(ref _star.steps[i], 2); i++;
		Set(ref _star.steps[i], 1); i++;
		Set(ref _star.steps[i], 3); i++;
	}

	void Star__Update()
	{
		// 進行
		for (int i = 0; i < stars.Count; i++)
		{
			// An active star rises at its own speed. Once it reaches y 120 it is hidden and marked
			// inactive, which frees it for reuse. Otherwise it spins.
			if (stars[i].active)
			{
				// 移動
				PosAddY(stars[i].obj, TiMe(stars[i].movement.speed));
				// 回転
				if (PosY(stars[i].obj) >= _star.position.y.end)
				{
					Sprite_Alpha(ref stars[i].sprite, 0f);
					False(ref stars[i].active);
				}
				else
				{
					AngleAdd(stars[i].obj, TiMe(stars[i].rotate.speed) * stars[i].rotate.direction);
				}
			}
		}

		// 生成
		if (Term_Timer(ref _star.timer, _star.time))
		{
			// 非アクティブなものがあれば、それを再利用する。
			int i = 0;
			// Activates at most one star per timer tick. The first inactive star found is reused
			// and the method returns.
			for (i = 0; i < stars.Count; i++)
			{
				if (!stars[i].active)
				{
					Star__Active(i);
					return;
				}
			}

			// なければ追加して出現させる。
			stars.Add(new Star());
			// If every star is busy, the pool grows by one, and the new star is instantiated and
			// activated at the end of the list.
			int last_Id = stars.Count - 1;
			stars[last_Id] = new Star();
			Star__Instantiate(last_Id);
			Star__Active(last_Id);
		}
	}

	/// <summary>
	/// Creates the star object under star_Root from star_Prefab and caches its UISprite for alpha
	/// and sprite changes.
	/// </summary>
	void Star__Instantiate(int Id)
	{
		ObjInstantiate(ref stars[Id].obj, star_Prefab, star_Root, "Star");
		stars[Id].sprite = stars[Id].obj.GetComponent<UISprite>();
	}

	/// <summary>
	/// Places a star in the current column and gives it random size, speed and spin, then advances
	/// both the column's variant counter and the column. With range 315 and part 157.5, the columns
	/// span -315 to -157.5, 0 to 157.5, -157.5 to 0, and 157.5 to 315.
	/// </summary>
	void Star__Active(int Id)
	{
		float start = 0f;
		if (_star.step == 0)
		{
			Set(ref start, Opposite(_star.position.x.range));
		}
		else if (_star.step == 1)
		{
			Zero(ref start);
		}
		else if (_star.step == 2)
		{
			Set(ref start, Opposite(_star.position.x.part));
		}
		else if (_star.step == 3)
		{
			Set(ref start, _star.position.x.part);
		}
		// Each column is one part wide, so the four columns together cover -range to +range.
		float end = start + _star.position.x.part;

		// 位置
		float x = UnityEngine.Random.Range(start, end);
		PosSet(stars[Id].obj, x, 0f);
		// 大きさ
		ScaleSet(stars[Id].obj, UnityEngine.Random.Range(_star.scale.min, 1f));
		// 画像
		if (_star.steps[_star.step] == 0)
		{
			Sprite_Refresh(ref stars[Id].sprite, _star.sprite_Name, 2);
		}
		else
		{
			Sprite_Refresh(ref stars[Id].sprite, _star.sprite_Name, 1);
		}
		// Variant 2 is drawn when this column's counter is 0, and variant 1 otherwise. The counter
		// then wraps through 0 to steps_Length, and the column index wraps through 0 to
		// step_Length - 1.
		Add_Loop(ref _star.steps[_star.step], 0, _star.steps_Length, 1);
		// 進行
		Add_Loop(ref _star.step, 0, _star.step_Length - 1, 1);
		// 速度
		Set(ref stars[Id].movement.speed, UnityEngine.Random.Range(_star.position.y.speed.min, _star.position.y.speed.max));
		// 回転方向
		int rand_Num = UnityEngine.Random.Range(0, 2);
		// Range(0, 2) returns 0 or 1, so each direction is equally likely.
		if (rand_Num == 0) { Set(ref stars[Id].rotate.direction, right); }
		else { Set(ref stars[Id].rotate.direction, left); }
		// 回転速度
		Set(ref stars[Id].rotate.speed, UnityEngine.Random.Range(_star.rotate.speed.min, _star.rotate.speed.max));

		// 不透明にする
		Sprite_Alpha(ref stars[Id].sprite, 1f);

		// The star is made opaque and marked active last, so Star__Update starts moving it from
		// the next frame.
		True(ref stars[Id].active);
	}



	// ----- ----- ----- ----- ----- 背景関連 ----- ----- ----- ----- ----- //

	//--------------------------------------------------
	// <summary>
	// Background初期化。
	/// </summary>
	//--------------------------------------------------
	void Background__Init()
	{
		// The cycle starts at palette 0 with a fresh timer.
		Zero(ref _bg.step);
		Zero(ref _bg.timer);

		Background__Init__Bg();
		Background__Init__Animation();
		Background__Init__Steps();
	}

	//--------------------------------------------------
	// <summary>
	// 背景初期化
	/// </summary>
	//--------------------------------------------------
	void Background__Init__Bg()
	{
		// The palette count is set by this array's length, which is 7.
		bgs = new Background[7];
		for (int i = 0; i < bgs.Length; i++)
		{
			bgs[i] = new Background();
		}
		Background__Init__Bg_();
	}

	/// <summary>
	/// Fills the seven palettes and applies palette 0 immediately, so the first frame already shows
	/// it before any cross-fade.
	/// </summary>
	void Background__Init__Bg_()
	{
		int i = 0;
		Background__Init__Bg__(i, _Palette._blue.a._1_25, _Palette._blue.a._2_75, _Palette._blue.a._2); i++;
		Background__Init__Bg__(i, _Palette._orange.b._1_75, _Palette._orange.b._2_5, _Palette._orange.b._2_5); i++;
		Background__Init__Bg__(i, _Palette._green.a._1_5, _Palette._green.a._2_5, _Palette._green.a._2_5); i++;
		Background__Init__Bg__(i, _Palette._greenblue._1, _Palette._greenblue._1_75, _Palette._greenblue._2); i++;
		Background__Init__Bg__(i, _Palette._blue.b._4, _Palette._blue.b._5_5, _Palette._blue.b._3); i++;
		Background__Init__Bg__(i, _Palette._purple.a._0_5, _Palette._purple.a._1, _Palette._purple.a._2); i++;
		Background__Init__Bg__(i, _Palette._pink.a._0_5, _Palette._pink.a._1_25, _Palette._pink.a._1_25); i++;

		i = 0;
		// Only RGB is copied. Each sprite keeps its own alpha.
		Sprite_Color(ref bg_Color_Sprite, new Color(bgs[i]._color.r, bgs[i]._color.g, bgs[i]._color.b, bg_Color_Sprite.color.a));
		Sprite_Color(ref bg_Shader_Sprite, new Color(bgs[i].shader.r, bgs[i].shader.g, bgs[i].shader.b, bg_Shader_Sprite.color.a));
		Sprite_Color(ref bg_Shadow_Sprite, new Color(bgs[i].shadow.r, bgs[i].shadow.g, bgs[i].shadow.b, bg_Shadow_Sprite.color.a));
	}

	void Background__Init__Bg__(int Id, Color Color_1, Color Color_2, Color Color_3)
	{
		bgs[Id]._color = Color_1;
		bgs[Id].shader = Color_2;
		bgs[Id].shadow = Color_3;
	}

	/// <summary>
	/// The Order calls give the three sprite groups their ids. The final length++ turns the last id
	/// into a count, and each group gets three curves for R, G and B.
	/// </summary>
	void Background__Init__Animation()
	{
		int length = -1;
		Order(ref length, ref _bg.animation.id._color);
		Order(ref length, ref _bg.animation.id.shader);
		Order(ref length, ref _bg.animation.id.shadow);
		length++;

		_bg.animation.anims = new AnimationCurve[length][];
		for (int i = 0; i < _bg.animation.anims.Length; i++)
		{
			_bg.animation.anims[i] = new AnimationCurve[3];
		}
	}

	/// <summary>
	/// Builds a random order of the palette indexes with 0 always first. For example, from the list
	/// 0 to 6, index 0 is removed, then each slot picks and removes a random remaining entry, and
	/// the last slot takes whatever is left.
	/// </summary>
	void Background__Init__Steps()
	{
		var steps_All = new List<int>();
		for (int i = 0; i < bgs.Length; i++)
		{
			steps_All.Add(i);
		}

		_bg.steps = new int[bgs.Length];
		// The first entry is taken before the loop, so it is never shuffled.
		Set(ref _bg.steps[0], steps_All[0]);
		if (steps_All.Count > 1)
		{
			steps_All.RemoveAt(0);
			for (int i = 1; i < bgs.Length; i++)
			{
				if (steps_All.Count > 1)
				{
					// Range with int arguments excludes the upper bound, so steps_Rand is always a
					// valid index into the shrinking list.
					int steps_Rand = UnityEngine.Random.Range(0, steps_All.Count);
					Set(ref _bg.steps[i], steps_All[steps_Rand]);
					steps_All.RemoveAt(steps_Rand);
				}
				else
				{
					// With one entry left there is no choice to make, so it is taken directly.
					Set(ref _bg.steps[i], steps_All[0]);
				}
			}
		}
	}

	/// <summary>
	/// Every 29.67 seconds, the next palette is chosen and R, G and B curves are built for each of
	/// the three sprites. Over the following second, all nine curves are sampled and applied.
	/// </summary>
	void Background__Update()
	{
		// Guards the cycle on the steps array having entries.
		if (_bg.steps.Length > 0)
		{
			// クロスフェードの設定
			if (Term_Timer(ref _bg.timer, _bg.time))
			{
				// step_Before and step_After are consecutive _bg.step values. When the step wraps
				// from 6 to 0, the fade goes from bgs[6] to bgs[0].
				int step_Before = _bg.step;
				Add_Loop(ref _bg.step, 0, _bg.steps.Length - 1, 1);
				int step_After = _bg.step;

				// Color
				{
					// Each channel gets its own linear curve from the old value to the new one
					// over 1 second. Alpha is not part of the curves.
					_bg.animation.anims[_bg.animation.id._color][0] = AnimationCurve.Linear
					(
						0f
						, bgs[step_Before]._color.r
						, _bg.animation.time
						, bgs[step_After]._color.r
					);
					_bg.animation.anims[_bg.animation.id._color][1] = AnimationCurve.Linear
					(
						0f
						, bgs[step_Before]._color.g
						, _bg.animation.time
						, bgs[step_After]._color.g
					);
					_bg.animation.anims[_bg.animation.id._color][2] = AnimationCurve.Linear
					(
						0f
						, bgs[step_Before]._color.b
						, _bg.animation.time
						, bgs[step_After]._color.b
					);
				}

				// Shader
				{
					_bg.animation.anims[_bg.animation.id.shader][0] = AnimationCurve.Linear
					(
						0f
						, bgs[step_Before].shader.r
						, _bg.animation.time
						, bgs[step_After].shader.r
					);
					_bg.animation.anims[_bg.animation.id.shader][1] = AnimationCurve.Linear
					(
						0f
						, bgs[step_Before].shader.g
						, _bg.animation.time
						, bgs[step_After].shader.g
					);
					_bg.animation.anims[_bg.animation.id.shader][2] = AnimationCurve.Linear
					(
						0f
						, bgs[step_Before].shader.b
						, _bg.animation.time
						, bgs[step_After].shader.b
					);
				}

				// Shadow
				{
					_bg.animation.anims[_bg.animation.id.shadow][0] = AnimationCurve.Linear
					(
						0f
						, bgs[step_Before].shadow.r
						, _bg.animation.time
						, bgs[step_After].shadow.r
					);
					_bg.animation.anims[_bg.animation.id.shadow][1] = AnimationCurve.Linear
					(
						0f
						, bgs[step_Before].shadow.g
						, _bg.animation.time
						, bgs[step_After].shadow.g
					);
					_bg.animation.anims[_bg.animation.id.shadow][2] = AnimationCurve.Linear
					(
						0f
						, bgs[step_Before].shadow.b
						, _bg.animation.time
						, bgs[step_After].shadow.b
					);
				}

				// Starting the animation timer at 0 makes the first sample equal the old palette,
				// so the change has no visible jump.
				Zero(ref _bg.animation.timer);
				True(ref _bg.animation.active);
			}

			// 進行
			if (_bg.animation.active)
			{
				// Colors are still written on the frame the timer completes, so the last sampled
				// value is applied before the animation stops.
				if (Term_Timer(ref _bg.animation.timer, _bg.animation.time, false))
				{
					False(ref _bg.animation.active);
				}

				// Color
				{
					// The sprite's current alpha is passed through unchanged, and only RGB follows
					// the curves.
					Sprite_Color
					(
						ref bg_Color_Sprite
						, new Color
						(
							_bg.animation.anims[_bg.animation.id._color][0].Evaluate(_bg.animation.timer)
							, _bg.animation.anims[_bg.animation.id._color][1].Evaluate(_bg.animation.timer)
							, _bg.animation.anims[_bg.animation.id._color][2].Evaluate(_bg.animation.timer)
							, bg_Color_Sprite.color.a
						)
					);
				}

				// Shader
				{
					Sprite_Color
					(
						ref bg_Shader_Sprite
						, new Color
						(
							_bg.animation.anims[_bg.animation.id.shader][0].Evaluate(_bg.animation.timer)
							, _bg.animation.anims[_bg.animation.id.shader][1].Evaluate(_bg.animation.timer)
							, _bg.animation.anims[_bg.animation.id.shader][2].Evaluate(_bg.animation.timer)
							, bg_Shader_Sprite.color.a
						)
					);
				}

				// Shadow
				{
					Sprite_Color
					(
						ref bg_Shadow_Sprite
						, new Color
						(
							_bg.animation.anims[_bg.animation.id.shadow][0].Evaluate(_bg.animation.timer)
							, _bg.animation.anims[_bg.animation.id.shadow][1].Evaluate(_bg.animation.timer)
							, _bg.animation.anims[_bg.animation.id.shadow][2].Evaluate(_bg.animation.timer)
							, bg_Shadow_Sprite.color.a
						)
					);
				}
			}
		}
	}



	// ===== ===== ===== ===== ===== ===== ===== ===== // その他

	/// <summary>
	/// 入力処理の更新を行う。
	/// </summary>
	void Input__Update()
	{
		// Input is read only on platforms that Term_Platform_Mobile accepts. Elsewhere this screen
		// does not react to touch.
		if (Term_Platform_Mobile())
		{
			Input__Mobile();
		}
	}

	/// <summary>
	/// モバイルの場合の入力処理の更新を行う。
	/// </summary>
	void Input__Mobile()
	{
		// Androidのバックキーでアプリを終了しないように
		if (
			Application.platform == RuntimePlatform.Android
			&& Input.GetKeyUp(KeyCode.Escape)
			&& state == __state.stay
		)
		{
			// Sends the app to the background through the current Android activity, and only while
			// the title is in the stay state.
			AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
			activity.Call<bool>("moveTaskToBack", true);
			return;
		}

		// 画面に触れた時
		if (Input.touchCount > 0)
		{
			// Only the first touch's Began phase counts, so holding or dragging a finger does not
			// trigger the exit again.
			if (Input.GetTouch(0).phase == TouchPhase.Began) this.Input__Began();
		}
	}

	/// <summary>
	/// Starts the exit sequence. It runs only from stay, and switching state to start right away
	/// makes further touches do nothing.
	/// </summary>
	void Input__Began()
	{
		// シーン遷移開始
		if (state == __state.stay)
		{
			Set(ref state, __state.start);

			Camera__End();
			Logo__Start();
			// Setting the step directly makes Text__Update switch to the faster fade-out from
			// whatever alpha the blinking text has now.
			Set(ref text.step, text._step.start);

			_Sound.Play(_Sound._id.se.tap, __sound.volume.se_Tap);

			// The title music fade is requested only when the music volume setting is above 0.
			if (Global.setting.sound.volume.music > 0)
			{
				_Sound.Fade(_Sound._id.bgm.title, 0.5f, __sound.volume.bgm, 0f, true);
			}
		}
	}

	/// <summary>
	/// アプリケーションのポーズ状態処理を行う。
	/// </summary>
	/// <param name="Pause_Status"></param>
	void OnApplicationPause(bool Pause_Status)
	{
		// Resumeから通常のFPS設定に戻すために使用する。
		if (Pause_Status)
		{
			// On pause, FPS_Stop is called, and the return skips the FPS_Fast call below.
			FPS_Stop();
			return;
		}

		FPS_Fast();
	}

	//--------------------------------------------------
	// <summary>
	/// アプリケーションのフォーカス処理を行う。
	/// </summary>
	/// <param name="Has_Focus"></param>
	//--------------------------------------------------
	void OnApplicationFocus(bool Has_Focus)
	{
		// 計算を軽くしたフレーム設定を一般的なフレーム設定に戻す。
		if (Has_Focus)
		{
			// Losing focus changes nothing here. Only regaining focus restores the frame setting
			// through FPS_Fast.
			FPS_Fast();
		}
	}
}
