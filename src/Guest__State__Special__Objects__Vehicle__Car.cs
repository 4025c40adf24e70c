/*
 * Drives a guest riding a car. Start_ binds the car, sets its ride depth and the car collider,
 * angles the body to the ground, and starts the shake loop and an effect timer; the End methods
 * hand the car back, restore the standard collider and call Car__Horn__Stop. To enters ground or
 * air idle, brake, operate and jump states in side or standard view, where side view splits
 * forward from backward and standard view does not. Each entry sets wheels, fire and shake period
 * through the idle, normal or turbo mode. _Update runs physics, the body shake and ground dust for
 * the current state.
 */
using UnityEngine;
using UnityEngine.UI;

public class Guest__State__Special__Objects__Vehicle__Car : MyBehaviour {

	public Manager mag;
	public Guest__Main guest;
	public Guest__State state;
	public Guest__Sprite sprite;

	public Guest__State__Special__Objects__Vehicle vehicle;

	/// <summary>
	/// Side ids are tested before standard ids; an unmatched id or an unbound car does nothing.
	/// </summary>
	public void To(int State) {
		if (Term__Objects()) {
			if (State == mag.character.state._id.car.side.idle.ground) {
				Side__Idle__Ground();
			}
			else
			if (State == mag.character.state._id.car.side.idle.air) {
				Side__Idle__Air();
			}
			else
			if (State == mag.character.state._id.car.side.brake) {
				Side__Brake();
			}
			else
			if (State == mag.character.state._id.car.side.operate.forward.normal) {
				Side__Operate__Forward__Normal();
			}
			else
			if (State == mag.character.state._id.car.side.operate.forward.turbo) {
				Side__Operate__Forward__Turbo();
			}
			else
			if (State == mag.character.state._id.car.side.operate.backward.normal) {
				Side__Operate__Backward__Normal();
			}
			else
			if (State == mag.character.state._id.car.side.operate.backward.turbo) {
				Side__Operate__Backward__Turbo();
			}
			else
			if (State == mag.character.state._id.car.side.jump.idle) {
				Side__Jump__Idle();
			}
			else
			if (State == mag.character.state._id.car.side.jump.forward.normal) {
				Side__Jump__Forward__Normal();
			}
			else
			if (State == mag.character.state._id.car.side.jump.forward.turbo) {
				Side__Jump__Forward__Turbo();
			}
			else
			if (State == mag.character.state._id.car.side.jump.backward.normal) {
				Side__Jump__Backward__Normal();
			}
			else
			if (State == mag.character.state._id.car.side.jump.backward.turbo) {
				Side__Jump__Backward__Turbo();
			}
			else

			if (State == mag.character.state._id.car.standard.idle.ground) {
				Standard__Idle__Ground();
			}
			else
			if (State == mag.character.state._id.car.standard.idle.air) {
				Standard__Idle__Air();
			}
			else
			if (State == mag.character.state._id.car.standard.brake) {
				Standard__Brake();
			}
			else
			if (State == mag.character.state._id.car.standard.operate.normal) {
				Standard__Operate__Normal();
			}
			else
			if (State == mag.character.state._id.car.standard.operate.turbo) {
				Standard__Operate__Turbo();
			}
			else
			if (State == mag.character.state._id.car.standard.jump.idle) {
				Standard__Jump__Idle();
			}
			else
			if (State == mag.character.state._id.car.standard.jump.normal) {
				Standard__Jump__Normal();
			}
			else
			if (State == mag.character.state._id.car.standard.jump.turbo) {
				Standard__Jump__Turbo();
			}
			else {}
		}
		else {}
	}
	/// <summary>
	/// Tests run in the order ground idle, air idle, brake, operate, jump, and the first that
	/// passes picks the update.
	/// </summary>
	public void _Update() {
		if (Term__Objects()) {
			if (mag.character.state.term.special.Car__Idle__Ground(guest.state)) {
				Idle__Ground__Update();
			}
			else
			if (mag.character.state.term.special.Car__Idle__Air(guest.state)) {
				Idle__Air__Update();
			}
			else
			if (mag.character.state.term.special.Car__Brake(guest.state)) {
				Brake__Update();
			}
			else
			if (mag.character.state.term.special.Car__Operate(guest.state)) {
				Operate__Update();
			}
			else
			if (mag.character.state.term.special.Car__Jump(guest.state)) {
				Jump__Update();
			}
			else {}
		}
		else {}
	}
	bool Term__Objects() {
		if (guest.objects.cls
		&& guest.objects.car) {
			return true;
		}
		else {
			return false;
		}
	}

