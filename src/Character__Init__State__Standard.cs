/*
 * Fills in the pose data for a long, fixed list of character states. Init calls one builder per
 * state id, or per family of ids, and each builder does two things. First it gives init an image
 * and a head pose, and sometimes a body, hat or face preset. Then it hands face and handheld
 * fields of the matching chr._states entry to Set. Builders that take the state id, and sometimes
 * an image id, as parameters let one routine serve several related ids. Shy variants run their
 * base builder for the shy id and then add a shy face. The action companion supplies blow-bubble
 * head poses while states are built, and its own Init runs last.
 */
using UnityEngine;
/// <summary>
/// All four public references must be assigned before Init runs, because every builder dereferences
/// chr, state or init. If one is null, Init stops partway with a NullReferenceException. The states
/// built before that point stay configured and the later ones are never touched.
/// </summary>
public class Character__Init__State__Standard : MyBehaviour
{

    /// <summary>
    /// Holds _states, the per-state table that every Set and False call here reaches by reference.
    /// Each State id used in this class must index an existing entry of it.
    /// </summary>
    public Character__Manager chr;
    /// <summary>
    /// Supplies the state ids under _id, the handheld depth and pivot choices under _handheld, and
    /// the hair and hat values that Slide passes on.
    /// </summary>
    public Character__State state;
    /// <summary>
    /// Shared helpers that apply an image, a head, body or hat pose, or a face preset to a given
    /// state id. Almost every builder starts with init.Image followed by one head call.
    /// </summary>
    public Character__Init__State init;
    /// <summary>
    /// Companion for action states. Init calls its Init at the very end, but the climb and jump
    /// bubble builders already call its blow-bubble head helpers earlier in the same run.
    /// </summary>
    public Character__Init__State__Standard__Action action;
    
