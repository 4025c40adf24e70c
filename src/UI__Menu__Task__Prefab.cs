/*
 * Lays out the task menu in one Init pass. It first calls Language_Combine for the content, status
 * and reward text. Each call hands over, by ref, a jagged object and label array with its bitmap
 * and dynamic flat arrays plus objs.Length, so the jagged arrays can be built before any later
 * step reads them. It then places page buttons, icons, text roots, reward buttons and candy parts
 * at fixed X offsets times Global.layout.direction, pivots the text, and passes the direction to
 * ScaleSetsX for the reward backgrounds.
 */
using UnityEngine;

public class UI__Menu__Task__Prefab : MyBehaviour {
    /*---------------------------------------------------
    ----------      Button Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        page__Button__Roots,
        page__Button__Objs;

    /*---------------------------------------------------
    ----------      Task Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        objs;
    public GameObject[]
        icon_Objs;
    public UISprite[]
        icon_Sprites;

    /*---------------------------------------------------
    ----------      Text Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        content_Text_Roots,
        status_Text_Roots;
    /// <summary>
    /// Jagged arrays are not serialized by Unity, so these start null; Init passes them by ref to
    /// Language_Combine before Labelss_Language_Pivot reads the content and status ones.
    /// </summary>
    public GameObject[][]
        content_Text_Objs,
        status_Text_Objs;
    public UILabel[][]
        content_Text_Labels,
        status_Text_Labels;
    public GameObject[]
        content_Text_Bitmap_Objs,
        status_Text_Bitmap_Objs;
    public UILabel[]
        content_Text_Bitmap_Labels,
        status_Text_Bitmap_Labels;
    public GameObject[]
        content_Text_Dynamic_Objs,
        status_Text_Dynamic_Objs;
    public UILabel[]
        content_Text_Dynamic_Labels,
        status_Text_Dynamic_Labels;

    /*---------------------------------------------------
    ----------      Reward Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        reward_Button_Objs;
    public UISprite[]
        reward_Sprites;
    public GameObject[]
        reward_Text_Roots;
    public GameObject[][]
        reward_Text_Objs;
    public UILabel[][]
        reward_Text_Labels;
    public GameObject[]
        reward_Text_Bitmap_Objs;
    public UILabel[]
        reward_Text_Bitmap_Labels;
    public GameObject[]
        reward_Text_Dynamic_Objs;
    /// <summary>
    /// reward_Candy_Labels is paired with reward_Candy_Label_Objs, not with the dynamic text
    /// objects, in the Labels_Language_Pivot call.
    /// </summary>
    public UILabel[]
        reward_Text_Dynamic_Labels,
        reward_Candy_Labels;
    public GameObject[]
        reward_Candy_Objs,
        reward_Candy_Sprite_Objs,
        reward_Candy_Label_Objs;

    /*---------------------------------------------------
    ----------      Background Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        reward_Bg_Objs;

    /*---------------------------------------------------
    ----------      Layout      ----------
    ---------------------------------------------------*/
    public _Layout _layout = new _Layout();
    public class _Layout {
        // Position X
        public Position_X position_X = new Position_X();
        public class Position_X {
            /// <summary>
            /// icon, text and status are multiplied by direction, so -1 turns -57, -43 and 33 into
            /// 57, 43 and -33; button_Page goes to Layout_Page_Button unscaled.
            /// </summary>
            public readonly float
                button_Page = 79,
                icon = -57,
                text = -43,
                status = 33;

            // Reward
            public Reward reward = new Reward();
            public class Reward {
                /// <summary>
                /// X of every reward_Button_Objs entry, times direction.
                /// </summary>
                public readonly float
                    root = 49;

                // Candy
                public Candy candy = new Candy();
                public class Candy {
                    /// <summary>
                    /// root goes to every reward_Candy_Objs entry and sprite to every
                    /// reward_Candy_Sprite_Objs entry, so direction -1 turns 1.5 into -1.5 and -8
                    /// into 8.
                    /// </summary>
                    public readonly float
                        root = 1.5f,
                        sprite = -8;
                }
            }
        }
    }

    /*===================================================
    ----------      Public Methods      ----------
    ===================================================*/
    public void Init() {
        // Text
        Language_Combine(ref content_Text_Objs, ref content_Text_Labels, ref content_Text_Bitmap_Objs, ref content_Text_Bitmap_Labels, ref content_Text_Dynamic_Objs, ref content_Text_Dynamic_Labels, objs.Length);
        // objs.Length is the same row count for all three calls.
        Language_Combine(ref status_Text_Objs, ref status_Text_Labels, ref status_Text_Bitmap_Objs, ref status_Text_Bitmap_Labels, ref status_Text_Dynamic_Objs, ref status_Text_Dynamic_Labels, objs.Length);
        Language_Combine(ref reward_Text_Objs, ref reward_Text_Labels, ref reward_Text_Bitmap_Objs, ref reward_Text_Bitmap_Labels, ref reward_Text_Dynamic_Objs, ref reward_Text_Dynamic_Labels, objs.Length);

        // Direction
        int _direction = Global.layout.direction;

        // Button - Page
        Layout_Page_Button(page__Button__Roots, page__Button__Objs, _layout.position_X.button_Page);

        // Icon
        PosSetsX(icon_Objs, _layout.position_X.icon * _direction);

        /* Text */
        // Content - Text
        PosSetsX(content_Text_Roots, _layout.position_X.text * _direction);
        // Content text gets -1 and 0, as in the other menus; the status text below gets right in
        // place of -1.
        Labelss_Language_Pivot(content_Text_Objs, ref content_Text_Labels, -1, 0);

        // Status - Text
        PosSetsX(status_Text_Roots, _layout.position_X.status * _direction);
        Labelss_Language_Pivot(status_Text_Objs, ref status_Text_Labels, right, 0);

        /* Reward */
        // Button
        PosSetsX(reward_Button_Objs, _layout.position_X.reward.root * _direction);

        // Text - Object
        PosSetsX(reward_Candy_Objs, _layout.position_X.reward.candy.root * _direction);
        PosSetsX(reward_Candy_Sprite_Objs, _layout.position_X.reward.candy.sprite * _direction);

        // Text
        Labels_Language_Pivot(reward_Candy_Label_Objs, ref reward_Candy_Labels, -1, 0);

        // Background
        ScaleSetsX(reward_Bg_Objs, _direction);
    }
}
