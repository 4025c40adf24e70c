/*
 * Builds the save-folder and file paths for numbered world slots, reads and writes the small
 * comma-separated text files kept there, and decides at start-up whether to load the auto-save
 * world or generate a new one. Init must run first: it fills the path keys that every path builder
 * concatenates from, initialises the helper components, then checks the auto-save slot and sizes
 * the loading bar. Init__Chart__Set later turns that decision into the next init step. During play
 * the Auto_Save and Save__ methods rewrite the auto-save slot's player position, toolbar and
 * dressing files, and the Term__Filename__ checks classify tile file names by their head prefix.
 */
using UnityEngine;
using System;
using System.IO;

public class Data__Manager : MyBehaviour
{
	[Serializable]
	public class _Key
	{
		[Serializable]
		public class Id
		{
			/// <summary>
			/// Declared readonly without an initializer, so it stays 0, and every auto-save path
			/// and check in this class targets slot directory 0.
			/// </summary>
			public readonly int auto_Save;
			public int temp;
		}

		public Id id = new Id ();
		/// <summary>
		/// Length that Directorys__New gives directory.paths; File__Paths_ indexes that array with
		/// the caller's index, so caller arrays must be no longer than this.
		/// </summary>
		public readonly int roots_Number = 2;

		[Serializable]
		public class Directory
		{
			[Serializable]
			public class Name
			{
				public readonly string creation = "/Creation";
				public readonly string world = "/World";
			}

			public string path;
			public string creation;
			public string world;
			public string[] paths = new string[2];
			public Name name = new Name ();
		}

		public Directory directory = new Directory ();

		[Serializable]
		public class File
		{
			[Serializable]
			public class Head
			{
				[Serializable]
				public class Name
				{
					public readonly string common = "Common";
					public readonly string area = "Area";
					public readonly string state = "State";
					/// <summary>
					/// Appended to each head name in Init__Key, giving the prefixes Common___,
					/// Area___ and State___.
					/// </summary>
					public readonly string underline = "___";
				}

				public string common;
				public string area;
				public string state;
				public Name name = new Name ();
			}

			[Serializable]
			public class Name
			{
				public readonly string world_Size = "World_Size";
				public readonly string player_Position = "Player_Position";
				public readonly string block_Slot = "Block_Slot";
				public readonly string dressing = "Dressing";
				public readonly string background = "Background";
				public readonly string period = "Period";
				public readonly string weather = "Weather";
				public readonly string title = "Title";
			}

			public Head head = new Head ();
			public Name name = new Name ();
		}

		public File file = new File ();
	}

	public _Key _key = new _Key ();

	[Serializable]
	public class _Progress
	{
		[Serializable]
		public class Per_Frame
		{
			public readonly int write = 30;
			public readonly int read = 100;
			public readonly int delete = 50;
			public readonly int resize = 30;
			public readonly int tile = 150;
			public readonly int transfer = 30;
			public readonly int generate_Land_Standard = 60;
		}

		public Per_Frame per_Frame = new Per_Frame ();
	}

	public _Progress _progress = new _Progress ();

	[Serializable]
	public class Temp_World_Size
	{
		public int width;
		public int height;
	}

	public Temp_World_Size temp_World_Size = new Temp_World_Size ();

	[Serializable]
	public class Auto_Save
	{
		[Serializable]
		public class Player_Position
		{
			public int x;
			public int y;
		}

		public Player_Position player_Position = new Player_Position ();
	}

	public Auto_Save auto_Save = new Auto_Save ();

	public Manager mag = null;
	public Data__New _new = null;
	public Data__Load load = null;
	public Data__Copy copy = null;
	public Data__Delete delete = null;
	public Data__Write write = null;
	public Data__Snapshot snapshot = null;
	public Data__Unlock unlock = null;
	/// <summary>
	/// True when the auto-save slot passed the load checks in Init__Chart; it picks load versus new
	/// world in Init__Chart__Set and decides whether generation work is added to the loading bar.
	/// </summary>
	bool init_Is_Data;
	public FileInfo[] files;
	/// <summary>
	/// Sub-step counter for the new-world path, reset to zero by Init__Chart__Set before data_New
	/// begins; NonSerialized keeps it out of Unity serialization.
	/// </summary>
	[NonSerialized]public int step = 0;
	int depth = 0;
	[NonSerialized]public int progress = 0;
	[NonSerialized]public int progress_Length = 0;

