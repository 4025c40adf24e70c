/*
 * Drives the world menu: the main page with NEW, SAVE, LOAD and DELETE buttons, the new-world
 * pages for terrain, geology and size, and the slot grid used to save, load, delete, upload or
 * download worlds. Each page entry method follows the same order: it switches the message state,
 * enables the menu page, sets title and bottom button, lays widgets out mirrored by
 * Global.layout.direction, then refreshes labels and sprites. Init must run first, because it
 * fills the id fields, the sprite-name arrays and the button-text arrays that later lookups index
 * into. Choices go into shared global state (Global.world, Global._data), and file checks go
 * through mag.data.
 */
using UnityEngine;

public class UI__Menu__World : MyBehaviour
{
	/// <summary>
	/// Scene-wide manager through which every menu, sound, data, tile and network call in this
	/// component is routed; nothing here works until it is assigned.
	/// </summary>
	public Manager mag;
	public GameObject world_Size_Text_Left_Root;
	public GameObject[] world_Size_Text_Left_Objs;
	public UILabel[] world_Size_Text_Left_Labels;
	public GameObject world_Size_Text_Right_Root;
	public GameObject[] world_Size_Text_Right_Objs;
	public UILabel[] world_Size_Text_Right_Labels;
	public GameObject world_Size_Width_Text_Width_Root;
	public GameObject[] world_Size_Width_Text_Width_Objs;
	public UILabel[] world_Size_Width_Text_Width_Labels;
	public GameObject world_Size_Width_Colon_1_Obj;
	public GameObject world_Size_Width_Value_Current_Root;
	public GameObject world_Size_Width_Value_Current_Obj;
	public UILabel world_Size_Width_Value_Current_Label;
	public GameObject world_Size_Width_Value_Offset_Root;
	public GameObject world_Size_Width_Value_Offset_Obj;
	public UILabel world_Size_Width_Value_Offset_Label;
	public GameObject world_Size_Width_Text_New_Root;
	public GameObject[] world_Size_Width_Text_New_Objs;
	public UILabel[] world_Size_Width_Text_New_Labels;
	public GameObject world_Size_Width_Colon_2_Obj;
	public GameObject world_Size_Width_Value_New_Root;
	public GameObject world_Size_Width_Value_New_Obj;
	public UILabel world_Size_Width_Value_New_Label;
	public GameObject world_Size_Height_Text_Height_Root;
	public GameObject[] world_Size_Height_Text_Height_Objs;
	public UILabel[] world_Size_Height_Text_Height_Labels;
	public GameObject world_Size_Height_Colon_1_Obj;
	public GameObject world_Size_Height_Value_Current_Root;
	public GameObject world_Size_Height_Value_Current_Obj;
	public UILabel world_Size_Height_Value_Current_Label;
	public GameObject world_Size_Height_Value_Offset_Root;
	public GameObject world_Size_Height_Value_Offset_Obj;
	public UILabel world_Size_Height_Value_Offset_Label;
	public GameObject world_Size_Height_Text_New_Root;
	public GameObject[] world_Size_Height_Text_New_Objs;
	public UILabel[] world_Size_Height_Text_New_Labels;
	public GameObject world_Size_Height_Colon_2_Obj;
	public GameObject world_Size_Height_Value_New_Root;
	public GameObject world_Size_Height_Value_New_Obj;
	public UILabel world_Size_Height_Value_New_Label;
	public GameObject world_Size_Button_Width_Decrease;
	public GameObject world_Size_Button_Width_Increase;
	public GameObject world_Size_Button_Height_Decrease;
	public GameObject world_Size_Button_Height_Increase;
	public UISprite[] world_Size_Button_Size_Sprites;
	public GameObject new_Button_Root;
	public GameObject[] new_Button_Objs;
	/// <summary>
	/// Jagged per-button label arrays passed by ref to Language_Combine in Init_New, together with
	/// the bitmap and dynamic arrays below, using new_Button_Objs.Length as the count. They are not
	/// expected to be set in the inspector.
	/// </summary>
	public GameObject[][] new_Button_Text_Objs;
	public UILabel[][] new_Button_Text_Labels;
	public GameObject[] new_Button_Text_Bitmap_Objs;
	public UILabel[] new_Button_Text_Bitmap_Labels;
	public GameObject[] new_Button_Text_Dynamic_Objs;
	public UILabel[] new_Button_Text_Dynamic_Labels;
	public UISprite new_Preview_Main_Sprite;
	public UISprite new_Preview_Bg_Color_Sprite;
	public UISprite new_Preview_Shader_Sprite;
	public GameObject new_Right_Root;
	public GameObject new_Size_Text_Root;
	public GameObject[] new_Size_Width_Text_Objs;
	public UILabel[] new_Size_Width_Text_Labels;
	public GameObject[] new_Size_Height_Text_Objs;
	public UILabel[] new_Size_Height_Text_Labels;
	public GameObject new_Size_Value_Root;
	public GameObject[] new_Size_Value_Objs;
	public UILabel new_Size_Width_Value_Label;
	public UILabel new_Size_Height_Value_Label;
	public GameObject new_Size_Bg_Obj;
	public GameObject new_Button_Default_Obj;
	public GameObject[] new_Button_Default_Text_Objs;
	public UILabel[] new_Button_Default_Text_Labels;
	public GameObject[] new_Terrain_Text_Objs;
	public UILabel[] new_Terrain_Text_Labels;
	public GameObject new_Terrain_Cursor_Obj;
	public GameObject[] new_Terrain_Button_Objs;
	public UISprite[] new_Terrain_Button_Main_Sprites;
	public UISprite[] new_Terrain_Button_Bg_Color_Sprites;
	public UISprite[] new_Terrain_Button_Shader_Sprites;
	public GameObject[] new_Geology_Text_Objs;
	public UILabel[] new_Geology_Text_Labels;
	public GameObject new_Geology_Cursor_Obj;
	public GameObject[] new_Geology_Button_Objs;
	public GameObject data_Snapshot_Root;
	public GameObject data_Snapshot_Texture_Obj;
	public UITexture data_Snapshot_Texture;
	public GameObject data_Snapshot_Empty_Obj;
	public GameObject data_Snapshot_Text_Root;
	public GameObject[] data_Snapshot_Text_Objs;
	public UILabel[] data_Snapshot_Text_Labels;
	public GameObject data__Snapshot__Zoom__Root;
	public GameObject data_World_Size_Label_Obj;
	public UILabel data_World_Size_Label;
	/// <summary>
	/// Runtime-only texture that Snapshot_Read loads slot snapshots into and shows through
	/// data_Snapshot_Texture; it is kept out of serialization so a loaded image is not stored with
	/// the scene.
	/// </summary>
	[System.NonSerialized]
	public Texture2D data_Snapshot_Texture2D;
	public GameObject data_Slot_Root;
	public GameObject data_Cursor;
	public GameObject[] data_Slot_Objs;
	public GameObject[] data_Slot_Label_Objs;
	public UILabel[] data_Slot_Labels;
	public UISprite[] data_Slot_Sprites;
	public GameObject[] data__Button__Page__Roots;
	public GameObject[] data__Button__Page__Objs;
	/// <summary>
	/// Per-page data holders: _main and _new hold ids, texts and sprite names, _size holds the
	/// working width and height of the new world, worlds holds slot-grid state, and _layout holds
	/// the x offsets.
	/// </summary>
	public _Main _main = new _Main();
	public _New _new = new _New();
	public _Size _size = new _Size();
	public Worlds worlds = new Worlds();
	public _Layout _layout = new _Layout();
	/// <summary>
	/// Must be called once before any page method. Init_New reads mag.bg colours and sizes its
	/// arrays, and Main_Refresh and New_Main_Refresh_Value index arrays that only exist after this
	/// call.
	/// </summary>
	public void Init()
	{
		Init_Main();
		Init_New();
		Init_Data();
	}

