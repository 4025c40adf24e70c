/*
 * Runs the photo feature: a capture sequence that, on mobile, grabs the snapshot at two sizes and
 * writes the larger one as a timestamped PNG, fades a colour sprite, and then opens a photo menu
 * with album and share actions. Take_Photo switches state and hides the gameplay UI, and repeated
 * calls to Take_Photo_Update then walk _take_Photo.step through its stages until it calls Menu.
 * Init must run first, because it numbers the capture stages and share ids, builds the button
 * table and picks the language-dependent button order that the menu and share handlers index into.
 * The path, filename and textures set during capture are shared by the album, share and close
 * handlers. Input_Menu_Close deletes the PNG and drops the textures, so sharing only works while
 * the menu is open.
 */
using System;

using SWorker;

using UnityEngine;

public class UI__Gameplay__Photo : MyBehaviour
{
    /// <summary>
    /// Plugin object that Share_WeChat fills with share settings and images before it calls Share
    /// on it.
    /// </summary>
    public WeChatPluginScript m_weChatShareObject;

    /// <summary>
    /// State of the capture sequence run by Take_Photo_Update.
    /// </summary>
    public _Take_Photo _take_Photo = new _Take_Photo();
    public class _Take_Photo
    {
        /// <summary>
        /// Current stage, compared against the constants in steps on each update call.
        /// </summary>
        public int step;

        public Steps steps = new Steps();
        public class Steps
        {
            /// <summary>
            /// Stage numbers assigned by Init_Take_Photo. Each stage moves on with step++, so they
            /// must come out consecutive in the order of that method.
            /// </summary>
            public int read_Texture,
                       write_PNG,
                       instantiate,
                       alpha,
                       end;
        }

        /// <summary>
        /// alpha is the fading sprite opacity. timer counts the wait before the menu opens.
        /// </summary>
        public float alpha,
                     timer;

        /// <summary>
        /// alpha_Speed is passed to MyExtension.TiMe for the per-call fade amount. time is the wait
        /// (0.5) checked by Term_Timer in the end stage.
        /// </summary>
        public readonly float alpha_Speed = 1.0f,
                              time        = 0.5f;
    }



    public Manager mag;

    public GameObject gameplay_Prefab;
    private GameObject gameplay_Obj;
    [NonSerialized]
    public UI__Gameplay__Photo__Camera gameplay_Cls;

    public GameObject    menu_Prefab;
                 /// <summary>
                 /// Instance of menu_Prefab. Menu__Instantiate creates it and Menu__Destory removes
                 /// it.
                 /// </summary>
                 GameObject menu_Obj;
    [NonSerialized]
    public UI__Menu__Photo__Prefab menu_Cls;

               /// <summary>
               /// Album name that NativeGallery.SaveImageToGallery stores the photo under.
               /// </summary>
               private String album = "ELVITO ELVITO";

               /// <summary>
               /// Name and full path of the PNG, both built in the read_Texture stage and reused by
               /// saving, sharing and deletion.
               /// </summary>
               private String  filename;
               /// <summary>
               /// Small copy of the snapshot, used as WeChat content and friend thumbnail.
               /// </summary>
               private Texture2D texture2D_WeChat;
    [NonSerialized]
    public     Texture2D         texture2D_Standard;
               private String  path;



    public _Filename _filename = new _Filename();
    public class _Filename
    {
        public readonly String   root         = "Elvito_Elvito__",
                     extension    = ".png";
    }



    public _Texture _texture = new _Texture();
    public class _Texture
    {
        public Size size = new Size();
        public class Size
        {
            /// <summary>
            /// Sizes passed to the snapshot reader for the stored and the WeChat textures.
            /// </summary>
            public readonly int standard = 2048,
                                weChat   = 512;
        }
    }

    public _Menu _menu = new _Menu();
    public class _Menu
    {
        public bool is_Saved;

        /// <summary>
        /// page starts at 1. page_Max is set in Menu__Instantiate from the button count and the
        /// number of slots.
        /// </summary>
        public int page = 1,
                   page_Max;

        public Screenshot       screenshot = new Screenshot();
        public class Screenshot
        {
            public Texture texture = new Texture();
            public class Texture
            {
                /// <summary>
                /// Reference frame size of the menu screenshot. Their ratio (36/48 = 0.75) is the
                /// aspect that needs no vertical zoom offset in Menu__Refresh.
                /// </summary>
                public readonly float width         = 48.0f,
                                      height__Standard = 36.0f;
            }
            public readonly float zoom__Position_Y__Standard = -14.5f;
        }

