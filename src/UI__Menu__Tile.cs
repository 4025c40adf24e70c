/*
 * Runs a tile picker menu with two areas. The top row shows seven slot types per page; the bottom
 * grid shows eighteen tiles of the chosen type, either from that type's list or, in expand mode,
 * from a run of consecutive tile ids. Init must run before _Start, because it fills the sprite
 * arrays that every refresh draws into. _Start resolves the selection, then Layout and Refresh lay
 * out and draw the type row and the item grid from the shared type and item state. Choosing an
 * unlocked tile writes it into the toolbar slot that _Start stored and saves. A string tile opens
 * a keyboard, and a locked tile starts the candy purchase dialogs.
 */
using UnityEngine;
using static MyExtension;

public class UI__Menu__Tile : MyBehaviour
{
	public Manager mag;
	
	
	[Space(10)]
	
	public GameObject type_Slot_Root;
	public GameObject[] type_Slot_Objs;
	public UISprite[] type_Slot_Border_Sprites;
	public UISprite[] type_Slot_Bg_Sprites;
	/// <summary>
	/// Allocated in Init__Layout, one entry per type slot, and filled by mag.tile.Instantiate_.
	/// </summary>
	[System.NonSerialized] public GameObject[] type_Slot_Sprite_Roots;
	[System.NonSerialized] public Tile__Prefab[] type_Slot_Class;
	
	[Space(10)]
	
	public GameObject type_Cursor_Obj;
	public UISprite type_Cursor_Sprite;
	
	[Space(10)]
	
	public GameObject[] type__Button__Page__Roots;
	public GameObject[] type__Button__Page__Objs;
	
	
	[Space(50)]
	
	public GameObject item_Root;
	public GameObject item_Slot_Root;
	
	[Space(10)]
	
	public GameObject[] item_Slot_Objs;
	public UISprite[] item_Slot_Border_Sprites;
	public UISprite[] item_Slot_Bg_Sprites;
	[System.NonSerialized] public GameObject[] item_Slot_Sprite_Roots;
	/// <summary>
	/// Allocated in Init__Layout with item.slot_Number entries and filled by Instantiate_, like the
	/// type slot arrays.
	/// </summary>
	[System.NonSerialized] public Tile__Prefab[] item_Slot_Sprites;
	
	[Space(10)]
	
	public GameObject[] item__Slot__Expand__Roots;
	public UISprite[] item__Slot__Expand__Sprites;
	
	[Space(10)]
	
	public GameObject[] item_Slot_Currency_Objs;
	public GameObject[] item_Slot_Lock_Objs;
	public UILabel[] item_Slot_Price_Labels;
	
	[Space(10)]
	
	public GameObject[] item__Button__Page__Roots;
	public GameObject[] item__Button__Page__Objs;
	
	
	/// <summary>
	/// The toolbar slot that a chosen tile is written to, set by _Start and read by every selection
	/// path and Keyboard__Update.
	/// </summary>
	[System.NonSerialized] public int tile_Menu_Slot_Select;
	
	
	public Type type = new Type();
	public Item item = new Item();
	public _Layout _layout = new _Layout();
	
	
	/// <summary>
	/// Assigned by either string-tile path in the input methods; Keyboard__Update only acts once it
	/// is non-null and done.
	/// </summary>
	private TouchScreenKeyboard keyboard;
	
	
	public class Type
	{
		/// <summary>
		/// select is an absolute index into _Tile.slot_Types, not a slot on the current page, and
		/// page counts from 1.
		/// </summary>
		public int select;
		public int page;
		public int page_Max;
		public readonly int slot_Number = 7;
		/// <summary>
		/// Although it lives under Type, this range bounds the item grid: it holds list indices in
		/// the main view and tile ids in expand mode.
		/// </summary>
		public Id id = new Id();
		
		public class Id
		{
			public int start;
			public int end;
		}
	}
	
	public class Item
	{
		/// <summary>
		/// select_Id is a tile id, slot_Id is the grid slot last pressed (also used to place the
		/// unlock effect), buy_Id is the tile being bought and keyboard_Id is the string tile
		/// waiting for keyboard input.
		/// </summary>
		public int select_Id;
		public int slot_Id;
		public int buy_Id;
		public int keyboard_Id;
		public readonly int slot_Number = 18;
		public Page page = new Page();
		public Expand expand = new Expand();
		
