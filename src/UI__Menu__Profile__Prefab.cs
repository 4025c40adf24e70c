/*
 * Mirrors the profile menu for the global layout direction in a single Init pass. Every fixed X
 * offset from _layout is multiplied by Global.layout.direction, and the pen and random-name button
 * also receive the direction as an X scale. The name, gender and birthday captions, plus the name
 * itself, go through the language pivot helpers with -1 and 0. Gender and birthday buttons are
 * placed by fixed index, so the order of their arrays matters.
 */
using UnityEngine;

public class UI__Menu__Profile__Prefab : MyBehaviour {
    /*---------------------------------------------------
    ----------      Text Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        text_Roots,
        colon_Objs,
        name_Text_Objs;
    public UILabel[]
        name_Text_Labels;

    /*---------------------------------------------------
    ----------      Name Objects      ----------
    ---------------------------------------------------*/
    public GameObject
        name_Input_Root,
        name_Root,
        name_Obj;
    public UILabel
        name_Label;
    public GameObject
        name_Input_Pen_Obj,
        name_Button_Random_Root,
        name_Button_Random_Obj;

    /*---------------------------------------------------
    ----------      Gender Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        gender_Text_Objs;
    public UILabel[]
        gender_Text_Labels;
    public GameObject
        gender_Cursor;
    public GameObject[]
        gender_Button_Objs;
    public UISprite[]
        gender_Button_Sprites;

    /*---------------------------------------------------
    ----------      Birthday Objects      ----------
    ---------------------------------------------------*/
    public GameObject[]
        birthday_Text_Objs;
    public UILabel[]
        birthday_Text_Labels;
    public GameObject[]
        birthday_Objs;
    public UILabel[]
        birthday_Labels;
    public GameObject[]
        birthday_Day_Text_Objs;
    public UILabel[]
        birthday_Day_Text_Labels,
        birthday_Month_Text_Labels,
        birthday_Year_Text_Labels;
    public GameObject[]
        birthday_Month_Text_Objs,
        birthday_Year_Text_Objs;

    /*---------------------------------------------------
    ----------      Layout      ----------
    ---------------------------------------------------*/
    public _Layout _layout = new _Layout();
    public class _Layout {
        // Position X
        public Position_X position_X = new Position_X();
        public class Position_X {
            /// <summary>
            /// Applied to every element of text_Roots and colon_Objs; with direction -1 captions
            /// move from -75 to 75 and colons from -42.5 to 42.5.
            /// </summary>
            public readonly float
                text = -75,
                colon = -42.5f;

            // Name
            public Name name = new Name();
            public class Name {
                // Input
                public Input input = new Input();
                public class Input {
                    /// <summary>
                    /// root goes to name_Input_Root, text to name_Root and pen to
                    /// name_Input_Pen_Obj, each times direction.
                    /// </summary>
                    public readonly float
                        root = 8.5f,
                        text = -39,
                        pen = 39;
                }

                // Button
                public readonly float
                    button_Random = 67;
            }

            // Gender
            public Gender gender = new Gender();
            public class Gender {
                /// <summary>
                /// Consumed by indexes 0, 1 and 2 of gender_Button_Objs as male, female and
                /// unknown; the steps of 24 keep the spacing equal, and with direction -1 the row
                /// reads 26, 2, -22.
                /// </summary>
                public readonly float
                    button_Male = -26,
                    button_Female = -2,
                    button_Unknown = 22;
            }

            // Birthday
            public Birthday birthday = new Birthday();
            public class Birthday {
                /// <summary>
                /// Used for birthday_Objs 0, 1 and 2 as day, month and year; the gaps are 23 then
                /// 27, and direction -1 gives 26.5, 3.5, -23.5.
                /// </summary>
                public readonly float
                    button_Day = -26.5f,
                    button_Month = -3.5f,
                    button_Year = 23.5f;
            }
        }
    }

    /*===================================================
    ----------      Public Methods      ----------
    ===================================================*/
    public void Init() {
        // Direction
        int _direction = Global.layout.direction;

        // Text - Objects
        PosSetsX(text_Roots, _layout.position_X.text * _direction);
        PosSetsX(colon_Objs, _layout.position_X.colon * _direction);

        // Text
        Labels_Language_Pivot(name_Text_Objs, ref name_Text_Labels, -1, 0);

        /* Name */
        // Object
        PosSetX(name_Input_Root, _layout.position_X.name.input.root * _direction);
        PosSetX(name_Root, _layout.position_X.name.input.text * _direction);

        // Text
        Label_Language_Pivot(name_Obj, ref name_Label, -1, 0);

        // Button
        PosSetX(name_Input_Pen_Obj, _layout.position_X.name.input.pen * _direction);
        // The pen receives the direction as its X scale value as well as a mirrored position.
        ScaleSetX(name_Input_Pen_Obj, _direction);
        PosSetX(name_Button_Random_Root, _layout.position_X.name.button_Random * _direction);
        // Unlike the pen, position and scale here target two different fields,
        // name_Button_Random_Root and name_Button_Random_Obj.
        ScaleSetX(name_Button_Random_Obj, _direction);

        // Gender - Text
        Labels_Language_Pivot(gender_Text_Objs, ref gender_Text_Labels, -1, 0);

        // Gender - Button
        int _button_I = 0;
        // _button_I walks 0, 1, 2, so gender_Button_Objs needs at least three entries or this
        // indexing throws.
        PosSetX(gender_Button_Objs[_button_I], _layout.position_X.gender.button_Male * _direction);
        _button_I++;
        PosSetX(gender_Button_Objs[_button_I], _layout.position_X.gender.button_Female * _direction);
        _button_I++;
        PosSetX(gender_Button_Objs[_button_I], _layout.position_X.gender.button_Unknown * _direction);
        _button_I++;

        // Birthday - Text
        Labels_Language_Pivot(birthday_Text_Objs, ref birthday_Text_Labels, -1, 0);

        // Birthday - Button
        _button_I = 0;
        // The counter was reset to 0 above, so birthday_Objs is indexed 0, 1, 2 the same way and
        // also needs three entries.
        PosSetX(birthday_Objs[_button_I], _layout.position_X.birthday.button_Day * _direction);
        _button_I++;
        PosSetX(birthday_Objs[_button_I], _layout.position_X.birthday.button_Month * _direction);
        _button_I++;
        PosSetX(birthday_Objs[_button_I], _layout.position_X.birthday.button_Year * _direction);
        _button_I++;
    }
}
