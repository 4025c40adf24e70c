/*
 * Exposes the message menu's text objects and their labels as inspector fields; it has no logic of
 * its own.
 */
using UnityEngine;

public class UI__Menu__Message__Prefab : MonoBehaviour {
    /*---------------------------------------------------
    ----------      Text Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        text_Objs;
    public UILabel[]
        text_Labels;
}
