/*
 * Holds the chat panel's references and, in Init, mirrors its layout for Global.layout.direction.
 * Init first moves the top, bottom and right anchor roots to the screen anchor edges. It then
 * places the close button, slider, voice button, input field parts and send button at fixed X
 * offsets from _layout, each multiplied by direction. It also sets the x scale of several objects
 * to direction. Label arrays are passed by ref to the language pivot helpers, so those helpers may
 * replace the arrays.
 */
using UnityEngine;

public class Network__Multiplayer__Chat__Prefab : MyBehaviour {
    // Parent
    public GameObject[] anchor__Top__Roots;
    public GameObject[] anchor__Bottom__Roots;
    public GameObject[] anchor__Right__Roots;

    public GameObject button__Close__Root;

    public GameObject middle__Root;
    public GameObject middle__Pivot;
    //
    public GameObject message__Pivot__Root;
    public BoxCollider message__Pivot__Collider;
    //
    public GameObject no_Message__Root;
    public GameObject[] no_Message__Text__Objs;
    public UILabel[] no_Message__Text__Labels;

    public GameObject slider__Root;
    public GameObject slider__Button__Root;
    public UISprite slider__Button__Sprite__Middle__Sprite;
    public GameObject slider__Button__Sprite__Top__Obj;
    public GameObject slider__Button__Sprite__Bottom__Obj;
    //
    public UISprite slider__Bg__Sprite__Middle__Sprite;
    public GameObject slider__Bg__Sprite__Top__Obj;
    public GameObject slider__Bg__Sprite__Bottom__Obj;

    public GameObject button__Voice__Root;
    public GameObject button__Voice__Obj;
    public UISprite button__Voice__Sprite;

    public GameObject input_Field__Root;
    public GameObject input_Field__Pivot;
    public GameObject input_Field__Icon__Root;
    public GameObject input_Field__Icon__Obj;
    public UISprite input_Field__Icon__Sprite;
    //
    public GameObject input_Field__Text__Root;
    public GameObject[] input_Field__Text__Objs;
    public UILabel[] input_Field__Text__Labels;
    //
    public GameObject input_Field__Pen__Root;

    public GameObject button__Send__Root;
    public GameObject button__Send__Obj;
    public UISprite button__Send__Sprite;
    
    /// <summary>
    /// X offsets for one reading direction; Init multiplies each by Global.layout.direction. With a
    /// direction of -1 the close button goes from -7 to 7, and the voice button (-99) and send
    /// button (99) trade sides.
    /// </summary>
    public _Layout _layout = new _Layout();
    public class _Layout {
        public Position_X position_X = new Position_X();
        public class Position_X {
            public readonly float button__Close = -7f;

            public readonly float slider = -5.5f;

            public readonly float button__Voice = -99f;

            public Input_Field input_Field = new Input_Field();
            public class Input_Field {
                public readonly float pivot = -85f;
                public readonly float pen = 83.5f;
            }

            public readonly float button__Send = 99f;
        }
    }

    /// <summary>
    /// Top anchors go to the positive half-height and bottom anchors to its opposite, whatever the
    /// direction. The right anchors get half the screen width times direction, so they follow the
    /// reading direction.
    /// </summary>
    public void Init() {
        // Direction
        int direction = Global.layout.direction;
        // Anchor
        MyBehaviour.PosSetsY(anchor__Top__Roots, _Screen._anchor.height_Half);
        MyBehaviour.PosSetsY(anchor__Bottom__Roots, MyExtension.Opposite(_Screen._anchor.height_Half));
        MyBehaviour.PosSetsX(anchor__Right__Roots, _Screen._anchor.width_Half * direction);

        // Close
        MyBehaviour.PosSetX(button__Close__Root, _layout.position_X.button__Close * direction);

        // Left
        // Button
        // Slider
        MyBehaviour.PosSetX(slider__Root, _layout.position_X.slider * direction);

        // Right
        // Button
        // Voice
        MyBehaviour.PosSetX(button__Voice__Root, _layout.position_X.button__Voice * direction);
        // The voice root is moved, and the object under it gets its x scale set to direction,
        // which gives a mirrored icon at the mirrored spot.
        MyBehaviour.ScaleSetX(button__Voice__Obj, direction);
        // Input Field
        MyBehaviour.PosSetX(input_Field__Pivot, _layout.position_X.input_Field.pivot * direction);
        // > Text
        MyBehaviour.Labels_Language_Pivot(input_Field__Text__Objs, ref input_Field__Text__Labels);
        // > Icon
        MyBehaviour.ScaleSetX(input_Field__Icon__Obj, direction);
        // > Pen
        MyBehaviour.PosSetX(input_Field__Pen__Root, _layout.position_X.input_Field.pen * direction);
        // The pen root gets both the mirrored offset and the x scale. The voice and send buttons
        // instead apply the scale to a child object.
        MyBehaviour.ScaleSetX(input_Field__Pen__Root, direction);
        // Send
        MyBehaviour.PosSetX(button__Send__Root, _layout.position_X.button__Send * direction);
        MyBehaviour.ScaleSetX(button__Send__Obj, direction);
    }
}
