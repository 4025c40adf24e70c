using UnityEngine;
using Xunit;

// The gameplay scene as the start reaches it: Init, the title tapped, then Main's init sequence to its end.
public class MainTests
{
	[Fact]
	public void Main_Inits_To_The_Gameplay_State_And_Runs_Frames()
	{
		int logged = Host.Exceptions;
		Manager mag = Game.ToMain();
		Assert.True(mag.init.Term__End(), "Main's init sequence did not end");
		Assert.Equal(_State.gameplay.active, mag.main.state);

		// Gameplay frames: the startup zoom and fade run out, the state stays, nothing throws.
		Host.Frames(300);
		Assert.Equal(_State.gameplay.active, mag.main.state);
		Assert.Equal(logged, Host.Exceptions);
	}
}
