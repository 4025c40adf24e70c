/*
 * Shows the confirmation screen for a candy gift, with the player and the selected guest side by
 * side above the amount typed on the keypad screen. It also credits candy received from guests.
 * _Start builds the prefab and its character images. Setup resets the shared blink state, and
 * Refresh fills in names, the amount and the images. _Update then animates both figures. Confirm
 * opens a message; Confirm__Input__Yes applies the currency change and closes the menu, while
 * Confirm__Input__No only dismisses the message. Receive splits incoming text into a name and an
 * amount.
 */
using UnityEngine;

public class Network__Multiplayer__Give_Candy__Confirm : MyBehaviour
{
	public Manager mag;
	public Network__Multiplayer multi;

	public GameObject prefab;
	GameObject obj;
	[System.NonSerialized]
	public Network__Multiplayer__Give_Candy__Confirm__Prefab cls;

	/// <summary>
	/// One animation state per character slot, sized by id.number. Slot 0 holds the player and slot
	/// 1 the guest.
	/// </summary>
	public UI__Menu__Dressing._Animation[] _animations;

	public Id id = new Id();
	public class Id
	{
		public int player;
		public int guest;

		public int number;
	}

	public Candy_Position candy_Position = new Candy_Position();
	public class Candy_Position
	{
		/// <summary>
		/// The candy label's X position is standard, minus offset for each character after the
		/// first.
		/// </summary>
		public readonly float standard = 2f;
		public readonly float offset = 1.5f;
	}

	public Bottom_Button bottom_Button = new Bottom_Button();
	public class Bottom_Button
	{
		public readonly float position;
	}

	public _Text _text = new _Text();
	public class _Text
	{
		public string title 			= "CONFIRM";
		public string guest_Name 		= "GUEST NAME";
		public string bottom_Button 	= "GIVE";

		public Confirm confirm = new Confirm();
		public class Confirm
		{
			public string title 	= "Give candy?";
			public string content 	= "Are you sure to give [Player_Name] [Number] candies?";
		}
	}






	public void Init ()
	{
		Init__Id ();

		Init__Animation ();
	}
	void Init__Id ()
	{
		// player and guest ids come from Order, starting at -1. number is taken last and sizes
		// _animations.
		int order = -1;
		Order (ref	order,	ref	id.player);
		Order (ref	order,	ref	id.guest);

		Order (ref	order,	ref	id.number);
	}
	void Init__Animation ()
	{
		_animations = new UI__Menu__Dressing._Animation[id.number];
		for (int i = 0; i < _animations.Length; i ++)
			_animations[i] = new UI__Menu__Dressing._Animation();
	}





