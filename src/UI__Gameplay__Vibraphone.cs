/*
 * Drives the on-screen vibraphone during gameplay. It builds the keyboard UI from a prefab, tracks
 * which keys are touched in each input pass, plays and stops notes locally, relays those notes
 * through mag.multi.passage, and makes each struck key wobble. Init must run once to size the
 * per-slot key buffers. After that, _Start instantiates and resets the UI, and Close destroys it
 * again. In each pass, Input_Start clears the current slot, the Input_* touch callbacks fill it,
 * and Input_End compares it with the previous slot to find releases, while _Update advances the
 * key animation. Each key remembers the note it started, so a release stops that note even if the
 * tone changed in the meantime.
 */
using UnityEngine;
using static MyExtension;

/// <summary>
/// Works alongside the shared UI__Gameplay__Instrument, which owns the tone step, the settings and
/// the prev/now timing slot indexes that this class reads.
/// </summary>
public class UI__Gameplay__Vibraphone : MyBehaviour {

	/// <summary>
	/// Entry point used here for sound playback, tiles, player state, UI effects, the game state
	/// check and the multiplayer relay.
	/// </summary>
	public Manager mag;
	public UI__Gameplay gp; // "gp" is used due to my lazyness in gameplay scripts because they have been using this abbreviation.
	/// <summary>
	/// Its _tone.step chooses which octave each key plays, and its _input.timing gives the slot
	/// count plus the prev and now slot indexes.
	/// </summary>
	public UI__Gameplay__Instrument instrument;
	
	public GameObject prefab;
	/// <summary>
	/// The instantiated keyboard, where cls is its prefab component; _Destory destroys both
	/// together.
	/// </summary>
	private GameObject obj;
	[System.NonSerialized]
	public UI__Gameplay__Vibraphone__Prefab cls;

	[System.NonSerialized]
	public bool active;

	public _Keyboard _keyboard = new _Keyboard();
	public class _Keyboard
	{
		/// <summary>
		/// Cleared in Input_Start and set by the first key press after that, so Player_Sprite fires
		/// the player's hit reaction at most once per input pass.
		/// </summary>
		public bool is_Input;
		public Input input = new Input();
		public class Input
		{
			/// <summary>
			/// The first index is a timing slot and the second is a key id; true means the key was
			/// touched during that slot's pass.
			/// </summary>
			public bool[][] keys;
			// Indexed by key id: the note last started on that key.
			public int[] sounds;
		}
	}
	
	public Keys[] keys;
	/// <summary>
	/// Per-key strike animation state. Here active means the key is wobbling, step counts the
	/// swings, and timer is handed to Term_Timer_Step together with _key.time.
	/// </summary>
	public class Keys
	{
		public bool active;
		public int step;
		public float timer;
	}

	public _Key _key = new _Key();
	public class _Key
	{
		public Id id = new Id();
		/// <summary>
		/// Key indexes assigned by Init_Key in the order below; they index keys, sounds, key_Pivots
		/// and key_Text_Labels.
		/// </summary>
		public class Id
		{
			public int c;
			public int d;
			public int e;
			public int f;
			public int g;
			public int a;
			public int b;
			public int c_High;
		}
		/// <summary>
		/// A struck key keeps swinging until its step reaches this value, then returns to rest.
		/// </summary>
		public int step_Max = 8;
		public float time = 0.05f;
		/// <summary>
		/// How far the key pivot moves away from rest, in both directions, while it wobbles.
		/// </summary>
		public float position_Offset_Y = 0.25f;
	}
	
