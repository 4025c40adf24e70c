/// <summary>
/// Shows a read-only, paged detail view of the guest picked in the guest profile menu, reusing the
/// account user-detail prefab. _Start has the account manager build the prefab, sets up the shared
/// menu and calls Setup. Setup resets to page 1 and picks the page count: the prefab's own count
/// for a logged-in guest, two otherwise. It also sets the portrait. Refresh then fills the rows of
/// the current page from mag.guest.guests at the profile's select index, with every edit button
/// hidden. Input__Page moves between pages; Back and Close destroy the prefab first, and Back
/// reopens the guest profile.
/// </summary>
public class Network__Multiplayer__Guest__Detail : MyBehaviour
{
	public Manager mag;

	public Network__Multiplayer multi;

	/// <summary>
	/// Upper page bound given to Page_Button_Check; chosen in Setup from the guest's login state.
	/// </summary>
	private int page_Max;

	private int page = 1;

	/// <summary>
	/// Used as page_Max when the guest is not logged in, limiting the view to pages 1 and 2.
	/// </summary>
	private readonly int page_Max__Offline = 2;

	public _Text _text = new _Text();

	public class _Text
	{
		public string title = "GUEST";

		/// <summary>
		/// Replaces the id row's title when the guest is offline, with offline as that row's
		/// content.
		/// </summary>
		public string status = "Status|:";

		public string offline = "Have not logged in.";
	}

	public void _Start()
	{
		mag.ui.message.Disable(_State.network.multiplayer.common.menu.guest_Detail, true);
		// Must run before Setup, which reads mag.account._user_Detail.cls and skips its work while
		// that is null.
		Instantiate();
		mag.ui.menu.Enable(mag.ui.menu._id.account.user_Detail);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(_text.title);
		mag.ui.menu.Bottom_Disable();
		Active(mag.ui.menu.item_Page_Root, false);
		Setup();
		mag.sound.Tap();
	}

	private void Instantiate()
	{
		mag.account.User_Detail__Instantiate();
	}

	private void _Destory()
	{
		mag.account.User_Detail__Destory();
	}

	public void Back()
	{
		_Destory();
		mag.multi.guest_Profile._Start();
	}

	public void Close()
	{
		_Destory();
		mag.ui.menu.Close(true);
	}

	private void Setup()
	{
		// Each opening starts on page 1, whatever page a previous view ended on.
		One(ref page);
		int select = mag.multi.guest_Profile.select;
		// The Count > select test guards the list index; a guest no longer in the list gets the
		// offline page count.
		if (mag.guest.guests.Count > select && mag.guest.guests[select].account.is_Logined)
		{
			Set(ref page_Max, mag.account._user_Detail.page_Max);
		}
		else
		{
			Set(ref page_Max, page_Max__Offline);
		}
		if (mag.account._user_Detail.cls != null)
		{
			Network__Account__User_Detail__Prefab cls = mag.account._user_Detail.cls;
			if (mag.guest.guests.Count > mag.multi.guest_Profile.select)
			{
				if (mag.guest.guests[select].account.is_Logined)
				{
					// A logged-in guest gets their own portrait; otherwise the head is hidden and
					// the unknown placeholder shown.
					mag.account.Portrait__Refresh(ref cls.portrait__Cls, mag.guest.guests[select].account.portrait);
				}
				else
				{
					Active(cls.portrait__Cls.head__Root, false);
					Active(cls.portrait__Unknown__Obj, true);
				}
			}
			// The portrait edit button is hidden whenever the prefab exists, so the portrait
			// cannot be changed from here.
			Active(cls.button__Portrait__Edit__Root, false);
		}
		Refresh();
	}

