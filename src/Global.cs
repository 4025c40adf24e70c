/*
 * Holds the game's app-wide static state and manages its saved preferences under the key strings
 * in _data_Name. Data__Repair writes a default only for keys that are absent and saves once if it
 * wrote any. Data__Load copies stored values into static objects such as setting, account and
 * multiplayer, Data__Load__Language turns the stored language name into an id, and Data__Restore
 * deletes keys. Repair must precede Load, because missing keys read back as 0 or an empty string.
 * Init, run on the component, keeps the object across scene loads and fills the abbreviation
 * tables and multiplayer ids.
 */
using UnityEngine;

/// <summary>
/// Nearly everything here is public static, so other scripts reach it through the class name
/// without a reference. Init is the exception: it is an instance method and needs the component's
/// gameObject.
/// </summary>
public class Global : MyBehaviour{

	#region Version
	/// <summary>
	/// The version string of this build. Data__Repair writes it under _data_Name.version only when
	/// that key is absent, so once a key exists the loaded version can differ from binary.
	/// </summary>
	public static _Version _version = new _Version();
		public class _Version{
			public readonly string binary = "1.0.99";
		}
	#endregion

	#region Debug
		/// <summary>
		/// These flags are static readonly and set right here, so each one reads false at runtime
		/// unless it is edited here and rebuilt.
		/// </summary>
		public static readonly bool is_Debug   = false;
		public static readonly bool is_Restore = false;
			public static readonly bool is_Restore_Guide = false;
		public static readonly bool is_Capture = false;
	#endregion

	#region App
		/// <summary>
		/// Loads the scene named "Init" whenever is_Inited is still false; once it is true the call
		/// does nothing. A scene that calls this on entry is therefore redirected to Init when
		/// startup has not completed.
		/// </summary>
		public static void Inited__Check(){
			if(!is_Inited){
				Application.LoadLevel("Init");
			}
		}
		public static bool is_Inited = false;

		// Init
			public void Init(){
				// DontDestroyOnLoad keeps this object through later Application.LoadLevel calls,
				// so the instance whose Init ran survives scene changes. The two steps after it
				// fill the value_Abb arrays and the multiplayer id fields; until they run, those
				// arrays hold zeros and nulls and those ids hold 0.
				DontDestroyOnLoad(gameObject);
				Value_Abbreviate__Init();
				Multiplayer__Init();
			}

		// Level
			public static _Application_Level _application_Level = new _Application_Level();
				/// <summary>
				/// Scene names meant for Application_Load_Level; they are readonly, so they cannot
				/// change after the object is created.
				/// </summary>
				public class _Application_Level{
					public readonly string title = "Title";
					public readonly string main  = "Main";
				}
			/// <summary>
			/// _Sound.Clear runs before the load, so sound state from the current scene is cleared
			/// first. Scene is passed through unchanged and must name a scene included in the
			/// build.
			/// </summary>
			public static void Application_Load_Level(string Scene){
				_Sound.Clear();
				Application.LoadLevel(Scene);
			}

		// Name
			public static _Data_Name _data_Name = new _Data_Name();
				/// <summary>
				/// Each string is a PlayerPrefs key shared by Data__Restore, Data__Repair and
				/// Data__Load. Renaming one leaves the saved value under the old key, where none of
				/// these methods look, and the next Data__Repair writes the default under the new
				/// key. The fields are not readonly, so changing one at runtime redirects all three
				/// methods.
				/// </summary>
				public class _Data_Name{
					public string version = "Version";
					public string initing = "Initing";

					public string candy   = "Candy";
					public string iaped   = "IAPed";

					/// <summary>
					/// Task keys come in pairs, one under Completed and one under Rewarded for each
					/// task. Data__Load reads both into the same _Task.tasks entry, as its
					/// completed and rewarded flags.
					/// </summary>
					public Task           task =            new Task();
						public class Task{
							public Completed completed =    new Completed();
							public Rewarded  rewarded  =    new Rewarded();

								public class Completed{
									public string rename     = "Task_Completed_Rename";
									public string gender     = "Task_Completed_Gender";
									public string birthday   = "Task_Completed_Birthday";
									public string rate_It    = "Task_Completed_Rate_It";
									public string share_Photo  = "Task_Completed_Share_Photo";
									public string share_Replay  = "Task_Completed_Share_Replay";
									public string sign_Up = "Task_Completed_Sign_Up";
									public string portrait = "Task_Completed_Portrait";
									public string email = "Task_Completed_Email";
									public string add_Friend = "Task_Completed_Add_Friend";
									public string multiplayer = "Task_Completed_Multiplay";
								}
								public class Rewarded{
									public string rename     = "Task_Rewarded_Rename";
									public string gender     = "Task_Rewarded_Gender";
									public string birthday   = "Task_Rewarded_Birthday";
									public string rate_It    = "Task_Rewarded_Rate_It";
									public string share_Photo  = "Task_Rewarded_Share_Photo";
									public string share_Replay  = "Task_Rewarded_Share_Replay";
									public string sign_Up = "Task_Rewarded_Sign_Up";
									public string portrait = "Task_Rewarded_Portrait";
									public string email = "Task_Rewarded_Email";
									public string add_Friend = "Task_Rewarded_Add_Friend";
									public string multiplayer = "Task_Rewarded_Multiplay";
								}
						}

					/// <summary>
					/// This Setting is nested in _Data_Name and holds only key strings. The values
					/// themselves live in the separate Global.Setting type further down, reached
					/// through the static setting field.
					/// </summary>
					public Setting        setting =         new Setting();
						public class Setting{
							public string     language =    "Setting_Language_Name";

							public Sound      sound =       new Sound();
								public class Sound{
									public Volume volume =  new Volume();
										public class Volume{
											public string music = "Setting_Volume_Music";
											public string sound = "Setting_Volume_Sound";
											public string noise = "Setting_Volume_Noise";
										}
								}

							public UI         ui =          new UI();
								public class UI{
									public string is_Coord =   "Setting_Is_Coord";
									public string is_Clock =   "Setting_Is_Clock";
									public string is_Battery = "Setting_Is_Battery";
									public string is_Name =  "Setting_Is_Display_Name";
								}

