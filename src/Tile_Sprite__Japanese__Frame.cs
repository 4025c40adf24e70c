/*
 * Picks and configures the sprites for each Japanese-themed frame tile from its id and the tiles
 * around it in the grid: brick bases, dojo walls, bamboo and tiled roofs, torii parts, shrine
 * items and candles. _Set tests the id against a chain of Term_ predicates in a fixed order and
 * hands the cell to the first matching builder. A builder first prepares the shared state in ts,
 * then runs Check helpers that read neighbouring cells of Tiles and raise flags in ts.tp.term. A
 * Set step then turns those flags into sprite-name suffixes, mirroring, colours and, for some
 * pieces, colliders through mag.tile. Because the Set steps read flags that the checks write into
 * ts.tp, the checks must run first. The public _Slot methods repeat the container setup and the
 * Set step but read no neighbours.
 */
using UnityEngine;

public class Tile_Sprite__Japanese__Frame : MyBehaviour
{
    /// <summary>
    /// Source of the world-row bounds test (Inside__World__Y), the world width used with Loop, and
    /// Collider__Set with its collider kinds.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Shared tile-sprite state and helpers. Every builder writes names, flags and colours into
    /// ts.tp and then asks ts to refresh the sprites, so these builders are not independent of each
    /// other's leftovers in ts.tp.
    /// </summary>
    public Tile_Sprite__Manager ts;

    /// <summary>
    /// Holders for the base sprite-name strings. Builders append str_ suffixes to these names to
    /// pick a variant.
    /// </summary>
    public _Brick_Base _brick_Base = new _Brick_Base();
    public _Dojo _dojo = new _Dojo();
    public _Roof _roof = new _Roof();
    public _Torii _torii = new _Torii();
    public _Japanese_Jinja _japanese_Jinja = new _Japanese_Jinja();
    public _Candle _candle = new _Candle();

