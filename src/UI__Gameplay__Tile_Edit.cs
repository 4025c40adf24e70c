using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The storage panel's tile edit mode: drag out a rectangle of tiles, then move, copy or cut it.
/// Move and copy are dragged to their place and applied with OK. Every change goes through
/// Tile__Change and is written to Tile__Record, as painting does, so the return button (and the
/// gameplay undo) can take it back.
/// </summary>
public class UI__Gameplay__Tile_Edit : MyBehaviour {

	public Manager mag;
	public UI__Gameplay gp;
	public UI__Gameplay__Tile_Edit__Prefab cls;

	//버튼
	public _Button _button = new _Button();
	public class _Button {
		public _Id _id = new _Id();
		public class _Id {
			public int select;
			public int move;
			public int copy;
			public int cut;
		}
	}

	/// <summary>
	/// The chosen button: select drags out the rectangle, the others act on it.
	/// </summary>
	[System.NonSerialized] public int mode;

	//선택 영역 (타일 좌표)
	public _Select _select = new _Select();
	public class _Select {
		public bool exist;
		/// <summary>
		/// A touch that began on the board is dragging the rectangle; a touch on a button is not.
		/// </summary>
		public bool active;
		public Vector2 start;
		public Vector2 end;
	}

	//이동 (타일 단위)
	public _Drag _drag = new _Drag();
	public class _Drag {
		public bool active;
		public Vector2 start;
		public int x;
		public int y;
	}

	/// <summary>
	/// Record entries each OK wrote, last first out, so one return takes back one whole edit.
	/// </summary>
	List<int> returns = new List<int>();

	/// <summary>
	/// One tile of the selection, kept by its origin cell.
	/// </summary>
	class Piece {
		public Vector2 position;
		public int depth;
		public int id;
		public string _string;
	}

	public void Init() {
		int order = -1;
		Order(ref order, ref _button._id.select);
		Order(ref order, ref _button._id.move);
		Order(ref order, ref _button._id.copy);
		Order(ref order, ref _button._id.cut);

		cls.Init();

		False(cls.gameObject);
	}

	/// <summary>
	/// Edits are recorded only in single play, so the mode opens only there, and not while an
	/// instrument holds the screen.
	/// </summary>
	public bool Term__Start() {
		if(mag.multi.Term_Single_Mode()
		&& !gp.Term__Instrument()
		)
			return true;

		return false;
	}

	public void _Start() {
		if(Term__Start()) {
			gp.window.Disable();
			mag.ui.gameplay.free_Candy.Disable();
			mag.main.State__Set(_State.gameplay.tile_Edit);

			UI_Enable(false);
			True(cls.gameObject);

			returns.Clear();
			Select__Clear();
			Set(ref mode, _button._id.select);
			Refresh();

			mag.tile.Change__Refresh();
			mag.sound.Tap();
		}
	}

	public void Input__Quit() {
		mag.main.State__Set(_State.gameplay.active);

		UI_Enable(true);
		False(cls.gameObject);

		mag.tile.Change__Refresh();
		mag.ui.gameplay.free_Candy._Start();
		mag.sound.Tap();
	}

	void UI_Enable(bool Is_Enable) {
		gp.Enable__Coord(Is_Enable);

		Active(gp.storage.button_Root, Is_Enable);
		Active(gp.button_Zoom_Root, Is_Enable);
		Active(mag.ui.gameplay_Control, Is_Enable);

		gp.Menu__Enable(Is_Enable);
		gp.Enable__Toolbar(Is_Enable);
		Active(gp.button_Network_Obj, Is_Enable);
	}

	//===========================
	// Buttons
	//===========================
	public void Select__Input() {
		Set(ref mode, _button._id.select);
		Select__Clear();
		Refresh();
		mag.sound.Tap();
	}

	public void Move__Input() { Action__Input(_button._id.move); }
	public void Copy__Input() { Action__Input(_button._id.copy); }
	public void Cut__Input()  { Action__Input(_button._id.cut);  }

	/// <summary>
	/// An action needs a rectangle to act on; without one the button does nothing.
	/// </summary>
	void Action__Input(int Mode) {
		if(_select.exist) {
			Set(ref mode, Mode);
			Drag__Clear();
			Refresh();
		}
		mag.sound.Tap();
	}

