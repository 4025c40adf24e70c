/*
 * Runs a player's ride in a car: Start_ binds the player to a car object, swaps in the car
 * collider and enters an idle state, and End__Idle or End__Moving hand the car back before End
 * restores the standard collider, UI and sounds. While riding, the per-state update methods
 * (Idle__Ground__Update, Idle__Air__Update, Brake__Update, Operate__Update, Jump__Update) share
 * helpers for horizontal and vertical speed, state changes, root tilt and offset, sprite shake,
 * brake smoke and horn release. Each transition method writes a state id through state._Set, then
 * sets the car's wheel, fire and shake interval and picks one of three engine sound layers. Shared
 * data lives in ply.phy (speeds, root angle and Y offset) and ply.__state._car (sound layer, shake
 * step, timer and interval). Most per-frame helpers reach the car through ply.objects.car, which
 * Start_ assigns.
 */
using UnityEngine;

public class Player__State__Special__Objects__Vehicle__Car : MyBehaviour
{
	public Manager mag;
	public Player__Manager ply;

	public Player__Sprite sprite;

	/// <summary>
	/// Every state id change in this class goes through _Set on this object, while the Car__* term
	/// checks read ply.state.
	/// </summary>
	public Player__State state;
	
	public Player__State__Special special;
	/// <summary>
	/// Supplies the uphill/downhill tilt checks and the jump permission check used by Start__Root,
	/// Ground, Update__Angle and Jump.
	/// </summary>
	public Player__State__Special__Objects objects;
	/// <summary>
	/// Used only by Update__State, to flip the facing direction when the opposite horizontal input
	/// is pressed.
	/// </summary>
	public Player__State__Special__Objects__Vehicle vehicle;

	/// <summary>
	/// Does nothing unless Objects_Bind accepts the kind and object ids; everything after that
	/// assumes ply.objects.cls holds the bound object, since its car becomes ply.objects.car.
	/// </summary>
	public void Start_(int Kind_Id, int Object_Id)
	{
		// The current ride counter goes into the bind and is only incremented after a successful
		// bind, so a failed attempt leaves the counter as it was.
		if(ply.Objects_Bind(Kind_Id, Object_Id, ply.__state._ride.id))
		{
			// 탈것 연결
			ply.objects.car = ply.objects.cls.car;
			// 탑승 완료
			ply.Objects_Bind_Position(mag.character.state.special.objects._car.objects.position.sprite);
			mag.objects.Ride(ply.objects.kind_Id, ply.objects.object_Id);
			ply.objects.car.Sprite_Depth_Ride(ply._sprite.depth_Id);
			// Forwards the same kind and object ids, plus parent_Id, through mag.multi.passage
			// after the local Ride call.
			mag.multi.passage.Objects_Ride(ply.objects.kind_Id, ply.objects.object_Id, ply.objects.parent_Id);

			// 수 증가
			++ply.__state._ride.id;
			
			// 퀵슬롯 비활성화
			special.UI_Enable(false);

			// 차 상태 관련
			ply.Position_Y_offset(mag.character.state.special.objects._car.position_Y_Offset);

			// Swaps the physics collider to the car's pivot and size. End swaps the standard
			// values back in, so these two calls must stay paired.
			mag.physics.Collider__Set(ref ply.phy, mag.character.collider.car.pivot, mag.character.collider.car.size.width, mag.character.collider.car.size.height, 0);			
			// Called right after the collider swap, on the same ply.phy.
			mag.physics.Position_Bottom_Offset(ref ply.phy);
			
			// Enters the side idle-ground state, which zeroes speed and sets idle wheels, fire and
			// engine sound. This happens before Start__Root and before the sound setup below.
			Side__Idle__Ground();
			Start__Root();
			
			// Starts the brake-effect timer on ply._effects. Update__Effect__Brake later polls
			// that same timer before it spawns smoke.
			mag.character.effect.State__New__and__Time(ref ply._effects, mag.character.state.standard.ground._brake.effect.time_Interval);
			
			Start__Sound();
		}
	}

	/// <summary>
	/// Sets the initial root pose. On flat ground, position and angle both go to zero. On a slope,
	/// the root is lowered by the car body offset and tilted to the bicycle's max angle, or to its
	/// Opposite when going downhill. A slope that is neither up nor down leaves the angle
	/// unchanged.
	/// </summary>
	void Start__Root()
	{
		if(mag.physics.Term_Contact_Slope(ply.phy) == false)
		{
			ply.Root_Position_Angle(0, 0);
		}

		else
		{
			// 위치
			ply.Root_Position_Y(mag.character.state.special.objects._car.sprite.body.position_Y_Offset);

			// 각도
			if(objects.Term__Angle__Slope_Up())
			{
				// The tilt limit comes from the bicycle's sprite settings, not the car's. Ground
				// and Update__Angle use the same value, so all three stay consistent.
				ply.Root_Angle(mag.character.state.special.objects._bicycle.sprite.body.angle.max);
			}

			else if(objects.Term__Angle__Slope_Down())
			{
				ply.Root_Angle(MyExtension.Opposite(mag.character.state.special.objects._bicycle.sprite.body.angle.max));
			}
		}

		// Shake always restarts at step 1 with a zero timer, so a new ride begins with the sprite
		// in its rest position.
		Shake__Start();
	}
	
	void Start__Sound()
	{
		// The start effect plays once through Play_Send, and then the idle engine loop begins.
		ply.sound.Play_Send(_Sound._id.se.car.start);
		
		// 엔진 소리
		Set(ref ply.__state._car.sound, mag.character.state.special.objects._car.sound.idle);
		mag.sound.Car__Idle();
	}

	/// <summary>
	/// Shared teardown for both exit paths. It runs after the car has already been given its
	/// ride-out state.
	/// </summary>
	void End()
	{
		ply.Objects_Clear();
		if(ply.objects.car != null)
		{
			ply.objects.car = null;
		}
		
		// 퀵슬롯 활성화
		state.special.UI_Enable(true);

		mag.physics.Collider__Set(ref ply.phy, mag.character.collider.standard.pivot, mag.character.collider.standard.size.width, mag.character.collider.standard.size.height, 0);	
		
		ply.Root__Reset();

		// Stops all three engine layers and the horn whichever one is playing, so no car audio
		// outlives the ride.
		mag.sound.Car__Idle__Stop();
		mag.sound.Car__Normal__Stop();
		mag.sound.Car__Turbo__Stop();
		mag.sound.Car__Horn__Stop(_Sound._id.se.car.horn.self);
		
		ply.sound.Play_Send(_Sound._id.se.car.end);
	}
	
