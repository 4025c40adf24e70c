/*
 * Holds public references for the hat part of a dressing slot. It has the same head and hair
 * fields as UI__Dressing_Slot__Head, and adds arrays of lower and upper hat objects and sprites
 * around a hat pivot. It has no methods.
 */
using UnityEngine;

public class UI__Dressing_Slot__Hat : MonoBehaviour {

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
    
    public GameObject  hair_Pivot;

    public  GameObject  hair_Upper_Root;
    
    public  GameObject[]  hair_Upper_Back_Objs;
    
    public  UISprite[]  hair_Upper_Back_Sprites;
    
    public  GameObject[]  hair_Upper_Front_Objs;
    
    public  UISprite[]  hair_Upper_Front_Sprites;

    public  GameObject  hair_Back_Root;
    
    public  GameObject[]  hair_Back_Objs;
    
    public  UISprite[]  hair_Back_Sprites;

    /// <summary>
    /// The hat arrays have no root objects of their own, only a pivot between the lower and upper
    /// groups.
    /// </summary>
    public  GameObject[]  hat_Lower_Objs;
    
    public  UISprite[]  hat_Lower_Sprites;

    public  GameObject  hat_Pivot;

    public  GameObject[]  hat_Upper_Objs;
    
    public  UISprite[]  hat_Upper_Sprites;

}
