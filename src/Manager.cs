using UnityEngine;

/// <summary>
/// The root of the gameplay scene ("Main"). Every part reaches the others through its mag field.
/// Each frame first runs the init sequence (init) to its end, then every part's update and the
/// work of the state that main holds.
/// </summary>
public class Manager : MyBehaviour
{
	// State.
	public Main__State main;
	public Init__Gameplay init;
	public Startup__Manager startup;

	// World.
	public Data__Manager data;
	public Tile__Manager tile;
	public Tile_Sprite__Manager tile_Sprite;
	public Grid__Manager grid;
	public Physics__Manager physics;
	public Converter converter;
	public Graphic__Manager graphic;
	public Camera__Manager camera;
	public Background__Manager bg;
	public Effect__Manager effect;
	public Sound__Manager sound;

	// Characters.
	public Character__Manager character;
	public Player__Manager player;
	public Guest__Manager guest;
	public Objects__Manager objects;
	public Dressing__Manager dressing;

	// Screens.
	public UI__Manager ui;
	public Input__Manager input;
	public Tutorial tutorial;

	// Network.
	public Network__Manager network;
	public Network__Account__Manager account;
	public Network__Multiplayer multi;

	/// <summary>
	/// The character image tables, read as Manager._Image by the image setups.
	/// </summary>
	public class _Image : global::_Image
	{
	}

	void Awake()
	{
		Global.Inited__Check();
	}

	void Start()
	{
		Init();
	}

	void Update()
	{
		_Update();
	}

	void Init()
	{
		init.Init();
	}

	void _Update()
	{
		if (! init.Term__End())
		{
			init._Update();
		}
		else
		{
			Update__World();
			Update__Screen();
			Update__Network();

			main._Update();
		}

		_Sound._Update();
	}

	/// <summary>
	/// Input first, so the player sees this frame's keys; the characters move before the camera
	/// follows and the tiles are drawn where they settled.
	/// </summary>
	void Update__World()
	{
		input._Update();

		player._Update();
		guest._Update();
		objects._Update();

		tile.toggle._Update();
		tile.explode._Update();

		camera._Update();
		camera.view_Mask._Update();
		graphic.Refresh();
		graphic.Tile_Disable_Update();

		tile_Sprite.animation._Update(tile.tiles);
		tile_Sprite.state._Update(tile.tiles);
		tile_Sprite.cant_Add._Update();
		tile_Sprite.effect._Update();

		effect._Update();
		bg.Background__Update();

		// Tile and object changes of this frame are written to the auto save.
		data.write._Update();
	}

	void Update__Screen()
	{
		ui._Update();
		ui.gameplay.message._Update();
		ui.gameplay.Network__Prompt__Update();
		ui.gameplay.Network__Joining__Update();
		ui.chat._Update();
		ui.voice._Update();
		ui.gameplay.free_Candy.ads._Update();

		startup._Update();
		tutorial._Update();
	}

	void Update__Network()
	{
		account.Connect__Timer__Update();
		network.single.world_Cloud.share.Timer__Update();
		account.Check__Message__Update();
		account.Check__Friend_Verify__Update();
		account.Last_Online__Update();

		if (multi.Term_Multiplay_Mode())
		{
			multi.passage._Update();
			multi.Update__State();
			multi.Idle__Update();

			if (guest.Term_Have_Guest())
			{
				_Task._multiplayer.timer += Time.deltaTime;
				if (_Task._multiplayer.timer >= _Task._multiplayer.target)
					_Task.Completed__Check(_Task._id.multiplayer, Global._data_Name.task.completed.multiplayer);
			}
		}
	}
}
