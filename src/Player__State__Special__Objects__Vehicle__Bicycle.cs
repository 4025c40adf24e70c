/*
 * Drives the player while riding a bicycle. Start_ binds a bicycle object, swaps in the bicycle
 * collider and announces the ride locally and over the multiplayer passage. End__Idle or
 * End__Moving release the bicycle at an exit point, and then End restores the standard setup. In
 * between, the player sits in one of two pose families, side and standard, each with idle, normal,
 * lean, brake and jump states set through state._Set. The public entry methods switch states,
 * while the matching *__Update methods run each frame, mostly through Update__Standard, with tilt,
 * pedal frame, wheel sprite and wheel sound refreshed afterwards from the shared
 * ply.__state._bicycle step, timer and sound flag.
 */
using UnityEngine;

public class Player__State__Special__Objects__Vehicle__Bicycle : MyBehaviour
{
    public Manager                         mag;
    public Player__Manager                 ply;
    public Player__Sprite                  sprite;
    public Player__State                   state;
    public Player__State__Special          special;
    public Player__State__Special__Objects objects;
    public Player__State__Special__Objects__Vehicle vehicle;

    public void Start_ (int Kind_Id, int Object_Id)
    {
        // Nothing happens unless Objects_Bind accepts the bicycle under the current ride id. The
        // id is incremented only after a successful bind, so each ride uses a fresh id.
        if (ply.Objects_Bind (Kind_Id, Object_Id, ply.__state._ride.id))
        {
            // 開始
            ply.objects.bicycle = ply.objects.cls.bicycle;
            // The bicycle is placed at the riding sprite position and marked as ridden in the
            // object manager. The ride is then sent over the passage with its kind, object and
            // parent ids.
            ply.Objects_Bind_Position (mag.character.state.special.objects._bicycle.objects.position.sprite);
            mag.objects.Ride (ply.objects.kind_Id, ply.objects.object_Id);
            mag.multi.passage.Objects_Ride (ply.objects.kind_Id, ply.objects.object_Id, ply.objects.parent_Id);

            ply.__state._ride.id ++;

            special.UI_Enable (false);
            // The rider is shifted by the bicycle Y offset, and ply.phy receives the bicycle
            // collider before Position_Bottom_Offset is applied to it.
            ply.Position_Y_offset (mag.character.state.special.objects._bicycle.position_Y_Offset);
            mag.physics.Collider__Set (ref ply.phy, mag.character.collider.bicycle.pivot, mag.character.collider.bicycle.size.width, mag.character.collider.bicycle.size.height, 0);
            mag.physics.Position_Bottom_Offset (ref ply.phy);

            // A ride always begins in the side idle pose, which also stops the player and rewinds
            // the pedal to step 1.
            Side__Idle ();
            Start__Angle ();
            ply.sound.Play_Send (_Sound._id.se.bicycle.pedal.start);
        }
    }
    /// <summary>
    /// On level ground the body is flat with no offset. On a slope it is lowered by the body Y
    /// offset and tilted to +max uphill or -max downhill; on a slope that is neither, only the
    /// offset is applied.
    /// </summary>
    void Start__Angle ()
    {
        if (mag.physics.Term_Contact_Slope (ply.phy) == false)
        {
            ply.Root_Position_Angle (0f, 0f);
        }
        else
        {
            ply.Root_Position_Y (mag.character.state.special.objects._bicycle.sprite.body.position_Y_Offset);
            if (objects.Term__Angle__Slope_Up ())
            {
                ply.Root_Angle (mag.character.state.special.objects._bicycle.sprite.body.angle.max);
            }
            else if (objects.Term__Angle__Slope_Down ())
            {
                ply.Root_Angle (mag.character.state.special.objects._bicycle.sprite.body.angle.max.Opposite ());
            }
        }
    }

