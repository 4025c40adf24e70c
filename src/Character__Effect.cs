/*
 * Runs a character's liquid visuals and sounds, and keeps small timer arrays for other character
 * effects. Each update, Liquid__Update reads the tile layers at the collider's middle to decide
 * between water, lava or neither. It then flips the Effect.liquid flags only when that result
 * changes, restarting the effect timers and, for the player, starting or stopping the sounds.
 * Last, it spawns bubble and lava effects whenever their timers fire. An Effect must pass through
 * Init before any of this runs, because its two slots are created empty.
 */
using UnityEngine;

public class Character__Effect : MyBehaviour {
	/// <summary>
	/// Tile lookups, physics offsets, effect spawning and sounds all go through mag.
	/// </summary>
	public Manager mag;
	//Declaration
	public _Liquid _liquid = new _Liquid();
	//Initialization
	public void Init(ref Effect eff) {
		for(int i = 0; i < eff.array.Length; i++) {
			eff.array[i] = new Effect.Array();
		}
	}
	//State
	public void State__New__and__Time(ref Character__Manager._Effects[] Effects, float Time_) {
		State__New(ref Effects);
		State__Time__Set(ref Effects, Time_);
	}
	/// <summary>
	/// Replaces the caller's array through ref, so the old entries are dropped. With Number 0 the
	/// array is empty and any later call with Id 0 throws.
	/// </summary>
	public void State__New(ref Character__Manager._Effects[] Effects, int Number = 1) {
		Effects = new Character__Manager._Effects[Number];
		for(int i = 0; i < Effects.Length; i++) {
			Effects[i] = new Character__Manager._Effects();
			Zero(ref Effects[i].timer);
		}
	}
	public void State__Time__Set(ref Character__Manager._Effects[] Effects, float Time_, int Id = 0) {
		Set(ref Effects[Id].time, Time_);
	}
	/// <summary>
	/// Returns Term_Timer's verdict for entry Id. An Id at or beyond the array length throws.
	/// </summary>
	public bool Term__State__Timer(ref Character__Manager._Effects[] Effects, int Id = 0) {
		if(Term_Timer(ref Effects[Id].timer, Effects[Id].time)) {
			return true;
		}
		return false;
	}
	//---------
	void Time__Set(ref Effect Eff, float Time, int Id = 0) {
		//Zero
		Zero(ref Eff.array[Id].timer);
		//anime
		Set(ref Eff.array[Id].time, Time);
	}
	/// <summary>
	/// A list_Id of 0 or more marks a linked effect. Setting it to -1 after End__Check makes a
	/// second End call do nothing.
	/// </summary>
	public void End(ref Effect Eff, int Id = 0) {
		int list = Eff.array[Id].list_Id;
		//Enable
		if(list >= 0) {
			//Check
			mag.effect.End__Check(list);
			//False
			Set(ref Eff.array[Id].list_Id, -1);
		}
	}
	/// <summary>
	/// Set must run before Effect in the same update, because entering a liquid zeroes the timers
	/// that Effect then tests. The return value reports only this update's scan, not the stored
	/// flags.
	/// </summary>
	public bool Liquid__Update(ref Effect Eff, ref Physics__Manager.Physics Phy, int State, bool Is_Player = false) {
		bool Is_Water = false, Is_Lava = false;

		Liquid__Update__Check(ref Is_Water, ref Is_Lava, Phy);
		Liquid__Update__Set(ref Eff, Is_Water, Is_Lava, Is_Player);
		Liquid__Update__Effect(ref Eff, Phy, State);

		if(Is_Water || Is_Lava) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// The scan point is the collider middle converted into tile indices, and the fraction is cut
	/// off by the int cast.
	/// </summary>
	void Liquid__Update__Check(ref bool Is_Water, ref bool Is_Lava, Physics__Manager.Physics Phy) {
		Vector2 scan = mag.physics.Position_Offset_Tile(Phy, Phy.collider.middle);
		int scan_x = (int)scan.x, scan_y = (int)scan.y;
		// Layers are read in index order and the first liquid layer decides. A liquid that is
		// neither water nor lava still stops the loop, leaving both flags false.
		for(int i = 0; i < _Tile.depth.collider; i++) {
			int tile = mag.tile.tiles[scan_x, scan_y, i].id;
			if(mag.tile.term.Interact__Liquid(tile)) {
				if(mag.tile.term.Interact__Water(tile)) {
					True(ref Is_Water);
				} else if(mag.tile.term.Interact__Lava(tile)) {
					True(ref Is_Lava);
				}
				//Break
				break;
			}
		}
	}
	/// <summary>
	/// Timers and sounds change only on transitions, so staying in the same liquid across updates
	/// does not restart them.
	/// </summary>
	void Liquid__Update__Set(ref Effect Eff, bool Is_Water, bool Is_Lava, bool Is_Player) {
		//Water
		if(Is_Water) {
			if(!Eff.liquid.water) {
				True(ref Eff.liquid.water);
				//Bubble
				Time__Set(ref Eff, _liquid.bubble.interval);
				//Sound
				if(Is_Player) {
					mag.sound.Water__Inside();
				}
			}
		} else {
			if(Eff.liquid.water) {
				False(ref Eff.liquid.water);
				//Sound
				if(Is_Player) {
					mag.sound.Water__Inside__Stop();
				}
			}
		}
		//Lava
		if(Is_Lava) {
			if(!Eff.liquid.lava) {
				True(ref Eff.liquid.lava);
				//Bubble & Lava
				Time__Set(ref Eff, _liquid.bubble.interval);
				Time__Set(ref Eff, _liquid.lava.interval, 1);
				//Sound
				if(Is_Player) {
					mag.sound.Lava__Inside();
				}
			}
		} else {
			if(Eff.liquid.lava) {
				False(ref Eff.liquid.lava);
				//Sound
				if(Is_Player) {
					mag.sound.Lava__Inside__Stop();
				}
			}
		}
	}
	void Liquid__Update__Effect(ref Effect Eff, Physics__Manager.Physics Phy, int State) {
		// A hidden or invisible state skips all spawning, but the flags were already updated by
		// Liquid__Update__Set.
		if(!mag.character.state.term.special.Hide__Invisible(State)) {
			//Bubble
			if(Eff.liquid.water || Eff.liquid.lava) {
				int id = 0;
				if(Term_Timer(ref Eff.array[id].timer, Eff.array[id].time)) {
					int type = 0;
					// If both flags are set, the bubble takes the water type.
					if(Eff.liquid.water) {
						Set(ref type, mag.physics._interact.liquid.type.water);
					} else if(Eff.liquid.lava) {
						Set(ref type, mag.physics._interact.liquid.type.lava);
					}
					Vector2 position = mag.physics.Position_Offset(Phy, _liquid.bubble.position);
					mag.effect.Set__Type(mag.effect._id.liquid.bubble, position, type);
				}
			}
			//Lava
			if(Eff.liquid.lava) {
				int id = 1;
				if(Term_Timer(ref Eff.array[id].timer, Eff.array[id].time)) {
					Vector2 position =  mag.physics.Position_Offset(Phy, _liquid.lava.position.pivot);
					// Each axis gets a random offset between the negated radius and the radius.
					// With radius (6, 2) the particle lands within 6 horizontally and 2 vertically
					// of the pivot point.
					position += new Vector2(Random.Range(_liquid.lava.position.radius.x.Opposite(), _liquid.lava.position.radius.x), Random.Range(_liquid.lava.position.radius.y.Opposite(), _liquid.lava.position.radius.y));
					mag.effect._Set(mag.effect._id.liquid.lava, position);
				}
			}
		}
	}
	//Main
	public class Effect {
		/// <summary>
		/// Slot 0 is the bubble timer and slot 1 the lava particle timer.
		/// </summary>
		public Array[] array = new Array[2];
		public Liquid liquid = new Liquid();
		//---------
		public class Array {
			public float timer;
			public float time;
			/// <summary>
			/// -1 means no effect is linked. End resets the value to -1.
			/// </summary>
			public int list_Id = -1;//Enable=0, Disable=-1
		}
		public class Liquid {
			public bool water;
			public bool lava;
		}
	}
	//Manager
	public class _Liquid {
		public Bubble bubble = new Bubble();
		public Lava lava = new Lava();
		//---------
		public class Bubble {
			/// <summary>
			/// These readonly values are fixed in code: the bubble interval, the bubble offset from
			/// the physics position, and the lava pivot and random radius.
			/// </summary>
			public readonly float interval = 2f;
			public readonly Vector2 position = new Vector2(1.5f, 8.5f);
		}
		public class Lava {
			public readonly float interval = 0.1f;
			public Position position = new Position();
			//---------
			public class Position {
				public readonly Vector2 pivot = new Vector2(0f, 2f);
				public readonly Vector2 radius = new Vector2(6f, 2f);
			}
		}
	}
}
