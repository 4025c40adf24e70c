/*
 * Animates tiles that carry a state (closestool, swing, drum kit) and starts those states when an
 * action lands on a tile. Check queues the position of each tile whose state id is not _null.
 * _Update then runs every queued entry, and Run picks a routine by the tile's current id. Each
 * routine advances the step and timer stored on the tile itself, redraws through ts._Set, and
 * calls Tile_Clear when the animation ends. Term_Action_State writes starting state into
 * mag.tile.tiles.
 */
using System.Collections.Generic;
using UnityEngine;
using static MyExtension;

public class Tile_Sprite__State : MyBehaviour
{
    public Manager mag;

    public Tile_Sprite__Manager ts;

    /// <summary>
    /// Only Check adds to this queue and only Clear empties it, so a tile reset by Tile_Clear stays
    /// queued.
    /// </summary>
    public List<Tile> tiles = new List<Tile>();
    public _Closestool _closestool = new _Closestool(); // Obj.
    public _Drum_Kit _drum_Kit = new _Drum_Kit(); // Obj.

    public class Tile
    {
        /// <summary>
        /// x, y and depth index the tile array as [x, y, depth]; i and j are only handed on to
        /// ts._Set.
        /// </summary>
        public int depth, x, y, i, j;
    }

    public class _Closestool
    {
        public readonly float time = 0.075f;

        /// <summary>
        /// Upper step bound handed to Term_Timer_Step_Loop, with 1 as the lower bound.
        /// </summary>
        public readonly int step_Max = 3;

        /// <summary>
        /// Cycle count that ends a flush: number grows by one each time a timer step lands on step
        /// 1, so the 25th such step clears the tile.
        /// </summary>
        public readonly int number = 25;
    }

    public class _Drum_Kit
    {
        public readonly float time = 0.1f;

        public Step step = new Step();

        public class Step
        {
            /// <summary>
            /// Hi-hats, crash and ride are cleared at this step, so cymbals animate longer than
            /// drums.
            /// </summary>
            public readonly int cymbal = 5;

            public readonly int drum = 1;
        }
    }

    /// <summary>
    /// Gives each queued entry one Run per call, in insertion order; a position queued twice
    /// advances twice.
    /// </summary>
    public void _Update(Tile__Manager.Tile[,,] Tiles)
    {
        if (tiles.Count > 0)
        {
            for (int i = 0; i < tiles.Count; i++)
            {
                Run(Tiles, i);
            }
        }
    }


    /// <summary>
    /// Reads the state id at call time, so an entry whose tile was reset routes by its new id; ids
    /// matching none of the three branches do nothing.
    /// </summary>
    void Run(Tile__Manager.Tile[,,] Tiles, int List_Id)
    {
        int x = tiles[List_Id].x;
        int y = tiles[List_Id].y;
        int depth = tiles[List_Id].depth;

        int id = Tiles[x, y, depth].state.id;

        if (id == mag.tile.__state.id.closestool)
        {
            Run_Closestool(Tiles, List_Id);
        }
        else if (id == mag.tile.__state.id.swing)
        {
            Run_Swing(Tiles, List_Id);
        }
        else if (Term_Run_Drum_Kit(id))
        {
            Run_Drum_Kit(Tiles, List_Id);
        }
    }

    /// <summary>
    /// Nothing changes until the step timer fires. Tile_Clear runs before ts._Set, so the last
    /// redraw shows the cleared tile.
    /// </summary>
    void Run_Closestool(Tile__Manager.Tile[,,] Tiles, int List_Id)
    {
        int x = tiles[List_Id].x;
        int y = tiles[List_Id].y;
        int i = tiles[List_Id].i;
        int j = tiles[List_Id].j;
        int depth = tiles[List_Id].depth;

        if (Term_Timer_Step_Loop(ref Tiles[x, y, depth].state.step, 1, _closestool.step_Max,
                ref Tiles[x, y, depth].state.timer, _closestool.time))
        {
            if (Tiles[x, y, depth].state.step == 1)
            {
                Tiles[x, y, depth].state.number++;

                if (Tiles[x, y, depth].state.number >= _closestool.number)
                {
                    Tile_Clear(Tiles, x, y, depth);
                }
            }

            ts._Set(Tiles, depth, x, y, i, j, Is_Animation: true);
        }
    }