	private void Refresh()
	{
		if (mag.account._user_Detail.cls != null)
		{
			Network__Account__User_Detail__Prefab cls = mag.account._user_Detail.cls;
			mag.ui.menu.Page_Set(page);
			mag.ui.menu.Page_Button_Check(page, page_Max, cls.button__Page__Roots);
			int select = mag.multi.guest_Profile.select;
			// With select past the end of the list, only the page number and buttons change and
			// the rows keep their previous content.
			if (mag.guest.guests.Count > mag.multi.guest_Profile.select)
			{
				switch (page)
				{
				case 1:
				{
					// One local is reused for three row ids in turn: elvito id, user name, then
					// gender; each row is shown with its edit button hidden.
					int elvito_Id = mag.account._user_Detail.line._id.other.elvito_Id;
					Active(cls.line__Roots[elvito_Id], true);
					Active(cls.button__Edit__Roots[elvito_Id], false);
					// An offline guest's id row becomes a status row reading the status and
					// offline texts instead of an id.
					if (mag.guest.guests[select].account.is_Logined)
					{
						Language_Set(cls.title__Text__Objs[elvito_Id], ref cls.title__Text__Labels[elvito_Id], mag.account._user_Detail._text.elvito_Id);
						Language_Set(cls.content__Text__Objs[elvito_Id], ref cls.content__Text__Labels[elvito_Id], mag.guest.guests[select].account.elvito_Id, dynamic);
					}
					else
					{
						Language_Set(cls.title__Text__Objs[elvito_Id], ref cls.title__Text__Labels[elvito_Id], _text.status);
						Language_Set(cls.content__Text__Objs[elvito_Id], ref cls.content__Text__Labels[elvito_Id], _text.offline);
					}
					Set(ref elvito_Id, mag.account._user_Detail.line._id.other.user_Name);
					Active(cls.line__Roots[elvito_Id], true);
					Active(cls.button__Edit__Roots[elvito_Id], false);
					Language_Set(cls.title__Text__Objs[elvito_Id], ref cls.title__Text__Labels[elvito_Id], mag.account._user_Detail._text.user_Name);
					Language_Set(cls.content__Text__Objs[elvito_Id], ref cls.content__Text__Labels[elvito_Id], mag.guest.guests[select].account.user_Name, dynamic);
					Set(ref elvito_Id, mag.account._user_Detail.line._id.other.gender);
					Active(cls.line__Roots[elvito_Id], true);
					Active(cls.button__Edit__Roots[elvito_Id], false);
					Language_Set(cls.title__Text__Objs[elvito_Id], ref cls.title__Text__Labels[elvito_Id], mag.account._user_Detail._text.gender);
					// The gender row's content is filled by the account manager from the guest's
					// gender id.
					mag.account.User_Detail__Gender(elvito_Id, mag.guest.guests[select].account.gender);
					break;
				}
				case 2:
				{
					// Page 2 always shows the birthday; the last-online and register-date rows
					// appear only for a logged-in guest and are hidden otherwise.
					int birthday = mag.account._user_Detail.line._id.other.birthday;
					Active(cls.line__Roots[birthday], true);
					Active(cls.button__Edit__Roots[birthday], false);
					Language_Set(cls.title__Text__Objs[birthday], ref cls.title__Text__Labels[birthday], mag.account._user_Detail._text.birthday);
					mag.account.User_Detail__Content__Date(birthday, mag.guest.guests[select].account.birthday.year, mag.guest.guests[select].account.birthday.month, mag.guest.guests[select].account.birthday.day);
					Set(ref birthday, mag.account._user_Detail.line._id.other.last_Online);
					if (mag.guest.guests[select].account.is_Logined)
					{
						Active(cls.line__Roots[birthday], true);
						Active(cls.button__Edit__Roots[birthday], false);
						Language_Set(cls.title__Text__Objs[birthday], ref cls.title__Text__Labels[birthday], mag.account._user_Detail._text.last_Online);
						// Last online shows the current system time, not a value from the guest's
						// record.
						mag.account.User_Detail__Content__DateTime(birthday, mag.account.DateTime__System_To_Array());
					}
					else
					{
						Active(cls.line__Roots[birthday], false);
					}
					Set(ref birthday, mag.account._user_Detail.line._id.other.register_date);
					if (mag.guest.guests[select].account.is_Logined)
					{
						Active(cls.line__Roots[birthday], true);
						Active(cls.button__Edit__Roots[birthday], false);
						Language_Set(cls.title__Text__Objs[birthday], ref cls.title__Text__Labels[birthday], mag.account._user_Detail._text.register_Date);
						// date_Register is an array read by the account's year, month and day ids.
						mag.account.User_Detail__Content__Date(birthday, mag.guest.guests[select].account.date_Register[mag.account._dateTime._id.year], mag.guest.guests[select].account.date_Register[mag.account._dateTime._id.month], mag.guest.guests[select].account.date_Register[mag.account._dateTime._id.day]);
					}
					else
					{
						Active(cls.line__Roots[birthday], false);
					}
					// Hides the gender widget on this page, since it belongs to page 1's gender
					// row.
					Active(cls.gender__Root, false);
					break;
				}
				case 3:
				{
					int introduce = mag.account._user_Detail.line._id.other.introduce;
					Active(cls.line__Roots[introduce], true);
					Active(cls.button__Edit__Roots[introduce], false);
					Language_Set(cls.title__Text__Objs[introduce], ref cls.title__Text__Labels[introduce], mag.account._user_Detail._text._introduce.title);
					// The introduction text is clamped with the layout's clamp_Content overflow
					// mode.
					mag.account.User_Detail__Content(introduce, mag.guest.guests[select].account.introduce, mag.account._user_Detail._layout.overflow.clamp_Content, dynamic);
					// The two rows after the introduce row are hidden, which relies on their ids
					// being introduce + 1 and introduce + 2.
					introduce++;
					Active(cls.line__Roots[introduce], false);
					introduce++;
					Active(cls.line__Roots[introduce], false);
					Active(cls.gender__Root, false);
					break;
				}
				}
			}
		}
	}

	public void Input__Page(int Toggle)
	{
		// Toggle is added as given, e.g. page 2 with Toggle -1 becomes 1; a page outside 1 to 3
		// matches no case in Refresh, so only the page display and buttons update.
		page += Toggle;
		Refresh();
		mag.sound.Tap();
	}
}
