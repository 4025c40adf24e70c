/*
 * Runs the world-cloud download flow across three screens: a browse list of search results, a
 * detail view of one world, and a slot picker that downloads and unzips the chosen world. A search
 * posts a form to one of four server endpoints, picked by the keyword and date filters. It parses
 * the reply into the _World_Data list. A chained coroutine then caches screenshots to disk one at
 * a time, and each page's three slots load from that cache and fade in. _select.search.id guards
 * against stale coroutines, preload.currect/max track cache progress, and world_Data_Id carries
 * the chosen result into the detail and data screens. Init must run before Select, because Select
 * dereferences the screenshots array that Init creates.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class Network__Single__World_Cloud__Download : MyBehaviour {
	public Manager mag;
	public Network__Single__World_Cloud cloud;
	public GameObject browse_Prefab;
	GameObject browse_Obj;
	[System.NonSerialized] public Network__Single__World_Cloud__Browse__Prefab browse_Cls;
	/// <summary>
	/// Index of the on-screen snapshot slot the player tapped. Detail__Setup reuses that slot's
	/// loaded texture.
	/// </summary>
	[System.NonSerialized] public int slot_Id;
	/// <summary>
	/// Index into _select.world_Datas, computed from the page and slot_Id when entering the detail
	/// screen. The rate request and the zip download both read it.
	/// </summary>
	int world_Data_Id;
	public _Select _select = new _Select();
	public _Detail _detail = new _Detail();
	public _Data _data = new _Data();
	public _Layout _layout = new _Layout();

	/// <summary>
	/// One search result; id is its position in the server's reply order, which Select__Sort__Date_
	/// uses to undo a rate sort.
	/// </summary>
	public class _World_Data {
		public class Date {
			/// <summary>
			/// Filled from world_Id, which is split on chr_Underline into six numeric parts: year,
			/// month, day, hour, minute, order.
			/// </summary>
			public int year;
			public int month;
			public int day;
			public int hour;
			public int minute;
			public int order;
		}

		public int id;
		public string world_Id;
		public int width;
		public int height;
		public int rate;
		public string title;
		/// <summary>
		/// Server folder for this world: the world-cloud root plus world_Id with every underscore
		/// replaced by a slash, so each underscore-separated part becomes one directory level.
		/// </summary>
		public string path;
		public Date date = new Date();
	}
	/// <summary>
	/// Per-slot display state for the three visible snapshots; step holds one of
	/// _select.screenshot._step, and timer drives the fade-in.
	/// </summary>
	public class _Screenshot {
		public int step;
		public float timer;
		public Texture2D texture2Ds;
	}
	public class _Select {
		public class Search {
			/// <summary>
			/// These fields stay at their default of zero until Init assigns them through Order, so
			/// before Init all steps compare equal.
			/// </summary>
			public class _Step {
				public int searching;
				public int success;
				public int no_Data;
				public int timeout;
			}
			public class Number {
				/// <summary>
				/// Maximum result counts sent to the server: standard when no filter is set, filter
				/// for keyword and/or date searches.
				/// </summary>
				public readonly int standard = 100;
				public readonly int filter = 50;
			}
			public class Callback {
				/// <summary>
				/// The first star-separated token of a search reply must equal this for the records
				/// after it to be used.
				/// </summary>
				public readonly string success = "Success";
				public readonly string no_Data = "NoData";
			}

			public int id;
			public int step;
			public _Step _step = new _Step();
			public Number number = new Number();
			public Callback callback = new Callback();
		}
		public class Screenshot {
			public class _Step {
				public int standard;
				public int downloading;
				public int appear;
			}
			public class Preload {
				/// <summary>
				/// currect counts screenshots already cached, always contiguous from result 0; max
				/// is how many the preload chain should reach; number is the first batch size.
				/// </summary>
				public int currect;
				public int max;
				public readonly int number = 10;
			}

			/// <summary>
			/// Snapshot slots per page; it sizes the screenshots array, and the page arithmetic
			/// depends on it.
			/// </summary>
			public readonly int number = 3;
			public _Step _step = new _Step();
			public Preload preload = new Preload();
			public readonly string filename = "Screenshot__";
			public AnimationCurve anim_Alpha;
			/// <summary>
			/// Fade-in length in seconds; anim_Alpha maps a timer in 0..time to alpha 0..1.
			/// </summary>
			public readonly float time = 0.5f;
			public int counter;
			/// <summary>
			/// After this many texture loads Select__Screenshot__Check calls
			/// Resources.UnloadUnusedAssets and resets counter.
			/// </summary>
			public readonly int counter_Max = 20;
		}
		public class Filter {
			public class Date {
				public class _Type {
					public int year;
					public int month;
					public int day;
				}

				public int year;
				public int month;
				public int day;
				/// <summary>
				/// Which date part the number pad is editing; it is compared against the _type
				/// values that Init assigns.
				/// </summary>
				public int type;
				public _Type _type = new _Type();
			}

			public string keyword;
			public Date date = new Date();
			public bool rate;
		}
		public class _Text {
			public string title = "WORLD CLOUD";
			public string day = "DD";
			public string month = "MM";
			public string year = "YEAR";
			public string searching = "SEARCHING";
			public string no_Data = "NO DATA";
		}

		/// <summary>
		/// Pages are 1-based; Select__Refresh__Page resets both page and page_Max to 1 when nothing
		/// is cached.
		/// </summary>
		public int page = 1;
		public int page_Max;
		public _Screenshot[] screenshots;
		public List<_World_Data> world_Datas = new List<_World_Data>();
		public Search search = new Search();
		public Screenshot screenshot = new Screenshot();
		public Filter filter = new Filter();
		public _Text _text = new _Text();
	}
	public class _Detail {
		public class Callback {
			public readonly string success = "Success";
			/// <summary>
			/// Reply from the rate endpoint when this account has already rated the world.
			/// </summary>
			public readonly string same_Elvito_Id = "SameElvitoId";
		}
		public class _Text {
			public string title = "DOWNLOAD";
			public string world_Title = "TITLE:";
			public string bottom_Button = "OK";
			public string like = "Like";
			public string login_First = "Please login first.";
			public string rated = "You have already rated.";
		}
		
		public bool rated;
		public Callback callback = new Callback();
		public _Text _text = new _Text();
	}
	public class _Data {
		public class _Text {
			public class Success {
				public string title = "DOWNLOAD SUCCESS";
				public string content = "GO TO THIS WORLD NOW?";
			}

			public string title = "DOWNLOAD";
			public string bottom_Button = "DOWNLOAD";
			public string downloading = "DOWNLOADING";
			public string fail = "DOWNLOAD FAIL";
			public Success success = new Success();
		}
		
		public int page;
		public _Text _text = new _Text();
	}
	public class _Layout {
		public class Screenshot {
			public class Rate {
				public class Heart {
					/// <summary>
					/// The layout numbers below are used by Screenshot__Rate to shift the heart and
					/// widen the rate background as the rate gains digits.
					/// </summary>
					public float x_Standard = -7;
				}
				public class Bg {
					public float width_Standard = 11;
				}

				/// <summary>
				/// Extra width per digit beyond the first.
				/// </summary>
				public float x_Offset = 1.75f;
				public Heart heart = new Heart();
				public Bg bg = new Bg();
			}

			public Rate rate = new Rate();
		}
		public Screenshot screenshot = new Screenshot();
	}

	/// <summary>
	/// Must run once before any Select call; it creates the slot array and step values that
	/// everything else compares against.
	/// </summary>
	public void Init () {
		Select__Init();
	}
	void Select__Init () {
		Select__Init__Search__Step();
		Select__Init__Filter_Type();
		Select__Init__Screenshot__Step();
		Select__Init__Screenshot__Common();
	}
	void Select__Init__Search__Step () {
		// Each group starts Order from -1, so the three groups of step values are assigned
		// independently.
		int n = -1;
		Order(ref n, ref _select.search._step.searching);
		Order(ref n, ref _select.search._step.success);
		Order(ref n, ref _select.search._step.no_Data);
		Order(ref n, ref _select.search._step.timeout);
	}
	void Select__Init__Filter_Type () {
		int n = -1;
		Order(ref n, ref _select.filter.date._type.year);
		Order(ref n, ref _select.filter.date._type.month);
		Order(ref n, ref _select.filter.date._type.day);
	}
	void Select__Init__Screenshot__Step () {
		int n = -1;
		Order(ref n, ref _select.screenshot._step.standard);
		Order(ref n, ref _select.screenshot._step.downloading);
		Order(ref n, ref _select.screenshot._step.appear);
	}
	void Select__Init__Screenshot__Common () {
		// Three slots, from _select.screenshot.number.
		_select.screenshots = new _Screenshot[_select.screenshot.number];
		for(int i = 0; i < _select.screenshots.Length; i++) {
			_select.screenshots[i] = new _Screenshot();
			Zero(ref _select.screenshots[i].step);
		}
		// Linear ramp from alpha 0 at time 0 to alpha 1 at 0.5 s.
		_select.screenshot.anim_Alpha = AnimationCurve.Linear(0, 0, _select.screenshot.time, 1);
	}

	/// <summary>
	/// Is_Back is true when coming back from the detail screen: filters and results are kept, and
	/// only the current page is redrawn. False clears the filters and starts a new search.
	/// </summary>
	public void Select (bool Is_Back = false) {
		mag.ui.message.Disable(_State.network.single.world_Cloud.download.select);
		Browse__Instantiate();
		mag.ui.menu.Enable(mag.ui.menu._id.world_Cloud.browse);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(_select._text.title);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom_Disable();
		Active(mag.ui.menu.item_Page_Root, false);
		Select__Setup(Is_Back);
		mag.sound.Tap();
	}
	/// <summary>
	/// Both the search coroutine and the screenshot coroutine are stopped before the browse object
	/// is destroyed. The results are then cleared after returning to the cloud menu.
	/// </summary>
	public void Select__Back () {
		mag.network.Stop_Coroutine();
		mag.network.Stop_Coroutine( ref mag.network._routine.world_Cloud.screenshot);
		Browse__Destory();
		cloud.Menu();
		Clear();
	}
	public void Select__Close () {
		mag.network.Stop_Coroutine();
		mag.network.Stop_Coroutine( ref mag.network._routine.world_Cloud.screenshot);
		Browse__Destory();
		mag.ui.menu.Close(true);
		Clear();
	}
	void Browse__Instantiate () {
		// The component is fetched and initialised only when Term__Instantiate returns true.
		if ( mag.ui.menu.Term__Instantiate( ref browse_Obj, browse_Prefab, "World_Cloud_Browse")) {
			browse_Cls = browse_Obj.GetComponent<Network__Single__World_Cloud__Browse__Prefab>();
			browse_Cls.Init();
		}
	}
	void Browse__Destory () {
		if (browse_Obj != null) {
			// Unity destroys these at the end of the frame; browse_Cls keeps referring to the
			// destroyed component.
			Destroy(browse_Cls);
			Destroy(browse_Obj);
		}
	}

	/// <summary>
	/// Meant to run every frame while browsing: it checks the search timeout first, then advances
	/// any slot fade.
	/// </summary>
	public void Select__Update () {
		Select__Search__Timeout__Update();
		Select__Screenshot__Update();
	}
	/// <summary>
	/// A fresh entry resets filters, ensures the local folders exist and searches. A return from
	/// detail hides the slots and fills them again from the cache, then resumes preloading. Both
	/// paths then push filter, page and message state into the new browse object.
	/// </summary>
	void Select__Setup (bool Is_Back) {
		if (!Is_Back) {
			Set( ref _select.filter.keyword, string.Empty);
			Zero( ref _select.filter.date.year);
			Zero( ref _select.filter.date.month);
			Zero( ref _select.filter.date.day);
			False( ref _select.filter.rate);
			Directory_Create(_Path.local.temporary);
			Directory_Create(_Path.local.world_Cloud);
			Select__Search();
		} else {
			Select__Screenshot__Close();
			Select__Screenshot__Check();
			Select__Screenshot__Preload__Check();
		}
		Select__Refresh();
	}
	void Select__Refresh () {
		Select__Refresh__Filter__Keyword();
		Select__Refresh__Filter__Date();
		Select__Refresh__Filter__Rate();
		Select__Refresh__Page();
		Select__Refresh__Message();
	}
	void Select__Refresh__Filter__Keyword () {
		Label_Text( ref browse_Cls.keyword_Label, _select.filter.keyword);
	}
	/// <summary>
	/// The date buttons cascade: month is shown only when a year is set, and day only when a month
	/// is set. Clearing the year zeroes and hides month and day, even if they were set.
	/// </summary>
	void Select__Refresh__Filter__Date () {
		Active(browse_Cls.button_Year_Obj, true);
		if (Term__Select__Refresh__Filter__Date(_select.filter.date.year, browse_Cls.button_Year_Text_Objs, ref browse_Cls.button_Year_Text_Labels, _select._text.year)) {
			Active(browse_Cls.button_Month_Obj, true);
			if (Term__Select__Refresh__Filter__Date(_select.filter.date.month, browse_Cls.button_Month_Text_Objs, ref browse_Cls.button_Month_Text_Labels, _select._text.month)) {
				Active(browse_Cls.button_Day_Obj, true);
				Term__Select__Refresh__Filter__Date(_select.filter.date.day, browse_Cls.button_Day_Text_Objs, ref browse_Cls.button_Day_Text_Labels, _select._text.day);
			} else {
				Zero( ref _select.filter.date.day);
				Active(browse_Cls.button_Day_Obj, false);
			}
		} else {
			Zero( ref _select.filter.date.month);
			Zero( ref _select.filter.date.day);
			Active(browse_Cls.button_Month_Obj, false);
			Active(browse_Cls.button_Day_Obj, false);
		}
	}
	/// <summary>
	/// Returns true when Value is non-zero. Zero shows the placeholder text in grey; a number is
	/// shown in the bitmap font in black.
	/// </summary>
	bool Term__Select__Refresh__Filter__Date (int Value, GameObject[] Text_Objs, ref UILabel[] Text_Labels, string Text) {
		if (Value == 0) {
			Language_Set( Text_Objs, ref Text_Labels, Text);
			Language_Color( ref Text_Labels, _Palette._grey._30);
			return false;
		} else {
			Language_Set( Text_Objs, ref Text_Labels, Value.ToString(), _Language.font_Type.bitmap);
			Language_Color( ref Text_Labels, _Palette.black, _Language.font_Type.bitmap);
			return true;
		}
	}
	void Select__Refresh__Filter__Rate () {
		if (_select.filter.rate) {
			Sprite_Color( ref browse_Cls.button__Sort__Rate__Arrow__Sprite, _Palette.white);
			Sprites_Color( ref browse_Cls.button__Sort__Rate__Bg__Sprites, _Palette.red);
		} else {
			Sprite_Color( ref browse_Cls.button__Sort__Rate__Arrow__Sprite, _Palette._grey._30);
			Sprites_Color( ref browse_Cls.button__Sort__Rate__Bg__Sprites, _Palette.white);
		}
	}
	/// <summary>
	/// The page count is based on screenshots cached so far, not on the total results. It grows as
	/// the preload chain advances and runs only while the select state is current.
	/// </summary>
	void Select__Refresh__Page () {
		if (mag.main.Term__State(_State.network.single.world_Cloud.download.select)) {
			if (_select.screenshot.preload.currect > 0) {
				Set( ref _select.page_Max, mag.ui.menu.Page_Max_Set(_select.screenshot.preload.currect, browse_Cls.snapshot_Objs));
			} else {
				One( ref _select.page);
				One( ref _select.page_Max);
			}
			Select__Refresh__Page_Button();
		}
	}
	void Select__Refresh__Page_Button () {
		mag.ui.menu.Page_Button_Check(_select.page, _select.page_Max, browse_Cls.button__Page__Roots);
	}
	/// <summary>
	/// The message panel is shown only while the result list is empty; its text follows the search
	/// step, and a success step with no results leaves the text unchanged.
	/// </summary>
	void Select__Refresh__Message () {
		if (_select.world_Datas.Count > 0) {
			Active(browse_Cls.message_Root, false);
		} else {
			Active(browse_Cls.message_Root, true);
			if (_select.search.step == _select.search._step.searching) {
				Language_Set(browse_Cls.message_Text_Objs, ref browse_Cls.message_Text_Labels, _select._text.searching);
			} else if (_select.search.step == _select.search._step.no_Data) {
				Language_Set(browse_Cls.message_Text_Objs, ref browse_Cls.message_Text_Labels, _select._text.no_Data);
			} else if (_select.search.step == _select.search._step.timeout) {
				Language_Set(browse_Cls.message_Text_Objs, ref browse_Cls.message_Text_Labels, mag.network._text.connect.timeout.title);
			}
		}
	}
	/// <summary>
	/// Incrementing id invalidates any running search or preload coroutine, because each captures
	/// the id at start and compares it after its request. Results and cached screenshot files are
	/// wiped, since new results reuse indexes.
	/// </summary>
	void Select__Search () {
		_select.search.id++;
		Set( ref _select.search.step, _select.search._step.searching);
		Clear();
		Screenshot__Delete();
		Select__Refresh__Page();
		Select__Refresh__Message();
		Select__Screenshot__Close();
		cloud.Transfer_Timer__Start(cloud._transfer._time.txt);
		// Stored in _routine.main so that mag.network.Stop_Coroutine() can cancel it on timeout or
		// navigation.
		mag.network._routine.main = StartCoroutine(Select__Search_());
		mag.network.Stop_Coroutine( ref mag.network._routine.world_Cloud.screenshot);
	}
	/// <summary>
	/// Picks one of four endpoints: standard with no filter (max 100 results), date, keyword, or
	/// date_Keyword (max 50 each). All four parse the reply the same way.
	/// </summary>
	IEnumerator Select__Search_ () {
		int m_Search_Id = _select.search.id;

		WWWForm m_Form = new WWWForm();
		m_Form.AddField("Post__Login__Url", mag.network._server.login.url);
		m_Form.AddField("Post__Login__Username", mag.network._server.login.username);
		m_Form.AddField("Post__Login__Password", mag.network._server.login.password);
		m_Form.AddField("Post__Database__World", mag.network._server.database.world);
		m_Form.AddField("Post__Database__World_List", mag.network._server.database.world_List);
		m_Form.AddField("Post__Table__World", mag.network._server.table.world);
		m_Form.AddField("Post__Table__Rate", mag.network._server.table.world_List.rate);
		if (_select.filter.keyword == string.Empty) {
			if (_select.filter.date.year == 0 && _select.filter.date.month == 0 && _select.filter.date.day == 0) {
				m_Form.AddField("Post__Search__Number__Max", _select.search.number.standard);
				WWW m_Post = new WWW(_Path.url.server.world_Cloud.search.standard, m_Form);
				yield return m_Post;

				// The reply is used only if the request succeeded, the select screen is still
				// active and no newer search has started.
				if (m_Post.error == null && mag.main.Term__State(_State.network.single.world_Cloud.download.select) && _select.search.id == m_Search_Id) {
					// Token 0 is the status and each later token is one record; for tokens
					// [Success, A, B], m_Data becomes [A, B]. A bare Success, with one token, is
					// treated as no data.
					string[] m_String = String_Resolve(m_Post.text, chr_Star);
					int n = 0;
					int m = 1;

					if (m_String[n] == _select.search.callback.success && m_String.Length > m) {
						string[] m_Data = new string[m_String.Length - m];
						for(int i = 0; i < m_Data.Length; i++) {
							Set( ref m_Data[i], m_String[m + i]);
						}
						Select__Search__Success(m_Data);
					} else {
						Set( ref _select.search.step, _select.search._step.no_Data);
						Select__Refresh__Message();
					}
				}
				m_Post.Dispose();
			} else {
				m_Form.AddField("Post__Search__Number__Max", _select.search.number.filter);
				m_Form.AddField("Post__Year", _select.filter.date.year);
				m_Form.AddField("Post__Month", _select.filter.date.month);
				m_Form.AddField("Post__Day", _select.filter.date.day);
				WWW m_Post = new WWW(_Path.url.server.world_Cloud.search.date, m_Form);
				yield return m_Post;

				if (m_Post.error == null && mag.main.Term__State(_State.network.single.world_Cloud.download.select) && _select.search.id == m_Search_Id) {
					string[] m_String = String_Resolve(m_Post.text, chr_Star);
					int n = 0;
					int m = 1;

					if (m_String[n] == _select.search.callback.success && m_String.Length > m) {
						string[] m_Data = new string[m_String.Length - m];
						for(int i = 0; i < m_Data.Length; i++) {
							Set( ref m_Data[i], m_String[m + i]);
						}
						Select__Search__Success(m_Data);
					} else {
						Set( ref _select.search.step, _select.search._step.no_Data);
						Select__Refresh__Message();
					}
				}
				m_Post.Dispose();
			}
		} else {
			if (_select.filter.date.year == 0 && _select.filter.date.month == 0 && _select.filter.date.day == 0) {
				m_Form.AddField("Post__Search__Number__Max", _select.search.number.filter);
				m_Form.AddField("Post__Keyword", _select.filter.keyword);
				WWW m_Post = new WWW(_Path.url.server.world_Cloud.search.keyword, m_Form);
				yield return m_Post;

				if (m_Post.error == null && mag.main.Term__State(_State.network.single.world_Cloud.download.select) && _select.search.id == m_Search_Id) {
					string[] m_String = String_Resolve(m_Post.text, chr_Star);
					int n = 0;
					int m = 1;

					if (m_String[n] == _select.search.callback.success && m_String.Length > m) {
						string[] m_Data = new string[m_String.Length - m];
						for(int i = 0; i < m_Data.Length; i++) {
							Set( ref m_Data[i], m_String[m + i]);
						}
						Select__Search__Success(m_Data);
					} else {
						Set( ref _select.search.step, _select.search._step.no_Data);
						Select__Refresh__Message();
					}
				}
				m_Post.Dispose();
			} else {
				m_Form.AddField("Post__Search__Number__Max", _select.search.number.filter);
				m_Form.AddField("Post__Year", _select.filter.date.year);
				m_Form.AddField("Post__Month", _select.filter.date.month);
				m_Form.AddField("Post__Day", _select.filter.date.day);
				m_Form.AddField("Post__Keyword", _select.filter.keyword);
				WWW m_Post = new WWW(_Path.url.server.world_Cloud.search.date_Keyword, m_Form);
				yield return m_Post;

				if (m_Post.error == null && mag.main.Term__State(_State.network.single.world_Cloud.download.select) && _select.search.id == m_Search_Id) {
					string[] m_String = String_Resolve(m_Post.text, chr_Star);
					int n = 0;
					int m = 1;

					if (m_String[n] == _select.search.callback.success && m_String.Length > m) {
						string[] m_Data = new string[m_String.Length - m];
						for(int i = 0; i < m_Data.Length; i++) {
							Set( ref m_Data[i], m_String[m + i]);
						}
						Select__Search__Success(m_Data);
					} else {
						Set( ref _select.search.step, _select.search._step.no_Data);
						Select__Refresh__Message();
					}
				}
				m_Post.Dispose();
			}
		}
		// Still searching at this point means the request failed, so it is shown as a timeout; a
		// stale or abandoned search leaves the message alone.
		if (_select.search.step == _select.search._step.searching && _select.search.id == m_Search_Id && mag.main.Term__State(_State.network.single.world_Cloud.download.select)) {
			Set( ref _select.search.step, _select.search._step.timeout);
			Select__Refresh__Message();
		}
		// Runs for every path through the coroutine, including stale ones.
		cloud.Transfer_Timer__End();
	}
	/// <summary>
	/// Each record is split on '¦' into world_Id, width, height, rate and title, in that order, and
	/// appended to world_Datas. The optional rate sort follows, then the first preload batch.
	/// </summary>
	void Select__Search__Success (string[] Data) {
		for(int a = 0; a < Data.Length; a++) {
			string[] m_World_Data = String_Resolve(Data[a], '¦');

			_select.world_Datas.Add(new _World_Data());
			// n indexes the entry just added, and it is also stored as id to remember the server
			// order.
			int n = Last(_select.world_Datas.Count);
			Set( ref _select.world_Datas[n].id, n);

			int m = 0;
			Set( ref _select.world_Datas[n].world_Id, m_World_Data[m]);
			m++;
			string[] m_World_Id = String_Resolve(_select.world_Datas[n].world_Id, chr_Underline);

			int l = 0;
			Set( ref _select.world_Datas[n].date.year, String__To__Int(m_World_Id[l]));
			l++;
			Set( ref _select.world_Datas[n].date.month, String__To__Int(m_World_Id[l]));
			l++;
			Set( ref _select.world_Datas[n].date.day, String__To__Int(m_World_Id[l]));
			l++;
			Set( ref _select.world_Datas[n].date.hour, String__To__Int(m_World_Id[l]));
			l++;
			Set( ref _select.world_Datas[n].date.minute, String__To__Int(m_World_Id[l]));
			l++;
			Set( ref _select.world_Datas[n].date.order, String__To__Int(m_World_Id[l]));
			l++;

			Set( ref _select.world_Datas[n].width, String__To__Int(m_World_Data[m]));
			m++;
			Set( ref _select.world_Datas[n].height, String__To__Int(m_World_Data[m]));
			m++;
			Set( ref _select.world_Datas[n].rate, String__To__Int(m_World_Data[m]));
			m++;
			Set( ref _select.world_Datas[n].title, m_World_Data[m]);
			m++;

			Set( ref _select.world_Datas[n].path, _Path.url.server.world_Cloud.root + _select.world_Datas[n].world_Id.Replace("_", "/"));
		}
		if (_select.filter.rate) {
			Select__Sort__Rate_();
		}

		Set( ref _select.search.step, _select.search._step.success);
		Select__Refresh__Message();
		// The first preload batch is capped at 10 or the result count, whichever is smaller: 4
		// results give max 4, and 25 give max 10.
		if (_select.world_Datas.Count < _select.screenshot.preload.number) {
			Set( ref _select.screenshot.preload.max, _select.world_Datas.Count);
		} else {
			Set( ref _select.screenshot.preload.max, _select.screenshot.preload.number);
		}
		Select__Screenshot__Preload__Check();
	}
	/// <summary>
	/// Fires once the transfer timer expires while a transfer is active. It cancels the main
	/// coroutine, ends the timer and shows the timeout message.
	/// </summary>
	public void Select__Search__Timeout__Update () {
		if (cloud._transfer.active && cloud.Term__Transfer_Timer()) {
			mag.network.Stop_Coroutine();
			cloud.Transfer_Timer__End();
			Set( ref _select.search.step, _select.search._step.timeout);
			Select__Refresh__Message();
		}
	}

	/// <summary>
	/// After a re-sort, slots hold textures for old positions, so all slot state is reset and the
	/// view returns to page 1. Preload restarts from 0, but files are keyed by world_Id, so already
	/// cached screenshots are counted again without downloading.
	/// </summary>
	void Select__Sort_ () {
		for(int s = 0; s < _select.screenshots.Length; s++) {
			Zero( ref _select.screenshots[s].step);
			_select.screenshots[s].texture2Ds = null;
		}
		One( ref _select.page);
		Select__Screenshot__Close();
		Zero( ref _select.screenshot.preload.currect);
		Select__Screenshot__Preload__Check();
		Select__Screenshot__Check();
		Select__Refresh__Page();
	}
	void Select__Sort__Date () {
		Select__Sort__Date_();
		Select__Sort_();
	}
	/// <summary>
	/// Rebuilds server order by pulling out id 0, then id 1, and so on, scanning the shrinking list
	/// each time. This relies on ids being exactly 0..Count-1, as Select__Search__Success assigns
	/// them.
	/// </summary>
	void Select__Sort__Date_ () {
		List<_World_Data> m_Sorted = new List<_World_Data>();

		int id = 0;
		int count = _select.world_Datas.Count;
		while (id < count) {
			for(int i = 0; i < _select.world_Datas.Count; i++) {
				if (_select.world_Datas[i].id == id) {
					m_Sorted.Add(_select.world_Datas[i]);
					if (_select.world_Datas.Count == 1) {
						_select.world_Datas.Clear();
					} else {
						_select.world_Datas.RemoveAt(i);
					}
					id++;
					break;
				}
			}
		}

		_select.world_Datas.Clear();
		for(int i = 0; i < m_Sorted.Count; i++) {
			_select.world_Datas.Add(m_Sorted[i]);
		}
	}
	void Select__Sort__Rate () {
		Select__Sort__Rate_();
		Select__Sort_();
	}
	/// <summary>
	/// Selection sort by rate, highest first. The strict &gt; keeps the earlier entry on ties, and
	/// when every remaining rate is 0 it takes index 0, so the existing order is kept. Rates
	/// [2,5,5,0] become [5,5,2,0].
	/// </summary>
	void Select__Sort__Rate_ () {
		List<_World_Data> m_Sorted = new List<_World_Data>();

		for(int n = 0, count = _select.world_Datas.Count; n < count; n++) {
			int x = 0;
			int rate = 0;
			for(int i = 0; i < _select.world_Datas.Count; i++) {
				if (_select.world_Datas[i].rate > rate) {
					Set( ref x, i);
					Set( ref rate, _select.world_Datas[i].rate);
				}
			}
			m_Sorted.Add(_select.world_Datas[x]);
			if (_select.world_Datas.Count == 1) {
				_select.world_Datas.Clear();
			} else {
				_select.world_Datas.RemoveAt(x);
			}
		}

		_select.world_Datas.Clear();
		for(int i = 0; i < m_Sorted.Count; i++) {
			_select.world_Datas.Add(m_Sorted[i]);
		}
	}

	/// <summary>
	/// Hiding every slot matters because Select__Screenshot__Check fills only inactive slots.
	/// </summary>
	void Select__Screenshot__Close () {
		for(int s = 0; s < _select.screenshots.Length; s++) {
			Active(browse_Cls.snapshot_Objs[s], false);
		}
	}
	/// <summary>
	/// First skips over results whose screenshot file already exists, stopping at the first missing
	/// one. If the cache is still short of max, it restarts the download coroutine for result
	/// currect. Each successful download calls back here, forming a chain.
	/// </summary>
	void Select__Screenshot__Preload__Check () {
		if (_select.screenshot.preload.currect < _select.screenshot.preload.max) {
			for(int it = _select.screenshot.preload.currect; it < _select.screenshot.preload.max; it++) {
				string m_Path = Select__Screenshot__Path(it);
				if (File_Exist(m_Path)) {
					_select.screenshot.preload.currect++;
				} else {
					break;
				}
			}
		}

		if (_select.screenshot.preload.currect < _select.screenshot.preload.max) {
			mag.network.Stop_Coroutine( ref mag.network._routine.world_Cloud.screenshot);
			mag.network._routine.world_Cloud.screenshot = StartCoroutine(Select__Screenshot__Preload_());
		}
	}
	/// <summary>
	/// Downloads the screenshot for result currect. Stopping the chain on failure means nothing
	/// retries until another call to Select__Screenshot__Preload__Check (back from detail, page
	/// change or zoom return).
	/// </summary>
	IEnumerator Select__Screenshot__Preload_ () {
		int m_Search_Id = _select.search.id;
		string m_Path_Download = _select.world_Datas[_select.screenshot.preload.currect].path + str_Symbol_Slash + mag.ui.menu.world.worlds.screenshot.file_Name;

		WWW www = new WWW(m_Path_Download);
		yield return www;

		// currect < max guards against Clear having reset the counters while the request was in
		// flight.
		if (www.error == null && mag.main.Term__State(_State.network.single.world_Cloud.download.select) && _select.screenshot.preload.currect < _select.screenshot.preload.max && _select.search.id == m_Search_Id) {
			string m_Path = Select__Screenshot__Path(_select.screenshot.preload.currect);
			File_Write_PNG(m_Path, www.texture);

			// Passing the index makes the slot showing this result fade in instead of appearing at
			// full alpha.
			Select__Screenshot__Check(_select.screenshot.preload.currect);
			_select.screenshot.preload.currect++;
			Select__Screenshot__Preload__Check();
			Select__Refresh__Page();
		}
		www.Dispose();
	}
	/// <summary>
	/// Fills each inactive slot whose result is cached, loads its texture and draws its rate. The
	/// default Appear_Id of -1 matches no result, so cache-only redraws show every slot at full
	/// alpha.
	/// </summary>
	void Select__Screenshot__Check (int Appear_Id = -1) {
		if (mag.main.Term__State(_State.network.single.world_Cloud.download.select)) {
			for(int s = 0; s < _select.screenshots.Length; s++) {
				// Converts page and slot to a result index; when w is past the results or the
				// cache, the slot stays hidden.
				int w = mag.ui.menu.Slot_To_Id( _select.page, browse_Cls.snapshot_Objs, s);
				if (w < _select.world_Datas.Count && w <= _select.screenshot.preload.currect && !browse_Cls.snapshot_Objs[s].active) {
					string m_Path = Select__Screenshot__Path(w);
					if (File_Exist(m_Path)) {
						Active(browse_Cls.snapshot_Objs[s], true);
						Texture_Load_File( ref _select.screenshots[s].texture2Ds, m_Path);
						browse_Cls.snapshot_Textures[s].mainTexture = _select.screenshots[s].texture2Ds;
						Screenshot__Rate( ref browse_Cls.snapshot__Rate__Value__Labels[s], browse_Cls.snapshot__Rate__Heart__Objs[s], ref browse_Cls.snapshot__Rate__Bg__Sprites[s], w);
						if (w == Appear_Id) {
							browse_Cls.snapshot_Textures[s].alpha = 0;
							Sprite_Alpha( ref browse_Cls.snapshot_Bg_Sprites[s], 0);
							Set( ref _select.screenshots[s].step, _select.screenshot._step.appear);
							Zero( ref _select.screenshots[s].timer);
						} else {
							browse_Cls.snapshot_Textures[s].alpha = 1;
							Sprite_Alpha( ref browse_Cls.snapshot_Bg_Sprites[s], 1);
							Set( ref _select.screenshots[s].step, _select.screenshot._step.standard);
						}
						_select.screenshot.counter++;
					}
				}
			}
			if (_select.screenshot.counter >= _select.screenshot.counter_Max) {
				Zero( ref _select.screenshot.counter);
				Resources.UnloadUnusedAssets();
			}
		}
	}
	/// <summary>
	/// Cache file is the local world-cloud folder plus "Screenshot__" plus world_Id plus str_Png,
	/// so it survives re-sorting but is deleted by the next search.
	/// </summary>
	string Select__Screenshot__Path (int Id) {
		return _Path.local.world_Cloud + str_Symbol_Slash + _select.screenshot.filename + _select.world_Datas[Id].world_Id + str_Png;
	}
	/// <summary>
	/// Advances each fading slot while results are shown. Once Term_Timer reports the 0.5 s span
	/// done, the slot snaps to full alpha and the standard step; until then alpha follows
	/// anim_Alpha at the slot's timer.
	/// </summary>
	void Select__Screenshot__Update () {
		if (_select.search.step == _select.search._step.success) {
			for(int s = 0; s < _select.screenshots.Length; s++) {
				if (_select.screenshots[s].step == _select.screenshot._step.appear) {
					if ( Term_Timer( ref _select.screenshots[s].timer, _select.screenshot.time)) {
						browse_Cls.snapshot_Textures[s].alpha = 1;
						Sprite_Alpha( ref browse_Cls.snapshot_Bg_Sprites[s], 1);
						Set( ref _select.screenshots[s].step, _select.screenshot._step.standard);
					} else {
						browse_Cls.snapshot_Textures[s].alpha = _select.screenshot.anim_Alpha.Evaluate(_select.screenshots[s].timer);
						Sprite_Alpha( ref browse_Cls.snapshot_Bg_Sprites[s], _select.screenshot.anim_Alpha.Evaluate(_select.screenshots[s].timer));
					}
				}
			}
		}
	}
	/// <summary>
	/// Extends the preload window to 10 plus three per page past the first, capped at the result
	/// count. Page 4 with 30 results gives 10 + 3*3 = 19.
	/// </summary>
	void Select__Screenshot__Preload__Page_Change () {
		int print_screen_index = _select.screenshot.preload.number + (_select.page - 1) * _select.screenshots.Length;
		if (_select.world_Datas.Count > print_screen_index) {
			Set( ref _select.screenshot.preload.max, print_screen_index);
		} else {
			Set( ref _select.screenshot.preload.max, _select.world_Datas.Count);
		}
		Select__Screenshot__Preload__Check();
	}

	void Select__Filter__End () {
		Select__Search();
	}
	public void Select__Input__Keyword () {
		mag.ui.Keyboard__Open(_State.network.single.world_Cloud.download.select_Keyboard_Keyword, TouchScreenKeyboardType.Default, _select.filter.keyword);
		mag.sound.Tap();
	}
	/// <summary>
	/// Applies the keyboard text only when it differs from the current keyword. It crops the text
	/// to cloud._detail.world_Title_Length and runs a new search. The previous state is restored
	/// whether or not anything changed.
	/// </summary>
	public void Select__Keyboard__Keyword__Update () {
		if ( mag.ui.keyboard.done) {
			if (mag.ui.keyboard != null && _select.filter.keyword != mag.ui.keyboard.text) {
				if (mag.ui.keyboard.text.Length > 0) {
					string m_String = mag.ui.keyboard.text;
					String_Crop_Tail(ref m_String, cloud._detail.world_Title_Length);
					Set( ref _select.filter.keyword, m_String);
				} else {
					Set( ref _select.filter.keyword, string.Empty);
				}
				Select__Refresh__Filter__Keyword();
				Select__Filter__End();
			}
			mag.main.State__Set(mag.main.state_Prev);
		}
	}
	/// <summary>
	/// The number pad opens only on mobile platforms; the stored type tells the date update which
	/// part the typed number replaces.
	/// </summary>
	public void Select__Input__Date (int Type) {
		if ( Term_Platform_Mobile()) {
			Set( ref _select.filter.date.type, Type);
			mag.ui.Keyboard__Open(_State.network.single.world_Cloud.download.select_Keyboard_Filter, TouchScreenKeyboardType.NumberPad, string.Empty);
		}
		mag.sound.Tap();
	}
	/// <summary>
	/// Works on a copy of the date: the edited part is replaced by the parsed number and passed
	/// through Date_Check. Non-numeric input leaves the copy unchanged, so no search is run.
	/// </summary>
	public void Select__Keyboard__Date__Update () {
		if (mag.ui.keyboard.done) {
			if (mag.ui.Term__Keyboard__Inputted()) {
				int year = _select.filter.date.year;
				int month = _select.filter.date.month;
				int day = _select.filter.date.day;

				int m;
				if (int.TryParse(mag.ui.keyboard.text, out m)) {
					if (_select.filter.date.type == _select.filter.date._type.year) {
						Set( ref year, m);
					} else if (_select.filter.date.type == _select.filter.date._type.month) {
						Set( ref month, m);
					} else if (_select.filter.date.type == _select.filter.date._type.day) {
						Set( ref day, m);
					}
					Date_Check( ref year, ref month, ref day);
				}

				// A new search runs only when the checked date differs from the current filter.
				if (!Term_Date_Same(_select.filter.date.year, _select.filter.date.month, _select.filter.date.day, year, month, day)) {
					Set( ref _select.filter.date.year, year);
					Set( ref _select.filter.date.month, month);
					Set( ref _select.filter.date.day, day);
					Select__Refresh__Filter__Date();
					Select__Filter__End();
				}
			}
			mag.main.State__Set(mag.main.state_Prev);
		}
	}
	/// <summary>
	/// The flag always toggles, but results are re-sorted only when a search has succeeded;
	/// otherwise Select__Search__Success applies the flag to the next results.
	/// </summary>
	public void Select__Input__Sort__Rate () {
		Switch( ref _select.filter.rate);
		Select__Refresh__Filter__Rate();
		if (_select.search.step == _select.search._step.success) {
			if (_select.filter.rate) {
				Select__Sort__Rate();
			} else {
				Select__Sort__Date();
			}
		}
		mag.sound.Tap();
	}
	public void Select__Input__To__Detail (int Id) {
		mag.network.Stop_Coroutine();
		mag.network.Stop_Coroutine( ref mag.network._routine.world_Cloud.screenshot);
		Set( ref slot_Id, Id);
		// Slot_To_Id is given the slot count (3) here, rather than the slot objects used
		// elsewhere.
		Set( ref world_Data_Id, mag.ui.menu.Slot_To_Id(_select.page, _select.screenshots.Length, slot_Id));
		Browse__Destory();
		Detail();
	}
	/// <summary>
	/// Only the screenshot coroutine is stopped; Select__From__Screenshot__Zoom restores the select
	/// state and restarts the preload chain from the cache.
	/// </summary>
	public void Select__Input__Screenshot__Zoom (int Id) {
		mag.network.Stop_Coroutine( ref mag.network._routine.world_Cloud.screenshot);
		Set( ref slot_Id, Id);
		mag.ui.texture._Start(mag.ui.texture.__state.world_Cloud.download.select);
	}
	public void Select__From__Screenshot__Zoom () {
		mag.main.State__Set(_State.network.single.world_Cloud.download.select);
		Select__Screenshot__Preload__Check();
	}
	/// <summary>
	/// Toggle is added to the page as is. The slots are hidden and filled again from the cache
	/// before the preload window is widened for the new page.
	/// </summary>
	public void Select__Input__Page (int Toggle) {
		_select.page += Toggle;
		Select__Refresh__Page_Button();
		Select__Screenshot__Close();
		Select__Screenshot__Check();
		Select__Screenshot__Preload__Page_Change();
		mag.sound.Tap();
	}

	public void Detail () {
		mag.ui.message.Disable(_State.network.single.world_Cloud.download.detail);
		cloud.Detail__Instantiate();
		mag.ui.menu.Enable(mag.ui.menu._id.world_Cloud.detail);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(_detail._text.title);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom(mag.ui.menu.world.worlds.bottom_Button.position, _detail._text.bottom_Button);
		mag.ui.menu.Bottom_Button_On();
		Active(mag.ui.menu.item_Page_Root, false);
		Detail__Setup();
		mag.sound.Tap();
	}
	/// <summary>
	/// Select(true) rebuilds the browse object and redraws from the kept results instead of
	/// searching again.
	/// </summary>
	public void Detail__Back () {
		cloud.Detail__Destory();
		Select(true);
	}
	public void Detail__Close () {
		cloud.Detail__Close();
		Clear();
	}
	/// <summary>
	/// Clears the rated flag for this visit and shows the texture already loaded for the tapped
	/// slot, with no reload. The world size is written as width * height in the layout direction.
	/// </summary>
	void Detail__Setup () {
		False( ref _detail.rated);

		Active(cloud.detail_Cls.snapshot_Texture_Obj, true);
		cloud.detail_Cls.snapshot_Texture.mainTexture = _select.screenshots[slot_Id].texture2Ds;
		Active(cloud.detail_Cls.snapshot_Empty_Obj, false);
		Active(cloud.detail_Cls.snapshot_Text_Root, false);

		Screenshot__Rate( ref cloud.detail_Cls.snapshot__Rate__Value__Label, cloud.detail_Cls.snapshot__Rate__Heart__Obj, ref cloud.detail_Cls.snapshot__Rate__Bg__Sprite, world_Data_Id);
		Language_Set(cloud.detail_Cls.button__Rate__Text__Objs, ref cloud.detail_Cls.button__Rate__Text__Labels, _detail._text.like);

		Active(cloud.detail_Cls.world_Size_Label_Obj, true);
		int width = _select.world_Datas[world_Data_Id].width;
		int height = _select.world_Datas[world_Data_Id].height;
		string m = String_Combine_Layout_Direction(width.ToString(), " * ", height.ToString());
		Label_Text( ref cloud.detail_Cls.world_Size_Label, m);

		Language_Set(cloud.detail_Cls.title_Text_Objs, ref cloud.detail_Cls.title_Text_Labels, _detail._text.world_Title);
		cloud.Detail__World_Title__Set(_select.world_Datas[world_Data_Id].title);
		Label_Text( ref cloud.detail_Cls.title_Input_Name_Label, cloud._detail.world_Title);
		Active(cloud.detail_Cls.title_Input_Pen_Obj, false);
		Active(cloud.detail_Cls.title_Input_Bg_Obj, false);
	}
	/// <summary>
	/// Needs a logged-in account. rated is set before the request, so repeated taps send one
	/// request per detail visit even if that request fails.
	/// </summary>
	void Detail__Rate () {
		if (Global.account.is_Logined) {
			if (!_detail.rated) {
				True( ref _detail.rated);
				mag.network._routine.background = StartCoroutine(Detail__Rate_());
			}
		} else {
			mag.ui.Note(_detail._text.login_First, mag.ui._note.times._short);
		}
		mag.sound.Tap();
	}
	/// <summary>
	/// A Success reply increments the local rate and redraws the label; SameElvitoId shows the
	/// already-rated note. Any other reply, or a reply arriving after leaving the detail screen, is
	/// ignored.
	/// </summary>
	IEnumerator Detail__Rate_ () {
		WWWForm m_Form = new WWWForm();
		m_Form.AddField("Post__Login__Url", mag.network._server.login.url);
		m_Form.AddField("Post__Login__Username", mag.network._server.login.username);
		m_Form.AddField("Post__Login__Password", mag.network._server.login.password);
		m_Form.AddField("Post__Database__World_List", mag.network._server.database.world_List);
		m_Form.AddField("Post__Table__Rate", mag.network._server.table.world_List.rate);
		m_Form.AddField("Post__World_ID", _select.world_Datas[world_Data_Id].world_Id);
		m_Form.AddField("Post__Elvito_ID", Global.account.elvito_Id);
		WWW m_Post = new WWW(_Path.url.server.world_Cloud.download.rate, m_Form);
		yield return m_Post;

		if (m_Post.error == null && mag.main.Term__State(_State.network.single.world_Cloud.download.detail)) {
			if (m_Post.text == _detail.callback.success) {
				_select.world_Datas[world_Data_Id].rate++;
				Screenshot__Rate( ref cloud.detail_Cls.snapshot__Rate__Value__Label, cloud.detail_Cls.snapshot__Rate__Heart__Obj, ref cloud.detail_Cls.snapshot__Rate__Bg__Sprite, world_Data_Id);
			} else if (m_Post.text == _detail.callback.same_Elvito_Id) {
				mag.ui.Note(_detail._text.rated, mag.ui._note.times._short);
			}
		}
		m_Post.Dispose();
	}
	public void Input__Detail__Like () {
		Detail__Rate();
	}
	public void Input__Detail__To__Data () {
		cloud.Detail__Destory();
		Data();
	}

	/// <summary>
	/// Reuses the menu's world slot layout so the player can pick a local slot to save the
	/// downloaded world into.
	/// </summary>
	void Data () {
		mag.ui.message.Disable(_State.network.single.world_Cloud.download.data);
		mag.ui.menu.Enable(mag.ui.menu._id.data);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(_data._text.title);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom(mag.ui.menu.world.worlds.bottom_Button.position, _data._text.bottom_Button);
		Active(mag.ui.menu.item_Page_Root, false);
		mag.ui.menu.world.Data_Layout();
		Data__Setup();
		mag.sound.Tap();
	}
	void Data__Setup () {
		Set( ref mag.ui.menu.world.worlds.state, mag.ui.menu.world.worlds.states.cloud.download);
		One( ref _data.page);
		mag.ui.menu.world.Data_Slot_Reset();
		mag.ui.menu.world.Data_Slot_Refresh();
	}
	public void Data__Close () {
		mag.network.Stop_Coroutine();
		mag.ui.menu.Close(true);
		Clear();
	}

	/// <summary>
	/// An occupied slot asks for overwrite confirmation first; an empty slot downloads at once and
	/// clears Is_Effect.
	/// </summary>
	public void Data__Input__Button (ref bool Is_Effect) {
		if ( mag.ui.menu.world.Slot__Exist__Check(mag.ui.menu.world.worlds.slot.id_Select)) {
			Data__Confirm();
		} else {
			False( ref Is_Effect);
			Data__Download__Start();
		}
	}
	void Data__Confirm () {
		mag.ui.message.Confirm(_State.network.single.world_Cloud.download.data_Confirm, mag.ui.menu.world.worlds._text.save.confirm.title, mag.ui.menu.world.worlds._text.save.confirm.content);
		mag.sound.Tap();
	}
	/// <summary>
	/// Shows progress and starts deleting the selected slot with the world_Cloud_Download state.
	/// </summary>
	public void Data__Confirm__Yes () {
		mag.ui.message.Progress(_data._text.downloading, false);
		mag.data.delete._Start(mag.ui.menu.world.worlds.slot.id_Select, mag.data.delete.__state.world_Cloud_Download);
		mag.sound.Tap();
	}
	public void Data__Confirm__No () {
		mag.ui.message.Disable(_State.network.single.world_Cloud.download.data);
		mag.sound.Tap();
	}
	/// <summary>
	/// Slot id 0 is ignored; otherwise a new directory path for the slot is created, the transfer
	/// timer starts and the download coroutine is stored as the main routine.
	/// </summary>
	public void Data__Download__Start () {
		int n = mag.ui.menu.world.worlds.slot.id_Select;
		if (n != 0) {
			mag.ui.message.Info_Content(_State.network.single.world_Cloud.download.downloading, _data._text.downloading, false);
			Set( ref mag.data._key.directory.path, mag.data.Directory__New(n));
			Directory_Create(mag.data._key.directory.path);
			cloud.Transfer_Timer__Start(cloud._transfer._time.screenshot);
			mag.network._routine.main = StartCoroutine(Data__Downloading());
		}
	}
	/// <summary>
	/// Downloads the world zip from the chosen result's folder, writes it into the local
	/// world-cloud folder and unzips it into the slot directory. On failure it shows the
	/// download-fail message in the timeout state.
	/// </summary>
	IEnumerator Data__Downloading () {
		string m_Filename = cloud._zip.filename;
		string m_Path_Download = _select.world_Datas[world_Data_Id].path + str_Symbol_Slash + m_Filename;

		WWW www = new WWW(m_Path_Download);
		yield return www;

		if (www.error == null) {
			string m_Path = _Path.local.world_Cloud + str_Symbol_Slash + m_Filename;
			File_Write_Bytes(m_Path, www.bytes);
			ZipUtil.Unzip(m_Path, mag.data._key.directory.path);
			Download__Success__Confirm();
		} else {
			mag.ui.message.OK(_State.network.single.world_Cloud.download.timeout, _data._text.fail, string.Empty, mag.ui.message.common.texts.ok);
		}
		www.Dispose();
		cloud.Transfer_Timer__End();
	}
	/// <summary>
	/// Fires once the transfer timer expires during a world download; it cancels the download
	/// coroutine and shows the connection-timeout message.
	/// </summary>
	public void Download__Timeout__Update () {
		if (cloud._transfer.active && cloud.Term__Transfer_Timer()) {
			mag.network.Stop_Coroutine();
			mag.ui.message.OK(_State.network.single.world_Cloud.download.timeout, mag.network._text.connect.timeout.title, mag.network._text.connect.timeout.content, mag.ui.message.common.texts.ok);
		}
	}
	public void Download__Input__Timeout__OK () {
		mag.ui.message.Disable(_State.network.single.world_Cloud.download.data);
		mag.sound.Tap();
	}
	/// <summary>
	/// Returns to the cloud menu and clears results before asking whether to load the new world.
	/// </summary>
	void Download__Success__Confirm () {
		cloud.Menu();
		Clear();
		mag.ui.message.Confirm(_State.network.single.world_Cloud.download.data_Success, _data._text.success.title, _data._text.success.content);
		mag.sound.Save();
	}
	public void Download__Success__Confirm__Yes () {
		mag.ui.menu.world.Input_Load_Confirm_Yes();
	}
	public void Download__Success__Confirm__No () {
		mag.ui.message.Disable(_State.network.single.world_Cloud.main);
		mag.sound.Tap();
	}

	/// <summary>
	/// Resets results, slot state and preload counters; cached files on disk stay until
	/// Screenshot__Delete runs at the next search.
	/// </summary>
	public void Clear () {
		_select.world_Datas.Clear();
		for(int s = 0; s < _select.screenshots.Length; s++) {
			Zero( ref _select.screenshots[s].step);
			_select.screenshots[s].texture2Ds = null;
		}
		Zero( ref _select.screenshot.preload.currect);
		Zero( ref _select.screenshot.preload.max);
	}

	/// <summary>
	/// Writes the rate and sizes its badge by digit count. For rate 42: b = 1 and c = 1.75. The
	/// heart x is (-7 + MyExtension.Opposite(1.75)) times Global.layout.direction, and the
	/// background width is RoundToInt(12.75) = 13.
	/// </summary>
	void Screenshot__Rate (ref UILabel Value_Label, GameObject Heart_Obj, ref UISprite Bg_Sprite, int World_Data_Id) {
		Label_Text( ref Value_Label, _select.world_Datas[World_Data_Id].rate.ToString());

		int a = Global.layout.direction;
		int b = _select.world_Datas[World_Data_Id].rate.ToString().Length - 1;
		float c = _layout.screenshot.rate.x_Offset * b;
		float d = (_layout.screenshot.rate.heart.x_Standard + MyExtension.Opposite(c)) * a;
		PosSetX(Heart_Obj, d);
		int e = Mathf.RoundToInt(_layout.screenshot.rate.bg.width_Standard + c);
		Bg_Sprite.width = e;
	}
	/// <summary>
	/// Runs at the start of each search. It lists every file under the world-cloud folder,
	/// including the downloaded zip, and deletes each one by its name joined to that folder.
	/// </summary>
	void Screenshot__Delete () {
		if ( Directory_Exist(_Path.local.world_Cloud)) {
			DirectoryInfo m_Directory_Info = new DirectoryInfo(_Path.local.world_Cloud);
			FileInfo[] m_File_List = m_Directory_Info.GetFiles("*", SearchOption.AllDirectories);
			for(int f = 0; f < m_File_List.Length; f++) {
				File_Delete(_Path.local.world_Cloud + str_Symbol_Slash + m_File_List[f].Name);
			}
		}
	}
}
