/*
 * Decides how a character's state changes the liquid and conveyor physics, and triggers splashes
 * when the character crosses a liquid surface. Prev__Interact__Liquid refreshes liquid data from
 * the previous timing. It applies the liquid speed offset unless the current state or conveyor
 * contact exempts the character. The conveyor checks give separate state lists for horizontal and
 * vertical movement. The splash path compares last and current world y against a surface height
 * taken from the tile list, then spawns the effect, plays the sound and sends both on through
 * mag.multi.passage.
 */
using UnityEngine;

public class Character__Physics : MyBehaviour {
	public Manager mag;
	//Liquid
	public void Prev__Interact__Liquid(ref Physics__Manager.Physics Phy, int State) {
		//Get
		mag.physics.Liquid(ref Phy, mag.physics._timeing.prev);
		// Liquid and Liquid_Contact must refresh Phy before the term check, because the speed
		// offset is applied to the updated data.
		mag.physics.Liquid_Contact(ref Phy);
		//Term
		if(Term__Prev__Interact__Liquid(Phy, State)) {
			mag.physics.Liquid_Speed_Offset(ref Phy);
		}
	}
	/// <summary>
	/// Returns false, meaning no liquid slowdown, for dash, slide, stair run, climbing, flying,
	/// press down, hand-in-hand flight, horse swim or jump, the motorcycle and car turbos, or any
	/// conveyor contact. All other states get the offset.
	/// </summary>
	public bool Term__Prev__Interact__Liquid(Physics__Manager.Physics Phy, int State) {
		if(
			//--------
			//Standard
			//--------
			mag.character.state.term.standard.Dash(State) || mag.character.state.term.standard.Dash_Slide(State) ||
			mag.character.state.term.standard.Stair__Run(State) ||
			mag.character.state.term.standard.Climb__Movement(State) || mag.character.state.term.standard.Fly(State) ||
			mag.character.state.term.standard.Press_Down(State) ||
			mag.character.state.term.standard.action.Hand_In_Hand__Fly(State) ||
			//--------
			//Special
			//--------
			mag.character.state.term.special.Horse__Swim(State) || mag.character.state.term.special.Horse__Jump(State) ||
			mag.character.state.term.special.Motorcycle__Turbo(State) ||
			mag.character.state.term.special.Car__Operate__Turbo(State) ||
			//--------
			//Conveyor
			//--------
			Phy.interact.conveyor.contact) {
			return false;
		}
		return true;
	}
	//Conveyor
	bool Term__Conveyor__State__Standard(int State) {
		if(mag.character.state.term.Standard(State)) {
			if(
				//--------
				//Standard
				//--------
				mag.character.state.term.standard.Idle(State) || mag.character.state.term.standard.Stun__Standard(State) ||
				mag.character.state.term.standard.Pick(State) || mag.character.state.term.standard.Squat(State) ||
				mag.character.state.term.standard.Look_Up(State) || mag.character.state.term.standard.Down(State) ||
				mag.character.state.term.standard.Run(State) || mag.character.state.term.standard.Dash(State) ||
				mag.character.state.term.standard.Brake(State) || mag.character.state.term.standard.Slide(State) ||
				mag.character.state.term.standard.Press_Down__End(State) ||
				//-------
				//Action
				//-------
				mag.character.state.term.standard.action.Action(State) ||
				mag.character.state.term.standard.action.Action__Carry(State) ||
				mag.character.state.term.standard.action.Eat(State) || mag.character.state.term.standard.action.Kiss(State) ||
				mag.character.state.term.standard.action.Hand_In_Hand__Greet(State) ||
				mag.character.state.term.standard.action.Hand_In_Hand__Ground(State) ||
				mag.character.state.term.standard.action.Give(State) || mag.character.state.term.standard.action.Drink(State) ||
				mag.character.state.term.standard.action.Sneeze(State) ||
				mag.character.state.term.standard.action.Umberlla__Ground(State) ||
				mag.character.state.term.standard.action.Watering(State) || mag.character.state.term.standard.action.Blow_Bubble(State) ||
				mag.character.state.term.standard.action.Slash(State) || mag.character.state.term.standard.action.Gun_Shoot(State) ||
				mag.character.state.term.standard.action.Throw(State)) {
				return true;
			}
		}
		return false;
	}
	bool Term__Conveyor__State__Special__Animal(int State) {
		if(mag.character.state.term.special.Horse__Ground__To__Fall(State)) {
			return true;
		}
		return false;
	}
	bool Term__Conveyor__State__Special__Vehicle(int State) {
		if(mag.character.state.term.Special(State)) {
			if(
				//--------
				//Bicycle
				//--------
				mag.character.state.term.special.Bicycle__Idle(State) || mag.character.state.term.special.Bicycle__Normal(State) ||
				mag.character.state.term.special.Bicycle__Lean(State) || mag.character.state.term.special.Bicycle__Brake(State) ||
				//------------
				//Motorcycle
				//------------
				mag.character.state.term.special.Motorcycle__Idle__Ground(State) ||
				mag.character.state.term.special.Motorcycle__Brake(State) ||
				mag.character.state.term.special.Motorcycle__Operate(State) ||
				//---------
				//Car
				//---------
				mag.character.state.term.special.Car__Idle__Ground(State) || mag.character.state.term.special.Car__Brake(State) ||
				mag.character.state.term.special.Car__Operate(State) || mag.character.state.term.special.Car__Brake(State)) {
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Horizontal conveyor movement accepts the standard list, the horse ground-to-fall state, the
	/// bicycle, motorcycle and car ground states, and trumpet.
	/// </summary>
	public bool Term__Conveyor__State__Horizontal(int State) {
		if(Term__Conveyor__State__Standard(State)) {
			return true;
		}
		if(mag.character.state.term.Special(State)) {
			if(Term__Conveyor__State__Special__Animal(State) || Term__Conveyor__State__Special__Vehicle(State)
			   //-------
			   //Others
			   //-------
			   || mag.character.state.term.special.Trumpet(State)) {
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Vertical conveyor movement accepts the same standard list, but among special states only
	/// trumpet. Animals and vehicles are left out.
	/// </summary>
	public bool Term__Conveyor__State__Vertical(int State) {
		//Standard
		if(Term__Conveyor__State__Standard(State)) {
			return true;
		}
		//Special
		if(mag.character.state.term.Special(State)) {
			if(
			   //-------
			   //Others
			   //-------
			   mag.character.state.term.special.Trumpet(State)) {
				return true;
			}
		}
		return false;
	}
	//Across Splash
	public void Liquid__Splash__Across(ref Physics__Manager.Physics Phy) {
		//In
		Liquid__Splash__Across__In(ref Phy);
		//Out
		Liquid__Splash__Across__Out(ref Phy);
	}
	/// <summary>
	/// The surface is taken from the _new timing tiles on entry and from the prev timing tiles on
	/// exit, so each case reads the tile that currently holds the liquid.
	/// </summary>
	void Liquid__Splash__Across__In(ref Physics__Manager.Physics Phy) {
		int type = 0;
		//In
		if(mag.physics.Term_Liquid_In(Phy, ref type)) {
			//Across
			float liquid_Y = (Phy.tiles[mag.physics._timeing._new][mag.physics.tile.middle.bottom.lower].list[0].y + 1).TPS();
			if(Term__Liquid__Splash__Across__In(Phy.position.world_Prev.y, Phy.position.world.y, liquid_Y)) {
				Liquid__Splash__Across_(ref Phy, liquid_Y, type);
			}
		}
	}
	bool Term__Liquid__Splash__Across__In(float Object_Y_Prev, float Object_Y_Now, float Liquid_Y) {
		//In
		if(Object_Y_Prev >= Liquid_Y && Object_Y_Now < Liquid_Y) {
			return true;
		}
		if(Object_Y_Prev > Liquid_Y && Object_Y_Now <= Liquid_Y) {
			return true;
		}
		return false;
	}
	void Liquid__Splash__Across__Out(ref Physics__Manager.Physics Phy) {
		int type = 0;
		//Out
		if(mag.physics.Term_Liquid_Out(Phy, ref type)) {
			//Across
			float liquid_Y = (Phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.lower].list[0].y + 1).TPS();
			if(Term__Liquid__Splash__Across__Out(Phy.position.world_Prev.y, Phy.position.world.y, liquid_Y)) {
				Liquid__Splash__Across_(ref Phy, liquid_Y, type);
			}
		}
	}
	bool Term__Liquid__Splash__Across__Out(float Object_Y_Prev, float Object_Y_Now, float Liquid_Y) {
		//Out
		if(Object_Y_Prev <= Liquid_Y && Object_Y_Now > Liquid_Y) {
			return true;
		}
		if(Object_Y_Prev < Liquid_Y && Object_Y_Now >= Liquid_Y) {
			return true;
		}
		return false;
	}
	public void Liquid__Splash__Across_(ref Physics__Manager.Physics Phy, float Y, int Liquid_Type) {
		// The splash sits at the character's current x on the surface height, not at its y.
		Vector2 position = new Vector2(Phy.position.world.x, Y);
		//Self
		mag.effect.Set__Type(mag.effect._id.liquid.splash_Middle, position, Liquid_Type);
		//Sound
		int se = _Sound._id.se.water_In;
		// se starts as water_In, so a type that is neither water nor lava still sends the water_In
		// id but plays no local sound.
		if(Liquid_Type == mag.physics._interact.liquid.type.water) {
			Set(ref se, _Sound._id.se.water_In);
			mag.sound.Water__In();
		} else if(Liquid_Type == mag.physics._interact.liquid.type.lava) {
			Set(ref se, _Sound._id.se.lava_In);
			mag.sound.Lava__In();
		}
		//Send
		mag.multi.passage.Effect(mag.effect._id.liquid.splash_Middle, position, 0, Liquid_Type);
		mag.multi.passage.Sound(se, position);
	}
}
