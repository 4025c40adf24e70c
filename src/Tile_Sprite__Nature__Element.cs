/*
 * Picks and configures the sprite layers for nature-element tiles: land, tree, wood, grass, water,
 * lava, cloud and fire. _Set tests the tile id against a chain of predicates in a fixed order and
 * sends the grid position to the first matching branch. Ids that match nothing only get
 * ts._Sprite_Refresh. Most branches run the same sequence on the shared sprite manager ts: choose
 * the container and slot layout, check neighbours, reset and extend sprite names, refresh, then
 * colour each depth. Tree and grass share two colour tables. Water and lava share a shadow search,
 * which stores a depth in the tile and a darkening factor in ts.tp. Init fills the fire colour
 * sets, so it has to run before fire tiles are coloured.
 */
using UnityEngine;

public class Tile_Sprite__Nature__Element : MyBehaviour
{
    /// <summary>
    /// Supplies the world horizon and the container bounds test used by the liquid shadow search.
    /// </summary>
    public Manager mag;
    public Tile_Sprite__Manager ts;
    public Tile_Sprite__Nature__Element__Land _land;

    /// <summary>
    /// Darkening per shadow ring. The liquid factor is 1 - color_Offset * shadow_Depth, so a depth
    /// of 4 gives 1 - 0.075 * 4 = 0.7.
    /// </summary>
    public readonly float color_Offset = .075F;

    /// <summary>
    /// Each nested helper carries a base sprite name that branches extend with suffixes. _fire also
    /// holds the colour sets and colour ids.
    /// </summary>
    public _Tree _tree = new _Tree ();
    public _Wood _wood = new _Wood ();
    public _Grass _grass = new _Grass ();
    public _Water _water = new _Water ();
    public _Lava _lava = new _Lava ();
    public _Cloud _cloud = new _Cloud ();
    public _Fire _fire = new _Fire ();

//---------------------------------------------------------------------------------------------------------

    public Tile_Sprite__Nature__Element ()
    {

    }
//---------------------------------------------------------------------------------------------------------

    public void _Set (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id, bool Is_Animation)
    {
        // The first predicate that matches wins. An id accepted by two predicates is handled by
        // the earlier branch, so land ids take priority over every element test below.
        if (_land._term.Plane (Id))
        {
            _land.Plane (Tiles, Depth, X, Y, I, J, Id, Is_Animation);
        }

        else if (_land._term._slope.Left (Id))
        {
            _land.Slope__Left (Tiles, Depth, X, Y, I, J, Id);
        }

        else if (_land._term._slope.Right (Id))
        {
            _land.Slope__Right (Tiles, Depth, X, Y, I, J, Id);
        }

        else if (_land._term._direction.Bottom (Id))
        {
            _land.Direction__Bottom (Tiles, Depth, X, Y, I, J, Id, Is_Animation);
        }

        else if (_tree.Term (Id))
        {
            Tree (Tiles, Depth, X, Y, I, J, Id);
        }

        else if (Term__Wood_A__Single (Id))
        {
            Wood_A__Single (Tiles, Depth, X, Y, I, J, Id);
        }

        else if (Term__Wood_A__Double (Id))
        {
            Wood_A__Double (Tiles, Depth, X, Y, I, J, Id);
        }

        else if (Term__Wood_B (Id))
        {
            Wood_B (Tiles, Depth, X, Y, I, J, Id);
        }

        else if (Term__Grass (Id))
        {
            // Grass gets only the id: no container layout, no neighbour check and no grid
            // position.
            Grass (Id);
        }

        else if (Term__Water (Id))
        {
            Water (Tiles, Depth, X, Y, I, J, Id, Is_Animation);
        }

        else if (Term__Lava (Id))
        {
            Lava (Tiles, Depth, X, Y, I, J, Id, Is_Animation);
        }

        else if (Term__Cloud (Id))
        {
            Cloud (Tiles, Depth, X, Y, I, J, Id);
        }

        else if (Term__Fire (Id))
        {
            Fire (Tiles, Depth, X, Y, I, J, Id);
        }

        else
        {
            // Fallback for ids no predicate accepts. The current sprite is refreshed without any
            // name or colour change.
            ts._Sprite_Refresh ();
        }
    }
    public void Init ()
    {
        // Land plane data is prepared first. The fire colours are copied from the palette next;
        // until then every _Fire_Color field holds the default Color value.
        _land.Plane__Init ();

        Fire__Init__Color ();
    }
//---------------------------------------------------------------------------------------------------------