	/// <summary>
	/// Nothing changes if Objects_Bind fails. The car reference is taken first since Term__Objects
	/// needs it. The body shake restarts inside Start__Root, and the fresh effect timer runs on the
	/// brake effect interval.
	/// </summary>
	public void Start_(int Kind_Id, int Object_Id, string Parent_Name, int Parent_Id) {
		if (guest.Objects_Bind(Kind_Id, Object_Id, Parent_Name, Parent_Id)) {
			guest.objects.car = guest.objects.cls.car;

			guest.Objects_Bind_Position(mag.character.state.special.objects._car.objects.position.sprite);

			mag.objects.Ride(guest.objects.kind_Id, guest.objects.object_Id);
			guest.objects.car.Sprite_Depth_Ride(guest._sprite.depth_Id);

			mag.physics.Collider__Set(ref guest.phy, mag.character.collider.car.pivot, mag.character.collider.car.size.width, mag.character.collider.car.size.height);

			Start__Root();

			mag.character.effect.State__New__and__Time(ref guest._effects, mag.character.state.standard.ground._brake.effect.time_Interval);
		}
		else {}
	}
	/// <summary>
	/// Flat ground zeroes the root; a slope raises it by the car's position_Y_Offset and tilts it
	/// by the _bicycle angle.max uphill or its opposite downhill. Either way the shake restarts
	/// from its rest step.
	/// </summary>
	void Start__Root() {
		if (!mag.physics.Term_Contact_Slope(guest.phy)) {
			guest.Root_Position_Angle(0f, 0f);
		}
		else {
			guest.Root_Position_Y(mag.character.state.special.objects._car.sprite.body.position_Y_Offset);

			if (vehicle.Term__Vehicle__Angle_Slope__Up()) {
				guest.Root_Angle(mag.character.state.special.objects._bicycle.sprite.body.angle.max);
			}
			else
			if (vehicle.Term__Vehicle__Angle_Slope__Down()) {
				guest.Root_Angle(MyExtension.Opposite(mag.character.state.special.objects._bicycle.sprite.body.angle.max));
			}
			else {}
		}

		Shake__Start();
	}
	/// <summary>
	/// Runs even with nothing bound. It resets the root with Root__Reset and also stops the horn
	/// sound id.
	/// </summary>
	void End() {
		guest.Objects_Clear();

		if (guest.objects.car != null) {
			guest.objects.car = null;
		}
		mag.physics.Collider__Set(ref guest.phy, mag.character.collider.standard.pivot, mag.character.collider.standard.size.width, mag.character.collider.standard.size.height);
		guest.Root__Reset();

		mag.sound.Car__Horn__Stop(_Sound._id.se.car.horn.other);
	}
	/// <summary>
	/// Unbinds, has the car stay at the given position and direction, and then End clears the
	/// references; guest.objects.car is read here, before End nulls it.
	/// </summary>
	public void End__Idle(Vector2 Position, int Direction) {
		if (guest.objects.cls) {
			guest.Objects_Unbind();

			guest.objects.car.State_Ride_Out_Idle(Position, Direction);
		}
		else {}
		End();
	}
	/// <summary>
	/// Same order as End__Idle, but the car keeps the given X and Y speeds.
	/// </summary>
	public void End__Moving(Vector2 Position, int Direction, float Speed_X, float Speed_Y) {
		if (guest.objects.cls) {
			guest.Objects_Unbind();

			guest.objects.car.State_Ride_Out_Move(Position, Direction, Speed_X, Speed_Y);
		}
		else {}
		End();
	}
	/// <summary>
	/// The car's horn animation needs a bound car; the sound always plays, with
	/// mag.sound._car_Horn.offset passed to Play.
	/// </summary>
	public void Sound__Horn__Play() {
		if (guest.objects.car != null) {
			guest.objects.car.Horn();
		}
		else {}

		guest.sound.Play(_Sound._id.se.car.horn.other, mag.sound._car_Horn.offset);
	}
	/// <summary>
	/// The two halves are independent, so the sound stops even when no car is bound.
	/// </summary>
	public void Sound__Horn__Stop() {
		if (guest.objects.car != null) {
			guest.objects.car.Horn_End();
		}
		else {}

		mag.sound.Car__Horn__Stop(_Sound._id.se.car.horn.other);
	}

