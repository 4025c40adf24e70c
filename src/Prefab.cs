/*
 * Binds scene objects to code for several account views: a message bubble, a chat screen, a
 * portrait editor, a user detail board, a user list, a portrait, and a holder of multiplayer
 * references. Most classes only keep references and have no logic. Three of them (chat, user
 * detail, user list) also have an Init that mirrors the layout for the current reading direction.
 * Each Init multiplies fixed X offsets from a nested _Layout by Global.layout.direction and flips
 * X scale by the same value. The detail and list Init methods pass the jagged text arrays to
 * Language_Combine before any loop or call indexes into them.
 */
using UnityEngine;

#region Network

/// <summary>
/// Holds references only, with no methods. Because it derives from MonoBehaviour rather than
/// MyBehaviour, none of the positioning helpers used by the other views are available here, and no
/// code in this class sets or reads these fields.
/// </summary>
public class Network__Account__Message__Prefab : MonoBehaviour {
    public GameObject root;
    // ---------- Content ---------- //
    public GameObject content__Pivot;
    public GameObject content__Text__Obj;
    public UILabel content__Text__Label;

    public GameObject content__Date__Root;
    public GameObject content__Date__Text__Root;
    public GameObject content__Date__Text__Obj;
    public UILabel content__Date__Text__Label;

    public GameObject content__Button__Retry__Root;
    public GameObject content__Button__Retry__Obj;
    // ---------- BG ---------- //
    public GameObject bg__Root;
    public GameObject bg__Arrow__Pivot;
    public GameObject bg__Arrow__Obj;
    public UISprite bg__Arrow__Sprite;
    public GameObject bg__Top__Near__Obj;
    public UISprite bg__Top__Near__Sprite;
    public GameObject bg__Top__Far__Root;
    public GameObject bg__Top__Far__Obj;
    public UISprite bg__Top__Far__Sprite;
    public GameObject bg__Bottom__Root;
    public GameObject bg__Bottom__Near__Obj;
    public UISprite bg__Bottom__Near__Sprite;
    public GameObject bg__Bottom__Far__Root;
    public GameObject bg__Bottom__Far__Obj;
    public UISprite bg__Bottom__Far__Sprite;
    public GameObject bg__Middle__Pivot;
    public GameObject bg__Middle__Horizontal__Obj;
    public UISprite bg__Middle__Horizontal__Sprite;
    public UISprite bg__Middle__Vertical__Sprite;
    public GameObject bg__Middle__Bottom__Obj;
    public UISprite bg__Middle__Bottom__Sprite;
    /// <summary>
    /// A separate array of background sprites. Nothing in this class links it to the individually
    /// named sprite fields above, so keep any such pairing consistent in the scene.
    /// </summary>
    public UISprite[] bg__Sprites;
}
/// <summary>
/// Chat screen holder whose Init places every part once from the offsets in _layout. The scene
/// supplies the objects, but their X positions come from code, so a position set in the editor for
/// a root listed in Init is replaced when Init runs.
/// </summary>
public class Network__Account__Message_Chat__Prefab : MyBehaviour {
    // ---------- Anchor ---------- //
    public GameObject anchor__Top__Root;
    public GameObject anchor__Bottom__Root;
    // ---------- Middle ---------- //
    public GameObject middle__Root;
    public GameObject middle__Pivot;
    public GameObject message__Pivot__Root;
    public BoxCollider message__Pivot__Collider;
    // ------ Back ------ //
    public GameObject button__Back__Root;
    public GameObject button__Back__Pivot;
    // ------ Portrait ------ //
    public GameObject portrait__Root;
    public GameObject portrait__Pivot;
    /// <summary>
    /// Unity does not serialize NonSerialized fields, so this stays null after load until runtime
    /// code assigns it; Init here never touches it or portrait__Cls.
    /// </summary>
    [System.NonSerialized]
    public GameObject portrait__Obj;
    [System.NonSerialized]
    public Portrait__Prefab portrait__Cls;
    public GameObject portrait__Reject__Root;
    // ------ Name ------ //
    public GameObject name__Root;
    public GameObject[] name__Text__Objs;
    public UILabel[] name__Text__Labels;
    // ------ Network State ------ //
    public GameObject network_State__Root;
    public UISprite network_State__Sprite;
    public GameObject network_State__Text__Pivot;
    public GameObject network_State__Text__Root;
    public GameObject[] network_State__Text__Objs;
    public UILabel[] network_State__Text__Labels;
    // ------ More ------ //
    public GameObject button__More__Root;
    // ------ Input Field ------ //
    public GameObject input_Field__Root;
    public GameObject input_Field__Text__Root;
    public GameObject[] input_Field__Text__Objs;
    public UILabel[] input_Field__Text__Labels;
    public GameObject input_Field__Pen__Root;
    // ------ Send Button ------ //
    public GameObject button__Send__Root;
    public GameObject button__Send__Obj;
    public UISprite button__Send__Sprite;

