/*
 * Holds public references to the face parts of a dressing slot. These are two head sprites; a
 * root, pivot, object and sprite for the right and left eyeball, eye socket and extra eye layer;
 * arrays for more eye parts, brows and upper face extras; and single entries for the nose, beard,
 * mouth and a lower face extra. The class has no methods, so other code reads these fields
 * directly.
 */
using UnityEngine;

public class UI__Dressing_Slot__Face : MonoBehaviour {

    public UISprite  head_Lower_Sprite;

    public UISprite  head_Upper_Sprite;
    
    public GameObject  eyeball_Right_Root;
    
    public  GameObject  eyeball_Right_Pivot;

    public  GameObject  eyeball_Right_Obj;
    
    public  UISprite  eyeball_Right_Sprite;
    
    public  GameObject  eye_Socket_Right_Root;
    
    public GameObject  eye_Socket_Right_Pivot;

    public  GameObject  eye_Socket_Right_Obj;
    
    public  UISprite  eye_Socket_Right_Sprite;
    
    public  GameObject  eyes_Plus_Right_Root;
    
    public GameObject  eyes_Plus_Right_Pivot;

    public  GameObject  eyes_Plus_Right_Obj;
    
    public  UISprite  eyes_Plus_Right_Sprite;

    public  GameObject  eyeball_Left_Root;
    
    public  GameObject  eyeball_Left_Pivot;

    public  GameObject  eyeball_Left_Obj;
    
    public  UISprite  eyeball_Left_Sprite;
    
    public  GameObject  eye_Socket_Left_Root;
    
    public  GameObject  eye_Socket_Left_Pivot;
    
    public  GameObject  eye_Socket_Left_Obj;
    
    public  UISprite  eye_Socket_Left_Sprite;
    
    public  GameObject  eyes_Plus_Left_Root;
    
    public GameObject  eyes_Plus_Left_Pivot;

    public  GameObject  eyes_Plus_Left_Obj;
    
    public  UISprite  eyes_Plus_Left_Sprite;

    /// <summary>
    /// These arrays share a name prefix, but nothing here checks that their lengths match.
    /// </summary>
    public GameObject  eyes_Parts_Root;
    
    public  GameObject[]  eyes_Parts_Pivots;

    public  GameObject[]  eyes_Parts_Objs;
    
    public  UISprite[]  eyes_Parts_Sprites;

    /// <summary>
    /// Brows have roots, objects and sprites, but no pivots, unlike the eye parts.
    /// </summary>
    public  GameObject[]  brow_Roots;
    
    public  GameObject[]  brow_Objs;
    
    public  UISprite[]  brow_Sprites;

    public  GameObject  nose_Root;
    
    public  GameObject  nose_Pivot;
    
    public  GameObject  nose_Obj;
    
    public  UISprite  nose_Sprite;

    /// <summary>
    /// Upper face extras are arrays, while the lower face extra below is a single entry.
    /// </summary>
    public GameObject[]  face_Plus_Upper_Roots;

    public  GameObject[]  face_Plus_Upper_Objs;
    
    public  UISprite[]  face_Plus_Upper_Sprites;

    public  GameObject  beard_Root;
    
    public  GameObject  beard_Obj;
    
    public  UISprite  beard_Sprite;

    public  GameObject  mouth_Root;
    
    public  GameObject  mouth_Obj;
    
    public  UISprite  mouth_Sprite;

    public  GameObject  face_Plus_Lower_Root;
    
    public  GameObject  face_Plus_Lower_Obj;
    
    public  UISprite  face_Plus_Lower_Sprite;

}
