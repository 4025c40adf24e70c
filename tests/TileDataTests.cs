using System.IO;
using UnityEngine;
using Xunit;

// The tile table's filled words from the start (Game: Init -> Title -> Main): a tool's panel reached from its
// tile, a door in toggle mode, the TNT trigger's explosion, a hen put down as an object, a priced tile bought.
public class TileDataTests
{
	static Manager Play()
	{
		Manager mag = Game.ToMain();
		mag.tutorial.Input__Skip__Confirm__Yes();
		Assert.True(Game.RunUntil(() => mag.player.phy.contact.bottom, 600), "the player does not land on the ground");
		return mag;
	}

	// The tile menu opens on the tile's category and page and the tile goes into the toolbar (as a tap on its
	// slot does); then it is put down at the cell.
	static void Put(Manager mag, int id, Vector2 cell)
	{
		var menu = mag.ui.menu.tile;
		menu.item.select_Id = id;
		menu._Start(0);
		int position = _Tile.slot_Types[menu.type.select].slot.id.IndexOf(id);
		menu.Item__Input__Set(position - menu.item.slot_Number * (menu.item.page.select - 1));
		mag.tile.change.Change(MyExtension.TPS(cell), cell, Vector2.zero);
	}

	[Fact]
	public void A_Calculator_Beside_The_Player_Opens_Its_Panel_And_Calculates()
	{
		Manager mag = Play();
		int ex = Host.Exceptions;
		int id = _Tile.id.office.calculator.grey;
		Vector2 cell = mag.player.phy.position.tile;
		Put(mag, id, cell);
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
}