    /// <summary>
    /// Builds the states in a fixed order. Inside a shy variant the order matters: the base builder
    /// runs first for the shy id and Face__Shy comes after it, so the shy face is the last thing
    /// written for that id. Adding a state means adding a call here and, when no existing builder
    /// fits, a new builder below.
    /// </summary>
    public void Init()
    {
        // Idle
        Idle__Standard(state._id.idle.standard);
        Idle__Standard__Shy();
        Idle__Carry(state._id.idle.carry);
        Idle__Carry__Shy();
        
        // Stun
        Stun_1(state._id.stun.standard._1);
        Stun_2(state._id.stun.standard._2);
        Stun_1(state._id.stun.carry._1);
        Stun_2(state._id.stun.carry._2);
          
        // Slap Bear
        Slap_Bear__1__1();
        Slap_Bear__1__2();
        Slap_Bear__2__1();
        Slap_Bear__2__2();
        
        // Pick
        Pick(state._id.pick.handheld.up);
        Pick(state._id.pick.handheld.down);
        Pick(state._id.pick.handheld.change);
        Pick(state._id.pick.objects.up);
        Pick(state._id.pick.objects.down);

        // Squat
        Squat__Standard();
        Squat__Standard__Shy();
        Squat__Action();
        Squat__Fart__Ready();
        Squat__Fart__Action();
        // Runs before the three hand shapes and configures only the ready._static id, once for
        // each ready image.
        Squat__Rock_Paper_Scissors__Ready();
        // Each hand shape passes its own image to the shared builder, which also disables the
        // handheld for that state.
        Squat__Rock_Paper_Scissors(state._id.squat.rock_Paper_Scissors.rock, _Image.state.squat.rock_Paper_Scissors.rock);
        Squat__Rock_Paper_Scissors(state._id.squat.rock_Paper_Scissors.paper, _Image.state.squat.rock_Paper_Scissors.paper);
        Squat__Rock_Paper_Scissors(state._id.squat.rock_Paper_Scissors.scissors, _Image.state.squat.rock_Paper_Scissors.scissors);
        Squat__Give__Ready();
        Squat__Give__Action();
        Squat__Sneeze__Ready();
        // The sneeze action and all six end ids share one builder, so they get identical face and
        // handheld settings and differ only by the image passed in. The standard end is paired
        // with the middle end image.
        Squat__Sneeze__End(state._id.squat.sneeze.action, _Image.state.squat.sneeze.action);
        Squat__Sneeze__End(state._id.squat.sneeze.end.standard, _Image.state.squat.sneeze.end.middle);
        Squat__Sneeze__End(state._id.squat.sneeze.end.middle, _Image.state.squat.sneeze.end.middle);
        Squat__Sneeze__End(state._id.squat.sneeze.end.left, _Image.state.squat.sneeze.end.left);
        Squat__Sneeze__End(state._id.squat.sneeze.end.right, _Image.state.squat.sneeze.end.right);
        Squat__Sneeze__End(state._id.squat.sneeze.end.up, _Image.state.squat.sneeze.end.up);
        Squat__Sneeze__End(state._id.squat.sneeze.end.down, _Image.state.squat.sneeze.end.down);

        // Look Up
        Look_Up__Standard(state._id.look_Up.standard);
        Look_Up__Standard__Shy();
        Look_Up__Carry(state._id.look_Up.carry);
        Look_Up__Carry__Shy();
        Look_Up__Throw_Charge();
        
        // Down
        Down();

        // Run
        Run__Standard(state._id.run.standard, _Image.state.run.standard[0]);
        Run__Standard(state._id.run.carry, _Image.state.run.carry[0]);
        Run__Standard(state._id.run.throw_Charge, _Image.state.run.throw_Charge[0]);
        // The action and end of the running bubble blow both pass the first blow-bubble run frame,
        // so only the state id tells them apart.
        Run__Blow_Bubble(state._id.run.blow_Bubble.action, _Image.state.run.blow_Bubble[0]);
        Run__Blow_Bubble(state._id.run.blow_Bubble.end, _Image.state.run.blow_Bubble[0]);
        
        // Dash
        Dash(state._id.dash.standard);
        Dash__Carry(state._id.dash.carry);
        Dash(state._id.dash.slash);
        // Shoot and end each pass frame 0 of their own dash gun array to the same builder.
        Dash__Gun_Shoot(state._id.dash.gun_Shoot.shoot, _Image.state.dash.gun_Shoot.shoot[0]);
        Dash__Gun_Shoot(state._id.dash.gun_Shoot.end, _Image.state.dash.gun_Shoot.end[0]);
        Dash(state._id.dash_Slide.standard);
        Dash__Carry(state._id.dash_Slide.carry);

        // Brake
        Brake__Standard();
        Brake__Carry();
        Brake__Slash();
        Brake__Gun_Shoot();

        // Slide
        Slide();

        // Stair
        Stair__Up(state._id.stair.up.idle,  _Image.state.walk.back.standard[0]);
        Stair__Up(state._id.stair.up.walk,  _Image.state.walk.back.standard[0]);
        Stair__Up(state._id.stair.up.run,   _Image.state.walk.back.standard[0]);
        Stair__Down(state._id.stair.down.idle,  _Image.state.walk.front.standard[2]);
        Stair__Down(state._id.stair.down.walk,  _Image.state.walk.front.standard[0]);
        Stair__Down(state._id.stair.down.run,   _Image.state.walk.front.standard[0]);

        // Climb
        Climb__Standard(state._id.climb.idle);
        Climb__Standard(state._id.climb.move.standard);
        Climb__Standard(state._id.climb.move.fast);
        Climb__Action();
        Climb__Blow_Bubble__Ready();
        // The idle and move bubble builders are each called twice, once for the action id and once
        // for the end id.
        Climb__Blow_Bubble__Idle__Action(state._id.climb.blow_Bubble.idle.action);
        Climb__Blow_Bubble__Idle__Action(state._id.climb.blow_Bubble.idle.end);
        Climb__Blow_Bubble__Move__Action(state._id.climb.blow_Bubble.move.action);
        Climb__Blow_Bubble__Move__Action(state._id.climb.blow_Bubble.move.end);
        Climb__Slash(state._id.climb.slash.action, _Image.state.climb.slash.action);
        Climb__Slash(state._id.climb.slash.end, _Image.state.climb.slash.end);
        Climb__Gun_Shoot(state._id.climb.gun_Shoot.shoot, _Image.state.climb.gun_Shoot.shoot);
        Climb__Gun_Shoot(state._id.climb.gun_Shoot.end, _Image.state.climb.gun_Shoot.end);

        // Jump
        Jump__Standard(state._id.jump.standard, _Image.state.jump.standard);
        Jump__Standard(state._id.jump.carry, _Image.state.jump.carry);
        Jump__Standard(state._id.jump.throw_Charge, _Image.state.jump.throw_Charge);
        Jump__Action();
        Jump__Blow_Bubble(state._id.jump.blow_Bubble.action);
        Jump__Blow_Bubble(state._id.jump.blow_Bubble.end);
        Jump__Slash(state._id.jump.slash.action, _Image.state.jump.slash.action);
        Jump__Slash(state._id.jump.slash.end, _Image.state.jump.slash.end);
        Jump__Gun_Shoot(state._id.jump.gun_Shoot.shoot, _Image.state.jump.gun_Shoot.shoot);
        Jump__Gun_Shoot(state._id.jump.gun_Shoot.end, _Image.state.jump.gun_Shoot.end);

        // Fly
        Fly__Standard(state._id.fly.standard, _Image.state.fly.standard[0]);
        Fly__Standard(state._id.fly.carry, _Image.state.fly.carry.standard);
        Fly__Standard(state._id.fly.throw_Charge, _Image.state.fly.throw_Charge.standard);
        Fly__Slash(state._id.fly.slash.action, _Image.state.fly.slash.action);
        Fly__Slash(state._id.fly.slash.end, _Image.state.fly.slash.end);
        Fly__Gun_Shoot(state._id.fly.gun_Shoot.shoot, _Image.state.fly.gun_Shoot.shoot);
        Fly__Gun_Shoot(state._id.fly.gun_Shoot.end, _Image.state.fly.gun_Shoot.end);

        // Press Down
        Press_Down__Ready();
        Press_Down__Down(state._id.press_Down.down);
        Press_Down__Down(state._id.press_Down.spring);
        Press_Down__Down(state._id.press_Down.end);

        // Tumble
        Tumble();
        // Umbrella and broom states are built in this block too. Broom start, straight move and
        // straight float all use Move__Standard. Only the two side variants have builders of their
        // own.
        Umberlla_Float(state._id.umberlla_Float);
        Broom_Fly__Move__Standard(state._id.broom_Fly.start);
        Broom_Fly__Move__Standard(state._id.broom_Fly.move.standard);
        Broom_Fly__Move__Side(state._id.broom_Fly.move.side);
        Broom_Fly__Move__Standard(state._id.broom_Fly._float.standard);
        Broom_Fly__Float__Side(state._id.broom_Fly._float.side);

        // Action
        action.Init();
    }
    
