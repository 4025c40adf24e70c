/*
 * Reads the arm-sprite table into _Image.arm_Sprites, indexed by table id and row. Each row holds
 * one state's upper, lower and sleeve sprites for the right and left arm. Init numbers the ids,
 * sets the single resource path, fixes the column indices in header order and allocates every cell
 * before calling image.Progress_Start. Each frame, Progress either asks image to read the table
 * for image.id or turns a batch of rows into sprites through image.Sprite_Sets and
 * image.Sprite_Set, using the same column groups.
 */
using UnityEngine;
/// <summary>
/// Loads the arm-sprite table into _Image.arm_Sprites indexed by variant and row.
/// </summary>
public class Init__Db__Image__Arm_Sprite : MyBehaviour {
	public Init__Database db;
	public Init__Db__Image image;
	private string[] paths;
	public _Path _path = new _Path ();
	private _Column _column = new _Column ();
	public class _Path {
		public readonly string standard = "Image/Database__Image__Arm_Sprite";
	}
	private class _Column {
		public Init__Db__Image._Column_Head head_ = new Init__Db__Image._Column_Head ();
		public _Column_Arm right = new _Column_Arm ();
		public _Column_Arm left = new _Column_Arm ();
	}
	/// <summary>
	/// uppers and lowers hold one sprite column group per depth (back, front); sleeve is one group.
	/// </summary>
	private class _Column_Arm {
		public int[][] uppers;
		public int[][] lowers;
		public int[] sleeve;
	}
	public void Init () {
		Id_ ();
		Path_ ();
		Column_ ();
		// Cells are built here because Progress_Set passes their fields by ref; row Line of the
		// table fills state Line.
		_Image.arm_Sprites = new _Image.Arm_Sprites[
			_Image.arm_Sprite.id.number, _Image.state.number];
		for (int a = 0; a < _Image.arm_Sprites.GetLength (0); a++) {
			for (int b = 0; b < _Image.arm_Sprites.GetLength (1); b++) {
				_Image.arm_Sprites[a, b] = new _Image.Arm_Sprites ();
			}
		}
		image.Progress_Start ();
	}
	private void Id_ () {
		int a = -1;
		MyBehaviour.Order (ref a, ref _Image.arm_Sprite.id.standard);
		MyBehaviour.Order (ref a, ref _Image.arm_Sprite.id.number);
		MyBehaviour.Set (ref image.db_Number, _Image.arm_Sprite.id.number);
	}
	private void Path_ () {
		paths = new string[_Image.arm_Sprite.id.number];
		MyBehaviour.Set (ref paths[_Image.arm_Sprite.id.standard], _path.standard);
	}
	/// <summary>
	/// The order must match the table header: right uppers, lowers and sleeve, then the same for
	/// the left.
	/// </summary>
	private void Column_ () {
		int a = -1;
		image.Column_Head (ref a, ref _column.head_);
		// Column_Spritess fills the nested per-depth groups and Column_Sprites a single group;
		// both advance a, so swapping any two calls shifts every later column.
		image.Column_Spritess (ref a, ref _column.right.uppers);
		image.Column_Spritess (ref a, ref _column.right.lowers);
		image.Column_Sprites (ref a, ref _column.right.sleeve);
		image.Column_Spritess (ref a, ref _column.left.uppers);
		image.Column_Spritess (ref a, ref _column.left.lowers);
		image.Column_Sprites (ref a, ref _column.left.sleeve);
	}
	public void Progress () {
		if (image.progress_Step == image._progress_Step.read) {
			image.Progress_Database_Read (paths[image.id], db._headline.image.arm_Sprite);
		}
		else if (image.progress_Step == image._progress_Step.set) {
			int a = db.progress;
			// The batching matches the other image tables: up to per_Frame rows from db.progress,
			// cut short when image.Progress_Check_Length returns true.
			for (int b = a + db._progress.per_Frame, c = a; c < b; c++) {
				Progress_Set (c);
				if (image.Progress_Check_Length ()) return;
			}
		}
	}
	private void Progress_Set (int Line) {
		image.Sprite_Sets (
			ref _Image.arm_Sprites[image.id, Line].right.uppers, Line, _column.right.uppers);
		image.Sprite_Sets (
			ref _Image.arm_Sprites[image.id, Line].right.lowers, Line, _column.right.lowers);
		image.Sprite_Set (
			ref _Image.arm_Sprites[image.id, Line].right.sleeve, Line, _column.right.sleeve);
		image.Sprite_Sets (
			ref _Image.arm_Sprites[image.id, Line].left.uppers, Line, _column.left.uppers);
		image.Sprite_Sets (
			ref _Image.arm_Sprites[image.id, Line].left.lowers, Line, _column.left.lowers);
		image.Sprite_Set (
			ref _Image.arm_Sprites[image.id, Line].left.sleeve, Line, _column.left.sleeve);
	}
}
