/*
 * Reads the arm-pivot table into _Image.arm_Pivots, a grid indexed by table id and row. Each row
 * holds one state's pivot data for both arms. Init numbers the ids, maps each id to its resource
 * path, fixes each column index in header order and allocates every cell, then calls
 * image.Progress_Start. Progress then runs once per frame. In the read step it asks image to load
 * the table for image.id. In the set step it parses a batch of rows into the grid, using the
 * column indices Init fixed.
 */
using UnityEngine;
using System.Globalization;
/// <summary>
/// Loads the arm-pivot table into _Image.arm_Pivots indexed by variant and row.
/// </summary>
public class Init__Db__Image__Arm_Pivot : MyBehaviour {
	public Init__Database db;
	public Init__Db__Image image;
	private string[] paths;
	public _Path _path = new _Path ();
	private _Column _column = new _Column ();
	public class _Path {
		public readonly string standard = "Image/Database__Image__Arm_Pivot";
	}
	/// <summary>
	/// Column indices only; a right and a left arm block follow the head columns.
	/// </summary>
	private class _Column {
		public Init__Db__Image._Column_Head head_ = new Init__Db__Image._Column_Head ();
		public _Arm_Pivot right = new _Arm_Pivot ();
		public _Arm_Pivot left = new _Arm_Pivot ();
	}
	/// <summary>
	/// Per-arm column layout: upper angle and offset, lower position and angle, then the sleeve and
	/// hand pivot positions.
	/// </summary>
	private class _Arm_Pivot {
		public Upper upper = new Upper ();
		public Lower lower = new Lower ();
		public Other sleeve = new Other ();
		public Other hand = new Other ();
		public class Upper {
			public int angle;
			public Offset offset = new Offset ();
			public class Offset {
				public int x, y;
			}
		}
		public class Lower {
			public int angle;
			public Position position = new Position ();
			public class Position {
				public int x, y;
			}
		}
		public class Other {
			public Position position = new Position ();
			public class Position {
				public int x, y;
			}
		}
	}
	public void Init () {
		Id_ ();
		Path_ ();
		Column_ ();
		// Every cell is created here because Progress_Set_Arm writes into the fields of existing
		// objects rather than replacing them; table row Line fills state Line.
		_Image.arm_Pivots = new _Image.Arm_Pivots[
			_Image.arm_Pivot.id.number, _Image.state.number];
		for (int a = 0; a < _Image.arm_Pivots.GetLength (0); a++) {
			for (int b = 0; b < _Image.arm_Pivots.GetLength (1); b++) {
				_Image.arm_Pivots[a, b] = new _Image.Arm_Pivots ();
			}
		}
		image.Progress_Start ();
	}
	private void Id_ () {
		int a = -1;
		// The counter starts at -1, so standard gets 0 and number, taken next, gets 1: the count
		// of ids before it, which also sizes paths and becomes image.db_Number.
		MyBehaviour.Order (ref a, ref _Image.arm_Pivot.id.standard);
		MyBehaviour.Order (ref a, ref _Image.arm_Pivot.id.number);
		MyBehaviour.Set (ref image.db_Number, _Image.arm_Pivot.id.number);
	}
	private void Path_ () {
		paths = new string[_Image.arm_Pivot.id.number];
		MyBehaviour.Set (ref paths[_Image.arm_Pivot.id.standard], _path.standard);
	}
	/// <summary>
	/// Assignment order must follow the header: the right arm's eleven columns, then the left's.
	/// </summary>
	private void Column_ () {
		int a = -1;
		image.Column_Head (ref a, ref _column.head_);
		// Column_Arm continues from the index the head columns left in a, so the left arm's
		// columns begin right after the right arm's last one, and reordering these calls shifts
		// every later index.
		Column_Arm (ref a, _column.right);
		Column_Arm (ref a, _column.left);
	}
	private void Column_Arm (ref int a, _Arm_Pivot Arm) {
		MyBehaviour.Order (ref a, ref Arm.upper.angle);
		MyBehaviour.Order (ref a, ref Arm.upper.offset.x);
		MyBehaviour.Order (ref a, ref Arm.upper.offset.y);
		// As in the leg table, the lower segment's position columns come before its angle.
		MyBehaviour.Order (ref a, ref Arm.lower.position.x);
		MyBehaviour.Order (ref a, ref Arm.lower.position.y);
		MyBehaviour.Order (ref a, ref Arm.lower.angle);
		MyBehaviour.Order (ref a, ref Arm.sleeve.position.x);
		MyBehaviour.Order (ref a, ref Arm.sleeve.position.y);
		MyBehaviour.Order (ref a, ref Arm.hand.position.x);
		MyBehaviour.Order (ref a, ref Arm.hand.position.y);
	}
	public void Progress () {
		if (image.progress_Step == image._progress_Step.read) {
			image.Progress_Database_Read (paths[image.id], db._headline.image.arm_Pivot);
		}
		else if (image.progress_Step == image._progress_Step.set) {
			int a = db.progress;
			// Handles up to per_Frame rows starting at db.progress, for example rows 40 to 49 for
			// progress 40 and per_Frame 10, and ends the batch early once
			// image.Progress_Check_Length returns true.
			for (int b = a + db._progress.per_Frame, c = a; c < b; c++) {
				Progress_Set (c);
				if (image.Progress_Check_Length ()) return;
			}
		}
	}
	private void Progress_Set (int Line) {
		Progress_Set_Arm (_Image.arm_Pivots[image.id, Line].right, Line, _column.right);
		Progress_Set_Arm (_Image.arm_Pivots[image.id, Line].left, Line, _column.left);
	}
	private void Progress_Set_Arm (_Image._Arm_Pivot Arm, int Line, _Arm_Pivot Column) {
		// Parsing uses the invariant culture, so "-12.5" gives -12.5 whatever the device locale; a
		// cell that fails to parse leaves the angle at 0, as TryParse zeroes its out value on
		// failure.
		float.TryParse (db.db[Line][Column.upper.angle],
			NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out Arm.upper.pivot.angle);
		db.Vector2_Set (
			ref Arm.upper.offset, Line,
			Column.upper.offset.x, Column.upper.offset.y);
		db.Vector2_Set (
			ref Arm.lower.pivot.position, Line,
			Column.lower.position.x, Column.lower.position.y);
		float.TryParse (db.db[Line][Column.lower.angle],
			NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out Arm.lower.pivot.angle);
		db.Vector2_Set (
			ref Arm.sleeve.pivot.position, Line,
			Column.sleeve.position.x, Column.sleeve.position.y);
		db.Vector2_Set (
			ref Arm.hand.pivot.position, Line,
			Column.hand.position.x, Column.hand.position.y);
	}
}
