/*
 * Runs a bicycle object owned by an Objects__Main instance. It builds the part sprites and their
 * colors, a physics body, a headlight and a bell, and switches the part layout between standing,
 * carried and ridden. Init must run first, because every later call indexes om.sprites through the
 * part ids it assigns. Each frame, _Update either runs the free object's animation, physics and
 * liquid check, or, while the bike has a parent, only animates and follows the parent transform.
 * The light step is passed to mag.multi.passage whenever Light_Toggle changes it.
 */
using UnityEngine;

public class Objects__Bicycle : MyBehaviour {
	
	public Manager mag;
	public Objects__Main om;
	
	
	public GameObject light_Pivot;
	
	public GameObject bell_Pivot;
	public GameObject bell_Obj;
	public UISprite bell_Sprite;
	
	
	
	
	
	/// <summary>
	/// The nested classes below hold per-instance tuning and state. Readonly fields are fixed
	/// constants, while the ids and the time range are assigned during Init.
	/// </summary>
	public __State           __state = new __State();
	public   State           state = new   State();
	public __Sprite         __sprite = new __Sprite();
	public   _Physics         _physics = new   _Physics();
	public     _Light           _light = new     _Light();
	public       _Bell             _bell = new       _Bell();
	
	public class __State {
		public Id id = new Id();
		public class Id {
			public int standard;
		}
	}
	public class State {
		public Standard standard = new Standard();
		public Carry       carry = new Carry();
		public class Standard {
			public readonly Vector2 pivot_Position_Offset = new Vector2(0, 5);
		}
		public class Carry {
			public readonly Vector2 pivot_Position_Offset = new Vector2(-1, 3);
		}
	}
	public class __Sprite {
		public string[] names;
		
		public int direction;              // 0                        0→Side         1→Standard
		
		public float timer;                // time_Speed
		public float speed;                 // speed.x                 work when state ride
		
		public Id id = new Id();
		public class Id {
			/// <summary>
			/// These part ids double as indices into om.sprites and into names. Their values come
			/// from the order of the Order calls in Init_Sprite_Id.
			/// </summary>
			public int       wheel_Net;
			public int     wheel_Tyre;
			public int frame_Back;
			public int frame_Pedal;
			public int frame_Front;
			public int        pedal;
			public int          seat;
			public int        handle;
			public int    light_Back;
			public int   light_Front;
			public int light_Trilinear;
			public int          number;
		}
		
		public Name name = new Name();
		public class Name {
			public readonly string  root =       "Objects_Bicycle";
			public readonly string frame =       "_Frame";                // direction + frame
			public readonly string pedal =       "_Pedal";                // direction + frame + pedal
			public readonly string handle =      "_Handle";
			public readonly string seat =        "_Seat";
			public readonly string  wheel_Net =  "_Wheel_Net";
			public readonly string  wheel_Tyre = "_Wheel_Tyre";
		}
		
		public _Direction _direction = new _Direction();
		public class _Direction {
			public int side;
			public int standard;
		}
		public Step step = new Step();
		public class Step {
			public int     pedal = 1;
			public int     wheel = 1;
			/// <summary>
			/// Sprite_Wheel_Update passes 1 and wheel_Max as the bounds when it advances the wheel
			/// step.
			/// </summary>
			public int wheel_Max = 3;
		}
		public _Time _time = new _Time();
		public class _Time {
			public readonly float min = 0.025f;
			public readonly float max = 0.1f;
			public          float range;
		}
		public readonly float wheel_Net_Alpha = 0.2f;
	}
	public class _Physics {
		public Size size = new Size();
		public class Size {
			public readonly float width =  16;
			public readonly float height = 10;
		}
		public Speed speed = new Speed();
		public class Speed {
			public readonly float heading =     -10;
			public readonly float friction =    500;
			public readonly float fall =       -130;
			public readonly float fall_limit = -300;
			/// <summary>
			/// Friction applies while touching the bottom, and gravity with fall_limit while
			/// airborne; fall is handed to the heading check in Physics_After.
			/// </summary>
			public readonly float gravity =     250;
		}
	}
	public class _Light {
		public int   step;
		public float alpha;
		/// <summary>
		/// alpha is a 0..1 fade factor and alpha_Max scales it into the sprite alpha, e.g.
		/// alpha_Max 0.5 and alpha 0.4 give 0.2.
		/// </summary>
		public float alpha_Max;
		
