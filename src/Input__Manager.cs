/*
 * Turns touch input into game actions each frame. It clears the per-frame key flags and shrinks
 * the tap effect. On mobile it then casts every active touch through the UI and world cameras and
 * sends each touch, by its phase, to the began handler, to Stationary or to Ended. Stationary and
 * its helpers set keep on the on-screen direction, jump and action keys and record which touch
 * index holds each one; Ended releases a key only when the finger that held it lifts and no touch
 * still holds it. Update__Check then folds the held keys into direction, and a press of the Escape
 * key first maps the current state to that screen's back action and skips touch handling for that
 * frame.
 */
using UnityEngine;

/// <summary>
/// Reads game state and screens through mag and writes per-frame flags, such as is_Build_Record and
/// the _Key records, that Update__Check reads later in the same _Update call.
/// </summary>
public class Input__Manager : MyBehaviour
{
    /// <summary>
    /// Root of every system this class reads or calls: state tests through mag.main, screens
    /// through mag.ui, cameras, the tile record and painter, the position converter, accounts and
    /// multiplayer.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Receives each touch in its Began phase with the UI hits, the world hits and the touch index;
    /// the back key also uses began.menu to close the get-candies screen.
    /// </summary>
    public Input__Began began;
    /// <summary>
    /// Tap effect placed by Effect__Activate and shrunk by Effect__Update; effect_Sprite's alpha is
    /// what hides it, because Effect__Disable leaves the object active.
    /// </summary>
    public GameObject effect_Obj;
    public UISprite effect_Sprite;
    /// <summary>
    /// Gate for the whole frame: while false, _Update returns at once, so the key flags keep their
    /// last values and direction is not recomputed.
    /// </summary>
    [System.NonSerialized] public bool is_Can_Input;
    /// <summary>
    /// True for the frame when any direction, corner, jump or action button is held by a touch;
    /// cleared at the start of each refresh.
    /// </summary>
    [System.NonSerialized] public bool is_Input;
    /// <summary>
    /// Set only while a record button is held in the matching mode; when it is still false as
    /// Update__Check runs, the tile record's Continue_End is called.
    /// </summary>
    [System.NonSerialized] public bool is_Build_Record;
    /// <summary>
    /// Cleared in every refresh together with is_Build_Record.
    /// </summary>
    [System.NonSerialized] public bool is_Buy_Item;
    /// <summary>
    /// Out-value shared by the hit helpers: Term__Inputs writes the array index of the matched
    /// button here and callers read it right after, as a key number or toolbar slot. It keeps its
    /// old value when nothing matches.
    /// </summary>
    [System.NonSerialized] public int object_Id;
    /// <summary>
    /// Written by Term__Input__Page as prev_int or next_int when one of the two page buttons is
    /// hit.
    /// </summary>
    [System.NonSerialized] public int page_Direction;
    /// <summary>
    /// Object of the hit most recently examined by Term__Input__Objects; it is overwritten even
    /// when that hit is not UI-tagged, so it is only meaningful right after a check.
    /// </summary>
    [System.NonSerialized] public GameObject hit_Obj;
    [System.NonSerialized] public int touch_Id_Tile_Menu;
    Vector3 camera_Viewport_Point;
    public _Key _up = new _Key();
    public _Key _down = new _Key();
    public _Key _left = new _Key();
    public _Key _right = new _Key();
    public _Key jump = new _Key();
    public _Key action = new _Key();
    /// <summary>
    /// Result of Update__Check per axis, using the values in directions: -1, 0 or 1.
    /// </summary>
    public Direction direction = new Direction();
    public Directions directions = new Directions();
    public _Effect _effect = new _Effect();
    public _Ray _ray = new _Ray();
    public _Touch _touch = new _Touch();
    /// <summary>
    /// Which touch index holds each on-screen button, so Ended can release only the buttons that
    /// the lifting finger held.
    /// </summary>
    public Touch_Ids touch_Ids = new Touch_Ids();

    /// <summary>
    /// Must run before the first mobile frame: it puts both axes at the neutral value and allocates
    /// number_Limit slots of UI-space and world-space touch data, which Mobile, Stationary and
    /// Ended index by touch index.
    /// </summary>
    public void Init()
    {
        Set(ref direction.horizontal, directions._null);
        Set(ref direction.vertical, directions._null);

        // Both arrays have number_Limit entries, the same bound the touch count is held to in
        // Mobile, so every touch index the loop uses has a slot.
        _touch.ui = new _Touch.UI[_touch.number_Limit];
        _touch._default = new _Touch._Default[_touch.number_Limit];

        // Each slot gets its own object, because the handlers write position and flags into the
        // slot in place.
        for (int i = 0; i < _touch.ui.Length; i++)
        {
            _touch.ui[i] = new _Touch.UI();
            _touch._default[i] = new _Touch._Default();
        }
    }

    /// <summary>
    /// Per-frame state of one virtual button. prev holds last frame's keep, copied just before keep
    /// is cleared. keep must be set again in every frame the button is held, end marks the frame
    /// its touch lifted, and start is cleared each frame and read by Update__Check.
    /// </summary>
    public class _Key
    {
        public bool prev;
        public bool start;
        public bool keep;
        public bool end;
    }

    public class Direction
    {
        public int horizontal;
        public int vertical;
    }

    /// <summary>
    /// Axis values: left and down are -1, right and up are 1, and _null has no initializer, so it
    /// is the int default 0, used as neutral.
    /// </summary>
    public class Directions
    {
        public readonly int _null;
        public readonly int left = -1;
        public readonly int right = 1;
        public readonly int up = 1;
        public readonly int down = -1;
    }

    public class _Effect
    {
        public bool active;
        /// <summary>
        /// Rate passed through MyExtension.TiMe to get each frame's scale step for the tap effect.
        /// </summary>
        public readonly float scale_Speed = 5f;
    }

    public class _Ray
    {
        public RaycastHit hit;
        /// <summary>
        /// Hits of the current touch from the UI camera and from the world camera; Mobile
        /// overwrites both for each touch in turn.
        /// </summary>
        public RaycastHit[] hits_Ui;
        public RaycastHit[] hits_Default;
        public Ray ray;
        public readonly int center_Z = -2;
        /// <summary>
        /// Maximum ray length for both raycasts in Mobile; colliders farther along the ray than
        /// this are not reported.
        /// </summary>
        public readonly int distance = 10;
    }

    public class _Touch
    {
        /// <summary>
        /// Touches handled this frame: zeroed in Touch_Start, then set from Input.touchCount with
        /// the limit applied.
        /// </summary>
        public int number;
        /// <summary>
        /// Set when any UI-tagged collider lay under a held or moving touch this frame; reset in
        /// Touch_Start.
        /// </summary>
        public bool touch_UI;
        /// <summary>
        /// Position of each touch as an offset from the UI camera's centre, indexed by touch index.
        /// </summary>
        public UI[] ui;
        /// <summary>
        /// The same touches measured with the world camera, plus per-slot start and keep flags;
        /// Stationary sets keep for its touch index and Touch_Start clears every slot each frame.
        /// </summary>
        public _Default[] _default;
        /// <summary>
        /// Most touches handled at once. Ended also stores it as the touch id of a released button,
        /// since valid touch indexes run 0 to number_Limit - 1, so no live touch can match it.
        /// </summary>
        public readonly int number_Limit = 5;

        public class UI
        {
            public Vector2 position;
        }

        public class _Default
        {
            public Vector2 position;
            public bool start;
            public bool keep;
        }
    }

    /// <summary>
    /// Each field holds the touch index that last held that button through Stationary__Control or
    /// its corner variant, or number_Limit after Ended released it.
    /// </summary>
    public class Touch_Ids
    {
        public int up;
        public int down;
        public int left;
        public int right;
        public int up_Left;
        public int up_Right;
        public int down_Left;
        public int down_Right;
        public int jump;
        public int action;
    }

    /// <summary>
    /// Public per-frame entry point. The order matters: refresh first so keep is empty before
    /// touches set it again, then the effect, then touch handling, and Update__Check last, because
    /// it reads the keep flags the touches just set.
    /// </summary>
    public void _Update()
    {
        if (is_Can_Input)
        {
            Update__Refresh();
            Effect__Update();
            // Off mobile no touch sets keep after the refresh, so Update__Check falls into its
            // neither-held branches and sets both axes to _null.
            if (Term_Platform_Mobile()) Mobile();
            Update__Check();
        }
    }