		public readonly string string_Standard = "寫";
		
		public class Page
		{
			public int select;
			public int number;
		}
		
		public class Expand
		{
			public bool enable;
			public Id id = new Id();
			
			public class Id
			{
				public int start;
				public int end;
			}
		}
	}
	
	public class _Layout
	{
		public int position_X_Interval;
		public Type type = new Type();
		public Item item = new Item();
		
		public class Type
		{
			public Position_X position_X = new Position_X();
			
			public class Position_X
			{
				public readonly int page_Button = 69;
			}
		}
		
		public class Item
		{
			public Position_X position_X = new Position_X();
			
			public class Position_X
			{
				public readonly int ui_Page;
				public readonly int page_Button = 86;
			}
		}
	}
	
	
//----------//


	public void Init()
	{
		Init__Layout();
		Init__Item__Expand();
	}
	
	
	private void Init__Layout()
	{
		Set (ref _layout.position_X_Interval, mag.ui.menu.layout.slot.position_X_Interval);
		
		// 7 / 2 is integer division and gives 3, so the first type slot starts three intervals
		// from zero on the side given by Opposite, and each later slot moves one interval from it.
		float position_X = type.slot_Number / 2 * MyExtension.Opposite (_layout.position_X_Interval);
		
		Sprite_Depth (ref type_Cursor_Sprite, _Sprite.depth.menu.tile.start + _Sprite.depth.menu.tile.cursor);
		
		type_Slot_Sprite_Roots = new GameObject[type.slot_Number];
		type_Slot_Class = new Tile__Prefab[type.slot_Number];
			
		for (int i = 0; i < type_Slot_Objs.Length; i += 1)
		{
			PosSetX (type_Slot_Objs[i], position_X + _layout.position_X_Interval * i);
			Sprite_Depth (ref type_Slot_Border_Sprites[i], _Sprite.depth.menu.tile.start + _Sprite.depth.menu.tile.border);
			Sprite_Depth (ref type_Slot_Bg_Sprites[i], _Sprite.depth.menu.tile.start + _Sprite.depth.menu.tile.bg);
			mag.tile.Instantiate_ (type_Slot_Objs[i], ref type_Slot_Sprite_Roots[i], ref type_Slot_Class[i], _Sprite.layer.ui, _Sprite.depth.menu.tile.start, _Sprite.depth.menu.tile.tiles, _Sprite.depth.menu.tile.tile_String);
		
			PosSet (type_Slot_Sprite_Roots[i], -TPS (0.5f), TPS (0.5f));
		}
		
		// Rounds up to whole pages: 15 types give 1 + 14 / 7 = 3 pages and 14 give 1 + 13 / 7 = 2;
		// an empty list still gives 1, since -1 / 7 truncates to 0.
		Set (ref type.page_Max, 1 + (_Tile.slot_Types.Length - 1) / type.slot_Number);
		
		PosSetX (item__Button__Page__Roots[page_Prev], MyExtension.Opposite (_layout.item.position_X.page_Button));
		PosSetX (item__Button__Page__Roots[page_Next], _layout.item.position_X.page_Button);
		
		// The grid has two rows of nine; (18 / 2) - 1 = 8 is the number of gaps in a row, and Half
		// of it sets how far the first slot sits from the centre.
		Set (ref position_X, MyExtension.Half((item.slot_Number/2)-1) * MyExtension.Opposite(_layout.position_X_Interval));
	
		item_Slot_Sprite_Roots = new GameObject[item.slot_Number];
		item_Slot_Sprites = new Tile__Prefab[item.slot_Number];
	
		for (int i = 0; i < item_Slot_Objs.Length; i += 1)
		{
			int pos_Id = i;
			// Slots 0 to 8 keep their index and slots 9 to 17 fall back to 0 to 8, so both rows
			// share the same columns.
			if (pos_Id >= item.slot_Number / 2) pos_Id -= item.slot_Number / 2;
			
			float position_X_2 = position_X + _layout.position_X_Interval * pos_Id;
		
			float position_Y_2 = 0;
			// i + 1 <= 9 holds for slots 0 to 8, which take position_Y; slots 9 to 17 take its
			// Opposite and form the other row.
			if (i+1 <= item.slot_Number / 2) Set (ref position_Y_2, mag.ui.menu.layout.slot.position_Y);
			else Set (ref position_Y_2, MyExtension.Opposite(mag.ui.menu.layout.slot.position_Y));
		
			PosSet (item_Slot_Objs[i], position_X_2, position_Y_2);
			Sprite_Depth (ref item_Slot_Border_Sprites[i], _Sprite.depth.menu.tile.start + _Sprite.depth.menu.tile.border);
			Sprite_Depth (ref item_Slot_Bg_Sprites[i], _Sprite.depth.menu.tile.start + _Sprite.depth.menu.tile.bg);
			
			PosSet (item_Slot_Lock_Objs[i], mag.ui.item_Slot.lock_Position);
		
			mag.tile.Instantiate_ (item_Slot_Objs[i], ref item_Slot_Sprite_Roots[i], ref item_Slot_Sprites[i], _Sprite.layer.ui, _Sprite.depth.menu.tile.start, _Sprite.depth.menu.tile.tiles, _Sprite.depth.menu.tile.tile_String);
			
			PosSet (item_Slot_Sprite_Roots[i], -TPS (0.5f), TPS (0.5f));
		}
	}
	
