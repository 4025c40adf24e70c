/*
 * Runs the game start through to the title, then checks the init flag and the saved version key.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StartupTests
{
	[Fact]
	public void InitRunsItsStepsIntoTitle()
	{
		Game.ToTitle();
		Assert.True(Global.is_Inited);
		Assert.True(PlayerPrefs.HasKey(Global._data_Name.version));
		Assert.True(File.Exists(Path.Combine(Game.Data, "PlayerPrefs.txt")) || PlayerPrefs.HasKey(Global._data_Name.version));
	}
}
