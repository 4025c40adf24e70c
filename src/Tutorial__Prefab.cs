/*
 * Holds public references to the parts of a tutorial prefab: a root and pivot, objects anchored to
 * the bottom and right, the text area with its labels and background, a border, a hand pointer and
 * a skip button. The class has no methods.
 */
using UnityEngine;

//------------------------

/// @summary  Class - Tutorial - Prefab.
public class Tutorial__Prefab : MonoBehaviour  {

    //------------------------

    public GameObject  root;

    public GameObject  pivot;

    public GameObject[]  anchor_Bottom_Objs;

    public GameObject[]  anchor_Right_Objs;

    public GameObject  text_Obj;

    public GameObject  text_Pivot;

    public  UILabel[]  text_Labels;

    public GameObject  text_Bg_Obj;

    public UISprite  text_Bg_Sprite;

    public GameObject  border_Root;

    public GameObject  border_Obj;

    public  UISprite  border_Sprite;

    public GameObject  hand_Obj;

    public  GameObject  hand_Pivot;

    public UISprite  hand_Sprite;

    public  GameObject  skip_Root;

    public GameObject  skip_Button_Obj;

    /// <summary>
    /// The skip button has both a collider and a sprite reference, but this class reads neither.
    /// </summary>
    public BoxCollider  skip_Button_Collider;

    public  GameObject  skip_Button_Sprite_Obj;

    public  UISprite  skip_Button_Sprite;

}