		public _Step _step = new _Step();
		public class _Step {
			public int off;
			public int yellow;
			public int white;
		}
		
		public Side side = new Side();
		public class Side {
			/// <summary>
			/// Sprite_Direction_Light moves the light pivot and sizes the glow with the side values
			/// when facing side and the standard values when facing standard.
			/// </summary>
			public Vector2 pivot = new Vector2(6, 4);
			public Vector2 size = new Vector2(8, 32);
		}
		
		public Standard standard = new Standard();
		public class Standard {
			public Vector2 pivot = new Vector2(0, 4);
			public Vector2 size = new Vector2(8, 16);
		}
	}
	public class _Bell {     // has fixed position on sprite, using level render, not save rendered depth
		public bool  active;
		public int    step;         // 0 - 3
		public float timer;
		
		/// <summary>
		/// Frames 1 to step_Max are shown; Bell_Update hides the bell once step goes past this.
		/// </summary>
		public readonly int step_Max =    3;
		public readonly string sprite_Name = "Objects_Bicycle_Bell_Sound";
		
		public Position position = new Position();
		public class Position {
			public X x = new X();
			public class X {
				public readonly float side =     8.5f;
				public readonly float standard = 3.5f;
			}
			public readonly float y = 6.5f;
		}
	}
	
	
	
	
	
	
	/// <summary>
	/// The steps run in this order because each one needs data set by an earlier step.
	/// </summary>
	public void Init(int Direction) {     // called from init main
		
		// mag must be copied first, since Init_State, Init_Physics and Init_Light all read it.
		mag = om.mag;
		
		// Init_Physics creates om.phy before the collider is read below. Init_Sprite fills the
		// part ids that Init_Light and State_Standard use to index om.sprites.
		Init_State();
		Init_Physics();
		Init_Sprite();
		
		om.Direction_Init(Direction);
		
		Set(ref om._effect.position_Y_Offset, om.phy.collider.middle.y);
		
		Init_Light();
		
		// The bike ends standing, facing side, at the back object depth.
		State_Standard();
	}
	
	
	
	
	private void Init_Sprite() {
		Init_Sprite_Id();
		Init_Sprite_Name();
		Init_Sprite_Direction();
		Init_Sprite_Color();
		Init_Sprite_Time();
	}
	/// <summary>
	/// With the seed -1 the first field gets 0, as side does in Init_Sprite_Direction. So wheel_Net
	/// is 0, light_Trilinear is 10, and number, ordered last, is 11.
	/// </summary>
	private void Init_Sprite_Id() {
		int id = -1;
		
		Order(ref id, ref __sprite.id.wheel_Net);
		Order(ref id, ref __sprite.id.wheel_Tyre);
		
		Order(ref id, ref __sprite.id.frame_Back);
		Order(ref id, ref __sprite.id.frame_Pedal);
		Order(ref id, ref __sprite.id.frame_Front);
		
		Order(ref id, ref __sprite.id.pedal);
		Order(ref id, ref __sprite.id.seat);
		Order(ref id, ref __sprite.id.handle);
		
		Order(ref id, ref __sprite.id.light_Back);     // not under around light
		Order(ref id, ref __sprite.id.light_Front);    // under around light
		Order(ref id, ref __sprite.id.light_Trilinear);
		
		Order(ref id, ref __sprite.id.number);
	}
	private void Init_Sprite_Name() {
		// The length is number - 1, e.g. 10 when number is 11, so the slots run from wheel_Net to
		// light_Front. light_Trilinear has no name slot, and _Sprite_Refresh never names it.
		__sprite.names = new string[__sprite.id.number - 1];
	}
	private void Init_Sprite_Direction() {
		int id = -1;
		// side and standard get 0 and 1, the values listed on direction.
		Order(ref id, ref __sprite._direction.   side);
		Order(ref id, ref __sprite._direction.standard);
	}
	private void Init_Sprite_Color() {
		// The wheel net is always white at wheel_Net_Alpha 0.2, whatever the kind.
		Sprite_Color(ref om.sprites[__sprite.id.wheel_Net], _Palette.white, __sprite.wheel_Net_Alpha);
		
		// Each kind picks colors for the back frame, front frame, tyre and other parts. A kind id
		// that matches none of these branches leaves those sprites' colors untouched.
		int kind_Id = om.kind_Id;
		if (kind_Id == _Objects.id._object.bicycle.red) {
			Init_Sprite_Color_(_Palette.red,                  _Palette._red._4,                                   _Palette._grey._85, _Palette._grey._85);
		}
		else if (kind_Id == _Objects.id._object.bicycle.orange_B) {
			Init_Sprite_Color_(_Palette._orange.b._3,         _Palette._orange.b._3_5,                   _Palette._grey._85, _Palette._grey._85);
		}
		else if (kind_Id == _Objects.id._object.bicycle.blue_B) {
			Init_Sprite_Color_(_Palette._blue.b._3,           _Palette._blue.b._4,                        _Palette._grey._85, _Palette._grey._85);
		}
		else if (kind_Id == _Objects.id._object.bicycle.yellow) {
			Init_Sprite_Color_(_Palette._yellow._3,           _Palette._yellow._3_5,                        _Palette._grey._85, _Palette._grey._85);
		}
		else if (kind_Id == _Objects.id._object.bicycle.green_Light) {
			Init_Sprite_Color_(_Palette._green.light,           _Palette._green.b._3,                       _Palette._grey._85, _Palette._grey._85);
		}
		else if (kind_Id == _Objects.id._object.bicycle.blue_Light) {
			Init_Sprite_Color_(_Palette._blue.light,     _Palette._blue.a._3,                                 _Palette._grey._85, _Palette._grey._85);
		}
		else if (kind_Id == _Objects.id._object.bicycle.purple_B) {
			Init_Sprite_Color_(_Palette._purple.b._2,         _Palette._purple.b._2_5,                    _Palette._purple.b._2_5, _Palette._grey._85);
		}
		else if (kind_Id == _Objects.id._object.bicycle.pink_A) {
			Init_Sprite_Color_(_Palette._pink.a._2,           _Palette._pink.a._2_5,                      _Palette._pink.a._1,  _Palette._purple.b._2);
		}
		else if (kind_Id == _Objects.id._object.bicycle.white) {
			Init_Sprite_Color_(_Palette._grey._15,            _Palette._grey._50,                                 _Palette.white,     _Palette._grey._85);
		}
		else if (kind_Id == _Objects.id._object.bicycle.golden) {
			Init_Sprite_Color_(_Palette._yellow._3,           _Palette._orange.b._3,                     _Palette._orange.b._2, _Palette._grey._85);
		}
		else if (kind_Id == _Objects.id._object.bicycle.black) {
			Init_Sprite_Color_(_Palette._grey._80,            _Palette._grey._90,                               _Palette._grey._85, _Palette._grey._85);
		}
	}
	/// <summary>
	/// frame_Pedal reuses the back frame color, and pedal, seat and handle all share Other.
	/// </summary>
	private void Init_Sprite_Color_(Color Frame_Back, Color Frame_Front, Color Wheel_Tyre, Color Other) {
		Sprite_Color(ref om.sprites[__sprite.id.wheel_Tyre], Wheel_Tyre);
		
		Sprite_Color(ref om.sprites[__sprite.id.frame_Back],  Frame_Back);
		Sprite_Color(ref om.sprites[__sprite.id.frame_Pedal], Frame_Back);
		Sprite_Color(ref om.sprites[__sprite.id.frame_Front], Frame_Front);
		
		Sprite_Color(ref om.sprites[__sprite.id.pedal], Other);
		Sprite_Color(ref om.sprites[__sprite.id.seat],  Other);
		Sprite_Color(ref om.sprites[__sprite.id.handle], Other);
	}
	private void Init_Sprite_Time() {
		// 0.1 - 0.025 gives a range of 0.075, the span Sprite_Wheel_Update uses to shorten the
		// frame time as speed rises.
		__sprite._time.range = __sprite._time.max - __sprite._time.min;
	}
	
