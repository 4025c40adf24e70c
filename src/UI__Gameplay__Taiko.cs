/*
 * Runs the taiko drum screen. Open instantiates the prefab, skins the drum from the tile at the
 * player's locked cell, marks the drum active and syncs the settings buttons; Close undoes this.
 * Each frame _Update only advances the shake timer. Input_Hit measures a touch against a centre
 * point computed at instantiation and picks a dong or a ka hit, which updates player state, plays
 * a sound, spawns a ring effect and briefly shakes the pivot. The UI, music and sound buttons hand
 * off to the shared instrument object, passing it this prefab's sprites.
 */
using UnityEngine;

using System;

public class UI__Gameplay__Taiko : MyBehaviour {

	public Manager mag;
	public UI__Gameplay gp;

	public UI__Gameplay__Instrument instrument;

	public GameObject prefab;
	GameObject obj;
	[NonSerialized]
	public UI__Gameplay__Taiko__Prefab cls;

	[NonSerialized]
	public bool active;

	public _Input _input = new _Input();
	public _Shake _shake = new _Shake();
	public _Sprite_Name _sprite_Name = new _Sprite_Name();

	// Main

	public void Open() {
		// Instantiate must run first because Setting_Refresh writes into the prefab's button
		// sprites. Clearing _shake.active at the end drops any shake left over from an earlier
		// session.
		Instantiate();
		MyBehaviour.True(ref active);
		instrument._Start();
		Setting_Refresh();
		MyBehaviour.False(ref _shake.active);
	}

	/// <summary>
	/// Clears active before the prefab is destroyed, so Term_Active and Term_Active_Sound stop
	/// treating the drum as open.
	/// </summary>
	public void Close() {
		MyBehaviour.False(ref active);
		_Destory();
		instrument.Close();
	}