    // Idle
    private void Idle(int State)
    {
        // Head
        init.Head__Standard(State);

        // Body
        init.Body__Idle(State);
    }
    /// <summary>
    /// Public, unlike every other builder in this class. It applies the standard idle image to
    /// whatever id it is given and then runs the shared Idle head and body setup. The shy idle
    /// reuses it this way.
    /// </summary>
    public void Idle__Standard(int State)
    {
        // Image comes first, and the head and body poses from Idle follow it for the same id.
        init.Image(State, _Image.state.idle.standard.standard);
        Idle(State);
    }
    /// <summary>
    /// Builds a normal standard idle under the shy id and then calls Face__Shy for that id, so the
    /// shy face is applied after the whole base setup.
    /// </summary>
    private void Idle__Standard__Shy()
    {
        Idle__Standard(state._id.idle.shy);
        init.Face__Shy(state._id.idle.shy);
    }
    /// <summary>
    /// Same as Idle__Standard but with the carry idle image. The carry-shy variant below reuses it
    /// under its own id.
    /// </summary>
    private void Idle__Carry(int State)
    {
        init.Image(State, _Image.state.idle.carry.standard);
        Idle(State);
    }
    private void Idle__Carry__Shy()
    {
        // The base carry idle runs first for the carry_Shy id, and the shy face is layered on
        // afterwards.
        Idle__Carry(state._id.idle.carry_Shy);
        init.Face__Shy(state._id.idle.carry_Shy);
    }
    
