/*
 * Runs the temple block screen, which shows a bell and a block that are struck separately. Init
 * builds the bell's settle curve once. _Start instantiates the prefab, colours the bell, block and
 * base from a tile next to the player and syncs the settings buttons; Close tears the screen down.
 * Input_Bell and Input_Block each report a hit, play a sound, spawn a ring effect and start their
 * own animation, which _Update advances every frame: the bell swings through alternating poses and
 * then settles along the curve, and the block dips briefly.
 */
using UnityEngine;

using System;

public class UI__Gameplay__Temple_Block : MyBehaviour {

	public Manager mag;
	public UI__Gameplay gp;

	public UI__Gameplay__Instrument instrument;

	public GameObject prefab;
	GameObject obj;
	[NonSerialized]
	public UI__Gameplay__Temple_Block__Prefab cls;

	[NonSerialized]
	public bool active;

	public _Bell _bell = new _Bell();
	public _Block _block = new _Block();

	/// <summary>
	/// The curve starts at the bottom angle 15, reaches its Opposite at two thirds of the 1 second
	/// time (about 0.667) and ends at 0. Because it starts at 15, which is the bottom angle set
	/// when the swing steps end, the settle phase begins without a jump. Init must run before any
	/// bell hit reaches that phase.
	/// </summary>
	public void Init() {
		_bell._animation.anim.AddKey(new Keyframe(0, _bell._bottom.angle));
		_bell._animation.anim.AddKey(new Keyframe(_bell._animation.time * 2f / 3f, _bell._bottom.angle.Opposite()));
		_bell._animation.anim.AddKey(new Keyframe(_bell._animation.time, 0));
	}

	// Main

	public void _Start() {
		// Both animation flags are cleared after instantiation so that no bell or block animation
		// carries over into the new prefab.
		Instantiate();
		MyBehaviour.True(ref active);
		instrument._Start();
		Setting_Refresh();
		MyBehaviour.False(ref _bell.active);
		MyBehaviour.False(ref _block.active);
	}

	public void Close() {
		MyBehaviour.False(ref active);
		_Destory();
		instrument.Close();
	}

	void Instantiate() {
		if (MyBehaviour.Term__ObjInstantiate(ref obj, prefab, gp.root, "Temple_Block")) {
			cls = obj.GetComponent<UI__Gameplay__Temple_Block__Prefab>();

			MyBehaviour.PosSetsY(cls.anchor_Top_Objs, _Screen._anchor.height_Half);
			MyBehaviour.PosSetsY(cls.anchor_Bottom_Objs, (_Screen._anchor.height_Half).Opposite());
			MyBehaviour.PosSetsX(cls.anchor_Left_Objs, (_Screen._anchor.width_Half).Opposite());
			MyBehaviour.PosSetsX(cls.anchor_Right_Objs, _Screen._anchor.width_Half);

			gp.roots[gp._roots.id.temple_Block] = obj;

			// Puts the bell upright and the block at Y 0, the same rest pose that both animations
			// return to.
			MyBehaviour.AngleZero(cls.bell_Obj);
			MyBehaviour.AngleZero(cls.bell_Bottom_Obj);
			MyBehaviour.PosSetY(cls.block_Obj, 0);

			// The column read is the player's locked X offset by phy.direction, passed through
			// Loop with the world width before it indexes the tile grid.
			int i___tile_x = mag.player._physics._lock.position.x + mag.player.phy.direction;

			MyBehaviour.Loop(ref i___tile_x, mag.tile.world_Size.width);

			int i___depth_Temple_Block = _Tile.tiles[_Tile.id.japanese._object.temple_Block.brown_B_Light.right].depth;

			// The depth comes from a representative temple block tile. Bell, block and base are
			// coloured independently: each group takes the first predicate that matches this id,
			// and a group with no match keeps the prefab's own colours.
			int i___tile_Id = mag.tile.tiles[i___tile_x, mag.player._physics._lock.position.y, i___depth_Temple_Block].id;

			// Bell

			if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Bell_Orange_B(i___tile_Id)) {
				MyBehaviour.Sprites_Color(ref cls.bell_1_Sprites, _Palette._yellow._3);
				MyBehaviour.Sprites_Color(ref cls.bell_2_Sprites, _Palette._orange.b._2_5);
				MyBehaviour.Sprites_Color(ref cls.bell_3_Sprites, _Palette._orange.b._4);
			}

			else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Bell_Yellow(i___tile_Id)) {
				MyBehaviour.Sprites_Color(ref cls.bell_1_Sprites, _Palette._yellow._0_5);
				MyBehaviour.Sprites_Color(ref cls.bell_2_Sprites, _Palette._yellow._3);
				MyBehaviour.Sprites_Color(ref cls.bell_3_Sprites, _Palette._orange.b._3);
			}

