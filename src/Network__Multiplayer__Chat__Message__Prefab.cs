/*
 * Groups Inspector-assigned references to the pieces of one message entry: a name label, a network
 * state root, a standard text label, a voice variant with an icon sprite and a label, a date
 * label, a background built from arrow, top, bottom and middle sprites, and a BoxCollider. It has
 * no methods, so any layout, text or sizing is done by code that reads these fields.
 */
using UnityEngine;

public class Network__Multiplayer__Chat__Message__Prefab : MonoBehaviour {
    // Root
    public GameObject root;

    // Content
    public GameObject content__Pivot;
    public GameObject content__Name__Obj;
    public UILabel content__Name__Label;
    //
    public GameObject content__Network_State__Root;
    // Text
    public GameObject content__Text__Standard__Root;
    public GameObject content__Text__Standard__Text__Obj;
    public UILabel content__Text__Standard__Text__Label;
    //
    public GameObject content__Text__Voice__Root;
    /// <summary>
    /// Voice variant: the icon and the text each have their own root above the object that holds
    /// the sprite or label.
    /// </summary>
    public GameObject content__Text__Voice__Icon__Root;
    public GameObject content__Text__Voice__Icon__Obj;
    public UISprite content__Text__Voice__Icon__Sprite;
    public GameObject content__Text__Voice__Text__Root;
    public GameObject content__Text__Voice__Text__Obj;
    public UILabel content__Text__Voice__Text__Label;
    //
    public GameObject content__Date__Root;
    public GameObject content__Date__Text__Obj;
    public UILabel content__Date__Text__Label;
    
    // Base
    public GameObject bg__Root;
    // Arrow
    public GameObject bg__Arrow__Pivot;
    public GameObject bg__Arrow__Obj;
    public UISprite bg__Arrow__Sprite;
    // Top
    public GameObject bg__Top__Near__Obj;
    public UISprite bg__Top__Near__Sprite;
    /// <summary>
    /// Top and bottom are each split into a near piece and a far piece, and each far piece has its
    /// own root object.
    /// </summary>
    public GameObject bg__Top__Far__Root;
    public GameObject bg__Top__Far__Obj;
    public UISprite bg__Top__Far__Sprite;
    // Bottom
    public GameObject bg__Bottom__Root;
    public GameObject bg__Bottom__Near__Obj;
    public UISprite bg__Bottom__Near__Sprite;
    public GameObject bg__Bottom__Far__Root;
    public GameObject bg__Bottom__Far__Obj;
    public UISprite bg__Bottom__Far__Sprite;
    // Middle
    public GameObject bg__Middle__Pivot;
    public GameObject bg__Middle__Horizontal__Obj;
    public UISprite bg__Middle__Horizontal__Sprite;
    /// <summary>
    /// The vertical middle sprite has no GameObject field of its own, unlike the other background
    /// pieces.
    /// </summary>
    public UISprite bg__Middle__Vertical__Sprite;
    public GameObject bg__Middle__Bottom__Obj;
    public UISprite bg__Middle__Bottom__Sprite;
    //
    public UISprite[] bg__Sprites;

    // Collider
    public GameObject collider__Root;
    public BoxCollider collider__Collider;
}
