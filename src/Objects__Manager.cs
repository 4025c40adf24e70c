/*
 * Keeps every spawned object in one list per kind id and is the single place where objects are
 * created, updated, found, hit and removed. Add and Add__Bullet pick a prefab, instantiate it
 * under root and append its Objects__Main to kinds[kind], so an object's index in that list is its
 * object id. The removal paths (direct, the per-tick queue in removes_Frame and the batch in
 * removes_All) shift later indices down, keeping those ids equal to list positions. In single
 * server mode objects leave the lists at once; otherwise a removal is only sent through
 * mag.multi.passage. Init must run before any other call, because every method indexes kinds.
 */
using System.Collections.Generic;
using UnityEngine;

public class Objects__Manager : MyBehaviour {
	public Manager mag;
	public Objects__Term term;

	public GameObject root;

	public GameObject prefab_Ball;
	public GameObject prefab_Square;
	public GameObject prefab_Bicycle;
	public GameObject prefab_Motorcycle;
	public GameObject prefab_Car;

	public GameObject prefab_Hen;
	public GameObject prefab_Chickren;
	public GameObject prefab_Duck;
	public GameObject prefab_Duckling;
	public GameObject prefab_Horse;
	public GameObject prefab_Sparrow;
	public GameObject prefab_Fish;
	public GameObject prefab_Turtle;
	public GameObject prefab_Crab;

	public GameObject prefab_Bullet;

	/// <summary>
	/// One entry per kind id, filled by Init__Kind; each holds the live objects of that kind in
	/// spawn order.
	/// </summary>
	public Kind[] kinds;

	public class Kind {
		public List<Objects__Main> objects = new List<Objects__Main>();
	}



	/// <summary>
	/// Init__Kind must come first because everything else indexes kinds; the other three calls only
	/// fill id fields through Order, each starting from its own counter at -1.
	/// </summary>
	public void Init() {
		Init__Kind();

		Init__State();
		Init__Parent();

		Player__Init();
	}

	#region Base
	private void Init__Kind() {
		// The kind id is used directly as the array index, so valid kind ids run from 0 to
		// _Objects.id.number - 1.
		kinds = new Kind[_Objects.id.number];

		for (int i = 0; i < kinds.Length; i++) {
			kinds[i] = new Kind();
		}
	}



	public readonly float position_Save_Time = 5.0f;

	public _Position _position = new _Position();

	public class _Position {
		public Vector2 init_Offset = new Vector2(0.5f, 0.0f);
	}



	public __State __state = new __State();

	/// <summary>
	/// State ids that Term__State_Parent compares against an object's state value to tell carried
	/// or ridden objects apart.
	/// </summary>
	public class __State {
		public _Id _id = new _Id();

		public class _Id {
			public int remove;

			public int carry;
			public int ride;
			public int standard;
		}
	}

	private void Init__State() {
		int id = -1;

		// Each Order call takes the shared counter id by ref, so the order of these calls decides
		// which value each state field gets.
		Order(ref id, ref __state._id.remove);

		Order(ref id, ref __state._id.carry);
		Order(ref id, ref __state._id.ride);
		// standard is not ordered on its own; it receives whatever value id holds after the three
		// Order calls above.
		Set(
			ref __state._id.standard, id);
	}



	[System.NonSerialized]
	public readonly int number_Limit = 50;
	#endregion



	#region Specification
	public _Parent _parent = new _Parent();

	public class _Parent {
		public Type type = new Type();

		public class Type {
			public int player;
			public int guest;
		}
	}

	private void Init__Parent() {
		int id = -1;

		Order(ref id, ref _parent.type.player);
		Order(ref id, ref _parent.type.guest);
	}



	public _Player _player = new _Player();

	public class _Player {
		public _Throw _throw = new _Throw();

		public class _Throw {
			public States states = new States();

			public class States {
				public int standard;
				public int front;
				public int down;
				public int up;
			}
		}
	}

	private void Player__Init() {
		int id = -1;

		Order(ref id, ref _player._throw.states.standard);
		Order(ref id, ref _player._throw.states.front);
		Order(ref id, ref _player._throw.states.down);
		Order(ref id, ref _player._throw.states.up);
	}



	public _Gacha_Ball _gacha_Ball = new _Gacha_Ball();

	public class _Gacha_Ball {
		/// <summary>
		/// speed_X is the upper bound of a random horizontal launch speed and speed_Y the fixed
		/// upward speed given to every gacha ball.
		/// </summary>
		public readonly float speed_X = 20.0f;
		public readonly float speed_Y = 100.0f;
	}
	#endregion



	#region Add

