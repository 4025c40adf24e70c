/*
 * Holds inspector references for a rain background: its root, object and sprite.
 */
using UnityEngine;




public class Background__Weather__Rain : MonoBehaviour // Editor__Checked\Background_Weather_Rain
{
    // Root
    public GameObject root;

    // Obj
    public GameObject obj;

    // UISprite
    public UISprite sprite;
}
