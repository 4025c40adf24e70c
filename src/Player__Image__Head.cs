/*
 * Holds the objects and UISprites of every head and face part of a character image in public
 * fields, and has no logic of its own; nothing in this file assigns them. Single parts keep a
 * chain of root, pivot or object GameObjects and one sprite. Parts drawn in several layers (hair,
 * hat, eye parts, brows and upper face extras) keep arrays instead. The nested Sprite_Name record
 * stores sprite names separately from the UISprites that show them.
 */
using UnityEngine;

/// <summary>
/// The head of a character image: head, hair, hat, trilinear hat and face parts, each as its
/// root/pivot objects and sprite. Built from the head prefab (Character__Sprite.Image_Head__Instantiate)
/// or as the head of a full image; sprite_Name keeps the names last set on the hair, hat and head.
/// </summary>
public class Player__Image__Head : MyBehaviour
{
    public GameObject head_Root, head_Angle;
    public GameObject[] head_Pivots;
    public GameObject head_Upper_Root, head_Upper_Obj;
    public UISprite   head_Upper_Sprite;
    public GameObject head_Lower_Obj;
    public UISprite   head_Lower_Sprite;
    public GameObject head_Mouth_Pivot, head_Mouth_Obj;
    public UISprite   head_Mouth_Sprite;
    public GameObject hair_Pivot;
    public GameObject[] hair_Upper_Back_Objs, hair_Upper_Front_Objs, hair_Lower_Back_Objs, hair_Lower_Front_Objs, hair_Back_Objs;
    public UISprite[]   hair_Upper_Back_Sprites, hair_Upper_Front_Sprites, hair_Lower_Back_Sprites, hair_Lower_Front_Sprites, hair_Back_Sprites;
    public GameObject hat_Pivot;
    public GameObject[] hat_Upper_Objs, hat_Lower_Objs;
    public UISprite[]   hat_Upper_Sprites, hat_Lower_Sprites;
    public GameObject hat_Trilinear_Root, hat_Trilinear_Angle, hat_Trilinear_Scale, hat_Trilinear_Obj;
    public UISprite   hat_Trilinear_Sprite;
    public GameObject face_Lower_Root, face_Upper_Root;
    public GameObject eyes_Root, eyes_Right_Root, eyes_Left_Root;
    public GameObject eye_Socket_Right_Root, eye_Socket_Right_Pivot, eye_Socket_Right_Obj;
    public UISprite   eye_Socket_Right_Sprite;
    public GameObject eye_Socket_Left_Root, eye_Socket_Left_Pivot, eye_Socket_Left_Obj;
    public UISprite   eye_Socket_Left_Sprite;
    public GameObject eyeball_Right_Root, eyeball_Right_Pivot, eyeball_Right_Obj;
    public UISprite   eyeball_Right_Sprite;
    public GameObject eyeball_Left_Root, eyeball_Left_Pivot, eyeball_Left_Obj;
    public UISprite   eyeball_Left_Sprite;
    public GameObject eyes_Plus_Right_Root, eyes_Plus_Right_Pivot, eyes_Plus_Right_Obj;
    public UISprite   eyes_Plus_Right_Sprite;
    public GameObject eyes_Plus_Left_Root, eyes_Plus_Left_Pivot, eyes_Plus_Left_Obj;
    public UISprite   eyes_Plus_Left_Sprite;
    public GameObject eyes_Parts_Root;
    public GameObject[] eyes_Parts_Pivots, eyes_Parts_Objs;
    public UISprite[]   eyes_Parts_Sprites;
    public GameObject[] brow_Roots, brow_Objs;
    public UISprite[]   brow_Sprites;
    public GameObject nose_Root, nose_Pivot, nose_Obj;
    public UISprite   nose_Sprite;
    public GameObject nose_Plus_Pivot, nose_Plus_Obj;
    public UISprite   nose_Plus_Sprite;
    public GameObject mouth_Root, mouth_Obj;
    public UISprite   mouth_Sprite;
    public GameObject beard_Root, beard_Obj;
    public UISprite   beard_Sprite;
    public GameObject face_Plus_Lower_Root, face_Plus_Lower_Obj;
    public UISprite   face_Plus_Lower_Sprite;
    public GameObject[] face_Plus_Upper_Roots, face_Plus_Upper_Objs;
    public UISprite[]   face_Plus_Upper_Sprites;

    /// <summary>
    /// Created with the component, and its own initializers create the head, hair and hat records,
    /// so all four exist before any other code reaches them.
    /// </summary>
    public Sprite_Name sprite_Name = new Sprite_Name();

    /// <summary>
    /// The hair and hat name arrays are sized by Character__Sprite.Image__Instantiate__Head to the
    /// length of their object arrays.
    /// </summary>
    public class Sprite_Name
    {
        public Head head = new Head();
        public Hair hair = new Hair();
        public Hat  hat  = new Hat();

        public class Head
        {
            /// <summary>
            /// These strings start null, so a name read before it is first set is null, not empty.
            /// </summary>
            public string upper, lower, mouth;
        }
        public class Hair
        {
            /// <summary>
            /// Each array is null until it is sized, and indexing it before then throws a
            /// NullReferenceException.
            /// </summary>
            public string[] upper_Backs, upper_Fronts, lower_Backs, lower_Fronts, backs;
        }
        public class Hat
        {
            /// <summary>
            /// Like the hair arrays, these stay null until sized, and each entry stays null until a
            /// name is written to it.
            /// </summary>
            public string[] uppers, lowers;
        }
    }
}