    /// <summary>
    /// Pins the two anchors to the screen edges, then moves and mirrors each group. Every X is a
    /// _layout offset multiplied by the current direction, so one set of numbers serves both
    /// reading directions.
    /// </summary>
    public void Init() {
        // The top anchor sits at half the screen height taken from _Screen._anchor. The bottom
        // anchor uses what MyExtension.Opposite returns for that same value, so both follow the
        // same screen height.
        PosSetY(anchor__Top__Root, _Screen._anchor.height_Half);
        PosSetY(anchor__Bottom__Root, MyExtension.Opposite(_Screen._anchor.height_Half));

        // Read once and reused for every position and scale below, so all parts of the screen
        // agree on one direction for this call.
        var _direction = Global.layout.direction;

        // Worked case: the back button offset is -99. With a direction of 1 the root goes to X
        // -99, and with -1 it goes to X 99, which mirrors it to the other side.
        PosSetX(button__Back__Root, _layout.position_X.button__Back * _direction);
        // Multiplying the X scale by direction flips the pivot's children horizontally when
        // direction is -1. The root above is only moved, which is why position and scale are set
        // on different objects.
        ScaleSetX(button__Back__Pivot, _direction);

        PosSetX(portrait__Root, _layout.position_X.portrait.root * _direction);
        ScaleSetX(portrait__Pivot, _direction);
        PosSetX(portrait__Reject__Root, _layout.position_X.portrait.reject * _direction);

        PosSetX(name__Root, _layout.position_X.name * _direction);
        // Name labels get a fixed -1 whatever the direction. The network state labels below pass
        // _direction instead, so the two groups behave differently when the direction changes.
        Labels_Language_Pivot(name__Text__Objs, ref name__Text__Labels, -1);

        PosSetX(network_State__Root, _layout.position_X.network_State.root * _direction);
        PosSetX(network_State__Text__Pivot, _layout.position_X.network_State.text * _direction);
        // Unlike the name and input labels, this call follows the current direction.
        Labels_Language_Pivot(network_State__Text__Objs, ref network_State__Text__Labels, _direction);

        PosSetX(button__More__Root, _layout.position_X.button__More * _direction);

        PosSetX(input_Field__Text__Root, _layout.position_X.input_Field.text * _direction);
        Labels_Language_Pivot(input_Field__Text__Objs, ref input_Field__Text__Labels, -1);
        PosSetX(input_Field__Pen__Root, _layout.position_X.input_Field.pen * _direction);
        // The pen root is both moved and scaled on the same object, so its icon is mirrored in
        // place as well as repositioned.
        ScaleSetX(input_Field__Pen__Root, _direction);

        PosSetX(button__Send__Root, _layout.position_X.button__Send * _direction);
        // The send button's root gets the position while its child object gets the flip. This
        // keeps the moved root unscaled.
        ScaleSetX(button__Send__Obj, _direction);
    }

    // ---------- Content ---------- //
    public UILabel text__Label;
    public UILabel date__Label;

