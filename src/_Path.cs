/*
 * Holds a static catalogue of string locations: local storage paths, server endpoints, store and
 * homepage links, and a contact address. Each group is a nested class reached through a static
 * instance (local, url, contact). Every nested group object is created by a field initializer, so
 * a chain such as _Path.url.server.account.login.submit never passes through a null object. The
 * Local strings and Url.download have no initializer and stay null until assigned, while the
 * server, store, homepage and contact strings are literals ready at load.
 */
using UnityEngine;
//--------------------------------------------
public class _Path : MonoBehaviour
{
	//--------------------------------------------
	public static Local local = new Local();
	/// <summary>
	/// Group of local path strings. None of them has an initializer, so each reads null until
	/// runtime code assigns it. C# treats a null string as empty when concatenating, so joining an
	/// unassigned root with a file name quietly yields just the file name.
	/// </summary>
	public class Local
	{
		public string root;
		public string save;
		public string creation;
		public string unlock;
		public string account;
		public string temporary;
		public string photo;
		/// <summary>
		/// Has no link in code to url.server.world_Cloud despite the shared name, so assigning one
		/// leaves the other unchanged.
		/// </summary>
		public string world_Cloud;
		
		/// <summary>
		/// Created eagerly, so local._unlock._dressing._color.head can be assigned without first
		/// building the objects above it.
		/// </summary>
		public _Unlock _unlock = new _Unlock();
		public class _Unlock
		{
			public string tile;
			public string dressing;
			
			public _Dressing _dressing = new _Dressing();
			public class _Dressing
			{
				/// <summary>
				/// These slot names repeat inside _Color below (head, body), but each level has its
				/// own field. So _dressing.head and _dressing._color.head are two separate strings.
				/// </summary>
				public string face;
				public string head;
				public string hat;
				public string body;
				public string foot;
				public string handheld;
				
				public _Color _color = new _Color();
				public class _Color
				{
					public string head;
					public string body;
					public string hair;
					public string eyeball;
					public string eyelid;
					public string nose;
					public string mouth;
				}
			}
		}
	}
	//--------------------------------------------

	//--------------------------------------------
	public static Url url = new Url();
	/// <summary>
	/// Unlike Local, almost every string under Url is a literal set at construction and usable
	/// without setup. download is the exception and stays null until assigned.
	/// </summary>
	public class Url
	{
		public string download;

		//--------------------------------------------
		public Server server = new Server();
		/// <summary>
		/// Each endpoint is a full absolute URL rather than one built from root, so editing root
		/// moves none of the others. A host change must be applied to every literal in this class.
		/// </summary>
		public class Server
		{
			/// <summary>
			/// Server endpoints are https, so requests and replies are encrypted in transit.
			/// </summary>
			public string root = "https://api.game-server.example/";
			/// <summary>
			/// version sits in its own directory on the same host, not under user/ or creation/.
			/// </summary>
			public string version = "https://api.game-server.example/version/";