	/// <summary>
	/// Places every widget of the size page. Each constant in _layout is an offset for a
	/// left-to-right layout and is multiplied by direction, so a right-to-left direction mirrors
	/// the page. Labels on the left edge use the negated side value and labels on the right edge
	/// use the plain value, so the two columns swap sides together.
	/// </summary>
	private void World_Size_Layout()
	{
		int direction = Global.layout.direction;
		MyBehaviour.PosSetX(world_Size_Text_Left_Root, MyExtension.Opposite(_layout.position_X._new.size.side) * direction);
		MyBehaviour.Labels_Language_Pivot(world_Size_Text_Left_Objs, ref world_Size_Text_Left_Labels, -1, 0f);
		MyBehaviour.PosSetX(world_Size_Text_Right_Root, _layout.position_X._new.size.side * direction);
		MyBehaviour.Labels_Language_Pivot(world_Size_Text_Right_Objs, ref world_Size_Text_Right_Labels, MyBehaviour.right, 0f);
		MyBehaviour.PosSetX(world_Size_Width_Text_Width_Root, MyExtension.Opposite(_layout.position_X._new.size.side) * direction);
		MyBehaviour.Labels_Language_Pivot(world_Size_Width_Text_Width_Objs, ref world_Size_Width_Text_Width_Labels, -1, 0f);
		MyBehaviour.PosSetX(world_Size_Height_Text_Height_Root, MyExtension.Opposite(_layout.position_X._new.size.side) * direction);
		MyBehaviour.Labels_Language_Pivot(world_Size_Height_Text_Height_Objs, ref world_Size_Height_Text_Height_Labels, -1, 0f);
		MyBehaviour.PosSetX(world_Size_Width_Colon_1_Obj, _layout.position_X._new.size.colon_1 * direction);
		MyBehaviour.PosSetX(world_Size_Height_Colon_1_Obj, _layout.position_X._new.size.colon_1 * direction);
		MyBehaviour.PosSetX(world_Size_Width_Value_Current_Root, _layout.position_X._new.size.value_Current * direction);
		MyBehaviour.Label_Language_Pivot(world_Size_Width_Value_Current_Obj, ref world_Size_Width_Value_Current_Label, -1, 0f);
		MyBehaviour.PosSetX(world_Size_Height_Value_Current_Root, _layout.position_X._new.size.value_Current * direction);
		MyBehaviour.Label_Language_Pivot(world_Size_Height_Value_Current_Obj, ref world_Size_Height_Value_Current_Label, -1, 0f);
		MyBehaviour.PosSetX(world_Size_Width_Value_Offset_Root, _layout.position_X._new.size.value_Offset * direction);
		MyBehaviour.Label_Language_Pivot(world_Size_Width_Value_Offset_Obj, ref world_Size_Width_Value_Offset_Label, -1, 0f);
		MyBehaviour.PosSetX(world_Size_Height_Value_Offset_Root, _layout.position_X._new.size.value_Offset * direction);
		MyBehaviour.Label_Language_Pivot(world_Size_Height_Value_Offset_Obj, ref world_Size_Height_Value_Offset_Label, -1, 0f);
		MyBehaviour.PosSetX(world_Size_Width_Text_New_Root, _layout.position_X._new.size.text_New * direction);
		MyBehaviour.Labels_Language_Pivot(world_Size_Width_Text_New_Objs, ref world_Size_Width_Text_New_Labels, MyBehaviour.right, 0f);
		MyBehaviour.PosSetX(world_Size_Height_Text_New_Root, _layout.position_X._new.size.text_New * direction);
		MyBehaviour.Labels_Language_Pivot(world_Size_Height_Text_New_Objs, ref world_Size_Height_Text_New_Labels, MyBehaviour.right, 0f);
		MyBehaviour.PosSetX(world_Size_Width_Colon_2_Obj, _layout.position_X._new.size.colon_2 * direction);
		MyBehaviour.PosSetX(world_Size_Height_Colon_2_Obj, _layout.position_X._new.size.colon_2 * direction);
		MyBehaviour.PosSetX(world_Size_Width_Value_New_Root, _layout.position_X._new.size.value_New * direction);
		MyBehaviour.Label_Language_Pivot(world_Size_Width_Value_New_Obj, ref world_Size_Width_Value_New_Label, -1, 0f);
		MyBehaviour.PosSetX(world_Size_Height_Value_New_Root, _layout.position_X._new.size.value_New * direction);
		MyBehaviour.Label_Language_Pivot(world_Size_Height_Value_New_Obj, ref world_Size_Height_Value_New_Label, -1, 0f);
		MyBehaviour.PosSetX(world_Size_Button_Width_Decrease, _layout.position_X._new.size.button.decrease * direction);
		MyBehaviour.PosSetX(world_Size_Button_Height_Decrease, _layout.position_X._new.size.button.decrease * direction);
		MyBehaviour.PosSetX(world_Size_Button_Width_Increase, _layout.position_X._new.size.button.increase * direction);
		MyBehaviour.PosSetX(world_Size_Button_Height_Increase, _layout.position_X._new.size.button.increase * direction);
	}

	/// <summary>
	/// Builds the header texts of the size page. The right-hand label shows the maximum size; with
	/// a max of 300 by 200 it reads "MAX 300 * 200" for English, "MAX 300 × 200" for other
	/// left-aligned languages, and the right-aligned form puts the height first and the fixed "MAX"
	/// text after it.
	/// </summary>
	private void World_Size_Refresh()
	{
		MyBehaviour.Language_Set(world_Size_Text_Left_Objs, ref world_Size_Text_Left_Labels, _size.texts.set_World_Size, -1);
		string maxText = _size.texts.max;
		string maxWidth = mag.tile.world_Size.max.width.ToString();
		string maxHeight = mag.tile.world_Size.max.height.ToString();
		string sizeText = string.Empty;
		if (Global.setting.language == _Language.type.english.id)
		{
			sizeText = maxWidth + " * " + maxHeight;
		}
		else if (MyBehaviour.Term_Language_Align_Right())
		{
			sizeText = maxHeight + " × " + maxWidth;
		}
		else
		{
			sizeText = maxWidth + " × " + maxHeight;
		}
		// Right-aligned languages write the finished text straight into the dynamic label after
		// activating the language objects. Other languages go through Language_Set with the
		// combined string.
		if (MyBehaviour.Term_Language_Align_Right())
		{
			maxText = MyBehaviour.String_Language_Fix(maxText);
			string text = sizeText + MyBehaviour.str_Spacebar + maxText;
			MyBehaviour.Language_Active(world_Size_Text_Right_Objs, ref world_Size_Text_Right_Labels, -1);
			MyBehaviour.Label_Text(ref world_Size_Text_Right_Labels[MyBehaviour.dynamic], text);
		}
		else
		{
			string text = maxText + MyBehaviour.str_Spacebar + sizeText;
			MyBehaviour.Language_Set(world_Size_Text_Right_Objs, ref world_Size_Text_Right_Labels, text, -1);
		}
		MyBehaviour.Language_Set(world_Size_Width_Text_Width_Objs, ref world_Size_Width_Text_Width_Labels, _size.texts.width, -1);
		MyBehaviour.Active(world_Size_Width_Colon_1_Obj, true);
		MyBehaviour.Language_Set(world_Size_Height_Text_Height_Objs, ref world_Size_Height_Text_Height_Labels, _size.texts.height, -1);
		MyBehaviour.Active(world_Size_Height_Colon_1_Obj, true);
	}

	/// <summary>
	/// Picks the on or off sprite for each of the four size buttons. Index 0 and 1 are width
	/// decrease and increase, 2 and 3 are height decrease and increase. The lower bound is one
	/// shared min for both dimensions, while the upper bound is per dimension. A value equal to a
	/// bound turns that button off; for example width == min shows the decrease button as off.
	/// </summary>
	private void World_Size_Button_Refresh()
	{
		if (_size.width > mag.tile.world_Size.min)
		{
			MyBehaviour.Sprite_Refresh(ref world_Size_Button_Size_Sprites[0], mag.ui.menu._button.adjust.sprite_Name.decrease + MyBehaviour.str_On, 0);
		}
		else
		{
			MyBehaviour.Sprite_Refresh(ref world_Size_Button_Size_Sprites[0], mag.ui.menu._button.adjust.sprite_Name.decrease + MyBehaviour.str_Off, 0);
		}
		if (_size.width < mag.tile.world_Size.max.width)
		{
			MyBehaviour.Sprite_Refresh(ref world_Size_Button_Size_Sprites[1], mag.ui.menu._button.adjust.sprite_Name.increase + MyBehaviour.str_On, 0);
		}
		else
		{
			MyBehaviour.Sprite_Refresh(ref world_Size_Button_Size_Sprites[1], mag.ui.menu._button.adjust.sprite_Name.increase + MyBehaviour.str_Off, 0);
		}
		if (_size.height > mag.tile.world_Size.min)
		{
			MyBehaviour.Sprite_Refresh(ref world_Size_Button_Size_Sprites[2], mag.ui.menu._button.adjust.sprite_Name.decrease + MyBehaviour.str_On, 0);
		}
		else
		{
			MyBehaviour.Sprite_Refresh(ref world_Size_Button_Size_Sprites[2], mag.ui.menu._button.adjust.sprite_Name.decrease + MyBehaviour.str_Off, 0);
		}
		if (_size.height < mag.tile.world_Size.max.height)
		{
			MyBehaviour.Sprite_Refresh(ref world_Size_Button_Size_Sprites[3], mag.ui.menu._button.adjust.sprite_Name.increase + MyBehaviour.str_On, 0);
		}
		else
		{
			MyBehaviour.Sprite_Refresh(ref world_Size_Button_Size_Sprites[3], mag.ui.menu._button.adjust.sprite_Name.increase + MyBehaviour.str_Off, 0);
		}
	}

	/// <summary>
	/// Numbers the four main buttons starting from -1 and then fills sprite_Name by those ids. The
	/// ids must be ordered before they are used as indexes, and the arrays in _Main.Button have
	/// exactly four entries, so a fifth button would need both a new Order call and larger arrays.
	/// </summary>
	private void Init_Main()
	{
		int order = -1;
		MyBehaviour.Order(ref order, ref _main.button.id._new);
		MyBehaviour.Order(ref order, ref _main.button.id.save);
		MyBehaviour.Order(ref order, ref _main.button.id.load);
		MyBehaviour.Order(ref order, ref _main.button.id.delete);
		MyBehaviour.Set(ref _main.button.sprite_Name[_main.button.id._new], _main.button.sprite_Names._new);
		MyBehaviour.Set(ref _main.button.sprite_Name[_main.button.id.save], _main.button.sprite_Names.save);
		MyBehaviour.Set(ref _main.button.sprite_Name[_main.button.id.load], _main.button.sprite_Names.load);
		MyBehaviour.Set(ref _main.button.sprite_Name[_main.button.id.delete], _main.button.sprite_Names.delete);
		Init_Main_Text();
	}

	/// <summary>
	/// Public so that the button captions can be rebuilt into _main.button.text separately from the
	/// id setup; it relies on the ids that Init_Main has already assigned.
	/// </summary>
	public void Init_Main_Text()
	{
		MyBehaviour.Set(ref _main.button.text[_main.button.id._new], _main.button.texts._new);
		MyBehaviour.Set(ref _main.button.text[_main.button.id.save], _main.button.texts.save);
		MyBehaviour.Set(ref _main.button.text[_main.button.id.load], _main.button.texts.load);
		MyBehaviour.Set(ref _main.button.text[_main.button.id.delete], _main.button.texts.delete);
	}

	/// <summary>
	/// Opens the main world page on the two-column button menu with a back close button. Page
	/// controls, bottom bar and the item page root are hidden because this page has no paging or
	/// confirm button.
	/// </summary>
	public void Main_Menu()
	{
		mag.ui.message.Disable(_State.menu.world, true);
		mag.ui.menu.Enable(mag.ui.menu._id.button_2);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(_main.title, -1);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom_Disable();
		MyBehaviour.Active(mag.ui.menu.item_Page_Root, false);
		Main_Refresh();
		mag.sound.Tap();
	}

