/*
 * Holds the inspector-assigned GameObject and UISprite references that make up the player's
 * layered body image, and groups them into per-part wrappers. Each wrapper is a pivot, object and
 * sprite triple, nested by body region and by right or left side. Init must run before the
 * wrappers are read: it sizes the body arrays from the pivot arrays, replaces each wrapper with a
 * fresh one filled from the matching references, then passes the handheld root to the Parent and
 * ObjReset helpers. Roots, offsets and the head component stay plain references and are never
 * wrapped.
 */
using UnityEngine;

public class Player__Image : MyBehaviour
{
    /// <summary>
    /// These top-level references, like every Root and Offset field below, are not wrapped by Init
    /// and are only reachable through the fields themselves.
    /// </summary>
    public GameObject root, angle, offset, pivot;
    public GameObject body_Upper_Root, body_Upper_Offset;
    /// <summary>
    /// The upper arrays are parallel: index i of pivots, objects and sprites forms one wrapped
    /// part, so the object and sprite arrays need at least as many entries as the pivot array.
    /// </summary>
    public GameObject[] body_Upper_Pivots, body_Upper_Objs;
    public UISprite[]   body_Upper_Sprites;
    public GameObject body_Middle_Root, body_Middle_Offset;
    /// <summary>
    /// Parallel like the upper arrays, but filled inside the upper loop, so these must hold at
    /// least as many entries as body_Upper_Pivots.
    /// </summary>
    public GameObject[] body_Middle_Pivots, body_Middle_Objs;
    public UISprite[]   body_Middle_Sprites;
    public GameObject body_Lower_Root, body_Lower_Offset;
    /// <summary>
    /// Filled in a loop of its own over body_Lower_Pivots.Length, so its length may differ from the
    /// upper and middle arrays.
    /// </summary>
    public GameObject[] body_Lower_Pivots, body_Lower_Objs;
    public UISprite[]   body_Lower_Sprites;
    public GameObject body_Back_Root, body_Back_Offset, body_Back_Pivot, body_Back_Obj;
    public UISprite   body_Back_Sprite;
    public GameObject body_Plus_Root, body_Plus_Pivot, body_Plus_Obj;
    public UISprite   body_Plus_Sprite;
    public GameObject body_Handheld_Root;
    public GameObject neck_Root, neck_Offset, neck_Pivot, neck_Obj;
    public UISprite   neck_Sprite;
    public GameObject arm_Right_Upper_Root, arm_Right_Upper_Offset, arm_Right_Upper_Back_Pivot, arm_Right_Upper_Back_Obj, arm_Right_Upper_Front_Pivot, arm_Right_Upper_Front_Obj;
    public UISprite   arm_Right_Upper_Back_Sprite, arm_Right_Upper_Front_Sprite;
    public GameObject arm_Right_Lower_Root, arm_Right_Lower_Offset, arm_Right_Lower_Back_Pivot, arm_Right_Lower_Back_Obj, arm_Right_Lower_Front_Pivot, arm_Right_Lower_Front_Obj;
    public UISprite   arm_Right_Lower_Back_Sprite, arm_Right_Lower_Front_Sprite;
    public GameObject arm_Right_Sleeve_Root, arm_Right_Sleeve_Pivot, arm_Right_Sleeve_Obj;
    public UISprite   arm_Right_Sleeve_Sprite;
    public GameObject hand_Right_Root, hand_Right_Offset, hand_Right_Back_Pivot, hand_Right_Back_Obj, hand_Right_Middle_Pivot, hand_Right_Middle_Obj, hand_Right_Front_Pivot, hand_Right_Front_Obj;
    public UISprite   hand_Right_Back_Sprite, hand_Right_Middle_Sprite, hand_Right_Front_Sprite;
    public GameObject hand_Right_Plus_Root, hand_Right_Plus_Pivot, hand_Right_Plus_Obj;
    public UISprite   hand_Right_Plus_Sprite;
    public GameObject hand_Right_Handheld_Root;
    public GameObject arm_Left_Upper_Root, arm_Left_Upper_Offset, arm_Left_Upper_Back_Pivot, arm_Left_Upper_Back_Obj, arm_Left_Upper_Front_Pivot, arm_Left_Upper_Front_Obj;
    public UISprite   arm_Left_Upper_Back_Sprite, arm_Left_Upper_Front_Sprite;
    public GameObject arm_Left_Lower_Root, arm_Left_Lower_Offset, arm_Left_Lower_Back_Pivot, arm_Left_Lower_Back_Obj, arm_Left_Lower_Front_Pivot, arm_Left_Lower_Front_Obj;
    public UISprite   arm_Left_Lower_Back_Sprite, arm_Left_Lower_Front_Sprite;
    public GameObject arm_Left_Sleeve_Root, arm_Left_Sleeve_Pivot, arm_Left_Sleeve_Obj;
    public UISprite   arm_Left_Sleeve_Sprite;
    public GameObject hand_Left_Root, hand_Left_Offset, hand_Left_Back_Pivot, hand_Left_Back_Obj, hand_Left_Middle_Pivot, hand_Left_Middle_Obj, hand_Left_Front_Pivot, hand_Left_Front_Obj;
    public UISprite   hand_Left_Back_Sprite, hand_Left_Middle_Sprite, hand_Left_Front_Sprite;
    public GameObject hand_Left_Plus_Root, hand_Left_Plus_Pivot, hand_Left_Plus_Obj;
    public UISprite   hand_Left_Plus_Sprite;
    public GameObject hand_Left_Handheld_Root;
    public GameObject handheld_Root, handheld_Pivot, handheld_Angle;
    /// <summary>
    /// The handheld objects, sprites and trilinear references are not wrapped by Init; of the
    /// handheld fields, only handheld_Root is used there.
    /// </summary>
    public GameObject[] handheld_Objs;
    public UISprite[]   handheld_Sprites;
    public GameObject handheld_Trilinear_Pivot;
    public UISprite   handheld_Trilinear_Sprite;
    public GameObject leg_Right_Upper_Root, leg_Right_Upper_Offset, leg_Right_Upper_Pivot, leg_Right_Upper_Obj;
    public UISprite   leg_Right_Upper_Sprite;
    public GameObject leg_Right_Lower_Root, leg_Right_Lower_Offset, leg_Right_Lower_Pivot, leg_Right_Lower_Obj;
    public UISprite   leg_Right_Lower_Sprite;
    public GameObject foot_Right_Root, foot_Right_Lower_Root, foot_Right_Lower_Pivot, foot_Right_Lower_Obj;
    public UISprite   foot_Right_Lower_Sprite;
    public GameObject foot_Right_Upper_Root, foot_Right_Upper_Pivot, foot_Right_Upper_Obj;
    public UISprite   foot_Right_Upper_Sprite;
    public GameObject leg_Left_Upper_Root, leg_Left_Upper_Offset, leg_Left_Upper_Pivot, leg_Left_Upper_Obj;
    public UISprite   leg_Left_Upper_Sprite;
    public GameObject leg_Left_Lower_Root, leg_Left_Lower_Offset, leg_Left_Lower_Pivot, leg_Left_Lower_Obj;
    public UISprite   leg_Left_Lower_Sprite;
    public GameObject foot_Left_Root, foot_Left_Lower_Root, foot_Left_Lower_Pivot, foot_Left_Lower_Obj;
    public UISprite   foot_Left_Lower_Sprite;
    public GameObject foot_Left_Upper_Root, foot_Left_Upper_Pivot, foot_Left_Upper_Obj;
    public UISprite   foot_Left_Upper_Sprite;
    /// <summary>
    /// The head is a separate component and is not set up by this class's Init.
    /// </summary>
    public Player__Image__Head head;