	/// <summary>
	/// Exit while stationary. The bound object is only unbound and told to ride out when
	/// ply.objects.cls is set.
	/// </summary>
	public void End__Idle()
	{		
		if(ply.objects.cls)
		{
			ply.Objects_Unbind();

			// _velocity holds a position: the player's world position plus the car's _out offset.
			// For example, world (10, 2) plus _out (1.5, 0) gives (11.5, 2).
			Vector2 _velocity = ply.phy.position.world + mag.character.state.special.objects._car.objects.position._out;
			// The car receives that point and the player's facing direction, and the same data
			// goes to mag.multi.passage on the next line.
			ply.objects.car.State_Ride_Out_Idle(_velocity, ply.phy.direction);
			mag.multi.passage.Objects_Ride_Out_Idle(ply.objects.kind_Id, ply.objects.parent_Id, _velocity, ply.phy.direction);
		}
		
		// End runs even when no object was bound, so the player side is always restored.
		End();
	}
	
	/// <summary>
	/// Exit while moving. It matches End__Idle but also passes the current X and Y speed to the car
	/// and to the passage call.
	/// </summary>
	public void End__Moving()
	{
		if(ply.objects.cls)
		{
			ply.Objects_Unbind();
			
			Vector2 _velocity = ply.phy.position.world + mag.character.state.special.objects._car.objects.position._out;
			ply.objects.car.State_Ride_Out_Move(_velocity, ply.phy.direction, ply.phy.speed.x, ply.phy.speed.y);
			mag.multi.passage.Objects_Ride_Out_Move(ply.objects.kind_Id, ply.objects.parent_Id, _velocity, ply.phy.direction, ply.phy.speed.x, ply.phy.speed.y);
		}
		
		End();
	}

	/// <summary>
	/// Resets the root pose against the ground. On a slope it applies the same offset and tilt as
	/// Start__Root. Off a slope the Y offset returns to 0, and only a car jump state gets an angle,
	/// half the bicycle max.
	/// </summary>
	public void Ground()
	{
		if(mag.physics.Term_Contact_Slope(ply.phy))
		{
			// 위치
			ply.Root_Position_Y(mag.character.state.special.objects._car.sprite.body.position_Y_Offset);

			// 각도
			if(objects.Term__Angle__Slope_Up())
			{
				ply.Root_Angle(mag.character.state.special.objects._bicycle.sprite.body.angle.max);
			}

			else if(objects.Term__Angle__Slope_Down())
			{
				ply.Root_Angle(MyExtension.Opposite(mag.character.state.special.objects._bicycle.sprite.body.angle.max));
			}
		}
		
		else
		{
			// Outside a jump state the angle is left as it is here, and Update__Angle eases it
			// back toward 0 in later frames.
			ply.Root_Position_Y(0);
			
			// 각도
			if(mag.character.state.term.special.Car__Jump(ply.state))
			{
				ply.Root_Angle(MyExtension.Half(mag.character.state.special.objects._bicycle.sprite.body.angle.max));
			}
		}
	}
	
	/// <summary>
	/// Switches the engine sound layer only when the requested id differs from the stored one, so
	/// repeated calls from transitions do not restart loops.
	/// </summary>
	void Sound(int Sound)
	{
		if(ply.__state._car.sound != Sound)
		{
			// The id is stored before the comparisons. A value that matches none of the three
			// layers is still recorded, but changes no audio.
			Set(ref ply.__state._car.sound, Sound);
			
			// 대기
			if(ply.__state._car.sound == mag.character.state.special.objects._car.sound.idle)
			{
				mag.sound.Car__Idle();
				
				mag.sound.Car__Normal__Stop();
				mag.sound.Car__Turbo__Stop();
			}
			
			// 보통
			else if(ply.__state._car.sound == mag.character.state.special.objects._car.sound.normal)
			{
				mag.sound.Car__Idle__Stop();
				mag.sound.Car__Normal();
				
				mag.sound.Car__Turbo__Stop();
			}
			
			// 터보
			else if(ply.__state._car.sound == mag.character.state.special.objects._car.sound.turbo)
			{
				mag.sound.Car__Idle__Stop();
				mag.sound.Car__Normal__Stop();
				
				mag.sound.Car__Turbo();
			}
		}
	}
	
	/// <summary>
	/// Plays the horn on the car object if one is bound, then locally, then through the passage.
	/// Update__Sound stops it when the key is released.
	/// </summary>
	public void Sound__Horn()
	{
		if(ply.objects.car != null)
		{
			ply.objects.car.Horn();
		}
		
		mag.sound.Car__Horn(_Sound._id.se.car.horn.self);
		mag.multi.passage.Car_Horn_Play();
	}
	
	/// <summary>
	/// The order matters: Update__State reads the speed.x produced by Update__Speed_X earlier in
	/// the same call.
	/// </summary>
	void Update__Standard()
	{
		// X
		Update__Speed_X();

		// Y
		Update__Speed_Y();

		// 상태
		Update__State();
		
		// 라인
		Update__Speed_Line();
	}