	public void Init()
	{
		// Must run first, because Init_Key loops over the slot array this creates.
		Init_Keyboard_Timing();
		Init_Key();
	}
	void Init_Keyboard_Timing()
	{
		// Allocates one entry per timing slot; the inner per-key arrays are created in Init_Key
		// once the key count is known.
		_keyboard.input.keys = new bool[instrument._input.timing.number][];
	}
	void Init_Key()
	{
		// A counter threaded through every Order call. After the last call it is incremented once
		// and used as the key count, which must be one past the highest key id so that every array
		// below covers every id.
		int _ = -1;
		Order(ref _, ref _key.id.c);
		Order(ref _, ref _key.id.d);
		Order(ref _, ref _key.id.e);
		Order(ref _, ref _key.id.f);
		Order(ref _, ref _key.id.g);
		Order(ref _, ref _key.id.a);
		Order(ref _, ref _key.id.b);
		Order(ref _, ref _key.id.c_High);
		_++;
		int keys_Length = _;
		_keyboard.input.sounds = new int[keys_Length];
		for(int i = 0; i < _keyboard.input.keys.Length; i++)
		{
			_keyboard.input.keys[i] = new bool[keys_Length];
			Falses(ref _keyboard.input.keys[i]);
		}
		// The keys array is created only here; Instantiate and Key_Init merely reset the entries
		// in it.
		this.keys = new Keys[keys_Length];
		for(int i = 0; i < keys.Length; i++)
		{
			keys[i] = new Keys();
			False(ref keys[i].active);
		}
	}
	public void _Start()
	{
		Instantiate();

		True(ref active);
		// Each opening starts at the middle tone, so keys begin on the _3 note set.
		Set(ref instrument._tone.step, instrument._tone._step.middle);
		
		instrument._Start();
		instrument.Open_Arrow_Key_Change();
		instrument.Step_Strong_Hand(
			cls.anchor_Left_Obj,
			cls.button_Step_Pivot,
			cls.button_Upper_Sprite_Obj,
			cls.button_Lower_Sprite_Obj);
		Setting_Refresh();
		Step__Refresh();
		// Key_Init writes to cls.key_Pivots, so it has to come after Instantiate.
		Key_Init();
	}
	public void Close()
	{
		False(ref active);
		
		_Destory();
		instrument.Close();
		instrument.Close_Arrow_Key_Change();
	}
	void Instantiate()
	{
		// All setup below runs only when Term__ObjInstantiate returns true.
		if(Term__ObjInstantiate(ref obj, prefab, gp.root, "Vibraphone"))
		{
			cls = obj.GetComponent<UI__Gameplay__Vibraphone__Prefab>();

			// Pins each anchor group to a screen edge using half the screen size, with Opposite
			// applied for the bottom and left edges.
			PosSetsY(cls.anchor_Top_Objs, _Screen._anchor.height_Half);
			PosSetsY(cls.anchor_Bottom_Objs, Opposite(_Screen._anchor.height_Half));
			PosSetsX(cls.anchor_Left_Objs, Opposite(_Screen._anchor.width_Half));
			PosSetsX(cls.anchor_Right_Objs, _Screen._anchor.width_Half);
			
			// Registers the keyboard in the gameplay roots table under the vibraphone id.
			gp.roots[gp._roots.id.vibraphone] = obj;

			// Clears leftover animation state so no key is still wobbling from an earlier opening.
			for(int i = 0; i < keys.Length; i++)
			{
				False(ref keys[i].active);
			}
			PosSetsY(cls.key_Pivots, 0);

			// Reads the tile under the player's locked position, at the layer that vibraphone
			// tiles occupy; its id picks the keyboard frame colours further down.
			int depth = _Tile.tiles[_Tile.id.stage.vibraphone.brown_B].depth;
			int id = mag.tile.tiles[mag.player._physics._lock.position.x, mag.player._physics._lock.position.y, depth].id;

			// Each key gets three sprite shades and a label colour, and these stay the same
			// whichever vibraphone tile was used.
			Sprites_Color(ref cls.key_1_1_Sprites, _Palette._red._1_75);
			Sprites_Color(ref cls.key_1_2_Sprites, _Palette.red);
			Sprites_Color(ref cls.key_1_3_Sprites, _Palette._red._4);
			Label_Color(ref cls.key_Text_Labels[_key.id.c], _Palette._red._0_5);

			Sprites_Color(ref cls.key_2_1_Sprites, _Palette._orange.b._1_5);
			Sprites_Color(ref cls.key_2_2_Sprites, _Palette._orange.b._3);
			Sprites_Color(ref cls.key_2_3_Sprites, _Palette._orange.a._3_25);
			Label_Color(ref cls.key_Text_Labels[_key.id.d], _Palette._orange.b._0_5);

			Sprites_Color(ref cls.key_3_1_Sprites, _Palette._yellow._0_5);
			Sprites_Color(ref cls.key_3_2_Sprites, _Palette._yellow._3);
			Sprites_Color(ref cls.key_3_3_Sprites, _Palette._orange.b._3);
			Label_Color(ref cls.key_Text_Labels[_key.id.e], _Palette._orange.b._3);

			Sprites_Color(ref cls.key_4_1_Sprites, _Palette._green.a._1_75);
			Sprites_Color(ref cls.key_4_2_Sprites, _Palette._green.a._3);
			Sprites_Color(ref cls.key_4_3_Sprites, _Palette._green.a._4_5);
			Label_Color(ref cls.key_Text_Labels[_key.id.f], _Palette._green.a._0);

			Sprites_Color(ref cls.key_5_1_Sprites, _Palette._blue.a._1_25);
			Sprites_Color(ref cls.key_5_2_Sprites, _Palette._blue.a._2);
			Sprites_Color(ref cls.key_5_3_Sprites, _Palette._blue.a._4);
			Label_Color(ref cls.key_Text_Labels[_key.id.g], _Palette._blue.a._0_5);

			Sprites_Color(ref cls.key_6_1_Sprites, _Palette._blue.b._1_75);
			Sprites_Color(ref cls.key_6_2_Sprites, _Palette._blue.b._3);
			Sprites_Color(ref cls.key_6_3_Sprites, _Palette._blue.b._4);
			Label_Color(ref cls.key_Text_Labels[_key.id.a], _Palette._blue.b._0_75);

			Sprites_Color(ref cls.key_7_1_Sprites, _Palette._purple.b._1_25);
			Sprites_Color(ref cls.key_7_2_Sprites, _Palette._purple.b._2_25);
			Sprites_Color(ref cls.key_7_3_Sprites, _Palette._purple.b._3);
			Label_Color(ref cls.key_Text_Labels[_key.id.b], _Palette._purple.b._0_25);

			Sprites_Color(ref cls.key_8_1_Sprites, _Palette._pink.a._1);
			Sprites_Color(ref cls.key_8_2_Sprites, _Palette._pink.a._2);
			Sprites_Color(ref cls.key_8_3_Sprites, _Palette._pink.a._3);
			Label_Color(ref cls.key_Text_Labels[_key.id.c_High], _Palette._pink.a._0_25);

			// brown_B, green_A, blue_A and pink_A share one middle colour. A tile id not listed in
			// these branches leaves the prefab's own colours on the middle and side sprites.
			if
			(
				id == _Tile.id.stage.vibraphone.brown_B ||
				id == _Tile.id.stage.vibraphone.green_A ||
				id == _Tile.id.stage.vibraphone.blue_A ||
				id == _Tile.id.stage.vibraphone.pink_A
			)
			{
				Sprites_Color(ref cls.keyboard_Middle_1_Sprites, _Palette._brown.b._3);
				Sprites_Color(ref cls.keyboard_Middle_2_Sprites, _Palette._brown.b._5);
			}
			else if(id == _Tile.id.stage.vibraphone.white)
			{
				Sprites_Color(ref cls.keyboard_Middle_1_Sprites, _Palette._brown.b._1);
				Sprites_Color(ref cls.keyboard_Middle_2_Sprites, _Palette._brown.b._3);
			}
			else if(id == _Tile.id.stage.vibraphone.black)
			{
				Sprites_Color(ref cls.keyboard_Middle_1_Sprites, _Palette._grey._90);
				Sprites_Color(ref cls.keyboard_Middle_2_Sprites, _Palette._grey._95);
			}

			// Unlike the middle, the side sprites get a separate palette for each of the six tile
			// variants.
			if(id == _Tile.id.stage.vibraphone.brown_B)
			{
				Sprites_Color(ref cls.keyboard_Side_1_Sprites, _Palette.skin);
				Sprites_Color(ref cls.keyboard_Side_2_Sprites, _Palette._brown.b._2);
				Sprites_Color(ref cls.keyboard_Side_3_Sprites, _Palette._brown.b._3);
			}
			else if(id == _Tile.id.stage.vibraphone.white)
			{
				Sprites_Color(ref cls.keyboard_Side_1_Sprites, _Palette.white);
				Sprites_Color(ref cls.keyboard_Side_2_Sprites, _Palette._grey._30);
				Sprites_Color(ref cls.keyboard_Side_3_Sprites, _Palette._grey._60);
			}
			else if(id == _Tile.id.stage.vibraphone.black)
			{
				Sprites_Color(ref cls.keyboard_Side_1_Sprites, _Palette._grey._85);
				Sprites_Color(ref cls.keyboard_Side_2_Sprites, _Palette._grey._90);
				Sprites_Color(ref cls.keyboard_Side_3_Sprites, _Palette._grey._95);
			}
			else if(id == _Tile.id.stage.vibraphone.green_A)
			{
				Sprites_Color(ref cls.keyboard_Side_1_Sprites, _Palette._green.a._2);
				Sprites_Color(ref cls.keyboard_Side_2_Sprites, _Palette._green.a._3);
				Sprites_Color(ref cls.keyboard_Side_3_Sprites, _Palette._green.a._4);
			}
			else if(id == _Tile.id.stage.vibraphone.blue_A)
			{
				Sprites_Color(ref cls.keyboard_Side_1_Sprites, _Palette._blue.a._1);
				Sprites_Color(ref cls.keyboard_Side_2_Sprites, _Palette._blue.a._2);
				Sprites_Color(ref cls.keyboard_Side_3_Sprites, _Palette._blue.a._3_25);
			}
			else if(id == _Tile.id.stage.vibraphone.pink_A)
			{
				Sprites_Color(ref cls.keyboard_Side_1_Sprites, _Palette._pink.a._1);
				Sprites_Color(ref cls.keyboard_Side_2_Sprites, _Palette._pink.a._1_75);
				Sprites_Color(ref cls.keyboard_Side_3_Sprites, _Palette._pink.a._2_25);
			}
			
			// Called only after every colour has been applied.
			cls.Init();
		}
	}
	void _Destory()
	{
		// Removes the component first and then its object.
		if(obj != null)
		{
			Destroy(cls);
			Destroy(obj);
		}
	}