	public void _Start ()
	{
		mag.ui.message.Disable (_State.network.multiplayer.common.menu.give_Candy.confirm, true);

		Instantiate ();

		mag.ui.menu.Enable (mag.ui.menu._id.give_Candy_Confirm);
		mag.ui.menu.Button_Close (mag.ui.menu._close.back);

		mag.ui.menu.Title (_text.title);
		mag.ui.menu.Page_Disable ();
		mag.ui.menu.Bottom (bottom_Button.position, _text.bottom_Button);
		False (mag.ui.menu.item_Page_Root);

		Setup ();

		mag.sound.Tap ();
	}
	void Instantiate ()
	{
		if (Term__ObjInstantiate (ref obj, prefab, mag.ui.menu.root, "Give_Candy_Confirm")) {
			cls = obj.GetComponent <Network__Multiplayer__Give_Candy__Confirm__Prefab> ();
			cls.Init ();

			// One character image is built for each pivot in the prefab. Refresh and _Update index
			// images 0 and 1 directly.
			cls.image_Objs = new GameObject[cls.image_Pivots.Length];
			cls.images = new Player__Image[cls.image_Pivots.Length];
			for (int i = 0; i < cls.image_Pivots.Length; i ++)
				mag.character.sprite.Image__Instantiate (ref cls.image_Pivots[i], ref cls.image_Objs[i], ref cls.images[i]);
			// images[1] holds the guest and gets its X scale set to left.
			ScaleSetX (cls.images[1].root, left);

			for (int i = 0; i < cls.image_Pivots.Length; i ++) {
				mag.character.sprite.Depth__Menu (ref cls.images[i]);
				Sprite_Color (ref cls.color_Sprites[i], ColorNew (0f, 183f, 238f));
			}
		}
	}
	public void _Destory ()
	{
		if (obj != null) {
			Destroy (cls);
			Destroy (obj);
		}
	}
	public void Back ()
	{
		_Destory ();
		// Reopens the keypad with Is_Back true, so the typed amount is kept.
		multi.give_Candy._Start (true);
	}
	public void Close ()
	{
		_Destory ();
		mag.ui.menu.Close (true);
	}
	void Setup ()
	{
		// Resets the blink step and timer in mag.ui.menu.image.blink. _Update advances this state
		// for the player and copies it to the guest.
		One (ref	mag.ui.menu.image.blink.step);
		Zero (ref	mag.ui.menu.image.blink.timer);

		Refresh ();
	}
	void Refresh ()
	{
		string value_Scri = multi.give_Candy.value.Value_Separate () + "";

		Label_Text (ref cls.candy_Label, value_Scri);
		// For example, "5" has length 1, giving X = 2; "100" has length 3, giving 2 - 1.5 * 2 =
		// -1. The result is then multiplied by Global.layout.direction.
		PosSetX (cls.candy_Root, ((candy_Position.standard) - (candy_Position.offset) * (value_Scri.Length - 1)) * Global.layout.direction);

		Label_Text (ref cls.name_Labels[id.player], Global.account.user_Name);
		// On iPhone, the guest label shows the selected guest's user name when the index is valid.
		// On other platforms it shows the placeholder _text.guest_Name.
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			if (mag.guest.guests.Count > multi.guest_Profile.select)
				Label_Text (ref cls.name_Labels[id.guest], mag.guest.guests[multi.guest_Profile.select].account.user_Name);
		} else
			Label_Text (ref cls.name_Labels[id.guest], _text.guest_Name);
		Sprites_Color (ref cls.color_Sprites, _Palette._blue.a._2, 0, 0);

		// value is the image slot index here, not an amount: 0 for the player and 1 for the guest.
		int value = 0;
		int body 	= mag.player.dressing_Id[_Dressing._type.body];
		int handheld 	= mag.player.dressing_Id[_Dressing._type.handheld];
		mag.character.sprite._Set (ref cls.images[value],
			mag.character.image.state.Image (mag.character.state._id.idle.standard, body, handheld),
			mag.character.state._id.idle.standard,
			mag.player.dressing_Id, true, _Sprite.depth.menu.player_Image.start, true);
		mag.character.sprite.Menu__Head__Refresh (ref cls.images[value].head, mag.player.dressing_Id);

		mag.character.sprite.handheld.Depth (ref cls.images[value], handheld, mag.character.state._id.idle.standard, true);
		mag.character.state.standard.ground.Idle__Standard__Animation__Setup (cls.images[value], mag.player.dressing_Id, ref _animations[value].type, ref _animations[value].timer, ref _animations[value].arm.right.root.angle, ref _animations[value].arm.right.lower.angle, ref _animations[value].arm.left.root.angle, ref _animations[value].arm.left.lower.angle);