    /// <summary>
    /// Turns speed into a frame index: the timer grows by TiMe(speed) and wraps at step_Max, and
    /// its integer part plus one is the step.
    /// </summary>
    void Run_Swing(Tile__Manager.Tile[,,] Tiles, int List_Id)
    {
        int x = tiles[List_Id].x;
        int y = tiles[List_Id].y;
        int i = tiles[List_Id].i;
        int j = tiles[List_Id].j;
        int depth = tiles[List_Id].depth;

        Tiles[x, y, depth].state.timer += TiMe(Tiles[x, y, depth].state.speed);
        if (Tiles[x, y, depth].state.timer > mag.character.state.special.tile._swing.step_Max)
        {
            // Subtracting instead of zeroing keeps the overshoot, so a fast swing loses no time at
            // the wrap.
            Tiles[x, y, depth].state.timer -= mag.character.state.special.tile._swing.step_Max;
        }

        // A timer of 2.7 gives step 3, stored as 2; a timer exactly equal to step_Max is not
        // wrapped and gives step_Max + 1, which the clamp brings back.
        int step = 1 + (int)Tiles[x, y, depth].state.timer;
        if (step > mag.character.state.special.tile._swing.step_Max)
        {
            Set(ref step, mag.character.state.special.tile._swing.step_Max);
        }

        // The tile stores the step zero based, one less than the computed step, so the sprite is
        // redrawn only when the step changes.
        if (Tiles[x, y, depth].state.step != step - 1)
        {
            Set(ref Tiles[x, y, depth].state.step, step - 1);
            ts._Set(Tiles, depth, x, y, i, j, Is_Animation: true);

            // Reads the new step from mag.tile.tiles rather than Tiles; the swing sound plays on
            // stored steps 6 and 16.
            if (mag.tile.tiles[x, y, depth].state.step == 6 ||
                mag.tile.tiles[x, y, depth].state.step == 16)
            {
                mag.sound.Play(_Sound._id.se.swing);
            }
        }

        // Taken together the two tests mean speed above min. Speed then drops by the time-scaled
        // decelerate amount, with min handed to Check_Target_Bigger as the bound.
        if (Tiles[x, y, depth].state.speed >= mag.character.state.special.tile._swing.speed.min &&
            Tiles[x, y, depth].state.speed > mag.character.state.special.tile._swing.speed.min)
        {
            float speed = Tiles[x, y, depth].state.speed - TiMe(mag.character.state.special.tile._swing.speed.decelerate);

            Check_Target_Bigger(ref Tiles[x, y, depth].state.speed, speed, mag.character.state.special.tile._swing.speed.min);
        }

        // Needs speed exactly equal to min. Even then the swing is cleared only at stored step 0
        // or 9, so it keeps moving until it reaches one of those frames.
        if (Tiles[x, y, depth].state.speed == mag.character.state.special.tile._swing.speed.min)
        {
            if (Tiles[x, y, depth].state.step == 0 ||
                Tiles[x, y, depth].state.step == 9)
            {
                Tile_Clear(Tiles, x, y, depth);
            }
        }
    }

    /////////////////////////////
    // Drum_Kit /////////////////

    bool Term_Run_Drum_Kit(int State)
    {
        // True for any of the five drum-kit ids; Run uses it to route to Run_Drum_Kit.
        if (State == mag.tile.__state.id.drum_Kit.hi_Hats ||
            State == mag.tile.__state.id.drum_Kit.crash ||
            State == mag.tile.__state.id.drum_Kit.snare ||
            State == mag.tile.__state.id.drum_Kit.floor ||
            State == mag.tile.__state.id.drum_Kit.ride)
        {
            return true;
        }

        return false;
    }

    void Run_Drum_Kit(Tile__Manager.Tile[,,] Tiles, int List_Id)
    {
        int x = tiles[List_Id].x;
        int y = tiles[List_Id].y;
        int i = tiles[List_Id].i;
        int j = tiles[List_Id].j;
        int depth = tiles[List_Id].depth;

        // Captured before the timer step, so the tests below use the id the tile had on entry.
        int state = Tiles[x, y, depth].state.id;

        if (Term_Timer_Step(ref Tiles[x, y, depth].state.step, ref Tiles[x, y, depth].state.timer,
                _drum_Kit.time))
        {
            int step = Tiles[x, y, depth].state.step;

            // The redraw below runs whether or not a clear happened.
            if (state == mag.tile.__state.id.drum_Kit.hi_Hats ||
                state == mag.tile.__state.id.drum_Kit.crash ||
                state == mag.tile.__state.id.drum_Kit.ride)
            {
                if (step >= _drum_Kit.step.cymbal)
                {
                    Tile_Clear(Tiles, x, y, depth);
                }
            }
            else if (state == mag.tile.__state.id.drum_Kit.snare ||
                     state == mag.tile.__state.id.drum_Kit.floor)
            {
                if (step >= _drum_Kit.step.drum)
                {
                    Tile_Clear(Tiles, x, y, depth);
                }
            }

            ts._Set(Tiles, depth, x, y, i, j, Is_Animation: true);
        }
    }

    /////////////////////////////
    // Use /////////////////////

    public void Clear()
    {
        tiles.Clear();
    }

