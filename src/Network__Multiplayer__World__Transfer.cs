/*
 * Carries multiplayer world messages over one Photon view as an integer code, the sending player's
 * name and a string payload. Send reaches the other players and Send_Server reaches the master
 * client; both arrive at Receive. Receive asks multi which roles are active, then compares the
 * code against integer fields of method to pick a handler on multi, world or common. The role
 * checks are independent ifs, so one message is tested in every block whose mode test is true,
 * while inside a block only the first matching comparison runs and an unmatched code does nothing.
 * Two further RPCs carry voice samples.
 */
using UnityEngine;
using System;

public class Network__Multiplayer__World__Transfer : MyBehaviour
{
    /// <summary>
    /// Used here only by the two voice RPCs, which reach the chat and the table game voice handler
    /// through it rather than through multi.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Supplies the role tests that decide which blocks of Receive run: single, server, client and
    /// multiplay world, plus multiplay mode for voice. Its single and client members also receive
    /// the join and connection messages directly.
    /// </summary>
    public Network__Multiplayer multi;

    /// <summary>
    /// Owns server_Invite, server_Transfer and client_Transfer, the handlers that the server and
    /// client blocks of Receive forward to.
    /// </summary>
    public Network__Multiplayer__World world;
    /// <summary>
    /// Source of every code Receive compares against, so sender and receiver must agree on these
    /// values. Codes are matched by value in else-if chains, so if two fields checked in the same
    /// block held the same number, only the earlier branch would ever run. A code reused across
    /// blocks would be handled once per active block.
    /// </summary>
    public Network__Multiplayer__World__Method method;
    /// <summary>
    /// Takes the codes of the multiplay world block: guest profile and movement, tile and object
    /// state, hand in hand and vehicle sounds, the table games, effects, sound and chat. About a
    /// third of its handlers also receive the Sender name; the rest get only the payload.
    /// </summary>
    public Network__Multiplayer__World__Common__Transfer common;

    /// <summary>
    /// View the RPCs travel on. Photon invokes an RPC by method name on the matching view of each
    /// receiver, so the string "Receive" in both send methods must stay equal to the name of the
    /// Receive method. The argument order int, string, string must also keep matching its
    /// parameters, or the call will not bind on the receiving side.
    /// </summary>
    public PhotonView photonView;

    // Send

    public void Send(int Method, string Data = "")
    {
        // PhotonTargets.Others delivers to every other player in the room but not to the caller,
        // so anything the action should change locally must be done by the caller itself. The
        // second argument is the local PhotonNetwork.playerName, which becomes Sender on arrival.
        // For example, Send(code, "12") issued by player A arrives at each peer as Receive(code,
        // A's name, "12"). Handlers that take only Data never see that name.
        photonView.RPC("Receive", PhotonTargets.Others, Method, PhotonNetwork.playerName, Data);
    }

    /// <summary>
    /// Same argument layout as Send, so both paths are handled by one Receive method; only the set
    /// of recipients differs.
    /// </summary>
    public void Send_Server(int Method, string Data = "")
    {
        // Goes to the master client alone. There the server block of Receive handles method.single
        // and method.client codes: invite verification and cancelling, account, dressing and world
        // start data, the position, background, period and weather requests, and tile, object and
        // explosion range requests. It hands them to world.server_Invite or world.server_Transfer.
        // The request codes pass only Sender, so their payload is ignored. The tile, object and
        // explosion requests pass only Data, so the sender name is dropped.
        photonView.RPC("Receive", PhotonTargets.MasterClient, Method, PhotonNetwork.playerName, Data);
    }

    // Receive