	// I. X
	void Update__Speed_X()
	{		
		// 충돌
		if(mag.physics.Term_Border_Bounce_Horizontal(ply.phy))
		{
			// (1) 이전 발판이 있음
			if(ply.phy.contact.bottom_Prev && ply.phy.contact.bottom && mag.physics.Term_Contact_Slope(ply.phy) == false)
			{
				// Bounce only on flat ground when the car was grounded last frame too. For
				// example, speed 8 with bounce_Ratio 0.5 becomes the Opposite of 4.
				Set(ref ply.phy.speed.x, MyExtension.Opposite(ply.phy.speed.x * mag.character.state.special.objects._car.speed.x.bounce_Ratio));
			}
			
			// (2) 이전 발판이 없음
			else
			{
				// Airborne or on a slope, a border hit simply zeroes X speed.
				Zero(ref ply.phy.speed.x);
			}
		}
		
		// 일반, 터보
		if(mag.character.state.term.special.Car__Normal(ply.state) || mag.character.state.term.special.Car__Turbo(ply.state))
		{
			// 터보 일 경우
			if(mag.character.state.term.special.Car__Turbo(ply.state) || mag.input.direction.horizontal != mag.input.directions._null)
			{
				// The turbo cap is the base max times turbo_Ratio, for example 10 × 1.5 = 15. _max
				// is raised to that cap only while in turbo.
				float _turbo = mag.character.state.special.objects._car.speed.x.max * mag.character.state.special.objects._car.speed.x.turbo_Ratio;
				float _max = mag.character.state.special.objects._car.speed.x.max;
				
				if(mag.character.state.term.special.Car__Turbo(ply.state))
				{
					Set(ref _max, _turbo);
				}
				
				// Input other than the facing direction always allows a push. With no input in
				// turbo, the null input also differs from the facing direction, so the car keeps
				// pushing forward.
				if(mag.input.direction.horizontal != ply.phy.direction || Mathf.Abs(ply.phy.speed.x) < _max)
				{
					int _direction = ply.phy.direction;
					float _ratio = 1;
					
					// Input against the facing direction pushes toward the input, scaled by
					// opposite_Ratio. Otherwise _direction stays the facing direction with ratio
					// 1.
					if(mag.input.direction.horizontal != mag.input.directions._null && mag.input.direction.horizontal != ply.phy.direction)
					{
						Set(ref _direction, mag.input.direction.horizontal);
						Set(ref _ratio, mag.character.state.special.objects._car.speed.x.opposite_Ratio);
					}
					// In the air the ratio passes through MyExtension.Half, which also applies to
					// the opposite_Ratio case.
					if(ply.phy.contact.bottom == false)
					{
						Set(ref _ratio, MyExtension.Half(_ratio));
					}
					
					// The step is derived from speed.x.max, not from a separate acceleration
					// value. The result is bounded by ±_turbo in both normal and turbo states.
					float _value = ply.phy.speed.x + MyExtension.TiMe(mag.character.state.special.objects._car.speed.x.max) * _direction * _ratio;			
					Check_Target_Inside(ref ply.phy.speed.x, _value, MyExtension.Opposite(_turbo), _turbo);
				}
			}
		}
		
		// 브레이크
		else if(mag.character.state.term.special.Car__Brake(ply.state))
		{
			// 땅에서만 감소
			if(ply.phy.contact.bottom && ply.phy.speed.x != 0)
			{
				// Speed_To_Direction gives the direction of motion, with the facing direction as
				// the fallback, so subtracting it moves speed toward 0 from either side.
				int _direction = mag.physics.Speed_To_Direction(ply.phy.speed.x, ply.phy.direction);
				float _value = ply.phy.speed.x - MyExtension.TiMe(mag.character.state.special.objects._car.speed.x.decelerate) * _direction;
				
				// Target 0 lets Update__State see an exact 0 and switch from brake to idle.
				Check_Target_Across(ref ply.phy.speed.x, _value, 0);
			}
		}
		
		// Applies speed.x every call, including frames where no branch above changed it.
		ply.Speed_Add_X();
	}

	// II. Y
	void Update__Speed_Y()
	{
		// 비탈길 처리
		if(mag.physics.Term_Contact_Slope(ply.phy))
		{
			// 오르막일 경우
			if(ply.prev.position.physics.y < ply.phy.position.world.y)
			{
				// Uphill Y speed follows X speed. For example, speed.x −6 with x_To_Y_Rate 0.5
				// gives 3.
				Set(ref ply.phy.speed.y, Mathf.Abs(ply.phy.speed.x) * mag.character.state.special.objects._car.speed.x_To_Y_Rate);
			}
			
			// 내리막일 경우
			else
			{
				// 점프 키 입력이 아닌 비탈길 인식시
				if(mag.input.jump.start == false)
				{
					// Downhill, the fixed fall speed keeps the car pressed onto the slope, unless
					// this frame starts a jump.
					Set(ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.fall);
				}
			}
		}
		
		// 착지중이 아닐 경우
		if(ply.phy.contact.bottom == false || mag.physics.Term_Contact_Slope(ply.phy) == false)
		{
			// 수직으로 추락이 제한되지 않았으면
			if(ply.phy.speed.y > mag.character.speed.y.fall_limit)
			{
				float _value = 0;	
				
				// A rising car jump uses full gravity. Falling, and all non-jump states, use
				// gravity scaled by decelerate_Rate.
				if(mag.character.state.term.special.Car__Jump(ply.state) && ply.phy.speed.y >= 0)
				{
					Set(ref _value, ply.phy.speed.y - MyExtension.TiMe(mag.character.speed.y.gravity));
				}
				
				else
				{
					Set(ref _value, ply.phy.speed.y - MyExtension.TiMe(mag.character.speed.y.gravity) * mag.character.state.special.objects._car.speed.y.decelerate_Rate);
				}
				
				// fall_limit is the floor passed in here. The outer check already skips this once
				// speed.y is at or below that limit.
				Check_Target_Bigger(ref ply.phy.speed.y, _value, mag.character.speed.y.fall_limit);
			}
			
			ply.Speed_Add_Y();
		}
		
		// 착지 중일 경우
		else if(mag.input.jump.start)
		{
			ply.Speed_Add_Y();
		}
	}

	// III. 상태
	void Update__State()
	{
		// Facing right: left input flips the direction, and right input may change the view state.
		// The else branch mirrors this for facing left.
		if(ply.phy.direction == right)
		{
			// 상 -> 좌
			if(mag.input.direction.horizontal == mag.input.directions.left)
			{
				vehicle.Update__State__Change_Direction_To__Left();

				if(mag.character.state.term.special.Car__Side(ply.state))
				{
					// 회전
					if(Mathf.Abs(ply.phy.speed.x) <= mag.character.state.special.objects._car.speed.x.turn)
					{
						State__Standard();
					}

					// 후진
					else if(mag.character.state.term.special.Car__Side__Forward(ply.state))
					{
						State__Backward();
					}
				}
			}

			// 하 -> 우
			else if(mag.input.direction.horizontal == mag.input.directions.right)
			{
				if(mag.character.state.term.special.Car__Standard(ply.state))
				{
					// Leaving the standard view needs speed.x above turn in the facing direction.
					// The mirrored branch compares with the Opposite of turn.
					if(ply.phy.speed.x > mag.character.state.special.objects._car.speed.x.turn)
					{
						State__Side();
					}
				}

				// 전진
				else if(mag.character.state.term.special.Car__Side__Backward(ply.state))
				{
					State__Forward();
				}
			}
		}
		
		else
		{
			// 하 -> 우
			if(mag.input.direction.horizontal == mag.input.directions.right)
			{
				vehicle.Update__State__Change_Direction_To__Right();

				if(mag.character.state.term.special.Car__Side(ply.state))
				{
					// 회전
					if(Mathf.Abs(ply.phy.speed.x) <= mag.character.state.special.objects._car.speed.x.turn)
					{
						State__Standard();
					}

					// 후진
					else if(mag.character.state.term.special.Car__Side__Forward(ply.state))
					{
						State__Backward();
					}
				}
			}

			// 상 -> 좌
			else if(mag.input.direction.horizontal == mag.input.directions.left)
			{
				if(mag.character.state.term.special.Car__Standard(ply.state))
				{
					if(ply.phy.speed.x < MyExtension.Opposite(mag.character.state.special.objects._car.speed.x.turn))
					{
						State__Side();
					}
				}

				// 전진
				else if(mag.character.state.term.special.Car__Side__Backward(ply.state))
				{
					State__Forward();
				}
			}
		}
		
		// 일반
		if(mag.character.state.term.special.Car__Normal(ply.state))
		{
			// Turbo needs the action key held without the up key held. Update__Sound also uses the
			// up key, for the horn.
			if(mag.input._up.keep == false && mag.input.action.keep)
			{
				State__Turbo();
			}
			
			else if(mag.input.direction.horizontal == mag.input.directions._null && ply.phy.contact.bottom && mag.input.jump.start == false)
			{
				Brake();
			}
		}
		
		// 터보
		else if(mag.character.state.term.special.Car__Turbo(ply.state))
		{
			if(mag.input.action.keep == false)
			{
				State__Normal();
			}
		}
		
		// 브레이크
		else if(mag.character.state.term.special.Car__Brake(ply.state))
		{
			// Exact zero is expected here because Update__Speed_X brakes toward a target of 0.
			if(ply.phy.speed.x == 0)
			{
				Idle__Ground();
			}
		}
	}
	
