/// <summary>
/// Chooses the sprite name, tint and collider for home window tiles and coloured glass tiles, based
/// on the tile id. _Set is the entry point. It tests the id against each group's Term__ predicate
/// in turn and hands the tile to the matching handler. Each glass handler first runs a neighbour
/// check that writes connection flags into the shared ts.tp.term or ts.tp.term_2 arrays. A Set step
/// then reads those flags to extend the sprite name, refresh the sprite and apply the colour. The
/// public ..._Slot methods run only the container setup and the Set step, with no neighbour scan
/// and no collider change.
/// </summary>
public class Tile_Sprite__Home__Window : MyBehaviour {

	/// <summary>
	/// Supplies world queries such as Inside__World__Y and collider writes through mag.tile.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// Shared sprite builder: its tp object carries the flag arrays, axis indices and loop
	/// neighbour columns that the check methods fill and the Set methods read.
	/// </summary>
	public Tile_Sprite__Manager ts;
		/// <summary>
		/// Holds the window sprite name constants that Window__Size_1_2 and Window__Toggle use.
		/// </summary>
		public _Window _window = new _Window ();
		/// <summary>
		/// Holds the glass sprite name prefix; the border, plane and slope parts are appended to
		/// it.
		/// </summary>
		public _Glass _glass = new _Glass ();

	/// <summary>
	/// Dispatches one tile at (X, Y, Depth) to a handler. Only the first test that passes runs its
	/// handler, so the order of these tests matters if a predicate's id set ever overlaps
	/// another's.
	/// </summary>
	public void _Set(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id){
		// An id that belongs to none of the seven groups falls through to ts._Sprite_Refresh(0, 0)
		// at the end.
		if(Term__Window__Size_1_2(Id))
			Window__Size_1_2(Tiles, Depth, X, Y, I, J, Id);
		else if(Term__Window__Toggle(Id))
			Window__Toggle(Tiles, Depth, X, Y, I, J, Id);
		else if(Term__Glass__Border__Plane(Id))
			Glass__Border__Plane(Tiles, Depth, X, Y, I, J, Id);
		else if(Term__Glass__Border__Slope__Top_Left(Id))
			Glass__Border__Slope__Top_Left(Tiles, Depth, X, Y, I, J, Id);
		else if(Term__Glass__Border__Slope__Top_Right(Id))
			Glass__Border__Slope__Top_Right(Tiles, Depth, X, Y, I, J, Id);
		else if(Term__Glass__Border__Slope__Bottom_Left(Id))
			Glass__Border__Slope__Bottom_Left(Tiles, Depth, X, Y, I, J, Id);
		else if(Term__Glass__Border__Slope__Bottom_Right(Id))
			Glass__Border__Slope__Bottom_Right(Tiles, Depth, X, Y, I, J, Id);
		else
			ts._Sprite_Refresh(0, 0);
	}



	/// <summary>
	/// True for any window id, sized or toggle. The trailing false lets every id line end in ||, so
	/// lines can be added or removed freely.
	/// </summary>
	public bool Term__Window(int Id){
		if(
			Term__Window__Size_1_2(Id) || 
			Term__Window__Toggle(Id) || 
		false) return true;
		return false;
	}
		/// <summary>
		/// Matches only the single id for the window with the Size_1_2 sprite.
		/// </summary>
		public bool Term__Window__Size_1_2(int Id){
			if(Id == _Tile.id.home.window._window.size_1_2) return true;
			return false;
		}
		/// <summary>
		/// Builds the Size_1_2 window sprite from two connection flags: a matching tile to the
		/// right and a matching tile two rows below.
		/// </summary>
		private void Window__Size_1_2(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id){
			// Sets up ts with a container of argument 4 and omni slots before any flag is written.
			ts.Same_Container(4); ts.Same_Slot_Omni();
			// Fills ts.tp.term[ts.tp.x_Right] from the tile to the right.
			ts.Check_Same_Right(Tiles, Depth, X, Y, I, J, Id);
				// The cell tested is two rows down (Y-2), not the one directly below.
				int _y = Y-2;
				// The row is bounds-checked before indexing Tiles, so a window at the bottom of
				// the world keeps y_Bottom false.
				if(mag.tile.Inside__World__Y(_y) && Tiles[X, _y, Depth].id == Id) True(ref ts.tp.term[ts.tp.y_Bottom]);

			// The base name is set first; the branches below append a suffix to it.
			ts._Set_Sprite_Name(_window.sprite_Name.size_1_2);
			// Exactly one branch runs. Neither flag gives str_Single, both give str_Joint, and one
			// flag gives str_Joint plus that side's name. For example, right true and bottom false
			// appends str_Joint + str_Right.
			if(!ts.tp.term[ts.tp.x_Right] && !ts.tp.term[ts.tp.y_Bottom]) ts._String_Add(str_Single);
			else if(ts.tp.term[ts.tp.x_Right] && ts.tp.term[ts.tp.y_Bottom]) ts._String_Add(str_Joint);
			else if(ts.tp.term[ts.tp.x_Right] && !ts.tp.term[ts.tp.y_Bottom]) ts._String_Add(str_Joint + str_Right);
			else if(!ts.tp.term[ts.tp.x_Right] && ts.tp.term[ts.tp.y_Bottom]) ts._String_Add(str_Joint + str_Bottom);
			// Refreshes sprite index 0 after the name has been built.
			ts._Sprite_Refresh(0);
		}
		/// <summary>
		/// True for the five window ids whose sprite depends on a per-tile toggle state.
		/// </summary>
		public bool Term__Window__Toggle(int Id){
			if(
				Id == _Tile.id.home.window._window.vertical_Handle || 
				Id == _Tile.id.home.window._window.vertical_Side || 
				Id == _Tile.id.home.window._window.horizontal || 
				Id == _Tile.id.home.window._window.horizontal_Ninebox || 
				Id == _Tile.id.home.window._window.pack_Size_1_2 || 
			false) return true;
			return false;
		}
		/// <summary>
		/// Picks the toggle window's sprite name by id. Only ids accepted by Term__Window__Toggle
		/// reach here, so one branch always sets the name.
		/// </summary>
		private void Window__Toggle(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id){
			if(Id == _Tile.id.home.window._window.vertical_Handle) ts._Set_Sprite_Name(_window.sprite_Name.vertical_Handle);
			else if(Id == _Tile.id.home.window._window.vertical_Side) ts._Set_Sprite_Name(_window.sprite_Name.vertical_Side);
			else if(Id == _Tile.id.home.window._window.horizontal) ts._Set_Sprite_Name(_window.sprite_Name.horizontal);
			else if(Id == _Tile.id.home.window._window.horizontal_Ninebox) ts._Set_Sprite_Name(_window.sprite_Name.horizontal_Ninebox);
			else if(Id == _Tile.id.home.window._window.pack_Size_1_2) ts._Set_Sprite_Name(_window.sprite_Name.pack_Size_1_2);
			// The sprite index is the toggle state plus one, so state 0 shows index 1 and state 1
			// shows index 2.
			ts._Sprite_Refresh(Tiles[X, Y, Depth].toggle.state + 1);
		}



