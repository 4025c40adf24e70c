/*
 * Drives a car-like object that can be carried, thrown and ridden, on top of a shared object
 * record `om` and a game manager `mag`. `Init` runs once: it builds the physics body, gives each
 * car part an index into `om.sprites`, colours the parts by kind, sets up the headlight and ends
 * in the standard state. After that, `_Update` runs every frame. It moves the car with friction,
 * gravity and border bounces while the car acts on its own. While it has a parent, it animates the
 * wheels, exhaust fire, headlight fade and horn. Public `State_*` methods switch between being
 * carried, thrown, set down or left after a ride.
 */
using UnityEngine;
using static MyExtension;

public class Objects__Car : MyBehaviour
{
	/// <summary>
	/// Copied from `om.mag` at the start of `Init`, because the state, light and physics setup all
	/// read the manager.
	/// </summary>
	public Manager mag;
	public Objects__Main om;

	public GameObject
		body_Pivot,
		light_1_Pivot,
		light_2_Pivot;

	public GameObject
		horn_Pivot,
		horn_Obj;

	public UISprite
		horn_Sprite;

	public __Sprite
		__sprite = new __Sprite();
	public __State
		__state = new __State();
	public State
		state = new State();

	public _Wheel
		_wheel = new _Wheel();
	public _Fire
		_fire = new _Fire();
	public _Light
		_light = new _Light();

	public _Horn
		_horn = new _Horn();

	public _Physics
		_physics = new _Physics();

