/*
 * Loads the eyebrow table into _Dressing.face_Brows. Init fixes the id constants with Id_ and the
 * column positions with Column_, has _Database.Read load db.db with CSV splitting, and allocates
 * one empty Brow per id. Progress then fills a batch of entries per call through Progress_, which
 * looks up each cell by the column indices kept in _column. Each entry has two sprite slots and an
 * optional color.
 */
using System;
using UnityEngine;
using System.Globalization;

/// <summary>
/// 眉毛のデータベース。
/// </summary>
public class Init__Db__Dressing__Face__Brow : MyBehaviour {
    public Init__Database db; // パス、項目名など。
    public Init__Db__Dressing__Face face;

    private _Column _column = new _Column();
    public Init__Db__Dressing__Face__Brow() : base() { }

    /// <summary>
    /// 初期化を実行します。
    /// </summary>
    public void Init()
    {
        // Id_ must come before the allocation, whose length is _Dressing._id._face.brow.number.
        // Column_ must come before any Progress call, since Progress_ indexes each row by the
        // _column fields.
        Id_();
        Column_();

        _Database.Read(ref db.db, db._path.dressing._face.brow, db._headline.dressing._face.brow, _Database._split.csv);
        _Dressing.face_Brows = new _Dressing.Types._Face.Brow[_Dressing._id._face.brow.number];
        for (int id = 0; id < _Dressing.face_Brows.Length; id++)
            _Dressing.face_Brows[id] = new _Dressing.Types._Face.Brow();
        db.Progress__Start(_Dressing._id._face.brow.number);
    }

    private void Id_()
    {
        // One counter, starting at -1, is threaded by reference through these calls, so the place
        // of each call in the sequence decides the value its id gets, number included.
        int order = -1;
        Order(ref order, ref _Dressing._id._face.brow.empty);
        Order(ref order, ref _Dressing._id._face.brow.rect._3_1__High_2);
        Order(ref order, ref _Dressing._id._face.brow.arc.inside._3_2__1_2);
        Order(ref order, ref _Dressing._id._face.brow.arc.inside._3_2__2_1);
        Order(ref order, ref _Dressing._id._face.brow.arc.inside._3_2__2_2);
        Order(ref order, ref _Dressing._id._face.brow.number);
    }
    /// <summary>
    /// 項目名を設定します。
    /// </summary>
    private void Column_()
    {
        // The sequence must follow the table's column layout: name, then for each of the two
        // sprite slots its name, width, height, scale x and y, position x, standard y and blink
        // offset, then color. That is 18 calls in all.
        int order = -1;
        Order(ref order, ref _column.name);
        _column.sprites = new _Column.Sprites[2];

        for (int s = 0; s < _column.sprites.Length; s++)
        {
            _column.sprites[s] = new _Column.Sprites();
            Order(ref order, ref _column.sprites[s].sprite_Name);
            Order(ref order, ref _column.sprites[s].size.w);
            Order(ref order, ref _column.sprites[s].size.h);
            Order(ref order, ref _column.sprites[s].scale.x);
            Order(ref order, ref _column.sprites[s].scale.y);
            Order(ref order, ref _column.sprites[s].position.x);
            Order(ref order, ref _column.sprites[s].position.y.standard);
            Order(ref order, ref _column.sprites[s].position.y.blink_Offset);
        }

        Order(ref order, ref _column.color);
    }

    /// <summary>
    /// 初期化の処理を行います。
    /// </summary>
    public void Progress() {
        // Handles rows from db.progress up to, but not including, db.progress plus per_Frame; with
        // progress 10 and per_Frame 4 that is rows 10 to 13. The loop stops early once
        // Progress__Check_Length returns true, and it does not advance db.progress itself.
        int from = db.progress, to = from + db._progress.per_Frame;

        for (int i = from; i < to; i++) {
            Progress_(i);

            if (db.Progress__Check_Length()) return;
        }
    }
    private void Progress_(int Id) {
        _Dressing.face_Brows[Id].sprites = new _Dressing.Types._Face.Brow.Sprites[2];
        for (int s = 0; s < _Dressing.face_Brows[Id].sprites.Length; s++) {
            _Dressing.face_Brows[Id].sprites[s] = new _Dressing.Types._Face.Brow.Sprites();
            // A sprite-name cell equal to str_Underline leaves the slot as newly created: enable
            // is not touched and no other column of that slot is read.
            if (db.db[Id][_column.sprites[s].sprite_Name] != str_Underline) {
                True(ref _Dressing.face_Brows[Id].sprites[s].enable); // 有効化。
                db.String_Set(ref _Dressing.face_Brows[Id].sprites[s].sprite_Name, db.db[Id][_column.sprites[s].sprite_Name]);
                db.Vector2_Set(ref _Dressing.face_Brows[Id].sprites[s].size, Id, _column.sprites[s].size.w, _column.sprites[s].size.h);
                db.Vector2_Set(ref _Dressing.face_Brows[Id].sprites[s].scale, Id, _column.sprites[s].scale.x, _column.sprites[s].scale.y);
                // Parses with the invariant culture and allows thousands separators, so "1,250.5"
                // gives 1250.5 whatever the device locale; if parsing fails, TryParse writes 0.
                float.TryParse(db.db[Id][_column.sprites[s].position.x], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.face_Brows[Id].sprites[s].position.x);
                float.TryParse(db.db[Id][_column.sprites[s].position.y.standard], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.face_Brows[Id].sprites[s].position.y.standard);
                float.TryParse(db.db[Id][_column.sprites[s].position.y.blink_Offset], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.face_Brows[Id].sprites[s].position.y.blink_Offset);
            }
        }
        // The color is read only when its cell differs from str_Underline; otherwise color_ stays
        // as the new Brow created it.
        if (db.db[Id][_column.color] != str_Underline) {
            True(ref _Dressing.face_Brows[Id].color_.lock_); // 有効化。
            db.Color_Set(ref _Dressing.face_Brows[Id].color_.value, db.db[Id][_column.color]);
        }
    }

    /// <summary>
    /// 項目名を保持するフィールドです。
    /// </summary>
    private class _Column {
        public int name;
        public Sprites[] sprites;

        public int color;

        /// <summary>
        /// スプライトの項目です。
        /// </summary>
        public class Sprites {
            public int sprite_Name;
            public Size size = new Size(); public class Size { public int w; public int h; }
            public Scale scale = new Scale(); public class Scale { public int x; public int y; }
            public Position position = new Position();
            public class Position { public int x; public Y y = new Y(); public class Y { public int standard; public int blink_Offset; } }
        }
    }
}
