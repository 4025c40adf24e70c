/*
 * Drives a keypad screen where the player types how many candies to give the selected guest.
 * _Start builds the prefab under the menu root, then Setup fills the labels held by cls. Each key
 * handler changes value, redraws the current, give and remain figures through Refresh_Text, and
 * redraws the keys. A pressed key keeps its down look until Keyboard_Update sees its timer pass
 * button.time and restores it. Input_Ok hands over to the confirm screen, which reads value from
 * this object and can come back here through _Start(true).
 */
using UnityEngine;

public class Network__Multiplayer__Give_Candy : MyBehaviour
{
	public Manager mag;
	public Network__Multiplayer multi;
	public Network__Multiplayer__Guest__Profile guest_Profile;

	public GameObject prefab;
	GameObject obj;
	[System.NonSerialized]
	public Network__Multiplayer__Give_Candy__Prefab cls;

	[System.NonSerialized]
	public string title = "GIVE CANDY";
	[System.NonSerialized]
	public string guest_Name_Editor = "GUEST NAME";

	[System.NonSerialized]
	public int value;
	public readonly int value_Length_Limit = 6;

	public Button button = new Button();
	public class Button
	{
		/// <summary>
		/// How long a pressed key keeps its down look, as counted by Term_Timer, before
		/// Keyboard_Update releases it.
		/// </summary>
		public float time = 0.1f;
		/// <summary>
		/// Vertical shift of a key's text or icon: the positive value for raised keys, its Opposite
		/// for pressed ones.
		/// </summary>
		public float text_Position_Offset = 0.5f;
		/// <summary>
		/// Base sprite name. str_Up plus str_On or str_Off, or str_Down, is appended to pick the
		/// key's look.
		/// </summary>
		public string sprite_Name = "UI_Menu_Give_Candy_Button";

		public Id id = new Id();
		public class Id
		{
			/// <summary>
			/// Index of each key in the buttons array, filled by Init_Array. number ends up as the
			/// count of keys.
			/// </summary>
			public int clear;
			public int back;
			public int[] numbers = new int[10];
			public int ok;

			public int number;
		}
	}
	/// <summary>
	/// Press state for each key, indexed by the ids in button.id. While active is true, the refresh
	/// methods leave that key's pressed look alone.
	/// </summary>
	public Buttons[] buttons;
	public class Buttons
	{
		public bool active;
		public float timer;
	}

	public readonly int text_Position_X_Length = 67;
	public readonly int text_Remain_Position_X_Offset = 4;

	public Texts texts = new Texts();
	public class Texts
	{
		public string give_Candy_To = "GIVE CANDY TO:";
		public string current = "CURRENT";
		public string give = "GIVE";
		public string remain = "REMAIN";

		public string clear = "CLEAR";
		public string ok = "OK";
	}






	/// <summary>
	/// Ids must be assigned before the buttons array is sized, because its length is
	/// button.id.number.
	/// </summary>
	public void Init ()
	{
		Init_Array ();
		Init_Buttons ();
	}
	void Init_Array ()
	{
		// Order hands out ids in this sequence, starting from -1. number is taken last so it
		// equals the key count. Button_Refresh expects the digit ids from Orders to lie between
		// numbers[0] and the last entry.
		int order = -1;
		Order (ref	order,	ref	button.id.clear);
		Order (ref	order,	ref	button.id.back);
		Orders (ref	order,	ref	button.id.numbers);
		Order (ref	order,	ref	button.id.ok);

		Order (ref	order,	ref	button.id.number);
	}
	void Init_Buttons ()
	{
		buttons = new Buttons[button.id.number];
		for (int i = 0; i < buttons.Length; i++)
			buttons[i] = new Buttons();
	}






