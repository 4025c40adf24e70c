/*
 * Loads the single leg pivot table into _Image.leg_Pivots. Each row holds a shared pivot position
 * and, for each leg, the angles, positions and sprite offsets of the upper part, lower part and
 * foot. Init numbers the id and every column from running counters, builds the grid and calls
 * image.Progress_Start. Progress then follows image.progress_Step, either asking image to read the
 * table at paths[image.id] or parsing a batch of rows into the cell for image.id and each row.
 */
using UnityEngine;
using System.Globalization;
public class Init__Db__Image__Leg_Pivot : MyBehaviour {
	public Init__Database db;
	public Init__Db__Image image;
	private string[] paths;
	public _Path _path = new _Path ();
	private _Column _column = new _Column ();
	public class _Path {
		public readonly string standard = "Image/Database__Image__Leg_Pivot";
	}
	/// <summary>
	/// These are column indices into a db.db row, not values. pivot is shared by both legs, and
	/// Column_ fills right and left in one identical order.
	/// </summary>
	private class _Column {
		public Init__Db__Image._Column_Head head_ = new Init__Db__Image._Column_Head ();
		public Pivot pivot = new Pivot ();
		public _Leg_Pivot right = new _Leg_Pivot ();
		public _Leg_Pivot left = new _Leg_Pivot ();
		public class Pivot {
			public Position position = new Position ();
			public class Position {
				public int x, y;
			}
		}
	}
	/// <summary>
	/// Upper has only a pivot angle, while lower and foot also carry a pivot position. The sprite
	/// offsets belong to upper and lower only.
	/// </summary>
	private class _Leg_Pivot {
		public Upper upper = new Upper ();
		public Lower lower = new Lower ();
		public Foot foot = new Foot ();
		public class Upper {
			public Pivot pivot = new Pivot ();
			public Sprite_Offset sprite_Offset = new Sprite_Offset ();
			public class Pivot {
				public int angle;
			}
			public class Sprite_Offset {
				public int x, y;
			}
		}
		public class Lower {
			public Pivot pivot = new Pivot ();
			public Sprite_Offset sprite_Offset = new Sprite_Offset ();
			public class Pivot {
				public int angle;
				public Position position = new Position ();
				public class Position {
					public int x, y;
				}
			}
			public class Sprite_Offset {
				public int x, y;
			}
		}
		public class Foot {
			public Pivot pivot = new Pivot ();
			public class Pivot {
				public int angle;
				public Position position = new Position ();
				public class Position {
					public int x, y;
				}
			}
		}
	}
	/// <summary>
	/// Order matters: Path_ needs the id count from Id_, and Column_ must finish before
	/// Progress_Set reads its indices.
	/// </summary>
	public void Init () {
		Id_ ();
		Path_ ();
		Column_ ();
		// Each [id, row] cell is given an instance before rows are parsed. The row goes in the
		// second dimension, which is sized by _Image.state.number.
		_Image.leg_Pivots = new _Image.Leg_Pivots[
			_Image.leg_Pivot.id.number, _Image.state.number];
		for (int a = 0; a < _Image.leg_Pivots.GetLength (0); a++) {
			for (int b = 0; b < _Image.leg_Pivots.GetLength (1); b++) {
				_Image.leg_Pivots[a, b] = new _Image.Leg_Pivots ();
			}
		}
		image.Progress_Start ();
	}
	private void Id_ () {
		// With one variant, standard and number are the only ids. Both are ordered from the same
		// counter, so number can size paths and the grid.
		int a = -1;
		MyBehaviour.Order (ref a, ref _Image.leg_Pivot.id.standard);
		MyBehaviour.Order (ref a, ref _Image.leg_Pivot.id.number);
		MyBehaviour.Set (ref image.db_Number, _Image.leg_Pivot.id.number);
	}
	private void Path_ () {
		paths = new string[_Image.leg_Pivot.id.number];
		MyBehaviour.Set (ref paths[_Image.leg_Pivot.id.standard], _path.standard);
	}
	private void Column_ () {
		int a = -1;
		// Column_Head takes its columns first from the same counter. The two shared pivot columns
		// follow, then the right leg, then the left.
		image.Column_Head (ref a, ref _column.head_);
		MyBehaviour.Order (ref a, ref _column.pivot.position.x);
		MyBehaviour.Order (ref a, ref _column.pivot.position.y);
		// right
		MyBehaviour.Order (ref a, ref _column.right.upper.pivot.angle);
		MyBehaviour.Order (ref a, ref _column.right.upper.sprite_Offset.x);
		MyBehaviour.Order (ref a, ref _column.right.upper.sprite_Offset.y);
		// For lower and foot, the position columns come before the angle, the reverse of the
		// declared field order. Keep this call order in step with the table's columns.
		MyBehaviour.Order (ref a, ref _column.right.lower.pivot.position.x);
		MyBehaviour.Order (ref a, ref _column.right.lower.pivot.position.y);
		MyBehaviour.Order (ref a, ref _column.right.lower.pivot.angle);
		MyBehaviour.Order (ref a, ref _column.right.lower.sprite_Offset.x);
		MyBehaviour.Order (ref a, ref _column.right.lower.sprite_Offset.y);
		MyBehaviour.Order (ref a, ref _column.right.foot.pivot.position.x);
		MyBehaviour.Order (ref a, ref _column.right.foot.pivot.position.y);
		MyBehaviour.Order (ref a, ref _column.right.foot.pivot.angle);
		// left
		MyBehaviour.Order (ref a, ref _column.left.upper.pivot.angle);
		MyBehaviour.Order (ref a, ref _column.left.upper.sprite_Offset.x);
		MyBehaviour.Order (ref a, ref _column.left.upper.sprite_Offset.y);
		MyBehaviour.Order (ref a, ref _column.left.lower.pivot.position.x);
		MyBehaviour.Order (ref a, ref _column.left.lower.pivot.position.y);
		MyBehaviour.Order (ref a, ref _column.left.lower.pivot.angle);
		MyBehaviour.Order (ref a, ref _column.left.lower.sprite_Offset.x);
		MyBehaviour.Order (ref a, ref _column.left.lower.sprite_Offset.y);
		MyBehaviour.Order (ref a, ref _column.left.foot.pivot.position.x);
		MyBehaviour.Order (ref a, ref _column.left.foot.pivot.position.y);
		MyBehaviour.Order (ref a, ref _column.left.foot.pivot.angle);
	}
	public void Progress () {
		if (image.progress_Step == image._progress_Step.read) {
			image.Progress_Database_Read (paths[image.id], db._headline.image.leg_Pivot);
		}
		else if (image.progress_Step == image._progress_Step.set) {
			int a = db.progress;
			// Rows from db.progress up to db.progress + per_Frame - 1 are handled; for example,
			// progress 0 and per_Frame 20 give rows 0 to 19. Progress_Check_Length returning true
			// ends the batch at once.
			for (int b = a + db._progress.per_Frame, c = a; c < b; c++) {
				Progress_Set (c);
				if (image.Progress_Check_Length ()) return;
			}
		}
	}
	/// <summary>
	/// Writes one row into the cell for image.id and Line: the shared pivot position first, then
	/// the right leg, then the left, with each field read through its column index.
	/// </summary>
	private void Progress_Set (int Line) {
		db.Vector2_Set (
			ref _Image.leg_Pivots[image.id, Line].pivot.position, Line,
			_column.pivot.position.x, _column.pivot.position.y);
		// right
		float.TryParse (db.db[Line][_column.right.upper.pivot.angle],
			NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Image.leg_Pivots[image.id, Line].right.upper.pivot.angle);
		db.Vector2_Set (
			ref _Image.leg_Pivots[image.id, Line].right.upper.sprite_Offset, Line,
			_column.right.upper.sprite_Offset.x, _column.right.upper.sprite_Offset.y);
		db.Vector2_Set (
			ref _Image.leg_Pivots[image.id, Line].right.lower.pivot.position, Line,
			_column.right.lower.pivot.position.x,
			_column.right.lower.pivot.position.y);
		// Angles use the invariant culture with thousands separators, so "1,234.5" reads as
		// 1234.5. An empty or bad cell leaves 0, because float.TryParse writes 0 on failure.
		float.TryParse (db.db[Line][_column.right.lower.pivot.angle],
			NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Image.leg_Pivots[image.id, Line].right.lower.pivot.angle);
		db.Vector2_Set (
			ref _Image.leg_Pivots[image.id, Line].right.lower.sprite_Offset, Line,
			_column.right.lower.sprite_Offset.x, _column.right.lower.sprite_Offset.y);
		db.Vector2_Set (
			ref _Image.leg_Pivots[image.id, Line].right.foot.pivot.position, Line,
			_column.right.foot.pivot.position.x,
			_column.right.foot.pivot.position.y);
		float.TryParse (db.db[Line][_column.right.foot.pivot.angle],
			NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Image.leg_Pivots[image.id, Line].right.foot.pivot.angle);
		// left
		float.TryParse (db.db[Line][_column.left.upper.pivot.angle],
			NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Image.leg_Pivots[image.id, Line].left.upper.pivot.angle);
		db.Vector2_Set (
			ref _Image.leg_Pivots[image.id, Line].left.upper.sprite_Offset, Line,
			_column.left.upper.sprite_Offset.x, _column.left.upper.sprite_Offset.y);
		db.Vector2_Set (
			ref _Image.leg_Pivots[image.id, Line].left.lower.pivot.position, Line,
			_column.left.lower.pivot.position.x,
			_column.left.lower.pivot.position.y);
		float.TryParse (db.db[Line][_column.left.lower.pivot.angle],
			NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Image.leg_Pivots[image.id, Line].left.lower.pivot.angle);
		db.Vector2_Set (
			ref _Image.leg_Pivots[image.id, Line].left.lower.sprite_Offset, Line,
			_column.left.lower.sprite_Offset.x, _column.left.lower.sprite_Offset.y);
		db.Vector2_Set (
			ref _Image.leg_Pivots[image.id, Line].left.foot.pivot.position, Line,
			_column.left.foot.pivot.position.x,
			_column.left.foot.pivot.position.y);
		float.TryParse (db.db[Line][_column.left.foot.pivot.angle],
			NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Image.leg_Pivots[image.id, Line].left.foot.pivot.angle);
	}
}
