// Stand-in for Photon PUN classic (1.x API): a plain stand-in of the Photon cloud inside this process.
// Connecting succeeds; the callbacks (OnConnectedToMaster, OnJoinedLobby, OnReceivedRoomListUpdate,
// OnCreatedRoom, OnJoinedRoom and the failure ones) reach the game's components by name on later
// frames; rooms this process creates (or a test adds as another peer's) are listed (with their lobby
// properties and player count) and can be joined until their last player leaves; an RPC to MasterClient
// reaches this process's view while it is master, and one to Others reaches nobody, as no other peer is
// connected (a test may keep their parameters).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// The game only names these namespaces in `using` lines; a namespace exists in the assembly only
// with a type in it, so each holds an internal marker.
namespace Photon { internal static class Namespace { } }
namespace Photon.Pun { internal static class Namespace { } }
namespace Photon.Realtime { internal static class Namespace { } }

namespace ExitGames.Client.Photon
{
	public class Hashtable : Dictionary<object, object>
	{
		// Photon's Hashtable answers null for a missing key.
		public new object this[object key]
		{
			get { object value; return TryGetValue(key, out value) ? value : null; }
			set { base[key] = value; }
		}
	}
}

public enum CloudRegionCode { eu, us, asia, jp, au, usw, sa, cae, kr, @in, ru, rue }

public enum ClientState { PeerCreated, ConnectingToMasterserver, ConnectedToMaster, JoinedLobby, Joined }

public enum PhotonTargets { Others, MasterClient }

[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute
{
}

public class PhotonPlayer
{
	public string name;
}

public class TypedLobby
{
}

public class RoomOptions
{
	public ExitGames.Client.Photon.Hashtable customRoomProperties;
	public string[] customRoomPropertiesForLobby;
}

public class RoomInfo
{
	public string Name { get; internal set; }
	public int PlayerCount { get; internal set; }
	// The properties the lobby sees: those named in RoomOptions.customRoomPropertiesForLobby.
	public ExitGames.Client.Photon.Hashtable customProperties { get; internal set; }
}

public class PhotonView : MonoBehaviour
{
	/// <summary>Calls the [PunRPC] method on this view's object (or an object it is a child of: the engine
	/// stand-in gives a component's PhotonView field a child object) in every target peer; the only peer
	/// here is this process.</summary>
	public void RPC(string methodName, PhotonTargets target, params object[] parameters)
	{
		if (target == PhotonTargets.Others) { PhotonNetwork.sentToOthers?.Add(parameters); }
		if (target != PhotonTargets.MasterClient || !PhotonNetwork.isMasterClient) { return; }
		for (Transform t = transform; t != null; t = t.parent)
		{
			foreach (MonoBehaviour behaviour in t.GetComponents<MonoBehaviour>())
			{
				MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null && method.IsDefined(typeof(PunRPC), true))
				{
					method.Invoke(behaviour, parameters);
					return;
				}
			}
		}
	}
}

public class ServerSettings
{
	public string AppID;
	public string ServerAddress;
}

public static class PhotonNetwork
{
	public static string playerName = string.Empty;
	public static ServerSettings PhotonServerSettings = new ServerSettings();
	public static ClientState connectionStateDetailed { get; private set; }

	// The cloud: every room with a player in it, listed with its player count; Photon closes a room when
	// its last player leaves.
	private static readonly List<RoomInfo> rooms = new List<RoomInfo>();
	private static RoomInfo room;
	public static bool isMasterClient { get; private set; }
	public static int countOfPlayers { get { return connectionStateDetailed == ClientState.PeerCreated ? 0 : 1; } }

	/// <summary>Set only by a test's own call: then it keeps the parameters of each RPC sent to Others, as the
	/// other peers would get them.</summary>
	public static List<object[]> sentToOthers;

	// Callbacks waiting for the next frame, with the connection they belong to (a disconnect drops them).
	private static readonly Queue<KeyValuePair<int, Action>> pending = new Queue<KeyValuePair<int, Action>>();
	private static int connection;
	private static bool hooked;

	public static bool ConnectToRegion(CloudRegionCode region, string gameVersion)
	{
		if (connectionStateDetailed != ClientState.PeerCreated) { return false; }
		connectionStateDetailed = ClientState.ConnectingToMasterserver;
		Later(To_Master);
		return true;
	}

