/*
 * Loads the face-plus dressing table from CSV into _Dressing.face_Face_Pluss in two stages. Init
 * assigns the id constants and the column indices, reads the file into db.db, creates one empty
 * entry per id and starts db's shared progress counter. Progress is then called repeatedly and
 * fills a batch of rows on each call, using face's sprite parser and db's color parser.
 */
using UnityEngine;

public class Init__Db__Dressing__Face__Face_Plus : MyBehaviour
{
	public Init__Database db;
	public Init__Db__Dressing__Face face;

	_Column _column = new _Column();



	public Init__Db__Dressing__Face__Face_Plus() {}



	public void Init()
	{
		Id_();
		Column_();

		_Database.Read(ref db.db, db._path.dressing._face.face_Plus, db._headline.dressing._face.face_Plus, _Database._split.csv);

		_Dressing.face_Face_Pluss = new _Dressing.Types._Face.Face_Plus[_Dressing._id._face.face_Plus.number];
		for (int a = 0; a < _Dressing.face_Face_Pluss.Length; a++) {

		_Dressing.face_Face_Pluss[a] = new _Dressing.Types._Face.Face_Plus();}

		db.Progress__Start(_Dressing._id._face.face_Plus.number);
	}
	void Id_()
	{
		int a = -1;

		Order(ref a, ref _Dressing._id._face.face_Plus.empty);
		Order(ref a, ref _Dressing._id._face.face_Plus.rect._1_1__Pink);
		Order(ref a, ref _Dressing._id._face.face_Plus.rect._2_1__Pink);
		// The counter a is passed by reference through every Order call, so number is ordered
		// after all ids, and Init uses it as the entry count; a new id belongs above this line.
		Order(ref a, ref _Dressing._id._face.face_Plus.number);
	}
	void Column_()
	{
		int a = -1;

		Order(ref a, ref _column.name);

		_column.sprites = new Init__Db__Dressing__Face.  _Face_Sprite[2];
		face.Column__Sprites(ref a, ref _column.sprites);

		Order(ref a, ref _column.color);
	}

	public void Progress()
	{
		int start = db.progress;
		int end = start + db._progress.per_Frame;

		for (int a = start; a < end; a++) {

		// This method does not change db.progress; the loop stops after per_Frame rows, or earlier
		// as soon as db.Progress__Check_Length returns true.
		Progress_(a); if (db.Progress__Check_Length()) {break;}}
	}
	void Progress_(int Id)
	{
		// There are two sprites, matching the two column descriptors built in Column_, so
		// _column.sprites[a] exists for each a.
		_Dressing.face_Face_Pluss[Id].sprites = new _Dressing._Face_Sprite[2];

		for (int a = 0; a < _Dressing.face_Face_Pluss[Id].sprites.Length; a++) {
		_Dressing.face_Face_Pluss[Id].sprites[a] = new _Dressing._Face_Sprite();

		face.Progress__Sprite(ref _Dressing.face_Face_Pluss[Id].sprites[a], Id, _column.sprites[a]);}

		db.Color_Set(ref _Dressing.face_Face_Pluss[Id].color, db.db[Id][_column.color]);
	}



	class _Column
	{
		public int name;

		public Init__Db__Dressing__Face.  _Face_Sprite[] sprites;

		public int color;



		public _Column() {}
	}
}
