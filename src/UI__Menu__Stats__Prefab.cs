/*
 * Holds references for the stats menu: previous and next page buttons, header label pairs, stat
 * rows in objs, and each row's stat and value text in jagged, bitmap and dynamic forms. It has no
 * methods.
 */
using UnityEngine;

public class UI__Menu__Stats__Prefab : MonoBehaviour {
    /*---------------------------------------------------
    ----------      Page - Button Objects      ----------
    ---------------------------------------------------*/
    public GameObject
        page_Button_Prev,
        page_Button_Next;

    /*---------------------------------------------------
    ----------      Head - Stats Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        head_Stats_Text_Objs,
        head_Value_Text_Objs;
    public UILabel[]
        head_Stats_Text_Labels,
        head_Value_Text_Labels;

    /*---------------------------------------------------
    ----------      Stats Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        objs;

    /*---------------------------------------------------
    ----------      Stats - Text Objects      ----------
    ---------------------------------------------------*/
    public GameObject[][]
        stats_Text_Objs;
    /// <summary>
    /// stats_Text_Objs and stats_Text_Labels are jagged, which Unity does not serialize, so they
    /// stay null until code fills them; the flat bitmap and dynamic arrays below can be set in the
    /// inspector.
    /// </summary>
    public UILabel[][]
        stats_Text_Labels;
    public GameObject[]
        stats_Text_Bitmap_Objs;
    public UILabel[]
        stats_Text_Bitmap_Labels;
    public GameObject[]
        stats_Text_Dynamic_Objs;
    public UILabel[]
        stats_Text_Dynamic_Labels;

    /*---------------------------------------------------
    ----------      Value - Text Objects      ----------
    ---------------------------------------------------*/
    public GameObject[][]
        value_Text_Objs;
    /// <summary>
    /// Same arrangement as the stats text: only the value arrays declared as [][] are jagged.
    /// </summary>
    public UILabel[][]
        value_Text_Labels;
    public GameObject[]
        value_Text_Bitmap_Objs;
    public UILabel[]
        value_Text_Bitmap_Labels;
    public GameObject[]
        value_Text_Dynamic_Objs;
    public UILabel[]
        value_Text_Dynamic_Labels;
}