    public void _Set(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        if (Term_Brick_Base_Plane(Id))
        {
            Brick_Base_Plane(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Brick_Base_Slope(Id))
        {
            Brick_Base_Slope(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Dojo_Bottom_Standard(Id))
        {
            Dojo_Bottom_Standard(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Dojo_Bottom_Left(Id))
        {
            Dojo_Bottom_Left(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Dojo_Bottom_Right(Id))
        {
            Dojo_Bottom_Right(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Dojo_Middle_Standard(Id))
        {
            Dojo_Middle_Standard(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Dojo_Middle_Left(Id))
        {
            Dojo_Middle_Left(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Dojo_Middle_Right(Id))
        {
            Dojo_Middle_Right(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Dojo_Top_Standard(Id))
        {
            Dojo_Top_Standard(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Dojo_Top_Left(Id))
        {
            Dojo_Top_Left(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Dojo_Top_Right(Id))
        {
            Dojo_Top_Right(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Roof_Bamboo_Plane(Id))
        {
            Roof_Bamboo_Plane(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Roof_Bamboo_Slope_Left(Id))
        {
            Roof_Bamboo_Slope_Left(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Roof_Bamboo_Slope_Right(Id))
        {
            Roof_Bamboo_Slope_Right(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Roof_Tile_Standard_Plane(Id))
        {
            Roof_Tile_Standard_Plane(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Roof_Tile_Standard_Slope(Id))
        {
            Roof_Tile_Standard_Slope(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Roof_Tile_Steeple_Plane(Id))
        {
            Roof_Tile_Steeple_Plane(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Roof_Tile_Steeple_Slope(Id))
        {
            Roof_Tile_Steeple_Slope(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Torii_Foot(Id))
        {
            Torii_Foot(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Torii_Column(Id))
        {
            Torii_Column(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Torii_Top(Id))
        {
            Torii_Top(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Jinja_Card(Id))
        {
            // The card and hurdle branches build their sprites from the id alone, so neighbouring
            // cells never change how they look.
            Jinja_Card(Id);
        }
        else if (Term_Stone_Light(Id))
        {
            Jinja_Stone_Light(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Jinja_Hurdle(Id))
        {
            Jinja_Hurdle(Id);
        }
        else if (Term_Jinja_Hemp_Rope_Standard(Id))
        {
            Jinja_Hemp_Rope_Standard(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Jinja_Hemp_Rope_Paper(Id))
        {
            Jinja_Hemp_Rope_Paper(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Jinja_Hemp_Rope_Hemp_Scatter(Id))
        {
            Jinja_Hemp_Rope_Hemp_Scatter(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Jinja_Hemp_Rope_Rope_Droop(Id))
        {
            Jinja_Hemp_Rope_Rope_Droop(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Jinja_Paper(Id))
        {
            Jinja_Paper(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Candle(Id))
        {
            Candle(Tiles, Depth, X, Y, I, J, Id);
        }
        else
        {
            // Fallback for ids that belong to none of the families in this class.
            ts._Sprite_Refresh(0, 0);
        }
    }

    /* Brick_Base.
     */
    public bool Term_Brick_Base_Plane(int Id)
    {
        if (Id == _Tile.id.japanese.frame.brick_Base.grey_Dark.plane)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Builds the name "Tile_Brick_Base" plus a Top or Bottom suffix, then the horizontal direction
    /// part. Whether the cell above continues the base picks the vertical suffix.
    /// </summary>
    void Brick_Base_Plane(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts._Set_Sprite_Name(_brick_Base.sprite_Name, 0);
        // Six containers with an omni slot are set up before any flag is read or written.
        ts.Same_Container(6);
        ts.Same_Slot_Omni();

        // slope_Left and slope_Right are indices into ts.tp.term, as the roof builders use them.
        // Here they are placed at 4 and 5.
        Set(ref ts.tp.slope_Left, 4);
        Set(ref ts.tp.slope_Right, 5);

        // Passes the left and right ids for both the slope and the stair variants, so both shapes
        // count as continuations.
        Brick_Base_Plane_Check
        (
            Tiles, Depth, X, Y, Id,
            _Tile.id.japanese.frame.brick_Base.grey_Dark.slope.left,
            _Tile.id.japanese.frame.brick_Base.grey_Dark.slope.right,
            _Tile.id.japanese.frame.brick_Base.grey_Dark.stair.left,
            _Tile.id.japanese.frame.brick_Base.grey_Dark.stair.right
        );

        // If nothing above continues the base, this is the exposed top row and gets the Top
        // sprite. Otherwise the base is covered and gets Bottom.
        if (!ts.tp.term[ts.tp.y_Top])
        {
            ts._String_Add(str_Top, 0);
        }
        else
        {
            ts._String_Add(str_Bottom, 0);
        }
        // The horizontal direction part comes after the Top/Bottom suffix. It depends on the
        // x_Left and x_Right flags raised by the check.
        ts.name.Direction_Horizontal(0);
        ts._Sprite_Refresh(0, 0);
    }
    /// <summary>
    /// Raises y_Top, x_Left and x_Right for a brick-base plane. Plane ids are read at the tile's
    /// own Depth. Slopes and stairs are read at the layer of the left slope,
    /// _Tile.tiles[Id_Slope_Left].depth, so this relies on all four slope and stair ids sharing
    /// that layer.
    /// </summary>
    void Brick_Base_Plane_Check
    (
        Tile__Manager.Tile[,,] Tiles, int Depth,
        int X, int Y,
        int Id_Plane,
        int Id_Slope_Left,
        int Id_Slope_Right,
        int Id_Stair_Left,
        int Id_Stair_Right
    )
    {
        int id = 0;
        int index = 0;
        int id_Extract = 0;

        // Y + 1 is the row above. The check matches the y_Top flag it raises, and the row is read
        // only when Inside__World__Y accepts it. On the top world row, y_Top is therefore never
        // raised here.
        int loop_Y = Y + 1;
        if (mag.tile.Inside__World__Y(loop_Y))
        {
            Set(ref id, Tiles[X, loop_Y, Depth].id);
            if (id == Id_Plane)
            {
                True(ref ts.tp.term[ts.tp.y_Top]);
            }

            // Any slope or stair above, facing either way, covers the plane. Example: a
            // stair.right above at the slope layer raises y_Top, and Brick_Base_Plane then picks
            // Bottom.
            Set(ref index, _Tile.tiles[Id_Slope_Left].depth);
            Set(ref id_Extract, Tiles[X, loop_Y, index].id);
            if (id_Extract == Id_Slope_Left || id_Extract == Id_Slope_Right || id_Extract == Id_Stair_Left || id_Extract == Id_Stair_Right)
            {
                True(ref ts.tp.term[ts.tp.y_Top]);
            }
        }

        // Check_Same_Left_Loop must run before x_Left._1 is read, because that column index comes
        // from it.
        ts.Check_Same_Left_Loop(X);
        Set(ref id, Tiles[ts.tp.loop.x_Left._1, Y, Depth].id);
        Set(ref index, _Tile.tiles[Id_Slope_Left].depth);
        Set(ref id_Extract, Tiles[ts.tp.loop.x_Left._1, Y, index].id);
        // The left neighbour joins only if it is a plane or a left-facing slope or stair. A
        // right-facing slope on the left does not join.
        if (id == Id_Plane || id_Extract == Id_Slope_Left || id_Extract == Id_Stair_Left)
        {
            True(ref ts.tp.term[ts.tp.x_Left]);
        }

        // Same rule mirrored. The right neighbour joins if it is a plane or a right-facing slope
        // or stair.
        ts.Check_Same_Right_Loop(X);
        Set(ref id, Tiles[ts.tp.loop.x_Right._1, Y, Depth].id);
        // Reuses index from the left-side read. Both sides read slopes at the same layer.
        Set(ref id_Extract, Tiles[ts.tp.loop.x_Right._1, Y, index].id);
        if (id == Id_Plane || id_Extract == Id_Slope_Right || id_Extract == Id_Stair_Right)
        {
            True(ref ts.tp.term[ts.tp.x_Right]);
        }
    }

    /// <summary>
    /// True for any of the four brick-base slope or stair ids.
    /// </summary>
    public bool Term_Brick_Base_Slope(int Id)
    {
        if
        (
            Term_Brick_Base_Slope_Slope(Id) ||
            Term_Brick_Base_Slope_Stair(Id)
        )
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Splits the family by shape: slope ids only.
    /// </summary>
    bool Term_Brick_Base_Slope_Slope(int Id)
    {
        if (Id == _Tile.id.japanese.frame.brick_Base.grey_Dark.slope.left || Id == _Tile.id.japanese.frame.brick_Base.grey_Dark.slope.right)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Stair ids only.
    /// </summary>
    bool Term_Brick_Base_Slope_Stair(int Id)
    {
        if (Id == _Tile.id.japanese.frame.brick_Base.grey_Dark.stair.left || Id == _Tile.id.japanese.frame.brick_Base.grey_Dark.stair.right)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Splits the family by facing: left slope or left stair.
    /// </summary>
    bool Term_Brick_Base_Slope_Left(int Id)
    {
        if (Id == _Tile.id.japanese.frame.brick_Base.grey_Dark.slope.left || Id == _Tile.id.japanese.frame.brick_Base.grey_Dark.stair.left)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Right slope or right stair.
    /// </summary>
    bool Term_Brick_Base_Slope_Right(int Id)
    {
        if (Id == _Tile.id.japanese.frame.brick_Base.grey_Dark.slope.right || Id == _Tile.id.japanese.frame.brick_Base.grey_Dark.stair.right)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Builds the name "Tile_Brick_Base" + Slope or Stair + Left or Right, then the joint part.
    /// Example: a stair.left gives Stair then Left. The right neighbour is then checked, and Joint
    /// adds its part for sprite 0.
    /// </summary>
    void Brick_Base_Slope(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts._Set_Sprite_Name(_brick_Base.sprite_Name, 0);

        if (Term_Brick_Base_Slope_Slope(Id))
        {
            ts._String_Add(str_Slope, 0);
        }
        else if (Term_Brick_Base_Slope_Stair(Id))
        {
            ts._String_Add(str_Stair, 0);
        }

        if (Term_Brick_Base_Slope_Left(Id))
        {
            ts._String_Add(str_Left, 0);
        }
        else if (Term_Brick_Base_Slope_Right(Id))
        {
            ts._String_Add(str_Right, 0);
        }

        // is_Joint is shared state in ts.tp, and Brick_Base_Slope_Check can only raise it. It is
        // cleared here so a value left by an earlier tile cannot leak into this one.
        False(ref ts.tp.is_Joint);
        // A left-facing piece looks at its right neighbour and a right-facing piece at its left.
        // On that side it accepts the plane or the piece facing the other way.
        if (Term_Brick_Base_Slope_Left(Id))
        {
            ts.Check_Same_Right_Loop(X);
            Brick_Base_Slope_Check(Tiles, ts.tp.loop.x_Right._1, Y, 
                _Tile.id.japanese.frame.brick_Base.grey_Dark.plane, 
                _Tile.id.japanese.frame.brick_Base.grey_Dark.slope.right, 
                _Tile.id.japanese.frame.brick_Base.grey_Dark.stair.right);
        }
        else if (Term_Brick_Base_Slope_Right(Id))
        {
            ts.Check_Same_Left_Loop(X);
            Brick_Base_Slope_Check(Tiles, ts.tp.loop.x_Left._1, Y, 
                _Tile.id.japanese.frame.brick_Base.grey_Dark.plane, 
                _Tile.id.japanese.frame.brick_Base.grey_Dark.slope.left, 
                _Tile.id.japanese.frame.brick_Base.grey_Dark.stair.left);
        }
        // Joint reads the is_Joint result set just above, so it must follow the check.
        ts.name.Joint(0);

        ts._Sprite_Refresh(0, 0);
    }
    /// <summary>
    /// Raises is_Joint when the neighbour column X_Loop holds the plane at the plane's layer, or
    /// the given slope or stair at the slope's layer. Example: a slope.left whose right neighbour
    /// is a stair.right joins. Stairs are read at the slope's layer, so the stair and slope must
    /// share it.
    /// </summary>
    void Brick_Base_Slope_Check(Tile__Manager.Tile[,,] Tiles, int X_Loop, int Y, int Id_Plane, int Id_Slope, int Id_Stair)
    {
        int a = _Tile.tiles[Id_Plane].depth;
        int ipd = Tiles[X_Loop, Y, a].id;

        int b = _Tile.tiles[Id_Slope].depth;
        int isd = Tiles[X_Loop, Y, b].id;

        if (ipd == Id_Plane || isd == Id_Slope || isd == Id_Stair)
        {
            True(ref ts.tp.is_Joint);
        }
    }


    /* Dojo.
     */
    public bool Term__Dojo(int Id)
    {
        if
        (
            Term__Dojo__Bottom(Id) ||
            Term__Dojo__Middle(Id) ||
            Term__Dojo__Top(Id)
        )
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Marks x_Left and x_Right when the neighbour on that side is any of the three pieces
    /// (standard, left, right) of the same row and colour, read at the tile's own Depth. A wall of
    /// another colour next to it counts as a break.
    /// </summary>
    void Dojo_Standard_Check
    (
        Tile__Manager.Tile[,,] Tiles, int Depth, 
        int X, int Y, 
        int Id_Standard, int Id_Left, int Id_Right
    )
    {
        int id_Extract = 0;

        ts.Check_Same_Left_Loop(X);
        Set(ref id_Extract, Tiles[ts.tp.loop.x_Left._1, Y, Depth].id);
        if (id_Extract == Id_Standard || id_Extract == Id_Left || id_Extract == Id_Right)
        {
            True(ref ts.tp.term[ts.tp.x_Left]);
        }

        ts.Check_Same_Right_Loop(X);
        Set(ref id_Extract, Tiles[ts.tp.loop.x_Right._1, Y, Depth].id);
        if (id_Extract == Id_Standard || id_Extract == Id_Left || id_Extract == Id_Right)
        {
            True(ref ts.tp.term[ts.tp.x_Right]);
        }
    }
    /// <summary>
    /// Left pieces check only their left side, where a standard or another left piece counts. The
    /// right side is not examined here.
    /// </summary>
    void Dojo_Left_Check
    (
        Tile__Manager.Tile[,,] Tiles, int Depth, 
        int X, int Y, 
        int Id_Standard, int Id_Left
    )
    {
        ts.Check_Same_Left_Loop(X);
        int id_Extract = Tiles[ts.tp.loop.x_Left._1, Y, Depth].id;
        if (id_Extract == Id_Standard || id_Extract == Id_Left)
        {
            True(ref ts.tp.term[ts.tp.x_Left]);
        }
    }
    /// <summary>
    /// Mirror of Dojo_Left_Check. Only the right side is checked, and a standard or right piece
    /// counts there.
    /// </summary>
    void Dojo_Right_Check
    (
        Tile__Manager.Tile[,,] Tiles, int Depth, 
        int X, int Y, 
        int Id_Standard, int Id_Right
    )
    {
        ts.Check_Same_Right_Loop(X);
        int id_Extract = Tiles[ts.tp.loop.x_Right._1, Y, Depth].id;
        if (id_Extract == Id_Standard || id_Extract == Id_Right)
        {
            True(ref ts.tp.term[ts.tp.x_Right]);
        }
    }
    /// <summary>
    /// Tints the back sprite, index 0, by wall colour family: white ids give white and brown_A ids
    /// give brown A shade 1. Bottom ids match neither list and keep whatever colour the refresh
    /// left.
    /// </summary>
    void Dojo_Back_Color(int Id)
    {
        if
        (
            Id == _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.standard || 
            Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.middle.left || 
            Id == _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.right || 
            Id == _Tile.id.japanese.frame.dojo.wall.brown_B.white.top.standard || 
            Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.top.left || 
            Id == _Tile.id.japanese.frame.dojo.wall.brown_B.white.top.right
        )
        {
            ts._Sprite_Color(_Palette.white, 0);
        }
        else if
        (
            Id == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.standard ||
            Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.middle.left ||
            Id == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.right ||
            Id == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.standard ||
            Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.top.left ||
            Id == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.right
        )
        {
            ts._Sprite_Color(_Palette._brown.a._1, 0);
        }
    }
    /// <summary>
    /// Sets this cell's collider from the cell above at the same Depth. Each colour family is tried
    /// in turn, and the first that contains Id decides. Nothing is set when Id is in neither family
    /// or when the row above is outside the world.
    /// </summary>
    void Dojo_Collider(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id)
    {
        int loop_Y = Y + 1;
        if (mag.tile.Inside__World__Y(loop_Y))
        {
            int id_Extract = Tiles[X, loop_Y, Depth].id;
            if (Dojo_Collider_(Tiles, Depth, X, Y, Id, id_Extract,
                _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.standard,
                _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.middle.left,
                _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.right,
                _Tile.id.japanese.frame.dojo.wall.brown_B.white.top.standard,
                _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.top.left,
                _Tile.id.japanese.frame.dojo.wall.brown_B.white.top.right
            ))
            {
                // The family containing Id has already set the collider, so the second family is
                // not tested.
                return;
            }
            
            if (Dojo_Collider_(Tiles, Depth, X, Y, Id, id_Extract,
                _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.standard,
                _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.middle.left,
                _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.right,
                _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.standard,
                _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.top.left,
                _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.right
            ))
            {
                return;
            }
        }
    }
    /// <summary>
    /// Returns true when Id belongs to the given family, whichever collider it chose. A wall piece
    /// with any piece of the same family above it gets an empty collider, so only the top of a
    /// stack is a platform. Example: a middle with a white top above is empty, and that top with
    /// nothing of its family above is a platform.
    /// </summary>
    bool Dojo_Collider_(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id, int Id_Top, 
        int Id_Middle_Standard, int Id_Middle_Left, int Id_Middle_Right, int Id_Top_Standard, int Id_Top_Left, int Id_Top_Right
    )
    {
        if
        (
            Id == Id_Middle_Standard ||
            Id == Id_Middle_Left ||
            Id == Id_Middle_Right ||
            Id == Id_Top_Standard ||
            Id == Id_Top_Left ||
            Id == Id_Top_Right
        )
        {
            if
            (
                Id_Top == Id_Middle_Standard ||
                Id_Top == Id_Middle_Left ||
                Id_Top == Id_Middle_Right ||
                Id_Top == Id_Top_Standard ||
                Id_Top == Id_Top_Left ||
                Id_Top == Id_Top_Right
            )
            {
                mag.tile.Collider__Set(X, Y, Depth, mag.tile._collider.empty);
            }
            else
            {
                mag.tile.Collider__Set(X, Y, Depth, mag.tile._collider.platform);
            }

            return true;
        }

        return false;
    }

    
    /* Dojo.Bottom.
     */
    bool Term__Dojo__Bottom(int Id)
    {
        if
        (
            Term_Dojo_Bottom_Standard(Id) ||
            Term_Dojo_Bottom_Left(Id) ||
            Term_Dojo_Bottom_Right(Id)
        )
        {
            return true;
        }

        return false;
    }
    public bool Term_Dojo_Bottom_Standard(int Id)
    {
        if (Id == _Tile.id.japanese.frame.dojo.wall.bottom.brown_B.standard)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Bottom pieces use four containers and an omni slot. Their vertical and horizontal neighbours
    /// are checked, but unlike middle and top pieces no collider is set.
    /// </summary>
    void Dojo_Bottom_Standard(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();

        // Vertical matching accepts all three bottom pieces, so left and right pieces stacked on a
        // standard count as continuous.
        Dojo_Bottom_Check_Vertical(Tiles, Depth, X, Y, 
            _Tile.id.japanese.frame.dojo.wall.bottom.brown_B.standard, 
            _Tile.id.japanese.frame.hide.dojo.wall.bottom.brown_B.left, 
            _Tile.id.japanese.frame.dojo.wall.bottom.brown_B.right);
        Dojo_Standard_Check(Tiles, Depth, X, Y, 
            _Tile.id.japanese.frame.dojo.wall.bottom.brown_B.standard, 
            _Tile.id.japanese.frame.hide.dojo.wall.bottom.brown_B.left, 
            _Tile.id.japanese.frame.dojo.wall.bottom.brown_B.right);

        Dojo_Bottom_Standard_Set(Id);
    }
    /// <summary>
    /// Preview path. It runs the same container and slot setup and the Set step, but no neighbour
    /// check, so the term flags it reads are whatever ts.tp already holds.
    /// </summary>
    public void Dojo_Bottom_Standard_Slot(int Id)
    {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();

        Dojo_Bottom_Standard_Set(Id);
    }
    /// <summary>
    /// Builds two sprites from "Tile_Dojo". Sprite 0 is the bottom strip with a vertical direction
    /// part, and sprite 1 is the side strip with a horizontal direction part.
    /// </summary>
    void Dojo_Bottom_Standard_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, _dojo.sprite_Name, false);
        String_Add(ref ts.tp.sprite_Names[0], str_Bottom + str_Brown + str_B, 0);
        String_Add(ref ts.tp.sprite_Names[1], str_Side + str_Brown + str_B, 0);
        ts.name.Direction_Vertical(ref ts.tp.sprite_Names[0]);
        ts.name.Direction_Horizontal(ref ts.tp.sprite_Names[1]);
        ts._Sprites_Refresh(0);

        // Sprite 1 turns white when either side has no matching neighbour, so the open end of a
        // run is tinted. Example: a standard neighbour on the left and nothing on the right leaves
        // x_Right false and tints it.
        if (!ts.tp.term[ts.tp.x_Left] || !ts.tp.term[ts.tp.x_Right])
        {
            ts._Sprite_Color(_Palette.white, 1);
        }
    }

    public bool Term_Dojo_Bottom_Left(int Id)
    {
        if (Id == _Tile.id.japanese.frame.hide.dojo.wall.bottom.brown_B.left)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Same as the standard bottom, except only the left neighbour is compared, and the side sprite
    /// comes from the left-ended name.
    /// </summary>
    void Dojo_Bottom_Left(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();

        Dojo_Bottom_Check_Vertical(Tiles, Depth, X, Y, 
            _Tile.id.japanese.frame.dojo.wall.bottom.brown_B.standard, 
            _Tile.id.japanese.frame.hide.dojo.wall.bottom.brown_B.left, 
            _Tile.id.japanese.frame.dojo.wall.bottom.brown_B.right);
        Dojo_Left_Check(Tiles, Depth, X, Y, 
            _Tile.id.japanese.frame.dojo.wall.bottom.brown_B.standard, 
            _Tile.id.japanese.frame.hide.dojo.wall.bottom.brown_B.left);

        Dojo_Bottom_Left_Set(Id);
    }
    public void Dojo_Bottom_Left_Slot(int Id)
    {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();

        Dojo_Bottom_Left_Set(Id);
    }
    /// <summary>
    /// The side sprite gets str_Left in place of a direction part, and only a missing left
    /// neighbour tints it white.
    /// </summary>
    void Dojo_Bottom_Left_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, _dojo.sprite_Name, false);
        String_Add(ref ts.tp.sprite_Names[0], str_Bottom + str_Brown + str_B, 0);
        String_Add(ref ts.tp.sprite_Names[1], str_Side + str_Brown + str_B + str_Left, 0);
        ts.name.Direction_Vertical(ref ts.tp.sprite_Names[0]);
        ts._Sprites_Refresh(0);

        if (!ts.tp.term[ts.tp.x_Left])
        {
            ts._Sprite_Color(_Palette.white, 1);
        }
    }

    public bool Term_Dojo_Bottom_Right(int Id)
    {
        if (Id == _Tile.id.japanese.frame.dojo.wall.bottom.brown_B.right)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Mirror of the left bottom piece. Only the right neighbour is compared.
    /// </summary>
    void Dojo_Bottom_Right(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();

        Dojo_Bottom_Check_Vertical(Tiles, Depth, X, Y, 
            _Tile.id.japanese.frame.dojo.wall.bottom.brown_B.standard, 
            _Tile.id.japanese.frame.hide.dojo.wall.bottom.brown_B.left, 
            _Tile.id.japanese.frame.dojo.wall.bottom.brown_B.right);
        Dojo_Right_Check(Tiles, Depth, X, Y, 
            _Tile.id.japanese.frame.dojo.wall.bottom.brown_B.standard, 
            _Tile.id.japanese.frame.dojo.wall.bottom.brown_B.right);

        Dojo_Bottom_Right_Set(Id);
    }
    public void Dojo_Bottom_Right_Slot(int Id)
    {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();

        Dojo_Bottom_Right_Set(Id);
    }
    /// <summary>
    /// The side sprite gets str_Right, and only a missing right neighbour tints it white.
    /// </summary>
    void Dojo_Bottom_Right_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, _dojo.sprite_Name, false);
        String_Add(ref ts.tp.sprite_Names[0], str_Bottom + str_Brown + str_B, 0);
        String_Add(ref ts.tp.sprite_Names[1], str_Side + str_Brown + str_B + str_Right, 0);
        ts.name.Direction_Vertical(ref ts.tp.sprite_Names[0]);
        ts._Sprites_Refresh(0);

        if (!ts.tp.term[ts.tp.x_Right])
        {
            ts._Sprite_Color(_Palette.white, 1);
        }
    }

    /// <summary>
    /// Raises y_Top when the cell above, and y_Bottom when the cell below, holds any of the three
    /// bottom pieces at this Depth. Each row is read only if Inside__World__Y accepts it.
    /// </summary>
    void Dojo_Bottom_Check_Vertical(Tile__Manager.Tile[,,] Tiles, int Depth, 
        int X, int Y, 
        int Id_Standard, int Id_Left, int Id_Right
    )
    {
        int loop_Y = Y + 1;
        if (mag.tile.Inside__World__Y(loop_Y))
        {
            int id_Extract = Tiles[X, loop_Y, Depth].id;
            if (id_Extract == Id_Standard || id_Extract == Id_Left || id_Extract == Id_Right)
            {
                True(ref ts.tp.term[ts.tp.y_Top]);
            }
        }

        loop_Y = Y - 1;
        if (mag.tile.Inside__World__Y(loop_Y))
        {
            int id_Extract = Tiles[X, loop_Y, Depth].id;
            if (id_Extract == Id_Standard || id_Extract == Id_Left || id_Extract == Id_Right)
            {
                True(ref ts.tp.term[ts.tp.y_Bottom]);
            }
        }
    }

    
    /* Dojo.Middle.
     */
    bool Term__Dojo__Middle(int Id)
    {
        if
        (
            Term_Dojo_Middle_Standard(Id) ||
            Term_Dojo_Middle_Left(Id) ||
            Term_Dojo_Middle_Right(Id)
        )
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Accepts the standard middle in both colour families, white and brown_A.
    /// </summary>
    public bool Term_Dojo_Middle_Standard(int Id)
    {
        if
        (
            Id == _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.standard ||
            Id == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.standard
        )
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Middle pieces use two containers with a horizontal slot. The colour family of Id decides
    /// which ids count as neighbours, so white and brown_A walls side by side do not join.
    /// </summary>
    void Dojo_Middle_Standard(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        if (Id == _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.standard)
        {
            Dojo_Standard_Check(Tiles, Depth, X, Y, 
                _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.standard, 
                _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.middle.left, 
                _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.right);
        }
        else if (Id == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.standard)
        {
            Dojo_Standard_Check(Tiles, Depth, X, Y, 
                _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.standard, 
                _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.middle.left, 
                _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.right);
        }

        // Runs after the side checks and before the Set step, so the collider is chosen whether or
        // not the sides joined.
        Dojo_Collider(Tiles, Depth, X, Y, Id);

        Dojo_Middle_Standard_Set(Id);
    }
    public void Dojo_Middle_Standard_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        Dojo_Middle_Standard_Set(Id);
    }
    /// <summary>
    /// Sprite 0 is the back, coloured by Dojo_Back_Color. Sprite 1 is the side with a horizontal
    /// direction part, tinted white when either side is open.
    /// </summary>
    void Dojo_Middle_Standard_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, _dojo.sprite_Name, false);
        String_Add(ref ts.tp.sprite_Names[0], str_Back, 0);
        String_Add(ref ts.tp.sprite_Names[1], str_Side + str_Brown + str_B, 0);
        ts.name.Direction_Horizontal(ref ts.tp.sprite_Names[1]);
        ts._Sprites_Refresh(0);

        Dojo_Back_Color(Id);
        if (!ts.tp.term[ts.tp.x_Left] || !ts.tp.term[ts.tp.x_Right])
        {
            ts._Sprite_Color(_Palette.white, 1);
        }
    }

    /// <summary>
    /// The left middle pieces in both colour families. The ids sit under a "hide" group.
    /// </summary>
    public bool Term_Dojo_Middle_Left(int Id)
    {
        if
        (
            Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.middle.left ||
            Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.middle.left
        )
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Compares only the left neighbour, against the standard and left middle of the same colour.
    /// </summary>
    void Dojo_Middle_Left(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        if (Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.middle.left)
        {
            Dojo_Left_Check(Tiles, Depth, X, Y, 
                _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.standard, 
                _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.middle.left);
        }
        else if (Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.middle.left)
        {
            Dojo_Left_Check(Tiles, Depth, X, Y, 
                _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.standard, 
                _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.middle.left);
        }

        Dojo_Collider(Tiles, Depth, X, Y, Id);

        Dojo_Middle_Left_Set(Id);
    }
    public void Dojo_Middle_Left_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        Dojo_Middle_Left_Set(Id);
    }
    /// <summary>
    /// The back is coloured by family, and the side uses the left-ended name. Only a missing left
    /// neighbour tints the side white.
    /// </summary>
    void Dojo_Middle_Left_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, _dojo.sprite_Name, false);
        String_Add(ref ts.tp.sprite_Names[0], str_Back, 0);
        String_Add(ref ts.tp.sprite_Names[1], str_Side + str_Brown + str_B + str_Left, 0);
        ts._Sprites_Refresh(0);

        Dojo_Back_Color(Id);
        if (!ts.tp.term[ts.tp.x_Left])
        {
            ts._Sprite_Color(_Palette.white, 1);
        }
    }

    /// <summary>
    /// The right middle pieces in both colour families.
    /// </summary>
    public bool Term_Dojo_Middle_Right(int Id)
    {
        if
        (
            Id == _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.right ||
            Id == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.right
        )
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Compares only the right neighbour, against the standard and right middle of the same colour.
    /// </summary>
    void Dojo_Middle_Right(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        if (Id == _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.right)
        {
            Dojo_Right_Check(Tiles, Depth, X, Y, 
                _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.standard, 
                _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.right);
        }
        else if (Id == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.right)
        {
            Dojo_Right_Check(Tiles, Depth, X, Y, 
                _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.standard, 
                _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.right);
        }

        Dojo_Collider(Tiles, Depth, X, Y, Id);

        Dojo_Middle_Right_Set(Id);
    }
    public void Dojo_Middle_Right_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        Dojo_Middle_Right_Set(Id);
    }
    /// <summary>
    /// Mirror of the left middle Set. The side name ends in str_Right, and only a missing right
    /// neighbour tints it.
    /// </summary>
    void Dojo_Middle_Right_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, _dojo.sprite_Name, false);
        String_Add(ref ts.tp.sprite_Names[0], str_Back, 0);
        String_Add(ref ts.tp.sprite_Names[1], str_Side + str_Brown + str_B + str_Right, 0);
        ts._Sprites_Refresh(0);

        Dojo_Back_Color(Id);
        if (!ts.tp.term[ts.tp.x_Right])
        {
            ts._Sprite_Color(_Palette.white, 1);
        }
    }


    /* Dojo.Top.
     */
    bool Term__Dojo__Top(int Id)
    {
        if
        (
            Term_Dojo_Top_Standard(Id) ||
            Term_Dojo_Top_Left(Id) ||
            Term_Dojo_Top_Right(Id)
        )
        {
            return true;
        }

        return false;
    }
    public bool Term_Dojo_Top_Standard(int Id)
    {
        if
        (
            Id == _Tile.id.japanese.frame.dojo.wall.brown_B.white.top.standard ||
            Id == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.standard
        )
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Top pieces use two containers with a horizontal slot. Neighbours must be top pieces of the
    /// same colour family, and the collider is set from the cell above.
    /// </summary>
    void Dojo_Top_Standard(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        if (Id == _Tile.id.japanese.frame.dojo.wall.brown_B.white.top.standard)
        {
            Dojo_Standard_Check(Tiles, Depth, X, Y, 
                _Tile.id.japanese.frame.dojo.wall.brown_B.white.top.standard, 
                _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.top.left, 
                _Tile.id.japanese.frame.dojo.wall.brown_B.white.top.right);
        }
        else if (Id == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.standard)
        {
            Dojo_Standard_Check(Tiles, Depth, X, Y, 
                _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.standard, 
                _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.top.left, 
                _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.right);
        }

        Dojo_Collider(Tiles, Depth, X, Y, Id);

        Dojo_Top_Standard_Set(Id);
    }
    public void Dojo_Top_Standard_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        Dojo_Top_Standard_Set(Id);
    }
    /// <summary>
    /// Sprite 1, the top trim, is always white whatever the neighbours. The colour call for sprite
    /// 0 comes after it, and the two touch different sprite indices.
    /// </summary>
    void Dojo_Top_Standard_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, _dojo.sprite_Name, false);
        String_Add(ref ts.tp.sprite_Names[0], str_Back, 0);
        String_Add(ref ts.tp.sprite_Names[1], str_Top + str_Brown + str_B, 0);
        ts.name.Direction_Horizontal(ref ts.tp.sprite_Names[1]);
        ts._Sprites_Refresh(0);

        ts._Sprite_Color(_Palette.white, 1);
        Dojo_Back_Color(Id);
    }

    public bool Term_Dojo_Top_Left(int Id)
    {
        if
        (
            Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.top.left ||
            Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.top.left
        )
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Compares only the left neighbour, against the standard and left top of the same colour.
    /// </summary>
    void Dojo_Top_Left(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        if (Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.top.left)
        {
            Dojo_Left_Check(Tiles, Depth, X, Y, 
                _Tile.id.japanese.frame.dojo.wall.brown_B.white.top.standard, 
                _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.top.left);
        }
        else if (Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.top.left)
        {
            Dojo_Left_Check(Tiles, Depth, X, Y, 
                _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.standard, 
                _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.top.left);
        }

        Dojo_Collider(Tiles, Depth, X, Y, Id);

        Dojo_Top_Left_Set(Id);
    }
    public void Dojo_Top_Left_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        Dojo_Top_Left_Set(Id);
    }
    /// <summary>
    /// The trim gets str_Left only when no matching piece is on its left. Otherwise it uses
    /// str_Middle, so a left top inside a run looks like a middle.
    /// </summary>
    void Dojo_Top_Left_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, _dojo.sprite_Name, false);
        String_Add(ref ts.tp.sprite_Names[0], str_Back, 0);
        String_Add(ref ts.tp.sprite_Names[1], str_Top + str_Brown + str_B, 0);
        if (!ts.tp.term[ts.tp.x_Left])
        {
            String_Add(ref ts.tp.sprite_Names[1], str_Left, 0);
        }
        else
        {
            String_Add(ref ts.tp.sprite_Names[1], str_Middle, 0);
        }
        ts._Sprites_Refresh(0);

        ts._Sprite_Color(_Palette.white, 1);
        Dojo_Back_Color(Id);
    }

    public bool Term_Dojo_Top_Right(int Id)
    {
        if
        (
            Id == _Tile.id.japanese.frame.dojo.wall.brown_B.white.top.right ||
            Id == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.right
        )
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Compares only the right neighbour, against the standard and right top of the same colour.
    /// </summary>
    void Dojo_Top_Right(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        if (Id == _Tile.id.japanese.frame.dojo.wall.brown_B.white.top.right)
        {
            Dojo_Right_Check(Tiles, Depth, X, Y, 
                _Tile.id.japanese.frame.dojo.wall.brown_B.white.top.standard, 
                _Tile.id.japanese.frame.dojo.wall.brown_B.white.top.right);
        }
        else if (Id == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.right)
        {
            Dojo_Right_Check(Tiles, Depth, X, Y, 
                _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.standard, 
                _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.right);
        }

        Dojo_Collider(Tiles, Depth, X, Y, Id);

        Dojo_Top_Right_Set(Id);
    }
    public void Dojo_Top_Right_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        Dojo_Top_Right_Set(Id);
    }
    /// <summary>
    /// The trim gets str_Right at an open right end, otherwise str_Middle. The trim is then always
    /// white and the back is coloured by family.
    /// </summary>
    void Dojo_Top_Right_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, _dojo.sprite_Name, false);
        String_Add(ref ts.tp.sprite_Names[0], str_Back, 0);
        String_Add(ref ts.tp.sprite_Names[1], str_Top + str_Brown + str_B, 0);
        if (!ts.tp.term[ts.tp.x_Right])
        {
            String_Add(ref ts.tp.sprite_Names[1], str_Right, 0);
        }
        else
        {
            String_Add(ref ts.tp.sprite_Names[1], str_Middle, 0);
        }
        ts._Sprites_Refresh(0);

        ts._Sprite_Color(_Palette.white, 1);
        Dojo_Back_Color(Id);
    }


    /* Roof.Bamboo.
     */
    public bool Term_Roof_Bamboo_Plane(int Id)
    {
        if (Id == _Tile.id.japanese.frame.roof.bamboo.brown_B.plane)
        {
            return true;
        }

        return false;
    }
    public bool Term_Roof_Bamboo_Slope_Left(int Id)
    {
        if (Id == _Tile.id.japanese.frame.roof.bamboo.brown_B.slope_Left)
        {
            return true;
        }

        return false;
    }
    public bool Term_Roof_Bamboo_Slope_Right(int Id)
    {
        if (Id == _Tile.id.japanese.frame.roof.bamboo.brown_B.slope_Right)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Raises y_Bottom when the cell below holds a bamboo plane, read at the plane's layer. Slopes
    /// below do not count.
    /// </summary>
    void Roof_Bamboo_Check_Bottom(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id_Plane)
    {
        int loop_Y = Y - 1;
        if (mag.tile.Inside__World__Y(loop_Y))
        {
            int index = _Tile.tiles[Id_Plane].depth;
            int id_Extract = Tiles[X, loop_Y, index].id;
            if (id_Extract == Id_Plane)
            {
                True(ref ts.tp.term[ts.tp.y_Bottom]);
            }
        }
    }
    /// <summary>
    /// The Id is not read, so every bamboo piece gets the same pair of brown B shades, 4 and 2.5,
    /// on sprite 0.
    /// </summary>
    void Roof_Bamboo_Color(int Id)
    {
        ts._Sprite_Color(_Palette._brown.b._4, _Palette._brown.b._2_5, 0);
    }
    /// <summary>
    /// Bamboo planes use two containers with a vertical slot, and are covered from above by either
    /// a plane or a slope.
    /// </summary>
    void Roof_Bamboo_Plane(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();

        Roof_Bamboo_Plane_Check(Tiles, Depth, X, Y, 
            _Tile.id.japanese.frame.roof.bamboo.brown_B.plane, 
            _Tile.id.japanese.frame.roof.bamboo.brown_B.slope_Left, 
            _Tile.id.japanese.frame.roof.bamboo.brown_B.slope_Right);

        Roof_Bamboo_Plane_Set(Id);
    }
    /// <summary>
    /// A plane or either slope above raises y_Top. Planes are read at the plane's layer and both
    /// slopes at the left slope's layer. The cell below is then checked for a plane.
    /// </summary>
    void Roof_Bamboo_Plane_Check(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, 
        int Id_Plane, int Id_Slope_Left, int Id_Slope_Right
    )
    {
        int loop_Y = Y + 1;
        if (mag.tile.Inside__World__Y(loop_Y))
        {
            int index = _Tile.tiles[Id_Plane].depth;
            int id_Extract = Tiles[X, loop_Y, index].id;
            int index_Slope = _Tile.tiles[Id_Slope_Left].depth;
            int id_SExtract = Tiles[X, loop_Y, index_Slope].id;
            if (id_Extract == Id_Plane || id_SExtract == Id_Slope_Left || id_SExtract == Id_Slope_Right)
            {
                True(ref ts.tp.term[ts.tp.y_Top]);
            }
        }

        Roof_Bamboo_Check_Bottom(Tiles, Depth, X, Y, Id_Plane);
    }
    public void Roof_Bamboo_Plane_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();

        Roof_Bamboo_Plane_Set(Id);
    }
    void Roof_Bamboo_Plane_Set(int Id)
    {
        // The two vertical sprites are built from "Tile_Roof_Bamboo" + str_Plane, and the term
        // flags set by the check shape the result inside Sprite_Multi_Vertical.
        ts.Sprite_Multi_Vertical(Id, 2, _roof.sprite_Name.bamboo + str_Plane, 0);
        Roof_Bamboo_Color(Id);
    }

    /// <summary>
    /// Left bamboo slope. The right-hand column decides y_Top, and the cell below decides y_Bottom.
    /// </summary>
    void Roof_Bamboo_Slope_Left(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();

        Roof_Bamboo_Slope_Left_Check(Tiles, Depth, X, Y, Id,
            _Tile.id.japanese.frame.roof.bamboo.brown_B.plane, 
            _Tile.id.japanese.frame.roof.bamboo.brown_B.slope_Right);

        Roof_Bamboo_Slope_Left_Set(Id);
    }
    /// <summary>
    /// y_Top is raised in two ways. First, if the right neighbour is a plane and the cell above
    /// that neighbour is a plane, this same slope id, or a right slope. Second, if the right
    /// neighbour at this Depth is a right slope, which is where two slopes meet. Example: a left
    /// slope beside a right slope raises y_Top through the second test alone.
    /// </summary>
    void Roof_Bamboo_Slope_Left_Check(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id, int Id_Plane, int Id_Slope_Right)
    {
        // Called before the row test so that x_Right._1 is ready for both tests, including the one
        // outside the row guard.
        ts.Check_Same_Right_Loop(X);
        int loop_Y = Y + 1;
        if (mag.tile.Inside__World__Y(loop_Y))
        {
            int index = _Tile.tiles[Id_Plane].depth;
            int id_Extract = Tiles[ts.tp.loop.x_Right._1, Y, index].id;
            if (id_Extract == Id_Plane)
            {

                id_Extract = Tiles[ts.tp.loop.x_Right._1, loop_Y, index].id;
                int index_Slope = _Tile.tiles[Id_Slope_Right].depth;
                int id_SExtract = Tiles[ts.tp.loop.x_Right._1, loop_Y, index_Slope].id;
                if (id_Extract == Id_Plane || id_SExtract == Id || id_SExtract == Id_Slope_Right)
                {
                    True(ref ts.tp.term[ts.tp.y_Top]);
                }
            }
        }

        // This reads only the current row, so it is outside the Inside__World__Y guard and still
        // applies on the top world row.
        if (Tiles[ts.tp.loop.x_Right._1, Y, Depth].id == Id_Slope_Right)
        {
            True(ref ts.tp.term[ts.tp.y_Top]);
        }

        Roof_Bamboo_Check_Bottom(Tiles, Depth, X, Y, Id_Plane);
    }
    public void Roof_Bamboo_Slope_Left_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();

        Roof_Bamboo_Slope_Left_Set(Id);
    }
    void Roof_Bamboo_Slope_Left_Set(int Id)
    {
        // The name is "Tile_Roof_Bamboo" + Slope + Left across two vertical sprites, with the
        // shared bamboo colours.
        ts.Sprite_Multi_Vertical(Id, 2, _roof.sprite_Name.bamboo + str_Slope + str_Left, 0);
        Roof_Bamboo_Color(Id);
    }

    /// <summary>
    /// Mirror of the left slope. The left-hand column decides y_Top.
    /// </summary>
    void Roof_Bamboo_Slope_Right(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();

        Roof_Bamboo_Slope_Right_Check(Tiles, Depth, X, Y, Id,
            _Tile.id.japanese.frame.roof.bamboo.brown_B.plane, 
            _Tile.id.japanese.frame.roof.bamboo.brown_B.slope_Left);

        Roof_Bamboo_Slope_Right_Set(Id);
    }
    /// <summary>
    /// Raises y_Top if the left neighbour is a plane with a plane, this id or a left slope above
    /// it, or if the left neighbour at this Depth is a left slope. y_Bottom comes from the shared
    /// bottom check.
    /// </summary>
    void Roof_Bamboo_Slope_Right_Check(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id, int Id_Plane, int Id_Slope_Left)
    {
        ts.Check_Same_Left_Loop(X);
        int loop_Y = Y + 1;
        if (mag.tile.Inside__World__Y(loop_Y))
        {
            int index = _Tile.tiles[Id_Plane].depth;
            // This reads the neighbour at the plane's depth, as the left-slope mirror does.
            int id_Extract = Tiles[ts.tp.loop.x_Left._1, Y, index].id;
            if (id_Extract == Id_Plane)
            {
                id_Extract = Tiles[ts.tp.loop.x_Left._1, loop_Y, index].id;
                int index_Slope = _Tile.tiles[Id_Slope_Left].depth;
                int id_SExtract = Tiles[ts.tp.loop.x_Left._1, loop_Y, index_Slope].id;
                if (id_Extract == Id_Plane || id_SExtract == Id || id_SExtract == Id_Slope_Left)
                {
                    True(ref ts.tp.term[ts.tp.y_Top]);
                }
            }
        }

        // Like the left-slope mirror, this row-only test runs even when the row above is outside
        // the world.
        if (Tiles[ts.tp.loop.x_Left._1, Y, Depth].id == Id_Slope_Left)
        {
            True(ref ts.tp.term[ts.tp.y_Top]);
        }

        Roof_Bamboo_Check_Bottom(Tiles, Depth, X, Y, Id_Plane);
    }
    public void Roof_Bamboo_Slope_Right_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();

        Roof_Bamboo_Slope_Right_Set(Id);
    }
    void Roof_Bamboo_Slope_Right_Set(int Id)
    {
        // The name is "Tile_Roof_Bamboo" + Slope + Right across two vertical sprites.
        ts.Sprite_Multi_Vertical(Id, 2, _roof.sprite_Name.bamboo + str_Slope + str_Right, 0);
        Roof_Bamboo_Color(Id);
    }


    /* Roof.Tile.
     */
    void Roof_Tile_Standard_Color(int Id)
    {
        if (Term_Roof_Tile_Standard_Color_Black(Id))
        {
            ts._Sprite_Color(_Palette._grey._95, _Palette._brown.a._4, 0);
        }
        else if (Term_Roof_Tile_Standard_Color_Red(Id))
        {
            ts._Sprite_Color(_Palette._red._6, _Palette._red._3, 0);
        }
        else if (Term_Roof_Tile_Standard_Color_Green_B(Id))
        {
            ts._Sprite_Color(_Palette._green.b._6, _Palette._green.b._3, 0);
        }
        else if (Term_Roof_Tile_Standard_Color_Green_Blue(Id))
        {
            ts._Sprite_Color(_Palette._greenblue._6, _Palette._greenblue._2_5, 0);
        }
        else if (Term_Roof_Tile_Standard_Color_Blue_B(Id))
        {
            ts._Sprite_Color(_Palette._blue.b._6, _Palette._blue.b._3, 0);
        }
        else if (Term_Roof_Tile_Standard_Color_Purple_B(Id))
        {
            ts._Sprite_Color(_Palette._purple.b._6, _Palette._purple.b._3, 0);
        }
    }
    /// <summary>
    /// Each colour predicate accepts that colour's plane and its two slopes, so planes and slopes
    /// of one colour share a palette.
    /// </summary>
    bool Term_Roof_Tile_Standard_Color_Black(int Id)
    {
        if
        (
            Id == _Tile.id.japanese.frame.roof.tile.standard.black.plane ||
            Id == _Tile.id.japanese.frame.roof.tile.standard.black.slope_Left ||
            Id == _Tile.id.japanese.frame.roof.tile.standard.black.slope_Right
        )
        {
            return true;
        }

        return false;
    }
    bool Term_Roof_Tile_Standard_Color_Red(int Id)
    {
        if
        (
            Id == _Tile.id.japanese.frame.roof.tile.standard.red.plane ||
            Id == _Tile.id.japanese.frame.roof.tile.standard.red.slope_Left ||
            Id == _Tile.id.japanese.frame.roof.tile.standard.red.slope_Right
        )
        {
            return true;
        }

        return false;
    }
    bool Term_Roof_Tile_Standard_Color_Green_B(int Id)
    {
        if
        (
            Id == _Tile.id.japanese.frame.roof.tile.standard.green_B.plane ||
            Id == _Tile.id.japanese.frame.roof.tile.standard.green_B.slope_Left ||
            Id == _Tile.id.japanese.frame.roof.tile.standard.green_B.slope_Right
        )
        {
            return true;
        }

        return false;
    }
    bool Term_Roof_Tile_Standard_Color_Green_Blue(int Id)
    {
        if
        (
            Id == _Tile.id.japanese.frame.roof.tile.standard.greenblue.plane ||
            Id == _Tile.id.japanese.frame.roof.tile.standard.greenblue.slope_Left ||
            Id == _Tile.id.japanese.frame.roof.tile.standard.greenblue.slope_Right
        )
        {
            return true;
        }

        return false;
    }
    bool Term_Roof_Tile_Standard_Color_Blue_B(int Id)
    {
        if
        (
            Id == _Tile.id.japanese.frame.roof.tile.standard.blue_B.plane ||
            Id == _Tile.id.japanese.frame.roof.tile.standard.blue_B.slope_Left ||
            Id == _Tile.id.japanese.frame.roof.tile.standard.blue_B.slope_Right
        )
        {
            return true;
        }

        return false;
    }
    bool Term_Roof_Tile_Standard_Color_Purple_B(int Id)
    {
        if
        (
            Id == _Tile.id.japanese.frame.roof.tile.standard.purple_B.plane ||
            Id == _Tile.id.japanese.frame.roof.tile.standard.purple_B.slope_Left ||
            Id == _Tile.id.japanese.frame.roof.tile.standard.purple_B.slope_Right
        )
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// True for the plane id of any of the six tiled-roof colours.
    /// </summary>
    public bool Term_Roof_Tile_Standard_Plane(int Id)
    {
        if
        (
            Id == _Tile.id.japanese.frame.roof.tile.standard.black.plane ||
            Id == _Tile.id.japanese.frame.roof.tile.standard.red.plane ||
            Id == _Tile.id.japanese.frame.roof.tile.standard.green_B.plane ||
            Id == _Tile.id.japanese.frame.roof.tile.standard.greenblue.plane ||
            Id == _Tile.id.japanese.frame.roof.tile.standard.blue_B.plane ||
            Id == _Tile.id.japanese.frame.roof.tile.standard.purple_B.plane
        )
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Tiled-roof planes use four containers with a vertical slot, and place the slope flags at
    /// term indices 2 and 3. The id picks which coloured slopes are compared, so roofs of different
    /// colours never join.
    /// </summary>
    void Roof_Tile_Standard_Plane(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(4);
        ts.Same_Slot_Vertical();

        Set(ref ts.tp.slope_Left, 2);
        Set(ref ts.tp.slope_Right, 3);
        if (Id == _Tile.id.japanese.frame.roof.tile.standard.black.plane)
        {
            Roof_Tile_Standard_Plane_Check(Tiles, X, Y, Id, 
                _Tile.id.japanese.frame.roof.tile.standard.black.slope_Left, 
                _Tile.id.japanese.frame.roof.tile.standard.black.slope_Right);
        }
        else if (Id == _Tile.id.japanese.frame.roof.tile.standard.red.plane)
        {
            Roof_Tile_Standard_Plane_Check(Tiles, X, Y, Id, 
                _Tile.id.japanese.frame.roof.tile.standard.red.slope_Left, 
                _Tile.id.japanese.frame.roof.tile.standard.red.slope_Right);
        }
        else if (Id == _Tile.id.japanese.frame.roof.tile.standard.green_B.plane)
        {
            Roof_Tile_Standard_Plane_Check(Tiles, X, Y, Id, 
                _Tile.id.japanese.frame.roof.tile.standard.green_B.slope_Left, 
                _Tile.id.japanese.frame.roof.tile.standard.green_B.slope_Right);
        }
        else if (Id == _Tile.id.japanese.frame.roof.tile.standard.greenblue.plane)
        {
            Roof_Tile_Standard_Plane_Check(Tiles, X, Y, Id, 
                _Tile.id.japanese.frame.roof.tile.standard.greenblue.slope_Left, 
                _Tile.id.japanese.frame.roof.tile.standard.greenblue.slope_Right);
        }
        else if (Id == _Tile.id.japanese.frame.roof.tile.standard.blue_B.plane)
        {
            Roof_Tile_Standard_Plane_Check(Tiles, X, Y, Id, 
                _Tile.id.japanese.frame.roof.tile.standard.blue_B.slope_Left, 
                _Tile.id.japanese.frame.roof.tile.standard.blue_B.slope_Right);
        }
        else if (Id == _Tile.id.japanese.frame.roof.tile.standard.purple_B.plane)
        {
            Roof_Tile_Standard_Plane_Check(Tiles, X, Y, Id, 
                _Tile.id.japanese.frame.roof.tile.standard.purple_B.slope_Left, 
                _Tile.id.japanese.frame.roof.tile.standard.purple_B.slope_Right);
        }

        Roof_Tile_Standard_Plane_Set(Id);
    }
    /// <summary>
    /// Planes are read at the plane's layer and slopes at the left slope's layer. Above the tile, a
    /// plane or either slope raises y_Top. A slope above can also raise a corner flag when the same
    /// slope continues beside this tile. Below, only a plane raises y_Bottom.
    /// </summary>
    void Roof_Tile_Standard_Plane_Check(Tile__Manager.Tile[,,] Tiles, int X, int Y, 
        int Id_Plane, int Id_Slope_Left, int Id_Slope_Right
    )
    {
        int index = _Tile.tiles[Id_Plane].depth;
        int index_Slope = _Tile.tiles[Id_Slope_Left].depth;

        int loop_Y = Y + 1;
        if (mag.tile.Inside__World__Y(loop_Y))
        {
            int id_Extract = Tiles[X, loop_Y, index].id;
            int id_SExtract = Tiles[X, loop_Y, index_Slope].id;
            if (id_Extract == Id_Plane || id_SExtract == Id_Slope_Left || id_SExtract == Id_Slope_Right)
            {
                True(ref ts.tp.term[ts.tp.y_Top]);
            }

            // Reads the same cell above again so each corner test starts from the slope layer.
            id_SExtract = Tiles[X, loop_Y, index_Slope].id;
            if (id_SExtract == Id_Slope_Left)
            {
                // Looks at the column to the left. Loop is applied with the world width before the
                // column is used. Example: a left slope above and a left slope at X - 1 in this
                // row raise term[slope_Left].
                Set(ref ts.tp.loop.x, X - 1);
                Loop(ref ts.tp.loop.x, mag.tile.world_Size.width);
                id_SExtract = Tiles[ts.tp.loop.x, Y, index_Slope].id;
                if (id_SExtract == Id_Slope_Left)
                {
                    True(ref ts.tp.term[ts.tp.slope_Left]);
                }
            }

            id_SExtract = Tiles[X, loop_Y, index_Slope].id;
            if (id_SExtract == Id_Slope_Right)
            {
                // Mirror for the right corner. A right slope above and another at X + 1 in this
                // row raise term[slope_Right].
                Set(ref ts.tp.loop.x, X + 1);
                Loop(ref ts.tp.loop.x, mag.tile.world_Size.width);
                id_SExtract = Tiles[ts.tp.loop.x, Y, index_Slope].id;
                if (id_SExtract == Id_Slope_Right)
                {
                    True(ref ts.tp.term[ts.tp.slope_Right]);
                }
            }
        }

        // Below only a same-colour plane counts, so a slope underneath leaves y_Bottom unset.
        loop_Y = Y - 1;
        if (mag.tile.Inside__World__Y(loop_Y))
        {
            int id_Extract = Tiles[X, loop_Y, index].id;
            if (id_Extract == Id_Plane)
            {
                True(ref ts.tp.term[ts.tp.y_Bottom]);
            }
        }
    }

    /// <summary>
    /// Preview path. It sets the same container, slot and slope indices as the grid builder but
    /// runs no check, so the corner and vertical flags come from ts.tp as it stands.
    /// </summary>
    public void Roof_Tile_Standard_Plane_Slot(int Id)
    {
        ts.Same_Container(4);
        ts.Same_Slot_Vertical();

        Set(ref ts.tp.slope_Left, 2);
        Set(ref ts.tp.slope_Right, 3);
        Roof_Tile_Standard_Plane_Set(Id);
    }
    /// <summary>
    /// Both sprites start as "Tile_Roof_Tile" + Plane. The vertical flags pick one suffix for all
    /// sprites: Single with neither neighbour, Middle with both, Top with only one below, Bottom
    /// with only one above. The four branches cover every combination.
    /// </summary>
    void Roof_Tile_Standard_Plane_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
        Sets(ref ts.tp.sprite_Names, _roof.sprite_Name.tile.standard + str_Plane, 0, 0);
        ts.Sprite_Multi_Depth(2);

        // is_Tile turns false for Middle and Bottom, the pieces with roof above them. Only those
        // may take a corner suffix.
        bool is_Tile = true;
        if (!ts.tp.term[ts.tp.y_Top] && !ts.tp.term[ts.tp.y_Bottom])
        {
            ts._Strings_Add(str_Single);
        }
        else if (ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom])
        {
            ts._Strings_Add(str_Middle);
            False(ref is_Tile);
        }
        else if (!ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom])
        {
            ts._Strings_Add(str_Top);
        }
        else if (ts.tp.term[ts.tp.y_Top] && !ts.tp.term[ts.tp.y_Bottom])
        {
            ts._Strings_Add(str_Bottom);
            False(ref is_Tile);
        }

        if (!is_Tile)
        {
            // Left corners win when both corner flags are raised.
            if (ts.tp.term[ts.tp.slope_Left])
            {
                ts._Strings_Add(str_Corner + str_Left);
            }
            else if (ts.tp.term[ts.tp.slope_Right])
            {
                // Right corners reuse the left-corner art, and both objects are mirrored on X by
                // scaling with -1. Example: y_Top with a right slope continuing beside gives Plane
                // + Bottom + Corner + Left, mirrored.
                ts._Strings_Add(str_Corner + str_Left);
                ScaleMultiplyX(ts.tp.objs[0], -1);
                ScaleMultiplyX(ts.tp.objs[1], -1);
            }
        }
        
        ts._Sprites_Refresh(0);
        Roof_Tile_Standard_Color(Id);
    }

    /// <summary>
    /// Each colour's left and right slope ids are passed to MyExtension.Inside_Equal as the two
    /// ends of a range.
    /// </summary>
    public bool Term_Roof_Tile_Standard_Slope(int Id)
    {
        if
        (
            MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.roof.tile.standard.black.slope_Left, _Tile.id.japanese.frame.roof.tile.standard.black.slope_Right) ||
            MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.roof.tile.standard.red.slope_Left, _Tile.id.japanese.frame.roof.tile.standard.red.slope_Right) ||
            MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.roof.tile.standard.green_B.slope_Left, _Tile.id.japanese.frame.roof.tile.standard.green_B.slope_Right) ||
            MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.roof.tile.standard.greenblue.slope_Left, _Tile.id.japanese.frame.roof.tile.standard.greenblue.slope_Right) ||
            MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.roof.tile.standard.blue_B.slope_Left, _Tile.id.japanese.frame.roof.tile.standard.blue_B.slope_Right) ||
            MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.roof.tile.standard.purple_B.slope_Left, _Tile.id.japanese.frame.roof.tile.standard.purple_B.slope_Right)
        )
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// One container. The y_Bottom flag is placed at term index 0 before the check raises it. The
    /// colour family of Id picks which plane counts below.
    /// </summary>
    void Roof_Tile_Standard_Slope(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(1);

        Set(ref ts.tp.y_Bottom, 0);
        if (MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.roof.tile.standard.black.slope_Left, _Tile.id.japanese.frame.roof.tile.standard.black.slope_Right))
        {
            Roof_Tile_Standard_Slope_Check(Tiles, X, Y, 
                _Tile.id.japanese.frame.roof.tile.standard.black.plane);
        }
        else if (MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.roof.tile.standard.red.slope_Left, _Tile.id.japanese.frame.roof.tile.standard.red.slope_Right))
        {
            Roof_Tile_Standard_Slope_Check(Tiles, X, Y, 
                _Tile.id.japanese.frame.roof.tile.standard.red.plane);
        }
        else if (MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.roof.tile.standard.green_B.slope_Left, _Tile.id.japanese.frame.roof.tile.standard.green_B.slope_Right))
        {
            Roof_Tile_Standard_Slope_Check(Tiles, X, Y, 
                _Tile.id.japanese.frame.roof.tile.standard.green_B.plane);
        }
        else if (MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.roof.tile.standard.greenblue.slope_Left, _Tile.id.japanese.frame.roof.tile.standard.greenblue.slope_Right))
        {
            Roof_Tile_Standard_Slope_Check(Tiles, X, Y, 
                _Tile.id.japanese.frame.roof.tile.standard.greenblue.plane);
        }
        else if (MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.roof.tile.standard.blue_B.slope_Left, _Tile.id.japanese.frame.roof.tile.standard.blue_B.slope_Right))
        {
            Roof_Tile_Standard_Slope_Check(Tiles, X, Y, 
                _Tile.id.japanese.frame.roof.tile.standard.blue_B.plane);
        }
        else if (MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.roof.tile.standard.purple_B.slope_Left, _Tile.id.japanese.frame.roof.tile.standard.purple_B.slope_Right))
        {
            Roof_Tile_Standard_Slope_Check(Tiles, X, Y, 
                _Tile.id.japanese.frame.roof.tile.standard.purple_B.plane);
        }

        Roof_Tile_Standard_Slope_Set(Id);
    }
    /// <summary>
    /// Raises y_Bottom when the cell below holds the plane of the same colour, read at the plane's
    /// layer.
    /// </summary>
    void Roof_Tile_Standard_Slope_Check(Tile__Manager.Tile[,,] Tiles, int X, int Y, int Id_Plane)
    {
        int loop_Y = Y - 1;
        if (mag.tile.Inside__World__Y(loop_Y))
        {
            int index = _Tile.tiles[Id_Plane].depth;
            int id_Extract = Tiles[X, loop_Y, index].id;
            if (id_Extract == Id_Plane)
            {
                True(ref ts.tp.term[ts.tp.y_Bottom]);
            }
        }
    }

    /// <summary>
    /// Preview path. It sets one container and places y_Bottom at index 0, then builds the sprites
    /// without checking the grid.
    /// </summary>
    public void Roof_Tile_Standard_Slope_Slot(int Id)
    {
        ts.Same_Container(1);
        
        Set(ref ts.tp.y_Bottom, 0);
        Roof_Tile_Standard_Slope_Set(Id);
    }
    /// <summary>
    /// Left and right slopes both get names built on "Tile_Roof_Tile" + Slope + Left. A plane below
    /// selects Top and otherwise Bottom, for both sprites.
    /// </summary>
    void Roof_Tile_Standard_Slope_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, _roof.sprite_Name.tile.standard + str_Slope + str_Left, false);
        ts.Sprite_Multi_Depth(2);
        
        if (ts.tp.term[ts.tp.y_Bottom])
        {
            ts._Strings_Add(str_Top);
        }
        else
        {
            ts._Strings_Add(str_Bottom);
        }

        ts._Sprites_Refresh(0);
        Roof_Tile_Standard_Color(Id);
    }



    /* Roof.Tile.Steeple.
     */
    bool Term_Roof_Tile_Steeple_Plane(int Id)
    {
        if
        (
            Id == _Tile.id.japanese.frame.roof.tile.steeple.black.standard.plane ||
            Id == _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.plane ||
            Id == _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.plane
        )
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// The name is built as "Tile_Roof_Tile_Steeple" + style colours + Plane, then a shape suffix
    /// chosen from the check.
    /// </summary>
    void Roof_Tile_Steeple_Plane(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts._Set_Sprite_Name(_roof.sprite_Name.tile.steeple, 0);
        if (Id == _Tile.id.japanese.frame.roof.tile.steeple.black.standard.plane)
        {
            ts._String_Add(str_Black, 0);
        }
        else if (Id == _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.plane)
        {
            ts._String_Add(str_Black + str_Black + str_Golden, 0);
        }
        else if (Id == _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.plane)
        {
            ts._String_Add(str_Black + str_White + str_Golden, 0);
        }
        ts._String_Add(str_Plane, 0);

        ts.Same_Container(4);
        ts.Same_Slot_Vertical();

        // The slope flags use term indices 2 and 3, as on the tiled roof. The matching style's
        // slopes are what count above.
        Set(ref ts.tp.slope_Left, 2);
        Set(ref ts.tp.slope_Right, 3);
        if (Id == _Tile.id.japanese.frame.roof.tile.steeple.black.standard.plane)
        {
            Roof_Tile_Steeple_Plane_Check(Tiles, Depth, X, Y, Id,
                _Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Left,
                _Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Right);
        }
        else if (Id == _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.plane)
        {
            Roof_Tile_Steeple_Plane_Check(Tiles, Depth, X, Y, Id,
                _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Left,
                _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Right);
        }
        else if (Id == _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.plane)
        {
            Roof_Tile_Steeple_Plane_Check(Tiles, Depth, X, Y, Id,
                _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Left,
                _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Right);
        }

        // A slope directly above makes this a corner. The art is Corner + Right, and object 0 is
        // mirrored on X when the slope above faces left. Without a corner, a plane below selects
        // Top and otherwise Bottom.
        if (ts.tp.term[ts.tp.slope_Left] || ts.tp.term[ts.tp.slope_Right])
        {
            ts._String_Add(str_Corner + str_Right, 0);
            if (ts.tp.term[ts.tp.slope_Left])
            {
                ScaleMultiplyX(ts.tp.objs[0], -1f);
            }
            ts.name.Direction_Vertical(0);
        }
        else if (ts.tp.term[ts.tp.y_Bottom])
        {
            ts._String_Add(str_Top, 0);
        }
        else
        {
            ts._String_Add(str_Bottom, 0);
        }

        ts._Sprite_Refresh(0, 0);
    }
    /// <summary>
    /// Reads the cell above at this Depth. A left slope there raises term[slope_Left], and also
    /// raises y_Top unless the cell above and to the right holds the matching right slope. The
    /// right-slope case is the mirror, using X - 1. A plane below raises y_Bottom.
    /// </summary>
    void Roof_Tile_Steeple_Plane_Check(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id_Plane, 
        int Id_Slope_Left, int Id_Slope_Right
    )
    {
        int loop_Y = Y + 1;
        if (mag.tile.Inside__World__Y(loop_Y))
        {
            if (Tiles[X, loop_Y, Depth].id == Id_Slope_Left)
            {
                True(ref ts.tp.term[ts.tp.slope_Left]);

                // Looks at the column to the right, passed through Loop with the world width. A
                // left slope above paired with a right slope beside it forms a peak, and then
                // y_Top stays unset.
                Set(ref ts.tp.loop.x, X + 1);
                Loop(ref ts.tp.loop.x, mag.tile.world_Size.width);
                if (Tiles[ts.tp.loop.x, loop_Y, Depth].id != Id_Slope_Right)
                {
                    True(ref ts.tp.term[ts.tp.y_Top]);
                }
            }

            if (Tiles[X, loop_Y, Depth].id == Id_Slope_Right)
            {
                True(ref ts.tp.term[ts.tp.slope_Right]);

                Set(ref ts.tp.loop.x, X - 1);
                Loop(ref ts.tp.loop.x, mag.tile.world_Size.width);
                if (Tiles[ts.tp.loop.x, loop_Y, Depth].id != Id_Slope_Left)
                {
                    True(ref ts.tp.term[ts.tp.y_Top]);
                }
            }
        }

        loop_Y = Y - 1;
        // The row test comes first, so the cell below is read only when that row is inside the
        // world.
        if (mag.tile.Inside__World__Y(loop_Y) && Tiles[X, loop_Y, Depth].id == Id_Plane)
        {
            True(ref ts.tp.term[ts.tp.y_Bottom]);
        }
    }

    /// <summary>
    /// Left and right slope ids of the three steeple styles.
    /// </summary>
    bool Term_Roof_Tile_Steeple_Slope(int Id)
    {
        if
        (
            Id == _Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Left ||
            Id == _Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Right ||
            Id == _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Left ||
            Id == _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Right ||
            Id == _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Left ||
            Id == _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Right
        )
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Both slope directions build on "Tile_Roof_Tile_Steeple" + style colours + Slope + Right,
    /// then Top, Middle or Bottom.
    /// </summary>
    void Roof_Tile_Steeple_Slope(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts._Set_Sprite_Name(_roof.sprite_Name.tile.steeple, 0);
        if (Id == _Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Left ||
            Id == _Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Right
        )
        {
            ts._String_Add(str_Black, 0);
        }
        else if
        (
            Id == _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Left ||
            Id == _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Right
        )
        {
            ts._String_Add(str_Black + str_Black + str_Golden, 0);
        }
        else if
        (
            Id == _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Left ||
            Id == _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Right
        )
        {
            ts._String_Add(str_Black + str_White + str_Golden, 0);
        }
        ts._String_Add(str_Slope + str_Right, 0);

        ts.Same_Container(2);

        // The joint flag is placed at term index 0 and y_Bottom at index 1 before the check raises
        // them.
        Set(ref ts.tp.joint, 0);
        Set(ref ts.tp.y_Bottom, 1);
        if (Id == _Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Left)
        {
            // A left slope passes right as the joint direction and looks for its matching right
            // slope there. A right slope passes left and looks for a left slope.
            Roof_Tile_Steeple_Slope_Check(Tiles, Depth, X, Y, 
                _Tile.id.japanese.frame.roof.tile.steeple.black.standard.plane, 
                right, 
                _Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Right);
        }
        else if (Id == _Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Right)
        {
            Roof_Tile_Steeple_Slope_Check(Tiles, Depth, X, Y, 
                _Tile.id.japanese.frame.roof.tile.steeple.black.standard.plane, 
                left, 
                _Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Left);
        }
        else if (Id == _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Left)
        {
            Roof_Tile_Steeple_Slope_Check(Tiles, Depth, X, Y, 
                _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.plane, 
                right, 
                _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Right);
        }
        else if (Id == _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Right)
        {
            Roof_Tile_Steeple_Slope_Check(Tiles, Depth, X, Y, 
                _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.plane, 
                left, 
                _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Left);
        }
        else if (Id == _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Left)
        {
            Roof_Tile_Steeple_Slope_Check(Tiles, Depth, X, Y, 
                _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.plane, 
                right, 
                _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Right);
        }
        else if (Id == _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Right)
        {
            Roof_Tile_Steeple_Slope_Check(Tiles, Depth, X, Y, 
                _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.plane, 
                left, 
                _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Left);
        }

        // A joined pair takes the Top piece. Otherwise a plane below selects Middle, and neither
        // selects Bottom.
        if (ts.tp.term[ts.tp.joint])
        {
            ts._String_Add(str_Top, 0);
        }
        else if (ts.tp.term[ts.tp.y_Bottom])
        {
            ts._String_Add(str_Middle, 0);
        }
        else
        {
            ts._String_Add(str_Bottom, 0);
        }

        ts._Sprite_Refresh(0, 0);
    }
    /// <summary>
    /// Raises y_Bottom for the style's plane directly below, and raises the joint flag when the
    /// cell at X + Joint_Direction in this row holds the opposite slope. That column is passed
    /// through Loop with the world width first.
    /// </summary>
    void Roof_Tile_Steeple_Slope_Check(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id_Plane, 
        int Joint_Direction, int Id_Slope
    )
    {
        int loop_Y = Y - 1;
        if (mag.tile.Inside__World__Y(loop_Y) && Tiles[X, loop_Y, Depth].id == Id_Plane)
        {
            True(ref ts.tp.term[ts.tp.y_Bottom]);
        }

        Set(ref ts.tp.loop.x, X + Joint_Direction);
        Loop(ref ts.tp.loop.x, mag.tile.world_Size.width);
        if (Tiles[ts.tp.loop.x, Y, Depth].id == Id_Slope)
        {
            True(ref ts.tp.term[ts.tp.joint]);
        }
    }


    /* Torii.
     */
    public bool Term_Torii_Foot(int Id)
    {
        if (Id == _Tile.id.japanese.frame.torii.foot_Black || Id == _Tile.id.japanese.frame.torii.foot_Grey)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// One container, with y_Top placed at term index 0. Check_Same_Top fills it from the cell
    /// above. No same tile above gives Top, and a covered foot gives Bottom.
    /// </summary>
    void Torii_Foot(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts._Set_Sprite_Name(_torii.sprite_Name.standard + str_Foot, 0);
        ts.Same_Container(1);

        Set(ref ts.tp.y_Top, 0);
        ts.Check_Same_Top(Tiles, Depth, X, Y, I, J, Id);

        if (!ts.tp.term[ts.tp.y_Top])
        {
            ts._String_Add(str_Top, 0);
        }
        else
        {
            ts._String_Add(str_Bottom, 0);
        }

        ts._Sprite_Refresh(0, 0);
    }

    /// <summary>
    /// Red and brown A columns.
    /// </summary>
    public bool Term_Torii_Column(int Id)
    {
        if (Id == _Tile.id.japanese.frame.torii.red.column || Id == _Tile.id.japanese.frame.torii.brown_A.column)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Builds "Tile_Japanese_Torii" + colour + "_Column" + Top or Bottom, then possibly "_Beam" or
    /// "_Wedge". It also sets the collider.
    /// </summary>
    void Torii_Column(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts._Set_Sprite_Name(_torii.sprite_Name.standard, 0);
        if (Id == _Tile.id.japanese.frame.torii.red.column)
        {
            ts._String_Add(str_Red, 0);
        }
        else if (Id == _Tile.id.japanese.frame.torii.brown_A.column)
        {
            ts._String_Add(str_Brown + str_A, 0);
        }
        ts._String_Add(_torii.sprite_Name.column, 0);

        ts.Same_Container(4);
        ts.Same_Slot_Vertical();
        // Term indices 2 and 3 hold the beam and wedge flags for this four-container tile.
        int is_Beam = 2;
        int is_Wedge = 3;

        // Runs before the column check. The Top/Bottom choice below reads the y_Top it supplies.
        ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);
        if (Id == _Tile.id.japanese.frame.torii.red.column)
        {
            Torii_Column_Check(Tiles, Depth, X, Y, I, J, is_Beam, is_Wedge, 
                _Tile.id.japanese.frame.torii.red.beam);
        }
        else if (Id == _Tile.id.japanese.frame.torii.brown_A.column)
        {
            Torii_Column_Check(Tiles, Depth, X, Y, I, J, is_Beam, is_Wedge, 
                _Tile.id.japanese.frame.torii.brown_A.beam);
        }

        if (!ts.tp.term[ts.tp.y_Top])
        {
            ts._String_Add(str_Top, 0);
        }
        else
        {
            ts._String_Add(str_Bottom, 0);
        }

        // A beam on both sides makes the column a platform. Without a beam, a column with the same
        // tile above gets an empty collider, and a bare column top gets no collider call here.
        // Example: red beams on both sides give Column + Top + _Beam and a platform.
        if (ts.tp.term[is_Beam])
        {
            ts._String_Add(_torii.sprite_Name.beam, 0);

            mag.tile.Collider__Set(X, Y, Depth, mag.tile._collider.platform);
        }
        else
        {
            if (ts.tp.term[ts.tp.y_Top])
            {
                mag.tile.Collider__Set(X, Y, Depth, mag.tile._collider.empty);
            }

            // A wedge suffix is possible only when there is no beam in this row.
            if (ts.tp.term[is_Wedge])
            {
                ts._String_Add(_torii.sprite_Name.wedge, 0);
            }
        }

        ts._Sprite_Refresh(0, 0);
    }
    /// <summary>
    /// The beam flag needs the colour's beam on both the left and right neighbours in this row. The
    /// wedge flag needs no beam beside it in this row but a beam on both sides one row below, read
    /// only inside the world.
    /// </summary>
    void Torii_Column_Check(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Is_Beam, int Is_Wedge, int Id_Beam)
    {
        ts.Check_Same_Left_Loop(X);
        ts.Check_Same_Right_Loop(X);

        if (Tiles[ts.tp.loop.x_Left._1, Y, Depth].id == Id_Beam && Tiles[ts.tp.loop.x_Right._1, Y, Depth].id == Id_Beam)
        {
            True(ref ts.tp.term[Is_Beam]);
        }

        int loop_Y = Y - 1;
        if (mag.tile.Inside__World__Y(loop_Y))
        {
            if 
            (
                Tiles[ts.tp.loop.x_Left._1, Y, Depth].id != Id_Beam && 
                Tiles[ts.tp.loop.x_Right._1, Y, Depth].id != Id_Beam && 
                Tiles[ts.tp.loop.x_Left._1, loop_Y, Depth].id == Id_Beam && 
                Tiles[ts.tp.loop.x_Right._1, loop_Y, Depth].id == Id_Beam
            )
            {
                True(ref ts.tp.term[Is_Wedge]);
            }
        }
    }

    /// <summary>
    /// The two top ids ending in black, one for red and one for brown A.
    /// </summary>
    public bool Term_Torii_Top(int Id)
    {
        if (Id == _Tile.id.japanese.frame.torii.red.top.black || Id == _Tile.id.japanese.frame.torii.brown_A.top.black)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Builds "Tile_Japanese_Torii" + colour + Black + Top + a horizontal piece. Neighbours come
    /// from Check_Same_Horizontal.
    /// </summary>
    void Torii_Top(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts._Set_Sprite_Name(_torii.sprite_Name.standard, 0);
        if (Id == _Tile.id.japanese.frame.torii.red.top.black)
        {
            ts._String_Add(str_Red, 0);
            ts._String_Add(str_Black, 0);
        }
        else if (Id == _Tile.id.japanese.frame.torii.brown_A.top.black)
        {
            ts._String_Add(str_Brown + str_A, 0);
            ts._String_Add(str_Black, 0);
        }
        ts._String_Add(str_Top, 0);

        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);
        // Having both neighbours or neither gives Middle, so a lone top piece also uses the middle
        // art. Only a neighbour on the right gives Left, and only one on the left gives Right.
        if (!ts.tp.term[ts.tp.x_Left] && !ts.tp.term[ts.tp.x_Right] ||
            ts.tp.term[ts.tp.x_Left] && ts.tp.term[ts.tp.x_Right])
        {
            ts._String_Add(str_Middle, 0);
        }
        else if (!ts.tp.term[ts.tp.x_Left] && ts.tp.term[ts.tp.x_Right])
        {
            ts._String_Add(str_Left, 0);
        }
        else if (ts.tp.term[ts.tp.x_Left] && !ts.tp.term[ts.tp.x_Right])
        {
            ts._String_Add(str_Right, 0);
        }

        ts._Sprite_Refresh(0, 0);
    }


    /* Jinja_1.
     */
    public bool Term_Jinja_Card(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.jinja.card.red, _Tile.id.japanese.frame.jinja.card.black))
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Two sprites from "Tile_Jinja_Card". Sprite 0 is coloured by card id, and sprite 1 is always
    /// orange B shade 3. The green, blue and purple branches are reached only for ids that
    /// Term_Jinja_Card accepts.
    /// </summary>
    public void Jinja_Card(int Id)
    {
        ts.Sprite_Multi(Id, 2, _japanese_Jinja.sprite_Name.card, 0);

        if (Id == _Tile.id.japanese.frame.jinja.card.red)
        {
            ts._Sprite_Color(_Palette._red._4, 0);
        }
        else if (Id == _Tile.id.japanese.frame.jinja.card.green)
        {
            ts._Sprite_Color(_Palette._green.b._5_25, 0);
        }
        else if (Id == _Tile.id.japanese.frame.jinja.card.blue)
        {
            ts._Sprite_Color(_Palette._blue.b._4_25, 0);
        }
        else if (Id == _Tile.id.japanese.frame.jinja.card.purple)
        {
            ts._Sprite_Color(_Palette._purple.b._3_75, 0);
        }
        else if (Id == _Tile.id.japanese.frame.jinja.card.black)
        {
            ts._Sprite_Color(_Palette._grey._95, 0);
        }

        ts._Sprite_Color(_Palette._orange.b._3, 1);
    }

    /// <summary>
    /// Orange and blue lanterns, tested as a range by Inside_Equal.
    /// </summary>
    public bool Term_Stone_Light(int Id)
    {
        if
        (
            MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.jinja.stone_Light.grey.orange, 
                             _Tile.id.japanese.frame.jinja.stone_Light.grey.blue)
        )
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Despite the Yellow name, this matches the orange lantern id, which the Set step gives a
    /// yellow fire.
    /// </summary>
    public bool Term_Stone_Light_Yellow(int Id)
    {
        if (Id == _Tile.id.japanese.frame.jinja.stone_Light.grey.orange)
        {
            return true;
        }

        return false;
    }
    public bool Term_Stone_Light_Blue(int Id)
    {
        if (Id == _Tile.id.japanese.frame.jinja.stone_Light.grey.blue)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Switches the cell's effect on or off according to ts.effect.Term_Light_Tile_Effect(Y). It
    /// then builds the sprites from the cell's toggle state and the current step of the shared fire
    /// animation.
    /// </summary>
    void Jinja_Stone_Light(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        Active(ref Tiles[X, Y, Depth].effect, ts.effect.Term_Light_Tile_Effect(Y));
        Jinja_Stone_Light_Set(Id, Tiles[X, Y, Depth].toggle.state, ts.animation.types[ts.animation._id.fire].step);
    }
    /// <summary>
    /// Preview path, passing 1 as both the toggle state and the animation step.
    /// </summary>
    public void Jinja_Stone_Light_Slot(int Id)
    {
        Jinja_Stone_Light_Set(Id, 1, 1);
    }
    /// <summary>
    /// Four sprites. Sprites 0 and 1 are the stone back and front at step 0. Sprites 2 and 3 are
    /// the fire back and front at the animation step, and they are refreshed only when the toggle
    /// is on.
    /// </summary>
    void Jinja_Stone_Light_Set(int Id, int Toggle_State, int Animation_Step)
    {
        ts.Tile_Reset_Multi(Id, 4, _japanese_Jinja.sprite_Name.stone_Light, false);
        String_Add(ref ts.tp.sprite_Names[0], str_Standard + str_Back, 0);
        String_Add(ref ts.tp.sprite_Names[1], str_Standard + str_Front, 0);
        Sprite_Refresh(ref ts.tp.sprites[0], ts.tp.sprite_Names[0], 0);
        Sprite_Refresh(ref ts.tp.sprites[1], ts.tp.sprite_Names[1], 0);

        if (Toggle_State == on)
        {
            String_Add(ref ts.tp.sprite_Names[2], str_Fire + str_Back, 0);
            String_Add(ref ts.tp.sprite_Names[3], str_Fire + str_Front, 0);
            Sprite_Refresh(ref ts.tp.sprites[2], ts.tp.sprite_Names[2], Animation_Step);
            Sprite_Refresh(ref ts.tp.sprites[3], ts.tp.sprite_Names[3], Animation_Step);
        }

        // Off uses grey 52.5 and 35. When on, step 1 uses grey 50 and 30, and step 2 returns to
        // 52.5 and 35, so the stone flickers with the fire. Other steps leave the colour unset.
        if (Toggle_State == off)
        {
            ts._Sprite_Color(_Palette._grey._52_5, _Palette._grey._35, 0);
        }
        else if (Animation_Step == 1)
        {
            ts._Sprite_Color(_Palette._grey._50, _Palette._grey._30, 0);
        }
        else if (Animation_Step == 2)
        {
            ts._Sprite_Color(_Palette._grey._52_5, _Palette._grey._35, 0);
        }
        if (Toggle_State == on)
        {
            // The fire colour is applied to two sprites: yellow for the orange lantern and blue
            // for the blue one.
            int sprite_Count = 2;
            if (Id == _Tile.id.japanese.frame.jinja.stone_Light.grey.orange)
            {
                ts._nature_Element.Fire__Color(Animation_Step, ts._nature_Element._fire.id.yellow, sprite_Count);
            }
            else if (Id == _Tile.id.japanese.frame.jinja.stone_Light.grey.blue)
            {
                ts._nature_Element.Fire__Color(Animation_Step, ts._nature_Element._fire.id.blue, sprite_Count);
            }
        }
    }

    /// <summary>
    /// Brown B to red, tested as a range by Inside_Equal.
    /// </summary>
    public bool Term_Jinja_Hurdle(int Id)
    {
        if
        (
            MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.jinja.hurdle.brown_B, 
                             _Tile.id.japanese.frame.jinja.hurdle.red)
        )
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Two sprites from "Tile_Jinja_Hurdle", with sprite 0 given a two-shade colour by id. Ids in
    /// the range other than brown B and red are not coloured here.
    /// </summary>
    public void Jinja_Hurdle(int Id)
    {
        ts.Sprite_Multi(Id, 2, _japanese_Jinja.sprite_Name.hurdle, 0);

        if (Id == _Tile.id.japanese.frame.jinja.hurdle.brown_B)
        {
            ts._Sprite_Color(_Palette._brown.b._4, _Palette._brown.b._2_75, 0);
        }
        else if (Id == _Tile.id.japanese.frame.jinja.hurdle.red)
        {
            ts._Sprite_Color(_Palette._red._3_75, _Palette._red._2_75, 0);
        }
    }

    
    /* Jinja.Hemp_Rope.
     */
    void Jinja_Hemp_Rope_Check(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Loop_X, int Same_Slot)
    {
        int id_Extract = Tiles[Loop_X, Y, Depth].id;
        if 
        (
            id_Extract == _Tile.id.japanese.frame.jinja.hemp_Rope.standard || 
            id_Extract == _Tile.id.japanese.frame.jinja.hemp_Rope.paper.single || 
            id_Extract == _Tile.id.japanese.frame.jinja.hemp_Rope.paper._double || 
            id_Extract == _Tile.id.japanese.frame.jinja.hemp_Rope.hemp_Scatter ||
            id_Extract == _Tile.id.japanese.frame.jinja.hemp_Rope.rope_Droop.brown_B || 
            id_Extract == _Tile.id.japanese.frame.jinja.hemp_Rope.rope_Droop.red
        )
        {
            True(ref ts.tp.term[Same_Slot]);
        }
    }
    /// <summary>
    /// Raises is_Joint when the given hanging piece sits directly below at this Depth, and only
    /// when that row is inside the world.
    /// </summary>
    void Jinja_Hemp_Rope_Joint_Check(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id_Joint)
    {
        int loop_Y = Y - 1;
        if (mag.tile.Inside__World__Y(loop_Y) && Tiles[X, loop_Y, Depth].id == Id_Joint)
        {
            True(ref ts.tp.is_Joint);
        }
    }

    public bool Term_Jinja_Hemp_Rope_Standard(int Id)
    {
        if (Id == _Tile.id.japanese.frame.jinja.hemp_Rope.standard)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Checks both sides with the shared rope test, then draws a single rope sprite.
    /// </summary>
    void Jinja_Hemp_Rope_Standard(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        ts.Check_Same_Left_Loop(X);
        ts.Check_Same_Right_Loop(X);
        Jinja_Hemp_Rope_Check(Tiles, Depth, X, Y, ts.tp.loop.x_Left._1, ts.tp.x_Left);
        Jinja_Hemp_Rope_Check(Tiles, Depth, X, Y, ts.tp.loop.x_Right._1, ts.tp.x_Right);

        Jinja_Hemp_Rope_Standard_Set(Id);
    }
    public void Jinja_Hemp_Rope_Standard_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        Jinja_Hemp_Rope_Standard_Set(Id);
    }
    /// <summary>
    /// Single-sprite path. The name gets a horizontal direction part from the side flags, and no
    /// Tile_Reset_Multi call is made.
    /// </summary>
    void Jinja_Hemp_Rope_Standard_Set(int Id)
    {
        ts._Set_Sprite_Name(_japanese_Jinja.sprite_Name.hemp_Rope.standard, 0);
        ts.name.Direction_Horizontal(0);

        ts._Sprite_Refresh(0, 0);
    }


    public bool Term_Jinja_Hemp_Rope_Paper(int Id)
    {
        if
        (
            Id == _Tile.id.japanese.frame.jinja.hemp_Rope.paper.single ||
            Id == _Tile.id.japanese.frame.jinja.hemp_Rope.paper._double
        )
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// The rope piece that carries paper. It checks both sides, then looks below for the matching
    /// paper, single or double, to decide the joint.
    /// </summary>
    void Jinja_Hemp_Rope_Paper(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        ts.Check_Same_Left_Loop(X);
        ts.Check_Same_Right_Loop(X);
        Jinja_Hemp_Rope_Check(Tiles, Depth, X, Y, ts.tp.loop.x_Left._1, ts.tp.x_Left);
        Jinja_Hemp_Rope_Check(Tiles, Depth, X, Y, ts.tp.loop.x_Right._1, ts.tp.x_Right);

        // Cleared first because Jinja_Hemp_Rope_Joint_Check can only raise is_Joint, and the flag
        // lives in shared state.
        False(ref ts.tp.is_Joint);
        if (Id == _Tile.id.japanese.frame.jinja.hemp_Rope.paper.single)
        {
            Jinja_Hemp_Rope_Joint_Check(Tiles, Depth, X, Y, _Tile.id.japanese.frame.jinja.paper.single);
        }
        else if (Id == _Tile.id.japanese.frame.jinja.hemp_Rope.paper._double)
        {
            Jinja_Hemp_Rope_Joint_Check(Tiles, Depth, X, Y, _Tile.id.japanese.frame.jinja.paper._double);
        }

        Jinja_Hemp_Rope_Paper_Set(Id);
    }
    public void Jinja_Hemp_Rope_Paper_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        False(ref ts.tp.is_Joint);
        Jinja_Hemp_Rope_Paper_Set(Id);
    }
    /// <summary>
    /// Sprite 0 is the rope with a horizontal direction part. Sprite 1 is
    /// "Tile_Jinja_Hemp_Rope_Paper" + Single or Double + the joint part, and it is tinted white.
    /// </summary>
    void Jinja_Hemp_Rope_Paper_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
        ts._Set_Sprite_Name(_japanese_Jinja.sprite_Name.hemp_Rope.standard, 0);
        ts.name.Direction_Horizontal(ref ts.tp.sprite_Names[0]);

        Set(ref ts.tp.sprite_Names[1], _japanese_Jinja.sprite_Name.hemp_Rope.paper);
        if (Id == _Tile.id.japanese.frame.jinja.hemp_Rope.paper.single)
        {
            String_Add(ref ts.tp.sprite_Names[1], str_Single, 0);
        }
        else if (Id == _Tile.id.japanese.frame.jinja.hemp_Rope.paper._double)
        {
            String_Add(ref ts.tp.sprite_Names[1], str_Double, 0);
        }
        ts.name.Joint(ref ts.tp.sprite_Names[1]);
        ts._Sprites_Refresh(0);

        ts._Sprite_Color(_Palette.white, 1);
    }


    public bool Term_Jinja_Hemp_Rope_Hemp_Scatter(int Id)
    {
        if (Id == _Tile.id.japanese.frame.jinja.hemp_Rope.hemp_Scatter)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Checks both sides like the other rope pieces. It has no joint check.
    /// </summary>
    void Jinja_Hemp_Rope_Hemp_Scatter(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        ts.Check_Same_Left_Loop(X);
        ts.Check_Same_Right_Loop(X);
        Jinja_Hemp_Rope_Check(Tiles, Depth, X, Y, ts.tp.loop.x_Left._1, ts.tp.x_Left);
        Jinja_Hemp_Rope_Check(Tiles, Depth, X, Y, ts.tp.loop.x_Right._1, ts.tp.x_Right);

        Jinja_Hemp_Rope_Hemp_Scatter_Set(Id);
    }
    public void Jinja_Hemp_Rope_Hemp_Scatter_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        Jinja_Hemp_Rope_Hemp_Scatter_Set(Id);
    }
    /// <summary>
    /// Sprite 0 is the rope with a horizontal direction part, and sprite 1 is the scatter sprite,
    /// tinted white.
    /// </summary>
    void Jinja_Hemp_Rope_Hemp_Scatter_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
        ts._Set_Sprite_Name(_japanese_Jinja.sprite_Name.hemp_Rope.standard, 0);
        ts.name.Direction_Horizontal(ref ts.tp.sprite_Names[0]);

        Set(ref ts.tp.sprite_Names[1], _japanese_Jinja.sprite_Name.hemp_Rope.hemp_Scatter);
        ts._Sprites_Refresh(0);

        ts._Sprite_Color(_Palette.white, 1);
    }



    public bool Term_Jinja_Hemp_Rope_Rope_Droop(int Id)
    {
        if
        (
            Id == _Tile.id.japanese.frame.jinja.hemp_Rope.rope_Droop.brown_B ||
            Id == _Tile.id.japanese.frame.jinja.hemp_Rope.rope_Droop.red
        )
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Checks both sides, then looks below for the droop tile of the matching colour to decide
    /// is_Joint.
    /// </summary>
    void Jinja_Hemp_Rope_Rope_Droop(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        ts.Check_Same_Left_Loop(X);
        ts.Check_Same_Right_Loop(X);
        Jinja_Hemp_Rope_Check(Tiles, Depth, X, Y, ts.tp.loop.x_Left._1, ts.tp.x_Left);
        Jinja_Hemp_Rope_Check(Tiles, Depth, X, Y, ts.tp.loop.x_Right._1, ts.tp.x_Right);

        False(ref ts.tp.is_Joint);
        if (Id == _Tile.id.japanese.frame.jinja.hemp_Rope.rope_Droop.brown_B)
        {
            Jinja_Hemp_Rope_Joint_Check(Tiles, Depth, X, Y, _Tile.id.japanese.frame.jinja.rope_Droop.brown_B);
        }
        else if (Id == _Tile.id.japanese.frame.jinja.hemp_Rope.rope_Droop.red)
        {
            Jinja_Hemp_Rope_Joint_Check(Tiles, Depth, X, Y, _Tile.id.japanese.frame.jinja.rope_Droop.red);
        }

        Jinja_Hemp_Rope_Rope_Droop_Set(Id);
    }
    public void Jinja_Hemp_Rope_Rope_Droop_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        False(ref ts.tp.is_Joint);
        Jinja_Hemp_Rope_Rope_Droop_Set(Id);
    }
    /// <summary>
    /// The layout is reversed from the paper piece. Sprite 0 is the droop with a colour suffix, and
    /// sprite 1 is the rope with a horizontal direction part, tinted white.
    /// </summary>
    void Jinja_Hemp_Rope_Rope_Droop_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
        ts._Set_Sprite_Name(_japanese_Jinja.sprite_Name.hemp_Rope.rope_Droop, 0);
        if (Id == _Tile.id.japanese.frame.jinja.hemp_Rope.rope_Droop.brown_B)
        {
            ts.tp.sprite_Names[0] += str_Brown + str_B;
        }
        else if (Id == _Tile.id.japanese.frame.jinja.hemp_Rope.rope_Droop.red)
        {
            ts.tp.sprite_Names[0] += str_Red;
        }

        Set(ref ts.tp.sprite_Names[1], _japanese_Jinja.sprite_Name.hemp_Rope.standard);
        ts.name.Direction_Horizontal(ref ts.tp.sprite_Names[1]);
        ts._Sprites_Refresh(0);

        ts._Sprite_Color(_Palette.white, 1);
    }


    /* Jinja.Paper.
     */
    public bool Term_Jinja_Paper(int Id)
    {
        if (Id == _Tile.id.japanese.frame.jinja.paper.single || Id == _Tile.id.japanese.frame.jinja.paper._double)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Builds "Tile_Jinja_Paper" + Single or Double plus a vertical direction part. Above, the
    /// matching paper or its rope counts as a continuation, and below is filled by
    /// Check_Same_Bottom.
    /// </summary>
    void Jinja_Paper(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts._Set_Sprite_Name(_japanese_Jinja.sprite_Name.paper, 0);
        if (Id == _Tile.id.japanese.frame.jinja.paper.single)
        {
            ts._String_Add(str_Single, 0);
        }
        else if (Id == _Tile.id.japanese.frame.jinja.paper._double)
        {
            ts._String_Add(str_Double, 0);
        }

        ts.Same_Container(2);
        ts.Same_Slot_Vertical();

        if (Id == _Tile.id.japanese.frame.jinja.paper.single)
        {
            Jinja_Paper_Check_Top(Tiles, Depth, X, Y, I, J, Id, _Tile.id.japanese.frame.jinja.hemp_Rope.paper.single);
        }
        else if (Id == _Tile.id.japanese.frame.jinja.paper._double)
        {
            Jinja_Paper_Check_Top(Tiles, Depth, X, Y, I, J, Id, _Tile.id.japanese.frame.jinja.hemp_Rope.paper._double);
        }

        ts.Check_Same_Bottom(Tiles, Depth, X, Y, I, J, Id);

        ts.name.Direction_Vertical(0);
        ts._Sprite_Refresh(0, 0);
    }
    /// <summary>
    /// Raises y_Top when the cell above holds the same paper or the rope piece that carries that
    /// paper, so a streamer hangs continuously from its rope.
    /// </summary>
    void Jinja_Paper_Check_Top(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id, int Id_Hemp_Rope)
    {
        int loop_Y = Y + 1;
        if (mag.tile.Inside__World__Y(loop_Y))
        {
            if (Tiles[X, loop_Y, Depth].id == Id || Tiles[X, loop_Y, Depth].id == Id_Hemp_Rope)
            {
                True(ref ts.tp.term[ts.tp.y_Top]);
            }
        }
    }


    /* Candle.
     */
    public bool Term_Candle(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.candle.red, _Tile.id.japanese.frame.candle.white))
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Check_Same_Top supplies y_Top before the Set step reads it.
    /// </summary>
    void Candle(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();

        ts.Check_Same_Top(Tiles, Depth, X, Y, I, J, Id);
        Candle_Set(Id);
    }
    public void Candle_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();

        Candle_Set(Id);
    }
    /// <summary>
    /// Two sprites from "Tile_Candle_Standard". An uncovered candle is Top and a covered one
    /// Bottom. The colour pair depends on red or white, and other ids in the range are left
    /// uncoloured.
    /// </summary>
    void Candle_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, _candle.sprite_Name, false);
        ts.Sprite_Multi_Depth(2);

        if (!ts.tp.term[ts.tp.y_Top])
        {
            ts._Strings_Add(str_Top);
        }
        else
        {
            ts._Strings_Add(str_Bottom);
        }
        ts._Sprites_Refresh(0);

        if (Id == _Tile.id.japanese.frame.candle.red)
        {
            ts._Sprite_Color(_Palette._red._2_75, _Palette._red._1_75, 0);
        }
        else if (Id == _Tile.id.japanese.frame.candle.white)
        {
            ts._Sprite_Color(_Palette._grey._25, _Palette.white, 0);
        }
    }


    /// <summary>
    /// Base sprite names. Builders extend them with the str_ suffix strings.
    /// </summary>
    public class _Brick_Base
    {
        public readonly string sprite_Name = "Tile_Brick_Base";
    }
    public class _Dojo
    {
        public readonly string sprite_Name = "Tile_Dojo";
    }
    /// <summary>
    /// Roof names are grouped as bamboo and tile, and the tile group holds the standard and steeple
    /// bases.
    /// </summary>
    public class _Roof
    {
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            public readonly string bamboo = "Tile_Roof_Bamboo";
            public Tile tile = new Tile();
            public class Tile
            {
                public readonly string standard = "Tile_Roof_Tile";
                public readonly string steeple = "Tile_Roof_Tile_Steeple";
            }
        }
    }
    /// <summary>
    /// The column, beam and wedge parts are appended to the standard torii name.
    /// </summary>
    public class _Torii
    {
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            public readonly string standard = "Tile_Japanese_Torii";

            public readonly string column = "_Column";
            public readonly string beam = "_Beam";
            public readonly string wedge = "_Wedge";
            public readonly string forehead = "_Forehead";
        }
    }
    /// <summary>
    /// Shrine item names. The hemp-rope group holds the rope base and the names of its hanging
    /// pieces.
    /// </summary>
    public class _Japanese_Jinja
    {
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            public readonly string card = "Tile_Jinja_Card";
            public readonly string stone_Light = "Tile_Jinja_Stone_Light";
            public readonly string hurdle = "Tile_Jinja_Hurdle";
            public Hemp_Rope hemp_Rope = new Hemp_Rope();
            
            public readonly string paper = "Tile_Jinja_Paper";

            public class Hemp_Rope
            {
                public readonly string standard = "Tile_Jinja_Hemp_Rope_Standard";
                public readonly string paper = "Tile_Jinja_Hemp_Rope_Paper";
                public readonly string hemp_Scatter = "Tile_Jinja_Hemp_Rope_Hemp_Scatter";
                public readonly string rope_Droop = "Tile_Jinja_Hemp_Rope_Rope_Droop";
            }
        }
    }
    public class _Candle
    {
        public readonly string sprite_Name = "Tile_Candle_Standard";
    }
}
