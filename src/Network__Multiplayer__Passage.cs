/*
 * Gates gameplay calls before they reach the multiplayer transfers. Most public methods first
 * check that a multiplayer session is able to send, then pass their arguments unchanged to one
 * transfer object on the world. Calls that change shared world content, such as tiles and spawned
 * objects, branch on role: the server sends the change through the server transfer, while a client
 * sends a request through the client transfer. Player, vehicle, minigame, effect and sound calls
 * mostly go through the common transfer in either role. When the gate fails the call does nothing.
 */
using UnityEngine;

public class Network__Multiplayer__Passage : MyBehaviour {
	public Manager mag;
	public Network__Multiplayer multi;
	/// <summary>
	/// Every send in this class goes through one of this world's transfer objects: common, server,
	/// client or the generic transfer.
	/// </summary>
	public Network__Multiplayer__World world;
	public Network__Multiplayer__Beside beside;
	public Network__Multiplayer__Server server;
	public Network__Multiplayer__Client client;
	/// <summary>
	/// Short-circuit gate. Multiplayer mode must be on, and then the guest check with argument 0
	/// must pass. After that, being in a multiplayer world is enough; outside a world, a server
	/// must pass its client check and a client passes. Every caller here also requires the world
	/// check, so within this class the gate comes down to mode, guest check and world.
	/// </summary>
	private bool Term() => multi.Term_Multiplay_Mode () && mag.guest.Term_Have_Guest (0) &&
	(multi.Term_Multiplay_World () || (multi.Term_Server_Mode () ? server.Term_Have_Client () : true));
	/// <summary>
	/// Advances the common transfer only while the gate holds; outside a multiplayer world it is
	/// not stepped at all.
	/// </summary>
	public void _Update() {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer._Update ();
		}
	}
	/// <summary>
	/// Checks only multiplayer mode, not the full gate, so the state refresh still runs with no
	/// guests or outside a world.
	/// </summary>
	public void Update_State_Now() {
		if (multi.Term_Multiplay_Mode ()) {
			multi.Update__State__Now ();
		}
	}
	/// <summary>
	/// The gate is applied here, so the helper below can assume a live multiplayer world.
	/// </summary>
	public void Input_Player_List(int Id) {
		if (Term () && multi.Term_Multiplay_World ()) {
			Input_Player_List_(Id);
		}
	}
	private void Input_Player_List_(int Id) {
		// The menu maps the pressed button slot on the current player-list page to an index into
		// the guest list.
		int i = mag.ui.menu.Slot_To_Id (multi._player_List.page, mag.ui.menu.button_1_Button_Objs, Id);
		// Slots past the end of the guest list are ignored. For example, with 3 guests an index of
		// 3 or more leaves the profile untouched.
		if (mag.guest.guests.Count > i) {
			// The selection is stored before the profile is started, so the start runs with the
			// chosen guest index already in place.
			MyBehaviour.Set (ref multi.guest_Profile.select, i);
			multi.guest_Profile._Start ();
		}
	}

	/// <summary>
	/// Profile edits pass no values from here. Each field (name, gender, day, month, year) has its
	/// own send method, called with no arguments.
	/// </summary>
	public void Profile_Name_Change() {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Guest__Profile__Name__Send ();
		}
	}
	public void Profile_Gender_Change() {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Guest__Profile__Gender__Send ();
		}
	}
	public void Profile_Birthday_Day_Change() {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Guest__Profile__Birthday__Day__Send ();
		}
	}
	public void Profile_Birthday_Month_Change() {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Guest__Profile__Birthday__Month__Send ();
		}
	}
	public void Profile_Birthday_Year_Change() {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Guest__Profile__Birthday__Year__Send ();
		}
	}
	/// <summary>
	/// Chat bypasses the common-transfer helpers. It sends through the generic world transfer,
	/// tagged with the chat text method code, and passes the text as given with no length or empty
	/// check here.
	/// </summary>
	public void Chat__Text(string Text) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.transfer.Send (world.method.common.chat.message.text, Text);
		}
	}

	/// <summary>
	/// The self and guest variants differ only in that the guest form also names the user whose
	/// dressing changed.
	/// </summary>
	public void Dressing_Change_Self(int Type, int Id) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Dressing__Change__Self__Send (Type, Id);
		}
	}
	public void Dressing_Change_Guest(string User, int Type, int Id) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Dressing__Change__Guest__Send (User, Type, Id);
		}
	}

	/// <summary>
	/// Overload for callers that supply a string payload; Enforcement is then left false.
	/// </summary>
	public void Tile_Replace(Vector2 Position, int Depth, int Id, int Is_Effect, string String) {
		Tile_Replace_ (Position, Depth, Id, Is_Effect, String);
	}
	/// <summary>
	/// Payload-free overload. Calls with three or four arguments bind here, because the string
	/// overload needs all five. For example, Tile_Replace(p, 1, 7) sends Is_Effect 0, an empty
	/// payload and Enforcement false, while Tile_Replace(p, 1, 7, 0, "x") binds to the string
	/// overload.
	/// </summary>
	public void Tile_Replace(Vector2 Position, int Depth, int Id, int Is_Effect = 0, bool Enforcement = false) {
		Tile_Replace_ (Position, Depth, Id, Is_Effect, string.Empty, Enforcement);
	}
	/// <summary>
	/// This role split is shared by the tile and object edits: the server sends the change
	/// directly, and a client only requests it. Enforcement travels only with the client request,
	/// because the server send has no parameter for it.
	/// </summary>
	private void Tile_Replace_(Vector2 Position, int Depth, int Id, int Is_Effect, string String = "", bool Enforcement = false) {
		if (Term () && multi.Term_Multiplay_World ()) {
			if (multi.Term_Server_Mode ()) {
				world.server_Transfer.Tile__Replace__Send (Position, Depth, Id, Is_Effect, String);
			} else {//client
				world.client_Transfer.Tile__Replace__Request (Position, Depth, Id, Is_Effect, String, Enforcement);
			}
		}
	}
	/// <summary>
	/// Same role split as replace. The defaults give Is_Effect 0, an empty payload and no
	/// enforcement.
	/// </summary>
	public void Tile_Add(Vector2 Position, int Depth, int Id, int Is_Effect = 0, string String = "", bool Enforcement = false) {
		if (Term () && multi.Term_Multiplay_World ()) {
			if (multi.Term_Server_Mode ()) {
				world.server_Transfer.Tile__Add__Send (Position, Depth, Id, Is_Effect, String);
			} else {//client
				world.client_Transfer.Tile__Add__Request (Position, Depth, Id, Is_Effect, String, Enforcement);
			}
		}
	}
	/// <summary>
	/// Removal carries an effect type instead of an id and payload. As with add, Enforcement only
	/// reaches the client request.
	/// </summary>
	public void Tile_Remove(Vector2 Position, int Depth, int Effect_Type = 0, bool Enforcement = false) {
		if (Term () && multi.Term_Multiplay_World ()) {
			if (multi.Term_Server_Mode ()) {
				world.server_Transfer.Tile__Remove__Send (Position, Depth, Effect_Type);
			} else {//client
				world.client_Transfer.Tile__Remove__Request (Position, Depth, Effect_Type, Enforcement);
			}
		}
	}
	/// <summary>
	/// Clear takes only a position and effect flag, and has no enforcement option in either role.
	/// </summary>
	public void Tile_Clear(Vector2 Position, int Is_Effect) {
		if (Term () && multi.Term_Multiplay_World ()) {
			if (multi.Term_Server_Mode ()) {
				world.server_Transfer.Tile__Clear__Send (Position, Is_Effect);
			} else {//client
				world.client_Transfer.Tile__Clear__Request (Position, Is_Effect);
			}
		}
	}

	/// <summary>
	/// Lock and the tile state calls below address a tile by integer X, Y and depth rather than by
	/// a Vector2. They use the common transfer in either role.
	/// </summary>
	public void Tile_Lock(int X, int Y, int Depth, bool Enable) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Tile__Lock__Send (X, Y, Depth, Enable);
		}
	}

	/// <summary>
	/// Branches on role like the tile edits, but both branches send directly; neither issues a
	/// request.
	/// </summary>
	public void Tile_Trigger_Origin(int X, int Y, int Type) {
		if (Term () && multi.Term_Multiplay_World ()) {
			if (multi.Term_Server_Mode ()) {
				world.server_Transfer.Tile__Trigger_Origin__Send (X, Y, Type);
			} else {//client
				world.client_Transfer.Tile__Trigger_Origin__Send (X, Y, Type);
			}
		}
	}
	/// <summary>
	/// Direction defaults to 0 when the caller has none.
	/// </summary>
	public void Tile_Toggle_State(int X, int Y, int Depth, int State, int Direction = 0) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Tile__Toggle_State__Send (X, Y, Depth, State, Direction);
		}
	}
	public void Tile_State_Step(int X, int Y, int Depth, int Step) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Tile__State__Step__Send (X, Y, Depth, Step);
		}
	}

	/// <summary>
	/// Swing timer and speed are sent as floats, unchanged.
	/// </summary>
	public void Tile_State_Swing_Leave_Jump(int X, int Y, int Depth, float Timer, float Speed) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Tile__State__Swing_Leave_Jump__Send (X, Y, Depth, Timer, Speed);
		}
	}

	public void Tile_State_Drum_Kit(int X, int Y, int Depth, int State_Id) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Tile__State__Drum_Kit__Send (X, Y, Depth, State_Id);
		}
	}

	/// <summary>
	/// Object spawning follows the server-send, client-request split. Gacha balls and bullets below
	/// skip that split and use the common transfer in either role.
	/// </summary>
	public void Objects_Add(int Kind_Id, Vector2 Position, int Direction) {
		if (Term () && multi.Term_Multiplay_World ()) {
			if (multi.Term_Server_Mode ()) {
				world.server_Transfer.Objects__Add__Send (Kind_Id, Position, Direction);
			} else {//client
				world.client_Transfer.Objects__Add__Request (Kind_Id, Position, Direction);
			}
		}
	}
	public void Objects_Add_Gacha_Ball(int Kind_Id, Vector2 Position, int Speed_X) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Objects__Add__Gacha_Ball__Send (Kind_Id, Position, Speed_X);
		}
	}
	/// <summary>
	/// Parent name and bullet id pass through untouched, alongside the position, angle and speed.
	/// </summary>
	public void Objects_Add_Bullet(int Kind_Id, Vector2 Position, int Angle, int Speed, string Parent, int Bullet_Id) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Objects__Add__Bullet__Send (Kind_Id, Position, Angle, Speed, Parent, Bullet_Id);
		}
	}
	/// <summary>
	/// Removal is role-split like spawning: a client asks, and the server sends.
	/// </summary>
	public void Objects_Remove(int Kind_Id, int Object_Id) {
		if (Term () && multi.Term_Multiplay_World ()) {
			if (multi.Term_Server_Mode ()) {
				world.server_Transfer.Objects__Remove__Send (Kind_Id, Object_Id);
			} else {//client
				world.client_Transfer.Objects__Remove__Request (Kind_Id, Object_Id);
			}
		}
	}
	/// <summary>
	/// Pick-up, put-down, throw and riding calls go through the common transfer in either role,
	/// keyed by kind id plus object or parent id.
	/// </summary>
	public void Objects_Pick_Up(int Kind_Id, int Object_Id, int Parent_Id) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Objects__Pick_Up__Send (Kind_Id, Object_Id, Parent_Id);
		}
	}
	public void Objects_Pick_Down(int Kind_Id, int Parent_Id, Vector2 Position, int Direction) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Objects__Pick_Down__Send (Kind_Id, Parent_Id, Position, Direction);
		}
	}
	public void Objects_Throw(int Kind_Id, int Parent_Id, Vector2 Position, int Direction,
		int Speed_X, int Speed_Y, int Throw_State) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Objects__Throw__Send (Kind_Id, Parent_Id, Position, Direction, Speed_X, Speed_Y, Throw_State);
		}
	}
	public void Objects_Ride(int Kind_Id, int Object_Id, int Parent_Id) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Objects__Ride__Send (Kind_Id, Object_Id, Parent_Id);
		}
	}
	public void Objects_Ride_Out_Idle(int Kind_Id, int Parent_Id, Vector2 Position, int Direction) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Objects__Ride_Out__Idle__Send (Kind_Id, Parent_Id, Position, Direction);
		}
	}
	public void Objects_Ride_Out_Move(int Kind_Id, int Parent_Id, Vector2 Position, int Direction,
		float Speed_X, float Speed_Y) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Objects__Ride_Out__Move__Send (Kind_Id, Parent_Id, Position, Direction, Speed_X, Speed_Y);
		}
	}
	/// <summary>
	/// The light-step calls name the parent by both name and id.
	/// </summary>
	public void Objects_Bicycle_Light_Step(int Kind_Id, string Parent_Name, int Parent_Id, int Step) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Objects__Bicycle__Light__Step__Send (Kind_Id, Parent_Name, Parent_Id, Step);
		}
	}
	public void Objects_Motorcycle_Light_Step(int Kind_Id, string Parent_Name, int Parent_Id, int Step) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Objects__Motorcycle__Light__Step__Send (Kind_Id, Parent_Name, Parent_Id, Step);
		}
	}
	/// <summary>
	/// Bounce sends the object's previous and new parent, each as a name and id pair, together with
	/// position, angle and speed.
	/// </summary>
	public void Objects_Bounce(int Kind_Id, string Prev_Parent, int Prev_Id, string New_Parent, int New_Id, Vector2 Position, int Angle, int Speed) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Objects__Bounce__Send (Kind_Id, Prev_Parent, Prev_Id, New_Parent, New_Id, Position, Angle, Speed);
		}
	}

	/// <summary>
	/// Per-user calls take the user name first and send one value per message, so direction,
	/// position and each speed axis go out separately.
	/// </summary>
	public void Direction(string User, int Direction_) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Direction__Send (User, Direction_);
		}
	}
	public void Position(string User, Vector2 Position_) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Position__Send (User, Position_);
		}
	}

	public void Speed_X(string User, float Speed) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Speed_X__Send (User, Speed);
		}
	}
	public void Speed_Y(string User, float Speed) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Speed_Y__Send (User, Speed);
		}
	}

	/// <summary>
	/// The state value is sent as a plain integer with no range check here.
	/// </summary>
	public void State__To(string User, int State) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.State__To__Send (User, State);
		}
	}

	public void Stun(string User) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Stun__Send (User);
		}
	}

	public void Shy(string User) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Shy__Send (User);
		}
	}

	/// <summary>
	/// Join, relieve and the four shake calls below send only the user name. The front and back,
	/// start and end combinations map one to one onto separate transfer methods.
	/// </summary>
	public void Hand_In_Hand__Join(string User) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Hand_In_Hand__Join__Send (User);
		}
	}

	public void Hand_In_Hand__Relieve(string User) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Hand_In_Hand__Relieve__Send (User);
		}
	}

	public void Hand_In_Hand__Shake__Front__Start__Initiative(string User) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Hand_In_Hand__Shake__Initiative__Front__Start__Send (User);
		}
	}

	public void Hand_In_Hand__Shake__Front__End__Initiative(string User) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Hand_In_Hand__Shake__Initiative__Front__End__Send (User);
		}
	}

	public void Hand_In_Hand__Shake__Back__Start__Initiative(string User) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Hand_In_Hand__Shake__Initiative__Back__Start__Send (User);
		}
	}

	public void Hand_In_Hand__Shake__Back__End__Initiative(string User) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Hand_In_Hand__Shake__Initiative__Back__End__Send (User);
		}
	}

	/// <summary>
	/// Step is passed as given, with no range check here.
	/// </summary>
	public void Slap_Bear(string User, int Step) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Slap_Bear__Send (User, Step);
		}
	}

	public void Umberlla_Together(string User) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Umberlla__Together__Send (User);
		}
	}

	public void Sit_Front_Drink_Ready_Side(string User) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Sit__Front__Drink__Ready__Side__Send (User);
		}
	}

	/// <summary>
	/// Swing speed and the vehicle sound calls carry no user argument.
	/// </summary>
	public void Swing_Speed(float Speed) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Swing__Speed__Send (Speed);
		}
	}
	public void Bicycle_Bell() {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Bicycle__Bell__Send ();
		}
	}
	public void Motorcycle_Horn_Play() {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Motorcycle__Horn__Play__Send ();
		}
	}
	public void Motorcycle_Horn_Stop() {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Motorcycle__Horn__Stop__Send ();
		}
	}
	public void Car_Horn_Play() {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Car__Horn__Play__Send ();
		}
	}
	public void Car_Horn_Stop() {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Car__Horn__Stop__Send ();
		}
	}

	/// <summary>
	/// Background, period and weather changes have no role branch: the server transfer is used
	/// whenever the gate passes.
	/// </summary>
	public void Background_Change() {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.server_Transfer.Background__Change__Send ();
		}
	}
	public void Period_Change() {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.server_Transfer.Period__Change__Send ();
		}
	}
	public void Weather_Change() {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.server_Transfer.Weather__Change__Send ();
		}
	}

	/// <summary>
	/// Each minigame below pairs a ready request with a ready reply. The request carries only the
	/// board position; the reply is addressed to one receiver and carries board data. Later calls
	/// locate the board by position.
	/// </summary>
	public void Crocodile_Dentist__Ready__Request(Vector2 Position) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Crocodile_Dentist__Ready__Request__Send (Position);
		}
	}
	/// <summary>
	/// The pressed-tooth array is passed on as received, with no length check here.
	/// </summary>
	public void Crocodile_Dentist__Ready__Send__Open(string Receiver, bool[] Tooth_Presseds) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Crocodile_Dentist__Ready__Send__Open__Send (Receiver, Tooth_Presseds);
		}
	}
	public void Crocodile_Dentist__State(Vector2 Position, int State) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Crocodile_Dentist__State__Send (Position, State);
		}
	}
	public void Crocodile_Dentist__Tooth__Press(Vector2 Position, int Tooth_Id) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Crocodile_Dentist__Tooth__Press__Send (Position, Tooth_Id);
		}
	}
	public void Crocodile_Dentist__To_Close(Vector2 Position, int Tooth_Id) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Crocodile_Dentist__To_Close__Send (Position, Tooth_Id);
		}
	}

	public void Penguin_Trap__Ready__Request(Vector2 Position) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Penguin_Trap__Ready__Request__Send (Position);
		}
	}
	/// <summary>
	/// The ice cube data travels as one string, together with the state and the wheel angle.
	/// </summary>
	public void Penguin_Trap__Ready__Send(string Receiver, int State, string Ice_Cube_Data, float Wheel_Angle) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Penguin_Trap__Ready__Send__Send (Receiver, State, Ice_Cube_Data, Wheel_Angle);
		}
	}
	public void Penguin_Trap__State__Start(Vector2 Position, string Ice_Cube_Data) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Penguin_Trap__State__Start__Send (Position, Ice_Cube_Data);
		}
	}
	public void Penguin_Trap__State__End(Vector2 Position) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Penguin_Trap__State__End__Send (Position);
		}
	}
	public void Penguin_Trap__Ice_Cube__Input_Effect(Vector2 Position, int Id) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Penguin_Trap__Ice_Cube__Input_Effect__Send (Position, Id);
		}
	}
	/// <summary>
	/// Hit sends the remaining hp and angle for one cube id; drop below sends only the angle.
	/// </summary>
	public void Penguin_Trap__Ice_Cube__Hit(Vector2 Position, int Id, float Hp, float Angle) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Penguin_Trap__Ice_Cube__Hit__Send (Position, Id, Hp, Angle);
		}
	}
	public void Penguin_Trap__Ice_Cube__Drop(Vector2 Position, int Id, float Angle) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Penguin_Trap__Ice_Cube__Drop__Send (Position, Id, Angle);
		}
	}
	/// <summary>
	/// Rotation sends a time and a speed, while the angle call below sends an angle value directly.
	/// </summary>
	public void Penguin_Trap__Wheel__Rotate(Vector2 Position, float Time, float Speed) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Penguin_Trap__Wheel__Rotate__Send (Position, Time, Speed);
		}
	}
	public void Penguin_Trap__Wheel__Angle(Vector2 Position, float Angle) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Penguin_Trap__Wheel__Angle__Send (Position, Angle);
		}
	}
	
	public void Connect_Four__Ready__Request(Vector2 Position) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Connect_Four__Ready__Request__Send (Position);
		}
	}
	/// <summary>
	/// The slot data goes to a single receiver as one string.
	/// </summary>
	public void Connect_Four__Ready__Send(string Receiver, string Slot_Data) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Connect_Four__Ready__Send__Send (Receiver, Slot_Data);
		}
	}
	public void Connect_Four__Piece__Pick(Vector2 Position, int Type, Vector2 Piece_Position) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Connect_Four__Piece__Pick__Send (Position, Type, Piece_Position);
		}
	}
	public void Connect_Four__Piece__Keep(Vector2 Position, int Type, Vector2 Piece_Position) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Connect_Four__Piece__Keep__Send (Position, Type, Piece_Position);
		}
	}
	public void Connect_Four__Piece__Fall__Drop(Vector2 Position) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Connect_Four__Piece__Fall__Drop__Send (Position);
		}
	}
	public void Connect_Four__Piece__Fall__Slot(Vector2 Position, int Type, Vector2 Piece_Position, int I, int J) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Connect_Four__Piece__Fall__Slot__Send (Position, Type, Piece_Position, I, J);
		}
	}
	public void Connect_Four__Reset(Vector2 Position) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Connect_Four__Reset__Send (Position);
		}
	}

	/// <summary>
	/// Explosion calls are role-specific. Only a client requests a range, so in server mode this
	/// call does nothing.
	/// </summary>
	public void Explosion_Range(Vector2 Position, int Step) {
		if (Term () && multi.Term_Multiplay_World () && multi.Term_Client_Mode ()) {
			world.client_Transfer.Explosion__Range__Request__Send (Position, Step);
		}
	}
	/// <summary>
	/// Server-only counterpart: in client mode it does nothing, and the camera shake below follows
	/// the same rule.
	/// </summary>
	public void Explosion_Player(Vector2 Position, int Step) {
		if (Term () && multi.Term_Multiplay_World () && multi.Term_Server_Mode ()) {
			world.server_Transfer.Explosion__Player__Send (Position, Step);
		}
	}
	public void Explosion_Camera_Shake(Vector2 Position) {
		if (Term () && multi.Term_Multiplay_World () && multi.Term_Server_Mode ()) {
			world.server_Transfer.Explosion__Camera_Shake__Send (Position);
		}
	}

	/// <summary>
	/// Standard overload. A call with just an id and a position binds here, with direction and type
	/// 0.
	/// </summary>
	public void Effect(int Effect_Id, Vector2 Position, int Direction = 0, int Type = 0) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Effect__Standard__Send (Effect_Id, Position, Direction, Type);
		}
	}
	/// <summary>
	/// Colored overload, chosen whenever a Color is passed; Number defaults to 1.
	/// </summary>
	public void Effect(int Effect_Id, Vector2 Position, Color _Color, int Number = 1) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Effect__Color__Send (Effect_Id, Position, _Color, Number);
		}
	}

	/// <summary>
	/// The Sound overloads only route by argument count. Without a position the sound plays
	/// unplaced; a position alone uses display_Offset_Standard; an explicit offset is passed
	/// through. Gating happens in the two methods they call.
	/// </summary>
	public void Sound(int Sound_Id) {
		Sound__Play (Sound_Id);
	}
	public void Sound(int Sound_Id, Vector2 Position) {
		Sound__Play__Position (Sound_Id, Position, display_Offset_Standard);
	}
	public void Sound(int Sound_Id, Vector2 Position, int Offset) {
		Sound__Play__Position (Sound_Id, Position, Offset);
	}
	/// <summary>
	/// Public and gated, so it can also be called directly instead of through the overloads.
	/// </summary>
	public void Sound__Play(int Sound_Id) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Sound__Play__Send (Sound_Id);
		}
	}
	public void Sound__Play__Position(int Sound_Id, Vector2 Position, int Offset) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Sound__Play__Position__Send (Sound_Id, Position, Offset);
		}
	}
	/// <summary>
	/// Stop takes only the sound id, with no position.
	/// </summary>
	public void Sound__Stop(int Sound_Id) {
		if (Term () && multi.Term_Multiplay_World ()) {
			world.common_Transfer.Sound__Stop__Send (Sound_Id);
		}
	}

	public void Give_Candy_Confirm() {
	}
}
