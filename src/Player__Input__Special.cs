/*
 * Routes special-state input to the tile, objects or handheld handler according to which special
 * category the current state belongs to. At most one runs per call, and none runs when no category
 * matches.
 */
using UnityEngine;



public class Player__Input__Special : MyBehaviour
{
	//--------------------------------------------------

	public Manager mag;

	public Player__Manager ply;

	public Player__Input__Special__Tile tile;

	public Player__Input__Special__Objects objects;

	public Player__Input__Special__Handheld handheld;

	//--------------------------------------------------

	public void _Update()
	{
		if (mag.character.state.term.Special__Tile(ply.state)) tile._Update();
	
		else if (mag.character.state.term.Special__Objects(ply.state)) objects._Update();
		
		else if (mag.character.state.term.Special__Handheld(ply.state)) handheld._Update();
	}
}
