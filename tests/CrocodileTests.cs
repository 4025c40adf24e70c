using UnityEngine;
using Xunit;

// The crocodile dentist refuses the taps its game switches off: its colliders are those of the objects the input
// compares (a pressed tooth's, the crocodile's while its mouth is open), and its teeth hide with their group while
// the jaw is shut.
public class CrocodileTests
{
	[Fact]
	public void The_Crocodile_Refuses_A_Pressed_Tooth_Its_Shut_Teeth_And_Itself_While_Open()
	{
		Manager mag = Game.Play();
		int ex = Host.Exceptions;
		Game.Put(mag, _Tile.id.shop.table_Game.crocodile_Dentist, mag.player.phy.position.tile);
		Assert.True(Host.Touch(Host.Path(mag.ui.gameplay.button_Up_Objs[0]), 5));
		UI__Gameplay__Crocodile_Dentist game = mag.ui.gameplay.crocodile_Dentist;
		Assert.NotNull(game.cls);
		Assert.True(Game.RunUntil(() => game.cls.crocodile__Tooth__Root.activeInHierarchy, 300), "the mouth did not open");
		string crocodile = Host.Path(game.cls.crocodile__Root);
		string Tooth(int i) => Host.Path(game.cls.crocodile__Tooth__Roots[i]);

		// Open: the crocodile is refused; teeth pressed in turn until the jaw snaps, each refused once pressed.
		Assert.False(Host.Touch(crocodile, 0));
		for (int i = 0; game.cls.crocodile__Tooth__Root.activeInHierarchy; i++)
		{
			Assert.True(Host.Touch(Tooth(i), 0));
			Assert.False(Host.Touch(Tooth(i), 0));
		}

		// Shut: an unpressed tooth is refused; the crocodile tapped reopens the mouth and is refused while it opens.
		Assert.True(Game.RunUntil(() => game.cls.crocodile__Collider.enabled, 120), "the jaw did not shut");
		Assert.False(Host.Touch(Tooth(12), 0));
		Assert.True(Host.Touch(crocodile, 0));
		Assert.False(Host.Touch(crocodile, 0));
		Assert.True(Game.RunUntil(() => game.cls.crocodile__Tooth__Colliders[12].enabled, 120), "the mouth did not reopen");
		Assert.True(Host.Touch(Tooth(12), 0));
		Assert.Equal(ex, Host.Exceptions);
	}
}