	void Instantiate() {
		if (MyBehaviour.Term__ObjInstantiate(ref obj, prefab, gp.root, "Taiko")) {
			cls = obj.GetComponent<UI__Gameplay__Taiko__Prefab>();

			MyBehaviour.PosSetsY(cls.anchor_Top_Objs, _Screen._anchor.height_Half);
			MyBehaviour.PosSetsY(cls.anchor_Bottom_Objs, (_Screen._anchor.height_Half).Opposite());
			MyBehaviour.PosSetsX(cls.anchor_Left_Objs, (_Screen._anchor.width_Half).Opposite());
			MyBehaviour.PosSetsX(cls.anchor_Right_Objs, _Screen._anchor.width_Half);

			// The hit centre is set 16 units below the value Opposite gives for half the screen
			// height, and Input_Hit measures every touch from this point.
			_input.position.middle = new Vector2(0, _Screen.height.Half().Opposite()-_input.position.middle_Y_Offset);

			gp.roots[gp._roots.id.taiko] = obj;

			MyBehaviour.ObjReset(cls.pivot);

			// The depth comes from a representative taiko tile, so the lookup reads the layer that
			// taiko objects occupy at the player's locked cell.
			int i___depth_Taiko = _Tile.tiles[_Tile.id.japanese._object.taiko.standard.red_Orange_Red].depth;

			int i___tile_Id = mag.tile.tiles[mag.player._physics._lock.position.x, mag.player._physics._lock.position.y, i___depth_Taiko].id;

			string str___sprite_Name = string.Empty;

			// Each drum part uses the first predicate that matches the tile id, and the same
			// string variable is rebuilt in turn for side, surface, ring and soul.
			if (mag.tile_Sprite._japanese_Object.Term_Taiko_Side_Red(i___tile_Id)) {
				Set(ref str___sprite_Name, _sprite_Name.side + str_Red);
			} else if (mag.tile_Sprite._japanese_Object.Term_Taiko_Side_Brown_B(i___tile_Id)) {
				Set(ref str___sprite_Name, _sprite_Name.side + str_Brown + str_B);
			} else if (mag.tile_Sprite._japanese_Object.Term_Taiko_Side_Black(i___tile_Id)) {
				Set(ref str___sprite_Name, _sprite_Name.side + str_Black + str_Standard);
			} else if (mag.tile_Sprite._japanese_Object.Term_Taiko_Side_Soul(i___tile_Id)) {
				Set(ref str___sprite_Name, _sprite_Name.side + str_Black + str_Soul);
			}

			MyBehaviour.Sprites_Refresh(ref cls.side_Sprites, str___sprite_Name);

			if (mag.tile_Sprite._japanese_Object.Term_Taiko_Surface_Orange(i___tile_Id)) {
				Set(ref str___sprite_Name, _sprite_Name.surface + str_Orange);
			} else if (mag.tile_Sprite._japanese_Object.Term_Taiko_Surface_White(i___tile_Id) || mag.tile_Sprite._japanese_Object.Term_Taiko_Surface_Soul(i___tile_Id)) {
				Set(ref str___sprite_Name, _sprite_Name.surface + str_White);
			} else if (i___tile_Id == _Tile.id.japanese._object.taiko.soul.black_Red_Brown_B) {
				Set(ref str___sprite_Name, _sprite_Name.surface + str_Red);
			}

			MyBehaviour.Sprites_Refresh(ref cls.surface_Sprites, str___sprite_Name);

			// The ring is shown for orange surfaces and for white or soul surfaces, and it is
			// hidden for the black_Red_Brown_B soul drum.
			if (mag.tile_Sprite._japanese_Object.Term_Taiko_Surface_Orange(i___tile_Id)) {
				MyBehaviour.Active(cls.ring_Root, true);
				Set(ref str___sprite_Name, _sprite_Name.ring + str_Orange);
				MyBehaviour.Sprites_Refresh(ref cls.ring_Sprites, str___sprite_Name);
			} else if (mag.tile_Sprite._japanese_Object.Term_Taiko_Surface_White(i___tile_Id) || mag.tile_Sprite._japanese_Object.Term_Taiko_Surface_Soul(i___tile_Id)) {
				MyBehaviour.Active(cls.ring_Root, true);
				Set(ref str___sprite_Name, _sprite_Name.ring + str_Black);
				MyBehaviour.Sprites_Refresh(ref cls.ring_Sprites, str___sprite_Name);
			} else if (i___tile_Id == _Tile.id.japanese._object.taiko.soul.black_Red_Brown_B) {
				MyBehaviour.Active(cls.ring_Root, false);
			}

			// The middle circle appears only on orange or white surfaces, each with its own
			// colour, and it is hidden in every other case.
			if (mag.tile_Sprite._japanese_Object.Term_Taiko_Surface_Orange(i___tile_Id)) {
				MyBehaviour.Active(cls.middle_Circle_Root, true);
				MyBehaviour.Sprite_Color(ref cls.middle_Circle_Sprite, _Palette._orange.b._2);
			} else if (mag.tile_Sprite._japanese_Object.Term_Taiko_Surface_White(i___tile_Id)) {
				MyBehaviour.Active(cls.middle_Circle_Root, true);
				MyBehaviour.Sprite_Color(ref cls.middle_Circle_Sprite, _Palette._grey._15);
			} else {
				MyBehaviour.Active(cls.middle_Circle_Root, false);
			}

			// The soul mark appears in black on soul surfaces and in red on the black_Red_Brown_B
			// drum, and it is hidden otherwise.
			if (mag.tile_Sprite._japanese_Object.Term_Taiko_Surface_Soul(i___tile_Id)) {
				MyBehaviour.Active(cls.soul_Root, true);
				Set(ref str___sprite_Name, _sprite_Name.soul + str_Black);
				MyBehaviour.Sprite_Refresh(ref cls.soul_Sprite, str___sprite_Name);
			} else if (i___tile_Id == _Tile.id.japanese._object.taiko.soul.black_Red_Brown_B) {
				MyBehaviour.Active(cls.soul_Root, true);
				Set(ref str___sprite_Name, _sprite_Name.soul + str_Red);
				MyBehaviour.Sprite_Refresh(ref cls.soul_Sprite, str___sprite_Name);
			} else {
				MyBehaviour.Active(cls.soul_Root, false);
			}

			cls.Init();
		}
	}

	void _Destory() {
		// Destroys the component before its GameObject. The check lets Close run even when Open
		// never created the prefab.
		if (obj != null) {
			UnityEngine.Object.Destroy(cls);
			UnityEngine.Object.Destroy(obj);
		}
	}

	public void _Update() {
		Shake_Update();
	}

	// Func.

	void Shake(float Offset) {
		// Offsets the pivot by the Opposite of the given amount and restarts the timer.
		// Shake_Update returns the pivot to Y 0 once Term_Timer passes the 0.05 limit.
		MyBehaviour.PosSetY(cls.pivot, Offset.Opposite());
		MyBehaviour.Zero(ref _shake.timer);

		MyBehaviour.True(ref _shake.active);
	}

	void Shake_Update() {
		if (_shake.active) {
			if ((MyBehaviour.Term_Timer(ref _shake.timer, _shake.time))) {
				MyBehaviour.PosSetY(cls.pivot, 0);
				MyBehaviour.False(ref _shake.active);
			}
		}
	}

	void Setting_Refresh() {
		Setting_UI_Refresh();
		Setting_Music_Refresh();
		Setting_Sound_Refresh();
	}

