using UnityEngine;

/// <summary> Class - UI - Dressing - Slot - Color - Hair. </summary>
public class UI__Dressing_Slot__Color__Hair : MonoBehaviour {

    //------------------------

    /// <summary> Reference. </summary>
    public  UISprite  head_Sprite;

    /// <summary> Reference. </summary>
    public  UISprite  hair_Back_Sprite;

    /// <summary> Reference. </summary>
    public  UISprite[]  hair_Front_Sprites;

}
