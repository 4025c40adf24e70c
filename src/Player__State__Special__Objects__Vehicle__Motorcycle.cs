/*
 * Runs a player's motorcycle ride: mounting, per-frame movement, body tilt, engine shake, engine
 * loop sound, horn, and dismounting. Entry methods such as Start_, Operate, Jump, Jump__Fall,
 * Idle__Air and Brake switch the player's state id. Each of them then sets the matching shake
 * speed, wheel and fire visuals and engine loop. The per-state *__Update methods run the physics,
 * angle, image, shake, effect and horn checks each frame. State ids come in two mirrored families,
 * side and standard, and State__Side and State__Standard swap one for the other. Shared data lives
 * on ply: ply.phy for physics, ply.__state._motorcycle for the sound id and shake step, timer and
 * interval, and ply.objects.motorcycle for the ridden object, which most code checks before use.
 */
using UnityEngine;

/// <summary>
/// The public fields are references set from outside: vehicle performs facing changes, objects
/// supplies the slope-angle and jump checks, and state writes state ids.
/// </summary>
public class Player__State__Special__Objects__Vehicle__Motorcycle : MyBehaviour
{
	public Manager mag;

	public Player__Manager ply;

	public Player__Sprite sprite;

	public Player__State state;

	public Player__State__Special special;

	public Player__State__Special__Objects objects;

	public Player__State__Special__Objects__Vehicle vehicle;

