using UnityEngine;

/// <summary> Class - UI - Dressing - Slot - Color - Background. </summary>
public class UI__Dressing_Slot__Color__Background : MonoBehaviour {

    //------------------------

    /// <summary> Reference. </summary>
    public  UISprite  background_Sprite;

}