							public Graphic    graphic =     new Graphic();
								public class Graphic{
									public string is_Light =   "Setting_Is_Light_Effect";
									public string is_Shadow =  "Setting_Is_Tile_Shadow";
									public string is_Mask   =  "Setting_Is_View_Mask";
								}
							
							public Multiplayer     multiplayer = new Multiplayer();
								public class Multiplayer{
									public string guest_Name =      "Setting_Guest_Name";
									public string chat_Pop =        "Setting_Chat_Pop";
									public string voice_Auto_Play = "Setting_Voice_Auto_Play";
								}

							public Player     player =      new Player();
								public class Player{
									public string strong_Hand = "Setting_Strong_Hand";
								}

							public Update     update =      new Update();
								public class Update{
									public string show_Message = "Setting_Show_Message";
								}

							public Advertise  advertise =   new Advertise();
								public class Advertise{
									public string is_Ad_Pop =   "Setting_Is_Ad_Pop";
								}

							public Protect        protect =         new Protect();
								public class Protect{
									public string is_IAP = "Setting_Is_IAP";
								}
						}

					public Data           data =            new Data();
						public class Data{
							public string slot_Number = "Data_Slot_Number";

							public Page page =          new Page();
								public class Page{
									public string save =   "Data_Page_Save";
									public string load =   "Data_Page_Load";
									public string delete = "Data_Page_Delete";
								}
						}

					public World_New   world_New =       new World_New();
						public class World_New{
							public string terrain =      "World_New_Terrain";
							public string geology =      "World_New_Geology";
						}

					/// <summary>
					/// The user_Name and gender keys use a "Player_" prefix unlike the other
					/// account keys. Their values still load into account.user_Name and
					/// account.gender.
					/// </summary>
					public Account        account =         new Account();
						public class Account{
							public string is_Logined =   "Account_Is_Logined";

							public string elvito_Id =      "Account_Elvito_Id";
							public string email =        "Account_Email";
							public string portrait =     "Account_Portrait";
							public string register_Date= "Account_Register_Date";
							public string introduce =    "Account_Introduce";
							public string user_Name =    "Player_Name";
							public string gender =       "Player_Gender";
							public Birthday birthday =   new Birthday();
								public class Birthday{
									public string day =       "Player_Birthday_Day";
									public string month =     "Player_Birthday_Month";
									public string year =      "Player_Birthday_Year";
								}
						}

					/// <summary>
					/// This Multiplayer is a separate nested type from Global.Multiplayer below and
					/// holds only keys. Data__Load copies allow_Build from its key into
					/// multiplayer.setting.allow_Build.
					/// </summary>
					public Multiplayer   multiplayer =   new Multiplayer();
						public class Multiplayer{
							public string allow_Build = "Multiplay_Allow_Build";

							public World           world =          new World();
								public class World{
									public string server_Id =        "Multiplay_Server_Id";

									public Create          create =         new Create();
										public class Create{
											public Room       room =        new Room();
												public class Room{
													public string name =     "Multiplayer__Create__Room__Name";
													public string type =     "Multiplayer__Create__Room__Type";
													public string password = "Multiplayer__Create__Room__Password";
												}
										}
								}
						}

					public Tutorial       tutorial =        new Tutorial();
						public class Tutorial{
							public string is_Finished =  "Tutorial_Is_Finished";
						}

					public Background background =      new Background();
						public class Background{
							public Camera camera =    new Camera();
								public class Camera{
									public string direction = "Background_Camera_Direction";
								}
						}
				}
		#endregion

	#region Load
		// Restore
			public static void Data__Restore(){
				// Deleting keys changes only stored data. The static fields keep their in-memory
				// values until Data__Repair and Data__Load run again and bring the defaults back.
				PlayerPrefs_Delete(_data_Name.version);
            	PlayerPrefs_Delete(_data_Name.candy);
            	PlayerPrefs_Delete(_data_Name.iaped);
				//
				PlayerPrefs_Delete(_data_Name.task.completed.rename);
				PlayerPrefs_Delete(_data_Name.task.completed.gender);
				PlayerPrefs_Delete(_data_Name.task.completed.birthday);
				PlayerPrefs_Delete(_data_Name.task.completed.rate_It);
            	PlayerPrefs_Delete(_data_Name.task.completed.share_Photo);
            	PlayerPrefs_Delete(_data_Name.task.completed.share_Replay);
				PlayerPrefs_Delete(_data_Name.task.completed.multiplayer);
            	//
				PlayerPrefs_Delete(_data_Name.task.rewarded.rename);
				PlayerPrefs_Delete(_data_Name.task.rewarded.gender);
				PlayerPrefs_Delete(_data_Name.task.rewarded.birthday);
				PlayerPrefs_Delete(_data_Name.task.rewarded.rate_It);
            	PlayerPrefs_Delete(_data_Name.task.rewarded.share_Photo);
            	PlayerPrefs_Delete(_data_Name.task.rewarded.share_Replay);
				PlayerPrefs_Delete(_data_Name.task.rewarded.multiplayer);
            	//
				PlayerPrefs_Delete(_data_Name.setting.language);
				//
				PlayerPrefs_Delete(_data_Name.setting.sound.volume.music);
				PlayerPrefs_Delete(_data_Name.setting.sound.volume.sound);
				PlayerPrefs_Delete(_data_Name.setting.sound.volume.noise);
				//
				PlayerPrefs_Delete(_data_Name.setting.ui.is_Coord);
				PlayerPrefs_Delete(_data_Name.setting.ui.is_Clock);
				PlayerPrefs_Delete(_data_Name.setting.ui.is_Battery);
				PlayerPrefs_Delete(_data_Name.setting.ui.is_Name);
				//
				PlayerPrefs_Delete(_data_Name.setting.graphic.is_Light);
				PlayerPrefs_Delete(_data_Name.setting.graphic.is_Shadow);
				PlayerPrefs_Delete(_data_Name.setting.graphic.is_Mask);
				//
				PlayerPrefs_Delete(_data_Name.setting.multiplayer.guest_Name);
				PlayerPrefs_Delete(_data_Name.setting.multiplayer.chat_Pop);
				PlayerPrefs_Delete(_data_Name.setting.multiplayer.voice_Auto_Play);
            	//
				PlayerPrefs_Delete(_data_Name.setting.player.strong_Hand);
            	//
				PlayerPrefs_Delete(_data_Name.setting.update.show_Message);
            	//
				PlayerPrefs_Delete(_data_Name.setting.advertise.is_Ad_Pop);
            	//
				PlayerPrefs_Delete(_data_Name.setting.protect.is_IAP);
            	//
				PlayerPrefs_Delete(_data_Name.data.slot_Number);
				PlayerPrefs_Delete(_data_Name.data.page.save);
				PlayerPrefs_Delete(_data_Name.data.page.load);
				PlayerPrefs_Delete(_data_Name.data.page.delete);
            	//
				PlayerPrefs_Delete(_data_Name.world_New.terrain);
				PlayerPrefs_Delete(_data_Name.world_New.geology);
            	//
				PlayerPrefs_Delete(_data_Name.account.is_Logined);
				PlayerPrefs_Delete(_data_Name.account.elvito_Id);
				PlayerPrefs_Delete(_data_Name.account.email);
				PlayerPrefs_Delete(_data_Name.account.portrait);
				PlayerPrefs_Delete(_data_Name.account.register_Date);
				PlayerPrefs_Delete(_data_Name.account.introduce);
				PlayerPrefs_Delete(_data_Name.account.user_Name);
				PlayerPrefs_Delete(_data_Name.account.gender);
				PlayerPrefs_Delete(_data_Name.account.birthday.day);
				PlayerPrefs_Delete(_data_Name.account.birthday.month);
				PlayerPrefs_Delete(_data_Name.account.birthday.year);
            	//
				PlayerPrefs_Delete(_data_Name.multiplayer.allow_Build);
				PlayerPrefs_Delete(_data_Name.multiplayer.world.server_Id);
				PlayerPrefs_Delete(_data_Name.multiplayer.world.create.room.name);
				PlayerPrefs_Delete(_data_Name.multiplayer.world.create.room.type);
				PlayerPrefs_Delete(_data_Name.multiplayer.world.create.room.password);
            	//
				PlayerPrefs_Delete(_data_Name.tutorial.is_Finished);
            	//
				PlayerPrefs_Delete(_data_Name.background.camera.direction);
			}