    /// <summary>
    /// Clears per-frame flags so a button counts as held only if some touch claims it again in this
    /// frame.
    /// </summary>
    void Update__Refresh()
    {
        False(ref is_Input);

        Update__Refresh__Key(_up);
        Update__Refresh__Key(_down);
        Update__Refresh__Key(_left);
        Update__Refresh__Key(_right);
        Update__Refresh__Key(action);
        Update__Refresh__Key(jump);

        False(ref is_Build_Record);
        False(ref is_Buy_Item);
    }

    /// <summary>
    /// prev is copied from keep before keep is cleared; a button held last frame therefore shows
    /// prev true and keep false until a touch this frame sets keep again.
    /// </summary>
    void Update__Refresh__Key(_Key Key)
    {
        Set(ref Key.prev, Key.keep);
        False(ref Key.start);
        False(ref Key.keep);
        False(ref Key.end);
    }

    /// <summary>
    /// Turns the key flags into direction, one axis at a time, and then ends the tile record run
    /// unless a record button was held this frame.
    /// </summary>
    void Update__Check()
    {
        // A start sets the axis, but it lasts only when both opposing keys are kept: with
        // _left.start and no key kept, the first block below resets horizontal to _null.
        if (_left.start) Set(ref direction.horizontal, directions.left);
        if (_right.start) Set(ref direction.horizontal, directions.right);
        if (_down.start) Set(ref direction.vertical, directions.down);
        if (_up.start) Set(ref direction.vertical, directions.up);

        // These two blocks resolve the horizontal axis from held keys. Only left kept: the first
        // block is skipped and the second sets left. Only right kept: the first sets right and the
        // second is skipped. Neither kept: both set _null. Both kept: neither block runs, so the
        // axis keeps its previous value or the one a start just set.
        if (!_left.keep)
        {
            if (_right.keep) Set(ref direction.horizontal, directions.right);
            else Set(ref direction.horizontal, directions._null);
        }
        if (!_right.keep)
        {
            if (_left.keep) Set(ref direction.horizontal, directions.left);
            else Set(ref direction.horizontal, directions._null);
        }
        // Same resolution for the vertical axis, with up and down in place of right and left.
        if (!_up.keep)
        {
            if (_down.keep) Set(ref direction.vertical, directions.down);
            else Set(ref direction.vertical, directions._null);
        }
        if (!_down.keep)
        {
            if (_up.keep) Set(ref direction.vertical, directions.up);
            else Set(ref direction.vertical, directions._null);
        }
        // is_Build_Record is cleared in every refresh and set again only while a record button is
        // held, so the record run ends on the first frame that button is not held.
        if (!is_Build_Record) mag.tile.record.Continue_End();
    }

    /// <summary>
    /// Restarts the tap effect at Position's x and y: activated, back to full scale, fully opaque,
    /// and flagged so that Effect__Update shrinks it on each following update.
    /// </summary>
    public void Effect__Activate(Vector3 Position)
    {
        Active(effect_Obj, true);
        PosSet(effect_Obj, Position.x, Position.y);
        ScaleOne(effect_Obj);
        Sprite_Alpha(ref effect_Sprite, 1);
        True(ref _effect.active);
    }

    /// <summary>
    /// Runs every frame of _Update while the effect is flagged active, whatever the platform.
    /// </summary>
    void Effect__Update()
    {
        if (_effect.active)
        {
            // The scale changes by a step made by MyExtension.TiMe from scale_Speed and then
            // Opposite; once the X scale reaches zero or below, the effect is turned off.
            ScaleAdd(effect_Obj, MyExtension.TiMe(_effect.scale_Speed).Opposite());
            if (MyExtension.ScaleX(effect_Obj) <= 0) Effect__Disable();
        }
    }

    /// <summary>
    /// Stops the shrinking and hides the effect through sprite alpha; Effect__Activate sets the
    /// alpha back to 1 and reactivates the object.
    /// </summary>
    public void Effect__Disable()
    {
        False(ref _effect.active);
        Sprite_Alpha(ref effect_Sprite, 0);
    }

    /// <summary>
    /// A viewport point (0 to 1 from the bottom left) becomes an offset from the camera's centre in
    /// the game's screen units, scaled by the camera's orthographicSize as Camera__Manager measures
    /// the view.
    /// </summary>
    void Screen_To_Local(Camera Camera, Vector3 Viewport_Position, ref Vector2 Local_Position)
    {
        // Worked example: viewport point (0.75, 0.25), _Screen.width 2, _Screen.height 4 and
        // orthographicSize 5 give (0.25 * 2 * 5, -0.25 * 4 * 5) = (2.5, -5); the viewport centre
        // (0.5, 0.5) gives (0, 0) for any camera.
        Set(ref Local_Position, new Vector2((Viewport_Position.x - 0.5f) * _Screen.width, (Viewport_Position.y - 0.5f) * _Screen.height) * Camera.orthographicSize);
    }

    /// <summary>
    /// Same conversion for the mouse cursor position.
    /// </summary>
    void Screen_To_Local_Mouse(Camera Camera, ref Vector2 Local_Position)
    {
        Screen_To_Local(Camera, Camera.ScreenToViewportPoint(Input.mousePosition), ref Local_Position);
    }

    /// <summary>
    /// Touch_Id is an index into Unity's current touch list as taken by Input.GetTouch, so the same
    /// value refers to the same slot in the position arrays.
    /// </summary>
    void Screen_To_Local_Mobile(int Touch_Id, Camera Camera, ref Vector2 Local_Position)
    {
        Screen_To_Local(Camera, Camera.ScreenToViewportPoint(Input.GetTouch(Touch_Id).position), ref Local_Position);
    }

    /// <summary>
    /// Runs on every mobile frame before the touch loop, even with no finger down. It clears the
    /// per-frame touch data and then gives the active input screen its start hook. In
    /// gameplay.active the piano, vibraphone and trumpet are tried in that order, and the first
    /// active one takes the hook; the toolbar gets it only when none of the three is active.
    /// </summary>
    void Touch_Start()
    {
        Zero(ref _touch.number);
        False(ref _touch.touch_UI);
        for (int i = 0; i < _touch._default.Length; i++)
        {
            False(ref _touch._default[i].start);
            False(ref _touch._default[i].keep);
        }
        // Only gameplay.active, the penguin trap and connect four have a start hook; in other
        // states only the reset above happens.
        if (mag.main.Term__State(_State.gameplay.active))
        {
            if (mag.ui.gameplay.piano.Term_Active())
            {
                mag.ui.gameplay.piano.Input_Start();
            }
            else if(mag.ui.gameplay.vibraphone.Term_Active())
            {
                mag.ui.gameplay.vibraphone.Input_Start();
            }
            else if (mag.ui.gameplay.trumpet.Term_Active())
            {
                mag.ui.gameplay.trumpet.Input_Update_Start();
            }
            else
            {
                mag.ui.gameplay.toolbar.Update__Input__Start();
            }
        }
        else if (mag.main.Term__State(_State.gameplay.penguin_Trap))
        {
            mag.ui.gameplay.penguin_Trap.Ice_Cube__Input__Update__Start();
        }
        else if (mag.main.Term__State(_State.gameplay.connect_Four))
        {
            mag.ui.gameplay.connect_Four.Piece__Input__Update__Start();
        }
    }

    /// <summary>
    /// Counterpart hook run after the touch loop in the same frame. It has no toolbar or
    /// connect-four case, so those two get only the start hook.
    /// </summary>
    void Touch_End()
    {
        if (mag.main.Term__State(_State.gameplay.active))
        {
            if (mag.ui.gameplay.piano.Term_Active())
            {
                mag.ui.gameplay.piano.Input_End();
            }
            else if (mag.ui.gameplay.vibraphone.Term_Active())
            {
                mag.ui.gameplay.vibraphone.Input_End();
            }
            else if (mag.ui.gameplay.trumpet.Term_Active())
            {
                mag.ui.gameplay.trumpet.Input_Update_End();
            }
        }
        else if (mag.main.Term__State(_State.gameplay.penguin_Trap))
        {
            mag.ui.gameplay.penguin_Trap.Ice_Cube__Input__Update__End();
        }
    }

