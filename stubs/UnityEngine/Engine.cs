// Stand-in for the Unity player loop: the frame loop (fixed Time.deltaTime of 1/60 s), the component life cycle
// (Awake on add, Start before the first Update, Update/LateUpdate while active and enabled), coroutines,
// Destroy, Instantiate (copies of object trees), scenes (LoadLevel drops all but the kept objects) and
// the placeholder filling of serialized fields (scene data is not written; see README.md).
// Internal helpers here (LiveComponents, Call, Broadcast, BeforeFrame/AfterFrame) are for the other
// stand-ins of this assembly (NGUI, Photon) that deliver callbacks by method name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

#pragma warning disable SYSLIB0050 // FieldAttributes.NotSerialized and TypeAttributes.Serializable are what Unity reads

namespace UnityEngine
{
	internal static class Engine
	{
		// How many elements a null serialized array field gets when it is filled with placeholders.
		internal const int PlaceholderArrayLength = 8;

		// The array sizes the game's scenes had, which its code assumes (it fixes these counts elsewhere);
		// scene data is otherwise not written. Keyed by "DeclaringType.field" (nested types joined by '.'), or
		// "object/DeclaringType.field" where copies of one prefab type differ (the owner component's object, or the prefab
		// placeholder its copy was made from, named after its field); the other arrays get PlaceholderArrayLength.
		static readonly Dictionary<string, int> ArrayLengths = new Dictionary<string, int>
		{
			// the dressing slot's hat and body layers: depth tables sized by _Sprite._player_Image.number.hats,
			// _Dressing._body.sprite.number.upper and _Sprite._player_Image.number.body.lowers
			["UI__Dressing_Slot__Hat.hat_Lower_Objs"] = 4, ["UI__Dressing_Slot__Hat.hat_Lower_Sprites"] = 4,
			["UI__Dressing_Slot__Hat.hat_Upper_Objs"] = 4, ["UI__Dressing_Slot__Hat.hat_Upper_Sprites"] = 4,
			["UI__Dressing_Slot__Body.body_Upper_Pivots"] = 5, ["UI__Dressing_Slot__Body.body_Upper_Objs"] = 5, ["UI__Dressing_Slot__Body.body_Upper_Sprites"] = 5,
			["UI__Dressing_Slot__Body.body_Middle_Pivots"] = 5, ["UI__Dressing_Slot__Body.body_Middle_Objs"] = 5, ["UI__Dressing_Slot__Body.body_Middle_Sprites"] = 5,
			["UI__Dressing_Slot__Body.body_Lower_Pivots"] = 2, ["UI__Dressing_Slot__Body.body_Lower_Objs"] = 2, ["UI__Dressing_Slot__Body.body_Lower_Sprites"] = 2,
			// a character's own head and body images: the same tables, and eyes parts by _Sprite._player_Image.number.eyes_Parts
			["Player__Image__Head.hat_Lower_Objs"] = 4, ["Player__Image__Head.hat_Lower_Sprites"] = 4,
			["Player__Image__Head.hat_Upper_Objs"] = 4, ["Player__Image__Head.hat_Upper_Sprites"] = 4,
			["Player__Image__Head.eyes_Parts_Pivots"] = 3, ["Player__Image__Head.eyes_Parts_Objs"] = 3, ["Player__Image__Head.eyes_Parts_Sprites"] = 3,
			["Player__Image.body_Upper_Pivots"] = 5, ["Player__Image.body_Upper_Objs"] = 5, ["Player__Image.body_Upper_Sprites"] = 5,
			["Player__Image.body_Middle_Pivots"] = 5, ["Player__Image.body_Middle_Objs"] = 5, ["Player__Image.body_Middle_Sprites"] = 5,
			["Player__Image.body_Lower_Pivots"] = 2, ["Player__Image.body_Lower_Objs"] = 2, ["Player__Image.body_Lower_Sprites"] = 2,
			// the tile menu's slots: UI__Menu__Tile.type.slot_Number and item.slot_Number
			["UI__Menu__Tile.type_Slot_Objs"] = 7, ["UI__Menu__Tile.type_Slot_Border_Sprites"] = 7, ["UI__Menu__Tile.type_Slot_Bg_Sprites"] = 7,
			["UI__Menu__Tile.item_Slot_Objs"] = 18, ["UI__Menu__Tile.item_Slot_Border_Sprites"] = 18, ["UI__Menu__Tile.item_Slot_Bg_Sprites"] = 18,
			["UI__Menu__Tile.item__Slot__Expand__Roots"] = 18, ["UI__Menu__Tile.item__Slot__Expand__Sprites"] = 18,
			["UI__Menu__Tile.item_Slot_Currency_Objs"] = 18, ["UI__Menu__Tile.item_Slot_Lock_Objs"] = 18, ["UI__Menu__Tile.item_Slot_Price_Labels"] = 18,
			// the dressing menu's slots: UI__Menu__Dressing.item.slot_Number, and the categories its type ids number
			["UI__Menu__Dressing.item_Slot_Roots"] = 10, ["UI__Menu__Dressing.item_Slot_Border_Sprites"] = 10, ["UI__Menu__Dressing.item_Slot_Bg_Sprites"] = 10,
			["UI__Menu__Dressing.item__Slot__Expand__Roots"] = 10, ["UI__Menu__Dressing.item__Slot__Expand__Sprites"] = 10,
			["UI__Menu__Dressing.item_Slot_Currency_Objs"] = 10, ["UI__Menu__Dressing.item_Slot_Lock_Objs"] = 10, ["UI__Menu__Dressing.item_Slot_Price_Labels"] = 10,
			["UI__Menu__Dressing.type_Page_Objs"] = 3, ["UI__Menu__Dressing.type_Slot_Page_Bg_Sprites"] = 3,
			["UI__Menu__Dressing.type_Slot_Page_Shape_Objs"] = 7, ["UI__Menu__Dressing.type_Slot_Page_Handheld_Objs"] = 5, ["UI__Menu__Dressing.type_Slot_Page_Color_Objs"] = 7,
			// the tile atlases, indexed by _Tile.altas_Type (number: 12)
			["Init__Db__Tile.altas"] = 12,
			// an object's sprites, each kind's prefab its own (objs as many: _Sprites_Scale indexes them by sprites' length):
			// the ball's 3 (Objects__Ball.Init_Sprite: the gacha ball's white, colour back and front; a ball's back and front),
			// the square's back and front (Objects__Square.Init_Sprite), the bicycle's 11, motorcycle's 11 and car's 17
			// (their __sprite.id.number), the horse's 22 (Objects__Horse's __sprite._id), the sparrow's inside, outside
			// back and front, eyes (Objects__Sparrow's sprite_Names 0-3), the fish's and crab's back, front, eyes
			// (Init_Sprite), the turtle's 6 (Objects__Turtle.Init_Sprite: body back ... eyes); the hen, chick, duck,
			// duckling and bullet use sprites[0] alone
			["prefab_Ball/Objects__Main.sprites"] = 3, ["prefab_Ball/Objects__Main.objs"] = 3,
			["prefab_Square/Objects__Main.sprites"] = 2, ["prefab_Square/Objects__Main.objs"] = 2,
			["prefab_Bicycle/Objects__Main.sprites"] = 11, ["prefab_Bicycle/Objects__Main.objs"] = 11,
			["prefab_Motorcycle/Objects__Main.sprites"] = 11, ["prefab_Motorcycle/Objects__Main.objs"] = 11,
			["prefab_Car/Objects__Main.sprites"] = 17, ["prefab_Car/Objects__Main.objs"] = 17,
			["prefab_Hen/Objects__Main.sprites"] = 1, ["prefab_Hen/Objects__Main.objs"] = 1,
			["prefab_Chickren/Objects__Main.sprites"] = 1, ["prefab_Chickren/Objects__Main.objs"] = 1,
			["prefab_Duck/Objects__Main.sprites"] = 1, ["prefab_Duck/Objects__Main.objs"] = 1,
			["prefab_Duckling/Objects__Main.sprites"] = 1, ["prefab_Duckling/Objects__Main.objs"] = 1,
			["prefab_Horse/Objects__Main.sprites"] = 22, ["prefab_Horse/Objects__Main.objs"] = 22,
			["prefab_Sparrow/Objects__Main.sprites"] = 4, ["prefab_Sparrow/Objects__Main.objs"] = 4,
			["prefab_Fish/Objects__Main.sprites"] = 3, ["prefab_Fish/Objects__Main.objs"] = 3,
			["prefab_Turtle/Objects__Main.sprites"] = 6, ["prefab_Turtle/Objects__Main.objs"] = 6,
			["prefab_Crab/Objects__Main.sprites"] = 3, ["prefab_Crab/Objects__Main.objs"] = 3,
			["prefab_Bullet/Objects__Main.sprites"] = 1, ["prefab_Bullet/Objects__Main.objs"] = 1,
			// the calculator's keys, indexed by the 19 ids UI__Gameplay__Calculator._key numbers
			["UI__Gameplay__Calculator__Prefab.key_Objs"] = 19, ["UI__Gameplay__Calculator__Prefab.key_Pivots"] = 19,
			// its display's digit slots: 11, the digits of its max 99999999999 (min's ten and the minus sign)
			["UI__Gameplay__Calculator__Prefab.display_Number_Objs"] = 11, ["UI__Gameplay__Calculator__Prefab.display_Number_Sprites"] = 11,
			["UI__Gameplay__Calculator__Prefab.display_Dot_Sprites"] = 11, ["UI__Gameplay__Calculator__Prefab.display_Apostrophe_Sprites"] = 11,
			// the main menu's buttons: 6 a page (Input__Began__Menu handles ids 0-5 on page 1, 6-11 on page 2, quit on page 3)
			["UI__Menu.button_1_Button_Objs"] = 6, ["UI__Menu.button_1_Button_Icon_Objs"] = 6, ["UI__Menu.button_1_Button_Icon_Sprites"] = 6,
			["UI__Menu.button_1_Button_Text_Roots"] = 6, ["UI__Menu.button_1_Button_Bg_Sprite_Objs"] = 6,
			["UI__Menu.button_1_Button_Text_Bitmap_Objs"] = 6, ["UI__Menu.button_1_Button_Text_Bitmap_Labels"] = 6,
			["UI__Menu.button_1_Button_Text_Dynamic_Objs"] = 6, ["UI__Menu.button_1_Button_Text_Dynamic_Labels"] = 6,
			["UI__Menu.button_1_Prompt_Objs"] = 6, ["UI__Menu.button_1_Prompt_Labels"] = 6,
			// the World menu's four buttons: UI__Menu__World._Main.Button.sprite_Name/text (new string[4]), Button_2_Layout_Button_4
			["UI__Menu.button_2_Button_Objs"] = 4, ["UI__Menu.button_2_Button_Icon_Objs"] = 4, ["UI__Menu.button_2_Button_Icon_Sprites"] = 4,
			["UI__Menu.button_2_Button_Text_Roots"] = 4, ["UI__Menu.button_2_Button_Bg_Objs"] = 4,
			["UI__Menu.button_2_Button_Text_Bitmap_Objs"] = 4, ["UI__Menu.button_2_Button_Text_Bitmap_Labels"] = 4,
			["UI__Menu.button_2_Button_Text_Dynamic_Objs"] = 4, ["UI__Menu.button_2_Button_Text_Dynamic_Labels"] = 4,
			// 3 a page: Button_3_Layout_Button_3, and the account and multiplayer menus' pages (Input__Began__Network)
			["UI__Menu.button_3_Button_Objs"] = 3, ["UI__Menu.button_3_Button_Icon_Objs"] = 3, ["UI__Menu.button_3_Button_Icon_Sprites"] = 3,
			["UI__Menu.button_3_Button_Text_Roots"] = 3, ["UI__Menu.button_3_Button_Bg_Objs"] = 3, ["UI__Menu.button_3_Button_Bg_Sprites"] = 3,
			["UI__Menu.button_3_Button_Text_Bitmap_Objs"] = 3, ["UI__Menu.button_3_Button_Text_Bitmap_Labels"] = 3,
			["UI__Menu.button_3_Button_Text_Dynamic_Objs"] = 3, ["UI__Menu.button_3_Button_Text_Dynamic_Labels"] = 3,
			["UI__Menu.button_3_Prompt_Objs"] = 3, ["UI__Menu.button_3_Prompt_Labels"] = 3,
			// a friend's profile: three buttons (Network__Account__Friend_Profile__Prefab.Init fills rows 0-2)
			["Network__Account__Friend_Profile__Prefab.button__Roots"] = 3,
			["Network__Account__Friend_Profile__Prefab.button__Text__Bitmap__Objs"] = 3, ["Network__Account__Friend_Profile__Prefab.button__Text__Bitmap__Labels"] = 3,
			["Network__Account__Friend_Profile__Prefab.button__Text__Dynamic__Objs"] = 3, ["Network__Account__Friend_Profile__Prefab.button__Text__Dynamic__Labels"] = 3,
			// Contact's channels: UI__Menu__Contact's four urls (facebook, twitter, weibo, mail), indexed by the button tapped
			["UI__Menu__Contact__Prefab.button_Objs"] = 4, ["UI__Menu__Contact__Prefab.button_Icon_Objs"] = 4,
			// the weather layers, by the object Background__Weather names each copy: _Snow.prefab_Number 3,
			// _Leaf/_Sakura/_Glow.prefab_Number 2 (their tables are sized by it)
			["Snow/Background__Weather__Prefabs.pivots"] = 3, ["Snow/Background__Weather__Prefabs.objs"] = 3, ["Snow/Background__Weather__Prefabs.sprites"] = 3,
			["Leaf/Background__Weather__Prefabs.pivots"] = 2, ["Leaf/Background__Weather__Prefabs.objs"] = 2, ["Leaf/Background__Weather__Prefabs.sprites"] = 2,
			["Sakura/Background__Weather__Prefabs.pivots"] = 2, ["Sakura/Background__Weather__Prefabs.objs"] = 2, ["Sakura/Background__Weather__Prefabs.sprites"] = 2,
			["Glow/Background__Weather__Prefabs.pivots"] = 2, ["Glow/Background__Weather__Prefabs.objs"] = 2, ["Glow/Background__Weather__Prefabs.sprites"] = 2,
			// the region flags: one a server, _Network.server.id.number (14)
			["Network__Single__Multiplayer__World__Region__Prefab.region_Objs"] = 14, ["Network__Single__Multiplayer__World__Region__Prefab.region_Sprites"] = 14,
			// the menu's pages, one an id of UI__Menu._id (Init__Id orders 49; Enable shows objs[Id]); About's pages: page_Max 3
			["UI__Menu.objs"] = 49, ["UI__Menu__About__Prefab.page_Objs"] = 3,
			// the message's faces by UI__Message.states (progress, common, unlock) and its unlock items by unlock.types (tile, dressing, other)
			["UI__Message.objs"] = 3, ["UI__Message.unlock_Item_Objs"] = 3,
			// the cameras and their roots by Camera__Manager._id (ui, _default)
			["Camera__Manager.cameras"] = 2, ["Camera__Manager.root_Objs"] = 2,
			// the background atlases by Background__Bg's _mountain/_forest/_city.altas ids (5, 5, 2), a piece's depths by _depth (back, front)
			["Background__Bg.mountain_Altas"] = 5, ["Background__Bg.forest_Altas"] = 5, ["Background__Bg.city_Altas"] = 2, ["Background__Bg__Complex.objs"] = 2,
			// the gameplay window's pages by its _states (4), and the buttons that pass their index as an id: Background__Bg._id (5),
			// Background__Period._id (3), Background__Weather._id (7), Background__Camera._direction (front, back)
			["UI__Gameplay__Window.windows"] = 4, ["UI__Gameplay__Window.button_Background_Objs"] = 5, ["UI__Gameplay__Window.button_Period_Objs"] = 3,
			["UI__Gameplay__Window.button_Weather_Objs"] = 7, ["UI__Gameplay__Window.button_Camera_Choice_Roots"] = 2,
			["UI__Gameplay__Window.button_Camera_Choice_Objs"] = 2, ["UI__Gameplay__Window.button_Camera_Choice_Sprites"] = 2,
			// the new world page: its buttons by _new.button.id (terrain, geology, size), terrains by _new._terrain.id (2), geologies by
			// _new._geology.id (6, indexing sprite_Names.geologys), the size buttons' sprites 0-3
			["UI__Menu__World.new_Button_Objs"] = 3, ["UI__Menu__World.new_Button_Text_Bitmap_Objs"] = 3, ["UI__Menu__World.new_Button_Text_Bitmap_Labels"] = 3,
			["UI__Menu__World.new_Button_Text_Dynamic_Objs"] = 3, ["UI__Menu__World.new_Button_Text_Dynamic_Labels"] = 3,
			["UI__Menu__World.new_Terrain_Button_Objs"] = 2, ["UI__Menu__World.new_Terrain_Button_Main_Sprites"] = 2,
			["UI__Menu__World.new_Geology_Button_Objs"] = 6, ["UI__Menu__World.world_Size_Button_Size_Sprites"] = 4,
			// the profile's gender buttons by _User.gender._id (3) and birthday fields by UI__Menu__Profile._birthday (day, month, year)
			["UI__Menu__Profile__Prefab.gender_Button_Objs"] = 3, ["UI__Menu__Profile__Prefab.gender_Button_Sprites"] = 3,
			["UI__Menu__Profile__Prefab.birthday_Objs"] = 3, ["UI__Menu__Profile__Prefab.birthday_Labels"] = 3,
			// the piano's keys by UI__Gameplay__Piano._keyboard.id.white (8) and .black (5), the ids its taps pass on
			["UI__Gameplay__Piano__Prefab.key_White_Objs"] = 8, ["UI__Gameplay__Piano__Prefab.key_White_Sprite_Objs"] = 8,
			["UI__Gameplay__Piano__Prefab.key_Black_Objs"] = 5, ["UI__Gameplay__Piano__Prefab.key_Black_Sprites"] = 5,
			// the calendar: a week a row (i % 7; the weekday heads' texts are text_Days, new string[7]), voices by _Sound._voice (3),
			// a voice a weekday and a month (1-12)
			["UI__Gameplay__Calendar__Prefab.day_Line_1_Objs"] = 7, ["UI__Gameplay__Calendar__Prefab.day_Line_1_Labels"] = 7,
			["UI__Gameplay__Calendar__Prefab.day_Line_1_Sprites"] = 7, ["UI__Gameplay__Calendar__Prefab.day_Line_2_Objs"] = 7,
			["UI__Gameplay__Calendar__Prefab.day_Line_2_Labels"] = 7, ["UI__Gameplay__Calendar__Prefab.day_Line_2_Sprites"] = 7,
			["UI__Gameplay__Calendar__Prefab.day_Line_3_Objs"] = 7, ["UI__Gameplay__Calendar__Prefab.day_Line_3_Labels"] = 7,
			["UI__Gameplay__Calendar__Prefab.day_Line_3_Sprites"] = 7, ["UI__Gameplay__Calendar__Prefab.day_Line_4_Objs"] = 7,
			["UI__Gameplay__Calendar__Prefab.day_Line_4_Labels"] = 7, ["UI__Gameplay__Calendar__Prefab.day_Line_4_Sprites"] = 7,
			["UI__Gameplay__Calendar__Prefab.day_Line_5_Objs"] = 7, ["UI__Gameplay__Calendar__Prefab.day_Line_5_Labels"] = 7,
			["UI__Gameplay__Calendar__Prefab.day_Line_5_Sprites"] = 7, ["UI__Gameplay__Calendar__Prefab.day_Line_6_Objs"] = 7,
			["UI__Gameplay__Calendar__Prefab.day_Line_6_Labels"] = 7, ["UI__Gameplay__Calendar__Prefab.day_Line_6_Sprites"] = 7, ["UI__Gameplay__Calendar__Prefab.head_Objs"] = 7,
			["UI__Gameplay__Calendar__Prefab.head_Text_Bitmap_Objs"] = 7, ["UI__Gameplay__Calendar__Prefab.head_Text_Bitmap_Labels"] = 7,
			["UI__Gameplay__Calendar__Prefab.head_Text_Dynamic_Objs"] = 7, ["UI__Gameplay__Calendar__Prefab.head_Text_Dynamic_Labels"] = 7,
			["UI__Gameplay__Calendar__Prefab.voice_Todays"] = 3, ["UI__Gameplay__Calendar__Prefab.voice_Birthdays"] = 3,
			["UI__Gameplay__Calendar__Prefab.voice_Chinese_Days"] = 7, ["UI__Gameplay__Calendar__Prefab.voice_English_Days"] = 7,
			["UI__Gameplay__Calendar__Prefab.voice_Japanese_Days"] = 7, ["UI__Gameplay__Calendar__Prefab.voice_Chinese_Months"] = 12,
			["UI__Gameplay__Calendar__Prefab.voice_English_Months"] = 12, ["UI__Gameplay__Calendar__Prefab.voice_Japanese_Months"] = 12,
			// the clock's o'clock voices by its _button._id (one to twelve) and board sprites by _sprite (three borders, the board);
			// the compass's direction buttons and voices by its __sound._id (8 directions)
			["UI__Gameplay__Clock__Prefab.voice_O_Clocks_Chinese"] = 12, ["UI__Gameplay__Clock__Prefab.voice_O_Clocks_English"] = 12,
			["UI__Gameplay__Clock__Prefab.voice_O_Clocks_Japanese"] = 12,
			["UI__Gameplay__Clock__Prefab.board_Circle_Sprites"] = 4, ["UI__Gameplay__Clock__Prefab.board_Square_Sprites"] = 4,
			["UI__Gameplay__Compass__Prefab.button_Direction_Objs"] = 8, ["UI__Gameplay__Compass__Prefab.voice_Chinese"] = 8,
			["UI__Gameplay__Compass__Prefab.voice_English"] = 8, ["UI__Gameplay__Compass__Prefab.voice_Japanese"] = 8,
			// the pairs of labels a text shows in, one a font: indexed by MyBehaviour.bitmap and MyBehaviour.dynamic (0, 1;
			// _Language.font_Type) in Language_Set/Active/Text/Color/Alpha
			["Initialization.loading_Text_Roots"] = 2,
			["Network__Account__Add_Friend__Search__Prefab.button__Add_Friend__Text__Labels"] = 2, ["Network__Account__Add_Friend__Search__Prefab.button__Add_Friend__Text__Objs"] = 2,
			["Network__Account__Add_Friend__Search__Prefab.input_Field__Text__Labels"] = 2, ["Network__Account__Add_Friend__Search__Prefab.input_Field__Text__Objs"] = 2,
			["Network__Account__Add_Friend__Search__Prefab.message__Text__Labels"] = 2,
			["Network__Account__Add_Friend__Search__Prefab.message__Text__Objs"] = 2, ["Network__Account__Add_Friend__Search__Prefab.name__Text__Labels"] = 2,
			["Network__Account__Add_Friend__Search__Prefab.name__Text__Objs"] = 2,
			["Network__Account__Add_Friend__Submit__Prefab.button__Submit__Text__Labels"] = 2, ["Network__Account__Add_Friend__Submit__Prefab.button__Submit__Text__Objs"] = 2,
			["Network__Account__Add_Friend__Submit__Prefab.input_Field__Text__Labels"] = 2, ["Network__Account__Add_Friend__Submit__Prefab.input_Field__Text__Objs"] = 2,
			["Network__Account__Add_Friend__Submit__Prefab.message__Text__Labels"] = 2,
			["Network__Account__Add_Friend__Submit__Prefab.message__Text__Objs"] = 2, ["Network__Account__Add_Friend__Submit__Prefab.name__Text__Labels"] = 2,
			["Network__Account__Add_Friend__Submit__Prefab.name__Text__Objs"] = 2,
			["Network__Account__Blacklist__Prefab.button__Relieve__Text__Labels"] = 2,
			["Network__Account__Blacklist__Prefab.button__Relieve__Text__Objs"] = 2, ["Network__Account__Blacklist__Prefab.name__Text__Labels"] = 2,
			["Network__Account__Blacklist__Prefab.name__Text__Objs"] = 2,
			["Network__Account__Friend_Profile__Prefab.name__Text__Labels"] = 2, ["Network__Account__Friend_Profile__Prefab.name__Text__Objs"] = 2,
			["Network__Account__Friend_Verify_Success__Prefab.button__Send_Message__Text__Labels"] = 2,
			["Network__Account__Friend_Verify_Success__Prefab.button__Send_Message__Text__Objs"] = 2, ["Network__Account__Friend_Verify_Success__Prefab.message__Text__Labels"] = 2,
			["Network__Account__Friend_Verify_Success__Prefab.message__Text__Objs"] = 2, ["Network__Account__Friend_Verify_Success__Prefab.name__Text__Labels"] = 2,
			["Network__Account__Friend_Verify_Success__Prefab.name__Text__Objs"] = 2,
			["Network__Account__Friend_Verify__Prefab.button__Add__Text__Labels"] = 2, ["Network__Account__Friend_Verify__Prefab.button__Add__Text__Objs"] = 2,
			["Network__Account__Friend_Verify__Prefab.button__Decline__Text__Labels"] = 2, ["Network__Account__Friend_Verify__Prefab.button__Decline__Text__Objs"] = 2,
			["Network__Account__Friend_Verify__Prefab.content__Text__Labels"] = 2, ["Network__Account__Friend_Verify__Prefab.content__Text__Objs"] = 2,
			["Network__Account__Friend_Verify__Prefab.name__Text__Labels"] = 2, ["Network__Account__Friend_Verify__Prefab.name__Text__Objs"] = 2,
			["Network__Account__Message_Chat__Prefab.input_Field__Text__Labels"] = 2, ["Network__Account__Message_Chat__Prefab.input_Field__Text__Objs"] = 2,
			["Network__Account__Message_Chat__Prefab.name__Text__Labels"] = 2, ["Network__Account__Message_Chat__Prefab.name__Text__Objs"] = 2,
			["Network__Account__Message_Chat__Prefab.network_State__Text__Labels"] = 2, ["Network__Account__Message_Chat__Prefab.network_State__Text__Objs"] = 2,
			["Network__Account__User_Detail__Prefab.button__Portrait__Edit__Text__Labels"] = 2, ["Network__Account__User_Detail__Prefab.button__Portrait__Edit__Text__Objs"] = 2,
			["Network__Account__User_List__Prefab.message__Text__Labels"] = 2, ["Network__Account__User_List__Prefab.message__Text__Objs"] = 2,
			["Network__Multiplayer__Chat__Prefab.input_Field__Text__Labels"] = 2, ["Network__Multiplayer__Chat__Prefab.input_Field__Text__Objs"] = 2,
			["Network__Multiplayer__Chat__Prefab.no_Message__Text__Labels"] = 2, ["Network__Multiplayer__Chat__Prefab.no_Message__Text__Objs"] = 2,
			["Network__Multiplayer__Give_Candy__Prefab.current_Text_Labels"] = 2, ["Network__Multiplayer__Give_Candy__Prefab.current_Text_Objs"] = 2,
			["Network__Multiplayer__Give_Candy__Prefab.give_Candy_To_Text_Labels"] = 2,
			["Network__Multiplayer__Give_Candy__Prefab.give_Candy_To_Text_Objs"] = 2, ["Network__Multiplayer__Give_Candy__Prefab.give_Text_Labels"] = 2,
			["Network__Multiplayer__Give_Candy__Prefab.give_Text_Objs"] = 2, ["Network__Multiplayer__Give_Candy__Prefab.keyboard_Clear_Text_Labels"] = 2,
			["Network__Multiplayer__Give_Candy__Prefab.keyboard_Clear_Text_Objs"] = 2,
			["Network__Multiplayer__Give_Candy__Prefab.keyboard_Ok_Text_Labels"] = 2, ["Network__Multiplayer__Give_Candy__Prefab.keyboard_Ok_Text_Objs"] = 2,
			["Network__Multiplayer__Give_Candy__Prefab.remain_Text_Labels"] = 2, ["Network__Multiplayer__Give_Candy__Prefab.remain_Text_Objs"] = 2,
			["Network__Multiplayer__Guest__Profile__Prefab.add_Friend_Text_Labels"] = 2, ["Network__Multiplayer__Guest__Profile__Prefab.add_Friend_Text_Objs"] = 2,
			["Network__Multiplayer__Guest__Profile__Prefab.button_Give_Candy_Text_Labels"] = 2, ["Network__Multiplayer__Guest__Profile__Prefab.button_Give_Candy_Text_Objs"] = 2,
			["Network__Multiplayer__Guest__Profile__Prefab.button_Kick_Text_Labels"] = 2, ["Network__Multiplayer__Guest__Profile__Prefab.button_Kick_Text_Objs"] = 2,
			["Network__Multiplayer__Guest__Profile__Prefab.detail_Text_Labels"] = 2, ["Network__Multiplayer__Guest__Profile__Prefab.detail_Text_Objs"] = 2,
			["Network__Multiplayer__Guest__Profile__Prefab.name_Text_Labels"] = 2, ["Network__Multiplayer__Guest__Profile__Prefab.name_Text_Objs"] = 2,
			["Network__Multiplayer__Room__Prefab.player_Number_Content_Text_Labels"] = 2, ["Network__Multiplayer__Room__Prefab.player_Number_Content_Text_Objs"] = 2,
			["Network__Multiplayer__Room__Prefab.player_Number_Title_Text_Labels"] = 2,
			["Network__Multiplayer__Room__Prefab.player_Number_Title_Text_Objs"] = 2, ["Network__Multiplayer__Room__Prefab.room_Name_Title_Text_Labels"] = 2,
			["Network__Multiplayer__Room__Prefab.room_Name_Title_Text_Objs"] = 2, ["Network__Multiplayer__Room__Prefab.type_Content_Text_Labels"] = 2,
			["Network__Multiplayer__Room__Prefab.type_Content_Text_Objs"] = 2, ["Network__Multiplayer__Room__Prefab.type_Title_Text_Labels"] = 2,
			["Network__Multiplayer__Room__Prefab.type_Title_Text_Objs"] = 2,
			["Network__Multiplayer__Setting__Prefab.text_Labels"] = 2, ["Network__Multiplayer__Setting__Prefab.text_Objs"] = 2,
			["Network__Multiplayer__Setting__Prefab.toggle_Text_Labels"] = 2, ["Network__Multiplayer__Setting__Prefab.toggle_Text_Objs"] = 2,
			["Network__Single__Multiplayer__World__Create__Room_Name__Prefab.room_Name_Text_Labels"] = 2,
			["Network__Single__Multiplayer__World__Create__Room_Name__Prefab.room_Name_Text_Objs"] = 2,
			["Network__Single__Multiplayer__World__Create__Type__Prefab.content_Text_Labels"] = 2, ["Network__Single__Multiplayer__World__Create__Type__Prefab.content_Text_Objs"] = 2,
			["Network__Single__Multiplayer__World__Create__Type__Prefab.title_Text_Labels"] = 2, ["Network__Single__Multiplayer__World__Create__Type__Prefab.title_Text_Objs"] = 2,
			["Network__Single__Multiplayer__World__Join__Prefab.message_Text_Labels"] = 2, ["Network__Single__Multiplayer__World__Join__Prefab.message_Text_Objs"] = 2,
			["Network__Single__Multiplayer__World__Region__Prefab.text_Labels"] = 2, ["Network__Single__Multiplayer__World__Region__Prefab.text_Objs"] = 2,
			["Network__Single__World_Cloud__Browse__Prefab.message_Text_Labels"] = 2, ["Network__Single__World_Cloud__Browse__Prefab.message_Text_Objs"] = 2,
			["Network__Single__World_Cloud__Detail__Prefab.button__Rate__Text__Labels"] = 2, ["Network__Single__World_Cloud__Detail__Prefab.button__Rate__Text__Objs"] = 2,
			["Network__Single__World_Cloud__Detail__Prefab.title_Text_Labels"] = 2, ["Network__Single__World_Cloud__Detail__Prefab.title_Text_Objs"] = 2,
			["UI__Gameplay.third__Voice__Text__Labels"] = 2, ["UI__Gameplay.third__Voice__Text__Objs"] = 2, ["UI__Gameplay.voice_Text_Labels"] = 2, ["UI__Gameplay.voice_Text_Objs"] = 2,
			["UI__Gameplay__Calendar__Prefab.month_Text_Labels"] = 2, ["UI__Gameplay__Calendar__Prefab.month_Text_Objs"] = 2,
			["UI__Gameplay__Free_Candy.button_Text_Labels"] = 2, ["UI__Gameplay__Free_Candy.button_Text_Objs"] = 2,
			["UI__Gameplay__Window.head_Text_Labels"] = 2, ["UI__Gameplay__Window.head_Text_Objs"] = 2,
			["UI__Loading.text_Labels"] = 2, ["UI__Loading.text_Objs"] = 2,
			["UI__Manager.note_Text_Objs"] = 2,
			["UI__Menu.button_Bottom_Text_Labels"] = 2, ["UI__Menu.button_Bottom_Text_Objs"] = 2, ["UI__Menu.title_Text_Labels"] = 2,
			["UI__Menu.title_Text_Objs"] = 2, ["UI__Menu.toggle_2_Message_Labels"] = 2, ["UI__Menu.toggle_2_Message_Objs"] = 2,
			["UI__Menu__About__Prefab.credits_Text_Labels"] = 2, ["UI__Menu__About__Prefab.credits_Text_Objs"] = 2,
			["UI__Menu__About__Prefab.version_Text_Label"] = 2, ["UI__Menu__About__Prefab.version_Text_Obj"] = 2,
			["UI__Menu__Contact__Prefab.text_Labels"] = 2, ["UI__Menu__Contact__Prefab.text_Objs"] = 2,
			["UI__Menu__Download__Prefab.app_Icon_Text_Labels"] = 2, ["UI__Menu__Download__Prefab.app_Icon_Text_Objs"] = 2,
			["UI__Menu__Download__Prefab.app_Store_Text_Labels"] = 2, ["UI__Menu__Download__Prefab.app_Store_Text_Objs"] = 2,
			["UI__Menu__Message__Prefab.text_Labels"] = 2, ["UI__Menu__Message__Prefab.text_Objs"] = 2,
			["UI__Menu__Photo__Prefab.button_Album_Text_Labels"] = 2, ["UI__Menu__Photo__Prefab.button_Album_Text_Objs"] = 2,
			["UI__Menu__Photo__Prefab.share_Button_Large__Text__Labels"] = 2, ["UI__Menu__Photo__Prefab.share_Button_Large__Text__Objs"] = 2,
			["UI__Menu__Photo__Prefab.share_Text_Labels"] = 2, ["UI__Menu__Photo__Prefab.share_Text_Objs"] = 2,
			["UI__Menu__Profile__Prefab.birthday_Day_Text_Labels"] = 2, ["UI__Menu__Profile__Prefab.birthday_Day_Text_Objs"] = 2,
			["UI__Menu__Profile__Prefab.birthday_Month_Text_Labels"] = 2, ["UI__Menu__Profile__Prefab.birthday_Month_Text_Objs"] = 2,
			["UI__Menu__Profile__Prefab.birthday_Text_Labels"] = 2, ["UI__Menu__Profile__Prefab.birthday_Text_Objs"] = 2,
			["UI__Menu__Profile__Prefab.birthday_Year_Text_Labels"] = 2, ["UI__Menu__Profile__Prefab.birthday_Year_Text_Objs"] = 2,
			["UI__Menu__Profile__Prefab.gender_Text_Labels"] = 2, ["UI__Menu__Profile__Prefab.gender_Text_Objs"] = 2,
			["UI__Menu__Profile__Prefab.name_Text_Labels"] = 2, ["UI__Menu__Profile__Prefab.name_Text_Objs"] = 2,
			["UI__Menu__Unlock__Dressing__Prefab.text_Labels"] = 2, ["UI__Menu__Unlock__Dressing__Prefab.text_Objs"] = 2,
			["UI__Menu__Unlock__Menu__Prefab.text_Labels"] = 2, ["UI__Menu__Unlock__Menu__Prefab.text_Objs"] = 2,
			["UI__Menu__Unlock__Tile__Prefab.text_Labels"] = 2, ["UI__Menu__Unlock__Tile__Prefab.text_Objs"] = 2,
			["UI__Menu__World.data_Snapshot_Text_Labels"] = 2, ["UI__Menu__World.data_Snapshot_Text_Objs"] = 2,
			["UI__Menu__World.new_Button_Default_Text_Labels"] = 2, ["UI__Menu__World.new_Button_Default_Text_Objs"] = 2,
			["UI__Menu__World.new_Geology_Text_Labels"] = 2, ["UI__Menu__World.new_Geology_Text_Objs"] = 2,
			["UI__Menu__World.new_Size_Height_Text_Labels"] = 2, ["UI__Menu__World.new_Size_Height_Text_Objs"] = 2,
			["UI__Menu__World.new_Size_Width_Text_Labels"] = 2, ["UI__Menu__World.new_Size_Width_Text_Objs"] = 2,
			["UI__Menu__World.new_Terrain_Text_Labels"] = 2, ["UI__Menu__World.new_Terrain_Text_Objs"] = 2,
			["UI__Menu__World.world_Size_Height_Text_Height_Labels"] = 2, ["UI__Menu__World.world_Size_Height_Text_Height_Objs"] = 2,
			["UI__Menu__World.world_Size_Text_Left_Labels"] = 2, ["UI__Menu__World.world_Size_Text_Left_Objs"] = 2,
			["UI__Menu__World.world_Size_Text_Right_Labels"] = 2, ["UI__Menu__World.world_Size_Text_Right_Objs"] = 2,
			["UI__Menu__World.world_Size_Width_Text_Width_Labels"] = 2, ["UI__Menu__World.world_Size_Width_Text_Width_Objs"] = 2,
			["UI__Message.button_No_Text_Labels"] = 2, ["UI__Message.button_No_Text_Objs"] = 2, ["UI__Message.button_Ok_Text_Labels"] = 2,
			["UI__Message.button_Ok_Text_Objs"] = 2, ["UI__Message.button_Yes_Text_Labels"] = 2, ["UI__Message.button_Yes_Text_Objs"] = 2,
			["UI__Message.check_Box__No__Text__Labels"] = 2, ["UI__Message.check_Box__No__Text__Objs"] = 2, ["UI__Message.check_Box__Yes__Text__Labels"] = 2,
			["UI__Message.check_Box__Yes__Text__Objs"] = 2, ["UI__Message.content_Labels"] = 2, ["UI__Message.content_Objs"] = 2,
			["UI__Message.title_Labels"] = 2, ["UI__Message.title_Objs"] = 2, ["UI__Message.unlock_Message_Labels"] = 2,
			["UI__Message.unlock_Message_Objs"] = 2, ["UI__Message.unlock_Text_Labels"] = 2, ["UI__Message.unlock_Text_Objs"] = 2,
			// the vibraphone's keys by UI__Gameplay__Vibraphone._key.id (c to c_High, 8: keys_Length), the drum kit's layers by the three
			// shades a layer Drum_Shades and the colour kit give (sprite numbers 3, 2, 1), the trumpet's mouthpiece, body and bell by
			// Sprite_Set's back, middle, front and its valves by _valve.number (3)
			["UI__Gameplay__Vibraphone__Prefab.key_Objs"] = 8, ["UI__Gameplay__Vibraphone__Prefab.key_Pivots"] = 8, ["UI__Gameplay__Vibraphone__Prefab.key_Text_Objs"] = 8, ["UI__Gameplay__Vibraphone__Prefab.key_Text_Labels"] = 8,
			["UI__Gameplay__Drum_Kit__Prefab.tom_Snare_Objs"] = 3, ["UI__Gameplay__Drum_Kit__Prefab.tom_Snare_Sprites"] = 3, ["UI__Gameplay__Drum_Kit__Prefab.bass_Objs"] = 3, ["UI__Gameplay__Drum_Kit__Prefab.bass_Sprites"] = 3, ["UI__Gameplay__Drum_Kit__Prefab.tom_Small_Objs"] = 3, ["UI__Gameplay__Drum_Kit__Prefab.tom_Small_Sprites"] = 3,
			["UI__Gameplay__Drum_Kit__Prefab.tom_Medium_Objs"] = 3, ["UI__Gameplay__Drum_Kit__Prefab.tom_Medium_Sprites"] = 3, ["UI__Gameplay__Drum_Kit__Prefab.tom_Floor_Front_Sprites"] = 3,
			["UI__Gameplay__Trumpet__Prefab.trumpet_Mouthpiece_Sprites"] = 3, ["UI__Gameplay__Trumpet__Prefab.trumpet_Middle_Sprites"] = 3, ["UI__Gameplay__Trumpet__Prefab.trumpet_Bell_Sprites"] = 3, ["UI__Gameplay__Trumpet__Prefab.trumpet_Valve_Objs"] = 3, ["UI__Gameplay__Trumpet__Prefab.trumpet_Valve_Pivots"] = 3,
			// the storage's pages: Refresh fills page 1 (weather, period, background, mode) and page 2 (playback, video record);
			// the tutorial's two text labels by its text.id (front, back; _Sprite.depth.tutorial.text.texts, new int[2])
			["UI__Gameplay__Storage.page_Objs"] = 2, ["Tutorial__Prefab.text_Labels"] = 2,
			// the tile edit's buttons by UI__Gameplay__Tile_Edit._button._id (select, move, copy, cut)
			["UI__Gameplay__Tile_Edit__Prefab.button_Objs"] = 4, ["UI__Gameplay__Tile_Edit__Prefab.button_Sprites"] = 4,
			// the get-candy buttons by UI__Menu__Get_Candy._button._id (five packs, free: candys.packs and prices)
			["UI__Menu__Get_Candy.button_Objs"] = 6, ["UI__Menu__Get_Candy.button_Candy_Labels"] = 6, ["UI__Menu__Get_Candy.button_Price_Labels"] = 6,
			// the portrait editor: item slots by Network__Account__Portrait_Edit.item.slot_Number (10; Item__Refresh__Slot__Main_Menu),
			// type pages by type._page (shape, color)
			["Network__Account__Portrait__Edit__Prefab.item__Slot__Roots"] = 10, ["Network__Account__Portrait__Edit__Prefab.item__Slot__Bg__Sprites"] = 10, ["Network__Account__Portrait__Edit__Prefab.item__Slot__Border__Sprites"] = 10, ["Network__Account__Portrait__Edit__Prefab.item__Slot__Currency__Objs"] = 10,
			["Network__Account__Portrait__Edit__Prefab.item__Slot__Expand__Roots"] = 10, ["Network__Account__Portrait__Edit__Prefab.item__Slot__Expand__Sprites"] = 10, ["Network__Account__Portrait__Edit__Prefab.item__Slot__Lock__Objs"] = 10, ["Network__Account__Portrait__Edit__Prefab.item__Slot__Price__Labels"] = 10,
			["Network__Account__Portrait__Edit__Prefab.type__Page__Roots"] = 2, ["Network__Account__Portrait__Edit__Prefab.type__Slot__Page__Bg__Sprites"] = 2,
			// the unlock menu's dressing pages by UI__Menu__Dressing._type._page (3) and slots as the dressing menu's type slots (7, 5, 7)
			["UI__Menu__Unlock__Dressing__Prefab.page_Objs"] = 3, ["UI__Menu__Unlock__Dressing__Prefab.page_Bg_Sprites"] = 3, ["UI__Menu__Unlock__Dressing__Prefab.slot_Shape_Objs"] = 7, ["UI__Menu__Unlock__Dressing__Prefab.slot_Icon_Shape_Sprites"] = 7, ["UI__Menu__Unlock__Dressing__Prefab.slot_Bg_Shape_Sprites"] = 7,
			["UI__Menu__Unlock__Dressing__Prefab.slot_Handheld_Objs"] = 5, ["UI__Menu__Unlock__Dressing__Prefab.slot_Icon_Handheld_Sprites"] = 5, ["UI__Menu__Unlock__Dressing__Prefab.slot_Bg_Handheld_Sprites"] = 5, ["UI__Menu__Unlock__Dressing__Prefab.slot_Color_Objs"] = 7, ["UI__Menu__Unlock__Dressing__Prefab.slot_Icon_Color_Sprites"] = 7, ["UI__Menu__Unlock__Dressing__Prefab.slot_Bg_Color_Sprites"] = 7,
			// a user's detail: three lines a page, by Network__Account__My_Account._detail.line._id (0-2, each page from 0)
			["Network__Account__User_Detail__Prefab.line__Roots"] = 3, ["Network__Account__User_Detail__Prefab.button__Edit__Roots"] = 3, ["Network__Account__User_Detail__Prefab.button__Edit__Objs"] = 3, ["Network__Account__User_Detail__Prefab.button__Edit__Sprites"] = 3, ["Network__Account__User_Detail__Prefab.title__Roots"] = 3, ["Network__Account__User_Detail__Prefab.content__Roots"] = 3,
			["Network__Account__User_Detail__Prefab.title__Text__Bitmap__Objs"] = 3, ["Network__Account__User_Detail__Prefab.title__Text__Bitmap__Labels"] = 3, ["Network__Account__User_Detail__Prefab.title__Text__Dynamic__Objs"] = 3, ["Network__Account__User_Detail__Prefab.title__Text__Dynamic__Labels"] = 3,
			["Network__Account__User_Detail__Prefab.content__Text__Bitmap__Objs"] = 3, ["Network__Account__User_Detail__Prefab.content__Text__Bitmap__Labels"] = 3, ["Network__Account__User_Detail__Prefab.content__Text__Dynamic__Objs"] = 3, ["Network__Account__User_Detail__Prefab.content__Text__Dynamic__Labels"] = 3,
			// the previous and next page buttons: indexed by MyBehaviour.page_Prev and page_Next (0, 1)
			["Network__Account__Portrait__Edit__Prefab.item__Button__Page__Objs"] = 2, ["Network__Account__Portrait__Edit__Prefab.item__Button__Page__Roots"] = 2,
			["Network__Account__Portrait__Edit__Prefab.type__Button__Page__Objs"] = 2, ["Network__Account__Portrait__Edit__Prefab.type__Button__Page__Roots"] = 2,
			["Network__Account__User_Detail__Prefab.button__Page__Roots"] = 2,
			["Network__Account__User_List__Prefab.button__Page__Roots"] = 2,
			["Network__Single__Multiplayer__World__Join__Prefab.button__Page__Objs"] = 2, ["Network__Single__Multiplayer__World__Join__Prefab.button__Page__Roots"] = 2,
			["Network__Single__World_Cloud__Browse__Prefab.button__Page__Roots"] = 2,
			["UI__Gameplay__Calendar__Prefab.button__Page__Roots"] = 2,
			["UI__Menu.button_1__Button__Page__Objs"] = 2, ["UI__Menu.button_1__Button__Page__Roots"] = 2, ["UI__Menu.button_3__Button__Page__Objs"] = 2,
			["UI__Menu.button_3__Button__Page__Roots"] = 2, ["UI__Menu.button_4__Button__Page__Objs"] = 2, ["UI__Menu.button_4__Button__Page__Roots"] = 2,
			["UI__Menu.item__Page__Button__Double__Objs"] = 2, ["UI__Menu.item__Page__Button__Double__Roots"] = 2,
			["UI__Menu__About__Prefab.page__Button__Objs"] = 2, ["UI__Menu__About__Prefab.page__Button__Roots"] = 2,
			["UI__Menu__Dressing.item__Button__Page__Objs"] = 2, ["UI__Menu__Dressing.item__Button__Page__Roots"] = 2,
			["UI__Menu__Dressing.type__Button__Page__Objs"] = 2, ["UI__Menu__Dressing.type__Button__Page__Roots"] = 2,
			["UI__Menu__Photo__Prefab.share__Page__Objs"] = 2, ["UI__Menu__Photo__Prefab.share__Page__Roots"] = 2,
			["UI__Menu__Setting__Language__Prefab.page__Button__Objs"] = 2, ["UI__Menu__Setting__Language__Prefab.page__Button__Roots"] = 2,
			["UI__Menu__Task__Prefab.page__Button__Objs"] = 2, ["UI__Menu__Task__Prefab.page__Button__Roots"] = 2,
			["UI__Menu__Tile.item__Button__Page__Objs"] = 2, ["UI__Menu__Tile.item__Button__Page__Roots"] = 2,
			["UI__Menu__Tile.type__Button__Page__Objs"] = 2, ["UI__Menu__Tile.type__Button__Page__Roots"] = 2,
			["UI__Menu__Unlock__Dressing__Prefab.button__Page__Objs"] = 2, ["UI__Menu__Unlock__Dressing__Prefab.button__Page__Roots"] = 2,
			["UI__Menu__Unlock__Tile__Prefab.button__Page__Objs"] = 2, ["UI__Menu__Unlock__Tile__Prefab.button__Page__Roots"] = 2,
			["UI__Menu__World.data__Button__Page__Objs"] = 2, ["UI__Menu__World.data__Button__Page__Roots"] = 2,
			// connect four: a column's cells by _number.box.vertical (6; Init__Combine__Box_Piece copies that many), the column lights
			// by the column Light(n) is passed (slots, _slot.number.horizontal 7), the disc piles by the disc type they pass on
			// (Input__Pieces(object_Id) indexes _piece.colors, _piece._type.number 2), a pile's sprites by _number.pieces.depth (3)
			["UI__Gameplay__Connect_Four__Prefab.box__Piece_1__Roots"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_1__Back__Sprites"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_1__Front__Sprites"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_1__Color__Objs"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_1__Color__Sprites"] = 6,
			["UI__Gameplay__Connect_Four__Prefab.box__Piece_2__Roots"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_2__Back__Sprites"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_2__Front__Sprites"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_2__Color__Objs"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_2__Color__Sprites"] = 6,
			["UI__Gameplay__Connect_Four__Prefab.box__Piece_3__Roots"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_3__Back__Sprites"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_3__Front__Sprites"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_3__Color__Objs"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_3__Color__Sprites"] = 6,
			["UI__Gameplay__Connect_Four__Prefab.box__Piece_4__Roots"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_4__Back__Sprites"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_4__Front__Sprites"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_4__Color__Objs"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_4__Color__Sprites"] = 6,
			["UI__Gameplay__Connect_Four__Prefab.box__Piece_5__Roots"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_5__Back__Sprites"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_5__Front__Sprites"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_5__Color__Objs"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_5__Color__Sprites"] = 6,
			["UI__Gameplay__Connect_Four__Prefab.box__Piece_6__Roots"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_6__Back__Sprites"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_6__Front__Sprites"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_6__Color__Objs"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_6__Color__Sprites"] = 6,
			["UI__Gameplay__Connect_Four__Prefab.box__Piece_7__Roots"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_7__Back__Sprites"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_7__Front__Sprites"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_7__Color__Objs"] = 6, ["UI__Gameplay__Connect_Four__Prefab.box__Piece_7__Color__Sprites"] = 6,
			["UI__Gameplay__Connect_Four__Prefab.light__Objs"] = 7, ["UI__Gameplay__Connect_Four__Prefab.pieces__Roots"] = 2, ["UI__Gameplay__Connect_Four__Prefab.pieces_1__Sprites"] = 3, ["UI__Gameplay__Connect_Four__Prefab.pieces_2__Sprites"] = 3,
			// the crocodile's teeth by UI__Gameplay__Crocodile_Dentist._tooth.number (13; Refresh__Tooth indexes them by tooths' index),
			// the penguin trap's ice rows: eleven Init__Ice_Cube__Set_Line rows, one a pivot
			["UI__Gameplay__Crocodile_Dentist__Prefab.crocodile__Tooth__Roots"] = 13,
			["UI__Gameplay__Crocodile_Dentist__Prefab.crocodile__Tooth__Sprites"] = 13, ["UI__Gameplay__Penguin_Trap__Prefab.ice_Cube__Pivots"] = 11,
			// the account input field's two rows: a screen's fields by their _id (login's and sign-up's password and repeat, change
			// password's new password and repeat: _id.number 2); one-field screens hide row 1 (One(ref i))
			["Network__Account__Input_Field__Prefab.title__Roots"] = 2, ["Network__Account__Input_Field__Prefab.title__Text__Roots"] = 2, ["Network__Account__Input_Field__Prefab.title__Text__Bitmap__Objs"] = 2, ["Network__Account__Input_Field__Prefab.title__Text__Bitmap__Labels"] = 2, ["Network__Account__Input_Field__Prefab.title__Text__Dynamic__Objs"] = 2, ["Network__Account__Input_Field__Prefab.title__Text__Dynamic__Labels"] = 2,
			["Network__Account__Input_Field__Prefab.colon__Objs"] = 2, ["Network__Account__Input_Field__Prefab.input_Field__Roots"] = 2, ["Network__Account__Input_Field__Prefab.input_Field__Text__Roots"] = 2, ["Network__Account__Input_Field__Prefab.input_Field__Text__Bitmap__Objs"] = 2, ["Network__Account__Input_Field__Prefab.input_Field__Text__Bitmap__Labels"] = 2, ["Network__Account__Input_Field__Prefab.input_Field__Text__Dynamic__Objs"] = 2,
			["Network__Account__Input_Field__Prefab.input_Field__Text__Dynamic__Labels"] = 2, ["Network__Account__Input_Field__Prefab.input_Field__Icon__Roots"] = 2, ["Network__Account__Input_Field__Prefab.input_Field__Icon__Pivots"] = 2, ["Network__Account__Input_Field__Prefab.input_Field__Icon__Sprites"] = 2, ["Network__Account__Input_Field__Prefab.message__Roots"] = 2, ["Network__Account__Input_Field__Prefab.message__Text__Bitmap__Objs"] = 2,
			["Network__Account__Input_Field__Prefab.message__Text__Bitmap__Labels"] = 2, ["Network__Account__Input_Field__Prefab.message__Text__Dynamic__Objs"] = 2, ["Network__Account__Input_Field__Prefab.message__Text__Dynamic__Labels"] = 2,
			// give candy: the number keys by the digit they pass on (button.id.numbers, new int[10]; Button_Refresh_All refreshes all ten),
			// the confirm's two players by its id (player, guest: id.number 2)
			["Network__Multiplayer__Give_Candy__Prefab.keyboard_Number_Objs"] = 10, ["Network__Multiplayer__Give_Candy__Prefab.keyboard_Number_Sprites"] = 10,
			["Network__Multiplayer__Give_Candy__Prefab.keyboard_Number_Text_Objs"] = 10, ["Network__Multiplayer__Give_Candy__Prefab.keyboard_Number_Text_Labels"] = 10,
			["Network__Multiplayer__Give_Candy__Confirm__Prefab.player_Roots"] = 2, ["Network__Multiplayer__Give_Candy__Confirm__Prefab.image_Roots"] = 2, ["Network__Multiplayer__Give_Candy__Confirm__Prefab.image_Pivots"] = 2, ["Network__Multiplayer__Give_Candy__Confirm__Prefab.color_Sprites"] = 2, ["Network__Multiplayer__Give_Candy__Confirm__Prefab.name_Labels"] = 2,
			// the dressing slot's part roots by dressing type (UI__Item_Slot.Dressing shows roots[Type]; _Dressing._type.number 13);
			// its parts:
			// the hair layers by _Image._depth (back, front), brows and upper face-plus by their data's sprites (new [2]; left, right)
			["UI__Dressing_Slot.roots"] = 13, ["UI__Dressing_Slot__Color__Hair.hair_Front_Sprites"] = 2, ["Player__Image__Head.head_Pivots"] = 2,
			["UI__Dressing_Slot__Head.hair_Upper_Back_Objs"] = 2, ["UI__Dressing_Slot__Head.hair_Upper_Back_Sprites"] = 2, ["UI__Dressing_Slot__Head.hair_Upper_Front_Objs"] = 2, ["UI__Dressing_Slot__Head.hair_Upper_Front_Sprites"] = 2, ["UI__Dressing_Slot__Head.hair_Lower_Back_Objs"] = 2,
			["UI__Dressing_Slot__Head.hair_Lower_Back_Sprites"] = 2, ["UI__Dressing_Slot__Head.hair_Lower_Front_Objs"] = 2, ["UI__Dressing_Slot__Head.hair_Lower_Front_Sprites"] = 2, ["UI__Dressing_Slot__Head.hair_Back_Objs"] = 2, ["UI__Dressing_Slot__Head.hair_Back_Sprites"] = 2,
			["UI__Dressing_Slot__Hat.hair_Upper_Back_Objs"] = 2, ["UI__Dressing_Slot__Hat.hair_Upper_Back_Sprites"] = 2, ["UI__Dressing_Slot__Hat.hair_Upper_Front_Objs"] = 2, ["UI__Dressing_Slot__Hat.hair_Upper_Front_Sprites"] = 2, ["UI__Dressing_Slot__Hat.hair_Lower_Back_Objs"] = 2,
			["UI__Dressing_Slot__Hat.hair_Lower_Back_Sprites"] = 2, ["UI__Dressing_Slot__Hat.hair_Lower_Front_Objs"] = 2, ["UI__Dressing_Slot__Hat.hair_Lower_Front_Sprites"] = 2, ["UI__Dressing_Slot__Hat.hair_Back_Objs"] = 2, ["UI__Dressing_Slot__Hat.hair_Back_Sprites"] = 2,
			["Player__Image__Head.hair_Upper_Back_Objs"] = 2, ["Player__Image__Head.hair_Upper_Back_Sprites"] = 2, ["Player__Image__Head.hair_Upper_Front_Objs"] = 2, ["Player__Image__Head.hair_Upper_Front_Sprites"] = 2, ["Player__Image__Head.hair_Lower_Back_Objs"] = 2,
			["Player__Image__Head.hair_Lower_Back_Sprites"] = 2, ["Player__Image__Head.hair_Lower_Front_Objs"] = 2, ["Player__Image__Head.hair_Lower_Front_Sprites"] = 2, ["Player__Image__Head.hair_Back_Objs"] = 2, ["Player__Image__Head.hair_Back_Sprites"] = 2,
			["UI__Dressing_Slot__Face.brow_Roots"] = 2, ["UI__Dressing_Slot__Face.brow_Objs"] = 2, ["UI__Dressing_Slot__Face.brow_Sprites"] = 2, ["UI__Dressing_Slot__Face.face_Plus_Upper_Roots"] = 2, ["UI__Dressing_Slot__Face.face_Plus_Upper_Objs"] = 2, ["UI__Dressing_Slot__Face.face_Plus_Upper_Sprites"] = 2,
			["Player__Image__Head.brow_Roots"] = 2, ["Player__Image__Head.brow_Objs"] = 2, ["Player__Image__Head.brow_Sprites"] = 2, ["Player__Image__Head.face_Plus_Upper_Roots"] = 2, ["Player__Image__Head.face_Plus_Upper_Objs"] = 2, ["Player__Image__Head.face_Plus_Upper_Sprites"] = 2,
			["UI__Dressing_Slot__Face.eyes_Parts_Pivots"] = 3, ["UI__Dressing_Slot__Face.eyes_Parts_Objs"] = 3, ["UI__Dressing_Slot__Face.eyes_Parts_Sprites"] = 3,
			// the user id label pairs (bitmap, dynamic as above; Network__Account__Manager.Elvito_Id sets them by @dynamic)
			["Network__Account__Add_Friend__Search__Prefab.elvito_Id__Text__Objs"] = 2, ["Network__Account__Add_Friend__Search__Prefab.elvito_Id__Text__Labels"] = 2,
			["Network__Account__Add_Friend__Submit__Prefab.elvito_Id__Text__Objs"] = 2, ["Network__Account__Add_Friend__Submit__Prefab.elvito_Id__Text__Labels"] = 2,
			["Network__Account__Blacklist__Prefab.elvito_Id__Text__Objs"] = 2, ["Network__Account__Blacklist__Prefab.elvito_Id__Text__Labels"] = 2,
			["Network__Account__Friend_Profile__Prefab.elvito_Id__Text__Objs"] = 2, ["Network__Account__Friend_Profile__Prefab.elvito_Id__Text__Labels"] = 2,
			["Network__Account__Friend_Verify_Success__Prefab.elvito_Id__Text__Objs"] = 2, ["Network__Account__Friend_Verify_Success__Prefab.elvito_Id__Text__Labels"] = 2,
			["Network__Account__Friend_Verify__Prefab.elvito_Id__Text__Objs"] = 2, ["Network__Account__Friend_Verify__Prefab.elvito_Id__Text__Labels"] = 2,
			["Network__Account__Input_Field__Prefab.button__Forget_Password__Text__Objs"] = 2, ["Network__Account__Input_Field__Prefab.button__Forget_Password__Text__Labels"] = 2,
			// the setting menu's choice rows: Player__Refresh (UI__Menu__Setting.cs:863-868) fills row 0 and hides rows 1 and 2;
			// UI__Menu.Init_Choice joins the slot arrays row by row over choice_Objs
			["UI__Menu.choice_Objs"] = 3, ["UI__Menu.choice_Icon_Objs"] = 3, ["UI__Menu.choice_Icon_Sprites"] = 3, ["UI__Menu.choice_Text_Roots"] = 3,
			["UI__Menu.choice_Slot_Text_Roots"] = 3, ["UI__Menu.choice_Text_Bitmap_Objs"] = 3, ["UI__Menu.choice_Text_Bitmap_Labels"] = 3, ["UI__Menu.choice_Text_Dynamic_Objs"] = 3,
			["UI__Menu.choice_Text_Dynamic_Labels"] = 3, ["UI__Menu.choice_Slot_1_Objs"] = 3, ["UI__Menu.choice_Slot_1_Sprites"] = 3, ["UI__Menu.choice_Slot_1_Text_Bitmap_Objs"] = 3,
			["UI__Menu.choice_Slot_1_Text_Bitmap_Labels"] = 3, ["UI__Menu.choice_Slot_1_Text_Dynamic_Objs"] = 3, ["UI__Menu.choice_Slot_1_Text_Dynamic_Labels"] = 3, ["UI__Menu.choice_Slot_2_Objs"] = 3,
			["UI__Menu.choice_Slot_2_Sprites"] = 3, ["UI__Menu.choice_Slot_2_Text_Bitmap_Objs"] = 3, ["UI__Menu.choice_Slot_2_Text_Bitmap_Labels"] = 3, ["UI__Menu.choice_Slot_2_Text_Dynamic_Objs"] = 3,
			["UI__Menu.choice_Slot_2_Text_Dynamic_Labels"] = 3,
			// the account user list's rows: Network__Account__Message_List._layout.user.number (3; rows 0-2 placed at :133-140, closes
			// = new bool[number]) and Network__Account__Friend_Verify's user.number (3); Friend_List and Blacklist page by user__Roots.Length
			["Network__Account__User_List__Prefab.user__Roots"] = 3, ["Network__Account__User_List__Prefab.user__Left__Roots"] = 3, ["Network__Account__User_List__Prefab.user__Right__Roots"] = 3,
			["Network__Account__User_List__Prefab.user__Portrait__Pivots"] = 3, ["Network__Account__User_List__Prefab.user__Portrait__Prompt__Roots"] = 3, ["Network__Account__User_List__Prefab.user__Portrait__Prompt__Labels"] = 3, ["Network__Account__User_List__Prefab.user__Portrait__Reject__Roots"] = 3,
			["Network__Account__User_List__Prefab.user__Line_1__Roots"] = 3, ["Network__Account__User_List__Prefab.user__Line_2__Roots"] = 3, ["Network__Account__User_List__Prefab.user__Name__Roots"] = 3, ["Network__Account__User_List__Prefab.user__Name__Text__Bitmap__Objs"] = 3,
			["Network__Account__User_List__Prefab.user__Name__Text__Bitmap__Labels"] = 3, ["Network__Account__User_List__Prefab.user__Name__Text__Dynamic__Objs"] = 3, ["Network__Account__User_List__Prefab.user__Name__Text__Dynamic__Labels"] = 3, ["Network__Account__User_List__Prefab.user__Time__Roots"] = 3,
			["Network__Account__User_List__Prefab.user__Time__Text__Bitmap__Objs"] = 3, ["Network__Account__User_List__Prefab.user__Time__Text__Bitmap__Labels"] = 3, ["Network__Account__User_List__Prefab.user__Time__Text__Dynamic__Objs"] = 3, ["Network__Account__User_List__Prefab.user__Time__Text__Dynamic__Labels"] = 3,
			["Network__Account__User_List__Prefab.user__Content__Roots"] = 3, ["Network__Account__User_List__Prefab.user__Content__Text__Bitmap__Objs"] = 3, ["Network__Account__User_List__Prefab.user__Content__Text__Bitmap__Labels"] = 3, ["Network__Account__User_List__Prefab.user__Content__Text__Dynamic__Objs"] = 3,
			["Network__Account__User_List__Prefab.user__Content__Text__Dynamic__Labels"] = 3, ["Network__Account__User_List__Prefab.user__Close__Roots"] = 3, ["Network__Account__User_List__Prefab.user__Close__Objs"] = 3, ["Network__Account__User_List__Prefab.user__Close__Sprites"] = 3,
			// the cloud browser's snapshots: by slot over _select.screenshots (screenshot.number 3, Network__Single__World_Cloud__Download.cs:208,
			// :611, :652-659; three collider groups pick columns 0-2); its date filter labels a bitmap/dynamic pair (Language_Set as above)
			["Network__Single__World_Cloud__Browse__Prefab.snapshot_Objs"] = 3, ["Network__Single__World_Cloud__Browse__Prefab.snapshot_Textures"] = 3, ["Network__Single__World_Cloud__Browse__Prefab.snapshot_Bg_Sprites"] = 3, ["Network__Single__World_Cloud__Browse__Prefab.snapshot__Rate__Roots"] = 3,
			["Network__Single__World_Cloud__Browse__Prefab.snapshot__Rate__Heart__Objs"] = 3, ["Network__Single__World_Cloud__Browse__Prefab.snapshot__Rate__Value__Objs"] = 3, ["Network__Single__World_Cloud__Browse__Prefab.snapshot__Rate__Value__Labels"] = 3, ["Network__Single__World_Cloud__Browse__Prefab.snapshot__Rate__Bg__Objs"] = 3,
			["Network__Single__World_Cloud__Browse__Prefab.snapshot__Rate__Bg__Sprites"] = 3, ["Network__Single__World_Cloud__Browse__Prefab.snapshot__Zoom__Roots"] = 3,
			["Network__Single__World_Cloud__Browse__Prefab.button_Year_Text_Objs"] = 2, ["Network__Single__World_Cloud__Browse__Prefab.button_Year_Text_Labels"] = 2, ["Network__Single__World_Cloud__Browse__Prefab.button_Month_Text_Objs"] = 2, ["Network__Single__World_Cloud__Browse__Prefab.button_Month_Text_Labels"] = 2,
			["Network__Single__World_Cloud__Browse__Prefab.button_Day_Text_Objs"] = 2, ["Network__Single__World_Cloud__Browse__Prefab.button_Day_Text_Labels"] = 2,
			// the previous and next page buttons as above (Layout_Page_Button)
			["Network__Single__World_Cloud__Browse__Prefab.button__Page__Objs"] = 2, ["Network__Account__User_List__Prefab.button__Page__Objs"] = 2,
			// the room list's columns: _column_Number.standard (4; keyword rooms 3, "4-1", hide the first Length - page_Column:
			// Network__Single__Multiplayer__World__Join__Select_Room.cs:133, :349-359)
			["Network__Single__Multiplayer__World__Join__Prefab.column_Objs"] = 4, ["Network__Single__Multiplayer__World__Join__Prefab.column_Room_Name_Roots"] = 4, ["Network__Single__Multiplayer__World__Join__Prefab.column_Room_Name_Objs"] = 4, ["Network__Single__Multiplayer__World__Join__Prefab.column_Room_Name_Label_Objs"] = 4,
			["Network__Single__Multiplayer__World__Join__Prefab.column_Room_Name_Labels"] = 4, ["Network__Single__Multiplayer__World__Join__Prefab.column_Player_Roots"] = 4, ["Network__Single__Multiplayer__World__Join__Prefab.column_Player_Sprite_Objs"] = 4, ["Network__Single__Multiplayer__World__Join__Prefab.column_Player_Label_Objs"] = 4,
			["Network__Single__Multiplayer__World__Join__Prefab.column_Player_Labels"] = 4, ["Network__Single__Multiplayer__World__Join__Prefab.column_World_Size_Roots"] = 4, ["Network__Single__Multiplayer__World__Join__Prefab.column_World_Size_Label_Objs"] = 4, ["Network__Single__Multiplayer__World__Join__Prefab.column_World_Size_Labels"] = 4,
			["Network__Single__Multiplayer__World__Join__Prefab.column_Button_Join_Objs"] = 4, ["Network__Single__Multiplayer__World__Join__Prefab.column_Lock_Objs"] = 4, ["Network__Single__Multiplayer__World__Join__Prefab.column_Button_Text_Bitmap_Objs"] = 4, ["Network__Single__Multiplayer__World__Join__Prefab.column_Button_Text_Bitmap_Labels"] = 4,
			["Network__Single__Multiplayer__World__Join__Prefab.column_Button_Text_Dynamic_Objs"] = 4, ["Network__Single__Multiplayer__World__Join__Prefab.column_Button_Text_Dynamic_Labels"] = 4,
			// the note's label pair (bitmap, dynamic as above: UI__Manager.cs:379-380); the gameplay message's panels by its _id (text,
			// general: UI.Gameplay.Message.cs:41-42, Enable(Id)) and its label pair; the toolbar's hide colliders at the layout's
			// button_Hide__Collider._1, _2 and _3 (UI__Gameplay.cs:665-667)
			["UI__Manager.note_Text_Labels"] = 2, ["UI__Gameplay__Message.objs"] = 2, ["UI__Gameplay__Message.text_Objs"] = 2, ["UI__Gameplay__Message.text_Labels"] = 2,
			["UI__Gameplay__Toolbar.button__Hide__Collider__Objs"] = 3, ["UI__Gameplay__Toolbar.button__Hide__Colliders"] = 3,
			// the camera manager's roots with its cameras, by its _id (ui, _default: Camera__Manager.cs:52-53)
			["Camera__Manager.roots"] = 2,
		};

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Component> comps = new List<Component>();
		// the MonoBehaviours whose type answers Start, Update or LateUpdate: the only ones a frame visits
		static readonly List<Component> framed = new List<Component>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly List<KeyValuePair<string, Type>> scenes = new List<KeyValuePair<string, Type>>();
		internal static string pendingScene;
		internal static string sceneName = "";
		internal static int frame;
		static int suspend;

		// Hooks for the other stand-ins (e.g. Photon's service loop): run at the start and the end of each frame.
		internal static event Action BeforeFrame;
		internal static event Action AfterFrame;

		internal static bool IsGame(Type t) => t.Assembly != typeof(Engine).Assembly;

		// ---------- registry ----------
		internal static void Register(GameObject g) => objects.Add(g);

		internal static IEnumerable<Component> LiveComponents(Type type)
		{
			foreach (var c in comps.ToArray()) if (!c.destroyed && type.IsInstanceOfType(c)) yield return c;
		}

		internal static IEnumerable<GameObject> Roots() => objects.Where(o => !o.destroyed && o.transform.parent == null).ToArray();

		// ---------- reflection calls by name ----------
		static readonly Dictionary<(Type, string, bool), MethodInfo> methodCache = new Dictionary<(Type, string, bool), MethodInfo>();
		// The most derived method of that name taking no parameter (or one, when withArg), else one taking the other count.
		internal static MethodInfo FindMethod(Type type, string name, bool withArg = false)
		{
			if (methodCache.TryGetValue((type, name, withArg), out var m)) return m;
			m = Find(type, name, withArg ? 1 : 0) ?? Find(type, name, withArg ? 0 : 1);
			methodCache[(type, name, withArg)] = m;
			return m;
		}

		static MethodInfo Find(Type type, string name, int parameters)
		{
			for (var t = type; t != null; t = t.BaseType)
				foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length == parameters && !mi.IsGenericMethod) return mi;
			return null;
		}

