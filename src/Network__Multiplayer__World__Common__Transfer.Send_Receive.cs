/*
 * Connects gameplay events to the network for the world's shared multiplayer messages. Each Send
 * method pairs a key from the method table with a string payload and hands both to transfer.Send.
 * Each Receive method takes that payload back, sometimes with the sender's name, and passes it to
 * the common helper or straight to the guest manager, player, sound or chat. Simple values travel
 * as ToString text and are parsed back with String__To__Int or String__To__Float. Targeted
 * messages carry user names so that only the intended player acts, and _Update streams the local
 * player's motion.
 */
using System;
using System.Collections.Generic;
using Photon.Pun;
using Photon.Realtime;
using UnityEngine;
using _User_Account__Enum;

public partial class Network__Multiplayer__World__Common__Transfer : MyBehaviour {
	/// <summary>
	/// Profile fields go out one per message, each read from the global account. The receiving side
	/// keys them by Sender, so no user name is put in the payload.
	/// </summary>
	public void Guest__Profile__Name__Send() { transfer.Send(this.method.common.guest.profile.name, Global.account.user_Name); }
	public void Guest__Profile__Name__Receive(string Sender, string Data) { this.mag.guest.Account__User_Name(Sender, Data); }
	/// <summary>
	/// Gender is sent as its ToString text and parsed back with String__To__Int, so that text must
	/// be an integer form for the value to survive the round trip.
	/// </summary>
	public void Guest__Profile__Gender__Send() { transfer.Send(this.method.common.guest.profile.gender, Global.account.gender.ToString()); }
	public void Guest__Profile__Gender__Receive(string Sender, string Data) { this.mag.guest.Account__Gender(Sender, String__To__Int(Data)); }
	/// <summary>
	/// Birthday travels as three separate messages (day, month and year), each parsed back to an
	/// int and applied on its own as it arrives.
	/// </summary>
	public void Guest__Profile__Birthday__Day__Send() { transfer.Send(this.method.common.guest.profile.birthday.day, Global.account.birthday.day.ToString()); }
	public void Guest__Profile__Birthday__Day__Receive(string Sender, string Data) { this.mag.guest.Account__Birthday_Day(Sender, String__To__Int(Data)); }
	public void Guest__Profile__Birthday__Month__Send() { transfer.Send(this.method.common.guest.profile.birthday.month, Global.account.birthday.month.ToString()); }
	public void Guest__Profile__Birthday__Month__Receive(string Sender, string Data) { this.mag.guest.Account__Birthday_Month(Sender, String__To__Int(Data)); }
	public void Guest__Profile__Birthday__Year__Send() { transfer.Send(this.method.common.guest.profile.birthday.year, Global.account.birthday.year.ToString()); }
	public void Guest__Profile__Birthday__Year__Receive(string Sender, string Data) { this.mag.guest.Account__Birthday_Year(Sender, String__To__Int(Data)); }

	/// <summary>
	/// Streams the local player's motion. Each Term__Update__ check decides whether its field is
	/// sent on this call, so any subset of the eight fields, including none, may go out. Every
	/// field is its own message under a distinct method key, and the matching Receive methods below
	/// apply them one at a time.
	/// </summary>
	public void _Update() {
		// Position, speed and root values come from mag.player.phy and are formatted with
		// parameterless ToString, which follows the current culture. The receive side reads them
		// back with String__To__Float.
		if (this.multi.Term__Update__Position_X()) { transfer.Send(this.method.common.guest.position.x, this.mag.player.phy.position.world.x.ToString()); }
		if (this.multi.Term__Update__Position_Y()) { transfer.Send(this.method.common.guest.position.y, this.mag.player.phy.position.world.y.ToString()); }
		if (this.multi.Term__Update__Direction()) { transfer.Send(this.method.common.guest.direction, this.mag.player.phy.direction.ToString()); }
		if (this.multi.Term__Update__Speed_X()) { transfer.Send(this.method.common.guest.speed.x, this.mag.player.phy.speed.x.ToString()); }
		if (this.multi.Term__Update__Speed_Y()) { transfer.Send(this.method.common.guest.speed.y, this.mag.player.phy.speed.y.ToString()); }
		if (this.multi.Term__Update__Root__Position_Y()) { transfer.Send(this.method.common.guest.root.position_Y, this.mag.player.phy.root.position_Y.ToString()); }
		if (this.multi.Term__Update__Root__Angle()) { transfer.Send(this.method.common.guest.root.angle, this.mag.player.phy.root.angle.ToString()); }
		// State is formatted with ToString and read back as an int in Guest__State__Receive.
		if (this.multi.Term__Update__State()) { transfer.Send(this.method.common.guest.state, this.mag.player.state.ToString()); }
		// Clearing runs once per call, after every check has run, whether or not any field was
		// sent.
		this.multi.Update__State__Clear(); 
	}
	/// <summary>
	/// Each motion Receive attributes its value to Sender. Its parser matches how _Update formatted
	/// the value: floats for position, speed and root values, ints for direction and state.
	/// </summary>
	public void Guest__Position_X__Receive(string Sender, string Data) { this.mag.guest.Position_X(Sender, String__To__Float(Data)); }
	public void Guest__Position_Y__Receive(string Sender, string Data) { this.mag.guest.Position_Y(Sender, String__To__Float(Data)); }
	public void Guest__Direction__Receive(string Sender, string Data) { this.mag.guest.Direction(Sender, String__To__Int(Data)); }
	public void Guest__Speed_X__Receive(string Sender, string Data) { this.mag.guest.Speed_X(Sender, String__To__Float(Data)); }
	public void Guest__Speed_Y__Receive(string Sender, string Data) { this.mag.guest.Speed_Y(Sender, String__To__Float(Data)); }
	public void Guest__Root__Position_Y__Receive(string Sender, string Data) { this.mag.guest.Root_Position_Y(Sender, String__To__Float(Data)); }
	public void Guest__Root__Angle__Receive(string Sender, string Data) { this.mag.guest.Root_Angle(Sender, String__To__Float(Data)); }
	public void Guest__State__Receive(string Sender, string Data) { this.mag.guest.State_To(Sender, String__To__Int(Data)); }

