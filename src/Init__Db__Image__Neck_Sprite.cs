/*
 * Loads the neck sprite tables for the skin and white variants into _Image.neck_Sprites, with a
 * pivot angle, offset and sprite set per row. Init numbers ids and columns and builds the grid.
 * Progress then reads the table at paths[image.id] or parses a batch of rows, depending on
 * image.progress_Step.
 */
using UnityEngine;
using System.Globalization;
public class Init__Db__Image__Neck_Sprite : MyBehaviour {
	public Init__Database db;
	public Init__Db__Image image;
	private string[] paths;
	public _Path _path = new _Path ();
	private _Column _column = new _Column ();
	public class _Path {
		public readonly string skin = "Image/Database__Image__Neck_Sprite__Skin";
		public readonly string white = "Image/Database__Image__Neck_Sprite__White";
	}
	/// <summary>
	/// These are column indices into a db.db row. sprite is declared first, but Column_ assigns it
	/// last, after the head, angle and offset columns.
	/// </summary>
	private class _Column {
		public int[] sprite;
		public Init__Db__Image._Column_Head head_ = new Init__Db__Image._Column_Head ();
		public Pivot pivot = new Pivot ();
		public Offset offset = new Offset ();
		public class Pivot {
			public int angle;
		}
		public class Offset {
			public int x, y;
		}
	}
	public void Init () {
		Id_ ();
		Path_ ();
		Column_ ();
		// The grid is indexed by variant id and table row, and every cell is created here before
		// Progress_Set writes into it.
		_Image.neck_Sprites = new _Image.Neck_Sprites[
			_Image.neck_Sprite.id.number, _Image.state.number];
		for (int a = 0; a < _Image.neck_Sprites.GetLength (0); a++) {
			for (int b = 0; b < _Image.neck_Sprites.GetLength (1); b++) {
				_Image.neck_Sprites[a, b] = new _Image.Neck_Sprites ();
			}
		}
		image.Progress_Start ();
	}
	private void Id_ () {
		int a = -1;
		MyBehaviour.Order (ref a, ref _Image.neck_Sprite.id.skin);
		MyBehaviour.Order (ref a, ref _Image.neck_Sprite.id.white);
		MyBehaviour.Order (ref a, ref _Image.neck_Sprite.id.number);
		MyBehaviour.Set (ref image.db_Number, _Image.neck_Sprite.id.number);
	}
	private void Path_ () {
		paths = new string[_Image.neck_Sprite.id.number];
		MyBehaviour.Set (ref paths[_Image.neck_Sprite.id.skin], _path.skin);
		MyBehaviour.Set (ref paths[_Image.neck_Sprite.id.white], _path.white);
	}
	private void Column_ () {
		int a = -1;
		image.Column_Head (ref a, ref _column.head_);
		MyBehaviour.Order (ref a, ref _column.pivot.angle);
		MyBehaviour.Order (ref a, ref _column.offset.x);
		MyBehaviour.Order (ref a, ref _column.offset.y);
		image.Column_Sprites (ref a, ref _column.sprite);
	}
	public void Progress () {
		if (image.progress_Step == image._progress_Step.read) {
			image.Progress_Database_Read (paths[image.id], db._headline.image.neck_Sprite);
		}
		else if (image.progress_Step == image._progress_Step.set) {
			int a = db.progress;
			// Up to per_Frame rows starting at db.progress are set, stopping once
			// Progress_Check_Length returns true.
			for (int b = a + db._progress.per_Frame, c = a; c < b; c++) {
				Progress_Set (c);
				if (image.Progress_Check_Length ()) return;
			}
		}
	}
	/// <summary>
	/// A bad or empty angle cell leaves 0, since float.TryParse writes 0 on failure. The invariant
	/// culture keeps '.' as the decimal mark on any locale.
	/// </summary>
	private void Progress_Set (int Line) {
		float.TryParse (db.db[Line][_column.pivot.angle],
			NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Image.neck_Sprites[image.id, Line].pivot.angle);
		db.Vector2_Set (
			ref _Image.neck_Sprites[image.id, Line].offset, Line,
			_column.offset.x, _column.offset.y);
		image.Sprite_Set (ref _Image.neck_Sprites[image.id, Line].sprite, Line, _column.sprite);
	}
}