	void Update__Standard() {
		Update__Speed_X();
		Update__Speed_Y();
	}
	/// <summary>
	/// A horizontal border bounces only when grounded this frame and last on flat ground: speed
	/// becomes the opposite of itself times the car's bounce_Ratio, so 5 with ratio 0.4 gives the
	/// opposite of 2. In the air or on a slope it is zeroed instead.
	/// </summary>
	void Update__Speed_X() {
		if (mag.physics.Term_Border_Bounce_Horizontal(guest.phy)) {
			if (guest.phy.contact.bottom_Prev && guest.phy.contact.bottom && !mag.physics.Term_Contact_Slope(guest.phy)) {
				Set(ref guest.phy.speed.x, MyExtension.Opposite(guest.phy.speed.x * mag.character.state.special.objects._car.speed.x.bounce_Ratio));
			}
			else {
				Zero(ref guest.phy.speed.x);
			}
		}
		else {}

		guest.Speed_Add_X();
	}
	/// <summary>
	/// Not applied while grounded on a slope. Above fall_limit, a rising car jump loses the full
	/// TiMe gravity and any other state loses it times the car's decelerate_Rate; for speed 3, a
	/// TiMe value of 1 and rate 0.5 that gives 2 or 2.5. Check_Target_Bigger takes fall_limit as
	/// the bound.
	/// </summary>
	void Update__Speed_Y() {
		if (!guest.phy.contact.bottom || !mag.physics.Term_Contact_Slope(guest.phy)) {
			if (guest.phy.speed.y > mag.character.speed.y.fall_limit) {
				float Speed_Y_Temp = 0f;
				if (mag.character.state.term.special.Car__Jump(guest.state) && guest.phy.speed.y >= 0f) {
					Set(ref Speed_Y_Temp, guest.phy.speed.y - MyExtension.TiMe(mag.character.speed.y.gravity));
				}
				else {
					Set(ref Speed_Y_Temp, guest.phy.speed.y - MyExtension.TiMe(mag.character.speed.y.gravity) * mag.character.state.special.objects._car.speed.y.decelerate_Rate);
				}

				Check_Target_Bigger(ref guest.phy.speed.y, Speed_Y_Temp, mag.character.speed.y.fall_limit);
			}
			else {}

			guest.Speed_Add_Y();
		}
		else {}
	}

	/// <summary>
	/// Rewinds the shake to step 1 with a zero timer and the normal period, then refreshes so the
	/// body starts at rest.
	/// </summary>
	void Shake__Start() {
		One(ref guest.__state._car.step);
		Zero(ref guest.__state._car.timer);
		Shake__Time(mag.character.state.special.objects._car.sprite.shake._time.normal);

		Shake__Refresh();
	}
	/// <summary>
	/// The period is stored in guest.__state._car.time and read every frame by Update__Shake, so a
	/// mode change alters the running loop's pace without restarting it.
	/// </summary>
	void Shake__Time(float Time_) {
		Set(ref guest.__state._car.time, Time_);
	}
	/// <summary>
	/// Steps loop from 1 to step_Max, and each step the timer reports triggers Shake__Refresh.
	/// </summary>
	void Update__Shake() {
		if (Term_Timer_Step_Loop(ref guest.__state._car.step, 1, mag.character.state.special.objects._car.sprite.shake.step_Max, ref guest.__state._car.timer, guest.__state._car.time, true)) {
			Shake__Refresh();
		}
		else {}
	}
	/// <summary>
	/// Step 1 returns the body to rest and any other step offsets it, so looping the steps makes
	/// the body jitter. A bound car body pivot is moved with it.
	/// </summary>
	void Shake__Refresh() {
		if (guest.__state._car.step == 1) {
			guest.Root_Offset_Zero();
			if (guest.objects.car) {PosSet(guest.objects.car.body_Pivot, Vector2.zero);}
		}
		else
		{
			guest.Root_Offset(mag.character.state.special.objects._car.sprite.shake.position_Offset);
			if (guest.objects.car) {PosSet(guest.objects.car.body_Pivot, mag.character.state.special.objects._car.sprite.shake.position_Offset);}
		}
	}