	/// <summary>
	/// The sprite names are rebuilt for the new facing before the light pivot, glow size and bell
	/// position are moved. A direction that matches neither id skips only the light step.
	/// </summary>
	public void Sprite_Direction(int Direction) {
		Set(ref __sprite.direction, Direction);
		
		_Sprite_Refresh();
		
		if (__sprite.direction == __sprite._direction.side) {
			Sprite_Direction_Light(_light.side.pivot, _light.side.size);
		}
		else if (__sprite.direction == __sprite._direction.standard) {
			Sprite_Direction_Light(_light.standard.pivot, _light.standard.size);
		}
		
		Bell_Refresh_Position();
	}
	private void Sprite_Direction_Light(Vector2 Pivot, Vector2 Size) {
		PosSet(light_Pivot, Pivot);
		Sprite_Size(ref om.sprites[__sprite.id.light_Trilinear], Size);
	}
	
	/// <summary>
	/// Every name is reset to the root plus the side or standard text, then gets a part suffix. For
	/// example, frame_Pedal becomes root + side text + "_Frame_Pedal".
	/// </summary>
	public void _Sprite_Refresh() {
		if (__sprite.direction == __sprite._direction.side) {
			Sets(ref __sprite.names, __sprite.name.root + str_Side,                          0, 0);
		}
		else if (__sprite.direction == __sprite._direction.standard) {
			Sets(ref __sprite.names, __sprite.name.root + str_Standard,                      0, 0);
		}
		
		String_Add(ref __sprite.names[__sprite.id.wheel_Net],         __sprite.name.wheel_Net,       0);
		String_Add(ref __sprite.names[__sprite.id.wheel_Tyre],        __sprite.name.wheel_Tyre,      0);
		
		String_Add(ref __sprite.names[__sprite.id.frame_Back],        __sprite.name.frame +  str_Back,0);
		String_Add(ref __sprite.names[__sprite.id.frame_Pedal],       __sprite.name.frame +  __sprite.name.pedal,  0);
		String_Add(ref __sprite.names[__sprite.id.frame_Front],       __sprite.name.frame +  str_Front,0);
		
		String_Add(ref __sprite.names[__sprite.id.pedal],             __sprite.name.pedal,      0);
		String_Add(ref __sprite.names[__sprite.id.seat],              __sprite.name.seat,       0);
		String_Add(ref __sprite.names[__sprite.id.handle],            __sprite.name.handle,     0);
		
		String_Add(ref __sprite.names[__sprite.id.light_Back],        str_Light + str_Back,      0);
		String_Add(ref __sprite.names[__sprite.id.light_Front],       str_Light+ str_Front,      0);
		
		// The wheels use the current wheel step and the pedals follow the static rule; all other
		// parts are set to frame 0.
		Sprite_Wheel_Refresh();
		Sprite_Refresh(ref om.sprites[__sprite.id.frame_Back],         __sprite.names[__sprite.id.frame_Back],          0);
		Sprite_Refresh(ref om.sprites[__sprite.id.frame_Front],        __sprite.names[__sprite.id.frame_Front],         0);
		Sprite_Pedal_Full();
		Sprite_Refresh(ref om.sprites[__sprite.id.seat],               __sprite.names[__sprite.id.seat],                0);
		Sprite_Refresh(ref om.sprites[__sprite.id.handle],             __sprite.names[__sprite.id.handle],              0);
		Sprite_Refresh(ref om.sprites[__sprite.id.light_Back],         __sprite.names[__sprite.id.light_Back],          0);
		Sprite_Refresh(ref om.sprites[__sprite.id.light_Front],        __sprite.names[__sprite.id.light_Front],         0);
	}
	private void Sprite_Wheel_Refresh() {
		Sprite_Refresh(ref om.sprites[__sprite.id.wheel_Net],         __sprite.names[__sprite.id.wheel_Net],           __sprite.step.wheel);
		Sprite_Refresh(ref om.sprites[__sprite.id.wheel_Tyre],        __sprite.names[__sprite.id.wheel_Tyre],          __sprite.step.wheel);
	}
	private void Sprite_Pedal_Full() {
		Sprite_Frame_Pedal();
		Sprite_Pedal(1);
	}
	private void Sprite_Frame_Pedal() {
		// The frame-pedal part keeps its name only when the bike is standing or carried; otherwise
		// it is given an empty name.
		if (Term_State_Sprite_Static()) {
			Sprite_Refresh(ref om.sprites[__sprite.id.frame_Pedal], __sprite.names[__sprite.id.frame_Pedal],              0);
		}
		else {
			Sprite_Refresh(ref om.sprites[__sprite.id.frame_Pedal], string.Empty,                                         0);
		}
	}
	/// <summary>
	/// Static states use the pedal name plus the static suffix at frame 0. Otherwise Step picks the
	/// pedal animation frame, 1 by default.
	/// </summary>
	public void Sprite_Pedal(int Step = 1) {
		if (Term_State_Sprite_Static()) {
			Sprite_Refresh(ref om.sprites[__sprite.id.pedal],       __sprite.names[__sprite.id.pedal] + str_Static,            0);
		}
		else {
			Sprite_Refresh(ref om.sprites[__sprite.id.pedal],       __sprite.names[__sprite.id.pedal],         Step);
		}
	}
	private void Sprite_Depth_Standard() {
		// Standing and carried layouts use this, so every part sits at the objects_Back depth.
		Sprites_Depth(ref om.sprites, _Sprite.depth.objects_Back,                    0, 0);
	}
	/// <summary>
	/// Depth_Id picks a player image depth set. Facing side, the whole bike goes to that set's back
	/// layer. Facing standard, the parts through seat stay in the back layer, the handle and lights
	/// go to middle-front and the glow goes to front.
	/// </summary>
	public void Sprite_Depth_Ride(int Depth_Id) {
		if (__sprite.direction == __sprite._direction.side) {
			om._Sprites_Depth(_Sprite.depth.player_Images[Depth_Id].objects_Backs);
		}
		else {
			Sprites_Depth(ref om.sprites, _Sprite.depth.player_Images[Depth_Id].objects_Backs,                  0, __sprite.id.seat);
			// handle + 1 and light_Back - 1 exchange neighbouring slots: with handle 7 and
			// light_Back 8, the handle takes slot 8 and light_Back takes slot 7.
			Sprite_Depth(ref om.sprites[__sprite.id.handle],     _Sprite.depth.player_Images[Depth_Id].objects_Middle_Fronts[__sprite.id.handle + 1]);
			Sprite_Depth(ref om.sprites[__sprite.id.light_Back],  _Sprite.depth.player_Images[Depth_Id].objects_Middle_Fronts[__sprite.id.light_Back - 1]);
			Sprite_Depth(ref om.sprites[__sprite.id.light_Front], _Sprite.depth.player_Images[Depth_Id].objects_Middle_Fronts[__sprite.id.light_Front]);
			Sprite_Depth(ref om.sprites[__sprite.id.light_Trilinear], _Sprite.depth.player_Images[Depth_Id].objects_Fronts[__sprite.id.light_Trilinear]);
		}
	}
	
