/*
 * Groups the player's action handlers for bare hand, handheld items and objects.
 */
using UnityEngine;

public class Player__State__Standard__Action : MyBehaviour
{
	public Player__State__Standard__Action__Hand hand;

	public Player__State__Standard__Action__Handheld handheld;

	public Player__State__Standard__Action__Objects objects;
}
