/// <summary>
/// Builds the sprites for the digital tile kinds: discs and the two Flappy_Disk sizes. _Set tests
/// the id against each kind's range in turn, calls the matching routine, and otherwise refreshes
/// step 0. Each routine works through ts: it resets or names the tile's sprite parts, refreshes
/// them and tints them by id. The per-tile state in ts.tp holds the step and colour while this
/// happens. Disc and Flappy_Disk_35 take their step from the tile's toggle state, while
/// Flappy_Disk_525 uses none; the nested classes only hold sprite names.
/// </summary>
public class Tile_Sprite__Digital : MyBehaviour
{
    #region Main

    public Manager mag;
    /// <summary>
    /// Sprite manager that every routine here writes through, via its per-tile state tp, its string
    /// and name setters and its refresh and colour calls; _Set dereferences it, so it must be
    /// assigned first.
    /// </summary>
    public Tile_Sprite__Manager ts;

    /// <summary>
    /// Holders of the sprite base names for each tile kind, created once in the constructor and
    /// only read afterwards.
    /// </summary>
    public _Disc _disc;
    public _Flappy_Disk_35 _flappy_Disk_35;
    public _Flappy_Disk_525 _flappy_Disk_525;

    public class _Disc
    {
        #region Var

        /// <summary>
        /// Base sprite name for every disc; Disc sets it as the sprite name and then appends a
        /// colour string chosen by id, such as str_White for the white disc.
        /// </summary>
        public readonly string sprite_Name = "Tile_Disc";
        #endregion

        #region Main

        // _Disc
        public _Disc ()
        {
        }
        #endregion
    }

    public class _Flappy_Disk_35
    {
        #region Var

        /// <summary>
        /// Base name passed to Tile_Reset_Multi for all three parts of this disk;
        /// Flappy_Disk_35_Set then appends str_Back, str_Front and str_Disk to parts 0, 1 and 2 in
        /// that order.
        /// </summary>
        public readonly string sprite_Name = "Tile_Flappy_Disk_35";
        #endregion

        #region Main

        // _Flappy_Disk_35
        public _Flappy_Disk_35 ()
        {
        }
        #endregion
    }

    public class _Flappy_Disk_525
    {
        #region Var

        /// <summary>
        /// Unlike the other kinds, this one names each part in full instead of extending a base, so
        /// Flappy_Disk_525 resets with an empty name and sets these three names directly.
        /// </summary>
        public Sprite_Name sprite_Name = new Sprite_Name ();

        public class Sprite_Name
        {
            #region Var

            /// <summary>
            /// Part 0 of the tile; Flappy_Disk_525 tints it with the colour chosen by id.
            /// </summary>
            public readonly string back = "Tile_Flappy_Disk_525_Back";
            /// <summary>
            /// Part 1, tinted white.
            /// </summary>
            public readonly string label = "Tile_Flappy_Disk_525_Label";
            /// <summary>
            /// Part 2, tinted grey 85 for the black variant and grey 95 otherwise.
            /// </summary>
            public readonly string disk = "Tile_Flappy_Disk_525_Disk";
            #endregion
        }
        #endregion

        #region Main

        // _Flappy_Disk_525
        public _Flappy_Disk_525 ()
        {
        }
        #endregion
    }

    // Tile_Sprite__Digital
    public Tile_Sprite__Digital ()
    {
        // Set
        _disc = new _Disc ();
        _flappy_Disk_35 = new _Flappy_Disk_35 ();
        _flappy_Disk_525 = new _Flappy_Disk_525 ();
    }
    #endregion

    #region _

