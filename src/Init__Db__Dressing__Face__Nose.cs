/*
 * Loads the nose dressing table from CSV into _Dressing.face_Noses. Init orders the nose ids and
 * the column indices, reads the file into db.db, creates one entry per id and starts db's progress
 * counter; Progress then fills a batch of rows on each call. Each row holds several nose states,
 * each with its own sprite name and four two-number groups, followed by one shared color cell.
 */
using UnityEngine;

public class Init__Db__Dressing__Face__Nose : MyBehaviour
{
	public Init__Database db;
	public Init__Db__Dressing__Face face;

	_Column _column = new _Column();



	public Init__Db__Dressing__Face__Nose() {}



	public void Init()
	{
		Id_();
		Column_();

		_Database.Read(ref db.db, db._path.dressing._face.nose, db._headline.dressing._face.nose, _Database._split.csv);

		_Dressing.face_Noses = new _Dressing.Types._Face.Nose[_Dressing._id._face.nose.number];
		for (int a = 0; a < _Dressing.face_Noses.Length; a++) {

		_Dressing.face_Noses[a] = new _Dressing.Types._Face.Nose();}

		db.Progress__Start(_Dressing._id._face.nose.number);
	}
	void Id_()
	{
		int a = -1;

		Order(ref a, ref _Dressing._id._face.nose.rect._1_1);
		Order(ref a, ref _Dressing._id._face.nose.rect._1_1__Black);
		Order(ref a, ref _Dressing._id._face.nose.rect._1_1__Skull);
		Order(ref a, ref _Dressing._id._face.nose.rect._2_2);
		Order(ref a, ref _Dressing._id._face.nose.number);
	}
	void Column_()
	{
		int a = -1;

		Order(ref a, ref _column.name);

		// The state count is _Dressing._face.nose.number, not the id count
		// _Dressing._id._face.nose.number; Progress_ sizes its states with the same value, so the
		// state indices line up.
		_column.states = new _Nose_Sprite[_Dressing._face.nose.number];
		for (int b = 0; b < _column.states.Length; b++) {
		_column.states[b] = new _Nose_Sprite();

		// Each state takes nine consecutive Order calls: the sprite name, then w/h, scale x/y,
		// position x/y and plus x/y. All states come before the single color column.
		Order(ref a, ref _column.states[b].sprite_Name);

		Order(ref a, ref _column.states[b].size.w);
		Order(ref a, ref _column.states[b].size.h);

		Order(ref a, ref _column.states[b].scale.x);
		Order(ref a, ref _column.states[b].scale.y);

		Order(ref a, ref _column.states[b].position.x);
		Order(ref a, ref _column.states[b].position.y);

		Order(ref a, ref _column.states[b].plus.x);
		Order(ref a, ref _column.states[b].plus.y);}

		Order(ref a, ref _column.color);
	}

	public void Progress()
	{
		int start = db.progress;
		int end = start + db._progress.per_Frame;

		for (int a = start; a < end; a++) {

		Progress_(a); if (db.Progress__Check_Length()) {break;}}
	}
	void Progress_(int Id)
	{
		_Dressing.face_Noses[Id].states = new _Dressing.Types._Face.Nose.States[_Dressing._face.nose.number];
		for (int a = 0; a < _Dressing.face_Noses[Id].states.Length; a++) {

		_Dressing.face_Noses[Id].states[a] = new _Dressing.Types._Face.Nose.States();}

		// The first loop creates every state, so a state skipped below still exists but is not
		// enabled.
		for (int a = 0; a < _Dressing.face_Noses[Id].states.Length; a++) {

		// A sprite-name cell of str_Underline marks an unused state. Otherwise the state is
		// enabled, and its name and its four Vector2 values are read from its own column pairs.
		if (db.db[Id][_column.states[a].sprite_Name] != str_Underline) {
		True(ref _Dressing.face_Noses[Id].states[a].enable);

		db.String_Set(ref _Dressing.face_Noses[Id].states[a].sprite_Name, db.db[Id][_column.states[a].sprite_Name]);

		db.Vector2_Set(ref _Dressing.face_Noses[Id].states[a].size, Id, _column.states[a].size.w, _column.states[a].size.h);
		db.Vector2_Set(ref _Dressing.face_Noses[Id].states[a].scale, Id, _column.states[a].scale.x, _column.states[a].scale.y);
		db.Vector2_Set(ref _Dressing.face_Noses[Id].states[a].position, Id, _column.states[a].position.x, _column.states[a].position.y);
		db.Vector2_Set(ref _Dressing.face_Noses[Id].states[a].plus, Id, _column.states[a].plus.x, _column.states[a].plus.y);}}

		// Same rule as for the sprite cell: a str_Underline cell leaves the color unlocked and
		// unwritten.
		if (db.db[Id][_column.color] != str_Underline) {
		True(ref _Dressing.face_Noses[Id].color_.lock_);

		db.Color_Set(ref _Dressing.face_Noses[Id].color_.value, db.db[Id][_column.color]);}
	}



	class _Column
	{
		public int name;

		public _Nose_Sprite[] states;

		public int color;



		public _Column() {}
	}
	class _Nose_Sprite
	{
		public int sprite_Name;

		public Size size = new Size();
		public Scale scale = new Scale();
		public Position position = new Position();
		public Plus plus = new Plus();



		public _Nose_Sprite() {}



		public class Size
		{
			public int w;
			public int h;



			public Size() {}
		}
		public class Scale
		{
			public int x;
			public int y;



			public Scale() {}
		}
		public class Position
		{
			public int x;
			public int y;



			public Position() {}
		}
		public class Plus
		{
			public int x;
			public int y;



			public Plus() {}
		}
	}
}