	private void Init__Item__Expand()
	{
		Sprites_Depth (ref item__Slot__Expand__Sprites, _Sprite.depth.menu.slot.expand);
	}
	
//----------//
	
	
	public void _Start (int I, bool Expand_Reset = true)
	{
		mag.ui.message.Disable (_State.menu.tile);
			
		mag.ui.gameplay.Enable (false);
		
		mag.ui.menu.Enable (mag.ui.menu._id.tile);
		
		mag.ui.menu.Item_Page_Setup (_layout.item.position_X.ui_Page, Is_Page_Double:true);
		
		
		Set (ref mag.ui.gameplay.toolbar._input.slot, mag.ui.gameplay.toolbar.slot.id._null);
		
		// When no toolbar slot is given, the menu targets toolbar slot 0.
		if (I == mag.ui.gameplay.toolbar.slot.id._null) Zero (ref I);
		
		Set (ref tile_Menu_Slot_Select, I);
		
		if (item.select_Id == _Tile.id.empty)
		{
			Set (ref item.select_Id, _Tile.id.nature.element.land.plane.grass.light);
		}
		
		// Picks the first slot type that Term_Slot_Type_Menu accepts for the selected tile; if
		// none matches, type.select keeps its old value.
		for (int i = 0; i < _Tile.slot_Types.Length; i += 1)
		{
			if (_Tile.Term_Slot_Type_Menu (item.select_Id, i))
			{
				Set (ref type.select, i);
				break;
			}
		}
		
		// Opens the type row on the page that holds the selection: select 9 gives page 1 + 9 / 7 =
		// 2.
		Set (ref type.page, 1 + type.select / type.slot_Number);
		
		
		// Passing false keeps an open expand view when the menu is reopened.
		if (Expand_Reset) False (ref item.expand.enable);
		
		
		// Layout runs before Refresh so slot positions follow the current layout direction before
		// anything is drawn.
		Layout();
		Refresh();
		
		mag.sound.Tap();
	}
	
	public void Input__Close()
	{
		// Close goes back one step: from an expand view it returns to the main grid, and only from
		// the main grid does it close the menu.
		if (!item.expand.enable)
		{
			mag.ui.menu.Close(Is_Sound:true);
		}
			
		else
		{
			False (ref item.expand.enable);
			Refresh();
			mag.sound.Tap();
		}
	}

//----------//

	
	private void Layout()
	{
		int dir = Global.layout.direction;
		
		
		Layout_Page_Button (type__Button__Page__Roots, type__Button__Page__Objs, _layout.type.position_X.page_Button);
		
		// Every X offset is multiplied by dir, so a negative direction mirrors the order of both
		// rows around the centre.
		float position_X = type.slot_Number / 2 * MyExtension.Opposite(_layout.position_X_Interval) * dir;
		
		for (int i = 0; i < type_Slot_Objs.Length; i += 1)
		{
			PosSetX (type_Slot_Objs[i], position_X + _layout.position_X_Interval * i * dir);
		}
			
		
		Layout_Page_Button (item__Button__Page__Roots, item__Button__Page__Objs, _layout.item.position_X.page_Button);
		
		Set (ref position_X, MyExtension.Half((item.slot_Number/2)-1) * MyExtension.Opposite(_layout.position_X_Interval) * dir);
	
		for (int i = 0; i < item_Slot_Objs.Length; i += 1)
		{
			int pos_Id = i;
			if (pos_Id >= item.slot_Number / 2) pos_Id -= item.slot_Number / 2;
			
			float position_X_2 = position_X + _layout.position_X_Interval * pos_Id * dir;
		
			PosSetX (item_Slot_Objs[i], position_X_2);
		}
	}
		
	
	private void Refresh()
	{
		Refresh__Close();
		Type__Refresh();
		Item__Refresh();
	}
	