	/// <summary>
	/// Tints the current sprite with the palette entry for the glass colour that the id belongs to.
	/// The first matching colour wins, and an id outside every range leaves the colour unchanged.
	/// </summary>
	private void Glass__Color(int Id){
		// Each colour test is a MyExtension.Inside_Equal check bounded by that colour's plane id
		// and its bottom-right slope id. This relies on each colour's plane and slope ids lying
		// within that span and not inside another colour's span.
		if(Term__Glass__Color__White(Id)) ts._Sprite_Color(_Palette.white);
		else if(Term__Glass__Color__Red(Id)) ts._Sprite_Color(_Palette._red._2);
		else if(Term__Glass__Color__Orange_B(Id)) ts._Sprite_Color(_Palette._orange.b._3);
		else if(Term__Glass__Color__Yellow(Id)) ts._Sprite_Color(_Palette._yellow._3);
		else if(Term__Glass__Color__Green_A(Id)) ts._Sprite_Color(_Palette._green.a._3);
		else if(Term__Glass__Color__Blue_A(Id)) ts._Sprite_Color(_Palette._blue.a._3);
		else if(Term__Glass__Color__Purple_B(Id)) ts._Sprite_Color(_Palette._purple.b._2);
		else if(Term__Glass__Color__Pink_B(Id)) ts._Sprite_Color(_Palette._pink.b._2);
		else if(Term__Glass__Color__Grey(Id)) ts._Sprite_Color(_Palette._grey._70);
	}
		/// <summary>
		/// The eight predicates that follow have the same shape, each with its own colour's plane
		/// and bottom-right slope ids as the bounds.
		/// </summary>
		public bool Term__Glass__Color__White(int Id){ if(MyExtension.Inside_Equal(Id, _Tile.id.home.window.glass.white.plane, _Tile.id.home.window.glass.white.slope.bottom.right)) return true; return false;}
		public bool Term__Glass__Color__Red(int Id){ if(MyExtension.Inside_Equal(Id, _Tile.id.home.window.glass.red.plane, _Tile.id.home.window.glass.red.slope.bottom.right)) return true; return false;}
		public bool Term__Glass__Color__Orange_B(int Id){ if(MyExtension.Inside_Equal(Id, _Tile.id.home.window.glass.orange_B.plane, _Tile.id.home.window.glass.orange_B.slope.bottom.right)) return true; return false;}
		public bool Term__Glass__Color__Yellow(int Id){ if(MyExtension.Inside_Equal(Id, _Tile.id.home.window.glass.yellow.plane, _Tile.id.home.window.glass.yellow.slope.bottom.right)) return true; return false;}
		public bool Term__Glass__Color__Green_A(int Id){ if(MyExtension.Inside_Equal(Id, _Tile.id.home.window.glass.green_A.plane, _Tile.id.home.window.glass.green_A.slope.bottom.right)) return true; return false;}
		public bool Term__Glass__Color__Blue_A(int Id){ if(MyExtension.Inside_Equal(Id, _Tile.id.home.window.glass.blue_A.plane, _Tile.id.home.window.glass.blue_A.slope.bottom.right)) return true; return false;}
		public bool Term__Glass__Color__Purple_B(int Id){ if(MyExtension.Inside_Equal(Id, _Tile.id.home.window.glass.purple_B.plane, _Tile.id.home.window.glass.purple_B.slope.bottom.right)) return true; return false;}
		public bool Term__Glass__Color__Pink_B(int Id){ if(MyExtension.Inside_Equal(Id, _Tile.id.home.window.glass.pink_B.plane, _Tile.id.home.window.glass.pink_B.slope.bottom.right)) return true; return false;}
		public bool Term__Glass__Color__Grey(int Id){ if(MyExtension.Inside_Equal(Id, _Tile.id.home.window.glass.grey.plane, _Tile.id.home.window.glass.grey.slope.bottom.right)) return true; return false;}

