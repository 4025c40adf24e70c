/*
 * Runs the in-game heads-up display: it holds the Inspector references to every gameplay UI piece
 * and sub-panel, sets them up, mirrors them for the layout direction, and refreshes the
 * coordinate, clock, battery, shovel, network and instrument parts. Init_First must run before
 * Init_Second, because the second relies on the toolbar, storage and tile-edit panels already
 * being initialised and ends by calling Layout. _Update is the per-frame entry and ticks the
 * toolbar, clock, battery, playback and video in that order. The network prompt and joining
 * animations advance only when their own Update methods are called. Shared state sits in the
 * nested objects (_clock, battery, network, _shovel, _roots) together with Global settings, which
 * most enable methods check before they touch a GameObject.
 */
using UnityEngine;
using DateTime = System.DateTime;
using static MyExtension;

/// <summary>
/// Works as a coordinator: each sub-panel keeps its own state, and this class decides which roots
/// are active and where they sit. Methods named Term__ only return conditions; the others change
/// visibility, positions or labels.
/// </summary>
public class UI__Gameplay : MyBehaviour
{
// Inspector ==============================
    public Manager mag;
    public UI__Gameplay__Storage storage;
    public UI__Gameplay__Toolbar toolbar;
    public UI__Gameplay__Message message;
    public UI__Gameplay__Update update;
    public UI__Gameplay__Playback playback;
    public UI__Gameplay__Photo photo;
    public UI__Gameplay__Video video;
    public UI__Gameplay__Tile_Edit tile_Edit;
    public UI__Gameplay__Toggle_Mode toggle_Mode;
    public UI__Gameplay__Window window;
    public UI__Gameplay__Free_Candy free_Candy;
    public UI__Gameplay__Clock clock;
    public UI__Gameplay__Calendar calendar;
    public UI__Gameplay__Compass compass;
    public UI__Gameplay__Calculator calculator;
    public UI__Gameplay__Eye_Test_Paper eye_Test_Paper;
    public UI__Gameplay__Instrument instrument;
    public UI__Gameplay__Piano piano;
    public UI__Gameplay__Vibraphone vibraphone;
    public UI__Gameplay__Drum_Kit drum_Kit;
    public UI__Gameplay__Trumpet trumpet;
    public UI__Gameplay__Temple_Block temple_Block;
    public UI__Gameplay__Taiko taiko;
    public UI__Gameplay__Table_Game table_Game;
    public UI__Gameplay__Crocodile_Dentist crocodile_Dentist;
    public UI__Gameplay__Penguin_Trap penguin_Trap;
    public UI__Gameplay__Connect_Four connect_Four;
    // Root
    public GameObject root;
    /// <summary>
    /// Enable and Hide always switch main_Root and second_Root together. second_Root holds the
    /// hide, take-photo and zoom buttons that Zoom_Out__Enable toggles.
    /// </summary>
    public GameObject main_Root;
        // Top Anchor
        public GameObject top_Anchor_Left;
        public GameObject top_Anchor_Right;
            public GameObject top_Left_Pivot;
            public GameObject top_Right_Pivot;
                public GameObject top_Left_Root;
                public GameObject build_Record_Root;
                    public GameObject button_Backward_Root;
                    public GameObject button_Backward_Obj;
                    public UISprite button_Backward_Sprite;
                    public BoxCollider button_Backward_Collider;
                    public GameObject button_Forward_Root;
                    public GameObject button_Forward_Obj;
                    public UISprite button_Forward_Sprite;
                    public BoxCollider button_Forward_Collider;
                public GameObject chat_Root;
                    public GameObject button_Chat_Obj;
                    public UISprite button_Chat_Sprite;
                    public BoxCollider button_Chat_Collider;
                public GameObject button_Voice_Root;
                    public GameObject button_Voice_Obj;
                    public UISprite button_Voice_Sprite;
                    public BoxCollider button_Voice_Collider;
                    public GameObject voice_Text_Root;
                    /// <summary>
                    /// Runs parallel to voice_Text_Labels: Layout indexes the labels with the loop
                    /// counter over these objects, so both arrays need the same length.
                    /// </summary>
                    public GameObject[] voice_Text_Objs;
                    public UILabel[] voice_Text_Labels;
        public GameObject coord_Obj;
        public UILabel coord_Label;
        public GameObject button_Zoom_Root;
        public GameObject button_Zoom_Sprite_Obj;
        public UISprite button_Zoom_Sprite;
        public GameObject button_Zoom_Label_Pivot;
        public GameObject button_Zoom_Label_Obj;
        public UILabel button_Zoom_Label;
        public BoxCollider button_Zoom_Collider;
        public GameObject control_Pivot;
            public GameObject button_Up_Pivot;
            public GameObject button_Down_Pivot;
            public GameObject button_Left_Pivot;
            public GameObject button_Right_Pivot;
                public GameObject[] button_Up_Objs;
                public GameObject[] button_Down_Objs;
                public GameObject[] button_Left_Objs;
                public GameObject[] button_Right_Objs;
                public GameObject button_Up_Left_Obj;
                public GameObject button_Up_Right_Obj;
                public GameObject button_Down_Left_Obj;
                public GameObject button_Down_Right_Obj;
                    public UISprite arrow_Key_Sprite;
                    public BoxCollider[] button_Arrow_Colliders;
        public GameObject button_Action;
        public UISprite button_Action_Sprite;
        public BoxCollider button_Action_Collider;
        public GameObject button_Jump;
        public UISprite button_Jump_Sprite;
        public BoxCollider button_Jump_Collider;
        public GameObject bottom_Anchor_Left;
        public GameObject bottom_Anchor_Right;
            public GameObject[] bottom_Pivots;
                public GameObject button_Menu_Obj;
                public UISprite button_Menu_Sprite;
                public BoxCollider button_Menu_Collider;
                    public GameObject clock_Root;
                    public GameObject clock_Obj;
                    public UILabel clock_Label;
                    public GameObject battery_Obj;
                    public UISprite battery_Sprite;
                    public UISprite battery_Bg_Sprite;
                public GameObject button_Toolbar_Root;
                public GameObject button_Shovel_Root;
                public GameObject button_Network_Obj;
                public UISprite button_Network_Sprite;
                public BoxCollider button_Network_Collider;
                    public GameObject network_Prompt_Obj;
                    public GameObject network_Prompt_Pivot;
                    public UILabel network_Prompt_Label;
                    public GameObject network_Text_Obj;
                    public UILabel network_Text_Label;
        public GameObject button_Skip_Root;
        public GameObject button_Skip_Obj;
    /// <summary>
    /// color_Sprite gets its toggle-mode background depth in Init_First.
    /// </summary>
    public GameObject color_Root;
        public UISprite color_Sprite;
    public GameObject second_Root;
        public GameObject second_Bottom_Anchor_Right;
        public GameObject button_Hide;
        public GameObject button_Take_Photo;
        public GameObject button_Zoom_Playback_Obj;
        public UISprite button_Zoom_Playback_Sprite;
        public GameObject button_Zoom_Edit_Mode_Obj;
        public UISprite button_Zoom_Edit_Mode_Sprite;
        public GameObject second_Button_Skip_Root;
        public GameObject second_Button_Skip_Obj;
    /// <summary>
    /// Init_Second hides this root, but Layout still mirrors it so that it is placed correctly
    /// whenever it is shown.
    /// </summary>
    public GameObject third__Root;
        public GameObject third__Top__Anchor__Left;
            public GameObject third__Top__Left__Pivot;
                public GameObject third__Button__Voice__Root;
                public GameObject third__Button__Voice__Obj;
                public UISprite third__Button__Voice__Sprite;
                public GameObject third__Voice__Text__Root;
                /// <summary>
                /// Must match third__Voice__Text__Labels in length, because Layout indexes the
                /// labels with this array's loop counter.
                /// </summary>
                public GameObject[] third__Voice__Text__Objs;
                public UILabel[] third__Voice__Text__Labels;
//  =======================================



// Control =======================================================================
    public Control control = new Control();
    public class Control
    {
        public Position_Y position_Y = new Position_Y();
            public class Position_Y
            {                                                                         
                public readonly float standard = -8f;
                public readonly float offset_Rate = 1f / 2f;
            }

