/*
 * Lays out a form of input rows made of titles, colons, input fields with icons and message lines,
 * plus a forget-password button. Titles, input texts and messages are held as jagged per-row
 * tables, which Unity does not serialize. Init therefore first hands each table to
 * Language_Combine with its flat Bitmap and Dynamic arrays and its own root count. Only then does
 * it apply the array-wide PosSetsX and Labelss_Language_Pivot helpers. Every offset is a readonly
 * _layout value multiplied by Global.layout.direction.
 */
using UnityEngine;
using Photon;

public class Network__Account__Input_Field__Prefab : MyBehaviour {
    public GameObject[] title__Roots;
    public GameObject[] title__Text__Roots;
    /// <summary>
    /// Jagged, so Unity leaves it null on load. Init passes it by ref to Language_Combine before
    /// anything reads it.
    /// </summary>
    public GameObject[][] title__Text__Objs;
    public UILabel[][] title__Text__Labels;
    public GameObject[] title__Text__Bitmap__Objs;
    public UILabel[] title__Text__Bitmap__Labels;
    public GameObject[] title__Text__Dynamic__Objs;
    public UILabel[] title__Text__Dynamic__Labels;
    public GameObject[] colon__Objs;
    public GameObject[] input_Field__Roots;
    public GameObject[] input_Field__Text__Roots;
    public GameObject[][] input_Field__Text__Objs;
    public UILabel[][] input_Field__Text__Labels;
    public GameObject[] input_Field__Text__Bitmap__Objs;
    public UILabel[] input_Field__Text__Bitmap__Labels;
    public GameObject[] input_Field__Text__Dynamic__Objs;
    public UILabel[] input_Field__Text__Dynamic__Labels;
    public GameObject[] input_Field__Icon__Roots;
    public GameObject[] input_Field__Icon__Pivots;
    public UISprite[] input_Field__Icon__Sprites;
    public GameObject[] message__Roots;
    public GameObject[][] message__Text__Objs;
    public UILabel[][] message__Text__Labels;
    public GameObject[] message__Text__Bitmap__Objs;
    public UILabel[] message__Text__Bitmap__Labels;
    public GameObject[] message__Text__Dynamic__Objs;
    public UILabel[] message__Text__Dynamic__Labels;
    public GameObject button__Forget_Password__Root;
    public GameObject[] button__Forget_Password__Text__Objs;
    public UILabel[] button__Forget_Password__Text__Labels;
    #region layout
    public _Layout _layout = new _Layout();
    public class _Layout {
        public Position_X position_X = new Position_X();
        public class Position_X {
            /// <summary>
            /// Title at -75, colon at -35.5 and input root at 23 run left to right. All three
            /// change sign together when direction is -1.
            /// </summary>
            public readonly float title = -75;
            public readonly float colon = -35.5f;
            public Input_Field input_Field = new Input_Field();
            public class Input_Field {
                public readonly float root =  23f;
                public readonly float text = -46f;
                public readonly float icon =  43.5f;
            }
            public readonly float message = -52f;
            public readonly float button__Forget_Password = 23f;
        }
    }
    #endregion
    public void Init() {
        // Each Combine call takes the length of its own root array as the count, so titles, input
        // fields and messages are counted separately.
        Language_Combine(ref title__Text__Objs,
                         ref title__Text__Labels,
                         ref title__Text__Bitmap__Objs,
                         ref title__Text__Bitmap__Labels,
                         ref title__Text__Dynamic__Objs,
                         ref title__Text__Dynamic__Labels,
                         title__Roots.Length);

        Language_Combine(ref input_Field__Text__Objs,
                         ref input_Field__Text__Labels,
                         ref input_Field__Text__Bitmap__Objs,
                         ref input_Field__Text__Bitmap__Labels,
                         ref input_Field__Text__Dynamic__Objs,
                         ref input_Field__Text__Dynamic__Labels,
                         input_Field__Roots.Length);

        Language_Combine(ref message__Text__Objs,
                         ref message__Text__Labels,
                         ref message__Text__Bitmap__Objs,
                         ref message__Text__Bitmap__Labels,
                         ref message__Text__Dynamic__Objs,
                         ref message__Text__Dynamic__Labels,
                         message__Roots.Length);

        // The direction is read only after all three Combine calls, and the pivot calls below
        // receive the jagged arrays those calls left in the fields.
        int direction = Global.layout.direction;
        // PosSetsX takes the whole array and one x, so every row's title text root gets -75 times
        // direction.
        PosSetsX(title__Text__Roots, _layout.position_X.title * direction);
        // Labelss_Language_Pivot works on the jagged table, with the same -1, 0 arguments used by
        // the single-group Labels_Language_Pivot calls in the other account prefabs.
        Labelss_Language_Pivot(title__Text__Objs,        ref title__Text__Labels,         -1, 0);
        // Colons have no root; their objects are moved directly, to -35.5 times direction.
        PosSetsX(colon__Objs, _layout.position_X.colon * direction);
        PosSetsX(input_Field__Roots, _layout.position_X.input_Field.root * direction);
        PosSetsX(input_Field__Text__Roots, _layout.position_X.input_Field.text * direction);
        Labelss_Language_Pivot(input_Field__Text__Objs,  ref input_Field__Text__Labels,  -1, 0);
        // Only the icon roots are moved; the icon pivots and sprites keep their prefab settings.
        PosSetsX(input_Field__Icon__Roots, _layout.position_X.input_Field.icon * direction);
        PosSetsX(message__Roots, _layout.position_X.message * direction);
        Labelss_Language_Pivot(message__Text__Objs,      ref message__Text__Labels, -1, 0);
        // The single forget-password root uses PosSetX at 23, the same value as the input field
        // roots, so it matches their x in either direction.
        PosSetX(button__Forget_Password__Root, _layout.position_X.button__Forget_Password * direction);
    }
}
