using UnityEngine;
using Xunit;

// The language table's texts that the code fills a name or a number into.
public class LanguageTests
{
	[Fact]
	public void Quick_Create_Names_The_Room_After_The_Player()
	{
		PhotonNetwork.Reset();
		Manager mag = Game.Play();
		mag.ui.menu.profile._Start(mag.ui.menu.profile._from.main_Menu);
		mag.ui.menu.profile.Input__Name();
		Assert.True(Host.Type("Alice"));
		mag.ui.menu.profile.Close();

		Game.HostRoom(mag);
		mag.multi.room._Start();
		Assert.Equal("Alice's World", mag.multi.room.cls.room_Name_Content_Label.text);
	}
}
