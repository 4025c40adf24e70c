/*
 * Turns flat public references to a dressed body's parts into grouped entries. Each part has a
 * pivot, an object and a UISprite; the upper, middle and lower torso use arrays of these. Init
 * copies each triple into an _Image._Object placed in nested groups for body, arms, hands, legs
 * and feet, with right and left sides. Init_ fills a single entry. Init must run before other code
 * reads the torso arrays, because they stay null until then.
 */
using UnityEngine;

/// <summary>
/// The nested classes only arrange entries. Apart from Init, the class has no methods and does not
/// change any scene object.
/// </summary>
public class UI__Dressing_Slot__Body : MonoBehaviour {

    //------------------------

    public _Body    _body = new _Body();
    /// <summary>
    /// Each group starts with placeholder entries when it is built. Init replaces every leaf entry
    /// with a new object, so a reference taken before Init points to an entry that Init drops.
    /// </summary>
    public _Arm     _arm = new _Arm();
    public _Hand    _hand = new _Hand();
    public _Leg     _leg = new _Leg();
    public _Foot    _foot = new _Foot();

    //------------------------

    public class _Body {
        /// <summary>
        /// These three arrays have no initializer. They stay null until Init gives them lengths
        /// from the matching Pivots arrays.
        /// </summary>
        public _Image._Object[] uppers;
        public _Image._Object[] middles;
        public _Image._Object[] lowers;
        /// <summary>
        /// The back is a single entry. Unlike the three arrays above, it is created at
        /// construction.
        /// </summary>
        public _Image._Object back = new _Image._Object();
    }
    public class _Arm {
        public __Arm    right = new __Arm();
        public __Arm    left = new __Arm();
    }
    /// <summary>
    /// One shape serves both arms: an upper and a lower segment, each with a back and a front
    /// layer, plus a sleeve. That gives five entries per side.
    /// </summary>
    public class __Arm {
        public class Upper { public _Image._Object back = new _Image._Object(); public _Image._Object front = new _Image._Object(); }
        public class Lower { public _Image._Object back = new _Image._Object(); public _Image._Object front = new _Image._Object(); }
        public Upper    upper = new Upper();
        public Lower    lower = new Lower();
        public _Image._Object sleeve = new _Image._Object();
    }
    public class _Hand {
        public __Hand   right = new __Hand();
        public __Hand   left = new __Hand();
    }
    /// <summary>
    /// Each hand has three layers: back, middle and front.
    /// </summary>
    public class __Hand {
        public _Image._Object   back = new _Image._Object();
        public _Image._Object   middle = new _Image._Object();
        public _Image._Object   front = new _Image._Object();
    }
    public class _Leg {
        public __Leg    right = new __Leg();
        public __Leg    left = new __Leg();
    }
    /// <summary>
    /// Each leg has two entries, upper and lower. Feet use the same pair, declared lower first.
    /// </summary>
    public class __Leg {
        public _Image._Object upper = new _Image._Object();
        public _Image._Object lower = new _Image._Object();
    }
    public class _Foot {
        public __Foot   right = new __Foot();
        public __Foot   left = new __Foot();
    }
    public class __Foot {
        public _Image._Object lower = new _Image._Object();
        public _Image._Object upper = new _Image._Object();
    }

    //------------------------

