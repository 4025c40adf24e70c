/*
 * Init runs the tile, objects and handheld sets in that order. The handheld set fills the trumpet
 * records by combining the trumpet handheld settings with head poses from Character__Init__State.
 */
using UnityEngine;

public class Character__Init__State__Special : MyBehaviour {
	public Character__Init__State__Special__Tile     tile;
	public Character__Init__State__Special__Objects  objects;
	public Character__Init__State__Special__Handheld handheld;

	public void Init () {
		tile.Init ();
		objects.Init ();
		handheld.Init ();
	}
}

public class Character__Init__State__Special__Handheld : MyBehaviour {
	public Character__Manager chr;

	public Character__State state;

	public Character__Init__State init;

	public void Init () {
		Trumpet__Idle ();
		Trumpet__Blow (state._id.trumpet.blow._1);
		Trumpet__Blow (state._id.trumpet.blow._2);
		Trumpet__Blow (state._id.trumpet.blow.end);
	}

	void Trumpet (int State) {
		init.Image (State, _Image.state.trumpet.standard);
		Set (ref chr._states [State].handheld.depth, state._handheld.depth.middle_Front);
		Set (ref chr._states [State].handheld.pivot, state._handheld.pivot.arm_Right);
		Set (ref chr._states [State].handheld.state, _Dressing._handheld.__state.trumpet);
	}

	void Trumpet__Idle () {
		Trumpet (state._id.trumpet.idle);
		init.Head__Standard (state._id.trumpet.idle);
	}

	/// <summary>
	/// Each blow record gets the trumpet setup, the plump standard head and sleep eyes. The idle
	/// record keeps the plain standard head.
	/// </summary>
	void Trumpet__Blow (int State) {
		Trumpet (State);
		init.Head__Standard__Plump (State);
		Set (ref chr._states [State].face.state.eyes, _Dressing._face.eyes.state.sleep);
	}
}
