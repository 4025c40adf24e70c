/*
 * Groups references to the Beside networking parts: method table, transfer, shared transfer, and
 * server invite, server and client transfer, all reachable through one component.
 */
using UnityEngine;

public class Network__Multiplayer__Beside : MonoBehaviour
{
    public Network__Multiplayer__Beside__Method method;
    public Network__Multiplayer__Beside__Transfer transfer;
    public Network__Multiplayer__Beside__Common__Transfer common_Transfer;

    public Network__Multiplayer__Beside__Server__Invite server_Invite;
    public Network__Multiplayer__Beside__Server__Transfer server_Transfer;
    public Network__Multiplayer__Beside__Client__Transfer client_Transfer;
}
