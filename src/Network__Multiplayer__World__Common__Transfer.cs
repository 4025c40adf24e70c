/*
 * Holds the references every send and receive here uses: the manager, multiplayer state, common
 * helper, method table and transfer channel.
 */
using Photon.Pun;
using Photon.Realtime;
using UnityEngine;

public partial class Network__Multiplayer__World__Common__Transfer : MyBehaviour {
	public Manager mag;
	public Network__Multiplayer multi;
	public Network__Multiplayer__Common__Transfer common;
	public Network__Multiplayer__World__Method method;
	public Network__Multiplayer__World__Transfer transfer;
}
