/*
 * Loads body pivot data for images from a tabular database into the shared _Image.body_Pivots
 * grid. Init runs Id_, Path_ and Column_ in that order. Id_ fixes the image ids and their count,
 * Path_ maps an id to a database path, and Column_ maps every pivot field to a column index. After
 * that the grid is sized as ids by states and progress is started. Each Progress call then acts on
 * the shared loader's current step: in the read step it asks for the file of the current image.id,
 * and in the set step it parses a batch of rows, each row filling one state slot of that image.
 */
using System.Globalization;

public class Init__Db__Image__Body_Pivot : MyBehaviour
{
	// ========================================================================== //

	public Init__Database db;
	public Init__Db__Image image;
	private string[] paths;

	// ========================================================================== //

	public _Path _path = new _Path();
	public class _Path
	{
		public readonly string standard = "Image/Database__Image__Body_Pivot";
	}

	// ========================================================================== //

	private Init__Column _column = new Init__Column();
	/// <summary>
	/// Holds column indices, not values: each int is set by Column_ to the position of its field in
	/// a database row, and Progress_Set uses them to pick cells. head_ covers the leading columns
	/// claimed by image.Column_Head.
	/// </summary>
	private class Init__Column
	{
		public Init__Db__Image._Column_Head head_ = new Init__Db__Image._Column_Head();
		public Body body = new Body();
		public Init__Other_Pivot head = new Init__Other_Pivot();
		public Init__Other_Pivot neck = new Init__Other_Pivot();

		public Arm arm = new Arm();
		public Leg leg = new Leg();
		public class Body
		{
			public Init__Body_Pivot upper = new Init__Body_Pivot();
			public Init__Body_Pivot middle = new Init__Body_Pivot();
			public Init__Body_Pivot lower = new Init__Body_Pivot();
		}
		public class Arm
		{
			public Init__Other_Pivot right = new Init__Other_Pivot();
			public Init__Other_Pivot left = new Init__Other_Pivot();
		}
		public class Leg
		{
			public Init__Other_Pivot right = new Init__Other_Pivot();
			public Init__Other_Pivot left = new Init__Other_Pivot();
		}
	}

	/// <summary>
	/// Column layout of one body segment: pivot position, angle and offset, five columns in all.
	/// </summary>
	private class Init__Body_Pivot
	{
		public Pivot pivot = new Pivot();
		public class Pivot
		{
			public int angle;
			public Position position = new Position();
			public class Position
			{
				public int x;
				public int y;
			}
		}

		public Offset offset = new Offset();
		public class Offset
		{
			public int x;
			public int y;
		}
	}
	/// <summary>
	/// Column layout for parts that carry only a pivot position, two columns each.
	/// </summary>
	private class Init__Other_Pivot
	{
		public Pivot pivot = new Pivot();
		public class Pivot
		{
			public Position position = new Position();
			public class Position
			{
				public int x;
				public int y;
			}
		}
	}

	// ========================================================================== //

	public void Init()
	{
		// Id_ must come first, because Path_ and the grid below are sized by body_Pivot.id.number,
		// which Id_ sets.
		Id_();
		Path_();
		Column_();

		// One slot per image id and state. Progress_Set uses a sheet row's index as the state
		// index, so row n fills state n.
		_Image.body_Pivots = new _Image.Body_Pivots
		[
			_Image.body_Pivot.id.number,
			_Image.state.number
		];
		// Every slot gets an object up front so Progress_Set can write straight into its fields.
		for (int i = 0; i < _Image.body_Pivots.GetLength(0); i ++)
		for (int j = 0; j < _Image.body_Pivots.GetLength(1); j ++)
			_Image.body_Pivots[i, j] = new _Image.Body_Pivots();

		// Called only after ids, paths, columns and the grid exist, since Progress relies on all
		// four.
		image.Progress_Start();
	}
	private void Id_()
	{
		// The counter is threaded by ref through each Order call, so call order decides the ids.
		// The number id is taken last and serves as the id count, which is also copied to
		// image.db_Number.
		int order = -1;
		Order(ref order, ref _Image.body_Pivot.id.standard);
		
		Order(ref order, ref _Image.body_Pivot.id.number);

		Set(ref image.db_Number, _Image.body_Pivot.id.number);
	}
	private void Path_()
	{
		// Sized by the id count so every id has a path slot.
		paths = new string[_Image.body_Pivot.id.number];
		Set(ref paths[_Image.arm_Pivot.id.standard], _path.standard.ToString());
	}
	private void Column_()
	{
		// The counter runs on from the columns taken by Column_Head, so the fields below follow
		// them in row order. Reordering these calls changes which cell each field reads. Body
		// segments take five columns each, then head, neck, arms and legs take two each, 27
		// columns after the head columns.
		int order = -1;
		image.Column_Head(ref order, ref _column.head_);

		Order(ref order, ref _column.body.upper.pivot.position.x);
		Order(ref order, ref _column.body.upper.pivot.position.y);
		Order(ref order, ref _column.body.upper.pivot.angle);
		Order(ref order, ref _column.body.upper.offset.x);
		Order(ref order, ref _column.body.upper.offset.y);

		Order(ref order, ref _column.body.middle.pivot.position.x);
		Order(ref order, ref _column.body.middle.pivot.position.y);
		Order(ref order, ref _column.body.middle.pivot.angle);
		Order(ref order, ref _column.body.middle.offset.x);
		Order(ref order, ref _column.body.middle.offset.y);

		Order(ref order, ref _column.body.lower.pivot.position.x);
		Order(ref order, ref _column.body.lower.pivot.position.y);
		Order(ref order, ref _column.body.lower.pivot.angle);
		Order(ref order, ref _column.body.lower.offset.x);
		Order(ref order, ref _column.body.lower.offset.y);

		Order(ref order, ref _column.head.pivot.position.x);
		Order(ref order, ref _column.head.pivot.position.y);

		Order(ref order, ref _column.neck.pivot.position.x);
		Order(ref order, ref _column.neck.pivot.position.y);

		Order(ref order, ref _column.arm.right.pivot.position.x);
		Order(ref order, ref _column.arm.right.pivot.position.y);

		Order(ref order, ref _column.arm.left.pivot.position.x);
		Order(ref order, ref _column.arm.left.pivot.position.y);

		Order(ref order, ref _column.leg.right.pivot.position.x);
		Order(ref order, ref _column.leg.right.pivot.position.y);

		Order(ref order, ref _column.leg.left.pivot.position.x);
		Order(ref order, ref _column.leg.left.pivot.position.y);
	}

