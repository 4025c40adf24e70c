/*
 * Reports whether a state id is a smell-flower state in any of four posture groups, OR-ing one
 * standard-action check with three special-posture checks.
 */
using UnityEngine;

public class Character__State__Term__Common : MyBehaviour
{
	public Character__State__Term term;

	//--------------------------------------------------
	//聞花
	//--------------------------------------------------
	public bool Smell_Flower(int State){
		if (
			term.standard.action.Smell_Flower(State) ||
			term.special.sit_Side.Smell_Flower(State) ||
			term.special.sit_Front.Smell_Flower(State) ||
			term.special.kneel.Smell_Flower(State)
		) {
			return true;
		}
		return false;
	}
}