		// The guest image is set up only when the selected index falls inside the guest list.
		if (mag.guest.guests.Count > multi.guest_Profile.select) {
			value = 1;
			int guest_Body 		= mag.guest.guests[multi.guest_Profile.select].dressing_Id[_Dressing._type.body];
			int guest_Handheld 	= mag.guest.guests[multi.guest_Profile.select].dressing_Id[_Dressing._type.handheld];
			mag.character.sprite._Set (ref cls.images[value],
				mag.character.image.state.Image (mag.character.state._id.idle.standard, guest_Body, guest_Handheld),
				mag.character.state._id.idle.standard,
				multi.guest_Profile.dressing_Id, true, _Sprite.depth.menu.player_Image.start, true);
			mag.character.sprite.Menu__Head__Refresh (ref cls.images[value].head, multi.guest_Profile.dressing_Id);

			mag.character.sprite.handheld.Depth (ref cls.images[value], guest_Handheld, mag.character.state._id.idle.standard, true);
			mag.character.state.standard.ground.Idle__Standard__Animation__Setup (cls.images[value], mag.guest.guests[multi.guest_Profile.select].dressing_Id, ref _animations[value].type, ref _animations[value].timer, ref _animations[value].arm.right.root.angle, ref _animations[value].arm.right.lower.angle, ref _animations[value].arm.left.root.angle, ref _animations[value].arm.left.lower.angle);
		}
	}
	public void _Update ()
	{
		int value = 0;
		// The step is saved before Blink_Run so the guest's eyes are redrawn only on frames where
		// the player's blink step changed. This keeps both blinks in step without a second timer.
		int temp = mag.ui.menu.image.blink.step;

		mag.character.state.common.Blink_Run (ref cls.images[value].head, ref mag.ui.menu.image.blink.step, ref mag.ui.menu.image.blink.timer,
			mag.ui.menu.image.face.sprite_Name.eyes, mag.ui.menu.image.face.direction, mag.player.dressing_Id);
		mag.character.state.standard.ground.Idle__Standard__Animation__Run (cls.images[value], _animations[value].type, ref _animations[value].timer,
			_animations[value].arm.right.root.angle, _animations[value].arm.right.lower.angle, _animations[value].arm.left.root.angle, _animations[value].arm.left.lower.angle);
		mag.character.sprite.handheld.Animation_Update (ref cls.images[value], mag.player.dressing_Id);

		if (mag.guest.guests.Count > multi.guest_Profile.select) {
			value = 1;
			if (temp != mag.ui.menu.image.blink.step)
				mag.character.state.common.Blink_Set (ref cls.images[value].head, multi.guest_Profile.dressing_Id, mag.ui.menu.image.face.direction, mag.ui.menu.image.face.sprite_Name.eyes, mag.ui.menu.image.blink.step);
			mag.character.state.standard.ground.Idle__Standard__Animation__Run (cls.images[value], _animations[value].type, ref _animations[value].timer,
				_animations[value].arm.right.root.angle, _animations[value].arm.right.lower.angle, _animations[value].arm.left.root.angle, _animations[value].arm.left.lower.angle);
			mag.character.sprite.handheld.Animation_Update (ref cls.images[value], multi.guest_Profile.dressing_Id);
		}
	}

	public void Confirm ()
	{
		string confirm_Scri = string.Empty;
		// English uses Confirm_Font_Type with a bitmap font choice; other languages use Confirm.
		if (Global.setting.language == _Language.type.english.id)
			mag.ui.message.Confirm_Font_Type (_State.network.multiplayer.common.menu.give_Candy.message_Confirm, multi.give_Candy_Confirm._text.confirm.title, confirm_Scri,	bitmap, @dynamic);
		else
			mag.ui.message.Confirm			 (_State.network.multiplayer.common.menu.give_Candy.message_Confirm, multi.give_Candy_Confirm._text.confirm.title, confirm_Scri, 					@dynamic);
		mag.sound.Tap ();
	}
	public void Confirm__Input__Yes ()
	{
		// Passes the Opposite of the typed amount to the currency change, then closes the whole
		// menu.
		mag.ui.currency.Change (multi.give_Candy.value.Opposite ());

		Close ();
	}
	public void Confirm__Input__No ()
	{
		// Only dismisses the message; the confirm screen stays open.
		mag.ui.message.Disable (_State.network.multiplayer.common.menu.give_Candy.confirm, true);

		mag.sound.Tap ();
	}
	public void Receive (string Data)
	{
		// Data is read as a guest's name followed by an amount. Guests are tried in order, and the
		// first one whose name matches the leading characters and whose remaining text parses as
		// an integer ends the search.
		if (mag.guest.Term_Have_Guest ()) {
			for (int i = 0; i < mag.guest.guests.Count; i ++) {
				// Each guest gets a fresh copy, because the helper takes data_Scri by ref and may
				// change it.
				string data_Scri = Data;
				string name_Scri = string.Empty;
				if (Term_String_Get_Length (ref name_Scri, ref data_Scri, mag.guest.guests[i].name.Length)) {
					if (name_Scri == mag.guest.guests[i].name) {
						int value = 0;
						if (int.TryParse (data_Scri, out value)) {
							// A zero or negative amount is ignored but still ends the search. Only
							// a positive amount is credited and announced with the guest index i.
							if (0 < value) {
								mag.ui.currency.Change (value);

								mag.ui.gameplay.message.Candy_Receive (i, value);
							}
							return;
						}
					}
				}
			}
		}
	}
}