	private void Refresh__Close()
	{
		if (!item.expand.enable)
		{
			mag.ui.menu.Button_Close__Refresh(mag.ui.menu._close.close);
		}
			
		else
		{
			mag.ui.menu.Button_Close__Refresh(mag.ui.menu._close.back);
		}
	}

//----------//

	private void Type__Refresh()
	{
		bool cursor_Active = false;
	
		// Page 2 starts at type 7 and covers types 7 to 13; slots past the end of the list are
		// hidden.
		int type_Start = (type.page - 1) * type.slot_Number;
		
		for (int i = 0; i < type.slot_Number; i += 1)
		{
			int type_Id = type_Start + i;
			
			if (type_Id < _Tile.slot_Types.Length)
			{
				True (type_Slot_Objs[i]);
		
				int _tile_Id = _Tile.slot_Types[type_Id].icon;
		
				mag.ui.item_Slot.Tile (type_Slot_Sprite_Roots[i], type_Slot_Class[i], _tile_Id);

				if (type.select == type_Id)
				{
					True (ref cursor_Active);
					True (type_Cursor_Obj);
					
					// The cursor is moved under the selected slot and reset, so it follows that
					// slot; it is hidden when the selected type is on another page.
					Parent (type_Cursor_Obj, type_Slot_Objs[i]);
					ObjReset (type_Cursor_Obj);
				}
			}
			
			else
			{
				False (type_Slot_Objs[i]);
			}
		}
		
		if (!cursor_Active) False (type_Cursor_Obj);
		
		
		mag.ui.menu.Page_Button_Check (type.page, type.page_Max, type__Button__Page__Roots);
	}
	
	
	public void Type__Input__Set (int Slot)
	{
		// Turns a slot on the visible page into an absolute type index, for example slot 2 on page
		// 3 is type 16.
		Set (ref type.select, Slot + (type.page - 1) * type.slot_Number);
		
		
		False (ref item.expand.enable);
		// A new type leaves expand mode and selects the first tile in its list, so Item__Refresh
		// opens its first page.
		Set (ref item.select_Id, _Tile.slot_Types[type.select].slot.id[0]);
		
		
		Refresh();
		
		mag.sound.Tap();
	}
	
	public void Type__Input__Page (int Toggle)
	{
		// Only the visible page changes; type.select stays the same, so the cursor disappears
		// until the page holding it is shown again.
		type.page += Toggle;
		
		Type__Refresh();
		
		mag.sound.Tap();
	}

//----------//

	private void Item__Refresh()
	{
		if (!item.expand.enable)
		{
			Zero (ref type.id.start);
			// In the main view the range covers indices into the selected type's tile list,
			// starting at 0.
			Set (ref type.id.end, Last (_Tile.slot_Types[type.select].slot.id.Count));
				
			// Page count rounds up: if end is 17, (17 + 18) / 18 = 1 page, and if it is 18, 36 /
			// 18 = 2 pages.
			Set (ref item.page.number, (type.id.end - type.id.start + item.slot_Number) / item.slot_Number);
		
			int id_Last = 0;
			for (int i = 0; i < _Tile.slot_Types[type.select].slot.id.Count; i += 1)
			{
				// Stops at the first list entry with a larger id, so id_Last is the last index
				// before that point whose id is at or below select_Id.
				if (_Tile.slot_Types[type.select].slot.id[i] > item.select_Id) break;
				
				Set (ref id_Last, i);
			}
			
			// Converts that index to a page counted from 1: index 20 gives (20 + 18) / 18 = 2.
			Set (ref item.page.select, (id_Last - type.id.start + item.slot_Number) / item.slot_Number);
		}
			
		else
		{
			Set (ref type.id.start, item.expand.id.start);
			Set (ref type.id.end, item.expand.id.end);
				
			Set (ref item.page.number, (type.id.end - type.id.start + item.slot_Number) / item.slot_Number);
		
			// In expand mode the range is made of tile ids, so the page comes straight from the
			// id's distance from the range start.
			Set (ref item.page.select, (item.select_Id - type.id.start + item.slot_Number) / item.slot_Number);
		}
		
		Item__Refresh__Page();
	}

