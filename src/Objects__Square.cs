/*
 * Drives a square object stored in a shared object record (om): Init sets up its state id, physics
 * body, sprites and colour, and _Update then runs its movement each frame. Init needs om already
 * assigned, because the manager is read from it. It also builds the physics body before any step
 * reads that body's collider. Each frame, while the object is shown, the speed timers, physics,
 * the liquid crossing step and the position save run in that order; off-screen, only a removal
 * check runs. A square on the ground slows by friction, one in the air falls under gravity, and a
 * border bounce seen by the camera plays a sound.
 */
using UnityEngine;


public class Objects__Square : MyBehaviour {
	// Manager
		public Manager		mag;

	// Objects
		public Objects__Main	om;

	// State
		public				__State							__state								= new __State();
		public class __State {
			public				Id							id									= new Id();
			public class Id {
				public				int				standard;
			}
		}

	// Sprite
		[System.NonSerialized]
			public				string				sprite_Name							= "Objects_Square";

	// Physics
		public				_Physics						_physics							= new _Physics();
		public class _Physics {
			/// <summary>
			/// Passed as both width and height of the physics body, so the collider is a 10 by 10
			/// square.
			/// </summary>
			public readonly		float					size								= 10f;

			public				Speed							speed								= new Speed();
			public class Speed {
				public readonly		float				heading						= -10f;
				public readonly		float				friction					= 500f;		// sec
				public readonly		float				fall						= -130f;
				public readonly		float				fall_limit					= -300f;
				public readonly		float				gravity						= 250f;		// sec

			}
		}

	

//	Base__Default ----------------------------------------------------------------------------------------------------
	// Initialization
		public void Init (int Direction) {
			// Taken from om, so om must be set before Init runs.
			mag				=	om.mag;

			State__Init();
			Init_Physics();
			Init_Sprite();

			om.Direction_Init(Direction);

			// Must follow Init_Physics, since it reads the collider created there; the effect's
			// vertical offset becomes the collider's middle height.
			Set(ref om._effect.position_Y_Offset, om.phy.collider.middle.y);

			State_Standard();
		}
		private void Init_Sprite() {
			Trues(om.objs, 0);
			Sets(ref om.sprite_Names, sprite_Name, 0, 0);

			// i walks the sprite name slots: str_Back is added to slot 0, then str_Front to slot
			// 1.
			int i = 0;
			String_Add(ref om.sprite_Names[i], str_Back);			i++;
			String_Add(ref om.sprite_Names[i], str_Front);			i++;

			Sprites_Refresh(ref om.sprites, om.sprite_Names);
			om._Sprites_Depth(_Sprite.depth.objects_Back);

			// The kind id picks a main and secondary palette colour; a kind matching none of these
			// branches gets no _Sprite_Color call.
			int kind_Id = om.kind_Id;
				if (kind_Id == _Objects.id._object.square.red) {
					om._Sprite_Color(_Palette._red._3, _Palette._red._2);
				}
				else if (kind_Id == _Objects.id._object.square.orange_A) {
					om._Sprite_Color(_Palette._orange.a._3, _Palette._orange.a._2);
				}
				else if (kind_Id == _Objects.id._object.square.orange_B) {
					om._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2);
				}
				else if (kind_Id == _Objects.id._object.square.yellow) {
					om._Sprite_Color(_Palette._yellow._3,	_Palette._yellow._1);
				}
				else if (kind_Id == _Objects.id._object.square.green_A) {
					om._Sprite_Color(_Palette._green.a._3,	_Palette._green.a._2);
				}
				else if (kind_Id == _Objects.id._object.square.green_B) {
					om._Sprite_Color(_Palette._green.b._3,	_Palette._green.b._2);
				}
				else if (kind_Id == _Objects.id._object.square.blue) {
					om._Sprite_Color(_Palette._blue.b._3,	_Palette._blue.b._2);
				}
				else if (kind_Id == _Objects.id._object.square.purple) {
					om._Sprite_Color(_Palette._purple.b._2_5, _Palette._purple.b._1_5);
				}
				else if (kind_Id == _Objects.id._object.square.pink) {
					om._Sprite_Color(_Palette._pink.b._2,	_Palette._pink.b._1);
				}
				else if (kind_Id == _Objects.id._object.square.brown_B) {
					om._Sprite_Color(_Palette._brown.b._3,	_Palette._brown.b._2);
				}
				else if (kind_Id == _Objects.id._object.square.black) {
					om._Sprite_Color(_Palette._grey._85,	_Palette._grey._75);
				}
				else if (kind_Id == _Objects.id._object.square.white) {
					om._Sprite_Color(_Palette._grey._20,	_Palette.white);
				}
		}



	// State
		private void State__Init() {
			int i								=	mag.objects.__state._id.standard;
			Order(ref i, ref __state.id.standard);
		}
		public void State_Standard() {
			Set(ref om.state, __state.id.standard);		// animation
		}

		/// <summary>
		/// Carrying changes nothing, while pick-down and throw both return to the standard state.
		/// </summary>
		public void	State_Carry() {}

		public void State_Pick_Down() {
			State_Standard();
		}
		public void State_Throw() {
			State_Standard();
		}




	// Update
		public void _Update () {
			if (om.Term_Update()) {
				if (om.Term_Is_Display()) {
					om.Speed_Add_Zero();				// update

					om.Speed_Add_Timer();				// update

					Physics();
					State_Renew();

					// Runs after physics and the liquid step, so the saved position is the one
					// reached this frame.
					om.Position_Save();			// last code
				}
				else {
					om.Display_Outside_Check_Remove();
				}
			}
		}



	// Physics
		private void Init_Physics () {
			mag.physics._New(ref om.phy,	Vector2.zero,	_physics.size,	_physics.size,		_Objects.objects[om.kind_Id].position_Pivot_Type);
		}

		private void Physics() {
			om.Physics_Prev();

			// Physics_Prev runs every frame, but the liquid, limit, slope and collision steps run
			// only when this check passes; Physics_Update runs either way.
			if (om.Term_Physics()) {
				om.Physics_Prev_Liquid();
				om.Physics_Liquid_Speed_Offset();

				om.Physics_Speed_Limit();
				om.Physics_Slope();
				om.Physics_Check();

				Physics_After();
			}

			Physics_Update();
		}
		private void Physics_After() {
			// is there belt comp
			if (om.phy.interact.conveyor.contact) {
				// Touching a conveyor clears all speed.
				om.Speed_Zero();
			}

			if (mag.physics.Term_Border_Bounce_Horizontal(om.phy)) {
				om.Speed_Zero_X();
			}

			om.Term__Speed_Y__Heading(_physics.speed.fall);
			om.Speed_Y_Grounding();
			
			// Checked after the speed changes above; only a bounce triggers the sound.
			if (mag.physics.Term_Border_Bounce(om.phy)) {
				Sound_Play();
			}
		}
		private void Physics_Update() {
			// Grounded squares lose speed through friction (500 per second), airborne ones gain it
			// through gravity (250 per second), with the fall limit of -300 passed along.
			if (om.phy.contact.bottom)			Friction_Update();
			else								Gravity_Update();
		}

		private void Friction_Update() {
			mag.physics.Friction_Run(ref om.phy,	_physics.speed.friction);
		}
		private void Gravity_Update() {
			mag.physics.Gravity_Run(ref om.phy,	_physics.speed.gravity,		_physics.speed.fall_limit);
		}


	// State Renew
		private void State_Renew() {
			om.Objects_Liquid_Across();
		}




	// Sound
		private void Sound_Play() {
			// The sound plays only when the square's world position is on the camera's display
			// within the standard offset.
			if (mag.camera.Term__Display(om.phy.position.world, display_Offset_Standard)) {
				mag.sound.Ball();
			}
		}
}
