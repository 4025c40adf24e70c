/*
 * Draws the tile window around the player and drives looping tile sounds. Refresh runs each frame:
 * it places the player inside its current tile and recomputes the player's tile coordinate. It
 * rebuilds the window only when a refresh was requested, the tile changed or the zoom is changing;
 * the rebuild maps each display cell to a wrapped world cell, sets sprites per depth and hides
 * depths with nothing to show. Sound activity gathered during the rebuild is compared with the
 * previous rebuild afterwards. Tile_Disable_Update separately walks a cursor over the window, two
 * cells per call. Init must run before the first Refresh.
 */
using System.Collections.Generic;
using UnityEngine;

public class Graphic__Manager : MyBehaviour 
{
    public Manager mag;
	public GameObject root;
    
    /// <summary>
    /// One flag per tile depth for the cell being drawn; Refresh clears it before each cell, and
    /// every depth still false afterwards has its sprite alpha zeroed by Tile_Disable_Alpha.
    /// </summary>
    private bool[] is_Visible;

    /// <summary>
    /// Starts true so the first Refresh rebuilds the whole window; Refresh clears it after each
    /// rebuild and Refresh_Now sets it again.
    /// </summary>
    [System.NonSerialized]
    public bool is_Refresh = true;        
    public Tile tile = new Tile();
    public class Tile
    {
        public World world = new World();
        public class World
        {
            public Vector2 bottom_Left;
        }
        public Display display = new Display();
        public class Display
        {
            public Vector2 bottom_Left;
            public Vector2 top_Right;
        }

        /// <summary>
        /// Extra cells of margin added on each side of the visible area when the display window is
        /// computed in Refresh.
        /// </summary>
        public readonly int offset = 4;
    }
    public _Sound _sound = new _Sound();
    public class _Sound
    {
        /// <summary>
        /// Snapshot of is_Active taken at the start of each rebuild, so Tile_Sound_Set can tell a
        /// sound that just started from one that just stopped.
        /// </summary>
        public bool[] is_Active_Prev;
        public bool[] is_Active;

        /// <summary>
        /// Indices into is_Active and is_Active_Prev, filled in by Init__Sound; number is the
        /// length of both arrays.
        /// </summary>
        public _Id _id = new _Id();
        public class _Id
        {
            public int clock_Pendulum;
            public int cooker;
            public int microwave;
            public int fan;
            public int exhaust_Fan;
            public int washer;
            public int gear;
            public int fire;
            
            public int number;
        }
    }
    public _Disable _disable = new _Disable();
    /// <summary>
    /// Persistent cursor and scratch values for Tile_Disable_Update, kept in fields so the walk
    /// over the window resumes where the previous call stopped.
    /// </summary>
    public class _Disable
    {
        public float timer;

        public int i;
        public int j;
        public int k;
        
        public int id;
        
        public int world_X;
        public int world_Y;
        
        public int display_X;
        public int display_Y;

        /// <summary>
        /// Tile depths occupied at the cursor's world cell, rebuilt for every cell visited.
        /// </summary>
        public List<int> depth = new List<int>();
        public readonly float time = 0.001f;
    }



    /// <summary>
    /// Order matters: the sound arrays and is_Visible must exist before Refresh indexes them, and
    /// Refresh_Now forces that first Refresh to rebuild the whole window.
    /// </summary>
    public void Init()
    {
        Init__Sound();
        
        is_Visible = new bool[_Tile.depth.number];
        
        Refresh_Now();
        Refresh();
    
    }
    private void Init__Sound()
    {
        // A single running counter is passed to every Order call, so each sound id is assigned in
        // the listed order, and the counter after the last one sizes both arrays.
        int order = -1;
        
        MyBehaviour.Order(ref order, ref _sound._id.clock_Pendulum);
        MyBehaviour.Order(ref order, ref _sound._id.cooker);
        MyBehaviour.Order(ref order, ref _sound._id.microwave);

        MyBehaviour.Order(ref order, ref _sound._id.fan);
        MyBehaviour.Order(ref order, ref _sound._id.exhaust_Fan);
        
        MyBehaviour.Order(ref order, ref _sound._id.washer);
        
        
        MyBehaviour.Order(ref order, ref _sound._id.gear);
        
        MyBehaviour.Order(ref order, ref _sound._id.fire);
        
        order++;
        
        MyBehaviour.Set(ref _sound._id.number, order);
        
        // Both arrays are indexed by the ids above, so any new sound id has to be ordered here
        // before number is set.
        _sound.is_Active = new bool[_sound._id.number];
        _sound.is_Active_Prev = new bool[_sound._id.number];
        
        MyBehaviour.Falses(ref _sound.is_Active, 0);
        MyBehaviour.Falses(ref _sound.is_Active_Prev, 0);
    }