	private void Item__Refresh__Page()
	{
		mag.ui.menu.Item_Page_Set (item.page.select, item.page.number);
		mag.ui.menu.Item_Page_Active (item.page.select, item.page.number, item__Button__Page__Roots, mag.ui.menu.item__Page__Button__Double__Roots);
		
		
		if (!item.expand.enable)
		{
			Item__Refresh__Page__Main_Menu();
		}
			
		else
		{
			Item__Refresh__Page__Expand();
		}
	}

	private void Item__Refresh__Page__Main_Menu()
	{
		// First list index on the current page: page 2 starts 18 entries after type.id.start.
		int item_Start = type.id.start + item.slot_Number * (item.page.select - 1);

		for (int i = 0; i < item.slot_Number; i += 1)
		{
			int item_Id = item_Start + i;
			
			if (MyExtension.Inside_Equal (item_Id, type.id.start, type.id.end))
			{
				True (item_Slot_Objs[i]);
				
				int _tile_Id = _Tile.slot_Types[type.select].slot.id[item_Id];
			
				// A tile flagged for expand shows its expand icon and expand marker and never
				// shows a price, because selecting it opens its range.
				if (!_Tile.tiles[_tile_Id].expand.enable)
				{
					mag.ui.item_Slot.Tile (item_Slot_Sprite_Roots[i], item_Slot_Sprites[i], _tile_Id);
					
					False (item__Slot__Expand__Roots[i]);
					
					
					if (!_Tile.tiles[_tile_Id].unlock) 
					{
						True (item_Slot_Currency_Objs[i]);
						Label_Text (ref item_Slot_Price_Labels[i], _Tile.tiles[_tile_Id].price.ToString());
					}
				
					else False (item_Slot_Currency_Objs[i]);
				}
				
				else
				{
					mag.ui.item_Slot.Tile (item_Slot_Sprite_Roots[i], item_Slot_Sprites[i], _Tile.tiles[_tile_Id].expand.icon);
					
					True (item__Slot__Expand__Roots[i]);
					
					False (item_Slot_Currency_Objs[i]);
				}
			}
				
			else
			{
				False (item_Slot_Objs[i]);
			}
		}
		
		
		// The selection moves to the first tile on the shown page, so paging changes
		// item.select_Id as well.
		Set (ref item.select_Id, _Tile.slot_Types[type.select].slot.id[item_Start]);
	}
	
	private void Item__Refresh__Page__Expand()
	{
		int item_Start = type.id.start + item.slot_Number * (item.page.select - 1);
		
		for (int i = 0; i < item.slot_Number; i += 1)
		{
			int item_Id = item_Start + i;
			
			if (MyExtension.Inside_Equal (item_Id, type.id.start, type.id.end))
			{
				True (item_Slot_Objs[i]);
				
				// In expand mode the grid index is the tile id itself, with no lookup through the
				// type's list.
				mag.ui.item_Slot.Tile (item_Slot_Sprite_Roots[i], item_Slot_Sprites[i], item_Id);
			
				False (item__Slot__Expand__Roots[i]);
				
			
				if (!_Tile.tiles[item_Id].unlock) 
				{
					True (item_Slot_Currency_Objs[i]);
					Label_Text (ref item_Slot_Price_Labels[i], _Tile.tiles[item_Id].price.ToString());
				}
			
				else False (item_Slot_Currency_Objs[i]);
			}
				
			else
			{
				False (item_Slot_Objs[i]);
			}
		}
		
		
		// As in the main view, the selection becomes the first tile id on the shown page.
		Set (ref item.select_Id, type.id.start + item.slot_Number * (item.page.select - 1));
	}
	
	
	public void Item__Input__Set (int Slot)
	{
		Set (ref item.slot_Id, Slot);
		
		if (!item.expand.enable)
		{
			Item__Input__Set__Main_Menu();
		}
			
		else
		{
			Item__Input__Set__Expand();
		}
	}
	