	/// <summary>
	/// The self variant fills the user slot with the local player's network name. The guest variant
	/// below sends the same method key for a named user, so both reach Dressing__Change__Receive.
	/// </summary>
	public void Dressing__Change__Self__Send(int Type, int Id) {
		transfer.Send(this.method.common.guest.dressing.change, common.Dressing__Change__Send(mag.player.Network_Name(), Type, Id)); 
	}
	public void Dressing__Change__Guest__Send(string User, int Type, int Id) {
		transfer.Send(method.common.guest.dressing.change, common.Dressing__Change__Send(User, Type, Id));
	}
	/// <summary>
	/// Unlike the profile and motion receives, this takes no Sender. The affected user travels
	/// inside the payload and is decoded by the common helper.
	/// </summary>
	public void Dressing__Change__Receive(string Data) { common.Dressing__Change__Receive(Data); }
	/// <summary>
	/// Tile messages identify a tile by X, Y and Depth. Building and parsing the payload is left to
	/// the common helper, and this class only attaches the method key.
	/// </summary>
	public void Tile__Lock__Send(int X, int Y, int Depth, bool Enable) { transfer.Send(this.method.common.tile._lock, common.Tile__Lock__Send(X, Y, Depth, Enable)); }
	public void Tile__Lock__Receive(string Data) { common.Tile__Lock__Receive(Data); }
    /// <summary>
    /// Direction defaults to 0 when the caller omits it.
    /// </summary>
    public void Tile__Toggle_State__Send(int X, int Y, int Depth, int State, int Direction = 0) { transfer.Send(this.method.common.tile.toggle_State, common.Tile__Toggle_State__Send(X, Y, Depth, State, Direction)); }
	public void Tile__Toggle_State__Receive(string Data) { common.Tile__Toggle_State__Receive(Data); }

	/// <summary>
	/// Step carries one int beside the tile coordinates.
	/// </summary>
	public void Tile__State__Step__Send(int X, int Y, int Depth, int Step) { transfer.Send(this.method.common.tile.state_Step, common.Tile__State__Step__Send(X, Y, Depth, Step)); }
	public void Tile__State__Step__Receive(string Data) { common.Tile__State__Step__Receive(Data); }

	public void Tile__State__Swing_Leave_Jump__Send(int X, int Y, int Depth, float Timer, float Speed) { transfer.Send(this.method.common.tile.state_Swing_Leave_Jump, common.Tile__State__Swing_Leave_Jump__Send(X, Y, Depth, Timer, Speed)); }
	public void Tile__State__Swing_Leave_Jump__Receive(string Data) { common.Tile__State__Swing_Leave_Jump__Receive(Data); }

	public void Tile__State__Drum_Kit__Send(int X, int Y, int Depth, int State_Id) { transfer.Send(this.method.common.tile.state_Drum_Kit, common.Tile__State__Drum_Kit__Send(X, Y, Depth, State_Id)); }
	public void Tile__State__Drum_Kit__Receive(string Data) { common.Tile__State__Drum_Kit__Receive(Data); }
		
