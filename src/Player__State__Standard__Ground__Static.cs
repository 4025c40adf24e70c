/*
 * Runs the player's ground states that keep the player in place: idle (plain, shy, carrying,
 * carrying and shy), stun, the two-phase slap bear, picking up or putting down handheld tiles and
 * objects, looking up, and down. Each state has an entry method and usually a matching __Update
 * method. The entry method sets the state id through `state`, often zeroing speed, and prepares
 * the animation. The __Update method advances the animation, or counts ply._sprite.timer up to
 * ply._sprite.time, and then moves to the next state. The pick methods keep the tile map, tile
 * record, change list and multi passage in step, and use ply.handheld_Tile_Id and
 * ply.handheld_Hand_Id to carry what the hand held between a pick-up and the later put-down.
 */
using System.Linq;
using UnityEngine;
public class Player__State__Standard__Ground__Static : MyBehaviour
{
    // Components.
    public Manager                          mag;
    public Player__Manager                  ply;
    public Player__State                    state;
    public Player__Sprite                   sprite;
    public Player__State__Common            common;
    public Player__State__Standard          standard;
    public Player__State__Standard__Ground__Static__Squat    squat;
    public Player__State__Standard__Ground__Dynamic          dynamic;
    // Components.

    // Initialize.
    private void Idle__Move_Combo (bool Move_Combo, int Direction)
    {
        // With Move_Combo set, the run entry stores Direction and reloads its timer from
        // move_Combo.time. Otherwise only the timer is zeroed, and the stored direction is left as
        // it was.
        if (Move_Combo)
        {
            Set (ref ply.input.move_Combo.run.direction, Direction); Set (ref ply.input.move_Combo.run.timer, ply.input.move_Combo.time);
        }
        else { Zero (ref ply.input.move_Combo.run.timer); }
    }
    // Initialize.

    // Idle.
    public void Idle__Animation__Refresh ()
    {
        // Re-enters whichever idle variant is current. Standard and carry go back through
        // Set__Speed_Zero with the same id before their setup; the shy variants call their entry
        // methods. Any other state is left untouched.
        if      (ply.state == mag.character.state._id.idle.standard) { state.Set__Speed_Zero (mag.character.state._id.idle.standard); Idle__Animation_Setup (); }
        else if (ply.state == mag.character.state._id.idle.shy) { Idle__Shy (); }
        else if (ply.state == mag.character.state._id.idle.carry) { state.Set__Speed_Zero (mag.character.state._id.idle.carry); Idle__Carry__Animation_Setup (); }
        else if (ply.state == mag.character.state._id.idle.carry_Shy) { Idle__Carry__Shy (); }
    }

    private void Idle__Animation_Setup ()
    {
        // Setup writes the idle animation choice, the animation timer and four arm angles by ref.
        // Idle__Update later passes those same angles by value, so it relies on this setup having
        // run first.
        mag.character.state.standard.ground.Idle__Standard__Animation__Setup (ply.image, ply.dressing_Id, ref ply.__state._idle.animation, ref ply._animation.timer,
                                                                              ref ply._animation.arm.right.root .angle, ref ply._animation.arm.right.lower .angle,
                                                                              ref ply._animation.arm.left .root .angle, ref ply._animation.arm.left .lower .angle);
    }

    /// <summary>
    /// The default arguments clear the run combo timer, as Stun__Update does when it returns here.
    /// </summary>
    public void Idle (bool Move_Combo = false, int Direction = 0)
    {
        state.Set__Speed_Zero (mag.character.state._id.idle.standard);
        Idle__Move_Combo (Move_Combo, Direction);
        Idle__Animation_Setup ();
    }
    public void Idle__Update () // From "Fix".
    {
        // Only the animation timer is passed by ref here; the animation choice and arm angles are
        // read as they were left by Idle__Animation_Setup.
        mag.character.state.standard.ground.Idle__Standard__Animation__Run (ply.image, ply.__state._idle.animation, ref ply._animation.timer,
                                                                            ply._animation.arm.right.root .angle, ply._animation.arm.right.lower .angle,
                                                                            ply._animation.arm.left .root .angle, ply._animation.arm.left .lower .angle);
    }