        public Arrow_Key arrow_Key = new Arrow_Key();
            public class Arrow_Key
            {                                     
                public readonly string sprite_Name = "UI_Gameplay_Arrow_Key";
            }
    }
//  ===============================================================================



// Edit Mode =================================================================
    public _Edit_Mode _edit_Mode = new _Edit_Mode();
    public class _Edit_Mode
    {
        public string sprite_Name = "UI_Gameplay_Edit_Mode";
    }
//  ============================================================================



// Replays ============================================================
    public _Replays _replays = new _Replays();
    public class _Replays
    {
        // Messages
        public Messages messages = new Messages();
        public class Messages
        {
            // Confirm
            public Confirm confirm = new Confirm();
            public class Confirm
            {
                public string title = "WATCH REPLAYS?";
                public string content = "GO TO WATCH MORE REPLAYS?";
            }
        }
    }
//  ====================================================================



// Time =================================================================
    public _Clock _clock = new _Clock();
    /// <summary>
    /// hour and minute start at 0 and only change when the timer in Clock__Update fires, so a
    /// refresh before that shows hour 0.
    /// </summary>
    public class _Clock
    {
        public int hour;
        public int minute;

        /// <summary>
        /// Period passed to Term_Timer in Clock__Update; the timer field starts equal to it.
        /// </summary>
        public readonly int time = 60;
        public float timer = 60;
        /// <summary>
        /// Minute width passed to String_Add_Length in Clock__Refresh, with "0" as the fill text.
        /// </summary>
        public int length = 2;
    }
//  ======================================================================



// Battery =================================================================
    public Battery battery = new Battery();
    public class Battery
    {
        /// <summary>
        /// Seconds between battery reads: Battery__Refresh subtracts Time.deltaTime from timer and,
        /// once the timer drops below 0, adds this value back.
        /// </summary>
        public readonly int time = 300;
        /// <summary>
        /// Starts at 0, so the first frame with a positive deltaTime pushes it below zero and
        /// triggers a read straight away.
        /// </summary>
        public float timer;
        public string capacity_String;
        public int capacity_Int;
        /// <summary>
        /// Linux sysfs file whose text is the charge percentage. It is read only when running on
        /// Android and only if the file exists.
        /// </summary>
        public readonly string android_Path = "/sys/class/power_supply/battery/capacity";
    }
//  =========================================================================



// Shovel =============
    public _Shovel _shovel = new _Shovel();
    public class _Shovel
    {
        /// <summary>
        /// true means the toolbar is shown and the shovel button hidden; false swaps them. It also
        /// gates Enable__Toolbar and Toolbar__Enable, so those never show the toolbar while it is
        /// stowed.
        /// </summary>
        public bool is_Active = true;
    }
//  ====================



// Network ==========================================================
    public Network network = new Network();
    public class Network
    {
        // Sprite Name
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            /// <summary>
            /// Network__Refresh picks one of these three sprite names from the current multiplayer
            /// mode.
            /// </summary>
            public string single = "UI_Gameplay_Network_Single";
            public string server = "UI_Gameplay_Network_Server";
            public string client = "UI_Gameplay_Network_Client";
        }


        // Prompt
        public Prompt prompt = new Prompt();
        public class Prompt
        {
            // Prompt
            public bool active;
            /// <summary>
            /// Holds either steps.interval or steps.animation, and Network__Prompt__Update branches
            /// on which one it is.
            /// </summary>
            public int step;
            public float timer;
            public AnimationCurve animation;
            /// <summary>
            /// Number of bounces finished in the current animation burst, compared with
            /// number_Limit.
            /// </summary>
            public int number;

            // Steps
            public Steps steps = new Steps();
            public class Steps
            {
                /// <summary>
                /// Network__Init fills both ids in sequence from one Order counter.
                /// </summary>
                public int interval;
                public int animation;
            }

            // Times
            public Times times = new Times();
            public class Times
            {
                /// <summary>
                /// Seconds the badge rests between bounce bursts.
                /// </summary>
                public readonly float Interval = 3f;
                /// <summary>
                /// Length of one bounce, and also the time of the curve's last keyframe.
                /// </summary>
                public readonly float animation = 0.2f;
            }

            // No
            public readonly float position_Offset = 2f;
            /// <summary>
            /// Bounces per burst before the badge goes back to resting.
            /// </summary>
            public readonly int number_Limit = 2;
            /// <summary>
            /// Upper limit on the number shown on the badge; for example, 12 pending items are
            /// displayed as 9.
            /// </summary>
            public int invite_Max = 9;
        }


        // Joining
        public Joining joining = new Joining();
        public class Joining
        {
            // Joining
            public bool active;
            /// <summary>
            /// Holds steps.visible or steps.invisible; Network__Joining__Reset puts it back to
            /// visible.
            /// </summary>
            public int step;
            public float timer;

            // Steps
            public Steps steps = new Steps();
            public class Steps
            {
                public int visible;
                public int invisible;
            }

            // Times
            public Times times = new Times();
            public class Times
            {
                /// <summary>
                /// The text stays visible for 0.5 s and hidden for 0.25 s, a 0.75 s blink cycle.
                /// </summary>
                public readonly float visible = 0.5f;
                public readonly float invisible = 0.25f;
            }

            // Texts
            public Texts texts = new Texts();
            public class Texts
            {
                public string is_Coming = "is coming.";
            }
        }
    }
//  ==================================================================