			else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Bell_Pink(i___tile_Id)) {
				MyBehaviour.Sprites_Color(ref cls.bell_1_Sprites, _Palette._pink.a._0_5);
				MyBehaviour.Sprites_Color(ref cls.bell_2_Sprites, _Palette._pink.a._1_25);
				MyBehaviour.Sprites_Color(ref cls.bell_3_Sprites, _Palette._pink.a._2_25);
			}

			// Block

			if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Brown_B_Light(i___tile_Id)) {
				MyBehaviour.Sprites_Color(ref cls.block_1_Sprites, _Palette._brown.b._1);
				MyBehaviour.Sprites_Color(ref cls.block_2_Sprites, _Palette._brown.b._1_5);
				MyBehaviour.Sprites_Color(ref cls.block_3_Sprites, _Palette._brown.b._2);
				MyBehaviour.Sprites_Color(ref cls.block_4_Sprites, _Palette._brown.b._3);
			}

			else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Brown_B(i___tile_Id)) {
				MyBehaviour.Sprites_Color(ref cls.block_1_Sprites, _Palette._brown.b._2);
				MyBehaviour.Sprites_Color(ref cls.block_2_Sprites, _Palette._brown.b._2_5);
				MyBehaviour.Sprites_Color(ref cls.block_3_Sprites, _Palette._brown.b._3);
				MyBehaviour.Sprites_Color(ref cls.block_4_Sprites, _Palette._brown.b._4);
			}

			else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Brown_B_Dark(i___tile_Id)) {
				MyBehaviour.Sprites_Color(ref cls.block_1_Sprites, _Palette._brown.b._3);
				MyBehaviour.Sprites_Color(ref cls.block_2_Sprites, _Palette._brown.b._3_5);
				MyBehaviour.Sprites_Color(ref cls.block_3_Sprites, _Palette._brown.b._4);
				MyBehaviour.Sprites_Color(ref cls.block_4_Sprites, _Palette._brown.b._5);
			}

			else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Black(i___tile_Id)) {
				MyBehaviour.Sprites_Color(ref cls.block_1_Sprites, _Palette._grey._80);
				MyBehaviour.Sprites_Color(ref cls.block_2_Sprites, _Palette._grey._85);
				MyBehaviour.Sprites_Color(ref cls.block_3_Sprites, _Palette._grey._90);
				MyBehaviour.Sprites_Color(ref cls.block_4_Sprites, _Palette._grey._95);
			}

			else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Red(i___tile_Id)) {
				MyBehaviour.Sprites_Color(ref cls.block_1_Sprites, _Palette._red._2);
				MyBehaviour.Sprites_Color(ref cls.block_2_Sprites, _Palette._red._2_25);
				MyBehaviour.Sprites_Color(ref cls.block_3_Sprites, _Palette._red._2_5);
				MyBehaviour.Sprites_Color(ref cls.block_4_Sprites, _Palette._red._3_5);
			}

			else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Golden(i___tile_Id)) {
				MyBehaviour.Sprites_Color(ref cls.block_1_Sprites, _Palette._yellow._1);
				MyBehaviour.Sprites_Color(ref cls.block_2_Sprites, _Palette._yellow._3);
				MyBehaviour.Sprites_Color(ref cls.block_3_Sprites, _Palette._orange.b._2_5);
				MyBehaviour.Sprites_Color(ref cls.block_4_Sprites, _Palette._orange.b._3_5);
			}

			else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Pink(i___tile_Id)) {
				MyBehaviour.Sprites_Color(ref cls.block_1_Sprites, _Palette._pink.a._0_5);
				MyBehaviour.Sprites_Color(ref cls.block_2_Sprites, _Palette._pink.a._1);
				MyBehaviour.Sprites_Color(ref cls.block_3_Sprites, _Palette._pink.a._1_5);
				MyBehaviour.Sprites_Color(ref cls.block_4_Sprites, _Palette._pink.a._2_5);
			}

			// Base

			if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Base_Red(i___tile_Id)) {
				MyBehaviour.Sprites_Color(ref cls.base_1_Sprites, _Palette._yellow._3);
				MyBehaviour.Sprites_Color(ref cls.base_2_Sprites, _Palette._orange.b._3);
				MyBehaviour.Sprites_Color(ref cls.base_3_Sprites, _Palette._red._3);
				MyBehaviour.Sprites_Color(ref cls.base_4_Sprites, _Palette._red._4);
			}

			else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Base_Black(i___tile_Id)) {
				MyBehaviour.Sprites_Color(ref cls.base_1_Sprites, _Palette._yellow._3);
				MyBehaviour.Sprites_Color(ref cls.base_2_Sprites, _Palette._orange.b._3);
				MyBehaviour.Sprites_Color(ref cls.base_3_Sprites, _Palette._grey._85);
				MyBehaviour.Sprites_Color(ref cls.base_4_Sprites, _Palette._grey._90);
			}

			else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Base_Red_Light(i___tile_Id)) {
				MyBehaviour.Sprites_Color(ref cls.base_1_Sprites, _Palette._yellow._1);
				MyBehaviour.Sprites_Color(ref cls.base_2_Sprites, _Palette._orange.b._3);
				MyBehaviour.Sprites_Color(ref cls.base_3_Sprites, _Palette._red._3);
				MyBehaviour.Sprites_Color(ref cls.base_4_Sprites, _Palette._red._4);
			}

			else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Base_Pink(i___tile_Id)) {
				MyBehaviour.Sprites_Color(ref cls.base_1_Sprites, _Palette.white);
				MyBehaviour.Sprites_Color(ref cls.base_2_Sprites, _Palette._grey._30);
				MyBehaviour.Sprites_Color(ref cls.base_3_Sprites, _Palette._pink.a._1);
				MyBehaviour.Sprites_Color(ref cls.base_4_Sprites, _Palette._pink.a._2);
			}

			cls.Init();
		}
	}

	void _Destory() {
		// Removes the component and then its GameObject. The check lets Close run even when _Start
		// never created the prefab.
		if (obj != null) {
			UnityEngine.Object.Destroy(cls);
			UnityEngine.Object.Destroy(obj);
		}
	}

	public void _Update() {
		Bell_Update();
		Block_Update();
	}

	// Func.

	// 종

	void Bell() {
		// A new hit restarts the swing from step 0, even in the middle of a swing: the step-0 pose
		// is applied at once and the timer is zeroed before active is set.
		MyBehaviour.Zero(ref _bell.step);
		Bell_Angle();
		MyBehaviour.Zero(ref _bell.timer);

		MyBehaviour.True(ref _bell.active);
	}

	void Bell_Angle() {
		// Even steps tilt the bell to the Opposite of 5 and the bottom to 15, and odd steps
		// reverse both. Steps 0, 1, 2 and 3 therefore alternate to give four swings before
		// step_Max of 4.
		int i___remain = _bell.step % 2;

		if (i___remain == 0) {
			MyBehaviour.AngleSet(cls.bell_Obj, _bell._main.angle.Opposite());
			MyBehaviour.AngleSet(cls.bell_Bottom_Obj, _bell._bottom.angle);
		}

		else {
			MyBehaviour.AngleSet(cls.bell_Obj, _bell._main.angle);
			MyBehaviour.AngleSet(cls.bell_Bottom_Obj, _bell._bottom.angle.Opposite());
		}
	}

	void Bell_Update() {
		// Two phases share one timer. While step is below step_Max, Term_Timer_Step, which
		// receives step and timer by reference, decides when to move to the next pose. When step
		// reaches 4, the body is set to 0 and the bottom to 15, and the curve then drives the
		// bottom until the 1 second animation time, after which both angles return to 0 and active
		// clears.
		if (_bell.active) {

			// 시작 ~ 중간

			if (_bell.step < _bell.step_Max) {

				if ((MyBehaviour.Term_Timer_Step(ref _bell.step, ref _bell.timer, _bell.time))) {

					if (_bell.step < _bell.step_Max) {
						Bell_Angle();
					}

					// 끝

					else {
						MyBehaviour.AngleSet(cls.bell_Obj, 0);
						MyBehaviour.AngleSet(cls.bell_Bottom_Obj, _bell._bottom.angle);
					}
				}

			} else {

				if (MyBehaviour.Term_Timer(ref _bell.timer, _bell._animation.time)) {
					MyBehaviour.False(ref _bell.active);

					MyBehaviour.AngleSet(cls.bell_Obj, 0);
					MyBehaviour.AngleSet(cls.bell_Bottom_Obj, 0);

				} else {
					// Until that time is reached, the bottom angle follows the curve evaluated at
					// the current timer value.
					MyBehaviour.AngleSet(cls.bell_Bottom_Obj, _bell._animation.anim.Evaluate(_bell.timer));
				}
			}

		}
	}

	void Block() {
		// Moves the block to Y -1 and restarts its 0.1 timer. Block_Update puts the block back at
		// Y 0 when Term_Timer returns true, and a second hit during the dip only restarts it.
		MyBehaviour.PosSetY(cls.block_Obj, _block.position_Offset);
		MyBehaviour.Zero(ref _block.timer);

		MyBehaviour.True(ref _block.active);
	}

	void Block_Update() {
		if (_block.active) {
			if ((MyBehaviour.Term_Timer(ref _block.timer, _block.time))) {
				MyBehaviour.PosSetY(cls.block_Obj, 0);
				MyBehaviour.False(ref _block.active);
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

	// Specific

	void Input_Hit(int Sound_Id, Vector3 Position, ref bool Is_Effect) {
		// Common to bell and block: it plays the given sound, places the temple block ring effect
		// at the touch point with Z dropped, and clears Is_Effect. Unlike the taiko, every call
		// counts as a hit, with no distance check.
		mag.player.sound.Play_Send(Sound_Id);

		Vector2 v2 = new Vector2(Position.x, Position.y);

		mag.ui.eff._Set(mag.ui.eff._id.ring, v2, mag.ui.eff._ring._id.temple_Block);
		MyBehaviour.False(ref Is_Effect);
	}

	public void Input_Bell(Vector3 Position, ref bool Is_Effect) {
		// Bell and block make the same Temple_Block__Hit__1 state call and differ only in their
		// sound id and the animation they start.
		mag.player._state.special.tile.instrument.Temple_Block__Hit__1();
		Input_Hit(_Sound._id.se.temple_Bell, Position, ref Is_Effect);
		Bell();
	}

	public void Input_Block(Vector3 Position, ref bool Is_Effect) {
		mag.player._state.special.tile.instrument.Temple_Block__Hit__1();
		Input_Hit(_Sound._id.se.temple_Block, Position, ref Is_Effect);
		Block();
	}

	/// <summary>
	/// True only while the main state is gameplay.active and the temple block screen is open.
	/// </summary>
	public bool Term_Active() {
		if (mag.main.state == _State.gameplay.active && active) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// Returns false only when the screen is open and the instrument sound setting is off; while
	/// the screen is closed it returns true.
	/// </summary>
	public bool Term_Active_Sound() {
		if (active && !instrument._setting.sound) {
			return false;
		}

		return true;
	}

	/// <summary>
	/// step counts swing poses up to step_Max 4, and time 0.1 is the per-step limit given to
	/// Term_Timer_Step. _animation then supplies the 1 second settle curve, and _main and _bottom
	/// hold the body's tilt of 5 and the bottom's tilt of 15.
	/// </summary>
	public class _Bell {

		public bool active;
		public int step;
		public float timer;

		public readonly int step_Max = 4;
		public readonly float time = 0.1f;
		public _Animation _animation = new _Animation();
		public _Main _main = new _Main();
		public _Bottom _bottom = new _Bottom();

		public _Bell() {
			
		}

		public class _Animation {

			public AnimationCurve anim = new AnimationCurve();
			public readonly float time = 1f;

			public _Animation() {
				
			}

		}

		public class _Main {

			public readonly float angle = 5f;

			public _Main() {
				
			}

		}

		public class _Bottom {

			public readonly float angle = 15f;

			public _Bottom() {
				
			}

		}

	}

	/// <summary>
	/// position_Offset -1 is the Y the block drops to, and time 0.1 is the limit passed to
	/// Term_Timer before the block is reset.
	/// </summary>
	public class _Block {

		public bool active;
		public float timer;

		public readonly float time = 0.1f;
		public readonly float position_Offset = -1f;

		public _Block() {
			
		}

	}

}