    /// <summary>
    /// Uses state._Set rather than Set__Speed_Zero, so entering shy idle does not zero speed. It
    /// shares the standard idle animation.
    /// </summary>
    public void Idle__Shy ()
    {
        state._Set (mag.character.state._id.idle.shy);
        Idle__Animation_Setup ();
    }
    public void Idle__Shy__Update () {Idle__Update();} // From "Fix".

    private void Idle__Carry__Animation_Setup ()
    {
        // The carry variant only sets the right arm's root and lower angles; the left arm angles
        // are not written here.
        mag.character.state.standard.ground.Idle_Carry_Animation_Setup (ply.image, ply.dressing_Id, ref ply.__state._idle.animation, ref ply._animation.timer,
                                                                        ref ply._animation.arm.right.root.angle, ref ply._animation.arm.right.lower.angle);
    }

    public void Idle__Carry (bool Move_Combo = false, int Direction = 0)
    {
        state.Set__Speed_Zero (mag.character.state._id.idle.carry);
        // Sets ply.phy.is_Refresh, then moves carried objects to the carry position. They are
        // drawn on the objects_Backs layer of the player's current depth id.
        True (ref ply.phy.is_Refresh);
        sprite.Objects_Position_Depth (mag.character.part.objects.position.carry, _Sprite.depth.player_Images[ply._sprite.depth_Id].objects_Backs); // Need. // Arm.
        Idle__Move_Combo (Move_Combo, Direction);
        Idle__Carry__Animation_Setup ();
    }
    public void Idle__Carry__Update ()
    {
        mag.character.state.standard.ground.Idle_Carry_Animation_Run (ply.image, ply.__state._idle.animation, ref ply._animation.timer,
                                                                      ply._animation.arm.right.root.angle, ply._animation.arm.right.lower.angle);
    }

    public void Idle__Carry__Shy ()
    {
        // Like Idle__Shy, the state changes without a speed reset, and the carry animation is set
        // up again.
        state._Set (mag.character.state._id.idle.carry_Shy);
        Idle__Carry__Animation_Setup ();
    }
    public void Idle__Carry__Shy__Update () {Idle__Carry__Update();} // From "Fix".
    // Idle.

    // Stun.
    public void Stun ()
    {
        // The four checks run in order and the first match decides the stun id. If the current
        // state matches none of them, nothing changes and the player keeps the current state.
        if      (mag.character.state.standard.ground.Term_To_Stun_Standard_1 (ply.state)) // Need.
        {
            Stun_ (mag.character.state._id.stun.standard._1);
        }
        else if (mag.character.state.standard.ground.Term_To_Stun_Standard_2 (ply.state)) // Need.
        {
            Stun_ (mag.character.state._id.stun.standard._2);
        }
        else if (mag.character.state.standard.ground.Term_To_Stun_Carry_1 (ply.state))
        {
            Stun_ (mag.character.state._id.stun.carry._1);
        }
        else if (mag.character.state.standard.ground.Term_To_Stun_Carry_2 (ply.state))
        {
            Stun_ (mag.character.state._id.stun.carry._2);
        }
    }

