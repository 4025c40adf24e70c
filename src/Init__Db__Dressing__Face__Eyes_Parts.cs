/*
 * Loads the eyes-parts table into _Dressing.face_Eyes_Partss. Init sets the id constants and the
 * column layout, has _Database.Read load db.db with CSV splitting, and allocates one empty entry
 * per id. Progress then fills a batch of entries per call through Progress_. Each entry has
 * _Dressing._face.eyes_Parts.sprite.number sprite layers, and each layer has an enable flag read
 * from its own column, per-direction sprite names and a color. The entry also has per-direction x
 * offsets and one y offset.
 */
using System;
using UnityEngine;
using System.Globalization;

/// <summary>
/// 目パーツのデータベース。
/// </summary>
public class Init__Db__Dressing__Face__Eyes_Parts : MyBehaviour {
    public Init__Database db; // パス、項目名など。
    public Init__Db__Dressing__Face face;

    private _Column _column = new _Column();
    public Init__Db__Dressing__Face__Eyes_Parts() : base() { }

    /// <summary>
    /// 初期化を実行します。
    /// </summary>
    public void Init() {
        // Id_ must run first, because the allocation below is sized by
        // _Dressing._id._face.eyes_Parts.number.
        Id_();
        Column_();

        _Database.Read(ref db.db, db._path.dressing._face.eyes_Parts, db._headline.dressing._face.eyes_Parts, _Database._split.csv);
        _Dressing.face_Eyes_Partss = new _Dressing.Types._Face.Eyes_Parts[_Dressing._id._face.eyes_Parts.number];
        for (int id = 0; id < _Dressing.face_Eyes_Partss.Length; id++)
            _Dressing.face_Eyes_Partss[id] = new _Dressing.Types._Face.Eyes_Parts();
        db.Progress__Start(_Dressing._id._face.eyes_Parts.number);
    }

    private void Id_() {
        // The counter starts at -1 and threads through every call by reference, so each id's value
        // follows from its position; number is set last.
        int order = -1;
        Order(ref order, ref _Dressing._id._face.eyes_Parts.glasses.no_Frame.blue_Light);
        Order(ref order, ref _Dressing._id._face.eyes_Parts.glasses.no_Frame.grey);
        Order(ref order, ref _Dressing._id._face.eyes_Parts.glasses.frame.blue_Light);
        Order(ref order, ref _Dressing._id._face.eyes_Parts.glasses.frame.grey);
        Order(ref order, ref _Dressing._id._face.eyes_Parts.glasses.flat.black);
        Order(ref order, ref _Dressing._id._face.eyes_Parts.monocle.grey);
        Order(ref order, ref _Dressing._id._face.eyes_Parts.number);
    }
    private void Column_() {
        int order = -1;
        Order(ref order, ref _column.name);
        // The column layout for each layer is enable, then one name column per direction via
        // Orders, then color. The x offsets per direction and the y offset come after all layers.
        _column.sprites = new _Column.Sprites[_Dressing._face.eyes_Parts.sprite.number];
        for (int s = 0; s < _column.sprites.Length; s++) {
            _column.sprites[s] = new _Column.Sprites();
            Order(ref order, ref _column.sprites[s].enable);
            // sprite_Names is allocated before Orders runs, since Orders takes the array by
            // reference and the field is null until then.
            _column.sprites[s].sprite_Names = new int[_Dressing._face.direction.number];
            Orders(ref order, ref _column.sprites[s].sprite_Names);
            Order(ref order, ref _column.sprites[s].color);
        }
        _column.position.x = new int[_Dressing._face.direction.number];
        Orders(ref order, ref _column.position.x);
        Order(ref order, ref _column.position.y);
    }

    /// <summary>
    /// 初期化の処理を行います。
    /// </summary>
    public void Progress() {
        // Processes ids from db.progress up to db.progress plus per_Frame, exclusive, and returns
        // early when Progress__Check_Length returns true.
        int from = db.progress, to = from + db._progress.per_Frame;

        for (int i = from; i < to; i++) {
            Progress_(i);

            if (db.Progress__Check_Length()) return;
        }
    }
    private void Progress_(int Id) {
        _Dressing.face_Eyes_Partss[Id].sprites = new _Dressing.Types._Face.Eyes_Parts.Sprites[_Dressing._face.eyes_Parts.sprite.number];
        for (int s = 0; s < _Dressing.face_Eyes_Partss[Id].sprites.Length; s++) {
            _Dressing.face_Eyes_Partss[Id].sprites[s] = new _Dressing.Types._Face.Eyes_Parts.Sprites();
            // All arrays are created for every layer before any cell is read. A disabled layer
            // therefore still has an empty sprite_Names array of direction.number entries.
            _Dressing.face_Eyes_Partss[Id].sprites[s].sprite_Names = new string[_Dressing._face.direction.number];
        }
        _Dressing.face_Eyes_Partss[Id].position.x = new float[_Dressing._face.direction.number];
        for (int s = 0; s < _Dressing.face_Eyes_Partss[Id].sprites.Length; s++) {
            // Here each layer is switched on by its own enable column, not by comparing a name
            // cell with str_Underline. When the flag is false, the layer's names and color are not
            // read.
            db.Bool_Set(ref _Dressing.face_Eyes_Partss[Id].sprites[s].enable, db.db[Id][_column.sprites[s].enable]);
            if (_Dressing.face_Eyes_Partss[Id].sprites[s].enable) {
                // Only the standard, side and front indices are filled, each from the column that
                // Orders assigned to that same direction index.
                db.String_Set(ref _Dressing.face_Eyes_Partss[Id].sprites[s].sprite_Names[_Dressing._face.direction.standard], db.db[Id][_column.sprites[s].sprite_Names[_Dressing._face.direction.standard]]);
                db.String_Set(ref _Dressing.face_Eyes_Partss[Id].sprites[s].sprite_Names[_Dressing._face.direction.side], db.db[Id][_column.sprites[s].sprite_Names[_Dressing._face.direction.side]]);
                db.String_Set(ref _Dressing.face_Eyes_Partss[Id].sprites[s].sprite_Names[_Dressing._face.direction.front], db.db[Id][_column.sprites[s].sprite_Names[_Dressing._face.direction.front]]);
                db.Color_Set(ref _Dressing.face_Eyes_Partss[Id].sprites[s].color, db.db[Id][_column.sprites[s].color]);
            }
        }
        // The offsets are parsed for every id, whether or not any layer is enabled. Parsing uses
        // the invariant culture with thousands separators allowed, and a failed parse stores 0.
        float.TryParse(db.db[Id][_column.position.x[_Dressing._face.direction.standard]], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.face_Eyes_Partss[Id].position.x[_Dressing._face.direction.standard]);
        float.TryParse(db.db[Id][_column.position.x[_Dressing._face.direction.side]], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.face_Eyes_Partss[Id].position.x[_Dressing._face.direction.side]);
        float.TryParse(db.db[Id][_column.position.x[_Dressing._face.direction.front]], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.face_Eyes_Partss[Id].position.x[_Dressing._face.direction.front]);
        float.TryParse(db.db[Id][_column.position.y], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Dressing.face_Eyes_Partss[Id].position.y);
    }

    private class _Column {
        public int name;
        public Sprites[] sprites;

        public Position position = new Position();

        public class Sprites {
            public int enable;
            public int[] sprite_Names;
            public int color;
        }
        public class Position { public int[] x; public int y; }
    }
}
