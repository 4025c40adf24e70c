/*
 * Only holds references to the manager, network handlers and the beside handler; no methods.
 */
using __Package__;
using __List__;

public class Network__Single__Multiplayer__Beside__Join : MyBehaviour
{
   public Manager                mag;
   public Network__Multiplayer   multi;
   public Network__Single        single;
   public Network__Single__Multiplayer__Beside multiplay_Beside;
}
