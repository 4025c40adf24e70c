/// <summary>
/// Loads upper-body sprite data for 26 clothing and body categories from a tabular database into
/// the shared _Image.body_Upper_Sprites grid. Init runs Id_, Path_ and Column_ in that order,
/// because the path array and the grid are sized by the id count that Id_ produces, and
/// Progress_Set depends on the column indices that Column_ fills. The grid has one slot per
/// category and state, all allocated before image.Progress_Start. Each Progress call then follows
/// the shared loader's step. It either asks for the current category's file to be read, or turns a
/// batch of rows into the upper and middle sprites and the depth of that category's states.
/// </summary>
public class Init__Db__Image__Body_Upper_Sprite : MyBehaviour
{
	// ========================================================================== //

	public Init__Database db;
	public Init__Db__Image image;
	private string[] paths;

	// ========================================================================== //

	public _Path _path = new _Path();
	/// <summary>
	/// Database path per category, each paired with its id in Path_. A new category needs a string
	/// here, an Order call in Id_ and a Set in Path_.
	/// </summary>
	public class _Path
	{
		public readonly string clavicle = "Image/Database__Image__Body_Upper_Sprite__Clavicle";
		public readonly string clavicle_Dark = "Image/Database__Image__Body_Upper_Sprite__Clavicle_Dark";
		public readonly string full = "Image/Database__Image__Body_Upper_Sprite__Full";
		public readonly string waistcoat = "Image/Database__Image__Body_Upper_Sprite__Waistcoat";
		public readonly string lower = "Image/Database__Image__Body_Upper_Sprite__Lower";
		public readonly string coat = "Image/Database__Image__Body_Upper_Sprite__Coat";
		public readonly string collar = "Image/Database__Image__Body_Upper_Sprite__Collar";
		public readonly string tie_Upper = "Image/Database__Image__Body_Upper_Sprite__Tie_Upper";
		public readonly string tie_Lower = "Image/Database__Image__Body_Upper_Sprite__Tie_Lower";
		public readonly string bowtie_Lower = "Image/Database__Image__Body_Upper_Sprite__Bowtie_Lower";
		public readonly string poloneck = "Image/Database__Image__Body_Upper_Sprite__Poloneck";
		public readonly string robe = "Image/Database__Image__Body_Upper_Sprite__Robe";
		public readonly string bikini = "Image/Database__Image__Body_Upper_Sprite__Bikini";
		public readonly string belt_Standard = "Image/Database__Image__Body_Upper_Sprite__Belt_Standard";
		public readonly string belt_Buckle = "Image/Database__Image__Body_Upper_Sprite__Belt_Buckle";
		public readonly string belt_Thin = "Image/Database__Image__Body_Upper_Sprite__Belt_Thin";
		public readonly string belt_Rope_Side = "Image/Database__Image__Body_Upper_Sprite__Belt_Rope_Side";
		public readonly string kimono_Belt = "Image/Database__Image__Body_Upper_Sprite__Kimono_Belt";
		public readonly string kimono_Bowknot = "Image/Database__Image__Body_Upper_Sprite__Kimono_Bowknot";
		public readonly string scarf = "Image/Database__Image__Body_Upper_Sprite__Scarf";
		public readonly string neckerchief = "Image/Database__Image__Body_Upper_Sprite__Neckerchief";
		public readonly string cape = "Image/Database__Image__Body_Upper_Sprite__Cape";
		public readonly string oxygen_Tank = "Image/Database__Image__Body_Upper_Sprite__Oxygen_Tank";
		public readonly string hide_Standard = "Image/Database__Image__Body_Upper_Sprite__Hide_Standard";
		public readonly string hide_Speckle = "Image/Database__Image__Body_Upper_Sprite__Hide_Speckle";
		public readonly string skeleton = "Image/Database__Image__Body_Upper_Sprite__Skeleton";
	}

	// ========================================================================== //

	private Init__Column _column = new Init__Column();
	/// <summary>
	/// Column positions within a row. upper and middle are index arrays filled by
	/// image.Column_Sprites and stay null until Column_ runs; depth is a single column.
	/// </summary>
	private class Init__Column
	{
		public Init__Db__Image._Column_Head head_ = new Init__Db__Image._Column_Head();
		public int[] upper;
		public int[] middle;
		public int depth;
	}

	// ========================================================================== //

