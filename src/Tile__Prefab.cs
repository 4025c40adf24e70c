/*
 * Copies the per-layer GameObject and UISprite arrays assigned to this component's public fields
 * into the jagged objs and sprites arrays. Those are indexed first by a _Tile.depth value, then by
 * position within the layer. The colour overlay object is hidden and its sprite depth is set.
 */
using UnityEngine;
using Photon;

public class Tile__Prefab : MyBehaviour
{
    public GameObject[] obj;

    public GameObject[][] objs;

    public UISprite[][] sprites;



    public GameObject[] back_Objs;
    public UISprite[] back_Sprites;

    public GameObject[] middle_Objs;
    public UISprite[] middle_Sprites;

    public GameObject[] front_Objs;
    public UISprite[] front_Sprites;

    public GameObject[] text_Objs;
    public UISprite[] text_Sprites;

    public GameObject[] wire_1_Objs;
    public UISprite[] wire_1_Sprites;

    public GameObject[] wire_2_Objs;
    public UISprite[] wire_2_Sprites;

 

    public GameObject string_Obj;
    public UILabel string_Label;

    public GameObject color_Obj;
    public UISprite color_Sprite;


    /// <summary>
    /// Each depth passed to Init_Set must be below _Tile.depth.number, the outer length of objs and
    /// sprites.
    /// </summary>
    public void Init()
	{
        objs = new GameObject[_Tile.depth.number][];
        sprites = new UISprite[_Tile.depth.number][];

        Init_Set(_Tile.depth.back, ref back_Objs, ref back_Sprites);
        Init_Set(_Tile.depth.middle, ref middle_Objs, ref middle_Sprites);
        Init_Set(_Tile.depth.front, ref front_Objs, ref front_Sprites);
		Init_Set(_Tile.depth.text, ref text_Objs, ref text_Sprites);

		Init_Set(_Tile.depth.wire._1, ref wire_1_Objs, ref wire_1_Sprites);
		Init_Set(_Tile.depth.wire._2, ref wire_2_Objs, ref wire_2_Sprites);

        Active(this.color_Obj, false);
        Sprite_Depth(ref this.color_Sprite, _Sprite.depth.toggle_Mode.tile_Color);
    }

    /// <summary>
    /// The length comes from Objs, so Sprites must be at least as long. Both source fields are then
    /// set to null through ref, so a second Init would read null arrays.
    /// </summary>
    private void Init_Set(int Depth, ref GameObject[] Objs, ref UISprite[] Sprites)
    {
        objs[Depth] = new GameObject[Objs.Length];
        sprites[Depth] = new UISprite[Objs.Length];

        for (int i = 0; i < objs[Depth].Length; i++)
        {
            objs[Depth][i] = Objs[i];
            sprites[Depth][i] = Sprites[i];
        }

        Objs = null;
        Sprites = null;
    }
}