	void Update__Speed_Line()
	{
		// Spawns the trailing speed line only in turbo, and only when the movement effect allows a
		// new one this frame.
		if(mag.character.state.term.special.Car__Turbo(ply.state) && mag.effect._movement.Term__Speed_Line__Instantiate())
		{
			// The Opposite of the facing direction is passed for the line.
			mag.effect.Set__Type(mag.effect._id.speed_Line.horizontal, Vector2.zero, mag.effect._movement._speed_Line.type.horizontal.car, MyExtension.Opposite(ply.phy.direction));
		}
	}
	
	/// <summary>
	/// Eases the root tilt and Y offset each frame. Flat ground brings the angle back toward 0,
	/// slopes drive it toward ±max, and in the air only a positive angle is reduced.
	/// </summary>
	void Update__Angle()
	{
		if(ply.phy.contact.bottom)
		{
			// 표준
			if(mag.physics.Term_Contact_Slope(ply.phy) == false)
			{
				// 상승 엔드 위치
				if(ply.phy.slope.up_End)
				{
					// At the top end of a climb the Y offset eases back instead of snapping to 0.
					Update__Position_Y__Ground();
				}
				
				// 평범한 땅일 경우
				else
				{
					ply.Root_Position_Y(0);
				}

				// 점차 줄어듦
				if(ply.phy.root.angle != 0)
				{
					float _value = 0;

					if(ply.phy.root.angle > 0)
					{
						// The per-call step is TiMe of max × speed from the bicycle settings. The
						// same step is used toward and away from the slope tilt.
						Set(ref _value, ply.phy.root.angle - MyExtension.TiMe(mag.character.state.special.objects._bicycle.sprite.body.angle.max * mag.character.state.special.objects._bicycle.sprite.body.speed));
					}

					else if(ply.phy.root.angle < 0)
					{
						Set(ref _value, ply.phy.root.angle + MyExtension.TiMe(mag.character.state.special.objects._bicycle.sprite.body.angle.max * mag.character.state.special.objects._bicycle.sprite.body.speed));
					}
				
					// The target passed is 0 from either sign.
					Check_Target_Across(ref ply.phy.root.angle, _value, 0);
					ply.Root_Angle(ply.phy.root.angle);
				}
			}
			
			// 비탈일 경우
			else
			{
				// 위치
				ply.Root_Position_Y(mag.character.state.special.objects._car.sprite.body.position_Y_Offset);

				// 각도
				if(objects.Term__Angle__Slope_Up())
				{
					if(ply.phy.root.angle < mag.character.state.special.objects._bicycle.sprite.body.angle.max)
					{
						float _value = ply.phy.root.angle + MyExtension.TiMe(mag.character.state.special.objects._bicycle.sprite.body.angle.max * mag.character.state.special.objects._bicycle.sprite.body.speed);
						
						// Uphill the angle rises to at most max. Downhill below mirrors this, down
						// to at least the Opposite of max.
						Check_Target_Smaller(ref ply.phy.root.angle, _value, mag.character.state.special.objects._bicycle.sprite.body.angle.max);
						ply.Root_Angle(ply.phy.root.angle);
					}
				}

				else if(objects.Term__Angle__Slope_Down())
				{
					if(ply.phy.root.angle > MyExtension.Opposite(mag.character.state.special.objects._bicycle.sprite.body.angle.max))
					{
						float _value = ply.phy.root.angle - MyExtension.TiMe(mag.character.state.special.objects._bicycle.sprite.body.angle.max * mag.character.state.special.objects._bicycle.sprite.body.speed);
						
						Check_Target_Bigger(ref ply.phy.root.angle, _value, MyExtension.Opposite(mag.character.state.special.objects._bicycle.sprite.body.angle.max));
						ply.Root_Angle(ply.phy.root.angle);
					}
				}
			}
		}
		
		else
		{
			Update__Position_Y__Ground();

			// 상한선 남아 있을 경우 각도
			if(ply.phy.root.angle > 0)
			{
				float _speed = 0;
				// 착지
				if(ply.phy.contact.bottom)
				{
					Set(ref _speed, mag.character.state.special.objects._bicycle.sprite.body.speed);
				}
				
				// 공중
				else
				{
					// In the air the easing speed is scaled by speed_Ratio_Air, and the angle is
					// floored at 0.
					Set(ref _speed, mag.character.state.special.objects._bicycle.sprite.body.speed * mag.character.state.special.objects._bicycle.sprite.body.speed_Ratio_Air);
				}
				
				float _value = ply.phy.root.angle - MyExtension.TiMe(mag.character.state.special.objects._bicycle.sprite.body.angle.max * _speed);
				
				Check_Target_Bigger(ref ply.phy.root.angle, _value, 0);
				ply.Root_Angle(ply.phy.root.angle);
			}
		}
	}

	/// <summary>
	/// Only acts while the root Y offset is negative. It raises the offset by TiMe(|offset| ×
	/// speed), with 0 as the target passed.
	/// </summary>
	void Update__Position_Y__Ground()
	{
		// 상한선 남아 있을 경우 위치
		if(ply.phy.root.position_Y < 0)
		{	
			float _value = ply.phy.root.position_Y + MyExtension.TiMe(Mathf.Abs(mag.character.state.special.objects._car.sprite.body.position_Y_Offset) * mag.character.state.special.objects._bicycle.sprite.body.speed);
			
			Check_Target_Smaller(ref ply.phy.root.position_Y, _value, 0);
			ply.Root_Position_Y(ply.phy.root.position_Y);
		}
	}

