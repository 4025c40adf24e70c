using UnityEngine;

/// <summary>
/// The init sequence of the gameplay scene. One step runs per frame, in the order of _step, while
/// the loading screen shows the text of the step. Steps that take many frames (the tile container,
/// the new world, the load, the grid, the display tiles) move step on themselves when they are done;
/// the others move it on at once. Manager runs _Update until Term__End.
/// </summary>
public class Init__Gameplay : MyBehaviour
{
	public Manager mag;

	[System.NonSerialized] public int step;
	int step_Prev;

	public _Step _step = new _Step();
	public class _Step
	{
		public int resolution;
		public int ui_First;
		public int input;
		public int background;
		public int effect;
		public int camera;
		public int collider;
		public int data_Chart;
		public int data_Container;
		public int data_New;
		public int data_Load;
		public int grid;
		public int standard_Tile;
		public int player;
		public int display;
		public int ui_Second;
		public int traverse;
		public int client;
		public int end;
	}

	/// <summary>
	/// The loading texts, filled by UI__Language.Setup_Init in the player's language.
	/// </summary>
	public _Text _text = new _Text();
	public class _Text
	{
		public string resolution;
		public string ui_First;
		public string input;
		public string background;
		public string effect;
		public string camera;
		public string collider;
		public string data_Chart;
		public string data_New;
		public string data_Container;
		public string data_Load;
		public string grid;
		public string standard_Tile;
		public string world_Tile;
		public string player;
		public string display;
		public string ui_Second;
	}

	public void Init()
	{
		Init__Step();
	}

	/// <summary>
	/// Numbered from 0 in the order they run. The camera comes before the background, whose period
	/// layer is scaled to the camera. data_Load must follow data_New, as both ways of making a new
	/// world end with step++. end is the count of the steps before it, which the loading bar adds
	/// to its length.
	/// </summary>
	void Init__Step()
	{
		int i = -1;
		Order (ref i, ref _step.resolution);
		Order (ref i, ref _step.ui_First);
		Order (ref i, ref _step.input);
		Order (ref i, ref _step.camera);
		Order (ref i, ref _step.background);
		Order (ref i, ref _step.effect);
		Order (ref i, ref _step.collider);
		Order (ref i, ref _step.data_Chart);
		Order (ref i, ref _step.data_Container);
		Order (ref i, ref _step.data_New);
		Order (ref i, ref _step.data_Load);
		Order (ref i, ref _step.grid);
		Order (ref i, ref _step.standard_Tile);
		Order (ref i, ref _step.player);
		Order (ref i, ref _step.display);
		Order (ref i, ref _step.ui_Second);
		Order (ref i, ref _step.traverse);
		Order (ref i, ref _step.client);
		Order (ref i, ref _step.end);
		Set (ref step, _step.resolution);
		Set (ref step_Prev, _step.resolution);
	}

	public void Step__Next()
	{
		step ++;
	}

	/// <summary>
	/// True once the end step has run.
	/// </summary>
	public bool Term__End()
	{
		return step > _step.end;
	}

	public void _Update()
	{
		if (step == _step.resolution)
		{
			Resolution();

			step ++;
		}
		else if (step == _step.ui_First)
		{
			Text (_text.ui_First);
			mag.ui.Init_First();
			mag.account.Init();

			step ++;
		}
		else if (step == _step.input)
		{
			Text (_text.input);
			mag.input.Init();

			step ++;
		}
		else if (step == _step.camera)
		{
			Text (_text.camera);
			mag.camera.Init__First();
			mag.camera.Init__Camera();

			step ++;
		}
		else if (step == _step.background)
		{
			Text (_text.background);
			mag.bg.Init__First();
			mag.sound.Init();

			step ++;
		}
		else if (step == _step.effect)
		{
			Text (_text.effect);
			mag.effect.Init();
			mag.tile_Sprite.Init();

			step ++;
		}
		else if (step == _step.collider)
		{
			Text (_text.collider);
			Collider();

			step ++;
		}
		else if (step == _step.data_Chart)
		{
			Text (_text.data_Chart);
			// The chart reads the saved world's size, or picks the size of a new one.
			mag.data.Init();

			step ++;
		}
		else if (step == _step.data_Container)
		{
			mag.tile.Init__Container();

			// The container moves step on once it is full; the chart then picks a new world or the
			// load of the saved one.
			if (step != _step.data_Container)
			{
				mag.data.Init__Chart__Set();

				// From here until End the auto save holds a half written new world, which the
				// initing key keeps from being loaded should the init not end.
				if (step == _step.data_New)
				{
					PlayerPrefs_Save (Global._data_Name.initing, 1);
				}
			}
		}
		else if (step == _step.data_New)
		{
			mag.data._new.Run();
		}
		else if (step == _step.data_Load)
		{
			mag.data.load._Update();
		}
		else if (step == _step.grid)
		{
			mag.grid.Init_Run();
		}
		else if (step == _step.standard_Tile)
		{
			Text (_text.standard_Tile);
			mag.tile.standard.Init();

			step ++;
		}
		else if (step == _step.player)
		{
			Text (_text.player);
			mag.player.Init__Second();
			// The coordinate label was filled in ui_First, before the load set the player's tile; the
			// frame's refresh redraws it only when that tile changes.
			mag.ui.gameplay.Coord__Refresh();

			step ++;
		}
		else if (step == _step.display)
		{
			Display();
		}
		else if (step == _step.ui_Second)
		{
			Text (_text.ui_Second);
			mag.ui.Init_Second();
			mag.tutorial.Init();

			step ++;
		}
		else if (step == _step.traverse)
		{
			// A joiner's world transfer ends with this state set and Main reloaded: it becomes a
			// client here, with the world it was sent loaded, and tells the server so.
			if (Global.multiplayer.traverse.state == Global.multiplayer.traverse.__state.client.world)
			{
				mag.network.single.multiplayer.world.join.select_Room.Traverse();
			}

			step ++;
		}
		else if (step == _step.client)
		{
			// A client waits here until the server starts the game (Network__Multiplayer__Client
			// sets step to end).
			if (! mag.multi.Term_Client_Mode())
			{
				step ++;
			}
		}
		else if (step == _step.end)
		{
			End();

			step ++;
		}

		Progress();
	}

