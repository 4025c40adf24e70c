/*
 * Sets up and runs the sneeze, broom sweep, broom star, watering, whistle, hit spark, beam-gun
 * shot and soap bubble effects as slots in the effect table held by eff. Each kind has a setup
 * method that writes offset, pivot, sprite, timing and speed into eff.effects[Id]. Most kinds also
 * have an Update method that moves the effect, advances its timers and calls eff.End when it fades
 * or finishes. Broom effects add a Refresh method that pushes the frame and alpha to the sprite.
 * The nested setting classes hold the constants these methods read, and Init must run first
 * because the type and step ids it assigns are plain ints that stay 0 until then.
 */
using UnityEngine;

public class Effect__Type__Handheld : MyBehaviour
{
    public Manager mag;
    /// <summary>
    /// Every method here reads and writes effect slots through eff. Each Id argument indexes
    /// eff.effects, so it must name a live slot.
    /// </summary>
    public Effect__Manager eff;

    /// <summary>
    /// The settings objects are created with the component. Only their type and step fields are
    /// writable, and in this class only Init writes them.
    /// </summary>
    public _Sneeze
    _sneeze = new _Sneeze();

    public _Broom__Sweep
    _broom__Sweep = new _Broom__Sweep();
    public _Broom__Star
    _broom__Star = new _Broom__Star();

    public _Watering
    _watering = new _Watering();
    public _Whistle
    _whistle = new _Whistle();

    public _Hit_Spark
    _hit_Spark = new _Hit_Spark();

    public _Gun_Shoot
    _gun_Shoot = new _Gun_Shoot();

    public _Bubble
    _bubble = new _Bubble();



    // 付属処理
    public void Init()
    {
        // The three calls do not depend on each other. Each must run before any setup or update
        // compares a slot against its type or step values.
        Broom__Star__Init();
        Bubble__Init();
        Gun_Shoot__Init();
    }


    // --------------- //

    // エフェクト : くしゃみ : 横
    public void Sneeze__Side(int Id)
    {
        // The settings x is multiplied by direction so the puff sits on the facing side: with x
        // 1.5 and direction -1 the pivot becomes (-1.5, 0). Only this side version calls
        // Set__Pivot__Direction, and both sneeze versions start at sprite step zero with time 0.1.
        eff.Set__Offset__Standard(Id);
        eff.Set__Pivot__Position(Id, new Vector2(_sneeze.side.position.x * eff.effects[Id].direction, _sneeze.side.position.y));
        eff.Set__Pivot__Direction(Id);
        eff.Set__Sprite__Name(Id, _sneeze.side.sprite_Name);
        eff._Sprite_Size(Id, _sneeze.side.sprite.size);
        eff._Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Step__Zero(Id);
        eff.Set__Time(Id, _sneeze.time);
    }
    // エフェクト : くしゃみ : 前
    public void Sneeze__Front(int Id)
    {
        eff.Set__Offset__Standard(Id);
        // Front position is zero, so the direction multiply leaves the pivot at (0, 0), and this
        // version skips Set__Pivot__Direction.
        eff.Set__Pivot__Position(Id, new Vector2(_sneeze.front.position.x * eff.effects[Id].direction, _sneeze.front.position.y));
        eff.Set__Sprite__Name(Id, _sneeze.front.sprite_Name);
        eff._Sprite_Size(Id, _sneeze.front.sprite.size);
        eff._Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Step__Zero(Id);
        eff.Set__Time(Id, _sneeze.time);
    }


    // エフェクト : ホウキ : はく
    public void Broom__Sweep(int Id)
    {
        // The pivot comes from the slot's own offset, not from a settings position. Speed 5 is
        // stored without a sign, and Broom__Sweep__Update applies direction on each call.
        eff.Set__Offset__Pivot_Position(Id);
        eff.Set__Pivot__Direction(Id);
        eff.Set__Sprite__Name(Id, _broom__Sweep.sprite_Name);
        eff._Sprite_Size(Id, _broom__Sweep.sprite.size);
        eff._Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Step_Max(Id, _broom__Sweep.sprite.step_Max);
        eff.Set__Sprite__Time(Id, _broom__Sweep.sprite.interval);
        eff.Set__Speed__X(Id, _broom__Sweep.speed);
    }

