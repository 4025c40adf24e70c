/*
 * Runs a one-to-one chat screen with the selected user. It builds the screen from a prefab and
 * reads the saved history for that user from a local file. Each message is measured into a speech
 * bubble with a vertical range, and bubble objects exist only while that range overlaps the
 * visible window; `_message.display._id` and `_message.pivot.y` track which indices are shown and
 * how far the list is scrolled. A timer-driven coroutine asks the server when the other user was
 * last online and colours the status indicator from that. Sending adds the message locally first,
 * then posts it and marks the stored copy sent or failed; failed bubbles get a retry button that
 * reposts the same content. `Init` must run before `_Start`, and most layout steps need the screen
 * instance `cls`, because its labels are used to measure text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using System.Text;
using System.Security.Cryptography;
using System.Linq;
using UnityEngine.SceneManagement;
using static MyExtension;

/// <summary>
/// Public entry points `Network_State__Update`, `Message__Input__*` and `Keyboard__Update` are
/// per-frame or input hooks. Nothing in this class calls them, so whoever owns the screen must keep
/// calling them while it is open.
/// </summary>
public class Network__Account__Message_Chat : MyBehaviour
{

	public Manager mag;
	public Network__Account__Manager account;

	/// <summary>
	/// Screen prefab. `obj` is its live instance and `cls` is that instance's component; both are
	/// set in `Instantiate` and destroyed in `_Destory`.
	/// </summary>
	public GameObject prefab;
	private GameObject obj;
	[NonSerialized]
	public Network__Account__Message_Chat__Prefab cls;

	/// <summary>
	/// Bubble prefab. One copy is made per visible message by `Message__Instantiate` and parented
	/// under `cls.middle__Pivot`.
	/// </summary>
	public GameObject message__Prefab;

	/// <summary>
	/// Origin screen id passed to `_Start`. `Back` compares it with `_from.message_List` to tell
	/// the message list where the user came from.
	/// </summary>
	private int from;
	/// <summary>
	/// Current draft. The empty string means placeholder text in the input field and the off sprite
	/// on the send button, and `Input__Send` ignores it.
	/// </summary>
	private string text;

	/// <summary>
	/// Origin ids. `Init__From` gives them successive values from one shared counter.
	/// </summary>
	public _From _from = new _From ();

	#region Struct

	public class _From
	{

		public int message_List;
		public int friend_Profile;
		public int friend_Verify;

	}

	public class _Text
	{

		public string input_Message = "Input Message.";
		public string online = "Online";
		public string send_Fail = "Failed to send.";
		public string we_Are_Friend = "We are already friends.";
		public string not_Friend = "You are not in the other's friends list.";

	}
	public _Text _text = new _Text ();

	/// <summary>
	/// Online-status polling state. `date` holds the latest sampled system time, and
	/// `minute_Distance` is how many minutes old the other user's last-online time may be and still
	/// count as online. `timer` counts toward the 30-second `time` between polls.
	/// </summary>
	public class _Network_State
	{

		public int[] date;

		public readonly int minute_Distance = 2;

		public float timer;
		public readonly float time = 30f;

		public _Callback _callback = new _Callback ();

		public class _Callback
		{

			public string success = "Success";

		}

	}
	public _Network_State _network_State = new _Network_State ();

	/// <summary>
	/// One chat entry. `y.start` and `y.end` are its top and bottom in content units, increasing
	/// downward from the top of the list. `text` and `_date` sizes are label pixels converted by
	/// the layout ratios. `obj` and `cls` are set only while the bubble is on screen.
	/// </summary>
	public class Message
	{

		public Y y = new Y ();
		public class Y
		{

			public float start;
			public float end;

		}

		public int sender;

		public string date;
		public string content;

		/// <summary>
		/// True when the message failed to reach the server. It drives the retry button and the
		/// "Failed to send." suffix on the date.
		/// </summary>
		public bool retry;
		/// <summary>
		/// Local id that pairs a sent message with its server response and its stored record; it is
		/// set to "0" once a retry succeeds.
		/// </summary>
		public string connect_Id;

		public Text text = new Text ();
		public class Text
		{

			public float width;
			public float height;

		}

		public _Date _date = new _Date ();
		public class _Date
		{

			public string text;
			public float width;

		}

		public float width;
		public float height;

		public bool is_Display;
		public GameObject obj;
		public Network__Account__Message__Prefab cls;

	}
	/// <summary>
	/// Kept in layout order: index 0 is at the top, and each later entry starts below the previous
	/// one.
	/// </summary>
	public List<Message> messages = new List<Message> ();

	/// <summary>
	/// Scrolling state for the whole list. `height` is the total content height and
	/// `display.height` is the visible height. `display._id.min/max` are the first and last shown
	/// indices, with -1 meaning none. `pivot.y` is the current scroll offset, and `input` holds
	/// drag tracking.
	/// </summary>
	public class _Message
	{

		public float height;
		public Display display = new Display ();
		public class Display
		{

			public readonly float height_Offset = 32f;
			public float height;
			public _Id _id = new _Id ();
			public class _Id
			{

				public int min;
				public int max;

			}

		}
		public Pivot pivot = new Pivot ();
		public class Pivot
		{

			public float y;

		}
		/// <summary>
		/// Drag tracking. `pivot_Y` and `began` are captured at touch start, and `Stationary` is
		/// the latest reported finger position. `keep` marks a position not yet applied.
		/// </summary>
		public Input input = new Input ();
		public class Input
		{

			public bool active;
			public bool keep;
			public Position_Y position_Y = new Position_Y ();
			public class Position_Y
			{

				public float pivot_Y;
				public float began;
				public float Stationary;

			}

		}

		public _Layout _layout = new _Layout ();
		public class _Layout
		{

			/// <summary>
			/// Gap above the first bubble and below the last one.
			/// </summary>
			public readonly float border_Height = 4f;

			public Cloud cloud = new Cloud ();
			public class Cloud
			{

				/// <summary>
				/// Vertical gap between consecutive bubbles.
				/// </summary>
				public readonly float interval = 2f;

				public readonly float root_X = -91f;

				public Content content = new Content ();
				public class Content
				{

					/// <summary>
					/// `x` offsets the content horizontally toward the bubble's side, and `y` feeds
					/// into the bubble height in `Message__Add__Data`.
					/// </summary>
					public readonly Vector2 pivot = new Vector2 (6f, -3f);

					public Text text = new Text ();
					public class Text
					{

						public readonly float width_Max = 154f;

						public Height height = new Height ();
						public class Height
						{

							/// <summary>
							/// Text height at or below this counts as one line and gets its natural
							/// width; anything taller gets the full `width_Max`.
							/// </summary>
							public readonly float per_Line = 7f;

						}

						/// <summary>
						/// Label pixels per layout unit for message text. The measuring label is
						/// set to 154 × 20 = 3080 pixels wide, and its height is divided by 20; a
						/// 140-pixel label gives a text height of 7.
						/// </summary>
						public readonly float offset_Ratio = 20f;

					}

					public readonly float interval_Text_Date = 1f;

					public Date date = new Date ();
					public class Date
					{

						public readonly float text_Offset_X = 6f;
						public readonly float button_Offset_X = 1.5f;

						/// <summary>
						/// Date label width is multiplied by this, not divided. A 200-pixel date
						/// label gives 200 × 0.0375 = 7.5 units, and `text_Offset_X` is added when
						/// the failure suffix is shown.
						/// </summary>
						public readonly float offset_Ratio = 0.0375f;

					}

					public readonly float bottom_Height = 9f;

				}

				public Bg bg = new Bg ();
				public class Bg
				{

					public readonly float arrow_Pivot_X = -1f;

					public readonly float corner_Offset = 1.5f;
					public readonly float middle_Offset = 6f;

					/// <summary>
					/// Added to the larger of text width and date width to get the bubble width.
					/// </summary>
					public readonly float width_Offset = 12f;

				}

			}

		}

	}
	public _Message _message = new _Message ();

	public class _Input_Field
	{

		/// <summary>
		/// Drafts longer than this are cut to their first 200 characters by
		/// `Input_Field__Character_Limit`.
		/// </summary>
		public readonly int character_Limit = 200;
		public readonly string _default = "Hello!";

	}
	public _Input_Field _input_Field = new _Input_Field ();

	public class _Send
	{

		public Sprite_Name sprite_Name = new Sprite_Name ();
		public class Sprite_Name
		{

			public readonly string on = "UI_Menu_Account_Message_Send_On";
			public readonly string off = "UI_Menu_Account_Message_Send_Off";

		}

	}
	public _Send _send = new _Send ();

	/// <summary>
	/// Exact response bodies that the send request compares against; any other body counts as
	/// failure.
	/// </summary>
	public class _Callback
	{

		public string success = "Success";
		public string not_Friend = "Not_Friend";

	}
	public _Callback _callback = new _Callback ();

	#endregion

	/// <summary>
	/// Must run before `_Start`. `Init__Network_State` sizes the time array from `account`, and
	/// `Init__Message` reads the screen height once to fix the visible list height.
	/// </summary>
	public void Init ()
	{

		Init__From ();
		Init__Network_State ();
		Init__Message ();

	}

	private void Init__From ()
	{

		// The three `Order` calls share this counter, so each origin id comes from the same
		// running sequence.
		int m_int = -1;

		Order (ref m_int, ref _from.message_List);
		Order (ref m_int, ref _from.friend_Profile);
		Order (ref m_int, ref _from.friend_Verify);

	}

	private void Init__Network_State ()
	{

		// Only an initial allocation; `Refresh__Network_State` replaces the whole array with a
		// fresh system-time array on each check.
		_network_State.date = new int[account._dateTime._id.number];

	}

	private void Init__Message ()
	{

		// Visible list height is the screen height minus a fixed 32-unit offset; a 320-unit screen
		// gives 288.
		Set (ref _message.display.height, _Screen.height - _message.display.height_Offset);

	}

	/// <summary>
	/// Opens the chat. It suppresses message banners for the chat state and hides the common menu.
	/// `Instantiate` must come before `Setup`, because every `Setup` step depends on `cls`.
	/// </summary>
	public void _Start (int From)
	{

		Set (ref from, From);

		mag.ui.message.Disable (_State.network.account.message.chat.main);
		False (mag.ui.menu.common);

		mag.ui.Color__Chat ();

		Instantiate ();
		Setup ();

		mag.sound.Tap ();

	}

	private void Instantiate ()
	{

		// The component lookup, its `Init` and the portrait setup run only when the helper returns
		// true.
		if (Term__ObjInstantiate (ref obj, prefab, mag.ui.menu.root, "Account__Message_Chat")) {

			cls = obj.GetComponent <Network__Account__Message_Chat__Prefab> ();
			cls.Init ();

			account.Portrait__Instantiate (ref cls.portrait__Pivot, ref cls.portrait__Obj, ref cls.portrait__Cls);

		}

	}

	/// <summary>
	/// Destroys the screen instance and its component. The `messages` list is not touched here;
	/// `Clear` empties it separately.
	/// </summary>
	public void _Destory ()
	{

		if (obj != null) {

			Destroy (cls);
			Destroy (obj);

		}

	}

	/// <summary>
	/// Trims the stored history for the selected user, then destroys bubbles and resets scroll
	/// state before the screen itself is destroyed.
	/// </summary>
	private void Clear ()
	{

		account.local.Message__Limit (account.user_Select.elvito_Id);

		Message__Clear ();

		_Destory ();

	}

	public void Back ()
	{

		Clear ();

		// Only an origin of `message_List` reopens the list with the chat origin; every other
		// origin reopens it with the main origin.
		if (from == _from.message_List) {

			account.message_List._Start (mag.account.message_List._from.chat);

		} else {

			account.message_List._Start (mag.account.message_List._from.main);

		}

	}

	public void Close ()
	{

		Clear ();

		mag.ui.menu.Close (true);

	}

	/// <summary>
	/// Sets the account's message-check interval to the chat value and updates the user, then
	/// clears the draft. The UI steps are skipped when `cls` is null.
	/// </summary>
	private void Setup ()
	{

		Set (ref account._check__Message.time, account._check__Message._time.message_Chat);

		account.User__Update ();

		Set (ref text, string.Empty);

		if (cls != null) {

			account.Portrait__Refresh (ref cls.portrait__Cls, account.user_Select.portrait);

			Language_Set (cls.name__Text__Objs, ref cls.name__Text__Labels, account.user_Select.user_Name, dynamic);
			Language_Set (cls.network_State__Text__Objs, ref cls.network_State__Text__Labels, _text.online);

			Network_State__Start ();

			Message__Setup ();

			Refresh__Input_Field ();
			Refresh__Send ();

		}

	}

	/// <summary>
	/// Public hook that refreshes only the portrait, for when the selected user's data changes
	/// while the chat is open.
	/// </summary>
	public void Refresh__User ()
	{

		if (cls != null) {

			account.Portrait__Refresh (ref cls.portrait__Cls, account.user_Select.portrait);

		}

	}

	/// <summary>
	/// Samples the current system time before comparing, so even a failed poll re-evaluates status
	/// against a newer clock.
	/// </summary>
	private void Refresh__Network_State ()
	{

		if (cls != null) {

			_network_State.date = account.DateTime__System_To_Array ();

			Refresh__Network_State_ (Term__Refresh__Network_State ());

		}

	}

	/// <summary>
	/// Decides "online" by comparing the sampled time with the other user's last-online array. Same
	/// hour: the minute gap must be 0 to 2, so 15 against 13 is online. Across an hour: the hour
	/// must differ by exactly 1 and the minutes must pass the wrap test, so 10:00 against 9:59 is
	/// online. Across a day: the day must differ by 1 and the hour wrap must also hold.
	/// </summary>
	private bool Term__Refresh__Network_State ()
	{

		if (_network_State.date [account._dateTime._id.year] == account.user_Select.date_Last_Online [account._dateTime._id.year] || _network_State.date [account._dateTime._id.month] == account.user_Select.date_Last_Online [account._dateTime._id.month]) {

			if (_network_State.date [account._dateTime._id.day] == account.user_Select.date_Last_Online [account._dateTime._id.day]) {

				if (_network_State.date [account._dateTime._id.hour] == account.user_Select.date_Last_Online [account._dateTime._id.hour] && _network_State.date [account._dateTime._id.minute] >= account.user_Select.date_Last_Online [account._dateTime._id.minute] && _network_State.date [account._dateTime._id.minute] - account.user_Select.date_Last_Online [account._dateTime._id.minute] <= _network_State.minute_Distance) {

					return true;

				} else if (_network_State.date [account._dateTime._id.hour] > account.user_Select.date_Last_Online [account._dateTime._id.hour] && _network_State.date [account._dateTime._id.hour] - account.user_Select.date_Last_Online [account._dateTime._id.hour] == 1 && Term__Refresh__Network_State__Across__Minute ()) {

					return true;

				}

			}

			if (_network_State.date [account._dateTime._id.day] > account.user_Select.date_Last_Online [account._dateTime._id.day] && _network_State.date [account._dateTime._id.day] - account.user_Select.date_Last_Online [account._dateTime._id.day] == 1 && Term__Refresh__Network_State__Across__Hour ()) {

				return true;

			}

		}

		return false;

	}

	/// <summary>
	/// Minute wrap test. Now at minute 0 allows last-online minute 58 or 59; now at minute 1 allows
	/// only 59. This keeps the two-minute window across the hour boundary.
	/// </summary>
	private bool Term__Refresh__Network_State__Across__Minute ()
	{

		if (_network_State.date [account._dateTime._id.minute] <= 0 && account.user_Select.date_Last_Online [account._dateTime._id.minute] >= 58) {

			return true;

		}

		if (_network_State.date [account._dateTime._id.minute] <= 1 && account.user_Select.date_Last_Online [account._dateTime._id.minute] >= 59) {

			return true;

		}

		return false;

	}

	/// <summary>
	/// Hour wrap test for a day change. Now must be hour 0 and last online hour 23 or later, with
	/// the minute wrap also holding.
	/// </summary>
	private bool Term__Refresh__Network_State__Across__Hour ()
	{

		if (_network_State.date [account._dateTime._id.hour] <= 0 && account.user_Select.date_Last_Online [account._dateTime._id.hour] >= 23 && Term__Refresh__Network_State__Across__Minute ()) {

			return true;

		}

		return false;

	}

	/// <summary>
	/// Shows the online label and paints the indicator green when online; otherwise hides the label
	/// and paints it grey.
	/// </summary>
	private void Refresh__Network_State_ (bool Enable)
	{

		if (cls != null) {

			Active (cls.network_State__Text__Root, Enable);

			if (Enable) {

				Sprite_Color (ref cls.network_State__Sprite, _Palette._green.a._3);

			} else {

				Sprite_Color (ref cls.network_State__Sprite, _Palette._grey._70);

			}

		}

	}

	/// <summary>
	/// An empty draft shows the grey "Input Message." placeholder; otherwise the draft itself is
	/// shown in black.
	/// </summary>
	private void Refresh__Input_Field ()
	{

		if (cls != null) {

			if (text == string.Empty) {

				Language_Set (cls.input_Field__Text__Objs, ref cls.input_Field__Text__Labels, _text.input_Message);
				Language_Color (ref cls.input_Field__Text__Labels, _Palette._grey._30);

			} else {

				Language_Set (cls.input_Field__Text__Objs, ref cls.input_Field__Text__Labels, text, dynamic);
				Language_Color (ref cls.input_Field__Text__Labels, _Palette.black, dynamic);

			}

		}

	}

	private void Refresh__Send ()
	{

		if (cls != null) {

			if (text == string.Empty) {

				Sprite_Refresh (ref cls.button__Send__Sprite, _send.sprite_Name.off);

			} else {

				Sprite_Refresh (ref cls.button__Send__Sprite, _send.sprite_Name.on);

			}

		}

	}

	/// <summary>
	/// Resets the poll timer and shows a status from the cached last-online time at once, then
	/// sends the first request without waiting for the timer.
	/// </summary>
	private void Network_State__Start ()
	{

		Zero (ref _network_State.timer);

		Refresh__Network_State ();

		Network_State ();

	}

	/// <summary>
	/// When `Term_Timer` reports that the 30-second interval has elapsed, another status request is
	/// started.
	/// </summary>
	public void Network_State__Update ()
	{

		if (Term_Timer (ref _network_State.timer, _network_State.time)) {

			Network_State ();

		}

	}

	private void Network_State ()
	{

		// The coroutine handle is kept in the shared network routine holder under `network_State`.
		mag.network._routine.message.network_State = StartCoroutine (Network_State_ ());

	}

	/// <summary>
	/// Posts the server login fields plus the selected user's id. The reply is split on `chr_Star`:
	/// token 0 must equal "Success", and token 1 is a MySQL-style datetime. Any transport error or
	/// other first token falls back to `Network_State__Fail`.
	/// </summary>
	private IEnumerator Network_State_ ()
	{

		#region Form

		WWWForm m_Form = new WWWForm ();

		//Server

		m_Form.AddField ("Post__Login__Url", mag.network._server.login.url);
		m_Form.AddField ("Post__Login__Username", mag.network._server.login.username);
		m_Form.AddField ("Post__Login__Password", mag.network._server.login.password);

		m_Form.AddField ("Post__Database__User", mag.network._server.database.user);
		m_Form.AddField ("Post__Table__User", mag.network._server.table.user);
		m_Form.AddField ("Post__Other_ID", account.user_Select.elvito_Id);

		#endregion

		#region Post

		WWW m_Post = new WWW (_Path.url.server.account.message.network_State, m_Form);

		#region Response

		yield return m_Post;

		if (m_Post.error == null) {

			string[] m_String = String_Resolve (m_Post.text, chr_Star);

			int m_int = 0;
			int m_int2 = 1;

			if (m_String [m_int] == _network_State._callback.success) {

				string m_date_String = m_String [m_int2];

				Network_State__Success (m_date_String);

			} else {

				Network_State__Fail ();

			}

		} else {

			Network_State__Fail ();

		}

		#endregion

		// Releases the request after either branch has handled the response.
		m_Post.Dispose ();

		#endregion

	}

	private void Network_State__Success (string Data)
	{

		// Stores the parsed last-online time on the selected user, so later polls and failed polls
		// compare against it.
		account.user_Select.date_Last_Online = account.DateTime__MySql_To_Array (Data);
		Refresh__Network_State ();

	}

	/// <summary>
	/// Keeps the previous last-online value and only re-evaluates it against the current clock.
	/// </summary>
	private void Network_State__Fail ()
	{

		Refresh__Network_State ();

	}

	/// <summary>
	/// Trims the stored history, clears any old bubbles and state, then rebuilds from the file.
	/// </summary>
	private void Message__Setup ()
	{

		account.local.Message__Limit (account.user_Select.elvito_Id);

		Message__Clear ();

		Message__Start ();

	}

	/// <summary>
	/// Order matters. `Read` builds every message with its y range, `Height` needs the last
	/// message's `y.end`, and `Start__Object` needs that height to choose the scroll position.
	/// </summary>
	private void Message__Start ()
	{

		Message__Start__Read ();

		Message__Height ();

		Message__Start__Object ();

	}

	/// <summary>
	/// A missing file leaves the list empty. Records are separated by `chr_Star` and fields by '¦'.
	/// The loop runs from the last record to the first, so list order is the reverse of file order.
	/// Each record goes through the default state check, so a stored non-sent state becomes a retry
	/// bubble.
	/// </summary>
	private void Message__Start__Read ()
	{

		string m_path = account.local.Path__Message (account.user_Select.elvito_Id);

		if (System.IO.File.Exists (m_path)) {

			string m_Content = System.IO.File.ReadAllText (m_path, Encoding.UTF8);

			string[] m_String = String_Resolve (m_Content, chr_Star);

			string[][] m_String2 = new string[m_String.Length][];

			for (int m_int = m_String.Length - 1; m_int >= 0; m_int--) {

				m_String2 [m_int] = String_Resolve (m_String [m_int], '¦');

				Message__Add__Data (m_String2 [m_int]);

			}

		}

	}

	/// <summary>
	/// Centres the middle root in the visible area and sizes the drag collider to it. When content
	/// is taller than the view it jumps to the bottom, otherwise to 0. Bubbles are then built from
	/// the newest index upward until the first one outside the view.
	/// </summary>
	private void Message__Start__Object ()
	{

		if (cls != null) {

			PosSetY (cls.middle__Root, Half (_message.display.height));

			Collider_Size_Y (ref cls.message__Pivot__Collider, _message.display.height);

		}

		if (Term__Message__Pivot__Move ()) {

			Message__Pivot__Max ();

		} else {

			Message__Pivot__Set (0f);

		}

		for (int m_int = messages.Count - 1; m_int >= 0; m_int--) {

			if (!Term__Message__Display (m_int)) {

				break;

			}

		}

	}

	/// <summary>
	/// Destroys every live bubble, then resets the list, content height, displayed range (to -1),
	/// scroll offset and drag flags.
	/// </summary>
	private void Message__Clear ()
	{

		if (messages.Count > 0) {

			for (int m_int = 0; m_int < messages.Count; m_int++) {

				if (messages [m_int].obj != null) {

					Destroy (messages [m_int].cls);
					Destroy (messages [m_int].obj);

				}

			}

		}
		messages.Clear ();

		Zero (ref _message.height);

		Set (ref _message.display._id.min, -1);
		Set (ref _message.display._id.max, -1);

		Zero (ref _message.pivot.y);

		False (ref _message.input.active);
		False (ref _message.input.keep);

	}

	/// <summary>
	/// Total height is the last bubble's bottom plus the border; a last `y.end` of 120 gives 124.
	/// An empty list gives 0.
	/// </summary>
	private void Message__Height ()
	{

		if (messages.Count > 0) {

			int m_int = messages.Count - 1;

			float m_height = messages [m_int].y.end + _message._layout.border_Height;

			Set (ref _message.height, m_height);

		} else {

			Zero (ref _message.height);

		}

	}

	/// <summary>
	/// Searches newest first and acts on the first message whose connect id matches; no match does
	/// nothing.
	/// </summary>
	private void Message__Retry (string Connect_Id)
	{

		if (messages.Count > 0) {

			for (int m_int = messages.Count - 1; m_int >= 0; m_int--) {

				if (messages [m_int].connect_Id == Connect_Id) {

					Message__Retry_ (m_int);

					return;

				}

			}

		}

	}

	/// <summary>
	/// Marks the message failed and re-measures its date with the failure suffix on the shared
	/// `cls.date__Label`, so `cls` must exist. The width becomes the larger of text and date plus
	/// 12. Height and y range are left as they were.
	/// </summary>
	private void Message__Retry_ (int Id)
	{

		True (ref messages [Id].retry);

		// Date

		Label_Text (ref cls.date__Label, messages [Id].date + str_Spacebar + str_Spacebar + _text.send_Fail);
		cls.date__Label.AssumeNaturalSize ();

		Set (ref messages [Id]._date.width, cls.date__Label.width * _message._layout.cloud.content.date.offset_Ratio + _message._layout.cloud.content.date.text_Offset_X);

		// Width

		float m_Width = messages [Id].text.width;
		if (messages [Id]._date.width > m_Width) {

			Set (ref m_Width, messages [Id]._date.width);

		}

		// Layout

		Set (ref messages [Id].width, m_Width + _message._layout.cloud.bg.width_Offset);

		Message__Refresh__Retry (Id);

	}

	/// <summary>
	/// Dates from today show only the time; any other day shows the date and the time.
	/// </summary>
	private string Message__Date (int[] Date)
	{

		string s = string.Empty;

		int[] m_date = new int[account._dateTime._id.number];

		m_date = account.DateTime__System_To_Array ();

		if (m_date [account._dateTime._id.year] == Date [account._dateTime._id.year] && m_date [account._dateTime._id.month] == Date [account._dateTime._id.month] && m_date [account._dateTime._id.day] == Date [account._dateTime._id.day]) {

			Set (ref s, Message__Date__Time (Date));

		} else {

			Set (ref s, Message__Date__DateTime (Date));

		}

		return s;

	}

	/// <summary>
	/// Builds year/month/day without zero padding. Any part equal to 0 is shown as question marks:
	/// four for the year, two for month or day.
	/// </summary>
	private string Message__Date__Date (int[] Date)
	{

		string s = string.Empty;
		string s2 = string.Empty;
		string s3 = string.Empty;

		if (Date [account._dateTime._id.year] == 0) {

			Set (ref s, "????");

		} else {

			Set (ref s, Date [account._dateTime._id.year].ToString ());

		}

		if (Date [account._dateTime._id.month] == 0) {

			Set (ref s2, "??");

		} else {

			Set (ref s2, Date [account._dateTime._id.month].ToString ());

		}

		if (Date [account._dateTime._id.day] == 0) {

			Set (ref s3, "??");

		} else {

			Set (ref s3, Date [account._dateTime._id.day].ToString ());

		}

		return s + "/" + s2 + "/" + s3;

	}

	/// <summary>
	/// Minutes are zero-padded to two digits. Hours 13 to 23 have 12 subtracted and get PM, so
	/// 14:05 becomes "2:05 PM". Hour 12 stays 12 PM, and hour 0 is shown as 0 AM.
	/// </summary>
	private string Message__Date__Time (int[] Date)
	{

		string s = string.Empty;

		#region Minute

		String_Add_Length (ref s, Date [account._dateTime._id.minute], 2, "0");

		#endregion

		#region Hour

		int m_int = Date [account._dateTime._id.hour];

		string s2 = "AM";
		if (m_int >= 12) {

			Set (ref s2, "PM");

			if (m_int > 12) {

				m_int -= 12;

			}

		}

		#endregion

		return m_int.ToString () + ":" + s + str_Spacebar + s2;

	}

	/// <summary>
	/// A right-direction layout puts the date first; otherwise the time comes first. Two spaces
	/// separate them either way.
	/// </summary>
	private string Message__Date__DateTime (int[] Date)
	{

		string s_Date = Message__Date__Date (Date);
		string s_Time = Message__Date__Time (Date);

		string s_DateTime = string.Empty;
		if (Global.layout.direction == right) {

			Set (ref s_DateTime, s_Date + str_Spacebar + str_Spacebar + s_Time);

		} else {

			Set (ref s_DateTime, s_Time + str_Spacebar + str_Spacebar + s_Date);

		}

		return s_DateTime;

	}

	/// <summary>
	/// Runs only when a displayed range exists. Pass one grows the range upward from `min`, and
	/// pass two grows it downward from `max`. Passes three and four walk inward from each end,
	/// dropping bubbles that left the view. Each pass stops at the first index whose visibility
	/// ends it, and the bounds are re-read as `Message__Display__Id__Check` moves them.
	/// </summary>
	private void Message__Display__Refresh ()
	{

		if (Term__Message__Display__Refresh ()) {

			for (int m_int = _message.display._id.min; m_int >= 0; m_int--) {

				if (!Term__Message__Display (m_int)) {

					break;

				}

			}

			for (int m_int = _message.display._id.max; m_int < messages.Count; m_int++) {

				if (!Term__Message__Display (m_int)) {

					break;

				}

			}

			for (int m_int = _message.display._id.min; m_int <= _message.display._id.max; m_int++) {

				if (!Term__Message__Display (m_int)) {

					break;

				}

			}

			for (int m_int = _message.display._id.max; m_int >= _message.display._id.min; m_int--) {

				if (!Term__Message__Display (m_int)) {

					break;

				}

			}

		}

	}

	/// <summary>
	/// Either index still at -1 means nothing is displayed yet.
	/// </summary>
	public bool Term__Message__Display__Refresh ()
	{

		if (_message.display._id.min == -1 || _message.display._id.max == -1) {

			return false;

		} else {

			return true;

		}

	}

	/// <summary>
	/// For a visible message it creates the bubble if missing, styles it by sender and places it at
	/// the negated top. For a hidden message it destroys the bubble. Either way the displayed range
	/// is updated. A sender id matching none of the three kinds gets no styling. The return value
	/// tells the callers' loops when to stop.
	/// </summary>
	private bool Term__Message__Display (int Id)
	{

		Message m_Message = messages [Id];

		if (Term__Message__Display_ (m_Message)) {

			True (ref m_Message.is_Display);

			if (m_Message.obj == null) {

				// Instantiate
				Message__Instantiate (Id);

				// Set
				if (m_Message.sender == account._message.sender._id.self) {

					Message__Set__Self (m_Message);

				} else if (m_Message.sender == account._message.sender._id.other) {

					Message__Set__Other (m_Message);

				} else if (m_Message.sender == account._message.sender._id.system) {
					
					Message__Set__System (m_Message);

				}

				PosSetY (m_Message.cls.root, Opposite (m_Message.y.start));

			}

			Message__Display__Id__Check (Id, m_Message.is_Display);

			return true;

		}

		False (ref m_Message.is_Display);

		Message__Destory (Id);

		Message__Display__Id__Check (Id, m_Message.is_Display);

		return false;

	}

	/// <summary>
	/// Visible when its top or bottom falls inside [pivot, pivot + screen height] inclusive, or
	/// when it covers that whole window. With a pivot of 100 and a screen height of 320, a message
	/// spanning 50 to 110 counts because its bottom is at 110.
	/// </summary>
	private bool Term__Message__Display_ (Message Message_)
	{

		if (Inside_Equal (Message_.y.start, _message.pivot.y, _message.pivot.y + _Screen.height)) {

			return true;

		} else if (Inside_Equal (Message_.y.end, _message.pivot.y, _message.pivot.y + _Screen.height)) {

			return true;

		} else if (Message_.y.start <= _message.pivot.y && Message_.y.end >= _message.pivot.y + _Screen.height) {

			return true;

		} else {

			return false;

		}

	}

	/// <summary>
	/// A visible id widens `min` or `max`. A hidden id inside the range makes the code rescan from
	/// each end for the nearest still-displayed index and shrink to it. `Correct` keeps `min` from
	/// passing `max`.
	/// </summary>
	private void Message__Display__Id__Check (int Id, bool State)
	{

		if (State) {

			if (!Term__Message__Display__Refresh ()) {

				Set (ref _message.display._id.min, Id);
				Set (ref _message.display._id.max, Id);

			} else {

				if (Id < _message.display._id.min) {

					Set (ref _message.display._id.min, Id);

				}

				if (Id > _message.display._id.max) {

					Set (ref _message.display._id.max, Id);

				}

				Message__Display__Id__Correct ();

			}

		} else {

			if (Inside_Equal (Id, _message.display._id.min, _message.display._id.max)) {

				for (int m_int = _message.display._id.min; m_int <= _message.display._id.max; m_int++) {

					if (messages [m_int].is_Display) {

						Set (ref _message.display._id.min, m_int);

						break;

					}

				}

				for (int m_int = _message.display._id.max; m_int >= _message.display._id.min; m_int--) {

					if (messages [m_int].is_Display) {

						Set (ref _message.display._id.max, m_int);

						break;

					}

				}

				Message__Display__Id__Correct ();

			}

		}

	}

	private void Message__Display__Id__Correct ()
	{

		if (_message.display._id.min > _message.display._id.max) {

			Set (ref _message.display._id.min, _message.display._id.max);

		}

	}

	/// <summary>
	/// Does nothing without the screen instance, which leaves the message's `obj` null.
	/// </summary>
	private void Message__Instantiate (int Id)
	{
		
		if (cls != null) {

			var m_obj = Instantiate (message__Prefab);

			messages [Id].obj = m_obj;
			messages [Id].obj.name = "Message";

			Parent (messages [Id].obj, cls.middle__Pivot);
			ObjReset (messages [Id].obj);

			messages [Id].cls = messages [Id].obj.GetComponent <Network__Account__Message__Prefab> ();

		}

	}

	private void Message__Destory (int Id)
	{

		if (messages [Id].obj != null) {

			Destroy (messages [Id].cls);
			Destroy (messages [Id].obj);

		}

	}

	private void Message__Refresh__Retry (int Id)
	{

		// Applies only to a bubble that is on screen and has its object and component.
		if (messages [Id].is_Display && messages [Id].obj != null && messages [Id].cls != null) {

			Network__Account__Message__Prefab m_Cls = messages [Id].cls;

			if (messages [Id].retry) {

				Message__Refresh__Retry__True (Id, messages [Id].sender);

			} else {

				Message__Refresh__Retry__False (ref m_Cls);

			}

		}

	}

	/// <summary>
	/// Moves the date text aside, shows the retry button and redraws the background at the new
	/// width. The fail text goes before or after the date depending on layout direction, mirrored
	/// between self and other.
	/// </summary>
	private void Message__Refresh__Retry__True (int Id, int Sender)
	{

		Network__Account__Message__Prefab m_Cls = messages [Id].cls;

		int m_Direction = Global.layout.direction;

		if (Sender == account._message.sender._id.self) {

			PosSetX (m_Cls.content__Date__Text__Root, _message._layout.cloud.content.date.text_Offset_X * Opposite (m_Direction));

			Active (m_Cls.content__Button__Retry__Root, true);

			Message__Set__Self__Bg (ref m_Cls, messages [Id], m_Direction);

			if (m_Direction == right) {

				Set (ref messages [Id]._date.text, messages [Id].date + str_Spacebar + str_Spacebar + _text.send_Fail);

			} else {

				Set (ref messages [Id]._date.text, _text.send_Fail + str_Spacebar + str_Spacebar + messages [Id].date);

			}

			Label_Text (ref m_Cls.content__Date__Text__Label, messages [Id]._date.text);

		} else {

			PosSetX (m_Cls.content__Date__Text__Root, _message._layout.cloud.content.date.text_Offset_X * m_Direction);

			Active (m_Cls.content__Button__Retry__Root, true);

			Message__Set__Other__Bg (ref m_Cls, messages [Id], m_Direction);

			if (m_Direction == right) {

				Set (ref messages [Id]._date.text, _text.send_Fail + str_Spacebar + str_Spacebar + messages [Id].date);

			} else {

				Set (ref messages [Id]._date.text, messages [Id].date + str_Spacebar + str_Spacebar + _text.send_Fail);

			}

			Label_Text (ref m_Cls.content__Date__Text__Label, messages [Id]._date.text);

		}

	}

	private void Message__Refresh__Retry__False (ref Network__Account__Message__Prefab m_Cls)
	{

		PosSetX (m_Cls.content__Date__Text__Root, 0f);

		Active (m_Cls.content__Button__Retry__Root, false);

	}

	/// <summary>
	/// Moves the content pivot, so every child bubble scrolls with it.
	/// </summary>
	private void Message__Pivot__Set (float Y)
	{

		Set (ref _message.pivot.y, Y);

		if (cls != null) {

			PosSetY (cls.middle__Pivot, _message.pivot.y);

		}

	}

	/// <summary>
	/// Bottom scroll position is the content height minus the visible height; 500 against 288 gives
	/// 212. Nothing changes when content fits.
	/// </summary>
	private void Message__Pivot__Max ()
	{

		if (Term__Message__Pivot__Move ()) {

			Message__Pivot__Set (_message.height - _message.display.height);

		}

	}

	/// <summary>
	/// Clamps a drag target into [0, content height − visible height]. Callers reach this only
	/// after `input.keep` was set, which requires content taller than the view, so the upper bound
	/// is positive.
	/// </summary>
	private void Message__Pivot__Limit (ref float Position_Y)
	{

		float m_Y = Position_Y;

		float m_Max = _message.height - _message.display.height;

		if (m_Y > m_Max) {

			Set (ref Position_Y, m_Max);

		} else if (m_Y < 0f) {

			Set (ref Position_Y, 0f);

		}

	}

	private bool Term__Message__Pivot__Move ()
	{

		if (_message.height > _message.display.height) {

			return true;

		}

		return false;

	}

	/// <summary>
	/// The user's own bubble is mirrored to the opposite side of the layout direction, with
	/// right-pivoted text and a grey date. Its date text and retry button follow `retry`, the same
	/// way `Message__Refresh__Retry__True` sets them.
	/// </summary>
	private void Message__Set__Self (Message Message_)
	{

		if (Message_.cls != null) {

			Network__Account__Message__Prefab m_Cls = Message_.cls;

			int m_Direction = Global.layout.direction;
			int m_right = right;

			PosSetX (m_Cls.root, _message._layout.cloud.root_X * Opposite (m_Direction));

			PosSetX (m_Cls.content__Pivot, _message._layout.cloud.content.pivot.x * Opposite (m_Direction));

			Label_Language_Pivot (m_Cls.content__Text__Obj, ref m_Cls.content__Text__Label, m_right, 0f);
			Label_Text (ref m_Cls.content__Text__Label, Message_.content);
			Label_Color (ref m_Cls.content__Text__Label, _Palette.black);

			PosSetY (m_Cls.content__Date__Root, Opposite (Message_.text.height + _message._layout.cloud.content.interval_Text_Date));

			Label_Language_Pivot (m_Cls.content__Date__Text__Obj, ref m_Cls.content__Date__Text__Label, m_right, 0f);
			Label_Color (ref m_Cls.content__Date__Text__Label, _Palette._grey._45);

			// Button

			PosSetX (m_Cls.content__Button__Retry__Root, _message._layout.cloud.content.date.button_Offset_X * Opposite (m_Direction));

			AngleSet (m_Cls.content__Button__Retry__Obj, 0f);

			if (Message_.retry) {

				PosSetX (m_Cls.content__Date__Text__Root, _message._layout.cloud.content.date.text_Offset_X * Opposite (m_Direction));

				Active (m_Cls.content__Button__Retry__Root, true);

				if (m_Direction == right) {

					Set (ref Message_._date.text, Message_.date + str_Spacebar + str_Spacebar + _text.send_Fail);

				} else {

					Set (ref Message_._date.text, _text.send_Fail + str_Spacebar + str_Spacebar + Message_.date);

				}

			} else {

				PosSetX (m_Cls.content__Date__Text__Root, 0f);

				Active (m_Cls.content__Button__Retry__Root, false);

				Set (ref Message_._date.text, Message_.date);

			}

			Label_Text (ref m_Cls.content__Date__Text__Label, Message_._date.text);

			Message__Set__Self__Bg (ref m_Cls, Message_, m_Direction);

		}

	}

	/// <summary>
	/// Places the arrow, the four corners and the middle fill around a bubble of `width` ×
	/// `height`, mirrored by `Opposite(direction)`. Sprite sizes are twice the layout size, less
	/// `middle_Offset` where a piece spans between corners. A 60 × 30 bubble gives a horizontal
	/// strip of 120 × 54 and a vertical strip of 114 × 60. Own bubbles are tinted green.
	/// </summary>
	private void Message__Set__Self__Bg (ref Network__Account__Message__Prefab Cls, Message Message_, int m_Direction)
	{

		PosSetX (Cls.bg__Arrow__Pivot, _message._layout.cloud.bg.arrow_Pivot_X * Opposite (m_Direction));
		ScaleSetX (Cls.bg__Arrow__Obj, Opposite (m_Direction));

		PosSetX (Cls.bg__Top__Near__Obj, _message._layout.cloud.bg.corner_Offset * Opposite (m_Direction));

		PosSetX (Cls.bg__Top__Far__Root, Message_.width * Opposite (m_Direction));

		PosSetX (Cls.bg__Top__Far__Obj, Opposite (_message._layout.cloud.bg.corner_Offset) * Opposite (m_Direction));
		ScaleSetX (Cls.bg__Top__Far__Obj, Opposite (m_Direction));

		PosSetY (Cls.bg__Bottom__Root, Opposite (Message_.height));

		PosSetX (Cls.bg__Bottom__Near__Obj, _message._layout.cloud.bg.corner_Offset * Opposite (m_Direction));
		ScaleSetX (Cls.bg__Bottom__Near__Obj, m_Direction);

		PosSetX (Cls.bg__Bottom__Far__Root, Message_.width * Opposite (m_Direction));

		PosSetX (Cls.bg__Bottom__Far__Obj, Opposite (_message._layout.cloud.bg.corner_Offset) * Opposite (m_Direction));
		ScaleSetX (Cls.bg__Bottom__Far__Obj, Opposite (m_Direction));

		PosSetX (Cls.bg__Middle__Pivot, Half (Message_.width) * Opposite (m_Direction));

		PosSetY (Cls.bg__Middle__Horizontal__Obj, Opposite (Message_.height));

		Cls.bg__Middle__Horizontal__Sprite.width = ((int)(Message_.width * 2f));
		Cls.bg__Middle__Horizontal__Sprite.height = ((int)(Message_.height * 2f - _message._layout.cloud.bg.middle_Offset));

		Cls.bg__Middle__Vertical__Sprite.width = ((int)(Message_.width * 2f - _message._layout.cloud.bg.middle_Offset));
		Cls.bg__Middle__Vertical__Sprite.height = ((int)(Message_.height * 2f));

		PosSetY (Cls.bg__Middle__Bottom__Obj, Opposite (Message_.height) * 2f);

		Cls.bg__Middle__Bottom__Sprite.width = ((int)(Message_.width * 2f - _message._layout.cloud.bg.middle_Offset));

		Sprites_Color (ref Cls.bg__Sprites, _Palette._green.a._1);

	}

	/// <summary>
	/// The other user's bubble uses the layout direction unmirrored, with left-pivoted text (pivot
	/// −1) and a lighter grey date.
	/// </summary>
	private void Message__Set__Other (Message Message_)
	{

		if (Message_.cls != null) {

			Network__Account__Message__Prefab m_Cls = Message_.cls;

			int m_Direction = Global.layout.direction;

			PosSetX (m_Cls.root, _message._layout.cloud.root_X * m_Direction);

			PosSetX (m_Cls.content__Pivot, _message._layout.cloud.content.pivot.x * m_Direction);

			Label_Language_Pivot (m_Cls.content__Text__Obj, ref m_Cls.content__Text__Label, -1, 0f);
			Label_Text (ref m_Cls.content__Text__Label, Message_.content);
			Label_Color (ref m_Cls.content__Text__Label, _Palette.black);

			PosSetY (m_Cls.content__Date__Root, Opposite (Message_.text.height + _message._layout.cloud.content.interval_Text_Date));

			Label_Language_Pivot (m_Cls.content__Date__Text__Obj, ref m_Cls.content__Date__Text__Label, -1, 0f);
			Label_Color (ref m_Cls.content__Date__Text__Label, _Palette._grey._30);

			// Button

			PosSetX (m_Cls.content__Button__Retry__Root, _message._layout.cloud.content.date.button_Offset_X * m_Direction);

			AngleSet (m_Cls.content__Button__Retry__Obj, 0f);

			if (Message_.retry) {

				PosSetX (m_Cls.content__Date__Text__Root, _message._layout.cloud.content.date.text_Offset_X * m_Direction);

				Active (m_Cls.content__Button__Retry__Root, true);

				if (m_Direction == right) {

					Set (ref Message_._date.text, _text.send_Fail + str_Spacebar + str_Spacebar + Message_.date);

				} else {

					Set (ref Message_._date.text, Message_.date + str_Spacebar + str_Spacebar + _text.send_Fail);

				}

			} else {

				PosSetX (m_Cls.content__Date__Text__Root, 0f);

				Active (m_Cls.content__Button__Retry__Root, false);

				Set (ref Message_._date.text, Message_.date);

			}

			Label_Text (ref m_Cls.content__Date__Text__Label, Message_._date.text);

			Message__Set__Other__Bg (ref m_Cls, Message_, m_Direction);

		}

	}

	/// <summary>
	/// Same geometry as `Message__Set__Self__Bg`, but on the direction side and tinted white.
	/// </summary>
	private void Message__Set__Other__Bg (ref Network__Account__Message__Prefab Cls, Message Message_, int m_Direction)
	{

		PosSetX (Cls.bg__Arrow__Pivot, _message._layout.cloud.bg.arrow_Pivot_X * m_Direction);
		ScaleSetX (Cls.bg__Arrow__Obj, m_Direction);

		PosSetX (Cls.bg__Top__Near__Obj, _message._layout.cloud.bg.corner_Offset * m_Direction);

		PosSetX (Cls.bg__Top__Far__Root, Message_.width * m_Direction);

		PosSetX (Cls.bg__Top__Far__Obj, Opposite (_message._layout.cloud.bg.corner_Offset) * m_Direction);
		ScaleSetX (Cls.bg__Top__Far__Obj, m_Direction);

		PosSetY (Cls.bg__Bottom__Root, Opposite (Message_.height));

		PosSetX (Cls.bg__Bottom__Near__Obj, _message._layout.cloud.bg.corner_Offset * m_Direction);
		ScaleSetX (Cls.bg__Bottom__Near__Obj, Opposite (m_Direction));

		PosSetX (Cls.bg__Bottom__Far__Root, Message_.width * m_Direction);

		PosSetX (Cls.bg__Bottom__Far__Obj, Opposite (_message._layout.cloud.bg.corner_Offset) * m_Direction);
		ScaleSetX (Cls.bg__Bottom__Far__Obj, m_Direction);

		PosSetX (Cls.bg__Middle__Pivot, Half (Message_.width) * m_Direction);

		PosSetY (Cls.bg__Middle__Horizontal__Obj, Opposite (Message_.height));

		Cls.bg__Middle__Horizontal__Sprite.width = ((int)(Message_.width * 2f));
		Cls.bg__Middle__Horizontal__Sprite.height = ((int)(Message_.height * 2f - _message._layout.cloud.bg.middle_Offset));

		Cls.bg__Middle__Vertical__Sprite.width = ((int)(Message_.width * 2f - _message._layout.cloud.bg.middle_Offset));
		Cls.bg__Middle__Vertical__Sprite.height = ((int)(Message_.height * 2f));

		PosSetY (Cls.bg__Middle__Bottom__Obj, Opposite (Message_.height) * 2f);

		Cls.bg__Middle__Bottom__Sprite.width = ((int)(Message_.width * 2f - _message._layout.cloud.bg.middle_Offset));

		Sprites_Color (ref Cls.bg__Sprites, _Palette.white);

	}

	/// <summary>
	/// System notices are centred at x 0 with top-pivoted labels, and the bubble background is
	/// hidden.
	/// </summary>
	private void Message__Set__System (Message Message_)
	{

		if (Message_.cls != null) {

			Network__Account__Message__Prefab m_Cls = Message_.cls;

			PosSetX (m_Cls.root, 0f);

			PosSetX (m_Cls.content__Pivot, 0f);

			m_Cls.content__Text__Label.pivot = UIWidget.Pivot.Top;

			PosSetX (m_Cls.content__Text__Obj, 0f);
			Label_Text (ref m_Cls.content__Text__Label, Message_.content);

			m_Cls.content__Date__Text__Label.pivot = UIWidget.Pivot.Top;

			PosSetX (m_Cls.content__Date__Text__Obj, 0f);
			Label_Text (ref m_Cls.content__Date__Text__Label, Message_.date);
			
			Label_Color (ref m_Cls.content__Date__Text__Label, _Palette._grey._40);

			Active (m_Cls.bg__Root, false);

		}

	}

	/// <summary>
	/// Public entry for adding a single message. It skips the state check, so the new entry never
	/// starts in retry, then updates scroll and display.
	/// </summary>
	public void Message__Add (string[] Datas)
	{

		Message__Add__Data (Datas, false);

		Message__Add__Display ();

	}

	/// <summary>
	/// Appends a message and computes its layout using `cls` scratch labels, so the screen must
	/// exist. The first message starts at the border (4); each later one starts 2 below the
	/// previous end. Text is measured at the 3080-pixel wrap width. A height over 7 units keeps the
	/// full 154 width; otherwise the natural width is used. Bubble width is max(text, date) + 12,
	/// and height is truncated to a whole number.
	/// </summary>
	private void Message__Add__Data (string[] Datas, bool State_Check = true)
	{

		// New
		messages.Add (new Message ());

		int m_id = messages.Count - 1;

		// Data

		Set (ref messages [m_id].sender, account.Message__Sender__String_To_Id (Datas [account.local._message._id.sender]));

		string m_Date = Datas [account.local._message._id.date];

		int[] m_int = new int[account._dateTime._id.number];
		m_int = account.DateTime__MySql_To_Array (m_Date);

		Set (ref messages [m_id].date, Message__Date (m_int));

		Set (ref messages [m_id].content, Datas [account.local._message._id.content]);

		// State
		string m_State = Datas [account.local._message._id.state];

		if (State_Check) {

			if (m_State == account._message.state._string.sent) {

				False (ref messages [m_id].retry);

			} else {

				True (ref messages [m_id].retry);

			}

		} else {

			False (ref messages [m_id].retry);

		}

		// Date

		if (!messages [m_id].retry) {

			Label_Text (ref cls.date__Label, messages [m_id].date);
			cls.date__Label.AssumeNaturalSize ();

			Set (ref messages [m_id]._date.width, cls.date__Label.width * _message._layout.cloud.content.date.offset_Ratio);

		} else {

			Label_Text (ref cls.date__Label, messages [m_id].date + str_Spacebar + str_Spacebar + _text.send_Fail);
			cls.date__Label.AssumeNaturalSize ();

			Set (ref messages [m_id]._date.width, cls.date__Label.width * _message._layout.cloud.content.date.offset_Ratio + _message._layout.cloud.content.date.text_Offset_X);

		}

		Set (ref messages [m_id].connect_Id, Datas [account.local._message._id.connect_Id]);

		// Start Y

		if (m_id == 0) {

			Set (ref messages [m_id].y.start, _message._layout.border_Height);

		} else {

			int m_id2 = m_id - 1;

			Set (ref messages [m_id].y.start, messages [m_id2].y.end + _message._layout.cloud.interval);

		}

		// Text

		cls.text__Label.overflowMethod = UILabel.Overflow.ResizeHeight;

		cls.text__Label.width = ((int)(_message._layout.cloud.content.text.width_Max * _message._layout.cloud.content.text.offset_Ratio));
		Label_Text (ref cls.text__Label, messages [m_id].content);
		cls.text__Label.MarkAsChanged ();

		Set (ref messages [m_id].text.height, cls.text__Label.height / _message._layout.cloud.content.text.offset_Ratio);

		if (messages [m_id].text.height > _message._layout.cloud.content.text.height.per_Line) {

			Set (ref messages [m_id].text.width, _message._layout.cloud.content.text.width_Max);

		} else {

			// Single-line text is re-measured at its natural size so short messages get narrow
			// bubbles.
			cls.text__Label.overflowMethod = UILabel.Overflow.ResizeFreely;
			cls.text__Label.AssumeNaturalSize ();

			Set (ref messages [m_id].text.width, cls.text__Label.width / _message._layout.cloud.content.text.offset_Ratio);

		}

		// Width

		float m_Width = messages [m_id].text.width;
		if (messages [m_id]._date.width > m_Width) {

			Set (ref m_Width, messages [m_id]._date.width);

		}

		// Layout

		Set (ref messages [m_id].width, m_Width + _message._layout.cloud.bg.width_Offset);

		int m_height = (int)(Opposite (_message._layout.cloud.content.pivot.y) + messages [m_id].text.height + _message._layout.cloud.content.bottom_Height);
		Set (ref messages [m_id].height, m_height);

		Set (ref messages [m_id].y.end, messages [m_id].y.start + messages [m_id].height);

	}

	/// <summary>
	/// Recomputes content height and, if nothing is shown yet, tries the new message directly. If
	/// the new message is in view the list scrolls to the bottom; otherwise a notification sound
	/// plays and the scroll stays put. The final refresh brings the range in line with the new
	/// pivot.
	/// </summary>
	private void Message__Add__Display ()
	{

		Message__Height ();

		int m_int = messages.Count - 1;

		if (!Term__Message__Display__Refresh ()) {

			Term__Message__Display (m_int);

		}

		if (Term__Message__Display_ (messages [m_int])) {

			Message__Pivot__Max ();

		} else {

			mag.sound.Notification ();

		}

		Message__Display__Refresh ();

	}

	/// <summary>
	/// Newest-first lookup by connect id; only the first match is updated.
	/// </summary>
	private void Message__Retry__Success (string Connect_Id)
	{

		if (messages.Count > 0) {

			for (int m_int = messages.Count - 1; m_int >= 0; m_int--) {

				if (messages [m_int].connect_Id == Connect_Id) {

					Message__Retry__Success_ (m_int);

					return;

				}

			}

		}

	}

	private void Message__Retry__Success_ (int Id)
	{

		False (ref messages [Id].retry);
		// Resetting the connect id to "0" means later responses carrying the old id no longer
		// match this message.
		Set (ref messages [Id].connect_Id, 0.ToString ());

		// Resets the visible date and hides the button; the stored width is not recomputed here.
		if (messages [Id].cls != null) {

			PosSetX (messages [Id].cls.content__Date__Text__Root, 0f);
			Set (ref messages [Id]._date.text, messages [Id].date);
			Label_Text (ref messages [Id].cls.content__Date__Text__Label, messages [Id]._date.text);

			Active (messages [Id].cls.content__Button__Retry__Root, false);

		}

	}

	/// <summary>
	/// Marks the matched message failed again and re-shows the retry button that `Retry` hid.
	/// </summary>
	private void Message__Retry__Fail (string Connect_Id)
	{

		if (messages.Count > 0) {

			for (int m_int = messages.Count - 1; m_int >= 0; m_int--) {

				if (messages [m_int].connect_Id == Connect_Id) {

					True (ref messages [m_int].retry);

					if (messages [m_int].cls != null) {

						Active (messages [m_int].cls.content__Button__Retry__Root, true);

					}

					return;

				}

			}

		}

	}

	/// <summary>
	/// Starts a drag only when the list can scroll. It records the scroll offset and the touch
	/// position, which later positions are measured against.
	/// </summary>
	public void Message__Input__Began (float Position_Y)
	{

		if (Term__Message__Pivot__Move ()) {

			True (ref _message.input.active);
			True (ref _message.input.keep);

			Set (ref _message.input.position_Y.pivot_Y, _message.pivot.y);
			Set (ref _message.input.position_Y.began, Position_Y);
			Set (ref _message.input.position_Y.Stationary, Position_Y);

		}

	}

	public void Message__Input__Stationary (float Position_Y)
	{

		if (Term__Message__Pivot__Move ()) {

			True (ref _message.input.keep);
			Set (ref _message.input.position_Y.Stationary, Position_Y);

		}

	}

	/// <summary>
	/// New offset = start offset − (start position − latest position). From a start offset of 100,
	/// start position 200 and latest 150, the target is 50, then clamped. `keep` is cleared so each
	/// reported position is applied once, and bubbles are refreshed only if the offset changed.
	/// With no pending position the drag becomes inactive.
	/// </summary>
	public void Message__Input__Update ()
	{

		if (_message.input.keep) {

			#region Y

			float m_Y = _message.pivot.y;
			float m_Position_Y = _message.input.position_Y.pivot_Y - (_message.input.position_Y.began - _message.input.position_Y.Stationary);

			Message__Pivot__Limit (ref m_Position_Y);
			Message__Pivot__Set (m_Position_Y);

			#endregion

			#region State

			False (ref _message.input.keep);

			#endregion

			#region Display

			if (m_Position_Y != m_Y) {

				Message__Display__Refresh ();

			}

			#endregion

		} else {

			False (ref _message.input.active);

		}

	}

	/// <summary>
	/// Stores the truncated text and updates both the field and the send sprite, so they always
	/// match the draft.
	/// </summary>
	private void Input_Field__Set (string Text)
	{

		string s = Input_Field__Character_Limit (Text);

		Set (ref text, s);

		Refresh__Input_Field ();
		Refresh__Send ();

	}

	private string Input_Field__Character_Limit (string Text)
	{

		string s = Text;

		if (s.Length > _input_Field.character_Limit) {

			Set (ref s, s.Substring (0, _input_Field.character_Limit));

		}

		return s;

	}

	/// <summary>
	/// When the keyboard reports done, special characters are stripped from its text, the result
	/// becomes the draft and the main state returns to what it was before the keyboard opened.
	/// </summary>
	public void Keyboard__Update ()
	{

		if (mag.ui.keyboard.done) {

			string s = mag.ui.keyboard.text;
			Set (ref s, String_Special_Character_Remove (s, false));

			Input_Field__Set (s);

			mag.main.State__Set (mag.main.state_Prev);

		}

	}

	/// <summary>
	/// Destroys only the screen objects, leaving `messages` in place, then opens the friend profile
	/// detail with the chat as origin.
	/// </summary>
	public void Input__Portrait ()
	{

		// Destory
		_Destory ();

		mag.account.friend_Profile.Detail (mag.account.friend_Profile._detail._from.message_Chat);

	}

	public void Input__More ()
	{

		// Destory
		_Destory ();

		account.friend_Profile.__Main (mag.account.friend_Profile._main._from.message_Chat);

	}

	public void Input__Input_Field ()
	{

		// Opens the keyboard under the chat keyboard state, pre-filled with the current draft.
		mag.ui.Keyboard__Open (_State.network.account.message.chat.keyboard, TouchScreenKeyboardType.Default, text);

		mag.sound.Tap ();

	}

	public void Input__Send ()
	{

		if (text != string.Empty) {

			Send ();

		}

	}

	public void Input__Message__Retry (int Id)
	{

		Retry (Id);

	}

	/// <summary>
	/// Creates a random connect id zero-padded to the stored id length and adds the message locally
	/// before posting. `StartCoroutine` runs `Send_` up to its first `yield`, so the form captures
	/// `text` before `Input_Field__Set` clears it; the clear must stay after the start.
	/// </summary>
	private void Send ()
	{

		// Local
		int m_Random = UnityEngine.Random.Range (0, 999999999);

		string m_Random_String = string.Empty;

		String_Add_Length (ref m_Random_String, m_Random, account.local._message.connect_Id.length, "0");

		Send__Message__Add (m_Random_String);

		// Server
		mag.network._routine.message.send = StartCoroutine (Send_ (m_Random_String));

		// Input_Field
		Input_Field__Set (string.Empty);

	}

	/// <summary>
	/// Builds a full record marked as sent by self at the current system time, with prompt "0" and
	/// state "ready". It is shown through `Message__Add` and saved for the selected user through
	/// `account.Message__Add`.
	/// </summary>
	private void Send__Message__Add (string Connect_Id)
	{

		#region New

		string[] m_String = new string[account.local._message._id.number];

		Set (ref m_String [account.local._message._id.sender], account._message.sender._string.self);
		Set (ref m_String [account.local._message._id.date], account.DateTime__System_To_MySql ());
		Set (ref m_String [account.local._message._id.content], text);
		Set (ref m_String [account.local._message._id.prompt], 0.ToString ());
		Set (ref m_String [account.local._message._id.state], account._message.state._string.ready);
		Set (ref m_String [account.local._message._id.connect_Id], Connect_Id);

		#endregion

		#region Add

		Message__Add (m_String);

		account.Message__Add (account.user_Select.elvito_Id, m_String);

		#endregion

	}

	/// <summary>
	/// Copies the selected user id and connect id before the `yield`, so the result is written to
	/// the conversation the message was sent in. The form carries the server login fields, both
	/// user ids, a random message id, the current time and the draft.
	/// </summary>
	private IEnumerator Send_ (string Connect_Id)
	{

		string m_Elvito_Id = account.user_Select.elvito_Id;
		string m_Connect_Id = Connect_Id;

		#region Form

		WWWForm m_Form = new WWWForm ();

		//Server

		m_Form.AddField ("Post__Login__Url", mag.network._server.login.url);
		m_Form.AddField ("Post__Login__Username", mag.network._server.login.username);
		m_Form.AddField ("Post__Login__Password", mag.network._server.login.password);

		m_Form.AddField ("Post__Database__User_List", mag.network._server.database.user_List);
		m_Form.AddField ("Post__Table__Message", mag.network._server.table.user_List.message);
		m_Form.AddField ("Post__Table__Friend_List", mag.network._server.table.user_List.friend_List);

		m_Form.AddField ("Post__Self_ID", Global.account.elvito_Id);
		m_Form.AddField ("Post__Other_ID", m_Elvito_Id);
		m_Form.AddField ("Post__Message_ID", UnityEngine.Random.Range (0, 999999999));
		m_Form.AddField ("Post__DateTime", account.DateTime__System_To_MySql ());
		m_Form.AddField ("Post__Content", text);

		#endregion

		#region Post

		WWW m_Post = new WWW (_Path.url.server.account.message.send, m_Form);

		#region Response

		yield return m_Post;

		if (m_Post.error == null) {

			string m_String = m_Post.text;

			// "Success" and "Not_Friend" both mark the stored copy sent. Any other body or
			// transport error marks it failed and turns on retry in the open chat.
			if (m_String == _callback.success) {

				Send__Success (m_Elvito_Id, m_Connect_Id);

			} else if (m_String == _callback.not_Friend) {

				Send__Not_Friend (m_Elvito_Id, m_Connect_Id);

			} else {

				Send__Fail (m_Elvito_Id, m_Connect_Id);

			}

		} else {

			Send__Fail (m_Elvito_Id, m_Connect_Id);

		}

		#endregion

		m_Post.Dispose ();

		#endregion

	}

	private void Send__Success (string Elvito_Id, string Connect_Id)
	{

		account.local.Message__State (Elvito_Id, Connect_Id, account._message.state._string.sent);

	}

	private void Send__Not_Friend (string Elvito_Id, string Connect_Id)
	{

		account.local.Message__State (Elvito_Id, Connect_Id, account._message.state._string.sent);

		// After saving the sent state, the account is told that the other user no longer has this
		// user as a friend.
		account.Message__Not_Friend (Elvito_Id);

	}

	private void Send__Fail (string Elvito_Id, string Connect_Id)
	{

		account.local.Message__State (Elvito_Id, Connect_Id, account._message.state._string.fail);
		Message__Retry (Connect_Id);

	}

	/// <summary>
	/// Hides the retry button while the repost is pending, then resends the message's own stored
	/// content. The handle goes into the same `send` slot that `Send` uses.
	/// </summary>
	private void Retry (int Id)
	{

		Active (messages [Id].cls.content__Button__Retry__Root, false);

		string m_Connect_Id = messages [Id].connect_Id;
		string m_Content = messages [Id].content;

		mag.network._routine.message.send = StartCoroutine (Retry_ (m_Connect_Id, m_Content));

	}

	/// <summary>
	/// Same request as `Send_` but with the saved content. Only "Success" counts; every other
	/// reply, including "Not_Friend", marks the message failed again.
	/// </summary>
	private IEnumerator Retry_ (string Connect_Id, string Content)
	{

		string m_Elvito_Id = account.user_Select.elvito_Id;
		string m_Connect_Id = Connect_Id;

		#region Form

		WWWForm m_Form = new WWWForm ();

		//Server

		m_Form.AddField ("Post__Login__Url", mag.network._server.login.url);
		m_Form.AddField ("Post__Login__Username", mag.network._server.login.username);
		m_Form.AddField ("Post__Login__Password", mag.network._server.login.password);

		m_Form.AddField ("Post__Database__User_List", mag.network._server.database.user_List);
		m_Form.AddField ("Post__Table__Message", mag.network._server.table.user_List.message);
		m_Form.AddField ("Post__Table__Friend_List", mag.network._server.table.user_List.friend_List);

		m_Form.AddField ("Post__Self_ID", Global.account.elvito_Id);
		m_Form.AddField ("Post__Other_ID", m_Elvito_Id);
		m_Form.AddField ("Post__Message_ID", UnityEngine.Random.Range (0, 999999999));
		m_Form.AddField ("Post__DateTime", account.DateTime__System_To_MySql ());
		m_Form.AddField ("Post__Content", Content);

		#endregion

		#region Post

		WWW m_Post = new WWW (_Path.url.server.account.message.send, m_Form);

		#region Response

		yield return m_Post;

		if (m_Post.error == null) {

			string m_String = m_Post.text;

			if (m_String == _callback.success) {

				Retry__Success (m_Elvito_Id, m_Connect_Id);

			} else {

				Retry__Fail (m_Elvito_Id, m_Connect_Id);

			}

		} else {

			Retry__Fail (m_Elvito_Id, m_Connect_Id);

		}

		#endregion

		m_Post.Dispose ();

		#endregion

	}

	/// <summary>
	/// Updates the stored state first, then clears retry on the bubble with the matching connect
	/// id.
	/// </summary>
	private void Retry__Success (string Elvito_Id, string Connect_Id)
	{

		account.local.Message__State (Elvito_Id, Connect_Id, account._message.state._string.sent);

		Message__Retry__Success (Connect_Id);

	}

	private void Retry__Fail (string Elvito_Id, string Connect_Id)
	{

		account.local.Message__State (Elvito_Id, Connect_Id, account._message.state._string.fail);

		Message__Retry__Fail (Connect_Id);

	}

}
