/*
 * Picks and colours the layered sprites for animal tiles named by an integer tile id. Each animal
 * has a public Term__ test that tells whether an id belongs to it, and the sparrow, fish, turtle
 * and crab each have a drawing method that works through the shared Tile_Sprite__Manager in ts.
 * Every drawing method makes its calls in the same order: Tile_Reset_Multi with the slot count and
 * base sprite name, then _String_Add for each slot's part name, then _Sprites_Refresh(0), then
 * _Sprite_Color calls keyed by slot index. Private colour predicates map an id to a palette pair,
 * and the first matching branch wins. The horse has only a test here, with no drawing method.
 */
using UnityEngine;

public class Tile_Sprite__Nature__Animal : MyBehaviour
{
	public Manager mag;
	/// <summary>
	/// Every reset, part-name, refresh and colour call in this class goes through this manager, so
	/// it must be assigned before Sparrow, Fish, Turtle or Crab runs.
	/// </summary>
	public Tile_Sprite__Manager ts;

	/// <summary>
	/// Holds the base sprite name that Sparrow passes to Tile_Reset_Multi. The fish, turtle and
	/// crab holders below follow the same pattern.
	/// </summary>
	public _Sparrow _sparrow = new _Sparrow ();

	public class _Sparrow
	{
		public readonly string sprite_Name = "Objects_Slot_Sparrow";
	}

	public _Fish _fish = new _Fish ();

	public class _Fish
	{
		public readonly string sprite_Name = "Objects_Slot_Fish";
	}

	public _Turtle _turtle = new _Turtle ();

	public class _Turtle
	{
		public readonly string sprite_Name = "Objects_Slot_Turtle";
	}

	public _Crab _crab = new _Crab ();

	public class _Crab
	{
		public readonly string sprite_Name = "Objects_Slot_Crab";
	}