    // 更新
    public void Broom__Sweep__Update(int Id)
    {
        // Moves along x by the time-scaled speed times direction: with speed 5 and direction -1,
        // each call adds -TiMe(5).
        eff.Set__Position__Add__X(Id, MyExtension.TiMe(eff.effects[Id].speed.x) * eff.effects[Id].direction);

        // Frames advance on the sprite timer only while step is within step_Max (4).
        if (eff.effects[Id]._sprite.step <= eff.effects[Id]._sprite.step_Max)
        {
            Term_Timer_Step(ref eff.effects[Id]._sprite.step, ref eff.effects[Id]._sprite.timer,
                    eff.effects[Id]._sprite.time, true);
        }

        // From step 4 on, alpha drops by TiMe(2) per call. When step is exactly 4, both blocks run
        // in the same call. The method returns right after eff.End so nothing else touches the
        // ended slot.
        if (eff.effects[Id]._sprite.step >= eff.effects[Id]._sprite.step_Max)
        {
            if (Term_Timer_Alpha_Down(ref eff.effects[Id]._sprite.alpha, MyExtension.TiMe(_broom__Sweep.sprite.alpha_Speed)))
            {
                eff.End(Id);
                return;
            }
        }
    }

    // スプライト更新
    public void Broom__Sweep__Refresh(int Id)
    {
        // The frame is redrawn only while step is in range, so the last drawn frame stays during
        // the fade. Alpha is pushed on every call so the fade from Update shows.
        if (eff.effects[Id]._sprite.step <= eff.effects[Id]._sprite.step_Max)
        {
            Sprite_Refresh(ref eff.effects[Id].sprite, eff.effects[Id].sprite_Name, eff.effects[Id]._sprite.step);
        }
        eff._Sprite_Alpha(Id, eff.effects[Id]._sprite.alpha);
    }


    // エフェクト : ホウキ : 星

    // 種類の設定
    private void Broom__Star__Init()
    {
        // One counter, starting at -1, is passed by ref through both Order calls, so small and
        // large are filled in this order. Before this runs, both are 0 and equal, and Broom__Star
        // would treat every star as small.
        int a = -1;
        Order(ref a, ref _broom__Star.type.small);
        Order(ref a, ref _broom__Star.type.large);
    }

    /// <summary>
    /// A random angle from 0 to 360 gives each star its own rotation. Small stars get one refresh
    /// here at their current sprite step and no later frame refresh, so they keep that frame and
    /// only fade. Large stars are animated by Update and Refresh. The color applied is whatever
    /// _sprite.color the slot already holds.
    /// </summary>
    public void Broom__Star(int Id)
    {
        eff.Set__Offset__Pivot_Position(Id);
        eff.Set__Pivot__Angle(Id, Random.Range(0f, 360f));
        eff.Set__Sprite__Name(Id, _broom__Star.sprite_Name);
        eff._Sprite_Size(Id, _broom__Star.sprite.size);
        eff._Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Step_Max(Id, _broom__Star.sprite.step_Max);
        eff.Set__Sprite__Time(Id, _broom__Star.sprite.interval);
        if (eff.effects[Id].type == _broom__Star.type.small)
        {
            eff._Sprite_Refresh(Id, eff.effects[Id]._sprite.step);
        }
        eff._Sprite_Color(Id, eff.effects[Id]._sprite.color);
    }

    // 更新
    public void Broom__Star__Update(int Id)
    {
        // Small stars fade by TiMe(0.5) per call and end when the fade reports done. Both paths
        // return before the large branch.
        if (eff.effects[Id].type == _broom__Star.type.small)
        {
            if (Term_Timer_Alpha_Down(ref eff.effects[Id]._sprite.alpha, MyExtension.TiMe(_broom__Star.sprite.alpha_Speed)))
            {
                eff.End(Id);
                return;
            }
            return;
        }
        else if (eff.effects[Id].type == _broom__Star.type.large)
        {
            // Large stars first step through frames while step <= step_Max (3). Because this is
            // if/else, fading starts only in a later call once step has passed 3, unlike
            // Broom__Sweep__Update.
            if (eff.effects[Id]._sprite.step <= eff.effects[Id]._sprite.step_Max)
            {
                Term_Timer_Step(ref eff.effects[Id]._sprite.step, ref eff.effects[Id]._sprite.timer,
                        eff.effects[Id]._sprite.time, true);
            }
            else
            {
                if (Term_Timer_Alpha_Down(ref eff.effects[Id]._sprite.alpha, MyExtension.TiMe(_broom__Star.sprite.alpha_Speed)))
                {
                    eff.End(Id);
                    return;
                }
            }
        }
    }

