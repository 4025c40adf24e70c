/*
 * Picks and colours the sprites for furniture tiles: tables, chairs and sofas. _Set tests an Id
 * against each family's Term__ predicate in a fixed order and passes it to that family's builder.
 * Each builder drives the shared manager ts through a fixed sequence: set up container and slots,
 * optionally compare neighbouring tiles, reset to a number of sprites under a base name, add name
 * pieces, refresh, then colour by Id. The standard tables and both sofas have two entry points,
 * one taking the grid and position and a Slot one taking only the Id, and both call the same __Set
 * method. Base sprite names come from the nested _Table, _Chair and _Sofa holders.
 */
using UnityEngine;

public class Tile_Sprite__Home__Furniture__A : MyBehaviour {
	public Manager mag;
	/// <summary>
	/// Sprite manager that every builder here writes to; it must be assigned before _Set or any
	/// Slot or builder method runs, because every step goes through it.
	/// </summary>
	public Tile_Sprite__Manager ts;

	/// <summary>
	/// One holder per furniture family; builders read its readonly strings as the base sprite name
	/// they hand to ts.
	/// </summary>
	public _Table _table = new _Table ();
	public _Chair _chair = new _Chair ();
	public _Sofa _sofa = new _Sofa ();

	/// <summary>
	/// The first predicate that matches wins, so the branch order only matters if two families'
	/// Term__ tests accept the same Id. Only the standard table and sofa branches pass on the grid
	/// and coordinates; the circle table and chairs are built from the Id alone. An Id that no
	/// predicate accepts falls through to ts._Sprite_Refresh (0, 0).
	/// </summary>
	public void _Set (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		if (Term__Table__Standard__One (Id)) {
			Table__Standard__One (Tiles, Depth, X, Y, I, J, Id);
		}else if (Term__Table__Standard__Two (Id)) {
			Table__Standard__Two (Tiles, Depth, X, Y, I, J, Id);
		}else if (Term__Table__Circle__Wood (Id)) {
			Table__Circle__Wood (Id);
		}else if (Term__Chair__Standard__One (Id)) {
			Chair__Standard__One (Id);
		}else if (Term__Chair__Standard__Two (Id)) {
			Chair__Standard__Two (Id);
		}else if (Term__Chair__Circle (Id)) {
			Chair__Circle (Id);
		}else if (Term__Sofa__Leather (Id)) {
			Sofa__Leather (Tiles, Depth, X, Y, I, J, Id);
		}else if (Term__Sofa__Fabric (Id)) {
			Sofa__Fabric (Tiles, Depth, X, Y, I, J, Id);
		}else {
			ts._Sprite_Refresh (0, 0);
		}
	}

