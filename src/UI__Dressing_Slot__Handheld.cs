using UnityEngine;

/// <summary> Class - UI - Dressing - Slot - Part - Handheld. </summary>
public class UI__Dressing_Slot__Handheld : MonoBehaviour {

    //------------------------

    /// <summary> Reference. </summary>
    public GameObject  pivot;

    /// <summary> Reference. </summary>
    public  GameObject[]  objs;
    
    /// <summary> Reference. </summary>
    public  UISprite[]  sprites;

}