	public void Input__Ok() {
		if(_select.exist) {
			if(mode == _button._id.move)		Edit(true,  true);
			else if(mode == _button._id.copy)	Edit(false, true);
			else if(mode == _button._id.cut)	Edit(true,  false);

			// A moved or copied block stays selected where it now stands; a cut one is gone.
			if(mode == _button._id.cut) {
				Select__Clear();
				Set(ref mode, _button._id.select);
			}
			else {
				Select__Offset();
			}
			Drag__Clear();
			Refresh();
		}
		mag.sound.Tap();
	}

	/// <summary>
	/// Takes back the last OK, entry by entry through the record.
	/// </summary>
	public void Return__Input() {
		if(returns.Count > 0) {
			int last = returns.Count - 1;
			for(int i = 0; i < returns[last]; i++) {
				mag.tile.record.Backward();
			}
			returns.RemoveAt(last);

			Refresh();
		}
		mag.sound.Tap();
	}

	//===========================
	// Touch
	//===========================
	public void Input__Began(Vector2 Screen, Vector2 World) {
		Vector2 tile = Tile__Position(Screen);

		if(mode == _button._id.select) {
			True(ref _select.exist);
			True(ref _select.active);
			Set(ref _select.start, tile);
			Set(ref _select.end, tile);
		}
		else if(mode == _button._id.move || mode == _button._id.copy) {
			// The drag counts from where it began, on top of any offset already dragged.
			True(ref _drag.active);
			Set(ref _drag.start, new Vector2(tile.x - _drag.x, tile.y - _drag.y));
		}
		Refresh();
	}

	public void Input__Stationary(Vector2 Screen, Vector2 World) {
		Drag(Tile__Position(Screen));
	}

	public void Input__Ended(Vector2 Screen, Vector2 World) {
		Drag(Tile__Position(Screen));
		False(ref _select.active);
		False(ref _drag.active);
	}

	void Drag(Vector2 Tile) {
		if(mode == _button._id.select && _select.active) {
			Set(ref _select.end, Tile);
			Refresh();
		}
		else if(_drag.active) {
			Set(ref _drag.x, (int)(Tile.x - _drag.start.x));
			Set(ref _drag.y, (int)(Tile.y - _drag.start.y));
			Refresh();
		}
	}

	Vector2 Tile__Position(Vector2 Screen) {
		return mag.converter.Position__Input__To__Tile_World(Screen);
	}

	//===========================
	// Edit
	//===========================
	/// <summary>
	/// Is_Remove takes the selected tiles away, Is_Add puts them down at the dragged offset. All
	/// are taken away before any is put down, so a block can move onto itself.
	/// </summary>
	void Edit(bool Is_Remove, bool Is_Add) {
		List<Piece> pieces = Pieces();
		int records = 0;

		if(Is_Remove) {
			for(int i = 0; i < pieces.Count; i++) {
				mag.tile.record.Set(mag.tile.record._states.remove, pieces[i].position, pieces[i].id, pieces[i]._string);
				mag.tile.change.Remove(pieces[i].position, pieces[i].depth);
				records++;
			}
		}

		if(Is_Add) {
			for(int i = 0; i < pieces.Count; i++) {
				int x = (int)pieces[i].position.x + _drag.x;
				int y = (int)pieces[i].position.y + _drag.y;
				Loop(ref x, mag.tile.world_Size.width);
				Vector2 position = new Vector2(x, y);

				bool is_Add = false;
				if(mag.tile.Inside__World__Y(y)) {
					// Whatever stands on that layer is replaced, as painting over it does.
					if(mag.tile.tiles[x, y, pieces[i].depth].exist) {
						Tile__Manager._Origin origin = mag.tile.Origin(position, pieces[i].depth);
						mag.tile.record.Set(mag.tile.record._states.remove, origin.position, origin.id, mag.tile.tiles[origin.x, origin.y, pieces[i].depth]._string);
						mag.tile.change.Remove(position, pieces[i].depth);
						records++;
					}
					is_Add = mag.tile.change.Check_Add(pieces[i].id, pieces[i].depth, position);
				}

				if(is_Add) {
					Add(position, pieces[i]);
					records++;
				}
				// A moved tile that finds no room goes back where it was.
				else if(Is_Remove && mag.tile.change.Check_Add(pieces[i].id, pieces[i].depth, pieces[i].position)) {
					Add(pieces[i].position, pieces[i]);
					records++;
				}
			}
		}

		if(records > 0) {
			returns.Add(records);

			if(Is_Add)	mag.sound.Tile__Add();
			else		mag.sound.Tile__Remove();
		}
	}

