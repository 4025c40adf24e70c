/*
 * Holds the player's standard-state handlers for ground, interaction, air, actions and special
 * state; Init initializes only the air handler.
 */
using UnityEngine;

public class Player__State__Standard : MyBehaviour
{

	public Manager mag;
	public Player__Manager ply;
	public Player__State state;
	public Player__Sprite sprite;
	public Player__Input input;

	public Player__State__Standard__Ground ground;

	public Player__State__Standard__Interact interact;

	public Player__State__Standard__Air air;
	
	public Player__State__Standard__Action action;
	
	public Player__State__Special special;

	public void Init ()
	{
		air.Init();
	}
}