	/// <summary>
	/// Dispatches by kind: the object group is tested before the animal group, and a kind id that
	/// matches no branch spawns nothing. The optional flags are passed unchanged to the object's
	/// Init.
	/// </summary>
	public void Add(int Kind_Id, Vector2 Position, int Direction = 1, bool Is_Data_Add = true, bool Is_Effect = true) {
		if (term.Object(Kind_Id)) {
			if (term.Ball(Kind_Id)) {
				Add_(prefab_Ball, Kind_Id, Position, Direction, Is_Data_Add, Is_Effect);
			}
			else if (term.Square(Kind_Id)) {
				Add_(prefab_Square, Kind_Id, Position, Direction, Is_Data_Add, Is_Effect);
			}
			else if (term.Bicycle(Kind_Id)) {
				Add_(prefab_Bicycle, Kind_Id, Position, Direction, Is_Data_Add, Is_Effect);
			}
			else if (term.Motorcycle(Kind_Id)) {
				Add_(prefab_Motorcycle, Kind_Id, Position, Direction, Is_Data_Add, Is_Effect);
			}
			else if (term.Car(Kind_Id)) {
				Add_(prefab_Car, Kind_Id, Position, Direction, Is_Data_Add, Is_Effect);
			}
		}
		else if (term.Animal(Kind_Id)) {
			if (term.Hen(Kind_Id)) {
				Add_(prefab_Hen, Kind_Id, Position, Direction, Is_Data_Add, Is_Effect);
			}
			else if (term.Chickren(Kind_Id)) {
				Add_(prefab_Chickren, Kind_Id, Position, Direction, Is_Data_Add, Is_Effect);
			}
			else if (term.Duck(Kind_Id)) {
				Add_(prefab_Duck, Kind_Id, Position, Direction, Is_Data_Add, Is_Effect);
			}
			else if (term.Duckling(Kind_Id)) {
				Add_(prefab_Duckling, Kind_Id, Position, Direction, Is_Data_Add, Is_Effect);
			}
			else if (term.Horse(Kind_Id)) {
				Add_(prefab_Horse, Kind_Id, Position, Direction, Is_Data_Add, Is_Effect);
			}
			else if (term.Sparrow(Kind_Id)) {
				Add_(prefab_Sparrow, Kind_Id, Position, Direction, Is_Data_Add, Is_Effect);
			}
			else if (term.Fish(Kind_Id)) {
				Add_(prefab_Fish, Kind_Id, Position, Direction, Is_Data_Add, Is_Effect);
			}
			else if (term.Turtle(Kind_Id)) {
				Add_(prefab_Turtle, Kind_Id, Position, Direction, Is_Data_Add, Is_Effect);
			}
			else if (term.Crab(Kind_Id)) {
				Add_(prefab_Crab, Kind_Id, Position, Direction, Is_Data_Add, Is_Effect);
			}
		}
	}

	private void Add_(GameObject Prefab, int Kind_Id, Vector2 Position, int Direction, bool Is_Data_Add = true, bool Is_Effect = true) {
		GameObject Object = Instantiate(Prefab);

		Object.name = "Object";

		Parent(Object, root);
		ObjReset(Object);

		// The new component is appended, so it sits at the end of its kind's list; the index found
		// next is that last slot and is passed to Init as the object's id.
		kinds[Kind_Id].objects.Add(Object.GetComponent<Objects__Main>());

		int Id = Last(kinds[Kind_Id].objects.Count);

		// mag is assigned before Init is called on the new object.
		kinds[Kind_Id].objects[Id].mag = mag;

		kinds[Kind_Id].objects[Id].Init(Kind_Id, Id, Position, Direction, Is_Data_Add, Is_Effect);
	}



	public void Add_Gacha_Ball_Player
		(Vector2 Position, int Direction) {

		// Unity's integer Random.Range excludes its maximum, so the + 1 lets the black kind be
		// picked as well as every kind from red up.
		int Kind_Id = Random.Range(_Objects.id._object.gacha_Ball.red, _Objects.id._object.gacha_Ball.black + 1);

		// The float is truncated before the direction is applied; for example 13.7 becomes 13, and
		// with Direction -1 the ball gets -13.
		int Speed_X = (int)Random.Range(0.0f, _gacha_Ball.speed_X) * Direction;

		// The ball is spawned locally and the same kind, position and speed are then sent through
		// the multiplayer passage, so each side can spawn it with matching values.
		Add_Gacha_Ball(Kind_Id, Position, Speed_X);

		mag.multi.passage.Objects_Add_Gacha_Ball(Kind_Id, Position, Speed_X);
	}

	public void Add_Gacha_Ball
		(int Kind_Id, Vector2 Position, int Speed_X) {

		// The position is truncated to whole units, and the ball is added with direction 0 and the
		// effect flag off.
		Add(Kind_Id, new Vector2(
			(int)Position.x, 
			(int)Position.y), 
			0, true, false);

		// Add appended the ball at the end of the list, so Count - 1 is its index; the check
		// covers a kind id that spawned nothing.
		if (kinds[Kind_Id].objects.Count > 0) {
			int Id = kinds[Kind_Id].objects.Count - 1;

			Set(ref kinds[Kind_Id].objects[Id].phy.speed.x, (float)Speed_X);
			Set(ref kinds[Kind_Id].objects[Id].phy.speed.y, _gacha_Ball.speed_Y);
		}

		mag.sound.Play(_Sound._id.se.gacha, MyExtension.TPS(Position), display_Offset_Standard);
	}



	/// <summary>
	/// Only laser kinds spawn a bullet; any other kind id is ignored. Parent and Bullet_Id are
	/// passed to Init__Bullet.
	/// </summary>
	public void Add__Bullet(int Kind_Id, Vector2 Position, int Angle, int Speed, string Parent = "", int Bullet_Id = 0) {
		if (term.Laser(Kind_Id)) {
			Add__Bullet_(prefab_Bullet, Kind_Id, Position, Angle, Speed, Parent, Bullet_Id);
		}
	}