    /// <summary>
    /// Runs every frame: the cheap player placement is always done, but the full rebuild only runs
    /// when one of the flags in the condition below is set.
    /// </summary>
    public void Refresh()
    {
        Player_Display_Position_Refresh();
        
        mag.bg.background.Position__Refresh__X();    
        
        // Captured before Player_Tile_Position_Refresh overwrites it, so the comparison below
        // detects the player crossing into another tile.
        Vector2 last_World_Tile_Pos = mag.player.phy.position.tile;
        
        Player_Tile_Position_Refresh();

        bool is_Tile_Pos_Change = false;
            
        if (last_World_Tile_Pos != mag.player.phy.position.tile)
        {
            MyBehaviour.True(ref is_Tile_Pos_Change);
            mag.ui.gameplay.Coord__Refresh();
        }
        
        if (is_Refresh || is_Tile_Pos_Change || mag.camera.zoom.is_Refresh ||
            mag.camera.Term_Is_Zoom_In() || mag.camera.zoom.is_Zoom_In_End)
        {
            // World cell at the window's lower left, centred on the player: with the player on
            // tile x 100 and a display width of 40 cells this gives 80.
            int bottom_left_x = (int)(mag.player.phy.position.tile.x - mag.tile.display_Size.width / 2);
            int bottom_left_y = (int)(mag.player.phy.position.tile.y - mag.tile.display_Size.height / 2);

            tile.world.bottom_Left = new Vector2(bottom_left_x, bottom_left_y);
                    
            float half_Screen_Width_Cur = 1f;
            float half_Screen_Height_Cur = 1f;
            
            // While a non-default zoom is being applied its size is used; otherwise the default
            // camera's orthographic size decides how much screen area must be covered.
            if (mag.camera.zoom.is_Refresh && mag.camera.zoom.state != _Camera.zoom._type._default)
            {
                half_Screen_Width_Cur = _Screen.width * mag.camera.zoom.size;
                half_Screen_Height_Cur = _Screen.height * mag.camera.zoom.size;
            } 
            else
            {
                half_Screen_Width_Cur = _Screen.width * mag.camera.cameras[mag.camera._id._default].orthographicSize;
                half_Screen_Height_Cur = _Screen.height * mag.camera.cameras[mag.camera._id._default].orthographicSize;
            }
             
            
            // Half the covered screen size is turned into a count of tiles, rounded up, plus the
            // margin; the result is applied with its sign flipped, so the window below extends
            // equally either side of the display centre.
            Vector2 gap__Coord = new Vector2(MyExtension.Opposite(Mathf.CeilToInt(MyExtension.Half(half_Screen_Width_Cur) / _Tile.pixel_Size) + tile.offset), 
                                             MyExtension.Opposite(Mathf.CeilToInt(MyExtension.Half(half_Screen_Height_Cur) / _Tile.pixel_Size) + tile.offset));

            Vector2 center__Coord = new Vector2(mag.tile.display_Size.width / 2, mag.tile.display_Size.height / 2);

            // Adding the gap for the lower left and subtracting it for the upper right keeps the
            // window symmetric: with a centre of 20 and a gap of -12 the window runs from cell 8
            // up to, but not including, 32.
            tile.display.bottom_Left = center__Coord + gap__Coord;
            tile.display.top_Right = center__Coord - gap__Coord;

            mag.tile.standard.Refresh();
            mag.bg.background.Position__Refresh__Y();    
            mag.bg.weather.Position_Refresh();
            
            // Per-frame collections and the sound flags are reset before the loop, because the
            // per-cell Check calls below fill them again from the cells being drawn.
            mag.tile_Sprite.animation.Clear();
            Tile_Sound_Clear();
            mag.tile_Sprite.effect.Clear();
            mag.tile_Sprite.state.Clear();
            
            int x = (int)tile.display.bottom_Left.x;
            int X = (int)tile.display.top_Right.x;
            int y = (int)tile.display.bottom_Left.y;
            int Y = (int)tile.display.top_Right.y;
            
            // While zooming, the loop covers the whole display so that cells outside the new
            // window reach the branches below and get switched off or hidden.
            if (mag.camera.Term_Is_Zoom_Max() || 
                mag.camera.Term_Is_Zoom_In() || mag.camera.zoom.is_Zoom_In_End)
            {
                MyBehaviour.Zero(ref x); 
                MyBehaviour.Set(ref X, mag.tile.display_Size.width); 
                MyBehaviour.Zero(ref y); 
                MyBehaviour.Set(ref Y, mag.tile.display_Size.height);
            }

            for (int i = x; i < X; i++)
            {
                for (int j = y; j < Y; j++)
                {
                    // Reset for every cell, since the depth loop only marks depths that actually
                    // receive a sprite.
                    MyBehaviour.Falses(ref is_Visible, 0);

                    int world_X = 0;
                    int world_Y = 0;
                    
                    Tile_Loop(ref world_X, ref world_Y, i, j, (int)tile.world.bottom_Left.x, (int)tile.world.bottom_Left.y);

                    // Only cells inside the computed window are drawn; cells outside it are
                    // reached only when the loop was widened for a zoom.
                    if (i >= (int)tile.display.bottom_Left.x && i < (int)tile.display.top_Right.x && 
                        j >= (int)tile.display.bottom_Left.y && j < (int)tile.display.top_Right.y)
                    {
                        // Rows outside the world's vertical range have no entry in tiles, so only
                        // cant_Add entries can fill them.
                        if (mag.tile.Inside__World__Y(world_Y))
                        {
                            for (int depth = 0; depth < _Tile.depth.number; depth++)
                            {
                                int id = mag.tile.tiles[world_X, world_Y, depth].id;
                              
                                if (id != _Tile.id.empty)
                                {
                                    mag.tile_Sprite._Set(mag.tile.tiles, depth, world_X, world_Y, i, j, false);
                                    
                                    // Animation checks may set entries of _sound.is_Active, which
                                    // Tile_Sound_Set acts on after the loop.
                                    mag.tile_Sprite.animation.Check(mag.tile.tiles, id, world_X, world_Y, i, j, ref _sound.is_Active);
                                    mag.tile_Sprite.effect.Check(mag.tile.tiles, id, world_X, world_Y);
                                    mag.tile_Sprite.state.Check(mag.tile.tiles, depth, world_X, world_Y, i, j);
                                    
                                    MyBehaviour.True(ref is_Visible[depth]);
                                }
                                else
                                {
                                    // An empty world tile may still have a pending cant_Add entry
                                    // at this position and depth.
                                    Tile_Cant_Add(world_X, world_Y, i, j, depth, ref is_Visible);
                                }
                            }
                            Tile_Disable_Alpha(world_X, world_Y, i, j, is_Visible);
                        }
                        else
                        {
                            for (int depth = 0; depth < _Tile.depth.number; depth++)
                            {
                                Tile_Cant_Add(world_X, world_Y, i, j, depth, ref is_Visible);
                            }
                            Tile_Disable_Alpha(world_X, world_Y, i, j, is_Visible);
                        }
                        Tile_Toggle_Mode(world_X, world_Y, i, j);
                    }
                    else if (mag.camera.Term_Is_Zoom_In() || mag.camera.zoom.is_Zoom_In_End)
                    {
                        // During a zoom-in, cells outside the window have their whole object
                        // switched off.
                        MyBehaviour.False(mag.tile.objs[i, j]);
                    }
                    else if (!mag.camera.zoom.is_Active)
                    {
                        // In the widened loop without an active zoom, an outside cell has all its
                        // depths hidden, because is_Visible is still all false here.
                        Tile_Disable_Alpha(world_X, world_Y, i, j, is_Visible);
                    }
                }
            }
                 
            // Clearing these one-shot flags stops the next frames from rebuilding again unless
            // something else changes.
            MyBehaviour.False(ref mag.camera.zoom.is_Refresh);
            MyBehaviour.False(ref mag.camera.zoom.is_Zoom_In_End);
            
            MyBehaviour.False(ref is_Refresh);
            
            // Runs after the loop, when is_Active holds every sound requested by the visible
            // cells.
            Tile_Sound_Set();
            mag.tile_Sprite.effect.Set();
        }
    }
    
