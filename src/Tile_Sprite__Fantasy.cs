/// <summary>
/// Builds the sprites for treasure box tiles. _Set sends ids in the silver or golden box ranges to
/// Treasure_Box and refreshes step 0 for anything else. Treasure_Box_Set resets three parts under
/// one base name and appends Silver or Golden. It adds Back at index 1 and Front at index 2, with a
/// further Red or Orange_B suffix on the front for those variants. It then refreshes the parts at
/// the given step, applies white, and sets a colour pair on index 1 chosen by id.
/// </summary>
public class Tile_Sprite__Fantasy : MyBehaviour
{
    #region Main

    public Manager mag;
    /// <summary>
    /// Sprite manager that Treasure_Box_Set writes through; it must be assigned before _Set or
    /// Treasure_Box_Slot is called.
    /// </summary>
    public Tile_Sprite__Manager ts;

    public _Treasure_Box _treasure_Box;

    /// <summary>
    /// Holds only the base sprite name that Treasure_Box_Set passes to Tile_Reset_Multi for all
    /// three parts.
    /// </summary>
    public class _Treasure_Box
    {
        #region Var

        public readonly string sprite_Name = "Tile_Treasure_Box";
        #endregion
    }

    // Tile_Sprite__Fantasy
    public Tile_Sprite__Fantasy ()
    {
        // Set
        _treasure_Box = new _Treasure_Box ();
    }
    #endregion

    #region _

    // _Set
    public void _Set (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Depth
        {
            // Treasure_Box
            if (Term_Treasure_Box (Id))
            {
                // Treasure_Box passes the tile's toggle state plus one as the refresh step, so
                // state 0 shows step 1 and state 1 shows step 2; Treasure_Box_Slot uses 1.
                Treasure_Box (Tiles, Depth, X, Y, I, J, Id);
            }
            // Else
            else
            {
                // An id outside both box ranges only gets a step 0 refresh.
                ts._Sprite_Refresh (0);
            }
        }
    }
    #endregion

    #region Treasure_Box

    // Term_Treasure_Box
    public bool Term_Treasure_Box (int Id)
    {
        // Term
        if (Term_Treasure_Box_Silver (Id) || Term_Treasure_Box_Golden (Id))
        {
            // The silver range runs from brown_B to black and the golden range from red to
            // orange_B; an id in either counts as a box.
            return true;
        }

        // Return
        return false;
    }

    // Term_Treasure_Box_Red
    private bool Term_Treasure_Box_Red (int Id)
    {
        // Term
        if (Id == _Tile.id.fantasy.treasure_Box.silver.red || Id == _Tile.id.fantasy.treasure_Box.golden.red)
        {
            // Red is checked across both metals, so silver and golden red boxes share the str_Red
            // front suffix and the red-over-white colour pair.
            return true;
        }

        // Return
        return false;
    }

    // Term_Treasure_Box_Orange_B
    private bool Term_Treasure_Box_Orange_B (int Id)
    {
        // Term
        if (Id == _Tile.id.fantasy.treasure_Box.silver.orange_B || Id == _Tile.id.fantasy.treasure_Box.golden.orange_B)
        {
            // Like Red, orange_B is shared by both metals; its front suffix is str_Orange joined
            // with str_B, and it is coloured orange over white.
            return true;
        }

        // Return
        return false;
    }

    // Term_Treasure_Box_Silver
    private bool Term_Treasure_Box_Silver (int Id)
    {
        // Term
        if (Id.Inside_Equal (_Tile.id.fantasy.treasure_Box.silver.brown_B, _Tile.id.fantasy.treasure_Box.silver.black))
        {
            // Brown_B and black are the range bounds; the colour chain in Treasure_Box_Set gives
            // silver boxes their own pairs for brown_B, green_B, blue_B, purple_B, pink_B and
            // black.
            return true;
        }

        // Return
        return false;
    }