	/// <summary>
	/// Object messages share one shape: Kind_Id first, then the fields the action needs, all packed
	/// by the common helper and unpacked by its matching Receive. The bullet also carries a
	/// Parent_Name and a Bullet_Id.
	/// </summary>
	public void Objects__Add__Gacha_Ball__Send(int Kind_Id, Vector2 Position, int Speed_X) { transfer.Send(this.method.common.objects.add.gacha_Ball, common.Objects__Add__Gacha_Ball__Send(Kind_Id, Position, Speed_X)); }
	public void Objects__Add__Gacha_Ball__Receive(string Data) { common.Objects__Add__Gacha_Ball__Receive(Data); }
	public void Objects__Add__Bullet__Send(int Kind_Id, Vector2 Position, int Angle, int Speed, string Parent_Name, int Bullet_Id) { transfer.Send(this.method.common.objects.add.bullet, common.Objects__Add__Bullet__Send(Kind_Id, Position, Angle, Speed, Parent_Name, Bullet_Id)); }
	public void Objects__Add__Bullet__Receive(string Data) { common.Objects__Add__Bullet__Receive(Data); }

	/// <summary>
	/// Pick up names the object by Object_Id and the picker by Pick_Id. Pick down instead carries a
	/// Parent_Id with a Position and Direction for placing the object.
	/// </summary>
	public void Objects__Pick_Up__Send(int Kind_Id, int Object_Id, int Pick_Id) { transfer.Send(this.method.common.objects.pick_Up, common.Objects__Pick_Up__Send(Kind_Id, Object_Id, Pick_Id)); }
	public void Objects__Pick_Up__Receive(string Data) { common.Objects__Pick_Up__Receive(Data); }
	public void Objects__Pick_Down__Send(int Kind_Id, int Parent_Id, Vector2 Position, int Direction) { transfer.Send(this.method.common.objects.pick_Down, common.Objects__Pick_Down__Send(Kind_Id, Parent_Id, Position, Direction)); }
	public void Objects__Pick_Down__Receive(string Data) { common.Objects__Pick_Down__Receive(Data); }

	/// <summary>
	/// Throw adds integer X and Y speeds and a Throw_State to the pick-down fields.
	/// </summary>
	public void Objects__Throw__Send(int Kind_Id, int Parent_Id, Vector2 Position, int Direction, int Speed_X, int Speed_Y, int Throw_State) { transfer.Send(this.method.common.objects.throw_, common.Objects__Throw__Send(Kind_Id, Parent_Id, Position, Direction, Speed_X, Speed_Y, Throw_State)); }
	public void Objects__Throw__Receive(string Data) { common.Objects__Throw__Receive(Data); }

	public void Objects__Ride__Send(int Kind_Id, int Object_Id, int Parent_Id) { transfer.Send(this.method.common.objects.ride, common.Objects__Ride__Send(Kind_Id, Object_Id, Parent_Id)); }
	public void Objects__Ride__Receive(string Data) { common.Objects__Ride__Receive(Data); }
	public void Objects__Ride_Out__Idle__Send(int Kind_Id, int Parent_Id, Vector2 Position, int Direction) { transfer.Send(this.method.common.objects.ride_Out_Idle, common.Objects__Ride_Out__Idle__Send(Kind_Id, Parent_Id, Position, Direction)); }
	public void Objects__Ride_Out__Idle__Receive(string Data) { common.Objects__Ride_Out__Idle__Receive(Data); }
	/// <summary>
	/// Ride out has two messages. The idle form sends only position and direction, and the move
	/// form adds float Speed_X and Speed_Y.
	/// </summary>
	public void Objects__Ride_Out__Move__Send(int Kind_Id, int Parent_Id, Vector2 Position, int Direction, float Speed_X, float Speed_Y) { transfer.Send(this.method.common.objects.ride_Out_Move, common.Objects__Ride_Out__Move__Send(Kind_Id, Parent_Id, Position, Direction, Speed_X, Speed_Y)); }
	public void Objects__Ride_Out__Move__Receive(string Data) { common.Objects__Ride_Out__Move__Receive(Data); }

	/// <summary>
	/// Bicycle and motorcycle light steps identify the parent by both Parent_Name and Parent_Id,
	/// whereas pick down and throw send only Parent_Id.
	/// </summary>
	public void Objects__Bicycle__Light__Step__Send(int Kind_Id, string Parent_Name, int Parent_Id, int Step) { transfer.Send(this.method.common.objects.bicycle_Light_Step, common.Objects__Bicycle__Light__Step__Send(Kind_Id, Parent_Name, Parent_Id, Step)); }
	public void Objects__Bicycle__Light__Step__Receive(string Data) { common.Objects__Bicycle__Light__Step__Receive(Data); }

	public void Objects__Motorcycle__Light__Step__Send(int Kind_Id, string Parent_Name, int Parent_Id, int Step) { transfer.Send(this.method.common.objects.motorcycle_Light_Step, common.Objects__Motorcycle__Light__Step__Send(Kind_Id, Parent_Name, Parent_Id, Step)); }
	public void Objects__Motorcycle__Light__Step__Receive(string Data) { common.Objects__Motorcycle__Light__Step__Receive(Data); }

