/*
 * Loads the eyes table into _Dressing.face_Eyess. Init sets the id constants and the column
 * layout, has _Database.Read load db.db with CSV splitting, allocates one empty Eyes per id and
 * passes the id count to Progress__Start. Progress then fills a batch of entries per call. Each
 * entry holds a three-dimensional grid of sprite states indexed by state, one of two directions
 * and type, plus a per-direction, per-type offset grid. _column mirrors that grid with column
 * indices, so Column_ and Progress_ must agree on its shape and on the loop order.
 */
using System;
using UnityEngine;
using System.Globalization;

/// <summary>
/// 目のデータベースにおける初期化時の処理を扱います。
/// </summary>
public class Init__Db__Dressing__Face__Eyes : MyBehaviour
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
    public Init__Db__Dressing__Face__Eyes() { }

    /// <summary>
    /// 初期化を実行します。
    /// </summary>
    public void Init()
    {
        // Both calls must come before the read and the allocation, because face_Eyess is sized
        // from _Dressing._id._face.eyes.number, which Id_ sets.
        Id_();
        Column_();

        _Database.Read(ref db.db, db._path.dressing._face.eyes, db._headline.dressing._face.eyes, _Database._split.csv);
        _Dressing.face_Eyess = new _Dressing.Types._Face.Eyes[_Dressing._id._face.eyes.number];
        for (int i = 0; i < _Dressing.face_Eyess.Length; i++)
            _Dressing.face_Eyess[i] = new _Dressing.Types._Face.Eyes();
        db.Progress__Start(_Dressing._id._face.eyes.number);
    }

    private void Id_()
    {
        // Every id shares one counter starting at -1, so the place of each call decides the id's
        // value. empty comes first, and number is set by the last call, after every named id.
        int order = -1;
        Order(ref order, ref _Dressing._id._face.eyes.empty);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1_1);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1_1__Right_Squint);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1_2);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1__2_5);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1_3);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__2_1);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__2_5__1);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Circle__2);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Smile_A);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Smile_B);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Helpless_A);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Helpless_B);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Hostility);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Cross);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Crossover);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Right__Slant_Inside__2_2);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1_2___Socket__Top__Rect__1_1);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1_3___Socket__Top__Rect__1_1);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1_1___Socket__Top__Rect__3_1);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1_1___Socket__Top__Rect__3_1__Outside);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1_5__1___Socket__Top__Rect__2_5__1);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1_2___Socket__Slant_Outside__2_2);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1_1__Left___Socket__Top__Rect__2_1);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1_1__Left___Socket__Top__Rect__3_1);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1_1__Right___Socket__Rect__1_1__Left);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1_2___Socket__Outside__Rect__1_2);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1_1__Down___Socket__Outside__Rect__1_2);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1_1___Socket__Large__Rect__2_3);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1_2__Down___Socket__Large__Rect__2_3);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1_1___Socket__Sharp__3_2);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1_1___Socket__Circle__2);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1_1___Socket__Circle__3);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__1_1___Tear);
        Order(ref order, ref _Dressing._id._face.eyes.eyeball__Rect__2_1___Tear);
        Order(ref order, ref _Dressing._id._face.eyes.emoji_Small);
        Order(ref order, ref _Dressing._id._face.eyes.emoji_Large);
        Order(ref order, ref _Dressing._id._face.eyes.mario);
        Order(ref order, ref _Dressing._id._face.eyes.fire);
        Order(ref order, ref _Dressing._id._face.eyes.cat_3_2);
        Order(ref order, ref _Dressing._id._face.eyes.cat_4_3);
        Order(ref order, ref _Dressing._id._face.eyes.panda);
        Order(ref order, ref _Dressing._id._face.eyes.alien);
        Order(ref order, ref _Dressing._id._face.eyes.evil);
        Order(ref order, ref _Dressing._id._face.eyes.skull);
        Order(ref order, ref _Dressing._id._face.eyes.sans);
        Order(ref order, ref _Dressing._id._face.eyes.number);
    }

    private void Column_()
    {
        int order = -1;
        Order(ref order, ref _column.name);
        // The second dimension is fixed at 2, while the others come from _Dressing._face.eyes.
        // Progress_ builds each entry's grid with the same shape, so a change here must be made
        // there as well.
        _column.states = new _Eyes_State[_Dressing._face.eyes.state.number, 2, _Dressing._face.eyes.type.number]; // 状態数_方角数_タイプ数。
        // The nesting decides the column sequence: each (s, d, t) cell takes ten consecutive calls
        // and t varies fastest. With two types, the block for (0, 0, 1) follows the block for (0,
        // 0, 0), and (0, 1, 0) comes next.
        for (int s = 0; s < _column.states.GetLength(0); s++)
            for (int d = 0; d < _column.states.GetLength(1); d++)
                for (int t = 0; t < _column.states.GetLength(2); t++)
                {
                    _column.states[s, d, t] = new _Eyes_State();
                    Order(ref order, ref _column.states[s, d, t].sprite_Name);
                    Order(ref order, ref _column.states[s, d, t].color);
                    Order(ref order, ref _column.states[s, d, t].size.w);
                    Order(ref order, ref _column.states[s, d, t].size.h);
                    Order(ref order, ref _column.states[s, d, t].scale.x);
                    Order(ref order, ref _column.states[s, d, t].scale.y);
                    Order(ref order, ref _column.states[s, d, t].position.x.standard);
                    Order(ref order, ref _column.states[s, d, t].position.x.side);
                    Order(ref order, ref _column.states[s, d, t].position.y);
                    Order(ref order, ref _column.states[s, d, t].angle);
                }
        // The offset columns follow after every state column, again with direction outer and type
        // inner, and take two calls (x, then y) per cell.
        _column.position = new _Column.Position[2, _Dressing._face.eyes.type.number]; // 方角数_タイプ数。
        for (int d = 0; d < _column.position.GetLength(0); d++)
            for (int t = 0; t < _column.position.GetLength(1); t++)
            {
                _column.position[d, t] = new _Column.Position();
                Order(ref order, ref _column.position[d, t].x);
                Order(ref order, ref _column.position[d, t].y);
            }
    }
    /// <summary>
    /// 項目名を保持するフィールドです。
    /// </summary>
    private class _Column
    {
        public int name;
        public _Eyes_State[,,] states;

        public class Position { public int x; public int y; }
        public Position[,] position;

    }
    /// <summary>
    /// Holds the column indices for one (state, direction, type) cell. position has separate
    /// standard and side x columns but only one y column.
    /// </summary>
    private class _Eyes_State
    {
        public Size size = new Size(); public class Size { public int w; public int h; }
        public Scale scale = new Scale(); public class Scale { public int x; public int y; }
        public Position position = new Position(); public class Position { public X x = new X(); public class X { public int standard; public int side; } public int y; }
        public int sprite_Name;
        public int color;
        public int angle;
    }

    /// <summary>
    /// 初期化の処理を実行します。
    /// </summary>
    public void Progress()
    {
        // Each call processes ids from db.progress up to db.progress plus per_Frame, exclusive,
        // and stops early when Progress__Check_Length returns true; this loop does not change
        // db.progress.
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
        // The entry's grid is rebuilt with the same dimensions as _column.states, so the [s, d, t]
        // indices below line up with the column indices.
        _Dressing.face_Eyess[Id].states = new _Dressing.Types._Face.Eyes.States[_Dressing._face.eyes.state.number, 2, _Dressing._face.eyes.type.number];
        for (int s = 0; s < _Dressing.face_Eyess[Id].states.GetLength(0); s++)
            for (int d = 0; d < _Dressing.face_Eyess[Id].states.GetLength(1); d++)
                for (int t = 0; t < _Dressing.face_Eyess[Id].states.GetLength(2); t++)
                {
                    _Dressing.face_Eyess[Id].states[s, d, t] = new _Dressing.Types._Face.Eyes.States();
                    // A sprite-name cell equal to str_Underline leaves the cell as newly created:
                    // enable is not touched and no further columns of that cell are read.
                    if (db.db[Id][_column.states[s, d, t].sprite_Name] != str_Underline)
                    {
                        True(ref _Dressing.face_Eyess[Id].states[s, d, t].enable); // 有効化。
                        db.String_Set(ref _Dressing.face_Eyess[Id].states[s, d, t].sprite_Name, db.db[Id][_column.states[s, d, t].sprite_Name]);
                        // Color is optional inside an enabled cell: only a cell other than
                        // str_Underline sets color_Lock and the color.
                        if (db.db[Id][_column.states[s, d, t].color] != str_Underline)
                        {
                            True(ref _Dressing.face_Eyess[Id].states[s, d, t].color_Lock); // 有効化。
                            db.Color_Set(ref _Dressing.face_Eyess[Id].states[s, d, t].color, db.db[Id][_column.states[s, d, t].color]);
                        }
                        db.Vector2_Set(ref _Dressing.face_Eyess[Id].states[s, d, t].size, Id, _column.states[s, d, t].size.w, _column.states[s, d, t].size.h);
                        db.Vector2_Set(ref _Dressing.face_Eyess[Id].states[s, d, t].scale, Id, _column.states[s, d, t].scale.x, _column.states[s, d, t].scale.y);
                        // The locals start at 0, and TryParse writes 0 on failure, so an
                        // unreadable cell gives 0.
                        float standard_x = 0, side_x = 0, y = 0;
                        float.TryParse(db.db[Id][_column.states[s, d, t].position.x.standard], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out standard_x);
                        float.TryParse(db.db[Id][_column.states[s, d, t].position.x.side], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out side_x);
                        float.TryParse(db.db[Id][_column.states[s, d, t].position.y], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out y);
                        // Standard and side positions share the single y column: with standard
                        // 1.5, side -2 and y 3, the results are (1.5, 3) and (-2, 3).
                        Set(ref _Dressing.face_Eyess[Id].states[s, d, t].position.standard, new Vector2(standard_x, y));
                        Set(ref _Dressing.face_Eyess[Id].states[s, d, t].position.side, new Vector2(side_x, y));
                        // The angle is parsed straight into the entry with the invariant culture,
                        // so a failed parse leaves 0 there.
                        float.TryParse(db.db[Id][_column.states[s, d, t].angle], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.face_Eyess[Id].states[s, d, t].angle);
                    }
                }
        // The offset grid takes its shape from _column.position. It is filled for every direction
        // and type, whether or not the matching state cells are enabled.
        _Dressing.face_Eyess[Id].position = new Vector2[_column.position.GetLength(0), _column.position.GetLength(1)];
        for (int d = 0; d < _Dressing.face_Eyess[Id].position.GetLength(0); d++)
            for (int t = 0; t < _Dressing.face_Eyess[Id].position.GetLength(1); t++)
                db.Vector2_Set(ref _Dressing.face_Eyess[Id].position[d, t], Id, _column.position[d, t].x, _column.position[d, t].y);
    }
}
