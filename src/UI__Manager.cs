/*
 * Holds the game's UI parts and runs the behaviour they share. Init_First places the anchored
 * objects at the screen edges and initialises each subsystem. Init_Second then sets up language
 * and the second init passes of gameplay and menu. _Update ticks the loading screen, the fade,
 * gameplay, currency, the note, disconnect handling and effects each frame, in that order. The
 * rest provides a black fade overlay whose end state triggers level loads or playback steps, a
 * tinted colour layer, a pop-up note, a touch keyboard wrapper, page labels, a helper that
 * converts positions between objects, and a debug log.
 */
using UnityEngine;

public class UI__Manager : MyBehaviour
{
    public Manager mag;

    public GameObject   root;
    public UI__Gameplay gameplay;
    public UI__Menu     menu;
    public UI__Language language;
    public UI__Loading  loading;
    public UI__Message  message;
    public UI__Currency currency;
    public UI__Chat     chat;
    public UI__Voice    voice;
    public UI__Item_Slot    item_Slot;
    public UI__Effect       eff;
    public UI__Texture      texture;
    public Button       button          = new Button();
    public GameObject gameplay_Control;
    public GameObject[] anchor_Top_Objs;
    public GameObject[] anchor_Bottom_Objs;
    public GameObject[] anchor_Left_Objs;
    public GameObject[] anchor_Right_Objs;
    public GameObject   positor;
    public UILabel      measure__Chat__Text__Label;
    public UILabel      measure__Chat__Date__Label;
    public TouchScreenKeyboard  keyboard;
    public GameObject fade_Root;
    public UISprite fade_Sprite;
    public Fade     fade        = new Fade();
    public GameObject   color_Root;
    public UISprite     color_Sprite;
    public _Color       color   = new _Color();
    public GameObject       note_Root;
    public UISprite         note_Sprite;
    public GameObject[]     note_Text_Objs;
    public UILabel[]        note_Text_Labels;
    public _Note _note = new _Note();
    public _Candys _candys = new _Candys();
    public _Disconnect _disconnect = new _Disconnect();
    public GameObject debug_Root;
    public UILabel debug_Label;

    public class Button
    {
        public class Alpha
        {
            /// <summary>
            /// Alpha pair: 0.9 for on, 0.5 for off.
            /// </summary>
            public readonly float   on  = 0.9f;
            public readonly float   off = 0.5f;
        }

        public Alpha alpha = new Alpha();
    }

    /// <summary>
    /// Fade state: is_Active gates Fade_Update. direction (forward or backward) sets the sign of
    /// the alpha change. speed is its rate. state picks what happens when the fade ends.
    /// </summary>
    public class Fade
    {
        public class Speeds
        {
            public readonly float   tutorial    = 2f;
            public readonly float   quit        = 2f;
        }

        public class States
        {
            public class Playback
            {
                /// <summary>
                /// Playback ids pair a fade to black (Out) with the fade back (In), at the start
                /// and at the end of playback.
                /// </summary>
                public int  start_Out, start_In, end_Out, end_In;
            }

            public int  tutorial, quit;
            public Playback playback    = new Playback();
        }

        public bool         is_Active;
        public int          direction;
        public float        speed;
        public int          state;
        public Speeds speeds = new Speeds();
        public States states = new States();
    }

    public class _Color
    {
        public class Depth
        {
            /// <summary>
            /// menu has no initializer, so its depth is 0. message is at 90 and texture at 190.
            /// </summary>
            public readonly int menu;
            public readonly int message     = 90;
            public readonly int texture     = 190;
        }

        public class Alpha
        {
            public readonly float   menu            = 0.8f;
            public readonly float   message_Chat    = 0.9f;
        }

        public Depth depth = new Depth();
        public Alpha alpha = new Alpha();
    }

    public class _Note
    {
        public class Times
        {
            public readonly float standard = 2f, _short = 1f;
         }

        /// <summary>
        /// The note scales open at 5 per TiMe unit, its background starts at alpha 0.75, and it
        /// fades at alpha_Speed 2.
        /// </summary>
        public readonly float   scale_Speed = 5f, alpha = 0.75f, alpha_Speed = 2f;
        public bool     is_Active;
        public int      step;
        public float    timer;
        public float    time;
        public Times times = new Times();
    }

    public class _Candys
    {
        public class Texts
        {
            public string   get = "GAINED [Number] CANDIES!"; // Caution!! : Number is special character.
            public string   skipped = "VIDEO WAS SKIPPED.";
            public string   failed = "CAN NOT SHOW THE VIDEO.";
            public string   not_Ready = "CAN NOT SHOW THE VIDEO.";
        }

        public Texts texts = new Texts();
    }

    public class _Disconnect
    {
        public class _Text
        {
            public class Server_Disconnected
            {
                public string   title = "LEADER DISCONNECTED";
                public string content = "LEADER PLAYER IS DISCONNECTED";
            }