    // スプライト更新
    public void Broom__Star__Refresh(int Id)
    {
        // Only large stars change frame here. Small stars keep the frame set in Broom__Star.
        if (eff.effects[Id].type == _broom__Star.type.large)
        {
            if (eff.effects[Id]._sprite.step <= eff.effects[Id]._sprite.step_Max)
            {
                // The frame index sent to _Sprite_Refresh starts at 1 and changes only for steps
                // 1, 2 and 3. Steps 1 and 3 go through One, step 2 passes its own value through
                // Set, and any other in-range step, such as 0, is drawn with 1.
                int step = 1;
                if (eff.effects[Id]._sprite.step == 1 || eff.effects[Id]._sprite.step == 3)
                {
                    One(ref step);
                }
                else if (eff.effects[Id]._sprite.step == 2)
                {
                    Set(ref step, eff.effects[Id]._sprite.step);
                }
                eff._Sprite_Refresh(Id, step);
            }
        }
        // Unlike Broom__Sweep__Refresh, this is called without an alpha argument, and it runs for
        // both star types.
        eff._Sprite_Alpha(Id);
    }



    // エフェクト : じょうろ
    public void Watering(int Id)
    {
        eff.Set__Offset(Id, _watering.offset);
        // The pivot is (8.5, -2.5) with x mirrored by direction, for example (-8.5, -2.5) when
        // direction is -1. The effect starts at alpha 0.75 and cycles frames up to 3 at 0.05 each.
        eff.Set__Pivot__Position(Id, new Vector2(_watering.position.x * eff.effects[Id].direction, _watering.position.y));
        eff.Set__Pivot__Direction(Id);
        eff.Set__Sprite__Name(Id, _watering.sprite_Name);
        eff._Sprite_Size(Id, _watering.sprite.size);
        eff._Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Alpha(Id, _watering.sprite.alpha);
        eff.Set__Sprite__Step_Max(Id, _watering.sprite.step_Max);
        eff.Set__Sprite__Time(Id, _watering.sprite.interval);
    }

    // 更新
    public void Watering__Update(int Id)
    {
        // Frames loop between 1 and step_Max (3) for the whole life of the slot, so the stream
        // keeps animating while it fades.
        Term_Timer_Step_Loop(ref eff.effects[Id]._sprite.step, 1, eff.effects[Id]._sprite.step_Max,
                ref eff.effects[Id]._sprite.timer, eff.effects[Id]._sprite.time, true);


        // The fade starts only when the slot's step is 1, and in this class Watering__End is the
        // method that changes that step. The amount passed is the constant 0.75 times TiMe(4), not
        // the current alpha, so the rate stays fixed.
        if (eff.effects[Id].step == 1)
        {
            if (Term_Timer_Alpha_Down(ref eff.effects[Id]._sprite.alpha, _watering.sprite.alpha * MyExtension.TiMe(_watering.alpha_Speed)))
            {
                eff.End(Id);
                return;
            }
        }
    }

    // 終了時
    public void Watering__End(int Id)
    {
        // This touches only the effect step, so the looping frames keep running until the fade in
        // Watering__Update ends the slot.
        One(ref eff.effects[Id].step);
    }



    // エフェクト : ホイッスル : 吹く : 横
    public void Whistle__Side(int Id)
    {
        // Both whistle versions take the pivot from the slot offset, start at sprite step zero and
        // share time 0.05. Only the side version calls Set__Pivot__Direction.
        eff.Set__Offset__Pivot_Position(Id);
        eff.Set__Pivot__Direction(Id);
        eff.Set__Sprite__Name(Id, _whistle.side.sprite_Name);
        eff._Sprite_Size(Id, _whistle.side.sprite.size);
        eff._Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Step__Zero(Id);
        eff.Set__Time(Id, _whistle.time);
    }
    // エフェクト : ホイッスル : 吹く : 前
    public void Whistle__Front(int Id)
    {
        eff.Set__Offset__Pivot_Position(Id);
        eff.Set__Sprite__Name(Id, _whistle.front.sprite_Name);
        eff._Sprite_Size(Id, _whistle.front.sprite.size);
        eff._Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Step__Zero(Id);
        eff.Set__Time(Id, _whistle.time);
    }



    // エフェクト : 当たった : 閃光
    public void Hit_Spark_(Vector2 Position_World, Color _Color)
    {
        // Adds _hit_Spark.number (10) spark effects at the same world position. Only r, g and b
        // are passed, so the color's alpha is dropped. Every iteration passes identical arguments,
        // so any spread among the sparks has to come from the per-spark setup.
        for (int i = 0; i < _hit_Spark.number; i++)
        {
            eff.Set__Color(eff._id.hit.spark, Position_World, _Color.r, _Color.g, _Color.b);
        }
    }