	/// <summary>
	/// Bounce moves an object from one parent to another. Both the previous and the new parent name
	/// and id travel with the new position, angle and speed.
	/// </summary>
	public void Objects__Bounce__Send(int Kind_Id, string Prev_Parent, int Prev_Id, string New_Parent, int New_Id, Vector2 Position, int Angle, int Speed) { transfer.Send(this.method.common.objects.bounce, common.Objects__Bounce__Send(Kind_Id, Prev_Parent, Prev_Id, New_Parent, New_Id, Position, Angle, Speed)); }
	public void Objects__Bounce__Receive(string Data) { common.Objects__Bounce__Receive(Data); }

	/// <summary>
	/// These user-targeted values (direction, position, speed and state) carry the User name inside
	/// the payload built by the common helper, rather than relying on the sender's identity.
	/// </summary>
	public void Direction__Send(string User, int Direction) { transfer.Send(this.method.common.direction, common.Direction__Send(User, Direction)); }
	public void Direction__Receive(string Data) { common.Direction__Receive(Data); }

	public void Position__Send(string User, Vector2 Position) { transfer.Send(this.method.common.position, common.Position__Send(User, Position)); }
	public void Position__Receive(string Data) { common.Position__Receive(Data); }

	/// <summary>
	/// Speed X and Y are separate messages, each with its user name packed by the common helper.
	/// </summary>
	public void Speed_X__Send(string User, float Speed) { transfer.Send(this.method.common.speed.x, common.Speed_X__Send(User, Speed)); }
	public void Speed_X__Receive(string Data) { common.Speed_X__Receive(Data); }
	public void Speed_Y__Send(string User, float Speed) { transfer.Send(this.method.common.speed.y, common.Speed_Y__Send(User, Speed)); }
	public void Speed_Y__Receive(string Data) { common.Speed_Y__Receive(Data); }

	public void State__To__Send(string User, int State) { transfer.Send(this.method.common.state__To, common.State__To__Send(User, State)); }
	public void State__To__Receive(string Data) { common.State__To__Receive(Data); }

	/// <summary>
	/// Shy and Stun send only the target user name as payload. Every receiver compares it with its
	/// own network name, and only the matching player runs the reaction; a name that matches no one
	/// is dropped without effect.
	/// </summary>
	public void Shy__Send(string User) { transfer.Send(this.method.common.shy, User); }
	public void Shy__Receive(string Data) {
		if (this.mag.player.Network_Name() == Data) { common.Shy__Receive(); }
	}
	public void Stun__Send(string User) { transfer.Send(this.method.common.stun, User); }
	public void Stun__Receive(string Data) {
		if (this.mag.player.Network_Name() == Data) { common.Stun__Receive(); }
	}

	/// <summary>
	/// Join packs the local name first and the target second through the common helper. The relieve
	/// and shake messages below build their own payload the other way round: target first, then
	/// sender.
	/// </summary>
	public void Hand_In_Hand__Join__Send(string User) {
		transfer.Send(this.method.common.hand_In_Hand.join, common.Hand_In_Hand__Join__Send(mag.player.Network_Name(), User)); }
	public void Hand_In_Hand__Join__Receive(string Data) { common.Hand_In_Hand__Join__Receive(Data); }

	/// <summary>
	/// Payload is the target user, then the local name, joined with '¦'. For example, target "A"
	/// sent from "B" gives "A¦B". The split on the receiving side recovers both names only when
	/// neither contains '¦'.
	/// </summary>
	public void Hand_In_Hand__Relieve__Send(string User) {
		List<string> data = new List<string>();
		data.Add(User);
		data.Add(mag.player.Network_Name());
		transfer.Send(method.common.hand_In_Hand.relieve, String_Merge(data, "¦"));
	}
	/// <summary>
	/// Drops the message when the split yields null or fewer than two fields, and ignores any extra
	/// fields. Only the player whose network name equals the first field acts, passing the second
	/// field (the sender) to the common helper. For "A¦B", only A reacts, with B as the partner.
	/// </summary>
	public void Hand_In_Hand__Relieve__Receive(string Data) {
		int i = 0;
        string[] datas = String_Resolve(Data, '¦');
		if (datas == null || datas.Length < 2) { return; }
		string receiver = datas[i]; i++;
		string sender = datas[i]; i++;
		if (mag.player.Network_Name() == receiver) {
			common.Hand_In_Hand__Relieve__Receive(sender);
		}
	}

