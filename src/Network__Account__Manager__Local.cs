/*
 * Keeps a signed-in player's users, friends, friend requests, blacklist, message list and
 * per-contact chat logs in text files, and feeds server results into them. Init must run first,
 * because every record layout is read through column indexes that Init assigns. Most other methods
 * read a whole file, split it into rows and columns, change or remove one row, and write the file
 * back. Added or touched rows go to the front, so files stay newest-first. Incoming friend
 * requests, accepted requests and messages are filtered by the blacklist and the reject flag,
 * stored, and then the screen for the current state is refreshed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps one signed-in player's social data as text files under the account folder, named by
/// Global.account.elvito_Id. Records are separated by chr_Star and columns by '¦'. Every
/// read-modify-write rereads the file, so callers need a logged-in account id.
/// </summary>
public class Network__Account__Manager__Local : MyBehaviour {
	/// <summary>
	/// Shared manager used to check the current state and to reach UI refresh, sound and server
	/// settings. It must be assigned before any receive method runs.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// Owning account manager. It supplies date formatting, the selected user, prompt counters and
	/// a second set of user column indexes (account.__user) that server rows are parsed with.
	/// </summary>
	public Network__Account__Manager account;

	/// <summary>
	/// The holders below map each column of a local file to its index. All of their values are 0
	/// until Init runs.
	/// </summary>
	public __User __user = new __User();
	public _Friend_List _friend_List = new _Friend_List();
	public _Friend_Verify _friend_Verify = new _Friend_Verify();
	public _Blacklist _blacklist = new _Blacklist();
	public _Message_List _message_List = new _Message_List();
	public _Message _message = new _Message();

	/// <summary>
	/// Relative file and folder names appended to the account folder by the Path and Write helpers.
	/// </summary>
	public __Path __path = new __Path();

	public Network__Account__Manager__Local(){ }

	/// <summary>
	/// Must run before any read or write, because every row lookup indexes columns through these
	/// holders. The unread-message total is loaded last, after the message list layout is known.
	/// </summary>
	public void Init(){
		Init__User();
		Init__Friend_List();
		Init__Friend_Verify();
		Init__Blacklist();
		Init__Message_List();
		Init__Message();

		Message_List__Prompt__Read();
	}
	
	void Init__User(){
		// The counter starts at -1 and is shared by every Order call, so the call order fixes the
		// index of each column. The final number entry follows the last column and is used
		// elsewhere as the column count, for example as the array size in Blacklist__Add.
		// Reordering these calls changes how existing files are parsed.
		int number = -1;
		Order(ref number, ref __user._id.elvito_Id);
		Order(ref number, ref __user._id.date_register);
		Order(ref number, ref __user._id.date_last_online);
		Order(ref number, ref __user._id.portrait);
		Order(ref number, ref __user._id.user_Name);
		Order(ref number, ref __user._id.gender);
		Order(ref number, ref __user._id.birthday.year);
		Order(ref number, ref __user._id.birthday.month);
		Order(ref number, ref __user._id.birthday.day);
		Order(ref number, ref __user._id.introduce);
		Order(ref number, ref __user._id.custom_Name);
		Order(ref number, ref __user._id.date_Update);
		Order(ref number, ref __user._id.number);
	}

	void Init__Friend_List(){
		// Friend rows are laid out as id, date added, reject flag, last contact date.
		// Friend_List__Add__New and Message__Add__Friend_List build rows in this exact order.
		int number = -1;
		Order(ref number, ref _friend_List._id.elvito_Id);
		Order(ref number, ref _friend_List._id.date_Add);
		Order(ref number, ref _friend_List._id.reject);
		Order(ref number, ref _friend_List._id.date_Last_Contact);
		Order(ref number, ref _friend_List._id.number);
	}
	
	void Init__Friend_Verify(){
		// A friend request row ends with a prompt column. Friend_Verify__Request__Receive__Resolve
		// sets it to "1" and Friend_Verify__Prompt__Remove__Friend_Verify resets it to "0".
		int number = -1;
		Order(ref number, ref _friend_Verify._id.elvito_Id);
		Order(ref number, ref _friend_Verify._id.date_Verify);
		Order(ref number, ref _friend_Verify._id.content);
		Order(ref number, ref _friend_Verify._id.date_Update);
		Order(ref number, ref _friend_Verify._id.prompt);
		Order(ref number, ref _friend_Verify._id.number);
	}
	
	void Init__Blacklist(){
		// Blacklist rows hold only the id and the date added.
		int number = -1;
		Order(ref number, ref _blacklist._id.elvito_Id);
		Order(ref number, ref _blacklist._id.date_Add);
		Order(ref number, ref _blacklist._id.number);
	}

	void Init__Message_List(){
		// One row per conversation: partner id, date and content of the newest message, and the
		// count of unread messages in the prompt column.
		int number = -1;
		Order(ref number, ref _message_List._id.elvito_Id);
		Order(ref number, ref _message_List._id.date);
		Order(ref number, ref _message_List._id.content);
		Order(ref number, ref _message_List._id.prompt);
		Order(ref number, ref _message_List._id.number);
	}
	
	void Init__Message(){
		// Two layouts are indexed here: the local chat-log row and the shorter row the server
		// sends. Message__Receive__Resolve maps one onto the other.
		Init__Message__Local();
		Init__Message__Database();
	}

	void Init__Message__Local(){
		// Sets the column layout of each chat-log row. Message__Receive__Resolve and
		// Term__Message_List__User__Reset__Message__Get index rows through these values.
		int number = -1;
		Order(ref number, ref _message._id.sender);
		Order(ref number, ref _message._id.date);
		Order(ref number, ref _message._id.content);
		Order(ref number, ref _message._id.prompt);
		Order(ref number, ref _message._id.state);
		Order(ref number, ref _message._id.connect_Id);
		Order(ref number, ref _message._id.number);
	}

	void Init__Message__Database(){
		// Column layout of a message row as it arrives from the server. Message__Receive__Resolve
		// reads incoming rows through these indexes.
		int number = -1;
		Order(ref number, ref _message.database._id.elvito_Id);
		Order(ref number, ref _message.database._id.date);
		Order(ref number, ref _message.database._id.content);
		Order(ref number, ref _message.database._id.number);
	}

	/// <summary>
	/// Path is expected to start with a slash. For example, "/User.txt" gives account folder + "/"
	/// + id + "/User.txt". No folders are created here.
	/// </summary>
	public string Path_(string Path){
		return _Path.local.account + str_Symbol_Slash + Global.account.elvito_Id +
		Path;
	}

	/// <summary>
	/// Validates the partner id before using it as a file name, then builds
	/// account/id/Message/&lt;partner id&gt; with the text extension. The result is the same path
	/// that File__Message__Path builds.
	/// </summary>
	public string Path__Message(string Elvito_Id){
		Message__File_Name__Check(Elvito_Id);
		return _Path.local.account + str_Symbol_Slash + Global.account.elvito_Id +
		       __path.directory.message + str_Symbol_Slash + Elvito_Id + str_Txt;
	}

	/// <summary>
	/// Builds a path inside the Prompt folder. The prompt file shares its name with the friend
	/// request file, but the folder keeps the two apart.
	/// </summary>
	public string Path__Prompt(string Path){
		return _Path.local.account + str_Symbol_Slash + Global.account.elvito_Id + 
		__path.directory.prompt + Path;
	}

	void File__Write_(string Path, string Data){
		// Creates the account folders first, so writing the first file for a new id does not fail
		// on a missing directory.
		Directory__Create__Elvito_Id();
		string path = _Path.local.account + str_Symbol_Slash + Global.account.elvito_Id + 
		              Path;
		File_Write_Text(path, Data);
	}
		
	public void File__Write__User(string Data){
		File__Write_(__path.file.user, Data);
	}
	
	public void File__Write__Friend_List(string Data){
		File__Write_(__path.file.friend_List, Data);
	}
	
	public void File__Write__Friend_Verify(string Data){
		File__Write_(__path.file.friend_Verify, Data);
	}

	public void File__Write__Blacklist(string Data){
		File__Write_(__path.file.blacklist, Data);
	}

	public void File__Write__Message_List(string Data){
		File__Write_(__path.file.message_List, Data);
	}
	
	public void File__Write__Message(string Elvito_Id, string Data){
		// Creates the Message folder along with its parents before writing. The path check inside
		// File__Message__Path throws before any write if the id is not a valid file name.
		Directory__Create__Message();
		string path = File__Message__Path(Elvito_Id);
		File_Write_Text(path, Data);
	}

	string File__Message__Path(string Elvito_Id){
		Message__File_Name__Check(Elvito_Id);
		return _Path.local.account + str_Symbol_Slash + Global.account.elvito_Id +
		       __path.directory.message + str_Symbol_Slash + Elvito_Id + str_Txt;
	}

	/// <summary>
	/// Returns false when the id contains a character that GetInvalidFileNameChars reports, such as
	/// '/'. This keeps an id from adding path segments to a chat-log path.
	/// </summary>
	bool Term__Message__File_Name(string Elvito_Id){
		return Elvito_Id == null ||
		       Elvito_Id.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0;
	}

	/// <summary>
	/// The throwing variant is used by the path builders. Message__Receive calls
	/// Term__Message__File_Name directly instead, so a bad incoming id is skipped rather than
	/// raising.
	/// </summary>
	void Message__File_Name__Check(string Elvito_Id){
		if(!Term__Message__File_Name(Elvito_Id))
			throw new System.ArgumentException("Invalid Elvito_Id for message file.", "Elvito_Id");
	}

	/// <summary>
	/// The count is stored as plain text, for example 3 becomes "3". Friend_Verify__Prompt__Read
	/// parses it back.
	/// </summary>
	public void File__Write__Prompt(string Path, int Number){
		Directory__Create__Prompt();
		string path = _Path.local.account + str_Symbol_Slash + Global.account.elvito_Id + 
		              __path.directory.prompt + Path;
		File_Write_Text(path, Number.ToString());
	}

	/// <summary>
	/// Creates the root account folder and then the per-id folder under it, in that order.
	/// </summary>
	public void Directory__Create__Elvito_Id(){
		Directory_Create(_Path.local.account);
		string path = _Path.local.account + str_Symbol_Slash + Global.account.elvito_Id;
		Directory_Create(path);
	}

	/// <summary>
	/// Ensures the parent folders before creating the subfolder named by Path.
	/// </summary>
	public void Directory__Create_(string Path){
		Directory__Create__Elvito_Id();
		string path = _Path.local.account + str_Symbol_Slash + Global.account.elvito_Id + 
		              Path ;
		Directory_Create(path);
	}

	public void Directory__Create__Message(){
		Directory__Create_(__path.directory.message);
	}

	public void Directory__Create__Prompt(){
		Directory__Create_(__path.directory.prompt);
	}
	
	/// <summary>
	/// Scans friend rows in file order and stops at the first id match. Returns false when there is
	/// no file.
	/// </summary>
	public bool Term__User__In__Friend_List(string Elvito_Id){
		string path = Path_(__path.file.friend_List);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			string[] datas = String_Resolve(data, chr_Star);
			string[][] datass = new string[datas.Length][];
			for(int i = 0; i < datas.Length; i++){
				datass[i] = String_Resolve(datas[i], '¦');
				if(datass[i][_friend_List._id.elvito_Id] == Elvito_Id){
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Keeps the first account.__user._id.number columns of the server row. It then appends the
	/// user name again to fill the custom-name slot, and the current time as the update date,
	/// before upserting.
	/// </summary>
	public void User__Add__From__MySql(string Data){
		string[] Datas = String_Resolve(Data, '¦');
		List<string> Users = new List<string>();
		for(int i = 0; i < account.__user._id.number; i++){
			Users.Add(Datas[i]);
		}
		Users.Add(Datas[account.__user._id.user_Name]);
		Users.Add(account.DateTime__System_To_MySql());
		User__Add(Users);
	}

	/// <summary>
	/// Upsert keyed on elvito_Id. A custom name already stored locally is carried over into the new
	/// row. The old row is removed and the new one prepended, so the file stays most-recent-first.
	/// </summary>
	void User__Add(List<string> Users){
		// Reads the file once, removes the matching row, and then rereads what was written before
		// prepending. With only one matching row the file is deleted and the new row becomes the
		// whole file. For example, rows "A*B" with B updated become "A" and then "B'*A".
		string path = account.local.Path_(account.local.__path.file.user);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			List<string> datas = new List<string>();
			datas = String_Resolve__List(data, chr_Star);
			string[][] datass = new string[datas.Count][];

			for(int i = 0; i < datass.Length; i++){
				datass[i] = String_Resolve(datas[i], '¦');
				// Compares id to id only. The first match wins and the loop stops, so any later
				// duplicate rows stay in the file.
				if(datass[i][account.local.__user._id.elvito_Id] == Users[account.local.__user._id.elvito_Id]){
					Users[account.local.__user._id.custom_Name] = 
						datass[i][account.local.__user._id.custom_Name];
					if(datass.Length > 1){
						datas.RemoveAt(i);
						string data_String = String_Merge(datas, str_Star);
						account.local.File__Write__User(data_String);
					}
					else
						File_Delete(path);

					break;	
				}
			}

			// The file may have been deleted above, so its existence is checked again before
			// prepending.
			if(File_Exist(path)){
				string data_ = String_Merge(Users, "¦");
				string ddata_ = File_Read_Text(path);
				string dddata = data_ + str_Star + ddata_;
				account.local.File__Write__User(dddata);
			}
			else{
				string data_ = String_Merge(Users, "¦");
				account.local.File__Write__User(data_);
			}
		}	
		else{
			string data_ = String_Merge(Users, "¦");
			account.local.File__Write__User(data_);
		}
	}

	/// <summary>
	/// Finds the row for the id and hands the raw row string to account.User__Set__From_Local,
	/// which fills account.user_Select. If no row matches, user_Select keeps its previous contents.
	/// </summary>
	public void User__Select(string Elvito_Id){
		string path = account.local.Path_(account.local.__path.file.user);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			string[] datas = String_Resolve(data, chr_Star);
			string[][] datass = new string[datas.Length][];

			for(int i = 0; i < datass.Length; i++){
				datass[i] = String_Resolve(datas[i], '¦');
				if(Elvito_Id == datass[i][account.local.__user._id.elvito_Id]){
					account.User__Set__From_Local(ref account.user_Select, datas[i]);
					return;
				}
			}
		}
	}

	/// <summary>
	/// Serializes account.user_Select into the local user layout. user_Name is added twice: the
	/// second copy fills the custom-name column and the current time fills the update column.
	/// </summary>
	public void User__Update__From__User_Select(){
		List<string> Users = new List<string>();
		Users.Add(account.user_Select.elvito_Id);
		Users.Add(account.DateTime__Array_To_MySql(account.user_Select.date_Register));
		Users.Add(account.DateTime__Array_To_MySql(account.user_Select.date_Last_Online));
		Users.Add(_Portrait.Id_To_String(account.user_Select.portrait));
		Users.Add(account.user_Select.user_Name);
		Users.Add(_User.Gender__Id_To_String(account.user_Select.gender));
		Users.Add(account.user_Select.birthday.year.ToString());
		Users.Add(account.user_Select.birthday.month.ToString());
		Users.Add(account.user_Select.birthday.day.ToString());
		Users.Add(account.user_Select.introduce);
		Users.Add(account.user_Select.user_Name);
		Users.Add(account.DateTime__System_To_MySql());

		string path = account.local.Path_(account.local.__path.file.user);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			List<string> datas = new List<string>();
			datas = String_Resolve__List(data, chr_Star);
			string[][] datass = new string[datas.Count][];

			for(int i = 0; i < datass.Length; i++){
				datass[i] = String_Resolve(datas[i], '¦');
				// When a stored row exists, its user_Name column is copied back over the first
				// copy. The stored name survives, and user_Select's name only lands in the
				// custom-name column. This mirrors User__Add, which keeps the custom name instead.
				if(datass[i][account.local.__user._id.elvito_Id] == Users[account.local.__user._id.elvito_Id]){
					Users[account.local.__user._id.user_Name] = 
						datass[i][account.local.__user._id.user_Name];
					if(datass.Length > 1){
						datas.RemoveAt(i);
						string data_String = String_Merge(datas, str_Star);
						account.local.File__Write__User(data_String);
					}
					else
						File_Delete(path);

					break;	
				}
			}

			if(File_Exist(path)){
				string data_ = String_Merge(Users, "¦");
				string ddata_ = File_Read_Text(path);
				string dddata = data_ + str_Star + ddata_;
				account.local.File__Write__User(dddata);
			}
			else{
				string data_ = String_Merge(Users, "¦");
				account.local.File__Write__User(data_);
			}
		}	
		else{
			string data_ = String_Merge(Users, "¦");
			account.local.File__Write__User(data_);
		}
	}

	/// <summary>
	/// Each entry is one server row holding user columns followed by friend columns. Both a user
	/// row and a friend row are upserted for each entry.
	/// </summary>
	public void User__Download(string[] Data){
		for(int i = 0; i < Data.Length; i++){
			string[] data = String_Resolve(Data[i], '¦');
			List<string> data_User = new List<string>();
			int index;
			for(index = 0; index < account.__user._id.number; index++){
				data_User.Add(data[index]);
			}
			data_User.Add(data[account.__user._id.user_Name]);
			data_User.Add(account.DateTime__System_To_MySql());
			User__Add(data_User);

			List<string> data_Friend = new List<string>();
			// The two columns right after the user part become date added and reject flag, and the
			// current time becomes last contact. That matches the friend list layout order set in
			// Init__Friend_List.
			data_Friend.Add(data[account.__user._id.elvito_Id]);
			data_Friend.Add(data[account.__user._id.number]);
			data_Friend.Add(data[account.__user._id.number + 1]);
			data_Friend.Add(account.DateTime__System_To_MySql());
			Friend_List__Add(data_Friend);
		}
	}

	/// <summary>
	/// A new friend starts with reject "0" and both dates set to now. The task check then runs
	/// after each call, even when the id was already listed.
	/// </summary>
	public void Friend_List__Add__New(string Elvito_Id){
		List<string> datas = new List<string>();
		datas.Add(Elvito_Id);
		datas.Add(account.DateTime__System_To_MySql());
		datas.Add(0.ToString());
		datas.Add(account.DateTime__System_To_MySql());
		Friend_List__Add(datas);
		_Task.Completed__Check(_Task._id.add_Friend, Global._data_Name.task.completed.add_Friend);
	}

	/// <summary>
	/// Upsert keyed on elvito_Id: any existing row for the id is replaced by the new one, placed
	/// first in the file.
	/// </summary>
	void Friend_List__Add(List<string> Users){
		// Unlike User__Add, nothing is carried over from the old row. The new row fully replaces
		// it and is moved to the front.
		string path = Path_(__path.file.friend_List);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			List<string> datas = String_Resolve__List(data, chr_Star);
			string[][] datass = new string[datas.Count][];
			for(int i = 0; i < datass.Length; i++){
				datass[i] = String_Resolve(datas[i], '¦');
				if(datass[i][_friend_List._id.elvito_Id] == Users[_friend_List._id.elvito_Id]){
					if(datass.Length > 1){
						datas.RemoveAt(i);
						string data_String = String_Merge(datas, str_Star);
						File__Write__Friend_List(data_String);
					}
					else
						File_Delete(path);

					break;	
				}
			}

			if(File_Exist(path)){
				string data_ = String_Merge(Users, "¦");
				string ddata_ = File_Read_Text(path);
				string dddata = data_ + str_Star + ddata_;
				File__Write__Friend_List(dddata);
			}
			else{
				string data_ = String_Merge(Users, "¦");
				File__Write__Friend_List(data_);
			}
		}
		else{
			string data_ = String_Merge(Users, "¦");
			File__Write__Friend_List(data_);
		}
	}
	
	/// <summary>
	/// Rewrites the file without the matching row and deletes it once no rows remain. If the id is
	/// missing, the file is rewritten with its original rows.
	/// </summary>
	public void Friend_List__Remove(string Elvito_Id){
		string path = Path_(__path.file.friend_List);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			List<string> datas = String_Resolve__List(data, chr_Star);
			string[][] datass = new string[datas.Count][];
			for(int i = 0; i < datass.Length; i++){
				datass[i] = String_Resolve(datas[i], '¦');
				if(datass[i][_friend_List._id.elvito_Id] == Elvito_Id){
					if(datass.Length > 1){
						datas.RemoveAt(i);
					}
					else{
						datas.Clear();
					}

					break;	
				}
			}

			if(datas.Count > 0){
				string data_String = String_Merge(datas, str_Star);
				File__Write__Friend_List(data_String);
			}
			else
				File_Delete(path);
		}
	}

	/// <summary>
	/// Only a parsed value of exactly 1 counts as rejected. Any other value returns false, as does
	/// an unknown id or a missing file.
	/// </summary>
	public bool Term__Friend_List__Reject(string Elvito_Id){
		string path =account.local.Path_(account.local.__path.file.friend_List);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			string[] datas = String_Resolve(data, chr_Star);
			string[][] datass = new string[datas.Length][];
			for(int i = 0; i < datass.Length; i++){
				datass[i] = String_Resolve(datas[i], '¦');
				if(datass[i][_friend_List._id.elvito_Id] == Elvito_Id){
					int reject = 0;
					Term_Int_Parse(ref reject, datass[i][
					              account.local._friend_List._id.reject]);
					if(reject == 1){
						return true;
					}
					else
						return false;
				}
			}		
		}
		return false;
	}

	/// <summary>
	/// Data holds the friend ids known to the server. Download receives the server ids that are
	/// missing locally. Upload receives "id¦date added¦reject" for local friends that the server
	/// lacks. For example, local {A,B} and server {B,C} give Download [C] and Upload [A's row].
	/// Both lists are appended to and never cleared.
	/// </summary>
	public void Friend_List__Check(
		ref List<string> Download, ref List<string> Upload, string[] Data){
		string path = Path_(__path.file.friend_List);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			List<string> datas = String_Resolve__List(data, chr_Star);
			string[][] datass = new string[datas.Count][];
			for(int i = 0; i < datass.Length; i++){
				datass[i] = String_Resolve(datas[i], '¦');
			}

			for(int i = 0; i < Data.Length; i++){
				if(Term__Friend_List__Check__Download(datass, Data[i])){
					Download.Add(Data[i]);
				}
			}

			for(int i = 0; i < datass.Length; i++){
				if(Term__Friend_List__Check__Upload(Data, datass[i][_friend_List._id.elvito_Id])){
					List<string> datas_String = new List<string>();
					datas_String.Add(datass[i][_friend_List._id.elvito_Id]);
					datas_String.Add(datass[i][_friend_List._id.date_Add]);
					datas_String.Add(datass[i][_friend_List._id.reject]);
					string data_ = String_Merge(datas_String, "¦");
					Upload.Add(data_);
				}
			}
		}
		else{
			// Without a local file, every server id is queued for download and nothing is
			// uploaded.
			for(int i = 0; i < Data.Length; i++){
				Download.Add(Data[i]);
			}
		}
	}

	/// <summary>
	/// True when no local row has this id, which means the id needs downloading.
	/// </summary>
	bool Term__Friend_List__Check__Download(string[][] Datass, string Elvito_Id){
		for(int i = 0; i < Datass.Length; i++){
			if(Datass[i][_friend_List._id.elvito_Id] == Elvito_Id){
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// True when the server list lacks this local id, which means the row needs uploading.
	/// </summary>
	bool Term__Friend_List__Check__Upload(string[] Datas, string Elvito_Id){
		for(int i = 0; i < Datas.Length; i++){
			if(Datas[i] == Elvito_Id){
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Stamps the current time as last contact and moves the row to the front. If the id is not
	/// listed, nothing is written.
	/// </summary>
	public void Friend_List__Update__Date_Last_Contact(string Elvito_Id){
		string path = Path_(__path.file.friend_List);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			List<string> datas = String_Resolve__List(data, chr_Star);
			string[][] datass = new string[datas.Count][];
			// exit records whether a row matched, and i_ keeps its index. The edited row in datass
			// survives the removal from datas and is prepended afterward.
			bool exit = false;
			int i_ = 0;

			for(int i = 0; i < datass.Length; i++){
				datass[i] = String_Resolve(datas[i], '¦');
				if(datass[i][_friend_List._id.elvito_Id] == Elvito_Id){
					True(ref exit);
					Set(ref i_, i);
					Set(ref datass[i][_friend_List._id.date_Last_Contact], 
					    account.DateTime__System_To_MySql());
					if(datass.Length > 1){
						datas.RemoveAt(i);
						string data_String = String_Merge(datas, str_Star);
						File__Write__Friend_List(data_String);
					}
					else
						File_Delete(path);

					break;
				}
			}

			if(exit){
				if(File_Exist(path)){
					string data_ = String_Merge(datass[i_], "¦");
					string ddata_ = File_Read_Text(path);
					string dddata = data_ + str_Star + ddata_;
					File__Write__Friend_List(dddata);
				}
				else{
					string data_ = String_Merge(datass[i_], "¦");
					File__Write__Friend_List(data_);
				}
			}
		}
	}

	/// <summary>
	/// Same upsert as User__Add, but without carrying over the stored custom name. The incoming row
	/// replaces the old one completely.
	/// </summary>
	void Friend_Verify__Receive__User(List<string> Datas){
		string path = Path_(__path.file.user);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			List<string> datas = new List<string>();
			datas = String_Resolve__List(data, chr_Star);
			string[][] datass = new string[datas.Count][];

			for(int i = 0; i < datass.Length; i++){
				datass[i] = String_Resolve(datas[i], '¦');
				if(datass[i][__user._id.elvito_Id] == Datas[__user._id.elvito_Id]){
					if(datass.Length > 1){
						datas.RemoveAt(i);
						string data_String = String_Merge(datas, str_Star);
						File__Write__User(data_String);
					}
					else
						File_Delete(path);

					break;
				}
			}

			if(File_Exist(path)){
				string data_ = String_Merge(Datas, "¦");
				string ddata_ = File_Read_Text(path);
				string dddata = data_ + str_Star + ddata_;
				File__Write__User(dddata);
			}
			else{
				string data_ = String_Merge(Datas, "¦");
				File__Write__User(data_);
			}
		}	
		else{
			string data_ = String_Merge(Datas, "¦");
			File__Write__User(data_);
		}
	}

	/// <summary>
	/// Entries are processed from last to first, and each is prepended. For server order [X,Y], Y
	/// is written first and X ends up at the front, so the files keep the server order. The
	/// sender's user row is stored even when blacklisted. Only the request row and the prompt count
	/// are skipped for blacklisted senders.
	/// </summary>
	public void Friend_Verify__Request__Receive(string[] Data){
		bool prompt = false;
		for(int i = Data.Length - 1; i >= 0; i--){
			List<string> Users = new List<string>();
			List<string> Friend_Verifys = new List<string>();
			string Friend_Verify = string.Empty;
			Friend_Verify__Request__Receive__Resolve(ref Users, ref Friend_Verifys, 
			                                         ref Friend_Verify, Data, i);
			Friend_Verify__Receive__User(Users);
			if(!Term__Blacklist(Users[__user._id.elvito_Id])){
				True(ref prompt);
				Friend_Verify__Request__Receive__Friend_Verify(Friend_Verifys, Friend_Verify);
				Friend_Verify__Prompt__Add();
			}
		}
		
		// The refresh and the sound only run when at least one request got through the blacklist.
		// Only the screen for the current state is refreshed.
		if(prompt){
			if(mag.main.Term__State(_State.gameplay.active)){
				mag.ui.gameplay.Network__Refresh();
			}
			else if(mag.main.Term__State(_State.network.single.menu)){
				mag.network.single.Menu__Refresh();
			}
			else if(mag.main.Term__State(_State.network.account.main)){
				account.main.Menu__Refresh();
			}
			mag.sound.Notification();
		}
	}
	
	void Friend_Verify__Request__Receive__Resolve(
		ref List<string> Users, ref List<string> Friend_Verifys, ref string Friend_Verify, 
		string[] Data, int Id){

		// Users gets the user columns, the name again and the current time, as in
		// User__Add__From__MySql. The request row starts with the sender id. It then takes
		// data_Resolve_Number columns that follow the user part, then the current time, then "1"
		// in the last column.
		string[] data = String_Resolve(Data[Id], '¦');
		for(int i = 0; i < account.__user._id.number; i++){
			Users.Add(data[i]);
		}
		Users.Add(data[account.__user._id.user_Name]);
		Users.Add(account.DateTime__System_To_MySql());
		
		Friend_Verifys.Add(Users[__user._id.elvito_Id]);
		for(int i = 0; i < account._check__Friend_Verify.user.data_Resolve_Number; i++){
			Friend_Verifys.Add(data[i + account.__user._id.number]);
		}
		Friend_Verifys.Add(account.DateTime__System_To_MySql());
		Friend_Verifys.Add(1.ToString());

		Friend_Verify = String_Merge(Friend_Verifys, "¦");
	}

	/// <summary>
	/// Upsert keyed on the sender id in Datas, while Data is the already merged row that gets
	/// written. The new request goes to the front of the file.
	/// </summary>
	void Friend_Verify__Request__Receive__Friend_Verify(List<string> Datas, string Data){
		string path = Path_(__path.file.friend_Verify);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			List<string> datas = new List<string>();
			datas = String_Resolve__List(data, chr_Star);
			string[][] datass = new string[datas.Count][];

			for(int i = 0; i < datass.Length; i++){
				datass[i] = String_Resolve(datas[i], '¦');
				if(datass[i][_friend_Verify._id.elvito_Id] == Datas[_friend_Verify._id.elvito_Id]){
					if(datass.Length > 1){
						datas.RemoveAt(i);
						string data_String = String_Merge(datas, str_Star);
						File__Write__Friend_Verify(data_String);
					}
					else
						File_Delete(path);

					break;
				}
			}

			if(File_Exist(path)){
				string data_ = File_Read_Text(path);
				string ddata = Data + str_Star + data_;
				File__Write__Friend_Verify(ddata);
			}
			else{
				File__Write__Friend_Verify(Data);
			}
		}	
		else{
			File__Write__Friend_Verify(Data);
		}
	}

	/// <summary>
	/// For each accepted request, the user is stored, added as a friend, and a new-friend message
	/// is created with the date from the last column. The ids are collected and sent to the server
	/// in one '¦'-joined post. An empty Data does nothing at all.
	/// </summary>
	public void Friend_Verify__Pass__Receive(string[] Data){
		if(Data.Length > 0){
			List<string> Elvito_Ids = new List<string>();
			for(int i = Data.Length - 1; i >= 0; i--){
				List<string> Users = new List<string>();
				string Date = string.Empty;
				Friend_Verify__Pass__Receive__Resolve(ref Users, ref Date, Data, i);
				Friend_Verify__Receive__User(Users);
				Friend_List__Add__New(Users[__user._id.elvito_Id]);
				account.Message__New_Friend(Users[__user._id.elvito_Id], Date);
				Elvito_Ids.Add(Users[__user._id.elvito_Id]);
			}

			string Elvito_Ids_String = String_Merge(Elvito_Ids, "¦");
			// The coroutine handle is stored in the shared routine holder, so other code can reach
			// the running upload.
			mag.network._routine._update.check.friend_Verify.pass.upload = 
				StartCoroutine(Friend_Verify__Pass__Receive_(Elvito_Ids_String));

			if(mag.main.Term__State(_State.gameplay.active)){
				mag.ui.gameplay.Network__Refresh();
			}
			else if(mag.main.Term__State(_State.network.single.menu)){
				mag.network.single.Menu__Refresh();
			}
			else if(mag.main.Term__State(_State.network.account.main)){
				account.main.Menu__Refresh();
			}
			else if(mag.main.Term__State(_State.network.account.friend_Verify.list)){
				account.friend_Verify.List(account.friend_Verify._list._from.main);
			}
			mag.sound.Notification();
		}
	}

	void Friend_Verify__Pass__Receive__Resolve
	(ref List<string> Users, ref string Date, string[] Data, int Id){
		string[] data = String_Resolve(Data[Id], '¦');
		for(int i = 0; i < account.__user._id.number; i++){
			Users.Add(data[i]);
		}
		Users.Add(data[account.__user._id.user_Name]);
		Users.Add(account.DateTime__System_To_MySql());
		
		// The acceptance date is always taken from the last column of the server row, whatever the
		// row length.
		Set(ref Date, data[data.Length - 1]);
	}

	/// <summary>
	/// Posts the collected ids with the account's own id and the current time. The form fields are
	/// those the server script expects. The response is not read, and the request is disposed once
	/// done.
	/// </summary>
	IEnumerator Friend_Verify__Pass__Receive_(string Elvito_Ids){
		WWWForm m_Form = new WWWForm();
		m_Form.AddField("Post__Login__Url", mag.network._server.login.url);
		m_Form.AddField("Post__Login__Username", mag.network._server.login.username);
		m_Form.AddField("Post__Login__Password", mag.network._server.login.password);
		m_Form.AddField("Post__Database__User_List", mag.network._server.database.user_List);
		m_Form.AddField("Post__Table__Friend_List", mag.network._server.table.user_List.friend_List);
		m_Form.AddField("Post__Self_ID", Global.account.elvito_Id);
		m_Form.AddField("Post__Other_IDs", Elvito_Ids);
		m_Form.AddField("Post__DateTime", account.DateTime__System_To_MySql());

		WWW m_Post = new WWW(_Path.url.server.account._update.check.friend_Verify.pass.upload, m_Form);
		yield return m_Post;
		m_Post.Dispose();
	}

	/// <summary>
	/// Removes the request row, or deletes the file if it was the only row. The prompt counter is
	/// left unchanged here.
	/// </summary>
	public void Friend_Verify__Remove(string Elvito_Id){
		string path = Path_(__path.file.friend_Verify);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			List<string> datas = new List<string>();
			datas = String_Resolve__List(data, chr_Star);
			string[][] datass = new string[datas.Count][];

			for(int i = 0; i < datass.Length; i++){
				datass[i] = String_Resolve(datas[i], '¦');
				if(datass[i][_friend_Verify._id.elvito_Id] == Elvito_Id){
					if(datass.Length > 1){
						datas.RemoveAt(i);
						string data_String = String_Merge(datas, str_Star);
						File__Write__Friend_Verify(data_String);
					}
					else
						File_Delete(path);

					break;
				}
			}
		}	
	}
	
	/// <summary>
	/// Loads the stored request counter into account._check__Friend_Verify.prompt. Without a file,
	/// the in-memory value stays as it was.
	/// </summary>
	public void Friend_Verify__Prompt__Read(){
		string path = Path__Prompt(__path.file.prompt.friend_Verify);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			int prompt = 0;
			Term_Int_Parse(ref prompt, data);
			Set(ref account._check__Friend_Verify.prompt, prompt);
		}
	}

	/// <summary>
	/// Increments the stored counter and writes it back, for example "2" becomes "3". Without a
	/// file the counter is reset through One and then written.
	/// </summary>
	void Friend_Verify__Prompt__Add(){
		string path = Path__Prompt(__path.file.prompt.friend_Verify);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			int prompt = 0;
			Term_Int_Parse(ref prompt, data);
			prompt ++;
			Set(ref account._check__Friend_Verify.prompt, prompt);
			File__Write__Prompt(__path.file.prompt.friend_Verify, account._check__Friend_Verify.prompt);
		}
		else{
			One(ref account._check__Friend_Verify.prompt);
			File__Write__Prompt(__path.file.prompt.friend_Verify, account._check__Friend_Verify.prompt);
		}
	}

	/// <summary>
	/// Clears the request row's prompt flag first, and then decrements the shared counter.
	/// </summary>
	public void Friend_Verify__Prompt__Remove(string Elvito_Id){
		Friend_Verify__Prompt__Remove__Friend_Verify(Elvito_Id);
		Friend_Verify__Prompt__Remove__Prompt();
	}

	void Friend_Verify__Prompt__Remove__Friend_Verify(string Elvito_Id){
		string path = account.local.Path_(account.local.__path.file.friend_Verify);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			string[] datas = String_Resolve(data, chr_Star);
			string[][] datass = new string[datas.Length][];

			for(int i = 0; i < datass.Length; i++){
				datass[i] = String_Resolve(datas[i], '¦');
				// Sets the prompt column to "0" for the first matching row and rewrites the file.
				// If no row matches, nothing is written.
				if(Elvito_Id == datass[i][account.local._friend_Verify._id.elvito_Id]){
					Set(ref datass[i][account.local._friend_Verify._id.prompt], 0.ToString());
					datas[i] = String_Merge(datass[i], "¦");
					string data_String = String_Merge(datas, str_Star);
					account.local.File__Write__Friend_Verify(data_String);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Decrements and clamps at zero, so "1" becomes 0 and "0" stays 0. At zero the file is deleted
	/// rather than storing "0". The decrement happens even if the row's flag was already 0.
	/// </summary>
	void Friend_Verify__Prompt__Remove__Prompt(){
		string path = account.local.Path__Prompt(account.local.__path.file.prompt.friend_Verify);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			int prompt = 0;
			Term_Int_Parse(ref prompt, data);
			prompt --;
			if(prompt <= 0){
				Zero(ref prompt);
			}
			Set(ref account._check__Friend_Verify.prompt, prompt);

			if(account._check__Friend_Verify.prompt > 0){
				account.local.File__Write__Prompt
				(account.local.__path.file.prompt.friend_Verify, account._check__Friend_Verify.prompt);
			}
			else{
				File_Delete(path);
			}
		}
	}
	
	/// <summary>
	/// Builds a row sized by the blacklist column count and fills only the id and date. An existing
	/// row for the id is dropped and the new row is written at the front.
	/// </summary>
	public void Blacklist__Add(string Elvito_Id){
		string[] Datas = new string[_blacklist._id.number];
		Set(ref Datas[_blacklist._id.elvito_Id], Elvito_Id);
		Set(ref Datas[_blacklist._id.date_Add], account.DateTime__System_To_MySql());
		string path = Path_(__path.file.blacklist);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			List<string> datas = String_Resolve__List(data, chr_Star);
			string[][] datass = new string[datas.Count][];
			for(int i = 0; i < datass.Length; i++){
				datass[i] = String_Resolve(datas[i], '¦');
				if(datass[i][_blacklist._id.elvito_Id] == Elvito_Id){
					if(datass.Length > 1){
						datas.RemoveAt(i);
					}
					else{
						datas.Clear();
					}

					break;	
				}
			}

			if(datas.Count > 0){
				string data_ = String_Merge(Datas, "¦");
				string data_String = String_Merge(datas, str_Star);
				string dddata = data_ + str_Star + data_String;
				File__Write__Blacklist(dddata);
			}
			else{
				string data_ = String_Merge(Datas, "¦");
				File__Write__Blacklist(data_);
			}
		}
		else{
			string data_ = String_Merge(Datas, "¦");
			File__Write__Blacklist(data_);
		}
	}
	
	/// <summary>
	/// Deletes the file rather than leaving it empty when the last row is removed.
	/// </summary>
	public void Blacklist__Remove(string Elvito_Id){
		string path = Path_(__path.file.blacklist);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			List<string> datas = String_Resolve__List(data, chr_Star);
			string[][] datass = new string[datas.Count][];

			for(int i = 0; i < datass.Length; i++){
				datass[i] = String_Resolve(datas[i], '¦');
				if(datass[i][_blacklist._id.elvito_Id] == Elvito_Id){
					if(datass.Length > 1){
						datas.RemoveAt(i);
						string data_String = String_Merge(datas, str_Star);
						File__Write__Blacklist(data_String);
					}
					else
						File_Delete(path);

					break;	
				}
			}
		}
	}

	/// <summary>
	/// Used by the receive methods to drop requests and messages from blocked ids.
	/// </summary>
	bool Term__Blacklist(string Elvito_Id){
		string path = Path_(__path.file.blacklist);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			string[] datas = String_Resolve(data, chr_Star);
			string[][] datass = new string[datas.Length][];
			for(int i = 0; i < datass.Length; i++){
				datass[i] = String_Resolve(datas[i], '¦');
				if(datass[i][_blacklist._id.elvito_Id] == Elvito_Id){
					return true;
				}
			}
		}
		return false;
	}
	
	/// <summary>
	/// Upsert that adds unread counts together: a stored prompt of "2" plus an incoming "1" writes
	/// "3". The caller's Datas array is changed in place, so the caller sees the summed prompt. The
	/// row is then moved to the front.
	/// </summary>
	public void Message_List__Add(string[] Datas){
		string path = Path_(__path.file.message_List);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			List<string> datas = String_Resolve__List(data, chr_Star);
			string[][] datass = new string[datas.Count][];
			for(int i = 0; i < datass.Length; i++){
				datass[i] = String_Resolve(datas[i], '¦');

				if(datass[i][_message_List._id.elvito_Id] == Datas[_message_List._id.elvito_Id]){
					int prompt = account.Message__Prompt__String_To_Int
					(datass[i][_message_List._id.prompt]);
					prompt += account.Message__Prompt__String_To_Int(Datas[_message_List._id.prompt]);
					Set(ref Datas[_message_List._id.prompt], prompt.ToString());

					if(datass.Length > 1)
						datas.RemoveAt(i);
					else
						datas.Clear();

					break;	
				}
			}

			if(datas.Count > 0){
				string data_ = String_Merge(Datas, "¦");
				string data_String = String_Merge(datas, str_Star);
				string dddata = data_ + str_Star + data_String;
				File__Write__Message_List(dddata);
			}
			else{
				string data_ = String_Merge(Datas, "¦");
				File__Write__Message_List(data_);
			}
		}
		else{
			string data_ = String_Merge(Datas, "¦");
			File__Write__Message_List(data_);
		}
	}
	
	/// <summary>
	/// Same removal pattern as Friend_List__Remove: the file is deleted when no rows remain.
	/// </summary>
	public void Message_List__Remove(string Elvito_Id){
		string path = Path_(__path.file.message_List);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			List<string> datas = String_Resolve__List(data, chr_Star);
			string[][] datass = new string[datas.Count][];

			for(int i = 0; i < datass.Length; i++){
				datass[i] = String_Resolve(datas[i], '¦');
				if(datass[i][_message_List._id.elvito_Id] == Elvito_Id){
					if(datass.Length > 1){
						datas.RemoveAt(i);
					}
					else{
						datas.Clear();
					}

					break;	
				}
			}

			if(datas.Count > 0){
				string data_String = String_Merge(datas, str_Star);
				File__Write__Message_List(data_String);
			}
			else
				File_Delete(path);
		}
	}

	/// <summary>
	/// Drops the row and rebuilds it from the newest message in the chat log, with its unread count
	/// reset to 0.
	/// </summary>
	public void Message_List__User__Update(string Elvito_Id){
		Message_List__Remove(Elvito_Id);
		Message_List__User__Reset(Elvito_Id);
	}

	/// <summary>
	/// Without a list file, a new one is created from the chat log alone. If there is no chat log
	/// either, nothing is written.
	/// </summary>
	public void Message_List__User__Reset(string Elvito_Id){
		string path = Path_(__path.file.message_List);
		if(File_Exist(path)){
			Message_List__User__Reset__Message_List(Elvito_Id, path);
		}
		else{
			string[] Datas = new string[_message_List._id.number];
			if(Term__Message_List__User__Reset__Message__Get(ref Datas, Elvito_Id)){
				string data_ = String_Merge(Datas, "¦");
				File__Write__Message_List(data_);
			}
		}
	}

	/// <summary>
	/// Reads only the first record of the chat log, which is the newest because Message__Add
	/// prepends. That record supplies date and content for the list row, with prompt set to 0.
	/// Returns false when no chat log exists.
	/// </summary>
	bool Term__Message_List__User__Reset__Message__Get(ref string[] Gets, string Elvito_Id){
		string path = Path__Message(Elvito_Id);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			string[] datas = String_Resolve(data, chr_Star);
			string[][] datass = new string[datas.Length][];
			int i = 0;
			if(datass.Length > i){
				datass[i] = String_Resolve(datas[i], '¦');
				Set(ref Gets[_message_List._id.elvito_Id], Elvito_Id);
				Set(ref Gets[_message_List._id.date], datass[i][_message._id.date]);
				Set(ref Gets[_message_List._id.content], datass[i][_message._id.content]);
				Set(ref Gets[_message_List._id.prompt], 0.ToString());
				return true;
			}
		} 
		return false;
	}

	/// <summary>
	/// Message__Path here is the message list path. If the id already has a row, nothing changes;
	/// otherwise a row built from the chat log is prepended.
	/// </summary>
	void Message_List__User__Reset__Message_List(string Elvito_Id, string Message__Path){
		string data = File_Read_Text(Message__Path);
		string[] datas = String_Resolve(data, chr_Star);
		string[][] datass = new string[datas.Length][];
		for(int i = 0; i < datass.Length; i++){
			datass[i] = String_Resolve(datas[i], '¦');

			if(datass[i][_message_List._id.elvito_Id] == Elvito_Id){
				return;
			}
		}

		string[] Datas = new string[_message_List._id.number];
		if(Term__Message_List__User__Reset__Message__Get(ref Datas, Elvito_Id)){
			string data_ = String_Merge(Datas, "¦");
			string dddata = data_ + str_Star + data;
			File__Write__Message_List(dddata);
		}
	}

	/// <summary>
	/// Sums the prompt column over every row. For example, rows with 2, 0 and 5 give 7. The total
	/// becomes 0 when there is no file, and nothing changes when not logged in.
	/// </summary>
	public void Message_List__Prompt__Read(){
		if(Global.account.is_Logined){
			int prompt = 0;
			string path = Path_(__path.file.message_List);
			if(File_Exist(path)){
				string data = File_Read_Text(path);
				string[] datas = String_Resolve(data, chr_Star);
				string[][] datass = new string[datas.Length][];
				for(int i = 0; i < datass.Length; i++){
					datass[i] = String_Resolve(datas[i], '¦');
					int number = 0;
					Term_Int_Parse(ref number, datass[i][_message_List._id.prompt]);
					prompt += number;
				}
			}
			Set(ref account._check__Message.prompt, prompt);
		}
	}
	
	/// <summary>
	/// Zeroes the prompt of every matching row, not just the first, and rewrites the whole file
	/// even if nothing matched.
	/// </summary>
	public void Message_List__Prompt__Remove(string Elvito_Id){
		if(Global.account.is_Logined){
			string path = Path_(__path.file.message_List);
			if(File_Exist(path)){
				string data = File_Read_Text(path);
				string[] datas = String_Resolve(data, chr_Star);
				string[][] datass = new string[datas.Length][];
				for(int i = 0; i < datass.Length; i++){
					datass[i] = String_Resolve(datas[i], '¦');

					if(datass[i][_message_List._id.elvito_Id] == Elvito_Id){
						Set(ref datass[i][_message_List._id.prompt], 0.ToString());
					}
				}

				string[] datass_ = new string[datass.Length];
				for(int i = 0; i < datass_.Length; i++){
					datass_[i] = String_Merge(datass[i], "¦");
				}

				string data_String = String_Merge(datass_, str_Star);
				File__Write__Message_List(data_String);
			}
		}
	}

	/// <summary>
	/// Processed from last to first, like friend requests. A message is stored only if its sender
	/// id is a valid file name, not blacklisted and not rejected. If the chat with that sender is
	/// open, the message is also appended to it live.
	/// </summary>
	public void Message__Receive(string[] Data){
		bool prompt = false;
		for(int i = Data.Length - 1; i >= 0; i --){
			string Elvito_Id = string.Empty;
			string[] Message = new string[_message._id.number];
			Message__Receive__Resolve(ref Elvito_Id, ref Message, Data[i]);
			if(Term__Message__File_Name(Elvito_Id) &&
			   !Term__Blacklist(Elvito_Id) && !Term__Friend_List__Reject(Elvito_Id)){
				True(ref prompt);
				account.Message__Add(Elvito_Id, Message);

				if(mag.main.Term__State(_State.network.account.message.chat.main) ||
				   mag.main.Term__State(_State.network.account.message.chat.keyboard)){
					if(Elvito_Id == account.user_Select.elvito_Id){
						account.message_Chat.Message__Add(Message);
					}
				}
			}
		}

		if(prompt){
			if(mag.main.Term__State(_State.gameplay.active)){
				mag.ui.gameplay.Network__Refresh();
			}
			else if(mag.main.Term__State(_State.network.single.menu)){
				mag.network.single.Menu__Refresh();
			}
			else if(mag.main.Term__State(_State.network.account.main)){
				account.main.Menu__Refresh();
			}
			else if(mag.main.Term__State(_State.network.account.message.list)){
				account.message_List._Start(account.message_List._from.main);
			}

			// No sound while a chat screen is shown. The screen refresh above still runs.
			if(Term__Message__Receive__Sound())
				mag.sound.Notification();
		}
	}

	/// <summary>
	/// False only while the chat main or chat keyboard state is active.
	/// </summary>
	bool Term__Message__Receive__Sound(){
		if(mag.main.Term__State(_State.network.account.message.chat.main) ||
		   mag.main.Term__State(_State.network.account.message.chat.keyboard)){
			return false;
		}
		return true;
	}

	/// <summary>
	/// Maps a server row into the local layout. It is marked as sent by the other side, unread
	/// (prompt "1"), in the sent state, with connect id "0".
	/// </summary>
	void Message__Receive__Resolve(ref string Elvito_Id, ref string[] Message, string Data){
		string[] data = String_Resolve(Data, '¦');
		Set(ref Elvito_Id, data[_message.database._id.elvito_Id]);
		Set(ref Message[_message._id.sender], account._message.sender._string.other);
		Set(ref Message[_message._id.date], data[_message.database._id.date]);
		Set(ref Message[_message._id.content], data[_message.database._id.content]);
		Set(ref Message[_message._id.prompt], 1.ToString());
		Set(ref Message[_message._id.state], account._message.state._string.sent);
		Set(ref Message[_message._id.connect_Id], 0.ToString());
	}

	/// <summary>
	/// Prepends the row, so the chat log stays newest-first. Throws through Path__Message if the id
	/// is not a valid file name.
	/// </summary>
	public void Message__Add(string Elvito_Id, string[] Datas){
		string path = Path__Message(Elvito_Id);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			string data_ = String_Merge(Datas, "¦");
			string dddata = data_ + str_Star + data;
			File__Write__Message(Elvito_Id, dddata);
		}
		else{
			string data_ = String_Merge(Datas, "¦");
			File__Write__Message(Elvito_Id, data_);
		}
	}

	/// <summary>
	/// Updates last contact on every matching row without moving it. If the file is missing, it is
	/// created with a single row for this id, reject "0" and both dates set to Date. If the file
	/// exists but lacks the id, no row is added.
	/// </summary>
	void Message__Add__Friend_List(string Elvito_Id, string Date){
		string path = Path_(__path.file.friend_List);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			string[] datas = String_Resolve(data, chr_Star);
			string[][] datass = new string[datas.Length][];
			for(int i = 0; i < datass.Length; i++){
				datass[i] = String_Resolve(datas[i], '¦');
				if(datass[i][_friend_List._id.elvito_Id] == Elvito_Id){
					Set(ref datass[i][_friend_List._id.date_Last_Contact], Date);
				}
			}

			string[] datass_ = new string[datass.Length];
			for(int i = 0; i < datass_.Length; i++){
				datass_[i] = String_Merge(datass[i], "¦");
			}
			string data_String = String_Merge(datass_, str_Star);
			File__Write__Friend_List(data_String);
		}
		else{
			List<string> Users = new List<string>();
			Users.Add(Elvito_Id);
			Users.Add(Date);
			Users.Add(0.ToString());
			Users.Add(Date);
			string data_ = String_Merge(Users, "¦");
			File__Write__Friend_List(data_);
		}
	}

	/// <summary>
	/// Deletes the whole chat log for this partner. The message list row is not touched.
	/// </summary>
	public void Message__Clear(string Elvito_Id){
		string path = File__Message__Path(Elvito_Id);
		File_Delete(path);
	}

	/// <summary>
	/// Updates the state of each row whose connect id matches. When the new state is sent, the
	/// connect id is reset to "0", so later updates with the same id no longer match that row.
	/// </summary>
	public void Message__State(string Elvito_Id, string Connect_Id, string State){
		string path = Path__Message(Elvito_Id);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			string[] datas = String_Resolve(data, chr_Star);
			string[][] datass = new string[datas.Length][];
			for(int i = 0; i < datass.Length; i++){
				datass[i] = String_Resolve(datas[i], '¦');
				if(datass[i][_message._id.connect_Id] == Connect_Id){
					Set(ref datass[i][_message._id.state], State);
					if(datass[i][_message._id.state] == account._message.state._string.sent){
						Set(ref datass[i][_message._id.connect_Id], 0.ToString());
					}
				}
			}
			string[] datass_ = new string[datas.Length];
			for(int i = 0; i < datass_.Length; i++){
				datass_[i] = String_Merge(datass[i], "¦");
			}
			string data_ = String_Merge(datass_, str_Star);
			File__Write__Message(Elvito_Id, data_);
		}
	}

	/// <summary>
	/// Marks every message in the chat log as read by setting each prompt column to "0".
	/// </summary>
	public void Message__Prompt__Remove(string Elvito_Id){
		string path = Path__Message(Elvito_Id);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			string[] datas = String_Resolve(data, chr_Star);
			string[][] datass = new string[datas.Length][];
			for(int i = 0; i < datass.Length; i++){
				datass[i] = String_Resolve(datas[i], '¦');
				Set(ref datass[i][_message._id.prompt], 0.ToString());
			}
			string[] datass_ = new string[datas.Length];
			for(int i = 0; i < datass_.Length; i++){
				datass_[i] = String_Merge(datass[i], "¦");
			}
			string data_ = String_Merge(datass_, str_Star);
			File__Write__Message(Elvito_Id, data_);
		}
	}
	
	/// <summary>
	/// Keeps the first store_Limit rows, which are the newest, and drops the rest from the end of
	/// the list. For example, 1003 rows give a count of 3, and index 1000 is removed three times,
	/// leaving 1000.
	/// </summary>
	public void Message__Limit(string Elvito_Id){
		string path = Path__Message(Elvito_Id);
		if(File_Exist(path)){
			string data = File_Read_Text(path);
			List<string> datas = new List<string>();
			datas = String_Resolve__List(data, chr_Star);
			if(datas.Count > _message.store_Limit){
				int count = datas.Count - _message.store_Limit;
				for(int i = 0; i < count; i++){
					if(datas.Count > _message.store_Limit)
						datas.RemoveAt(_message.store_Limit);
				}
				string data_String = String_Merge(datas, str_Star);
				File__Write__Message(Elvito_Id, data_String);
			}
		}
	}

	// > Setting >
	public class __User {
		/// <summary>
		/// Column indexes of a local user row, filled by Init__User. number is the column count.
		/// </summary>
		public _Id _id = new _Id();

		public class _Id {
			public int elvito_Id;
			public int date_register;
			public int date_last_online;
			public int portrait;
			public int user_Name;
			public int gender;
			public Birthday birthday = new Birthday();
			public int introduce;
			public int custom_Name;
			public int date_Update;
			public int number;
			
			public class Birthday{
				public int year;
				public int month;
				public int day;
			}
		}
	}
	
	/// <summary>
	/// Column indexes of a friend row, filled by Init__Friend_List.
	/// </summary>
	public class _Friend_List {
		public _Id _id = new _Id();

		public class _Id {
			public int elvito_Id;
			public int date_Add;
			public int reject;
			public int date_Last_Contact;
			public int number;
		}
	}
	
	/// <summary>
	/// Column indexes of a friend request row, filled by Init__Friend_Verify.
	/// </summary>
	public class _Friend_Verify {
		public _Id _id = new _Id();

		public class _Id {
			public int elvito_Id;
			public int date_Verify;
			public int content;
			public int date_Update;
			public int prompt;
			public int number;
		}
	}
	
	/// <summary>
	/// Column indexes of a blacklist row, filled by Init__Blacklist.
	/// </summary>
	public class _Blacklist {
		public _Id _id = new _Id();
		
		public class _Id {
			public int elvito_Id;
			public int date_Add;
			public int number;
		}
	}

	/// <summary>
	/// Column indexes of a message list row, filled by Init__Message_List.
	/// </summary>
	public class _Message_List {
		public _Id _id = new _Id();

		public class _Id {
			public int elvito_Id;
			public int date;
			public int content;
			public int prompt;
			public int number;
		}
	}
	
	/// <summary>
	/// Holds the chat-log layout, the server message layout and the cap applied by Message__Limit.
	/// </summary>
	public class _Message {
		public _Id _id = new _Id();
		public Connect_Id connect_Id = new Connect_Id();
		public Database database = new Database();

		/// <summary>
		/// Maximum number of rows a chat log keeps after Message__Limit runs.
		/// </summary>
		public readonly int store_Limit = 1000;

		public class _Id {
			public int sender; // < me, other >;
			public int date;
			public int content;
			public int prompt;
			public int state;
			public int connect_Id;
			public int number;
		}
		
		public class Connect_Id{
			public readonly int length = 9;
		}

		/// <summary>
		/// Layout of server message rows, read only in Message__Receive__Resolve.
		/// </summary>
		public class Database{
			public _Id _id = new _Id();
			
			public class _Id {
				public int elvito_Id;
				public int date;
				public int content;
				public int number;
			}
		}
	}

	/// <summary>
	/// Each name starts with a slash, so it can be appended directly to the per-id folder path.
	/// </summary>
	public class __Path {
		public File file = new File();
		public Directory directory = new Directory();

		public class File {
			public readonly string user = "/User.txt";
			public readonly string friend_List = "/Friend_List.txt";
			public readonly string friend_Verify = "/Friend_Verify.txt";
			public readonly string blacklist = "/Blacklist.txt";
			public readonly string message_List = "/Message_List.txt";

			public Prompt prompt = new Prompt();
			/// <summary>
			/// The counter file has the same name as the request file. It is kept apart only
			/// because it sits in the Prompt folder.
			/// </summary>
			public class Prompt{
				public readonly string friend_Verify = "/Friend_Verify.txt";
			}
		}

		/// <summary>
		/// Subfolders under the per-id folder. They are created on demand by Directory__Create_
		/// before writes.
		/// </summary>
		public class Directory{
			public readonly string message = "/Message";
			public readonly string prompt = "/Prompt";
		}
	}
}
