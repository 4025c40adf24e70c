/*
 * Translates between map tile ids and the ids of items a character holds, in both directions, so
 * that picking an object up and putting it down keep its kind and colour.
 * Pick_Up__Tile_To_Handheld turns a tile into a handheld id. Pick_Up__Tile__Change turns a
 * combined tile, such as a flower in a pot or a trumpet on a stand, into the id of its bare
 * container. Going back, Pick_Down__Handheld_To_Tile turns a handheld id into a free-standing
 * tile, choosing a right or left variant by Direction where both exist.
 * Pick_Down__Change__Handheld_To_Tile merges the handheld into an existing container tile. All
 * four are else-if chains over category predicates reached through mag and over exact id
 * comparisons; results go through the inherited Set helper, so an id that matches no branch yields
 * 0 from the pick-up methods and leaves the ref argument as passed in the pick-down methods.
 */
using UnityEngine;

/// <summary>
/// Keeps no state besides mag, the Manager through which every public method reaches its category
/// predicates: mag.tile_Sprite for tile families and mag.dressing.handheld.term for handheld
/// families. Each public method dereferences mag in its first test without a null check, so mag has
/// to be assigned before the first pick-up or pick-down. The private helpers near the end work only
/// on their arguments and never touch mag, which is why the public methods resolve the family first
/// and pass the helpers a ready id group.
/// </summary>
public class Converter__Dressing : MyBehaviour {
	// ======================== Mamager ========================
	public Manager mag;
	// ======================== Mamager ========================

	public Converter__Dressing() {}

