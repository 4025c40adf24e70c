/*
 * Builds the body-clothing catalogue: it reads the body CSV table through Init__Database and turns
 * each row into a _Dressing.bodys entry plus a shared name-and-price record in _Dressing._commons.
 * Init has to run first. Id_ passes one running counter through Order to give every outfit field
 * in _Dressing._id its value, and records the common, male and female slot ranges and the entry
 * count. Arm_Depth and Column_ do the same for the arm depth selectors and the column indices, and
 * then the table is read and the output arrays are allocated. Progress is then called repeatedly
 * and converts a batch of rows per call through Progress_. Progress_ maps text cells to sprite
 * ids, colours and flags and drives the expand bookkeeping kept in _progress. The private nested
 * classes hold only column indices, shaped like the output records they feed.
 */
using UnityEngine;

public class Init__Db__Dressing__Body : MyBehaviour
{
    /// <summary>
    /// Owns the parsed table db.db and every helper used below: Read target, Term_True, Enable_Set,
    /// Enable_Color_Set, Bool_Set, Color_Set, Price_Set, the Expand__Check__ calls and the progress
    /// cursor. It has to be assigned before Init runs, because Init dereferences it with no check.
    /// </summary>
    public Init__Database db;
    /// <summary>
    /// Used once, in Init, to call Common__Container for the body type before any row is converted.
    /// </summary>
    public Init__Db__Dressing dressing;

    /// <summary>
    /// Maps every logical field of a body row to a column index into a db.db row. It is filled only
    /// by Column_, so every lookup in Progress_ is wrong or fails until Column_ has run.
    /// </summary>
    private _Column _column = new _Column();
        /// <summary>
        /// Holds column positions, never cell values: each int is used as db.db[Id][index]. The
        /// nesting groups indices the same way the output record in _Dressing.bodys is grouped, so
        /// a field here pairs with the same path there.
        /// </summary>
        private class _Column
        {
            /// <summary>
            /// slot_Type marks rows that begin a new slot type. price is handed to Price_Set, and
            /// data_Name is copied into the common record as read.
            /// </summary>
            public int slot_Type; public int price; public int data_Name;

            /// <summary>
            /// Name columns are not read by Progress_. They still take the first positions, because
            /// Column_ numbers them before any other column.
            /// </summary>
            public Name name = new Name();
                public class Name
                {
                    /// <summary>
                    /// The lengths 4 and 5 come from these initialisers, and Column_ passes both
                    /// arrays to Orders before slot_Type. Changing either length changes how the
                    /// name columns are numbered and may shift every column after them.
                    /// </summary>
                    public int[] types = new int[4];
                    public int[] _colors = new int[5];
                }

            /// <summary>
            /// Columns that drive the expand logic in Progress_.
            /// </summary>
            public Expand expand = new Expand();
                public class Expand
                {
                    /// <summary>
                    /// enable and contain are tested with Term_True to choose between opening a
                    /// group and adding an icon. contain and icon are also passed to
                    /// Expand__Check__Icon for db to read.
                    /// </summary>
                    public int enable; public int contain; public int icon;
                }

            public Neck neck = new Neck();
                public class Neck
                {
                    /// <summary>
                    /// The neck colour pair. Whether a colour is set also chooses between the skin
                    /// and the white neck sprite in Progress_.
                    /// </summary>
                    public Color_ color_ = new Color_();
                }

            public Body body = new Body();
                public class Body
                {
                    /// <summary>
                    /// Column whose text names the idle pose. It is matched in Progress_ against
                    /// six fixed strings.
                    /// </summary>
                    public int idle;
                    /// <summary>
                    /// uppers and lowers stay null until Column_ allocates them with
                    /// _Dressing._body.sprite.number.upper and .lower elements. Progress_ sizes the
                    /// output arrays with the same counts, so one index i is valid in both.
                    /// </summary>
                    public _Body[] uppers;
                    public _Body[] lowers;
                    
                    /// <summary>
                    /// A single back layer with its own sprite and colour columns, numbered after
                    /// all the lower layers.
                    /// </summary>
                    public _Body back = new _Body();
                }
                
            /// <summary>
            /// Both sides use the same column shape. Column_ numbers the whole right arm and hand
            /// before any left column, so the two sides occupy separate, consecutive blocks.
            /// </summary>
            public _Arm arm_Right = new _Arm();
            public _Hand hand_Right = new _Hand();

            public _Arm arm_Left = new _Arm();
            public _Hand hand_Left = new _Hand();

            public Leg leg = new Leg();
                public class Leg
                {
                    /// <summary>
                    /// One sprite column is shared by both legs, while each leg part has its own
                    /// colour columns.
                    /// </summary>
                    public int sprite;

                    public _Leg right = new _Leg();
                    public _Leg left = new _Leg();
                }

            /// <summary>
            /// Column of the foot flag, read with Bool_Set as the last step of Progress_.
            /// </summary>
            public int foot;
        }

    /// <summary>
    /// Column indices for one body layer: the cell that names its sprite and its colour flag and
    /// value cells.
    /// </summary>
    private class _Body
    {
        /// <summary>
        /// Read twice per layer: once by Enable_Set to decide whether the layer exists, and again
        /// for the name-to-id mapping.
        /// </summary>
        public int sprite;

        /// <summary>
        /// Read only when the layer is enabled.
        /// </summary>
        public Color_ color_ = new Color_();
    }

    /// <summary>
    /// Column indices for one arm side.
    /// </summary>
    private class _Arm
    {
        /// <summary>
        /// uppers and lowers are indexed by depth and sized by _Image._depth.number in Column_.
        /// sleeve is a single layer numbered after both depth arrays.
        /// </summary>
        public _Arm_[] uppers; public _Arm_[] lowers; public _Arm_ sleeve = new _Arm_();
    }

    private class _Hand
    {
        /// <summary>
        /// Column whose text (Standard, Cover or Kimono) picks the hand sprite in Progress__Arm.
        /// </summary>
        public int sprite;

        /// <summary>
        /// The skin pair is passed to the Hand_Back parameters of Progress__Arm.
        /// </summary>
        public Skin skin = new Skin();
            public class Skin
            {
                public Color_ color_ = new Color_();
            }
        /// <summary>
        /// The clothe pair is passed to the Hand_Front parameters of Progress__Arm.
        /// </summary>
        public Clothe clothe = new Clothe();
            public class Clothe
            {
                public Color_ color_ = new Color_();
            }
    }

    /// <summary>
    /// Colour columns for one leg. Unlike body and arm layers, these are read with no enable gate.
    /// </summary>
    private class _Leg
    {
        public Upper upper = new Upper();
            public class Upper
            {
                public Color_ color_ = new Color_();
            }

        public Lower lower = new Lower();
            public class Lower
            {
                public Color_ color_ = new Color_();
            }
    }

    /// <summary>
    /// Column indices for one arm layer at one depth, or for a sleeve.
    /// </summary>
    private class _Arm_
    {
        /// <summary>
        /// This flag column gates the layer: Progress__Arm_ reads the colour pair only when
        /// Enable_Set turns it on.
        /// </summary>
        public int enable;

        public Color_ color_ = new Color_();
    }

    /// <summary>
    /// Not a column group. front and back are numbered by Arm_Depth and pick which element of a
    /// column depth array feeds the front and back outputs.
    /// </summary>
    private class _Arm_Depth
    {
        /// <summary>
        /// Both values index arrays of length _Image._depth.number, so each has to fall inside that
        /// range.
        /// </summary>
        public int front; public int back;
    }

    /// <summary>
    /// A column pair for a colour. Most callers pass enable and value together to Enable_Color_Set,
    /// while the leg colours read them separately with Bool_Set and Color_Set.
    /// </summary>
    private class Color_
    {
        public int enable; public int value;
    }

    /// <summary>
    /// Filled by Arm_Depth from its own counter, independent of the column counter in Column_.
    /// </summary>
    private _Arm_Depth _arm_Depth = new _Arm_Depth();
    /// <summary>
    /// Running state shared by all rows: the slot type counter, the main_Menu flag and the current
    /// expand_Id. It carries over between Progress calls, so its meaning depends on rows arriving
    /// in table order, as the Progress loop delivers them.
    /// </summary>
    private Init__Db__Dressing._Progress _progress = new Init__Db__Dressing._Progress();