    // ---------- Layout ---------- //
    public _Layout _layout = new _Layout();
    public class _Layout {
        public Position_X position_X = new Position_X();
        public class Position_X {
            /// <summary>
            /// Offsets are in the same units PosSetX receives. A negative value places the part
            /// left of centre before direction is applied, e.g. -99 for back and 99 for send put
            /// them at opposite edges.
            /// </summary>
            public readonly float button__Back = -99;
            /// <summary>
            /// Each nested group is created with its owner, so paths such as portrait.root are
            /// never null once the component exists.
            /// </summary>
            public Portrait portrait = new Portrait(); public class Portrait {
                public readonly float root = -83;
                public readonly float reject = 5.5f;
            }
            public readonly float name = -65;
            public Network_State network_State = new Network_State(); public class Network_State {
                public readonly float root = 81.5f;
                public readonly float text = -6.5f;
            }
            public readonly float button__More = 97;
            public Input_Field input_Field = new Input_Field(); public class Input_Field {
                public readonly float text = -85;
                public readonly float pen = 83.5f;
            }
            public readonly float button__Send = 99;
        }
    }
}
/// <summary>
/// Reference holder for the portrait editor with no Init. The offsets and flips that other views
/// apply in code do not happen here.
/// </summary>
public class Network__Account__Portrait__Edit__Prefab : MyBehaviour {
    // ---------- Type ---------- //
    public GameObject[] type__Page__Roots;
    // ------ Slot ------ //
    public GameObject[][] type__Slot__Roots;
    public GameObject[] type__Slot__Page__Shape__Roots;
    public GameObject[] type__Slot__Page__Color__Roots;
    public UISprite[] type__Slot__Page__Bg__Sprites;
    // ------ Cursor ------ //
    public GameObject type__Cursor__Root;
    // ------ Button ------ //
    public GameObject[] type__Button__Page__Roots;
    public GameObject[] type__Button__Page__Objs;
    // ---------- Portrait ---------- //
    public GameObject portrait__Root;
    public GameObject portrait__Pivot;
    public GameObject portrait__Scale;
    /// <summary>
    /// NonSerialized, so it starts null and is not shown in the inspector.
    /// </summary>
    [System.NonSerialized]
    public GameObject portrait__Obj;
    [System.NonSerialized]
    public Portrait__Prefab portrait__Cls;
    // ---------- OK ---------- //
    public GameObject button__Ok__Root;
    public GameObject[] button__Ok__Text__Objs;
    public UILabel[] button__Ok__Text__Labels;
    // ---------- Item ---------- //
    public GameObject item__Root;
    public GameObject item__Slot__Root;
    public GameObject item__Cursor__Root;
    public UISprite item__Cursor__Sprite;
    public GameObject[] item__Slot__Roots;
    public UISprite[] item__Slot__Border__Sprites;
    public UISprite[] item__Slot__Bg__Sprites;
    /// <summary>
    /// Neither these slot objects nor item__Slot__Clss below are created in this class. They remain
    /// null until other code assigns them.
    /// </summary>
    [System.NonSerialized]
    public GameObject[] item__Slot__Objs;
    [System.NonSerialized]
    public UI__Dressing_Slot[] item__Slot__Clss;
    // ------ Expand ------ //
    public GameObject[] item__Slot__Expand__Roots;
    public UISprite[] item__Slot__Expand__Sprites;
    // ------ Sell ------ //
    public GameObject[] item__Slot__Currency__Objs;
    public GameObject[] item__Slot__Lock__Objs;
    public UILabel[] item__Slot__Price__Labels;
    // ------ Button ------ //
    public GameObject[] item__Button__Page__Roots;
    public GameObject[] item__Button__Page__Objs;
}
/// <summary>
/// User detail board whose Init builds the jagged title and content arrays, then positions and
/// mirrors the board, its page buttons, portrait, rows and gender icon.
/// </summary>
public class Network__Account__User_Detail__Prefab : MyBehaviour {
    // ---------- Button ------------- //
    public GameObject[] button__Page__Roots;
    public GameObject[] button__Page__Objs;
    public UISprite[] button__Page__Sprites;
    // ---------- Board ------------- //
    // ------ Left ------ //
    public GameObject board__Left__Root;
    // ------ Right ------ //
    public GameObject board__Right__Root;
    // ------ Portrait ------ //
    public GameObject portrait__Pivot;
    [System.NonSerialized]
    public GameObject portrait__Obj;
    [System.NonSerialized]
    public Portrait__Prefab portrait__Cls;
    public GameObject portrait__Unknown__Obj;
    public GameObject portrait__Reject__Root;
    // ------ Button : Portrait__Edit ------ //
    public GameObject button__Portrait__Edit__Root;
    public GameObject[] button__Portrait__Edit__Text__Objs;
    public UILabel[] button__Portrait__Edit__Text__Labels;
    // ------ Line ------ //
    public GameObject[] line__Roots;
    // ------ Title ------ //
    public GameObject[] title__Roots;
    /// <summary>
    /// Jagged arrays are not serialized by Unity. Init hands them by ref to Language_Combine before
    /// the row loop indexes title__Text__Objs[i], and the content arrays below follow the same
    /// pattern.
    /// </summary>
    public GameObject[][] title__Text__Objs;
    public UILabel[][] title__Text__Labels;
    public GameObject[] title__Text__Bitmap__Objs;
    public UILabel[] title__Text__Bitmap__Labels;
    public GameObject[] title__Text__Dynamic__Objs;
    public UILabel[] title__Text__Dynamic__Labels;
    // ------ Content ------ //
    public GameObject[] content__Roots;
    public GameObject[][] content__Text__Objs;
    public UILabel[][] content__Text__Labels;
    public GameObject[] content__Text__Bitmap__Objs;
    public UILabel[] content__Text__Bitmap__Labels;
    public GameObject[] content__Text__Dynamic__Objs;
    public UILabel[] content__Text__Dynamic__Labels;
    // ------ Button : Edit ------ //
    public GameObject[] button__Edit__Roots;
    public GameObject[] button__Edit__Objs;
    public UISprite[] button__Edit__Sprites;
    // ------ Gender ------ //
    public GameObject gender__Root;
    public GameObject gender__Obj;
    public UISprite gender__Sprite;