			public static void Data__Restore__Tutorial(){
				// Removes only the tutorial key. On the next Data__Repair that key is missing, so
				// it is written back as off, and Data__Load then reads it into
				// tutorial.is_Finished.
				PlayerPrefs_Delete(_data_Name.tutorial.is_Finished);
			}

		// Repair
			public static void Data__Repair(){
				// Is_Repaired starts false, and each Data__Repair_ overload sets it through True
				// only when it wrote a missing key. PlayerPrefs.Save therefore runs once at the
				// end and only if something changed; when every key already exists, nothing is
				// written and Save is skipped.
				bool Is_Repaired = false;

				// Version &  Currency
					Data__Repair_(_data_Name.version,  _version.binary, ref Is_Repaired);
						Data__Repair_(_data_Name.candy,  0, ref Is_Repaired);
                    	Data__Repair_(_data_Name.iaped,  off, ref Is_Repaired);
				// Task
					// Completed
						Data__Repair_(_data_Name.task.completed.rename,       0, ref Is_Repaired);
						Data__Repair_(_data_Name.task.completed.gender,       0, ref Is_Repaired);
						Data__Repair_(_data_Name.task.completed.birthday,     0, ref Is_Repaired);
						Data__Repair_(_data_Name.task.completed.rate_It,      0, ref Is_Repaired);
						Data__Repair_(_data_Name.task.completed.share_Photo,  0, ref Is_Repaired);
						Data__Repair_(_data_Name.task.completed.share_Replay, 0, ref Is_Repaired);
						Data__Repair_(_data_Name.task.completed.multiplayer, 0, ref Is_Repaired);
					// Rewarded
						Data__Repair_(_data_Name.task.rewarded.rename,       0, ref Is_Repaired);
						Data__Repair_(_data_Name.task.rewarded.gender,       0, ref Is_Repaired);
						Data__Repair_(_data_Name.task.rewarded.birthday,     0, ref Is_Repaired);
						Data__Repair_(_data_Name.task.rewarded.rate_It,      0, ref Is_Repaired);
						Data__Repair_(_data_Name.task.rewarded.share_Photo,  0, ref Is_Repaired);
						Data__Repair_(_data_Name.task.rewarded.share_Replay, 0, ref Is_Repaired);
						Data__Repair_(_data_Name.task.rewarded.multiplayer, 0, ref Is_Repaired);
				// Setting
					// Language
						Data__Repair_(_data_Name.setting.language,                _Language.type.english.data_Name, ref Is_Repaired);
					// Sound
						Data__Repair_(_data_Name.setting.sound.volume.music,      5,  ref Is_Repaired);
						Data__Repair_(_data_Name.setting.sound.volume.sound,      5,  ref Is_Repaired);
						Data__Repair_(_data_Name.setting.sound.volume.noise,      5,  ref Is_Repaired);
					// UI
						Data__Repair_(_data_Name.setting.ui.is_Coord,        on, ref Is_Repaired);
						Data__Repair_(_data_Name.setting.ui.is_Clock,        on, ref Is_Repaired);
						Data__Repair_(_data_Name.setting.ui.is_Battery,      on, ref Is_Repaired);
						Data__Repair_(_data_Name.setting.ui.is_Name,         off, ref Is_Repaired);
					// Graphic
						Data__Repair_(_data_Name.setting.graphic.is_Light,        on, ref Is_Repaired);
						Data__Repair_(_data_Name.setting.graphic.is_Shadow,       on, ref Is_Repaired);
						Data__Repair_(_data_Name.setting.graphic.is_Mask,         on, ref Is_Repaired);
					// Multiplayer
						Data__Repair_(_data_Name.setting.multiplayer.guest_Name,       on, ref Is_Repaired);
						Data__Repair_(_data_Name.setting.multiplayer.chat_Pop,         on, ref Is_Repaired);
						Data__Repair_(_data_Name.setting.multiplayer.voice_Auto_Play,  on, ref Is_Repaired);
					// Player
						Data__Repair_(_data_Name.setting.player.strong_Hand,  1, ref Is_Repaired);
					// Update
						Data__Repair_(_data_Name.setting.update.show_Message, on, ref Is_Repaired);
					// Advertise
						Data__Repair_(_data_Name.setting.advertise.is_Ad_Pop, on, ref Is_Repaired);
					// Protect
						Data__Repair_(_data_Name.setting.protect.is_IAP,      on, ref Is_Repaired);
				// Data
					// Common
						Data__Repair_(_data_Name.data.slot_Number, 10, ref Is_Repaired);
					// Page
						Data__Repair_(_data_Name.data.page.save,   1, ref Is_Repaired);
						Data__Repair_(_data_Name.data.page.load,   1, ref Is_Repaired);
						Data__Repair_(_data_Name.data.page.delete, 1, ref Is_Repaired);
				// World New
					Data__Repair_(_data_Name.world_New.terrain,   0, ref Is_Repaired);
					Data__Repair_(_data_Name.world_New.geology,   0, ref Is_Repaired);
				// Account
					Data__Repair_(_data_Name.account.is_Logined,  off, ref Is_Repaired);
						// The account strings default to empty strings. GetString would also
						// return an empty string for a missing key, but writing them lets HasKey
						// see them on later runs.
						Data__Repair_(_data_Name.account.elvito_Id,  string.Empty, ref Is_Repaired);
						Data__Repair_(_data_Name.account.email,  string.Empty, ref Is_Repaired);
						Data__Repair_(_data_Name.account.portrait,  string.Empty, ref Is_Repaired);
						Data__Repair_(_data_Name.account.register_Date,  string.Empty, ref Is_Repaired);
						Data__Repair_(_data_Name.account.introduce,  string.Empty, ref Is_Repaired);
						// The default comes from the static user_Name field, "ELVITO".
						Data__Repair_(_data_Name.account.user_Name,  user_Name, ref Is_Repaired);
						Data__Repair_(_data_Name.account.gender,  2, ref Is_Repaired);
						Data__Repair_(_data_Name.account.birthday.day,    0, ref Is_Repaired);
						Data__Repair_(_data_Name.account.birthday.month,  0, ref Is_Repaired);
						Data__Repair_(_data_Name.account.birthday.year,   0, ref Is_Repaired);
				// Multiplayer
					Data__Repair_(_data_Name.multiplayer.allow_Build,  on, ref Is_Repaired);
					// The server id goes through its own helper because its default depends on the
					// stored language rather than being a constant.
					Data__Repair__Multiplayer__Server_Id(ref Is_Repaired);
						Data__Repair_(_data_Name.multiplayer.world.create.room.name,  string.Empty, ref Is_Repaired);
						// The default room type is read from _type._public, which stays 0 until
						// Multiplayer__Init__World assigns it during Init. If Data__Repair runs
						// before Init, 0 is what gets stored, even if Init later gives _public
						// another value.
						Data__Repair_(_data_Name.multiplayer.world.create.room.type,  multiplayer.world.create.room._type._public, ref Is_Repaired);
						Data__Repair_(_data_Name.multiplayer.world.create.room.password,  string.Empty, ref Is_Repaired);
				// Tutorial
					Data__Repair_(_data_Name.tutorial.is_Finished,  off, ref Is_Repaired);
				// BG
					Data__Repair_(_data_Name.background.camera.direction,      0, ref Is_Repaired);

				if(Is_Repaired){
					PlayerPrefs.Save();
				}
			}
			/// <summary>
			/// The default server follows the saved language name, so Data__Repair must have written
			/// the language key before this runs. On a first launch it therefore sees the English
			/// default, not a Chinese language, and picks the US East server.
			/// </summary>
			private static void Data__Repair__Multiplayer__Server_Id(ref bool Is_Repaired){
				// When the language key is missing, Language stays empty, matches none of the
				// Chinese names and falls through to us_East. The Trim mirrors
				// Data__Load__Language, so a stored name with surrounding spaces picks the server
				// that matches the language it loads as.
				string Language = string.Empty;
				int Multiplayer_Server_Id = 0;

				// Get Language
				if(PlayerPrefs_HasKey(_data_Name.setting.language)) Set(ref Language, PlayerPrefs.GetString(_data_Name.setting.language).Trim());

				// Get Server_Id
				if(Language == _Language.type.chinese_Simplified.data_Name){
					// Only an exact, case-sensitive match on the simplified name picks china. The
					// traditional and Hong Kong names both map to taiwan.
					Set(ref Multiplayer_Server_Id, _Network.server.id.china);
				}else if(Language == _Language.type.chinese_Traditional.data_Name || Language == _Language.type.chinese_Traditional__Hong_Kong.data_Name){
					Set(ref Multiplayer_Server_Id, _Network.server.id.taiwan);
				}else{
					Set(ref Multiplayer_Server_Id, _Network.server.id.us_East);
				}

				// Repair Server_Id
				Data__Repair_(_data_Name.multiplayer.world.server_Id, Multiplayer_Server_Id, ref Is_Repaired);
			}
			/// <summary>
			/// Writes Data under Key only when the key is missing, then raises Is_Repaired. An
			/// existing value is left untouched whatever it holds, including an empty string.
			/// </summary>
			private static void Data__Repair_(string Key, string Data, ref bool Is_Repaired){
				if(!PlayerPrefs_HasKey(Key)){
					PlayerPrefs.SetString(Key, Data);
					True(ref Is_Repaired);
				}
			}
			/// <summary>
			/// This is the int counterpart. Overload resolution picks it for int literals such as
			/// 0, 5 or 10, and picks the string overload for string.Empty or language names.
			/// </summary>
			private static void Data__Repair_(string Key, int Data, ref bool Is_Repaired){
				if(!PlayerPrefs_HasKey(Key)){
					PlayerPrefs.SetInt(Key, Data);
					True(ref Is_Repaired);
				}
			}


