/*
 * Drives the single-player "share world" flow: selecting a saved world slot, showing its detail
 * page, uploading it to the world cloud, and then starting a share cooldown. Uploading is a chain.
 * Upload__Prepare asks the server for a directory and sends the title text and screenshot.
 * Upload__Block__Start and a per-frame Upload__Block__Update collect tile files. The gathered
 * files are zipped, Upload__Zip sends the zip, and Upload__Database registers the world.
 * _zip.filenames accumulates file paths across these steps, while cloud._transfer.path and _upload
 * carry the server path, date parts and size between them. Upload__Timeout__Update watches the
 * shared transfer timer and stops the running routine when it expires.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class Network__Single__World_Cloud__Share : MyBehaviour {

	public Manager mag;
	public Network__Single__World_Cloud cloud;



/* -----------------------------------
 * Main
 * -----------------------------------*/

	public _Text _text = new _Text();

	public class _Text {
		public string title = "SHARE WORLD";
	}



/* -----------------------------------
 * Select
 * -----------------------------------*/

	public _Select _select = new _Select();

	public class _Select {
		public int page = 1;

		public _Text _text = new _Text();

		public class _Text {
			public string bottom_Button = "NEXT";
		}	
	}

	/// <summary>
	/// Is_Back is true when returning from the detail page. The current page and slot data are then
	/// kept, and only refreshed. A fresh entry resets the page to 1 and resets the slots first.
	/// </summary>
	public void Select(bool Is_Back=false) {
		mag.ui.message.Disable(_State.network.single.world_Cloud.share.select);

		mag.ui.menu.Enable(mag.ui.menu._id.data);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(_text.title);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom(mag.ui.menu.world.worlds.bottom_Button.position, _select._text.bottom_Button);
		Active(mag.ui.menu.item_Page_Root, false);

		mag.ui.menu.world.Data_Layout();
		Set(ref mag.ui.menu.world.worlds.state, mag.ui.menu.world.worlds.states.cloud.upload);
		if (!Is_Back) {
            One(ref _select.page);
			mag.ui.menu.world.Data_Slot_Reset();
		}			
		mag.ui.menu.world.Data_Slot_Refresh();

		mag.sound.Tap();
	}

	/// <summary>
	/// The detail page opens only when the selected slot passes the upload existence check;
	/// otherwise the press does nothing.
	/// </summary>
	public void Select__Input__Button() {
		if (mag.ui.menu.world.Slot__Exist__Check__World_Cloud__Upload(
			mag.ui.menu.world.worlds.slot.id_Select
			)) {
			Detail();
		}
	}