			public Account account = new Account();
			public class Account
			{
				public Login login = new Login();
				public class Login
				{
					public string submit = "https://api.game-server.example/user/login__submit.php";
					public string reset_Password = "https://api.game-server.example/user/login__reset_password.php";
				}
				public Sign_Up sign_Up = new Sign_Up();
				public class Sign_Up
				{
					public string id_Check = "https://api.game-server.example/user/sign_up__id_check.php";
					public string sign_Up = "https://api.game-server.example/user/sign_up__submit.php";
				}
				public Message message = new Message();
				public class Message
				{
					public string send = "https://api.game-server.example/user/message__send.php";
					public string network_State = "https://api.game-server.example/user/message__network_state.php";
				}
				public Friend_List friend_List = new Friend_List();
				public class Friend_List
				{
					public string download = "https://api.game-server.example/user/friend_list__download.php";
					public User user = new User();
					public class User
					{
						public string download = "https://api.game-server.example/user/friend_list__user__download.php";
						public string upload = "https://api.game-server.example/user/friend_list__user__upload.php";
					}
				}
				public Friend_Profile friend_Profile = new Friend_Profile();
				public class Friend_Profile
				{
					public string reject = "https://api.game-server.example/user/friend__reject_message.php";
					public string relieve = "https://api.game-server.example/user/friend__relieve_reject.php";
					public string remove = "https://api.game-server.example/user/friend__remove.php";
					public string remove_Blacklist = "https://api.game-server.example/user/friend__remove_blacklist.php";
				}
				/// <summary>
				/// Account.Friend_Verify holds only add. A different class with the same name nests
				/// under _Update.Check, and C# keeps the two apart because a nested type's name is
				/// scoped to its enclosing class.
				/// </summary>
				public Friend_Verify friend_Verify = new Friend_Verify();
				public class Friend_Verify
				{
					public string add = "https://api.game-server.example/user/friend_verify__add.php";
				}
				public Add_Friend add_Friend = new Add_Friend();
				public class Add_Friend
				{
					public string search = "https://api.game-server.example/user/add_friend__search.php";
					public string submit = "https://api.game-server.example/user/add_friend__submit.php";
				}
				public Blacklist blacklist = new Blacklist();
				public class Blacklist
				{
					public string add = "https://api.game-server.example/user/blacklist__add.php";
					public string remove = "https://api.game-server.example/user/blacklist__remove.php";
				}
				public Edit edit = new Edit();
				public class Edit
				{
					public string introduce = "https://api.game-server.example/user/personal__edit__introduce.php";
					public string email = "https://api.game-server.example/user/personal__edit__email.php";
					public string portrait = "https://api.game-server.example/user/personal__edit__portrait.php";
					public string profile = "https://api.game-server.example/user/personal__edit__profile.php";
				}
				public Change_Password change_Password = new Change_Password();
				public class Change_Password
				{
					public string check = "https://api.game-server.example/user/password__check.php";
					public string change = "https://api.game-server.example/user/password__change.php";
				}
				/// <summary>
				/// user_Update is a single endpoint string, distinct from the _update group below.
				/// That group has no URL of its own and only gathers the check and last_Online
				/// endpoints.
				/// </summary>
				public string user_Update = "https://api.game-server.example/user/user_update.php";
				public _Update _update = new _Update();
				public class _Update
				{
					public Check check = new Check();
					public class Check
					{
						public string message = "https://api.game-server.example/user/update__check__message.php";
						public Friend_Verify friend_Verify = new Friend_Verify();
						/// <summary>
						/// _update.check.friend_Verify resolves to this inner class, which has
						/// request and pass but no add field.
						/// </summary>
						public class Friend_Verify
						{
							public string request = "https://api.game-server.example/user/update__check__friend_verify__request.php";
							public Pass pass = new Pass();
							public class Pass
							{
								public string download = "https://api.game-server.example/user/update__check__friend_verify__pass__download.php";
								public string upload = "https://api.game-server.example/user/update__check__friend_verify__pass__upload.php";
							}
						}
					}
					public string last_Online = "https://api.game-server.example/user/update__last_online.php";
				}
			}
			public World_Cloud world_Cloud = new World_Cloud();
			public class World_Cloud
			{
				/// <summary>
				/// root is the directory URL with a trailing slash. The upload and search endpoints
				/// sit directly under it, while upload.database and download.rate sit under its
				/// common/ subfolder.
				/// </summary>
				public string root = "https://api.game-server.example/creation/world_cloud/";
				public Upload upload = new Upload();
				public class Upload
				{
					public string create_directory = "https://api.game-server.example/creation/world_cloud/upload__create_directory.php";
					public string txt = "https://api.game-server.example/creation/world_cloud/upload__txt.php";
					public string screenshot = "https://api.game-server.example/creation/world_cloud/upload__screenshot.php";
					public string zip = "https://api.game-server.example/creation/world_cloud/upload__zip.php";
					public string database = "https://api.game-server.example/creation/world_cloud/common/upload__database.php";
				}
				public Search search = new Search();
				public class Search
				{
					public string standard = "https://api.game-server.example/creation/world_cloud/search__standard.php";
					public string date = "https://api.game-server.example/creation/world_cloud/search__date.php";
					public string keyword = "https://api.game-server.example/creation/world_cloud/search__keyword.php";
					public string date_Keyword = "https://api.game-server.example/creation/world_cloud/search__date_keyword.php";
				}
				public Download download = new Download();
				public class Download
				{
					public string rate = "https://api.game-server.example/creation/world_cloud/common/download__rate.php";
				}
			}
		}

		//--------------------------------------------
		public string app_Store = "https://itunes.apple.com/app/idYOUR_APP_ID";
		public string google_Play = "https://play.google.com/store/apps/details?id=YOUR_PACKAGE_ID";

		//--------------------------------------------
		public Homepage homepage = new Homepage();
		/// <summary>
		/// One homepage URL per language. english is the bare site root, and every other entry
		/// appends a short region path that need not match the language name: spanish_Latin_America
		/// uses /mx and portuguese_Brazil uses /br.
		/// </summary>
		public class Homepage
		{
			public string chinese_Simplified = "http://www.game-home.example/cn";
			public string chinese_Traditional_HK = "http://www.game-home.example/hk";
			public string chinese_Traditional_TW = "http://www.game-home.example/tw";
			public string danish = "http://www.game-home.example/dk";
			public string dutch = "http://www.game-home.example/nl";
			public string english = "http://www.game-home.example";
			public string finnish = "http://www.game-home.example/fi";
			public string french = "http://www.game-home.example/fr";
			public string german = "http://www.game-home.example/de";
			public string greek = "http://www.game-home.example/gr";
			public string indonesian = "http://www.game-home.example/id";
			public string italian = "http://www.game-home.example/it";
			public string japanese = "http://www.game-home.example/jp";
			public string korean = "http://www.game-home.example/kr";
			public string malaysian = "http://www.game-home.example/my";
			public string norwegian = "http://www.game-home.example/no";
			public string portuguese_Brazil = "http://www.game-home.example/br";
			public string portuguese_Portugal = "http://www.game-home.example/pt";
			public string russian = "http://www.game-home.example/ru";
			public string spanish_Latin_America = "http://www.game-home.example/mx";
			public string spanish_Spain = "http://www.game-home.example/es";
			public string swedish = "http://www.game-home.example/se";
			public string thai = "http://www.game-home.example/th";
			public string turkish = "http://www.game-home.example/tr";
			public string vietnamese = "http://www.game-home.example/vn";
		}
	}
	//--------------------------------------------

	//--------------------------------------------
	public static Contact contact = new Contact();
	/// <summary>
	/// Holds one contact email as a plain string, not a mailto link.
	/// </summary>
	public class Contact
	{
		public string email = "contact@game-studio.example";
	}
	//--------------------------------------------
}
//--------------------------------------------
