/*
 * Lays out the give-candy panel for Global.layout.direction: a text block with title, guest name,
 * and current, give and remain rows, next to a number keyboard. Init moves the text root and
 * keyboard root to mirrored X offsets, and puts the title, guest name, current and give text roots
 * at the opposite of the side offset. It passes each row's labels to Init__Value__Direction, which
 * also places that row's value root. Only the keyboard root is moved; the keys under it keep their
 * prefab positions.
 */
using UnityEngine;

public class Network__Multiplayer__Give_Candy__Prefab : MyBehaviour {
    // Guest
    public GameObject text_Root;
    //
    public GameObject give_Candy_To_Text_Root;
    public GameObject[] give_Candy_To_Text_Objs;
    public UILabel[] give_Candy_To_Text_Labels;
    //
    public GameObject guest_Name_Root;
    public GameObject guest_Name_Obj;
    public UILabel guest_Name_Label;
    //
    public GameObject[] value_Objs;
    public GameObject current_Candy_Obj;
    public GameObject current_Text_Root;
    public GameObject[] current_Text_Objs;
    public UILabel[] current_Text_Labels;
    public GameObject current_Value_Root;
    public GameObject current_Value_Obj;
    public UILabel current_Value_Label;
    //
    public GameObject give_Text_Root;
    public GameObject[] give_Text_Objs;
    public UILabel[] give_Text_Labels;
    public GameObject give_Value_Root;
    public GameObject give_Value_Obj;
    public UILabel give_Value_Label;
    //
    public GameObject remain_Text_Root;
    public GameObject[] remain_Text_Objs;
    public UILabel[] remain_Text_Labels;
    public GameObject remain_Value_Root;
    public GameObject remain_Value_Obj;
    public UILabel remain_Value_Label;

    // Keyboard
    public GameObject keyboard_Root;
    //
    public UILabel keyboard_Value_Label;
    //
    public GameObject keyboard_Clear_Obj;
    public UISprite keyboard_Clear_Sprite;
    public GameObject keyboard_Clear_Text_Obj;
    public GameObject[] keyboard_Clear_Text_Objs;
    public UILabel[] keyboard_Clear_Text_Labels;
    //
    public GameObject keyboard_Back_Obj;
    public UISprite keyboard_Back_Sprite;
    public GameObject keyboard_Back_Icon_Obj;
    public UISprite keyboard_Back_Icon_Sprite;
    //
    public GameObject[] keyboard_Number_Objs;
    public UISprite[] keyboard_Number_Sprites;
    public GameObject[] keyboard_Number_Text_Objs;
    public UILabel[] keyboard_Number_Text_Labels;
    //
    public GameObject[] keyboard_Number_1_Objs;
    public GameObject[] keyboard_Number_2_Objs;
    public GameObject[] keyboard_Number_4_Objs;
    public GameObject[] keyboard_Number_5_Objs;
    //
    public GameObject keyboard_Ok_Obj;
    public UISprite keyboard_Ok_Sprite;
    public GameObject keyboard_Ok_Text_Obj;
    public GameObject[] keyboard_Ok_Text_Objs;
    public UILabel[] keyboard_Ok_Text_Labels;

    public _Layout _layout = new _Layout();
    public class _Layout {
        public Position_X position_X = new Position_X();
        public class Position_X {
            public Text text = new Text();
            public class Text {
                /// <summary>
                /// side (33.5) serves both ends of a row. Text roots use Opposite(side), and, when
                /// the direction is right, value roots use side itself.
                /// </summary>
                public readonly float root = -37.5f;
                public readonly float side = 33.5f;
                public readonly float candy = -42.5f;
                public readonly float remain = -29.5f;
            }

            public Keyboard keyboard = new Keyboard();
            public class Keyboard {
                public readonly float root = 45.5f;
            }
        }
    }

    public void Init() {
        // Direction
        int direction = Global.layout.direction;
        // Title
        MyBehaviour.PosSetX(text_Root, _layout.position_X.text.root * direction);
        // The title text root and guest name root both get Opposite(side) times direction.
        MyBehaviour.PosSetX(give_Candy_To_Text_Root, MyExtension.Opposite(_layout.position_X.text.side) * direction);
        MyBehaviour.Labels_Language_Pivot(give_Candy_To_Text_Objs, ref give_Candy_To_Text_Labels);
        //
        MyBehaviour.PosSetX(guest_Name_Root, MyExtension.Opposite(_layout.position_X.text.side) * direction);
        MyBehaviour.Label_Language_Pivot(guest_Name_Obj, ref guest_Name_Label);
        //
        MyBehaviour.PosSetX(current_Candy_Obj, _layout.position_X.text.candy * direction);
        MyBehaviour.PosSetX(current_Text_Root, MyExtension.Opposite(_layout.position_X.text.side) * direction);
        Init__Value__Direction(current_Text_Objs, ref current_Text_Labels, current_Value_Root);
        //
        MyBehaviour.PosSetX(give_Text_Root, MyExtension.Opposite(_layout.position_X.text.side) * direction);
        Init__Value__Direction(give_Text_Objs, ref give_Text_Labels, give_Value_Root);
        //
        MyBehaviour.PosSetX(remain_Text_Root, _layout.position_X.text.remain * direction);
        // The remain row's text root uses its own offset, -29.5, instead of the opposite of side
        // like the other rows.
        Init__Value__Direction(remain_Text_Objs, ref remain_Text_Labels, remain_Value_Root);
        // Keyboard
        MyBehaviour.PosSetX(keyboard_Root, _layout.position_X.keyboard.root * direction);
    }

    /// <summary>
    /// Runs the language pivot on one row's labels, then places its value root. When the direction
    /// equals MyBehaviour.right, the root goes to side times the direction; otherwise it goes to x
    /// 0. The method reads Global.layout.direction directly rather than taking Init's local, so it
    /// uses whatever the global holds at call time.
    /// </summary>
    private void Init__Value__Direction(GameObject[] Text_Objs, ref UILabel[] Text_Labels, GameObject Value_Root) {
        // Labels
        MyBehaviour.Labels_Language_Pivot(Text_Objs, ref Text_Labels);

        // Text
        if(Global.layout.direction == MyBehaviour.right) {
            MyBehaviour.PosSetX(Value_Root, _layout.position_X.text.side * Global.layout.direction);
        } else {
            // Any direction other than right puts the value root at 0, not at a mirrored offset.
            MyBehaviour.PosSetX(Value_Root, 0f);
        }
    }
}