/* -----------------------------------
 * Detail
 * -----------------------------------*/

	public _Detail _detail = new _Detail();

	public class _Detail {
		public float title_Input_Pen_Position_X = 34.5f;

		public _Text _text = new _Text();

		public class _Text {
			public string world_Title = "TITLE:";
			public string content = "[Player_Name]'s World";
			public string bottom_Button = "SHARE";
		}
	}

	/// <summary>
	/// The detail UI is instantiated by cloud before the menu is switched to the detail id, and
	/// Detail__Setup then fills it.
	/// </summary>
	public void Detail() {
		mag.ui.message.Disable(_State.network.single.world_Cloud.share.detail);

		cloud.Detail__Instantiate();
		mag.ui.menu.Enable(mag.ui.menu._id.world_Cloud.detail);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(_text.title);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom(mag.ui.menu.world.worlds.bottom_Button.position, _detail._text.bottom_Button);

		Active(mag.ui.menu.item_Page_Root, false);

		Detail__Setup();

		mag.sound.Tap();
	}

	public void Detail__Back() {
		cloud.Detail__Destory();
		Select(true);
	}

	public void Detail__Close() {
		cloud.Detail__Close();
	}

	/// <summary>
	/// Fills the detail page from the selected slot. It shows the slot's snapshot texture, shows
	/// the world size if the size file can be read, and builds a default title from the player
	/// name.
	/// </summary>
	private void Detail__Setup() {
		// Snapshot
		Active(cloud.detail_Cls.snapshot_Texture_Obj, true);
		cloud.detail_Cls.snapshot_Texture.mainTexture = mag.ui.menu.world.data_Snapshot_Texture2D;
		Active(cloud.detail_Cls.snapshot_Empty_Obj, false);
		Active(cloud.detail_Cls.snapshot_Text_Root, false);
		Active(cloud.detail_Cls.snapshot__Rate__Root, false);

		// Size
		string path = mag.data.File__Path__World_Size(mag.ui.menu.world.worlds.slot.id_Select);
		int width = 0;
		int height = 0;
		// When the size read succeeds, width and height are stored in _upload for the later
		// database post. When it fails, only the label is hidden, and _upload keeps whatever size
		// it held before.
		if (mag.data.Term__World_Size(ref width, ref height, path)) {
			Set(ref _upload.width, width);
			Set(ref _upload.height, height);
			Active(cloud.detail_Cls.world_Size_Label_Obj, true);
			string txt = String_Combine_Layout_Direction(
				width.ToString(),
				" * ",
				height.ToString()
				);
			Label_Text(ref cloud.detail_Cls.world_Size_Label, txt);
		} 
		else {
			Active(cloud.detail_Cls.world_Size_Label_Obj, false);
		}
		Active(cloud.detail_Cls.button__Rate__Root, false);

		// Title
		Language_Set(
		cloud.detail_Cls.title_Text_Objs, ref cloud.detail_Cls.title_Text_Labels, 
		_detail._text.world_Title);
		Label_Language_Alignment(ref cloud.detail_Cls.title_Text_Labels[@dynamic], -1);
		// Right-aligned languages drop the player-name key from the template, trim it and pass it
		// through String_Language_Fix. The account name is then prefixed with a space, so for name
		// U the title becomes "U" + " " + the fixed remainder. Other languages substitute the name
		// in place, giving "U's World".
		if (Term_Language_Align_Right()) {
			string contnet = _detail._text.content;
			String_Replace(ref contnet, str_Key_Player_Name, string.Empty);
			contnet = contnet.TrimStart();
			contnet = contnet.TrimEnd();
			contnet = String_Language_Fix(contnet);
			string title = Global.account.user_Name + str_Spacebar + contnet;
			cloud.Detail__World_Title__Set(title);
		}
		else {
			string contnet = _detail._text.content;
			String_Replace(ref contnet, str_Key_Player_Name, Global.account.user_Name);
			cloud.Detail__World_Title__Set(contnet);
		}

		Label_Text(ref cloud.detail_Cls.title_Input_Name_Label, cloud._detail.world_Title);
		Active(cloud.detail_Cls.title_Input_Pen_Obj, true);
		Active(cloud.detail_Cls.title_Input_Bg_Obj, true);

		// Timer
		Detail__Timer__Check();
	}

	public void Detail__Input__World_Title() {
		mag.ui.Keyboard__Open(
			_State.network.single.world_Cloud.share.detail_Keyboard, 
			TouchScreenKeyboardType.Default,
			cloud._detail.world_Title
			);

		mag.sound.Tap();
	}

	/// <summary>
	/// Polled while the keyboard state is active. The title changes only if text was entered and
	/// differs from the current title. In every case, once the keyboard reports done, the previous
	/// state is restored.
	/// </summary>
	public void Detail__Keyboard__Update() {
		if (mag.ui.keyboard.done) {
			if (mag.ui.Term__Keyboard__Inputted() && cloud._detail.world_Title != mag.ui.keyboard.text) {
				cloud.Detail__World_Title__Set(mag.ui.keyboard.text);
				Label_Text(ref cloud.detail_Cls.title_Input_Name_Label, cloud._detail.world_Title);
			}

			mag.main.State__Set__Prev();
		}
	}

	/// <summary>
	/// Sharing is refused while the post-share cooldown is running or when the slot check fails.
	/// The temporary and world-cloud directories are created before the chain starts, because the
	/// zip is written into the world-cloud directory later.
	/// </summary>
	public void Detail__Input__Share() {
		if (
			!_timer.active &&
			mag.ui.menu.world.Slot__Exist__Check__World_Cloud__Upload(mag.ui.menu.world.worlds.slot.id_Select)
		) {
			mag.ui.message.Info_Content(_State.network.single.world_Cloud.share.upload.prepare, _upload._text.prepare, false);

			Directory_Create(_Path.local.temporary);
			Directory_Create(_Path.local.world_Cloud);

			cloud.Detail__World_Title__Check();

			cloud.Transfer_Timer__Start(cloud._transfer._time.txt);
			mag.network._routine.main = StartCoroutine(Upload__Prepare());
		}
	}

	/// <summary>
	/// Each request runs only if the previous one had no error. Because post always holds the last
	/// request made, the single error check at the end catches a failure at any of the three steps.
	/// </summary>
	IEnumerator Upload__Prepare() {
		int id = mag.ui.menu.world.worlds.slot.id_Select;

		WWWForm form;
		WWW post;

		form = new WWWForm();
		form.AddField("Post__Create_Directory", string.Empty);
		post = new WWW(_Path.url.server.world_Cloud.upload.create_directory, form);
		yield return post;

		if (post.error==null) {
			// The server replies with a slash-separated path. It is stored with a trailing slash
			// as the upload folder, and again with slashes turned into underscores as the world
			// id. For example, a/b/c/d/e/f becomes the id a_b_c_d_e_f.
			Set(ref cloud._transfer.path, post.text + str_Symbol_Slash);
			Set(ref _upload.world_id, post.text);
			_upload.world_id = _upload.world_id.Replace("/", "_");

			// The reply is read as exactly six numeric parts in the order year, month, day, hour,
			// minute and order. A reply with fewer parts would make the indexing below fail.
			string[] dates = String_Resolve(post.text, chr_Symbol_Slash);

			int i = 0;
			Set(ref _upload.date.year, String__To__Int(dates[i])); i++;
			Set(ref _upload.date.month, String__To__Int(dates[i])); i++;
			Set(ref _upload.date.day, String__To__Int(dates[i])); i++;
			Set(ref _upload.date.hour, String__To__Int(dates[i])); i++;
			Set(ref _upload.date.minute, String__To__Int(dates[i])); i++;
			Set(ref _upload.date.order, String__To__Int(dates[i])); i++;

			// 1. Upload Txt
			cloud.Transfer_Timer__Start(cloud._transfer._time.txt);
			string data = cloud._detail.world_Title;
			string filename = mag.data._key.file.name.title + str_Txt;
			string path_Upload = cloud._transfer.path + filename;
	        form = new WWWForm();
	        form.AddField("Post__Upload_Path", path_Upload);
	        form.AddField("Post__Upload_Data", data);
	        post = new WWW(_Path.url.server.world_Cloud.upload.txt, form);
	        yield return post;

			if (post.error==null) {
				// 2. Upload Screenshot
				cloud.Transfer_Timer__Start(cloud._transfer._time.screenshot);
				string path_Screenshot = mag.data.snapshot.Path(id);
				byte[] bytes = File_Read_Bytes(path_Screenshot);
				// The zip list is reset here, so the screenshot path is always its first entry.
				_zip.filenames.Clear();
				_zip.filenames.Add(path_Screenshot);
				filename = mag.ui.menu.world.worlds.screenshot.file_Name;
				path_Upload = cloud._transfer.path + filename;
				form = new WWWForm();
		        form.AddField("Post__Upload_Path", path_Upload);
		        form.AddBinaryData("Post__Upload_Snapshot", bytes, filename);
		        post = new WWW(_Path.url.server.world_Cloud.upload.screenshot, form);
		        yield return post;

		        if (post.error == null) {
		        	// 3. Make Zip
			        Upload__Prepare__Common_(mag.data.File__Path__World_Size(id));
			        Upload__Prepare__Common_(mag.data.File__Path__Player_Position(id));

			        Upload__Prepare__Background_(mag.data.File__Path__Background(id));
			        Upload__Prepare__Background_(mag.data.File__Path__Period(id));
			        Upload__Prepare__Background_(mag.data.File__Path__Weather(id));

			        Upload__Block__Start();
		        }
	        }
		}
		
		if (post.error != null) {
			Upload__Fail();
		}

		post.Dispose();
		// Ending the timer here does not end the upload on success, because Upload__Block__Update
		// restarts it before zipping.
		cloud.Transfer_Timer__End();
	}

	private void Upload__Prepare__Common_(string Path) {
        if (File_Exist(Path)) {
	        _zip.filenames.Add(Path);
        }
	}

	private void Upload__Prepare__Background_(string Path) {
        if (!File_Exist(Path)) {
            mag.data.File__Save__Int__New(Path);
        }
        _zip.filenames.Add(Path);
	}

	/// <summary>
	/// Lists every file under the selected slot's directory, including subdirectories, and resets
	/// the progress counter to 0. It then switches to the upload-tile state and sizes the loading
	/// bar to the file count.
	/// </summary>
	private void Upload__Block__Start() {
		// Get filenames
		Set(ref mag.data._key.directory.path, mag.data.Directory__New(mag.ui.menu.world.worlds.slot.id_Select));
        DirectoryInfo dirInfo = new DirectoryInfo(mag.data._key.directory.path);
        mag.data.files = dirInfo.GetFiles("*", SearchOption.AllDirectories);

        // Refresh
        Zero(ref cloud._transfer.progress);
        mag.main.State__Set(_State.network.single.world_Cloud.share.upload.tile);

        mag.ui.message.Progress(_upload._text.uploading, false);
        mag.ui.loading.Progress_New(mag.ui.loading.types.flower, mag.data.files.Length);
        mag.ui.loading.Progress_Refresh();
    }

	/// <summary>
	/// Processes at most per_Frame.upload files per call, stopping early at the end of the list.
	/// For example, 250 files at 100 per frame are handled as 0-99, 100-199 and 200-249; the third
	/// call then zips and uploads.
	/// </summary>
	public void Upload__Block__Update() {
        int start = cloud._transfer.progress;
        int end = start + cloud._transfer.per_Frame.upload;
        for (int i=start; i<end; i++) {
            if (mag.data.Term__Filename__Tile(mag.data.files[i].Name)) {
                // The path is rebuilt from the top directory and the bare file name. Only tile
                // files that exist directly at that path are added to the zip list.
                string filename = mag.data._key.directory.path + str_Symbol_Slash + mag.data.files[i].Name;
                if (File_Exist(filename)) {
                    _zip.filenames.Add(filename);
                }
            }

            if (Term__Upload__Block__End()) {
                break;
            }
        }

        mag.ui.loading.Progress_Set_Refresh(cloud._transfer.progress);

        if (cloud._transfer.progress >= mag.data.files.Length) {
        	// 1. GC
            mag.data.files = null;

            // 2. Make Zip
            string[] filenames = new string[_zip.filenames.Count];
            Sets(ref filenames, _zip.filenames);
            _zip.filenames.Clear();
            string zipFilename = _Path.local.world_Cloud + str_Symbol_Slash + cloud._zip.filename;
    		ZipUtil.Zip(zipFilename, filenames);

    		// 3. Upload
            mag.main.State__Set(_State.network.single.world_Cloud.share.upload.title);
    		cloud.Transfer_Timer__Start(cloud._transfer._time.screenshot);
    		mag.network._routine.main = StartCoroutine(Upload__Zip());
        }
	}

	/// <summary>
	/// Advances progress by one file and reports true once every listed file has been visited.
	/// </summary>
	private bool Term__Upload__Block__End() {
        cloud._transfer.progress++;
        if (cloud._transfer.progress >= mag.data.files.Length)
            return true;

		return false;
	}

    IEnumerator Upload__Zip() {
		string filename = cloud._zip.filename;
		string zipPath = _Path.local.world_Cloud + str_Symbol_Slash + cloud._zip.filename;
		byte[] bytes = File_Read_Bytes(zipPath);

		string path_Upload = cloud._transfer.path + filename;
        WWWForm form = new WWWForm();
        form.AddField("Post__Upload_Path", path_Upload);
        form.AddBinaryData("Post__Upload_Zip", bytes, filename);

        // The using block disposes the request. The database step is started only when the zip
        // upload returns no error.
        using (WWW post = new WWW(_Path.url.server.world_Cloud.upload.zip, form)){
	        yield return post;

	        if (post.error == null) {
	        	cloud.Transfer_Timer__Start(cloud._transfer._time.txt);
	        	mag.network._routine.main = StartCoroutine(Upload__Database());
	        }
        }
    }

    /// <summary>
    /// Registers the uploaded world with the server. It sends the world id, the six date parts and
    /// the size gathered earlier, then reports success or failure.
    /// </summary>
    IEnumerator Upload__Database() {
		// Database
        WWWForm form = new WWWForm();

        form.AddField("Post__Login__Url", mag.network._server.login.url);
        form.AddField("Post__Login__Username", mag.network._server.login.username);
        form.AddField("Post__Login__Password", mag.network._server.login.password);

        form.AddField("Post__Database__World", mag.network._server.database.world);
        form.AddField("Post__Database__World_List", mag.network._server.database.world_List);
        
        form.AddField("Post__Table__World", mag.network._server.table.world);
        form.AddField("Post__Table__Rate", mag.network._server.table.world_List.rate);

        form.AddField("Post__DateTime", mag.account.DateTime__System_To_MySql());

        form.AddField("Post__World_ID", _upload.world_id);
        form.AddField("Post__Year", _upload.date.year);
        form.AddField("Post__Month", _upload.date.month);
        form.AddField("Post__Day", _upload.date.day);
        form.AddField("Post__Hour", _upload.date.hour);
        form.AddField("Post__Minute", _upload.date.minute);
        form.AddField("Post__Order", _upload.date.order);
        form.AddField("Post__Width", _upload.width);
        form.AddField("Post__Height", _upload.height);
        
        WWW post = new WWW(_Path.url.server.world_Cloud.upload.database, form);
        yield return post;
        if (post.error == null) {
        	Detail__Share__Success();
        }
        else {
        	Upload__Fail();
        }

        post.Dispose();
        cloud.Transfer_Timer__End();
	}

	private void Upload__Fail() {
		mag.ui.message.Disable(_State.network.single.world_Cloud.share.detail);
		mag.ui.Note(_upload._text.fail, mag.ui._note.times.standard);
	}

	/// <summary>
	/// After success, the detail page is destroyed and the slot list is shown again without
	/// resetting it. The 30-second share cooldown then starts.
	/// </summary>
	private void Detail__Share__Success() {
		Detail__Back();
		Timer__Start();
	    mag.ui.Note(_upload._text.success, mag.ui._note.times.standard);
	    mag.sound.Save();
	}

	public _Upload _upload = new _Upload();

	public class _Upload {
		public string world_id;
        public int width;
        public int height;
		public Date date = new Date();
        public class Date {
	        public int year;
	        public int month;
	        public int day;
	        public int hour;
	        public int minute;
	        public int order;
	    }

		public _Text _text = new _Text();
		public class _Text {
	        public string prepare = "PREPARE TO UPLOAD";
	        public string uploading = "UPLOADING";
            public string fail = "SHARE FAIL";
            public string success = "SHARE SUCCESS";
        }
	}

	/// <summary>
	/// Fires only while a transfer is active and the shared transfer timer has expired. It stops
	/// the running network routine, so the rest of the chain never runs, and shows a timeout
	/// message.
	/// </summary>
	public void Upload__Timeout__Update() {
        if (cloud._transfer.active && cloud.Term__Transfer_Timer()) {

			mag.network.Stop_Coroutine();
			mag.ui.message.OK(
				_State.network.single.world_Cloud.share.upload.timeout, 
				mag.network._text.connect.timeout.title, 
				mag.network._text.connect.timeout.content,
				mag.ui.message.common.texts.ok
				);
        }		
	}

	public void Upload__Input__Timeout__OK() {
		mag.ui.message.Disable(_State.network.single.world_Cloud.share.detail);
		mag.sound.Tap();
	}

	public _Zip _zip = new _Zip();

	public class _Zip {
		public List<string> filenames = new List<string>();
	}



