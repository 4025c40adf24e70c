using UnityEngine;
using Xunit;

// Scene arrays as long as the game's code takes them (Engine.ArrayLengths): the main menu's buttons over
// their pages, and the weather layers a weather builds.
public class ArraySizeTests
{
	[Fact]
	public void Quit_Is_Reached_On_The_Main_Menus_Third_Page_And_Asks()
	{
		Manager mag = Game.ToMain();
		mag.tutorial.Input__Skip__Confirm__Yes();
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
		Manager mag = Game.ToMain();
		mag.tutorial.Input__Skip__Confirm__Yes();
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
}