	/// <summary>
	/// The four shake messages (front or back, start or end) use the same target¦sender layout as
	/// relieve, each under its own method key.
	/// </summary>
	public void Hand_In_Hand__Shake__Initiative__Front__Start__Send(string User) {
		List<string> data = new List<string>();
		data.Add(User);
		data.Add(mag.player.Network_Name());
		transfer.Send(method.common.hand_In_Hand.shake.initiative.front.start, String_Merge(data, "¦"));
	}
	/// <summary>
	/// Same parse and guard as Hand_In_Hand__Relieve__Receive: at least two fields are required,
	/// and the player acts only when the first field equals its local network name.
	/// </summary>
	public void Hand_In_Hand__Shake__Initiative__Front__Start__Receive(string Data) {
		int i = 0;
        string[] datas = String_Resolve(Data, '¦');
		if (datas == null || datas.Length < 2) { return; }
		string receiver = datas[i]; i++;
		string sender = datas[i]; i++;
		if (mag.player.Network_Name() == receiver) {
			common.Hand_In_Hand__Shake__Initiative__Front__Start__Receive(sender);
		}
	}

	public void Hand_In_Hand__Shake__Initiative__Front__End__Send(string User) {
		List<string> data = new List<string>();
		data.Add(User);
		data.Add(mag.player.Network_Name());
		transfer.Send(method.common.hand_In_Hand.shake.initiative.front.end, String_Merge(data, "¦"));
	}
	public void Hand_In_Hand__Shake__Initiative__Front__End__Receive(string Data) {
		int i = 0;
        string[] datas = String_Resolve(Data, '¦');
		if (datas == null || datas.Length < 2) { return; }
		string receiver = datas[i]; i++;
		string sender = datas[i]; i++;
		if (mag.player.Network_Name() == receiver) {
			common.Hand_In_Hand__Shake__Initiative__Front__End__Receive(sender);
		}
	}

	/// <summary>
	/// Back variants differ from the front ones only in the method key and in which common handler
	/// they reach.
	/// </summary>
	public void Hand_In_Hand__Shake__Initiative__Back__Start__Send(string User) {
		List<string> data = new List<string>();
		data.Add(User);
		data.Add(mag.player.Network_Name());
		transfer.Send(method.common.hand_In_Hand.shake.initiative.back.start, String_Merge(data, "¦"));
	}
	public void Hand_In_Hand__Shake__Initiative__Back__Start__Receive(string Data) {
		int i = 0;
        string[] datas = String_Resolve(Data, '¦');
		if (datas == null || datas.Length < 2) { return; }
		string receiver = datas[i]; i++;
		string sender = datas[i]; i++;
		if (mag.player.Network_Name() == receiver) {
			common.Hand_In_Hand__Shake__Initiative__Back__Start__Receive(sender);
		}
	}

	public void Hand_In_Hand__Shake__Initiative__Back__End__Send(string User) {
		List<string> data = new List<string>();
		data.Add(User);
		data.Add(mag.player.Network_Name());
		transfer.Send(method.common.hand_In_Hand.shake.initiative.back.end, String_Merge(data, "¦"));
	}
	public void Hand_In_Hand__Shake__Initiative__Back__End__Receive(string Data) {
		int i = 0;
        string[] datas = String_Resolve(Data, '¦');
		if (datas == null || datas.Length < 2) { return; }
		string receiver = datas[i]; i++;
		string sender = datas[i]; i++;
		if (mag.player.Network_Name() == receiver) {
			common.Hand_In_Hand__Shake__Initiative__Back__End__Receive(sender);
		}
	}

	/// <summary>
	/// Slap bear carries a Step number for the named user; building and reading the payload is left
	/// to the common helper.
	/// </summary>
	public void Slap_Bear__Send(string User, int Step) { transfer.Send(this.method.common.slap_Bear, common.Slap_Bear__Send(User, Step)); }
	public void Slap_Bear__Receive(string Data) { common.Slap_Bear__Receive(Data); }

	/// <summary>
	/// Shares the target¦sender layout, so the receive below applies the same two-field guard and
	/// name match.
	/// </summary>
	public void Umberlla__Together__Send(string User) {
		List<string> data = new List<string>();
		data.Add(User);
		data.Add(mag.player.Network_Name());
		transfer.Send(method.common.umberlla_Together, String_Merge(data, "¦"));
	}
	/// <summary>
	/// Only the named target calls the common helper, passing the sender as its partner.
	/// </summary>
	public void Umberlla__Together__Receive(string Data) {
		int i = 0;
        string[] datas = String_Resolve(Data, '¦');
		if (datas == null || datas.Length < 2) { return; }
		string receiver = datas[i]; i++;
		string sender = datas[i]; i++;
		if (mag.player.Network_Name() == receiver) {
			common.Umberlla__Together__Receive(sender);
		}
	}

