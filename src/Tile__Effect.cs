/*
 * Holds references to a root object, another object and a UISprite.
 */
using UnityEngine;

public class Tile__Effect : MonoBehaviour
{
  public GameObject root;

  public GameObject obj;

  public UISprite sprite;
}
