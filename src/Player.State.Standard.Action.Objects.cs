/*
 * Runs the player's carried-object throw in two phases: a charge phase whose timer grows toward a
 * cap, then a throw action that releases the object and returns the player to a ground or air
 * state. Throw__Charge resets the charge flag and timer, and Throw__Charge__Update then advances
 * them each frame. Throw__Action__Standard or Throw__Action__Up computes a launch speed from a
 * Power value and calls Throw__Action__Throw, which hands the object to the local object manager
 * and mirrors the same throw to the multiplayer channel. Throw__Action__Update then plays out the
 * sprite steps and hands control to Throw__Action__End.
 */
using UnityEngine;

public class Player__State__Standard__Action__Objects : MyBehaviour {
    /*===========================================================
    オブジェクト持ち上げド変数作成
    ===========================================================*/
    public Manager mag;
    public Player__Manager ply;
    public Player__State state;
    public Player__Sprite sprite;
    public Player__Input input;
    public Player__State__Common common;
    public Player__State__Standard standard;

    /*===========================================================
    オブジェクト持ち上げチャージ状態
    ===========================================================*/
    public void Throw__Charge(bool Is_Speed_X) {
        Throw__Charge__Sprite();

        // Callers pass false to stop horizontal movement on entering the charge; with true the
        // current x speed carries over.
        if (!Is_Speed_X) {
            Zero(ref ply.phy.speed.x);
        }

        // Clearing the flag and timer makes Throw__Charge__Run start again from its sprite-wait
        // stage rather than resuming a previous charge.
        False(ref ply.__state._throw.charge.active);
        Zero(ref ply.__state._throw.charge.timer);
    }

    public void Throw__Charge__Sprite() {
        state.Set__Direction(mag.character.state._id._throw.charge, 0, mag.character.state.standard.action._throw.charge.sprite.time);
        sprite.Objects_Position_Depth(mag.character.part.objects.position._throw.charge, _Sprite.depth.player_Images[ply._sprite.depth_Id].objects_Fronts);
    }

    public void Throw__Charge__Update() {
        Throw__Charge__Run();
    }

    public void Throw__Charge__Run() {
        // The charge timer is shared by both stages: it is first passed to Term_Timer against the
        // sprite time, and only when that returns true does the charge become active.
        if (!ply.__state._throw.charge.active && Term_Timer(ref ply.__state._throw.charge.timer, mag.character.state.standard.action._throw.charge.sprite.time, true)) {
            True(ref ply.__state._throw.charge.active);
        }

        // The timer is clamped at the charge time; for example, with a charge time of 1.0, a timer
        // of 0.98 and a deltaTime of 0.05 it reaches 1.03 and is set back to 1.0.
        if (ply.__state._throw.charge.active && ply.__state._throw.charge.timer < mag.character.state.standard.action._throw.charge.time) {
            ply.__state._throw.charge.timer += Time.deltaTime;

            if (ply.__state._throw.charge.timer > mag.character.state.standard.action._throw.charge.time) {
                Set(ref ply.__state._throw.charge.timer, mag.character.state.standard.action._throw.charge.time);
            }
        }
    }

    /*===========================================================
    オブジェクト持ち上げアクション状態
    ===========================================================*/
    void Throw__Action__Throw(int Throw_State) {
        // Without a held object only the sound below plays.
        if (ply.objects.cls) {
            PosSetY(ply.objects.cls.root, mag.character.part.objects.position._throw.action.y);
            ply.Objects_Unbind();
            ply.objects.cls._Sprites_Depth(_Sprite.depth.objects_Back);
            // The x offset is the difference of half widths; for example, a player 16 wide and an
            // object 10 wide give 8 - 5 = 3.
            float baseW = MyExtension.Half(ply.phy.collider._size.width);
            float objW = MyExtension.Half(ply.objects.cls.phy.collider._size.width);
            Vector2 Offset_Position = mag.physics.Position_Offset(ply.phy, new Vector2(baseW - objW, mag.character.part.objects.position._throw.action.y), 1, 1);
            // The float speeds are truncated toward zero by the casts, so 7.9 becomes 7 and -7.9
            // becomes -7.
            int speedX = (int)ply.__state._throw.speed.x;
            int speedY = (int)ply.__state._throw.speed.y;
            mag.objects.Throw(ply.objects.kind_Id, ply.objects.parent_Name, ply.objects.parent_Id, Offset_Position, ply.phy.direction, speedX, speedY, Throw_State);
            // The same kind, id, position, direction, speeds and throw state go to the multiplayer
            // channel, but without the parent name.
            mag.multi.passage.Objects_Throw(ply.objects.kind_Id, ply.objects.parent_Id, Offset_Position, ply.phy.direction, speedX, speedY, Throw_State);
            // Clearing comes last because the two calls above still read the held object's ids.
            ply.Objects_Clear();
        }

        mag.sound.Play(_Sound._id.se._throw);
    }

