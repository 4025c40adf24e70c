/// <summary>
/// Sets up the sprites for three tile kinds on the shared Tile_Sprite__Manager ts: sand clocks,
/// crosses and barber rollers. Any other id only has sprite 0 refreshed at step 0. _Set tries the
/// Term_ predicates in order and hands off to one builder per kind. Each builder writes sprite
/// names, suffixes, colours and animation steps into ts and its current tile part ts.tp. Barber
/// rollers share Barber_Roller_Set between two paths: the board path reads the tile's toggle state
/// and vertical neighbours, and the slot path starts the loop at step 1.
/// </summary>
public class Tile_Sprite__Other : MyBehaviour
{
	public Manager mag;
	public Tile_Sprite__Manager ts;
	
	////////////////////////////////////////////////////////////////
	
	public _Sand_Clock _sand_Clock = new _Sand_Clock();
	
	public class _Sand_Clock
	{
		/// <summary>
		/// Base sprite name; Sand_Clock appends a colour suffix to it at index 0.
		/// </summary>
		public readonly string sprite_Name = "Tile_Sand_Clock";
	}
	
	public _Cross _cross = new _Cross();
	
	public class _Cross
	{
		public readonly string sprite_Name = "Tile_Cross";
	}
	
	public _Barber_Roller _barber_Roller = new _Barber_Roller();
	
	public class _Barber_Roller
	{
		public readonly string sprite_Name = "Tile_Barber_Roller";
	}
	
	////////////////////////////////////////////////////////////////
	//
	// Set.
	//
	////////////////////////////////////////////////////////////////
	
	public void _Set(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		if(Term_Sand_Clock(Id))
		{
			Sand_Clock(Tiles, Depth, X, Y, I, J, Id);
		}
		else
		if(Term_Cross(Id))
		{
			Cross(Id);
		}
		else
		if(Term_Barber_Roller(Id))
		{
			Barber_Roller(Tiles, Depth, X, Y, I, J, Id);
		}
		else
		{
			// Ids of no known kind still get sprite 0 refreshed at step 0.
			ts._Sprite_Refresh(0, 0);
		}
	}
	
	////////////////////////////////////////////////////////////////
	
	public bool Term_Sand_Clock(int Id)
	{
		// Every id from orange_B to pink, bounds included by Inside_Equal, counts as a sand clock.
		// An id inside that span that is none of the four named colours gets the bare name with no
		// colour suffix.
		if(Id.Inside_Equal(_Tile.id.other.sand_Clock.orange_B,  _Tile.id.other.sand_Clock.pink))
		{
			return true;
		}
		
		return false;
	}
	
	void Sand_Clock(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		ts._Set_Sprite_Name(_sand_Clock.sprite_Name, 0);
		
		if(Id == _Tile.id.other.sand_Clock.orange_B)
		{
			ts._String_Add(str_Orange + str_B, 0);
		}
		else
		if(Id == _Tile.id.other.sand_Clock.green_A)
		{
			ts._String_Add(str_Green + str_A, 0);
		}
		else
		if(Id == _Tile.id.other.sand_Clock.blue_A)
		{
			ts._String_Add(str_Blue + str_A, 0);
		}
		else
		if(Id == _Tile.id.other.sand_Clock.pink)
		{
			ts._String_Add(str_Pink, 0);
		}
		
		// The frame comes from the shared sand_Clock animation entry, so all sand clocks show the
		// same step together.
		ts._Sprite_Refresh(ts.animation.types[ts.animation._id.sand_Clock].step, 0);
	}
	
	////////////////////////////////////////////////////////////////
	
	public bool Term_Cross(int Id)
	{
		if(Id == _Tile.id.other.cross.white ||
		   Id == _Tile.id.other.cross.brown_B)
		{
			return true;
		}
		
		return false;
	}
	