		// Load
			public static string version;
			/// <summary>
			/// Data__Load fills currency.candy from the candy key. The Candy.Gift amounts of 50 are
			/// not read from prefs anywhere in this class, so they keep their initializers.
			/// </summary>
			public static Currency currency = new Currency();
				public class Currency{
					public int candy;
				}
				public static Candy candy = new Candy();
					public class Candy{
						public Gift gift = new Gift();
							public class Gift{
								public int tutorial = 50;
								public int update   = 50;
							}
					}
            /// <summary>
            /// iaped mirrors the iaped key; Data__Load converts the stored int to a bool with
            /// Data__Load__Int_To_Bool.
            /// </summary>
            public static bool iaped = false;
			/// <summary>
			/// Copies every stored value into the static objects and has no fallback of its own:
			/// GetInt returns 0 and GetString an empty string for a missing key, so Data__Repair
			/// must run first. Without it the music volume, for example, would load as 0 instead of
			/// 5. setting.language is not touched here; Data__Load__Language sets it.
			/// </summary>
			public static void Data__Load(){
				version       = PlayerPrefs.GetString(_data_Name.version);
					// Currency
						currency.candy = PlayerPrefs.GetInt(_data_Name.candy);
							Data__Load__Int_To_Bool(_data_Name.iaped, ref iaped);
					// Task
						// Completed
							Data__Load__Int_To_Bool(_data_Name.task.completed.rename,       ref _Task.tasks[_Task._id.rename].completed);
							Data__Load__Int_To_Bool(_data_Name.task.completed.gender,       ref _Task.tasks[_Task._id.gender].completed);
							Data__Load__Int_To_Bool(_data_Name.task.completed.birthday,     ref _Task.tasks[_Task._id.birthday].completed);
							Data__Load__Int_To_Bool(_data_Name.task.completed.rate_It,      ref _Task.tasks[_Task._id.rate_It].completed);
							Data__Load__Int_To_Bool(_data_Name.task.completed.share_Photo,  ref _Task.tasks[_Task._id.share_Photo].completed);
							Data__Load__Int_To_Bool(_data_Name.task.completed.share_Replay, ref _Task.tasks[_Task._id.share_Replay].completed);
							Data__Load__Int_To_Bool(_data_Name.task.completed.sign_Up, ref _Task.tasks[_Task._id.sign_Up].completed);
							Data__Load__Int_To_Bool(_data_Name.task.completed.portrait, ref _Task.tasks[_Task._id.portrait].completed);
							Data__Load__Int_To_Bool(_data_Name.task.completed.email, ref _Task.tasks[_Task._id.email].completed);
							Data__Load__Int_To_Bool(_data_Name.task.completed.add_Friend, ref _Task.tasks[_Task._id.add_Friend].completed);
							Data__Load__Int_To_Bool(_data_Name.task.completed.multiplayer, ref _Task.tasks[_Task._id.multiplayer].completed);
						// Rewarded
							Data__Load__Int_To_Bool(_data_Name.task.rewarded.rename,        ref _Task.tasks[_Task._id.rename].rewarded);
							Data__Load__Int_To_Bool(_data_Name.task.rewarded.gender,        ref _Task.tasks[_Task._id.gender].rewarded);
							Data__Load__Int_To_Bool(_data_Name.task.rewarded.birthday,      ref _Task.tasks[_Task._id.birthday].rewarded);
							Data__Load__Int_To_Bool(_data_Name.task.rewarded.rate_It,       ref _Task.tasks[_Task._id.rate_It].rewarded);
							Data__Load__Int_To_Bool(_data_Name.task.rewarded.share_Photo,   ref _Task.tasks[_Task._id.share_Photo].rewarded);
							Data__Load__Int_To_Bool(_data_Name.task.rewarded.share_Replay,  ref _Task.tasks[_Task._id.share_Replay].rewarded);
							Data__Load__Int_To_Bool(_data_Name.task.rewarded.sign_Up, ref _Task.tasks[_Task._id.sign_Up].rewarded);
							Data__Load__Int_To_Bool(_data_Name.task.rewarded.portrait, ref _Task.tasks[_Task._id.portrait].rewarded);
							Data__Load__Int_To_Bool(_data_Name.task.rewarded.email, ref _Task.tasks[_Task._id.email].rewarded);
							Data__Load__Int_To_Bool(_data_Name.task.rewarded.add_Friend, ref _Task.tasks[_Task._id.add_Friend].rewarded);
							Data__Load__Int_To_Bool(_data_Name.task.rewarded.multiplayer, ref _Task.tasks[_Task._id.multiplayer].rewarded);
					// Setting
						// Sound
							setting.sound.volume.music       = PlayerPrefs.GetInt(_data_Name.setting.sound.volume.music);
							setting.sound.volume.sound       = PlayerPrefs.GetInt(_data_Name.setting.sound.volume.sound);
							setting.sound.volume.noise       = PlayerPrefs.GetInt(_data_Name.setting.sound.volume.noise);
						// UI
							Data__Load__Int_To_Bool(_data_Name.setting.ui.is_Coord,   ref setting.ui.is_Coord);
							Data__Load__Int_To_Bool(_data_Name.setting.ui.is_Clock,   ref setting.ui.is_Clock);
							Data__Load__Int_To_Bool(_data_Name.setting.ui.is_Battery, ref setting.ui.is_Battery);
							Data__Load__Int_To_Bool(_data_Name.setting.ui.is_Name,    ref setting.ui.is_Name);
						// Graphic
							Data__Load__Int_To_Bool(_data_Name.setting.graphic.is_Light,  ref setting.graphic.is_Light);
							Data__Load__Int_To_Bool(_data_Name.setting.graphic.is_Shadow, ref setting.graphic.is_Shadow);
							Data__Load__Int_To_Bool(_data_Name.setting.graphic.is_Mask,   ref setting.graphic.is_Mask);
						// Multiplayer
							Data__Load__Int_To_Bool(_data_Name.setting.multiplayer.guest_Name,      ref setting.multiplayer.guest_Name);
							Data__Load__Int_To_Bool(_data_Name.setting.multiplayer.chat_Pop,        ref setting.multiplayer.chat_Pop);
							Data__Load__Int_To_Bool(_data_Name.setting.multiplayer.voice_Auto_Play, ref setting.multiplayer.voice_Auto_Play);
						// Player
							setting.player.strong_Hand  =  PlayerPrefs.GetInt(_data_Name.setting.player.strong_Hand);
						// Update
							Data__Load__Int_To_Bool(_data_Name.setting.update.show_Message, ref setting.update.show_Message);
						// Advertise
							Data__Load__Int_To_Bool(_data_Name.setting.advertise.is_Ad_Pop, ref setting.advertise.is_Ad_Pop);
						// Protect
							Data__Load__Int_To_Bool(_data_Name.setting.protect.is_IAP, ref setting.protect.is_IAP);
					// Data
						// Common
							_data.slot_Number            =  PlayerPrefs.GetInt(_data_Name.data.slot_Number);
						// Page
							_data.page.save                = PlayerPrefs.GetInt(_data_Name.data.page.save);
							_data.page.load                = PlayerPrefs.GetInt(_data_Name.data.page.load);
							_data.page.delete              = PlayerPrefs.GetInt(_data_Name.data.page.delete);
					// World New
						world.terrain                    =   PlayerPrefs.GetInt(_data_Name.world_New.terrain);
						world.geology                    =   PlayerPrefs.GetInt(_data_Name.world_New.geology);
					// Account
						Data__Load__Int_To_Bool(_data_Name.account.is_Logined, ref account.is_Logined);
							account.elvito_Id        = PlayerPrefs.GetString(_data_Name.account.elvito_Id);
							account.email          = PlayerPrefs.GetString(_data_Name.account.email);
							account.portrait       = PlayerPrefs.GetString(_data_Name.account.portrait);
							account.register_Date = PlayerPrefs.GetString(_data_Name.account.register_Date);
							account.introduce      = PlayerPrefs.GetString(_data_Name.account.introduce);
							account.user_Name      = PlayerPrefs.GetString(_data_Name.account.user_Name);
							account.gender         = PlayerPrefs.GetInt(_data_Name.account.gender);
							account.birthday.day   = PlayerPrefs.GetInt(_data_Name.account.birthday.day);
							account.birthday.month = PlayerPrefs.GetInt(_data_Name.account.birthday.month);
							account.birthday.year  = PlayerPrefs.GetInt(_data_Name.account.birthday.year);
					// Multiplayer
						Data__Load__Int_To_Bool(_data_Name.multiplayer.allow_Build,   ref multiplayer.setting.allow_Build);
						multiplayer.world.server_Id      =   PlayerPrefs.GetInt(_data_Name.multiplayer.world.server_Id);
							multiplayer.world.create.room.name      = PlayerPrefs.GetString(_data_Name.multiplayer.world.create.room.name);
							// room.type gets whatever int Data__Repair stored, which is the value
							// _type._public held when the repair ran.
							multiplayer.world.create.room.type      = PlayerPrefs.GetInt(_data_Name.multiplayer.world.create.room.type);
							multiplayer.world.create.room.password  = PlayerPrefs.GetString(_data_Name.multiplayer.world.create.room.password);
					// Tutorial
						Data__Load__Int_To_Bool(_data_Name.tutorial.is_Finished, ref tutorial.is_Finished);
					// BG
						background.camera.direction      =  PlayerPrefs.GetInt(_data_Name.background.camera.direction);
			}
			/// <summary>
			/// Maps a stored int to a bool: 0 takes the False branch, and any other value, such as
			/// 1, -1 or 5, takes the True branch. A missing key reads as 0 and so becomes false.
			/// </summary>
			private static void Data__Load__Int_To_Bool(string Data_Name, ref bool Bool){
				int Bool_Int = PlayerPrefs.GetInt(Data_Name);

				if(Bool_Int == 0) False(ref Bool);
				 else             True(ref Bool);
			}
			/// <summary>
			/// Trims the stored name, then checks the known names in the listed order and stops at
			/// the first exact, case-sensitive match, whose id goes into setting.language. Because
			/// the first match wins, two entries sharing a data_Name would resolve to the earlier
			/// one.
			/// </summary>
			public static void Data__Load__Language(){
				string Data = PlayerPrefs.GetString(_data_Name.setting.language).Trim();

				if(Term__Data__Load__Language_(Data, _Language.type.english.data_Name, _Language.type.english.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.arabic.data_Name, _Language.type.arabic.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.chinese_Simplified.data_Name, _Language.type.chinese_Simplified.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.chinese_Traditional.data_Name, _Language.type.chinese_Traditional.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.chinese_Traditional__Hong_Kong.data_Name, _Language.type.chinese_Traditional__Hong_Kong.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.czech.data_Name, _Language.type.czech.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.danish.data_Name, _Language.type.danish.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.dutch.data_Name, _Language.type.dutch.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.finnish.data_Name, _Language.type.finnish.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.french.data_Name, _Language.type.french.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.german.data_Name, _Language.type.german.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.greek.data_Name, _Language.type.greek.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.hebrew.data_Name, _Language.type.hebrew.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.hindi.data_Name, _Language.type.hindi.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.indonesian.data_Name, _Language.type.indonesian.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.italian.data_Name, _Language.type.italian.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.japanese__Kanji.data_Name, _Language.type.japanese__Kanji.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.japanese__Hiragana.data_Name, _Language.type.japanese__Hiragana.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.korean.data_Name, _Language.type.korean.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.malaysian.data_Name, _Language.type.malaysian.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.norwegian.data_Name, _Language.type.norwegian.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.polish.data_Name, _Language.type.polish.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.portuguese__Brazil.data_Name, _Language.type.portuguese__Brazil.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.portuguese__Portugal.data_Name, _Language.type.portuguese__Portugal.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.russian.data_Name, _Language.type.russian.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.spanish__Latin_America.data_Name, _Language.type.spanish__Latin_America.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.spanish__Spain.data_Name, _Language.type.spanish__Spain.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.swedish.data_Name, _Language.type.swedish.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.thai.data_Name, _Language.type.thai.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.turkish.data_Name, _Language.type.turkish.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.ukranian.data_Name, _Language.type.ukranian.id)) return;
				if(Term__Data__Load__Language_(Data, _Language.type.vietnamese.data_Name, _Language.type.vietnamese.id)) return;

				// When nothing matched, including an empty or missing value, the English name is
				// saved back and setting.language becomes the English id. An unlisted name is
				// therefore replaced in storage, and the next call matches on the first check.
				PlayerPrefs_Save(_data_Name.setting.language, _Language.type.english.data_Name);
				Set(ref setting.language, _Language.type.english.id);
			}
			/// <summary>
			/// When Data equals Name exactly, sets setting.language to Id and returns true.
			/// Otherwise it leaves setting.language unchanged and returns false, so the caller
			/// moves on to the next name.
			/// </summary>
			private static bool Term__Data__Load__Language_(string Data, string Name, int Id){
				if(Data == Name){
					Set(ref setting.language, Id);
					return true;
				}

				return false;
			}
		#endregion