	public void Start_(int Kind_Id, int Object_Id)
	{
		// Objects_Bind receives the current ride id, and everything below runs only if binding
		// succeeds, so a failed bind leaves the player unchanged.
		if(ply.Objects_Bind(Kind_Id, Object_Id, ply.__state._ride.id))
		{
			// The ridden object reference is stored before anything below reads
			// ply.objects.motorcycle through the state and shake helpers.
			ply.objects.motorcycle = ply.objects.cls.motorcycle;

			ply.Objects_Bind_Position(mag.character.state.special.objects._motorcycle.objects.position.sprite);

			// The same kind and object ids go to the local object manager and to the network
			// passage, so other clients see the same ride.
			mag.objects.Ride(ply.objects.kind_Id, ply.objects.object_Id);
			mag.multi.passage.Objects_Ride(ply.objects.kind_Id, ply.objects.object_Id, ply.objects.parent_Id);

			// The ride id is advanced only after a successful bind and broadcast, so the next
			// mount passes a different id.
			ply.__state._ride.id ++;

			special.UI_Enable(false);

			ply.Position_Y_offset(mag.character.state.special.objects._motorcycle.position_Y_Offset);

			// The collider switches to the motorcycle pivot and size before Position_Bottom_Offset
			// works on ply.phy, so the bottom offset uses the new collider.
			mag.physics.Collider__Set(ref ply.phy, mag.character.collider.motorcycle.pivot, mag.character.collider.motorcycle.size.width, mag.character.collider.motorcycle.size.height, 0);

			mag.physics.Position_Bottom_Offset(ref ply.phy);

			// Side__Idle__Ground also zeroes speed, so every ride begins stationary in the side
			// idle state; Start__Root then matches tilt to the ground underneath.
			Side__Idle__Ground();

			Start__Root();

			// The effect timer is seeded with the brake effect interval, which
			// Update__Effect__Brake later checks before spawning smoke.
			mag.character.effect.State__New__and__Time(ref ply._effects, mag.character.state.standard.ground._brake.effect.time_Interval);

			Start__Sound();
		}
	}
	/// <summary>
	/// Sets the starting body pose. On flat ground the root position and angle are both zero. On a
	/// slope the body is lowered by the motorcycle offset and tilted to +max for an up-slope or
	/// −max for a down-slope. The max values are read from the bicycle sprite settings, as in
	/// Ground and Update__Angle.
	/// </summary>
	void Start__Root()
	{
		if(mag.physics.Term_Contact_Slope(ply.phy) == false)
		{
			ply.Root_Position_Angle(0, 0);
		}
		else
		{
			ply.Root_Position_Y(mag.character.state.special.objects._motorcycle.sprite.body.position_Y_Offset);

			if(objects.Term__Angle__Slope_Up() == true)
			{
				ply.Root_Angle(mag.character.state.special.objects._bicycle.sprite.body.angle.max);
			}
			else
			if(objects.Term__Angle__Slope_Down() == true)
			{
				ply.Root_Angle(mag.character.state.special.objects._bicycle.sprite.body.angle.max.Opposite());
			}
		}

		// Shake always restarts from step 1 on mount, so the first refresh clears any leftover
		// offset.
		Shake__Start();
	}
	void Start__Sound()
	{
		ply.sound.Play_Send(_Sound._id.se.motorcycle.start);

		// The idle id is stored directly instead of going through Sound, so a later Sound(idle)
		// call sees no change and does not restart the loop.
		Set(ref ply.__state._motorcycle.sound, mag.character.state.special.objects._motorcycle.sound.idle);

		mag.sound.Motorcycle__Idle();
	}
	/// <summary>
	/// Shared teardown after either ride-out path. It undoes the mount in reverse: it clears the
	/// bound object, shows the UI again, restores the standard collider and root, and stops the
	/// engine loops.
	/// </summary>
	void End()
	{
		ply.Objects_Clear();

		if(ply.objects.motorcycle != null)
		{
			ply.objects.motorcycle = null;
		}

		state.special.UI_Enable(true);

		mag.physics.Collider__Set(ref ply.phy, mag.character.collider.standard.pivot, mag.character.collider.standard.size.width, mag.character.collider.standard.size.height, 0);

		ply.Root__Reset();

		// All three engine loops are stopped because the current sound id is not consulted here.
		mag.sound.Motorcycle__Idle__Stop();
		mag.sound.Motorcycle__Normal__Stop();
		mag.sound.Motorcycle__Turbo__Stop();

		ply.sound.Play_Send(_Sound._id.se.motorcycle.end);
	}
	public void End__Idle()
	{
		// The ride-out calls run only while a bound object class exists, but End runs either way,
		// so the player always gets the standard collider and UI back.
		if(ply.objects.cls)
		{
			ply.Objects_Unbind();

			// The exit point is the player's world position plus a fixed offset. The same point is
			// used for the local object and sent over the network.
			Vector2 _out = ply.phy.position.world + mag.character.state.special.objects._motorcycle.objects.position._out;

			ply.objects.motorcycle.State_Ride_Out_Idle(_out, ply.phy.direction);

			mag.multi.passage.Objects_Ride_Out_Idle(ply.objects.kind_Id, ply.objects.parent_Id, _out, ply.phy.direction);
		}

		End();
	}
	/// <summary>
	/// Same as End__Idle except that the current X and Y speeds are handed to the motorcycle, so it
	/// keeps moving after the rider leaves.
	/// </summary>
	public void End__Moving()
	{
		if(ply.objects.cls)
		{
			ply.Objects_Unbind();

			Vector2 _out = ply.phy.position.world + mag.character.state.special.objects._motorcycle.objects.position._out;

			ply.objects.motorcycle.State_Ride_Out_Move(_out, ply.phy.direction, ply.phy.speed.x, ply.phy.speed.y);

			mag.multi.passage.Objects_Ride_Out_Move(ply.objects.kind_Id, ply.objects.parent_Id, _out, ply.phy.direction, ply.phy.speed.x, ply.phy.speed.y);
		}

		End();
	}
	/// <summary>
	/// Sets the pose when touching ground. On a slope it uses the slope offset and a full up or
	/// down tilt. Off a slope it resets Y to 0 and, only for jump states, tilts to half of max.
	/// Other states keep their current angle for Update__Angle to ease toward zero.
	/// </summary>
	public void Ground()
	{
		if(mag.physics.Term_Contact_Slope(ply.phy) == true)
		{
			ply.Root_Position_Y(mag.character.state.special.objects._motorcycle.sprite.body.position_Y_Offset);

			if(objects.Term__Angle__Slope_Up() == true)
			{
				ply.Root_Angle(mag.character.state.special.objects._bicycle.sprite.body.angle.max);
			}
			else
			if(objects.Term__Angle__Slope_Down() == true)
			{
				ply.Root_Angle(mag.character.state.special.objects._bicycle.sprite.body.angle.max.Opposite());
			}
		}
		else
		{
			ply.Root_Position_Y(0);

			if(mag.character.state.term.special.Motorcycle__Jump(ply.state) == true)
			{
				ply.Root_Angle(mag.character.state.special.objects._bicycle.sprite.body.angle.max.Half());
			}
		}
	}
	/// <summary>
	/// Switches the engine loop only when the id changes. For example, moving from normal to turbo
	/// stops idle and normal and starts turbo, while a repeated turbo call does nothing. An id that
	/// matches none of the three is stored but leaves the loops as they were.
	/// </summary>
	void Sound(int Sound)
	{
		if(ply.__state._motorcycle.sound != Sound)
		{
			Set(ref ply.__state._motorcycle.sound, Sound);

			if(ply.__state._motorcycle.sound == mag.character.state.special.objects._motorcycle.sound.idle)
			{
				mag.sound.Motorcycle__Idle();

				mag.sound.Motorcycle__Normal__Stop();

				mag.sound.Motorcycle__Turbo__Stop();
			}
			else
			if(ply.__state._motorcycle.sound == mag.character.state.special.objects._motorcycle.sound.normal)
			{
				mag.sound.Motorcycle__Idle__Stop();

				mag.sound.Motorcycle__Normal();

				mag.sound.Motorcycle__Turbo__Stop();
			}
			else
			if(ply.__state._motorcycle.sound == mag.character.state.special.objects._motorcycle.sound.turbo)
			{
				mag.sound.Motorcycle__Idle__Stop();

				mag.sound.Motorcycle__Normal__Stop();

				mag.sound.Motorcycle__Turbo();
			}
		}
	}
	/// <summary>
	/// The horn plays on the ridden object when one exists, and in every case plays locally and is
	/// broadcast. Update__Sound stops it when the key is released.
	/// </summary>
	public void Sound__Horn()
	{
		if(ply.objects.motorcycle != null)
		{
			ply.objects.motorcycle.Horn();
		}

		mag.sound.Car__Horn(_Sound._id.se.car.horn.self);
		mag.multi.passage.Motorcycle_Horn_Play();
	}

