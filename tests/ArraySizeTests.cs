using UnityEngine;
using Xunit;

// Scene arrays as long as the game's code takes them (Engine.ArrayLengths): the main menu's buttons over
// their pages, the weather layers a weather builds, and the crocodile dentist's teeth.
public class ArraySizeTests
{
	[Fact]
	public void Quit_Is_Reached_On_The_Main_Menus_Third_Page_And_Asks()
	{
		Manager mag = Game.Play();
		int errors = Host.Exceptions;
		UI__Menu menu = mag.ui.menu;

		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.button_Menu_Obj), 0));
		Assert.Equal(_State.menu.main, mag.main.state);
		Assert.Equal(3, menu.main._main.page_Max);
		Assert.True(Host.Touch(Host.Path(menu.button_1__Button__Page__Roots[MyBehaviour.page_Next]), 0));
		Assert.True(Host.Touch(Host.Path(menu.button_1__Button__Page__Roots[MyBehaviour.page_Next]), 0));
		Assert.Equal(3, menu.main._main.page);
		Assert.False(menu.button_1__Button__Page__Roots[MyBehaviour.page_Next].activeSelf);

		Assert.True(Host.Touch(Host.Path(menu.button_1_Button_Objs[0]), 0));
		Assert.Equal(_State.menu._quit.confirm, mag.main.state);
		Assert.True(Host.Touch(Host.Path(mag.ui.message.button_Yes), 0));
		Assert.True(Game.RunUntil(() => Host.CurrentScene == "Title"), "Quit did not go back to the title");
		Assert.Equal(errors, Host.Exceptions);
	}

	[Fact]
	public void Snow_And_Leaf_Weather_Show_Their_Layers()
	{
		Manager mag = Game.Play();
		int errors = Host.Exceptions;
		Background__Weather weather = mag.bg.weather;

		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.storage.button_Root), 0));
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.storage.button_Weather_Obj), 0));
		foreach (int id in new[] { weather._id.snow, weather._id.leaf })
		{
			Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.window.button_Weather_Objs[id]), 0));
			Game.RunUntil(() => false, 60);
			Assert.Equal(id, weather.id);
		}
		Assert.Equal(errors, Host.Exceptions);
	}

	[Fact]
	public void The_Crocodile_Dentist_Opens_With_Its_Thirteen_Teeth_And_A_Last_Tooth_Is_Pressed()
	{
		Manager mag = Game.Play();
		int ex = Host.Exceptions;
		Vector2 cell = mag.player.phy.position.tile;
		Game.Put(mag, _Tile.id.shop.table_Game.crocodile_Dentist, cell);

		// Up opens the game; its jaws open on their own (the ready timer: no other player answers), then the last
		// tooth is pressed.
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.button_Up_Objs[0]), 5));
		UI__Gameplay__Crocodile_Dentist game = mag.ui.gameplay.crocodile_Dentist;
		Assert.NotNull(game.cls);
		Game.RunUntil(() => false, 90);
		Assert.True(Host.Touch(Host.Path(game.cls.crocodile__Tooth__Roots[12]), 0));
		Assert.True(game.tooths[12].pressed, "the last tooth was not pressed");
		Assert.Equal(ex, Host.Exceptions);
	}
}
