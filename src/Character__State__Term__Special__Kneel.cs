/*
 * Maps an integer state id to named groups of kneeling poses and actions by comparing it with the
 * ids stored under state._id.kneel (and state._id.kowtow). Each leaf method checks for equality
 * with one stored id. Each group method joins its leaves or subgroups with short-circuit OR, and
 * Kneel sits at the top of that tree. Nothing is cached or written: every call reads the current
 * ids through the state field, so results follow whatever values that object holds at call time.
 * If two stored ids happen to be equal, every predicate that tests either of them returns true for
 * that value.
 */
using System;

public class Character__State__Term__Special__Kneel : MyBehaviour {

	/// <summary>
	/// Source of every id compared here. It is read on each call rather than copied, so it has to
	/// be assigned before any predicate runs.
	/// </summary>
	public Character__State state;
	//============================================================================================
	public bool Kneel(int State) {
		// True when the id belongs to any kneeling group listed here. The OR stops at the first
		// match, so order only changes how many checks run, never the result. Example: an id equal
		// to state._id.kneel.eat.action fails Idle__Common and Action, then Eat returns true
		// through Eat__Action, and the later groups are never called. Kowtow is not in this list,
		// so a kowtow id returns false here.
		if(Idle__Common(State)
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
		// Groups the two resting poses that have no activity. Idle__Common adds Sleep on top of
		// these.
		if(Idle__Standard(State)
		|| Idle__Shy(State)
		) return true;

		return false;
	}
	public bool Idle__Standard(int State) {
		if(State == state._id.kneel.standard) return true;
		else return false;
	}
	public bool Idle__Shy(int State) {
		if(State == state._id.kneel.shy) return true;
		else return false;
	}
	public bool Idle__Common(int State) {
		// Wider idle group used by Kneel: the static poses plus sleep.
		if(Idle__Static(State)
		|| Sleep(State)
		) return true;

		return false;
	}
	//============================================================================================
	public bool Sleep(int State) {
		if(State == state._id.kneel.sleep) return true;
		else return false;
	}
	//============================================================================================
	public bool Action(int State) {
		if(State == state._id.kneel.action) return true;
		else return false;
	}
	//============================================================================================
	public bool Eat(int State) {
		// Covers both phases of eating: the ready pose and the action itself.
		if(Eat__Ready(State)
		|| Eat__Action(State)
		) return true;

		return false;
	}
	public bool Eat__Ready(int State) {
		if(State == state._id.kneel.eat.ready) return true;
		else return false;
	}
	public bool Eat__Action(int State) {
		if(State == state._id.kneel.eat.action) return true;
		else return false;
	}
	//============================================================================================
	public bool Clapping(int State) {
		// Clapping has no ready phase here, only action and end.
		if(Clapping__Action(State)
		|| Clapping__End(State)
		) return true;

		return false;
	}
	public bool Clapping__Action(int State) {
		if(State == state._id.kneel.clapping.action) return true;
		else return false;
	}
	public bool Clapping__End(int State) {
		if(State == state._id.kneel.clapping.end) return true;
		else return false;
	}
	//============================================================================================
	public bool Rock_Paper_Scissors(int State) {
		// Top of a two-level tree: ready (static or animated), then one of three hand results.
		if(Rock_Paper_Scissors__Ready(State)
		|| Rock_Paper_Scissors__Action(State)
		) return true;

		return false;
	}
	public bool Rock_Paper_Scissors__Ready(int State) {
		// The ready phase has two ids, a held pose and an animated one; either counts as ready.
		if(Rock_Paper_Scissors__Ready__Static(State)
		|| Rock_Paper_Scissors__Ready__Animation(State)
		) return true;

		return false;
	}
	public bool Rock_Paper_Scissors__Ready__Static(int State) {
		if(State == state._id.kneel.rock_Paper_Scissors.ready._static) return true;
		else return false;
	}
	public bool Rock_Paper_Scissors__Ready__Animation(int State) {
		if(State == state._id.kneel.rock_Paper_Scissors.ready.animation) return true;
		else return false;
	}
	public bool Rock_Paper_Scissors__Action(int State) {
		// True for any of the three hand results. Each result has its own id, directly under
		// rock_Paper_Scissors rather than under an action node.
		if(Rock_Paper_Scissors__Action__Rock(State)
		|| Rock_Paper_Scissors__Action__Paper(State)
		|| Rock_Paper_Scissors__Action__Scissors(State)
		) return true;

		return false;
	}
	public bool Rock_Paper_Scissors__Action__Rock(int State) {
		if(State == state._id.kneel.rock_Paper_Scissors.rock) return true;
		else return false;
	}
	public bool Rock_Paper_Scissors__Action__Paper(int State) {
		if(State == state._id.kneel.rock_Paper_Scissors.paper) return true;
		else return false;
	}
	public bool Rock_Paper_Scissors__Action__Scissors(int State) {
		if(State == state._id.kneel.rock_Paper_Scissors.scissors) return true;
		else return false;
	}
	//============================================================================================
	public bool Smell_Flower(int State) {
		if(State == state._id.kneel.smell_Flower) return true;
		else return false;
	}
	//============================================================================================
	public bool Drink(int State) {
		// Both ordinary drinking (drink.standard) and clinking (drink.clink) count as Drink, each
		// with its own ready and action ids.
		if(Drink__Ready(State)
		|| Drink__Action(State)
		|| Clink__Ready(State)
		|| Clink__Action(State)
		) return true;

		return false;
	}
	public bool Drink__Ready(int State) {
		if(State == state._id.kneel.drink.standard.ready) return true;
		else return false;
	}
	public bool Drink__Action(int State) {
		if(State == state._id.kneel.drink.standard.action) return true;
		else return false;
	}
	public bool Clink__Ready(int State) {
		if(State == state._id.kneel.drink.clink.ready) return true;
		else return false;
	}
	public bool Clink__Action(int State) {
		if(State == state._id.kneel.drink.clink.action) return true;
		else return false;
	}
	//============================================================================================
	public bool Sneeze(int State) {
		// Four checks. Sneeze__End__Standard is a single id, while Sneeze__End__Control expands to
		// the up and down ends.
		if(Sneeze__Ready(State)
		|| Sneeze__Action(State)
		|| Sneeze__End__Standard(State)
		|| Sneeze__End__Control(State)
		) return true;

		return false;
	}
	public bool Sneeze__Ready(int State) {
		if(State == state._id.kneel.sneeze.ready) return true;
		else return false;
	}
	public bool Sneeze__Action(int State) {
		if(State == state._id.kneel.sneeze.action) return true;
		else return false;
	}
	public bool Sneeze__End__Standard(int State) {
		if(State == state._id.kneel.sneeze.end.standard) return true;
		else return false;
	}
	public bool Sneeze__End__Control(int State) {
		// Kneeling has only the up and down controlled ends; the sit-front version also tests
		// middle, left and right.
		if(Sneeze__End__Up(State)
		|| Sneeze__End__Down(State)
		) return true;

		return false;
	}
	public bool Sneeze__End__Up(int State) {
		if(State == state._id.kneel.sneeze.end.up) return true;
		else return false;
	}
	public bool Sneeze__End__Down(int State) {
		if(State == state._id.kneel.sneeze.end.down) return true;
		else return false;
	}
	//============================================================================================
	public bool Blow_Bubble(int State) {
		// Three separate phase ids: ready, action and end.
		if(Blow_Bubble__Ready(State)
		|| Blow_Bubble__Action(State)
		|| Blow_Bubble__End(State)
		) return true;

		return false;
	}
	public bool Blow_Bubble__Ready(int State) {
		if(State == state._id.kneel.blow_Bubble.ready) return true;
		else return false;
	}
	public bool Blow_Bubble__Action(int State) {
		if(State == state._id.kneel.blow_Bubble.action) return true;
		else return false;
	}
	public bool Blow_Bubble__End(int State) {
		if(State == state._id.kneel.blow_Bubble.end) return true;
		else return false;
	}
	//============================================================================================
	public bool Whistle(int State) {
		if(Whistle__Action(State)
		|| Whistle__End(State)
		) return true;

		return false;
	}
	public bool Whistle__Action(int State) {
		if(State == state._id.kneel.whistle.action) return true;
		else return false;
	}
	public bool Whistle__End(int State) {
		if(State == state._id.kneel.whistle.end) return true;
		else return false;
	}
	//============================================================================================
	public bool Slash(int State) {
		// Same three-phase shape as Blow_Bubble: ready, action, end.
		if(Slash__Ready(State)
		|| Slash__Action(State)
		|| Slash__End(State)
		) return true;

		return false;
	}
	public bool Slash__Ready(int State) {
		if(State == state._id.kneel.slash.ready) return true;
		else return false;
	}
	public bool Slash__Action(int State) {
		if(State == state._id.kneel.slash.action) return true;
		else return false;
	}
	public bool Slash__End(int State) {
		if(State == state._id.kneel.slash.end) return true;
		else return false;
	}
	//============================================================================================
	public bool Gun_Shoot(int State) {
		// No ready phase: only the shot itself and its end.
		if(Gun_Shoot__Shoot(State)
		|| Gun_Shoot__End(State)
		) return true;

		return false;
	}
	public bool Gun_Shoot__Shoot(int State) {
		if(State == state._id.kneel.gun_Shoot.shoot) return true;
		else return false;
	}
	public bool Gun_Shoot__End(int State) {
		if(State == state._id.kneel.gun_Shoot.end) return true;
		else return false;
	}
	//============================================================================================
	public bool Kowtow(int State) {
		// Reads ids from state._id.kowtow, not from the kneel branch. It is not reached from Kneel
		// and must be called on its own.
		if(Kowtow__Standard(State)
		|| Kowtow__Action(State)
		) return true;

		return false;
	}
	public bool Kowtow__Standard(int State) {
		if(State == state._id.kowtow.standard) return true;
		else return false;
	}
	public bool Kowtow__Action(int State) {
		if(State == state._id.kowtow.action) return true;
		else return false;
	}
	//============================================================================================
}
