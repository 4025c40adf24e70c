/*
 * Loads the mouth dressing table from CSV into _Dressing.face_Mouths. Init orders the mouth ids
 * and the column indices, reads the file into db.db, creates one entry per id and starts db's
 * progress counter. Each Progress call then fills a batch of rows. Every mouth state is parsed
 * through face, and a color is taken only when its cell is filled.
 */
using UnityEngine;

public class Init__Db__Dressing__Face__Mouth : MyBehaviour
{
	public Init__Database db;
	public Init__Db__Dressing__Face face;

	_Column _column = new _Column();



	public Init__Db__Dressing__Face__Mouth() {}



	public void Init()
	{
		Id_();
		Column_();

		_Database.Read(ref db.db, db._path.dressing._face.mouth, db._headline.dressing._face.mouth, _Database._split.csv);

		_Dressing.face_Mouths = new _Dressing.Types._Face.Mouth[_Dressing._id._face.mouth.number];
		for (int a = 0; a < _Dressing.face_Mouths.Length; a++) {

		_Dressing.face_Mouths[a] = new _Dressing.Types._Face.Mouth();}

		db.Progress__Start(_Dressing._id._face.mouth.number);
	}
	void Id_()
	{
		int a = -1;

		Order(ref a, ref _Dressing._id._face.mouth.empty.empty);
		Order(ref a, ref _Dressing._id._face.mouth.empty.standard);

		Order(ref a, ref _Dressing._id._face.mouth.rect._1_1);
		Order(ref a, ref _Dressing._id._face.mouth.rect._1_1__Upper);
		Order(ref a, ref _Dressing._id._face.mouth.rect._1_2);
		Order(ref a, ref _Dressing._id._face.mouth.rect._2_1);
		Order(ref a, ref _Dressing._id._face.mouth.rect._2__1_5);
		Order(ref a, ref _Dressing._id._face.mouth.rect._3_1);
		Order(ref a, ref _Dressing._id._face.mouth.rect._3_2);

		Order(ref a, ref _Dressing._id._face.mouth.smile._5__1_5);
		Order(ref a, ref _Dressing._id._face.mouth.smile._7_2);

		Order(ref a, ref _Dressing._id._face.mouth.smile.asymmetry._3__1_5);
		Order(ref a, ref _Dressing._id._face.mouth.smile.asymmetry._4__1_5);

		Order(ref a, ref _Dressing._id._face.mouth.sad._5_2);

		Order(ref a, ref _Dressing._id._face.mouth.notch_Right._3_2);
		Order(ref a, ref _Dressing._id._face.mouth.notch_Right._3_5__2);

		Order(ref a, ref _Dressing._id._face.mouth.cat._3_5__1);

		Order(ref a, ref _Dressing._id._face.mouth.evil._5_1);
		Order(ref a, ref _Dressing._id._face.mouth.sans._7_2);

		// The counter a runs through every Order call, so number comes after all mouth ids and
		// sizes the entry array in Init; new ids belong above this line.
		Order(ref a, ref _Dressing._id._face.mouth.number);
	}
	void Column_()
	{
		int a = -1;

		Order(ref a, ref _column.name);

		// There is one sprite column group per mouth state, and Progress_ sizes its states with
		// the same count, so _column.states[a] exists for each state index a.
		_column.states = new Init__Db__Dressing__Face.  _Face_Sprite[_Dressing._face.mouth.state.number];
		face.Column__Sprites(ref a, ref _column.states);

		Order(ref a, ref _column.color);
	}

	public void Progress()
	{
		int start = db.progress;
		int end = start + db._progress.per_Frame;

		// The loop handles up to per_Frame rows from db.progress and breaks as soon as
		// db.Progress__Check_Length returns true.
		for (int a = start; a < end; a++) {

		Progress_(a); if (db.Progress__Check_Length()) {break;}}
	}
	void Progress_(int Id)
	{
		_Dressing.face_Mouths[Id].states = new _Dressing._Face_Sprite[_Dressing._face.mouth.state.number];
		for (int a = 0; a < _Dressing.face_Mouths[Id].states.Length; a++) {
		_Dressing.face_Mouths[Id].states[a] = new _Dressing._Face_Sprite();

		face.Progress__Sprite(ref _Dressing.face_Mouths[Id].states[a], Id, _column.states[a]);}

		// A cell equal to str_Underline means no color, so lock_ stays unset and the color value
		// is not written. Any other cell locks the color and parses it from that cell.
		if (db.db[Id][_column.color] != str_Underline) {
		True(ref _Dressing.face_Mouths[Id].color_.lock_);

		db.Color_Set(ref _Dressing.face_Mouths[Id].color_.value, db.db[Id][_column.color]);}
	}



	class _Column
	{
		public int name;

		public Init__Db__Dressing__Face.  _Face_Sprite[] states;

		public int color;



		public _Column() {}
	}
}
