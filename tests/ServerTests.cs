using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The account and world cloud screens against the game server's stand-in (stubs/GameServer), started
// on a free loopback port with PROGRAM_SERVER pointing the game at it. The text a user
// types goes straight where each screen's keyboard update puts it.
public class ServerTests : IDisposable
{
	readonly GameServer.Server server = new GameServer.Server();
	/// <summary>
	/// A GUID-named temp directory keeps one test's accounts and shared worlds from leaking into
	/// another test.
	/// </summary>
	readonly string data = Path.Combine(Path.GetTempPath(), "game-server-test-" + Guid.NewGuid().ToString("N"));

	/// <summary>
	/// The server is read for its Url only after Start, so the variable carries the port that Start
	/// actually bound.
	/// </summary>
	public ServerTests()
	{
		server.Start(data, 0);
		Environment.SetEnvironmentVariable("PROGRAM_SERVER", server.Url);
	}

	/// <summary>
	/// Tests that already stopped the server partway through reach this point with it stopped, and
	/// Stop runs again here.
	/// </summary>
	public void Dispose()
	{
		server.Stop();
		Environment.SetEnvironmentVariable("PROGRAM_SERVER", null);
	}

	/// <summary>
	/// This finds non-public instance methods by name only. A missing name fails at Invoke, because
	/// GetMethod returns null, and an overloaded name throws AmbiguousMatchException. An exception
	/// inside the method arrives wrapped in TargetInvocationException.
	/// </summary>
	static void Call(object screen, string method, params object[] args)
	{
		screen.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, args);
	}

	/// <summary>
	/// This returns false on timeout instead of throwing, so each caller decides whether to assert.
	/// </summary>
	static bool Wait(Func<bool> done) { return Game.RunUntil(done, 600); }

	/// <summary>
	/// This leaves the account signed up and logged in. The id must pass the server's check
	/// (is_Allow) before Next, or the password step is not reached.
	/// </summary>
	static void Sign_Up(Manager mag, string id, string password)
	{
		Network__Account__Sign_Up sign_Up = mag.account.sign_Up;
		mag.account._Start();
		sign_Up.Elvito_Id();
		Call(sign_Up, "Elvito_Id__Input_Field__Set", id);
		Assert.True(Wait(() => sign_Up._elvito_Id.is_Allow), "the id check did not pass");
		sign_Up.Elvito_Id__Input__Next();
		foreach (int field in new[] { sign_Up._password._id.password, sign_Up._password._id.repeat })
		{
			// The keyboard check reads the field chosen by input_Field.id, so id is set before
			// each password goes in: first the password field, then the repeat field.
			sign_Up._password.input_Field.id = field;
			sign_Up._password.input_Field.passwords[field] = password;
			Call(sign_Up, "Password__Keyboard__Check");
		}
		sign_Up.Password__Input__Sign_Up();
		Assert.True(Wait(() => mag.main.state == _State.network.account.sign_Up._sign_Up.success), "sign up did not succeed");
		sign_Up.Sign_Up__Success__Input__Ok();
	}

	/// <summary>
	/// This returns the login outcome. Wait's own result is ignored, because is_Logined is read
	/// afterwards either way.
	/// </summary>
	static bool Login(Manager mag, string id, string password)
	{
		Network__Account__Login login = mag.account.login;
		mag.account._Start();
		login.Elvito_Id();
		Call(login, "Elvito_Id__Input_Field__Set", id);
		login.Elvito_Id__Input__Next();
		Call(login, "Password__Input_Field__Set", password);
		login.Password__Input__Login();
		Wait(() => Global.account.is_Logined || mag.main.state == _State.network.account.login._login.fail);
		// A condition that is never true just runs the full 30 frames.
		if (Global.account.is_Logined) Game.RunUntil(() => false, 30);	// the checks the login starts
		else login.Login__Fail__Input__Ok();
		return Global.account.is_Logined;
	}

	[Fact]
	public void Sign_Up_Then_Login_Refuses_A_Wrong_Password()
	{
		Manager mag = Game.ToMain();
		Sign_Up(mag, "tester01", "secret1");
		Assert.True(Global.account.is_Logined);
		Assert.Equal("tester01", Global.account.elvito_Id);
		mag.account.main.Logout__Confirm__Yes();

		// The failed attempt must return to a usable screen for the correct password to succeed
		// right after it.
		Assert.False(Login(mag, "tester01", "secret2"));
		Assert.True(Login(mag, "tester01", "secret1"));
		Assert.Equal("tester01", Global.account.elvito_Id);
	}

	// Alice and Bob sign up; Bob finds Alice and asks to be her friend with a typed message, then logs out; Alice
	// logs in and opens the request.
	void Friend_Request(Manager mag, string message)
	{
		Network__Account__Manager account = mag.account;
		Sign_Up(mag, "alice01", "secret1");
		account.main.Logout__Confirm__Yes();
		Sign_Up(mag, "bobby01", "secret1");
		account.add_Friend.Search(account.add_Friend._search._from.menu);
		Call(account.add_Friend, "Search__Input_Field__Set", "alice01");
		account.add_Friend.Search__Input__Search();
		Assert.True(Wait(() => account.add_Friend._search.is_User), "the search did not find the user");
		account.add_Friend.Search__Input__Add_Friend();
		// Touching the field opens the game's own keyboard, so Host.Type goes through real text
		// input rather than Call. This lets a message with spaces be checked as typed.
		Assert.True(Host.Touch(Host.Path(account.add_Friend.submit_Cls.input_Field__Root), 0));
		Assert.True(Host.Type(message));
		account.add_Friend.Submit__Input__Submit();
		Assert.True(Wait(() => account.add_Friend._submit.submitted), "the request was not sent");
		account.main.Logout__Confirm__Yes();

		Assert.True(Login(mag, "alice01", "secret1"));
		// Bob is the only sender, so his request is user 0.
		account.friend_Verify.List(account.friend_Verify._list._from.main);
		account.friend_Verify.List__Input__User(0);
	}

	[Fact]
	public void Friend_Request_Verified_Then_A_Message_Reaches_The_Friend()
	{
		Manager mag = Game.ToMain();
		Network__Account__Manager account = mag.account;
		Friend_Request(mag, "Hello");

		// Alice, who got the request at login, adds Bob.
		account.friend_Verify.Verify__Input__Add();
		Assert.True(Wait(() => mag.main.state == _State.network.account.friend_Verify.success), "the friend was not verified");
		account.main.Logout__Confirm__Yes();

		// Bob gets the pass at login and writes twice from the message list.
		Assert.True(Login(mag, "bobby01", "secret1"));
		account.message_List._Start(account.message_List._from.main);
		Assert.Equal("alice01", account.message_List.users[0].elvito_Id);
		account.message_List.Input__User(0);
		foreach (string text in new[] { "Hi", "Hello Alice" })
		{
			Call(account.message_Chat, "Input_Field__Set", text);
			account.message_Chat.Input__Send();
			// The 30 frames between sends give each message time to reach the server before the
			// next one goes out.
			Game.RunUntil(() => false, 30);
		}
		account.main.Logout__Confirm__Yes();

		// Alice has three unread: the friends note and Bob's two messages.
		Assert.True(Login(mag, "alice01", "secret1"));
		account.message_List._Start(account.message_List._from.main);
		Assert.Equal("bobby01", account.message_List.users[0].elvito_Id);
		Assert.Equal("Hello Alice", account.message_List.users[0].content);
		Assert.Equal(3, account.message_List.users[0].prompt);
	}

	[Fact]
	public void Typed_Request_Keeps_Its_Spaces_And_A_Failed_Accept_Returns_To_The_Request()
	{
		Manager mag = Game.ToMain();
		Network__Account__Manager account = mag.account;
		Friend_Request(mag, "Hi Alice, it is Bob");

		// Alice reads the request as typed; the server is gone when she accepts, and OK takes her back to it.
		Assert.Equal("Hi Alice, it is Bob", account.friend_Verify.verify_Cls.content__Text__Labels[MyBehaviour.@dynamic].text);
		// With the server stopped, the accept below has nothing to reach and must take the fail
		// path.
		server.Stop();
		account.friend_Verify.Verify__Input__Add();
		Assert.True(Wait(() => mag.main.state == _State.network.account.friend_Verify.verify.fail), "the accept did not fail");
		Assert.True(Host.Touch(Host.Path(mag.ui.message.button_Ok), 0));
		Assert.Equal(_State.network.account.friend_Verify.verify.main, mag.main.state);
	}

	// The world is saved into the first slot, and that slot is picked on the share screen.
	void Save_And_Pick_For_Share(Manager mag)
	{
		UI__Menu__World world = mag.ui.menu.world;
		bool effect = true;
		world.Save();
		world.Input_Data_Slot(0);
		world.Save_Ready(ref effect);
		// Slot indices here are zero-based on input and one-based in the checks:
		// Input_Data_Slot(0) is slot 1. Likewise Input_Data_Slot(1) at download is slot 2, which
		// is compared at the end.
		Assert.True(Wait(() => mag.main.state == _State.menu._world.save && world.Slot__Exist__Check__World_Cloud__Upload(1)), "the world was not saved");
		mag.network.single.world_Cloud.share.Select();
		world.Input_Data_Slot(0);
		mag.network.single.world_Cloud.share.Select__Input__Button();
	}

	[Fact]
	public void Shared_World_Is_Found_And_Downloaded_Into_Another_Slot()
	{
		Manager mag = Game.ToMain();
		UI__Menu__World world = mag.ui.menu.world;
		Network__Single__World_Cloud cloud = mag.network.single.world_Cloud;
		bool effect = true;

		Save_And_Pick_For_Share(mag);
		// The title is read before sharing so the search can target it. Its last five characters
		// become the keyword, so the title must be at least five characters or Substring throws.
		string title = cloud._detail.world_Title;
		cloud.share.Detail__Input__Share();
		Assert.True(Wait(() => cloud.share._timer.active), "the world was not shared");

		// A keyword search finds it; its zip goes into the second slot.
		Network__Single__World_Cloud__Download download = cloud.download;
		download.Select();
		download._select.filter.keyword = title.Substring(title.Length - 5);
		Call(download, "Select__Filter__End");
		Assert.True(Wait(() => download._select.search.step == download._select.search._step.success), "the search found nothing");
		Assert.Equal(title, download._select.world_Datas[0].title);
		download.Select__Input__To__Detail(0);
		download.Input__Detail__To__Data();
		world.Input_Data_Slot(1);
		download.Data__Input__Button(ref effect);
		Assert.True(Wait(() => mag.main.state == _State.network.single.world_Cloud.download.data_Success), "the world was not downloaded");
		Assert.True(world.Slot__Exist__Check(2));
		// Equal world-size files in slots 1 and 2 show that the download reproduced the saved
		// world.
		Assert.Equal(File.ReadAllText(mag.data.File__Path__World_Size(1)), File.ReadAllText(mag.data.File__Path__World_Size(2)));
	}

	[Fact]
	public void Share_With_The_Server_Gone_Fails_Back_To_Its_Detail()
	{
		Manager mag = Game.ToMain();
		Network__Single__World_Cloud cloud = mag.network.single.world_Cloud;
		Save_And_Pick_For_Share(mag);
		server.Stop();
		cloud.share.Detail__Input__Share();
		Assert.True(Wait(() => mag.main.state == _State.network.single.world_Cloud.share.detail), "the share did not fail");
		// The failure is shown as a note label carrying the upload's fail text, not as a state of
		// its own.
		Assert.Contains(mag.ui.note_Text_Labels, l => l.text == cloud.share._upload._text.fail);
	}

	[Fact]
	public void Share_With_An_Empty_Title_Takes_The_Default_With_The_Player_Name()
	{
		Manager mag = Game.ToMain();
		Network__Single__World_Cloud cloud = mag.network.single.world_Cloud;
		Save_And_Pick_For_Share(mag);
		cloud.Detail__World_Title__Set(string.Empty);
		cloud.share.Detail__Input__Share();
		// This is checked right after the share input with no frames run, so the default title is
		// filled in synchronously.
		Assert.Equal(Global.account.user_Name + "'s World", cloud._detail.world_Title);
	}

	[Fact]
	public void Second_Share_Is_Refused_During_The_Wait_And_Taken_After_It()
	{
		Manager mag = Game.ToMain();
		UI__Menu__World world = mag.ui.menu.world;
		Network__Single__World_Cloud cloud = mag.network.single.world_Cloud;
		string records = Path.Combine(data, "worlds");
		bool effect = true;
		world.Save();
		world.Input_Data_Slot(0);
		world.Save_Ready(ref effect);
		Assert.True(Wait(() => mag.main.state == _State.menu._world.save && world.Slot__Exist__Check__World_Cloud__Upload(1)), "the world was not saved");

		Action<string> share = title =>
		{
			cloud.share.Select();
			world.Input_Data_Slot(0);
			cloud.share.Select__Input__Button();
			cloud.Detail__World_Title__Set(title);
			cloud.share.Detail__Input__Share();
		};
		share("First world");
		Assert.True(Wait(() => cloud.share._timer.active), "the world was not shared");

		// Within the 30 s the second share is refused; after them it is stored beside the first.
		share("Second world");
		// Running 600 frames with the second share pending shows the refusal holds rather than
		// being queued.
		Game.RunUntil(() => false, 600);
		Assert.Single(Directory.GetFiles(records));
		Assert.True(Game.RunUntil(() => !cloud.share._timer.active, 1260), "the wait did not end");
		// The screen is still on the detail with "Second world" set, so repeating only the share
		// input retries that title.
		cloud.share.Detail__Input__Share();
		Assert.True(Wait(() => Directory.GetFiles(records).Length == 2), "the second share was not taken");
		Assert.Contains(Directory.GetFiles(records), f => File.ReadAllText(f).Contains("Second world"));
	}
}