	/// <summary>
	/// Brings the UI, music and sound buttons in line with the instrument's current settings.
	/// </summary>
	void Setting_Refresh()
	{
		Setting_UI_Refresh();
		Setting_Music_Refresh();
		Setting_Sound_Refresh();
	}
	void Setting_UI_Refresh()
	{
		instrument.Setting_UI_Refresh
		(
			ref cls.button_UI_Sprite,
			cls.button_Music_Obj,
			cls.button_Sound_Obj
		);
	}
	void Setting_Music_Refresh()
	{
		instrument.Setting_Music_Refresh(ref cls.button_Music_Sprite);
	}
	void Setting_Sound_Refresh()
	{
		instrument.Setting_Sound_Refresh(ref cls.button_Sound_Sprite);
	}
	void Step__Refresh()
	{
		// Skipped when no prefab has been instantiated. Otherwise it shows or dims the upper and
		// lower tone buttons according to the UI setting.
		if(cls != null)
		{
			if(instrument._setting.ui)
			{
				Sprite_Alpha(ref cls.button_Upper_Sprite, mag.ui.button.alpha.on);
				Sprite_Alpha(ref cls.button_Lower_Sprite, mag.ui.button.alpha.on);
			}
			else
			{
				Sprite_Alpha(ref cls.button_Upper_Sprite, mag.ui.button.alpha.off);
				Sprite_Alpha(ref cls.button_Lower_Sprite, mag.ui.button.alpha.off);
			}
		}
	}

