/*
 * Turns the face table of the dressing database into per-face settings. Init numbers the face ids
 * and the table columns, reads the face CSV into db.db, builds one _Dressing.Types.Faces entry per
 * face id and starts the database progress counter. Each Progress call then handles a batch of
 * rows. For each row, Progress_ updates the expand grouping state kept in _progress, copies the
 * name and price into the shared common entries, and maps the text cells for eyes, extras, brow,
 * nose, beard and mouth to ids by first-match string comparison with a fallback id. Column indices
 * in _column must be set by Column_ before any row is read.
 */
using UnityEngine;
using System.Globalization;

/// <summary>
/// The row index Id is used both as the row of db.db and as the index into _Dressing.faces and the
/// face entries of _Dressing._commons, so table rows and face entries share one numbering.
/// </summary>
public class Init__Db__Dressing__Face : MyBehaviour
{

    /// <summary>
    /// Database component holding the parsed table db.db, whose cells are strings compared against
    /// names below, and the helpers for flags, prices, colors, vectors, expand grouping and
    /// progress that every step here calls.
    /// </summary>
    public Init__Database db;

    /// <summary>
    /// Used once in Init to set up the common container for the face type before the face array is
    /// built.
    /// </summary>
    public Init__Db__Dressing dressing;

    public Init__Db__Dressing__Face__Eyes              eyes;
    public Init__Db__Dressing__Face__Eyes_Plus        eyes_Plus;
    public Init__Db__Dressing__Face__Eyes_Parts      eyes_Parts;
    public Init__Db__Dressing__Face__Brow               brow;
    public Init__Db__Dressing__Face__Nose                nose;
    public Init__Db__Dressing__Face__Face_Plus        face_Plus;
    public Init__Db__Dressing__Face__Beard              beard;
    public Init__Db__Dressing__Face__Mouth              mouth;

    /// <summary>
    /// Column indices for the face table, filled by Column_. Every db.db[Id][...] lookup below
    /// takes its cell index from here; before Column_ runs, every field is the int default 0, so
    /// every lookup would read the first column.
    /// </summary>
    private _Column            _column = new _Column();

    /// <summary>
    /// Grouping state that lives across rows and across Progress calls: main_Menu chooses which
    /// expand check the next row gets, and expand_Id carries the current group into the end, icon
    /// and last checks.
    /// </summary>
    private Init__Db__Dressing._Progress _progress = new Init__Db__Dressing._Progress();



/********************* INIT *********************/

    public void Init()
    {
        // Ids are numbered first because the value the last Order call in Id_ leaves in
        // numbers[face] sizes the faces array and the progress run below; columns come next so
        // that row lookups have their indices.
        Id_();
        Column_();

        // Database
        _Database.Read(ref db.db, db._path.dressing.face, db._headline.dressing.face, _Database._split.csv);

        // Dressing
        dressing.Common__Container(_Dressing._type.face);

        // One entry per face id, so the array length equals the value Id_ left in numbers[face];
        // row Id later writes into faces[Id].
        _Dressing.faces = new _Dressing.Types.Faces[_Dressing._id.numbers[_Dressing._type.face]];

        // Each slot gets its own object, so the Progress steps can write fields such as eyes.id
        // and slot.head.color without meeting a null element.
        for (int I=0; I<_Dressing.faces.Length; I++)
        {
            _Dressing.faces[I] = new _Dressing.Types.Faces();
        }

        // Progress
        db.Progress__Start(_Dressing._id.numbers[_Dressing._type.face]);
    }


/********************* ID *********************/

