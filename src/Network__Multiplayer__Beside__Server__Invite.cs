/*
 * Holds public references to the manager, the multiplayer and server components, the common
 * transfer, and the beside method and transfer; it has no methods.
 */
using UnityEngine;
using ExitGames.Client.Photon;

public class Network__Multiplayer__Beside__Server__Invite : MyBehaviour
{
	public  Manager mag;
	public  Network__Multiplayer                  multi;
	public  Network__Multiplayer__Server          server;
	public  Network__Multiplayer__Common__Transfer common;
	public  Network__Multiplayer__Beside__Method   method;
	public  Network__Multiplayer__Beside__Transfer transfer;
}