    // _Set
    public void _Set (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Depth
        {
            // Disc
            if (Term_Disc (Id))
            {
                // Ranges are tested in this order and the first match wins. Disc names the sprite
                // and resets the step through One. When the tile's toggle state is 1, it applies a
                // step and transform chosen by the gear animation step, then refreshes part 0 at
                // that step.
                Disc (Tiles, Depth, X, Y, I, J, Id);
            }
            // Flappy_Disk_35
            else if (Term_Flappy_Disk_35 (Id))
            {
                // Flappy_Disk_35 passes the tile's toggle state plus one as the disk part's step,
                // so state 0 shows step 1 and state 1 shows step 2; Flappy_Disk_35_Slot fixes it
                // at 1. Only the disk part is refreshed with a step, while back and front are
                // refreshed without one. A colour chosen by id is then applied through
                // _Sprite_Color, followed by a white pair on index 1.
                Flappy_Disk_35 (Tiles, Depth, X, Y, I, J, Id);
            }
            // Flappy_Disk_525
            else if (Term_Flappy_Disk_525 (Id))
            {
                // This kind gets only the id, so no toggle-driven step reaches it. It resets three
                // parts, sets their full names and refreshes them all. It then tints part 0 with
                // the id's colour held in ts.tp._color, part 1 white and part 2 grey. _int walks
                // parts 0 to 2 twice: once for names and again, after Zero, for colours.
                Flappy_Disk_525 (Id);
            }
            // Else
            else
            {
                // Ids outside all three ranges still get a refresh, at step 0.
                ts._Sprite_Refresh (0);
            }
        }
    }
    #endregion

    #region Disc

    // Term_Disc
    public bool Term_Disc (int Id)
    {
        // Term
        if (Id.Inside_Equal (_Tile.id.digital.disc.white, _Tile.id.digital.disc.black))
        {
            // White and black are the bounds handed to Inside_Equal, and the same ids are the
            // first and last branches of Disc's colour chain.
            return true;
        }

        // Return
        return false;
    }

    // Disc
    private void Disc (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Sprite_Name
        {
            // Refresh
            ts._Set_Sprite_Name (_disc.sprite_Name);

            // Id
            {
                // White
                if (Id == _Tile.id.digital.disc.white)
                {
                    // White
                    ts._String_Add (str_White);
                }
                // Yellow
                else if (Id == _Tile.id.digital.disc.yellow)
                {
                    // Yellow
                    ts._String_Add (str_Yellow);
                }
                // Green
                else if (Id == _Tile.id.digital.disc.green)
                {
                    // Green
                    ts._String_Add (str_Green);
                }
                // Blue
                else if (Id == _Tile.id.digital.disc.blue)
                {
                    // Blue
                    ts._String_Add (str_Blue);
                }
                // Red
                else if (Id == _Tile.id.digital.disc.red)
                {
                    // Red
                    ts._String_Add (str_Red);
                }
                // Pink
                else if (Id == _Tile.id.digital.disc.pink)
                {
                    // Pink
                    ts._String_Add (str_Pink);
                }
                // Purple
                else if (Id == _Tile.id.digital.disc.purple)
                {
                    // Purple
                    ts._String_Add (str_Purple);
                }
                // Brown
                else if (Id == _Tile.id.digital.disc.brown)
                {
                    // Brown
                    ts._String_Add (str_Brown);
                }
                // Black
                else if (Id == _Tile.id.digital.disc.black)
                {
                    // Black
                    ts._String_Add (str_Black);
                }
            }
        }

        // Step
        One (ref ts.tp.step);

        // Toggle
        if (Tiles[X, Y, Depth].toggle.state == 1)
        {
            // Case
            switch (ts.animation.types[ts.animation._id.gear].step)
            {
                // 1
                case 1:
                    // Set
                    Set (ref ts.tp.step, 2);
                    // Gear step 1 only moves the sprite to step 2, with no transform on the first
                    // object.
                    break;
                // 2
                case 2:
                    // Set
                    Set (ref ts.tp.step, 2);

                    // AngleSet
                    AngleSet (ts.tp.objs[0], 90);
                    // Gear step 2 shows step 2 turned to an angle of 90 on the first object in
                    // ts.tp.objs.
                    break;
                // 3
                case 3:
                    // Set
                    Set (ref ts.tp.step, 2);

                    // Rotate
                    ScaleMultiplyX (ts.tp.objs[0], -1);
                    // Gear step 3 shows step 2 mirrored by scaling the first object's X by -1; any
                    // other gear step leaves the step set by One in place.
                    break;
            }
        }

        // Sprite_Refresh
        ts._Sprite_Refresh (ts.tp.step, 0);
    }
    #endregion

