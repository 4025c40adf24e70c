/*
 * Loads foot pivot angles from a tabular database into the shared _Image.foot_Pivots grid. Init
 * runs Id_, Path_ and Column_, then sizes the grid by id count and state count and starts
 * progress. Each Progress call then either requests the current image's file or parses a batch of
 * rows, filling one state slot per row.
 */
using System.Globalization;

public class Init__Db__Image__Foot_Pivot : MyBehaviour
{
	// ========================================================================== //

	public Init__Database db;
	public Init__Db__Image image;
	private string[] paths;

	// ========================================================================== //

	public _Path _path = new _Path();
	public class _Path
	{
		public readonly string standard = "Image/Database__Image__Foot_Pivot";
	}

	// ========================================================================== //

	private Init__Column _column = new Init__Column();
	/// <summary>
	/// Column indices for the right and left foot, each with a lower and an upper angle column;
	/// Column_ fills them after the head columns.
	/// </summary>
	private class Init__Column
	{
		public Init__Db__Image._Column_Head head_ = new Init__Db__Image._Column_Head();
		public Init__Foot_Pivot right = new Init__Foot_Pivot();
		public Init__Foot_Pivot left = new Init__Foot_Pivot();
	}
	private class Init__Foot_Pivot
	{
		public Init__Pivot lower = new Init__Pivot();
		public Init__Pivot upper = new Init__Pivot();
	}
	private class Init__Pivot
	{
		public Pivot pivot = new Pivot();
		public class Pivot
		{
			public int angle;
		}
	}

	// ========================================================================== //

	public void Init()
	{
		Id_();
		Path_();
		Column_();

		// Grid of ids by states; Id_ must already have set id.number.
		_Image.foot_Pivots = new _Image.Foot_Pivots[_Image.foot_Pivot.id.number, _Image.state.number];
		for (int i = 0; i < _Image.foot_Pivots.GetLength(0); i ++)
		for (int j = 0; j < _Image.foot_Pivots.GetLength(1); j ++)
			_Image.foot_Pivots[i, j] = new _Image.Foot_Pivots();

		image.Progress_Start();
	}
	private void Id_()
	{
		// The counter is threaded by ref through Order. The number id comes last and is the id
		// count shared with image.db_Number and paths.
		int order = -1;
		Order(ref order, ref _Image.foot_Pivot.id.standard);
		
		Order(ref order, ref _Image.foot_Pivot.id.number);

		Set(ref image.db_Number, _Image.foot_Pivot.id.number);
	}
	private void Path_()
	{
		paths = new string[_Image.foot_Pivot.id.number];
		Set(ref paths[_Image.foot_Pivot.id.standard], _path.standard.ToString());
	}
	private void Column_()
	{
		// Four angle columns follow the head columns in this order: right lower, right upper, left
		// lower, left upper. The sheet must use the same order.
		int order = -1;
		image.Column_Head(ref order, ref _column.head_);

		Order(ref order, ref _column.right.lower.pivot.angle);
		Order(ref order, ref _column.right.upper.pivot.angle);

		Order(ref order, ref _column.left.lower.pivot.angle);
		Order(ref order, ref _column.left.upper.pivot.angle);
	}

	// ========================================================================== //

	public void Progress()
	{
		if(image.progress_Step == image._progress_Step.read)
		{
			image.Progress_Database_Read
			(
				paths[image.id],
				db._headline.image.foot_Pivot
			);
			return;
		}
		if(image.progress_Step == image._progress_Step.set)
		{
			// Handles at most per_Frame rows per call and stops early when Progress_Check_Length
			// says so.
			int start = db.progress;
			int stop = start + db._progress.per_Frame;
			for (int i = start; i < stop; i ++)
			{
				Progress_Set(i);
				if(image.Progress_Check_Length()) return;
			}
		}
	}
	/// <summary>
	/// Line picks both the database row and the state slot of the current image.
	/// </summary>
	private void Progress_Set(int Line)
	{
		// Invariant culture makes '.' the decimal point. The return value is unchecked, so an
		// unparsable cell sets the angle to 0.
		float.TryParse
		(
			db.db[Line][_column.right.lower.pivot.angle],
			NumberStyles.Float | NumberStyles.AllowThousands,
			CultureInfo.InvariantCulture,
			out _Image.foot_Pivots[image.id, Line].right.lower.pivot.angle
		);
		float.TryParse
		(
			db.db[Line][_column.right.upper.pivot.angle],
			NumberStyles.Float | NumberStyles.AllowThousands,
			CultureInfo.InvariantCulture,
			out _Image.foot_Pivots[image.id, Line].right.upper.pivot.angle
		);

		float.TryParse
		(
			db.db[Line][_column.left.lower.pivot.angle],
			NumberStyles.Float | NumberStyles.AllowThousands,
			CultureInfo.InvariantCulture,
			out _Image.foot_Pivots[image.id, Line].left.lower.pivot.angle
		);
		float.TryParse
		(
			db.db[Line][_column.left.upper.pivot.angle],
			NumberStyles.Float | NumberStyles.AllowThousands,
			CultureInfo.InvariantCulture,
			out _Image.foot_Pivots[image.id, Line].left.upper.pivot.angle
		);
	}
}