    /// <summary>
    /// Per-frame touch pass. With touches down, each of up to number_Limit touches is turned into
    /// positions in both camera spaces and raycast from both cameras, then sent by phase. Began
    /// gets both hit arrays, Stationary and Moved go to Stationary with only the UI hits, Ended
    /// goes to Ended, and a Canceled touch matches none of these branches.
    /// </summary>
    void Mobile()
    {
        // A back press in this frame skips everything below, Touch_Start and Touch_End included.
        if (Mobile__Android__Back()) return;
        Touch_Start();
        if (Input.touchCount > 0)
        {
            Set(ref _touch.number, Input.touchCount);
            // The loop below indexes the number_Limit-slot arrays, so the count must not exceed
            // number_Limit after this call.
            Check_Limit_Bigger(ref _touch.number, _touch.number_Limit);

            for (int i = 0; i < _touch.number; i++)
            {
                // Both positions are written before any handler runs, because Stationary and Ended
                // read them through the same index.
                Screen_To_Local_Mobile(i, mag.camera.cameras[mag.camera._id.ui], ref _touch.ui[i].position);
                Screen_To_Local_Mobile(i, mag.camera.cameras[mag.camera._id._default], ref _touch._default[i].position);
                // The same screen point is cast from both cameras, since UI and world objects are
                // seen by different cameras; after both casts _ray.ray holds the world-camera ray.
                _ray.ray = mag.camera.cameras[mag.camera._id.ui].ScreenPointToRay(Input.GetTouch(i).position);
                _ray.hits_Ui = Physics.RaycastAll(_ray.ray, _ray.distance);
                _ray.ray = mag.camera.cameras[mag.camera._id._default].ScreenPointToRay(Input.GetTouch(i).position);
                _ray.hits_Default = Physics.RaycastAll(_ray.ray, _ray.distance);

                // Moved is handled like Stationary, so a finger sliding across the screen keeps
                // pressing whatever button is under it in each frame.
                if (Input.GetTouch(i).phase == TouchPhase.Began) began.Input(
                    _ray.hits_Ui,
                    _ray.hits_Default,
                    i
                );
                else if (Input.GetTouch(i).phase == TouchPhase.Stationary || Input.GetTouch(i).phase == TouchPhase.Moved
                ) Stationary(
                    _ray.hits_Ui,
                    i
                );
                else if (Input.GetTouch(i).phase == TouchPhase.Ended
                ) Ended(
                    _ray.hits_Ui,
                    i
                );
            }
            // Called once in each frame that has at least one touch, whatever the phases.
            mag.multi.Idle__Reset();
        }
        Touch_End();
    }