	/// <summary>
	/// The wheel animates only while speed is positive; at rest the frame stays as it was.
	/// </summary>
	private void Sprite_Wheel_Update() {     //    called from update
		
		float speed = 0;
		if (om.state == mag.objects.__state._id.ride) {
			// While ridden, the speed comes from __sprite.speed rather than from physics. A
			// negative value leaves speed at 0, so the wheels stop.
			if (__sprite.speed != 0)    Set(ref speed, __sprite.speed);
		}
		else {
			// Otherwise the absolute horizontal physics speed is used, so rolling in either
			// direction turns the wheels.
			if (om.phy.speed.x != 0)     Set(ref speed, Mathf.Abs(om.phy.speed.x));
		}
		
		if (speed > 0) {
			// Frame time falls linearly from max toward min as speed nears the ride maximum. At
			// half of that maximum it is 0.025 + 0.075 × 0.5 = 0.0625, and speeds above the
			// maximum give less than min.
			float time_Speed = __sprite._time.min + __sprite._time.range * (1f - speed / mag.character.state.special.objects._bicycle.speed.x.max);
			if (Term_Timer_Step_Loop(ref __sprite.step.wheel, 1, __sprite.step.wheel_Max, ref __sprite.timer, time_Speed)) {
				Sprite_Wheel_Refresh();
			}
		}
	}
	
	
	
