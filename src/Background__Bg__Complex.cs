/*
 * Regroups the inspector-assigned back and front sprite arrays into one jagged array, so each
 * layer row is addressed by the Id index.
 */
using UnityEngine;

public class Background__Bg__Complex : MonoBehaviour
{
  public GameObject[] objs;

  public UISprite[][] sprites;
  public UISprite[] sprites_Back;
  public UISprite[] sprites_Front;
  // The rows of sprites, in the order of Background__Bg._depth (back, front).
  enum Id { Back, Front }
  
  public void Init()
  {
    sprites = new UISprite[2][];

    for (int i = 0; i < sprites.Length; i++)
    {
      // Both rows take the length of sprites_Back, so sprites_Front needs at least that many
      // entries or the copy throws.
      sprites[i] = new UISprite[sprites_Back.Length];
    }

    for (int i = 0; i < sprites_Back.Length; i++)
    {
      sprites[(int)Id.Back][i] = sprites_Back[i];
      sprites[(int)Id.Front][i] = sprites_Front[i];
    }

    // With the source arrays cleared, a second Init call would fail on sprites_Back.Length, so
    // Init runs once.
    sprites_Back = null;
    sprites_Front = null;
  }
}
