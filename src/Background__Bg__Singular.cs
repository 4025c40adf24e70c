/*
 * Holds one flat array of background sprites set in the inspector.
 */
using UnityEngine;

public class Background__Bg__Singular : MonoBehaviour
{
  public UISprite[] sprites;
}