    /// <summary>
    /// Each spark gets a random scale from 0.5 to 1. Its x and y speeds are each drawn between
    /// Opposite(50) and 50, and its effect time is 0.2.
    /// </summary>
    public void Hit_Spark(int Id)
    {
        eff.Set__Offset__Pivot_Position(Id);
        eff.Set__Pivot__Scale(Id, Random.Range(_hit_Spark.sprite.scale.min, _hit_Spark.sprite.scale.max));
        eff.Set__Sprite__Name(Id, _hit_Spark.sprite_Name);
        eff._Sprite_Size(Id, _hit_Spark.sprite.size);
        eff._Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Step__Zero(Id);
        eff.Set__Speed__X(Id, Random.Range(MyExtension.Opposite(_hit_Spark.speed_Offset), _hit_Spark.speed_Offset));
        eff.Set__Speed__Y(Id, Random.Range(MyExtension.Opposite(_hit_Spark.speed_Offset), _hit_Spark.speed_Offset));
        eff.Set__Time(Id, _hit_Spark.time);
    }

    // 更新
    public void Hit_Spark__Update(int Id)
    {
        // Position moves by the time-scaled speed on both axes on every call, during both the wait
        // and the fade.
        eff.Set__Position__Add(Id, MyExtension.TiMe(new Vector2(eff.effects[Id].speed.x, eff.effects[Id].speed.y)), true);

        // Step 0 is the timed wait of time (0.2), and step 1 is the fade. Term_Timer_Step on the
        // slot's step and timer is what moves the slot out of step 0.
        if (eff.effects[Id].step == 0)
        {
            Term_Timer_Step(ref eff.effects[Id].step, ref eff.effects[Id].timer, eff.effects[Id].time, true);
        }
        else if (eff.effects[Id].step == 1)
        {
            // The fade amount is the current alpha times TiMe(8), so it shrinks with what is left:
            // at alpha 1 it is TiMe(8), at alpha 0.5 it is half that.
            if (Term_Timer_Alpha_Down(ref eff.effects[Id]._sprite.alpha,
                        eff.effects[Id]._sprite.alpha * MyExtension.TiMe(_hit_Spark.alpha_Speed)))
            {
                eff.End(Id);
                return;
            }
        }
    }



    // エフェクト : ビームガン : 発射

    // 種類の設定
    private void Gun_Shoot__Init()
    {
        // Seven colors are ordered from red to white through one shared counter. Until this runs,
        // every type field is 0, so every shot would match red in Gun_Shoot.
        int a = -1;
        Order(ref a, ref _gun_Shoot.type.red);
        Order(ref a, ref _gun_Shoot.type.yellow);
        Order(ref a, ref _gun_Shoot.type.green);
        Order(ref a, ref _gun_Shoot.type.blue);
        Order(ref a, ref _gun_Shoot.type.purple);
        Order(ref a, ref _gun_Shoot.type.pink);
        Order(ref a, ref _gun_Shoot.type.white);
    }

    /// <summary>
    /// The pivot is (1.5, 0) with x mirrored by direction, and the offset is 1. The sprite color is
    /// the palette entry for the slot's type, and a type matching none of the seven leaves the
    /// color unchanged. The shot uses time 0.1 and starts at sprite step zero.
    /// </summary>
    public void Gun_Shoot(int Id)
    {
        eff.Set__Offset(Id, _gun_Shoot.offset);
        eff.Set__Pivot__Position(Id, new Vector2(_gun_Shoot.position.x * eff.effects[Id].direction, _gun_Shoot.position.y));
        eff.Set__Pivot__Direction(Id);
        eff.Set__Sprite__Name(Id, _gun_Shoot.sprite_Name);
        eff._Sprite_Size(Id, _gun_Shoot.sprite.size);
        eff._Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Step__Zero(Id);
        if (eff.effects[Id].type == _gun_Shoot.type.red) { eff.Set__Sprite__Color(Id, _Palette._red._2); }
        else if (eff.effects[Id].type == _gun_Shoot.type.yellow) { eff.Set__Sprite__Color(Id, _Palette.yellow); }
        else if (eff.effects[Id].type == _gun_Shoot.type.green) { eff.Set__Sprite__Color(Id, _Palette._green.light); }
        else if (eff.effects[Id].type == _gun_Shoot.type.blue) { eff.Set__Sprite__Color(Id, _Palette._blue.light); }
        else if (eff.effects[Id].type == _gun_Shoot.type.purple) { eff.Set__Sprite__Color(Id, _Palette._purple._light._1); }
        else if (eff.effects[Id].type == _gun_Shoot.type.pink) { eff.Set__Sprite__Color(Id, _Palette._pink.a._1); }
        else if (eff.effects[Id].type == _gun_Shoot.type.white) { eff.Set__Sprite__Color(Id, _Palette.white); }
        eff.Set__Time(Id, _gun_Shoot.time);
    }



