/*
 * Handles the start of a touch: it flags the touch as started and held, offers it to UI targets,
 * then, if none claimed it, to a handler chosen by the current main state, and finally plays a
 * touch effect. Input__UI and Input__Space share two flags owned by Input. Tap_UI becomes true
 * when a UI hit, the player's arrow pivot or an instrument key takes the touch, and that stops the
 * space handling. Is_Effect starts true, and any handler may clear it to suppress the effect. Both
 * methods branch on mag.main's state, and the first matching branch wins.
 */
using UnityEngine;

public class Input__Began : MyBehaviour
{
	/// <summary>
	/// Root object through which every state test, UI panel, tile tool, player and account screen
	/// in this class is reached.
	/// </summary>
	public Manager mag;
	public Input__Manager input;
	/// <summary>
	/// State-specific UI handlers that Input__UI consults. Each Term__Input returns true when it
	/// used the hit object, and may clear Is_Effect through its ref argument.
	/// </summary>
	public Input__Began__Gameplay gameplay;
	public Input__Began__Menu menu;
	public Input__Began__Network network;

	/// <summary>
	/// Touch_Id indexes the per-touch arrays in input._touch._default and input._touch.ui. The UI
	/// hits are scanned before the default-layer hits.
	/// </summary>
	public void Input(RaycastHit[] Hits_Ui, RaycastHit[] Hits_Default, int Touch_Id)
	{
		// Both flags are set before any dispatch, so every handler below runs with this touch
		// already recorded as started and held.
		True(ref this.input._touch._default[Touch_Id].start);
		True(ref this.input._touch._default[Touch_Id].keep);

		// Tap_UI starts false so that space handling runs unless a UI path claims the touch.
		// Is_Effect starts true so the effect plays unless a handler clears it.
		bool Tap_UI = false;
		bool Is_Effect = true;

		// Input__UI must run first because Input__Space reads the Tap_UI it produces. Every early
		// return in Input__UI comes after Tap_UI is set, so an early return also skips the space
		// handling.
		this.Input__UI(Hits_Ui, Hits_Default, Touch_Id, ref Tap_UI, ref Is_Effect);  
		this.Input__Space(Hits_Ui, Hits_Default, Touch_Id, Tap_UI, ref Is_Effect);

		// The effect is placed at the touch's UI-space position, not the _default position that
		// the world conversions below use.
		if(Is_Effect == true) input.Effect__Activate(this.input._touch.ui[Touch_Id].position);
	}

