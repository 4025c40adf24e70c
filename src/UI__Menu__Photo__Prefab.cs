/*
 * Holds inspector references for the photo menu: the shown texture, the album and screenshot
 * controls, the share panel with its large and small buttons, and the share page root, label and
 * page buttons. It has no methods of its own.
 */
using UnityEngine;

public class UI__Menu__Photo__Prefab : MonoBehaviour {
    /*---------------------------------------------------
    ----------      Image Objects      ----------
    ---------------------------------------------------*/
    public GameObject
        texture_Obj;
    public UITexture
        texture;

    /*---------------------------------------------------
    ----------      Control Button Objects      ----------
    ---------------------------------------------------*/
    public GameObject
        left_Root,
        screenshot_Root,
        screenshot__Zoom__Root,
        button_Album_Obj,
        button_Album_Icon_Obj,
        button_Album_Text_Root;
    public GameObject[]
        button_Album_Text_Objs;
    public UILabel[]
        button_Album_Text_Labels;
    public GameObject
        button_Album_Bg_Obj;

    /*---------------------------------------------------
    ----------      Share Objects      ----------
    ---------------------------------------------------*/
    public GameObject
        share_Root;

    /*---------------------------------------------------
    ----------      Share - Text Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        share_Text_Objs;
    public UILabel[]
        share_Text_Labels;

    /*---------------------------------------------------
    ----------      Share - Large Button Objects      ----------
    ---------------------------------------------------*/
    public GameObject
        share_Button_Large__Root,
        share_Button_Large__Text__Root;
    public GameObject[]
        share_Button_Large__Text__Objs;
    public UILabel[]
        share_Button_Large__Text__Labels;
    public GameObject
        share_Button_Large__Bg__Obj;

    /*---------------------------------------------------
    ----------      Share - Button Objects      ----------
    ---------------------------------------------------*/
    public GameObject
        share_Button_Root;
    public GameObject[]
        share_Button_Objs;
    /// <summary>
    /// Sprites for the share buttons, kept apart from share_Button_Objs; nothing here ties their
    /// lengths together, so matching indexes depends on how they are filled.
    /// </summary>
    public UISprite[]
        share_Button_Sprites;
    /// <summary>
    /// Unity's serializer skips jagged arrays, so this and share_Button_Text_Labels are not set in
    /// the inspector and stay null until code assigns them; the bitmap and dynamic arrays below are
    /// flat and can be.
    /// </summary>
    public GameObject[][]
        share_Button_Text_Objs;
    public UILabel[][]
        share_Button_Text_Labels;
    public GameObject[]
        share_Button_Text_Bitmap_Objs;
    public UILabel[]
        share_Button_Text_Bitmap_Labels;
    public GameObject[]
        share_Button_Text_Dynamic_Objs;
    public UILabel[]
        share_Button_Text_Dynamic_Labels;

    /*---------------------------------------------------
    ----------      Page Objects      ----------
    ---------------------------------------------------*/
    public GameObject
        share_Page_Root;
    public UILabel
        share_Page_Label;
    public GameObject[]
        share__Page__Roots,
        share__Page__Objs;
}