	/// <summary>
	/// The order matters. `mag` must be set first, and `Init_Physics` must create `om.phy` before
	/// its collider middle sets the effect Y offset. Sprite ids must exist before colours, lights
	/// or names use them. `State_Standard` comes last, and its side-view refresh fills in the
	/// sprite names.
	/// </summary>
	public void Init(int Direction)
	{
		mag = om.mag;

		Init_State();

		Init_Physics();

		Init_Sprite();

		Init_Direction(Direction);

		Set(ref om._effect.position_Y_Offset, om.phy.collider.middle.y);

		State_Standard();
	}
	/// <summary>
	/// Any value other than `right` or `left` (for example 0) makes the starting direction random.
	/// </summary>
	void Init_Direction(int Direction)
	{
		if(Direction == right || Direction == left)
		{
			om.Direction_Set(Direction);
		}
		else
		{
			om.Direction_Random();
		}
	}
	void Init_Sprite()
	{
		Init_Sprite_Common();

		Fire_Refresh();

		Init_Light();
	}
	void Init_Sprite_Common()
	{
		Init_Sprite_Id();
		Init_Sprite_Name();

		Init_Sprite_Direction();

		Init_Sprite_Color();
	}
	/// <summary>
	/// The order of these calls fixes the index of each part in `om.sprites`. Range calls such as
	/// `Sprites_Depth` and `Sprites_Alpha` pass start and end ids, so parts meant to share a range
	/// must stay next to each other in this list. `number` is taken last, after every part.
	/// </summary>
	void Init_Sprite_Id()
	{
		int
		count = -1;

		Order(ref count, ref __sprite.id.fire_Back);
		Order(ref count, ref __sprite.id.fire_Front);

		Order(ref count, ref __sprite.id.body_Back_Back);
		Order(ref count, ref __sprite.id.body_Back_Middle);

		Order(ref count, ref __sprite.id.inside);

		Order(ref count, ref __sprite.id.body_Front_Bottom);
		Order(ref count, ref __sprite.id.body_Front_Back);
		Order(ref count, ref __sprite.id.body_Front_Middle);
		Order(ref count, ref __sprite.id.body_Front_Front);

		Order(ref count, ref __sprite.id.mirror);

		Order(ref count, ref __sprite.id.back_Light);
		Order(ref count, ref __sprite.id.front_Light_Back);
		Order(ref count, ref __sprite.id.front_Light_Front);

		Order(ref count, ref __sprite.id.plate);

		Order(ref count, ref __sprite.id.wheel);

		Order(ref count, ref __sprite.id.front_Light_Trilinear_1);
		Order(ref count, ref __sprite.id.front_Light_Trilinear_2);

		Order(ref count, ref __sprite.id.number);
	}
	void Init_Sprite_Name()
	{
		// Sized from `number`. `_Sprite_Refresh` fills every entry with the direction prefix
		// before adding each part's suffix.
		__sprite.names = new string[__sprite.id.number - 1];
	}
	void Init_Sprite_Direction()
	{
		int
		count = -1;

		Order(ref count, ref __sprite._direction.side);
		Order(ref count, ref __sprite._direction.standard);
	}
	/// <summary>
	/// Only these four kind ids get colours. Any other kind keeps the sprites' existing colours.
	/// </summary>
	void Init_Sprite_Color()
	{
		int id = om.kind_Id;

		if(id == _Objects.id._object.car.red)
		{
			Init_Sprite_Color_
			(
				_Palette._red._4,
				_Palette._red._3,
				_Palette._red._2,
				_Palette.red,
				_Palette._orange.b._3
			);
		}
		else if(id == _Objects.id._object.car.blue_B)
		{
			Init_Sprite_Color_
			(
				_Palette._blue.b._4,
				_Palette._blue.b._3,
				_Palette._blue.b._2,
				_Palette._blue.a._3,
				_Palette._blue.light
			);
		}
		else if(id == _Objects.id._object.car.green_B)
		{
			Init_Sprite_Color_
			(
				_Palette._green.b._4,
				_Palette._green.b._3,
				_Palette._green.b._2,
				_Palette._green.b._3,
				_Palette._green.light
			);
		}
		else if(id == _Objects.id._object.car.pink_A)
		{
			Init_Sprite_Color_
			(
				_Palette._pink.a._3,
				_Palette._pink.a._2,
				_Palette._pink.a._1,
				_Palette._purple.light,
				_Palette._pink.a._1_5
			);
		}
	}
	/// <summary>
	/// `Body_Back` is used on three parts: the rear body back, the front bottom and the front back.
	/// The inside, mirror, back light and wheel get fixed colours whatever the kind.
	/// </summary>
	void Init_Sprite_Color_(Color Body_Back, Color Body_Middle, Color Body_Front, Color Fire_Back, Color Fire_Front)
	{
		Sprite_Color(ref om.sprites[__sprite.id.fire_Back], Fire_Back);
		Sprite_Color(ref om.sprites[__sprite.id.fire_Front], Fire_Front);

		Sprite_Color(ref om.sprites[__sprite.id.body_Back_Back], Body_Back);
		Sprite_Color(ref om.sprites[__sprite.id.body_Back_Middle], Body_Middle);

		Sprite_Color(ref om.sprites[__sprite.id.inside], _Palette._grey._95);

		Sprite_Color(ref om.sprites[__sprite.id.body_Front_Bottom], Body_Back);
		Sprite_Color(ref om.sprites[__sprite.id.body_Front_Back],   Body_Back);
		Sprite_Color(ref om.sprites[__sprite.id.body_Front_Middle], Body_Middle);
		Sprite_Color(ref om.sprites[__sprite.id.body_Front_Front],  Body_Front);

		Sprite_Color(ref om.sprites[__sprite.id.mirror], _Palette.white);

		Sprite_Color(ref om.sprites[__sprite.id.back_Light], _Palette._orange.b._3);

		Sprite_Color(ref om.sprites[__sprite.id.wheel], _Palette.white);
	}
	/// <summary>
	/// Setting the direction renames the sprites, and then moves and resizes the headlight and horn
	/// to match. Use this rather than setting `__sprite.direction` alone.
	/// </summary>
	public void Sprite_Direction(int Direction)
	{
		Set(ref __sprite.direction, Direction);

		_Sprite_Refresh();

		Sprite_Direction_Light();
		Horn_Refresh_Position();
	}
	/// <summary>
	/// In the side view, the first light sits at (16, -4.5) with a 12x32 beam and the second light
	/// is hidden. In the standard view, the first light moves to (2, -4.5) with a 12x16 beam and
	/// the second light is shown.
	/// </summary>
	void Sprite_Direction_Light()
	{
		if(__sprite.direction == __sprite._direction.side)
		{
			PosSet(light_1_Pivot, _light.side.pivot);

			Sprite_Size(ref om.sprites[__sprite.id.front_Light_Trilinear_1], _light.side.size);

			Active(light_2_Pivot, false);
		}
		else if(__sprite.direction == __sprite._direction.standard)
		{
			PosSet(light_1_Pivot, _light.standard.pivot);

			Sprite_Size(ref om.sprites[__sprite.id.front_Light_Trilinear_1], _light.standard.size);

			Active(light_2_Pivot, true);
		}
	}
	/// <summary>
	/// Each name is built as "Objects_Car", then the side or standard suffix, then the part suffix.
	/// For example, the side fire-back sprite becomes "Objects_Car" + side suffix + "_Fire" + back
	/// suffix. The wheel is left to `Wheel_Refresh`, because its name also needs the animation step
	/// or a static suffix. The headlight beam sprites are not renamed here.
	/// </summary>
	public void _Sprite_Refresh()
	{
		if(__sprite.direction == __sprite._direction.side)
		{
			Sets(ref __sprite.names, __sprite.name.root + str_Side);
		}
		else if(__sprite.direction == __sprite._direction.standard)
		{
			Sets(ref __sprite.names, __sprite.name.root + str_Standard);
		}

		String_Add(ref __sprite.names[__sprite.id.fire_Back],  __sprite.name.fire + str_Back);
		String_Add(ref __sprite.names[__sprite.id.fire_Front], __sprite.name.fire + str_Front);

		String_Add(ref __sprite.names[__sprite.id.body_Back_Back],   __sprite.name.body + str_Back + str_Back);
		String_Add(ref __sprite.names[__sprite.id.body_Back_Middle], __sprite.name.body + str_Back + str_Middle);

		String_Add(ref __sprite.names[__sprite.id.inside], __sprite.name.inside);

		String_Add(ref __sprite.names[__sprite.id.body_Front_Bottom], __sprite.name.body + str_Front + str_Bottom);
		String_Add(ref __sprite.names[__sprite.id.body_Front_Back],   __sprite.name.body + str_Front + str_Back);
		String_Add(ref __sprite.names[__sprite.id.body_Front_Middle], __sprite.name.body + str_Front + str_Middle);
		String_Add(ref __sprite.names[__sprite.id.body_Front_Front],  __sprite.name.body + str_Front + str_Front);

		String_Add(ref __sprite.names[__sprite.id.mirror], __sprite.name.mirror);

		String_Add(ref __sprite.names[__sprite.id.back_Light],      str_Back  + str_Light);
		String_Add(ref __sprite.names[__sprite.id.front_Light_Back], str_Front + str_Light + str_Back);
		String_Add(ref __sprite.names[__sprite.id.front_Light_Front],str_Front + str_Light + str_Front);

		String_Add(ref __sprite.names[__sprite.id.plate], __sprite.name.plate);

		String_Add(ref __sprite.names[__sprite.id.wheel], __sprite.name.wheel);

		Sprite_Refresh(ref om.sprites[__sprite.id.fire_Back],  __sprite.names[__sprite.id.fire_Back]);
		Sprite_Refresh(ref om.sprites[__sprite.id.fire_Front], __sprite.names[__sprite.id.fire_Front]);

		Sprite_Refresh(ref om.sprites[__sprite.id.body_Back_Back], __sprite.names[__sprite.id.body_Back_Back]);
		Sprite_Refresh(ref om.sprites[__sprite.id.body_Back_Middle], __sprite.names[__sprite.id.body_Back_Middle]);

		Sprite_Refresh(ref om.sprites[__sprite.id.inside], __sprite.names[__sprite.id.inside]);

		Sprite_Refresh(ref om.sprites[__sprite.id.body_Front_Bottom], __sprite.names[__sprite.id.body_Front_Bottom]);
		Sprite_Refresh(ref om.sprites[__sprite.id.body_Front_Back],   __sprite.names[__sprite.id.body_Front_Back]);
		Sprite_Refresh(ref om.sprites[__sprite.id.body_Front_Middle], __sprite.names[__sprite.id.body_Front_Middle]);
		Sprite_Refresh(ref om.sprites[__sprite.id.body_Front_Front],  __sprite.names[__sprite.id.body_Front_Front]);

		Sprite_Refresh(ref om.sprites[__sprite.id.mirror], __sprite.names[__sprite.id.mirror]);

		Sprite_Refresh(ref om.sprites[__sprite.id.back_Light],       __sprite.names[__sprite.id.back_Light]);
		Sprite_Refresh(ref om.sprites[__sprite.id.front_Light_Back], __sprite.names[__sprite.id.front_Light_Back]);
		Sprite_Refresh(ref om.sprites[__sprite.id.front_Light_Front],__sprite.names[__sprite.id.front_Light_Front]);

		Sprite_Refresh(ref om.sprites[__sprite.id.plate], __sprite.names[__sprite.id.plate]);

		Wheel_Refresh();
	}
	void Sprite_Depth_Standard()
	{
		// Outside of riding, every car sprite is set to the shared back-objects depth.
		Sprites_Depth(ref om.sprites, _Sprite.depth.objects_Back);
	}
	/// <summary>
	/// `Depth_Id` picks which rider's depth set to use. In the side view, parts from `fire_Back`
	/// through `inside` go behind the rider and everything from `body_Front_Bottom` on goes in
	/// front.
	/// </summary>
	public void Sprite_Depth_Ride(int Depth_Id)
	{
		if(__sprite.direction == __sprite._direction.side)
		{
			Sprites_Depth(ref om.sprites, _Sprite.depth.player_Images[Depth_Id].objects_Backs, 0, __sprite.id.inside);
			Sprites_Depth(ref om.sprites, _Sprite.depth.player_Images[Depth_Id].objects_Fronts, __sprite.id.body_Front_Bottom);
		}
		else if(__sprite.direction == __sprite._direction.standard)
		{
			// In the standard view, the fire, rear body and inside go behind the rider. The front
			// bottom, wheel and mirror take the first three front depths. The rest of the front
			// body and the lights-to-plate range are then handled as their own ranges.
			Sprites_Depth(ref om.sprites, _Sprite.depth.player_Images[Depth_Id].objects_Backs, __sprite.id.fire_Back, __sprite.id.inside);

			Sprite_Depth(ref om.sprites[__sprite.id.body_Front_Bottom], _Sprite.depth.player_Images[Depth_Id].objects_Fronts[0]);
			Sprite_Depth(ref om.sprites[__sprite.id.wheel], _Sprite.depth.player_Images[Depth_Id].objects_Fronts[1]);
			Sprite_Depth(ref om.sprites[__sprite.id.mirror], _Sprite.depth.player_Images[Depth_Id].objects_Fronts[2]);

			Sprites_Depth(ref om.sprites, _Sprite.depth.player_Images[Depth_Id].objects_Fronts, __sprite.id.body_Front_Back, __sprite.id.body_Front_Front);
			Sprites_Depth(ref om.sprites, _Sprite.depth.player_Images[Depth_Id].objects_Fronts, __sprite.id.back_Light, __sprite.id.plate);
		}
	}
	public void Body_Offset(Vector2 Offset)
	{
		PosSet(body_Pivot, Offset);
	}
	/// <summary>
	/// Only a real change resets the animation to step 1 with a cleared timer. This makes the wheel
	/// restart from the first frame, or switch at once to the static wheel sprite when disabled.
	/// </summary>
	public void Wheel_Enable(bool Enable)
	{
		if(_wheel.active != Enable)
		{
			Set(ref _wheel.active, Enable);

			One(ref _wheel.step);
			Zero(ref _wheel.timer);

			Wheel_Refresh();
		}
	}
	/// <summary>
	/// `step` cycles from 1 to `step_Max` (4), with one step per 0.05 s of `_wheel.time`. The
	/// sprite is redrawn only when the step advances.
	/// </summary>
	void Wheel_Update()
	{
		if(_wheel.active && Term_Timer_Step_Loop(ref _wheel.step, 1, _wheel.step_Max, ref _wheel.timer, _wheel.time, true))
		{
			Wheel_Refresh();
		}
	}
	void Wheel_Refresh()
	{
		// Only the side view has a separate static wheel sprite. In the standard view the step
		// frame is shown even when the wheel is inactive.
		if(__sprite.direction == __sprite._direction.side)
		{
			if(!_wheel.active)
			{
				string sprite = __sprite.names[__sprite.id.wheel] + str_Static;
				Sprite_Refresh(ref om.sprites[__sprite.id.wheel], sprite);
			}
			else
			{
				Sprite_Refresh(ref om.sprites[__sprite.id.wheel], __sprite.names[__sprite.id.wheel], _wheel.step);
			}
		}
		else if(__sprite.direction == __sprite._direction.standard)
		{
			// The standard view seems to have half as many wheel frames. With `step_Max` 4, `half`
			// is 2, so steps 1, 2, 3, 4 show frames 1, 2, 1, 2.
			int step = _wheel.step;
			int half = _wheel.step_Max / 2;

			if(step > half)
			{
				step -= half;
			}

			Sprite_Refresh(ref om.sprites[__sprite.id.wheel], __sprite.names[__sprite.id.wheel], step);
		}
	}
	/// <summary>
	/// Step and timer are reset only when turning fire on. `Fire_Refresh` then shows or hides both
	/// fire sprites through their alpha.
	/// </summary>
	public void Fire_Enable(bool Enable)
	{
		if(_fire.active != Enable)
		{
			Set(ref _fire.active, Enable);

			if(_fire.active)
			{
				One(ref _fire.step);
				Zero(ref _fire.timer);
			}

			Fire_Refresh();
		}
	}
	/// <summary>
	/// With `step_Max` 2 and a time of 0.05 s, the fire steps between 1 and 2. `Fire_Color`
	/// alternates the front flame colour on each step.
	/// </summary>
	void Fire_Update()
	{
		if(_fire.active && Term_Timer_Step_Loop(ref _fire.step, 1, _fire.step_Max, ref _fire.timer, _fire.time, true))
		{
			Fire_Color();
		}
	}
	void Fire_Refresh()
	{
		if(_fire.active)
		{
			Sprites_Alpha(ref om.sprites, 1f, __sprite.id.fire_Back, __sprite.id.fire_Front);

			Fire_Color();
		}
		else
		{
			Sprites_Alpha(ref om.sprites, 0f, __sprite.id.fire_Back, __sprite.id.fire_Front);
		}
	}
	/// <summary>
	/// Like `Init_Sprite_Color`, only four car kinds have fire colours. The front flame flickers
	/// between the two colours given here.
	/// </summary>
	void Fire_Color()
	{
		int id = om.kind_Id;

		if(id == _Objects.id._object.car.red)
		{
			Fire_Color_
			(
				_Palette._orange.b._3,
				_Palette._orange.b._2
			);
		}
		else if(id == _Objects.id._object.car.blue_B)
		{
			Fire_Color_
			(
				_Palette._blue.light,
				_Palette._blue._light._1
			);
		}
		else if(id == _Objects.id._object.car.green_B)
		{
			Fire_Color_
			(
				_Palette._green.light,
				_Palette._green._light._1
			);
		}
		else if(id == _Objects.id._object.car.pink_A)
		{
			Fire_Color_
			(
				_Palette._pink.a._1,
				_Palette._pink.a._0
			);
		}
	}
	/// <summary>
	/// Step 1 shows the first colour. Every other step shows the second.
	/// </summary>
	void Fire_Color_(Color Color_1, Color Color_2)
	{
		if(_fire.step == 1)
		{
			Sprite_Color(ref om.sprites[__sprite.id.fire_Front], Color_1);
		}
		else
		{
			Sprite_Color(ref om.sprites[__sprite.id.fire_Front], Color_2);
		}
	}
	void Init_Light()
	{
		Init_Light_Step();

		Init_Light_Alpha();

		Light_Color();
		Light_Alpha();
	}
	/// <summary>
	/// The order sets the step values for off, yellow and white, which `Light_Toggle` cycles
	/// through. The two motorcycle kind ids start with a white light. Every other kind, including
	/// these cars, starts yellow.
	/// </summary>
	void Init_Light_Step()
	{
		int
		count = -1;

		Order(ref count, ref _light._step.off);
		Order(ref count, ref _light._step.yellow);
		Order(ref count, ref _light._step.white);

		int id = om.kind_Id;

		if
		(
			id == _Objects.id._object.motorcycle.yellow ||
			id == _Objects.id._object.motorcycle.black
		)
		{
			Set(ref _light.step, _light._step.white);
		}
		else
		{
			Set(ref _light.step, _light._step.yellow);
		}
	}
	/// <summary>
	/// `alpha` is a 0 to 1 fade factor, starting dark. `alpha_Max` takes the character hat beam's
	/// minimum animation alpha, so the headlight beam is never brighter than that.
	/// </summary>
	void Init_Light_Alpha()
	{
		Zero(ref _light.alpha);
		Set(ref _light.alpha_Max, mag.character.sprite.part._hat_Trilinear.animation.alpha_Min);
	}
	/// <summary>
	/// Only the yellow and white steps recolour the beam sprite. When off, the beam keeps its
	/// colour and `Light_Alpha` hides it.
	/// </summary>
	void Light_Color()
	{
		if(_light.step == _light._step.off)
		{
			Sprite_Color(ref om.sprites[__sprite.id.front_Light_Back], _Palette._grey._60);
			Sprite_Color(ref om.sprites[__sprite.id.front_Light_Front], _Palette._grey._30);
		}
		else if(_light.step == _light._step.yellow)
		{
			Sprite_Color(ref om.sprites[__sprite.id.front_Light_Back], _Palette._orange.b._3);
			Sprite_Color(ref om.sprites[__sprite.id.front_Light_Front], _Palette._yellow._3);
			Sprites_Color(ref om.sprites, _Palette._yellow._1, __sprite.id.front_Light_Trilinear_1);
		}
		else if(_light.step == _light._step.white)
		{
			Sprite_Color(ref om.sprites[__sprite.id.front_Light_Back], _Palette._grey._50);
			Sprite_Color(ref om.sprites[__sprite.id.front_Light_Front], _Palette.white);
			Sprites_Color(ref om.sprites, mag.tile_Sprite.effect._light._color.white, __sprite.id.front_Light_Trilinear_1);
		}
	}
	/// <summary>
	/// The beam's alpha is the fade factor times `alpha_Max`. For example, with `alpha` 0.5 and
	/// `alpha_Max` 0.4, the beam shows at 0.2.
	/// </summary>
	void Light_Alpha()
	{
		if(_light.step == _light._step.off)
		{
			Sprites_Alpha(ref om.sprites, 0f, __sprite.id.front_Light_Trilinear_1);
		}
		else
		{
			float alpha = _light.alpha_Max * _light.alpha;

			Sprites_Alpha(ref om.sprites, alpha, __sprite.id.front_Light_Trilinear_1);
		}
	}
	/// <summary>
	/// At night the fade factor rises toward 1, and otherwise falls toward 0. The change per call
	/// is `alpha_Max` times the hat beam's speed, passed through `TiMe`. `Check_Target_Smaller` and
	/// `Check_Target_Bigger` keep the result within the 0 to 1 target.
	/// </summary>
	void Light_Update()
	{
		if(Term_Light())
		{
			if(_light.alpha < 1f)
			{
				float alpha = _light.alpha + (_light.alpha_Max * mag.character.sprite.part._hat_Trilinear.alpha.speed).TiMe();

				Check_Target_Smaller(ref _light.alpha, alpha, 1f);

				Light_Alpha();
			}
		}
		else
		{
			if(_light.alpha > 0f)
			{
				float alpha = _light.alpha - (_light.alpha_Max * mag.character.sprite.part._hat_Trilinear.alpha.speed).TiMe();

				Check_Target_Bigger(ref _light.alpha, alpha, 0f);

				Light_Alpha();
			}
		}
	}
	bool Term_Light()
	{
		if(mag.bg.period.Term__Night())
		{
			return true;
		}

		return false;
	}
	/// <summary>
	/// Moves one step along off, yellow, white, wrapping back to off. It applies the new step
	/// locally, then sends it through `mag.multi.passage` with the kind and parent name and id, so
	/// other players can apply it.
	/// </summary>
	public void Light_Toggle()
	{
		Add_Loop(ref _light.step, _light._step.off, _light._step.white, 1, 1);

		Light_Set(_light.step);

		mag.multi.passage.Objects_Motorcycle_Light_Step(om.kind_Id, om._parent.name, om._parent.id, _light.step);
	}
	/// <summary>
	/// Turning the light off clears the fade factor. Turning it back on then fades the beam in from
	/// dark, not from where it was. Every call plays the switch sound.
	/// </summary>
	public void Light_Set(int Step)
	{
		Set(ref _light.step, Step);

		if(_light.step == _light._step.off)
		{
			Zero(ref _light.alpha);
		}

		Light_Color();
		Light_Alpha();

		om.Sound_Play(_Sound._id.se.button_Switch);
	}
	/// <summary>
	/// The horn object is shown, and its animation is reset to frame 1 and drawn before `active` is
	/// set. This lets `Horn_Update` advance from a drawn first frame.
	/// </summary>
	public void Horn()
	{
		Active(horn_Obj, true);

		One(ref _horn.step);
		Zero(ref _horn.timer);

		Horn_Refresh();

		True(ref _horn.active);
	}
	public void Horn_End()
	{
		False(ref _horn.active);

		Active(horn_Obj, false);
	}
	void Horn_Refresh()
	{
		Horn_Refresh_Position();
		Horn_Refresh_Sprite();
	}
	/// <summary>
	/// Any view other than side uses the standard horn position.
	/// </summary>
	void Horn_Refresh_Position()
	{
		if(__sprite.direction == __sprite._direction.side)
		{
			PosSet(horn_Pivot, _horn.position.side);
		}
		else
		{
			PosSet(horn_Pivot, _horn.position.standard);
		}
	}
	void Horn_Refresh_Sprite()
	{
		Sprite_Refresh(ref horn_Sprite, _horn.sprite_Name, _horn.step);
	}
	/// <summary>
	/// The horn frames advance every `time_Interval_Action`, looping from 1 to 4 until `Horn_End`
	/// clears `active`.
	/// </summary>
	void Horn_Update()
	{
		if(_horn.active && Term_Timer_Step_Loop(ref _horn.step, 1, _horn.step_Max, ref _horn.timer, time_Interval_Action, true))
		{
			Horn_Refresh_Sprite();
		}
	}
	/// <summary>
	/// Counting starts from the shared standard state id in `mag.objects`. This places the car's
	/// own state ids in the same numbering as the common states such as carry.
	/// </summary>
	void Init_State()
	{
		int
		count = mag.objects.__state._id.standard;

		Order(ref count, ref __state.id.standard);

		Set(ref om.state, __state.id.standard);
	}
	/// <summary>
	/// Returns the car to rest. It clears the position offset and body offset, uses the side view
	/// and back depth, stops the wheels and fire, and hides the horn. Pick-down, throw and both
	/// ride-out states pass through here.
	/// </summary>
	void State_Standard()
	{
   		Set(ref om.state, __state.id.standard);

		PosZero(om.pivot);

		Sprite_Direction(__sprite._direction.side);
		Sprite_Depth_Standard();

		Body_Offset(Vector2.zero);

		Wheel_Enable(false);
		Fire_Enable(false);
		Horn_End();
	}
	/// <summary>
	/// Faces right and offsets the pivot by (-2.5, -2). It sets the side view directly and renames
	/// the sprites, but does not move the headlight or horn the way `Sprite_Direction` does.
	/// </summary>
	public void State_Carry()
	{
		om.Direction_Set(right);

		PosSet(om.pivot, state.carry.pivot_Position_Offset);

		Set(ref __sprite.direction, __sprite._direction.side);

		_Sprite_Refresh();

		Sprite_Depth_Standard();
	}
	public void State_Pick_Down()
	{
		State_Standard();
	}
	public void State_Throw()
	{
		State_Standard();
	}
	/// <summary>
	/// The parent is cleared before `State_Standard`. The car is then placed at the rider's
	/// position and direction with zero speed and angle, and physics is refreshed at once so it
	/// starts from there.
	/// </summary>
	public void State_Ride_Out_Idle(Vector2 Position, int Direction)
	{
		om.Parent_Clear();

		State_Standard();

		Set(ref om.phy.position.world, Position);

		om.Direction_Set(Direction);

		om.Speed_Zero();
		AngleZero(om.root);

		om.Physics_Refresh_Now();
	}
	/// <summary>
	/// Same as the idle ride-out, except the car keeps the rider's X and Y speed, so it keeps
	/// moving after the rider gets off.
	/// </summary>
	public void State_Ride_Out_Move(Vector2 Position, int Direction, float Speed_X, float Speed_Y)
	{
		om.Parent_Clear();

		State_Standard();

		Set(ref om.phy.position.world, Position);

		om.Direction_Set(Direction);

		Set(ref om.phy.speed.x, Speed_X);
		Set(ref om.phy.speed.y, Speed_Y);

		AngleZero(om.root);

		om.Physics_Refresh_Now();
	}
	bool Term_State_Sprite_Static()
	{
		if
		(
			om.state == __state.id.standard ||
			om.state == mag.objects.__state._id.carry
		)
		{
			return true;
		}

		return false;
	}
	/// <summary>
	/// The two checks are independent. The first block runs the car's own physics while it is
	/// shown, and asks `om` to check for removal when it is not. The second block runs whenever the
	/// car has a parent: it animates wheels, fire, light and horn while shown, and always follows
	/// the parent's transform.
	/// </summary>
	public void _Update()
	{
		if(om.Term_Update())
		{
			if(om.Term_Is_Display(false))
			{
				om.Speed_Add_Zero();

				Light_Update();

				om.Speed_Add_Timer();

				Physics();

				State_Renew();

				om.Position_Save(false);
			}
			else
			{
				om.Display_Outside_Check_Remove();
			}
		}

		if(mag.objects.Term__State_Parent(om.kind_Id, om.object_Id))
		{
			if(om.Term_Is_Display(true))
			{
				Wheel_Update();
				Fire_Update();

				Light_Update();

				Horn_Update();
			}

			om.Parent_Transform();
		}
	}
	/// <summary>
	/// The body is a 20 by 24 box created at the origin, using the pivot type listed for this kind.
	/// `Init` positions it later.
	/// </summary>
	void Init_Physics()
	{
		mag.physics._New(ref om.phy, Vector2.zero, _physics.size.width, _physics.size.height, _Objects.objects[om.kind_Id].position_Pivot_Type);
	}
	/// <summary>
	/// `Physics_Prev` runs every frame. The liquid, speed limit, slope and collision steps run only
	/// when `om.Term_Physics` allows them. Friction or gravity is then always applied.
	/// </summary>
	void Physics()
	{
		om.Physics_Prev();

		if(om.Term_Physics())
		{
			om.Physics_Prev_Liquid();

			om.Physics_Liquid_Speed_Offset();

			om.Physics_Speed_Limit();

			om.Physics_Slope();

			om.Physics_Check();

			Physics_After();
		}

		Physics_Update();
	}
	/// <summary>
	/// A conveyor contact stops the car. A horizontal border bounce reverses the X speed, for
	/// example from 40 to -40. The fall speed of -130 then goes to `om`, followed by grounding. Any
	/// border bounce plays a collision sound.
	/// </summary>
	void Physics_After()
	{
		if(om.phy.interact.conveyor.contact)
		{
			om.Speed_Zero();
		}

		if(mag.physics.Term_Border_Bounce_Horizontal(om.phy))
		{
			Set(ref om.phy.speed.x, Opposite(om.phy.speed.x));
		}

		{
			om.Term__Speed_Y__Heading(_physics.speed.fall);

			om.Speed_Y_Grounding();
		}

		if(mag.physics.Term_Border_Bounce(om.phy))
		{
			Sound_Collision();
		}
	}
	/// <summary>
	/// Friction with strength 500 applies only while touching the ground. In the air, gravity of
	/// 250 pulls the car down, with the fall speed limited by -300.
	/// </summary>
	void Physics_Update()
	{
		if(om.phy.contact.bottom)
		{
			Friction_Update();
		}
		else
		{
			Gravity_Update();
		}
	}
	void Friction_Update()
	{
		mag.physics.Friction_Run(ref om.phy, _physics.speed.friction);
	}
	void Gravity_Update()
	{
		mag.physics.Gravity_Run(ref om.phy, _physics.speed.gravity, _physics.speed.fall_limit);
	}
	void State_Renew()
	{
		om.Objects_Liquid_Across();
	}
	/// <summary>
	/// The sound plays only if the car's world position is within the camera's standard display
	/// margin.
	/// </summary>
	void Sound_Collision()
	{
		if(mag.camera.Term__Display(om.phy.position.world, display_Offset_Standard))
		{
			mag.sound.Ball();
		}
	}
	/// <summary>
	/// Per-direction sprite naming for the car. `names` holds one built sprite name per part index
	/// in `id`.
	/// </summary>
	public class __Sprite
	{
		public string[] names;
		public int direction;
		public Id id = new Id();
		public Name name = new Name();
		public _Direction _direction = new _Direction();

