/*
 * Component that only holds references to a piece's root object and its sprites.
 */
using UnityEngine;

public class UI__Gameplay__Connect_Four__Piece__Prefab : MonoBehaviour
{
    public GameObject   root = null;
    public UISprite[]   sprites = null;
}
