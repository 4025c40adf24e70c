/// <summary>
/// Sets up the four-layer portal door on the shared Tile_Sprite__Manager ts for its blue and green
/// ids, and refreshes sprite 0 at step 0 for any other id. Board tiles animate with the shared
/// portal_Door animation step, while slot previews use step 1. Both paths go through
/// Portal_Door_Set, which names, refreshes and colours the layers.
/// </summary>
public class Tile_Sprite__Special : MyBehaviour
{
	public Manager mag;
	public Tile_Sprite__Manager ts;
	
	////////////////////////////////////////////////////////////////
	
	public _Portal_Door _portal_Door = new _Portal_Door();
	
	public class _Portal_Door
	{
		public readonly string sprite_Name = "Tile_Portal_Door";
	}
	
	////////////////////////////////////////////////////////////////
	//
	// Set.
	//
	////////////////////////////////////////////////////////////////
	
	public void _Set(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		if(Term_Portal_Door(Id))
		{
			Portal_Door(Tiles, Depth, X, Y, I, J, Id);
		}
		else
		{
			ts._Sprite_Refresh(0, 0);
		}
	}
	
	////////////////////////////////////////////////////////////////
	
	public bool Term_Portal_Door(int Id)
	{
		if(Id == _Tile.id.special.portal_Door.blue ||
		   Id == _Tile.id.special.portal_Door.green)
		{
			return true;
		}
		
		return false;
	}
	
	public void Portal_Door(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		Portal_Door_Set(Id, ts.animation.types[ts.animation._id.portal_Door].step);
	}
	
	public void Portal_Door_Slot(int Id)
	{
		Portal_Door_Set(Id, 1);
	}
	
	void Portal_Door_Set(int Id, int Step)
	{
		// The four layers are, in order, back, middle, front and door. The indices built here must
		// match the refresh and colour calls below.
		ts.Tile_Reset_Multi(Id, 4, _portal_Door.sprite_Name, false);
		
		                             int a = 0;
		ts._String_Add(str_Back, a);    a++;
		ts._String_Add(str_Middle, a);  a++;
		ts._String_Add(str_Front, a);   a++;
		ts._String_Add(str_Door, a);    a++;
		
		                    // Only the middle and front layers (1 and 2) take Step; back and door
		                    // stay at step 0. The last refresh does not advance a, so a ends at 3
		                    // and the white colour below lands on the door layer.
		                    Zero(ref a);   ts._Sprite_Refresh(0,    a);    a++;
		                                   ts._Sprite_Refresh(Step, a);    a++;
		                                   ts._Sprite_Refresh(Step, a);    a++;
		                                   ts._Sprite_Refresh(0,    a);
		
		if(Id == _Tile.id.special.portal_Door.blue)
		{
			ts._Sprite_Color(_Palette._blue.a._3, _Palette._blue.a._1_5, _Palette._blue.a._1, 0);
		}
		else
		if(Id == _Tile.id.special.portal_Door.green)
		{
			ts._Sprite_Color(_Palette._green.a._3_5, _Palette._green.a._2_5, _Palette._green.a._1_5, 0);
		}
		
		ts._Sprite_Color(_Palette.white, a);
	}
}