	/// <summary>
	/// Applies sprite and caption per button index. The loop runs over the menu's button objects
	/// but indexes the four-entry arrays in _main.button, so it depends on that menu holding no
	/// more than four buttons after Button_2_Layout_Button_4.
	/// </summary>
	private void Main_Refresh()
	{
		mag.ui.menu.Button_2_Layout_Button_4();
		for (int i = 0; i < mag.ui.menu.button_2_Button_Objs.Length; i++)
		{
			MyBehaviour.Sprite_Refresh(ref mag.ui.menu.button_2_Button_Icon_Sprites[i], _main.button.sprite_Name[i], 0);
			MyBehaviour.Language_Set(mag.ui.menu.button_2_Button_Text_Objs[i], ref mag.ui.menu.button_2_Button_Text_Labels[i], _main.button.text[i], -1);
		}
	}

	/// <summary>
	/// Sets up the new-world data in a set order. It reads the colours, numbers the three sub-page
	/// buttons, then numbers the terrain and geology ids. After each run of Order calls, order is
	/// incremented once and used as the array length, and the arrays are then filled at the id
	/// positions. The button text array is sized from new_Button_Objs before Init_New_Text writes
	/// into it.
	/// </summary>
	private void Init_New()
	{
		Init_New_Color();
		int order = -1;
		MyBehaviour.Order(ref order, ref _new.button.id.terrain);
		MyBehaviour.Order(ref order, ref _new.button.id.geology);
		MyBehaviour.Order(ref order, ref _new.button.id.size);
		order = -1;
		MyBehaviour.Order(ref order, ref _new._terrain.id.plane);
		MyBehaviour.Order(ref order, ref _new._terrain.id.nature);
		// The counter is one step short of a count after the last Order call, so it is bumped
		// before sizing. The terrain ids then index a two-entry array.
		order++;
		_new.sprite_Names.terrains = new string[order];
		MyBehaviour.Set(ref _new.sprite_Names.terrains[_new._terrain.id.plane], _new.sprite_Names.terrain.plane);
		MyBehaviour.Set(ref _new.sprite_Names.terrains[_new._terrain.id.nature], _new.sprite_Names.terrain.nature);
		order = -1;
		MyBehaviour.Order(ref order, ref _new._geology.id.grass.light);
		MyBehaviour.Order(ref order, ref _new._geology.id.grass.dark);
		MyBehaviour.Order(ref order, ref _new._geology.id.stone);
		MyBehaviour.Order(ref order, ref _new._geology.id.desert);
		MyBehaviour.Order(ref order, ref _new._geology.id.snow);
		MyBehaviour.Order(ref order, ref _new._geology.id.volcano);
		order++;
		_new.sprite_Names.geologys = new string[order];
		MyBehaviour.Set(ref _new.sprite_Names.geologys[_new._geology.id.grass.light], _new.sprite_Names.geology.grass.light);
		MyBehaviour.Set(ref _new.sprite_Names.geologys[_new._geology.id.grass.dark], _new.sprite_Names.geology.grass.dark);
		MyBehaviour.Set(ref _new.sprite_Names.geologys[_new._geology.id.stone], _new.sprite_Names.geology.stone);
		MyBehaviour.Set(ref _new.sprite_Names.geologys[_new._geology.id.desert], _new.sprite_Names.geology.desert);
		MyBehaviour.Set(ref _new.sprite_Names.geologys[_new._geology.id.snow], _new.sprite_Names.geology.snow);
		MyBehaviour.Set(ref _new.sprite_Names.geologys[_new._geology.id.volcano], _new.sprite_Names.geology.volcano);
		// Merges the bitmap and dynamic label arrays into the jagged per-button arrays, so that
		// New_Main_Refresh can set every button caption with one Language_Sets call.
		MyBehaviour.Language_Combine(ref new_Button_Text_Objs, ref new_Button_Text_Labels, ref new_Button_Text_Bitmap_Objs, ref new_Button_Text_Bitmap_Labels, ref new_Button_Text_Dynamic_Objs, ref new_Button_Text_Dynamic_Labels, new_Button_Objs.Length);
		_new.button.text = new string[new_Button_Objs.Length];
		Init_New_Text();
	}

	/// <summary>
	/// Copies the standard morning, twilight and night colours from the background periods once, so
	/// that the preview refreshes can reuse them without going back to mag.bg.
	/// </summary>
	private void Init_New_Color()
	{
		_new._color.morning.bg = mag.bg.period._type.morning.standard.color_;
		_new._color.morning.shader = mag.bg.period._type.morning.standard.shader;
		_new._color.twilight.bg = mag.bg.period._type.twilight.standard.color_;
		_new._color.twilight.shader = mag.bg.period._type.twilight.standard.shader;
		_new._color.night.bg = mag.bg.period._type.night.standard.color_;
		_new._color.night.shader = mag.bg.period._type.night.standard.shader;
	}

	public void Init_New_Text()
	{
		MyBehaviour.Set(ref _new.button.text[_new.button.id.terrain], _new.button.texts.terrain);
		MyBehaviour.Set(ref _new.button.text[_new.button.id.geology], _new.button.texts.geology);
		MyBehaviour.Set(ref _new.button.text[_new.button.id.size], _new.button.texts.size);
	}

	/// <summary>
	/// Opens the new-world overview page. With Is_Default, the working size is seeded from the
	/// current tile world size and each dimension is clamped down to its maximum; for example a
	/// current 400 x 250 with max 300 x 300 becomes 300 x 250. Without it, _size keeps whatever
	/// values the last visit or size change left.
	/// </summary>
	public void New_Main(bool Is_Default = false)
	{
		mag.ui.message.Disable(_State.menu._world._new.main, true);
		mag.ui.menu.Enable(mag.ui.menu._id.world_New.main);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(_new.title, -1);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom(_new.bottom_Button.position, _new.bottom_Button.text);
		mag.ui.menu.Bottom_Button_On(-1);
		MyBehaviour.Active(mag.ui.menu.item_Page_Root, false);
		if (Is_Default)
		{
			MyBehaviour.Set(ref _size.width, mag.tile.world_Size.width);
			MyBehaviour.Set(ref _size.height, mag.tile.world_Size.height);
			if (_size.width > mag.tile.world_Size.max.width)
			{
				MyBehaviour.Set(ref _size.width, mag.tile.world_Size.max.width);
			}
			if (_size.height > mag.tile.world_Size.max.height)
			{
				MyBehaviour.Set(ref _size.height, mag.tile.world_Size.max.height);
			}
		}
		New_Main_Layout();
		New_Main_Refresh();
		mag.sound.Tap();
	}

	/// <summary>
	/// Mirrors the two columns and the size name and value roots by direction. The value labels are
	/// pivoted toward the mirrored side and the value objects are reset to x 0 inside their root,
	/// so the numbers stay aligned after a direction change. The size background is flipped by a
	/// scale of direction.
	/// </summary>
	private void New_Main_Layout()
	{
		int direction = Global.layout.direction;
		MyBehaviour.PosSetX(new_Button_Root, MyExtension.Opposite(_layout.position_X._new.main.side) * direction);
		MyBehaviour.PosSetX(new_Right_Root, _layout.position_X._new.main.side * direction);
		MyBehaviour.PosSetX(new_Size_Text_Root, _layout.position_X._new.main.size.name * direction);
		MyBehaviour.PosSetX(new_Size_Value_Root, _layout.position_X._new.main.size.value * direction);
		if (direction == MyBehaviour.right)
		{
			new_Size_Width_Value_Label.pivot = UIWidget.Pivot.Right;
			new_Size_Height_Value_Label.pivot = UIWidget.Pivot.Right;
		}
		else
		{
			new_Size_Width_Value_Label.pivot = UIWidget.Pivot.Left;
			new_Size_Height_Value_Label.pivot = UIWidget.Pivot.Left;
		}
		MyBehaviour.PosSetsX(new_Size_Value_Objs, 0f);
		MyBehaviour.ScaleSetX(new_Size_Bg_Obj, direction);
	}

	/// <summary>
	/// Sets all static captions and then the dynamic values. New_Main_Refresh_Value alone is reused
	/// where only the selection or size changes.
	/// </summary>
	private void New_Main_Refresh()
	{
		MyBehaviour.Language_Sets(new_Button_Text_Objs, ref new_Button_Text_Labels, _new.button.text, -1);
		MyBehaviour.Language_Set(new_Size_Width_Text_Objs, ref new_Size_Width_Text_Labels, _new.texts.width, -1);
		MyBehaviour.Language_Set(new_Size_Height_Text_Objs, ref new_Size_Height_Text_Labels, _new.texts.height, -1);
		MyBehaviour.Language_Set(new_Button_Default_Text_Objs, ref new_Button_Default_Text_Labels, _new.texts._default, -1);
		New_Main_Refresh_Value();
	}

	/// <summary>
	/// Composes the preview sprite name as root plus geology suffix plus terrain suffix; for
	/// example the stone geology with the nature terrain gives
	/// "UI_Menu_World_New_Preview_Stone_Nature". Volcano previews use the twilight background and
	/// shader colours; every other geology uses the morning colours.
	/// </summary>
	private void New_Main_Refresh_Value()
	{
		string spriteName = _new.sprite_Names.root;
		MyBehaviour.String_Add(ref spriteName, _new.sprite_Names.geologys[Global.world.geology], 0);
		MyBehaviour.String_Add(ref spriteName, _new.sprite_Names.terrains[Global.world.terrain], 0);
		MyBehaviour.Sprite_Refresh(ref new_Preview_Main_Sprite, spriteName, 0);
		if (Global.world.geology != _new._geology.id.volcano)
		{
			MyBehaviour.Sprite_Color(ref new_Preview_Bg_Color_Sprite, _new._color.morning.bg);
			MyBehaviour.Sprite_Color(ref new_Preview_Shader_Sprite, _new._color.morning.shader);
		}
		else
		{
			MyBehaviour.Sprite_Color(ref new_Preview_Bg_Color_Sprite, _new._color.twilight.bg);
			MyBehaviour.Sprite_Color(ref new_Preview_Shader_Sprite, _new._color.twilight.shader);
		}
		MyBehaviour.Label_Text(ref new_Size_Width_Value_Label, _size.width.ToString());
		MyBehaviour.Label_Text(ref new_Size_Height_Value_Label, _size.height.ToString());
	}

