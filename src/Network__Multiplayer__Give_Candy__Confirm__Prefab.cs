/*
 * Lays out a two-player give-candy confirmation for Global.layout.direction. Init puts the first
 * player root at the opposite of the image offset and the second at the offset itself, each times
 * direction. It sets both image roots' x scale to direction, moves and flips the arrow, places the
 * candy root and candy, and runs the language pivot on the candy label.
 */
using System;
using UnityEngine;

public class Network__Multiplayer__Give_Candy__Confirm__Prefab : MyBehaviour {
    // Player
    public GameObject[] player_Roots;
    //
    public GameObject[] image_Roots;
    public GameObject[] image_Pivots;
    /// <summary>
    /// image_Objs and images are NonSerialized, so Unity neither shows nor keeps them, and Init
    /// does not fill them.
    /// </summary>
    [NonSerialized]
    public GameObject[] image_Objs;
    [NonSerialized]
    public Player__Image[] images;
    //
    public UISprite[] color_Sprites;
    public GameObject arrow_Sprite_Obj;
    public UILabel[] name_Labels;

    public GameObject candy_Root;
    public GameObject candy_Candy_Obj;
    public GameObject candy_Label_Obj;
    public UILabel candy_Label;

    public _Layout _layout = new _Layout();
    public class _Layout {
        public Position_X position_X = new Position_X();
        public class Position_X {
            public readonly float image = 59.5f;
            //
            public readonly float arrow = 2f;

            public Candy candy = new Candy();
            public class Candy {
                public readonly float root = 2f;
                public readonly float candy = -8f;
            }
        }
    }

    public void Init() {
        // Direction
        int direction = Global.layout.direction;
        // Left
        MyBehaviour.PosSetX(player_Roots[0], MyExtension.Opposite(_layout.position_X.image) * direction); // Image
        MyBehaviour.ScaleSetX(image_Roots[0], direction); // > Root
        // Right
        MyBehaviour.PosSetX(player_Roots[1], _layout.position_X.image * direction); // Image
        MyBehaviour.ScaleSetX(image_Roots[1], direction); // > Root
        // Arrow
        MyBehaviour.PosSetX(arrow_Sprite_Obj, _layout.position_X.arrow * direction);
        MyBehaviour.ScaleSetX(arrow_Sprite_Obj, direction);
        // Candy
        MyBehaviour.PosSetX(candy_Root, _layout.position_X.candy.root * direction);
        MyBehaviour.PosSetX(candy_Candy_Obj, _layout.position_X.candy.candy * direction);
        // > Label
        MyBehaviour.Label_Language_Pivot(candy_Label_Obj, ref candy_Label);
    }
}
