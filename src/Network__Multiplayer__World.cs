/*
 * Holds references to the world multiplayer pieces on one component: the method table, the
 * transfer channel, and the common, server and client transfer handlers.
 */
using Photon.Pun;
using Photon.Realtime;
using UnityEngine;

public class Network__Multiplayer__World : MonoBehaviour {
	public Network__Multiplayer__World__Method method;
	public Network__Multiplayer__World__Transfer transfer;
	public Network__Multiplayer__World__Common__Transfer common_Transfer;
	public Network__Multiplayer__World__Server__Invite server_Invite;
	public Network__Multiplayer__World__Server__Transfer server_Transfer;
	public Network__Multiplayer__World__Client__Transfer client_Transfer;
}