	//진행!
	void Update__Standard()
	{
		// The order matters: both speeds are updated before Update__State reads speed.x for
		// turning, braking and stopping, and the speed line check uses the state that
		// Update__State may have just changed.
		Update__Speed_X();

		Update__Speed_Y();

		Update__State();

		Update__Standard__Speed_Line();
	}
	void Update__Speed_X()
	{
		// When the physics reports a horizontal border bounce, the rider reverses only when
		// grounded this frame and the last frame on flat ground. For example, speed 10 with
		// bounce_Ratio 0.5 becomes −5. In the air or on a slope the X speed is zeroed.
		if(mag.physics.Term_Border_Bounce_Horizontal(ply.phy) == true)
		{
			if(ply.phy.contact.bottom_Prev == true && ply.phy.contact.bottom == true
			&& mag.physics.Term_Contact_Slope(ply.phy) == false)
			{
				Set(ref ply.phy.speed.x, (ply.phy.speed.x * mag.character.state.special.objects._motorcycle.speed.x.bounce_Ratio).Opposite());
			}
			else
			{
				Zero(ref ply.phy.speed.x);
			}
		}

		// Acceleration applies only in normal or turbo states, and only while turbo is active or a
		// horizontal direction is held.
		if(mag.character.state.term.special.Motorcycle__Normal(ply.state) == true
		|| mag.character.state.term.special.Motorcycle__Turbo(ply.state) == true)
		{
			if(mag.character.state.term.special.Motorcycle__Turbo(ply.state) == true
			|| mag.input.direction.horizontal != mag.input.directions._null)
			{
				// limit_Speed is the hard bound in both modes. The soft cap is max in normal and
				// limit_Speed in turbo. For example, max 6 and turbo_Ratio 1.5 give a normal cap
				// of 6 and a bound of ±9. Speed above the normal cap left over from turbo is not
				// reduced here.
				float limit_Speed = mag.character.state.special.objects._motorcycle.speed.x.max * mag.character.state.special.objects._motorcycle.speed.x.turbo_Ratio;

				float speed = mag.character.state.special.objects._motorcycle.speed.x.max;

				if(mag.character.state.term.special.Motorcycle__Turbo(ply.state) == true)
				{
					Set(ref speed, limit_Speed);
				}

				// Speed is added when steering against the facing direction or when below the cap.
				// Holding the facing direction at or above the cap adds nothing.
				if(mag.input.direction.horizontal != ply.phy.direction
				|| Mathf.Abs(ply.phy.speed.x) < speed)
				{
					int dir = ply.phy.direction;

					float moment = 1;

					// Pressing against the facing direction pushes toward the input side with
					// opposite_Ratio as the force instead of 1.
					if(mag.input.direction.horizontal != mag.input.directions._null && mag.input.direction.horizontal != ply.phy.direction)
					{
						Set(ref dir, mag.input.direction.horizontal);

						Set(ref moment, mag.character.state.special.objects._motorcycle.speed.x.opposite_Ratio);
					}

					// While airborne the force is halved, so mid-air steering and acceleration are
					// weaker.
					if(ply.phy.contact.bottom == false)
					{
						Set(ref moment, moment.Half());
					}

					// The new speed is the current speed plus max passed through TiMe, scaled by
					// direction and force, kept within −limit_Speed and limit_Speed.
					float target_Speed = ply.phy.speed.x + (mag.character.state.special.objects._motorcycle.speed.x.max).TiMe() * dir * moment;

					Check_Target_Inside(ref ply.phy.speed.x, target_Speed, limit_Speed.Opposite(), limit_Speed);
				}
			}
		}
		else
		if(mag.character.state.term.special.Motorcycle__Brake(ply.state) == true)
		{
			// Braking works only on the ground and with nonzero speed. It pushes against the sign
			// of the speed by decelerate, and 0 is given as the value not to cross, so braking
			// stops at zero instead of reversing.
			if(ply.phy.contact.bottom == true && ply.phy.speed.x != 0)
			{
				int dir = mag.physics.Speed_To_Direction(ply.phy.speed.x, ply.phy.direction);

				float target_Speed = (ply.phy.speed.x - (mag.character.state.special.objects._motorcycle.speed.x.decelerate).TiMe() * dir);

				Check_Target_Across(ref ply.phy.speed.x, target_Speed, 0);
			}
		}

		// The X speed is applied every frame whichever branch ran, including bounce-only frames.
		ply.Speed_Add_X();
	}
	void Update__Speed_Y()
	{
		if(mag.physics.Term_Contact_Slope(ply.phy) == true)
		{
			// On a slope, when the position rose since the last frame, upward speed is derived
			// from horizontal speed. For example, speed.x −8 with x_To_Y_Rate 0.5 gives speed.y 4.
			if(ply.prev.position.physics.y < ply.phy.position.world.y)
			{
				Set(ref ply.phy.speed.y, Mathf.Abs(ply.phy.speed.x) * mag.character.state.special.objects._motorcycle.speed.x_To_Y_Rate);
			}
			else
			if(mag.input.jump.start == false)
			{
				// Otherwise, on a slope, the fall speed holds the bike against the surface, unless
				// a jump is starting this frame.
				Set(ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.fall);
			}
		}

		// Gravity runs whenever the player is off the ground or off a slope.
		if(ply.phy.contact.bottom == false || mag.physics.Term_Contact_Slope(ply.phy) == false)
		{
			if(ply.phy.speed.y > mag.character.speed.y.fall_limit)
			{
				float target_Speed = 0;

				// Only the rising part of a jump gets full gravity. Falling and other states use
				// gravity scaled by decelerate_Rate.
				if(mag.character.state.term.special.Motorcycle__Jump(ply.state) == true && ply.phy.speed.y >= 0)
				{
					Set(ref target_Speed, ply.phy.speed.y - (mag.character.speed.y.gravity).TiMe());
				}
				else
				{
					Set(ref target_Speed, ply.phy.speed.y - (mag.character.speed.y.gravity).TiMe() * mag.character.state.special.objects._motorcycle.speed.y.decelerate_Rate);
				}

				// The new value is bounded below by fall_limit, and the block is skipped entirely
				// once speed.y is already at or below it.
				Check_Target_Bigger(ref ply.phy.speed.y, target_Speed, mag.character.speed.y.fall_limit);
			}

			ply.Speed_Add_Y();
		}
		else
		if(mag.input.jump.start == true)
		{
			// When grounded on a slope, Y speed is applied only on the frame a jump starts, so the
			// jump speed set by Jump takes effect.
			ply.Speed_Add_Y();
		}
	}
	/// <summary>
	/// Handles facing and mode changes. Pressing against the facing direction turns through
	/// vehicle, and a side-family state drops to standard when |speed.x| is at or below turn.
	/// Pressing along the facing direction while in standard switches to side once speed exceeds
	/// turn in that direction.
	/// </summary>
	void Update__State()
	{
		if(ply.phy.direction == right)
		{
			if(mag.input.direction.horizontal == mag.input.directions.left)
			{
				vehicle.Update__State__Change_Direction_To__Left();

				if(mag.character.state.term.special.Motorcycle__Side(ply.state) == true
				&& Mathf.Abs(ply.phy.speed.x) <= mag.character.state.special.objects._motorcycle.speed.x.turn)
				{
					State__Standard();
				}
			}
			else
			if(mag.input.direction.horizontal == mag.input.directions.right
			&& mag.character.state.term.special.Motorcycle__Standard(ply.state) == true
			&& ply.phy.speed.x > mag.character.state.special.objects._motorcycle.speed.x.turn)
			{
				State__Side();
			}
		}
		else
		{
			if(mag.input.direction.horizontal == mag.input.directions.right)
			{
				vehicle.Update__State__Change_Direction_To__Right();

				if(mag.character.state.term.special.Motorcycle__Side(ply.state) == true
				&& Mathf.Abs(ply.phy.speed.x) <= mag.character.state.special.objects._motorcycle.speed.x.turn)
				{
					State__Standard();
				}
			}
			else
			if(mag.input.direction.horizontal == mag.input.directions.left
			&& mag.character.state.term.special.Motorcycle__Standard(ply.state) == true
			&& ply.phy.speed.x < mag.character.state.special.objects._motorcycle.speed.x.turn.Opposite())
			{
				State__Side();
			}	
		}

		// Mode changes: holding action turns normal into turbo, and releasing it turns turbo back
		// into normal. Normal becomes brake only when grounded with no direction held and no jump
		// starting.
		if(mag.character.state.term.special.Motorcycle__Normal(ply.state) == true)
		{
			if(mag.input.action.keep == true)
			{
				State__Turbo();
			}
			else
			if(mag.input.direction.horizontal == mag.input.directions._null
			&& ply.phy.contact.bottom == true && mag.input.jump.start == false)
			{
				Brake();
			}
		}
		else
		if(mag.character.state.term.special.Motorcycle__Turbo(ply.state) == true)
		{
			if(mag.input.action.keep == false)
			{
				State__Normal();
			}
		}
		else
		if(mag.character.state.term.special.Motorcycle__Brake(ply.state) == true)
		{
			// Braking ends in ground idle only when the X speed has reached exactly 0, which the
			// brake step's bound toward 0 allows.
			if(ply.phy.speed.x == 0)
			{
				Idle__Ground();
			}
		}
	}
	void Update__Standard__Speed_Line()
	{
		// In turbo, a horizontal speed line spawns whenever the effect system allows one, pointing
		// opposite to the facing direction.
		if(mag.character.state.term.special.Motorcycle__Turbo(ply.state) == true
		&& mag.effect._movement.Term__Speed_Line__Instantiate() == true)
		{
			mag.effect.Set__Type(mag.effect._id.speed_Line.horizontal, Vector2.zero, mag.effect._movement._speed_Line.type.horizontal.motorcycle, ply.phy.direction.Opposite());
		}
	}

