/*
 * Chooses the sprite for a food tile from its id: the pink birthday cake gets its own sprite name
 * and animated refresh, while every other id refreshes with the sprite name stored for it in
 * _Tile.tiles.
 */
using UnityEngine;

public class Tile_Sprite__Food : MyBehaviour {
	public Manager mag;

	public Tile_Sprite__Manager ts;

	public _Cake_Birthday _cake_Birthday = new _Cake_Birthday();
	public class _Cake_Birthday {
		public readonly string sprite_Name = "Tile_Cake_Birthday_Pink";
	}

	public void _Set(Tile__Manager.Tile[,,] Tiles, int Depth, 
	int X, int Y, int I, int J, int Id) {
		if (Term_Cake_Birthday(Id)) {
			Cake_Birthday(Tiles, Depth, X, Y, I, J, Id);
		} else {
			ts._Sprite_Refresh(_Tile.tiles[Id].sprite_Name);
		}
	}

	public bool Term_Cake_Birthday(int Id) {
		if (Id == _Tile.id.food.cake.birthday.pink) {
			return true;
		} 
		return false;
	}
	private void Cake_Birthday(Tile__Manager.Tile[,,] Tiles, int Depth, 
	int X, int Y, int I, int J, int Id) {
		ts._Set_Sprite_Name(_cake_Birthday.sprite_Name);

		// The refresh argument is the step of the fire entry in ts.animation, so the cake's frame
		// comes from that animation entry rather than from a value of its own.
		ts._Sprite_Refresh(ts.animation.types[ts.animation._id.fire].step);
	}
}