    [PunRPC]
    void Receive(int Method, string Sender, string Data = "")
    {
        // Single

        if (multi.Term_Single_Mode())
        {
            // Join

            if (Method == method.server.single.invite_Reject) multi.single.multiplayer.world.join.select_Room.Invite_Rejected__Receive(Data);

            else if (Method == method.server.single.invite_Pass) multi.single.multiplayer.world.join.select_Room.Invite_Pass__Receive(Data);

            else if (Method == method.server.single.data_World_Size_Send) multi.single.multiplayer.world.join.select_Room.Data__World_Size__Receive(Data);
            else if (Method == method.server.single.data_Position_Send) multi.single.multiplayer.world.join.select_Room.Data__Position__Receive(Data);
            else if (Method == method.server.single.data_Background_Send) multi.single.multiplayer.world.join.select_Room.Data__Background__Receive(Data);
            else if (Method == method.server.single.data_Period_Send) multi.single.multiplayer.world.join.select_Room.Data__Period__Receive(Data);
            else if (Method == method.server.single.data_Weather_Send) multi.single.multiplayer.world.join.select_Room.Data__Weather__Receive(Data);
            else if (Method == method.server.single.data_World_Start) multi.single.multiplayer.world.join.select_Room.Data__World__Start__Receive(Data);
            else if (Method == method.server.single.data_World_Send) multi.single.multiplayer.world.join.select_Room.Data__World__Receive(Data);
        }

        // Server

        if (multi.Term_Server_Mode())
        {
            // Join

            if (Method == method.single.invite_Verify) world.server_Invite.Single__Invite_Verify__Receive(Sender, Data);

            else if (Method == method.single.invite_Cancel) world.server_Invite.Single__Invite_Cancel__Receive(Sender);

            else if (Method == method.single.data_Account_Send) world.server_Invite.Data__Account__Receive(Sender, Data);

            else if (Method == method.single.data_Position_Request) world.server_Invite.Data__Position__Request__Receive(Sender);
            else if (Method == method.single.data_Background_Request) world.server_Invite.Data__Background__Request__Receive(Sender);
            else if (Method == method.single.data_Period_Request) world.server_Invite.Data__Period__Request__Receive(Sender);
            else if (Method == method.single.data_Weather_Request) world.server_Invite.Data__Weather__Request__Receive(Sender);
            else if (Method == method.single.data_Dressing_Send) world.server_Invite.Data__Dressing__Receive(Sender, Data);
            else if (Method == method.single.data_World_Start) world.server_Invite.Data__World__Start__Receive(Sender);

            else if (Method == method.single.init_Complete) world.server_Invite.Single__Init_Complete__Receive(Sender);



            else if (Method == method.client.guest.profile.request) world.server_Transfer.Guest__Profile__Request__Receive(Sender, Data);

            else if (Method == method.client.tile.replace.request) world.server_Transfer.Tile__Replace__Request__Receive(Data);
            else if (Method == method.client.tile.add.request) world.server_Transfer.Tile__Add__Request__Receive(Data);
            else if (Method == method.client.tile.remove.request) world.server_Transfer.Tile__Remove__Request__Receive(Data);
            else if (Method == method.client.tile.clear.request) world.server_Transfer.Tile__Clear__Request__Receive(Data);
            else if (Method == method.client.tile.trigger_Origin.request) world.server_Transfer.Tile__Trigger_Origin__Receive(Data);

            else if (Method == method.client.objects.add.request) world.server_Transfer.Objects__Add__Request__Receive(Data);
            else if (Method == method.client.objects.remove.request) world.server_Transfer.Objects__Remove__Request__Receive(Data);

            // World

            else if (Method == method.client.explosion.range.request) world.server_Transfer.Explosion__Range__Request__Receive(Data);
        }

        // Client

        if (multi.Term_Client_Mode())
        {
            // Connect

            if (Method == method.server.client.connect.start_Game) multi.client.World__Start_Game__Receive(Data);

            else if (Method == method.server.client.connect.joining.start) multi.client.World__Client_Joining_Start__Receive(Data);
            else if (Method == method.server.client.connect.joining.end) multi.client.World__Client_Joining_End__Receive(Data);

            else if (Method == method.server.client.connect.server_Disconnect) multi.client.World__Server_Disconnect__Receive();

            else if (Method == method.server.client.connect.kick) multi.client.World__Kick__Receive(Data);



            else if (Method == method.server.client.guest.add) world.client_Transfer.Guest__Add__Receive(Data);
            else if (Method == method.server.client.guest.remove) world.client_Transfer.Guest__Remove__Receive(Data);
            else if (Method == method.server.client.guest.profile.main) world.client_Transfer.Guest__Account__Receive(Data);

            else if (Method == method.server.client.tile.replace) world.client_Transfer.Tile__Replace__Receive(Data);
            else if (Method == method.server.client.tile.add) world.client_Transfer.Tile__Add__Receive(Data);
            else if (Method == method.server.client.tile.remove) world.client_Transfer.Tile__Remove__Receive(Data);
            else if (Method == method.server.client.tile.clear) world.client_Transfer.Tile__Clear__Receive(Data);
            else if (Method == method.server.client.tile.trigger_Origin) world.client_Transfer.Tile__Trigger_Origin__Receive(Data);

            else if (Method == method.server.client.objects.add) world.client_Transfer.Objects__Add__Receive(Data);
            else if (Method == method.server.client.objects.remove) world.client_Transfer.Objects__Remove__Receive(Data);

            // World

            else if (Method == method.server.client.background.change) world.client_Transfer.Background__Change__Receive(Data);
            else if (Method == method.server.client.period.change) world.client_Transfer.Period__Change__Receive(Data);
            else if (Method == method.server.client.weather.change) world.client_Transfer.Weather__Change__Receive(Data);

            // Explosion

            else if (Method == method.server.client.explosion.camera_Shake) world.client_Transfer.Explosion__Camera_Shake__Receive(Data);
            else if (Method == method.server.client.explosion.player) world.client_Transfer.Explosion__Player__Receive(Data);
        }

        // Multiplay World

        if (multi.Term_Multiplay_World())
        {
            // Common Guest

            if (Method == method.common.guest.profile.name) common.Guest__Profile__Name__Receive(Sender, Data);
            else if (Method == method.common.guest.profile.gender) common.Guest__Profile__Gender__Receive(Sender, Data);

            else if (Method == method.common.guest.profile.birthday.day) common.Guest__Profile__Birthday__Day__Receive(Sender, Data);
            else if (Method == method.common.guest.profile.birthday.month) common.Guest__Profile__Birthday__Month__Receive(Sender, Data);
            else if (Method == method.common.guest.profile.birthday.year) common.Guest__Profile__Birthday__Year__Receive(Sender, Data);



            else if (Method == method.common.guest.position.x) common.Guest__Position_X__Receive(Sender, Data);
            else if (Method == method.common.guest.position.y) common.Guest__Position_Y__Receive(Sender, Data);
            else if (Method == method.common.guest.direction) common.Guest__Direction__Receive(Sender, Data);

            else if (Method == method.common.guest.speed.x) common.Guest__Speed_X__Receive(Sender, Data);
            else if (Method == method.common.guest.speed.y) common.Guest__Speed_Y__Receive(Sender, Data);

            else if (Method == method.common.guest.root.position_Y) common.Guest__Root__Position_Y__Receive(Sender, Data);
            else if (Method == method.common.guest.root.angle) common.Guest__Root__Angle__Receive(Sender, Data);

            else if (Method == method.common.guest.state) common.Guest__State__Receive(Sender, Data);



            else if (Method == method.common.guest.dressing.change) common.Dressing__Change__Receive(Data);



            // Tile

            else if (Method == method.common.tile._lock) common.Tile__Lock__Receive(Data);

            else if (Method == method.common.tile.toggle_State) common.Tile__Toggle_State__Receive(Data);
            else if (Method == method.common.tile.state_Step) common.Tile__State__Step__Receive(Data);
            else if (Method == method.common.tile.state_Swing_Leave_Jump) common.Tile__State__Swing_Leave_Jump__Receive(Data);
            else if (Method == method.common.tile.state_Drum_Kit) common.Tile__State__Drum_Kit__Receive(Data);



            // Objects

            else if (Method == method.common.objects.add.gacha_Ball) common.Objects__Add__Gacha_Ball__Receive(Data);
            else if (Method == method.common.objects.add.bullet) common.Objects__Add__Bullet__Receive(Data);

            else if (Method == method.common.objects.pick_Up) common.Objects__Pick_Up__Receive(Data);
            else if (Method == method.common.objects.pick_Down) common.Objects__Pick_Down__Receive(Data);

            else if (Method == method.common.objects.throw_) common.Objects__Throw__Receive(Data);

            else if (Method == method.common.objects.ride) common.Objects__Ride__Receive(Data);

            else if (Method == method.common.objects.ride_Out_Idle) common.Objects__Ride_Out__Idle__Receive(Data);
            else if (Method == method.common.objects.ride_Out_Move) common.Objects__Ride_Out__Move__Receive(Data);

            else if (Method == method.common.objects.bicycle_Light_Step) common.Objects__Bicycle__Light__Step__Receive(Data);
            else if (Method == method.common.objects.motorcycle_Light_Step) common.Objects__Motorcycle__Light__Step__Receive(Data);

            else if (Method == method.common.objects.bounce) common.Objects__Bounce__Receive(Data);



            // Guest All

            else if (Method == method.common.direction) common.Direction__Receive(Data);

            else if (Method == method.common.position) common.Position__Receive(Data);

            else if (Method == method.common.speed.x) common.Speed_X__Receive(Data);
            else if (Method == method.common.speed.y) common.Speed_Y__Receive(Data);

            else if (Method == method.common.state__To) common.State__To__Receive(Data);

            else if (Method == method.common.stun) common.Stun__Receive(Data);

            else if (Method == method.common.shy) common.Shy__Receive(Data);

            else if (Method == method.common.hand_In_Hand.join) common.Hand_In_Hand__Join__Receive(Data);
            else if (Method == method.common.hand_In_Hand.relieve) common.Hand_In_Hand__Relieve__Receive(Data);
            else if (Method == method.common.hand_In_Hand.shake.initiative.front.start) common.Hand_In_Hand__Shake__Initiative__Front__Start__Receive(Data);
            else if (Method == method.common.hand_In_Hand.shake.initiative.front.end) common.Hand_In_Hand__Shake__Initiative__Front__End__Receive(Data);
            else if (Method == method.common.hand_In_Hand.shake.initiative.back.start) common.Hand_In_Hand__Shake__Initiative__Back__Start__Receive(Data);
            else if (Method == method.common.hand_In_Hand.shake.initiative.back.end) common.Hand_In_Hand__Shake__Initiative__Back__End__Receive(Data);

            else if (Method == method.common.slap_Bear) common.Slap_Bear__Receive(Data);

            else if (Method == method.common.umberlla_Together) common.Umberlla__Together__Receive(Data);

            else if (Method == method.common.sit_Front_Drink_Ready_Side) common.Sit__Front__Drink__Ready__Side__Receive(Data);

            else if (Method == method.common.swing_Speed) common.Swing__Speed__Receive(Sender, Data);

            else if (Method == method.common.bicycle_Bell) common.Bicycle__Bell__Receive(Sender);

            else if (Method == method.common.motorcycle_Horn_Play) common.Motorcycle__Horn__Play__Receive(Sender);
            else if (Method == method.common.motorcycle_Horn_Stop) common.Motorcycle__Horn__Stop__Receive(Sender);

            else if (Method == method.common.car_Horn_Play) common.Car__Horn__Play__Receive(Sender);
            else if (Method == method.common.car_Horn_Stop) common.Car__Horn__Stop__Receive(Sender);



            // Objects Dice All

            else if (Method == method.common.crocodile_Dentist.ready.request) common.Crocodile_Dentist__Ready__Request__Receive(Sender, Data);
            else if (Method == method.common.crocodile_Dentist.ready.send__Open) common.Crocodile_Dentist__Ready__Send__Open__Receive(Data);
            else if (Method == method.common.crocodile_Dentist.state) common.Crocodile_Dentist__State__Receive(Data);
            else if (Method == method.common.crocodile_Dentist.tooth__Press) common.Crocodile_Dentist__Tooth__Press__Receive(Data);
            else if (Method == method.common.crocodile_Dentist.to_Close) common.Crocodile_Dentist__To_Close__Receive(Data);



            // Objects Dice Single

            else if (Method == method.common.penguin_Trap.ready.request) common.Penguin_Trap__Ready__Request__Receive(Sender, Data);
            else if (Method == method.common.penguin_Trap.ready.send) common.Penguin_Trap__Ready__Send__Receive(Data);
            else if (Method == method.common.penguin_Trap.state.start) common.Penguin_Trap__State__Start__Receive(Data);
            else if (Method == method.common.penguin_Trap.state.end) common.Penguin_Trap__State__End__Receive(Data);
            else if (Method == method.common.penguin_Trap.ice_Cube.input_Effect) common.Penguin_Trap__Ice_Cube__Input_Effect__Receive(Data);
            else if (Method == method.common.penguin_Trap.ice_Cube.hit) common.Penguin_Trap__Ice_Cube__Hit__Receive(Data);
            else if (Method == method.common.penguin_Trap.ice_Cube.drop) common.Penguin_Trap__Ice_Cube__Drop__Receive(Data);
            else if (Method == method.common.penguin_Trap.wheel.rotate) common.Penguin_Trap__Wheel__Rotate__Receive(Data);
            else if (Method == method.common.penguin_Trap.wheel.angle) common.Penguin_Trap__Wheel__Angle__Receive(Data);



            // Objects Dice Multi

            else if (Method == method.common.connect_Four.ready.request) common.Connect_Four__Ready__Request__Receive(Sender, Data);
            else if (Method == method.common.connect_Four.ready.send) common.Connect_Four__Ready__Send__Receive(Data);

            else if (Method == method.common.connect_Four.piece.pick) common.Connect_Four__Piece__Pick__Receive(Sender, Data);
            else if (Method == method.common.connect_Four.piece.keep) common.Connect_Four__Piece__Keep__Receive(Sender, Data);

            else if (Method == method.common.connect_Four.piece.fall.drop) common.Connect_Four__Piece__Fall__Drop__Receive(Sender, Data);
            else if (Method == method.common.connect_Four.piece.fall.slot) common.Connect_Four__Piece__Fall__Slot__Receive(Sender, Data);

            else if (Method == method.common.connect_Four.reset) common.Connect_Four__Reset__Receive(Data);



            // Effect

            else if (Method == method.common.effect.standard) common.Effect__Standard__Receive(Data);
            else if (Method == method.common.effect.color_) common.Effect__Color__Receive(Data);



            // Sound

            else if (Method == method.common.sound.play) common.Sound__Play__Receive(Data);
            else if (Method == method.common.sound.play_Position) common.Sound__Play__Position__Receive(Data);
            else if (Method == method.common.sound.stop) common.Sound__Stop__Receive(Data);



            // Chat

            else if (Method == method.common.chat.message.text) common.Chat__Message__Text__Receive(Sender, Data);
        }
    }

