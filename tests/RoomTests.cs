using UnityEngine;
using Xunit;

// World › Save's add-slot tile: the game hides its slot's label object, and the number hangs under it
// (x_Labels[i] under x_Label_Objs[i], Engine.Under).
public class RoomTests
{
	[Fact]
	public void The_Add_Slot_Tile_Shows_No_Number()
	{
		Manager mag = Game.Play();
		UI__Menu__World world = mag.ui.menu.world;
		// Menu, World, Save, next page: slots 9 and 10, then the add tile.
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.button_Menu_Obj), 0));
		Assert.True(Host.Touch(Host.Path(mag.ui.menu.button_1_Button_Objs[0]), 0));
		Assert.True(Host.Touch(Host.Path(mag.ui.menu.button_2_Button_Objs[1]), 0));
		Assert.True(Host.Touch(Host.Path(world.data__Button__Page__Roots[MyBehaviour.page_Next]), 0));
		Assert.Equal(world.worlds.slot.sprite_Name.slot_Add, world.data_Slot_Sprites[2].spriteName);
		Assert.Equal("10", world.data_Slot_Labels[1].text);
		Assert.True(world.data_Slot_Labels[1].gameObject.activeInHierarchy);
		Assert.False(world.data_Slot_Labels[2].gameObject.activeInHierarchy);
	}
}