    public void Check(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J)
    {
        // Only tiles already holding a state are queued, and nothing checks for a position that is
        // already in the list.
        if (Tiles[X, Y, Depth].state.id != mag.tile.__state.id._null)
        {
            tiles.Add(new Tile());
            int i = tiles.Count - 1;

            Set(ref tiles[i].depth, Depth);
            Set(ref tiles[i].x, X);
            Set(ref tiles[i].y, Y);
            Set(ref tiles[i].i, I);
            Set(ref tiles[i].j, J);
        }
    }


    public void Tile_Clear(Tile__Manager.Tile[,,] Tiles, int X, int Y, int Depth)
    {
        // Arguments come as X, Y, Depth, unlike Check's Depth, X, Y. Every counter is zeroed, so a
        // later action starts from scratch.
        Set(ref Tiles[X, Y, Depth].state.id, mag.tile.__state.id._null);
        Zero(ref Tiles[X, Y, Depth].state.step);
        Zero(ref Tiles[X, Y, Depth].state.timer);
        Zero(ref Tiles[X, Y, Depth].state.number);
        Zero(ref Tiles[X, Y, Depth].state.speed);
    }

    /////////////////////////////
    // Action ///////////////////

    public bool Term_Action_State(Vector2 Position_World, Vector2 Position_Tile, bool Is_Player = true)
    {
        // result only ever turns true, so every depth and every handler still runs after a match,
        // and one position can trigger actions at several depths.
        bool result = false;
        int position_Tile_X = (int)Position_Tile.x;
        int position_Tile_Y = (int)Position_Tile.y;

        for (int depth = 0; depth < _Tile.depth.collider; depth++)
        {
            int tile_Id = mag.tile.Origin_Id(Position_Tile, depth);

            if (Term_Action_State_Closestool(tile_Id, position_Tile_X, position_Tile_Y, depth, Position_World))
            {
                True(ref result);
            }

            if (Term_Action_State_Swing(tile_Id, position_Tile_X, position_Tile_Y, depth))
            {
                True(ref result);
            }

            // Runs per depth, so one ball is added for each depth whose tile has the gacha
            // interaction.
            if (Term_Action_State_Gacha(tile_Id, Position_Tile, Is_Player))
            {
                True(ref result);
            }
        }

        return result;
    }

    bool Term_Action_State_Closestool(int Id, int X, int Y, int Depth, Vector2 Position_World)
    {
        // Restarts a flush even if one is running: the step goes back to 1 and the timer and cycle
        // count go to zero.
        if (mag.tile_Sprite._home_Toilet.Term__Closestool(Id))
        {
            Set(ref mag.tile.tiles[X, Y, Depth].state.id, mag.tile.__state.id.closestool);
            One(ref mag.tile.tiles[X, Y, Depth].state.step);
            Zero(ref mag.tile.tiles[X, Y, Depth].state.timer);
            Zero(ref mag.tile.tiles[X, Y, Depth].state.number);
            mag.graphic.Refresh_Now();

            mag.sound.Play(_Sound._id.se.flush_Toilet, Position_World);

            return true;
        }

        return false;
    }

    bool Term_Action_State_Swing(int Id, int X, int Y, int Depth)
    {
        if (mag.tile_Sprite._park.Term__Swing(Id))
        {
            // The first push starts at timer 1 and speed min + 1, above min, so the swing
            // decelerates. Later pushes add speed.add, capped at speed.max.
            if (mag.tile.tiles[X, Y, Depth].state.id == mag.tile.__state.id._null)
            {
                Set(ref mag.tile.tiles[X, Y, Depth].state.id, mag.tile.__state.id.swing);
                Set(ref mag.tile.tiles[X, Y, Depth].state.timer, 1f);
                Set(ref mag.tile.tiles[X, Y, Depth].state.speed, mag.character.state.special.tile._swing.speed.min + 1f);
                mag.graphic.Refresh_Now();
            }
            else
            {
                mag.tile.tiles[X, Y, Depth].state.speed += mag.character.state.special.tile._swing.speed.add;

                if (mag.tile.tiles[X, Y, Depth].state.speed > mag.character.state.special.tile._swing.speed.max)
                {
                    Set(ref mag.tile.tiles[X, Y, Depth].state.speed, mag.character.state.special.tile._swing.speed.max);
                }
            }

            return true;
        }

        return false;
    }

    bool Term_Action_State_Gacha(int Id, Vector2 Position_Tile, bool Is_Player)
    {
        // Only the player gets a ball; the test reads the gacha flag in the interacts of the
        // tile's _Tile.tiles entry.
        if (Is_Player &&
            _Tile.tiles[Id].interacts[_Tile.interact.gacha])
        {
            mag.objects.Add_Gacha_Ball_Player(Position_Tile, mag.player.phy.direction);

            return true;
        }

        return false;
    }
}