        public Button_Position_Y button_Position_Y = new Button_Position_Y();
        public class Button_Position_Y
        {
            /// <summary>
            /// Y of the share button root, depending on whether a page row is shown below it.
            /// </summary>
            public float single_Page = 3.0f,
                         multi_Page  = 7.5f;
        }



        /// <summary>
        /// Visible order of share buttons, as indexes into buttons. Menu__Init__Localize picks it
        /// by language.
        /// </summary>
        public int[]    button_Id;
        /// <summary>
        /// One entry per id from Menu__Init__Id, sized by _id.number.
        /// </summary>
        public Buttons[]      buttons;
        public class Buttons
        {
            public int    id;
            public String sprite_Name,
                          text;
        }



        public _Id         _id         = new _Id();
        public class _Id
        {
            /// <summary>
            /// Filled by Menu__Init__Id. number is ordered last, so it equals the count of ids
            /// before it and sizes the buttons array.
            /// </summary>
            public int facebook,
                       twitter,
                       weChat_Friend,
                       weChat_Moments,
                       instagram,
                       line,
                       mail,
                       more,
                       number;
        }
        public _Sprite_Name _sprite_Name = new _Sprite_Name();
        public class _Sprite_Name
        {
            public String facebook      = "UI_Social_Facebook",
                          twitter       = "UI_Social_Twitter",
                          weChat_Friend = "UI_Social_WeChat_Friend",
                          weChat_Moments= "UI_Social_WeChat_Moments",
                          instagram     = "UI_Social_Instagram",
                          line          = "UI_Social_Line",
                          mail          = "UI_Share_Mail",
                          more          = "UI_Share_More";
        }
        public _Text       _text       = new _Text();
        public class _Text
        {
            /// <summary>
            /// save has no default. Menu__Init__Localize copies gallery into it.
            /// </summary>
            public String title      = "PHOTO",
                          album      = "SAVE TO ALBUM",
                          gallery    = "SAVE TO Gallery",
                          save,
                          share      = "SHARE",
                          share_Button= "SHARE",
                          facebook   = "FACEBOOK",
                          twitter    = "TWITTER",
                          weChat_Friend = "WECHAT",
                          weChat_Moments= "MOMENTS",
                          instagram  = "INSTAGRAM",
                          line       = "LINE",
                          mail       = "MAIL",
                          more       = "MORE",
                          saved      = "SAVED",
                          to_Share   = "TO SHARE",
                          share_Success = "SHARE SUCCESS";
        }
        public Share        share      = new Share();
        public class Share
        {
            public String message  =  "#Elvito Elvito# ",
                          message_Twitter= "#ElvitoElvito ",
                          subject  = "Elvito Elvito Photo";
        }
        ///////////////////////////////////////////////////////////
        public WeChat         weChat       = new WeChat();
        public class      WeChat
        {
            /// <summary>
            /// Step and state numbers set by Menu__Init__WeChat, each set counted from its own
            /// start.
            /// </summary>
            public int    step,
                          state;
            public Steps  steps  = new Steps();
            public class  Steps
            {
                public int  start,
                            end;
            }
            public States states = new States();
            public class  States
            {
                public int  friend,
                            moments;
            }
        }
    }



    public _Layout _layout = new _Layout();
    public class _Layout
    {
        public Screenshot screenshot = new Screenshot();
        public class      Screenshot
        {
            /// <summary>
            /// Values are mirrored by Global.layout.direction in Menu__Layout.
            /// </summary>
            public readonly float angle             = 5.0f,
                                  position_Y__Android= -9.0f;
        }
        public Position_X position_X = new Position_X();
        public class      Position_X
        {
            /// <summary>
            /// Base X offsets for the menu parts. Each is multiplied by Direction, so a negative
            /// direction moves the part to the other side.
            /// </summary>
            public readonly float left              = -51.0f;
            public Screenshot screenshot = new Screenshot();
            public class      Screenshot
            {
                public readonly float zoom              = 20.5f;
            }
            public Button_Album button_Album = new Button_Album();
            public class        Button_Album
            {
                public readonly float icon              = -17.0f,
                                      text              =   7.5f;
            }
            public Share        share        = new Share();
            public class        Share
            {
                public readonly float root              =  34.0f,
                                      button            =  26.0f,
                                      page_Button       =  18.0f;
            }
        }
    }