    #region Flappy_Disk_35

    // Term_Flappy_Disk_35
    public bool Term_Flappy_Disk_35 (int Id)
    {
        // Term
        if (Id.Inside_Equal (_Tile.id.digital.flappy_Disk.inch_35.black, _Tile.id.digital.flappy_Disk.inch_35.brown))
        {
            // Black and brown are the bounds here, and they are also the first and last branches
            // of the colour chain in Flappy_Disk_35_Set.
            return true;
        }

        // Return
        return false;
    }

    // Flappy_Disk_35
    private void Flappy_Disk_35 (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Flappy_Disk_35_Set
        Flappy_Disk_35_Set (Id, Tiles[X, Y, Depth].toggle.state + 1);
    }

    // Flappy_Disk_35_Slot
    public void Flappy_Disk_35_Slot (int Id)
    {
        // Flappy_Disk_35_Set
        Flappy_Disk_35_Set (Id, 1);
    }

    // Flappy_Disk_35_Set
    private void Flappy_Disk_35_Set (int Id, int Step)
    {
        // Reset
        ts.Tile_Reset_Multi (Id, 3, _flappy_Disk_35.sprite_Name, false);

        // int
        int _int = 0;

        // Back
        {
            // String
            ts._String_Add (str_Back, _int);

            // Up
            _int += 1;
        }

        // Front
        {
            // String
            ts._String_Add (str_Front, _int);

            // Up
            _int += 1;
        }

        // Disk
        {
            // String
            ts._String_Add (str_Disk, _int);

            // Up
            _int += 1;
        }

        // Back Sprite
        {
            // Zero
            Zero (ref _int);

            // Refresh
            Sprite_Refresh (ref ts.tp.sprites[_int], ts.tp.sprite_Names[_int]);

            // Up
            _int += 1;
        }

        // Front Sprite
        {
            // Refresh
            Sprite_Refresh (ref ts.tp.sprites[_int], ts.tp.sprite_Names[_int]);

            // Up
            _int += 1;
        }

        // Disk Sprite
        {
            // Refresh
            Sprite_Refresh (ref ts.tp.sprites[_int], ts.tp.sprite_Names[_int], Step);

            // Up
            _int += 1;
        }

        // Color
        {
            // Black
            if (Id == _Tile.id.digital.flappy_Disk.inch_35.black)
            {
                // Color
                ts._Sprite_Color (_Palette._grey._95);
            }
            // Red
            else if (Id == _Tile.id.digital.flappy_Disk.inch_35.red)
            {
                // Color
                ts._Sprite_Color (_Palette._red._2_5);
            }
            // Orange
            else if (Id == _Tile.id.digital.flappy_Disk.inch_35.orange)
            {
                // Color
                ts._Sprite_Color (_Palette._orange.b._3);
            }
            // Green
            else if (Id == _Tile.id.digital.flappy_Disk.inch_35.green)
            {
                // Color
                ts._Sprite_Color (_Palette._green.b._3_75);
            }
            // Blue
            else if (Id == _Tile.id.digital.flappy_Disk.inch_35.blue)
            {
                // Color
                ts._Sprite_Color (_Palette._blue.b._2_75);
            }
            // Purple
            else if (Id == _Tile.id.digital.flappy_Disk.inch_35.purple)
            {
                // Color
                ts._Sprite_Color (_Palette._purple.a._2);
            }
            // Pink
            else if (Id == _Tile.id.digital.flappy_Disk.inch_35.pink)
            {
                // Color
                ts._Sprite_Color (_Palette._pink.a._1_75);
            }
            // Brown
            else if (Id == _Tile.id.digital.flappy_Disk.inch_35.brown)
            {
                // Color
                ts._Sprite_Color (_Palette._brown.b._3);
            }


            // Label
            ts._Sprite_Color (_Palette.white, _Palette.white, 1);
        }
    }
    #endregion