	/// <summary>
	/// Payload is just the target name. On a match, the call goes straight to the player's
	/// sit-front state instead of through the common helper.
	/// </summary>
	public void Sit__Front__Drink__Ready__Side__Send(string User) { transfer.Send(this.method.common.sit_Front_Drink_Ready_Side, User); }
	public void Sit__Front__Drink__Ready__Side__Receive(string Data) {
		if (mag.player.Network_Name() == Data) { mag.player._state.special.tile.sit_Front.Drink__Ready__Side__Receive(); }
	}

	/// <summary>
	/// Speed is sent without a user name; the receiver attributes it to Sender when it updates the
	/// guest.
	/// </summary>
	public void Swing__Speed__Send(float Speed) { transfer.Send(method.common.swing_Speed, Speed.ToString()); }
	public void Swing__Speed__Receive(string Sender, string Data) { mag.guest.Swing__Speed(Sender, String__To__Float(Data)); }

	/// <summary>
	/// Bell and horn messages carry an empty payload, because the event itself is the data. Each
	/// receive method takes only Sender, to pick which guest plays or stops the sound.
	/// </summary>
	public void Bicycle__Bell__Send() { transfer.Send(method.common.bicycle_Bell, string.Empty); }
	public void Bicycle__Bell__Receive(string Sender) { mag.guest.Bicycle_Bell_Set(Sender); }

	public void Motorcycle__Horn__Play__Send() { transfer.Send(method.common.motorcycle_Horn_Play, string.Empty); }
	public void Motorcycle__Horn__Play__Receive(string Sender) { mag.guest.Motorcycle_Horn_Play_Set(Sender); }

	public void Motorcycle__Horn__Stop__Send() { transfer.Send(method.common.motorcycle_Horn_Stop, string.Empty); }
	public void Motorcycle__Horn__Stop__Receive(string Sender) { mag.guest.Motorcycle_Horn_Stop_Set(Sender); }

	/// <summary>
	/// Play and stop use separate method keys and separate guest calls.
	/// </summary>
	public void Car__Horn__Play__Send() { transfer.Send(method.common.car_Horn_Play, string.Empty); }
	public void Car__Horn__Play__Receive(string Sender) { mag.guest.Car_Horn_Play_Set(Sender); }

	public void Car__Horn__Stop__Send() { transfer.Send(method.common.car_Horn_Stop, string.Empty); }
	public void Car__Horn__Stop__Receive(string Sender) { mag.guest.Car_Horn_Stop_Set(Sender); }
	/// <summary>
	/// Each mini-game (crocodile dentist, penguin trap and connect four) addresses its board by
	/// Position. The ready request keeps Sender on receive, and the Ready__Send variants take an
	/// explicit Receiver, so a reply can be aimed at the player who asked.
	/// </summary>
	public void Crocodile_Dentist__Ready__Request__Send(Vector2 Position) { transfer.Send(method.common.crocodile_Dentist.ready.request, common.Crocodile_Dentist__Ready__Request__Send(Position)); }
	public void Crocodile_Dentist__Ready__Request__Receive(string Sender, string Data) { common.Crocodile_Dentist__Ready__Request__Receive(Sender, Data); }

	/// <summary>
	/// Tooth_Presseds holds one pressed flag per tooth; packing the array is left to the common
	/// helper.
	/// </summary>
	public void Crocodile_Dentist__Ready__Send__Open__Send(string Receiver, bool[] Tooth_Presseds) { transfer.Send(method.common.crocodile_Dentist.ready.send__Open, common.Crocodile_Dentist__Ready__Send__Open__Send(Receiver, Tooth_Presseds)); }
	public void Crocodile_Dentist__Ready__Send__Open__Receive(string Data) { common.Crocodile_Dentist__Ready__Send__Open__Receive(Data); }

	public void Crocodile_Dentist__State__Send(Vector2 Position, int State) { transfer.Send(method.common.crocodile_Dentist.state, common.Crocodile_Dentist__State__Send(Position, State)); }
	public void Crocodile_Dentist__State__Receive(string Data) { common.Crocodile_Dentist__State__Receive(Data); }

	public void Crocodile_Dentist__Tooth__Press__Send(Vector2 Position, int Tooth_Id) { transfer.Send(method.common.crocodile_Dentist.tooth__Press, common.Crocodile_Dentist__Tooth__Press__Send(Position, Tooth_Id)); }
	public void Crocodile_Dentist__Tooth__Press__Receive(string Data) { common.Crocodile_Dentist__Tooth__Press__Receive(Data); }

	/// <summary>
	/// To_Close carries the Tooth_Id alongside the board position.
	/// </summary>
	public void Crocodile_Dentist__To_Close__Send(Vector2 Position, int Tooth_Id) { transfer.Send(method.common.crocodile_Dentist.to_Close, common.Crocodile_Dentist__To_Close__Send(Position, Tooth_Id)); }
	public void Crocodile_Dentist__To_Close__Receive(string Data) { common.Crocodile_Dentist__To_Close__Receive(Data); }
	public void Penguin_Trap__Ready__Request__Send(Vector2 Position) { transfer.Send(method.common.penguin_Trap.ready.request, common.Penguin_Trap__Ready__Request__Send(Position)); }
	public void Penguin_Trap__Ready__Request__Receive(string Sender, string Data) { common.Penguin_Trap__Ready__Request__Receive(Sender, Data); }