    // エフェクト : しゃぼん玉
    private void Bubble__Init()
    {
        // Steps are ordered appear, standard, disappear, pop through one shared counter.
        // Bubble__Update moves between steps with step += 1, so these calls must stay in this
        // order.
        int a = -1;
        Order(ref a, ref _bubble.step.appear);
        Order(ref a, ref _bubble.step.standard);
        Order(ref a, ref _bubble.step.disappear);
        Order(ref a, ref _bubble.step.pop);
    }

    /// <summary>
    /// Builds a bubble from its effect_Id. The standard sprite name gets the suffix chosen by the
    /// color checks, and an id matching no color keeps the bare name. Alpha (0.6 to 0.9), lifetime
    /// (7 to 10), x speed (20 to 30 times direction), y speed (Opposite(10) to 10) and spin rate (0
    /// to 60 times Opposite(direction)) are all random. Size-1 ids go straight to the standard
    /// step, while sizes 2 and 3 keep the step already on the slot.
    /// </summary>
    public void Bubble(int Id)
    {
        // 位置の設定
        eff.Set__Offset__Pivot_Position(Id);
        // スプライトの設定 : 共通
        eff.Set__Sprite__Name(Id, _bubble.sprite_Name.standard);
        // ID
        int Id_2 = eff.effects[Id].effect_Id;
        // The checks run in this order and the first match picks the suffix.
        if (Term__Bubble__Yellow(Id_2)) { eff.Set__Sprite__Name__Add(Id, str_Yellow); }
        else if (Term__Bubble__Green(Id_2)) { eff.Set__Sprite__Name__Add(Id, str_Green); }
        else if (Term__Bubble__Blue(Id_2)) { eff.Set__Sprite__Name__Add(Id, str_Blue); }
        else if (Term__Bubble__Pink(Id_2)) { eff.Set__Sprite__Name__Add(Id, str_Pink); }
        else if (Term__Bubble__White(Id_2)) { eff.Set__Sprite__Name__Add(Id, str_White); }
        eff._Sprite_Size(Id, _bubble.sprite.size);
        eff._Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Alpha(Id, Random.Range(_bubble.alpha.min, _bubble.alpha.max));
        eff.Set__Time(Id, Random.Range(_bubble.time.min, _bubble.time.max));
        // スピード
        eff.Set__Speed__X(Id, Random.Range(_bubble.speed.x.min, _bubble.speed.x.max) * eff.effects[Id].direction);
        eff.Set__Speed__Y(Id, Random.Range(MyExtension.Opposite(_bubble.speed.y_Offset), _bubble.speed.y_Offset));
        // 回転
        eff.Set__Sprite__Rotate(Id, Random.Range(_bubble.angle.speed.min, _bubble.angle.speed.max) * MyExtension.Opposite(eff.effects[Id].direction));
        // 初期化
        if (Term__Bubble__Size__1(Id_2))
        {
            eff.Set__Step(Id, _bubble.step.standard);
        }
    }

    /// <summary>
    /// Switches a bubble to its pop animation. The pop sprite name gets _1, _2 or _3 by size, or
    /// nothing if the id matches no size. Frame 1, full alpha, step pop and a zeroed timer make
    /// Bubble__Update play the pop frames from the start. Because it overwrites step, it can be
    /// called from any step.
    /// </summary>
    public void Bubble__Pop(int Id)
    {
        eff.Set__Sprite__Name(Id, _bubble.sprite_Name.pop);
        // ID
        int Id_2 = eff.effects[Id].effect_Id;
        if (Term__Bubble__Size__1(Id_2)) { eff.Set__Sprite__Name__Add(Id, "_1"); }
        else if (Term__Bubble__Size__2(Id_2)) { eff.Set__Sprite__Name__Add(Id, "_2"); }
        else if (Term__Bubble__Size__3(Id_2)) { eff.Set__Sprite__Name__Add(Id, "_3"); }

        eff.Set__Sprite__Step(Id, 1);
        eff.Set__Sprite__Alpha(Id, 1);
        eff.Set__Step(Id, _bubble.step.pop);
        eff.Set__Timer__Zero(Id);
    }

