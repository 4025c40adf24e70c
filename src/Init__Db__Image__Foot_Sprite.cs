/// <summary>
/// Loads foot sprite data for four footwear categories from a tabular database into the shared
/// _Image.foot_Sprites grid. Init must run Id_, Path_ and Column_ first, since the paths and the
/// ids-by-states grid are sized by the id count, and Progress_Set reads the column arrays. Each
/// Progress call then either requests the current category's file or turns a batch of rows into
/// lower and upper sprites for each foot. Each row fills one state slot.
/// </summary>
public class Init__Db__Image__Foot_Sprite : MyBehaviour
{
	// ========================================================================== //

	public Init__Database db;
	public Init__Db__Image image;
	private string[] paths;

	// ========================================================================== //

	public _Path _path = new _Path();
	public class _Path
	{
		public readonly string shoes = "Image/Database__Image__Foot_Sprite__Shoes";
		public readonly string boots = "Image/Database__Image__Foot_Sprite__Boots";
		public readonly string large = "Image/Database__Image__Foot_Sprite__Large";
		public readonly string fly = "Image/Database__Image__Foot_Sprite__Fly";
	}

	// ========================================================================== //

	private Init__Column _column = new Init__Column();
	/// <summary>
	/// Holds, per foot, two arrays of column indices filled by image.Column_Sprites; they stay null
	/// until Column_ runs.
	/// </summary>
	private class Init__Column
	{
		public Init__Db__Image._Column_Head head_ = new Init__Db__Image._Column_Head();
		public Init__Foot_Sprite right = new Init__Foot_Sprite();
		public Init__Foot_Sprite left = new Init__Foot_Sprite();
	}
	private class Init__Foot_Sprite
	{
		public int[] lower;
		public int[] upper;
	}

	// ========================================================================== //

	public void Init()
	{
		Id_();
		Path_();
		Column_();

		_Image.foot_Sprites = new _Image.Foot_Sprites
		[
			_Image.foot_Sprite.id.number,
			_Image.state.number
		];
		for (int i = 0; i < _Image.foot_Sprites.GetLength(0); i ++)
		for (int j = 0; j < _Image.foot_Sprites.GetLength(1); j ++)
			_Image.foot_Sprites[i, j] = new _Image.Foot_Sprites();

		image.Progress_Start();
	}
	private void Id_()
	{
		// Call order sets the ids. If each Order call advances the counter by one, shoes is 0, fly
		// 3 and number 4, which is the paths length.
		int order = -1;
		Order(ref order, ref _Image.foot_Sprite.id.shoes);
		Order(ref order, ref _Image.foot_Sprite.id.boots);
		Order(ref order, ref _Image.foot_Sprite.id.large);
		Order(ref order, ref _Image.foot_Sprite.id.fly);

		Order(ref order, ref _Image.foot_Sprite.id.number);

		Set(ref image.db_Number, _Image.foot_Sprite.id.number);
	}
	private void Path_()
	{
		// Every id needs its own Set here, or its paths slot stays null.
		paths = new string[_Image.foot_Sprite.id.number];
		Set(ref paths[_Image.foot_Sprite.id.shoes], _path.shoes.ToString());
		Set(ref paths[_Image.foot_Sprite.id.boots], _path.boots.ToString());
		Set(ref paths[_Image.foot_Sprite.id.large], _path.large.ToString());
		Set(ref paths[_Image.foot_Sprite.id.fly], _path.fly.ToString());
	}
	private void Column_()
	{
		// Sprite column groups follow the head columns as right lower, right upper, left lower,
		// left upper, which must match the sheet.
		int order = -1;
		image.Column_Head(ref order, ref _column.head_);

		image.Column_Sprites(ref order, ref _column.right.lower);
		image.Column_Sprites(ref order, ref _column.right.upper);
		image.Column_Sprites(ref order, ref _column.left.lower);
		image.Column_Sprites(ref order, ref _column.left.upper);
	}

	// ========================================================================== //
		
	public void Progress()
	{
		if(image.progress_Step == image._progress_Step.read)
		{
			image.Progress_Database_Read
			(
				paths[image.id],
				db._headline.image.foot_Sprite
			);
			return;
		}
		if(image.progress_Step == image._progress_Step.set)
		{
			// Handles up to per_Frame rows from db.progress; Progress_Check_Length can end the
			// batch after any row.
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
	/// Line picks both the database row and the state slot of the current category.
	/// </summary>
	private void Progress_Set(int Line)
	{
		image.Sprite_Set
		(
			ref _Image.foot_Sprites[image.id, Line].right.lower,
			Line,
			_column.right.lower
		);
		image.Sprite_Set
		(
			ref _Image.foot_Sprites[image.id, Line].right.upper,
			Line,
			_column.right.upper
		);

		image.Sprite_Set
		(
			ref _Image.foot_Sprites[image.id, Line].left.lower,
			Line,
			_column.left.lower
		);
		image.Sprite_Set
		(
			ref _Image.foot_Sprites[image.id, Line].left.upper,
			Line,
			_column.left.upper
		);
	}
}
