/*
 * Holds public references for the head part of a dressing slot. These cover the lower and upper
 * head objects and sprites, and hair split into lower, upper and back groups of object and sprite
 * arrays. It has no methods.
 */
using UnityEngine;

public class UI__Dressing_Slot__Head : MonoBehaviour {

    //------------------------

    public  GameObject  pivot;

    public  GameObject  head_Lower_Root;

    public  GameObject  head_Lower_Obj;
    
    public  UISprite  head_Lower_Sprite;

    public  GameObject  head_Upper_Root;

    public  GameObject  head_Upper_Obj;
    
    public  UISprite  head_Upper_Sprite;

    public  GameObject  hair_Lower_Root;

    public  GameObject[]  hair_Lower_Back_Objs;
    
    public  UISprite[]  hair_Lower_Back_Sprites;
    
    public  GameObject[]  hair_Lower_Front_Objs;
    
    public  UISprite[]  hair_Lower_Front_Sprites;
    
    /// <summary>
    /// The hair pivot sits between the lower and upper hair groups.
    /// </summary>
    public GameObject  hair_Pivot;

    public  GameObject  hair_Upper_Root;
    
    public  GameObject[]  hair_Upper_Back_Objs;
    
    public  UISprite[]  hair_Upper_Back_Sprites;
    
    public  GameObject[]  hair_Upper_Front_Objs;
    
    public  UISprite[]  hair_Upper_Front_Sprites;

    public  GameObject  hair_Back_Root;
    
    public  GameObject[]  hair_Back_Objs;
    
    public  UISprite[]  hair_Back_Sprites;

}