    /// <summary>
    /// Numbers the capture stages, then prepares the menu tables. Both must be done before
    /// Take_Photo or Menu are used.
    /// </summary>
    public void Init()
    {
        Init_Take_Photo();

        Menu__Init();
    }



////////////////////////////////////////

    void Init_Take_Photo()
    {
        // Starting index handed to Order for the first stage. Take_Photo_Update relies on the
        // stages following this call order.
        int Index = -1;
        Order(ref Index, ref _take_Photo.steps.read_Texture);
        Order(ref Index, ref _take_Photo.steps.write_PNG);
        Order(ref Index, ref _take_Photo.steps.instantiate);
        Order(ref Index, ref _take_Photo.steps.alpha);
        Order(ref Index, ref _take_Photo.steps.end);
    }
    /// <summary>
    /// Begins a capture. Storing the previous state first lets Input_Menu_Close restore the message
    /// UI that belonged to it.
    /// </summary>
    public void Take_Photo()
    {
        mag.main.State__Prev__Set__Main();
        mag.main.State__Set(_State.gameplay.take_Photo);

        mag.ui.gameplay.Enable(false);
        mag.ui.gameplay.Roots__Enable(false);

        // Restarts the stage counter so the next Take_Photo_Update begins with read_Texture.
        Zero(ref _take_Photo.step);

        mag.ui.gameplay.mag.input.Effect__Disable();
    }
    /// <summary>
    /// Runs at most one stage per call because of the else-if chain. Some stages wait across
    /// several calls: write_PNG waits for the folder, alpha waits for the fade, and end waits for
    /// the timer.
    /// </summary>
    public void Take_Photo_Update()
    {
             if (_take_Photo.step == _take_Photo.steps.read_Texture)
        {
            // The name is rebuilt from root on every capture. The date parts are plain int
            // concatenation with no zero padding, and two captures in the same second produce the
            // same name and path.
            Set(ref filename, String.Empty);
            Set(ref filename, _filename.root);

            filename += System.DateTime.Now.Year + str_Underline;
            filename += System.DateTime.Now.Month + str_Underline;
            filename += System.DateTime.Now.Day + str_Underline_Double;
            filename += System.DateTime.Now.Hour + str_Underline;
            filename += System.DateTime.Now.Minute + str_Underline;
            filename += System.DateTime.Now.Second + _filename.extension;

            Set(ref path, _Path.local.photo + str_Symbol_Slash + filename);

            // Creates the photo folder, which write_PNG checks on later calls before writing.
            Directory_Create(_Path.local.photo);

            // Textures are only read on mobile. On other platforms texture2D_Standard keeps its
            // earlier value and no PNG is written.
            if (Term_Platform_Mobile())
            {
                // Frees unreferenced assets before two new textures are allocated.
                Resources.UnloadUnusedAssets();
                mag.data.snapshot.Texture2D_Get(ref texture2D_Standard, _texture.size.standard);
                mag.data.snapshot.Texture2D_Get(ref texture2D_WeChat,   _texture.size.weChat);
            }

            _take_Photo.step ++;
        }
        else if (_take_Photo.step == _take_Photo.steps.write_PNG)
        {
            // If the folder is not there yet, the step stays the same and the check repeats on the
            // next call.
            if (Directory_Exist(_Path.local.photo))
            {
                if (Term_Platform_Mobile())
                {
                    File_Write_PNG(path, texture2D_Standard);
                }

                _take_Photo.step ++;
            }
        }
        else if (_take_Photo.step == _take_Photo.steps.instantiate)
        {
            // Prepares the colour sprite for the fade, builds the camera overlay, and sets alpha
            // so the fade starts from full.
            mag.ui.Color__Take_Photo();

            Take_Photo_Instantiate();

            One(ref _take_Photo.alpha);

            _take_Photo.step ++;

            mag.sound.Take_Photo();
        }
        else if (_take_Photo.step == _take_Photo.steps.alpha)
        {
            // Lowers alpha by a TiMe-scaled amount per call. Once alpha is at or below zero, the
            // timer is reset for the end stage.
            _take_Photo.alpha -= MyExtension.TiMe(_take_Photo.alpha_Speed);
            Sprite_Alpha(ref mag.ui.color_Sprite, _take_Photo.alpha);

            if (_take_Photo.alpha <= 0.0f)
            {
                Zero(ref _take_Photo.timer);

                _take_Photo.step ++;
            }
        }
        else if (_take_Photo.step == _take_Photo.steps.end && Term_Timer(ref _take_Photo.timer, _take_Photo.time, false))
        {
            Menu();
        }
    }

