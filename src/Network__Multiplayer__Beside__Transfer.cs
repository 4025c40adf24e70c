/*
 * Carries public references to a Manager and to related multiplayer, Network__Single, server and
 * client components. It declares no methods, so nothing here reads or assigns them.
 */
using ExitGames.Client.Photon;
using MEC;
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;
using static Util;

public class Network__Multiplayer__Beside__Transfer : MyBehaviour
{
	public Manager mag;
	public Network__Multiplayer multi;
	public Network__Multiplayer__Beside beside;
	public Network__Multiplayer__Beside__Method method;
	public Network__Multiplayer__Beside__Common__Transfer common;
	public Network__Single single;
	public Network__Multiplayer__Server server;
	public Network__Multiplayer__Client client;
}