	/// <summary>
	/// Mirror of Update__Position_Y__Ground: lowers an offset above the car body offset down toward
	/// that offset.
	/// </summary>
	void Update__Position_Y__Slope()
	{
		// 상한선 남아 있을 경우 위치
		if(ply.phy.root.position_Y > mag.character.state.special.objects._car.sprite.body.position_Y_Offset)
		{	
			float _value = ply.phy.root.position_Y - MyExtension.TiMe(Mathf.Abs(mag.character.state.special.objects._car.sprite.body.position_Y_Offset) * mag.character.state.special.objects._bicycle.sprite.body.speed);
			
			Check_Target_Bigger(ref ply.phy.root.position_Y, _value, mag.character.state.special.objects._car.sprite.body.position_Y_Offset);
			ply.Root_Position_Y(ply.phy.root.position_Y);
		}
	}

	// V. 흔들기
	void Shake__Start()
	{	
		// Step 1 is the rest position, and the timer restarts so the first shake step gets a full
		// interval.
		One(ref ply.__state._car.step);
		
		Zero(ref ply.__state._car.timer);
		Shake__Refresh();
	}

	/// <summary>
	/// Sets the interval that Update__Shake passes to the step loop. State__Car__Turbo sets a
	/// different value from the idle and normal states.
	/// </summary>
	void Shake__Time(float Time_)
	{
		Set(ref ply.__state._car.time, Time_);
	}

	void Update__Shake()
	{
		// 시간에 따른 처리 (1 2 3 1 2 3 ···)
		if(Term_Timer_Step_Loop(ref ply.__state._car.step, 1, mag.character.state.special.objects._car.sprite.shake.step_Max, ref ply.__state._car.timer, ply.__state._car.time, true))
		{
			Shake__Refresh();
		}
	}
	
	/// <summary>
	/// The player root and the car body pivot get the same offset, so the rider and car shake
	/// together.
	/// </summary>
	void Shake__Refresh()
	{
		// 원위치
		if(ply.__state._car.step == 1)
		{
			ply.Root_Offset_Zero();

			if(ply.objects.car)
			{
				PosSet(ply.objects.car.body_Pivot, Vector2.zero);
			}
		}

		// 우, 상 | 중앙, 하
		else
		{
			ply.Root_Offset(mag.character.state.special.objects._car.sprite.shake.position_Offset);

			if(ply.objects.car)
			{
				PosSet(ply.objects.car.body_Pivot, mag.character.state.special.objects._car.sprite.shake.position_Offset);
			}
		}
	}
	
	/// <summary>
	/// Spawns brake smoke on solid ground (not liquid) at speed at or above speed_Limit, timed by
	/// the ply._effects timer started in Start_.
	/// </summary>
	void Update__Effect__Brake()
	{
		// 땅을 밟고 있으며, 속력이 이보다 클 경우
		if(ply.phy.contact.bottom && mag.physics.Term_Contact_Liquid(ply.phy) == false && Mathf.Abs(ply.phy.speed.x) >= mag.character.state.standard.ground._brake.effect.speed_Limit)
		{
			// 이펙트 시간이 지났을 경우
			if(mag.character.effect.Term__State__Timer(ref ply._effects, 0))
			{		
				Vector2 _position_Offset = Vector2.zero;
				
				// 상승사면 위치 보정
				if(mag.physics.Term_Contact_Slope_Up(ply.phy))
				{
					// On slopes the smoke Y is shifted by the root Y offset times a slope ratio.
					// For example, base (0.3, −0.2), root Y −0.4 and ratio 0.5 give (0.3, −0.4).
					Set(ref _position_Offset, new Vector2(mag.character.state.special.objects._car.effect.position_Offset.x, mag.character.state.special.objects._car.effect.position_Offset.y + ply.phy.root.position_Y * mag.character.state.special.objects._car.effect.position_Y_Ratio.slope_Up));
				}
				
				// 하강사면 위치 보정
				else if(mag.physics.Term_Contact_Slope_Down(ply.phy))
				{
					Set(ref _position_Offset, new Vector2(mag.character.state.special.objects._car.effect.position_Offset.x, mag.character.state.special.objects._car.effect.position_Offset.y + ply.phy.root.position_Y * mag.character.state.special.objects._car.effect.position_Y_Ratio.slope_Down));
				}
				
				// 일반 지형
				else
				{
					Set(ref _position_Offset, mag.character.state.special.objects._car.effect.position_Offset);
				}
				
				Vector2 _position = mag.physics.Position_Offset(ply.phy, _position_Offset, 1, 1);
				mag.effect._Set(mag.effect._id.brake_Smoke, _position, ply.phy.direction);
			}
		}
	}
	
	void Update__Sound()
	{
		// The Count check guards the audios[0] access. The horn stops once it is playing and the
		// up key is no longer held.
		if(_Sound._audio[_Sound._id.se.car.horn.self].audios.Count > 0 && _Sound._audio[_Sound._id.se.car.horn.self].audios[0].audio_Source.isPlaying && mag.input._up.keep == false)
		{
			if(ply.objects.car != null)
			{
				ply.objects.car.Horn_End();
			}
			
			mag.sound.Car__Horn__Stop(_Sound._id.se.car.horn.self);
			mag.multi.passage.Car_Horn_Stop();
		}
	}
	
	/// <summary>
	/// Maps each standard-view state id to its side-view equivalent, using the forward variants for
	/// operate and jump. An id not listed changes no state, but the car sprite is still set to
	/// side.
	/// </summary>
	void State__Side()
	{
		// (1) 아이들 - 지면
		if(ply.state == mag.character.state._id.car.standard.idle.ground)
		{
			Side__Idle__Ground();
		}

		// (2) 아이들 - 공중
		else if(ply.state == mag.character.state._id.car.standard.idle.air)
		{
			Side__Idle__Air();
		}

		// (3) 브레이크
		else if(ply.state == mag.character.state._id.car.standard.brake)
		{
			Side__Brake();
		}

		// (4) 조작 - 일반
		else if(ply.state == mag.character.state._id.car.standard.operate.normal)
		{
			Side__Operate__Forward__Normal();
		}
		
		// (5) 조작 - 터보
		else if(ply.state == mag.character.state._id.car.standard.operate.turbo)
		{
			Side__Operate__Forward__Turbo();
		}
		
		// (6) 점프 - 아이들
		else if(ply.state == mag.character.state._id.car.standard.jump.idle)
		{
			Side__Jump__Idle();
		}
		
		// (7) 점프 - 일반
		else if(ply.state == mag.character.state._id.car.standard.jump.normal)
		{
			Side__Jump__Forward__Normal();
		}
		
		// (8) 점프 - 터보
		else if(ply.state == mag.character.state._id.car.standard.jump.turbo)
		{
			Side__Jump__Forward__Turbo();
		}
		
		if(ply.objects.car)
		{
			ply.objects.car.Sprite_Direction(ply.objects.car.__sprite._direction.side);
			ply.objects.car.Sprite_Depth_Ride(ply._sprite.depth_Id);
		}
	}

