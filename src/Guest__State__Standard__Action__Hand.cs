/// <summary>
/// Runs a guest's standard-pose hand actions: generic action, up, carry, eating, kiss, air kiss,
/// clapping, slap, rock-paper-scissors and fart. Each public entry method switches the guest to a
/// state id taken from mag.character.state._id. Where an effect, interaction or sound belongs to
/// that phase, the entry method passes an effect position to the shared common helper or plays a
/// sound. The __Update methods read timers and steps stored on guest (guest._sprite, guest.__state
/// and its _fart.shake data), advance them when a timer fires, and swap the sprite image or shift
/// the image pivot. Which phase runs next (Ready, Action, End, Combo) is decided by the callers,
/// not here.
/// </summary>
public class Guest__State__Standard__Action__Hand :
    MyBehaviour
{
    public Manager mag;
    public Guest__Main guest;
    public Guest__State state;
    public Guest__Sprite sprite;
    public Guest__State__Common common;
    public Guest__State__Standard__Action__Hand__Hand_In_Hand hand_In_Hand;

    // アクション
    public void Action__Standard()
    {
        state.Set__Action__Speed_Zero(mag.character.state._id.action.standard);
        // Action__Up follows the same two steps and differs only in the state id and the toggle
        // position passed to common.
        common.Action__Interact(mag.character.state.standard.action._action.position.toggle.standard);
    }

    // 運ぶ
    public void Action__Carry()
    {
        state._Set(mag.character.state._id.action.carry);
        // The objects are drawn behind the body, at the objects_Backs depth of the player image
        // entry selected by the guest's own depth_Id.
        sprite.Objects_Position_Depth(mag.character.part.objects.position.action_Carry, _Sprite.depth.player_Images[guest._sprite.depth_Id].objects_Backs);
    }

    // アクション
    public void Action__Up()
    {
        state.Set__Action__Speed_Zero(mag.character.state._id.action.up);
        common.Action__Interact(mag.character.state.standard.action._action.position.toggle.up);
    }

    // 食べる -> 用意
    public void Eat__Tile__Ready()
    {
        // Ready phases here only enter the state and stop movement; the effect is left to the
        // matching Action method.
        state.Set__Speed_Zero(mag.character.state._id.eat.ready);
    }

    // 食べる -> 食べる
    public void Eat__Tile__Action()
    {
        common.Eat__Tile__Action(mag.character.state._id.eat.action, mag.character.state.standard.action._eat.effect.position);
    }

    // キス -> 用意
    public void Kiss__Ready()
    {
        state.Set__Speed_Zero(mag.character.state._id.kiss.ready);
    }

    // キス -> アクション
    public void Kiss__Action()
    {
        common.Kiss__Action(mag.character.state._id.kiss.action, mag.character.state.standard.action._kiss.effect.position);
    }

    // キス -> 終了
    public void Kiss__End()
    {
        common.Kiss__End(mag.character.state._id.kiss.end);
    }

    // キス -> コンボ
    public void Kiss__Combo()
    {
        // Combo goes through the same common.Kiss__End call as a normal end, so only the resulting
        // state id tells the two apart.
        common.Kiss__End(mag.character.state._id.kiss.combo);
    }


    // エアキス -> 用意
    public void Air_Kiss__Ready()
    {
        state.Set__Speed_Zero(mag.character.state._id.air_Kiss.ready);
    }

    // エアキス -> アクション
    public void Air_Kiss__Action()
    {
        common.Air_Kiss__Action(mag.character.state._id.air_Kiss.action, mag.character.state.standard.action._air_Kiss.effect.position);
    }

    // エアキス -> 終了
    public void Air_Kiss__End()
    {
        // Unlike the kiss, ending or combining an air kiss only sets the state and passes nothing
        // through common.
        state._Set(mag.character.state._id.air_Kiss.end);
    }

    // エアキス -> コンボ
    public void Air_Kiss__Combo()
    {
        state._Set(mag.character.state._id.air_Kiss.combo);
    }


    // 拍手 -> アクション
    public void Clapping__Action()
    {
        common.Clapping__Action(mag.character.state._id.clapping.action);
    }

    // 拍手 -> アクション -> 更新
    public void Clapping__Action__Update()
    {
        // The body image is replaced only when common reports the clapping term as met, so other
        // updates leave the current image in place.
        if (common.Term__Clapping__Action__Update(mag.character.state.standard.action._clapping.effect.position.standard))
        {
            // The clapping frame is chosen from the guest's body dressing and the current sprite
            // step, so each outfit gets its own frames.
            sprite.Image_Set(mag.character.image.step.Clapping(guest.dressing_Id[_Dressing._type.body], guest._sprite.step));
        }
    }

    // 拍手 -> 終了
    public void Clapping__End()
    {
        common.Clapping__End(mag.character.state._id.clapping.end);
    }

    // スラップ -> 用意 -> 右
    public void Slap__1__Ready()
    {
        state._Set(mag.character.state._id.slap._1.ready);
    }

    // スラップ -> 用意 -> 左
    public void Slap__2__Ready()
    {
        state._Set(mag.character.state._id.slap._2.ready);
    }

    /// <summary>
    /// Both slap directions share this body; only the state id differs, and the same slap interact
    /// position is used for either hand.
    /// </summary>
    void Slap__Action_(int State)
    {
        // 待機状態に入る（画像が重い）
        state._Set(State, 0, mag.character.state.standard.action._action.sprite.time);
        // エフェクト
        common.Action__Effect(mag.character.state.standard.action._slap.interact.position);
    }

    // スラップ -> アクション -> 右
    public void Slap__1__Action()
    {
        // Right and left slaps use separate state ids so Slap__Action__Update can tell which
        // hand's image set to use.
        Slap__Action_(mag.character.state._id.slap._1.action);
    }

    // スラップ -> アクション -> 左
    public void Slap__2__Action()
    {
        Slap__Action_(mag.character.state._id.slap._2.action);
    }

    // スラップ -> アクション -> 更新
    public void Slap__Action__Update()
    {
        // The second image is set only once, while the step is 0 and its timer expires. After the
        // timer advances the step, this branch no longer fires.
        if (guest._sprite.step == 0 && Term_Timer_Step(ref guest._sprite.step, ref guest._sprite.timer, guest._sprite.time))
        {
            // 共通
            int a = 1;
            // 右
            if (guest.state == mag.character.state._id.slap._1.action)
            {
                // スプライト変更（右手）
                sprite.Image_Set(_Image.state.slap._1.action[a]);
            }
            // 左
            else
            {
                // スプライト変更（左手）
                sprite.Image_Set(_Image.state.slap._2.action[a]);
            }
        }
    }

    // スラップ -> 終了 -> 右
    public void Slap__1__End()
    {
        state._Set(mag.character.state._id.slap._1.end);
    }

    // スラップ -> 終了 -> 左
    public void Slap__2__End()
    {
        state._Set(mag.character.state._id.slap._2.end);
    }


    // グー・チョキ・パー -> じゃんけんのスプライト
    void Rock_Paper_Scissors__Ready__Sprite_Refresh()
    {
        // The ready pose is rebuilt into guest.image from the rock-paper-scissors step, the
        // dressing ids and the depth id, so every change of step must be followed by this call.
        mag.character.state.standard.action.Rock_Paper_Scissors__Ready_Sprite(ref guest.image, guest.__state.step, guest.dressing_Id, guest._sprite.depth_Id);
    }

    // グー・チョキ・パー -> 用意 -> 静止
    public void Rock_Paper_Scissors__Ready__Static(int State_Prev)
    {
        // 速度
        state.Set__Speed_Zero(mag.character.state._id.rock_Paper_Scissors.ready._static);
        // ステップ
        common.Rock_Paper_Scissors__Ready__Step(State_Prev, mag.character.state._id.rock_Paper_Scissors.ready.animation);
        // スプライト
        Rock_Paper_Scissors__Ready__Sprite_Refresh();
    }

    // グー・チョキ・パー -> 用意 -> アニメーション
    public void Rock_Paper_Scissors__Ready__Animation()
    {
        // リセット
        state._Set(mag.character.state._id.rock_Paper_Scissors.ready.animation, 0, 0);
        // 切り替え
        Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
    }

    // グー・チョキ・パー -> 用意 -> アニメーション -> 最新情報に更新
    public void Rock_Paper_Scissors__Ready__Animation__Update()
    {
        // Each time the ready_Animation timer fires, the step is advanced and the pose redrawn,
        // giving the ready loop.
        if (Term_Timer(ref guest._sprite.timer, mag.character.state.standard.action._rock_Paper_Scissors._time.ready_Animation))
        {
            // 切り替え
            Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
        }
    }

    // グー・チョキ・パー -> 用意 -> アニメーション -> 加算＆描写更新
    void Rock_Paper_Scissors__Ready__Animation__Add_Refresh()
    {
        // 加算
        Add_Loop(ref guest.__state.step, 0, 1, 1, 1);
        // スプライト
        Rock_Paper_Scissors__Ready__Sprite_Refresh();
    }


    // グー・チョキ・パー -> グー
    public void Rock_Paper_Scissors__Rock()
    {
        Rock_Paper_Scissors__Action(mag.character.state._id.rock_Paper_Scissors.rock);
    }

    // グー・チョキ・パー -> パー
    public void Rock_Paper_Scissors__Paper()
    {
        Rock_Paper_Scissors__Action(mag.character.state._id.rock_Paper_Scissors.paper);
    }

    // グー・チョキ・パー -> チョキ
    public void Rock_Paper_Scissors__Scissors()
    {
        Rock_Paper_Scissors__Action(mag.character.state._id.rock_Paper_Scissors.scissors);
    }


    // グー・チョキ・パー -> 全種共通
    void Rock_Paper_Scissors__Action(int State)
    {
        // Rock, paper and scissors share this path; only the state id differs, and the effect
        // always uses the standing position.
        state._Set(State);
        common.Rock_Paper_Scissors__Effect(mag.character.state.standard.action._rock_Paper_Scissors.effect.position.stand);
    }

    // おなら -> 用意
    public void Fart__Ready()
    {
        // The state is entered with both extra arguments at zero, and the step is then set to
        // charge so Fart__Ready__Update starts in the charge branch.
        state.Set__Speed_Zero(mag.character.state._id.fart.ready, 0, 0);
        Set(ref guest.__state.step, mag.character.state.standard.action._fart._step.charge);
    }

    // おなら -> 用意 -> 更新
    public void Fart__Ready__Update()
    {
        // チャージ
        if (guest.__state.step == mag.character.state.standard.action._fart._step.charge)
        {
            // 見た目のみ開始
            if (Term_Timer(ref guest._sprite.timer, mag.character.state.standard.action._fart._time.charge))
            {
                // 開始
                Fart__Ready__Shake__Start();
                // 以下に進行
                Fart__Ready__Shake();
            }
        }
        // くねくね
        else if (guest.__state.step == mag.character.state.standard.action._fart._step.shake)
        {
            // 時間経過
            if (Term_Timer(ref guest.__state._fart.shake.timer, mag.character.state.standard.action._fart.shake.time))
            {
                // While in the shake step, every expiry of the shake timer flips the pivot to the
                // other side.
                Fart__Ready__Shake();
            }
        }
    }

    // くねくね -> 開始
    void Fart__Ready__Shake__Start()
    {
        // The step is switched first so that later updates take the shake branch instead of the
        // charge branch.
        Set(ref guest.__state.step, mag.character.state.standard.action._fart._step.shake);
        // The shake step starts at one and the shake timer at zero, before Fart__Ready__Update
        // calls Fart__Ready__Shake in the same update.
        One(ref guest.__state._fart.shake.step);
        Zero(ref guest.__state._fart.shake.timer);
    }

    // くねくね
    void Fart__Ready__Shake()
    {
        // 加算
        Add_Loop(ref guest.__state._fart.shake.step, 0, 1, 1, 1);
        // オフセット設定
        if (guest.__state._fart.shake.step == 0)
        {
            // The pivot X is set to a fixed value rather than moved by an amount, so repeated
            // shakes swing between two positions and never drift.
            PosSetX(guest.image_Pivot, mag.character.state.standard.action._fart.shake.position_Offset.Opposite());
        }
        // 元に戻す
        else
        {
            // Any shake step other than zero puts the pivot at the plain offset.
            PosSetX(guest.image_Pivot, mag.character.state.standard.action._fart.shake.position_Offset);
        }
    }

    // おなら -> アクション
    public void Fart__Action()
    {
        // The sound plays once when the action state is entered; the ready phase plays no sound.
        state.Set__Speed_Zero(mag.character.state._id.fart.action);
        // SE再生
        guest.sound.Play(_Sound._id.se.fart);
    }
}
