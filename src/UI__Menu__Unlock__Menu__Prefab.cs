/*
 * Holds inspector references for the unlock menu's buttons, their text in jagged, bitmap and
 * dynamic forms, and its text objects; it has no methods.
 */
using UnityEngine;

public class UI__Menu__Unlock__Menu__Prefab : MonoBehaviour {
    /*---------------------------------------------------
    ----------      Button Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        button_Objs;
    /// <summary>
    /// Jagged and so not serialized by Unity; this and button_Text_Labels stay null until code
    /// assigns them.
    /// </summary>
    public GameObject[][]
        button_Text_Objs;
    public UILabel[][]
        button_Text_Labels;
    public GameObject[]
        button_Text_Bitmap_Objs;
    public UILabel[]
        button_Text_Bitmap_Labels;
    public GameObject[]
        button_Text_Dynamic_Objs;
    public UILabel[]
        button_Text_Dynamic_Labels;

    /*---------------------------------------------------
    ----------      Text Objects      ----------
    ---------------------------------------------------*/
    public GameObject
        text_Obj;
    public GameObject[]
        text_Objs;
    public UILabel[]
        text_Labels;
}