    private void Id_()
    {
        int I = -1;

        Order(ref I, ref _Dressing._id.face.eyes.eyes_3);
        Order(ref I, ref _Dressing._id.face.eyes.eyes_2_5);
        Order(ref I, ref _Dressing._id.face.eyes.eyes_Dot);
        Order(ref I, ref _Dressing._id.face.eyes.eyes_Circle);
        Order(ref I, ref _Dressing._id.face.eyes.eyes_Smile_A);
        Order(ref I, ref _Dressing._id.face.eyes.eyes_Smile_B);
        Order(ref I, ref _Dressing._id.face.eyes.eyes_Close);
        Order(ref I, ref _Dressing._id.face.eyes.eyes_Helpless_A);
        Order(ref I, ref _Dressing._id.face.eyes.eyes_Hostility);
        Order(ref I, ref _Dressing._id.face.eyes.eyes_Cross);
        Order(ref I, ref _Dressing._id.face.eyes.eyes_Crossover);
        Order(ref I, ref _Dressing._id.face.eyes.eyes_Ring.small);
        Order(ref I, ref _Dressing._id.face.eyes.eyes_Ring.large);
        Order(ref I, ref _Dressing._id.face.eyes.brow_Dot__Eyes_2);
        Order(ref I, ref _Dressing._id.face.eyes.brow_2_5__Eyes_1_5);
        Order(ref I, ref _Dressing._id.face.eyes.brow_3__Eyes_Dot);
        Order(ref I, ref _Dressing._id.face.eyes.brow_3_Outside__Eyes_Dot);
        Order(ref I, ref _Dressing._id.face.eyes.brow_2__Eyes_Dot_Back);
        Order(ref I, ref _Dressing._id.face.eyes.brow_3__Eyes_Dot_Back);
        Order(ref I, ref _Dressing._id.face.eyes.eyes_Cat_3_2);
        Order(ref I, ref _Dressing._id.face.eyes.eyes_Cat_4_3);
        Order(ref I, ref _Dressing._id.face.eyes.eyes_Panda);
        Order(ref I, ref _Dressing._id.face.eyes.eyes_Dot__Tear);
        Order(ref I, ref _Dressing._id.face.eyes.eyes_Close__Tear);
        Order(ref I, ref _Dressing._id.face.eyes.mario);
        Order(ref I, ref _Dressing._id.face.eyes.brow_Dot_Pink__Eyes_3);
        Order(ref I, ref _Dressing._id.face.eyes.fire);
        Order(ref I, ref _Dressing._id.face.eyes.glasses.no_Frame.black_Blue);
        Order(ref I, ref _Dressing._id.face.eyes.glasses.no_Frame.black_Grey);
        Order(ref I, ref _Dressing._id.face.eyes.glasses.frame.black_Blue);
        Order(ref I, ref _Dressing._id.face.eyes.glasses.frame.black_Grey);
        Order(ref I, ref _Dressing._id.face.eyes.glasses.flat_Upper_Black);

        Order(ref I, ref _Dressing._id.face.mouth.eyes_3__Mouth_Dot);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_2_5__Mouth_2__1_5);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot__Mouth_Dot_A);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot__Mouth_Dot_B);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot__Mouth_3_1);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot__Mouth_3_2);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Circle__Mouth_Dot);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Smile.a.mouth_Dot);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Smile.a.mouth_1_2);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Smile.b.mouth_1_1);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Smile.b.mouth_2_1);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Close_2__Mouth_2_1);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Close_2_5__Mouth_2_1);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Close_2__Mouth_3_2);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Helpless_A__Mouth_3_1);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Helpless_A__Mouth_3_2);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot__Mouth_Notch_Right_3_2);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot_Right_Squint__Mouth_Smile_5__1_5);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_2__Mouth_Smile_7_2);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot__Mouth_Smile_7_2);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_2__Mouth_Sad_5_2);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Hostility__Mouth_1_2);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Emoji_Small__Mouth_Smile_Side_4_2);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Emoji_Large__Mouth_Notch_Right_3_2);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Alien__Mouth_Dot);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Ring.small.mouth_Dot);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Ring.small.mouth_2_1);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Ring.large.mouth_Dot);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Ring.large.mouth_3_1);
        Order(ref I, ref _Dressing._id.face.mouth.brow_Dot__Eyes_2__Mouth_Dot);
        Order(ref I, ref _Dressing._id.face.mouth.brow_Slant_2_2__Eyes_2__Mouth_Dot);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Cat_3_2__Mouth_Cat_3_5__1);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Cat_4_3__Mouth_Dot);
        Order(ref I, ref _Dressing._id.face.mouth.brow_Arc_3_2_2_1_Inside__Eyes_Cat_4_3__Mouth_Dot);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot__Brow_3_1_Sp1_High__Mouth_Dot);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot_Back__Brow_3_1_Sp1_High__Mouth_Dot);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Evil__Mouth_Evil_5_1);
        Order(ref I, ref _Dressing._id.face.mouth.glasses.no_Frame.black_Blue__Mouth_2_1);
        Order(ref I, ref _Dressing._id.face.mouth.glasses.no_Frame.black_Grey__Mouth_2_1);
        Order(ref I, ref _Dressing._id.face.mouth.glasses.frame.black_Blue__Mouth_1_2);
        Order(ref I, ref _Dressing._id.face.mouth.glasses.frame.black_Grey__Mouth_1_2);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Slant_2_2_Monocle_Grey_Grey__Mouth_Asymmetry);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot__Face_Dot);
        Order(ref I, ref _Dressing._id.face.mouth.eyes_Dot__Face_2_1);

        Order(ref I, ref _Dressing._id.face.nose.eyes_3__Nose_Dot);
        Order(ref I, ref _Dressing._id.face.nose.eyes_Helpless_B__Nose_2_2);
        Order(ref I, ref _Dressing._id.face.nose.eyes_Skull__Nose_Dot_Black);
        Order(ref I, ref _Dressing._id.face.nose.eyes_Sans__Nose_Dot_Black__Mouth_Sans);

        Order(ref I, ref _Dressing._id.face.beard.eyes_Dot__Beard_n_Solid_5_2_1_1);
        Order(ref I, ref _Dressing._id.face.beard.eyes_Dot__Brow_Slant_3_2_Sp3__Beard_n_Dent_5_3_1_2);

        Order(ref I, ref _Dressing._id.face.plus.eyes_Dot__Mouth_Dot_Pink__Face_Dot_Narrow);
        Order(ref I, ref _Dressing._id.face.plus.eyes_Dot__Mouth_Dot_Pink__Face_2_1_Narrow);
        Order(ref I, ref _Dressing._id.face.plus.brow_Dot__Eyes_2__Mouth_Dot__Face_2_1_Narrow);

        Order(ref I, ref _Dressing._id.face.other.eyes_2_Socket);
        Order(ref I, ref _Dressing._id.face.other.eyes_Dot_Socket_2);
        Order(ref I, ref _Dressing._id.face.other.eyes_Dot_Socket_2_3);
        Order(ref I, ref _Dressing._id.face.other.eyes_2_Down_Socket_2_3);
        Order(ref I, ref _Dressing._id.face.other.eyes_Dot_Socket_Sharp);
        Order(ref I, ref _Dressing._id.face.other.eyes_Dot_Right_Socket);
        Order(ref I, ref _Dressing._id.face.other.brow_Arc_3_2_1_2_Inside__Eyes_Dot_Socket_2);
        Order(ref I, ref _Dressing._id.face.other.brow_Arc_3_2_2_2_Inside__Eyes_Dot_Socket_2);
        // The empty face is numbered after all the real faces.
        Order(ref I, ref _Dressing._id.face.empty);

        // This must stay the last call. Init uses the value it leaves as the number of faces, so
        // an id numbered after it would fall outside _Dressing.faces.
        Order(ref I, ref _Dressing._id.numbers[_Dressing._type.face]);
    }