	/// <summary>
	/// The light starts on the yellow step with alpha 0, so the glow stays invisible until
	/// Light_Update fades it in.
	/// </summary>
	private void Init_Light() {
		Init_Light_Step();
		Init_Light_Alpha();
		
		Light_Color();
		Light_Alpha();
	}
	
	private void Init_Light_Step() {
		int id = -1;
		// With the -1 seed these become off 0, yellow 1 and white 2, the range that Light_Toggle
		// loops through.
		Order(ref id, ref _light._step.off);
		Order(ref id, ref _light._step.yellow);
		Order(ref id, ref _light._step.white);
		
		Set(ref _light.step, _light._step.yellow);
	}
	private void Init_Light_Alpha() {
		Zero(ref _light.alpha);
		// The maximum glow alpha is borrowed from the hat trilinear animation's alpha_Min.
		Set(ref _light.alpha_Max,  mag.character.sprite.part._hat_Trilinear.animation.alpha_Min);
	}
	
	
	private void Light_Color() {
		// Off leaves the glow color as it was; Light_Alpha hides the glow instead.
		if (_light.step == _light._step.off) {
			Sprite_Color(ref om.sprites[__sprite.id.light_Back],       _Palette._grey._60);
			Sprite_Color(ref om.sprites[__sprite.id.light_Front],      _Palette._grey._30);
		}
		else if (_light.step == _light._step.yellow) {
			Sprite_Color(ref om.sprites[__sprite.id.light_Back],       _Palette._orange.b._3);
			Sprite_Color(ref om.sprites[__sprite.id.light_Front],      _Palette._yellow._3);
			Sprite_Color(ref om.sprites[__sprite.id.light_Trilinear],  _Palette._yellow._1);
		}
		else if (_light.step == _light._step.white) {
			Sprite_Color(ref om.sprites[__sprite.id.light_Back],       _Palette._grey._50);
			Sprite_Color(ref om.sprites[__sprite.id.light_Front],      _Palette.white);
			Sprite_Color(ref om.sprites[__sprite.id.light_Trilinear],  mag.tile_Sprite.effect._light._color.white);
		}
	}
	private void Light_Alpha() {
		if (_light.step == _light._step.off) {
			Sprite_Alpha(ref om.sprites[__sprite.id.light_Trilinear], 0);
		}
		else {
			float alpha = _light.alpha_Max * _light.alpha;
			Sprite_Alpha(ref om.sprites[__sprite.id.light_Trilinear], alpha);
		}
	}
	
	
	/// <summary>
	/// At night the fade factor rises toward 1; at other times it falls toward 0. Each frame it
	/// moves by alpha_Max times the hat trilinear alpha speed, passed through TiMe. While the step
	/// is off the factor can still rise, but Light_Alpha holds the glow at 0.
	/// </summary>
	private void Light_Update() {      // call from update
		if (Term_Light()) {
			if (_light.alpha < 1f) {
				float alpha = _light.alpha + (_light.alpha_Max * mag.character.sprite.part._hat_Trilinear.alpha.speed).TiMe();
				Check_Target_Smaller(ref _light.alpha, alpha, 1);
				Light_Alpha();
			}
		}
		else {
			if (_light.alpha > 0) {
				float alpha = _light.alpha - (_light.alpha_Max * mag.character.sprite.part._hat_Trilinear.alpha.speed).TiMe();
				Check_Target_Bigger(ref _light.alpha, alpha, 0);
				Light_Alpha();
			}
		}
	}
	
