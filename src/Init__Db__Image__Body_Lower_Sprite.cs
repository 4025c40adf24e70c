/// <summary>
/// Loads the lower-body sprite tables, one table per clothing or body set. Each row stores one
/// sprite and a draw depth for one state.
/// </summary>
public class Init__Db__Image__Body_Lower_Sprite : MyBehaviour
{
	// ========================================================================== //

	public Init__Database db;
	public Init__Db__Image image;
	/// <summary>
	/// Indexed by id, holding the resource path of each table.
	/// </summary>
	private string[] paths;

	// ========================================================================== //

	public _Path _path = new _Path();
	/// <summary>
	/// Thirteen tables, one per clothing or body set; Path_ stores each path under the id of the
	/// same name.
	/// </summary>
	public class _Path
	{
		public readonly string standard = "Image/Database__Image__Body_Lower_Sprite__Standard";
		public readonly string skirt = "Image/Database__Image__Body_Lower_Sprite__Skirt";
		public readonly string dress_Short = "Image/Database__Image__Body_Lower_Sprite__Dress_Short";
		public readonly string dress_Middle = "Image/Database__Image__Body_Lower_Sprite__Dress_Middle";
		public readonly string dress_Long = "Image/Database__Image__Body_Lower_Sprite__Dress_Long";
		public readonly string robe_Long = "Image/Database__Image__Body_Lower_Sprite__Robe_Long";
		public readonly string coat = "Image/Database__Image__Body_Lower_Sprite__Coat";
		public readonly string gown_Short = "Image/Database__Image__Body_Lower_Sprite__Gown_Short";
		public readonly string gown_Middle = "Image/Database__Image__Body_Lower_Sprite__Gown_Middle";
		public readonly string leaf = "Image/Database__Image__Body_Lower_Sprite__Leaf";
		public readonly string hide_Standard = "Image/Database__Image__Body_Lower_Sprite__Hide_Standard";
		public readonly string hide_Speckle = "Image/Database__Image__Body_Lower_Sprite__Hide_Speckle";
		public readonly string skeleton = "Image/Database__Image__Body_Lower_Sprite__Skeleton";
	}

	// ========================================================================== //

	private Init__Column _column = new Init__Column();
	/// <summary>
	/// Holds column indices only: head_ is filled by image.Column_Head, sprite by
	/// image.Column_Sprites and depth by Order.
	/// </summary>
	private class Init__Column
	{
		public Init__Db__Image._Column_Head head_ = new Init__Db__Image._Column_Head();
		public int[] sprite;
		public int depth;
	}

	// ========================================================================== //