    public void Init() {

        // Each array length comes from its Pivots array. The Objs and Sprites arrays are read at
        // the same index, so they must be at least as long. For example, 3 upper pivots mean Objs
        // and Sprites are read at indexes 0 to 2, and a shorter array throws
        // IndexOutOfRangeException.
        _body.uppers = new _Image._Object[body_Upper_Pivots.Length];
        _body.middles = new _Image._Object[body_Middle_Pivots.Length];
        _body.lowers = new _Image._Object[body_Lower_Pivots.Length];

        // The middle entries are filled in the same loop and bounded by the upper count. The
        // middle Pivots, Objs and Sprites arrays must therefore have at least as many elements as
        // body_Upper_Pivots.
        for (int i = 0; i < _body.uppers.Length; i++) { Init_(ref _body.uppers[i], body_Upper_Pivots[i], body_Upper_Objs[i], body_Upper_Sprites[i]); Init_(ref _body.middles[i], body_Middle_Pivots[i], body_Middle_Objs[i], body_Middle_Sprites[i]); }
        // The lower torso gets its own loop, so its count may differ from the upper count.
        for (int i = 0; i < _body.lowers.Length; i++) { Init_(ref _body.lowers[i], body_Lower_Pivots[i], body_Lower_Objs[i], body_Lower_Sprites[i]); }
        Init_(ref _body.back, body_Back_Pivot, body_Back_Obj, body_Back_Sprite);

        // Each call writes a different target, so the order of these calls has no effect on the
        // result.
        Init_(ref _arm.right.upper.back, arm_Right_Upper_Back_Pivot, arm_Right_Upper_Back_Obj, arm_Right_Upper_Back_Sprite);
        Init_(ref _arm.right.upper.front, arm_Right_Upper_Front_Pivot, arm_Right_Upper_Front_Obj, arm_Right_Upper_Front_Sprite);
        Init_(ref _arm.right.lower.back, arm_Right_Lower_Back_Pivot, arm_Right_Lower_Back_Obj, arm_Right_Lower_Back_Sprite);
        Init_(ref _arm.right.lower.front, arm_Right_Lower_Front_Pivot, arm_Right_Lower_Front_Obj, arm_Right_Lower_Front_Sprite);
        Init_(ref _arm.right.sleeve, arm_Right_Sleeve_Pivot, arm_Right_Sleeve_Obj, arm_Right_Sleeve_Sprite);

        Init_(ref _arm.left.upper.back, arm_Left_Upper_Back_Pivot, arm_Left_Upper_Back_Obj, arm_Left_Upper_Back_Sprite);
        Init_(ref _arm.left.upper.front, arm_Left_Upper_Front_Pivot, arm_Left_Upper_Front_Obj, arm_Left_Upper_Front_Sprite);
        Init_(ref _arm.left.lower.back, arm_Left_Lower_Back_Pivot, arm_Left_Lower_Back_Obj, arm_Left_Lower_Back_Sprite);
        Init_(ref _arm.left.lower.front, arm_Left_Lower_Front_Pivot, arm_Left_Lower_Front_Obj, arm_Left_Lower_Front_Sprite);
        Init_(ref _arm.left.sleeve, arm_Left_Sleeve_Pivot, arm_Left_Sleeve_Obj, arm_Left_Sleeve_Sprite);

        // Hands are filled after arms and before legs. None of these steps depends on another.
        Init_(ref _hand.right.back, hand_Right_Back_Pivot, hand_Right_Back_Obj, hand_Right_Back_Sprite);
        Init_(ref _hand.right.middle, hand_Right_Middle_Pivot, hand_Right_Middle_Obj, hand_Right_Middle_Sprite);
        Init_(ref _hand.right.front, hand_Right_Front_Pivot, hand_Right_Front_Obj, hand_Right_Front_Sprite);

        Init_(ref _hand.left.back, hand_Left_Back_Pivot, hand_Left_Back_Obj, hand_Left_Back_Sprite);
        Init_(ref _hand.left.middle, hand_Left_Middle_Pivot, hand_Left_Middle_Obj, hand_Left_Middle_Sprite);
        Init_(ref _hand.left.front, hand_Left_Front_Pivot, hand_Left_Front_Obj, hand_Left_Front_Sprite);

        Init_(ref _leg.right.upper, leg_Right_Upper_Pivot, leg_Right_Upper_Obj, leg_Right_Upper_Sprite);
        Init_(ref _leg.right.lower, leg_Right_Lower_Pivot, leg_Right_Lower_Obj, leg_Right_Lower_Sprite);
        Init_(ref _leg.left.upper, leg_Left_Upper_Pivot, leg_Left_Upper_Obj, leg_Left_Upper_Sprite);
        Init_(ref _leg.left.lower, leg_Left_Lower_Pivot, leg_Left_Lower_Obj, leg_Left_Lower_Sprite);

        // Feet are done lower first, then upper, on each side, matching the field order in __Foot.
        Init_(ref _foot.right.lower, foot_Right_Lower_Pivot, foot_Right_Lower_Obj, foot_Right_Lower_Sprite);
        Init_(ref _foot.right.upper, foot_Right_Upper_Pivot, foot_Right_Upper_Obj, foot_Right_Upper_Sprite);
        Init_(ref _foot.left.lower, foot_Left_Lower_Pivot, foot_Left_Lower_Obj, foot_Left_Lower_Sprite);
        Init_(ref _foot.left.upper, foot_Left_Upper_Pivot, foot_Left_Upper_Obj, foot_Left_Upper_Sprite);
    }
    