	// ======================== Pick-Up : Tile : Tile ========================
	public int Pick_Up__Tile__Change (int Tile_Id) { int dressing = 0;
		// Nature
		if (mag.tile_Sprite._nature_Object.Term__Feces__Combine(Tile_Id)) {
			// Reduces a combined tile to the container it sits in: a feces base, an umbrella rack,
			// a pot, a cup, glass or bottle, or a trumpet stand. The outer chain picks the family
			// through a family predicate and the inner chain picks the container's colour or side;
			// with else-if, the first true test at each level decides. Example: a tile for which
			// Term__Feces__Combine and then Term__Feces__Combine__Feces__Brown_B hold returns
			// feces.brown_B. A tile that passes no outer test, or an outer test but no inner one,
			// leaves dressing at 0, and 0 is returned.
			if		(mag.tile_Sprite._nature_Object.Term__Feces__Combine__Feces__Brown_B(Tile_Id)) {
				// The feces base keeps its colour: brown_B, pink_B and green_A are tried in that
				// order, and a combined tile that passes Term__Feces__Combine but none of the
				// three leaves dressing at 0. These three are the feces ids
				// Pick_Down__Change__Handheld_To_Tile accepts as an Origin_Tile_Id, so a base
				// recovered here can be planted again.
				Set(ref dressing, _Tile.id.nature._object.feces.brown_B);
			}
			else if (mag.tile_Sprite._nature_Object.Term__Feces__Combine__Feces__Pink_B(Tile_Id)) {
				Set(ref dressing, _Tile.id.nature._object.feces.pink_B);
			}
			else if (mag.tile_Sprite._nature_Object.Term__Feces__Combine__Feces__Green_A(Tile_Id)) {
				Set(ref dressing, _Tile.id.nature._object.feces.green_A);
			}
		}
		// Home
		else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Rack__Combine(Tile_Id)) {
			// A rack holding an umbrella reduces to the empty rack of the same frame or bucket;
			// the umbrella itself is recovered by Pick_Up__Tile_To_Handheld, whose umbrella branch
			// also accepts Term__Umberlla__Rack__Combine and gives a closed umbrella. Calling both
			// methods on the same tile therefore splits it into a rack id and a handheld id.
			if 		(mag.tile_Sprite._home_Entrance.Term__Umberlla__Rack__Combine__Frame__Black(Tile_Id)) {
				Set(ref dressing, _Tile.id.home.entrance.umberlla.rack.frame.black);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Rack__Combine__Frame__Grey(Tile_Id)) {
				Set(ref dressing, _Tile.id.home.entrance.umberlla.rack.frame.grey);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Rack__Combine__Frame__Brown_B_Light(Tile_Id)) {
				Set(ref dressing, _Tile.id.home.entrance.umberlla.rack.frame.brown_B_Light);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Rack__Combine__Frame__Brown_B_Dark(Tile_Id)) {
				Set(ref dressing, _Tile.id.home.entrance.umberlla.rack.frame.brown_B_Dark);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Rack__Combine__Bucket__Grey__Black(Tile_Id)) {
				// Bucket racks follow the four frame racks, giving six rack ids in all, the same
				// six that Pick_Down__Change__Handheld_To_Tile accepts as empty racks when an
				// umbrella is dropped onto one.
				Set(ref dressing, _Tile.id.home.entrance.umberlla.rack.bucket.grey_Black);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Rack__Combine__Bucket__Black__Yellow(Tile_Id)) {
				Set(ref dressing, _Tile.id.home.entrance.umberlla.rack.bucket.black_Yellow);
			}
		}
		else if (mag.tile_Sprite._home_Garden.Term__Potting(Tile_Id)) {
			// The pot family is entered through Term__Potting rather than a combine predicate. The
			// eight pot colours returned here, orange_A, red, orange_B, green_A, blue_A, purple_B,
			// pink_A and white, are the same ids Pick_Down__Change__Handheld_To_Tile accepts as
			// empty pots, so a pot emptied on pick-up can be refilled later.
			if 		(mag.tile_Sprite._home_Garden.Term__Potting__Pot__Orange_A(Tile_Id)) {
				Set(ref dressing, _Tile.id.home.garden.potting.orange_A);
			}
			else if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__Red(Tile_Id)) {
				Set(ref dressing, _Tile.id.home.garden.potting.red);
			}
			else if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__Orange_B(Tile_Id)) {
				Set(ref dressing, _Tile.id.home.garden.potting.orange_B);
			}
			else if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__Green_A(Tile_Id)) {
				Set(ref dressing, _Tile.id.home.garden.potting.green_A);
			}
			else if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__Blue_A(Tile_Id)) {
				Set(ref dressing, _Tile.id.home.garden.potting.blue_A);
			}
			else if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__Purple_B(Tile_Id)) {
				Set(ref dressing, _Tile.id.home.garden.potting.purple_B);
			}
			else if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__Pink_A(Tile_Id)) {
				Set(ref dressing, _Tile.id.home.garden.potting.pink_A);
			}
			else if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__White(Tile_Id)) {
				Set(ref dressing, _Tile.id.home.garden.potting.white);
			}
		}
		// Place 
		else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine(Tile_Id)) {
			// Mugs come in a right-facing and a left-facing version and the side survives the
			// reduction: a combined mug that passes the right predicate gives cup.mug.white.right
			// and one that passes the left predicate gives the left mug id. A combined mug that
			// passes neither side predicate leaves dressing at 0.
			if 		(mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Right(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.cup.mug.white.right);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Left(Tile_Id)) {
				// The left mug id sits under the hide branch of the id tree while the right one
				// does not; these are the same two ids Pick_Down__Handheld_To_Tile chooses between
				// by Direction when a plain mug is put down.
				Set(ref dressing, _Tile.id.drink.hide.cup.mug.white.left);
			}
		}
		else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine(Tile_Id)) {
			if 		(mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Right(Tile_Id)) {
				// Tea cups follow the mug pattern: the side predicate of the combined cup selects
				// the right id or the hide-branch left id, and a combined tea cup that fits
				// neither side leaves dressing at 0.
				Set(ref dressing, _Tile.id.drink.cup.tea.white.right);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Left(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.hide.cup.tea.white.left);
			}
		}
		// - Eastern
		else if (mag.tile_Sprite._drink.Term_Cup_Eastern_Combine(Tile_Id)) {
			// Eastern cups have one plain id with no colour or side, so any tile passing the
			// eastern combine predicate reduces to eastern.standard without an inner test.
			Set(ref dressing, _Tile.id.drink.cup.eastern.standard);
		}
		// - Glass : Long
		else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine(Tile_Id)) {
			// Long glasses keep their colour. The eight ids returned here, blue_A, white, brown_B,
			// red, orange_B, yellow, green_A and purple_B, are the eight that
			// Pick_Down__Change__Handheld_To_Tile compares exactly to pick the matching flowers
			// group.
			if 		(mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Blue_A(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.cup.glass_Long.blue_A);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_White(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.cup.glass_Long.white);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Brown_B(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.cup.glass_Long.brown_B);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Red(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.cup.glass_Long.red);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Orange_B(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.cup.glass_Long.orange_B);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Yellow(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.cup.glass_Long.yellow);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Green_A(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.cup.glass_Long.green_A);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Purple_B(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.cup.glass_Long.purple_B);
			}
		}
		// - Beer
		else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine(Tile_Id)) {
			// Beer mugs keep their side like mugs and tea cups: right gives cup.beer.right and
			// left gives the hide-branch left id. These are the two ids
			// Pick_Down__Change__Handheld_To_Tile compares exactly when a flower is dropped into a
			// beer mug.
			if 		(mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Right(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.cup.beer.right);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Left(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.hide.cup.beer.left);
			}
		}
		// - Glass : Wine
		else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine(Tile_Id)) {
			// Six wine glass colours, red_Dark, red, orange_B, yellow, green_A and purple_B, each
			// reducing to the plain wine glass of that colour; a combined wine glass that passes
			// none of the six leaves dressing at 0.
			if 		(mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Red_Dark(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.cup.glass_Wine.red_Dark);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Red(Tile_Id)) { 
				Set(ref dressing, _Tile.id.drink.cup.glass_Wine.red);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Orange_B(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.cup.glass_Wine.orange_B);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Yellow(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.cup.glass_Wine.yellow);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Green_A(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.cup.glass_Wine.green_A);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Purple_B(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.cup.glass_Wine.purple_B);
			}
		}
		// - Glass : Juice
		else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine(Tile_Id)) {
			// Five juice glass colours reduce to the plain juice glass of the same colour,
			// matching the five that Pick_Down__Change__Handheld_To_Tile can fill with flowers.
			if 		(mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Red(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.cup.glass_Juice.red);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Orange_B(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.cup.glass_Juice.orange_B);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Yellow(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.cup.glass_Juice.yellow);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Green_A(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.cup.glass_Juice.green_A);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Purple_B(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.cup.glass_Juice.purple_B);
			}
		}
		// - Bottle
		else if (mag.tile_Sprite._drink.Term_Bottle_Combine(Tile_Id)) {
			// Five two-tone wine bottles reduce to the plain bottle of the same colours, each one
			// of the five ids Pick_Down__Change__Handheld_To_Tile accepts as a bottle to fill.
			if 		(mag.tile_Sprite._drink.Term_Bottle_Combine_Green_B_White(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.bottle.wine.green_B_White);
			}
			else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Brown_B_Brown_A(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.bottle.wine.brown_B_Brown_A);
			}
			else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Red_Dark_Brown_B(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.bottle.wine.red_Dark_Brown_B);
			}
			else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Yellow_Black(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.bottle.wine.yellow_Black);
			}
			else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Yellow_Black_White(Tile_Id)) {
				Set(ref dressing, _Tile.id.drink.bottle.wine.yellow_Black_White);
			}
		}
		// Stage
		else if (mag.tile_Sprite._stage.Term_Trumpet_Stand_Joint(Tile_Id)) {
			// A stand holding a trumpet reduces to the bare stand, one of three shapes: column,
			// ball_Yellow or rocket. The trumpet itself is read by Pick_Up__Tile_To_Handheld,
			// whose stage branch also accepts Term_Trumpet_Stand_Joint.
			if 		(mag.tile_Sprite._stage.Term_Trumpet_Stand_Joint_Column(Tile_Id)) {
				Set(ref dressing, _Tile.id.stage.trumpet.stand.column);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Stand_Joint_Ball_Yellow(Tile_Id)) {
				Set(ref dressing, _Tile.id.stage.trumpet.stand.ball_Yellow);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Stand_Joint_Rocket(Tile_Id)) {
				Set(ref dressing, _Tile.id.stage.trumpet.stand.rocket);
			}
		}
		// dressing still holds its initial 0 when no branch called Set; there is no separate
		// success flag.
		return dressing;
	}
	// ======================== Pick-Up : Tile : Tile ========================

	// ======================== Pick-Up : Tile : Handheld ========================
	public int Pick_Up__Tile_To_Handheld (int Tile_Id) {
		// Maps a tile to the id of the item a character holds after picking it up. Combined tiles
		// yield the item, not the container: a flower on feces, in a pot or in a cup gives the
		// flower, a rack with an umbrella gives a closed umbrella, and a stand with a trumpet
		// gives the trumpet. Families are tried top to bottom and the first outer test that passes
		// decides, so a tile that fits two families is read as the earlier one. handheld starts at
		// 0 and is returned unchanged when no branch matches.
		int handheld = 0;
		// flower
		if (mag.tile_Sprite._nature_Object.Term__Flower(Tile_Id) || 
			mag.tile_Sprite._nature_Object.Term__Feces__Combine__Flower(Tile_Id) || 
			mag.tile_Sprite._home_Garden.Term__Potting__Flower(Tile_Id)) {

			// The outer test accepts loose flowers, flowers on feces and flowers in pots; each
			// inner group then gathers every tile showing the same stage and colour. Exact ids are
			// used for the nature and feces variants, while pots are tested by predicate. Example:
			// a red single flower on pink_B feces equals hide.feces.pink_B.flowers.single.red and
			// returns handheld flower.single.red.
			if 		(Tile_Id == _Tile.id.nature._object.flower.single.yellow       || 
					 Tile_Id == _Tile.id.nature._object.flower._double.yellow      || 
					 Tile_Id == _Tile.id.nature._object.feces._brown_B.flower.single.yellow || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.pink_B.flowers.single.yellow || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.green_A.flowers.single.yellow || 
					 mag.tile_Sprite._home_Garden.Term__Potting__Flower__Single__Yellow(Tile_Id)) {
				// Single and double yellow flowers both fold into the single yellow handheld, so
				// putting one down through Pick_Down__Handheld_To_Tile gives back a single flower
				// tile. On the brown_B base the yellow id sits under feces._brown_B instead of the
				// hide branch used by the other colours; it is the id
				// Pick_Down__Change__Handheld_To_Tile writes for that combination, so the two stay
				// paired.
				Set(ref handheld, _Dressing._id.handheld.flower.single.yellow);
			}
			else if (Tile_Id == _Tile.id.nature._object.flower.single.white        || 
					 Tile_Id == _Tile.id.nature._object.flower._double.white       || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.brown_B.flower.single.white || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.pink_B.flowers.single.white || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.green_A.flowers.single.white || 
					 mag.tile_Sprite._home_Garden.Term__Potting__Flower__Single__White(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.flower.single.white);
			}
			else if (Tile_Id == _Tile.id.nature._object.flower.single.red          || 
					 Tile_Id == _Tile.id.nature._object.flower._double.red         || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.brown_B.flower.single.red || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.pink_B.flowers.single.red || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.green_A.flowers.single.red || 
					 mag.tile_Sprite._home_Garden.Term__Potting__Flower__Single__Red(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.flower.single.red);
			}
			else if (Tile_Id == _Tile.id.nature._object.flower.single.green        || 
					 Tile_Id == _Tile.id.nature._object.flower._double.green       || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.brown_B.flower.single.green || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.pink_B.flowers.single.green || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.green_A.flowers.single.green || 
					 mag.tile_Sprite._home_Garden.Term__Potting__Flower__Single__Green(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.flower.single.green);
			}
			else if (Tile_Id == _Tile.id.nature._object.flower.single.blue         || 
					 Tile_Id == _Tile.id.nature._object.flower._double.blue        || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.brown_B.flower.single.blue || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.pink_B.flowers.single.blue || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.green_A.flowers.single.blue || 
					 mag.tile_Sprite._home_Garden.Term__Potting__Flower__Single__Blue(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.flower.single.blue);
			}

			else if (Tile_Id == _Tile.id.nature._object.flower.step_2.yellow       || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.brown_B.flower.step_2.yellow || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.pink_B.flowers.step_2.yellow || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.green_A.flowers.step_2.yellow || 
					 mag.tile_Sprite._home_Garden.Term__Potting__Flower__Step_2__Yellow(Tile_Id)) {
				// Grown stages keep their stage: step_2 tiles map to the step_2 handheld of the
				// same colour. No double variant is checked at this stage, unlike the single
				// groups above.
				Set(ref handheld, _Dressing._id.handheld.flower.step_2.yellow);
			}
			else if (Tile_Id == _Tile.id.nature._object.flower.step_2.white        || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.brown_B.flower.step_2.white || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.pink_B.flowers.step_2.white || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.green_A.flowers.step_2.white || 
					 mag.tile_Sprite._home_Garden.Term__Potting__Flower__Step_2__White(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.flower.step_2.white);
			}
			else if (Tile_Id == _Tile.id.nature._object.flower.step_2.red          || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.brown_B.flower.step_2.red || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.pink_B.flowers.step_2.red || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.green_A.flowers.step_2.red || 
					 mag.tile_Sprite._home_Garden.Term__Potting__Flower__Step_2__Red(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.flower.step_2.red);
			}
			else if (Tile_Id == _Tile.id.nature._object.flower.step_2.green        || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.brown_B.flower.step_2.green || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.pink_B.flowers.step_2.green || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.green_A.flowers.step_2.green || 
					 mag.tile_Sprite._home_Garden.Term__Potting__Flower__Step_2__Green(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.flower.step_2.green);
			}
			else if (Tile_Id == _Tile.id.nature._object.flower.step_2.blue         || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.brown_B.flower.step_2.blue || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.pink_B.flowers.step_2.blue || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.green_A.flowers.step_2.blue || 
					 mag.tile_Sprite._home_Garden.Term__Potting__Flower__Step_2__Blue(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.flower.step_2.blue);
			}

			else if (Tile_Id == _Tile.id.nature._object.flower.step_1.yellow       || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.brown_B.flower.step_1.yellow || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.pink_B.flowers.step_1.yellow || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.green_A.flowers.step_1.yellow || 
					 mag.tile_Sprite._home_Garden.Term__Potting__Flower__Step_1__Yellow(Tile_Id)) {
				// step_1 tiles map to step_1 handhelds by the same pattern; a flower-family tile
				// matching none of the fifteen stage and colour groups leaves handheld at 0.
				Set(ref handheld, _Dressing._id.handheld.flower.step_1.yellow);
			}
			else if (Tile_Id == _Tile.id.nature._object.flower.step_1.white        || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.brown_B.flower.step_1.white || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.pink_B.flowers.step_1.white || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.green_A.flowers.step_1.white || 
					 mag.tile_Sprite._home_Garden.Term__Potting__Flower__Step_1__White(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.flower.step_1.white);
			}
			else if (Tile_Id == _Tile.id.nature._object.flower.step_1.red          || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.brown_B.flower.step_1.red || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.pink_B.flowers.step_1.red || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.green_A.flowers.step_1.red || 
					 mag.tile_Sprite._home_Garden.Term__Potting__Flower__Step_1__Red(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.flower.step_1.red);
			}
			else if (Tile_Id == _Tile.id.nature._object.flower.step_1.green        || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.brown_B.flower.step_1.green || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.pink_B.flowers.step_1.green || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.green_A.flowers.step_1.green || 
					 mag.tile_Sprite._home_Garden.Term__Potting__Flower__Step_1__Green(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.flower.step_1.green);
			}
			else if (Tile_Id == _Tile.id.nature._object.flower.step_1.blue         || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.brown_B.flower.step_1.blue || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.pink_B.flowers.step_1.blue || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.green_A.flowers.step_1.blue || 
					 mag.tile_Sprite._home_Garden.Term__Potting__Flower__Step_1__Blue(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.flower.step_1.blue);
			}
		}

		// Rose
		else if (mag.tile_Sprite._nature_Object.Term__Rose(Tile_Id) || 
			mag.tile_Sprite._nature_Object.Term__Feces__Combine__Rose(Tile_Id) || 
			mag.tile_Sprite._home_Garden.Term__Potting__Rose(Tile_Id)) {

			// Roses are reached only when the flower test above failed. The outer test covers
			// loose roses, roses on feces and roses in pots; the four colours red, pink, yellow
			// and white are each matched by exact ids for loose and feces variants and by a
			// potting predicate for pots.
			if		(Tile_Id == _Tile.id.nature._object.rose.red || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.brown_B.rose.red || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.pink_B.flowers.rose.red || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.green_A.flowers.rose.red || 
					 mag.tile_Sprite._home_Garden.Term__Potting__Rose__Red(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.rose.red);
			}
			else if (Tile_Id == _Tile.id.nature._object.rose.pink || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.brown_B.rose.pink || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.pink_B.flowers.rose.pink || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.green_A.flowers.rose.pink || 
					 mag.tile_Sprite._home_Garden.Term__Potting__Rose__Pink(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.rose.pink);
			}
			else if (Tile_Id == _Tile.id.nature._object.rose.yellow || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.brown_B.rose.yellow || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.pink_B.flowers.rose.yellow || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.green_A.flowers.rose.yellow || 
					 mag.tile_Sprite._home_Garden.Term__Potting__Rose__Yellow(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.rose.yellow);
			}
			else if (Tile_Id == _Tile.id.nature._object.rose.white || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.brown_B.rose.white || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.pink_B.flowers.rose.white || 
					 Tile_Id == _Tile.id.nature._object.hide.feces.green_A.flowers.rose.white || 
					 mag.tile_Sprite._home_Garden.Term__Potting__Rose__White(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.rose.white);
			}
		}

		// Village : Torch
		else if (mag.tile_Sprite._village.Term__Torch(Tile_Id)) {
			// Only the fire colour is carried into the handheld id; whichever torch tile passes a
			// colour predicate, putting the torch down again through Pick_Down__Handheld_To_Tile
			// gives the front variant of that colour.
			if 		(mag.tile_Sprite._village.Term__Torch__Color__Fire__Yellow(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.torch.yellow);
			}
			else if (mag.tile_Sprite._village.Term__Torch__Color__Fire__Red(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.torch.red);
			}
			else if (mag.tile_Sprite._village.Term__Torch__Color__Fire__Green(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.torch.green);
			}
			else if (mag.tile_Sprite._village.Term__Torch__Color__Fire__Blue(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.torch.blue);
			}
			else if (mag.tile_Sprite._village.Term__Torch__Color__Fire__Purple(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.torch.purple);
			}
		}

		// Drink : Cup
		else if (_Tile.Term_Slot_Type_All(Tile_Id, _Tile.slot_Type.drink)) {
			// - Mug
			if (mag.tile_Sprite._drink.Term_Cup_Mug(Tile_Id)) {
				// The drink family is gated by the static _Tile.Term_Slot_Type_All on the drink
				// slot type rather than by a mag predicate. Inside, each container appears as a
				// plain container that is picked up whole and as a combined container from which
				// only the flower or rose is taken; each plain test comes before its combine test.
				// A plain white mug gives cup.mug.white.
				Set(ref handheld, _Dressing._id.handheld.cup.mug.white);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine(Tile_Id)) {
				// A mug holding flowers gives up only its contents; the mug stays behind as the id
				// Pick_Up__Tile__Change returns. Nineteen contents are checked: five colours at
				// each of three flower stages, then four rose colours.
				if		(mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Single_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Single_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Single_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Single_Green(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Single_Blue(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.blue);
				}

				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Step_2_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Step_2_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Step_2_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Step_2_Green(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Step_2_Blue(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.blue);
				}

				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Step_1_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Step_1_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Step_1_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Step_1_Green(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Step_1_Blue(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.blue);
				}

				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Rose_Red(Tile_Id)) {
					// The four rose colours close the mug chain; a combined mug whose contents
					// pass none of the nineteen predicates leaves handheld at 0 even though the
					// tile is a drink.
					Set(ref handheld, _Dressing._id.handheld.rose.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Rose_Pink(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.pink);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Rose_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Rose_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.white);
				}
			}
			// - Tea
			else if (mag.tile_Sprite._drink.Term_Cup_Tea(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.cup.tea.white);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine(Tile_Id)) {
				// Tea cups holding flowers are read with the same nineteen-step order as mugs,
				// each content predicate named for the tea cup.
				if		(mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Single_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Single_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Single_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Single_Green(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Single_Blue(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.blue);
				}

				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Step_2_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Step_2_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Step_2_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Step_2_Green(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Step_2_Blue(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.blue);
				}

				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Step_1_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Step_1_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Step_1_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Step_1_Green(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Step_1_Blue(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.blue);
				}

				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Rose_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Rose_Pink(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.pink);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Rose_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Rose_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.white);
				}
			}
			// - Eastern
			else if (mag.tile_Sprite._drink.Term_Cup_Eastern(Tile_Id)) {
				// A plain eastern cup has a single handheld id with no colour, matching the single
				// eastern.standard tile it becomes when put down.
				Set(ref handheld, _Dressing._id.handheld.cup.eastern);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Eastern_Combine(Tile_Id)) {
				// Combined eastern cups are matched by exact id from the hide.cup.eastern.flowers
				// group, the same group Pick_Down__Change__Handheld_To_Tile hands to its Flowers
				// helper, so each of the nineteen contents read here is one that helper can write.
				if		(Tile_Id == _Tile.id.drink.hide.cup.eastern.flowers.single.yellow) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.yellow);
				}
				else if (Tile_Id == _Tile.id.drink.hide.cup.eastern.flowers.single.white) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.white);
				}
				else if (Tile_Id == _Tile.id.drink.hide.cup.eastern.flowers.single.red) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.red);
				}
				else if (Tile_Id == _Tile.id.drink.hide.cup.eastern.flowers.single.green) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.green);
				}
				else if (Tile_Id == _Tile.id.drink.hide.cup.eastern.flowers.single.blue) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.blue);
				}
				else if (Tile_Id == _Tile.id.drink.hide.cup.eastern.flowers.step_2.yellow) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.yellow);
				}
				else if (Tile_Id == _Tile.id.drink.hide.cup.eastern.flowers.step_2.white) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.white);
				}
				else if (Tile_Id == _Tile.id.drink.hide.cup.eastern.flowers.step_2.red) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.red);
				}
				else if (Tile_Id == _Tile.id.drink.hide.cup.eastern.flowers.step_2.green) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.green);
				}
				else if (Tile_Id == _Tile.id.drink.hide.cup.eastern.flowers.step_2.blue) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.blue);
				}
				else if (Tile_Id == _Tile.id.drink.hide.cup.eastern.flowers.step_1.yellow) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.yellow);
				}
				else if (Tile_Id == _Tile.id.drink.hide.cup.eastern.flowers.step_1.white) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.white);
				}
				else if (Tile_Id == _Tile.id.drink.hide.cup.eastern.flowers.step_1.red) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.red);
				}
				else if (Tile_Id == _Tile.id.drink.hide.cup.eastern.flowers.step_1.green) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.green);
				}
				else if (Tile_Id == _Tile.id.drink.hide.cup.eastern.flowers.step_1.blue) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.blue);
				}
				else if (Tile_Id == _Tile.id.drink.hide.cup.eastern.flowers.rose.red) {
					Set(ref handheld, _Dressing._id.handheld.rose.red);
				}
				else if (Tile_Id == _Tile.id.drink.hide.cup.eastern.flowers.rose.pink) {
					Set(ref handheld, _Dressing._id.handheld.rose.pink);
				}
				else if (Tile_Id == _Tile.id.drink.hide.cup.eastern.flowers.rose.yellow) {
					Set(ref handheld, _Dressing._id.handheld.rose.yellow);
				}
				else if (Tile_Id == _Tile.id.drink.hide.cup.eastern.flowers.rose.white) {
					Set(ref handheld, _Dressing._id.handheld.rose.white);
				}
			}
			// - Glass : Long
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long(Tile_Id)) {
				// Plain long glasses are recognised by predicate, then their colour is read by
				// exact id so the handheld glass carries the same colour; a glass passing the
				// predicate but matching none of the eight ids leaves handheld at 0.
				if		(Tile_Id == _Tile.id.drink.cup.glass_Long.blue_A) {
					Set(ref handheld, _Dressing._id.handheld.cup.glass_Long.blue_A);
				}
				else if (Tile_Id == _Tile.id.drink.cup.glass_Long.white) {
					Set(ref handheld, _Dressing._id.handheld.cup.glass_Long.white);
				}
				else if (Tile_Id == _Tile.id.drink.cup.glass_Long.brown_B) {
					Set(ref handheld, _Dressing._id.handheld.cup.glass_Long.brown_B);
				}
				else if (Tile_Id == _Tile.id.drink.cup.glass_Long.red) {
					Set(ref handheld, _Dressing._id.handheld.cup.glass_Long.red);
				}
				else if (Tile_Id == _Tile.id.drink.cup.glass_Long.orange_B) {
					Set(ref handheld, _Dressing._id.handheld.cup.glass_Long.orange_B);
				}
				else if (Tile_Id == _Tile.id.drink.cup.glass_Long.yellow) {
					Set(ref handheld, _Dressing._id.handheld.cup.glass_Long.yellow);
				}
				else if (Tile_Id == _Tile.id.drink.cup.glass_Long.green_A) {
					Set(ref handheld, _Dressing._id.handheld.cup.glass_Long.green_A);
				}
				else if (Tile_Id == _Tile.id.drink.cup.glass_Long.purple_B) {
					Set(ref handheld, _Dressing._id.handheld.cup.glass_Long.purple_B);
				}
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine(Tile_Id)) {
				// A long glass with flowers gives the flower only; the glass colour does not
				// affect the result here and is recovered separately by Pick_Up__Tile__Change.
				if		(mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Single_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Single_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Single_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Single_Green(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Single_Blue(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.blue);
				}

				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Step_2_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Step_2_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Step_2_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Step_2_Green(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Step_2_Blue(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.blue);
				}

				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Step_1_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Step_1_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Step_1_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Step_1_Green(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Step_1_Blue(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.blue);
				}

				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Rose_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Rose_Pink(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.pink);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Rose_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Rose_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.white);
				}
			}
			// - Beer
			else if (mag.tile_Sprite._drink.Term_Cup_Beer(Tile_Id)) {
				// Right and left beer mugs give the same handheld id; the side is chosen again
				// from Direction when the mug is put down.
				Set(ref handheld, _Dressing._id.handheld.cup.beer);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine(Tile_Id)) {
				// Beer mugs holding flowers use the nineteen-step content order shared by the
				// other combined drinks.
				if		(mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Single_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Single_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Single_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Single_Green(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Single_Blue(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.blue);
				}

				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Step_2_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Step_2_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Step_2_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Step_2_Green(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Step_2_Blue(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.blue);
				}

				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Step_1_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Step_1_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Step_1_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Step_1_Green(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Step_1_Blue(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.blue);
				}

				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Rose_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Rose_Pink(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.pink);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Rose_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Rose_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.white);
				}
			}
			// - Glass : Wine
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine(Tile_Id)) {
				// Plain wine glasses keep their colour through exact id comparison across six
				// colours, mirroring the six Pick_Down__Handheld_To_Tile writes back.
				if		(Tile_Id == _Tile.id.drink.cup.glass_Wine.red_Dark) {
					Set(ref handheld, _Dressing._id.handheld.cup.glass_Wine.red_Dark);
				}
				else if (Tile_Id == _Tile.id.drink.cup.glass_Wine.red) {
					Set(ref handheld, _Dressing._id.handheld.cup.glass_Wine.red);
				}
				else if (Tile_Id == _Tile.id.drink.cup.glass_Wine.orange_B) {
					Set(ref handheld, _Dressing._id.handheld.cup.glass_Wine.orange_B);
				}
				else if (Tile_Id == _Tile.id.drink.cup.glass_Wine.yellow) {
					Set(ref handheld, _Dressing._id.handheld.cup.glass_Wine.yellow);
				}
				else if (Tile_Id == _Tile.id.drink.cup.glass_Wine.green_A) {
					Set(ref handheld, _Dressing._id.handheld.cup.glass_Wine.green_A);
				}
				else if (Tile_Id == _Tile.id.drink.cup.glass_Wine.purple_B) {
					Set(ref handheld, _Dressing._id.handheld.cup.glass_Wine.purple_B);
				}
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine(Tile_Id)) {
				// A wine glass with flowers gives the flower or rose; the glass colour is not part
				// of the handheld id.
				if		(mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Single_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Single_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Single_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Single_Green(Tile_Id)) { 
					Set(ref handheld, _Dressing._id.handheld.flower.single.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Single_Blue(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.blue);
				}

				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Step_2_Yellow(Tile_Id)) { 
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Step_2_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Step_2_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Step_2_Green(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Step_2_Blue(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.blue);
				}

				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Step_1_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Step_1_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Step_1_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Step_1_Green(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Step_1_Blue(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.blue);
				}

				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Rose_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Rose_Pink(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.pink);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Rose_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Rose_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.white);
				}
			}
			// - Glass : Juice
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice(Tile_Id)) {
				// Plain juice glasses keep their colour through exact ids across five colours.
				if		(Tile_Id == _Tile.id.drink.cup.glass_Juice.red) {
					Set(ref handheld, _Dressing._id.handheld.cup.glass_Juice.red);
				}
				else if (Tile_Id == _Tile.id.drink.cup.glass_Juice.orange_B) {
					Set(ref handheld, _Dressing._id.handheld.cup.glass_Juice.orange_B);
				}
				else if (Tile_Id == _Tile.id.drink.cup.glass_Juice.yellow) {
					Set(ref handheld, _Dressing._id.handheld.cup.glass_Juice.yellow);
				}
				else if (Tile_Id == _Tile.id.drink.cup.glass_Juice.green_A) {
					Set(ref handheld, _Dressing._id.handheld.cup.glass_Juice.green_A);
				}
				else if (Tile_Id == _Tile.id.drink.cup.glass_Juice.purple_B) {
					Set(ref handheld, _Dressing._id.handheld.cup.glass_Juice.purple_B);
				}
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine(Tile_Id)) {
				// A juice glass with flowers gives its contents by the same nineteen-step order.
				if		(mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Single_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Single_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Single_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Single_Green(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Single_Blue(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.blue);
				}

				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Step_2_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Step_2_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Step_2_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Step_2_Green(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Step_2_Blue(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.blue);
				}

				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Step_1_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Step_1_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Step_1_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Step_1_Green(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Step_1_Blue(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.blue);
				}

				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Rose_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Rose_Pink(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.pink);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Rose_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Rose_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.white);
				}
			}
			// - Carton
			else if (mag.tile_Sprite._drink.Term_Carton_Rectangle_Milk(Tile_Id)) {
				// Cartons are told apart by drink, milk or lemon tea, and have no combined form in
				// this chain; putting one down picks its side from Direction again.
				Set(ref handheld, _Dressing._id.handheld.carton.rectangle.milk);
			}
			else if (mag.tile_Sprite._drink.Term_Carton_Rectangle_Lemon_Tea(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.carton.rectangle.lemon_Tea);
			}
			// - Bottle : Wine
			else if (mag.tile_Sprite._drink.Term_Bottle(Tile_Id)) {
				// Plain bottles keep their two-tone colour through exact ids; a bottle passing
				// Term_Bottle but none of the five ids leaves handheld at 0.
				if 		(Tile_Id == _Tile.id.drink.bottle.wine.green_B_White) {
					Set(ref handheld, _Dressing._id.handheld.bottle.wine.green_B_White);
				}
				else if (Tile_Id == _Tile.id.drink.bottle.wine.brown_B_Brown_A) {
					Set(ref handheld, _Dressing._id.handheld.bottle.wine.brown_B_Brown_A);
				}
				else if (Tile_Id == _Tile.id.drink.bottle.wine.red_Dark_Brown_B) {
					Set(ref handheld, _Dressing._id.handheld.bottle.wine.red_Dark_Brown_B);
				}
				else if (Tile_Id == _Tile.id.drink.bottle.wine.yellow_Black) {
					Set(ref handheld, _Dressing._id.handheld.bottle.wine.yellow_Black);
				}
				else if (Tile_Id == _Tile.id.drink.bottle.wine.yellow_Black_White) {
					Set(ref handheld, _Dressing._id.handheld.bottle.wine.yellow_Black_White);
				}
			}
			else if (mag.tile_Sprite._drink.Term_Bottle_Combine(Tile_Id)) {
				// A bottle holding flowers gives its contents, tested in the same nineteen-step
				// order as the cups.
				if 		(mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Single_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Single_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.white);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Single_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.red);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Single_Green(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.green);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Single_Blue(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.single.blue);
				}

				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Step_2_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Step_2_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.white);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Step_2_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.red);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Step_2_Green(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.green);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Step_2_Blue(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_2.blue);
				}

				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Step_1_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Step_1_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.white);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Step_1_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.red);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Step_1_Green(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.green);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Step_1_Blue(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.flower.step_1.blue);
				}

				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Rose_Red(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.red);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Rose_Pink(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.pink);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Rose_Yellow(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Rose_White(Tile_Id)) {
					Set(ref handheld, _Dressing._id.handheld.rose.white);
				}
			}
		}

		// Home : Kitchen : Broom
		else if (mag.tile_Sprite._home_Kitchen.Term__Broom(Tile_Id)) {
			// Three kinds of broom are tried in order: one hard, four soft two-tone and nine
			// single-colour. The hard test comes first, so a tile it accepts is never checked
			// against the soft or colour predicates.
			if 		(mag.tile_Sprite._home_Kitchen.Term__Broom__Hard(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.broom.hard.brown_B);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Soft__Brown_B__Brown_B(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.broom.soft.brown_B.brown_B);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Soft__Brown_B__Red(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.broom.soft.brown_B.red);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Soft__Yellow__Brown_B(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.broom.soft.yellow.brown_B);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Soft__Yellow__Black(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.broom.soft.yellow.black);
			}

			else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Color__Red(Tile_Id)) {
				// Every broom handheld id written here has its own right and left tile in
				// Pick_Down__Handheld_To_Tile, so the broom's side is not carried in the handheld
				// id.
				Set(ref handheld, _Dressing._id.handheld.broom._color.red);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Color__Orange(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.broom._color.orange);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Color__Yellow(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.broom._color.yellow);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Color__Green(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.broom._color.green);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Color__Blue(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.broom._color.blue);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Color__Purple(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.broom._color.purple);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Color__Pink(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.broom._color.pink);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Color__Black(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.broom._color.black);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Color__White(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.broom._color.white);
			}
		}
		// Umberlla
		else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Close(Tile_Id) ||
				 mag.tile_Sprite._home_Entrance.Term__Umberlla__Rack__Combine(Tile_Id)) {
			// Closed umbrellas and racks holding one share this branch, so taking an umbrella from
			// a rack gives the closed handheld of its colour. Fifteen colour predicates are tried;
			// the open branch below uses the same predicates and differs only in the handheld node
			// it writes.
			if 		(mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Red(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.close.red);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Orange_A(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.close.orange_A);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Orange_B(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.close.orange_B);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Yellow(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.close.yellow);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Green_A(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.close.green_A);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Green_B(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.close.green_B);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Greenblue(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.close.greenblue);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Blue_A(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.close.blue_A);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Blue_B(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.close.blue_B);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Purple_B(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.close.purple_B);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Pink_A(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.close.pink_A);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Brown_A(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.close.brown_A);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Brown_B(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.close.brown_B);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Black(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.close.black);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__White(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.close.white);
			}
		}
		else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Open(Tile_Id)) {
			// Reached only when the tile is neither a closed umbrella nor a rack combination, so
			// an open umbrella's colour maps into umberlla.open.
			if 		(mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Red(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.open.red);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Orange_A(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.open.orange_A);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Orange_B(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.open.orange_B);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Yellow(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.open.yellow);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Green_A(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.open.green_A);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Green_B(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.open.green_B);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Greenblue(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.open.greenblue);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Blue_A(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.open.blue_A);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Blue_B(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.open.blue_B);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Purple_B(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.open.purple_B);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Pink_A(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.open.pink_A);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Brown_A(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.open.brown_A);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Brown_B(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.open.brown_B);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Black(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.open.black);
			}
			else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__White(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.umberlla.open.white);
			}
		}
		// Watering Can
		else if (mag.tile_Sprite._home_Garden.Term__Watering_Can(Tile_Id)) {
			// Each of the seven colours has a right tile and a left tile compared by exact id;
			// both give the same handheld, and the side is chosen again by Direction when the can
			// is put down.
			if 		(Tile_Id == _Tile.id.home.garden.watering_Can.red.right ||
					 Tile_Id == _Tile.id.home.garden.hide.watering_Can.red.left) {
				Set(ref handheld, _Dressing._id.handheld.watering_Can.red);
			}
			else if (Tile_Id == _Tile.id.home.garden.watering_Can.orange_A.right ||
					 Tile_Id == _Tile.id.home.garden.hide.watering_Can.orange_A.left) {
				Set(ref handheld, _Dressing._id.handheld.watering_Can.orange_A);
			}
			else if (Tile_Id == _Tile.id.home.garden.watering_Can.yellow.right ||
					 Tile_Id == _Tile.id.home.garden.hide.watering_Can.yellow.left) {
				Set(ref handheld, _Dressing._id.handheld.watering_Can.yellow);
			}
			else if (Tile_Id == _Tile.id.home.garden.watering_Can.green_A.right ||
					 Tile_Id == _Tile.id.home.garden.hide.watering_Can.green_A.left) {
				Set(ref handheld, _Dressing._id.handheld.watering_Can.green_A);
			}
			else if (Tile_Id == _Tile.id.home.garden.watering_Can.blue_A.right  ||
					 Tile_Id == _Tile.id.home.garden.hide.watering_Can.blue_A.left) {
				Set(ref handheld, _Dressing._id.handheld.watering_Can.blue_A);
			}
			else if (Tile_Id == _Tile.id.home.garden.watering_Can.purple_B.right ||
					 Tile_Id == _Tile.id.home.garden.hide.watering_Can.purple_B.left) {
				Set(ref handheld, _Dressing._id.handheld.watering_Can.purple_B);
			}
			else if (Tile_Id == _Tile.id.home.garden.watering_Can.pink_A.right ||
					 Tile_Id == _Tile.id.home.garden.hide.watering_Can.pink_A.left) {
				Set(ref handheld, _Dressing._id.handheld.watering_Can.pink_A);
			}
		}
		// Shop : Toy
		// - Whistle
		else if (mag.tile_Sprite._shop_Toy.Term__Whistle(Tile_Id)) {
			// Twelve whistle colours are read by predicate; whatever tiles a predicate accepts map
			// to one handheld id, and the side is chosen again from Direction on pick-down.
			if 		(mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Grey(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.whistle.grey);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Red(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.whistle.red);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Orange_A(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.whistle.orange_A);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Orange_B(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.whistle.orange_B);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Yellow(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.whistle.yellow);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Green_A(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.whistle.green_A);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Green_B(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.whistle.green_B);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Blue_A(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.whistle.blue_A);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Blue_B(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.whistle.blue_B);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Purple(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.whistle.purple);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Pink(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.whistle.pink);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Black(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.whistle.black);
			}
		}
		// - Bottle : Bubble
		else if (mag.tile_Sprite._shop_Toy.Term_Bottle_Bubble(Tile_Id)) {
			// Bubble bottles are matched by exact id over six variants, the first of which is the
			// _color one; none of them has a side.
			if 		(Tile_Id == _Tile.id.shop.toy.bottle_Bubble._color) {
				Set(ref handheld, _Dressing._id.handheld.bottle_Bubble._color);
			}
			else if (Tile_Id == _Tile.id.shop.toy.bottle_Bubble.yellow) {
				Set(ref handheld, _Dressing._id.handheld.bottle_Bubble.yellow);
			}
			else if (Tile_Id == _Tile.id.shop.toy.bottle_Bubble.green) {
				Set(ref handheld, _Dressing._id.handheld.bottle_Bubble.green);
			}
			else if (Tile_Id == _Tile.id.shop.toy.bottle_Bubble.blue) {
				Set(ref handheld, _Dressing._id.handheld.bottle_Bubble.blue);
			}
			else if (Tile_Id == _Tile.id.shop.toy.bottle_Bubble.pink) {
				Set(ref handheld, _Dressing._id.handheld.bottle_Bubble.pink);
			}
			else if (Tile_Id == _Tile.id.shop.toy.bottle_Bubble.white) {
				Set(ref handheld, _Dressing._id.handheld.bottle_Bubble.white);
			}
		}
		// - Light Saber
		else if (mag.tile_Sprite._shop_Toy.Term_Light_Saber(Tile_Id)) {
			// Seven light saber colours are matched by exact id; they have no side, so
			// Pick_Down__Handheld_To_Tile writes the same tile back without looking at Direction.
			if 		(Tile_Id == _Tile.id.shop.toy.light_Saber.red) {
				Set(ref handheld, _Dressing._id.handheld.light_Saber.red);
			}
			else if (Tile_Id == _Tile.id.shop.toy.light_Saber.yellow) {
				Set(ref handheld, _Dressing._id.handheld.light_Saber.yellow);
			}
			else if (Tile_Id == _Tile.id.shop.toy.light_Saber.green) {
				Set(ref handheld, _Dressing._id.handheld.light_Saber.green);
			}
			else if (Tile_Id == _Tile.id.shop.toy.light_Saber.blue) {
				Set(ref handheld, _Dressing._id.handheld.light_Saber.blue);
			}
			else if (Tile_Id == _Tile.id.shop.toy.light_Saber.purple) {
				Set(ref handheld, _Dressing._id.handheld.light_Saber.purple);
			}
			else if (Tile_Id == _Tile.id.shop.toy.light_Saber.pink) {
				Set(ref handheld, _Dressing._id.handheld.light_Saber.pink);
			}
			else if (Tile_Id == _Tile.id.shop.toy.light_Saber.white) {
				Set(ref handheld, _Dressing._id.handheld.light_Saber.white);
			}
		}
		// - Laser Gun
		else if (mag.tile_Sprite._shop_Toy.Term_Laser_Gun(Tile_Id)) {
			// Seven laser gun colours follow the light saber pattern: exact ids in, one tile per
			// colour back out.
			if 		(Tile_Id == _Tile.id.shop.toy.laser_Gun.red) {
				Set(ref handheld, _Dressing._id.handheld.laser_Gun.red);
			}
			else if (Tile_Id == _Tile.id.shop.toy.laser_Gun.yellow) {
				Set(ref handheld, _Dressing._id.handheld.laser_Gun.yellow);
			}
			else if (Tile_Id == _Tile.id.shop.toy.laser_Gun.green) {
				Set(ref handheld, _Dressing._id.handheld.laser_Gun.green);
			}
			else if (Tile_Id == _Tile.id.shop.toy.laser_Gun.blue) {
				Set(ref handheld, _Dressing._id.handheld.laser_Gun.blue);
			}
			else if (Tile_Id == _Tile.id.shop.toy.laser_Gun.purple) {
				Set(ref handheld, _Dressing._id.handheld.laser_Gun.purple);
			}
			else if (Tile_Id == _Tile.id.shop.toy.laser_Gun.pink) {
				Set(ref handheld, _Dressing._id.handheld.laser_Gun.pink);
			}
			else if (Tile_Id == _Tile.id.shop.toy.laser_Gun.white) {
				Set(ref handheld, _Dressing._id.handheld.laser_Gun.white);
			}
		}
		// Stage
		else if (mag.tile_Sprite._stage.Term_Trumpet(Tile_Id) || 
				 mag.tile_Sprite._stage.Term_Trumpet_Stand_Joint(Tile_Id)) {
			// Loose trumpets and trumpets on a stand share this branch, so lifting a trumpet from
			// a stand gives the trumpet while Pick_Up__Tile__Change gives the bare stand.
			// Seventeen colour predicates are tried in order and the first match wins.
			if 		(mag.tile_Sprite._stage.Term_Trumpet_Color__Golden(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.trumpet.golden);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Silver(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.trumpet.silver);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Green_Light(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.trumpet.green_Light);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Blue_Light(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.trumpet.blue_Light);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Red(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.trumpet.red);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Orange_B(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.trumpet.orange_B);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Green_A(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.trumpet.green_A);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Blue_A(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.trumpet.blue_A);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Purple_B(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.trumpet.purple_B);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Pink_A(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.trumpet.pink_A);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Black(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.trumpet.black);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Yellow__White(Tile_Id)) {
				// The six two-tone trumpets follow the eleven single colours; each has matching
				// right and left tiles and a matching slot on each stand shape in the pick-down
				// methods.
				Set(ref handheld, _Dressing._id.handheld.trumpet.yellow__White);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Yellow__Orange_B(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.trumpet.yellow__Orange_B);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Yellow__Green_Light(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.trumpet.yellow__Green_Light);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Blue_Light__Blue_A(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.trumpet.blue_Light__Blue_A);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Pink_A__Red(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.trumpet.pink_A__Red);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Black__Red(Tile_Id)) {
				Set(ref handheld, _Dressing._id.handheld.trumpet.black__Red);
			}
		}
		// handheld is still 0 when no family or colour matched.
		return handheld;
	}
	// ======================== Pick-Up : Tile : Handheld ========================

	// ======================== Pick-Down : Handheld : Tile ======================
	public void Pick_Down__Handheld_To_Tile (ref int Tile_Id, int Handheld_Id, int Direction) {
		// Writes into Tile_Id the free-standing tile for a held item. Tile_Id is only overwritten
		// when a branch matches, so an unknown Handheld_Id, or a sided item with a Direction other
		// than right or left, leaves the caller's value as it was. Families are tested through
		// mag.dressing.handheld.term and members are compared by exact id. Sided items go through
		// Pick_Down__Handheld_To_Tile__Direction; the rest ignore Direction. Example:
		// umberlla.close.red with Direction equal to MyBehaviour.left gives
		// hide.umberlla.close.left.red.
		if (mag.dressing.handheld.term.Flower(Handheld_Id)) {

			// Every flower is put down as a loose nature flower of the same stage and colour,
			// whatever it was picked up from; returning it into a pot or cup goes through
			// Pick_Down__Change__Handheld_To_Tile instead. The colour order differs from the
			// pick-up chain, which does not matter because each test is an exact match.
			if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
				Set(ref Tile_Id, _Tile.id.nature._object.flower.single.yellow);
			}
			else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
				Set(ref Tile_Id, _Tile.id.nature._object.flower.single.red);
			}
			else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
				Set(ref Tile_Id, _Tile.id.nature._object.flower.single.green);
			}
			else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
				Set(ref Tile_Id, _Tile.id.nature._object.flower.single.blue);
			}
			else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
				Set(ref Tile_Id, _Tile.id.nature._object.flower.single.white);
			}

			else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
				Set(ref Tile_Id, _Tile.id.nature._object.flower.step_2.yellow);
			}
			else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
				Set(ref Tile_Id, _Tile.id.nature._object.flower.step_2.red);
			}
			else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
				Set(ref Tile_Id, _Tile.id.nature._object.flower.step_2.green);
			}
			else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
				Set(ref Tile_Id, _Tile.id.nature._object.flower.step_2.blue);
			}
			else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
				Set(ref Tile_Id, _Tile.id.nature._object.flower.step_2.white);
			}

			else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
				Set(ref Tile_Id, _Tile.id.nature._object.flower.step_1.yellow);
			}
			else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
				Set(ref Tile_Id, _Tile.id.nature._object.flower.step_1.red);
			}
			else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
				Set(ref Tile_Id, _Tile.id.nature._object.flower.step_1.green);
			}
			else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
				Set(ref Tile_Id, _Tile.id.nature._object.flower.step_1.blue);
			}
			else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
				Set(ref Tile_Id, _Tile.id.nature._object.flower.step_1.white);
			}
		}

		// Rose
		else if (mag.dressing.handheld.term.Rose(Handheld_Id)) {
			// Roses come back as loose nature roses of the same colour, one of four.
			if 		(Handheld_Id == _Dressing._id.handheld.rose.red) {
				Set(ref Tile_Id, _Tile.id.nature._object.rose.red);
			}
			else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
				Set(ref Tile_Id, _Tile.id.nature._object.rose.pink);
			}
			else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
				Set(ref Tile_Id, _Tile.id.nature._object.rose.yellow);
			}
			else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
				Set(ref Tile_Id, _Tile.id.nature._object.rose.white);
			}
		}

		// Village : Torch
		else if (mag.dressing.handheld.term.Torch(Handheld_Id)) { 
			// Each of the five torch colours is put down as the front variant of that colour,
			// whichever torch tile it was lifted from.
			if 		(Handheld_Id == _Dressing._id.handheld.torch.yellow) {
				Set(ref Tile_Id, _Tile.id.village.torch.yellow.front);
			}
			else if (Handheld_Id == _Dressing._id.handheld.torch.red) {
				Set(ref Tile_Id, _Tile.id.village.torch.red.front);
			}
			else if (Handheld_Id == _Dressing._id.handheld.torch.green) {
				Set(ref Tile_Id, _Tile.id.village.torch.green.front);
			}
			else if (Handheld_Id == _Dressing._id.handheld.torch.blue) {
				Set(ref Tile_Id, _Tile.id.village.torch.blue.front);
			}
			else if (Handheld_Id == _Dressing._id.handheld.torch.purple) {
				Set(ref Tile_Id, _Tile.id.village.torch.purple.front);
			}
		}

		// Drink : Cup
		else if (mag.dressing.handheld.term.Drink(Handheld_Id)) {
			// - Mug
			if (Handheld_Id == _Dressing._id.handheld.cup.mug.white) {
				// A plain mug is the first sided drink: MyBehaviour.right selects
				// cup.mug.white.right and MyBehaviour.left selects the hide-branch left mug.
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					  _Tile.id.drink.cup.mug.white.right, 
					_Tile.id.drink.hide.cup.mug.white.left);
			}
			// - Tea
			else if (Handheld_Id == _Dressing._id.handheld.cup.tea.white) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					  _Tile.id.drink.cup.tea.white.right, 
					_Tile.id.drink.hide.cup.tea.white.left);
			}
			// - Eastern
			else if (Handheld_Id == _Dressing._id.handheld.cup.eastern) {
				// Eastern cups have no side, so Direction is not consulted.
				Set(ref Tile_Id, _Tile.id.drink.cup.eastern.standard);
			}
			// - Glass : Long
			else if (mag.dressing.handheld.term.Cup_Glass__Long(Handheld_Id)) {
				// Long glasses, wine glasses and juice glasses have one tile per colour and no
				// side, so each colour maps straight back by exact comparison and Direction is
				// ignored.
				if		(Handheld_Id == _Dressing._id.handheld.cup.glass_Long.blue_A) {
					Set(ref Tile_Id, _Tile.id.drink.cup.glass_Long.blue_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Long.white) {
					Set(ref Tile_Id, _Tile.id.drink.cup.glass_Long.white);
				}
				else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Long.brown_B) {
					Set(ref Tile_Id, _Tile.id.drink.cup.glass_Long.brown_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Long.red) {
					Set(ref Tile_Id, _Tile.id.drink.cup.glass_Long.red);
				}
				else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Long.orange_B) {
					Set(ref Tile_Id, _Tile.id.drink.cup.glass_Long.orange_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Long.yellow) {
					Set(ref Tile_Id, _Tile.id.drink.cup.glass_Long.yellow);
				}
				else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Long.green_A) {
					Set(ref Tile_Id, _Tile.id.drink.cup.glass_Long.green_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Long.purple_B) {
					Set(ref Tile_Id, _Tile.id.drink.cup.glass_Long.purple_B);
				}
			}
			// - Beer
			else if (Handheld_Id == _Dressing._id.handheld.cup.beer) {
				// Both beer mug sides share one handheld id, so Direction alone decides which beer
				// tile is written.
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					  _Tile.id.drink.cup.beer.right, 
					_Tile.id.drink.hide.cup.beer.left);
			}
			// - Glass : Wine
			else if (mag.dressing.handheld.term.Cup_Glass__Wine(Handheld_Id)) {
				// Six wine glass colours map back to the plain glass of the same colour.
				if 		(Handheld_Id == _Dressing._id.handheld.cup.glass_Wine.red_Dark) {
					Set(ref Tile_Id, _Tile.id.drink.cup.glass_Wine.red_Dark);
				}
				else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Wine.red) {
					Set(ref Tile_Id, _Tile.id.drink.cup.glass_Wine.red);
				}
				else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Wine.orange_B) {
					Set(ref Tile_Id, _Tile.id.drink.cup.glass_Wine.orange_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Wine.yellow) {
					Set(ref Tile_Id, _Tile.id.drink.cup.glass_Wine.yellow);
				}
				else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Wine.green_A) {
					Set(ref Tile_Id, _Tile.id.drink.cup.glass_Wine.green_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Wine.purple_B) {
					Set(ref Tile_Id, _Tile.id.drink.cup.glass_Wine.purple_B);
				}
			}
			// - Glass : Juice
			else if (mag.dressing.handheld.term.Cup_Glass__Juice(Handheld_Id)) {
				// Five juice glass colours map back to the plain juice glass of the same colour.
				if 		(Handheld_Id == _Dressing._id.handheld.cup.glass_Juice.red) {
					Set(ref Tile_Id, _Tile.id.drink.cup.glass_Juice.red);
				}
				else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Juice.orange_B) {
					Set(ref Tile_Id, _Tile.id.drink.cup.glass_Juice.orange_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Juice.yellow) {
					Set(ref Tile_Id, _Tile.id.drink.cup.glass_Juice.yellow);
				}
				else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Juice.green_A) {
					Set(ref Tile_Id, _Tile.id.drink.cup.glass_Juice.green_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Juice.purple_B) {
					Set(ref Tile_Id, _Tile.id.drink.cup.glass_Juice.purple_B);
				}
			}
			// - Carton
			else if (Handheld_Id == _Dressing._id.handheld.carton.rectangle.milk) {
				// Cartons are sided: the helper takes the right id before the left id, and for
				// both cartons the right id comes from the hide branch while the left id does not.
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					_Tile.id.drink.hide.carton.rectangle.milk.right, 
					  _Tile.id.drink.carton.rectangle.milk.left);
			}
			else if (Handheld_Id == _Dressing._id.handheld.carton.rectangle.lemon_Tea) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					_Tile.id.drink.hide.carton.rectangle.lemon_Tea.right, 
					  _Tile.id.drink.carton.rectangle.lemon_Tea.left);
			}
			// - Bottle : Wine
			else if (Handheld_Id == _Dressing._id.handheld.bottle.wine.green_B_White) {
				// Wine bottles are compared directly against all five handheld ids without a
				// sub-family test and have no side.
				Set(ref Tile_Id, _Tile.id.drink.bottle.wine.green_B_White);
			}
			else if (Handheld_Id == _Dressing._id.handheld.bottle.wine.brown_B_Brown_A) {
				Set(ref Tile_Id, _Tile.id.drink.bottle.wine.brown_B_Brown_A);
			}
			else if (Handheld_Id == _Dressing._id.handheld.bottle.wine.red_Dark_Brown_B) {
				Set(ref Tile_Id, _Tile.id.drink.bottle.wine.red_Dark_Brown_B);
			}
			else if (Handheld_Id == _Dressing._id.handheld.bottle.wine.yellow_Black) {
				Set(ref Tile_Id, _Tile.id.drink.bottle.wine.yellow_Black);
			}
			else if (Handheld_Id == _Dressing._id.handheld.bottle.wine.yellow_Black_White) {
				Set(ref Tile_Id, _Tile.id.drink.bottle.wine.yellow_Black_White);
			}
		}

		// Home : Kitchen : Broom
		else if (mag.dressing.handheld.term.Broom(Handheld_Id)) {
			// Hard
			if (Handheld_Id == _Dressing._id.handheld.broom.hard.brown_B) {
				// All fourteen broom handhelds are sided; right tiles sit under broom.right and
				// left tiles under hide.broom.left, with the same hard, soft or colour path
				// beneath.
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.home.kitchen.broom.right.hard.brown_B, 
					 _Tile.id.home.kitchen.hide.broom.left.hard.brown_B);
			}
			// Soft : Brown_B
			else if (Handheld_Id == _Dressing._id.handheld.broom.soft.brown_B.brown_B) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.home.kitchen.broom.right.soft.brown_B.brown_B, 
					 _Tile.id.home.kitchen.hide.broom.left.soft.brown_B.brown_B);
			}
			else if (Handheld_Id == _Dressing._id.handheld.broom.soft.brown_B.red) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.home.kitchen.broom.right.soft.brown_B.red, 
					 _Tile.id.home.kitchen.hide.broom.left.soft.brown_B.red);
			}
			// Soft : Yellow
			else if (Handheld_Id == _Dressing._id.handheld.broom.soft.yellow.brown_B) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.home.kitchen.broom.right.soft.yellow.brown_B, 
					 _Tile.id.home.kitchen.hide.broom.left.soft.yellow.brown_B);
			}
			else if (Handheld_Id == _Dressing._id.handheld.broom.soft.yellow.black) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.home.kitchen.broom.right.soft.yellow.black, 
					 _Tile.id.home.kitchen.hide.broom.left.soft.yellow.black);
			}
			// Color
			else if (Handheld_Id == _Dressing._id.handheld.broom._color.red) {
				// The nine single-colour brooms follow the same right and left pattern as the hard
				// and soft brooms.
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.home.kitchen.broom.right._color.red, 
					 _Tile.id.home.kitchen.hide.broom.left._color.red);
			}
			else if (Handheld_Id == _Dressing._id.handheld.broom._color.orange) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.home.kitchen.broom.right._color.orange, 
					 _Tile.id.home.kitchen.hide.broom.left._color.orange);
			}
			else if (Handheld_Id == _Dressing._id.handheld.broom._color.yellow) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.home.kitchen.broom.right._color.yellow, 
					 _Tile.id.home.kitchen.hide.broom.left._color.yellow);
			}
			else if (Handheld_Id == _Dressing._id.handheld.broom._color.green) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.home.kitchen.broom.right._color.green, 
					 _Tile.id.home.kitchen.hide.broom.left._color.green);
			}
			else if (Handheld_Id == _Dressing._id.handheld.broom._color.blue) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.home.kitchen.broom.right._color.blue, 
					 _Tile.id.home.kitchen.hide.broom.left._color.blue);
			}
			else if (Handheld_Id == _Dressing._id.handheld.broom._color.purple) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.home.kitchen.broom.right._color.purple, 
					 _Tile.id.home.kitchen.hide.broom.left._color.purple);
			}
			else if (Handheld_Id == _Dressing._id.handheld.broom._color.pink) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.home.kitchen.broom.right._color.pink, 
					 _Tile.id.home.kitchen.hide.broom.left._color.pink);
			}
			else if (Handheld_Id == _Dressing._id.handheld.broom._color.black) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.home.kitchen.broom.right._color.black, 
					 _Tile.id.home.kitchen.hide.broom.left._color.black);
			}
			else if (Handheld_Id == _Dressing._id.handheld.broom._color.white) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.home.kitchen.broom.right._color.white, 
					 _Tile.id.home.kitchen.hide.broom.left._color.white);
			}
		}

		// Umberlla
		else if (mag.dressing.handheld.term.Umberlla(Handheld_Id)) {
			// Close
			if (mag.dressing.handheld.term.Umberlla__Close(Handheld_Id)) {
				// Closed umbrellas are checked before open ones; fifteen colours, each handed to
				// the Direction helper with its right tile and its hide-branch left tile.
				if (Handheld_Id == _Dressing._id.handheld.umberlla.close.red) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.close.right.red,
						 _Tile.id.home.entrance.hide.umberlla.close.left.red);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.orange_A) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.close.right.orange_A,
						 _Tile.id.home.entrance.hide.umberlla.close.left.orange_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.orange_B) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.close.right.orange_B,
						 _Tile.id.home.entrance.hide.umberlla.close.left.orange_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.yellow) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.close.right.yellow,
						 _Tile.id.home.entrance.hide.umberlla.close.left.yellow);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.green_A) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.close.right.green_A,
						 _Tile.id.home.entrance.hide.umberlla.close.left.green_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.green_B) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.close.right.green_B,
						 _Tile.id.home.entrance.hide.umberlla.close.left.green_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.greenblue) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.close.right.greenblue,
						 _Tile.id.home.entrance.hide.umberlla.close.left.greenblue);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.blue_A) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.close.right.blue_A,
						 _Tile.id.home.entrance.hide.umberlla.close.left.blue_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.blue_B) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.close.right.blue_B,
						 _Tile.id.home.entrance.hide.umberlla.close.left.blue_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.purple_B) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.close.right.purple_B,
						 _Tile.id.home.entrance.hide.umberlla.close.left.purple_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.pink_A) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.close.right.pink_A,
						 _Tile.id.home.entrance.hide.umberlla.close.left.pink_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.brown_A) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.close.right.brown_A,
						 _Tile.id.home.entrance.hide.umberlla.close.left.brown_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.brown_B) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.close.right.brown_B,
						 _Tile.id.home.entrance.hide.umberlla.close.left.brown_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.black) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.close.right.black,
						 _Tile.id.home.entrance.hide.umberlla.close.left.black);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.white) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.close.right.white,
						 _Tile.id.home.entrance.hide.umberlla.close.left.white);
				}
			}
			// Open
			else if (mag.dressing.handheld.term.Umberlla__Open(Handheld_Id)) {
				// Open umbrellas repeat the fifteen colours under umberlla.open; a handheld
				// passing Umberlla but neither the close nor the open test leaves Tile_Id
				// unchanged.
				if (Handheld_Id == _Dressing._id.handheld.umberlla.open.red) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.open.right.red,
						 _Tile.id.home.entrance.hide.umberlla.open.left.red);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.orange_A) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.open.right.orange_A,
						 _Tile.id.home.entrance.hide.umberlla.open.left.orange_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.orange_B) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.open.right.orange_B,
						 _Tile.id.home.entrance.hide.umberlla.open.left.orange_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.yellow) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.open.right.yellow,
						 _Tile.id.home.entrance.hide.umberlla.open.left.yellow);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.green_A) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.open.right.green_A,
						 _Tile.id.home.entrance.hide.umberlla.open.left.green_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.green_B) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.open.right.green_B,
						 _Tile.id.home.entrance.hide.umberlla.open.left.green_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.greenblue) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.open.right.greenblue,
						 _Tile.id.home.entrance.hide.umberlla.open.left.greenblue);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.blue_A) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.open.right.blue_A,
						 _Tile.id.home.entrance.hide.umberlla.open.left.blue_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.blue_B) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.open.right.blue_B,
						 _Tile.id.home.entrance.hide.umberlla.open.left.blue_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.purple_B) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.open.right.purple_B,
						 _Tile.id.home.entrance.hide.umberlla.open.left.purple_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.pink_A) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.open.right.pink_A,
						 _Tile.id.home.entrance.hide.umberlla.open.left.pink_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.brown_A) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.open.right.brown_A,
						 _Tile.id.home.entrance.hide.umberlla.open.left.brown_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.brown_B) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.open.right.brown_B,
						 _Tile.id.home.entrance.hide.umberlla.open.left.brown_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.black) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
						   _Tile.id.home.entrance.umberlla.open.right.black,
						 _Tile.id.home.entrance.hide.umberlla.open.left.black);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.white) {
					Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction,  
						   _Tile.id.home.entrance.umberlla.open.right.white,
						 _Tile.id.home.entrance.hide.umberlla.open.left.white);
				}
			}
		}

		// Watering Can
		else if (mag.dressing.handheld.term.Watering_Can(Handheld_Id)) {
			// Seven watering can colours, each with a right tile and a hide-branch left tile, the
			// same pairs the pick-up chain compares.
			if 		(Handheld_Id == _Dressing._id.handheld.watering_Can.red) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.home.garden.watering_Can.red.right,
					 _Tile.id.home.garden.hide.watering_Can.red.left);
			}
			else if (Handheld_Id == _Dressing._id.handheld.watering_Can.orange_A) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.home.garden.watering_Can.orange_A.right,
					 _Tile.id.home.garden.hide.watering_Can.orange_A.left);
			}
			else if (Handheld_Id == _Dressing._id.handheld.watering_Can.yellow) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.home.garden.watering_Can.yellow.right,
					 _Tile.id.home.garden.hide.watering_Can.yellow.left);
			}
			else if (Handheld_Id == _Dressing._id.handheld.watering_Can.green_A) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.home.garden.watering_Can.green_A.right,
					 _Tile.id.home.garden.hide.watering_Can.green_A.left);
			}
			else if (Handheld_Id == _Dressing._id.handheld.watering_Can.blue_A) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.home.garden.watering_Can.blue_A.right,
					 _Tile.id.home.garden.hide.watering_Can.blue_A.left);
			}
			else if (Handheld_Id == _Dressing._id.handheld.watering_Can.purple_B) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.home.garden.watering_Can.purple_B.right,
					 _Tile.id.home.garden.hide.watering_Can.purple_B.left);
			}
			else if (Handheld_Id == _Dressing._id.handheld.watering_Can.pink_A) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.home.garden.watering_Can.pink_A.right,
					 _Tile.id.home.garden.hide.watering_Can.pink_A.left);
			}
		}

		// Shop : Toy
		// - Whistle
		else if (mag.dressing.handheld.term.Whistle(Handheld_Id)) { 
			if 		(Handheld_Id == _Dressing._id.handheld.whistle.grey) {
				// Twelve whistle colours, each put down by Direction with its right tile and a
				// hide-branch left tile.
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.shop.toy.whistle.right.grey,
					 _Tile.id.shop.toy.hide.whistle.left.grey);
			}
			else if (Handheld_Id == _Dressing._id.handheld.whistle.red) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.shop.toy.whistle.right.red,
					 _Tile.id.shop.toy.hide.whistle.left.red);
			}
			else if (Handheld_Id == _Dressing._id.handheld.whistle.orange_A) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.shop.toy.whistle.right.orange_A,
					 _Tile.id.shop.toy.hide.whistle.left.orange_A);
			}
			else if (Handheld_Id == _Dressing._id.handheld.whistle.orange_B) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.shop.toy.whistle.right.orange_B,
					 _Tile.id.shop.toy.hide.whistle.left.orange_B);
			}
			else if (Handheld_Id == _Dressing._id.handheld.whistle.yellow) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.shop.toy.whistle.right.yellow,
					 _Tile.id.shop.toy.hide.whistle.left.yellow);
			}
			else if (Handheld_Id == _Dressing._id.handheld.whistle.green_A) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.shop.toy.whistle.right.green_A,
					 _Tile.id.shop.toy.hide.whistle.left.green_A);
			}
			else if (Handheld_Id == _Dressing._id.handheld.whistle.green_B) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.shop.toy.whistle.right.green_B,
					 _Tile.id.shop.toy.hide.whistle.left.green_B);
			}
			else if (Handheld_Id == _Dressing._id.handheld.whistle.blue_A) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.shop.toy.whistle.right.blue_A,
					 _Tile.id.shop.toy.hide.whistle.left.blue_A);
			}
			else if (Handheld_Id == _Dressing._id.handheld.whistle.blue_B) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.shop.toy.whistle.right.blue_B,
					 _Tile.id.shop.toy.hide.whistle.left.blue_B);
			}
			else if (Handheld_Id == _Dressing._id.handheld.whistle.purple) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.shop.toy.whistle.right.purple,
					 _Tile.id.shop.toy.hide.whistle.left.purple);
			}
			else if (Handheld_Id == _Dressing._id.handheld.whistle.pink) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.shop.toy.whistle.right.pink,
					 _Tile.id.shop.toy.hide.whistle.left.pink);
			}
			else if (Handheld_Id == _Dressing._id.handheld.whistle.black) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.shop.toy.whistle.right.black,
					 _Tile.id.shop.toy.hide.whistle.left.black);
			}
		}
		// - Bottle : Bubble
		else if (mag.dressing.handheld.term.Bottle_Bubble(Handheld_Id)) {
			// Bubble bottles have one tile per colour and are written without consulting
			// Direction.
			if 		(Handheld_Id == _Dressing._id.handheld.bottle_Bubble._color) {
				Set(ref Tile_Id, _Tile.id.shop.toy.bottle_Bubble._color);
			}
			else if (Handheld_Id == _Dressing._id.handheld.bottle_Bubble.yellow) {
				Set(ref Tile_Id, _Tile.id.shop.toy.bottle_Bubble.yellow);
			}
			else if (Handheld_Id == _Dressing._id.handheld.bottle_Bubble.green) {
				Set(ref Tile_Id, _Tile.id.shop.toy.bottle_Bubble.green);
			}
			else if (Handheld_Id == _Dressing._id.handheld.bottle_Bubble.blue) {
				Set(ref Tile_Id, _Tile.id.shop.toy.bottle_Bubble.blue);
			}
			else if (Handheld_Id == _Dressing._id.handheld.bottle_Bubble.pink) {
				Set(ref Tile_Id, _Tile.id.shop.toy.bottle_Bubble.pink);
			}
			else if (Handheld_Id == _Dressing._id.handheld.bottle_Bubble.white) {
				Set(ref Tile_Id, _Tile.id.shop.toy.bottle_Bubble.white);
			}
		}

		// Stage
		else if (mag.dressing.handheld.term.Trumpet(Handheld_Id)) { 
			// Seventeen trumpet colours are put down by Direction; placing one onto a stand goes
			// through Pick_Down__Change__Handheld_To_Tile instead.
			if 		(Handheld_Id == _Dressing._id.handheld.trumpet.golden) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.stage.trumpet.right.golden,
					 _Tile.id.stage.hide.trumpet.left.golden);
			}
			else if (Handheld_Id == _Dressing._id.handheld.trumpet.silver) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.stage.trumpet.right.silver,
					 _Tile.id.stage.hide.trumpet.left.silver);
			}
			else if (Handheld_Id == _Dressing._id.handheld.trumpet.green_Light) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.stage.trumpet.right.green_Light,
					 _Tile.id.stage.hide.trumpet.left.green_Light);
			}
			else if (Handheld_Id == _Dressing._id.handheld.trumpet.blue_Light) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.stage.trumpet.right.blue_Light,
					 _Tile.id.stage.hide.trumpet.left.blue_Light);
			}
			else if (Handheld_Id == _Dressing._id.handheld.trumpet.red) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.stage.trumpet.right.red,
					 _Tile.id.stage.hide.trumpet.left.red);
			}
			else if (Handheld_Id == _Dressing._id.handheld.trumpet.orange_B) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.stage.trumpet.right.orange_B,
					 _Tile.id.stage.hide.trumpet.left.orange_B);
			}
			else if (Handheld_Id == _Dressing._id.handheld.trumpet.green_A) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.stage.trumpet.right.green_A,
					 _Tile.id.stage.hide.trumpet.left.green_A);
			}
			else if (Handheld_Id == _Dressing._id.handheld.trumpet.blue_A) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.stage.trumpet.right.blue_A,
					 _Tile.id.stage.hide.trumpet.left.blue_A);
			}
			else if (Handheld_Id == _Dressing._id.handheld.trumpet.purple_B) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.stage.trumpet.right.purple_B,
					 _Tile.id.stage.hide.trumpet.left.purple_B);
			}
			else if (Handheld_Id == _Dressing._id.handheld.trumpet.pink_A) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.stage.trumpet.right.pink_A,
					 _Tile.id.stage.hide.trumpet.left.pink_A);
			}
			else if (Handheld_Id == _Dressing._id.handheld.trumpet.black) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.stage.trumpet.right.black,
					 _Tile.id.stage.hide.trumpet.left.black);
			}
			else if (Handheld_Id == _Dressing._id.handheld.trumpet.yellow__White) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.stage.trumpet.right.yellow__White,
					 _Tile.id.stage.hide.trumpet.left.yellow__White);
			}
			else if (Handheld_Id == _Dressing._id.handheld.trumpet.yellow__Orange_B) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.stage.trumpet.right.yellow__Orange_B,
					 _Tile.id.stage.hide.trumpet.left.yellow__Orange_B);
			}
			else if (Handheld_Id == _Dressing._id.handheld.trumpet.yellow__Green_Light) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.stage.trumpet.right.yellow__Green_Light,
					 _Tile.id.stage.hide.trumpet.left.yellow__Green_Light);
			}
			else if (Handheld_Id == _Dressing._id.handheld.trumpet.blue_Light__Blue_A) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.stage.trumpet.right.blue_Light__Blue_A,
					 _Tile.id.stage.hide.trumpet.left.blue_Light__Blue_A);
			}
			else if (Handheld_Id == _Dressing._id.handheld.trumpet.pink_A__Red) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.stage.trumpet.right.pink_A__Red,
					 _Tile.id.stage.hide.trumpet.left.pink_A__Red);
			}
			else if (Handheld_Id == _Dressing._id.handheld.trumpet.black__Red) {
				Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id, Direction, 
					   _Tile.id.stage.trumpet.right.black__Red,
					 _Tile.id.stage.hide.trumpet.left.black__Red);
			}
		}

		// Shop : Toy
		// - Light Saber
		else if (mag.dressing.handheld.term.Light_Saber(Handheld_Id)) {
			// Light sabers have one tile per colour, so Direction is not used.
			if 		(Handheld_Id == _Dressing._id.handheld.light_Saber.red) {
				Set(ref Tile_Id, _Tile.id.shop.toy.light_Saber.red);
			}
			else if (Handheld_Id == _Dressing._id.handheld.light_Saber.yellow) {
				Set(ref Tile_Id, _Tile.id.shop.toy.light_Saber.yellow);
			}
			else if (Handheld_Id == _Dressing._id.handheld.light_Saber.green) {
				Set(ref Tile_Id, _Tile.id.shop.toy.light_Saber.green);
			}
			else if (Handheld_Id == _Dressing._id.handheld.light_Saber.blue) {
				Set(ref Tile_Id, _Tile.id.shop.toy.light_Saber.blue);
			}
			else if (Handheld_Id == _Dressing._id.handheld.light_Saber.purple) {
				Set(ref Tile_Id, _Tile.id.shop.toy.light_Saber.purple);
			}
			else if (Handheld_Id == _Dressing._id.handheld.light_Saber.pink) {
				Set(ref Tile_Id, _Tile.id.shop.toy.light_Saber.pink);
			}
			else if (Handheld_Id == _Dressing._id.handheld.light_Saber.white) {
				Set(ref Tile_Id, _Tile.id.shop.toy.light_Saber.white);
			}
		}
		// - Laser Gun
		else if (mag.dressing.handheld.term.Laser_Gun(Handheld_Id)) {
			// Laser guns have one tile per colour, written without Direction; a handheld passing
			// no family test above leaves Tile_Id as passed in.
			if 		(Handheld_Id == _Dressing._id.handheld.laser_Gun.red) {
				Set(ref Tile_Id, _Tile.id.shop.toy.laser_Gun.red);
			}
			else if (Handheld_Id == _Dressing._id.handheld.laser_Gun.yellow) {
				Set(ref Tile_Id, _Tile.id.shop.toy.laser_Gun.yellow);
			}
			else if (Handheld_Id == _Dressing._id.handheld.laser_Gun.green) {
				Set(ref Tile_Id, _Tile.id.shop.toy.laser_Gun.green);
			}
			else if (Handheld_Id == _Dressing._id.handheld.laser_Gun.blue) {
				Set(ref Tile_Id, _Tile.id.shop.toy.laser_Gun.blue);
			}
			else if (Handheld_Id == _Dressing._id.handheld.laser_Gun.purple) {
				Set(ref Tile_Id, _Tile.id.shop.toy.laser_Gun.purple);
			}
			else if (Handheld_Id == _Dressing._id.handheld.laser_Gun.pink) {
				Set(ref Tile_Id, _Tile.id.shop.toy.laser_Gun.pink);
			}
			else if (Handheld_Id == _Dressing._id.handheld.laser_Gun.white) {
				Set(ref Tile_Id, _Tile.id.shop.toy.laser_Gun.white);
			}
		}
	}

	/// <summary>
	/// Chooses one of two tile ids by Direction: MyBehaviour.right selects Tile_Id_Right,
	/// MyBehaviour.left selects Tile_Id_Left, and any other value calls nothing, so Tile_Id keeps
	/// its incoming value. Every caller in this class passes the right id before the left id.
	/// </summary>
	private void Pick_Down__Handheld_To_Tile__Direction (ref int Tile_Id, int Direction, int Tile_Id_Right, int Tile_Id_Left) {
		// Direction is compared with the two constants only; values outside them fall through both
		// tests.
		if 		(Direction == MyBehaviour.right) {
			Set(ref Tile_Id, Tile_Id_Right);
		}
		else if (Direction == MyBehaviour.left) {
			Set(ref Tile_Id, Tile_Id_Left);
		}
	}
	// ======================== Pick-Down : Handheld : Tile ======================

	// ======================== Pick-Down : Change : Handheld : Tile ======================
	public void Pick_Down__Change__Handheld_To_Tile (ref int Tile_Id, int Origin_Tile_Id, int Handheld_Id) {
		// Nature : Feces
		if (mag.tile_Sprite._nature_Object.Term__Feces(Origin_Tile_Id)) {
			// Combines a held item with the container tile it is dropped onto: Origin_Tile_Id is
			// the tile already on the map and Tile_Id receives the combined tile. The outer chain
			// picks the container family, the middle chain its exact colour or side, and the inner
			// chain, inline or through a helper, the held item. Items a container has no slot for,
			// such as an open umbrella on a rack or a broom on feces, match nothing and leave
			// Tile_Id as passed in. Example: origin potting.red with rose.pink held selects
			// Flowers.rose.pink of the hide.potting.red group.
			if 		(Origin_Tile_Id == _Tile.id.nature._object.feces.brown_B) {
				// The brown_B base is written out inline; it first splits by handheld family
				// through term.Flower and term.Rose, then compares exact ids within that family.
				if		(mag.dressing.handheld.term.Flower(Handheld_Id)) {
					if 		(Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
						// The yellow single flower on brown_B is written under feces._brown_B
						// instead of the hide branch used by the other fourteen flower ids;
						// Pick_Up__Tile_To_Handheld tests that same id in its yellow group, so the
						// round trip stays paired.
						Set(ref Tile_Id, _Tile.id.nature._object.feces._brown_B.flower.single.yellow);
					}
					else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
						Set(ref Tile_Id, _Tile.id.nature._object.hide.feces.brown_B.flower.single.white);
					}
					else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
						Set(ref Tile_Id, _Tile.id.nature._object.hide.feces.brown_B.flower.single.red);
					}
					else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
						Set(ref Tile_Id, _Tile.id.nature._object.hide.feces.brown_B.flower.single.green);
					}
					else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
						Set(ref Tile_Id, _Tile.id.nature._object.hide.feces.brown_B.flower.single.blue);
					}

					else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
						Set(ref Tile_Id, _Tile.id.nature._object.hide.feces.brown_B.flower.step_2.yellow);
					}
					else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
						Set(ref Tile_Id, _Tile.id.nature._object.hide.feces.brown_B.flower.step_2.white);
					}
					else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
						Set(ref Tile_Id, _Tile.id.nature._object.hide.feces.brown_B.flower.step_2.red);
					}
					else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
						Set(ref Tile_Id, _Tile.id.nature._object.hide.feces.brown_B.flower.step_2.green);
					}
					else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
						Set(ref Tile_Id, _Tile.id.nature._object.hide.feces.brown_B.flower.step_2.blue);
					}

					else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
						Set(ref Tile_Id, _Tile.id.nature._object.hide.feces.brown_B.flower.step_1.yellow);
					}
					else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
						Set(ref Tile_Id, _Tile.id.nature._object.hide.feces.brown_B.flower.step_1.white);
					}
					else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
						Set(ref Tile_Id, _Tile.id.nature._object.hide.feces.brown_B.flower.step_1.red);
					}
					else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
						Set(ref Tile_Id, _Tile.id.nature._object.hide.feces.brown_B.flower.step_1.green);
					}
					else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
						Set(ref Tile_Id, _Tile.id.nature._object.hide.feces.brown_B.flower.step_1.blue);
					}
				}
				else if (mag.dressing.handheld.term.Rose(Handheld_Id)) {
					// Four rose colours on brown_B, written under hide.feces.brown_B.rose; a held
					// item that is neither flower nor rose leaves Tile_Id untouched.
					if 		(Handheld_Id == _Dressing._id.handheld.rose.red) {
						Set(ref Tile_Id, _Tile.id.nature._object.hide.feces.brown_B.rose.red);
					}
					else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
						Set(ref Tile_Id, _Tile.id.nature._object.hide.feces.brown_B.rose.pink);
					}
					else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
						Set(ref Tile_Id, _Tile.id.nature._object.hide.feces.brown_B.rose.yellow);
					}
					else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
						Set(ref Tile_Id, _Tile.id.nature._object.hide.feces.brown_B.rose.white);
					}
				}
			}
			else if (Origin_Tile_Id == _Tile.id.nature._object.feces.pink_B) {
				// pink_B feces passes its flowers group to the shared Flowers helper, which covers
				// the same nineteen flower and rose ids as the brown_B chain above.
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id,
					_Tile.id.nature._object.hide.feces.pink_B.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.nature._object.feces.green_A) {
				// green_A feces uses the Flowers helper the same way with its own group.
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.nature._object.hide.feces.green_A.flowers);
			}
		}
		// Home : Entrance : Umberlla
		else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Rack__Empty(Origin_Tile_Id)) {
			// Only empty racks qualify; a rack that already holds an umbrella fails
			// Term__Umberlla__Rack__Empty and matches nothing further down this chain.
			if 		(Origin_Tile_Id == _Tile.id.home.entrance.umberlla.rack.frame.black) {
				// The black frame is written out inline and compares only closed umbrella ids,
				// fifteen colours; its red entry sits under frame._black outside the hide branch,
				// the rest under hide.
				if 		(Handheld_Id == _Dressing._id.handheld.umberlla.close.red) {
					Set(ref Tile_Id, _Tile.id.home.entrance.umberlla.rack.frame._black.umberlla.red);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.orange_A) {
					Set(ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.orange_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.orange_B) {
					Set(ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.orange_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.yellow) {
					Set(ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.yellow);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.green_A) {
					Set(ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.green_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.green_B) {
					Set(ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.green_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.greenblue) {
					Set(ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.greenblue);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.blue_A) {
					Set(ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.blue_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.blue_B) {
					Set(ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.blue_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.purple_B) {
					Set(ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.purple_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.pink_A) {
					Set(ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.pink_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.brown_A) {
					Set(ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.brown_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.brown_B) {
					Set(ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.brown_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.black) {
					Set(ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.black);
				}
				else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.white) {
					Set(ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.white);
				}
			}
			else if (Origin_Tile_Id == _Tile.id.home.entrance.umberlla.rack.frame.grey) {
				// The other five racks pass their umbrella group to the Umbrella helper, which
				// compares the same fifteen closed colours.
				Pick_Down__Change__Handheld_To_Tile__Umberlla(ref Tile_Id, Handheld_Id, 
					_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla);
			}
			else if (Origin_Tile_Id == _Tile.id.home.entrance.umberlla.rack.frame.brown_B_Light) {
				Pick_Down__Change__Handheld_To_Tile__Umberlla(ref Tile_Id, Handheld_Id, 
					_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla);
			}
			else if (Origin_Tile_Id == _Tile.id.home.entrance.umberlla.rack.frame.brown_B_Dark) {
				Pick_Down__Change__Handheld_To_Tile__Umberlla(ref Tile_Id, Handheld_Id, 
					_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla);
			}
			else if (Origin_Tile_Id == _Tile.id.home.entrance.umberlla.rack.bucket.grey_Black) {
				Pick_Down__Change__Handheld_To_Tile__Umberlla(ref Tile_Id, Handheld_Id, 
					_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla);
			}
			else if (Origin_Tile_Id == _Tile.id.home.entrance.umberlla.rack.bucket.black_Yellow) {
				Pick_Down__Change__Handheld_To_Tile__Umberlla(ref Tile_Id, Handheld_Id, 
					_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla);
			}
		}
		// Home : Garden : Potting
		else if (mag.tile_Sprite._home_Garden.Term__Potting__Empty(Origin_Tile_Id)) {
			// Only empty pots qualify. orange_A is written out inline; its yellow single entry
			// sits under potting._orange_A outside hide, the other eighteen under
			// hide.potting.orange_A.
			if 		(Origin_Tile_Id == _Tile.id.home.garden.potting.orange_A) {
				// Unlike the brown_B feces chain, the pot chain skips the family tests and
				// compares the nineteen flower and rose ids directly.
				if 		(Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set(ref Tile_Id, _Tile.id.home.garden.potting._orange_A.flower.single.yellow);
				}
				else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set(ref Tile_Id, _Tile.id.home.garden.hide.potting.orange_A.flower.single.white);
				}
				else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set(ref Tile_Id, _Tile.id.home.garden.hide.potting.orange_A.flower.single.red);
				}
				else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set(ref Tile_Id, _Tile.id.home.garden.hide.potting.orange_A.flower.single.green);
				}
				else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set(ref Tile_Id, _Tile.id.home.garden.hide.potting.orange_A.flower.single.blue);
				}

				else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					Set(ref Tile_Id, _Tile.id.home.garden.hide.potting.orange_A.flower.step_2.yellow);
				}
				else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set(ref Tile_Id, _Tile.id.home.garden.hide.potting.orange_A.flower.step_2.white);
				}
				else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set(ref Tile_Id, _Tile.id.home.garden.hide.potting.orange_A.flower.step_2.red);
				}
				else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set(ref Tile_Id, _Tile.id.home.garden.hide.potting.orange_A.flower.step_2.green);
				}
				else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set(ref Tile_Id, _Tile.id.home.garden.hide.potting.orange_A.flower.step_2.blue);
				}

				else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set(ref Tile_Id, _Tile.id.home.garden.hide.potting.orange_A.flower.step_1.yellow);
				}
				else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set(ref Tile_Id, _Tile.id.home.garden.hide.potting.orange_A.flower.step_1.white);
				}
				else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set(ref Tile_Id, _Tile.id.home.garden.hide.potting.orange_A.flower.step_1.red);
				}
				else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set(ref Tile_Id, _Tile.id.home.garden.hide.potting.orange_A.flower.step_1.green);
				}
				else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set(ref Tile_Id, _Tile.id.home.garden.hide.potting.orange_A.flower.step_1.blue);
				}

				else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set(ref Tile_Id, _Tile.id.home.garden.hide.potting.orange_A.rose.red);
				}
				else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set(ref Tile_Id, _Tile.id.home.garden.hide.potting.orange_A.rose.pink);
				}
				else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set(ref Tile_Id, _Tile.id.home.garden.hide.potting.orange_A.rose.yellow);
				}
				else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set(ref Tile_Id, _Tile.id.home.garden.hide.potting.orange_A.rose.white);
				}
			}
			else if (Origin_Tile_Id == _Tile.id.home.garden.potting.red) {
				// The remaining seven pot colours each pass their hide.potting group to the
				// Flowers helper, which accepts it as a Flowers_ value.
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.home.garden.hide.potting.red);
			}
			else if (Origin_Tile_Id == _Tile.id.home.garden.potting.orange_B) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.home.garden.hide.potting.orange_B);
			}
			else if (Origin_Tile_Id == _Tile.id.home.garden.potting.green_A) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.home.garden.hide.potting.green_A);
			}
			else if (Origin_Tile_Id == _Tile.id.home.garden.potting.blue_A) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.home.garden.hide.potting.blue_A);
			}
			else if (Origin_Tile_Id == _Tile.id.home.garden.potting.purple_B) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.home.garden.hide.potting.purple_B);
			}
			else if (Origin_Tile_Id == _Tile.id.home.garden.potting.pink_A) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.home.garden.hide.potting.pink_A);
			}
			else if (Origin_Tile_Id == _Tile.id.home.garden.potting.white) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.home.garden.hide.potting.white);
			}
		}
		// Drink : Cup
		// - Mug
		else if (mag.tile_Sprite._drink.Term_Cup_Mug(Origin_Tile_Id)) {
			// The mug's side is kept: a right mug selects the _right.flowers group and a left mug
			// the _left.flowers group, so the combined tile faces the same way as the mug it
			// replaced.
			if 		(mag.tile_Sprite._drink.Term_Cup_Mug_Right(Origin_Tile_Id)) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.mug.white._right.flowers);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Mug_Left(Origin_Tile_Id)) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.mug.white._left.flowers);
			}
		}
		// - Tea
		else if (mag.tile_Sprite._drink.Term_Cup_Tea(Origin_Tile_Id)) {
			// Tea cups keep their side the same way as mugs, through the _right and _left flowers
			// groups.
			if 		(mag.tile_Sprite._drink.Term_Cup_Tea_Right(Origin_Tile_Id)) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.tea.white._right.flowers);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Tea_Left(Origin_Tile_Id)) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.tea.white._left.flowers);
			}
		}
		// - Eastern
		else if (mag.tile_Sprite._drink.Term_Cup_Eastern(Origin_Tile_Id)) {
			// Eastern cups have one flowers group, the group the pick-up chain compares by exact
			// id.
			Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
				_Tile.id.drink.hide.cup.eastern.flowers);
		}
		// - Glass : Long
		else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long(Origin_Tile_Id)) {
			// Each of the eight long glass colours selects its own flowers group by exact
			// comparison; a glass passing Term_Cup_Glass_Long but matching none of them leaves
			// Tile_Id unchanged.
			if 		(Origin_Tile_Id == _Tile.id.drink.cup.glass_Long.blue_A) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.glass_Long.blue_A.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Long.white) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.glass_Long.white.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Long.brown_B) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.glass_Long.brown_B.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Long.red) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.glass_Long.red.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Long.orange_B) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.glass_Long.orange_B.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Long.yellow) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.glass_Long.yellow.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Long.green_A) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.glass_Long.green_A.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Long.purple_B) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.glass_Long.purple_B.flowers);
			}
		}
		// - Beer
		else if (mag.tile_Sprite._drink.Term_Cup_Beer(Origin_Tile_Id)) {
			// Beer mugs are told apart by exact right and left ids rather than by side predicates
			// as for mugs and tea cups.
			if 		(Origin_Tile_Id == _Tile.id.drink.cup.beer.right) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.beer._right.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.drink.hide.cup.beer.left) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.beer._left.flowers);
			}
		}
		// - Glass : Wine
		else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine(Origin_Tile_Id)) {
			// Six wine glass colours, each selecting its flowers group.
			if 		(Origin_Tile_Id == _Tile.id.drink.cup.glass_Wine.red_Dark) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Wine.red) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.glass_Wine.red.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Wine.orange_B) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Wine.yellow) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.glass_Wine.yellow.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Wine.green_A) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.glass_Wine.green_A.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Wine.purple_B) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers);
			}
		}
		// - Glass : Juice
		else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice(Origin_Tile_Id)) {
			// Five juice glass colours, each selecting its flowers group.
			if 		(Origin_Tile_Id == _Tile.id.drink.cup.glass_Juice.red) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.glass_Juice.red.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Juice.orange_B) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Juice.yellow) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.glass_Juice.yellow.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Juice.green_A) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.glass_Juice.green_A.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Juice.purple_B) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers);
			}
		}
		// - Bottle : Wine
		else if (mag.tile_Sprite._drink.Term_Bottle(Origin_Tile_Id)) {
			// Five wine bottle colours, each selecting its flowers group; the bottle's colours are
			// kept in the combined tile.
			if 		(Origin_Tile_Id == _Tile.id.drink.bottle.wine.green_B_White) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.bottle.wine.green_B_White.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.drink.bottle.wine.brown_B_Brown_A) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.drink.bottle.wine.red_Dark_Brown_B) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.drink.bottle.wine.yellow_Black) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.bottle.wine.yellow_Black.flowers);
			}
			else if (Origin_Tile_Id == _Tile.id.drink.bottle.wine.yellow_Black_White) {
				Pick_Down__Change__Handheld_To_Tile__Flowers(ref Tile_Id, Handheld_Id, 
					_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers);
			}
		}
		// Stage
		else if (mag.tile_Sprite._stage.Term_Trumpet_Stand(Origin_Tile_Id)) {
			// Stands accept trumpets only. The column stand is written out inline for all
			// seventeen trumpet colours; its golden entry sits under stand._column outside hide,
			// the others under hide.
			if 		(Origin_Tile_Id == _Tile.id.stage.trumpet.stand.column) {
				// A held item that is not one of the seventeen trumpet ids matches nothing here
				// and leaves Tile_Id unchanged.
				if 		(Handheld_Id == _Dressing._id.handheld.trumpet.golden) {
					Set(ref Tile_Id, _Tile.id.stage.trumpet.stand._column.trumpet.golden);
				}
				else if (Handheld_Id == _Dressing._id.handheld.trumpet.silver) {
					Set(ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.silver);
				}
				else if (Handheld_Id == _Dressing._id.handheld.trumpet.green_Light) {
					Set(ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.green_Light);
				}
				else if (Handheld_Id == _Dressing._id.handheld.trumpet.blue_Light) {
					Set(ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.blue_Light);
				}
				else if (Handheld_Id == _Dressing._id.handheld.trumpet.red) {
					Set(ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.red);
				}
				else if (Handheld_Id == _Dressing._id.handheld.trumpet.orange_B) {
					Set(ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.orange_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.trumpet.green_A) {
					Set(ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.green_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.trumpet.blue_A) {
					Set(ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.blue_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.trumpet.purple_B) {
					Set(ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.purple_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.trumpet.pink_A) {
					Set(ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.pink_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.trumpet.black) {
					Set(ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.black);
				}
				else if (Handheld_Id == _Dressing._id.handheld.trumpet.yellow__White) {
					Set(ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.yellow__White);
				}
				else if (Handheld_Id == _Dressing._id.handheld.trumpet.yellow__Orange_B) {
					Set(ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.yellow__Orange_B);
				}
				else if (Handheld_Id == _Dressing._id.handheld.trumpet.yellow__Green_Light) {
					Set(ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.yellow__Green_Light);
				}
				else if (Handheld_Id == _Dressing._id.handheld.trumpet.blue_Light__Blue_A) {
					Set(ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.blue_Light__Blue_A);
				}
				else if (Handheld_Id == _Dressing._id.handheld.trumpet.pink_A__Red) {
					Set(ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.pink_A__Red);
				}
				else if (Handheld_Id == _Dressing._id.handheld.trumpet.black__Red) {
					Set(ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.black__Red);
				}
			}
			else if (Origin_Tile_Id == _Tile.id.stage.trumpet.stand.ball_Yellow) {
				// The ball_Yellow stand passes its trumpet group to the Trumpet helper.
				Pick_Down__Change__Handheld_To_Tile__Trumpet(ref Tile_Id, Handheld_Id, 
					_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet);
			}
			else if (Origin_Tile_Id == _Tile.id.stage.trumpet.stand.rocket) {
				// The rocket stand does the same with its own group.
				Pick_Down__Change__Handheld_To_Tile__Trumpet(ref Tile_Id, Handheld_Id, 
					_Tile.id.stage.hide.trumpet.stand._rocket.trumpet);
			}
		}
	}

	// Flowers
	private void Pick_Down__Change__Handheld_To_Tile__Flowers (ref int Tile_Id, int Handheld_Id, _Tile.Id.Nature.Object.Flowers_ Flowers) {
		// Selects the member of a flowers group that matches the held flower or rose. One Flowers_
		// value per container lets this single chain serve feces, pots, cups, glasses and bottles.
		// Nineteen ids are tried: single, step_2 and step_1 in five colours each, then four roses;
		// any other handheld leaves Tile_Id as passed in. Example: step_2.blue held over the
		// hide.potting.red group selects that group's step_2.blue.
		if 		(Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
			Set(ref Tile_Id, Flowers.single.yellow);
		}
		else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
			Set(ref Tile_Id, Flowers.single.white);
		}
		else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
			Set(ref Tile_Id, Flowers.single.red);
		}
		else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
			Set(ref Tile_Id, Flowers.single.green);
		}
		else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
			Set(ref Tile_Id, Flowers.single.blue);
		}

		else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
			Set(ref Tile_Id, Flowers.step_2.yellow);
		}
		else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
			Set(ref Tile_Id, Flowers.step_2.white);
		}
		else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) { 
			Set(ref Tile_Id, Flowers.step_2.red);
		}
		else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
			Set(ref Tile_Id, Flowers.step_2.green);
		}
		else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
			Set(ref Tile_Id, Flowers.step_2.blue);
		}

		else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
			Set(ref Tile_Id, Flowers.step_1.yellow);
		}
		else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
			Set(ref Tile_Id, Flowers.step_1.white);
		}
		else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
			Set(ref Tile_Id, Flowers.step_1.red);
		}
		else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
			Set(ref Tile_Id, Flowers.step_1.green);
		}
		else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
			Set(ref Tile_Id, Flowers.step_1.blue);
		}

		else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
			Set(ref Tile_Id, Flowers.rose.red);
		}
		else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
			Set(ref Tile_Id, Flowers.rose.pink);
		}
		else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
			Set(ref Tile_Id, Flowers.rose.yellow);
		}
		else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
			Set(ref Tile_Id, Flowers.rose.white);
		}
	}

	// Umberlla
	private void Pick_Down__Change__Handheld_To_Tile__Umberlla (ref int Tile_Id, int Handheld_Id, _Tile.Id.Home.Entrance.Umberlla_ Umberlla) {
		// Selects the rack-with-umbrella tile for a held closed umbrella, fifteen colours; open
		// umbrella ids are never compared here, so an open umbrella dropped onto a rack leaves
		// Tile_Id unchanged.
		if 		(Handheld_Id == _Dressing._id.handheld.umberlla.close.red) {
			Set(ref Tile_Id, Umberlla.red);
		}
		else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.orange_A) {
			Set(ref Tile_Id, Umberlla.orange_A);
		}
		else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.orange_B) {
			Set(ref Tile_Id, Umberlla.orange_B);
		}
		else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.yellow) {
			Set(ref Tile_Id, Umberlla.yellow);
		}
		else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.green_A) {
			Set(ref Tile_Id, Umberlla.green_A);
		}
		else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.green_B) {
			Set(ref Tile_Id, Umberlla.green_B);
		}
		else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.greenblue) {
			Set(ref Tile_Id, Umberlla.greenblue);
		}
		else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.blue_A) {
			Set(ref Tile_Id, Umberlla.blue_A);
		}
		else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.blue_B) {
			Set(ref Tile_Id, Umberlla.blue_B);
		}
		else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.purple_B) {
			Set(ref Tile_Id, Umberlla.purple_B);
		}
		else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.pink_A) {
			Set(ref Tile_Id, Umberlla.pink_A);
		}
		else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.brown_A) {
			Set(ref Tile_Id, Umberlla.brown_A);
		}
		else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.brown_B) {
			Set(ref Tile_Id, Umberlla.brown_B);
		}
		else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.black) {
			Set(ref Tile_Id, Umberlla.black);
		}
		else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.white) {
			Set(ref Tile_Id, Umberlla.white);
		}
	}

	// Trumpet
	private void Pick_Down__Change__Handheld_To_Tile__Trumpet (ref int Tile_Id, int Handheld_Id, _Tile.Id.Stage.Trumpet_ Trumpet) {
		// Selects the stand-with-trumpet tile for the held trumpet from the given stand's group:
		// eleven single colours, then six two-tone ones. Any other handheld leaves Tile_Id as
		// passed in.
		if      (Handheld_Id == _Dressing._id.handheld.trumpet.golden) {
			Set(ref Tile_Id, Trumpet.golden);
		}
		else if (Handheld_Id == _Dressing._id.handheld.trumpet.silver) {
			Set(ref Tile_Id, Trumpet.silver);
		}
		else if (Handheld_Id == _Dressing._id.handheld.trumpet.green_Light) {
			Set(ref Tile_Id, Trumpet.green_Light);
		}
		else if (Handheld_Id == _Dressing._id.handheld.trumpet.blue_Light) {
			Set(ref Tile_Id, Trumpet.blue_Light);
		}
		else if (Handheld_Id == _Dressing._id.handheld.trumpet.red) {
			Set(ref Tile_Id, Trumpet.red);
		}
		else if (Handheld_Id == _Dressing._id.handheld.trumpet.orange_B) {
			Set(ref Tile_Id, Trumpet.orange_B);
		}
		else if (Handheld_Id == _Dressing._id.handheld.trumpet.green_A) {
			Set(ref Tile_Id, Trumpet.green_A);
		}
		else if (Handheld_Id == _Dressing._id.handheld.trumpet.blue_A) {
			Set(ref Tile_Id, Trumpet.blue_A);
		}
		else if (Handheld_Id == _Dressing._id.handheld.trumpet.purple_B) {
			Set(ref Tile_Id, Trumpet.purple_B);
		}
		else if (Handheld_Id == _Dressing._id.handheld.trumpet.pink_A) {
			Set(ref Tile_Id, Trumpet.pink_A);
		}
		else if (Handheld_Id == _Dressing._id.handheld.trumpet.black) {
			Set(ref Tile_Id, Trumpet.black);
		}
		else if (Handheld_Id == _Dressing._id.handheld.trumpet.yellow__White) {
			Set(ref Tile_Id, Trumpet.yellow__White);
		}
		else if (Handheld_Id == _Dressing._id.handheld.trumpet.yellow__Orange_B) {
			Set(ref Tile_Id, Trumpet.yellow__Orange_B);
		}
		else if (Handheld_Id == _Dressing._id.handheld.trumpet.yellow__Green_Light) {
			Set(ref Tile_Id, Trumpet.yellow__Green_Light);
		}
		else if (Handheld_Id == _Dressing._id.handheld.trumpet.blue_Light__Blue_A) {
			Set(ref Tile_Id, Trumpet.blue_Light__Blue_A);
		}
		else if (Handheld_Id == _Dressing._id.handheld.trumpet.pink_A__Red) {
			Set(ref Tile_Id, Trumpet.pink_A__Red);
		}
		else if (Handheld_Id == _Dressing._id.handheld.trumpet.black__Red) {
			Set(ref Tile_Id, Trumpet.black__Red);
		}
	}
}