	void Setting_UI_Refresh() {
		instrument.Setting_UI_Refresh(ref cls.button_UI_Sprite, cls.button_Music_Obj, cls.button_Sound_Obj);
	}

	void Setting_Music_Refresh() {
		instrument.Setting_Music_Refresh(ref cls.button_Music_Sprite);
	}

	void Setting_Sound_Refresh() {
		instrument.Setting_Sound_Refresh(ref cls.button_Sound_Sprite);
	}

	public void Input_UI() {
		instrument.Input_UI(ref cls.button_UI_Sprite, cls.button_Music_Obj, cls.button_Sound_Obj);
	}

	public void Input_Music() {
		instrument.Input_Music(ref cls.button_Music_Sprite);
	}

	public void Input_Sound() {
		instrument.Input_Sound(ref cls.button_Sound_Sprite);
	}

	/// <summary>
	/// A touch within 74 units of the centre counts as a hit and clears Is_Effect; within 50 units
	/// it is a dong, otherwise a ka. For example, a distance of 40 gives a dong with shake 3, 60
	/// gives a ka with shake 1, and 80 does nothing and leaves Is_Effect unchanged.
	/// </summary>
	public void Input_Hit(Vector2 Position, ref bool Is_Effect) {
		Vector2 v2 = new Vector2(Position.x, Position.y);

		// 매우 중요 : 경계값에 != 같음을 쓰면 오차가 생기니 주의하자.

		float f___distance = Vector2.Distance(_input.position.middle, v2);

		if (f___distance <= _input.range.ka) {

			MyBehaviour.False(ref Is_Effect);

			if (f___distance <= _input.range.dong) {
				mag.player._state.special.tile.instrument.Taiko__Dong();
				Input_Hit_(_shake.position_Offset.dong, _Sound._id.se.taiko.dong, v2, mag.ui.eff._ring._id.taiko.dong);
			}

			else if (f___distance <= _input.range.ka) {
				mag.player._state.special.tile.instrument.Taiko__Ka();
				Input_Hit_(_shake.position_Offset.ka, _Sound._id.se.taiko.ka, v2, mag.ui.eff._ring._id.taiko.ka);
			}

		}
	}

	/// <summary>
	/// Shared by both kinds of hit: it shakes the pivot, sends the sound id and places a ring
	/// effect of the given type at the touch position.
	/// </summary>
	void Input_Hit_(float Shake_Offset, int Sound_Id, Vector2 Position, int Effect_Type) {
		Shake(Shake_Offset);
		mag.player.sound.Play_Send(Sound_Id);
		mag.ui.eff._Set(mag.ui.eff._id.ring, Position, Effect_Type);
	}

	/// <summary>
	/// True only while the main state is gameplay.active and the drum is open.
	/// </summary>
	public bool Term_Active() {
		if (mag.main.state == _State.gameplay.active && active) {
			return true;
		}

		return false;
	}

	// x : 북은 소리가 안 나게 할 수 있으니 결정하지 못한다.

	public bool Term_Active_Sound() {
		// Returns false only when the drum is open and the instrument's sound setting is off;
		// while the drum is closed it returns true.
		if (active && !instrument._setting.sound) {
			return false;
		}

		return true;
	}

	/// <summary>
	/// The dong radius (50) lies inside the ka radius (74), which is why Input_Hit tests dong
	/// before ka.
	/// </summary>
	public class _Input {

		public Position position = new Position();
		public Range range = new Range();

		public _Input() {
			
		}

		public class Position {

			public Vector2 middle;

			public readonly float middle_Y_Offset = 16f;

			public Position() {
				
			}

		}

		public class Range {

			public readonly float dong = 50f;
			public readonly float ka = 74f;

			public Range() {
				
			}

		}

	}

	/// <summary>
	/// active and timer change on each hit, time is the 0.05 limit, and the offsets make a dong
	/// shake (3) stronger than a ka shake (1).
	/// </summary>
	public class _Shake {

		public bool active;
		public float timer;

		public readonly float time = 0.05f;
		public Position_Offset position_Offset = new Position_Offset();

		public _Shake() {
			
		}

		public class Position_Offset {

			public readonly float dong = 3;
			public readonly float ka = 1;

			public Position_Offset() {
				
			}

		}

	}

	/// <summary>
	/// Base names that Instantiate extends with colour and variant suffixes to build full sprite
	/// names.
	/// </summary>
	public class _Sprite_Name {

		public readonly string side = "UI_Gameplay_Taiko_Side";
		public readonly string surface = "UI_Gameplay_Taiko_Surface";
		public readonly string ring = "UI_Gameplay_Taiko_Ring";
		public readonly string soul = "UI_Gameplay_Taiko_Soul";

		public _Sprite_Name() {
			
		}

	}

}
