/*
 * Runs the game's startup as a per-frame state machine and then loads the title level. Start shows
 * the dark cover, keeps the screen awake, records whether a saved version key exists and orders
 * the stage values. Update then runs one stage per frame, and most stages run once before step
 * moves on. The database, data-unlock and sound stages are called every frame and get no step ++
 * here; Init__Data_Unlock advances step through its init reference. The class also lays out the
 * loading label and animated dots, and Init__Data_Unlock calls Loading__Text to show percentages.
 */
using UnityEngine;
using static MyExtension;

public class Initialization : MyBehaviour
{
	// obj//
	public Init__Data_Load data_Load;
	public Init__Database database;
	public Init__Data_Unlock data_Unlock;
	public Init__State _state;
	public Global global;
	public _Sound sound;
	public Iap iap;
	public Ad_Manager ad;

	public UIRoot root;
	public GameObject dark_Obj,
						cover_Obj;
	public GameObject anchor_Bottom_Obj,
						anchor_Side_Obj;
	public GameObject loading_Root,
						loading_Text_Root;
	public GameObject[] loading_Text_Roots,
						loading_Text_Bitmap_Objs,
						loading_Text_Dynamic_Objs;
	public UILabel[] loading_Text_Bitmap_Labels,
						loading_Text_Dynamic_Labels;
	public GameObject loading_Dot_Root;
	public GameObject[] loading_Dot_Objs;
	/// <summary>
	/// Current startup stage, compared against _step; it is public so the data-unlock stage can
	/// advance it.
	/// </summary>
	[System.NonSerialized]
	public int step;

	// tool//
	public GameObject debug__Root;
	public UILabel debug__Label;

	// switch//
	[System.NonSerialized]
	public bool startuped = true;

	// play//
	_Step _step = new _Step();
	_Cover _cover = new _Cover();
	_Loading _loading = new _Loading();

	void Start()
	{
		Init();
	}

	void Update()
	{
		_Update();
	}

	void Init()
	{
		True (dark_Obj);
		Screen_Sleep__False();
		First_Play__Check();
		Init__Step();
		Loading__Init();
	}

	void Screen_Sleep__False()
	{
		// -1 is Unity's SleepTimeout.NeverSleep, so the display does not dim while startup runs.
		Screen.sleepTimeout = -1;
	}

	void First_Play__Check()
	{
		// startuped is false only when the saved version key is absent; the unlock stage then
		// shows the first-startup text.
		startuped = PlayerPrefs.HasKey (Global._data_Name.version);
	}

	void Init__Step()
	{
		// Stages advance with step ++, so this list must match the order of the branches in
		// _Update; step then starts at device.
		int i = -1;
		Order (ref i, ref _step.device);
		Order (ref i, ref _step.frame_Rate);
		Order (ref i, ref _step.resolution);
		Order (ref i, ref _step.global);
		Order (ref i, ref _step.data_Load);
		Order (ref i, ref _step.input);
		Order (ref i, ref _step.database);
		Order (ref i, ref _step.data_Unlock);
		Order (ref i, ref _step.sound);
		Order (ref i, ref _step.iap);
		Order (ref i, ref _step.ad);
		Order (ref i, ref _step.state);
		Order (ref i, ref _step.photon);
		Order (ref i, ref _step.end);
		Set (ref step, _step.device);
	}

	void _Update()
	{
		// The dots animate only after the database has passed its language step, or once the
		// database stage is over.
		if (Term__Loading__Update())
		{
			Loading__Update();
		}
		if (step == _step.device)
		{
			Device();

			step ++;
		}
		else if (step == _step.frame_Rate)
		{
			Frame_Rate();
			
			step ++;
		}
		else if (step == _step.resolution)
		{
			Resolution();

			step ++;
		}
		else if (step == _step.global)
		{
			global.Init();

			step ++;
		}
		else if (step == _step.data_Load)
		{
			data_Load.Init();

			step ++;
		}
		else if (step == _step.input)
		{
			Multi_Touch();

			step ++;
		}
		else if (step == _step.database)
		{
			// These three stages are called every frame with no step ++ here. step stays put until
			// the called code changes it, as Init__Data_Unlock does when its last category
			// finishes.
			database._Update();
		}
		else if (step == _step.data_Unlock)
		{
			data_Unlock._Update();
		}
		else if (step == _step.sound)
		{
			sound.Init();
		}
		else if (step == _step.iap)
		{
			iap.Init();

			step ++;
		}
		else if (step == _step.ad)
		{
			ad.Init();

			step ++;
		}
		else if (step == _step.state)
		{
			_state.Init();

			step ++;
		}
		else if (step == _step.photon)
		{
			Init__Photon();

			step ++;
		}
		else if (step == _step.end)
		{
			// Incremented first so this branch runs only once before the level loads.
			step ++;

			True (ref Global.is_Inited);

			Application.LoadLevel (Global._application_Level.title);
		}
	}

