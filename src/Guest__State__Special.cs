/*
 * Gathers inspector-assigned references to the guest's special-state handlers so other code can
 * reach each of them through one component.
 */
using UnityEngine;
using UnityEngine.Events;

public class Guest__State__Special
:
	MyBehaviour {
	#region Inspector
	public Guest__State__Standard standard;

	public Guest__State__Special__Tile tile;

	public Guest__State__Special__Objects objects;

	public Guest__State__Special__Handheld handheld;
	#endregion

	//-----------------------------------------------------------------------
}