// Layout =================================================
    public _Layout _layout = new _Layout();
    /// <summary>
    /// Every X offset is written for one direction. Layout multiplies each one by
    /// Global.layout.direction, so mirroring needs no second table.
    /// </summary>
    public class _Layout
    {
        // Position X
        public Position_X position_X = new Position_X();
            public class Position_X
            {
                // Top Left
                public Top_Left top_Left = new Top_Left();
                    public class Top_Left
                    {
                        /// <summary>
                        /// Written as differences from 11.5: root is 22, button 9 and the left
                        /// collider -2.5, each relative to its pivot.
                        /// </summary>
                        public readonly float root = 33.5f - 11.5f;
                        public readonly float button = 20.5f - 11.5f;
                        public readonly float button_Left_Collider = 9f - 11.5f;

                        // Voice
                        public Voice voice = new Voice();
                            public class Voice
                            {
                                public readonly float sprite = 1f;
                                public readonly float text = 11f;
                            }
                    }

                // Storage
                public Storage storage = new Storage();
                    public class Storage
                    {
                        // Toggle
                        public Toggle toggle = new Toggle();
                            public class Toggle
                            {
                                public readonly float button = -57f;
                                public readonly float sprite = 2f;
                                public readonly float text = -3.5f;
                            }

                        // Button
                        public Button button = new Button();
                            public class Button
                            {
                                /// <summary>
                                /// Storage buttons step 21 units from -78 to -183. Layout reuses _1
                                /// and _2 for the take-photo and camera buttons, which share those
                                /// two slots.
                                /// </summary>
                                public readonly float _1 = -78f;
                                public readonly float _2 = -99f;
                                public readonly float _3 = -120f;
                                public readonly float _4 = -141f;
                                public readonly float _5 = -162f;
                                public readonly float _6 = -183f;
                            }
                    }
                    public readonly float button_Storage = -36f;

                // Zoom
                public Zoom zoom = new Zoom();
                    public class Zoom
                    {
                        public readonly float button = -15f;
                        public readonly float sprite = -0.5f;
                        public readonly float text = 5.25f;
                        public readonly float collider = 2.5f;
                    }

                // Menu
                public Menu menu = new Menu();
                    public class Menu
                    {
                        public readonly float button = 13f;
                        public readonly float collider = -1.5f;
                    }

                public readonly float clock = 26f;
                public readonly float battery = 29.5f;
                public readonly float button_Dressing = -52.5f;
                public readonly float button_Handheld = -34.5f;
                public readonly float slot_Root = -14.5f;
                    /// <summary>
                    /// Spacing between toolbar slots. Slot j sits at slot_Interval * j from
                    /// slot_Root, for example 0, 17 and 34 for the first three when the direction
                    /// is 1.
                    /// </summary>
                    public readonly float slot_Interval = 17f;
                public readonly float button_Dropper = 37.5f;
                public readonly float button_Eraser = 52.5f;
                public readonly float button_Hide = 62.5f;
                    /// <summary>
                    /// Offsets for the three hide collider objects, which Layout reads at indexes
                    /// 0, 1 and 2.
                    /// </summary>
                    public class Button_Hide__Collider
                    {
                        public readonly float _1 = 4f;
                        public readonly float _2 = -5f;
                        public readonly float _3 = 8.5f;
                    }
                    public Button_Hide__Collider button_Hide__Collider = new Button_Hide__Collider();
                public readonly float button_Shovel = -36f;
                public readonly float button_Network = -15f;
                public readonly float network_Prompt = 6f;
                public readonly float button_Skip = -15f;

                // Second
                public Second second = new Second();
                    public class Second
                    {
                        // Button
                        public Button button = new Button();
                        public class Button
                        {
                            public readonly float _1 = -21f;
                            /// <summary>
                            /// _2 has no initialiser, so it is 0 and the take-photo button sits on
                            /// the anchor between _1 (-21) and _3 (21).
                            /// </summary>
                            public readonly float _2;
                            public readonly float _3 = 21f;
                        }
                    }
            }
    }
//  ========================================================



// Roots ==================================================
    public _Roots _roots = new _Roots();
    public class _Roots
    {
        // Id
        public Id id = new Id();
        /// <summary>
        /// Indexes into roots. Roots__Init assigns them in order with number last, and number then
        /// becomes the array length.
        /// </summary>
        public class Id
        {
            public int piano;
            public int vibraphone;
            public int drum_Kit;
            public int trumpet;
            public int temple_Block;
            public int taiko;
            /// <summary>
            /// Assigned after the six instrument ids and used as the length of roots.
            /// </summary>
            public int number;
        }

        // Temp
        public int temp = -1;
    }
//  ========================================================


    // Others
    public GameObject[] roots;