    /// <summary>
    /// Creates the camera overlay under the gameplay root. It pins its anchored children to the
    /// screen edges using half the screen height and the actual half width.
    /// </summary>
    void Take_Photo_Instantiate()
    {
        if (Term__ObjInstantiate(ref gameplay_Obj, gameplay_Prefab, mag.ui.gameplay.root, "Photo__Camera"))
        {
            gameplay_Cls = gameplay_Obj.GetComponent<UI__Gameplay__Photo__Camera>();

            PosSetsY(gameplay_Cls.anchor_Top_Objs,      _Screen._anchor.height_Half);
            // Bottom and left anchors use the negated half sizes, so each group sits at its own
            // edge.
            PosSetsY(gameplay_Cls.anchor_Bottom_Objs,   MyExtension.Opposite(_Screen._anchor.height_Half));

            PosSetsX(gameplay_Cls.anchor_Left_Objs,     MyExtension.Opposite(_Screen._anchor.width_Half_Actual));
            PosSetsX(gameplay_Cls.anchor_Right_Objs,    _Screen._anchor.width_Half_Actual);
        }
    }
    /// <summary>
    /// Removes the camera overlay. Menu calls it when the capture hands over to the menu.
    /// </summary>
    public void Take_Photo_Destory()
    {
        if (gameplay_Obj != null)
        {
            Destroy(gameplay_Cls);
            Destroy(gameplay_Obj);
        }
    }



