/*
 * Lays out the world-cloud browse prefab for the current reading direction. Init reads
 * Global.layout.direction once and multiplies most horizontal offsets from the nested _Layout
 * tables by it before handing them to the MyBehaviour placement helpers. The filter bar, keyword
 * label, date and rate buttons, the snapshot slots, their rate badges and zoom buttons, and the
 * page buttons are placed in that order. Init must run after the serialized references are
 * assigned, because it indexes several arrays directly.
 */
using UnityEngine;

public class Network__Single__World_Cloud__Browse__Prefab : MyBehaviour {

    public GameObject filter__Root;
    public GameObject filter__Left__Root;
    public GameObject filter__Right__Root;

	public GameObject button__Search__Root;
    public GameObject button__Search__Obj;
    public UISprite button__Search__Sprite;

    public GameObject keyword_Root;
    public GameObject keyword_Obj;
    public UILabel keyword_Label;

    public GameObject button__Date__Root;
    public GameObject button_Day_Obj;
    public GameObject[] button_Day_Text_Objs;
    public UILabel[] button_Day_Text_Labels;
    public GameObject button_Month_Obj;
    public GameObject[] button_Month_Text_Objs;
    public UILabel[] button_Month_Text_Labels;
    public GameObject button_Year_Obj;
    public GameObject[] button_Year_Text_Objs;
    public UILabel[] button_Year_Text_Labels;

	public GameObject button__Sort__Rate__Root;
    public GameObject button__Sort__Rate__Heart__Obj;
    public GameObject button__Sort__Rate__Arrow__Obj;
    public UISprite button__Sort__Rate__Arrow__Sprite;
    public UISprite[] button__Sort__Rate__Bg__Sprites;

    public GameObject[] button__Page__Roots;
    public GameObject[] button__Page__Objs;

    public GameObject[] snapshot_Objs;
    public GameObject[] snapshot__Colliders_1;
    public GameObject[] snapshot__Colliders_2;
    public GameObject[] snapshot__Colliders_3;
    public UITexture[] snapshot_Textures;
    public UISprite[] snapshot_Bg_Sprites;
    public GameObject[] snapshot__Rate__Roots;
    public GameObject[] snapshot__Rate__Heart__Objs;
    public GameObject[] snapshot__Rate__Value__Objs;
    public UILabel[] snapshot__Rate__Value__Labels;
    public GameObject[] snapshot__Rate__Bg__Objs;
    public UISprite[] snapshot__Rate__Bg__Sprites;
    public GameObject[] snapshot__Zoom__Roots;

    public GameObject message_Root;
    public GameObject[] message_Text_Objs;
    public UILabel[] message_Text_Labels;

	/// <summary>
	/// Fixed horizontal offsets for every laid-out element. Most values are given for direction 1,
	/// and Init scales them by the runtime direction.
	/// </summary>
	public _Layout _layout = new _Layout();

	public class _Layout {
		public Position_X position_X = new Position_X();
        public class Position_X {
			public Filter filter = new Filter();
            public class Filter {
	            public readonly float root = 77f;
	            public readonly float button_Search = 5.5f;
	            public readonly float keyword = 15f;
				public Button_Sort_Rate button_Sort_Rate = new Button_Sort_Rate();
				public class Button_Sort_Rate {
		            public readonly float root = -9.5f;
		            public readonly float heart = -2.5f;
		            public readonly float arrow = 5;
		        }
				public Button_Date button_Date = new Button_Date();
				public class Button_Date {
		            public readonly float root = -23;
		            public readonly float year = -10.5f;
		            public readonly float month = -29.5f;
		            public readonly float day = -44.5f;
		        }
            }
            public Screenshot screenshot = new Screenshot();
            public class Screenshot {
	            public readonly float root = -52f;
	            public readonly float collider_Bottom = -6f;
	            public Rate rate = new Rate();
				public class Rate {
			        public readonly float root = 24;
			        public readonly float heart_Offset = -3.5f;
			        public readonly float value = -1.5f;
				}
	            public readonly float zoom = 20f;
	            public readonly float button_Page = 86f;
            }
        }        
	}

    /// <summary>
    /// Every offset except the rate value offset and the page-button offset is multiplied by
    /// direction. For example, the right filter root gets 77 when direction is 1 and -77 when it is
    /// -1.
    /// </summary>
    public void Init() {
		int direction = Global.layout.direction;
		// The left and right filter roots share one magnitude. The left side receives
		// MyExtension.Opposite of it, so the two roots stay paired around the centre.
		PosSetX(filter__Left__Root, MyExtension.Opposite(_layout.position_X.filter.root) * direction);
		PosSetX(filter__Right__Root, _layout.position_X.filter.root * direction);

		PosSetX(button__Search__Root, _layout.position_X.filter.button_Search * direction);
		// The search button object receives direction itself as its x scale value rather than an
		// offset.
		ScaleSetX(button__Search__Obj, direction);

		PosSetX(keyword_Root, _layout.position_X.filter.keyword * direction);
		Label_Language_Pivot(keyword_Obj, ref keyword_Label);

		PosSetX(button__Sort__Rate__Root, _layout.position_X.filter.button_Sort_Rate.root * direction);
		PosSetX(button__Sort__Rate__Heart__Obj, _layout.position_X.filter.button_Sort_Rate.heart * direction);
		PosSetX(button__Sort__Rate__Arrow__Obj, _layout.position_X.filter.button_Sort_Rate.arrow * direction);

		PosSetX(button__Date__Root, _layout.position_X.filter.button_Date.root * direction);
		PosSetX(button_Year_Obj, _layout.position_X.filter.button_Date.year * direction);
		PosSetX(button_Month_Obj, _layout.position_X.filter.button_Date.month * direction);
		PosSetX(button_Day_Obj, _layout.position_X.filter.button_Date.day * direction);

        // Only slots 0 and 2 are moved, using the root offset and its Opposite, so slot 1 keeps
        // its prefab position. snapshot_Objs must therefore hold at least three entries.
        PosSetX(snapshot_Objs[0], _layout.position_X.screenshot.root * direction);
        PosSetX(snapshot_Objs[2], MyExtension.Opposite(_layout.position_X.screenshot.root) * direction);

		PosSetsX(snapshot__Rate__Roots, _layout.position_X.screenshot.rate.root * direction);		

        // The value offset is passed without being multiplied by direction, together with the
        // constant 1. The label helper receives these as they stand.
        Labels_Language_Pivot(snapshot__Rate__Value__Objs, ref snapshot__Rate__Value__Labels, 1, _layout.position_X.screenshot.rate.value);
        Sprites_Pivot(ref snapshot__Rate__Bg__Sprites, direction);
        // The rate background objects are set to x 0 regardless of direction.
        PosSetsX(snapshot__Rate__Bg__Objs, 0);

        
        PosSetsX(snapshot__Zoom__Roots, _layout.position_X.screenshot.zoom * direction);

        // Only the collider at index 1 of each of the three collider arrays gets the bottom
        // offset. Each array therefore needs at least two entries.
        int i = 1;
        PosSetX(snapshot__Colliders_1[i], _layout.position_X.screenshot.collider_Bottom * direction);
        PosSetX(snapshot__Colliders_2[i], _layout.position_X.screenshot.collider_Bottom * direction);
        PosSetX(snapshot__Colliders_3[i], _layout.position_X.screenshot.collider_Bottom * direction);

        // The page-button offset is passed unscaled, and Layout_Page_Button receives the roots and
        // objects together.
        Layout_Page_Button(
            button__Page__Roots, 
            button__Page__Objs, 
            _layout.position_X.screenshot.button_Page
            );
    }
}