//  ===============================================================================================================================

    public void Init_First()
    {
        // Init
        toolbar.Init();
        playback.Init();
        // Fixes the coordinate label's alpha before any check shows it.
        Coord__Init();

        storage.Init();
        // The edit-mode zoom-out buttons start hidden. Passing false also skips Zoom_Out__Refresh,
        // so tile_Edit, which is only initialised in Init_Second, is not queried here.
        Zoom_Out__Enable(false);
        // Clock__Init fixes the label alpha. The check that follows shows or hides clock_Root from
        // the setting and, with hour and minute still 0, writes a first time until Clock__Update
        // fires.
        Clock__Init();
            Clock__Check__Active();
        // Battery sprites get the off alpha; the check then shows or hides the battery from the
        // setting and runs a first refresh.
        Battery__Init();
            Battery__Check__Active();
        // Shows the shovel button only when the toolbar is stowed. is_Active starts true, so the
        // button starts hidden.
        Shovel__Refresh();
        // Builds the step ids and the prompt curve and hides the joining text. It must come before
        // Network__Refresh in Init_Second, which resets the joining step to these ids.
        Network__Init();
            False(button_Skip_Root);
        // Sets the colour overlay sprite to the toggle-mode background depth.
        Sprite_Depth(ref color_Sprite, _Sprite.depth.toggle_Mode.bg_Color);

        // Each sub-panel sets itself up here; the later Layout and Enable calls depend on these
        // being ready.
        window.Init();
        photo.Init();
        video.Init();
        message.Init();
        free_Candy.Init();
        clock.Init();
        calendar.Init();
        compass.Init();
        calculator.Init();
        instrument.Init();
            // Instrument panels are initialised after the shared instrument panel. Taiko has no
            // Init call here even though Term__Instrument checks it.
            piano.Init();
            vibraphone.Init();
            drum_Kit.Init();
            trumpet.Init();
            temple_Block.Init();
        table_Game.Init();
            crocodile_Dentist.Init();
            penguin_Trap.Init();
            connect_Four.Init();

        // Runs last in this pass so that roots is allocated before anything calls Roots__Enable.
        Roots__Init();
    }
    public void Init_Second()
    {
        // Slot Select
        for(int i = 0; i < toolbar.slots.Length; i ++)
        { 
            // Selects the first slot that holds a tile and stops. If every slot is empty, the loop
            // ends without changing the selection.
            if(toolbar.slots[i].tile_id != _Tile.id.empty)
            {
                Set(ref toolbar.slot.id.select, i);
                break;
            }
        }

        // Temp
        toolbar.Temp();

        // Refresh
        toolbar.Refresh();
        // tile_Edit is initialised only here, after the toolbar refresh.
        tile_Edit.Init();

        // Walk Mode
        Enable(true);
        // third__Root starts hidden; the Enable(true) call above shows only main_Root and
        // second_Root.
        False(mag.ui.gameplay.third__Root);

        // Sets the network sprite and prompt for the current mode once all panels are initialised.
        Network__Refresh();
        // Runs last so that every root made active above is already mirrored for the current
        // direction.
        Layout();
    }

    /// <summary>
    /// Mirrors the HUD horizontally. Each stored X offset is multiplied by direction i, and sprites
    /// that face a side get an X scale of i, so one set of values serves both sides. For example,
    /// with i of 1 the forward root sits at 9 and the backward root at Opposite(9); with -1 they
    /// swap.
    /// </summary>
    public void Layout()
    {
        // Compared with right to choose label pivots, and used as a multiplier everywhere else.
        int i = Global.layout.direction;


        // Position X
        // Top
            // Left
                // Anchor
                PosSetX(top_Anchor_Left, Opposite(_Screen._anchor.width_Half) * i);
                // Both top anchors sit at half the screen width, one on each side.
                PosSetX(top_Anchor_Right, _Screen._anchor.width_Half * i);
                PosSetX(top_Left_Pivot, _layout.position_X.top_Left.root * i);
                // Back
                PosSetX(button_Backward_Root, Opposite(_layout.position_X.top_Left.button) * i);
                // Scaling by i flips the backward arrow. The forward arrow gets Opposite(i), so
                // the two arrows face apart.
                ScaleSetX(button_Backward_Obj, i);
                // The backward collider is shifted by -2.5 * i so its hit area follows the
                // mirrored sprite.
                Collider_Center_X(ref button_Backward_Collider, _layout.position_X.top_Left.button_Left_Collider * i);
                // Build Record
                PosSetX(button_Forward_Root, _layout.position_X.top_Left.button * i);
                ScaleSetX(button_Forward_Obj, Opposite(i));
                // Chat
                PosSetX(button_Chat_Obj, Opposite(_layout.position_X.top_Left.button) * i);
                // Voice
                    // Button
                PosSetX(button_Voice_Root, _layout.position_X.top_Left.button * i);
                // The voice sprite sits 1 unit inside its root and is flipped with the direction.
                PosSetX(button_Voice_Obj, _layout.position_X.top_Left.voice.sprite * i);
                ScaleSetX(button_Voice_Obj, i);
                    // Text
                PosSetX(voice_Text_Root, _layout.position_X.top_Left.voice.text * i);
                // Labels grow away from the button: pivot Left when i equals right, Right
                // otherwise. X is zeroed so the pivot alone decides which side the text extends
                // to.
                for(int j = 0; j < voice_Text_Objs.Length; j ++)
                {
                    if(i == right)
                    {
                        voice_Text_Labels[j].pivot = UIWidget.Pivot.Left;
                    }
                    else
                    {
                        voice_Text_Labels[j].pivot = UIWidget.Pivot.Right;
                    }

                    // Position X
                    PosSetX(voice_Text_Objs[j], 0);
                }
        // Storage
        PosSetX(storage.button_Toggle_Obj, _layout.position_X.storage.toggle.button * i);
        PosSetX(storage.button_Toggle_Sprite_Obj, _layout.position_X.storage.toggle.sprite * i);
        PosSetX(storage.button_Toggle_Label_Obj, _layout.position_X.storage.toggle.text * i);
        PosSetX(storage.button_Edit_Mode_Obj, _layout.position_X.storage.button._1 * i);
        PosSetX(storage.button_Toggle_Mode_Root, _layout.position_X.storage.button._2 * i);
        PosSetX(storage.button_Background_Obj, _layout.position_X.storage.button._3 * i);
        PosSetX(storage.button_Period_Obj, _layout.position_X.storage.button._4 * i);
        PosSetX(storage.button_Weather_Obj, _layout.position_X.storage.button._5 * i);
        PosSetX(storage.button_Hide_Obj, _layout.position_X.storage.button._6 * i);
        // The photo and camera buttons reuse the first two storage slots, so they take the same X
        // as the edit-mode and toggle-mode buttons.
        PosSetX(storage.button_Take_Photo_Obj, _layout.position_X.storage.button._1 * i);
        PosSetX(storage.button_Camera_Obj, _layout.position_X.storage.button._2 * i);
        PosSetX(storage.button_Root, _layout.position_X.button_Storage * i);
        // Flipping the pivot's X scale mirrors every child under it that is not placed above.
        ScaleSetX(storage.button_Pivot, i);

        // Zoom
        PosSetX(button_Zoom_Root, _layout.position_X.zoom.button * i);
        PosSetX(button_Zoom_Sprite_Obj, _layout.position_X.zoom.sprite * i);
        ScaleSetX(button_Zoom_Sprite_Obj, i);
        PosSetX(button_Zoom_Label_Pivot, _layout.position_X.zoom.text * i);
        Collider_Center_X(ref button_Zoom_Collider, _layout.position_X.zoom.collider * i);

        // Bottom
        PosSetX(bottom_Anchor_Left, Opposite(_Screen._anchor.width_Half) * i);
        PosSetX(bottom_Anchor_Right, _Screen._anchor.width_Half * i);
        // Menu
        PosSetX(button_Menu_Obj, _layout.position_X.menu.button * i);
        // Shifts the menu collider by -1.5 * i so it stays centred on the mirrored button.
        Collider_Center_X(ref button_Menu_Collider, _layout.position_X.menu.collider * i);
        // Clock
        PosSetX(clock_Root, _layout.position_X.clock * i);
            // Text
            if(i == right)
            {
                // The clock text extends away from the screen edge in the same way the voice
                // labels do.
                clock_Label.pivot = UIWidget.Pivot.Left;
            }
            else
            {
                clock_Label.pivot = UIWidget.Pivot.Right;
            }
            // Position X
            PosSetX(clock_Obj, 0);
        // Battery
        PosSetX(battery_Obj, _layout.position_X.battery * i);
        // The battery is flipped as well, so its fill direction follows the side it is on.
        ScaleSetX(battery_Obj, i);
        // Toolbar
            // Bg
            ScaleSetX(toolbar.bg_Obj, i);
        // Dressing and handheld buttons sit at -52.5 and -34.5, times i.
        PosSetX(toolbar.button_Dressing_Obj, _layout.position_X.button_Dressing * i);
        PosSetX(toolbar.button__Handheld__Root, _layout.position_X.button_Handheld * i);
            // Root
            PosSetX(toolbar.slot_Root, _layout.position_X.slot_Root * i);
                // Objs
                for(int j = 0; j < toolbar.slot_Objs.Length; j ++)
                {
                    // Slot j is placed at 17 * j * i from slot_Root, so with i of -1 the row runs
                    // leftward: 0, -17, -34.
                    PosSetX(toolbar.slot_Objs[j], _layout.position_X.slot_Interval * j * i);
                }
            // Dropper
            PosSetX(toolbar.button_Dropper_Obj, _layout.position_X.button_Dropper * i);
            // Eraser
            PosSetX(toolbar.button_Eraser_Obj, _layout.position_X.button_Eraser * i);
            // Hide
            PosSetX(toolbar.button__Hide__Root, _layout.position_X.button_Hide * i);
                // Colliders
                PosSetX(toolbar.button__Hide__Collider__Objs[0], _layout.position_X.button_Hide__Collider._1 * i);
                // Indexes 0 to 2 are fixed, so button__Hide__Collider__Objs needs at least three
                // entries.
                PosSetX(toolbar.button__Hide__Collider__Objs[1], _layout.position_X.button_Hide__Collider._2 * i);
                PosSetX(toolbar.button__Hide__Collider__Objs[2], _layout.position_X.button_Hide__Collider._3 * i);
        // The shovel button shares the storage button's offset of -36.
        PosSetX(button_Shovel_Root, _layout.position_X.button_Shovel * i);
        PosSetX(button_Network_Obj, _layout.position_X.button_Network * i);
            // The prompt badge sits 6 units inside the network button's side, times i.
            PosSetX(network_Prompt_Obj, _layout.position_X.network_Prompt * i);
        PosSetX(button_Skip_Root, _layout.position_X.button_Skip * i);
        ScaleSetX(button_Skip_Obj, i);

        // Second
        PosSetX(button_Hide, _layout.position_X.second.button._1 * i);
        // second.button._2 is 0, so the take-photo button stays centred for either direction.
        PosSetX(button_Take_Photo, _layout.position_X.second.button._2 * i);
        // Layout always hides the playback zoom button, whatever the mode.
        False(button_Zoom_Playback_Obj);
        PosSetX(button_Zoom_Edit_Mode_Obj, _layout.position_X.second.button._3 * i);
        // Only the right anchor of the second root is mirrored.
        PosSetX(second_Bottom_Anchor_Right, _Screen._anchor.width_Half * i);
        PosSetX(second_Button_Skip_Root, _layout.position_X.button_Skip * i);
        // The second skip button uses the same offset and flip as the main one.
        ScaleSetX(second_Button_Skip_Obj, i);

        // Third
        // Third_ Top
            // Left
                // Anchor
                PosSetX(third__Top__Anchor__Left, Opposite(_Screen._anchor.width_Half) * i);
                // The third root's top-left pivot takes the same 22-unit offset as the main
                // top-left pivot.
                PosSetX(third__Top__Left__Pivot, _layout.position_X.top_Left.root * i);
                // Voice
                    // Button
                PosSetX(third__Button__Voice__Root, Opposite(_layout.position_X.top_Left.button) * i);
                // The third voice root uses the opposite of the button offset, unlike
                // button_Voice_Root, which uses the positive offset.
                PosSetX(third__Button__Voice__Obj, _layout.position_X.top_Left.voice.sprite * i);
                ScaleSetX(third__Button__Voice__Obj, i);
                    // Text
                PosSetX(third__Voice__Text__Root, _layout.position_X.top_Left.voice.text * i);
                // Same pivot rule as the main voice labels; the lengths of
                // third__Voice__Text__Objs and third__Voice__Text__Labels must match.
                for(int j = 0; j < third__Voice__Text__Objs.Length; j ++)
                {
                    if(i == right)
                    {
                        third__Voice__Text__Labels[j].pivot = UIWidget.Pivot.Left;
                    }
                    else
                    {
                        third__Voice__Text__Labels[j].pivot = UIWidget.Pivot.Right;
                    }

                    // Position X
                    PosSetX(third__Voice__Text__Objs[j], 0);
                }
    }
    /// <summary>
    /// Switching off closes any open window before the two roots are hidden; switching on does not
    /// reopen it.
    /// </summary>
    public void Enable(bool _Enable = true)
    {
        // Enable
        if(!_Enable)
        {
            window.Disable();
        }
            
        // Root
        Active(main_Root, _Enable);
        // second_Root follows main_Root in both directions.
        Active(second_Root, _Enable);
    }

    /// <summary>
    /// Per-frame tick. The network prompt and joining updates are not driven from here.
    /// </summary>
    public void _Update()
    {
        toolbar._Update();
        Clock__Update();
        Battery__Refresh();
        playback._Update();
        video.Update_();
    }
    public void Check__Active()
    {
        // Does something only when the tutorial's Term__Lock returns true. It then restarts free
        // candy, checks the optional HUD parts again against current settings, refreshes the
        // network display and clears voice text.
        if(mag.tutorial.Term__Lock() == true)
        {
            free_Candy._Start();
            Coord__Check__Active();
            Clock__Check__Active();
            Battery__Check__Active();
            Network__Refresh();

            // Voice
            mag.ui.voice.Clear();
        }
    }

    /// <summary>
    /// Changes coord_Obj only while storage is closed and the coordinate setting is on; in any
    /// other case it leaves the object as it is, unlike Coord__Check__Active, which hides it.
    /// </summary>
    public void Enable__Coord(bool Is_Enable)
    {
        // Edit Mode
        if(!storage.enable && Global.setting.ui.is_Coord)
        {
            Active(coord_Obj, Is_Enable);
        }
    }

    public void Enable__Storage(bool Is_Enable)
    {
        // Root
        Active(storage.button_Root, Is_Enable);
        // The toggle button and current page follow the storage root only while storage is open.
        if(storage.enable)
        {
            // Button
            Active(storage.button_Toggle_Obj, Is_Enable);
            // storage.page is treated as 1-based: page 1 maps to page_Objs[0].
            Active(storage.page_Objs[storage.page - 1], Is_Enable);
        }
    }
    public void Enable__Toolbar(bool Is_Enable)
    {
        // A stowed toolbar stays hidden; the shovel button is refreshed in either case.
        if(_shovel.is_Active)
        {
            Active(toolbar.root, Is_Enable);
        }

        Shovel__Refresh();
    }
    public void Top_Left__Enable(bool Enable = true)
    {
        // Shows the top-left group only when Term__Top_Left__Enable allows it, then picks its
        // children by play mode.
        if(Term__Top_Left__Enable(Enable))
        {
            True(top_Left_Root);


            // Childs
            if(mag.multi.Term_Single_Mode())
            {
                // Build Record
                True(build_Record_Root);
                // Refreshes the tile build record each time the single-player branch shows the
                // record buttons.
                mag.tile.record.Refresh();
                // Chat is shown only outside single mode, in place of the build record buttons.
                False(chat_Root);
            }
            else
            {
                // Build Record
                False(build_Record_Root);

                // Chat
                True(chat_Root);

                // Multiplay World
                if(mag.multi.Term_Multiplay_World())
                {
                    // The voice button appears only in a multiplay world. Its text children are
                    // not touched here.
                    True(button_Voice_Root);
                }
                else
                {
                    False(button_Voice_Root);
                }
            }
        }
        else
        {
            False(top_Left_Root);
        }
    }
        /// <summary>
        /// Returns true only when Enable is true and either the camera is at maximum zoom or
        /// storage is closed. For example, storage open at maximum zoom gives true, while storage
        /// open below maximum gives false.
        /// </summary>
        bool Term__Top_Left__Enable(bool Enable = true)
        {
            if(Enable)
            {
                // Zoom Max Term
                if(mag.camera.zoom.state == mag.camera.zoom.state_Max)
                {
                    return true;
                }

                // Storage
                if(!storage.enable)
                {
                    return true;
                }
            }
            

            // Enable false always ends here, so Top_Left__Enable(false) always hides the group.
            return false;
        }


