using UnityEngine;

/// <summary> Class - UI - Dressing - Slot - Color - Head. </summary>
public class UI__Dressing_Slot__Color__Head : MonoBehaviour {

    //------------------------

    /// <summary> Reference. </summary>
    public  UISprite  sprite;

}
