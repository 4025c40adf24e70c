/*
 * Runs an on-screen calculator during gameplay: _Start spawns the prefab and resets it, Input_Key
 * handles each key press, and Refresh redraws the digit, dot, separator and operator sprites from
 * the current value. Init must run first, because it assigns the key and state ids that every
 * comparison here uses and sizes the per-key animation array. Input state lives in _operate:
 * amount holds the first operand or result, offset holds the second operand, and display.state
 * selects which one is shown and edited. Each press also starts a short key animation that _Update
 * ends, and Close destroys the prefab and restores gameplay.
 */
using UnityEngine;

public class UI__Gameplay__Calculator : MyBehaviour {
    
    public Manager mag;
    public UI__Gameplay gp;

    public GameObject prefab;

    /// <summary>
    /// obj is the spawned prefab instance and cls is its component. Instantiate sets both, and
    /// every Refresh and animation method reads cls, so those methods need _Start to have run.
    /// </summary>
    GameObject obj;
    [System.NonSerialized] public UI__Gameplay__Calculator__Prefab cls;

    /// <summary>
    /// Holds one press-animation state per key, indexed by key id and sized in Init_Key_Id. The
    /// same index is used for cls.key_Pivots.
    /// </summary>
    public _Key_Animations[] _key_Animations;

    public _Key _key = new _Key();
    /// <summary>
    /// Key ids that Input_Key compares against its Id. Each one is passed by ref to Order in
    /// Init_Key_Id rather than keeping its field default.
    /// </summary>
    public class _Key {
        public _Number _number = new _Number();
        public class _Number {
            public int _0;
            public int _1;
            public int _2;
            public int _3;
            public int _4;
            public int _5;
            public int _6;
            public int _7;
            public int _8;
            public int _9;
            public int double_Zero;
            public int dot;
        }
        public _Function _function = new _Function();
        public class _Function {
            public int plus;
            public int minus;
            public int multiply;
            public int divide;
            public int equal;
        }

        public int clear;
        public int all_Clear;
    }

    /// <summary>
    /// Must be called before _Start. Setup, Refresh and Input_Key rely on the ids and the animation
    /// array set up here.
    /// </summary>
    public void Init() {
        Init_Key_Id();
        Init_Operate();
    }

    private void Init_Key_Id() {
        // n starts at -1 and is passed through Order for each key in turn. The call order matters:
        // Input_Key tests the ranges _0..double_Zero and plus..divide with Inside_Equal, so the
        // digit keys with double_Zero, and the four operators, depend on keeping this sequence.
        int n = -1;
        Order(ref n, ref _key._number._0);
        Order(ref n, ref _key._number._1);
        Order(ref n, ref _key._number._2);
        Order(ref n, ref _key._number._3);
        Order(ref n, ref _key._number._4);
        Order(ref n, ref _key._number._5);
        Order(ref n, ref _key._number._6);
        Order(ref n, ref _key._number._7);
        Order(ref n, ref _key._number._8);
        Order(ref n, ref _key._number._9);
        Order(ref n, ref _key._number.double_Zero);
        Order(ref n, ref _key._number.dot);
        Order(ref n, ref _key._function.plus);
        Order(ref n, ref _key._function.minus);
        Order(ref n, ref _key._function.multiply);
        Order(ref n, ref _key._function.divide);
        Order(ref n, ref _key._function.equal);
        Order(ref n, ref _key.clear);
        Order(ref n, ref _key.all_Clear);
        // After 19 Order calls, the increment turns n, as left by the last call, into the length
        // of _key_Animations. Key_Animation(Id) can then index the array with any key id.
        n++;
        _key_Animations = new _Key_Animations[n];
        for (int i = 0; i < _key_Animations.Length; i++) {
            _key_Animations[i] = new _Key_Animations();
        }
    }