    /// <summary>
    /// Movement and spin apply on every call, then one branch runs for the current step. Appear and
    /// pop advance the frame on the slot timer every 0.05, while standard uses the same timer for
    /// the lifetime.
    /// </summary>
    public void Bubble__Update(int Id)
    {
        // スピード
        eff.Set__Position__Add(Id, MyExtension.TiMe(new Vector2(eff.effects[Id].speed.x, eff.effects[Id].speed.y)), true);
        // 回転
        eff.effects[Id]._sprite.angle += MyExtension.TiMe(eff.effects[Id]._sprite.rotate);


        // 出現時
        if (eff.effects[Id].step == _bubble.step.appear)
        {
            // Size limits are checked only when a frame change is reported: size 2 stops growing
            // at frame 2 and size 3 at frame 3. Size 1 has no branch here because Bubble starts it
            // in standard.
            if (Term_Timer_Step(ref eff.effects[Id]._sprite.step, ref eff.effects[Id].timer, _bubble.sprite.interval, true))
            {
                // ID
                int Id_2 = eff.effects[Id].effect_Id;
                if (Term__Bubble__Size__2(Id_2))
                {
                    if (eff.effects[Id]._sprite.step >= _bubble.sprite.step_Max.size_2)
                    {
                        // The >= test means a frame already past the limit still moves the bubble
                        // on by one step number, so it cannot stay stuck in appear.
                        eff.effects[Id].step += 1;
                    }
                }
                else if (Term__Bubble__Size__3(Id_2))
                {
                    if (eff.effects[Id]._sprite.step >= _bubble.sprite.step_Max.size_3)
                    {
                        eff.effects[Id].step += 1;
                    }
                }
            }
        }
        // 通常時
        else if (eff.effects[Id].step == _bubble.step.standard)
        {
            // Standard lasts the random lifetime set in Bubble. Term_Timer_Step then moves the
            // slot's step on, into the fade.
            Term_Timer_Step(ref eff.effects[Id].step, ref eff.effects[Id].timer, eff.effects[Id].time, true);
        }
        // 消える時
        else if (eff.effects[Id].step == _bubble.step.disappear)
        {
            // Fades by a fixed TiMe(1) per call, unlike the spark and watering fades, whose
            // amounts are scaled by an alpha.
            if (Term_Timer_Alpha_Down(ref eff.effects[Id]._sprite.alpha, MyExtension.TiMe(_bubble.alpha.speed)))
            {
                eff.End(Id);
                return;
            }
        }
        // 消す時
        else if (eff.effects[Id].step == _bubble.step.pop)
        {
            if (Term_Timer_Step(ref eff.effects[Id]._sprite.step, ref eff.effects[Id].timer, _bubble.sprite.interval, true))
            {
                // Pop begins at frame 1 from Bubble__Pop. With step_Max.pop 2, the slot ends on
                // the frame change that leaves step above 2.
                if (eff.effects[Id]._sprite.step > _bubble.sprite.step_Max.pop)
                {
                    eff.End(Id);
                    return;
                }
            }
        }
    }


    // 判定
    public bool Term__Bubble(int Id)
    {
        // True for any of the 15 bubble ids, which are five colors in three sizes.
        if (Term__Bubble__Yellow(Id) || Term__Bubble__Green(Id) || Term__Bubble__Blue(Id) || Term__Bubble__Pink(Id) || Term__Bubble__White(Id)) { return true; }
        return false;
    }
    public bool Term__Bubble__Size__1(int Id)
    {
        // Each size check compares against the five colors of that size. Bubble, Bubble__Pop and
        // Bubble__Update use these checks to pick the start step, the pop suffix and the grow
        // limit.
        if (Id == eff._id.bubble.size_1.yellow || Id == eff._id.bubble.size_1.green || Id == eff._id.bubble.size_1.blue || Id == eff._id.bubble.size_1.pink || Id == eff._id.bubble.size_1.white) { return true; }
        return false;
    }
    public bool Term__Bubble__Size__2(int Id)
    {
        if (Id == eff._id.bubble.size_2.yellow || Id == eff._id.bubble.size_2.green || Id == eff._id.bubble.size_2.blue || Id == eff._id.bubble.size_2.pink || Id == eff._id.bubble.size_2.white) { return true; }
        return false;
    }
    public bool Term__Bubble__Size__3(int Id)
    {
        if (Id == eff._id.bubble.size_3.yellow || Id == eff._id.bubble.size_3.green || Id == eff._id.bubble.size_3.blue || Id == eff._id.bubble.size_3.pink || Id == eff._id.bubble.size_3.white) { return true; }
        return false;
    }
    private bool Term__Bubble__Yellow(int Id)
    {
        // Each color check covers that color in all three sizes. Bubble uses these checks to pick
        // the sprite-name suffix.
        if (Id == eff._id.bubble.size_1.yellow || Id == eff._id.bubble.size_2.yellow || Id == eff._id.bubble.size_3.yellow) { return true; }
        return false;
    }
    private bool Term__Bubble__Green(int Id)
    {
        if (Id == eff._id.bubble.size_1.green || Id == eff._id.bubble.size_2.green || Id == eff._id.bubble.size_3.green) { return true; }
        return false;
    }
    private bool Term__Bubble__Blue(int Id)
    {
        if (Id == eff._id.bubble.size_1.blue || Id == eff._id.bubble.size_2.blue || Id == eff._id.bubble.size_3.blue) { return true; }
        return false;
    }
    private bool Term__Bubble__Pink(int Id)
    {
        if (Id == eff._id.bubble.size_1.pink || Id == eff._id.bubble.size_2.pink || Id == eff._id.bubble.size_3.pink) { return true; }
        return false;
    }
    private bool Term__Bubble__White(int Id)
    {
        if (Id == eff._id.bubble.size_1.white || Id == eff._id.bubble.size_2.white || Id == eff._id.bubble.size_3.white) { return true; }
        return false;
    }