            public class Self_Disconnected
            {
                public string   title = "YOU DISCONNECTED";
                public string content = "YOU ARE DISCONNECTED";
            }

            public class Kick
            {
                public string   title = "KICKED";
                public string content = "YOU ARE KICKED BY LEADER";
            }

            public Server_Disconnected  server_Disconnected = new Server_Disconnected();
            public Self_Disconnected    self_Disconnected = new Self_Disconnected();
            public Kick                 kick = new Kick();
        }

        /// <summary>
        /// Read and then cleared by Disconnected__Update. server_Disconnected is checked before
        /// kick.
        /// </summary>
        public bool     is_True, server_Disconnected, kick;
        public _Text _text = new _Text();
    }

    /// <summary>
    /// Anchor objects move to half the anchor height or width, so they sit on the screen edges.
    /// </summary>
    public void Init_First()
    {
        Active(root,                    true);  Active(gameplay.root,      true);
                                                Active(gameplay.main_Root, true);       Active(menu.root,               false);
                                                Active(message.root,       false);
                                                Active(currency.root,      true);
                                                Active(color_Root,         false);

        PosSetsY(anchor_Top_Objs,       _Screen._anchor.height_Half);
        PosSetsY(anchor_Bottom_Objs,    -_Screen._anchor.height_Half);
        // The gap between the anchor height and the standard height is scaled by the Opposite of
        // the control's offset rate, and that amount shifts the control off its standard Y.
        float   gameplay_Control_Pos_Y_Rate = (_Screen._anchor.height - _Screen._height.standard) * gameplay.control.position_Y.offset_Rate.Opposite();
        PosSetY(gameplay_Control, gameplay.control.position_Y.standard + gameplay_Control_Pos_Y_Rate);
        PosSetsX(anchor_Left_Objs,      -_Screen._anchor.width_Half);
        PosSetsX(anchor_Right_Objs,     _Screen._anchor.width_Half);

        // Subsystems start here, before gameplay and menu run their first init passes.
        item_Slot.Init();   Init_Fade();    message.Init();     Init_Note();
        currency.Init();    chat.Init();    voice.Init();       eff.Init();             texture.Init();

        gameplay.Init_First(); menu.Init_First();
    }

    /// <summary>
    /// Language is set up before gameplay and menu run their second init, which comes after
    /// Init_First.
    /// </summary>
    public void Init_Second()
    {
        language.Setup(true);

        gameplay.Init_Second(); menu.Init_Second();
    }

    public void _Update()
    {
        // Loading is ticked first, so its state changes are in place before the fade and gameplay
        // update in the same frame.
        loading.UpDate();
        Fade_Update();
        gameplay._Update();
        currency.Currency_Update();
        Note_Update();
        Disconnected__Update();
        eff._Update();
    }

    public void Keyboard__Open(int State, TouchScreenKeyboardType Type, string Text = "")
    {
        // On non-mobile platforms nothing happens and keyboard stays unchanged.
        if(Term_Platform_Mobile())
            {
                mag.main.State__Prev__Set__Main(); mag.main.State__Set(State);

                // In Unity's API the four false arguments turn off autocorrection, multiline,
                // secure input and alert mode.
                keyboard = TouchScreenKeyboard.Open(Text, Type, false, false, false, false);
            }
    }

    /// <summary>
    /// Returns true only when a keyboard exists and its text is still non-empty after special
    /// characters are removed. For example, text made only of such characters returns false.
    /// </summary>
    public bool Term__Keyboard__Inputted()
    {
        if(keyboard != null)
            {
                string  Text    = String_Special_Character_Remove(keyboard.text, false);

                if(Text.Length > 0)
                    {
                        return true;
                    }
            }

        return  false;
    }

    /// <summary>
    /// Gives the six fade ids their numbers. The fade starts inactive with state start_In.
    /// </summary>
    private void Init_Fade()
    {
        int order = -1;

            Order(ref order, ref fade.states.tutorial);
            Order(ref order, ref fade.states.quit);
            Order(ref order, ref fade.states.playback.start_Out);
            Order(ref order, ref fade.states.playback.start_In);
            Order(ref order, ref fade.states.playback.end_Out);
            Order(ref order, ref fade.states.playback.end_In);

        False(ref fade.is_Active);
        Set(ref fade.state, fade.states.playback.start_In);
    }

    /// <summary>
    /// A forward fade always starts from transparent. A backward fade keeps the current alpha, so
    /// it fades out from whatever the overlay shows.
    /// </summary>
    public void Fade_Set(int Direction, float Speed, int State)
    {
        Active(fade_Root, true);
        Sprite_Color(ref fade_Sprite, Color.black);

        Set(ref fade.direction, Direction);
            if(fade.direction == forward)
                {
                    Sprite_Alpha(ref fade_Sprite, 0f);
                }

        Set(ref fade.speed, Speed);
        Set(ref fade.state, State);

        True(ref fade.is_Active);
    }