// Coord =================================================================================================================
    // Init
    void Coord__Init()
    {
        // The coordinates use the off button alpha, while the outline effect keeps its RGB and
        // gets alpha 1.
        Label_Alpha(ref coord_Label, mag.ui.button.alpha.off);
        coord_Label.effectColor = new Color(coord_Label.effectColor.r, coord_Label.effectColor.g, coord_Label.effectColor.b, 1);
    }

    // Check Active
    public void Coord__Check__Active()
    {
        // Edit Mode
        if(!storage.enable)
        {
            // Shown only below maximum zoom and with the setting on. Any other case, including
            // open storage, hides it.
            if(mag.camera.zoom.state != mag.camera.zoom.state_Max && Global.setting.ui.is_Coord)
            {
                True(coord_Obj);
                // Writes the current tile position straight away, so the label is not stale when
                // it appears.
                Coord__Refresh();
            }
            else
            {
                False(coord_Obj);
            }
        }
        else
        {
            False(coord_Obj);
        }
    }

    // Refresh
    public void Coord__Refresh()
    {
        if(!storage.enable && Global.setting.ui.is_Coord)
        {
            // Writes tile x and y as "x,y"; for example, tile (12, 5) gives "12,5".
            Label_Text(ref coord_Label, mag.player.phy.position.tile.x.ToString() + "," + mag.player.phy.position.tile.y.ToString());
        }
    }
