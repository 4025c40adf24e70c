/*
 * Builds sprite names, animation frames and light effects for nature object tiles: flowers,
 * flowers or roses combined with feces, mushrooms, vines, seagrass and coral. _Set gets a tile id
 * and its grid position and runs the Term__ predicates in a fixed order to pick one builder. That
 * builder turns on the tile's light effect when the id calls for it, writes a base name and suffix
 * strings into the shared ts helper, and refreshes the sprite with a chosen frame. The predicates
 * only compare the id against constants in _Tile.id. Feces__Combine__Slot reuses the combine
 * builder without a grid position.
 */
using System;
using UnityEngine;

/// <summary>
/// This class keeps no per-tile state of its own. Every builder writes into ts, and each one sets
/// the sprite name before adding suffixes and calls refresh last.
/// </summary>
public class Tile_Sprite__Nature__Object : MyBehaviour {
	/// <summary>
	/// Vine and Seagrass use this for the world tile grid, the colliders and the water test. It is
	/// dereferenced without checks.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// Shared sprite helper that every builder writes into. It is dereferenced without checks, so
	/// it must be assigned before _Set or Feces__Combine__Slot runs.
	/// </summary>
	public Tile_Sprite__Manager ts;

	public _Flower _flower = new _Flower();

	/// <summary>
	/// Holds the feces layer name and the vertical offset for the flower or rose layer drawn over
	/// it.
	/// </summary>
	public _Feces_Combine _feces_Combine = new _Feces_Combine();

	public _Vine _vine = new _Vine();

	public _Seagrass _seagrass = new _Seagrass();



	// SET
	public void _Set(Tile__Manager.Tile[,,] Tiles,
		int Depth, int X, int Y, int I, int J, int Id) {
		// The first matching predicate wins. Term__Flower__Animation covers only single and double
		// flowers, so step_1 and step_2 flower ids never take the Flower branch.
		if(Term__Flower__Animation(Id)){Flower(Tiles,
			Depth, X, Y, I, J, Id);}
		
		else if(Term__Feces__Combine(Id)){Feces__Combine(Tiles,
			Depth, X, Y, I, J, Id);}
			
		else if(Term__Mushroom(Id)){Mushroom(Tiles,
			Depth, X, Y, I, J, Id);}
			
		else if(Term__Vine(Id)){Vine(Tiles,
			Depth, X, Y, I, J, Id);}
			
		else if(Term__Seagrass(Id)){Seagrass(Tiles,
			Depth, X, Y, I, J, Id);}
			
		else if(Term__Coral(Id)){Coral(Tiles,
			Depth, X, Y, I, J, Id);}
		
		else {
			// An id that none of the six tests accepts is refreshed at frame 0 on layer 0, without
			// setting a name first.
			ts._Sprite_Refresh(0, 0);
		}
	}



	// FLOWER ///////////////////////////////////////////////////////////
	// TERM
	public bool Term__Flower(int Id) {
		// True for any of the four flower groups. Unlike Term__Flower__Animation, it also includes
		// both step groups.
		if(Term__Flower__Type__Single(Id)||
			Term__Flower__Type__Step_1(Id)||
			Term__Flower__Type__Step_2(Id)||
			Term__Flower__Type__Double(Id)) {return true;}
		return false;
	}

