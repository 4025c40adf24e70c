/*
 * Holds references to the hand, handheld and objects action components.
 */
using UnityEngine;

public class Guest__State__Standard__Action : MyBehaviour
{
	public Guest__State__Standard__Action__Hand hand;
	public Guest__State__Standard__Action__Handheld handheld;
	public Guest__State__Standard__Action__Objects objects;
}