    /// <summary>
    /// Order matters: ids give the buttons array its size, Localize writes text into those buttons
    /// and sets button_Id, and WeChat numbers are independent.
    /// </summary>
    void Menu__Init()
    {
        Menu__Init__Id();
        Menu__Init__Buttons();
        Menu__Init__Localize();
        Menu__Init__WeChat();
    }
    void Menu__Init__Id()
    {
        // Ids follow this call order. Menu__Init__Buttons and Menu__Init__Localize fill their
        // per-button arrays in the same order and index them by position.
        int Index = -1;
        Order(ref Index, ref _menu._id.facebook);
        Order(ref Index, ref _menu._id.twitter);
        Order(ref Index, ref _menu._id.weChat_Friend);
        Order(ref Index, ref _menu._id.weChat_Moments);
        Order(ref Index, ref _menu._id.line);
        Order(ref Index, ref _menu._id.mail);
        Order(ref Index, ref _menu._id.more);
        Order(ref Index, ref _menu._id.number);
    }
    void Menu__Init__Buttons()
    {
        // Each button's id equals its own index, which Input_Menu_Share uses to map back to an _id
        // value.
        _menu.buttons = new _Menu.Buttons[_menu._id.number];

        for (int i = 0; i < _menu.buttons.Length; i ++)
        {
            _menu.buttons[i] = new _Menu.Buttons();
            Set(ref _menu.buttons[i].id, i);
        }

        // Must list the sprites in the same order as Menu__Init__Id, since entry i goes to button
        // i.
        String[] Sprite_Names = new String[]
        {
            _menu._sprite_Name.facebook,
            _menu._sprite_Name.twitter,
            _menu._sprite_Name.weChat_Friend,
            _menu._sprite_Name.weChat_Moments,
            _menu._sprite_Name.line,
            _menu._sprite_Name.mail,
            _menu._sprite_Name.more
        };

        for (int i = 0; i < Sprite_Names.Length; i ++)
        {
            Set(ref _menu.buttons[i].sprite_Name, Sprite_Names[i]);
        }
    }
    /// <summary>
    /// Public so it can run again when the language changes. It rewrites the texts and the button
    /// order and puts the menu back on its first page.
    /// </summary>
    public void Menu__Init__Localize()
    {
        Set(ref _menu._text.save, _menu._text.gallery);

        // Same order as the ids, because entry i is written into buttons[i].
        String[] Texts = new String[]
        {
            _menu._text.facebook,
            _menu._text.twitter,
            _menu._text.weChat_Friend,
            _menu._text.weChat_Moments,
            _menu._text.line,
            _menu._text.mail,
            _menu._text.more
        };

        for (int i = 0; i < Texts.Length; i ++)
        {
            Set(ref _menu.buttons[i].text, Texts[i]);
        }

        // Simplified Chinese puts the WeChat buttons first, Japanese starts with Twitter, and
        // every other language starts with Facebook. Each order holds six buttons and leaves out
        // mail.
        if      (Global.setting.language == _Language.type.chinese_Simplified.id)
        {
            _menu.button_Id = new int[]
            {
                _menu._id.weChat_Friend,
                _menu._id.weChat_Moments,
                _menu._id.facebook,
                _menu._id.twitter,
                _menu._id.line,
                _menu._id.more
            };
        }
        else if (Term_Language_Japanese())
        {
            _menu.button_Id = new int[]
            {
                _menu._id.twitter,
                _menu._id.facebook,
                _menu._id.line,
                _menu._id.weChat_Moments,
                _menu._id.weChat_Friend,
                _menu._id.more
            };
        }
        else
        {
            _menu.button_Id = new int[]
            {
                _menu._id.facebook,
                _menu._id.twitter,
                _menu._id.line,
                _menu._id.weChat_Moments,
                _menu._id.weChat_Friend,
                _menu._id.more
            };
        }

        One(ref _menu.page);
    }
    /// <summary>
    /// Steps and states are numbered separately, each from the same starting index.
    /// </summary>
    void Menu__Init__WeChat()
    {
        int Index = -1;
        Order(ref Index, ref _menu.weChat.steps.start);
        Order(ref Index, ref _menu.weChat.steps.end);

        Index = -1;
        Order(ref Index, ref _menu.weChat.states.friend);
        Order(ref Index, ref _menu.weChat.states.moments);
    }
    /// <summary>
    /// Switches from capture to the photo menu. Menu__Instantiate must come before Menu__Refresh,
    /// which reads menu_Cls.
    /// </summary>
    void Menu()
    {
        mag.ui.message.Disable(_State.menu.photo, true);
        mag.ui.gameplay.Enable(false);

        Take_Photo_Destory();



        Menu__Instantiate();
        mag.ui.menu.Enable(mag.ui.menu._id.photo);

        mag.ui.menu.Button_Close(mag.ui.menu._close.close);

        mag.ui.menu.Title(_menu._text.title, -1);

        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();

        False(mag.ui.menu.item_Page_Root);

        // Clears the saved flag so the new photo can be saved to the album once.
        False(ref _menu.is_Saved);

        Menu__Refresh();

        mag.sound.Film();
    }
    /// <summary>
    /// Builds the menu prefab under the menu root. Language labels and page_Max are set up only
    /// when Term__ObjInstantiate succeeds.
    /// </summary>
    void Menu__Instantiate()
    {
        if (Term__ObjInstantiate(ref menu_Obj, menu_Prefab, mag.ui.menu.root, "Photo"))
        {
            menu_Cls = menu_Obj.GetComponent<UI__Menu__Photo__Prefab>();

            Language_Combine(ref menu_Cls.share_Button_Text_Objs, ref menu_Cls.share_Button_Text_Labels, ref menu_Cls.share_Button_Text_Bitmap_Objs, ref menu_Cls.share_Button_Text_Bitmap_Labels, ref menu_Cls.share_Button_Text_Dynamic_Objs, ref menu_Cls.share_Button_Text_Dynamic_Labels, menu_Cls.share_Button_Objs.Length);

            // The page count comes from the number of visible share buttons (six) and the number
            // of button slots in the prefab.
            Set(ref _menu.page_Max, mag.ui.menu.Page_Max_Set(_menu.button_Id.Length, menu_Cls.share_Button_Objs));



            Menu__Layout();
        }
    }
    /// <summary>
    /// Places and mirrors the menu parts. Negating X positions and the screenshot angle, and
    /// flipping backgrounds with ScaleSetX, swaps sides when Direction is negative.
    /// </summary>
    void Menu__Layout()
    {
        int Direction = Global.layout.direction;

        PosSetX(menu_Cls.left_Root,                     _layout.position_X.left * Direction);

        PosSetY(menu_Cls.screenshot_Root,               _layout.screenshot.position_Y__Android);

        PosSetX(menu_Cls.screenshot__Zoom__Root,        _layout.position_X.screenshot.zoom   * Direction);
        AngleSet(menu_Cls.screenshot_Root,              _layout.screenshot.angle             * Direction);

        PosSetX(menu_Cls.button_Album_Icon_Obj, _layout.position_X.button_Album.icon * Direction);
        PosSetX(menu_Cls.button_Album_Text_Root, _layout.position_X.button_Album.text * Direction);
        ScaleSetX(menu_Cls.button_Album_Bg_Obj, Direction);

        PosSetX(menu_Cls.share_Root, _layout.position_X.share.root * Direction);
        PosSetX(menu_Cls.share_Button_Large__Text__Root, _layout.position_X.button_Album.text * Direction);
        ScaleSetX(menu_Cls.share_Button_Large__Bg__Obj, Direction);

        // The first and third share slots are moved to -26 and +26 (times Direction). The second
        // keeps its prefab position, and the prefab needs at least three slots.
        PosSetX(menu_Cls.share_Button_Objs[0], MyExtension.Opposite(_layout.position_X.share.button) * Direction);
        PosSetX(menu_Cls.share_Button_Objs[2], _layout.position_X.share.button * Direction);

        Layout_Page_Button(menu_Cls.share__Page__Roots, menu_Cls.share__Page__Objs, _layout.position_X.share.page_Button);
    }
    void Menu__Destory()
    {
        if (menu_Obj != null)
        {
            Destroy(menu_Cls);
            Destroy(menu_Obj);
        }
    }
    /// <summary>
    /// Shows the captured texture, or the prefab's own texture off mobile. It offsets the zoomed
    /// view for the texture's aspect ratio and starts on the single large share button.
    /// </summary>
    void Menu__Refresh()
    {
        if (Term_Platform_Mobile())
        {
            menu_Cls.texture.mainTexture = texture2D_Standard;
        }



        float Height__Ratio        = _menu.screenshot.texture.height__Standard / (float)_menu.screenshot.texture.width,
              Height__Ratio_Actual = menu_Cls.texture.mainTexture.height       / (float)menu_Cls.texture.mainTexture.width;

        // For example, a 2048x1152 texture gives an actual ratio of 0.5625. The offset is then 36
        // × (0.75 − 0.5625) × 0.65 ≈ 4.39, so the zoom root Y becomes −14.5 + 4.39 ≈ −10.11.
        float Zoom__Position_Y__Offset = (_menu.screenshot.texture.height__Standard) * (Height__Ratio - Height__Ratio_Actual) * 0.65f;

        float Zoom__Position_Y__Actual = _menu.screenshot.zoom__Position_Y__Standard + Zoom__Position_Y__Offset;


        PosSetY(menu_Cls.screenshot__Zoom__Root, Zoom__Position_Y__Actual);

        Language_Set(menu_Cls.button_Album_Text_Objs, ref menu_Cls.button_Album_Text_Labels, _menu._text.save, -1);
        False(menu_Cls.button_Album_Obj);

        Language_Set(menu_Cls.share_Text_Objs, ref menu_Cls.share_Text_Labels, _menu._text.share, -1);
        True(menu_Cls.share_Button_Large__Root);
        False(menu_Cls.share_Button_Root);
        False(menu_Cls.share_Page_Root);

        Language_Set(menu_Cls.share_Button_Large__Text__Objs, ref menu_Cls.share_Button_Large__Text__Labels, _menu._text.share_Button, -1);
    }
    /// <summary>
    /// Swaps the large share button for the paged slot buttons. It fills each slot from button_Id
    /// for the current page and hides slots past the end of the list.
    /// </summary>
    void Menu__Refresh__Page()
    {
        False(menu_Cls.share_Button_Large__Root);
        True(menu_Cls.share_Button_Root);
        True(menu_Cls.share_Page_Root);

        for (int i = 0; i < menu_Cls.share_Button_Objs.Length; i ++)
        {
            int Id = mag.ui.menu.Slot_To_Id(_menu.page, menu_Cls.share_Button_Objs, i);

            // A slot is shown only when its mapped position falls inside button_Id. Its sprite and
            // text come from buttons[button_Id[Id]].
            if (Id < _menu.button_Id.Length)
            {
                Active(menu_Cls.share_Button_Objs[i], true);
                Sprite_Refresh(ref menu_Cls.share_Button_Sprites[i],   _menu.buttons[_menu.button_Id[Id]].sprite_Name, 0);
                Language_Set(menu_Cls.share_Button_Text_Objs[i], ref menu_Cls.share_Button_Text_Labels[i], _menu.buttons[_menu.button_Id[Id]].text, -1);
            }
            else
            {
                Active(menu_Cls.share_Button_Objs[i], false);
            }
        }



        // With one page, the page row is hidden and the buttons use the lower single-page Y.
        // Otherwise the page label and the page buttons are updated.
        if (_menu.page_Max <= 1)
        {
            PosSetY(menu_Cls.share_Button_Root, _menu.button_Position_Y.single_Page);
            Active(menu_Cls.share_Page_Root, false);
        }
        else
        {
            PosSetY(menu_Cls.share_Button_Root, _menu.button_Position_Y.multi_Page);
            Active(menu_Cls.share_Page_Root, true);
            mag.ui.Page_Text_Set(ref menu_Cls.share_Page_Label, _menu.page, _menu.page_Max);
            mag.ui.menu.Page_Button_Check(_menu.page, _menu.page_Max, menu_Cls.share__Page__Roots);
        }
    }
    /// <summary>
    /// Ends the photo session. It removes the menu, drops both texture references so
    /// UnloadUnusedAssets can free them, deletes the PNG and its folder, and restores the UI for
    /// the state saved in Take_Photo.
    /// </summary>
    public void Input_Menu_Close()
    {
        Menu__Destory();

        texture2D_Standard = null;

        if (texture2D_WeChat != null)
        {
            texture2D_WeChat = null;
        }

        Resources.UnloadUnusedAssets();

        File_Delete(path);
        Directory_Delete(_Path.local.photo);



        False(mag.ui.menu.root);

        mag.ui.message.Disable(mag.main.state_Prev, false);

        // Active gameplay gets its full UI back. Playback only re-enables the second root.
        if      (mag.main.Term__State(_State.gameplay.active))
        {
            mag.ui.gameplay.Enable(true);
            mag.ui.gameplay.Roots__Enable(true);
        }
        else if (mag.main.Term__State(_State.gameplay.playback))
        {
                                   True(mag.ui.gameplay.second_Root);
        }

        mag.sound.Tap();
    }
    /// <summary>
    /// Toggle is added to page as given, then the paged buttons are redrawn for the new page.
    /// </summary>
    public void Input_Menu_Page(int Toggle)
    {
        _menu.page += Toggle;

        Menu__Refresh__Page();

        mag.sound.Tap();
    }

