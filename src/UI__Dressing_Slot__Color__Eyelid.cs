using UnityEngine;

/// <summary> Class - UI - Dressing - Slot - Color - Eyelid. </summary>
public class UI__Dressing_Slot__Color__Eyelid : MonoBehaviour {

    //------------------------

    /// <summary> Reference. </summary>
    public UISprite  head_Sprite;

    /// <summary> Reference. </summary>
    public  UISprite  eyes_Socket_Sprite;

    /// <summary> Reference. </summary>
    public  UISprite  eyes_Eyeball_Sprite;

}