    void Tree__Grass__Color__1 (int Id, int Depth)
    {
        // Table 1 pairs each tree id with the grass id of the same hue and one palette shade. The
        // first pair containing Id colours the given depth, and the empty branch bodies exist only
        // to stop the chain there. For example, tree.red or grass.red gives _Palette._red._2_5. An
        // id in no pair leaves the colour untouched.
        if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.green_B, _Tile.id.nature.element.grass.green_B, _Palette._green.b._3_75, Depth)){}
        else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.green_A, _Tile.id.nature.element.grass.green_A, _Palette._green.a._3_5, Depth))
        {}
        else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.greenblue, _Tile.id.nature.element.grass.greenblue, _Palette._greenblue._3, Depth))
        {}
        else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.red, _Tile.id.nature.element.grass.red, _Palette._red._2_5, Depth))
        {}
        else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.orange_A, _Tile.id.nature.element.grass.orange_A, _Palette._orange.a._2_75, Depth))
        {}
        else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.orange_B, _Tile.id.nature.element.grass.orange_B, _Palette._orange.b._3_5, Depth))
        {}
        else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.blue_B, _Tile.id.nature.element.grass.blue_B, _Palette._blue.b._2_75, Depth))
        {}
        else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.purple_B, _Tile.id.nature.element.grass.purple_B, _Palette._purple.b._2_25, Depth))
        {}
        else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.pink_B, _Tile.id.nature.element.grass.pink_B, _Palette._pink.b._2, Depth))
        {}
        else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.white, _Tile.id.nature.element.grass.white, _Palette._grey._20, Depth))
        {}
        else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.black, _Tile.id.nature.element.grass.black, _Palette._grey._80, Depth))
        {}
    }
    /// <summary>
    /// Table 2 has the same pairs in the same order but different shades. For example, white gets
    /// _Palette.white here instead of _grey._20, and black gets _grey._70 instead of _grey._80.
    /// </summary>
    void Tree__Grass__Color__2 (int Id, int Depth)
    {
        if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.green_B, _Tile.id.nature.element.grass.green_B, _Palette._green.b._3, Depth))
        {}
        else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.green_A, _Tile.id.nature.element.grass.green_A, _Palette._green.a._2_5, Depth))
        {}
        else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.greenblue, _Tile.id.nature.element.grass.greenblue, _Palette._greenblue._1_5, Depth))
        {}
        else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.red, _Tile.id.nature.element.grass.red, _Palette._red._2, Depth))
        {}
        else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.orange_A, _Tile.id.nature.element.grass.orange_A, _Palette._orange.a._2, Depth))
        {}
        else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.orange_B, _Tile.id.nature.element.grass.orange_B, _Palette._orange.b._2_5, Depth))
        {}
        else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.blue_B, _Tile.id.nature.element.grass.blue_B, _Palette._blue.b._2, Depth))
        {}
        else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.purple_B, _Tile.id.nature.element.grass.purple_B, _Palette._purple.b._1_75, Depth))
        {}
        else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.pink_B, _Tile.id.nature.element.grass.pink_B, _Palette._pink.b._1, Depth))
        {}
        else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.white, _Tile.id.nature.element.grass.white, _Palette.white, Depth))
        {}
        else if (Term__Tree__Grass__Color (Id, _Tile.id.nature.element.tree.black, _Tile.id.nature.element.grass.black, _Palette._grey._70, Depth))
        {}
    }
    /// <summary>
    /// Colours and returns true only when Id equals either the tree id or the grass id. The true
    /// result is what ends the caller's else-if chain.
    /// </summary>
    bool Term__Tree__Grass__Color (int Id, int Id_Tree, int Id_Grass, Color Color_, int Depth)
    {
        if (Id == Id_Tree || Id == Id_Grass)
        {
            ts._Sprite_Color (Color_, Depth);

            return true;
        }

        return false;
    }
//---------------------------------------------------------------------------------------------------------

    public void Tree (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        Tree_ ();

        // Runs before Tree__Set, which reads ts.tp.term at y_Bottom and y_Top to choose the
        // pieces.
        ts.Check_Same_Vertical (Tiles, Depth, X, Y, I, J, Id);

        Tree__Set (Id);
    }
    public void Tree__Slot (int Id)
    {
        // Grid-free variant: there is no neighbour check, so Tree__Set reads whatever ts.tp.term
        // already holds.
        Tree_ ();
            
        Tree__Set (Id);
    }
    void Tree_ ()
    {
        // Two-slot vertical layout, matching the two depths filled by Tree__Set.
        ts.Same_Container (2);
        ts.Same_Slot_Vertical ();
    }
    void Tree__Set (int Id)
    {
        // Resets the tile to two sprite depths under the tree base name before any suffixes are
        // added.
        ts.Tile_Reset_Multi (Id, 2, _tree.sprite_Name);

        int depth_1 = 0;

            // Depth 0 gets the back piece on every call. It then gets the bottom piece when term
            // at y_Bottom is false, or the top piece when it is true.
            ts._String_Add (str_Back, depth_1);

            if (!ts.tp.term[ts.tp.y_Bottom])
            {
                ts._String_Add (str_Bottom, depth_1);
            }
            else
            {
                ts._String_Add (str_Top, depth_1);
            }

        depth_1++;

            // Depth 1 gets a top piece only when term at y_Top is false. Otherwise it gets no
            // name.
            if (!ts.tp.term[ts.tp.y_Top])
            {
                ts._String_Add (str_Top, depth_1);
            }

        ts._Sprites_Refresh ();

//---------------------------------------------------------------------------------------------------------

            Zero (ref depth_1);

                // Tree colour order is table 1 on depth 0 and table 2 on depth 1, the reverse of
                // Grass.
                Tree__Grass__Color__1 (Id, depth_1);

            depth_1++;

            // Same condition as the naming step, so depth 1 is coloured only when it received a
            // top piece name.
            if (!ts.tp.term[ts.tp.y_Top])
            {
                Tree__Grass__Color__2 (Id, depth_1);
            }
    }