	private bool Term_Light() {
		if (mag.bg.period.Term__Night()) {
			return true;
		}
		return false;
	}
	
	public void Light_Toggle() {     // called from character main
		// Steps the light through the range from off to white with a loop, applies the new step
		// locally, then passes it to mag.multi.passage with the kind id, parent name and parent
		// id.
		Add_Loop(ref _light.step, _light._step.off, _light._step.white, 1, 1);
		Light_Set(_light.step);
		mag.multi.passage.Objects_Bicycle_Light_Step(om.kind_Id, om._parent.name, om._parent.id, _light.step);
	}
	/// <summary>
	/// Turning the light off resets the fade factor, so switching it on again fades the glow in
	/// from zero instead of jumping back to the old level. The switch sound plays on every call.
	/// </summary>
	public void Light_Set(int Step) {
		Set(ref _light.step, Step);
		
		if (_light.step == _light._step.off) {
			Zero(ref _light.alpha);
		}
		
		Light_Color();
		Light_Alpha();
		
		om.Sound_Play(_Sound._id.se.button_Switch);
	}
	
	
	
	
	
	
	
	/// <summary>
	/// Shows the bell at frame 1 with a fresh timer and places it for the current facing. It is
	/// marked active last, so Bell_Update starts stepping it from the next update.
	/// </summary>
	public void Bell() {     // called from character main
		Active(bell_Obj, true);
		
		One(ref _bell.step);
		Zero(ref _bell.timer);
		
		Bell_Refresh();
		
		True(ref _bell.active);
	}
	private void Bell_End() {
		False(ref _bell.active);
		Active(bell_Obj, false);
	}
	