	/// <summary>
	/// Dust needs ground that is not liquid, |speed.x| of at least speed_Limit and effect timer 0
	/// firing. The Y offset grows by root.position_Y times slope_Up on uphill slopes and slope_Down
	/// on downhill ones, so 0.2 plus 0.5 times 0.4 gives 0.4; flat ground uses the plain offset.
	/// The brake smoke effect is reused and faces guest.phy.direction.
	/// </summary>
	void Update__Effect() {
		if (guest.phy.contact.bottom && !mag.physics.Term_Contact_Liquid(guest.phy)) {
			if (Mathf.Abs(guest.phy.speed.x) >= mag.character.state.standard.ground._brake.effect.speed_Limit) {
				if (mag.character.effect.Term__State__Timer(ref guest._effects, 0)) {
					Vector2 Position_Temp = Vector2.zero;
					if (mag.physics.Term_Contact_Slope_Up(guest.phy)) {
						Set(ref Position_Temp, new Vector2(mag.character.state.special.objects._car.effect.position_Offset.x, mag.character.state.special.objects._car.effect.position_Offset.y + guest.phy.root.position_Y * mag.character.state.special.objects._car.effect.position_Y_Ratio.slope_Up));
					}
					else {
						if (mag.physics.Term_Contact_Slope_Down(guest.phy)) {
							Set(ref Position_Temp, new Vector2(mag.character.state.special.objects._car.effect.position_Offset.x, mag.character.state.special.objects._car.effect.position_Offset.y + guest.phy.root.position_Y * mag.character.state.special.objects._car.effect.position_Y_Ratio.slope_Down));
						}
						else {
							Set(ref Position_Temp, mag.character.state.special.objects._car.effect.position_Offset);
						}
					}

					{
						Vector2 Position__Temp = mag.physics.Position_Offset(guest.phy, Position_Temp);
						mag.effect._Set(mag.effect._id.brake_Smoke, Position__Temp, guest.phy.direction);
					}
				}
				else {}
			}
			else {}
		}
		else {}
	}

	/// <summary>
	/// Turns the car to its side direction and reapplies its ride depth from the guest's depth id.
	/// </summary>
	void State__Side() {
		if (guest.objects.car) {
			guest.objects.car.Sprite_Direction(guest.objects.car.__sprite._direction.side);
			guest.objects.car.Sprite_Depth_Ride(guest._sprite.depth_Id);
		}
		else {}
	}
	void State__Standard() {
		if (guest.objects.car) {
			guest.objects.car.Sprite_Direction(guest.objects.car.__sprite._direction.standard);
			guest.objects.car.Sprite_Depth_Ride(guest._sprite.depth_Id);
		}
		else {}
	}
	/// <summary>
	/// Idle mode uses the normal shake period with wheels and fire off.
	/// </summary>
	void State__Car__Idle() {
		if (guest.objects.car) {
			Shake__Time(mag.character.state.special.objects._car.sprite.shake._time.normal);
			guest.objects.car.Wheel_Enable(false);
			guest.objects.car.Fire_Enable(false);
		}
		else {}
	}
	/// <summary>
	/// Normal mode uses the normal shake period with wheels on and fire off. Brake and every normal
	/// operate or jump use it.
	/// </summary>
	void State__Car__Normal() {
		if (guest.objects.car) {
			Shake__Time(mag.character.state.special.objects._car.sprite.shake._time.normal);
			guest.objects.car.Wheel_Enable(true);
			guest.objects.car.Fire_Enable(false);
		}
		else {}
	}
	/// <summary>
	/// Turbo mode uses the turbo shake period with wheels and fire on.
	/// </summary>
	void State__Car__Turbo() {
		if (guest.objects.car) {
			Shake__Time(mag.character.state.special.objects._car.sprite.shake._time.turbo);
			guest.objects.car.Wheel_Enable(true);
			guest.objects.car.Fire_Enable(true);
		}
		else {}
	}
	/// <summary>
	/// Stops the guest; Idle__Ground__Update then runs only the shake, so no gravity or speed
	/// applies while idle on the ground.
	/// </summary>
	public void Idle__Ground() {
		guest.Speed_Zero();

		State__Car__Idle();
	}
	public void Side__Idle__Ground() {
		state._Set(mag.character.state._id.car.side.idle.ground);

		Idle__Ground();

		State__Side();
	}
	public void Standard__Idle__Ground() {
		state._Set(mag.character.state._id.car.standard.idle.ground);

		Idle__Ground();

		State__Standard();
	}
	public void Idle__Ground__Update() {
		Update__Shake();
	}
	/// <summary>
	/// Keeps the current speed, and Idle__Air__Update goes on applying physics while the car idles
	/// mid-air.
	/// </summary>
	public void Idle__Air() {
		State__Car__Idle();
	}
	public void Side__Idle__Air() {
		state._Set(mag.character.state._id.car.side.idle.air);

		Idle__Air();

		State__Side();
	}
	public void Standard__Idle__Air() {
		state._Set(mag.character.state._id.car.standard.idle.air);

		Idle__Air();

		State__Standard();
	}
	public void Idle__Air__Update() {
		Update__Standard();

		Update__Shake();
	}
	/// <summary>
	/// Braking only sets normal mode; Brake__Update runs the same steps as Operate__Update, so this
	/// class adds no extra deceleration.
	/// </summary>
	void Brake() {
		State__Car__Normal();
	}
	public void Side__Brake() {
		state._Set(mag.character.state._id.car.side.brake);

		Brake();

		State__Side();
	}
	public void Standard__Brake() {
		state._Set(mag.character.state._id.car.standard.brake);

		Brake();

		State__Standard();
	}
	public void Brake__Update() {
		Update__Standard();

		Update__Shake();
		Update__Effect();
	}
	public void Operate__Update() {
		Update__Standard();

		Update__Shake();
		Update__Effect();
	}
	public void Side__Operate__Forward__Normal() {
		state._Set(mag.character.state._id.car.side.operate.forward.normal);

		State__Car__Normal();

		State__Side();
	}
	public void Side__Operate__Forward__Turbo() {
		state._Set(mag.character.state._id.car.side.operate.forward.turbo);

		State__Car__Turbo();

		State__Side();
	}
	public void Side__Operate__Backward__Normal() {
		state._Set(mag.character.state._id.car.side.operate.backward.normal);

		State__Car__Normal();

		State__Side();
	}
	public void Side__Operate__Backward__Turbo() {
		state._Set(mag.character.state._id.car.side.operate.backward.turbo);

		State__Car__Turbo();

		State__Side();
	}
	public void Standard__Operate__Normal() {
		state._Set(mag.character.state._id.car.standard.operate.normal);

		State__Car__Normal();

		State__Standard();
	}
	public void Standard__Operate__Turbo() {
		state._Set(mag.character.state._id.car.standard.operate.turbo);

		State__Car__Turbo();

		State__Standard();
	}