	/// <summary>
	/// The ready reply sends the state, the ice cube data as a prebuilt string and the wheel angle,
	/// all addressed to Receiver.
	/// </summary>
	public void Penguin_Trap__Ready__Send__Send(string Receiver, int State, string Ice_Cube_Data, float Wheel_Angle) { transfer.Send(method.common.penguin_Trap.ready.send, common.Penguin_Trap__Ready__Send__Send(Receiver, State, Ice_Cube_Data, Wheel_Angle)); }
	public void Penguin_Trap__Ready__Send__Receive(string Data) { common.Penguin_Trap__Ready__Send__Receive(Data); }

	/// <summary>
	/// Start ships the ice cube data string, while end sends only the position.
	/// </summary>
	public void Penguin_Trap__State__Start__Send(Vector2 Position, string Ice_Cube_Data) { transfer.Send(method.common.penguin_Trap.state.start, common.Penguin_Trap__State__Start__Send(Position, Ice_Cube_Data)); }
	public void Penguin_Trap__State__Start__Receive(string Data) { common.Penguin_Trap__State__Start__Receive(Data); }

	public void Penguin_Trap__State__End__Send(Vector2 Position) { transfer.Send(method.common.penguin_Trap.state.end, common.Penguin_Trap__State__End__Send(Position)); }
	public void Penguin_Trap__State__End__Receive(string Data) { common.Penguin_Trap__State__End__Receive(Data); }

	public void Penguin_Trap__Ice_Cube__Input_Effect__Send(Vector2 Position, int Id) { transfer.Send(method.common.penguin_Trap.ice_Cube.input_Effect, common.Penguin_Trap__Ice_Cube__Input_Effect__Send(Position, Id)); }
	public void Penguin_Trap__Ice_Cube__Input_Effect__Receive(string Data) { common.Penguin_Trap__Ice_Cube__Input_Effect__Receive(Data); }

	/// <summary>
	/// Hit reports the cube's Hp and Angle as floats; drop sends only Angle.
	/// </summary>
	public void Penguin_Trap__Ice_Cube__Hit__Send(Vector2 Position, int Id, float Hp, float Angle) { transfer.Send(method.common.penguin_Trap.ice_Cube.hit, common.Penguin_Trap__Ice_Cube__Hit__Send(Position, Id, Hp, Angle)); }
	public void Penguin_Trap__Ice_Cube__Hit__Receive(string Data) { common.Penguin_Trap__Ice_Cube__Hit__Receive(Data); }

	public void Penguin_Trap__Ice_Cube__Drop__Send(Vector2 Position, int Id, float Angle) { transfer.Send(method.common.penguin_Trap.ice_Cube.drop, common.Penguin_Trap__Ice_Cube__Drop__Send(Position, Id, Angle)); }
	public void Penguin_Trap__Ice_Cube__Drop__Receive(string Data) { common.Penguin_Trap__Ice_Cube__Drop__Receive(Data); }

	/// <summary>
	/// Rotate sends a Time_ and Speed pair, while the angle message sends a wheel angle on its own.
	/// </summary>
	public void Penguin_Trap__Wheel__Rotate__Send(Vector2 Position, float Time_, float Speed) { transfer.Send(method.common.penguin_Trap.wheel.rotate, common.Penguin_Trap__Wheel__Rotate__Send(Position, Time_, Speed)); }
	public void Penguin_Trap__Wheel__Rotate__Receive(string Data) { common.Penguin_Trap__Wheel__Rotate__Receive(Data); }

	public void Penguin_Trap__Wheel__Angle__Send(Vector2 Position, float Angle) { transfer.Send(method.common.penguin_Trap.wheel.angle, common.Penguin_Trap__Wheel__Angle__Send(Position, Angle)); }
	public void Penguin_Trap__Wheel__Angle__Receive(string Data) { common.Penguin_Trap__Wheel__Angle__Receive(Data); }
	/// <summary>
	/// Connect four keeps Sender on the request and piece receives, so the common helper knows
	/// which player acted.
	/// </summary>
	public void Connect_Four__Ready__Request__Send(Vector2 Position) { transfer.Send(method.common.connect_Four.ready.request, common.Connect_Four__Ready__Request__Send(Position)); }
	public void Connect_Four__Ready__Request__Receive(string Sender, string Data) { common.Connect_Four__Ready__Request__Receive(Sender, Data); }

