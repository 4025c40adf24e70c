/*
 * Loads the hand sprite tables, one per variant (standard, cover, kimono), into the shared grid
 * _Image.hand_Sprites. Init numbers the variant ids, the depth ids and the column of every field
 * from running counters, builds the grid and then calls image.Progress_Start. Progress acts on
 * image.progress_Step. In the read step it has image read the table at paths[image.id]. In the set
 * step it parses a batch of rows, writing right-hand and left-hand values into the cell for
 * image.id and each row.
 */
using UnityEngine;
using System.Globalization;
public class Init__Db__Image__Hand_Sprite : MyBehaviour {
	public Init__Database db;
	public Init__Db__Image image;
	private string[] paths;
	/// <summary>
	/// Readonly table paths, one per variant. Path_ copies them into paths by id, so Progress can
	/// pick one with image.id.
	/// </summary>
	public _Path _path = new _Path ();
	private _Column _column = new _Column ();
	public class _Path {
		public readonly string standard = "Image/Database__Image__Hand_Sprite__Standard";
		public readonly string cover = "Image/Database__Image__Hand_Sprite__Cover";
		public readonly string kimono = "Image/Database__Image__Hand_Sprite__Kimono";
	}
	/// <summary>
	/// Every int below holds a column index into a row of db.db, not a value. Column_ fills them
	/// and Progress_Set reads through them.
	/// </summary>
	private class _Column {
		public Init__Db__Image._Column_Head head_ = new Init__Db__Image._Column_Head ();
		public _Hand_Sprite right = new _Hand_Sprite ();
		public _Hand_Sprite left = new _Hand_Sprite ();
	}
	private class _Hand_Sprite {
		public Hand hand = new Hand ();
		public Handheld handheld = new Handheld ();
		public Plus plus = new Plus ();
		public class Hand {
			public int angle;
			public int[][] sprites;
			public Pivot pivot = new Pivot ();
			public Offset offset = new Offset ();
			public class Pivot {
				public int angle;
			}
			public class Offset {
				public int x, y;
			}
		}
		public class Handheld {
			public Pivot pivot = new Pivot ();
			public class Pivot {
				public Position position = new Position ();
				public class Position {
					public int x, y;
				}
			}
		}
		public class Plus {
			public Pivot pivot = new Pivot ();
			public class Pivot {
				public Position position = new Position ();
				public class Position {
					public int x, y;
				}
			}
		}
	}
	/// <summary>
	/// The call order matters: Path_ sizes paths from the count that Id_ sets, Column_ passes the
	/// depth count that Depth_ sets, and the grid needs the id count.
	/// </summary>
	public void Init () {
		Id_ ();
		Path_ ();
		Depth_ ();
		Column_ ();
		// The first dimension is the variant id and the second is sized by _Image.state.number.
		// Progress_Set indexes the second dimension with the table row, and each cell gets a new
		// instance here before any row is written.
		_Image.hand_Sprites = new _Image.Hand_Sprites[
			_Image.hand_Sprite.id.number, _Image.state.number];
		for (int a = 0; a < _Image.hand_Sprites.GetLength (0); a++) {
			for (int b = 0; b < _Image.hand_Sprites.GetLength (1); b++) {
				_Image.hand_Sprites[a, b] = new _Image.Hand_Sprites ();
			}
		}
		image.Progress_Start ();
	}
	private void Id_ () {
		// a starts at -1 and is passed by reference to each call, so the order of these lines
		// decides every id. number comes last and later sizes both paths and the grid.
		int a = -1;
		MyBehaviour.Order (ref a, ref _Image.hand_Sprite.id.standard);
		MyBehaviour.Order (ref a, ref _Image.hand_Sprite.id.cover);
		MyBehaviour.Order (ref a, ref _Image.hand_Sprite.id.kimono);
		MyBehaviour.Order (ref a, ref _Image.hand_Sprite.id.number);
		MyBehaviour.Set (ref image.db_Number, _Image.hand_Sprite.id.number);
	}
	private void Path_ () {
		paths = new string[_Image.hand_Sprite.id.number];
		MyBehaviour.Set (ref paths[_Image.hand_Sprite.id.standard], _path.standard);
		MyBehaviour.Set (ref paths[_Image.hand_Sprite.id.cover], _path.cover);
		MyBehaviour.Set (ref paths[_Image.hand_Sprite.id.kimono], _path.kimono);
	}
	private void Depth_ () {
		int a = -1;
		MyBehaviour.Order (ref a, ref _Image.hand.depth.back);
		MyBehaviour.Order (ref a, ref _Image.hand.depth.middle);
		MyBehaviour.Order (ref a, ref _Image.hand.depth.front);
		MyBehaviour.Order (ref a, ref _Image.hand.depth.number);
	}
	private void Column_ () {
		int a = -1;
		// Column_Head receives the same counter first, so the hand columns continue from wherever
		// it leaves a. The order of calls here, not the order of the nested classes, decides which
		// column each field reads, and the left hand repeats the right-hand order.
		image.Column_Head (ref a, ref _column.head_);
		// right
		MyBehaviour.Order (ref a, ref _column.right.hand.pivot.angle);
		MyBehaviour.Order (ref a, ref _column.right.hand.offset.x);
		MyBehaviour.Order (ref a, ref _column.right.hand.offset.y);
		MyBehaviour.Order (ref a, ref _column.right.hand.angle);
		// sprites is jagged and is built with _Image.hand.depth.number, which is why Depth_ must
		// run before this method.
		image.Column_Spritess (ref a, ref _column.right.hand.sprites, _Image.hand.depth.number);
		MyBehaviour.Order (ref a, ref _column.right.handheld.pivot.position.x);
		MyBehaviour.Order (ref a, ref _column.right.handheld.pivot.position.y);
		MyBehaviour.Order (ref a, ref _column.right.plus.pivot.position.x);
		MyBehaviour.Order (ref a, ref _column.right.plus.pivot.position.y);
		// left
		MyBehaviour.Order (ref a, ref _column.left.hand.pivot.angle);
		MyBehaviour.Order (ref a, ref _column.left.hand.offset.x);
		MyBehaviour.Order (ref a, ref _column.left.hand.offset.y);
		MyBehaviour.Order (ref a, ref _column.left.hand.angle);
		image.Column_Spritess (ref a, ref _column.left.hand.sprites, _Image.hand.depth.number);
		MyBehaviour.Order (ref a, ref _column.left.handheld.pivot.position.x);
		MyBehaviour.Order (ref a, ref _column.left.handheld.pivot.position.y);
		MyBehaviour.Order (ref a, ref _column.left.plus.pivot.position.x);
		MyBehaviour.Order (ref a, ref _column.left.plus.pivot.position.y);
	}
	public void Progress () {
		if (image.progress_Step == image._progress_Step.read) {
			image.Progress_Database_Read (paths[image.id], db._headline.image.hand_Sprite);
		}
		else if (image.progress_Step == image._progress_Step.set) {
			int a = db.progress;
			// a is taken once from db.progress, and the loop covers per_Frame rows from there; for
			// example, progress 30 and per_Frame 10 give rows 30 to 39. The loop ends early when
			// Progress_Check_Length returns true, and it does not change db.progress itself.
			for (int b = a + db._progress.per_Frame, c = a; c < b; c++) {
				Progress_Set (c);
				if (image.Progress_Check_Length ()) return;
			}
		}
	}
	/// <summary>
	/// Angles parse with the invariant culture and allow thousands separators, so "1,080.5" gives
	/// 1080.5 whatever the device locale. An empty or unparsable cell leaves 0, because
	/// float.TryParse sets its out value to 0 when it fails.
	/// </summary>
	private void Progress_Set (int Line) {
		// right
		float.TryParse (db.db[Line][_column.right.hand.pivot.angle],
			NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Image.hand_Sprites[image.id, Line].right.hand.pivot.angle);
		db.Vector2_Set (
			ref _Image.hand_Sprites[image.id, Line].right.hand.offset, Line,
			_column.right.hand.offset.x, _column.right.hand.offset.y);
		float.TryParse (db.db[Line][_column.right.hand.angle],
			NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Image.hand_Sprites[image.id, Line].right.hand.angle);
		image.Sprite_Sets (
			ref _Image.hand_Sprites[image.id, Line].right.hand.sprites, Line,
			_column.right.hand.sprites);
		db.Vector2_Set (
			ref _Image.hand_Sprites[image.id, Line].right.handheld.pivot.position, Line,
			_column.right.handheld.pivot.position.x,
			_column.right.handheld.pivot.position.y);
		db.Vector2_Set (
			ref _Image.hand_Sprites[image.id, Line].right.plus.pivot.position, Line,
			_column.right.plus.pivot.position.x, _column.right.plus.pivot.position.y);
		// left
		float.TryParse (db.db[Line][_column.left.hand.pivot.angle],
			NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Image.hand_Sprites[image.id, Line].left.hand.pivot.angle);
		db.Vector2_Set (
			ref _Image.hand_Sprites[image.id, Line].left.hand.offset, Line,
			_column.left.hand.offset.x, _column.left.hand.offset.y);
		float.TryParse (db.db[Line][_column.left.hand.angle],
			NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Image.hand_Sprites[image.id, Line].left.hand.angle);
		image.Sprite_Sets (
			ref _Image.hand_Sprites[image.id, Line].left.hand.sprites, Line,
			_column.left.hand.sprites);
		db.Vector2_Set (
			ref _Image.hand_Sprites[image.id, Line].left.handheld.pivot.position, Line,
			_column.left.handheld.pivot.position.x,
			_column.left.handheld.pivot.position.y);
		db.Vector2_Set (
			ref _Image.hand_Sprites[image.id, Line].left.plus.pivot.position, Line,
			_column.left.plus.pivot.position.x, _column.left.plus.pivot.position.y);
	}
}