	public void Cross(int Id)
	{
		// The cross is built from two sprites by Sprite_Multi, then the colour pair below is
		// applied through index 0.
		ts.Sprite_Multi(Id, 2, _cross.sprite_Name, 0);
		
		if(Id == _Tile.id.other.cross.white)
		{
			ts._Sprite_Color(_Palette._grey._20, _Palette.white, 0);
		}
		else
		if(Id == _Tile.id.other.cross.brown_B)
		{
			 ts._Sprite_Color(_Palette._brown.b._2_5, _Palette._brown.b._1_5, 0);
		}
	}
	
	////////////////////////////////////////////////////////////////
	
	public bool Term_Barber_Roller(int Id)
	{
		// Accepts the right id from barber_Roller and the left id from hide.barber_Roller.
		// Barber_Roller_Set special-cases only right, so the other accepted id keeps the
		// unmirrored layout.
		if(Id == _Tile.id.other.barber_Roller.right ||
		   Id == _Tile.id.other.hide.barber_Roller.left)
		{
			return true;
		}
		
		return false;
	}
	
	void Barber_Roller(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// Container, slot and vertical neighbour setup all happen before Barber_Roller_Set
		// rebuilds the three sprites.
		ts.Same_Container(2);
		ts.Same_Slot_Vertical();
		ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);
		
		int state = Tiles[X,Y,Depth].toggle.state;
		
		// State 1 follows the shared barber_Roller step, and state 2 runs it backwards. E.g.
		// step_Max 8 and shared step 3 give 8 - (3 - 1) = 6, so shared 1 maps to 8 and shared 8
		// maps to 1. Any other state leaves tp.step as it was.
		if(state == 0)     {                One(ref ts.tp.step);                     }
		else
		if(state == 1)     { Set(ref ts.tp.step, ts.animation.types[ts.animation._id.barber_Roller].step);                                                      }
		else
		if(state == 2)     { int step = ts.animation.barber_Roller.step_Max - (ts.animation.types[ts.animation._id.barber_Roller].step - 1); Set(ref ts.tp.step, step); }
		
		Barber_Roller_Set(Id, ts.tp.step);
	}
	
	/// <summary>
	/// Same container and slot setup as the board path, but with no neighbour check or toggle, so
	/// the loop starts at step 1.
	/// </summary>
	public void Barber_Roller_Slot(int Id)
	{
		ts.Same_Container(2);
		ts.Same_Slot_Vertical();
		
		Barber_Roller_Set(Id, 1);
	}
	
	void Barber_Roller_Set(int Id, int Animation_Step=1)
	{
		ts.Tile_Reset_Multi(Id, 3, _barber_Roller.sprite_Name, false);
		
		// Sprites 0 and 1 take the back suffix and sprite 2 the front suffix; only sprite 2's name
		// then gets a vertical direction.
		ts._String_Add(str_Back, 0);    ts._String_Add(str_Back, 1);    ts._String_Add(str_Front, 2);
		
		ts.name.Direction_Vertical(ref ts.tp.sprite_Names[2]);
		
		ts._Sprites_Refresh(0);
		ts._Sprite_Color(_Palette.white, _Palette.white, 1);
		
		if(Id == _Tile.id.other.barber_Roller.right)
		{
			 // Right-facing rollers mirror the two back sprites on X; the front sprite is not
			 // mirrored.
			 ScaleMultiplyX(ts.tp.objs[0], -1);                      ScaleMultiplyX(ts.tp.objs[1], -1);
		}
		
		    // The loop pairs sprites 0 and 1 through id_1 and id_2, filling vertically from
		    // Animation_Step up to step_Max along Y.
		    int id = 0;        Set(ref ts.tp.id_1, id);        id++;
		                   Set(ref ts.tp.id_2, id);        id++;
		
		Set(ref ts.tp.step_Max, ts.animation.barber_Roller.step_Max);
		
		ts.Sprite_Loop(ts.tp.id_1, ts.tp.id_2, UIBasicSprite.FillDirection.Vertical, Animation_Step, ts.tp.step_Max, axis_Y, increase_int);
	}
}
