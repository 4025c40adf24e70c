using UnityEngine;
using Xunit;

// What the screen shows: a part's widgets hang under the object the game hides that part by (Engine.Under).
public class LookTests
{
	[Fact]
	public void Hidden_Buttons_Hide_Their_Labels()
	{
		Manager mag = Game.ToMain();
		UI__Message message = mag.ui.message;
		Assert.True(Host.Touch("UI__Manager/root/Tutorial/root/skip_Button_Obj", 0));
		// the skip question asks yes or no: the OK button's text hides with it
		Assert.True(message.button_Yes_Text_Labels[0].gameObject.activeInHierarchy);
		Assert.True(message.button_No_Text_Labels[0].gameObject.activeInHierarchy);
		Assert.False(message.button_Ok_Text_Labels[0].gameObject.activeInHierarchy);
		Assert.True(Host.Touch(Host.Path(message.button_Yes), 0));

		// the main menu's third page shows Quit alone: the hidden buttons' labels and icons go with them
		UI__Menu menu = mag.ui.menu;
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.button_Menu_Obj), 0));
		for (int page = 1; page < 3; page++) Assert.True(Host.Touch(Host.Path(menu.button_1__Button__Page__Roots[MyBehaviour.page_Next]), 0));
		Assert.Equal(3, menu.main._main.page);
		Assert.True(menu.button_1_Button_Text_Labels[0][0].gameObject.activeInHierarchy);
		for (int i = 1; i < menu.button_1_Button_Objs.Length; i++)
		{
			Assert.False(menu.button_1_Button_Text_Labels[i][0].gameObject.activeInHierarchy);
			Assert.False(menu.button_1_Button_Icon_Sprites[i].gameObject.activeInHierarchy);
			Assert.False(Host.Touch(Host.Path(menu.button_1_Button_Objs[i]), 0));
		}
	}
}
