/*
 * Picks, names and tints the sprite layers for kitchen furniture tiles: cookers, bottom and top
 * cupboards, refrigerators, microwave ovens, brooms and bins. _Set is the entry point. It tests
 * the id against each furniture id set in turn and hands off to one renderer, which writes layer
 * names, animation frames and colours into the shared scratch state of the Tile_Sprite__Manager
 * held in ts. Cookers and bottom cupboards first read neighbouring columns of the tile grid and
 * raise left or right flags in that state. The *__Slot methods build the same layers without a
 * grid, and the public Term__ predicates let other code classify ids.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using static MyExtension;

public class Tile_Sprite__Home__Kitchen : MyBehaviour
{
	/// <summary>
	/// Read only for the world width, which Loop uses to bound the column indices in the
	/// bottom-cupboard neighbour checks.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// Shared sprite manager. Each renderer writes into its tp fields (sprite_Names, sprites, term,
	/// loop, step, _color) and calls its layer helpers, and the setup calls (Same_Container,
	/// Same_Slot_Horizontal, Check_Same_*_Loop) leave state that later steps read.
	/// </summary>
	public Tile_Sprite__Manager ts;

	/// <summary>
	/// One holder per furniture kind for the sprite base-name strings, which the renderers combine
	/// with the inherited str_ suffixes to form layer names.
	/// </summary>
	public Tile_Sprite__Home__Kitchen._Cooker _cooker = new Tile_Sprite__Home__Kitchen._Cooker();
	public Tile_Sprite__Home__Kitchen._Cupboard _cupboard = new Tile_Sprite__Home__Kitchen._Cupboard();
	public Tile_Sprite__Home__Kitchen._Refrigerator _refrigerator = new Tile_Sprite__Home__Kitchen._Refrigerator();
	public Tile_Sprite__Home__Kitchen._Microwave_Oven _microwave_Oven = new Tile_Sprite__Home__Kitchen._Microwave_Oven();
	public Tile_Sprite__Home__Kitchen._Broom _broom = new Tile_Sprite__Home__Kitchen._Broom();
	public Tile_Sprite__Home__Kitchen._Bin _bin = new Tile_Sprite__Home__Kitchen._Bin();

	public void _Set(Tile__Manager.Tile[/**/,/**/,/**/] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// The first matching test wins, so the order of these tests decides the outcome. An id
		// that matches none falls to _Sprite_Refresh(0, 0), and that includes the hard brooms,
		// which Term__Broom__Sprite does not cover. Tiles is indexed [x, y, depth].
		if (Term__Cooker(Id)) { Cooker(Tiles, Depth, X, Y, I, J, Id); }
		else if (Term__Cupboard__Bottom__Single(Id)) { Cupboard__Bottom__Single(Tiles, Depth, X, Y, I, J, Id); }
		else if (Term__Cupboard__Bottom__Double(Id)) { Cupboard__Bottom__Double(Tiles, Depth, X, Y, I, J, Id); }
		else if (Term__Refrigerator(Id)) { Refrigerator(Id); }
		else if (Term__Microwave_Oven(Id)) { Microwave_Oven(Tiles, Depth, X, Y, I, J, Id); }
		else if (Term__Broom__Sprite(Id)) { Broom(Id); }
		else if (Term_Bin(Id)) { Bin(Id); }
		else if (Term__Cupboard__Top(Id)) { Cupboard__Top(Id); }
		else { ts._Sprite_Refresh(0, 0); }
	}

	public bool Term__Cooker(int Id)
	{
		// Kettle and pan are the bounds of the Inside_Equal test. Cooker__Set also names pot and
		// wok, so those reach Cooker from _Set only if their ids pass this same test.
		if (Inside_Equal(Id, _Tile.id.home.kitchen.cooker.kettle, _Tile.id.home.kitchen.cooker.pan)) { return true; }

		return false;
	}

	/// <summary>
	/// Grid-based cooker render. It sets up a two-part horizontal container and flags the left or
	/// right side when that neighbouring column also holds a cooker id. It then picks the animation
	/// step from the tile's toggle state and builds the layers through Cooker__Set.
	/// </summary>
	private void Cooker(Tile__Manager.Tile[/**/,/**/,/**/] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		ts.Same_Container(2);
		ts.Same_Slot_Horizontal();
		// The next two lines read the neighbour columns from ts.tp.loop.x_Left._1 and x_Right._1
		// after this call.
		ts.Check_Same_Horizontal_Loop(X);
		if (Inside_Equal(Tiles[ts.tp.loop.x_Left._1, Y, Depth].id, _Tile.id.home.kitchen.cooker.kettle, _Tile.id.home.kitchen.cooker.pan)) { True(ref ts.tp.term[ts.tp.x_Left]); }
		if (Inside_Equal(Tiles[ts.tp.loop.x_Right._1, Y, Depth].id, _Tile.id.home.kitchen.cooker.kettle, _Tile.id.home.kitchen.cooker.pan)) { True(ref ts.tp.term[ts.tp.x_Right]); }

		// Toggle state 0 uses step 0. Any other state takes the gear animation type's step, which
		// only the fire layer uses.
		if (Tiles[X, Y, Depth].toggle.state == 0) { Zero(ref ts.tp.step); }
		else { Set(ref ts.tp.step, ts.animation.types[ts.animation._id.gear].step); }

		Cooker__Set(Id, Tiles[X, Y, Depth].toggle.state, ts.tp.step);
	}

	/// <summary>
	/// Slot variant with no grid, so no neighbour flags are raised. The cooker is drawn as toggle
	/// state 1 at step 1, which gives a light blue button and a blue-suffixed fire.
	/// </summary>
	public void Cooker__Slot(int Id)
	{
		ts.Same_Container(2);
		ts.Same_Slot_Horizontal();
		Cooker__Set(Id, 1, 1);
	}

	/// <summary>
	/// Builds four layers in the order stove (0), button (1), fire (2) and cookware (3).
	/// Toggle_State 0, 1 or 2 picks the button colour and the fire suffix. Animation_Step only
	/// reaches the fire layer; every other layer is refreshed at frame 0.
	/// </summary>
	private void Cooker__Set(int Id, int Toggle_State, int Animation_Step)
	{
		// The base name is empty because each layer name is then set whole by _Set_Sprite_Name
		// rather than extended with _String_Add.
		ts.Tile_Reset_Multi(Id, 4, string.Empty, false);

		int a = 0;

		ts._Set_Sprite_Name(_cooker.sprite_Name.stove, a); a++;
		ts._Set_Sprite_Name(_cooker.sprite_Name.button, a); a++;
		ts._Set_Sprite_Name(_cooker.sprite_Name.fire, a); a++;
		// Layer 3 takes the cookware name matching the exact id. An id that is none of these four
		// never gets a name set on layer 3 here.
		if (Id == _Tile.id.home.kitchen.cooker.kettle) { ts._Set_Sprite_Name(_cooker.sprite_Name.kettle, a); }
		else if (Id == _Tile.id.home.kitchen.cooker.pot) { ts._Set_Sprite_Name(_cooker.sprite_Name.pot, a); }
		else if (Id == _Tile.id.home.kitchen.cooker.wok) { ts._Set_Sprite_Name(_cooker.sprite_Name.wok, a); }
		else if (Id == _Tile.id.home.kitchen.cooker.pan) { ts._Set_Sprite_Name(_cooker.sprite_Name.pan, a); }
		// The cookware layer is refreshed and tinted first, while a is 3. a is then zeroed to walk
		// layers 0 to 2.
		Sprite_Refresh(ref ts.tp.sprites[a], ts.tp.sprite_Names[a], 0); ts._Sprite_Color(_Palette.white, a);
		// Only the stove name is passed by ref to Direction_Horizontal, and this happens before
		// that layer's refresh on the next line.
		Zero(ref a); ts.name.Direction_Horizontal(ref ts.tp.sprite_Names[a]);
		Sprite_Refresh(ref ts.tp.sprites[a], ts.tp.sprite_Names[a], 0); ts._Sprite_Color(_Palette.white, a); a++;
		// Button colour by state: 0 is red, 1 is light blue and 2 is orange. Any other state
		// leaves ts.tp._color at whatever it last held.
		if (Toggle_State == 0) { Set(ref ts.tp._color, _Palette._red._3); }
		else if (Toggle_State == 1) { Set(ref ts.tp._color, _Palette._blue.light); }
		else if (Toggle_State == 2) { Set(ref ts.tp._color, _Palette._orange.b._3); }
		Sprite_Refresh(ref ts.tp.sprites[a], ts.tp.sprite_Names[a], 0); ts._Sprite_Color(ts.tp._color, a); a++;
		// The fire name gets the blue suffix in state 1 and the yellow one in state 2, and stays
		// plain in state 0. For example, a cooker in toggle state 2 gets an orange button and a
		// yellow-suffixed fire refreshed at the gear step.
		if (Toggle_State == 1) { ts.tp.sprite_Names[a] += str_Blue; }
		else if (Toggle_State == 2) { ts.tp.sprite_Names[a] += str_Yellow; }
		Sprite_Refresh(ref ts.tp.sprites[a], ts.tp.sprite_Names[a], Animation_Step); ts._Sprite_Color(_Palette.white, a);
	}

	/// <summary>
	/// Passes a two-colour pair to _Sprite_Color at index 0, chosen by colour family. The family
	/// tests also match toilet cupboard ids, so this covers those too. An id in no family makes no
	/// colour call.
	/// </summary>
	public void Cupboard__Color(int Id)
	{
		if (Term__Cupboard__Color__White(Id)) { ts._Sprite_Color(_Palette.white, _Palette._grey._30, 0); }
		else if (Term__Cupboard__Color__Red(Id)) { ts._Sprite_Color(_Palette._red._2_5, _Palette._red._3_5, 0); }
		else if (Term__Cupboard__Color__Green_A(Id)) { ts._Sprite_Color(_Palette._green.a._3, _Palette._green.a._4, 0); }
		else if (Term__Cupboard__Color__Greenblue(Id)) { ts._Sprite_Color(_Palette._greenblue._2, _Palette._greenblue._3_5, 0); }
		else if (Term__Cupboard__Color__Blue_A(Id)) { ts._Sprite_Color(_Palette._blue.a._3, _Palette._blue.a._4, 0); }
		else if (Term__Cupboard__Color__Purple_B(Id)) { ts._Sprite_Color(_Palette._purple.b._1_5, _Palette._purple.b._2_25, 0); }
		else if (Term__Cupboard__Color__Pink_A(Id)) { ts._Sprite_Color(_Palette._pink.a._1, _Palette._pink.a._2, 0); }
		else if (Term__Cupboard__Color__Brown_A(Id)) { ts._Sprite_Color(_Palette._brown.a._1, _Palette._brown.a._2, 0); }
		else if (Term__Cupboard__Color__Brown_B(Id)) { ts._Sprite_Color(_Palette._brown.b._1_5, _Palette._brown.b._2_5, 0); }
	}

	public bool Term__Cupboard(int Id) { if (Term__Cupboard__Bottom(Id) || Term__Cupboard__Top(Id)) { return true; } return false; }

	/// <summary>
	/// Each of these family tests matches one colour across six groups: kitchen bottom single and
	/// double (the black variants), kitchen top single and double, and toilet single and double.
	/// </summary>
	private bool Term__Cupboard__Color__White(int Id) { if (Id == _Tile.id.home.kitchen.cupboard_Bottom.single.white.black || Id == _Tile.id.home.kitchen.cupboard_Bottom._double.white.black || Id == _Tile.id.home.kitchen.cupboard_Top.single.white || Id == _Tile.id.home.kitchen.cupboard_Top._double.white || Id == _Tile.id.home.toilet.cupboard.single.white || Id == _Tile.id.home.toilet.cupboard._double.white) { return true; } return false; }
	private bool Term__Cupboard__Color__Red(int Id) { if (Id == _Tile.id.home.kitchen.cupboard_Bottom.single.red.black || Id == _Tile.id.home.kitchen.cupboard_Bottom._double.red.black || Id == _Tile.id.home.kitchen.cupboard_Top.single.red || Id == _Tile.id.home.kitchen.cupboard_Top._double.red || Id == _Tile.id.home.toilet.cupboard.single.red || Id == _Tile.id.home.toilet.cupboard._double.red) { return true; } return false; }
	private bool Term__Cupboard__Color__Green_A(int Id) { if (Id == _Tile.id.home.kitchen.cupboard_Bottom.single.green_A.black || Id == _Tile.id.home.kitchen.cupboard_Bottom._double.green_A.black || Id == _Tile.id.home.kitchen.cupboard_Top.single.green_A || Id == _Tile.id.home.kitchen.cupboard_Top._double.green_A || Id == _Tile.id.home.toilet.cupboard.single.green_A || Id == _Tile.id.home.toilet.cupboard._double.green_A) { return true; } return false; }
	private bool Term__Cupboard__Color__Greenblue(int Id) { if (Id == _Tile.id.home.kitchen.cupboard_Bottom.single.greenblue.black || Id == _Tile.id.home.kitchen.cupboard_Bottom._double.greenblue.black || Id == _Tile.id.home.kitchen.cupboard_Top.single.greenblue || Id == _Tile.id.home.kitchen.cupboard_Top._double.greenblue || Id == _Tile.id.home.toilet.cupboard.single.greenblue || Id == _Tile.id.home.toilet.cupboard._double.greenblue) { return true; } return false; }
	private bool Term__Cupboard__Color__Blue_A(int Id) { if (Id == _Tile.id.home.kitchen.cupboard_Bottom.single.blue_A.black || Id == _Tile.id.home.kitchen.cupboard_Bottom._double.blue_A.black || Id == _Tile.id.home.kitchen.cupboard_Top.single.blue_A || Id == _Tile.id.home.kitchen.cupboard_Top._double.blue_A || Id == _Tile.id.home.toilet.cupboard.single.blue_A || Id == _Tile.id.home.toilet.cupboard._double.blue_A) { return true; } return false; }
	private bool Term__Cupboard__Color__Purple_B(int Id) { if (Id == _Tile.id.home.kitchen.cupboard_Bottom.single.purple_B.black || Id == _Tile.id.home.kitchen.cupboard_Bottom._double.purple_B.black || Id == _Tile.id.home.kitchen.cupboard_Top.single.purple_B || Id == _Tile.id.home.kitchen.cupboard_Top._double.purple_B || Id == _Tile.id.home.toilet.cupboard.single.purple_B || Id == _Tile.id.home.toilet.cupboard._double.purple_B) { return true; } return false; }
	private bool Term__Cupboard__Color__Pink_A(int Id) { if (Id == _Tile.id.home.kitchen.cupboard_Bottom.single.pink_A.black || Id == _Tile.id.home.kitchen.cupboard_Bottom._double.pink_A.black || Id == _Tile.id.home.kitchen.cupboard_Top.single.pink_A || Id == _Tile.id.home.kitchen.cupboard_Top._double.pink_A || Id == _Tile.id.home.toilet.cupboard.single.pink_A || Id == _Tile.id.home.toilet.cupboard._double.pink_A) { return true; } return false; }
	private bool Term__Cupboard__Color__Brown_A(int Id) { if (Id == _Tile.id.home.kitchen.cupboard_Bottom.single.brown_A.black || Id == _Tile.id.home.kitchen.cupboard_Bottom._double.brown_A.black || Id == _Tile.id.home.kitchen.cupboard_Top.single.brown_A || Id == _Tile.id.home.kitchen.cupboard_Top._double.brown_A || Id == _Tile.id.home.toilet.cupboard.single.brown_A || Id == _Tile.id.home.toilet.cupboard._double.brown_A) { return true; } return false; }
	private bool Term__Cupboard__Color__Brown_B(int Id) { if (Id == _Tile.id.home.kitchen.cupboard_Bottom.single.brown_B.black || Id == _Tile.id.home.kitchen.cupboard_Bottom._double.brown_B.black || Id == _Tile.id.home.kitchen.cupboard_Top.single.brown_B || Id == _Tile.id.home.kitchen.cupboard_Top._double.brown_B || Id == _Tile.id.home.toilet.cupboard.single.brown_B || Id == _Tile.id.home.toilet.cupboard._double.brown_B) { return true; } return false; }

	public bool Term__Cupboard__Bottom(int Id) { if (Term__Cupboard__Bottom__Single(Id) || Term__Cupboard__Bottom__Double(Id)) { return true; } return false; }
	/// <summary>
	/// Single bottom cupboards are the ids that pass Inside_Equal between white.black and
	/// brown_B.black.
	/// </summary>
	public bool Term__Cupboard__Bottom__Single(int Id) { if (Inside_Equal(Id, _Tile.id.home.kitchen.cupboard_Bottom.single.white.black, _Tile.id.home.kitchen.cupboard_Bottom.single.brown_B.black)) { return true; } return false; }
	/// <summary>
	/// Neighbour rules for a single-width bottom cupboard. The left flag is raised by a single in
	/// the x_Left._1 column or by a double two columns left. The right flag is raised by either
	/// kind in the x_Right._1 column.
	/// </summary>
	private void Cupboard__Bottom__Single(Tile__Manager.Tile[/**/,/**/,/**/] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		ts.Same_Container(2);
		ts.Same_Slot_Horizontal();
		ts.Check_Same_Left_Loop(X);

		// _ and a are reused as the scratch column and id for each neighbour read below.
		int _ = ts.tp.loop.x_Left._1;

		int a = Tiles[_, Y, Depth].id;

		if (Term__Cupboard__Bottom__Single(a)) { True(ref ts.tp.term[ts.tp.x_Left]); }

		// Two columns left is passed through Loop with the world width before it indexes the grid.
		// The result stays in ts.tp.loop.x_Left._2.
		Set(ref ts.tp.loop.x_Left._2, X - 2); Loop(ref ts.tp.loop.x_Left._2, mag.tile.world_Size.width);

		Set(ref _, ts.tp.loop.x_Left._2); Set(ref a, Tiles[_, Y, Depth].id);

		// Only a double at this farther column raises the left flag here; a single there does not.
		if (Term__Cupboard__Bottom__Double(a)) { True(ref ts.tp.term[ts.tp.x_Left]); }

		// Check_Same_Right_Loop runs only after both left reads, and its x_Right._1 result is read
		// next.
		ts.Check_Same_Right_Loop(X);

		Set(ref _, ts.tp.loop.x_Right._1); Set(ref a, Tiles[_, Y, Depth].id);

		if (Term__Cupboard__Bottom__Single(a) || Term__Cupboard__Bottom__Double(a)) { True(ref ts.tp.term[ts.tp.x_Right]); }

		Cupboard__Bottom__Single__Set(Id);
	}

	/// <summary>
	/// Slot variant: same container setup, but no grid and no neighbour flags.
	/// </summary>
	public void Cupboard__Bottom__Single__Slot(int Id) {ts.Same_Container(2); ts.Same_Slot_Horizontal(); Cupboard__Bottom__Single__Set(Id); }

	private void Cupboard__Bottom__Single__Set(int Id)
	{
		// Three layers on the base name bottom+Single. The suffixes make them bottom back (0),
		// bottom front (1) and top (2).
		ts.Tile_Reset_Multi(Id, 3, _cupboard.sprite_Name.bottom + str_Single, false);

		int a = 0;

		ts._String_Add(str_Bottom + str_Back, a); a++;
		ts._String_Add(str_Bottom + str_Front, a); a++;
		ts._String_Add(str_Top, a);
		// Only the top layer name (a is 2) gets the horizontal direction adjustment. It must come
		// before _Sprites_Refresh so the refresh uses the adjusted name.
		ts.name.Direction_Horizontal(ref ts.tp.sprite_Names[a]);
		ts._Sprites_Refresh(0);

		// Family colours go on from index 0, and then the top layer is set to grey 85 last, so
		// that grey is what it ends with in this method.
		Cupboard__Color(Id);
		ts._Sprite_Color(_Palette._grey._85, a);
	}

	public bool Term__Cupboard__Bottom__Double(int Id) { if (Inside_Equal(Id, _Tile.id.home.kitchen.cupboard_Bottom._double.white.black, _Tile.id.home.kitchen.cupboard_Bottom._double.brown_B.black)) { return true; } return false; }
	/// <summary>
	/// Double-width bottom cupboard. The left checks match the single case, but on the right it
	/// looks two columns over for either kind instead of at the adjacent column.
	/// </summary>
	private void Cupboard__Bottom__Double(Tile__Manager.Tile[/**/,/**/,/**/] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		ts.Same_Container(2);
		ts.Same_Slot_Horizontal();
		ts.Check_Same_Left_Loop(X);

		int _ = ts.tp.loop.x_Left._1;

		int a = Tiles[_, Y, Depth].id;

		if (Term__Cupboard__Bottom__Single(a)) { True(ref ts.tp.term[ts.tp.x_Left]); }

		Set(ref ts.tp.loop.x_Left._2, X - 2); Loop(ref ts.tp.loop.x_Left._2, mag.tile.world_Size.width);

		Set(ref _, ts.tp.loop.x_Left._2); Set(ref a, Tiles[_, Y, Depth].id);

		if (Term__Cupboard__Bottom__Double(a)) { True(ref ts.tp.term[ts.tp.x_Left]); }

		// X+2 is passed through Loop with the world width and kept in ts.tp.loop.x_Right._2.
		Set(ref ts.tp.loop.x_Right._2, X + 2); Loop(ref ts.tp.loop.x_Right._2, mag.tile.world_Size.width);

		Set(ref _, ts.tp.loop.x_Right._2); Set(ref a, Tiles[_, Y, Depth].id);

		if (Term__Cupboard__Bottom__Single(a) || Term__Cupboard__Bottom__Double(a)) { True(ref ts.tp.term[ts.tp.x_Right]); }

		Cupboard__Bottom__Double__Set(Id);
	}

	public void Cupboard__Bottom__Double__Slot(int Id) {ts.Same_Container(2); ts.Same_Slot_Horizontal(); Cupboard__Bottom__Double__Set(Id); }

	private void Cupboard__Bottom__Double__Set(int Id)
	{
		// The same three layers as the single build, on the base name bottom+Double.
		ts.Tile_Reset_Multi(Id, 3, _cupboard.sprite_Name.bottom + str_Double, false);

		int a = 0;

		ts._String_Add(str_Bottom + str_Back, a); a++;
		ts._String_Add(str_Bottom + str_Front, a); a++;
		ts._String_Add(str_Top, a);
		ts.name.Direction_Horizontal(ref ts.tp.sprite_Names[a]);
		ts._Sprites_Refresh(0);

		Cupboard__Color(Id);
		ts._Sprite_Color(_Palette._grey._85, a);
	}

	public bool Term__Cupboard__Top(int Id) { if (Term__Cupboard__Top__Single(Id) || Term__Cupboard__Top__Double(Id)) { return true; } return false; }
	private bool Term__Cupboard__Top__Single(int Id) { if (Inside_Equal(Id, _Tile.id.home.kitchen.cupboard_Top.single.white, _Tile.id.home.kitchen.cupboard_Top.single.brown_B)) { return true; } return false; }
	private bool Term__Cupboard__Top__Double(int Id) { if (Inside_Equal(Id, _Tile.id.home.kitchen.cupboard_Top._double.white, _Tile.id.home.kitchen.cupboard_Top._double.brown_B)) { return true; } return false; }
	/// <summary>
	/// Two layers on the top+Single or top+Double base name at frame 0, then tinted by colour
	/// family, with no neighbour checks. An id that is neither skips the sprite step but still goes
	/// through Cupboard__Color.
	/// </summary>
	public void Cupboard__Top(int Id)
	{
		if (Term__Cupboard__Top__Single(Id)) { ts.Sprite_Multi(Id, 2, _cupboard.sprite_Name.top + str_Single, 0); }
		else if (Term__Cupboard__Top__Double(Id)) { ts.Sprite_Multi(Id, 2, _cupboard.sprite_Name.top + str_Double, 0); }

		Cupboard__Color(Id);
	}

	public bool Term__Refrigerator(int Id) { if (Inside_Equal(Id, _Tile.id.home.kitchen.refrigerator.white, _Tile.id.home.kitchen.refrigerator.blue_B)) { return true; } return false; }

	public void Refrigerator(int Id)
	{
		// Three layers on the refrigerator base name: bottom (0), top back (1) and top front (2).
		ts.Tile_Reset_Multi(Id, 3, _refrigerator.sprite_Name, false);

		int a = 0;

		ts._String_Add(str_Bottom, a); a++;
		ts._String_Add(str_Top + str_Back, a); a++;
		ts._String_Add(str_Top + str_Front, a); a++;
		ts._Sprites_Refresh(0);

		// a was left at 3 by the name pass and is reset here. Layer 0 is always grey 85, and the
		// pair chosen by exact id is passed from layer 1.
		Zero(ref a); ts._Sprite_Color(_Palette._grey._85, a); a++;
		if (Id == _Tile.id.home.kitchen.refrigerator.white) { ts._Sprite_Color(_Palette._grey._15, _Palette.white, a); }
		else if (Id == _Tile.id.home.kitchen.refrigerator.grey) { ts._Sprite_Color(_Palette._grey._50, _Palette._grey._35, a); }
		else if (Id == _Tile.id.home.kitchen.refrigerator.black) { ts._Sprite_Color(_Palette._grey._85, _Palette._grey._75, a); }
		else if (Id == _Tile.id.home.kitchen.refrigerator.red) { ts._Sprite_Color(_Palette._red._2_5, _Palette._red._2, a); }
		else if (Id == _Tile.id.home.kitchen.refrigerator.greenblue) { ts._Sprite_Color(_Palette._greenblue._2_5, _Palette._greenblue._1_5, a); }
		else if (Id == _Tile.id.home.kitchen.refrigerator.blue_B) { ts._Sprite_Color(_Palette._blue.b._2_5, _Palette._blue.b._1_75, a); }
	}

	public bool Term__Microwave_Oven(int Id) { if (Inside_Equal(Id, _Tile.id.home.kitchen.microwave_Oven.white, _Tile.id.home.kitchen.microwave_Oven.red)) { return true; } return false; }
	/// <summary>
	/// Single layer with no reset call: base name plus a white or red suffix, refreshed at
	/// toggle.state + 1. So state 0 shows frame 1, and frame 0 is never chosen here.
	/// </summary>
	private void Microwave_Oven(Tile__Manager.Tile[/**/,/**/,/**/] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		ts._Set_Sprite_Name(_microwave_Oven.sprite_Name, 0);

		if (Id == _Tile.id.home.kitchen.microwave_Oven.white) { ts._String_Add(str_White, 0); }
		else if (Id == _Tile.id.home.kitchen.microwave_Oven.red) { ts._String_Add(str_Red, 0); }

		ts._Sprite_Refresh(Tiles[X, Y, Depth].toggle.state + 1, 0);
	}

	/// <summary>
	/// Term__Broom includes hard brooms, but _Set dispatches on Term__Broom__Sprite, so hard ids
	/// never reach Broom from there.
	/// </summary>
	public bool Term__Broom(int Id) { if (Term__Broom__Hard(Id) || Term__Broom__Sprite(Id)) { return true; } return false; }
	public bool Term__Broom__Sprite(int Id) { if (Term__Broom__Soft(Id) || Term__Broom__Color(Id)) { return true; } return false; }

	/// <summary>
	/// Each broom test matches one right-facing id and its counterpart under hide.broom.left.
	/// </summary>
	public bool Term__Broom__Hard(int Id) { if (Id == _Tile.id.home.kitchen.broom.right.hard.brown_B || Id == _Tile.id.home.kitchen.hide.broom.left.hard.brown_B) { return true; } return false; }
	public bool Term__Broom__Soft(int Id) { if (Term__Broom__Soft__Brown_B__Brown_B(Id) || Term__Broom__Soft__Brown_B__Red(Id) || Term__Broom__Soft__Yellow__Brown_B(Id) || Term__Broom__Soft__Yellow__Black(Id)) { return true; } return false; }
	public bool Term__Broom__Soft__Brown_B__Brown_B(int Id) { if (Id == _Tile.id.home.kitchen.broom.right.soft.brown_B.brown_B || Id == _Tile.id.home.kitchen.hide.broom.left.soft.brown_B.brown_B) { return true; } return false; }
	public bool Term__Broom__Soft__Brown_B__Red(int Id) { if (Id == _Tile.id.home.kitchen.broom.right.soft.brown_B.red || Id == _Tile.id.home.kitchen.hide.broom.left.soft.brown_B.red) { return true; } return false; }
	public bool Term__Broom__Soft__Yellow__Brown_B(int Id) { if (Id == _Tile.id.home.kitchen.broom.right.soft.yellow.brown_B || Id == _Tile.id.home.kitchen.hide.broom.left.soft.yellow.brown_B) { return true; } return false; }
	public bool Term__Broom__Soft__Yellow__Black(int Id) { if (Id == _Tile.id.home.kitchen.broom.right.soft.yellow.black || Id == _Tile.id.home.kitchen.hide.broom.left.soft.yellow.black) { return true; } return false; }
	public bool Term__Broom__Color(int Id) { if (Term__Broom__Color__Red(Id) || Term__Broom__Color__Orange(Id) || Term__Broom__Color__Yellow(Id) || Term__Broom__Color__Green(Id) || Term__Broom__Color__Blue(Id) || Term__Broom__Color__Purple(Id) || Term__Broom__Color__Pink(Id) || Term__Broom__Color__Black(Id) || Term__Broom__Color__White(Id)) { return true; } return false; }
	public bool Term__Broom__Color__Red(int Id) { if (Id == _Tile.id.home.kitchen.broom.right._color.red || Id == _Tile.id.home.kitchen.hide.broom.left._color.red) { return true; } return false; }
	public bool Term__Broom__Color__Orange(int Id) { if (Id == _Tile.id.home.kitchen.broom.right._color.orange || Id == _Tile.id.home.kitchen.hide.broom.left._color.orange) { return true; } return false; }
	public bool Term__Broom__Color__Yellow(int Id) { if (Id == _Tile.id.home.kitchen.broom.right._color.yellow || Id == _Tile.id.home.kitchen.hide.broom.left._color.yellow) { return true; } return false; }
	public bool Term__Broom__Color__Green(int Id) { if (Id == _Tile.id.home.kitchen.broom.right._color.green || Id == _Tile.id.home.kitchen.hide.broom.left._color.green) { return true; } return false; }
	public bool Term__Broom__Color__Blue(int Id) { if (Id == _Tile.id.home.kitchen.broom.right._color.blue || Id == _Tile.id.home.kitchen.hide.broom.left._color.blue) { return true; } return false; }
	public bool Term__Broom__Color__Purple(int Id) { if (Id == _Tile.id.home.kitchen.broom.right._color.purple || Id == _Tile.id.home.kitchen.hide.broom.left._color.purple) { return true; } return false; }
	public bool Term__Broom__Color__Pink(int Id) { if (Id == _Tile.id.home.kitchen.broom.right._color.pink || Id == _Tile.id.home.kitchen.hide.broom.left._color.pink) { return true; } return false; }
	public bool Term__Broom__Color__Black(int Id) { if (Id == _Tile.id.home.kitchen.broom.right._color.black || Id == _Tile.id.home.kitchen.hide.broom.left._color.black) { return true; } return false; }
	public bool Term__Broom__Color__White(int Id) { if (Id == _Tile.id.home.kitchen.broom.right._color.white || Id == _Tile.id.home.kitchen.hide.broom.left._color.white) { return true; } return false; }

	/// <summary>
	/// Soft brooms use the soft base name and three colours from index 0. Colour brooms use the
	/// colour base name, a pair from index 1 and grey 95 on layer 0. Both kinds pass true as the
	/// last Tile_Reset_Multi argument, which no other renderer here does. An id in neither set
	/// still gets _Sprites_Refresh(0).
	/// </summary>
	public void Broom(int Id)
	{
		if (Term__Broom__Soft(Id)) { ts.Tile_Reset_Multi(Id, 3, _broom.sprite_Name.soft, true); }
		else if (Term__Broom__Color(Id)) { ts.Tile_Reset_Multi(Id, 3, _broom.sprite_Name._color, true); }
		ts._Sprites_Refresh(0);

		if (Term__Broom__Soft(Id))
		{
			if (Term__Broom__Soft__Brown_B__Brown_B(Id)) { ts._Sprite_Color(_Palette._brown.b._2, _Palette._orange.b._2, _Palette._brown.b._2, 0); }
			else if (Term__Broom__Soft__Brown_B__Red(Id)) { ts._Sprite_Color(_Palette._brown.b._2, _Palette._orange.b._2, _Palette._red._2_5, 0); }
			else if (Term__Broom__Soft__Yellow__Brown_B(Id)) { ts._Sprite_Color(_Palette._orange.b._3, _Palette._yellow._3, _Palette._brown.b._1, 0); }
			else if (Term__Broom__Soft__Yellow__Black(Id)) { ts._Sprite_Color(_Palette._orange.b._3, _Palette._yellow._3, _Palette._grey._85, 0); }
		}
		else if (Term__Broom__Color(Id))
		{
			// The pair starts at layer 1 because layer 0 receives the fixed grey after the colour
			// choice.
			int a = 1;
			if (Term__Broom__Color__Red(Id)) { ts._Sprite_Color(_Palette.red, _Palette._red._1_5, a); }
			else if (Term__Broom__Color__Orange(Id)) { ts._Sprite_Color(_Palette._orange.a._3, _Palette._orange.b._2_5, a); }
			else if (Term__Broom__Color__Yellow(Id)) { ts._Sprite_Color(_Palette._orange.b._3, _Palette._yellow._3, a); }
			else if (Term__Broom__Color__Green(Id)) { ts._Sprite_Color(_Palette._green.b._3, _Palette._green.light, a); }
			else if (Term__Broom__Color__Blue(Id)) { ts._Sprite_Color(_Palette._blue.a._2, _Palette._blue.light, a); }
			else if (Term__Broom__Color__Purple(Id)) { ts._Sprite_Color(_Palette._purple.b._2_75, _Palette._purple.light, a); }
			else if (Term__Broom__Color__Pink(Id)) { ts._Sprite_Color(_Palette._pink.a._2, _Palette._pink.a._0_75, a); }
			else if (Term__Broom__Color__Black(Id)) { ts._Sprite_Color(_Palette._grey._85, _Palette._brown.a._2_75, a); }
			else if (Term__Broom__Color__White(Id)) { ts._Sprite_Color(_Palette._grey._30, _Palette.white, a); }

			ts._Sprite_Color(_Palette._grey._95, 0);
		}
	}

	public bool Term_Bin(int Id) { if (Inside_Equal(Id, _Tile.id.home.kitchen.bin.grey, _Tile.id.home.kitchen.bin.brown_B)) { return true; } return false; }
	/// <summary>
	/// Three layers with names set whole: bin back (0), bin front (1) and bag (2). The id-based
	/// colour pair is passed from index 0.
	/// </summary>
	public void Bin(int Id)
	{
		ts.Tile_Reset_Multi(Id, 3, string.Empty, false);

		int a = 0;

		ts._Set_Sprite_Name(_bin.sprite_Name.standard + str_Back, a); a++;
		ts._Set_Sprite_Name(_bin.sprite_Name.standard + str_Front, a); a++;
		// a is not incremented after the bag, so it stays 2 and the final grey call targets the
		// bag layer.
		ts._Set_Sprite_Name(_bin.sprite_Name.bag, a);
		ts._Sprites_Refresh(0);

		if (Id == _Tile.id.home.kitchen.bin.grey) { ts._Sprite_Color(_Palette._grey._70, _Palette._grey._60, 0); }
		else if (Id == _Tile.id.home.kitchen.bin.red) { ts._Sprite_Color(_Palette._red._2_5, _Palette._red._2, 0); }
		else if (Id == _Tile.id.home.kitchen.bin.orange_A) { ts._Sprite_Color(_Palette._orange.a._3, _Palette._orange.a._2_25, 0); }
		else if (Id == _Tile.id.home.kitchen.bin.orange_B) { ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2_25, 0); }
		else if (Id == _Tile.id.home.kitchen.bin.green_A) { ts._Sprite_Color(_Palette._green.a._3, _Palette._green.a._2, 0); }
		else if (Id == _Tile.id.home.kitchen.bin.green_B) { ts._Sprite_Color(_Palette._green.b._3_5, _Palette._green.b._3, 0); }
		else if (Id == _Tile.id.home.kitchen.bin.blue_B) { ts._Sprite_Color(_Palette._blue.b._2_5, _Palette._blue.b._2, 0); }
		else if (Id == _Tile.id.home.kitchen.bin.pink_B) { ts._Sprite_Color(_Palette._pink.b._1_75, _Palette._pink.b._1, 0); }
		else if (Id == _Tile.id.home.kitchen.bin.brown_B) { ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._2, 0); }

		// The bag ends grey 85 for every bin. An id matching none of the branches above gets no
		// call for layers 0 and 1.
		ts._Sprite_Color(_Palette._grey._85, a);
	}

	/// <summary>
	/// Read-only cooker sprite names. The stove, button and fire names are shared by every cooker,
	/// and one cookware name is picked per id.
	/// </summary>
	public class _Cooker
	{
		public Tile_Sprite__Home__Kitchen._Cooker.Sprite_Name sprite_Name = new Tile_Sprite__Home__Kitchen._Cooker.Sprite_Name();
		public class Sprite_Name
		{
			public readonly string stove = "Tile_Cooker_Stove";
			public readonly string button = "Tile_Cooker_Button";
			public readonly string fire = "Tile_Cooker_Fire";

			public readonly string kettle = "Tile_Cooker_Kettle";
			public readonly string pot = "Tile_Cooker_Pot";
			public readonly string wok = "Tile_Cooker_Wok";
			public readonly string pan = "Tile_Cooker_Pan";
		}
	}

	/// <summary>
	/// Cupboard base names, which get the single or double suffix and then per-layer suffixes.
	/// </summary>
	public class _Cupboard
	{
		public Tile_Sprite__Home__Kitchen._Cupboard.Sprite_Name sprite_Name = new Tile_Sprite__Home__Kitchen._Cupboard.Sprite_Name();
		public class Sprite_Name
		{
			public readonly string bottom = "Tile_Cupboard_Bottom";
			public readonly string top = "Tile_Cupboard_Top";
		}
	}

	public class _Refrigerator
	{
		public readonly string sprite_Name = "Tile_Refrigerator";
	}

	public class _Microwave_Oven
	{
		public readonly string sprite_Name = "Tile_Microwave_Oven";
	}

	/// <summary>
	/// Broom base names: soft brooms use three-colour layers and colour brooms use a pair plus a
	/// grey layer.
	/// </summary>
	public class _Broom
	{
		public Tile_Sprite__Home__Kitchen._Broom.Sprite_Name sprite_Name = new Tile_Sprite__Home__Kitchen._Broom.Sprite_Name();
		public class Sprite_Name
		{
			public readonly string soft = "Tile_Broom_Soft";
			public readonly string _color = "Tile_Broom_Color";
		}
	}

	/// <summary>
	/// Bin base names: standard takes the back and front suffixes, and bag is used as is for the
	/// third layer.
	/// </summary>
	public class _Bin
	{
		public Tile_Sprite__Home__Kitchen._Bin.Sprite_Name sprite_Name = new Tile_Sprite__Home__Kitchen._Bin.Sprite_Name();
		public class Sprite_Name
		{
			public readonly string standard = "Tile_Kitchen_Bin";
			public readonly string bag = "Tile_Kitchen_Bin_Bag";
		}
	}
}