    private void Init_Operate() {
        // Display states and function states get ids in separate runs, each restarting n at -1,
        // because they are only compared within their own group.
        int n = -1;
        Order(ref n, ref _operate.display._state.amount);
        Order(ref n, ref _operate.display._state.offset);

        n = -1;
        Order(ref n, ref _operate.function._state._null);
        Order(ref n, ref _operate.function._state.plus);
        Order(ref n, ref _operate.function._state.minus);
        Order(ref n, ref _operate.function._state.multiply);
        Order(ref n, ref _operate.function._state.divide);
    }
    public _Operate _operate = new _Operate();
    public class _Operate {
        public Display display = new Display();
        public class Display
        {
            /// <summary>
            /// Selects which operand Refresh shows and number keys edit: amount, the first operand
            /// or result, or offset, the second operand.
            /// </summary>
            public int state;
            public _State _state = new _State();
            public class _State {
                public int amount;
                public int offset;
            }
        }

        public Value value = new Value();
        public class Value {
            /// <summary>
            /// Stays true until equal computes a result. While it is false, digit and dot keys no
            /// longer edit amount.
            /// </summary>
            public bool is_First;
            public double amount;

            /// <summary>
            /// Records a typed decimal point before any fractional digit exists. Refresh uses it to
            /// light dot 0, and number keys switch to fractional entry.
            /// </summary>
            public bool is_Dot;
            public double offset;
            /// <summary>
            /// Counts fractional zeros that were typed but are not yet in the double, since 3.0
            /// equals 3. Refresh appends them to the shown digits, and Input_Number_Add_Float uses
            /// them to place the next non-zero digit.
            /// </summary>
            public int float_Zero;

            /// <summary>
            /// Value_Limit clamps both operands to these bounds on each Refresh. min has one digit
            /// fewer than max, matching Refresh, which gives up one digit slot to the minus sign
            /// for negative values.
            /// </summary>
            public readonly long max = 99999999999;
            public readonly long min = -9999999999;
        }

        public Function function = new Function();
        public class Function {
            /// <summary>
            /// Is _null when no operator is pending; Refresh_Function then hides the operator
            /// sprite.
            /// </summary>
            public int state;

            public _State _state = new _State();
            public class _State {
                public int _null;
                public int plus;
                public int minus;
                public int multiply;
                public int divide;
            }
        }
    }

    public _Color _color = new _Color();
    /// <summary>
    /// Colours for lit and unlit dot and separator sprites.
    /// </summary>
    public class _Color {
        public Color enable = _Palette._grey._95;
        public Color disable = _Palette._grey._25;
    }

    public _Sprite_Name _sprite_Name = new _Sprite_Name();
    /// <summary>
    /// Sprite names passed to Sprite_Refresh for the digit slots and the operator slot.
    /// </summary>
    public class _Sprite_Name {
        public Number number = new Number();
        public class Number {
            public readonly string _0 = "UI_Gameplay_Calculator_Display_Number_0";
            public readonly string _1 = "UI_Gameplay_Calculator_Display_Number_1";
            public readonly string _2 = "UI_Gameplay_Calculator_Display_Number_2";
            public readonly string _3 = "UI_Gameplay_Calculator_Display_Number_3";
            public readonly string _4 = "UI_Gameplay_Calculator_Display_Number_4";
            public readonly string _5 = "UI_Gameplay_Calculator_Display_Number_5";
            public readonly string _6 = "UI_Gameplay_Calculator_Display_Number_6";
            public readonly string _7 = "UI_Gameplay_Calculator_Display_Number_7";
            public readonly string _8 = "UI_Gameplay_Calculator_Display_Number_8";
            public readonly string _9 = "UI_Gameplay_Calculator_Display_Number_9";
            public readonly string minus = "UI_Gameplay_Calculator_Display_Number_Minus";
        }

        public Function function = new Function();
        public class Function {
            public readonly string plus = "UI_Gameplay_Calculator_Display_Plus";
            public readonly string minus = "UI_Gameplay_Calculator_Display_Minus";
            public readonly string multiply = "UI_Gameplay_Calculator_Display_Multiply";
            public readonly string divide = "UI_Gameplay_Calculator_Display_Divide";
        }
    }

    public _Key_Animation _key_Animation = new _Key_Animation();
    /// <summary>
    /// Per-key press state: active while the key is drawn pressed, with timer checked against
    /// _key_Animation.time in _Update.
    /// </summary>
    public class _Key_Animations {
        public bool active;
        public float timer;
    }
    public class _Key_Animation {
        /// <summary>
        /// position_Offset is the resting Y of each key pivot. A press moves the pivot to
        /// position_Offset.Opposite() until _Update puts it back.
        /// </summary>
        public readonly float position_Offset = 0.5f;
        public readonly float time = 0.1f;
    }