	// Type
	bool Term__Flower__Type__Single(int Id) {
		// Each type test gives Inside_Equal the group's yellow and blue ids as its two bounds.
		// Whether a given color id matches therefore depends on where that id sits relative to
		// those bounds.
		if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.flower.single.yellow,
			_Tile.id.nature._object.flower.single.blue)) {return true;}
		return false;
	}
	bool Term__Flower__Type__Step_1(int Id) {
		if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.flower.step_1.yellow,
			_Tile.id.nature._object.flower.step_1.blue)) {return true;}
		return false;
	}
	bool Term__Flower__Type__Step_2(int Id) {
		if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.flower.step_2.yellow,
			_Tile.id.nature._object.flower.step_2.blue)) {return true;}
		return false;
	}
	bool Term__Flower__Type__Double(int Id) {
		if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.flower._double.yellow,
			_Tile.id.nature._object.flower._double.blue)) {return true;}
		return false;
	}

	/// <summary>
	/// Only single and double flowers count here, and this is the test _Set uses to route an id to
	/// Flower.
	/// </summary>
	public bool Term__Flower__Animation(int Id) {
		if(Term__Flower__Type__Single(Id)||Term__Flower__Type__Double(Id)) {return true;}
		return false;
	}
	
	// Color
	bool Term__Flower__Color__Yellow(int Id) {
		// The color tests look only at single and double ids, so a step_1 or step_2 id matches
		// none of them and gets no color suffix.
		if(Id==_Tile.id.nature._object.flower.single.yellow||
			Id==_Tile.id.nature._object.flower._double.yellow) {return true;}
		return false;
	}
	bool Term__Flower__Color__White(int Id) {
		if(Id==_Tile.id.nature._object.flower.single.white||
			Id==_Tile.id.nature._object.flower._double.white) {return true;}
		return false;
	}
	bool Term__Flower__Color__Red(int Id) {
		if(Id==_Tile.id.nature._object.flower.single.red||
			Id==_Tile.id.nature._object.flower._double.red) {return true;}
		return false;
	}
	bool Term__Flower__Color__Green(int Id) {
		if(Id==_Tile.id.nature._object.flower.single.green||
			Id==_Tile.id.nature._object.flower._double.green) {return true;}
		return false;
	}
	bool Term__Flower__Color__Blue(int Id) {
		if(Id==_Tile.id.nature._object.flower.single.blue||
			Id==_Tile.id.nature._object.flower._double.blue) {return true;}
		return false;
	}

	// Light
	public bool Term__Flower__Light(int Id) {
		// Green and blue flowers, single or double, give light. Flower uses this to activate the
		// tile effect.
		if(Term__Flower__Light__Color__Green(Id)||
			Term__Flower__Light__Color__Blue(Id)) {return true;}
		return false;
	}

	public bool Term__Flower__Light__Color__Green(int Id) {
		if(Id==_Tile.id.nature._object.flower.single.green||
			Id==_Tile.id.nature._object.flower._double.green) {return true;}
		return false;
	}
	public bool Term__Flower__Light__Color__Blue(int Id) {
		if(Id==_Tile.id.nature._object.flower.single.blue||
			Id==_Tile.id.nature._object.flower._double.blue) {return true;}
		return false;
	}

	/// <summary>
	/// Splits lit flowers by size: the single ids count as small and the double ids as middle.
	/// </summary>
	public bool Term__Flower__Light__Size__Small(int Id) {
		if(Id==_Tile.id.nature._object.flower.single.green||
			Id==_Tile.id.nature._object.flower.single.blue) {return true;}
		return false;
	}
	public bool Term__Flower__Light__Size__Middle(int Id) {
		if(Id==_Tile.id.nature._object.flower._double.green||
			Id==_Tile.id.nature._object.flower._double.blue) {return true;}
		return false;
	}
	
	
	
	// FLOWER
	public int Flower__Step(int X, int Y, int Animation_Step) {
		// Frame value for a flower cell, derived from the parity of X and Y. Any step count other
		// than 2 or 4 keeps the default of 1.
		int Value = 1;
		
		// With 2 steps, cells where X and Y are both even or both odd get 2, and mixed cells get
		// 3. For example, (3,4) gives X%2=1 and Y%2=0, so the result is 3.
		if(Animation_Step==2) {
			int X_2 = X%2;
			int Y_2 = Y%2;
			
			if(X_2==0) {if(Y_2==0) {Set(ref Value, 2);
				}else{Set(ref Value, 3);}
			}else{if(Y_2==0) {Set(ref Value, 3);
				}else{Set(ref Value, 2);}}
		
		}else if(Animation_Step==4) {
			int X_2 = X%2;
			int Y_2 = Y%2;
			
			if(X_2==0) {if(Y_2==0) {Set(ref Value, 3);
				}else{Set(ref Value, 2);}
			}else{if(Y_2==0) {Set(ref Value, 2);
				}else{Set(ref Value, 3);}}
		}
		
		return Value;
	}


	/// <summary>
	/// Lit flowers activate the effect at [X,Y,Depth] with a result that depends only on Y. The
	/// name is then built from the base, the type and the color, and the sprite is refreshed with a
	/// frame from the tile position.
	/// </summary>
	void Flower(Tile__Manager.Tile[,,] Tiles,
		int Depth, int X, int Y, int I, int J, int Id) {
		// EFFECT
		if(Term__Flower__Light(Id)) {Active(ref Tiles[X,Y,Depth].effect, ts.effect.Term_Light_Tile_Effect(Y));}
		
		// SPRITE
		ts._Set_Sprite_Name(_flower.sprite_Name, 0);
		
		// Suffix order is type then color. A double red flower therefore gets the base name
		// followed by str_Double and str_Red.
		if(Term__Flower__Type__Single(Id)) {ts._String_Add(str_Single, 0);}
		else if(Term__Flower__Type__Double(Id)) {ts._String_Add(str_Double, 0);}
		
		if(Term__Flower__Color__Yellow(Id)) {ts._String_Add(str_Yellow, 0);}
		else if(Term__Flower__Color__White(Id)) {ts._String_Add(str_White, 0);}
		else if(Term__Flower__Color__Red(Id)) {ts._String_Add(str_Red, 0);}
		else if(Term__Flower__Color__Green(Id)) {ts._String_Add(str_Green, 0);}
		else if(Term__Flower__Color__Blue(Id)) {ts._String_Add(str_Blue, 0);}
		
		// The flower animation's step count, looked up in ts.animation, selects which pattern
		// Flower__Step applies. A step count of 4 at (0,0) gives frame 3.
		int a = Flower__Step(X, Y, ts.animation.types[ts.animation._id.flower].step);
		
		ts._Sprite_Refresh(a, 0);
	}





	// ROSE
	public bool Term__Rose(int Id) {
		// Rose ids are given to Inside_Equal with red and white as bounds. _Set calls no rose test
		// itself.
		if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.rose.red,
			_Tile.id.nature._object.rose.white)) {return true;}
		return false;
	}


	// FECES
	public bool Term__Feces(int Id) {
		// Exact match against three feces ids only. No combined variant is included.
		if(Id==_Tile.id.nature._object.feces.brown_B||
			Id==_Tile.id.nature._object.feces.pink_B||
			Id==_Tile.id.nature._object.feces.green_A
		   ) {return true;}
		return false;
	}



	// FECES COMBINE
	public bool Term__Feces__Combine(int Id) {
		// A combined id is any flower or rose paired with one of the three feces colors. Each
		// feces color is tested separately below.
		if(Term__Feces__Combine__Feces__Brown_B(Id)||
			Term__Feces__Combine__Feces__Pink_B(Id)||
			Term__Feces__Combine__Feces__Green_A(Id)) {return true;}
		return false;
	}
	public bool Term__Feces__Combine__Feces__Brown_B(int Id) {
		// The brown_B single yellow id lives under feces._brown_B while the rest of its set lives
		// under hide.feces.brown_B. The test therefore needs one exact compare plus one
		// Inside_Equal call bounded by single.white and rose.white.
		if(Id==_Tile.id.nature._object.feces._brown_B.flower.single.yellow||
			MyExtension.Inside_Equal(Id, _Tile.id.nature._object.hide.feces.brown_B.flower.single.white,
				_Tile.id.nature._object.hide.feces.brown_B.rose.white)
		   ) {return true;}
		return false;
	}
	public bool Term__Feces__Combine__Feces__Pink_B(int Id) {
		if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.hide.feces.pink_B.flowers.single.yellow,
			_Tile.id.nature._object.hide.feces.pink_B.flowers.rose.white)
		   ) {return true;}
		return false;
	}
	public bool Term__Feces__Combine__Feces__Green_A(int Id) {
		if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.hide.feces.green_A.flowers.single.yellow,
			_Tile.id.nature._object.hide.feces.green_A.flowers.rose.white)
		   ) {return true;}
		return false;
	}
	
	
	
	/// <summary>
	/// Separates the flower part of the combined ids from the rose part. The bounds stop at
	/// step_1.blue, whereas the per-feces tests run on to rose.white. This result decides both the
	/// sprite base and whether the layer is animated.
	/// </summary>
	public bool Term__Feces__Combine__Flower(int Id) {
		if(Id==_Tile.id.nature._object.feces._brown_B.flower.single.yellow||
			MyExtension.Inside_Equal(Id, _Tile.id.nature._object.hide.feces.brown_B.flower.single.white,
				_Tile.id.nature._object.hide.feces.brown_B.flower.step_1.blue)||
			MyExtension.Inside_Equal(Id, _Tile.id.nature._object.hide.feces.pink_B.flowers.single.yellow,
				_Tile.id.nature._object.hide.feces.pink_B.flowers.step_1.blue)||
			MyExtension.Inside_Equal(Id, _Tile.id.nature._object.hide.feces.green_A.flowers.single.yellow,
				_Tile.id.nature._object.hide.feces.green_A.flowers.step_1.blue)
		   ) {return true;}
		return false;
	}
	// Single
	bool Term__Feces__Combine__Flower__Single__Yellow(int Id) {
		// Each variant test checks the same flower type and color across all three feces colors.
		// brown_B single yellow is read from feces._brown_B, the same place as in the brown_B test
		// above.
		if(Id==_Tile.id.nature._object.feces._brown_B.flower.single.yellow||
			Id==_Tile.id.nature._object.hide.feces.pink_B.flowers.single.yellow||
			Id==_Tile.id.nature._object.hide.feces.green_A.flowers.single.yellow) {return true;}
		return false;
	}
	bool Term__Feces__Combine__Flower__Single__White(int Id) {
		if(Id==_Tile.id.nature._object.hide.feces.brown_B.flower.single.white||
			Id==_Tile.id.nature._object.hide.feces.pink_B.flowers.single.white||
			Id==_Tile.id.nature._object.hide.feces.green_A.flowers.single.white) {return true;}
		return false;
	}
	bool Term__Feces__Combine__Flower__Single__Red(int Id) {
		if(Id==_Tile.id.nature._object.hide.feces.brown_B.flower.single.red||
			Id==_Tile.id.nature._object.hide.feces.pink_B.flowers.single.red||
			Id==_Tile.id.nature._object.hide.feces.green_A.flowers.single.red) {return true;}
		return false;
	}
	bool Term__Feces__Combine__Flower__Single__Green(int Id) {
		if(Id==_Tile.id.nature._object.hide.feces.brown_B.flower.single.green||
			Id==_Tile.id.nature._object.hide.feces.pink_B.flowers.single.green||
			Id==_Tile.id.nature._object.hide.feces.green_A.flowers.single.green) {return true;}
		return false;
	}
	bool Term__Feces__Combine__Flower__Single__Blue(int Id) {
		if(Id==_Tile.id.nature._object.hide.feces.brown_B.flower.single.blue||
			Id==_Tile.id.nature._object.hide.feces.pink_B.flowers.single.blue||
			Id==_Tile.id.nature._object.hide.feces.green_A.flowers.single.blue) {return true;}
		return false;
	}
	// Step_2
	bool Term__Feces__Combine__Flower__Step_2__Yellow(int Id) {
		// The step_2 tests follow the same three-way pattern. In Feces__Combine__Set they are
		// checked after every single test and before any step_1 test.
		if(Id==_Tile.id.nature._object.hide.feces.brown_B.flower.step_2.yellow||
			Id==_Tile.id.nature._object.hide.feces.pink_B.flowers.step_2.yellow||
			Id==_Tile.id.nature._object.hide.feces.green_A.flowers.step_2.yellow) {return true;}
		return false;
	}
	bool Term__Feces__Combine__Flower__Step_2__White(int Id) {
		if(Id==_Tile.id.nature._object.hide.feces.brown_B.flower.step_2.white||
			Id==_Tile.id.nature._object.hide.feces.pink_B.flowers.step_2.white||
			Id==_Tile.id.nature._object.hide.feces.green_A.flowers.step_2.white) {return true;}
		return false;
	}
	bool Term__Feces__Combine__Flower__Step_2__Red(int Id) {
		if(Id==_Tile.id.nature._object.hide.feces.brown_B.flower.step_2.red||
			Id==_Tile.id.nature._object.hide.feces.pink_B.flowers.step_2.red||
			Id==_Tile.id.nature._object.hide.feces.green_A.flowers.step_2.red) {return true;}
		return false;
	}
	bool Term__Feces__Combine__Flower__Step_2__Green(int Id) {
		if(Id==_Tile.id.nature._object.hide.feces.brown_B.flower.step_2.green||
			Id==_Tile.id.nature._object.hide.feces.pink_B.flowers.step_2.green||
			Id==_Tile.id.nature._object.hide.feces.green_A.flowers.step_2.green) {return true;}
		return false;
	}
	bool Term__Feces__Combine__Flower__Step_2__Blue(int Id) {
		if(Id==_Tile.id.nature._object.hide.feces.brown_B.flower.step_2.blue||
			Id==_Tile.id.nature._object.hide.feces.pink_B.flowers.step_2.blue||
			Id==_Tile.id.nature._object.hide.feces.green_A.flowers.step_2.blue) {return true;}
		return false;
	}
	// Step_1
	bool Term__Feces__Combine__Flower__Step_1__Yellow(int Id) {
		if(Id==_Tile.id.nature._object.hide.feces.brown_B.flower.step_1.yellow||
			Id==_Tile.id.nature._object.hide.feces.pink_B.flowers.step_1.yellow||
			Id==_Tile.id.nature._object.hide.feces.green_A.flowers.step_1.yellow) {return true;}
		return false;
	}
	bool Term__Feces__Combine__Flower__Step_1__White(int Id) {
		if(Id==_Tile.id.nature._object.hide.feces.brown_B.flower.step_1.white||
			Id==_Tile.id.nature._object.hide.feces.pink_B.flowers.step_1.white||
			Id==_Tile.id.nature._object.hide.feces.green_A.flowers.step_1.white) {return true;}
		return false;
	}
	bool Term__Feces__Combine__Flower__Step_1__Red(int Id) {
		if(Id==_Tile.id.nature._object.hide.feces.brown_B.flower.step_1.red||
			Id==_Tile.id.nature._object.hide.feces.pink_B.flowers.step_1.red||
			Id==_Tile.id.nature._object.hide.feces.green_A.flowers.step_1.red) {return true;}
		return false;
	}
	bool Term__Feces__Combine__Flower__Step_1__Green(int Id) {
		if(Id==_Tile.id.nature._object.hide.feces.brown_B.flower.step_1.green||
			Id==_Tile.id.nature._object.hide.feces.pink_B.flowers.step_1.green||
			Id==_Tile.id.nature._object.hide.feces.green_A.flowers.step_1.green) {return true;}
		return false;
	}
	bool Term__Feces__Combine__Flower__Step_1__Blue(int Id) {
		if(Id==_Tile.id.nature._object.hide.feces.brown_B.flower.step_1.blue||
			Id==_Tile.id.nature._object.hide.feces.pink_B.flowers.step_1.blue||
			Id==_Tile.id.nature._object.hide.feces.green_A.flowers.step_1.blue) {return true;}
		return false;
	}
	
	/// <summary>
	/// True for any of the roses combined with brown_B, pink_B or green_A. Each set is given to
	/// Inside_Equal with red and white as bounds.
	/// </summary>
	public bool Term__Feces__Combine__Rose(int Id) {
		if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.hide.feces.brown_B.rose.red,
			_Tile.id.nature._object.hide.feces.brown_B.rose.white)||
			MyExtension.Inside_Equal(Id, _Tile.id.nature._object.hide.feces.pink_B.flowers.rose.red,
			_Tile.id.nature._object.hide.feces.pink_B.flowers.rose.white)||
			MyExtension.Inside_Equal(Id, _Tile.id.nature._object.hide.feces.green_A.flowers.rose.red,
			_Tile.id.nature._object.hide.feces.green_A.flowers.rose.white)
		  ) {return true;}
		return false;
	}
	// Rose
	bool Term__Feces__Combine__Rose__Red(int Id) {
		// Rose colors get no type prefix in the name, only the color string: a pink rose adds
		// str_Pink.
		if(Id==_Tile.id.nature._object.hide.feces.brown_B.rose.red||
			Id==_Tile.id.nature._object.hide.feces.pink_B.flowers.rose.red||
			Id==_Tile.id.nature._object.hide.feces.green_A.flowers.rose.red) {return true;}
		return false;
	}
	bool Term__Feces__Combine__Rose__Pink(int Id) {
		if(Id==_Tile.id.nature._object.hide.feces.brown_B.rose.pink||
			Id==_Tile.id.nature._object.hide.feces.pink_B.flowers.rose.pink||
			Id==_Tile.id.nature._object.hide.feces.green_A.flowers.rose.pink) {return true;}
		return false;
	}
	bool Term__Feces__Combine__Rose__Yellow(int Id) {
		if(Id==_Tile.id.nature._object.hide.feces.brown_B.rose.yellow||
			Id==_Tile.id.nature._object.hide.feces.pink_B.flowers.rose.yellow||
			Id==_Tile.id.nature._object.hide.feces.green_A.flowers.rose.yellow) {return true;}
		return false;
	}
	bool Term__Feces__Combine__Rose__White(int Id) {
		if(Id==_Tile.id.nature._object.hide.feces.brown_B.rose.white||
			Id==_Tile.id.nature._object.hide.feces.pink_B.flowers.rose.white||
			Id==_Tile.id.nature._object.hide.feces.green_A.flowers.rose.white) {return true;}
		return false;
	}


	// Light
	public bool Term__Feces__Combine__Light(int Id) {
		// Only single green and blue combined flowers give light. Step variants and roses never
		// activate the effect through this test.
		if(Term__Feces__Combine__Light__Green(Id)||
			Term__Feces__Combine__Light__Blue(Id)) {return true;}
		return false;
	}
	public bool Term__Feces__Combine__Light__Green(int Id) {
		if(Id==_Tile.id.nature._object.hide.feces.brown_B.flower.single.green||
			Id==_Tile.id.nature._object.hide.feces.pink_B.flowers.single.green||
			Id==_Tile.id.nature._object.hide.feces.green_A.flowers.single.green) {return true;}
		return false;
	}
	public bool Term__Feces__Combine__Light__Blue(int Id) {
		if(Id==_Tile.id.nature._object.hide.feces.brown_B.flower.single.blue||
			Id==_Tile.id.nature._object.hide.feces.pink_B.flowers.single.blue||
			Id==_Tile.id.nature._object.hide.feces.green_A.flowers.single.blue) {return true;}
		return false;
	}



	/// <summary>
	/// Grid path. It passes the real flower animation step count and the tile position, so combined
	/// flowers get the same checkerboard frames as plain ones.
	/// </summary>
	void Feces__Combine(Tile__Manager.Tile[,,] Tiles,
		int Depth, int X, int Y, int I, int J, int Id) {
		// EFFECT
		if(Term__Feces__Combine__Light(Id)) {Active(ref Tiles[X,Y,Depth].effect, ts.effect.Term_Light_Tile_Effect(Y));}
		
		// The light effect is set before the sprite is built, and the sprite work does not depend
		// on it.
		Feces__Combine__Set(Id, ts.animation.types[ts.animation._id.flower].step, X, Y);
	}
	/// <summary>
	/// Slot path with no grid position. The defaults Step=1, X=0 and Y=0 make Flower__Step return
	/// 1, so every combined flower shows frame 1 here.
	/// </summary>
	public void Feces__Combine__Slot(int Id) {
		Feces__Combine__Set(Id);
	}

	/// <summary>
	/// Builds a two-layer sprite. The layer at i holds the flower or rose with a vertical offset,
	/// and the next layer holds the feces.
	/// </summary>
	void Feces__Combine__Set(
		int Id, int Step=1, int X=0, int Y=0) {
		// Prepares ts for two layers before either one is named.
		ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
		
		// FLOWER
		int i = 0;

		// SPRITE
		if(Term__Feces__Combine__Flower(Id)) {
			// The flower base name covers every flower variant. An id that matches neither this
			// test nor the rose test gets no name on this layer.
			ts._Set_Sprite_Name(ts._combine._flower.sprite_Name, i);
			
		}else if(Term__Feces__Combine__Rose(Id)) {
			ts._Set_Sprite_Name(ts._combine._rose.sprite_Name, i);
		}


		// FLOWER
		// Single
		if(Term__Feces__Combine__Flower__Single__Yellow(Id)) {ts._String_Add(str_Single+str_Yellow, 0);
		}else if(Term__Feces__Combine__Flower__Single__White(Id)) {ts._String_Add(str_Single+str_White, 0);
		}else if(Term__Feces__Combine__Flower__Single__Red(Id)) {ts._String_Add(str_Single+str_Red, 0);
		}else if(Term__Feces__Combine__Flower__Single__Green(Id)) {ts._String_Add(str_Single+str_Green, 0);
		}else if(Term__Feces__Combine__Flower__Single__Blue(Id)) {ts._String_Add(str_Single+str_Blue, 0);
		
		// Step_2
		}else if(Term__Feces__Combine__Flower__Step_2__Yellow(Id)) {ts._String_Add(str_Step+"_2"+str_Yellow, 0);
		}else if(Term__Feces__Combine__Flower__Step_2__White(Id)) {ts._String_Add(str_Step+"_2"+str_White, 0);
		}else if(Term__Feces__Combine__Flower__Step_2__Red(Id)) {ts._String_Add(str_Step+"_2"+str_Red, 0);
		}else if(Term__Feces__Combine__Flower__Step_2__Green(Id)) {ts._String_Add(str_Step+"_2"+str_Green, 0);
		}else if(Term__Feces__Combine__Flower__Step_2__Blue(Id)) {ts._String_Add(str_Step+"_2"+str_Blue, 0);
		
		// Step_1
		}else if(Term__Feces__Combine__Flower__Step_1__Yellow(Id)) {ts._String_Add(str_Step+"_1"+str_Yellow, 0);
		}else if(Term__Feces__Combine__Flower__Step_1__White(Id)) {ts._String_Add(str_Step+"_1"+str_White, 0);
		}else if(Term__Feces__Combine__Flower__Step_1__Red(Id)) {ts._String_Add(str_Step+"_1"+str_Red, 0);
		}else if(Term__Feces__Combine__Flower__Step_1__Green(Id)) {ts._String_Add(str_Step+"_1"+str_Green, 0);
		}else if(Term__Feces__Combine__Flower__Step_1__Blue(Id)) {ts._String_Add(str_Step+"_1"+str_Blue, 0);
		
		
		// ROSE
		}else if(Term__Feces__Combine__Rose__Red(Id)) {ts._String_Add(str_Red, 0);
		}else if(Term__Feces__Combine__Rose__Pink(Id)) {ts._String_Add(str_Pink, 0);
		}else if(Term__Feces__Combine__Rose__Yellow(Id)) {ts._String_Add(str_Yellow, 0);
		}else if(Term__Feces__Combine__Rose__White(Id)) {ts._String_Add(str_White, 0);}


		
		// POS
		PosAddY(ts.tp.objs[i], _feces_Combine.combine_Position_Y);
		
		// ANIMATION
		if(Term__Feces__Combine__Flower(Id)) {
			// On the slot path Step is 1, so n is 1. On the grid path, with 2 steps at (2,2), n is
			// 2.
			int n = Flower__Step(X, Y, Step);
			
			Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i], n);
			
		}else{
			// Roses are not animated and always use frame 0.
			Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i], 0);}

		
		
		/// FECES
		One(ref i);
		
		// i is passed through One before this, so the feces calls that follow target the slot i
		// now holds rather than the flower layer.
		ts._Set_Sprite_Name(_feces_Combine.sprite_Name, i);

		
		// The feces suffix is color plus letter, for example str_Pink+str_B. It is chosen by the
		// same tests as Term__Feces__Combine.
		if(Term__Feces__Combine__Feces__Brown_B(Id)) {ts._String_Add(str_Brown+str_B, i);
		}else if(Term__Feces__Combine__Feces__Pink_B(Id)) {ts._String_Add(str_Pink+str_B, i);
		}else if(Term__Feces__Combine__Feces__Green_A(Id)) {ts._String_Add(str_Green+str_A, i);}

		
		// The feces layer is static at frame 0.
		Sprite_Refresh(ref ts.tp.sprites[i], ts.tp.sprite_Names[i], 0);
		// Only the feces layer's color is set to _Palette.white here.
		ts._Sprite_Color(_Palette.white, i);
	}





	// MUSHROOM
	public bool Term__Mushroom(int Id) {
		// Every mushroom id, plain or lit, is tested through one Inside_Equal call bounded by
		// normal.brown_B.small and fleck.black._double.
		if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.mushroom.normal.brown_B.small,
			_Tile.id.nature._object.mushroom.fleck.black._double)) {return true;}
		return false;
	}

	/// <summary>
	/// Lit mushrooms are given to Inside_Equal with light.yellow.small and light.blue._double as
	/// bounds. Only this test decides whether Mushroom activates the effect.
	/// </summary>
	public bool Term__Mushroom__Light(int Id) {
		if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.mushroom.light.yellow.small,
			_Tile.id.nature._object.mushroom.light.blue._double)) {return true;}
		return false;
	}
	public bool Term__Mushroom__Light__Small(int Id) {
		if(Id==_Tile.id.nature._object.mushroom.light.yellow.small||
			Id==_Tile.id.nature._object.mushroom.light.green.small||
			Id==_Tile.id.nature._object.mushroom.light.blue.small) {return true;}
		return false;
	}
	/// <summary>
	/// The middle size includes both the middle and the double ids of each lit color, while small
	/// takes only the small ids.
	/// </summary>
	public bool Term__Mushroom__Light__Middle(int Id) {
		if(Id==_Tile.id.nature._object.mushroom.light.yellow.middle||
			Id==_Tile.id.nature._object.mushroom.light.yellow._double||
			Id==_Tile.id.nature._object.mushroom.light.green.middle||
			Id==_Tile.id.nature._object.mushroom.light.green._double||
			Id==_Tile.id.nature._object.mushroom.light.blue.middle||
			Id==_Tile.id.nature._object.mushroom.light.blue._double) {return true;}
		return false;
	}
	public bool Term__Mushroom__Light__Yellow(int Id) {
		if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.mushroom.light.yellow.small,
			_Tile.id.nature._object.mushroom.light.yellow._double)) {return true;}
		return false;
	}
	public bool Term__Mushroom__Light__Green(int Id) {
		if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.mushroom.light.green.small,
			_Tile.id.nature._object.mushroom.light.green._double)) {return true;}
		return false;
	}
	public bool Term__Mushroom__Light__Blue(int Id) {
		if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.mushroom.light.blue.small,
			_Tile.id.nature._object.mushroom.light.blue._double)) {return true;}
		return false;
	}


	/// <summary>
	/// Mushrooms use no name or suffix building here. The sprite is refreshed at frame 0 after the
	/// optional light effect.
	/// </summary>
	void Mushroom(Tile__Manager.Tile[,,] Tiles,
		int Depth, int X, int Y, int I, int J, int Id) {
		// EFFECT
		if(Term__Mushroom__Light(Id)) {Active(ref Tiles[X,Y,Depth].effect, ts.effect.Term_Light_Tile_Effect(Y));}
		
		ts._Sprite_Refresh(0, 0);
	}





	// VINE
	public bool Term__Vine(int Id) {
		// There is one vine id, compared exactly.
		if(Id==_Tile.id.nature._object.vine) {return true;}
		return false;
	}

	/// <summary>
	/// Vine joins vertically. The row at Y+1 can mark the y_Top slot, and Check_Same_Bottom handles
	/// the other end before the direction name is applied.
	/// </summary>
	void Vine(Tile__Manager.Tile[,,] Tiles,
		int Depth, int X, int Y, int I, int J, int Id) {
		ts._Set_Sprite_Name(_vine.sprite_Name, 0);
		
		
		// The container and vertical slot layout are set up before any term slot is written.
		ts.Same_Container(2);
		ts.Same_Slot_Vertical();
		

		int n = Y+1;
		
		// This bounds check keeps the Y+1 reads of Tiles and colliders inside the world.
		if(mag.tile.Inside__World__Y(n)) {
			int id = Tiles[X,n,_Tile.depth.back].id;

			
			// The y_Top slot is marked when any of three things holds at Y+1. Either the same vine
			// id is in this depth, or the bottom border is solid, or the bottom, top and
			// top-through flags are all set.
			if(Tiles[X,n,Depth].id==Id ||
				mag.tile.Term__Collider__Border__Bottom__Solid(mag.tile.colliders[X, n]) ||
				(mag.tile.colliders[X, n][mag.tile._collider.border.bottom.enable] &&
				mag.tile.colliders[X, n][mag.tile._collider.border.top.enable]
				&& mag.tile.colliders[X, n][mag.tile._collider.border.top.through])) {
				// Nothing clears this slot when the condition fails.
				True(ref ts.tp.term[ts.tp.y_Top]);
			}
		}
		
		ts.Check_Same_Bottom(Tiles, Depth, X, Y, I, J, Id);

		
		// The direction suffix is derived after both ends have been checked.
		ts.name.Direction_Vertical(0);

		// Vines are not animated and use frame 0.
		ts._Sprite_Refresh(0, 0);
	}





	// SEAGRASS
	public bool Term__Seagrass(int Id) {
		// There is one seagrass id, compared exactly.
		if(Id==_Tile.id.nature._object.sea.seagrass.green) {return true;}
		return false;
	}


	/// <summary>
	/// Seagrass has two states. In water it joins vertically and is animated; out of water it gets
	/// a static sprite.
	/// </summary>
	void Seagrass(Tile__Manager.Tile[,,] Tiles,
		int Depth, int X, int Y, int I, int J, int Id) {
		ts._Set_Sprite_Name(_seagrass.sprite_Name, 0);
		

		// Direction_Not
		int Depth__Water = _Tile.tiles[_Tile.id.nature.element.water.blue_A].depth;
		// The water layer's depth is read from the definition of one water id, and the id at that
		// depth in this cell is then tested as water.
		int Id__Water = mag.tile.tiles[X,Y,Depth__Water].id;
		
		if(mag.tile_Sprite._nature_Element.Term__Water(Id__Water)) {
			// The toggle state records the result: 1 means underwater and 0 means dry.
			Set(ref mag.tile.tiles[X,Y,Depth].toggle.state, 1);
			
			ts.Same_Container(2);
			ts.Same_Slot_Vertical();
			
			
			// Vertical neighbours are checked only in the underwater state, after the container
			// and slot setup.
			ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);


			ts.name.Direction_Vertical(0);
			
			// The frame passed is the seagrass animation's step count.
			ts._Sprite_Refresh(ts.animation.types[ts.animation._id.seagrass].step, 0);

		}else{
			Set(ref mag.tile.tiles[X,Y,Depth].toggle.state, 0);
			
			// Dry seagrass gets the str_Static suffix and frame 0 instead of the vertical name.
			ts._String_Add(str_Static, 0);
			
			ts._Sprite_Refresh(0, 0);
		}
	}





	// CORAL
	public bool Term__Coral(int Id) {
		// Coral ids are given to Inside_Equal with pink and blue_B as bounds.
		if(MyExtension.Inside_Equal(Id, _Tile.id.nature._object.sea.coral.pink,
			_Tile.id.nature._object.sea.coral.blue_B)) {return true;}
		return false;
	}

	/// <summary>
	/// Six coral colors can give light. Any other coral always gets false for its effect.
	/// </summary>
	public bool Term__Coral__Light(int Id) {
		if(Id==_Tile.id.nature._object.sea.coral.white||
			Id==_Tile.id.nature._object.sea.coral.yellow||
			Id==_Tile.id.nature._object.sea.coral.green_B||
			Id==_Tile.id.nature._object.sea.coral.greenblue||
			Id==_Tile.id.nature._object.sea.coral.blue_A||
			Id==_Tile.id.nature._object.sea.coral.blue_B) {return true;}
		return false;
	}
	public bool Term__Coral__Light__White(int Id) {
		if(Id==_Tile.id.nature._object.sea.coral.white) {return true;}
		return false;
	}
	public bool Term__Coral__Light__Yellow(int Id) {
		if(Id==_Tile.id.nature._object.sea.coral.yellow) {return true;}
		return false;
	}
	/// <summary>
	/// The green light group covers both green_B and greenblue.
	/// </summary>
	public bool Term__Coral__Light__Green(int Id) {
		if(Id==_Tile.id.nature._object.sea.coral.green_B||
			Id==_Tile.id.nature._object.sea.coral.greenblue) {return true;}
		return false;
	}
	public bool Term__Coral__Light__Blue(int Id) {
		if(Id==_Tile.id.nature._object.sea.coral.blue_A||
			Id==_Tile.id.nature._object.sea.coral.blue_B) {return true;}
		return false;
	}


	/// <summary>
	/// Unlike the other builders, Coral always calls Active. A coral that does not light passes
	/// false rather than skipping the call.
	/// </summary>
	void Coral(Tile__Manager.Tile[,,] Tiles,
		int Depth, int X, int Y, int I, int J, int Id) {
		// EFFECT
		Active(ref Tiles[X,Y,Depth].effect, Term__Coral__Effect__Light(Tiles, X, Y, Id));
		
		ts._Sprite_Refresh(0, 0);
	}
	
	/// <summary>
	/// Light needs a lit coral id and one more condition: either the Y-based tile effect test
	/// passes or the cell holds water or lava at the water depth.
	/// </summary>
	bool Term__Coral__Effect__Light(Tile__Manager.Tile[,,] Tiles,
		int X, int Y, int Id) {
		if(Term__Coral__Light(Id)) {
			// Tile__Effect__Light
			if(ts.effect.Term_Light_Tile_Effect(Y)) {return true;}

			//  Identification
			int Depth = _Tile.tiles[_Tile.id.nature.element.water.blue_A].depth;
			int Id__Water = Tiles[X, Y, Depth].id;
			
			// Lava counts the same as water for lighting coral.
			if(ts._nature_Element.Term__Water(Id__Water) ||
				ts._nature_Element.Term__Lava(Id__Water)) {return true;}
		}
		return false;
	}



	/// <summary>
	/// Each nested class holds only a constant base sprite name, which the builders pass to
	/// ts._Set_Sprite_Name.
	/// </summary>
	public class _Flower {
		public readonly string sprite_Name = "Tile_Flower";
	}
	public class _Feces_Combine {
		public readonly string sprite_Name = "Tile_Feces_Combine";
		
		/// <summary>
		/// Vertical offset passed to PosAddY for the flower or rose layer of a combined tile.
		/// </summary>
		public readonly int combine_Position_Y = 3;
	}
	public class _Vine {
		public readonly string sprite_Name = "Tile_Vine";
	}
	public class _Seagrass {
		public readonly string sprite_Name = "Tile_Seagrass_Green";
	}
}
