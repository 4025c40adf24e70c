/*
 * Gives every database column, text type, text id and font type a sequential number through Order,
 * and sizes the jagged string storage in _Language.texts to match. Init runs the steps in a fixed
 * order. Type_Array allocates the outer texts array that Id_Array then fills one type at a time.
 * Language_Set runs last, so the language it applies finds every table in place. Inside Id_Array,
 * Type_New opens a block and Container closes it by allocating that type's slot array. All the
 * numbers and arrays are written into _Language and Global, not kept in this object.
 */
using UnityEngine;

/// <summary>
/// Every table this class builds is reached through _Language and Global rather than stored on the
/// instance. Each step assigns new arrays, so running Init again replaces texts, types and every
/// inner per-type array instead of extending them.
/// </summary>
public class Init__Db__Language : MyBehaviour
{
	public Initialization init;

	public Init__Db__Language () {}

	/// <summary>
	/// The call order matters. Type_Array numbers the text types and allocates _Language.texts with
	/// one entry per type. Id_Array then writes texts[Type] for Type 0 up to 101. Swapped, Id_Array
	/// would write into a null or earlier-sized array. Column_Array and Font_Type_Array stand
	/// alone. Language_Set comes last so the language it applies meets finished tables.
	/// </summary>
	public void Init ()					{ Column_Array ();
										  Type_Array ();
										  // Id_Array takes only the allocated texts array from
										  // Type_Array. Its type numbers match Type_Array's by
										  // position alone: both counters start at -1 and move
										  // forward one block or call at a time, in the same
										  // sequence.
										  Id_Array ();
										  Font_Type_Array ();
										  // Language_Set runs after all four numbering steps, so
										  // loading and applying a language happens only once
										  // every index field and array above exists.
										  Language_Set (); }

	/// <summary>
	/// Numbers three database columns from a counter that starts at -1, the same start Type_Array
	/// and each Id_Array block use. The three take their values in the order written: type first,
	/// then name, then content. Swapping two calls swaps the numbers those columns receive.
	/// </summary>
	void Column_Array ()				{ int Number = -1;
										  Order   (ref Number, ref _Language.database.column.type);
			// name goes through Orders rather than Order. It takes the same Number by reference,
			// so wherever Orders leaves the counter is the point content is numbered from.
			Orders  (ref Number, ref _Language.database.column.name);
										  Order   (ref Number, ref _Language.database.column.content); }

	/// <summary>
	/// Numbers every text type in one running sequence and then sizes the type-level arrays from
	/// the final count. The 102 Order calls below are the only place a type gets its number.
	/// Id_Array's Type_New blocks must follow this list position for position: the nth call here
	/// pairs with the nth block there, which Id_Array numbers Type n-1. Inserting a type mid-list
	/// without a block at the same place in Id_Array shifts every later pairing by one.
	/// </summary>
	void Type_Array ()					{ int Number = -1;
										  // main is the first call and pairs with the first
										  // Id_Array block, game_Name and user_Name, which that
										  // method numbers as Type 0.
										  Order   (ref Number, ref _Language.text.type.main);
										  Order   (ref Number, ref _Language.text.type.init);
										  Order   (ref Number, ref _Language.text.type.title);
										  Order   (ref Number, ref _Language.text.type.init_Gameplay);
										  // tutorial is the fifth call, so it pairs with
										  // Id_Array's Type 4, the 49-id tutorial block.
										  Order   (ref Number, ref _Language.text.type.tutorial);
										  Order   (ref Number, ref _Language.text.type.candys);
										  Order   (ref Number, ref _Language.text.type.free_Candys);
										  Order   (ref Number, ref _Language.text.type.update);
										  Order   (ref Number, ref _Language.text.type.window);
										  Order   (ref Number, ref _Language.text.type.gp_Message);
										  Order   (ref Number, ref _Language.text.type.message);
										  Order   (ref Number, ref _Language.text.type.trade);
										  Order   (ref Number, ref _Language.text.type.photo);
										  Order   (ref Number, ref _Language.text.type.replays);
										  Order   (ref Number, ref _Language.text.type.voice);
										  Order   (ref Number, ref _Language.text.type.calendar);
										  Order   (ref Number, ref _Language.text.type.compass);
										  Order   (ref Number, ref _Language.text.type.menu);
										  // The _menu entries sit in the same flat sequence as the
										  // top-level types: _menu.world comes straight after
										  // menu. Its _world children follow it, so nesting in the
										  // field path gives no separate numbering. menu is the
										  // 18th call and _menu.world the 19th, pairing with
										  // Id_Array Types 17 and 18.
										  Order   (ref Number, ref _Language.text.type._menu.world);
										  Order   (ref Number, ref _Language.text.type._menu._world._new);
										  Order   (ref Number, ref _Language.text.type._menu._world.size);
										  Order   (ref Number, ref _Language.text.type._menu._world.worlds);
										  // _menu.shop is the 23rd call, pairing with Type 22 in
										  // Id_Array, the four-id shop block.
										  Order   (ref Number, ref _Language.text.type._menu.shop);
										  Order   (ref Number, ref _Language.text.type._menu.get_Candys);
										  Order   (ref Number, ref _Language.text.type._menu.unlock_Tile);
										  Order   (ref Number, ref _Language.text.type._menu.unlock_Dressing);
										  Order   (ref Number, ref _Language.text.type._menu.profile);
										  Order   (ref Number, ref _Language.text.type._menu.task);
										  Order   (ref Number, ref _Language.text.type._menu.setting);
										  // The ten _setting screens run from the 30th call
										  // (sound) to the 39th (protect), matching Id_Array Types
										  // 29 through 38, which follow the settings list block at
										  // Type 28.
										  Order   (ref Number, ref _Language.text.type._menu._setting.sound);
										  Order   (ref Number, ref _Language.text.type._menu._setting.ui);
										  Order   (ref Number, ref _Language.text.type._menu._setting.graphic);
										  Order   (ref Number, ref _Language.text.type._menu._setting.video_Record);
										  Order   (ref Number, ref _Language.text.type._menu._setting.player);
										  Order   (ref Number, ref _Language.text.type._menu._setting.language);
										  Order   (ref Number, ref _Language.text.type._menu._setting.multiplay);
										  Order   (ref Number, ref _Language.text.type._menu._setting.update);
										  Order   (ref Number, ref _Language.text.type._menu._setting.advertise);
										  Order   (ref Number, ref _Language.text.type._menu._setting.protect);
										  Order   (ref Number, ref _Language.text.type._menu.rate_It);
										  Order   (ref Number, ref _Language.text.type._menu.download);
										  Order   (ref Number, ref _Language.text.type._menu.message);
										  Order   (ref Number, ref _Language.text.type._menu.contact);
										  Order   (ref Number, ref _Language.text.type._menu.about);
										  Order   (ref Number, ref _Language.text.type._menu.homepage);
										  Order   (ref Number, ref _Language.text.type._menu.tutorial);
										  // quit is the 47th call and closes the menu group,
										  // pairing with Id_Array's Type 46, the quit confirmation
										  // block.
										  Order   (ref Number, ref _Language.text.type._menu.quit);
										  // network.common.transfer is the 48th call, so it pairs
										  // with Id_Array's Type 47. That block holds the connect
										  // fail and timeout ids and the multiplayer setting rule.
										  // The pairing goes by position, not by matching field
										  // names.
										  Order   (ref Number, ref _Language.text.type.network.common.transfer);
										  // single.menu is the 49th call (Type 48). The
										  // network.single entries continue through download.data
										  // at the 67th call, covering Id_Array Types 48 to 66.
										  Order   (ref Number, ref _Language.text.type.network.single.menu);
										  Order   (ref Number, ref _Language.text.type.network.single.multiplayer);
										  // create_Process is the 51st call, pairing with Type 50,
										  // the three-id block of title, quick_Create and
										  // configure.
										  Order   (ref Number, ref _Language.text.type.network.single._multiplayer.create_Process);
										  Order   (ref Number, ref _Language.text.type.network.single._multiplayer.world.main);
										  Order   (ref Number, ref _Language.text.type.network.single._multiplayer.world.region);
										  Order   (ref Number, ref _Language.text.type.network.single._multiplayer.world.create.room_Name);
										  Order   (ref Number, ref _Language.text.type.network.single._multiplayer.world.create.type);
										  Order   (ref Number, ref _Language.text.type.network.single._multiplayer.world.create.setting);
										  Order   (ref Number, ref _Language.text.type.network.single._multiplayer.world.join.process);
										  Order   (ref Number, ref _Language.text.type.network.single._multiplayer.world.join.select_Room);
										  Order   (ref Number, ref _Language.text.type.network.single._multiplayer.beside.main);
										  Order   (ref Number, ref _Language.text.type.network.single._multiplayer.beside.create);
										  Order   (ref Number, ref _Language.text.type.network.single._multiplayer.beside.join);
										  // world_Cloud.main is the 62nd call (Type 61). The share
										  // and download entries after it take Types 62 to 66 in
										  // the order listed.
										  Order   (ref Number, ref _Language.text.type.network.single.world_Cloud.main);
										  Order   (ref Number, ref _Language.text.type.network.single.world_Cloud.share.select);
										  Order   (ref Number, ref _Language.text.type.network.single.world_Cloud.share.detail);
										  Order   (ref Number, ref _Language.text.type.network.single.world_Cloud.download.select);
										  Order   (ref Number, ref _Language.text.type.network.single.world_Cloud.download.detail);
										  Order   (ref Number, ref _Language.text.type.network.single.world_Cloud.download.data);
										  // The account types run from common (68th call) to
										  // logout (87th), matching Id_Array blocks Type 67
										  // through 86.
										  Order   (ref Number, ref _Language.text.type.network.account.common);
										  Order   (ref Number, ref _Language.text.type.network.account.offline);
										  Order   (ref Number, ref _Language.text.type.network.account.login);
										  Order   (ref Number, ref _Language.text.type.network.account.reset_Password);
										  Order   (ref Number, ref _Language.text.type.network.account.sign_Up);
										  Order   (ref Number, ref _Language.text.type.network.account.user_Detail);
										  Order   (ref Number, ref _Language.text.type.network.account.online);
										  Order   (ref Number, ref _Language.text.type.network.account.message.list);
										  Order   (ref Number, ref _Language.text.type.network.account.message.chat);
										  Order   (ref Number, ref _Language.text.type.network.account.friend_List);
										  Order   (ref Number, ref _Language.text.type.network.account.friend_Profile.main);
										  Order   (ref Number, ref _Language.text.type.network.account.friend_Profile.more);
										  Order   (ref Number, ref _Language.text.type.network.account.friend_Verify.main);
										  Order   (ref Number, ref _Language.text.type.network.account.friend_Verify.success);
										  Order   (ref Number, ref _Language.text.type.network.account.add_Friend);
										  Order   (ref Number, ref _Language.text.type.network.account.blacklist);
										  Order   (ref Number, ref _Language.text.type.network.account.my_Account);
										  Order   (ref Number, ref _Language.text.type.network.account.edit_Email);
										  Order   (ref Number, ref _Language.text.type.network.account.change_Password);
										  Order   (ref Number, ref _Language.text.type.network.account.logout);
										  // The multiplayer types take the last fifteen calls, the
										  // 88th through the 102nd. Types 87 to 95 are the common
										  // screens, 96 to 98 the server screens and 99 to 101 the
										  // client screens.
										  Order   (ref Number, ref _Language.text.type.network.multiplayer.common.chat);
										  Order   (ref Number, ref _Language.text.type.network.multiplayer.common._menu.player_List);
										  Order   (ref Number, ref _Language.text.type.network.multiplayer.common._menu._guest_Profile.main);
										  Order   (ref Number, ref _Language.text.type.network.multiplayer.common._menu._guest_Profile.detail);
										  Order   (ref Number, ref _Language.text.type.network.multiplayer.common._menu._give_Candy.main);
										  Order   (ref Number, ref _Language.text.type.network.multiplayer.common._menu._give_Candy.confirm);
										  Order   (ref Number, ref _Language.text.type.network.multiplayer.common._menu.setting);
										  Order   (ref Number, ref _Language.text.type.network.multiplayer.common._menu.room);
										  Order   (ref Number, ref _Language.text.type.network.multiplayer.common._menu.disconnect);
										  // server.menu is the 97th call, pairing with Type 96,
										  // the seven-id server menu block.
										  Order   (ref Number, ref _Language.text.type.network.multiplayer.server.menu);
										  Order   (ref Number, ref _Language.text.type.network.multiplayer.server._menu.invite_Verify);
										  Order   (ref Number, ref _Language.text.type.network.multiplayer.server._menu.setting);
										  // client.gameplay is the 100th call, pairing with Type
										  // 99, which holds only the joining id.
										  Order   (ref Number, ref _Language.text.type.network.multiplayer.client.gameplay);
										  Order   (ref Number, ref _Language.text.type.network.multiplayer.client.menu);
										  Order   (ref Number, ref _Language.text.type.network.multiplayer.client.disconnect);
										  
										  // The sizing relies on each Order call moving Number up
										  // by one. From -1, the 102 calls above leave Number at
										  // 101, and this increment turns it into the count 102.
										  // Without the increment both arrays would be one short,
										  // and the last type, client.disconnect, would have no
										  // entry.
										  Number++;
										  // types gets one int slot per type. This method only
										  // allocates it, so by C# default every slot reads 0
										  // until other code writes to it.
										  _Language.text.types = new int [Number];
										  // texts is jagged: the outer array has one entry per
										  // type, and each entry starts as null. Id_Array fills
										  // every entry through Container. A type with no matching
										  // block there would be left null.
										  _Language.texts		 = new string [Number] []; }

