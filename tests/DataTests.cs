using System.IO;
using UnityEngine;
using Xunit;

// The shipped tables as the Init scene's database step reads them, and a world saved to a slot and
// loaded back through the World menu's own inputs, from the start as Main joins the game (Game).
public class DataTests
{
	[Fact]
	public void Database_Step_Ends_With_The_Tables_Rows_In_Place()
	{
		Game.ToTitle();

		// Tile table: one row per tile id, the data name read from its column.
		Assert.Equal("nature.element.land.plane.grass.light", _Tile.tiles[_Tile.id.nature.element.land.plane.grass.light].data_Name);
		// Language table: the English column holds the text's id name.
		Assert.Equal("init.initialize.image", _Language.texts[_Language.text.type.init][_Language.text.id.init.initialize.image]);
		// Image tables: the arm sprite rows of every variant, to the last state.
		Assert.Equal(_Image.state.number, _Image.arm_Sprites.GetLength(1));
		Assert.Equal(_Image._depth.number, _Image.arm_Sprites[_Image.arm_Sprite.id.number - 1, _Image.state.number - 1].left.uppers.Length);
		// Dressing tables: the beard rows carry a sprite group per direction and state.
		Assert.Equal(_Dressing._face.beard.state.number, _Dressing.face_Beards[_Dressing.face_Beards.Length - 1].states.GetLength(1));
		// Name tables, read by the stage before the last.
		Assert.Equal("Male_1", _Name.english[_Name.gender.male][0]);
	}

	[Fact]
	public void World_Saved_To_A_Slot_Loads_Back()
	{
		Game.ToTitle();
		Manager mag = Game.Gameplay();
		// A first start runs the tutorial, and a world is loaded only once it is finished: skip it as a player does.
		mag.tutorial.Input__Skip__Confirm__Yes();
		UI__Menu__World world = mag.ui.menu.world;
		Data__Manager data = mag.data;

		// A tile put down in the auto-saved world.
		int id = _Tile.id.park.playground.orange_B.block;
		int depth = _Tile.tiles[id].depth;
		Vector2 cell = mag.converter.Position__Input__To__Tile_World(new Vector2(_Tile.pixel_Size / 2f, _Tile.pixel_Size / 2f));
		int x = (int)cell.x, y = (int)cell.y;
		if (mag.tile.tiles[x, y, depth].exist) mag.tile.change.Remove(cell, depth);
		mag.tile.change.Add(cell, id);
		string file = "Area___" + _Tile.tiles[id].data_Name + ".txt";
		string auto_File = Path.Combine(data.Directory__New(data._key.id.auto_Save), file);
		Assert.True(Game.RunUntil(() => File.Exists(auto_File), 60), "the tile was not auto-saved");

		// Save: the World menu's save page, slot 1, OK.
		world.Save();
		world.Input_Data_Slot(0);
		bool effect = true;
		world.Save_Ready(ref effect);
		Assert.True(Game.RunUntil(() => mag.main.state == _State.menu._world.save, 600), "the save did not end");
		string slot = data.Directory__New(1);
		Assert.True(File.Exists(Path.Combine(slot, file)));
		Assert.True(File.Exists(data.File__Path__World_Size(1)));
		Assert.True(File.Exists(data.snapshot.Path(1)));

		// The tile taken away from the auto-saved world, then slot 1 loaded back.
		mag.tile.change.Remove(cell, depth);
		Assert.True(Game.RunUntil(() => !File.Exists(auto_File) || !File.ReadAllText(auto_File).Contains(x + "," + y + ","), 60));
		world.Load();
		world.Input_Data_Slot(0);
		world.Load_Confirm();
		Assert.Equal(_State.menu._world.load_Confirm, mag.main.state);
		world.Input_Load_Confirm_Yes();

		Manager loaded = null;
		Assert.True(Game.RunUntil(() =>
		{
			Manager now = Object.FindObjectOfType<Manager>();
			if (now != null && now != mag && now.main.state == _State.gameplay.active) loaded = now;
			return loaded != null;
		}, 3000), "the loaded world did not start");
		Assert.Equal(id, loaded.tile.tiles[x, y, depth].id);
	}

	[Fact]
	public void A_New_Worlds_Seagrass_Is_Saved_With_It()
	{
		int Seagrass(Manager m)
		{
			int id = _Tile.id.nature._object.sea.seagrass.green, n = 0;
			for (int x = 0; x < m.tile.world_Size.width; x++)
				for (int y = 0; y < m.tile.world_Size.height; y++)
					if (m.tile.tiles[x, y, _Tile.tiles[id].depth].id == id) n++;
			return n;
		}

		// The first start generates a nature world; its seagrass is counted once generated, as its save begins
		// (with its tiles made, so Main's init has numbered its steps).
		Game.ToTitle();
		Manager made = null;
		Assert.True(Game.RunUntil(() =>
		{
			if (Host.CurrentScene == "Title") Host.Touch(Screen.width / 2f, Screen.height / 2f, 0);
			Manager now = Object.FindObjectOfType<Manager>();
			if (Host.CurrentScene == "Main" && now != null && now.tile.tiles != null && now.init.step == now.init._step.data_New && now.data.step == now.data._new._steps.generate.data_Save.land) made = now;
			return made != null;
		}), "the new world was not generated");
		int placed = Seagrass(made);
		Assert.True(placed > 0, "the lake has no seagrass");

		// The world is played from its save, where all of that seagrass stands.
		Assert.Equal(placed, Seagrass(Game.Gameplay()));
	}
}
