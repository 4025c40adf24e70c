/*
 * Only holds references to the manager, the multiplayer handlers, the single network handler and
 * the beside join handler; it has no methods.
 */
using __Package__;
using __List__;


using UnityEngine;
using UnityEngine.UI;
using Rect  = UnityEngine.Rect;

public class Network__Single__Multiplayer__Beside : MyBehaviour
{
   public Manager                mag;
   public Network__Multiplayer      multi;
   public Network__Multiplayer__Beside   beside;
   public Network__Single              single;
   public Network__Single__Multiplayer__Beside__Join         join;
}