	/// <summary>
	/// Reverse of State__Side. Term checks stand in for operate and jump, so both forward and
	/// backward side variants fold into the single standard operate and jump ids.
	/// </summary>
	void State__Standard()
	{
		// (1) 아이들 - 지면
		if(ply.state == mag.character.state._id.car.side.idle.ground)
		{
			Standard__Idle__Ground();
		}

		// (2) 아이들 - 공중
		else if(ply.state == mag.character.state._id.car.side.idle.air)
		{
			Standard__Idle__Air();
		}

		// (3) 브레이크
		else if(ply.state == mag.character.state._id.car.side.brake)
		{
			Standard__Brake();
		}

		// (4) 조작 - 일반
		else if(mag.character.state.term.special.Car__Side__Operate__Normal(ply.state))
		{
			Standard__Operate__Normal();
		}
		
		// (5) 조작 - 터보
		else if(mag.character.state.term.special.Car__Side__Operate__Turbo(ply.state))
		{
			Standard__Operate__Turbo();
		}
		
		// (6) 점프 - 아이들
		else if(ply.state == mag.character.state._id.car.side.jump.idle)
		{
			Standard__Jump__Idle();
		}
		
		// (7) 점프 - 일반
		else if(mag.character.state.term.special.Car__Side__Jump__Normal(ply.state))
		{
			Standard__Jump__Normal();
		}
		
		// (8) 점프 - 터보
		else if(mag.character.state.term.special.Car__Side__Jump__Turbo(ply.state))
		{
			Standard__Jump__Turbo();
		}
		
		if(ply.objects.car)
		{
			ply.objects.car.Sprite_Direction(ply.objects.car.__sprite._direction.standard);
			ply.objects.car.Sprite_Depth_Ride(ply._sprite.depth_Id);
		}
	}

	/// <summary>
	/// Swaps a backward state for its forward counterpart with the same normal or turbo level.
	/// State__Backward does the opposite.
	/// </summary>
	void State__Forward()
	{
		// (1) 조작 - 일반
		if(mag.character.state.term.special.Car__Operate__Backward__Normal(ply.state))
		{
			Operate__Forward__Normal();
		}
		
		// (2) 조작 - 터보
		else if(mag.character.state.term.special.Car__Operate__Backward__Turbo(ply.state))
		{
			Operate__Forward__Turbo();
		}
		
		// (3) 점프 - 일반
		else if(mag.character.state.term.special.Car__Jump__Backward__Normal(ply.state))
		{
			Jump__Forward__Normal();
		}
		
		// (4) 점프 - 터보
		else if(mag.character.state.term.special.Car__Jump__Backward__Turbo(ply.state))
		{
			Jump__Forward__Turbo();
		}
	}

	void State__Backward()
	{
		// (1) 조작 - 일반
		if(mag.character.state.term.special.Car__Operate__Forward__Normal(ply.state))
		{
			Operate__Backward__Normal();
		}
		
		// (2) 조작 - 터보
		else if(mag.character.state.term.special.Car__Operate__Forward__Turbo(ply.state))
		{
			Operate__Backward__Turbo();
		}
		
		// (3) 점프 - 일반
		else if(mag.character.state.term.special.Car__Jump__Forward__Normal(ply.state))
		{
			Jump__Backward__Normal();
		}
		
		// (4) 점프 - 터보
		else if(mag.character.state.term.special.Car__Jump__Forward__Turbo(ply.state))
		{
			Jump__Backward__Turbo();
		}
	}

	/// <summary>
	/// Drops turbo to normal while keeping forward or backward and operate or jump.
	/// </summary>
	void State__Normal()
	{
		// (1) 조작 - 일반
		if(mag.character.state.term.special.Car__Operate__Forward__Turbo(ply.state))
		{
			Operate__Forward__Normal();
		}
		
		// (2) 조작 - 터보
		else if(mag.character.state.term.special.Car__Operate__Backward__Turbo(ply.state))
		{
			Operate__Backward__Normal();
		}
		
		// (3) 점프 - 일반
		else if(mag.character.state.term.special.Car__Jump__Forward__Turbo(ply.state))
		{
			Jump__Forward__Normal();
		}
		
		// (4) 점프 - 터보
		else if(mag.character.state.term.special.Car__Jump__Backward__Turbo(ply.state))
		{
			Jump__Backward__Normal();
		}
	}

	/// <summary>
	/// Raises normal to turbo the same way, then starts speed-line spawning, which
	/// Update__Speed_Line polls each frame.
	/// </summary>
	void State__Turbo()
	{
		// (1) 조작 - 일반
		if(mag.character.state.term.special.Car__Operate__Forward__Normal(ply.state))
		{
			Operate__Forward__Turbo();
		}
		
		// (2) 조작 - 터보
		else if(mag.character.state.term.special.Car__Operate__Backward__Normal(ply.state))
		{
			Operate__Backward__Turbo();
		}
		
		// (3) 점프 - 일반
		else if(mag.character.state.term.special.Car__Jump__Forward__Normal(ply.state))
		{
			Jump__Forward__Turbo();
		}
		
		// (4) 점프 - 터보
		else if(mag.character.state.term.special.Car__Jump__Backward__Normal(ply.state))
		{
			Jump__Backward__Turbo();
		}
		
		mag.effect._movement.Speed_Line__Instantiate__Start();
	}
	
	/// <summary>
	/// Car visuals per engine level: idle has wheels and fire off, normal has wheels on, turbo has
	/// both on plus the turbo shake interval. All are skipped when no car object is bound.
	/// </summary>
	void State__Car__Idle()
	{
		if(ply.objects.car)
		{
			Shake__Time(mag.character.state.special.objects._car.sprite.shake._time.normal);
			
			ply.objects.car.Wheel_Enable(false);
			ply.objects.car.Fire_Enable(false);
		}
	}
	
	void State__Car__Normal()
	{
		if(ply.objects.car)
		{
			Shake__Time(mag.character.state.special.objects._car.sprite.shake._time.normal);
			
			ply.objects.car.Wheel_Enable(true);
			ply.objects.car.Fire_Enable(false);
		}
	}

