/*
 * References the ground, interact, air and action guest state components together.
 */
using UnityEngine;

public class Guest__State__Standard : MyBehaviour
{
	public Guest__State__Standard__Ground ground;
	public Guest__State__Standard__Interact interact;
	public Guest__State__Standard__Air air;

	public Guest__State__Standard__Action action;
}