        private void Fade_Update()
        {
            if(fade.is_Active)
                {
                    // The alpha changes by speed × direction each frame; a speed of 2 adds or
                    // removes 2 × TiMe per frame.
                    Sprite_Alpha_Add(ref fade_Sprite, fade.speed.TiMe() * fade.direction);

                    bool    fade_ = false;

                    if(fade.direction == forward)
                        {
                            // Overshoot is clamped to exactly 1 (or 0 below). is_Active is cleared
                            // before the state dispatch so that the dispatch may start the next
                            // fade.
                            if(!(fade_Sprite.alpha < 1f))
                                {
                                    Sprite_Alpha(ref fade_Sprite, 1f);
                                        False(ref fade.is_Active);
                                        True(ref fade_);
                                }
                        }
                    else if(fade.direction == backward)
                        {
                            if(!(fade_Sprite.alpha > 0f))
                                {
                                    Sprite_Alpha(ref fade_Sprite, 0f);
                                        False(ref fade.is_Active);
                                        True(ref fade_);
                                }
                        }

                    // Runs once, on the frame the fade ends.
                    if(fade_)
                        {
                            if(fade.state == fade.states.tutorial)
                                {
                                    True(ref Global.tutorial.is_Review);    Global.Application_Load_Level(Global._application_Level.main);
                                }
                            else if(fade.state == fade.states.quit)
                                {
                                    Global.Application_Load_Level(Global._application_Level.title);
                                }
                            else if(fade.state == fade.states.playback.start_Out)
                                {
                                    // start_Out chains into a backward fade tagged start_In.
                                    // Playback is enabled while the screen is black, and a garbage
                                    // collection is forced at that point.
                                    Fade_Set(backward, gameplay.playback.fade_Speed, fade.states.playback.start_In);

                                    gameplay.playback.Enable();

                                    System.GC.Collect();
                                }
                            else if(fade.state == fade.states.playback.start_In)
                                {
                                    // The fade back from start_Out has finished, so playback moves
                                    // to its build state.
                                    Set(ref gameplay.playback.state, gameplay.playback.__state.build);
                                }
                            else if(fade.state == fade.states.playback.end_Out)
                                {
                                    Fade_Set(backward, gameplay.playback.fade_Speed, fade.states.playback.end_In);

                                    gameplay.playback.Disable();

                                    System.GC.Collect();
                                }
                            else if(fade.state == fade.states.playback.end_In)
                                {
                                    // Returns the main state to active gameplay after the fade
                                    // back at the end of playback.
                                    Set(ref mag.main.state, _State.gameplay.active);
                                }
                        }
                }
        }

    /// <summary>
    /// Shows the full-screen colour layer with the given depth, colour and alpha. Each preset below
    /// only picks these three values.
    /// </summary>
    private void Color_(int Depth, Color Color_, float Alpha)
    {
        Active(color_Root,  true);
            Sprite_Depth(ref color_Sprite, Depth);
            Sprite_Color(ref color_Sprite, Color_);
            Sprite_Alpha(ref color_Sprite, Alpha);
    }

        public void Color__Menu()
        {
            Color_(color.depth.menu, Color.black, color.alpha.menu);
        }

        /// <summary>
        /// Message and texture layers reuse the menu alpha of 0.8 and differ only in depth (90 and
        /// 190).
        /// </summary>
        public void Color__Message()
        {
            Color_(color.depth.message, Color.black, color.alpha.menu);
        }

        public void Color__Texture()
        {
            Color_(color.depth.texture, Color.black, color.alpha.menu);
        }

        public void Color__Take_Photo()
        {
            Color_(color.depth.menu, Color.white, 1f);
        }

        public void Color__Chat()
        {
            Color_(color.depth.menu, Color.white, color.alpha.message_Chat);
        }

    /// <summary>
    /// Label depths are indexed by font type, so note_Text_Labels must have entries at the bitmap
    /// and dynamic indices.
    /// </summary>
    private void Init_Note()
    {
        Sprite_Depth(ref note_Sprite, _Sprite.depth.note.bg);

        Label_Depth(ref note_Text_Labels[_Language.font_Type.bitmap], _Sprite.depth.note.text.bitmap);
        Label_Depth(ref note_Text_Labels[_Language.font_Type.dynamic], _Sprite.depth.note.text.dynamic);
    }

    /// <summary>
    /// The note starts at scale 0 with step 0 and background alpha 0.75, and its text at alpha 1.
    /// Time is how long it stays fully open.
    /// </summary>
    public void Note(string Text, float Time)
    {
        Zero(ref _note.step);
        Set(ref _note.time, Time);

        Active(note_Root, true);
        ScaleSet(note_Root, 0f);
        Sprite_Alpha(ref note_Sprite, _note.alpha);
        Language_Set(note_Text_Objs, ref note_Text_Labels, Text, -1);
        Note_Text_Alpha(1f);

        True(ref _note.is_Active);
    }