	/// <summary>
	/// Resets terrain, geology and size to their defaults and redraws only the values, because the
	/// layout and captions of the page have not changed.
	/// </summary>
	public void Input_New_Main_Default()
	{
		New_Main_Default();
		New_Main_Refresh_Value();
		mag.sound.Tap();
	}

	private void New_Main_Default()
	{
		New_Main_Default_Terrain();
		New_Main_Default_Size();
	}

	/// <summary>
	/// Stores the defaults (nature terrain, light grass geology) in both Global.world and
	/// PlayerPrefs through PlayerPrefs_Save, so the reset also persists.
	/// </summary>
	private void New_Main_Default_Terrain()
	{
		MyBehaviour.PlayerPrefs_Save(Global._data_Name.world_New.terrain, ref Global.world.terrain, _new._terrain.id.nature);
		MyBehaviour.PlayerPrefs_Save(Global._data_Name.world_New.geology, ref Global.world.geology, _new._geology.id.grass.light);
	}

	/// <summary>
	/// Uses the standard world size, not the current one, unlike the Is_Default path of New_Main.
	/// </summary>
	private void New_Main_Default_Size()
	{
		MyBehaviour.Set(ref _size.width, mag.tile.world_Size.standard.width);
		MyBehaviour.Set(ref _size.height, mag.tile.world_Size.standard.height);
	}

	public void Input_New_Confirm()
	{
		mag.ui.message.Confirm(_State.menu._world._new.confirm, _new.messages.confirm.title, _new.messages.confirm.content, -1);
		mag.sound.Tap();
	}

	/// <summary>
	/// Commits the chosen size to Global.world.size with is_Select set, closes any recording and
	/// camera, and stops gameplay music and background sound before a new world is built. In single
	/// mode loading starts at once; otherwise the multiplayer session is disconnected with the
	/// world-new state instead of calling New_Start here.
	/// </summary>
	public void Input_New_Confirm_Yes()
	{
		MyBehaviour.True(ref Global.world.size.is_Select);
		MyBehaviour.Set(ref Global.world.size.width, _size.width);
		MyBehaviour.Set(ref Global.world.size.height, _size.height);
		mag.ui.gameplay.video.Check__Record__Close();
		mag.bg.camera.Check__Camera__Close();
		mag.sound.Tap();
		mag.sound.Bgm__Gameplay__Stop();
		mag.bg.Sound__Disable();
		if (mag.multi.Term_Single_Mode())
		{
			New_Start();
		}
		else
		{
			mag.multi.Disconnect__Initiative(mag.multi._disconnect.states.world._new);
		}
	}

	public void Input_New_Confirm_No()
	{
		mag.ui.message.Disable(_State.menu._world._new.main, true);
		mag.sound.Tap();
	}

	public void New_Start()
	{
		mag.ui.loading.In(mag.ui.loading.states._new);
	}

	/// <summary>
	/// Opens the terrain picker with the same menu setup as the overview, then shows the cursor
	/// that New_Terrain_Refresh_Set moves onto the selected button.
	/// </summary>
	public void New_Terrain()
	{
		mag.ui.message.Disable(_State.menu._world._new.terrain, true);
		mag.ui.menu.Enable(mag.ui.menu._id.world_New.terrain);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(_new.title, -1);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom(_new.bottom_Button.position, _new.bottom_Button.text);
		mag.ui.menu.Bottom_Button_On(-1);
		MyBehaviour.Active(mag.ui.menu.item_Page_Root, false);
		New_Terrain_Layout();
		MyBehaviour.Active(new_Terrain_Cursor_Obj, true);
		New_Terrain_Refresh();
		mag.sound.Tap();
	}

	/// <summary>
	/// Places the two terrain buttons symmetrically at minus and plus the button offset, 25.5
	/// units, flipped by direction; index 0 is the plane button and index 1 the nature button.
	/// </summary>
	private void New_Terrain_Layout()
	{
		int direction = Global.layout.direction;
		MyBehaviour.PosSetX(new_Terrain_Button_Objs[0], MyExtension.Opposite(_layout.position_X._new.terrain.button) * direction);
		MyBehaviour.PosSetX(new_Terrain_Button_Objs[1], _layout.position_X._new.terrain.button * direction);
	}

	/// <summary>
	/// Draws each terrain button with the current geology, so the choices preview that combination,
	/// and applies the twilight colours for volcano as in the overview preview.
	/// </summary>
	private void New_Terrain_Refresh()
	{
		MyBehaviour.Language_Set(new_Terrain_Text_Objs, ref new_Terrain_Text_Labels, _new._terrain.text, -1);
		string spriteRoot = _new.sprite_Names.root + _new.sprite_Names.geologys[Global.world.geology];
		MyBehaviour.Sprite_Refresh(ref new_Terrain_Button_Main_Sprites[_new._terrain.id.plane], spriteRoot + _new.sprite_Names.terrain.plane, 0);
		MyBehaviour.Sprite_Refresh(ref new_Terrain_Button_Main_Sprites[_new._terrain.id.nature], spriteRoot + _new.sprite_Names.terrain.nature, 0);
		if (Global.world.geology != _new._geology.id.volcano)
		{
			MyBehaviour.Sprites_Color(ref new_Terrain_Button_Bg_Color_Sprites, _new._color.morning.bg, 0, 0);
			MyBehaviour.Sprites_Color(ref new_Terrain_Button_Shader_Sprites, _new._color.morning.shader, 0, 0);
		}
		else
		{
			MyBehaviour.Sprites_Color(ref new_Terrain_Button_Bg_Color_Sprites, _new._color.twilight.bg, 0, 0);
			MyBehaviour.Sprites_Color(ref new_Terrain_Button_Shader_Sprites, _new._color.twilight.shader, 0, 0);
		}
		New_Terrain_Refresh_Set();
	}

	/// <summary>
	/// Moves the cursor to the x of the button at index Global.world.terrain, which assumes that
	/// terrain ids equal button indexes.
	/// </summary>
	private void New_Terrain_Refresh_Set()
	{
		MyBehaviour.PosSetX(new_Terrain_Cursor_Obj, MyExtension.PosX(new_Terrain_Button_Objs[Global.world.terrain]));
	}

	/// <summary>
	/// Saves and moves the cursor only when the choice differs; a repeated tap plays the sound but
	/// writes nothing.
	/// </summary>
	public void Input_New_Terrain(int Id)
	{
		if (Global.world.terrain != Id)
		{
			MyBehaviour.PlayerPrefs_Save(Global._data_Name.world_New.terrain, ref Global.world.terrain, Id);
			New_Terrain_Refresh_Set();
		}
		mag.sound.Tap();
	}

	public void New_Geology()
	{
		mag.ui.message.Disable(_State.menu._world._new.geology, true);
		mag.ui.menu.Enable(mag.ui.menu._id.world_New.geology);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(_new.title, -1);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom(_new.bottom_Button.position, _new.bottom_Button.text);
		mag.ui.menu.Bottom_Button_On(-1);
		MyBehaviour.Active(mag.ui.menu.item_Page_Root, false);
		New_Geology_Layout();
		MyBehaviour.Active(new_Geology_Cursor_Obj, true);
		New_Geology_Refresh();
		mag.sound.Tap();
	}

	/// <summary>
	/// Spreads the geology buttons over a row that starts from the negated Half of (count - 1) *
	/// interval and steps by the 17-unit interval. With six buttons the span passed to Half is 5 *
	/// 17 = 85, and each x is multiplied by direction to mirror the row.
	/// </summary>
	private void New_Geology_Layout()
	{
		int direction = Global.layout.direction;
		float start = MyExtension.Opposite(MyExtension.Half((new_Geology_Button_Objs.Length - 1) * _layout.position_X._new.geology.button_Interval));
		for (int i = 0; i < new_Geology_Button_Objs.Length; i++)
		{
			float x = (start + i * _layout.position_X._new.geology.button_Interval) * direction;
			MyBehaviour.PosSetX(new_Geology_Button_Objs[i], x);
		}
	}

	private void New_Geology_Refresh()
	{
		MyBehaviour.Language_Set(new_Geology_Text_Objs, ref new_Geology_Text_Labels, _new._geology.text, -1);
		New_Geology_Refresh_Set();
	}

	/// <summary>
	/// The cursor takes the x of the button at index Global.world.geology, so geology ids must
	/// match the order of new_Geology_Button_Objs.
	/// </summary>
	private void New_Geology_Refresh_Set()
	{
		MyBehaviour.PosSetX(new_Geology_Cursor_Obj, MyExtension.PosX(new_Geology_Button_Objs[Global.world.geology]));
	}

	/// <summary>
	/// Same rule as Input_New_Terrain: a change is saved to PlayerPrefs and moves the cursor, and
	/// an unchanged id only plays the tap.
	/// </summary>
	public void Input_New_Geology(int Id)
	{
		if (Global.world.geology != Id)
		{
			MyBehaviour.PlayerPrefs_Save(Global._data_Name.world_New.geology, ref Global.world.geology, Id);
			New_Geology_Refresh_Set();
		}
		mag.sound.Tap();
	}

	/// <summary>
	/// Opens the shared world-size page. It uses the size-specific bottom position of 45 but the
	/// overview's bottom text.
	/// </summary>
	public void New_Size()
	{
		mag.ui.message.Disable(_State.menu._world._new.size, true);
		mag.ui.menu.Enable(mag.ui.menu._id.world_Size);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(_new.title, -1);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom(_new.size.bottom_Button.position, _new.bottom_Button.text);
		mag.ui.menu.Bottom_Button_On(-1);
		MyBehaviour.Active(mag.ui.menu.item_Page_Root, false);
		World_Size_Layout();
		New_Size_Refresh();
		mag.sound.Tap();
	}