/********************* COLUMN *********************/

    private void Column_()
    {
        // Same counting scheme as Id_, but here the results are cell indices into each db.db row.
        // This list must therefore follow the left-to-right column order of the face CSV; a
        // misplaced line makes every later field read its neighbour's cell.
        int I = -1;

        Order(ref I, ref _column.type);
        Order(ref I, ref _column.name);
        Order(ref I, ref _column.expand.enable);
        Order(ref I, ref _column.expand.contain);
        Order(ref I, ref _column.expand.icon);
        Order(ref I, ref _column.price);
        Order(ref I, ref _column.data_Name);
        Order(ref I, ref _column.eyes.id);
        // The x and y offset columns are read together by db.Vector2_Set in Progress__Eyes.
        Order(ref I, ref _column.eyes.position_Offset.x);
        Order(ref I, ref _column.eyes.position_Offset.y);
        Order(ref I, ref _column.eyes_Plus);
        Order(ref I, ref _column.eyes_Parts.enable);
        Order(ref I, ref _column.eyes_Parts.id);
        // The eye parts offset has only a y column; Progress__Eyes_Parts parses it with
        // float.TryParse.
        Order(ref I, ref _column.eyes_Parts.position_Offset.y);
        Order(ref I, ref _column.brow);
        Order(ref I, ref _column.nose.enable);
        Order(ref I, ref _column.nose.id);
        Order(ref I, ref _column.face_Plus);
        Order(ref I, ref _column.beard.enable);
        Order(ref I, ref _column.beard.id);
        Order(ref I, ref _column.mouth);
        // Last column: the head color cell passed to db.Color_Set at the end of Progress_.
        Order(ref I, ref _column.slot.head.color);
    }

    /// <summary>
    /// Column map whose nested classes follow the shape of the _Dressing.faces entries; each int is
    /// a cell index, not a value.
    /// </summary>
    private class _Column
    {
        public int type;
        public int name;
        public int price;

        public int data_Name;

        public int eyes_Plus;

        public int brow;

        public int face_Plus;

        public int mouth;

        public Expand                                 expand = new Expand();
        public Eyes                                     eyes = new Eyes();
        public Eyes_Parts                         eyes_Parts = new Eyes_Parts();
        public Nose                                     nose = new Nose();
        public Beard                                   beard = new Beard();
        public Slot                                     slot = new Slot();

        /// <summary>
        /// Cells that drive grouping in Progress_. A row with enable set, or without contain set,
        /// closes the open group and is checked as a new start. A row with contain set and enable
        /// clear counts as a member, and only its icon cell is checked.
        /// </summary>
        public class Expand
        {
            public int enable;
            public int contain;
            public int icon;
        }

        public class Eyes
        {
            public int id;
            public Position_Offset    position_Offset = new Position_Offset();

            public class Position_Offset
            {
                public int x;
                public int y;
            }
        }

        public class Eyes_Parts
        {
            public int enable;
            public int id;
            public Position_Offset    position_Offset = new Position_Offset();

            public class Position_Offset
            {
                public int y;
            }
        }

        public class Nose
        {
            public int enable;
            public int id;
        }

        public class Beard
        {
            public int enable;
            public int id;
        }
        
        /// <summary>
        /// Mirrors faces[Id].slot.head.color; the color is the only slot column.
        /// </summary>
        public class Slot
        {
            public Head        head = new Head();

            public class Head
            {
                public int color;
            }
        }
    }

    public void Column__Sprite(ref int I, ref _Face_Sprite Sprite)
    {
        Sprite = new _Face_Sprite();

        Order(ref I, ref Sprite.sprite_Name);
        Order(ref I, ref Sprite.size.w);
        Order(ref I, ref Sprite.size.h);
        Order(ref I, ref Sprite.scale.x);
        Order(ref I, ref Sprite.scale.y);
        Order(ref I, ref Sprite.position.x);
        Order(ref I, ref Sprite.position.y);
    }

    /// <summary>
    /// Column indices for one sprite record; Progress__Sprite uses them to read a row into a
    /// _Dressing._Face_Sprite.
    /// </summary>
    public class _Face_Sprite
    {
        public int sprite_Name;
        public Size         size = new Size();
        public Scale       scale = new Scale();
        public Position position = new Position();

        public class Size
        {
            public int w;
            public int h;
        }

        public class Scale
        {
            public int x;
            public int y;
        }

        public class Position
        {
            public int x;
            public int y;
        }
    }

    public void Column__Sprites(ref int I, ref _Face_Sprite[] Sprites)
    {
        for (int D=0; D<Sprites.Length; D++)
        {
            // Passing the element by ref lets Column__Sprite store its new object in the array
            // slot itself.
            Column__Sprite(ref I, ref Sprites[D]);
        }
    }


