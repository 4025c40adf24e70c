/*
 * Holds public arrays of foot objects and sprites, with no methods.
 */
using UnityEngine;

public class UI__Dressing_Slot__Foot : MonoBehaviour  {

    //------------------------

    public   GameObject[]  objs;
    
    public  UISprite[]  sprites;

}
