//------
using UnityEngine;
//------
public class Tile_Sprite__Restaurant : MyBehaviour
{
	public Manager mag;
	public Tile_Sprite__Manager ts;

	public class _Menu_Outdoor
	{
		public readonly string sprite_Name = "Tile_Menu_Outdoor";
	}
	public _Menu_Outdoor _menu_Outdoor = new _Menu_Outdoor();

	public class _Table
	{
		public readonly string sprite_Name = "Tile_Restaurant_Table";
	}
	public _Table _table = new _Table();

	public class _Sofa
	{
		public readonly string sprite_Name = "Tile_Restaurant_Sofa";
	}
	public _Sofa _sofa = new _Sofa();

	public class _Beer_Case
	{
		public readonly string sprite_Name = "Tile_Beer_Case";
	}
	public _Beer_Case _beer_Case = new _Beer_Case();

//------
	public void _Set(Tile__Manager.Tile [,,] Tiles,int Depth,int X,int Y,int I,int J,int Id)
	{
		//menu_Outdoor
		if(Term_Menu_Outdoor(Id))
		{
			// The tests run in this order and the first match wins. Any id that matches none of
			// them falls to ts._Sprite_Refresh() and gets no restaurant-specific naming or
			// colouring.
			Menu_Outdoor(Id);
		}
		//table
		else if(Term_Table(Id))
		{
			// Tables and front sofas also get the tile grid and position, because their look
			// depends on horizontal neighbours. The other kinds are drawn from Id alone.
			Table(Tiles,Depth,X,Y,I,J,Id);
		}
		//sofa
		else if(Term_Sofa_Side(Id))
		{
			// Side sofas (right ids and hidden left ids) are told apart from front sofas here, so
			// Sofa_Side and Sofa_Front never both run for one id.
			Sofa_Side(Id);
		}
		else if(Term_Sofa_Front(Id))
		{
			Sofa_Front(Tiles,Depth,X,Y,I,J,Id);
		}
		//beer_Case
		else if(Term_Beer_Case_Beer(Id))
		{
			Beer_Case_Beer(Id);
		}
		else{ts._Sprite_Refresh();}
	}

//------
	public bool Term_Menu_Outdoor(int Id)
	{
		// True for any of the twelve menu ids: three brown shades, in standard and colour
		// variants, each with a left and a right form.
		if(Term_Menu_Outdoor_Standard(Id) || Term_Menu_Outdoor_Color(Id))
		{
			return true;
		}
		return false;
	}
	private bool Term_Menu_Outdoor_Standard(int Id)
	{
		// Each left id comes from the hide group and each right id from the main group. Both
		// facings of a shade therefore share one sprite path.
		if( Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Light.standard.left ||
			Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Light.standard.right ||
			Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Middle.standard.left ||
			Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Middle.standard.right ||
			Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Dark.standard.left ||
			Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Dark.standard.right)
		{
			return true;
		}
		return false;
	}
	private bool Term_Menu_Outdoor_Color(int Id)
	{
		// Same layout as the standard set, but these ids get the colour suffix on sprite 1
		// instead.
		if( Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Light._color.left ||
			Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Light._color.right ||
			Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Middle._color.left ||
			Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Middle._color.right ||
			Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Dark._color.left ||
			Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Dark._color.right)
		{
			return true;
		}
		return false;
	}

