/*
 * Loads the hat table of the dressing data and turns each row into a runtime hat record, spreading
 * the work over several frames. Init first assigns the hat ids and the column positions. It then
 * reads the rows into db.db, prepares the shared common entries, allocates one
 * _Dressing.Types.Hats per id and starts the progress counter on db. After that, each Progress
 * call handles up to db._progress.per_Frame rows through Progress_. For its row, Progress_ updates
 * the menu grouping state kept in _progress, fills the common name and price, and reads the hat's
 * sprite variants and its hair, pivot, face, slot and portrait settings. The id list and the
 * column list both depend only on call order, so they must stay in step with the rows and columns
 * of the data.
 */
using UnityEngine;
using System.Globalization;

/// <summary>
/// Init dereferences both db and dressing, so both references must be assigned before Init runs.
/// </summary>
public class Init__Db__Dressing__Hat : MyBehaviour
{
    /// <summary>
    /// Shared database helper. Its db field holds the rows that were read, indexed as
    /// db.db[row][column], and its progress values bound the loop in Progress.
    /// </summary>
    public Init__Database db;
    /// <summary>
    /// Used here only for the Common__Container call in Init.
    /// </summary>
    public Init__Db__Dressing dressing;

    /// <summary>
    /// Column positions filled in by Column_. Progress_ reads every value as
    /// db.db[Id][_column.something], so each field here is a cell index within a row.
    /// </summary>
    private _Column _column = new _Column();
    /// <summary>
    /// Holds main_Menu and expand_Id between rows. Because this state persists across calls and
    /// frames, the grouping of each row depends on the rows handled before it.
    /// </summary>
    private Init__Db__Dressing._Progress _progress = new Init__Db__Dressing._Progress();

    /// <summary>
    /// The order of steps matters. Id_ must run before the allocation below, because the array
    /// length comes from _Dressing._id.numbers[hat], which the last call in Id_ receives. Column_
    /// must run before any Progress call, since every cell lookup uses the indices it stores.
    /// </summary>
    public void Init()
    {
        Id_();
        Column_();

        // Fills db.db with the hat rows, using the hat path and headline from db and the split
        // mode named csv.
        _Database.Read(
            ref db.db,
            db._path.dressing.hat,
            db._headline.dressing.hat,
            _Database._split.csv
        );

        // Called before any row is processed, because Progress_ writes data_Name and price into
        // _Dressing._commons[hat][Id].
        dressing.Common__Container(_Dressing._type.hat);

        // One record per hat id. The length is the count recorded at the end of Id_.
        _Dressing.hats = new _Dressing
            .Types
            .Hats[_Dressing
                ._id
                .numbers[_Dressing._type.hat]];
        // Every element is created up front so that Progress_ can write into each record's fields
        // by Id.
        for (int i = 0; i < _Dressing.hats.Length; i++)
            _Dressing.hats[i] = new _Dressing.Types.Hats();
        
        // Starts the progress with the same count used for the array, so the row loop covers
        // exactly the allocated records.
        db.Progress__Start(
            _Dressing._id.numbers[_Dressing._type.hat]
        );
    }

