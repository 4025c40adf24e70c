/*
 * Drives a guest riding a bicycle: Start_ binds the bike, swaps in the bicycle collider and angles
 * the body to the ground, and End__Idle or End__Moving hand the bike back and restore the standard
 * collider. To enters idle, normal, lean, brake or jump in side or standard view, and _Update runs
 * the per-frame physics and sprite work picked from guest.state. The pedal frame lives in
 * guest.__state._bicycle step and timer; idle, brake and jump reset them and Update__Sprite
 * advances them. To and _Update do nothing unless guest.objects.cls and guest.objects.bicycle are
 * both set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Guest__State__Special__Objects__Vehicle__Bicycle : MyBehaviour {

	public Manager mag;
	public Guest__Main guest;
	public Guest__State state;
	public Guest__Sprite sprite;

	public Guest__State__Special__Objects__Vehicle vehicle;

	/// <summary>
	/// Side ids are tested before standard ids; an unmatched id or a missing bike does nothing.
	/// </summary>
	public void To(int State) {
		if (Term__Objects()) {
			if (State == mag.character.state._id.bicycle.side.idle) {
				Side__Idle();
			}
			else
			if (State == mag.character.state._id.bicycle.side.normal) {
				Side__Normal();
			}
			else
			if (State == mag.character.state._id.bicycle.side.lean) {
				Side__Lean();
			}
			else
			if (State == mag.character.state._id.bicycle.side.brake) {
				Side__Brake();
			}
			else
			if (State == mag.character.state._id.bicycle.side.jump) {
				Side__Jump();
			}
			else

			if (State == mag.character.state._id.bicycle.standard.idle) {
				Standard__Idle();
			}
			else
			if (State == mag.character.state._id.bicycle.standard.normal) {
				Standard__Normal();
			}
			else
			if (State == mag.character.state._id.bicycle.standard.lean) {
				Standard__Lean();
			}
			else
			if (State == mag.character.state._id.bicycle.standard.brake) {
				Standard__Brake();
			}
			else
			if (State == mag.character.state._id.bicycle.standard.jump) {
				Standard__Jump();
			}
			else {}
		}
		else {}
	}
	/// <summary>
	/// Tests run in the order idle, normal, lean, brake, jump, and the first that passes picks the
	/// update.
	/// </summary>
	public void _Update() {
		if (Term__Objects()) {
			if (mag.character.state.term.special.Bicycle__Idle(guest.state)) {
				Idle__Update();
			}
			else
			if (mag.character.state.term.special.Bicycle__Normal(guest.state)) {
				Normal__Update();
			}
			else
			if (mag.character.state.term.special.Bicycle__Lean(guest.state)) {
				Lean__Update();
			}
			else
			if (mag.character.state.term.special.Bicycle__Brake(guest.state)) {
				Brake__Update();
			}
			else
			if (mag.character.state.term.special.Bicycle__Jump(guest.state)) {
				Jump__Update();
			}
			else {}
		}
		else {}
	}
	bool Term__Objects() {
		if (guest.objects.cls
		&& guest.objects.bicycle) {
			return true;
		}
		else {
			return false;
		}
	}

	/// <summary>
	/// Nothing changes if Objects_Bind fails. The bike reference is taken first because
	/// Term__Objects needs it. Then the rider is placed, the object is marked ridden and the
	/// bicycle collider is set, all before the body is angled.
	/// </summary>
	public void Start_(int Kind_Id, int Object_Id, string Parent_Name, int Parent_Id) {
		if (guest.Objects_Bind(Kind_Id, Object_Id, Parent_Name, Parent_Id)) {
			guest.objects.bicycle = guest.objects.cls.bicycle;

			guest.Objects_Bind_Position(mag.character.state.special.objects._bicycle.objects.position.sprite);

			mag.objects.Ride(guest.objects.kind_Id, guest.objects.object_Id);
			mag.physics.Collider__Set(ref guest.phy, mag.character.collider.bicycle.pivot, mag.character.collider.bicycle.size.width, mag.character.collider.bicycle.size.height);

			Start__Angle();
		}
		else {}
	}
	/// <summary>
	/// Flat ground zeroes the root; a slope raises it by position_Y_Offset and tilts it by
	/// angle.max uphill or its opposite downhill, and a slope matching neither test keeps the
	/// current angle.
	/// </summary>
	void Start__Angle() {
		if (!mag.physics.Term_Contact_Slope(guest.phy)) {
			guest.Root_Position_Angle(0f, 0f);
		}
		else {
			guest.Root_Position_Y(mag.character.state.special.objects._bicycle.sprite.body.position_Y_Offset);

			if (vehicle.Term__Vehicle__Angle_Slope__Up()) {
				guest.Root_Angle(mag.character.state.special.objects._bicycle.sprite.body.angle.max);
			}
			else
			if (vehicle.Term__Vehicle__Angle_Slope__Down()) {
				guest.Root_Angle(MyExtension.Opposite(mag.character.state.special.objects._bicycle.sprite.body.angle.max));
			}
			else {}
		}
	}
	/// <summary>
	/// Runs even with nothing bound, so both exits restore the standard collider and a level root.
	/// </summary>
	void End() {
		guest.Objects_Clear();

		if (guest.objects.bicycle != null) {
			guest.objects.bicycle = null;
		}
		mag.physics.Collider__Set(ref guest.phy, mag.character.collider.standard.pivot, mag.character.collider.standard.size.width, mag.character.collider.standard.size.height);
		guest.Root_Position_Angle(0f, 0f);
	}
	/// <summary>
	/// Unbinds, lets the bike stay at the given position and direction, then End clears the
	/// references; the bike is reached through guest.objects.cls, which must still be set at this
	/// point.
	/// </summary>
	public void End__Idle(Vector2 Position, int Direction) {
		if (guest.objects.cls) {
			guest.Objects_Unbind();

			guest.objects.cls.bicycle.State_Ride_Out_Idle(Position, Direction);
		}
		else {}
		End();
	}
	public void End__Moving(Vector2 Position, int Direction, float Speed_X, float Speed_Y) {
		if (guest.objects.cls) {
			guest.Objects_Unbind();

			guest.objects.cls.bicycle.State_Ride_Out_Move(Position, Direction, Speed_X, Speed_Y);
		}
		else {}
		End();
	}
	/// <summary>
	/// The bell animation needs a bound bike; the sound plays either way.
	/// </summary>
	public void Sound__Bell() {
		if (guest.objects.bicycle != null) {
			guest.objects.bicycle.Bell();
		}
		else {}

		guest.sound.Play(_Sound._id.se.bicycle.bell);
	}

	void Update__Standard() {
		Update__Speed_X();
		Update__Speed_Y();
	}
	/// <summary>
	/// At a horizontal border, when grounded this frame and last on flat ground, speed becomes the
	/// opposite of itself times bounce_Ratio, so 4 with ratio 0.5 gives the opposite of 2; in the
	/// air or on a slope it is zeroed.
	/// </summary>
	void Update__Speed_X() {
		if (mag.physics.Term_Border_Bounce_Horizontal(guest.phy)) {
			if (guest.phy.contact.bottom_Prev && guest.phy.contact.bottom && !mag.physics.Term_Contact_Slope(guest.phy)) {
				Set(ref guest.phy.speed.x, MyExtension.Opposite(guest.phy.speed.x * mag.character.state.special.objects._bicycle.speed.x.bounce_Ratio));
			}
			else {
				Zero(ref guest.phy.speed.x);
			}
		}
		else {}

		guest.Speed_Add_X();
	}
	/// <summary>
	/// Skipped only when grounded on a slope. Above fall_limit, a rising jump loses the full TiMe
	/// gravity and other states lose it times decelerate_Rate: speed 2, a TiMe value of 0.5 and
	/// rate 0.5 give 1.5 or 1.75. Check_Target_Bigger gets fall_limit as the bound.
	/// </summary>
	void Update__Speed_Y() {
		if (!guest.phy.contact.bottom || !mag.physics.Term_Contact_Slope(guest.phy)) {
			if (guest.phy.speed.y > mag.character.speed.y.fall_limit) {
				float Speed_Y_Temp = 0f;
				if (mag.character.state.term.special.Bicycle__Jump(guest.state) && guest.phy.speed.y >= 0f) {
					Set(ref Speed_Y_Temp, guest.phy.speed.y - MyExtension.TiMe(mag.character.speed.y.gravity));
				}
				else {
					Set(ref Speed_Y_Temp, guest.phy.speed.y - MyExtension.TiMe(mag.character.speed.y.gravity) * mag.character.state.special.objects._bicycle.speed.y.decelerate_Rate);
				}

				Check_Target_Bigger(ref guest.phy.speed.y, Speed_Y_Temp, mag.character.speed.y.fall_limit);
			}
			else {}

			guest.Speed_Add_Y();
		}
		else {}
	}

	/// <summary>
	/// Faster riding shortens the pedal step time, which is min plus range times one minus
	/// |speed.x| over speed.x.max. With min 0.05 and range 0.1 that gives 0.15 at rest, 0.1 at half
	/// of max and 0.05 at max. Steps loop from 1 to step_Max, and each step redraws.
	/// </summary>
	void Update__Sprite() {
		float Time__Temp = mag.character.state.special.objects._bicycle.sprite.foot._time.min + mag.character.state.special.objects._bicycle.sprite.foot._time.range * (1f - Mathf.Abs(guest.phy.speed.x) / mag.character.state.special.objects._bicycle.speed.x.max);

		if (Term_Timer_Step_Loop(ref guest.__state._bicycle.step, 1, mag.character.state.special.objects._bicycle.sprite.foot.step_Max, ref guest.__state._bicycle.timer, Time__Temp, true)) {
			Update__Sprite_Refresh();
		}
		else {}
	}
	/// <summary>
	/// Steps are 1-based, so step 1 is index 0. The view and sprite tests pick the array; with no
	/// match the rider image stays, but the bike pedal still gets the step.
	/// </summary>
	void Update__Sprite_Refresh() {
		int Index = guest.__state._bicycle.step - 1;

		if (mag.character.state.term.special.Bicycle__Side(guest.state)) {
			if (mag.character.state.term.special.Bicycle__Sprite__Normal(guest.state)) {
				sprite.Image_Set(_Image.state.bicycle.side.normal[Index]);
			}
			else
			if (mag.character.state.term.special.Bicycle__Sprite__Lean(guest.state)) {
				sprite.Image_Set(_Image.state.bicycle.side.lean[Index]);
			}
			else {}
		}
		else
		if (mag.character.state.term.special.Bicycle__Standard(guest.state)) {
			if (mag.character.state.term.special.Bicycle__Sprite__Normal(guest.state)) {
				sprite.Image_Set(_Image.state.bicycle.standard.normal[Index]);
			}
			else
			if (mag.character.state.term.special.Bicycle__Sprite__Lean(guest.state)) {
				sprite.Image_Set(_Image.state.bicycle.standard.lean[Index]);
			}
			else {}
		}
		else {}

		if (guest.objects.bicycle) {
			guest.objects.bicycle.Sprite_Pedal(guest.__state._bicycle.step);
		}
		else {}
	}
	void Update__Bicycle_Sprite_Speed() {
		if (guest.objects.bicycle) {
			Set(ref guest.objects.bicycle.__sprite.speed, Mathf.Abs(guest.phy.speed.x));
		}
		else {}
	}

	void Sprite__Side() {
		if (guest.objects.bicycle) {
			guest.objects.bicycle.Sprite_Direction(guest.objects.bicycle.__sprite._direction.side);
			guest.objects.bicycle.Sprite_Depth_Ride(guest._sprite.depth_Id);
		}
		else {}
	}
	void Sprite__Standard() {
		if (guest.objects.bicycle) {
			guest.objects.bicycle.Sprite_Direction(guest.objects.bicycle.__sprite._direction.standard);
			guest.objects.bicycle.Sprite_Depth_Ride(guest._sprite.depth_Id);
		}
		else {}
	}

	/// <summary>
	/// Stops the guest, rewinds the pedal to step 1 with a zero timer and draws that frame at once.
	/// </summary>
	void Idle() {
		guest.Speed_Zero();

		One(ref guest.__state._bicycle.step);
		Zero(ref guest.__state._bicycle.timer);

		Update__Sprite_Refresh();
	}
	public void Side__Idle() {
		state._Set(mag.character.state._id.bicycle.side.idle);

		Idle();

		Sprite__Side();
	}
	public void Standard__Idle() {
		state._Set(mag.character.state._id.bicycle.standard.idle);

		Idle();

		Sprite__Standard();
	}
	public void Idle__Update() {
		Update__Bicycle_Sprite_Speed();
	}

	/// <summary>
	/// Only the state and the bike facing change; the pedal step and timer carry over.
	/// </summary>
	public void Side__Normal() {
		state._Set(mag.character.state._id.bicycle.side.normal);

		Sprite__Side();
	}
	public void Standard__Normal() {
		state._Set(mag.character.state._id.bicycle.standard.normal);

		Sprite__Standard();
	}
	public void Normal__Update() {
		Update__Standard();
		Update__Sprite();
		Update__Bicycle_Sprite_Speed();
	}

	public void Side__Lean() {
		state._Set(mag.character.state._id.bicycle.side.lean);

		Sprite__Side();
	}
	public void Standard__Lean() {
		state._Set(mag.character.state._id.bicycle.standard.lean);

		Sprite__Standard();
	}
	public void Lean__Update() {
		Update__Standard();
		Update__Sprite();
		Update__Bicycle_Sprite_Speed();
	}

	/// <summary>
	/// Holds the pedal on step 2 with a zero timer. The brake sound needs ground contact.
	/// </summary>
	void Brake() {
		Set(ref guest.__state._bicycle.step, 2);
		Zero(ref guest.__state._bicycle.timer);
		Update__Sprite_Refresh();

		// 急ブレーキ時の砂煙エフェクト用
		Zero(ref guest.__state.step);
		mag.character.effect.State__New__and__Time(ref guest._effects, mag.character.state.standard.ground._brake.effect.time_Interval);

		if (guest.phy.contact.bottom) {
			guest.sound.Play(_Sound._id.se.bicycle.brake);
		}
		else {}
	}
	public void Side__Brake() {
		state._Set(mag.character.state._id.bicycle.side.brake);

		Brake();
		Update__Sprite_Refresh();
	}
	public void Standard__Brake() {
		state._Set(mag.character.state._id.bicycle.standard.brake);

		Brake();
		Update__Sprite_Refresh();
	}
	/// <summary>
	/// No pedal animation runs here, so step 2 holds for the whole brake.
	/// </summary>
	public void Brake__Update() {
		Update__Standard();

		Brake__Update__Movement();
		Brake__Update__Effect();

		Update__Bicycle_Sprite_Speed();
	}
	/// <summary>
	/// Runs only when grounded and moving. The loss per frame is TiMe of decelerate times
	/// decelerate_Brake_Ratio, applied against Direction: decelerate 2, ratio 1.5 and a TiMe value
	/// of 0.3 take 1 down to 0.7 if Direction is 1. Check_Target_Across gets 0 as its target.
	/// </summary>
	void Brake__Update__Movement() {
		if (guest.phy.contact.bottom) {
			if (guest.phy.speed.x != 0f) {
				float Speed = mag.character.state.special.objects._bicycle.speed.x.decelerate * mag.character.state.special.objects._bicycle.speed.x.decelerate_Brake_Ratio;
				int Direction = mag.physics.Speed_To_Direction(guest.phy.speed.x, guest.phy.direction);
				float Speed_Temp = guest.phy.speed.x - MyExtension.TiMe(Speed) * Direction;
				Check_Target_Across(ref guest.phy.speed.x, Speed_Temp, 0f);
			}
			else {}
		}
		else {}
	}
	/// <summary>
	/// Smoke needs ground contact, |speed.x| of at least speed_Limit and effect timer 0 firing.
	/// Uphill, the brake offset Y grows by root.position_Y times slope_Position_Y_Ratio, so 0.1
	/// plus 0.4 times 0.5 gives 0.3; elsewhere the plain brake offset is used.
	/// </summary>
	void Brake__Update__Effect() {
		if (guest.phy.contact.bottom) {
			if (Mathf.Abs(guest.phy.speed.x) >= mag.character.state.standard.ground._brake.effect.speed_Limit) {
				if (mag.character.effect.Term__State__Timer(ref guest._effects, 0)) {
					Vector2 Position_Temp = Vector2.zero;
					if (mag.physics.Term_Contact_Slope_Up(guest.phy)) {
						Set(ref Position_Temp, new Vector2(mag.character.state.special.objects._bicycle.effect.position_Offset.brake.x, mag.character.state.special.objects._bicycle.effect.position_Offset.brake.y + guest.phy.root.position_Y * mag.character.state.special.objects._bicycle.effect.position_Offset.slope_Position_Y_Ratio));
					}
					else {
						Set(ref Position_Temp, mag.character.state.special.objects._bicycle.effect.position_Offset.brake);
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
	/// Sets the standard jump speed, rewinds the pedal, tilts the root by angle.max and plays the
	/// jump sound through mag.sound, not guest.sound.
	/// </summary>
	void Jump() {
		Set(ref guest.phy.speed.y, mag.character.state.standard.air._jump.speed.jump);
		One(ref guest.__state._bicycle.step);
		Zero(ref guest.__state._bicycle.timer);

		guest.Root_Position_Angle(0f, mag.character.state.special.objects._bicycle.sprite.body.angle.max);

		mag.sound.Play(_Sound._id.se.jump);
	}
	public void Side__Jump() {
		state._Set(mag.character.state._id.bicycle.side.jump);

		Jump();
	}
	public void Standard__Jump() {
		state._Set(mag.character.state._id.bicycle.standard.jump);

		Jump();
	}
	/// <summary>
	/// Only physics and the bike speed value run in the air; the rider frame is not advanced.
	/// </summary>
	public void Jump__Update() {
		Update__Standard();

		Update__Bicycle_Sprite_Speed();
	}
}