	private bool Term_Menu_Outdoor_Color_Brown_B_Light(int Id)
	{
		// These shade groups cut across the standard/colour split. They decide only the tint in
		// Menu_Outdoor, not the sprite name.
		if( Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Light.standard.right ||
			Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Light.standard.left ||
			Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Light._color.right ||
			Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Light._color.left)
		{
			return true;
		}
		return false;
	}
	private bool Term_Menu_Outdoor_Color_Brown_B_Middle(int Id)
	{
		if( Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Middle.standard.right ||
			Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Middle.standard.left ||
			Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Middle._color.right ||
			Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Middle._color.left)
		{
			return true;
		}
		return false;
	}
	private bool Term_Menu_Outdoor_Color_Brown_B_Dark(int Id)
	{
		if( Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Dark.standard.right ||
			Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Dark.standard.left ||
			Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Dark._color.right ||
			Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Dark._color.left)
		{
			return true;
		}
		return false;
	}

//---
	public void Menu_Outdoor(int Id)
	{
		//off
		ts.Tile_Reset_Multi(Id,2,_menu_Outdoor.sprite_Name,false);
		// Tile_Reset_Multi was asked for two sprites here, and the names below only touch index 1.
		ts.Sprite_Multi_Depth(2);
		//standard
		if(Term_Menu_Outdoor_Standard(Id))
		{
			// Only sprite index 1 gets a suffix. Sprite 0 keeps the name Tile_Reset_Multi gave it.
			String_Add(ref ts.tp.sprite_Names[1],MyBehaviour.str_Standard);
		}
		//color
		else if(Term_Menu_Outdoor_Color(Id))
		{
			String_Add(ref ts.tp.sprite_Names[1],MyBehaviour.str_Color);
		}
		// Names must be complete before this refresh, and the tints below are applied after it.
		// Colouring first would tint sprites that are about to be replaced.
		ts._Sprites_Refresh();

		//color
		if(Term_Menu_Outdoor_Color_Brown_B_Light(Id))
		{
			// The shade picks the tint for the call without an index. Light, middle and dark map
			// to brown b steps 2, 3 and 4.
			ts._Sprite_Color(_Palette._brown.b._2);
		}
		else if(Term_Menu_Outdoor_Color_Brown_B_Middle(Id))
		{
			ts._Sprite_Color(_Palette._brown.b._3);
		}
		else if(Term_Menu_Outdoor_Color_Brown_B_Dark(Id))
		{
			ts._Sprite_Color(_Palette._brown.b._4);
		}
		// This sits outside the shade chain, so sprite 1 is set to white for every menu id, even
		// one that matched no shade.
		ts._Sprite_Color(_Palette.white,1);
	}

//------
	public bool Term_Table(int Id)
	{
		// Table ids are recognised by MyExtension.Inside_Equal with the red and white ids as
		// bounds, not by an explicit list. The ids Table_Set colours must therefore lie between
		// those bounds.
		if(MyExtension.Inside_Equal(Id,_Tile.id.restaurant.table.red,_Tile.id.restaurant.table.white))
		{
			return true;
		}
		return false;
	}
	private void Table(Tile__Manager.Tile [,,] Tiles,int Depth,int X,int Y,int I,int J,int Id)
	{
		// Same_Container and Same_Slot_Horizontal are called before Check_Same_Horizontal, which
		// then reads the grid at this position. Table_Slot makes the same first two calls but has
		// no grid, so it skips the neighbour check.
		ts.Same_Container(2);
		ts.Same_Slot_Horizontal();
		ts.Check_Same_Horizontal(Tiles,Depth,X,Y,I,J,Id);

		Table_Set(Id);
	}
	public void Table_Slot(int Id)
	{
		ts.Same_Container(2);
		ts.Same_Slot_Horizontal();

		Table_Set(Id);
	}
	private void Table_Set(int Id)
	{
		// Three sprites are reset under the table base name. The rest of the method depends on
		// ts.tp.term having been filled for the left and right slots.
		ts.Tile_Reset_Multi(Id,3,_table.sprite_Name,false);
		//bottom
		if(!ts.tp.term[ts.tp.x_Left] || !ts.tp.term[ts.tp.x_Right])
		{
			// Runs when either the left or the right term flag is false. Only a table matched on
			// both sides skips the bottom suffix.
			ts._String_Add(str_Bottom);
		}
		//1
		int a=1;
		// Index 1 gets top+back and index 2 gets top+front. Index 0 is only touched by the shared
		// bottom suffix above.
		String_Add(ref ts.tp.sprite_Names[a],MyBehaviour.str_Top+MyBehaviour.str_Back);
		//2
		a++;
		String_Add(ref ts.tp.sprite_Names[a],str_Top+str_Front);
		//3
		a++;
		One(ref a);
		// The name at the index One leaves in a gets a horizontal direction from ts.name.
		ts.name.Direction_Horizontal(ref ts.tp.sprite_Names[a]);
		//4
		a++;
		// The next index also gets a horizontal direction, so two entries carry direction
		// suffixes.
		ts.name.Direction_Horizontal(ref ts.tp.sprite_Names[a]);
		//5
		a++;

		// The refresh comes after every name is set. The grey wood tint that follows, given
		// without an index, is applied to the refreshed sprites.
		ts._Sprites_Refresh();

		//wood
		ts._Sprite_Color(_Palette._grey._80);

		//color
		One(ref a);
		// a is re-derived by One and used as the index for the cloth colours. For example, a red
		// table gets _red._2_5 and _red._1_75 on that index. An id in the table range that matches
		// no branch keeps only the grey wood tint.
		if(Id == _Tile.id.restaurant.table.red)
		{
			ts._Sprite_Color(_Palette._red._2_5,_Palette._red._1_75,a);
		}
		else if(Id == _Tile.id.restaurant.table.orange_B)
		{
			ts._Sprite_Color(_Palette._orange.b._3,_Palette._orange.b._2,a);
		}
		else if(Id == _Tile.id.restaurant.table.green_A)
		{
			ts._Sprite_Color(_Palette._green.a._3,_Palette._green.a._2,a);
		}
		else if(Id == _Tile.id.restaurant.table.green_B)
		{
			ts._Sprite_Color(_Palette._green.b._3,_Palette._green.b._2,a);
		}
		else if(Id == _Tile.id.restaurant.table.blue_B)
		{
			ts._Sprite_Color(_Palette._blue.b._2,_Palette._blue.b._1,a);
		}
		else if(Id == _Tile.id.restaurant.table.purple_B)
		{
			ts._Sprite_Color(_Palette._purple.b._2,_Palette._purple.b._1,a);
		}
		else if(Id == _Tile.id.restaurant.table.pink_B)
		{
			ts._Sprite_Color(_Palette._pink.b._1_75,_Palette._pink.b._0_75,a);
		}
		else if(Id == _Tile.id.restaurant.table.brown_B)
		{
			ts._Sprite_Color(_Palette._brown.b._2_75,_Palette._brown.b._1_75,a);
		}
		else if(Id == _Tile.id.restaurant.table.white)
		{
			// White is the one table whose pair mixes grey and white: grey 20 first, then plain
			// white.
			ts._Sprite_Color(_Palette._grey._20,_Palette.white,a);
		}
	}

//------
	private void Sofa_Color(int Id)
	{
		// Grey 85 goes on the call without an index first. Then exactly one colour pair, if any
		// matches, goes on index 1. Side and front sofas both reach this method.
		ts._Sprite_Color(_Palette._grey._85);

		//color
		int a=1;
		//red
		if(Term_Sofa_Color_Red(Id))
		{
			ts._Sprite_Color(_Palette._red._2_5,_Palette._red._2,a);
		}
		//orange_B
		else if(Term_Sofa_Color_Orange_B(Id))
		{
			ts._Sprite_Color(_Palette._orange.b._3,_Palette._orange.b._2,a);
		}
		//green_A
		else if(Term_Sofa_Color_Green_A(Id))
		{
			ts._Sprite_Color(_Palette._green.a._3,_Palette._green.a._2,a);
		}
		//green_B
		else if(Term_Sofa_Color_Green_B(Id))
		{
			ts._Sprite_Color(_Palette._green.b._3,_Palette._green.b._2,a);
		}
		//blue_B
		else if(Term_Sofa_Color_Blue_B(Id))
		{
			// The blue sofa uses steps 2_5 and 1_5. The blue table uses 2 and 1, so the two pieces
			// are not tinted identically.
			ts._Sprite_Color(_Palette._blue.b._2_5,_Palette._blue.b._1_5,a);
		}
		//purple_B
		else if(Term_Sofa_Color_Purple_B(Id))
		{
			ts._Sprite_Color(_Palette._purple.b._1_75,_Palette._purple.b._0_75,a);
		}
		//pink_B
		else if(Term_Sofa_Color_Pink_B(Id))
		{
			ts._Sprite_Color(_Palette._pink.b._1_75,_Palette._pink.b._0_75,a);
		}
		//brown_B
		else if(Term_Sofa_Color_Brown_B(Id))
		{
			ts._Sprite_Color(_Palette._brown.b._2_75,_Palette._brown.b._1_75,a);
		}
		//white
		else if(Term_Sofa_Color_White(Id))
		{
			ts._Sprite_Color(_Palette._grey._15,_Palette.white,a);
		}
	}
	public bool Term_Sofa_Color_Red(int Id)
	{
		// Each sofa colour test matches three ids: the right side, the hidden left side, and the
		// front. One palette branch then serves every sofa shape of that colour.
		if(Id == _Tile.id.restaurant.sofa.red.right || Id == _Tile.id.restaurant.hide.sofa.red.left || Id == _Tile.id.restaurant.sofa.red.front)
		{
			return true;
		}
		return false;
	}
	public bool Term_Sofa_Color_Orange_B(int Id)
	{
		if(Id == _Tile.id.restaurant.sofa.orange_B.right || Id == _Tile.id.restaurant.hide.sofa.orange_B.left || Id == _Tile.id.restaurant.sofa.orange_B.front)
		{
			return true;
		}
		return false;
	}
	public bool Term_Sofa_Color_Green_A(int Id)
	{
		if(Id == _Tile.id.restaurant.sofa.green_A.right || Id == _Tile.id.restaurant.hide.sofa.green_A.left || Id == _Tile.id.restaurant.sofa.green_A.front)
		{
			return true;
		}
		return false;
	}
	public bool Term_Sofa_Color_Green_B(int Id)
	{
		if(Id == _Tile.id.restaurant.sofa.green_B.right || Id == _Tile.id.restaurant.hide.sofa.green_B.left || Id == _Tile.id.restaurant.sofa.green_B.front)
		{
			return true;
		}
		return false;
	}
	public bool Term_Sofa_Color_Blue_B(int Id)
	{
		if(Id == _Tile.id.restaurant.sofa.blue_B.right || Id == _Tile.id.restaurant.hide.sofa.blue_B.left || Id == _Tile.id.restaurant.sofa.blue_B.front)
		{
			return true;
		}
		return false;
	}
	public bool Term_Sofa_Color_Purple_B(int Id)
	{
		if(Id == _Tile.id.restaurant.sofa.purple_B.right || Id == _Tile.id.restaurant.hide.sofa.purple_B.left || Id == _Tile.id.restaurant.sofa.purple_B.front)
		{
			return true;
		}
		return false;
	}
	public bool Term_Sofa_Color_Pink_B(int Id)
	{
		if(Id == _Tile.id.restaurant.sofa.pink_B.right || Id == _Tile.id.restaurant.hide.sofa.pink_B.left || Id == _Tile.id.restaurant.sofa.pink_B.front)
		{
			return true;
		}
		return false;
	}
	public bool Term_Sofa_Color_Brown_B(int Id)
	{
		if(Id == _Tile.id.restaurant.sofa.brown_B.right || Id == _Tile.id.restaurant.hide.sofa.brown_B.left || Id == _Tile.id.restaurant.sofa.brown_B.front)
		{
			return true;
		}
		return false;
	}
	public bool Term_Sofa_Color_White(int Id)
	{
		if(Id == _Tile.id.restaurant.sofa.white.right || Id == _Tile.id.restaurant.hide.sofa.white.left || Id == _Tile.id.restaurant.sofa.white.front)
		{
			return true;
		}
		return false;
	}

//---
	public bool Term_Sofa_Side(int Id)
	{
		// Right ids come from the main sofa group and left ids from the hide group, the same split
		// as the menu boards.
		if(Term_Sofa_Right(Id) || Term_Sofa_Left(Id))
		{
			return true;
		}
		return false;
	}
	private bool Term_Sofa_Right(int Id)
	{
		if(	Id == _Tile.id.restaurant.sofa.red.right ||
			Id == _Tile.id.restaurant.sofa.orange_B.right ||
			Id == _Tile.id.restaurant.sofa.green_A.right ||
			Id == _Tile.id.restaurant.sofa.green_B.right ||
			Id == _Tile.id.restaurant.sofa.blue_B.right ||
			Id == _Tile.id.restaurant.sofa.purple_B.right ||
			Id == _Tile.id.restaurant.sofa.pink_B.right ||
			Id == _Tile.id.restaurant.sofa.brown_B.right ||
			Id == _Tile.id.restaurant.sofa.white.right)
		{
			return true;
		}
		return false;
	}
	private bool Term_Sofa_Left(int Id)
	{
		if(	Id == _Tile.id.restaurant.hide.sofa.red.left ||
			Id == _Tile.id.restaurant.hide.sofa.orange_B.left ||
			Id == _Tile.id.restaurant.hide.sofa.green_A.left ||
			Id == _Tile.id.restaurant.hide.sofa.green_B.left ||
			Id == _Tile.id.restaurant.hide.sofa.blue_B.left ||
			Id == _Tile.id.restaurant.hide.sofa.purple_B.left ||
			Id == _Tile.id.restaurant.hide.sofa.pink_B.left ||
			Id == _Tile.id.restaurant.hide.sofa.brown_B.left ||
			Id == _Tile.id.restaurant.hide.sofa.white.left)
		{
			return true;
		}
		return false;
	}