	/// <summary>
	/// Init__Key runs first because the helper Init calls and Init__Chart build paths from the keys
	/// it fills; Init__Chart runs last, after _new is initialised, since its progress sizing
	/// queries _new's geology checks.
	/// </summary>
	public void Init ()
	{
		Init__Key ();
		_new.Init ();
		load.Init ();
		copy.Init ();
		delete.Init ();
		write.Init ();
		snapshot.Init ();
		Init__Chart ();
	}

	void Init__Key ()
	{
		// Yields the save root plus /Creation, then that plus /World; Directory__New appends a
		// slash symbol and the slot id to the latter.
		Set (ref _key.directory.creation, _Path.local.save + _key.directory.name.creation);
		Set (ref _key.directory.world, _key.directory.creation + _key.directory.name.world);
		// Head prefixes are formed once here, e.g. Common plus ___ gives Common___, which
		// File__Path_ puts before each file name.
		Set (ref _key.file.head.common, _key.file.head.name.common + _key.file.head.name.underline);
		Set (ref _key.file.head.area, _key.file.head.name.area + _key.file.head.name.underline);
		Set (ref _key.file.head.state, _key.file.head.name.state + _key.file.head.name.underline);
	}

	void Init__Chart ()
	{
		int id = _key.id.auto_Save;
		String Path = File__Path__World_Size (id);

		// True only when the load conditions hold and the world-size file parsed; on success the
		// parsed size is already in Global.world.size.
		Set (ref init_Is_Data, Term__Init__Chart__Load (Path));
		// Runs after the check so defaults are applied only when there is no saved world to load.
		Init__Chart__World_New ();

		Set (ref mag.tile.world_Size.width, Global.world.size.width);
		Set (ref mag.tile.world_Size.height, Global.world.size.height);
		// Horizon row is height times horizon_Height_Rate, truncated toward zero by the int cast;
		// e.g. height 80 and rate 0.35 give 28.
		Set (ref mag.tile.world_Size.horizon, (int)(mag.tile.world_Size.height * mag.tile.world_Size.horizon_Height_Rate));
		Zero (ref mag.ui.loading.progress);
		// Loading bar length is the final init step index plus one unit per display column plus
		// three per world column; e.g. end 10, display width 40 and world width 100 give 350.
		Set (ref mag.ui.loading.progress_Max, mag.init._step.end + mag.tile.display_Size.width + mag.tile.world_Size.width * 3);

		Init__Chart__Loading_Percentage__World_Generate ();
	}

	bool Term__Init__Chart__Load (String Path)
	{
		// The && short-circuits: when the common conditions fail, the world-size check never runs,
		// so directory.path is not set and Global.world.size is left untouched.
		if (Term__Init__Chart__Load__Common () && Term__Init__Chart__Load__World_Size (Path))
		{
			return true;
		}
		return false;
	}

	bool Term__Init__Chart__Load__Common ()
	{
		// Loading is allowed only when the initing preference key is absent and the tutorial is
		// finished and not being reviewed.
		if (! PlayerPrefs_HasKey (Global._data_Name.initing) && Global.tutorial.is_Finished && ! Global.tutorial.is_Review)
		{
			return true;
		}
		return false;
	}

	bool Term__Init__Chart__Load__World_Size (String Path)
	{
		// Stores the slot directory in _key.directory.path as a side effect before testing that it
		// exists.
		Set (ref _key.directory.path, Directory__New (_key.id.auto_Save));
		// Term__World_Size writes into Global.world.size only on a full parse, so a failed read
		// leaves the current size in place.
		return Directory_Exist (_key.directory.path) && Term__World_Size (ref Global.world.size.width, ref Global.world.size.height, Path);
	}

	void Init__Chart__World_New ()
	{
		if (! init_Is_Data)
		{
			// A size chosen in the menu (is_Select) is kept; otherwise terrain, geology and the
			// standard size are reset to defaults.
			if (! Global.world.size.is_Select)
			{
				if (Global.tutorial.is_Finished && ! Global.tutorial.is_Review)
				{
					Set (ref Global.world.terrain, mag.ui.menu.world._new._terrain.id.plane);
				}
				else
				{
					Set (ref Global.world.terrain, mag.ui.menu.world._new._terrain.id.nature);
				}

				Set (ref Global.world.geology, mag.ui.menu.world._new._geology.id.grass.light);
				Set (ref Global.world.size.width, mag.tile.world_Size.standard.width);
				Set (ref Global.world.size.height, mag.tile.world_Size.standard.height);
			}

			// Cleared here so the menu selection applies only to this one new-world start.
			False (ref Global.world.size.is_Select);
		}
	}

