/*
 * Builds the handheld item table of the dressing data in two phases. Init hands out running
 * indices through Order calls for item ids, per-slot-type id ranges, trilinear depth values,
 * action and state indices and the CSV column layout, then reads the handheld table into db.db and
 * allocates one _Dressing.Types.Handhelds per item. Progress is then called repeatedly; each call
 * turns up to db._progress.per_Frame rows into the matching entries, filling slot, sprite, action
 * flags, pivot and per-state placement. It also steps the expand-menu grouping through db's
 * Expand__Check helpers, with the grouping state kept in _progress between calls.
 */
using UnityEngine;
using System.Globalization;

/// <summary>
/// Init must run before any Progress call, because Progress reads the column indices and arrays
/// that Init sets up.
/// </summary>
public class Init__Db__Dressing__Handheld : MyBehaviour {

    /* ████████
     *    Init
     ████████ */

    public Init__Database db;
    /// <summary>
    /// Used once in Init to set up the common container for the handheld type before any row is
    /// converted.
    /// </summary>
    public Init__Db__Dressing dressing;

    /* ████████
     *    DB column
     ████████ */

    private _Column _column = new _Column();

    private class _Column {

        /// <summary>
        /// Two column slots reserved at the head of each row; Column_ gives them indices so later
        /// columns are shifted past them, though the shown code reads neither.
        /// </summary>
        public int[] names = new int[2];

        /// <summary>
        /// Column whose cell, when true by db.Term_True, marks the row that opens a new slot type
        /// in the expand grouping.
        /// </summary>
        public int slot_Type;
        /// <summary>
        /// Columns read by Progress_ to decide whether a row starts, ends or only adds an icon to
        /// an expand group.
        /// </summary>
        public Expand expand = new Expand();

        public int price;
        /// <summary>
        /// The 0 here is replaced when Column_ calls Order on it, so it never decides the column
        /// read.
        /// </summary>
        public int data_Name = 0;

        public Slot slot = new Slot();
        public Sprite sprite = new Sprite();

        /// <summary>
        /// Index of the first of a run of consecutive action columns; action i is read from column
        /// action_Start + i.
        /// </summary>
        public int action_Start;

        public Pivot pivot = new Pivot();
        /// <summary>
        /// One entry per character state, sized from _Dressing._handheld.__state.number in Column_,
        /// so State_ must have run first.
        /// </summary>
        public State[] states;


        /// <summary>
        /// Column indices of the three expand cells: enable, contain and icon.
        /// </summary>
        public class Expand {
            public int enable;
            public int contain;
            public int icon;
        }
        /// <summary>
        /// Column indices for how the item is drawn in its slot: sprite name, size, angle and a
        /// two-column scale.
        /// </summary>
        public class Slot {
            public int sprite_Name;
            public int size;
            public int angle;
            public Scale scale = new Scale();

            public class Scale {
                public int x, y;
            }
        }
        /// <summary>
        /// Column indices for the held sprite; the trilinear position and depth cells may hold
        /// str_Underline to mean "leave unset".
        /// </summary>
        public class Sprite {
            public int sprite_Name;
            public int size;
            public int depth_Custom;
            public Trilinear trilinear = new Trilinear();

            public class Trilinear {
                public int depth;
                public Position position = new Position();

                public class Position {
                    public int x;
                    public int y;
                }
            }
        }
        /// <summary>
        /// Column indices for the pivot position, which is parsed with no str_Underline check.
        /// </summary>
        public class Pivot {
            public int x, y;
        }
    }
    /// <summary>
    /// Column indices of one state's x, y, angle and scale cells.
    /// </summary>
    private class State {
        public int x, y;
        public int angle, scale;
    }
    /// <summary>
    /// Expand grouping state carried across rows and across Progress calls: main_Menu, expand_Id
    /// and the current slot_Type counter.
    /// </summary>
    private Init__Db__Dressing._Progress _progress = new Init__Db__Dressing._Progress();

    /// <summary>
    /// Order of steps matters: the id count from Id_ sizes the arrays below, and Column_ uses the
    /// action and state counts from Action_ and State_, so those three must come first.
    /// </summary>
    public void Init () {
        Id_();
        Trilinear_Depth();
        Action_();
        State_();
        Column_();

        // Loads the handheld table as CSV into db.db; the column indices built by Column_ are
        // positions inside each of these rows.
        _Database.Read(ref db.db, db._path.dressing.handheld, 
            db._headline.dressing.handheld, _Database._split.csv);

        dressing.Common__Container(_Dressing._type.handheld);

        // One entry per id handed out in Id_, sized by the count stored at the end of Id_.
        _Dressing.handhelds = new _Dressing.Types.Handhelds[_Dressing._id.numbers[_Dressing._type.handheld]];

        // Every entry is created here so Progress_ can write into its fields without a null check.
        for (int i = 0; i < _Dressing.handhelds.Length; i++) {
            _Dressing.handhelds[i] = new _Dressing.Types.Handhelds();
        }

        // Passes the same count as the handhelds array length, so progress covers one row per
        // handheld entry.
        db.Progress__Start(_Dressing._id.numbers[_Dressing._type.handheld]);
    }