    /// <summary>
    /// Saves to the gallery only on mobile and only the first time for this photo. The saved note
    /// and sound play on every press.
    /// </summary>
    public void Menu__Input__Album()
    {
        if (!_menu.is_Saved)
        {
            if (Term_Platform_Mobile())
            {
                NativeGallery.SaveImageToGallery(path, album, filename, null);

            }
        }

        mag.ui.Note(_menu._text.saved, mag.ui._note.times._short);
        True(ref _menu.is_Saved);

        mag.sound.Save();
    }
    /// <summary>
    /// Id is a slot index. It is mapped to a position in button_Id and then to that button's id.
    /// Dispatch to a share target happens only on iPhone, and the tap sound plays on every
    /// platform.
    /// </summary>
    public void Input_Menu_Share(int Id)
    {
        int Id__Temp = mag.ui.menu.Slot_To_Id(_menu.page, menu_Cls.share_Button_Objs, Id);
        Set(ref Id__Temp, _menu.buttons[_menu.button_Id[Id__Temp]].id);

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if      (Id__Temp == _menu._id.facebook)
            {
                Share_Facebook();
            }
            else if (Id__Temp == _menu._id.twitter)
            {
                Share_Twitter();
            }
            else if (Id__Temp == _menu._id.instagram)
            {
                Share_Instagram();
            }
            else if (Id__Temp == _menu._id.line)
            {
                Share_Line();
            }
            else if (Id__Temp == _menu._id.mail)
            {
                Share_Mail();
            }
            else if (Id__Temp == _menu._id.more)
            {
                Share_More();
            }
            else if (Id__Temp == _menu._id.weChat_Friend)
            {
                Share_WeChat_Friend();
            }
            else if (Id__Temp == _menu._id.weChat_Moments)
            {
                Share_WeChat_Moments();
            }
        }