	/// <summary>
	/// Shows only the current values on the shared size widgets. The offset, "new" text, second
	/// colon and new-value objects are hidden, which leaves one value column per dimension.
	/// </summary>
	private void New_Size_Refresh()
	{
		World_Size_Refresh();
		MyBehaviour.Active(world_Size_Width_Value_Current_Obj, true);
		MyBehaviour.Label_Text(ref world_Size_Width_Value_Current_Label, _size.width.ToString());
		MyBehaviour.Active(world_Size_Width_Value_Offset_Obj, false);
		MyBehaviour.Active(world_Size_Width_Text_New_Root, false);
		MyBehaviour.Active(world_Size_Width_Colon_2_Obj, false);
		MyBehaviour.Active(world_Size_Width_Value_New_Obj, false);
		MyBehaviour.Active(world_Size_Height_Value_Current_Obj, true);
		MyBehaviour.Label_Text(ref world_Size_Height_Value_Current_Label, _size.height.ToString());
		MyBehaviour.Active(world_Size_Height_Value_Offset_Obj, false);
		MyBehaviour.Active(world_Size_Height_Text_New_Root, false);
		MyBehaviour.Active(world_Size_Height_Colon_2_Obj, false);
		MyBehaviour.Active(world_Size_Height_Value_New_Obj, false);
		New_Size_Refresh_Value();
	}

	/// <summary>
	/// Rewrites both current values and the button sprites. Input_New_Size_Change calls it after a
	/// successful step, so the off sprites appear as soon as a bound is reached.
	/// </summary>
	private void New_Size_Refresh_Value()
	{
		MyBehaviour.Label_Text(ref world_Size_Width_Value_Current_Label, _size.width.ToString());
		MyBehaviour.Label_Text(ref world_Size_Height_Value_Current_Label, _size.height.ToString());
		World_Size_Button_Refresh();
	}

	/// <summary>
	/// Changes one dimension by size_Toggle_Per, which is 100. Any Type other than width_int is
	/// treated as height, and any Value other than decrease_int as an increase. A step that would
	/// leave the range is ignored; for example width 200 with min 200 cannot decrease, so nothing
	/// is refreshed and only the tap sound plays.
	/// </summary>
	public void Input_New_Size_Change(int Type, int Value)
	{
		bool isChanged = false;
		if (Type == MyBehaviour.width_int)
		{
			if (Value == MyBehaviour.decrease_int)
			{
				int width = _size.width - _size.size_Toggle_Per;
				if (width >= mag.tile.world_Size.min)
				{
					MyBehaviour.Set(ref _size.width, width);
					MyBehaviour.True(ref isChanged);
				}
			}
			else
			{
				int width = _size.width + _size.size_Toggle_Per;
				if (width <= mag.tile.world_Size.max.width)
				{
					MyBehaviour.Set(ref _size.width, width);
					MyBehaviour.True(ref isChanged);
				}
			}
		}
		else if (Value == MyBehaviour.decrease_int)
		{
			int height = _size.height - _size.size_Toggle_Per;
			if (height >= mag.tile.world_Size.min)
			{
				MyBehaviour.Set(ref _size.height, height);
				MyBehaviour.Active(ref isChanged, true);
			}
		}
		else
		{
			int height = _size.height + _size.size_Toggle_Per;
			if (height <= mag.tile.world_Size.max.height)
			{
				MyBehaviour.Set(ref _size.height, height);
				MyBehaviour.Active(ref isChanged, true);
			}
		}
		if (isChanged)
		{
			New_Size_Refresh_Value();
		}
		mag.sound.Tap();
	}

	/// <summary>
	/// Numbers the five slot-grid modes from -1; worlds.state is compared against these values
	/// everywhere below.
	/// </summary>
	private void Init_Data()
	{
		int order = -1;
		MyBehaviour.Order(ref order, ref worlds.states.save);
		MyBehaviour.Order(ref order, ref worlds.states.load);
		MyBehaviour.Order(ref order, ref worlds.states.delete);
		MyBehaviour.Order(ref order, ref worlds.states.cloud.upload);
		MyBehaviour.Order(ref order, ref worlds.states.cloud.download);
	}

	/// <summary>
	/// Enters the slot grid for a mode. The menu message state and the title are chosen only for
	/// save, load and delete; any other mode passes state 0 and an empty title. Reset runs before
	/// refresh so that no selection or cursor from an earlier visit survives into the new grid.
	/// </summary>
	private void Data_Active(int State)
	{
		MyBehaviour.Set(ref worlds.state, State);
		int state = 0;
		if (worlds.state == worlds.states.save)
		{
			MyBehaviour.Set(ref state, _State.menu._world.save);
		}
		else if (worlds.state == worlds.states.load)
		{
			MyBehaviour.Set(ref state, _State.menu._world.load);
		}
		else if (worlds.state == worlds.states.delete)
		{
			MyBehaviour.Set(ref state, _State.menu._world.delete);
		}
		mag.ui.message.Disable(state, true);
		mag.ui.menu.Enable(mag.ui.menu._id.data);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		string title = string.Empty;
		if (worlds.state == worlds.states.save)
		{
			MyBehaviour.Set(ref title, worlds.title.save);
		}
		else if (worlds.state == worlds.states.load)
		{
			MyBehaviour.Set(ref title, worlds.title.load);
		}
		else if (worlds.state == worlds.states.delete)
		{
			MyBehaviour.Set(ref title, worlds.title.delete);
		}
		mag.ui.menu.Title(title, -1);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom(worlds.bottom_Button.position, _new.bottom_Button.text);
		MyBehaviour.Active(mag.ui.menu.item_Page_Root, false);
		Data_Layout();
		Data_Slot_Reset();
		Data_Slot_Refresh();
		mag.sound.Tap();
	}

	/// <summary>
	/// Lays the slot grid out in columns of data_Slot_Objs.Length / 3 slots per row, with only x
	/// set here. With 15 slots there are 5 columns, start = 15 / 3 / 2 = 2 intervals to the left,
	/// so x is -28, -14, 0, 14 and 28 (times direction), and slots 5 to 14 repeat these columns
	/// through the modulo.
	/// </summary>
	public void Data_Layout()
	{
		int direction = Global.layout.direction;
		MyBehaviour.PosSetX(data_Snapshot_Root, _layout.position_X.data.screenshot.root * direction);
		MyBehaviour.PosSetX(data__Snapshot__Zoom__Root, _layout.position_X.data.screenshot.zoom * direction);
		MyBehaviour.PosSetX(data_Slot_Root, _layout.position_X.data.slot.root * direction);
		MyBehaviour.Layout_Page_Button(data__Button__Page__Roots, data__Button__Page__Objs, _layout.position_X.data.slot.button_Page);
		// Integer division happens before the multiply, so an even column count is not centred;
		// with 12 slots there are 4 columns, start is -28 and the columns run -28 to 14.
		float start = data_Slot_Objs.Length / 3 / 2 * MyExtension.Opposite(_layout.position_X.data.slot.slot_Interval) * direction;
		for (int i = 0; i < data_Slot_Objs.Length; i++)
		{
			int column = i;
			if (column >= data_Slot_Objs.Length / 3)
			{
				column %= data_Slot_Objs.Length / 3;
			}
			float x = start + _layout.position_X.data.slot.slot_Interval * column * direction;
			MyBehaviour.PosSetX(data_Slot_Objs[i], x);
		}
	}

	/// <summary>
	/// Shows slots 1 to slotCount for the current page. slotCount is the number of purchased slots,
	/// plus one "add" slot when fewer than id_Max are owned and the mode is not a cloud mode.
	/// Example: 7 owned, 15 per page, page 1 gives slots 1 to 7 with labels, slot 8 with the add
	/// sprite and slots 9 to 15 hidden.
	/// </summary>
	public void Data_Slot_Refresh()
	{
		int page = Data_Slot_Page();
		bool isCheckKey = Data_Slot_Check_Key();
		bool canAdd = false;
		int slotCount = Global._data.slot_Number;
		if (Global._data.slot_Number < worlds.slot.id_Max && worlds.state != worlds.states.cloud.upload && worlds.state != worlds.states.cloud.download)
		{
			MyBehaviour.True(ref canAdd);
			slotCount++;
		}
		else
		{
			MyBehaviour.False(ref canAdd);
		}
		for (int i = 0; i < data_Slot_Objs.Length; i++)
		{
			int id = Data_Slot_To_Id(i, page);
			if (id <= slotCount)
			{
				MyBehaviour.Active(data_Slot_Objs[i], true);
				if (!canAdd || id <= Global._data.slot_Number)
				{
					MyBehaviour.Active(data_Slot_Label_Objs[i], true);
					MyBehaviour.Label_Text(ref data_Slot_Labels[i], id.ToString());
					// Labels with three digits shrink by offset per digit beyond two, so id 100
					// gets scale 0.45 - 0.05 = 0.40 and ids below 100 keep 0.45.
					if (id.ToString().Length > 2)
					{
						int extraDigits = id.ToString().Length - 2;
						MyBehaviour.ScaleSet(data_Slot_Label_Objs[i], worlds.slot.label_Size.standard - worlds.slot.label_Size.offset * extraDigits);
					}
					else
					{
						MyBehaviour.ScaleSet(data_Slot_Label_Objs[i], worlds.slot.label_Size.standard);
					}
					// Filled slots use the orange label and on sprite, empty ones the brown label
					// and off sprite; where keys are not checked every owned slot counts as
					// filled.
					if (Term_Data_Slot_Have_Data(isCheckKey, id))
					{
						MyBehaviour.Label_Color(ref data_Slot_Labels[i], _Palette._orange.b._1);
						MyBehaviour.Sprite_Refresh(ref data_Slot_Sprites[i], worlds.slot.sprite_Name.slot_On, 0);
					}
					else
					{
						MyBehaviour.Label_Color(ref data_Slot_Labels[i], _Palette._brown.b._1);
						MyBehaviour.Sprite_Refresh(ref data_Slot_Sprites[i], worlds.slot.sprite_Name.slot_Off, 0);
					}
				}
				else if (canAdd && id > Global._data.slot_Number)
				{
					MyBehaviour.Active(data_Slot_Label_Objs[i], false);
					MyBehaviour.Sprite_Refresh(ref data_Slot_Sprites[i], worlds.slot.sprite_Name.slot_Add, 0);
				}
			}
			else
			{
				MyBehaviour.Active(data_Slot_Objs[i], false);
			}
		}
		// Page count covers the add slot as well; with 15 owned plus the add slot and 15 per page,
		// ceil(16 / 15) = 2 pages.
		int pageMax = Mathf.CeilToInt((float)slotCount / data_Slot_Objs.Length);
		mag.ui.menu.Page_Button_Check(page, pageMax, data__Button__Page__Roots);
	}