	public void _Update()
	{
		Key_Update();
	}
	void Key_Init()
	{
		// Puts every key back at rest and marks it inactive; this needs cls.key_Pivots to exist.
		for(int _ = 0; _ < keys.Length; _++) Key_End(_);
	}
	/// <summary>
	/// Resetting to step 0 means a key struck again mid-wobble starts over, and the immediate
	/// Key_Step moves it straight away.
	/// </summary>
	void Key_Hit(int Id)
	{
		True(ref keys[Id].active);
		Set(ref keys[Id].step, 0);
		Set(ref keys[Id].timer, 0.0f);
		Key_Step(Id);
	}
	void Key_Update()
	{
		for(int _ = 0; _ < keys.Length; _++)
		{
			if(keys[_].active) Key_Run(_);
		}
	}
	void Key_Run(int Id)
	{
		// Acts only on calls where Term_Timer_Step returns true for this key's step and timer with
		// _key.time.
		if(Term_Timer_Step(ref keys[Id].step, ref keys[Id].timer, _key.time))
		{
			// With step_Max at 8, steps 0 to 7 each reposition the key, and the first call that
			// sees step 8 or higher ends the animation.
			if(keys[Id].step < _key.step_Max)
			{
				Key_Step(Id);
			}
			else
			{
				Key_End(Id);
			}
		}
	}
	/// <summary>
	/// Even steps use Opposite(position_Offset_Y) and odd steps use the offset as it is. With the
	/// default 0.25, steps 0, 2, 4 and 6 share one height and steps 1, 3, 5 and 7 share the other,
	/// so the key alternates between the two.
	/// </summary>
	void Key_Step(int Id)
	{
		int modulo = keys[Id].step % 2;
		if(modulo == 0)
		{
			PosSetY(cls.key_Pivots[Id], Opposite(_key.position_Offset_Y));
		}
		else
		{
			PosSetY(cls.key_Pivots[Id], _key.position_Offset_Y);
		}
	}
	/// <summary>
	/// Returns the pivot to 0, its rest height.
	/// </summary>
	void Key_End(int Id)
	{
		False(ref keys[Id].active);
		PosSetY(cls.key_Pivots[Id], 0);
	}

