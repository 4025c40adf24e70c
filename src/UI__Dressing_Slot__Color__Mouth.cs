using UnityEngine;

/// <summary> Class - UI - Dressing - Slot - Color - Mouth. </summary>
public class UI__Dressing_Slot__Color__Mouth : MonoBehaviour {

    //------------------------

    /// <summary> Reference. </summary>
    public  UISprite  head_Sprite;

    /// <summary> Reference. </summary>
    public  UISprite  mouth_Sprite;

}
