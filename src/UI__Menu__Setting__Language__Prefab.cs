/*
 * Holds inspector references for the language setting page's page buttons and language buttons; it
 * has no methods.
 */
using UnityEngine;

public class UI__Menu__Setting__Language__Prefab : MonoBehaviour {
    /*---------------------------------------------------
    ----------      Button Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        page__Button__Roots,
        page__Button__Objs,
        button_Objs;
    /// <summary>
    /// A jagged array, which Unity won't serialize, so it stays null until code assigns it.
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
}