    void Throw__Action__End() {
        if (ply.phy.contact.bottom) {
            if (mag.input.direction.vertical == mag.input.directions.up) {
                standard.ground._static.Look_Up();
            } else {
                standard.ground._static.Idle(false, 0);
            }
        } else {
            standard.air.Jump(ply.__state._jump.from.other, true);
        }
    }

    public void Throw__Action__Update() {
        if (ply.phy.contact.bottom) {
            common.Friction__Update();
        } else {
            standard.air.Air__Transform__Run();
        }

        // While step is 2 or less, each expiry switches to the second frame time and to frame 1 of
        // whichever throw image matches the current state. After that, the next expiry ends the
        // action.
        if (Term_Timer_Step(ref ply._sprite.step, ref ply._sprite.timer, ply._sprite.time, true)) {
            if (ply._sprite.step <= 2) { 
                Set(ref ply._sprite.time, mag.character.state.standard.action._throw.action.time._2);

                if (ply.state == mag.character.state._id._throw.action.standard) {
                    sprite.Image_Set(_Image.state._throw.action.standard[1]);
                } else if (ply.state == mag.character.state._id._throw.action.up) {
                    sprite.Image_Set(_Image.state._throw.action.up[1]);
                }
            } else {
                Throw__Action__End();
            }
        }
    }

    public void Throw__Action__Standard(float Power) {
        state._Set(mag.character.state._id._throw.action.standard, 0, mag.character.state.standard.action._throw.action.time._1);
        int speedState = 0;

        if (input.Term__Direction__Same__Keep()) {
            // The front throw applies front_Offset_Rate to the x speed. For example, with a
            // standard of 4, an increase of 2, a Power of 0.5, a rate of 1 and a direction of -1,
            // x is (4 + 1) * 1 * -1 = -5.
            ply.__state._throw.speed.x = (mag.character.state.standard.action._throw.speed.x.standard + mag.character.state.standard.action._throw.speed.x.increase * Power) * mag.character.state.standard.action._throw.speed.x.front_Offset_Rate * ply.phy.direction;
            ply.__state._throw.speed.y = mag.character.state.standard.action._throw.speed.y.standard + mag.character.state.standard.action._throw.speed.y.increase * Power;
            Set(ref speedState, mag.objects._player._throw.states.front);
        } else {
            if (mag.input.direction.vertical == mag.input.directions.down) {
                ply.__state._throw.speed.x = (mag.character.state.standard.action._throw.speed.x.standard + mag.character.state.standard.action._throw.speed.x.increase * Power) * ply.phy.direction;
                // Unlike the other branches, the down throw adds the full increase and
                // up_Increase_Offset without scaling them by Power, then multiplies the sum by
                // Opposite(Power).
                ply.__state._throw.speed.y = (mag.character.state.standard.action._throw.speed.y.standard + mag.character.state.standard.action._throw.speed.y.increase + mag.character.state.standard.action._throw.speed.y.up_Increase_Offset) * MyExtension.Opposite(Power);
                Set(ref speedState, mag.objects._player._throw.states.down);
            } else {
                ply.__state._throw.speed.x = (mag.character.state.standard.action._throw.speed.x.standard + mag.character.state.standard.action._throw.speed.x.increase * Power) * ply.phy.direction;
                ply.__state._throw.speed.y = mag.character.state.standard.action._throw.speed.y.standard + mag.character.state.standard.action._throw.speed.y.increase * Power;
                Set(ref speedState, mag.objects._player._throw.states.standard);
            }
        }

        Throw__Action__Throw(speedState);
    }

    public void Throw__Action__Up(float Power) {
        state._Set(mag.character.state._id._throw.action.up, 0, mag.character.state.standard.action._throw.action.time._1);
        // The up throw scales x by up_Offset_Rate. Its y adds up_Standard_Offset to the base and
        // up_Increase_Offset to the per-Power increase.
        ply.__state._throw.speed.x = (mag.character.state.standard.action._throw.speed.x.standard + mag.character.state.standard.action._throw.speed.x.increase * Power) * mag.character.state.standard.action._throw.speed.x.up_Offset_Rate * ply.phy.direction;
        ply.__state._throw.speed.y = mag.character.state.standard.action._throw.speed.y.standard + mag.character.state.standard.action._throw.speed.y.up_Standard_Offset + (mag.character.state.standard.action._throw.speed.y.increase + mag.character.state.standard.action._throw.speed.y.up_Increase_Offset) * Power;
        Throw__Action__Throw(mag.objects._player._throw.states.up);
    }
}
