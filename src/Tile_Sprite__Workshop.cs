using UnityEngine;

public class Tile_Sprite__Workshop : MyBehaviour {
	public Manager mag;
	public Tile_Sprite__Manager ts;
	public _Ladder _ladder = new _Ladder();
	public _Case _case = new _Case();
	public _Hogshead _hogshead = new _Hogshead();
	public _Gasoline_Drum _gasoline_Drum = new _Gasoline_Drum();
	public _Pot _pot = new _Pot();
	public _Light_Fire _light_Fire = new _Light_Fire();

	/// <summary>
	/// Chooses how to draw a workshop tile from its Id, checking the groups in a fixed order so the
	/// first matching group wins. Ladders A–C also compare the tile with its neighbours in Tiles,
	/// light fires also use the grid, and the other groups use the Id alone. An Id in no group
	/// falls through to ts._Sprite_Refresh (0, 0).
	/// </summary>
	public void _Set (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		if (Term_Ladder_A (Id)) {
			Ladder_A (Tiles, Depth, X, Y, I, J, Id);
		} else if (Term_Ladder_B (Id)) {
			Ladder_B (Tiles, Depth, X, Y, I, J, Id);
		} else if (Term_Ladder_C (Id)) {
			Ladder_C (Tiles, Depth, X, Y, I, J, Id);
		} else if (Term_Ladder_Broken (Id)) {
			Ladder_Broken (Id);
		} else if (Term_Case (Id)) {
			Case (Id);
		} else if (Term_Hogshead (Id)) {
			Hogshead (Id);
		} else if (Term_Gasoline_Drum (Id)) {
			Gasoline_Drum (Id);
		} else if (Term_Pot (Id)) {
			Pot (Id);
		} else if (Term__Light_Fire (Id)) {
			Light_Fire (Tiles, Depth, X, Y, I, J, Id);
		} else {
			ts._Sprite_Refresh (0, 0);
		}
	}
	/// <summary>
	/// Each Term_ method tests Id with Inside_Equal against the first and last ids of its group, so
	/// a new colour id must sit between those two bounds to be matched.
	/// </summary>
	public bool Term_Ladder_A (int Id) {
		if (MyExtension.Inside_Equal (Id, _Tile.id.workshop.ladder.a.brown_B, _Tile.id.workshop.ladder.a.grey)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Grid version: Same_Container (4) and Same_Slot_Omni run before Check_Same_Omni, so the
	/// neighbour check sees the container and slot settings before Ladder_A_Set builds the sprites.
	/// </summary>
	void Ladder_A (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		ts.Same_Container (4);
		ts.Same_Slot_Omni ();
		ts.Check_Same_Omni (Tiles, Depth, X, Y, I, J, Id);
		Ladder_A_Set (Id);
	}
	/// <summary>
	/// Slot version: the same setup with no neighbour check, so it needs no tile grid; the name
	/// suffix then depends only on whatever ts.tp.term already holds.
	/// </summary>
	public void Ladder_A_Slot (int Id) {
		ts.Same_Container (4);
		ts.Same_Slot_Omni ();
		Ladder_A_Set (Id);
	}
	/// <summary>
	/// Builds two sprite names from the ladder prefix plus the A suffix. The suffix depends on
	/// ts.tp.term at y_Top: false adds the Top suffix and true adds the Bottom suffix. Ids with no
	/// colour branch are refreshed but not tinted.
	/// </summary>
	void Ladder_A_Set (int Id) {
		ts.Tile_Reset_Multi (Id, 2, _ladder.sprite_Name.standard + str_A, false);
		if (!ts.tp.term [ts.tp.y_Top]) {
			ts._Strings_Add (str_Top);
		} else {
			ts._Strings_Add (str_Bottom);
		}
		ts.Sprite_Multi_Depth (2);
		ts.name.Directions_Horizontal ();
		ts._Sprites_Refresh (0);
		if (Id == _Tile.id.workshop.ladder.a.brown_B) {
			ts._Sprite_Color (_Palette._brown.b._2_75, _Palette._brown.b._1_75, 0);
		} else if (Id == _Tile.id.workshop.ladder.a.grey) {
			ts._Sprite_Color (_Palette._grey._60, _Palette._grey._40, 0);
		}
	}
	public bool Term_Ladder_B (int Id) {
		if (MyExtension.Inside_Equal (Id, _Tile.id.workshop.ladder.b.brown_B, _Tile.id.workshop.ladder.b.grey)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Same order as Ladder_A: container and slot setup, then the neighbour check, then the sprite
	/// build.
	/// </summary>
	void Ladder_B (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		ts.Same_Container (4);
		ts.Same_Slot_Omni ();
		ts.Check_Same_Omni (Tiles, Depth, X, Y, I, J, Id);
		Ladder_B_Set (Id);
	}
	public void Ladder_B_Slot (int Id) {
		ts.Same_Container (4);
		ts.Same_Slot_Omni ();
		Ladder_B_Set (Id);
	}
	/// <summary>
	/// Unlike the A ladder there is no top or bottom suffix, and only sprite name 0 gets the
	/// horizontal direction through its ref.
	/// </summary>
	void Ladder_B_Set (int Id) {
		ts.Tile_Reset_Multi (Id, 2, _ladder.sprite_Name.standard + str_B, false);
		ts.Sprite_Multi_Depth (2);
		ts.name.Direction_Horizontal (ref ts.tp.sprite_Names [0]);
		ts._Sprites_Refresh (0);
		if (Id == _Tile.id.workshop.ladder.b.brown_B) {
			ts._Sprite_Color (_Palette._brown.b._2_75, _Palette._brown.b._1_75, 0);
		} else if (Id == _Tile.id.workshop.ladder.b.grey) {
			ts._Sprite_Color (_Palette._grey._60, _Palette._grey._40, 0);
		}
	}
	public bool Term_Ladder_C (int Id) {
		if (MyExtension.Inside_Equal (Id, _Tile.id.workshop.ladder.c.brown_B, _Tile.id.workshop.ladder.c.grey)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Same setup order as the other grid ladders, so Check_Same_Omni sees the container and slot
	/// settings.
	/// </summary>
	void Ladder_C (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		ts.Same_Container (4);
		ts.Same_Slot_Omni ();
		ts.Check_Same_Omni (Tiles, Depth, X, Y, I, J, Id);
		Ladder_C_Set (Id);
	}
	public void Ladder_C_Slot (int Id) {
		ts.Same_Container (4);
		ts.Same_Slot_Omni ();
		Ladder_C_Set (Id);
	}
	/// <summary>
	/// Matches Ladder_B_Set except for the C suffix: two sprites, and only the first name gets a
	/// horizontal direction.
	/// </summary>
	void Ladder_C_Set (int Id) {
		ts.Tile_Reset_Multi (Id, 2, _ladder.sprite_Name.standard + str_C, false);
		ts.Sprite_Multi_Depth (2);
		ts.name.Direction_Horizontal (ref ts.tp.sprite_Names [0]);
		ts._Sprites_Refresh (0);
		if (Id == _Tile.id.workshop.ladder.c.brown_B) {
			ts._Sprite_Color (_Palette._brown.b._2_75, _Palette._brown.b._1_75, 0);
		} else if (Id == _Tile.id.workshop.ladder.c.grey) {
			ts._Sprite_Color (_Palette._grey._60, _Palette._grey._40, 0);
		}
	}
	public bool Term_Ladder_Broken (int Id) {
		if (MyExtension.Inside_Equal (Id, _Tile.id.workshop.ladder.broken.brown_B, _Tile.id.workshop.ladder.broken.grey)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Broken ladders build their two sprites with one Sprite_Multi call and get no neighbour
	/// check, so Tiles is not passed.
	/// </summary>
	public void Ladder_Broken (int Id) {
		ts.Sprite_Multi (Id, 2, _ladder.sprite_Name.broken, 0);
		if (Id == _Tile.id.workshop.ladder.broken.brown_B) {
			ts._Sprite_Color (_Palette._brown.b._2_75, _Palette._brown.b._1_75, 0);
		} else if (Id == _Tile.id.workshop.ladder.broken.grey) {
			ts._Sprite_Color (_Palette._grey._60, _Palette._grey._40, 0);
		}
	}
	public bool Term_Case (int Id) {
		if (MyExtension.Inside_Equal (Id, _Tile.id.workshop.case_.brown_B.vertical, _Tile.id.workshop.case_.grey.horizontal)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Exact-match tests that split the Case range into orientation, used to pick the name suffix.
	/// </summary>
	bool Term_Case_Vertical (int Id) {
		if (Id == _Tile.id.workshop.case_.brown_B.vertical || Id == _Tile.id.workshop.case_.grey.vertical) {
			return true;
		}
		return false;
	}
	bool Term_Case_Horizontal (int Id) {
		if (Id == _Tile.id.workshop.case_.brown_B.horizontal || Id == _Tile.id.workshop.case_.grey.horizontal) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Only sprite name 0 gets the orientation suffix; an Id in the Case range that matches neither
	/// orientation keeps the bare name. Grey cases use the 70 and 50 greys, darker than the
	/// ladders' 60 and 40.
	/// </summary>
	public void Case (int Id) {
		ts.Tile_Reset_Multi (Id, 2, _case.sprite_Name, false);
		ts.Sprite_Multi_Depth (2);
		if (Term_Case_Vertical (Id)) {
			String_Add (ref ts.tp.sprite_Names [0], str_Vertical, 0);
		} else if (Term_Case_Horizontal (Id)) {
			String_Add (ref ts.tp.sprite_Names [0], str_Horizontal, 0);
		}
		ts._Sprites_Refresh (0);
		if (Id == _Tile.id.workshop.case_.brown_B.vertical || Id == _Tile.id.workshop.case_.brown_B.horizontal) {
			ts._Sprite_Color (_Palette._brown.b._2_75, _Palette._brown.b._1_75, 0);
		} else if (Id == _Tile.id.workshop.case_.grey.vertical || Id == _Tile.id.workshop.case_.grey.horizontal) {
			ts._Sprite_Color (_Palette._grey._70, _Palette._grey._50, 0);
		}
	}
	public bool Term_Hogshead (int Id) {
		if (MyExtension.Inside_Equal (Id, _Tile.id.workshop.hogshead.brown_B.brown_B_Light, _Tile.id.workshop.hogshead.red)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Builds four sprites from one prefix: two standard and two line names, each with a Back and a
	/// Front. Each colour branch passes four colours and then 0. For example, brown_B.black keeps
	/// the brown_B pair and adds the 85 and 75 greys.
	/// </summary>
	public void Hogshead (int Id) {
		ts.Tile_Reset_Multi (Id, 4, _hogshead.sprite_Name, false);
		String_Add (ref ts.tp.sprite_Names [0], str_Standard + str_Back, 0);
		String_Add (ref ts.tp.sprite_Names [1], str_Standard + str_Front, 0);
		String_Add (ref ts.tp.sprite_Names [2], str_Line + str_Back, 0);
		String_Add (ref ts.tp.sprite_Names [3], str_Line + str_Front, 0);
		ts._Sprites_Refresh (0);
		if (Id == _Tile.id.workshop.hogshead.brown_B.brown_B_Light) {
			ts._Sprite_Color (_Palette._brown.b._2_75, _Palette._brown.b._1_75, _Palette._brown.b._1_75, _Palette._brown.b._1, 0);
		} else if (Id == _Tile.id.workshop.hogshead.brown_B.brown_B_Dark) {
			ts._Sprite_Color (_Palette._brown.b._2_75, _Palette._brown.b._1_75, _Palette._brown.b._4_25, _Palette._brown.b._3_25, 0);
		} else if (Id == _Tile.id.workshop.hogshead.brown_B.black) {
			ts._Sprite_Color (_Palette._brown.b._2_75, _Palette._brown.b._1_75, _Palette._grey._85, _Palette._grey._75, 0);
		} else if (Id == _Tile.id.workshop.hogshead.brown_B.grey) {
			ts._Sprite_Color (_Palette._brown.b._2_75, _Palette._brown.b._1_75, _Palette._grey._50, _Palette._grey._30, 0);
		} else if (Id == _Tile.id.workshop.hogshead.brown_A.brown_A) {
			ts._Sprite_Color (_Palette._brown.a._3, _Palette._brown.a._2, _Palette._brown.a._2, _Palette._brown.a._1, 0);
		} else if (Id == _Tile.id.workshop.hogshead.brown_A.black) {
			ts._Sprite_Color (_Palette._brown.a._3, _Palette._brown.a._2, _Palette._grey._85, _Palette._grey._75, 0);
		} else if (Id == _Tile.id.workshop.hogshead.brown_A.grey) {
			ts._Sprite_Color (_Palette._brown.a._3, _Palette._brown.a._2, _Palette._grey._50, _Palette._grey._30, 0);
		} else if (Id == _Tile.id.workshop.hogshead.red) {
			ts._Sprite_Color (_Palette._red._2_75, _Palette._red._2, _Palette._red._4_25, _Palette._red._3, 0);
		}
	}
	public bool Term_Gasoline_Drum (int Id) {
		if (MyExtension.Inside_Equal (Id, _Tile.id.workshop.gasoline_Drum.red, _Tile.id.workshop.gasoline_Drum.white)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Ten colour ids, each mapped to a lighter and darker palette pair. An Id inside the range
	/// with no branch keeps its sprites untinted.
	/// </summary>
	public void Gasoline_Drum (int Id) {
		ts.Sprite_Multi (Id, 2, _gasoline_Drum.sprite_Name, 0);
		if (Id == _Tile.id.workshop.gasoline_Drum.red) {
			ts._Sprite_Color (_Palette._red._2_75, _Palette._red._2, 0);
		} else if (Id == _Tile.id.workshop.gasoline_Drum.orange_A) {
			ts._Sprite_Color (_Palette._orange.a._3, _Palette._orange.a._2, 0);
		} else if (Id == _Tile.id.workshop.gasoline_Drum.orange_B) {
			ts._Sprite_Color (_Palette._orange.b._3, _Palette._orange.b._2, 0);
		} else if (Id == _Tile.id.workshop.gasoline_Drum.green_B) {
			ts._Sprite_Color (_Palette._green.b._4, _Palette._green.b._3, 0);
		} else if (Id == _Tile.id.workshop.gasoline_Drum.blue_B) {
			ts._Sprite_Color (_Palette._blue.b._3, _Palette._blue.b._2, 0);
		} else if (Id == _Tile.id.workshop.gasoline_Drum.purple_B) {
			ts._Sprite_Color (_Palette._purple.b._2_5, _Palette._purple.b._1_5, 0);
		} else if (Id == _Tile.id.workshop.gasoline_Drum.pink_B) {
			ts._Sprite_Color (_Palette._pink.b._2_25, _Palette._pink.b._1_25, 0);
		} else if (Id == _Tile.id.workshop.gasoline_Drum.brown_B) {
			ts._Sprite_Color (_Palette._brown.b._4, _Palette._brown.b._3, 0);
		} else if (Id == _Tile.id.workshop.gasoline_Drum.black) {
			ts._Sprite_Color (_Palette._grey._85, _Palette._grey._75, 0);
		} else if (Id == _Tile.id.workshop.gasoline_Drum.white) {
			ts._Sprite_Color (_Palette._grey._30, _Palette.white, 0);
		}
	}
	public bool Term_Pot (int Id) {
		if (MyExtension.Inside_Equal (Id, _Tile.id.workshop.pot.brown_2, _Tile.id.workshop.pot.grey_30)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Two pots, each with a light and dark pair.
	/// </summary>
	public void Pot (int Id) {
		ts.Sprite_Multi (Id, 2, _pot.sprite_Name, 0);
		if (Id == _Tile.id.workshop.pot.brown_2) {
			ts._Sprite_Color (_Palette._brown.b._2_75, _Palette._brown.b._1_5, 0);
		} else if (Id == _Tile.id.workshop.pot.grey_30) {
			ts._Sprite_Color (_Palette._grey._50, _Palette._grey._15, 0);
		}
	}
	public bool Term__Light_Fire (int Id) {
		if (MyExtension.Inside_Equal (Id, _Tile.id.workshop.light_Fire.brown_B_Light__Yellow, _Tile.id.workshop.light_Fire.grey__Blue)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Exact-match tests that sort a light fire by flame colour: both brown variants count as
	/// yellow and only grey__Blue counts as blue.
	/// </summary>
	public bool Term__Light_Fire__Light__Yellow (int Id) {
		if (Id == _Tile.id.workshop.light_Fire.brown_B_Light__Yellow ||
			Id == _Tile.id.workshop.light_Fire.brown_B_Dark__Yellow) {
			return true;
		}
		return false;
	}
	public bool Term__Light_Fire__Light__Blue (int Id) {
		if (Id == _Tile.id.workshop.light_Fire.grey__Blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Turns on the tile effect stored at Tiles [X, Y, Depth] when ts.effect.Term_Light_Tile_Effect
	/// (Y) allows it. The grid is indexed X, Y, Depth, not in the argument order. Then draws the
	/// tile at the fire animation's current step.
	/// </summary>
	void Light_Fire (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		Active (ref Tiles [X, Y, Depth].effect, ts.effect.Term_Light_Tile_Effect (Y));
		Light_Fire__Set (Id, ts.animation.types[ts.animation._id.fire].step);
	}
	/// <summary>
	/// Slot version: no grid and no effect, and the flame is always drawn at step 1.
	/// </summary>
	public void Light_Fire__Slot (int Id) {
		Light_Fire__Set (Id, 1);
	}
	/// <summary>
	/// Tile_Reset_Multi gets an empty name because each of the four names is set here. Index a
	/// walks 0–3 to set the names, Zero resets it, and it walks again to refresh: sprites 0 and 1
	/// (standard back and front) use frame 0, sprites 2 and 3 (fire back and front) use Step, so
	/// only the flame animates.
	/// </summary>
	void Light_Fire__Set (int Id, int Step) {
		ts.Tile_Reset_Multi (Id, 4, string.Empty, false);
		int a = 0;
		Set (ref ts.tp.sprite_Names [a], _light_Fire.sprite_Name.standard + str_Back);
		a += 1;
		Set (ref ts.tp.sprite_Names [a], _light_Fire.sprite_Name.standard + str_Front);
		a += 1;
		Set (ref ts.tp.sprite_Names [a], _light_Fire.sprite_Name.fire + str_Back);
		a += 1;
		Set (ref ts.tp.sprite_Names [a], _light_Fire.sprite_Name.fire + str_Front);
		a += 1;
		Zero (ref a);
		Sprite_Refresh (ref ts.tp.sprites [a], ts.tp.sprite_Names [a], 0);
		a += 1;
		Sprite_Refresh (ref ts.tp.sprites [a], ts.tp.sprite_Names [a], 0);
		a += 1;
		Sprite_Refresh (ref ts.tp.sprites [a], ts.tp.sprite_Names [a], Step);
		a += 1;
		Sprite_Refresh (ref ts.tp.sprites [a], ts.tp.sprite_Names [a], Step);
		a += 1;
		// Each call checks one Id and returns true once it has coloured the tile, so at most one
		// branch applies. An Id in none of the three gets no colour.
		if (Light_Fire__Set__Color (Id, Step, _Tile.id.workshop.light_Fire.brown_B_Light__Yellow, ts._nature_Element._fire.id.yellow,
			    _Palette._brown.b._2, _Palette._brown.b._1,
			    _Palette._brown.b._2_25, _Palette._brown.b._1_25)) {
			return;
		}
		if (Light_Fire__Set__Color (Id, Step, _Tile.id.workshop.light_Fire.brown_B_Dark__Yellow, ts._nature_Element._fire.id.yellow,
			    _Palette._brown.b._3, _Palette._brown.b._2,
			    _Palette._brown.b._3_25, _Palette._brown.b._2_25)) {
			return;
		}
		if (Light_Fire__Set__Color (Id, Step, _Tile.id.workshop.light_Fire.grey__Blue, ts._nature_Element._fire.id.blue,
			    _Palette._grey._50, _Palette._grey._30,
			    _Palette._grey._55, _Palette._grey._35)) {
			return;
		}
	}
	/// <summary>
	/// Step 1 uses the first colour pair and any other step uses the second. For example,
	/// grey__Blue at step 2 tints with the 55 and 35 greys, then calls Fire__Color (2, blue, 2) for
	/// the flame. Returns false without touching ts when Id differs, so the caller can try the next
	/// variant.
	/// </summary>
	bool Light_Fire__Set__Color (int Id, int Step, int Id_Light_Fire, int Id_Fire, Color Color_Step_1_1, Color Color_Step_1_2, Color Color_Step_2_1, Color Color_Step_2_2) {
		if (Id == Id_Light_Fire) {
			if (Step == 1) {
				ts._Sprite_Color (Color_Step_1_1, Color_Step_1_2, 0);
			} else {
				ts._Sprite_Color (Color_Step_2_1, Color_Step_2_2, 0);
			}
			ts._nature_Element.Fire__Color (Step, Id_Fire, 2);
			return true;
		}
		return false;
	}

	// Initializations.
	// Initialization inner classes.
	public class _Ladder {
		public Sprite_Name sprite_Name = new Sprite_Name ();

		/// <summary>
		/// Both ladder prefixes: standard is used by ladders A–C together with their letter suffix,
		/// and broken is used by Ladder_Broken.
		/// </summary>
		public class Sprite_Name {
			public readonly string standard = "Tile_Ladder";
			public readonly string broken = "Tile_Ladder_Broken";
		}
	}
	public class _Case {
		public readonly string sprite_Name = "Tile_Case";
	}
	public class _Hogshead {
		public readonly string sprite_Name = "Tile_Hogshead";
	}
	public class _Gasoline_Drum {
		public readonly string sprite_Name = "Tile_Gasoline_Drum";
	}
	public class _Pot {
		public readonly string sprite_Name = "Tile_Pot";
	}
	public class _Light_Fire {
		public Sprite_Name sprite_Name = new Sprite_Name ();

		/// <summary>
		/// Two prefixes, so Light_Fire__Set can give the static body and the animated flame
		/// separate sprites.
		/// </summary>
		public class Sprite_Name {
			public readonly string standard = "Tile_Light_Fire_Standard";
			public readonly string fire = "Tile_Light_Fire_Fire";
		}
	}
}