/* -----------------------------------
 * Timer
 * -----------------------------------*/

	public _Timer _timer = new _Timer();

	public class _Timer {
		public bool active;
        public readonly float time = 30f; // second
        public float timer;
	}

	/// <summary>
	/// While the cooldown runs, the timer is shown and the share button is turned off; otherwise
	/// the button is turned on.
	/// </summary>
	private void Detail__Timer__Check() {
		Active(cloud.detail_Cls.timer_Root, _timer.active);
		if (!_timer.active) {
			mag.ui.menu.Bottom_Button_On();
		}
		else {
			mag.ui.menu.Bottom_Button_Off();
			Detail__Timer__Refresh();
		}
	}

	/// <summary>
	/// The dial angle is the remaining fraction of 30 seconds times 360, so 15 seconds left gives
	/// 180 degrees. The text rounds up before splitting into minutes and seconds, so 29.2 seconds
	/// shows "00:30". UI updates happen only while the detail state is current.
	/// </summary>
	private void Detail__Timer__Refresh() {
		if (mag.main.Term__State(_State.network.single.world_Cloud.share.detail)) {
	        float value = _timer.timer / _timer.time * 360f;
	        AngleSet(cloud.detail_Cls.timer_Hand, value);

			int round = Mathf.CeilToInt(_timer.timer);
			int m = round / 60;
			int s = round % 60;
	        string timer_Text = string.Empty;
	        String_Add_Length(ref timer_Text, m, 2, "0");
	        String_Add(ref timer_Text, str_Colon);
	        String_Add_Length(ref timer_Text, s, 2, "0");
	        Label_Text(ref cloud.detail_Cls.timer_Label, timer_Text);
		}
	}

	private void Detail__Timer__End() {
		if (mag.main.Term__State(_State.network.single.world_Cloud.share.detail)) {
			Active(cloud.detail_Cls.timer_Root, false);
			mag.ui.menu.Bottom_Button_On();
		}
	}

	private void Timer__Start() {
		Set(ref _timer.timer, _timer.time);
		True(ref _timer.active);
	}

	/// <summary>
	/// The countdown runs only in single mode. When it reaches zero the cooldown ends, and the
	/// share button is re-enabled if the detail page is showing.
	/// </summary>
	public void Timer__Update() {
		if (mag.multi.Term_Single_Mode() && _timer.active) {
	        _timer.timer -= Time.deltaTime;
			Detail__Timer__Refresh();

	        if (_timer.timer <= 0) {
				False(ref _timer.active);
				Detail__Timer__End();
	        }
		}
	}
}
