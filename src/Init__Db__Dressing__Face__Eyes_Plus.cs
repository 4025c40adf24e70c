/*
 * Loads the eyes-plus table into _Dressing.face_Eyes_Pluss. Init sets the id constants and the
 * column layout, has _Database.Read load db.db with CSV splitting, allocates one empty entry per
 * id and passes the id count to Progress__Start. Progress then fills a batch of entries per call
 * through Progress_, with two sprite slots in each entry.
 */
using System;
using UnityEngine;

/// <summary>
/// 目追加のデータベースにおける初期化時の処理を扱います。
/// </summary>
public class Init__Db__Dressing__Face__Eyes_Plus : MyBehaviour
{
    /// <summary>
    /// データベースに設定されている値を扱います。
    /// </summary>
    public Init__Database db;
    public Init__Db__Dressing__Face face;

    private _Column _column = new _Column();

    /// <summary>
    /// データベースにおける初期化時の処理を実装したクラスです。
    /// </summary>
    public Init__Db__Dressing__Face__Eyes_Plus() { }

    /// <summary>
    /// 初期化を実行します。
    /// </summary>
    public void Init()
    {
        // Id_ must run before the allocation, which is sized by
        // _Dressing._id._face.eyes_Plus.number. Column_ must run before any Progress call.
        Id_();
        Column_();

        _Database.Read(ref db.db, db._path.dressing._face.eyes_Plus, db._headline.dressing._face.eyes_Plus, _Database._split.csv);
        _Dressing.face_Eyes_Pluss = new _Dressing.Types._Face.Eyes_Plus[_Dressing._id._face.eyes_Plus.number];
        for (int i = 0; i < _Dressing.face_Eyes_Pluss.Length; i++)
            _Dressing.face_Eyes_Pluss[i] = new _Dressing.Types._Face.Eyes_Plus();
        db.Progress__Start(_Dressing._id._face.eyes_Plus.number);
    }
    /// <summary>
    /// データベースに設定されているIdを設定します。
    /// </summary>
    private void Id_()
    {
        // Only empty and number are set here; they share the counter that starts at -1, and number
        // is set after empty.
        int order = -1;
        Order(ref order, ref _Dressing._id._face.eyes_Plus.empty);
        Order(ref order, ref _Dressing._id._face.eyes_Plus.number);
    }
    private void Column_()
    {
        // The sequence must match the table layout: name, then for each of the two slots its
        // sprite name, color, width, height, scale x and y, and position x and y. That is 17 calls
        // in all.
        int order = -1;
        Order(ref order, ref _column.name);
        _column.sprites = new _Column.Sprites[2];

        for (int s = 0; s < _column.sprites.Length; s++)
        {
            _column.sprites[s] = new _Column.Sprites();
            Order(ref order, ref _column.sprites[s].sprite_Name);
            Order(ref order, ref _column.sprites[s].color);
            Order(ref order, ref _column.sprites[s].size.w);
            Order(ref order, ref _column.sprites[s].size.h);
            Order(ref order, ref _column.sprites[s].scale.x);
            Order(ref order, ref _column.sprites[s].scale.y);
            Order(ref order, ref _column.sprites[s].position.x);
            Order(ref order, ref _column.sprites[s].position.y);
        }
    }

    /// <summary>
    /// 初期化の処理を実行します。
    /// </summary>
    public void Progress()
    {
        // Handles ids from db.progress through db.progress plus per_Frame minus one, for example 0
        // to 7 when progress is 0 and per_Frame is 8. It stops early when Progress__Check_Length
        // returns true.
        int from = db.progress, to = from + db._progress.per_Frame;

        for (int i = from; i < to; i++)
        {
            Progress_(i);

            if (db.Progress__Check_Length())
                return;
        }
    }
    private void Progress_(int Id)
    {
        // The slot count 2 must match the two slots numbered in Column_, since _column.sprites[s]
        // is indexed by the same s.
        _Dressing.face_Eyes_Pluss[Id].sprites = new _Dressing.Types._Face.Eyes_Plus.Sprites[2];
        for (int s = 0; s < _Dressing.face_Eyes_Pluss[Id].sprites.Length; s++)
        {
            _Dressing.face_Eyes_Pluss[Id].sprites[s] = new _Dressing.Types._Face.Eyes_Plus.Sprites();
            // A name cell equal to str_Underline leaves the slot as created and reads none of its
            // other columns.
            if (db.db[Id][_column.sprites[s].sprite_Name] != str_Underline)
            {
                True(ref _Dressing.face_Eyes_Pluss[Id].sprites[s].enable); // 有効化。
                db.String_Set(ref _Dressing.face_Eyes_Pluss[Id].sprites[s].sprite_Name, db.db[Id][_column.sprites[s].sprite_Name]);
                // Unlike the eyes table, the color here has no separate str_Underline check; it is
                // read whenever the slot is enabled.
                db.Color_Set(ref _Dressing.face_Eyes_Pluss[Id].sprites[s].color, db.db[Id][_column.sprites[s].color]);
                db.Vector2_Set(ref _Dressing.face_Eyes_Pluss[Id].sprites[s].size, Id, _column.sprites[s].size.w, _column.sprites[s].size.h);
                db.Vector2_Set(ref _Dressing.face_Eyes_Pluss[Id].sprites[s].scale, Id, _column.sprites[s].scale.x, _column.sprites[s].scale.y);
                // Position goes through Vector2_Set like size and scale, taking the row id and the
                // x and y column indices, instead of being parsed with float.TryParse.
                db.Vector2_Set(ref _Dressing.face_Eyes_Pluss[Id].sprites[s].position, Id, _column.sprites[s].position.x, _column.sprites[s].position.y);
            }
        }
    }

    /// <summary>
    /// 項目名を保持するフィールドです。
    /// </summary>
    private class _Column
    {
        public int name;
        public Sprites[] sprites;

        public class Sprites
        {
            public int sprite_Name;
            public Size size = new Size(); public class Size { public int w; public int h; }
            public Scale scale = new Scale(); public class Scale { public int x; public int y; }
            public Position position = new Position(); public class Position { public int x; public int y; }
            public int color;
        }
    }
}