        mag.sound.Tap();
    }
    /// <summary>
    /// Shows the note and checks the share-photo task. It runs after a successful SocialWorker
    /// post.
    /// </summary>
    void Share_Result_To_Share()
    {
        mag.ui.Note(_menu._text.to_Share, mag.ui._note.times._short);

        _Task.Completed__Check(_Task._id.share_Photo, Global._data_Name.task.completed.share_Photo);
    }
    /// <summary>
    /// Same task check as Share_Result_To_Share, with the success note instead.
    /// </summary>
    public void Share_Result_Share_Success()
    {
        mag.ui.Note(_menu._text.share_Success, mag.ui._note.times._short);

        _Task.Completed__Check(_Task._id.share_Photo, Global._data_Name.task.completed.share_Photo);
    }
    /// <summary>
    /// The large share button goes straight to Share_More, which acts only on Android.
    /// </summary>
    public void Menu__Input__Share_Large()
    {
        Share_More();

        mag.sound.Tap();
    }
    /// <summary>
    /// Each SocialWorker share runs only if the PNG still exists at path, and reports back through
    /// Share_Result.
    /// </summary>
    void Share_Facebook()
    {
        if (File_Exist(path))
        {
            SocialWorker.PostFacebook(path, Share_Result);
        }
    }
    void Share_Twitter()
    {
        if (File_Exist(path))
        {
            SocialWorker.PostTwitter(_menu.share.message_Twitter, _Path.url.download, path, Share_Result);
        }
    }
    void Share_Instagram()
    {
        if (File_Exist(path))
        {
            SocialWorker.PostInstagram(path, Share_Result);
        }
    }
    void Share_Line()
    {
        if (File_Exist(path))
        {
            SocialWorker.PostLine(_menu.share.message, path, Share_Result);
        }
    }
    void Share_Mail()
    {
        if (File_Exist(path))
        {
            string[] mailTo = new string[] { _Path.contact.email };
            string[] mailCc = new string[] { string.Empty };
            string[] mailBcc = new string[] { string.Empty };

            SocialWorker.PostMail(mailTo, mailCc, mailBcc, _menu.share.subject, _menu.share.message, path, Share_Result);
        }
    }
    void Share_More()
    {
        if (File_Exist(path) && Application.platform == RuntimePlatform.Android)
        {
            ///// 1. Call to Intent
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

            ///// 2. Call to Uri
            AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
            AndroidJavaObject uriStatic = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + path);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriStatic);

            ///// 3. Set content type
            intentObject.Call<AndroidJavaObject>("setType", "image/png");


            ///// 4. Message
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), _menu.share.message);

            ///// 5. Set title of the window
            AndroidJavaClass unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivityObject = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "YO! I Love Who Lurks!");
            currentActivityObject.Call("startActivity", chooser);
        }
    }

    /// <summary>
    /// Only Success gives feedback. NotAvailable and Error are silently ignored.
    /// </summary>
    void Share_Result(SocialWorkerResult res)
    {
        switch (res)
        {
            case SocialWorkerResult.Success:
                Share_Result_To_Share();
                break;
            case SocialWorkerResult.NotAvailable:
                break;
            case SocialWorkerResult.Error:
                break;
        }
    }



    /// <summary>
    /// Friend sharing uses the small texture for both the thumbnail and the content.
    /// </summary>
    void Share_WeChat_Friend()
    {
        Share_WeChat(false,
                     texture2D_WeChat, texture2D_WeChat);
    }

    /// <summary>
    /// Moments sharing uses the full-size texture as the thumbnail and the small texture as the
    /// content.
    /// </summary>
    void Share_WeChat_Moments()
    {
        Share_WeChat(true,
                     texture2D_Standard, texture2D_WeChat);
    }

    /// <summary>
    /// Writes all share settings onto the plugin object and then calls Share, so the settings must
    /// be complete before that call.
    /// </summary>
    void Share_WeChat(bool Is_Moments, Texture2D Thumb, Texture2D Content)
    {
        {
            m_weChatShareObject.m_isMoments         = Is_Moments;

            m_weChatShareObject.m_title             = "test title";
            m_weChatShareObject.m_desc              = "test desc";

            m_weChatShareObject.m_shareType         = WeChatPluginScript.ShareType.PICTURE_TYPE;

            m_weChatShareObject.m_thumbType         = WeChatPluginScript.imageUploadType.byTexture;
            m_weChatShareObject.m_thumbImage        = Thumb;

            m_weChatShareObject.m_contentImageType  = WeChatPluginScript.imageUploadType.byTexture;
            m_weChatShareObject.m_contentImage      = Content;

            m_weChatShareObject.Share();
        }
    }
}