	/// <summary>
	/// Eases body offset and tilt toward their targets instead of snapping. The target is zero on
	/// flat ground. On a slope it is the slope offset with ±max tilt. In the air the body offset
	/// eases back to zero and only positive tilt is lowered.
	/// </summary>
	void Update__Angle()
	{
		if(ply.phy.contact.bottom == true)
		{
			if(mag.physics.Term_Contact_Slope(ply.phy) == false)
			{
				// Right after the top of an up-slope the body offset rises back gradually, and
				// otherwise it resets to 0 at once.
				if(ply.phy.slope.up_End == true)
				{
					Update__Position_Y__Ground();
				}
				else
				{
					ply.Root_Position_Y(0);
				}

				// The tilt moves toward zero by max×speed passed through TiMe, with 0 as the value
				// not to cross. For example, an angle of 3 with a step of 2 goes 3 → 1 → 0.
				if(ply.phy.root.angle != 0)
				{
					float angle = 0;

					if(ply.phy.root.angle > 0)
					{
						Set(ref angle, ply.phy.root.angle - (mag.character.state.special.objects._bicycle.sprite.body.angle.max * mag.character.state.special.objects._bicycle.sprite.body.speed).TiMe());
					}
					else
					if(ply.phy.root.angle < 0)
					{
						Set(ref angle, ply.phy.root.angle + (mag.character.state.special.objects._bicycle.sprite.body.angle.max * mag.character.state.special.objects._bicycle.sprite.body.speed).TiMe());
					}

					Check_Target_Across(ref ply.phy.root.angle, angle, 0);

					ply.Root_Angle(ply.phy.root.angle);
				}
			}
			else
			{
				ply.Root_Position_Y(mag.character.state.special.objects._motorcycle.sprite.body.position_Y_Offset);

				// On a slope, tilt climbs toward +max for an up-slope or falls toward −max for a
				// down-slope, stopping at that bound.
				if(objects.Term__Angle__Slope_Up() == true)
				{
					if(ply.phy.root.angle < mag.character.state.special.objects._bicycle.sprite.body.angle.max)
					{
						float angle = ply.phy.root.angle + (mag.character.state.special.objects._bicycle.sprite.body.angle.max * mag.character.state.special.objects._bicycle.sprite.body.speed).TiMe();

						Check_Target_Smaller(ref ply.phy.root.angle, angle, mag.character.state.special.objects._bicycle.sprite.body.angle.max);

						ply.Root_Angle(ply.phy.root.angle);
					}
				}
				else
				if(objects.Term__Angle__Slope_Down() == true)
				{
					if(ply.phy.root.angle > mag.character.state.special.objects._bicycle.sprite.body.angle.max.Opposite())
					{
						float angle = ply.phy.root.angle - (mag.character.state.special.objects._bicycle.sprite.body.angle.max * mag.character.state.special.objects._bicycle.sprite.body.speed).TiMe();

						Check_Target_Bigger(ref ply.phy.root.angle, angle, mag.character.state.special.objects._bicycle.sprite.body.angle.max.Opposite());

						ply.Root_Angle(ply.phy.root.angle);
					}
				}
			}
		}
		else
		{
			Update__Position_Y__Ground();

			// Only a positive tilt, such as the one set by Jump, is reduced in the air, using the
			// air speed ratio. A negative tilt stays until the bike is grounded.
			if(ply.phy.root.angle > 0)
			{
				float speed = 0;

				if(ply.phy.contact.bottom == true)
				{
					Set(ref speed, mag.character.state.special.objects._bicycle.sprite.body.speed);
				}
				else
				{
					Set(ref speed, mag.character.state.special.objects._bicycle.sprite.body.speed * mag.character.state.special.objects._bicycle.sprite.body.speed_Ratio_Air);
				}

				float target_Speed = ply.phy.root.angle - (mag.character.state.special.objects._bicycle.sprite.body.angle.max * speed).TiMe();

				Check_Target_Bigger(ref ply.phy.root.angle, target_Speed, 0);

				ply.Root_Angle(ply.phy.root.angle);
			}
		}
	}
	/// <summary>
	/// Raises a body offset below 0 toward 0 by |slope offset|×speed passed through TiMe, with 0 as
	/// the upper bound.
	/// </summary>
	void Update__Position_Y__Ground()
	{
		if(ply.phy.root.position_Y < 0)
		{
			float position_Y = ply.phy.root.position_Y + (Mathf.Abs(mag.character.state.special.objects._motorcycle.sprite.body.position_Y_Offset) * mag.character.state.special.objects._bicycle.sprite.body.speed).TiMe();

			Check_Target_Smaller(ref ply.phy.root.position_Y, position_Y, 0);

			ply.Root_Position_Y(ply.phy.root.position_Y);
		}
	}
	void Update__Position_Y__Slope()
	{
		if(ply.phy.root.position_Y > mag.character.state.special.objects._motorcycle.sprite.body.position_Y_Offset)
		{
			float position_Y = ply.phy.root.position_Y - (Mathf.Abs(mag.character.state.special.objects._motorcycle.sprite.body.position_Y_Offset) * mag.character.state.special.objects._bicycle.sprite.body.speed).TiMe();

			Check_Target_Bigger(ref ply.phy.root.position_Y, position_Y, mag.character.state.special.objects._motorcycle.sprite.body.position_Y_Offset);

			ply.Root_Position_Y(ply.phy.root.position_Y);
		}
	}
	void Update__Image()
	{
		// The animation frame comes from the current state, dressing and depth, and step and timer
		// are passed by reference so they advance across frames.
		mag.character.state.special.objects.Motorcycle__Image__Update(ref ply.image, ply.dressing_Id , ply._sprite.depth_Id, ply.state, ref ply._sprite.step, ply._sprite.step_Max, ref ply._sprite.timer);
	}
	/// <summary>
	/// Shake begins at step 1 with a cleared timer, and Shake__Refresh applies that step's offset
	/// at once.
	/// </summary>
	void Shake__Start()
	{
		One(ref ply.__state._motorcycle.step);

		Zero(ref ply.__state._motorcycle.timer);

		Shake__Refresh();
	}
	void Shake__Time(float Time_)
	{
		// Stores the shake interval that Update__Shake compares against the timer.
		Set(ref ply.__state._motorcycle.time, Time_);
	}
	void Update__Shake()
	{
		// Steps loop from 1 to step_Max using the shake timer and interval, and offsets are
		// reapplied only when a step advances.
		if(Term_Timer_Step_Loop(ref ply.__state._motorcycle.step, 1, mag.character.state.special.objects._motorcycle.sprite.shake.step_Max, ref ply.__state._motorcycle.timer, ply.__state._motorcycle.time, true) == true)
		{
			Shake__Refresh();
		}
	}
	void Shake__Refresh()
	{
		// Step 1 is the rest pose. Every other step moves both the rider root and the motorcycle
		// body pivot by the same offset, so they shake together.
		if(ply.__state._motorcycle.step == 1)
		{
			ply.Root_Offset_Zero();
			
			if(ply.objects.motorcycle)
			{
				PosSet(ply.objects.motorcycle.body_Pivot, Vector2.zero);
			}
		}
		else
		{
			ply.Root_Offset(mag.character.state.special.objects._motorcycle.sprite.shake.position_Offset);

			if(ply.objects.motorcycle)
			{
				PosSet(ply.objects.motorcycle.body_Pivot, mag.character.state.special.objects._motorcycle.sprite.shake.position_Offset);
			}
		}
	}
	void Update__Effect__Brake()
	{
		// Brake smoke needs ground contact, no liquid and |speed.x| at or above the brake effect
		// limit. It spawns only when the effect timer check passes, so the rate is bounded by the
		// interval set in Start_.
		if(ply.phy.contact.bottom == true
		&& mag.physics.Term_Contact_Liquid(ply.phy) == false
		&& Mathf.Abs(ply.phy.speed.x) >= mag.character.state.standard.ground._brake.effect.speed_Limit)
		{
			if(mag.character.effect.Term__State__Timer(ref ply._effects, 0) == true)
			{
				Vector2 position = Vector2.zero;

				if(mag.physics.Term_Contact_Slope_Up(ply.phy) == true)
				{
					// On an up-slope the smoke height is shifted by the current body offset times
					// slope_Position_Y_Ratio. For example, offset.y 0.2, root Y −0.4 and ratio 0.5
					// give 0.
					float y = mag.character.state.special.objects._motorcycle.effect.position_Offset.y + (ply.phy.root.position_Y * mag.character.state.special.objects._motorcycle.effect.slope_Position_Y_Ratio);

					Set(ref position, new Vector2(mag.character.state.special.objects._motorcycle.effect.position_Offset.x, y));
				}
				else
				{
					Set(ref position, mag.character.state.special.objects._motorcycle.effect.position_Offset);
				}

				Vector2 position_ = mag.physics.Position_Offset(ply.phy, position, 1 , 1);

				mag.effect._Set(mag.effect._id.brake_Smoke, position_, ply.phy.direction);
			}
		}
	}
	void Update__Sound()
	{
		// The list count is checked before index 0 is read. The horn stops locally and on the
		// network only while it is playing and the up input is no longer held.
		if(_Sound._audio[_Sound._id.se.car.horn.self].audios.Count > 0 && _Sound._audio[_Sound._id.se.car.horn.self].audios[0].audio_Source.isPlaying == true)
		{
			if(mag.input._up.keep == false)
			{
				if(ply.objects.motorcycle != null)
				{
					ply.objects.motorcycle.Horn_End();
				}

				mag.sound.Car__Horn__Stop(_Sound._id.se.car.horn.self);
				mag.multi.passage.Motorcycle_Horn_Stop();
			}
		}
	}

