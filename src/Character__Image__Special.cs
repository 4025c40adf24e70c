/*
 * Initialises a character's special image parts by calling Init on the assigned tile, objects and
 * handheld components, in that order; all three fields must be set before Init runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class Character__Image__Special : MyBehaviour
{
            public Character__Image__Special__Tile tile;
            #region Class

                public Character__Image__Special__Objects objects;

                public Character__Image__Special__Handheld handheld;

            #endregion

            #region Init
                public void Init()
                {
                    tile.Init();
                    objects.Init();
                    handheld.Init();
                }
            #endregion
    }