	public void _Start (bool Is_Back = false)
	{
		mag.ui.message.Disable (_State.network.multiplayer.common.menu.give_Candy.set_Value, true);

		// Instantiate must run before Setup, which writes into the labels on cls.
		Instantiate ();

		mag.ui.menu.Enable (mag.ui.menu._id.give_Candy);
		mag.ui.menu.Button_Close (mag.ui.menu._close.back);

		mag.ui.menu.Title (title);
		mag.ui.menu.Page_Disable ();
		mag.ui.menu.Bottom_Disable ();
		False (mag.ui.menu.item_Page_Root);
				
		// Is_Back is true when the confirm screen's Back calls this. It keeps value instead of
		// zeroing it.
		Setup (Is_Back);

		mag.sound.Tap ();
	}
	void Instantiate ()
	{
		// Only when Term__ObjInstantiate reports a new object is cls fetched and initialised.
		if (Term__ObjInstantiate (ref obj, prefab, mag.ui.menu.root, "Give_Candy")) {
			cls = obj.GetComponent <Network__Multiplayer__Give_Candy__Prefab> ();
			cls.Init ();
		}
	}
	public void _Destory ()
	{
		// Does nothing when the object is already gone. The component is destroyed before its
		// object.
		if (obj != null) {
			Destroy (cls);
			Destroy (obj);
		}
	}
	public void Back ()
	{
		_Destory ();
		// Returns to the guest profile screen instead of closing the menu.
		mag.multi.guest_Profile._Start ();
	}
	public void Close ()
	{
		_Destory ();
		mag.ui.menu.Close (true);
	}
	void Setup (bool Is_Back)
	{
		// Only a fresh entry zeroes value and writes the translated captions. A return from the
		// confirm screen skips both.
		if (Is_Back == false) {
			value = 0;
			Language_Set (cls.give_Candy_To_Text_Objs,	ref	cls.give_Candy_To_Text_Labels,	texts.give_Candy_To);
			Language_Set (cls.current_Text_Objs,		ref	cls.current_Text_Labels,		texts.current);
			Language_Set (cls.give_Text_Objs,			ref	cls.give_Text_Labels,			texts.give);
			Language_Set (cls.remain_Text_Objs,			ref	cls.remain_Text_Labels,			texts.remain);
			Language_Set (cls.keyboard_Clear_Text_Objs,	ref	cls.keyboard_Clear_Text_Labels,	texts.clear);
			Language_Set (cls.keyboard_Ok_Text_Objs,	ref	cls.keyboard_Ok_Text_Labels,	texts.ok);
		}
		Reset ();
	}
	public void Reset ()
	{
		// The guest name is written only when the selected index falls inside the guest list.
		if (mag.guest.guests.Count > guest_Profile.select) {
			Label_Text (ref cls.guest_Name_Label, 	mag.guest.guests[guest_Profile.select].account.user_Name);
			Label_Language_Alignment (ref cls.guest_Name_Label);
		}

		Refresh_Text ();

		// Clearing every active flag first lets Button_Refresh redraw all keys in their up look,
		// on or off according to the current value.
		for (int i = 0; i < buttons.Length; i ++) {
			False (ref	buttons[i].active);
			Button_Refresh (i);
		}
	}

	public void Refresh_Text ()
	{
		Label_Text (ref cls.current_Value_Label, Global.currency.candy.Value_Separate () + "");
		// The give figure always carries a leading minus, even at zero. It appears on the keypad
		// and in the summary, and turns red only when value is positive.
		string give_Value_Scri = "-" + value.Value_Separate ();

		Label_Text (ref cls.keyboard_Value_Label, give_Value_Scri);
		Label_Text (ref cls.give_Value_Label, 	give_Value_Scri);
		if (0 < value)
			Refresh_Text_Color (ref cls.give_Text_Labels, ref cls.give_Value_Label, _Palette.red);
		else
			Refresh_Text_Color (ref cls.give_Text_Labels, ref cls.give_Value_Label, _Palette._brown.b._3);
		// Remain is candy minus value. For example, 100 held and 150 typed gives -50, which is
		// shown as a minus sign before the Opposite of -50 and coloured red.
		int remain_Value = Global.currency.candy - value;
		if (0 <= remain_Value)
			Label_Text (ref cls.remain_Value_Label,		remain_Value.Value_Separate () + "");
		else {
			int remain_Value_Opposite = remain_Value.Opposite ();
			Label_Text (ref cls.remain_Value_Label,	"-" + remain_Value_Opposite.Value_Separate ());
		}
		if (0 <= remain_Value)
			Refresh_Text_Color (ref cls.remain_Text_Labels, ref cls.remain_Value_Label, _Palette._brown.b._3);
		else
			Refresh_Text_Color (ref cls.remain_Text_Labels, ref cls.remain_Value_Label, _Palette.red);
	}
	void Refresh_Text_Color (ref UILabel[] Labels, ref UILabel Label, Color ColoR)
	{
		Language_Color (ref Labels, ColoR);
		Label_Color (ref Label, ColoR);
	}
	