    /// <summary>
    /// Hands out item ids with one running counter, so the order of these calls sets each item's
    /// id. Progress_ uses one index for both the row in db.db and the entry in _Dressing.handhelds,
    /// so this order must follow the row order of the table. The Set calls mark the first and last
    /// id of each slot type (hand, nature, food, daily, weapon); an item added between a group's
    /// start and end joins that group and moves every later id.
    /// </summary>
    void Id_ () {
        // Starts at -1, and the same counter runs through every Order call in this method so ids
        // never repeat.
        int _id = -1;

        Order(ref _id, ref _Dressing._id.handheld.empty.standard);
            // Placed right after the Order call so the range start takes the value _id holds once
            // that first item of the group has been ordered.
            Set(ref _Dressing.slot_Types[_Dressing._type.handheld][(int)_Dressing.handheld_Slot_Type.hand].start, _id);
        Order(ref _id, ref _Dressing._id.handheld.empty.kiss);
        Order(ref _id, ref _Dressing._id.handheld.empty.air_Kiss);
        Order(ref _id, ref _Dressing._id.handheld.empty.hand_In_Hand);
        Order(ref _id, ref _Dressing._id.handheld.empty.clapping);
        Order(ref _id, ref _Dressing._id.handheld.empty.slap);
        Order(ref _id, ref _Dressing._id.handheld.empty.rock_Paper_Scissors);
        Order(ref _id, ref _Dressing._id.handheld.empty.fart);
            // Records _id after the group's last item, so the hand range covers standard through
            // fart inclusive.
            Set(ref _Dressing.slot_Types[_Dressing._type.handheld][(int)_Dressing.handheld_Slot_Type.hand].end, _id);

        Order(ref _id, ref _Dressing._id.handheld.flower.single.yellow);
            Set(ref _Dressing.slot_Types[_Dressing._type.handheld][(int)_Dressing.handheld_Slot_Type.nature].start, _id);
        Order(ref _id, ref _Dressing._id.handheld.flower.single.red);
        Order(ref _id, ref _Dressing._id.handheld.flower.single.green);
        Order(ref _id, ref _Dressing._id.handheld.flower.single.blue);
        Order(ref _id, ref _Dressing._id.handheld.flower.single.white);
        Order(ref _id, ref _Dressing._id.handheld.flower.step_2.yellow);
        Order(ref _id, ref _Dressing._id.handheld.flower.step_2.red);
        Order(ref _id, ref _Dressing._id.handheld.flower.step_2.green);
        Order(ref _id, ref _Dressing._id.handheld.flower.step_2.blue);
        Order(ref _id, ref _Dressing._id.handheld.flower.step_2.white);
        Order(ref _id, ref _Dressing._id.handheld.flower.step_1.yellow);
        Order(ref _id, ref _Dressing._id.handheld.flower.step_1.red);
        Order(ref _id, ref _Dressing._id.handheld.flower.step_1.green);
        Order(ref _id, ref _Dressing._id.handheld.flower.step_1.blue);
        Order(ref _id, ref _Dressing._id.handheld.flower.step_1.white);
        Order(ref _id, ref _Dressing._id.handheld.rose.red);
        Order(ref _id, ref _Dressing._id.handheld.rose.pink);
        Order(ref _id, ref _Dressing._id.handheld.rose.yellow);
        Order(ref _id, ref _Dressing._id.handheld.rose.white);
        Order(ref _id, ref _Dressing._id.handheld.torch.yellow);
        Order(ref _id, ref _Dressing._id.handheld.torch.red);
        Order(ref _id, ref _Dressing._id.handheld.torch.green);
        Order(ref _id, ref _Dressing._id.handheld.torch.blue);
        Order(ref _id, ref _Dressing._id.handheld.torch.purple);
            Set(ref _Dressing.slot_Types[_Dressing._type.handheld][(int)_Dressing.handheld_Slot_Type.nature].end, _id);

        Order(ref _id, ref _Dressing._id.handheld.cup.mug.white);
            Set(ref _Dressing.slot_Types[_Dressing._type.handheld][(int)_Dressing.handheld_Slot_Type.food].start, _id);
        Order(ref _id, ref _Dressing._id.handheld.cup.tea.white);

        Order(ref _id, ref _Dressing._id.handheld.cup.eastern);
        Order(ref _id, ref _Dressing._id.handheld.cup.glass_Long.blue_A);
        Order(ref _id, ref _Dressing._id.handheld.cup.glass_Long.white);
        Order(ref _id, ref _Dressing._id.handheld.cup.glass_Long.brown_B);
        Order(ref _id, ref _Dressing._id.handheld.cup.glass_Long.red);
        Order(ref _id, ref _Dressing._id.handheld.cup.glass_Long.orange_B);
        Order(ref _id, ref _Dressing._id.handheld.cup.glass_Long.yellow);
        Order(ref _id, ref _Dressing._id.handheld.cup.glass_Long.green_A);
        Order(ref _id, ref _Dressing._id.handheld.cup.glass_Long.purple_B);
        Order(ref _id, ref _Dressing._id.handheld.cup.beer);
        Order(ref _id, ref _Dressing._id.handheld.cup.glass_Wine.red_Dark);
        Order(ref _id, ref _Dressing._id.handheld.cup.glass_Wine.red);
        Order(ref _id, ref _Dressing._id.handheld.cup.glass_Wine.orange_B);
        Order(ref _id, ref _Dressing._id.handheld.cup.glass_Wine.yellow);
        Order(ref _id, ref _Dressing._id.handheld.cup.glass_Wine.green_A);
        Order(ref _id, ref _Dressing._id.handheld.cup.glass_Wine.purple_B);
        Order(ref _id, ref _Dressing._id.handheld.cup.glass_Juice.red);
        Order(ref _id, ref _Dressing._id.handheld.cup.glass_Juice.orange_B);
        Order(ref _id, ref _Dressing._id.handheld.cup.glass_Juice.yellow);
        Order(ref _id, ref _Dressing._id.handheld.cup.glass_Juice.green_A);
        Order(ref _id, ref _Dressing._id.handheld.cup.glass_Juice.purple_B);

        Order(ref _id, ref _Dressing._id.handheld.carton.rectangle.milk);
        Order(ref _id, ref _Dressing._id.handheld.carton.rectangle.lemon_Tea);

        Order(ref _id, ref _Dressing._id.handheld.bottle.wine.green_B_White);
        Order(ref _id, ref _Dressing._id.handheld.bottle.wine.brown_B_Brown_A);
        Order(ref _id, ref _Dressing._id.handheld.bottle.wine.red_Dark_Brown_B);
        Order(ref _id, ref _Dressing._id.handheld.bottle.wine.yellow_Black);
        Order(ref _id, ref _Dressing._id.handheld.bottle.wine.yellow_Black_White);
            Set(ref _Dressing.slot_Types[_Dressing._type.handheld][(int)_Dressing.handheld_Slot_Type.food].end, _id);

        Order(ref _id, ref _Dressing._id.handheld.tissue.white);
            Set(ref _Dressing.slot_Types[_Dressing._type.handheld][(int)_Dressing.handheld_Slot_Type.daily].start, _id);

        Order(ref _id, ref _Dressing._id.handheld.umberlla.close.red);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.close.orange_A);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.close.orange_B);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.close.yellow);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.close.green_A);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.close.green_B);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.close.greenblue);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.close.blue_A);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.close.blue_B);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.close.purple_B);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.close.pink_A);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.close.brown_A);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.close.brown_B);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.close.black);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.close.white);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.open.red);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.open.orange_A);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.open.orange_B);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.open.yellow);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.open.green_A);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.open.green_B);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.open.greenblue);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.open.blue_A);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.open.blue_B);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.open.purple_B);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.open.pink_A);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.open.brown_A);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.open.brown_B);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.open.black);
        Order(ref _id, ref _Dressing._id.handheld.umberlla.open.white);

        Order(ref _id, ref _Dressing._id.handheld.broom.hard.brown_B);
        Order(ref _id, ref _Dressing._id.handheld.broom.soft.brown_B.brown_B);
        Order(ref _id, ref _Dressing._id.handheld.broom.soft.brown_B.red);
        Order(ref _id, ref _Dressing._id.handheld.broom.soft.yellow.brown_B);
        Order(ref _id, ref _Dressing._id.handheld.broom.soft.yellow.black);
        Order(ref _id, ref _Dressing._id.handheld.broom._color.red);
        Order(ref _id, ref _Dressing._id.handheld.broom._color.orange);
        Order(ref _id, ref _Dressing._id.handheld.broom._color.yellow);
        Order(ref _id, ref _Dressing._id.handheld.broom._color.green);
        Order(ref _id, ref _Dressing._id.handheld.broom._color.blue);
        Order(ref _id, ref _Dressing._id.handheld.broom._color.purple);
        Order(ref _id, ref _Dressing._id.handheld.broom._color.pink);
        Order(ref _id, ref _Dressing._id.handheld.broom._color.black);
        Order(ref _id, ref _Dressing._id.handheld.broom._color.white);

        Order(ref _id, ref _Dressing._id.handheld.watering_Can.red);
        Order(ref _id, ref _Dressing._id.handheld.watering_Can.orange_A);
        Order(ref _id, ref _Dressing._id.handheld.watering_Can.yellow);
        Order(ref _id, ref _Dressing._id.handheld.watering_Can.green_A);
        Order(ref _id, ref _Dressing._id.handheld.watering_Can.blue_A);
        Order(ref _id, ref _Dressing._id.handheld.watering_Can.purple_B);
        Order(ref _id, ref _Dressing._id.handheld.watering_Can.pink_A);

        Order(ref _id, ref _Dressing._id.handheld.bottle_Bubble._color);
        Order(ref _id, ref _Dressing._id.handheld.bottle_Bubble.yellow);
        Order(ref _id, ref _Dressing._id.handheld.bottle_Bubble.green);
        Order(ref _id, ref _Dressing._id.handheld.bottle_Bubble.blue);
        Order(ref _id, ref _Dressing._id.handheld.bottle_Bubble.pink);
        Order(ref _id, ref _Dressing._id.handheld.bottle_Bubble.white);

        Order(ref _id, ref _Dressing._id.handheld.whistle.grey);
        Order(ref _id, ref _Dressing._id.handheld.whistle.red);
        Order(ref _id, ref _Dressing._id.handheld.whistle.orange_A);
        Order(ref _id, ref _Dressing._id.handheld.whistle.orange_B);
        Order(ref _id, ref _Dressing._id.handheld.whistle.yellow);
        Order(ref _id, ref _Dressing._id.handheld.whistle.green_A);
        Order(ref _id, ref _Dressing._id.handheld.whistle.green_B);
        Order(ref _id, ref _Dressing._id.handheld.whistle.blue_A);
        Order(ref _id, ref _Dressing._id.handheld.whistle.blue_B);
        Order(ref _id, ref _Dressing._id.handheld.whistle.purple);
        Order(ref _id, ref _Dressing._id.handheld.whistle.pink);
        Order(ref _id, ref _Dressing._id.handheld.whistle.black);

        Order(ref _id, ref _Dressing._id.handheld.trumpet.golden);
        Order(ref _id, ref _Dressing._id.handheld.trumpet.silver);
        Order(ref _id, ref _Dressing._id.handheld.trumpet.green_Light);
        Order(ref _id, ref _Dressing._id.handheld.trumpet.blue_Light);
        Order(ref _id, ref _Dressing._id.handheld.trumpet.red);
        Order(ref _id, ref _Dressing._id.handheld.trumpet.orange_B);
        Order(ref _id, ref _Dressing._id.handheld.trumpet.green_A);
        Order(ref _id, ref _Dressing._id.handheld.trumpet.blue_A);
        Order(ref _id, ref _Dressing._id.handheld.trumpet.purple_B);
        Order(ref _id, ref _Dressing._id.handheld.trumpet.pink_A);
        Order(ref _id, ref _Dressing._id.handheld.trumpet.black);
        Order(ref _id, ref _Dressing._id.handheld.trumpet.yellow__White);
        Order(ref _id, ref _Dressing._id.handheld.trumpet.yellow__Orange_B);
        Order(ref _id, ref _Dressing._id.handheld.trumpet.yellow__Green_Light);
        Order(ref _id, ref _Dressing._id.handheld.trumpet.blue_Light__Blue_A);
        Order(ref _id, ref _Dressing._id.handheld.trumpet.pink_A__Red);
        Order(ref _id, ref _Dressing._id.handheld.trumpet.black__Red);
            Set(ref _Dressing.slot_Types[_Dressing._type.handheld][(int)_Dressing.handheld_Slot_Type.daily].end, _id);

        Order(ref _id, ref _Dressing._id.handheld.light_Saber.red);
            Set(ref _Dressing.slot_Types[_Dressing._type.handheld][(int)_Dressing.handheld_Slot_Type.weapon].start, _id);
        Order(ref _id, ref _Dressing._id.handheld.light_Saber.yellow);
        Order(ref _id, ref _Dressing._id.handheld.light_Saber.green);
        Order(ref _id, ref _Dressing._id.handheld.light_Saber.blue);
        Order(ref _id, ref _Dressing._id.handheld.light_Saber.purple);
        Order(ref _id, ref _Dressing._id.handheld.light_Saber.pink);
        Order(ref _id, ref _Dressing._id.handheld.light_Saber.white);
        Order(ref _id, ref _Dressing._id.handheld.laser_Gun.red);
        Order(ref _id, ref _Dressing._id.handheld.laser_Gun.yellow);
        Order(ref _id, ref _Dressing._id.handheld.laser_Gun.green);
        Order(ref _id, ref _Dressing._id.handheld.laser_Gun.blue);
        Order(ref _id, ref _Dressing._id.handheld.laser_Gun.purple);
        Order(ref _id, ref _Dressing._id.handheld.laser_Gun.pink);
        Order(ref _id, ref _Dressing._id.handheld.laser_Gun.white);
            Set(ref _Dressing.slot_Types[_Dressing._type.handheld][(int)_Dressing.handheld_Slot_Type.weapon].end, _id);

        // The counter after the last item becomes the handheld count that Init uses for the array
        // length and for Progress__Start.
        Order(ref _id, ref _Dressing._id.numbers[_Dressing._type.handheld]);


        // start and end are inclusive, hence the + 1; a range with start 0 and end 7 gives number
        // 8.
        for (int i = 0; i < _Dressing.slot_Types[_Dressing._type.handheld].Length; i++) {
            _Dressing.slot_Types[_Dressing._type.handheld][i].number =
                _Dressing.slot_Types[_Dressing._type.handheld][i].end -
                _Dressing.slot_Types[_Dressing._type.handheld][i].start + 1;
        }
    }

    /// <summary>
    /// Gives back and front their values; Progress_ stores one of these when a row's depth cell
    /// reads "Back" or "Front".
    /// </summary>
    void Trilinear_Depth() {
        int _id = -1;

        Order(ref _id, ref _Dressing._handheld.trilinear.depth.back);
        Order(ref _id, ref _Dressing._handheld.trilinear.depth.front);
    }

    /// <summary>
    /// Gives each action its index into the per-item actions array and into the block of action
    /// columns starting at _column.action_Start. Adding an action here also shifts the columns of
    /// pivot and states in Column_.
    /// </summary>
    void Action_ () {
        int _id = -1;

        Order(ref _id, ref _Dressing._handheld._action.kiss);
        Order(ref _id, ref _Dressing._handheld._action.air_Kiss);
        Order(ref _id, ref _Dressing._handheld._action.hand_In_Hand);
        Order(ref _id, ref _Dressing._handheld._action.clapping);
        Order(ref _id, ref _Dressing._handheld._action.slap);
        Order(ref _id, ref _Dressing._handheld._action.rock_Paper_Scissors);
        Order(ref _id, ref _Dressing._handheld._action.fart);
        Order(ref _id, ref _Dressing._handheld._action.give.stand);
        Order(ref _id, ref _Dressing._handheld._action.give.squat);
        Order(ref _id, ref _Dressing._handheld._action.smell_Flower);
        Order(ref _id, ref _Dressing._handheld._action.drink);
        Order(ref _id, ref _Dressing._handheld._action.tissue);
        Order(ref _id, ref _Dressing._handheld._action.umberlla.close);
        Order(ref _id, ref _Dressing._handheld._action.umberlla.open);
        Order(ref _id, ref _Dressing._handheld._action.broom);
        Order(ref _id, ref _Dressing._handheld._action.watering);
        Order(ref _id, ref _Dressing._handheld._action.blow_Bubble);
        Order(ref _id, ref _Dressing._handheld._action.whistle);
        Order(ref _id, ref _Dressing._handheld._action.slash);
        Order(ref _id, ref _Dressing._handheld._action.gun_Shoot);
        Order(ref _id, ref _Dressing._handheld._action.trumpet);
        Order(ref _id, ref _Dressing._handheld._action.pick_Down);
        Order(ref _id, ref _Dressing._handheld._action.pick_Down_On_Border);

        // Ordered last so the count lands after all actions; it sizes each actions array and the
        // column skip in Column_.
        Order(ref _id, ref _Dressing._handheld._action.number);
    }
    /// <summary>
    /// Gives each state its index into the per-item states array and into _column.states; inserting
    /// one here shifts the four state columns of every later state.
    /// </summary>
    void State_() {
        int _id = -1;

        Order(ref _id, ref _Dressing._handheld.__state.idle);
        Order(ref _id, ref _Dressing._handheld.__state.stun._1);
        Order(ref _id, ref _Dressing._handheld.__state.stun._2);
        Order(ref _id, ref _Dressing._handheld.__state.pick);
        Order(ref _id, ref _Dressing._handheld.__state.squat);
        Order(ref _id, ref _Dressing._handheld.__state.tumble);
        Order(ref _id, ref _Dressing._handheld.__state.down);
        Order(ref _id, ref _Dressing._handheld.__state.run._1);
        Order(ref _id, ref _Dressing._handheld.__state.run._2);
        Order(ref _id, ref _Dressing._handheld.__state.run._3);
        Order(ref _id, ref _Dressing._handheld.__state.run._4);
        Order(ref _id, ref _Dressing._handheld.__state.run._5);
        Order(ref _id, ref _Dressing._handheld.__state.run._8);
        Order(ref _id, ref _Dressing._handheld.__state.dash);
        Order(ref _id, ref _Dressing._handheld.__state.brake);
        Order(ref _id, ref _Dressing._handheld.__state.slide);
        Order(ref _id, ref _Dressing._handheld.__state.walk.back);
        Order(ref _id, ref _Dressing._handheld.__state.walk.front);
        Order(ref _id, ref _Dressing._handheld.__state.jump);
        Order(ref _id, ref _Dressing._handheld.__state.fly);
        Order(ref _id, ref _Dressing._handheld.__state.press_Down.ready);
        Order(ref _id, ref _Dressing._handheld.__state.press_Down.down);
        Order(ref _id, ref _Dressing._handheld.__state.action.large);
        Order(ref _id, ref _Dressing._handheld.__state.action.small);
        Order(ref _id, ref _Dressing._handheld.__state.stand);
        Order(ref _id, ref _Dressing._handheld.__state.slant);
        Order(ref _id, ref _Dressing._handheld.__state.sit.side.standard);
        Order(ref _id, ref _Dressing._handheld.__state.sit.side.jump);
        Order(ref _id, ref _Dressing._handheld.__state.sit.front.standard);
        Order(ref _id, ref _Dressing._handheld.__state.sit.front.kiss);
        Order(ref _id, ref _Dressing._handheld.__state.kneel);
        Order(ref _id, ref _Dressing._handheld.__state.defecate.side.action);
        Order(ref _id, ref _Dressing._handheld.__state.defecate.front.action);
        Order(ref _id, ref _Dressing._handheld.__state.defecate.front.end);
        Order(ref _id, ref _Dressing._handheld.__state.tourist_Train);
        Order(ref _id, ref _Dressing._handheld.__state.give.squat_Kneel_Ready);
        Order(ref _id, ref _Dressing._handheld.__state.smell_Flower.side);
        Order(ref _id, ref _Dressing._handheld.__state.smell_Flower.front);
        Order(ref _id, ref _Dressing._handheld.__state.drink.ready);
        Order(ref _id, ref _Dressing._handheld.__state.drink.action);
        Order(ref _id, ref _Dressing._handheld.__state.tissue.sneeze.standard.ready);
        Order(ref _id, ref _Dressing._handheld.__state.tissue.sneeze.standard.action);
        Order(ref _id, ref _Dressing._handheld.__state.tissue.sneeze.sit_Front.action);
        Order(ref _id, ref _Dressing._handheld.__state.tissue.defecate.side);
        Order(ref _id, ref _Dressing._handheld.__state.tissue.defecate.front);
        Order(ref _id, ref _Dressing._handheld.__state.umberlla.up);
        Order(ref _id, ref _Dressing._handheld.__state.umberlla.air_Float);
        Order(ref _id, ref _Dressing._handheld.__state.broom.sweep);
        Order(ref _id, ref _Dressing._handheld.__state.broom.fly._float);
        Order(ref _id, ref _Dressing._handheld.__state.broom.fly.move);
        Order(ref _id, ref _Dressing._handheld.__state.broom.fly.turn);
        Order(ref _id, ref _Dressing._handheld.__state.watering);
        Order(ref _id, ref _Dressing._handheld.__state.blow_Bubble.side_Ready);
        Order(ref _id, ref _Dressing._handheld.__state.whistle.standard.ready);
        Order(ref _id, ref _Dressing._handheld.__state.whistle.standard.action);
        Order(ref _id, ref _Dressing._handheld.__state.whistle.side);
        Order(ref _id, ref _Dressing._handheld.__state.whistle.front);
        Order(ref _id, ref _Dressing._handheld.__state.trumpet);
        Order(ref _id, ref _Dressing._handheld.__state.slash.down.ready);
        Order(ref _id, ref _Dressing._handheld.__state.slash.down.action);
        Order(ref _id, ref _Dressing._handheld.__state.slash.up.ready);
        Order(ref _id, ref _Dressing._handheld.__state.slash.up.action);
        Order(ref _id, ref _Dressing._handheld.__state.slash.brake);
        Order(ref _id, ref _Dressing._handheld.__state.slash.sit_Front_Ready);
        Order(ref _id, ref _Dressing._handheld.__state.gun_Shoot);

        // The count after the last state sizes _column.states and each item's states array.
        Order(ref _id, ref _Dressing._handheld.__state.number);
    }

    /// <summary>
    /// Lays out the column index of every field in the order the table's columns appear; the call
    /// order, not the field declaration order, decides it.
    /// </summary>
    void Column_ () {
        int _id = -1;

        // Orders takes the two name columns before slot_Type, so the counter continues past both.
        Orders(ref _id, ref _column.names);

        Order(ref _id, ref _column.slot_Type);
        Order(ref _id, ref _column.expand.enable);
        Order(ref _id, ref _column.expand.contain);
        Order(ref _id, ref _column.expand.icon);
        Order(ref _id, ref _column.price);
        Order(ref _id, ref _column.data_Name);

        Order(ref _id, ref _column.slot.sprite_Name);
        Order(ref _id, ref _column.slot.size);
        Order(ref _id, ref _column.slot.angle);
        Order(ref _id, ref _column.slot.scale.x);
        Order(ref _id, ref _column.slot.scale.y);

        Order(ref _id, ref _column.sprite.sprite_Name);
        Order(ref _id, ref _column.sprite.size);
        Order(ref _id, ref _column.sprite.depth_Custom);
        // Position x and y come before depth in the table even though depth is declared first in
        // the class.
        Order(ref _id, ref _column.sprite.trilinear.position.x);
        Order(ref _id, ref _column.sprite.trilinear.position.y);
        Order(ref _id, ref _column.sprite.trilinear.depth);

        // Only the first action column gets its own Order; the remaining action columns are
        // reached by offset in Progress__Action.
        Order(ref _id, ref _column.action_Start);
        // Moves the counter by number - 1 so it sits on the last action column (action_Start +
        // number - 1), letting the next Order continue right after the block.
        _id += _Dressing._handheld._action.number - 1;

        // The pivot columns follow straight after the action block, so a change in the action
        // count moves them.
        Order(ref _id, ref _column.pivot.x);
        Order(ref _id, ref _column.pivot.y);

        // Each state takes four consecutive columns in x, y, angle, scale order, state after
        // state, after the pivot columns.
        _column.states = new State[_Dressing._handheld.__state.number];
        for (int i = 0; i < _column.states.Length; i++) {
            _column.states[i] = new State();

            Order(ref _id, ref _column.states[i].x);
            Order(ref _id, ref _column.states[i].y);
            Order(ref _id, ref _column.states[i].angle);
            Order(ref _id, ref _column.states[i].scale);
        }
    }



    /* ████████
     *    Progress
     ████████ */

    public void Progress() {
        // Reads the shared position once; the loop bounds are fixed from it and this method does
        // not change db.progress itself.
        int progress = db.progress;

        // Converts rows progress to progress + per_Frame - 1; with progress 40 and per_Frame 10
        // that is rows 40 through 49.
        for (int i = progress + db._progress.per_Frame, j = progress; j < i; j++) {
            Progress_(j);

            // Stops early when db reports the end of the table, so the last call of a run can
            // convert fewer than per_Frame rows.
            if (db.Progress__Check_Length()) {
                return;
            }
        }
    }

    /// <summary>
    /// Converts row Id of db.db into _Dressing.handhelds[Id] and _Dressing._commons for the
    /// handheld type, which must exist for Id before this runs.
    /// </summary>
    private void Progress_(int Id) {

        /*
         * 0. expand
         */

        /* 0-1. intro slot_Type */
        if (db.Term_True(db.db[Id][_column.slot_Type])) {
            // A row that opens a new slot type first closes any expand group still running.
            Progress__Check__Expand__End(Id);
            // Increments before any Start call in this row, so a group opened here is started
            // under the new slot type index.
            _progress.slot_Type++;
        }
        /* 0-2. intro expand */
        if (_progress.main_Menu) {
            // While main_Menu is set, the row is passed to the start check, which can change
            // main_Menu and expand_Id.
            Progress__Check__Expand__Start(Id);
        }
        /* ① expand true & Last Id */
        else if (db.Term_True(db.db[Id][_column.expand.enable]) || !db.Term_True(db.db[Id][_column.expand.contain])) {
            // A row with enable true, or with contain not true, closes the current group and then
            // starts from this row.
            Progress__Check__Expand__End(Id);
            Progress__Check__Expand__Start(Id);
        }
        /* ② expand false */
        else {
            // Otherwise the row belongs to the open group and only its icon cell is checked.
            Progress__Check__Expand__Icon(Id);
        }
        // Runs for every row after the branch above, with expand_Id as left by the Start call, if
        // one was made.
        db.Expand__Check__Last(ref _progress.main_Menu, Id, _Dressing._type.handheld, _progress.expand_Id);


        // x and y are reused for the trilinear position, the pivot and each state.
        float x = 0, y = 0;

        /*
         * 1. Common
         */

        Set(ref _Dressing._commons[_Dressing._type.handheld][Id].data_Name, db.db[Id][_column.data_Name]);
        // Price_Set gets the raw price cell and writes the result into the common entry of this
        // item.
        db.Price_Set(db.db[Id][_column.price], ref _Dressing._commons[_Dressing._type.handheld][Id].price);


        /*
         * 2. slot
         */

        Set(ref _Dressing.handhelds[Id].slot.sprite_Name, db.db[Id][_column.slot.sprite_Name]);
        // int.TryParse sets size to 0 when the cell is not a whole number.
        int.TryParse(db.db[Id][_column.slot.size], out _Dressing.handhelds[Id].slot.size);
        // Parsed with the invariant culture, so "1.5" reads with a dot on any device locale and
        // "1,000" is accepted as a thousands group; a failed parse stores 0.
        float.TryParse(db.db[Id][_column.slot.angle], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.handhelds[Id].slot.angle);
        // Receives the row and both column indices and reads the two scale cells itself.
        db.Vector2_Set(ref _Dressing.handhelds[Id].slot.scale, Id, _column.slot.scale.x, _column.slot.scale.y);


        /*
         * sprite
         */

        Set(ref _Dressing.handhelds[Id].sprite.sprite_Name, db.db[Id][_column.sprite.sprite_Name]);
        int.TryParse(db.db[Id][_column.sprite.size], out _Dressing.handhelds[Id].sprite.size);
        // The depth_Custom cell is turned into a bool by db.Bool_Set.
        db.Bool_Set(ref _Dressing.handhelds[Id].sprite.depth_Custom, db.db[Id][_column.sprite.depth_Custom]);

        // Both cells must differ from str_Underline; if either one holds it, the position is left
        // as the new Handhelds entry set it.
        if (db.db[Id][_column.sprite.trilinear.position.x] != str_Underline && db.db[Id][_column.sprite.trilinear.position.y] != str_Underline) {
            x = String__To__Float(db.db[Id][_column.sprite.trilinear.position.x]);
            y = String__To__Float(db.db[Id][_column.sprite.trilinear.position.y]);

            Set(ref _Dressing.handhelds[Id].sprite.trilinear.position, new Vector2(x, y));
        }

        // Only the exact, case-sensitive texts "Back" and "Front" set a depth; str_Underline or
        // any other text leaves depth unchanged.
        if (db.db[Id][_column.sprite.trilinear.depth] != str_Underline) {
            if (db.db[Id][_column.sprite.trilinear.depth] == "Back") {
                Set(ref _Dressing.handhelds[Id].sprite.trilinear.depth, _Dressing._handheld.trilinear.depth.back);
            }
            else if (db.db[Id][_column.sprite.trilinear.depth] == "Front") {
                Set(ref _Dressing.handhelds[Id].sprite.trilinear.depth, _Dressing._handheld.trilinear.depth.front);
            }
        }

        /*
         * action
         */

        _Dressing.handhelds[Id].actions = new bool[_Dressing._handheld._action.number];

        // One flag per action; flag i comes from column action_Start + i.
        for (int i = 0; i < _Dressing._handheld._action.number; i++) {
            Progress__Action(Id, i);
        }

        /*
         * pivot
         */

        x = String__To__Float(db.db[Id][_column.pivot.x]);
        // Unlike the trilinear position, the pivot has no str_Underline check and is always
        // converted with String__To__Float.
        y = String__To__Float(db.db[Id][_column.pivot.y]);

        Set(ref _Dressing.handhelds[Id].pivot.position, new Vector2(x, y));


        /*
         * state
         */

        _Dressing.handhelds[Id].states = new _Dressing.Types.Handhelds.States[_Dressing._handheld.__state.number];

        // Each state gets a fresh entry, and its cells come from the four column indices in
        // _column.states[i].
        for (int i = 0; i < _Dressing.handhelds[Id].states.Length; i++) {
            _Dressing.handhelds[Id].states[i] = new _Dressing.Types.Handhelds.States();

            // Both coordinates go through String__To__Float, and the pair is stored as one Vector2
            // position.
            x = String__To__Float(db.db[Id][_column.states[i].x]);
            y = String__To__Float(db.db[Id][_column.states[i].y]);

            Set(ref _Dressing.handhelds[Id].states[i].position, new Vector2(x, y));
            // Angle and scale use the same invariant-culture parse as the slot angle; a cell that
            // fails to parse stores 0.
            float.TryParse(db.db[Id][_column.states[i].angle], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.handhelds[Id].states[i].angle);
            float.TryParse(db.db[Id][_column.states[i].scale], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.handhelds[Id].states[i].scale);
        }
    }

    /// <summary>
    /// Reads the action flag from the column at offset Action_Id past action_Start, matching the
    /// block skipped in Column_.
    /// </summary>
    void Progress__Action(int Id, int Action_Id) {
        // Action_Id runs from 0 to _action.number - 1, so the columns read span action_Start
        // through action_Start + number - 1.
        db.Bool_Set(ref _Dressing.handhelds[Id].actions[Action_Id], db.db[Id][_column.action_Start + Action_Id]);
    }

    /// <summary>
    /// Gives db the enable column and the current slot type; main_Menu and expand_Id go by ref, so
    /// this call can change both.
    /// </summary>
    private void Progress__Check__Expand__Start (int Id) {
        db.Expand__Check__Start(_Dressing._type.handheld, Id, _column.expand.enable, ref _progress.main_Menu, ref _progress.expand_Id, _progress.slot_Type);
    }
    /// <summary>
    /// Passes main_Menu by ref, so ending a group can change it, while expand_Id is only read.
    /// </summary>
    private void Progress__Check__Expand__End(int Id) {
        db.Expand__Check__End(ref _progress.main_Menu, Id, _Dressing._type.handheld, _progress.expand_Id);
    }
    /// <summary>
    /// Gives db the open group's expand_Id with the contain and icon columns, so row Id can be
    /// handled as part of that group.
    /// </summary>
    private void Progress__Check__Expand__Icon (int Id) {
        db.Expand__Check__Icon(_Dressing._type.handheld, _progress.expand_Id, Id, _column.expand.contain, _column.expand.icon);
    }
}
