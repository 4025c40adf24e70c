/*
 * Picks the sprite name for land tiles in six materials: plane, slide, slope, stair and
 * bottom-direction pieces. It does so by reading the tiles around a cell in a three-dimensional
 * tile array. Each public entry point (Plane, Slope__Left, Slope__Right, Direction__Bottom)
 * follows the same order: it prepares ts, then runs neighbour checks that set flags in ts.tp.term
 * or choose a case id. It then builds the name with Sprite_Name_ and a series of ts._String_Add
 * calls and ends with ts._Sprite_Refresh. The checks share state through ts.tp: the term flags,
 * the neighbour column offsets in ts.tp.loop, and the shadow depth and tint. The slide case ids in
 * _plane are given values by Plane__Init, which must run before Plane. Plane and direction tiles
 * also get a shadow tint from how many complete rings of land tiles surround them.
 */
using UnityEngine;
using System;

public class Tile_Sprite__Nature__Element__Land : MyBehaviour {
	/// <summary>
	/// mag.tile supplies the row bounds check, the container bounds check and the horizon used by
	/// the shadow scan.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// ts receives every name part and the refresh and colour calls; its tp member carries the
	/// flags, neighbour columns and shadow values that the checks below share.
	/// </summary>
	public Tile_Sprite__Manager ts;
	/// <summary>
	/// Supplies color_Offset, the tint step applied per shadow level in Plane__Check__Shadow.
	/// </summary>
	public Tile_Sprite__Nature__Element _element;

