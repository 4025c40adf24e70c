/*
 * Groups the animal and vehicle riding handlers behind one inspector-assigned component for the
 * guest's object states.
 */
using UnityEngine;
using UnityEngine.Events;

public class Guest__State__Special__Objects
:
	MyBehaviour {
	#region Inspector
	public Guest__State__Special__Objects__Animal animal;

	public Guest__State__Special__Objects__Vehicle vehicle;
	#endregion

	//-----------------------------------------------------------------------
}
