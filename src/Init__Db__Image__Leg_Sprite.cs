/*
 * Loads the leg sprite tables, one per variant (full, bell, lower, empty), into
 * _Image.leg_Sprites. Each row only names sprite columns for the upper and lower parts of each
 * leg, so no numbers are parsed here. Init numbers ids and columns and builds the grid. Progress
 * then reads a table or sets rows in batches, depending on image.progress_Step.
 */
using UnityEngine;
public class Init__Db__Image__Leg_Sprite : MyBehaviour {
	public Init__Database db;
	public Init__Db__Image image;
	private string[] paths;
	public _Path _path = new _Path ();
	private _Column _column = new _Column ();
	public class _Path {
		public readonly string full = "Image/Database__Image__Leg_Sprite__Full";
		public readonly string bell = "Image/Database__Image__Leg_Sprite__Bell";
		public readonly string lower = "Image/Database__Image__Leg_Sprite__Lower";
		public readonly string empty = "Image/Database__Image__Leg_Sprite__Empty";
	}
	private class _Column {
		public Init__Db__Image._Column_Head head_ = new Init__Db__Image._Column_Head ();
		public _Column_Leg right = new _Column_Leg ();
		public _Column_Leg left = new _Column_Leg ();
    }
	/// <summary>
	/// Each array holds the column indices that image.Column_Sprites assigns for one leg part.
	/// </summary>
	private class _Column_Leg {
		public int[] upper;
		public int[] lower;
	}
	/// <summary>
	/// Id_ must come first, since Path_ and the grid are sized by the id count.
	/// </summary>
	public void Init () {
		Id_ ();
		Path_ ();
		Column_ ();
		_Image.leg_Sprites = new _Image.Leg_Sprites[
			_Image.leg_Sprite.id.number, _Image.state.number];
		for (int a = 0; a < _Image.leg_Sprites.GetLength (0); a++) {
			for (int b = 0; b < _Image.leg_Sprites.GetLength (1); b++) {
				_Image.leg_Sprites[a, b] = new _Image.Leg_Sprites ();
			}
		}
		image.Progress_Start ();
	}
	private void Id_ () {
		int a = -1;
		// Ids are taken from one counter starting at -1, in this order. Adding a variant means
		// adding a line here and its path in Path_.
		MyBehaviour.Order (ref a, ref _Image.leg_Sprite.id.full);
		MyBehaviour.Order (ref a, ref _Image.leg_Sprite.id.bell);
		MyBehaviour.Order (ref a, ref _Image.leg_Sprite.id.lower);
		MyBehaviour.Order (ref a, ref _Image.leg_Sprite.id.empty);
		MyBehaviour.Order (ref a, ref _Image.leg_Sprite.id.number);
		MyBehaviour.Set (ref image.db_Number, _Image.leg_Sprite.id.number);
	}
	private void Path_ () {
		paths = new string[_Image.leg_Sprite.id.number];
		MyBehaviour.Set (ref paths[_Image.leg_Sprite.id.full], _path.full);
		MyBehaviour.Set (ref paths[_Image.leg_Sprite.id.bell], _path.bell);
		MyBehaviour.Set (ref paths[_Image.leg_Sprite.id.lower], _path.lower);
		MyBehaviour.Set (ref paths[_Image.leg_Sprite.id.empty], _path.empty);
	}
	private void Column_ () {
		int a = -1;
		// Columns follow the head in the order right upper, right lower, left upper, left lower,
		// which is the order Progress_Set then fills.
		image.Column_Head (ref a, ref _column.head_);
		image.Column_Sprites (ref a, ref _column.right.upper);
		image.Column_Sprites (ref a, ref _column.right.lower);
		image.Column_Sprites (ref a, ref _column.left.upper);
		image.Column_Sprites (ref a, ref _column.left.lower);
	}
	public void Progress () {
		if (image.progress_Step == image._progress_Step.read) {
			image.Progress_Database_Read (paths[image.id], db._headline.image.leg_Sprite);
		}
		else if (image.progress_Step == image._progress_Step.set) {
			int a = db.progress;
			// Up to per_Frame rows from db.progress are set per call; for example, progress 8 and
			// per_Frame 4 give rows 8 to 11, unless Progress_Check_Length ends the batch sooner.
			for (int b = a + db._progress.per_Frame, c = a; c < b; c++) {
				Progress_Set (c);
				if (image.Progress_Check_Length ()) return;
			}
		}
	}
	private void Progress_Set (int Line) {
		image.Sprite_Set (
			ref _Image.leg_Sprites[image.id, Line].right.upper, Line, _column.right.upper);
		image.Sprite_Set (
			ref _Image.leg_Sprites[image.id, Line].right.lower, Line, _column.right.lower);
		image.Sprite_Set (
			ref _Image.leg_Sprites[image.id, Line].left.upper, Line, _column.left.upper);
		image.Sprite_Set (
			ref _Image.leg_Sprites[image.id, Line].left.lower, Line, _column.left.lower);
	}
}