	private void Item__Input__Set__Main_Menu()
	{
		// Rebuilds the list index from the page and the pressed slot with the same formula the
		// refresh used, so it matches the drawn tile.
		int item_Id = type.id.start + item.slot_Number * (item.page.select - 1) + item.slot_Id;
		
		int _tile_Id = _Tile.slot_Types[type.select].slot.id[item_Id];
		
		// Enters expand mode over the tiles from this id through its expand.end; select_Id is the
		// range start, so the view opens on page 1.
		if (_Tile.tiles[_tile_Id].expand.enable)
		{
			Set (ref item.select_Id, _tile_Id);
			
			True (ref item.expand.enable);
			Set (ref item.expand.id.start, _tile_Id);
			Set (ref item.expand.id.end, _Tile.tiles[_tile_Id].expand.end);
			
			Refresh();
			
			mag.sound.Tap();
		}
		
		else if (_Tile.tiles[_tile_Id].unlock)
		{
			int _type = _Tile.tiles[_tile_Id].type;
			
			
			// Tile and object entries are written straight into the target toolbar slot with an
			// empty string, then the slot layout is saved.
			if (_type == _Tile.type.tile || _type == _Tile.type.objects)
			{
				mag.ui.menu.Close(Is_Sound:true);
			
			
				Set (ref mag.ui.gameplay.toolbar.slot.id.select, tile_Menu_Slot_Select);
			
				mag.ui.gameplay.toolbar.Temp();
				
				Set (ref mag.ui.gameplay.toolbar.slots[tile_Menu_Slot_Select].tile_id, _tile_Id);
				Set (ref mag.ui.gameplay.toolbar.slots[tile_Menu_Slot_Select]._string, string.Empty);
			
				mag.ui.gameplay.toolbar.Refresh();
			
			
				Set (ref item.select_Id, _tile_Id);
			
			
				mag.data.Save__Block_Slot();
			
			
				mag.sound.Tap();
			}
			
			else if (_type == _Tile.type._string)
			{
				// String tiles are only handled on mobile; on other platforms pressing one does
				// nothing.
				if (Term_Platform_Mobile())
				{
					Set (ref item.keyboard_Id, _tile_Id);
			
					mag.ui.Keyboard__Open (_State.menu._tile.keyboard, TouchScreenKeyboardType.Default, string.Empty);
					// Keyboard__Update polls this menu's own keyboard.
					keyboard = mag.ui.keyboard;
				}
			}
		}
		
		else
		{
			Buy__Confirm (_tile_Id);
			mag.sound.Tap();
		}
	}
	
	private void Item__Input__Set__Expand()
	{
		// In expand mode the same formula yields a tile id directly.
		int _tile_Id = type.id.start + item.slot_Number * (item.page.select - 1) + item.slot_Id;
		
		if (_Tile.tiles[_tile_Id].unlock)
		{
			int _type = _Tile.tiles[_tile_Id].type;
			
			
			if (_type == _Tile.type.tile || _type == _Tile.type.objects)
			{
				mag.ui.menu.Close(Is_Sound:true);
			
			
				Set (ref mag.ui.gameplay.toolbar.slot.id.select, tile_Menu_Slot_Select);
			
				mag.ui.gameplay.toolbar.Temp();
				
				Set (ref mag.ui.gameplay.toolbar.slots[tile_Menu_Slot_Select].tile_id, _tile_Id);
				Set (ref mag.ui.gameplay.toolbar.slots[tile_Menu_Slot_Select]._string, string.Empty);
			
				mag.ui.gameplay.toolbar.Refresh();
			
			
				Set (ref item.select_Id, _tile_Id);
			
			
				mag.data.Save__Block_Slot();
			
			
				mag.sound.Tap();
			}
			
			else if (_type == _Tile.type._string)
			{
				if (Term_Platform_Mobile())
				{
					Set (ref item.keyboard_Id, _tile_Id);
					
					// This path stores the previous state and switches state itself, then opens
					// the platform keyboard directly, where the main-view path goes through
					// mag.ui.Keyboard__Open.
					Set (ref mag.main.state_Prev, mag.main.state);
					Set (ref mag.main.state, _State.menu._tile.keyboard);

					keyboard = TouchScreenKeyboard.Open (string.Empty, TouchScreenKeyboardType.Default, false, false, false, false);
				}
			}
		}
		
		else
		{
			Buy__Confirm (_tile_Id);
			mag.sound.Tap();
		}
	}
	