	/// <summary>
	/// Makes four passes: general UI hits, the player's arrow pivot among default-layer hits, piano
	/// keys and vibraphone keys. A return ends only this method; Input then still runs Input__Space
	/// with the Tap_UI set here.
	/// </summary>
	void Input__UI(RaycastHit[] Hits_Ui, RaycastHit[] Hits_Default, int Touch_Id, ref bool Tap_UI, ref bool Is_Effect)
	{
		#region "Ui___Tap_UI"

		// Each accepted UI hit marks the touch as UI and resets the paint tool before dispatch. A
		// hit that no branch consumes goes on to the video-button check, and then the loop moves
		// to the next hit.
		for(int a = 0; a < Hits_Ui.Length; a ++)
		{
			if(this.input.Term__Input__Objects(Hits_Ui, a) == true)
			{
				True(ref this.input._touch.touch_UI);
				True(ref Tap_UI);

				// The paint state and replace id are cleared on every UI hit, so an unfinished
				// paint action never survives a tap on the interface. Input__Space makes the same
				// reset before a tile change.
				Set(ref this.mag.tile.paint.state, this.mag.tile.paint._states._null);
				Set(ref this.mag.tile.paint.id_Replace, _Tile.id.empty);

				// The update states are tested before the gameplay, menu and network states, so a
				// pending update message takes the hit first.
				if(this.mag.main.Term__State(_State._update.updated) == true)
				{
					// In the updated state, the close button counts as Ok, and either one closes
					// the menu.
					if(this.Term__UI_Message__Button_Ok(this.input.hit_Obj) == true)
					{
						this.mag.ui.menu.Close(true);
						return;
					}
				}
				else if(this.mag.main.Term__State(_State._update.new_Version) == true)
				{
					// In the new_Version state, the close button counts as No. Yes and the check
					// box each have their own action.
					if(this.Term__UI_Message__Button_No(this.input.hit_Obj) == true)
					{
						this.mag.ui.gameplay.update.Input__Update_Confirm__No();
						return;
					}
					else if(this.input.hit_Obj == this.mag.ui.message.button_Yes)
					{
						this.mag.ui.gameplay.update.Input__Update_Confirm__Yes();
						return;
					}
					else if(this.input.hit_Obj == this.mag.ui.message.check_Box__No__Root)
					{
						this.mag.ui.gameplay.update.Input__Update_Confirm__Check_Box();
						return;
					}
				}
				else if(this.mag.main.Term__State__Gameplay() == true || this.mag.main.Term__State__Menu__Gameplay() == true)
				{
					// If Term__Input returns false, the hit is not consumed, and control drops to
					// the video-button test below.
					if(this.gameplay.Term__Input(this.input.hit_Obj, Touch_Id, ref Is_Effect) == true) return;
				}
				else if(this.mag.main.Term__State__Menu__Menu() == true)
				{
					if(this.menu.Term__Input(this.input.hit_Obj, Touch_Id, ref Is_Effect) == true) return;
				}
				else if(this.mag.main.Term__State__Network() == true)
				{
					if(this.network.Term__Input(this.input.hit_Obj, Touch_Id, ref Is_Effect) == true) return;
				}

				// The video record button is checked whatever the state, but only after the state
				// branch above declined the hit.
				if(this.input.hit_Obj == this.mag.ui.gameplay.video.button__Root)
				{
					this.mag.ui.gameplay.video.Record__Input();
					return;
				}
			}
		}
		#endregion


		#region "Default___Tap_UI"

		// Second pass, over default-layer hits. Only the player's arrow pivot during active
		// gameplay matters here. It sets Tap_UI but does not return, so the piano and vibraphone
		// passes still run.
		for(int a = 0; a < Hits_Default.Length; a ++)
		{
			if(this.input.Term__Input__Objects(Hits_Default, a) == true)
			{
				if(this.mag.main.Term__State(_State.gameplay.active) &&
				   this.input.hit_Obj == this.mag.player.arrow_Pivot)
				{
					True(ref Tap_UI);

					// The tourist train is triggered only in its standard state, and Action is
					// called before Run.
					if(this.mag.player.state == this.mag.character.state._id.tourist_Train.standard)
					{
						this.mag.player._state.special.tile.tourist_Train.Action();
						this.mag.player._state.special.tile.tourist_Train.Run();
					}
				}
			}
		}
		#endregion


		#region "Piano___Tap_UI"

		// Black keys are scanned across every UI hit before any white key is tried, so a touch
		// that hits both plays the black key. The first match returns.
		if(this.mag.ui.gameplay.piano.Term_Active() == true)
		{
			for(int a = 0; a < Hits_Ui.Length; a ++)
			{
				if(this.input.Term__Input__Objects__Array(Hits_Ui, 
														  a, 
														  this.mag.ui.gameplay.piano.cls.key_Black_Objs) == true)
				{
					True(ref Tap_UI);

					this.mag.ui.gameplay.piano.Input_Key_Black_Began(this.input.object_Id);

					return;
				}
			}

			for(int a = 0; a < Hits_Ui.Length; a ++)
			{
				if(this.input.Term__Input__Objects__Array(Hits_Ui, 
														  a, 
														  this.mag.ui.gameplay.piano.cls.key_White_Objs) == true)
				{
					True(ref Tap_UI);

					this.mag.ui.gameplay.piano.Input_Key_White_Began(this.input.object_Id);

					return;
				}
			}
		}
		#endregion


		#region "Vibraphone___Tap_UI"

		// The vibraphone key handler receives the touch's UI position and may clear Is_Effect
		// through the ref argument.
		if(this.mag.ui.gameplay.vibraphone.Term_Active() == true)
		{
			for(int a = 0; a < Hits_Ui.Length; a ++)
			{
				if(this.input.Term__Input__Objects__Array(Hits_Ui, 
														  a, 
														  this.mag.ui.gameplay.vibraphone.cls.key_Objs) == true)
				{
					True(ref Tap_UI);

					this.mag.ui.gameplay.vibraphone.Input_Key_Began(this.input.object_Id, 
																	this.input._touch.ui[Touch_Id].position, 
																	ref Is_Effect);
					return;
				}
			}
		}
		#endregion
	}