	/// <summary>
	/// True only for the nine flat (plane) glass ids, one per colour; slope ids are matched by the
	/// four slope predicates below.
	/// </summary>
	public bool Term__Glass__Border__Plane(int Id){
		if(
			Id == _Tile.id.home.window.glass.white.plane || 
			Id == _Tile.id.home.window.glass.red.plane || 
			Id == _Tile.id.home.window.glass.orange_B.plane || 
			Id == _Tile.id.home.window.glass.yellow.plane || 
			Id == _Tile.id.home.window.glass.green_A.plane || 
			Id == _Tile.id.home.window.glass.blue_A.plane || 
			Id == _Tile.id.home.window.glass.purple_B.plane || 
			Id == _Tile.id.home.window.glass.pink_B.plane || 
			Id == _Tile.id.home.window.glass.grey.plane || 
		
		false) return true;
		return false;
	}
	/// <summary>
	/// Handles a flat glass tile: sets up a ninebox layout, scans all eight neighbours, sets the
	/// collider and then builds the sprite.
	/// </summary>
	private void Glass__Border__Plane(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id){
		// Ninebox container and slot setup comes before the check, which writes into the 2D
		// ts.tp.term_2 grid rather than the 1D term array.
		ts.Same_Container_Ninebox(); ts.Same_Slot_Ninebox();
		// Each branch passes the same colour's four slope ids, so only glass of the tile's own
		// colour counts as connected.
		if(Id == _Tile.id.home.window.glass.white.plane){
			Glass__Border__Plane__Check(Tiles, X, Y, Id, 
				_Tile.id.home.window.glass.white.slope.top.left, 
				_Tile.id.home.window.glass.white.slope.top.right, 
				_Tile.id.home.window.glass.white.slope.bottom.left, 
				_Tile.id.home.window.glass.white.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.red.plane){
			Glass__Border__Plane__Check(Tiles, X, Y, Id, 
				_Tile.id.home.window.glass.red.slope.top.left, 
				_Tile.id.home.window.glass.red.slope.top.right, 
				_Tile.id.home.window.glass.red.slope.bottom.left, 
				_Tile.id.home.window.glass.red.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.orange_B.plane){
			Glass__Border__Plane__Check(Tiles, X, Y, Id, 
				_Tile.id.home.window.glass.orange_B.slope.top.left, 
				_Tile.id.home.window.glass.orange_B.slope.top.right, 
				_Tile.id.home.window.glass.orange_B.slope.bottom.left, 
				_Tile.id.home.window.glass.orange_B.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.yellow.plane){
			Glass__Border__Plane__Check(Tiles, X, Y, Id, 
				_Tile.id.home.window.glass.yellow.slope.top.left, 
				_Tile.id.home.window.glass.yellow.slope.top.right, 
				_Tile.id.home.window.glass.yellow.slope.bottom.left, 
				_Tile.id.home.window.glass.yellow.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.green_A.plane){
			Glass__Border__Plane__Check(Tiles, X, Y, Id, 
				_Tile.id.home.window.glass.green_A.slope.top.left, 
				_Tile.id.home.window.glass.green_A.slope.top.right, 
				_Tile.id.home.window.glass.green_A.slope.bottom.left, 
				_Tile.id.home.window.glass.green_A.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.blue_A.plane){
			Glass__Border__Plane__Check(Tiles, X, Y, Id, 
				_Tile.id.home.window.glass.blue_A.slope.top.left, 
				_Tile.id.home.window.glass.blue_A.slope.top.right, 
				_Tile.id.home.window.glass.blue_A.slope.bottom.left, 
				_Tile.id.home.window.glass.blue_A.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.purple_B.plane){
			Glass__Border__Plane__Check(Tiles, X, Y, Id, 
				_Tile.id.home.window.glass.purple_B.slope.top.left, 
				_Tile.id.home.window.glass.purple_B.slope.top.right, 
				_Tile.id.home.window.glass.purple_B.slope.bottom.left, 
				_Tile.id.home.window.glass.purple_B.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.pink_B.plane){
			Glass__Border__Plane__Check(Tiles, X, Y, Id, 
				_Tile.id.home.window.glass.pink_B.slope.top.left, 
				_Tile.id.home.window.glass.pink_B.slope.top.right, 
				_Tile.id.home.window.glass.pink_B.slope.bottom.left, 
				_Tile.id.home.window.glass.pink_B.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.grey.plane){
			Glass__Border__Plane__Check(Tiles, X, Y, Id, 
				_Tile.id.home.window.glass.grey.slope.top.left, 
				_Tile.id.home.window.glass.grey.slope.top.right, 
				_Tile.id.home.window.glass.grey.slope.bottom.left, 
				_Tile.id.home.window.glass.grey.slope.bottom.right);
		}

		// With no connected glass directly above, the tile gets a platform collider; with
		// connected glass above, its collider is empty. In a stacked column only the top tile is
		// solid.
		if(!ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Top]) mag.tile.Collider__Set(X, Y, Depth, mag.tile._collider.platform);
		else mag.tile.Collider__Set(X, Y, Depth, mag.tile._collider.empty);

		// Called after the collider so that the sprite reflects the flags the check just set.
		Glass__Border__Plane__Set(Id);
	}
		/// <summary>
		/// Sets ts.tp.term_2 flags for the eight neighbours of (X, Y). A neighbour counts if it
		/// holds the same plane id, or a slope of this colour whose shape faces this tile.
		/// </summary>
		private void Glass__Border__Plane__Check(Tile__Manager.Tile[,,] Tiles, int X, int Y, 
			int Id, int Id_Slope_Top_Left, int Id_Slope_Top_Right, int Id_Slope_Bottom_Left, int Id_Slope_Bottom_Right){
			// The plane id's depth is the layer where neighbouring plane tiles are read.
			int depth = _Tile.tiles[Id].depth;
			// Slopes are all read at the top-left slope's depth, so the four slope ids of a colour
			// must share one depth.
			int depth_Slope_Top_Left = _Tile.tiles[Id_Slope_Top_Left].depth;
			int _Id = 0, _IdSlope = 0;

			// Fills ts.tp.loop.x_Left._1 and x_Right._1, the neighbour columns used below. X is
			// not bounds-checked here.
			ts.Check_Same_Horizontal_Loop(X);

			// Top row (Y+1), tested only when inside the world. If it is outside, all three top
			// flags stay unset.
			int _y = Y+1; if(mag.tile.Inside__World__Y(_y)){
				// Each neighbour is read twice, at the plane depth into _Id and at the slope depth
				// into _IdSlope, reusing the same two locals.
				Set(ref _Id, Tiles[ts.tp.loop.x_Left._1, _y, depth].id); Set(ref _IdSlope, Tiles[ts.tp.loop.x_Left._1, _y, depth_Slope_Top_Left].id); 
				// The top-left neighbour counts unless its slope is the bottom-right one.
				if(_Id == Id || _IdSlope == Id_Slope_Top_Left || _IdSlope == Id_Slope_Top_Right || _IdSlope == Id_Slope_Bottom_Left) True(ref ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top]);
				Set(ref _Id, Tiles[X, _y, depth].id); Set(ref _IdSlope, Tiles[X, _y, depth_Slope_Top_Left].id); 
				// The tile directly above counts only as plane, top-left slope or top-right slope.
				if(_Id == Id || _IdSlope == Id_Slope_Top_Left || _IdSlope == Id_Slope_Top_Right) True(ref ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Top]);
				Set(ref _Id, Tiles[ts.tp.loop.x_Right._1, _y, depth].id); Set(ref _IdSlope, Tiles[ts.tp.loop.x_Right._1, _y, depth_Slope_Top_Left].id); 
				// The top-right neighbour counts unless its slope is the bottom-left one.
				if(_Id == Id || _IdSlope == Id_Slope_Top_Left || _IdSlope == Id_Slope_Top_Right || _IdSlope == Id_Slope_Bottom_Right) True(ref ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top]);
			} _y = Y-1; if(mag.tile.Inside__World__Y(_y)){
				// Bottom row (Y-1), with the same bounds guard as the top row.
				Set(ref _Id, Tiles[ts.tp.loop.x_Left._1, _y, depth].id); Set(ref _IdSlope, Tiles[ts.tp.loop.x_Left._1, _y, depth_Slope_Top_Left].id); 
				// The bottom-left neighbour counts unless its slope is the top-right one.
				if(_Id == Id || _IdSlope == Id_Slope_Top_Left || _IdSlope == Id_Slope_Bottom_Left || _IdSlope == Id_Slope_Bottom_Right) True(ref ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom]);
				Set(ref _Id, Tiles[X, _y, depth].id); Set(ref _IdSlope, Tiles[X, _y, depth_Slope_Top_Left].id); 
				// The tile directly below counts only as plane or a bottom slope.
				if(_Id == Id || _IdSlope == Id_Slope_Bottom_Left || _IdSlope == Id_Slope_Bottom_Right) True(ref ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Bottom]);
				Set(ref _Id, Tiles[ts.tp.loop.x_Right._1, _y, depth].id); Set(ref _IdSlope, Tiles[ts.tp.loop.x_Right._1, _y, depth_Slope_Top_Left].id); 
				// The bottom-right neighbour counts unless its slope is the top-left one.
				if(_Id == Id || _IdSlope == Id_Slope_Top_Right || _IdSlope == Id_Slope_Bottom_Left || _IdSlope == Id_Slope_Bottom_Right) True(ref ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]);
			}
			// The middle row is row Y itself, which needs no bounds check.
			Set(ref _Id, Tiles[ts.tp.loop.x_Left._1, Y, depth].id); Set(ref _IdSlope, Tiles[ts.tp.loop.x_Left._1, Y, depth_Slope_Top_Left].id); 
			// The left neighbour counts as plane or a left-side slope (top-left or bottom-left).
			if(_Id == Id || _IdSlope == Id_Slope_Top_Left || _IdSlope == Id_Slope_Bottom_Left) True(ref ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle]);
			Set(ref _Id, Tiles[ts.tp.loop.x_Right._1, Y, depth].id); Set(ref _IdSlope, Tiles[ts.tp.loop.x_Right._1, Y, depth_Slope_Top_Left].id); 
			// The right neighbour counts as plane or a right-side slope (top-right or
			// bottom-right).
			if(_Id == Id || _IdSlope == Id_Slope_Top_Right || _IdSlope == Id_Slope_Bottom_Right) True(ref ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle]);
		}
		/// <summary>
		/// Renders a flat glass sprite with no neighbour scan and no collider change.
		/// </summary>
		public void Glass__Border__Plane__Slot(int Id){ ts.Same_Container_Ninebox(); ts.Same_Slot_Ninebox(); Glass__Border__Plane__Set(Id); }
		/// <summary>
		/// Builds the flat glass sprite from the ninebox flags, refreshes it and tints it.
		/// </summary>
		private void Glass__Border__Plane__Set(int Id){
			// The base name is "Tile_Glass" with the border and plane parts appended.
			ts._Set_Sprite_Name(_glass.sprite_Name + str_Border + str_Plane);
			// ts.name.Ninebox rewrites the name in sprite_Names[0] for objs[0], using the ninebox
			// state.
			ts.name.Ninebox(ref ts.tp.objs[0], ref ts.tp.sprite_Names[0]);
			ts._Sprite_Refresh(0);
			// The tint is applied after the refresh, using the id's colour range.
			Glass__Color(Id);
		}
		/// <summary>
		/// Collider rule for the bottom slopes: a platform when nothing connected is above,
		/// otherwise empty. Only the bottom-left and bottom-right handlers call it; the top slope
		/// handlers leave the collider untouched.
		/// </summary>
		private void Glass__Border__Slope__Collider(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id){
			// Reads ts.tp.term[y_Top], so the slope's check must have run first.
			if(!ts.tp.term[ts.tp.y_Top]) mag.tile.Collider__Set(X, Y, Depth, mag.tile._collider.platform);
			else mag.tile.Collider__Set(X, Y, Depth, mag.tile._collider.empty);
		}
		/// <summary>
		/// Shared sprite builder for all four slope shapes. Sprite_Name_Add names the shape, Same_1
		/// and Same_2 are the two term indices checked, and Add_1 and Add_2 are the suffixes for
		/// those sides.
		/// </summary>
		private void Glass__Border__Slope__Set(int Id, string Sprite_Name_Add
			, int Same_1, int Same_2, string Add_1, string Add_2
		){
			// The name is "Tile_Glass" + border + slope + shape, to which the suffix below is
			// added.
			ts._Set_Sprite_Name(_glass.sprite_Name + str_Border + str_Slope + Sprite_Name_Add);
			// As in the window case: neither flag gives str_Single and both give str_Joint. For a
			// top-left slope with only its right neighbour connected, the suffix is str_Joint +
			// str_Right.
			if(!ts.tp.term[Same_1] && !ts.tp.term[Same_2]) ts._String_Add(str_Single);
			else if(ts.tp.term[Same_1] && ts.tp.term[Same_2]) ts._String_Add(str_Joint);
			else if(ts.tp.term[Same_1] && !ts.tp.term[Same_2]) ts._String_Add(str_Joint + Add_1);
			else if(!ts.tp.term[Same_1] && ts.tp.term[Same_2]) ts._String_Add(str_Joint + Add_2);
			// The refresh happens after the suffix so that the full name is used.
			ts._Sprite_Refresh(0);
			// The tint is applied last, as in the plane path.
			Glass__Color(Id);
		}
	/// <summary>
	/// True for the nine top-left slope ids, one per colour.
	/// </summary>
	public bool Term__Glass__Border__Slope__Top_Left(int Id){
		if(
			Id == _Tile.id.home.window.glass.white.slope.top.left || 
			Id == _Tile.id.home.window.glass.red.slope.top.left || 
			Id == _Tile.id.home.window.glass.orange_B.slope.top.left || 
			Id == _Tile.id.home.window.glass.yellow.slope.top.left || 
			Id == _Tile.id.home.window.glass.green_A.slope.top.left || 
			Id == _Tile.id.home.window.glass.blue_A.slope.top.left || 
			Id == _Tile.id.home.window.glass.purple_B.slope.top.left || 
			Id == _Tile.id.home.window.glass.pink_B.slope.top.left || 
			Id == _Tile.id.home.window.glass.grey.slope.top.left || 
		
		false) return true;
		return false;
	}
	/// <summary>
	/// Handles a top-left slope: the check fills the right and below flags, then Set builds the
	/// sprite. No collider is set on this path.
	/// </summary>
	private void Glass__Border__Slope__Top_Left(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id){
		// Same four-container, omni-slot setup as the other slopes; it must run before the check
		// writes ts.tp.term.
		ts.Same_Container(4); ts.Same_Slot_Omni();
		// Each branch passes that colour's plane and its other three slope ids.
		if(Id == _Tile.id.home.window.glass.white.slope.top.left){
			Glass__Border__Slope__Top_Left__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.white.plane, _Tile.id.home.window.glass.white.slope.top.right, _Tile.id.home.window.glass.white.slope.bottom.left, _Tile.id.home.window.glass.white.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.red.slope.top.left){
			Glass__Border__Slope__Top_Left__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.red.plane, _Tile.id.home.window.glass.red.slope.top.right, _Tile.id.home.window.glass.red.slope.bottom.left, _Tile.id.home.window.glass.red.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.orange_B.slope.top.left){
			Glass__Border__Slope__Top_Left__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.orange_B.plane, _Tile.id.home.window.glass.orange_B.slope.top.right, _Tile.id.home.window.glass.orange_B.slope.bottom.left, _Tile.id.home.window.glass.orange_B.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.yellow.slope.top.left){
			Glass__Border__Slope__Top_Left__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.yellow.plane, _Tile.id.home.window.glass.yellow.slope.top.right, _Tile.id.home.window.glass.yellow.slope.bottom.left, _Tile.id.home.window.glass.yellow.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.green_A.slope.top.left){
			Glass__Border__Slope__Top_Left__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.green_A.plane, _Tile.id.home.window.glass.green_A.slope.top.right, _Tile.id.home.window.glass.green_A.slope.bottom.left, _Tile.id.home.window.glass.green_A.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.blue_A.slope.top.left){
			Glass__Border__Slope__Top_Left__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.blue_A.plane, _Tile.id.home.window.glass.blue_A.slope.top.right, _Tile.id.home.window.glass.blue_A.slope.bottom.left, _Tile.id.home.window.glass.blue_A.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.purple_B.slope.top.left){
			Glass__Border__Slope__Top_Left__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.purple_B.plane, _Tile.id.home.window.glass.purple_B.slope.top.right, _Tile.id.home.window.glass.purple_B.slope.bottom.left, _Tile.id.home.window.glass.purple_B.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.pink_B.slope.top.left){
			Glass__Border__Slope__Top_Left__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.pink_B.plane, _Tile.id.home.window.glass.pink_B.slope.top.right, _Tile.id.home.window.glass.pink_B.slope.bottom.left, _Tile.id.home.window.glass.pink_B.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.grey.slope.top.left){
			Glass__Border__Slope__Top_Left__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.grey.plane, _Tile.id.home.window.glass.grey.slope.top.right, _Tile.id.home.window.glass.grey.slope.bottom.left, _Tile.id.home.window.glass.grey.slope.bottom.right);
		}

		// Reads the flags the check just wrote.
		Glass__Border__Slope__Top_Left__Set(Id);
	}
		/// <summary>
		/// Sets term[x_Right] and term[y_Bottom] for a top-left slope, the two sides it can join.
		/// </summary>
		private void Glass__Border__Slope__Top_Left__Check(Tile__Manager.Tile[,,] Tiles, int X, int Y,
			int Id_Plane, int Id_Slope_Top_Right, int Id_Slope_Bottom_Left, int Id_Slope_Bottom_Right){

			// Plane neighbours are read at the plane id's depth.
			int depth = _Tile.tiles[Id_Plane].depth;
			// Slope neighbours are read at the top-right slope's depth, which is assumed shared by
			// every slope of the colour.
			int depth_Slope_Top_Right = _Tile.tiles[Id_Slope_Top_Right].depth;
			int _Id = 0, _IdSlope = 0;

			// Fills ts.tp.loop.x_Right._1 before it is used as a column index.
			ts.Check_Same_Right_Loop(X);
			Set(ref _Id, Tiles[ts.tp.loop.x_Right._1, Y, depth].id); Set(ref _IdSlope, Tiles[ts.tp.loop.x_Right._1, Y, depth_Slope_Top_Right].id); 
			// On the right, a plane or a right-side slope counts as connected.
			if(_Id == Id_Plane || _IdSlope == Id_Slope_Top_Right || _IdSlope == Id_Slope_Bottom_Right) True(ref ts.tp.term[ts.tp.x_Right]);
				
			// The row below is guarded, so at the world's bottom edge y_Bottom stays false.
			int _y = Y-1;
			if(mag.tile.Inside__World__Y(_y)){
				Set(ref _Id, Tiles[X, _y, depth].id); Set(ref _IdSlope, Tiles[X, _y, depth_Slope_Top_Right].id); 
				// Below, a plane or either bottom slope counts.
				if(_Id == Id_Plane || _IdSlope == Id_Slope_Bottom_Left || _IdSlope == Id_Slope_Bottom_Right) True(ref ts.tp.term[ts.tp.y_Bottom]);
			}
		}
		/// <summary>
		/// Renders a top-left slope with no neighbour scan.
		/// </summary>
		public void Glass__Border__Slope__Top_Left__Slot(int Id){ ts.Same_Container(4); ts.Same_Slot_Omni(); Glass__Border__Slope__Top_Left__Set(Id); }
		/// <summary>
		/// The top-left slope uses the right and below flags in that order, with suffixes str_Right
		/// and str_Bottom.
		/// </summary>
		private void Glass__Border__Slope__Top_Left__Set(int Id){ Glass__Border__Slope__Set(Id, str_Top + str_Left, ts.tp.x_Right, ts.tp.y_Bottom, str_Right, str_Bottom); }
	/// <summary>
	/// True for the nine top-right slope ids.
	/// </summary>
	public bool Term__Glass__Border__Slope__Top_Right(int Id){
		if(
			Id == _Tile.id.home.window.glass.white.slope.top.right || 
			Id == _Tile.id.home.window.glass.red.slope.top.right || 
			Id == _Tile.id.home.window.glass.orange_B.slope.top.right || 
			Id == _Tile.id.home.window.glass.yellow.slope.top.right || 
			Id == _Tile.id.home.window.glass.green_A.slope.top.right || 
			Id == _Tile.id.home.window.glass.blue_A.slope.top.right || 
			Id == _Tile.id.home.window.glass.purple_B.slope.top.right || 
			Id == _Tile.id.home.window.glass.pink_B.slope.top.right || 
			Id == _Tile.id.home.window.glass.grey.slope.top.right || 

		false) return true;
		return false;
	}
	/// <summary>
	/// Handles a top-right slope: the mirror of the top-left case, with the left side in place of
	/// the right. No collider is set.
	/// </summary>
	private void Glass__Border__Slope__Top_Right(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id){
		ts.Same_Container(4); ts.Same_Slot_Omni();
		if(Id == _Tile.id.home.window.glass.white.slope.top.right){
			Glass__Border__Slope__Top_Right__Check(Tiles, X, Y,
				_Tile.id.home.window.glass.white.plane, _Tile.id.home.window.glass.white.slope.top.left, _Tile.id.home.window.glass.white.slope.bottom.left, _Tile.id.home.window.glass.white.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.red.slope.top.right){
			Glass__Border__Slope__Top_Right__Check(Tiles, X, Y,
				_Tile.id.home.window.glass.red.plane, _Tile.id.home.window.glass.red.slope.top.left, _Tile.id.home.window.glass.red.slope.bottom.left, _Tile.id.home.window.glass.red.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.orange_B.slope.top.right){
			Glass__Border__Slope__Top_Right__Check(Tiles, X, Y,
				_Tile.id.home.window.glass.orange_B.plane, _Tile.id.home.window.glass.orange_B.slope.top.left, _Tile.id.home.window.glass.orange_B.slope.bottom.left, _Tile.id.home.window.glass.orange_B.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.yellow.slope.top.right){
			Glass__Border__Slope__Top_Right__Check(Tiles, X, Y,
				_Tile.id.home.window.glass.yellow.plane, _Tile.id.home.window.glass.yellow.slope.top.left, _Tile.id.home.window.glass.yellow.slope.bottom.left, _Tile.id.home.window.glass.yellow.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.green_A.slope.top.right){
			Glass__Border__Slope__Top_Right__Check(Tiles, X, Y,
				_Tile.id.home.window.glass.green_A.plane, _Tile.id.home.window.glass.green_A.slope.top.left, _Tile.id.home.window.glass.green_A.slope.bottom.left, _Tile.id.home.window.glass.green_A.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.blue_A.slope.top.right){
			Glass__Border__Slope__Top_Right__Check(Tiles, X, Y,
				_Tile.id.home.window.glass.blue_A.plane, _Tile.id.home.window.glass.blue_A.slope.top.left, _Tile.id.home.window.glass.blue_A.slope.bottom.left, _Tile.id.home.window.glass.blue_A.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.purple_B.slope.top.right){
			Glass__Border__Slope__Top_Right__Check(Tiles, X, Y,
				_Tile.id.home.window.glass.purple_B.plane, _Tile.id.home.window.glass.purple_B.slope.top.left, _Tile.id.home.window.glass.purple_B.slope.bottom.left, _Tile.id.home.window.glass.purple_B.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.pink_B.slope.top.right){
			Glass__Border__Slope__Top_Right__Check(Tiles, X, Y,
				_Tile.id.home.window.glass.pink_B.plane, _Tile.id.home.window.glass.pink_B.slope.top.left, _Tile.id.home.window.glass.pink_B.slope.bottom.left, _Tile.id.home.window.glass.pink_B.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.grey.slope.top.right){
			Glass__Border__Slope__Top_Right__Check(Tiles, X, Y,
				_Tile.id.home.window.glass.grey.plane, _Tile.id.home.window.glass.grey.slope.top.left, _Tile.id.home.window.glass.grey.slope.bottom.left, _Tile.id.home.window.glass.grey.slope.bottom.right);
		}

		// Builds the sprite from the left and below flags.
		Glass__Border__Slope__Top_Right__Set(Id);
	}
		/// <summary>
		/// Sets term[x_Left] and term[y_Bottom] for a top-right slope.
		/// </summary>
		private void Glass__Border__Slope__Top_Right__Check(Tile__Manager.Tile[,,] Tiles, int X, int Y,
			int Id_Plane, int Id_Slope_Top_Left, int Id_Slope_Bottom_Left, int Id_Slope_Bottom_Right){
			
			int depth = _Tile.tiles[Id_Plane].depth;
			// Slopes here are read at the top-left slope's depth.
			int depth_Slope_Top_Left = _Tile.tiles[Id_Slope_Top_Left].depth;
			int _Id = 0, _IdSlope = 0;

			// Fills ts.tp.loop.x_Left._1 for the left column read next.
			ts.Check_Same_Left_Loop(X);
			Set(ref _Id, Tiles[ts.tp.loop.x_Left._1, Y, depth].id); Set(ref _IdSlope, Tiles[ts.tp.loop.x_Left._1, Y, depth_Slope_Top_Left].id); 
			// On the left, a plane or a left-side slope counts.
			if(_Id == Id_Plane || _IdSlope == Id_Slope_Top_Left || _IdSlope == Id_Slope_Bottom_Left) True(ref ts.tp.term[ts.tp.x_Left]);

			int _y = Y-1;
			if(mag.tile.Inside__World__Y(_y)){
				Set(ref _Id, Tiles[X, _y, depth].id); Set(ref _IdSlope, Tiles[X, _y, depth_Slope_Top_Left].id); 
				// Below, a plane or either bottom slope counts, with the row bounds-checked first.
				if(_Id == Id_Plane || _IdSlope == Id_Slope_Bottom_Left || _IdSlope == Id_Slope_Bottom_Right) True(ref ts.tp.term[ts.tp.y_Bottom]);
			}
		}
		/// <summary>
		/// Renders a top-right slope with no neighbour scan.
		/// </summary>
		public void Glass__Border__Slope__Top_Right__Slot(int Id){ ts.Same_Container(4); ts.Same_Slot_Omni(); Glass__Border__Slope__Top_Right__Set(Id); }
		/// <summary>
		/// Flags are checked in the order left then below, with suffixes str_Left and str_Bottom.
		/// </summary>
		private void Glass__Border__Slope__Top_Right__Set(int Id){ Glass__Border__Slope__Set(Id, str_Top + str_Right, ts.tp.x_Left, ts.tp.y_Bottom, str_Left, str_Bottom); }
	/// <summary>
	/// True for the nine bottom-left slope ids.
	/// </summary>
	public bool Term__Glass__Border__Slope__Bottom_Left(int Id){
		if(
			Id == _Tile.id.home.window.glass.white.slope.bottom.left || 
			Id == _Tile.id.home.window.glass.red.slope.bottom.left || 
			Id == _Tile.id.home.window.glass.orange_B.slope.bottom.left || 
			Id == _Tile.id.home.window.glass.yellow.slope.bottom.left || 
			Id == _Tile.id.home.window.glass.green_A.slope.bottom.left || 
			Id == _Tile.id.home.window.glass.blue_A.slope.bottom.left || 
			Id == _Tile.id.home.window.glass.purple_B.slope.bottom.left || 
			Id == _Tile.id.home.window.glass.pink_B.slope.bottom.left || 
			Id == _Tile.id.home.window.glass.grey.slope.bottom.left || 
		
		false) return true;
		return false;
	}
	/// <summary>
	/// Handles a bottom-left slope: the check fills the above and right flags, then the collider
	/// and sprite are set.
	/// </summary>
	private void Glass__Border__Slope__Bottom_Left(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id){
		ts.Same_Container(4); ts.Same_Slot_Omni();
		if(Id == _Tile.id.home.window.glass.white.slope.bottom.left){
			Glass__Border__Slope__Bottom_Left__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.white.plane, _Tile.id.home.window.glass.white.slope.top.left, _Tile.id.home.window.glass.white.slope.top.right, _Tile.id.home.window.glass.white.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.red.slope.bottom.left){
			Glass__Border__Slope__Bottom_Left__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.red.plane, _Tile.id.home.window.glass.red.slope.top.left, _Tile.id.home.window.glass.red.slope.top.right, _Tile.id.home.window.glass.red.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.orange_B.slope.bottom.left){
			Glass__Border__Slope__Bottom_Left__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.orange_B.plane, _Tile.id.home.window.glass.orange_B.slope.top.left, _Tile.id.home.window.glass.orange_B.slope.top.right, _Tile.id.home.window.glass.orange_B.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.yellow.slope.bottom.left){
			Glass__Border__Slope__Bottom_Left__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.yellow.plane, _Tile.id.home.window.glass.yellow.slope.top.left, _Tile.id.home.window.glass.yellow.slope.top.right, _Tile.id.home.window.glass.yellow.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.green_A.slope.bottom.left){
			Glass__Border__Slope__Bottom_Left__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.green_A.plane, _Tile.id.home.window.glass.green_A.slope.top.left, _Tile.id.home.window.glass.green_A.slope.top.right, _Tile.id.home.window.glass.green_A.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.blue_A.slope.bottom.left){
			Glass__Border__Slope__Bottom_Left__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.blue_A.plane, _Tile.id.home.window.glass.blue_A.slope.top.left, _Tile.id.home.window.glass.blue_A.slope.top.right, _Tile.id.home.window.glass.blue_A.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.purple_B.slope.bottom.left){
			Glass__Border__Slope__Bottom_Left__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.purple_B.plane, _Tile.id.home.window.glass.purple_B.slope.top.left, _Tile.id.home.window.glass.purple_B.slope.top.right, _Tile.id.home.window.glass.purple_B.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.pink_B.slope.bottom.left){
			Glass__Border__Slope__Bottom_Left__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.pink_B.plane, _Tile.id.home.window.glass.pink_B.slope.top.left, _Tile.id.home.window.glass.pink_B.slope.top.right, _Tile.id.home.window.glass.pink_B.slope.bottom.right);
		}
		else if(Id == _Tile.id.home.window.glass.grey.slope.bottom.left){
			Glass__Border__Slope__Bottom_Left__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.grey.plane, _Tile.id.home.window.glass.grey.slope.top.left, _Tile.id.home.window.glass.grey.slope.top.right, _Tile.id.home.window.glass.grey.slope.bottom.right);
		}

		// The collider depends on term[y_Top], which the check just set.
		Glass__Border__Slope__Collider(Tiles, Depth, X, Y, Id);
		// Builds the sprite from the same flags.
		Glass__Border__Slope__Bottom_Left__Set(Id);
	}
		/// <summary>
		/// Sets term[y_Top] and term[x_Right] for a bottom-left slope.
		/// </summary>
		private void Glass__Border__Slope__Bottom_Left__Check(Tile__Manager.Tile[,,] Tiles, int X, int Y, 
			int Id_Plane, int Id_Slope_Top_Left, int Id_Slope_Top_Right, int Id_Slope_Bottom_Right){

			int depth = _Tile.tiles[Id_Plane].depth;
			int depth_Slope_Top_Left = _Tile.tiles[Id_Slope_Top_Left].depth;
			int _Id = 0, _IdSlope = 0;

			// The row above is guarded so that a tile on the top row leaves y_Top false and so
			// becomes a platform.
			int _y = Y+1;
			if(mag.tile.Inside__World__Y(_y)){
				Set(ref _Id, Tiles[X, _y, depth].id); Set(ref _IdSlope, Tiles[X, _y, depth_Slope_Top_Left].id); 
				// Above, a plane or either top slope counts.
				if(_Id == Id_Plane || _IdSlope == Id_Slope_Top_Left || _IdSlope == Id_Slope_Top_Right) True(ref ts.tp.term[ts.tp.y_Top]);
			}

			// Fills ts.tp.loop.x_Right._1 before the right column is read.
			ts.Check_Same_Right_Loop(X);
			Set(ref _Id, Tiles[ts.tp.loop.x_Right._1, Y, depth].id); Set(ref _IdSlope, Tiles[ts.tp.loop.x_Right._1, Y, depth_Slope_Top_Left].id); 
			// On the right, a plane or a right-side slope counts.
			if(_Id == Id_Plane || _IdSlope == Id_Slope_Top_Right || _IdSlope == Id_Slope_Bottom_Right) True(ref ts.tp.term[ts.tp.x_Right]);
		}
		/// <summary>
		/// Renders a bottom-left slope with no scan and no collider change.
		/// </summary>
		public void Glass__Border__Slope__Bottom_Left__Slot(int Id){ ts.Same_Container(4); ts.Same_Slot_Omni(); Glass__Border__Slope__Bottom_Left__Set(Id); }
		/// <summary>
		/// The first flag is y_Top and the second is x_Right, so a tile with only the top connected
		/// gets str_Joint + str_Top.
		/// </summary>
		private void Glass__Border__Slope__Bottom_Left__Set(int Id){ Glass__Border__Slope__Set(Id, str_Bottom + str_Left, ts.tp.y_Top, ts.tp.x_Right, str_Top, str_Right); }
	/// <summary>
	/// True for the nine bottom-right slope ids.
	/// </summary>
	public bool Term__Glass__Border__Slope__Bottom_Right(int Id){
		if(
			Id == _Tile.id.home.window.glass.white.slope.bottom.right || 
			Id == _Tile.id.home.window.glass.red.slope.bottom.right || 
			Id == _Tile.id.home.window.glass.orange_B.slope.bottom.right || 
			Id == _Tile.id.home.window.glass.yellow.slope.bottom.right || 
			Id == _Tile.id.home.window.glass.green_A.slope.bottom.right || 
			Id == _Tile.id.home.window.glass.blue_A.slope.bottom.right || 
			Id == _Tile.id.home.window.glass.purple_B.slope.bottom.right || 
			Id == _Tile.id.home.window.glass.pink_B.slope.bottom.right || 
			Id == _Tile.id.home.window.glass.grey.slope.bottom.right || 
		
		false) return true;
		return false;
	}
	/// <summary>
	/// Handles a bottom-right slope: the mirror of the bottom-left case, using the left side.
	/// </summary>
	private void Glass__Border__Slope__Bottom_Right(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id){
		ts.Same_Container(4); ts.Same_Slot_Omni();
		if(Id == _Tile.id.home.window.glass.white.slope.bottom.right){
			Glass__Border__Slope__Bottom_Right__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.white.plane, _Tile.id.home.window.glass.white.slope.top.left, _Tile.id.home.window.glass.white.slope.top.right, _Tile.id.home.window.glass.white.slope.bottom.left);
		}
		else if(Id == _Tile.id.home.window.glass.red.slope.bottom.right){
			Glass__Border__Slope__Bottom_Right__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.red.plane, _Tile.id.home.window.glass.red.slope.top.left, _Tile.id.home.window.glass.red.slope.top.right, _Tile.id.home.window.glass.red.slope.bottom.left);
		}
		else if(Id == _Tile.id.home.window.glass.orange_B.slope.bottom.right){
			Glass__Border__Slope__Bottom_Right__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.orange_B.plane, _Tile.id.home.window.glass.orange_B.slope.top.left, _Tile.id.home.window.glass.orange_B.slope.top.right, _Tile.id.home.window.glass.orange_B.slope.bottom.left);
		}
		else if(Id == _Tile.id.home.window.glass.yellow.slope.bottom.right){
			Glass__Border__Slope__Bottom_Right__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.yellow.plane, _Tile.id.home.window.glass.yellow.slope.top.left, _Tile.id.home.window.glass.yellow.slope.top.right, _Tile.id.home.window.glass.yellow.slope.bottom.left);
		}
		else if(Id == _Tile.id.home.window.glass.green_A.slope.bottom.right){
			Glass__Border__Slope__Bottom_Right__Check(Tiles, X, Y,
				_Tile.id.home.window.glass.green_A.plane, _Tile.id.home.window.glass.green_A.slope.top.left, _Tile.id.home.window.glass.green_A.slope.top.right, _Tile.id.home.window.glass.green_A.slope.bottom.left);
		}
		else if(Id == _Tile.id.home.window.glass.blue_A.slope.bottom.right){
			Glass__Border__Slope__Bottom_Right__Check(Tiles, X, Y,
				_Tile.id.home.window.glass.blue_A.plane, _Tile.id.home.window.glass.blue_A.slope.top.left, _Tile.id.home.window.glass.blue_A.slope.top.right, _Tile.id.home.window.glass.blue_A.slope.bottom.left);
		}
		else if(Id == _Tile.id.home.window.glass.purple_B.slope.bottom.right){
			Glass__Border__Slope__Bottom_Right__Check(Tiles, X, Y,
				_Tile.id.home.window.glass.purple_B.plane, _Tile.id.home.window.glass.purple_B.slope.top.left, _Tile.id.home.window.glass.purple_B.slope.top.right, _Tile.id.home.window.glass.purple_B.slope.bottom.left);
		}
		else if(Id == _Tile.id.home.window.glass.pink_B.slope.bottom.right){
			Glass__Border__Slope__Bottom_Right__Check(Tiles, X, Y,
				_Tile.id.home.window.glass.pink_B.plane, _Tile.id.home.window.glass.pink_B.slope.top.left, _Tile.id.home.window.glass.pink_B.slope.top.right, _Tile.id.home.window.glass.pink_B.slope.bottom.left);
		}
		else if(Id == _Tile.id.home.window.glass.grey.slope.bottom.right){
			Glass__Border__Slope__Bottom_Right__Check(Tiles, X, Y, 
				_Tile.id.home.window.glass.grey.plane, _Tile.id.home.window.glass.grey.slope.top.left, _Tile.id.home.window.glass.grey.slope.top.right, _Tile.id.home.window.glass.grey.slope.bottom.left);
		}

		// Sets the collider from term[y_Top] before the sprite is built.
		Glass__Border__Slope__Collider(Tiles, Depth, X, Y, Id);
		Glass__Border__Slope__Bottom_Right__Set(Id);
	}
		/// <summary>
		/// Sets term[y_Top] and term[x_Left] for a bottom-right slope.
		/// </summary>
		private void Glass__Border__Slope__Bottom_Right__Check(Tile__Manager.Tile[,,] Tiles, int X, int Y, 
			int Id_Plane, int Id_Slope_Top_Left, int Id_Slope_Top_Right, int Id_Slope_Bottom_Left){

			int depth = _Tile.tiles[Id_Plane].depth;
			int depth_Slope_Top_Left = _Tile.tiles[Id_Slope_Top_Left].depth;
			int _Id = 0, _IdSlope = 0;

			int _y = Y+1;
			if(mag.tile.Inside__World__Y(_y)){
				Set(ref _Id, Tiles[X, _y, depth].id); Set(ref _IdSlope, Tiles[X, _y, depth_Slope_Top_Left].id); 
				// Above, a plane or either top slope counts. Out-of-range rows are skipped.
				if(_Id == Id_Plane || _IdSlope == Id_Slope_Top_Left || _IdSlope == Id_Slope_Top_Right) True(ref ts.tp.term[ts.tp.y_Top]);
			}

			// Fills ts.tp.loop.x_Left._1 for the left column.
			ts.Check_Same_Left_Loop(X);
			Set(ref _Id, Tiles[ts.tp.loop.x_Left._1, Y, depth].id); Set(ref _IdSlope, Tiles[ts.tp.loop.x_Left._1, Y, depth_Slope_Top_Left].id); 
			// On the left, a plane or a left-side slope counts.
			if(_Id == Id_Plane || _IdSlope == Id_Slope_Top_Left || _IdSlope == Id_Slope_Bottom_Left) True(ref ts.tp.term[ts.tp.x_Left]);
		}
		/// <summary>
		/// Renders a bottom-right slope with no scan and no collider change.
		/// </summary>
		public void Glass__Border__Slope__Bottom_Right__Slot(int Id){ ts.Same_Container(4); ts.Same_Slot_Omni(); Glass__Border__Slope__Bottom_Right__Set(Id); }
		/// <summary>
		/// Flags are checked in the order above then left, with suffixes str_Top and str_Left.
		/// </summary>
		private void Glass__Border__Slope__Bottom_Right__Set(int Id){ Glass__Border__Slope__Set(Id, str_Bottom + str_Right, ts.tp.y_Top, ts.tp.x_Left, str_Top, str_Left); }

	/// <summary>
	/// Groups the base sprite names for window tiles.
	/// </summary>
	public class _Window {
		/// <summary>
		/// One shared instance, read through _window.sprite_Name.
		/// </summary>
		public Sprite_Name sprite_Name = new Sprite_Name();
			/// <summary>
			/// These names are used as is or extended with suffixes, so they must match the sprite
			/// assets' names.
			/// </summary>
			public class Sprite_Name {
				public readonly string vertical_Handle = "Tile_Window_Toggle_Vertical_Handle";
				public readonly string vertical_Side = "Tile_Window_Toggle_Vertical_Side";
				public readonly string horizontal = "Tile_Window_Toggle_Horizontal";
				public readonly string horizontal_Ninebox = "Tile_Window_Toggle_Horizontal_Ninebox";
				public readonly string size_1_2 = "Tile_Window_Size_1_2";
				public readonly string pack_Size_1_2 = "Tile_Window_Toggle_Pack_Size_1_2";
			}
	}
	/// <summary>
	/// Holds the single glass prefix shared by plane and slope sprites.
	/// </summary>
	public class _Glass {
		/// <summary>
		/// Every glass sprite name begins with this prefix; the border, plane or slope and suffix
		/// parts are appended to it.
		/// </summary>
		public readonly string sprite_Name = "Tile_Glass";
	}
}
