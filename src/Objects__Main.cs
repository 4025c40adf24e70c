/*
 * Controls one world entity: a carried or thrown object, an animal or a bullet. Each lifecycle,
 * state and per-frame call is routed to the kind-specific component whose mag.objects.term check
 * matches kind_Id. Init places the entity on a horizontally wrapping tile grid and can save it and
 * play a spawn effect, while Init__Bullet starts from a world position and does neither. The
 * shared phy record is passed by ref through the mag.physics steps. The physics steps leave their
 * result in phy.position.world_End, which Physics_Check copies into phy.position.world.
 * position_Save_Timer grows while the entity is displayed and gates when Position_Save writes the
 * tile position to data. The _parent fields link the entity to the player or a guest, whose
 * position and direction Parent_Transform copies.
 */
using UnityEngine;

public class Objects__Main : MyBehaviour
{
	public Manager mag;
	/// <summary>
	/// Kind-specific components: each dispatcher below calls only the one whose term check matches
	/// kind_Id, so only that one is reached for a given entity.
	/// </summary>
	public Objects__Ball ball;
	public Objects__Square square;
	public Objects__Bicycle bicycle;
	public Objects__Motorcycle motorcycle;
	public Objects__Car car;
	public Objects__Hen hen;
	public Objects__Chickren chickren;
	public Objects__Duck duck;
	public Objects__Duckling duckling;
	public Objects__Horse horse;
	public Objects__Sparrow sparrow;
	public Objects__Fish fish;
	public Objects__Turtle turtle;
	public Objects__Crab crab;
	public Objects__Bullet bullet;
	public GameObject root;
	public GameObject pivot;
	/// <summary>
	/// _Sprites_Scale indexes this array with indices of sprites, so it must be at least as long as
	/// sprites.
	/// </summary>
	public GameObject[] objs;
	public UISprite[] sprites;
	/// <summary>
	/// Derived from the kind in Init and used as the key for data saves and removals; Init__Bullet
	/// never sets it.
	/// </summary>
	[System.NonSerialized] public int tile_Id;
	[System.NonSerialized] public int kind_Id;
	[System.NonSerialized] public int object_Id;
	[System.NonSerialized] public bool is_Display;
	/// <summary>
	/// Compared with ids from mag.objects.__state and bullet.states; Term_Update treats any value
	/// above the standard id as needing updates.
	/// </summary>
	[System.NonSerialized] public int state;
	/// <summary>
	/// Sized to match sprites in both Init and Init__Bullet; its entries are not filled here.
	/// </summary>
	[System.NonSerialized] public string[] sprite_Names;
	/// <summary>
	/// Written by ref inside mag.objects.Term__Display.
	/// </summary>
	[System.NonSerialized] public Vector2 position_Display;
	/// <summary>
	/// Counts seconds while the entity is displayed and stops growing once it reaches
	/// position_Save_Time; reset to zero only after a real save.
	/// </summary>
	float position_Save_Timer;
	public _Parent _parent = new _Parent();
	[System.NonSerialized] public int display_Offset = 10;
	public _Physics _physics = new _Physics();
	/// <summary>
	/// Physics record passed by ref to mag.physics, holding positions for each timing step (prev,
	/// check, new, end), speeds, contacts and the tiles found around the entity.
	/// </summary>
	public Physics__Manager.Physics phy = new Physics__Manager.Physics();
	public _Effect _effect = new _Effect();

