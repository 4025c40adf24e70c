using UnityEngine;

//------------------------

/// <summary> Class - UI - Dressing - Slot. </summary>
public class UI__Dressing_Slot : MonoBehaviour  {
    
    //------------------------
    
    /// <summary> Reference. </summary>
    public UI__Dressing_Slot__Face  face;
    
    /// <summary> Reference. </summary>
    public UI__Dressing_Slot__Head  head;

    /// <summary> Reference. </summary>
    public UI__Dressing_Slot__Hat  hat;

    /// <summary> Reference. </summary>
    public UI__Dressing_Slot__Body  body;

    /// <summary> Reference. </summary>
    public UI__Dressing_Slot__Foot  foot;
    
    /// <summary> Reference. </summary>
    public UI__Dressing_Slot__Handheld  handheld;

    /// <summary> Reference. </summary>
    public UI__Dressing_Slot__Color__Head  color_Head;

    /// <summary> Reference. </summary>
    public UI__Dressing_Slot__Color__Body  color_Body;
    
    /// <summary> Reference. </summary>
    public UI__Dressing_Slot__Color__Hair  color_Hair;
    
    /// <summary> Reference. </summary>
    public UI__Dressing_Slot__Color__Eyeball  color_Eyeball;
    
    /// <summary> Reference. </summary>
    public UI__Dressing_Slot__Color__Eyelid  color_Eyelid;
    
    /// <summary> Reference. </summary>
    public UI__Dressing_Slot__Color__Nose  color_Nose;
    
    /// <summary> Reference. </summary>
    public UI__Dressing_Slot__Color__Mouth  color_Mouth;
    
    /// <summary> Reference. </summary>
    public UI__Dressing_Slot__Color__Background  color_Background;

    //------------------------

    /// <summary> Reference. </summary>
    public GameObject[]  roots;

}
