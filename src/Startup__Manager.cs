/*
 * Plays the opening transition of a gameplay session: it picks a mode, hides the on-screen
 * controls, then animates the main camera's orthographic size and fades the controls back in.
 * _Start must run first; it records mode and phase, snaps the camera to a fixed size, builds two
 * linear curves, zeroes the timer and raises active. _Update then drives everything from the
 * shared timer, state and step fields. The tutorial runs a camera phase and then a separate button
 * fade, while single and multiplay zoom and fade together. The last frame clears active, sets
 * final alphas and re-enables colliders.
 */
using UnityEngine;
public class Startup__Manager : MyBehaviour {
    /// <summary>
    /// Hub through which the camera, UI, tutorial, tile and graphic objects are reached; Setup and
    /// _Update dereference it on every call, so it must be assigned before _Start.
    /// </summary>
    public Manager mag;
    //=====================
    //[Internal]
    //=====================
    [System.NonSerialized] public bool active;
    /// <summary>
    /// Chosen mode, compared against the ids in __state; State sets it once per _Start, and Setup
    /// and _Update branch on it.
    /// </summary>
    private int state;
    /// <summary>
    /// Current tutorial phase, compared against the _step ids; Step resets it to camera, and
    /// otherwise only the ref argument of Term_Timer_Step can change it.
    /// </summary>
    private int step;
    /// <summary>
    /// Seconds fed to both curves' Evaluate; this class only zeroes it, so any advance comes
    /// through the ref arguments of the timer helpers.
    /// </summary>
    private float timer;
    //---------------------
    public class __State {
        public int tutorial;
        public int single;
        public int multiplay;
    }
    /// <summary>
    /// Mode ids, filled by the Order calls in State from a counter starting at -1; every mode
    /// comparison in this class relies on the three values ending up distinct.
    /// </summary>
    public __State __state = new __State();
    public class _Step {
        public int camera;
        public int ui;
    }
    /// <summary>
    /// Phase ids, filled in Step from their own counter, separate from the mode ids.
    /// </summary>
    public _Step _step = new _Step();
    public class _Time {
        public readonly float tutorial = 1f;
        public readonly float standard = 0.75f;
    }
    /// <summary>
    /// Durations in seconds: tutorial is the length of each of its two phases, standard the length
    /// of the single combined transition; each also becomes the end time of the curves.
    /// </summary>
    public _Time _time = new _Time();
    //---------------------
    public class Animation {
        public AnimationCurve camera;
        public AnimationCurve ui;
    }
    /// <summary>
    /// Rebuilt by Setup_Animation on every _Start; camera maps time to orthographic size, ui maps
    /// time to a 0 to 1 factor multiplied into each widget's target alpha.
    /// </summary>
    public Animation animation = new Animation();
    //---------------------
    private float camera_Size = 0.25f;
    //=====================
    public void _Start() {
        // Order matters: Setup branches on the state chosen by State, Setup_Animation reads the
        // camera size Setup has just set, and Process must come last because raising active lets
        // _Update start animating.
        State();
        Step();
        Setup();
        Process();
    }
    //=====================
    //[State]
    //=====================
    private void State() {
        int value = -1;
        Order(ref value, ref __state.tutorial);
        Order(ref value, ref __state.single);
        Order(ref value, ref __state.multiplay);
        //---------------------
        if (mag.tutorial.Term__Tutorial()) {
            // Entering the tutorial clears the review flag in the global tutorial data before the
            // mode is recorded.
            False(ref Global.tutorial.is_Review);
            Set(ref state, __state.tutorial);
            return;
        }
        // Tutorial wins over multiplay because its branch returns first; single is the fallback
        // when neither check passes.
        if (mag.multi.Term_Multiplay_Mode()) {
            Set(ref state, __state.multiplay);
            return;
        }
        Set(ref state, __state.single);
    }
    //=====================
    //[Step]
    //=====================
    private void Step() {
        // The phase starts at camera on every _Start, even though only the tutorial path reads it.
        int value = -1;
        Order(ref value, ref _step.camera);
        Order(ref value, ref _step.ui);
        //---------------------
        Set(ref step, _step.camera);
    }
    //=====================
    //[Setup]
    //=====================
    private void Setup() {
        // Snaps the default camera to camera_Size (0.25) so the zoom starts from a known size;
        // Setup_Animation reads this value back as the curve's start, so this line must run before
        // it.
        mag.camera.cameras[mag.camera._id._default].orthographicSize = camera_Size;
        //---------------------
        Sprite_Alpha(ref mag.ui.gameplay.arrow_Key_Sprite, 0f);
        for (int i = 0; i < mag.ui.gameplay.button_Arrow_Colliders.Length; i++) mag.ui.gameplay.button_Arrow_Colliders[i].enabled = false;

        Sprite_Alpha(ref mag.ui.gameplay.button_Action_Sprite, 0f);
        mag.ui.gameplay.button_Action_Collider.enabled = false;

        Sprite_Alpha(ref mag.ui.gameplay.button_Jump_Sprite, 0f);
        mag.ui.gameplay.button_Jump_Collider.enabled = false;
        //------------------
        if (state == __state.tutorial) Setup_Animation(_time.tutorial);
        else {
            // Outside the tutorial every other gameplay widget is hidden too, since the standard
            // transition fades them all in together; the tutorial leaves those widgets untouched
            // here and in _Update.
            Setup_Animation(_time.standard);
            //------------------
            if (Global.setting.ui.is_Coord) Label_Alpha(ref mag.ui.gameplay.coord_Label, 0f);
            //------------------
            Sprite_Alpha(ref mag.ui.gameplay.storage.button_Sprite, 0f);
            mag.ui.gameplay.storage.button_Collider.enabled = false;
            //------------------
            Sprite_Alpha(ref mag.ui.gameplay.button_Zoom_Sprite, 0f);
            Label_Alpha(ref mag.ui.gameplay.button_Zoom_Label, 0f);
            mag.ui.gameplay.button_Zoom_Collider.enabled = false;
            //------------------
            Sprite_Alpha(ref mag.ui.gameplay.button_Menu_Sprite, 0f);
            mag.ui.gameplay.button_Menu_Collider.enabled = false;
            //------------------
            if (Global.setting.ui.is_Clock) Label_Alpha(ref mag.ui.gameplay.clock_Label, 0f);
            //------------------
            if (Global.setting.ui.is_Battery) {
                // Like the coordinate and clock labels, the battery sprites are touched only when
                // their setting is on, and _Update checks the same flag when fading and restoring
                // them.
                Sprite_Alpha(ref mag.ui.gameplay.battery_Sprite, 0f);
                Sprite_Alpha(ref mag.ui.gameplay.battery_Bg_Sprite, 0f);
            }
            //------------------
            Sprite_Alpha(ref mag.ui.gameplay.toolbar.bg_Sprite, 0f);
            //---------------------
            Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Dressing_Sprite, 0f);
            mag.ui.gameplay.toolbar.button_Dressing_Collider.enabled = false;
            //---------------------
            Sprite_Alpha(ref mag.ui.gameplay.toolbar.button__Handheld__Bg__Sprite, 0f);
            mag.ui.gameplay.toolbar.button__Handheld__Collider.enabled = false;
            //---------------------
            for (int i = 0; i < mag.ui.gameplay.toolbar.slot_Objs.Length; i++) {
                // The bound comes from slot_Objs, so slot_Bg_Sprites and slot_Colliders must be at
                // least as long, here and in both loops of _Update.
                Sprite_Alpha(ref mag.ui.gameplay.toolbar.slot_Bg_Sprites[i], 0f);
                mag.ui.gameplay.toolbar.slot_Colliders[i].enabled = false;
            }
            //---------------------
            Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Dropper_Sprite, 0f);
            mag.ui.gameplay.toolbar.button_Dropper_Collider.enabled = false;
            //---------------------
            Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Eraser_Sprite, 0f);
            mag.ui.gameplay.toolbar.button_Eraser_Collider.enabled = false;
            //---------------------
            Sprite_Alpha(ref mag.ui.gameplay.toolbar.button__Hide__Sprite, 0f);
            // The hide button's colliders are switched as a group through Colliders_Enable rather
            // than one enabled flag.
            Colliders_Enable(ref mag.ui.gameplay.toolbar.button__Hide__Colliders, false);
            False(mag.ui.gameplay.button_Shovel_Root);
            //------------------
            Sprite_Alpha(ref mag.ui.gameplay.button_Network_Sprite, 0f);
            mag.ui.gameplay.button_Network_Collider.enabled = false;
            //------------------
            if (state == __state.single) {
                Sprite_Alpha(ref mag.ui.gameplay.button_Backward_Sprite, 0f);
                mag.ui.gameplay.button_Backward_Collider.enabled = false;
                //------------------
                Sprite_Alpha(ref mag.ui.gameplay.button_Forward_Sprite, 0f);
                mag.ui.gameplay.button_Forward_Collider.enabled = false;
            } 
            else if (state == __state.multiplay) {
                Sprite_Alpha(ref mag.ui.gameplay.button_Chat_Sprite, 0f);
                mag.ui.gameplay.button_Chat_Collider.enabled = false;
                //------------------
                Sprite_Alpha(ref mag.ui.gameplay.button_Voice_Sprite, 0f);
                mag.ui.gameplay.button_Voice_Collider.enabled = false;
            }
        }
    }
    //---------------------
    private void Setup_Animation(float Time) {
        // Straight line from the current camera size (0.25, set in Setup) at time 0 to the size
        // chosen by zoom.state at Time; with a target of 1 and Time 0.75, Evaluate(0.375) gives
        // 0.625, and the ui curve on the next line gives 0.5 there.
        animation.camera = AnimationCurve.Linear(0f, mag.camera.cameras[mag.camera._id._default].orthographicSize, Time, mag.camera.zoom.sizes[mag.camera.zoom.state]);
        //---------------------
        animation.ui = AnimationCurve.Linear(0f, 0, Time, 1f);
    }
    //=====================
    //[Process]
    //=====================
    private void Process() {
        // Zeroing timer lets a repeated _Start replay the transition from the start of both
        // curves.
        Zero(ref timer);
        True(ref active);
    }
    //=====================
    //[Update]
    //=====================
    public void _Update() {
        // _Update does nothing until Process raises active, and again after the final frame clears
        // it.
        if (active == true) {
            // The tutorial runs its two phases here and returns, so the combined transition below
            // serves only single and multiplay.
            if (state == __state.tutorial) {
                if (step == _step.camera) {
                    // Term_Timer_Step gets step and timer by reference and reports the end of the
                    // camera phase; on that call the camera takes the exact target size instead of
                    // the curve's value, the tile sprite scale offset returns to standard, and
                    // graphics refresh at once.
                    if (Term_Timer_Step(ref step, ref timer, _time.tutorial, true) == true) {
                        mag.camera.cameras[mag.camera._id._default].orthographicSize = mag.camera.zoom.sizes[mag.camera.zoom.state];
                        Set(ref mag.tile_Sprite.sprite.scale_Offset, mag.tile_Sprite.sprite._scale_Offset.standard);
                        mag.graphic.Refresh_Now();
                    }
                    else mag.camera.cameras[mag.camera._id._default].orthographicSize = animation.camera.Evaluate(timer);
                    // Returning here means the ui phase can begin only on a later call, and only
                    // if Term_Timer_Step has moved step to the ui id.
                    return;
                }
                if (step == _step.ui) {
                    // When this phase ends, active is cleared so later updates stop, the movement
                    // buttons settle at alpha.off with colliders back on, and the skip button
                    // shows fully and becomes pressable.
                    if (Term_Timer_Step(ref step, ref timer, _time.tutorial, false) == true) {
                        False(ref active);
                        //------------------
                        Sprite_Alpha(ref mag.ui.gameplay.arrow_Key_Sprite, mag.ui.button.alpha.off);
                        for (int i = 0; i < mag.ui.gameplay.button_Arrow_Colliders.Length; i++) mag.ui.gameplay.button_Arrow_Colliders[i].enabled = true;

                        Sprite_Alpha(ref mag.ui.gameplay.button_Action_Sprite, mag.ui.button.alpha.off);
                        mag.ui.gameplay.button_Action_Collider.enabled = true;

                        Sprite_Alpha(ref mag.ui.gameplay.button_Jump_Sprite, mag.ui.button.alpha.off);
                        mag.ui.gameplay.button_Jump_Collider.enabled = true;
                        //------------------
                        Sprite_Alpha(ref mag.tutorial.cls.skip_Button_Sprite, 1f);
                        mag.tutorial.cls.skip_Button_Collider.enabled = true;
                    } 
                    else {
                        // While fading, the movement buttons scale toward alpha.off and the skip
                        // button toward full opacity; halfway through the one-second phase each
                        // sits at half its target.
                        Sprite_Alpha(ref mag.ui.gameplay.arrow_Key_Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.off);
                        Sprite_Alpha(ref mag.ui.gameplay.button_Action_Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.off);
                        Sprite_Alpha(ref mag.ui.gameplay.button_Jump_Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.off);
                        Sprite_Alpha(ref mag.tutorial.cls.skip_Button_Sprite, animation.ui.Evaluate(timer));
                    }
                    return;
                }
                // A step that is neither camera nor ui leaves the tutorial idle while active stays
                // set.
                return;
            }
            // Single and multiplay share one timer for zoom and fade, so both finish on the same
            // call; Term_Timer gets timer by reference and reports whether the 0.75-second span
            // has passed.
            if (Term_Timer(ref timer, _time.standard, false) == true) {
                False(ref active);
                //------------------
                mag.camera.cameras[mag.camera._id._default].orthographicSize = mag.camera.zoom.sizes[mag.camera.zoom.state];
                //------------------
                Set(ref mag.tile_Sprite.sprite.scale_Offset, mag.tile_Sprite.sprite._scale_Offset.standard);
                // As in the tutorial camera phase, the last frame sets the exact zoom size, resets
                // the tile sprite scale offset and refreshes graphics at once rather than relying
                // on the curve's final value.
                mag.graphic.Refresh_Now();
                //------------------
                Sprite_Alpha(ref mag.ui.gameplay.arrow_Key_Sprite, mag.ui.button.alpha.off);
                for (int i = 0; i < mag.ui.gameplay.button_Arrow_Colliders.Length; i++) mag.ui.gameplay.button_Arrow_Colliders[i].enabled = true;

                Sprite_Alpha(ref mag.ui.gameplay.button_Action_Sprite, mag.ui.button.alpha.off);
                mag.ui.gameplay.button_Action_Collider.enabled = true;

                Sprite_Alpha(ref mag.ui.gameplay.button_Jump_Sprite, mag.ui.button.alpha.off);
                mag.ui.gameplay.button_Jump_Collider.enabled = true;
                //------------------
                if (Global.setting.ui.is_Coord) Label_Alpha(ref mag.ui.gameplay.coord_Label, mag.ui.button.alpha.off);
                //------------------
                Sprite_Alpha(ref mag.ui.gameplay.storage.button_Sprite, mag.ui.button.alpha.on);
                mag.ui.gameplay.storage.button_Collider.enabled = true;
                //------------------
                Sprite_Alpha(ref mag.ui.gameplay.button_Zoom_Sprite, mag.ui.button.alpha.on);
                Label_Alpha(ref mag.ui.gameplay.button_Zoom_Label, mag.ui.button.alpha.on);
                mag.ui.gameplay.button_Zoom_Collider.enabled = true;
                //------------------
                Sprite_Alpha(ref mag.ui.gameplay.button_Menu_Sprite, mag.ui.button.alpha.on);
                mag.ui.gameplay.button_Menu_Collider.enabled = true;
                //------------------
                if (Global.setting.ui.is_Clock) Label_Alpha(ref mag.ui.gameplay.clock_Label, mag.ui.button.alpha.off);
                //------------------
                if (Global.setting.ui.is_Battery) {
                    Sprite_Alpha(ref mag.ui.gameplay.battery_Sprite, mag.ui.button.alpha.off);
                    Sprite_Alpha(ref mag.ui.gameplay.battery_Bg_Sprite, mag.ui.button.alpha.off);
                }
                //------------------
                Sprite_Alpha(ref mag.ui.gameplay.toolbar.bg_Sprite, mag.ui.button.alpha.off);
                //---------------------
                Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Dressing_Sprite, mag.ui.button.alpha.on);
                mag.ui.gameplay.toolbar.button_Dressing_Collider.enabled = true;
                //---------------------
                Sprite_Alpha(ref mag.ui.gameplay.toolbar.button__Handheld__Bg__Sprite, mag.ui.button.alpha.off);
                mag.ui.gameplay.toolbar.button__Handheld__Collider.enabled = true;
                //---------------------
                for (int i = 0; i < mag.ui.gameplay.toolbar.slot_Objs.Length; i++) {
                    Sprite_Alpha(ref mag.ui.gameplay.toolbar.slot_Bg_Sprites[i], mag.ui.button.alpha.off);
                    mag.ui.gameplay.toolbar.slot_Colliders[i].enabled = true;
                }
                //---------------------
                Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Dropper_Sprite, mag.ui.button.alpha.on);
                mag.ui.gameplay.toolbar.button_Dropper_Collider.enabled = true;
                //---------------------
                Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Eraser_Sprite, mag.ui.button.alpha.on);
                mag.ui.gameplay.toolbar.button_Eraser_Collider.enabled = true;
                //---------------------
                Sprite_Alpha(ref mag.ui.gameplay.toolbar.button__Hide__Sprite, mag.ui.button.alpha.on);
                Colliders_Enable(ref mag.ui.gameplay.toolbar.button__Hide__Colliders, true);
                //------------------
                Sprite_Alpha(ref mag.ui.gameplay.button_Network_Sprite, mag.ui.button.alpha.on);
                mag.ui.gameplay.button_Network_Collider.enabled = true;
                //------------------
                if (state == __state.single) {
                    // Single mode also refreshes the tile record before backward and forward
                    // become pressable again.
                    mag.tile.record.Refresh();
                    //------------------
                    mag.ui.gameplay.button_Backward_Collider.enabled = true;
                    mag.ui.gameplay.button_Forward_Collider.enabled = true;
                } 
                else if (state == __state.multiplay) {
                    // Multiplay instead restores chat and voice to alpha.on with their colliders.
                    Sprite_Alpha(ref mag.ui.gameplay.button_Chat_Sprite, mag.ui.button.alpha.on);
                    mag.ui.gameplay.button_Chat_Collider.enabled = true;
                    //------------------
                    Sprite_Alpha(ref mag.ui.gameplay.button_Voice_Sprite, mag.ui.button.alpha.on);
                    mag.ui.gameplay.button_Voice_Collider.enabled = true;
                }
            }
            else {
                // Until the span ends, each call drives the camera from the camera curve and each
                // widget from the ui factor times its final alpha, so a widget aiming at alpha.on
                // sits at half of it when timer is 0.375.
                mag.camera.cameras[mag.camera._id._default].orthographicSize = animation.camera.Evaluate(timer);
                //------------------
                Sprite_Alpha(ref mag.ui.gameplay.arrow_Key_Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.off);
                Sprite_Alpha(ref mag.ui.gameplay.button_Action_Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.off);
                Sprite_Alpha(ref mag.ui.gameplay.button_Jump_Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.off);
                //------------------
                if (Global.setting.ui.is_Coord) Label_Alpha(ref mag.ui.gameplay.coord_Label, animation.ui.Evaluate(timer) * mag.ui.button.alpha.off);
                //------------------
                Sprite_Alpha(ref mag.ui.gameplay.storage.button_Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.on);
                //------------------
                Sprite_Alpha(ref mag.ui.gameplay.button_Zoom_Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.on);
                Label_Alpha(ref mag.ui.gameplay.button_Zoom_Label, animation.ui.Evaluate(timer) * mag.ui.button.alpha.on);
                //------------------
                Sprite_Alpha(ref mag.ui.gameplay.button_Menu_Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.on);
                //------------------
                if (Global.setting.ui.is_Clock) Label_Alpha(ref mag.ui.gameplay.clock_Label, animation.ui.Evaluate(timer) * mag.ui.button.alpha.off);
                //------------------
                if (Global.setting.ui.is_Battery) {
                    Sprite_Alpha(ref mag.ui.gameplay.battery_Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.off);
                    Sprite_Alpha(ref mag.ui.gameplay.battery_Bg_Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.off);
                }
                //------------------
                Sprite_Alpha(ref mag.ui.gameplay.toolbar.bg_Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.off);
                //------------------
                Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Dressing_Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.on);
                //------------------
                Sprite_Alpha(ref mag.ui.gameplay.toolbar.button__Handheld__Bg__Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.off);
                //------------------
                for (int i = 0; i < mag.ui.gameplay.toolbar.slot_Objs.Length; i++)
                    Sprite_Alpha(ref mag.ui.gameplay.toolbar.slot_Bg_Sprites[i], animation.ui.Evaluate(timer) * mag.ui.button.alpha.off);
                //------------------                
                Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Dropper_Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.on);
                //------------------
                Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Eraser_Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.on);
                //------------------
                Sprite_Alpha(ref mag.ui.gameplay.toolbar.button__Hide__Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.on);
                //------------------
                Sprite_Alpha(ref mag.ui.gameplay.button_Network_Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.on);
                //------------------
                if (state == __state.single) {
                    Sprite_Alpha(ref mag.ui.gameplay.button_Backward_Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.off);
                    //------------------
                    Sprite_Alpha(ref mag.ui.gameplay.button_Forward_Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.off);
                } 
                else if (state == __state.multiplay) {
                    Sprite_Alpha(ref mag.ui.gameplay.button_Chat_Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.on);
                    //------------------
                    Sprite_Alpha(ref mag.ui.gameplay.button_Voice_Sprite, animation.ui.Evaluate(timer) * mag.ui.button.alpha.on);
                }
            }
        }
    }
}
