/*
 * Holds references to one ice cube's root, colliders, pivot and sprite.
 */
using UnityEngine;

public class UI__Gameplay__Penguin_Trap__Ice_Cube__Prefab : MonoBehaviour
{
    public GameObject root;
    public GameObject[] colliders;
    public GameObject pivot;
    public UISprite sprite;
}