	/// <summary>
	/// Passes the first and last horse ids to MyExtension.Inside_Equal. Any new horse id therefore
	/// has to fall where that range test accepts it, not just be declared under horse.
	/// </summary>
	public bool Term__Horse (int Id)
	{
		if (MyExtension.Inside_Equal (Id, _Tile.id.nature.animal.horse.brown_A_2__Brown_A_5__Brown_A_1__Brown_A_2__Brown_A_2__Brown_A_2, _Tile.id.nature.animal.horse.white__White__White__White__White__White)) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Uses the same two-bound test as the horse, with sparrow.brown and sparrow.black as the ends.
	/// Sparrow's colour chain assumes the ids it compares lie between these bounds.
	/// </summary>
	public bool Term__Sparrow (int Id)
	{
		if (MyExtension.Inside_Equal (Id, _Tile.id.nature.animal.sparrow.brown, _Tile.id.nature.animal.sparrow.black)) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Draws a sparrow in three slots: slot 0 is the back of the body, slot 1 the front of the
	/// body, and slot 2 the front part. Only slots 0 and 2 get colours in this method.
	/// </summary>
	public void Sparrow (int Id)
	{
		// The slot count of 3 must match the three _String_Add indices 0, 1 and 2 below. Changing
		// the number of parts means changing both.
		ts.Tile_Reset_Multi (Id, 3, _sparrow.sprite_Name, false);

		{
			// tmp_0 walks the slot indices in order, so each _String_Add call lands on the next
			// slot after the one before it.
			int tmp_0 = 0;

			ts._String_Add (str_Body + str_Back, tmp_0);
			tmp_0++;
			ts._String_Add (str_Body + str_Front, tmp_0);
			tmp_0++;
			ts._String_Add (str_Front, tmp_0);
			tmp_0++;

			// Refreshes the sprites once every slot's part name has been added, and before any
			// colour is set. The same order appears in each drawing method here.
			ts._Sprites_Refresh (0);
		}

		{
			#region 色指定

			// Only slot 0 (body back) gets an id-specific pair of colours. For example,
			// sparrow.red passes _red._3 and _red._1. An id inside the Term__Sparrow range that
			// matches none of these branches leaves slot 0 without a colour call.
			if (Id == _Tile.id.nature.animal.sparrow.brown) {
				ts._Sprite_Color (_Palette._brown.b._3, _Palette._brown.b._1, 0);

			} else if (Id == _Tile.id.nature.animal.sparrow.red) {
				ts._Sprite_Color (_Palette._red._3, _Palette._red._1, 0);

			} else if (Id == _Tile.id.nature.animal.sparrow.orange_A) {
				ts._Sprite_Color (_Palette._orange.a._3, _Palette._orange.a._1, 0);

			} else if (Id == _Tile.id.nature.animal.sparrow.orange_B) {
				ts._Sprite_Color (_Palette._orange.b._3, _Palette._orange.b._1, 0);

			} else if (Id == _Tile.id.nature.animal.sparrow.green) {
				ts._Sprite_Color (_Palette._green.b._3, _Palette._green.b._1, 0);

			} else if (Id == _Tile.id.nature.animal.sparrow.greenblue) {
				ts._Sprite_Color (_Palette._greenblue._3, _Palette._greenblue._1, 0);

			} else if (Id == _Tile.id.nature.animal.sparrow.blue) {
				ts._Sprite_Color (_Palette._blue.b._3, _Palette._blue.b._1, 0);

			} else if (Id == _Tile.id.nature.animal.sparrow.purple) {
				// Purple, pink, grey and black use different shade steps (such as _2 and _0_5)
				// from the _3/_1 pair most other colours use.
				ts._Sprite_Color (_Palette._purple.b._2, _Palette._purple.b._0_5, 0);

			} else if (Id == _Tile.id.nature.animal.sparrow.pink) {
				ts._Sprite_Color (_Palette._pink.b._2, _Palette._pink.b._0_5, 0);

			} else if (Id == _Tile.id.nature.animal.sparrow.grey) {
				ts._Sprite_Color (_Palette._grey._60, _Palette._grey._30, 0);

			} else if (Id == _Tile.id.nature.animal.sparrow.black) {
				ts._Sprite_Color (_Palette._grey._80, _Palette._grey._50, 0);

			}

			// Slot 2 gets white for every sparrow, whatever colour branch ran above.
			ts._Sprite_Color (_Palette.white, 2);

			#endregion
		}


	}



	/// <summary>
	/// True for either size of fish. Fish uses the two size tests separately to choose the sprite
	/// base name.
	/// </summary>
	public bool Term__Fish (int Id)
	{
		if (Term__Fish__Small (Id) || Term__Fish__Middle (Id)) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Both size tests use a red-to-black bound pair, so each size's colour ids must sit between
	/// its own red and black ids.
	/// </summary>
	public bool Term__Fish__Small (int Id)
	{
		if (MyExtension.Inside_Equal (Id, _Tile.id.nature.animal.fish.small.red, _Tile.id.nature.animal.fish.small.black)) {
			return true;
		}
		return false;
	}

	public bool Term__Fish__Middle (int Id)
	{
		if (MyExtension.Inside_Equal (Id, _Tile.id.nature.animal.fish.middle.red, _Tile.id.nature.animal.fish.middle.black)) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Each fish colour predicate checks the small and middle id of the same colour. This makes the
	/// palette choice independent of size: fish.small.orange and fish.middle.orange both get the
	/// orange pair.
	/// </summary>
	private bool Term__Fish__Color__Red (int Id)
	{
		if (Id == _Tile.id.nature.animal.fish.small.red || Id == _Tile.id.nature.animal.fish.middle.red) {
			return true;
		}
		return false;
	}

	private bool Term__Fish__Color__Orange (int Id)
	{
		if (Id == _Tile.id.nature.animal.fish.small.orange || Id == _Tile.id.nature.animal.fish.middle.orange) {
			return true;
		}
		return false;
	}

	private bool Term__Fish__Color__Yellow (int Id)
	{
		if (Id == _Tile.id.nature.animal.fish.small.yellow || Id == _Tile.id.nature.animal.fish.middle.yellow) {
			return true;
		}
		return false;
	}

	private bool Term__Fish__Color__Green_A (int Id)
	{
		if (Id == _Tile.id.nature.animal.fish.small.green_A || Id == _Tile.id.nature.animal.fish.middle.green_A) {
			return true;
		}
		return false;
	}

	private bool Term__Fish__Color__Green_B (int Id)
	{
		if (Id == _Tile.id.nature.animal.fish.small.green_B || Id == _Tile.id.nature.animal.fish.middle.green_B) {
			return true;
		}
		return false;
	}

	private bool Term__Fish__Color__Greenblue (int Id)
	{
		if (Id == _Tile.id.nature.animal.fish.small.greenblue || Id == _Tile.id.nature.animal.fish.middle.greenblue) {
			return true;
		}
		return false;
	}

	private bool Term__Fish__Color__Blue_A (int Id)
	{
		if (Id == _Tile.id.nature.animal.fish.small.blue_A || Id == _Tile.id.nature.animal.fish.middle.blue_A) {
			return true;
		}
		return false;
	}

	private bool Term__Fish__Color__Blue_B (int Id)
	{
		if (Id == _Tile.id.nature.animal.fish.small.blue_B || Id == _Tile.id.nature.animal.fish.middle.blue_B) {
			return true;
		}
		return false;
	}

	private bool Term__Fish__Color__Purple (int Id)
	{
		if (Id == _Tile.id.nature.animal.fish.small.purple || Id == _Tile.id.nature.animal.fish.middle.purple) {
			return true;
		}
		return false;
	}

	private bool Term__Fish__Color__Pink (int Id)
	{
		if (Id == _Tile.id.nature.animal.fish.small.pink || Id == _Tile.id.nature.animal.fish.middle.pink) {
			return true;
		}
		return false;
	}

	private bool Term__Fish__Color__Brown_B (int Id)
	{
		if (Id == _Tile.id.nature.animal.fish.small.brown_B || Id == _Tile.id.nature.animal.fish.middle.brown_B) {
			return true;
		}
		return false;
	}

	private bool Term__Fish__Color__White (int Id)
	{
		if (Id == _Tile.id.nature.animal.fish.small.white || Id == _Tile.id.nature.animal.fish.middle.white) {
			return true;
		}
		return false;
	}

	private bool Term__Fish__Color__Grey (int Id)
	{
		if (Id == _Tile.id.nature.animal.fish.small.grey || Id == _Tile.id.nature.animal.fish.middle.grey) {
			return true;
		}
		return false;
	}

	private bool Term__Fish__Color__Black (int Id)
	{
		if (Id == _Tile.id.nature.animal.fish.small.black || Id == _Tile.id.nature.animal.fish.middle.black) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Draws a fish in three slots: body back, body front and eyes. It adds a size suffix to the
	/// base name, then colours slot 0 by colour and slot 2 in white.
	/// </summary>
	public void Fish (int Id)
	{
		//キャラパーツ

		if (Term__Fish__Small (Id)) {
			// Small and middle fish differ only in the sprite base name given to Tile_Reset_Multi.
			// The part names and colour rules after this are shared.
			ts.Tile_Reset_Multi (Id, 3, _fish.sprite_Name + str_Small, false);

		} else if (Term__Fish__Middle (Id)) {
			// Only ids that pass one of the two size tests reach a Tile_Reset_Multi call here.
			ts.Tile_Reset_Multi (Id, 3, _fish.sprite_Name + str_Middle, false);
		}

		{
			int tmp_0 = 0;

			ts._String_Add (str_Body + str_Back, tmp_0);
			tmp_0++;
			ts._String_Add (str_Body + str_Front, tmp_0);
			tmp_0++;
			ts._String_Add (str_Eyes, tmp_0);
			tmp_0++;

			ts._Sprites_Refresh (0);
		}

		{
			#region 色指定

			// Example: fish.middle.orange fails the red test, passes Term__Fish__Color__Orange,
			// and gives slot 0 the colours _orange.a._2 and _orange.b._1, which come from two
			// different orange ramps.
			if (Term__Fish__Color__Red (Id)) {
				ts._Sprite_Color (_Palette._red._2_5, _Palette._red._1, 0);

			} else if (Term__Fish__Color__Orange (Id)) {
				ts._Sprite_Color (_Palette._orange.a._2, _Palette._orange.b._1, 0);

			} else if (Term__Fish__Color__Yellow (Id)) {
				ts._Sprite_Color (_Palette._orange.b._2, _Palette._yellow._3, 0);

			} else if (Term__Fish__Color__Green_A (Id)) {
				ts._Sprite_Color (_Palette._green.a._3, _Palette._green.a._1, 0);

			} else if (Term__Fish__Color__Green_B (Id)) {
				ts._Sprite_Color (_Palette._green.b._3, _Palette._green.b._2, 0);

			} else if (Term__Fish__Color__Greenblue (Id)) {
				ts._Sprite_Color (_Palette._greenblue._3, _Palette._greenblue._1, 0);

			} else if (Term__Fish__Color__Blue_A (Id)) {
				ts._Sprite_Color (_Palette._blue.a._2, _Palette._blue.a._1, 0);

			} else if (Term__Fish__Color__Blue_B (Id)) {
				ts._Sprite_Color (_Palette._blue.b._2_5, _Palette._blue.b._1, 0);

			} else if (Term__Fish__Color__Purple (Id)) {
				ts._Sprite_Color (_Palette._purple.b._2, _Palette._purple.b._1, 0);

			} else if (Term__Fish__Color__Pink (Id)) {
				ts._Sprite_Color (_Palette._pink.b._2, _Palette._pink.b._1, 0);

			} else if (Term__Fish__Color__Brown_B (Id)) {
				ts._Sprite_Color (_Palette._brown.b._2_5, _Palette._brown.b._1, 0);

			} else if (Term__Fish__Color__White (Id)) {
				// White fish use a light grey as the first colour and pure white as the second,
				// the reverse of the darker-first order used by the coloured cases.
				ts._Sprite_Color (_Palette._grey._15, _Palette.white, 0);

			} else if (Term__Fish__Color__Grey (Id)) {
				ts._Sprite_Color (_Palette._grey._50, _Palette._grey._30, 0);

			} else if (Term__Fish__Color__Black (Id)) {
				ts._Sprite_Color (_Palette._grey._70, _Palette._grey._50, 0);
			}

			// As with the sparrow, slot 2 (here the eyes) is always set to white, and slot 1 is
			// not coloured.
			ts._Sprite_Color (_Palette.white, 2);

			#endregion
		}

	}//Fish



	/// <summary>
	/// The bounds are the first green_A shell id and the single grey id. The green_A, brown_A, skin
	/// and grey groups are all expected to fall between them for the range test to accept them.
	/// </summary>
	public bool Term__Turtle (int Id)
	{
		if (MyExtension.Inside_Equal (Id, _Tile.id.nature.animal.turtle.green_A.brown_B__Brown_B, _Tile.id.nature.animal.turtle.grey.grey__Grey)) {
			return true;
		}
		return false;
	}

	//体の色
	private bool Term__Turtle__Color__Body__Green_A (int Id)
	{
		// Each body-colour test spans the first and last id of one body group. Turtle uses the
		// result only to choose the body sprite's colour suffix.
		if (MyExtension.Inside_Equal (Id, _Tile.id.nature.animal.turtle.green_A.brown_B__Brown_B, _Tile.id.nature.animal.turtle.green_A.green_B__Brown_B)) {
			return true;
		}
		return false;
	}

	private bool Term__Turtle__Color__Body__Brown_A (int Id)
	{
		if (MyExtension.Inside_Equal (Id, _Tile.id.nature.animal.turtle.brown_A.brown_B__Brown_B, _Tile.id.nature.animal.turtle.brown_A.green_B__Brown_B)) {
			return true;
		}
		return false;
	}

	private bool Term__Turtle__Color__Body__Skin (int Id)
	{
		if (MyExtension.Inside_Equal (Id, _Tile.id.nature.animal.turtle.skin.green_B__Brown_B, _Tile.id.nature.animal.turtle.skin.pink__Brown_B)) {
			return true;
		}
		return false;
	}

	private bool Term__Turtle__Color__Body__Grey (int Id)
	{
		if (Id == _Tile.id.nature.animal.turtle.grey.grey__Grey) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// The bottom shell is Brown_B for every id whose name ends in __Brown_B: both green_A ones,
	/// both brown_A ones and all seven skin variants.
	/// </summary>
	private bool Term__Turtle__Color__Shell__Bottom__Brown_B (int Id)
	{
		if (Id == _Tile.id.nature.animal.turtle.green_A.brown_B__Brown_B ||
		    Id == _Tile.id.nature.animal.turtle.green_A.green_B__Brown_B ||

		    Id == _Tile.id.nature.animal.turtle.brown_A.brown_B__Brown_B ||
		    Id == _Tile.id.nature.animal.turtle.brown_A.green_B__Brown_B ||

		    Id == _Tile.id.nature.animal.turtle.skin.green_B__Brown_B ||
		    Id == _Tile.id.nature.animal.turtle.skin.red__Brown_B ||
		    Id == _Tile.id.nature.animal.turtle.skin.orange__Brown_B ||
		    Id == _Tile.id.nature.animal.turtle.skin.yellow__Brown_B ||
		    Id == _Tile.id.nature.animal.turtle.skin.blue__Brown_B ||
		    Id == _Tile.id.nature.animal.turtle.skin.purple__Brown_B ||
		    Id == _Tile.id.nature.animal.turtle.skin.pink__Brown_B) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// The brown_A__Brown_A ids of the green_A and brown_A groups are the only ones with a Brown_A
	/// bottom. They are listed one by one, not as a range.
	/// </summary>
	private bool Term__Turtle__Color__Shell__Bottom__Brown_A (int Id)
	{
		if (Id == _Tile.id.nature.animal.turtle.green_A.brown_A__Brown_A ||
		    Id == _Tile.id.nature.animal.turtle.brown_A.brown_A__Brown_A) {
			return true;
		}
		return false;
	}

	private bool Term__Turtle__Color__Shell__Bottom__Grey (int Id)
	{
		if (Id == _Tile.id.nature.animal.turtle.grey.grey__Grey) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Top-shell tests look at the first colour word in the id name. For example, skin.red__Brown_B
	/// has a red top and a Brown_B bottom.
	/// </summary>
	private bool Term__Turtle__Color__Shell__Top__Brown_B (int Id)
	{
		if (Id == _Tile.id.nature.animal.turtle.green_A.brown_B__Brown_B ||		
		    Id == _Tile.id.nature.animal.turtle.brown_A.brown_B__Brown_B) {
			return true;
		}
		return false;
	}

	private bool Term__Turtle__Color__Shell__Top__Brown_A (int Id)
	{
		if (Id == _Tile.id.nature.animal.turtle.green_A.brown_A__Brown_A ||
		    Id == _Tile.id.nature.animal.turtle.brown_A.brown_A__Brown_A) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Green_B tops come from three body groups, so this test lists each id instead of using a
	/// range.
	/// </summary>
	private bool Term__Turtle__Color__Shell__Top__Green_B (int Id)
	{
		if (Id == _Tile.id.nature.animal.turtle.green_A.green_B__Brown_B ||
		    Id == _Tile.id.nature.animal.turtle.brown_A.green_B__Brown_B ||
		    Id == _Tile.id.nature.animal.turtle.skin.green_B__Brown_B) {
			return true;
		}
		return false;

	}

	private bool Term__Turtle__Color__Shell__Top__Red (int Id)
	{
		if (Id == _Tile.id.nature.animal.turtle.skin.red__Brown_B) {
			return true;
		}
		return false;

	}

	private bool Term__Turtle__Color__Shell__Top__Orange (int Id)
	{
		if (Id == _Tile.id.nature.animal.turtle.skin.orange__Brown_B) {
			return true;
		}
		return false;

	}

	private bool Term__Turtle__Color__Shell__Top__Yellow (int Id)
	{
		if (Id == _Tile.id.nature.animal.turtle.skin.yellow__Brown_B) {
			return true;
		}
		return false;

	}

	private bool Term__Turtle__Color__Shell__Top__Blue (int Id)
	{
		if (Id == _Tile.id.nature.animal.turtle.skin.blue__Brown_B) {
			return true;
		}
		return false;
	}

	private bool Term__Turtle__Color__Shell__Top__Purple (int Id)
	{
		if (Id == _Tile.id.nature.animal.turtle.skin.purple__Brown_B) {
			return true;
		}
		return false;
	}

	private bool Term__Turtle__Color__Shell__Top__Pink (int Id)
	{
		if (Id == _Tile.id.nature.animal.turtle.skin.pink__Brown_B) {
			return true;
		}
		return false;
	}

	private bool Term__Turtle__Color__Shell__Top__Grey (int Id)
	{
		if (Id == _Tile.id.nature.animal.turtle.grey.grey__Grey) {
			return true;
		}
		return false;
	}




	/// <summary>
	/// Draws a turtle in four slots: body, bottom shell, top shell back and top shell front. The
	/// body colour comes from the chosen sprite, not from a tint, while the shell colours come from
	/// palette calls.
	/// </summary>
	public void Turtle (int Id)
	{
		//キャラパーツ

		ts.Tile_Reset_Multi (Id, 4, _turtle.sprite_Name, false);

		// Slot 0 gets two _String_Add calls: the body part name first, then the body-colour suffix
		// chosen below.
		ts._String_Add (str_Body, 0);

		// Only one body group matches. An id outside all four groups gets the body part name with
		// no colour suffix.
		if (Term__Turtle__Color__Body__Green_A (Id)) {
			// The green_A body group maps to the green-and-A sprite suffix.
			ts._String_Add (str_Green + str_A, 0);

		} else if (Term__Turtle__Color__Body__Brown_A (Id)) {
			ts._String_Add (str_Brown + str_A, 0);

		} else if (Term__Turtle__Color__Body__Skin (Id)) {
			ts._String_Add (str_Skin, 0);

		} else if (Term__Turtle__Color__Body__Grey (Id)) {
			ts._String_Add (str_Grey, 0);
		}

		// Slots 1 to 3 hold the shell parts, matching the count of 4 given to Tile_Reset_Multi.
		ts._String_Add (str_Shell + str_Bottom, 1);
		ts._String_Add (str_Shell + str_Top + str_Back, 2);
		ts._String_Add (str_Shell + str_Top + str_Front, 3);


		// The refresh comes after all four slots have their names and before any colour is set,
		// the same as in the other drawing methods.
		ts._Sprites_Refresh (0);

		// Slot 0 is tinted white, so the body sprite chosen by its colour suffix shows its own
		// colours.
		ts._Sprite_Color (_Palette.white, 0);

		{
			// tmp_0 begins at slot 1, the bottom shell, which gets a single colour.
			int tmp_0 = 1;

			// Example: skin.red__Brown_B matches the first test, so slot 1 becomes _brown.b._2.
			// Its top shell then goes through the red branch below.
			if (Term__Turtle__Color__Shell__Bottom__Brown_B (Id)) {
				ts._Sprite_Color (_Palette._brown.b._2, tmp_0);

			} else if (Term__Turtle__Color__Shell__Bottom__Brown_A (Id)) {
				ts._Sprite_Color (_Palette._brown.a._2, tmp_0);

			} else if (Term__Turtle__Color__Shell__Bottom__Grey (Id)) {
				ts._Sprite_Color (_Palette._grey._60, tmp_0);
			}

			// Moves the colour target to index 2, the back part of the top shell. Slot 3, the
			// front part, gets no colour call in this method.
			Set (ref tmp_0, 2);

			// Top-shell branches pass a darker and a lighter shade. For example, a Brown_B top
			// uses _brown.b._4 and _brown.b._3.
			if (Term__Turtle__Color__Shell__Top__Brown_B (Id)) {
				ts._Sprite_Color (_Palette._brown.b._4, _Palette._brown.b._3, tmp_0);

			} else if (Term__Turtle__Color__Shell__Top__Brown_A (Id)) {
				ts._Sprite_Color (_Palette._brown.a._4, _Palette._brown.a._3, tmp_0);

			} else if (Term__Turtle__Color__Shell__Top__Green_B (Id)) {
				ts._Sprite_Color (_Palette._green.b._4, _Palette._green.b._3, tmp_0);

			} else if (Term__Turtle__Color__Shell__Top__Red (Id)) {
				ts._Sprite_Color (_Palette._red._3, _Palette._red._2, tmp_0);

			} else if (Term__Turtle__Color__Shell__Top__Orange (Id)) {
				ts._Sprite_Color (_Palette._orange.a._3, _Palette._orange.a._2, tmp_0);

			} else if (Term__Turtle__Color__Shell__Top__Yellow (Id)) {
				ts._Sprite_Color (_Palette._orange.b._3, _Palette._yellow._3, tmp_0);

			} else if (Term__Turtle__Color__Shell__Top__Blue (Id)) {
				ts._Sprite_Color (_Palette._blue.a._4, _Palette._blue.a._3, tmp_0);

			} else if (Term__Turtle__Color__Shell__Top__Purple (Id)) {
				ts._Sprite_Color (_Palette._purple.b._3, _Palette._purple.b._2, tmp_0);

			} else if (Term__Turtle__Color__Shell__Top__Pink (Id)) {
				ts._Sprite_Color (_Palette._pink.a._3, _Palette._pink.a._2, tmp_0);

			} else if (Term__Turtle__Color__Shell__Top__Grey (Id)) {
				ts._Sprite_Color (_Palette._grey._75, _Palette._grey._60, tmp_0);
			}
		}

	}//Turtle




	/// <summary>
	/// Crab ids are accepted by one range test from crab.orange_A to crab.black. The colour chain
	/// in Crab compares exact ids within that span.
	/// </summary>
	public bool Term__Crab (int Id)
	{
		if (MyExtension.Inside_Equal (Id, _Tile.id.nature.animal.crab.orange_A, _Tile.id.nature.animal.crab.black)) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Draws a crab in three slots: body back, body front and eyes. This is the same layout as the
	/// fish, with one fixed sprite base name.
	/// </summary>
	public void Crab (int Id)
	{
		//キャラパーツ

		ts.Tile_Reset_Multi (Id, 3, _crab.sprite_Name, false);

		{
			int tmp_0 = 0;

			// The part-name order fixes the slot indices used by the colour calls: 0 is body back,
			// 1 is body front and 2 is eyes.
			ts._String_Add (str_Body + str_Back, tmp_0);
			tmp_0++;
			ts._String_Add (str_Body + str_Front, tmp_0);
			tmp_0++;
			ts._String_Add (str_Eyes, tmp_0);
			tmp_0++;

			ts._Sprites_Refresh (0);
		}

		{
			#region 色指定

			// Each crab colour gives slot 0 a pair of shades from one palette ramp. For example,
			// crab.green_B uses _green.b._4 and _green.b._3.
			if (Id == _Tile.id.nature.animal.crab.orange_A) {
				ts._Sprite_Color (_Palette._orange.a._4, _Palette._orange.a._3, 0);

			} else if (Id == _Tile.id.nature.animal.crab.red) {
				// Red is the one case whose second colour is _Palette.red itself, not a numbered
				// step on the _red ramp.
				ts._Sprite_Color (_Palette._red._4, _Palette.red, 0);

			} else if (Id == _Tile.id.nature.animal.crab.orange_B) {
				ts._Sprite_Color (_Palette._orange.b._4, _Palette._orange.b._3, 0);

			} else if (Id == _Tile.id.nature.animal.crab.yellow) {
				ts._Sprite_Color (_Palette._orange.b._3, _Palette._yellow._3, 0);

			} else if (Id == _Tile.id.nature.animal.crab.green_A) {
				ts._Sprite_Color (_Palette._green.a._4, _Palette._green.a._3, 0);

			} else if (Id == _Tile.id.nature.animal.crab.green_B) {
				ts._Sprite_Color (_Palette._green.b._4, _Palette._green.b._3, 0);

			} else if (Id == _Tile.id.nature.animal.crab.greenblue) {
				ts._Sprite_Color (_Palette._greenblue._4, _Palette._greenblue._3, 0);


			} else if (Id == _Tile.id.nature.animal.crab.blue) {
				ts._Sprite_Color (_Palette._blue.b._3, _Palette._blue.b._2_25, 0);

			} else if (Id == _Tile.id.nature.animal.crab.purple) {
				ts._Sprite_Color (_Palette._purple.b._3, _Palette._purple.b._2_25, 0);


			} else if (Id == _Tile.id.nature.animal.crab.pink) {
				ts._Sprite_Color (_Palette._pink.b._2_75, _Palette._pink.b._2, 0);


			} else if (Id == _Tile.id.nature.animal.crab.brown_A) {
				ts._Sprite_Color (_Palette._brown.a._3, _Palette._brown.a._2, 0);

			} else if (Id == _Tile.id.nature.animal.crab.brown_B) {
				ts._Sprite_Color (_Palette._brown.b._3, _Palette._brown.b._2, 0);

			} else if (Id == _Tile.id.nature.animal.crab.white) {
				// White crabs use light grey first and pure white second, as the white fish do.
				ts._Sprite_Color (_Palette._grey._30, _Palette.white, 0);

			} else if (Id == _Tile.id.nature.animal.crab.black) {
				ts._Sprite_Color (_Palette._grey._85, _Palette._grey._75, 0);

			}

			// Slot 2 (the eyes) is set to white after the colour chain, whichever crab colour was
			// chosen.
			ts._Sprite_Color (_Palette.white, 2);

			#endregion
		}

	}//Crab

}
