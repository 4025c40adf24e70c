/*
 * Runs a full-screen loading overlay. Wooden panels slide in from above and below while the
 * background and shadow sprites fade in, and a caption, a circle sprite, a percentage label and a
 * row of flower objects show progress. Init must run first: it numbers the state, style, step and
 * type ids that every other method compares against, and it builds the two curves. In(state) sets
 * up the open pose and starts the slide. UpDate, called each frame, moves everything along the
 * curves by the shared timer, then snaps to the end pose and starts the action chosen by state.
 * Out() plays the same curves backwards.
 */
using UnityEngine;

public class UI__Loading : MyBehaviour
{
    public Manager mag;

    public GameObject root;
    public _Progress _progress = new _Progress();
    public GameObject bg_Root;
    public UISprite bg_Color_Sprite;
    public GameObject bg_Left_Obj;
    public GameObject bg_Right_Obj;
    public UISprite[] bg_Sprite;
    public GameObject   shadow_Root;
    public GameObject   shadow_Left_Obj;
    public GameObject   shadow_Right_Obj;
    public UISprite[]   shadow_Sprite;
    /// <summary>
    /// Ceiling for the shadow sprites' alpha. The fade multiplies the curve's 0 to 1 alpha by it,
    /// so shadows end at 0.3 while the background ends at 1.
    /// </summary>
    public const float  shadow_Alpha        = 0.3f;
    public GameObject wood_Top_Pivot;
    public GameObject wood_Bottom_Pivot;
    public GameObject[] wood_Left_Objs;
    public GameObject[] wood_Right_Objs;
    public States states = new States();
    public Styles styles = new Styles();
    public Steps steps = new Steps();
    public Types types = new Types();
    public Positions positions = new Positions();
    public Sprite_Steps sprite_Steps = new Sprite_Steps();
    public Sprite_Names sprite_Names = new Sprite_Names();
    public GameObject   text_Root;
    public GameObject[] text_Objs;
    public UILabel[]    text_Labels;
    public GameObject   count_Root;
    public GameObject       circle_Obj;
    public UISprite         circle_Sprite;
    public GameObject   percentage_Obj;
    public UILabel      percentage_Label;
    public GameObject[] flower_Objs;
    public UISprite[]   flower_Sprites;
    /// <summary>
    /// progress is the current value and progress_Max is the full scale. progress_Max divides both
    /// the percentage and the flower thresholds, so it should be positive before any refresh.
    /// </summary>
    [System.NonSerialized]  public int      progress;
    [System.NonSerialized]  public int      progress_Max;
    /// <summary>
    /// True only while a slide in or out is running; UpDate does nothing while it is false.
    /// </summary>
    [System.NonSerialized]  public bool     active;
    [System.NonSerialized]  public int      state;
    [System.NonSerialized]  public int      step;
    [System.NonSerialized]  public int      type; // 0:Flower, 1:Soil.
    /// <summary>
    /// Time elapsed in the current slide, reset to zero by In and Out. Each slide lasts time
    /// (0.25), which is also where both curves end.
    /// </summary>
    [System.NonSerialized]  public float    timer;
    public const float        time            = 0.25f;
    public Anim anim = new Anim();

    public class _Progress
    {
        /// <summary>
        /// max (100) is the wrap point Progress_Run uses. time and time_Speed feed Term_Timer_Step,
        /// which advances progress.
        /// </summary>
        public readonly int     max             = 100;
        public readonly float   time            = 1f;
        public readonly float   time_Speed      = 400f;
        public float    timer;
    }

    public class States
    {
        public int _new;
        public int load;
        public int traverse;
    }

    public class Styles
    {
        public int wood;
        public int message;
    }

    public class Steps
    {
        public int stay;
        public int _in;
        public int _out;
    }

    public class Types
    {
        public int flower;
        public int soil;
    }

    public class Positions
    {
        /// <summary>
        /// Vertical offset of the wood pivots when fully open. The top pivot sits at +43 and the
        /// bottom at -43, and both reach 0 when closed.
        /// </summary>
        public readonly float wood_Outside = 43f;
    }

