/*
 * Holds inspector references for a weather background: a root, pivots, and object and sprite
 * arrays.
 */
using UnityEngine;




public class Background__Weather__Prefabs : MonoBehaviour // Editor__Checked\Background_Weather_Prefabs
{
    // Root
    public GameObject root;

    // Pivot
    public GameObject[] pivots;

    // Obj & Sprite
    public GameObject[] objs;
    public UISprite[] sprites;
}
