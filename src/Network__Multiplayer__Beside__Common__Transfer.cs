/*
 * A Beside transfer component that holds only references: the manager, multiplayer, common
 * transfer, Beside method and Beside transfer objects.
 */
using UnityEngine;

public class Network__Multiplayer__Beside__Common__Transfer : MyBehaviour
{
    public Manager mag; public Network__Multiplayer multi; public Network__Multiplayer__Common__Transfer common; public Network__Multiplayer__Beside__Method method; public Network__Multiplayer__Beside__Transfer transfer;
}