	private void Add__Bullet_(GameObject Prefab, int Kind_Id, Vector2 Position, int Angle, int Speed, string Parent_ = "", int Bullet_Id = 0) {
		GameObject Object = Instantiate(Prefab);

		Object.name = "Object";

		Parent(Object, root);
		ObjReset(Object);

		kinds[Kind_Id].objects.Add(Object.GetComponent<Objects__Main>());

		int Id = Last(kinds[Kind_Id].objects.Count);

		kinds[Kind_Id].objects[Id].mag = mag;

		kinds[Kind_Id].objects[Id].Init__Bullet(Kind_Id, Id, Position, Angle, Speed, Parent_, Bullet_Id);
	}
	#endregion



	#region Remove
	/// <summary>
	/// Removes at most one object of kind Id: the first in list order that lies in the range box
	/// around Position and is allowed to be removed.
	/// </summary>
	public bool Check_Remove(int Id, Vector2 Position) {
		if (kinds[Id].objects.Count > 0) {
			for (int i = 0; i < kinds[Id].objects.Count; i++) {
				if (Term__Remove__Range(kinds[Id].objects[i], Position)
					&& Term__Remove(Id, i)) {

					Remove_Mode(Id, i);

					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Single server mode removes the object locally at once; in every mode the removal is also
	/// sent through the passage.
	/// </summary>
	private void Remove_Mode(int Kind_Id, int Object_Id) {
		if (mag.multi.Term_Single_Server_Mode()) {
			Remove(Kind_Id, Object_Id);
		}

		mag.multi.passage.Objects_Remove(Kind_Id, Object_Id);
	}

	/// <summary>
	/// Bounds are checked first, so an index that has already been removed does nothing; the
	/// object's own Remove runs before its list entry is dropped.
	/// </summary>
	public void Remove(int Kind_Id, int Object_Id) {
		if (kinds.Length > Kind_Id &&
			kinds[Kind_Id].objects.Count > Object_Id) {

			kinds[Kind_Id].objects[Object_Id].Remove();

			Remove_Object(Kind_Id, Object_Id);
		}
	}

	/// <summary>
	/// After RemoveAt every later object moves down one slot, so object_Id values above the removed
	/// one are decremented to match. Example: removing index 1 from four objects turns ids 2 and 3
	/// into 1 and 2.
	/// </summary>
	private void Remove_Object(int Kind_Id, int Object_Id) {
		if (kinds[Kind_Id].objects.Count == 1) {
			kinds[Kind_Id].objects.Clear();
		}
		else {
			kinds[Kind_Id].objects.RemoveAt(Object_Id);

			for (int i = Object_Id; i < kinds[Kind_Id].objects.Count; i++) {
				if (kinds[Kind_Id].objects[i].object_Id > Object_Id) {
					kinds[Kind_Id].objects[i].object_Id--;
				}
			}
		}
	}



	/// <summary>
	/// Every removable object in range, in every kind, is removed. j holds the count taken at the
	/// start of the kind's loop.
	/// </summary>
	public void Check_Clear(Vector2 Position) {
		for (int i = 0; i < kinds.Length; i++) {
			if (kinds[i].objects.Count > 0) {
				for (int j = kinds[i].objects.Count, k = 0; k < j; k++) {
					if (Term__Remove__Range(kinds[i].objects[k], Position) &&
						Term__Remove(i, k)) {

						Remove_Mode(i, k);

						// Only in single server mode does the list actually shrink here, so the
						// index steps back to revisit the slot that was filled by the next object
						// and the bound shrinks with it.
						if (mag.multi.Term_Single_Server_Mode()) {
							k--;
							j--;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// An object can be removed only if its kind has the eraser flag and it is not currently
	/// carried or ridden.
	/// </summary>
	private bool Term__Remove(int Kind_Id, int Object_Id) {
		if (_Objects.objects[Kind_Id].eraser && 
			!Term__State_Parent(Kind_Id, Object_Id)) {

			return true;
		}

		return false;
	}

	private bool Term__Remove__Range(Objects__Main Class, Vector2 Position) {
		// The box is TPS(0.5) either side of Position horizontally and runs from TPS(1) below
		// Position up to Position itself vertically; the object's world position must fall inside
		// it.
		if (Position.x + MyExtension.TPS(0.5f) >= Class.phy.position.world.x &&
			Position.x - MyExtension.TPS(0.5f) <= Class.phy.position.world.x &&

			Position.y - MyExtension.TPS(1) <= Class.phy.position.world.y &&
			Position.y + MyExtension.TPS(0) >= Class.phy.position.world.y) {

			return true;
		}

		return false;
	}



	/// <summary>
	/// Pending removals grouped by kind: removes_All is applied all at once in _Update, and
	/// removes_Frame is drained one object per kind per timer tick.
	/// </summary>
	public List<Removes> removes_All = new List<Removes>();
	public List<Removes> removes_Frame = new List<Removes>();

	/// <summary>
	/// One kind id with the list indices of its objects that are waiting to be removed.
	/// </summary>
	public class Removes {
		public int kind_Id;

		public List<int> object_Id = new List<int>();
	}

	/// <summary>
	/// Finds the entry for Kind_Id or creates one, then adds Object_Id unless it is already listed,
	/// so a kind appears at most once and no index is queued twice.
	/// </summary>
	public void Remove_Update_Add(ref List<Removes> Removes, int Kind_Id, int Object_Id) {
		int Idx = 0;

		// This check returns true when no entry for the kind exists; when one does, it writes that
		// entry's position into Idx and returns false.
		if (Term_Remove_Update_Add_Script_Id(Removes, ref Idx, Kind_Id)) {
			Removes.Add(new Removes());

			Idx = Last(Removes.Count);

			Removes[Idx] = new Removes();

			Set(ref Removes[Idx].kind_Id, Kind_Id);
		}

		if (Term_Remove_Update_Add_Object_Id(Removes, Idx, Object_Id)) {
			Removes[Idx].object_Id.Add(0);

			int Idx_1 = Removes[Idx].object_Id.Count - 1;

			Removes[Idx].object_Id[Idx_1] = Object_Id;
		}
	}

	private bool Term_Remove_Update_Add_Script_Id(List<Removes> Removes, ref int List_Kind_Id, int Kind_Id) {
		if (Removes.Count > 0) {
			for (int i = 0; i < Removes.Count; i++) {
				if (Removes[i].kind_Id == Kind_Id) {
					Set(ref List_Kind_Id, i);

					return false;
				}
			}
		}

		return true;
	}

	/// <summary>
	/// Returns true when Object_Id is not yet in the entry, meaning it should be added; an empty
	/// entry also returns true.
	/// </summary>
	private bool Term_Remove_Update_Add_Object_Id(List<Removes> Removes, int List_Kind_Id, int Object_Id) {
		if (Removes.Count > List_Kind_Id && Removes[List_Kind_Id].object_Id.Count > 0) {
			for (int i = 0; i < Removes[List_Kind_Id].object_Id.Count; i++) {
				if (Removes[List_Kind_Id].object_Id[i] == Object_Id) {
					return false;
				}
			}
		}

		return true;
	}

	/// <summary>
	/// Drops queued objects from the lists through Remove_Object; the objects' own Remove is not
	/// called here. Since each drop shifts later slots down, queued indices after the current one
	/// that are above the removed index are decremented. Example: queued [1, 3]; removing 1 turns
	/// the 3 into 2, which still names the same object.
	/// </summary>
	private void Remove_Add_Update() {
		if (removes_All.Count > 0) {
			for (int i = 0; i < removes_All.Count; i++) {
				int Kind_Id = removes_All[i].kind_Id;

				if (kinds.Length > Kind_Id && removes_All[i].object_Id.Count > 0) {
					for (int j = 0; j < removes_All[i].object_Id.Count; j++) {
						int Object_Id = removes_All[i].object_Id[j];

						if (kinds[Kind_Id].objects.Count > Object_Id) {
							Remove_Object(Kind_Id, Object_Id);

							for (int k = j + 1; k < removes_All[i].object_Id.Count; k++) {
								if (removes_All[i].object_Id[k] > Object_Id) {
									removes_All[i].object_Id[k]--;
								}
							}
						}
					}
				}
			}

			// The whole batch is handled in one pass, so the queue is emptied afterwards.
			removes_All.Clear();
		}
	}



	public _Remove_Frame _remove_Frame = new _Remove_Frame();

	public class _Remove_Frame {
		public float timer;
		public readonly float time = 0.05f;
	}

	/// <summary>
	/// Runs only when removes_Frame has entries and Term_Timer reports that the 0.05 interval has
	/// passed; each kind with pending ids then loses its first queued object.
	/// </summary>
	private void Remove_Frame_Update() {
		if (removes_Frame.Count > 0 &&
			Term_Timer(ref _remove_Frame.timer, _remove_Frame.time)) {

			for (int i = 0; i < removes_Frame.Count; i++) {
				int Kind_Id = removes_Frame[i].kind_Id;

				if (kinds.Length > Kind_Id) {
					if (removes_Frame[i].object_Id.Count > 0) {
						int Object_Id = removes_Frame[i].object_Id[0];

						if (kinds[Kind_Id].objects.Count > Object_Id) {
							// Remove_Mode shifts the list only in single server mode. Every
							// remaining queued id is decremented because it is assumed to lie
							// above the removed index; ids queued in ascending order by one
							// Explode call meet this.
							Remove_Mode(Kind_Id, Object_Id);

							if (removes_Frame[i].object_Id.Count > 1) {
								for (int j = 1; j < removes_Frame[i].object_Id.Count; j++) {
									removes_Frame[i].object_Id[j]--;
								}

								removes_Frame[i].object_Id.RemoveAt(0);
							}
							else {
								removes_Frame[i].object_Id.Clear();
							}
						}
					}
					else {
						// A kind with nothing left is taken out of the queue and the method
						// returns, so the rest of this tick's entries wait for the next tick.
						if (removes_Frame.Count > 1) {
							removes_Frame.RemoveAt(i);
						}
						else {
							removes_Frame.Clear();
						}

						return;
					}
				}
			}
		}
	}
	#endregion



	#region System
	/// <summary>
	/// Every object is updated first, then queued removals are applied, so list indices do not
	/// shift while the objects update.
	/// </summary>
	public void _Update() {
		for (int i = 0; i < kinds.Length; i++) {
			if (kinds[i].objects.Count > 0) {
				for (int j = 0; j < kinds[i].objects.Count; j++) {
					kinds[i].objects[j]._Update();
				}
			}
		}

		Remove_Add_Update();
		Remove_Frame_Update();
	}



	/// <summary>
	/// Visibility is decided by the camera from the object's world position. A visible object shows
	/// its sprite and is moved to the returned position unless Is_Parent is set; a hidden one only
	/// hides its sprite.
	/// </summary>
	public bool Term__Display(Physics__Manager.Physics Phy, ref Vector2 Position_Return, int Offset, GameObject Object, GameObject Sprite_Obj, bool Is_Parent = false) {
		if (mag.camera.Term__Display(Phy.position.world, ref Position_Return, Offset)) {
			True(Sprite_Obj);

			if (!Is_Parent) {
				PosSet(Object, Position_Return);
			}

			return true;
		}

		False(Sprite_Obj);

		return false;
	}



	/// <summary>
	/// The parameters are not read. In single server mode, each kind with more than number_Limit
	/// objects loses index 0, its oldest, so a kind with 52 objects drops to 51 on one call.
	/// </summary>
	public void Display_Outside_Check_Remove(int Tile_Id, int Object_Id) {
		if (mag.multi.Term_Single_Server_Mode()) {
			for (int i = 0; i < kinds.Length; i++) {
				if (kinds[i].objects.Count > number_Limit) {
					Remove_Mode(i, 0);
				}
			}
		}
	}



	/// <summary>
	/// Sets the refresh flag on every object's physics, for all kinds.
	/// </summary>
	public void Collider_Refresh() {
		for (int i = 0; i < kinds.Length; i++) {
			if (kinds[i].objects.Count > 0) {
				for (int j = 0; j < kinds[i].objects.Count; j++) {
					True(ref kinds[i].objects[j].phy.is_Refresh);
				}
			}
		}
	}



	/// <summary>
	/// Uses the same range box as removal but ignores the eraser and carry checks; the first object
	/// found has its kind converted into a tile id through the converter.
	/// </summary>
	public bool Check_Dropper(ref int Tile_Id, Vector2 Position) {
		for (int i = 0; i < kinds.Length; i++) {
			if (kinds[i].objects.Count > 0) {
				for (int j = 0; j < kinds[i].objects.Count; j++) {
					if (Term__Remove__Range(kinds[i].objects[j], Position)) {
						mag.converter.Kind_Id__To__Tile_Id(i, ref Tile_Id);

						return true;
					}
				}
			}
		}

		return false;
	}
	#endregion



	#region Interact
	/// <summary>
	/// Only kinds listed in _Objects.interact.action are scanned, and carried or ridden objects are
	/// skipped. The point is tested against a box centred on world position plus collider middle,
	/// with half the collider size as its extent.
	/// </summary>
	public bool Term_Action(Vector2 Position, bool Is_Player = true) {
		for (int i = 0; i < _Objects.interact.action.Count; i++) {
			int Kind_Id = _Objects.interact.action[i];

			if (mag.objects.kinds[Kind_Id].objects.Count > 0) {
				for (int j = 0; j < mag.objects.kinds[Kind_Id].objects.Count; j++) {
					if (!mag.objects.Term__State_Parent(Kind_Id, j)) {
						Vector2 Position_Middle = mag.objects.kinds[Kind_Id].objects[j].phy.position.world + mag.objects.kinds[Kind_Id].objects[j].phy.collider.middle;

						if (Position_Inside_Range(Position, Position_Middle,
							mag.objects.kinds[Kind_Id].objects[j].phy.collider.size.Half())) {

							if (term.Bicycle(Kind_Id)) {
								if (Is_Player) {
									mag.objects.kinds[Kind_Id].objects[j].bicycle.Light_Toggle();
								}
							}
							else if (term.Motorcycle(Kind_Id)) {
								if (Is_Player) {
									mag.objects.kinds[Kind_Id].objects[j].motorcycle.Light_Toggle();
								}
							}
							else if (term.Car(Kind_Id)) {
								if (Is_Player) {
									mag.objects.kinds[Kind_Id].objects[j].car.Light_Toggle();
								}
							}

							// A hit returns true even when nothing toggles, as for other kinds or
							// when Is_Player is false, so the caller knows the action was taken.
							return true;
						}
					}
				}
			}
		}

		return false;
	}

	public void Pick_Up
		(int Kind_Id, int Objects_Id, string Parent_Name, int Parent_Id) {

		kinds[Kind_Id].objects[Objects_Id].State__Carry();
	}

	public void Pick_Down
		(int Kind_Id, string Parent_Name, int Parent_Id, Vector2 Position, int Direction) {

		// Carried objects are found by their parent name and id rather than by index, since the
		// holder identifies them that way; -1 means none was found and nothing happens.
		int Objects_Id = Object_Id__By__Kind_Parent(Kind_Id, Parent_Name, Parent_Id);

		if (Objects_Id >= 0) {
			Objects__Main Object = kinds[Kind_Id].objects[Objects_Id];

			// The object goes back under the manager's root with its scale reset, is placed at
			// Position and has its speed cleared. Its refresh flag is then set.
			Parent(Object.root, mag.objects.root);
			ScaleOne(Object.root);

			Set(ref Object.phy.position.world, Position);

			Object.State__Pick_Down(Direction);

			Zero(ref Object.phy.speed.x);
			Zero(ref Object.phy.speed.y);

			True(ref Object.phy.is_Refresh);
		}
	}

	/// <summary>
	/// Like Pick_Down, but the given speeds are applied after State__Throw, and State chooses one
	/// of the throw states ordered in Player__Init.
	/// </summary>
	public void Throw
		(int Kind_Id, string Parent_Name, int Parent_Id, Vector2 Position, int Direction, float Speed_X, float Speed_Y, int State) {

		int Objects_Id = Object_Id__By__Kind_Parent(Kind_Id, Parent_Name, Parent_Id);

		if (Objects_Id >= 0) {
			Objects__Main Object = kinds[Kind_Id].objects[Objects_Id];

			Parent(Object.root, root);
			ScaleOne(Object.root);

			Set(ref Object.phy.position.world, Position);

			Object.State__Throw(Direction, State);

			Set(ref Object.phy.speed.x, Speed_X);
			Set(ref Object.phy.speed.y, Speed_Y);

			True(ref Object.phy.is_Refresh);
		}
	}

	public void Ride
		(int Kind_Id, int Objects_Id) {

		kinds[Kind_Id].objects[Objects_Id].State__Ride();
	}

	public void Bicycle__Light__Step
		(int Kind_Id, string Parent_Name, int Parent_Id, int Step) {

		int Objects_Id = Object_Id__By__Kind_Parent(Kind_Id, Parent_Name, Parent_Id);

		if (Objects_Id >= 0) {
			kinds[Kind_Id].objects[Objects_Id].bicycle.Light_Set(Step);
		}
	}

	public void Motorcycle_Light_Step
		(int Kind_Id, string Parent_Name, int Parent_Id, int Step) {

		int Objects_Id = Object_Id__By__Kind_Parent(Kind_Id, Parent_Name, Parent_Id);

		if (Objects_Id >= 0) {
			// Car kinds route the light step to the car component; every other kind goes to the
			// motorcycle component.
			if (term.Car(Kind_Id)) kinds[Kind_Id].objects[Objects_Id].car.Light_Set(Step);
			else kinds[Kind_Id].objects[Objects_Id].motorcycle.Light_Set(Step);
		}
	}



	#region Slap
	/// <summary>
	/// Only hit kinds whose slash bounce flag is set are tested, and objects in their remove
	/// countdown are skipped. Every object is checked, so one slap can turn several objects; the
	/// result is true if any was turned.
	/// </summary>
	public bool Hit_Slap(Vector2 Position, Vector2 Radius) {
		bool Is_True = false;

		for (int i = 0; i < _Objects.state.slash.hit.Count; i++) {
			int Kind_Id = _Objects.state.slash.hit[i];

			if (_Objects.objects[Kind_Id].state.slash.bounce) {
				if (mag.objects.kinds[Kind_Id].objects.Count > 0) {
					for (int j = mag.objects.kinds[Kind_Id].objects.Count, k = 0; k < j; k++) {
						if (!mag.objects.kinds[Kind_Id].objects[k].Term__State__Remove__Countdown()) {
							if (Hit_Slap_(Kind_Id, k, Position, Radius)) {
								True(ref Is_True);
							}
						}
					}
				}
			}
		}

		return Is_True;
	}

	private bool Hit_Slap_(int Kind_Id, int Object_Id, Vector2 Position, Vector2 Radius) {
		Vector2 Position_1 = kinds[Kind_Id].objects[Object_Id].phy.position.world + kinds[Kind_Id].objects[Object_Id].phy.collider.middle;
		Vector2 Radius_1 = kinds[Kind_Id].objects[Object_Id].phy.collider.size.Half();

		// Both boxes are given as centre and half-extent; the object must overlap the slap area
		// and accept a bounce in the player's facing direction.
		if (Rect_Contact_Rect(
				Position, Radius, 
				Position_1, Radius_1) &&
			kinds[Kind_Id].objects[Object_Id].Term__State__Bounce(mag.player.phy.direction)) {

			string New_Parent = mag.player.Network_Name();

			// An object already owned by the player is left alone. Otherwise it is reassigned to
			// the player with the current gun shoot id, and that id is then incremented so the
			// next bounce gets a new one.
			if (New_Parent != kinds[Kind_Id].objects[Object_Id]._parent.name) {
				Color Effect_Color = kinds[Kind_Id].objects[Object_Id].bullet.Effect_Hit_Color();

				mag.effect._handheld.Hit_Spark_(Position, Effect_Color);

				kinds[Kind_Id].objects[Object_Id].State__Bounce__Send(
					New_Parent, 
					mag.player.__state._gun_Shoot.id,
					mag.player.phy.direction);

				mag.player.__state._gun_Shoot.id++;

				mag.effect._handheld.Hit_Spark_(Position_1, Effect_Color);

				return true;
			}
		}

		return false;
	}
	#endregion



	#region Slash
	/// <summary>
	/// Same filtering as Hit_Slap but without the bounce flag requirement; k and j go by ref so
	/// Hit_Slash_ can step the loop back after a removal.
	/// </summary>
	public bool Hit_Slash(Vector2 Position, Vector2 Radius, Color Effecf_Color) {
		bool Is_True = false;

		for (int i = 0; i < _Objects.state.slash.hit.Count; i++) {
			int Kind_Id = _Objects.state.slash.hit[i];

			if (kinds[Kind_Id].objects.Count > 0) {
				for (int j = kinds[Kind_Id].objects.Count, k = 0; k < j; k++) {
					if (!kinds[Kind_Id].objects[k].Term__State__Remove__Countdown()) {
						if (Hit_Slash_(Kind_Id, ref k, ref j, Position, Radius, Effecf_Color)) {
							True(ref Is_True);
						}
					}
				}
			}
		}

		return Is_True;
	}

	private bool Hit_Slash_(int Kind_Id, ref int Object_Id, ref int Count, Vector2 Position, Vector2 Radius, Color Effecf_Color) {
		Vector2 Position_1 = kinds[Kind_Id].objects[Object_Id].phy.position.world + kinds[Kind_Id].objects[Object_Id].phy.collider.middle;
		Vector2 Radius_1 = kinds[Kind_Id].objects[Object_Id].phy.collider.size.Half();

		if (Rect_Contact_Rect(Position, Radius, Position_1, Radius_1)) {
			// Destroyable kinds are removed; in single server mode the list shrinks at once, so
			// the caller's index and count are both reduced to revisit the slot.
			if (_Objects.objects[Kind_Id].state.slash.destory) {
				mag.effect._handheld.Hit_Spark_(Position_1, Effecf_Color);

				Remove_Mode(Kind_Id, Object_Id);

				if (mag.multi.Term_Single_Server_Mode()) {
					Object_Id--;
					Count--;
				}

				return true;
			}
			else if (kinds[Kind_Id].objects[Object_Id].Term__State__Bounce(mag.player.phy.direction)) {
				string New_Parent = mag.player.Network_Name();

				if (New_Parent != kinds[Kind_Id].objects[Object_Id]._parent.name) {
					Color Effect_Color = kinds[Kind_Id].objects[Object_Id].bullet.Effect_Hit_Color();

					mag.effect._handheld.Hit_Spark_(Position, Effect_Color);

					kinds[Kind_Id].objects[Object_Id].State__Bounce__Send(
						New_Parent, 
						mag.player.__state._gun_Shoot.id,
						mag.player.phy.direction);

					mag.player.__state._gun_Shoot.id++;

					return true;
				}
			}

			// Any other overlap, including a bounceable object already owned by the player, still
			// sparks at the object and counts as a hit.
			mag.effect._handheld.Hit_Spark_(Position_1, Effecf_Color);

			return true;
		}

		return false;
	}
	#endregion



	#region Shoot
	/// <summary>
	/// Swept test between the bullet's previous and next positions. Example moving left: prev.x 10,
	/// next.x 6, object edges 6.5 and 7.5; since 10 &gt;= 6.5 and 6 &lt;= 7.5, the path crosses and
	/// the vertical overlap is checked next. The vertical pass is tried only when the horizontal
	/// one found nothing.
	/// </summary>
	public bool Hit_Shoot(ref Vector2 Position, int Kind_Id, int Object_Id, Vector2 Speed, Vector2 Position_Prev, Vector2 Position_Next) {
		for (int i = 0; i < _Objects.state.shoot.hit.Count; i++) {
			int Kind_Id_1 = _Objects.state.shoot.hit[i];

			if (kinds[Kind_Id_1].objects.Count > 0) {
				for (int j = 0; j < kinds[Kind_Id_1].objects.Count; j++) {
					if (Term_Hit_Shoot(Kind_Id, Object_Id, Kind_Id_1, j)) {
						bool Is_True = false;

						if (Speed.x < 0.0f) {
							if (Position_Prev.x >= kinds[Kind_Id_1].objects[j].phy.position.world.x + kinds[Kind_Id_1].objects[j].phy.collider.left &&
								Position_Next.x <= kinds[Kind_Id_1].objects[j].phy.position.world.x + kinds[Kind_Id_1].objects[j].phy.collider.right) {

								Hit_Shoot_Check_X_Inside_Y(ref Is_True, Kind_Id_1, j, Position_Prev, Position_Next);
							}
						}
						else if (Speed.x > 0.0f) {
							if (Position_Prev.x <= kinds[Kind_Id_1].objects[j].phy.position.world.x + kinds[Kind_Id_1].objects[j].phy.collider.right &&
								Position_Next.x >= kinds[Kind_Id_1].objects[j].phy.position.world.x + kinds[Kind_Id_1].objects[j].phy.collider.left) {

								Hit_Shoot_Check_X_Inside_Y(ref Is_True, Kind_Id_1, j, Position_Prev, Position_Next);
							}
						}

						if (!Is_True) {
							if (Speed.y > 0.0f) {
								if (Position_Prev.y <= kinds[Kind_Id_1].objects[j].phy.position.world.y + kinds[Kind_Id_1].objects[j].phy.collider.top &&
									Position_Next.y >= kinds[Kind_Id_1].objects[j].phy.position.world.y + kinds[Kind_Id_1].objects[j].phy.collider.bottom) {

									Hit_Shoot_Check_Y_Inside_X(ref Is_True, Kind_Id_1, j, Position_Prev, Position_Next);
								}
							}
							else if (Speed.y < 0.0f) {
								if (Position_Prev.y >= kinds[Kind_Id_1].objects[j].phy.position.world.y + kinds[Kind_Id_1].objects[j].phy.collider.bottom &&
									Position_Next.y <= kinds[Kind_Id_1].objects[j].phy.position.world.y + kinds[Kind_Id_1].objects[j].phy.collider.top) {

									Hit_Shoot_Check_Y_Inside_X(ref Is_True, Kind_Id_1, j, Position_Prev, Position_Next);
								}
							}
						}

						if (Is_True) {
							// On the first hit, Position is moved to the target's collider centre
							// for the caller; destroyable targets are removed, and counteracting
							// ones switch to their counteract state.
							Set(ref Position, kinds[Kind_Id_1].objects[j].phy.position.world + kinds[Kind_Id_1].objects[j].phy.collider.middle);

							if (_Objects.objects[Kind_Id_1].state.shoot.destory) {
								Remove_Mode(Kind_Id_1, j);
							}
							else if (_Objects.objects[Kind_Id_1].state.shoot.counteract) {
								kinds[Kind_Id_1].objects[j].State__Counteract();
							}

							return true;
						}
					}
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Excludes the bullet itself (same kind and index) and any object already counting down to
	/// removal.
	/// </summary>
	private bool Term_Hit_Shoot(int Kind_Id, int Object_Id, int I, int J) {
		if (Kind_Id != I || Object_Id != J) {
			if (!kinds[I].objects[J].Term__State__Remove__Countdown()) {
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Passes when either endpoint's y lies within half the collider height around the collider's
	/// middle.
	/// </summary>
	private void Hit_Shoot_Check_X_Inside_Y(ref bool Is_True, int Kind_Id, int Object_Id, Vector2 Position_Prev, Vector2 Position_Next) {
		float Position = kinds[Kind_Id].objects[Object_Id].phy.position.world.y + kinds[Kind_Id].objects[Object_Id].phy.collider.middle.y;
		float Radius = kinds[Kind_Id].objects[Object_Id].phy.collider._size.height.Half();

		if (Position_Inside_Range(Position_Prev.y, Position, Radius) ||
			Position_Inside_Range(Position_Next.y, Position, Radius)) {

			True(ref Is_True);
		}
	}

	/// <summary>
	/// The horizontal centre here comes from the collider pivot, with half the collider width as
	/// the extent.
	/// </summary>
	private void Hit_Shoot_Check_Y_Inside_X(ref bool Is_True, int Kind_Id, int Object_Id, Vector2 Position_Prev, Vector2 Position_Next) {
		float Position = kinds[Kind_Id].objects[Object_Id].phy.position.world.x + kinds[Kind_Id].objects[Object_Id].phy.collider.pivot.x;
		float Radius = kinds[Kind_Id].objects[Object_Id].phy.collider._size.width.Half();

		if (Position_Inside_Range(Position_Prev.x, Position, Radius) ||
			Position_Inside_Range(Position_Next.x, Position, Radius)) {

			True(ref Is_True);
		}
	}
	#endregion



	#region Bounce
	/// <summary>
	/// Only bullet kinds react. The first bullet whose parent name and id match the previous owner
	/// is handed to the new owner with the given position, angle and speed.
	/// </summary>
	public void Bounce(int Kind_Id, string Prev_Parent, int Prev_Id, string New_Parent, int New_Id, Vector2 Position, int Angle, int Speed) {
		if (kinds[Kind_Id].objects.Count > 0) {
			for (int i = 0; i < kinds[Kind_Id].objects.Count; i++) {
				if (term.Bullet(Kind_Id) && kinds[Kind_Id].objects[i]._parent.name == Prev_Parent && kinds[Kind_Id].objects[i]._parent.id == Prev_Id) {
					kinds[Kind_Id].objects[i].State__Bounce(New_Parent, New_Id, Position, Angle, Speed);

					return;
				}
			}
		}
	}
	#endregion

	/// <summary>
	/// Distance is measured to each object's world position. Removable objects within Radius are
	/// queued in removes_Frame instead of removed at once, so Remove_Frame_Update removes them one
	/// per kind per tick.
	/// </summary>
	public void Explode(Vector2 Position, float Radius) {
		for (int i = 0; i < kinds.Length; i++) {
			if (_Objects.objects[i].eraser && kinds[i].objects.Count > 0) {
				for (int j = 0; j < kinds[i].objects.Count; j++) {
					float Distance = Vector2.Distance(Position, kinds[i].objects[j].phy.position.world);

					if (Radius >= Distance && Term__Remove(i, j)) {
						Remove_Update_Add(ref mag.objects.removes_Frame, i, j);
					}
				}
			}
		}
	}
	#endregion



	#region Term
	/// <summary>
	/// True only when both ids are non-negative and name an existing object.
	/// </summary>
	public bool Term__Kind_Object_Id(int Kind_Id, int Object_Id) {
		if (Kind_Id >= 0 && Object_Id >= 0 &&
			kinds.Length > Kind_Id && kinds[Kind_Id].objects.Count > Object_Id) {

			return true;
		}

		return false;
	}

	public bool Term__Kind_Parent
		(int Kind_Id, string Parent_Name, int Parent_Id) {

		if (Kind_Id >= 0 && 
			kinds.Length > Kind_Id && kinds[Kind_Id].objects.Count > 0) {

			for (int i = 0; i < kinds[Kind_Id].objects.Count; i++) {
				if (kinds[Kind_Id].objects[i]._parent.name == Parent_Name &&
					kinds[Kind_Id].objects[i]._parent.id == Parent_Id) {

					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Returns the index of the first object of the kind with the given parent name and id, or -1
	/// when none matches or the kind id is out of range.
	/// </summary>
	public int Object_Id__By__Kind_Parent
		(int Kind_Id, string Parent_Name, int Parent_Id) {

		if (Kind_Id >= 0 &&
			kinds.Length > Kind_Id && kinds[Kind_Id].objects.Count > 0) {

			for (int i = 0; i < kinds[Kind_Id].objects.Count; i++) {
				if (kinds[Kind_Id].objects[i]._parent.name == Parent_Name && 
					kinds[Kind_Id].objects[i]._parent.id == Parent_Id) {
					
					return i;
				}
			}
		}
		
		return -1;
	}

	/// <summary>
	/// True when the object is carried or ridden; such objects are skipped by interaction and
	/// cannot be removed. The indices are not range-checked here.
	/// </summary>
	public bool Term__State_Parent(int Kind_Id, int Object_Id) {
		if (kinds[Kind_Id].objects[Object_Id].state == __state._id.carry || 
			kinds[Kind_Id].objects[Object_Id].state == __state._id.ride) {

			return true;
		}

		return false;
	}
	#endregion
}