	void State__Car__Turbo()
	{
		if(ply.objects.car)
		{
			Shake__Time(mag.character.state.special.objects._car.sprite.shake._time.turbo);
			
			ply.objects.car.Wheel_Enable(true);
			ply.objects.car.Fire_Enable(true);
		}
	}

	/// <summary>
	/// Keeps the current view (side or standard) when entering idle on the ground.
	/// </summary>
	public void Idle__Ground()
	{
		if(mag.character.state.term.special.Car__Side(ply.state))
		{
			Side__Idle__Ground();
		}
		
		else if(mag.character.state.term.special.Car__Standard(ply.state))
		{
			Standard__Idle__Ground();
		}
	}

	void Idle__Ground_()
	{
		// Ground idle always zeroes speed, unlike air idle, which keeps momentum.
		ply.Speed_Zero();
		
		State__Car__Idle();
		Sound(mag.character.state.special.objects._car.sound.idle);
	}

	void Side__Idle__Ground()
	{
		state._Set(mag.character.state._id.car.side.idle.ground);
		
		Idle__Ground_();
	}

	void Standard__Idle__Ground()
	{
		state._Set(mag.character.state._id.car.standard.idle.ground);
		
		Idle__Ground_();
	}

	/// <summary>
	/// Ground idle runs no speed or state update, so the car stays still until another state is
	/// entered from outside.
	/// </summary>
	public void Idle__Ground__Update()
	{
		Update__Angle();
		Update__Shake();
		Update__Sound();
	}

	/// <summary>
	/// Air idle keeps the current speed, and the Update__Standard in Idle__Air__Update keeps
	/// applying gravity.
	/// </summary>
	public void Idle__Air()
	{
		if(mag.character.state.term.special.Car__Side(ply.state))
		{
			Side__Idle__Air();
		}
		
		else if(mag.character.state.term.special.Car__Standard(ply.state))
		{
			Standard__Idle__Air();
		}
		
		State__Car__Idle();
		Sound(mag.character.state.special.objects._car.sound.idle);
	}

	void Side__Idle__Air()
	{
		state._Set(mag.character.state._id.car.side.idle.air);
	}

	void Standard__Idle__Air()
	{
		state._Set(mag.character.state._id.car.standard.idle.air);
	}

	public void Idle__Air__Update()
	{
		Update__Standard();
		Update__Angle();
		Update__Shake();
		Update__Sound();
	}

	/// <summary>
	/// Brake keeps the normal visuals (wheels on) but switches the engine to the idle layer.
	/// </summary>
	void Brake()
	{
		if(mag.character.state.term.special.Car__Side(ply.state))
		{
			Side__Brake();
		}

		else if(mag.character.state.term.special.Car__Standard(ply.state))
		{
			Standard__Brake();
		}
		
		State__Car__Normal();
		Sound(mag.character.state.special.objects._car.sound.idle);
	}

	void Side__Brake()
	{
		state._Set(mag.character.state._id.car.side.brake);
	}

	void Standard__Brake()
	{
		state._Set(mag.character.state._id.car.standard.brake);
	}

	public void Brake__Update()
	{
		Update__Standard();
		Update__Angle();
		Update__Shake();
		Update__Effect__Brake();
		Update__Sound();
	}

	/// <summary>
	/// Starts driving from idle or brake, or turns a jump-idle state into a forward jump. The
	/// action key chooses normal or turbo.
	/// </summary>
	public void Operate()
	{
		if(mag.character.state.term.special.Car__Idle(ply.state) || mag.character.state.term.special.Car__Brake(ply.state))
		{
			// 아이들 상태일 경우 초기 속도 보정
			if(mag.character.state.term.special.Car__Idle(ply.state) && Mathf.Abs(ply.phy.speed.x) < mag.character.state.special.objects._car.speed.x.start)
			{
				// From idle, a slow car gets the start speed in the input direction. For example,
				// start 3 with left input −1 gives −3.
				Set(ref ply.phy.speed.x, mag.character.state.special.objects._car.speed.x.start * mag.input.direction.horizontal);
			}

			if(mag.input.action.keep == false)
			{
				Operate__Forward__Normal();
			}

			else
			{
				Operate__Forward__Turbo();
			}
		}

		else if(mag.character.state.term.special.Car__Jump__Idle(ply.state))
		{
			if(mag.input.action.keep == false)
			{
				Jump__Forward__Normal();
			}

			else
			{
				Jump__Forward__Turbo();
			}
		}
	}

	public void Operate__Update()
	{
		Update__Standard();
		Update__Angle();
		Update__Shake();
		Update__Effect__Brake();
		Update__Sound();
	}

	public void Operate__Forward__Normal()
	{
		if(mag.character.state.term.special.Car__Side(ply.state))
		{
			Side__Operate__Forward__Normal();
		}

		else if(mag.character.state.term.special.Car__Standard(ply.state))
		{
			Standard__Operate__Normal();
		}
		
		State__Car__Normal();
		Sound(mag.character.state.special.objects._car.sound.normal);
	}

	void Side__Operate__Forward__Normal()
	{
		state._Set(mag.character.state._id.car.side.operate.forward.normal);
	}

	public void Operate__Forward__Turbo()
	{
		if(mag.character.state.term.special.Car__Side(ply.state))
		{
			Side__Operate__Forward__Turbo();
		}

		else if(mag.character.state.term.special.Car__Standard(ply.state))
		{
			Standard__Operate__Turbo();
		}
		
		State__Car__Turbo();
		Sound(mag.character.state.special.objects._car.sound.turbo);
	}

	void Side__Operate__Forward__Turbo()
	{
		state._Set(mag.character.state._id.car.side.operate.forward.turbo);
	}


	/// <summary>
	/// The standard view has no backward ids, so backward operate maps onto the standard operate
	/// state. The backward jump methods do the same.
	/// </summary>
	public void Operate__Backward__Normal()
	{
		if(mag.character.state.term.special.Car__Side(ply.state))
		{
			Side__Operate__Backward__Normal();
		}

		else if(mag.character.state.term.special.Car__Standard(ply.state))
		{
			Standard__Operate__Normal();
		}
		
		State__Car__Normal();
		Sound(mag.character.state.special.objects._car.sound.normal);
	}

	void Side__Operate__Backward__Normal()
	{
		state._Set(mag.character.state._id.car.side.operate.backward.normal);
	}

	public void Operate__Backward__Turbo()
	{
		if(mag.character.state.term.special.Car__Side(ply.state))
		{
			Side__Operate__Backward__Turbo();
		}

		else if(mag.character.state.term.special.Car__Standard(ply.state))
		{
			Standard__Operate__Turbo();
		}
		
		State__Car__Turbo();
		Sound(mag.character.state.special.objects._car.sound.turbo);
	}

