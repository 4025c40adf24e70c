/*
 * Holds the inspector reference to the horse handler, so animal riding states are reached through
 * one component.
 */
using UnityEngine;
using UnityEngine.Events;

public class Guest__State__Special__Objects__Animal
:
	MyBehaviour {
	#region Inspector
	public Manager mag;

	public Guest__Main guest;

	public Guest__State__Special__Objects__Animal__Horse horse;
	#endregion

	//-----------------------------------------------------------------------
}
