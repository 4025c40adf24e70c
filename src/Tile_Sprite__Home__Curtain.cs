/*
 * Chooses and tints the sprite for one home-curtain tile from its integer id, working through the
 * shared sprite helper held in ts. _Set sorts the id into open, closed or other. The open and
 * closed paths each set ts's container and slot, read neighbouring tiles in the Tiles grid to set
 * direction flags in ts.tp.term, then build a sprite name by appending suffixes to a base name and
 * refresh the sprite. Each refresh on these two paths is followed by Curtain__Color, which maps
 * the same id to a palette colour. The Slot variants build the same names and colours without
 * reading the grid.
 */
using UnityEngine;

/// <summary>
/// Apart from the two references and the fixed sprite names, the class keeps no state. Each
/// decision is written into ts: the flags in ts.tp.term and the sprite name being built. That is
/// why the steps in the open and closed paths run in a fixed order.
/// </summary>
public class Tile_Sprite__Home__Curtain : MyBehaviour
{
	//● Variable.
	public Manager mag;
	/// <summary>
	/// Every method writes to this helper. Its tp.term array holds the neighbour flags, indexed by
	/// tp.y_Bottom, tp.y_Top, tp.x_Left and tp.x_Right. Its name methods (_Set_Sprite_Name,
	/// _String_Add, name.Direction_Vertical) put together the sprite name before _Sprite_Refresh is
	/// called.
	/// </summary>
	public Tile_Sprite__Manager ts;
	/// <summary>
	/// Holds only the two base sprite names; the open and closed paths start from these and append
	/// suffixes.
	/// </summary>
	public Tile_Sprite__Home__Curtain._Curtain _curtain = new Tile_Sprite__Home__Curtain._Curtain();