    /// <summary>
    /// These wrappers exist from construction, but Init replaces each one with a new instance, so
    /// anything stored on them before Init is lost; the body arrays stay null until Init runs.
    /// </summary>
    public _Body          _body = new _Body();
    public _Image._Object _neck = new _Image._Object();
    public _Arm           _arm  = new _Arm();
    public _Hand          _hand = new _Hand();
    public _Leg           _leg  = new _Leg();
    public _Foot          _foot = new _Foot();
    public _Handheld _handheld = new _Handheld();

    /// <summary>
    /// Body slices kept as three arrays, plus single back and plus parts.
    /// </summary>
    public class _Body
    {
        public _Image._Object[] uppers, middles, lowers;
        public _Image._Object   back = new _Image._Object(), plus = new _Image._Object();
    }

    public class _Arm
    {
        public __Arm right = new __Arm(), left = new __Arm();
    }

    /// <summary>
    /// One side's arm: upper and lower segments, each split into a back and a front layer, plus a
    /// sleeve.
    /// </summary>
    public class __Arm
    {
        public Upper upper = new Upper();
        public Lower lower = new Lower();
        public _Image._Object sleeve = new _Image._Object();

        public class Upper
        {
            public _Image._Object back = new _Image._Object(), front = new _Image._Object();
        }