//---------------------------------------------------------------------------------------------------------

    public bool Term__Wood (int Id)
    {
        // Union of the three wood predicates. _Set does not call it and tests the three separately
        // instead.
        if (Term__Wood_A__Single (Id) || Term__Wood_A__Double (Id) || Term__Wood_B (Id))
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Each wood A kind gets two colours in one call, for example _brown.b._4 and _brown.b._3 for
    /// brown B solid. A single id and a double id of the same colour and kind share one pair. Ids
    /// matching none of the five tests keep their colours.
    /// </summary>
    void Wood_A__Color (int Id)
    {
        if (Term__Wood_A__Color__Brown_B__Solid (Id))
        {
            ts._Sprite_Color (_Palette._brown.b._4, _Palette._brown.b._3);
        }

        else if (Term__Wood_A__Color__Brown_B__Platform (Id))
        {
            ts._Sprite_Color (_Palette._brown.b._1_75, _Palette._brown.b._1);
        }

        else if (Term__Wood_A__Color__Brown_A__Solid (Id))
        {
            ts._Sprite_Color (_Palette._brown.a._4, _Palette._brown.a._3_25);
        }

        else if (Term__Wood_A__Color__Brown_A__Platform (Id))
        {
            ts._Sprite_Color (_Palette._brown.a._1_75, _Palette._brown.a._1);
        }

        else if (Term__Wood_A__Color__Grey__Platform (Id))
        {
            ts._Sprite_Color (_Palette._grey._60, _Palette._grey._50);
        }
    }
    /// <summary>
    /// Each of these five predicates accepts exactly two ids: the single and the double variant of
    /// one colour and kind.
    /// </summary>
    bool Term__Wood_A__Color__Brown_B__Solid (int Id)
    {
        if (Id == _Tile.id.nature.element.wood.a.single.brown_B.solid || Id == _Tile.id.nature.element.wood.a._double.brown_B.solid)
        {
            return true;
        }

        return false;
    }
    bool Term__Wood_A__Color__Brown_B__Platform (int Id)
    {
        if (Id == _Tile.id.nature.element.wood.a.single.brown_B.platform || Id == _Tile.id.nature.element.wood.a._double.brown_B.platform)
        {
            return true;
        }

        return false;
    }
    bool Term__Wood_A__Color__Brown_A__Solid (int Id)
    {
        if (Id == _Tile.id.nature.element.wood.a.single.brown_A.solid || Id == _Tile.id.nature.element.wood.a._double.brown_A.solid)
        {
            return true;
        }

        return false;
    }
    bool Term__Wood_A__Color__Brown_A__Platform (int Id)
    {
        if (Id == _Tile.id.nature.element.wood.a.single.brown_A.platform || Id == _Tile.id.nature.element.wood.a._double.brown_A.platform)
        {
            return true;
        }

        return false;
    }
    bool Term__Wood_A__Color__Grey__Platform (int Id)
    {
        if (Id == _Tile.id.nature.element.wood.a.single.grey.platform || Id == _Tile.id.nature.element.wood.a._double.grey.platform)
        {
            return true;
        }

        return false;
    }
//---------------------------------------------------------------------------------------------------------

    public bool Term__Wood_A__Single (int Id)
    {
        // A range test between the single brown B platform id and the single brown A solid id. It
        // depends on all single wood A ids lying between those two values in the id table.
        if (MyExtension.Inside_Equal (Id, _Tile.id.nature.element.wood.a.single.brown_B.platform, _Tile.id.nature.element.wood.a.single.brown_A.solid))
        {
            return true;
        }

        return false;
    }
    void Wood_A__Single (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Four-slot layout with checks in every direction, unlike the two-slot vertical layout of
        // the double variant.
        ts.Same_Container (4);
        ts.Same_Slot_Omni ();

        ts.Check_Same_Omni (Tiles, Depth, X, Y, I, J, Id);

        Wood_A__Single__Set (Id);
    }
    public void Wood_A__Single__Slot (int Id)
    {
        // Grid-free variant of Wood_A__Single. It skips Check_Same_Omni, so the name step reads
        // the existing term flags.
        ts.Same_Container (4);
        ts.Same_Slot_Omni ();

        Wood_A__Single__Set (Id);
    }
    void Wood_A__Single__Set (int Id)
    {
        // Names are built and refreshed first, then both depths are coloured by Wood_A__Color.
        Wood_A__Single__Set_ (Id);

        Wood_A__Color (Id);
    }
    public void Wood_A__Single__Set_ (int Id)
    {
        ts.Tile_Reset_Multi (Id, 2, _wood.sprite_Name + str_A + str_Single);
        // Both depths get the same suffix below: Top when term at y_Top is false, Bottom when it
        // is true.
        ts.Sprite_Multi_Depth (2);

        if (!ts.tp.term[ts.tp.y_Top])
        {
            Strings_Add (ref ts.tp.sprite_Names, str_Top);
        }
        else
        {
            Strings_Add (ref ts.tp.sprite_Names, str_Bottom);
        }

        // Only the single variant appends horizontal direction suffixes. The double variant leaves
        // them out.
        ts.name.Directions_Horizontal ();

        ts._Sprites_Refresh ();
    }
//---------------------------------------------------------------------------------------------------------

    public bool Term__Wood_A__Double (int Id)
    {
        // The same kind of range test as the single variant, bounded by the double brown B
        // platform id and the double brown A solid id.
        if (MyExtension.Inside_Equal (Id, _Tile.id.nature.element.wood.a._double.brown_B.platform, _Tile.id.nature.element.wood.a._double.brown_A.solid))
        {
            return true;
        }

        return false;
    }
    void Wood_A__Double (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Two-slot vertical layout, and only the tile above is checked, because only term at y_Top
        // is read afterwards.
        ts.Same_Container (2);
        ts.Same_Slot_Vertical ();

        ts.Check_Same_Top (Tiles, Depth, X, Y, I, J, Id);

        Wood_A__Double__Set (Id);
    }
    public void Wood_A__Double__Slot (int Id)
    {
        ts.Same_Container (2);
        ts.Same_Slot_Vertical ();

        Wood_A__Double__Set (Id);
    }
    void Wood_A__Double__Set (int Id)
    {
        Wood_A__Double__Set_ (Id);

        Wood_A__Color (Id);
    }
    public void Wood_A__Double__Set_ (int Id)
    {
        // Same naming as Wood_A__Single__Set_, but with the Double name part and no horizontal
        // direction step.
        ts.Tile_Reset_Multi (Id, 2, _wood.sprite_Name + str_A + str_Double);
        ts.Sprite_Multi_Depth (2);

        if (!ts.tp.term[ts.tp.y_Top])
        {
            Strings_Add (ref ts.tp.sprite_Names, str_Top);
        }
        else
        {
            Strings_Add (ref ts.tp.sprite_Names, str_Bottom);
        }

        ts._Sprites_Refresh ();
    }
//---------------------------------------------------------------------------------------------------------

    public bool Term__Wood_B (int Id)
    {
        // Range from the wood B brown_B id to the brown_A id.
        if (MyExtension.Inside_Equal (Id, _Tile.id.nature.element.wood.b.brown_B, _Tile.id.nature.element.wood.b.brown_A))
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Wood B uses one sprite rather than two depths. It uses the single-sprite name, string and
    /// refresh calls and has no colouring step.
    /// </summary>
    void Wood_B (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container (4);
        ts.Same_Slot_Omni ();

        ts.Check_Same_Omni (Tiles, Depth, X, Y, I, J, Id);

        ts._Set_Sprite_Name (_wood.sprite_Name + str_B);

            // Top when nothing matching is above, Bottom otherwise. This is the same rule as wood
            // A, applied to the single sprite.
            if (!ts.tp.term[ts.tp.y_Top])
            {
                ts._String_Add (str_Top);
            }
            else
            {
                ts._String_Add (str_Bottom);
            }

        // Appends one horizontal direction suffix, where wood A single appends one per depth.
        ts.name.Direction_Horizontal ();

        ts._Sprite_Refresh ();
    }
//---------------------------------------------------------------------------------------------------------

    public bool Term__Grass (int Id)
    {
        // Range bounded by grass green_B and grass black, the same end colours as the tree range.
        if (MyExtension.Inside_Equal (Id, _Tile.id.nature.element.grass.green_B, _Tile.id.nature.element.grass.black))
        {
            return true;
        }

        return false;
    }
    public void Grass (int Id)
    {
        // Sets up two depths under the grass base name. Unlike Tree, no neighbour flags are read
        // and no pieces are chosen.
        ts.Sprite_Multi (Id, 2, _grass.sprite_Name);

        int depth_1 = 0;

            // Grass colours depth 0 from table 2 and depth 1 from table 1, the reverse of the tree
            // order.
            Tree__Grass__Color__2 (Id, depth_1);

        depth_1++;

            Tree__Grass__Color__1 (Id, depth_1);

        depth_1++;
    }
//---------------------------------------------------------------------------------------------------------

    public bool Term__Liquid (int Id)
    {
        // Groups water and lava, the two ids that use the shadow search.
        if (Term__Water (Id) || Term__Lava (Id))
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// On a normal pass the shadow depth is recomputed and stored in the tile. On an animation pass
    /// the stored tile value is reused, so the ring search does not rerun each frame. Either way
    /// shadow_Float becomes 1 - Color_Offset * depth. For example, depth 0 gives 1.0 and depth 2
    /// with 0.075 gives 0.85. With the default Check_Depth of 4, the factor cannot drop below 0.7.
    /// </summary>
    void Liquid__Check__Shadow (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id, bool Is_Animation, float Color_Offset, int Check_Depth = 4, int Direction = 1)
    {
        if (!Is_Animation)
        {
            // The search only increments shadow_Depth, so it must start from zero.
            Zero (ref ts.tp.shadow_Depth);

            Liquid__Check__Shadow_ (Tiles, Depth, X, Y, Id, Color_Offset, Check_Depth, Direction);

            Set (ref Tiles [X, Y, Depth].shadow_Depth, ts.tp.shadow_Depth);
        }
        else
        {
            // Relies on a previous non-animation pass having stored the tile's shadow depth.
            Set (ref ts.tp.shadow_Depth, Tiles[X, Y, Depth].shadow_Depth);
        }

        Set (ref ts.tp.shadow_Float, 1F - (Color_Offset * ts.tp.shadow_Depth));
    }
    void Liquid__Check__Shadow_ (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id, float Color_Offset, int Check_Depth, int Direction)
    {
        // With shadows off, or Y not below horizon - 1, the search is skipped. The depth then
        // stays 0 and the factor stays 1.
        if (Global.setting.graphic.is_Shadow && Y < mag.tile.world_Size.horizon - 1)
        {
            // For each radius a from 1 to Check_Depth, the four loops visit the 4a cells at
            // Manhattan distance a, one diamond side per loop. For a = 1 they visit (X, Y+1),
            // (X+1, Y), (X, Y-1) and (X-1, Y). The first failing cell returns at once, so the
            // depth equals the number of complete rings of matching tiles.
            for (int a = 1; a <= Check_Depth; a++)
            {
                for (int b = 0; b < a; b++)
                {
                    int x = X + b,

                        y = Y + (a - b);

                    if (!Term__Liquid__Check__Shadow (Tiles, Depth, ref x, y, Id))
                    {
                        return;
                    }
                }

                for (int b = 0; b < a; b++)
                {
                    int x = X + (a - b),

                        y = Y - b;

                    if (!Term__Liquid__Check__Shadow (Tiles, Depth, ref x, y, Id))
                    {
                        return;
                    }
                }

                for (int b = 0; b < a; b++)
                {
                    int x = X - b,

                        y = Y - (a - b);

                    if (!Term__Liquid__Check__Shadow (Tiles, Depth, ref x, y, Id))
                    {
                        return;
                    }
                }

                for (int b = 0; b < a; b++)
                {
                    int x = X - (a - b),

                        y = Y + b;

                    if (!Term__Liquid__Check__Shadow (Tiles, Depth, ref x, y, Id))
                    {
                        return;
                    }
                }

                // Reached only when all 4a cells of ring a passed.
                ts.tp.shadow_Depth++;
            }
        }
    }
    /// <summary>
    /// A cell passes only if Y is under the horizon, it lies inside the container after X is passed
    /// through Loop with the grid width, and its id is the same liquid or a land plane. Any other
    /// cell fails and ends the search.
    /// </summary>
    bool Term__Liquid__Check__Shadow (Tile__Manager.Tile[,,] Tiles, int Depth, ref int X, int Y, int Id)
    {
        if (Y < mag.tile.world_Size.horizon)
        {
            Loop (ref X, Tiles.GetLength (0));

            if (mag.tile.Inside__Container (Tiles, X, Y))
            {
                int id = Tiles[X, Y, Depth].id;

                if (Id == id || _land._term.Plane (id))
                {
                    return true;
                }
            }
        }

        return false;
    }
//---------------------------------------------------------------------------------------------------------

    public bool Term__Water (int Id)
    {
        // Range from blue_A to greenblue. Only these two end ids get a colour suffix in Water.
        if (MyExtension.Inside_Equal (Id, _Tile.id.nature.element.water.blue_A, _Tile.id.nature.element.water.greenblue))
        {
            return true;
        }

        return false;
    }
    void Water (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id, bool Is_Animation)
    {
        // Two-slot vertical layout, and the vertical neighbour check runs before the shadow and
        // the names.
        ts.Same_Container (2);
        ts.Same_Slot_Vertical ();

        ts.Check_Same_Vertical (Tiles, Depth, X, Y, I, J, Id);

        // Computed before the names are set, because shadow_Float is applied to every sprite after
        // the refresh.
        Liquid__Check__Shadow (Tiles, Depth, X, Y, Id, Is_Animation, color_Offset);

        ts.Tile_Reset_Multi (Id, 2, _water.sprite_Name);

        // Other ids inside the water range receive no colour suffix here.
        if (Id == _Tile.id.nature.element.water.blue_A)
        {
            Strings_Add (ref ts.tp.sprite_Names, str_Blue + str_A);
        }
        else if (Id == _Tile.id.nature.element.water.greenblue)
        {
            Strings_Add (ref ts.tp.sprite_Names, str_Greenblue);
        }

        ts.name.Directions_Vertical ();
        ts._Sprites_Refresh ();

        // Darkens all water sprites by the shadow factor, for example 0.85 at shadow depth 2.
        ts._Sprites_Color (ts.tp.shadow_Float);

        // id_1 = 0, id_2 = 1 and the water step maximum are stored in ts.tp, then passed to
        // Sprite_Loop with the current water animation step.
        Zero (ref ts.tp.id_1);
        One (ref ts.tp.id_2);
        Set (ref ts.tp.step_Max, ts.animation.water.step_Max);

        ts.Sprite_Loop (ts.tp.id_1, ts.tp.id_2, UIBasicSprite.FillDirection.Horizontal, ts.animation.types [ts.animation._id.water].step, ts.tp.step_Max, axis_X, decrease_int);
    }
//---------------------------------------------------------------------------------------------------------

    public bool Term__Lava (int Id)
    {
        if (Id == _Tile.id.nature.element.lava)
        {
            return true;
        }

        return false;
    }
    void Lava (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id, bool Is_Animation)
    {
        // Lava uses a single sprite: the name is set, and Sprite_Set_Vertical receives the lava
        // animation step.
        ts._Set_Sprite_Name (_lava.sprite_Name);

        ts.Sprite_Set_Vertical (Tiles, Depth, X, Y, I, J, Id, ts.animation.types [ts.animation._id.lava].step);

        // Shadow is computed after the sprite is set, then applied as a single-sprite colour.
        Liquid__Check__Shadow (Tiles, Depth, X, Y, Id, Is_Animation, color_Offset);

        ts._Sprite_Color (ts.tp.shadow_Float);
    }
//---------------------------------------------------------------------------------------------------------

    public bool Term__Cloud(int Id)
    {
        // Cloud is one exact id, not a range.
        if(Id == _Tile.id.nature.element.cloud)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    void Cloud(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // All naming for cloud is delegated to ts.name.Assign with the cloud base name.
        ts.name.Assign(Tiles, Depth, X, Y, I, J, Id, _cloud.sprite_Name, true);
    }
//---------------------------------------------------------------------------------------------------------

    void Fire__Init__Color ()
    {
        // Each set has two back shades, chosen by animation step in Fire__Color_, and one front
        // shade. Orange fire tiles use the yellow set; see Fire__Set.
        Set (ref _fire._color.yellow.back._1, _Palette._orange.a._3);
        Set (ref _fire._color.yellow.back._2, _Palette._orange.a._3_25);
        Set (ref _fire._color.yellow.front, _Palette.yellow);

        Set (ref _fire._color.red.back._1, _Palette._red._3);
        Set (ref _fire._color.red.back._2, _Palette._red._3_25);
        Set (ref _fire._color.red.front, _Palette._orange.b._2_25);

        Set (ref _fire._color.green.back._1, _Palette._green.b._4);
        Set (ref _fire._color.green.back._2, _Palette._green.b._4_25);
        Set (ref _fire._color.green.front, _Palette._green.light);

        Set (ref _fire._color.blue.back._1, _Palette._blue.b._2_75);
        Set (ref _fire._color.blue.back._2, _Palette._blue.b._3);
        Set (ref _fire._color.blue.front, _Palette._blue.light);

        Set (ref _fire._color.purple.back._1, _Palette._purple.b._2_75);
        Set (ref _fire._color.purple.back._2, _Palette._purple.b._3);
        Set (ref _fire._color.purple.front, _Palette._purple._light._1);
    }
    public bool Term__Fire (int Id)
    {
        // _Set relies on this to route fire ids. It accepts exactly the fifteen size-and-colour
        // ids listed in the three size predicates.
        if (Term__Fire__Small (Id) || Term__Fire__Middle (Id) || Term__Fire__Large (Id))
        {
            return true;
        }

        return false;
    }
    public bool Term__Fire__Small (int Id)
    {
        // Each size predicate lists the five colour ids of one size.
        if (Id == _Tile.id.nature.element.fire.orange.small || Id == _Tile.id.nature.element.fire.red.small || Id == _Tile.id.nature.element.fire.green.small || Id == _Tile.id.nature.element.fire.blue.small || Id == _Tile.id.nature.element.fire.purple.small)
        {
            return true;
        }

        return false;
    }
    public bool Term__Fire__Middle (int Id)
    {
        if (Id == _Tile.id.nature.element.fire.orange.middle || Id == _Tile.id.nature.element.fire.red.middle || Id == _Tile.id.nature.element.fire.green.middle || Id == _Tile.id.nature.element.fire.blue.middle || Id == _Tile.id.nature.element.fire.purple.middle)
        {
            return true;
        }

        return false;
    }
    public bool Term__Fire__Large (int Id)
    {
        if (Id == _Tile.id.nature.element.fire.orange.large || Id == _Tile.id.nature.element.fire.red.large || Id == _Tile.id.nature.element.fire.green.large || Id == _Tile.id.nature.element.fire.blue.large || Id == _Tile.id.nature.element.fire.purple.large)
        {
            return true;
        }

        return false;
    }
//---------------------------------------------------------------------------------------------------------

    public bool Term__Fire__Color__Orange (int Id)
    {
        // Each colour predicate lists the small, middle and large ids of one colour. Fire__Set
        // uses these to pick the colour set.
        if (Id == _Tile.id.nature.element.fire.orange.small || Id == _Tile.id.nature.element.fire.orange.middle || Id == _Tile.id.nature.element.fire.orange.large)
        {
            return true;
        }

        return false;
    }
    public bool Term__Fire__Color__Red (int Id)
    {
        if (Id == _Tile.id.nature.element.fire.red.small || Id == _Tile.id.nature.element.fire.red.middle || Id == _Tile.id.nature.element.fire.red.large)
        {
            return true;
        }

        return false;
    }
    public bool Term__Fire__Color__Green (int Id)
    {
        if (Id == _Tile.id.nature.element.fire.green.small || Id == _Tile.id.nature.element.fire.green.middle || Id == _Tile.id.nature.element.fire.green.large)
        {
            return true;
        }

        return false;
    }
    public bool Term__Fire__Color__Blue (int Id)
    {
        if (Id == _Tile.id.nature.element.fire.blue.small || Id == _Tile.id.nature.element.fire.blue.middle || Id == _Tile.id.nature.element.fire.blue.large)
        {
            return true;
        }

        return false;
    }
    public bool Term__Fire__Color__Purple (int Id)
    {
        if (Id == _Tile.id.nature.element.fire.purple.small || Id == _Tile.id.nature.element.fire.purple.middle || Id == _Tile.id.nature.element.fire.purple.large)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Color_Id is compared with the _fire.id values 0 to 4. A value outside those leaves colours
    /// unchanged. Start is passed through as the first depth to colour.
    /// </summary>
    public void Fire__Color (int Step, int Color_Id, int Start = 0)
    {
        if (Color_Id == _fire.id.yellow)
        {
            Fire__Color_ (Step, Start, _fire._color.yellow);
        }

        else if (Color_Id == _fire.id.red)
        {
            Fire__Color_ (Step, Start, _fire._color.red);
        }

        else if (Color_Id == _fire.id.green)
        {
            Fire__Color_ (Step, Start, _fire._color.green);
        }

        else if (Color_Id == _fire.id.blue)
        {
            Fire__Color_ (Step, Start, _fire._color.blue);
        }

        else if (Color_Id == _fire.id.purple)
        {
            Fire__Color_ (Step, Start, _fire._color.purple);
        }
    }
    void Fire__Color_ (int Step, int Start, Tile_Sprite__Nature__Element._Fire_Color Color_)
    {
        // Step 1 uses back._1 and every other step uses back._2, so the back alternates while the
        // front stays fixed. For red, step 1 gives _red._3 and step 2 gives _red._3_25.
        if (Step == 1)
        {
            ts._Sprite_Color (Color_.back._1, Color_.front, Start);
        }
        else
        {
            ts._Sprite_Color (Color_.back._2, Color_.front, Start);
        }
    }
//---------------------------------------------------------------------------------------------------------

    void Fire (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // The tile's effect flag is set from Term_Light_Tile_Effect for this row before the
        // sprites are built.
        Active (ref Tiles [X, Y, Depth].effect, ts.effect.Term_Light_Tile_Effect (Y));

        // The grid path passes the current fire animation step, so both names and back colour
        // follow the animation.
        Fire__Set (Id, ts.animation.types [ts.animation._id.fire].step);
    }
    public void Fire__Slot (int Id)
    {
        // The slot path has a fixed step of 1, so it refreshes with step 1 and uses the back._1
        // shades.
        Fire__Set (Id, 1);
    }
    void Fire__Set (int Id, int Step)
    {
        // The name is the fire base plus one size suffix. Size is tested before colour, and both
        // depths share the name.
        ts.Tile_Reset_Multi (Id, 2, _fire.sprite_Name);

        if (Term__Fire__Small (Id))
        {
            Strings_Add (ref ts.tp.sprite_Names, str_Small);
        }

        else if (Term__Fire__Middle (Id))
        {
            Strings_Add (ref ts.tp.sprite_Names, str_Middle);
        }

        else if (Term__Fire__Large (Id))
        {
            Strings_Add (ref ts.tp.sprite_Names, str_Large);
        }

        ts.Sprite_Multi_Depth (2);

        // The step is passed to the refresh so the sprite matches the same step used for colouring
        // below.
        ts._Sprites_Refresh (Step);

        int depth_1 = 0;

        // Orange ids map to the yellow colour set. The other four colours map to sets of their own
        // name.
        if (Term__Fire__Color__Orange (Id))
        {
            Fire__Color (Step, _fire.id.yellow, depth_1);
        }

        else if (Term__Fire__Color__Red (Id))
        {
            Fire__Color (Step, _fire.id.red, depth_1);
        }

        else if (Term__Fire__Color__Green (Id))
        {
            Fire__Color (Step, _fire.id.green, depth_1);
        }

        else if (Term__Fire__Color__Blue (Id))
        {
            Fire__Color (Step, _fire.id.blue, depth_1);
        }

        else if (Term__Fire__Color__Purple (Id))
        {
            Fire__Color (Step, _fire.id.purple, depth_1);
        }
    }
//---------------------------------------------------------------------------------------------------------

    public class _Tree
    {
        public readonly string sprite_Name = "Tile_Tree";

        public _Tree ()
        {
            
        }
    //---------------------------------------------------------------------------------------------------------

        public bool Term (int Id)
        {
            // Range test between tree green_B and tree black. It depends on all tree ids lying
            // between these two values.
            if (MyExtension.Inside_Equal (Id, _Tile.id.nature.element.tree.green_B, _Tile.id.nature.element.tree.black))
            {
                return true;
            }

            return false;
        }
    }
//-------------------------------------------------------------------------------------------------------------

    public class _Wood
    {
        public readonly string sprite_Name = "Tile_Wood";

        public _Wood ()
        {

        }
    }
//-------------------------------------------------------------------------------------------------------------

    public class _Grass
    {
        public readonly string sprite_Name = "Tile_Grass";

        public _Grass ()
        {

        }
    }
//-------------------------------------------------------------------------------------------------------------

    public class _Water
    {
        public readonly string sprite_Name = "Tile_Water";

        public _Water ()
        {
            
        }
    }
//-------------------------------------------------------------------------------------------------------------

    public class _Lava
    {
        public readonly string sprite_Name = "Tile_Lava";

        public _Lava ()
        {
            
        }
    }
//-------------------------------------------------------------------------------------------------------------

    public class _Cloud
    {
        public readonly string sprite_Name = "Tile_Cloud";

        public _Cloud()
        {

        }
    }
//-------------------------------------------------------------------------------------------------------------

    public class _Fire
    {
        public readonly string sprite_Name = "Tile_Fire";

        /// <summary>
        /// Colour ids compared in Fire__Color; see the Id class for their values.
        /// </summary>
        public Id id = new Id ();
        /// <summary>
        /// Filled by Fire__Init__Color during Init.
        /// </summary>
        public _Color _color = new _Color ();
//---------------------------------------------------------------------------------------------------------

        public _Fire ()
        {
            
        }
//---------------------------------------------------------------------------------------------------------

        public class Id
        {
            //-------------------------

            public readonly int yellow;
            /// <summary>
            /// yellow has no initializer, so it is 0, and the ids run 0 for yellow to 4 for purple.
            /// </summary>
            public readonly int red = 1;
            public readonly int green = 2;
            public readonly int blue = 3;
            public readonly int purple = 4;

            //-------------------------

            public Id ()
            {
                
            }
        }
//---------------------------------------------------------------------------------------------------------

        public class _Color
        {
            /// <summary>
            /// One set per fire colour. Fire__Color selects a set by the matching id.
            /// </summary>
            public _Fire_Color yellow = new _Fire_Color ();
            public _Fire_Color red = new _Fire_Color ();
            public _Fire_Color green = new _Fire_Color ();
            public _Fire_Color blue = new _Fire_Color ();
            public _Fire_Color purple = new _Fire_Color ();
        }
    }
//---------------------------------------------------------------------------------------------------------

    public class _Fire_Color
    {
        /// <summary>
        /// Front shade, used unchanged on every step.
        /// </summary>
        public Color front;

        /// <summary>
        /// The two back shades, alternated by step in Fire__Color_.
        /// </summary>
        public Back back = new Back ();

        /// <summary>
        /// _1 is used on step 1 and _2 on every other step.
        /// </summary>
        public class Back
        {
            public Color _1;
            public Color _2;
        }
    }
}