//  =========================================================================================================================



// Menu Button =============================================================================
    public void Menu__Enable(bool Is_Enable)
    {
        // While any instrument is active, the menu button is left as it is.
        if(!Term__Instrument())
        {
            // Active
            Active(button_Menu_Obj, Is_Enable);
        }
    }
//  ==========================================================================================



//  Clock ====================================================================================================
    // Init
    void Clock__Init()
    {
        // Label
        Label_Alpha(ref clock_Label, mag.ui.button.alpha.off);
        // Same alpha treatment as the coordinate label: off alpha for the text, full alpha for its
        // effect colour.
        clock_Label.effectColor = new Color(clock_Label.effectColor.r, clock_Label.effectColor.g, clock_Label.effectColor.b, 1);
    }

    // Enable
    public void Clock__Enable(bool Is_Enable)
    {
        // Both conditions are needed, no active instrument and the clock setting on; otherwise
        // clock_Root is not touched.
        if(!Term__Instrument() && Global.setting.ui.is_Clock)
        {
            Active(clock_Root, Is_Enable);
        }
    }

    // Check Active
    public void Clock__Check__Active()
    {
        // Follows only the setting, so this can show the clock even while an instrument is active.
        if(Global.setting.ui.is_Clock)
        {
            True(clock_Root);
            Clock__Refresh();
        }
        else
        {
            False(clock_Root);
        }
    }

    // Update
    void Clock__Update()
    {
        // Each time Term_Timer fires with period _clock.time, this reads the system clock, copies
        // the day into Global.calendar and flags a graphics refresh.
        if(Term_Timer(ref _clock.timer, _clock.time))
        {
            // Time
            Set(ref _clock.hour, DateTime.Now.Hour);
            Set(ref _clock.minute, DateTime.Now.Minute);
            // The calendar day is updated only on this timer, not in Clock__Refresh.
            Set(ref Global.calendar.day, DateTime.Now.Day);
            // Refresh
            Clock__Refresh();
            // Raises the graphics refresh flag so the new time of day can be picked up by the
            // graphics side.
            True(ref mag.graphic.is_Refresh);
        }
    }
    void Clock__Refresh()
    {
        if(Global.setting.ui.is_Clock)
        {
            // The hour is joined as it is, so 9 gives "9:"; the minute goes through
            // String_Add_Length with _clock.length and "0".
            string time = _clock.hour + ":";
            String_Add_Length(ref time, _clock.minute, _clock.length, "0");
            Label_Text(ref clock_Label, time);
        }
    }
//  ==========================================================================================================


// Battery =======================================================================================================
    // Init
    void Battery__Init()
    {
        // Both the fill sprite and its background use the off alpha.
        Sprite_Alpha(ref battery_Sprite, mag.ui.button.alpha.off);
        Sprite_Alpha(ref battery_Bg_Sprite, mag.ui.button.alpha.off);
    }

    // Enable
    public void Battery__Enable(bool Is_Enable)
    {
        // Needs no active instrument and the battery setting on, or battery_Obj is left as it is.
        if(!Term__Instrument() && Global.setting.ui.is_Battery)
        {
            Active(battery_Obj, Is_Enable);
        }
    }

    // Check Active
    public void Battery__Check__Active()
    {
        if(Global.setting.ui.is_Battery)
        {
            True(battery_Obj);
            // Refreshes straight away, but a file read only happens when the timer has run out.
            Battery__Refresh();
        }
        else
        {
            False(battery_Obj);
        }
    }

    // Refresh
    public void Battery__Refresh()
    {
        // With the setting off, the timer is frozen and the colour is not updated.
        if(Global.setting.ui.is_Battery)
        {
            // Time
            battery.timer -= Time.deltaTime;
            if(battery.timer < 0)
            {
                // Adding the period back instead of assigning it carries any overshoot into the
                // next 300 s period.
                battery.timer += battery.time;

                // Platform
                if(Application.platform == RuntimePlatform.Android)
                {
                    // Capacity
                    if(File_Exist(battery.android_Path))
                    {
                        // Each read takes the whole file text into capacity_String before parsing.
                        battery.capacity_String = File_Read_Text(battery.android_Path);
                        // TryParse with default styles accepts surrounding whitespace such as a
                        // trailing newline. On failure capacity_Int becomes 0, which gives fill 0
                        // and the red colour.
                        int.TryParse(battery.capacity_String, out battery.capacity_Int);
                        // Percent to fill; for example, "85" gives 0.85. On other platforms
                        // fillAmount keeps whatever value the sprite already has.
                        battery_Sprite.fillAmount = battery.capacity_Int / 100.0f;
                    }
                }
            }

            // Fill Amount
            if(battery_Sprite.fillAmount < 0.125f)
            {
                // The colour is reapplied on every call from fillAmount: below 0.125 red, below
                // 0.375 orange, otherwise white. A reading of 30 (0.3) shows orange.
                Sprite_Color(ref battery_Sprite, _Palette._red._3, mag.ui.button.alpha.off);
            }
            else if(battery_Sprite.fillAmount < 0.375f)
            {
                Sprite_Color(ref battery_Sprite, _Palette._orange.b._3, mag.ui.button.alpha.off);
            }
            else
            {
                Sprite_Color(ref battery_Sprite, _Palette.white, mag.ui.button.alpha.off);
            }
        }
    }
//  ===============================================================================================================


// Toolbar Button =============================================================================
    public void Toolbar__Enable(bool Is_Enable)
    {
        // Does nothing while the toolbar is stowed, so hiding and showing UI cannot bring it back.
        if(_shovel.is_Active)
        {
            // Active
            Active(button_Toolbar_Root, Is_Enable);
        }
    }
//  =============================================================================================



// Shovel Button ==============================================================================
    public void Shovel(bool Is_Enable)
    {
        // Active
        Active(ref _shovel.is_Active, Is_Enable);

        // Toolbar
        Active(toolbar.root, _shovel.is_Active);
        // Shows the shovel button only once the toolbar is stowed, then forces a graphics refresh
        // and plays the tap sound.
        Shovel__Refresh();
        mag.graphic.Refresh_Now();
        mag.sound.Tap();
    }
    public void Shovel__Refresh()
    {
        // Active
        if(_shovel.is_Active)
        {
            // The shovel button is the way to bring the toolbar back, so it is hidden while the
            // toolbar is out.
            False(button_Shovel_Root);
        }
        else
        {
            True(button_Shovel_Root);
        }
    }
//  =============================================================================================