    /// <summary>
    /// The call order matters. Id_ writes _Dressing._id.numbers for the body type, which sizes
    /// bodys below and gives the Progress__Start count. Column_ reads the sprite and depth counts
    /// to size its arrays. Arm_Depth and Column_ must finish before any Progress_ call, because
    /// every column lookup reads their results.
    /// </summary>
    public void Init()
    {
        // The three counters are independent: each method starts its own local counter, so the
        // outfit ids, depth selectors and column indices never affect one another.
        Id_(); Arm_Depth(); Column_();

        // Reads the body table into db.db as CSV, using the body path and headline held by db.
        // Rows are later addressed as db.db[Id][column] with the same Id that indexes bodys and
        // _commons, so row position and entry id coincide.
        _Database.Read(ref db.db, db._path.dressing.body, db._headline.dressing.body, _Database._split.csv);

        // Must come before any row is converted, because Progress_ writes
        // _Dressing._commons[body][Id] for data_Name and price.
        dressing.Common__Container(_Dressing._type.body);

        // One empty Bodys per entry. Progress_ fills bodys[Id] in place, so the table may not hold
        // more rows than numbers[body].
        _Dressing.bodys = new _Dressing.Types.Bodys[_Dressing._id.numbers[(int)_Dressing._type.body]];
        // Every element is created here because Progress_ writes straight into bodys[Id] fields
        // and never checks for null.
        for (int i = 0; i < _Dressing.bodys.Length; i++)
        {
            _Dressing.bodys[i] = new _Dressing.Types.Bodys();
        }

        // Starts the batch cursor over numbers[body] entries. From here on, repeated Progress
        // calls walk the rows.
        db.Progress__Start(_Dressing._id.numbers[(int)_Dressing._type.body]);
    }

    /// <summary>
    /// Gives each body outfit field in _Dressing._id its value by passing one shared counter,
    /// together with that field, to Order. The sequence of these calls is therefore the catalogue
    /// order. The calls form a common run, a male run and a female run. Each run's start is
    /// recorded just after its first Order and its end just after its last, from the counter's
    /// state at that moment. The runs hold 72, 111 and 154 calls, followed by one more Order into
    /// numbers[body].
    /// </summary>
    private void Id_()
    {
        // Local to Id_, so outfit ids are numbered independently of the column and depth counters.
        int _id = -1;

        Order(ref _id, ref _Dressing._id.body.common.worker.cape_Overalls.orange);

        // Recorded after the first common Order, so start reflects the counter once orange cape
        // overalls has been ordered. Moving this Set above that call would change the recorded
        // start.
        Set(ref _Dressing.slot_Types[(int)_Dressing._type.body][(int)_Dressing.body_Slot_Type.common].start, _id);

        // The rest of the common run: worker, researcher, police, fireman, chef, motorcycle,
        // period, primeval, future, nude and skeleton outfits. A new common outfit has to be
        // inserted before the end Set further down to fall inside the common range.
        Order(ref _id, ref _Dressing._id.body.common.worker.cape_Overalls.red);
        Order(ref _id, ref _Dressing._id.body.common.worker.cape_Overalls.blue);
        Order(ref _id, ref _Dressing._id.body.common.worker.cape_Overalls.green);
        Order(ref _id, ref _Dressing._id.body.common.worker.cape_Overalls.brown);
        Order(ref _id, ref _Dressing._id.body.common.worker.cape_Overalls.pink);
        Order(ref _id, ref _Dressing._id.body.common.worker.overalls.orange);
        Order(ref _id, ref _Dressing._id.body.common.worker.overalls.red);
        Order(ref _id, ref _Dressing._id.body.common.worker.overalls.blue);
        Order(ref _id, ref _Dressing._id.body.common.worker.overalls.green);
        Order(ref _id, ref _Dressing._id.body.common.worker.overalls.brown);
        Order(ref _id, ref _Dressing._id.body.common.worker.overalls.pink);
        Order(ref _id, ref _Dressing._id.body.common.worker.overalls__Shirt_Long.blue_B__Red);
        Order(ref _id, ref _Dressing._id.body.common.worker.overalls__Shirt_Long.blue_B__Green_B);
        Order(ref _id, ref _Dressing._id.body.common.worker.overalls__Shirt_Long.white__Red);
        Order(ref _id, ref _Dressing._id.body.common.worker.overalls__Shirt_Long.red__Orange_B);

        // Researcher gowns follow the worker outfits directly on the same counter, so inserting or
        // removing any entry above shifts every value from here on.
        Order(ref _id, ref _Dressing._id.body.common.researcher.gown_Short.white__Blue_A__Blue_B);
        Order(ref _id, ref _Dressing._id.body.common.researcher.gown_Short.white__Pink__Blue_B);
        Order(ref _id, ref _Dressing._id.body.common.researcher.gown_Short.white__Brown_B__Brown_B);
        Order(ref _id, ref _Dressing._id.body.common.researcher.gown_Middle.white__Red__Black);
        Order(ref _id, ref _Dressing._id.body.common.researcher.gown_Middle.white__Green_A__Black);
        Order(ref _id, ref _Dressing._id.body.common.researcher.gown_Middle.white__Blue_A__Black);
        Order(ref _id, ref _Dressing._id.body.common.researcher.gown_Middle.white__Pink__Black);
        Order(ref _id, ref _Dressing._id.body.common.researcher.gown_Middle.white__Brown_A__Black);

        // Police entries are split into man and woman fields, yet both belong to the common run,
        // not to the male or female runs.
        Order(ref _id, ref _Dressing._id.body.common.police.man.blue_B__Blue_B__Blue_B__Grey__Blue_B);
        Order(ref _id, ref _Dressing._id.body.common.police.man.green_A__Green_A__Green_A__Grey__Green_B);
        Order(ref _id, ref _Dressing._id.body.common.police.man.black__Grey__Grey__Grey__Black);
        Order(ref _id, ref _Dressing._id.body.common.police.woman.blue_B__Blue_B__Blue_B__Grey__Blue_B);
        Order(ref _id, ref _Dressing._id.body.common.police.woman.black__Grey__Grey__Grey__Black);
        Order(ref _id, ref _Dressing._id.body.common.police.woman.pink_B__Pink_B__Pink_B__Grey__Pink_B);

        Order(ref _id, ref _Dressing._id.body.common.fireman.red__Black__Black);
        Order(ref _id, ref _Dressing._id.body.common.fireman.orange_A__Black__Red);
        Order(ref _id, ref _Dressing._id.body.common.fireman.orange_B__Black__Red);
        Order(ref _id, ref _Dressing._id.body.common.fireman.blue_B__Black__Red);
        Order(ref _id, ref _Dressing._id.body.common.fireman.brown_B__Black__Red);
        Order(ref _id, ref _Dressing._id.body.common.fireman.grey__Black__Red);
        Order(ref _id, ref _Dressing._id.body.common.fireman.black__Yellow__Red);
        Order(ref _id, ref _Dressing._id.body.common.fireman.pink_A__Black__Red);

        Order(ref _id, ref _Dressing._id.body.common.chef.apron_Short_Shirt_Long.white__Red__Red);
        Order(ref _id, ref _Dressing._id.body.common.chef.apron_Short_Shirt_Long.white__Blue__Blue);

        Order(ref _id, ref _Dressing._id.body.common.motorcycle.jacket_Cover_Belt.red__Red__Black__Red);
        Order(ref _id, ref _Dressing._id.body.common.motorcycle.jacket_Cover_Belt.orange_B__Orange_B__Black__Orange_B);
        Order(ref _id, ref _Dressing._id.body.common.motorcycle.jacket_Cover_Belt.green_A__Green_A__Black__Green_A);
        Order(ref _id, ref _Dressing._id.body.common.motorcycle.jacket_Cover_Belt.greenblue__Greenblue__Black__Greenblue);
        Order(ref _id, ref _Dressing._id.body.common.motorcycle.jacket_Cover_Belt.blue_B__Blue_B__Black__Blue_B);
        Order(ref _id, ref _Dressing._id.body.common.motorcycle.jacket_Cover_Belt.purple_B__Purple_B__Black__Purple_B);
        Order(ref _id, ref _Dressing._id.body.common.motorcycle.jacket_Cover_Belt.pink_B__Pink_B__Black__Pink_B);

        Order(ref _id, ref _Dressing._id.body.common.western.neckerchief_Coat_Cover_Shirt_Trousers.red__Brown_B__Brown_B__Blue_B);

        Order(ref _id, ref _Dressing._id.body.common.medieval.jacket_Cover_Shirt_Belt_Buckle_Trousers.grey__Grey__Brown_B__Yellow_4__Grey);

        Order(ref _id, ref _Dressing._id.body.common.chinese.farmer.waistcoat_Trousers.Black__Brown_B);

        Order(ref _id, ref _Dressing._id.body.common.japanese.ninja.blue_B);
        Order(ref _id, ref _Dressing._id.body.common.japanese.ninja.red);
        Order(ref _id, ref _Dressing._id.body.common.japanese.ninja.black);
        Order(ref _id, ref _Dressing._id.body.common.japanese.samurai.overalls_Shirt_Long_Cover_Trousers.brown_A__Red__Red);

        Order(ref _id, ref _Dressing._id.body.common.primeval.leaf);
        Order(ref _id, ref _Dressing._id.body.common.primeval.hide.orange);
        Order(ref _id, ref _Dressing._id.body.common.primeval.hide.brown_B);
        Order(ref _id, ref _Dressing._id.body.common.primeval.hide.yellow);
        Order(ref _id, ref _Dressing._id.body.common.primeval.hide.green_A);
        Order(ref _id, ref _Dressing._id.body.common.primeval.hide.greenblue);
        Order(ref _id, ref _Dressing._id.body.common.primeval.hide.purple_B);
        Order(ref _id, ref _Dressing._id.body.common.primeval.hide.pink_A);

        Order(ref _id, ref _Dressing._id.body.common.future.red);
        Order(ref _id, ref _Dressing._id.body.common.future.yellow);
        Order(ref _id, ref _Dressing._id.body.common.future.green_Light);
        Order(ref _id, ref _Dressing._id.body.common.future.blue_Light);
        Order(ref _id, ref _Dressing._id.body.common.future.pink_B);

        // The nude and skeleton entries close the common run, so they sit just before the common
        // end is recorded.
        Order(ref _id, ref _Dressing._id.body.common.nude.standard);
        Order(ref _id, ref _Dressing._id.body.common.nude.droop.standard);
        Order(ref _id, ref _Dressing._id.body.common.nude.droop.close);
        Order(ref _id, ref _Dressing._id.body.common.nude.slim);

        Order(ref _id, ref _Dressing._id.body.common.skeleton);

        // end is taken after skeleton, the last common Order. An outfit ordered after this line
        // falls outside the common range.
        Set(ref _Dressing.slot_Types[(int)_Dressing._type.body][(int)_Dressing.body_Slot_Type.common].end, _id);

        // This first male entry is ordered before the male start is recorded, as in the common
        // run. Exactly one Order call separates the common end from the male start.
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.red__Red);