	//● Set.
	public void _Set(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// Open ids are tested first, then any closed form. An id in neither set, including any id
		// that is not a curtain, gets a refresh with 0, 0 and no call to Curtain__Color.
		if (Term__Curtain__Open(Id)) Curtain__Open(Tiles, Depth, X, Y, I, J, Id);
		else if (Term__Curtain__Close(Id)) Curtain__Close(Tiles, Depth, X, Y, I, J, Id);
		else ts._Sprite_Refresh(0, 0);
	}
	/// <summary>
	/// Tests the id against each colour family's shade checks in turn and calls ts._Sprite_Color
	/// with the first matching palette entry. Shades 2, 3 and 4 of a family map to three palette
	/// entries with rising suffixes; for example, a red shade-3 id gives _Palette._red._2_75. White
	/// maps to _Palette.white and black to _Palette._grey._85. An id matching no check makes no
	/// _Sprite_Color call. A new family must be added to this chain as well as to the open and
	/// close tests below, or its tiles are named but not tinted.
	/// </summary>
	private void Curtain__Color(int Id)
	{
		//Red.
		if (Term__Curtain__Color__Red__2(Id)) ts._Sprite_Color(_Palette._red._1_75);
		else if (Term__Curtain__Color__Red__3(Id)) ts._Sprite_Color(_Palette._red._2_75);
		else if (Term__Curtain__Color__Red__4(Id)) ts._Sprite_Color(_Palette._red._3_75);

		//Orange A.
		else if (Term__Curtain__Color__Orange_A__2(Id)) ts._Sprite_Color(_Palette._orange.a._1_75);
		else if (Term__Curtain__Color__Orange_A__3(Id)) ts._Sprite_Color(_Palette._orange.a._2_75);
		else if (Term__Curtain__Color__Orange_A__4(Id)) ts._Sprite_Color(_Palette._orange.a._3_75);

		//Orange B.
		else if (Term__Curtain__Color__Orange_B__2(Id)) ts._Sprite_Color(_Palette._orange.b._1_75);
		else if (Term__Curtain__Color__Orange_B__3(Id)) ts._Sprite_Color(_Palette._orange.b._2_75);
		else if (Term__Curtain__Color__Orange_B__4(Id)) ts._Sprite_Color(_Palette._orange.b._3_75);

		//Yellow.
		else if (Term__Curtain__Color__Yellow__2(Id)) ts._Sprite_Color(_Palette._yellow._2);
		else if (Term__Curtain__Color__Yellow__3(Id)) ts._Sprite_Color(_Palette._yellow._3);
		else if (Term__Curtain__Color__Yellow__4(Id)) ts._Sprite_Color(_Palette._yellow._4);

		//Green A.
		else if (Term__Curtain__Color__Green_A__2(Id)) ts._Sprite_Color(_Palette._green.a._1_75);
		else if (Term__Curtain__Color__Green_A__3(Id)) ts._Sprite_Color(_Palette._green.a._2_75);
		else if (Term__Curtain__Color__Green_A__4(Id)) ts._Sprite_Color(_Palette._green.a._3_75);

		//Green B.
		else if (Term__Curtain__Color__Green_B__2(Id)) ts._Sprite_Color(_Palette._green.b._1_75);
		else if (Term__Curtain__Color__Green_B__3(Id)) ts._Sprite_Color(_Palette._green.b._2_75);
		else if (Term__Curtain__Color__Green_B__4(Id)) ts._Sprite_Color(_Palette._green.b._3_75);

		//Greenblue.
		else if (Term__Curtain__Color__Greenblue__2(Id)) ts._Sprite_Color(_Palette._greenblue._0_75);
		else if (Term__Curtain__Color__Greenblue__3(Id)) ts._Sprite_Color(_Palette._greenblue._2);
		else if (Term__Curtain__Color__Greenblue__4(Id)) ts._Sprite_Color(_Palette._greenblue._3_5);

		//Blue A.
		else if (Term__Curtain__Color__Blue_A__2(Id)) ts._Sprite_Color(_Palette._blue.a._1);
		else if (Term__Curtain__Color__Blue_A__3(Id)) ts._Sprite_Color(_Palette._blue.a._2);
		else if (Term__Curtain__Color__Blue_A__4(Id)) ts._Sprite_Color(_Palette._blue.a._3_5);

		//Blue B.
		else if (Term__Curtain__Color__Blue_B__2(Id)) ts._Sprite_Color(_Palette._blue.b._1_25);
		else if (Term__Curtain__Color__Blue_B__3(Id)) ts._Sprite_Color(_Palette._blue.b._2_25);
		else if (Term__Curtain__Color__Blue_B__4(Id)) ts._Sprite_Color(_Palette._blue.b._3_25);

		//Purple A.
		else if (Term__Curtain__Color__Purple_A__2(Id)) ts._Sprite_Color(_Palette._purple.a._0_75);
		else if (Term__Curtain__Color__Purple_A__3(Id)) ts._Sprite_Color(_Palette._purple.a._1_75);
		else if (Term__Curtain__Color__Purple_A__4(Id)) ts._Sprite_Color(_Palette._purple.a._2_5);

		//Purple B.
		else if (Term__Curtain__Color__Purple_B__2(Id)) ts._Sprite_Color(_Palette._purple.b._1);
		else if (Term__Curtain__Color__Purple_B__3(Id)) ts._Sprite_Color(_Palette._purple.b._1_75);
		else if (Term__Curtain__Color__Purple_B__4(Id)) ts._Sprite_Color(_Palette._purple.b._2_5);

		//Pink A.
		else if (Term__Curtain__Color__Pink_A__2(Id)) ts._Sprite_Color(_Palette._pink.a._0_75);
		else if (Term__Curtain__Color__Pink_A__3(Id)) ts._Sprite_Color(_Palette._pink.a._1_75);
		else if (Term__Curtain__Color__Pink_A__4(Id)) ts._Sprite_Color(_Palette._pink.a._2_5);

		//Pink B.
		else if (Term__Curtain__Color__Pink_B__2(Id)) ts._Sprite_Color(_Palette._pink.b._0_75);
		else if (Term__Curtain__Color__Pink_B__3(Id)) ts._Sprite_Color(_Palette._pink.b._1_75);
		else if (Term__Curtain__Color__Pink_B__4(Id)) ts._Sprite_Color(_Palette._pink.b._2_5);

		//Brown A.
		else if (Term__Curtain__Color__Brown_A__2(Id)) ts._Sprite_Color(_Palette._brown.a._1_75);
		else if (Term__Curtain__Color__Brown_A__3(Id)) ts._Sprite_Color(_Palette._brown.a._2_5);
		else if (Term__Curtain__Color__Brown_A__4(Id)) ts._Sprite_Color(_Palette._brown.a._3_25);

		//Brown B.
		else if (Term__Curtain__Color__Brown_B__2(Id)) ts._Sprite_Color(_Palette._brown.b._1_5);
		else if (Term__Curtain__Color__Brown_B__3(Id)) ts._Sprite_Color(_Palette._brown.b._2_5);
		else if (Term__Curtain__Color__Brown_B__4(Id)) ts._Sprite_Color(_Palette._brown.b._3_5);

		//White.
		else if (Term__Curtain__Color__White(Id)) ts._Sprite_Color(_Palette.white);

		//Grey.
		else if (Term__Curtain__Color__Grey__2(Id)) ts._Sprite_Color(_Palette._grey._30);
		else if (Term__Curtain__Color__Grey__3(Id)) ts._Sprite_Color(_Palette._grey._50);
		else if (Term__Curtain__Color__Grey__4(Id)) ts._Sprite_Color(_Palette._grey._70);

		//Black.
		else if (Term__Curtain__Color__Black(Id)) ts._Sprite_Color(_Palette._grey._85);
	}
	/// <summary>
	/// Matches the four ids of the red shade-2 curtain. Open, close_Full and close_Left come from
	/// the curtain table, while close_Right is read from the separate hide table. Every colour test
	/// down to Black follows this four-id pattern, so a new right-closed id is only recognised if
	/// it is registered under hide.
	/// </summary>
	public bool Term__Curtain__Color__Red__2(int Id)
	{
		if (Id == _Tile.id.home.curtain.red._2.open ||
			Id == _Tile.id.home.curtain.red._2.close_Full ||
			Id == _Tile.id.home.curtain.red._2.close_Left ||
			Id == _Tile.id.home.curtain.hide.red._2.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Red__3(int Id)
	{
		if (Id == _Tile.id.home.curtain.red._3.open ||
			Id == _Tile.id.home.curtain.red._3.close_Full ||
			Id == _Tile.id.home.curtain.red._3.close_Left ||
			Id == _Tile.id.home.curtain.hide.red._3.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Red__4(int Id)
	{
		if (Id == _Tile.id.home.curtain.red._4.open ||
			Id == _Tile.id.home.curtain.red._4.close_Full ||
			Id == _Tile.id.home.curtain.red._4.close_Left ||
			Id == _Tile.id.home.curtain.hide.red._4.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Orange_A__2(int Id)
	{
		if (Id == _Tile.id.home.curtain.orange_A._2.open ||
			Id == _Tile.id.home.curtain.orange_A._2.close_Full ||
			Id == _Tile.id.home.curtain.orange_A._2.close_Left ||
			Id == _Tile.id.home.curtain.hide.orange_A._2.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Orange_A__3(int Id)
	{
		if (Id == _Tile.id.home.curtain.orange_A._3.open ||
			Id == _Tile.id.home.curtain.orange_A._3.close_Full ||
			Id == _Tile.id.home.curtain.orange_A._3.close_Left ||
			Id == _Tile.id.home.curtain.hide.orange_A._3.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Orange_A__4(int Id)
	{
		if (Id == _Tile.id.home.curtain.orange_A._4.open ||
			Id == _Tile.id.home.curtain.orange_A._4.close_Full ||
			Id == _Tile.id.home.curtain.orange_A._4.close_Left ||
			Id == _Tile.id.home.curtain.hide.orange_A._4.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Orange_B__2(int Id)
	{
		if (Id == _Tile.id.home.curtain.orange_B._2.open ||
			Id == _Tile.id.home.curtain.orange_B._2.close_Full ||
			Id == _Tile.id.home.curtain.orange_B._2.close_Left ||
			Id == _Tile.id.home.curtain.hide.orange_B._2.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Orange_B__3(int Id)
	{
		if (Id == _Tile.id.home.curtain.orange_B._3.open ||
			Id == _Tile.id.home.curtain.orange_B._3.close_Full ||
			Id == _Tile.id.home.curtain.orange_B._3.close_Left ||
			Id == _Tile.id.home.curtain.hide.orange_B._3.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Orange_B__4(int Id)
	{
		if (Id == _Tile.id.home.curtain.orange_B._4.open ||
			Id == _Tile.id.home.curtain.orange_B._4.close_Full ||
			Id == _Tile.id.home.curtain.orange_B._4.close_Left ||
			Id == _Tile.id.home.curtain.hide.orange_B._4.close_Right)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Same pattern as the others; in Curtain__Color, yellow's three shades map to the whole-number
	/// palette entries _2, _3 and _4 rather than fractional ones.
	/// </summary>
	public bool Term__Curtain__Color__Yellow__2(int Id)
	{
		if (Id == _Tile.id.home.curtain.yellow._2.open ||
			Id == _Tile.id.home.curtain.yellow._2.close_Full ||
			Id == _Tile.id.home.curtain.yellow._2.close_Left ||
			Id == _Tile.id.home.curtain.hide.yellow._2.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Yellow__3(int Id)
	{
		if (Id == _Tile.id.home.curtain.yellow._3.open ||
			Id == _Tile.id.home.curtain.yellow._3.close_Full ||
			Id == _Tile.id.home.curtain.yellow._3.close_Left ||
			Id == _Tile.id.home.curtain.hide.yellow._3.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Yellow__4(int Id)
	{
		if (Id == _Tile.id.home.curtain.yellow._4.open ||
			Id == _Tile.id.home.curtain.yellow._4.close_Full ||
			Id == _Tile.id.home.curtain.yellow._4.close_Left ||
			Id == _Tile.id.home.curtain.hide.yellow._4.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Green_A__2(int Id)
	{
		if (Id == _Tile.id.home.curtain.green_A._2.open ||
			Id == _Tile.id.home.curtain.green_A._2.close_Full ||
			Id == _Tile.id.home.curtain.green_A._2.close_Left ||
			Id == _Tile.id.home.curtain.hide.green_A._2.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Green_A__3(int Id)
	{
		if (Id == _Tile.id.home.curtain.green_A._3.open ||
			Id == _Tile.id.home.curtain.green_A._3.close_Full ||
			Id == _Tile.id.home.curtain.green_A._3.close_Left ||
			Id == _Tile.id.home.curtain.hide.green_A._3.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Green_A__4(int Id)
	{
		if (Id == _Tile.id.home.curtain.green_A._4.open ||
			Id == _Tile.id.home.curtain.green_A._4.close_Full ||
			Id == _Tile.id.home.curtain.green_A._4.close_Left ||
			Id == _Tile.id.home.curtain.hide.green_A._4.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Green_B__2(int Id)
	{
		if (Id == _Tile.id.home.curtain.green_B._2.open ||
			Id == _Tile.id.home.curtain.green_B._2.close_Full ||
			Id == _Tile.id.home.curtain.green_B._2.close_Left ||
			Id == _Tile.id.home.curtain.hide.green_B._2.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Green_B__3(int Id)
	{
		if (Id == _Tile.id.home.curtain.green_B._3.open ||
			Id == _Tile.id.home.curtain.green_B._3.close_Full ||
			Id == _Tile.id.home.curtain.green_B._3.close_Left ||
			Id == _Tile.id.home.curtain.hide.green_B._3.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Green_B__4(int Id)
	{
		if (Id == _Tile.id.home.curtain.green_B._4.open ||
			Id == _Tile.id.home.curtain.green_B._4.close_Full ||
			Id == _Tile.id.home.curtain.green_B._4.close_Left ||
			Id == _Tile.id.home.curtain.hide.green_B._4.close_Right)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// In Curtain__Color, greenblue's shades map to _0_75, _2 and _3_5, so the steps between shades
	/// are uneven for this family.
	/// </summary>
	public bool Term__Curtain__Color__Greenblue__2(int Id)
	{
		if (Id == _Tile.id.home.curtain.greenblue._2.open ||
			Id == _Tile.id.home.curtain.greenblue._2.close_Full ||
			Id == _Tile.id.home.curtain.greenblue._2.close_Left ||
			Id == _Tile.id.home.curtain.hide.greenblue._2.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Greenblue__3(int Id)
	{
		if (Id == _Tile.id.home.curtain.greenblue._3.open ||
			Id == _Tile.id.home.curtain.greenblue._3.close_Full ||
			Id == _Tile.id.home.curtain.greenblue._3.close_Left ||
			Id == _Tile.id.home.curtain.hide.greenblue._3.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Greenblue__4(int Id)
	{
		if (Id == _Tile.id.home.curtain.greenblue._4.open ||
			Id == _Tile.id.home.curtain.greenblue._4.close_Full ||
			Id == _Tile.id.home.curtain.greenblue._4.close_Left ||
			Id == _Tile.id.home.curtain.hide.greenblue._4.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Blue_A__2(int Id)
	{
		if (Id == _Tile.id.home.curtain.blue_A._2.open ||
			Id == _Tile.id.home.curtain.blue_A._2.close_Full ||
			Id == _Tile.id.home.curtain.blue_A._2.close_Left ||
			Id == _Tile.id.home.curtain.hide.blue_A._2.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Blue_A__3(int Id)
	{
		if (Id == _Tile.id.home.curtain.blue_A._3.open ||
			Id == _Tile.id.home.curtain.blue_A._3.close_Full ||
			Id == _Tile.id.home.curtain.blue_A._3.close_Left ||
			Id == _Tile.id.home.curtain.hide.blue_A._3.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Blue_A__4(int Id)
	{
		if (Id == _Tile.id.home.curtain.blue_A._4.open ||
			Id == _Tile.id.home.curtain.blue_A._4.close_Full ||
			Id == _Tile.id.home.curtain.blue_A._4.close_Left ||
			Id == _Tile.id.home.curtain.hide.blue_A._4.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Blue_B__2(int Id)
	{
		if (Id == _Tile.id.home.curtain.blue_B._2.open ||
			Id == _Tile.id.home.curtain.blue_B._2.close_Full ||
			Id == _Tile.id.home.curtain.blue_B._2.close_Left ||
			Id == _Tile.id.home.curtain.hide.blue_B._2.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Blue_B__3(int Id)
	{
		if (Id == _Tile.id.home.curtain.blue_B._3.open ||
			Id == _Tile.id.home.curtain.blue_B._3.close_Full ||
			Id == _Tile.id.home.curtain.blue_B._3.close_Left ||
			Id == _Tile.id.home.curtain.hide.blue_B._3.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Blue_B__4(int Id)
	{
		if (Id == _Tile.id.home.curtain.blue_B._4.open ||
			Id == _Tile.id.home.curtain.blue_B._4.close_Full ||
			Id == _Tile.id.home.curtain.blue_B._4.close_Left ||
			Id == _Tile.id.home.curtain.hide.blue_B._4.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Purple_A__2(int Id)
	{
		if (Id == _Tile.id.home.curtain.purple_A._2.open ||
			Id == _Tile.id.home.curtain.purple_A._2.close_Full ||
			Id == _Tile.id.home.curtain.purple_A._2.close_Left ||
			Id == _Tile.id.home.curtain.hide.purple_A._2.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Purple_A__3(int Id)
	{
		if (Id == _Tile.id.home.curtain.purple_A._3.open ||
			Id == _Tile.id.home.curtain.purple_A._3.close_Full ||
			Id == _Tile.id.home.curtain.purple_A._3.close_Left ||
			Id == _Tile.id.home.curtain.hide.purple_A._3.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Purple_A__4(int Id)
	{
		if (Id == _Tile.id.home.curtain.purple_A._4.open ||
			Id == _Tile.id.home.curtain.purple_A._4.close_Full ||
			Id == _Tile.id.home.curtain.purple_A._4.close_Left ||
			Id == _Tile.id.home.curtain.hide.purple_A._4.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Purple_B__2(int Id)
	{
		if (Id == _Tile.id.home.curtain.purple_B._2.open ||
			Id == _Tile.id.home.curtain.purple_B._2.close_Full ||
			Id == _Tile.id.home.curtain.purple_B._2.close_Left ||
			Id == _Tile.id.home.curtain.hide.purple_B._2.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Purple_B__3(int Id)
	{
		if (Id == _Tile.id.home.curtain.purple_B._3.open ||
			Id == _Tile.id.home.curtain.purple_B._3.close_Full ||
			Id == _Tile.id.home.curtain.purple_B._3.close_Left ||
			Id == _Tile.id.home.curtain.hide.purple_B._3.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Purple_B__4(int Id)
	{
		if (Id == _Tile.id.home.curtain.purple_B._4.open ||
			Id == _Tile.id.home.curtain.purple_B._4.close_Full ||
			Id == _Tile.id.home.curtain.purple_B._4.close_Left ||
			Id == _Tile.id.home.curtain.hide.purple_B._4.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Pink_A__2(int Id)
	{
		if (Id == _Tile.id.home.curtain.pink_A._2.open ||
			Id == _Tile.id.home.curtain.pink_A._2.close_Full ||
			Id == _Tile.id.home.curtain.pink_A._2.close_Left ||
			Id == _Tile.id.home.curtain.hide.pink_A._2.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Pink_A__3(int Id)
	{
		if (Id == _Tile.id.home.curtain.pink_A._3.open ||
			Id == _Tile.id.home.curtain.pink_A._3.close_Full ||
			Id == _Tile.id.home.curtain.pink_A._3.close_Left ||
			Id == _Tile.id.home.curtain.hide.pink_A._3.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Pink_A__4(int Id)
	{
		if (Id == _Tile.id.home.curtain.pink_A._4.open ||
			Id == _Tile.id.home.curtain.pink_A._4.close_Full ||
			Id == _Tile.id.home.curtain.pink_A._4.close_Left ||
			Id == _Tile.id.home.curtain.hide.pink_A._4.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Pink_B__2(int Id)
	{
		if (Id == _Tile.id.home.curtain.pink_B._2.open ||
			Id == _Tile.id.home.curtain.pink_B._2.close_Full ||
			Id == _Tile.id.home.curtain.pink_B._2.close_Left ||
			Id == _Tile.id.home.curtain.hide.pink_B._2.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Pink_B__3(int Id)
	{
		if (Id == _Tile.id.home.curtain.pink_B._3.open ||
			Id == _Tile.id.home.curtain.pink_B._3.close_Full ||
			Id == _Tile.id.home.curtain.pink_B._3.close_Left ||
			Id == _Tile.id.home.curtain.hide.pink_B._3.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Pink_B__4(int Id)
	{
		if (Id == _Tile.id.home.curtain.pink_B._4.open ||
			Id == _Tile.id.home.curtain.pink_B._4.close_Full ||
			Id == _Tile.id.home.curtain.pink_B._4.close_Left ||
			Id == _Tile.id.home.curtain.hide.pink_B._4.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Brown_A__2(int Id)
	{
		if (Id == _Tile.id.home.curtain.brown_A._2.open ||
			Id == _Tile.id.home.curtain.brown_A._2.close_Full ||
			Id == _Tile.id.home.curtain.brown_A._2.close_Left ||
			Id == _Tile.id.home.curtain.hide.brown_A._2.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Brown_A__3(int Id)
	{
		if (Id == _Tile.id.home.curtain.brown_A._3.open ||
			Id == _Tile.id.home.curtain.brown_A._3.close_Full ||
			Id == _Tile.id.home.curtain.brown_A._3.close_Left ||
			Id == _Tile.id.home.curtain.hide.brown_A._3.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Brown_A__4(int Id)
	{
		if (Id == _Tile.id.home.curtain.brown_A._4.open ||
			Id == _Tile.id.home.curtain.brown_A._4.close_Full ||
			Id == _Tile.id.home.curtain.brown_A._4.close_Left ||
			Id == _Tile.id.home.curtain.hide.brown_A._4.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Brown_B__2(int Id)
	{
		if (Id == _Tile.id.home.curtain.brown_B._2.open ||
			Id == _Tile.id.home.curtain.brown_B._2.close_Full ||
			Id == _Tile.id.home.curtain.brown_B._2.close_Left ||
			Id == _Tile.id.home.curtain.hide.brown_B._2.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Brown_B__3(int Id)
	{
		if (Id == _Tile.id.home.curtain.brown_B._3.open ||
			Id == _Tile.id.home.curtain.brown_B._3.close_Full ||
			Id == _Tile.id.home.curtain.brown_B._3.close_Left ||
			Id == _Tile.id.home.curtain.hide.brown_B._3.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Brown_B__4(int Id)
	{
		if (Id == _Tile.id.home.curtain.brown_B._4.open ||
			Id == _Tile.id.home.curtain.brown_B._4.close_Full ||
			Id == _Tile.id.home.curtain.brown_B._4.close_Left ||
			Id == _Tile.id.home.curtain.hide.brown_B._4.close_Right)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// White has no shade levels, so it compares against one set of four ids directly instead of
	/// going through _2, _3 and _4 sub-tables.
	/// </summary>
	public bool Term__Curtain__Color__White(int Id)
	{
		if (Id == _Tile.id.home.curtain.white.open ||
			Id == _Tile.id.home.curtain.white.close_Full ||
			Id == _Tile.id.home.curtain.white.close_Left ||
			Id == _Tile.id.home.curtain.hide.white.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Grey__2(int Id)
	{
		if (Id == _Tile.id.home.curtain.grey._2.open ||
			Id == _Tile.id.home.curtain.grey._2.close_Full ||
			Id == _Tile.id.home.curtain.grey._2.close_Left ||
			Id == _Tile.id.home.curtain.hide.grey._2.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Grey__3(int Id)
	{
		if (Id == _Tile.id.home.curtain.grey._3.open ||
			Id == _Tile.id.home.curtain.grey._3.close_Full ||
			Id == _Tile.id.home.curtain.grey._3.close_Left ||
			Id == _Tile.id.home.curtain.hide.grey._3.close_Right)
		{
			return true;
		}
		return false;
	}
	public bool Term__Curtain__Color__Grey__4(int Id)
	{
		if (Id == _Tile.id.home.curtain.grey._4.open ||
			Id == _Tile.id.home.curtain.grey._4.close_Full ||
			Id == _Tile.id.home.curtain.grey._4.close_Left ||
			Id == _Tile.id.home.curtain.hide.grey._4.close_Right)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Black also has a single set of four ids; Curtain__Color tints a match with the grey entry
	/// _85, not with a separate black entry.
	/// </summary>
	public bool Term__Curtain__Color__Black(int Id)
	{
		if (Id == _Tile.id.home.curtain.black.open ||
			Id == _Tile.id.home.curtain.black.close_Full ||
			Id == _Tile.id.home.curtain.black.close_Left ||
			Id == _Tile.id.home.curtain.hide.black.close_Right)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// True when the id is the open form of any curtain. Sixteen shaded families, grey included, go
	/// through the helper, which checks shades 2, 3 and 4. White and black are compared inline to
	/// their single open id.
	/// </summary>
	public bool Term__Curtain__Open(int Id)
	{
		if (Term__Curtain__Open__Color(Id, _Tile.id.home.curtain.red) ||
			Term__Curtain__Open__Color(Id, _Tile.id.home.curtain.orange_A) ||
			Term__Curtain__Open__Color(Id, _Tile.id.home.curtain.orange_B) ||
			Term__Curtain__Open__Color(Id, _Tile.id.home.curtain.yellow) ||
			Term__Curtain__Open__Color(Id, _Tile.id.home.curtain.green_A) ||
			Term__Curtain__Open__Color(Id, _Tile.id.home.curtain.green_B) ||
			Term__Curtain__Open__Color(Id, _Tile.id.home.curtain.greenblue) ||
			Term__Curtain__Open__Color(Id, _Tile.id.home.curtain.blue_A) ||
			Term__Curtain__Open__Color(Id, _Tile.id.home.curtain.blue_B) ||
			Term__Curtain__Open__Color(Id, _Tile.id.home.curtain.purple_A) ||
			Term__Curtain__Open__Color(Id, _Tile.id.home.curtain.purple_B) ||
			Term__Curtain__Open__Color(Id, _Tile.id.home.curtain.pink_A) ||
			Term__Curtain__Open__Color(Id, _Tile.id.home.curtain.pink_B) ||
			Term__Curtain__Open__Color(Id, _Tile.id.home.curtain.brown_A) ||
			Term__Curtain__Open__Color(Id, _Tile.id.home.curtain.brown_B) ||
			Id == _Tile.id.home.curtain.white.open ||
			Term__Curtain__Open__Color(Id, _Tile.id.home.curtain.grey) ||
			Id == _Tile.id.home.curtain.black.open)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Checks one family's three open ids. _Curtain_Color is the type of the curtain-table entries,
	/// distinct from the _Hide_Color type that the close_Right checks take.
	/// </summary>
	private bool Term__Curtain__Open__Color(int Id, _Tile.Id.Home.Curtain._Curtain_Color Curtain_Color)
	{
		if (Id == Curtain_Color._2.open ||
			Id == Curtain_Color._3.open ||
			Id == Curtain_Color._4.open)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Open path for a tile in the grid: the container and slot are set, then Check_Same_Vertical
	/// runs, and the extra look at row Y - 1 happens only when the y_Bottom flag is still clear
	/// afterwards. For example, an open curtain whose row Y - 1 holds a left-closed curtain of any
	/// colour gets x_Left, which Curtain__Open__Set turns into the joint-left suffix.
	/// </summary>
	private void Curtain__Open(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// Container 4 with an omni slot belongs to the open form, while the closed path uses
		// container 2 with a vertical slot. Curtain__Open__Slot repeats this pair, so the two
		// places must be changed together.
		ts.Same_Container(4);
		ts.Same_Slot_Omni();
		ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);
		if (!ts.tp.term[ts.tp.y_Bottom])
		{
			// Row Y - 1 lies on the opposite side from the Y + 1 row that Curtain__Close links to
			// y_Top.
			int _y = Y - 1;
			// Guards the array read, so a curtain on the edge row never indexes outside Tiles;
			// outside the world, no side flag is set here.
			if (mag.tile.Inside__World__Y(_y))
			{
				// Tiles is indexed [x, y, depth], so this reads the neighbour in the same column
				// and layer.
				int _tile_Id = Tiles[X, _y, Depth].id;
				// Left is tested before right, so this neighbour sets at most one side flag.
				// Colour and shade do not matter here: any left- or right-closed curtain counts.
				if (Term__Curtain__Close__Left(_tile_Id)) True(ref ts.tp.term[ts.tp.x_Left]);
				else if (Term__Curtain__Close__Right(_tile_Id)) True(ref ts.tp.term[ts.tp.x_Right]);
			}
		}
		// Runs whether or not the neighbour was read, so the name is built from whatever flags the
		// checks above left in ts.tp.term.
		Curtain__Open__Set(Id);
	}
	/// <summary>
	/// Slot variant with the same container and slot setup but no grid. Check_Same_Vertical and the
	/// Y - 1 lookup are skipped, so Curtain__Open__Set reads the flags as ts.tp holds them.
	/// </summary>
	public void Curtain__Open__Slot(int Id)
	{
		ts.Same_Container(4);
		ts.Same_Slot_Omni();
		Curtain__Open__Set(Id);
	}
	/// <summary>
	/// Builds the open name: the base "Tile_Curtain_Open", then the vertical direction part from
	/// ts.name, then a joint suffix only when y_Bottom is clear and a side flag is set. Left wins
	/// if both side flags are set. For example, bottom clear with x_Left gives base, vertical part,
	/// str_Joint, str_Left; with the bottom flag set, no joint suffix is added at all.
	/// </summary>
	private void Curtain__Open__Set(int Id)
	{
		ts._Set_Sprite_Name(_curtain.sprite_Name.open);
		ts.name.Direction_Vertical();
		if (!ts.tp.term[ts.tp.y_Bottom])
		{
			if (ts.tp.term[ts.tp.x_Left] ||
				ts.tp.term[ts.tp.x_Right])
			{
				ts._String_Add(str_Joint);
				if (ts.tp.term[ts.tp.x_Left]) ts._String_Add(str_Left);
				else if (ts.tp.term[ts.tp.x_Right]) ts._String_Add(str_Right);
			}
		}
		// The colour call comes after the refresh, here and in the closed path.
		ts._Sprite_Refresh(0, 0);
		Curtain__Color(Id);
	}
	/// <summary>
	/// True for any closed form (full, left or right) in any colour or shade; _Set relies on this
	/// to reach the closed path.
	/// </summary>
	public bool Term__Curtain__Close(int Id)
	{
		if (Term__Curtain__Close__Full(Id) ||
			Term__Curtain__Close__Left(Id) ||
			Term__Curtain__Close__Right(Id))
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Same structure as the open test: the helper covers sixteen shaded families, and white and
	/// black close_Full are compared inline.
	/// </summary>
	public bool Term__Curtain__Close__Full(int Id)
	{
		if (Term__Curtain__Close__Full__Color(Id, _Tile.id.home.curtain.red) ||
			Term__Curtain__Close__Full__Color(Id, _Tile.id.home.curtain.orange_A) ||
			Term__Curtain__Close__Full__Color(Id, _Tile.id.home.curtain.orange_B) ||
			Term__Curtain__Close__Full__Color(Id, _Tile.id.home.curtain.yellow) ||
			Term__Curtain__Close__Full__Color(Id, _Tile.id.home.curtain.green_A) ||
			Term__Curtain__Close__Full__Color(Id, _Tile.id.home.curtain.green_B) ||
			Term__Curtain__Close__Full__Color(Id, _Tile.id.home.curtain.greenblue) ||
			Term__Curtain__Close__Full__Color(Id, _Tile.id.home.curtain.blue_A) ||
			Term__Curtain__Close__Full__Color(Id, _Tile.id.home.curtain.blue_B) ||
			Term__Curtain__Close__Full__Color(Id, _Tile.id.home.curtain.purple_A) ||
			Term__Curtain__Close__Full__Color(Id, _Tile.id.home.curtain.purple_B) ||
			Term__Curtain__Close__Full__Color(Id, _Tile.id.home.curtain.pink_A) ||
			Term__Curtain__Close__Full__Color(Id, _Tile.id.home.curtain.pink_B) ||
			Term__Curtain__Close__Full__Color(Id, _Tile.id.home.curtain.brown_A) ||
			Term__Curtain__Close__Full__Color(Id, _Tile.id.home.curtain.brown_B) ||
			Id == _Tile.id.home.curtain.white.close_Full ||
			Term__Curtain__Close__Full__Color(Id, _Tile.id.home.curtain.grey) ||
			Id == _Tile.id.home.curtain.black.close_Full)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Checks the close_Full ids of one family's three shades.
	/// </summary>
	private bool Term__Curtain__Close__Full__Color(int Id, _Tile.Id.Home.Curtain._Curtain_Color Curtain_Color)
	{
		if (Id == Curtain_Color._2.close_Full ||
			Id == Curtain_Color._3.close_Full ||
			Id == Curtain_Color._4.close_Full)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Used by Curtain__Open to classify the neighbour at Y - 1 and by Curtain__Close__Set to pick
	/// the str_Left suffix.
	/// </summary>
	private bool Term__Curtain__Close__Left(int Id)
	{
		if (Term__Curtain__Close__Left__Color(Id, _Tile.id.home.curtain.red) ||
			Term__Curtain__Close__Left__Color(Id, _Tile.id.home.curtain.orange_A) ||
			Term__Curtain__Close__Left__Color(Id, _Tile.id.home.curtain.orange_B) ||
			Term__Curtain__Close__Left__Color(Id, _Tile.id.home.curtain.yellow) ||
			Term__Curtain__Close__Left__Color(Id, _Tile.id.home.curtain.green_A) ||
			Term__Curtain__Close__Left__Color(Id, _Tile.id.home.curtain.green_B) ||
			Term__Curtain__Close__Left__Color(Id, _Tile.id.home.curtain.greenblue) ||
			Term__Curtain__Close__Left__Color(Id, _Tile.id.home.curtain.blue_A) ||
			Term__Curtain__Close__Left__Color(Id, _Tile.id.home.curtain.blue_B) ||
			Term__Curtain__Close__Left__Color(Id, _Tile.id.home.curtain.purple_A) ||
			Term__Curtain__Close__Left__Color(Id, _Tile.id.home.curtain.purple_B) ||
			Term__Curtain__Close__Left__Color(Id, _Tile.id.home.curtain.pink_A) ||
			Term__Curtain__Close__Left__Color(Id, _Tile.id.home.curtain.pink_B) ||
			Term__Curtain__Close__Left__Color(Id, _Tile.id.home.curtain.brown_A) ||
			Term__Curtain__Close__Left__Color(Id, _Tile.id.home.curtain.brown_B) ||
			Id == _Tile.id.home.curtain.white.close_Left ||
			Term__Curtain__Close__Left__Color(Id, _Tile.id.home.curtain.grey) ||
			Id == _Tile.id.home.curtain.black.close_Left)
		{
			return true;
		}
		return false;
	}
	private bool Term__Curtain__Close__Left__Color(int Id, _Tile.Id.Home.Curtain._Curtain_Color Curtain_Color)
	{
		if (Id == Curtain_Color._2.close_Left ||
			Id == Curtain_Color._3.close_Left ||
			Id == Curtain_Color._4.close_Left)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Unlike the full and left tests, this reads every family from the hide table, white and black
	/// included, so right-closed ids are recognised only when registered there.
	/// </summary>
	private bool Term__Curtain__Close__Right(int Id)
	{
		if (Term__Curtain__Close__Right__Color(Id, _Tile.id.home.curtain.hide.red) ||
			Term__Curtain__Close__Right__Color(Id, _Tile.id.home.curtain.hide.orange_A) ||
			Term__Curtain__Close__Right__Color(Id, _Tile.id.home.curtain.hide.orange_B) ||
			Term__Curtain__Close__Right__Color(Id, _Tile.id.home.curtain.hide.yellow) ||
			Term__Curtain__Close__Right__Color(Id, _Tile.id.home.curtain.hide.green_A) ||
			Term__Curtain__Close__Right__Color(Id, _Tile.id.home.curtain.hide.green_B) ||
			Term__Curtain__Close__Right__Color(Id, _Tile.id.home.curtain.hide.greenblue) ||
			Term__Curtain__Close__Right__Color(Id, _Tile.id.home.curtain.hide.blue_A) ||
			Term__Curtain__Close__Right__Color(Id, _Tile.id.home.curtain.hide.blue_B) ||
			Term__Curtain__Close__Right__Color(Id, _Tile.id.home.curtain.hide.purple_A) ||
			Term__Curtain__Close__Right__Color(Id, _Tile.id.home.curtain.hide.purple_B) ||
			Term__Curtain__Close__Right__Color(Id, _Tile.id.home.curtain.hide.pink_A) ||
			Term__Curtain__Close__Right__Color(Id, _Tile.id.home.curtain.hide.pink_B) ||
			Term__Curtain__Close__Right__Color(Id, _Tile.id.home.curtain.hide.brown_A) ||
			Term__Curtain__Close__Right__Color(Id, _Tile.id.home.curtain.hide.brown_B) ||
			Id == _Tile.id.home.curtain.hide.white.close_Right ||
			Term__Curtain__Close__Right__Color(Id, _Tile.id.home.curtain.hide.grey) ||
			Id == _Tile.id.home.curtain.hide.black.close_Right)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Takes _Hide_Color, the hide-table type, so passing a curtain-table family here does not
	/// compile.
	/// </summary>
	private bool Term__Curtain__Close__Right__Color(int Id, _Tile.Id.Home.Curtain._Hide_Color Curtain_Color)
	{
		if (Id == Curtain_Color._2.close_Right ||
			Id == Curtain_Color._3.close_Right ||
			Id == Curtain_Color._4.close_Right)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Closed path: the y_Top flag is handed to True when row Y + 1 holds a curtain that continues
	/// this one, and this happens before Check_Same_Vertical runs. For example, a red shade-2
	/// close_Left tile with a blue open tile at Y + 1 gets y_Top, so Curtain__Close__Set ends its
	/// name with str_Bottom.
	/// </summary>
	private void Curtain__Close(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		ts.Same_Container(2);
		ts.Same_Slot_Vertical();
		int _y = Y + 1;
		// Guards the read at Y + 1; on the edge row the y_Top flag is not set here, and the top
		// suffix follows unless the later check sets it.
		if (mag.tile.Inside__World__Y(_y))
		{
			int _tile_Id = Tiles[X, _y, Depth].id;
			// The id comparison lets a left- or right-closed stack of the same colour and shade
			// link up. Any open curtain or any full-closed curtain above also counts, but a left-
			// or right-closed curtain with a different id does not.
			if (_tile_Id == Id ||
				Term__Curtain__Open(_tile_Id) ||
				Term__Curtain__Close__Full(_tile_Id))
			{
				True(ref ts.tp.term[ts.tp.y_Top]);
			}
		}
		ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);
		Curtain__Close__Set(Id);
	}
	/// <summary>
	/// Slot variant of the closed path: no neighbour is read, so the top or bottom suffix depends
	/// on the y_Top flag already in ts.tp.
	/// </summary>
	public void Curtain__Close__Slot(int Id)
	{
		ts.Same_Container(2);
		ts.Same_Slot_Vertical();
		Curtain__Close__Set(Id);
	}
	/// <summary>
	/// Builds "Tile_Curtain_Close" plus one shape suffix, testing full before left before right,
	/// then a position suffix: str_Top when the y_Top flag is clear, str_Bottom when it is set.
	/// Reached through _Set, the id always passes one shape test, so exactly one shape suffix is
	/// added. For example, a close_Full tile with nothing linked at Y + 1 gets base, str_Full,
	/// str_Top.
	/// </summary>
	private void Curtain__Close__Set(int Id)
	{
		ts._Set_Sprite_Name(_curtain.sprite_Name.close);
		if (Term__Curtain__Close__Full(Id)) ts._String_Add(str_Full);
		else if (Term__Curtain__Close__Left(Id)) ts._String_Add(str_Left);
		else if (Term__Curtain__Close__Right(Id)) ts._String_Add(str_Right);
		if (!ts.tp.term[ts.tp.y_Top]) ts._String_Add(str_Top);
		else ts._String_Add(str_Bottom);
		ts._Sprite_Refresh(0, 0);
		Curtain__Color(Id);
	}

	/// <summary>
	/// Holds the fixed base names; both are readonly, so they cannot be reassigned after
	/// construction.
	/// </summary>
	public class _Curtain
	{
		public _Curtain.Sprite_Name sprite_Name = new _Curtain.Sprite_Name();
		public class Sprite_Name
		{
			public readonly string open = "Tile_Curtain_Open";
			public readonly string close = "Tile_Curtain_Close";
		}
	}
}