    /// <summary>
    /// Does nothing when the game is already in the calculator state, so a second call while it is
    /// open has no effect. Instantiate must come before Setup, because All_Clear and
    /// Key_Animation_Reset read cls.
    /// </summary>
    public void _Start(int Tile_id) {
        if (mag.main.Term__State(_State.gameplay.calculator) == false) {
            mag.main.State__Set(_State.gameplay.calculator);

            gp.Enable(false);
            mag.ui.Color__Menu();
            Instantiate(Tile_id);
            Setup();

            mag.sound.Tap();

            // The frame rate is lowered only in single mode, but Close calls FPS_Fast in every
            // mode.
            if (mag.multi.Term_Single_Mode()) {
                FPS_Slow();
            }
        }
    }

    /// <summary>
    /// cls is fetched and initialised only when Term__ObjInstantiate returns true; otherwise it
    /// keeps its earlier reference.
    /// </summary>
    private void Instantiate(int Tile_id) {
        if (Term__ObjInstantiate(ref obj, prefab, gp.root, "Calculator")) {
            cls = obj.GetComponent<UI__Gameplay__Calculator__Prefab>();
            cls.Init(Tile_id);
        }
    }

    /// <summary>
    /// Destroys the component and then its GameObject. The null check lets Close run when nothing
    /// was spawned.
    /// </summary>
    public void _Destory() {
        if (obj != null) {
            Destroy(cls);
            Destroy(obj);
        }
    }

    /// <summary>
    /// Reverses _Start: removes the prefab, updates the message UI for the active gameplay state,
    /// re-enables the gameplay UI and restores the frame rate.
    /// </summary>
    public void Close() {
        _Destory();
        mag.ui.message.Disable(_State.gameplay.active, false);
        gp.Enable(true);
        FPS_Fast();
    }

    /// <summary>
    /// Starts every session from zero, with no operator and all keys at rest.
    /// </summary>
    private void Setup() {

        All_Clear();

        Key_Animation_Reset();
    }

    /// <summary>
    /// Resets entry state but keeps amount and is_First, so after equal the result stays on screen
    /// as the amount. It also drops any pending operator and the second operand.
    /// </summary>
    private void Clear() {

        Set(ref _operate.display.state, _operate.display._state.amount);

        False(ref _operate.value.is_Dot); 
        _operate.value.offset = 0;
        Set(ref _operate.value.float_Zero, 0);

        Set(ref _operate.function.state, _operate.function._state._null);

        Refresh();
    }

    /// <summary>
    /// Full reset: setting amount to 0 and is_First to true lets digit keys edit the first operand
    /// again. Clear then resets everything else.
    /// </summary>
    private void All_Clear() {

        True(ref _operate.value.is_First);
        _operate.value.amount = 0;

        Clear();
    }