    public class Sprite_Steps
    {
        /// <summary>
        /// Sprite stage of a fully grown flower. Stages 1 to 3 are passed inside one flower's share
        /// of progress; stage 4 is set once that share is complete.
        /// </summary>
        public int flower   = 4;
    }

    public class Sprite_Names
    {
        public class Circle
        {
            public string   light   = "Loading_Circle_Light";
            public string   dark    = "Loading_Circle_Dark";
        }

        public Circle circle = new Circle();
        public string   flower  = "Loading_Flower";
    }

    public class Anim
    {
        public AnimationCurve position;
        public AnimationCurve alpha;
    }

    public void Init()
    {
        // Must come before everything below, because Style, Set(step) and Set(type) compare
        // against the ids it assigns.
        Init_Array();

        // Position runs from 43 at t=0 to 0 at t=0.25, and alpha from 0 to 1 over the same span.
        // At t=0.1 this gives position 25.8 and alpha 0.4.
        anim.position   = AnimationCurve.Linear(0f, positions.wood_Outside, time, 0f);
        anim.alpha      = AnimationCurve.Linear(0f, 0f, time, 1f);

        // The left and right halves of the background, shadow and wood sit at minus and plus half
        // the screen width.
        PosSetX(bg_Left_Obj,     - _Screen.width.Half());
        PosSetX(bg_Right_Obj,    + _Screen.width.Half());
        PosSetX(shadow_Left_Obj, - _Screen.width.Half());
        PosSetX(shadow_Right_Obj, + _Screen.width.Half());

        bg_Color_Sprite.width = _Screen.width + 2;

        for(int i = 0; i < wood_Left_Objs.Length; i++)
            {
                PosSetX(wood_Left_Objs[i],  - _Screen.width.Half());
                PosSetX(wood_Right_Objs[i], + _Screen.width.Half());
            }

        // The manager's fade overlay is hidden so that it does not cover the loading screen.
        Active(mag.ui.fade_Root, false);
        Style(styles.wood);
        Progress_Clear();
        False(ref active);
        Set(ref step, steps.stay);
        Set(ref type, types.flower);
        Text(mag.init._text.resolution);
    }

    private void Init_Array()
    {
        // The counter goes back to -1 before each group, so each group is numbered from the same
        // starting point instead of continuing from the group before it.
        int order   = -1;

        Order(ref order, ref states._new);
        Order(ref order, ref states.load);
        Order(ref order, ref states.traverse);

        order       = -1;

        Order(ref order, ref styles.wood);
        Order(ref order, ref styles.message);

        order = -1;

        Order(ref order, ref steps.stay);
        Order(ref order, ref steps._in);
        Order(ref order, ref steps._out);

        order = -1;

        Order(ref order, ref types.flower);
        Order(ref order, ref types.soil);
    }

    /// <summary>
    /// Wood shows the closed wood layout at once: pivots at 0, background at full alpha, shadows at
    /// 0.3 and the light circle. Message hides the wood and the background and shows the dark
    /// circle. Any other value only turns root on.
    /// </summary>
    public void Style(int Style)
    {
        True(root);

        if(Style == styles.wood)
            {
                True(wood_Top_Pivot);
                True(wood_Bottom_Pivot);

                PosSetY(wood_Top_Pivot,     0f);
                PosSetY(wood_Bottom_Pivot,  0f);

                True(bg_Root);      Sprites_Alpha(ref bg_Sprite, 1f);
                True(shadow_Root);  Sprites_Alpha(ref shadow_Sprite, shadow_Alpha);

                True(count_Root);
                    True(circle_Obj);
                        Sprite_Refresh(ref circle_Sprite, sprite_Names.circle.light);
                        Sprite_Alpha(ref circle_Sprite, 1f);
            }
        else if(Style == styles.message)
            {
                Active(wood_Top_Pivot, false);
                Active(wood_Bottom_Pivot, false);

                Active(bg_Root,     false);
                Active(count_Root,  true);
                    Active(circle_Obj, true);
                        Sprite_Refresh(ref circle_Sprite, sprite_Names.circle.dark);
                        Sprite_Alpha(ref circle_Sprite, 1f);
            }
    }

    public void Text(string Text, int Type = -1)
    {
        // Type is passed to Language_Set unchanged; the default of -1 is forwarded as is.
        True(text_Root);    Language_Set(text_Objs, ref text_Labels, Text, Type);
    }