	private void Bell_Refresh() {
		Bell_Refresh_Position();
		Bell_Refresh_Sprite();
	}
	private void Bell_Refresh_Position() {
		if (__sprite.direction == __sprite._direction.side) {
			PosSetX(bell_Pivot, _bell.position.x.side);
		}
		else {
			PosSetX(bell_Pivot, _bell.position.x.standard);
		}
	}
	private void Bell_Refresh_Sprite() {
		Sprite_Refresh(ref bell_Sprite, _bell.sprite_Name, _bell.step);
	}
	
	private void Bell_Update() {
		// When Term_Timer_Step reports a step at time_Interval_Action, the bell shows the next
		// frame. Once the step is past step_Max, the bell hides and deactivates.
		if (_bell.active && Term_Timer_Step(ref _bell.step, ref _bell.timer, time_Interval_Action)) {
			if (_bell.step > _bell.step_Max) {
				Bell_End();
			}
			else {
				Bell_Refresh_Sprite();
			}
		}
	}
	
	
	
	/// <summary>
	/// The id is seeded from the shared standard state id, and om.state starts at the result.
	/// </summary>
	private void Init_State() {
		int id = mag.objects.__state._id.standard;
		Order(ref id, ref __state.id.standard);
		
		Set(ref om.state, __state.id.standard);
	}
	private void State_Standard() {
		Set(ref om.state, __state.id.standard);
		
		PosSet(om.pivot, state.standard.pivot_Position_Offset);
		Sprite_Direction(__sprite._direction.side);
		Sprite_Depth_Standard();
	}
	/// <summary>
	/// Unlike State_Standard, this changes neither om.state nor calls Sprite_Direction, so the
	/// light pivot, glow size and bell position stay as they were.
	/// </summary>
	public void State_Carry() {
		om.Direction_Set(right);
		PosSet(om.pivot, state.carry.pivot_Position_Offset);
		Set(ref __sprite.direction, __sprite._direction.side);
		_Sprite_Refresh();
		Sprite_Depth_Standard();
	}
	public void State_Pick_Down() {
		State_Standard();
	}
	public void State_Throw() {
		State_Standard();
	}
	
	/// <summary>
	/// This only re-picks the pedal sprites, so the pedals animate only if om.state is already
	/// neither standard nor carry.
	/// </summary>
	public void State_Ride() {     // called from player main
		Sprite_Pedal_Full();
	}
	/// <summary>
	/// Drops the bike from its parent at Position, standing and at rest with its angle reset.
	/// Physics_Refresh_Now comes last, after the position, direction and speed are set.
	/// </summary>
	public void State_Ride_Out_Idle(Vector2 Position, int Direction) {
		om.Parent_Clear();
		State_Standard();
		Set(ref om.phy.position.world, Position);
		om.Direction_Set(Direction);
		om.Speed_Zero();
		AngleZero(om.root);
		
		om.Physics_Refresh_Now();
	}
	/// <summary>
	/// Same as the idle exit except that the given speeds are kept instead of zeroed.
	/// </summary>
	public void State_Ride_Out_Move(Vector2 Position, int Direction, float Speed_X, float Speed_Y) {     // called from player main
		om.Parent_Clear();
		State_Standard();
		Set(ref om.phy.position.world, Position);
		om.Direction_Set(Direction);
		Set(ref om.phy.speed.x, Speed_X);
		Set(ref om.phy.speed.y, Speed_Y);
		
		AngleZero(om.root);
		om.Physics_Refresh_Now();
	}
	