        public class Lower
        {
            public _Image._Object back = new _Image._Object(), front = new _Image._Object();
        }
    }

    public class _Hand
    {
        public __Hand right = new __Hand(), left = new __Hand();
    }

    /// <summary>
    /// One hand as back, middle and front layers plus an extra plus part.
    /// </summary>
    public class __Hand
    {
        public _Image._Object back = new _Image._Object(), middle = new _Image._Object(), front = new _Image._Object(), plus = new _Image._Object();
    }

    public class _Leg
    {
        public __Leg right = new __Leg(), left = new __Leg();
    }

    public class __Leg
    {
        public _Image._Object upper = new _Image._Object(), lower = new _Image._Object();
    }

    public class _Foot
    {
        public __Foot right = new __Foot(), left = new __Foot();
    }

    public class __Foot
    {
        public _Image._Object lower = new _Image._Object(), upper = new _Image._Object();
    }

    /// <summary>
    /// Handheld data: a state value, a sprite list, animation settings and a trilinear position and
    /// depth. Init touches none of it.
    /// </summary>
    public class _Handheld
    {
        public int state;
        public Sprite[] sprite;
        public Animation animation = new Animation();
        public Trilinear trilinear = new Trilinear();

        /// <summary>
        /// One sprite entry with a name, a step number and an is_Animation flag.
        /// </summary>
        public class Sprite
        {
            public string name;
            public int    step;
            public bool   is_Animation;
        }

        /// <summary>
        /// timer and time start at zero; step starts at 1.
        /// </summary>
        public class Animation
        {
            public bool active;
            public float timer, time;
            public int step = 1; public _Step _step = new _Step();

            /// <summary>
            /// min starts at 1 and max at 0 until assigned.
            /// </summary>
            public class _Step
            {
                public int max, min = 1;
            }
        }

        public class Trilinear
        {
            /// <summary>
            /// Start at Vector2 zero and depth 0.
            /// </summary>
            public Vector2 position;
            public int depth;
        }
    }

