/*
 * Runs a gameplay settings window with four pages: background, period, weather and camera. Init
 * numbers the pages and fills the heading texts. Input opens a page, closes it, or switches
 * between pages. Window shows only the chosen page and calls Layout, which mirrors the page's
 * buttons using Global.layout.direction. The camera page also refreshes its toggle and choice
 * sprites from the background camera state. The state ids from Init_Array index the texts array
 * and must match the order of the windows array.
 */
using UnityEngine;


public class UI__Gameplay__Window : MyBehaviour
{
    public Manager mag;

    public GameObject   root        ;
    /// <summary>
    /// Passed together with head_Text_Labels to Language_Set to show the current page heading.
    /// </summary>
    public GameObject[] head_Text_Objs;
    public UILabel  [] head_Text_Labels;
    public GameObject   close__Root ;

    public GameObject[] windows     ;

    public GameObject[] button_Background_Objs     ;
    public GameObject[] button_Background_Left_Objs;
    public GameObject[] button_Background_Right_Objs;

    public GameObject[] button_Period_Objs     ;
    public GameObject[] button_Period_Left_Objs;
    public GameObject[] button_Period_Right_Objs;

    public GameObject[] button_Weather_Objs     ;
    public GameObject[] button_Weather_Left_2_Objs;
    public GameObject[] button_Weather_Left_1_Objs;
    public GameObject[] button_Weather_Right_1_Objs;
    public GameObject[] button_Weather_Right_2_Objs;

    public GameObject   button_Camera_Toggle_Root  ;
    public GameObject   button_Camera_Toggle_Obj   ;
    public GameObject   button_Camera_Toggle_Sprite_Obj;
    public UISprite button_Camera_Toggle_Sprite;
    public GameObject   button_Camera_Choice_Root  ;
    public GameObject[] button_Camera_Choice_Roots ;
    public GameObject[] button_Camera_Choice_Objs ;
    public UISprite[] button_Camera_Choice_Sprites;

    [System.NonSerialized] public bool active;

    /// <summary>
    /// Id of the page that Window last opened. Input compares against it to decide between closing
    /// and switching.
    /// </summary>
    int state;

    string[] texts;
    public       _States _states = new _States();
    public class   _States
    {
        public int background;
        public int period;
        public int weather;
        public int camera;
        /// <summary>
        /// Placed last in Init_Array, and used by Init_Text as the length of texts.
        /// </summary>
        public int number;
    }

    public       _Text _text = new _Text();
    public class   _Text
    {
        public string background = "Background";
        public string period = "Period";
        public string weather = "Weather";
        public string camera = "Camera";
    }

    public       _Sprite_Name _sprite_Name = new _Sprite_Name();
    public class   _Sprite_Name
    {
        public string toggle = "UI_Gameplay_Toggle";
        public string choice = "UI_Gameplay_Choice";
    }

    public       _Layout    _layout = new _Layout();
    public class   _Layout
    {
        public Position_X position_X = new Position_X();

        public class Position_X
        {
            public readonly float close      = 53;
            public readonly float background = 30;
            public readonly float period     = 21;

            public Weather weather = new Weather();
            public class   Weather
            {
                public readonly float _2 = 31.5f;
                public readonly float _1 = 10.5f;
            }

            public Camera camera = new Camera();
            public class   Camera
            {
                public readonly float toggle = -23;

                public Direction direction = new Direction();
                public class  Direction
                {
                    public readonly float root = 17.5f;
                    public readonly float button = 8;
                }
            }
        }
    }

    /// <summary>
    /// Every call passes the same _temp, so the order of these lines decides the page ids.
    /// Init_Text depends on these ids and must run after this method.
    /// </summary>
    void Init_Array()
    {
        int _temp = -1;

        Order(ref _temp, ref _states.background);
        Order(ref _temp, ref _states.period);
        Order(ref _temp, ref _states.weather);
        Order(ref _temp, ref _states.camera);
        Order(ref _temp, ref _states.number);
    }

    /// <summary>
    /// Each page heading is stored at its page id, so texts[Id] in Window gets the matching title.
    /// </summary>
    public void Init_Text()
    {
        texts = new string[_states.number];

        Set(ref texts[_states.background], _text.background);
        Set(ref texts[_states.period    ], _text.period);
        Set(ref texts[_states.weather   ], _text.weather);
        Set(ref texts[_states.camera    ], _text.camera);
    }





    #region Window

        /// <summary>
        /// Init_Array must run before Init_Text because Init_Text needs the page ids and the page
        /// count. The window then starts closed.
        /// </summary>
        public void Init()
        {
            Init_Array();
            Init_Text ();

            False(ref active);
            Active(root, active);
        }

    #endregion



    #region Input

        /// <summary>
        /// Rejected inputs do nothing, not even play a sound. When the window is closed, the input
        /// opens the requested page. Repeating the open page closes the window, because Window(0)
        /// with active off only hides the root. Any other page switches over without changing
        /// active.
        /// </summary>
        public void Input(int Type)
        {
            if(Term__Input(Type))
            {
                if     (!active){Switch(ref active); Window(       Type);}
                else if( state == Type ){Switch(ref active); Window(0   );}
                else                    {                    Window(Type);}

                mag.sound.Tap();
            }
        }
          /// <summary>
          /// The camera page is always allowed. Every other page is allowed only when
          /// Term_Single_Server_Mode is true.
          /// </summary>
          bool Term__Input(int Type)
          {
              if(Type == _states.camera)
              {
                  return true;
              }
              if(mag.multi.Term_Single_Server_Mode())
              {
                    return true;
              }

              return false;
          }