	public void Input_UI()
	{
		// The instrument toggles the UI setting here; the tone buttons and key labels are then
		// updated to match it.
		instrument.Input_UI
		(
			ref cls.button_UI_Sprite,
			cls.button_Music_Obj,
			cls.button_Sound_Obj,
			cls.tone_Obj, ref cls.tone_Sprite
		);
		Step__Refresh();

		if(cls != null)
		{
			Actives(cls.key_Text_Objs, instrument._setting.ui);
		}
	}
	public void Input_Music()
	{
		instrument.Input_Music(ref cls.button_Music_Sprite);
	}
	public void Input_Sound()
	{
		instrument.Input_Sound(ref cls.button_Sound_Sprite);
	}

	/// <summary>
	/// Opens an input pass, and does nothing unless gameplay is active and the vibraphone is open.
	/// </summary>
	public void Input_Start()
	{
		if(Term_Active())
		{
			// Now is copied into prev before now is cleared, so that Input_End can compare this
			// pass with the previous one.
			Actives(ref _keyboard.input.keys[instrument._input.timing.prev], _keyboard.input.keys[instrument._input.timing.now]);
			
			// The tone holds are rebuilt from this pass's callbacks; Input_End reverts any raised
			// or lowered tone whose button was not held.
			False(ref instrument._tone.input.upper);
			False(ref instrument._tone.input.lower);

			Falses(ref _keyboard.input.keys[instrument._input.timing.now]);
			False(ref _keyboard.is_Input);
		}
	}
	public void Input_End()
	{
		if(Term_Active())
		{
			// For example, if the tone is upper but Input_Upper_Began and Input_Upper_Stationary
			// were not called in this pass, the tone falls back to middle.
			if(instrument._tone.step == instrument._tone._step.upper)
			{
				if(!instrument._tone.input.upper)
				{
					Tone_Set(instrument._tone._step.middle);
				}
			}
			else if(instrument._tone.step == instrument._tone._step.lower)
			{
				if(!instrument._tone.input.lower)
				{
					Tone_Set(instrument._tone._step.middle);
				}
			}
			// A key set in prev but not in now was released since the last pass, so its note is
			// stopped.
			for(int i = 0; i < _keyboard.input.keys[instrument._input.timing.prev].Length; i++)
			{
				if(_keyboard.input.keys[instrument._input.timing.prev][i] && !_keyboard.input.keys[instrument._input.timing.now][i])
				{
					Input_Key_End(i);
				}
			}
		}
	}

	/// <summary>
	/// A fresh press switches the tone at once, while the stationary variant below only keeps the
	/// hold alive for Input_End.
	/// </summary>
	public void Input_Upper_Began()
	{
		True(ref instrument._tone.input.upper);
		Tone_Set(instrument._tone._step.upper);
	}
	public void Input_Upper_Stationary()
	{
		True(ref instrument._tone.input.upper);
	}

	public void Input_Lower_Began()
	{
		True(ref instrument._tone.input.lower);
		Tone_Set(instrument._tone._step.lower);
	}
	public void Input_Lower_Stationary()
	{
		True(ref instrument._tone.input.lower);
	}

	void Tone_Set(int Step)
	{
		instrument.Tone_Set(cls.tone_Obj, ref cls.tone_Sprite, Step);
	}
	