    /// <summary>
    /// Draws the shown operand onto the digit slots, which fill from the right, so slot 0 holds the
    /// last digit.
    /// </summary>
    private void Refresh() {
        if (_operate.display.state == _operate.display._state.amount) {
            Value_Limit(ref _operate.value.amount);
        }
        else if (_operate.display.state == _operate.display._state.offset) {
            Value_Limit(ref _operate.value.offset);
        }

        double value = 0;
        if (_operate.display.state == _operate.display._state.amount) {
            value = _operate.value.amount;
        }
        else if (_operate.display.state == _operate.display._state.offset) {
            value = _operate.value.offset;
        }

        // Keeps digits only. The sign and the point are stripped here and drawn separately by the
        // minus sprite and the dot sprites.
        string value_String = value.ToString();
        value_String = value_String.Replace("-", string.Empty);
        value_String = value_String.Replace(".", string.Empty);

        double value_Abs = value;
        if (value_Abs < 0) {
            value_Abs *= -1;
        }
        // int_Length is the number of integer digits, for example 4 for 1234.5. It separates
        // integer from fractional digits below.
        long value_Long = (long)value_Abs;
        int int_Length = value_Long.ToString().Length;

        string display_String = value_String;
        
        // Typed fractional zeros that the double does not hold are appended here. For example,
        // amount 3 with is_Dot and float_Zero 2 gives 300, which is drawn as 3.00.
        if (_operate.value.float_Zero > 0) {
            for (int i = 0; i < _operate.value.float_Zero; i++) {
                int zero = 0;
                String_Add(ref display_String, zero.ToString());
            }
        }
        
        // A negative value gives up one digit slot to the minus sign. An overlong string keeps its
        // leading digits and drops trailing ones.
        int max_Length = cls.display_Number_Objs.Length;
        if (value < 0) {
            max_Length--;
        }
        
        if (display_String.Length > max_Length) {
            display_String = display_String.Substring(0, max_Length);
        }

        // float_Length is the number of fractional digits actually shown; it positions the dot and
        // offsets the separators. For -12.5: digits 125, int_Length 2, float_Length 1.
        int float_Length = display_String.Length - int_Length;

        Refresh_Number(display_String, value);
        Refresh_Dot(float_Length);
        Refresh_Apostrophe(float_Length, int_Length);
        Refresh_Function();
    }
    /// <summary>
    /// Clamps the value in place to the range in _operate.value. Refresh runs it on the shown
    /// operand before drawing.
    /// </summary>
    private void Value_Limit(ref double Value) {
        if (Value > _operate.value.max) {
            Value = _operate.value.max;
        }
        else if (Value < _operate.value.min) {
            Value = _operate.value.min;
        }
    }