		public class Id
		{
			public int fire_Back;
			public int fire_Front;

			public int body_Back_Back;
			public int body_Back_Middle;

			public int inside;

			public int body_Front_Bottom;
			public int body_Front_Back;
			public int body_Front_Middle;
			public int body_Front_Front;

			public int mirror;

			public int back_Light;
			public int front_Light_Back;
			public int front_Light_Front;

			public int plate;

			public int wheel;

			public int front_Light_Trilinear_1;
			public int front_Light_Trilinear_2;

			public int number;
		}
		public class Name
		{
			public readonly string
			root   = "Objects_Car",
			wheel  = "_Wheel",
			fire   = "_Fire",
			body   = "_Body",
			inside = "_Inside",
			mirror = "_Mirror",
			plate  = "_Plate";
		}
		/// <summary>
		/// `side` and `standard` get their values from `Init_Sprite_Direction`, and `direction`
		/// holds one of them.
		/// </summary>
		public class _Direction
		{
			public int side,
			standard;
		}
	}
	public class __State
	{
		public Id id = new Id();

		public class Id
		{
			public int standard;
		}
	}
	public class State
	{
		public Carry carry = new Carry();

		public class Carry
		{
			/// <summary>
			/// Pivot offset applied while the car is carried.
			/// </summary>
			public readonly Vector2 pivot_Position_Offset = new Vector2(-2.5f, -2f);
		}
	}
	/// <summary>
	/// Wheel animation state: `step` runs from 1 to 4, moving on every 0.05 s while `active`.
	/// </summary>
	public class _Wheel
	{
		public bool active;

