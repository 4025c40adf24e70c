/*
 * Connects to Photon for the server region chosen in the multiplayer world settings, and turns
 * Photon callbacks into steps of the world create and join flows. Connect_To_Region writes an app
 * id and a name server into the Photon settings, then connects only from a freshly created peer.
 * Most callbacks act only in a matching main state, and some disconnect otherwise. Player-leave
 * and master-switch callbacks keep the client and guest lists in step with the room.
 */
using UnityEngine;
using Network = _Network;
using Photon_Network = PhotonNetwork;
using ExitGames.Client.Photon;
using State = _State;

public class Network__Multiplayer__Photon : MyBehaviour {
	public Manager mag;
	public readonly string name_Server_Main = "ns.exitgames.com";
	public readonly string name_Server_China = "ns-cn.exitgames.com";
	/// <summary>
	/// Connect_To_Region picks one of these three app ids per region; the second id serves two
	/// regions.
	/// </summary>
	public readonly string app_Id_Main = "YOUR_PHOTON_APP_ID_MAIN";
	public readonly string app_Id_Second = "YOUR_PHOTON_APP_ID_SECOND";
	public readonly string app_Id_China = "YOUR_PHOTON_APP_ID_CHINA";
	public void Connect_To_Region() {
		// For example, the singapore or saudi_Arabia id selects the second app id with the main
		// name server, and china selects both china values.
		if (Global.multiplayer.world.server_Id == Network.server.id.china) {
			Connect_To_Region_ (app_Id_China, name_Server_China);
		} else if (Global.multiplayer.world.server_Id == Network.server.id.singapore || Global.multiplayer.world.server_Id == Network.server.id.saudi_Arabia) {
				Connect_To_Region_ (app_Id_Second, name_Server_Main);
		} else {
				Connect_To_Region_ (app_Id_Main, name_Server_Main);
		}
		// The settings are written even when no connect follows. The connect itself happens only
		// from the PeerCreated state, using the region entry for the server id and the binary
		// version.
		if (Photon_Network.connectionStateDetailed == ClientState.PeerCreated) {
			Photon_Network.ConnectToRegion (Network.servers [Global.multiplayer.world.server_Id], Global._version.binary);
		}
	}
	private void Connect_To_Region_(string App_Id, string Name_Server) {
		Photon_Network.PhotonServerSettings.AppID = App_Id;
		Photon_Network.PhotonServerSettings.ServerAddress = Name_Server;
	}
	/// <summary>
	/// Reaching the master server always leads on to the lobby, whose callback decides what happens
	/// next.
	/// </summary>
	public void OnConnectedToMaster() {
		Photon_Network.JoinLobby ();
	}
	/// <summary>
	/// Joining the lobby leads to room creation only in a creating state. In room selection, and on
	/// the message of a turned-back join that returns to it, the peer stays in the lobby to receive
	/// room lists. In any other state it disconnects.
	/// </summary>
	public void OnJoinedLobby() {
		if (mag.main.Term__State (State.network.single._multiplayer.world.create.process.quick_Create.creating) || 
			mag.main.Term__State (State.network.single._multiplayer.world.create.setting.creating)) {
			mag.network.single.multiplayer.world.create.Connect__Room__Create ();
		} else if (!mag.main.Term__State (State.network.single._multiplayer.world.join.select_Room) &&
			!mag.main.Term__State (State.network.single._multiplayer.world.join.invite_Rejected)) {
				Photon_Network.Disconnect ();
		}
	}
	/// <summary>
	/// A created room counts as success only in a creating state; in any other state the peer
	/// disconnects.
	/// </summary>
	public void OnCreatedRoom() {
		if (mag.main.Term__State (State.network.single._multiplayer.world.create.process.quick_Create.creating) || 
			mag.main.Term__State (State.network.single._multiplayer.world.create.setting.creating)) {
			mag.network.single.multiplayer.world.create.Connect__Success ();
		} else {
			Photon_Network.Disconnect ();
		}
	}
	public void OnReceivedRoomListUpdate() {
		if (mag.main.Term__State (State.network.single._multiplayer.world.join.select_Room)) {
			mag.network.single.multiplayer.world.join.select_Room.Joined_Lobby ();
		}
	}
	/// <summary>
	/// Joining a room counts as success only in the invite state; elsewhere nothing happens here.
	/// </summary>
	public void OnJoinedRoom() {
		if (mag.main.Term__State (State.network.single._multiplayer.world.join.invite)) {
			mag.network.single.multiplayer.world.join.select_Room.Join_Room_Success ();
		}
	}
	/// <summary>
	/// The failure goes to whichever flow owns the current state; in any other state it is ignored.
	/// </summary>
	public void OnFailedToConnectToPhoton() {
		if (mag.main.Term__State (State.network.single._multiplayer.world.create.process.quick_Create.creating)) {
			mag.network.single.multiplayer.world.create.Quick_Create__Fail ();
		} else if (mag.main.Term__State (State.network.single._multiplayer.world.create.setting.creating)) {
				mag.network.single.multiplayer.world.create.configure.Connect__Fail ();
		} else if (mag.main.Term__State (State.network.single._multiplayer.world.join.select_Room)) {
				mag.network.single.multiplayer.world.join.select_Room.Connect_Fail ();
		}
	}
	public void OnPhotonCreateRoomFailed() {
		if (mag.main.Term__State (State.network.single._multiplayer.world.create.process.quick_Create.creating)) {
			mag.network.single.multiplayer.world.create.Quick_Create__Fail ();
		} else if (mag.main.Term__State (State.network.single._multiplayer.world.create.setting.creating)) {
				mag.network.single.multiplayer.world.create.configure.Connect__Fail ();
		}
	}
	/// <summary>
	/// Unlike the other failure callbacks, this one has no state check and always reports to room
	/// selection.
	/// </summary>
	public void OnPhotonJoinRoomFailed() {
		mag.network.single.multiplayer.world.join.select_Room.Join_Room_Fail ();
	}
	public void OnPhotonPlayerDisconnected(PhotonPlayer Other_Player) {
		string name_ = Other_Player.name;
		int id = 0;
		// Client and guest records are cleaned independently, each only if the leaving name is
		// found. The two ids serve only as slots for the lookups.
		if (mag.multi.server.Term_Have_Client (ref id, name_)) {
			mag.multi.Client__Remove (id);
		}
		int guest_Id = 0;
		if (mag.guest.Term_Have_Guest (ref guest_Id, name_)) {
			mag.guest.Remove (name_);
		}
	}
	public void OnMasterClientSwitched(PhotonPlayer New_Master_Client) {
		// Acts only when this peer is the new master, matched by player name.
		if (mag.multi.Term_Multiplay_Mode () && Photon_Network.playerName == New_Master_Client.name) {
			if (mag.guest.Term_Have_Guest (0)) {
				// Adds every guest name not already listed as a client. For example, guests A and
				// B with clients [A] adds only B.
				for (int a = 0; a < mag.guest.guests.Count; a++) {
					if (Term__Client__Add (a)) {
						mag.multi._name.clients.Add (mag.guest.guests [a].name);
					}
				}
			}
			// The role switches to server only after the client list is filled. Build permission
			// is then refreshed, and the gameplay UI as well during active gameplay.
			Set (ref mag.multi.__network.state, mag.multi.__network._state.server);
			mag.multi.server.Allow_Build_Refresh ();
			if (mag.main.Term__State (State.gameplay.active)) {
				mag.ui.gameplay.Network__Refresh ();
			}
		}
	}
	/// <summary>
	/// Linear search for the guest's name among the clients. It returns false on a match and true
	/// otherwise, including when the list is empty.
	/// </summary>
	private bool Term__Client__Add(int Guest_Id) {
		if (mag.multi._name.clients.Count > 0) {
			for (int a = 0; a < mag.multi._name.clients.Count; a++) {
				if (mag.multi._name.clients [a] == mag.guest.guests [Guest_Id].name) {
					return false;
				}
			}
		}
		return true;
	}
}