	void Device()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			// Only Android reads the system language here; other platforms keep whatever
			// Global.device.language already holds.
			Global.device.language = Application.systemLanguage.ToString().Trim();
		}
	}

	void Frame_Rate()
	{
		if (Term_Platform_Mobile())
		{
			Application.targetFrameRate = Global.device.fps;
		}
	}

	void Resolution()
	{
		_Screen.Init();
		_Screen.Root_Fit (root);
		Cover();

		False (dark_Obj);
	}

	void Cover()
	{
		// The factor is 0 at the max screen height and 1 at the standard height, which gives
		// scales of 1 and 1 - 0.15 = 0.85.
		float normalized_Height = (_Screen._height.max - _Screen.height) / (_Screen._height.max - _Screen._height.standard);
		float scale = 1f - _cover.scale_Offset * normalized_Height;
		ScaleSet (cover_Obj, scale);
	}

	void Multi_Touch()
	{
		if (Term_Platform_Mobile())
		{
			Input.multiTouchEnabled = true;
		}
	}

	void Init__Photon()
	{
		// Unity's integer Range excludes its max, so names run from 0 to 9999998.
		PhotonNetwork.playerName = UnityEngine.Random.Range (0, 9999999).ToString();
	}

	void Loading__Init()
	{
		// Hides the loading UI and sets the dot cycle length to the number of dot objects.
		False (loading_Root);
		Zero (ref _loading.step);
		Set (ref _loading.step_Max, loading_Dot_Objs.Length);
		Zero (ref _loading.timer);
	}

	public void Loading__Setup()
	{
		True (loading_Root);

		PosSetY (anchor_Bottom_Obj, Opposite (Half (_Screen.height)));

		float normalized_Height = (_Screen._height.max - _Screen.height) / (_Screen._height.max - _Screen._height.standard);
		float position_Offset_X = 0f;
		// Uses the same 0-to-1 height factor as Cover. In the left-aligned case, factor 0 puts the
		// root at (-21, 15) with scale 1, and factor 1 puts it at (-16, 10) with scale 0.9.
		float position_Y = _loading.position_Standard.y - _loading.position_Offset * normalized_Height;
		if (Term_Language_Align_Right())
		{
			PosSetX (anchor_Side_Obj, Opposite (Half (_Screen.width)));

			Set (ref position_Offset_X, Opposite(_loading.position_Standard.x) - _loading.position_Offset * normalized_Height);
		}
		else
		{
			PosSetX (anchor_Side_Obj, Half (_Screen.width));

			Set (ref position_Offset_X, _loading.position_Standard.x + _loading.position_Offset * normalized_Height);
		}

		PosSet (loading_Root, new Vector2 (position_Offset_X, position_Y));

		float scale = 1f - _loading.scale_Offset * normalized_Height;
		ScaleSet (loading_Root, scale);

		// English uses the bitmap-font labels and every other language uses the dynamic set,
		// matching the choice made in Loading__Text.
		if (Global.setting.language == _Language.type.english.id)
		{
			True (loading_Text_Roots[_Language.font_Type.bitmap]);
			False (loading_Text_Roots[_Language.font_Type.@dynamic]);

			Loading__Text (_Language.text.id.init.loading);

			for (int i = 0; i < loading_Text_Bitmap_Labels.Length; i ++)
			{
				loading_Text_Bitmap_Labels[i].AssumeNaturalSize();
			}
			
			PosSetX (loading_Dot_Root, _loading.dot.position_Offset_X);
		}
		else
		{
			False (loading_Text_Roots[_Language.font_Type.bitmap]);
			True (loading_Text_Roots[_Language.font_Type.@dynamic]);

			Loading__Text (_Language.text.id.init.loading);

			for (int i = 0; i < loading_Text_Dynamic_Labels.Length; i ++)
			{
				loading_Text_Dynamic_Labels[i].AssumeNaturalSize();
			}
			// Thai labels shrink their content to fit instead of growing.
			if (Term_Language_Thai())
			{
				for (int i = 0; i < loading_Text_Dynamic_Labels.Length; i ++)
				{
					loading_Text_Dynamic_Labels[i].overflowMethod = UILabel.Overflow.ShrinkContent;
				}
			}

			float position_X = _loading.dot.position_Offset_X;
			// For right-aligned languages the labels pivot left, the first text object sits at x 0
			// and the next two at 0.75, and dots 1 and 2 take Opposite of one and two intervals
			// while dot 0 keeps its position. This indexing needs at least three text objects and
			// three dots.
			if (Term_Language_Align_Right())
			{
				for (int i = 0; i < loading_Text_Dynamic_Objs.Length; i ++)
				{
					loading_Text_Dynamic_Labels[i].pivot = UIWidget.Pivot.Left;
				}
				
				int k = 0;
				PosSetX (loading_Text_Dynamic_Objs[k], 0f);
				k ++;
				PosSetX (loading_Text_Dynamic_Objs[k], _loading.text.shadow_Position_Offset_X);
				k ++;
				PosSetX (loading_Text_Dynamic_Objs[k], _loading.text.shadow_Position_Offset_X);
				k ++;

				k = 1;
				position_X = Opposite (_loading.dot.position_Offset_X);
				PosSetX (loading_Dot_Objs[k], Opposite (_loading.dot.position_Interval));
				k ++;
				PosSetX (loading_Dot_Objs[k], Opposite (Double (_loading.dot.position_Interval)));
				k ++;
			}

			PosSetX (loading_Dot_Root, position_X);
		}

		Falses (loading_Dot_Objs, 0, 0);
	}

	public void Loading__Text (int Id, int Step = 0)
	{
		// A Step of 0 means no percent; right-direction layouts get "40% text" and the others get
		// "text 40%".
		string text = String_Language_Fix (_Language.texts[_Language.text.type.init][Id]);
		if (Global.layout.direction == right)
		{
			if (Step > 0)
			{
				text = Step.ToString() + "%" + str_Spacebar + text;
			}
		}
		else
		{
			if (Step > 0)
			{
				text = text + str_Spacebar + Step.ToString() + "%";
			}
		}

		if (Global.setting.language == _Language.type.english.id)
		{
			Labels_Text (ref loading_Text_Bitmap_Labels, text);
		}
		else
		{
			Labels_Text (ref loading_Text_Dynamic_Labels, text);
		}
	}

	bool Term__Loading__Update()
	{
		// Until the database stage passes its language step, the loading dots stay still.
		if (step > _step.database)
		{
			return true;
		}
		if (step == _step.database && database.step > database._step.language)
		{
			return true;
		}

		return false;
	}

	void Loading__Update()
	{
		// On each tick the timer helper reports, dot i is shown when i is below _loading.step; for
		// example, step 2 shows dots 0 and 1.
		if (Term_Timer_Step_Loop (ref _loading.step, 0, _loading.step_Max, ref _loading.timer, _loading.time, true))
		{
			for (int i = 0; i < loading_Dot_Objs.Length; i ++)
			{
				if (_loading.step > i)
				{
					True (loading_Dot_Objs[i]);
				}
				else
				{
					False (loading_Dot_Objs[i]);
				}
			}
		}
	}

	public void Debug (string Text)
	{
		True (debug__Root);
		// The newest line goes on top, above the existing label text.
		string text = Text + str_Newline;
		text += debug__Label.text;
		Label_Text (ref debug__Label, text);
	}
	// play//

	class _Step
	{
		/// <summary>
		/// Init__Step assigns these values, and their order defines the startup sequence.
		/// </summary>
		public int device,
				frame_Rate,
				resolution,
				global,
				data_Load,
				input,
				database,
				data_Unlock,
				sound,
				iap,
				ad,
				state,
				photon,
				end;
	}
	class _Cover
	{
		/// <summary>
		/// Largest shrink of the cover, reached at the standard screen height.
		/// </summary>
		public float scale_Offset = 0.15f;
	}
	class _Loading
	{
		public int step, step_Max;
		public float timer;
		/// <summary>
		/// Interval passed to the timer helper in Loading__Update.
		/// </summary>
		public readonly float time = 0.5f;
		public readonly Vector2 position_Standard = new Vector2 (-21f, 15f);
		public readonly float position_Offset = 5f;
		public float scale_Offset = 0.1f;
		public Text text = new Text();
		public Dot dot = new Dot();
		public class Text
		{
			/// <summary>
			/// X offset of the two shadow text objects in right-aligned layouts.
			/// </summary>
			public readonly float shadow_Position_Offset_X = 0.75f;
		}
		public class Dot
		{
			/// <summary>
			/// Dot root x for left layouts; right-aligned layouts use its Opposite.
			/// </summary>
			public readonly float position_Offset_X = 3f;
			public readonly float position_Interval = 3f;
		}
	}
}