/********************* PROGRESS *********************/

    public void Progress()
    {
        // Handles one batch, from row db.progress up to per_Frame rows further on, e.g. progress
        // 40 with per_Frame 10 covers rows 40 to 49. db.progress is not advanced in this method.
        int Start          = db.progress;
        int End            = Start + db._progress.per_Frame;

        for (int Id = Start; Id < End; Id++)
        {
            Progress_(Id);
            // The check runs after each row, so the row that makes it return true has already been
            // processed and the rest of the batch is skipped.
            if (db.Progress__Check_Length()) { return; }
        }
    }

    private void Progress_(int Id)
    {
        // While main_Menu is set, the row is only tested as the start of a group. Otherwise it
        // either closes the current group and is retested as a start, or it is an icon row of that
        // group.
        if (_progress.main_Menu) { Progress__Check__Expand__Start(Id); }
        else
        {
            // A row with the enable flag, or one without the contain flag, cannot belong to the
            // open group. End runs first, so the group is closed before Start looks at the same
            // row.
            if (db.Term_True (db.db[Id][_column.expand.enable])
             || !db.Term_True(db.db[Id][_column.expand.contain]))
            { Progress__Check__Expand__End  (Id);
              // Start sees the state End just left, so swapping these two calls would test the new
              // start against the old group.
              Progress__Check__Expand__Start(Id); }

            else { Progress__Check__Expand__Icon(Id); }
        }

        // Runs for every row after the branch above. main_Menu is passed by ref, so it can change
        // the state the next row sees.
        db.Expand__Check__Last(ref _progress.main_Menu, Id, _Dressing._type.face, _progress.expand_Id);

        // The data name is copied straight from its cell into the common entry of this face.
        MyBehaviour.Set(ref _Dressing._commons[_Dressing._type.face][Id].data_Name,
            db.db[Id][_column.data_Name]);

        // The price cell is converted by db.Price_Set into the common entry for the same face id.
        db.Price_Set(db.db[Id][_column.price],
            ref _Dressing._commons[_Dressing._type.face][Id].price);

        // Each part step reads its own cells of row Id and writes different fields of faces[Id],
        // so none of them depends on another's result.
        Progress__Eyes      (Id);
        Progress__Eyes_Plus (Id);
        Progress__Eyes_Parts(Id);        
        Progress__Brow      (Id);
        Progress__Nose      (Id);
        Progress__Face_Plus (Id);
        Progress__Beard     (Id);
        Progress__Mouth     (Id);

        // The head color is converted from its cell last, after all part ids are set.
        db.Color_Set(ref _Dressing.faces[Id].slot.head.color, db.db[Id][_column.slot.head.color]);
    }

    /// <summary>
    /// Compares the eyes cell against each known name in turn and stops at the first match. String
    /// == is exact and case-sensitive, so a cell of "empty" or one with a trailing space matches
    /// nothing and reaches the fallback below.
    /// </summary>
    private void Progress__Eyes(int Id)
    {
        if (Term__Progress__Eyes(Id, "Empty",
            _Dressing._id._face.eyes.empty)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1_1",
            _Dressing._id._face.eyes.eyeball__Rect__1_1)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1_1__Right_Squint",
            _Dressing._id._face.eyes.eyeball__Rect__1_1__Right_Squint)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1_2",
            _Dressing._id._face.eyes.eyeball__Rect__1_2)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1__2_5",
            _Dressing._id._face.eyes.eyeball__Rect__1__2_5)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1_3",
            _Dressing._id._face.eyes.eyeball__Rect__1_3)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__2_1",
            _Dressing._id._face.eyes.eyeball__Rect__2_1)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__2_5__1",
            _Dressing._id._face.eyes.eyeball__Rect__2_5__1)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Circle__2",
            _Dressing._id._face.eyes.eyeball__Circle__2)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Smile_A",
            _Dressing._id._face.eyes.eyeball__Smile_A)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Smile_B",
            _Dressing._id._face.eyes.eyeball__Smile_B)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Helpless_A",
            _Dressing._id._face.eyes.eyeball__Helpless_A)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Helpless_B",
            _Dressing._id._face.eyes.eyeball__Helpless_B)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Hostility",
            _Dressing._id._face.eyes.eyeball__Hostility)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Cross",
            _Dressing._id._face.eyes.eyeball__Cross)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Crossover",
            _Dressing._id._face.eyes.eyeball__Crossover)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Right__Slant_Inside__2_2",
            _Dressing._id._face.eyes.eyeball__Right__Slant_Inside__2_2)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1_2___Socket__Top__Rect__1_1",
            _Dressing._id._face.eyes.eyeball__Rect__1_2___Socket__Top__Rect__1_1)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1_3___Socket__Top__Rect__1_1",
            _Dressing._id._face.eyes.eyeball__Rect__1_3___Socket__Top__Rect__1_1)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1_1___Socket__Top__Rect__3_1",
            _Dressing._id._face.eyes.eyeball__Rect__1_1___Socket__Top__Rect__3_1)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1_1___Socket__Top__Rect__3_1__Outside",
            _Dressing._id._face.eyes.eyeball__Rect__1_1___Socket__Top__Rect__3_1__Outside)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1_5__1___Socket__Top__Rect__2_5__1",
            _Dressing._id._face.eyes.eyeball__Rect__1_5__1___Socket__Top__Rect__2_5__1)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1_2___Socket__Slant_Outside__2_2",
            _Dressing._id._face.eyes.eyeball__Rect__1_2___Socket__Slant_Outside__2_2)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1_1__Left___Socket__Top__Rect__2_1",
            _Dressing._id._face.eyes.eyeball__Rect__1_1__Left___Socket__Top__Rect__2_1)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1_1__Left___Socket__Top__Rect__3_1",
            _Dressing._id._face.eyes.eyeball__Rect__1_1__Left___Socket__Top__Rect__3_1)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1_1__Right___Socket__Rect__1_1__Left",
            _Dressing._id._face.eyes.eyeball__Rect__1_1__Right___Socket__Rect__1_1__Left)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1_2___Socket__Outside__Rect__1_2",
            _Dressing._id._face.eyes.eyeball__Rect__1_2___Socket__Outside__Rect__1_2)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1_1__Down___Socket__Outside__Rect__1_2",
            _Dressing._id._face.eyes.eyeball__Rect__1_1__Down___Socket__Outside__Rect__1_2)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1_1___Socket__Large__Rect__2_3",
            _Dressing._id._face.eyes.eyeball__Rect__1_1___Socket__Large__Rect__2_3)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1_2__Down___Socket__Large__Rect__2_3",
            _Dressing._id._face.eyes.eyeball__Rect__1_2__Down___Socket__Large__Rect__2_3)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1_1___Socket__Sharp__3_2",
            _Dressing._id._face.eyes.eyeball__Rect__1_1___Socket__Sharp__3_2)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1_1___Socket__Circle__2",
            _Dressing._id._face.eyes.eyeball__Rect__1_1___Socket__Circle__2)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1_1___Socket__Circle__3",
            _Dressing._id._face.eyes.eyeball__Rect__1_1___Socket__Circle__3)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__1_1___Tear",
            _Dressing._id._face.eyes.eyeball__Rect__1_1___Tear)) { }

        else if (Term__Progress__Eyes(Id, "Eyeball__Rect__2_1___Tear",
            _Dressing._id._face.eyes.eyeball__Rect__2_1___Tear)) { }

        else if (Term__Progress__Eyes(Id, "Emoji_Small",
            _Dressing._id._face.eyes.emoji_Small)) { }

        else if (Term__Progress__Eyes(Id, "Emoji_Large",
            _Dressing._id._face.eyes.emoji_Large)) { }

        else if (Term__Progress__Eyes(Id, "Mario",
            _Dressing._id._face.eyes.mario)) { }

        else if (Term__Progress__Eyes(Id, "Fire",
            _Dressing._id._face.eyes.fire)) { }

        else if (Term__Progress__Eyes(Id, "Cat__3_2",
            _Dressing._id._face.eyes.cat_3_2)) { }

        else if (Term__Progress__Eyes(Id, "Cat__4_3",
            _Dressing._id._face.eyes.cat_4_3)) { }

        else if (Term__Progress__Eyes(Id, "Panda",
            _Dressing._id._face.eyes.panda)) { }

        else if (Term__Progress__Eyes(Id, "Alien",
            _Dressing._id._face.eyes.alien)) { }

        else if (Term__Progress__Eyes(Id, "Evil",
            _Dressing._id._face.eyes.evil)) { }

        else if (Term__Progress__Eyes(Id, "Skull",
            _Dressing._id._face.eyes.skull)) { }

        else if (Term__Progress__Eyes(Id, "Sans",
            _Dressing._id._face.eyes.sans)) { }

        else {

        // Any name not listed, including a blank cell, gives the 1x1 rectangle eyeball rather than
        // the empty id.
        MyBehaviour.Set(ref _Dressing.faces[Id].eyes.id, _Dressing._id._face.eyes.eyeball__Rect__1_1); }

        // The offset is read for every row, whichever branch chose the id, from the x and y
        // columns set in Column_.
        db.Vector2_Set(ref _Dressing.faces[Id].eyes.position_Offset, Id,
            _column.eyes.position_Offset.x,
            _column.eyes.position_Offset.y);
    }

    /// <summary>
    /// Shared matcher: it writes Eyes_Id into faces[Face_Id].eyes.id only on an exact match and
    /// returns whether it did, which lets the caller's else-if chain stop at the first hit. The
    /// other Term__ methods below follow the same pattern for their own column and field.
    /// </summary>
    private bool Term__Progress__Eyes(int Face_Id, string Name, int Eyes_Id)
    {
        if (db.db[Face_Id][_column.eyes.id] == Name)
        {
            MyBehaviour.Set(ref _Dressing.faces[Face_Id].eyes.id, Eyes_Id);

            return true;

        } else return false;
    }

    /// <summary>
    /// "Empty" is the only recognised name, and the fallback passes the same empty id, so the text
    /// of this cell cannot select any other value.
    /// </summary>
    private void Progress__Eyes_Plus(int Id)
    {
        if (Term__Progress__Eyes_Plus(Id, "Empty",
            _Dressing._id._face.eyes_Plus.empty)) { }

        else {

        MyBehaviour.Set(ref _Dressing.faces[Id].eyes_Plus, _Dressing._id._face.eyes_Plus.empty); }
    }

    private bool Term__Progress__Eyes_Plus(int Face_Id,
        string Name, int Eyes_Plus_Id)
    {
        if (db.db[Face_Id][_column.eyes_Plus] == Name)
        {
            MyBehaviour.Set(ref _Dressing.faces[Face_Id].eyes_Plus, Eyes_Plus_Id);

            return true;

        } else return false;
    }

    /// <summary>
    /// The enable cell is parsed first. When it is false, neither the id nor the offset is assigned
    /// here, so both keep whatever values they already held.
    /// </summary>
    private void Progress__Eyes_Parts(int Id)
    {
        db.Bool_Set(ref _Dressing.faces[Id].eyes_Parts.enable,
            db.db[Id][_column.eyes_Parts.enable]);

        if (_Dressing.faces[Id].eyes_Parts.enable)
        {
            if (Term__Progress__Eyes_Parts(Id, "Glasses_No_Frame__Blue_Light",
                _Dressing._id._face.eyes_Parts.glasses.no_Frame.blue_Light)) { }

            else if (Term__Progress__Eyes_Parts(Id, "Glasses_No_Frame__Grey_30",
                _Dressing._id._face.eyes_Parts.glasses.no_Frame.grey)) { }

            else if (Term__Progress__Eyes_Parts(Id, "Glasses_Frame__Blue_Light",
                _Dressing._id._face.eyes_Parts.glasses.frame.blue_Light)) { }

            else if (Term__Progress__Eyes_Parts(Id, "Glasses_Frame__Grey_30",
                _Dressing._id._face.eyes_Parts.glasses.frame.grey)) { }

            else if (Term__Progress__Eyes_Parts(Id, "Glasses_Flat__Black",
                _Dressing._id._face.eyes_Parts.glasses.flat.black)) { }

            else if (Term__Progress__Eyes_Parts(Id, "Monocle__Grey",
                _Dressing._id._face.eyes_Parts.monocle.grey)) { }

            else {

            // An unknown name with the flag on falls back to the frameless light-blue glasses.
            MyBehaviour.Set(ref _Dressing.faces[Id].eyes_Parts.id, _Dressing._id._face.eyes_Parts.glasses.no_Frame.blue_Light); }            

            // The invariant culture makes "0.5" mean one half whatever the device locale is, and
            // AllowThousands also accepts "1,000.5" as 1000.5. On failure TryParse writes 0 into
            // the offset, and the return value is ignored, so a bad cell gives a zero offset
            // without error.
            float.TryParse(db.db[Id][_column.eyes_Parts.position_Offset.y],
                NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.faces[Id].eyes_Parts.position_Offset.y);
        }
    }

    /// <summary>
    /// The id is matched against the eyes_Parts.id column, not the enable column parsed before.
    /// </summary>
    private bool Term__Progress__Eyes_Parts(int Face_Id, string Name, int Eyes_Parts_Id)
    {
        if (db.db[Face_Id][_column.eyes_Parts.id] == Name)
        {
            MyBehaviour.Set(ref _Dressing.faces[Face_Id].eyes_Parts.id, Eyes_Parts_Id);

            return true;

        } else return false;
    }

    /// <summary>
    /// The empty brow is selected by the MyBehaviour.str_Underline marker rather than by a word
    /// such as "Empty", the same marker Progress__Sprite treats as no sprite. Unknown names also
    /// give the empty brow.
    /// </summary>
    private void Progress__Brow(int Id)
    {
        if (Term__Progress__Brow(Id, MyBehaviour.str_Underline,
            _Dressing._id._face.brow.empty)) { }

        else if (Term__Progress__Brow(Id, "Rect__3_1__High_2",
            _Dressing._id._face.brow.rect._3_1__High_2)) { }

        else if (Term__Progress__Brow(Id, "Arc__Inside__3_2__1_2",
            _Dressing._id._face.brow.arc.inside._3_2__1_2)) { }

        else if (Term__Progress__Brow(Id, "Arc__Inside__3_2__2_1",
            _Dressing._id._face.brow.arc.inside._3_2__2_1)) { }

        else if (Term__Progress__Brow(Id, "Arc__Inside__3_2__2_2",
            _Dressing._id._face.brow.arc.inside._3_2__2_2)) { }

        else if (Term__Progress__Brow(Id, "Arc__Outside__3_2__2_1__Space_3",
            _Dressing._id._face.brow.arc.outside._3_2__2_1__Space_3)) { }

        else {

        MyBehaviour.Set(ref _Dressing.faces[Id].brow, _Dressing._id._face.brow.empty); }
    }

    private bool Term__Progress__Brow(int Face_Id, string Name, int Brow_Id)
    {
        if (db.db[Face_Id][_column.brow] == Name)
        {
            MyBehaviour.Set(ref _Dressing.faces[Face_Id].brow, Brow_Id);

            return true;

        } else return false;
    }

    /// <summary>
    /// Same enable-then-name pattern as the eye parts. With the flag off the nose id is not
    /// assigned here; with it on, an unknown name gives the plain 1x1 nose.
    /// </summary>
    private void Progress__Nose(int Id)
    {
        db.Bool_Set(ref _Dressing.faces[Id].nose.enable,
            db.db[Id][_column.nose.enable]);

        if (_Dressing.faces[Id].nose.enable)
        {
            if (Term__Progress__Nose(Id, "Rect__1_1",
                _Dressing._id._face.nose.rect._1_1)) { }

            else if (Term__Progress__Nose(Id, "Rect__1_1__Black",
                _Dressing._id._face.nose.rect._1_1__Black)) { }

            else if (Term__Progress__Nose(Id, "Rect__1_1__Skull",
                _Dressing._id._face.nose.rect._1_1__Skull)) { }

            else if (Term__Progress__Nose(Id, "Rect__2_2",
                _Dressing._id._face.nose.rect._2_2)) { }

            else {

            MyBehaviour.Set(ref _Dressing.faces[Id].nose.id, _Dressing._id._face.nose.rect._1_1); }
        }
    }

    private bool Term__Progress__Nose(int Face_Id, string Name, int Nose_Id)
    {
        if (db.db[Face_Id][_column.nose.id] == Name)
        {
            MyBehaviour.Set(ref _Dressing.faces[Face_Id].nose.id, Nose_Id);

            return true;

        } else return false;
    }

    /// <summary>
    /// Uses the underline marker for empty, like the brow; unknown names also fall back to empty.
    /// </summary>
    private void Progress__Face_Plus(int Id)
    {
        if (Term__Progress__Face_Plus(Id, MyBehaviour.str_Underline,
            _Dressing._id._face.face_Plus.empty)) { }

        else if (Term__Progress__Face_Plus(Id, "Rect__1_1__Pink",
            _Dressing._id._face.face_Plus.rect._1_1__Pink)) { }

        else if (Term__Progress__Face_Plus(Id, "Rect__2_1__Pink",
            _Dressing._id._face.face_Plus.rect._2_1__Pink)) { }

        else {

        MyBehaviour.Set(ref _Dressing.faces[Id].face_Plus, _Dressing._id._face.face_Plus.empty);}
    }

    private bool Term__Progress__Face_Plus(int Face_Id, string Name, int Face_Plus_Id)
    {
        if (db.db[Face_Id][_column.face_Plus] == Name)
        {
            MyBehaviour.Set(ref _Dressing.faces[Face_Id].face_Plus, Face_Plus_Id);

            return true;

        } else return false;
    }

    /// <summary>
    /// Gated by its flag like the nose; with the flag on, an unknown name gives the solid beard.
    /// </summary>
    private void Progress__Beard(int Id)
    {
        db.Bool_Set(ref _Dressing.faces[Id].beard.enable,
            db.db[Id][_column.beard.enable]);

        if (_Dressing.faces[Id].beard.enable)
        {
            if (Term__Progress__Beard(Id, "n_Solid__5_2",
                _Dressing._id._face.beard.n_Solid__5_2)) { }

            else if (Term__Progress__Beard(Id, "n_Dent__5_3",
                _Dressing._id._face.beard.n_Dent__5_3)) { }

            else {

            MyBehaviour.Set(ref _Dressing.faces[Id].beard.id, _Dressing._id._face.beard.n_Solid__5_2);}
        }
    }

    private bool Term__Progress__Beard(int Face_Id, string Name, int Beard_Id)
    {
        if (db.db[Face_Id][_column.beard.id] == Name)
        {
            MyBehaviour.Set(ref _Dressing.faces[Face_Id].beard.id, Beard_Id);

            return true;

        } else return false;
    }

    /// <summary>
    /// Two empty variants exist: "Empty__Empty" and "Empty__Standard" map to different ids, and the
    /// fallback for unknown names is empty.standard, not empty.empty.
    /// </summary>
    private void Progress__Mouth(int Id)
    {
        if (Term__Progress__Mouth(Id, "Empty__Empty",
            _Dressing._id._face.mouth.empty.empty)) { }

        else if (Term__Progress__Mouth(Id, "Empty__Standard",
            _Dressing._id._face.mouth.empty.standard)) { }

        else if (Term__Progress__Mouth(Id, "Rect__1_1",
            _Dressing._id._face.mouth.rect._1_1)) { }

        else if (Term__Progress__Mouth(Id, "Rect__1_1__Upper",
            _Dressing._id._face.mouth.rect._1_1__Upper)) { }

        else if (Term__Progress__Mouth(Id, "Rect__1_2",
            _Dressing._id._face.mouth.rect._1_2)) { }

        else if (Term__Progress__Mouth(Id, "Rect__2_1",
            _Dressing._id._face.mouth.rect._2_1)) { }

        else if (Term__Progress__Mouth(Id, "Rect__2__1_5",
            _Dressing._id._face.mouth.rect._2__1_5)) { }

        else if (Term__Progress__Mouth(Id, "Rect__3_1",
            _Dressing._id._face.mouth.rect._3_1)) { }

        else if (Term__Progress__Mouth(Id, "Rect__3_2",
            _Dressing._id._face.mouth.rect._3_2)) { }

        else if (Term__Progress__Mouth(Id, "Smile__5__1_5",
            _Dressing._id._face.mouth.smile._5__1_5)) { }

        else if (Term__Progress__Mouth(Id, "Smile__7_2",
            _Dressing._id._face.mouth.smile._7_2)) { }

        else if (Term__Progress__Mouth(Id, "Smile_Asymmetry__3__1_5",
            _Dressing._id._face.mouth.smile.asymmetry._3__1_5)) { }

        else if (Term__Progress__Mouth(Id, "Smile_Asymmetry__4__1_5",
            _Dressing._id._face.mouth.smile.asymmetry._4__1_5)) { }

        else if (Term__Progress__Mouth(Id, "Sad__5_2",
            _Dressing._id._face.mouth.sad._5_2)) { }

        else if (Term__Progress__Mouth(Id, "Notch_Right__3_2",
            _Dressing._id._face.mouth.notch_Right._3_2)) { }

        else if (Term__Progress__Mouth(Id, "Notch_Right__3_5__2",
            _Dressing._id._face.mouth.notch_Right._3_5__2)) { }

        else if (Term__Progress__Mouth(Id, "Cat__3_5__1",
            _Dressing._id._face.mouth.cat._3_5__1)) { }

        else if (Term__Progress__Mouth(Id, "Evil__5_1",
            _Dressing._id._face.mouth.evil._5_1)) { }

        else if (Term__Progress__Mouth(Id, "Sans__7_2",
            _Dressing._id._face.mouth.sans._7_2)) { }

        else {

        MyBehaviour.Set(ref _Dressing.faces[Id].mouth, _Dressing._id._face.mouth.empty.standard); }
    }

    private bool Term__Progress__Mouth(int Face_Id, string Name, int Mouth_Id)
    {
        if (db.db[Face_Id][_column.mouth] == Name)
        {
            MyBehaviour.Set(ref _Dressing.faces[Face_Id].mouth, Mouth_Id);

            return true;

        } else return false;
    }

    /// <summary>
    /// Reads one sprite from row Line using the indices in Column. A name cell equal to the
    /// underline marker means no sprite: nothing is written, so Sprite.enable and the other fields
    /// keep their previous values. Otherwise the sprite is enabled and its name, size, scale and
    /// position are copied, each vector from the pair of columns Column__Sprite numbered.
    /// </summary>
    public void Progress__Sprite(ref _Dressing._Face_Sprite Sprite,
        int Line, _Face_Sprite Column)
    {
        if (db.db[Line][Column.sprite_Name] != MyBehaviour.str_Underline)
        {
            MyBehaviour.True(ref Sprite.enable);

            db.String_Set (ref Sprite.sprite_Name, db.db[Line][Column.sprite_Name]);
            db.Vector2_Set(ref Sprite.size,   Line, Column.size.w,     Column.size.h);
            db.Vector2_Set(ref Sprite.scale,  Line, Column.scale.x,    Column.scale.y);
            db.Vector2_Set(ref Sprite.position, Line, Column.position.x,  Column.position.y);
        }
    }

    /// <summary>
    /// main_Menu and expand_Id are passed by ref so the database helper can update both when this
    /// row starts a group, and the following rows see the result.
    /// </summary>
    private void Progress__Check__Expand__Start(int Id)
    {
        db.Expand__Check__Start(_Dressing._type.face, Id,
            _column.expand.enable, ref _progress.main_Menu, ref _progress.expand_Id);
    }

    /// <summary>
    /// main_Menu is passed by ref and expand_Id by value: this check may change the menu state, but
    /// it only reads the current group id.
    /// </summary>
    private void Progress__Check__Expand__End(int Id)
    {
        db.Expand__Check__End(ref _progress.main_Menu, Id, _Dressing._type.face, _progress.expand_Id);
    }

    /// <summary>
    /// Icon rows pass the contain and icon column indices. expand_Id is passed by value, so the
    /// group state in _progress is read here but not changed.
    /// </summary>
    private void Progress__Check__Expand__Icon(int Id)
    {
        db.Expand__Check__Icon(_Dressing._type.face, _progress.expand_Id, Id,
          _column.expand.contain, _column.expand.icon);
    }
}
