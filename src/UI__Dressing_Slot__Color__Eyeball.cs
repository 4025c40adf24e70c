using UnityEngine;

/// <summary> Class - UI - Dressing - Slot - Color - Eyeball. </summary>
public class UI__Dressing_Slot__Color__Eyeball : MonoBehaviour {

    //------------------------

    /// <summary> Reference. </summary>
    public  UISprite  head_Sprite;

    /// <summary> Reference. </summary>
    public  UISprite  eyes_Eyeball_Sprite;

}