	#region Value
		// Update
			public static bool is_Checked_Update = false;

		// User
			public static string game_Name = "ELVITO ELVITO"; 
			/// <summary>
			/// Data__Repair uses this value as the default for the account name key. It equals the
			/// initializer of Account.user_Name.
			/// </summary>
			public static string user_Name = "ELVITO"; 

		// Value Abbreviation
            public static Value_Abbreviate value_Abb = new Value_Abbreviate();
                /// <summary>
                /// Two parallel arrays of 8 entries: lengths[i] and names[i] describe the same
                /// step. The Init helpers copy _length and _name into them in the same order, so
                /// index 0 pairs 4 with "K" and index 7 pairs 25 with "TT". Before Init runs,
                /// lengths holds zeros and names holds nulls.
                /// </summary>
                public class Value_Abbreviate{
                    public int[]   lengths = new int[8]; 
                    public _Length _length = new _Length(); 
                        public class _Length{ 
                            /// <summary>
                            /// The lengths rise by 3 each step, from 4 to 25; 4 is the digit count
                            /// of 1,000 and 7 that of 1,000,000.
                            /// </summary>
                            public int thousand         = 4; 
                            public int million          = 7; 
                            public int billion          = 10; 
                            public int trillion         = 13; 
                            public int thousand_Trillion= 16; 
                            public int million_Trillion = 19; 
                            public int billion_Trillion = 22; 
                            public int trillion_Trillion= 25; 
                        }
                    public string[] names = new string[8]; 
                    public _Name _name = new _Name(); 
                        public class _Name{ 
                            public string thousand        = "K"; 
                            public string million         = "M"; 
                            public string billion         = "B"; 
                            public string trillion        = "T"; 
                            public string thousand_Trillion = "KT"; 
                            public string million_Trillion  = "MT"; 
                            public string billion_Trillion  = "BT"; 
                            public string trillion_Trillion = "TT"; 
                        }
                }
            private void Value_Abbreviate__Init(){
                Value_Abbreviate__Init__Length();
                Value_Abbreviate__Init__Name();
            }
            /// <summary>
            /// Order advances after each assignment, so the position of a line here sets its array
            /// index. The matching name must sit at the same position in
            /// Value_Abbreviate__Init__Name. A ninth step would need larger arrays, since index 8
            /// is past the end of new int[8] and would throw.
            /// </summary>
            private void Value_Abbreviate__Init__Length(){
                int Order = 0;
                
                value_Abb.lengths[Order] = value_Abb._length.thousand; ++Order;
                value_Abb.lengths[Order] = value_Abb._length.million; ++Order;
                value_Abb.lengths[Order] = value_Abb._length.billion; ++Order;
                value_Abb.lengths[Order] = value_Abb._length.trillion; ++Order;
                value_Abb.lengths[Order] = value_Abb._length.thousand_Trillion; ++Order;
                value_Abb.lengths[Order] = value_Abb._length.million_Trillion; ++Order;
                value_Abb.lengths[Order] = value_Abb._length.billion_Trillion; ++Order;
                value_Abb.lengths[Order] = value_Abb._length.trillion_Trillion;  ++Order;
            }
            /// <summary>
            /// Follows the same order as the lengths method; swapping two lines here would pair a
            /// name with the wrong length.
            /// </summary>
            private void Value_Abbreviate__Init__Name(){
                int Order = 0;
                
                value_Abb.names[Order] = value_Abb._name.thousand; ++Order;
                value_Abb.names[Order] = value_Abb._name.million; ++Order;
                value_Abb.names[Order] = value_Abb._name.billion; ++Order;
                value_Abb.names[Order] = value_Abb._name.trillion; ++Order;
                value_Abb.names[Order] = value_Abb._name.thousand_Trillion; ++Order;
                value_Abb.names[Order] = value_Abb._name.million_Trillion; ++Order;
                value_Abb.names[Order] = value_Abb._name.billion_Trillion; ++Order;
                value_Abb.names[Order] = value_Abb._name.trillion_Trillion;  ++Order;
            }