    // Stun
    private void Stun_1(int State)
    {
        // Head
        init.Image(State, _Image.state.stun[0]);
        // The stun head is the plain forward pose; only the image index and the handheld stun
        // state tell Stun_1 and Stun_2 apart.
        init.Head__Standard(State);
        
        // Face
        Set(ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.tumble);
        // Beard and mouth both take the horizontal shape, alongside the tumble eyes. Down and
        // Tumble set the same trio of face values.
        Set(ref chr._states[State].face.state.beard, _Dressing._face.beard.state.horizontal);
        Set(ref chr._states[State].face.state.mouth, _Dressing._face.mouth.state.horizontal);

        // Helpdheld
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.stun._1);
    }
    /// <summary>
    /// Identical to Stun_1 except for stun image 1 and the second handheld stun state. A change to
    /// the stun face has to be made in both builders.
    /// </summary>
    private void Stun_2(int State)
    {
        // Head
        init.Image(State, _Image.state.stun[1]);
        init.Head__Standard(State);

        // Face
        Set(ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.tumble);
        Set(ref chr._states[State].face.state.beard, _Dressing._face.beard.state.horizontal);
        Set(ref chr._states[State].face.state.mouth, _Dressing._face.mouth.state.horizontal);

        // Helpdheld
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.stun._2);
    }
    
    // Slap Bear
    private void Slap_Bear__1__1()
    {
        // Side frame: init.Head__Side is called with 0 and the idle body is applied directly, with
        // the handprint face added last.
        init.Image(state._id.slap_Bear._1._1, _Image.state.slap_Bear.standard._1._1);
        init.Head__Side(state._id.slap_Bear._1._1, 0);
        init.Body__Idle(state._id.slap_Bear._1._1);
        init.Face__Handprint(state._id.slap_Bear._1._1);
    }
    private void Slap_Bear__1__2()
    {
        // Forward frame: Head__Standard runs here and again inside Idle, which also adds the idle
        // body. The handprint face comes after both.
        init.Image(state._id.slap_Bear._1._2, _Image.state.slap_Bear.standard._1._2);
        init.Head__Standard(state._id.slap_Bear._1._2);
        Idle(state._id.slap_Bear._1._2);
        init.Face__Handprint(state._id.slap_Bear._1._2);
    }
    private void Slap_Bear__2__1()
    {
        // Second pair, side frame. It follows Slap_Bear__1__1 step for step, with the second
        // pair's id and image.
        init.Image(state._id.slap_Bear._2._1, _Image.state.slap_Bear.standard._2._1);
        init.Head__Side(state._id.slap_Bear._2._1, 0);
        init.Body__Idle(state._id.slap_Bear._2._1);
        init.Face__Handprint(state._id.slap_Bear._2._1);
    }
    private void Slap_Bear__2__2()
    {
        // Second pair, forward frame. It mirrors Slap_Bear__1__2 with the second pair's id and
        // image.
        init.Image(state._id.slap_Bear._2._2, _Image.state.slap_Bear.standard._2._2);
        init.Head__Standard(state._id.slap_Bear._2._2);
        Idle(state._id.slap_Bear._2._2);
        init.Face__Handprint(state._id.slap_Bear._2._2);
    }
    
    // Pick
    private void Pick(int State)
    {
        // Head
        init.Image(State, _Image.state.pick);
        // Turns the head to the side with 0 and puts the trilinear hat in its side-down full
        // shape. The handheld then sits at middle depth in the pick state.
        init.Head__Side(State, 0);
        init.Hat__Trilinear__Side__Down__Full(State);
        
        // Helpdheld
        Set(ref chr._states[State].handheld.depth, state._handheld.depth.middle_Middle);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.pick);
    }

    // Squat
    private void Squat(int State)
    {
        // Shared squat setup: a lowered standard head and the squat handheld state. Callers must
        // apply the image themselves before calling it.
        init.Head__Standard__Down(State);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.squat);
    }
    private void Squat__Standard()
    {
        init.Image(state._id.squat.standard, _Image.state.squat.standard);
        Squat(state._id.squat.standard);
    }
    private void Squat__Standard__Shy()
    {
        // The shy squat uses the same image as the standard squat. Only the id and the Face__Shy
        // overlay, applied last, differ.
        init.Image(state._id.squat.shy, _Image.state.squat.standard);
        Squat(state._id.squat.shy);
        init.Face__Shy(state._id.squat.shy);
    }
    private void Squat__Action()
    {
        // Takes the first squat-action frame and a forward head, not Squat's lowered head. The
        // handheld is given the large action state.
        init.Image(state._id.squat.action, _Image.state.squat.action[0]);
        init.Head__Standard(state._id.squat.action);
        Set(ref chr._states[state._id.squat.action].handheld.state, _Dressing._handheld.__state.action.large);
    }
    private void Squat__Fart__Ready()
    {
        // Fart ready and fart action both lower the head, give the trilinear hat its standard
        // shape and keep the squat handheld state. Only ready also sets the eyes, to defecate.
        init.Image(state._id.squat.fart.ready, _Image.state.squat.fart.ready);
        init.Head__Standard__Down(state._id.squat.fart.ready);
        init.Hat__Trilinear__Standard(state._id.squat.fart.ready);
        Set(ref chr._states[state._id.squat.fart.ready].face.state.eyes, _Dressing._face.eyes.state.defecate);
        Set(ref chr._states[state._id.squat.fart.ready].face.state.mouth, _Dressing._face.mouth.state.piss);
        Set(ref chr._states[state._id.squat.fart.ready].handheld.state, _Dressing._handheld.__state.squat);
    }
    private void Squat__Fart__Action()
    {
        // Same as ready but with the action image and without setting the eyes; the mouth keeps
        // the piss shape.
        init.Image(state._id.squat.fart.action, _Image.state.squat.fart.action);
        init.Head__Standard__Down(state._id.squat.fart.action);
        init.Hat__Trilinear__Standard(state._id.squat.fart.action);
        Set(ref chr._states[state._id.squat.fart.action].face.state.mouth, _Dressing._face.mouth.state.piss);
        Set(ref chr._states[state._id.squat.fart.action].handheld.state, _Dressing._handheld.__state.squat);
    }
    private void Squat__Rock_Paper_Scissors(int State, int Image)
    {
        // Shared by the ready frames and the three hand shapes. It applies the image and a forward
        // head, then passes the handheld enable flag to False.
        init.Image(State, Image);
        init.Head__Standard(State);
        False(ref chr._states[State].handheld.enable);
    }
    private void Squat__Rock_Paper_Scissors__Ready()
    {
        // Every pass targets the same ready._static id with the next ready image. How much that id
        // keeps from the repeated init.Image calls depends on init.Image. An empty ready array
        // leaves the id unconfigured.
        for (int a = 0; a < _Image.state.squat.rock_Paper_Scissors.ready.Length; a++)
        {
            Squat__Rock_Paper_Scissors(state._id.squat.rock_Paper_Scissors.ready._static, _Image.state.squat.rock_Paper_Scissors.ready[a]);
        }
    }
    private void Squat__Give__Ready()
    {
        // Both kneel-give states turn the head to the side with 0. Ready uses its own
        // squat_Kneel_Ready handheld state.
        init.Image(state._id.squat.kneel_Give.ready, _Image.state.squat.kneel_Give.ready);
        init.Head__Side(state._id.squat.kneel_Give.ready, 0);
        Set(ref chr._states[state._id.squat.kneel_Give.ready].handheld.state, _Dressing._handheld.__state.give.squat_Kneel_Ready);
    }
    private void Squat__Give__Action()
    {
        // Uses the first kneel-give action frame. The handheld is pinned to the right arm in the
        // small action state.
        init.Image(state._id.squat.kneel_Give.action, _Image.state.squat.kneel_Give.action[0]);
        init.Head__Side(state._id.squat.kneel_Give.action, 0);
        Set(ref chr._states[state._id.squat.kneel_Give.action].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[state._id.squat.kneel_Give.action].handheld.state, _Dressing._handheld.__state.action.small);
    }
    private void Squat__Sneeze__Ready()
    {
        init.Image(state._id.squat.sneeze.ready, _Image.state.squat.sneeze.ready);
        // Passes 0 and 0 as the last two arguments of Head__Standard__Long, where Slide passes its
        // own hair and hat values from state.
        init.Head__Standard__Long(state._id.squat.sneeze.ready, 0, 0);
        // Sneeze eyes, horizontal beard and sneeze mouth are all set here. The handheld goes to
        // front depth in the squat state.
        Set(ref chr._states[state._id.squat.sneeze.ready].face.state.eyes, _Dressing._face.eyes.state.sneeze);
        Set(ref chr._states[state._id.squat.sneeze.ready].face.state.beard, _Dressing._face.beard.state.horizontal);
        Set(ref chr._states[state._id.squat.sneeze.ready].face.state.mouth, _Dressing._face.mouth.state.sneeze);
        Set(ref chr._states[state._id.squat.sneeze.ready].handheld.depth, state._handheld.depth.front);
        Set(ref chr._states[state._id.squat.sneeze.ready].handheld.state, _Dressing._handheld.__state.squat);
    }
    private void Squat__Sneeze__End(int State, int Image_State)
    {
        // The end builder sets only the eyes (defecate) on the face. Beard and mouth are not set
        // here, unlike the ready builder. The handheld is put in front in the tissue sneeze action
        // state.
        init.Image(State, Image_State);
        init.Head__Standard(State);
        Set(ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.defecate);
        Set(ref chr._states[State].handheld.depth, state._handheld.depth.front);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.tissue.sneeze.standard.action);
    }
    
    // Look Up
    private void Look_Up__Standard(int State)
    {
        // Reuses the standard idle image, tilts the head up and adds the idle body.
        init.Image(State, _Image.state.idle.standard.standard);
        init.Head__Standard__Up(State);
        init.Body__Idle(State);
    }
    private void Look_Up__Standard__Shy()
    {
        // The standard look-up runs first for the shy id, and Face__Shy is applied after it.
        Look_Up__Standard(state._id.look_Up.shy);
        init.Face__Shy(state._id.look_Up.shy);
    }
    private void Look_Up__Carry(int State)
    {
        // Reuses the carry idle image and tilts the head up. Unlike the standard look-up, it adds
        // no idle body.
        init.Image(State, _Image.state.idle.carry.standard);
        init.Head__Standard__Up(State);
    }
    private void Look_Up__Carry__Shy()
    {
        Look_Up__Carry(state._id.look_Up.carry_Shy);
        init.Face__Shy(state._id.look_Up.carry_Shy);
    }
    private void Look_Up__Throw_Charge()
    {
        // Borrows the throw charge image rather than an image of its own.
        init.Image(state._id.look_Up.throw_Charge, _Image.state._throw.charge);
        init.Head__Standard__Up(state._id.look_Up.throw_Charge);
    }
    
    // Down
    private void Down()
    {
        // Head
        init.Image(state._id.down, _Image.state.down);
        // Forward head with the trilinear hat in its standard-down shape, then the stun face trio
        // and the down handheld state. Tumble repeats this pattern with its own image and handheld
        // settings.
        init.Head__Standard(state._id.down);
        init.Hat__Trilinear__Standard__Down(state._id.down);

        // Face
        Set(ref chr._states[state._id.down].face.state.eyes, _Dressing._face.eyes.state.tumble);
        Set(ref chr._states[state._id.down].face.state.beard, _Dressing._face.beard.state.horizontal);
        Set(ref chr._states[state._id.down].face.state.mouth, _Dressing._face.mouth.state.horizontal);
        
        // Helpdheld
        Set(ref chr._states[state._id.down].handheld.state, _Dressing._handheld.__state.down);
    }

    // Run
    private void Run__Standard(int State, int Image_State)
    {
        //  Head
        init.Image(State, Image_State);
        // Only the handheld depth is set here, to middle-back. Handheld state and pivot are left
        // alone.
        init.Head__Standard(State);

        // Helpdheld
        Set(ref chr._states[State].handheld.depth, state._handheld.depth.middle_Back);
    }
    private void Run__Blow_Bubble(int State, int Image_State)
    {
        //  Head
        init.Image(State, Image_State);
        // Side head with 0, sleep eyes and the _null mouth. The handheld takes the small action
        // state at back depth.
        init.Head__Side(State, 0);
        
        // Face
        Set(ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.sleep);
        Set(ref chr._states[State].face.state.mouth, _Dressing._face.mouth.state._null);
        
        // Helpdheld
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.action.small);
        Set(ref chr._states[State].handheld.depth, state._handheld.depth.back);
    }
    
    // Dash
    private void Dash(int State)
    {
        //  Head
        init.Image(State, _Image.state.dash.standard[0]);
        // Uses dash frame 0 and a side head. The handheld is pivoted on the right arm in the dash
        // state.
        init.Head__Side(State, 0);
        
        // Helpdheld
        Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.dash);
    }
    private void Dash__Carry(int State)
    {
        //  Head
        init.Image(State, _Image.state.dash.carry[0]);
        // Carry dashes set only an image and a side head, with no face or handheld field touched.
        init.Head__Side(State, 0);
    }
    private void Dash__Gun_Shoot(int State, int Image_State)
    {
        //  Head
        init.Image(State, Image_State);
        // Side head with the gun-shoot handheld on the right arm, the same handheld setup as the
        // climb gun builder.
        init.Head__Side(State, 0);
        
        // Helpdheld
        Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.gun_Shoot);
    }

    // Brake
    private void Brake__Standard()
    {
        //  Head
        init.Image(state._id.brake.standard, _Image.state.brake.standard);
        // The standard brake is the only brake that also sets a handheld depth, to front.
        init.Head__Standard(state._id.brake.standard);

        // Helpdheld
        Set(ref chr._states[state._id.brake.standard].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[state._id.brake.standard].handheld.state, _Dressing._handheld.__state.brake);
        Set(ref chr._states[state._id.brake.standard].handheld.depth, state._handheld.depth.front);
    }
    private void Brake__Carry()
    {
        //  Head
        init.Image(state._id.brake.carry, _Image.state.brake.carry);
        // The carry brake sets only the image and a forward head.
        init.Head__Standard(state._id.brake.carry);
    }
    private void Brake__Slash()
    {
        //  Head
        init.Image(state._id.brake.slash, _Image.state.brake.slash);
        // Side head, with the slash brake handheld state on the right arm.
        init.Head__Side(state._id.brake.slash, 0);
        
        // Helpdheld
        Set(ref chr._states[state._id.brake.slash].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[state._id.brake.slash].handheld.state, _Dressing._handheld.__state.slash.brake);
    }
    private void Brake__Gun_Shoot()
    {
        //  Head
        init.Image(state._id.brake.gun_Shoot, _Image.state.brake.gun_Shoot.shoot);
        // Forward head and a left-arm handheld pivot. The dash and climb gun builders use the
        // right arm, and the jump and fly gun builders set no pivot.
        init.Head__Standard(state._id.brake.gun_Shoot);

        // Helpdheld
        Set(ref chr._states[state._id.brake.gun_Shoot].handheld.pivot, state._handheld.pivot.arm_Left);
        Set(ref chr._states[state._id.brake.gun_Shoot].handheld.state, _Dressing._handheld.__state.gun_Shoot);
    }
    
    // Slide
    private void Slide()
    {
        //  Head
        init.Image(state._id.slide, _Image.state.slide.standard);
        // The only call here that passes real hair and hat values to Head__Standard__Long, taken
        // from state's slide entries.
        init.Head__Standard__Long(state._id.slide, state._hair.standard_Slide, state._hat.standard_Slide);
        
        // Face
        Set(ref chr._states[state._id.slide].face.state.beard, _Dressing._face.beard.state.horizontal);
        Set(ref chr._states[state._id.slide].face.state.mouth, _Dressing._face.mouth.state.horizontal);
        
        // Helpdheld
        Set(ref chr._states[state._id.slide].handheld.state, _Dressing._handheld.__state.slide);
    }
    
    // Stair
    private void Stair__Up(int State, int Image_State)
    {
        // Back-facing head tilted up, with the back-walk handheld on the right arm.
        // Climb__Standard applies the same head and handheld setup.
        init.Image(State, Image_State);

        // Head
        init.Head__Back__Up(State);
        
        // Helpdheld
        Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.walk.back);
    }
    private void Stair__Down(int State, int Image_State)
    {
        // Front-facing head, with the front-walk handheld held at front depth.
        init.Image(State, Image_State);

        // Head
        init.Head__Front(State);
        
        // Helpdheld
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.walk.front);
        Set(ref chr._states[State].handheld.depth, state._handheld.depth.front);
    }
    
    // Climb
    private void Climb__Standard(int State)
    {
        // Every climb id passed in gets climb-move frame 0, whatever its own speed.
        init.Image(State, _Image.state.climb.move[0]);
        
        // Head
        init.Head__Back__Up(State);

        // Helpdheld
        Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.walk.back);
    }
    private void Climb__Action()
    {
        // Uses the first climb-action frame and a side head, with the large action handheld on the
        // right arm.
        init.Image(state._id.climb.action, _Image.state.climb.action[0]);
        
        // Head
        init.Head__Side(state._id.climb.action, 0);
        
        // Helpdheld
        Set(ref chr._states[state._id.climb.action].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[state._id.climb.action].handheld.state, _Dressing._handheld.__state.action.large);
    }
    private void Climb__Blow_Bubble__Ready()
    {
        // The head pose comes from action's ready helper rather than from init. The handheld sits
        // behind the body on the right arm in the small action state.
        init.Image(state._id.climb.blow_Bubble.ready, _Image.state.climb.blow_Bubble.ready);
        
        // Head
        action.Blow_Bubble__Ready__Head(state._id.climb.blow_Bubble.ready);

        // Helpdheld
        Set(ref chr._states[state._id.climb.blow_Bubble.ready].handheld.depth, state._handheld.depth.back);
        Set(ref chr._states[state._id.climb.blow_Bubble.ready].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[state._id.climb.blow_Bubble.ready].handheld.state, _Dressing._handheld.__state.action.small);
    }
    private void Climb__Blow_Bubble__Idle__Action(int State)
    {
        // The idle and move bubble builders have identical bodies, using blow-bubble move frame 0,
        // so the four ids they serve differ only by id.
        init.Image(State, _Image.state.climb.blow_Bubble.move[0]);
        
        // Head
        action.Blow_Bubble__Action__Head(State);
        
        // Helpdheld
        Set(ref chr._states[State].handheld.depth, state._handheld.depth.back);
        Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.action.small);
    }
    private void Climb__Blow_Bubble__Move__Action(int State)
    {
        init.Image(State, _Image.state.climb.blow_Bubble.move[0]);

        // Head
        action.Blow_Bubble__Action__Head(State);
        
        // Helpdheld
        Set(ref chr._states[State].handheld.depth, state._handheld.depth.back);
        Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.action.small);
    }
    private void Climb__Slash(int State, int Image_State)
    {
        // Climb, jump and fly slashes all use the slash-down action handheld state. Climb pivots
        // it on the right arm.
        init.Image(State, Image_State);
        
        // Head
        init.Head__Side(State, 0);
        
        // Helpdheld
        Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.slash.down.action);
    }
    private void Climb__Gun_Shoot(int State, int Image_State)
    {
        // Side head, with the gun-shoot handheld on the right arm.
        init.Image(State, Image_State);
        
        // Head
        init.Head__Side(State, 0);
        
        // Helpdheld
        Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.gun_Shoot);
    }

    // Jump
    private void Jump__Standard(int State, int Image_State)
    {
        // Standard, carry and throw-charge jumps share middle-back depth and the jump handheld
        // state.
        init.Image(State, Image_State);
        init.Head__Standard(State);

        // Helpdheld
        Set(ref chr._states[State].handheld.depth, state._handheld.depth.middle_Back);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.jump);
    }
    private void Jump__Action()
    {
        // Uses the first jump-action frame and a forward head, with the large action handheld.
        init.Image(state._id.jump.action, _Image.state.jump.action[0]);
        
        // Head
        init.Head__Standard(state._id.jump.action);

        // Helpdheld
        Set(ref chr._states[state._id.jump.action].handheld.state, _Dressing._handheld.__state.action.large);
    }
    private void Jump__Blow_Bubble(int State)
    {
        // Unlike the climb bubble builders, it sets no depth or pivot, only the small action
        // state. The head comes from action.
        init.Image(State, _Image.state.jump.blow_Bubble);
        
        // Head
        action.Blow_Bubble__Action__Head(State);

        // Helpdheld
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.action.small);
    }
    private void Jump__Slash(int State, int Image_State)
    {
        init.Image(State, Image_State);
        // Side head; the handheld is set to middle-back depth in the slash-down action state.
        init.Head__Side(State, 0);

        // Helpdheld
        Set(ref chr._states[State].handheld.depth, state._handheld.depth.middle_Back);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.slash.down.action);
    }
    private void Jump__Gun_Shoot(int State, int Image_State)
    {
        // Side head; the gun-shoot handheld is set to middle-back depth with no pivot.
        init.Image(State, Image_State);
        
        // Head
        init.Head__Side(State, 0);

        // Helpdheld
        Set(ref chr._states[State].handheld.depth, state._handheld.depth.middle_Back);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.gun_Shoot);
    }
    
    // Fly
    private void Fly__Standard(int State, int Image_State)
    {
        // Forward head; the handheld is set to middle-back depth in the fly state.
        init.Image(State, Image_State);
        init.Head__Standard(State);
        
        // Helpdheld
        Set(ref chr._states[State].handheld.depth, state._handheld.depth.middle_Back);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.fly);
    }
    private void Fly__Slash(int State, int Image_State)
    {
        init.Image(State, Image_State);
        // Fly slash and fly gun shoot keep a forward head, where the jump and climb versions turn
        // it to the side.
        init.Head__Standard(State);
        
        // Helpdheld
        Set(ref chr._states[State].handheld.depth, state._handheld.depth.middle_Back);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.slash.down.action);
    }
    private void Fly__Gun_Shoot(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Standard(State);
        
        // Helpdheld
        Set(ref chr._states[State].handheld.depth, state._handheld.depth.middle_Back);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.gun_Shoot);
    }
    
    // Press Down
    private void Press_Down__Ready()
    {
        // Long front head with vertical beard and mouth. The handheld sits in front in the
        // press-down ready state.
        init.Image(state._id.press_Down.ready, _Image.state.press_Down.ready);
        
        // Head
        init.Head__Front__Long(state._id.press_Down.ready);
        
        // Face
        Set(ref chr._states[state._id.press_Down.ready].face.state.beard, _Dressing._face.beard.state.vertical);
        Set(ref chr._states[state._id.press_Down.ready].face.state.mouth, _Dressing._face.mouth.state.vertical);
        
        // Helpdheld
        Set(ref chr._states[state._id.press_Down.ready].handheld.depth, state._handheld.depth.front);
        Set(ref chr._states[state._id.press_Down.ready].handheld.state, _Dressing._handheld.__state.press_Down.ready);
    }
    private void Press_Down__Down(int State)
    {
        // Serves the down, spring and end ids alike: front head, defecate eyes, and the press-down
        // handheld in front.
        init.Image(State, _Image.state.press_Down.down);
        
        // Head
        init.Head__Front(State);
        
        // Face
        Set(ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.defecate);
        
        // Helpdheld
        Set(ref chr._states[State].handheld.depth, state._handheld.depth.front);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.press_Down.down);
    }

    // Tumble
    private void Tumble()
    {
        // Same head, hat and face pattern as Down. The handheld goes to middle depth in the tumble
        // state.
        init.Image(state._id.tumble, _Image.state.tumble);

        // Head
        init.Head__Standard(state._id.tumble);
        init.Hat__Trilinear__Standard__Down(state._id.tumble);
        
        // Face
        Set(ref chr._states[state._id.tumble].face.state.eyes, _Dressing._face.eyes.state.tumble);
        Set(ref chr._states[state._id.tumble].face.state.beard, _Dressing._face.beard.state.horizontal);
        Set(ref chr._states[state._id.tumble].face.state.mouth, _Dressing._face.mouth.state.horizontal);
        
        // Helpdheld
        Set(ref chr._states[state._id.tumble].handheld.depth, state._handheld.depth.middle_Middle);
        Set(ref chr._states[state._id.tumble].handheld.state, _Dressing._handheld.__state.tumble);
    }

    // Umberlla
    private void Umberlla_Float(int State)
    {
        // Forward head and idle body, with the umbrella air-float handheld state.
        init.Image(State, _Image.state.umberlla_Float);
        init.Head__Standard(State);
        init.Body__Idle(State);

        // Helpdheld
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.umberlla.air_Float);
    }
    
    // Broom
    private void Broom_Fly__Float__Side(int State)
    {
        // Side head, with the broom float handheld on the right arm.
        init.Image(State, _Image.state.broom_Fly._float);
        init.Head__Side(State, 0);

        // Helpdheld
        Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.broom.fly._float);
    }
    private void Broom_Fly__Move__Side(int State)
    {
        // Side head, with the broom move handheld on the right arm.
        init.Image(State, _Image.state.broom_Fly.move);
        init.Head__Side(State, 0);

        // Helpdheld
        Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.broom.fly.move);
    }
    private void Broom_Fly__Move__Standard(int State)
    {
        // Start, straight move and straight float all use the broom turn image, a forward head,
        // the half trilinear hat and the broom turn handheld on the right arm.
        init.Image(State, _Image.state.broom_Fly.turn);
        init.Head__Standard(State);
        init.Hat__Trilinear__Standard__Half(State);

        // Helpdheld
        Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.broom.fly.turn);
    }
}