		public int
		step = 1;
		public readonly int
		step_Max = 4;

		public float timer;
		public readonly float
		time = 0.05f;
	}
	public class _Fire
	{
		public bool active;

		public int
		step;
		public readonly int
		step_Max = 2;

		public float timer;
		public readonly float
		time = 0.05f;
	}
	/// <summary>
	/// `step` is one of the `_step` values. `alpha` is the 0 to 1 fade factor. The `side` and
	/// `standard` views hold the headlight beam's pivot and size for each view.
	/// </summary>
	public class _Light
	{
		public int step;

		public _Step _step = new _Step();

		public class _Step
		{
			public int off,
			yellow,
			white;
		}

		public float alpha;
		public float alpha_Max;

		public Side side = new Side();
		public Standard standard = new Standard();

		public class Side
		{
			public Vector2
			pivot = new Vector2( 16f, -4.5f),
			size  = new Vector2( 12f, 32f);
		}
		public class Standard
		{
			public Vector2
			pivot = new Vector2( 2f, -4.5f),
			size  = new Vector2( 12f, 16f);
		}
	}
	/// <summary>
	/// Horn animation state, with the horn's offset from its pivot in each view and the base name
	/// of its animated sprite.
	/// </summary>
	public class _Horn
	{
		public bool active;

		public int
		step;
		public readonly int
		step_Max = 4;

		public float timer;

		public Position position = new Position();
		public readonly string
		sprite_Name = "Objects_Car_Horn_Sound";

		public class Position
		{
			public readonly Vector2
			side     = new Vector2(18f, 0.5f),
			standard = new Vector2(17f, 1.5f);
		}
	}
	/// <summary>
	/// Tuning for the car body: the collider box size, and the friction, gravity and fall values
	/// used by the physics steps above.
	/// </summary>
	public class _Physics
	{
		public Size size = new Size();
		public Speed speed = new Speed();

		public class Size
		{
			public readonly float
			width  = 20f,
			height = 24f;
		}
		public class Speed
		{
			public readonly float
			heading     = -10f,
			friction    = 500f,
			fall        = -130f,
			fall_limit  = -300f,
			gravity     = 250f;
		}
	}
}