	public void Keyboard__Update()
	{
		if (keyboard != null && keyboard.done)
		{
			// Empty input commits nothing and only restores the state saved before the keyboard
			// opened.
			if (keyboard.text.Length > 0)
			{
				mag.ui.menu.Close(Is_Sound:true);

		
				Set (ref mag.ui.gameplay.toolbar.slot.id.select, tile_Menu_Slot_Select);

				mag.ui.gameplay.toolbar.Temp();
			
				Set (ref mag.ui.gameplay.toolbar.slots[tile_Menu_Slot_Select].tile_id, item.keyboard_Id);
			
				string _string = keyboard.text;
				// Only the first character is kept: "abc" is stored as "a".
				if (_string.Length > 1) Set (ref _string, _string.Substring(0, 1));
			
				Set (ref mag.ui.gameplay.toolbar.slots[tile_Menu_Slot_Select]._string, _string);

				mag.ui.gameplay.toolbar.Refresh();


				Set (ref item.select_Id, item.keyboard_Id);


				mag.data.Save__Block_Slot();


				mag.sound.Tap();
			}
				
			else
			{
				mag.main.State__Set (mag.main.state_Prev);
			}
		}
	}

//----------//
	
	public void Item__Input__Page (int Toggle)
	{
		item.page.select += Toggle;
		
		Item__Refresh__Page();
		
		mag.sound.Tap();
	}
	
	public void Item__Input__Page__Double (int Toggle)
	{
		// Steps by the menu's double_Toggle count of pages, and Check_Target_Inside keeps the
		// result within 1 and item.page.number.
		int page_Select = item.page.select + mag.ui.menu.page.double_Toggle * Toggle;
		
		Check_Target_Inside (ref item.page.select, page_Select, 1, item.page.number);
		
		Item__Refresh__Page();
		
		mag.sound.Tap();
	}
	
//----------//

	public void Buy__Confirm (int Id)
	{
		// buy_Id carries the tile through the message dialog to Buy__Input and the candy-shortage
		// handlers.
		Set (ref item.buy_Id, Id);
		
		mag.ui.message.Buy (_State.menu._tile.buy);
	}
	
	public void Buy__Input()
	{
		// A balance equal to the price is enough.
		if (Global.currency.candy >= _Tile.tiles[item.buy_Id].price)
		{
			mag.ui.currency.Change (-_Tile.tiles[item.buy_Id].price, true);
			mag.data.unlock.Tile (item.buy_Id, true);
			
			mag.ui.message.Disable (_State.menu.tile);
			
			// Only the current page is redrawn, so the bought tile loses its price and the view
			// stays on the same page.
			Item__Refresh__Page(); 
			
			
			// Adds the local positions of the grid root, slot root and pressed slot to place the
			// unlock effect over the bought tile.
			Vector2 _position = PosXY(item_Root) + PosXY(item_Slot_Root) + PosXY(item_Slot_Objs[item.slot_Id]);
			mag.ui.eff._Set (mag.ui.eff._id.unlock_Slot, _position);
			
			mag.sound.Tile__Add();
		}
			
		else
		{
			Candy_Not_Enough__Confirm();
		}
	}
	
	public void Buy__Input__Close()
	{
		mag.ui.message.Disable (_State.menu.tile);
		mag.sound.Tap();
	}
	
	
	private void Candy_Not_Enough__Confirm()
	{
		mag.ui.message.Confirm (_State.menu._tile.candy_Not_Enough, mag.ui.message.unlock.texts.candy_Not_Enough.title, mag.ui.message.unlock.texts.candy_Not_Enough.content);
		mag.sound.Tap();
	}
	
	public void Candy_Not_Enough__Confirm__Yes()
	{
		mag.ui.menu.get_Candy._Start (mag.ui.menu.get_Candy.states.tile_Buy);
		mag.sound.Tap();
	}
	
	public void Candy_Not_Enough__Confirm__No()
	{
		// Declining to get candy reopens the purchase dialog for the same tile.
		Buy__Confirm (item.buy_Id);
		mag.sound.Tap();
	}
}