	void Init__Chart__Loading_Percentage__World_Generate ()
	{
		// Only nature terrain on a new world adds generation work; e.g. width 100 adds 2700 for
		// common geology or 1800 for volcano, and if neither check matches it adds 0.
		if (! init_Is_Data && Global.world.terrain == mag.ui.menu.world._new._terrain.id.nature)
		{
			int temp_Length = 0;

			if (_new.Term__Geology__Common ())
			{
				Set (ref temp_Length, mag.tile.world_Size.width * 27);
			}

			else if (_new.Term__Geology__Volcano ())
			{
				Set (ref temp_Length, mag.tile.world_Size.width * 18);
			}

			mag.ui.loading.progress_Max += temp_Length;
		}
	}

	public void Init__Chart__Set ()
	{
		if (init_Is_Data)
		{
			Set (ref mag.init.step, mag.init._step.data_Load);
		}
		else
		{
			// Shows the data_New loading text before switching the init step to new-world
			// generation.
			Language_Text (ref mag.ui.loading.text_Labels, mag.init._text.data_New, -1);
			Zero (ref step);
			Set (ref mag.init.step, mag.init._step.data_New);
		}
	}

	public String Directory__New (int Id)
	{
		// For id 3 the result is the World directory, the slash symbol and 3.
		return _key.directory.world + str_Symbol_Slash + Id.ToString ();
	}

	public void Directorys__New (int Id_1, int Id_2)
	{
		// Replaced with a fresh array on each call, so anything still holding the previous array
		// keeps the old paths.
		_key.directory.paths = new String[_key.roots_Number];

		int direction = 0;
		Set (ref _key.directory.paths[direction], Directory__New (Id_1));
		direction ++;
		Set (ref _key.directory.paths[direction], Directory__New (Id_2));
		direction ++;
	}

	String File__Path_ (int Id, String Name)
	{
		String temp_Value = Directory__New (Id);
		// Builds directory, slash, Common___, Name, str_Txt; e.g. slot 0 and World_Size give
		// .../World/0/Common___World_Size followed by the suffix.
		String_Add (ref temp_Value,  str_Symbol_Slash + _key.file.head.common + Name + str_Txt);
		return temp_Value;
	}

	public String File__Path__World_Size (int Id)
	{
		return File__Path_ (Id, _key.file.name.world_Size);
	}

	public String File__Path__Player_Position (int Id)
	{
		return File__Path_ (Id,  _key.file.name.player_Position);
	}

	public String File__Path__Background (int Id)
	{
		return File__Path_ (Id, _key.file.name.background);
	}

	public String File__Path__Period (int Id)
	{
		return File__Path_ (Id, _key.file.name.period);
	}

	public String File__Path__Weather (int Id)
	{
		return File__Path_ (Id, _key.file.name.weather);
	}

	public String File__Path__Block_Slot (int Id)
	{
		return File__Path_ (Id, _key.file.name.block_Slot);
	}

	public String File__Path__Dressing (int Id)
	{
		return File__Path_ (Id, _key.file.name.dressing);
	}

	void File__Paths_ (ref String[] Paths, String Name)
	{
		// Each Paths[i] is built from directory.paths[i], so Directorys__New must have filled
		// those roots first and Paths may hold at most roots_Number entries.
		for (int direction = 0; direction < Paths.Length; direction ++)
		{
			Set (ref Paths[direction], _key.directory.paths[direction] + str_Symbol_Slash + _key.file.head.common + Name + str_Txt);
		}
	}

	public void File__Paths__World_Size (ref String[] Paths)
	{
		File__Paths_ (ref Paths, _key.file.name.world_Size);
	}
	
	public void File__Paths__Player_Position (ref String[] Paths)
	{
		File__Paths_ (ref Paths, _key.file.name.player_Position);
	}

	public void File__Paths__Block_Slot (ref String[] Paths)
	{
		File__Paths_ (ref Paths, _key.file.name.block_Slot);
	}

	public void File__Paths__Dressing (ref String[] Paths)
	{
		File__Paths_ (ref Paths, _key.file.name.dressing);
	}

	public void File__Paths__Background (ref String[] Paths)
	{
		File__Paths_ (ref Paths, _key.file.name.background);
	}

	public void File__Paths__Period (ref String[] Paths)
	{
		File__Paths_ (ref Paths, _key.file.name.period);
	}

	public void File__Paths__Weather (ref String[] Paths)
	{
		File__Paths_ (ref Paths, _key.file.name.weather);
	}

