/*
 * Applies player edits to a layered tile grid and applies the same edits when they arrive from
 * other peers. Input turns a pointer position into tile coordinates, and Change sends it to one of
 * three paths based on the selected toolbar slot: erase, place or replace a tile or object, or
 * clear every layer of a cell. In single or server mode each path changes the grid locally through
 * Remove and Add, writes to tile.record and shows effects. Every path also sends a message through
 * mag.multi.passage, and the Receive__ methods apply such messages after checking their ranges. A
 * tile that covers several cells is always handled through its origin cell, and its footprint runs
 * right by its width and down by its height.
 */
using UnityEngine;

/// <summary>
/// Holds the grid-editing logic. The tile grid is tile.tiles[x, y, depth], and each cell has exist,
/// id, _string and the origin of the tile that covers it.
/// </summary>
public class Tile__Change : MyBehaviour
{
    public Manager           mag;
    public Tile__Manager     tile;
    public Tile__Paint       paint;
    /// <summary>
    /// Holds the effect-type codes that tell how a removal is shown. They are set in Init and
    /// compared in Change_Check_Remove_ and Receive__Remove.
    /// </summary>
    public _Remove           _remove               = new _Remove();

    public void Init()
    {
        // Order is called with one shared counter, starting at -1, once for each effect-type
        // field, so the sequence of calls fixes their values. The removal code compares against
        // these fields, so Init has to run before any removal.
        int id = -1;
        Order(ref id, ref _remove.effect_Type._null);
        Order(ref id, ref _remove.effect_Type.tile);
        Order(ref id, ref _remove.effect_Type._break);
    }
    public void Input(Vector3 Position_World, Vector3 Position_Input)
    {
        Vector2 position_Tile_World = Vector2.zero;
        Vector2 position_Tile_Display = Vector2.zero;
        // Fills both tile positions through ref from the raw input position. Position_World is a
        // Vector3 and is narrowed to a Vector2 when it is passed to Change, which drops z.
        mag.converter.Position__Input__To__Tile_World__Tile_Display(ref position_Tile_World, ref position_Tile_Display, Position_Input);

        Change(Position_World, position_Tile_World, position_Tile_Display);
    }
    public void Change(Vector2 Position_World, Vector2 Position_Tile_World, Vector2 Position_Tile_Display, bool Is_Paint = false)
    {
        // The eraser slot is checked first. Any other selected slot that holds a tile id counts as
        // an item. Anything else, including a negative selection, clears the whole cell.
        int toolbar_Id = mag.ui.gameplay.toolbar.slot.id.select;
        if (toolbar_Id == mag.ui.gameplay.toolbar.slot.id.eraser)
            Change_Eraser(Position_World, Position_Tile_World, Is_Paint);
        else if (Term_Change_Item(toolbar_Id))
            Change_Item(toolbar_Id, Position_World, Position_Tile_World, Is_Paint);
        else
            Change_Empty(Position_Tile_World);
    }
    /// <summary>
    /// When not painting, one click removes at most one thing: first an object, otherwise the
    /// highest tile at or below the starting depth. During a paint drag it removes only at the
    /// depth of the tile being painted, paint.id.
    /// </summary>
    void Change_Eraser(Vector2 Position_World, Vector2 Position_Tile_World, bool Is_Paint = false)
    {
        if (!Is_Paint)
        {
            // Change_Eraser
            for (int i = 0; i < _Objects.id.number; i++)
            {
                // Stops at the first object kind that removes something at this position, so tiles
                // under an object stay in place.
                if (mag.objects.Check_Remove(i, Position_World))
                    return;
            }

            // The search normally starts at the text depth. If any toolbar slot holds a wire tile,
            // it starts from the top depth (depth.number - 1) so that tiles on every layer can be
            // erased.
            int tile_Depth_S = _Tile.depth.text;
            for (int i = 0; i < mag.ui.gameplay.toolbar.slots.Length; i++)
            {
                if (mag.tile_Sprite._factory.Term_Wire(mag.ui.gameplay.toolbar.slots[i].tile_id))
                {
                    Set(ref tile_Depth_S, _Tile.depth.number - 1);
                    break;
                }
            }
            for (int i = tile_Depth_S; i >= 0; i--)
            {
                // The Y range is checked before the grid is indexed. X is used as given, with no
                // wrap.
                if (mag.tile.Inside__World__Y(Position_Tile_World.y) && tile.tiles[(int)Position_Tile_World.x, (int)Position_Tile_World.y, i].exist)
                {
                    int id = 0;
                    // Change_Check_Remove returns the removed tile's id through id, and the paint
                    // stroke starts with that id.
                    Change_Check_Remove(ref id, Position_Tile_World, i, _remove.effect_Type.tile);
                    tile.paint._Start(id, paint._states.remove, Position_Tile_World);
                    break;
                }
            }
        }
        else
            Change_Check_Remove(Position_Tile_World, _Tile.tiles[paint.id].depth, _remove.effect_Type.tile);
    }
    void Change_Item(int Toolbar_Id, Vector2 Position_World, Vector2 Position_Tile_World, bool Is_Paint = false)
    {
        // Change__Direction adjusts the slot's tile id before use, and all later checks use the
        // adjusted id.
        int tile_Id_Slot = mag.converter.tile.Change__Direction(mag.ui.gameplay.toolbar.slots[Toolbar_Id].tile_id);
        string string_Slot = mag.ui.gameplay.toolbar.slots[Toolbar_Id]._string;
        if (_Tile.tiles[tile_Id_Slot].type == _Tile.type.tile ||
            _Tile.tiles[tile_Id_Slot].type == _Tile.type._string)
        {
            int depth = _Tile.tiles[tile_Id_Slot].depth;

            if (mag.tile.Inside__World__Y(Position_Tile_World.y))
            {
                int x = (int)Position_Tile_World.x;
                int y = (int)Position_Tile_World.y;

                // If the tile already at this cell's origin has the same id, the click toggles it
                // off and nothing is placed.
                if (Check_Same(tile_Id_Slot, depth, Position_Tile_World))
                {
                    Change_Check_Remove(ref tile_Id_Slot, Position_Tile_World, depth, _remove.effect_Type.tile);
                    paint._Start(tile_Id_Slot, paint._states.remove, Position_Tile_World);
                }
                else
                {
                    // remove
                    bool exist_Tile = false;
                    Vector2 position_Remove = Vector2.zero;
                    int id_Remove = 0;
                    string string_Remove = string.Empty;
                    // The old tile is removed before the add check. Check_Add treats any occupied
                    // cell as blocking, so the old tile's cells must be freed first.
                    if (tile.tiles[x, y, depth].exist)
                    {
                        True(ref exist_Tile);

                        int x_Remove = tile.tiles[x, y, depth].origin.x;
                        int y_Remove = tile.tiles[x, y, depth].origin.y;
                        Set(ref position_Remove, new Vector2(x_Remove, y_Remove));
                        Set(ref id_Remove, tile.tiles[x_Remove, y_Remove, depth].id);
                        Set(ref string_Remove, tile.tiles[x_Remove, y_Remove, depth]._string);
                        // Stores the replaced id in paint only outside paint calls.
                        if (!Is_Paint) Set(ref paint.id_Replace, id_Remove);

                        if (mag.multi.Term_Single_Server_Mode())
                        {
                            if (mag.camera.Term__Display(Position_Tile_World.TPS(), display_Offset_Standard))
                                mag.effect._tile.Tile(tile.tiles, mag.effect._id.tile.remove, Position_Tile_World, depth);
                            Remove(Position_Tile_World, depth);
                        }
                    }
                    // add
                    bool is_Add = false;
                    // Clients do not remove the old tile locally, so they use Check_Add_Client,
                    // which does not count the old tile's own cells as blocking.
                    if (mag.multi.Term_Single_Server_Mode()) is_Add = Check_Add(tile_Id_Slot, depth, Position_Tile_World);
                    else is_Add = Check_Add_Client(tile_Id_Slot, depth, Position_Tile_World);

                    if (is_Add)
                    {
                        if (mag.multi.Term_Single_Server_Mode())
                        {
                            Add(Position_Tile_World, tile_Id_Slot, string_Slot);

                            if (mag.camera.Term__Display(Position_Tile_World.TPS(), display_Offset_Standard))
                            {
                                mag.effect._tile.Tile(tile.tiles, mag.effect._id.tile.add, Position_Tile_World, depth, tile_Id_Slot);
                                Add_Sound(Position_Tile_World, tile_Id_Slot);
                            }
                        }

                        // Replacement is sent to peers in every mode. Single or server mode has
                        // already applied it locally above.
                        mag.multi.passage.Tile_Replace(Position_Tile_World, depth, tile_Id_Slot, true_int, string_Slot);
                    }
                    else
                    {
                        // When placement fails, a cant-add marker is shown and peers are told to
                        // remove the cell. In single or server mode the old tile was already
                        // removed above.
                        Cant_Add(Position_Tile_World, tile_Id_Slot, string_Slot);

                        mag.sound.Play(_Sound._id.se.tile_Remove, Position_Tile_World.TPS(), display_Offset_Standard);
                        mag.multi.passage.Tile_Remove(Position_Tile_World, depth, true_int);
                    }
                    // record
                    if (exist_Tile && is_Add != false) mag.tile.record.Set_Change(position_Remove, id_Remove, string_Remove, Position_Tile_World, tile_Id_Slot, string_Slot);
                    else if (exist_Tile && !is_Add) tile.record.Set(tile.record._states.remove, position_Remove, id_Remove, string_Remove);
                    else if (!exist_Tile) { if (is_Add) tile.record.Set(tile.record._states.add, Position_Tile_World, tile_Id_Slot, string_Slot); }
                    // paint
                    paint._Start(tile_Id_Slot, paint._states.add, Position_Tile_World);
                }
            }
            else
            {
                // A position outside the world's Y range shows only the cant-add marker. Nothing
                // is sent and nothing is recorded.
                Cant_Add(Position_Tile_World, tile_Id_Slot);
                paint._Start(tile_Id_Slot, paint._states.add, Position_Tile_World);
            }
        }
        else if (mag.tile.Inside__World__Y(Position_Tile_World.y) && !Is_Paint)
        {
            // Slot ids whose type is neither tile nor _string are treated as objects. They are
            // converted to an object kind id and are never placed during a paint drag.
            int kind_Id = 0;
            mag.converter.Tile_Id__To__Kind_Id(tile_Id_Slot, ref kind_Id);
            // If an object of this kind at this position is removed, that click counts as the
            // whole action. Otherwise a new object is added, facing the player's direction.
            if (!mag.objects.Check_Remove(kind_Id, Position_World))
            {
                if (mag.multi.Term_Single_Server_Mode())
                    mag.objects.Add(kind_Id, Position_Tile_World, mag.player.phy.direction);

                mag.multi.passage.Objects_Add(kind_Id, Position_Tile_World, mag.player.phy.direction);
            }
        }
    }
    void Change_Empty(Vector2 Position_Tile_World)
    {
        if (mag.tile.Inside__World__Y(Position_Tile_World.y))
        {
            int x = (int)Position_Tile_World.x;
            int y = (int)Position_Tile_World.y;

            // Peers receive a clear message only when at least one layer of the cell holds a tile.
            if (Check_Exist_Depth_All(x, y))
            {
                if (mag.multi.Term_Single_Server_Mode())
                {
                    // Each layer is recorded and removed separately, using the origin of that
                    // layer's tile, so a large tile covering this cell is removed as a whole.
                    for (int depth = 0; depth < _Tile.depth.number; depth++)
                    {
                        if (tile.tiles[x, y, depth].exist)
                        {
                            int x_Origin = tile.tiles[x, y, depth].origin.x;
                            int y_Origin = tile.tiles[x, y, depth].origin.y;

                            Vector2 origin = new Vector2(x_Origin, y_Origin);
                            tile.record.Set(tile.record._states.remove, origin, tile.tiles[x_Origin, y_Origin, depth].id, tile.tiles[x_Origin, y_Origin, depth]._string);

                            if (mag.camera.Term__Display(Position_Tile_World.TPS(), display_Offset_Standard))
                                mag.effect._tile.Tile(tile.tiles, mag.effect._id.tile.remove, Position_Tile_World, depth_All);

                            Remove(Position_Tile_World, depth);
                        }
                    }

                    // The removal sound plays once per clear, after the loop, rather than once per
                    // layer.
                    mag.sound.Play(_Sound._id.se.tile_Remove, Position_Tile_World.TPS(), display_Offset_Standard);
                }

                mag.multi.passage.Tile_Clear(Position_Tile_World, true_int);
            }
        }
        // The clear paint stroke starts even when the cell was empty or outside the world.
        paint._Start(0, paint._states.clear, Position_Tile_World);
    }
    bool Term_Change_Item(int Toolbar_Id)
    {
        // A negative Toolbar_Id returns false before the slots array is indexed.
        if (Toolbar_Id >= 0 && mag.ui.gameplay.toolbar.slots[Toolbar_Id].tile_id != _Tile.id.empty) return true;
        else return false;
    }
    /// <summary>
    /// Public entry that throws away the removed tile's id.
    /// </summary>
    public void Change_Check_Remove(Vector2 Position_Tile_World, int Depth, int Effect_Type)
    {
        int id_Remove = 0;
        Change_Check_Remove_(ref id_Remove, Position_Tile_World, Depth, Effect_Type);
    }
    /// <summary>
    /// Passes the removed tile's id back to the caller through Id.
    /// </summary>
    void Change_Check_Remove(ref int Id, Vector2 Position_Tile_World, int Depth, int Effect_Type)
    {
        Change_Check_Remove_(ref Id, Position_Tile_World, Depth, Effect_Type);
    }
    /// <summary>
    /// Resolves the origin of the tile at Depth, then reads its id and string before removing it so
    /// they can be recorded and passed back. In single or server mode it records the removal, shows
    /// the effect chosen by Effect_Type and removes the tile. In every mode it sends Tile_Remove
    /// with the same Effect_Type so that receivers show the same effect.
    /// </summary>
    void Change_Check_Remove_(ref int Tile_Id, Vector2 Position_Tile_World, int Depth, int Effect_Type)
    {
        if (mag.tile.Inside__World__Y((int)Position_Tile_World.y))
        {
            Tile__Manager._Origin origin = mag.tile.Origin(Position_Tile_World, Depth);
            Tile_Id = tile.tiles[origin.x, origin.y, Depth].id;
            string string_Remove = tile.tiles[origin.x, origin.y, Depth]._string;

            if (mag.multi.Term_Single_Server_Mode())
            {
                tile.record.Set(tile.record._states.remove, origin.position, Tile_Id, string_Remove);

                if (Effect_Type == _remove.effect_Type.tile)
                {
                    if (mag.camera.Term__Display(Position_Tile_World.TPS(), display_Offset_Standard))
                    {
                        mag.effect._tile.Tile(tile.tiles, mag.effect._id.tile.remove, Position_Tile_World, Depth);
                        mag.sound.Tile__Remove();
                    }
                }
                else if (Effect_Type == _remove.effect_Type._break)
                {
                    if (mag.camera.Term__Display(Position_Tile_World.TPS(), display_Offset_Standard))
                        mag.effect._tile.Debris__Tile(origin.position, Tile_Id);
                }

                Remove(Position_Tile_World, Depth);
            }

            mag.multi.passage.Tile_Remove(Position_Tile_World, Depth, Effect_Type);
        }
    }
    bool Check_Exist_Depth_All(int X, int Y)
    {
        for (int i = 0; i < _Tile.depth.number; i++)
        {
            if (tile.tiles[X, Y, i].exist)
                return true;
        }

        return false;
    }
    /// <summary>
    /// Looks up the tile that covers Position at Depth through its origin and compares that tile's
    /// id with Id. A click anywhere on a large tile therefore matches the tile's id.
    /// </summary>
    public bool Check_Same(int Id, int Depth, Vector2 Position)
    {
        int x_Origin = tile.tiles[(int)Position.x, (int)Position.y, Depth].origin.x;
        int y_Origin = tile.tiles[(int)Position.x, (int)Position.y, Depth].origin.y;

        if (Id == tile.tiles[x_Origin, y_Origin, Depth].id) return true;
        else return false;
    }
    /// <summary>
    /// Returns true only if every cell of Id's footprint is free. The footprint starts at
    /// Position_Tile_World and runs right by width and down by height. Example: width 2 and height
    /// 3 at (5, 10) checks x 5 to 6 and y 10, 9, 8.
    /// </summary>
    public bool Check_Add(int Id, int Depth, Vector2 Position_Tile_World)
    {
        int width = _Tile.tiles[Id].size.width;
        int height = _Tile.tiles[Id].size.height;
        int x = (int)Position_Tile_World.x;
        int y = (int)Position_Tile_World.y;

        for (int j = 0; j < width; j++)
        {
            for (int k = 0; k < height; k++)
            {
                int x_Size = x + j;
                int y_Size = y - k;
                // X is passed through Loop against the world width. Y is only range-checked, and
                // any Y outside the world fails the whole check.
                Loop(ref x_Size, tile.world_Size.width);

                if (!mag.tile.Inside__World__Y(y_Size)) return false;

                if (tile.tiles[x_Size, y_Size, Depth].exist) return false;
            }
        }

        return true;
    }
    /// <summary>
    /// Same footprint walk as Check_Add, except that cells owned by the tile currently at the
    /// anchor cell do not block. On a client that tile is still in the grid, because its removal
    /// comes back from the server.
    /// </summary>
    public bool Check_Add_Client(int Id, int Depth, Vector2 Position_Tile_World)
    {
        int width = _Tile.tiles[Id].size.width;
        int height = _Tile.tiles[Id].size.height;
        int x = (int)Position_Tile_World.x;
        int y = (int)Position_Tile_World.y;

        bool is_Remove = false;
        int x_Remove = 0;
        int y_Remove = 0;
        if (tile.tiles[x, y, Depth].exist)
        {
            True(ref is_Remove);
            x_Remove = tile.tiles[x, y, Depth].origin.x;
            y_Remove = tile.tiles[x, y, Depth].origin.y;
        }

        for (int j = 0; j < width; j++)
        {
            for (int k = 0; k < height; k++)
            {
                int x_Size = x + j;
                int y_Size = y - k;
                Loop(ref x_Size, tile.world_Size.width);

                if (!mag.tile.Inside__World__Y(y_Size) || Check_Add_Client_Add(x_Size, y_Size, Depth, is_Remove, x_Remove, y_Remove)) return false;
            }
        }

        return true;
    }
    /// <summary>
    /// Returns true when the cell blocks placement. With nothing to replace, any existing tile
    /// blocks. When replacing, only tiles whose origin differs from X_Remove, Y_Remove block.
    /// </summary>
    bool Check_Add_Client_Add(int X, int Y, int Depth, bool Is_Remove, int X_Remove, int Y_Remove)
    {
        if (!Is_Remove)
            return tile.tiles[X, Y, Depth].exist;
        else
        {
            if (tile.tiles[X, Y, Depth].exist)
            {
                int x_Origin = tile.tiles[X, Y, Depth].origin.x;
                int y_Origin = tile.tiles[X, Y, Depth].origin.y;

                if (x_Origin != X_Remove || y_Origin != Y_Remove) return true;
            }
        }

        return false;
    }
    /// <summary>
    /// Finds the origin and id of the tile covering Position. If the id is not empty, it clears the
    /// whole footprint from the origin: x runs through X__Loop and y runs downward. Example: a 2x2
    /// tile with origin (3, 7) clears (3,7), (3,6), (4,7) and (4,6).
    /// </summary>
    public void Remove(Vector2 Position, int Depth)
    {
        int x_Origin = tile.tiles[(int)Position.x, (int)Position.y, Depth].origin.x;
        int y_Origin = tile.tiles[(int)Position.x, (int)Position.y, Depth].origin.y;
        int id = tile.tiles[x_Origin, y_Origin, Depth].id;
        if (id != _Tile.id.empty)
        {
            int width = _Tile.tiles[id].size.width;
            int height = _Tile.tiles[id].size.height;

            for (int j = 0; j < width; j++)
            {
                for (int k = 0; k < height; k++)
                {
                    int x_Size = tile.X__Loop(x_Origin + j);
                    tile.Clear(tile.tiles, x_Size, y_Origin - k, Depth, true);
                }
            }

            // Grid follow-up runs once per tile, after all its cells are cleared: collider, border
            // and chain checks, then a refresh.
            tile.Remove__Check__Collider__Border__Chain(x_Origin, y_Origin, id);
            tile.Change__Refresh();

            mag.tutorial.Input__Build__Remove__Remove();
            mag.data.write.Tile__Remove(id, x_Origin, y_Origin);
            // Saved tile state is removed only for ids whose toggle.save is set.
            if (_Tile.tiles[id].toggle.save) mag.data.write.Tile_State__Remove(id, x_Origin, y_Origin);
        }
    }
    /// <summary>
    /// Does no occupancy or bounds check of its own, so callers check first. The depth comes from
    /// the tile's definition, not from a caller's argument.
    /// </summary>
    public void Add(Vector2 Position, int Id, string String = "")
    {
        int x = (int)Position.x;
        int y = (int)Position.y;
        int depth = _Tile.tiles[Id].depth;

        // id and _string are set on the given cell before tile._Set and Set__Collider are called
        // with the same coordinates.
        Set(ref tile.tiles[x, y, depth].id, Id);
        Set(ref tile.tiles[x, y, depth]._string, String);

        tile._Set(x, y, Id);
        tile.Set__Collider(x, y, Id);
        tile.Change__Refresh();

        mag.tutorial.Input__Build__Build();
        mag.data.write.Tile__Add(Id, x, y, String);
    }
    void Add_Sound(Vector2 Position, int Id)
    {
        // Fire-like ids play the ignite sound. All other ids play the normal add sound.
        if (mag.tile_Sprite._nature_Element.Term__Fire(Id) ||
            mag.tile_Sprite._village.Term__Campfire(Id) ||
            mag.tile_Sprite._village.Term__Torch__Fire(Id) ||
            mag.tile_Sprite._workshop.Term__Light_Fire(Id) ||
            mag.tile_Sprite._japanese_Frame.Term_Stone_Light(Id))

            mag.sound.Play(_Sound._id.se.fire_Ignite, Position.TPS(), display_Offset_Standard);
        else mag.sound.Tile__Add();
    }
    void Cant_Add(Vector2 Position, int Id, string String = "")
    {
        int x = (int)Position.x;
        int y = (int)Position.y;
        // Only x passes through Loop here, so the marker is placed at the adjusted column.
        Loop(ref x, tile.world_Size.width);
        Vector2 position = new Vector2(x, y);

        mag.tile_Sprite.cant_Add._Set(Id, x, y, _Tile.tiles[Id].depth, String);
        mag.sound.Play(_Sound._id.se.tile_Remove, position.TPS(), display_Offset_Standard);
    }
    // for multi
    bool Inside__Receive__X(int X)
    {
        // Coordinates from peers are bounds-checked before they index the grid. Y is checked
        // through mag.tile.Inside__World__Y at each call site.
        return X >= 0 && X < tile.world_Size.width;
    }
    bool Inside__Receive__Depth(int Depth)
    {
        return Depth >= 0 && Depth < _Tile.depth.number;
    }
    bool Inside__Receive__Id(int Id)
    {
        return Id >= 0 && Id < _Tile.tiles.Length;
    }
    /// <summary>
    /// Applies a peer's replace: it removes whatever is at Depth, then adds Id if the footprint is
    /// free. When the add fails after a removal, only the removal sound plays. Is_Effect must equal
    /// true_int for visual effects to show.
    /// </summary>
    public void Receive__Replace(Vector2 Position, int Depth, int Id, int Is_Effect, string String = "")
    {
        int x = (int)Position.x;
        int y = (int)Position.y;
        if (mag.tile.Inside__World__Y(y) && Inside__Receive__X(x) && Inside__Receive__Depth(Depth) && Inside__Receive__Id(Id))
        {
            bool is_Remove = false;
            if (tile.tiles[x, y, Depth].exist)
            {
                True(ref is_Remove);
                if (Is_Effect == true_int)
                    if (mag.camera.Term__Display(Position.TPS(), display_Offset_Standard)) mag.effect._tile.Tile(tile.tiles, mag.effect._id.tile.remove, Position, Depth);
                Remove(Position, Depth);
            }

            // Check_Add checks the message's Depth, while Add places the tile at the depth from
            // Id's own definition.
            if (Check_Add(Id, Depth, Position))
            {
                Add(Position, Id, String);
                if (Is_Effect == true_int)
                    if (mag.camera.Term__Display(Position.TPS(), display_Offset_Standard))
                    {
                        mag.effect._tile.Tile(tile.tiles, mag.effect._id.tile.add, Position, Depth, Id);
                        Add_Sound(Position, Id);
                    }
            }
            else if (is_Remove) mag.sound.Tile__Remove();
        }
    }
    /// <summary>
    /// Unlike Receive__Replace, this adds without checking the footprint, so any tile already in
    /// those cells stays in the grid.
    /// </summary>
    public void Receive__Add(Vector2 Position, int Depth, int Id, int Is_Effect, string String = "")
    {
        int x = (int)Position.x;
        int y = (int)Position.y;
        if (mag.tile.Inside__World__Y(y) && Inside__Receive__X(x) && Inside__Receive__Depth(Depth) && Inside__Receive__Id(Id))
        {
            Add(Position, Id, String);

            if (Is_Effect == true_int)
                if (mag.camera.Term__Display(Position.TPS(), display_Offset_Standard))
                {
                    mag.effect._tile.Tile(tile.tiles, mag.effect._id.tile.add, Position, Depth, Id);
                    mag.sound.Tile__Add();
                }
        }
    }
    /// <summary>
    /// Messages for an empty cell are ignored. The origin is resolved before Remove, so debris can
    /// use the removed tile's id.
    /// </summary>
    public void Receive__Remove(Vector2 Position, int Depth, int Effect_Type)
    {
        int x = (int)Position.x;
        int y = (int)Position.y;
        if (mag.tile.Inside__World__Y(y) && Inside__Receive__X(x) && Inside__Receive__Depth(Depth) && tile.tiles[x, y, Depth].exist)
        {
            Tile__Manager._Origin origin = mag.tile.Origin(x, y, Depth);
            if (Effect_Type == _remove.effect_Type.tile)
            {
                if (mag.camera.Term__Display(Position.TPS(), display_Offset_Standard))
                {
                    mag.effect._tile.Tile(tile.tiles, mag.effect._id.tile.remove, Position, Depth);
                    mag.sound.Tile__Remove();
                }
            }
            else if (Effect_Type == _remove.effect_Type._break)
            {
                if (mag.camera.Term__Display(Position.TPS(), display_Offset_Standard))
                    mag.effect._tile.Debris__Tile(origin.position, origin.id);
            }

            Remove(Position, Depth);
        }
    }
    /// <summary>
    /// Removes every occupied layer of the cell. Unlike Change_Empty, the effect and sound repeat
    /// once for each layer removed.
    /// </summary>
    public void Receive__Clear(Vector2 Position, int Is_Effect)
    {
        int x = (int)Position.x;
        int y = (int)Position.y;

        if (mag.tile.Inside__World__Y(y) && Inside__Receive__X(x))
        {
            for (int i = 0; i < _Tile.depth.number; i++)
            {
                if (tile.tiles[x, y, i].exist)
                {
                    if (Is_Effect == true_int)
                    {
                        if (mag.camera.Term__Display(Position.TPS(), display_Offset_Standard))
                        {
                            mag.effect._tile.Tile(tile.tiles, mag.effect._id.tile.remove, Position, depth_All);
                            mag.sound.Play(_Sound._id.se.tile_Remove, Position.TPS(), display_Offset_Standard);
                        }
                    }
                    Remove(Position, i);
                }
            }
        }
    }

    // built-in
    [System.Serializable]
    public class _Remove
    {
        /// <summary>
        /// Serializable, so Unity stores these codes with the component. Init overwrites them
        /// through Order.
        /// </summary>
        public Effect_Type      effect_Type         = new Effect_Type();

        [System.Serializable]
        public class Effect_Type
        {
            public int              _null;
            public int              tile;
            public int              _break;
        }
    }
}