    /// <summary>
    /// The State argument is stored into type, so it selects flower or soil drawing rather than the
    /// overlay state. progress restarts at zero.
    /// </summary>
    public void Progress_New(int State, int Progress_Max)
    {
        Set(ref type, State);

        Zero(ref progress);

        Set(ref progress_Max, Progress_Max);
    }

    /// <summary>
    /// Hides the percentage label and every flower. Progress_Refresh shows the label again, and
    /// flowers reappear only as their thresholds are reached.
    /// </summary>
    public void Progress_Clear()
    {
        Active(percentage_Obj, false);
            Progress_Flower_Clear();
    }

        public void Progress_Flower_Clear()
        {
            Actives(flower_Objs, false);
        }

    public void Progress_Set_Refresh(int Progress)
    {
        Set(ref progress, Progress);    Progress_Refresh();
    }

    public void Progress_Refresh()
    {
        Active(percentage_Obj, true);
            // The ratio is taken in float and truncated to int. For example, progress 30 of 120
            // gives 0.25 × 100, which shows as 25.
            Label_Text(ref percentage_Label, ((int)((float)progress / progress_Max * 100)).ToString());

        if(type == types.flower)
            {
                Progress_Refresh_Flower();
            }
        else if(type == types.soil)
            {
                // Soil uses the same thresholds as the flower mode but draws only completed
                // flowers, each at sprite stage 5; partial stages are skipped.
                float   progress_Flower_Rate    = (float)progress_Max / (flower_Objs.Length + 1);

                for(int i = 0; i < flower_Objs.Length; i++)
                    {
                        if(progress >= (progress_Flower_Rate * (i + 1)))
                            {
                                Active(flower_Objs[i], true);
                                    Sprite_Refresh(ref flower_Sprites[i], sprite_Names.flower, 5);
                            }
                    }
            }
    }

        public void Progress_Refresh_Flower()
        {
            // With a max of 100 and 4 flowers, the rate is 100 / 5 = 20, so flowers complete at
            // 20, 40, 60 and 80, and each stage covers 20 / 4 = 5.
            float   progress_Flower_Rate    = (float)progress_Max / (flower_Objs.Length + 1);
            float   progress_Flower_Sprite  = progress_Flower_Rate / 4f;

            for(int i = 0; i < flower_Objs.Length; i++)
                {
                    if(progress >= (progress_Flower_Rate * (i + 1)))
                        {
                            Active(flower_Objs[i], true);
                                Sprite_Refresh(ref flower_Sprites[i], sprite_Names.flower, sprite_Steps.flower);
                        }
                    else
                        {
                            // j rises, so the last stage passed wins. At progress 47, flower 2
                            // (index 2) is not complete at 60, but 40 + 5 = 45 is reached, giving
                            // stage 1. Below 45 its object is left as it was.
                            for(int j = 1; j < sprite_Steps.flower; j++)
                                {
                                    if(progress >= (progress_Flower_Rate * i + progress_Flower_Sprite * j))
                                        {
                                            Active(flower_Objs[i], true);
                                                Sprite_Refresh(ref flower_Sprites[i], sprite_Names.flower, j);
                                        }
                                }
                        }
                }
        }

        public void Progress_Run()
        {
            // The body runs only when Term_Timer_Step reports an advance of progress.
            if(Term_Timer_Step(ref progress, ref _progress.timer, _progress.time, _progress.time_Speed.TiMe(), true))
                {
                    // Past max the value wraps by subtracting 100, so 103 becomes 3. The flowers
                    // are then cleared so they redraw from empty.
                    if(progress > _progress.max) // Progress Reset.
                        {
                             progress -= _progress.max; Progress_Clear();
                        }

                    Progress_Refresh_Flower();
                }
        }