	public static bool JoinLobby()
	{
		if (connectionStateDetailed != ClientState.ConnectedToMaster) { return false; }
		Later(() =>
		{
			connectionStateDetailed = ClientState.JoinedLobby;
			Callback("OnJoinedLobby");
			Callback("OnReceivedRoomListUpdate");
		});
		return true;
	}

	public static RoomInfo[] GetRoomList()
	{
		return connectionStateDetailed == ClientState.JoinedLobby ? rooms.ToArray() : new RoomInfo[0];
	}

	public static bool CreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
	{
		if (!Term__On_Master()) { return false; }
		Later(() =>
		{
			if (rooms.Exists(r => r.Name == roomName)) { Callback("OnPhotonCreateRoomFailed"); return; }
			RoomInfo created = new RoomInfo { Name = roomName, customProperties = new ExitGames.Client.Photon.Hashtable() };
			if (roomOptions != null && roomOptions.customRoomProperties != null && roomOptions.customRoomPropertiesForLobby != null)
			{
				foreach (string key in roomOptions.customRoomPropertiesForLobby)
				{
					if (roomOptions.customRoomProperties.ContainsKey(key)) { created.customProperties[key] = roomOptions.customRoomProperties[key]; }
				}
			}
			rooms.Add(created);
			Enter(created);
			Callback("OnCreatedRoom");
			Callback("OnJoinedRoom");
		});
		return true;
	}

	public static bool JoinRoom(string roomName)
	{
		if (!Term__On_Master()) { return false; }
		Later(() =>
		{
			RoomInfo found = rooms.Find(r => r.Name == roomName);
			if (found == null) { Callback("OnPhotonJoinRoomFailed"); return; }
			Enter(found);
			Callback("OnJoinedRoom");
		});
		return true;
	}

	public static bool LeaveRoom(bool becomeInactive)
	{
		if (room == null) { return false; }
		Leave();
		connectionStateDetailed = ClientState.ConnectingToMasterserver;
		Later(To_Master);
		return true;
	}

	public static void Disconnect()
	{
		Leave();
		connectionStateDetailed = ClientState.PeerCreated;
		connection++;
	}

	/// <summary>For tests only: a room another peer has created and stays in as its master, listed with
	/// its lobby properties; this process joins it as a guest.</summary>
	public static void AddPeerRoom(string roomName, ExitGames.Client.Photon.Hashtable lobbyProperties)
	{
		rooms.Add(new RoomInfo { Name = roomName, PlayerCount = 1, customProperties = lobbyProperties });
	}

	/// <summary>For tests only: the cloud as a fresh process finds it (no rooms, not connected).</summary>
	public static void Reset()
	{
		Disconnect();
		rooms.Clear();
		pending.Clear();
		sentToOthers = null;
	}

	private static bool Term__On_Master()
	{
		return room == null && (connectionStateDetailed == ClientState.ConnectedToMaster || connectionStateDetailed == ClientState.JoinedLobby);
	}

	private static void To_Master()
	{
		connectionStateDetailed = ClientState.ConnectedToMaster;
		Callback("OnConnectedToMaster");
	}

	private static void Enter(RoomInfo Room)
	{
		room = Room;
		isMasterClient = Room.PlayerCount == 0;
		Room.PlayerCount++;
		connectionStateDetailed = ClientState.Joined;
	}

	private static void Leave()
	{
		if (room != null && --room.PlayerCount == 0) { rooms.Remove(room); }
		room = null;
		isMasterClient = false;
	}

	// Runs the action on the next frame, unless the connection has been dropped by then.
	private static void Later(Action Action)
	{
		if (!hooked) { Engine.BeforeFrame += Dispatch; hooked = true; }
		pending.Enqueue(new KeyValuePair<int, Action>(connection, Action));
	}

	private static void Dispatch()
	{
		for (int n = pending.Count; n > 0; n--)
		{
			KeyValuePair<int, Action> next = pending.Dequeue();
			if (next.Key == connection) { next.Value(); }
		}
	}

	// Photon calls its callbacks by name on every component of the active objects.
	private static void Callback(string Name) { Engine.Broadcast(Name); }
}