	/// <summary>
	/// Order matters: ids first, then the kind component, then position, then either the start
	/// offset or the spawn effect, chosen by Is_Effect, plus an optional save.
	/// </summary>
	public void Init(int Kind_Id, int Object_Id, Vector2 Position, int Direction, bool Is_Data_Add = true, bool Is_Effect = true)
	{
		// 1.Init
		mag.converter.Kind_Id__To__Tile_Id(Kind_Id, ref tile_Id);
		Set(ref kind_Id, Kind_Id);
		Set(ref object_Id, Object_Id);
		sprite_Names = new string[sprites.Length];

		// 2.Objects
		Init_(kind_Id, Direction);

		// 3.Position
		Set(ref phy.position.tile, Position);
		// Tile x is wrapped to the world width, then the world position is derived from tile plus
		// the shared init offset and wrapped again with the width converted by the same
		// MyExtension.TPS call, so both wraps use matching units.
		Vector_Loop(ref phy.position.tile, mag.tile.world_Size.width);
		phy.position.world = MyExtension.TPS(phy.position.tile + mag.objects._position.init_Offset);
		Vector_Loop(ref phy.position.world, MyExtension.TPS(mag.tile.world_Size.width));

		// 4.Position Offset
		if (Is_Effect == false)
		{
			// Only when no spawn effect plays does the physics start offset get applied; the two
			// branches cannot both run.
			mag.physics.State_Start_Position_Offset(ref phy, 1);
		}

		// 5.Data
		if (Is_Data_Add == true)
		{
			// Object_Id here equals object_Id, which was set from it in step 1.
			mag.data.write.Objects__Save(Object_Id, tile_Id, phy.position.tile, phy.direction);
		}

		// 6.Effect
		if (Is_Effect == true)
		{
			Init__Effect(kind_Id);
		}
	}
	/// <summary>
	/// The Object branch is checked before the Animal branch; a kind matching neither, such as a
	/// bullet, gets no component Init here.
	/// </summary>
	void Init_(int Kind_Id, int Direction)
	{
		if (mag.objects.term.Object(Kind_Id) == true)
		{
			if (mag.objects.term.Ball(Kind_Id) == true) { ball.Init(Direction); }
			else if (mag.objects.term.Square(Kind_Id) == true) { square.Init(Direction); }
			else if (mag.objects.term.Bicycle(Kind_Id) == true) { bicycle.Init(Direction); }
			else if (mag.objects.term.Motorcycle(Kind_Id) == true) { motorcycle.Init(Direction); }
			else if (mag.objects.term.Car(Kind_Id) == true) { car.Init(Direction); }
		}
		else if (mag.objects.term.Animal(Kind_Id) == true)
		{
			if (mag.objects.term.Hen(Kind_Id) == true) { hen.Init(Direction); }
			else if (mag.objects.term.Chickren(Kind_Id) == true) { chickren.Init(Direction); }
			else if (mag.objects.term.Duck(Kind_Id) == true) { duck.Init(Direction); }
			else if (mag.objects.term.Duckling(Kind_Id) == true) { duckling.Init(Direction); }
			else if (mag.objects.term.Horse(Kind_Id) == true) { horse.Init(Direction); }
			else if (mag.objects.term.Sparrow(Kind_Id) == true) { sparrow.Init(Direction); }
			else if (mag.objects.term.Fish(Kind_Id) == true) { fish.Init(Direction); }
			else if (mag.objects.term.Turtle(Kind_Id) == true) { turtle.Init(Direction); }
			else if (mag.objects.term.Crab(Kind_Id) == true) { crab.Init(Direction); }
		}
	}
	/// <summary>
	/// Hen and duck run their own spawn effect; every other listed kind uses the shared one.
	/// </summary>
	void Init__Effect(int Kind_Id)
	{
		if (mag.objects.term.Object(Kind_Id) == true)
		{
			if (mag.objects.term.Ball(Kind_Id) == true) { Init__Effect__Common(); }
			else if (mag.objects.term.Square(Kind_Id) == true) { Init__Effect__Common(); }
			else if (mag.objects.term.Bicycle(Kind_Id) == true) { Init__Effect__Common(); }
			else if (mag.objects.term.Motorcycle(Kind_Id) == true) { Init__Effect__Common(); }
			else if (mag.objects.term.Car(Kind_Id) == true) { Init__Effect__Common(); }
		}
		else if (mag.objects.term.Animal(Kind_Id) == true)
		{
			if (mag.objects.term.Hen(Kind_Id) == true) { hen.Init__Effect(); }
			else if (mag.objects.term.Chickren(Kind_Id) == true) { Init__Effect__Common(); }
			else if (mag.objects.term.Duck(Kind_Id) == true) { duck.Init__Effect(); }
			else if (mag.objects.term.Duckling(Kind_Id) == true) { Init__Effect__Common(); }
			else if (mag.objects.term.Horse(Kind_Id) == true) { Init__Effect__Common(); }
			else if (mag.objects.term.Sparrow(Kind_Id) == true) { Init__Effect__Common(); }
			else if (mag.objects.term.Fish(Kind_Id) == true) { Init__Effect__Common(); }
			else if (mag.objects.term.Turtle(Kind_Id) == true) { Init__Effect__Common(); }
			else if (mag.objects.term.Crab(Kind_Id) == true) { Init__Effect__Common(); }
		}
	}
	/// <summary>
	/// The visual appears only when on camera, through Effect_Self; the sound call passes the
	/// position and offset to mag.sound.Play.
	/// </summary>
	void Init__Effect__Common()
	{
		// Effect
		Effect_Self();

		// Sound
		Sound_Play(_Sound._id.se.tile_Add);
	}

	/// <summary>
	/// Unlike Init, this does no tile id conversion, no data save and no spawn effect; the tile
	/// position is derived from the wrapped world position.
	/// </summary>
	public void Init__Bullet(int Kind_Id, int Object_Id, Vector2 Position, int Angle, int Speed, string Parent = "", int Bullet_Id = 0)
	{
		// 1.Init
		Set(ref kind_Id, Kind_Id);
		Set(ref object_Id, Object_Id);
		sprite_Names = new string[sprites.Length];

		// 2.Objects
		Init__Bullet__Objects(kind_Id, Angle, Speed, Parent, Bullet_Id);

		// 3.Position
		phy.position.world = Position;
		Vector_Loop(ref phy.position.world, MyExtension.TPS(mag.tile.world_Size.width));
		phy.position.tile = mag.converter.Position__World__To__Tile_World(phy.position.world);
	}
	void Init__Bullet__Objects(int Kind_Id, int Angle, int Speed, string Parent = "", int Bullet_Id = 0)
	{
		// Only Laser kinds initialize the bullet component; other kinds just keep the ids and
		// position.
		if (mag.objects.term.Laser(Kind_Id) == true)
		{
			bullet.Init(Kind_Id, Angle, Speed, Parent, Bullet_Id);
		}
	}