    /// <summary>
    /// Maps the Escape key to the current screen's back, close or no action by testing states in a
    /// fixed order, where the first match wins. States fall into four groups: gameplay, menus over
    /// gameplay, menus over menus, and network screens. It returns true for any press, even when no
    /// state matched, so Mobile skips touch handling for that frame.
    /// </summary>
    bool Mobile__Android__Back()
    {
        if (Input.GetKeyDown(KeyCode.Escape))// 안드로이드만 적용
        {
            // In gameplay, back toggles between the active and hidden views; each direction runs
            // only when the tutorial lock check returns true.
            if (mag.main.Term__State__Gameplay())
            {
                if (mag.main.Term__State(_State.gameplay.active))
                {
                    // Hide gets the other state and a flag that differs between the two
                    // directions.
                    if (mag.tutorial.Term__Lock()) mag.ui.gameplay.Hide(_State.gameplay.hide, false);
                }
                else if (mag.main.Term__State(_State.gameplay.hide))
                {
                    if (mag.tutorial.Term__Lock()) mag.ui.gameplay.Hide(_State.gameplay.active, true);
                }
                else if (mag.main.Term__State(_State._update.updated))
                {
                    mag.ui.menu.Close(true);
                }
                else if (mag.main.Term__State(_State._update.new_Version))
                {
                    mag.ui.gameplay.update.Input__Update_Confirm__Back();
                }
                else if (mag.main.Term__State(_State.gameplay.tile_Edit))
                {
                    mag.ui.gameplay.tile_Edit.Input__Quit();
                }
                else if (mag.main.Term__State(_State.gameplay.toggle))
                {
                    mag.ui.gameplay.toggle_Mode.Close();
                }
                else if (mag.main.Term__State(_State.gameplay.playback))
                {
                    mag.ui.gameplay.playback.Input__Back();
                }
                else if (mag.main.Term__State(_State.gameplay.free_Candys_Confirm))
                {
                    mag.ui.gameplay.free_Candy.Input_Confirm_Close();
                }
                else if (mag.main.Term__State(_State.gameplay.tutorial_Skip_Confirm)) {
                    mag.tutorial.Input__Skip__Confirm__No();
                }
                else if (mag.main.Term__State(_State.gameplay.clock))
                {
                    mag.ui.gameplay.clock.Close();
                }
                else if (mag.main.Term__State(_State.gameplay.calendar))
                {
                    mag.ui.gameplay.calendar.Close();
                }
                else if (mag.main.Term__State(_State.gameplay.compass))
                {
                    mag.ui.gameplay.compass.Close();
                }
                else if (mag.main.Term__State(_State.gameplay.calculator))
                {
                    mag.ui.gameplay.calculator.Close();
                }
                else if (mag.main.Term__State(_State.gameplay.eye_Test_Paper))
                {
                    mag.ui.gameplay.eye_Test_Paper.Close();
                }
                else if (mag.main.Term__State(_State.gameplay.crocodile_Dentist))
                {
                    mag.ui.gameplay.crocodile_Dentist.Close();
                }
                else if (mag.main.Term__State(_State.gameplay.penguin_Trap))
                {
                    mag.ui.gameplay.penguin_Trap.Close();
                }
                else if (mag.main.Term__State(_State.gameplay.connect_Four))
                {
                    mag.ui.gameplay.connect_Four.Close();
                }
            }
            else if (mag.main.Term__State__Menu__Gameplay())
            {
                if (mag.main.Term__State(_State.menu.tile))
                {
                    if (mag.tutorial.Term__Lock()) mag.ui.menu.tile.Input__Close();
                }
                else if (mag.main.Term__State(_State.menu._tile.buy))
                {
                    mag.ui.menu.tile.Buy__Input__Close();
                }
                else if (mag.main.Term__State(_State.menu._tile.candy_Not_Enough))
                {
                    mag.ui.menu.tile.Candy_Not_Enough__Confirm__No();
                }
                else if (mag.main.Term__State(_State.menu.dressing))
                {
                    // Closing the dressing menu is gated by its own tutorial check, separate from
                    // the general lock used for the tile menu.
                    if (mag.tutorial.Term__Lock__Input__Menu__Dressing__Close()) mag.ui.menu.dressing.Input__Close();
                }
                else if (mag.main.Term__State(_State.menu._dressing.buy))
                {
                    mag.ui.menu.dressing.Input__Buy__Close();
                }
                else if (mag.main.Term__State(_State.menu._dressing.candy_Not_Enough))
                {
                    mag.ui.menu.dressing.Candy_Not_Enough__Confirm__No();
                }
                else if (mag.main.Term__State(_State.menu.photo))
                {
                    mag.ui.gameplay.photo.Input_Menu_Close();
                }
            }
            else if (mag.main.Term__State__Menu__Menu())
            {
                if (mag.main.Term__State(_State.menu.main))
                {
                    if (mag.tutorial.Term__Lock__Input__Main_Menu__Close()) mag.ui.menu.Close(true);
                }
                else if (mag.main.Term__State(_State.menu.world))
                {
                    if (mag.tutorial.Term__Lock__Input__Menu__World__Close()) mag.ui.menu.main.Main_(false);
                }
                else if (mag.main.Term__State(_State.menu._world._new.main))
                {
                    mag.ui.menu.world.Main_Menu();
                }
                else if (mag.main.Term__State(_State.menu._world._new.confirm))
                {
                    mag.ui.menu.world.Input_New_Confirm_No();
                }
                else if (mag.main.Term__State(_State.menu._world._new.terrain))
                {
                    mag.ui.menu.world.New_Main(false);
                }
                else if (mag.main.Term__State(_State.menu._world._new.geology))
                {
                    mag.ui.menu.world.New_Main(false);
                }
                else if (mag.main.Term__State(_State.menu._world._new.size))
                {
                    mag.ui.menu.world.New_Main(false);
                }
                else if (mag.main.Term__State(_State.menu._world.save))
                {
                    if (mag.tutorial.Term__Lock__Input__Menu__World__Save__Close()) mag.ui.menu.world.Main_Menu();
                }
                else if (mag.main.Term__State(_State.menu._world.save_Confirm))
                {
                    if (mag.tutorial.Term__Lock__Input__Menu__World__Save__Confirm__No()) mag.ui.menu.world.Input_Save_Confirm_No();
                }
                else if (mag.main.Term__State(_State.menu._world.load))
                {
                    mag.ui.menu.world.Main_Menu();
                }
                else if (mag.main.Term__State(_State.menu._world.load_Confirm))
                {
                    mag.ui.menu.world.Input_Load_Confirm_No();
                }
                else if (mag.main.Term__State(_State.menu._world.delete))
                {
                    mag.ui.menu.world.Main_Menu();
                }
                else if (mag.main.Term__State(_State.menu._world.delete_Confirm))
                {
                    mag.ui.menu.world.Input_Delete_Confirm_No();
                }
                else if (mag.main.Term__State(_State.menu._world.slot.buy))
                {
                    mag.ui.menu.world.Input_Data_Slot_Add_Close();
                }
                else if (mag.main.Term__State(_State.menu._world.slot.candy_Not_Enough))
                {
                    mag.ui.menu.world.Data_Slot_Add_Candy_Not_Enough_No();
                }
                else if (mag.main.Term__State(_State.menu.shop))
                {
                    mag.ui.menu.main.Main_(false);
                }
                else if (mag.main.Term__State(_State.menu.get_Candys))
                {
                    // This state closes through began.menu rather than through mag.ui.
                    began.menu.Get_Candys__Close();
                }
                else if (mag.main.Term__State(_State.menu.free_Candys_Confirm))
                {
                    mag.ui.menu.get_Candy.Input_Confirm_Close();
                }
                else if (mag.main.Term__State(_State.menu.iap_Closed_Message))
                {
                    mag.ui.menu.get_Candy.Input_Message();
                }
                else if (mag.main.Term__State(_State.menu.unlock.tile.menu))
                {
                    // Tile and dressing unlock screens step back one level each: a confirm or type
                    // page returns to its menu, and a not-enough-candy prompt answers no.
                    mag.ui.menu.unlock.Menu__Back();
                }
                else if (mag.main.Term__State(_State.menu.unlock.tile._all.confirm))
                {
                    mag.ui.menu.unlock.Tile__Menu();
                }
                else if (mag.main.Term__State(_State.menu.unlock.tile._all.candy_Not_Enough))
                {
                    mag.ui.menu.unlock.Tile__Buy_All__Candy_Not_Enough__No();
                }
                else if (mag.main.Term__State(_State.menu.unlock.tile.type))
                {
                    mag.ui.menu.unlock.Tile__Type__Back();
                }
                else if (mag.main.Term__State(_State.menu.unlock.tile._type.confirm))
                {
                    mag.ui.menu.unlock.Tile__Type();
                }
                else if (mag.main.Term__State(_State.menu.unlock.tile._type.candy_Not_Enough))
                {
                    mag.ui.menu.unlock.Tile__Buy_Type__Candy_Not_Enough__No();
                }
                else if (mag.main.Term__State(_State.menu.unlock.dressing.menu))
                {
                    mag.ui.menu.unlock.Menu__Back();
                }
                else if (mag.main.Term__State(_State.menu.unlock.dressing._all.confirm))
                {
                    mag.ui.menu.unlock.Dressing__Menu();
                }
                else if (mag.main.Term__State(_State.menu.unlock.dressing._all.candy_Not_Enough))
                {
                    mag.ui.menu.unlock.Dressing__Buy_All__Candy_Not_Enough__No();
                }
                else if (mag.main.Term__State(_State.menu.unlock.dressing.type))
                {
                    mag.ui.menu.unlock.Dressing__Type__Back();
                }
                else if (mag.main.Term__State(_State.menu.unlock.dressing._type.confirm))
                {
                    mag.ui.menu.unlock.Dressing__Type();
                }
                else if (mag.main.Term__State(_State.menu.unlock.dressing._type.candy_Not_Enough))
                {
                    mag.ui.menu.unlock.Dressing__Buy_Type__Candy_Not_Enough__No();
                }
                else if (mag.main.Term__State(_State.menu.profile))
                {
                    mag.ui.menu.profile.Back();
                }
                else if (mag.main.Term__State(_State.menu.task))
                {
                    mag.ui.menu.task.Back();
                }
                else if (mag.main.Term__State(_State.menu.setting))
                {
                    mag.ui.menu.main.Main_(false);
                }
                else if (mag.main.Term__State(_State.menu._setting.sound))
                {
                    mag.ui.menu.setting.Main_(true);
                }
                else if (mag.main.Term__State(_State.menu._setting.ui))
                {
                    mag.ui.menu.setting.Main_(true);
                }
                else if (mag.main.Term__State(_State.menu._setting.graphic))
                {
                    mag.ui.menu.setting.Main_(true);
                }
                else if (mag.main.Term__State(_State.menu._setting.multiplayer))
                {
                    mag.ui.menu.setting.Main_(true);
                }
                else if (mag.main.Term__State(_State.menu._setting.player))
                {
                    mag.ui.menu.setting.Main_(true);
                }
                else if (mag.main.Term__State(_State.menu._setting.language))
                {
                    // Language is the only settings page with its own Back method.
                    mag.ui.menu.setting.language.Back();
                }
                else if (mag.main.Term__State(_State.menu._setting.update))
                {
                    mag.ui.menu.setting.Main_(true);
                }
                else if (mag.main.Term__State(_State.menu._setting.advertise))
                {
                    mag.ui.menu.setting.Main_(true);
                }
                else if (mag.main.Term__State(_State.menu._setting.protect))
                {
                    mag.ui.menu.setting.Main_(true);
                }
                else if (mag.main.Term__State(_State.menu.rate_It_Confirm))
                {
                    mag.ui.menu.main.Rate_It__Confirm__Input__No();
                }
                else if (mag.main.Term__State(_State.menu.download))
                {
                    mag.ui.menu.download.Back();
                }
                else if (mag.main.Term__State(_State.menu.message))
                {
                    mag.ui.menu.message.Back();
                }
                else if (mag.main.Term__State(_State.menu.contact))
                {
                    mag.ui.menu.contact.Back();
                }
                else if (mag.main.Term__State(_State.menu.about))
                {
                    mag.ui.menu.about.Back();
                }
                else if (mag.main.Term__State(_State.menu.homepage_Confirm))
                {
                    mag.ui.menu.main.Homepage__Confirm__Input__No();
                }
                else if (mag.main.Term__State(_State.menu._tutorial.confirm))
                {
                    mag.ui.menu.main.Tutorial__Confirm__Input__No();
                }
                else if (mag.main.Term__State(_State.menu._quit.confirm))
                {
                    mag.ui.menu.main.Quit__Confirm__Input__No();
                }
                else if (mag.main.Term__State(_State.menu.texture))
                {
                    mag.ui.texture.Close();
                }
            }
            else if (mag.main.Term__State__Network())
            {
                if (mag.main.Term__State(_State.network.single.menu))
                {
                    mag.network.single.Menu__Close();
                }
                else if (mag.main.Term__State(_State.network.single.multiplayer))
                {
                    mag.network.single.Menu();
                }
                else if (mag.main.Term__State(_State.network.single._multiplayer.world.main))
                {
                    mag.network.single.multiplayer.world.Main__Back();
                }
                else if (mag.main.Term__State(_State.network.single._multiplayer.world.create.process.main))
                {
                    mag.network.single.multiplayer.world.Main_();
                }
                else if (mag.main.Term__State(_State.network.single._multiplayer.world.create.process.quick_Create.creating))
                {
                    // While a quick create is running or has failed, back calls the close or OK
                    // handler of the quick-create flow.
                    mag.network.single.multiplayer.world.create.Quick_Create__Creating__Close();
                }
                else if (mag.main.Term__State(_State.network.single._multiplayer.world.create.process.quick_Create.create_Fail))
                {
                    mag.network.single.multiplayer.world.create.Quick_Create__Fail__Input__Ok();
                }
                else if (mag.main.Term__State(_State.network.single._multiplayer.world.create.room_Name.main))
                {
                    mag.network.single.multiplayer.world.create.configure.Room_Name__Back();
                }
                else if (mag.main.Term__State(_State.network.single._multiplayer.world.create.type.main))
                {
                    mag.network.single.multiplayer.world.create.configure.Type__Back();
                }
                else if (mag.main.Term__State(_State.network.single._multiplayer.world.create.region))
                {
                    mag.network.single.multiplayer.world.region.Back();
                }
                else if (mag.main.Term__State(_State.network.single._multiplayer.world.create.setting.main))
                {
                    mag.network.single.multiplayer.world.create.configure.Setting__Back();
                }
                else if (mag.main.Term__State(_State.network.single._multiplayer.world.create.setting.confirm))
                {
                    mag.network.single.multiplayer.world.create.configure.Setting__Confirm__Input__No();
                }
                else if (mag.main.Term__State(_State.network.single._multiplayer.world.create.setting.creating))
                {
                    mag.network.single.multiplayer.world.create.configure.Connect__Creating__Close();
                }
                else if (mag.main.Term__State(_State.network.single._multiplayer.world.create.setting.create_Fail))
                {
                    mag.network.single.multiplayer.world.create.configure.Connect__Fail__Input__Ok();
                }
                else if (mag.main.Term__State(_State.network.single._multiplayer.world.join.process))
                {
                    mag.network.single.multiplayer.world.Main_();
                }
                else if (mag.main.Term__State(_State.network.single._multiplayer.world.join.region))
                {
                    mag.network.single.multiplayer.world.region.Back();
                }
                else if (mag.main.Term__State(_State.network.single._multiplayer.world.join.select_Room))
                {
                    mag.network.single.multiplayer.world.join.select_Room.Back();
                }
                else if (mag.main.Term__State(_State.network.single._multiplayer.world.join.password_Wrong))
                {
                    mag.network.single.multiplayer.world.join.select_Room.Input_Password_Wrong_Ok();
                }
                else if (mag.main.Term__State(_State.network.single._multiplayer.world.join.invite))
                {
                    mag.network.single.multiplayer.world.join.select_Room.Input_Join_Cancel();
                }
                else if (mag.main.Term__State(_State.network.single._multiplayer.world.join.join_Fail))
                {
                    mag.network.single.multiplayer.world.join.select_Room.Input_Join_Room_Fail_Ok();
                }
                else if (mag.main.Term__State(_State.network.single._multiplayer.world.join.invite_Rejected))
                {
                    mag.network.single.multiplayer.world.join.select_Room.Input_Invite_Rejected_Ok();
                }
                else if (mag.main.Term__State(_State.network.single.world_Cloud.main))
                {
                    mag.network.single.Menu();
                }
                else if (mag.main.Term__State(_State.network.single.world_Cloud.share.select))
                {
                    mag.network.single.world_Cloud.Menu();
                }
                else if (mag.main.Term__State(_State.network.single.world_Cloud.share.detail))
                {
                    mag.network.single.world_Cloud.share.Detail__Back();
                }
                else if (mag.main.Term__State(_State.network.single.world_Cloud.share.upload.timeout))
                {
                    // Timeout and success messages of the world cloud are answered by their OK or
                    // no handlers.
                    mag.network.single.world_Cloud.share.Upload__Input__Timeout__OK();
                }
                else if (mag.main.Term__State(_State.network.single.world_Cloud.download.select))
                {
                    mag.network.single.world_Cloud.download.Select__Back();
                }
                else if (mag.main.Term__State(_State.network.single.world_Cloud.download.detail))
                {
                    mag.network.single.world_Cloud.download.Detail__Back();
                }
                else if (mag.main.Term__State(_State.network.single.world_Cloud.download.data))
                {
                    // From the data page, back goes to the detail page through Detail().
                    mag.network.single.world_Cloud.download.Detail();
                }
                else if (mag.main.Term__State(_State.network.single.world_Cloud.download.data_Confirm))
                {
                    mag.network.single.world_Cloud.download.Data__Confirm__No();
                }
                else if (mag.main.Term__State(_State.network.single.world_Cloud.download.timeout))
                {
                    mag.network.single.world_Cloud.download.Download__Input__Timeout__OK();
                }
                else if (mag.main.Term__State(_State.network.single.world_Cloud.download.data_Success))
                {
                    mag.network.single.world_Cloud.download.Download__Success__Confirm__No();
                }
                else if (mag.main.Term__State(_State.network.account.offline))
                {
                    mag.account.offline.Close();
                }
                else if (mag.main.Term__State(_State.network.account.login.elvito_Id.entry))
                {
                    mag.account.login.Elvito_Id__Back();
                }
                else if (mag.main.Term__State(_State.network.account.login.password.entry))
                {
                    mag.account.login.Password__Back();
                }
                else if (mag.main.Term__State(_State.network.account.login._login.fail))
                {
                    mag.account.login.Login__Fail__Input__Ok();
                }
                else if (mag.main.Term__State(_State.network.account.reset_Password.email.entry))
                {
                    mag.account.reset_Password.Back();
                }
                else if (mag.main.Term__State(_State.network.account.reset_Password.reset.confirm))
                {
                    mag.account.reset_Password.Reset__Confirm__Input__No();
                }
                else if (mag.main.Term__State(_State.network.account.reset_Password.reset.success))
                {
                    mag.account.reset_Password.Reset__Success__Input__Ok();
                }
                else if (mag.main.Term__State(_State.network.account.reset_Password.reset.fail))
                {
                    mag.account.reset_Password.Reset__Fail__Input__Ok();
                }
                else if (mag.main.Term__State(_State.network.account.sign_Up.elvito_Id.entry))
                {
                    mag.account.sign_Up.Elvito_Id__Back();
                }
                else if (mag.main.Term__State(_State.network.account.sign_Up.password.entry))
                {
                    mag.account.sign_Up.Password__Back();
                }
                else if (mag.main.Term__State(_State.network.account.sign_Up._sign_Up.success))
                {
                    mag.account.sign_Up.Sign_Up__Success__Input__Ok();
                }
                else if (mag.main.Term__State(_State.network.account.sign_Up._sign_Up.same_Id))
                {
                    mag.account.sign_Up.Sign_Up__Same_Id__Input__Ok();
                }
                else if (mag.main.Term__State(_State.network.account.sign_Up._sign_Up.fail))
                {
                    mag.account.sign_Up.Sign_Up__Fail__Input__Ok();
                }
                else if (mag.main.Term__State(_State.network.account.main))
                {
                    mag.account.main.Menu__Back();
                }
                else if (mag.main.Term__State(_State.network.account.message.list))
                {
                    mag.account.message_List.Back();
                }
                else if (mag.main.Term__State(_State.network.account.message.chat.main))
                {
                    mag.account.message_Chat.Back();
                }
                else if (mag.main.Term__State(_State.network.account.friend.list))
                {
                    mag.account.friend_List.Back();
                }
                else if (mag.main.Term__State(_State.network.account.friend.main))
                {
                    mag.account.friend_Profile.Main__Back();
                }
                else if (mag.main.Term__State(_State.network.account.friend.detail))
                {
                    mag.account.friend_Profile.Detail__Back();
                }
                else if (mag.main.Term__State(_State.network.account.friend.more))
                {
                    mag.account.friend_Profile.More__Back();
                }
                else if (mag.main.Term__State(_State.network.account.friend._more.confirm.reject_Message))
                {
                    mag.account.friend_Profile.More__Input__Reject_Message__Confirm__No();
                }
                else if (mag.main.Term__State(_State.network.account.friend._more.confirm.relieve_Reject))
                {
                    mag.account.friend_Profile.More__Input__Relieve_Reject__Confirm__No();
                }
                else if (mag.main.Term__State(_State.network.account.friend._more.confirm.remove_Friend))
                {
                    mag.account.friend_Profile.More__Input__Remove_Friend__Confirm__No();
                }
                else if (mag.main.Term__State(_State.network.account.friend_Verify.list))
                {
                    mag.account.friend_Verify.List__Back();
                }
                else if (mag.main.Term__State(_State.network.account.friend_Verify.verify.main))
                {
                    mag.account.friend_Verify.Verify__Back();
                }
                else if (mag.main.Term__State(_State.network.account.friend_Verify.decline_Confirm))
                {
                    mag.account.friend_Verify.Input__Verify__Confirm__Decline__No();
                }
                else if (mag.main.Term__State(_State.network.account.friend_Verify.detail))
                {
                    mag.account.friend_Verify.Detail__Back();
                }
                else if (mag.main.Term__State(_State.network.account.friend_Verify.success))
                {
                    mag.account.friend_Verify.Success__Back();
                }
                else if (mag.main.Term__State(_State.network.account.add_Friend.search.main))
                {
                    mag.account.add_Friend.Search__Back();
                }
                else if (mag.main.Term__State(_State.network.account.add_Friend.submit.main))
                {
                    mag.account.add_Friend.Submit__Back();
                }
                else if (mag.main.Term__State(_State.network.account.add_Friend.detail))
                {
                    mag.account.add_Friend.Detail__Back();
                }
                else if (mag.main.Term__State(_State.network.account.blacklist.list))
                {
                    mag.account.blacklist.List__Back();
                }
                else if (mag.main.Term__State(_State.network.account.blacklist.main))
                {
                    mag.account.blacklist.Main__Back();
                }
                else if (mag.main.Term__State(_State.network.account.blacklist.confirm))
                {
                    mag.account.blacklist.Main__Input__Blacklist_Relieve__Confirm__No();
                }
                else if (mag.main.Term__State(_State.network.account.blacklist.detail))
                {
                    mag.account.blacklist.Detail__Back();
                }
                else if (mag.main.Term__State(_State.network.account.my_Account.detail))
                {
                    mag.account.my_Account.Detail__Back();
                }
                else if (mag.main.Term__State(_State.network.account.my_Account.edit_Portrait.edit))
                {
                    // In the portrait editor, back calls the OK button's handler rather than a
                    // back method.
                    mag.account.portrait_Edit.Input__Button__Ok();
                }
                else if (mag.main.Term__State(_State.network.account.my_Account.edit_Portrait.buy))
                {
                    mag.account.portrait_Edit.Input__Buy__Close();
                }
                else if (mag.main.Term__State(_State.network.account.my_Account.edit_Portrait.candy_Not_Enough))
                {
                    mag.account.portrait_Edit.Candy_Not_Enough__Confirm__No();
                }
                else if (mag.main.Term__State(_State.network.account.my_Account.edit_Email.entry))
                {
                    mag.account.my_Account.Edit_Email__Back();
                }
                else if (mag.main.Term__State(_State.network.account.my_Account.edit_Email.upload.fail))
                {
                    mag.account.my_Account.Edit_Email__Upload__Fail__Input__Ok();
                }
                else if (mag.main.Term__State(_State.network.account.change_Password.old_Password.entry))
                {
                    mag.account.change_Password.Old_Password__Back();
                }
                else if (mag.main.Term__State(_State.network.account.change_Password.old_Password.check__Fail))
                {
                    mag.account.change_Password.Old_Password__Check__Fail__Input__Ok();
                }
                else if (mag.main.Term__State(_State.network.account.change_Password.new_Password.entry))
                {
                    mag.account.change_Password.New_Password__Back();
                }
                else if (mag.main.Term__State(_State.network.account.change_Password.change.success))
                {
                    mag.account.change_Password.Change__Success__Input__Ok();
                }
                else if (mag.main.Term__State(_State.network.account.change_Password.change.fail))
                {
                    mag.account.change_Password.Change__Fail__Input__Ok();
                }
                else if (mag.main.Term__State(_State.network.account.logout.confirm))
                {
                    mag.account.main.Logout__Confirm__No();
                }
                else if (mag.main.Term__State(_State.network.multiplayer.common.chat))
                {
                    mag.multi.chat.Close();
                }
                else if (mag.main.Term__State(_State.network.multiplayer.common.menu.player_List))
                {
                    mag.multi.Player_List__Close();
                }
                else if (mag.main.Term__State(_State.network.multiplayer.common.menu.guest_Profile))
                {
                    mag.multi.guest_Profile.Back();
                }
                else if (mag.main.Term__State(_State.network.multiplayer.common.menu.guest_Detail))
                {
                    mag.multi.guest_Detail.Back();
                }
                else if (mag.main.Term__State(_State.network.multiplayer.common.menu.kick_Confirm))
                {
                    mag.multi.guest_Profile.Kick_Confirm__Input__No();
                }
                else if (mag.main.Term__State(_State.network.multiplayer.common.menu.give_Candy.set_Value))
                {
                    mag.multi.give_Candy.Back();
                }
                else if (mag.main.Term__State(_State.network.multiplayer.common.menu.give_Candy.confirm))
                {
                    mag.multi.give_Candy_Confirm.Back();
                }
                else if (mag.main.Term__State(_State.network.multiplayer.common.menu.give_Candy.message_Confirm))
                {
                    mag.multi.give_Candy_Confirm.Confirm__Input__No();
                }
                else if (mag.main.Term__State(_State.network.multiplayer.common.menu.room))
                {
                    mag.multi.room.Back();
                }
                else if (mag.main.Term__State(_State.network.multiplayer.common.menu.disconnect.confirm))
                {
                    mag.multi.Disconnect__Confirm__No();
                }
                else if (mag.main.Term__State(_State.network.multiplayer.server.menu))
                {
                    mag.ui.menu.Close(true);
                }
                else if (mag.main.Term__State(_State.network.multiplayer.server.invite_Verify.list))
                {
                    // The three invite-verify list and transfer states all return through
                    // server.Menu with the same argument.
                    mag.multi.server.Menu(1);
                }
                else if (mag.main.Term__State(_State.network.multiplayer.server.invite_Verify.confirm))
                {
                    mag.multi.server.Invite_Verify__Input__Confirm__No();
                }
                else if (mag.main.Term__State(_State.network.multiplayer.server.invite_Verify.world_Data_Transfer))
                {
                    mag.multi.server.Menu(1);
                }
                else if (mag.main.Term__State(_State.network.multiplayer.server.invite_Verify.beside_Data_Transfer))
                {
                    mag.multi.server.Menu(1);
                }
                else if (mag.main.Term__State(_State.network.multiplayer.server.setting))
                {
                    mag.multi.Setting__Back();
                }
                else if (mag.main.Term__State(_State.network.multiplayer.client.menu))
                {
                    // Server and client menus and the client disconnect message all close through
                    // ui.menu.Close(true), the same call used for the main menu and the updated
                    // state.
                    mag.ui.menu.Close(true);
                }
                else if (mag.main.Term__State(_State.network.multiplayer.client.disconnect.message))
                {
                    mag.ui.menu.Close(true);
                }
            }
            // Reached for any back press, whether a state matched or not.
            return true;
        }
        return false;
    }