    public void Refresh_Now()
    {
        MyBehaviour.True(ref is_Refresh);
    }
    /// <summary>
    /// Places the player's root at the remainder of its world position within one tile: with a tile
    /// pixel size of 16, world x 100 gives 4. A negative world position gives a negative remainder.
    /// </summary>
    private void Player_Display_Position_Refresh()
    {
        MyBehaviour.PosSet(mag.player.root, 
                     mag.player.phy.position.world.x % _Tile.pixel_Size, 
                     mag.player.phy.position.world.y % _Tile.pixel_Size);
    }
    /// <summary>
    /// Integer division truncates toward zero; x is then wrapped to the world width, while y is
    /// stored without wrapping.
    /// </summary>
    public void Player_Tile_Position_Refresh()
    {
        int x = (int)(mag.player.phy.position.world.x / _Tile.pixel_Size);
        int y = (int)(mag.player.phy.position.world.y / _Tile.pixel_Size);
        
        MyBehaviour.Loop(ref x, mag.tile.world_Size.width);
        MyBehaviour.Set(ref mag.player.phy.position.tile, new Vector2(x, y));
    }
    /// <summary>
    /// Must run before the cell loop: it copies the last rebuild's flags into is_Active_Prev and
    /// clears is_Active for refilling.
    /// </summary>
    private void Tile_Sound_Clear()
    {
        for (int i = 0; i < _sound.is_Active.Length; i++)
        {
            MyBehaviour.Active(ref _sound.is_Active_Prev[i], _sound.is_Active[i]);
            MyBehaviour.False(ref _sound.is_Active[i]);
        }
    }
    /// <summary>
    /// Clock pendulum, gear and fire use a flag held in tile_Sprite._sound: they start when
    /// requested, not already playing and Term__Instrument__Sound allows it, and stop once no
    /// visible cell requests them. The others react to edges: they start only when the flag goes
    /// from false to true and stop when it goes from true to false. A start refused by
    /// Term__Instrument__Sound is not retried while that sound stays active.
    /// </summary>
    private void Tile_Sound_Set()
    {
        if (_sound.is_Active[_sound._id.clock_Pendulum])
        {            
            if (!mag.tile_Sprite._sound.clock_Pendulum.is_Active && 
                 mag.ui.gameplay.Term__Instrument__Sound())
            {
                MyBehaviour.True(ref mag.tile_Sprite._sound.clock_Pendulum.is_Active);
                mag.sound.Clock__Pendulum();
            }
        }
        else if (mag.tile_Sprite._sound.clock_Pendulum.is_Active)
        {
            MyBehaviour.False(ref mag.tile_Sprite._sound.clock_Pendulum.is_Active);
            mag.sound.Clock__Pendulum__Stop();
        }


        // Cooker start and stop are chosen by comparing this rebuild's flag with the previous one.
        if (!_sound.is_Active_Prev[_sound._id.cooker])
        {            
            if (_sound.is_Active[_sound._id.cooker] && 
                mag.ui.gameplay.Term__Instrument__Sound())
            {
                mag.sound.Cooker();
            }
        }
        else if (!_sound.is_Active[_sound._id.cooker])
        {
            // Cooker.
            mag.sound.Cooker__Stop();
        }
        
        
        if (!_sound.is_Active_Prev[_sound._id.microwave])
        {            
            if (_sound.is_Active[_sound._id.microwave] && 
                mag.ui.gameplay.Term__Instrument__Sound())
            {
                mag.sound.Microwave();
            }
        }
        else if (!_sound.is_Active[_sound._id.microwave])
        {
            // Microwave.
            mag.sound.Microwave__Stop();
        }
        
        
        if (!_sound.is_Active_Prev[_sound._id.fan])
        {            
            if (_sound.is_Active[_sound._id.fan] && 
                mag.ui.gameplay.Term__Instrument__Sound())
            {
                mag.sound.Fan();
            }
        }
        else if (!_sound.is_Active[_sound._id.fan])
        {
            // Fan.
            mag.sound.Fan__Stop();
        }
        
        
        if (!_sound.is_Active_Prev[_sound._id.exhaust_Fan])
        {            
            if (_sound.is_Active[_sound._id.exhaust_Fan] && 
                mag.ui.gameplay.Term__Instrument__Sound())
            {
                mag.sound.Exhaust_Fan();
            }
        }
        else if (!_sound.is_Active[_sound._id.exhaust_Fan])
        {
            // Exhaust_Fan.
            mag.sound.Exhaust_Fan__Stop();
        }

        
        if (!_sound.is_Active_Prev[_sound._id.washer])
        {            
            if (_sound.is_Active[_sound._id.washer] && 
                mag.ui.gameplay.Term__Instrument__Sound())
            {
                mag.sound.Washer();
            }
        }
        else if (!_sound.is_Active[_sound._id.washer])
        {
            // Washer.
            mag.sound.Washer__Stop();
        }

        
        // Gear, like the clock pendulum, uses the held flag and not the previous-rebuild
        // comparison.
        if (_sound.is_Active[_sound._id.gear])
        {            
            if (!mag.tile_Sprite._sound.gear.is_Active && 
                 mag.ui.gameplay.Term__Instrument__Sound())
            {
                MyBehaviour.True(ref mag.tile_Sprite._sound.gear.is_Active);
                mag.sound.Gear();
            }
        }
        else if (mag.tile_Sprite._sound.gear.is_Active)
        {
            MyBehaviour.False(ref mag.tile_Sprite._sound.gear.is_Active);
            mag.sound.Gear__Stop();
        }

        
        
        
        if (_sound.is_Active[_sound._id.fire])
        {            
            if (!mag.tile_Sprite._sound.fire.is_Active && 
                 mag.ui.gameplay.Term__Instrument__Sound())
            {
                MyBehaviour.True(ref mag.tile_Sprite._sound.fire.is_Active);
                mag.sound.Fire__Burn();
            }
        }
        else if (mag.tile_Sprite._sound.fire.is_Active)
        {
            MyBehaviour.False(ref mag.tile_Sprite._sound.fire.is_Active);
            mag.sound.Fire__Burn__Stop();
        }
    }
    /// <summary>
    /// Maps display cell I, J to a world cell: X is wrapped around the world width by X__Loop, so
    /// the window can cross the world's edge. Y is not wrapped and is offset down by one row, so
    /// display row 0 is the world row just below Bottom_Left_Y.
    /// </summary>
    public void Tile_Loop(ref int X, ref int Y, int I, int J, int Bottom_Left_X, int Bottom_Left_Y)
    {
        X = mag.tile.X__Loop(I + Bottom_Left_X);
        Y = (J + Bottom_Left_Y) - 1; 
    }
    /// <summary>
    /// Finds a cant_Add entry at the same world position and depth, draws its sprite into display
    /// cell I, J and marks that depth visible in the caller's array.
    /// </summary>
    public void Tile_Cant_Add(int X, int Y, int I, int J, int Depth, ref bool[] Is_Visible)
    {            
        int index = 0;
        if (mag.tile_Sprite.cant_Add.Check_Same(ref index, X, Y, Depth))
        {
            mag.tile_Sprite.cant_Add.Sprite_Set(index, Depth, I, J);
            int id = mag.tile_Sprite.cant_Add.tiles[index].id;
            MyBehaviour.True(ref Is_Visible[Depth]);
        }
    }
    /// <summary>
    /// Zeroes the alpha of every depth not marked visible. The text depth also zeroes the cell's
    /// label, and when text is visible only one of sprite or label stays shown. Cells outside the
    /// display are ignored.
    /// </summary>
    public void Tile_Disable_Alpha(int X, int Y, int I, int J, bool[] Is_Visible)
    {
        if (mag.tile.Inside__Display(I, J))
        {    
            for (int depth = 0; depth < Is_Visible.Length; depth++)
            {
                if (!Is_Visible[depth])
                {
                    MyBehaviour.Sprites_Alpha(ref mag.tile.clss[I, J].sprites[depth], 
                        0f, 
                        0, 
                        0);
                    
                    if (depth == _Tile.depth.text)
                    {
                        MyBehaviour.Label_Alpha(ref mag.tile.clss[I, J].string_Label, 0f);
                    }
                }
                else if (depth == _Tile.depth.text)
                {
                    // The tile at the text depth comes from the world when the row is inside it,
                    // otherwise from cant_Add; if neither supplies one, id stays empty and the
                    // empty tile's type decides.
                    int id = _Tile.id.empty;
                    int index = 0;
                    if (mag.tile.Inside__World__Y(Y))
                    {
                        id = mag.tile.tiles[X, Y, depth].id;
                    }
                    else if (mag.tile_Sprite.cant_Add.Check_Same(ref index, X, Y, depth))
                    {
                        id = mag.tile_Sprite.cant_Add.tiles[index].id;
                    }
                    int type = _Tile.tiles[id].type;
                    
                    // A plain tile hides the text label and a string tile hides the sprite.
                    if (type == _Tile.type.tile)
                    {
                        MyBehaviour.Label_Alpha(ref mag.tile.clss[I, J].string_Label, 0f);
                    }
                    else if (type == _Tile.type._string)
                    {
                        MyBehaviour.Sprites_Alpha(ref mag.tile.clss[I, J].sprites[depth], 
                            0f, 
                            0, 
                            0);
                    }
                }
            }
        }
    }        
    