		// Setting
			public static Setting setting = new Setting();
				/// <summary>
				/// Holds the live setting values. The field initializers apply until Data__Load
				/// overwrites them with stored prefs, and language stays 0 until
				/// Data__Load__Language sets it.
				/// </summary>
				public class Setting{
					public int language;

					public Sound sound =   new Sound();
						public class Sound{
							public Volume volume = new Volume();
								public class Volume{
									public int music = 5;
									public int sound = 5;
									public int noise = 5;
								}
						}

					public UI ui =         new UI();
						public class UI{
							/// <summary>
							/// These bools are loaded through Data__Load__Int_To_Bool. is_Name
							/// starts false and the other three start true, matching the off and on
							/// repair defaults given for them.
							/// </summary>
							public bool is_Coord   = true;
							public bool is_Clock   = true;
							public bool is_Battery = true;
							public bool is_Name;
						}

					public Graphic graphic = new Graphic();
						public class Graphic{
							public bool is_Light   = true;
							public bool is_Shadow  = true;
							public bool is_Mask    = true;
						}
					
					public Multiplayer multiplayer = new Multiplayer();
						public class Multiplayer{
							public bool guest_Name = true;
							public bool chat_Pop = true;
							public bool voice_Auto_Play = true;
						}

					public Player player    = new Player();
						public class Player{
							public int strong_Hand = 1;
						}