	void Text(string Text)
	{
		Language_Text (ref mag.ui.loading.text_Labels, Text, -1);
	}

	/// <summary>
	/// Each finished step fills one unit of the bar, once the chart has set its length.
	/// </summary>
	void Progress()
	{
		if (step != step_Prev)
		{
			Set (ref step_Prev, step);

			if (mag.ui.loading.progress_Max > 0)
			{
				if (mag.ui.loading.progress < mag.ui.loading.progress_Max)
				{
					mag.ui.loading.progress ++;
				}
				mag.ui.loading.Progress_Refresh();
			}
		}
	}

	/// <summary>
	/// The loading texts come first, as the loading screen shows them from its Init on.
	/// </summary>
	void Resolution()
	{
		mag.main.Init();
		mag.ui.language.Setup_Init();
		mag.ui.loading.Init();
	}

	/// <summary>
	/// Everything the loaded world is put into: the collider tables of the physics and the tiles,
	/// the display size, the characters, the player (its dressing ids are read by the load) and the
	/// object lists.
	/// </summary>
	void Collider()
	{
		mag.physics.Init();
		mag.tile.Init();
		mag.character.Init();
		mag.player.Init__First();
		mag.guest.Init();
		mag.objects.Init();
	}

	/// <summary>
	/// Builds the display tiles, tile._init.instantiate.per_Frame columns a frame, one unit of the
	/// loading bar a column, then draws them.
	/// </summary>
	void Display()
	{
		Tile__Manager._Init.Instantiate instantiate = mag.tile._init.instantiate;

		if (instantiate.step == 0)
		{
			Text (_text.display);
			mag.bg.Init__Second();
			Zero (ref instantiate.progress);

			instantiate.step ++;
		}
		else if (instantiate.step == 1)
		{
			int end = instantiate.progress + instantiate.per_Frame;
			for (int i = instantiate.progress; i < end && i < mag.tile.display_Size.width; i ++)
			{
				for (int j = 0; j < mag.tile.display_Size.height; j ++)
				{
					Display__Tile (i, j);
				}
				instantiate.progress ++;

				if (mag.ui.loading.progress < mag.ui.loading.progress_Max)
				{
					mag.ui.loading.progress ++;
				}
			}
			mag.ui.loading.Progress_Refresh();

			if (instantiate.progress >= mag.tile.display_Size.width)
			{
				mag.graphic.Init();

				instantiate.step ++;
				step ++;
			}
		}
	}

	void Display__Tile(int I, int J)
	{
		mag.tile.Instantiate_ (mag.tile.root, ref mag.tile.objs[I, J], ref mag.tile.clss[I, J], _Sprite.layer._default, 0, _Sprite.depth.tiles, _Sprite.depth.tile_String);
		PosSet (mag.tile.objs[I, J], MyExtension.TPS (I), MyExtension.TPS (J));
	}

	/// <summary>
	/// The scene opens: the loading panels slide away, the startup zoom and fade run, and input is
	/// taken.
	/// </summary>
	void End()
	{
		PlayerPrefs_Delete (Global._data_Name.initing);

		mag.main.State__Set (_State.gameplay.active);
		True (ref mag.input.is_Can_Input);

		mag.ui.loading.Out();
		mag.startup._Start();
		mag.sound.Bgm__Gameplay();
	}
}