//  Network ====================================================================================
    // Init
    void Network__Init()
    {
        // Prompt
        int order = -1;
        // Both prompt steps take their ids from one counter that starts at -1, one after the
        // other.
        Order(ref order, ref network.prompt.steps.interval);
        Order(ref order, ref network.prompt.steps.animation);
        // Bounce curve: 0 at time 0, position_Offset (2) at Half of the 0.2 s animation time, and
        // back to 0 at 0.2 s.
        network.prompt.animation = new AnimationCurve(new Keyframe(0, 0), new Keyframe(Half(network.prompt.times.animation), network.prompt.position_Offset), new Keyframe(network.prompt.times.animation, 0));

        // Joining
        order = -1;
        // The joining steps use their own counter, restarted at -1.
        Order(ref order, ref network.joining.steps.visible);
        Order(ref order, ref network.joining.steps.invisible);

        // Disable
        Network__Joining__Disable();
    }

    // Enable
    public void Network__Enable(bool Is_Enable)
    {
        // While an instrument is active, the network button is left as it is.
        if(!Term__Instrument())
        {
            // Active
            Active(button_Network_Obj, Is_Enable);
        }
    }

    // Refresh
    public void Network__Refresh()
    {
        // Single
        if(mag.multi.Term_Single_Mode())
        {
            // Picks the sprite for the first matching mode. If none matches, the sprite keeps its
            // previous name.
            Sprite_Refresh(ref button_Network_Sprite, network.sprite_Name.single);
        }
        // Server
        else if(mag.multi.Term_Server_Mode())
        {
            Sprite_Refresh(ref button_Network_Sprite, network.sprite_Name.server);
        }
        // Client
        else if(mag.multi.Term_Client_Mode())
        {
            Sprite_Refresh(ref button_Network_Sprite, network.sprite_Name.client);
        }

        // Prompt
        if(Term__Network__Prompt())
        {
            // Enabling restarts the bounce burst each time Network__Refresh runs with a pending
            // prompt.
            Network__Prompt__Enable();
        }
        else
        {
            Network__Prompt__Disable();
        }
        
        // Reset
        Network__Joining__Reset();
    }
        /// <summary>
        /// A server in a multiplay world with at least one invite always shows the prompt. Every
        /// other case falls back to account messages or friend verifications.
        /// </summary>
        bool Term__Network__Prompt()
        {
            if(mag.multi.Term_Single_Mode())
            {
                return Term__Network__Prompt__Message();
            }
            else if(mag.multi.Term_Server_Mode())
            {
                // Multiplay World
                if
                (
                    mag.multi.__network.type == mag.multi.__network._type.world &&
                    mag.multi._name.invites.Count > 0
                )
                {
                    // Invites alone are enough here, even with no account prompts.
                    return true;
                }
                else
                {
                    return Term__Network__Prompt__Message();
                }
            }
            else
            {
                return Term__Network__Prompt__Message();
            }
        }
        /// <summary>
        /// Checks the two account prompt counts without checking login, unlike the count in
        /// Network__Prompt__Enable.
        /// </summary>
        bool Term__Network__Prompt__Message()
        {
            if
            (
                mag.account._check__Message.prompt > 0 ||
                mag.account._check__Friend_Verify.prompt > 0
            )
            {
                return true;
            }


            return false;
        }

    void Network__Prompt__Enable()
    {
        // True
        True(network_Prompt_Obj);

        // Prompt
        int number = 0;
        // Account Logined
        if(Global.account.is_Logined)
        {
            // Account prompts are counted only when logged in.
            number += mag.account._check__Message.prompt;
            number += mag.account._check__Friend_Verify.prompt;
        }

        // Multiplay
        int invite_Count = 0;
        // Multiplay World
        if(mag.multi.Term_Multiplay_Mode() && mag.multi.__network.type == mag.multi.__network._type.world)
        {
            // Invites count only in a multiplayer world.
            Set(ref invite_Count, mag.multi._name.invites.Count);
        }
        
        // Sum
        int sum = number + invite_Count;
        // For example, 4 messages, 1 friend request and 7 invites give 12, shown as "9".
        if(sum > network.prompt.invite_Max)
        {
            Set(ref sum, network.prompt.invite_Max);
        }
        Label_Text(ref network_Prompt_Label, sum.ToString());

        // Reset
        Set(ref network.prompt.step, network.prompt.steps.animation);

        // A new burst starts directly at the animation step with the timer and bounce count at
        // zero.
        Zero(ref network.prompt.timer);
        Zero(ref network.prompt.number);

        // True
        True(ref network.prompt.active);
    }
    void Network__Prompt__Disable()
    {
        // False
        False(ref network.prompt.active);
        // Clearing active also stops Network__Prompt__Update from moving the badge.
        False(network_Prompt_Obj);
    }
    public void Network__Prompt__Update()
    {
        // Check
        if(!mag.multi.Term_Server_Mode())
        {
            // The badge bounces only on the server; in other modes it stays where it is.
            return;
        }
        if(!network.prompt.active)
        {
            return;
        }


        // Interval
        if(network.prompt.step == network.prompt.steps.interval)
        {
            // After Interval (3 s) of rest, a new burst starts with its bounce count at zero.
            if(Term_Timer(ref network.prompt.timer, network.prompt.times.Interval))
            {
                Set(ref network.prompt.step, network.prompt.steps.animation);
                Zero(ref network.prompt.number);
            }
        }
        // Animation
        else if(network.prompt.step == network.prompt.steps.animation)
        {
            // Badge Y follows the curve at the current timer: 0 at the start, position_Offset at
            // the midpoint, 0 at the end.
            PosSetY(network_Prompt_Pivot, network.prompt.animation.Evaluate(network.prompt.timer));

            // Term_Timer_Step advances number and timer for each finished animation. After
            // number_Limit (2) bounces the badge rests for Interval seconds.
            if(Term_Timer_Step(ref network.prompt.number, ref network.prompt.timer, network.prompt.times.animation))
            {
                // Step
                if(network.prompt.number >= network.prompt.number_Limit)
                {
                    Set(ref network.prompt.step, network.prompt.steps.interval);
                }
            }
        }
    }



    // Joining
    public void Network__Joining__Enable(string Id_Name)
    {
        // Reset
        Network__Joining__Reset();

        // Active
        Active(ref network.joining.active, true);
        // Reset runs first, so each new arrival starts on the visible step at full alpha.
        Active(network_Text_Obj, true);
        
        // Text
        if(Id_Name == null)
        {
            // A null name becomes empty, so the label then shows only the newline and "is
            // coming.".
            Id_Name = string.Empty;
        }
        // The name goes on its own line above the fixed text.
        Label_Text(ref network_Text_Label, Id_Name + str_Newline + network.joining.texts.is_Coming);
    }
    public void Network__Joining__Disable()
    {
        // Active
        Active(ref network.joining.active, false);
        // The text object is hidden and active is cleared, so the update loop stops.
        Active(network_Text_Obj, false);
    }
    public void Network__Joining__Update()
    {
        // Check
        if(!network.joining.active)
        {
            return;
        }


        // Step
            // Visible
            if(network.joining.step == network.joining.steps.visible)
            {
                // Term
                if(Term_Timer(ref network.joining.timer, network.joining.times.visible))
                {
                    // Reset
                    Set(ref network.joining.step, network.joining.steps.invisible);

                    // At the end of the 0.5 s visible step the text alpha drops to 0.
                    Label_Alpha(ref network_Text_Label, 0f);
                }
            }
            // Invisible
            else if(network.joining.step == network.joining.steps.invisible)
            {
                // Term
                if(Term_Timer(ref network.joining.timer, network.joining.times.invisible))
                {
                    // Reset
                    Set(ref network.joining.step, network.joining.steps.visible);

                    // At the end of the 0.25 s invisible step the text returns to alpha 1, closing
                    // the blink cycle.
                    Label_Alpha(ref network_Text_Label, 1f);
                }
            }
    }
    public void Network__Joining__Reset()
    {
        // Reset
        Set(ref network.joining.step, network.joining.steps.visible);
        Zero(ref network.joining.timer);
        // Network__Refresh also calls this, so any mode refresh restarts the blink from visible.
        Label_Alpha(ref network_Text_Label, 1f);
    }