    /// <summary>
    /// Gives each named hat id its value by passing one shared counter, starting at -1, through
    /// Order in a fixed sequence. The list order is therefore the id order. It has to match the
    /// order of the rows in the hat data, since Progress_ uses the same Id to index db.db and
    /// _Dressing.hats. To add a hat, insert its Order call where its row sits; moving a line shifts
    /// every later id.
    /// </summary>
    void Id_()
    {
        int i = -1;

        // The empty hat is first in the sequence, so it takes the first counter step.
        Order(ref i, ref _Dressing._id.hat.empty);
        Order(ref i, ref _Dressing._id.hat.leaf_Green_A);

        Order(ref i, ref _Dressing._id.hat.miner.orange);
        Order(ref i, ref _Dressing._id.hat.miner.red);
        Order(ref i, ref _Dressing._id.hat.miner.blue);
        Order(ref i, ref _Dressing._id.hat.miner.green);
        Order(ref i, ref _Dressing._id.hat.miner.brown);
        Order(ref i, ref _Dressing._id.hat.miner.pink);

        Order(ref i, ref _Dressing._id.hat.safety_Helmet.yellow);
        Order(ref i, ref _Dressing._id.hat.safety_Helmet.orange_B);
        Order(ref i, ref _Dressing._id.hat.safety_Helmet.orange_A);
        Order(ref i, ref _Dressing._id.hat.safety_Helmet.red);
        Order(ref i, ref _Dressing._id.hat.safety_Helmet.pink_B);

        Order(ref i, ref _Dressing._id.hat.cap.duckbill.red);
        Order(ref i, ref _Dressing._id.hat.cap.duckbill.orange_B);
        Order(ref i, ref _Dressing._id.hat.cap.duckbill.yellow);
        Order(ref i, ref _Dressing._id.hat.cap.duckbill.green_A);
        Order(ref i, ref _Dressing._id.hat.cap.duckbill.green_B);
        Order(ref i, ref _Dressing._id.hat.cap.duckbill.greenblue);
        Order(ref i, ref _Dressing._id.hat.cap.duckbill.blue_B);
        Order(ref i, ref _Dressing._id.hat.cap.duckbill.purple_B);
        Order(ref i, ref _Dressing._id.hat.cap.duckbill.pink_B);
        Order(ref i, ref _Dressing._id.hat.cap.duckbill.brown_B);
        Order(ref i, ref _Dressing._id.hat.cap.duckbill.brown_A);
        Order(ref i, ref _Dressing._id.hat.cap.duckbill.black);

        // Baseball caps are keyed by two colours. Each pair is its own id and takes its own place
        // in the sequence.
        Order(ref i, ref _Dressing._id.hat.cap.baseball.red.yellow);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.red.white);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.yellow.orange_A);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.green_A.yellow);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.blue_B.yellow);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.purple_B.green_A);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.pink_A.yellow);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.pink_A.green_A);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.pink_A.white);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.brown_A.yellow);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.black.red);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.black.orange_A);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.black.yellow);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.black.green_A);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.black.blue_B);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.black.purple_B);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.black.pink_A);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.black.white);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.white.red);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.white.orange_A);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.white.yellow);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.white.green_A);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.white.blue_B);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.white.purple_B);
        Order(ref i, ref _Dressing._id.hat.cap.baseball.white.pink_A);

        Order(ref i, ref _Dressing._id.hat.cap.peak.brown_A);
        Order(ref i, ref _Dressing._id.hat.cap.peak.brown_B);

        Order(ref i, ref _Dressing._id.hat.cap.painter.red);
        Order(ref i, ref _Dressing._id.hat.cap.painter.orange_A);
        Order(ref i, ref _Dressing._id.hat.cap.painter.orange_B);
        Order(ref i, ref _Dressing._id.hat.cap.painter.green_B);
        Order(ref i, ref _Dressing._id.hat.cap.painter.greenblue);
        Order(ref i, ref _Dressing._id.hat.cap.painter.blue_B);
        Order(ref i, ref _Dressing._id.hat.cap.painter.purple_B);
        Order(ref i, ref _Dressing._id.hat.cap.painter.pink_A);
        Order(ref i, ref _Dressing._id.hat.cap.painter.pink_B);
        Order(ref i, ref _Dressing._id.hat.cap.painter.brown_A);
        Order(ref i, ref _Dressing._id.hat.cap.painter.brown_B_2);
        Order(ref i, ref _Dressing._id.hat.cap.painter.brown_B_3);
        Order(ref i, ref _Dressing._id.hat.cap.painter.black);
        Order(ref i, ref _Dressing._id.hat.cap.painter.white);

        Order(ref i, ref _Dressing._id.hat.cowboy.brown_B);
        
        Order(ref i, ref _Dressing._id.hat.top_Hat.black_Line_Red);
        Order(ref i, ref _Dressing._id.hat.top_Hat.black_Line_Grey);

        Order(ref i, ref _Dressing._id.hat.rucker.black_Chain);

        Order(ref i, ref _Dressing._id.hat.police.man.blue_B);
        Order(ref i, ref _Dressing._id.hat.police.man.green_A);
        Order(ref i, ref _Dressing._id.hat.police.man.black);
        Order(ref i, ref _Dressing._id.hat.police.man.pink_B);
        Order(ref i, ref _Dressing._id.hat.police.woman.blue_B);
        Order(ref i, ref _Dressing._id.hat.police.woman.black);
        Order(ref i, ref _Dressing._id.hat.police.woman.pink_B);

        Order(ref i, ref _Dressing._id.hat.fireman.red);
        Order(ref i, ref _Dressing._id.hat.fireman.orange_B);
        Order(ref i, ref _Dressing._id.hat.fireman.pink_A);
        Order(ref i, ref _Dressing._id.hat.fireman.black);

        Order(ref i, ref _Dressing._id.hat.kitchen.chef);
        Order(ref i, ref _Dressing._id.hat.kitchen.pot);

        Order(ref i, ref _Dressing._id.hat.motorcycle.red);
        Order(ref i, ref _Dressing._id.hat.motorcycle.orange_B);
        Order(ref i, ref _Dressing._id.hat.motorcycle.green_A);
        Order(ref i, ref _Dressing._id.hat.motorcycle.green_Blue);
        Order(ref i, ref _Dressing._id.hat.motorcycle.blue_B);
        Order(ref i, ref _Dressing._id.hat.motorcycle.purple_B);
        Order(ref i, ref _Dressing._id.hat.motorcycle.pink_B);

        Order(ref i, ref _Dressing._id.hat.virtual_Reality.red);
        Order(ref i, ref _Dressing._id.hat.virtual_Reality.yellow);
        Order(ref i, ref _Dressing._id.hat.virtual_Reality.green_Light);
        Order(ref i, ref _Dressing._id.hat.virtual_Reality.blue_Light);
        Order(ref i, ref _Dressing._id.hat.virtual_Reality.pink_B);
 
        // Nested groups such as medieval crowns still take one counter step per entry. The depth
        // of the name has no effect on the order.
        Order(ref i, ref _Dressing._id.hat.medieval.crown.king.small);
        Order(ref i, ref _Dressing._id.hat.medieval.crown.king.large);
        
        Order(ref i, ref _Dressing._id.hat.medieval.helmet.cover_Face_Arrow);

        Order(ref i, ref _Dressing._id.hat.chinese.longevity.black_Ball_Red);

        Order(ref i, ref _Dressing._id.hat.farmer.triangle);

        Order(ref i, ref _Dressing._id.hat.japanese.asigaru);

        Order(ref i, ref _Dressing._id.hat.japanese.ninja.blue_B__Red);
        Order(ref i, ref _Dressing._id.hat.japanese.ninja.red__Black);
        Order(ref i, ref _Dressing._id.hat.japanese.ninja.black__Red);

        Order(ref i, ref _Dressing._id.hat.japanese.fuuraibou_Straw_Hat.brown_B_Light);
        Order(ref i, ref _Dressing._id.hat.japanese.fuuraibou_Straw_Hat.brown_B_Dark);

        Order(ref i, ref _Dressing._id.hat.japanese.japanese_Monk_Bamboo_Barrel.brown_B_Light);
        Order(ref i, ref _Dressing._id.hat.japanese.japanese_Monk_Bamboo_Barrel.brown_B_Dark);

        Order(ref i, ref _Dressing._id.hat.japanese.headband_Carnival);

        // The accessory entries continue the same sequence and must keep the same order as their
        // rows in the data.
        Order(ref i, ref _Dressing._id.hat.accessory.flower.small.yellow);
        Order(ref i, ref _Dressing._id.hat.accessory.flower.small.white);
        Order(ref i, ref _Dressing._id.hat.accessory.flower.small.red);
        Order(ref i, ref _Dressing._id.hat.accessory.flower.small.green);
        Order(ref i, ref _Dressing._id.hat.accessory.flower.small.blue);
        Order(ref i, ref _Dressing._id.hat.accessory.flower.large.yellow);
        Order(ref i, ref _Dressing._id.hat.accessory.flower.large.white);
        Order(ref i, ref _Dressing._id.hat.accessory.flower.large.red);
        Order(ref i, ref _Dressing._id.hat.accessory.flower.large.green);
        Order(ref i, ref _Dressing._id.hat.accessory.flower.large.blue);
        Order(ref i, ref _Dressing._id.hat.accessory.heart.small.red);
        Order(ref i, ref _Dressing._id.hat.accessory.heart.small.pink);
        Order(ref i, ref _Dressing._id.hat.accessory.heart.large.red);
        Order(ref i, ref _Dressing._id.hat.accessory.heart.large.pink);
        Order(ref i, ref _Dressing._id.hat.accessory.autumn_Leaves.orange_A);
        Order(ref i, ref _Dressing._id.hat.accessory.seashell.white);
        Order(ref i, ref _Dressing._id.hat.accessory.hairband.bowknot.right.red__White);
        Order(ref i, ref _Dressing._id.hat.accessory.hairband.bowknot.right.orange_A__White);
        Order(ref i, ref _Dressing._id.hat.accessory.hairband.bowknot.right.orange_B__White);
        Order(ref i, ref _Dressing._id.hat.accessory.hairband.bowknot.right.green_A__White);
        Order(ref i, ref _Dressing._id.hat.accessory.hairband.bowknot.right.blue_A__White);
        Order(ref i, ref _Dressing._id.hat.accessory.hairband.bowknot.right.purple_B__White);
        Order(ref i, ref _Dressing._id.hat.accessory.hairband.bowknot.right.pink_A__White);
        Order(ref i, ref _Dressing._id.hat.accessory.hairband.bowknot.right.brown_B__White);
        Order(ref i, ref _Dressing._id.hat.accessory.hairband.bowknot.right.black__White);
        Order(ref i, ref _Dressing._id.hat.accessory.robot_Beryl.green_Light);
        Order(ref i, ref _Dressing._id.hat.accessory.robot_Beryl.blue_Light);
        Order(ref i, ref _Dressing._id.hat.accessory.robot_Beryl.red);
        Order(ref i, ref _Dressing._id.hat.accessory.robot_Beryl.yellow);
        Order(ref i, ref _Dressing._id.hat.accessory.ocarina);
        Order(ref i, ref _Dressing._id.hat.accessory.bandage.right);

        Order(ref i, ref _Dressing._id.hat.leaf.standard.green_A_Brown_B);
        Order(ref i, ref _Dressing._id.hat.leaf.crown.green_A_Brown_B);
        Order(ref i, ref _Dressing._id.hat.leaf.barbaric.red);

        // The animal heads close the list of hats. A new hat placed after them still has to come
        // before the final count call.
        Order(ref i, ref _Dressing._id.hat.animal.head.hen.white);
        Order(ref i, ref _Dressing._id.hat.animal.head.hen.yellow);
        Order(ref i, ref _Dressing._id.hat.animal.head.duck.white);
        Order(ref i, ref _Dressing._id.hat.animal.head.duck.yellow);
        Order(ref i, ref _Dressing._id.hat.animal.head.rabbit.white);
        Order(ref i, ref _Dressing._id.hat.animal.head.pig.skin);
        Order(ref i, ref _Dressing._id.hat.animal.head.pig.black);
        Order(ref i, ref _Dressing._id.hat.animal.head.cat.brown_B_Light);
        Order(ref i, ref _Dressing._id.hat.animal.head.cat.brown_B_Dark);
        Order(ref i, ref _Dressing._id.hat.animal.head.cat.black);
        Order(ref i, ref _Dressing._id.hat.animal.head.cat.grey);
        Order(ref i, ref _Dressing._id.hat.animal.head.cat.white);
        Order(ref i, ref _Dressing._id.hat.animal.head.cat.red);
        Order(ref i, ref _Dressing._id.hat.animal.head.cat.yellow);
        Order(ref i, ref _Dressing._id.hat.animal.head.cat.green);
        Order(ref i, ref _Dressing._id.hat.animal.head.cat.greenblue);
        Order(ref i, ref _Dressing._id.hat.animal.head.cat.blue);
        Order(ref i, ref _Dressing._id.hat.animal.head.cat.purple);
        Order(ref i, ref _Dressing._id.hat.animal.head.cat.pink);
        Order(ref i, ref _Dressing._id.hat.animal.head.mouse.grey);
        Order(ref i, ref _Dressing._id.hat.animal.head.mouse.brown_B);
        Order(ref i, ref _Dressing._id.hat.animal.head.dog.beagle.brown_B);
        Order(ref i, ref _Dressing._id.hat.animal.head.dog.beagle.grey);
        Order(ref i, ref _Dressing._id.hat.animal.head.dog.beagle.black);
        Order(ref i, ref _Dressing._id.hat.animal.head.dog.doge.brown_B);
        Order(ref i, ref _Dressing._id.hat.animal.head.dog.doge.brown_A);
        Order(ref i, ref _Dressing._id.hat.animal.head.monkey.brown_B);
        Order(ref i, ref _Dressing._id.hat.animal.head.monkey.grey);
        Order(ref i, ref _Dressing._id.hat.animal.head.monkey.red);
        Order(ref i, ref _Dressing._id.hat.animal.head.monkey.orange_A);
        Order(ref i, ref _Dressing._id.hat.animal.head.monkey.green_B);
        Order(ref i, ref _Dressing._id.hat.animal.head.monkey.greenblue);
        Order(ref i, ref _Dressing._id.hat.animal.head.monkey.blue_B);
        Order(ref i, ref _Dressing._id.hat.animal.head.monkey.purple_B);
        Order(ref i, ref _Dressing._id.hat.animal.head.monkey.pink_A);
        Order(ref i, ref _Dressing._id.hat.animal.head.monkey.black);
        Order(ref i, ref _Dressing._id.hat.animal.head.squirrel.brown_B);
        Order(ref i, ref _Dressing._id.hat.animal.head.squirrel.grey);
        Order(ref i, ref _Dressing._id.hat.animal.head.penguin.black);
        Order(ref i, ref _Dressing._id.hat.animal.head.penguin.blue);
        Order(ref i, ref _Dressing._id.hat.animal.head.cow.brown_B);
        Order(ref i, ref _Dressing._id.hat.animal.head.cow.black);
        Order(ref i, ref _Dressing._id.hat.animal.head.horse.brown_B);
        Order(ref i, ref _Dressing._id.hat.animal.head.horse.black);
        Order(ref i, ref _Dressing._id.hat.animal.head.bear.brown_B);
        Order(ref i, ref _Dressing._id.hat.animal.head.bear.black);
        Order(ref i, ref _Dressing._id.hat.animal.head.bear.pink);
        Order(ref i, ref _Dressing._id.hat.animal.head.panda);
        Order(ref i, ref _Dressing._id.hat.animal.head.dinosaur.brown_B);
        Order(ref i, ref _Dressing._id.hat.animal.head.dinosaur.black);
        Order(ref i, ref _Dressing._id.hat.animal.head.dinosaur.green_A);

        // This is the only line in the class that passes _Dressing._id.numbers[hat] by reference.
        // It receives the counter after all hats and gives Init its array length and progress
        // count, so it must stay last.
        Order(ref i, ref _Dressing._id.numbers[_Dressing._type.hat]);
    }

    /// <summary>
    /// Maps each data field to its cell position by passing one counter, starting at -1, through
    /// Order and Orders in sequence. The call order therefore mirrors the layout of each row in
    /// db.db from left to right. If a column is inserted in the data, a matching call is needed at
    /// the same place here; otherwise every later field reads the wrong cell.
    /// </summary>
    void Column_()
    {
        int i = -1;

        // The name array already has five entries from the _Column initializer, and the whole
        // array goes to Orders in a single call.
        Orders(ref i, ref _column.name);
        Order(ref i, ref _column.expand.enable);
        Order(ref i, ref _column.expand.contain);
        Order(ref i, ref _column.expand.icon);
        Order(ref i, ref _column.price);
        Order(ref i, ref _column.data_Name);
        Order(ref i, ref _column.altas);
        // The per-variant block repeats _Dressing._hat.number times. Each repeat is a sprite name,
        // then the name flags, then a colour, in that order.
        _column.hats = new Hats[_Dressing._hat.number];
        for (int j = 0; j < _column.hats.Length; j++)
        {
            _column.hats[j] = new Hats();

            // Progress_ compares the sprite name cell against str_Underline to decide whether this
            // variant slot is used.
            Order(ref i, ref _column.hats[j].sprite_Name);
            // Allocated here, before Orders receives it, with _Dressing._hat.name.number entries.
            // Each entry is the index of one name flag that Progress_ reads in its inner loop.
            _column.hats[j].names = new int[_Dressing._hat.name.number];
            Orders(ref i, ref _column.hats[j].names);
            Order(ref i, ref _column.hats[j].color);
        }
        // The hair flags follow the variant blocks and are read for every hat.
        Order(ref i, ref _column.hair.common);
        Order(ref i, ref _column.hair.cover_Change);
        Order(ref i, ref _column.hair.back);
        // The lock column comes before the pivot values it governs. Progress_ parses those values
        // only when the lock reads true.
        Order(ref i, ref _column.pivot._lock);
        Order(ref i, ref _column.pivot.upper.y);
        Order(ref i, ref _column.pivot.hair.y);
        Order(ref i, ref _column.pivot.hat.y);
        Order(ref i, ref _column.pivot.face.x.standard);
        Order(ref i, ref _column.pivot.face.x.side);
        Order(ref i, ref _column.pivot.face.x.front);
        Order(ref i, ref _column.pivot.eyes.x.standard_Interval);
        Order(ref i, ref _column.pivot.eyes.x.side);
        Order(ref i, ref _column.pivot.eyes.y);
        Order(ref i, ref _column.pivot.nose.y);
        Order(ref i, ref _column.pivot.lower.y);
        // One x and one y column for each nose kind, giving _Dressing._face.nose.number pairs in
        // all. Position here is the outer Position class, not _Column.Slot.Position.
        _column.pivot.nose_Plus.position = new Position[_Dressing._face.nose.number];
        for (int j = 0; j < _column.pivot.nose_Plus.position.Length; j++)
        {
            _column.pivot.nose_Plus.position[j] = new Position();
            Order(ref i, ref _column.pivot.nose_Plus.position[j].x);
            Order(ref i, ref _column.pivot.nose_Plus.position[j].y);
        }
        // The face, slot and portrait fields end the row layout, in this order.
        Order(ref i, ref _column.face.depth);
        Order(ref i, ref _column.face.disable.head);
        Order(ref i, ref _column.face.disable.brow);
        Order(ref i, ref _column.face.disable.eyes);
        Order(ref i, ref _column.face.disable.eyes_Parts);
        Order(ref i, ref _column.face.disable.nose);
        Order(ref i, ref _column.face.disable.beard);
        Order(ref i, ref _column.face.disable.mouth);
        Order(ref i, ref _column.face.disable.face_Plus);
        // The brow lock and colour indices are used together by Enable_Color_Set in Progress_.
        Order(ref i, ref _column.face.brow._lock);
        Order(ref i, ref _column.face.brow.color);
        // The slot values use _Column.Slot.Position and its own Pivot class, which are separate
        // from the pivot block above.
        Order(ref i, ref _column.slot.position.x);
        Order(ref i, ref _column.slot.position.y);
        Order(ref i, ref _column.slot.pivot.upper.y);
        Order(ref i, ref _column.slot.pivot.hair.y);
        Order(ref i, ref _column.slot.pivot.hat.y);
        Order(ref i, ref _column.slot.sprite.head.sprite_Name);
        Order(ref i, ref _column.slot.sprite.head.standard_Joint);
        Order(ref i, ref _column.slot.sprite.hair.atlas);
        Order(ref i, ref _column.slot.sprite.hair.upper);
        Order(ref i, ref _column.slot.sprite.hair.lower);
        Order(ref i, ref _column.slot.sprite.hair.back);
        // The portrait columns are the last two in the layout.
        Order(ref i, ref _column.portrait.sprite_Height);
        Order(ref i, ref _column.portrait.position_Offset_X);
    }

    /// <summary>
    /// Handles one frame's share of rows. The loop starts at db.progress and covers at most
    /// db._progress.per_Frame ids; for example, with progress 40 and per_Frame 10 it handles ids 40
    /// through 49. It leaves early as soon as db.Progress__Check_Length returns true. This method
    /// does not itself change db.progress.
    /// </summary>
    public void Progress()
    {
        // The end bound is computed once before the loop, so it does not move while rows are
        // handled.
        int e = db.progress + db._progress.per_Frame;
        for (int i = db.progress; i < e; i++)
        {
            Progress_(i);
            
            // Checked after each row, so the row that triggers the stop has already been fully
            // handled.
            if (db.Progress__Check_Length()) break;
        }
    }

    /// <summary>
    /// Fills all runtime data for the hat at Id from db.db[Id]. Id indexes both the rows and
    /// _Dressing.hats, so the row order and the id order from Id_ must agree. The system block sets
    /// the grouping and common fields, and the variable block sets the hat record itself.
    /// </summary>
    void Progress_(int Id)
    {
        // ======================================================================
        // =
        // = System.
        // =
        // ============================================================
        {
            // While _progress.main_Menu is true, a row goes only to the start check. Otherwise, a
            // row whose expand.enable is true, or whose expand.contain is not true, closes the
            // current group and begins a new one. A row with contain true and enable not true is
            // added to the current group as an icon under the current expand_Id.
            if (_progress.main_Menu) Progress__Check__Expand__Start(Id);
            else if (db.Term_True(db.db[Id][_column.expand.enable]) ||
                    !db.Term_True(db.db[Id][_column.expand.contain])) {
                Progress__Check__Expand__End(Id);
                Progress__Check__Expand__Start(Id);
            } else
                Progress__Check__Expand__Icon(Id);
        
            // Called for every row after the branch above. main_Menu is passed by reference, so
            // this call can change the state the next row sees.
            db.Expand__Check__Last(
                ref _progress.main_Menu,
                Id,
                _Dressing._type.hat,
                _progress.expand_Id
            );

            // The data name and price go into the shared common entry for hats at the same Id.
            Set(
                ref _Dressing._commons[_Dressing._type.hat][Id].data_Name,
                db.db[Id][_column.data_Name]
            );

            // The price cell text is converted by Price_Set into the common entry's price.
            db.Price_Set(
                db.db[Id][_column.price],
                ref _Dressing._commons[_Dressing._type.hat][Id].price
            );
        }

        // ======================================================================
        // =
        // = Varianble.
        // =
        // ============================================================
        {
            {
                // The cell text is matched exactly and case-sensitively. For example,
                // "Animal_Home" selects altas.animal.home. An empty cell or "animal_home" falls
                // through to the final else and gets the standard atlas, the same result as
                // "Standard".
                if      (db.db[Id][_column.altas] == "Standard")
                    Set(ref _Dressing.hats[Id].altas, _Dressing._hat.altas.standard);
                else if (db.db[Id][_column.altas] == "Accessory")
                    Set(ref _Dressing.hats[Id].altas, _Dressing._hat.altas.accessory);
                else if (db.db[Id][_column.altas] == "Animal_Farm")
                    Set(ref _Dressing.hats[Id].altas, _Dressing._hat.altas.animal.farm);
                else if (db.db[Id][_column.altas] == "Animal_Home")
                        Set(ref _Dressing.hats[Id].altas, _Dressing._hat.altas.animal.home);
                else if (db.db[Id][_column.altas] == "Animal_Wild")
                        Set(ref _Dressing.hats[Id].altas, _Dressing._hat.altas.animal.wild);
                else if (db.db[Id][_column.altas] == "Animal_Large")
                        Set(ref _Dressing.hats[Id].altas, _Dressing._hat.altas.animal.large);
                else
                    Set(ref _Dressing.hats[Id].altas, _Dressing._hat.altas.standard);
            }

            // Each hat holds _Dressing._hat.number variant slots, created anew each time this Id
            // is processed.
            _Dressing.hats[Id].hat = new _Dressing
                .Types
                .Hats
                .Hat[_Dressing._hat.number];
            for (int i = 0; i < _Dressing.hats[Id].hat.Length; i++){
                _Dressing.hats[Id].hat[i] = new _Dressing.Types.Hats.Hat();
                // Allocated for every slot, including slots without a sprite, so its length is
                // _Dressing._hat.name.number in all cases.
                _Dressing.hats[Id].hat[i].names = new bool[
                    _Dressing._hat.name.number
                ];
                // A slot counts as used when its sprite name cell differs from str_Underline; only
                // then are enable, the sprite name, the name flags and the colour set. For an
                // unused slot, only the names array is passed to Falses, and enable, sprite_Name
                // and color are not touched after construction.
                if (db.db[Id][_column.hats[i].sprite_Name] !=
                    str_Underline) {
                    True(ref _Dressing.hats[Id].hat[i].enable);
                    Set(ref _Dressing.hats[Id].hat[i].sprite_Name,
                        db.db[Id][_column.hats[i].sprite_Name]
                    );
                    // Flag j is read from the column index that Column_ stored at position j of
                    // the same slot.
                    for (int j = 0; j < _Dressing.hats[Id].hat[i].names.Length; j++)
                        db.Bool_Set(
                            ref _Dressing.hats[Id].hat[i].names[j],
                            db.db[Id][_column.hats[i].names[j]]
                        );
                    // The colour cell of this slot is converted by Color_Set into the slot's
                    // color.
                    db.Color_Set(
                        ref _Dressing.hats[Id].hat[i].color,
                        db.db[Id][_column.hats[i].color]
                    );
                } else Falses(
                    ref _Dressing.hats[Id].hat[i].names
                );
            }

            // The hair flags are read for every hat, independent of the variant slots.
            db.Bool_Set(ref _Dressing.hats[Id].hair.common, db.db[Id][_column.hair.common]);
            db.Bool_Set(ref _Dressing.hats[Id].hair.cover_Change, db.db[Id][_column.hair.cover_Change]);
            db.Bool_Set(ref _Dressing.hats[Id].hair.back, db.db[Id][_column.hair.back]);
            
            // The lock flag is read first because it decides whether the pivot values below are
            // parsed at all.
            db.Bool_Set(ref _Dressing.hats[Id].pivot._lock, db.db[Id][_column.pivot._lock]);
            // The pivot values are parsed only when the lock is true. When it is false, they keep
            // whatever values the record already had.
            if (_Dressing.hats[Id].pivot._lock)
            {
                // float.TryParse with the invariant culture works as follows: "1,234.5" gives
                // 1234.5 because AllowThousands accepts the comma as a group separator, "0,5"
                // gives 5, and text that fails to parse, including an empty cell, writes 0.
                float.TryParse(db.db[Id][_column.pivot.upper.y], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.hats[Id].pivot.upper.y);
                float.TryParse(db.db[Id][_column.pivot.hair.y], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.hats[Id].pivot.hair.y);
                float.TryParse(db.db[Id][_column.pivot.hat.y], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.hats[Id].pivot.hat.y);
                float.TryParse(db.db[Id][_column.pivot.face.x.standard], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.hats[Id].pivot.face.x.standard);
                float.TryParse(db.db[Id][_column.pivot.face.x.side], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.hats[Id].pivot.face.x.side);
                float.TryParse(db.db[Id][_column.pivot.face.x.front], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.hats[Id].pivot.face.x.front);
                float.TryParse(db.db[Id][_column.pivot.eyes.x.standard_Interval], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.hats[Id].pivot.eyes.x.standard_Interval);
                float.TryParse(db.db[Id][_column.pivot.eyes.x.side], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.hats[Id].pivot.eyes.x.side);
                float.TryParse(db.db[Id][_column.pivot.eyes.y], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.hats[Id].pivot.eyes.y);
                float.TryParse(db.db[Id][_column.pivot.nose.y], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.hats[Id].pivot.nose.y);
                float.TryParse(db.db[Id][_column.pivot.lower.y], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.hats[Id].pivot.lower.y);
            }
            // A new array for each Id, with one Vector2 per nose kind, matching the column pairs
            // stored by Column_.
            _Dressing.hats[Id].pivot.nose_Plus.position = new Vector2[_Dressing._face.nose.number];
            for (int i = 0; i < _Dressing.hats[Id].pivot.nose_Plus.position.Length; i++)
            {
                // Reset to zero before Vector2_Set, so each offset starts from (0,0) whatever that
                // call does with the two cells.
                _Dressing.hats[Id].pivot.nose_Plus.position[i] = Vector2.zero;

                db.Vector2_Set(
                    ref _Dressing.hats[Id].pivot.nose_Plus.position[i],
                    Id,
                    _column.pivot.nose_Plus.position[i].x,
                    _column.pivot.nose_Plus.position[i].y
                );
            }

            {
                // Only "Back" or "Front" set the depth. Any other text, including an empty cell,
                // leaves face.depth unchanged; there is no default branch like the one for the
                // atlas.
                if      (db.db[Id][_column.face.depth] == "Back") Set(ref _Dressing.hats[Id].face.depth, _Image._depth.back);
                else if (db.db[Id][_column.face.depth] == "Front") Set(ref _Dressing.hats[Id].face.depth, _Image._depth.front);
            }
            // Each disable flag comes from its own column, in the same order as the face block in
            // Column_.
            db.Bool_Set(ref _Dressing.hats[Id].face.disable.head, db.db[Id][_column.face.disable.head]);
            db.Bool_Set(ref _Dressing.hats[Id].face.disable.brow, db.db[Id][_column.face.disable.brow]);
            db.Bool_Set(ref _Dressing.hats[Id].face.disable.eyes, db.db[Id][_column.face.disable.eyes]);
            db.Bool_Set(ref _Dressing.hats[Id].face.disable.eyes_Parts, db.db[Id][_column.face.disable.eyes_Parts]);
            db.Bool_Set(ref _Dressing.hats[Id].face.disable.nose, db.db[Id][_column.face.disable.nose]);
            db.Bool_Set(ref _Dressing.hats[Id].face.disable.beard, db.db[Id][_column.face.disable.beard]);
            db.Bool_Set(ref _Dressing.hats[Id].face.disable.mouth, db.db[Id][_column.face.disable.mouth]);
            db.Bool_Set(ref _Dressing.hats[Id].face.disable.face_Plus, db.db[Id][_column.face.disable.face_Plus]);
            // The brow colour lock and its value are set together from two column indices for this
            // Id.
            db.Enable_Color_Set(
                ref _Dressing.hats[Id].face.brow.color_.lock_, ref _Dressing.hats[Id].face.brow.color_.value,
                Id, _column.face.brow._lock, _column.face.brow.color
            );

            // The slot position and pivot values are parsed for every hat, unlike the locked pivot
            // values above, and follow the same TryParse rules.
            float.TryParse(db.db[Id][_column.slot.position.x], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.hats[Id].slot.position.x);
            float.TryParse(db.db[Id][_column.slot.position.y], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.hats[Id].slot.position.y);
            float.TryParse(db.db[Id][_column.slot.pivot.upper.y], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.hats[Id].slot.pivot.upper.y);
            float.TryParse(db.db[Id][_column.slot.pivot.hair.y], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.hats[Id].slot.pivot.hair.y);
            float.TryParse(db.db[Id][_column.slot.pivot.hat.y], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.hats[Id].slot.pivot.hat.y);
            // The head sprite name is copied as raw cell text, with no comparison against
            // str_Underline.
            _Dressing.hats[Id].slot.sprite.head.sprite_Name = db.db[Id][_column.slot.sprite.head.sprite_Name];
            db.Bool_Set(ref _Dressing.hats[Id].slot.sprite.head.standard_Joint, db.db[Id][_column.slot.sprite.head.standard_Joint]);
            {
                // Exact-match list with no else branch, so unrecognised text leaves
                // slot.sprite.hair.atlas unchanged instead of falling back. "Female_Middle_Common"
                // and "Female_Middle_Other" are separate entries.
                if      (db.db[Id][_column.slot.sprite.hair.atlas] == "Male"          ) Set(ref _Dressing.hats[Id].slot.sprite.hair.atlas, _Dressing._hair.altas.male);
                else if (db.db[Id][_column.slot.sprite.hair.atlas] == "Female_Middle_Common") Set(ref _Dressing.hats[Id].slot.sprite.hair.atlas, _Dressing._hair.altas.female.middle.common);
                else if (db.db[Id][_column.slot.sprite.hair.atlas] == "Female_Middle_Other") Set(ref _Dressing.hats[Id].slot.sprite.hair.atlas, _Dressing._hair.altas.female.middle.other);
                else if (db.db[Id][_column.slot.sprite.hair.atlas] == "Female_Short"  ) Set(ref _Dressing.hats[Id].slot.sprite.hair.atlas, _Dressing._hair.altas.female._short);
                else if (db.db[Id][_column.slot.sprite.hair.atlas] == "Female_Long"   ) Set(ref _Dressing.hats[Id].slot.sprite.hair.atlas, _Dressing._hair.altas.female._long);
                else if (db.db[Id][_column.slot.sprite.hair.atlas] == "Female_Other"  ) Set(ref _Dressing.hats[Id].slot.sprite.hair.atlas, _Dressing._hair.altas.female.other);
                else if (db.db[Id][_column.slot.sprite.hair.atlas] == "Small"         ) Set(ref _Dressing.hats[Id].slot.sprite.hair.atlas, _Dressing._hair.altas.small);
            }
            // The upper, lower and back hair sprites each get an enable flag and a name from a
            // single column index.
            db.Enable_String_Set(
                ref _Dressing.hats[Id].slot.sprite.hair.upper.enable, ref _Dressing.hats[Id].slot.sprite.hair.upper.sprite_Name,
                Id, _column.slot.sprite.hair.upper
            );
            db.Enable_String_Set(
                ref _Dressing.hats[Id].slot.sprite.hair.lower.enable, ref _Dressing.hats[Id].slot.sprite.hair.lower.sprite_Name,
                Id, _column.slot.sprite.hair.lower
            );
            db.Enable_String_Set(
                ref _Dressing.hats[Id].slot.sprite.hair.back.enable, ref _Dressing.hats[Id].slot.sprite.hair.back.sprite_Name,
                Id, _column.slot.sprite.hair.back
            );

            // The portrait height and X offset follow the same parse rules, so a missing cell
            // gives 0.
            float.TryParse(db.db[Id][_column.portrait.sprite_Height], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.hats[Id].portrait.sprite_Height);
            float.TryParse(db.db[Id][_column.portrait.position_Offset_X], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.hats[Id].portrait.position_Offset_X);
        }
    }

    /// <summary>
    /// Wraps db.Expand__Check__Start for hats. It passes the enable column, plus main_Menu and
    /// expand_Id by reference, so the call can update the grouping state for later rows.
    /// </summary>
    void Progress__Check__Expand__Start(int Id)
    {
        db.Expand__Check__Start(
            _Dressing._type.hat,
            Id,
            _column.expand.enable,
            ref _progress.main_Menu,
            ref _progress.expand_Id,
            0
        );
    }

    /// <summary>
    /// Closes the current group for hats. main_Menu goes by reference and expand_Id by value, so
    /// this call cannot change which group id is current.
    /// </summary>
    void Progress__Check__Expand__End(int Id)
    {
        db.Expand__Check__End(
            ref _progress.main_Menu,
            Id,
            _Dressing._type.hat,
            _progress.expand_Id
        );
    }

    /// <summary>
    /// Adds Id to the group expand_Id as an icon entry, using the contain and icon columns of its
    /// row.
    /// </summary>
    void Progress__Check__Expand__Icon(int Id)
    {
        db.Expand__Check__Icon(
            _Dressing._type.hat,
            _progress.expand_Id,
            Id,
            _column.expand.contain,
            _column.expand.icon
        );
    }

    /// <summary>
    /// Holds integer column positions, not data. Every int field is an index into a row of db.db
    /// and is set by Column_.
    /// </summary>
    class _Column
    {
        public int price;
        public int data_Name;
        public int altas;
        /// <summary>
        /// Sized in Column_ from _Dressing._hat.number, one entry per variant slot.
        /// </summary>
        public Hats[] hats;
        /// <summary>
        /// Fixed at five entries here, unlike the hats and nose_Plus arrays, which are sized in
        /// Column_.
        /// </summary>
        public int[]
            name = new int[5];
        public Expand
            expand = new Expand();
        public Hair
            hair = new Hair();
        public Pivot
            pivot = new Pivot();
        public Face
            face = new Face();
        public Slot
            slot = new Slot();
        public Portrait
            portrait = new Portrait();

        /// <summary>
        /// Column indices for the menu grouping fields read by the expand checks.
        /// </summary>
        public class Expand
        {
            public int enable;
            public int contain;
            public int icon;
        }

        public class Hair
        {
            public int common;
            public int cover_Change;
            public int back;
        }

        public class Pivot
        {
            /// <summary>
            /// Read in Progress_ to decide whether the other pivot columns are parsed.
            /// </summary>
            public int _lock;
            public Upper upper = new Upper();
            public Hair hair = new Hair();
            public Hat hat = new Hat();
            public Face face = new Face();
            public Eyes eyes = new Eyes();
            public Nose nose = new Nose();
            public Lower lower = new Lower();
            public Nose_Plus nose_Plus = new Nose_Plus();

            public class Upper
            {
                public int y;
            }
            public class Hair
            {
                public int y;
            }
            public class Hat
            {
                public int y;
            }
            public class Face
            {
                public X x = new X();

                public class X
                {
                    public int standard;
                    public int side;
                    public int front;
                }
            }
            public class Eyes
            {
                public int y;
                public X x = new X();

                public class X
                {
                    public int standard_Interval;
                    public int side;
                }
            }
            public class Nose
            {
                public int y;
            }
            public class Lower
            {
                public int y;
            }
            /// <summary>
            /// Sized in Column_ with one entry per nose kind.
            /// </summary>
            public class Nose_Plus
            {
                public Position[] position;
            }
        }

        /// <summary>
        /// Column indices for the face depth, the disable flags and the brow settings.
        /// </summary>
        public class Face
        {
            public int depth;
            public Disable disable = new Disable();
            public Brow brow = new Brow();
            public class Disable
            {
                public int head;
                public int brow;
                public int eyes;
                public int eyes_Parts;
                public int nose;
                public int beard;
                public int mouth;
                public int face_Plus;
            }
            public class Brow
            {
                public int _lock;
                public int color;
            }
        }

        /// <summary>
        /// The slot values are read for every hat. Its nested Position class is distinct from the
        /// outer Position used by nose_Plus.
        /// </summary>
        public class Slot
        {
            public Position position = new Position();
            public Pivot pivot = new Pivot();
            public Sprite sprite = new Sprite();
            public class Position
            {
                public int x;
                public int y;
            }
            public class Pivot
            {
                public Upper upper = new Upper();
                public Hair hair = new Hair();
                public Hat hat = new Hat();

                public class Upper
                {
                    public int y;
                }
                public class Hair
                {
                    public int y;
                }
                public class Hat
                {
                    public int y;
                }
            }
            /// <summary>
            /// The head and hair sprite columns for the slot. The hair atlas is chosen by exact
            /// text match in Progress_.
            /// </summary>
            public class Sprite
            {
                public Head head = new Head();
                public Hair hair = new Hair();
                public class Head
                {
                    public int sprite_Name;
                    public int standard_Joint;
                }
                public class Hair
                {
                    public int atlas;
                    public int upper;
                    public int lower;
                    public int back;
                }
            }
        }

        /// <summary>
        /// Column indices for the two portrait values, parsed as floats.
        /// </summary>
        public class Portrait
        {
            public int sprite_Height;
            public int position_Offset_X;
        }
    }
    /// <summary>
    /// Column indices for one variant slot: the sprite name, one index per name flag, and the
    /// colour.
    /// </summary>
    class Hats
    {
        public int sprite_Name;
        public int[] names;
        public int color;
    }
    /// <summary>
    /// A pair of column indices for one nose_Plus offset, read together by Vector2_Set.
    /// </summary>
    class Position
    {
        public int x;
        public int y;
    }
}