	void Add(Vector2 Position, Piece Piece_) {
		mag.tile.change.Add(Position, Piece_.id, Piece_._string);
		mag.tile.record.Set(mag.tile.record._states.add, Position, Piece_.id, Piece_._string);
	}

	/// <summary>
	/// Every tile whose origin cell lies in the rectangle, on every layer.
	/// </summary>
	List<Piece> Pieces() {
		List<Piece> pieces = new List<Piece>();

		for(int i = 0; i < Select__Width(); i++) {
			for(int j = 0; j < Select__Height(); j++) {
				int x = Select__Left() + i;
				int y = Select__Bottom() + j;
				Loop(ref x, mag.tile.world_Size.width);
				if(!mag.tile.Inside__World__Y(y)) continue;

				for(int depth = 0; depth < _Tile.depth.number; depth++) {
					Tile__Manager.Tile tile = mag.tile.tiles[x, y, depth];
					if(tile.exist && tile.origin.x == x && tile.origin.y == y && tile.id != _Tile.id.empty) {
						Piece piece = new Piece();
						piece.position = new Vector2(x, y);
						piece.depth = depth;
						piece.id = tile.id;
						piece._string = tile._string;
						pieces.Add(piece);
					}
				}
			}
		}

		return pieces;
	}

	//===========================
	// Selection
	//===========================
	int Select__Left()		{ return (int)Mathf.Min(_select.start.x, _select.end.x); }
	int Select__Bottom()	{ return (int)Mathf.Min(_select.start.y, _select.end.y); }
	int Select__Width()		{ return (int)Mathf.Abs(_select.start.x - _select.end.x) + 1; }
	int Select__Height()	{ return (int)Mathf.Abs(_select.start.y - _select.end.y) + 1; }

	void Select__Clear() {
		False(ref _select.exist);
		False(ref _select.active);
		Drag__Clear();
	}

	void Select__Offset() {
		Set(ref _select.start, new Vector2(_select.start.x + _drag.x, _select.start.y + _drag.y));
		Set(ref _select.end, new Vector2(_select.end.x + _drag.x, _select.end.y + _drag.y));
	}

	void Drag__Clear() {
		False(ref _drag.active);
		Zero(ref _drag.x);
		Zero(ref _drag.y);
	}

	//===========================
	// Refresh
	//===========================
	void Refresh() {
		// The cursor sits on the chosen button; the actions are dim until there is a selection.
		for(int i = 0; i < cls.button_Sprites.Length; i++) {
			if(i == _button._id.select || _select.exist)	Sprite_Alpha(ref cls.button_Sprites[i], mag.ui.button.alpha.on);
			else											Sprite_Alpha(ref cls.button_Sprites[i], mag.ui.button.alpha.off);
		}
		if(mode < cls.button_Objs.Length) PosSetX(cls.cursor_Obj, MyExtension.PosX(cls.button_Objs[mode]));

		if(returns.Count > 0)	Sprite_Alpha(ref cls.button_Return_Sprite, mag.ui.button.alpha.on);
		else					Sprite_Alpha(ref cls.button_Return_Sprite, mag.ui.button.alpha.off);

		Active(cls.button_Ok_Obj, _select.exist && mode != _button._id.select);

		// The selection frame covers the rectangle, shifted by the drag, in world pixels.
		Active(cls.select_Obj, _select.exist);
		Active(cls.action_Obj, _select.exist && mode != _button._id.select);
		if(_select.exist) {
			PosSet(cls.select_Obj,
				(Select__Left() + _drag.x) * _Tile.pixel_Size - mag.player.phy.position.world.x,
				(Select__Bottom() + _drag.y) * _Tile.pixel_Size - mag.player.phy.position.world.y);
			ScaleSetXY(cls.select_Obj, Select__Width(), Select__Height());
		}
	}
}