//  ============================================================================================



// Hide ===========================================================
    // In
    public void Hide(int State, bool Is_Enable)
    {
        // State
        mag.main.State__Set(State);

        // Window
        if(!Is_Enable)
        {
            // Reached through mag.ui.gameplay, so it closes the window of the gameplay UI
            // registered on the manager.
            mag.ui.gameplay.window.Disable();
        }
        
        // Root
        Active(main_Root, Is_Enable);
        Active(second_Root, Is_Enable);
        // Hiding also stows one instrument root and remembers it, and showing brings it back.
        Roots__Enable(Is_Enable);
        // The tap sound plays for both hiding and showing.
        mag.sound.Tap();
    }
//  ================================================================




// Edit Mode ==================================================================
    // Zoom Out
    public void Zoom_Out__Enable(bool Enable)
    {
        // Root
        Active(button_Hide, Enable);
        // The hide and take-photo buttons follow the same flag as the zoom button.
        Active(button_Take_Photo, Enable);
        Active(button_Zoom_Edit_Mode_Obj, Enable);

        // The zoom sprite alpha is refreshed only when showing.
        if(Enable)
        {
            Zoom_Out__Refresh();
        }
    }
    void Zoom_Out__Refresh()
    {
        // On alpha while tile editing has started, off alpha otherwise.
        if(tile_Edit.Term__Start())
        {
            Sprite_Alpha(ref button_Zoom_Edit_Mode_Sprite, mag.ui.button.alpha.on);
        }
        else
        {
            Sprite_Alpha(ref button_Zoom_Edit_Mode_Sprite, mag.ui.button.alpha.off);
        }
    }
//  =============================================================================



// Instrument Sounds ==================
    // Check
    public void Instrument__Sound__Check(bool Is_Sound)
    {
        // Sounds Off
        if(!Is_Sound)
        {
            // Background
            mag.sound.Background__Stop();

            // Cooker
            if(mag.graphic._sound.is_Active[mag.graphic._sound._id.cooker])
            {
                // Each looping graphic sound is stopped only if its flag is set, and the flag is
                // cleared alongside the stop.
                False(ref mag.graphic._sound.is_Active[mag.graphic._sound._id.cooker]);
                mag.sound.Cooker__Stop();
            }
            // Microwave Oven
            if(mag.graphic._sound.is_Active[mag.graphic._sound._id.microwave])
            {
                False(ref mag.graphic._sound.is_Active[mag.graphic._sound._id.microwave]);
                mag.sound.Microwave__Stop();
            }
            // Fan
            if(mag.graphic._sound.is_Active[mag.graphic._sound._id.fan])
            {
                False(ref mag.graphic._sound.is_Active[mag.graphic._sound._id.fan]);
                mag.sound.Fan__Stop();
            }
            // Washer
            if(mag.graphic._sound.is_Active[mag.graphic._sound._id.washer])
            {
                False(ref mag.graphic._sound.is_Active[mag.graphic._sound._id.washer]);
                mag.sound.Washer__Stop();
            }
            // Exhaust_Fan
            if(mag.graphic._sound.is_Active[mag.graphic._sound._id.exhaust_Fan])
            {
                False(ref mag.graphic._sound.is_Active[mag.graphic._sound._id.exhaust_Fan]);
                mag.sound.Exhaust_Fan__Stop();
            }
            // Gear
            if(mag.graphic._sound.is_Active[mag.graphic._sound._id.gear])
            {
                False(ref mag.tile_Sprite._sound.gear.is_Active);
                mag.sound.Gear__Stop();
            }
        }
        // Sounds On
        else
        {
            // Background
            mag.sound.Background__Refresh();

            // Refresh Now
            mag.graphic.Refresh_Now();
        }
    }

    // Term
    // Instrument (Layout)
    public bool Term__Instrument()
    {
        // Active
        if
        (
            piano.Term_Active() ||
            vibraphone.Term_Active() ||
            drum_Kit.Term_Active() ||
            trumpet.Term_Active() ||
            temple_Block.Term_Active() || 
            taiko.Term_Active()
        )
        {
            // True if any one of the six instruments is active. The enable methods for the menu,
            // clock, battery and network use this to leave those buttons alone.
            return true;
        }


        return false;
    }
    // Instrument (Sounds Off)
    public bool Term__Instrument__Sound()
    {
        // Active
        if
        (
            !piano.Term_Active_Sound() ||
            !vibraphone.Term_Active_Sound() ||
            !drum_Kit.Term_Active_Sound() ||
            !trumpet.Term_Active_Sound() ||
            !temple_Block.Term_Active_Sound() ||
            !taiko.Term_Active_Sound()
        )
        {
            // Returns false as soon as any instrument's Term_Active_Sound is false, and true only
            // when all six return true.
            return false;
        }


        return true;
    }
//  ====================================



// Roots
    void Roots__Init()
    {
        // Id
        int order = -1;
        // The six instrument ids come first and number last, so number is the count that sizes
        // roots; a new id belongs before number.
        Order(ref order, ref _roots.id.piano);
        Order(ref order, ref _roots.id.vibraphone);
        Order(ref order, ref _roots.id.drum_Kit);
        Order(ref order, ref _roots.id.trumpet);
        Order(ref order, ref _roots.id.temple_Block);
        Order(ref order, ref _roots.id.taiko);
        Order(ref order, ref _roots.id.number);

        // Roots
        roots = new GameObject[_roots.id.number];
    }
    public void Roots__Enable(bool Is_Enable)
    {
        if(Is_Enable)
        {
            // At maximum zoom nothing is restored and temp is kept, so a later call below maximum
            // zoom can still bring the root back.
            if(mag.camera.zoom.state != mag.camera.zoom.state_Max)
            {
                // Check Id
                if(Inside_Id_Length(_roots.temp, roots.Length) && roots[_roots.temp] != null)
                {
                    // Restores only an index that Inside_Id_Length accepts and whose slot is not
                    // null; -1 means nothing was saved.
                    True(roots[_roots.temp]);
                }


                // Reset
                Set(ref _roots.temp, -1);
            }
        }
        else
        {
            // Hiding turns off only the first active root and records its index; any other active
            // roots stay on.
            for(int i = 0; i < roots.Length; i ++)
            {
                if(roots[i] != null && roots[i].active)
                {
                    False(roots[i]);         
                    // Overwrites temp, so a second hide without a show in between keeps the later
                    // index.
                    Set(ref _roots.temp, i);
                    break;
                }
            }
        }
    }
}
