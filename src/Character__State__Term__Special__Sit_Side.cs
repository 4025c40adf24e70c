/*
 * Classifies an integer state id into named groups of side-facing sitting poses and actions by
 * comparing it with the ids under state._id.sit.side. Single-id leaf checks are combined with
 * short-circuit OR into group checks, and All joins every listed group. No state is kept or
 * changed, and each call reads the current ids through the state field. Compared with the
 * front-facing set, this one has Eat instead of Kiss, a single drinking ready id, and only up and
 * down controlled sneeze endings.
 */
using System;

public class Character__State__Term__Special__Sit_Side : MyBehaviour {

	/// <summary>
	/// Supplies the ids for every comparison. It is read on each call, so it must be assigned
	/// before use.
	/// </summary>
	public Character__State state;
	//============================================================================================
	public bool All(int State) {
		// True when the id falls in any side-sitting group listed. It includes Eat but no Kiss
		// group. Example: an id equal to sit.side.eat.ready fails Idle__Static, Jump and Action,
		// then Eat__Ready matches, and nothing after Eat runs.
		if(Idle__Static(State)
		|| Jump(State)
		|| Action(State)
		|| Eat(State)
		|| Clapping(State)
		|| Rock_Paper_Scissors(State)
		|| Smell_Flower(State)
		|| Drink(State)
		|| Sneeze(State)
		|| Blow_Bubble(State)
		|| Whistle(State)
		|| Slash(State)
		|| Gun_Shoot(State)
		) return true;

		return false;
	}
	//============================================================================================
	public bool Idle__Static(int State) {
		// The two resting poses, standard and shy; there is no sleep id in this set.
		if(Idle__Standard(State)
		|| Idle__Shy(State)
		) return true;

		return false;
	}
	public bool Idle__Standard(int State) {
		if(State == state._id.sit.side.standard) return true;
		else return false;
	}
	public bool Idle__Shy(int State) {
		if(State == state._id.sit.side.shy) return true;
		else return false;
	}
	//============================================================================================
	public bool Jump(int State) {
		if(State == state._id.sit.side.jump) return true;
		else return false;
	}
	//============================================================================================
	public bool Action(int State) {
		if(State == state._id.sit.side.action) return true;
		else return false;
	}
	//============================================================================================
	public bool Eat(int State) {
		// Both the ready and the action phase of eating count.
		if(Eat__Ready(State)
		|| Eat__Action(State)
		) return true;

		return false;
	}
	public bool Eat__Ready(int State) {
		if(State == state._id.sit.side.eat.ready) return true;
		else return false;
	}
	public bool Eat__Action(int State) {
		if(State == state._id.sit.side.eat.action) return true;
		else return false;
	}
	//============================================================================================
	public bool Clapping(int State) {
		if(Clapping__Action(State)
		|| Clapping__End(State)
		) return true;

		return false;
	}
	public bool Clapping__Action(int State) {
		if(State == state._id.sit.side.clapping.action) return true;
		else return false;
	}
	public bool Clapping__End(int State) {
		if(State == state._id.sit.side.clapping.end) return true;
		else return false;
	}
	//============================================================================================
	public bool Rock_Paper_Scissors(int State) {
		if(Rock_Paper_Scissors__Ready(State)
		|| Rock_Paper_Scissors__Action(State)
		) return true;

		return false;
	}
	public bool Rock_Paper_Scissors__Ready(int State) {
		// Either the held or the animated ready pose counts as ready.
		if(Rock_Paper_Scissors__Ready__Static(State)
		|| Rock_Paper_Scissors__Ready__Animation(State)
		) return true;

		return false;
	}
	public bool Rock_Paper_Scissors__Ready__Static(int State) {
		if(State == state._id.sit.side.rock_Paper_Scissors.ready._static) return true;
		else return false;
	}
	public bool Rock_Paper_Scissors__Ready__Animation(int State) {
		if(State == state._id.sit.side.rock_Paper_Scissors.ready.animation) return true;
		else return false;
	}
	public bool Rock_Paper_Scissors__Action(int State) {
		if(Rock_Paper_Scissors__Action__Rock(State)
		|| Rock_Paper_Scissors__Action__Paper(State)
		|| Rock_Paper_Scissors__Action__Scissors(State)
		) return true;

		return false;
	}
	public bool Rock_Paper_Scissors__Action__Rock(int State) {
		if(State == state._id.sit.side.rock_Paper_Scissors.rock) return true;
		else return false;
	}
	public bool Rock_Paper_Scissors__Action__Paper(int State) {
		if(State == state._id.sit.side.rock_Paper_Scissors.paper) return true;
		else return false;
	}
	public bool Rock_Paper_Scissors__Action__Scissors(int State) {
		if(State == state._id.sit.side.rock_Paper_Scissors.scissors) return true;
		else return false;
	}
	//============================================================================================
	public bool Smell_Flower(int State) {
		if(State == state._id.sit.side.smell_Flower) return true;
		else return false;
	}
	//============================================================================================
	public bool Drink(int State) {
		// Clinking ids are part of Drink, alongside the ordinary drinking ready and action ids.
		if(Drink__Ready(State)
		|| Drink__Action(State)
		|| Clink__Ready(State)
		|| Clink__Action(State)
		) return true;

		return false;
	}
	/// <summary>
	/// A single ready id here, unlike the front/side split used for front sitting.
	/// </summary>
	public bool Drink__Ready(int State) {
		if(State == state._id.sit.side.drink.standard.ready) return true;
		else return false;
	}
	public bool Drink__Action(int State) {
		if(State == state._id.sit.side.drink.standard.action) return true;
		else return false;
	}
	public bool Clink__Ready(int State) {
		if(State == state._id.sit.side.drink.clink.ready) return true;
		else return false;
	}
	public bool Clink__Action(int State) {
		if(State == state._id.sit.side.drink.clink.action) return true;
		else return false;
	}
	//============================================================================================
	public bool Sneeze(int State) {
		if(Sneeze__Ready(State)
		|| Sneeze__Action(State)
		|| Sneeze__End__Standard(State)
		|| Sneeze__End__Control(State)
		) return true;

		return false;
	}
	public bool Sneeze__Ready(int State) {
		if(State == state._id.sit.side.sneeze.ready) return true;
		else return false;
	}
	public bool Sneeze__Action(int State) {
		if(State == state._id.sit.side.sneeze.action) return true;
		else return false;
	}
	public bool Sneeze__End__Standard(int State) {
		if(State == state._id.sit.side.sneeze.end.standard) return true;
		else return false;
	}
	public bool Sneeze__End__Control(int State) {
		// Only up and down are checked as controlled endings.
		if(Sneeze__End__Up(State)
		|| Sneeze__End__Down(State)
		) return true;

		return false;
	}
	public bool Sneeze__End__Up(int State) {
		if(State == state._id.sit.side.sneeze.end.up) return true;
		else return false;
	}
	public bool Sneeze__End__Down(int State) {
		if(State == state._id.sit.side.sneeze.end.down) return true;
		else return false;
	}
	//============================================================================================
	public bool Blow_Bubble(int State) {
		// Ready, or the combined action-and-end group below; together that covers all three phase
		// ids.
		if(Blow_Bubble__Ready(State)
		|| Blow_Bubble__Action_And_End(State)
		) return true;

		return false;
	}
	public bool Blow_Bubble__Ready(int State) {
		if(State == state._id.sit.side.blow_Bubble.ready) return true;
		else return false;
	}
	public bool Blow_Bubble__Action(int State) {
		if(State == state._id.sit.side.blow_Bubble.action) return true;
		else return false;
	}
	public bool Blow_Bubble__End(int State) {
		if(State == state._id.sit.side.blow_Bubble.end) return true;
		else return false;
	}
	/// <summary>
	/// Action and end grouped so callers can test them without including the ready phase.
	/// </summary>
	public bool Blow_Bubble__Action_And_End(int State) {
		if(Blow_Bubble__Action(State)
		|| Blow_Bubble__End(State)
		) return true;

		return false;
	}
	//============================================================================================
	public bool Whistle(int State) {
		if(Whistle__Action(State)
		|| Whistle__End(State)
		) return true;

		return false;
	}
	public bool Whistle__Action(int State) {
		if(State == state._id.sit.side.whistle.action) return true;
		else return false;
	}
	public bool Whistle__End(int State) {
		if(State == state._id.sit.side.whistle.end) return true;
		else return false;
	}
	//============================================================================================
	public bool Slash(int State) {
		if(Slash__Ready(State)
		|| Slash__Action(State)
		|| Slash__End(State)
		) return true;

		return false;
	}
	public bool Slash__Ready(int State) {
		if(State == state._id.sit.side.slash.ready) return true;
		else return false;
	}
	public bool Slash__Action(int State) {
		if(State == state._id.sit.side.slash.action) return true;
		else return false;
	}
	public bool Slash__End(int State) {
		if(State == state._id.sit.side.slash.end) return true;
		else return false;
	}
	//============================================================================================
	public bool Gun_Shoot(int State) {
		// Shooting and its end only; no ready phase id exists in this set.
		if(Gun_Shoot__Shoot(State)
		|| Gun_Shoot__End(State)
		) return true;

		return false;
	}
	public bool Gun_Shoot__Shoot(int State) {
		if(State == state._id.sit.side.gun_Shoot.shoot) return true;
		else return false;
	}
	public bool Gun_Shoot__End(int State) {
		if(State == state._id.sit.side.gun_Shoot.end) return true;
		else return false;
	}
	//============================================================================================
}
