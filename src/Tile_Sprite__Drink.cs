/*
 * Sets up a drink tile's sprites from its integer id. _Set tests the id against a fixed order of
 * predicates and passes it to one handler. Hot mug, tea and eastern cups get a half-alpha,
 * frame-stepped layer above the cup body. Cups, glasses, beer mugs and wine bottles combined with
 * a flower or rose get a decoration layer plus a vessel layer, each named from a base name and
 * colour suffixes. Any other id falls back to the tile's own sprite name. Map handlers read shared
 * animation steps from ts.animation and call the same helper ending in _Set that the public Slot
 * methods call with step 1 and coordinates 0,0; every such helper first calls ts.Tile_Reset_Multi
 * for two layers, then names, offsets, refreshes and colours layers 0 and 1 of ts.tp.
 */
using UnityEngine;

/// <summary>
/// Keeps no per-tile state beyond the holder objects below. What a call draws depends on the id, on
/// animation steps read through ts.animation, and for combined single flowers on the X and Y passed
/// in. The helpers str_*, Set, PosAddY, ScaleSetX, Sprite_Alpha, Sprite_Refresh, right and left are
/// used as inherited from MyBehaviour.
/// </summary>
public class Tile_Sprite__Drink : MyBehaviour {
	public Manager mag;
	/// <summary>
	/// Every helper ending in _Set writes its layers through ts.tp and reads steps through
	/// ts.animation, so this reference must be assigned before _Set or any Slot method is called.
	/// </summary>
	public Tile_Sprite__Manager ts;
	/// <summary>
	/// _cup.sprite_Name supplies the base names for every cup vessel layer: mug, tea and eastern
	/// bodies, the shared hot layer, the long, wine and juice glasses, and beer.
	/// </summary>
	public _Cup _cup = new _Cup();
	/// <summary>
	/// Each *_Combine holder carries only a readonly position_Y, the upward shift PosAddY gives
	/// decoration layer 0 for that vessel. Unity's serializer skips readonly fields, so these
	/// values come only from their initializers and cannot be changed in the inspector.
	/// </summary>
	public _Cup_Mug_Combine _cup_Mug_Combine = new _Cup_Mug_Combine();
	public _Cup_Tea_Combine _cup_Tea_Combine = new _Cup_Tea_Combine();
	public _Cup_Eastern_Combine _cup_Eastern_Combine = new _Cup_Eastern_Combine();
	public _Cup_Glass_Long_Combine _cup_Glass_Long_Combine = new _Cup_Glass_Long_Combine();
	public _Cup_Beer_Combine _cup_Beer_Combine = new _Cup_Beer_Combine();
	public _Cup_Glass_Wine_Combine _cup_Glass_Wine_Combine = new _Cup_Glass_Wine_Combine();
	public _Cup_Glass_Juice_Combine _cup_Glass_Juice_Combine = new _Cup_Glass_Juice_Combine();
	/// <summary>
	/// _bottle gives the base name for the vessel layer of a combined wine bottle, and
	/// _bottle_Combine gives its decoration offset of 8, the largest offset in this class.
	/// </summary>
	public _Bottle _bottle = new _Bottle();
	public _Bottle_Combine _bottle_Combine = new _Bottle_Combine();
	//..........
	public void _Set(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		// For mug, tea and eastern cups the hot test comes before the combine test. The hot
		// predicates compare exact ids, so only the hot right and hot left variants land in this
		// branch.
		if (Term_Cup_Mug_Hot(Id)) {
			Cup_Mug_Hot(Tiles, Depth, X, Y, I, J, Id);
		}
		else if (Term_Cup_Mug_Combine(Id)) {
			Cup_Mug_Combine(Tiles, Depth, X, Y, I, J, Id);
		}
		else if (Term_Cup_Tea_Hot(Id)) {
			Cup_Tea_Hot(Tiles, Depth, X, Y, I, J, Id);
		}
		else if (Term_Cup_Tea_Combine(Id)) {
			Cup_Tea_Combine(Tiles, Depth, X, Y, I, J, Id);
		}
		else if (Term_Cup_Eastern_Hot(Id)) {
			Cup_Eastern_Hot(Tiles, Depth, X, Y, I, J, Id);
		}
		else if (Term_Cup_Eastern_Combine(Id)) {
			Cup_Eastern_Combine(Tiles, Depth, X, Y, I, J, Id);
		}
		else if (Term_Cup_Glass_Long_Combine(Id)) {
			Cup_Glass_Long_Combine(Tiles, Depth, X, Y, I, J, Id);
		}
		else if (Term_Cup_Beer_Combine(Id)) {
			Cup_Beer_Combine(Tiles, Depth, X, Y, I, J, Id);
		}
		else if (Term_Cup_Glass_Wine_Combine(Id)) {
			Cup_Glass_Wine_Combine(Tiles, Depth, X, Y, I, J, Id);
		}
		else if (Term_Cup_Glass_Juice_Combine(Id)) {
			Cup_Glass_Juice_Combine(Tiles, Depth, X, Y, I, J, Id);
		}
		else if (Term_Bottle_Combine(Id)) {
			Bottle_Combine(Tiles, Depth, X, Y, I, J, Id);
		}
		//..........
		else {
			// Fallback for ids that all eleven predicates reject. The sprite name stored for this
			// id in _Tile.tiles is refreshed on layer 0, and no offset, alpha, mirroring or colour
			// is applied in this branch.
			ts._Sprite_Refresh(_Tile.tiles[Id].sprite_Name, 0);
		}
	}
	#region Cup
	/// <summary>
	/// Returns true for any mug, tea or eastern cup id, plain or hot, because each of the three
	/// predicates it ORs accepts both forms. _Set does not call it; it is a public query.
	/// </summary>
	public bool Term_Cup_Hot(int Id) {
		if (Term_Cup_Mug(Id) || Term_Cup_Tea(Id) || Term_Cup_Eastern(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Accepts the plain right mug, the plain left mug and either hot mug. The plain right id sits
	/// under _Tile.id.drink.cup while the plain left id sits under _Tile.id.drink.hide.cup, so both
	/// groups are checked.
	/// </summary>
	public bool Term_Cup_Mug(int Id) {
		if (Id == _Tile.id.drink.cup.mug.white.right || Id == _Tile.id.drink.hide.cup.mug.white.left || Term_Cup_Mug_Hot(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Facing tests pair each plain id with its hot counterpart. Right means the plain or the hot
	/// right mug, and both of those ids sit under drink.cup.
	/// </summary>
	public bool Term_Cup_Mug_Right(int Id) {
		if (Id == _Tile.id.drink.cup.mug.white.right || Id == _Tile.id.drink.cup.mug.white.hot_Right) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Left means the plain or the hot left mug, and both ids sit under drink.hide.cup, the mirror
	/// of the right test above.
	/// </summary>
	public bool Term_Cup_Mug_Left(int Id) {
		if (Id == _Tile.id.drink.hide.cup.mug.white.left || Id == _Tile.id.drink.hide.cup.mug.white.hot_Left) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Exact match on the two hot mug ids. This is the first test in _Set, so a hot mug never
	/// reaches the combine or fallback branches.
	/// </summary>
	public bool Term_Cup_Mug_Hot(int Id) {
		if (Id == _Tile.id.drink.cup.mug.white.hot_Right || Id == _Tile.id.drink.hide.cup.mug.white.hot_Left) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Map handler for a hot mug. It derives the hot layer's frame from the shared cup_Hot
	/// animation, stores it in ts.tp.step, and passes that stored value to Cup_Mug_Hot_Set.
	/// </summary>
	void Cup_Mug_Hot(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		//..........
		if (ts.animation.types[ts.animation._id.cup_Hot].step == 4) {
			// A cup_Hot step of 4 is replaced by 2, and any other value is used as it is. So steps
			// 1, 2 and 3 pass through, and 4 shows frame 2.
			Set(ref ts.tp.step, 2);
		}
		else {
			// The step goes into ts.tp.step rather than a local, so the value stays on ts.tp after
			// the call and is the value the Set call receives.
			Set(ref ts.tp.step, ts.animation.types[ts.animation._id.cup_Hot].step);
		}
		//..........
		Cup_Mug_Hot_Set(Id, ts.tp.step);
	}
	/// <summary>
	/// Draws a hot mug with frame 1 fixed. It does not depend on the cup_Hot animation and leaves
	/// ts.tp.step untouched.
	/// </summary>
	public void Cup_Mug_Hot_Slot(int Id) {
		Cup_Mug_Hot_Set(Id, 1);
	}
	/// <summary>
	/// Builds the two layers of a hot mug. Layer 0 is the hot sprite: shifted up by 5, set to half
	/// alpha and refreshed at frame Step. Layer 1 is the mug body: refreshed without a frame and
	/// coloured white.
	/// </summary>
	void Cup_Mug_Hot_Set(int Id, int Step) {
		// Runs first because every later call indexes layers 0 and 1, and the count 2 passed here
		// matches those two indices.
		ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
		// Layer 0 takes the shared hot name from _cup, the same name the tea and eastern hot
		// helpers use for their layer 0.
		ts._Set_Sprite_Name(_cup.sprite_Name.hot, 0);
		// The mug body name is assigned straight into ts.tp.sprite_Names[1], which the layer 1
		// refresh two calls below reads back.
		Set(ref ts.tp.sprite_Names[1], _cup.sprite_Name.mug);
		// The mug's hot layer sits 5 up, one more than the 4 used for the tea and eastern cups.
		PosAddY(ts.tp.objs[0], 5);
		// Half alpha is applied to layer 0 only; no alpha call is made for the mug body on layer
		// 1.
		Sprite_Alpha(ref ts.tp.sprites[0], 0.5f);
		// This is the only refresh in the method that takes a frame argument, so Step picks the
		// hot sprite frame. For example, a cup_Hot step of 4 arrives here as 2.
		Sprite_Refresh(ref ts.tp.sprites[0], ts.tp.sprite_Names[0], Step);
		Sprite_Refresh(ref ts.tp.sprites[1], ts.tp.sprite_Names[1]);
		// White is applied to layer 1, the mug body; the hot layer gets no colour call in this
		// method.
		ts._Sprite_Color(_Palette.white, 1);
	}
	/// <summary>
	/// True for any id in the right or left block of combined mugs; _Set uses it to route the id to
	/// Cup_Mug_Combine.
	/// </summary>
	public bool Term_Cup_Mug_Combine(int Id) {
		if (Term_Cup_Mug_Combine_Right(Id) || Term_Cup_Mug_Combine_Left(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Mug_Combine_Right(int Id) {
		// Range test with the right single yellow flower id and the right white rose id as its
		// bounds. Every combined right mug id must therefore lie between those two, and an id
		// outside them is not treated as a right mug here.
		if (Id.Inside_Equal(_Tile.id.drink.hide.cup.mug.white._right.flowers.single.yellow, _Tile.id.drink.hide.cup.mug.white._right.flowers.rose.white)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// The same range test over the left block, bounded by the single yellow and white rose ids in
	/// the _left group under drink.hide.cup.mug.white.
	/// </summary>
	public bool Term_Cup_Mug_Combine_Left(int Id) {
		if (Id.Inside_Equal(_Tile.id.drink.hide.cup.mug.white._left.flowers.single.yellow, _Tile.id.drink.hide.cup.mug.white._left.flowers.rose.white)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Groups every non-rose decoration: single, step_2 and step_1 flowers on both sides.
	/// Cup_Mug_Combine_Set uses it to choose the flower base name for layer 0.
	/// </summary>
	bool Term_Cup_Mug_Combine_Flower(int Id) {
		if (Term_Cup_Mug_Combine_Flower_Single(Id) || Term_Cup_Mug_Combine_Flower_Step_2(Id) || Term_Cup_Mug_Combine_Flower_Step_1(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// The five single-flower colours: yellow, white, red, green and blue. This test also decides
	/// whether layer 0 is refreshed with a frame from Flower__Step.
	/// </summary>
	public bool Term_Cup_Mug_Combine_Flower_Single(int Id) {
		if (Term_Cup_Mug_Combine_Flower_Single_Yellow(Id) || Term_Cup_Mug_Combine_Flower_Single_White(Id) || Term_Cup_Mug_Combine_Flower_Single_Red(Id) || Term_Cup_Mug_Combine_Flower_Single_Green(Id) || Term_Cup_Mug_Combine_Flower_Single_Blue(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Each colour test pairs the right and the left id for that colour, so the layer 0 suffix is
	/// the same whichever way the mug faces.
	/// </summary>
	public bool Term_Cup_Mug_Combine_Flower_Single_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.mug.white._right.flowers.single.yellow || Id == _Tile.id.drink.hide.cup.mug.white._left.flowers.single.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Mug_Combine_Flower_Single_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.mug.white._right.flowers.single.white || Id == _Tile.id.drink.hide.cup.mug.white._left.flowers.single.white) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Mug_Combine_Flower_Single_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.mug.white._right.flowers.single.red || Id == _Tile.id.drink.hide.cup.mug.white._left.flowers.single.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Mug_Combine_Flower_Single_Green(int Id) {
		if (Id == _Tile.id.drink.hide.cup.mug.white._right.flowers.single.green || Id == _Tile.id.drink.hide.cup.mug.white._left.flowers.single.green) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Mug_Combine_Flower_Single_Blue(int Id) {
		if (Id == _Tile.id.drink.hide.cup.mug.white._right.flowers.single.blue || Id == _Tile.id.drink.hide.cup.mug.white._left.flowers.single.blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Step_2 flowers in the same five colours, matched by exact ids on both sides. It is private
	/// because only Term_Cup_Mug_Combine_Flower calls it.
	/// </summary>
	bool Term_Cup_Mug_Combine_Flower_Step_2(int Id) {
		if (Term_Cup_Mug_Combine_Flower_Step_2_Yellow(Id) || Term_Cup_Mug_Combine_Flower_Step_2_White(Id) || Term_Cup_Mug_Combine_Flower_Step_2_Red(Id) || Term_Cup_Mug_Combine_Flower_Step_2_Green(Id) || Term_Cup_Mug_Combine_Flower_Step_2_Blue(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Mug_Combine_Flower_Step_2_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.mug.white._right.flowers.step_2.yellow || Id == _Tile.id.drink.hide.cup.mug.white._left.flowers.step_2.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Mug_Combine_Flower_Step_2_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.mug.white._right.flowers.step_2.white || Id == _Tile.id.drink.hide.cup.mug.white._left.flowers.step_2.white) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Mug_Combine_Flower_Step_2_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.mug.white._right.flowers.step_2.red || Id == _Tile.id.drink.hide.cup.mug.white._left.flowers.step_2.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Mug_Combine_Flower_Step_2_Green(int Id) {
		if (Id == _Tile.id.drink.hide.cup.mug.white._right.flowers.step_2.green || Id == _Tile.id.drink.hide.cup.mug.white._left.flowers.step_2.green) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Mug_Combine_Flower_Step_2_Blue(int Id) {
		if (Id == _Tile.id.drink.hide.cup.mug.white._right.flowers.step_2.blue || Id == _Tile.id.drink.hide.cup.mug.white._left.flowers.step_2.blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Step_1 flowers in the same five colours. Like step_2 flowers and roses, these are refreshed
	/// without a frame in Cup_Mug_Combine_Set.
	/// </summary>
	bool Term_Cup_Mug_Combine_Flower_Step_1(int Id) {
		if (Term_Cup_Mug_Combine_Flower_Step_1_Yellow(Id) || Term_Cup_Mug_Combine_Flower_Step_1_White(Id) || Term_Cup_Mug_Combine_Flower_Step_1_Red(Id) || Term_Cup_Mug_Combine_Flower_Step_1_Green(Id) || Term_Cup_Mug_Combine_Flower_Step_1_Blue(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Mug_Combine_Flower_Step_1_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.mug.white._right.flowers.step_1.yellow || Id == _Tile.id.drink.hide.cup.mug.white._left.flowers.step_1.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Mug_Combine_Flower_Step_1_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.mug.white._right.flowers.step_1.white || Id == _Tile.id.drink.hide.cup.mug.white._left.flowers.step_1.white) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Mug_Combine_Flower_Step_1_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.mug.white._right.flowers.step_1.red || Id == _Tile.id.drink.hide.cup.mug.white._left.flowers.step_1.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Mug_Combine_Flower_Step_1_Green(int Id) {
		if (Id == _Tile.id.drink.hide.cup.mug.white._right.flowers.step_1.green || Id == _Tile.id.drink.hide.cup.mug.white._left.flowers.step_1.green) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Mug_Combine_Flower_Step_1_Blue(int Id) {
		if (Id == _Tile.id.drink.hide.cup.mug.white._right.flowers.step_1.blue || Id == _Tile.id.drink.hide.cup.mug.white._left.flowers.step_1.blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// The four rose colours: red, pink, yellow and white. A rose id gets the rose base name for
	/// layer 0 instead of the flower one.
	/// </summary>
	bool Term_Cup_Mug_Combine_Rose(int Id) {
		if (Term_Cup_Mug_Combine_Rose_Red(Id) || Term_Cup_Mug_Combine_Rose_Pink(Id) || Term_Cup_Mug_Combine_Rose_Yellow(Id) || Term_Cup_Mug_Combine_Rose_White(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// The rose colour tests use the same right and left pairing. The white rose ids are also the
	/// upper bounds of both combine ranges above.
	/// </summary>
	public bool Term_Cup_Mug_Combine_Rose_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.mug.white._right.flowers.rose.red || Id == _Tile.id.drink.hide.cup.mug.white._left.flowers.rose.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Mug_Combine_Rose_Pink(int Id) {
		if (Id == _Tile.id.drink.hide.cup.mug.white._right.flowers.rose.pink || Id == _Tile.id.drink.hide.cup.mug.white._left.flowers.rose.pink) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Mug_Combine_Rose_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.mug.white._right.flowers.rose.yellow || Id == _Tile.id.drink.hide.cup.mug.white._left.flowers.rose.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Mug_Combine_Rose_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.mug.white._right.flowers.rose.white || Id == _Tile.id.drink.hide.cup.mug.white._left.flowers.rose.white) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Map handler for a combined mug. It passes the shared flower animation step and the tile's X
	/// and Y, which Cup_Mug_Combine_Set uses only when the decoration is a single flower.
	/// </summary>
	void Cup_Mug_Combine(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		//..........
		Cup_Mug_Combine_Set(Id, ts.animation.types[ts.animation._id.flower].step, X, Y);
	}
	/// <summary>
	/// Draws a combined mug with step 1 and coordinates 0,0. A single flower drawn here therefore
	/// gets whatever frame Flower__Step returns for those fixed inputs.
	/// </summary>
	public void Cup_Mug_Combine_Slot(int Id)
	{
		Cup_Mug_Combine_Set(Id, 1, 0, 0);
	}
	/// <summary>
	/// Builds a combined mug in two layers, with i selecting the layer. Layer 0 is the decoration:
	/// a base name from ts._combine plus an id-dependent suffix, raised by position_Y. Layer 1 is
	/// the white mug body, mirrored by facing. The defaults Step 1, X 0 and Y 0 are the same values
	/// the Slot method passes.
	/// </summary>
	public void Cup_Mug_Combine_Set(int Id, int Step = 1, int X = 0, int Y = 0)
	{
		// Called before any naming so that the two layer slots addressed through i are prepared
		// for this id.
		ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
		//..........
		int i = 0;

		//..........
		if (Term_Cup_Mug_Combine_Flower(Id)) {
			// All flower decorations share one base name; the stage and colour go into the suffix
			// that ts._String_Add appends on the same layer index.
			ts._Set_Sprite_Name(ts._combine._flower.sprite_Name, i);
			// A single flower appends str_Single plus its colour. A staged flower appends
			// str_Step, the literal "_2" or "_1", then its colour. For example, a left step_1 red
			// mug appends str_Step + "_1" + str_Red.
			if (Term_Cup_Mug_Combine_Flower_Single_Yellow(Id)) {
				ts._String_Add(str_Single + str_Yellow, i);
			}
			else if (Term_Cup_Mug_Combine_Flower_Single_White(Id)) {
				ts._String_Add(str_Single + str_White, i);
			}
			else if (Term_Cup_Mug_Combine_Flower_Single_Red(Id)) {
				ts._String_Add(str_Single + str_Red, i);
			}
			else if (Term_Cup_Mug_Combine_Flower_Single_Green(Id)) {
				ts._String_Add(str_Single + str_Green, i);
			}
			else if (Term_Cup_Mug_Combine_Flower_Single_Blue(Id)) {
				ts._String_Add(str_Single + str_Blue, i);
			}
			else if (Term_Cup_Mug_Combine_Flower_Step_2_Yellow(Id)) {
				// The "_2" and "_1" literals are the only fixed text in these suffixes; the
				// remaining parts come from the inherited str_* fields.
				ts._String_Add(str_Step + "_2" + str_Yellow, i);
			}
			else if (Term_Cup_Mug_Combine_Flower_Step_2_White(Id)) {
				ts._String_Add(str_Step + "_2" + str_White, i);
			}
			else if (Term_Cup_Mug_Combine_Flower_Step_2_Red(Id)) {
				ts._String_Add(str_Step + "_2" + str_Red, i);
			}
			else if (Term_Cup_Mug_Combine_Flower_Step_2_Green(Id)) {
				ts._String_Add(str_Step + "_2" + str_Green, i);
			}
			else if (Term_Cup_Mug_Combine_Flower_Step_2_Blue(Id)) {
				ts._String_Add(str_Step + "_2" + str_Blue, i);
			}
			else if (Term_Cup_Mug_Combine_Flower_Step_1_Yellow(Id)) {
				ts._String_Add(str_Step + "_1" + str_Yellow, i);
			}
			else if (Term_Cup_Mug_Combine_Flower_Step_1_White(Id)) {
				ts._String_Add(str_Step + "_1" + str_White, i);
			}
			else if (Term_Cup_Mug_Combine_Flower_Step_1_Red(Id)) {
				ts._String_Add(str_Step + "_1" + str_Red, i);
			}
			else if (Term_Cup_Mug_Combine_Flower_Step_1_Green(Id)) {
				ts._String_Add(str_Step + "_1" + str_Green, i);
			}
			else if (Term_Cup_Mug_Combine_Flower_Step_1_Blue(Id)) {
				ts._String_Add(str_Step + "_1" + str_Blue, i);
			}
		}
		else if (Term_Cup_Mug_Combine_Rose(Id)) {
			// Roses take their own base name and append only the colour, with no stage part. For
			// example, a right pink rose mug ends up with the rose base name plus str_Pink.
			ts._Set_Sprite_Name(ts._combine._rose.sprite_Name, i);
			if (Term_Cup_Mug_Combine_Rose_Red(Id)) {
				ts._String_Add(str_Red, i);
			}
			else if (Term_Cup_Mug_Combine_Rose_Pink(Id)) {
				ts._String_Add(str_Pink, i);
			}
			else if (Term_Cup_Mug_Combine_Rose_Yellow(Id)) {
				ts._String_Add(str_Yellow, i);
			}
			else if (Term_Cup_Mug_Combine_Rose_White(Id)) {
				ts._String_Add(str_White, i);
			}
		}
		// The decoration is lifted by _cup_Mug_Combine.position_Y, which is 3 for mugs.
		PosAddY(ts.tp.objs[i], _cup_Mug_Combine.position_Y);
		// Only single flowers get a frame. Flower__Step receives the tile X, Y and the shared
		// Step, and its result is the frame passed to the refresh. Step_2 and step_1 flowers and
		// roses are refreshed without a frame.
		if (Term_Cup_Mug_Combine_Flower_Single(Id)) {
			int Step_Flower = ts._nature_Object.Flower__Step(X, Y, Step);
			Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i], Step_Flower);
		}
		else {
			Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i]);
		}
		//..........
		Set(ref i, 1);
		// With i now 1, every following call addresses the vessel layer. The mug name gets no
		// colour suffix because the combined mug ids shown all sit under mug.white.
		ts._Set_Sprite_Name(_cup.sprite_Name.mug, i);
		// Right-facing ids scale X by right and left-facing ids by left. These are the same two
		// ranges _Set tested, so for an id routed here by _Set one of them holds.
		if (Term_Cup_Mug_Combine_Right(Id))
		{
			ScaleSetX(ts.tp.objs[i], right);
		}
		else if (Term_Cup_Mug_Combine_Left(Id))
		{
			ScaleSetX(ts.tp.objs[i], left);
		}
		// The mug body is refreshed without a frame, then coloured white; in this method only
		// layer 1 receives _Sprite_Color.
		Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i]);
		ts._Sprite_Color(_Palette.white, i);
	}
	/// <summary>
	/// A mug's decoration offset of 3; tea and eastern cups use 2 and beer uses 4.
	/// </summary>
	[System.Serializable]
	public class _Cup_Mug_Combine {
		public readonly int position_Y = 3;
	}

	/// <summary>
	/// Accepts the plain right tea cup, the plain left tea cup and either hot one. As with the mug,
	/// right ids sit under drink.cup and left ids under drink.hide.cup.
	/// </summary>
	public bool Term_Cup_Tea(int Id) {
		if (Id == _Tile.id.drink.cup.tea.white.right || Id == _Tile.id.drink.hide.cup.tea.white.left || Term_Cup_Tea_Hot(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Right facing covers the plain and the hot right tea cup, both under drink.cup.
	/// </summary>
	public bool Term_Cup_Tea_Right(int Id) {
		if (Id == _Tile.id.drink.cup.tea.white.right || Id == _Tile.id.drink.cup.tea.white.hot_Right) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Left facing covers the plain and the hot left tea cup, both under drink.hide.cup.
	/// </summary>
	public bool Term_Cup_Tea_Left(int Id) {
		if (Id == _Tile.id.drink.hide.cup.tea.white.left || Id == _Tile.id.drink.hide.cup.tea.white.hot_Left) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Exact match on the two hot tea ids; _Set tests it right after the mug combine test.
	/// </summary>
	public bool Term_Cup_Tea_Hot(int Id) {
		if (Id == _Tile.id.drink.cup.tea.white.hot_Right || Id == _Tile.id.drink.hide.cup.tea.white.hot_Left) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Map handler for a hot tea cup. It uses the same cup_Hot step mapping as the mug, so the hot
	/// layers of mugs and tea cups share one frame sequence.
	/// </summary>
	void Cup_Tea_Hot(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		//..........
		if (ts.animation.types[ts.animation._id.cup_Hot].step == 4) {
			// A cup_Hot step of 4 becomes frame 2; values 1 to 3 pass through unchanged.
			Set(ref ts.tp.step, 2);
		}
		else {
			// This step also goes through ts.tp.step, which then holds the last value chosen by
			// any of the three hot handlers.
			Set(ref ts.tp.step, ts.animation.types[ts.animation._id.cup_Hot].step);
		}
		//..........
		Cup_Tea_Hot_Set(Id, ts.tp.step);
	}
	/// <summary>
	/// Draws a hot tea cup at frame 1 with no dependence on the animation state.
	/// </summary>
	public void Cup_Tea_Hot_Slot(int Id) {
		Cup_Tea_Hot_Set(Id, 1);
	}
	/// <summary>
	/// Builds a hot tea cup. It has the same structure as the mug version, but the hot layer is
	/// raised by 4 instead of 5, and both layer names are assigned directly into
	/// ts.tp.sprite_Names.
	/// </summary>
	void Cup_Tea_Hot_Set(int Id, int Step) {
		// Called first with a count of 2, matching the indices 0 and 1 the following lines use.
		ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
		// Layer 0's name goes straight into ts.tp.sprite_Names[0], the slot the frame-stepped
		// refresh below reads.
		Set(ref ts.tp.sprite_Names[0], _cup.sprite_Name.hot);
		Set(ref ts.tp.sprite_Names[1], _cup.sprite_Name.tea);
		// Tea and eastern cups raise the hot layer by 4, one less than the mug.
		PosAddY(ts.tp.objs[0], 4);
		// Half alpha on the hot layer only; the tea body on layer 1 gets no alpha call.
		Sprite_Alpha(ref ts.tp.sprites[0], 0.5f);
		// Step picks the hot frame; the tea body on the next line is refreshed without one.
		Sprite_Refresh(ref ts.tp.sprites[0], ts.tp.sprite_Names[0], Step);
		Sprite_Refresh(ref ts.tp.sprites[1], ts.tp.sprite_Names[1]);
		// White applies to layer 1, the tea cup body.
		ts._Sprite_Color(_Palette.white, 1);
	}
	/// <summary>
	/// True for ids in either the right or the left combined tea block; _Set routes these to
	/// Cup_Tea_Combine.
	/// </summary>
	public bool Term_Cup_Tea_Combine(int Id) {
		if (Term_Cup_Tea_Combine_Right(Id) || Term_Cup_Tea_Combine_Left(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Tea_Combine_Right(int Id) {
		// Range test bounded by the right single yellow flower id and the right white rose id.
		// Combined right tea ids must lie within these bounds to be recognised.
		if (Id.Inside_Equal(_Tile.id.drink.hide.cup.tea.white._right.flowers.single.yellow, _Tile.id.drink.hide.cup.tea.white._right.flowers.rose.white)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Tea_Combine_Left(int Id) {
		// The left-side range, bounded by the same two decorations in the _left tea group.
		if (Id.Inside_Equal(_Tile.id.drink.hide.cup.tea.white._left.flowers.single.yellow, _Tile.id.drink.hide.cup.tea.white._left.flowers.rose.white)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Every non-rose decoration for tea: single, step_2 and step_1 flowers. Unlike the mug's
	/// version it is public, but it tests the same three groups.
	/// </summary>
	public bool Term_Cup_Tea_Combine_Flower(int Id) {
		if (Term_Cup_Tea_Combine_Flower_Single(Id) || Term_Cup_Tea_Combine_Flower_Step_2(Id) || Term_Cup_Tea_Combine_Flower_Step_1(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// The five single-flower colours for tea. A match makes Cup_Tea_Combine_Set ask Flower__Step
	/// for a frame.
	/// </summary>
	public bool Term_Cup_Tea_Combine_Flower_Single(int Id) {
		if (Term_Cup_Tea_Combine_Flower_Single_Yellow(Id) || Term_Cup_Tea_Combine_Flower_Single_White(Id) || Term_Cup_Tea_Combine_Flower_Single_Red(Id) || Term_Cup_Tea_Combine_Flower_Single_Green(Id) || Term_Cup_Tea_Combine_Flower_Single_Blue(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Each tea colour test pairs the right and the left id, so facing does not affect the
	/// decoration suffix.
	/// </summary>
	public bool Term_Cup_Tea_Combine_Flower_Single_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.tea.white._right.flowers.single.yellow || Id == _Tile.id.drink.hide.cup.tea.white._left.flowers.single.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Tea_Combine_Flower_Single_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.tea.white._right.flowers.single.white || Id == _Tile.id.drink.hide.cup.tea.white._left.flowers.single.white) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Tea_Combine_Flower_Single_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.tea.white._right.flowers.single.red || Id == _Tile.id.drink.hide.cup.tea.white._left.flowers.single.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Tea_Combine_Flower_Single_Green(int Id) {
		if (Id == _Tile.id.drink.hide.cup.tea.white._right.flowers.single.green || Id == _Tile.id.drink.hide.cup.tea.white._left.flowers.single.green) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Tea_Combine_Flower_Single_Blue(int Id) {
		if (Id == _Tile.id.drink.hide.cup.tea.white._right.flowers.single.blue || Id == _Tile.id.drink.hide.cup.tea.white._left.flowers.single.blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Step_2 tea flowers in five colours; only Term_Cup_Tea_Combine_Flower calls it.
	/// </summary>
	bool Term_Cup_Tea_Combine_Flower_Step_2(int Id) {
		if (Term_Cup_Tea_Combine_Flower_Step_2_Yellow(Id) || Term_Cup_Tea_Combine_Flower_Step_2_White(Id) || Term_Cup_Tea_Combine_Flower_Step_2_Red(Id) || Term_Cup_Tea_Combine_Flower_Step_2_Green(Id) || Term_Cup_Tea_Combine_Flower_Step_2_Blue(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Tea_Combine_Flower_Step_2_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.tea.white._right.flowers.step_2.yellow || Id == _Tile.id.drink.hide.cup.tea.white._left.flowers.step_2.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Tea_Combine_Flower_Step_2_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.tea.white._right.flowers.step_2.white || Id == _Tile.id.drink.hide.cup.tea.white._left.flowers.step_2.white) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Tea_Combine_Flower_Step_2_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.tea.white._right.flowers.step_2.red || Id == _Tile.id.drink.hide.cup.tea.white._left.flowers.step_2.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Tea_Combine_Flower_Step_2_Green(int Id) {
		if (Id == _Tile.id.drink.hide.cup.tea.white._right.flowers.step_2.green || Id == _Tile.id.drink.hide.cup.tea.white._left.flowers.step_2.green) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Tea_Combine_Flower_Step_2_Blue(int Id) {
		if (Id == _Tile.id.drink.hide.cup.tea.white._right.flowers.step_2.blue || Id == _Tile.id.drink.hide.cup.tea.white._left.flowers.step_2.blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Step_1 tea flowers in five colours; like step_2 they are refreshed without a frame.
	/// </summary>
	bool Term_Cup_Tea_Combine_Flower_Step_1(int Id) {
		if (Term_Cup_Tea_Combine_Flower_Step_1_Yellow(Id) || Term_Cup_Tea_Combine_Flower_Step_1_White(Id) || Term_Cup_Tea_Combine_Flower_Step_1_Red(Id) || Term_Cup_Tea_Combine_Flower_Step_1_Green(Id) || Term_Cup_Tea_Combine_Flower_Step_1_Blue(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Tea_Combine_Flower_Step_1_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.tea.white._right.flowers.step_1.yellow || Id == _Tile.id.drink.hide.cup.tea.white._left.flowers.step_1.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Tea_Combine_Flower_Step_1_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.tea.white._right.flowers.step_1.white || Id == _Tile.id.drink.hide.cup.tea.white._left.flowers.step_1.white) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Tea_Combine_Flower_Step_1_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.tea.white._right.flowers.step_1.red || Id == _Tile.id.drink.hide.cup.tea.white._left.flowers.step_1.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Tea_Combine_Flower_Step_1_Green(int Id) {
		if (Id == _Tile.id.drink.hide.cup.tea.white._right.flowers.step_1.green || Id == _Tile.id.drink.hide.cup.tea.white._left.flowers.step_1.green) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Tea_Combine_Flower_Step_1_Blue(int Id) {
		if (Id == _Tile.id.drink.hide.cup.tea.white._right.flowers.step_1.blue || Id == _Tile.id.drink.hide.cup.tea.white._left.flowers.step_1.blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// The four tea rose colours; a match selects the rose base name for layer 0.
	/// </summary>
	bool Term_Cup_Tea_Combine_Rose(int Id) {
		if (Term_Cup_Tea_Combine_Rose_Red(Id) || Term_Cup_Tea_Combine_Rose_Pink(Id) || Term_Cup_Tea_Combine_Rose_Yellow(Id) || Term_Cup_Tea_Combine_Rose_White(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Right and left rose ids are paired per colour, the same way as the flower tests.
	/// </summary>
	public bool Term_Cup_Tea_Combine_Rose_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.tea.white._right.flowers.rose.red || Id == _Tile.id.drink.hide.cup.tea.white._left.flowers.rose.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Tea_Combine_Rose_Pink(int Id) {
		if (Id == _Tile.id.drink.hide.cup.tea.white._right.flowers.rose.pink || Id == _Tile.id.drink.hide.cup.tea.white._left.flowers.rose.pink) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Tea_Combine_Rose_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.tea.white._right.flowers.rose.yellow || Id == _Tile.id.drink.hide.cup.tea.white._left.flowers.rose.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Tea_Combine_Rose_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.tea.white._right.flowers.rose.white || Id == _Tile.id.drink.hide.cup.tea.white._left.flowers.rose.white) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Map handler for a combined tea cup. It passes the flower animation step plus X and Y, which
	/// matter only for single flowers.
	/// </summary>
	void Cup_Tea_Combine(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		//..........
		Cup_Tea_Combine_Set(Id, ts.animation.types[ts.animation._id.flower].step, X, Y);
	}
	/// <summary>
	/// Draws a combined tea cup with step 1 at coordinates 0,0, the same values as the Set method's
	/// defaults.
	/// </summary>
	public void Cup_Tea_Combine_Slot(int Id) {
		Cup_Tea_Combine_Set(Id, 1, 0, 0);
	}
	/// <summary>
	/// Same two-layer build as the mug combine. Layer 0 is the decoration, raised by 2. Layer 1 is
	/// the tea body, mirrored by facing and coloured white.
	/// </summary>
	public void Cup_Tea_Combine_Set(int Id, int Step = 1, int X = 0, int Y = 0) {
		// Prepares the two layer slots before layer 0 is named.
		ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
		//..........
		int i = 0;
		//..........
		if (Term_Cup_Tea_Combine_Flower(Id)) {
			// Flower decorations share the flower base name; the suffix chosen below adds the
			// stage and colour.
			ts._Set_Sprite_Name(ts._combine._flower.sprite_Name, i);
			// The suffix order matches the mug version. Single flowers append str_Single and the
			// colour; staged flowers append str_Step, "_2" or "_1", and the colour.
			if (Term_Cup_Tea_Combine_Flower_Single_Yellow(Id)) {
				ts._String_Add(str_Single + str_Yellow, i);
			}
			else if (Term_Cup_Tea_Combine_Flower_Single_White(Id)) {
				ts._String_Add(str_Single + str_White, i);
			}
			else if (Term_Cup_Tea_Combine_Flower_Single_Red(Id)) {
				ts._String_Add(str_Single + str_Red, i);
			}
			else if (Term_Cup_Tea_Combine_Flower_Single_Green(Id)) {
				ts._String_Add(str_Single + str_Green, i);
			}
			else if (Term_Cup_Tea_Combine_Flower_Single_Blue(Id)) {
				ts._String_Add(str_Single + str_Blue, i);
			}
			else if (Term_Cup_Tea_Combine_Flower_Step_2_Yellow(Id)) {
				ts._String_Add(str_Step + "_2" + str_Yellow, i);
			}
			else if (Term_Cup_Tea_Combine_Flower_Step_2_White(Id)) {
				ts._String_Add(str_Step + "_2" + str_White, i);
			}
			else if (Term_Cup_Tea_Combine_Flower_Step_2_Red(Id)) {
				ts._String_Add(str_Step + "_2" + str_Red, i);
			}
			else if (Term_Cup_Tea_Combine_Flower_Step_2_Green(Id)) {
				ts._String_Add(str_Step + "_2" + str_Green, i);
			}
			else if (Term_Cup_Tea_Combine_Flower_Step_2_Blue(Id)) {
				ts._String_Add(str_Step + "_2" + str_Blue, i);
			}
			else if (Term_Cup_Tea_Combine_Flower_Step_1_Yellow(Id)) {
				ts._String_Add(str_Step + "_1" + str_Yellow, i);
			}
			else if (Term_Cup_Tea_Combine_Flower_Step_1_White(Id)) {
				ts._String_Add(str_Step + "_1" + str_White, i);
			}
			else if (Term_Cup_Tea_Combine_Flower_Step_1_Red(Id)) {
				ts._String_Add(str_Step + "_1" + str_Red, i);
			}
			else if (Term_Cup_Tea_Combine_Flower_Step_1_Green(Id)) {
				ts._String_Add(str_Step + "_1" + str_Green, i);
			}
			else if (Term_Cup_Tea_Combine_Flower_Step_1_Blue(Id)) {
				ts._String_Add(str_Step + "_1" + str_Blue, i);
			}
		}
		else if (Term_Cup_Tea_Combine_Rose(Id)) {
			// A tea rose uses the rose base name plus just the colour.
			ts._Set_Sprite_Name(ts._combine._rose.sprite_Name, i);
			if (Term_Cup_Tea_Combine_Rose_Red(Id)) {
				ts._String_Add(str_Red, i);
			}
			else if (Term_Cup_Tea_Combine_Rose_Pink(Id)) {
				ts._String_Add(str_Pink, i);
			}
			else if (Term_Cup_Tea_Combine_Rose_Yellow(Id)) {
				ts._String_Add(str_Yellow, i);
			}
			else if (Term_Cup_Tea_Combine_Rose_White(Id)) {
				ts._String_Add(str_White, i);
			}
		}
		// The tea decoration is raised by _cup_Tea_Combine.position_Y, which is 2.
		PosAddY(ts.tp.objs[i], _cup_Tea_Combine.position_Y);
		// Only single flowers get the frame from Flower__Step; every other decoration is refreshed
		// without a frame.
		if (Term_Cup_Tea_Combine_Flower_Single(Id)) {
			int Step_Flower = ts._nature_Object.Flower__Step(X, Y, Step);
			Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i], Step_Flower);
		}
		else {
			Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i]);
		}
		//..........
		Set(ref i, 1);
		// i is now 1, so the tea body name and all following calls target the vessel layer.
		ts._Set_Sprite_Name(_cup.sprite_Name.tea, i);
		// Mirroring follows the same right and left ranges _Set used to route the id here.
		if (Term_Cup_Tea_Combine_Right(Id)) {
			ScaleSetX(ts.tp.objs[i], right);
		}
		else if (Term_Cup_Tea_Combine_Left(Id)) {
			ScaleSetX(ts.tp.objs[i], left);
		}
		// Refresh and white colour apply to the tea body only.
		Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i]);
		ts._Sprite_Color(_Palette.white, i);
	}
	/// <summary>
	/// A tea cup's decoration offset of 2, one less than the mug's.
	/// </summary>
	[System.Serializable]
	public class _Cup_Tea_Combine {
		public readonly int position_Y = 2;
	}
	/// <summary>
	/// Accepts the plain and the hot eastern cup. There is no left or right form, so no hide-group
	/// id is tested here.
	/// </summary>
	public bool Term_Cup_Eastern(int Id) {
		if (Id == _Tile.id.drink.cup.eastern.standard || Id == _Tile.id.drink.cup.eastern.hot) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// The single hot eastern id; _Set tests it after both tea branches.
	/// </summary>
	public bool Term_Cup_Eastern_Hot(int Id) {
		if (Id == _Tile.id.drink.cup.eastern.hot) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Map handler for a hot eastern cup, using the same cup_Hot mapping as mug and tea.
	/// </summary>
	void Cup_Eastern_Hot(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		//..........
		if (ts.animation.types[ts.animation._id.cup_Hot].step == 4) {
			// A cup_Hot step of 4 becomes frame 2; other values pass through.
			Set(ref ts.tp.step, 2);
		}
		else {
			// The chosen value is stored on ts.tp.step before being passed on.
			Set(ref ts.tp.step, ts.animation.types[ts.animation._id.cup_Hot].step);
		}
		//..........
		Cup_Eastern_Hot_Set(Id, ts.tp.step);
	}
	/// <summary>
	/// Draws a hot eastern cup at frame 1.
	/// </summary>
	public void Cup_Eastern_Hot_Slot(int Id) {
		Cup_Eastern_Hot_Set(Id, 1);
	}
	/// <summary>
	/// Builds a hot eastern cup. Both layer names go through ts._Set_Sprite_Name: the hot sprite on
	/// layer 0, raised by 4 at half alpha with frame Step, and the eastern body on layer 1,
	/// coloured white.
	/// </summary>
	void Cup_Eastern_Hot_Set(int Id, int Step) {
		ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
		// The hot name is the same shared one used for mug and tea.
		ts._Set_Sprite_Name(_cup.sprite_Name.hot, 0);
		ts._Set_Sprite_Name(_cup.sprite_Name.eastern, 1);
		// Raised by 4, the same as tea.
		PosAddY(ts.tp.objs[0], 4);
		Sprite_Alpha(ref ts.tp.sprites[0], 0.5f);
		Sprite_Refresh(ref ts.tp.sprites[0], ts.tp.sprite_Names[0], Step);
		Sprite_Refresh(ref ts.tp.sprites[1], ts.tp.sprite_Names[1]);
		ts._Sprite_Color(_Palette.white, 1);
	}
	/// <summary>
	/// Unlike the mug and tea combine tests, this one is built from the flower and rose groups, so
	/// it accepts only the exact ids listed in them.
	/// </summary>
	public bool Term_Cup_Eastern_Combine(int Id) {
		if (Term_Cup_Eastern_Combine_Flower(Id) || Term_Cup_Eastern_Combine_Rose(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Non-rose eastern decorations: single, step_2 and step_1 flowers.
	/// </summary>
	bool Term_Cup_Eastern_Combine_Flower(int Id) {
		if (Term_Cup_Eastern_Combine_Flower_Single(Id) || Term_Cup_Eastern_Combine_Flower_Step_2(Id) || Term_Cup_Eastern_Combine_Flower_Step_1(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// The five single-flower eastern ids in one condition. With no facing, each colour has a
	/// single id rather than a right and left pair.
	/// </summary>
	public bool Term_Cup_Eastern_Combine_Flower_Single(int Id) {
		if (Id == _Tile.id.drink.hide.cup.eastern.flowers.single.yellow || Id == _Tile.id.drink.hide.cup.eastern.flowers.single.white || Id == _Tile.id.drink.hide.cup.eastern.flowers.single.red || Id == _Tile.id.drink.hide.cup.eastern.flowers.single.green || Id == _Tile.id.drink.hide.cup.eastern.flowers.single.blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// The five step_2 eastern ids, matched directly.
	/// </summary>
	bool Term_Cup_Eastern_Combine_Flower_Step_2(int Id) {
		if (Id == _Tile.id.drink.hide.cup.eastern.flowers.step_2.yellow || Id == _Tile.id.drink.hide.cup.eastern.flowers.step_2.white || Id == _Tile.id.drink.hide.cup.eastern.flowers.step_2.red || Id == _Tile.id.drink.hide.cup.eastern.flowers.step_2.green || Id == _Tile.id.drink.hide.cup.eastern.flowers.step_2.blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// The five step_1 eastern ids, matched directly.
	/// </summary>
	bool Term_Cup_Eastern_Combine_Flower_Step_1(int Id) {
		if (Id == _Tile.id.drink.hide.cup.eastern.flowers.step_1.yellow || Id == _Tile.id.drink.hide.cup.eastern.flowers.step_1.white || Id == _Tile.id.drink.hide.cup.eastern.flowers.step_1.red || Id == _Tile.id.drink.hide.cup.eastern.flowers.step_1.green || Id == _Tile.id.drink.hide.cup.eastern.flowers.step_1.blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// The four eastern rose ids: red, pink, yellow and white.
	/// </summary>
	bool Term_Cup_Eastern_Combine_Rose(int Id) {
		if (Id == _Tile.id.drink.hide.cup.eastern.flowers.rose.red || Id == _Tile.id.drink.hide.cup.eastern.flowers.rose.pink || Id == _Tile.id.drink.hide.cup.eastern.flowers.rose.yellow || Id == _Tile.id.drink.hide.cup.eastern.flowers.rose.white) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Map handler for a combined eastern cup. It passes the flower step and X, Y for single
	/// flowers.
	/// </summary>
	void Cup_Eastern_Combine(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		//..........
		Cup_Eastern_Combine_Set(Id, ts.animation.types[ts.animation._id.flower].step, X, Y);
	}
	/// <summary>
	/// Draws a combined eastern cup with step 1 at 0,0.
	/// </summary>
	public void Cup_Eastern_Combine_Slot(int Id) {
		Cup_Eastern_Combine_Set(Id, 1, 0, 0);
	}
	/// <summary>
	/// Two-layer build like the other cups, but the suffix is chosen by comparing Id directly with
	/// each eastern id. The vessel layer is not mirrored because the eastern cup has no facing.
	/// </summary>
	public void Cup_Eastern_Combine_Set(int Id, int Step = 1, int X = 0, int Y = 0) {
		// Prepares both layer slots before naming.
		ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
		//..........
		int i = 0;
		//..........
		if (Term_Cup_Eastern_Combine_Flower(Id)) {
			ts._Set_Sprite_Name(ts._combine._flower.sprite_Name, i);
			// One id per suffix, in the same order as the other cups: five singles, five step_2,
			// five step_1. For example, the step_2 green id appends str_Step + "_2" + str_Green.
			if (Id == _Tile.id.drink.hide.cup.eastern.flowers.single.yellow) {
				ts._String_Add(str_Single + str_Yellow, i);
			}
			else if (Id == _Tile.id.drink.hide.cup.eastern.flowers.single.white) {
				ts._String_Add(str_Single + str_White, i);
			}
			else if (Id == _Tile.id.drink.hide.cup.eastern.flowers.single.red) {
				ts._String_Add(str_Single + str_Red, i);
			}
			else if (Id == _Tile.id.drink.hide.cup.eastern.flowers.single.green) {
				ts._String_Add(str_Single + str_Green, i);
			}
			else if (Id == _Tile.id.drink.hide.cup.eastern.flowers.single.blue) {
				ts._String_Add(str_Single + str_Blue, i);
			}
			else if (Id == _Tile.id.drink.hide.cup.eastern.flowers.step_2.yellow) {
				ts._String_Add(str_Step + "_2" + str_Yellow, i);
			}
			else if (Id == _Tile.id.drink.hide.cup.eastern.flowers.step_2.white) {
				ts._String_Add(str_Step + "_2" + str_White, i);
			}
			else if (Id == _Tile.id.drink.hide.cup.eastern.flowers.step_2.red) {
				ts._String_Add(str_Step + "_2" + str_Red, i);
			}
			else if (Id == _Tile.id.drink.hide.cup.eastern.flowers.step_2.green) {
				ts._String_Add(str_Step + "_2" + str_Green, i);
			}
			else if (Id == _Tile.id.drink.hide.cup.eastern.flowers.step_2.blue) {
				ts._String_Add(str_Step + "_2" + str_Blue, i);
			}
			else if (Id == _Tile.id.drink.hide.cup.eastern.flowers.step_1.yellow) {
				ts._String_Add(str_Step + "_1" + str_Yellow, i);
			}
			else if (Id == _Tile.id.drink.hide.cup.eastern.flowers.step_1.white) {
				ts._String_Add(str_Step + "_1" + str_White, i);
			}
			else if (Id == _Tile.id.drink.hide.cup.eastern.flowers.step_1.red) {
				ts._String_Add(str_Step + "_1" + str_Red, i);
			}
			else if (Id == _Tile.id.drink.hide.cup.eastern.flowers.step_1.green) {
				ts._String_Add(str_Step + "_1" + str_Green, i);
			}
			else if (Id == _Tile.id.drink.hide.cup.eastern.flowers.step_1.blue) {
				ts._String_Add(str_Step + "_1" + str_Blue, i);
			}
		}
		else if (Term_Cup_Eastern_Combine_Rose(Id)) {
			ts._Set_Sprite_Name(ts._combine._rose.sprite_Name, i);
			// Roses append only the colour to the rose base name.
			if (Id == _Tile.id.drink.hide.cup.eastern.flowers.rose.red) {
				ts._String_Add(str_Red, i);
			}
			else if (Id == _Tile.id.drink.hide.cup.eastern.flowers.rose.pink) {
				ts._String_Add(str_Pink, i);
			}
			else if (Id == _Tile.id.drink.hide.cup.eastern.flowers.rose.yellow) {
				ts._String_Add(str_Yellow, i);
			}
			else if (Id == _Tile.id.drink.hide.cup.eastern.flowers.rose.white) {
				ts._String_Add(str_White, i);
			}
		}
		// The eastern decoration is raised by _cup_Eastern_Combine.position_Y, which is 2.
		PosAddY(ts.tp.objs[i], _cup_Eastern_Combine.position_Y);
		// A frame from Flower__Step is used only for single flowers.
		if (Term_Cup_Eastern_Combine_Flower_Single(Id)) {
			int Step_Flower = ts._nature_Object.Flower__Step(X, Y, Step);
			Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i], Step_Flower);
		}
		else {
			Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i]);
		}
		//..........
		Set(ref i, 1);
		// Layer 1 takes the eastern body name with no suffix and no ScaleSetX call.
		ts._Set_Sprite_Name(_cup.sprite_Name.eastern, i);
		// The body is refreshed without a frame and coloured white.
		Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i]);
		ts._Sprite_Color(_Palette.white, i);
	}
	/// <summary>
	/// An eastern cup's decoration offset of 2, equal to tea.
	/// </summary>
	[System.Serializable]
	public class _Cup_Eastern_Combine {
		public readonly int position_Y = 2;
	}

	/// <summary>
	/// Range test over plain long glass ids, bounded by the blue_A and purple_B entries under
	/// drink.cup.glass_Long. Any plain variant must lie between those bounds.
	/// </summary>
	public bool Term_Cup_Glass_Long(int Id) {
		if (Id.Inside_Equal(_Tile.id.drink.cup.glass_Long.blue_A, _Tile.id.drink.cup.glass_Long.purple_B)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// A combined long glass in any of eight vessel colours. Each colour test asks
	/// ts._common.Term__Flowers whether the id belongs to that colour's flower group.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine(int Id) {
		if (Term_Cup_Glass_Long_Combine_Blue_A(Id) || Term_Cup_Glass_Long_Combine_White(Id) || Term_Cup_Glass_Long_Combine_Brown_B(Id) || Term_Cup_Glass_Long_Combine_Red(Id) || Term_Cup_Glass_Long_Combine_Orange_B(Id) || Term_Cup_Glass_Long_Combine_Yellow(Id) || Term_Cup_Glass_Long_Combine_Green_A(Id) || Term_Cup_Glass_Long_Combine_Purple_B(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Each vessel colour test hands Term__Flowers the flowers group under
	/// drink.hide.cup.glass_Long for that colour. The order of these tests also sets the suffix
	/// priority in Cup_Glass_Long_Combine_Set.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Blue_A(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_White(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.cup.glass_Long.white.flowers)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Brown_B(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Red(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.cup.glass_Long.red.flowers)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Orange_B(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Yellow(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flowers)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Green_A(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flowers)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Purple_B(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Non-rose decorations across all eight glass colours: single, step_2 and step_1.
	/// </summary>
	bool Term_Cup_Glass_Long_Combine_Flower(int Id) {
		if (Term_Cup_Glass_Long_Combine_Flower_Single(Id) || Term_Cup_Glass_Long_Combine_Flower_Step_2(Id) || Term_Cup_Glass_Long_Combine_Flower_Step_1(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Single flowers across all eight glass colours. A match makes layer 0 take its frame from
	/// Flower__Step.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Flower_Single(int Id) {
		if (Term_Cup_Glass_Long_Combine_Flower_Single_Yellow(Id) || Term_Cup_Glass_Long_Combine_Flower_Single_White(Id) || Term_Cup_Glass_Long_Combine_Flower_Single_Red(Id) || Term_Cup_Glass_Long_Combine_Flower_Single_Green(Id) || Term_Cup_Glass_Long_Combine_Flower_Single_Blue(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Each flower colour test ORs that colour across the eight glass colours: blue_A, white,
	/// brown_B, red, orange_B, yellow, green_A and purple_B. The decoration suffix is chosen
	/// independently of the glass colour.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Flower_Single_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers.single.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.white.flowers.single.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers.single.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.red.flowers.single.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers.single.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flowers.single.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flowers.single.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers.single.yellow ) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Flower_Single_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers.single.white || Id == _Tile.id.drink.hide.cup.glass_Long.white.flowers.single.white || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers.single.white || Id == _Tile.id.drink.hide.cup.glass_Long.red.flowers.single.white || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers.single.white || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flowers.single.white || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flowers.single.white || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers.single.white) {
			return true;
		}
		return false;
	}	
	public bool Term_Cup_Glass_Long_Combine_Flower_Single_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers.single.red || Id == _Tile.id.drink.hide.cup.glass_Long.white.flowers.single.red || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers.single.red || Id == _Tile.id.drink.hide.cup.glass_Long.red.flowers.single.red || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers.single.red || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flowers.single.red || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flowers.single.red || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers.single.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Flower_Single_Green(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers.single.green || Id == _Tile.id.drink.hide.cup.glass_Long.white.flowers.single.green || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers.single.green || Id == _Tile.id.drink.hide.cup.glass_Long.red.flowers.single.green || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers.single.green || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flowers.single.green || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flowers.single.green || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers.single.green) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Flower_Single_Blue(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers.single.blue || Id == _Tile.id.drink.hide.cup.glass_Long.white.flowers.single.blue || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers.single.blue || Id == _Tile.id.drink.hide.cup.glass_Long.red.flowers.single.blue || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers.single.blue || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flowers.single.blue || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flowers.single.blue || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers.single.blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Step_2 flowers in five colours across the eight glasses.
	/// </summary>
	bool Term_Cup_Glass_Long_Combine_Flower_Step_2(int Id) {
		if (Term_Cup_Glass_Long_Combine_Flower_Step_2_Yellow(Id) || Term_Cup_Glass_Long_Combine_Flower_Step_2_White(Id) || Term_Cup_Glass_Long_Combine_Flower_Step_2_Red(Id) || Term_Cup_Glass_Long_Combine_Flower_Step_2_Green(Id) || Term_Cup_Glass_Long_Combine_Flower_Step_2_Blue(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Flower_Step_2_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers.step_2.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.white.flowers.step_2.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers.step_2.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.red.flowers.step_2.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers.step_2.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flowers.step_2.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flowers.step_2.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers.step_2.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Flower_Step_2_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers.step_2.white || Id == _Tile.id.drink.hide.cup.glass_Long.white.flowers.step_2.white || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers.step_2.white || Id == _Tile.id.drink.hide.cup.glass_Long.red.flowers.step_2.white || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers.step_2.white || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flowers.step_2.white || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flowers.step_2.white || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers.step_2.white) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Flower_Step_2_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers.step_2.red || Id == _Tile.id.drink.hide.cup.glass_Long.white.flowers.step_2.red || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers.step_2.red || Id == _Tile.id.drink.hide.cup.glass_Long.red.flowers.step_2.red || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers.step_2.red || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flowers.step_2.red || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flowers.step_2.red || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers.step_2.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Flower_Step_2_Green(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers.step_2.green || Id == _Tile.id.drink.hide.cup.glass_Long.white.flowers.step_2.green || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers.step_2.green || Id == _Tile.id.drink.hide.cup.glass_Long.red.flowers.step_2.green || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers.step_2.green || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flowers.step_2.green || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flowers.step_2.green || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers.step_2.green) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Flower_Step_2_Blue(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers.step_2.blue || Id == _Tile.id.drink.hide.cup.glass_Long.white.flowers.step_2.blue || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers.step_2.blue || Id == _Tile.id.drink.hide.cup.glass_Long.red.flowers.step_2.blue || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers.step_2.blue || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flowers.step_2.blue || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flowers.step_2.blue || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers.step_2.blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Step_1 flowers in five colours across the eight glasses.
	/// </summary>
	bool Term_Cup_Glass_Long_Combine_Flower_Step_1(int Id) {
		if (Term_Cup_Glass_Long_Combine_Flower_Step_1_Yellow(Id) || Term_Cup_Glass_Long_Combine_Flower_Step_1_White(Id) || Term_Cup_Glass_Long_Combine_Flower_Step_1_Red(Id) || Term_Cup_Glass_Long_Combine_Flower_Step_1_Green(Id) || Term_Cup_Glass_Long_Combine_Flower_Step_1_Blue(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Flower_Step_1_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers.step_1.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.white.flowers.step_1.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers.step_1.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.red.flowers.step_1.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers.step_1.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flowers.step_1.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flowers.step_1.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers.step_1.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Flower_Step_1_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers.step_1.white || Id == _Tile.id.drink.hide.cup.glass_Long.white.flowers.step_1.white || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers.step_1.white || Id == _Tile.id.drink.hide.cup.glass_Long.red.flowers.step_1.white || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers.step_1.white || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flowers.step_1.white || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flowers.step_1.white || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers.step_1.white) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Flower_Step_1_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers.step_1.red || Id == _Tile.id.drink.hide.cup.glass_Long.white.flowers.step_1.red || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers.step_1.red || Id == _Tile.id.drink.hide.cup.glass_Long.red.flowers.step_1.red || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers.step_1.red || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flowers.step_1.red || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flowers.step_1.red || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers.step_1.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Flower_Step_1_Green(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers.step_1.green || Id == _Tile.id.drink.hide.cup.glass_Long.white.flowers.step_1.green || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers.step_1.green || Id == _Tile.id.drink.hide.cup.glass_Long.red.flowers.step_1.green || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers.step_1.green || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flowers.step_1.green || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flowers.step_1.green || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers.step_1.green) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Flower_Step_1_Blue(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers.step_1.blue || Id == _Tile.id.drink.hide.cup.glass_Long.white.flowers.step_1.blue || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers.step_1.blue || Id == _Tile.id.drink.hide.cup.glass_Long.red.flowers.step_1.blue || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers.step_1.blue || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flowers.step_1.blue || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flowers.step_1.blue || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers.step_1.blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Roses in four colours across the eight glasses.
	/// </summary>
	bool Term_Cup_Glass_Long_Combine_Rose(int Id) {
		if (Term_Cup_Glass_Long_Combine_Rose_Red(Id) || Term_Cup_Glass_Long_Combine_Rose_Pink(Id) || Term_Cup_Glass_Long_Combine_Rose_Yellow(Id) || Term_Cup_Glass_Long_Combine_Rose_White(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Each rose colour test lists eight ids, one per glass colour, so adding a glass colour means
	/// adding an id to every one of these lists.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Rose_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers.rose.red || Id == _Tile.id.drink.hide.cup.glass_Long.white.flowers.rose.red || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers.rose.red || Id == _Tile.id.drink.hide.cup.glass_Long.red.flowers.rose.red || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers.rose.red || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flowers.rose.red || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flowers.rose.red || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers.rose.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Rose_Pink(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers.rose.pink || Id == _Tile.id.drink.hide.cup.glass_Long.white.flowers.rose.pink || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers.rose.pink || Id == _Tile.id.drink.hide.cup.glass_Long.red.flowers.rose.pink || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers.rose.pink || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flowers.rose.pink || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flowers.rose.pink || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers.rose.pink) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Rose_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers.rose.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.white.flowers.rose.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers.rose.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.red.flowers.rose.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers.rose.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flowers.rose.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flowers.rose.yellow || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers.rose.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Long_Combine_Rose_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers.rose.white || Id == _Tile.id.drink.hide.cup.glass_Long.white.flowers.rose.white || Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers.rose.white || Id == _Tile.id.drink.hide.cup.glass_Long.red.flowers.rose.white || Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers.rose.white || Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flowers.rose.white || Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flowers.rose.white || Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers.rose.white) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Map handler for a combined long glass. It passes the flower step and X, Y on to
	/// Cup_Glass_Long_Combine_Set.
	/// </summary>
	void Cup_Glass_Long_Combine(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		//..........
		Cup_Glass_Long_Combine_Set(Id, ts.animation.types[ts.animation._id.flower].step, X, Y);
	}
	/// <summary>
	/// Draws a combined long glass with step 1 at 0,0.
	/// </summary>
	public void Cup_Glass_Long_Combine_Slot(int Id)
	{
		Cup_Glass_Long_Combine_Set(Id, 1, 0, 0);
	}
	/// <summary>
	/// Two-layer build. Layer 0 is the decoration, chosen by flower stage and colour. Layer 1 is
	/// the glass, named from the long glass base name plus a suffix for the glass's own colour. The
	/// two suffixes are picked independently, so both the decoration and the glass vary with the
	/// id.
	/// </summary>
	public void Cup_Glass_Long_Combine_Set(int Id, int Step = 1, int X = 0, int Y = 0)
	{
		// Prepares both layer slots before naming.
		ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
		//..........
		int i = 0;
		//..........
		if (Term_Cup_Glass_Long_Combine_Flower(Id)) {
			ts._Set_Sprite_Name(ts._combine._flower.sprite_Name, i);
			// The same fifteen flower suffixes as the cups, in the same order.
			if (Term_Cup_Glass_Long_Combine_Flower_Single_Yellow(Id)) {
				ts._String_Add(str_Single + str_Yellow, i);
			}
			else if (Term_Cup_Glass_Long_Combine_Flower_Single_White(Id)) {
				ts._String_Add(str_Single + str_White, i);
			}
			else if (Term_Cup_Glass_Long_Combine_Flower_Single_Red(Id)) {
				ts._String_Add(str_Single + str_Red, i);
			}
			else if (Term_Cup_Glass_Long_Combine_Flower_Single_Green(Id)) {
				ts._String_Add(str_Single + str_Green, i);
			}
			else if (Term_Cup_Glass_Long_Combine_Flower_Single_Blue(Id)) {
				ts._String_Add(str_Single + str_Blue, i);
			}
			else if (Term_Cup_Glass_Long_Combine_Flower_Step_2_Yellow(Id)) {
				ts._String_Add(str_Step + "_2" + str_Yellow, i);
			}
			else if (Term_Cup_Glass_Long_Combine_Flower_Step_2_White(Id)) {
				ts._String_Add(str_Step + "_2" + str_White, i);
			}
			else if (Term_Cup_Glass_Long_Combine_Flower_Step_2_Red(Id)) {
				ts._String_Add(str_Step + "_2" + str_Red, i);
			}
			else if (Term_Cup_Glass_Long_Combine_Flower_Step_2_Green(Id)) {
				ts._String_Add(str_Step + "_2" + str_Green, i);
			}
			else if (Term_Cup_Glass_Long_Combine_Flower_Step_2_Blue(Id)) {
				ts._String_Add(str_Step + "_2" + str_Blue, i);
			}
			else if (Term_Cup_Glass_Long_Combine_Flower_Step_1_Yellow(Id)) {
				ts._String_Add(str_Step + "_1" + str_Yellow, i);
			}
			else if (Term_Cup_Glass_Long_Combine_Flower_Step_1_White(Id)) {
				ts._String_Add(str_Step + "_1" + str_White, i);
			}
			else if (Term_Cup_Glass_Long_Combine_Flower_Step_1_Red(Id)) {
				ts._String_Add(str_Step + "_1" + str_Red, i);
			}
			else if (Term_Cup_Glass_Long_Combine_Flower_Step_1_Green(Id)) {
				ts._String_Add(str_Step + "_1" + str_Green, i);
			}
			else if (Term_Cup_Glass_Long_Combine_Flower_Step_1_Blue(Id)) {
				ts._String_Add(str_Step + "_1" + str_Blue, i);
			}
		}
		else if (Term_Cup_Glass_Long_Combine_Rose(Id)) {
			// Roses take the rose base name plus a colour.
			ts._Set_Sprite_Name(ts._combine._rose.sprite_Name, i);
			if (Term_Cup_Glass_Long_Combine_Rose_Red(Id)) {
				ts._String_Add(str_Red, i);
			}
			else if (Term_Cup_Glass_Long_Combine_Rose_Pink(Id)) {
				ts._String_Add(str_Pink, i);
			}
			else if (Term_Cup_Glass_Long_Combine_Rose_Yellow(Id)) {
				ts._String_Add(str_Yellow, i);
			}
			else if (Term_Cup_Glass_Long_Combine_Rose_White(Id)) {
				ts._String_Add(str_White, i);
			}
		}
		// The decoration is raised by 3, from _cup_Glass_Long_Combine.position_Y.
		PosAddY(ts.tp.objs[i], _cup_Glass_Long_Combine.position_Y);
		// Only single flowers pass a Flower__Step frame to the refresh.
		if (Term_Cup_Glass_Long_Combine_Flower_Single(Id)) {
			int Step_Flower = ts._nature_Object.Flower__Step(X, Y, Step);
			Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i], Step_Flower);
		}
		else {
			Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i]);
		}
		//..........
		Set(ref i, 1);
		// The glass layer has no facing, so no ScaleSetX call is made.
		ts._Set_Sprite_Name(_cup.sprite_Name.glass_Long, i);
		// The glass colour suffix, tested in the same order as the combine predicate. For example,
		// an id in the red glass's flower group, with a blue step_2 flower, gets the flower base
		// name plus str_Step + "_2" + str_Blue on layer 0 and the long glass name plus str_Red on
		// layer 1.
		if (Term_Cup_Glass_Long_Combine_Blue_A(Id)) {
			ts._String_Add(str_Blue + str_A, i);
		}
		else if (Term_Cup_Glass_Long_Combine_White(Id)) {
			ts._String_Add(str_White, i);
		}
		else if (Term_Cup_Glass_Long_Combine_Brown_B(Id)) {
			ts._String_Add(str_Brown + str_B, i);
		}
		else if (Term_Cup_Glass_Long_Combine_Red(Id)) {
			ts._String_Add(str_Red, i);
		}
		else if (Term_Cup_Glass_Long_Combine_Orange_B(Id)) {
			ts._String_Add(str_Orange + str_B, i);
		}
		else if (Term_Cup_Glass_Long_Combine_Yellow(Id)) {
			ts._String_Add(str_Yellow, i);
		}
		else if (Term_Cup_Glass_Long_Combine_Green_A(Id)) {
			ts._String_Add(str_Green + str_A, i);
		}
		else if (Term_Cup_Glass_Long_Combine_Purple_B(Id)) {
			ts._String_Add(str_Purple + str_B, i);
		}
		// The glass layer is refreshed without a frame and tinted white.
		Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i]);
		ts._Sprite_Color(_Palette.white, i);
	}
	/// <summary>
	/// A long glass's decoration offset of 3.
	/// </summary>
	[System.Serializable]
	public class _Cup_Glass_Long_Combine {
		public readonly int position_Y = 3;
	}

	/// <summary>
	/// The plain right beer id is under drink.cup and the plain left one under drink.hide.cup, the
	/// same split as mug and tea.
	/// </summary>
	public bool Term_Cup_Beer(int Id) {
		if (Id == _Tile.id.drink.cup.beer.right || Id == _Tile.id.drink.hide.cup.beer.left) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// True for ids in either the right or the left combined beer block.
	/// </summary>
	public bool Term_Cup_Beer_Combine(int Id) {
		if (Term_Cup_Beer_Combine_Right(Id) || Term_Cup_Beer_Combine_Left(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Right(int Id) {
		// Range test between the right single yellow flower id and the right white rose id;
		// combined right beer ids must lie within these bounds.
		if (Id.Inside_Equal(_Tile.id.drink.hide.cup.beer._right.flowers.single.yellow, _Tile.id.drink.hide.cup.beer._right.flowers.rose.white)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Left(int Id) {
		// The left beer range, bounded by the same decorations in the _left group.
		if (Id.Inside_Equal(_Tile.id.drink.hide.cup.beer._left.flowers.single.yellow, _Tile.id.drink.hide.cup.beer._left.flowers.rose.white)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Non-rose beer decorations: single, step_2 and step_1 flowers.
	/// </summary>
	bool Term_Cup_Beer_Combine_Flower(int Id) {
		if (Term_Cup_Beer_Combine_Flower_Single(Id) || Term_Cup_Beer_Combine_Flower_Step_2(Id) || Term_Cup_Beer_Combine_Flower_Step_1(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// The five single-flower beer colours; these are the only beer decorations that get a frame.
	/// </summary>
	public bool Term_Cup_Beer_Combine_Flower_Single(int Id) {
		if (Term_Cup_Beer_Combine_Flower_Single_Yellow(Id) || Term_Cup_Beer_Combine_Flower_Single_White(Id) || Term_Cup_Beer_Combine_Flower_Single_Red(Id) || Term_Cup_Beer_Combine_Flower_Single_Green(Id) || Term_Cup_Beer_Combine_Flower_Single_Blue(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Right and left ids are paired per colour, so facing does not change the decoration suffix.
	/// </summary>
	public bool Term_Cup_Beer_Combine_Flower_Single_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.beer._right.flowers.single.yellow || Id == _Tile.id.drink.hide.cup.beer._left.flowers.single.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Single_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.beer._right.flowers.single.white || Id == _Tile.id.drink.hide.cup.beer._left.flowers.single.white) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Single_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.beer._right.flowers.single.red || Id == _Tile.id.drink.hide.cup.beer._left.flowers.single.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Single_Green(int Id) {
		if (Id == _Tile.id.drink.hide.cup.beer._right.flowers.single.green || Id == _Tile.id.drink.hide.cup.beer._left.flowers.single.green) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Single_Blue(int Id) {
		if (Id == _Tile.id.drink.hide.cup.beer._right.flowers.single.blue || Id == _Tile.id.drink.hide.cup.beer._left.flowers.single.blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Step_2 beer flowers in five colours.
	/// </summary>
	bool Term_Cup_Beer_Combine_Flower_Step_2(int Id) {
		if (Term_Cup_Beer_Combine_Flower_Step_2_Yellow(Id) || Term_Cup_Beer_Combine_Flower_Step_2_White(Id) || Term_Cup_Beer_Combine_Flower_Step_2_Red(Id) || Term_Cup_Beer_Combine_Flower_Step_2_Green(Id) || Term_Cup_Beer_Combine_Flower_Step_2_Blue(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Step_2_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.beer._right.flowers.step_2.yellow || Id == _Tile.id.drink.hide.cup.beer._left.flowers.step_2.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Step_2_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.beer._right.flowers.step_2.white || Id == _Tile.id.drink.hide.cup.beer._left.flowers.step_2.white) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Step_2_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.beer._right.flowers.step_2.red || Id == _Tile.id.drink.hide.cup.beer._left.flowers.step_2.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Step_2_Green(int Id) {
		if (Id == _Tile.id.drink.hide.cup.beer._right.flowers.step_2.green || Id == _Tile.id.drink.hide.cup.beer._left.flowers.step_2.green) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Step_2_Blue(int Id) {
		if (Id == _Tile.id.drink.hide.cup.beer._right.flowers.step_2.blue || Id == _Tile.id.drink.hide.cup.beer._left.flowers.step_2.blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Step_1 beer flowers in five colours.
	/// </summary>
	bool Term_Cup_Beer_Combine_Flower_Step_1(int Id) {
		if (Term_Cup_Beer_Combine_Flower_Step_1_Yellow(Id) || Term_Cup_Beer_Combine_Flower_Step_1_White(Id) || Term_Cup_Beer_Combine_Flower_Step_1_Red(Id) || Term_Cup_Beer_Combine_Flower_Step_1_Green(Id) || Term_Cup_Beer_Combine_Flower_Step_1_Blue(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Step_1_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.beer._right.flowers.step_1.yellow || Id == _Tile.id.drink.hide.cup.beer._left.flowers.step_1.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Step_1_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.beer._right.flowers.step_1.white || Id == _Tile.id.drink.hide.cup.beer._left.flowers.step_1.white) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Step_1_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.beer._right.flowers.step_1.red || Id == _Tile.id.drink.hide.cup.beer._left.flowers.step_1.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Step_1_Green(int Id) {
		if (Id == _Tile.id.drink.hide.cup.beer._right.flowers.step_1.green || Id == _Tile.id.drink.hide.cup.beer._left.flowers.step_1.green) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Flower_Step_1_Blue(int Id) {
		if (Id == _Tile.id.drink.hide.cup.beer._right.flowers.step_1.blue || Id == _Tile.id.drink.hide.cup.beer._left.flowers.step_1.blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// The four beer rose colours.
	/// </summary>
	bool Term_Cup_Beer_Combine_Rose(int Id) {
		if (Term_Cup_Beer_Combine_Rose_Red(Id) || Term_Cup_Beer_Combine_Rose_Pink(Id) || Term_Cup_Beer_Combine_Rose_Yellow(Id) || Term_Cup_Beer_Combine_Rose_White(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Rose_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.beer._right.flowers.rose.red || Id == _Tile.id.drink.hide.cup.beer._left.flowers.rose.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Rose_Pink(int Id) {
		if (Id == _Tile.id.drink.hide.cup.beer._right.flowers.rose.pink || Id == _Tile.id.drink.hide.cup.beer._left.flowers.rose.pink) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Rose_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.beer._right.flowers.rose.yellow || Id == _Tile.id.drink.hide.cup.beer._left.flowers.rose.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Beer_Combine_Rose_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.beer._right.flowers.rose.white || Id == _Tile.id.drink.hide.cup.beer._left.flowers.rose.white) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Map handler for a combined beer mug. It passes the flower step and X, Y on.
	/// </summary>
	void Cup_Beer_Combine(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		//..........
		Cup_Beer_Combine_Set(Id, ts.animation.types[ts.animation._id.flower].step, X, Y);
	}
	/// <summary>
	/// Draws a combined beer mug with step 1 at 0,0.
	/// </summary>
	public void Cup_Beer_Combine_Slot(int Id) {
		Cup_Beer_Combine_Set(Id, 1, 0, 0);
	}
	/// <summary>
	/// Same two-layer build as the mug combine. The decoration is raised by 4, and the beer body is
	/// mirrored by facing and has no colour suffix.
	/// </summary>
	public void Cup_Beer_Combine_Set(int Id, int Step = 1, int X = 0, int Y = 0) {
		// Prepares the two layer slots first.
		ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
		//..........
		int i = 0;
		//..........
		if (Term_Cup_Beer_Combine_Flower(Id)) {
			// Flower base name, then a stage and colour suffix in the usual order.
			ts._Set_Sprite_Name(ts._combine._flower.sprite_Name, i);
			if (Term_Cup_Beer_Combine_Flower_Single_Yellow(Id)) {
				ts._String_Add(str_Single + str_Yellow, i);
			}
			else if (Term_Cup_Beer_Combine_Flower_Single_White(Id)) {
				ts._String_Add(str_Single + str_White, i);
			}
			else if (Term_Cup_Beer_Combine_Flower_Single_Red(Id)) {
				ts._String_Add(str_Single + str_Red, i);
			}
			else if (Term_Cup_Beer_Combine_Flower_Single_Green(Id)) {
				ts._String_Add(str_Single + str_Green, i);
			}
			else if (Term_Cup_Beer_Combine_Flower_Single_Blue(Id)) {
				ts._String_Add(str_Single + str_Blue, i);
			}
			else if (Term_Cup_Beer_Combine_Flower_Step_2_Yellow(Id)) {
				ts._String_Add(str_Step + "_2" + str_Yellow, i);
			}
			else if (Term_Cup_Beer_Combine_Flower_Step_2_White(Id)) {
				ts._String_Add(str_Step + "_2" + str_White, i);
			}
			else if (Term_Cup_Beer_Combine_Flower_Step_2_Red(Id)) {
				ts._String_Add(str_Step + "_2" + str_Red, i);
			}
			else if (Term_Cup_Beer_Combine_Flower_Step_2_Green(Id)) {
				ts._String_Add(str_Step + "_2" + str_Green, i);
			}
			else if (Term_Cup_Beer_Combine_Flower_Step_2_Blue(Id)) {
				ts._String_Add(str_Step + "_2" + str_Blue, i);
			}
			else if (Term_Cup_Beer_Combine_Flower_Step_1_Yellow(Id)) {
				ts._String_Add(str_Step + "_1" + str_Yellow, i);
			}
			else if (Term_Cup_Beer_Combine_Flower_Step_1_White(Id)) {
				ts._String_Add(str_Step + "_1" + str_White, i);
			}
			else if (Term_Cup_Beer_Combine_Flower_Step_1_Red(Id)) {
				ts._String_Add(str_Step + "_1" + str_Red, i);
			}
			else if (Term_Cup_Beer_Combine_Flower_Step_1_Green(Id)) {
				ts._String_Add(str_Step + "_1" + str_Green, i);
			}
			else if (Term_Cup_Beer_Combine_Flower_Step_1_Blue(Id)) {
				ts._String_Add(str_Step + "_1" + str_Blue, i);
			}
		}
		else if (Term_Cup_Beer_Combine_Rose(Id)) {
			// Rose base name plus the colour.
			ts._Set_Sprite_Name(ts._combine._rose.sprite_Name, i);
			if (Term_Cup_Beer_Combine_Rose_Red(Id)) {
				ts._String_Add(str_Red, i);
			}
			else if (Term_Cup_Beer_Combine_Rose_Pink(Id)) {
				ts._String_Add(str_Pink, i);
			}
			else if (Term_Cup_Beer_Combine_Rose_Yellow(Id)) {
				ts._String_Add(str_Yellow, i);
			}
			else if (Term_Cup_Beer_Combine_Rose_White(Id)) {
				ts._String_Add(str_White, i);
			}
		}
		// The beer decoration is raised by _cup_Beer_Combine.position_Y, which is 4.
		PosAddY(ts.tp.objs[i], _cup_Beer_Combine.position_Y);
		// Single flowers take a frame from Flower__Step; other decorations do not.
		if (Term_Cup_Beer_Combine_Flower_Single(Id)) {
			int Step_Flower = ts._nature_Object.Flower__Step(X, Y, Step);
			Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i], Step_Flower);
		}
		else {
			Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i]);
		}
		//..........
		Set(ref i, 1);
		// Layer 1 is the beer body, named with no colour suffix.
		ts._Set_Sprite_Name(_cup.sprite_Name.beer, i);
		// Right ids scale X by right and left ids by left, using the same ranges as the routing
		// test.
		if (Term_Cup_Beer_Combine_Right(Id))
		{
			ScaleSetX(ts.tp.objs[i], right);
		}
		else if (Term_Cup_Beer_Combine_Left(Id))
		{
			ScaleSetX(ts.tp.objs[i], left);
		}
		// The body is refreshed and tinted white.
		Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i]);
		ts._Sprite_Color(_Palette.white, i);
	}
	/// <summary>
	/// Beer's decoration offset of 4.
	/// </summary>
	[System.Serializable]
	public class _Cup_Beer_Combine {
		public readonly int position_Y = 4;
	}

	public bool Term_Cup_Glass_Wine(int Id) {
		// Range test over plain wine glass ids, bounded by red_Dark and purple_B under
		// drink.cup.glass_Wine.
		if (Id.Inside_Equal(_Tile.id.drink.cup.glass_Wine.red_Dark, _Tile.id.drink.cup.glass_Wine.purple_B)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// A combined wine glass in six vessel colours, each tested through ts._common.Term__Flowers.
	/// </summary>
	public bool Term_Cup_Glass_Wine_Combine(int Id) {
		if (Term_Cup_Glass_Wine_Combine_Red_Dark(Id) || Term_Cup_Glass_Wine_Combine_Red(Id) || Term_Cup_Glass_Wine_Combine_Orange_B(Id) || Term_Cup_Glass_Wine_Combine_Yellow(Id) || Term_Cup_Glass_Wine_Combine_Green_A(Id) || Term_Cup_Glass_Wine_Combine_Purple_B(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Each colour test passes that colour's flowers group under drink.hide.cup.glass_Wine to
	/// Term__Flowers.
	/// </summary>
	public bool Term_Cup_Glass_Wine_Combine_Red_Dark(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Red(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.cup.glass_Wine.red.flowers)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Orange_B(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Yellow(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Green_A(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Purple_B(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Non-rose wine decorations across the six glass colours.
	/// </summary>
	bool Term_Cup_Glass_Wine_Combine_Flower(int Id) {
		if (Term_Cup_Glass_Wine_Combine_Flower_Single(Id) || Term_Cup_Glass_Wine_Combine_Flower_Step_2(Id) || Term_Cup_Glass_Wine_Combine_Flower_Step_1(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Single flowers across the six wine glass colours; a match gives layer 0 a Flower__Step
	/// frame.
	/// </summary>
	public bool Term_Cup_Glass_Wine_Combine_Flower_Single(int Id) {
		if (Term_Cup_Glass_Wine_Combine_Flower_Single_Yellow(Id) || Term_Cup_Glass_Wine_Combine_Flower_Single_White(Id) || Term_Cup_Glass_Wine_Combine_Flower_Single_Red(Id) || Term_Cup_Glass_Wine_Combine_Flower_Single_Green(Id) || Term_Cup_Glass_Wine_Combine_Flower_Single_Blue(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Each flower colour test lists six ids, one per wine glass colour: red_Dark, red, orange_B,
	/// yellow, green_A and purple_B.
	/// </summary>
	public bool Term_Cup_Glass_Wine_Combine_Flower_Single_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers.single.yellow || Id == _Tile.id.drink.hide.cup.glass_Wine.red.flowers.single.yellow || Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers.single.yellow || Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers.single.yellow || Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers.single.yellow || Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers.single.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Flower_Single_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers.single.white || Id == _Tile.id.drink.hide.cup.glass_Wine.red.flowers.single.white || Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers.single.white || Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers.single.white || Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers.single.white|| Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers.single.white) {
			return true;
		}
		return false;
	}	
	public bool Term_Cup_Glass_Wine_Combine_Flower_Single_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers.single.red || Id == _Tile.id.drink.hide.cup.glass_Wine.red.flowers.single.red || Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers.single.red || Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers.single.red || Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers.single.red|| Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers.single.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Flower_Single_Green(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers.single.green || Id == _Tile.id.drink.hide.cup.glass_Wine.red.flowers.single.green || Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers.single.green || Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers.single.green || Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers.single.green|| Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers.single.green) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Flower_Single_Blue(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers.single.blue || Id == _Tile.id.drink.hide.cup.glass_Wine.red.flowers.single.blue || Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers.single.blue || Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers.single.blue || Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers.single.blue|| Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers.single.blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Step_2 flowers across the six wine glasses.
	/// </summary>
	bool Term_Cup_Glass_Wine_Combine_Flower_Step_2(int Id) {
		if (Term_Cup_Glass_Wine_Combine_Flower_Step_2_Yellow(Id) || Term_Cup_Glass_Wine_Combine_Flower_Step_2_White(Id) || Term_Cup_Glass_Wine_Combine_Flower_Step_2_Red(Id) || Term_Cup_Glass_Wine_Combine_Flower_Step_2_Green(Id) || Term_Cup_Glass_Wine_Combine_Flower_Step_2_Blue(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Flower_Step_2_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers.step_2.yellow || Id == _Tile.id.drink.hide.cup.glass_Wine.red.flowers.step_2.yellow || Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers.step_2.yellow || Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers.step_2.yellow || Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers.step_2.yellow || Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers.step_2.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Flower_Step_2_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers.step_2.white || Id == _Tile.id.drink.hide.cup.glass_Wine.red.flowers.step_2.white || Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers.step_2.white || Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers.step_2.white || Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers.step_2.white || Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers.step_2.white) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Flower_Step_2_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers.step_2.red || Id == _Tile.id.drink.hide.cup.glass_Wine.red.flowers.step_2.red || Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers.step_2.red || Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers.step_2.red || Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers.step_2.red || Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers.step_2.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Flower_Step_2_Green(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers.step_2.green || Id == _Tile.id.drink.hide.cup.glass_Wine.red.flowers.step_2.green || Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers.step_2.green || Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers.step_2.green || Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers.step_2.green || Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers.step_2.green) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Flower_Step_2_Blue(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers.step_2.blue || Id == _Tile.id.drink.hide.cup.glass_Wine.red.flowers.step_2.blue || Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers.step_2.blue || Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers.step_2.blue || Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers.step_2.blue || Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers.step_2.blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Step_1 flowers across the six wine glasses.
	/// </summary>
	bool Term_Cup_Glass_Wine_Combine_Flower_Step_1(int Id) {
		if (Term_Cup_Glass_Wine_Combine_Flower_Step_1_Yellow(Id) || Term_Cup_Glass_Wine_Combine_Flower_Step_1_White(Id) || Term_Cup_Glass_Wine_Combine_Flower_Step_1_Red(Id) || Term_Cup_Glass_Wine_Combine_Flower_Step_1_Green(Id) || Term_Cup_Glass_Wine_Combine_Flower_Step_1_Blue(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Flower_Step_1_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers.step_1.yellow || Id == _Tile.id.drink.hide.cup.glass_Wine.red.flowers.step_1.yellow || Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers.step_1.yellow || Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers.step_1.yellow || Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers.step_1.yellow || Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers.step_1.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Flower_Step_1_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers.step_1.white || Id == _Tile.id.drink.hide.cup.glass_Wine.red.flowers.step_1.white || Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers.step_1.white || Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers.step_1.white || Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers.step_1.white || Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers.step_1.white) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Flower_Step_1_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers.step_1.red || Id == _Tile.id.drink.hide.cup.glass_Wine.red.flowers.step_1.red || Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers.step_1.red || Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers.step_1.red || Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers.step_1.red || Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers.step_1.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Flower_Step_1_Green(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers.step_1.green || Id == _Tile.id.drink.hide.cup.glass_Wine.red.flowers.step_1.green || Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers.step_1.green || Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers.step_1.green || Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers.step_1.green || Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers.step_1.green) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Flower_Step_1_Blue(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers.step_1.blue || Id == _Tile.id.drink.hide.cup.glass_Wine.red.flowers.step_1.blue || Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers.step_1.blue || Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers.step_1.blue || Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers.step_1.blue || Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers.step_1.blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Roses in four colours across the six wine glasses.
	/// </summary>
	bool Term_Cup_Glass_Wine_Combine_Rose(int Id) {
		if (Term_Cup_Glass_Wine_Combine_Rose_Red(Id) || Term_Cup_Glass_Wine_Combine_Rose_Pink(Id) || Term_Cup_Glass_Wine_Combine_Rose_Yellow(Id) || Term_Cup_Glass_Wine_Combine_Rose_White(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Rose_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers.rose.red || Id == _Tile.id.drink.hide.cup.glass_Wine.red.flowers.rose.red || Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers.rose.red || Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers.rose.red || Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers.rose.red || Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers.rose.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Rose_Pink(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers.rose.pink || Id == _Tile.id.drink.hide.cup.glass_Wine.red.flowers.rose.pink || Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers.rose.pink || Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers.rose.pink || Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers.rose.pink || Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers.rose.pink) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Rose_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers.rose.yellow || Id == _Tile.id.drink.hide.cup.glass_Wine.red.flowers.rose.yellow || Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers.rose.yellow || Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers.rose.yellow || Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers.rose.yellow || Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers.rose.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Wine_Combine_Rose_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers.rose.white || Id == _Tile.id.drink.hide.cup.glass_Wine.red.flowers.rose.white || Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers.rose.white || Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers.rose.white || Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers.rose.white || Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers.rose.white) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Map handler for a combined wine glass. It passes the flower step and X, Y on.
	/// </summary>
	void Cup_Glass_Wine_Combine(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		//..........
		Cup_Glass_Wine_Combine_Set(Id, ts.animation.types[ts.animation._id.flower].step, X, Y);
	}
	/// <summary>
	/// Draws a combined wine glass with step 1 at 0,0.
	/// </summary>
	public void Cup_Glass_Wine_Combine_Slot(int Id) {
		Cup_Glass_Wine_Combine_Set(Id, 1, 0, 0);
	}
	/// <summary>
	/// Two-layer build like the long glass. The decoration goes on layer 0, raised by 3; the wine
	/// glass goes on layer 1, named from the base name plus its colour suffix.
	/// </summary>
	public void Cup_Glass_Wine_Combine_Set(int Id, int Step = 1, int X = 0, int Y = 0) {
		// Prepares both layer slots first.
		ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
		//..........
		int i = 0;
		//..........
		if (Term_Cup_Glass_Wine_Combine_Flower(Id)) {
			// The same fifteen flower suffixes, chosen in the usual order.
			ts._Set_Sprite_Name(ts._combine._flower.sprite_Name, i);
			if (Term_Cup_Glass_Wine_Combine_Flower_Single_Yellow(Id)) {
				ts._String_Add(str_Single + str_Yellow, i);
			}
			else if (Term_Cup_Glass_Wine_Combine_Flower_Single_White(Id)) {
				ts._String_Add(str_Single + str_White, i);
			}
			else if (Term_Cup_Glass_Wine_Combine_Flower_Single_Red(Id)) {
				ts._String_Add(str_Single + str_Red, i);
			}
			else if (Term_Cup_Glass_Wine_Combine_Flower_Single_Green(Id)) {
				ts._String_Add(str_Single + str_Green, i);
			}
			else if (Term_Cup_Glass_Wine_Combine_Flower_Single_Blue(Id)) {
				ts._String_Add(str_Single + str_Blue, i);
			}
			else if (Term_Cup_Glass_Wine_Combine_Flower_Step_2_Yellow(Id)) {
				ts._String_Add(str_Step + "_2" + str_Yellow, i);
			}
			else if (Term_Cup_Glass_Wine_Combine_Flower_Step_2_White(Id)) {
				ts._String_Add(str_Step + "_2" + str_White, i);
			}
			else if (Term_Cup_Glass_Wine_Combine_Flower_Step_2_Red(Id)) {
				ts._String_Add(str_Step + "_2" + str_Red, i);
			}
			else if (Term_Cup_Glass_Wine_Combine_Flower_Step_2_Green(Id)) {
				ts._String_Add(str_Step + "_2" + str_Green, i);
			}
			else if (Term_Cup_Glass_Wine_Combine_Flower_Step_2_Blue(Id)) {
				ts._String_Add(str_Step + "_2" + str_Blue, i);
			}
			else if (Term_Cup_Glass_Wine_Combine_Flower_Step_1_Yellow(Id)) {
				ts._String_Add(str_Step + "_1" + str_Yellow, i);
			}
			else if (Term_Cup_Glass_Wine_Combine_Flower_Step_1_White(Id)) {
				ts._String_Add(str_Step + "_1" + str_White, i);
			}
			else if (Term_Cup_Glass_Wine_Combine_Flower_Step_1_Red(Id)) {
				ts._String_Add(str_Step + "_1" + str_Red, i);
			}
			else if (Term_Cup_Glass_Wine_Combine_Flower_Step_1_Green(Id)) {
				ts._String_Add(str_Step + "_1" + str_Green, i);
			}
			else if (Term_Cup_Glass_Wine_Combine_Flower_Step_1_Blue(Id)) {
				ts._String_Add(str_Step + "_1" + str_Blue, i);
			}
		}
		else if (Term_Cup_Glass_Wine_Combine_Rose(Id)) {
			// Rose base name plus the colour.
			ts._Set_Sprite_Name(ts._combine._rose.sprite_Name, i);
			if (Term_Cup_Glass_Wine_Combine_Rose_Red(Id)) {
				ts._String_Add(str_Red, i);
			}
			else if (Term_Cup_Glass_Wine_Combine_Rose_Pink(Id)) {
				ts._String_Add(str_Pink, i);
			}
			else if (Term_Cup_Glass_Wine_Combine_Rose_Yellow(Id)) {
				ts._String_Add(str_Yellow, i);
			}
			else if (Term_Cup_Glass_Wine_Combine_Rose_White(Id)) {
				ts._String_Add(str_White, i);
			}
		}
		// The wine decoration is raised by 3.
		PosAddY(ts.tp.objs[i], _cup_Glass_Wine_Combine.position_Y);
		// Only single flowers use the Flower__Step frame.
		if (Term_Cup_Glass_Wine_Combine_Flower_Single(Id)) {
			int Step_Flower = ts._nature_Object.Flower__Step(X, Y, Step);
			Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i], Step_Flower);
		}
		else {
			Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i]);
		}
		//..........
		Set(ref i, 1);
		// The wine glass layer has no facing and gets no scale call.
		ts._Set_Sprite_Name(_cup.sprite_Name.glass_Wine, i);
		// Glass colour suffix: red_Dark appends str_Red + str_Dark, and the letter variants append
		// a colour plus str_A or str_B. For example, orange_B appends str_Orange + str_B.
		if (Term_Cup_Glass_Wine_Combine_Red_Dark(Id)) {
			ts._String_Add(str_Red + str_Dark, i);
		}
		else if (Term_Cup_Glass_Wine_Combine_Red(Id)) {
			ts._String_Add(str_Red, i);
		}
		else if (Term_Cup_Glass_Wine_Combine_Orange_B(Id)) {
			ts._String_Add(str_Orange + str_B, i);
		}
		else if (Term_Cup_Glass_Wine_Combine_Yellow(Id)) {
			ts._String_Add(str_Yellow, i);
		}
		else if (Term_Cup_Glass_Wine_Combine_Green_A(Id)) {
			ts._String_Add(str_Green + str_A, i);
		}
		else if (Term_Cup_Glass_Wine_Combine_Purple_B(Id)) {
			ts._String_Add(str_Purple + str_B, i);
		}
		// The glass layer is refreshed without a frame and tinted white.
		Sprite_Refresh(ref ts.tp.sprites[i],ts.tp.sprite_Names[i]);
		ts._Sprite_Color(_Palette.white, i);
	}
	/// <summary>
	/// A wine glass's decoration offset of 3.
	/// </summary>
	[System.Serializable]
	public class _Cup_Glass_Wine_Combine {
		public readonly int position_Y = 3;
	}

	public bool Term_Cup_Glass_Juice(int Id) {
		// Range test over plain juice glass ids, bounded by red and purple_B under
		// drink.cup.glass_Juice.
		if (Id.Inside_Equal(_Tile.id.drink.cup.glass_Juice.red, _Tile.id.drink.cup.glass_Juice.purple_B)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// A combined juice glass in five vessel colours, each tested through ts._common.Term__Flowers.
	/// </summary>
	public bool Term_Cup_Glass_Juice_Combine(int Id) {
		if (Term_Cup_Glass_Juice_Combine_Red(Id) || Term_Cup_Glass_Juice_Combine_Orange_B(Id) || Term_Cup_Glass_Juice_Combine_Yellow(Id) || Term_Cup_Glass_Juice_Combine_Green_A(Id) || Term_Cup_Glass_Juice_Combine_Purple_B(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Each colour test passes that colour's flowers group under drink.hide.cup.glass_Juice.
	/// </summary>
	public bool Term_Cup_Glass_Juice_Combine_Red(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.cup.glass_Juice.red.flowers)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Juice_Combine_Orange_B(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Juice_Combine_Yellow(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Juice_Combine_Green_A(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Juice_Combine_Purple_B(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Non-rose juice decorations across the five glass colours.
	/// </summary>
	bool Term_Cup_Glass_Juice_Combine_Flower(int Id) {
		if (Term_Cup_Glass_Juice_Combine_Flower_Single(Id) || Term_Cup_Glass_Juice_Combine_Flower_Step_2(Id) || Term_Cup_Glass_Juice_Combine_Flower_Step_1(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Single flowers across the five juice glasses; a match gives layer 0 a Flower__Step frame.
	/// </summary>
	public bool Term_Cup_Glass_Juice_Combine_Flower_Single(int Id) {
		if (Term_Cup_Glass_Juice_Combine_Flower_Single_Yellow(Id) || Term_Cup_Glass_Juice_Combine_Flower_Single_White(Id) || Term_Cup_Glass_Juice_Combine_Flower_Single_Red(Id) || Term_Cup_Glass_Juice_Combine_Flower_Single_Green(Id) || Term_Cup_Glass_Juice_Combine_Flower_Single_Blue(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Each flower colour test lists five ids, one per juice glass colour: red, orange_B, yellow,
	/// green_A and purple_B.
	/// </summary>
	public bool Term_Cup_Glass_Juice_Combine_Flower_Single_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.flowers.single.yellow || Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers.single.yellow || Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers.single.yellow || Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers.single.yellow || Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers.single.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Juice_Combine_Flower_Single_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.flowers.single.white || Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers.single.white || Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers.single.white || Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers.single.white || Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers.single.white) {
			return true;
		}
		return false;
	}	
	public bool Term_Cup_Glass_Juice_Combine_Flower_Single_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.flowers.single.red || Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers.single.red || Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers.single.red || Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers.single.red || Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers.single.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Juice_Combine_Flower_Single_Green(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.flowers.single.green || Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers.single.green || Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers.single.green || Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers.single.green || Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers.single.green) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Juice_Combine_Flower_Single_Blue(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.flowers.single.blue || Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers.single.blue || Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers.single.blue || Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers.single.blue || Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers.single.blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Step_2 flowers across the five juice glasses.
	/// </summary>
	bool Term_Cup_Glass_Juice_Combine_Flower_Step_2(int Id) {
		if (Term_Cup_Glass_Juice_Combine_Flower_Step_2_Yellow(Id) || Term_Cup_Glass_Juice_Combine_Flower_Step_2_White(Id) || Term_Cup_Glass_Juice_Combine_Flower_Step_2_Red(Id) || Term_Cup_Glass_Juice_Combine_Flower_Step_2_Green(Id) || Term_Cup_Glass_Juice_Combine_Flower_Step_2_Blue(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Juice_Combine_Flower_Step_2_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.flowers.step_2.yellow || Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers.step_2.yellow || Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers.step_2.yellow || Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers.step_2.yellow || Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers.step_2.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Juice_Combine_Flower_Step_2_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.flowers.step_2.white || Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers.step_2.white || Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers.step_2.white || Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers.step_2.white || Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers.step_2.white) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Juice_Combine_Flower_Step_2_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.flowers.step_2.red || Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers.step_2.red || Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers.step_2.red || Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers.step_2.red || Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers.step_2.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Juice_Combine_Flower_Step_2_Green(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.flowers.step_2.green || Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers.step_2.green || Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers.step_2.green || Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers.step_2.green || Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers.step_2.green) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Juice_Combine_Flower_Step_2_Blue(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.flowers.step_2.blue || Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers.step_2.blue || Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers.step_2.blue || Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers.step_2.blue || Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers.step_2.blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Step_1 flowers across the five juice glasses.
	/// </summary>
	bool Term_Cup_Glass_Juice_Combine_Flower_Step_1(int Id) {
		if (Term_Cup_Glass_Juice_Combine_Flower_Step_1_Yellow(Id) || Term_Cup_Glass_Juice_Combine_Flower_Step_1_White(Id) || Term_Cup_Glass_Juice_Combine_Flower_Step_1_Red(Id) || Term_Cup_Glass_Juice_Combine_Flower_Step_1_Green(Id) || Term_Cup_Glass_Juice_Combine_Flower_Step_1_Blue(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Juice_Combine_Flower_Step_1_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.flowers.step_1.yellow || Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers.step_1.yellow || Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers.step_1.yellow || Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers.step_1.yellow || Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers.step_1.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Juice_Combine_Flower_Step_1_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.flowers.step_1.white || Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers.step_1.white || Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers.step_1.white || Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers.step_1.white || Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers.step_1.white) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Juice_Combine_Flower_Step_1_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.flowers.step_1.red || Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers.step_1.red || Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers.step_1.red || Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers.step_1.red || Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers.step_1.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Juice_Combine_Flower_Step_1_Green(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.flowers.step_1.green || Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers.step_1.green || Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers.step_1.green || Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers.step_1.green || Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers.step_1.green) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Juice_Combine_Flower_Step_1_Blue(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.flowers.step_1.blue || Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers.step_1.blue || Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers.step_1.blue || Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers.step_1.blue || Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers.step_1.blue) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Roses in four colours across the five juice glasses.
	/// </summary>
	bool Term_Cup_Glass_Juice_Combine_Rose(int Id) {
		if (Term_Cup_Glass_Juice_Combine_Rose_Red(Id) || Term_Cup_Glass_Juice_Combine_Rose_Pink(Id) || Term_Cup_Glass_Juice_Combine_Rose_Yellow(Id) || Term_Cup_Glass_Juice_Combine_Rose_White(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Juice_Combine_Rose_Red(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.flowers.rose.red || Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers.rose.red || Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers.rose.red || Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers.rose.red || Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers.rose.red) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Juice_Combine_Rose_Pink(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.flowers.rose.pink || Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers.rose.pink || Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers.rose.pink || Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers.rose.pink || Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers.rose.pink) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Juice_Combine_Rose_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.flowers.rose.yellow || Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers.rose.yellow || Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers.rose.yellow || Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers.rose.yellow || Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers.rose.yellow) {
			return true;
		}
		return false;
	}
	public bool Term_Cup_Glass_Juice_Combine_Rose_White(int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.flowers.rose.white || Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers.rose.white || Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers.rose.white || Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers.rose.white || Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers.rose.white) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Map handler for a combined juice glass. It passes the flower step and X, Y on.
	/// </summary>
	void Cup_Glass_Juice_Combine(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		//..........
		Cup_Glass_Juice_Combine_Set(Id, ts.animation.types[ts.animation._id.flower].step, X, Y);
	}
	/// <summary>
	/// Draws a combined juice glass with step 1 at 0,0.
	/// </summary>
	public void Cup_Glass_Juice_Combine_Slot(int Id) {
		Cup_Glass_Juice_Combine_Set(Id, 1, 0, 0);
	}
	/// <summary>
	/// Two-layer build like the other glasses. The decoration is raised by 3, and the juice glass
	/// layer takes a colour suffix.
	/// </summary>
	public void Cup_Glass_Juice_Combine_Set(int Id, int Step = 1, int X = 0, int Y = 0) {
		// Prepares both layer slots first.
		ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
		//..........
		int i = 0;
		//..........
		if (Term_Cup_Glass_Juice_Combine_Flower(Id)) {
			// The same fifteen flower suffixes in the usual order.
			ts._Set_Sprite_Name(ts._combine._flower.sprite_Name, i);
			if (Term_Cup_Glass_Juice_Combine_Flower_Single_Yellow(Id)) {
				ts._String_Add(str_Single + str_Yellow, i);
			}
			else if (Term_Cup_Glass_Juice_Combine_Flower_Single_White(Id)) {
				ts._String_Add(str_Single + str_White, i);
			}
			else if (Term_Cup_Glass_Juice_Combine_Flower_Single_Red(Id)) {
				ts._String_Add(str_Single + str_Red, i);
			}
			else if (Term_Cup_Glass_Juice_Combine_Flower_Single_Green(Id)) {
				ts._String_Add(str_Single + str_Green, i);
			}
			else if (Term_Cup_Glass_Juice_Combine_Flower_Single_Blue(Id)) {
				ts._String_Add(str_Single + str_Blue, i);
			}
			else if (Term_Cup_Glass_Juice_Combine_Flower_Step_2_Yellow(Id)) {
				ts._String_Add(str_Step + "_2" + str_Yellow, i);
			}
			else if (Term_Cup_Glass_Juice_Combine_Flower_Step_2_White(Id)) {
				ts._String_Add(str_Step + "_2" + str_White, i);
			}
			else if (Term_Cup_Glass_Juice_Combine_Flower_Step_2_Red(Id)) {
				ts._String_Add(str_Step + "_2" + str_Red, i);
			}
			else if (Term_Cup_Glass_Juice_Combine_Flower_Step_2_Green(Id)) {
				ts._String_Add(str_Step + "_2" + str_Green, i);
			}
			else if (Term_Cup_Glass_Juice_Combine_Flower_Step_2_Blue(Id)) {
				ts._String_Add(str_Step + "_2" + str_Blue, i);
			}
			else if (Term_Cup_Glass_Juice_Combine_Flower_Step_1_Yellow(Id)) {
				ts._String_Add(str_Step + "_1" + str_Yellow, i);
			}
			else if (Term_Cup_Glass_Juice_Combine_Flower_Step_1_White(Id)) {
				ts._String_Add(str_Step + "_1" + str_White, i);
			}
			else if (Term_Cup_Glass_Juice_Combine_Flower_Step_1_Red(Id)) {
				ts._String_Add(str_Step + "_1" + str_Red, i);
			}
			else if (Term_Cup_Glass_Juice_Combine_Flower_Step_1_Green(Id)) {
				ts._String_Add(str_Step + "_1" + str_Green, i);
			}
			else if (Term_Cup_Glass_Juice_Combine_Flower_Step_1_Blue(Id)) {
				ts._String_Add(str_Step + "_1" + str_Blue, i);
			}
		}
		else if (Term_Cup_Glass_Juice_Combine_Rose(Id)) {
			// Rose base name plus the colour.
			ts._Set_Sprite_Name(ts._combine._rose.sprite_Name, i);
			if (Term_Cup_Glass_Juice_Combine_Rose_Red(Id)) {
				ts._String_Add(str_Red, i);
			}
			else if (Term_Cup_Glass_Juice_Combine_Rose_Pink(Id)) {
				ts._String_Add(str_Pink, i);
			}
			else if (Term_Cup_Glass_Juice_Combine_Rose_Yellow(Id)) {
				ts._String_Add(str_Yellow, i);
			}
			else if (Term_Cup_Glass_Juice_Combine_Rose_White(Id)) {
				ts._String_Add(str_White, i);
			}
		}
		// The juice decoration is raised by 3.
		PosAddY(ts.tp.objs[i], _cup_Glass_Juice_Combine.position_Y);
		// Only single flowers use the Flower__Step frame.
		if (Term_Cup_Glass_Juice_Combine_Flower_Single(Id)) {
			int Step_Flower = ts._nature_Object.Flower__Step(X, Y, Step);
			Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i], Step_Flower);
		}
		else {
			Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i]);
		}
		//..........
		Set(ref i, 1);
		// The juice glass layer has no facing and gets no scale call.
		ts._Set_Sprite_Name(_cup.sprite_Name.glass_Juice, i);
		// Juice glass colour suffix. For example, green_A appends str_Green + str_A, and red
		// appends just str_Red.
		if (Term_Cup_Glass_Juice_Combine_Red(Id)) {
			ts._String_Add(str_Red, i);
		}
		else if (Term_Cup_Glass_Juice_Combine_Orange_B(Id)) {
			ts._String_Add(str_Orange + str_B, i);
		}
		else if (Term_Cup_Glass_Juice_Combine_Yellow(Id)) {
			ts._String_Add(str_Yellow, i);
		}
		else if (Term_Cup_Glass_Juice_Combine_Green_A(Id)) {
			ts._String_Add(str_Green + str_A, i);
		}
		else if (Term_Cup_Glass_Juice_Combine_Purple_B(Id)) {
			ts._String_Add(str_Purple + str_B, i);
		}
		// The glass layer is refreshed and tinted white.
		Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i]);
		ts._Sprite_Color(_Palette.white, i);
	}
	/// <summary>
	/// A juice glass's decoration offset of 3.
	/// </summary>
	[System.Serializable]
	public class _Cup_Glass_Juice_Combine {
		public readonly int position_Y = 3;
	}
	//..........
	[System.Serializable]
	public class _Cup {
		/// <summary>
		/// Base names for every cup vessel layer; the combine helpers append colour suffixes to the
		/// glass names, while the mug, tea, eastern, beer and hot names are used as they are.
		/// </summary>
		public Sprite_Name sprite_Name = new Sprite_Name();
		[System.Serializable]
		public class Sprite_Name {
			/// <summary>
			/// The mug, tea and eastern names are the cup bodies, and hot is the shared
			/// frame-stepped layer the three hot helpers draw on layer 0.
			/// </summary>
			public readonly string mug = "Tile_Cup_Mug";
			public readonly string tea = "Tile_Cup_Tea";
			public readonly string eastern = "Tile_Cup_Eastern";
			public readonly string hot = "Tile_Cup_Hot";
			public readonly string glass_Long = "Tile_Cup_Glass_Long";
			public readonly string beer = "Tile_Cup_Beer";
			public readonly string glass_Wine = "Tile_Cup_Glass_Wine";
			public readonly string glass_Juice = "Tile_Cup_Glass_Juice";
		}
	}
	#endregion
	#region Carton
	/// <summary>
	/// A rectangular carton is either milk or lemon tea. _Set has no carton branch.
	/// </summary>
	public bool Term_Carton_Rectangle(int Id) {
		if (Term_Carton_Rectangle_Milk(Id) || Term_Carton_Rectangle_Lemon_Tea(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Carton_Rectangle_Milk(int Id) {
		// Milk accepts its left id from drink.carton and its right id from drink.hide.carton, the
		// opposite split to the cups, where right sits in the plain group.
		if (Id == _Tile.id.drink.carton.rectangle.milk.left || Id == _Tile.id.drink.hide.carton.rectangle.milk.right) {
			return true;
		}
		return false;
	}
	public bool Term_Carton_Rectangle_Lemon_Tea(int Id) {
		// Lemon tea uses the same left-plain, right-hide split as milk.
		if (Id == _Tile.id.drink.carton.rectangle.lemon_Tea.left || Id == _Tile.id.drink.hide.carton.rectangle.lemon_Tea.right) {
			return true;
		}
		return false;
	}
	#endregion
	#region Bottle
	public bool Term_Bottle(int Id) {
		// Range test over plain wine bottle ids, bounded by green_B_White and yellow_Black_White
		// under drink.bottle.wine.
		if (Id.Inside_Equal(_Tile.id.drink.bottle.wine.green_B_White, _Tile.id.drink.bottle.wine.yellow_Black_White)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// A combined wine bottle in five label colour sets, each tested through
	/// ts._common.Term__Flowers.
	/// </summary>
	public bool Term_Bottle_Combine(int Id) {
		if (Term_Bottle_Combine_Green_B_White(Id) || Term_Bottle_Combine_Brown_B_Brown_A(Id) || Term_Bottle_Combine_Red_Dark_Brown_B(Id) || Term_Bottle_Combine_Yellow_Black(Id) || Term_Bottle_Combine_Yellow_Black_White(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Each label test passes that bottle's flowers group under drink.hide.bottle.wine to
	/// Term__Flowers. The order here also sets the suffix priority in Bottle_Combine_Set.
	/// </summary>
	public bool Term_Bottle_Combine_Green_B_White(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flowers)) {
			return true;
		}
		return false;
	}
	public bool Term_Bottle_Combine_Brown_B_Brown_A(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers)) {
			return true;
		}
		return false;
	}
	public bool Term_Bottle_Combine_Red_Dark_Brown_B(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers)) {
			return true;
		}
		return false;
	}
	public bool Term_Bottle_Combine_Yellow_Black(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers)) {
			return true;
		}
		return false;
	}
	public bool Term_Bottle_Combine_Yellow_Black_White(int Id) {
		if (ts._common.Term__Flowers(Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Non-rose bottle decorations across the five bottles.
	/// </summary>
	bool Term_Bottle_Combine_Flower(int Id) {
		if (Term_Bottle_Combine_Flower_Single(Id) || Term_Bottle_Combine_Flower_Step_2(Id) || Term_Bottle_Combine_Flower_Step_1(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Single flowers across the five bottles; a match gives layer 0 a Flower__Step frame.
	/// </summary>
	public bool Term_Bottle_Combine_Flower_Single(int Id) {
		if (Term_Bottle_Combine_Flower_Single_Yellow(Id) || Term_Bottle_Combine_Flower_Single_White(Id) || Term_Bottle_Combine_Flower_Single_Red(Id) || Term_Bottle_Combine_Flower_Single_Green(Id) || Term_Bottle_Combine_Flower_Single_Blue(Id)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Each flower colour test lists five ids, one per bottle: green_B_White, brown_B_Brown_A,
	/// red_Dark_Brown_B, yellow_Black and yellow_Black_White.
	/// </summary>
	public bool Term_Bottle_Combine_Flower_Single_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flowers.single.yellow || Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers.single.yellow || Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers.single.yellow || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers.single.yellow || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers.single.yellow ) {
			return true;
		}
		return false;
	}
	public bool Term_Bottle_Combine_Flower_Single_White(int Id) {
		if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flowers.single.white || Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers.single.white || Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers.single.white || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers.single.white || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers.single.white ) {
			return true;
		}
		return false;
	}	
	public bool Term_Bottle_Combine_Flower_Single_Red(int Id) {
		if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flowers.single.red || Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers.single.red || Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers.single.red || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers.single.red || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers.single.red ) {
			return true;
		}
		return false;
	}	
	public bool Term_Bottle_Combine_Flower_Single_Green(int Id) {
		if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flowers.single.green || Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers.single.green || Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers.single.green || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers.single.green || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers.single.green ) {
			return true;
		}
		return false;
	}	
	public bool Term_Bottle_Combine_Flower_Single_Blue(int Id) {
		if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flowers.single.blue || Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers.single.blue || Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers.single.blue || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers.single.blue || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers.single.blue ) {
			return true;
		}
		return false;
	}	
	/// <summary>
	/// Step_2 flowers across the five bottles.
	/// </summary>
	bool Term_Bottle_Combine_Flower_Step_2(int Id) {
		if (Term_Bottle_Combine_Flower_Step_2_Yellow(Id) || Term_Bottle_Combine_Flower_Step_2_White(Id) || Term_Bottle_Combine_Flower_Step_2_Red(Id) || Term_Bottle_Combine_Flower_Step_2_Green(Id) || Term_Bottle_Combine_Flower_Step_2_Blue(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Bottle_Combine_Flower_Step_2_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flowers.step_2.yellow || Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers.step_2.yellow || Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers.step_2.yellow || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers.step_2.yellow || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers.step_2.yellow ) {
			return true;
		}
		return false;
	}	
	public bool Term_Bottle_Combine_Flower_Step_2_White(int Id) {
		if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flowers.step_2.white || Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers.step_2.white || Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers.step_2.white || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers.step_2.white || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers.step_2.white ) {
			return true;
		}
		return false;
	}	
	public bool Term_Bottle_Combine_Flower_Step_2_Red(int Id) {
		if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flowers.step_2.red || Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers.step_2.red || Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers.step_2.red || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers.step_2.red || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers.step_2.red ) {
			return true;
		}
		return false;
	}	
	public bool Term_Bottle_Combine_Flower_Step_2_Green(int Id) {
		if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flowers.step_2.green || Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers.step_2.green || Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers.step_2.green || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers.step_2.green || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers.step_2.green ) {
			return true;
		}
		return false;
	}	
	public bool Term_Bottle_Combine_Flower_Step_2_Blue(int Id) {
		if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flowers.step_2.blue || Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers.step_2.blue || Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers.step_2.blue || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers.step_2.blue || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers.step_2.blue ) {
			return true;
		}
		return false;
	}	
	/// <summary>
	/// Step_1 flowers across the five bottles.
	/// </summary>
	bool Term_Bottle_Combine_Flower_Step_1(int Id) {
		if (Term_Bottle_Combine_Flower_Step_1_Yellow(Id) || Term_Bottle_Combine_Flower_Step_1_White(Id) || Term_Bottle_Combine_Flower_Step_1_Red(Id) || Term_Bottle_Combine_Flower_Step_1_Green(Id) || Term_Bottle_Combine_Flower_Step_1_Blue(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Bottle_Combine_Flower_Step_1_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flowers.step_1.yellow || Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers.step_1.yellow || Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers.step_1.yellow || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers.step_1.yellow || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers.step_1.yellow ) {
			return true;
		}
		return false;
	}	
	public bool Term_Bottle_Combine_Flower_Step_1_White(int Id) {
		if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flowers.step_1.white || Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers.step_1.white || Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers.step_1.white || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers.step_1.white || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers.step_1.white ) {
			return true;
		}
		return false;
	}	
	public bool Term_Bottle_Combine_Flower_Step_1_Red(int Id) {
		if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flowers.step_1.red || Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers.step_1.red || Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers.step_1.red || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers.step_1.red || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers.step_1.red ) {
			return true;
		}
		return false;
	}	
	public bool Term_Bottle_Combine_Flower_Step_1_Green(int Id) {
		if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flowers.step_1.green || Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers.step_1.green || Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers.step_1.green || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers.step_1.green || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers.step_1.green ) {
			return true;
		}
		return false;
	}	
	public bool Term_Bottle_Combine_Flower_Step_1_Blue(int Id) {
		if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flowers.step_1.blue || Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers.step_1.blue || Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers.step_1.blue || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers.step_1.blue || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers.step_1.blue ) {
			return true;
		}
		return false;
	}	
	/// <summary>
	/// Roses in four colours across the five bottles.
	/// </summary>
	bool Term_Bottle_Combine_Rose(int Id) {
		if (Term_Bottle_Combine_Rose_Red(Id) || Term_Bottle_Combine_Rose_Pink(Id) || Term_Bottle_Combine_Rose_Yellow(Id) || Term_Bottle_Combine_Rose_White(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Bottle_Combine_Rose_Red(int Id) {
		if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flowers.rose.red || Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers.rose.red || Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers.rose.red || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers.rose.red || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers.rose.red ) {
			return true;
		}
		return false;
	}	
	public bool Term_Bottle_Combine_Rose_Pink(int Id) {
		if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flowers.rose.pink || Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers.rose.pink || Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers.rose.pink || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers.rose.pink || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers.rose.pink ) {
			return true;
		}
		return false;
	}	
	public bool Term_Bottle_Combine_Rose_Yellow(int Id) {
		if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flowers.rose.yellow || Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers.rose.yellow || Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers.rose.yellow || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers.rose.yellow || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers.rose.yellow ) {
			return true;
		}
		return false;
	}	
	public bool Term_Bottle_Combine_Rose_White(int Id) {
		if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flowers.rose.white || Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers.rose.white || Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers.rose.white || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers.rose.white || Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers.rose.white ) {
			return true;
		}
		return false;
	}	
	/// <summary>
	/// Map handler for a combined wine bottle. It passes the flower step and X, Y on, and is the
	/// last branch _Set tries before its fallback.
	/// </summary>
	void Bottle_Combine(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		//..........
		Bottle_Combine_Set(Id, ts.animation.types[ts.animation._id.flower].step, X, Y);
	}
	/// <summary>
	/// Draws a combined bottle with step 1 at 0,0.
	/// </summary>
	public void Bottle_Combine_Slot(int Id) {
		Bottle_Combine_Set(Id, 1, 0, 0);
	}
	/// <summary>
	/// Two-layer build. The decoration on layer 0 is raised by 8. The bottle on layer 1 takes the
	/// _bottle base name plus a multi-part label suffix, and it is neither mirrored nor
	/// frame-stepped.
	/// </summary>
	public void Bottle_Combine_Set(int Id, int Step = 1, int X = 0, int Y = 0) {
		// Prepares both layer slots first.
		ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
		//..........
		int i = 0;
		//..........
		if (Term_Bottle_Combine_Flower(Id)) {
			// The same fifteen flower suffixes in the usual order.
			ts._Set_Sprite_Name(ts._combine._flower.sprite_Name, i);
			if (Term_Bottle_Combine_Flower_Single_Yellow(Id)) {
				ts._String_Add(str_Single + str_Yellow, i);
			}
			else if (Term_Bottle_Combine_Flower_Single_White(Id)) {
				ts._String_Add(str_Single + str_White, i);
			}
			else if (Term_Bottle_Combine_Flower_Single_Red(Id)) {
				ts._String_Add(str_Single + str_Red, i);
			}
			else if (Term_Bottle_Combine_Flower_Single_Green(Id)) {
				ts._String_Add(str_Single + str_Green, i);
			}
			else if (Term_Bottle_Combine_Flower_Single_Blue(Id)) {
				ts._String_Add(str_Single + str_Blue, i);
			}
			else if (Term_Bottle_Combine_Flower_Step_2_Yellow(Id)) {
				ts._String_Add(str_Step + "_2" + str_Yellow, i);
			}
			else if (Term_Bottle_Combine_Flower_Step_2_White(Id)) {
				ts._String_Add(str_Step + "_2" + str_White, i);
			}
			else if (Term_Bottle_Combine_Flower_Step_2_Red(Id)) {
				ts._String_Add(str_Step + "_2" + str_Red, i);
			}
			else if (Term_Bottle_Combine_Flower_Step_2_Green(Id)) {
				ts._String_Add(str_Step + "_2" + str_Green, i);
			}
			else if (Term_Bottle_Combine_Flower_Step_2_Blue(Id)) {
				ts._String_Add(str_Step + "_2" + str_Blue, i);
			}
			else if (Term_Bottle_Combine_Flower_Step_1_Yellow(Id)) {
				ts._String_Add(str_Step + "_1" + str_Yellow, i);
			}
			else if (Term_Bottle_Combine_Flower_Step_1_White(Id)) {
				ts._String_Add(str_Step + "_1" + str_White, i);
			}
			else if (Term_Bottle_Combine_Flower_Step_1_Red(Id)) {
				ts._String_Add(str_Step + "_1" + str_Red, i);
			}
			else if (Term_Bottle_Combine_Flower_Step_1_Green(Id)) {
				ts._String_Add(str_Step + "_1" + str_Green, i);
			}
			else if (Term_Bottle_Combine_Flower_Step_1_Blue(Id)) {
				ts._String_Add(str_Step + "_1" + str_Blue, i);
			}
		}
		else if (Term_Bottle_Combine_Rose(Id)) {
			// Rose base name plus the colour.
			ts._Set_Sprite_Name(ts._combine._rose.sprite_Name, i);
			if (Term_Bottle_Combine_Rose_Red(Id)) {
				ts._String_Add(str_Red, i);
			}
			else if (Term_Bottle_Combine_Rose_Pink(Id)) {
				ts._String_Add(str_Pink, i);
			}
			else if (Term_Bottle_Combine_Rose_Yellow(Id)) {
				ts._String_Add(str_Yellow, i);
			}
			else if (Term_Bottle_Combine_Rose_White(Id)) {
				ts._String_Add(str_White, i);
			}
		}
		// The bottle decoration is raised by _bottle_Combine.position_Y, which is 8.
		PosAddY(ts.tp.objs[i], _bottle_Combine.position_Y);
		// Only single flowers use the Flower__Step frame.
		if (Term_Bottle_Combine_Flower_Single(Id)) {
			int Step_Flower = ts._nature_Object.Flower__Step(X, Y, Step);
			Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i], Step_Flower);
		}
		else {
			Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i]);
		}
		//..........
		Set(ref i, 1);
		// The vessel name comes from _bottle rather than _cup.
		ts._Set_Sprite_Name(_bottle.sprite_Name, i);
		// Each label suffix concatenates every part of the bottle's name. For example,
		// brown_B_Brown_A appends str_Brown + str_B + str_Brown + str_A, and yellow_Black_White
		// appends str_Yellow + str_Black + str_White.
		if (Term_Bottle_Combine_Green_B_White(Id)) {
			ts._String_Add(str_Green + str_B + str_White, i);
		}
		else if (Term_Bottle_Combine_Brown_B_Brown_A(Id)) {
			ts._String_Add(str_Brown + str_B + str_Brown + str_A, i);
		}
		else if (Term_Bottle_Combine_Red_Dark_Brown_B(Id)) {
			ts._String_Add(str_Red + str_Dark + str_Brown + str_B, i);
		}
		else if (Term_Bottle_Combine_Yellow_Black(Id)) {
			ts._String_Add(str_Yellow + str_Black, i);
		}
		else if (Term_Bottle_Combine_Yellow_Black_White(Id)) {
			ts._String_Add(str_Yellow + str_Black + str_White, i);
		}
		// The bottle layer is refreshed without a frame and tinted white.
		Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i]);
		ts._Sprite_Color(_Palette.white, i);
	}
	//..........
	[System.Serializable]
	public class _Bottle {
		/// <summary>
		/// Base name for the bottle vessel layer; the label suffix from Bottle_Combine_Set is
		/// appended to it.
		/// </summary>
		public readonly string sprite_Name = "Tile_Bottle_Wine";
	}
	
	/// <summary>
	/// The bottle's decoration offset of 8. Like the other offsets, it is readonly, so only this
	/// initializer sets it.
	/// </summary>
	[System.Serializable]
	public class _Bottle_Combine {
		public readonly int position_Y = 8;
	}
	#endregion
}