    /// <summary>
    /// Voice RPC carrying the speaker's name, raw float samples and a Second string, all handed on
    /// unchanged. Unlike Receive, it is gated by Term_Multiplay_Mode rather than by the multiplay
    /// world test. Photon binds it by its own method name, so the name must match whatever sends
    /// it.
    /// </summary>
    [PunRPC]
    void Receive__Voice(string Sender, float[] Samples, string Second)
    {
        // When this test is false the samples are discarded, with nothing queued for later
        // playback.
        if (multi.Term_Multiplay_Mode())
        {
            // Goes through the manager's multi member rather than this component's multi field, so
            // the chat it reaches depends on how the manager is wired.
            mag.multi.chat.Message__Receive__Voice(Sender, Samples, Second);
        }
    }

    /// <summary>
    /// Second voice RPC, aimed at the table game voice handler. It puts a State value and an
    /// integer X and Y pair ahead of the same sender, samples and Second fields. It is gated on the
    /// same multiplay mode test as Receive__Voice.
    /// </summary>
    [PunRPC]
    void Receive__Voice__Specify(int State, int X, int Y, string Sender, float[] Samples, string Second)
    {
        if (multi.Term_Multiplay_Mode())
        {
            // X and Y arrive as ints and are widened into the Vector2, so for example 3 and -2
            // become (3.0, -2.0). Positions passed through this RPC are therefore always whole
            // numbers.
            mag.ui.gameplay.table_Game.voice.Receive(State, new Vector2(X, Y), Sender, Samples, Second);
        }
    }
}