	/// <summary>
	/// Base name passed to ts._Set_Sprite_Name before any suffix is added.
	/// </summary>
	public readonly string sprite_Name = "Tile_Land";
	public _Sprite_Name _sprite_Name = new _Sprite_Name();
	/// <summary>
	/// One suffix per land material; Sprite_Name_ picks exactly one, or none if the id matches no
	/// material.
	/// </summary>
	public class _Sprite_Name {
		public readonly string grass_Light = "_Grass_Light";
		public readonly string grass_Dark = "_Grass_Dark";
		public readonly string stone = "_Stone";
		public readonly string desert = "_Desert";
		public readonly string snow = "_Snow";
		public readonly string volcano = "_Volcano";
	}


// Sprite > Name.
	private void Sprite_Name_(int Id){
		// Starts the name with the base, then adds the suffix of the first material whose _term
		// predicate accepts Id. Every drawing path calls this before adding its shape parts, so
		// the material suffix comes right after the base in each caller here.
		ts._Set_Sprite_Name(sprite_Name);
		if(_term.Grass__Light(Id))		{	ts._String_Add(_sprite_Name.grass_Light);	}
		else if(_term.Grass__Dark(Id))	{	ts._String_Add(_sprite_Name.grass_Dark);	}
		else if(_term.Stone(Id))		{	ts._String_Add(_sprite_Name.stone);			}
		else if(_term.Desert(Id))		{	ts._String_Add(_sprite_Name.desert);		}
		else if(_term.Snow(Id))			{	ts._String_Add(_sprite_Name.snow);			}
		else if(_term.Volcano(Id))		{	ts._String_Add(_sprite_Name.volcano);		}
	}


// Plane.
	public _Plane _plane = new _Plane();
	/// <summary>
	/// Integer ids, one per slide case, that Plane__Init assigns and Term__Plane__Slide compares
	/// against. The nesting only groups them: _1 for single slides, _2 for slides with two
	/// variants, and corner, each split by side and end.
	/// </summary>
	public class _Plane {
	// 1 / 2.
		public Slide_Id slide_Id = new Slide_Id();
		public class Slide_Id {
			public __1 _1 = new __1();
			/// <summary>
			/// One id per side and end of a _1 slide, eight in total.
			/// </summary>
			public class __1 {
				public Bottom bottom = new Bottom();
				public class Bottom {
					public int left;
					public int right;
				}
				public Top top = new Top();
				public class Top {
					public int left;
					public int right;
				}
				public Left left = new Left();
				public class Left {
					public int top;
					public int bottom;
				}
				public Right right = new Right();
				public class Right {
					public int top;
					public int bottom;
				}
			}
			public __2 _2 = new __2();
			/// <summary>
			/// Mirrors __1, but each side and end holds a ___2 pair, sixteen ids in total.
			/// </summary>
			public class __2 {
				public Bottom bottom = new Bottom();
				public class Bottom {
					public ___2 left = new ___2();
					public ___2 right = new ___2();
				}
				public Top top = new Top();
				public class Top {
					public ___2 left = new ___2();
					public ___2 right = new ___2();
				}
				public Left left = new Left();
				public class Left {
					public ___2 top = new ___2();
					public ___2 bottom = new ___2();
				}
				public Right right = new Right();
				public class Right {
					public ___2 top = new ___2();
					public ___2 bottom = new ___2();
				}
			}
			/// <summary>
			/// The two variant ids, _1 and _2, of one _2 slide case.
			/// </summary>
			public class ___2 {
				public int _1;
				public int _2;
			}
			public Corner corner = new Corner();
			/// <summary>
			/// Four corner ids; a corner case gets no "_1" or "_2" group part in its sprite name.
			/// </summary>
			public class Corner {
				public Bottom bottom = new Bottom();
				public class Bottom {
					public int left;
					public int right;
				}
				public Top top = new Top();
				public class Top {
					public int left;
					public int right;
				}
			}
		}
	}
	/// <summary>
	/// Gives each of the 28 _plane ids a value through Order, threading i through every call. Until
	/// this runs every id is 0, so the equality and range tests in Term__Plane__Slide could not
	/// tell the cases apart; it must therefore run before Plane. The range tests use _1.bottom.left
	/// and _1.right.bottom as the ends of the first group, so that group's calls must stay together
	/// between those two.
	/// </summary>
	public void Plane__Init(){
		int i = -1;
		Order(ref i, ref _plane.slide_Id._1.bottom.left);
		Order(ref i, ref _plane.slide_Id._1.bottom.right);

		Order(ref i, ref _plane.slide_Id._1.top.left);
		Order(ref i, ref _plane.slide_Id._1.top.right);

		Order(ref i, ref _plane.slide_Id._1.left.top);
		Order(ref i, ref _plane.slide_Id._1.left.bottom);

		Order(ref i, ref _plane.slide_Id._1.right.top);
		Order(ref i, ref _plane.slide_Id._1.right.bottom);
		
		// The sixteen _2 ids; the first and the last of them are the ends of the second range
		// test.
		Order(ref i, ref _plane.slide_Id._2.bottom.left._1);
		Order(ref i, ref _plane.slide_Id._2.bottom.left._2);
		Order(ref i, ref _plane.slide_Id._2.bottom.right._1);
		Order(ref i, ref _plane.slide_Id._2.bottom.right._2);

		Order(ref i, ref _plane.slide_Id._2.top.left._1);
		Order(ref i, ref _plane.slide_Id._2.top.left._2);
		Order(ref i, ref _plane.slide_Id._2.top.right._1);
		Order(ref i, ref _plane.slide_Id._2.top.right._2);

		Order(ref i, ref _plane.slide_Id._2.left.top._1);
		Order(ref i, ref _plane.slide_Id._2.left.top._2);
		Order(ref i, ref _plane.slide_Id._2.left.bottom._1);
		Order(ref i, ref _plane.slide_Id._2.left.bottom._2);

		Order(ref i, ref _plane.slide_Id._2.right.top._1);
		Order(ref i, ref _plane.slide_Id._2.right.top._2);
		Order(ref i, ref _plane.slide_Id._2.right.bottom._1);
		Order(ref i, ref _plane.slide_Id._2.right.bottom._2);
		
		// Corner ids come last, outside both ranges, which is how the final else in
		// Term__Plane__Slide reaches them.
		Order(ref i, ref _plane.slide_Id.corner.bottom.left);
		Order(ref i, ref _plane.slide_Id.corner.bottom.right);

		Order(ref i, ref _plane.slide_Id.corner.top.left);
		Order(ref i, ref _plane.slide_Id.corner.top.right);
	}
/// Plane.
	public void Plane(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id, bool Is_Animation){
		// Entry point for plane tiles. If a slide case is found, that path has already named,
		// refreshed and tinted the sprite, so the method returns. Otherwise the tile is drawn as a
		// standard plane.
		ts.Same_Container(2);	ts.Same_Slot_Vertical();
		if(Term__Plane__Slide(Tiles, Depth, X, Y, Id, Is_Animation))	return;
		Plane__Standard(Tiles, Depth, X, Y, Id, Is_Animation);
	}
	private bool Term__Plane__Slide(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id, bool Is_Animation){
		// _ receives the chosen slide case id; if it is still -1 after Plane__Slide, no slide fits
		// and the caller falls through to Plane__Standard.
		int _ = -1;
		Plane__Slide(Tiles, Depth, X, Y, Id, ref _);	if(_ == -1)	return false;
		// The vertical flags and the shadow are computed before the name is built, because the
		// final vertical part and the tint read ts.tp.term and ts.tp.shadow_Float.
		Plane__Check__Vertical(Tiles, Depth, X, Y, Id);
		Plane__Check__Shadow(Tiles, Depth, X, Y, Is_Animation);
		// Name parts so far: base, material suffix, then str_Plane + str_Slide. The branches below
		// add the group part and the side part.
		Sprite_Name_(Id);	ts._String_Add(str_Plane + str_Slide);
		string slide_1 = "_1";
		string slide_2 = "_2";
		// Inside_Equal, given the first and last _1 ids, decides whether _ is a single-width slide
		// case. The chain then adds the side part of the one id equal to _; for example, _ ==
		// _1.left.top adds str_Left + str_Top.
		if(MyExtension.Inside_Equal(_, _plane.slide_Id._1.bottom.left, _plane.slide_Id._1.right.bottom)){
			ts._String_Add(slide_1);
			if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._1.bottom.left, str_Bottom + str_Left)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._1.bottom.right, str_Bottom + str_Right)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._1.top.left, str_Top + str_Left)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._1.top.right, str_Top + str_Right)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._1.left.top, str_Left + str_Top)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._1.left.bottom, str_Left + str_Bottom)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._1.right.top, str_Right + str_Top)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._1.right.bottom, str_Right + str_Bottom)){
			}
		}
		else if(MyExtension.Inside_Equal(_, _plane.slide_Id._2.bottom.left._1, _plane.slide_Id._2.right.bottom._2)){
			// Second group: the side part is followed by "_1" or "_2" for the variant. For
			// example, _2.top.right._2 adds str_Top + str_Right + "_2".
			ts._String_Add(slide_2);
			if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._2.bottom.left._1, str_Bottom + str_Left + slide_1)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._2.bottom.left._2, str_Bottom + str_Left + slide_2)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._2.bottom.right._1, str_Bottom + str_Right + slide_1)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._2.bottom.right._2, str_Bottom + str_Right + slide_2)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._2.top.left._1, str_Top + str_Left + slide_1)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._2.top.left._2, str_Top + str_Left + slide_2)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._2.top.right._1, str_Top + str_Right + slide_1)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._2.top.right._2, str_Top + str_Right + slide_2)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._2.left.top._1, str_Left + str_Top + slide_1)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._2.left.top._2, str_Left + str_Top + slide_2)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._2.left.bottom._1, str_Left + str_Bottom + slide_1)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._2.left.bottom._2, str_Left + str_Bottom + slide_2)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._2.right.top._1, str_Right + str_Top + slide_1)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._2.right.top._2, str_Right + str_Top + slide_2)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._2.right.bottom._1, str_Right + str_Bottom + slide_1)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id._2.right.bottom._2, str_Right + str_Bottom + slide_2)){
			}
		}
		else{
			// Any id outside both ranges is treated as a corner: no group part is added, only
			// str_Corner followed by the corner's sides.
			if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id.corner.bottom.left, str_Corner + str_Bottom + str_Left)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id.corner.bottom.right, str_Corner + str_Bottom + str_Right)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id.corner.top.left, str_Corner + str_Top + str_Left)){
			}
			else if(Term__Plane__Slide__Sprite_Name(_, _plane.slide_Id.corner.top.right, str_Corner + str_Top + str_Right)){
			}
		}
		// Final vertical part. For ids in this first list it is str_Top when term[y_Bottom] is set
		// and str_Bottom otherwise; the second list uses term[y_Top] with the two parts swapped.
		// The _2 left and right ._1 variants are in neither list, so they get no vertical part.
		if(
			_ == _plane.slide_Id._1.bottom.left || _ == _plane.slide_Id._1.bottom.right || _ == _plane.slide_Id._1.left.top || _ == _plane.slide_Id._1.right.top ||
			_ == _plane.slide_Id._2.bottom.left._1 || _ == _plane.slide_Id._2.bottom.left._2 || _ == _plane.slide_Id._2.bottom.right._1 || _ == _plane.slide_Id._2.bottom.right._2 || _ == _plane.slide_Id._2.left.top._2 || _ == _plane.slide_Id._2.right.top._2 ||
			_ == _plane.slide_Id.corner.bottom.left || _ == _plane.slide_Id.corner.bottom.right
		){
			if(ts.tp.term[ts.tp.y_Bottom])	ts._String_Add(str_Top);
			else	ts._String_Add(str_Bottom);
		}
		else if(
			_ == _plane.slide_Id._1.top.left || _ == _plane.slide_Id._1.top.right || _ == _plane.slide_Id._1.left.bottom || _ == _plane.slide_Id._1.right.bottom ||
			_ == _plane.slide_Id._2.top.left._1 || _ == _plane.slide_Id._2.top.left._2 || _ == _plane.slide_Id._2.top.right._1 || _ == _plane.slide_Id._2.top.right._2 || _ == _plane.slide_Id._2.left.bottom._2 || _ == _plane.slide_Id._2.right.bottom._2 ||
			_ == _plane.slide_Id.corner.top.left || _ == _plane.slide_Id.corner.top.right
		){
			if(ts.tp.term[ts.tp.y_Top])	ts._String_Add(str_Bottom);
			else	ts._String_Add(str_Top);
		}
		// Refresh, then tint with the value Plane__Check__Shadow stored in shadow_Float above.
		ts._Sprite_Refresh();	ts._Sprite_Color(ts.tp.shadow_Float);	return true;
	}
	private void Plane__Slide(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id, ref int Slide_Id){
		// Fills x_Left._2 and x_Right._2 from X with offsets -2 and +2 before the material tests
		// read them. Only the material whose plane id equals Id runs its search. That test returns
		// true even when no slide is found, leaving Slide_Id at -1, so later materials are never
		// tried.
		ts.Check_Same_Horizontal_Loop(X);
		ts.Horizontal__Loop(ref ts.tp.loop.x_Left._2, X, -2);	ts.Horizontal__Loop(ref ts.tp.loop.x_Right._2, X, 2);
		if(Term__Plane__Slide_(Tiles, Depth, X, Y, Id, ref Slide_Id, _Tile.id.nature.element.land.plane.grass.light, _Tile.id.nature.element.land.slide.grass.light, _Tile.id.nature.element.land.direction.grass.light)){
		}
		else if(Term__Plane__Slide_(Tiles, Depth, X, Y, Id, ref Slide_Id, _Tile.id.nature.element.land.plane.grass.dark, _Tile.id.nature.element.land.slide.grass.dark, _Tile.id.nature.element.land.direction.grass.dark)){
		}
		else if(Term__Plane__Slide_(Tiles, Depth, X, Y, Id, ref Slide_Id, _Tile.id.nature.element.land.plane.stone, _Tile.id.nature.element.land.slide.stone, _Tile.id.nature.element.land.direction.stone)){
		}
		else if(Term__Plane__Slide_(Tiles, Depth, X, Y, Id, ref Slide_Id, _Tile.id.nature.element.land.plane.desert, _Tile.id.nature.element.land.slide.desert, _Tile.id.nature.element.land.direction.desert)){
		}
		else if(Term__Plane__Slide_(Tiles, Depth, X, Y, Id, ref Slide_Id, _Tile.id.nature.element.land.plane.snow, _Tile.id.nature.element.land.slide.snow, _Tile.id.nature.element.land.direction.snow)){
		}
		else if(Term__Plane__Slide_(Tiles, Depth, X, Y, Id, ref Slide_Id, _Tile.id.nature.element.land.plane.volcano, _Tile.id.nature.element.land.slide.volcano, _Tile.id.nature.element.land.direction.volcano)){
		}
	}
	/// <summary>
	/// Searches around a plane tile for slide pieces of the same material and writes the first
	/// matching case into Slide_Id; the order of the blocks below is the priority when several
	/// cases fit. Slide pieces are read at layer d, while plane and direction neighbours are read
	/// at the tile's own Depth. Each row is checked with Inside__World__Y before it is used;
	/// columns come from the ts.tp.loop offsets.
	/// </summary>
	private bool Term__Plane__Slide_(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id, ref int Slide_Id, int Plane, _Tile.Id.Nature.Element.Land.Slide_ Slide, _Tile.Id.Nature.Element.Land.Direction_ Direction){
		// Only the material whose plane id equals Id searches; for any other material, false lets
		// Plane__Slide try the next one.
		if(Id == Plane){
			// Layer that holds slide pieces: the depth recorded in _Tile.tiles for this material's
			// _1 inside bottom-left piece.
			int d = _Tile.tiles[Slide._1.inside.bottom.left].depth;
			int y_1 = Y + 1;
			int y_2 = Y + 2;
			int y__1 = Y - 1;
			int y__2 = Y - 2;
		// y+1 Slide_1.
			int Id_1 = 0;
			int Id_2 = 0;
			int Id_3 = 0;
			int Id_4 = 0;
			int Id_5 = 0;
			int Id_6 = 0;
			int Id_7 = 0;
			int Id_8 = 0;
			int Id_9 = 0;
			int Id_10 = 0;
			int Id_11 = 0;
			int Id_12 = 0;
			int Id_13 = 0;
			int Id_14 = 0;
			int Id_15 = 0;
			int Id_16 = 0;
				// Single-width slide directly above: a _1 inside bottom-left or bottom-right piece
				// at Y+1 selects the matching _1 bottom case straight away.
				if(mag.tile.Inside__World__Y(y_1)){
					Set(ref Id_1, Tiles[X, y_1, d].id);
					if(Id_1 == Slide._1.inside.bottom.left){
						Set(ref Slide_Id, _plane.slide_Id._1.bottom.left);	return true;
					}
					else if(Id_1 == Slide._1.inside.bottom.right){
						Set(ref Slide_Id, _plane.slide_Id._1.bottom.right);	return true;
					}
				}
			// y-1 Slide_1.
				if(mag.tile.Inside__World__Y(y__1)){
					Set(ref Id_1, Tiles[X, y__1, d].id);
					if(Id_1 == Slide._1.inside.top.left){
						Set(ref Slide_Id, _plane.slide_Id._1.top.left);		return true;
					}
					else if(Id_1 == Slide._1.inside.top.right){
						Set(ref Slide_Id, _plane.slide_Id._1.top.right);	return true;
					}
				}
			// Left Slide_1.
				Set(ref Id_1, Tiles[ts.tp.loop.x_Left._1, Y, d].id);
				// A _1 inside bottom-left piece in the left column only proposes _1.left.top.
				// Term__Plane__Slide__Left__Top must confirm it from the rows above, or the search
				// goes on.
				if(Id_1 == Slide._1.inside.bottom.left){
					if(Term__Plane__Slide__Left__Top(Tiles, Depth, X, Y, Id, ref Slide_Id, Plane, Slide, Direction, _plane.slide_Id._1.left.top)){
						return true;
					}
				}
				// The same left column is read again for the inside top-left piece, which is
				// confirmed against the rows below.
				Set(ref Id_1, Tiles[ts.tp.loop.x_Left._1, Y, d].id);
				if(Id_1 == Slide._1.inside.top.left){
					if(Term__Plane__Slide__Left__Bottom(Tiles, Depth, X, Y, Id, ref Slide_Id, Plane, Slide, Direction, _plane.slide_Id._1.left.bottom)){
						return true;
					}
				}
			// Right Slide_1.
				Set(ref Id_1, Tiles[ts.tp.loop.x_Right._1, Y, d].id);
				// Right-hand mirror of the two left checks, using the adjacent right column.
				if(Id_1 == Slide._1.inside.bottom.right){
					if(Term__Plane__Slide__Right__Top(Tiles, Depth, X, Y, Id, ref Slide_Id, Plane, Slide, Direction, _plane.slide_Id._1.right.top)){
						return true;
					}
				}
				Set(ref Id_1, Tiles[ts.tp.loop.x_Right._1, Y, d].id);
				if(Id_1 == Slide._1.inside.top.right){
					if(Term__Plane__Slide__Right__Bottom(Tiles, Depth, X, Y, Id, ref Slide_Id, Plane, Slide, Direction, _plane.slide_Id._1.right.bottom)){
						return true;
					}
				}
		// y+1/y+2 Slide_2.
			if(mag.tile.Inside__World__Y(y_2)){
				// Two-row slides above. A _2 inside bottom piece two rows up, together with a
				// plane of this material beside the tile at Depth, picks a ._1 or ._2 variant. For
				// example, an inside bottom-left piece at (X, Y+2) with a plane in the right
				// column gives _2.bottom.left._1. The same piece at the left column's Y+2 with a
				// plane in the left column gives ._2.
				Set(ref Id_5, Tiles[X, y_2, d].id);	Set(ref Id_13, Tiles[ts.tp.loop.x_Right._1, Y, Depth].id);
				if(Id_5 == Slide._2.inside.bottom.left && Id_13 == Plane){
					Set(ref Slide_Id, _plane.slide_Id._2.bottom.left._1);	return true;
				}
				Set(ref Id_9, Tiles[ts.tp.loop.x_Left._1, y_2, d].id);	Set(ref Id_15, Tiles[ts.tp.loop.x_Left._1, Y, Depth].id);
				if(Id_9 == Slide._2.inside.bottom.left && Id_15 == Plane){
					Set(ref Slide_Id, _plane.slide_Id._2.bottom.left._2);	return true;
				}
				Set(ref Id_9, Tiles[ts.tp.loop.x_Left._1, y_2, d].id);	Set(ref Id_15, Tiles[ts.tp.loop.x_Left._1, Y, Depth].id);
				if(Id_9 == Slide._2.inside.bottom.right && Id_15 == Plane){
					Set(ref Slide_Id, _plane.slide_Id._2.bottom.right._1);	return true;
				}
				Set(ref Id_5, Tiles[X, y_2, d].id);	Set(ref Id_13, Tiles[ts.tp.loop.x_Right._1, Y, Depth].id);
				if(Id_5 == Slide._2.inside.bottom.right && Id_13 == Plane){
					Set(ref Slide_Id, _plane.slide_Id._2.bottom.right._2);	return true;
				}
			}
		// y-1/y-2 Slide_2.
			if(mag.tile.Inside__World__Y(y__1)){
				// Below the tile, the _2 inside top pieces are looked for only one row down, and
				// only that row is bounds-checked.
				Set(ref Id_7, Tiles[X, y__1, d].id);	Set(ref Id_13, Tiles[ts.tp.loop.x_Right._1, Y, Depth].id);
				if(Id_7 == Slide._2.inside.top.left && Id_13 == Plane){
					Set(ref Slide_Id, _plane.slide_Id._2.top.left._1);		return true;
				}
				Set(ref Id_11, Tiles[ts.tp.loop.x_Left._1, y__1, d].id);	Set(ref Id_15, Tiles[ts.tp.loop.x_Left._1, Y, Depth].id);
				if(Id_11 == Slide._2.inside.top.left && Id_15 == Plane){
					Set(ref Slide_Id, _plane.slide_Id._2.top.left._2);		return true;
				}
				Set(ref Id_11, Tiles[ts.tp.loop.x_Left._1, y__1, d].id);	Set(ref Id_15, Tiles[ts.tp.loop.x_Left._1, Y, Depth].id);
				if(Id_11 == Slide._2.inside.top.right && Id_15 == Plane){
					Set(ref Slide_Id, _plane.slide_Id._2.top.right._1);		return true;
				}
				Set(ref Id_7, Tiles[X, y__1, d].id);	Set(ref Id_13, Tiles[ts.tp.loop.x_Right._1, Y, Depth].id);
				if(Id_7 == Slide._2.inside.top.right && Id_13 == Plane){
					Set(ref Slide_Id, _plane.slide_Id._2.top.right._2);		return true;
				}
			}
		// Left Slide_2.
			Set(ref Id_1, Tiles[ts.tp.loop.x_Left._2, Y, d].id);
			// Two-column left cases. The tile two columns left, at row Y or Y+1, must hold a _2
			// inside piece, and the tile directly below or above at Depth must be this plane. The
			// Left helper must then confirm; a trailing 1 or -1 shifts the rows the helper probes.
			if(Id_1 == Slide._2.inside.bottom.left && mag.tile.Inside__World__Y(y__1)){
				Set(ref Id_1, Tiles[X, y__1, Depth].id);
				if(Id_1 == Plane && Term__Plane__Slide__Left__Top(Tiles, Depth, X, Y, Id, ref Slide_Id, Plane, Slide, Direction, _plane.slide_Id._2.left.top._1)){
					return true;
				}
			}
				if(mag.tile.Inside__World__Y(y_1)){
					Set(ref Id_2, Tiles[ts.tp.loop.x_Left._2, y_1, d].id);
					if(Id_2 == Slide._2.inside.bottom.left){
						Set(ref Id_2, Tiles[X, y_1, Depth].id);
						if(Id_2 == Plane && Term__Plane__Slide__Left__Top(Tiles, Depth, X, Y, Id, ref Slide_Id, Plane, Slide, Direction, _plane.slide_Id._2.left.top._2, 1))	return true;
					}
				}
				if(mag.tile.Inside__World__Y(y_1)){
					Set(ref Id_2, Tiles[ts.tp.loop.x_Left._2, y_1, d].id);
					if(Id_2 == Slide._2.inside.top.left){
						Set(ref Id_2, Tiles[X, y_1, Depth].id);
						if(Id_2 == Plane && Term__Plane__Slide__Left__Bottom(Tiles, Depth, X, Y, Id, ref Slide_Id, Plane, Slide, Direction, _plane.slide_Id._2.left.bottom._1))	return true;
					}
				}
			Set(ref Id_1, Tiles[ts.tp.loop.x_Left._2, Y, d].id);
			if(Id_1 == Slide._2.inside.top.left && mag.tile.Inside__World__Y(y__1)){
				Set(ref Id_1, Tiles[X, y__1, Depth].id);
				if(Id_1 == Plane && Term__Plane__Slide__Left__Bottom(Tiles, Depth, X, Y, Id, ref Slide_Id, Plane, Slide, Direction, _plane.slide_Id._2.left.bottom._2, -1)){
					return true;
				}
			}
		// Right Slide_2.
			Set(ref Id_1, Tiles[ts.tp.loop.x_Right._1, Y, d].id);
			// Right cases follow the same pattern, but the piece is looked for in the adjacent
			// right column rather than two columns away.
			if(Id_1 == Slide._2.inside.bottom.right && mag.tile.Inside__World__Y(y__1)){
				Set(ref Id_1, Tiles[X, y__1, Depth].id);
				if(Id_1 == Plane && Term__Plane__Slide__Right__Top(Tiles, Depth, X, Y, Id, ref Slide_Id, Plane, Slide, Direction, _plane.slide_Id._2.right.top._1)){
					return true;
				}
			}
				if(mag.tile.Inside__World__Y(y_1)){
					Set(ref Id_3, Tiles[ts.tp.loop.x_Right._1, y_1, d].id);
					if(Id_3 == Slide._2.inside.bottom.right){
						Set(ref Id_3, Tiles[X, y_1, Depth].id);
						if(Id_3 == Plane && Term__Plane__Slide__Right__Top(Tiles, Depth, X, Y, Id, ref Slide_Id, Plane, Slide, Direction, _plane.slide_Id._2.right.top._2, 1))	return true;
					}
				}
				if(mag.tile.Inside__World__Y(y_1)){
					Set(ref Id_4, Tiles[ts.tp.loop.x_Right._1, y_1, d].id);
					if(Id_4 == Slide._2.inside.top.right){
						Set(ref Id_4, Tiles[X, y_1, Depth].id);
						if(Id_4 == Plane && Term__Plane__Slide__Right__Bottom(Tiles, Depth, X, Y, Id, ref Slide_Id, Plane, Slide, Direction, _plane.slide_Id._2.right.bottom._1))	return true;
					}
				}
			Set(ref Id_1, Tiles[ts.tp.loop.x_Right._1, Y, d].id);
			if(Id_1 == Slide._2.inside.top.right && mag.tile.Inside__World__Y(y__1)){
				Set(ref Id_1, Tiles[X, y__1, Depth].id);
				if(Id_1 == Plane && Term__Plane__Slide__Right__Bottom(Tiles, Depth, X, Y, Id, ref Slide_Id, Plane, Slide, Direction, _plane.slide_Id._2.right.bottom._2, -1)){
					return true;
				}
			}
		// Corner.
			Set(ref Id_1, Tiles[ts.tp.loop.x_Left._1, Y, Depth].id);
			// Corners need a plane of this material in the left column at Depth. Then an outside
			// slide piece one or two rows up selects corner.bottom.left, and one row down selects
			// corner.top.left; _1 and _2 pieces lead to the same corner id.
			if(Id_1 == Plane){
				if(mag.tile.Inside__World__Y(y_1)){
					Set(ref Id_1, Tiles[X, y_1, d].id);
					if(Id_1 == Slide._1.outside.bottom.left){
						Set(ref Slide_Id, _plane.slide_Id.corner.bottom.left);	return true;
					}
				}
				if(mag.tile.Inside__World__Y(y_2)){
					Set(ref Id_1, Tiles[X, y_2, d].id);
					if(Id_1 == Slide._2.outside.bottom.left){
						Set(ref Slide_Id, _plane.slide_Id.corner.bottom.left);	return true;
					}
				}
				if(mag.tile.Inside__World__Y(y__1)){
					Set(ref Id_1, Tiles[X, y__1, d].id);
					if(Id_1 == Slide._1.outside.top.left || Id_1 == Slide._2.outside.top.left){
						Set(ref Slide_Id, _plane.slide_Id.corner.top.left);		return true;
					}
				}
			}
			// Right corner mirror. Its two-row checks read the outside pieces from the left column
			// (x_Left._1), not from X.
			Set(ref Id_1, Tiles[ts.tp.loop.x_Right._1, Y, Depth].id);
			if(Id_1 == Plane){
				if(mag.tile.Inside__World__Y(y_1)){
					Set(ref Id_1, Tiles[X, y_1, d].id);
					if(Id_1 == Slide._1.outside.bottom.right){
						Set(ref Slide_Id, _plane.slide_Id.corner.bottom.right);	return true;
					}
				}
				if(mag.tile.Inside__World__Y(y_2)){
					Set(ref Id_1, Tiles[ts.tp.loop.x_Left._1, y_2, d].id);
					if(Id_1 == Slide._2.outside.bottom.right){
						Set(ref Slide_Id, _plane.slide_Id.corner.bottom.right);	return true;
					}
				}
				if(mag.tile.Inside__World__Y(y__1)){
					Set(ref Id_1, Tiles[X, y__1, d].id);
					if(Id_1 == Slide._1.outside.top.right){
						Set(ref Slide_Id, _plane.slide_Id.corner.top.right);	return true;
					}
					Set(ref Id_1, Tiles[ts.tp.loop.x_Left._1, y__1, d].id);
					if(Id_1 == Slide._2.outside.top.right){
						Set(ref Slide_Id, _plane.slide_Id.corner.top.right);	return true;
					}
				}
			}
		// End.
			return true;
		}
		// Reached only when Id is not this material's plane id.
		return false;
	}
	/// <summary>
	/// Confirms a left-side slide case by looking upward. On the first hit it writes Slide_Id__Set
	/// into Slide_Id and returns true; otherwise it returns false and leaves Slide_Id unchanged. It
	/// probes rows Y+1+Y_Offset and Y+2+Y_Offset, so Y = 5 with Y_Offset = 1 probes 7 and 8. A hit
	/// is one of: a _1 outside bottom-left piece, or a left direction piece, on the first row; a _1
	/// inside top-left piece to the left over a plane; a _2 outside bottom-left piece on the second
	/// row; or a _2 inside top-left piece two columns left, with planes on both rows.
	/// </summary>
	private bool Term__Plane__Slide__Left__Top(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id, ref int Slide_Id, int Plane, _Tile.Id.Nature.Element.Land.Slide_ Slide, _Tile.Id.Nature.Element.Land.Direction_ Direction, int Slide_Id__Set, int Y_Offset = 0){
		int d = _Tile.tiles[Slide._1.inside.bottom.left].depth;
		int y_1 = Y + 1 + Y_Offset;
		int y_2 = Y + 2 + Y_Offset;
		int Id_1 = 0;	int Id_2 = 0;	int Id_3 = 0;	int Id_4 = 0;	int Id_5 = 0;
		if(mag.tile.Inside__World__Y(y_1)){
			Set(ref Id_1, Tiles[X, y_1, d].id);
			if(Id_1 == Slide._1.outside.bottom.left){
				Set(ref Slide_Id, Slide_Id__Set);	return true;
			}
			Set(ref Id_1, Tiles[X, y_1, Depth].id);
			if(Id_1 == Direction.left){
				Set(ref Slide_Id, Slide_Id__Set);	return true;
			}
			Set(ref Id_2, Tiles[ts.tp.loop.x_Left._1, y_1, d].id);	Set(ref Id_3, Tiles[X, y_1, Depth].id);
			if(Id_2 == Slide._1.inside.top.left && Id_3 == Plane){
				Set(ref Slide_Id, Slide_Id__Set);	return true;
			}
		}
		if(mag.tile.Inside__World__Y(y_2)){
			Set(ref Id_1, Tiles[X, y_2, d].id);
			if(Id_1 == Slide._2.outside.bottom.left){
				Set(ref Slide_Id, Slide_Id__Set);	return true;
			}
		}
		if(mag.tile.Inside__World__Y(y_1) && mag.tile.Inside__World__Y(y_2)){
			Set(ref Id_4, Tiles[ts.tp.loop.x_Left._2, y_2, d].id);
			Set(ref Id_3, Tiles[X, y_1, Depth].id);
			Set(ref Id_5, Tiles[X, y_2, Depth].id);
			if(Id_4 == Slide._2.inside.top.left && Id_3 == Plane && Id_5 == Plane){
				Set(ref Slide_Id, Slide_Id__Set);	return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Downward counterpart of Left__Top, probing rows Y-1+Y_Offset and Y-2+Y_Offset, so Y = 5 with
	/// Y_Offset = -1 probes 3 and 2. The first row accepts a _1 or _2 outside top-left piece, a
	/// left direction piece, or a _1 inside bottom-left piece to the left over a plane. When both
	/// rows are in range it also accepts a _2 inside bottom-left piece two columns left on the
	/// first row, with planes on both rows.
	/// </summary>
	private bool Term__Plane__Slide__Left__Bottom(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id, ref int Slide_Id, int Plane, _Tile.Id.Nature.Element.Land.Slide_ Slide, _Tile.Id.Nature.Element.Land.Direction_ Direction, int Slide_Id__Set, int Y_Offset = 0){
		int d = _Tile.tiles[Slide._1.inside.bottom.left].depth;
		int y_1 = Y - 1 + Y_Offset;
		int y_2 = Y - 2 + Y_Offset;
		int Id_1 = 0;	int Id_2 = 0;	int Id_3 = 0;	int Id_4 = 0;	int Id_5 = 0;
		if(mag.tile.Inside__World__Y(y_1)){
			Set(ref Id_1, Tiles[X, y_1, d].id);
			if(Id_1 == Slide._1.outside.top.left){
				Set(ref Slide_Id, Slide_Id__Set);	return true;
			}
			Set(ref Id_1, Tiles[X, y_1, Depth].id);
			if(Id_1 == Direction.left){
				Set(ref Slide_Id, Slide_Id__Set);	return true;
			}
			Set(ref Id_2, Tiles[ts.tp.loop.x_Left._1, y_1, d].id);	Set(ref Id_3, Tiles[X, y_1, Depth].id);
			if(Id_2 == Slide._1.inside.bottom.left && Id_3 == Plane){
				Set(ref Slide_Id, Slide_Id__Set);	return true;
			}
			Set(ref Id_1, Tiles[X, y_1, d].id);
			if(Id_1 == Slide._2.outside.top.left){
				Set(ref Slide_Id, Slide_Id__Set);	return true;
			}
		}
		if(mag.tile.Inside__World__Y(y_1) && mag.tile.Inside__World__Y(y_2)){
			Set(ref Id_5, Tiles[ts.tp.loop.x_Left._2, y_1, d].id);
			Set(ref Id_3, Tiles[X, y_1, Depth].id);
			Set(ref Id_4, Tiles[X, y_2, Depth].id);
			if(Id_5 == Slide._2.inside.bottom.left && Id_3 == Plane && Id_4 == Plane){
				Set(ref Slide_Id, Slide_Id__Set);	return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Mirror of Left__Top for right-side cases. It matches right pieces and the right direction
	/// piece and reads inside pieces from the adjacent right column. The _2 outside bottom-right
	/// piece on the second row is read from the left column.
	/// </summary>
	private bool Term__Plane__Slide__Right__Top(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id, ref int Slide_Id, int Plane, _Tile.Id.Nature.Element.Land.Slide_ Slide, _Tile.Id.Nature.Element.Land.Direction_ Direction, int Slide_Id__Set, int Y_Offset = 0){
		int d = _Tile.tiles[Slide._1.inside.bottom.left].depth;
		int y_1 = Y + 1 + Y_Offset;
		int y_2 = Y + 2 + Y_Offset;
		int Id_1 = 0;	int Id_2 = 0;	int Id_3 = 0;	int Id_4 = 0;	int Id_5 = 0;
		if(mag.tile.Inside__World__Y(y_1)){
			Set(ref Id_1, Tiles[X, y_1, d].id);
			if(Id_1 == Slide._1.outside.bottom.right){
				Set(ref Slide_Id, Slide_Id__Set);	return true;
			}
			Set(ref Id_1, Tiles[X, y_1, Depth].id);
			if(Id_1 == Direction.right){
				Set(ref Slide_Id, Slide_Id__Set);	return true;
			}
			Set(ref Id_2, Tiles[ts.tp.loop.x_Right._1, y_1, d].id);	Set(ref Id_3, Tiles[X, y_1, Depth].id);
			if(Id_2 == Slide._1.inside.top.right && Id_3 == Plane){
				Set(ref Slide_Id, Slide_Id__Set);	return true;
			}
		}
		if(mag.tile.Inside__World__Y(y_2)){
			Set(ref Id_1, Tiles[ts.tp.loop.x_Left._1, y_2, d].id);
			if(Id_1 == Slide._2.outside.bottom.right){
				Set(ref Slide_Id, Slide_Id__Set);	return true;
			}
		}
		if(mag.tile.Inside__World__Y(y_1) && mag.tile.Inside__World__Y(y_2)){
			Set(ref Id_4, Tiles[ts.tp.loop.x_Right._1, y_2, d].id);
			Set(ref Id_3, Tiles[X, y_1, Depth].id);
			Set(ref Id_5, Tiles[X, y_2, Depth].id);
			if(Id_4 == Slide._2.inside.top.right && Id_3 == Plane && Id_5 == Plane){
				Set(ref Slide_Id, Slide_Id__Set);	return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Mirror of Left__Bottom on the right. The _2 outside top-right piece is read from the left
	/// column, and the two-row case reads the _2 inside bottom-right piece from the adjacent right
	/// column on the first row.
	/// </summary>
	private bool Term__Plane__Slide__Right__Bottom(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id, ref int Slide_Id, int Plane, _Tile.Id.Nature.Element.Land.Slide_ Slide, _Tile.Id.Nature.Element.Land.Direction_ Direction, int Slide_Id__Set, int Y_Offset = 0){
		int d = _Tile.tiles[Slide._1.inside.bottom.left].depth;
		int y_1 = Y - 1 + Y_Offset;
		int y_2 = Y - 2 + Y_Offset;
		int Id_1 = 0;	int Id_2 = 0;	int Id_3 = 0;	int Id_4 = 0;
		if(mag.tile.Inside__World__Y(y_1)){
			Set(ref Id_1, Tiles[X, y_1, d].id);
			if(Id_1 == Slide._1.outside.top.right){
				Set(ref Slide_Id, Slide_Id__Set);	return true;
			}
			Set(ref Id_1, Tiles[X, y_1, Depth].id);
			if(Id_1 == Direction.right){
				Set(ref Slide_Id, Slide_Id__Set);	return true;
			}
			Set(ref Id_3, Tiles[ts.tp.loop.x_Right._1, y_1, d].id);	Set(ref Id_2, Tiles[X, y_1, Depth].id);
			if(Id_3 == Slide._1.inside.bottom.right && Id_2 == Plane){
				Set(ref Slide_Id, Slide_Id__Set);	return true;
			}
			Set(ref Id_1, Tiles[ts.tp.loop.x_Left._1, y_1, d].id);
			if(Id_1 == Slide._2.outside.top.right){
				Set(ref Slide_Id, Slide_Id__Set);	return true;
			}
		}
		if(mag.tile.Inside__World__Y(y_1) && mag.tile.Inside__World__Y(y_2)){
			Set(ref Id_3, Tiles[ts.tp.loop.x_Right._1, y_1, d].id);
			Set(ref Id_2, Tiles[X, y_1, Depth].id);
			Set(ref Id_4, Tiles[X, y_2, Depth].id);
			if(Id_3 == Slide._2.inside.bottom.right && Id_2 == Plane && Id_4 == Plane){
				Set(ref Slide_Id, Slide_Id__Set);	return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Adds String only when the two ids are equal. The true result is what stops each else-if
	/// chain in Term__Plane__Slide after its first match.
	/// </summary>
	private bool Term__Plane__Slide__Sprite_Name(int Id_1, int Id_2, string String){
		if(Id_1 == Id_2){
			ts._String_Add(String);	return true;
		}
		return false;
	}
	/// <summary>
	/// Draws a plain plane in this order: vertical flags, slope type from the row above, shadow,
	/// then the name parts. The slope part is added only when term[y_Top] is set, a flag that
	/// Term__Plane__Check__Slope also sets whenever it finds a slope above.
	/// </summary>
	private void Plane__Standard(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id, bool Is_Animation){
		Plane__Check__Vertical(Tiles, Depth, X, Y, Id);
		int Slope_Type = 0;
		// Stays 0 when no slope is above; Plane__Set__Slope then adds nothing.
		Plane__Check__Slope(Tiles, X, Y, Id, ref Slope_Type);
		Plane__Check__Shadow(Tiles, Depth, X, Y, Is_Animation);
		Sprite_Name_(Id);	ts._String_Add(str_Plane);	ts.name.Direction_Vertical();
		if(ts.tp.term[ts.tp.y_Top])	Plane__Set__Slope(Slope_Type);
		ts._Sprite_Refresh();	ts._Sprite_Color(ts.tp.shadow_Float);
	}
	/// <summary>
	/// Runs the vertical checks only for the material whose plane id equals Id; the else-if chain
	/// stops at that material.
	/// </summary>
	private void Plane__Check__Vertical(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id){
		if(Term__Plane__Check__Vertical(Tiles, Depth, X, Y, Id, _Tile.id.nature.element.land.plane.grass.light, _Tile.id.nature.element.land.slope.grass.light, _Tile.id.nature.element.land.slide.grass.light, _Tile.id.nature.element.land.direction.grass.light)){
		}
		else if(Term__Plane__Check__Vertical(Tiles, Depth, X, Y, Id, _Tile.id.nature.element.land.plane.grass.dark, _Tile.id.nature.element.land.slope.grass.dark, _Tile.id.nature.element.land.slide.grass.dark, _Tile.id.nature.element.land.direction.grass.dark)){
		}
		else if(Term__Plane__Check__Vertical(Tiles, Depth, X, Y, Id, _Tile.id.nature.element.land.plane.stone, _Tile.id.nature.element.land.slope.stone, _Tile.id.nature.element.land.slide.stone, _Tile.id.nature.element.land.direction.stone)){
		}
		else if(Term__Plane__Check__Vertical(Tiles, Depth, X, Y, Id, _Tile.id.nature.element.land.plane.desert, _Tile.id.nature.element.land.slope.desert, _Tile.id.nature.element.land.slide.desert, _Tile.id.nature.element.land.direction.desert)){
		}
		else if(Term__Plane__Check__Vertical(Tiles, Depth, X, Y, Id, _Tile.id.nature.element.land.plane.snow, _Tile.id.nature.element.land.slope.snow, _Tile.id.nature.element.land.slide.snow, _Tile.id.nature.element.land.direction.snow)){
		}
		else if(Term__Plane__Check__Vertical(Tiles, Depth, X, Y, Id, _Tile.id.nature.element.land.plane.volcano, _Tile.id.nature.element.land.slope.volcano, _Tile.id.nature.element.land.slide.volcano, _Tile.id.nature.element.land.direction.volcano)){
		}
	}
	private bool Term__Plane__Check__Vertical(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id, int Plane, _Tile.Id.Nature.Element.Land.Slope_ Slope, _Tile.Id.Nature.Element.Land.Slide_ Slide, _Tile.Id.Nature.Element.Land.Direction_ Direction){
		if(Id == Plane){
			Plane__Check__Vertical__Top(Tiles, Depth, X, Y, Id, Plane, Slope, Slide, Direction);
			Plane__Check__Vertical__Bottom(Tiles, Depth, X, Y, Id, Plane, Slope, Slide, Direction);
			return true;
		}
		return false;
	}
	/// <summary>
	/// Sets term[y_Top] when the tile above connects. At Y+1 that means a plane or direction piece
	/// of this material at Depth, or one of its slopes or stairs at layer d. Failing those, at Y+2
	/// it means a _2 outside bottom-left piece in the left column or a _2 outside bottom-right
	/// piece at X. Each hit returns at once.
	/// </summary>
	private void Plane__Check__Vertical__Top(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id, int Plane, _Tile.Id.Nature.Element.Land.Slope_ Slope, _Tile.Id.Nature.Element.Land.Slide_ Slide, _Tile.Id.Nature.Element.Land.Direction_ Direction){
		int d = _Tile.tiles[Slope.stair.left].depth;
		int y_1 = Y + 1;
		if(mag.tile.Inside__World__Y(y_1)){
		// 둘레.
			int Id_1 = Tiles[X, y_1, Depth].id;
			if(Id_1 == Plane || _term.Direction_(Id_1, Direction))	{	ts.tp.term[ts.tp.y_Top] = true;	return;	}
		// 밀착.
			Set(ref Id_1, Tiles[X, y_1, d].id);
			if(_term.Slope_(Id_1, Slope))	{	ts.tp.term[ts.tp.y_Top] = true;	return;	}
		}
		// y_1 now points two rows up and is bounds-checked again, which guards the top edge of the
		// world.
		y_1++;
		if(mag.tile.Inside__World__Y(y_1)){
		// 둘레.
			int Id_1 = Tiles[ts.tp.loop.x_Left._1, y_1, d].id;
			if(Id_1 == Slide._2.outside.bottom.left)	{	ts.tp.term[ts.tp.y_Top] = true;	return;	}
			else{
				Set(ref Id_1, Tiles[X, y_1, d].id);
				if(Id_1 == Slide._2.outside.bottom.right)	{	ts.tp.term[ts.tp.y_Top] = true;	return;	}
			}
		}
	}
	/// <summary>
	/// Sets term[y_Bottom] when, at Y-1, the tile at Depth is this plane or one of its direction
	/// pieces. It is also set by a _2 outside top-left piece in the left column or a _2 outside
	/// top-right piece at X, both read at layer d. Unlike the top check, slopes below are not
	/// tested and only one row is examined.
	/// </summary>
	private void Plane__Check__Vertical__Bottom(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id, int Plane, _Tile.Id.Nature.Element.Land.Slope_ Slope, _Tile.Id.Nature.Element.Land.Slide_ Slide, _Tile.Id.Nature.Element.Land.Direction_ Direction){
		int d = _Tile.tiles[Slope.stair.left].depth;
		int y__1 = Y - 1;
		if(mag.tile.Inside__World__Y(y__1)){
		// 둘레.
			int Id_1 = Tiles[X, y__1, Depth].id;
			if(Id_1 == Plane || _term.Direction_(Id_1, Direction))	{	ts.tp.term[ts.tp.y_Bottom] = true;	return;	}
			Set(ref Id_1, Tiles[ts.tp.loop.x_Left._1, y__1, d].id);
			if(Id_1 == Slide._2.outside.top.left)		{	ts.tp.term[ts.tp.y_Bottom] = true;	return;	}
			else{
				Set(ref Id_1, Tiles[X, y__1, d].id);
				if(Id_1 == Slide._2.outside.top.right)	{	ts.tp.term[ts.tp.y_Bottom] = true;	return;	}
			}
		}
	}
	/// <summary>
	/// Sets the two slope type codes, 1 for left and 2 for right, that Plane__Set__Slope later
	/// compares against.
	/// </summary>
	private void Plane__Check__Slope(Tile__Manager.Tile[,,] Tiles, int X, int Y, int Id, ref int Slope_Type){
		Set(ref ts.tp.slope_Left, 1);
		Set(ref ts.tp.slope_Right, 2);
		if(Term__Plane__Check__Slope(Tiles, X, Y, Id, _Tile.id.nature.element.land.plane.grass.light, ref Slope_Type, _Tile.id.nature.element.land.slope.grass.light)){
		}
		else if(Term__Plane__Check__Slope(Tiles, X, Y, Id, _Tile.id.nature.element.land.plane.grass.dark, ref Slope_Type, _Tile.id.nature.element.land.slope.grass.dark)){
		}
		else if(Term__Plane__Check__Slope(Tiles, X, Y, Id, _Tile.id.nature.element.land.plane.stone, ref Slope_Type, _Tile.id.nature.element.land.slope.stone)){
		}
		else if(Term__Plane__Check__Slope(Tiles, X, Y, Id, _Tile.id.nature.element.land.plane.desert, ref Slope_Type, _Tile.id.nature.element.land.slope.desert)){
		}
		else if(Term__Plane__Check__Slope(Tiles, X, Y, Id, _Tile.id.nature.element.land.plane.snow, ref Slope_Type, _Tile.id.nature.element.land.slope.snow)){
		}
		else if(Term__Plane__Check__Slope(Tiles, X, Y, Id, _Tile.id.nature.element.land.plane.volcano, ref Slope_Type, _Tile.id.nature.element.land.slope.volcano)){
		}
	}
	/// <summary>
	/// For this material's plane, reads the tile above at the slope layer. A left stair or slope
	/// gives slope_Left and a right one gives slope_Right; either also sets term[y_Top]. Returns
	/// true for the matching material whether or not a slope was found, which ends the chain.
	/// </summary>
	private bool Term__Plane__Check__Slope(Tile__Manager.Tile[,,] Tiles, int X, int Y, int Id, int Plane, ref int Slope_Type, _Tile.Id.Nature.Element.Land.Slope_ Slope){
		if(Id == Plane){
			int y_1 = Y + 1;
			if(mag.tile.Inside__World__Y(y_1)){
				int d = _Tile.tiles[Slope.stair.left].depth;
				int Id_1 = Tiles[X, y_1, d].id;
			// slope.
				if(Id_1 == Slope.stair.left || Id_1 == Slope.slope.left)		{	ts.tp.term[ts.tp.y_Top] = true;	Set(ref Slope_Type, ts.tp.slope_Left);	}
				else if(Id_1 == Slope.stair.right || Id_1 == Slope.slope.right)	{	ts.tp.term[ts.tp.y_Top] = true;	Set(ref Slope_Type, ts.tp.slope_Right);	}
			}
		// End.
			return true;
		}
		return false;
	}
	/// <summary>
	/// Without animation the depth is recomputed and stored on the tile; during animation the
	/// stored value is reused, so animated frames skip the neighbour scan. The tint is then 1 -
	/// color_Offset × depth; for example, color_Offset 0.1 and depth 2 give 0.8.
	/// </summary>
	private void Plane__Check__Shadow(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, bool Is_Animation){
		if(!Is_Animation){
			// Reset to 0 so the ring count below starts from nothing.
			Zero(ref ts.tp.shadow_Depth);
		// Plane.
			Plane__Check__Shadow_(Tiles, Depth, X, Y);
			Set(ref Tiles[X, Y, Depth].shadow_Depth, ts.tp.shadow_Depth);
		}
		else{
			Set(ref ts.tp.shadow_Depth, Tiles[X, Y, Depth].shadow_Depth);
		}
		Set(ref ts.tp.shadow_Float, 1f - (_element.color_Offset * ts.tp.shadow_Depth));
	}
	private void Plane__Check__Shadow_(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y){
		// Counts how many complete diamond rings of plane or direction tiles surround (X, Y), up
		// to 3. Ring i is the 4i cells at Manhattan distance i, walked in four legs of i cells.
		// For i = 2: (X,Y+2), (X+1,Y+1), (X+2,Y), (X+1,Y-1), (X,Y-2), (X-1,Y-1), (X-2,Y),
		// (X-1,Y+1). The first failing cell ends the scan, so the depth is the number of full
		// rings. The scan is skipped when shadows are off or Y is at or above horizon - 1.
		if(Global.setting.graphic.is_Shadow && Y < mag.tile.world_Size.horizon - 1){
			for(int i = 1; i <= 3; i++){
			// 1.
				for(int j = 0; j < i; j++){
					int I = X + j;	int J = Y + (i - j);
					if(!Term__Plane__Check__Shadow(Tiles, Depth, ref I, J))	return;
				}
			// 2.
				for(int j = 0; j < i; j++){
					int I = X + (i - j);	int J = Y - (j);
					if(!Term__Plane__Check__Shadow(Tiles, Depth, ref I, J))	return;
				}
			// 3.
				for(int j = 0; j < i; j++){
					int I = X - j;	int J = Y - (i - j);
					if(!Term__Plane__Check__Shadow(Tiles, Depth, ref I, J))	return;
				}
			// 4.
				for(int j = 0; j < i; j++){
					int I = X - (i - j);	int J = Y + (j);
					if(!Term__Plane__Check__Shadow(Tiles, Depth, ref I, J))	return;
				}
			// End.
				ts.tp.shadow_Depth++;
			}
		}
	}
	/// <summary>
	/// A ring cell counts only if its row is below the horizon, it is inside the container after
	/// Loop adjusts its column against the array width, and its id is any material's plane or
	/// direction piece.
	/// </summary>
	private bool Term__Plane__Check__Shadow(Tile__Manager.Tile[,,] Tiles, int Depth, ref int X, int Y){
		if(Y < mag.tile.world_Size.horizon){
			Loop(ref X, Tiles.GetLength(0));
			if(mag.tile.Inside__Container(Tiles, X, Y)){
				int Id = Tiles[X, Y, Depth].id;
				if(_term.Plane(Id) || _term.Direction(Id))	return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Maps Slope_Type to a name part; 0, or any other value, adds nothing.
	/// </summary>
	private void Plane__Set__Slope(int Slope_Type){
		if(Slope_Type == ts.tp.slope_Left)		ts._String_Add(str_Slope + str_Left);
		else if(Slope_Type == ts.tp.slope_Right)	ts._String_Add(str_Slope + str_Right);
	}
/// Slope.
	private void Slope_(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id){
		// First steps shared by slope and stair tiles: ts setup, the bottom check, then the base
		// and material name. Unlike planes, no shadow is computed and no tint is applied.
		ts.Same_Container(2);	ts.Same_Slot_Vertical();
		ts.Check_Same_Horizontal_Loop(X);
		Slope__Check(Tiles, Depth, X, Y, Id);
		Sprite_Name_(Id);
	}
	/// <summary>
	/// Runs the bottom check only for the material whose slope set contains Id.
	/// </summary>
	private void Slope__Check(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id){
		if(Term__Slope__Check__Bottom(Tiles, Depth, X, Y, Id, _Tile.id.nature.element.land.plane.grass.light, _Tile.id.nature.element.land.slope.grass.light, _Tile.id.nature.element.land.slide.grass.light, _Tile.id.nature.element.land.direction.grass.light)){
		}
		else if(Term__Slope__Check__Bottom(Tiles, Depth, X, Y, Id, _Tile.id.nature.element.land.plane.grass.dark, _Tile.id.nature.element.land.slope.grass.dark, _Tile.id.nature.element.land.slide.grass.dark, _Tile.id.nature.element.land.direction.grass.dark)){
		}
		else if(Term__Slope__Check__Bottom(Tiles, Depth, X, Y, Id, _Tile.id.nature.element.land.plane.stone, _Tile.id.nature.element.land.slope.stone, _Tile.id.nature.element.land.slide.stone, _Tile.id.nature.element.land.direction.stone)){
		}
		else if(Term__Slope__Check__Bottom(Tiles, Depth, X, Y, Id, _Tile.id.nature.element.land.plane.desert, _Tile.id.nature.element.land.slope.desert, _Tile.id.nature.element.land.slide.desert, _Tile.id.nature.element.land.direction.desert)){
		}
		else if(Term__Slope__Check__Bottom(Tiles, Depth, X, Y, Id, _Tile.id.nature.element.land.plane.snow, _Tile.id.nature.element.land.slope.snow, _Tile.id.nature.element.land.slide.snow, _Tile.id.nature.element.land.direction.snow)){
		}
		else if(Term__Slope__Check__Bottom(Tiles, Depth, X, Y, Id, _Tile.id.nature.element.land.plane.volcano, _Tile.id.nature.element.land.slope.volcano, _Tile.id.nature.element.land.slide.volcano, _Tile.id.nature.element.land.direction.volcano)){
		}
	}
	/// <summary>
	/// Sets term[y_Bottom] when the tile below supports the slope. Support is a plane or direction
	/// piece of this material read at layer d, a _1 top slide piece at Depth, or a _2 top slide
	/// piece at Depth in the left column or at X. Returns true for the matching material whether or
	/// not support was found.
	/// </summary>
	private bool Term__Slope__Check__Bottom(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id, int Plane, _Tile.Id.Nature.Element.Land.Slope_ Slope, _Tile.Id.Nature.Element.Land.Slide_ Slide, _Tile.Id.Nature.Element.Land.Direction_ Direction){
		if(_term.Slope_(Id, Slope)){
			int y__1 = Y - 1;
			if(mag.tile.Inside__World__Y(y__1)){
				// The layer is taken from the grass-light plane for every material.
				int d = _Tile.tiles[_Tile.id.nature.element.land.plane.grass.light].depth;
				int Id_1 = Tiles[X, y__1, d].id;
				if(Id_1 == Plane || _term.Direction_(Id_1, Direction))	{	ts.tp.term[ts.tp.y_Bottom] = true;	return true;	}
			// slide.inside.
				Set(ref Id_1, Tiles[X, y__1, Depth].id);
				if(Id_1 == Slide._1.inside.top.left || Id_1 == Slide._1.inside.top.right || Id_1 == Slide._1.outside.top.left || Id_1 == Slide._1.outside.top.right)	{	ts.tp.term[ts.tp.y_Bottom] = true;	return true;	}
				if(Term__Slope__Check__Bottom__Slide__2(Tiles[ts.tp.loop.x_Left._1, y__1, Depth].id, Slide))	return true;
				if(Term__Slope__Check__Bottom__Slide__2(Id_1, Slide))	return true;
			}
		// End.
			return true;
		}
		return false;
	}
	/// <summary>
	/// Returns true, and sets term[y_Bottom], for any of the four _2 top slide pieces.
	/// </summary>
	private bool Term__Slope__Check__Bottom__Slide__2(int Id, _Tile.Id.Nature.Element.Land.Slide_ Slide){
		if(Id == Slide._2.inside.top.left || Id == Slide._2.inside.top.right || Id == Slide._2.outside.top.left || Id == Slide._2.outside.top.right)	{	ts.tp.term[ts.tp.y_Bottom] = true;	return true;	}
		return false;
	}
	/// <summary>
	/// Final part of a slope name: str_Bottom when nothing supports it below, str_Top when
	/// something does; the refresh follows.
	/// </summary>
	private void Slope__Set(int Id){
		if(!ts.tp.term[ts.tp.y_Bottom])		ts._String_Add(str_Bottom);
		else								ts._String_Add(str_Top);
		ts._Sprite_Refresh();
	}
/// Slope.
	public void Slope__Left(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id){
		// Name order: base, material, stair or slope part, str_Left, then the vertical part from
		// Slope__Set. An id that is neither a left stair nor a left slope gets no stair or slope
		// part.
		Slope_(Tiles, Depth, X, Y, Id);
		if(_term._slope._stair.Left(Id))			ts._String_Add(str_Stair);
		else if(_term._slope.__slope.Left(Id))		ts._String_Add(str_Slope);
		ts._String_Add(str_Left);	Slope__Set(Id);
	}
	public void Slope__Right(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id){
		// Right-hand twin of Slope__Left.
		Slope_(Tiles, Depth, X, Y, Id);
		if(_term._slope._stair.Right(Id))			ts._String_Add(str_Stair);
		else if(_term._slope.__slope.Right(Id))		ts._String_Add(str_Slope);
		ts._String_Add(str_Right);	Slope__Set(Id);
	}
	public _Term _term = new _Term();
	/// <summary>
	/// Id predicates over the six materials. Each compares against ids in _Tile.id and keeps no
	/// state of its own, so one instance serves every call.
	/// </summary>
	public class _Term {
		public _Slope _slope = new _Slope();
		public class _Slope {
			public _Stair _stair = new _Stair();
			/// <summary>
			/// Any material's left or right stair id.
			/// </summary>
			public class _Stair {
				public bool Left(int Id){
					if(Id == _Tile.id.nature.element.land.slope.grass.light.stair.left || Id == _Tile.id.nature.element.land.slope.grass.dark.stair.left || Id == _Tile.id.nature.element.land.slope.stone.stair.left || Id == _Tile.id.nature.element.land.slope.desert.stair.left || Id == _Tile.id.nature.element.land.slope.snow.stair.left || Id == _Tile.id.nature.element.land.slope.volcano.stair.left){
						return true;
					}	return false;
				}
				public bool Right(int Id){
					if(Id == _Tile.id.nature.element.land.slope.grass.light.stair.right || Id == _Tile.id.nature.element.land.slope.grass.dark.stair.right || Id == _Tile.id.nature.element.land.slope.stone.stair.right || Id == _Tile.id.nature.element.land.slope.desert.stair.right || Id == _Tile.id.nature.element.land.slope.snow.stair.right || Id == _Tile.id.nature.element.land.slope.volcano.stair.right){
						return true;
					}	return false;
				}
			}
			public __Slope __slope = new __Slope();
			/// <summary>
			/// Any material's left or right slope id.
			/// </summary>
			public class __Slope {
				public bool Left(int Id){
					if(Id == _Tile.id.nature.element.land.slope.grass.light.slope.left || Id == _Tile.id.nature.element.land.slope.grass.dark.slope.left || Id == _Tile.id.nature.element.land.slope.stone.slope.left || Id == _Tile.id.nature.element.land.slope.desert.slope.left || Id == _Tile.id.nature.element.land.slope.snow.slope.left || Id == _Tile.id.nature.element.land.slope.volcano.slope.left){
						return true;
					}	return false;
				}
				public bool Right(int Id){
					if(Id == _Tile.id.nature.element.land.slope.grass.light.slope.right || Id == _Tile.id.nature.element.land.slope.grass.dark.slope.right || Id == _Tile.id.nature.element.land.slope.stone.slope.right || Id == _Tile.id.nature.element.land.slope.desert.slope.right || Id == _Tile.id.nature.element.land.slope.snow.slope.right || Id == _Tile.id.nature.element.land.slope.volcano.slope.right){
						return true;
					}	return false;
				}
			}
			public bool Left(int Id){
				if(_stair.Left(Id) || __slope.Left(Id)){
					return true;
				}	return false;
			}
			public bool Right(int Id){
				if(_stair.Right(Id) || __slope.Right(Id)){
					return true;
				}	return false;
			}
		}
		public _Direction _direction = new _Direction();
		public class _Direction {
			/// <summary>
			/// Only the bottom direction piece of each material.
			/// </summary>
			public bool Bottom(int Id){
				if(Id == _Tile.id.nature.element.land.direction.grass.light.bottom || Id == _Tile.id.nature.element.land.direction.grass.dark.bottom || Id == _Tile.id.nature.element.land.direction.stone.bottom || Id == _Tile.id.nature.element.land.direction.desert.bottom || Id == _Tile.id.nature.element.land.direction.snow.bottom || Id == _Tile.id.nature.element.land.direction.volcano.bottom){
					return true;
				}	return false;
			}
		}
		/// <summary>
		/// Each material predicate accepts its plane id, its four slope and stair ids and its three
		/// direction ids. Slide ids are not included.
		/// </summary>
		public bool Grass__Light(int Id){
			if(
				Id == _Tile.id.nature.element.land.plane.grass.light ||
				Slope_(Id, _Tile.id.nature.element.land.slope.grass.light) ||
				Direction_(Id, _Tile.id.nature.element.land.direction.grass.light)
			){
				return true;
			}
			return false;
		}
		public bool Grass__Dark(int Id){
			if(
				Id == _Tile.id.nature.element.land.plane.grass.dark ||
				Slope_(Id, _Tile.id.nature.element.land.slope.grass.dark) ||
				Direction_(Id, _Tile.id.nature.element.land.direction.grass.dark)
			){
				return true;
			}
			return false;
		}
		public bool Stone(int Id){
			if(
				Id == _Tile.id.nature.element.land.plane.stone ||
				Slope_(Id, _Tile.id.nature.element.land.slope.stone) ||
				Direction_(Id, _Tile.id.nature.element.land.direction.stone)
			){
				return true;
			}
			return false;
		}
		public bool Desert(int Id){
			if(
				Id == _Tile.id.nature.element.land.plane.desert ||
				Slope_(Id, _Tile.id.nature.element.land.slope.desert) ||
				Direction_(Id, _Tile.id.nature.element.land.direction.desert)
			){
				return true;
			}
			return false;
		}
		public bool Snow(int Id){
			if(
				Id == _Tile.id.nature.element.land.plane.snow ||
				Slope_(Id, _Tile.id.nature.element.land.slope.snow) ||
				Direction_(Id, _Tile.id.nature.element.land.direction.snow)
			){
				return true;
			}
			return false;
		}
		public bool Volcano(int Id){
			if(
				Id == _Tile.id.nature.element.land.plane.volcano ||
				Slope_(Id, _Tile.id.nature.element.land.slope.volcano) ||
				Direction_(Id, _Tile.id.nature.element.land.direction.volcano)
			){
				return true;
			}
			return false;
		}
		/// <summary>
		/// Plane ids of all six materials; the shadow ring test uses this.
		/// </summary>
		public bool Plane(int Id){
			if(
				Id == _Tile.id.nature.element.land.plane.grass.light ||	
				Id == _Tile.id.nature.element.land.plane.grass.dark ||	
				Id == _Tile.id.nature.element.land.plane.stone ||	
				Id == _Tile.id.nature.element.land.plane.desert ||	
				Id == _Tile.id.nature.element.land.plane.snow ||	
				Id == _Tile.id.nature.element.land.plane.volcano
			){
				return true;
			}	return false;
		}
		public bool Slope(int Id){
			if(
				_slope.Left(Id) ||
				_slope.Right(Id)
			){
				return true;
			}	return false;
		}
		/// <summary>
		/// Any of the four stair and slope ids of one material.
		/// </summary>
		public bool Slope_(int Id, _Tile.Id.Nature.Element.Land.Slope_ Slope_){
			if(
				Id == Slope_.stair.left || Id == Slope_.stair.right || Id == Slope_.slope.left || Id == Slope_.slope.right
			){
				return true;
			}	return false;
		}
		/// <summary>
		/// Any direction piece of any material; the shadow ring test also uses this.
		/// </summary>
		public bool Direction(int Id){
			if(
				Direction_(Id, _Tile.id.nature.element.land.direction.grass.light) ||
				Direction_(Id, _Tile.id.nature.element.land.direction.grass.dark) ||
				Direction_(Id, _Tile.id.nature.element.land.direction.stone) ||
				Direction_(Id, _Tile.id.nature.element.land.direction.desert) ||
				Direction_(Id, _Tile.id.nature.element.land.direction.snow) ||
				Direction_(Id, _Tile.id.nature.element.land.direction.volcano)
			){
				return true;
			}	return false;
		}
		/// <summary>
		/// The left, right or bottom direction piece of one material.
		/// </summary>
		public bool Direction_(int Id, _Tile.Id.Nature.Element.Land.Direction_ Direction__){
			if(
				Id == Direction__.left || Id == Direction__.right || Id == Direction__.bottom
			){
				return true;
			}	return false;
		}
	}
/// Bottom.
	public void Direction__Bottom(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id, bool Is_Animation){
		// Draws bottom direction pieces: ts setup, a check of what lies above, shadow, then base,
		// material, str_Direction + str_Bottom and a vertical part. The vertical part is
		// str_Bottom when something connects above and str_Top otherwise. Only the material whose
		// direction.bottom equals Id runs the check.
		ts.Same_Container(2);	ts.Same_Slot_Vertical();
		ts.Check_Same_Horizontal_Loop(X);
		if(Term__Direction__Bottom__Check__Top(Tiles, Depth, X, Y, Id, _Tile.id.nature.element.land.plane.grass.light, _Tile.id.nature.element.land.slope.grass.light, _Tile.id.nature.element.land.slide.grass.light, _Tile.id.nature.element.land.direction.grass.light)){
		}
		else if(Term__Direction__Bottom__Check__Top(Tiles, Depth, X, Y, Id, _Tile.id.nature.element.land.plane.grass.dark, _Tile.id.nature.element.land.slope.grass.dark, _Tile.id.nature.element.land.slide.grass.dark, _Tile.id.nature.element.land.direction.grass.dark)){
		}
		else if(Term__Direction__Bottom__Check__Top(Tiles, Depth, X, Y, Id, _Tile.id.nature.element.land.plane.stone, _Tile.id.nature.element.land.slope.stone, _Tile.id.nature.element.land.slide.stone, _Tile.id.nature.element.land.direction.stone)){
		}
		else if(Term__Direction__Bottom__Check__Top(Tiles, Depth, X, Y, Id, _Tile.id.nature.element.land.plane.desert, _Tile.id.nature.element.land.slope.desert, _Tile.id.nature.element.land.slide.desert, _Tile.id.nature.element.land.direction.desert)){
		}
		else if(Term__Direction__Bottom__Check__Top(Tiles, Depth, X, Y, Id, _Tile.id.nature.element.land.plane.snow, _Tile.id.nature.element.land.slope.snow, _Tile.id.nature.element.land.slide.snow, _Tile.id.nature.element.land.direction.snow)){
		}
		else if(Term__Direction__Bottom__Check__Top(Tiles, Depth, X, Y, Id, _Tile.id.nature.element.land.plane.volcano, _Tile.id.nature.element.land.slope.volcano, _Tile.id.nature.element.land.slide.volcano, _Tile.id.nature.element.land.direction.volcano)){
		}
		Plane__Check__Shadow(Tiles, Depth, X, Y, Is_Animation);
		Sprite_Name_(Id);	ts._String_Add(str_Direction + str_Bottom);
		if(ts.tp.term[ts.tp.y_Top])	ts._String_Add(str_Bottom);
		else						ts._String_Add(str_Top);
		ts._Sprite_Refresh();	ts._Sprite_Color(ts.tp.shadow_Float);
	}
	private bool Term__Direction__Bottom__Check__Top(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id, int Plane, _Tile.Id.Nature.Element.Land.Slope_ Slope, _Tile.Id.Nature.Element.Land.Slide_ Slide, _Tile.Id.Nature.Element.Land.Direction_ Direction){
		// Sets term[y_Top] when, at Y+1, the tile is a plane or direction piece of this material
		// at Depth, one of its slopes or stairs at layer d, or a _1 bottom slide piece at d.
		// Failing those, a _2 bottom slide piece at Y+2, in the left column or at X, also counts.
		// Returns true for the matching material in every case.
		if(Id == Direction.bottom){
			int d = _Tile.tiles[Slope.stair.left].depth;
			int y_1 = Y + 1;
			if(mag.tile.Inside__World__Y(y_1)){
			// 둘레.
				int Id_1 = Tiles[X, y_1, Depth].id;
				if(Id_1 == Plane || _term.Direction_(Id_1, Direction))	{	ts.tp.term[ts.tp.y_Top] = true;	return true;	}
			// 밀착.
				Set(ref Id_1, Tiles[X, y_1, d].id);
				if(_term.Slope_(Id_1, Slope))	{	ts.tp.term[ts.tp.y_Top] = true;	return true;	}
			// slide.inside.
				if(Id_1 == Slide._1.inside.bottom.left || Id_1 == Slide._1.inside.bottom.right || Id_1 == Slide._1.outside.bottom.left || Id_1 == Slide._1.outside.bottom.right)
				{	ts.tp.term[ts.tp.y_Top] = true;	return true;	}
			}
		// 밀착.
			y_1 = Y + 2;
			// Reached only when nothing at Y+1 matched, because each hit there returns.
			if(mag.tile.Inside__World__Y(y_1)){
			// slide.inside.
				if(Term__Direction__Bottom__Check__Top__Slide__2(Tiles[ts.tp.loop.x_Left._1, y_1, d].id, Slide))	return true;
				if(Term__Direction__Bottom__Check__Top__Slide__2(Tiles[X, y_1, d].id, Slide))	return true;
			}
		// End.
			return true;
		}
		return false;
	}
	/// <summary>
	/// Returns true, and sets term[y_Top], for any of the four _2 bottom slide pieces.
	/// </summary>
	private bool Term__Direction__Bottom__Check__Top__Slide__2(int Id, _Tile.Id.Nature.Element.Land.Slide_ Slide){
		if(
			Id == Slide._2.inside.bottom.left || Id == Slide._2.inside.bottom.right || Id == Slide._2.outside.bottom.left || Id == Slide._2.outside.bottom.right
		){	ts.tp.term[ts.tp.y_Top] = true;	return true;	}
		return false;
	}
}