	void Side__Operate__Backward__Turbo()
	{
		state._Set(mag.character.state._id.car.side.operate.backward.turbo);
	}

	void Standard__Operate__Normal()
	{
		state._Set(mag.character.state._id.car.standard.operate.normal);
	}

	void Standard__Operate__Turbo()
	{
		state._Set(mag.character.state._id.car.standard.operate.turbo);
	}

	/// <summary>
	/// The jump only applies when objects.Term__Jump allows it, but the jump sound below plays in
	/// either case.
	/// </summary>
	public void Jump()
	{
		// 생성 가능 할 경우
		if(objects.Term__Jump())
		{
			// X speed is scaled by jump_Ratio and Y speed set to the standard jump speed before
			// the state is chosen.
			Set(ref ply.phy.speed.x, ply.phy.speed.x * mag.character.state.special.objects._car.speed.x.jump_Ratio);
			Set(ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.jump);

			if(mag.character.state.term.special.Car__Idle__Ground(ply.state))
			{
				Jump__Idle();
			}

			else if(mag.character.state.term.special.Car__Brake(ply.state) || mag.character.state.term.special.Car__Forward(ply.state))
			{
				if(mag.character.state.term.special.Car__Normal(ply.state))
				{
					Jump__Forward__Normal();
				}

				else
				{
					Jump__Forward__Turbo();
				}
			}

			else if(mag.character.state.term.special.Car__Backward(ply.state))
			{
				if(mag.character.state.term.special.Car__Normal(ply.state))
				{
					Jump__Backward__Normal();
				}

				else
				{
					Jump__Backward__Turbo();
				}
			}
			
			// 초기 각도
			ply.Root_Position_Angle(0, mag.character.state.special.objects._car.sprite.body.angle.jump);
		}
			
		mag.sound.Play(_Sound._id.se.jump);
	}

	/// <summary>
	/// Ends the rising part of a jump: converts the jump state back into air idle or the matching
	/// operate state, keeping direction and turbo level.
	/// </summary>
	public void Jump__Fall()
	{
		// 점프중 컨트롤 제한
		if(ply.phy.speed.y > mag.character.state.standard.air._jump.speed.input_Out)
		{
			// Caps upward speed at input_Out. For example, speed.y 12 with input_Out 5 becomes 5.
			Set(ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.input_Out);
		}
		
		// 점프중 조작
		if(mag.character.state.term.special.Car__Jump__Idle(ply.state))
		{
			Idle__Air();
		}

		else if(mag.character.state.term.special.Car__Forward(ply.state))
		{
			if(mag.character.state.term.special.Car__Normal(ply.state))
			{
				Operate__Forward__Normal();
			}
			
			else
			{
				Operate__Forward__Turbo();
			}
		}
		
		else if(mag.character.state.term.special.Car__Backward(ply.state))
		{
			if(mag.character.state.term.special.Car__Normal(ply.state))
			{
				Operate__Backward__Normal();
			}
			
			else
			{
				Operate__Backward__Turbo();
			}
		}
		
		ply.Root_Angle(MyExtension.Half(mag.character.state.special.objects._car.sprite.body.angle.jump));
	}

	/// <summary>
	/// There is no Update__Angle here, so the tilt set by Jump and Jump__Fall holds while a jump
	/// state lasts.
	/// </summary>
	public void Jump__Update()
	{
		Update__Standard();
		Update__Shake();
		Update__Sound();
	}

	void Jump__Idle()
	{
		if(mag.character.state.term.special.Car__Side(ply.state))
		{
			Side__Jump__Idle();
		}

		else if(mag.character.state.term.special.Car__Standard(ply.state))
		{
			Standard__Jump__Idle();
		}
		
		State__Car__Idle();
		Sound(mag.character.state.special.objects._car.sound.idle);
	}

	void Side__Jump__Idle()
	{
		state._Set(mag.character.state._id.car.side.jump.idle);
	}

	void Standard__Jump__Idle()
	{
		state._Set(mag.character.state._id.car.standard.jump.idle);
	}

	void Jump__Forward__Normal()
	{
		if(mag.character.state.term.special.Car__Side(ply.state))
		{
			Side__Jump__Forward__Normal();
		}

		else if(mag.character.state.term.special.Car__Standard(ply.state))
		{
			Standard__Jump__Normal();
		}
		
		State__Car__Normal();
		Sound(mag.character.state.special.objects._car.sound.normal);
	}

	void Side__Jump__Forward__Normal()
	{
		state._Set(mag.character.state._id.car.side.jump.forward.normal);
	}
	
	void Jump__Forward__Turbo()
	{
		if(mag.character.state.term.special.Car__Side(ply.state))
		{
			Side__Jump__Forward__Turbo();
		}

		else if(mag.character.state.term.special.Car__Standard(ply.state))
		{
			Standard__Jump__Turbo();
		}
		
		State__Car__Turbo();
		Sound(mag.character.state.special.objects._car.sound.turbo);
	}

	void Side__Jump__Forward__Turbo()
	{
		state._Set(mag.character.state._id.car.side.jump.forward.turbo);
	}


	/// <summary>
	/// Like the backward operate method, the standard view reuses its single jump-normal id here.
	/// </summary>
	void Jump__Backward__Normal()
	{
		if(mag.character.state.term.special.Car__Side(ply.state))
		{
			Side__Jump__Backward__Normal();
		}

		else if(mag.character.state.term.special.Car__Standard(ply.state))
		{
			Standard__Jump__Normal();
		}
		
		State__Car__Normal();
		Sound(mag.character.state.special.objects._car.sound.normal);
	}

	void Side__Jump__Backward__Normal()
	{
		state._Set(mag.character.state._id.car.side.jump.backward.normal);
	}
	
	void Jump__Backward__Turbo()
	{
		if(mag.character.state.term.special.Car__Side(ply.state))
		{
			Side__Jump__Backward__Turbo();
		}

		else if(mag.character.state.term.special.Car__Standard(ply.state))
		{
			Standard__Jump__Turbo();
		}
		
		State__Car__Turbo();
		Sound(mag.character.state.special.objects._car.sound.turbo);
	}

	void Side__Jump__Backward__Turbo()
	{
		state._Set(mag.character.state._id.car.side.jump.backward.turbo);
	}

	void Standard__Jump__Normal()
	{
		state._Set(mag.character.state._id.car.standard.jump.normal);
	}

	void Standard__Jump__Turbo()
	{
		state._Set(mag.character.state._id.car.standard.jump.turbo);
	}
}