    /// <summary>
    /// Handles a touch that is held or moving. Stationary__UI first claims the direction, jump,
    /// action and record buttons, then the active screen gets the touch: instrument keys, the
    /// toolbar, table-game voice buttons, ice cubes or connect-four pieces. An instrument match
    /// returns at once, so tile edit, shovel, slider and chat handling below never see that touch
    /// in that frame.
    /// </summary>
    void Stationary(RaycastHit[] Hits, int Touch_Id)
    {
        // Marks this touch slot as held; Touch_Start clears it again next frame.
        True(ref _touch._default[Touch_Id].keep);

        // Is_Tap_UI blocks tile editing and Is_Tap_Control blocks shovel painting for this touch
        // when a UI object or a control button was under it.
        bool Is_Tap_UI = false;
        bool Is_Tap_Control = false;

        Stationary__UI(ref Is_Tap_UI, ref Is_Tap_Control, Hits, Touch_Id);

        if (mag.main.Term__State(_State.gameplay.active))
        {
            if (mag.ui.gameplay.piano.Term_Active())
            {
                // Black keys are searched across all hits before white keys, so a touch whose ray
                // hits both kinds plays the black key.
                for (int H = 0; H < Hits.Length; H++)
                {
                    if (Term__Input__Objects__Array(Hits, H, mag.ui.gameplay.piano.cls.key_Black_Objs))
                    {
                        True(ref Is_Tap_UI);
                        mag.ui.gameplay.piano.Input_Key_Black_Stationary(object_Id);
                        return;
                    }
                }
                for (int H = 0; H < Hits.Length; H++)
                {
                    if (Term__Input__Objects__Array(Hits, H, mag.ui.gameplay.piano.cls.key_White_Objs))
                    {
                        True(ref Is_Tap_UI);
                        mag.ui.gameplay.piano.Input_Key_White_Stationary(object_Id);
                        return;
                    }
                }
            }
            // These are separate ifs, not else-ifs, so with more than one instrument reporting
            // active the same touch is checked against each in turn.
            if (mag.ui.gameplay.vibraphone.Term_Active())
            {
                for (int H = 0; H < Hits.Length; H++)
                {
                    if (Term__Input__Objects__Array(Hits, H, mag.ui.gameplay.vibraphone.cls.key_Objs))
                    {
                        True(ref Is_Tap_UI);
                        // The vibraphone receives the touch's UI-space position together with the
                        // key index.
                        mag.ui.gameplay.vibraphone.Input_Key_Stationary(object_Id, _touch.ui[Touch_Id].position);
                        return;
                    }
                }
            }
            if (mag.ui.gameplay.trumpet.Term_Active())
            {
                for (int H = 0; H < Hits.Length; H++)
                {
                    if (Term__Input__Objects(Hits, H))
                    {
                        // The mouthpiece case does not return, so the loop goes on, and a valve
                        // found among later hits is handled for the same touch as well.
                        if (hit_Obj == mag.ui.gameplay.trumpet.cls.trumpet_Mouthpiece_Obj)
                        {
                            True(ref Is_Tap_UI);
                            mag.ui.gameplay.trumpet.Input_Mouthpiece();
                        }
                        else if (Term__Inputs(hit_Obj, mag.ui.gameplay.trumpet.cls.trumpet_Valve_Objs))
                        {
                            True(ref Is_Tap_UI);
                            mag.ui.gameplay.trumpet.Input_Valve(object_Id);
                            return;
                        }
                    }
                }
            }
            // Toolbar input is passed only for the touch index stored in
            // mag.input.touch_Id_Tile_Menu, so other fingers cannot drive it.
            if (mag.ui.gameplay.toolbar._input.active && mag.input.touch_Id_Tile_Menu == Touch_Id)
            {
                // Starts at the toolbar's empty-slot value; the loop has no break, so with several
                // slot hits the last one in Hits wins, and with none the toolbar is still called
                // with the empty value.
                int Slot_Id = mag.ui.gameplay.toolbar.slot.id._null;
                for (int H = 0; H < Hits.Length; H++)
                {
                    if (Term__Input__Objects__Array(Hits, H, mag.ui.gameplay.toolbar.slot_Objs))
                    {
                        True(ref Is_Tap_UI);
                        Set(ref Slot_Id, object_Id);
                    }
                }
                mag.ui.gameplay.toolbar.Input__Stationary(Touch_Id, _touch.ui[Touch_Id].position, Slot_Id);
            }
        }
        else if (mag.main.Term__State(_State.gameplay.crocodile_Dentist))
        {
            for (int H = 0; H < Hits.Length; H++)
            {
                // In these table-game states only the voice button is handled here, held by any
                // touch whose ray hits it.
                if (Term__Input__Objects(Hits, H) && hit_Obj == mag.ui.gameplay.third__Button__Voice__Root)
                {
                    mag.ui.gameplay.table_Game.voice.Input__Stationary();
                }
            }
        }
        else if (mag.main.Term__State(_State.gameplay.penguin_Trap))
        {
            // Skipped while cls is null, so the ice-cube arrays are read only once they exist.
            if (mag.ui.gameplay.penguin_Trap.cls != null)
            {
                for (int H = 0; H < Hits.Length; H++)
                {
                    if (Term__Input__Objects(Hits, H))
                    {
                        if (hit_Obj == mag.ui.gameplay.third__Button__Voice__Root)
                        {
                            mag.ui.gameplay.table_Game.voice.Input__Stationary();
                        }
                        // Each ice cube has several colliders; the first cube that owns the hit
                        // object gets the touch and the method returns.
                        for (int i = 0; i < mag.ui.gameplay.penguin_Trap.cls.ice_Cubes.Length; i++)
                        {
                            if (Term__Inputs(hit_Obj, mag.ui.gameplay.penguin_Trap.cls.ice_Cubes[i].colliders))
                            {
                                mag.ui.gameplay.penguin_Trap.Input__Ice_Cube__Stationary(i);
                                return;
                            }
                        }
                    }
                }
            }
        }
        else if (mag.main.Term__State(_State.gameplay.connect_Four))
        {
            if (mag.ui.gameplay.connect_Four.cls != null)
            {
                for (int H = 0; H < Hits.Length; H++)
                {
                    if (Term__Input__Objects(Hits, H) && hit_Obj == mag.ui.gameplay.third__Button__Voice__Root)
                    {
                        mag.ui.gameplay.table_Game.voice.Input__Stationary();
                    }
                }
                // Every touch reaching this point in connect-four state goes to the piece handler,
                // whether it hit anything or not, with its UI-space position.
                mag.ui.gameplay.connect_Four.Piece__Input__Stationary(Touch_Id, _touch.ui[Touch_Id].position);
            }
        }
        // Tile editing uses the world-camera position converted to world coordinates, and only
        // when no UI-tagged collider was under the touch.
        if (Is_Tap_UI == false && mag.main.Term__State(_State.gameplay.tile_Edit))
        {
            Vector2 World_Position = mag.converter.Position__Input__To__World(_touch._default[Touch_Id].position);
            mag.ui.gameplay.tile_Edit.Input__Stationary(_touch._default[Touch_Id].position, World_Position);
        }

        // Compares mag.main.state directly instead of through Term__State; painting needs the
        // shovel active, is_Tile_Change set on the player and no control button under this touch.
        if (Is_Tap_Control == false && mag.main.state == _State.gameplay.active)
        {
            if (mag.ui.gameplay._shovel.is_Active)
            {
                if (mag.player.is_Tile_Change)
                {
                    Vector2 World_Position = mag.converter.Position__Input__To__World(_touch._default[Touch_Id].position);
                    mag.tile.paint._Update(World_Position, _touch._default[Touch_Id].position);
                }
            }
        }
        // Sliders and chat scrolling answer only to touch index 0 and only while their
        // input.active flag is true, so a second finger on the sound slider does nothing.
        if (mag.main.Term__State(_State.menu._setting.sound))
        {
            if (Term__Touch__First(Touch_Id, mag.ui.menu.setting.__sound.input.active))
            {
                mag.ui.menu.setting.Sound__Input__Stationary(_touch.ui[Touch_Id].position.x);
            }
        }
        if (mag.main.Term__State(_State.network.account.message.chat.main))
        {
            if (Term__Touch__First(Touch_Id, mag.account.message_Chat._message.input.active))
            {
                // Chat scrolling takes the y of the world-camera position, while the sound slider
                // takes the x of the UI-camera position.
                mag.account.message_Chat.Message__Input__Stationary(_touch._default[Touch_Id].position.y);
            }
        }
        if (mag.main.Term__State(_State.network.multiplayer.common.chat))
        {
            if (Term__Touch__First(Touch_Id, mag.multi.chat._message.input.active))
            {
                mag.multi.chat.Message__Pivot__Input__Stationary(_touch._default[Touch_Id].position.y);
            }
        }
    }