	/// <summary>
	/// Tilts the root by the car's jump angle and plays the jump sound; it sets no vertical speed.
	/// Callers set the mode before calling it and the facing after.
	/// </summary>
	public void Jump() {
		guest.Root_Position_Angle(0f, mag.character.state.special.objects._car.sprite.body.angle.jump);

		guest.sound.Play(_Sound._id.se.jump);
	}
	/// <summary>
	/// No dust is spawned while jumping.
	/// </summary>
	public void Jump__Update() {
		Update__Standard();

		Update__Shake();
	}
	public void Side__Jump__Idle() {
		state._Set(mag.character.state._id.car.side.jump.idle);

		State__Car__Idle();

		Jump();

		State__Side();
	}
	public void Standard__Jump__Idle() {
		state._Set(mag.character.state._id.car.standard.jump.idle);

		State__Car__Idle();

		Jump();

		State__Standard();
	}
	public void Side__Jump__Forward__Normal() {
		state._Set(mag.character.state._id.car.side.jump.forward.normal);

		State__Car__Normal();

		Jump();

		State__Side();
	}
	public void Side__Jump__Forward__Turbo() {
		state._Set(mag.character.state._id.car.side.jump.forward.turbo);

		State__Car__Turbo();

		Jump();

		State__Side();
	}
	public void Side__Jump__Backward__Normal() {
		state._Set(mag.character.state._id.car.side.jump.backward.normal);

		State__Car__Normal();

		Jump();

		State__Side();
	}
	public void Side__Jump__Backward__Turbo() {
		state._Set(mag.character.state._id.car.side.jump.backward.turbo);

		State__Car__Turbo();

		Jump();

		State__Side();
	}
	public void Standard__Jump__Normal() {
		state._Set(mag.character.state._id.car.standard.jump.normal);

		State__Car__Normal();

		Jump();

		State__Standard();
	}
	public void Standard__Jump__Turbo() {
		state._Set(mag.character.state._id.car.standard.jump.turbo);

		State__Car__Turbo();

		Jump();

		State__Standard();
	}
}