	//상태!
	void State__Side()
	{
		// Maps each standard-family state to its side counterpart. An unlisted state keeps its id,
		// but the sprite direction and depth below are still updated.
		if(ply.state == mag.character.state._id.motorcycle.standard.idle.ground)
		{
			Side__Idle__Ground();
		}
		else
		if(ply.state == mag.character.state._id.motorcycle.standard.idle.air)
		{
			Side__Idle__Air();
		}
		else
		if(ply.state == mag.character.state._id.motorcycle.standard.brake)
		{
			Side__Brake();
		}
		else
		if(ply.state == mag.character.state._id.motorcycle.standard.operate.normal)
		{
			Side__Operate__Normal();
		}
		else
		if(ply.state == mag.character.state._id.motorcycle.standard.operate.turbo)
		{
			Side__Operate__Turbo();
		}
		else
		if(ply.state == mag.character.state._id.motorcycle.standard.jump.idle)
		{
			Side__Jump__Idle();
		}
		else
		if(ply.state == mag.character.state._id.motorcycle.standard.jump.normal)
		{
			Side__Jump__Normal();
		}
		else
		if(ply.state == mag.character.state._id.motorcycle.standard.jump.turbo)
		{
			Side__Jump__Turbo();
		}

		if(ply.objects.motorcycle)
		{
			ply.objects.motorcycle.Sprite_Direction(ply.objects.motorcycle.__sprite._direction.side);
			
			ply.objects.motorcycle.Sprite_Depth_Ride(ply._sprite.depth_Id);
		}
	}
	void State__Standard()
	{
		// Mirror of State__Side: each side-family state maps to its standard counterpart, then the
		// motorcycle sprite faces the standard direction.
		if(ply.state == mag.character.state._id.motorcycle.side.idle.ground)
		{
			Standard__Idle__Ground();
		}
		else
		if(ply.state == mag.character.state._id.motorcycle.side.idle.air)
		{
			Standard__Idle__Air();
		}
		else
		if(ply.state == mag.character.state._id.motorcycle.side.brake)
		{
			Standard__Brake();
		}
		else
		if(ply.state == mag.character.state._id.motorcycle.side.operate.normal)
		{
			Standard__Operate__Normal();
		}
		else
		if(ply.state == mag.character.state._id.motorcycle.side.operate.turbo)
		{
			Standard__Operate__Turbo();
		}
		else
		if(ply.state == mag.character.state._id.motorcycle.side.jump.idle)
		{
			Standard__Jump__Idle();
		}
		else
		if(ply.state == mag.character.state._id.motorcycle.side.jump.normal)
		{
			Standard__Jump__Normal();
		}
		else
		if(ply.state == mag.character.state._id.motorcycle.side.jump.turbo)
		{
			Standard__Jump__Turbo();
		}

		if(ply.objects.motorcycle)
		{
			ply.objects.motorcycle.Sprite_Direction(ply.objects.motorcycle.__sprite._direction.standard);
			
			ply.objects.motorcycle.Sprite_Depth_Ride(ply._sprite.depth_Id);
		}
	}
	/// <summary>
	/// Turbo goes back to normal, keeping ground or jump context, so the wheel, fire, shake and
	/// sound settings follow.
	/// </summary>
	void State__Normal()
	{
		if(mag.character.state.term.special.Motorcycle__Operate__Turbo(ply.state) == true)
		{
			Operate__Normal();
		}
		else
		if(mag.character.state.term.special.Motorcycle__Jump__Turbo(ply.state) == true)
		{
			Jump__Normal();
		}
	}
	/// <summary>
	/// Speed line spawning is started on every call, even when the state matched neither case.
	/// </summary>
	void State__Turbo()
	{
		if(mag.character.state.term.special.Motorcycle__Operate__Normal(ply.state) == true)
		{
			Operate__Turbo();
		}
		else
		if(mag.character.state.term.special.Motorcycle__Jump__Normal(ply.state) == true)
		{
			Jump__Turbo();
		}

		mag.effect._movement.Speed_Line__Instantiate__Start();
	}

