using System.IO;
using UnityEngine;
using Xunit;

// The tile table's filled words from the start (Game: Init -> Title -> Main): a tool's panel reached from its
// tile, a door in toggle mode, a washer's states kept, the TNT trigger's explosion, a hen put down as an object,
// a priced tile bought, an old clock's hands.
public class TileDataTests
{
	// The cell a touch at a screen point reaches, as the game takes it: the touch's local point
	// (Input__Manager.Screen_To_Local) through the game's own converters.
	static Vector2 CellAt(Manager mag, float x, float y)
	{
		Camera cam = mag.camera.cameras[mag.camera._id._default];
		Vector3 v = cam.ScreenToViewportPoint(new Vector3(x, y, 0));
		Vector2 local = new Vector2((v.x - 0.5f) * _Screen.width, (v.y - 0.5f) * _Screen.height) * cam.orthographicSize;
		return mag.converter.Position__World__To__Tile_World(mag.converter.Position__Input__To__World(local));
	}

	// A screen point whose touch reaches the cell, found wherever the display grid is placed.
	static Vector2 ScreenOf(Manager mag, Vector2 cell)
	{
		for (int y = 4; y < Screen.height; y += 8)
			for (int x = 4; x < Screen.width; x += 8)
				if (CellAt(mag, x, y) == cell) return new Vector2(x, y);
		Assert.Fail("no screen point reaches cell " + cell);
		return Vector2.zero;
	}

	// A cell on screen, off the middle (where the placeholder controls lie), for tiles that are tapped.
	static Vector2 CellOnScreen(Manager mag, int dx = 0)
	{
		Vector2 cell = CellAt(mag, Screen.width / 4f, Screen.height / 4f);
		return new Vector2(cell.x + dx, cell.y);
	}

	// The tile sprites shown whose names begin with Prefix.
	static System.Collections.Generic.IEnumerable<UISprite> TileSprites(string Prefix)
	{
		foreach (var kv in Host.Active())
			if (kv.Key.StartsWith("Tile__Manager/") && kv.Value.GetComponent<UISprite>() is UISprite s && (s.spriteName ?? "").StartsWith(Prefix)) yield return s;
	}

	// The tile put on a cell on screen, tapped Taps times in toggle mode, and its state after the world loads again.
	static int Toggled_Then_Loaded_Again(Manager mag, int Id, int Taps, int Expected)
	{
		Vector2 cell = CellOnScreen(mag);
		Game.Put(mag, Id, cell);
		int depth = _Tile.tiles[Id].depth;
		ToggleMode(mag);
		Vector2 point = ScreenOf(mag, cell);
		for (int i = 0; i < Taps; i++) Host.Touch(point.x, point.y, 0);
		Assert.Equal(Expected, mag.tile.tiles[(int)cell.x, (int)cell.y, depth].toggle.state);
		Host.Frames(2);
		Host.Load("Main");
		return Game.Gameplay().tile.tiles[(int)cell.x, (int)cell.y, depth].toggle.state;
	}