    #region Flappy_Disk_525

    // Term_Flappy_Disk_525
    public bool Term_Flappy_Disk_525 (int Id)
    {
        // Term
        if (Id.Inside_Equal (_Tile.id.digital.flappy_Disk.inch_525.black, _Tile.id.digital.flappy_Disk.inch_525.brown))
        {
            // Same colour names as the Flappy_Disk_35 bounds but taken from inch_525; the colour
            // chain in Flappy_Disk_525 likewise starts at black and ends at brown.
            return true;
        }

        // Return
        return false;
    }

    // Flappy_Disk_525
    public void Flappy_Disk_525 (int Id)
    {
        // Reset
        ts.Tile_Reset_Multi (Id, 3, string.Empty, false);

        // int
        int _int = 0;

        // Back
        {
            // Back
            ts._Set_Sprite_Name (_flappy_Disk_525.sprite_Name.back, _int);

            // Up
            _int += 1;
        }

        // Label
        {
            // Label
            ts._Set_Sprite_Name (_flappy_Disk_525.sprite_Name.label, _int);

            // Up
            _int += 1;
        }

        // Disk
        {
            // Disk
            ts._Set_Sprite_Name (_flappy_Disk_525.sprite_Name.disk, _int);

            // Up
            _int += 1;
        }

        // Refresh
        ts._Sprites_Refresh ();

        // Color
        {
            // Black
            if (Id == _Tile.id.digital.flappy_Disk.inch_525.black)
            {
                // Set
                Set (ref ts.tp._color, _Palette._grey._95);
            }
            // Red
            else if (Id == _Tile.id.digital.flappy_Disk.inch_525.red)
            {
                // Set
                Set (ref ts.tp._color, _Palette._red._2_75);
            }
            // Orange
            else if (Id == _Tile.id.digital.flappy_Disk.inch_525.orange)
            {
                // Set
                Set (ref ts.tp._color, _Palette._orange.b._2_75);
            }
            // Green
            else if (Id == _Tile.id.digital.flappy_Disk.inch_525.green)
            {
                // Set
                Set (ref ts.tp._color, _Palette._green.b._3_5);
            }
            // Blue
            else if (Id == _Tile.id.digital.flappy_Disk.inch_525.blue)
            {
                // Set
                Set (ref ts.tp._color, _Palette._blue.b._2_75);
            }
            // Purple
            else if (Id == _Tile.id.digital.flappy_Disk.inch_525.purple)
            {
                // Set
                Set (ref ts.tp._color, _Palette._purple.a._1_75);
            }
            // Pink
            else if (Id == _Tile.id.digital.flappy_Disk.inch_525.pink)
            {
                // Set
                Set (ref ts.tp._color, _Palette._pink.a._1_75);
            }
            // Brown
            else if (Id == _Tile.id.digital.flappy_Disk.inch_525.brown)
            {
                // Set
                Set (ref ts.tp._color, _Palette._brown.b._2_75);
            }

            // Zero
            Zero (ref _int);

            // Sprite
            ts._Sprite_Color (ts.tp._color, _int);

            // Up
            _int += 1;
        }

        // Label
        {
            // Sprite
            ts._Sprite_Color (_Palette.white, _int);

            // Up
            _int += 1;
        }

        // Disk
        {
            // Black
            if (Id == _Tile.id.digital.flappy_Disk.inch_525.black)
            {
                // Set
                Set (ref ts.tp._color, _Palette._grey._85);
            }
            // Else
            else
            {
                // Set
                Set (ref ts.tp._color, _Palette._grey._95);
            }

            // Sprite
            ts._Sprite_Color (ts.tp._color, _int);

            // Up
            _int += 1;
        }
    }
    #endregion
}