	void State__Motorcycle__Idle()
	{
		// Idle turns wheels and fire off, normal turns wheels on, and turbo adds fire and the
		// faster shake interval. Without a ridden object nothing changes.
		if(ply.objects.motorcycle)
		{
			Shake__Time(mag.character.state.special.objects._motorcycle.sprite.shake._time.normal);

			ply.objects.motorcycle.Wheel_Enable(false);
			ply.objects.motorcycle.Fire_Enable(false);
		}
	}
	void State__Motorcycle__Normal()
	{
		if(ply.objects.motorcycle)
		{
			Shake__Time(mag.character.state.special.objects._motorcycle.sprite.shake._time.normal);

			ply.objects.motorcycle.Wheel_Enable(true);
			ply.objects.motorcycle.Fire_Enable(false);
		}
	}
	void State__Motorcycle__Turbo()
	{
		if(ply.objects.motorcycle)
		{
			Shake__Time(mag.character.state.special.objects._motorcycle.sprite.shake._time.turbo);

			ply.objects.motorcycle.Wheel_Enable(true);
			ply.objects.motorcycle.Fire_Enable(true);
		}
	}

	void State__Set(int State)
	{
		// Unlike a plain state._Set, this passes the motorcycle image step and 0. It is used for
		// the brake, normal-operate and normal or turbo jump states that Update__Image animates.
		state._Set(State, _Image.__state.step.motorcycle, 0);
	}
	/// <summary>
	/// Picks the ground idle state of whichever family is current, and does nothing if the state is
	/// in neither family.
	/// </summary>
	public void Idle__Ground()
	{
		if(mag.character.state.term.special.Motorcycle__Side(ply.state) == true)
		{
			Side__Idle__Ground();
		}
		else
		if(mag.character.state.term.special.Motorcycle__Standard(ply.state) == true)
		{
			Standard__Idle__Ground();
		}
	}
	void Idle__Ground_()
	{
		// Entering ground idle always stops the bike completely before switching visuals and sound
		// to idle.
		ply.Speed_Zero();

		State__Motorcycle__Idle();

		Sound(mag.character.state.special.objects._motorcycle.sound.idle);
	}
	void Side__Idle__Ground()
	{
		state._Set(mag.character.state._id.motorcycle.side.idle.ground);

		Idle__Ground_();
	}
	void Standard__Idle__Ground()
	{
		state._Set(mag.character.state._id.motorcycle.standard.idle.ground);

		Idle__Ground_();
	}
	public void Idle__Ground__Update()
	{
		// Ground idle runs no speed or state update, so the bike stays still until Operate or Jump
		// changes the state.
		Update__Angle();

		Update__Shake();

		Update__Sound();
	}
	public void Idle__Air()
	{
		if(mag.character.state.term.special.Motorcycle__Side(ply.state) == true)
		{
			Side__Idle__Air();
		}
		else
		if(mag.character.state.term.special.Motorcycle__Standard(ply.state) == true)
		{
			Standard__Idle__Air();
		}

		// Unlike the ground variant, air idle keeps the current speed, so the fall continues under
		// Update__Speed_Y.
		State__Motorcycle__Idle();

		Sound(mag.character.state.special.objects._motorcycle.sound.idle);
	}
	void Side__Idle__Air()
	{
		state._Set(mag.character.state._id.motorcycle.side.idle.air);
	}
	void Standard__Idle__Air()
	{
		state._Set(mag.character.state._id.motorcycle.standard.idle.air);
	}
	public void Idle__Air__Update()
	{
		Update__Standard();

		Update__Angle();

		Update__Shake();

		Update__Sound();
	}
	/// <summary>
	/// Called from Update__State when coasting on the ground. The brake keeps normal visuals with
	/// spinning wheels but switches the engine loop to idle.
	/// </summary>
	void Brake()
	{
		if(mag.character.state.term.special.Motorcycle__Side(ply.state) == true)
		{
			Side__Brake();
		}
		else
		if(mag.character.state.term.special.Motorcycle__Standard(ply.state) == true)
		{
			Standard__Brake();
		}

		State__Motorcycle__Normal();

		Sound(mag.character.state.special.objects._motorcycle.sound.idle);
	}
	void Side__Brake()
	{
		State__Set(mag.character.state._id.motorcycle.side.brake);
	}
	void Standard__Brake()
	{
		State__Set(mag.character.state._id.motorcycle.standard.brake);
	}
	/// <summary>
	/// Shares the same per-frame steps as Operate__Update, including brake smoke.
	/// </summary>
	public void Brake__Update()
	{
		Update__Standard();

		Update__Angle();

		Update__Image();

		Update__Shake();

		Update__Effect__Brake();

		Update__Sound();
	}
	public void Operate()
	{
		// From idle or brake the bike starts moving, and from a jump idle it becomes a powered
		// jump. The action input chooses turbo over normal in both cases.
		if(mag.character.state.term.special.Motorcycle__Idle(ply.state) == true
		|| mag.character.state.term.special.Motorcycle__Brake(ply.state) == true)
		{
			// A bike starting from idle slower than the start speed gets start × the horizontal
			// input at once. For example, start 2 with input −1 gives speed.x −2.
			if(mag.character.state.term.special.Motorcycle__Idle(ply.state) == true && Mathf.Abs(ply.phy.speed.x) < mag.character.state.special.objects._motorcycle.speed.x.start)
			{
				Set(ref ply.phy.speed.x, mag.character.state.special.objects._motorcycle.speed.x.start * mag.input.direction.horizontal);
			}

			if(mag.input.action.keep == false)
			{
				Operate__Normal();
			}
			else
			{
				Operate__Turbo();
			}
		}
		else
		if(mag.character.state.term.special.Motorcycle__Jump__Idle(ply.state) == true)
		{
			if(mag.input.action.keep == false)
			{
				Jump__Normal();
			}
			else
			{
				Jump__Turbo();
			}
		}
	}	
	public void Operate__Update()
	{
		Update__Standard();

		Update__Angle();

		Update__Image();

		Update__Shake();

		Update__Effect__Brake();

		Update__Sound();
	}
	public void Operate__Normal()
	{
		if(mag.character.state.term.special.Motorcycle__Side(ply.state) == true)
		{
			Side__Operate__Normal();
		}
		else
		if(mag.character.state.term.special.Motorcycle__Standard(ply.state) == true)
		{
			Standard__Operate__Normal();
		}

		State__Motorcycle__Normal();

		Sound(mag.character.state.special.objects._motorcycle.sound.normal);
	}
	void Side__Operate__Normal()
	{
		State__Set(mag.character.state._id.motorcycle.side.operate.normal);
	}
	void Standard__Operate__Normal()
	{
		State__Set(mag.character.state._id.motorcycle.standard.operate.normal);
	}
	public void Operate__Turbo()
	{
		if(mag.character.state.term.special.Motorcycle__Side(ply.state) == true)
		{
			Side__Operate__Turbo();
		}
		else
		if(mag.character.state.term.special.Motorcycle__Standard(ply.state) == true)
		{
			Standard__Operate__Turbo();
		}

		State__Motorcycle__Turbo();

		Sound(mag.character.state.special.objects._motorcycle.sound.turbo);
	}
	void Side__Operate__Turbo()
	{
		state._Set(mag.character.state._id.motorcycle.side.operate.turbo);
	}
	void Standard__Operate__Turbo()
	{
		state._Set(mag.character.state._id.motorcycle.standard.operate.turbo);
	}