	/// <summary>
	/// Kind hooks run first, then Destroy, which Unity defers to the end of the frame, so the data
	/// removal below still runs. The removal is written only when the kind's data flag is set.
	/// </summary>
	public void Remove()
	{
		Remove__Objects(kind_Id);
		Destroy(gameObject);

		// 데이터 저장 여부
		if (_Objects.objects[kind_Id].data == true)
		{
			mag.data.write.Objects__Remove(object_Id, tile_Id);
		}
	}
	/// <summary>
	/// Objects and animals all share Remove__Common; Other kinds go to Remove__Temp, which queues
	/// the removal instead of playing effects.
	/// </summary>
	void Remove__Objects(int Kind_Id)
	{
		if (mag.objects.term.Object(Kind_Id) == true)
		{
			if (mag.objects.term.Ball(Kind_Id) == true) { Remove__Common(); }
			else if (mag.objects.term.Square(Kind_Id) == true) { Remove__Common(); }
			else if (mag.objects.term.Bicycle(Kind_Id) == true) { Remove__Common(); }
			else if (mag.objects.term.Motorcycle(Kind_Id) == true) { Remove__Common(); }
			else if (mag.objects.term.Car(Kind_Id) == true) { Remove__Common(); }
		}
		else if (mag.objects.term.Animal(Kind_Id) == true)
		{
			if (mag.objects.term.Hen(Kind_Id) == true) { Remove__Common(); }
			else if (mag.objects.term.Chickren(Kind_Id) == true) { Remove__Common(); }
			else if (mag.objects.term.Duck(Kind_Id) == true) { Remove__Common(); }
			else if (mag.objects.term.Duckling(Kind_Id) == true) { Remove__Common(); }
			else if (mag.objects.term.Horse(Kind_Id) == true) { Remove__Common(); }
			else if (mag.objects.term.Sparrow(Kind_Id) == true) { Remove__Common(); }
			else if (mag.objects.term.Fish(Kind_Id) == true) { Remove__Common(); }
			else if (mag.objects.term.Turtle(Kind_Id) == true) { Remove__Common(); }
			else if (mag.objects.term.Crab(Kind_Id) == true) { Remove__Common(); }
		}
		else if (mag.objects.term.Other(Kind_Id) == true)
		{
			Remove__Temp();
		}
	}
	void Remove__Common()
	{
		// 정보
		Set(ref state, mag.objects.__state._id.remove);

		// Effect
		Effect_Self();

		// Sound
		Sound_Play(_Sound._id.se.tile_Remove);
	}
	/// <summary>
	/// Marks the entity removed and adds its kind and id to mag.objects.removes_All for the update
	/// pass to handle.
	/// </summary>
	void Remove__Temp()
	{
		// 정보
		Set(ref state, mag.objects.__state._id.remove);

		// Update 갱신
		mag.objects.Remove_Update_Add(ref mag.objects.removes_All, kind_Id, object_Id);
	}

