/*
 * Turns the player to face the horizontal input direction, but only when that input agrees with
 * the sign of the player's current horizontal speed.
 */
using UnityEngine;

public class Player__State__Special__Objects__Animal : MyBehaviour {

	public Manager mag;
	public Player__Manager ply;

	public Player__State__Special__Objects__Animal__Horse horse;


	public void Update__State__Change_Direction() {
				
		if(Term__Update__State__Change_Direction())
			ply.Direction(mag.input.direction.horizontal);
	}
	private bool Term__Update__State__Change_Direction() {

		if(Term__Update__State__Change_Direction__To__Left() || Term__Update__State__Change_Direction__To__Right())
			return true;

		return false;
	}
	/// <summary>
	/// Example: input left with speed.x of -2 turns left, while speed.x of 0 or +2 leaves facing
	/// unchanged, so a stationary player never turns here.
	/// </summary>
	private bool Term__Update__State__Change_Direction__To__Left() {

		if(mag.input.direction.horizontal == mag.input.directions.left && ply.phy.speed.x < 0)
			return true;
		return false;
	}
	private bool Term__Update__State__Change_Direction__To__Right() {
		
		if(mag.input.direction.horizontal == mag.input.directions.right && ply.phy.speed.x > 0)
			return true;		
		return false;
	}
}