		// Calls the method of that name (no parameter, or one parameter given by arg) if the component has one.
		internal static bool Call(Component c, string name, object arg = null)
		{
			var m = FindMethod(c.GetType(), name, arg != null);
			if (m == null) return false;
			Invoke(c, m, arg);
			return true;
		}

		static void Invoke(Component c, MethodInfo m, object arg)
		{
			var ps = m.GetParameters();
			object[] args = ps.Length == 0 ? null : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
			try
			{
				var r = m.Invoke(c, args);
				if (r is IEnumerator e && c is MonoBehaviour mb) StartCoroutine(mb, e);
			}
			catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex); }
		}

		// The frame messages a component type answers (looked up once a type).
		class Messages { public MethodInfo start, update, lateUpdate; public bool any => start != null || update != null || lateUpdate != null; }
		static readonly Dictionary<Type, Messages> messages = new Dictionary<Type, Messages>();
		static Messages MessagesOf(Type t)
		{
			if (!messages.TryGetValue(t, out var m))
				messages[t] = m = new Messages { start = Find(t, "Start", 0), update = Find(t, "Update", 0), lateUpdate = Find(t, "LateUpdate", 0) };
			return m;
		}

		// Calls the method on every live MonoBehaviour of an active object (as Photon delivers its callbacks).
		internal static void Broadcast(string name, object arg = null)
		{
			foreach (var c in comps.ToArray())
				if (!c.destroyed && c is MonoBehaviour b && b.go.activeInHierarchy) Call(c, name, arg);
		}

		// ---------- components and life cycle ----------

		internal static Component AddRaw(GameObject g, Type type)
		{
			if (type == typeof(Transform)) return g.transform;
			var c = (Component)Activator.CreateInstance(type, true);
			c.go = g;
			g.components.Add(c);
			comps.Add(c);
			if (c is MonoBehaviour && MessagesOf(type).any) framed.Add(c);
			return c;
		}

		internal static Component AddComponent(GameObject g, Type type)
		{
			if (type == typeof(Transform)) return g.transform;
			var c = AddRaw(g, type);
			if (IsGame(type)) Fill(c, c, 0);
			if (suspend == 0 && g.activeInHierarchy && !c.destroyed) Wake(c);
			return c;
		}

		static void Wake(Component c)
		{
			if (!c.awoken)
			{
				c.awoken = true;
				if (c is MonoBehaviour) Call(c, "Awake");
			}
			if (c is Behaviour b && b.enabled && c is MonoBehaviour && !c.destroyed) Call(c, "OnEnable");
		}

		static void Activate(GameObject g, bool on)
		{
			if (!g.activeSelfFlag) return;
			foreach (var c in g.components.ToArray())
			{
				if (c.destroyed) continue;
				if (on) Wake(c);
				else if (c is MonoBehaviour b)
				{
					if (c.awoken && b.enabled) Call(c, "OnDisable");
					StopAllCoroutines(b);
				}
			}
			foreach (var ch in g.transform.children.ToArray()) Activate(ch.go, on);
		}

		internal static void SetActive(GameObject g, bool value)
		{
			if (g.activeSelfFlag == value) return;
			bool was = g.activeInHierarchy;
			if (value) { g.activeSelfFlag = true; if (!was && g.activeInHierarchy && suspend == 0) Activate(g, true); }
			else { if (was && suspend == 0) Activate(g, false); g.activeSelfFlag = false; }
		}

		internal static void ParentChanged(GameObject g, bool wasActive)
		{
			if (suspend > 0) return;
			bool now = g.activeInHierarchy;
			if (now != wasActive) Activate(g, now);
		}

		// ---------- frame loop ----------
		internal static void Frame()
		{
			frame++;
			Time.frameCount = frame;
			Time.time += Time.deltaTime;
			Time.unscaledTime += Time.unscaledDeltaTime;
			Time.realtimeSinceStartup = Time.unscaledTime;
			BeforeFrame?.Invoke();
			var all = framed.ToArray();
			foreach (var c in all)
				if (!c.started && c.awoken && c is MonoBehaviour b && !c.destroyed && b.isActiveAndEnabled)
				{
					c.started = true;
					var m = MessagesOf(c.GetType()).start;
					if (m != null) Invoke(c, m, null);
				}
			foreach (var c in all)
			{
				if (!c.started) continue;
				var m = MessagesOf(c.GetType()).update;
				if (m != null && !c.destroyed && ((Behaviour)c).isActiveAndEnabled) Invoke(c, m, null);
			}
			RunCoroutines();
			foreach (var c in framed.ToArray())
			{
				if (!c.started) continue;
				var m = MessagesOf(c.GetType()).lateUpdate;
				if (m != null && !c.destroyed && ((Behaviour)c).isActiveAndEnabled) Invoke(c, m, null);
			}
			AfterFrame?.Invoke();
			RunDestroys();
			if (pendingScene != null) { var s = pendingScene; pendingScene = null; LoadNow(s); }
		}

		// ---------- coroutines ----------
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) return null;
			if (owner.go == null || !owner.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = owner };
			co.stack.Push(routine);
			Step(co);
			if (!co.done) coroutines.Add(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			co.waitFor = null;
			co.resumeFrame = frame + 1;
			while (true)
			{
				var top = co.stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception ex) { Debug.LogException(ex); co.done = true; return; }
				if (!moved)
				{
					co.stack.Pop();
					if (co.stack.Count == 0) { co.done = true; return; }
					continue;
				}
				object cur = top.Current;
				switch (cur)
				{
					case Coroutine other: if (!other.done) { co.waitFor = other; return; } continue;
					case WWW www: co.waitFor = www; return;
					case IEnumerator nested: co.stack.Push(nested); continue;
					default: co.waitFor = null; return; // null and anything else: the next frame
				}
			}
		}

		static bool Ready(Coroutine co)
		{
			switch (co.waitFor)
			{
				case Coroutine other: return other.done;
				case WWW www: return www.isDone;
				default: return true;
			}
		}

		static void RunCoroutines()
		{
			foreach (var co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.go.activeInHierarchy) { co.done = true; continue; }
				if (frame >= co.resumeFrame && Ready(co)) Step(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		internal static void StopCoroutine(MonoBehaviour owner, Coroutine handle)
		{
			if (handle != null && handle.owner == owner) handle.done = true;
		}

		internal static void StopAllCoroutines(MonoBehaviour owner)
		{
			foreach (var co in coroutines) if (ReferenceEquals(co.owner, owner)) co.done = true;
		}

		// ---------- Destroy ----------
		// at the end of the frame
		internal static void Destroy(Object obj)
		{
			if (obj == null) return;
			pendingDestroy.Add(obj);
		}

		static void RunDestroys()
		{
			destroying++;
			try
			{
				var due = pendingDestroy.ToArray();
				pendingDestroy.Clear();
				foreach (var o in due) DestroyNow(o);
			}
			finally { if (--destroying == 0) Compact(); }
		}

		// Destroyed objects and components leave the registries in one pass when the outermost destroy ends
		// (a scene holds some 10^5 objects: one removal each would be quadratic).
		static int destroying;
		static bool compact;

		internal static void DestroyNow(Object obj)
		{
			if (obj == null) return;
			destroying++;
			compact = true;
			try { DestroyOne(obj); }
			finally { if (--destroying == 0) Compact(); }
		}

		static void Compact()
		{
			if (!compact) return;
			compact = false;
			comps.RemoveAll(c => c.destroyed);
			framed.RemoveAll(c => c.destroyed);
			objects.RemoveAll(o => o.destroyed);
		}

		static void DestroyOne(Object obj)
		{
			if (obj is GameObject g)
			{
				if (g.activeInHierarchy) Activate(g, false);
				DestroyTree(g);
				g.transform.parentT?.children.Remove(g.transform);
				g.transform.parentT = null;
			}
			else if (obj is Transform t) DestroyOne(t.go);
			else if (obj is Component c)
			{
				if (c is MonoBehaviour b && c.awoken && b.enabled && c.go.activeInHierarchy) Call(c, "OnDisable");
				if (c is MonoBehaviour && c.awoken) Call(c, "OnDestroy");
				c.destroyed = true;
				c.go.components.Remove(c);
				if (c is MonoBehaviour mb) StopAllCoroutines(mb);
			}
			else obj.destroyed = true;
		}

		static void DestroyTree(GameObject g)
		{
			foreach (var ch in g.transform.children.ToArray()) DestroyTree(ch.go);
			foreach (var c in g.components.ToArray())
			{
				if (c is MonoBehaviour mb)
				{
					if (c.awoken) Call(c, "OnDestroy");
					StopAllCoroutines(mb);
				}
				c.destroyed = true;
			}
			g.destroyed = true;
		}

		internal static void Keep(Object target)
		{
			GameObject g = target as GameObject ?? (target as Component)?.go;
			if (g != null) g.transform.root.go.kept = true;
		}

		internal static string Path(GameObject g)
		{
			string p = g.name;
			for (var t = g.transform.parent; t != null; t = t.parent) p = t.go.name + "/" + p;
			return p;
		}

		// ---------- scenes ----------
		internal static void LoadNow(string name)
		{
			int idx = scenes.FindIndex(s => s.Key == name);
			if (idx < 0) { Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been registered."); return; }
			destroying++;
			try { foreach (var r in Roots()) if (!r.kept) DestroyNow(r); }
			finally { if (--destroying == 0) Compact(); }
			pendingDestroy.RemoveAll(o => o == null);
			sceneName = name;
			var type = scenes[idx].Value;
			if (type != null) new GameObject(type.Name).AddComponent(type);
		}

		// ---------- Instantiate ----------
		internal static Object Instantiate(Object original)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original as Component)?.go;
			if (src == null)
			{
				// an asset: a shallow copy of its fields
				var a = (Object)Activator.CreateInstance(original.GetType(), true);
				foreach (var f in AllFields(original.GetType())) f.SetValue(a, f.GetValue(original));
				a.destroyed = false;
				a.name = original.name + "(Clone)";
				return a;
			}
			var map = new Dictionary<Object, Object>();
			suspend++;
			GameObject copy;
			try
			{
				copy = CloneObjects(src, null, map);
				copy.name = src.name + "(Clone)";
				copy.prefab = src.asset ? src.name : src.prefab;
				foreach (var kv in map.ToArray())
					if (kv.Key is Component oc && !(oc is Transform)) CopyFields(oc, (Component)kv.Value, map);
				copy.transform.position = src.transform.position;
				copy.transform.rotation = src.transform.rotation;
			}
			finally { suspend--; }
			if (copy.activeInHierarchy) Activate(copy, true);
			return original is GameObject ? copy : map[original];
		}

		static GameObject CloneObjects(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject(src.name);
			map[src] = g;
			map[src.transform] = g.transform;
			g.activeSelfFlag = src.activeSelfFlag;
			g.tag = src.tag; g.layer = src.layer; g.placeholder = src.placeholder; g.prefabCopy = src.asset || src.prefabCopy;
			if (parent != null) g.transform.SetParent(parent, false);
			g.transform.CopyFrom(src.transform);
			foreach (var c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				var nc = AddRaw(g, c.GetType());
				if (c is Behaviour b) ((Behaviour)nc).SetEnabledRaw(b.enabled);
				map[c] = nc;
			}
			foreach (var ch in src.transform.children) CloneObjects(ch.go, g.transform, map);
			return g;
		}

		// Unity's serialization rules: which fields a scene or prefab keeps.
		static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
		static FieldInfo[] AllFields(Type type)
		{
			if (fieldCache.TryGetValue(type, out var fs)) return fs;
			var l = new List<FieldInfo>();
			for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				l.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
			return fieldCache[type] = l.ToArray();
		}

		static readonly Dictionary<FieldInfo, bool> serializedCache = new Dictionary<FieldInfo, bool>();
		static bool SerializedField(FieldInfo f)
		{
			if (!serializedCache.TryGetValue(f, out bool b)) serializedCache[f] = b = SerializedFieldUncached(f);
			return b;
		}

		static bool SerializedFieldUncached(FieldInfo f)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsLiteral || (f.Attributes & FieldAttributes.NotSerialized) != 0) return false;
			if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) return false;
			return SerializableType(f.FieldType, true);
		}

		static bool SerializableType(Type t, bool allowCollection)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal)) return true;
			if (typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return allowCollection && t.GetArrayRank() == 1 && SerializableType(t.GetElementType(), false);
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return allowCollection && SerializableType(t.GetGenericArguments()[0], false);
			if (t.Namespace == "UnityEngine" && !IsGame(t)) return t.IsValueType || t == typeof(AnimationCurve);
			if (t.IsGenericType || t.IsAbstract || t.IsInterface || typeof(Delegate).IsAssignableFrom(t)) return false;
			return (t.Attributes & TypeAttributes.Serializable) != 0 && IsGame(t);
		}

		static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
		{
			foreach (var f in AllFields(src.GetType()))
			{
				bool stub = !IsGame(f.DeclaringType);
				if (!stub && !SerializedField(f)) continue;
				f.SetValue(dst, CopyValue(f.GetValue(src), map, stub, 0));
			}
		}

		static object CopyValue(object v, Dictionary<Object, Object> map, bool stub, int depth)
		{
			switch (v)
			{
				case null: return null;
				case Object o: return map.TryGetValue(o, out var m) ? m : o;
				case string _: return v;
				case AnimationCurve curve: return new AnimationCurve(curve.keys);
				case Array arr:
				{
					var na = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
					for (int i = 0; i < arr.Length; i++) na.SetValue(CopyValue(arr.GetValue(i), map, stub, depth), i);
					return na;
				}
			}
			var t = v.GetType();
			if (t.IsValueType) return v;
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				var nl = (IList)Activator.CreateInstance(t);
				foreach (var e in (IList)v) nl.Add(CopyValue(e, map, stub, depth));
				return nl;
			}
			if (!stub && depth < 7 && (t.Attributes & TypeAttributes.Serializable) != 0 && IsGame(t))
			{
				var n = Activator.CreateInstance(t, true);
				foreach (var f in AllFields(t)) if (SerializedField(f)) f.SetValue(n, CopyValue(f.GetValue(v), map, false, depth + 1));
				return n;
			}
			return stub ? v : null;
		}

		// ---------- placeholder filling of serialized fields (scene data is not written) ----------
		// owner: the component whose object gets the placeholder children; target: it or a nested serializable object.
		static void Fill(Component owner, object target, int depth)
		{
			// a screen's `root` first, an object before the parts that hang under it by name (see Under), colliders last (see ColliderOn)
			var objs = AllFields(target.GetType()).Where(g => g.FieldType == typeof(GameObject) || g.FieldType == typeof(GameObject[])).ToList();
			foreach (var f in AllFields(target.GetType()).OrderBy(f => f.Name == "root" ? -1 : f.FieldType == typeof(BoxCollider) || f.FieldType == typeof(BoxCollider[]) ? objs.Count : objs.Count(g => g != f && Extends(f, g))))
			{
				if (!SerializedField(f) || f.FieldType.IsValueType) continue;
				object cur = f.GetValue(target);
				if (cur != null)
				{
					// a nested serializable object made by a field initializer: its own fields come from the scene too
					var ct = cur.GetType();
					if (depth < 7 && !(cur is Object) && !ct.IsArray && !ct.IsGenericType && ct != typeof(string) && ct != typeof(AnimationCurve) && IsGame(ct)) Fill(owner, cur, depth + 1);
					continue;
				}
				var v = ColliderOn(target, f) ?? Placeholder(owner, f.FieldType, f.Name, depth, true, f.DeclaringType.FullName.Replace('+', '.') + "." + f.Name, Under(owner, target, f));
				if (v != null) f.SetValue(target, v);
			}
		}

		// A collider is the one on the object field its name pairs with, as the scene had it, so the game's switching it
		// off refuses taps by path: x_Collider on x, x_Root or x_Obj (the _Root where both are: the one the input
		// compares, e.g. storage.button_Root, close__Root), x_Colliders[i] on x_Roots[i] or x_Objs[i]; hit by taps by
		// path only (its size is not the scene's). Null where there is no such object: the field gets its own.
		static object ColliderOn(object target, FieldInfo f)
		{
			bool one = f.FieldType == typeof(BoxCollider);
			if (!one && f.FieldType != typeof(BoxCollider[]) || !f.Name.EndsWith(one ? "_Collider" : "_Colliders")) return null;
			string x = f.Name[..^(one ? 9 : 10)];
			foreach (var n in one ? new[] { x, x + "_Root", x + "_Obj" } : new[] { x + "_Roots", x + "_Objs" })
			{
				var v = target.GetType().GetField(n)?.GetValue(target);
				if (v is GameObject g) return On(g);
				if (v is GameObject[] a) return Array.ConvertAll(a, On);
			}
			return null;
			static BoxCollider On(GameObject g)
			{
				if (g == null) return null;
				var b = g.GetComponents<BoxCollider>().FirstOrDefault() ?? (BoxCollider)AddComponent(g, typeof(BoxCollider));
				b.pathOnly = true;
				return b;
			}
		}

		// widgets paired with an object their names don't name: a menu slot's price shows and hides with its
		// currency mark (UI__Menu__Tile/UI__Menu__Dressing hide only item_Slot_Currency_Objs once it is bought); the
		// crocodile's teeth (and their sprites) with their group (UI__Gameplay__Crocodile_Dentist.Refresh__Tooth hides only
		// it while the jaw is shut, their colliders left on)
		static readonly Dictionary<string, string> PairedBy = new Dictionary<string, string> { ["item_Slot_Price_Labels"] = "item_Slot_Currency_Objs",
			["crocodile__Tooth__Roots"] = "crocodile__Tooth__Root", ["crocodile__Tooth__Sprites"] = "crocodile__Tooth__Roots" };

		// Where a field's placeholders hang, as the scene had them (by element index for arrays): under the object
		// field whose name, less _Obj/_Objs, the field's name is or extends, the longest such: the part the code
		// hides it by (x_Sprites[i] under x_Objs[i], x_Labels[i] under x_Label_Objs[i] (less _Obj),
		// x_Sprite under x_Sprite_Obj, button_Yes_Text_Objs under
		// button_Yes, button_1_Button_Icon_Objs[i] under button_1_Button_Objs[i]; not the x_Root groups, which
		// the code hides on their own); else under the component's `root`, the object the game shows and hides its
		// screen by; else on the component's object (a component of the game made for the field: on its own object
		// at the scene's top).
		static Func<int, Transform> Under(Component owner, object target, FieldInfo f)
		{
			GameObject root = null;
			foreach (var o in new[] { target, owner })
				if (root == null && !f.Name.EndsWith("Root") && !(o == target && f.Name == "root") && o.GetType().GetField("root")?.GetValue(o) is GameObject r && !r.destroyed) root = r;
			object pair = PairedBy.TryGetValue(f.Name, out var by) ? target.GetType().GetField(by)?.GetValue(target) : null;
			if (pair == null && !f.Name.EndsWith("Root") && !f.Name.EndsWith("Roots"))
			{
				string stem = "";
				foreach (var g in AllFields(target.GetType()))
					if (g != f && (g.FieldType == typeof(GameObject) || g.FieldType == typeof(GameObject[])) && Stem(g).Length > stem.Length && Extends(f, g)) { stem = Stem(g); pair = g.GetValue(target); }
			}
			return i =>
			{
				var p = pair as GameObject ?? (pair is GameObject[] a && i >= 0 && i < a.Length ? a[i] : null);
				return (p != null && !p.destroyed ? p : root)?.transform ?? owner.transform;
			};
		}

		static bool Extends(FieldInfo f, FieldInfo g) => f.Name.StartsWith(Stem(g) + "_") || f.Name == Stem(g) || f.Name == Stem(g) + "s" && g.Name.EndsWith("_Objs");

		static string Stem(FieldInfo g) => g.Name.EndsWith("_Objs") ? g.Name[..^5] : g.Name.EndsWith("_Obj") ? g.Name[..^4] : g.Name;

		static object Placeholder(Component owner, Type t, string name, int depth, bool single, string key = null, Func<int, Transform> under = null, int index = -1)
		{
			var parent = under?.Invoke(index) ?? owner.transform;
			if (t == typeof(string)) return "";
			if (t == typeof(AnimationCurve)) return new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 0f));
			if (t == typeof(GameObject)) return Child(parent, name).gameObject;
			if (typeof(Component).IsAssignableFrom(t))
			{
				if (t.IsAbstract) return null;
				if (IsPrefab(name)) { var pa = Child(parent, name).gameObject; return pa.GetComponent(t) ?? AddComponent(pa, t); }
				if (IsGame(t) && single)
				{
					// A prefab links its own parts (on its object), and the scene's one instance only where the scene has one.
					bool inPrefab = InPrefab(owner.gameObject);
					if (inPrefab) foreach (var c in owner.gameObject.components) if (!c.destroyed && t.IsInstanceOfType(c)) return c;
					foreach (var c in LiveComponents(t)) if (!InPrefab(c.gameObject)) return c;
					if (inPrefab) return AddComponent(owner.gameObject, t);
					if (SharedObjects.TryGetValue(t.Name, out var with))
						foreach (var c in LiveComponents(typeof(MonoBehaviour))) if (c.GetType().Name == with) return AddComponent(c.gameObject, t);
					var own = new GameObject(t.Name);
					if (parent != owner.transform) own.transform.SetParent(parent, false);
					return own.AddComponent(t);
				}
				var child = Child(parent, name);
				return child.gameObject.GetComponent(t) ?? AddComponent(child.gameObject, t);
			}
			if (typeof(Object).IsAssignableFrom(t))
			{
				if (t.IsAbstract) return null;
				var a = (Object)Activator.CreateInstance(t, true);
				a.name = name;
				return a;
			}
			if (t.IsArray)
			{
				var et = t.GetElementType();
				var arr = Array.CreateInstance(et, key != null && (ArrayLengths.TryGetValue(owner.name + "/" + key, out int n) || ArrayLengths.TryGetValue(owner.gameObject.prefab + "/" + key, out n) || ArrayLengths.TryGetValue(key, out n)) ? n : PlaceholderArrayLength);
				if (!et.IsValueType) // an array of arrays: each inner one hangs by its outer element's index
					for (int i = 0; i < arr.Length; i++) arr.SetValue(Placeholder(owner, et, name + "_" + i, depth, false, null, under, index >= 0 ? index : i), i);
				return arr;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(t);
			if (depth < 7 && (t.Attributes & TypeAttributes.Serializable) != 0 && IsGame(t) && !t.IsAbstract)
			{
				object n;
				try { n = Activator.CreateInstance(t, true); } catch (MissingMethodException) { return null; }
				Fill(owner, n, depth + 1);
				return n;
			}
			return null;
		}

		// The game's components that the scenes held on another one's object (by type name), else each has its
		// own: the sound players and the billing listener sat on Global's object, which Global keeps over loads.
		static readonly Dictionary<string, string> SharedObjects = new Dictionary<string, string> { ["_Sound"] = "Global", ["Iap"] = "Global" };

		static bool InPrefab(GameObject g)
		{
			for (var x = g.transform; x != null; x = x.parent) if (x.go.asset || x.go.prefabCopy) return true;
			return false;
		}

		static bool IsPrefab(string name) => name.IndexOf("prefab", StringComparison.OrdinalIgnoreCase) >= 0;

		static Transform Child(Transform parent, string name)
		{
			var g = new GameObject(name) { placeholder = true };
			if (IsPrefab(name)) { g.asset = true; g.kept = true; }
			else g.transform.SetParent(parent, false);
			return g.transform;
		}

		// ---------- host state ----------
		internal static void Reset()
		{
			destroying++;
			try { foreach (var r in Roots()) DestroyNow(r); }
			finally { destroying--; }
			objects.Clear(); comps.Clear(); framed.Clear(); coroutines.Clear(); pendingDestroy.Clear();
			pendingScene = null; sceneName = ""; frame = 0;
			Time.time = 0f; Time.unscaledTime = 0f; Time.frameCount = 0;
			ResetGameStatics();
		}

		// A fresh start as a new process has it: the static fields of the game's types (the assembly of the
		// registered scenes' roots) back to their initial values. The game's Init runs once a process and
		// releases some static tables once it has copied them (e.g. _Task._reward), so a second start needs this.
		// Each type's initializer runs again (through IL: reflection skips an initializer that has run); readonly
		// fields keep their objects, which compiled code may hold.
		static void ResetGameStatics()
		{
			var game = scenes.Select(s => s.Value?.Assembly).FirstOrDefault(a => a != null);
			if (game == null) return;
			var types = game.GetTypes().Where(t => !t.ContainsGenericParameters).ToArray();
			var kept = new List<KeyValuePair<FieldInfo, object>>();
			foreach (var t in types)
				foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsLiteral || (f.Attributes & FieldAttributes.HasFieldRVA) != 0) continue;
					if (f.IsInitOnly) { if (t.TypeInitializer != null) kept.Add(new KeyValuePair<FieldInfo, object>(f, f.GetValue(null))); }
					else f.SetValue(null, null);
				}
			foreach (var t in types)
			{
				if (t.TypeInitializer == null) continue;
				try { RunIL(t.Module, il => il.Emit(System.Reflection.Emit.OpCodes.Call, t.TypeInitializer)).Invoke(null); }
				catch (Exception ex) { Debug.LogError("static reset of " + t.FullName + ": " + ex.Message); }
			}
			foreach (var kv in kept)
			{
				var f = kv.Key;
				RunIL(f.Module, il =>
				{
					il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
					il.Emit(System.Reflection.Emit.OpCodes.Unbox_Any, f.FieldType);
					il.Emit(System.Reflection.Emit.OpCodes.Stsfld, f);
				}).Invoke(kv.Value);
			}
		}

		static Action<object> RunIL(Module module, Action<System.Reflection.Emit.ILGenerator> body)
		{
			var dm = new System.Reflection.Emit.DynamicMethod("reset", null, new[] { typeof(object) }, module, true);
			var il = dm.GetILGenerator();
			body(il);
			il.Emit(System.Reflection.Emit.OpCodes.Ret);
			return (Action<object>)dm.CreateDelegate(typeof(Action<object>));
		}
	}
}