	public void Connect_Four__Ready__Send__Send(string Receiver, string Slot_Data) { transfer.Send(method.common.connect_Four.ready.send, common.Connect_Four__Ready__Send__Send(Receiver, Slot_Data)); }
	public void Connect_Four__Ready__Send__Receive(string Data) { common.Connect_Four__Ready__Send__Receive(Data); }

	public void Connect_Four__Piece__Pick__Send(Vector2 Position, int Type, Vector2 Piece_Position) { transfer.Send(method.common.connect_Four.piece.pick, common.Connect_Four__Piece__Pick__Send(Position, Type, Piece_Position)); }
	public void Connect_Four__Piece__Pick__Receive(string Sender, string Data) { common.Connect_Four__Piece__Pick__Receive(Sender, Data); }

	public void Connect_Four__Piece__Keep__Send(Vector2 Position, int Type, Vector2 Piece_Position) { transfer.Send(method.common.connect_Four.piece.keep, common.Connect_Four__Piece__Keep__Send(Position, Type, Piece_Position)); }
	public void Connect_Four__Piece__Keep__Receive(string Sender, string Data) { common.Connect_Four__Piece__Keep__Receive(Sender, Data); }

	public void Connect_Four__Piece__Fall__Drop__Send(Vector2 Position) { transfer.Send(method.common.connect_Four.piece.fall.drop, common.Connect_Four__Piece__Fall__Drop__Send(Position)); }
	public void Connect_Four__Piece__Fall__Drop__Receive(string Sender, string Data) { common.Connect_Four__Piece__Fall__Drop__Receive(Sender, Data); }

	public void Connect_Four__Piece__Fall__Slot__Send(Vector2 Position, int Type, Vector2 Piece_Position, int I, int J) { transfer.Send(method.common.connect_Four.piece.fall.slot, common.Connect_Four__Piece__Fall__Slot__Send(Position, Type, Piece_Position, I, J)); }
	public void Connect_Four__Piece__Fall__Slot__Receive(string Sender, string Data) { common.Connect_Four__Piece__Fall__Slot__Receive(Sender, Data); }

	/// <summary>
	/// Reset needs only the board position, and its receive takes no Sender.
	/// </summary>
	public void Connect_Four__Reset__Send(Vector2 Position) { transfer.Send(method.common.connect_Four.reset, common.Connect_Four__Reset__Send(Position)); }
	public void Connect_Four__Reset__Receive(string Data) { common.Connect_Four__Reset__Receive(Data); }
	/// <summary>
	/// Effects are identified by Effect_Id and placed at Position. The colour variant adds a Color
	/// and a Number, all packed by the common helper.
	/// </summary>
	public void Effect__Standard__Send(int Effect_Id, Vector2 Position, int Direction, int Type) { transfer.Send(method.common.effect.standard, common.Effect__Standard__Send(Effect_Id, Position, Direction, Type)); }
	public void Effect__Standard__Receive(string Data) { common.Effect__Standard__Receive(Data); }

	public void Effect__Color__Send(int Effect_Id, Vector2 Position, Color Color_, int Number) { transfer.Send(method.common.effect.color_, common.Effect__Color__Send(Effect_Id, Position, Color_, Number)); }
	public void Effect__Color__Receive(string Data) { common.Effect__Color__Receive(Data); }

	/// <summary>
	/// Plain play sends only the id as text. The receiver parses it and plays it directly through
	/// mag.sound, with no position.
	/// </summary>
	public void Sound__Play__Send(int Sound_Id) { transfer.Send(method.common.sound.play, Sound_Id.ToString()); }
	public void Sound__Play__Receive(string Data) { mag.sound.Play_(String__To__Int(Data)); }
	/// <summary>
	/// Positional play goes through the common helper, which packs the id, position and Offset.
	/// </summary>
	public void Sound__Play__Position__Send(int Sound_Id, Vector2 Position, int Offset) { transfer.Send(method.common.sound.play_Position, common.Sound__Play__Position__Send(Sound_Id, Position, Offset)); }
	public void Sound__Play__Position__Receive(string Data) { common.Sound__Play__Position__Receive(Data); }

	/// <summary>
	/// Stop mirrors play: the id is sent as text, parsed, and passed to mag.sound.Stop.
	/// </summary>
	public void Sound__Stop__Send(int Sound_Id) { transfer.Send(method.common.sound.stop, Sound_Id.ToString()); }
	public void Sound__Stop__Receive(string Data) { mag.sound.Stop(String__To__Int(Data)); }

	/// <summary>
	/// Only the receive side of chat text lives here. The text is passed on unparsed, together with
	/// Sender, to the chat component.
	/// </summary>
	public void Chat__Message__Text__Receive(string Sender, string Data) { mag.multi.chat.Message__Receive__Text(Sender, Data); }
}
