/*
 * Keeps the scene's current screen as one integer and, once per frame, runs the work that belongs
 * to that screen. Screens change the value through State__Set. Before opening an overlay they copy
 * it into state_Prev with State__Prev__Set__Main, so that State__Set__Prev can return to it. The
 * Term__ methods test the value against single ids or inclusive ranges from _State. _Update uses
 * those ranges to pick one of three dispatchers, each an else-if chain that calls at most one
 * screen's update or one fixed pair. Manager reaches _Update only after its init sequence has
 * ended.
 */
using UnityEngine;

/// <summary>
/// The state machine of the gameplay scene. state holds one _State id (numbered by Init__State);
/// the screens set it, input and the frame loop read it. _Update runs, each frame after the init,
/// the work of the screen the state shows: keyboards, connections, progress bars, mini games.
/// </summary>
public class Main__State : MyBehaviour
{
	/// <summary>
	/// The scene root; every dispatch below reaches the screens and services through it, so it must
	/// be set before _Update runs.
	/// </summary>
	public Manager mag;

	/// <summary>
	/// Compared by value against _State ids; a value that matches no branch of the dispatchers
	/// leaves _Update doing nothing but the buy-prompt check.
	/// </summary>
	[System.NonSerialized] public int state;
	/// <summary>
	/// The state to go back to when a keyboard, a message or a photo closes.
	/// </summary>
	[System.NonSerialized] public int state_Prev;

	/// <summary>
	/// Both fields start at _State.init, so a State__Set__Prev before any State__Prev__Set__Main
	/// lands back on the init state rather than on 0.
	/// </summary>
	public void Init()
	{
		Set (ref state, _State.init);
		Set (ref state_Prev, _State.init);
	}

	// State.
	public void State__Set(int State)
	{
		// Writes the new id with no check and leaves state_Prev untouched, so the return point
		// stays whatever was last recorded.
		Set (ref state, State);
	}

	public void State__Set__Prev()
	{
		// Restores the recorded state; state_Prev itself is kept, so calling this twice returns to
		// the same screen both times.
		Set (ref state, state_Prev);
	}

	public void State__Prev__Set__Main()
	{
		// Records the current state as the return point. Only one level is kept: recording again
		// before returning overwrites it, so a second overlay opened over a first returns to the
		// first overlay, not to the screen beneath it.
		Set (ref state_Prev, state);
	}

	// Term.
	public bool Term__State(int State)
	{
		// Exact match only; the range tests below serve where a whole group of screens shares
		// behaviour.
		return state == State;
	}

	/// <summary>
	/// The gameplay screens, the update messages included.
	/// </summary>
	public bool Term__State__Gameplay()
	{
		return state >= _State.gameplay.start && state <= _State.gameplay.end;
	}

	/// <summary>
	/// The menus opened over the gameplay: tile, dressing, photo.
	/// </summary>
	public bool Term__State__Menu__Gameplay()
	{
		return state >= _State.menu.gameplay_Start && state <= _State.menu.gameplay_End;
	}

	/// <summary>
	/// The main menu and every screen opened from it.
	/// </summary>
	public bool Term__State__Menu__Menu()
	{
		return state >= _State.menu.menu_Start && state <= _State.menu.menu_End;
	}

	public bool Term__State__Network()
	{
		// Inclusive range from _State.network.start to end; _Update tries it last of the three
		// groups, after the gameplay and menu ranges.
		return state >= _State.network.start && state <= _State.network.end;
	}

	/// <summary>
	/// The table games, where the voice button of the table is used.
	/// </summary>
	public bool Term__State__Table_Game()
	{
		// These are the same three states whose Update__Gameplay branches also run
		// table_Game.voice; a new table game has to be added in both places for the two to agree.
		return state == _State.gameplay.crocodile_Dentist || state == _State.gameplay.penguin_Trap || state == _State.gameplay.connect_Four;
	}

	// Update.
	public void _Update()
	{
		// The range tests are tried in this order and only the first that holds dispatches, so a
		// state that falls in more than one range gets only the earlier group's work.
		if (Term__State__Gameplay())
		{
			Update__Gameplay();
		}
		else if (Term__State__Menu__Gameplay() || Term__State__Menu__Menu())
		{
			Update__Menu();
		}
		else if (Term__State__Network())
		{
			Update__Network();
		}

		// The buy prompt's item hops and shakes while it is open, in whichever state Buy gave it.
		if (mag.ui.message.objs[mag.ui.message.states.unlock].activeInHierarchy) mag.ui.message.Animation_Update();
	}