    /// <summary>
    /// Order matters: both Language_Combine calls come before the loop, because the loop reads the
    /// jagged arrays element by element.
    /// </summary>
    public void Init() {
        // The row count passed is title__Roots.Length. The ref parameters let the call replace the
        // jagged and flat arrays themselves, not only their contents.
        Language_Combine(ref title__Text__Objs, ref title__Text__Labels, ref title__Text__Bitmap__Objs, ref title__Text__Bitmap__Labels, ref title__Text__Dynamic__Objs, ref title__Text__Dynamic__Labels, title__Roots.Length);
        Language_Combine(ref content__Text__Objs, ref content__Text__Labels, ref content__Text__Bitmap__Objs, ref content__Text__Bitmap__Labels, ref content__Text__Dynamic__Objs, ref content__Text__Dynamic__Labels, content__Roots.Length);

        var _direction = Global.layout.direction;

        // The page button offset of 79 is passed without multiplying by direction, unlike every
        // other offset in this Init.
        Layout_Page_Button(button__Page__Roots, button__Page__Objs, _layout.position_X.button__Page);
        PosSetX(board__Left__Root, _layout.position_X.board.left * _direction);
        PosSetX(board__Right__Root, _layout.position_X.board.right * _direction);
        // Only the pivot is flipped. No position is set for it here, so its X comes from the
        // scene.
        ScaleSetX(portrait__Pivot, _direction);
        PosSetX(portrait__Reject__Root, _layout.position_X.board.portrait.reject * _direction);
        // The loop runs for line__Roots.Length rows but indexes the title, content and edit arrays
        // with the same i. Each of those must therefore have at least that many entries, or an
        // IndexOutOfRangeException is thrown partway through layout.
        for (var i = 0; i < line__Roots.Length; i++) {
            // Titles and content share the single board.text offset, so their left edges line up.
            // For example, -50.5 becomes 50.5 when direction is -1.
            PosSetX(title__Roots[i], _layout.position_X.board.text * _direction);
            // Passing the array element by ref lets the call swap out the inner label array for
            // this row.
            Labels_Language_Pivot(title__Text__Objs[i], ref title__Text__Labels[i], -1);
            PosSetX(content__Roots[i], _layout.position_X.board.text * _direction);
            Labels_Language_Pivot(content__Text__Objs[i], ref content__Text__Labels[i], -1);
            PosSetX(button__Edit__Roots[i], _layout.position_X.board.button__Edit * _direction);
            // The edit root is moved and its child flipped, the same root-and-child split used for
            // the send button in the chat view.
            ScaleSetX(button__Edit__Objs[i], _direction);
        }
        // The gender icon is mirrored but not moved.
        ScaleSetX(gender__Obj, _direction);
    }
    // ---------- Layout ---------- //
    public _Layout _layout = new _Layout();
    public class _Layout {
        public Position_X position_X = new Position_X();
        public class Position_X {
            public readonly float button__Page = 79;
            public Board board = new Board(); public class Board {
                public readonly float left = -56;
                public readonly float right = 8.5f;
                public Portrait portrait = new Portrait(); public class Portrait {
                    public readonly float reject = 5.5f;
                }
                public readonly float text = -50.5f;
                public readonly float button__Edit = 46;
            }
        }
    }
}
/// <summary>
/// User list holder. Its Init builds three jagged text arrays, positions the header, keyword and
/// page controls, and lays out every user row through the plural helpers that take whole arrays.
/// </summary>
public class Network__Account__User_List__Prefab : MyBehaviour {
    // ---------- Title ---------- //
    public GameObject title__Root;
    // ------ User Number ------ //
    public GameObject user_Number__Root;
    public GameObject user_Number__Icon__Root;
    public GameObject user_Number__Text__Root;
    public GameObject user_Number__Text__Obj;
    public UILabel user_Number__Text__Label;
    // ------ Page ------ //
    public GameObject page__Root;
    public GameObject page__Text__Obj;
    public UILabel page__Text__Label;
    // ------ Keyword ------ //
    public GameObject keyword__Root;
    public UILabel keyword__Text__Label;
    public GameObject keyword__Button_Close__Root;
    // ------ Search Button ------ //
    public GameObject button__Search__Root;
    public GameObject button__Search__Obj;
    public UISprite button__Search__Sprite;
    // ---------- Button ------------- //
    // ------ Pivot ------ //
    public GameObject button__Page__Pivot;
    public GameObject[] button__Page__Roots;
    public GameObject[] button__Page__Objs;
    public UISprite[] button__Page__Sprites;
    // ---------- User ---------- //
    public GameObject[] user__Roots;
    public BoxCollider[] user__Colliders;
    // ------ Pivot ------ //
    public GameObject[] user__Left__Roots;
    public GameObject[] user__Right__Roots;
    // ------ Portrait ------ //
    public GameObject[] user__Portrait__Pivots;
    [System.NonSerialized]
    public GameObject[] user__Portrait__Objs;
    [System.NonSerialized]
    public Portrait__Prefab[] user__Portrait__Clss;
    public GameObject[] user__Portrait__Prompt__Roots;
    public UILabel[] user__Portrait__Prompt__Labels;
    public GameObject[] user__Portrait__Reject__Roots;
    // ------ Line ------ //
    public GameObject[] user__Line_1__Roots;
    public GameObject[] user__Line_2__Roots;
    // ------ Name ------ //
    public GameObject[] user__Name__Roots;
    /// <summary>
    /// Unity does not store jagged arrays, so the name, time and content arrays are built at
    /// runtime by Language_Combine in Init.
    /// </summary>
    public GameObject[][] user__Name__Text__Objs;
    public UILabel[][] user__Name__Text__Labels;
    public GameObject[] user__Name__Text__Bitmap__Objs;
    public UILabel[] user__Name__Text__Bitmap__Labels;
    public GameObject[] user__Name__Text__Dynamic__Objs;
    public UILabel[] user__Name__Text__Dynamic__Labels;
    // ------ Time ------ //
    public GameObject[] user__Time__Roots;
    public GameObject[][] user__Time__Text__Objs;
    public UILabel[][] user__Time__Text__Labels;
    public GameObject[] user__Time__Text__Bitmap__Objs;
    public UILabel[] user__Time__Text__Bitmap__Labels;
    public GameObject[] user__Time__Text__Dynamic__Objs;
    public UILabel[] user__Time__Text__Dynamic__Labels;
    // ------ Content ------ //
    public GameObject[] user__Content__Roots;
    public GameObject[][] user__Content__Text__Objs;
    public UILabel[][] user__Content__Text__Labels;
    public GameObject[] user__Content__Text__Bitmap__Objs;
    public UILabel[] user__Content__Text__Bitmap__Labels;
    public GameObject[] user__Content__Text__Dynamic__Objs;
    public UILabel[] user__Content__Text__Dynamic__Labels;
    // ------ Close ------ //
    public GameObject[] user__Close__Roots;
    public GameObject[] user__Close__Objs;
    public UISprite[] user__Close__Sprites;
    // ---------- Message ---------- //
    public GameObject message__Root;
    public GameObject[] message__Text__Objs;
    public UILabel[] message__Text__Labels;

