using UnityEngine;

/// <summary> Class - UI - Dressing - Slot - Color - Nose. </summary>
public class UI__Dressing_Slot__Color__Nose : MonoBehaviour {

    //------------------------

    /// <summary> Reference. </summary>
    public  UISprite  head_Sprite;

    /// <summary> Reference. </summary>
    public  UISprite  nose_Sprite;

}
