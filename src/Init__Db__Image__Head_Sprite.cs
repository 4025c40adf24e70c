/*
 * Loads the single head sprite table into _Image.head_Sprites, with a root angle, pivot scale,
 * pivot angle and offset per row. Init numbers the id and the columns, builds the grid and starts
 * progress. Progress then either reads the table or parses rows in batches of
 * db._progress.per_Frame, depending on image.progress_Step.
 */
using UnityEngine;
using System.Globalization;
public class Init__Db__Image__Head_Sprite : MyBehaviour {
	public Init__Database db;
	public Init__Db__Image image;
	private string[] paths;
	public _Path _path = new _Path ();
	private _Column _column = new _Column ();
	public class _Path {
		public readonly string standard = "Image/Database__Image__Head_Sprite";
	}
	private class _Column {
		public Init__Db__Image._Column_Head head_ = new Init__Db__Image._Column_Head ();
		public Root root = new Root ();
		public Pivot pivot = new Pivot ();
		public Offset offset = new Offset ();
		public class Root {
			public int angle;
		}
		public class Pivot {
			public int angle;
			public Scale scale = new Scale ();
			public class Scale {
				public int x, y;
			}
		}
		public class Offset {
			public int x, y;
		}
	}
	/// <summary>
	/// Id_ must precede Path_, which sizes paths with id.number, and Column_ must run before any
	/// Progress_Set.
	/// </summary>
	public void Init () {
		Id_ ();
		Path_ ();
		Column_ ();
		// Each cell is created here so Progress_Set can write into it. The row index goes in the
		// second dimension, which is sized by _Image.state.number.
		_Image.head_Sprites = new _Image.Head_Sprites[
			_Image.head_Sprite.id.number, _Image.state.number];
		for (int a = 0; a < _Image.head_Sprites.GetLength (0); a++) {
			for (int b = 0; b < _Image.head_Sprites.GetLength (1); b++) {
				_Image.head_Sprites[a, b] = new _Image.Head_Sprites ();
			}
		}
		image.Progress_Start ();
	}
	private void Id_ () {
		int a = -1;
		MyBehaviour.Order (ref a, ref _Image.head_Sprite.id.standard);
		MyBehaviour.Order (ref a, ref _Image.head_Sprite.id.number);
		MyBehaviour.Set (ref image.db_Number, _Image.head_Sprite.id.number);
	}
	private void Path_ () {
		paths = new string[_Image.head_Sprite.id.number];
		MyBehaviour.Set (ref paths[_Image.head_Sprite.id.standard], _path.standard);
	}
	private void Column_ () {
		int a = -1;
		image.Column_Head (ref a, ref _column.head_);
		// After the head columns, the columns run root angle, scale x, scale y, pivot angle,
		// offset x, offset y. This call order, not the class layout, fixes them.
		MyBehaviour.Order (ref a, ref _column.root.angle);
		MyBehaviour.Order (ref a, ref _column.pivot.scale.x);
		MyBehaviour.Order (ref a, ref _column.pivot.scale.y);
		MyBehaviour.Order (ref a, ref _column.pivot.angle);
		MyBehaviour.Order (ref a, ref _column.offset.x);
		MyBehaviour.Order (ref a, ref _column.offset.y);
	}
	public void Progress () {
		if (image.progress_Step == image._progress_Step.read) {
			image.Progress_Database_Read (paths[image.id], db._headline.image.head_Sprite);
		}
		else if (image.progress_Step == image._progress_Step.set) {
			int a = db.progress;
			for (int b = a + db._progress.per_Frame, c = a; c < b; c++) {
				Progress_Set (c);
				if (image.Progress_Check_Length ()) return;
			}
		}
	}
	/// <summary>
	/// An unparsable angle cell leaves 0, as float.TryParse sets its out value to 0 on failure. The
	/// invariant culture makes '.' the decimal mark on every locale.
	/// </summary>
	private void Progress_Set (int Line) {
		float.TryParse (db.db[Line][_column.root.angle],
			NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Image.head_Sprites[image.id, Line].root.angle);
		db.Vector2_Set (
			ref _Image.head_Sprites[image.id, Line].pivot.scale, Line,
			_column.pivot.scale.x, _column.pivot.scale.y);
		float.TryParse (db.db[Line][_column.pivot.angle],
			NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Image.head_Sprites[image.id, Line].pivot.angle);
		db.Vector2_Set (
			ref _Image.head_Sprites[image.id, Line].offset, Line,
			_column.offset.x, _column.offset.y);
	}
}