	public void Init()
	{
		// Order matters: Path_ and the grid need id.number from Id_.
		Id_();
		Path_();
		Column_();

		// Rows of the sheet land in the second dimension, so a category's row n fills its state n.
		_Image.body_Upper_Sprites = new _Image.Body_Upper_Sprites
		[
			_Image.body_Upper_Sprite.id.number,
			_Image.state.number
		];
		// Each slot is created here so that Progress_Set writes into an existing object.
		for (int i = 0; i < _Image.body_Upper_Sprites.GetLength(0); i ++)
		for (int j = 0; j < _Image.body_Upper_Sprites.GetLength(1); j ++)
			_Image.body_Upper_Sprites[i, j] = new _Image.Body_Upper_Sprites();

		image.Progress_Start();
	}
	private void Id_()
	{
		// Ids follow call order through the ref counter starting at -1. If each call advances it
		// by one, clavicle gets 0, skeleton 25 and number 26, which becomes both the paths length
		// and image.db_Number. Inserting a line shifts every id after it.
		int order = -1;
		Order(ref order, ref _Image.body_Upper_Sprite.id.clavicle);
		Order(ref order, ref _Image.body_Upper_Sprite.id.clavicle_Dark);
		Order(ref order, ref _Image.body_Upper_Sprite.id.full);
		Order(ref order, ref _Image.body_Upper_Sprite.id.waistcoat);
		Order(ref order, ref _Image.body_Upper_Sprite.id.lower);
		Order(ref order, ref _Image.body_Upper_Sprite.id.coat);
		Order(ref order, ref _Image.body_Upper_Sprite.id.collar);
		Order(ref order, ref _Image.body_Upper_Sprite.id.tie.upper);
		Order(ref order, ref _Image.body_Upper_Sprite.id.tie.lower);
		Order(ref order, ref _Image.body_Upper_Sprite.id.bowtie.lower);
		Order(ref order, ref _Image.body_Upper_Sprite.id.poloneck);
		Order(ref order, ref _Image.body_Upper_Sprite.id.robe);
		Order(ref order, ref _Image.body_Upper_Sprite.id.bikini);
		Order(ref order, ref _Image.body_Upper_Sprite.id.belt.standard);
		Order(ref order, ref _Image.body_Upper_Sprite.id.belt.buckle);
		Order(ref order, ref _Image.body_Upper_Sprite.id.belt.thin);
		Order(ref order, ref _Image.body_Upper_Sprite.id.belt.rope_Side);
		Order(ref order, ref _Image.body_Upper_Sprite.id.kimono.belt);
		Order(ref order, ref _Image.body_Upper_Sprite.id.kimono.bowknot);
		Order(ref order, ref _Image.body_Upper_Sprite.id.scarf);
		Order(ref order, ref _Image.body_Upper_Sprite.id.neckerchief);
		Order(ref order, ref _Image.body_Upper_Sprite.id.cape);
		Order(ref order, ref _Image.body_Upper_Sprite.id.oxygen_Tank);
		Order(ref order, ref _Image.body_Upper_Sprite.id.hide.standard);
		Order(ref order, ref _Image.body_Upper_Sprite.id.hide.speckle);
		Order(ref order, ref _Image.body_Upper_Sprite.id.skeleton);

		Order(ref order, ref _Image.body_Upper_Sprite.id.number);

		Set(ref image.db_Number, _Image.body_Upper_Sprite.id.number);
	}
	private void Path_()
	{
		// Each id indexes its own path. An id from Id_ that gets no Set here leaves its slot null.
		paths = new string[_Image.body_Upper_Sprite.id.number];
		Set(ref paths[_Image.body_Upper_Sprite.id.clavicle], _path.clavicle.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.clavicle_Dark], _path.clavicle_Dark.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.full], _path.full.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.waistcoat], _path.waistcoat.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.lower], _path.lower.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.coat], _path.coat.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.collar], _path.collar.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.tie.upper], _path.tie_Upper.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.tie.lower], _path.tie_Lower.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.bowtie.lower], _path.bowtie_Lower.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.poloneck], _path.poloneck.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.robe], _path.robe.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.bikini], _path.bikini.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.belt.standard], _path.belt_Standard.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.belt.buckle], _path.belt_Buckle.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.belt.thin], _path.belt_Thin.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.belt.rope_Side], _path.belt_Rope_Side.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.kimono.belt], _path.kimono_Belt.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.kimono.bowknot], _path.kimono_Bowknot.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.scarf], _path.scarf.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.neckerchief], _path.neckerchief.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.cape], _path.cape.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.oxygen_Tank], _path.oxygen_Tank.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.hide.standard], _path.hide_Standard.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.hide.speckle], _path.hide_Speckle.ToString());
		Set(ref paths[_Image.body_Upper_Sprite.id.skeleton], _path.skeleton.ToString());
	}
	private void Column_()
	{
		// Column_Head claims the leading columns first. The upper sprite columns, the middle
		// sprite columns and the depth column follow in that order, which must match the sheet's
		// column order.
		int order = -1;
		image.Column_Head(ref order, ref _column.head_);

		image.Column_Sprites(ref order, ref _column.upper);
		image.Column_Sprites(ref order, ref _column.middle);

		Order(ref order, ref _column.depth);
	}

	// ========================================================================== //

	public void Progress()
	{
		// Read step: requests the file for the current image.id and returns without parsing.
		if(image.progress_Step == image._progress_Step.read)
		{
			image.Progress_Database_Read
			(
				paths[image.id],
				db._headline.image.body_Upper_Sprite
			);
			return;
		}
		if(image.progress_Step == image._progress_Step.set)
		{
			// Set step: handles up to per_Frame rows from db.progress; for example, progress 0 and
			// per_Frame 5 gives rows 0 to 4. Progress_Check_Length is checked after each row and
			// can stop the batch early.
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
	/// Line selects both the database row and the state slot. Each of the three setters reads only
	/// the columns recorded by Column_.
	/// </summary>
	private void Progress_Set(int Line)
	{
		image.Sprite_Set
		(
			ref _Image.body_Upper_Sprites[image.id, Line].upper,
			Line,
			_column.upper
		);
		image.Sprite_Set
		(
			ref _Image.body_Upper_Sprites[image.id, Line].middle,
			Line,
			_column.middle
		);
		
		// Depth reads the one column recorded by Order in Column_, whereas the sprite setters take
		// index arrays.
		db.Depth_Set
		(
			ref _Image.body_Upper_Sprites[image.id, Line].depth,
			Line,
			_column.depth
		);
	}
}