    /// <summary>
    /// Scans the UI hits for buttons. Any UI-tagged hit sets touch_UI and Is_Tap_UI, even when it
    /// is no button. The first button found handles the touch and returns; a UI hit that matches
    /// nothing, the voice button, or a record button in the wrong mode lets the scan go on to the
    /// next hit.
    /// </summary>
    void Stationary__UI(ref bool Is_Tap_UI, ref bool Is_Tap_Control, RaycastHit[] Hits, int Touch_Id)
    {
        for (int H = 0; H < Hits.Length; H++)
        {
            if (Term__Input__Objects(Hits, H))
            {
                True(ref _touch.touch_UI);
                True(ref Is_Tap_UI);
                if (mag.main.Term__State(_State.gameplay.active))
                {
                    // Direction buttons are arrays, so several objects count as the same side; the
                    // diagonal, jump and action buttons below are single objects compared
                    // directly.
                    if (Term__Inputs(hit_Obj, mag.ui.gameplay.button_Left_Objs))
                    {
                        Stationary__Control(ref _left, ref touch_Ids.left, Touch_Id, ref Is_Tap_Control);
                        return;
                    }
                    else if (Term__Inputs(hit_Obj, mag.ui.gameplay.button_Right_Objs))
                    {
                        Stationary__Control(ref _right, ref touch_Ids.right, Touch_Id, ref Is_Tap_Control);
                        return;
                    }
                    else if (Term__Inputs(hit_Obj, mag.ui.gameplay.button_Up_Objs))
                    {
                        Stationary__Control(ref _up, ref touch_Ids.up, Touch_Id, ref Is_Tap_Control);
                        return;
                    }
                    else if (Term__Inputs(hit_Obj, mag.ui.gameplay.button_Down_Objs))
                    {
                        Stationary__Control(ref _down, ref touch_Ids.down, Touch_Id, ref Is_Tap_Control);
                        return;
                    }
                    else if (hit_Obj == mag.ui.gameplay.button_Up_Left_Obj)
                    {
                        Stationary__Control__Corner(ref _up, ref _left, ref touch_Ids.up_Left, Touch_Id, ref Is_Tap_Control);
                        return;
                    }
                    else if (hit_Obj == mag.ui.gameplay.button_Up_Right_Obj)
                    {
                        Stationary__Control__Corner(ref _up, ref _right, ref touch_Ids.up_Right, Touch_Id, ref Is_Tap_Control);
                        return;
                    }
                    else if (hit_Obj == mag.ui.gameplay.button_Down_Left_Obj)
                    {
                        Stationary__Control__Corner(ref _down, ref _left, ref touch_Ids.down_Left, Touch_Id, ref Is_Tap_Control);
                        return;
                    }
                    else if (hit_Obj == mag.ui.gameplay.button_Down_Right_Obj)
                    {
                        Stationary__Control__Corner(ref _down, ref _right, ref touch_Ids.down_Right, Touch_Id, ref Is_Tap_Control);
                        return;
                    }
                    else if (hit_Obj == mag.ui.gameplay.button_Jump)
                    {
                        Stationary__Control(ref jump, ref touch_Ids.jump, Touch_Id, ref Is_Tap_Control);
                        return;
                    }
                    else if (hit_Obj == mag.ui.gameplay.button_Action)
                    {
                        Stationary__Control(ref action, ref touch_Ids.action, Touch_Id, ref Is_Tap_Control);
                        return;
                    }
                    else if (hit_Obj == mag.ui.gameplay.button_Backward_Root)
                    {
                        // A record button counts only when the tile record's control type matches
                        // it; the backward button while the type is forward is ignored and the
                        // scan continues.
                        if (mag.tile.record._control.type == mag.tile.record._control.types.backward)
                        {
                            Stationary__UI__Build_Record();
                            return;
                        }
                    }
                    else if (hit_Obj == mag.ui.gameplay.button_Forward_Root)
                    {
                        if (mag.tile.record._control.type == mag.tile.record._control.types.forward)
                        {
                            Stationary__UI__Build_Record();
                            return;
                        }
                    }
                    else if (hit_Obj == mag.ui.gameplay.button_Voice_Root)
                    {
                        // No return here, so a button further down the hit list can still be
                        // claimed by this touch.
                        mag.ui.voice.Input_Stationary();
                    }
                    else
                    {
                        // The pitch buttons are tried through each instrument's active field; with
                        // both active, the piano is tried first.
                        if (mag.ui.gameplay.piano.active)
                        {
                            if (hit_Obj == mag.ui.gameplay.piano.cls.button_Upper_Obj)
                            {
                                mag.ui.gameplay.piano.Input_Upper_Stationary();
                                return;
                            }
                            else if (hit_Obj == mag.ui.gameplay.piano.cls.button_Lower_Obj)
                            {
                                mag.ui.gameplay.piano.Input_Lower_Stationary();
                                return;
                            }
                        }
                        if (mag.ui.gameplay.vibraphone.active)
                        {
                            if (hit_Obj == mag.ui.gameplay.vibraphone.cls.button_Upper_Obj)
                            {
                                mag.ui.gameplay.vibraphone.Input_Upper_Stationary();
                                return;
                            }
                            else if (hit_Obj == mag.ui.gameplay.vibraphone.cls.button_Lower_Obj)
                            {
                                mag.ui.gameplay.vibraphone.Input_Lower_Stationary();
                                return;
                            }
                        }
                    }
                }
                else if (mag.main.Term__State(_State.network.multiplayer.common.chat))
                {
                    // In multiplayer chat only the chat's voice button is claimed here.
                    if (hit_Obj == mag.multi.chat.cls.button__Voice__Root)
                    {
                        mag.multi.chat.Input__Voice__Stationary();
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Keeps the tile record running for this frame; the flag stops Update__Check from ending the
    /// run.
    /// </summary>
    void Stationary__UI__Build_Record()
    {
        mag.tile.record.Continue_Run();
        True(ref is_Build_Record);
    }

    /// <summary>
    /// Holds one key for this frame and records which touch index holds it, so Ended later releases
    /// it only for that finger. _Key is a class, so the key object is changed in place.
    /// </summary>
    void Stationary__Control(ref _Key Key, ref int Input_Touch_Id, int Touch_Id, ref bool Is_Tap_Control)
    {
        True(ref is_Input);
        True(ref Key.keep);
        Set(ref Input_Touch_Id, Touch_Id);
        True(ref Is_Tap_Control);
    }

    /// <summary>
    /// Same for a diagonal: up-left, for example, sets _up.keep and _left.keep and stores the touch
    /// index in touch_Ids.up_Left.
    /// </summary>
    void Stationary__Control__Corner(ref _Key Key_1, ref _Key Key_2, ref int Input_Touch_Id, int Touch_Id, ref bool Is_Tap_Control)
    {
        True(ref is_Input);
        True(ref Key_1.keep);
        True(ref Key_2.keep);
        Set(ref Input_Touch_Id, Touch_Id);
        True(ref Is_Tap_Control);
    }

    /// <summary>
    /// Releases every button whose recorded touch index equals the ending touch, then lets the tile
    /// editor finish with both the local and world positions.
    /// </summary>
    void Ended(RaycastHit[] Hits, int Touch_Id)
    {
        // Sides are released before corners and jump and action last; each release checks keep,
        // which is true only if a touch processed earlier in this frame held that key.
        Ended__Control(ref touch_Ids.up, Touch_Id, ref _up);
        Ended__Control(ref touch_Ids.down, Touch_Id, ref _down);
        Ended__Control(ref touch_Ids.left, Touch_Id, ref _left);
        Ended__Control(ref touch_Ids.right, Touch_Id, ref _right);

        Ended__Control__Corner(ref touch_Ids.up_Left, Touch_Id, ref _up, ref _left);
        Ended__Control__Corner(ref touch_Ids.up_Right, Touch_Id, ref _up, ref _right);
        Ended__Control__Corner(ref touch_Ids.down_Left, Touch_Id, ref _down, ref _left);
        Ended__Control__Corner(ref touch_Ids.down_Right, Touch_Id, ref _down, ref _right);

        Ended__Control(ref touch_Ids.jump, Touch_Id, ref jump);
        Ended__Control(ref touch_Ids.action, Touch_Id, ref action);
        // Tile edit gets the end of every touch in its state, whether or not a UI object is under
        // it.
        if (mag.main.Term__State(_State.gameplay.tile_Edit))
        {
            Vector2 World_Position = mag.converter.Position__Input__To__World(_touch._default[Touch_Id].position);
            mag.ui.gameplay.tile_Edit.Input__Ended(_touch._default[Touch_Id].position, World_Position);
        }
    }

    /// <summary>
    /// Releases only when this touch holds the key and nothing has held the key so far this frame;
    /// otherwise the id and end stay as they are.
    /// </summary>
    void Ended__Control(ref int Input_Touch_Id, int Touch_Id, ref _Key Key)
    {
        if (Input_Touch_Id == Touch_Id && !Key.keep)
        {
            // The id becomes number_Limit, which no touch index can equal, so ends of other
            // touches leave this key alone until a touch holds it again.
            Set(ref Input_Touch_Id, _touch.number_Limit);
            True(ref Key.end);
        }
    }

    /// <summary>
    /// Releases the corner when either of its keys is no longer held this frame and sets end only
    /// on the keys not held; for example, if up-left ends while another finger holds up, only
    /// _left.end is set.
    /// </summary>
    void Ended__Control__Corner(ref int Input_Touch_Id, int Touch_Id, ref _Key Key_1, ref _Key Key_2)
    {
        if (Input_Touch_Id == Touch_Id)
        {
            if (!Key_1.keep || !Key_2.keep)
            {
                Set(ref Input_Touch_Id, _touch.number_Limit);
                if (!Key_1.keep) True(ref Key_1.end);
                if (!Key_2.keep) True(ref Key_2.end);
            }
        }
    }

    /// <summary>
    /// True when hit Id is UI-tagged and is one of Buttons, leaving hit_Obj and object_Id
    /// describing the match. The second test runs only when the first is true, so object_Id changes
    /// only for UI hits.
    /// </summary>
    public bool Term__Input__Objects__Array(RaycastHit[] Hit_Objects, int Id, GameObject[] Buttons)
    {
        if (Term__Input__Objects(Hit_Objects, Id) == true &&
            Term__Inputs(hit_Obj, Buttons) == true
        ) return true;
        return false;
    }

    /// <summary>
    /// Stores the hit's object in hit_Obj before testing, so hit_Obj changes even when the result
    /// is false; the tag is compared with str_UI.
    /// </summary>
    public bool Term__Input__Objects(RaycastHit[] Hit_Objects, int Id)
    {
        hit_Obj = Hit_Objects[Id].collider.gameObject;
        if (hit_Obj.tag == str_UI) return true;
        return false;
    }

    /// <summary>
    /// Linear search by reference that returns at the first match with its index in object_Id; a
    /// hit on Buttons[2] gives object_Id 2. An empty array returns false and leaves object_Id as it
    /// was.
    /// </summary>
    public bool Term__Inputs(GameObject Hit_Object, GameObject[] Buttons)
    {
        for (int B = 0; B < Buttons.Length; B++)
        {
            if (Hit_Object == Buttons[B])
            {
                Set(ref object_Id, B);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True only for touch index 0 with State true; any other index returns false whatever State
    /// is.
    /// </summary>
    public bool Term__Touch__First(int Touch_Id, bool State)
    {
        if (Touch_Id == 0)
        {
            if (State) return true;
        }
        return false;
    }

    /// <summary>
    /// Compares Hit_Object with the entries at page_Prev and page_Next; prev is tested first, so if
    /// both indexes name the same object prev wins. Buttons must have entries at both indexes.
    /// </summary>
    public bool Term__Input__Page(GameObject Hit_Object, GameObject[] Buttons)
    {
        if (Hit_Object == Buttons[page_Prev])
        {
            Set(ref page_Direction, prev_int);
            return true;
        }
        else if (Hit_Object == Buttons[page_Next])
        {
            Set(ref page_Direction, next_int);
            return true;
        }
        return false;
    }
}