	/// <summary>
	/// Same as the overload below, but also clears the caller's Is_Effect flag.
	/// </summary>
	public void Input_Key_Began(int Id, Vector3 Position, ref bool Is_Effect)
	{
		True(ref _keyboard.input.keys[instrument._input.timing.now][Id]);

		Input_Key_Down(Id);
		Input_Effect(Position);
		False(ref Is_Effect);
	}
	public void Input_Key_Began(int Id, Vector3 Position)
	{
		True(ref _keyboard.input.keys[instrument._input.timing.now][Id]);

		Input_Key_Down(Id);
		Input_Effect(Position);
	}
	void Input_Key_Down(int Id)
	{
		// The player reaction and the key wobble happen even if no note id matches below.
		Player_Sprite();
		Key_Hit(Id);

		// Stays 0 if the tone step matches none of the three steps, and Id_Self_To_Other then also
		// returns 0.
		int self = 0;
		// Middle selects the _3 notes, lower the _2 notes and upper the _4 notes, with c_High
		// always one step above; for example, c_High at upper plays c_5.
		if(instrument._tone.step == instrument._tone._step.middle)
		{
			if(Id == _key.id.c) Set(ref self, _Sound._id.se.vibraphone.self.c_3);
			else if(Id == _key.id.d) Set(ref self, _Sound._id.se.vibraphone.self.d_3);
			else if(Id == _key.id.e) Set(ref self, _Sound._id.se.vibraphone.self.e_3);
			else if(Id == _key.id.f) Set(ref self, _Sound._id.se.vibraphone.self.f_3);
			else if(Id == _key.id.g) Set(ref self, _Sound._id.se.vibraphone.self.g_3);
			else if(Id == _key.id.a) Set(ref self, _Sound._id.se.vibraphone.self.a_3);
			else if(Id == _key.id.b) Set(ref self, _Sound._id.se.vibraphone.self.b_3);
			else if(Id == _key.id.c_High) Set(ref self, _Sound._id.se.vibraphone.self.c_4);
		}
		else if(instrument._tone.step == instrument._tone._step.lower)
		{
			if(Id == _key.id.c) Set(ref self, _Sound._id.se.vibraphone.self.c_2);
			else if(Id == _key.id.d) Set(ref self, _Sound._id.se.vibraphone.self.d_2);
			else if(Id == _key.id.e) Set(ref self, _Sound._id.se.vibraphone.self.e_2);
			else if(Id == _key.id.f) Set(ref self, _Sound._id.se.vibraphone.self.f_2);
			else if(Id == _key.id.g) Set(ref self, _Sound._id.se.vibraphone.self.g_2);
			else if(Id == _key.id.a) Set(ref self, _Sound._id.se.vibraphone.self.a_2);
			else if(Id == _key.id.b) Set(ref self, _Sound._id.se.vibraphone.self.b_2);
			else if(Id == _key.id.c_High) Set(ref self, _Sound._id.se.vibraphone.self.c_3);
		}
		else if(instrument._tone.step == instrument._tone._step.upper)
		{
			if(Id == _key.id.c) Set(ref self, _Sound._id.se.vibraphone.self.c_4);
			else if(Id == _key.id.d) Set(ref self, _Sound._id.se.vibraphone.self.d_4);
			else if(Id == _key.id.e) Set(ref self, _Sound._id.se.vibraphone.self.e_4);
			else if(Id == _key.id.f) Set(ref self, _Sound._id.se.vibraphone.self.f_4);
			else if(Id == _key.id.g) Set(ref self, _Sound._id.se.vibraphone.self.g_4);
			else if(Id == _key.id.a) Set(ref self, _Sound._id.se.vibraphone.self.a_4);
			else if(Id == _key.id.b) Set(ref self, _Sound._id.se.vibraphone.self.b_4);
			else if(Id == _key.id.c_High) Set(ref self, _Sound._id.se.vibraphone.self.c_5);
		}
		// Recorded per key so that Input_Key_End can look it up.
		_keyboard.input.sounds[Id] = self;
		// The note plays locally under its self id; the mapped other id goes to mag.multi.passage
		// with the player's world position and the instrument's sound offset.
		mag.sound.Vibraphone(self);
		int other = Id_Self_To_Other(self);
		mag.multi.passage.Sound(other, mag.player.phy.position.world, instrument._sound.offset);
	}
	/// <summary>
	/// A held touch counts as a new press only when the key was not held in prev, for example a
	/// finger sliding onto it.
	/// </summary>
	public void Input_Key_Stationary(int Id, Vector3 Position)
	{
		True(ref _keyboard.input.keys[instrument._input.timing.now][Id]);

		// now[Id] was set just above, so this test depends only on prev.
		if(!_keyboard.input.keys[instrument._input.timing.prev][Id] && _keyboard.input.keys[instrument._input.timing.now][Id])
		{
			Input_Key_Down(Id);
			Input_Effect(Position);
			// Resets the player's sprite timer only for a press detected here.
			Zero(ref mag.player._sprite.timer);
		}
	}
	void Input_Key_End(int Id)
	{
		// The note to stop is the one Input_Key_Down started on this key, whatever the tone is now.
		int self = 0;
		if(instrument._tone.step == instrument._tone._step.middle)
		{
			if(Id == _key.id.c) Set(ref self, _Sound._id.se.vibraphone.self.c_3);
			else if(Id == _key.id.d) Set(ref self, _Sound._id.se.vibraphone.self.d_3);
			else if(Id == _key.id.e) Set(ref self, _Sound._id.se.vibraphone.self.e_3);
			else if(Id == _key.id.f) Set(ref self, _Sound._id.se.vibraphone.self.f_3);
			else if(Id == _key.id.g) Set(ref self, _Sound._id.se.vibraphone.self.g_3);
			else if(Id == _key.id.a) Set(ref self, _Sound._id.se.vibraphone.self.a_3);
			else if(Id == _key.id.b) Set(ref self, _Sound._id.se.vibraphone.self.b_3);
			else if(Id == _key.id.c_High) Set(ref self, _Sound._id.se.vibraphone.self.c_4);
		}
		else if(instrument._tone.step == instrument._tone._step.lower)
		{
			if(Id == _key.id.c) Set(ref self, _Sound._id.se.vibraphone.self.c_2);
			else if(Id == _key.id.d) Set(ref self, _Sound._id.se.vibraphone.self.d_2);
			else if(Id == _key.id.e) Set(ref self, _Sound._id.se.vibraphone.self.e_2);
			else if(Id == _key.id.f) Set(ref self, _Sound._id.se.vibraphone.self.f_2);
			else if(Id == _key.id.g) Set(ref self, _Sound._id.se.vibraphone.self.g_2);
			else if(Id == _key.id.a) Set(ref self, _Sound._id.se.vibraphone.self.a_2);
			else if(Id == _key.id.b) Set(ref self, _Sound._id.se.vibraphone.self.b_2);
			else if(Id == _key.id.c_High) Set(ref self, _Sound._id.se.vibraphone.self.c_3);
		}
		else if(instrument._tone.step == instrument._tone._step.upper)
		{
			if(Id == _key.id.c) Set(ref self, _Sound._id.se.vibraphone.self.c_4);
			else if(Id == _key.id.d) Set(ref self, _Sound._id.se.vibraphone.self.d_4);
			else if(Id == _key.id.e) Set(ref self, _Sound._id.se.vibraphone.self.e_4);
			else if(Id == _key.id.f) Set(ref self, _Sound._id.se.vibraphone.self.f_4);
			else if(Id == _key.id.g) Set(ref self, _Sound._id.se.vibraphone.self.g_4);
			else if(Id == _key.id.a) Set(ref self, _Sound._id.se.vibraphone.self.a_4);
			else if(Id == _key.id.b) Set(ref self, _Sound._id.se.vibraphone.self.b_4);
			else if(Id == _key.id.c_High) Set(ref self, _Sound._id.se.vibraphone.self.c_5);
		}
		Set(ref self, _keyboard.input.sounds[Id]);
		// Stops the note locally and sends the stop for its other id through mag.multi.passage.
		mag.sound.Stop(self);
		int other = Id_Self_To_Other(self);
		mag.multi.passage.Sound__Stop(other);
	}
	/// <summary>
	/// Drops z and plays a ring effect at the touch point.
	/// </summary>
	void Input_Effect(Vector3 Position)
	{
		Vector2 position = new Vector2(Position.x, Position.y);
		mag.ui.eff._Set(mag.ui.eff._id.ring, position, mag.ui.eff._ring._id.temple_Block);
	}
	/// <summary>
	/// Tells the player state about a vibraphone hit, at most once per input pass.
	/// </summary>
	void Player_Sprite()
	{
		if(!_keyboard.is_Input)
		{
			True(ref _keyboard.is_Input);
			mag.player._state.special.tile.instrument.Vibraphone__Hit();
		}
	}