	public void Sofa_Side(int Id)
	{
		//off
		ts.Tile_Reset_Multi(Id,3,_sofa.sprite_Name,false);
		//right
		if(Term_Sofa_Right(Id))
		{
			// Only one direction suffix is added, through _Strings_Add, before the fixed per-index
			// suffixes below.
			ts._Strings_Add(MyBehaviour.str_Right);
		}
		//left
		else if(Term_Sofa_Left(Id))
		{
			ts._Strings_Add(MyBehaviour.str_Left);
		}
		// The three suffixes fill indexes 0 to 2, which matches the count of three passed to
		// Tile_Reset_Multi.
		String_Add(ref ts.tp.sprite_Names[0],str_Bottom);
		String_Add(ref ts.tp.sprite_Names[1],str_Top+str_Back);
		String_Add(ref ts.tp.sprite_Names[2],str_Top+str_Front);
		ts._Sprites_Refresh();
		// Colouring runs after the refresh, as in the other builders, so the tints land on the
		// sprites just named.
		Sofa_Color(Id);
	}

//---
	public bool Term_Sofa_Front(int Id)
	{
		if(	Id == _Tile.id.restaurant.sofa.red.front ||
			Id == _Tile.id.restaurant.sofa.orange_B.front ||
			Id == _Tile.id.restaurant.sofa.green_A.front ||
			Id == _Tile.id.restaurant.sofa.green_B.front ||
			Id == _Tile.id.restaurant.sofa.blue_B.front ||
			Id == _Tile.id.restaurant.sofa.purple_B.front ||
			Id == _Tile.id.restaurant.sofa.pink_B.front ||
			Id == _Tile.id.restaurant.sofa.brown_B.front ||
			Id == _Tile.id.restaurant.sofa.white.front)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Same neighbour flow as Table. Sofa_Front_Slot is the variant without a grid, which skips
	/// Check_Same_Horizontal.
	/// </summary>
	private void Sofa_Front(Tile__Manager.Tile [,,] Tiles,int Depth,int X,int Y,int I,int J,int Id)
	{
		ts.Same_Container(2);
		ts.Same_Slot_Horizontal();
		ts.Check_Same_Horizontal(Tiles,Depth,X,Y,I,J,Id);

		Sofa_Front_Set(Id);
	}
	public void Sofa_Front_Slot(int Id)
	{
		ts.Same_Container(2);
		ts.Same_Slot_Horizontal();

		Sofa_Front_Set(Id);
	}
	private void Sofa_Front_Set(int Id)
	{
		//off
		ts.Tile_Reset_Multi(Id,3,_sofa.sprite_Name+str_Front,false);
		// The base name is the sofa name plus str_Front, which keeps front sprites apart from the
		// side ones reset by Sofa_Side.
		int a=0;
		String_Add(ref ts.tp.sprite_Names[a],str_Bottom);
		a++;
		String_Add(ref ts.tp.sprite_Names[a],str_Top+str_Back);
		a++;
		String_Add(ref ts.tp.sprite_Names[a],str_Top+str_Front);
		a++;
		// Direction suffixes are added for the whole set here, unlike Table_Set, which adds them
		// to chosen indexes only.
		ts.name.Directions_Horizontal();
		ts._Sprites_Refresh();
		Sofa_Color(Id);
	}

//------
	public bool Term_Beer_Case_Beer(int Id)
	{
		// Only the green-beer and yellow-beer ids are handled by _Set. The empty case ids fall
		// through to the plain refresh.
		if(Term_Beer_Case_Beer_Green(Id) || Term_Beer_Case_Beer_Yellow(Id))
		{
			return true;
		}
		return false;
	}

	public bool Term_Beer_Case_Color_Red(int Id)
	{
		// The case colour is found by a range from the empty id to the yellow-beer id of that
		// colour. Both beer variants of a colour therefore fall inside it.
		if(MyExtension.Inside_Equal(Id,_Tile.id.restaurant.beer_Case.red.empty,_Tile.id.restaurant.beer_Case.red.beer.yellow))
		{
			return true;
		}
		return false;
	}
	public bool Term_Beer_Case_Color_Orange_B(int Id)
	{
		if(MyExtension.Inside_Equal(Id,_Tile.id.restaurant.beer_Case.orange_B.empty,_Tile.id.restaurant.beer_Case.orange_B.beer.yellow))
		{
			return true;
		}
		return false;
	}
	public bool Term_Beer_Case_Color_Green_B(int Id)
	{
		if(MyExtension.Inside_Equal(Id,_Tile.id.restaurant.beer_Case.green_B.empty,_Tile.id.restaurant.beer_Case.green_B.beer.yellow))
		{
			return true;
		}
		return false;
	}
	public bool Term_Beer_Case_Color_Blue_B(int Id)
	{
		if(MyExtension.Inside_Equal(Id,_Tile.id.restaurant.beer_Case.blue_B.empty,_Tile.id.restaurant.beer_Case.blue_B.beer.yellow))
		{
			return true;
		}
		return false;
	}

	public bool Term_Beer_Case_Beer_Green(int Id)
	{
		if(	Id == _Tile.id.restaurant.beer_Case.red.beer.green || Id == _Tile.id.restaurant.beer_Case.orange_B.beer.green ||
			Id == _Tile.id.restaurant.beer_Case.green_B.beer.green || Id == _Tile.id.restaurant.beer_Case.blue_B.beer.green)
		{
			return true;
		}
		return false;
	}
	public bool Term_Beer_Case_Beer_Yellow(int Id)
	{
		if(	Id == _Tile.id.restaurant.beer_Case.red.beer.yellow || Id == _Tile.id.restaurant.beer_Case.orange_B.beer.yellow || 
			Id == _Tile.id.restaurant.beer_Case.green_B.beer.yellow || Id == _Tile.id.restaurant.beer_Case.blue_B.beer.yellow)
		{
			return true;
		}
		return false;
	}

	public void Beer_Case_Beer(int Id)
	{
		// Two sprites are reset with the last argument true, the only call in this class that
		// passes true.
		ts.Tile_Reset_Multi(Id,2,_beer_Case.sprite_Name,true);
		//beer
		if(Term_Beer_Case_Beer_Green(Id))
		{
			// The beer colour goes on the call without an index, while the case colour below goes
			// on index 1. The two choices are independent.
			ts._String_Add(MyBehaviour.str_Green);
		}
		else if(Term_Beer_Case_Beer_Yellow(Id))
		{
			ts._String_Add(MyBehaviour.str_Yellow);
		}
		//color
		if(Term_Beer_Case_Color_Red(Id))
		{
			ts._String_Add(MyBehaviour.str_Red,1);
		}
		//color
		else if(Term_Beer_Case_Color_Orange_B(Id))
		{
			ts._String_Add(MyBehaviour.str_Orange+MyBehaviour.str_B,1);
		}
		else if(Term_Beer_Case_Color_Green_B(Id))
		{
			ts._String_Add(MyBehaviour.str_Green+MyBehaviour.str_B,1);
		}
		else if(Term_Beer_Case_Color_Blue_B(Id))
		{
			ts._String_Add(MyBehaviour.str_Blue+MyBehaviour.str_B,1);
		}
		ts._Sprites_Refresh();
		// After the refresh, sprite 1 is set to white. The case colour comes from the sprite name,
		// not from a tint.
		ts._Sprite_Color(_Palette.white,1);
	}
}