	/// <summary>
	/// Accepts an Id from either the a or b sub-family. Each sub-family is tested with
	/// MyExtension.Inside_Equal against a pair of bounding ids, so membership depends on that
	/// helper and on how those ids are numbered.
	/// </summary>
	public bool Term__Table__Standard__One (int Id) {
		if (Term__Table__Standard__One__A (Id) || Term__Table__Standard__One__B (Id)) {
			return true;
		}
		return false;
	} bool Term__Table__Standard__One__A (int Id) {
		if (MyExtension.Inside_Equal (Id,
			_Tile.id.home.furniture.a.table.standard.one.a.brown_B,
			_Tile.id.home.furniture.a.table.standard.one.a.black)) {
			return true;
		}
		return false;
	} bool Term__Table__Standard__One__B (int Id) {
		if (MyExtension.Inside_Equal (Id,
			_Tile.id.home.furniture.a.table.standard.one.b.brown_B,
			_Tile.id.home.furniture.a.table.standard.one.b.black)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Each colour predicate matches one id from sub-family a and one from b, so both sub-families
	/// share a colour pair; only Table__Standard__One__Set reads these.
	/// </summary>
	bool Term__Table__Standard__Color__Brown_B (int Id) {
		if (Id == _Tile.id.home.furniture.a.table.standard.one.a.brown_B ||
			Id == _Tile.id.home.furniture.a.table.standard.one.b.brown_B) {
			return true;
		}
		return false;
	}
	bool Term__Table__Standard__Color__Brown_A (int Id) {
		if (Id == _Tile.id.home.furniture.a.table.standard.one.a.brown_A ||
			Id == _Tile.id.home.furniture.a.table.standard.one.b.brown_A) {
			return true;
		}
		return false;
	}
	bool Term__Table__Standard__Color__Brown_B_Dark (int Id) {
		if (Id == _Tile.id.home.furniture.a.table.standard.one.a.brown_B_Dark ||
			Id == _Tile.id.home.furniture.a.table.standard.one.b.brown_B_Dark) {
			return true;
		}
		return false;
	}
	bool Term__Table__Standard__Color__Black (int Id) {
		if (Id == _Tile.id.home.furniture.a.table.standard.one.a.black ||
			Id == _Tile.id.home.furniture.a.table.standard.one.b.black) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Grid-aware path: a container of 2 and horizontal slots are set up, then
	/// Check_Same_Horizontal gets the grid, position and Id before the shared builder runs.
	/// Table__Standard__One__Slot runs the same steps without the neighbour check.
	/// </summary>
	void Table__Standard__One (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		ts.Same_Container (2);
		ts.Same_Slot_Horizontal ();
		ts.Check_Same_Horizontal (Tiles, Depth, X, Y, I, J, Id);
		Table__Standard__One__Set (Id);
	}
	public void Table__Standard__One__Slot (int Id) {
		ts.Same_Container (2);
		ts.Same_Slot_Horizontal ();
		Table__Standard__One__Set (Id);
	}
	void Table__Standard__One__Set (int Id) {
		// Two sprites under the standard-one base name. The sub-family letter is added to every
		// slot: A when the Id is in sub-family a, and B for any other Id.
		ts.Tile_Reset_Multi (Id, 2, _table.sprite_Name.standard.one, false);
		if (Term__Table__Standard__One__A (Id)) {
			ts._Strings_Add (str_A);
		} else {
			ts._Strings_Add (str_B);
		}
		ts.Sprite_Multi_Depth (2);
		ts.name.Directions_Horizontal ();
		ts._Sprites_Refresh (0);
		// The colour pair is passed with index 0. Example: the one.b.black id fails the brown_B,
		// brown_A and brown_B_Dark tests and matches black, so it gets grey 85 and 70. If no
		// colour predicate matches, no colour call is made.
		if (Term__Table__Standard__Color__Brown_B (Id)) {
			ts._Sprite_Color (_Palette._brown.b._2_75, _Palette._brown.b._1_75, 0);
		}else if (Term__Table__Standard__Color__Brown_A (Id)) {
			ts._Sprite_Color (_Palette._brown.a._2_75, _Palette._brown.a._1_75,0);
		}else if (Term__Table__Standard__Color__Brown_B_Dark (Id)) {
			ts._Sprite_Color (_Palette._brown.b._4_5, _Palette._brown.b._3,0);
		}else if (Term__Table__Standard__Color__Black (Id)) {
			ts._Sprite_Color (_Palette._grey._85, _Palette._grey._70, 0);
		}
	}

	public bool Term__Table__Standard__Two (int Id) {
		// Three sub-families, each matched by a single exact Id rather than a range.
		if (Term__Table__Standard__Two__A (Id) || Term__Table__Standard__Two__B (Id) || Term__Table__Standard__Two__C (Id)) {
			return true;
		}
		return false;
	} bool Term__Table__Standard__Two__A (int Id) {
		if (Id == _Tile.id.home.furniture.a.table.standard.two.a.brown_B_Light__Brown_B) {
			return true;
		}
		return false;
	} bool Term__Table__Standard__Two__B (int Id) {
		if (Id == _Tile.id.home.furniture.a.table.standard.two.b.white__Black) {
			return true;
		}
		return false;
	} bool Term__Table__Standard__Two__C (int Id) {
		if (Id == _Tile.id.home.furniture.a.table.standard.two.c.white__Black) {
			return true;
		}
		return false;
	}
	void Table__Standard__Two (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		ts.Same_Container (2);
		ts.Same_Slot_Horizontal ();
		ts.Check_Same_Horizontal (Tiles, Depth, X, Y, I, J, Id);
		Table__Standard__Two__Set (Id);
	}
	public void Table__Standard__Two__Slot (int Id) {
		ts.Same_Container (2);
		ts.Same_Slot_Horizontal ();
		Table__Standard__Two__Set (Id);
	}
	void Table__Standard__Two__Set (int Id) {
		// Four slots, filled in three passes that reuse a as the slot index. First Bottom goes to
		// slots 0 and 1. Then the sub-family letter goes to slots 0 and 1. After a is reset, Back,
		// Front, TopBack and TopFront go to slots 0 to 3. Traced for sub-family B: slot 0 receives
		// Bottom, B, Back, and slot 3 receives only Top plus Front.
		ts.Tile_Reset_Multi (Id, 4, _table.sprite_Name.standard.two, false);
		int a = 0;
		ts._String_Add (MyBehaviour.str_Bottom, a);
		a++;
		ts._String_Add (MyBehaviour.str_Bottom, a);
		a++;
		if (Term__Table__Standard__Two__A (Id)) {
			Table__Standard__Two__Set__Sprite_Name (MyBehaviour.str_A);
		}else if (Term__Table__Standard__Two__B (Id)) {
			Table__Standard__Two__Set__Sprite_Name (MyBehaviour.str_B);
		}else if (Term__Table__Standard__Two__C (Id)) {
			Table__Standard__Two__Set__Sprite_Name (MyBehaviour.str_C);
		}
		// Resets the index so the third pass starts again at slot 0.
		MyBehaviour.Zero (ref a);
		ts._String_Add (MyBehaviour.str_Back, a);
		a++;
		ts._String_Add (MyBehaviour.str_Front, a);
		a++;
		ts._String_Add (MyBehaviour.str_Top + MyBehaviour.str_Back, a);
		a++;
		ts._String_Add (MyBehaviour.str_Top + MyBehaviour.str_Front, a);
		a++;
		ts.name.Directions_Horizontal ();
		ts._Sprites_Refresh (0);
		// Four colours are passed from index 0. The b and c ids get identical colours, so they
		// differ only in the letter added to the sprite name.
		if (Id == _Tile.id.home.furniture.a.table.standard.two.a.brown_B_Light__Brown_B ) {
			ts._Sprite_Color
				(_Palette._brown.b._2_75, _Palette._brown.b._1_75,
					_Palette._brown.b._2, _Palette._brown.b._1,
					0);
		}else if (Id == _Tile.id.home.furniture.a.table.standard.two.b.white__Black) {
			ts._Sprite_Color
				(_Palette._grey._85, _Palette._grey._70,
					_Palette._grey._20, _Palette.white,
					0);
		}else if (Id == _Tile.id.home.furniture.a.table.standard.two.c.white__Black) {
			ts._Sprite_Color
				(_Palette._grey._85, _Palette._grey._70,
					_Palette._grey._20, _Palette.white,
					0);
		}
	} void Table__Standard__Two__Set__Sprite_Name (string String) {
		// Adds the given letter to slots 0 and 1, the bottom slots set up by the caller.
		int a = 0;
		ts._String_Add (String, 0);
		a++;
		ts._String_Add (String, 1);
		a++;
	}

	/// <summary>
	/// Two sizes with three colours each, all matched by exact Id.
	/// </summary>
	public bool Term__Table__Circle__Wood (int Id) {
		if (Term__Table__Circle__Wood__Size__1 (Id) || Term__Table__Circle__Wood__Size__2 (Id)) {
			return true;
		}
		return false;
	} bool Term__Table__Circle__Wood__Size__1 (int Id) {
		if (Id == _Tile.id.home.furniture.a.table.circle.wood.size_1.brown_B ||
			Id == _Tile.id.home.furniture.a.table.circle.wood.size_1.brown_A ||
			Id == _Tile.id.home.furniture.a.table.circle.wood.size_1.brown_B_Dark) {
			return true;
		}
		return false;
	} bool Term__Table__Circle__Wood__Size__2 (int Id) {
		if (Id == _Tile.id.home.furniture.a.table.circle.wood.size_2.brown_B ||
			Id == _Tile.id.home.furniture.a.table.circle.wood.size_2.brown_A ||
			Id == _Tile.id.home.furniture.a.table.circle.wood.size_2.brown_B_Dark) {
			return true;
		}
		return false;
	}
	bool Term__Table__Circle__Wood__Color__Brown_B (int Id) {
		if (Id == _Tile.id.home.furniture.a.table.circle.wood.size_1.brown_B ||
			Id == _Tile.id.home.furniture.a.table.circle.wood.size_2.brown_B)
		{
			return true;
		}
		return false;
	}
	bool Term__Table__Circle__Wood__Color__Brown_A (int Id) {
		if (Id == _Tile.id.home.furniture.a.table.circle.wood.size_1.brown_A ||
			Id == _Tile.id.home.furniture.a.table.circle.wood.size_2.brown_A)
		{
			return true;
		}
		return false;
	}
	bool Term__Table__Circle__Wood__Color__Brown_B_Dark (int Id) {
		if (Id == _Tile.id.home.furniture.a.table.circle.wood.size_1.brown_B_Dark ||
			Id == _Tile.id.home.furniture.a.table.circle.wood.size_2.brown_B_Dark)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// No container, slot or neighbour setup happens here. The size picks the _1 or _2 suffix for
	/// the sprites. An Id that matches neither size gets no suffix.
	/// </summary>
	public void Table__Circle__Wood (int Id) {
		ts.Tile_Reset_Multi (Id, 2, _table.sprite_Name.circle.wood, false);
		if (Term__Table__Circle__Wood__Size__1 (Id)) {
			ts._Strings_Add ("_1");
		} else if (Term__Table__Circle__Wood__Size__2 (Id)) {
			ts._Strings_Add ("_2");
		}
		ts.Sprite_Multi_Depth (2);
		ts._Sprites_Refresh (0);
		// The colour is matched across both sizes. Each brown pairs its first shade with a lighter
		// second shade than the standard tables use: _1_25 or _2_5 instead of _1_75 or _3.
		if (Term__Table__Circle__Wood__Color__Brown_B (Id)) {
			ts._Sprite_Color (_Palette._brown.b._2_75, _Palette._brown.b._1_25, 0);
		} else if (Term__Table__Circle__Wood__Color__Brown_A (Id)) {
			ts._Sprite_Color (_Palette._brown.a._2_75, _Palette._brown.a._1_25, 0);
		} else if (Term__Table__Circle__Wood__Color__Brown_B_Dark (Id)) {
			ts._Sprite_Color (_Palette._brown.b._4_5, _Palette._brown.b._2_5, 0);
		}
	}

	/// <summary>
	/// Only sub-family A exists, so this gives the same answer as Term__Chair__Standard__One__A.
	/// </summary>
	public bool Term__Chair__Standard__One (int Id) {
		if (Term__Chair__Standard__One__A (Id)) {
			return true;
		}
		return false;
	} bool Term__Chair__Standard__One__A (int Id) {
		// Twelve ids: four colours by three facings. The left facings come from the hide branch of
		// the id tree, while the right and front facings come from chair directly.
		if (Id == _Tile.id.home.furniture.a.chair.one.a.brown_B.right ||
			Id == _Tile.id.home.furniture.a.hide.chair.one.a.brown_B.left ||
			Id == _Tile.id.home.furniture.a.chair.one.a.brown_B.front ||

			Id == _Tile.id.home.furniture.a.chair.one.a.brown_A.right ||
			Id == _Tile.id.home.furniture.a.hide.chair.one.a.brown_A.left ||
			Id == _Tile.id.home.furniture.a.chair.one.a.brown_A.front ||

			Id == _Tile.id.home.furniture.a.chair.one.a.brown_B_Dark.right ||
			Id == _Tile.id.home.furniture.a.hide.chair.one.a.brown_B_Dark.left ||
			Id == _Tile.id.home.furniture.a.chair.one.a.brown_B_Dark.front ||

			Id == _Tile.id.home.furniture.a.chair.one.a.black.right ||
			Id == _Tile.id.home.furniture.a.hide.chair.one.a.black.left ||
			Id == _Tile.id.home.furniture.a.chair.one.a.black.front)
		{
			return true;
		}
		return false;
	} bool Term__Chair__Standard__One__Direction__Right (int Id) {
		if (Id == _Tile.id.home.furniture.a.chair.one.a.brown_B.right ||
			Id == _Tile.id.home.furniture.a.chair.one.a.brown_A.right ||
			Id == _Tile.id.home.furniture.a.chair.one.a.brown_B_Dark.right ||
			Id == _Tile.id.home.furniture.a.chair.one.a.black.right)
		{
			return true;
		}
		return false;
	} bool Term__Chair__Standard__One__Direction__Left (int Id) {
		if (Id == _Tile.id.home.furniture.a.hide.chair.one.a.brown_B.left ||
			Id == _Tile.id.home.furniture.a.hide.chair.one.a.brown_A.left ||
			Id == _Tile.id.home.furniture.a.hide.chair.one.a.brown_B_Dark.left ||
			Id == _Tile.id.home.furniture.a.hide.chair.one.a.black.left)
		{
			return true;
		}
		return false;
	} bool Term__Chair__Standard__One__Direction__Front (int Id) {
		if (Id == _Tile.id.home.furniture.a.chair.one.a.brown_B.front ||
			Id == _Tile.id.home.furniture.a.chair.one.a.brown_A.front ||
			Id == _Tile.id.home.furniture.a.chair.one.a.brown_B_Dark.front ||
			Id == _Tile.id.home.furniture.a.chair.one.a.black.front)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Each public colour predicate matches the three facings of one colour, so the colour is
	/// chosen independently of the facing.
	/// </summary>
	public bool Term__Chair__Standard__One__Color__Brown_B (int Id) {
		if (Id == _Tile.id.home.furniture.a.chair.one.a.brown_B.right ||
			Id == _Tile.id.home.furniture.a.hide.chair.one.a.brown_B.left ||
			Id == _Tile.id.home.furniture.a.chair.one.a.brown_B.front)
		{
			return true;
		}
		return false;
	}
	public bool Term__Chair__Standard__One__Color__Brown_A (int Id) {
		if (Id == _Tile.id.home.furniture.a.chair.one.a.brown_A.right ||
			Id == _Tile.id.home.furniture.a.hide.chair.one.a.brown_A.left ||
			Id == _Tile.id.home.furniture.a.chair.one.a.brown_A.front)
		{
			return true;
		}
		return false;
	}
	public bool Term__Chair__Standard__One__Color__Brown_B_Dark (int Id) {
		if (Id == _Tile.id.home.furniture.a.chair.one.a.brown_B_Dark.right ||
			Id == _Tile.id.home.furniture.a.hide.chair.one.a.brown_B_Dark.left ||
			Id == _Tile.id.home.furniture.a.chair.one.a.brown_B_Dark.front)
		{
			return true;
		}
		return false;
	}
	public bool Term__Chair__Standard__One__Color__Black (int Id) {
		if (Id == _Tile.id.home.furniture.a.chair.one.a.black.right ||
			Id == _Tile.id.home.furniture.a.hide.chair.one.a.black.left ||
			Id == _Tile.id.home.furniture.a.chair.one.a.black.front)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Here the letter is joined into the base name with String_Add before the reset, instead of
	/// being added per slot. The facing is then added to both slots, and the colour is chosen
	/// separately. Example: the brown_A left id gets the A base name, then Left, then brown a 2_75
	/// and 1_75.
	/// </summary>
	public void Chair__Standard__One (int Id) {
		string String = _chair.sprite_Name.standard.one;
		if (Term__Chair__Standard__One__A (Id)) {
			String_Add (ref String, str_A, 0);
		}
		ts.Tile_Reset_Multi (Id, 2, String , false);
		if (Term__Chair__Standard__One__Direction__Right (Id)) {
			ts._Strings_Add (str_Right);
		} else if (Term__Chair__Standard__One__Direction__Left (Id)) {
			ts._Strings_Add (str_Left);
		} else if (Term__Chair__Standard__One__Direction__Front (Id)) {
			ts._Strings_Add (str_Front);
		}
		ts.Sprite_Multi_Depth (2);
		ts._Sprites_Refresh (0);
		if (Term__Chair__Standard__One__Color__Brown_B (Id)) {
			ts._Sprite_Color (_Palette._brown.b._2_75, _Palette._brown.b._1_75, 0);
		}else if (Term__Chair__Standard__One__Color__Brown_A (Id)) {
			ts._Sprite_Color (_Palette._brown.a._2_75, _Palette._brown.a._1_75,0);
		}else if (Term__Chair__Standard__One__Color__Brown_B_Dark (Id)) {
			ts._Sprite_Color (_Palette._brown.b._4_5, _Palette._brown.b._3, 0);
		}else if (Term__Chair__Standard__One__Color__Black (Id)) {
			ts._Sprite_Color (_Palette._grey._85, _Palette._grey._70, 0);
		}
	}

	/// <summary>
	/// Only sub-family B exists; the check forwards to Term__Chair__Standard__Two__B.
	/// </summary>
	public bool Term__Chair__Standard__Two (int Id) {
		if ( Term__Chair__Standard__Two__B (Id)) {
			return true;
		}
		return false;
	} bool Term__Chair__Standard__Two__B (int Id) {
		if (Id == _Tile.id.home.furniture.a.chair.two.b.white_Black.right ||
			Id == _Tile.id.home.furniture.a.hide.chair.two.b.white_Black.left ||
			Id == _Tile.id.home.furniture.a.chair.two.b.white_Black.front)
		{
			return true;
		}
		return false;
	} bool Term__Chair__Standard__Two__Direction__Right (int Id) {
		if (Id == _Tile.id.home.furniture.a.chair.two.b.white_Black.right)
		{
			return true;
		}
		return false;
	} bool Term__Chair__Standard__Two__Direction__Left (int Id) {
		if (Id == _Tile.id.home.furniture.a.hide.chair.two.b.white_Black.left)
		{
			return true;
		}
		return false;
	} bool Term__Chair__Standard__Two__Direction__Front (int Id) {
		if (Id == _Tile.id.home.furniture.a.chair.two.b.white_Black.front)
		{
			return true;
		}
		return false;
	}
	public bool Term__Chair__Standard__Two__Color__White__Black (int Id) {
		if (
			Id == _Tile.id.home.furniture.a.chair.two.b.white_Black.right ||
			Id == _Tile.id.home.furniture.a.hide.chair.two.b.white_Black.left ||
			Id == _Tile.id.home.furniture.a.chair.two.b.white_Black.front)
		{
			return true;
		}
		return false;
	}
	public void Chair__Standard__Two (int Id) {
		// Four slots filled in passes: first Bottom, Bottom, Top, Top; then B on slots 0 and 1
		// only; then the facing on every slot; then Back, Front, Back, Front. Traced for the
		// front-facing id: slot 0 gets Bottom, B, Front, Back, and slot 3 gets Top, Front, Front.
		ts.Tile_Reset_Multi (Id, 4, _chair.sprite_Name.standard.two, false);
		int a = 0;
		ts._String_Add (MyBehaviour.str_Bottom, a);
		a++;
		ts._String_Add (MyBehaviour.str_Bottom, a);
		a++;
		ts._String_Add (MyBehaviour.str_Top, a);
		a++;
		ts._String_Add (MyBehaviour.str_Top, a);
		a++;
		if (Term__Chair__Standard__Two__B (Id)) {
			// Resets the index so the letter lands on the bottom slots 0 and 1.
			a = 0;
			ts._String_Add (str_B, a);
			a++;
			ts._String_Add (str_B, a);
			a++;
		}
		if (Term__Chair__Standard__Two__Direction__Right (Id)) {
			ts._Strings_Add (MyBehaviour.str_Right);
		}else if (Term__Chair__Standard__Two__Direction__Left (Id)) {
			ts._Strings_Add (MyBehaviour.str_Left);
		}else if (Term__Chair__Standard__Two__Direction__Front (Id)) {
			ts._Strings_Add (MyBehaviour.str_Front);
		}
		// Resets the index again so the back and front pieces cover all four slots from 0.
		a = 0;
		ts._String_Add (MyBehaviour.str_Back, a);
		a++;
		ts._String_Add (MyBehaviour.str_Front, a);
		a++;
		ts._String_Add (MyBehaviour.str_Back, a);
		a++;
		ts._String_Add (MyBehaviour.str_Front, a);
		a++;
		// Unlike the table builders, this one makes no Sprite_Multi_Depth or Directions_Horizontal
		// call before the refresh.
		ts._Sprites_Refresh (0);
		if (Term__Chair__Standard__Two__Color__White__Black (Id)) {
			ts._Sprite_Color
				(_Palette._grey._85, _Palette._grey._70,
					_Palette._grey._20, _Palette.white,
					0);
		}
	}

	/// <summary>
	/// Membership follows MyExtension.Inside_Equal, with the brown_B and pink_B ids as the bounds.
	/// </summary>
	public bool Term__Chair__Circle (int Id) {
		if (MyExtension.Inside_Equal (Id,
			_Tile.id.home.furniture.a.chair_Circle.brown_B,
			_Tile.id.home.furniture.a.chair_Circle.pink_B)) {
			return true;
		}
		return false;
	}
	public void Chair__Circle (int Id) {
		// Three slots: Bottom, TopBack, TopFront. Every Id gets grey 85 at index 0. The Id-based
		// pair is then passed with index b = 1 instead of 0.
		ts.Tile_Reset_Multi (Id, 3, _chair.sprite_Name.circle, false);
		int a = 0;
		ts._String_Add (MyBehaviour.str_Bottom, a);
		a++;
		ts._String_Add (MyBehaviour.str_Top + MyBehaviour.str_Back, a);
		a++;
		ts._String_Add (MyBehaviour.str_Top + MyBehaviour.str_Front, a);
		a++;
		ts._Sprites_Refresh (0);
		ts._Sprite_Color (_Palette._grey._85, 0);
		int b = 1;
		if (Id == _Tile.id.home.furniture.a.chair_Circle.brown_B) {
			ts._Sprite_Color (_Palette._brown.b._2_75, _Palette._brown.b._1_75, b);
		}else if (Id == _Tile.id.home.furniture.a.chair_Circle.red) {
			ts._Sprite_Color (_Palette._red._2_5, _Palette._red._2, b);
		}else if (Id == _Tile.id.home.furniture.a.chair_Circle.pink_B) {
			ts._Sprite_Color (_Palette._pink.b._1_75, _Palette._pink.b._1, b);
		}
	}

	/// <summary>
	/// Membership follows MyExtension.Inside_Equal, with the leather brown_A and white ids as the
	/// bounds.
	/// </summary>
	public bool Term__Sofa__Leather (int Id) {
		if (MyExtension.Inside_Equal (Id,
			_Tile.id.home.furniture.a.sofa.leather.brown_A,
			_Tile.id.home.furniture.a.sofa.leather.white)) {
			return true;
		}
		return false;
	}
	void Sofa__Leather (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		ts.Same_Container (2);
		ts.Same_Slot_Horizontal ();
		ts.Check_Same_Horizontal (Tiles, Depth, X, Y, I, J, Id);
		Sofa__Leather__Set (Id);
	}
	public void Sofa__Leather__Slot (int Id) {
		ts.Same_Container (2);
		ts.Same_Slot_Horizontal ();
		Sofa__Leather__Set (Id);
	}
	void Sofa__Leather__Set (int Id) {
		// Sprite_Multi_Horizontal builds the two sprites from the leather base name; no
		// Tile_Reset_Multi or _Sprites_Refresh is called here. Each of the fourteen listed ids
		// maps to its own colour pair at index 0. An Id not in the list gets no colour call.
		ts.Sprite_Multi_Horizontal (Id, 2, _sofa.sprite_Name.leather, 0);
		if (Id == _Tile.id.home.furniture.a.sofa.leather.brown_A) {
			ts._Sprite_Color (_Palette._brown.a._2, _Palette._brown.a._1_25,0);
		}else if (Id == _Tile.id.home.furniture.a.sofa.leather.brown_B_1) {
			ts._Sprite_Color (_Palette._brown.b._2, _Palette._brown.b._1, 0);
		}else if (Id == _Tile.id.home.furniture.a.sofa.leather.brown_B_2) {
			ts._Sprite_Color (_Palette._brown.b._3, _Palette._brown.b._1_75, 0);
		}else if (Id == _Tile.id.home.furniture.a.sofa.leather.grey) {
			ts._Sprite_Color (_Palette._grey._60, _Palette._grey._40, 0);
		}else if (Id == _Tile.id.home.furniture.a.sofa.leather.black) {
			ts._Sprite_Color (_Palette._grey._85, _Palette._grey._75, 0);
		}else if (Id == _Tile.id.home.furniture.a.sofa.leather.red) {
			ts._Sprite_Color (_Palette._red._2_5, _Palette._red._1_75, 0);
		}else if (Id == _Tile.id.home.furniture.a.sofa.leather.green_A) {
			ts._Sprite_Color (_Palette._green.a._3_25, _Palette._green.a._2, 0);
		}else if (Id == _Tile.id.home.furniture.a.sofa.leather.green_B) {
			ts._Sprite_Color (_Palette._green.b._3, _Palette._green.b._2, 0);
		}else if (Id == _Tile.id.home.furniture.a.sofa.leather.greenblue) {
			ts._Sprite_Color (_Palette._greenblue._2_75, _Palette._greenblue._1_5, 0);
		}else if (Id == _Tile.id.home.furniture.a.sofa.leather.blue_A) {
			ts._Sprite_Color (_Palette._blue.a._3_5, _Palette._blue.a._2, 0);
		}else if (Id == _Tile.id.home.furniture.a.sofa.leather.blue_B) {
			ts._Sprite_Color (_Palette._blue.b._2_75, _Palette._blue.b._2, 0);
		}else if (Id == _Tile.id.home.furniture.a.sofa.leather.pink_B_1) {
			ts._Sprite_Color (_Palette._pink.b._2, _Palette._pink.b._1, 0);
		}else if (Id == _Tile.id.home.furniture.a.sofa.leather.pink_B_2) {
			ts._Sprite_Color (_Palette._pink.b._2_5, _Palette._pink.b._1_5, 0);
		}else if (Id == _Tile.id.home.furniture.a.sofa.leather.white) {
			ts._Sprite_Color (_Palette._grey._15, _Palette.white, 0);
		}
	}

	/// <summary>
	/// Membership follows MyExtension.Inside_Equal, with the white__Brown_B_Light and
	/// black__Brown_B_Dark ids as the bounds.
	/// </summary>
	public bool Term__Sofa__Fabric (int Id) {
		if (MyExtension.Inside_Equal (Id,
			_Tile.id.home.furniture.a.sofa.fabric.white__Brown_B_Light,
			_Tile.id.home.furniture.a.sofa.fabric.black__Brown_B_Dark)) {
			return true;
		}
		return false;
	}
	void Sofa__Fabric (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		ts.Same_Container (2);
		ts.Same_Slot_Horizontal ();
		ts.Check_Same_Horizontal (Tiles, Depth, X, Y, I, J, Id);
		Sofa__Fabric__Set (Id);
	}
	public void Sofa__Fabric__Slot (int Id) {
		ts.Same_Container (2);
		ts.Same_Slot_Horizontal ();
		Sofa__Fabric__Set (Id);
	}
	void Sofa__Fabric__Set (int Id) {
		// Four slots named TopBack, TopFront, BottomBack and BottomFront in that order, followed
		// by horizontal directions and a refresh. Four colours are passed from index 0. Example:
		// the black__Brown_B_Dark id gets grey 80 and 70, then brown b 3 and 2.
		ts.Tile_Reset_Multi (Id, 4, _sofa.sprite_Name.fabric, false);
		int a = 0;
		ts._String_Add (MyBehaviour.str_Top + MyBehaviour.str_Back, a);
		a++;
		ts._String_Add (MyBehaviour.str_Top + MyBehaviour.str_Front, a);
		a++;
		ts._String_Add (MyBehaviour.str_Bottom + MyBehaviour.str_Back, a);
		a++;
		ts._String_Add (MyBehaviour.str_Bottom + MyBehaviour.str_Front, a);
		a++;
		ts.name.Directions_Horizontal ();
		ts._Sprites_Refresh (0);
		if (Id == _Tile.id.home.furniture.a.sofa.fabric.white__Brown_B_Light) {
			ts._Sprite_Color
				(_Palette._grey._15, _Palette.white,
					_Palette._brown.b._2, _Palette._brown.b._1,
					0);
		}else if (Id == _Tile.id.home.furniture.a.sofa.fabric.brown_A__Brown_B_Light) {
			ts._Sprite_Color
				(_Palette._brown.a._1_5, _Palette._brown.a._0_5,
					_Palette._brown.b._2, _Palette._brown.b._1,
					0);
		}else if (Id == _Tile.id.home.furniture.a.sofa.fabric.black__Brown_B_Dark) {
			ts._Sprite_Color
				(_Palette._grey._80, _Palette._grey._70,
					_Palette._brown.b._3, _Palette._brown.b._2,
					0);
		}
	}

	/// <summary>
	/// Holds the base names as readonly strings in nested instances, read as
	/// _table.sprite_Name.standard.one and so on; each outer instance creates its own nested
	/// objects.
	/// </summary>
	public class _Table {
		public Sprite_Name sprite_Name = new Sprite_Name ();
		public class Sprite_Name {
			public Standard standard = new Standard ();
			public class Standard {
				public readonly string one = "Tile_Table_Standard_One";
				public readonly string two = "Tile_Table_Standard_Two";
			}
			public Circle circle = new Circle ();
			public class Circle {
				public readonly string wood = "Tile_Table_Circle_Wood";
			}
		}
	}
	public class _Chair {
		public Sprite_Name sprite_Name = new Sprite_Name ();
		public class Sprite_Name {
			public Standard standard = new Standard ();
			public class Standard {
				public readonly string one = "Tile_Chair_Standard_One";
				public readonly string two = "Tile_Chair_Standard_Two";
			}
			/// <summary>
			/// The circle chair's name sits directly on Sprite_Name, with no nested class like the
			/// one the tables use for circle.
			/// </summary>
			public readonly string circle = "Tile_Chair_Circle";
		}
	}
	public class _Sofa {
		public Sprite_Name sprite_Name = new Sprite_Name ();
		public class Sprite_Name {
			/// <summary>
			/// Leather goes to Sprite_Multi_Horizontal and fabric to Tile_Reset_Multi; both names
			/// are the base that the builders then extend or colour.
			/// </summary>
			public readonly string leather = "Tile_Home_Sofa_Leather";
			public readonly string fabric = "Tile_Home_Sofa_Fabric";
		}
	}
}