        // Male start comes from the counter right after the red/red short-shirt trousers entry.
        Set(ref _Dressing.slot_Types[(int)_Dressing._type.body][(int)_Dressing.body_Slot_Type.male].start, _id);

        // Male casual, sport, business, swim, Chinese and Japanese outfits follow, all inside the
        // male range.
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.red__Blue);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.orange__Orange);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.orange__Blue);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.orange__Brown_B);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.yellow__Orange);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.yellow__Blue);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.green_A__Green_A);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.green_A__Blue);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.green_B__Green_B);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.green_B__Blue);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.greenblue__Greenblue);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.greenblue__Blue);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.greenblue_Light__Blue);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.blue__Blue);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.blue__Red);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.purple__Purple);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.purple__Blue);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.purple__Red);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.brown_A__brown_A);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.brown_A__brown_B);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.brown_B__Black);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.brown_B__Blue);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.black__Brown_A);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.black__Brown_B);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.black__Blue);

        Order(ref _id, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.red__White__Blue_B);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.red__Orange_B__Black);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.blue_B_3__White__Blue_B_4);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.blue_B_2__White__Blue_B_3);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.brown_B__White__Blue_B);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.brown_B__Orange_B__Blue_B);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.brown_B__Orange_A__Blue_B);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.black__White__Blue_B);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.black__Orange_B__Blue_B);
        Order(ref _id, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.black__Red__Blue_B);

        Order(ref _id, ref _Dressing._id.body.male.casual.old.waistcoat.trousers.orange_B__Blue_B);
        Order(ref _id, ref _Dressing._id.body.male.casual.old.waistcoat.trousers.orange_B__Brown_B);
        Order(ref _id, ref _Dressing._id.body.male.casual.old.waistcoat.trousers.brown_B__Brown_A);
        Order(ref _id, ref _Dressing._id.body.male.casual.old.waistcoat.trousers.grey__Grey);
        Order(ref _id, ref _Dressing._id.body.male.casual.old.waistcoat.trousers.black__Red);
        Order(ref _id, ref _Dressing._id.body.male.casual.old.waistcoat.trousers.black__Brown_B);
        Order(ref _id, ref _Dressing._id.body.male.casual.old.waistcoat.shirt._long.trousers.orange_B__Orange_A__Blue_B);
        Order(ref _id, ref _Dressing._id.body.male.casual.old.waistcoat.shirt._long.trousers.grey__Black__Brown_B);

        Order(ref _id, ref _Dressing._id.body.male.casual.children.waistcoat.shorts.orange_B__Orange_A);
        Order(ref _id, ref _Dressing._id.body.male.casual.children.waistcoat.shorts.red__Red);
        Order(ref _id, ref _Dressing._id.body.male.casual.children.waistcoat.shorts.green_B__Green_B);
        Order(ref _id, ref _Dressing._id.body.male.casual.children.waistcoat.shorts.blue__Blue);
        Order(ref _id, ref _Dressing._id.body.male.casual.children.waistcoat.shorts.purple_B__Purple_B);
        Order(ref _id, ref _Dressing._id.body.male.casual.children.waistcoat.shorts.pink__Pink);

        Order(ref _id, ref _Dressing._id.body.male.sport.jacket.poloneck.cover.collar.waistcoat.shirt.trousers.White__Blue_A__Grey__Blue_B__Blue_B);
        Order(ref _id, ref _Dressing._id.body.male.sport.jacket.poloneck.cover.collar.waistcoat.shirt.trousers.White__Red__Grey__Red__Red);
        Order(ref _id, ref _Dressing._id.body.male.sport.jacket.poloneck.cover.collar.waistcoat.shirt.trousers.White__Pink__Grey__Pink__Pink);
        Order(ref _id, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.red__White__Red__Black);
        Order(ref _id, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.yellow__Orange_A__Yellow__Black);
        Order(ref _id, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.yellow__Orange_B__Yellow__Black);
        Order(ref _id, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.white__Green_A__White__Black);
        Order(ref _id, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.yellow__Green_B__Yellow__Black);
        Order(ref _id, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.white__Blue_B__White__Black);
        Order(ref _id, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.white__Purple_B__White__Black);
        Order(ref _id, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.white__Pink_A__White__Black);
        Order(ref _id, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.white__Brown_B__White__Black);
        Order(ref _id, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.red__Black__Red__Black);
        Order(ref _id, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.red__White__Red__Black);

        Order(ref _id, ref _Dressing._id.body.male.business.jacket.standard.shirt.trousers.white__Red__Black);
        Order(ref _id, ref _Dressing._id.body.male.business.jacket.standard.shirt.trousers.white__Blue_A__Black);
        Order(ref _id, ref _Dressing._id.body.male.business.jacket.standard.shirt.trousers.white__Purple__Black);
        Order(ref _id, ref _Dressing._id.body.male.business.jacket.standard.shirt.trousers.blue_A__Red__Black);
        Order(ref _id, ref _Dressing._id.body.male.business.jacket.standard.shirt.trousers.greenblue__Red__Black);
        Order(ref _id, ref _Dressing._id.body.male.business.jacket.standard.shirt.trousers.purple_B__Red__Black);
        Order(ref _id, ref _Dressing._id.body.male.business.jacket.standard.shirt.trousers.black__Red__Black);
        Order(ref _id, ref _Dressing._id.body.male.business.jacket.standard.collar.waistcoat.trousers.black__Green_B__Green_B__Black);
        Order(ref _id, ref _Dressing._id.body.male.business.jacket.standard.collar.waistcoat.trousers.black__Blue_B__Blue_B__Black);
        Order(ref _id, ref _Dressing._id.body.male.business.jacket.standard.collar.waistcoat.trousers.black__Purple_B__Purple_B__Black);
        Order(ref _id, ref _Dressing._id.body.male.business.jacket.poloneck.shirt.trousers.black__White__Black);
        Order(ref _id, ref _Dressing._id.body.male.business.jacket.poloneck.shirt.trousers.black__Red__Black);
        Order(ref _id, ref _Dressing._id.body.male.business.jacket.poloneck.shirt.trousers.black__Black__Black);
        Order(ref _id, ref _Dressing._id.body.male.business.shirt.poloneck.tie_Lower.trousers.black__Red__Black);
        Order(ref _id, ref _Dressing._id.body.male.business.shirt.poloneck.tie_Lower.trousers.black__Orange_B__Black);
        Order(ref _id, ref _Dressing._id.body.male.business.shirt.poloneck.tie_Lower.trousers.black__Yellow__Black);
        Order(ref _id, ref _Dressing._id.body.male.business.shirt.poloneck.tie_Lower.trousers.black__Green_A__Black);
        Order(ref _id, ref _Dressing._id.body.male.business.shirt.poloneck.tie_Lower.trousers.black__Blue_A__Black);
        Order(ref _id, ref _Dressing._id.body.male.business.shirt.poloneck.tie_Lower.trousers.black__Purple__Black);
        Order(ref _id, ref _Dressing._id.body.male.business.shirt.poloneck.tie_Lower.trousers.black__Pink__Black);
        Order(ref _id, ref _Dressing._id.body.male.business.waistcoat.shirt_Long.trousers.white__Black__Black);

        Order(ref _id, ref _Dressing._id.body.male.swim.trunks.red);
        Order(ref _id, ref _Dressing._id.body.male.swim.trunks.orange_A);
        Order(ref _id, ref _Dressing._id.body.male.swim.trunks.orange_B);
        Order(ref _id, ref _Dressing._id.body.male.swim.trunks.yellow);
        Order(ref _id, ref _Dressing._id.body.male.swim.trunks.green_A);
        Order(ref _id, ref _Dressing._id.body.male.swim.trunks.green_B);
        Order(ref _id, ref _Dressing._id.body.male.swim.trunks.greenblue);
        Order(ref _id, ref _Dressing._id.body.male.swim.trunks.blue_A);
        Order(ref _id, ref _Dressing._id.body.male.swim.trunks.blue_B);
        Order(ref _id, ref _Dressing._id.body.male.swim.trunks.purple);
        Order(ref _id, ref _Dressing._id.body.male.swim.trunks.pink);
        Order(ref _id, ref _Dressing._id.body.male.swim.trunks.white);
        Order(ref _id, ref _Dressing._id.body.male.swim.trunks.black);

        Order(ref _id, ref _Dressing._id.body.male.chinese.shirt._long.poloneck.trousers.black__Black);
        Order(ref _id, ref _Dressing._id.body.male.chinese.coat.poloneck.shirt.trousers.white__Red__Red__Black);
        Order(ref _id, ref _Dressing._id.body.male.chinese.coat._long.shirt_Bikini.trousers.blue_A__White__Grey__Black);
        Order(ref _id, ref _Dressing._id.body.male.chinese.scarf_Shirt_Cover_Robe.red__Black__Black);

        Order(ref _id, ref _Dressing._id.body.male.japanese.coat_Cover_Belt_Shorts.red__Black);
        Order(ref _id, ref _Dressing._id.body.male.japanese.coat_Cover_Belt_Shorts.blue_A__Black);
        Order(ref _id, ref _Dressing._id.body.male.japanese.coat_Cover_Belt_Shorts.blue_B__Black);
        Order(ref _id, ref _Dressing._id.body.male.japanese.coat_Cover_Belt_Shorts.black__Red);
        Order(ref _id, ref _Dressing._id.body.male.japanese.robe_Cover_Belt_Dress_Middle.red__Black);
        Order(ref _id, ref _Dressing._id.body.male.japanese.robe_Cover_Belt_Dress_Middle.blue_A__Black);
        Order(ref _id, ref _Dressing._id.body.male.japanese.robe_Cover_Belt_Dress_Middle.blue_B__Black);
        Order(ref _id, ref _Dressing._id.body.male.japanese.robe_Cover_Belt_Dress_Middle.black__Red);
        Order(ref _id, ref _Dressing._id.body.male.japanese.robe_Cover_Belt_Dress_Middle.black__Brown_A);

        // Male end follows the last Japanese robe. The female run begins with the next Order.
        Set(ref _Dressing.slot_Types[(int)_Dressing._type.body][(int)_Dressing.body_Slot_Type.male].end, _id);

        // First female entry, ordered before the female start is recorded, mirroring the other two
        // runs.
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._short.red);

        // Female start comes from the counter right after the red short dress entry.
        Set(ref _Dressing.slot_Types[(int)_Dressing._type.body][(int)_Dressing.body_Slot_Type.female].start, _id);

        // Female casual, sport, business, school, swim and kimono outfits follow, all inside the
        // female range.
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._short.blue_A);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._short.blue_B);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._short.green_A);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._short.greenblue);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._short.purple_B);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._short.pink_B);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._short.shirt.middle.collar.bowtie_Lower.red__White__Red__Red);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._short.shirt.middle.collar.bowtie_Lower.orange_A__White__Orange_A__Orange_A);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._short.shirt.middle.collar.bowtie_Lower.orange_B__White__Orange_B__Orange_B);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._short.shirt.middle.collar.bowtie_Lower.green_A__White__Green_A__Green_A);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._short.shirt.middle.collar.bowtie_Lower.blue_A__White__Blue_A__Blue_A);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._short.shirt.middle.collar.bowtie_Lower.purple_B__White__Purple_B__Purple_B);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._short.shirt.middle.collar.bowtie_Lower.pink_A__White__Pink_A__Pink_A);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._short.shirt.middle.collar.bowtie_Lower.brown_B__White__Brown_B__Brown_B);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._short.shirt.middle.collar.bowtie_Lower.grey__White__Grey__Grey);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._short.shirt.middle.collar.bowtie_Lower.black__White__Black__Grey);

        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.red__Pink);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.orange_A__Orange_B);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.orange_B__Orange_A);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.yellow__Green_A);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.green_A__Yellow);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.green_B__Green_A);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.greenblue__Blue_A);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.blue_A__Greenblue);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.blue_B__Blue_A);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.purple__Pink);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.pink__White);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.brown_A__White);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.brown_B__Orange_B);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.grey__White);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.black__White);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.red__White);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.orange_A__White);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.orange_B__White);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.yellow__White);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.green_A__White);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.green_B__White);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.greenblue__White);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.blue_A__White);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.blue_B__White);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.purple__White);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.pink__White);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.brown_A__White);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.brown_B__White);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.grey__White);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.black__White);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.coat.pink__Pink);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.coat.blue_B__Blue_A);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.coat.green_A__green_A);
        Order(ref _id, ref _Dressing._id.body.female.casual.dress._long.coat.purple_B__purple_B);

        Order(ref _id, ref _Dressing._id.body.female.casual.shirt._short.shorts.red__Pink);
        Order(ref _id, ref _Dressing._id.body.female.casual.shirt._short.shorts.orange_A__Green_A);
        Order(ref _id, ref _Dressing._id.body.female.casual.shirt._short.shorts.green_A__Green_B);
        Order(ref _id, ref _Dressing._id.body.female.casual.shirt._short.shorts.blue_A__Blue_B);
        Order(ref _id, ref _Dressing._id.body.female.casual.shirt._short.shorts.purple__Pink);
        Order(ref _id, ref _Dressing._id.body.female.casual.shirt._short.shorts.pink__Pink);
        Order(ref _id, ref _Dressing._id.body.female.casual.shirt._short.shorts.pink__Blue);
        Order(ref _id, ref _Dressing._id.body.female.casual.shirt._short.collar.trousers.red__White__Brown_A);
        Order(ref _id, ref _Dressing._id.body.female.casual.shirt._short.collar.trousers.orange_A__White__Brown_A);
        Order(ref _id, ref _Dressing._id.body.female.casual.shirt._short.collar.trousers.orange_B__White__Brown_A);
        Order(ref _id, ref _Dressing._id.body.female.casual.shirt._short.collar.trousers.green_A__White__Brown_B);
        Order(ref _id, ref _Dressing._id.body.female.casual.shirt._short.collar.trousers.blue_A__White__Brown_A);
        Order(ref _id, ref _Dressing._id.body.female.casual.shirt._short.collar.trousers.purple_B__White__Brown_A);
        Order(ref _id, ref _Dressing._id.body.female.casual.shirt._short.collar.trousers.pink__White__Brown_A);
        Order(ref _id, ref _Dressing._id.body.female.casual.shirt_Cover__Collar__Skirt.white__Grey__White__Pink);
        Order(ref _id, ref _Dressing._id.body.female.casual.skirt.jacket.standard.cover.shirt.low.pink__Pink__Black);
        Order(ref _id, ref _Dressing._id.body.female.casual.skirt.jacket.standard.cover.shirt.low.blue_B__Blue_B__Black);
        Order(ref _id, ref _Dressing._id.body.female.casual.jacket.shirt.trousers.purple_B__Purple_B__Black);

        Order(ref _id, ref _Dressing._id.body.female.casual.jacket.poloneck.shirt.dress.tight.brown_B__Red);

        Order(ref _id, ref _Dressing._id.body.female.sport.coat.poloneck.shirt.trousers.red__Red__Black__Brown_A);
        Order(ref _id, ref _Dressing._id.body.female.sport.coat.poloneck.shirt.trousers.orange_B__Yellow__Black__Brown_A);
        Order(ref _id, ref _Dressing._id.body.female.sport.coat.poloneck.shirt.trousers.green_A__Green_A__Black__Brown_A);
        Order(ref _id, ref _Dressing._id.body.female.sport.coat.poloneck.shirt.trousers.blue_A__Blue_A__Black__Brown_A);
        Order(ref _id, ref _Dressing._id.body.female.sport.coat.poloneck.shirt.trousers.pink_A__Pink_A__Black__Brown_A);

        Order(ref _id, ref _Dressing._id.body.female.business.jacket.standard.shirt.trousers.black__White__Black);
        Order(ref _id, ref _Dressing._id.body.female.business.jacket.standard.shirt.trousers.black__Black__Black);

        Order(ref _id, ref _Dressing._id.body.female.school.coat.shirt.collar.skirt.blue_B__White__Red__Grey);
        Order(ref _id, ref _Dressing._id.body.female.school.shirt._long.collar.tie_Upper.trousers.black__Red__White__Red__Black);
        Order(ref _id, ref _Dressing._id.body.female.school.shirt._long.collar.tie_Upper.trousers.black__Green_B__White__Green_B__Black);
        Order(ref _id, ref _Dressing._id.body.female.school.shirt._long.collar.tie_Upper.trousers.black__Blue_B__White__Blue_B__Black);
        Order(ref _id, ref _Dressing._id.body.female.school.shirt._long.collar.tie_Upper.trousers.black__Purple__White__Purple__Black);

        Order(ref _id, ref _Dressing._id.body.female.swim.suit.standard.red);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.standard.orange_A);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.standard.orange_B);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.standard.yellow);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.standard.green_A);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.standard.green_B);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.standard.greenblue);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.standard.blue_A);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.standard.blue_B);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.standard.purple);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.standard.pink);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.standard.white);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.standard.black);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.lower.red);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.lower.orange_A);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.lower.orange_B);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.lower.yellow);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.lower.green_A);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.lower.green_B);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.lower.greenblue);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.lower.blue_A);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.lower.blue_B);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.lower.purple);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.lower.pink);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.lower.white);
        Order(ref _id, ref _Dressing._id.body.female.swim.suit.lower.black);
        Order(ref _id, ref _Dressing._id.body.female.swim.bikini.red);
        Order(ref _id, ref _Dressing._id.body.female.swim.bikini.orange_A);
        Order(ref _id, ref _Dressing._id.body.female.swim.bikini.orange_B);
        Order(ref _id, ref _Dressing._id.body.female.swim.bikini.yellow);
        Order(ref _id, ref _Dressing._id.body.female.swim.bikini.green_A);
        Order(ref _id, ref _Dressing._id.body.female.swim.bikini.green_B);
        Order(ref _id, ref _Dressing._id.body.female.swim.bikini.greenblue);
        Order(ref _id, ref _Dressing._id.body.female.swim.bikini.blue_A);
        Order(ref _id, ref _Dressing._id.body.female.swim.bikini.blue_B);
        Order(ref _id, ref _Dressing._id.body.female.swim.bikini.purple);
        Order(ref _id, ref _Dressing._id.body.female.swim.bikini.pink);
        Order(ref _id, ref _Dressing._id.body.female.swim.bikini.white);
        Order(ref _id, ref _Dressing._id.body.female.swim.bikini.black);

        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.pink_A.pink_B);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.red.orange_B);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.red.pink_A);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.orange_A.orange_B);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.orange_B.red);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.orange_B.purple_B);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.green_A.red);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.green_A.orange_A);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.green_A.yellow);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.green_A.pink_A);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.greenblue.red);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.greenblue.orange_B);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.greenblue.yellow);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.greenblue.blue_A);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.greenblue.blue_B);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.greenblue.pink_A);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.blue_A.red);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.blue_A.orange_B);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.blue_A.yellow);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.blue_A.blue_A);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.blue_A.blue_B);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.blue_A.purple_B);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.blue_A.pink_A);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.purple_B.purple_B);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.purple_B.pink_A);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.white.red);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.white.orange_A);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.white.orange_B);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.white.green_A);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.white.blue_A);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.white.blue_B);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.white.purple_B);
        Order(ref _id, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.white.pink_A);

        // Female end follows the last kimono entry. No slot type range covers anything ordered
        // after this line.
        Set(ref _Dressing.slot_Types[(int)_Dressing._type.body][(int)_Dressing.body_Slot_Type.female].end, _id);

        // One extra Order after all 337 outfit calls. Init uses numbers[body] as the length of
        // bodys and as the Progress__Start count, so it has to stay last, and its value must cover
        // every row Id in the table.
        Order(ref _id, ref _Dressing._id.numbers[(int)_Dressing._type.body]);
    }

    /// <summary>
    /// Numbers the two depth selectors, front and then back, from a fresh counter. Progress__Arm
    /// uses them to index column arrays of length _Image._depth.number, so both must land inside
    /// that range.
    /// </summary>
    private void Arm_Depth()
    {
        int _id = -1;

        // front is ordered before back. Swapping the two calls would swap which depth column feeds
        // the front output.
        Order(ref _id, ref _arm_Depth.front); Order(ref _id, ref _arm_Depth.back);
    }

    /// <summary>
    /// Assigns every column index from one counter, in the order the calls appear. For each index
    /// to pick the intended cell, this order must match the column layout of the body CSV: name
    /// arrays, slot_Type, expand columns, price, data_Name, neck colour, idle, upper layers, lower
    /// layers, back, the right arm and hand, the left arm and hand, the leg sprite, four leg colour
    /// pairs and foot. Arrays are allocated here before their elements are numbered, so Column_
    /// must run before Progress_ dereferences them.
    /// </summary>
    private void Column_()
    {
        // A fresh counter for columns, unrelated to the outfit ids from Id_.
        int _id = -1;

        // The name arrays are numbered first, so every later column index depends on their
        // lengths.
        Orders(ref _id, ref _column.name.types); Orders(ref _id, ref _column.name._colors);

        // Ordered after the name columns and before the expand columns, which fixes slot_Type's
        // position in the row.
        Order(ref _id, ref _column.slot_Type);
        Order(ref _id, ref _column.expand.enable); Order(ref _id, ref _column.expand.contain); Order(ref _id, ref _column.expand.icon);
        Order(ref _id, ref _column.price); Order(ref _id, ref _column.data_Name); 

        Order(ref _id, ref _column.neck.color_.enable); Order(ref _id, ref _column.neck.color_.value);

        // The idle column comes between the neck colour and the first upper layer.
        Order(ref _id, ref _column.body.idle);
        // Sized from _Dressing._body.sprite.number.upper, the same count Progress_ uses for
        // bodys[Id].body.uppers. Each upper layer takes three consecutive orders: sprite, colour
        // flag and colour value.
        _column.body.uppers = new _Body[_Dressing._body.sprite.number.upper];
        for (int i = 0; i < _column.body.uppers.Length; i++)
        {
            _column.body.uppers[i] = new _Body();

            Order(ref _id, ref _column.body.uppers[i].sprite); Order(ref _id, ref _column.body.uppers[i].color_.enable); Order(ref _id, ref _column.body.uppers[i].color_.value);
        }
        // Lower layers follow all upper layers with the same three columns each, sized from
        // _Dressing._body.sprite.number.lower.
        _column.body.lowers = new _Body[_Dressing._body.sprite.number.lower];
        for (int i = 0; i < _column.body.lowers.Length; i++)
        {
            _column.body.lowers[i] = new _Body();
            
            Order(ref _id, ref _column.body.lowers[i].sprite); Order(ref _id, ref _column.body.lowers[i].color_.enable); Order(ref _id, ref _column.body.lowers[i].color_.value);
        }
        // The back layer's three columns come after every lower layer.
        Order(ref _id, ref _column.body.back.sprite); Order(ref _id, ref _column.body.back.color_.enable); Order(ref _id, ref _column.body.back.color_.value);


        // Four arrays sized by _Image._depth.number. The allocation loop below uses only
        // arm_Right.uppers.Length, which works because all four arrays share that length.
        _column.arm_Right.uppers = new _Arm_[(int)_Image._depth.number]; _column.arm_Right.lowers = new _Arm_[(int)_Image._depth.number];
        _column.arm_Left.uppers = new _Arm_[(int)_Image._depth.number]; _column.arm_Left.lowers = new _Arm_[(int)_Image._depth.number];
        // Fills every element of all four arrays before any is numbered, because the numbering
        // loops below write through these objects.
        for (int i = 0; i < _column.arm_Right.uppers.Length; i++)
        {
            _column.arm_Right.uppers[i] = new _Arm_();
            _column.arm_Right.lowers[i] = new _Arm_();

            _column.arm_Left.uppers[i] = new _Arm_();
            _column.arm_Left.lowers[i] = new _Arm_();
        }
        // Every depth slot gets columns, even though Progress__Arm reads only the two slots chosen
        // by _arm_Depth. The right uppers, right lowers, sleeve and hand are all numbered before
        // any left column.
        for (int i = 0; i < _column.arm_Right.uppers.Length; i++)
        {
            // Each depth layer takes three columns: layer enable, colour flag and colour value.
            Order(ref _id, ref _column.arm_Right.uppers[i].enable);
            Order(ref _id, ref _column.arm_Right.uppers[i].color_.enable); Order(ref _id, ref _column.arm_Right.uppers[i].color_.value);
        }
        for (int i = 0; i < _column.arm_Right.lowers.Length; i++)
        {
            Order(ref _id, ref _column.arm_Right.lowers[i].enable);
            Order(ref _id, ref _column.arm_Right.lowers[i].color_.enable); Order(ref _id, ref _column.arm_Right.lowers[i].color_.value);
        }
        // The right sleeve columns follow both right depth arrays.
        Order(ref _id, ref _column.arm_Right.sleeve.enable); 
        Order(ref _id, ref _column.arm_Right.sleeve.color_.enable);
        Order(ref _id, ref _column.arm_Right.sleeve.color_.value);

        // The right hand's sprite column is followed by its skin pair and then its clothe pair.
        Order(ref _id, ref _column.hand_Right.sprite); 

        Order(ref _id, ref _column.hand_Right.skin.color_.enable);
        Order(ref _id, ref _column.hand_Right.skin.color_.value);

        Order(ref _id, ref _column.hand_Right.clothe.color_.enable);
        Order(ref _id, ref _column.hand_Right.clothe.color_.value);

        // The left side repeats the right side's layout in the same order, starting where the
        // right hand's clothe colour ends.
        for (int i = 0; i < _column.arm_Left.uppers.Length; i++)
        {
            Order(ref _id, ref _column.arm_Left.uppers[i].enable);
            Order(ref _id, ref _column.arm_Left.uppers[i].color_.enable); Order(ref _id, ref _column.arm_Left.uppers[i].color_.value);
        }
        for (int i = 0; i < _column.arm_Left.lowers.Length; i++)
        {
            Order(ref _id, ref _column.arm_Left.lowers[i].enable);
            Order(ref _id, ref _column.arm_Left.lowers[i].color_.enable); Order(ref _id, ref _column.arm_Left.lowers[i].color_.value);
        }
        Order(ref _id, ref _column.arm_Left.sleeve.enable);
        Order(ref _id, ref _column.arm_Left.sleeve.color_.enable); 
        Order(ref _id, ref _column.arm_Left.sleeve.color_.value);

        // The left hand's sprite, skin pair and clothe pair mirror the right hand.
        Order(ref _id, ref _column.hand_Left.sprite);

        Order(ref _id, ref _column.hand_Left.skin.color_.enable);
        Order(ref _id, ref _column.hand_Left.skin.color_.value);

        Order(ref _id, ref _column.hand_Left.clothe.color_.enable);
        Order(ref _id, ref _column.hand_Left.clothe.color_.value);


        // The leg sprite is followed by colour pairs for right upper, right lower, left upper and
        // left lower, in that order.
        Order(ref _id, ref _column.leg.sprite);
        Order(ref _id, ref _column.leg.right.upper.color_.enable); Order(ref _id, ref _column.leg.right.upper.color_.value);
        Order(ref _id, ref _column.leg.right.lower.color_.enable); Order(ref _id, ref _column.leg.right.lower.color_.value);
        Order(ref _id, ref _column.leg.left.upper.color_.enable); Order(ref _id, ref _column.leg.left.upper.color_.value);
        Order(ref _id, ref _column.leg.left.lower.color_.enable); Order(ref _id, ref _column.leg.left.lower.color_.value);

        // foot is the last column numbered. Any new column added after it keeps all earlier
        // indices stable.
        Order(ref _id, ref _column.foot);
    }

    /// <summary>
    /// Converts one batch of rows per call, from db.progress up to but not including db.progress
    /// plus per_Frame, and stops early when db.Progress__Check_Length reports true after a row. For
    /// example, with progress 40 and per_Frame 25 it converts rows 40 to 64, unless the length
    /// check ends the loop sooner. This method reads db.progress but never writes it, so the next
    /// batch depends on db moving the cursor.
    /// </summary>
    public void Progress()
    {
        int start = db.progress;
        // start and end are captured before the loop, so any change db makes to db.progress inside
        // the loop does not alter this batch's range.
        int end = start + db._progress.per_Frame;

        for (int i = start; i < end; i++)
        {
            Progress_(i);

            // Checked after each row, so the row that satisfies the check is still converted.
            // Without the break, the loop would go on to the later indices of this batch.
            if (db.Progress__Check_Length())
            {
                break;
            }
        }
    }

    /// <summary>
    /// Fills one entry Id from row db.db[Id]. It first updates the slot and expand bookkeeping in
    /// _progress, then the common name and price, and then neck, idle pose, body layers, arms,
    /// hands, legs and foot in bodys[Id]. Text cells are compared with ==, which is exact and
    /// case-sensitive. A name that matches no branch leaves that field as it was, so a misspelt
    /// cell gives no error.
    /// </summary>
    private void Progress_(int Id)
    {
        // A true slot_Type cell closes the current expand group first and then advances
        // _progress.slot_Type. The start check below therefore already sees the new slot type for
        // this row.
        if (db.Term_True(db.db[Id][_column.slot_Type]))
        {
            Progress__Check__Expand__End(Id);

            _progress.slot_Type++;
        }

        // While main_Menu is set, each row tries to open a group. Otherwise, a row with
        // expand.enable true or expand.contain false closes the open group and tries to start
        // another. Only a row that is contained and is not itself an expand start is added as an
        // icon to the current group.
        if (_progress.main_Menu)
        {
            Progress__Check__Expand__Start(Id);
        }
        else if (db.Term_True(db.db[Id][_column.expand.enable]) || !db.Term_True(db.db[Id][_column.expand.contain]))
        {
            Progress__Check__Expand__End(Id);
            Progress__Check__Expand__Start(Id);
        }
        else
        {
            Progress__Check__Expand__Icon(Id);
        }

        // Runs for every row after the branch above, using the expand_Id the branch left.
        // main_Menu is passed by reference, so this call can change which branch the next row
        // takes.
        db.Expand__Check__Last(ref _progress.main_Menu, Id, _Dressing._type.body, _progress.expand_Id);

        // The data_Name cell is stored as read. The price cell is handed to Price_Set, which
        // writes the common price field.
        Set(ref _Dressing._commons[(int)_Dressing._type.body][Id].data_Name, db.db[Id][_column.data_Name]);
        db.Price_Set(db.db[Id][_column.price], ref _Dressing._commons[(int)_Dressing._type.body][Id].price);


        // Reads the neck colour flag and value from the neck column pair into the entry, and the
        // flag then picks the neck sprite.
        db.Enable_Color_Set(ref _Dressing.bodys[Id].neck.is_Color, ref _Dressing.bodys[Id].neck._color, Id, _column.neck.color_.enable, _column.neck.color_.value);
        // With no colour the skin sprite is used. With a colour set, the white sprite is used
        // instead.
        if (!_Dressing.bodys[Id].neck.is_Color)
        {
            Set(ref _Dressing.bodys[Id].neck.sprite, _Image.neck_Sprite.id.skin);
        }
        else
        {
            Set(ref _Dressing.bodys[Id].neck.sprite, _Image.neck_Sprite.id.white);
        }


        // Maps the idle pose name to an id. Six names are recognised. For any other text, idle
        // keeps its current value.
        if (db.db[Id][_column.body.idle] == "Standard")
        {
            Set(ref _Dressing.bodys[Id].body.idle, _Dressing._body.idle.standard);
        }
        else if (db.db[Id][_column.body.idle] == "Droop_Standard")
        {
            Set(ref _Dressing.bodys[Id].body.idle, _Dressing._body.idle.droop.standard);
        }
        else if (db.db[Id][_column.body.idle] == "Droop_Close")
        {
            Set(ref _Dressing.bodys[Id].body.idle, _Dressing._body.idle.droop.close);
        }
        else if (db.db[Id][_column.body.idle] == "Pocket")
        {
            Set(ref _Dressing.bodys[Id].body.idle, _Dressing._body.idle.pocket);
        }
        else if (db.db[Id][_column.body.idle] == "Slim")
        {
            Set(ref _Dressing.bodys[Id].body.idle, _Dressing._body.idle.slim);
        }
        else if (db.db[Id][_column.body.idle] == "Kimono")
        {
            Set(ref _Dressing.bodys[Id].body.idle, _Dressing._body.idle.kimono);
        }


        // A fresh array per row, with length _Dressing._body.sprite.number.upper to match
        // _column.body.uppers, so index i addresses both.
        _Dressing.bodys[Id].body.uppers = new _Dressing._Bodys[_Dressing._body.sprite.number.upper];
        for (int i = 0; i < _Dressing.bodys[Id].body.uppers.Length; i++)
        {
            _Dressing.bodys[Id].body.uppers[i] = new _Dressing._Bodys();

            // Enable_Set decides from the sprite cell whether this layer exists. The name mapping
            // and colour read run only for enabled layers, so a disabled layer keeps the default
            // sprite and colour of a new _Bodys.
            db.Enable_Set(ref _Dressing.bodys[Id].body.uppers[i].enable, db.db[Id][_column.body.uppers[i].sprite]);
            if (_Dressing.bodys[Id].body.uppers[i].enable)
            {
                // Sprite names map one-to-one to _Image.body_Upper_Sprite ids, with compound names
                // such as Tie_Upper or Belt_Thin reaching nested ids. An unknown name leaves
                // sprite at its default while enable stays true.
                if (db.db[Id][_column.body.uppers[i].sprite] == "Clavicle")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.clavicle);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Clavicle_Dark")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.clavicle_Dark);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Full")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.full);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Waistcoat")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.waistcoat);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Lower")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.lower);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Coat")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.coat);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Collar")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.collar);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Tie_Upper")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.tie.upper);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Tie_Lower")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.tie.lower);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Bowtie_Lower")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.bowtie.lower);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Poloneck")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.poloneck);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Robe")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.robe);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Bikini")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.bikini);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Belt_Standard")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.belt.standard);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Belt_Buckle")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.belt.buckle);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Belt_Thin")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.belt.thin);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Belt_Rope_Side")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.belt.rope_Side);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Kimono_Belt")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.kimono.belt);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Kimono_Bowknot")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.kimono.bowknot);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Scarf")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.scarf);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Neckerchief")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.neckerchief);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Cape")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.cape);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Oxygen_Tank")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.oxygen_Tank);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Hide_Standard")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.hide.standard);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Hide_Speckle")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.hide.speckle);
                }
                else if (db.db[Id][_column.body.uppers[i].sprite] == "Skeleton")
                {
                    Set(ref _Dressing.bodys[Id].body.uppers[i].sprite, _Image.body_Upper_Sprite.id.skeleton);
                }

                // The colour pair is read only for enabled layers, from this layer's own columns.
                db.Enable_Color_Set(ref _Dressing.bodys[Id].body.uppers[i].color_.enable, ref _Dressing.bodys[Id].body.uppers[i].color_.value, Id, _column.body.uppers[i].color_.enable, _column.body.uppers[i].color_.value);
            }
        }

        // Lower layers follow the same pattern as the upper layers: a fresh array per row, an
        // enable check from the sprite cell, then name mapping and colour.
        _Dressing.bodys[Id].body.lowers = new _Dressing._Bodys[_Dressing._body.sprite.number.lower];
        for (int i = 0; i < _Dressing.bodys[Id].body.lowers.Length; i++)
        {
            _Dressing.bodys[Id].body.lowers[i] = new _Dressing._Bodys();

            db.Enable_Set(ref _Dressing.bodys[Id].body.lowers[i].enable, db.db[Id][_column.body.lowers[i].sprite]);
            if (_Dressing.bodys[Id].body.lowers[i].enable)
            {
                // Some names, such as Coat, Hide_Standard and Skeleton, also appear in the upper
                // list, but here they map to _Image.body_Lower_Sprite ids, so the same text gives
                // a different sprite in each list.
                if (db.db[Id][_column.body.lowers[i].sprite] == "Standard")
                {
                    Set(ref _Dressing.bodys[Id].body.lowers[i].sprite, _Image.body_Lower_Sprite.id.standard);
                }
                else if (db.db[Id][_column.body.lowers[i].sprite] == "Skirt")
                {
                    Set(ref _Dressing.bodys[Id].body.lowers[i].sprite, _Image.body_Lower_Sprite.id.skirt);
                }
                else if (db.db[Id][_column.body.lowers[i].sprite] == "Dress_Short")
                {
                    Set(ref _Dressing.bodys[Id].body.lowers[i].sprite, _Image.body_Lower_Sprite.id.dress._short);
                }
                else if (db.db[Id][_column.body.lowers[i].sprite] == "Dress_Middle")
                {
                    Set(ref _Dressing.bodys[Id].body.lowers[i].sprite, _Image.body_Lower_Sprite.id.dress.middle);
                }
                else if (db.db[Id][_column.body.lowers[i].sprite] == "Dress_Long")
                {
                    Set(ref _Dressing.bodys[Id].body.lowers[i].sprite, _Image.body_Lower_Sprite.id.dress._long);
                }
                else if (db.db[Id][_column.body.lowers[i].sprite] == "Robe_Long")
                {
                    Set(ref _Dressing.bodys[Id].body.lowers[i].sprite, _Image.body_Lower_Sprite.id.robe._long);
                }
                else if (db.db[Id][_column.body.lowers[i].sprite] == "Coat")
                {
                    Set(ref _Dressing.bodys[Id].body.lowers[i].sprite, _Image.body_Lower_Sprite.id.coat);
                }
                else if (db.db[Id][_column.body.lowers[i].sprite] == "Gown_Short")
                {
                    Set(ref _Dressing.bodys[Id].body.lowers[i].sprite, _Image.body_Lower_Sprite.id.gown._short);
                }
                else if (db.db[Id][_column.body.lowers[i].sprite] == "Gown_Middle")
                {
                    Set(ref _Dressing.bodys[Id].body.lowers[i].sprite, _Image.body_Lower_Sprite.id.gown.middle);
                }
                else if (db.db[Id][_column.body.lowers[i].sprite] == "Leaf")
                {
                    Set(ref _Dressing.bodys[Id].body.lowers[i].sprite, _Image.body_Lower_Sprite.id.leaf);
                }
                else if (db.db[Id][_column.body.lowers[i].sprite] == "Hide_Standard")
                {
                    Set(ref _Dressing.bodys[Id].body.lowers[i].sprite, _Image.body_Lower_Sprite.id.hide.standard);
                }
                else if (db.db[Id][_column.body.lowers[i].sprite] == "Hide_Speckle")
                {
                    Set(ref _Dressing.bodys[Id].body.lowers[i].sprite, _Image.body_Lower_Sprite.id.hide.speckle);
                }
                else if (db.db[Id][_column.body.lowers[i].sprite] == "Skeleton")
                {
                    Set(ref _Dressing.bodys[Id].body.lowers[i].sprite, _Image.body_Lower_Sprite.id.skeleton);
                }

                // As with upper layers, the colour pair is read only after the layer passed its
                // enable check.
                db.Enable_Color_Set(ref _Dressing.bodys[Id].body.lowers[i].color_.enable, ref _Dressing.bodys[Id].body.lowers[i].color_.value, Id, _column.body.lowers[i].color_.enable, _column.body.lowers[i].color_.value);
            }
        }

        // The single back layer uses the same enable-then-map-then-colour steps as the other body
        // layers.
        db.Enable_Set(ref _Dressing.bodys[Id].body.back.enable, db.db[Id][_column.body.back.sprite]);
        if (_Dressing.bodys[Id].body.back.enable)
        {
            // Only four back names are recognised. Any other enabled text leaves the back sprite
            // unchanged.
            if (db.db[Id][_column.body.back.sprite] == "Neckerchief")
            {
                Set(ref _Dressing.bodys[Id].body.back.sprite, _Image.body_Back_Sprite.id.neckerchief);
            }
            else if (db.db[Id][_column.body.back.sprite] == "Cape")
            {
                Set(ref _Dressing.bodys[Id].body.back.sprite, _Image.body_Back_Sprite.id.cape);
            }
            else if (db.db[Id][_column.body.back.sprite] == "Oxygen_Tank")
            {
                Set(ref _Dressing.bodys[Id].body.back.sprite, _Image.body_Back_Sprite.id.oxygen_Tank);
            }
            else if (db.db[Id][_column.body.back.sprite] == "Kimono_Bowknot")
            {
                Set(ref _Dressing.bodys[Id].body.back.sprite, _Image.body_Back_Sprite.id.kimono_Bowknot);
            }

            db.Enable_Color_Set(ref _Dressing.bodys[Id].body.back.color_.enable, ref _Dressing.bodys[Id].body.back.color_.value, Id, _column.body.back.color_.enable, _column.body.back.color_.value);
        }



        // The per-depth output arrays are allocated fresh for every row before Progress__Arm
        // writes into them. The loop below relies on all four arrays having the same length.
        _Dressing.bodys[Id].arm.right.uppers = new _Dressing._Arms_[(int)_Image._depth.number]; _Dressing.bodys[Id].arm.right.lowers = new _Dressing._Arms_[(int)_Image._depth.number];
        _Dressing.bodys[Id].arm.left.uppers = new _Dressing._Arms_[(int)_Image._depth.number]; _Dressing.bodys[Id].arm.left.lowers = new _Dressing._Arms_[(int)_Image._depth.number];
        for (int i = 0; i < _Dressing.bodys[Id].arm.right.uppers.Length; i++)
        {
            _Dressing.bodys[Id].arm.right.uppers[i] = new _Dressing._Arms_(); _Dressing.bodys[Id].arm.right.lowers[i] = new _Dressing._Arms_();

            _Dressing.bodys[Id].arm.left.uppers[i] = new _Dressing._Arms_(); _Dressing.bodys[Id].arm.left.lowers[i] = new _Dressing._Arms_();
        }
        // Right side: arm layers, sleeve and hand. The skin colour pair goes to the Hand_Back
        // parameters and the clothe pair to Hand_Front.
        Progress__Arm(Id, ref _Dressing.bodys[Id].arm.right.uppers, _column.arm_Right.uppers, ref _Dressing.bodys[Id].arm.right.lowers, _column.arm_Right.lowers, ref _Dressing.bodys[Id].arm.right.sleeve, _column.arm_Right.sleeve, ref _Dressing.bodys[Id].hand.right.sprite, _column.hand_Right.sprite, ref _Dressing.bodys[Id].hand.right.skin.color_.enable, ref _Dressing.bodys[Id].hand.right.skin.color_.value, _column.hand_Right.skin.color_.enable, _column.hand_Right.skin.color_.value, ref _Dressing.bodys[Id].hand.right.clothe.color_.enable, ref _Dressing.bodys[Id].hand.right.clothe.color_.value, _column.hand_Right.clothe.color_.enable, _column.hand_Right.clothe.color_.value);
        // The left side uses the same call with the left outputs and the left column blocks, so
        // both sides follow one rule set.
        Progress__Arm(Id, ref _Dressing.bodys[Id].arm.left.uppers, _column.arm_Left.uppers, ref _Dressing.bodys[Id].arm.left.lowers, _column.arm_Left.lowers, ref _Dressing.bodys[Id].arm.left.sleeve, _column.arm_Left.sleeve, ref _Dressing.bodys[Id].hand.left.sprite, _column.hand_Left.sprite, ref _Dressing.bodys[Id].hand.left.skin.color_.enable, ref _Dressing.bodys[Id].hand.left.skin.color_.value, _column.hand_Left.skin.color_.enable, _column.hand_Left.skin.color_.value, ref _Dressing.bodys[Id].hand.left.clothe.color_.enable, ref _Dressing.bodys[Id].hand.left.clothe.color_.value, _column.hand_Left.clothe.color_.enable, _column.hand_Left.clothe.color_.value);



        // Maps the leg sprite name. Four names are recognised, and an unknown name leaves the
        // sprite unchanged.
        if (db.db[Id][_column.leg.sprite] == "Full")
        {
            Set(ref _Dressing.bodys[Id].leg.sprite, _Image.leg_Sprite.id.full);
        }
        else if (db.db[Id][_column.leg.sprite] == "Bell")
        {
            Set(ref _Dressing.bodys[Id].leg.sprite, _Image.leg_Sprite.id.bell);
        }
        else if (db.db[Id][_column.leg.sprite] == "Lower")
        {
            Set(ref _Dressing.bodys[Id].leg.sprite, _Image.leg_Sprite.id.lower);
        }
        else if (db.db[Id][_column.leg.sprite] == "Empty")
        {
            Set(ref _Dressing.bodys[Id].leg.sprite, _Image.leg_Sprite.id.empty);
        }

        // Unlike arm and body layers, leg colours are not gated: every flag and colour cell is
        // read for both legs, upper and lower, through Bool_Set and Color_Set.
        db.Bool_Set(ref _Dressing.bodys[Id].leg.right.upper.color_.enable, db.db[Id][_column.leg.right.upper.color_.enable]);
        db.Color_Set(ref _Dressing.bodys[Id].leg.right.upper.color_.value, db.db[Id][_column.leg.right.upper.color_.value]);
        db.Bool_Set(ref _Dressing.bodys[Id].leg.right.lower.color_.enable, db.db[Id][_column.leg.right.lower.color_.enable]);
        db.Color_Set(ref _Dressing.bodys[Id].leg.right.lower.color_.value, db.db[Id][_column.leg.right.lower.color_.value]);
        db.Bool_Set(ref _Dressing.bodys[Id].leg.left.upper.color_.enable, db.db[Id][_column.leg.left.upper.color_.enable]);
        db.Color_Set(ref _Dressing.bodys[Id].leg.left.upper.color_.value, db.db[Id][_column.leg.left.upper.color_.value]);
        db.Bool_Set(ref _Dressing.bodys[Id].leg.left.lower.color_.enable, db.db[Id][_column.leg.left.lower.color_.enable]);
        db.Color_Set(ref _Dressing.bodys[Id].leg.left.lower.color_.value, db.db[Id][_column.leg.left.lower.color_.value]);



        // The foot flag is the last field converted for the row.
        db.Bool_Set(ref _Dressing.bodys[Id].foot, db.db[Id][_column.foot]);
    }

    /// <summary>
    /// Converts one side: the front and back entries of Uppers and Lowers, the sleeve, the hand
    /// sprite and two hand colour pairs. Outputs are indexed by _Image._depth.front and .back,
    /// while the column arrays are indexed by _arm_Depth.front and .back, so the two numbering
    /// schemes meet here. Depth entries other than front and back are left as allocated.
    /// </summary>
    private void Progress__Arm(int Id, ref _Dressing._Arms_[] Uppers, _Arm_[] Column_Uppers, ref _Dressing._Arms_[] Lowers, _Arm_[] Column_Lowers, ref _Dressing._Arms_ Sleeve, _Arm_ Column_Sleeve, ref int Hand_Sprite, int Column_Hand_Sprite, ref bool Hand_Back_Is_Color, ref Color Hand_Back_Color, int Column_Hand_Back_Is_Color, int Column_Hand_Back_Color, ref bool Hand_Front_Is_Color, ref Color Hand_Front_Color, int Column_Hand_Front_Is_Color, int Column_Hand_Front_Color)
    {
        // Each output depth takes its columns from the element picked by the matching _arm_Depth
        // selector.
        Progress__Arm_(Id, ref Uppers[(int)_Image._depth.front], Column_Uppers[_arm_Depth.front]); Progress__Arm_(Id, ref Uppers[(int)_Image._depth.back], Column_Uppers[_arm_Depth.back]);
        Progress__Arm_(Id, ref Lowers[(int)_Image._depth.front], Column_Lowers[_arm_Depth.front]); Progress__Arm_(Id, ref Lowers[(int)_Image._depth.back], Column_Lowers[_arm_Depth.back]);
        // The sleeve has no depth and goes through the same enable-gated conversion as the arm
        // layers.
        Progress__Arm_(Id, ref Sleeve, Column_Sleeve);
        
        // Maps the hand sprite name. Standard, Cover and Kimono are recognised, and any other text
        // leaves Hand_Sprite unchanged.
        if (db.db[Id][Column_Hand_Sprite] == "Standard")
        {
            Set(ref Hand_Sprite, _Image.hand_Sprite.id.standard);
        }
        else if (db.db[Id][Column_Hand_Sprite] == "Cover")
        {
            Set(ref Hand_Sprite, _Image.hand_Sprite.id.cover);
        }
        else if (db.db[Id][Column_Hand_Sprite] == "Kimono")
        {
            Set(ref Hand_Sprite, _Image.hand_Sprite.id.kimono);
        }

        // Both hand colour pairs are always read, with no enable gate on the hand itself.
        db.Enable_Color_Set(ref Hand_Back_Is_Color, ref Hand_Back_Color, Id, Column_Hand_Back_Is_Color, Column_Hand_Back_Color);
        db.Enable_Color_Set(ref Hand_Front_Is_Color, ref Hand_Front_Color, Id, Column_Hand_Front_Is_Color, Column_Hand_Front_Color);
    }

    /// <summary>
    /// Enable_Set reads the layer flag. The colour pair is read only when the layer is enabled, so
    /// a disabled layer keeps whatever colour it already had.
    /// </summary>
    private void Progress__Arm_(int Id, ref _Dressing._Arms_ Arm, _Arm_ Column)
    {
        db.Enable_Set(ref Arm.enable, db.db[Id][Column.enable]);
        if (Arm.enable)
        {
            db.Enable_Color_Set(ref Arm.color_.enable, ref Arm.color_.value, Id, Column.color_.enable, Column.color_.value);
        }
    }

    /// <summary>
    /// Passes the current slot type and the expand.enable column so db can decide whether row Id
    /// opens a group. main_Menu and expand_Id are updated by reference.
    /// </summary>
    private void Progress__Check__Expand__Start(int Id)
    {
        db.Expand__Check__Start(_Dressing._type.body, Id, _column.expand.enable, ref _progress.main_Menu, ref _progress.expand_Id, _progress.slot_Type);
    }

    /// <summary>
    /// Closes the group identified by expand_Id at row Id. main_Menu is passed by reference and can
    /// be changed by the call.
    /// </summary>
    private void Progress__Check__Expand__End(int Id)
    {
        db.Expand__Check__End(ref _progress.main_Menu, Id, _Dressing._type.body, _progress.expand_Id);
    }

    /// <summary>
    /// Adds row Id to group expand_Id, passing the contain and icon columns for db to read. Only
    /// the expand_Id value is passed, so _progress itself is not handed over here.
    /// </summary>
    private void Progress__Check__Expand__Icon(int Id)
    {
        db.Expand__Check__Icon(_Dressing._type.body, _progress.expand_Id, Id, _column.expand.contain, _column.expand.icon);
    }
}
