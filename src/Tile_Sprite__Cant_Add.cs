/*
 * Shows a tinted, half-transparent marker over tiles where something could not be added, then
 * fades it out and removes it. _Set creates or reuses an entry keyed by x, y and depth and
 * restarts its fade; _Update maps each entry from world position to the display grid and redraws
 * it through the shared Tile_Sprite__Manager. Each entry waits for time_Stay, then loses alpha at
 * alpha_Speed per second, and at most one faded entry is removed per _Update call.
 */
using UnityEngine;

public class Tile_Sprite__Cant_Add : MyBehaviour {
	public Manager mag;
	public Tile_Sprite__Manager ts;

	//Alpha;
	private const float alpha = .5f;

	//Time;
	private const float time_Stay = 1f;
	private const float alpha_Speed = 1f;

	//컬러;
	private readonly Color color = new Color(.8980392f, 0f, .3137255f, 1f);

	public System.Collections.Generic.List<Tiles> tiles = new System.Collections.Generic.List<Tiles>();

	public class Tiles {
		public int id;

		public int x;
		public int y;
		public int depth;

		public string _string;

		//Step -------------------------;
		public int step;
		public float timer;
		public float alpha;
	}

	public void _Update () {
		if (tiles.Count > 0) {
			int dt = -1;
			for (int i = 0;i < tiles.Count;i ++) {
				// World coordinates become display-grid indices relative to the bottom-left tile;
				// J carries an extra +1 row offset.
				int I = tiles[i].x - (int)mag.graphic.tile.world.bottom_Left.x;
				int J = tiles[i].y - (int)mag.graphic.tile.world.bottom_Left.y + 1;

				// Horizontal wrap, e.g. world width 100 and I = -2 gives 98; anything still out of
				// range is skipped by the bounds check below.
				Tile_Display_X_Loop(ref I);

				//스프라이트 정하기;
				if (I >= 0 && I < mag.tile.objs.GetLength(0) && J >= 0 && J < mag.tile.objs.GetLength(1)) {
					Sprite_Set(i, tiles[i].depth, I, J);
				}

				//스탭 세팅;
				if (tiles[i].step == 0) {
					//타이머 끝나면;
					if (Term_Timer(ref tiles[i].timer, time_Stay)) {
						tiles[i].step ++;
					}
				}else if (tiles[i].step == 1) {
					//알파 작아지기;
					tiles[i].alpha -= MyExtension.TiMe(alpha_Speed);
					// Only the last faded index is kept, so several entries fading together are
					// removed over successive calls.
					if (tiles[i].alpha <= 0) {
						Set(ref dt, i);
					}
				}
			}
			// Removal happens after the loop so indices stay valid while iterating; dt of -1
			// removes nothing.
			Disable(dt);
		}
	}
	void Tile_Display_X_Loop (ref int I) {
		if (I < 0) {
			I += mag.tile.world_Size.width;
		}else if (I >= mag.tile.display_Size.width) {
			I -= mag.tile.world_Size.width;
		}
	}
	public void Sprite_Set (int List_Id, int Depth, int I, int J) {
		Active(mag.tile.objs[I, J], true);

		int id = tiles[List_Id].id;

		ts.Set_Sprite(id, mag.tile.clss[I, J]);

		//Type;
		int type = _Tile.tiles[id].type;
		//타일;
		if (type == _Tile.type.tile) {
			//Depth_Tile;
			ts.tp.objs = mag.tile.clss[I, J].objs[Depth];
			ts.tp.sprites = mag.tile.clss[I, J].sprites[Depth];

			//Sprites Atlas;
			if (Depth < _Tile.depth.collider) {
				// Atlas sprites are only assigned for depths below the collider layer.
				Sprites_Atlas(ref ts.tp.sprites, _Tile.altas[_Tile.tiles[id].altas]);
			}

			bool array = true;
			// When Term_Sprite_Set_Type returns false, the single sprite is refreshed by name and
			// the standard path is used instead of the array.
			if (!ts.Term_Sprite_Set_Type(ref array, id)) {
				//スプライト;
				ts._Sprite_Refresh(_Tile.tiles[id].sprite_Name);

				//Toggle Off;
				False(ref array);
			}
			if (array) {
				Sprite_Set_Array(List_Id, id);
			} else {
				Sprite_Set_Standard(List_Id, id);
			}


		//Text;
		}else if (type == _Tile.type._string) {
			ts._text_String.String_Cant_Add(id);

			Label_Text(ref ts.tp.label, tiles[List_Id]._string);
			Label_Color(ref ts.tp.label, color);
			// Final alpha is the base 0.5 times the fade, e.g. fade 0.4 gives 0.2.
			Label_Alpha(ref ts.tp.label, alpha * tiles[List_Id].alpha);
		}
	}
	//Standard;
	void Sprite_Set_Standard (int List_Id, int Id) {
		// The standard path only touches the first sprite of the depth layer.
		int child = 0;

		//사이즈;
		Sprite_Size(ref ts.tp.sprites[child], MyExtension.TPS(_Tile.tiles[Id].sprite.size.width), MyExtension.TPS(_Tile.tiles[Id].sprite.size.height));
		//컬러;
		ts._Sprite_Color(color);
		//알파;
		Sprite_Alpha(ref ts.tp.sprites[child], alpha * tiles[List_Id].alpha);
	}
	//스프라이트 배열;
	void Sprite_Set_Array (int List_Id, int Id) {
		//사이즈;
		Sprites_Size(ref ts.tp.sprites, MyExtension.TPS(_Tile.tiles[Id].sprite.size.width), MyExtension.TPS(_Tile.tiles[Id].sprite.size.height));
		//컬러;
		ts._Sprites_Color(color);
		//알파;
		Sprites_Alpha(ref ts.tp.sprites, alpha * tiles[List_Id].alpha);
	}
	//Set;
	public void _Set (int Tile_Id, int X, int Y, int Depth, string String = "") {
		int id = 0;
		// An existing marker at the same x, y and depth is reused, so repeated failures restart
		// its fade instead of stacking markers.
		if (!Check_Same(ref id, X, Y, Depth)) {
			//Make New;
			tiles.Add(new Tiles());

			//Id;
			Set(ref id, tiles.Count - 1);
		}
		//그림;
		Set(ref tiles[id].id, Tile_Id);

		//타일 위치;
		Set(ref tiles[id].x, X);
		Set(ref tiles[id].y, Y);
		Set(ref tiles[id].depth, Depth);

		//세팅;
		Zero(ref tiles[id].step);
		Zero(ref tiles[id].timer);
		One(ref tiles[id].alpha);

		//String;
		Set(ref tiles[id]._string, String);
	}
	/// <summary>
	/// Returns the first matching index through List_Id, which is left unchanged when there is no
	/// match.
	/// </summary>
	public bool Check_Same (ref int List_Id, int X, int Y, int Depth) {
		if (tiles.Count > 0) {
			for (int i = 0;i < tiles.Count;i ++) {
				if (tiles[i].x == X && tiles[i].y == Y && tiles[i].depth == Depth) {
					List_Id = i;
					return true;
				}
			}
		}
		return false;
	}
	public void Disable (int List_Id) {
		if (List_Id >= 0) {
			tiles.RemoveAt(List_Id);
		}
	}
}