    /// <summary>
    /// Must run once before the wrappers are used. It creates the body arrays here and rebuilds
    /// each part through Init_. The neck comes first; the handheld calls come last, after every
    /// wrapper exists.
    /// </summary>
    public void Init()
    {
        Init_(ref _neck, neck_Pivot, neck_Obj, neck_Sprite);
        // Each length comes from its pivot array; for example, 3 upper pivots give 3 null slots,
        // which the loop below fills.
        _body.uppers = new _Image._Object[body_Upper_Pivots.Length];
        _body.middles = new _Image._Object[body_Middle_Pivots.Length];
        _body.lowers  = new _Image._Object[body_Lower_Pivots. Length];
        // The upper count bounds both uppers and middles. With 3 upper and 3 middle pivots, i runs
        // 0 to 2 for both. With 3 upper but 4 middle pivots, middles[3] stays null. With fewer
        // than 3 middle entries, the indexing throws.
        for (int i = 0; i < _body.uppers.Length; i++)
        {
            Init_(ref _body.uppers[i],  body_Upper_Pivots[i],  body_Upper_Objs[i],  body_Upper_Sprites[i]);
            Init_(ref _body.middles[i], body_Middle_Pivots[i], body_Middle_Objs[i], body_Middle_Sprites[i]);
        }
        // Lowers use their own count, so any number of lower slices is filled completely.
        for (int i = 0; i < _body.lowers.Length;  i++) Init_(ref _body.lowers[i], body_Lower_Pivots[i], body_Lower_Objs[i], body_Lower_Sprites[i]);
        // Each call pairs the like-named Pivot, Obj and Sprite fields; Init_ does no checks, so a
        // null reference is stored as it is.
        Init_(ref _body.back, body_Back_Pivot, body_Back_Obj, body_Back_Sprite);
        Init_(ref _body.plus, body_Plus_Pivot, body_Plus_Obj, body_Plus_Sprite);
        Init_(ref _arm.right.upper.back,  arm_Right_Upper_Back_Pivot,  arm_Right_Upper_Back_Obj,  arm_Right_Upper_Back_Sprite);
        Init_(ref _arm.right.upper.front, arm_Right_Upper_Front_Pivot, arm_Right_Upper_Front_Obj, arm_Right_Upper_Front_Sprite);
        Init_(ref _arm.right.lower.back,  arm_Right_Lower_Back_Pivot,  arm_Right_Lower_Back_Obj,  arm_Right_Lower_Back_Sprite);
        Init_(ref _arm.right.lower.front, arm_Right_Lower_Front_Pivot, arm_Right_Lower_Front_Obj, arm_Right_Lower_Front_Sprite);
        Init_(ref _arm.right.sleeve,      arm_Right_Sleeve_Pivot,      arm_Right_Sleeve_Obj,      arm_Right_Sleeve_Sprite);
        Init_(ref _arm.left.upper.back,   arm_Left_Upper_Back_Pivot,   arm_Left_Upper_Back_Obj,   arm_Left_Upper_Back_Sprite);
        Init_(ref _arm.left.upper.front,  arm_Left_Upper_Front_Pivot,  arm_Left_Upper_Front_Obj,  arm_Left_Upper_Front_Sprite);
        Init_(ref _arm.left.lower.back,   arm_Left_Lower_Back_Pivot,   arm_Left_Lower_Back_Obj,   arm_Left_Lower_Back_Sprite);
        Init_(ref _arm.left.lower.front,  arm_Left_Lower_Front_Pivot,  arm_Left_Lower_Front_Obj,  arm_Left_Lower_Front_Sprite);
        Init_(ref _arm.left.sleeve,       arm_Left_Sleeve_Pivot,       arm_Left_Sleeve_Obj,       arm_Left_Sleeve_Sprite);
        Init_(ref _hand.right.back,  hand_Right_Back_Pivot,  hand_Right_Back_Obj,  hand_Right_Back_Sprite);
        Init_(ref _hand.right.middle, hand_Right_Middle_Pivot, hand_Right_Middle_Obj, hand_Right_Middle_Sprite);
        Init_(ref _hand.right.front, hand_Right_Front_Pivot, hand_Right_Front_Obj, hand_Right_Front_Sprite);
        Init_(ref _hand.right.plus, hand_Right_Plus_Pivot, hand_Right_Plus_Obj, hand_Right_Plus_Sprite);
        Init_(ref _hand.left.back,  hand_Left_Back_Pivot,  hand_Left_Back_Obj,  hand_Left_Back_Sprite);
        Init_(ref _hand.left.middle, hand_Left_Middle_Pivot, hand_Left_Middle_Obj, hand_Left_Middle_Sprite);
        Init_(ref _hand.left.front, hand_Left_Front_Pivot, hand_Left_Front_Obj, hand_Left_Front_Sprite);
        Init_(ref _hand.left.plus, hand_Left_Plus_Pivot, hand_Left_Plus_Obj, hand_Left_Plus_Sprite);
        Init_(ref _leg.right.upper, leg_Right_Upper_Pivot, leg_Right_Upper_Obj, leg_Right_Upper_Sprite);
        Init_(ref _leg.right.lower, leg_Right_Lower_Pivot, leg_Right_Lower_Obj, leg_Right_Lower_Sprite);
        Init_(ref _leg.left.upper,  leg_Left_Upper_Pivot,  leg_Left_Upper_Obj,  leg_Left_Upper_Sprite);
        Init_(ref _leg.left.lower,  leg_Left_Lower_Pivot,  leg_Left_Lower_Obj,  leg_Left_Lower_Sprite);
        Init_(ref _foot.right.lower, foot_Right_Lower_Pivot, foot_Right_Lower_Obj, foot_Right_Lower_Sprite);
        Init_(ref _foot.right.upper,  foot_Right_Upper_Pivot,  foot_Right_Upper_Obj,  foot_Right_Upper_Sprite);
        Init_(ref _foot.left.lower, foot_Left_Lower_Pivot, foot_Left_Lower_Obj, foot_Left_Lower_Sprite);
        Init_(ref _foot.left.upper,  foot_Left_Upper_Pivot,  foot_Left_Upper_Obj,  foot_Left_Upper_Sprite);
        // handheld_Root is passed to Parent together with the left hand's handheld root, and then
        // to ObjReset. Both are base-class helpers.
        Parent(handheld_Root, hand_Left_Handheld_Root);
        ObjReset(handheld_Root);
    }

    /// <summary>
    /// Takes the target by ref so it can fill array slots that start as null and replace the
    /// field-initialized wrappers. It always allocates a new _Image._Object rather than reusing the
    /// old one.
    /// </summary>
    private void Init_(ref _Image._Object Object, GameObject Pivot, GameObject Obj, UISprite Sprite)
    {
        Object = new _Image._Object();
        Object.pivot  = Pivot;
        Object.obj    = Obj;
        Object.sprite = Sprite;
    }
}
