using UnityEngine;
using Xunit;

// The game's helpers as the start and the screens use them: the start's table load
// (_Database.Read of a shipped table), a range rule (MyExtension.Outside at its bounds) and the
// hit boxes' rectangle contact rule.
public class HelpersTests
{
	[Fact]
	public void Database_Read_Loads_Shipped_Tables_Below_Their_Header()
	{
		// The language table, as _Language.Set reads it: its first row after the header starts the
		// first text section, and every row reaches the language columns.
		string[][] db = null;
		_Database.Read(ref db, _Language.database.path, _Language.database.head_Line, _Database._split.txt);
		Assert.Equal("#", db[0][0]);
		Assert.All(db, row => Assert.True(row.Length > 3));

		// The tile table, as Init__Db__Tile reads it (comma separated, its own header count).
		Init__Database._Path path = new Init__Database._Path();
		Init__Database._Headline headline = new Init__Database._Headline();
		_Database.Read(ref db, path.tile, headline.tile, _Database._split.csv);
		Assert.NotEmpty(db);
		Assert.DoesNotContain(db, row => row[0] == "name_0");
	}

	[Fact]
	public void Date_Check_Keeps_The_Bounds_And_Clears_Past_Them()
	{
		int year = 9999, month = 12, day = 31;
		MyBehaviour.Date_Check(ref year, ref month, ref day);
		Assert.Equal((9999, 12, 31), (year, month, day));

		year = 10000; month = 13; day = 1;
		MyBehaviour.Date_Check(ref year, ref month, ref day);
		Assert.Equal((0, 0, 1), (year, month, day));
	}

	[Fact]
	public void Rect_Contact_Rect_Finds_Crossing_Rectangles()
	{
		// No hit box the game has today is both wider and flatter than one it meets, so no run reaches
		// a cross: a broom's wide flat sweep (11.5 x 2.5 half) through a tall thin box (2 x 8 half).
		Vector2 sweep = new Vector2(11.5f, 2.5f), tall = new Vector2(2f, 8f);
		Assert.True(MyBehaviour.Rect_Contact_Rect(Vector2.zero, sweep, new Vector2(3f, 1f), tall));
		Assert.True(MyBehaviour.Rect_Contact_Rect(new Vector2(3f, 1f), tall, Vector2.zero, sweep));
		Assert.False(MyBehaviour.Rect_Contact_Rect(Vector2.zero, sweep, new Vector2(14f, 1f), tall));
	}
}