	/// <summary>
	/// Runs only for states in the gameplay range. free_Candy updates in every one of them; after
	/// it, at most one state-specific branch runs.
	/// </summary>
	void Update__Gameplay()
	{
		mag.ui.gameplay.free_Candy._Update();

		// In the active state the instruments update: four only while their panel is active, the
		// trumpet on every active frame.
		if (Term__State (_State.gameplay.active))
		{
			// An instrument's panel animates only while the player plays it.
			if (mag.ui.gameplay.drum_Kit.Term_Active())     mag.ui.gameplay.drum_Kit._Update();
			if (mag.ui.gameplay.taiko.Term_Active())        mag.ui.gameplay.taiko._Update();
			if (mag.ui.gameplay.temple_Block.Term_Active()) mag.ui.gameplay.temple_Block._Update();
			if (mag.ui.gameplay.vibraphone.Term_Active())   mag.ui.gameplay.vibraphone._Update();
			// Unlike the four calls above, no Term_Active check guards this one.
			mag.ui.gameplay.trumpet._Update();
		}
		else if (Term__State (_State.gameplay.take_Photo))
		{
			// Photo capture advances only while the state is take_Photo; leaving the state stops
			// these calls.
			mag.ui.gameplay.photo.Take_Photo_Update();
		}
		else if (Term__State (_State.gameplay.clock))
		{
			mag.ui.gameplay.clock._Update();
		}
		else if (Term__State (_State.gameplay.compass))
		{
			mag.ui.gameplay.compass._Update();
		}
		else if (Term__State (_State.gameplay.calculator))
		{
			mag.ui.gameplay.calculator._Update();
		}
		else if (Term__State (_State.gameplay.crocodile_Dentist))
		{
			mag.ui.gameplay.crocodile_Dentist._Update();
			// Each table game's own update runs first, then the shared voice button; the same pair
			// repeats for penguin_Trap and connect_Four.
			mag.ui.gameplay.table_Game.voice._Update();
		}
		else if (Term__State (_State.gameplay.penguin_Trap))
		{
			mag.ui.gameplay.penguin_Trap._Update();
			mag.ui.gameplay.table_Game.voice._Update();
		}
		else if (Term__State (_State.gameplay.connect_Four))
		{
			mag.ui.gameplay.connect_Four._Update();
			mag.ui.gameplay.table_Game.voice._Update();
		}
	}

	/// <summary>
	/// Reached for both the gameplay menus and the main-menu range. Each listed state maps to a
	/// single call, and save_Progress and load_Progress both drive mag.data.copy._Update. A menu
	/// state not listed here gets no per-frame work.
	/// </summary>
	void Update__Menu()
	{
		// Tile, dressing, profile.
		if      (Term__State (_State.menu._tile.keyboard))                     mag.ui.menu.tile.Keyboard__Update();
		else if (Term__State (_State.menu.dressing))                           mag.ui.menu.dressing._Update();
		else if (Term__State (_State.menu.profile_Keyboard))                   mag.ui.menu.profile.Keyboard__Update();
		else if (Term__State (_State.menu._setting.sound))                     mag.ui.menu.setting.Sound__Update();
		// World: the files are deleted, copied and photographed over frames.
		else if (Term__State (_State.menu._world.delete_Progress))             mag.data.delete._Update();
		else if (Term__State (_State.menu._world.save_Progress))               mag.data.copy._Update();
		else if (Term__State (_State.menu._world.load_Progress))               mag.data.copy._Update();
		else if (Term__State (_State.menu._world.snapshot_Progress))           mag.data.snapshot._Update();
		// Unlock: the lists are scanned and unlocked over frames.
		else if (Term__State (_State.menu.unlock.tile.menu))                   mag.ui.menu.unlock.Tile__Menu__Update();
		else if (Term__State (_State.menu.unlock.tile._all.confirm))           mag.ui.menu.unlock.Tile__Buy_All__Update();
		else if (Term__State (_State.menu.unlock.tile._all.progress))          mag.ui.menu.unlock.Tile__Buy_All__Buy__Update();
		else if (Term__State (_State.menu.unlock.tile.type))                   mag.ui.menu.unlock.Tile__Type__Update();
		else if (Term__State (_State.menu.unlock.tile._type.confirm))          mag.ui.menu.unlock.Tile__Buy_Type__Update();
		else if (Term__State (_State.menu.unlock.tile._type.progress))         mag.ui.menu.unlock.Tile__Buy_Type__Buy__Update();
		else if (Term__State (_State.menu.unlock.dressing.menu))               mag.ui.menu.unlock.Dressing__Menu__Update();
		else if (Term__State (_State.menu.unlock.dressing._all.confirm))       mag.ui.menu.unlock.Dressing__Buy_All__Update();
		else if (Term__State (_State.menu.unlock.dressing._all.progress))      mag.ui.menu.unlock.Dressing__Buy_All__Buy__Update();
		else if (Term__State (_State.menu.unlock.dressing.type))               mag.ui.menu.unlock.Dressing__Type__Update();
		else if (Term__State (_State.menu.unlock.dressing._type.confirm))      mag.ui.menu.unlock.Dressing__Buy_Type__Update();
		else if (Term__State (_State.menu.unlock.dressing._type.progress))     mag.ui.menu.unlock.Dressing__Buy_Type__Buy__Update();
	}