    // --------------- //
    // 設定

    // くしゃみ
    public class _Sneeze
    {
        public readonly float time = 0.1f;
        public Side
        side = new Side();
        public Front
        front = new Front();

        public class Side
        {
            /// <summary>
            /// The x value is mirrored by direction in Sneeze__Side.
            /// </summary>
            public readonly Vector2 position = new Vector2(1.5f, 0f);
            public Sprite
            sprite = new Sprite();
            public readonly string sprite_Name = "Effect_Sneeze_Side";

            public class Sprite
            {
                public readonly Vector2 size = new Vector2(3f, 7f);
            }
        }

        public class Front
        {
            public readonly Vector2 position = Vector2.zero;
            public Sprite
            sprite = new Sprite();
            public readonly string sprite_Name = "Effect_Sneeze_Front";

            public class Sprite
            {
                public readonly Vector2 size = new Vector2(8f, 2f);
            }
        }
    }

    // ホウキ : はく
    public class _Broom__Sweep
    {
        /// <summary>
        /// The sign of the speed comes from direction in Broom__Sweep__Update. The fade at
        /// alpha_Speed starts once the step reaches step_Max.
        /// </summary>
        public readonly float speed = 5f;
        public Sprite
        sprite = new Sprite();
        public readonly string sprite_Name = "Effect_Broom_Sweep";

        public class Sprite
        {
            public readonly int size = 6;
            public readonly int step_Max = 4;
            public readonly float interval = 0.1f;
            public readonly float alpha_Speed = 2f;
        }
    }

    // ホウキ : 星
    public class _Broom__Star
    {
        public Type
        type = new Type();
        public Sprite
        sprite = new Sprite();
        public readonly string sprite_Name = "Effect_Broom_Star";

        public class Type
        {
            /// <summary>
            /// Assigned by Broom__Star__Init and compared against the slot's type.
            /// </summary>
            public int small;
            public int large;
        }

        public class Sprite
        {
            public readonly int size = 4;
            public readonly int step_Max = 3;
            public readonly float interval = 0.1f;
            public readonly float alpha_Speed = 0.5f;
        }
    }

    // じょうろ
    public class _Watering
    {
        public readonly int offset = 1;
        public readonly Vector2 position = new Vector2(8.5f, -2.5f);
        public Sprite
        sprite = new Sprite();
        public readonly string sprite_Name = "Effect_Watering";
        public readonly float alpha_Speed = 4f;

        public class Sprite
        {
            public readonly Vector2 size = new Vector2(18f, 10f);
            public readonly int step_Max = 3;
            public readonly float interval = 0.05f;
            /// <summary>
            /// The starting alpha. Watering__Update also multiplies the fade amount by this
            /// constant.
            /// </summary>
            public readonly float alpha = 0.75f;
        }
    }

    // ホイッスル
    public class _Whistle
    {
        public readonly float time = 0.05f;
        public Side
        side = new Side();
        public Front
        front = new Front();

        public class Side
        {
            public Sprite
            sprite = new Sprite();
            public readonly string sprite_Name = "Effect_Whistle_Side";

            public class Sprite
            {
                public readonly Vector2 size = new Vector2(3f, 4f);
            }
        }