	/// <summary>
	/// Each mode keeps its own page number in a different store: Global._data for save, load and
	/// delete, and the cloud share and download data for the two cloud modes. Pages are 1-based for
	/// Data_Slot_To_Id, and any other mode returns 0.
	/// </summary>
	private int Data_Slot_Page()
	{
		int page = 0;
		if (worlds.state == worlds.states.save)
		{
			MyBehaviour.Set(ref page, Global._data.page.save);
		}
		else if (worlds.state == worlds.states.load)
		{
			MyBehaviour.Set(ref page, Global._data.page.load);
		}
		else if (worlds.state == worlds.states.delete)
		{
			MyBehaviour.Set(ref page, Global._data.page.delete);
		}
		else if (worlds.state == worlds.states.cloud.upload)
		{
			MyBehaviour.Set(ref page, mag.network.single.world_Cloud.share._select.page);
		}
		else if (worlds.state == worlds.states.cloud.download)
		{
			MyBehaviour.Set(ref page, mag.network.single.world_Cloud.download._data.page);
		}
		return page;
	}

	/// <summary>
	/// Decides whether slot contents must be checked on disk. Save mode and cloud download skip the
	/// check; load, delete and cloud upload perform it.
	/// </summary>
	private bool Data_Slot_Check_Key()
	{
		if (worlds.state == worlds.states.save)
		{
			return false;
		}
		if (worlds.state == worlds.states.load)
		{
			return true;
		}
		if (worlds.state == worlds.states.delete)
		{
			return true;
		}
		if (worlds.state == worlds.states.cloud.upload)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns true whenever keys are not checked. Otherwise the upload mode needs the stricter
	/// upload file set, and the other modes need the directory and world-size file.
	/// </summary>
	private bool Term_Data_Slot_Have_Data(bool Is_Check_Key, int Id)
	{
		if (Is_Check_Key)
		{
			if (worlds.state == worlds.states.save || worlds.state == worlds.states.load || worlds.state == worlds.states.delete || worlds.state == worlds.states.cloud.download)
			{
				return Slot__Exist__Check(Id);
			}
			if (worlds.state == worlds.states.cloud.upload)
			{
				return Slot__Exist__Check__World_Cloud__Upload(Id);
			}
		}
		return true;
	}

	/// <summary>
	/// Turns a slot index on a page into a 1-based global slot id; index 4 on page 2 with 15 slots
	/// per page gives 4 + 1 + 15 = 20.
	/// </summary>
	private int Data_Slot_To_Id(int Id_Origin, int Page)
	{
		return Id_Origin + 1 + (Page - 1) * data_Slot_Objs.Length;
	}

	/// <summary>
	/// Page is one of the per-mode page fields that Data_Slot_Page reads, so changing it through
	/// ref makes the refresh draw the new page. No clamp is applied here. The reset afterwards
	/// drops the selection, because the cursor's slot now shows a different id.
	/// </summary>
	public void Input_Data_Page(ref int Page, int Toggle, bool Is_Check_Key)
	{
		Page += Toggle;
		Data_Slot_Refresh();
		Data_Slot_Reset();
		mag.sound.Tap();
	}

	/// <summary>
	/// Returns the preview to its "select data" state and clears id_Select to 0, which the
	/// existence checks treat as no slot; it also turns the bottom confirm button off until a slot
	/// is chosen.
	/// </summary>
	public void Data_Slot_Reset()
	{
		MyBehaviour.Active(data__Snapshot__Zoom__Root, false);
		MyBehaviour.Active(data_Snapshot_Texture_Obj, false);
		MyBehaviour.Active(data_Snapshot_Empty_Obj, true);
		MyBehaviour.Active(data_Snapshot_Text_Root, true);
		MyBehaviour.Language_Set(data_Snapshot_Text_Objs, ref data_Snapshot_Text_Labels, worlds.screenshot._text.select_Data, -1);
		MyBehaviour.Active(data_World_Size_Label_Obj, false);
		MyBehaviour.Zero(ref worlds.slot.id_Select);
		MyBehaviour.Active(data_Cursor, false);
		mag.ui.menu.Bottom_Button_Off(-1);
	}

	/// <summary>
	/// Id is the index on the page; it is stored in slot_Id for the unlock effect before it is
	/// converted to a global id. Within the owned slots, save and cloud download accept any slot,
	/// while the other modes accept only slots with data. Tapping the already selected slot only
	/// plays the sound. A slot beyond the owned count opens the buy dialog unless a cloud mode is
	/// active.
	/// </summary>
	public void Input_Data_Slot(int Id)
	{
		MyBehaviour.Set(ref worlds.slot.slot_Id, Id);
		int page = Data_Slot_Page();
		bool isCheckKey = Data_Slot_Check_Key();
		int id = Data_Slot_To_Id(Id, page);
		if (id <= Global._data.slot_Number)
		{
			bool isExist = Slot__Exist__Check(id);
			if (worlds.state == worlds.states.save || worlds.state == worlds.states.cloud.download || isExist)
			{
				if (worlds.slot.id_Select != id)
				{
					MyBehaviour.Set(ref worlds.slot.id_Select, id);
					// The cursor is reparented to the tapped slot and zeroed so it sits on that
					// slot wherever the grid layout put it.
					MyBehaviour.True(data_Cursor);
					MyBehaviour.Parent(data_Cursor, data_Slot_Objs[Id]);
					MyBehaviour.PosSet(data_Cursor, 0f, 0f);
					mag.ui.menu.Bottom_Button_On(-1);
					if (isExist)
					{
						Data_Slot_Snapshot(id);
						// After counter_Max (20) counted selections, the counter restarts and
						// UnloadUnusedAssets runs, which releases loaded assets that are no longer
						// referenced, such as earlier snapshot textures.
						worlds.screenshot.counter++;
						if (worlds.screenshot.counter >= worlds.screenshot.counter_Max)
						{
							MyBehaviour.Zero(ref worlds.screenshot.counter);
							Resources.UnloadUnusedAssets();
						}
					}
					else
					{
						Data_Slot_Data_Disable();
						MyBehaviour.Active(data_World_Size_Label_Obj, false);
					}
				}
				mag.sound.Tap();
			}
		}
		else if (worlds.state != worlds.states.cloud.upload && worlds.state != worlds.states.cloud.download)
		{
			Data_Slot_Add_Confirm();
		}
	}

	/// <summary>
	/// Fills the preview for an existing slot. Snapshot_Read shows the image only if the file
	/// exists; otherwise the "no snapshot" text is set. The size label appears only when
	/// Term__World_Size reads a width and height from the slot's size file, written as width *
	/// height in layout direction.
	/// </summary>
	private void Data_Slot_Snapshot(int Id)
	{
		string path = mag.data.snapshot.Path(Id);
		Snapshot_Read(path);
		if (MyBehaviour.File_Exist(path))
		{
			worlds.screenshot.counter++;
		}
		else
		{
			Data_Slot_Snapshot_Disable();
		}
		string sizePath = mag.data.File__Path__World_Size(Id);
		int width = 0;
		int height = 0;
		if (mag.data.Term__World_Size(ref width, ref height, sizePath))
		{
			MyBehaviour.Active(data_World_Size_Label_Obj, true);
			string text = MyBehaviour.String_Combine_Layout_Direction(width.ToString(), " * ", height.ToString());
			MyBehaviour.Label_Text(ref data_World_Size_Label, text);
		}
		else
		{
			MyBehaviour.Active(data_World_Size_Label_Obj, false);
		}
	}

	private void Data_Slot_Snapshot_Disable()
	{
		MyBehaviour.Active(data__Snapshot__Zoom__Root, false);
		MyBehaviour.Active(data_Snapshot_Texture_Obj, false);
		MyBehaviour.Active(data_Snapshot_Empty_Obj, true);
		MyBehaviour.Active(data_Snapshot_Text_Root, true);
		MyBehaviour.Language_Set(data_Snapshot_Text_Objs, ref data_Snapshot_Text_Labels, worlds.screenshot._text.no_Snapshot, -1);
	}

	private void Data_Slot_Data_Disable()
	{
		MyBehaviour.Active(data__Snapshot__Zoom__Root, false);
		MyBehaviour.Active(data_Snapshot_Texture_Obj, false);
		MyBehaviour.Active(data_Snapshot_Empty_Obj, true);
		MyBehaviour.Active(data_Snapshot_Text_Root, true);
		MyBehaviour.Language_Set(data_Snapshot_Text_Objs, ref data_Snapshot_Text_Labels, worlds.screenshot._text.no_Data, -1);
	}

	/// <summary>
	/// Opens the buy message and the currency display together, so the candy balance is visible
	/// while the player decides.
	/// </summary>
	private void Data_Slot_Add_Confirm()
	{
		mag.ui.message.Buy(_State.menu._world.slot.buy);
		mag.ui.currency.Enable();
		mag.sound.Tap();
	}

	/// <summary>
	/// Buys one slot when candy covers add_Price (1): the price goes through Opposite into the
	/// currency change, slot_Number rises and is saved to PlayerPrefs. The unlock effect is placed
	/// at the grid root plus the tapped slot's local position, which uses slot_Id from
	/// Input_Data_Slot. The grid is then reopened in its mode.
	/// </summary>
	public void Input_Data_Slot_Add_Buy()
	{
		if (Global.currency.candy >= worlds.slot.add_Price)
		{
			mag.ui.currency.Change(MyExtension.Opposite(worlds.slot.add_Price), true);
			Global._data.slot_Number++;
			MyBehaviour.PlayerPrefs_Save(Global._data_Name.data.slot_Number, Global._data.slot_Number);
			Vector2 position = MyExtension.PosXY(data_Slot_Root) + MyExtension.PosXY(data_Slot_Objs[worlds.slot.slot_Id]);
			mag.ui.eff._Set(mag.ui.eff._id.unlock_Slot, position, 0);
			mag.sound.Tile__Add();
			Data_Slot_Add_Close();
		}
		else
		{
			Data_Slot_Add_Candy_Not_Enough();
		}
	}

	public void Input_Data_Slot_Add_Close()
	{
		Data_Slot_Add_Close();
		mag.sound.Tap();
	}

	/// <summary>
	/// Re-enters the grid for save, load or delete, which redraws slot counts after a purchase or a
	/// cancel. Cloud modes fall through with no reopen.
	/// </summary>
	private void Data_Slot_Add_Close()
	{
		if (worlds.state == worlds.states.save)
		{
			Save();
		}
		else if (worlds.state == worlds.states.load)
		{
			Load();
		}
		else if (worlds.state == worlds.states.delete)
		{
			Delete();
		}
	}

	private void Data_Slot_Add_Candy_Not_Enough()
	{
		mag.ui.message.Confirm(_State.menu._world.slot.candy_Not_Enough, mag.ui.message.unlock.texts.candy_Not_Enough.title, mag.ui.message.unlock.texts.candy_Not_Enough.content, -1);
		mag.sound.Tap();
	}

	/// <summary>
	/// Starts the candy screen with a return state that matches the current mode, so the player
	/// comes back to the same grid; other modes pass state 0.
	/// </summary>
	public void Data_Slot_Add_Candy_Not_Enough_Yes()
	{
		int state = 0;
		if (worlds.state == worlds.states.save)
		{
			MyBehaviour.Set(ref state, mag.ui.menu.get_Candy.states.world.save);
		}
		else if (worlds.state == worlds.states.load)
		{
			MyBehaviour.Set(ref state, mag.ui.menu.get_Candy.states.world.load);
		}
		else if (worlds.state == worlds.states.delete)
		{
			MyBehaviour.Set(ref state, mag.ui.menu.get_Candy.states.world.delete);
		}
		mag.ui.menu.get_Candy._Start(state);
		mag.sound.Tap();
	}

	public void Data_Slot_Add_Candy_Not_Enough_No()
	{
		Data_Slot_Add_Confirm();
		mag.sound.Tap();
	}

	/// <summary>
	/// A slot exists when its directory and its world-size file are both present; ids of 0 or below
	/// are always false. As a side effect it writes the slot's directory into
	/// mag.data._key.directory.path, shared state that other data code may read after this call.
	/// </summary>
	public bool Slot__Exist__Check(int Id)
	{
		if (Id > 0)
		{
			MyBehaviour.Set(ref mag.data._key.directory.path, mag.data.Directory__New(Id));
			if (MyBehaviour.Directory_Exist(mag.data._key.directory.path) && MyBehaviour.File_Exist(mag.data.File__Path__World_Size(Id)))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The upload check adds the player-position file and the snapshot image to the normal
	/// existence check, so a slot saved without a snapshot cannot be uploaded.
	/// </summary>
	public bool Slot__Exist__Check__World_Cloud__Upload(int Id)
	{
		if (Id > 0)
		{
			MyBehaviour.Set(ref mag.data._key.directory.path, mag.data.Directory__New(Id));
			if (MyBehaviour.Directory_Exist(mag.data._key.directory.path) && MyBehaviour.File_Exist(mag.data.File__Path__World_Size(Id)) && MyBehaviour.File_Exist(mag.data.File__Path__Player_Position(Id)) && MyBehaviour.File_Exist(mag.data.snapshot.Path(Id)))
			{
				return true;
			}
		}
		return false;
	}

	public void Save()
	{
		Data_Active(worlds.states.save);
	}

	/// <summary>
	/// An occupied slot needs an overwrite confirm. An empty one saves at once, and Is_Effect is
	/// cleared through ref so the caller can skip its effect for the direct save.
	/// </summary>
	public void Save_Ready(ref bool Is_Effect)
	{
		if (Slot__Exist__Check(worlds.slot.id_Select))
		{
			Save_Confirm();
		}
		else
		{
			MyBehaviour.False(ref Is_Effect);
			Save_Start();
		}
	}

	/// <summary>
	/// Shows the saving progress message and starts the snapshot step for the selected slot;
	/// Save_Success is the method that closes the progress message.
	/// </summary>
	private void Save_Start()
	{
		mag.ui.message.Progress(worlds._text.save.progress, false, -1);
		mag.data.snapshot._Start(worlds.slot.id_Select);
	}

	private void Save_Confirm()
	{
		mag.ui.message.Confirm(_State.menu._world.save_Confirm, worlds._text.save.confirm.title, worlds._text.save.confirm.content, -1);
		mag.sound.Tap();
	}

	/// <summary>
	/// An overwrite first deletes the old slot with the save state, so the delete code can continue
	/// into saving instead of finishing as a plain delete.
	/// </summary>
	public void Input_Save_Confirm_Yes()
	{
		mag.ui.message.Progress(worlds._text.save.progress, false, -1);
		mag.data.delete._Start(worlds.slot.id_Select, mag.data.delete.__state.save);
		mag.sound.Tap();
	}

	public void Input_Save_Confirm_No()
	{
		mag.ui.message.Disable(_State.menu._world.save, true);
		mag.sound.Tap();
	}

	/// <summary>
	/// Runs after a save has completed. It redraws the preview from the files just written, closes
	/// the progress message back to the save state and shows the short "saved" note. The tutorial
	/// is notified last.
	/// </summary>
	public void Save_Success()
	{
		string path = mag.data.snapshot.Path(worlds.slot.id_Select);
		Snapshot_Read(path);
		string sizePath = mag.data.File__Path__World_Size(worlds.slot.id_Select);
		int width = 0;
		int height = 0;
		if (mag.data.Term__World_Size(ref width, ref height, sizePath))
		{
			MyBehaviour.Active(data_World_Size_Label_Obj, true);
			string text = MyBehaviour.String_Combine_Layout_Direction(width.ToString(), " * ", height.ToString());
			MyBehaviour.Label_Text(ref data_World_Size_Label, text);
		}
		else
		{
			MyBehaviour.Active(data_World_Size_Label_Obj, false);
		}
		mag.ui.message.Disable(_State.menu._world.save, true);
		mag.ui.Note(worlds._text.save.saved, mag.ui._note.times._short);
		mag.sound.Save();
		mag.tutorial.Save__Success();
	}

	public void Load()
	{
		Data_Active(worlds.states.load);
	}

	/// <summary>
	/// Opens the confirm only when the selected slot has data; otherwise nothing happens and no
	/// sound plays. Delete_Confirm follows the same rule.
	/// </summary>
	public void Load_Confirm()
	{
		if (Slot__Exist__Check(worlds.slot.id_Select))
		{
			mag.ui.message.Confirm(_State.menu._world.load_Confirm, worlds._text.load.confirm.title, worlds._text.load.confirm.content, -1);
			mag.sound.Tap();
		}
	}

	/// <summary>
	/// Stops recording, camera, music and background sound before loading. As with a new world,
	/// multiplayer disconnects with the load state instead of calling Load_Start directly.
	/// </summary>
	public void Input_Load_Confirm_Yes()
	{
		mag.ui.gameplay.video.Check__Record__Close();
		mag.bg.camera.Check__Camera__Close();
		mag.sound.Tap();
		mag.sound.Bgm__Gameplay__Stop();
		mag.bg.Sound__Disable();
		if (mag.multi.Term_Single_Mode())
		{
			Load_Start();
		}
		else
		{
			mag.multi.Disconnect__Initiative(mag.multi._disconnect.states.world.load);
		}
	}

	public void Input_Load_Confirm_No()
	{
		mag.ui.message.Disable(_State.menu._world.load, true);
		mag.sound.Tap();
	}

	public void Load_Start()
	{
		mag.ui.loading.In(mag.ui.loading.states.load);
	}

	public void Delete()
	{
		Data_Active(worlds.states.delete);
	}

	public void Delete_Confirm()
	{
		if (Slot__Exist__Check(worlds.slot.id_Select))
		{
			mag.ui.message.Confirm(_State.menu._world.delete_Confirm, worlds._text.delete.confirm.title, worlds._text.delete.confirm.content, -1);
			mag.sound.Tap();
		}
	}

	/// <summary>
	/// Shows the delete progress message and starts the delete with the delete state;
	/// Delete_Success is the step that ends the progress message.
	/// </summary>
	public void Input_Delete_Confirm_Yes()
	{
		mag.ui.message.Progress(worlds._text.delete.progress, false, -1);
		mag.data.delete._Start(worlds.slot.id_Select, mag.data.delete.__state.delete);
		mag.sound.Tap();
	}

	public void Input_Delete_Confirm_No()
	{
		mag.ui.message.Disable(_State.menu._world.delete, true);
		mag.sound.Tap();
	}

	/// <summary>
	/// Sets the main state to delete progress and then disables the message back to delete. It
	/// redraws the grid so the emptied slot turns off, and clears the selection because the deleted
	/// slot can no longer be chosen.
	/// </summary>
	public void Delete_Success()
	{
		MyBehaviour.Set(ref mag.main.state, _State.menu._world.delete_Progress);
		mag.ui.message.Disable(_State.menu._world.delete, true);
		Data_Slot_Refresh();
		Data_Slot_Reset();
		mag.ui.Note(worlds._text.delete.deleted, mag.ui._note.times._short);
		mag.sound.Save();
	}

	/// <summary>
	/// Changes the widgets only when the file exists, loading it into the shared Texture2D and
	/// showing the zoom and texture. With a missing file the preview is left as it was, so callers
	/// must set the empty state themselves.
	/// </summary>
	private void Snapshot_Read(string Path)
	{
		if (MyBehaviour.File_Exist(Path))
		{
			MyBehaviour.Texture_Load_File(ref data_Snapshot_Texture2D, Path);
			MyBehaviour.Active(data_Snapshot_Texture_Obj, true);
			data_Snapshot_Texture.mainTexture = data_Snapshot_Texture2D;
			MyBehaviour.Active(data__Snapshot__Zoom__Root, true);
			MyBehaviour.Active(data_Snapshot_Empty_Obj, false);
			MyBehaviour.Active(data_Snapshot_Text_Root, false);
		}
	}

	/// <summary>
	/// Text and sprite data for the four main buttons. The fixed arrays of size four are indexed by
	/// the ids that Init_Main assigns.
	/// </summary>
	public class _Main
	{
		public string title = "WORLD";
		public Button button = new Button();
		public class Button
		{
			public Id id = new Id();
			public string[] sprite_Name = new string[4];
			public Sprite_Names sprite_Names = new Sprite_Names();
			public string[] text = new string[4];
			public Texts texts = new Texts();
			public class Id
			{
				public int _new;
				public int save;
				public int load;
				public int delete;
			}
			public class Sprite_Names
			{
				public string _new   = "UI_Menu_Main_World";
				public string save   = "UI_Menu_World_Save";
				public string load   = "UI_Menu_World_Load";
				public string delete = "UI_Menu_World_Delete";
			}
			public class Texts
			{
				public string _new   = "NEW";
				public string save   = "SAVE";
				public string load   = "LOAD";
				public string delete = "DELETE";
			}
		}
	}

	/// <summary>
	/// Data for the new-world pages. The terrains, geologys and button text arrays stay null until
	/// Init_New sizes them, and the colours stay default until Init_New_Color copies them.
	/// </summary>
	public class _New
	{
		public Sprite_Names sprite_Names = new Sprite_Names();
		public _Color _color = new _Color();
		public string title = "NEW WORLD";
		public Button button = new Button();
		public Texts texts = new Texts();
		public Bottom_Button bottom_Button = new Bottom_Button();
		public Messages messages = new Messages();
		public _Terrain _terrain = new _Terrain();
		public _Geology _geology = new _Geology();
		public Size size = new Size();
		public class Sprite_Names
		{
			public string[] terrains;
			public string[] geologys;
			public string root = "UI_Menu_World_New_Preview";
			public Terrain terrain = new Terrain();
			public Geology geology = new Geology();
			public class Terrain
			{
				public string plane  = "_Plane";
				public string nature = "_Nature";
			}
			public class Geology
			{
				public Grass grass = new Grass();
				public string stone   = "_Stone";
				public string desert  = "_Desert";
				public string snow    = "_Snow";
				public string volcano = "_Volcano";
				public class Grass
				{
					public string light = "_Grass_Light";
					public string dark  = "_Grass_Dark";
				}
			}
		}
		/// <summary>
		/// Background and shader colours per period. The previews use morning for most geologies
		/// and twilight for volcano.
		/// </summary>
		public class _Color
		{
			public Morning  morning  = new Morning();
			public Twilight twilight = new Twilight();
			public Night    night    = new Night();
			public class Morning
			{
				public Color bg;
				public Color shader;
			}
			public class Twilight
			{
				public Color bg;
				public Color shader;
			}
			public class Night
			{
				public Color bg;
				public Color shader;
			}
		}
		public class Button
		{
			public string[] text;
			public Id id = new Id();
			public Texts texts = new Texts();
			public class Id
			{
				public int terrain;
				public int geology;
				public int size;
			}
			public class Texts
			{
				public string terrain = "TERRAIN";
				public string geology = "GEOLOGY";
				public string size    = "SIZE";
			}
		}
		public class Texts
		{
			public string width    = "WIDTH";
			public string height   = "HEIGHT";
			public string _default = "RESET";
		}
		/// <summary>
		/// Shared bottom bar of the new-world, terrain, geology and data pages; position is left at
		/// 0 here, while the size page and the slot grid use their own positions.
		/// </summary>
		public class Bottom_Button
		{
			public float position;
			public string text = "OK";
		}
		public class Messages
		{
			public Confirm confirm = new Confirm();
			public string prepareing = "PREPAREING";
			public class Confirm
			{
				public string title   = "NEW WORLD?";
				public string content = "REALLY TO OPEN A NEW WORLD?";
			}
		}
		public class _Terrain
		{
			public string text = "SET TERRAIN";
			public Id id = new Id();
			public class Id
			{
				public int plane;
				public int nature;
			}
		}
		public class _Geology
		{
			public string text = "SET GEOLOGY";
			public Id id = new Id();
			/// <summary>
			/// Geology ids double as indexes into the geology sprite names and the geology buttons;
			/// light grass, the default, is ordered first by Init_New.
			/// </summary>
			public class Id
			{
				public int stone;
				public int desert;
				public int snow;
				public int volcano;
				public Grass grass = new Grass();
				public class Grass
				{
					public int light;
					public int dark;
				}
			}
		}
		public class Size
		{
			public Bottom_Button bottom_Button = new Bottom_Button();
			public class Bottom_Button
			{
				public readonly float position = 45;
			}
		}
	}

	/// <summary>
	/// Working size of the world to create. It stays 0 by 0 until New_Main with Is_Default or
	/// New_Main_Default_Size fills it, and it is copied into Global.world.size only on confirm.
	/// </summary>
	public class _Size
	{
		public int width;
		public int height;
		public readonly int size_Toggle_Per = 100;
		public _Label _label = new _Label();
		public Texts texts = new Texts();
		public class _Label
		{
			public readonly int current = 2;
			public readonly int change  = 3;
		}
		public class Texts
		{
			public string set_World_Size = "SET WORLD SIZE";
			public string max            = "MAX";
			public string width          = "WIDTH";
			public string height         = "HEIGHT";
			public string _new           = "NEW";
		}
	}

	/// <summary>
	/// State of the slot grid. state holds one of the States values set by Init_Data, and the other
	/// members hold texts, sprites, limits and the screenshot counter.
	/// </summary>
	public class Worlds
	{
		public int state;
		public States states = new States();
		public Title title = new Title();
		public Bottom_Button bottom_Button = new Bottom_Button();
		public Screenshot screenshot = new Screenshot();
		public Slot slot = new Slot();
		public _Text _text = new _Text();
		public class States
		{
			public int save;
			public int load;
			public int delete;
			public Cloud cloud = new Cloud();
			public class Cloud
			{
				public int upload;
				public int download;
			}
		}
		public class Title
		{
			public string save   = "SAVE";
			public string load   = "LOAD";
			public string delete = "DELETE";
		}
		public class Bottom_Button
		{
			public float position = 34.5f;
			public string text = "OK";
		}
		public class Screenshot
		{
			public int counter;
			public string file_Name = "Screenshot.png";
			public readonly int counter_Max = 20;
			public _Text _text = new _Text();
			public class _Text
			{
				public string select_Data = "SELECT DATA";
				public string no_Data     = "NO DATA";
				public string no_Snapshot = "NO SNAPSHOT";
			}
		}
		/// <summary>
		/// slot_Id is the tapped index on the current page, and id_Select the 1-based global id,
		/// with 0 meaning no selection. id_Max caps how many slots can be owned, and add_Price is
		/// the candy cost per extra slot.
		/// </summary>
		public class Slot
		{
			public int slot_Id;
			public int id_Select;
			public readonly int id_Max    = 999;
			public readonly int add_Price = 1;
			public Sprite_Name sprite_Name = new Sprite_Name();
			public Label_Size label_Size = new Label_Size();
			public class Sprite_Name
			{
				public string slot_On  = "UI_Menu_Data_Slot_On";
				public string slot_Off = "UI_Menu_Data_Slot_Off";
				public string slot_Add = "UI_Menu_Data_Slot_Add";
			}
			/// <summary>
			/// Label scale for slot numbers: standard up to two digits, minus offset for each extra
			/// digit.
			/// </summary>
			public class Label_Size
			{
				public readonly float standard = 0.45f;
				public readonly float offset   = 0.05f;
			}
		}
		public class _Text
		{
			public Save save = new Save();
			public Load load = new Load();
			public Delete delete = new Delete();
			public string buy_Slot = "BUY A DATA SLOT?";
			public class Save
			{
				public Confirm confirm = new Confirm();
				public string progress = "SAVING";
				public string saved    = "SAVED";
				public class Confirm
				{
					public string title   = "REPLACE?";
					public string content = "REPLACE THE OLD WORLD?";
				}
			}
			public class Load
			{
				public Confirm confirm = new Confirm();
				public string progress = "LOADING";
				public class Confirm
				{
					public string title   = "LOAD?";
					public string content = "REALLY TO LOAD THE WORLD?";
				}
			}
			public class Delete
			{
				public Confirm confirm = new Confirm();
				public string progress = "DELETEING";
				public string deleted  = "DELETED";
				public class Confirm
				{
					public string title   = "DELETE?";
					public string content = "REALLY TO DELETE THE WORLD?";
				}
			}
		}
	}

	/// <summary>
	/// X offsets for a left-to-right layout. Every use multiplies them by Global.layout.direction,
	/// and some are negated first, so one set of values serves both directions.
	/// </summary>
	public class _Layout
	{
		public Position_X position_X = new Position_X();
		public class Position_X
		{
			public _New _new = new _New();
			public class _New
			{
				public Main main = new Main();
				public class Main
				{
					public readonly float side = 61.5f;
					public Size size = new Size();
					public class Size
					{
						public readonly float name  = -11.5f;
						public readonly float value =  15.5f;
					}
				}
				public Terrain  terrain  = new Terrain();
				public Geology  geology  = new Geology();
				public Size     size     = new Size();
				public class Terrain
				{
					public readonly float button = 25.5f;
				}
				public class Geology
				{
					public readonly float button_Interval = 17;
				}
				/// <summary>
				/// Columns of the size page from left to right: name side, colons, current value,
				/// offset value, "new" text, new value and the two adjust buttons.
				/// </summary>
				public class Size
				{
					public readonly float side           = 75;
					public readonly float colon_1        =-51.5f;
					public readonly float value_Current  =-47;
					public readonly float value_Offset   =-29;
					public readonly float text_New       = 18;
					public readonly float colon_2        = 20.5f;
					public readonly float value_New      = 25;
					public Button button                 = new Button();
					public class Button
					{
						public readonly float decrease = 54.5f;
						public readonly float increase= 69.5F;
					}
				}
			}
			public Data data = new Data();
			public class Data
			{
				public Screenshot screenshot = new Screenshot();
				public class Screenshot
				{
					public readonly float root = -52;
					public readonly float zoom =  20;
				}
				public Slot slot = new Slot();
				/// <summary>
				/// Slot grid root, page-button offset and the spacing between slot columns used by
				/// Data_Layout.
				/// </summary>
				public class Slot
				{
					public readonly float root          =  34.5F;
					public readonly float button_Page   =  46.5f;
					public readonly float slot_Interval =  14;
				}
			}
		}
	}
}