	/// <summary>
	/// Most states map to one call. In the world cloud share flow, the upload states prepare, tile
	/// and title all call Upload__Timeout__Update, and upload.tile adds the block upload in front
	/// of it.
	/// </summary>
	void Update__Network()
	{
		// Single: multiplayer.
		if      (Term__State (_State.network.single._multiplayer.world.create.room_Name.keyboard)) mag.network.single.multiplayer.world.create.configure.Room_Name__Keyboard__Update();
		else if (Term__State (_State.network.single._multiplayer.world.create.type.keyboard))      mag.network.single.multiplayer.world.create.configure.Type__Keyboard__Update();
		else if (Term__State (_State.network.single._multiplayer.world.join.select_Room))          mag.network.single.multiplayer.world.join.select_Room.Refresh_Update();
		else if (Term__State (_State.network.single._multiplayer.world.join.search_Keyboard))      mag.network.single.multiplayer.world.join.select_Room.Search_Keyboard_Update();
		else if (Term__State (_State.network.single._multiplayer.world.join.password_Keyboard))    mag.network.single.multiplayer.world.join.select_Room.Password_Keyboard_Update();
		else if (Term__State (_State.network.single._multiplayer.world.join.invite))               mag.network.single.multiplayer.world.join.select_Room.Invite_Update();
		// Single: world cloud.
		else if (Term__State (_State.network.single.world_Cloud.download.select))                  mag.network.single.world_Cloud.download.Select__Update();
		else if (Term__State (_State.network.single.world_Cloud.download.select_Keyboard_Keyword)) mag.network.single.world_Cloud.download.Select__Keyboard__Keyword__Update();
		else if (Term__State (_State.network.single.world_Cloud.download.select_Keyboard_Filter))  mag.network.single.world_Cloud.download.Select__Keyboard__Date__Update();
		else if (Term__State (_State.network.single.world_Cloud.download.downloading))             mag.network.single.world_Cloud.download.Download__Timeout__Update();
		else if (Term__State (_State.network.single.world_Cloud.share.detail_Keyboard))            mag.network.single.world_Cloud.share.Detail__Keyboard__Update();
		else if (Term__State (_State.network.single.world_Cloud.share.upload.prepare))             mag.network.single.world_Cloud.share.Upload__Timeout__Update();
		else if (Term__State (_State.network.single.world_Cloud.share.upload.tile))
		{
			// Block upload runs first in the frame, then the timeout check, so the timer is tested
			// after this frame's upload work.
			mag.network.single.world_Cloud.share.Upload__Block__Update();
			mag.network.single.world_Cloud.share.Upload__Timeout__Update();
		}
		else if (Term__State (_State.network.single.world_Cloud.share.upload.title))               mag.network.single.world_Cloud.share.Upload__Timeout__Update();
		// Account.
		else if (Term__State (_State.network.account.login.elvito_Id.keyboard))                    mag.account.login.Elvito_Id__Keyboard__Update();
		else if (Term__State (_State.network.account.login.password.keyboard))                     mag.account.login.Password__Keyboard__Update();
		else if (Term__State (_State.network.account.login._login.connect))                        mag.account.login.Login__Update();
		else if (Term__State (_State.network.account.reset_Password.email.keyboard))               mag.account.reset_Password.Keyboard__Update();
		else if (Term__State (_State.network.account.reset_Password.reset.connect))                mag.account.reset_Password.Reset__Connect__Update();
		else if (Term__State (_State.network.account.sign_Up.elvito_Id.entry))                     mag.account.sign_Up.Elvito_Id__Input_Field__Check__Update();
		else if (Term__State (_State.network.account.sign_Up.elvito_Id.keyboard))                  mag.account.sign_Up.Elvito_Id__Keyboard__Update();
		else if (Term__State (_State.network.account.sign_Up.password.keyboard))                   mag.account.sign_Up.Password__Keyboard__Update();
		else if (Term__State (_State.network.account.sign_Up._sign_Up.connect))                    mag.account.sign_Up.Sign_Up__Update();
		else if (Term__State (_State.network.account.message.chat.main))
		{
			// The chat's network state is refreshed before message input is read in the same
			// frame.
			mag.account.message_Chat.Network_State__Update();
			mag.account.message_Chat.Message__Input__Update();
		}
		else if (Term__State (_State.network.account.message.chat.keyboard))                       mag.account.message_Chat.Keyboard__Update();
		else if (Term__State (_State.network.account.friend._detail.keyboard))                     mag.account.friend_Profile.Detail__Rename__Keyboard__Update();
		else if (Term__State (_State.network.account.friend._more.keyboard))                       mag.account.friend_Profile.More__Rename__Keyboard__Update();
		else if (Term__State (_State.network.account.friend_Verify.verify.adding))                 mag.account.friend_Verify.Verify__Add__Update();
		else if (Term__State (_State.network.account.add_Friend.search.keyboard))                  mag.account.add_Friend.Search__Keyboard__Update();
		else if (Term__State (_State.network.account.add_Friend.search.search))                    mag.account.add_Friend.Search__Search__Update();
		else if (Term__State (_State.network.account.add_Friend.submit.keyboard))                  mag.account.add_Friend.Submit__Keyboard__Update();
		else if (Term__State (_State.network.account.add_Friend.submit.submitting))                mag.account.add_Friend.Submit__Submit__Update();
		else if (Term__State (_State.network.account.my_Account.keyboard))                         mag.account.my_Account.Detail__Introduce__Keyboard__Update();
		else if (Term__State (_State.network.account.my_Account.edit_Email.keyboard))              mag.account.my_Account.Edit_Email__Keyboard__Update();
		else if (Term__State (_State.network.account.my_Account.edit_Email.upload.connect))        mag.account.my_Account.Edit_Email__Upload__Update();
		else if (Term__State (_State.network.account.change_Password.old_Password.keyboard))       mag.account.change_Password.Old_Password__Keyboard__Update();
		else if (Term__State (_State.network.account.change_Password.old_Password.check))          mag.account.change_Password.Old_Password__Check__Update();
		else if (Term__State (_State.network.account.change_Password.new_Password.keyboard))       mag.account.change_Password.New_Password__Keyboard__Update();
		else if (Term__State (_State.network.account.change_Password.change.connect))              mag.account.change_Password.Change__Update();
		// Multiplayer.
		else if (Term__State (_State.network.multiplayer.common.chat))
		{
			// Text input first, then voice input; both run every frame in the chat state, while
			// chat_Keyboard below has its own single call.
			mag.multi.chat.Message__Input__Update();
			mag.multi.chat.Input__Voice__Update();
		}
		else if (Term__State (_State.network.multiplayer.common.chat_Keyboard))                    mag.multi.chat.Input_Field__Keyboard__Update();
		else if (Term__State (_State.network.multiplayer.common.disconnect))                       mag.multi.Disconnect__Update();
		else if (Term__State (_State.network.multiplayer.common.menu.give_Candy.set_Value))        mag.multi.give_Candy.Keyboard_Update();
		else if (Term__State (_State.network.multiplayer.common.menu.give_Candy.confirm))          mag.multi.give_Candy_Confirm._Update();
		else if (Term__State (_State.network.multiplayer.common.menu.guest_Profile))               mag.multi.guest_Profile.Image__Update();
		else if (Term__State (_State.network.multiplayer.server.invite_Verify.world_Data_Transfer)) mag.multi.world.server_Invite._Update();
	}
}