	// ========================================================================== //

	public void Progress()
	{
		// Read step: only the file for the current image.id is requested, and nothing is parsed in
		// this call.
		if(image.progress_Step == image._progress_Step.read)
		{
			image.Progress_Database_Read
			(
				paths[image.id],
				db._headline.image.body_Pivot
			);
			return;
		}
		if(image.progress_Step == image._progress_Step.set)
		{
			// Set step: handles at most per_Frame rows starting at db.progress; for example,
			// progress 20 and per_Frame 10 gives rows 20 to 29. Progress_Check_Length is asked
			// after each row and can end the batch early.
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
	/// Line is both the database row and the state index of the slot being filled.
	/// </summary>
	private void Progress_Set(int Line)
	{
		//Body

		db.Vector2_Set
		(
			ref _Image.body_Pivots[image.id, Line].body.upper.pivot.position,
			Line,
			_column.body.upper.pivot.position.x,
			_column.body.upper.pivot.position.y
		);
		// The return value is not checked, so a cell that fails to parse leaves the angle at 0.
		// Invariant culture makes '.' the decimal point on any locale, and AllowThousands lets
		// "1,234.5" read as 1234.5.
		float.TryParse
		(
			db.db[Line][_column.body.upper.pivot.angle],
			NumberStyles.Float | NumberStyles.AllowThousands,
			CultureInfo.InvariantCulture,
			out _Image.body_Pivots[image.id, Line].body.upper.pivot.angle
		);
		db.Vector2_Set
		(
			ref _Image.body_Pivots[image.id, Line].body.upper.offset,
			Line,
			_column.body.upper.offset.x,
			_column.body.upper.offset.y
		);
	
		db.Vector2_Set
		(
			ref _Image.body_Pivots[image.id, Line].body.middle.pivot.position,
			Line,
			_column.body.middle.pivot.position.x,
			_column.body.middle.pivot.position.y
		);
		float.TryParse
		(
			db.db[Line][_column.body.middle.pivot.angle],
			NumberStyles.Float | NumberStyles.AllowThousands,
			CultureInfo.InvariantCulture,
			out _Image.body_Pivots[image.id, Line].body.middle.pivot.angle
		);
		db.Vector2_Set
		(
			ref _Image.body_Pivots[image.id, Line].body.middle.offset,
			Line,
			_column.body.middle.offset.x,
			_column.body.middle.offset.y
		);

		db.Vector2_Set
		(
			ref _Image.body_Pivots[image.id, Line].body.lower.pivot.position,
			Line,
			_column.body.lower.pivot.position.x,
			_column.body.lower.pivot.position.y
		);
		float.TryParse
		(
			db.db[Line][_column.body.lower.pivot.angle],
			NumberStyles.Float | NumberStyles.AllowThousands,
			CultureInfo.InvariantCulture,
			out _Image.body_Pivots[image.id, Line].body.lower.pivot.angle
		);
		db.Vector2_Set
		(
			ref _Image.body_Pivots[image.id, Line].body.lower.offset,
			Line,
			_column.body.lower.offset.x,
			_column.body.lower.offset.y
		);

		//Head

		db.Vector2_Set
		(
			ref _Image.body_Pivots[image.id, Line].head.pivot.position,
			Line,
			_column.head.pivot.position.x,
			_column.head.pivot.position.y
		);

		//Neck

		db.Vector2_Set
		(
			ref _Image.body_Pivots[image.id, Line].neck.pivot.position,
			Line,
			_column.neck.pivot.position.x,
			_column.neck.pivot.position.y
		);
	
		//Arm

		db.Vector2_Set
		(
			ref _Image.body_Pivots[image.id, Line].arm.right.pivot.position,
			Line,
			_column.arm.right.pivot.position.x,
			_column.arm.right.pivot.position.y
		);
		db.Vector2_Set
		(
			ref _Image.body_Pivots[image.id, Line].arm.left.pivot.position,
			Line,
			_column.arm.left.pivot.position.x,
			_column.arm.left.pivot.position.y
		);

		//Leg

		db.Vector2_Set
		(
			ref _Image.body_Pivots[image.id, Line].leg.right.pivot.position,
			Line,
			_column.leg.right.pivot.position.x,
			_column.leg.right.pivot.position.y
		);
		db.Vector2_Set
		(
			ref _Image.body_Pivots[image.id, Line].leg.left.pivot.position,
			Line,
			_column.leg.left.pivot.position.x,
			_column.leg.left.pivot.position.y
		);
	}
}