	/// <summary>
	/// Shows the pivot, faces right, sets the carry state, runs the kind hook, then makes the next
	/// Position_Save call due at once.
	/// </summary>
	public void State__Carry()
	{
		// Display
		True(pivot);
		Direction_Set(right);

		// Objects
		Set(ref state, mag.objects.__state._id.carry);
		if (mag.objects.term.Object(kind_Id) == true)
		{
			if (mag.objects.term.Ball(kind_Id) == true) { ball.State_Carry(); }
			else if (mag.objects.term.Square(kind_Id) == true) { square.State_Carry(); }
			else if (mag.objects.term.Bicycle(kind_Id) == true) { bicycle.State_Carry(); }
			else if (mag.objects.term.Motorcycle(kind_Id) == true) { motorcycle.State_Carry(); }
			else if (mag.objects.term.Car(kind_Id) == true) { car.State_Carry(); }
		}
		else if (mag.objects.term.Animal(kind_Id) == true)
		{
			if (mag.objects.term.Hen(kind_Id) == true) { hen.State_Carry(); }
			else if (mag.objects.term.Chickren(kind_Id) == true) { chickren.State_Carry(); }
			else if (mag.objects.term.Duck(kind_Id) == true) { duck.State_Carry(); }
			else if (mag.objects.term.Duckling(kind_Id) == true) { duckling.State__Carry(); }
			else if (mag.objects.term.Horse(kind_Id) == true) { horse.State__Carry(); }
			else if (mag.objects.term.Sparrow(kind_Id) == true) { sparrow.State_Carry(); }
			else if (mag.objects.term.Fish(kind_Id) == true) { fish.State_Carry(); }
			else if (mag.objects.term.Turtle(kind_Id) == true) { turtle.State_Carry(); }
			else if (mag.objects.term.Crab(kind_Id) == true) { crab.State_Carry(); }
		}

		// Save
		Position_Save_Now();
	}
	/// <summary>
	/// Detaches from the parent, faces the given direction, stops both speed and accumulated speed,
	/// and snaps to the bottom offset before the kind hook runs. This method does not change state
	/// itself.
	/// </summary>
	public void State__Pick_Down(int Direction)
	{
		// Parent
		Set(ref _parent.name, string.Empty);
		Zero(ref _parent.id);

		// Direction
		Direction_Set(Direction);

		// Speed
		Speed_Zero();
		Speed_Add_Zero();

		// Position
		mag.physics.Position_Bottom_Offset(ref phy);

		// Objects
		if (mag.objects.term.Object(kind_Id) == true)
		{
			if (mag.objects.term.Ball(kind_Id) == true) { ball.State_Pick_Down(); }
			else if (mag.objects.term.Square(kind_Id) == true) { square.State_Pick_Down(); }
			else if (mag.objects.term.Bicycle(kind_Id) == true) { bicycle.State_Pick_Down(); }
			else if (mag.objects.term.Motorcycle(kind_Id) == true) { motorcycle.State_Pick_Down(); }
			else if (mag.objects.term.Car(kind_Id) == true) { car.State_Pick_Down(); }
		}
		else if (mag.objects.term.Animal(kind_Id) == true)
		{
			if (mag.objects.term.Hen(kind_Id) == true) { hen.State_Pick_Down(); }
			else if (mag.objects.term.Chickren(kind_Id) == true) { chickren.State_Pick_Down(); }
			else if (mag.objects.term.Duck(kind_Id) == true) { duck.State_Pick_Down(); }
			else if (mag.objects.term.Duckling(kind_Id) == true) { duckling.State__Pick_Down(); }
			else if (mag.objects.term.Horse(kind_Id) == true) { horse.State__Pick_Down(); }
			else if (mag.objects.term.Sparrow(kind_Id) == true) { sparrow.State_Pick_Down(); }
			else if (mag.objects.term.Fish(kind_Id) == true) { fish.State_Pick_Down(); }
			else if (mag.objects.term.Turtle(kind_Id) == true) { turtle.State_Pick_Down(); }
			else if (mag.objects.term.Crab(kind_Id) == true) { crab.State_Pick_Down(); }
		}

		// Save
		Position_Save_Now();
	}
	/// <summary>
	/// Same detach as State__Pick_Down, but speeds are kept; the State argument reaches only the
	/// turtle hook.
	/// </summary>
	public void State__Throw(int Direction, int State)
	{
		// Parent
		Set(ref _parent.name, string.Empty);
		Zero(ref _parent.id);

		// Direction
		Direction_Set(Direction);

		// Objects
		if (mag.objects.term.Object(kind_Id) == true)
		{
			if (mag.objects.term.Ball(kind_Id) == true) { ball.State_Throw(); }
			else if (mag.objects.term.Square(kind_Id) == true) { square.State_Throw(); }
			else if (mag.objects.term.Bicycle(kind_Id) == true) { bicycle.State_Throw(); }
			else if (mag.objects.term.Motorcycle(kind_Id) == true) { motorcycle.State_Throw(); }
			else if (mag.objects.term.Car(kind_Id) == true) { car.State_Throw(); }
		}
		else if (mag.objects.term.Animal(kind_Id) == true)
		{
			if (mag.objects.term.Hen(kind_Id) == true) { hen.State_Throw(); }
			else if (mag.objects.term.Chickren(kind_Id) == true) { chickren.State_Throw(); }
			else if (mag.objects.term.Duck(kind_Id) == true) { duck.State_Throw(); }
			else if (mag.objects.term.Duckling(kind_Id) == true) { duckling.State__Throw(); }
			else if (mag.objects.term.Horse(kind_Id) == true) { horse.State__Throw(); }
			else if (mag.objects.term.Sparrow(kind_Id) == true) { sparrow.State_Throw(); }
			else if (mag.objects.term.Fish(kind_Id) == true) { fish.State_Throw(); }
			else if (mag.objects.term.Turtle(kind_Id) == true) { turtle.State_Throw(State); }
			else if (mag.objects.term.Crab(kind_Id) == true) { crab.State_Throw(); }
		}

		// Save
		Position_Save_Now();
	}
	/// <summary>
	/// Every kind gets the ride state and display changes, but only the bicycle has a ride hook.
	/// </summary>
	public void State__Ride()
	{
		// Display
		True(pivot);
		Direction_Set(right);

		// Object
		Set(ref state, mag.objects.__state._id.ride);
		if (mag.objects.term.Object(kind_Id) == true)
		{
			if (mag.objects.term.Bicycle(kind_Id) == true) { bicycle.State_Ride(); }
		}

		// Save
		Position_Save_Now();
	}
	/// <summary>
	/// True only when the kind's config allows slash bounce, it is a bullet in the standard or
	/// disappear state, and its accumulated x speed points against Direction. Example: Direction
	/// right with add.x = -3 gives true, and add.x = 2 gives false. Any Direction other than right
	/// or left gives false.
	/// </summary>
	public bool Term__State__Bounce(int Direction)
	{
		if (_Objects.objects[kind_Id].state.slash.bounce == true)
		{
			if (mag.objects.term.Bullet(kind_Id) == true)
			{
				if (state == bullet.states.id.standard || state == bullet.states.id.disappear)
				{
					if (Direction == right)
					{
						if (phy.speed.add.x < 0f)
						{
							return true;
						}
					}
					else if (Direction == left)
					{
						if (phy.speed.add.x > 0f) { return true; }
					}
				}
			}
		}

		return false;
	}
	public void State__Bounce__Send(string Parent, int Id, int Direction)
	{
		if (mag.objects.term.Bullet(kind_Id) == true)
		{
			bullet.State_Bounce_Send(Parent, Id, Direction);
		}
	}
	public void State__Bounce(string Parent, int Id, Vector2 Position, int Angle, int Speed)
	{
		if (mag.objects.term.Bullet(kind_Id) == true)
		{
			bullet.State_Bounce(Parent, Id, Position, Angle, Speed);
		}
	}
	public void State__Counteract()
	{
		if (mag.objects.term.Bullet(kind_Id) == true)
		{
			bullet.State_Counteract();
		}
	}
	/// <summary>
	/// True only for bullets in their remove-countdown state.
	/// </summary>
	public bool Term__State__Remove__Countdown()
	{
		if (mag.objects.term.Bullet(kind_Id) == true)
		{
			if (state == bullet.states.id.remove_Countdown)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Per-frame dispatch; among Other kinds only bullets have an update.
	/// </summary>
	public void _Update()
	{
		if (mag.objects.term.Object(kind_Id) == true)
		{
			if (mag.objects.term.Ball(kind_Id) == true) { ball._Update(); }
			else if (mag.objects.term.Square(kind_Id) == true) { square._Update(); }
			else if (mag.objects.term.Bicycle(kind_Id) == true) { bicycle._Update(); }
			else if (mag.objects.term.Motorcycle(kind_Id) == true) { motorcycle._Update(); }
			else if (mag.objects.term.Car(kind_Id) == true) { car._Update(); }
		}
		else if (mag.objects.term.Animal(kind_Id) == true)
		{
			if (mag.objects.term.Hen(kind_Id) == true) { hen._Update(); }
			else if (mag.objects.term.Chickren(kind_Id) == true) { chickren._Update(); }
			else if (mag.objects.term.Duck(kind_Id) == true) { duck._Update(); }
			else if (mag.objects.term.Duckling(kind_Id) == true) { duckling._Update(); }
			else if (mag.objects.term.Horse(kind_Id) == true) { horse._Update(); }
			else if (mag.objects.term.Sparrow(kind_Id) == true) { sparrow._Update(); }
			else if (mag.objects.term.Fish(kind_Id) == true) { fish._Update(); }
			else if (mag.objects.term.Turtle(kind_Id) == true) { turtle._Update(); }
			else if (mag.objects.term.Crab(kind_Id) == true) { crab._Update(); }
		}
		else if (mag.objects.term.Other(kind_Id) == true)
		{
			if (mag.objects.term.Bullet(kind_Id) == true) { bullet._Update(); }
		}
	}

	/// <summary>
	/// Converts world to tile coordinates by floor division by _Tile.pixel_Size. For example, a y
	/// just below 3 * pixel_Size floors to 2. x is wrapped with X__Loop, and a y outside the
	/// world's vertical range is never saved.
	/// </summary>
	public void Position_Save(bool Is_Parent = false)
	{
		// 1.조건 참?
		if (Term_Position_Save(Is_Parent))
		{
			// 2.계산
			int _X = mag.tile.X__Loop(Mathf.FloorToInt(phy.position.world.x / _Tile.pixel_Size));
			int _Y = Mathf.FloorToInt(phy.position.world.y / _Tile.pixel_Size);

			// 3.변경?
			if (mag.tile.Inside__World__Y(_Y))
			{
				Vector2 temp = new Vector2(_X, _Y);
				// A save happens only when the tile changes. Since the timer is reset only here,
				// once the save is due it stays due, and the check repeats on every call until the
				// tile changes.
				if (phy.position.tile != temp)
				{
					// 4.저장
					phy.position.tile = temp;
					mag.data.write.Objects__Save(object_Id, tile_Id, phy.position.tile, phy.direction);
					Zero(ref position_Save_Timer);
				}
			}
		}
	}
	/// <summary>
	/// A parent-driven call skips the timer; otherwise the accumulated display time must reach
	/// position_Save_Time.
	/// </summary>
	bool Term_Position_Save(bool Is_Parent = false)
	{
		if (Is_Parent == true)
		{
			return true;
		}
		else
		{
			if (position_Save_Timer >= mag.objects.position_Save_Time)
			{
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Does not save; it fills the timer so the next Position_Save call with a tile change writes
	/// at once.
	/// </summary>
	public void Position_Save_Now()
	{
		Set(ref position_Save_Timer, mag.objects.position_Save_Time);
	}
	public void Display_Outside_Check_Remove()
	{
		mag.objects.Display_Outside_Check_Remove(kind_Id, object_Id);
	}
	/// <summary>
	/// Copies the parent's position and direction, then saves without waiting for the timer.
	/// </summary>
	public void Parent_Transform()
	{
		Set(ref phy.position.world, Parent_Position());
		Set(ref phy.direction, Parent_Direction());
		Position_Save(true);
	}
	/// <summary>
	/// Falls back to the entity's own position when the parent is not the player and has no guest.
	/// </summary>
	Vector2 Parent_Position()
	{
		Vector2 temp = phy.position.world;
		if (_parent.type == mag.objects._parent.type.player)
		{
			Set(ref temp, mag.player.phy.position.world);
		}
		else if (_parent.guest != null)
		{
			Set(ref temp, _parent.guest.phy.position.world);
		}
		return temp;
	}
	/// <summary>
	/// Same fallback rule as Parent_Position, applied to the direction.
	/// </summary>
	int Parent_Direction()
	{
		int temp = phy.direction;
		if (_parent.type == mag.objects._parent.type.player)
		{
			Set(ref temp, mag.player.phy.direction);
		}
		else if (_parent.guest != null)
		{
			Set(ref temp, _parent.guest.phy.direction);
		}
		return temp;
	}

	public bool Term_Update()
	{
		if (state > mag.objects.__state._id.standard)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// The save timer advances only for kinds whose data flag is set, and only while displayed. It
	/// stops once at or above position_Save_Time, so it may overshoot by one frame's deltaTime.
	/// </summary>
	public bool Term_Is_Display(bool Is_Parent = false)
	{
		if ( mag.objects.Term__Display(phy, ref position_Display, display_Offset, root, pivot, Is_Parent) == true)
		{
			// Save
			if (_Objects.objects[kind_Id].data == true)
			{
				if (position_Save_Timer < mag.objects.position_Save_Time)
				{
					position_Save_Timer += Time.deltaTime;
				}
			}

			return true;
		}
		return false;
	}
	public bool Term_Carry()
	{
		if (state == mag.objects.__state._id.carry) { return true; }
		return false;
	}
	public bool Term_Parent_Self()
	{
		// The parent counts as local when its name matches the Photon player name or the local
		// network id.
		if (_parent.name == PhotonNetwork.playerName) { return true; }
		else if (_parent.name == Global.multiplayer.beside.network_Id.self) { return true; }
		return false;
	}
	public void Parent_Clear()
	{
		// Here id is reset to -1, while the pick-down and throw paths zero it.
		Set(ref _parent.name, string.Empty);
		Set(ref _parent.id, -1);
	}
	public void _Sprites_Depth(int[] Depth)
	{
		Sprites_Depth(ref sprites, Depth);
	}
	public void _Sprites_Depth_Add(int Depth, int Start = 0, int End = 0)
	{
		Sprites_Depth_Add(ref sprites, Depth, Start, End);
	}
	public void _Sprite_Color(Color Color_1, int Start = 0)
	{
		// Each overload colors consecutive sprites starting at Start, so Start plus the number of
		// colors must not exceed sprites.Length.
		Sprite_Color(ref sprites[Start], Color_1);
	}
	public void _Sprite_Color(Color Color_1, Color Color_2, int Start = 0)
	{
		int temp = 0;
		Sprite_Color(ref sprites[Start + temp], Color_1); temp++;
		Sprite_Color(ref sprites[Start + temp], Color_2); temp++;
	}
	public void _Sprite_Color(Color Color_1, Color Color_2, Color Color_3, int Start = 0)
	{
		int temp = 0;
		Sprite_Color(ref sprites[Start + temp], Color_1); temp++;
		Sprite_Color(ref sprites[Start + temp], Color_2); temp++;
		Sprite_Color(ref sprites[Start + temp], Color_3); temp++;
	}
	public void _Sprite_Color(Color Color_1, Color Color_2, Color Color_3, Color Color_4, int Start = 0)
	{
		int temp = 0;
		Sprite_Color(ref sprites[Start + temp], Color_1); temp++;
		Sprite_Color(ref sprites[Start + temp], Color_2); temp++;
		Sprite_Color(ref sprites[Start + temp], Color_3); temp++;
		Sprite_Color(ref sprites[Start + temp], Color_4); temp++;
	}
	public void _Sprites_Color(Color Color_, int Start = 0, int End = 0)
	{
		Sprites_Color(ref sprites, Color_, Start, End);
	}

	public void _Sprites_Size(int Size)
	{
		Sprites_Size(ref sprites, Size, Size);
	}
	public void _Sprites_Size(Vector2 Size)
	{
		Sprites_Size(ref sprites, Size);
	}
	public void _Sprites_Width(int Size)
	{
		Sprites_Width(ref sprites, Size);
	}
	public void _Sprites_Height(int Size)
	{
		Sprites_Height(ref sprites, Size);
	}
	/// <summary>
	/// Applies the same scale to each entry of objs, one per sprite index.
	/// </summary>
	public void _Sprites_Scale(Vector2 Scale)
	{
		for (int i=0; i<sprites.Length; i++)
		{
			ScaleSet(objs[i], Scale);
		}
	}

	/// <summary>
	/// Any value other than right or left picks a random facing.
	/// </summary>
	public void Direction_Init(int Direction)
	{
		if (Direction == right || Direction == left)
		{
			Direction_Set(Direction);
		}
		else { Direction_Random(); }
	}
	/// <summary>
	/// Direction is used directly as the pivot's x scale, which mirrors the sprite;
	/// Position_Swim_Wall also uses it as a sign multiplier.
	/// </summary>
	public void Direction_Set(int Direction)
	{
		Set(ref phy.direction, Direction);
		ScaleSetX(pivot, phy.direction);
	}
	public void Direction_Change()
	{
		Set(ref phy.direction, MyExtension.Opposite(phy.direction));
		ScaleSetX(pivot, phy.direction);
	}
	public void Direction_Random()
	{
		// The int overload of Random.Range excludes the maximum, so this yields 0 or 1 with equal
		// chance.
		int temp = Random.Range(0, 2);
		if (temp == 0) { Set(ref phy.direction, right); }
		else { Set(ref phy.direction, left); }

		ScaleSetX(pivot, phy.direction);
	}

	public void Position_Water_In(float Offset = 0f)
	{
		// Places y on top of the bottom-lower tile found at the new timing: the tile row y + 1
		// converted to world units, plus Offset. For example, tile row 5 gives TPS(6) + Offset.
		float temp_Y = MyExtension.TPS(phy.tiles[mag.physics._timeing._new][mag.physics.tile.bottom.lower].list[0].y + 1) + Offset;
		PosSetY(ref phy.position.world, temp_Y);
	}
	public void Position_Water_Out()
	{
		// Same surface rule as Position_Water_In, but using the tiles from the prev timing.
		float temp_Y = MyExtension.TPS(phy.tiles[mag.physics._timeing.prev][mag.physics.tile.bottom.lower].list[0].y + 1);
		PosSetY(ref phy.position.world, temp_Y);
	}
	public void Position_Swim_Wall()
	{
		// Nudges the entity 0.1 world units back against its facing.
		PosSetX(ref phy.position.world, phy.position.world.x - 0.1f * phy.direction);
	}

	public void Speed_Zero()
	{
		Speed_Zero_X();
		Speed_Zero_Y();
	}
	public void Speed_Zero_X()
	{
		Zero(ref phy.speed.x);
	}
	public void Speed_Zero_Y()
	{
		Zero(ref phy.speed.y);
	}
	public void Speed_Add_Zero()
	{
		Zero(ref phy.speed.add.x);
		Zero(ref phy.speed.add.y);
	}
	/// <summary>
	/// Accumulates speed scaled by MyExtension.TiMe on each axis into speed.add; an axis with zero
	/// speed is skipped.
	/// </summary>
	public void Speed_Add_Timer()
	{
		// X
		if (phy.speed.x != 0f)
		{
			phy.speed.add.x += MyExtension.TiMe(phy.speed.x);
		}

		// Y
		if (phy.speed.y != 0f)
		{
			phy.speed.add.y += MyExtension.TiMe(phy.speed.y);
		}
	}
	/// <summary>
	/// Picks a random speed between the full Speed and the Min_Ratio fraction of it, signed by
	/// facing. Example: Speed 2, ratio 0.5 gives a value in [1, 2] facing right and in [-2, -1]
	/// facing left. Any other facing leaves Target unchanged.
	/// </summary>
	public void Speed_X_Swim_Set(ref float Target, float Speed, float Min_Ratio)
	{
		if (phy.direction == left)
		{
			Target = Random.Range(MyExtension.Opposite(Speed), MyExtension.Opposite(Speed) * Min_Ratio);
		}
		else if (phy.direction == right)
		{
			Target = Random.Range(Speed * Min_Ratio, Speed);
		}
	}
	/// <summary>
	/// Outside liquid, touching a ceiling but not the floor while moving up, the upward speed is
	/// replaced with Speed and true is returned.
	/// </summary>
	public bool Term__Speed_Y__Heading(float Speed)
	{
		if (mag.physics.Term_Contact_Liquid(phy) == false)
		{
			if (phy.contact.top == true && phy.contact.bottom == false)
			{
				if (phy.speed.y > 0f)
				{
					Set(ref phy.speed.y, Speed);
					return true;
				}
			}
		}
		return false;
	}
	public void Speed_Y_Grounding()
	{
		// Downward speed is zeroed on ground contact, except when the previous step was on a
		// conveyor moving down.
		if (phy.contact.bottom == true && phy.interact.conveyor.contacts[mag.physics._timeing.prev].down == false)
		{
			if (phy.speed.y < 0f) { Speed_Zero_Y(); }
		}
	}
	/// <summary>
	/// Branch order matters. First, free and fully inside liquid at top and bottom gives a random
	/// value in [-Speed, Speed]. Next, a ceiling contact or no liquid above gives a downward value
	/// in [-Speed*Offset, 0]. Last, a floor contact or no liquid below gives an upward value in [0,
	/// Speed*Offset]. The last two branches also zero y speed.
	/// </summary>
	public void Speed_Y_Dive_Set(ref float Target, float Speed, float Offset = 1f)
	{
		if (phy.contact.top == false && phy.contact.bottom == false
			&& phy.interact.liquid[mag.physics._interact.liquid.type.all].contacts[mag.physics._timeing._new].top == true
			&& phy.interact.liquid[mag.physics._interact.liquid.type.all].contacts[mag.physics._timeing._new].bottom == true)
		{
			Set(ref Target, Random.Range(MyExtension.Opposite(Speed), Speed));
		}
		else if (phy.contact.top == true || phy.interact.liquid[mag.physics._interact.liquid.type.all].contacts[mag.physics._timeing._new].top == false)
		{
			Zero(ref phy.speed.y);
			Set(ref Target, Random.Range(MyExtension.Opposite(Speed) * Offset, 0f));
		}
		else if (phy.contact.bottom == true || phy.interact.liquid[mag.physics._interact.liquid.type.all].contacts[mag.physics._timeing._new].bottom == false)
		{
			Zero(ref phy.speed.y);
			Set(ref Target, Random.Range(0f, Speed * Offset));
		}
	}

	/// <summary>
	/// Steps Speed toward Target by the time-scaled Accelerate, and the sign of Accelerate picks
	/// which limit check is made against Target. With Accelerate 0, Speed is reassigned unchanged.
	/// </summary>
	public void Speed_Accelerate(ref float Speed, float Target, float Accelerate)
	{
		if (Speed != Target)
		{
			float temp = Speed + MyExtension.TiMe(Accelerate);

			if (Accelerate > 0f)
			{
				Check_Limit_Bigger(ref temp, Target);
			}
			else if (Accelerate < 0f)
			{
				Check_Limit_Smaller(ref temp, Target);
			}

			Set(ref Speed, temp);
		}
	}

	/// <summary>
	/// Resets prev-step data, collects the tiles around the current world position for the prev
	/// timing, then reads conveyor state.
	/// </summary>
	public void Physics_Prev()
	{
		// clear
		mag.physics.Clear_Prev(ref phy);

		// margin
		mag.physics.Margin_Tiles_Get(ref phy, mag.physics._timeing.prev, phy.position.world);

		// conveyor
		mag.physics.Conveyor_Prev(ref phy);
	}
	/// <summary>
	/// Physics needs to run while accumulated speed is nonzero, a conveyor interaction ends, or a
	/// refresh was requested through Physics_Refresh_Now.
	/// </summary>
	public bool Term_Physics()
	{
		if (phy.speed.add.x != 0f || phy.speed.add.y != 0f || phy.interact.conveyor.is_End == true || phy.is_Refresh == true)
		{
			return true;
		}
		return false;
	}
	public void Physics_Prev_Liquid()
	{
		// Position
		mag.physics.Liquid(ref phy, mag.physics._timeing.prev);

		// Contact
		mag.physics.Liquid_Contact(ref phy);
	}
	public void Physics_Liquid_Speed_Offset()
	{
		mag.physics.Liquid_Speed_Offset(ref phy);
	}
	public void Physics_Speed_Limit()
	{
		mag.physics.Speed_Limit(ref phy);
	}
	public void Physics_Slope()
	{
		mag.physics.Slope(ref phy, true);
	}
	/// <summary>
	/// Border resolution is skipped during slope movement, and the bottom border is skipped while
	/// on a downward conveyor. The new position, its tiles and the liquid check always run. The
	/// result in world_End is then committed and the refresh flag is cleared.
	/// </summary>
	public void Physics_Check()
	{
		if (phy.slope.movement == false)
		{
			// clear
			mag.physics.Clear_Check(ref phy);

			// position
			mag.physics.Position_Check(ref phy);

			// y
			mag.physics.Margin_Tiles_Get(ref phy, mag.physics._timeing.check, phy.position.world_Check);
			mag.physics.Border_Left(ref phy);
			mag.physics.Border_Right(ref phy);
			mag.physics.Border_Top(ref phy);
			if (phy.interact.conveyor.contacts[mag.physics._timeing.prev].down == false)
			{
				mag.physics.Border_Bottom(ref phy);
			}
			mag.physics.Conveyor_Check(ref phy);
			mag.physics.Border_Conveyor(ref phy);
			mag.physics.Border_Conveyor_Offset(ref phy);
		}

		// position
		mag.physics.Position_New(ref phy);

		// x
		mag.physics.Margin_Tiles_Get(ref phy, mag.physics._timeing._new, phy.position.world_New);

		// check
		mag.physics.Liquid(ref phy, mag.physics._timeing._new);

		// 종료
		Set(ref phy.position.world, phy.position.world_End);
		False(ref phy.is_Refresh);
	}
	public void Physics_Friction()
	{
		mag.physics.Friction_Run(ref phy, _physics.friction);
	}
	public void Physics_Gravity()
	{
		mag.physics.Gravity_Run(ref phy, _physics.gravity, _physics.fall_limit);
	}
	public void Physics_Refresh_Now()
	{
		True(ref phy.is_Refresh);
	}
	public bool Term_Contact_Interact_Liquid()
	{
		// True for contact with either water or lava.
		if (phy.contact.interacts[_Tile.interact.liquid.water] == true || phy.contact.interacts[_Tile.interact.liquid.lava] == true)
		{
			return true;
		}
		return false;
	}
	public bool Term_New_Middle_Under_Water()
	{
		if (mag.physics.Term_Middle_Under_Water(phy, mag.physics._timeing._new) == true)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Restarts a timer at zero with a fixed duration; Timer_Random starts it at Timer_Set with a
	/// duration drawn from the float range [Min, Max].
	/// </summary>
	public void Timer_Set(ref float Timer, ref float Time, float Set_)
	{
		Zero(ref Timer);
		Set(ref Time, Set_);
	}
	public void Timer_Random(ref float Timer, ref float Time, float Min, float Max, float Timer_Set = 0f)
	{
		Set(ref Timer, Timer_Set);
		Set(ref Time, Random.Range(Min, Max));
	}

	/// <summary>
	/// The liquid type is reset between the two checks so the exit check never reuses the entry
	/// result. Leaving liquid also zeroes vertical speed.
	/// </summary>
	public void Objects_Liquid_Across()
	{
		int temp = 0;

		// In
		if (mag.physics.Term_Liquid_In(phy, ref temp) == true)
		{
			Effect_Liquid_In(temp);
		}

		// Out
		temp = 0;
		if (mag.physics.Term_Liquid_Out(phy, ref temp) == true)
		{
			Effect_Liquid_Out(temp);

			Zero(ref phy.speed.y);
		}
	}
	public void Effect_Self()
	{
		// The effect spawns only when the position is on camera, raised by the configured y
		// offset.
		if (mag.camera.Term__Display(phy.position.world, display_Offset_Standard) == true)
		{
			// X
			float _X = phy.position.world.x;

			// Y
			float _Y = phy.position.world.y + _effect.position_Y_Offset;

			Vector2 temp = new Vector2(_X, _Y);
			mag.effect._Set(mag.effect._id.tile.add, temp);
		}
	}
	/// <summary>
	/// Returns true whenever the physics reports an entry, even if Effect_Liquid_In then shows
	/// nothing.
	/// </summary>
	public bool Term_Effect_Liquid_In()
	{
		int temp = 0;
		if (mag.physics.Term_Liquid_In(phy, ref temp) == true)
		{
			Effect_Liquid_In(temp);
			return true;
		}
		return false;
	}
	public void Effect_Liquid_In(int Liquid_Type)
	{
		// The surface is the top of the middle-bottom-lower tile at the new timing. A splash is
		// shown only when the previous y was above it, meaning the entity came from above.
		int _Y = MyExtension.TPS(phy.tiles[mag.physics._timeing._new][mag.physics.tile.middle.bottom.lower].list[0].y + 1);
		if (phy.position.world_Prev.y > _Y)
		{
			Effect_Liquid_Across(_Y, Liquid_Type);
		}
	}
	public bool Term_Effect_Liquid_Out()
	{
		int temp = 0;
		if (mag.physics.Term_Liquid_Out(phy, ref temp) == true)
		{
			Effect_Liquid_Out(temp);
			return true;
		}
		return false;
	}
	public void Effect_Liquid_Out(int Liquid_Type)
	{
		// Uses the prev-timing tile, and splashes only when the previous y was below the surface.
		int _Y = MyExtension.TPS(phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.lower].list[0].y + 1);
		if (phy.position.world_Prev.y < _Y)
		{
			Effect_Liquid_Across(_Y, Liquid_Type);
		}
	}
	public void Effect_Liquid_Across(float Y, int Liquid_Type)
	{
		Vector2 pos = new Vector2(phy.position.world.x, Y);
		// Nothing is shown or played when off camera; the same sound call is used for entering and
		// leaving a given liquid type.
		if (mag.camera.Term__Display(pos, display_Offset_Standard) == true)
		{
			mag.effect.Set__Type(mag.effect._id.liquid.splash_Middle, pos, Liquid_Type);

			if (Liquid_Type == mag.physics._interact.liquid.type.water)
			{
				mag.sound.Water__Out();
			}
			else if (Liquid_Type == mag.physics._interact.liquid.type.lava)
			{
				mag.sound.Lava__In();
			}
		}
	}
	public void Sound_Play(int Id)
	{
		// Sound is positioned at the entity and uses the standard display offset.
		mag.sound.Play(Id, phy.position.world, display_Offset_Standard);
	}

	/// <summary>
	/// Parent link: type is compared with the player type, and otherwise guest supplies position
	/// and direction.
	/// </summary>
	public class _Parent
	{
		public int type;
		public string name;
		public int id;
		public Guest__Main guest;
	}
	/// <summary>
	/// Per-entity physics tuning; friction, gravity and fall_limit are passed to mag.physics.
	/// </summary>
	public class _Physics
	{
		public float friction;
		public float gravity;
		public float fall_limit;
		public float bounce_Min;
	}
	/// <summary>
	/// Vertical offset added to the spawn and removal effect position in Effect_Self.
	/// </summary>
	public class _Effect
	{
		public float position_Y_Offset;
	}
}