	/// <summary>
	/// Returns true for the message's Ok button or its close root, so closing the message counts as
	/// confirming it.
	/// </summary>
	public bool Term__UI_Message__Button_Ok(GameObject Hit_Object)
	{
		if(Hit_Object == this.mag.ui.message.button_Close_Root ||
		   Hit_Object == this.mag.ui.message.button_Ok)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns true for the message's No button or its close root, so closing the message counts as
	/// declining it.
	/// </summary>
	public bool Term__UI_Message__Button_No(GameObject Hit_Object)
	{
		if(Hit_Object == this.mag.ui.message.button_Close_Root ||
		   Hit_Object == this.mag.ui.message.button_No)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Handles a tap on empty space, so it does nothing when Tap_UI is true. The else-if chain
	/// tests one state per branch, and only the first match acts. Gameplay states get tile, toggle
	/// or view actions. Most menu and network states close their current panel. Any remaining menu
	/// state listed in Term_Menu_Close_State closes the whole menu.
	/// </summary>
	void Input__Space(RaycastHit[] Hits_Ui, RaycastHit[] Hits_Default, int Touch_Id, bool Tap_UI, ref bool Is_Effect)
	{
		if(Tap_UI == false)
		{
			if(this.mag.main.Term__State(_State.gameplay.active) == true)
			{
				// An open gameplay window takes the tap and closes. The tile tools below are then
				// skipped for this touch.
				if(this.mag.ui.gameplay.window.active == true) this.mag.ui.gameplay.window.Input_Disable();

				else if(this.mag.ui.gameplay._shovel.is_Active == true &&
						this.mag.player.is_Tile_Change == true &&
						this.mag.camera.Term_Is_Not_Zooming() == true)
				{
					// The _default touch position is converted to world space. The UI position is
					// used only for effects and UI handlers.
					Vector2 World_Position__Touch = this.mag.converter.Position__Input__To__World(this.input._touch._default[Touch_Id].position);

					Set(ref this.mag.tile.paint.state, this.mag.tile.paint._states._null);
					Set(ref this.mag.tile.paint.id_Replace, _Tile.id.empty);

					// The dropper takes priority over tile change. A tile change needs the
					// camera's Z angle to be exactly 0, so with a rotated camera the tap does
					// nothing to tiles.
					if(this.mag.ui.gameplay.toolbar.slot.id.select == this.mag.ui.gameplay.toolbar.slot.id.dropper) this.mag.ui.gameplay.toolbar.Input_Dropper(World_Position__Touch, this.input._touch._default[Touch_Id].position);

					else if(this.mag.camera.angle_Obj.AngleZ() == 0) this.mag.tile.change.Input(World_Position__Touch, this.input._touch._default[Touch_Id].position);
				}
			}
			#region "Tile_Edit"
			else if(this.mag.main.Term__State(_State.gameplay.tile_Edit) == true)
			{
				// The tile editor receives both the raw touch position and its world position.
				Vector2 World_Position__Touch = this.mag.converter.Position__Input__To__World(this.input._touch._default[Touch_Id].position);

				this.mag.ui.gameplay.tile_Edit.Input__Began(this.input._touch._default[Touch_Id].position, World_Position__Touch);
			}
			#endregion

			#region "Toggle"
			else if(this.mag.main.Term__State(_State.gameplay.toggle) == true)
			{
				Vector2 World_Position__Input = this.mag.converter.Position__Input__To__World(this.input._touch._default[Touch_Id].position);
				// The world position is snapped to tile-world coordinates before the toggle is
				// triggered with the editor type.
				Vector2 tile_World_Position = this.mag.converter.Position__World__To__Tile_World(World_Position__Input);

				this.mag.tile.toggle.Trigger_Origin(tile_World_Position, this.mag.tile.toggle.type.editor, false);
			}
			#endregion

			#region "Hide"
			else if(this.mag.main.Term__State(_State.gameplay.hide) == true)
			{
				this.mag.ui.gameplay.Hide(_State.gameplay.active, true);
			}
			#endregion

			#region "Playback"
			else if(this.mag.main.Term__State(_State.gameplay.playback) == true)
			{
				// Playback hides only while second_Root is inactive. Otherwise the tap is ignored
				// here.
				if(this.mag.ui.gameplay.second_Root.active == false) this.mag.ui.gameplay.playback.Hide(true);
			}
			#endregion


			#region "Tutorial_Skip"
			else if(this.mag.main.Term__State(_State.gameplay.tutorial_Skip_Confirm) == true)
			{
				// A tap outside the tutorial skip confirmation counts as answering No.
				this.mag.tutorial.Input__Skip__Confirm__No();
			}
			#endregion


			#region "Photo_Menu"
			else if(this.mag.main.Term__State(_State.menu.photo) == true)
			{
				// Closing the photo menu clears Is_Effect, so this tap shows no touch effect.
				False(ref Is_Effect);
				this.mag.ui.gameplay.photo.Input_Menu_Close();
			}
			#endregion


			#region "Unlock_Menu"
			else if(this.mag.main.state == _State.menu.unlock.tile.menu ||
					this.mag.main.state == _State.menu.unlock.tile._all.confirm ||
					this.mag.main.state == _State.menu.unlock.tile._all.candy_Not_Enough ||
					this.mag.main.state == _State.menu.unlock.dressing.menu ||
					this.mag.main.state == _State.menu.unlock.dressing._all.confirm ||
					this.mag.main.state == _State.menu.unlock.dressing._all.candy_Not_Enough)
			{
				// These six states are compared with == on main.state rather than with
				// Term__State. Any of them closes the whole unlock menu.
				this.mag.ui.menu.unlock.Menu__Close();
			}
			#endregion

			#region "Unlock_Type"
			else if(this.mag.main.state == _State.menu.unlock.tile.type ||
					this.mag.main.state == _State.menu.unlock.tile._type.confirm ||
					this.mag.main.state == _State.menu.unlock.tile._type.candy_Not_Enough)
			{
				// The tile type states and their confirm and candy sub-states close only the tile
				// type panel.
				this.mag.ui.menu.unlock.Tile__Type__Close();
			}

			else if(this.mag.main.state == _State.menu.unlock.dressing.type ||
					this.mag.main.state == _State.menu.unlock.dressing._type.confirm ||
					this.mag.main.state == _State.menu.unlock.dressing._type.candy_Not_Enough)
			{
				// The same pattern as the tile type branch, for the dressing type panel.
				this.mag.ui.menu.unlock.Dressing__Type__Close();
			}
			#endregion


			#region "Profile_Menu"
			else if(this.mag.main.Term__State(_State.menu.profile) == true)
			{
				// Each menu branch from here pairs one state with the Close of its own panel.
				this.mag.ui.menu.profile.Close();
			}
			#endregion


			#region "Task_Menu"
			else if(this.mag.main.Term__State(_State.menu.task) == true)
			{
				this.mag.ui.menu.task.Close();
			}
			#endregion


			#region "Language_Menu"
			else if(this.mag.main.Term__State(_State.menu._setting.language) == true)
			{
				this.mag.ui.menu.setting.language.Close();
			}
			#endregion


			#region "Download_Menu"
			else if(this.mag.main.Term__State(_State.menu.download) == true)
			{
				this.mag.ui.menu.download.Close();
			}
			#endregion


			#region "Message_Menu"
			else if(this.mag.main.Term__State(_State.menu.message) == true)
			{
				this.mag.ui.menu.message.Close();
			}
			#endregion


			#region "Contact_Menu"
			else if(this.mag.main.Term__State(_State.menu.contact) == true)
			{
				this.mag.ui.menu.contact.Close();
			}
			#endregion


			#region "About_Menu"
			else if(this.mag.main.Term__State(_State.menu.about) == true)
			{
				this.mag.ui.menu.about.Close();
			}
			#endregion


			#region "Login_Elvito_Id_Entry"
			else if(this.mag.main.Term__State(_State.network.account.login.elvito_Id.entry) == true)
			{
				// From here the account entry screens each close their own step: login id, login
				// password, password reset, sign-up id and sign-up password.
				this.mag.account.login.Elvito_Id__Close();
			}
			#endregion


			#region "Login_Password_Entry"
			else if(this.mag.main.Term__State(_State.network.account.login.password.entry) == true)
			{
				this.mag.account.login.Password__Close();
			}
			#endregion


			#region "Reset_Password_Email_Entry"
			else if(this.mag.main.Term__State(_State.network.account.reset_Password.email.entry) == true)
			{
				this.mag.account.reset_Password.Close();
			}
			#endregion


			#region "SignUp_Elvito_Id_Entry"
			else if(this.mag.main.Term__State(_State.network.account.sign_Up.elvito_Id.entry) == true)
			{
				this.mag.account.sign_Up.Elvito_Id__Close();
			}
			#endregion


			#region "SignUp_Password_Entry"
			else if(this.mag.main.Term__State(_State.network.account.sign_Up.password.entry) == true)
			{
				this.mag.account.sign_Up.Password__Close();
			}
			#endregion


			#region "MessageList"
			else if(this.mag.main.Term__State(_State.network.account.message.list) == true)
			{
				this.mag.account.message_List.Close();
			}
			#endregion


			#region "FriendList"
			else if(this.mag.main.Term__State(_State.network.account.friend.list) == true)
			{
				this.mag.account.friend_List.Close();
			}
			#endregion


			#region "My_Account_Friend_Profile_Main"
			else if(this.mag.main.Term__State(_State.network.account.friend.main) == true)
			{
				// The friend profile has separate main, detail and more views, and each has its
				// own Close.
				this.mag.account.friend_Profile.Main__Close();
			}
			#endregion

			#region "My_Account_Friend_Profile_Detail"
			else if(this.mag.main.Term__State(_State.network.account.friend.detail) == true)
			{
				this.mag.account.friend_Profile.Detail__Close();
			}
			#endregion

			#region "My_Account_Friend_Profile_More"
			else if(this.mag.main.Term__State(_State.network.account.friend.more) == true)
			{
				this.mag.account.friend_Profile.More__Close();
			}
			#endregion


			#region "My_Account_Friend_Verify_List"
			else if(this.mag.main.Term__State(_State.network.account.friend_Verify.list) == true)
			{
				// Each friend verification view (list, verify, detail, success) has its own Close.
				this.mag.account.friend_Verify.List__Close();
			}
			#endregion

			#region "My_Account_Friend_Verify_Verify"
			else if(this.mag.main.Term__State(_State.network.account.friend_Verify.verify.main) == true)
			{
				this.mag.account.friend_Verify.Verify__Close();
			}
			#endregion

			#region "My_Account_Friend_Verify_Detail"
			else if(this.mag.main.Term__State(_State.network.account.friend_Verify.detail) == true)
			{
				this.mag.account.friend_Verify.Detail__Close();
			}
			#endregion

			#region "My_Account_Friend_Verify_Success"
			else if(this.mag.main.Term__State(_State.network.account.friend_Verify.success) == true)
			{
				this.mag.account.friend_Verify.Success__Close();
			}
			#endregion


			#region "AddFriend_Search"
			else if(this.mag.main.state == _State.network.account.add_Friend.search.main ||
					this.mag.main.state == _State.network.account.add_Friend.search.search)
			{
				// The main and search states of add-friend share one Close.
				this.mag.account.add_Friend.Search__Close();
			}
			#endregion

			#region "AddFriend_Submit"
			else if(this.mag.main.Term__State(_State.network.account.add_Friend.submit.main) == true)
			{
				this.mag.account.add_Friend.Submit__Close();
			}
			#endregion


			#region "BlackList_List"
			else if(this.mag.main.Term__State(_State.network.account.blacklist.list) == true)
			{
				this.mag.account.blacklist.List__Close();
			}
			#endregion

			#region "BlackList_Main"
			else if(this.mag.main.Term__State(_State.network.account.blacklist.main) == true)
			{
				this.mag.account.blacklist.Main__Close();
			}
			#endregion


			#region "My_Account_Detail"
			else if(this.mag.main.Term__State(_State.network.account.my_Account.detail) == true)
			{
				this.mag.account.my_Account.Detail__Close();
			}
			#endregion

			#region "My_Account_EditEmail"
			else if(this.mag.main.Term__State(_State.network.account.my_Account.edit_Email.entry) == true)
			{
				this.mag.account.my_Account.Edit_Email__Close();
			}
			#endregion


			#region "ChangePassword"
			else if(this.mag.main.state == _State.network.account.change_Password.old_Password.entry ||
					this.mag.main.state == _State.network.account.change_Password.new_Password.entry)
			{
				// Both the old-password and the new-password entry states close the whole
				// change-password flow.
				this.mag.account.change_Password.Close();
			}
			#endregion


			#region "Multiplayer_ServerSetting"
			else if(this.mag.main.state == _State.network.multiplayer.server.setting)
			{
				this.mag.multi.Setting__Close();
			}
			#endregion


			#region "WorldCloud___Share___Detail"
			else if(this.mag.main.Term__State(_State.network.single.world_Cloud.share.detail) == true)
			{
				// Each world-cloud view closes individually here. The share and download list
				// states that have no branch of their own are caught by Term_Menu_Close_State
				// instead.
				this.mag.network.single.world_Cloud.share.Detail__Close();
			}
			#endregion

			#region "WorldCloud___Download___Select"
			else if(this.mag.main.Term__State(_State.network.single.world_Cloud.download.select) == true)
			{
				this.mag.network.single.world_Cloud.download.Select__Close();
			}
			#endregion

			#region "WorldCloud___Download___Detail"
			else if(this.mag.main.Term__State(_State.network.single.world_Cloud.download.detail) == true)
			{
				this.mag.network.single.world_Cloud.download.Detail__Close();
			}
			#endregion

			#region "WorldCloud___Download___Data"
			else if(this.mag.main.Term__State(_State.network.single.world_Cloud.download.data) == true)
			{
				this.mag.network.single.world_Cloud.download.Data__Close();
			}
			#endregion


			#region "Guest_Profile"
			else if(this.mag.main.state == _State.network.multiplayer.common.menu.guest_Profile ||
					this.mag.main.state == _State.network.multiplayer.common.menu.kick_Confirm)
			{
				// The guest profile and the kick confirmation share one Close.
				this.mag.multi.guest_Profile.Close();
			}
			#endregion


			#region "Give_Candy"
			else if(this.mag.main.Term__State(_State.network.multiplayer.common.menu.give_Candy.set_Value) == true)
			{
				this.mag.multi.give_Candy.Close();
			}
			#endregion

			#region "Give_Candy_Confirm"
			else if(this.mag.main.state == _State.network.multiplayer.common.menu.give_Candy.confirm ||
					this.mag.main.state == _State.network.multiplayer.common.menu.give_Candy.message_Confirm)
			{
				// The candy confirm and message-confirm states share one Close, separate from the
				// set-value step above.
				this.mag.multi.give_Candy_Confirm.Close();
			}
			#endregion


			#region "Room"
			else if(this.mag.main.Term__State(_State.network.multiplayer.common.menu.room) == true)
			{
				this.mag.multi.room.Close();
			}
			#endregion


			#region "Menu_Close"
			else if(this.Term_Menu_Close_State() == true &&
					this.mag.tutorial.Term__Lock() == true)
			{
				// The last branch: the state must be in the close list and tutorial.Term__Lock
				// must return true. The effect check runs before Close is called.
				this.Check_Menu_Close_Effect_False(ref Is_Effect);
				this.mag.ui.menu.Close(true);
			}
			#endregion
		}
	}

	/// <summary>
	/// Returns true when main.state equals any listed state. Some of these, such as task, language
	/// and several world-cloud views, also have branches earlier in Input__Space. When those
	/// branches match first, this fallback is not reached.
	/// </summary>
	bool Term_Menu_Close_State()
	{
		if(this.mag.main.state == _State._update.updated ||
		   this.mag.main.state == _State._update.new_Version ||

		   this.mag.main.state == _State.menu.tile ||
		   this.mag.main.state == _State.menu._tile.candy_Not_Enough ||

		   this.mag.main.state == _State.menu.dressing ||
		   this.mag.main.state == _State.menu._dressing.candy_Not_Enough ||

		   this.mag.main.state == _State.menu.main ||

		   this.mag.main.state == _State.menu.world ||
		   this.mag.main.state == _State.menu._world._new.main ||
		   this.mag.main.state == _State.menu._world._new.confirm ||
		   this.mag.main.state == _State.menu._world._new.terrain ||
		   this.mag.main.state == _State.menu._world._new.geology ||
		   this.mag.main.state == _State.menu._world._new.size ||
		   this.mag.main.state == _State.menu._world.save ||
		   this.mag.main.state == _State.menu._world.save_Confirm ||
		   this.mag.main.state == _State.menu._world.load ||
		   this.mag.main.state == _State.menu._world.load_Confirm ||
		   this.mag.main.state == _State.menu._world.delete ||
		   this.mag.main.state == _State.menu._world.delete_Confirm ||
		   this.mag.main.state == _State.menu._world.slot.candy_Not_Enough ||

		   this.mag.main.state == _State.menu.shop ||
		   this.mag.main.state == _State.menu.iap_Closed_Message ||
		   this.mag.main.state == _State.menu.task ||

		   this.mag.main.state == _State.menu.setting ||
		   this.mag.main.state == _State.menu._setting.sound ||
		   this.mag.main.state == _State.menu._setting.ui ||
		   this.mag.main.state == _State.menu._setting.graphic ||
		   this.mag.main.state == _State.menu._setting.player ||
		   this.mag.main.state == _State.menu._setting.language ||
		   this.mag.main.state == _State.menu._setting.multiplayer ||
		   this.mag.main.state == _State.menu._setting.update ||
		   this.mag.main.state == _State.menu._setting.advertise ||
		   this.mag.main.state == _State.menu._setting.protect ||
		   this.mag.main.state == _State.menu.rate_It_Confirm ||
		   this.mag.main.state == _State.menu.homepage_Confirm ||
		   this.mag.main.state == _State.menu._quit.confirm ||

		   this.mag.main.state == _State.network.single.menu ||

		   this.mag.main.state == _State.network.single.multiplayer ||
		   this.mag.main.state == _State.network.single._multiplayer.world.main ||
		   this.mag.main.state == _State.network.single._multiplayer.beside.main ||
		   this.mag.main.state == _State.network.single._multiplayer.beside.join.confirm ||
		   this.mag.main.state == _State.network.single._multiplayer.beside.join.no_Server ||
		   this.mag.main.state == _State.network.single._multiplayer.beside.join.select_Server ||

		   this.mag.main.state == _State.network.single.world_Cloud.main ||
		   this.mag.main.state == _State.network.single.world_Cloud.share.select ||
		   this.mag.main.state == _State.network.single.world_Cloud.share.detail ||
		   this.mag.main.state == _State.network.single.world_Cloud.download.select ||
		   this.mag.main.state == _State.network.single.world_Cloud.download.detail ||

		   this.mag.main.state == _State.network.account.offline ||

		   this.mag.main.state == _State.network.account.main ||
		   this.mag.main.state == _State.network.account.logout.confirm ||

		   this.mag.main.state == _State.network.multiplayer.common.menu.player_List ||
		   this.mag.main.state == _State.network.multiplayer.common.menu.disconnect.confirm ||

		   this.mag.main.state == _State.network.multiplayer.server.menu ||
		   this.mag.main.state == _State.network.multiplayer.server.invite_Verify.list ||
		   this.mag.main.state == _State.network.multiplayer.server.invite_Verify.confirm ||
		   this.mag.main.state == _State.network.multiplayer.server.invite_Verify.full ||

		   this.mag.main.state == _State.network.multiplayer.client.menu) 
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Clears Is_Effect when the world menu holds a snapshot texture. Otherwise it leaves the flag
	/// unchanged, and it never sets the flag true.
	/// </summary>
	public void Check_Menu_Close_Effect_False(ref bool Is_Effect) 
	{
		if(this.mag.ui.menu.world.data_Snapshot_Texture2D != null) False(ref Is_Effect);
	}
}
