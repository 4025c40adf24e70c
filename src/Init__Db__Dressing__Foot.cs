/*
 * Loads the foot dressing table from CSV into _Dressing.foots and into the foot entries of
 * _Dressing._commons. Init orders the foot ids and the column indices, reads the file into db.db,
 * prepares the common container, creates one entry per id and starts db's progress counter. Each
 * Progress call fills a batch of rows. For each row it first drives db's expand checks, using
 * main_Menu and expand_Id kept in _progress across rows and across calls. It then sets the name,
 * price, sprite, colors and slot data.
 */
using System.Collections.Generic; using UnityEngine;

public class Init__Db__Dressing__Foot : MyBehaviour
{
	public Init__Database db;
	public Init__Db__Dressing dressing;

	 _Column _column = new  _Column();
	/// <summary>
	/// This expand state carries over from one row to the next and across Progress calls; it is
	/// read and updated only through db's Expand__Check methods.
	/// </summary>
	Init__Db__Dressing._Progress _progress = new Init__Db__Dressing._Progress();



	public Init__Db__Dressing__Foot() {}



	public void Init()
	{
		 Id_();
		 Column_();

		_Database.Read(ref db.db, db._path.dressing.foot, db._headline.dressing.foot, _Database._split.csv);
		dressing.Common__Container(_Dressing._type.foot);

		 _Dressing.foots = new  _Dressing.Types.Foots[ _Dressing._id.numbers[ _Dressing._type.foot]];
		for (int a = 0; a <  _Dressing.foots.Length; a++) {

		 _Dressing.foots[a] = new  _Dressing.Types.Foots();}

		db.Progress__Start( _Dressing._id.numbers[ _Dressing._type.foot]);
	}
	void Id_()
	{
		int a = -1;

		Order(ref a, ref _Dressing._id.foot.barefoot);
		// Each Id__Color call makes 56 Order calls, so shoes, boots and large.color_ each take a
		// block of 56 ids.
		Id__Color(ref a, ref _Dressing._id.foot.shoes);
		Id__Color(ref a, ref _Dressing._id.foot.boots);
		Order(ref a, ref _Dressing._id.foot.geta.brown_B._5);
		Order(ref a, ref _Dressing._id.foot.geta.brown_B._4);
		Order(ref a, ref _Dressing._id.foot.geta.brown_B._3);
		Order(ref a, ref _Dressing._id.foot.geta.brown_B._2);
		Order(ref a, ref _Dressing._id.foot.geta.brown_B._1);
		Order(ref a, ref _Dressing._id.foot.geta.brown_A._4);
		Order(ref a, ref _Dressing._id.foot.geta.brown_A._3);
		Order(ref a, ref _Dressing._id.foot.geta.brown_A._2);
		Order(ref a, ref _Dressing._id.foot.geta.brown_A._1);
		Order(ref a, ref _Dressing._id.foot.geta.black);
		Order(ref a, ref _Dressing._id.foot.geta.red._5);
		Order(ref a, ref _Dressing._id.foot.geta.red._4);
		Order(ref a, ref _Dressing._id.foot.geta.red._3);
		Order(ref a, ref _Dressing._id.foot.large.barefoot);
		Id__Color(ref a, ref _Dressing._id.foot.large.color_);
		// Counted in call order, 183 id calls come before this one: 1 barefoot, 56 shoes, 56
		// boots, 13 geta, 1 large barefoot and 56 large colors. The result sizes the foot arrays
		// in Init.
		Order(ref a, ref _Dressing._id.numbers[_Dressing._type.foot]);
	}
	void Id__Color(ref int I, ref  _Dressing._Id.Foot.Color_ Color_)
	{
		// Within a group the order is not plainly descending: red.color_ sits between _3 and _2,
		// and yellow.color_ follows _3. Moving any call shifts every later id.
		Order(ref I, ref Color_.red._4);
		Order(ref I, ref Color_.red._3);
		Order(ref I, ref Color_.red.color_);
		Order(ref I, ref Color_.red._2);
		Id__Color_1(ref I, ref Color_.orange_A);
		Id__Color_1(ref I, ref Color_.orange_B);
		Order(ref I, ref Color_.yellow._4);
		Order(ref I, ref Color_.yellow._3);
		Order(ref I, ref Color_.yellow.color_);
		Id__Color_1(ref I, ref Color_.green_A);
		Id__Color_1(ref I, ref Color_.green_B);
		Order(ref I, ref Color_.green_Light);
		Id__Color_3(ref I, ref Color_.greenblue);
		Id__Color_1(ref I, ref Color_.blue_A);
		Id__Color_1(ref I, ref Color_.blue_B);
		Order(ref I, ref Color_.blue_Light);
		Id__Color_2(ref I, ref Color_.purple_A);
		Id__Color_2(ref I, ref Color_.purple_B);
		Id__Color_2(ref I, ref Color_.pink_A);
		Id__Color_2(ref I, ref Color_.pink_B);
		Id__Color_3(ref I, ref Color_.brown_A);
		Id__Color_3(ref I, ref Color_.brown_B);
		Order(ref I, ref Color_.black);
		Order(ref I, ref Color_.grey._70);
		Order(ref I, ref Color_.grey._50);
		Order(ref I, ref Color_.grey._30);
		Order(ref I, ref Color_.white);
	}
	/// <summary>
	/// Color_1 covers _4 to _2, Color_2 covers _3 to _1 and Color_3 covers _4 to _1, so they add
	/// three, three and four ids.
	/// </summary>
	void Id__Color_1(ref int I, ref  _Dressing._Id.Foot.Color_1 Color_1)
	{
		Order(ref I, ref Color_1._4);
		Order(ref I, ref Color_1._3);
		Order(ref I, ref Color_1._2);
	}
	void Id__Color_2(ref int I, ref  _Dressing._Id.Foot.Color_2 Color_2)
	{
		Order(ref I, ref Color_2._3);
		Order(ref I, ref Color_2._2);
		Order(ref I, ref Color_2._1);
	}
	void Id__Color_3(ref int I, ref  _Dressing._Id.Foot.Color_3 Color_3)
	{
		Order(ref I, ref Color_3._4);
		Order(ref I, ref Color_3._3);
		Order(ref I, ref Color_3._2);
		Order(ref I, ref Color_3._1);
	}
	void Column_()
	{
		int a = -1;

		// Orders receives the whole names array, which has two entries; slot.colors below has
		// five.
		Orders(ref a, ref _column.names);
		Order(ref a, ref _column.expand.enable);
		Order(ref a, ref _column.expand.contain);
		Order(ref a, ref _column.expand.icon);
		Order(ref a, ref _column.price);
		Order(ref a, ref _column.data_Name);
		Order(ref a, ref _column.sprite);

		Order(ref a, ref _column.color_.enable);
		Order(ref a, ref _column.color_.standard);
		Order(ref a, ref _column.color_.motion);

		Order(ref a, ref _column.slot.sprite_Name);
		Order(ref a, ref _column.slot.depth);
		Orders(ref a, ref _column.slot.colors);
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
		// There are three cases. While main_Menu is set, only a new expand start is checked. A row
		// that enables expansion, or that is not contained, ends the current expand and then
		// checks for a new start. Any other row gets the icon check.
		if (_progress.main_Menu) {

		Progress__Check__Expand__Start(Id);}

		else if (db.Term_True(db.db[Id][_column.expand.enable]) ||
		 !db.Term_True(db.db[Id][_column.expand.contain])) {

		Progress__Check__Expand__End(Id); Progress__Check__Expand__Start(Id);}

		else {

		Progress__Check__Expand__Icon(Id);}

		// This runs for every row after the branch above, with the possibly updated main_Menu and
		// expand_Id.
		db.Expand__Check__Last(ref _progress.main_Menu, Id, _Dressing._type.foot, _progress.expand_Id);

		Set(ref _Dressing._commons[(int)_Dressing._type.foot][Id].data_Name, db.db[Id][_column.data_Name]);
		db.Price_Set(db.db[Id][_column.price], ref _Dressing._commons[(int)_Dressing._type.foot][Id].price);

		// Only the exact texts Shoes, Boots and Large pick a sprite id; any other cell leaves
		// sprite as new Foots() set it.
		if (db.db[Id][_column.sprite] == "Shoes") {

		Set(ref _Dressing.foots[Id].sprite, _Image.foot_Sprite.id.shoes);}

		else if (db.db[Id][_column.sprite] == "Boots") {

		Set(ref _Dressing.foots[Id].sprite, _Image.foot_Sprite.id.boots);}

		else if (db.db[Id][_column.sprite] == "Large") {

		Set(ref _Dressing.foots[Id].sprite, _Image.foot_Sprite.id.large);}

		db.Bool_Set(ref _Dressing.foots[Id].color_.enable, db.db[Id][_column.color_.enable]);
		// The standard and motion colors are written only when the row enables color.
		if (_Dressing.foots[Id].color_.enable) {

		db.Color_Set(ref _Dressing.foots[Id].color_.standard, db.db[Id][_column.color_.standard]);
		db.Color_Set(ref _Dressing.foots[Id].color_.motion, db.db[Id][_column.color_.motion]);}

		Set(ref _Dressing.foots[Id].slot.sprite_Name, db.db[Id][_column.slot.sprite_Name]);

		// int.TryParse sets depth to 0 when the cell is not a number.
		int.TryParse(db.db[Id][_column.slot.depth], out _Dressing.foots[Id].slot.depth);

		// The length comes from _Dressing._foot.slot.depth_Max, while the column indices come from
		// the five-entry _column.slot.colors. Each entry is set to Color.white before Color_Set
		// reads its cell.
		_Dressing.foots[Id].slot.colors = new Color[ _Dressing._foot.slot.depth_Max];
		for (int a = 0; a < _Dressing.foots[Id].slot.colors.Length; a++) {

		_Dressing.foots[Id].slot.colors[a] = Color.white;
		db.Color_Set(ref _Dressing.foots[Id].slot.colors[a], db.db[Id][_column.slot.colors[a]]);}
	}
	void Progress__Check__Expand__Start(int Id)
	{
		db.Expand__Check__Start(_Dressing._type.foot, Id, _column.expand.enable,
		 ref _progress.main_Menu, ref _progress.expand_Id, 0);
	}
	void Progress__Check__Expand__End(int Id)
	{db.Expand__Check__End(ref _progress.main_Menu, Id, _Dressing._type.foot, _progress.expand_Id);}

	void Progress__Check__Expand__Icon(int Id)
	{db.Expand__Check__Icon(_Dressing._type.foot, _progress.expand_Id, Id, _column.expand.contain, _column.expand.icon);}



	class _Column
	{
		public int price;
		public int[] names = new int[2];
		public int data_Name;

		public Expand expand = new Expand();
		public int sprite;
		public Color_ color_ = new Color_();
		public Slot slot = new Slot();



		public _Column() {}



		public class Expand
		{
			public int enable;
			public int contain;
			public int icon;

			public Expand() {}
		}
		public class Color_
		{
			public int enable;
			public int standard;
			public int motion;

			public Color_() {}
		}
		public class Slot
		{
			public int sprite_Name;
			public int depth;
			public int[] colors;

			public Slot()
			{
				colors = new int[5];
			}
		}
	}
}