    private void Stun_ (int State)
    {
        // ply.state already holds the new stun id after this call, so the carry check and the
        // position choice below read the state just set.
        state._Set (State, 0, mag.character.state.standard.ground._stun.time);
        if (mag.character.state.term.standard.Stun__Carry (ply.state))
        {
            // Position stays zero only if the state is a carry stun that is neither _1 nor _2. In
            // the two listed cases, carried objects move to the matching stun position.
            Vector2 Position = Vector2.zero;
            if (ply.state == mag.character.state._id.stun.carry._1) { Set (ref Position, mag.character.part.objects.position._stun._1); } // Need.
            else if (ply.state == mag.character.state._id.stun.carry._2) { Set (ref Position, mag.character.part.objects.position._stun._2); } // Need.
            sprite.Objects_Position (Position); // Need. // Arm.
        }
        // The camera shakes with the common shake values on every stun, whether standard or carry.
        mag.camera.Shake (mag.camera._shake.common.number, mag.camera._shake.common.position_Offset); // Need.
    }

    public void Stun__Update ()
    {
        // When the sprite timer expires, the player returns to plain idle or carry idle, matching
        // the stun kind, with the run combo cleared.
        if (Term_Timer (ref ply._sprite.timer, ply._sprite.time))
        {
            if (mag.character.state.term.standard.Stun__Standard (ply.state))
            {
                Idle (false, 0);
            }
            else if (mag.character.state.term.standard.Stun__Carry (ply.state))
            {
                Idle__Carry (false, 0);
            }
        }
    }
    // Stun.

    // Slap_Bear.
    public void Slap_Bear__1 (int Step)
    {
        // The step is stored on ply so that Slap_Bear__2 picks the matching second phase. Step 1
        // selects the _1 ids, and any other value selects the _2 ids.
        Set (ref ply.__state._slap_Bear.step, Step);
        int State = 0;
        if (ply.__state._slap_Bear.step == 1) { Set (ref State, mag.character.state._id.slap_Bear._1._1); }
        else                                  { Set (ref State, mag.character.state._id.slap_Bear._1._2); }
        state.Set__Speed_Zero (State, 0, mag.character.state.standard.ground._slap_Bear.time);
    }
    public void Slap_Bear__1__Update ()
    {
        if (Term_Timer (ref ply._sprite.timer, ply._sprite.time)) {Slap_Bear__2();}
    }

    private void Slap_Bear__2 ()
    {
        int State = 0;
        if (ply.__state._slap_Bear.step == 1) { Set (ref State, mag.character.state._id.slap_Bear._2._1); }
        else                                  { Set (ref State, mag.character.state._id.slap_Bear._2._2); }
        // The second phase uses _Set without a speed reset and without a time argument.
        state._Set (State);
    }
    // Slap_Bear.

    // Pick.
    public void Pick__Update ()
    {
        // Friction applies on every step while the pick animation plays. When the timer expires,
        // common decides the state that follows.
        common.Friction__Update();
        if (Term_Timer (ref ply._sprite.timer, ply._sprite.time))
        {
            common.Action__End__State ();
        }
    }

