/*
 * Sets up the beard table. Init fixes the beard id constants and the column layout, has
 * _Database.Read load db.db from the beard path with CSV splitting, gives _Dressing.face_Beards
 * one fresh entry per id and passes the id count to Progress__Start. Progress is then called again
 * and again, each call handing a batch of row ids to Progress_.
 */
using System;
using UnityEngine;

/// <summary>
/// 髪ひげのデータベースにおける初期化時の処理を扱います。
/// </summary>
public partial class Init__Db__Dressing__Face__Beard : MyBehaviour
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
    public Init__Db__Dressing__Face__Beard() { }

    /// <summary>
    /// 初期化を実行します。
    /// </summary>
    public void Init()
    {
        // Id_ has to run before the allocation below, because that array is sized by
        // _Dressing._id._face.beard.number, which Id_ sets.
        Id_();
        Column_();

        _Database.Read(ref db.db, db._path.dressing._face.beard, db._headline.dressing._face.beard, _Database._split.csv);
        _Dressing.face_Beards = new _Dressing.Types._Face.Beard[_Dressing._id._face.beard.number];
        for (int i = 0; i < _Dressing.face_Beards.Length; i++)
            _Dressing.face_Beards[i] = new _Dressing.Types._Face.Beard();
        db.Progress__Start(_Dressing._id._face.beard.number);
    }
    /// <summary>
    /// データベースに設定されているIdを設定します。
    /// </summary>
    private void Id_()
    {
        // The counter starts at -1 and is passed by reference through every call, so each id takes
        // its value from its place in the sequence.
        int order = -1;
        Order(ref order, ref _Dressing._id._face.beard.n_Solid__5_2);
        Order(ref order, ref _Dressing._id._face.beard.n_Dent__5_3);
        Order(ref order, ref _Dressing._id._face.beard.number);
    }

    /// <summary>
    /// 初期化の処理を実行します。
    /// </summary>
    public void Progress()
    {
        int from = db.progress, to = from + db._progress.per_Frame;

        for (int i = from; i < to; i++)
        {
            Progress_(i);

            if (db.Progress__Check_Length())
                return;
        }
    }

    /// <summary>
    /// 項目名を扱います。
    /// </summary>
    private class _Column
    {
        public int name;
        public Init__Db__Dressing__Face._Face_Sprite[,] states;
        public int color;
    }
}