	/// <summary>
	/// Data is parsed as an integer and passed straight to Vibraphone__Stop with no
	/// Id_Self_To_Other mapping; text that does not parse is ignored.
	/// </summary>
	public void Receive(string Data)
	{
		int self = 0;
		if(int.TryParse(Data, out self)) mag.sound.Vibraphone__Stop(self);
	}

	/// <summary>
	/// True only while gameplay is in its active state and this vibraphone is open.
	/// </summary>
	public bool Term_Active()
	{
		if(mag.main.state == _State.gameplay.active && active) return true;
		return false;
	}
	/// <summary>
	/// Returns false only when the vibraphone is open and the sound setting is off; while it is
	/// closed the result is always true.
	/// </summary>
	public bool Term_Active_Sound()
	{
		if(active && !instrument._setting.sound) return false;
		return true;
	}

	/// <summary>
	/// Covers all 22 self ids that Input_Key_Down can choose: c_2 to c_5, plus d, e, f, g, a and b
	/// at _2 to _4. Any other value, including 0, returns 0.
	/// </summary>
	int Id_Self_To_Other(int Self)
	{
		int other = 0;
		if(Self == _Sound._id.se.vibraphone.self.a_2) Set(ref other, _Sound._id.se.vibraphone.other.a_2);
		else if(Self == _Sound._id.se.vibraphone.self.a_3) Set(ref other, _Sound._id.se.vibraphone.other.a_3);
		else if(Self == _Sound._id.se.vibraphone.self.a_4) Set(ref other, _Sound._id.se.vibraphone.other.a_4);
		else if(Self == _Sound._id.se.vibraphone.self.b_2) Set(ref other, _Sound._id.se.vibraphone.other.b_2);
		else if(Self == _Sound._id.se.vibraphone.self.b_3) Set(ref other, _Sound._id.se.vibraphone.other.b_3);
		else if(Self == _Sound._id.se.vibraphone.self.b_4) Set(ref other, _Sound._id.se.vibraphone.other.b_4);
		else if(Self == _Sound._id.se.vibraphone.self.c_2) Set(ref other, _Sound._id.se.vibraphone.other.c_2);
		else if(Self == _Sound._id.se.vibraphone.self.c_3) Set(ref other, _Sound._id.se.vibraphone.other.c_3);
		else if(Self == _Sound._id.se.vibraphone.self.c_4) Set(ref other, _Sound._id.se.vibraphone.other.c_4);
		else if(Self == _Sound._id.se.vibraphone.self.c_5) Set(ref other, _Sound._id.se.vibraphone.other.c_5);
		else if(Self == _Sound._id.se.vibraphone.self.d_2) Set(ref other, _Sound._id.se.vibraphone.other.d_2);
		else if(Self == _Sound._id.se.vibraphone.self.d_3) Set(ref other, _Sound._id.se.vibraphone.other.d_3);
		else if(Self == _Sound._id.se.vibraphone.self.d_4) Set(ref other, _Sound._id.se.vibraphone.other.d_4);
		else if(Self == _Sound._id.se.vibraphone.self.e_2) Set(ref other, _Sound._id.se.vibraphone.other.e_2);
		else if(Self == _Sound._id.se.vibraphone.self.e_3) Set(ref other, _Sound._id.se.vibraphone.other.e_3);
		else if(Self == _Sound._id.se.vibraphone.self.e_4) Set(ref other, _Sound._id.se.vibraphone.other.e_4);
		else if(Self == _Sound._id.se.vibraphone.self.f_2) Set(ref other, _Sound._id.se.vibraphone.other.f_2);
		else if(Self == _Sound._id.se.vibraphone.self.f_3) Set(ref other, _Sound._id.se.vibraphone.other.f_3);
		else if(Self == _Sound._id.se.vibraphone.self.f_4) Set(ref other, _Sound._id.se.vibraphone.other.f_4);
		else if(Self == _Sound._id.se.vibraphone.self.g_2) Set(ref other, _Sound._id.se.vibraphone.other.g_2);
		else if(Self == _Sound._id.se.vibraphone.self.g_3) Set(ref other, _Sound._id.se.vibraphone.other.g_3);
		else if(Self == _Sound._id.se.vibraphone.self.g_4) Set(ref other, _Sound._id.se.vibraphone.other.g_4);
		return other;
	}
}
