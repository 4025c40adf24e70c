/// <summary>
/// Loads the body-back sprite tables (worn behind the body), one table per piece. Each row stores
/// one sprite and one of the three back depth bands for one state.
/// </summary>
public class Init__Db__Image__Body_Back_Sprite : MyBehaviour
{
	// ========================================================================== //

	public Init__Database db;
	public Init__Db__Image image;
	/// <summary>
	/// Indexed by the ids from Id_, so each id's table path sits at that id's index.
	/// </summary>
	private string[] paths;

	// ========================================================================== //

	public _Path _path = new _Path();
	/// <summary>
	/// One table per piece; Path_ stores each of these at the index of the matching id.
	/// </summary>
	public class _Path
	{
		public readonly string neckerchief = "Image/Database__Image__Body_Back_Sprite__Neckerchief";
		public readonly string cape = "Image/Database__Image__Body_Back_Sprite__Cape";
		public readonly string oxygen_Tank = "Image/Database__Image__Body_Back_Sprite__Oxygen_Tank";
		public readonly string kimono_Bowknot = "Image/Database__Image__Body_Back_Sprite__Kimono_Bowknot";
	}

	// ========================================================================== //

	private Init__Column _column = new Init__Column();
	private class Init__Column
	{
		public Init__Db__Image._Column_Head head_ = new Init__Db__Image._Column_Head();
		public int[] sprite;
		public int depth;
	}

	// ========================================================================== //

	public void Init()
	{
		// Id_ must run first, as Path_ sizes paths and the allocation below sizes the grid from
		// the id.number it sets.
		Id_();
		Path_();
		Depth_();
		Column_();

		_Image.body_Back_Sprites = new _Image.Body_Back_Sprites
		[
			_Image.body_Back_Sprite.id.number,
			_Image.state.number
		];
		for (int i = 0; i < _Image.body_Back_Sprites.GetLength(0); i ++)
		for (int j = 0; j < _Image.body_Back_Sprites.GetLength(1); j ++)
			_Image.body_Back_Sprites[i, j] = new _Image.Body_Back_Sprites();

		image.Progress_Start();
	}
	private void Id_()
	{
		int order = -1;
		// The counter starts at -1, so neckerchief, cape, oxygen_Tank and kimono_Bowknot get 0 to
		// 3 and number gets 4.
		Order(ref order, ref _Image.body_Back_Sprite.id.neckerchief);
		Order(ref order, ref _Image.body_Back_Sprite.id.cape);
		Order(ref order, ref _Image.body_Back_Sprite.id.oxygen_Tank);
		Order(ref order, ref _Image.body_Back_Sprite.id.kimono_Bowknot);

		Order(ref order, ref _Image.body_Back_Sprite.id.number);

		Set(ref image.db_Number, _Image.body_Back_Sprite.id.number);
	}
	private void Path_()
	{
		paths = new string[_Image.body_Back_Sprite.id.number];
		Set(ref paths[_Image.body_Back_Sprite.id.neckerchief], _path.neckerchief);
		Set(ref paths[_Image.body_Back_Sprite.id.cape], _path.cape);
		Set(ref paths[_Image.body_Back_Sprite.id.oxygen_Tank], _path.oxygen_Tank);
		Set(ref paths[_Image.body_Back_Sprite.id.kimono_Bowknot], _path.kimono_Bowknot);
	}
	/// <summary>
	/// Numbers the three back depth bands that Character__Sprite compares a row's depth against.
	/// </summary>
	private void Depth_()
	{
		int order = -1;
		// back, middle and front get 0, 1 and 2, the values Progress_Set stores as a row's depth.
		Order(ref order, ref _Sprite._body_Back.depth.back);
		Order(ref order, ref _Sprite._body_Back.depth.middle);
		Order(ref order, ref _Sprite._body_Back.depth.front);
	}
	private void Column_()
	{
		int order = -1;
		image.Column_Head(ref order, ref _column.head_);

		image.Column_Sprites(ref order, ref _column.sprite);

		// The depth takes the next index after the sprite group, so its position depends on how
		// many columns Column_Sprites took.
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
				db._headline.image.body_Back_Sprite
			);
			// Without this return, a read that moves progress_Step to set would let the set step
			// run in the same call.
			return;
		}
		if(image.progress_Step == image._progress_Step.set)
		{
			// stop is exclusive, so at most per_Frame rows are set per call, and fewer if
			// image.Progress_Check_Length returns true first.
			int start = db.progress;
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
			ref _Image.body_Back_Sprites[image.id, Line].sprite,
			Line,
			_column.sprite
		);

		// "Back", "Middle" and "Front" pick a band; any other cell leaves the depth as it was.
		string cell = db.db[Line][_column.depth];
		// The match is exact and case-sensitive: "back" or " Back" leaves the depth at whatever
		// the new Body_Back_Sprites held.
		if (cell == "Back")
		{
			Set(ref _Image.body_Back_Sprites[image.id, Line].depth, _Sprite._body_Back.depth.back);
		}
		else if (cell == "Middle")
		{
			Set(ref _Image.body_Back_Sprites[image.id, Line].depth, _Sprite._body_Back.depth.middle);
		}
		else if (cell == "Front")
		{
			Set(ref _Image.body_Back_Sprites[image.id, Line].depth, _Sprite._body_Back.depth.front);
		}
	}
}