	public void Jump()
	{
		// Speed changes and the jump state are applied only when objects.Term__Jump allows it, but
		// the jump sound below plays either way.
		if(objects.Term__Jump() == true)
		{
			// Horizontal speed is scaled by jump_Ratio, and the vertical speed is set to the
			// standard jump speed.
			Set(ref ply.phy.speed.x, ply.phy.speed.x * mag.character.state.special.objects._motorcycle.speed.x.jump_Ratio);

			Set(ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.jump);

			// Ground idle leads to jump idle, brake or normal to jump normal, and turbo to jump
			// turbo. A state matching none keeps its id.
			if(mag.character.state.term.special.Motorcycle__Idle__Ground(ply.state) == true)
			{
				Jump__Idle();
			}
			else
			if(mag.character.state.term.special.Motorcycle__Brake(ply.state) == true || mag.character.state.term.special.Motorcycle__Operate__Normal(ply.state) == true)
			{
				Jump__Normal();
			}
			else
			if(mag.character.state.term.special.Motorcycle__Operate__Turbo(ply.state) == true)
			{
				Jump__Turbo();
			}

			// Take-off resets the body offset and tilts it up to max, which Update__Angle later
			// lowers in the air.
			ply.Root_Position_Angle(0, mag.character.state.special.objects._bicycle.sprite.body.angle.max);
		}

		mag.sound.Play(_Sound._id.se.jump);
	}
	public void Jump__Fall()
	{
		// Upward speed above input_Out is cut to it, so this call shortens the rise; a lower or
		// falling speed is kept.
		if(ply.phy.speed.y > mag.character.state.standard.air._jump.speed.input_Out)
		{
			Set(ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.input_Out);
		}

		// Jump states go back to their airborne counterparts: jump idle to air idle, and normal or
		// turbo to the matching operate state.
		if(mag.character.state.term.special.Motorcycle__Jump__Idle(ply.state) == true)
		{
			Idle__Air();
		}
		else
		if(mag.character.state.term.special.Motorcycle__Jump__Normal(ply.state) == true)
		{
			Operate__Normal();
		}
		else
		if(mag.character.state.term.special.Motorcycle__Jump__Turbo(ply.state) == true)
		{
			Operate__Turbo();
		}

		ply.Root_Angle(mag.character.state.special.objects._bicycle.sprite.body.angle.max.Half());
	}
	public void Jump__Update()
	{
		// Jump frames skip Update__Angle, so the tilt set by Jump or Jump__Fall holds until the
		// state changes, and only powered jumps animate.
		Update__Standard();

		if(mag.character.state.term.special.Motorcycle__Jump__Normal(ply.state) == true
		|| mag.character.state.term.special.Motorcycle__Jump__Turbo(ply.state) == true)
		{
			Update__Image();
		}

		Update__Shake();

		Update__Sound();
	}
	/// <summary>
	/// Selects the jump idle state of the current family, with idle visuals and the idle engine
	/// loop.
	/// </summary>
	void Jump__Idle()
	{
		if(mag.character.state.term.special.Motorcycle__Side(ply.state) == true)
		{
			Side__Jump__Idle();
		}
		else
		if(mag.character.state.term.special.Motorcycle__Standard(ply.state) == true)
		{
			Standard__Jump__Idle();
		}

		State__Motorcycle__Idle();

		Sound(mag.character.state.special.objects._motorcycle.sound.idle);
	}
	void Side__Jump__Idle()
	{
		state._Set(mag.character.state._id.motorcycle.side.jump.idle);
	}
	void Standard__Jump__Idle()
	{
		state._Set(mag.character.state._id.motorcycle.standard.jump.idle);
	}
	/// <summary>
	/// Selects the normal jump state of the current family, with wheels spinning and the normal
	/// engine loop.
	/// </summary>
	void Jump__Normal()
	{
		if(mag.character.state.term.special.Motorcycle__Side(ply.state) == true)
		{
			Side__Jump__Normal();
		}
		else
		if(mag.character.state.term.special.Motorcycle__Standard(ply.state) == true)
		{
			Standard__Jump__Normal();
		}

		State__Motorcycle__Normal();

		Sound(mag.character.state.special.objects._motorcycle.sound.normal);
	}
	void Side__Jump__Normal()
	{
		State__Set(mag.character.state._id.motorcycle.side.jump.normal);
	}
	void Standard__Jump__Normal()
	{
		State__Set(mag.character.state._id.motorcycle.standard.jump.normal);
	}
	/// <summary>
	/// Selects the turbo jump state of the current family, with fire, fast shake and the turbo
	/// engine loop.
	/// </summary>
	void Jump__Turbo()
	{
		if(mag.character.state.term.special.Motorcycle__Side(ply.state) == true)
		{
			Side__Jump__Turbo();
		}
		else
		if(mag.character.state.term.special.Motorcycle__Standard(ply.state) == true)
		{
			Standard__Jump__Turbo();
		}

		State__Motorcycle__Turbo();

		Sound(mag.character.state.special.objects._motorcycle.sound.turbo);
	}
	void Side__Jump__Turbo()
	{
		State__Set(mag.character.state._id.motorcycle.side.jump.turbo);
	}
	void Standard__Jump__Turbo()
	{
		State__Set(mag.character.state._id.motorcycle.standard.jump.turbo);
	}
}