	/// <summary>
	/// Does nothing when value is already zero, so no press look or sound is produced.
	/// </summary>
	public void Input_Clear ()
	{
		if (value != 0) {
			value = 0;
			Refresh_Text ();

			// The pressed key is drawn down first. Button_Refresh_All then skips it because it is
			// active, and updates the other keys, such as turning OK on or off.
			Button_Press (button.id.clear);
			Button_Refresh_All ();

			mag.sound.Tap ();
		}
	}
	public void Input_Back ()
	{
		if (value != 0) {
			// Drops the last digit: 123 becomes 12, while a one-digit value such as 7 becomes 0.
			if (1 < value.ToString ().Length)
				value /= 10;
			else
				value = 0;
			Refresh_Text ();

			Button_Press (button.id.back);
			Button_Refresh_All ();

			mag.sound.Tap ();
		}
	}
	public void Input_Number (int Id)
	{
		if (Term_Input_Number ()) {
			// Appends a digit: 12 followed by 3 gives 123. From 0 the digit replaces it, so typing
			// 0 first leaves 0.
			if (value != 0)
				value *= 10;
			value += Id;
			Refresh_Text ();

			// Maps the digit 0 to 9 to that digit's key id.
			Button_Press (button.id.numbers[Id]);
			Button_Refresh_All ();

			mag.sound.Tap ();
		}
	}
	bool Term_Input_Number ()
	{
		// For example, 99999 has five digits and accepts another digit; 999999 has six and does
		// not.
		if (value.ToString ().Length < value_Length_Limit)
			return true;
		else
			return false;
	}
	public void Input_Ok ()
	{
		// OK acts only on a positive amount the player can afford. The keypad is destroyed before
		// the confirm screen builds its own prefab.
		if (Term_Input_Ok ()) {
			_Destory ();
			multi.give_Candy_Confirm._Start ();

			mag.sound.Tap ();
		}
	}
	bool Term_Input_Ok ()
	{
		// With 100 candy, a value of 100 leaves 0 and passes; a value of 101 fails.
		if (0 < value) {
			int remain_Value = Global.currency.candy - value;
			if (0 <= remain_Value)
				return true;
		}
		return false;
	}
	void Button_Refresh_All ()
	{
		for (int i = 0; i < button.id.number; i ++) 
			Button_Refresh (i);
	}
	void Button_Refresh (int Id)
	{
		if (Id == button.id.clear)
			Button_Refresh_Clear ();
		else if (Id == button.id.back)
			Button_Refresh_Back ();
		else if (Id.Inside_Equal (button.id.numbers[0], button.id.numbers[button.id.numbers.Length - 1])) {
			// Maps the key id back to its digit index i, which the number-key helpers use to pick
			// the sprite and label.
			for (int i = 0; i < button.id.numbers.Length; i ++) 
				if (button.id.numbers[i] == Id)
					Button_Refresh_Number (i);
		}
		else if (Id == button.id.ok)
			Button_Refresh_Ok ();
	}
	void Button_Refresh_Clear ()
	{
		// Skipped while the key is still pressed. Clear looks enabled only when there is a value
		// to clear.
		if (buttons[button.id.clear].active == false) {
			if (value == 0)
				Button_Text_Up_Off (cls.keyboard_Clear_Text_Obj,	ref	cls.keyboard_Clear_Sprite,	ref	cls.keyboard_Clear_Text_Labels);
			else
				Button_Text_Up_On 	(cls.keyboard_Clear_Text_Obj,	ref	cls.keyboard_Clear_Sprite,	ref	cls.keyboard_Clear_Text_Labels);
		}
	}
	void Button_Refresh_Back ()
	{
		if (buttons[button.id.back].active == false) {
			if (value == 0)
				Button_Back_Up_Off ();
			else
				Button_Back_Up_On ();
		}
	}
	void Button_Refresh_Numbers ()
	{
		for (int i = 0; i < button.id.numbers.Length; i ++) 
			Button_Refresh_Number (i);
	}
	void Button_Refresh_Number (int Id)
	{
		// Number keys look disabled once value has reached the digit limit.
		if (buttons[button.id.numbers[Id]].active == false) {
			if (Term_Input_Number ())
				Button_Number_Up_On  (Id);
			else
				Button_Number_Up_Off (Id);
		}
	}
	void Button_Refresh_Ok ()
	{
		// The OK key looks enabled only when Term_Input_Ok would accept the amount.
		if (Term_Input_Ok ())
			Button_Text_Up_On  (cls.keyboard_Ok_Text_Obj,	ref	cls.keyboard_Ok_Sprite,	ref	cls.keyboard_Ok_Text_Labels);
		else
			Button_Text_Up_Off (cls.keyboard_Ok_Text_Obj,	ref	cls.keyboard_Ok_Sprite,	ref	cls.keyboard_Ok_Text_Labels);
	}
	void Button_Text_Up_On (GameObject Text_Obj, ref UISprite Sprite, ref UILabel[] Labels)
	{
		PosSetY (Text_Obj, button.text_Position_Offset);
		Sprite_Refresh (ref Sprite, button.sprite_Name + str_Up + str_On);
		Language_Color (ref Labels, _Palette._orange.b._1);
	}
	void Button_Text_Up_Off (GameObject Text_Obj, ref UISprite Sprite, ref UILabel[] Labels)
	{
		PosSetY (Text_Obj, button.text_Position_Offset);
		Sprite_Refresh (ref Sprite, button.sprite_Name + str_Up + str_Off);
		Language_Color (ref Labels, _Palette._brown.b._2);
	}
	void Button_Text_Down (GameObject Text_Obj, ref UISprite Sprite, ref UILabel[] Labels)
	{
		// Pressed keys move their text by the Opposite of the offset and use the down sprite.
		PosSetY (Text_Obj, button.text_Position_Offset.Opposite ());
		Sprite_Refresh (ref Sprite, button.sprite_Name + str_Down);
		Language_Color (ref Labels, _Palette._orange.b._1);
	}
	void Button_Back_Up_On ()
	{
		PosSetY (cls.keyboard_Back_Icon_Obj, button.text_Position_Offset);
		Sprite_Refresh (ref		cls.keyboard_Back_Sprite, 		button.sprite_Name + str_Up + str_On);
		Sprite_Color 	(ref	cls.keyboard_Back_Icon_Sprite, 	_Palette._orange.b._1);
	}
	void Button_Back_Up_Off ()
	{
		PosSetY (cls.keyboard_Back_Icon_Obj, button.text_Position_Offset);
		Sprite_Refresh (ref		cls.keyboard_Back_Sprite, 		button.sprite_Name + str_Up + str_Off);
		Sprite_Color 	(ref	cls.keyboard_Back_Icon_Sprite, 	_Palette._brown.b._2);
	}
	void Button_Back_Down ()
	{
		PosSetY (cls.keyboard_Back_Icon_Obj, button.text_Position_Offset.Opposite ());
		Sprite_Refresh (ref		cls.keyboard_Back_Sprite, 		button.sprite_Name + str_Down);
		Sprite_Color 	(ref	cls.keyboard_Back_Icon_Sprite, 	_Palette._orange.b._1);
	}
	void Button_Number_Up_On (int Id)
	{
		PosSetY (cls.keyboard_Number_Text_Objs[Id], 					button.text_Position_Offset);
		Sprite_Refresh (ref cls.keyboard_Number_Sprites[Id], 		button.sprite_Name + str_Up + str_On);
		Label_Color (ref cls.keyboard_Number_Text_Labels[Id],			_Palette._orange.b._1);
	}
	void Button_Number_Up_Off (int Id)
	{
		PosSetY (cls.keyboard_Number_Text_Objs[Id], 					button.text_Position_Offset);
		Sprite_Refresh (ref cls.keyboard_Number_Sprites[Id], 		button.sprite_Name + str_Up + str_Off);
		Label_Color (ref cls.keyboard_Number_Text_Labels[Id],	 		_Palette._brown.b._2);
	}
	void Button_Number_Down (int Id)
	{
		PosSetY (cls.keyboard_Number_Text_Objs[Id], 					button.text_Position_Offset.Opposite ());
		Sprite_Refresh (ref cls.keyboard_Number_Sprites[Id], 		button.sprite_Name + str_Down);
		Label_Color (ref cls.keyboard_Number_Text_Labels[Id],			_Palette._orange.b._1);
	}
	public void Button_Press (int Id)
	{
		// Starts the press. active blocks refreshes of this key, and the timer restarts from zero
		// for Keyboard_Update.
		True (ref	buttons[Id].active);
		Zero (ref	buttons[Id].timer);

		if (Id == button.id.clear)
			Button_Text_Down (cls.keyboard_Clear_Text_Obj,	ref	cls.keyboard_Clear_Sprite,	ref	cls.keyboard_Clear_Text_Labels);
		else if (Id == button.id.back)
			Button_Back_Down ();
		else if (Id.Inside_Equal (button.id.numbers[0], button.id.numbers[button.id.numbers.Length - 1])) {
			for (int i = 0; i < button.id.numbers.Length; i ++) 
				if (button.id.numbers[i] == Id)
					Button_Number_Down (i);
		}
		else if (Id == button.id.ok)
			Button_Text_Down (cls.keyboard_Ok_Text_Obj,		ref	cls.keyboard_Ok_Sprite,		ref	cls.keyboard_Ok_Text_Labels);
	}
	public void Keyboard_Update ()
	{
		for (int i = 0; i < buttons.Length; i ++) {
			if (buttons[i].active == true) {
				// Once the timer passes button.time, the key is released and redrawn according to
				// the current value.
				if (Term_Timer (ref buttons[i].timer, button.time)) {
					False (ref	buttons[i].active);
					Button_Refresh (i);
				}
			}
		}
	}
}