    /// <summary>
    /// Slots beyond the digits are hidden, except the first free slot, which shows the minus sign
    /// for a negative value. For -12.5 with digits 125: slot 0 shows 5, slot 1 shows 2, slot 2
    /// shows 1 and slot 3 shows the minus.
    /// </summary>
    private void Refresh_Number(string Display_String, double Value) {

        for (int i = 0; i < cls.display_Number_Objs.Length; i++) {

            if (Display_String.Length > i) {
                Active(cls.display_Number_Objs[i], true);

                // Reverse index: slot i shows the i-th character counted from the right end of the
                // string.
                int index = Display_String.Length - 1 - i;
                Refresh_Number_(i, Display_String, index);
            }

            else if (Term_Minus(Display_String.Length, i, Value)) {
                Active(cls.display_Number_Objs[i], true);

                Sprite_Refresh(ref cls.display_Number_Sprites[i], _sprite_Name.number.minus);
            }

            else {
                Active(cls.display_Number_Objs[i], false);
            }
        }
    }
    /// <summary>
    /// Maps one character to its digit sprite. A character that fails to parse leaves convert at 0
    /// and draws the 0 sprite.
    /// </summary>
    private void Refresh_Number_(int Id, string Value_String, int Index) {

        string get = Value_String.Substring(Index, 1);
        int convert = 0;

        int.TryParse(get, out convert);

        if (convert == 0) {
            Sprite_Refresh(ref cls.display_Number_Sprites[Id], _sprite_Name.number._0);
        }
        else if (convert == 1) {
            Sprite_Refresh(ref cls.display_Number_Sprites[Id], _sprite_Name.number._1);
        }
        else if (convert == 2) {
            Sprite_Refresh(ref cls.display_Number_Sprites[Id], _sprite_Name.number._2);
        }
        else if (convert == 3) {
            Sprite_Refresh(ref cls.display_Number_Sprites[Id], _sprite_Name.number._3);
        }
        else if (convert == 4) {
            Sprite_Refresh(ref cls.display_Number_Sprites[Id], _sprite_Name.number._4);
        }
        else if (convert == 5) {
            Sprite_Refresh(ref cls.display_Number_Sprites[Id], _sprite_Name.number._5);
        }
        else if (convert == 6) {
            Sprite_Refresh(ref cls.display_Number_Sprites[Id], _sprite_Name.number._6);
        }
        else if (convert == 7) {
            Sprite_Refresh(ref cls.display_Number_Sprites[Id], _sprite_Name.number._7);
        }
        else if (convert == 8) {
            Sprite_Refresh(ref cls.display_Number_Sprites[Id], _sprite_Name.number._8);
        }
        else if (convert == 9) {
            Sprite_Refresh(ref cls.display_Number_Sprites[Id], _sprite_Name.number._9);
        }
    }
    /// <summary>
    /// True only for the slot directly left of the last shown digit, and only when the value is
    /// negative.
    /// </summary>
    private bool Term_Minus(int Length, int Id, double Value) {
        if (Length == Id && Value < 0) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Int_Start is the number of fractional digits shown, and dot k is lit when k of them are
    /// shown, so 12.5 lights dot 1. This indexing needs display_Dot_Sprites to have an entry for
    /// every possible count.
    /// </summary>
    private void Refresh_Dot(int Int_Start) {

        // Foreach Disable
        Sprites_Color(ref cls.display_Dot_Sprites, _color.disable);
        
        // With no fractional digit shown, dot 0 is lit only when a point has been typed and no
        // digit has followed it yet, as in "3.".
        if (Int_Start > 0) {
            Sprite_Color(ref cls.display_Dot_Sprites[Int_Start], _color.enable);
        }
        else {
            if (_operate.value.is_Dot) {
                Sprite_Color(ref cls.display_Dot_Sprites[0], _color.enable);
            }
            else {
                Sprite_Color(ref cls.display_Dot_Sprites[0], _color.disable);
            }
        }
    }

    /// <summary>
    /// Lights the thousands separators of the integer part, counted from the first integer digit
    /// slot.
    /// </summary>
    private void Refresh_Apostrophe(int Int_Start, int Int_Length) {
        for (int i = 0; i < cls.display_Apostrophe_Sprites.Length; i++) {

            if (Term_Apostrophe(i, Int_Start, Int_Length)) {
                Sprite_Color(ref cls.display_Apostrophe_Sprites[i], _color.enable);
            }
            else {
                Sprite_Color(ref cls.display_Apostrophe_Sprites[i], _color.disable);
            }
        }
    }
    /// <summary>
    /// Separator Id is lit after every third integer digit from the right, but never beyond the
    /// leftmost integer digit. With Int_Start 0 and Int_Length 7 (1234567), ids 2 and 5 are lit,
    /// giving 1'234'567. With Int_Length 6, id 5 fails the first test, so only id 2 is lit.
    /// </summary>
    private bool Term_Apostrophe(int Id, int Int_Start, int Int_Length) {
        if ((Int_Start + Int_Length - 1) > Id &&
            Id >= Int_Start &&
            ((Id + 1 - Int_Start) % 3) == 0) {

            return true;
        }
        return false;
    }

    /// <summary>
    /// Hides the operator slot when no operator is pending and otherwise shows the pending one.
    /// Input_Function also calls this directly after changing the operator.
    /// </summary>
    void Refresh_Function() {
        if (_operate.function.state == _operate.function._state._null) {
            Active(cls.display_Function_Obj, false);
        }
        else {
            Active(cls.display_Function_Obj, true);
            if (_operate.function.state == _operate.function._state.plus) {
                Sprite_Refresh(ref cls.display_Function_Sprite, _sprite_Name.function.plus);
            }
            else if (_operate.function.state == _operate.function._state.minus) {
                Sprite_Refresh(ref cls.display_Function_Sprite, _sprite_Name.function.minus);
            }
            else if (_operate.function.state == _operate.function._state.multiply) {
                Sprite_Refresh(ref cls.display_Function_Sprite, _sprite_Name.function.multiply);
            }
            else if (_operate.function.state == _operate.function._state.divide) {
                Sprite_Refresh(ref cls.display_Function_Sprite, _sprite_Name.function.divide);
            }
        }
    }

    /// <summary>
    /// Returns every key to rest. It relies on cls.key_Pivots having at least as many entries as
    /// _key_Animations.
    /// </summary>
    private void Key_Animation_Reset() {
        for (int i = 0; i < _key_Animations.Length; i++) {
            False(ref _key_Animations[i].active);
            PosSetY(cls.key_Pivots[i], _key_Animation.position_Offset);
        }
    }
    /// <summary>
    /// Starts the press for one key: marks it active, restarts its timer and moves its pivot to the
    /// pressed offset.
    /// </summary>
    private void Key_Animation(int Id) {
        True(ref _key_Animations[Id].active);
        Zero(ref _key_Animations[Id].timer);
        PosSetY(cls.key_Pivots[Id], _key_Animation.position_Offset.Opposite());
    }
    /// <summary>
    /// Ends a key's press once Term_Timer, given that key's timer, returns true for
    /// _key_Animation.time. The &amp;&amp; skips Term_Timer for idle keys, so their timers stay
    /// untouched.
    /// </summary>
    public void _Update() {
        for (int i = 0; i < _key_Animations.Length; i++) {
            if (_key_Animations[i].active && Term_Timer(ref _key_Animations[i].timer, _key_Animation.time)) {
                False(ref _key_Animations[i].active);
                PosSetY(cls.key_Pivots[i], _key_Animation.position_Offset);
            }
        }
    }
    
    /// <summary>
    /// Handles one key press by its id. Every press, even one the current state ignores, still
    /// plays the key animation and the sound at the end.
    /// </summary>
    public void Input_Key(int Id) {

        // Digit keys and double_Zero share this range. Dot is ordered after double_Zero in
        // Init_Key_Id and is handled separately.
        if (Id.Inside_Equal(_key._number._0, _key._number.double_Zero)) {

            if (_operate.display.state == _operate.display._state.amount) {

                // With no operator pending, the key edits the first operand. This happens only
                // before any result exists (is_First) and while Term_Input_Number reports a free
                // digit slot.
                if (_operate.function.state == _operate.function._state._null) {

                    if (_operate.value.is_First &&
                        _operate.function.state == _operate.function._state._null &&
                        Term_Input_Number(_operate.value.amount)) {

                        if (Term_Value_Int(_operate.value.amount) && !_operate.value.is_Dot) {

                            // A leading zero is replaced rather than shifted. The 0 and
                            // double_Zero keys match no branch, so they leave 0 as it is.
                            if (_operate.value.amount == 0) {
                                if (Id == _key._number._1) {
                                    _operate.value.amount = 1;
                                }
                                else if (Id == _key._number._2) {
                                    _operate.value.amount = 2;
                                }
                                else if (Id == _key._number._3) {
                                    _operate.value.amount = 3;
                                }
                                else if (Id == _key._number._4) {
                                    _operate.value.amount = 4;
                                }
                                else if (Id == _key._number._5) {
                                    _operate.value.amount = 5;
                                }
                                else if (Id == _key._number._6) {
                                    _operate.value.amount = 6;
                                }
                                else if (Id == _key._number._7) {
                                    _operate.value.amount = 7;
                                }
                                else if (Id == _key._number._8) {
                                    _operate.value.amount = 8;
                                }
                                else if (Id == _key._number._9) {
                                    _operate.value.amount = 9;
                                }
                            }
                            else {
                                Input_Number_Add_Int(Id, ref _operate.value.amount);
                            }
                        }
                        else {
                            Input_Number_Add_Float(Id, ref _operate.value.amount);
                        }

                        Refresh();
                    }
                }
                else {

                    // An operator is pending and amount is still shown, so the first digit starts
                    // the second operand. The display switches to offset, offset is set to that
                    // digit, and the point state is reset for it.
                    Set(ref _operate.display.state, _operate.display._state.offset);
                    False(ref _operate.value.is_Dot);
                    Set(ref _operate.value.float_Zero, 0);

                    if (Id == _key._number._0 || Id == _key._number.double_Zero) {
                        _operate.value.offset = 0;
                    }

                    else if (Id == _key._number._1) {
                        _operate.value.offset = 1;
                    }
                    else if (Id == _key._number._2) {
                        _operate.value.offset = 2;
                    }
                    else if (Id == _key._number._3) {
                        _operate.value.offset = 3;
                    }
                    else if (Id == _key._number._4) {
                        _operate.value.offset = 4;
                    }
                    else if (Id == _key._number._5) {
                        _operate.value.offset = 5;
                    }
                    else if (Id == _key._number._6) {
                        _operate.value.offset = 6;
                    }
                    else if (Id == _key._number._7) {
                        _operate.value.offset = 7;
                    }
                    else if (Id == _key._number._8) {
                        _operate.value.offset = 8;
                    }
                    else if (Id == _key._number._9) {
                        _operate.value.offset = 9;
                    }

                    Refresh();
                }
            }
            else if (_operate.display.state == _operate.display._state.offset &&
                Term_Input_Number(_operate.value.offset)) {

                // Appending to the second operand works as for the first: a whole-number shift,
                // unless a point was typed or the value already has a fraction.
                if (Term_Value_Int(_operate.value.offset) && !_operate.value.is_Dot) {
                    Input_Number_Add_Int(Id, ref _operate.value.offset);
                }
                else {
                    Input_Number_Add_Float(Id, ref _operate.value.offset);
                }

                Refresh();
            }
        }

        else if (Id == _key._number.dot) {

            // A point applies to whichever operand is shown; Term_Input_Dot rejects a second
            // point.
            double value = 0;
            if (_operate.display.state == _operate.display._state.amount) {
                value = _operate.value.amount;
            }
            else if (_operate.display.state == _operate.display._state.offset) {
                value = _operate.value.offset;
            }
            if (Term_Input_Dot(value)) {
                True(ref _operate.value.is_Dot);
                Refresh();
            }
        }

        else if (Id.Inside_Equal(_key._function.plus, _key._function.divide)) {

            // Operators can be chosen or swapped only while the first operand is shown; once
            // second-operand entry has begun, they are ignored until equal or clear. Each call
            // below acts only if Id matches its own key.
            if (_operate.display.state == _operate.display._state.amount) {

                Input_Function(Id, _key._function.plus, _operate.function._state.plus);
                Input_Function(Id, _key._function.minus, _operate.function._state.minus);
                Input_Function(Id, _key._function.multiply, _operate.function._state.multiply);
                Input_Function(Id, _key._function.divide, _operate.function._state.divide);
            }
        }
        else if (Id == _key._function.equal) {
            // Applies the pending operator only once a second operand has been started. Division
            // by zero leaves amount unchanged. Example: 12, plus, 3, equal gives amount 15.
            if (_operate.function.state != _operate.function._state._null) {
                if (_operate.display.state == _operate.display._state.offset) {

                    if (_operate.function.state == _operate.function._state.plus) {
                        _operate.value.amount += _operate.value.offset;
                    }
                    else if (_operate.function.state == _operate.function._state.minus) {
                        _operate.value.amount -= _operate.value.offset;
                    }
                    else if (_operate.function.state == _operate.function._state.multiply) {
                        _operate.value.amount = _operate.value.amount * _operate.value.offset;
                    }
                    else if (_operate.function.state == _operate.function._state.divide) {
                        if (_operate.value.offset != 0) {
                            _operate.value.amount = _operate.value.amount / _operate.value.offset;
                        }
                    }

                    // Marks amount as a result, so digit and dot keys no longer change it until
                    // All_Clear. Operator keys still work.
                    False(ref _operate.value.is_First);
                }
            }
            // Clear runs on every equal: it shows amount, ends the pending operator and discards
            // offset. Equal with no second operand therefore just cancels the operator.
            Clear();
        }
        else if (Id == _key.clear) {
            Clear();
        }
        else if (Id == _key.all_Clear) {
            All_Clear();
        }

        Key_Animation(Id);
        Sound_Play(cls.se_Key, mag.sound.volume.se.switch_Electronic);
    }

    /// <summary>
    /// Whole-number entry: shifts the value one decimal place left and adds the digit, so 12 then 3
    /// gives 123. Key _0 only shifts.
    /// </summary>
    private void Input_Number_Add_Int(int Id, ref double Value) {
        Value *= 10;

        if (Id == _key._number._1) {
            Value += 1;
        }
        else if (Id == _key._number._2) {
            Value += 2;
        }
        else if (Id == _key._number._3) {
            Value += 3;
        }
        else if (Id == _key._number._4) {
            Value += 4;
        }
        else if (Id == _key._number._5) {
            Value += 5;
        }
        else if (Id == _key._number._6) {
            Value += 6;
        }
        else if (Id == _key._number._7) {
            Value += 7;
        }
        else if (Id == _key._number._8) {
            Value += 8;
        }
        else if (Id == _key._number._9) {
            Value += 9;
        }
        
        else if (Id == _key._number.double_Zero) {
            // double_Zero shifts a second time only if Term_Input_Number still sees a free slot
            // after the first shift. For example, 12 becomes 1200, or just 120 when the display is
            // full.
            if (Term_Input_Number(Value)) {
                Value *= 10;
            }
        }
    }

    /// <summary>
    /// Fractional entry: zeros are only counted in float_Zero, because they do not change the
    /// double. A non-zero digit is scaled past the existing fractional digits and the counted
    /// zeros, and then the count is cleared.
    /// </summary>
    private void Input_Number_Add_Float(int Id, ref double Value) {
        if (Id == _key._number._0) {
            _operate.value.float_Zero++;
        }
        else if (Id == _key._number.double_Zero) {
            // double_Zero always counts one zero, and counts a second only if Term_Input_Number
            // sees room for it.
            _operate.value.float_Zero++;

            if (Term_Input_Number(Value)) {
                _operate.value.float_Zero++;
            }
        }
        else {
            string value_String = Value.ToString();
            value_String = value_String.Replace("-", string.Empty);
            value_String = value_String.Replace(".", string.Empty);

            double value_Abs = Value;
            if (value_Abs < 0) {
                value_Abs *= -1;
            }
            long value_Long = (long)value_Abs;
            int int_Length = value_Long.ToString().Length;
            // float_Length counts the fractional digits already in Value. For example, 3.25 gives
            // digits 325 and int_Length 1, so float_Length is 2.
            int float_Length = value_String.Length - int_Length;

            double convert_Number = 0;

            if (Id == _key._number._1) {
                convert_Number = 1;
            }
            else if (Id == _key._number._2) {
                convert_Number = 2;
            }
            else if (Id == _key._number._3) {
                convert_Number = 3;
            }
            else if (Id == _key._number._4) {
                convert_Number = 4;
            }
            else if (Id == _key._number._5) {
                convert_Number = 5;
            }
            else if (Id == _key._number._6) {
                convert_Number = 6;
            }
            else if (Id == _key._number._7) {
                convert_Number = 7;
            }
            else if (Id == _key._number._8) {
                convert_Number = 8;
            }
            else if (Id == _key._number._9) {
                convert_Number = 9;
            }

            // Divides the digit by 10 to the power 1 + float_Length + float_Zero. For 3.5 with one
            // counted zero (typed as 3.50), key 7 is divided three times to 0.007, giving 3.507.
            for (int i = 0; i < (1 + float_Length + _operate.value.float_Zero); i++) {
                convert_Number /= 10;
            }
            Value += convert_Number;
            Set(ref _operate.value.float_Zero, 0);
        }
    }
    /// <summary>
    /// True while the value's characters, with the point removed, are fewer than the display's
    /// digit slots, so one more digit fits.
    /// </summary>
    private bool Term_Input_Number(double Value) {
        string value = Value.ToString();
        value = value.Replace(".", string.Empty);

        if (value.Length < cls.display_Number_Objs.Length) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// A point is allowed only on a whole number with no point typed yet. For amount it is also
    /// allowed only before a result exists, while the second operand can always take one.
    /// </summary>
    private bool Term_Input_Dot(double Value) {
        if (Term_Value_Int(Value) && !_operate.value.is_Dot) {

            if (_operate.display.state == _operate.display._state.amount) {

                if (_operate.value.is_First) {
                    return true;
                }
            }

            else if (_operate.display.state == _operate.display._state.offset) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True when the value's string has no point, meaning the double is whole. It does not check
    /// is_Dot, so callers test that flag as well.
    /// </summary>
    private bool Term_Value_Int(double Value) {
        string value = Value.ToString();
        string value_Replace = value;
        value_Replace = value_Replace.Replace(".", string.Empty);

        if (value.Length == value_Replace.Length) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Called once per operator, each time with a different Key_Id. Only the call whose key matches
    /// Input_Id sets the state, and it skips the redraw when that operator is already pending.
    /// </summary>
    private void Input_Function(int Input_Id, int Key_Id, int State) {
        if (Input_Id == Key_Id && _operate.function.state != State) {
            Set(ref _operate.function.state, State);
            Refresh_Function();
        }
    }
}