    /// <summary>
    /// Shared teardown for both exits, run even when no bicycle object was bound. It restores the
    /// UI, the standard collider and a flat root pose, and stops the wheel loop before the pedal
    /// end sound is sent.
    /// </summary>
    void End ()
    {
        ply.Objects_Clear ();
        if (ply.objects.bicycle != null)
        {
            ply.objects.bicycle = null;
        }
        state.special.UI_Enable (true);
        mag.physics.Collider__Set (ref ply.phy, mag.character.collider.standard.pivot, mag.character.collider.standard.size.width, mag.character.collider.standard.size.height, 0);
        ply.Root_Position_Angle (0f, 0f);
        mag.sound.Bicycle__Wheel__Stop ();
        ply.sound.Play_Send (_Sound._id.se.bicycle.pedal.end);
    }
    public void End__Idle ()
    {
        // Only a bound bicycle is released and told to get off at rest. The exit point is the
        // world position plus the _out offset, added without mirroring for facing, and the same
        // data goes over the passage.
        if (ply.objects.cls)
        {
            // 終了 停車時
            ply.Objects_Unbind ();
            Vector2 vec = ply.phy.position.world + mag.character.state.special.objects._bicycle.objects.position._out;
            ply.objects.bicycle.State_Ride_Out_Idle (vec, ply.phy.direction);
            mag.multi.passage.Objects_Ride_Out_Idle (ply.objects.kind_Id, ply.objects.parent_Id, vec, ply.phy.direction);
        }
        End ();
    }
    public void End__Moving ()
    {
        // Same as End__Idle, except that the bicycle also receives the current speed.x and
        // speed.y, so it keeps moving after the rider leaves.
        if (ply.objects.cls)
        {
            // 終了 走行時
            ply.Objects_Unbind ();
            Vector2 vec = ply.phy.position.world + mag.character.state.special.objects._bicycle.objects.position._out;
            ply.objects.bicycle.State_Ride_Out_Move (vec, ply.phy.direction, ply.phy.speed.x, ply.phy.speed.y);
            mag.multi.passage.Objects_Ride_Out_Move (ply.objects.kind_Id, ply.objects.parent_Id, vec, ply.phy.direction, ply.phy.speed.x, ply.phy.speed.y);
        }
        End ();
    }
    /// <summary>
    /// Entry when movement begins. It chooses lean on a slope and normal elsewhere, then starts the
    /// wheel loop with the sound flag set, so that Update__Sound can later stop it.
    /// </summary>
    public void Move__Start ()
    {
        // 入り口 移動時
        if (mag.physics.Term_Contact_Slope (ply.phy)) Lean (); else Normal ();

        True (ref ply.__state._bicycle.sound);
        mag.sound.Bicycle__Wheel ();
    }
    /// <summary>
    /// Chooses the pose from contact and speed: stopped on the floor gives idle, any slope gives
    /// lean, and otherwise the pose is normal. In the two non-slope cases, a jump state first has
    /// its tilt set to half of max.
    /// </summary>
    public void Ground ()
    {
        // グラウンド
        if (ply.phy.contact.bottom && ply.phy.speed.x == 0f)
        {
            // 停止時
            Ground__Angle_From_Jump ();
            Idle ();
        }
        else if (mag.physics.Term_Contact_Slope (ply.phy))
        {
            // 坂面 を走行中
            Lean ();
        }
        else
        {
            // 走行中
            Ground__Angle_From_Jump ();
            Normal ();
        }
    }
    private void Ground__Angle_From_Jump ()
    {
        if (mag.character.state.term.special.Bicycle__Jump (ply.state))
        {
            // ジャンプ 状態は 傾きを半分に
            ply.Root_Angle (mag.character.state.special.objects._bicycle.sprite.body.angle.max.Half ());
        }
    }
    
    /// <summary>
    /// Rings the bell on the bicycle object when one is set, then always plays the bell locally and
    /// sends it over the passage.
    /// </summary>
    public void Sound__Bell ()
    {
        if (ply.objects.bicycle != null) ply.objects.bicycle.Bell ();
        mag.sound.Bicycle__Bell ();
        mag.multi.passage.Bicycle_Bell ();
    }