	/// <summary>
	/// Standing is checked against this class's own standard id, while carry is checked against the
	/// shared id.
	/// </summary>
	private bool Term_State_Sprite_Static() {
		if (om.state == __state.id.standard || om.state == mag.objects.__state._id.carry) {
			return true;
		}
		return false;
	}
	
	
	/// <summary>
	/// The two blocks are independent. The first handles the free object, updating it on screen or
	/// checking for removal off screen. The second runs while the parent state test passes,
	/// animating the bike and following the parent transform.
	/// </summary>
	public void _Update() {     // called from update while Have_Update are true in main
		if (om.Term_Update()) {
			if (om.Term_Is_Display(false)) {
				om.Speed_Add_Zero();
				
				Sprite_Wheel_Update();
				Light_Update();
				Bell_Update();
				
				om.Speed_Add_Timer();
				Physics();
				
				// Runs after Physics so the liquid crossing check sees this frame's position;
				// Position_Save comes last.
				State_Renew();
				
				om.Position_Save(false);
			}
			else {
				om.Display_Outside_Check_Remove();
			}
		}
		if (mag.objects.Term__State_Parent(om.kind_Id, om.object_Id)) {
			if (om.Term_Is_Display(true)) {
				Sprite_Wheel_Update();
				Light_Update();
				Bell_Update();
			}
			om.Parent_Transform();
		}
	}
	
	
	
	
	
	
	
	private void Init_Physics() {
		// The body is created at the origin with the 16 by 10 size and the pivot type of this
		// kind.
		mag.physics._New(ref om.phy, Vector2.zero, _physics.size.width, _physics.size.height, _Objects.objects[om.kind_Id].position_Pivot_Type);     // width height
	}
	
	private void Physics() {
		
		// Physics_Prev runs every frame, while the liquid, limit, slope and collision steps run
		// only when Term_Physics allows. Friction or gravity is applied in either case.
		om.Physics_Prev();
		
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
		// Contact with a conveyor stops the bike outright.
		if (om.phy.interact.conveyor.contact) {
			om.Speed_Zero();
		}
		
		// A horizontal border bounce reverses the x speed. Whether the collision sound plays is
		// decided by the separate Term_Border_Bounce check below.
		if (mag.physics.Term_Border_Bounce_Horizontal(om.phy)) {
			Set(ref om.phy.speed.x, om.phy.speed.x.Opposite());
		}
		
		om.Term__Speed_Y__Heading(_physics.speed.fall);
		om.Speed_Y_Grounding();
		
		if (mag.physics.Term_Border_Bounce(om.phy)) {
			Sound_Collision();
		}
	}
	
	private void Physics_Update() {
		// On the ground the bike slows by friction 500; in the air it gets gravity 250, with
		// fall_limit -300 passed as the limit.
		if (om.phy.contact.bottom) {
			Friction_Update();
		}
		else {
			Gravity_Update();
		}
	}
	private void Friction_Update() {
		mag.physics.Friction_Run(ref om.phy, _physics.speed.friction);
	}
	private void Gravity_Update() {
		mag.physics.Gravity_Run(ref om.phy, _physics.speed.gravity, _physics.speed.fall_limit);
	}
	
	
	
	
	
	private void State_Renew() {     // call from update after physics
		om.Objects_Liquid_Across();
	}
	
	
	
	private void Sound_Collision() {
		// The ball sound plays only when the world position falls within the camera display plus
		// the standard offset.
		if (mag.camera.Term__Display(om.phy.position.world, display_Offset_Standard)) {
			mag.sound.Ball();
		}
	}
}