    /// <summary>
    /// Decides whether the held item can be put down at Position_Check and fills the out values. It
    /// returns true in three cases. An empty cell gives the truncated cell as origin. An occupied
    /// tile that the item combines with gives that tile's origin. A pickable tile gives its origin,
    /// sets Up_Tile_Id and sets Is_Change for a swap. Depth and Down_Tile_Id are written even when
    /// the result is false.
    /// </summary>
    public bool Term__Pick__Handheld__Down (ref Vector2 Position_Origin, ref int Depth, ref int Down_Tile_Id, ref bool Is_Change, ref int Up_Tile_Id, Vector2 Position_Check)
    {
        if (ply.Term__Handheld__Action (_Dressing._handheld._action.pick_Down))
        {
            int Handheld_Tile_Id = ply.handheld_Tile_Id;
            // When no tile id was recorded at pick-up, the tile id is derived from the handheld
            // dressing id and the facing direction.
            if (ply.handheld_Tile_Id == _Tile.id.empty) { mag.converter.dressing.Pick_Down__Handheld_To_Tile (ref Handheld_Tile_Id, ply.dressing_Id[_Dressing._type.handheld], ply.phy.direction); }
            // The cast truncates, so a check point of (3.7, 5.2) tests cell (3, 5) at the depth of
            // the held tile.
            int X = (int) Position_Check.x;
            int Y = (int) Position_Check.y;
            Set (ref Depth, _Tile.tiles[Handheld_Tile_Id].depth);
            Set (ref Down_Tile_Id, Handheld_Tile_Id);
            if (!mag.tile.tiles[X,Y,Depth].exist)
            {
                Set (ref Position_Origin, new Vector2 (X, Y));
                return true;
            }
            else
            {
                Tile__Manager._Origin Origin = mag.tile.Origin (Position_Check, Depth);
                // The order of these checks matters. A combine is tested before the pick-change
                // rejection, so an item that combines with a tile wins over that tile's own
                // pick-change flag.
                if (Term__Pick__Handheld__Down__Change (Origin.id)) // Need.
                {
                    Set (ref Position_Origin, Origin.position);
                    return true;
                }
                if (mag.tile.term.Interact__Pick__Change (Origin.id))
                {
                    return false;
                }
                if (mag.tile.term.Interact__Pick (Origin.id))
                {
                    Set (ref Position_Origin, Origin.position);
                    Set (ref Up_Tile_Id, Origin.id);
                    True (ref Is_Change);
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Only the branch for the held dressing's kind is tested. Flower or rose combines with feces,
    /// empty potting and the listed cups and bottle. A closed umbrella combines with an empty rack.
    /// A trumpet combines with a stand. Any other dressing gives false.
    /// </summary>
    public bool Term__Pick__Handheld__Down__Change (int Tile_Id)
    {
        int Dressing_Id = ply.dressing_Id[_Dressing._type.handheld];
        if (mag.dressing.handheld.term.Flower (Dressing_Id) || mag.dressing.handheld.term.Rose (Dressing_Id))
        {
            if (mag.tile_Sprite._nature_Object  .Term__Feces (Tile_Id) ||
                mag.tile_Sprite._home_Garden    .Term__Potting__Empty (Tile_Id) ||
                mag.tile_Sprite._drink          .Term_Cup_Mug (Tile_Id) ||
                mag.tile_Sprite._drink          .Term_Cup_Tea (Tile_Id) ||
                mag.tile_Sprite._drink          .Term_Cup_Eastern (Tile_Id) ||
                mag.tile_Sprite._drink          .Term_Cup_Glass_Long (Tile_Id) ||
                mag.tile_Sprite._drink          .Term_Cup_Beer (Tile_Id) ||
                mag.tile_Sprite._drink          .Term_Cup_Glass_Wine (Tile_Id) ||
                mag.tile_Sprite._drink          .Term_Cup_Glass_Juice (Tile_Id) ||
                mag.tile_Sprite._drink          .Term_Bottle (Tile_Id))
            {
                return true;
            }
        }
        else if (mag.dressing.handheld.term.Umberlla__Close (Dressing_Id))
        {
            if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Rack__Empty (Tile_Id))
            {
                return true;
            }
        }
        else if (mag.dressing.handheld.term.Trumpet (Dressing_Id))
        {
            if (mag.tile_Sprite._stage.Term_Trumpet_Stand (Tile_Id)) { return true; }
        }
        return false;
    }

    public void Pick__Handheld__Up_ (Vector2 Position, int Depth, int Tile_Id)
    {
        // Pick-change tiles are replaced in place by the converted id. Every other tile is
        // removed. Both branches update the record, the change list and the multi passage.
        if (mag.tile.term.Interact__Pick__Change (Tile_Id))
        {
            int Change_Id = mag.converter.dressing.Pick_Up__Tile__Change (Tile_Id);
            mag.tile.record .Set_Change   (Position, Tile_Id, string.Empty, Position, Change_Id, string.Empty); // Need.
            mag.tile.change .Remove       (Position, Depth); // Need.
            mag.tile.change .Add          (Position, Change_Id, string.Empty); // Need.
            mag.multi       .passage.Tile_Replace    (Position, Depth, Change_Id); // Need.
        }
        else
        {
            mag.tile.record .Set (mag.tile.record._states.remove, Position, Tile_Id, string.Empty); // Need.
            mag.tile.change .Remove (Position, Depth); // Need. // Each "Mode" uses different "change.data" but "tiles.data" are always same. But empty case doesn't want to "remove" from "tiles". "Empty block" change into "Empty pick handheld".
            mag.multi       .passage.Tile_Remove (Position, Depth); // Need.
        }
        // The hand dressing is saved only while the hand is empty. The dressing there before the
        // first pick-up is therefore what Pick__Handheld__Down_ restores.
        if (ply.Term__Handheld__Empty()) // Need.
        {
            Set (ref ply.handheld_Hand_Id, ply.dressing_Id[_Dressing._type.handheld]); // Need.
        }
        int Dressing_Id = mag.converter.dressing.Pick_Up__Tile_To_Handheld (Tile_Id);
        ply.Handheld__Change (Dressing_Id);
        Pick__Handheld__Up__Handheld_Tile_Id (Tile_Id);
    }

    private void Pick__Handheld__Up__Handheld_Tile_Id (int Tile_Id)
    {
        // For tiles flagged to skip the record, the stored tile id is cleared. A later put-down
        // then derives the tile from the dressing and direction instead.
        if (!mag.tile.term.Id__Pick__Handheld_Up__Skip_Record (Tile_Id)) { Set (ref ply.handheld_Tile_Id, Tile_Id); }
        else { Set (ref ply.handheld_Tile_Id, _Tile.id.empty); }
    }

    public void Pick__Handheld__Down_ (Vector2 Position, int Depth, int Tile_Id)
    {
        int X = (int) Position.x;
        int Y = (int) Position.y;
        // An empty cell gets the held tile added. An occupied cell changes only when the held item
        // combines with the tile at that cell's origin. In every case, the hand is restored and
        // the stored tile id is cleared afterwards.
        if (!mag.tile.tiles[X,Y,Depth].exist) // Need.
        {
            mag.tile.record .Set  (mag.tile.record._states.add, Position, Tile_Id, string.Empty); // Need.
            mag.tile.change .Add  (Position, Tile_Id, string.Empty); // Need.
            mag.multi       .passage.Tile_Add    (Position, Depth, Tile_Id); // Need.
        }
        else
        {
            int X_Origin = mag.tile.tiles[X,Y,Depth].origin.x;
            int Y_Origin = mag.tile.tiles[X,Y,Depth].origin.y;
            // The occupied cell stores the origin of its tile, and the id is read from the origin
            // cell, so a multi-cell tile is treated as one tile.
            int Tile_Id_Origin = mag.tile.tiles[X_Origin,Y_Origin,Depth].id; // from "Oirign" to "exist". 1) "bool Interact__Pick" duplicates "_Tile.id"s, "Tile_Id". 2) Need.
            Vector2 Position_Origin = new Vector2 (X_Origin, Y_Origin);
            if (Term__Pick__Handheld__Down__Change (Tile_Id_Origin)) // Need.
            {
                // The converter rewrites Tile_Id from the origin tile and the held dressing. The
                // record then maps the origin tile to that new tile at Position, and the origin
                // entry is removed before the new one is added.
                mag.converter.dressing.Pick_Down__Change__Handheld_To_Tile (ref Tile_Id, Tile_Id_Origin, ply.dressing_Id[_Dressing._type.handheld]); // Need.
                mag.tile.record .Set_Change (Position_Origin, Tile_Id_Origin, string.Empty, Position, Tile_Id, string.Empty); // Need.
                mag.tile.change .Remove  (Position_Origin, Depth); // Need.
                mag.tile.change .Add     (Position, Tile_Id, string.Empty); // Need.
                mag.multi       .passage .Tile_Replace    (Position, Depth, Tile_Id); // Need.
            }
        }
        ply.Handheld__Change (ply.handheld_Hand_Id); // Need.
        Set (ref ply.handheld_Tile_Id, _Tile.id.empty); // Need.
    }

    public void Pick__Handheld__Change_ (Vector2 Position, int Depth, int Down_Tile_Id, int Up_Tile_Id)
    {
        // The swap happens at one position: the picked tile is replaced by the placed one.
        // handheld_Hand_Id is not touched, so a later put-down still restores the first hand
        // dressing.
        mag.tile.record .Set_Change   (Position, Up_Tile_Id, string.Empty, Position, Down_Tile_Id, string.Empty); // Need.
        mag.tile.change .Remove       (Position, Depth); // Need.
        mag.tile.change .Add          (Position, Down_Tile_Id, string.Empty); // Need.
        mag.multi       .passage .Tile_Replace    (Position, Depth, Down_Tile_Id); // Need.
        int Dressing_Id = mag.converter.dressing.Pick_Up__Tile_To_Handheld (Up_Tile_Id); // Need.
        ply.Handheld__Change (Dressing_Id);
        Pick__Handheld__Up__Handheld_Tile_Id (Up_Tile_Id);
    }

    private void Pick__Handheld (int State)
    {
        // This is the shared tail of all three handheld picks. It runs after the tile and hand
        // work, so the sprite refresh and the multi message carry the new handheld dressing.
        state._Set (State, 0, mag.character.state.standard.ground._pick.sprite.time);
        sprite.Handheld_Refresh();
        mag.multi .passage.Dressing_Change_Self (_Dressing._type.handheld, ply.dressing_Id[_Dressing._type.handheld]); // Need.
        mag.sound .Play (_Sound._id.se.pick);
    }

    public void Pick__Handheld__Up (Vector2 Position, int Depth, int Tile_Id)
    {
        Pick__Handheld__Up_ (Position, Depth, Tile_Id);
        Pick__Handheld (mag.character.state._id.pick.handheld.up);
    }
    public void Pick__Handheld__Down (Vector2 Position, int Depth, int Tile_Id)
    {
        Pick__Handheld__Down_ (Position, Depth, Tile_Id);
        Pick__Handheld (mag.character.state._id.pick.handheld.down);
    }
    public void Pick__Handheld__Change (Vector2 Position, int Depth, int Down_Tile_Id, int Up_Tile_Id)
    {
        Pick__Handheld__Change_ (Position, Depth, Down_Tile_Id, Up_Tile_Id);
        Pick__Handheld (mag.character.state._id.pick.handheld.change);
    }

    public void Pick__Objects__Up (bool Is_Speed_X)
    {
        // When Is_Speed_X is false, horizontal movement stops. Otherwise the player keeps sliding
        // while picking.
        state._Set (mag.character.state._id.pick.objects.up, 0, mag.character.state.standard.ground._pick.sprite.time);
        if (!Is_Speed_X) { Zero (ref ply.phy.speed.x); }
        // Binding uses the temp kind and object ids with the current pick id. Only on success is
        // the object picked up, placed, drawn behind the player, sent to multi, and the pick id
        // incremented. The sound plays either way.
        if (ply.Objects_Bind (ply.objects.temp.kind_Id, ply.objects.temp.object_Id, ply.__state._pick.id))
        {
            mag.objects.Pick_Up (ply.objects.kind_Id, ply.objects.object_Id, ply.objects.parent_Name, ply.objects.parent_Id);
            ply.Objects_Bind_Position (mag.character.part.objects.position.pick);
            ply.objects.cls._Sprites_Depth (_Sprite.depth.objects_Back);
            mag.multi.passage.Objects_Pick_Up (ply.objects.kind_Id, ply.objects.object_Id, ply.objects.parent_Id);
            ply.__state._pick.id ++;
        }
        mag.sound.Play (_Sound._id.se.pick);
    }

    public void Pick__Objects__Up__Update ()
    {
        // Picking can continue in the air, so the air transform runs until the player touches
        // ground. When the timer expires, the player enters carry idle.
        if (ply.phy.contact.bottom) { common.Friction__Update(); }
        else                        { standard.air.Air__Transform__Run(); }
        if (Term_Timer (ref ply._sprite.timer, ply._sprite.time)) {Idle__Carry();}
    }

    public void Pick__Objects__Down ()
    {
        state._Set (mag.character.state._id.pick.objects.down, 0, mag.character.state.standard.ground._pick.sprite.time);
        // Nothing is dropped unless an object is bound, but the down state and sound still apply.
        // ply.objects is cleared only after the drop and multi message, because both read its kind
        // and parent ids.
        if (ply.objects.cls) // Need.
        {
            ply.Objects_Unbind ();
            ply.objects.cls._Sprites_Depth (_Sprite.depth.objects_Back);
            // A is the difference of half widths. For a player collider 16 wide and an object 10
            // wide, A = 8 - 5 = 3, and that is the x offset given to Position_Offset.
            float A = MyExtension.Half (ply.phy.collider._size.width) - MyExtension.Half (ply.objects.cls.phy.collider._size.width); // Need. // "<B Player>-set Collider". Pick position need for new "<B Player>-set collider" position.
            Vector2 Position = mag.physics.Position_Offset (ply.phy, new Vector2 (A, 0), 1, 1);
            mag.objects .Pick_Down (ply.objects.kind_Id, ply.objects.parent_Name, ply.objects.parent_Id, Position, ply.phy.direction); // Need.
            mag.multi   .passage.Objects_Pick_Down (ply.objects.kind_Id, ply.objects.parent_Id, Position, ply.phy.direction);
            ply.Objects_Clear ();
        }
        mag.sound.Play (_Sound._id.se.pick);
    }
    // Pick.

    // Look_Up.
    public void Look_Up ()
    {
        // Looking up reuses the standard idle animation setup, and its update reuses the idle
        // animation run.
        state.Set__Speed_Zero (mag.character.state._id.look_Up.standard);
        Idle__Animation_Setup ();
    }
    public void Look_Up__Update () {Idle__Update();} // From "Fix".

    public void Look_Up__Shy ()
    {
        state._Set (mag.character.state._id.look_Up.shy);
        Idle__Animation_Setup ();
    }
    public void Look_Up__Shy__Update () {Idle__Update();} // From "Fix".
    // Look_Up.

    // Look_Up - Carry.
    public void Look_Up__Carry ()
    {
        state.Set__Speed_Zero (mag.character.state._id.look_Up.carry);
        Idle__Carry__Animation_Setup ();
    }
    public void Look_Up__Carry__Update () {Idle__Carry__Update();} // From "Fix".

    public void Look_Up__Carry__Shy ()
    {
        // Only the carry-shy look-up has a duration. When it ends, the update falls back to plain
        // carry look-up, not to idle.
        state._Set (mag.character.state._id.look_Up.carry_Shy, 0, mag.character.state.common._shy.time);
        Idle__Carry__Animation_Setup ();
    }
    public void Look_Up__Carry__Shy__Update ()
    {
        Idle__Carry__Update();
        if (Term_Timer (ref ply._sprite.timer, ply._sprite.time)) { Look_Up__Carry(); }
    }

    public void Look_Up__Throw_Charge ()
    {
        // Only the state is set here: no animation setup and no update method for this state.
        state.Set__Speed_Zero (mag.character.state._id.look_Up.throw_Charge);
    }
    // Look_Up - Carry.

    // Down.
    public void Down ()
    {
        // Zeroes speed for the down state and plays mag.sound.Ball.
        state.Set__Speed_Zero (mag.character.state._id.down);
        mag.sound.Ball();
    }
    // Down.
}
