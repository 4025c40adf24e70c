using UnityEngine;

/// <summary> Class - UI - Dressing - Slot - Color - Body. </summary>
public class UI__Dressing_Slot__Color__Body : MonoBehaviour {

    //------------------------

    /// <summary> Reference. </summary>
    public  UISprite  sprite;

}