    /// <summary>
    /// The ref parameter lets one helper write either an array slot or a nested field. Array slots
    /// need this because their elements start as null and must be replaced, not edited.
    /// </summary>
    private void Init_(ref _Image._Object Object, GameObject Pivot, GameObject Obj, UISprite Sprite) { 
        // A new object is created instead of filling the existing one. The old instance, including
        // the field-initializer default, is dropped rather than updated.
        Object = new _Image._Object(); 
        Object.pivot = Pivot; 
        Object.obj = Obj; 
        Object.sprite = Sprite; 
    }

    //------------------------

    public  GameObject  pivot;

    /// <summary>
    /// Init does not read the Root and Offset fields. Only the Pivot, Obj and Sprite fields of each
    /// part go into the grouped entries.
    /// </summary>
    public  GameObject  body_Upper_Root;

    public  GameObject  body_Upper_Offset;

    /// <summary>
    /// The length of this array sets the number of upper torso entries that Init creates.
    /// </summary>
    public GameObject[]  body_Upper_Pivots;

    public  GameObject[]  body_Upper_Objs;
    
    public  UISprite[]  body_Upper_Sprites;

    public  GameObject  body_Middle_Root;

    public  GameObject  body_Middle_Offset;

    public GameObject[]  body_Middle_Pivots;

    public  GameObject[]  body_Middle_Objs;
    
    public  UISprite[]  body_Middle_Sprites;

    public  GameObject  body_Lower_Root;

    public  GameObject  body_Lower_Offset;
    
    /// <summary>
    /// The number of lower pivots sets the lower entry count separately from the upper and middle
    /// count.
    /// </summary>
    public GameObject[]  body_Lower_Pivots;

    public  GameObject[]  body_Lower_Objs;
    
    public  UISprite[]  body_Lower_Sprites;

    public  GameObject  body_Back_Root;

    public  GameObject  body_Back_Offset;
    
    public GameObject  body_Back_Pivot;

    public  GameObject  body_Back_Obj;
    
    public  UISprite  body_Back_Sprite;

    public  GameObject  arm_Right_Upper_Root;

    public  GameObject  arm_Right_Upper_Offset;
    
    public GameObject  arm_Right_Upper_Back_Pivot;

    public  GameObject  arm_Right_Upper_Back_Obj;
    
    public  UISprite  arm_Right_Upper_Back_Sprite;
    
    public GameObject  arm_Right_Upper_Front_Pivot;

    public  GameObject  arm_Right_Upper_Front_Obj;
    
    public  UISprite  arm_Right_Upper_Front_Sprite;

    public  GameObject  arm_Right_Lower_Root;

    public  GameObject  arm_Right_Lower_Offset;
    
    public GameObject  arm_Right_Lower_Back_Pivot;

    public  GameObject  arm_Right_Lower_Back_Obj;
    
    public  UISprite  arm_Right_Lower_Back_Sprite;
    
    public GameObject  arm_Right_Lower_Front_Pivot;

    public  GameObject  arm_Right_Lower_Front_Obj;
    
    public  UISprite  arm_Right_Lower_Front_Sprite;

    /// <summary>
    /// Sleeves have a root but no offset field, unlike the upper and lower arm segments.
    /// </summary>
    public  GameObject  arm_Right_Sleeve_Root;
    
    public GameObject  arm_Right_Sleeve_Pivot;

    public  GameObject  arm_Right_Sleeve_Obj;
    
    public  UISprite  arm_Right_Sleeve_Sprite;

    public  GameObject  hand_Right_Root;

    public  GameObject  hand_Right_Offset;
    
    public GameObject  hand_Right_Back_Pivot;

    public  GameObject  hand_Right_Back_Obj;
    
    public  UISprite  hand_Right_Back_Sprite;
    
    public GameObject  hand_Right_Middle_Pivot;

    public  GameObject  hand_Right_Middle_Obj;
    
    public  UISprite  hand_Right_Middle_Sprite;
    
    public  GameObject  hand_Right_Front_Pivot;
    
    public  GameObject  hand_Right_Front_Obj;
    
    public  UISprite  hand_Right_Front_Sprite;

    public  GameObject  arm_Left_Upper_Root;

    public  GameObject  arm_Left_Upper_Offset;
    