					public Update     update  = new Update();
						public class Update{
							public bool show_Message = true;
						}

					public Advertise  advertise = new Advertise();
						public class Advertise{
							public bool is_Ad_Pop = true;
						}

					public Protect protect = new Protect();
						public class Protect{
							public bool is_IAP = true;
						}
				}

		// Layout
            public static Layout layout = new Layout();
                /// <summary>
                /// direction is neither read nor written by the repair, load or restore methods, so
                /// it holds 1 until other code changes it.
                /// </summary>
                public class Layout{
                    
                    public int direction =   1;

                }

		// Data
            public static _Data _data = new _Data();
                /// <summary>
                /// Data__Load overwrites these with the stored slot and page numbers, whose repair
                /// defaults equal these initializers.
                /// </summary>
                public class _Data{
                    public int slot_Number = 10;
                    public Page page =       new Page();
                        public class Page{
                            public int save =        1;
                            public int load =        1;
                            public int delete =      1;
                        }
                }

		// World
			public static World  world = new World();
				/// <summary>
				/// Only terrain and geology are loaded from prefs. size and dressing keep their
				/// defaults of false, 0 and an empty string unless other code sets them.
				/// </summary>
				public class World{
					public int terrain; 
					public int geology; 

					public Size size = new Size();
						public class Size{
							public bool is_Select;
							public int  width;
							public int  height;
						}