    /// <summary>
    /// Order matters here. Speed X is settled before speed Y, because slope climbing derives
    /// speed.y from speed.x, and the pose checks then read both updated speeds.
    /// </summary>
    void Update__Standard ()
    {
        Update__Speed_X ();
        Update__Speed_Y ();
        Update__State ();
        Update__Effect ();
    }
    void Update__Speed_X ()
    {
        // At a horizontal border the bike bounces back only if it was grounded last frame and this
        // frame and is not on a slope. For example, speed 6 with a bounce ratio of 0.5 becomes -3.
        // In the air or on a slope it simply stops.
        if (mag.physics.Term_Border_Bounce_Horizontal (ply.phy))
        {
            if (ply.phy.contact.bottom_Prev && ply.phy.contact.bottom && mag.physics.Term_Contact_Slope (ply.phy) == false)
            {
                // 跳ね返り
                Set (ref ply.phy.speed.x, (ply.phy.speed.x * mag.character.state.special.objects._bicycle.speed.x.bounce_Ratio).Opposite ());
            }
            else
            {
                // ぶつかった
                Zero (ref ply.phy.speed.x);
            }
        }
        // In a brake state this whole block is skipped, and Brake__Update__Movement supplies the
        // stronger deceleration instead.
        if (mag.character.state.term.special.Bicycle__Brake (ply.state) == false)
        {
            // ブレーキ中でない
            if (mag.input.direction.horizontal != mag.input.directions._null)
            {
                // 移動入力している
                if (mag.input.direction.horizontal != ply.phy.direction || Mathf.Abs (ply.phy.speed.x) < mag.character.state.special.objects._bicycle.speed.x.max)
                {
                    // A factor on the base acceleration: 1 normally, the opposite ratio when input
                    // is against the facing, and halved in the air. For example, an opposite ratio
                    // of 2 in the air gives 1.
                    float accelerate = 1f;
                    if (mag.input.direction.horizontal != ply.phy.direction)
                    {
                        Set (ref accelerate, mag.character.state.special.objects._bicycle.speed.x.accelerate_Opposite_Ratio);
                    }
                    if (ply.phy.contact.bottom == false)
                    {
                        Set (ref accelerate, accelerate.Half ());
                    }
                    // 加速度
                    float speedX = ply.phy.speed.x + mag.character.state.special.objects._bicycle.speed.x.accelerate.TiMe () * mag.input.direction.horizontal * accelerate;
                    Check_Target_Inside (ref ply.phy.speed.x, speedX, mag.character.state.special.objects._bicycle.speed.x.max.Opposite (), mag.character.state.special.objects._bicycle.speed.x.max);
                }

            }
            else if (ply.phy.contact.bottom && ply.phy.speed.x != 0f)
            {
                // With no input and on the ground, speed decays against the travel direction given
                // by Speed_To_Direction, with 0 as the Check_Target_Across target. In the air with
                // no input, speed.x is kept as it is.
                int direction = mag.physics.Speed_To_Direction (ply.phy.speed.x, ply.phy.direction);
                // 減速度
                float speedX = ply.phy.speed.x - mag.character.state.special.objects._bicycle.speed.x.decelerate.TiMe () * direction;
                Check_Target_Across (ref ply.phy.speed.x, speedX, 0f);
            }
        }

        ply.Speed_Add_X ();
    }
    void Update__Speed_Y ()
    {
        // スピード Y 更新
        if (mag.physics.Term_Contact_Slope (ply.phy))
        {
            // 坂状態
            if (ply.prev.position.physics.y < ply.phy.position.world.y)
            {
                // 坂上昇中
                Set (ref ply.phy.speed.y, Mathf.Abs (ply.phy.speed.x) * mag.character.state.special.objects._bicycle.speed.x_To_Y_Rate);
            }
            else if (mag.input.jump.start == false)
            {
                // ジャンプしていない
                Set (ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.fall);
            }
        }
        // When grounded on a slope, neither gravity nor Speed_Add_Y runs unless a jump starts this
        // frame. In every other case gravity is applied and Speed_Add_Y is called.
        if (ply.phy.contact.bottom && mag.physics.Term_Contact_Slope (ply.phy))
        {
            if (mag.input.jump.start)
            {
                ply.Speed_Add_Y ();
            }
        }
        else
        {
            // Gravity acts only while speed.y is above fall_limit. The new value goes to
            // Check_Target_Bigger with fall_limit as the bound.
            if (ply.phy.speed.y > mag.character.speed.y.fall_limit)
            {
                // 重力
                float speedY = 0f;
                // Full gravity applies only in a bicycle jump state while speed.y is not negative;
                // otherwise gravity is scaled by decelerate_Rate.
                if (mag.character.state.term.special.Bicycle__Jump (ply.state) && ply.phy.speed.y >= 0)
                {
                    // 上昇中は ジャンプキー話しても 同力
                    Set (ref speedY, ply.phy.speed.y - mag.character.speed.y.gravity.TiMe ());
                }
                else
                {
                    Set (ref speedY, ply.phy.speed.y - mag.character.speed.y.gravity.TiMe () * mag.character.state.special.objects._bicycle.speed.y.decelerate_Rate);
                }
                Check_Target_Bigger (ref ply.phy.speed.y, speedY, mag.character.speed.y.fall_limit);
            }
            ply.Speed_Add_Y ();
        }

    }
    /// <summary>
    /// True only when slope.up_End is set and speed.x has the same sign as the facing. It is false
    /// for zero speed.
    /// </summary>
    bool Term__Update__Speed_Y__Slope_Up_End ()
    {
        if (ply.phy.slope.up_End)
        {
            if (ply.phy.direction == right && ply.phy.speed.x > 0)
            {
                return true;
            }
            else if (ply.phy.direction == left && ply.phy.speed.x < 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Holding the key opposite to the facing first calls the vehicle direction change, then drops
    /// a side pose to standard once |speed.x| is at or below turn. Holding the facing key moves a
    /// standard pose to side only above turn in that direction. For example, with turn 2, facing
    /// right, speed 1.5 and left held, side becomes standard.
    /// </summary>
    void Update__State ()
    {
        if (ply.phy.direction == right)
        {
            // 右 向き
            if (mag.input.direction.horizontal == mag.input.directions.left)
            {
                // 入力 左
                vehicle.Update__State__Change_Direction_To__Left ();
                // スタンダード移行
                if (mag.character.state.term.special.Bicycle__Side (ply.state) && Mathf.Abs (ply.phy.speed.x) <= mag.character.state.special.objects._bicycle.speed.x.turn)
                {
                    State__Standard ();
                }
            }
            else if (mag.input.direction.horizontal == mag.input.directions.right)
            {
                // 入力 右
                // サイド移行
                if (mag.character.state.term.special.Bicycle__Standard (ply.state) && ply.phy.speed.x > mag.character.state.special.objects._bicycle.speed.x.turn)
                {
                    State__Side ();
                }
            }
        }
        else
        {
            // 左 向き
            if (mag.input.direction.horizontal == mag.input.directions.right)
            {
                // 入力 右
                vehicle.Update__State__Change_Direction_To__Right ();
                // スタンダード移行
                if (mag.character.state.term.special.Bicycle__Side (ply.state) && Mathf.Abs (ply.phy.speed.x) <= mag.character.state.special.objects._bicycle.speed.x.turn)
                {
                    State__Standard ();
                }
            }
            else if (mag.input.direction.horizontal == mag.input.directions.left)
            {
                // 入力 左
                // サイド移行
                if (mag.character.state.term.special.Bicycle__Standard (ply.state) && ply.phy.speed.x < mag.character.state.special.objects._bicycle.speed.x.turn.Opposite ())
                {
                    State__Side ();
                }
            }
        }

        // Normal and lean swap on slope contact. Leaving lean also needs ground contact and
        // speed.y at or below 0, so lean is kept while still rising off a slope.
        if (mag.character.state.term.special.Bicycle__Normal (ply.state))
        {
            // 通常
            if (mag.physics.Term_Contact_Slope (ply.phy)) Lean ();
        }
        else if (mag.character.state.term.special.Bicycle__Lean (ply.state))
        {
            // 傾き
            if (mag.physics.Term_Contact_Slope (ply.phy) == false && ply.phy.contact.bottom && ply.phy.speed.y <= 0f)
            {
                // 坂から出た
                Normal ();
            }
        }
    }
    void Update__Effect ()
    {
        // The speed-line threshold is max times effect_Offset_Ratio; for example, max 10 and ratio
        // 0.8 give 8. Lines spawn when speed.x lies outside ±8 as tested by Outside_Equal, only
        // when the effect system allows a new line, and they point opposite to the facing.
        float speedX = mag.character.state.special.objects._bicycle.speed.x.max * mag.character.state.special.objects._bicycle.speed.x.effect_Offset_Ratio;
        if (ply.phy.speed.x.Outside_Equal (speedX.Opposite (), speedX) && mag.effect._movement.Term__Speed_Line__Instantiate ())
        {
            mag.effect.Set__Type (mag.effect._id.speed_Line.horizontal, Vector2.zero, mag.effect._movement._speed_Line.type.horizontal.bicycle, ply.phy.direction.Opposite ());
        }
    }

    void Update__Sprite ()
    {
        // The pedal frame interval shrinks with speed: min + range * (1 - |speed.x| / max). At
        // rest it is min + range, and at max speed it is min; for example, min 0.05, range 0.2 and
        // half of max speed give 0.15.
        float timeNext = mag.character.state.special.objects._bicycle.sprite.foot._time.min + mag.character.state.special.objects._bicycle.sprite.foot._time.range * (1f - Mathf.Abs (ply.phy.speed.x) / mag.character.state.special.objects._bicycle.speed.x.max);
        // The step cycles through 1 to step_Max, and the images are redrawn only when
        // Term_Timer_Step_Loop reports a step.
        if (Term_Timer_Step_Loop (ref ply.__state._bicycle.step, 1, mag.character.state.special.objects._bicycle.sprite.foot.step_Max, ref ply.__state._bicycle.timer, timeNext, true))
        {
            Update__Sprite__Refresh ();
        }
    }
    void Update__Sprite__Refresh ()
    {
        // The step is 1-based, so the frame index is step - 1.
        int spriteId = ply.__state._bicycle.step - 1;
        // Only the normal and lean sprite terms pick a rider image; otherwise the rider image is
        // left as is, while the bicycle pedal sprite still receives the step.
        if (mag.character.state.term.special.Bicycle__Side (ply.state))
        {
            // サイド通常
            if (mag.character.state.term.special.Bicycle__Sprite__Normal (ply.state))
            {
                // 通常
                sprite.Image_Set (_Image.state.bicycle.side.normal[spriteId]);
            }
            else if (mag.character.state.term.special.Bicycle__Sprite__Lean (ply.state))
            {
                // 傾き
                sprite.Image_Set (_Image.state.bicycle.side.lean[spriteId]);
            }
        }
        else if (mag.character.state.term.special.Bicycle__Standard (ply.state))
        {
            // スタンダード
            if (mag.character.state.term.special.Bicycle__Sprite__Normal (ply.state))
            {
                // 通常
                sprite.Image_Set (_Image.state.bicycle.standard.normal[spriteId]);
            }
            else if (mag.character.state.term.special.Bicycle__Sprite__Lean (ply.state))
            {
                // 傾き
                sprite.Image_Set (_Image.state.bicycle.standard.lean[spriteId]);
            }
        }

        if (ply.objects.bicycle) ply.objects.bicycle.Sprite_Pedal (ply.__state._bicycle.step);
    }

    void Update__Bicycle_Sprite_Speed ()
    {
        if (ply.objects.bicycle)
        {
            // 自転車 の 車輪 アニメ
            Set (ref ply.objects.bicycle.__sprite.speed, Mathf.Abs (ply.phy.speed.x));
        }
    }
    void Update__Angle ()
    {
        // 地面接触
        if (ply.phy.contact.bottom)
        {
            // On flat ground, root Y eases back to 0 at an upslope's up_End and snaps to 0
            // elsewhere.
            if (mag.physics.Term_Contact_Slope (ply.phy) == false)
            {
                // 通常の地面
                if (ply.phy.slope.up_End)
                {
                    // 上り坂 の 下端
                    Update__Position_Y__Ground ();
                }
                else
                {
                    // 通常の地面
                    ply.Root_Position_Y (0f);
                }
                // Tilt eases toward 0 at angle.max * body.speed per TiMe step, with 0 as the
                // Check_Target_Across target. For example, max 20 and body speed 4 give a rate of
                // 80.
                if (ply.phy.root.angle != 0f)
                {
                    float t = 0f;
                    if (ply.phy.root.angle > 0)
                    {
                        Set (ref t, ply.phy.root.angle - (mag.character.state.special.objects._bicycle.sprite.body.angle.max * mag.character.state.special.objects._bicycle.sprite.body.speed).TiMe ());
                    }
                    else if (ply.phy.root.angle < 0)
                    {
                        Set (ref t, ply.phy.root.angle + (mag.character.state.special.objects._bicycle.sprite.body.angle.max * mag.character.state.special.objects._bicycle.sprite.body.speed).TiMe ());
                    }
                    Check_Target_Across (ref ply.phy.root.angle, t, 0f);
                    ply.Root_Angle (ply.phy.root.angle);
                }
            }
            else
            {
                // 坂の上
                ply.Root_Position_Y (mag.character.state.special.objects._bicycle.sprite.body.position_Y_Offset);
                // On a slope, the tilt moves at the same rate toward +max uphill or -max downhill
                // and stops at that bound.
                if (objects.Term__Angle__Slope_Up ())
                {
                    // 上り坂
                    if (ply.phy.root.angle < mag.character.state.special.objects._bicycle.sprite.body.angle.max)
                    {
                        float t = ply.phy.root.angle + (mag.character.state.special.objects._bicycle.sprite.body.angle.max * mag.character.state.special.objects._bicycle.sprite.body.speed).TiMe ();
                        Check_Target_Smaller (ref ply.phy.root.angle, t, mag.character.state.special.objects._bicycle.sprite.body.angle.max);
                        ply.Root_Angle (ply.phy.root.angle);
                    }
                }
                else if (objects.Term__Angle__Slope_Down ())
                {
                    // 下り坂
                    if (ply.phy.root.angle > mag.character.state.special.objects._bicycle.sprite.body.angle.max.Opposite ())
                    {
                        float t = ply.phy.root.angle - (mag.character.state.special.objects._bicycle.sprite.body.angle.max * mag.character.state.special.objects._bicycle.sprite.body.speed).TiMe ();
                        Check_Target_Bigger (ref ply.phy.root.angle, t, mag.character.state.special.objects._bicycle.sprite.body.angle.max.Opposite ());
                        ply.Root_Angle (ply.phy.root.angle);
                    }
                }
            }
        }
        else
        {
            // 空中
            Update__Position_Y__Ground ();
            // 上り坂を降りて 傾き 0に
            if (ply.phy.root.angle > 0)
            {
                float t = 0f;
                if (ply.phy.contact.bottom)
                {
                    t = mag.character.state.special.objects._bicycle.sprite.body.speed;
                }
                else
                {
                    t = mag.character.state.special.objects._bicycle.sprite.body.speed * mag.character.state.special.objects._bicycle.sprite.body.speed_Ratio_Air;
                }
                float angle = ply.phy.root.angle - (mag.character.state.special.objects._bicycle.sprite.body.angle.max * t).TiMe ();
                Check_Target_Bigger (ref ply.phy.root.angle, angle, 0f);
                ply.Root_Angle (ply.phy.root.angle);
            }
        }
    }
    /// <summary>
    /// Raises a negative root Y toward 0 at |position_Y_Offset| * body.speed per TiMe step,
    /// stopping at 0. It does nothing once root Y is 0 or above.
    /// </summary>
    void Update__Position_Y__Ground ()
    {
        // 地面のPosition Y
        if (ply.phy.root.position_Y < 0)
        {
            float t = ply.phy.root.position_Y + (Mathf.Abs (mag.character.state.special.objects._bicycle.sprite.body.position_Y_Offset) * mag.character.state.special.objects._bicycle.sprite.body.speed).TiMe ();
            Check_Target_Smaller (ref ply.phy.root.position_Y, t, 0f);
            ply.Root_Position_Y (ply.phy.root.position_Y);
        }
    }
    /// <summary>
    /// Lowers root Y toward position_Y_Offset at the same rate, stopping at the offset. Values at
    /// or below the offset are left unchanged.
    /// </summary>
    void Update__Position_Y__Slope ()
    {
        // 坂のPosition Y
        if (ply.phy.root.position_Y > mag.character.state.special.objects._bicycle.sprite.body.position_Y_Offset)
        {
            float t = ply.phy.root.position_Y - (Mathf.Abs (mag.character.state.special.objects._bicycle.sprite.body.position_Y_Offset) * mag.character.state.special.objects._bicycle.sprite.body.speed).TiMe ();
            Check_Target_Bigger (ref ply.phy.root.position_Y, t, mag.character.state.special.objects._bicycle.sprite.body.position_Y_Offset);
            ply.Root_Position_Y (ply.phy.root.position_Y);
        }
    }

    /// <summary>
    /// When the wheel sound has entries, the first source is stopped once Term__Update__Sound__Stop
    /// agrees. With no entries, the sound restarts once |speed.x| exceeds sound_Stop, and the sound
    /// flag marks a started loop.
    /// </summary>
    void Update__Sound ()
    {
        if (_Sound._audio[_Sound._id.se.bicycle.wheel].audios.Count > 0)
        {
            // 発音中
            if (_Sound._audio[_Sound._id.se.bicycle.wheel].audios[0].audio_Source.isPlaying && Term__Update__Sound__Stop ())
            {
                // 走行音 停止
                False (ref ply.__state._bicycle.sound);
                mag.sound.Bicycle__Wheel__Stop ();
            }
        }
        else if (Mathf.Abs (ply.phy.speed.x) > mag.character.state.special.objects._bicycle.speed.x.sound_Stop)
        {
            // 走行音 発音
            True (ref ply.__state._bicycle.sound);
            mag.sound.Bicycle__Wheel ();
        }
    }
    /// <summary>
    /// Stopping needs the flag set and |speed.x| at or below sound_Stop, plus either no horizontal
    /// input or a brake state. Holding a direction at low speed keeps the loop playing.
    /// </summary>
    bool Term__Update__Sound__Stop ()
    {
        // 音を止める条件
        if (ply.__state._bicycle.sound && Mathf.Abs (ply.phy.speed.x) <= mag.character.state.special.objects._bicycle.speed.x.sound_Stop)
        {
            if (mag.input.direction.horizontal == mag.input.directions._null)
            {
                return true;
            }
            else if (mag.character.state.term.special.Bicycle__Brake (ply.state))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Maps each standard state to its side counterpart; any other state is left unchanged. The
    /// bicycle sprite then faces side at the rider's depth, and speed-line spawning is started.
    /// </summary>
    void State__Side ()
    {
        // サイド 移行中
        if (ply.state == mag.character.state._id.bicycle.standard.idle)
        {
            Side__Idle ();
        }
        else if (ply.state == mag.character.state._id.bicycle.standard.normal)
        {
            Side__Normal ();
        }
        else if (ply.state == mag.character.state._id.bicycle.standard.lean)
        {
            Side__Lean ();
        }
        else if (ply.state == mag.character.state._id.bicycle.standard.brake)
        {
            Side__Brake ();
        }
        else if (ply.state == mag.character.state._id.bicycle.standard.jump)
        {
            Side__Jump ();
        }
        if (ply.objects.bicycle)
        {
            ply.objects.bicycle.Sprite_Direction (ply.objects.bicycle.__sprite._direction.side);
            ply.objects.bicycle.Sprite_Depth_Ride (ply._sprite.depth_Id);
        }
        mag.effect._movement.Speed_Line__Instantiate__Start ();
    }
    /// <summary>
    /// Maps side states back to their standard counterparts. Unlike State__Side, it does not start
    /// speed lines.
    /// </summary>
    void State__Standard ()
    {
        // スタンダード 移行中
        if (ply.state == mag.character.state._id.bicycle.side.idle)
        {
            Standard__Idle ();
        }
        else if (ply.state == mag.character.state._id.bicycle.side.normal)
        {
            Standard__Normal ();
        }
        else if (ply.state == mag.character.state._id.bicycle.side.lean)
        {
            Standard__Lean ();
        }
        else if (ply.state == mag.character.state._id.bicycle.side.brake)
        {
            Standard__Brake ();
        }
        else if (ply.state == mag.character.state._id.bicycle.side.jump)
        {
            Standard__Jump ();
        }
        if (ply.objects.bicycle)
        {
            ply.objects.bicycle.Sprite_Direction (ply.objects.bicycle.__sprite._direction.standard);
            ply.objects.bicycle.Sprite_Depth_Ride (ply._sprite.depth_Id);
        }
    }

    void Idle ()
    {
        if (mag.character.state.term.special.Bicycle__Side (ply.state))
        {
            // サイド
            Side__Idle ();
        }
        else if (mag.character.state.term.special.Bicycle__Standard (ply.state))
        {
            // スタンダード
            Standard__Idle ();
        }
    }
    /// <summary>
    /// Stops all movement and rewinds the pedal to step 1 with a zeroed timer, then redraws at once
    /// so the idle frame shows before the timer runs.
    /// </summary>
    void Idle_ ()
    {
        // 停止
        ply.Speed_Zero ();

        One (ref ply.__state._bicycle.step);
        Zero (ref ply.__state._bicycle.timer);
        Update__Sprite__Refresh ();
    }
    void Side__Idle ()
    {
        // サイド 停止
        state._Set (mag.character.state._id.bicycle.side.idle);
        Idle_ ();
    }
    void Standard__Idle ()
    {
        // スタンダード 停止
        state._Set (mag.character.state._id.bicycle.standard.idle);
        Idle_ ();
    }

    /// <summary>
    /// Falling from idle goes straight to the lean pose of the current family.
    /// </summary>
    public void Idle__Fall ()
    {
        // 入り口 停止時
        Lean ();
    }
    /// <summary>
    /// While idle there are no speed or pose updates; only wheel sprite speed, tilt easing and the
    /// wheel sound run.
    /// </summary>
    public void Idle__Update ()
    {
        Update__Bicycle_Sprite_Speed ();
        Update__Angle ();
        Update__Sound ();
    }

    public void Normal ()
    {
        if (mag.character.state.term.special.Bicycle__Side (ply.state))
        {
            // サイド
            Side__Normal ();
        }
        else if (mag.character.state.term.special.Bicycle__Standard (ply.state))
        {
            // スタンダード
            Standard__Normal ();
        }
    }
    void Side__Normal ()
    {
        // サイド 通常
        state._Set (mag.character.state._id.bicycle.side.normal);
    }
    void Standard__Normal ()
    {
        // スタンダード 通常
        state._Set (mag.character.state._id.bicycle.standard.normal);
    }
    /// <summary>
    /// If the physics step leaves the bike stopped on the ground, it switches to idle, but sprite,
    /// wheel, tilt and sound updates still run this frame.
    /// </summary>
    public void Normal__Update ()
    {
        Update__Standard ();
        if (ply.phy.contact.bottom && ply.phy.speed.x == 0f)
        {
            // 移動停止
            Idle ();
        }
        Update__Sprite ();
        Update__Bicycle_Sprite_Speed ();
        Update__Angle ();
        Update__Sound ();
    }

    void Lean ()
    {
        if (mag.character.state.term.special.Bicycle__Side (ply.state))
        {
            // サイド
            Side__Lean ();
        }
        else if (mag.character.state.term.special.Bicycle__Standard (ply.state))
        {
            // スタンダード
            Standard__Lean ();
        }
    }
    void Side__Lean ()
    {
        // サイド 傾き
        state._Set (mag.character.state._id.bicycle.side.lean);
    }
    void Standard__Lean ()
    {
        // スタンダード 傾き
        state._Set (mag.character.state._id.bicycle.standard.lean);
    }
    /// <summary>
    /// Same sequence as Normal__Update; the pose difference shows only through the lean sprite set
    /// and the slope tilt in Update__Angle.
    /// </summary>
    public void Lean__Update ()
    {
        Update__Standard ();
        if (ply.phy.contact.bottom && ply.phy.speed.x == 0f)
        {
            // 移動停止
            Idle ();
        }
        Update__Sprite ();
        Update__Bicycle_Sprite_Speed ();
        Update__Angle ();
        Update__Sound ();
    }

    public void Brake ()
    {
        if (mag.character.state.term.special.Bicycle__Side (ply.state))
        {
            // サイド
            Side__Brake ();
        }
        else if (mag.character.state.term.special.Bicycle__Standard (ply.state))
        {
            // スタンダード
            Standard__Brake ();
        }

        // The pedal freezes on step 2 (frame index 1). Brake__Update never calls Update__Sprite,
        // so the frame stays there until another state redraws it.
        Set (ref ply.__state._bicycle.step, 2);
        Zero (ref ply.__state._bicycle.timer);
        Update__Sprite__Refresh ();

        Zero (ref ply.__state.step);
        Zero (ref ply.__state.timer);
        // The shared step and timer are zeroed, and the effect timer starts with the ground brake
        // interval that Brake__Update__Effect then polls.
        mag.character.effect.State__New__and__Time (ref ply._effects, mag.character.state.standard.ground._brake.effect.time_Interval);
        if (ply.phy.contact.bottom) mag.sound.Bicycle__Brake ();
    }
    void Side__Brake ()
    {
        // サイド ブレーキ
        state._Set (mag.character.state._id.bicycle.side.brake);
    }
    void Standard__Brake ()
    {
        // スタンダード ブレーキ
        state._Set (mag.character.state._id.bicycle.standard.brake);
    }
    public void Brake__Update ()
    {
        Update__Standard ();

        Brake__Update__Movement ();
        Brake__Update__Effect ();

        Update__Bicycle_Sprite_Speed ();
        Update__Angle ();
        Update__Sound ();
    }
    void Brake__Update__Movement ()
    {
        // 急減速
        if (ply.phy.contact.bottom && ply.phy.speed.x != 0f)
        {
            // Braking deceleration is the normal decelerate times decelerate_Brake_Ratio, for
            // example 10 * 3 = 30. It is applied against the travel direction with 0 as the
            // target.
            float accelerateTime = mag.character.state.special.objects._bicycle.speed.x.decelerate * mag.character.state.special.objects._bicycle.speed.x.decelerate_Brake_Ratio;
            int directionByspeed = mag.physics.Speed_To_Direction (ply.phy.speed.x, ply.phy.direction);
            // 減速度
            float speedX = ply.phy.speed.x - accelerateTime.TiMe () * directionByspeed;
            Check_Target_Across (ref ply.phy.speed.x, speedX, 0f);
        }
    }
    void Brake__Update__Effect ()
    {
        // Smoke needs ground contact outside liquid, |speed.x| at least the brake speed_Limit, and
        // the effect timer reporting ready.
        if (ply.phy.contact.bottom && mag.physics.Term_Contact_Liquid (ply.phy) == false)
        {
            // 地面 on
            if (Mathf.Abs (ply.phy.speed.x) >= mag.character.state.standard.ground._brake.effect.speed_Limit && mag.character.effect.Term__State__Timer (ref ply._effects, 0))
            {
                // ブレーキ エフェクト 発生
                Vector2 effectPosition = Vector2.zero;
                if (mag.physics.Term_Contact_Slope_Up (ply.phy))
                {
                    // 坂上
                    Set (ref effectPosition, new Vector2 (mag.character.state.special.objects._bicycle.effect.position_Offset.brake.x,
                                                          mag.character.state.special.objects._bicycle.effect.position_Offset.brake.y + ply.phy.root.position_Y * mag.character.state.special.objects._bicycle.effect.position_Offset.slope_Position_Y_Ratio));
                }
                else
                {
                    // 地面
                    Set (ref effectPosition, mag.character.state.special.objects._bicycle.effect.position_Offset.brake);
                }
                Vector2 vec = mag.physics.Position_Offset (ply.phy, effectPosition, 1, 1);
                mag.effect._Set (mag.effect._id.brake_Smoke, vec, ply.phy.direction);
            }
        }
    }
    /// <summary>
    /// Releasing the brake re-runs Ground, which picks idle, lean or normal from the current
    /// contact and speed.
    /// </summary>
    public void Brake__Out ()
    {
        // 通常同様に戻る
        Ground ();
    }

    public void Jump ()
    {
        // When Term__Jump allows it, speed.x is scaled by jump_Ratio and speed.y is set to the
        // jump speed. The pose moves to the family's jump state, the pedal rewinds and the root is
        // set with position 0 and tilt max. The jump sound plays even when the jump is refused.
        if (objects.Term__Jump ())
        {
            // ジャンプ 状態
            Set (ref ply.phy.speed.x, ply.phy.speed.x * mag.character.state.special.objects._bicycle.speed.x.jump_Ratio);
            Set (ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.jump);
            if (mag.character.state.term.special.Bicycle__Side (ply.state))
            {
                // サイド
                Side__Jump ();
            }
            else if (mag.character.state.term.special.Bicycle__Standard (ply.state))
            {
                // スタンダード
                Standard__Jump ();
            }
            One (ref ply.__state._bicycle.step);
            Zero (ref ply.__state._bicycle.timer);
            ply.Root_Position_Angle (0f, mag.character.state.special.objects._bicycle.sprite.body.angle.max);
        }
        mag.sound.Play (_Sound._id.se.jump);
    }
    void Side__Jump ()
    {
        // サイド ジャンプ
        state._Set (mag.character.state._id.bicycle.side.jump);
    }
    void Standard__Jump ()
    {
        // スタンダード ジャンプ
        state._Set (mag.character.state._id.bicycle.standard.jump);
    }

    public void Jump__Fall ()
    {
        // Upward speed above input_Out is cut down to it. Afterwards the pose becomes brake while
        // the action key is held and normal otherwise, with the tilt at half of max.
        if (ply.phy.speed.y > mag.character.state.standard.air._jump.speed.input_Out)
        {
            // 上記の速度以下は できない
            Set (ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.input_Out);
        }
        if (mag.input.action.keep)
        {
            // アクションキー押したまま
            Brake ();
        }
        else
        {
            Normal ();
        }
        ply.Root_Angle (mag.character.state.special.objects._bicycle.sprite.body.angle.max.Half ());
    }
    /// <summary>
    /// During a jump only physics, wheel sprite speed and sound update; tilt and pedal frame stay
    /// as Jump set them.
    /// </summary>
    public void Jump__Update ()
    {
        Update__Standard ();

        Update__Bicycle_Sprite_Speed ();
        Update__Sound ();
    }
}
