/*
 * Classifies an integer state id into named groups of front-facing sitting poses and actions,
 * using the ids under state._id.sit.front. Leaf methods compare against one stored id each. Group
 * methods OR their parts together, with All as the widest group. The methods read the state field
 * on every call and write nothing, so results reflect the ids currently held there. The tree
 * differs from the side-sitting set in three places: kissing, a drinking ready phase split into
 * front and side ids, and five controlled sneeze endings.
 */
using System;

public class Character__State__Term__Special__Sit_Front : MyBehaviour {

	/// <summary>
	/// Holds the id table every predicate reads. It must be set before the first call, and ids are
	/// looked up fresh on each call.
	/// </summary>
	public Character__State state;
	//============================================================================================
	public bool All(int State) {
		// True for any front-sitting group in the list. It uses Idle__Static (there is no sleep
		// group here) and includes Kiss, which side sitting lacks, but has no Eat group. Example:
		// an id equal to sit.front.drink.standard.ready.side fails the groups before Drink, then
		// Drink__Ready matches through Drink__Ready__Side, so Sneeze and the later groups are
		// skipped.
		if(Idle__Static(State)
		|| Jump(State)
		|| Action(State)
		|| Kiss(State)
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
		// The two plain resting poses: standard and shy.
		if(Idle__Standard(State)
		|| Idle__Shy(State)
		) return true;

		return false;
	}
	public bool Idle__Standard(int State) {
		if(State == state._id.sit.front.standard) return true;
		else return false;
	}
	public bool Idle__Shy(int State) {
		if(State == state._id.sit.front.shy) return true;
		else return false;
	}
	//============================================================================================
	public bool Jump(int State) {
		// Single id, with no ready or end phase.
		if(State == state._id.sit.front.jump) return true;
		else return false;
	}
	//============================================================================================
	public bool Action(int State) {
		if(State == state._id.sit.front.action) return true;
		else return false;
	}
	//============================================================================================
	public bool Kiss(int State) {
		// Three ids in this group: action, end, and a separate combo id that also counts as
		// kissing.
		if(Kiss__Action(State)
		|| Kiss__End(State)
		|| Kiss__Combo(State)
		) return true;

		return false;
	}
	public bool Kiss__Action(int State) {
		if(State == state._id.sit.front.kiss.action) return true;
		else return false;
	}
	public bool Kiss__End(int State) {
		if(State == state._id.sit.front.kiss.end) return true;
		else return false;
	}
	public bool Kiss__Combo(int State) {
		if(State == state._id.sit.front.kiss.combo) return true;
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
		if(State == state._id.sit.front.clapping.action) return true;
		else return false;
	}
	public bool Clapping__End(int State) {
		if(State == state._id.sit.front.clapping.end) return true;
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
		// Ready counts whether the held pose or the animated pose is showing.
		if(Rock_Paper_Scissors__Ready__Static(State)
		|| Rock_Paper_Scissors__Ready__Animation(State)
		) return true;

		return false;
	}
	public bool Rock_Paper_Scissors__Ready__Static(int State) {
		if(State == state._id.sit.front.rock_Paper_Scissors.ready._static) return true;
		else return false;
	}
	public bool Rock_Paper_Scissors__Ready__Animation(int State) {
		if(State == state._id.sit.front.rock_Paper_Scissors.ready.animation) return true;
		else return false;
	}
	public bool Rock_Paper_Scissors__Action(int State) {
		// Any of the three hand results makes this true; each is compared against its own id.
		if(Rock_Paper_Scissors__Action__Rock(State)
		|| Rock_Paper_Scissors__Action__Paper(State)
		|| Rock_Paper_Scissors__Action__Scissors(State)
		) return true;

		return false;
	}
	public bool Rock_Paper_Scissors__Action__Rock(int State) {
		if(State == state._id.sit.front.rock_Paper_Scissors.rock) return true;
		else return false;
	}
	public bool Rock_Paper_Scissors__Action__Paper(int State) {
		if(State == state._id.sit.front.rock_Paper_Scissors.paper) return true;
		else return false;
	}
	public bool Rock_Paper_Scissors__Action__Scissors(int State) {
		if(State == state._id.sit.front.rock_Paper_Scissors.scissors) return true;
		else return false;
	}
	//============================================================================================
	public bool Smell_Flower(int State) {
		if(State == state._id.sit.front.smell_Flower) return true;
		else return false;
	}
	//============================================================================================
	public bool Drink(int State) {
		// Drinking and clinking are grouped together, so a clink id also answers true to Drink.
		if(Drink__Ready(State)
		|| Drink__Action(State)
		|| Clink__Ready(State)
		|| Clink__Action(State)
		) return true;

		return false;
	}
	public bool Drink__Ready(int State) {
		// Unlike the kneeling and side sets, the ready phase here has two ids, front and side, and
		// either one counts. Example: a state equal to drink.standard.ready.front fails nothing
		// before matching, so the side check is skipped.
		if(Drink__Ready__Front(State)
		|| Drink__Ready__Side(State)
		) return true;

		return false;
	}
	public bool Drink__Ready__Front(int State) {
		if(State == state._id.sit.front.drink.standard.ready.front) return true;
		else return false;
	}
	public bool Drink__Ready__Side(int State) {
		if(State == state._id.sit.front.drink.standard.ready.side) return true;
		else return false;
	}
	public bool Drink__Action(int State) {
		if(State == state._id.sit.front.drink.standard.action) return true;
		else return false;
	}
	public bool Clink__Ready(int State) {
		if(State == state._id.sit.front.drink.clink.ready) return true;
		else return false;
	}
	public bool Clink__Action(int State) {
		if(State == state._id.sit.front.drink.clink.action) return true;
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
		if(State == state._id.sit.front.sneeze.ready) return true;
		else return false;
	}
	public bool Sneeze__Action(int State) {
		if(State == state._id.sit.front.sneeze.action) return true;
		else return false;
	}
	public bool Sneeze__End__Standard(int State) {
		if(State == state._id.sit.front.sneeze.end.standard) return true;
		else return false;
	}
	public bool Sneeze__End__Control(int State) {
		// Five directional endings count as controlled: middle, left, right, up and down. Kneeling
		// and side sitting test only up and down.
		if(Sneeze__End__Middle(State)
		|| Sneeze__End__Left(State)
		|| Sneeze__End__Right(State)
		|| Sneeze__End__Up(State)
		|| Sneeze__End__Down(State)
		) return true;

		return false;
	}
	public bool Sneeze__End__Middle(int State) {
		if(State == state._id.sit.front.sneeze.end.middle) return true;
		else return false;
	}
	public bool Sneeze__End__Left(int State) {
		if(State == state._id.sit.front.sneeze.end.left) return true;
		else return false;
	}
	public bool Sneeze__End__Right(int State) {
		if(State == state._id.sit.front.sneeze.end.right) return true;
		else return false;
	}
	public bool Sneeze__End__Up(int State) {
		if(State == state._id.sit.front.sneeze.end.up) return true;
		else return false;
	}
	public bool Sneeze__End__Down(int State) {
		if(State == state._id.sit.front.sneeze.end.down) return true;
		else return false;
	}
	//============================================================================================
	public bool Blow_Bubble(int State) {
		// Splits into ready and a combined action-and-end group instead of listing three phases
		// directly; the result is the same as testing all three.
		if(Blow_Bubble__Ready(State)
		|| Blow_Bubble__Action_And_End(State)
		) return true;

		return false;
	}
	public bool Blow_Bubble__Ready(int State) {
		if(State == state._id.sit.front.blow_Bubble.ready) return true;
		else return false;
	}
	public bool Blow_Bubble__Action(int State) {
		if(State == state._id.sit.front.blow_Bubble.action) return true;
		else return false;
	}
	public bool Blow_Bubble__End(int State) {
		if(State == state._id.sit.front.blow_Bubble.end) return true;
		else return false;
	}
	/// <summary>
	/// Lets callers treat the action and end phases as one group without also matching the ready
	/// phase.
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
		if(State == state._id.sit.front.whistle.action) return true;
		else return false;
	}
	public bool Whistle__End(int State) {
		if(State == state._id.sit.front.whistle.end) return true;
		else return false;
	}
	//============================================================================================
	public bool Slash(int State) {
		// Ready, action and end each have their own id.
		if(Slash__Ready(State)
		|| Slash__Action(State)
		|| Slash__End(State)
		) return true;

		return false;
	}
	public bool Slash__Ready(int State) {
		if(State == state._id.sit.front.slash.ready) return true;
		else return false;
	}
	public bool Slash__Action(int State) {
		if(State == state._id.sit.front.slash.action) return true;
		else return false;
	}
	public bool Slash__End(int State) {
		if(State == state._id.sit.front.slash.end) return true;
		else return false;
	}
	//============================================================================================
	public bool Gun_Shoot(int State) {
		// Only shooting and its end are tracked, with no ready id.
		if(Gun_Shoot__Shoot(State)
		|| Gun_Shoot__End(State)
		) return true;

		return false;
	}
	public bool Gun_Shoot__Shoot(int State) {
		if(State == state._id.sit.front.gun_Shoot.shoot) return true;
		else return false;
	}
	public bool Gun_Shoot__End(int State) {
		if(State == state._id.sit.front.gun_Shoot.end) return true;
		else return false;
	}
	//============================================================================================
}
