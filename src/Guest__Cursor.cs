/*
 * Holds references to a cursor object and a distance label.
 */
using UnityEngine;

public class Guest__Cursor : MyBehaviour
{
    public GameObject cursor_Obj;

    // Distance

    public GameObject distance_Obj;
    public UILabel distance_Label;
}