	static void ToggleMode(Manager mag)
	{
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.storage.button_Root), 0));
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.storage.button_Toggle_Mode_Root), 0));
		Assert.Equal(_State.gameplay.toggle, mag.main.state);
	}

	[Fact]
	public void A_Calculator_Beside_The_Player_Opens_Its_Panel_And_Calculates()
	{
		Manager mag = Game.Play();
		int ex = Host.Exceptions;
		int id = _Tile.id.office.calculator.grey;
		Vector2 cell = mag.player.phy.position.tile;
		Game.Put(mag, id, cell);
		Assert.Equal(id, mag.tile.tiles[(int)cell.x, (int)cell.y, _Tile.tiles[id].depth].id);

		// Up on the control opens the calculator's panel; its keys give 12 + 30 = 42, then 42 x 2 = 84.
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.button_Up_Objs[0]), 5));
		UI__Gameplay__Calculator calculator = mag.ui.gameplay.calculator;
		Assert.Equal(_State.gameplay.calculator, mag.main.state);
		Assert.NotNull(calculator.cls);
		void Keys(params int[] keys) { foreach (int k in keys) Assert.True(Host.Touch(Host.Path(calculator.cls.key_Objs[k]), 0)); }
		var key = calculator._key;
		Keys(key._number._1, key._number._2, key._function.plus, key._number._3, key._number._0, key._function.equal);
		Assert.Equal(42, calculator._operate.value.amount);
		Keys(key._function.multiply, key._number._2, key._function.equal);
		Assert.Equal(84, calculator._operate.value.amount);
		Assert.Equal(ex, Host.Exceptions);
	}

	[Fact]
	public void The_Calculator_Keeps_A_Decimal_After_Clear()
	{
		Manager mag = Game.Play();
		Vector2 cell = mag.player.phy.position.tile;
		Game.Put(mag, _Tile.id.office.calculator.grey, cell);
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.button_Up_Objs[0]), 5));
		UI__Gameplay__Calculator calculator = mag.ui.gameplay.calculator;
		var key = calculator._key;

		// 1.5, clear (the first number stays), then 2 goes on after the decimal: 1.52, not 17.
		foreach (int k in new[] { key._number._1, key._number.dot, key._number._5, key.clear, key._number._2 })
			Assert.True(Host.Touch(Host.Path(calculator.cls.key_Objs[k]), 0));
		Assert.Equal(1.52, calculator._operate.value.amount, 6);
	}

	[Fact]
	public void A_Day_Calendar_Shows_Today()
	{
		Manager mag = Game.Play();
		Game.Put(mag, _Tile.id.home._object.calendar.day.chinese_Red, mag.player.phy.position.tile);
		Host.Frames(2);

		// The tile's two number sprites: today's two digits, or the bare number and the one digit.
		string number = "Tile_Calendar_Day_Number", day = System.DateTime.Now.Day.ToString();
		var expected = new System.Collections.Generic.List<string>();
		if (day.Length == 1) expected.Add(number);
		foreach (char d in day) expected.Add(number + "_" + d);
		var shown = new System.Collections.Generic.List<string>();
		foreach (UISprite s in TileSprites(number)) shown.Add(s.spriteName);
		shown.Sort(); expected.Sort();
		Assert.Equal(expected, shown);
	}

	[Fact]
	public void An_Old_Clock_Shows_The_Time()
	{
		Manager mag = Game.Play();
		Game.Put(mag, _Tile.id.home._object.clock.old.hang.brown_B_Light, mag.player.phy.position.tile);
		Host.Frames(2);

		// Its hour hand (_Hand_Clock) turns with the hours, its minute hand with the minutes, clockwise.
		float minute = mag.ui.gameplay._clock.minute / 60f, hour = mag.ui.gameplay._clock.hour % 12 / 12f;
		var hands = new System.Collections.Generic.Dictionary<string, float>();
		foreach (UISprite s in TileSprites("Tile_Clock_Old_Hang_Hand")) hands[s.spriteName] = s.transform.rotation.eulerAngles.z;
		float Off(float a, float b) => ((a - b) % 360f + 540f) % 360f - 180f;
		Assert.Equal(0f, Off(hands["Tile_Clock_Old_Hang_Hand_Clock"], -(hour * 360f + minute * 30f)), 2);
		Assert.Equal(0f, Off(hands["Tile_Clock_Old_Hang_Hand_Minute"], -(minute * 360f)), 2);
	}

	[Fact]
	public void A_Door_Toggles_In_Toggle_Mode()
	{
		Manager mag = Game.Play();
		int ex = Host.Exceptions;
		int id = _Tile.id.home.door.standard.a.brown_B_Light;
		Vector2 cell = CellOnScreen(mag);
		Game.Put(mag, id, cell);
		int depth = _Tile.tiles[id].depth;
		Assert.Equal(id, mag.tile.tiles[(int)cell.x, (int)cell.y, depth].id);
		Assert.Equal(0, mag.tile.tiles[(int)cell.x, (int)cell.y, depth].toggle.state);

		// In toggle mode a tap on the door opens it, and a second tap shuts it.
		ToggleMode(mag);
		Vector2 point = ScreenOf(mag, cell);
		Host.Touch(point.x, point.y, 0);
		Assert.Equal(1, mag.tile.tiles[(int)cell.x, (int)cell.y, depth].toggle.state);
		Host.Touch(point.x, point.y, 0);
		Assert.Equal(0, mag.tile.tiles[(int)cell.x, (int)cell.y, depth].toggle.state);
		Assert.Equal(ex, Host.Exceptions);
	}

	[Fact]
	public void A_Bed_Lamp_Switched_On_In_Toggle_Mode_Is_Still_On_When_The_World_Loads_Again()
	{
		Assert.Equal(1, Toggled_Then_Loaded_Again(Game.Play(), _Tile.id.home._object.bed_Lamp.yellow.brown_B, 1, 1));
	}

	// The washer's four states (off, running, stopped, door open) come round with the taps and the last is kept.
	[Fact]
	public void A_Washer_Tapped_To_Its_Open_Door_In_Toggle_Mode_Shows_It_Open_When_The_World_Loads_Again()
	{
		Assert.Equal(3, Toggled_Then_Loaded_Again(Game.Play(), _Tile.id.home.toilet.washer.white, 3, 3));
		Host.Frames(2);
		Assert.Contains(TileSprites("Tile_Washer_White_Front"), s => s.spriteName == "Tile_Washer_White_Front_Open");
	}

	[Fact]
	public void The_Tnt_Trigger_Sets_Off_An_Explosive_On_Its_Wire()
	{
		Manager mag = Game.Play();
		int ex = Host.Exceptions;
		// The trigger, then two cells on, the explosive; a red wire runs under the three cells.
		Vector2 trigger = CellOnScreen(mag), explosive = CellOnScreen(mag, 2);
		for (int i = 0; i <= 2; i++) Game.Put(mag, _Tile.id.factory.wire.red, CellOnScreen(mag, i));
		Game.Put(mag, _Tile.id.factory.tnt.trigger, trigger);
		int id = _Tile.id.factory.tnt.explosive.white;
		Game.Put(mag, id, explosive);
		Assert.Equal(id, mag.tile.tiles[(int)explosive.x, (int)explosive.y, _Tile.depth.front].id);

		// A tap on the trigger in toggle mode switches it on and sends "on" down the wire: the explosive
		// blows up and is gone.
		ToggleMode(mag);
		Vector2 point = ScreenOf(mag, trigger);
		Host.Touch(point.x, point.y, 0);
		Assert.True(Game.RunUntil(() => !mag.tile.tiles[(int)explosive.x, (int)explosive.y, _Tile.depth.front].exist, 300), "the explosive did not go off");
		Assert.Equal(ex, Host.Exceptions);
	}

	[Fact]
	public void A_Hen_Put_Down_Walks_As_An_Object()
	{
		Manager mag = Game.Play();
		int ex = Host.Exceptions;
		int kind = _Objects.id.animal.hen.white;
		Vector2 cell = mag.player.phy.position.tile;
		Game.Put(mag, _Tile.id.nature.animal.hen.white, cell);
		Objects__Main hen = Assert.Single(mag.objects.kinds[kind].objects);
		float x = hen.phy.position.world.x;
		Assert.True(Game.RunUntil(() => hen.phy.position.world.x != x, 3000), "the hen did not move");
		Assert.Equal(ex, Host.Exceptions);
	}

	[Fact]
	public void A_Priced_Tile_Shows_Locked_And_Is_Bought_With_Candies()
	{
		Manager mag = Game.Play();
		int ex = Host.Exceptions;
		var menu = mag.ui.menu.tile;
		int vent = _Tile.id.factory.vent, pole = _Tile.id.workshop.pole.grey;
		Assert.False(_Tile.tiles[vent].unlock);
		mag.ui.currency.Change(50 - Global.currency.candy, true);

		// The menu's slot shows the price; a tap asks to buy, and buying takes the price in candies.
		menu.item.select_Id = vent;
		menu._Start(0);
		int slot = _Tile.slot_Types[menu.type.select].slot.id.IndexOf(vent) - menu.item.slot_Number * (menu.item.page.select - 1);
		Assert.True(menu.item_Slot_Currency_Objs[slot].activeSelf);
		Assert.Equal(_Tile.tiles[vent].price.ToString(), menu.item_Slot_Price_Labels[slot].text);
		Assert.True(Host.Touch(Host.Path(menu.item_Slot_Objs[slot]), 0));
		Assert.Equal(_State.menu._tile.buy, mag.main.state);
		Assert.True(Host.Touch(Host.Path(mag.ui.message.unlock_Button_Buy_Obj), 0));
		Assert.Equal(50 - _Tile.tiles[vent].price, Global.currency.candy);
		Assert.True(_Tile.tiles[vent].unlock);
		Assert.False(menu.item_Slot_Currency_Objs[slot].activeSelf);

		// Now it goes into the toolbar and is put down.
		Assert.True(Host.Touch(Host.Path(menu.item_Slot_Objs[slot]), 0));
		Vector2 cell = mag.player.phy.position.tile;
		mag.tile.change.Change(MyExtension.TPS(cell), cell, Vector2.zero);
		Assert.Equal(vent, mag.tile.tiles[(int)cell.x, (int)cell.y, _Tile.tiles[vent].depth].id);

		// The pole costs more than the candies left: the not-enough prompt, and nothing is taken.
		int left = Global.currency.candy;
		menu.item.select_Id = pole;
		menu._Start(0);
		slot = _Tile.slot_Types[menu.type.select].slot.id.IndexOf(pole) - menu.item.slot_Number * (menu.item.page.select - 1);
		Assert.True(Host.Touch(Host.Path(menu.item_Slot_Objs[slot]), 0));
		Assert.True(Host.Touch(Host.Path(mag.ui.message.unlock_Button_Buy_Obj), 0));
		Assert.Equal(_State.menu._tile.candy_Not_Enough, mag.main.state);
		Assert.Equal(left, Global.currency.candy);
		Assert.False(_Tile.tiles[pole].unlock);
		Assert.Equal(ex, Host.Exceptions);
	}
}