        public void Note_Update()
        {
            if(_note.is_Active)
                {
                    // Scale grows from 0 by scale_Speed × TiMe each frame. Once it would reach 1
                    // it is clamped, and the stay timer starts from zero.
                    if(_note.step == 0) // Open.
                        {
                            float   scale   = note_Root.ScaleX() + _note.scale_Speed.TiMe();

                            if(scale < 1f)
                                {
                                    ScaleSet(note_Root, scale);
                                }
                            else
                                {
                                    ScaleSet(note_Root, 1f);

                                    _note.step++; Zero(ref _note.timer);
                                }
                        }
                    else if(_note.step == 1) // Stay.
                        {
                            // Term_Timer_Step moves step on from 1 once the stay time has passed.
                            Term_Timer_Step(ref _note.step, ref _note.timer, _note.time, true);
                        }
                    else // Close.
                        {
                            // The background drops by 0.75 × TiMe × 2 and the text by 2 × TiMe.
                            // The text alpha is read from label 0 only and then applied to all
                            // labels.
                            Sprite_Alpha(ref note_Sprite, note_Sprite.alpha - _note.alpha.TiMe() * _note.alpha_Speed);
                            Note_Text_Alpha(note_Text_Labels[0].alpha - _note.alpha_Speed.TiMe());

                            // The close ends only when the background alpha reaches zero; the text
                            // alpha is not checked.
                            if(note_Sprite.alpha <= 0f)
                                {
                                    False(ref _note.is_Active); False(note_Root);
                                }
                        }
                }
        }

        private void Note_Text_Alpha(float Alpha)
        {
            Labels_Alpha(ref note_Text_Labels, Alpha);
        }

    private void Disconnected__Update()
    {
        // Runs only during active gameplay while a disconnect is flagged.
        if(mag.main.Term__State(_State.gameplay.active) && _disconnect.is_True)
            {
                if(mag.multi.Term_Multiplay_Mode())
                    {
                        mag.multi.Disconnect__Set();

                        // server_Disconnected takes priority. If neither it nor kick is set, the
                        // link is still torn down but no message appears.
                        if(_disconnect.server_Disconnected)
                            {
                                message.OK(_State.network.multiplayer.client.disconnect.message, _disconnect._text.server_Disconnected.title, _disconnect._text.server_Disconnected.content, message.common.texts.ok);
                            }
                        else if(_disconnect.kick)
                            {
                                message.OK(_State.network.multiplayer.client.disconnect.message, _disconnect._text.kick.title, _disconnect._text.kick.content, message.common.texts.ok);
                            }
                    }

                // Flags are cleared even outside multiplayer mode, so a flag raised then is
                // dropped without a message.
                False(ref _disconnect.is_True);
                False(ref _disconnect.server_Disconnected);
                False(ref _disconnect.kick);
            }
    }

    public void Page_Text_Set(ref UILabel Label, int Page, int Page_Max)
    {
        // Right-aligned languages reverse the order and use a backslash. Page 2 of 5 shows "5 \ 2"
        // instead of "2 / 5".
        if(Term_Language_Align_Right())
            {
                Label_Text(ref Label, Page_Max.ToString() + " \\ " + Page.ToString());
            }
        else
            {
                Label_Text(ref Label, Page.ToString() + " / " + Page_Max.ToString());
            }
    }

    public Vector2 Positor(GameObject Object_1, GameObject Object_2)
    {
        return Positor(Object_1, Vector2.zero, Object_2);
    }

    /// <summary>
    /// Puts the helper at Position inside Object_1, moves it under Object_2, and reads its local
    /// XY. The result is that point in Object_2's local space, with a zero position meaning
    /// Object_1's origin.
    /// </summary>
    public Vector2 Positor(GameObject Object_1, Vector2 Position, GameObject Object_2)
    {
        Parent(positor, Object_1);

        ObjReset(positor);
        PosSet(positor, Position);

        Parent(positor, Object_2);

        Vector2 Rel_Pos = positor.PosXY();

        // The helper is parked back under the default camera root, so it never stays a child of
        // either object between calls.
        Parent(positor, mag.camera.root_Objs[mag.camera._id._default]);

        return Rel_Pos;
    }

    /// <summary>
    /// New text goes above the existing label content, so the newest line is on top; earlier text
    /// is kept.
    /// </summary>
    public void Debug(string Text)
    {
        True(debug_Root);

        string  Save_Text   = Text + str_Newline;
                    Save_Text += debug_Label.text;

        Label_Text(ref debug_Label, Save_Text);
    }
}