	/// <summary>
	/// Numbers the ids of each text type and gives each type its own string array. Type counts
	/// blocks across the whole method, while Number is reset at the start of every block. Ids are
	/// therefore positions within one type, and the same id values recur in every type. Every block
	/// has the same three-step shape: Type_New, the type's Order calls, then Container. A block's
	/// position decides its type index, so the blocks must stay in Type_Array's order.
	/// </summary>
	void Id_Array ()					{ int Type = -1, Number = 0;
										  // Type goes from -1 to 0 and Number restarts at -1, so
										  // game_Name is numbered from the same starting point as
										  // the first id of every later type. Two Order calls
										  // follow, and Container then allocates texts[0] with 2
										  // slots.
										  Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.main.game_Name);
										  Order   (ref Number, ref _Language.text.id.main.user_Name);
										  // Container must come after the block's last Order,
										  // because it sizes the array from the counter as that
										  // call left it. An Order placed after Container would
										  // take a position one past the end of the array just
										  // made.
										  Container (Type, ref Number);
			// Type 1 pairs with text.type.init. The seven ids are first_Startup, loading and the
			// five initialize entries, so texts[1] gets 7 slots. Because Number was reset,
			// first_Startup is numbered exactly like main.game_Name.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.init.first_Startup);
										  Order   (ref Number, ref _Language.text.id.init.loading);
										  Order   (ref Number, ref _Language.text.id.init.initialize.block);
										  Order   (ref Number, ref _Language.text.id.init.initialize.image);
										  Order   (ref Number, ref _Language.text.id.init.initialize.dressing);
										  Order   (ref Number, ref _Language.text.id.init.initialize.data);
										  Order   (ref Number, ref _Language.text.id.init.initialize.other);
										  Container (Type, ref Number);
			// Type 2 holds a single id, so Number goes from -1 to 0 and Container makes texts[2] a
			// 1-slot array. A block with no Order at all would get a 0-length array, since
			// Container's increment takes -1 to 0.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.title.tap_To_Start);
										  Container (Type, ref Number);
			// Type 3 pairs with init_Gameplay and holds 17 ids, resolution to ui_Second, so
			// texts[3] has 17 slots. Order here fixes each id's value, so moving a line changes
			// the number that field receives.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.init_Gameplay.resolution);
										  Order   (ref Number, ref _Language.text.id.init_Gameplay.ui_First);
										  Order   (ref Number, ref _Language.text.id.init_Gameplay.input);
										  Order   (ref Number, ref _Language.text.id.init_Gameplay.background);
										  Order   (ref Number, ref _Language.text.id.init_Gameplay.effect);
										  Order   (ref Number, ref _Language.text.id.init_Gameplay.camera);
										  Order   (ref Number, ref _Language.text.id.init_Gameplay.collider);
										  Order   (ref Number, ref _Language.text.id.init_Gameplay.data_Chart);
										  Order   (ref Number, ref _Language.text.id.init_Gameplay.data_New);
										  Order   (ref Number, ref _Language.text.id.init_Gameplay.data_Container);
										  Order   (ref Number, ref _Language.text.id.init_Gameplay.data_Load);
										  Order   (ref Number, ref _Language.text.id.init_Gameplay.grid);
										  Order   (ref Number, ref _Language.text.id.init_Gameplay.standard_Tile);
										  Order   (ref Number, ref _Language.text.id.init_Gameplay.world_Tile);
										  Order   (ref Number, ref _Language.text.id.init_Gameplay.player);
										  Order   (ref Number, ref _Language.text.id.init_Gameplay.display);
										  Order   (ref Number, ref _Language.text.id.init_Gameplay.ui_Second);
										  Container (Type, ref Number);
			// Type 4 numbers 49 tutorial ids, from the two face entries through the skip
			// confirmation pair. Sub-groups such as welcome.a, control, build and save share the
			// block's one counter and do not restart: welcome.b._1 directly follows welcome.a._4.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.tutorial.face.standard);
										  Order   (ref Number, ref _Language.text.id.tutorial.face.hand);
										  Order   (ref Number, ref _Language.text.id.tutorial.title);
										  Order   (ref Number, ref _Language.text.id.tutorial.praise);
										  Order   (ref Number, ref _Language.text.id.tutorial.then);
										  Order   (ref Number, ref _Language.text.id.tutorial.back_To_Game);
										  Order   (ref Number, ref _Language.text.id.tutorial.welcome.a._1);
										  Order   (ref Number, ref _Language.text.id.tutorial.welcome.a._2);
										  Order   (ref Number, ref _Language.text.id.tutorial.welcome.a._3);
										  Order   (ref Number, ref _Language.text.id.tutorial.welcome.a._4);
										  Order   (ref Number, ref _Language.text.id.tutorial.welcome.b._1);
										  Order   (ref Number, ref _Language.text.id.tutorial.welcome.b._2);
										  Order   (ref Number, ref _Language.text.id.tutorial.control.title);
										  Order   (ref Number, ref _Language.text.id.tutorial.control.move);
										  Order   (ref Number, ref _Language.text.id.tutorial.control.jump);
										  Order   (ref Number, ref _Language.text.id.tutorial.control.fly);
										  Order   (ref Number, ref _Language.text.id.tutorial.control.action);
										  Order   (ref Number, ref _Language.text.id.tutorial.control.end);
										  Order   (ref Number, ref _Language.text.id.tutorial.build.title);
										  Order   (ref Number, ref _Language.text.id.tutorial.build.menu);
										  Order   (ref Number, ref _Language.text.id.tutorial.build.select);
										  Order   (ref Number, ref _Language.text.id.tutorial.build.build);
										  Order   (ref Number, ref _Language.text.id.tutorial.build.remove);
										  Order   (ref Number, ref _Language.text.id.tutorial.build.backward);
										  Order   (ref Number, ref _Language.text.id.tutorial.build.end);
										  Order   (ref Number, ref _Language.text.id.tutorial.image.title);
										  Order   (ref Number, ref _Language.text.id.tutorial.image.menu);
										  Order   (ref Number, ref _Language.text.id.tutorial.image.select);
										  Order   (ref Number, ref _Language.text.id.tutorial.image.praise);
										  Order   (ref Number, ref _Language.text.id.tutorial.image.final);
										  Order   (ref Number, ref _Language.text.id.tutorial.image.end);
										  Order   (ref Number, ref _Language.text.id.tutorial.save.title);
										  Order   (ref Number, ref _Language.text.id.tutorial.save.menu);
										  Order   (ref Number, ref _Language.text.id.tutorial.save.world);
										  Order   (ref Number, ref _Language.text.id.tutorial.save.save);
										  Order   (ref Number, ref _Language.text.id.tutorial.save.slot);
										  Order   (ref Number, ref _Language.text.id.tutorial.save.ok);
										  Order   (ref Number, ref _Language.text.id.tutorial.save.yes);
										  Order   (ref Number, ref _Language.text.id.tutorial.save.end._1);
										  Order   (ref Number, ref _Language.text.id.tutorial.save.end._2);
										  Order   (ref Number, ref _Language.text.id.tutorial.save.end._3);
										  Order   (ref Number, ref _Language.text.id.tutorial.save.end._4);
										  Order   (ref Number, ref _Language.text.id.tutorial.end.candy._1);
										  Order   (ref Number, ref _Language.text.id.tutorial.end.candy._2);
										  Order   (ref Number, ref _Language.text.id.tutorial.end.text._1);
										  Order   (ref Number, ref _Language.text.id.tutorial.end.text._2);
										  Order   (ref Number, ref _Language.text.id.tutorial.end.text._3);
										  Order   (ref Number, ref _Language.text.id.tutorial.skip.confirm.title);
										  Order   (ref Number, ref _Language.text.id.tutorial.skip.confirm.content);
										  Container (Type, ref Number);
			// Type 5, candys, holds 4 ids (get, skipped, failed, not_Ready), so texts[5] has 4
			// slots.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.candys.get);
										  Order   (ref Number, ref _Language.text.id.candys.skipped);
										  Order   (ref Number, ref _Language.text.id.candys.failed);
										  Order   (ref Number, ref _Language.text.id.candys.not_Ready);
										  Container (Type, ref Number);
			// Type 6, free_Candys, also gets 4 slots: free and the three confirm entries.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.free_Candys.free);
										  Order   (ref Number, ref _Language.text.id.free_Candys.confirm.title);
										  Order   (ref Number, ref _Language.text.id.free_Candys.confirm.content);
										  Order   (ref Number, ref _Language.text.id.free_Candys.confirm.button);
										  Container (Type, ref Number);
			// Type 7 pairs with text.type.update and holds 5 ids. The new_Version check_Box is the
			// fifth and takes the last slot of texts[7].
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.update.updated.title);
										  Order   (ref Number, ref _Language.text.id.update.updated.content);
										  Order   (ref Number, ref _Language.text.id.update.new_Version.title);
										  Order   (ref Number, ref _Language.text.id.update.new_Version.content);
										  Order   (ref Number, ref _Language.text.id.update.new_Version.check_Box);
										  Container (Type, ref Number);
			// Types 8 (window) and 9 (gp_Message) each hold 4 ids, giving texts[8] and texts[9] 4
			// slots apiece.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.window.background);
										  Order   (ref Number, ref _Language.text.id.window.period);
										  Order   (ref Number, ref _Language.text.id.window.weather);
										  Order   (ref Number, ref _Language.text.id.window.camera);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.gp_Message.is_Arrive);
										  Order   (ref Number, ref _Language.text.id.gp_Message.have_Left);
										  Order   (ref Number, ref _Language.text.id.gp_Message.host_Change);
										  Order   (ref Number, ref _Language.text.id.gp_Message.candy_Receive);
										  Container (Type, ref Number);
			// Type 10 holds yes, no and ok, so texts[10] has 3 slots. These ids are separate from
			// the later menu message block at Type 41, since each block's ids index only its own
			// type's array.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.message.yes);
										  Order   (ref Number, ref _Language.text.id.message.no);
										  Order   (ref Number, ref _Language.text.id.message.ok);
										  Container (Type, ref Number);
			// Type 11 (trade) holds buy_It, the buy_Items message and the candy_Not_Enough title
			// and content: 4 slots in all.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.trade.buy_It);
										  Order   (ref Number, ref _Language.text.id.trade.message.buy_Items);
										  Order   (ref Number, ref _Language.text.id.trade.candy_Not_Enough.title);
										  Order   (ref Number, ref _Language.text.id.trade.candy_Not_Enough.content);
										  Container (Type, ref Number);
			// Type 12 (photo) numbers 16 ids. The share destinations from facebook through more
			// sit mid-block, so adding one there moves saved, to_Share and share_Success one
			// position later.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.photo.title);
										  Order   (ref Number, ref _Language.text.id.photo.album);
										  Order   (ref Number, ref _Language.text.id.photo.gallery);
										  Order   (ref Number, ref _Language.text.id.photo.share);
										  Order   (ref Number, ref _Language.text.id.photo.share_Button);
										  Order   (ref Number, ref _Language.text.id.photo.facebook);
										  Order   (ref Number, ref _Language.text.id.photo.twitter);
										  Order   (ref Number, ref _Language.text.id.photo.weChat_Friend);
										  Order   (ref Number, ref _Language.text.id.photo.weChat_Moments);
										  Order   (ref Number, ref _Language.text.id.photo.instagram);
										  Order   (ref Number, ref _Language.text.id.photo.line);
										  Order   (ref Number, ref _Language.text.id.photo.mail);
										  Order   (ref Number, ref _Language.text.id.photo.more);
										  Order   (ref Number, ref _Language.text.id.photo.saved);
										  Order   (ref Number, ref _Language.text.id.photo.to_Share);
										  Order   (ref Number, ref _Language.text.id.photo.share_Success);
										  Container (Type, ref Number);
			// Types 13 (replays) and 14 (voice) each hold 2 ids, giving 2-slot arrays.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.replays.confirm.title);
										  Order   (ref Number, ref _Language.text.id.replays.confirm.content);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.voice.sending);
										  Order   (ref Number, ref _Language.text.id.voice.finish);
										  Container (Type, ref Number);
			// Type 15, calendar, holds 19 ids: the twelve months first, then the seven days
			// starting at sunday. The per-block counter moves one step per call, so month._1
			// through month._12 take the first twelve positions and sunday the thirteenth.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.calendar.month._1);
										  Order   (ref Number, ref _Language.text.id.calendar.month._2);
										  Order   (ref Number, ref _Language.text.id.calendar.month._3);
										  Order   (ref Number, ref _Language.text.id.calendar.month._4);
										  Order   (ref Number, ref _Language.text.id.calendar.month._5);
										  Order   (ref Number, ref _Language.text.id.calendar.month._6);
										  Order   (ref Number, ref _Language.text.id.calendar.month._7);
										  Order   (ref Number, ref _Language.text.id.calendar.month._8);
										  Order   (ref Number, ref _Language.text.id.calendar.month._9);
										  Order   (ref Number, ref _Language.text.id.calendar.month._10);
										  Order   (ref Number, ref _Language.text.id.calendar.month._11);
										  Order   (ref Number, ref _Language.text.id.calendar.month._12);
										  Order   (ref Number, ref _Language.text.id.calendar.day.sunday);
										  Order   (ref Number, ref _Language.text.id.calendar.day.monday);
										  Order   (ref Number, ref _Language.text.id.calendar.day.tuesday);
										  Order   (ref Number, ref _Language.text.id.calendar.day.wednesday);
										  Order   (ref Number, ref _Language.text.id.calendar.day.thursday);
										  Order   (ref Number, ref _Language.text.id.calendar.day.friday);
										  Order   (ref Number, ref _Language.text.id.calendar.day.saturday);
										  Container (Type, ref Number);
			// Type 16, compass, holds 8 ids in clockwise order from north, so texts[16] has 8
			// slots.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.compass.north);
										  Order   (ref Number, ref _Language.text.id.compass.north_East);
										  Order   (ref Number, ref _Language.text.id.compass.east);
										  Order   (ref Number, ref _Language.text.id.compass.south_East);
										  Order   (ref Number, ref _Language.text.id.compass.south);
										  Order   (ref Number, ref _Language.text.id.compass.south_West);
										  Order   (ref Number, ref _Language.text.id.compass.west);
										  Order   (ref Number, ref _Language.text.id.compass.north_West);
										  Container (Type, ref Number);
			// Type 17 pairs with text.type.menu, the 18th call in Type_Array. Its 14 ids give
			// texts[17] 14 slots.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu.title);
										  Order   (ref Number, ref _Language.text.id.menu.world);
										  Order   (ref Number, ref _Language.text.id.menu.shop);
										  Order   (ref Number, ref _Language.text.id.menu.profile);
										  Order   (ref Number, ref _Language.text.id.menu.task);
										  Order   (ref Number, ref _Language.text.id.menu.setting);
										  Order   (ref Number, ref _Language.text.id.menu.rate_It);
										  Order   (ref Number, ref _Language.text.id.menu.download);
										  Order   (ref Number, ref _Language.text.id.menu.message);
										  Order   (ref Number, ref _Language.text.id.menu.contact);
										  Order   (ref Number, ref _Language.text.id.menu.about);
										  Order   (ref Number, ref _Language.text.id.menu.homepage);
										  Order   (ref Number, ref _Language.text.id.menu.tutorial);
										  Order   (ref Number, ref _Language.text.id.menu.quit);
										  Container (Type, ref Number);
			// Types 18 to 21 are the world menu screens. They pair with _menu.world, _world._new,
			// _world.size and _world.worlds in that order and hold 5, 13, 5 and 19 ids.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._world.title);
										  Order   (ref Number, ref _Language.text.id.menu._world._new);
										  Order   (ref Number, ref _Language.text.id.menu._world.save);
										  Order   (ref Number, ref _Language.text.id.menu._world.load);
										  Order   (ref Number, ref _Language.text.id.menu._world.delete);
										  Container (Type, ref Number);
			// Type 19 holds 13 ids for the new-world screen; the confirm title, content and
			// progress sit between _default and the two select entries.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._world.__new.title);
										  Order   (ref Number, ref _Language.text.id.menu._world.__new.bottom_Button);
										  Order   (ref Number, ref _Language.text.id.menu._world.__new.terrain);
										  Order   (ref Number, ref _Language.text.id.menu._world.__new.geology);
										  Order   (ref Number, ref _Language.text.id.menu._world.__new.size);
										  Order   (ref Number, ref _Language.text.id.menu._world.__new.width);
										  Order   (ref Number, ref _Language.text.id.menu._world.__new.height);
										  Order   (ref Number, ref _Language.text.id.menu._world.__new._default);
										  Order   (ref Number, ref _Language.text.id.menu._world.__new.confirm.title);
										  Order   (ref Number, ref _Language.text.id.menu._world.__new.confirm.content);
										  Order   (ref Number, ref _Language.text.id.menu._world.__new.confirm.progress);
										  Order   (ref Number, ref _Language.text.id.menu._world.__new.select_Terrain);
										  Order   (ref Number, ref _Language.text.id.menu._world.__new.select_Geology);
										  Container (Type, ref Number);
			// Type 20 holds 5 ids, set_World_Size to _new.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._world.size.set_World_Size);
										  Order   (ref Number, ref _Language.text.id.menu._world.size.max);
										  Order   (ref Number, ref _Language.text.id.menu._world.size.width);
										  Order   (ref Number, ref _Language.text.id.menu._world.size.height);
										  Order   (ref Number, ref _Language.text.id.menu._world.size._new);
										  Container (Type, ref Number);
			// Type 21 numbers 19 ids: the three title variants first, then bottom_Button, the
			// snapshot, save, load and delete groups, and buy_Slot last.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._world.worlds.title.save);
										  Order   (ref Number, ref _Language.text.id.menu._world.worlds.title.load);
										  Order   (ref Number, ref _Language.text.id.menu._world.worlds.title.delete);
										  Order   (ref Number, ref _Language.text.id.menu._world.worlds.bottom_Button);
										  Order   (ref Number, ref _Language.text.id.menu._world.worlds.snapshot.select_Data);
										  Order   (ref Number, ref _Language.text.id.menu._world.worlds.snapshot.no_Data);
										  Order   (ref Number, ref _Language.text.id.menu._world.worlds.snapshot.no_Snapshot);
										  Order   (ref Number, ref _Language.text.id.menu._world.worlds.save.title);
										  Order   (ref Number, ref _Language.text.id.menu._world.worlds.save.content);
										  Order   (ref Number, ref _Language.text.id.menu._world.worlds.save.progress);
										  Order   (ref Number, ref _Language.text.id.menu._world.worlds.save.saved);
										  Order   (ref Number, ref _Language.text.id.menu._world.worlds.load.title);
										  Order   (ref Number, ref _Language.text.id.menu._world.worlds.load.content);
										  Order   (ref Number, ref _Language.text.id.menu._world.worlds.load.progress);
										  Order   (ref Number, ref _Language.text.id.menu._world.worlds.delete.title);
										  Order   (ref Number, ref _Language.text.id.menu._world.worlds.delete.content);
										  Order   (ref Number, ref _Language.text.id.menu._world.worlds.delete.progress);
										  Order   (ref Number, ref _Language.text.id.menu._world.worlds.delete.deleted);
										  Order   (ref Number, ref _Language.text.id.menu._world.worlds.buy_Slot);
										  Container (Type, ref Number);
			// Type 22, the shop screen, holds 4 ids. The candy screen block after it is Type 23.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._shop.title);
										  Order   (ref Number, ref _Language.text.id.menu._shop.get_Candys);
										  Order   (ref Number, ref _Language.text.id.menu._shop.unlock_Tile);
										  Order   (ref Number, ref _Language.text.id.menu._shop.unlock_Equip);
										  Container (Type, ref Number);
			// Type 23 holds 10 ids. The five price entries are the last five, after the two
			// iap_Closed entries.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._get_Candys.title);
										  Order   (ref Number, ref _Language.text.id.menu._get_Candys.candy);
										  Order   (ref Number, ref _Language.text.id.menu._get_Candys.free);
										  Order   (ref Number, ref _Language.text.id.menu._get_Candys.iap_Closed.title);
										  Order   (ref Number, ref _Language.text.id.menu._get_Candys.iap_Closed.content);
										  Order   (ref Number, ref _Language.text.id.menu._get_Candys.price.candies_100);
										  Order   (ref Number, ref _Language.text.id.menu._get_Candys.price.candies_405);
										  Order   (ref Number, ref _Language.text.id.menu._get_Candys.price.candies_550);
										  Order   (ref Number, ref _Language.text.id.menu._get_Candys.price.candies_1150);
										  Order   (ref Number, ref _Language.text.id.menu._get_Candys.price.candies_2400);
										  Container (Type, ref Number);
			// Types 24 and 25 use the same 7-id layout, title through buy_Type_Question, for tiles
			// and for dressing. They pair with unlock_Tile and unlock_Dressing.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._unlock.tile.title);
										  Order   (ref Number, ref _Language.text.id.menu._unlock.tile.buy_All);
										  Order   (ref Number, ref _Language.text.id.menu._unlock.tile.buy_Type);
										  Order   (ref Number, ref _Language.text.id.menu._unlock.tile.sold_Out);
										  Order   (ref Number, ref _Language.text.id.menu._unlock.tile.select_Type);
										  Order   (ref Number, ref _Language.text.id.menu._unlock.tile.buy_All_Question);
										  Order   (ref Number, ref _Language.text.id.menu._unlock.tile.buy_Type_Question);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._unlock.dressing.title);
										  Order   (ref Number, ref _Language.text.id.menu._unlock.dressing.buy_All);
										  Order   (ref Number, ref _Language.text.id.menu._unlock.dressing.buy_Type);
										  Order   (ref Number, ref _Language.text.id.menu._unlock.dressing.sold_Out);
										  Order   (ref Number, ref _Language.text.id.menu._unlock.dressing.select_Type);
										  Order   (ref Number, ref _Language.text.id.menu._unlock.dressing.buy_All_Question);
										  Order   (ref Number, ref _Language.text.id.menu._unlock.dressing.buy_Type_Question);
										  Container (Type, ref Number);
			// Type 26 (profile) holds 7 ids, title through year.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._profile.title);
										  Order   (ref Number, ref _Language.text.id.menu._profile.name);
										  Order   (ref Number, ref _Language.text.id.menu._profile.gender);
										  Order   (ref Number, ref _Language.text.id.menu._profile.birthday);
										  Order   (ref Number, ref _Language.text.id.menu._profile.day);
										  Order   (ref Number, ref _Language.text.id.menu._profile.month);
										  Order   (ref Number, ref _Language.text.id.menu._profile.year);
										  Container (Type, ref Number);
			// Type 27 (task) holds 17 ids, so texts[27] has 17 slots. The task entries run from
			// rename to multiplayer after the six header and reward ids.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._task.title);
										  Order   (ref Number, ref _Language.text.id.menu._task.incompleted);
										  Order   (ref Number, ref _Language.text.id.menu._task.completed);
										  Order   (ref Number, ref _Language.text.id.menu._task.reward);
										  Order   (ref Number, ref _Language.text.id.menu._task.get_Reward);
										  Order   (ref Number, ref _Language.text.id.menu._task.acquired);
										  Order   (ref Number, ref _Language.text.id.menu._task.rename);
										  Order   (ref Number, ref _Language.text.id.menu._task.gender);
										  Order   (ref Number, ref _Language.text.id.menu._task.birthday);
										  Order   (ref Number, ref _Language.text.id.menu._task.rate_It);
										  Order   (ref Number, ref _Language.text.id.menu._task.share_Photo);
										  Order   (ref Number, ref _Language.text.id.menu._task.share_Replay);
										  Order   (ref Number, ref _Language.text.id.menu._task.sign_Up);
										  Order   (ref Number, ref _Language.text.id.menu._task.portrait);
										  Order   (ref Number, ref _Language.text.id.menu._task.email);
										  Order   (ref Number, ref _Language.text.id.menu._task.add_Friend);
										  Order   (ref Number, ref _Language.text.id.menu._task.multiplayer);
										  Container (Type, ref Number);
			// Type 28 holds 11 ids: a title plus one per settings screen. Those ten screens follow
			// as Types 29 through 38, in the same order as listed here and in Type_Array.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._setting.title);
										  Order   (ref Number, ref _Language.text.id.menu._setting.sound);
										  Order   (ref Number, ref _Language.text.id.menu._setting.ui);
										  Order   (ref Number, ref _Language.text.id.menu._setting.graphic);
										  Order   (ref Number, ref _Language.text.id.menu._setting.video_Record);
										  Order   (ref Number, ref _Language.text.id.menu._setting.player);
										  Order   (ref Number, ref _Language.text.id.menu._setting.language);
										  Order   (ref Number, ref _Language.text.id.menu._setting.multiplay);
										  Order   (ref Number, ref _Language.text.id.menu._setting.update);
										  Order   (ref Number, ref _Language.text.id.menu._setting.advertise);
										  Order   (ref Number, ref _Language.text.id.menu._setting.protect);
										  Container (Type, ref Number);
			// Type 29 (sound settings) holds 4 ids, title, music, sound and noise.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._setting._sound.title);
										  Order   (ref Number, ref _Language.text.id.menu._setting._sound.music);
										  Order   (ref Number, ref _Language.text.id.menu._setting._sound.sound);
										  Order   (ref Number, ref _Language.text.id.menu._setting._sound.noise);
										  Container (Type, ref Number);
			// Type 30 (ui settings) holds 5 ids.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._setting._ui.title);
										  Order   (ref Number, ref _Language.text.id.menu._setting._ui.coord);
										  Order   (ref Number, ref _Language.text.id.menu._setting._ui.clock);
										  Order   (ref Number, ref _Language.text.id.menu._setting._ui.battery);
										  Order   (ref Number, ref _Language.text.id.menu._setting._ui.name);
										  Container (Type, ref Number);
			// Type 31 (graphic settings) holds 4 ids.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._setting._graphic.title);
										  Order   (ref Number, ref _Language.text.id.menu._setting._graphic.light);
										  Order   (ref Number, ref _Language.text.id.menu._setting._graphic.shadow);
										  Order   (ref Number, ref _Language.text.id.menu._setting._graphic.mask);
										  Container (Type, ref Number);
			// Type 32 (video_Record settings) holds 3 ids.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._setting._video_Record.title);
										  Order   (ref Number, ref _Language.text.id.menu._setting._video_Record.facecam);
										  Order   (ref Number, ref _Language.text.id.menu._setting._video_Record.sound_Only);
										  Container (Type, ref Number);
			// Type 33 (player settings) holds 4 ids: title, strong_Hand, left and right.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._setting._player.title);
										  Order   (ref Number, ref _Language.text.id.menu._setting._player.strong_Hand);
										  Order   (ref Number, ref _Language.text.id.menu._setting._player.left);
										  Order   (ref Number, ref _Language.text.id.menu._setting._player.right);
										  Container (Type, ref Number);
			// Type 34 holds 33 ids for language names, title through vietnamese, so texts[34] has
			// 33 slots. Inserting a language name shifts the id of every name after it.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.title);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.arabic);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.chinese_Simplified);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.chinese_Traditional);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.chinese_Traditional__Hong_Kong);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.czech);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.danish);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.dutch);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.english);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.finnish);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.french);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.german);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.greek);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.hebrew);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.hindi);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.indonesian);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.italian);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.japanese_Kanji);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.japanese_Hiragana);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.korean);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.malaysian);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.norwegian);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.polish);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.portuguese_Brazil);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.portuguese_Portugal);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.russian);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.spanish_Latin_America);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.spanish_Spain);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.swedish);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.thai);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.turkish);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.ukranian);
										  Order   (ref Number, ref _Language.text.id.menu._setting._language.vietnamese);
										  Container (Type, ref Number);
			// Type 35 (multiplay settings) holds 4 ids.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._setting._multiplay.title);
										  Order   (ref Number, ref _Language.text.id.menu._setting._multiplay.guest_Name);
										  Order   (ref Number, ref _Language.text.id.menu._setting._multiplay.chat_Pop);
										  Order   (ref Number, ref _Language.text.id.menu._setting._multiplay.voice_Auto_Play);
										  Container (Type, ref Number);
			// Type 36 (update settings) holds 2 ids and Type 37 (advertise) 3.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._setting._update.title);
										  Order   (ref Number, ref _Language.text.id.menu._setting._update.show_Message);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._setting._advertise.title);
										  Order   (ref Number, ref _Language.text.id.menu._setting._advertise.ad_Pop);
										  Order   (ref Number, ref _Language.text.id.menu._setting._advertise.message);
										  Container (Type, ref Number);
			// Type 38 (protect) holds 4 ids; the two _digital_Purchases entries sit between title
			// and message.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._setting._protect.title);
										  Order   (ref Number, ref _Language.text.id.menu._setting._protect._digital_Purchases.iap);
										  Order   (ref Number, ref _Language.text.id.menu._setting._protect._digital_Purchases.iab);
										  Order   (ref Number, ref _Language.text.id.menu._setting._protect.message);
										  Container (Type, ref Number);
			// Types 39 to 46 are the remaining menu screens, rate_It through quit. Their blocks
			// hold 2, 4, 2, 2, 6, 2, 3 and 3 ids.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._rate_It.confirm.title);
										  Order   (ref Number, ref _Language.text.id.menu._rate_It.confirm.content);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._download.title);
										  Order   (ref Number, ref _Language.text.id.menu._download.game_Name);
										  Order   (ref Number, ref _Language.text.id.menu._download.app_Store);
										  Order   (ref Number, ref _Language.text.id.menu._download.google_Play);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._message.title);
										  Order   (ref Number, ref _Language.text.id.menu._message.text);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._contact.title);
										  Order   (ref Number, ref _Language.text.id.menu._contact.text);
										  Container (Type, ref Number);
			// Type 43, about, is the largest of these with 6 ids, title to lts.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._about.title);
										  Order   (ref Number, ref _Language.text.id.menu._about.version);
										  Order   (ref Number, ref _Language.text.id.menu._about.maker);
										  Order   (ref Number, ref _Language.text.id.menu._about.lkf);
										  Order   (ref Number, ref _Language.text.id.menu._about.tester);
										  Order   (ref Number, ref _Language.text.id.menu._about.lts);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._homepage.confirm.title);
										  Order   (ref Number, ref _Language.text.id.menu._homepage.confirm.content);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._tutorial.confirm.title);
										  Order   (ref Number, ref _Language.text.id.menu._tutorial.confirm.content);
										  Order   (ref Number, ref _Language.text.id.menu._tutorial.confirm.progress);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.menu._quit.confirm.title);
										  Order   (ref Number, ref _Language.text.id.menu._quit.confirm.content);
										  Order   (ref Number, ref _Language.text.id.menu._quit.confirm.progress);
										  Container (Type, ref Number);
			// Type 47 opens the network blocks with 5 ids: the fail and timeout title/content
			// pairs, then the multiplayer setting rule in the fifth slot.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.common.connect.fail.title);
										  Order   (ref Number, ref _Language.text.id.network.common.connect.fail.content);
										  Order   (ref Number, ref _Language.text.id.network.common.connect.timeout.title);
										  Order   (ref Number, ref _Language.text.id.network.common.connect.timeout.content);
										  Order   (ref Number, ref _Language.text.id.network.common.multiplayer.setting.rule);
										  Container (Type, ref Number);
			// Types 48 through 66 cover the single-player network menus: the main menu, the
			// multiplayer create, join and beside screens, and world_Cloud share and download.
			// They come in the same order as the network.single entries of Type_Array.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.single.menu.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu.communication);
										  Order   (ref Number, ref _Language.text.id.network.single.menu.multiplayer);
										  Order   (ref Number, ref _Language.text.id.network.single.menu.world_Cloud);
										  Container (Type, ref Number);
			// Type 49 (3 ids) pairs with single.multiplayer; Type 50, the create process, follows
			// with 3 more.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer.world);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer.beside);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer.create_Process.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer.create_Process.quick_Create);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer.create_Process.configure);
										  Container (Type, ref Number);
			// Types 51, 52 and 53 each hold 3 ids, for world, region and room name.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world.create);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world.join);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._region.title.join);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._region.select_Server);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._region.bottom_Button);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._create.room_Name.room_Name);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._create.room_Name.content);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._create.room_Name.bottom_Button);
										  Container (Type, ref Number);
			// Type 54 holds 7 ids: the room type choices and both password fields. Type 55 after
			// it also has 7.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._create._type.type);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._create._type._public);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._create._type.anyone);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._create._type._private);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._create._type.password_1);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._create._type.password_2);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._create._type.bottom_Button);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._create.setting.bottom_Button);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._create.setting.confirm.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._create.setting.confirm.content);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._create.setting.creating);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._create.setting.create_Success);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._create.setting.create_Fail.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._create.setting.create_Fail.content);
										  Container (Type, ref Number);
			// Type 56, the join process, holds 3 ids.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._join.process.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._join.process.quick_Join);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._join.process.select_Server);
										  Container (Type, ref Number);
			// Type 57 (select_Room) holds 12 ids, with three title/content pairs for wrong
			// password, join failure and rejected invite.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.searching);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.connect_Fail);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.no_Room);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.button);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.password_Wrong.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.password_Wrong.content);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.joining);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.join_Fail.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.join_Fail.content);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.invite_Rejected.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._world._join.select_Room.invite_Rejected.content);
										  Container (Type, ref Number);
			// Type 58 holds 3 ids and Type 59 4, for the beside main and create screens.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._beside.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._beside.create);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._beside.join);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._beside._create.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._beside._create.bottom_Button);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._beside._create.confirm.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._beside._create.confirm.content);
										  Container (Type, ref Number);
			// Type 60, joining a nearby game, holds 9 ids, title to data_Transfer.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._beside._join.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._beside._join.bottom_Button);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._beside._join.confirm.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._beside._join.confirm.content);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._beside._join.search_Server);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._beside._join.no_Server.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._beside._join.no_Server.content);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._beside._join.invite);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._multiplayer._beside._join.data_Transfer);
										  Container (Type, ref Number);
			// Type 61 holds 3 ids for the world_Cloud menu, and Type 62 after it 2.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud.share);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud.download);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._share.select.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._share.select.bottom_Button);
										  Container (Type, ref Number);
			// Type 63, share detail, holds 8 ids, title through success.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._share.detail.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._share.detail.world_Title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._share.detail.content);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._share.detail.bottom_Button);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._share.detail.prepare);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._share.detail.uploading);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._share.detail.fail);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._share.detail.success);
										  Container (Type, ref Number);
			// Types 64, 65 and 66 (download select, detail and data) each hold 6 ids.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._download.select.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._download.select.year);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._download.select.month);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._download.select.day);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._download.select.searching);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._download.select.no_Data);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._download.detail.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._download.detail.world_Title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._download.detail.bottom_Button);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._download.detail.like);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._download.detail.login_First);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._download.detail.rated);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._download.data.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._download.data.bottom_Button);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._download.data.downloading);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._download.data.fail);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._download.data.success.title);
										  Order   (ref Number, ref _Language.text.id.network.single.menu._world_Cloud._download.data.success.content);
										  Container (Type, ref Number);
			// Type 67 begins the account blocks, pairing with network.account.common. Its 8 ids
			// are shared field labels and input prompts.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.account.common.elvito_Id);
										  Order   (ref Number, ref _Language.text.id.network.account.common.input__Elvito_Id);
										  Order   (ref Number, ref _Language.text.id.network.account.common.password);
										  Order   (ref Number, ref _Language.text.id.network.account.common.input__Password);
										  Order   (ref Number, ref _Language.text.id.network.account.common.email);
										  Order   (ref Number, ref _Language.text.id.network.account.common.input__Email);
										  Order   (ref Number, ref _Language.text.id.network.account.common.characters_Limit);
										  Order   (ref Number, ref _Language.text.id.network.account.common.elvito_Id__Colon);
										  Container (Type, ref Number);
			// Type 68 (offline) holds 3 ids and Type 69 (login) 8.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.account.offline.title);
										  Order   (ref Number, ref _Language.text.id.network.account.offline.login);
										  Order   (ref Number, ref _Language.text.id.network.account.offline.sign_Up);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.account.login.title);
										  Order   (ref Number, ref _Language.text.id.network.account.login.bottom_Button_1);
										  Order   (ref Number, ref _Language.text.id.network.account.login.forget_Password);
										  Order   (ref Number, ref _Language.text.id.network.account.login.bottom_Button_2);
										  Order   (ref Number, ref _Language.text.id.network.account.login.logging_In);
										  Order   (ref Number, ref _Language.text.id.network.account.login.success);
										  Order   (ref Number, ref _Language.text.id.network.account.login.fail.title);
										  Order   (ref Number, ref _Language.text.id.network.account.login.fail.content);
										  Container (Type, ref Number);
			// Types 70 and 71 each hold 13 ids. In Type 70 the mail subject and the two mail
			// message entries sit between reseting and the success pair.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.account.reset_Password.title);
										  Order   (ref Number, ref _Language.text.id.network.account.reset_Password.message);
										  Order   (ref Number, ref _Language.text.id.network.account.reset_Password.bottom_Button);
										  Order   (ref Number, ref _Language.text.id.network.account.reset_Password.confirm.title);
										  Order   (ref Number, ref _Language.text.id.network.account.reset_Password.confirm.content);
										  Order   (ref Number, ref _Language.text.id.network.account.reset_Password.reseting);
										  Order   (ref Number, ref _Language.text.id.network.account.reset_Password.mail.subject);
										  Order   (ref Number, ref _Language.text.id.network.account.reset_Password.mail.message.elvito_Id);
										  Order   (ref Number, ref _Language.text.id.network.account.reset_Password.mail.message.password);
										  Order   (ref Number, ref _Language.text.id.network.account.reset_Password.success.title);
										  Order   (ref Number, ref _Language.text.id.network.account.reset_Password.success.content);
										  Order   (ref Number, ref _Language.text.id.network.account.reset_Password.fail.title);
										  Order   (ref Number, ref _Language.text.id.network.account.reset_Password.fail.content);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.account.sign_Up.title);
										  Order   (ref Number, ref _Language.text.id.network.account.sign_Up.cant_Edit_Later);
										  Order   (ref Number, ref _Language.text.id.network.account.sign_Up.same_ID);
										  Order   (ref Number, ref _Language.text.id.network.account.sign_Up.bottom_Button_1);
										  Order   (ref Number, ref _Language.text.id.network.account.sign_Up.repeat);
										  Order   (ref Number, ref _Language.text.id.network.account.sign_Up.repeat_Password);
										  Order   (ref Number, ref _Language.text.id.network.account.sign_Up.not_Same);
										  Order   (ref Number, ref _Language.text.id.network.account.sign_Up.bottom_Button_2);
										  Order   (ref Number, ref _Language.text.id.network.account.sign_Up.registering);
										  Order   (ref Number, ref _Language.text.id.network.account.sign_Up.fail.title);
										  Order   (ref Number, ref _Language.text.id.network.account.sign_Up.fail.content);
										  Order   (ref Number, ref _Language.text.id.network.account.sign_Up.success.title);
										  Order   (ref Number, ref _Language.text.id.network.account.sign_Up.success.content);
										  Container (Type, ref Number);
			// Type 72 holds 14 ids, from title through the _introduce pair.
			Type_New (ref Type, ref Number);
			Order   (ref Number, ref _Language.text.id.network.account.user_Detail.title);
										  Order   (ref Number, ref _Language.text.id.network.account.user_Detail.edit);
										  Order   (ref Number, ref _Language.text.id.network.account.user_Detail.elvito_Id);
										  Order   (ref Number, ref _Language.text.id.network.account.user_Detail.user_Name);
										  Order   (ref Number, ref _Language.text.id.network.account.user_Detail.gender);
										  Order   (ref Number, ref _Language.text.id.network.account.user_Detail.male);
										  Order   (ref Number, ref _Language.text.id.network.account.user_Detail.female);
										  Order   (ref Number, ref _Language.text.id.network.account.user_Detail.unknown);
										  Order   (ref Number, ref _Language.text.id.network.account.user_Detail.birthday);
										  Order   (ref Number, ref _Language.text.id.network.account.user_Detail.email);
										  Order   (ref Number, ref _Language.text.id.network.account.user_Detail.last_Online);
										  Order   (ref Number, ref _Language.text.id.network.account.user_Detail.register_Date);
										  Order   (ref Number, ref _Language.text.id.network.account.user_Detail._introduce.title);
										  Order   (ref Number, ref _Language.text.id.network.account.user_Detail._introduce.content);
										  Container (Type, ref Number);
			// Type 73 holds 9 ids, one per online menu entry after title.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.account.online.title);
										  Order   (ref Number, ref _Language.text.id.network.account.online.message);
										  Order   (ref Number, ref _Language.text.id.network.account.online.friend_List);
										  Order   (ref Number, ref _Language.text.id.network.account.online.friend_Verify);
										  Order   (ref Number, ref _Language.text.id.network.account.online.add_Friend);
										  Order   (ref Number, ref _Language.text.id.network.account.online.blacklist);
										  Order   (ref Number, ref _Language.text.id.network.account.online.my_Account);
										  Order   (ref Number, ref _Language.text.id.network.account.online.change_Password);
										  Order   (ref Number, ref _Language.text.id.network.account.online.logout);
										  Container (Type, ref Number);
			// Types 74 and 75 are the message list (2 ids) and chat (5 ids).
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.account.message.list.title);
										  Order   (ref Number, ref _Language.text.id.network.account.message.list.no_New_Message);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.account.message.chat.input_Message);
										  Order   (ref Number, ref _Language.text.id.network.account.message.chat.online);
										  Order   (ref Number, ref _Language.text.id.network.account.message.chat.send_Fail);
										  Order   (ref Number, ref _Language.text.id.network.account.message.chat.we_Are_Friend);
										  Order   (ref Number, ref _Language.text.id.network.account.message.chat.not_Friend);
										  Container (Type, ref Number);
			// Type 76 (friend_List) holds 2 ids and Type 77 (friend_Profile.main) 4.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_List.title);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_List.no_Friend);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Profile.main.title);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Profile.main.send_Message);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Profile.main.detail);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Profile.main.more);
										  Container (Type, ref Number);
			// Type 78 numbers 12 ids: four actions, three confirm groups (the remove confirm
			// adding a check_Box), and removed.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Profile.more.rename);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Profile.more.reject_Message);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Profile.more.relieve_Reject);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Profile.more.remove_Friend);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Profile.more._reject.confirm.title);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Profile.more._reject.confirm.content);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Profile.more._relieve.confirm.title);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Profile.more._relieve.confirm.content);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Profile.more._remove.confirm.title);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Profile.more._remove.confirm.content);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Profile.more._remove.confirm.check_Box);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Profile.more.removed);
										  Container (Type, ref Number);
			// Type 79 holds 10 ids and Type 80 holds 2, for friend verification and its success
			// screen.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Verify.main.title);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Verify.main.no_Verify);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Verify.main.decline);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Verify.main.add);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Verify.main._add.adding);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Verify.main._add.fail.title);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Verify.main._add.fail.content);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Verify.main._decline.confirm.title);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Verify.main._decline.confirm.content);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Verify.main._decline.confirm.check_Box);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Verify.success.add_Success);
										  Order   (ref Number, ref _Language.text.id.network.account.friend_Verify.success.send_Message);
										  Container (Type, ref Number);
			// Type 81 (add_Friend) holds 10 ids across search and submit.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.account.add_Friend.title);
										  Order   (ref Number, ref _Language.text.id.network.account.add_Friend.search.same_Your_Id);
										  Order   (ref Number, ref _Language.text.id.network.account.add_Friend.search.no_User);
										  Order   (ref Number, ref _Language.text.id.network.account.add_Friend.search.add_Friend);
										  Order   (ref Number, ref _Language.text.id.network.account.add_Friend.submit.input_Field);
										  Order   (ref Number, ref _Language.text.id.network.account.add_Friend.submit.submit);
										  Order   (ref Number, ref _Language.text.id.network.account.add_Friend.submit.submitting);
										  Order   (ref Number, ref _Language.text.id.network.account.add_Friend.submit.submitted);
										  Order   (ref Number, ref _Language.text.id.network.account.add_Friend.submit.fail.title);
										  Order   (ref Number, ref _Language.text.id.network.account.add_Friend.submit.fail.content);
										  Container (Type, ref Number);
			// Type 82 (blacklist) holds 6 ids.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.account.blacklist.title);
										  Order   (ref Number, ref _Language.text.id.network.account.blacklist.no_Blacklist);
										  Order   (ref Number, ref _Language.text.id.network.account.blacklist.relieve_Blacklist);
										  Order   (ref Number, ref _Language.text.id.network.account.blacklist.confirm.title);
										  Order   (ref Number, ref _Language.text.id.network.account.blacklist.confirm.content);
										  Order   (ref Number, ref _Language.text.id.network.account.blacklist.relieved);
										  Container (Type, ref Number);
			// Type 83, my_Account, holds one id, so texts[83] has a single slot.
			Type_New (ref Type, ref Number);
			Order   (ref Number, ref _Language.text.id.network.account.my_Account.title);
										  Container (Type, ref Number);
			// Type 84 (edit_Email) holds 9 ids.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.account.edit_Email.title);
										  Order   (ref Number, ref _Language.text.id.network.account.edit_Email.message);
										  Order   (ref Number, ref _Language.text.id.network.account.edit_Email.incorrect);
										  Order   (ref Number, ref _Language.text.id.network.account.edit_Email.bottom_Button);
										  Order   (ref Number, ref _Language.text.id.network.account.edit_Email.upload.editing);
										  Order   (ref Number, ref _Language.text.id.network.account.edit_Email.upload.success);
										  Order   (ref Number, ref _Language.text.id.network.account.edit_Email.upload.used.title);
										  Order   (ref Number, ref _Language.text.id.network.account.edit_Email.upload.used.content);
										  Order   (ref Number, ref _Language.text.id.network.account.edit_Email.upload.fail.content);
										  Container (Type, ref Number);
			// Type 85 is the largest account block, with 20 ids for the old-password check, new
			// password entry and the change result.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.account.change_Password.title);
										  Order   (ref Number, ref _Language.text.id.network.account.change_Password.old_Password);
										  Order   (ref Number, ref _Language.text.id.network.account.change_Password.input_Old_Password);
										  Order   (ref Number, ref _Language.text.id.network.account.change_Password.bottom_Button_1);
										  Order   (ref Number, ref _Language.text.id.network.account.change_Password.check.checking);
										  Order   (ref Number, ref _Language.text.id.network.account.change_Password.check.success);
										  Order   (ref Number, ref _Language.text.id.network.account.change_Password.check.fail.title);
										  Order   (ref Number, ref _Language.text.id.network.account.change_Password.check.fail.content);
										  Order   (ref Number, ref _Language.text.id.network.account.change_Password.new_Password);
										  Order   (ref Number, ref _Language.text.id.network.account.change_Password.input_New_Password);
										  Order   (ref Number, ref _Language.text.id.network.account.change_Password.repeat);
										  Order   (ref Number, ref _Language.text.id.network.account.change_Password.repeat_Password);
										  Order   (ref Number, ref _Language.text.id.network.account.change_Password.not_Same);
										  Order   (ref Number, ref _Language.text.id.network.account.change_Password.same_As_Old);
										  Order   (ref Number, ref _Language.text.id.network.account.change_Password.bottom_Button_2);
										  Order   (ref Number, ref _Language.text.id.network.account.change_Password.change.changing);
										  Order   (ref Number, ref _Language.text.id.network.account.change_Password.change.success.title);
										  Order   (ref Number, ref _Language.text.id.network.account.change_Password.change.success.content);
										  Order   (ref Number, ref _Language.text.id.network.account.change_Password.change.fail.title);
										  Order   (ref Number, ref _Language.text.id.network.account.change_Password.change.fail.content);
										  Container (Type, ref Number);
			// Type 86, logout, closes the account group with 3 ids.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.account.logout.confirm.title);
										  Order   (ref Number, ref _Language.text.id.network.account.logout.confirm.content);
										  Order   (ref Number, ref _Language.text.id.network.account.logout.logged_Out);
										  Container (Type, ref Number);
			// Type 87 starts the in-game multiplayer blocks, pairing with multiplayer.common.chat,
			// and holds 6 ids.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.chat.no_Message);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.chat.input_Message);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.chat.recording);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.chat.voice_Message);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.chat.voice_Message_Obsolete);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.chat.me);
										  Container (Type, ref Number);
			// Type 88 (player list) holds 2 ids and Type 89 (guest profile) 7.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.player_List.title);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.player_List.text);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.guest_Profile.title);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.guest_Profile.add_Friend);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.guest_Profile.detail);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.guest_Profile.kick);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.guest_Profile.give);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.guest_Profile.kick_Confirm.title);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.guest_Profile.kick_Confirm.content);
										  Container (Type, ref Number);
			// Type 90 holds 3 ids and Type 91 holds 8, for guest detail and candy giving.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.guest_Profile._detail.title);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.guest_Profile._detail.status);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.guest_Profile._detail.offline);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.give_Candy.title);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.give_Candy.guest_Name);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.give_Candy.give_Candy_To);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.give_Candy.current);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.give_Candy.give);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.give_Candy.remain);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.give_Candy.clear);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.give_Candy.ok);
										  Container (Type, ref Number);
			// Type 92, the give confirmation, holds 5 ids.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.give_Candy.confirm.title);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.give_Candy.confirm.guest);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.give_Candy.confirm.bottom_Button);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.give_Candy.confirm._confirm.title);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.give_Candy.confirm._confirm.content);
										  Container (Type, ref Number);
			// Type 93 holds only allow_Guest_Build, so texts[93] has 1 slot.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.setting.allow_Guest_Build);
										  Container (Type, ref Number);
			// Types 94 and 95 hold 2 and 3 ids, for room and disconnect.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.room.title);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.room.player_Numbers);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.disconnect.confirm.title);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.disconnect.confirm.content);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.common.menu.disconnect.progress);
										  Container (Type, ref Number);
			// Type 96, the server menu, holds 7 ids.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.server.menu.title);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.server.menu.communication);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.server.menu.player_List);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.server.menu.invite_Verify);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.server.menu.setting);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.server.menu.room);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.server.menu.disconnect);
										  Container (Type, ref Number);
			// Type 97 holds 9 ids: title, text, five confirm entries and the full title/content
			// pair.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.server.menu._invite_Verify.title);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.server.menu._invite_Verify.text);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.server.menu._invite_Verify.confirm.title);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.server.menu._invite_Verify.confirm.content);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.server.menu._invite_Verify.confirm.check_Box);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.server.menu._invite_Verify.confirm.progress);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.server.menu._invite_Verify.confirm.coming);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.server.menu._invite_Verify.full.title);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.server.menu._invite_Verify.full.content);
										  Container (Type, ref Number);
			// Type 98 holds 2 ids, and Type 99 after it a single joining id.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.server.menu._setting.title);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.server.menu._setting.bottom_Button);
										  Container (Type, ref Number);
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.client.gameplay.joining);
										  Container (Type, ref Number);
			// Type 100, the client menu, holds 5 ids.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.client.menu.title);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.client.menu.communication);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.client.menu.player_List);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.client.menu.room);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.client.menu.disconnect);
										  Container (Type, ref Number);
			// Type 101 is the last block, with 6 ids. Its Container allocates texts[101], the
			// final entry of the 102-length outer array. A block added after it would reach Type
			// 102 and index past the end of texts.
			Type_New (ref Type, ref Number);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.client.disconnect.server_Disconnect.title);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.client.disconnect.server_Disconnect.content);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.client.disconnect.self_Disconnect.title);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.client.disconnect.self_Disconnect.content);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.client.disconnect.kick.title);
										  Order   (ref Number, ref _Language.text.id.network.multiplayer.client.disconnect.kick.content);
										  Container (Type, ref Number); }

	void Type_New (ref int Type, ref int I) { Type++;
											  I = -1; }

	/// <summary>
	/// Numbers three font types from a counter starting at -2, one below the -1 used elsewhere in
	/// this class. Each of setting, bitmap and dynamic therefore comes out one lower than it would
	/// from -1. The three values stay consecutive in the order written.
	/// </summary>
	void Font_Type_Array ()				{ int Number = -2;
										  Order   (ref Number, ref _Language.font_Type.setting);
										  Order   (ref Number, ref _Language.font_Type.bitmap);
										  Order   (ref Number, ref _Language.font_Type.dynamic); }

	/// <summary>
	/// Makes sure a language setting exists, loads saved data, then applies the chosen language.
	/// </summary>
	void Language_Set ()				{ // 파일로 저장하고 불러오기 전에 변경하는 방식이므로, 그 전에 반드시 초기화되있어야 함.
										  // On a first launch the key is absent, so English's
										  // data_Name is written as the default. When the key
										  // already exists, its value is kept.
										  if (! PlayerPrefs_HasKey (Global._data_Name.setting.language))
										      PlayerPrefs.SetString (Global._data_Name.setting.language, _Language.type.english.data_Name);
										  
										  // The load comes after the default write, so the key
										  // already has a value when loading starts.
										  Global.Data__Load__Language ();
										  // The argument is read after the load call returns, so
										  // it carries whatever value Global.setting.language
										  // holds once loading is done.
										  _Language.Set (Global.setting.language); }

	/// <summary>
	/// Closes a type block. Number arrives one below the block's id count, because Type_New set it
	/// to -1 and each Order moved it by one. The increment turns it into that count before the
	/// array is sized. Example: three ids take the counter from -1 to 2, the increment makes it 3,
	/// and texts[Type] becomes a 3-slot string array, every slot null. Number is by reference, so
	/// the caller's counter is left at the count until the next Type_New resets it.
	/// </summary>
	void Container (int Type, ref int Number)
										{ Number++;
										  // Assigning replaces any earlier array for this type, so
										  // a repeat run of Init drops every string previously
										  // held in it.
										  _Language.texts [Type] = new string [Number]; }
}