    /// <summary>
    /// In toggle mode, shows a coloured overlay on the cell sized to the largest editor-toggle tile
    /// found there; otherwise the overlay object is switched off.
    /// </summary>
    private void Tile_Toggle_Mode(int X, int Y, int I, int J)
    { 
        if (mag.tile.Inside__Display(I, J))
        {
            int width = 0;
            int height = 0;

            if (Term_Tile_Toggle_Check(ref width, ref height, X, Y))
            {
                MyBehaviour.True(mag.tile.clss[I, J].color_Obj);
                
                // The overlay is sized from the tile counts returned by Term_Tile_Toggle_Check and
                // offset by half that size from the cell.
                int width2 = MyExtension.TPS(width);
                int height2 = MyExtension.TPS(height);
                
                MyBehaviour.PosSet(mag.tile.clss[I, J].color_Obj,
                                   MyExtension.Half(width2),
                                   MyExtension.Opposite(MyExtension.Half(height2)));

                mag.tile.clss[I, J].color_Sprite.width = width2;
                mag.tile.clss[I, J].color_Sprite.height = height2;

                // The enlargement is divided by the tile size, so larger tiles are stretched by a
                // smaller fraction.
                float x = 1f + mag.tile_Sprite.sprite.scale_Offset / width;
                float y = 1f + mag.tile_Sprite.sprite.scale_Offset / height;

                MyBehaviour.ScaleSetXY(mag.tile.clss[I, J].color_Obj, x, y);
                
                MyBehaviour.Sprite_Color(ref mag.tile.clss[I, J].color_Sprite, mag.ui.gameplay.toggle_Mode.tile_Color);
            }
            else
            {
                MyBehaviour.False(mag.tile.clss[I, J].color_Obj);
            }            
        }
    }
    /// <summary>
    /// True only in the gameplay toggle state, on a row inside the world, and when some depth holds
    /// an editor-toggle tile.
    /// </summary>
    private bool Term_Tile_Toggle_Check(ref int Width, ref int Height, int X, int Y)
    {
        if (mag.main.Term__State(_State.gameplay.toggle) && 
            mag.tile.Inside__World__Y(Y) && 
            Term_Tile_Toggle_Set(ref Width, ref Height, X, Y))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Scans depths below the collider depth, keeping the largest width and height among tiles
    /// flagged toggle.editor. Width and Height are written even when none is found, and are then 0.
    /// </summary>
    private bool Term_Tile_Toggle_Set(ref int Width, ref int Height, int X, int Y)
    {
        bool no_Air = false;

        int width = 0;
        int height = 0;

        for (int depth = 0; depth < _Tile.depth.collider; depth++)
        {
            int id = mag.tile.tiles[X, Y, depth].id;

            if (_Tile.tiles[id].toggle.editor)
            {
                MyBehaviour.True(ref no_Air);

                if (width < _Tile.tiles[id].size.width)
                {
                    MyBehaviour.Set(ref width, _Tile.tiles[id].size.width);
                }

                if (height < _Tile.tiles[id].size.height)
                {
                    MyBehaviour.Set(ref height, _Tile.tiles[id].size.height);
                }
            }
        }

        MyBehaviour.Set(ref Width, width);
        MyBehaviour.Set(ref Height, height);
        
        
        return no_Air;
    }
    
    /// <summary>
    /// Handles two display cells per call, moving a cursor left to right, then row by row, through
    /// the display window and wrapping back to its lower left. At each cell, every depth with no
    /// world tile has all its objects deactivated, and the text depth also loses its string object.
    /// </summary>
    public void Tile_Disable_Update()
    {
        for (int k = 0; k < 2; k++)
        {
            // The cursor can leave the display bounds; such cells are skipped but still advance
            // the cursor.
            if (_disable.display_X >= 0 && _disable.display_X < mag.tile.display_Size.width && 
                _disable.display_Y >= 0 && _disable.display_Y < mag.tile.display_Size.height)
            {
                mag.converter.Position__Tile_Display__To__Tile_World(ref _disable.world_X, ref _disable.world_Y, 
                                                                      _disable.display_X, _disable.display_Y);
                
                _disable.depth.Clear();
                if (mag.tile.Inside__World__Y(_disable.world_Y))
                {
                    for (_disable.i = 0; _disable.i < _Tile.depth.number; _disable.i++)
                    {
                        _disable.id = mag.tile.tiles[_disable.world_X, _disable.world_Y, _disable.i].id;
                        
                        if (_disable.id != _Tile.id.empty)
                        {
                            // The depth recorded is the tile's own depth from _Tile.tiles, not the
                            // array slot it was read from.
                            _disable.depth.Add(_Tile.tiles[_disable.id].depth);                        
                        }
                    }
                }

                for (_disable.i = 0; _disable.i < _Tile.depth.number; _disable.i++)
                {
                    if (Tile_Disable_Check_Sprite_Depth(_disable.i))
                    {
                        for (_disable.j = 0; _disable.j < mag.tile.clss[_disable.display_X,  _disable.display_Y].objs[_disable.i].Length; _disable.j++)
                        {
                            MyBehaviour.Active(mag.tile.clss[_disable.display_X, _disable.display_Y].objs[_disable.i][_disable.j], false);
                        }
                        
                        if (_disable.i == _Tile.depth.text)
                        {
                            MyBehaviour.Active(mag.tile.clss[_disable.display_X,  _disable.display_Y].string_Obj, false);
                        }
                    }
                }
            }

            _disable.display_X++;
            // The comparison is >, so the cursor also visits the top_Right column and row, one
            // step past the range Refresh draws.
            if (_disable.display_X > tile.display.top_Right.x)
            {
                _disable.display_X = (int)tile.display.bottom_Left.x;
            
                _disable.display_Y++;
                if (_disable.display_Y > tile.display.top_Right.y)
                {
                    _disable.display_Y = (int)tile.display.bottom_Left.y;
                }
            }
        }
    }
    /// <summary>
    /// True when no tile at the cursor's cell uses this depth. An empty list, for example a row
    /// outside the world, makes every depth eligible for deactivation.
    /// </summary>
    private bool Tile_Disable_Check_Sprite_Depth(int Sprite_Depth)
    {
        if (_disable.depth.Count > 0)
        {
            for (int i = 0; i < _disable.depth.Count; i++)
            {
                if (_disable.depth[i] == Sprite_Depth)
                {
                    return false;
                }
            }
        }
        return true;
    }
}