        public class Front
        {
            public Sprite
            sprite = new Sprite();
            public readonly string sprite_Name = "Effect_Whistle_Front";

            public class Sprite
            {
                public readonly Vector2 size = new Vector2(6f, 2f);
            }
        }
    }

    // 当たった : 閃光
    public class _Hit_Spark
    {
        /// <summary>
        /// The number of sparks added per Hit_Spark_ call.
        /// </summary>
        public readonly int number = 10;
        public readonly float alpha_Speed = 8f;
        public readonly float time = 0.2f;
        /// <summary>
        /// Both speed axes are drawn between Opposite of this value and the value itself.
        /// </summary>
        public readonly float speed_Offset = 50f;
        public Sprite
        sprite = new Sprite();
        public readonly string sprite_Name = "Plane";

        public class Sprite
        {
            public readonly int size = 2;
            public Scale
            scale = new Scale();

            public class Scale
            {
                /// <summary>
                /// The range for the random scale passed to Set__Pivot__Scale for each spark.
                /// </summary>
                public readonly float min = 0.5f;
                public readonly float max = 1f;
            }
        }
    }

    // ビームガン : 発射
    public class _Gun_Shoot
    {
        public Type
        type = new Type();
        public readonly int offset = 1;
        public readonly Vector2 position = new Vector2(1.5f, 0f);
        public readonly float time = 0.1f;
        public Sprite
        sprite = new Sprite();
        public readonly string sprite_Name = "Effect_Gun_Shoot";

        public class Type
        {
            /// <summary>
            /// Filled by Gun_Shoot__Init and compared in Gun_Shoot to choose a palette color.
            /// </summary>
            public int red;
            public int yellow;
            public int green;
            public int blue;
            public int purple;
            public int pink;
            public int white;
        }

        public class Sprite
        {
            public readonly Vector2 size = new Vector2(3f, 7f);
        }
    }

    // しゃぼん玉
    public class _Bubble
    {
        public Sprite
        sprite = new Sprite();
        public Sprite_Name
        sprite_Name = new Sprite_Name();
        public Step
        step = new Step();
        public Time
        time = new Time();
        public Alpha
        alpha = new Alpha();
        public Speed
        speed = new Speed();
        public Angle
        angle = new Angle();
        public Physics_Range
        physics_Range = new Physics_Range();

        public class Sprite
        {
            public readonly int size = 9;
            public Step_Max
            step_Max = new Step_Max();
            /// <summary>
            /// The frame interval for both the grow and pop animations in Bubble__Update.
            /// </summary>
            public readonly float interval = 0.05f;

            public class Step_Max
            {
                /// <summary>
                /// The last grow frame for sizes 2 and 3, and the last pop frame. Size 1 has no
                /// grow limit because it starts in standard.
                /// </summary>
                public readonly int size_2 = 2;
                public readonly int size_3 = 3;
                public readonly int pop = 2;
            }
        }

        public class Sprite_Name
        {
            public readonly string standard = "Effect_Bubble";
            public readonly string pop = "Effect_Bubble_Pop";
        }

        public class Step
        {
            /// <summary>
            /// Filled in this order by Bubble__Init. Bubble__Update moves through these values with
            /// step += 1.
            /// </summary>
            public int appear;
            public int standard;
            public int disappear;
            public int pop;
        }

        public class Time
        {
            /// <summary>
            /// The range for the random lifetime spent in the standard step.
            /// </summary>
            public readonly float min = 7f;
            public readonly float max = 10f;
        }

        public class Alpha
        {
            public readonly float min = 0.6f;
            public readonly float max = 0.9f;
            /// <summary>
            /// The fixed fade rate, scaled by TiMe, used in the disappear step.
            /// </summary>
            public readonly float speed = 1f;
        }

        public class Speed
        {
            public X
            x = new X();
            /// <summary>
            /// The y speed is drawn between Opposite of this value and the value itself.
            /// </summary>
            public readonly float y_Offset = 10f;

            public class X
            {
                public readonly float min = 20f;
                public readonly float max = 30f;
            }
        }

        public class Angle
        {
            public Speed
            speed = new Speed();

            public class Speed
            {
                /// <summary>
                /// The range for the spin rate, which Bubble multiplies by Opposite(direction).
                /// </summary>
                public readonly float min = 0f;
                public readonly float max = 60f;
            }
        }

        public class Physics_Range
        {
            public readonly float size_1 = 17f;
            public readonly float size_2 = 18f;
            public readonly float size_3 = 19f;
        }
    }
}