    // Term_Treasure_Box_Golden
    private bool Term_Treasure_Box_Golden (int Id)
    {
        // Term
        if (Id.Inside_Equal (_Tile.id.fantasy.treasure_Box.golden.red, _Tile.id.fantasy.treasure_Box.golden.orange_B))
        {
            // Used both for the box test and to pick str_Golden over str_Silver in
            // Treasure_Box_Set, which checks silver first.
            return true;
        }

        // Return
        return false;
    }

    // Treasure_Box
    private void Treasure_Box (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Treasure_Box_Set
        Treasure_Box_Set (Id, Tiles[X, Y, Depth].toggle.state + 1);
    }

    // Treasure_Box_Slot
    public void Treasure_Box_Slot (int Id)
    {
        // Treasure_Box_Set
        Treasure_Box_Set (Id, 1);
    }

    // Treasure_Box_Set
    private void Treasure_Box_Set (int Id, int Step)
    {
        // Reset
        ts.Tile_Reset_Multi (Id, 3, _treasure_Box.sprite_Name, false);

        // Id
        {
            // Treasure_Box_Silver
            if (Term_Treasure_Box_Silver (Id))
            {
                // String
                ts._String_Add (str_Silver);
            }
            // Treasure_Box_Golden
            else if (Term_Treasure_Box_Golden (Id))
            {
                // String
                ts._String_Add (str_Golden);
            }
        }

        // Back
        ts._String_Add (str_Back, 1);

        // Front
        {
            // String
            ts._String_Add (str_Front, 2);

            // Id
            {
                // Red
                if (Term_Treasure_Box_Red (Id))
                {
                    // String
                    ts._String_Add (str_Red, 2);
                }
                // Orange_B
                else if (Term_Treasure_Box_Orange_B (Id))
                {
                    // String
                    ts._String_Add (str_Orange + str_B, 2);
                }
            }
        }

        // Refresh
        ts._Sprites_Refresh (Step);

        // Sprite_Color
        ts._Sprite_Color (_Palette.white);

        // Color
        {
            // int
            int _int = 1;

            // Id
            {
                // Brown_B
                if (Id == _Tile.id.fantasy.treasure_Box.silver.brown_B)
                {
                    // Sprite_Color
                    ts._Sprite_Color (_Palette._brown.b._2_75, _Palette._brown.b._1, _int);
                }
                // Red
                else if (Id == _Tile.id.fantasy.treasure_Box.silver.red || Id == _Tile.id.fantasy.treasure_Box.golden.red)
                {
                    // Sprite_Color
                    ts._Sprite_Color (_Palette._red._2_5, _Palette.white, _int);
                }
                // Orange_B
                else if (Id == _Tile.id.fantasy.treasure_Box.silver.orange_B || Id == _Tile.id.fantasy.treasure_Box.golden.orange_B)
                {
                    // Sprite_Color
                    ts._Sprite_Color (_Palette._orange.b._3, _Palette.white, _int);
                }
                // Green_B
                else if (Id == _Tile.id.fantasy.treasure_Box.silver.green_B)
                {
                    // Sprite_Color
                    ts._Sprite_Color (_Palette._green.b._4, _Palette._green.b._2, _int);
                }
                // Blue_B
                else if (Id == _Tile.id.fantasy.treasure_Box.silver.blue_B)
                {
                    // Sprite_Color
                    ts._Sprite_Color (_Palette._blue.b._3, _Palette._blue.b._1, _int);
                }
                // Purple_B
                else if (Id == _Tile.id.fantasy.treasure_Box.silver.purple_B)
                {
                    // Sprite_Color
                    ts._Sprite_Color (_Palette._purple.b._2_5, _Palette._purple.b._1, _int);
                }
                // Pink_B
                else if (Id == _Tile.id.fantasy.treasure_Box.silver.pink_B)
                {
                    // Sprite_Color
                    ts._Sprite_Color (_Palette._pink.b._2_5, _Palette._pink.b._1, _int);
                }
                // Black
                else if (Id == _Tile.id.fantasy.treasure_Box.silver.black)
                {
                    // Sprite_Color
                    ts._Sprite_Color (_Palette._grey._85, _Palette._grey._55, _int);
                }
            }
        }
    }
    #endregion
}
