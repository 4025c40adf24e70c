using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The dressing tables' filled cells from the start (Game: Init -> Title -> Main): the trumpet picked on the
// handheld page is played from its panel, and a priced hat shows locked, is refused with too few
// candies, is bought with the tutorial's candies and is worn under its own sprite name.
public class DressingDataTests
{
	[Fact]
	public void The_Trumpet_Picked_On_The_Handheld_Page_Is_Played()
	{
		Manager mag = Game.Play();
		int errors = Host.Exceptions;
		UI__Menu__Dressing menu = mag.ui.menu.dressing;
		int handheld = _Dressing._type.handheld, daily = menu._type._id.handheld.daily, golden = _Dressing._id.handheld.trumpet.golden;

		// The handheld page's daily category, paged on to the golden trumpet, which is put in hand.
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.toolbar.button__Handheld__Root), 0));
		Assert.True(Host.Touch(Host.Path(menu.type_Slot_Objs[menu._type._page.handheld][daily]), 0));
		int index = _Dressing.slot_Types[handheld][daily].id.IndexOf(golden);
		while (index >= menu.item.page.select * menu.item.slot_Number)
			Assert.True(Host.Touch(Host.Path(menu.item__Button__Page__Roots[MyBehaviour.page_Next]), 0));
		Assert.True(Host.Touch(Host.Path(menu.item_Slot_Roots[index % menu.item.slot_Number]), 0));
		Assert.True(Host.Touch(Host.Path(mag.ui.menu.close__Root), 0));
		Assert.Equal(golden, mag.player.dressing_Id[handheld]);

		// The action control raises the trumpet and opens its panel; the mouthpiece held blows a note.
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.button_Action), 0));
		Assert.Equal(mag.character.state._id.trumpet.idle, mag.player.state);
		Assert.True(mag.ui.gameplay.trumpet.Term_Active(), "the trumpet panel did not open");
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.trumpet.cls.trumpet_Mouthpiece_Obj), 10));
		var c = _Sound._id.se.trumpet.self;
		Assert.Contains(new[] { c.c_2, c.c_3, c.c_4 }, id => _Sound._audio[id].audios.Count > 0);
		Assert.Equal(errors, Host.Exceptions);
	}

	[Fact]
	public void A_Priced_Hat_Is_Locked_Refused_Without_Candies_Then_Bought_And_Worn()
	{
		Manager mag = Game.Play();
		int errors = Host.Exceptions;
		UI__Menu__Dressing menu = mag.ui.menu.dressing;
		int hat = _Dressing._type.hat, red = _Dressing._id.hat.miner.red, blue = _Dressing._id.hat.miner.blue;
		Assert.Equal(50, Global.currency.candy);
		string file = Assert.Single(Directory.GetFiles(Game.Data, _Dressing._commons[hat][red].data_Name + ".txt", SearchOption.AllDirectories));
		Assert.Equal("0", File.ReadAllText(file));

		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.toolbar.button_Dressing_Obj), 0));
		Assert.True(Host.Touch(Host.Path(menu.type_Slot_Objs[menu._type._page.shape][menu._type._id.shape.hat]), 0));
		int Slot(int id) => _Dressing.slot_Types[hat][0].id.IndexOf(id) - (menu.item.page.select - 1) * menu.item.slot_Number;
		Assert.True(menu.item_Slot_Currency_Objs[Slot(red)].activeSelf, "the priced hat does not show locked");
		Assert.Equal("30", menu.item_Slot_Price_Labels[Slot(red)].text);
		Assert.Equal("80", menu.item_Slot_Price_Labels[Slot(blue)].text);

		// 80 candies asked, 50 held: the shop says so, and "no" goes back to the offer, which is closed.
		Assert.True(Host.Touch(Host.Path(menu.item_Slot_Roots[Slot(blue)]), 0));
		Assert.Equal(_State.menu._dressing.buy, mag.main.state);
		Assert.True(Host.Touch(Host.Path(mag.ui.message.unlock_Button_Buy_Obj), 0));
		Assert.Equal(_State.menu._dressing.candy_Not_Enough, mag.main.state);
		Assert.Contains(Host.Active(), kv => kv.Value.GetComponent<UILabel>()?.text == mag.ui.message.unlock.texts.candy_Not_Enough.title);
		Assert.True(Host.Touch(Host.Path(mag.ui.message.button_No), 0));
		Assert.Equal(_State.menu._dressing.buy, mag.main.state);
		Assert.True(Host.Touch(Host.Path(mag.ui.message.button_Close_Root), 0));
		Assert.Equal(50, Global.currency.candy);
		Assert.False(_Dressing._commons[hat][blue].unlock);

		// 30 asked: bought, the count falls by the price, the lock goes and the hat is put on.
		Assert.True(Host.Touch(Host.Path(menu.item_Slot_Roots[Slot(red)]), 0));
		Assert.True(Host.Touch(Host.Path(mag.ui.message.unlock_Button_Buy_Obj), 0));
		Assert.Equal(20, Global.currency.candy);
		Assert.True(_Dressing._commons[hat][red].unlock);
		Assert.False(menu.item_Slot_Currency_Objs[Slot(red)].activeSelf);
		Assert.NotEqual("0", File.ReadAllText(file));
		Game.RunUntil(() => false, 10);
		Assert.True(Host.Touch(Host.Path(mag.ui.menu.close__Root), 0));
		Assert.Equal(red, mag.player.dressing_Id[hat]);
		Assert.Equal("Player_Hat_Miner_Red_Standard", mag.player.image.head.hat_Upper_Sprites[0].spriteName);
		Assert.Equal(errors, Host.Exceptions);
	}
}