	public void Init()
	{
		// Id_ runs before Path_ and the allocation below, both of which size their arrays from
		// id.number.
		Id_();
		Path_();
		Column_();

		// One cell per table and row; Progress_Set uses the row number as the second index, so row
		// Line fills state Line.
		_Image.body_Lower_Sprites = new _Image.Body_Lower_Sprites
		[
			_Image.body_Lower_Sprite.id.number,
			_Image.state.number
		];
		// Filled before any row is read so Progress_Set can pass cell fields by ref.
		for (int i = 0; i < _Image.body_Lower_Sprites.GetLength(0); i ++)
		for (int j = 0; j < _Image.body_Lower_Sprites.GetLength(1); j ++)
			_Image.body_Lower_Sprites[i, j] = new _Image.Body_Lower_Sprites();

		image.Progress_Start();
	}
	private void Id_()
	{
		// The same ids index paths below, so every id listed needs a matching path.
		int order = -1;
		// Counting from -1, standard gets 0 and skeleton 12, in the order listed.
		Order(ref order, ref _Image.body_Lower_Sprite.id.standard);
		Order(ref order, ref _Image.body_Lower_Sprite.id.skirt);
		Order(ref order, ref _Image.body_Lower_Sprite.id.dress._short);
		Order(ref order, ref _Image.body_Lower_Sprite.id.dress.middle);
		Order(ref order, ref _Image.body_Lower_Sprite.id.dress._long);
		Order(ref order, ref _Image.body_Lower_Sprite.id.robe._long);
		Order(ref order, ref _Image.body_Lower_Sprite.id.coat);
		Order(ref order, ref _Image.body_Lower_Sprite.id.gown._short);
		Order(ref order, ref _Image.body_Lower_Sprite.id.gown.middle);
		Order(ref order, ref _Image.body_Lower_Sprite.id.leaf);
		Order(ref order, ref _Image.body_Lower_Sprite.id.hide.standard);
		Order(ref order, ref _Image.body_Lower_Sprite.id.hide.speckle);
		Order(ref order, ref _Image.body_Lower_Sprite.id.skeleton);

		// number is taken last, so it equals the count of ids, 13; it sizes paths and becomes
		// image.db_Number.
		Order(ref order, ref _Image.body_Lower_Sprite.id.number);

		Set(ref image.db_Number, _Image.body_Lower_Sprite.id.number);
	}
	private void Path_()
	{
		// Sized by the count, so ids 0 to 12 each index a slot.
		paths = new string[_Image.body_Lower_Sprite.id.number];
		Set(ref paths[_Image.body_Lower_Sprite.id.standard], _path.standard);
		Set(ref paths[_Image.body_Lower_Sprite.id.skirt], _path.skirt);
		Set(ref paths[_Image.body_Lower_Sprite.id.dress._short], _path.dress_Short);
		Set(ref paths[_Image.body_Lower_Sprite.id.dress.middle], _path.dress_Middle);
		Set(ref paths[_Image.body_Lower_Sprite.id.dress._long], _path.dress_Long);
		Set(ref paths[_Image.body_Lower_Sprite.id.robe._long], _path.robe_Long);
		Set(ref paths[_Image.body_Lower_Sprite.id.coat], _path.coat);
		Set(ref paths[_Image.body_Lower_Sprite.id.gown._short], _path.gown_Short);
		Set(ref paths[_Image.body_Lower_Sprite.id.gown.middle], _path.gown_Middle);
		Set(ref paths[_Image.body_Lower_Sprite.id.leaf], _path.leaf);
		Set(ref paths[_Image.body_Lower_Sprite.id.hide.standard], _path.hide_Standard);
		Set(ref paths[_Image.body_Lower_Sprite.id.hide.speckle], _path.hide_Speckle);
		Set(ref paths[_Image.body_Lower_Sprite.id.skeleton], _path.skeleton);
	}
	private void Column_()
	{
		// Head columns, then the sprite columns and depth, in that order.
		int order = -1;
		image.Column_Head(ref order, ref _column.head_);

		// The sprite group starts right after the head columns; Column_Sprites leaves order at the
		// index from which depth continues.
		image.Column_Sprites(ref order, ref _column.sprite);

		// depth takes the next index after the sprite group, so adding columns to the group moves
		// it.
		Order(ref order, ref _column.depth);
	}

	// ========================================================================== //

	public void Progress()
	{
		if(image.progress_Step == image._progress_Step.read)
		{
			image.Progress_Database_Read
			(
				paths[image.id],
				db._headline.image.body_Lower_Sprite
			);
			// Without this return, a read that moves progress_Step to set would let a batch of
			// rows run in the same call.
			return;
		}
		if(image.progress_Step == image._progress_Step.set)
		{
			int start = db.progress;
			// stop is exclusive: with start 0 and per_Frame 10, rows 0 to 9 are set, fewer if
			// image.Progress_Check_Length returns true first.
			int stop = start + db._progress.per_Frame;
			for (int i = start; i < stop; i ++)
			{
				Progress_Set(i);
				if(image.Progress_Check_Length()) return;
			}
		}
	}
	private void Progress_Set(int Line)
	{
		image.Sprite_Set
		(
			ref _Image.body_Lower_Sprites[image.id, Line].sprite,
			Line,
			_column.sprite
		);

		// The body-back table maps the cell's text to a band itself; here the depth cell is
		// converted by db.Depth_Set.
		db.Depth_Set
		(
			ref _Image.body_Lower_Sprites[image.id, Line].depth,
			Line,
			_column.depth
		);
	}
}