    public GameObject  arm_Left_Upper_Back_Pivot;

    public  GameObject  arm_Left_Upper_Back_Obj;
    
    public  UISprite  arm_Left_Upper_Back_Sprite;
    
    public GameObject  arm_Left_Upper_Front_Pivot;

    public  GameObject  arm_Left_Upper_Front_Obj;

    public  UISprite  arm_Left_Upper_Front_Sprite;

    public  GameObject  arm_Left_Lower_Root;

    public  GameObject  arm_Left_Lower_Offset;
    
    public GameObject  arm_Left_Lower_Back_Pivot;

    public  GameObject  arm_Left_Lower_Back_Obj;
    
    public  UISprite  arm_Left_Lower_Back_Sprite;
    
    public GameObject  arm_Left_Lower_Front_Pivot;

    public  GameObject  arm_Left_Lower_Front_Obj;
    
    public  UISprite  arm_Left_Lower_Front_Sprite;

    public  GameObject  arm_Left_Sleeve_Root;
    
    public GameObject  arm_Left_Sleeve_Pivot;

    public  GameObject  arm_Left_Sleeve_Obj;
    
    public  UISprite  arm_Left_Sleeve_Sprite;

    public  GameObject  hand_Left_Root;

    public  GameObject  hand_Left_Offset;
    
    public GameObject  hand_Left_Back_Pivot;

    public  GameObject  hand_Left_Back_Obj;
    
    public  UISprite  hand_Left_Back_Sprite;
    
    public GameObject  hand_Left_Middle_Pivot;

    public  GameObject  hand_Left_Middle_Obj;
    
    public  UISprite  hand_Left_Middle_Sprite;
    
    public  GameObject  hand_Left_Front_Pivot;
    
    public  GameObject  hand_Left_Front_Obj;
    
    public  UISprite  hand_Left_Front_Sprite;

    public  GameObject  leg_Right_Upper_Root;

    public  GameObject  leg_Right_Upper_Offset;
    
    public GameObject  leg_Right_Upper_Pivot;

    public  GameObject  leg_Right_Upper_Obj;
    
    public  UISprite  leg_Right_Upper_Sprite;

    public  GameObject  leg_Right_Lower_Root;

    public  GameObject  leg_Right_Lower_Offset;
    
    public GameObject  leg_Right_Lower_Pivot;

    public  GameObject  leg_Right_Lower_Obj;
    
    public  UISprite  leg_Right_Lower_Sprite;

    /// <summary>
    /// Each foot has an overall root plus separate roots for its lower and upper parts, and no
    /// offset fields.
    /// </summary>
    public  GameObject  foot_Right_Root;

    public  GameObject  foot_Right_Lower_Root;
    
    public GameObject  foot_Right_Lower_Pivot;

    public  GameObject  foot_Right_Lower_Obj;
    
    public  UISprite  foot_Right_Lower_Sprite;
    
    public  GameObject  foot_Right_Upper_Root;
    
    public GameObject  foot_Right_Upper_Pivot;
    
    public  GameObject  foot_Right_Upper_Obj;
    
    public  UISprite  foot_Right_Upper_Sprite;

    public  GameObject  leg_Left_Upper_Root;

    public  GameObject  leg_Left_Upper_Offset;
    
    public GameObject  leg_Left_Upper_Pivot;

    public  GameObject  leg_Left_Upper_Obj;
    
    public  UISprite  leg_Left_Upper_Sprite;

    public  GameObject  leg_Left_Lower_Root;

    public  GameObject  leg_Left_Lower_Offset;
    
    public GameObject  leg_Left_Lower_Pivot;

    public  GameObject  leg_Left_Lower_Obj;
    
    public  UISprite  leg_Left_Lower_Sprite;

    public  GameObject  foot_Left_Root;

    public  GameObject  foot_Left_Lower_Root;
    
    public GameObject  foot_Left_Lower_Pivot;

    public  GameObject  foot_Left_Lower_Obj;
    
    public  UISprite  foot_Left_Lower_Sprite;
    
    /// <summary>
    /// Left foot fields mirror the right foot's.
    /// </summary>
    public  GameObject  foot_Left_Upper_Root;
    
    public GameObject  foot_Left_Upper_Pivot;

    public  GameObject  foot_Left_Upper_Obj;
    
    public  UISprite  foot_Left_Upper_Sprite;

}
