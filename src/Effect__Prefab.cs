/*
 * Holds a GameObject and a UISprite reference on one component.
 */
using UnityEngine;

public class Effect__Prefab:MonoBehaviour{
    public GameObject _object;
    public UISprite   sprite;
    }