	/// <summary>
	/// Expects at least two comma-separated integers, width first, and ignores extra fields; the
	/// refs change only when both parse, e.g. "120,80" sets 120 and 80 while "120,x" returns false
	/// and leaves both.
	/// </summary>
	public bool Term__World_Size (ref int Width, ref int Height, String Path)
	{
		if (File_Exist (Path))
		{
			String temp_Overall = File_Read_Text (Path);
			String[] temp_Overalls = String_Resolve (temp_Overall, chr_Comma);

			if(temp_Overalls.Length >= 2)
			{
				int temp_Width = 0;
				int temp_Height = 0;

				if (! Term_Int_Parse (ref temp_Width, temp_Overalls[0]))
				{
					return false;
				}
				if (! Term_Int_Parse (ref temp_Height, temp_Overalls[1]))
				{
					return false;
				}

				Set (ref Width, temp_Width);
				Set (ref Height, temp_Height);
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Same format and rule as Term__World_Size, with x first.
	/// </summary>
	public bool Term__Player_Position (ref int X, ref int Y, String Path)
	{
		if (File_Exist (Path))
		{
			String temp_Overall = File_Read_Text (Path);
			String[] temp_Overalls = String_Resolve (temp_Overall, chr_Comma);
			
			if(temp_Overalls.Length >= 2)
			{
				int temp_X = 0;
				int temp_Y = 0;
				
				if (! Term_Int_Parse (ref temp_X, temp_Overalls[0]))
				{
					return false;
				}
				if (! Term_Int_Parse (ref temp_Y, temp_Overalls[1]))
				{
					return false;
				}
				
				Set (ref X, temp_X);
				Set (ref Y, temp_Y);
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The whole file must parse as one int; same as File__Load__Int except that this reports
	/// success.
	/// </summary>
	public bool Term__Int (ref int Int, String Path)
	{
		if (File_Exist (Path))
		{
			String temp_Value = File_Read_Text (Path);
			int temp_Int = 0;

			if (int.TryParse (temp_Value, out temp_Int))
			{
				Set (ref Int, temp_Int);
				return true;
			}
		}
		return false;
	}

	public void File__Save__World_Size (int Width, int Height, String Path)
	{
		// Writes width, str_Comma, height, the layout Term__World_Size splits on chr_Comma.
		String temp_Value = string.Empty;
		String_Add (ref temp_Value, Width.ToString ());
		String_Add (ref temp_Value, str_Comma);
		String_Add (ref temp_Value, Height.ToString ());
		File_Write_Text (Path, temp_Value);
	}

	public void File__Save__Player_Position (int X, int Y, String Path)
	{
		String temp_Value = string.Empty;
		String_Add (ref temp_Value, X.ToString ());
		String_Add (ref temp_Value, str_Comma);
		String_Add (ref temp_Value, Y.ToString ());
		File_Write_Text (Path, temp_Value);
	}

	public void File__Save__Int (int Int, String Path)
	{
		String temp_Value = Int.ToString ();
		File_Write_Text (Path, temp_Value);
	}

	/// <summary>
	/// New slot files of this kind start at 0.
	/// </summary>
	public void File__Save__Int__New (String Path)
	{
		File__Save__Int (0, Path);
	}

	public void File__Save__Block_Slot__New (String Path)
	{
		// One entry per toolbar slot object, each the empty tile's data name, joined by
		// semicolons.
		String[] block_Slot = new String[mag.ui.gameplay.toolbar.slot_Objs.Length];

		for (int direction = 0; direction < block_Slot.Length; direction ++)
		{
			Set (ref block_Slot[direction], _Tile.tiles[_Tile.id.empty].data_Name);
		}

		String temp_Overall = String_Merge (block_Slot, str_Semicolon);

		File_Write_Text (Path, temp_Overall);
	}

	public void File__Save__Dressing__New (String Path)
	{
		File_Write_Text (Path, Dressing__New ());
	}

	/// <summary>
	/// Silent on a missing or unparsable file: Int keeps its prior value.
	/// </summary>
	public void File__Load__Int (ref int Int, String Path)
	{
		if (File_Exist (Path))
		{
			String temp_Value = File_Read_Text (Path);
			int temp_Int = 0;
			
			if (int.TryParse (temp_Value, out temp_Int))
			{
				Set (ref Int, temp_Int);
			}
		}
	}

	public String Dressing__New ()
	{
		// One entry per dressing type, each key, colon and default item name, joined by commas,
		// the same layout Save__Dressing writes.
		String[] datas = new String[_Dressing._type.number];

		for (int type = 0; type < datas.Length; type ++)
		{
			Dressing__New_ (ref datas, type);
		}
		
		return String_Merge (datas, str_Comma);
	}

	void Dressing__New_ (ref String[] Datas, int Type)
	{
		Set (ref Datas[Type], _Dressing.data_Keys[Type] + str_Colon + _Dressing._commons[Type][_Dressing._id._defaults[Type]].data_Name);
	}

	public void Auto_Save__Player_Position ()
	{
		// Converts world position to tile cells by dividing by pixel size and flooring, so
		// negatives round down; e.g. x 40.5 with pixel size 16 gives 2.
		int x = Mathf.FloorToInt (mag.player.phy.position.world.x / _Tile.pixel_Size);
		int y = Mathf.FloorToInt (mag.player.phy.position.world.y / _Tile.pixel_Size);

		// Only x is passed through Loop with the world width; y is saved as computed.
		Loop (ref x, mag.tile.world_Size.width);

		// Writes only when the cell changes; the cache starts at (0,0), so a first position of
		// (0,0) is not written.
		if (x != auto_Save.player_Position.x || y != auto_Save.player_Position.y)
		{
			Set (ref auto_Save.player_Position.x, x);
			Set (ref auto_Save.player_Position.y, y);
			String Path = File__Path__Player_Position (_key.id.auto_Save);
			File__Save__Player_Position (x, y, Path);
		}
	}

	public void Save__Block_Slot ()
	{
		String Path = File__Path__Block_Slot (_key.id.auto_Save);
		String[] block_Slot = new String[mag.ui.gameplay.toolbar.slots.Length];

		for (int direction = 0; direction < block_Slot.Length; direction ++)
		{
			Set (ref block_Slot[direction], _Tile.tiles[mag.ui.gameplay.toolbar.slots[direction].tile_id].data_Name);

			// A string-type tile gets a comma and its text appended only when that text is exactly
			// one character, e.g. the tile name, a comma and A; entries are then joined by
			// semicolons, so those commas stay inside one slot.
			if (_Tile.tiles[mag.ui.gameplay.toolbar.slots[direction].tile_id].type == _Tile.type._string && mag.ui.gameplay.toolbar.slots[direction]._string != string.Empty && mag.ui.gameplay.toolbar.slots[direction]._string.Length == 1)
			{
				String_Add (ref block_Slot[direction], str_Comma);
				String_Add (ref block_Slot[direction], mag.ui.gameplay.toolbar.slots[direction]._string);
			}
		}
		
		String temp_Overall = String_Merge (block_Slot, str_Semicolon);
		
		File_Write_Text (Path, temp_Overall);
	}

	public void Save__Dressing ()
	{
		String Path = File__Path__Dressing (_key.id.auto_Save);
		String[] dressings = new String[_Dressing._type.number];

		for (int direction = 0; direction < dressings.Length; direction ++)
		{
			// The item name comes from the player's current dressing id for each type, indexing
			// _Dressing._commons by type and then by id.
			Set (ref dressings[direction], _Dressing.data_Keys[direction] + str_Colon + _Dressing._commons[direction][mag.player.dressing_Id[direction]].data_Name);
		}
		
		String temp_Overall = String_Merge (dressings, str_Comma);
		
		File_Write_Text (Path, temp_Overall);
	}

	public bool Term__Filename__Tile (String Filename)
	{
		// Accepts names ending in str_Txt that start with the Area___ or State___ head; Common___
		// files do not count as tile files.
		if (Filename.EndsWith (str_Txt))
		{
			if (Term__Filename__Head__Same (Filename, _key.file.head.area))
			{
				return true;
			}
			if (Term__Filename__Head__Same (Filename, _key.file.head.state))
			{
				return true;
			}
		}
		return false;
	}

	public bool Term__Filename__Area (String Filename)
	{
		if (Filename.EndsWith (str_Txt))
		{
			if (Term__Filename__Head__Same (Filename, _key.file.head.area))
			{
				return true;
			}
		}
		return false;
	}

	public bool Term__Filename__State (String Filename)
	{
		if (Filename.EndsWith (str_Txt))
		{
			if (Term__Filename__Head__Same (Filename, _key.file.head.state))
			{
				return true;
			}
		}
		return false;
	}

	public bool Term__Filename__Head__Same (String Filename, String File_Head)
	{
		// The length guard keeps Substring from throwing on names shorter than the head; a name
		// equal to the head also matches.
		if (Filename.Length >= File_Head.Length)
		{
			if (Filename.Substring (0, File_Head.Length) == File_Head)
				return true;
		}
		return false;
	}
}