    /// <summary>
    /// The three Language_Combine calls must stay ahead of the Labelss_Language_Pivot calls, which
    /// take the same jagged arrays.
    /// </summary>
    public void Init() {
        // Each group uses its own roots array length as the row count, so the name, time and
        // content roots may differ in length.
        Language_Combine(ref user__Name__Text__Objs, ref user__Name__Text__Labels, ref user__Name__Text__Bitmap__Objs, ref user__Name__Text__Bitmap__Labels, ref user__Name__Text__Dynamic__Objs, ref user__Name__Text__Dynamic__Labels, user__Name__Roots.Length);
        Language_Combine(ref user__Time__Text__Objs, ref user__Time__Text__Labels, ref user__Time__Text__Bitmap__Objs, ref user__Time__Text__Bitmap__Labels, ref user__Time__Text__Dynamic__Objs, ref user__Time__Text__Dynamic__Labels, user__Time__Roots.Length);
        Language_Combine(ref user__Content__Text__Objs, ref user__Content__Text__Labels, ref user__Content__Text__Bitmap__Objs, ref user__Content__Text__Bitmap__Labels, ref user__Content__Text__Dynamic__Objs, ref user__Content__Text__Dynamic__Labels, user__Content__Roots.Length);

        var _direction = Global.layout.direction;

        PosSetX(title__Root, _layout.position_X.title * _direction);
        PosSetX(user_Number__Icon__Root, _layout.position_X.user_Number.icon * _direction);
        PosSetX(user_Number__Text__Root, _layout.position_X.user_Number.text * _direction);
        // The page text label gets the same fixed -1 on the next line, but no X is set for its
        // root.
        Label_Language_Pivot(user_Number__Text__Obj, ref user_Number__Text__Label, -1);
        Label_Language_Pivot(page__Text__Obj, ref page__Text__Label, -1);
        PosSetX(keyword__Root, _layout.position_X.keyword.root * _direction);
        // This overload receives only the label, with no object, unlike the two calls above.
        Label_Language_Pivot(ref keyword__Text__Label, -1);
        PosSetX(button__Search__Root, _layout.position_X.button__Search * _direction);
        // As in the detail view, the page button offset is passed unscaled.
        Layout_Page_Button(button__Page__Roots, button__Page__Objs, _layout.position_X.button__Page);
        // PosSetsX receives the whole array and one X value, so every row's left pivot gets the
        // same offset. For example, -56 becomes 56 when direction is -1.
        PosSetsX(user__Left__Roots, _layout.position_X.user.pivot.left * _direction);
        PosSetsX(user__Right__Roots, _layout.position_X.user.pivot.right * _direction);
        // All portrait pivots are flipped together by direction.
        ScaleSetsX(user__Portrait__Pivots, _direction);
        // Both portrait arrays are sized to the row count, but their entries stay null. Init only
        // allocates them, and the entries are filled elsewhere.
        user__Portrait__Objs = new GameObject[user__Roots.Length];
        user__Portrait__Clss = new Portrait__Prefab[user__Roots.Length];
        PosSetsX(user__Portrait__Prompt__Roots, _layout.position_X.user.portrait.prompt * _direction);
        PosSetsX(user__Portrait__Reject__Roots, _layout.position_X.user.portrait.reject * _direction);
        // Names and content share text.root (-50.5), so both columns start at the same X.
        PosSetsX(user__Name__Roots, _layout.position_X.user.text.root * _direction);
        Labelss_Language_Pivot(user__Name__Text__Objs, ref user__Name__Text__Labels, -1);
        PosSetsX(user__Time__Roots, _layout.position_X.user.time * _direction);
        // The time labels pass right instead of the -1 used for names and content.
        Labelss_Language_Pivot(user__Time__Text__Objs, ref user__Time__Text__Labels, right);
        PosSetsX(user__Content__Roots, _layout.position_X.user.text.root * _direction);
        Labelss_Language_Pivot(user__Content__Text__Objs, ref user__Content__Text__Labels, -1);
        // Close buttons are moved but not flipped, unlike the search and page buttons in the other
        // views.
        PosSetsX(user__Close__Roots, _layout.position_X.user.button__Close * _direction);
    }
    // ---------- Layout ---------- //
    public _Layout _layout = new _Layout();
    /// <summary>
    /// As in the other views, this class is not Serializable and its values are readonly, so layout
    /// numbers live only here.
    /// </summary>
    public class _Layout {
        public Position_X position_X = new Position_X();
        public class Position_X {
            public readonly float title = -85;
            public User_Number user_Number = new User_Number(); public class User_Number {
                public readonly float icon = 2.5f;
                public readonly float text = 7;
            }
            public Keyword keyword = new Keyword(); public class Keyword {
                public readonly float root = -64;
                public readonly float button_Close__Offset = 5;
            }
            public readonly float button__Search = 78.5f;
            public readonly float button__Page = 79;
            public User user = new User(); public class User {
                public Pivot pivot = new Pivot(); public class Pivot {
                    public readonly float left = -56;
                    public readonly float right = 8.5f;
                }
                public Portrait portrait = new Portrait(); public class Portrait {
                    public readonly float prompt = -7.5f;
                    public readonly float reject = 5.5f;
                }
                public Text text = new Text(); public class Text {
                    public readonly float root = -50.5f;
                }
                public readonly float time = 49.5f;
                /// <summary>
                /// 63.25 sits between time (49.5) and the page buttons (79), placing close to the
                /// right of the time column before direction is applied.
                /// </summary>
                public readonly float button__Close = 63.25f;
            }
        }
    }
}

/// <summary>
/// The portrait component that the views above reference through their portrait__Cls fields. It
/// keeps references to the head image, its root and the background sprite.
/// </summary>
public class Portrait__Prefab : MonoBehaviour {
    public Player__Image__Head head;
    public GameObject head__Root;

    public UISprite bg__Sprite;
}

/// <summary>
/// Collects references to the manager, the multiplayer object, the common and method transfers, and
/// the client on one component so they can be reached from a single place. It has no logic of its
/// own.
/// </summary>
public class Network__Multiplayer__Beside__Client__Transfer : MyBehaviour {
    // ---------- Manager ---------- //
    public Manager mag;
    // ---------- Network : Multiplayer ---------- //
    public Network__Multiplayer multi;
    // ---------- Common ---------- //
    public Network__Multiplayer__Common__Transfer common;
    // ---------- Method ---------- //
    public Network__Multiplayer__Beside__Method method;
    // ---------- Client ---------- //
    public Network__Multiplayer__Client client;
}

#endregion Network