					public string dressing = string.Empty;
				}

		// User
			public static Account account = new Account();
				/// <summary>
				/// Data__Load overwrites every field here from the account keys, including
				/// is_Logined, which is converted from an int.
				/// </summary>
				public class Account{
					public bool is_Logined;

					public string elvito_Id = string.Empty;
					public string email = string.Empty;
					public string portrait = string.Empty;
					public string register_Date = string.Empty;
					public string introduce = string.Empty;
					public string user_Name = "ELVITO";
					public int    gender;
					public Birthday birthday = new Birthday();
						public class Birthday{
							public int day;
							public int month;
							public int year;
						}
				}

		// Multi_Session
			public static Multiplayer multiplayer = new Multiplayer();
				public class Multiplayer{
					/// <summary>
					/// guest_Number_Limit is readonly, so it stays 20 for this instance.
					/// </summary>
					public readonly int guest_Number_Limit = 20;

					public Setting setting = new Setting();
						public class Setting{
							public bool allow_Build;
						}

					public Traverse traverse = new Traverse();
						public class Traverse{
							public int state; 
							/// <summary>
							/// The three ints in __State are 0 until Multiplayer__Init__Traverse
							/// assigns them during Init.
							/// </summary>
							public __State __state = new __State();
								public class __State{
									public int single;
									public Client client = new Client();
										public class Client{
											public int world;
											public int beside;
										}
								}
						}

					public World world = new World();
						public class World{
							public int server_Id;
							public Create create = new Create();
								public class Create{
									public Room room = new Room();
										public class Room{
											/// <summary>
											/// name and password are null until Data__Load reads
											/// them; once Data__Repair has written their keys they
											/// load as at least an empty string.
											/// </summary>
											public string name;
											public int    type;
											public string password;
											public _Type  _type = new _Type();
												public class _Type{
													/// <summary>
													/// _public and _private both start at 0 and differ
													/// only after Multiplayer__Init__World runs.
													/// </summary>
													public int _public;
													public int _private;
												}
										}
								}

							public Play play = new Play();
								public class Play{
									public string room_Name;
								}

						}
					public Beside beside = new Beside();
						public class Beside{
							public Network_Id network_Id = new Network_Id();
								public class Network_Id{
									public string self;
									public string server;
								}
						}
				}

		// Background
			public static Background background = new Background();
				/// <summary>
				/// direction is loaded from the background camera key, whose repair default is 0.
				/// </summary>
				public class Background{
					public Camera camera = new Camera();
						public class Camera{
							public int direction;
						}
				}

		// Calendar
			public static Calendar calendar = new Calendar();
				/// <summary>
				/// day is not read or written by the repair, load or restore methods.
				/// </summary>
				public class Calendar{
					public int day; 
				}

		// Tutorial
			public static Tutorial tutorial = new Tutorial();
				/// <summary>
				/// is_Finished starts true in memory, but a fresh install stores off through
				/// Data__Repair, so its value before and after Data__Load can differ. is_Review is
				/// not persisted here.
				/// </summary>
				public class Tutorial{
					public bool is_Review;
					public bool is_Finished = true;
				}
		
		// Device
			public static Device device = new Device();
				/// <summary>
				/// None of the load or repair methods change these defaults of 60, "en" and "US".
				/// </summary>
				public class Device{
					public int fps     = 60;
					public string language = "en";
					public string country = "US";
				}
	#endregion

	#region Update
		#region Init
			/// <summary>
			/// Runs last in Init. Traverse and World each start their own Id at -1, so the two
			/// groups of ids are numbered independently of each other.
			/// </summary>
			private void Multiplayer__Init(){ // End of Init
				Multiplayer__Init__Traverse();
				Multiplayer__Init__World();
			}
			private void Multiplayer__Init__Traverse(){
				// The same Id is passed by reference to Order for every field, so the order of
				// these calls decides which value each state field receives. Moving a line changes
				// the number that state gets.
				int Id = -1;

				Order(ref Id, ref multiplayer.traverse.__state.single);
				Order(ref Id, ref multiplayer.traverse.__state.client.world);
				Order(ref Id, ref multiplayer.traverse.__state.client.beside);
			}
			private void Multiplayer__Init__World(){
				// Reordering these two calls swaps the values of _public and _private. The value
				// _public gets here is also the default room type Data__Repair stores, but only
				// when the repair runs after Init.
				int Id = -1;

				Order(ref Id, ref multiplayer.world.create.room._type._public);
				Order(ref Id, ref multiplayer.world.create.room._type._private);
			}
		#endregion
	#endregion
}
