/*
 * Holds the crocodile prefab's object, collider and sprite references, which
 * UI__Gameplay__Crocodile_Dentist drives after calling Init. Init sets the top anchor's y to the
 * screen's half height. It also places the close button at 91.5 multiplied by
 * Global.layout.direction.
 */
using UnityEngine;

public class UI__Gameplay__Crocodile_Dentist__Prefab : MyBehaviour
{
    //================================================
    // Prefab

    public GameObject   anchor__Top__Root = null;

    public GameObject   button__Close__Root = null;

    public GameObject       crocodile__Root = null;
    public BoxCollider      crocodile__Collider = null;
    public GameObject       crocodile__Pivot = null;
    public GameObject       crocodile__Tooth__Root = null;
    /// <summary>
    /// These arrays are indexed by the same tooth id as tooths, so each needs at least 13 entries.
    /// </summary>
    public GameObject[]     crocodile__Tooth__Roots = null;
    public BoxCollider[]    crocodile__Tooth__Colliders = null;
    public UISprite[]       crocodile__Tooth__Sprites = null;
    public UISprite[]       crocodile__Front__Sprites = null;

    public UISprite     color__Sprite = null;

    //================================================
    // Layout Variable

    public _Layout  _layout = new _Layout();

    //========

    public class _Layout
    {
        public Position_X   position_X = new Position_X();

        //====

        public class Position_X
        {
            public readonly float   button_Close = 91.5f;
        }
    }

    //================================================
    // Init

    public void Init()
    {
        PosSetY(anchor__Top__Root, _Screen._anchor.height_Half);

        int _direction = Global.layout.direction;
        // For example, a direction of -1 puts the close button at x -91.5.
        PosSetX(button__Close__Root, _layout.position_X.button_Close * _direction);
    }
}