        /// <summary>
        /// The root's visibility follows active. When active is off, nothing else runs, so the Id
        /// is ignored. Page ids are compared directly with window array indexes, so windows must be
        /// ordered like the _states ids.
        /// </summary>
        public void Window(int Id = 0)
        {
            Active(root, active);

            if(active)
            {
                Language_Set(head_Text_Objs, ref head_Text_Labels, texts[Id]);

                Set(ref state, Id);
                for(int _0 = 0; _0 < windows.Length; ++_0)
                {
                    if(Id == _0){True (       windows[_0] ); Layout(_0);}
                    else        {False(       windows[_0] );              }
                }

                if(Id == _states.camera){Camera();}
            }
        }

        /// <summary>
        /// Each offset is multiplied by the layout direction, so a direction of -1 mirrors the
        /// whole page; for example, the close button moves to 53 * -1 = -53. Left groups use
        /// MyExtension.Opposite of the same offset that their right partners use.
        /// </summary>
        void Layout(int Id)
        {
            int _0 = Global.layout.direction;

            PosSetX(close__Root, _layout.position_X.close * _0);

            if(Id == _states.background)
            {
                PosSetsX(button_Background_Left_Objs , MyExtension.Opposite(_layout.position_X.background) * _0);
                PosSetsX(button_Background_Right_Objs,                _layout.position_X.background  * _0);
            }
            else if(Id == _states.period)
            {
                PosSetsX(button_Period_Left_Objs , MyExtension.Opposite(_layout.position_X.period) * _0);
                PosSetsX(button_Period_Right_Objs,                _layout.position_X.period * _0);
            }
            else if(Id == _states.weather)
            {
                PosSetsX(button_Weather_Left_2_Objs, MyExtension.Opposite(_layout.position_X.weather._2) * _0);
                PosSetsX(button_Weather_Left_1_Objs, MyExtension.Opposite(_layout.position_X.weather._1) * _0);
                PosSetsX(button_Weather_Right_1_Objs,                _layout.position_X.weather._1  * _0);
                PosSetsX(button_Weather_Right_2_Objs,                _layout.position_X.weather._2  * _0);
            }
            else if(Id == _states.camera)
            {
                PosSetX (button_Camera_Toggle_Root      ,           _layout.position_X.camera.toggle        * _0);
                      // Scales the toggle sprite's X by the direction so it flips with the layout.
                      ScaleSetX(button_Camera_Toggle_Sprite_Obj, _0                                              );
                PosSetX (button_Camera_Choice_Root      ,           _layout.position_X.camera.direction.root* _0);
                // Index 0 and index 1 are assumed present in button_Camera_Choice_Roots.
                PosSetX (button_Camera_Choice_Roots[0]  , MyExtension.Opposite(_layout.position_X.camera.direction.button) * _0);
                PosSetX (button_Camera_Choice_Roots[1]  ,           _layout.position_X.camera.direction.button* _0);
            }
        }

        /// <summary>
        /// Does nothing while the window is closed, so the window is hidden at most once.
        /// </summary>
        public void Disable()
        {
            if(active)
            {
                False(ref active);
                 Window(0);
            }
        }

        public void Input_Disable()
        {
            Disable();
            mag  .sound.Tap();
        }

    #endregion



    #region Camera

        /// <summary>
        /// Runs the device check before both refreshes, so the sprites reflect the state after that
        /// check.
        /// </summary>
        public void Camera()
        {
            mag.bg.camera.Init__Device__Check();

            Camera_Refresh_Toggle();
            Camera_Refresh_Choice();
        }

          /// <summary>
          /// The sprite name is the toggle base name with an on or off suffix that follows whether
          /// the background camera is active.
          /// </summary>
          public void Camera_Refresh_Toggle()
          {
              string _ = _sprite_Name.toggle;

              if(mag.bg.camera._camera.active){String_Add(ref _, str_On   );}
              else                            {String_Add(ref _, str_Off  );}

              Sprite_Refresh(ref button_Camera_Toggle_Sprite, _);
          }

          /// <summary>
          /// Each sprite index is treated as a camera direction.
          /// </summary>
          public void Camera_Refresh_Choice()
          {
              for(int _0 = 0; _0 < button_Camera_Choice_Sprites.Length; ++_0)
              {
                  Camera_Refresh_Choice_(_0);
              }
          }
            /// <summary>
            /// A choice is on only when Term__Choice__WebCam is true and the stored direction
            /// equals this index. For example, with direction 1, sprite 0 shows off and sprite 1
            /// shows on. If the webcam check fails, every choice shows off.
            /// </summary>
            void Camera_Refresh_Choice_(int Direction)
            {
                string sprite_Name = _sprite_Name.choice;

                if(mag.bg.camera.Term__Choice__WebCam())
                {
                    if(Global.background.camera.direction == Direction)
                    {
                        String_Add(ref sprite_Name, str_On );
                    }
                    else
                    {
                        String_Add(ref sprite_Name, str_Off);
                    }
                }
                else
                {
                    String_Add(ref sprite_Name, str_Off);
                }

                Sprite_Refresh(ref button_Camera_Choice_Sprites[Direction], sprite_Name);
            }

    #endregion
}