    public void In(int State) // : Fade Out.
    {
        // The main state switches to the loading animation before the overlay is built.
        mag.main.State__Set(_State.loading_Animation);

        Set(ref state, State);

        True(root);

        // Start pose: wood pivots at ±43 (open) and background and shadows invisible, ready for
        // UpDate to close them in.
        True(wood_Top_Pivot);       PosSetY(wood_Top_Pivot, positions.wood_Outside);
        True(wood_Bottom_Pivot);    PosSetY(wood_Bottom_Pivot, - positions.wood_Outside);

        True(bg_Root);      Sprites_Alpha(ref bg_Sprite, 0f);
        True(shadow_Root);  Sprites_Alpha(ref shadow_Sprite, 0f);
        True(count_Root);
            // The circle stays hidden until the slide finishes, when UpDate shows it.
            False(circle_Obj);

        False(text_Root);

        Progress_Clear();
        Set(ref step, steps._in);
        Zero(ref timer);
        True(ref active);
    }

    public void Out() // : Fade In.
    {
        Active(text_Root, false);
        Active(count_Root, false);

        Set(ref step, steps._out);
        Zero(ref timer);
        True(ref active);
    }

    public void UpDate()
    {
        if(active)
            {
                // While Term_Timer has not reported the span as finished, the pose follows the
                // curves. Otherwise the else branch snaps to the end pose once.
                if(!Term_Timer(ref timer, time, false))
                    {
                        if(step == steps._in) // Fade Out.
                            {
                                PosSetY(wood_Top_Pivot, anim.position.Evaluate(timer));
                                PosSetY(wood_Bottom_Pivot, -anim.position.Evaluate(timer));

                                Sprites_Alpha(ref bg_Sprite, anim.alpha.Evaluate(timer));
                                // Shadows follow the same curve scaled by 0.3, so at t=0.1 their
                                // alpha is 0.4 × 0.3 = 0.12.
                                Sprites_Alpha(ref shadow_Sprite, anim.alpha.Evaluate(timer) * shadow_Alpha);
                            }
                        else // Fade In.
                            {
                                // The curves are read backwards for Out. At timer 0.1 the time
                                // read is 0.15, giving position 17.2 and alpha 0.6, so the panels
                                // open and fade out.
                                float   anim_Time   = time - timer;

                                PosSetY(wood_Top_Pivot, anim.position.Evaluate(anim_Time));
                                PosSetY(wood_Bottom_Pivot, -anim.position.Evaluate(anim_Time));

                                Sprites_Alpha(ref bg_Sprite, anim.alpha.Evaluate(anim_Time));
                                Sprites_Alpha(ref shadow_Sprite, anim.alpha.Evaluate(anim_Time) * shadow_Alpha);
                            }
                    }
                else
                    {
                        if(step == steps._in) // Fade Out -> Stay -> Action.
                            {
                                // The exact end values are set because the last curve sample may
                                // fall short of the end of the span.
                                PosSetY(wood_Top_Pivot, 0f);
                                PosSetY(wood_Bottom_Pivot, 0f);

                                Sprites_Alpha(ref bg_Sprite, 1f);
                                Sprites_Alpha(ref shadow_Sprite, shadow_Alpha);

                                Active(circle_Obj, true);
                                    Sprite_Refresh(ref circle_Sprite, sprite_Names.circle.light);
                                    Sprite_Alpha(ref circle_Sprite, 1f);

                                // New and load both start the delete routine on the auto-save id
                                // and differ only in the state handed to it. Traverse skips the
                                // caption and loads the main level directly.
                                if(state == states._new) // New.
                                    {
                                        Text(mag.ui.menu.world._new.messages.prepareing);

                                        mag.data.delete._Start(mag.data._key.id.auto_Save, mag.data.delete.__state._new);
                                    }
                                else if(state == states.load) // Load.
                                    {
                                        Text(mag.ui.menu.world.worlds._text.load.progress);

                                        mag.data.delete._Start(mag.data._key.id.auto_Save, mag.data.delete.__state.load);
                                    }
                                else if(state == states.traverse) // Leave or Save & Leave.
                                    {
                                        Global.Application_Load_Level(Global._application_Level.main);
                                    }
                            }
                        else // Fade In -> Stay -> Action.
                            {
                                // After sliding out, the overlay is hidden and the gameplay update
                                // check runs.
                                False(root);

                                mag.ui.gameplay.update.Check__Update();
                            }

                        // Reached after either direction, so the next In or Out starts from stay
                        // with UpDate idle.
                        Set(ref step, steps.stay);
                        False(ref active);
                    }
            }
    }
}
