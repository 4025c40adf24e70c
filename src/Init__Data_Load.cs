/*
 * Builds the game's startup state and then loads saved data. It derives every local save folder
 * from a root path, assigns running ids to languages, servers and tasks, and on a mobile device
 * with no stored language picks a default language and server from the device language. It also
 * fills the task table. Init is the only entry point and calls these steps in a fixed order,
 * because later steps index arrays sized by ids from earlier ones. Results are written into static
 * members of _Path, _Language, _Network and _Task rather than returned, and the Global restore,
 * repair and load calls run last.
 */
using UnityEngine;
 
public class Init__Data_Load : MyBehaviour
{
/// <summary>
/// Scene reference used in this class only to reach the language database, which Localize
/// initialises after the language ids and the default language are in place.
/// </summary>
public Initialization init;

                                    /// <summary>
                                    /// Fixed folder-name fragments that Init appends to already
                                    /// built paths, so changing one string moves that folder and
                                    /// every folder built beneath it.
                                    /// </summary>
                                    private Init__Data_Load.__Path __path = new Init__Data_Load.__Path();
                                            #region __ Start __

                                                   /// <summary>
                                                   /// Must run once per process: Task__Reward and
                                                   /// Task__Sprite_Name set their source tables to null
                                                   /// after copying them, so a second call would read
                                                   /// through a null reference.
                                                   /// </summary>
                                                   public void Init()
{
                                            // Only mobile platforms replace the root with the
                                            // persistent data path; elsewhere the root keeps
                                            // whatever value _Path.local.root already held, and
                                            // every path below inherits that choice.
                                            if(Term_Platform_Mobile()) Set(ref _Path.local.root, Application.persistentDataPath);
 
                        // Paths are built parent first, each by appending a fragment to an already
                        // built path, so save must be set before creation, creation before unlock,
                        // and so on. Example: a root R yields
                        // R/Save/Creation/Unlock/Dressing/Color_Hair for the hair colour folder.
                        Set(ref _Path.local.save, _Path.local.root + __path.save);
                       Set(ref _Path.local.creation, _Path.local.save + __path.creation);
                           Set(ref _Path.local.unlock, _Path.local.creation + __path.unlock);
                            // Tile and dressing both hang off the unlock folder.
                            Set(ref _Path.local._unlock.tile, _Path.local.unlock + __path.tile);
                             Set(ref _Path.local._unlock.dressing, _Path.local.unlock + __path.dressing);
                              Set(ref _Path.local._unlock._dressing.face, _Path.local._unlock.dressing + __path._dressing.face);
                               Set(ref _Path.local._unlock._dressing.head, _Path.local._unlock.dressing + __path._dressing.head);
                                Set(ref _Path.local._unlock._dressing.hat, _Path.local._unlock.dressing + __path._dressing.hat);
                                 Set(ref _Path.local._unlock._dressing.body, _Path.local._unlock.dressing + __path._dressing.body);
                                  Set(ref _Path.local._unlock._dressing.foot, _Path.local._unlock.dressing + __path._dressing.foot);
                                   Set(ref _Path.local._unlock._dressing.handheld, _Path.local._unlock.dressing + __path._dressing.handheld);
                                    // Colour folders are appended to the dressing folder itself,
                                    // not to any item folder, so they sit beside Face, Head and
                                    // the other item folders.
                                    Set(ref _Path.local._unlock._dressing._color.head, _Path.local._unlock.dressing + __path._dressing._color.head);
                                     Set(ref _Path.local._unlock._dressing._color.body, _Path.local._unlock.dressing + __path._dressing._color.body);
                                      Set(ref _Path.local._unlock._dressing._color.hair, _Path.local._unlock.dressing + __path._dressing._color.hair);
                                       Set(ref _Path.local._unlock._dressing._color.eyeball, _Path.local._unlock.dressing + __path._dressing._color.eyeball);
                                        Set(ref _Path.local._unlock._dressing._color.eyelid, _Path.local._unlock.dressing + __path._dressing._color.eyelid);
                                         Set(ref _Path.local._unlock._dressing._color.nose, _Path.local._unlock.dressing + __path._dressing._color.nose);
                                          Set(ref _Path.local._unlock._dressing._color.mouth, _Path.local._unlock.dressing + __path._dressing._color.mouth);
                            // Account and temporary branch straight from the root, not from the
                            // save folder.
                            Set(ref _Path.local.account, _Path.local.root + __path.account);
                                               Set(ref _Path.local.temporary, _Path.local.root + __path.temporary);
                                               // Photo and world cloud folders are built beneath
                                               // the temporary folder, so they fall inside the
                                               // folder passed to Directory_Delete below.
                                               Set(ref _Path.local.photo, _Path.local.temporary + __path._temporary.photo);
                                                Set(ref _Path.local.world_Cloud, _Path.local.temporary + __path._temporary.world_Cloud);
 
                                            // The download link is taken from the Google Play URL
                                            // unconditionally, on every platform.
                                            Set(ref _Path.url.download, _Path.url.google_Play);
 
                                            // Runs on every start, after the temporary paths exist
                                            // and before any saved data is restored or loaded.
                                            Directory_Delete(_Path.local.temporary);
 
                        // Language, server and task ids are all assigned here, ahead of the Global
                        // data calls below.
                        Localize();
                        Task();
 
                                                    // The two restore flags are checked independently,
                                                    // so both restores can run in one start; repair
                                                    // always follows them and comes before the load.
                                                    if(Global.is_Restore) Global.Data__Restore();
                                                if(Global.is_Restore_Guide) Global.Data__Restore__Tutorial();
 
                                            Global.Data__Repair();
                                            Global.Data__Load();
}

/// <summary>
/// Order matters: ids come first because Language__Set and Server__Set read data names and server
/// ids. The language database is initialised last, after a default language may have been stored.
/// </summary>
private void Localize()
{
                    Language__Order();
                        Server__Order();
 
                Localize__Set();

                init.database._language.Init();
}
            /// <summary>
            /// Each id is passed to Order together with the shared counter i, so the listing order
            /// alone fixes the ids. number is ordered last and is used as the count, so a new
            /// language must be inserted above it, and every id after the insertion point shifts.
            /// </summary>
            private void Language__Order()
{
                    int i = -1;

        Order(ref i, ref _Language.type.english.id);
        Order(ref i, ref _Language.type.arabic.id);
        Order(ref i, ref _Language.type.chinese_Simplified.id);
        Order(ref i, ref _Language.type.chinese_Traditional.id);
        Order(ref i, ref _Language.type.chinese_Traditional__Hong_Kong.id);

        Order(ref i, ref _Language.type.czech.id);
        Order(ref i, ref _Language.type.danish.id);
        Order(ref i, ref _Language.type.dutch.id);
        Order(ref i, ref _Language.type.finnish.id);
        Order(ref i, ref _Language.type.french.id);

        Order(ref i, ref _Language.type.german.id);
        Order(ref i, ref _Language.type.greek.id);
        Order(ref i, ref _Language.type.hebrew.id);
        Order(ref i, ref _Language.type.hindi.id);
        Order(ref i, ref _Language.type.indonesian.id);

        Order(ref i, ref _Language.type.italian.id);
        Order(ref i, ref _Language.type.japanese__Kanji.id);
        Order(ref i, ref _Language.type.japanese__Hiragana.id);
        Order(ref i, ref _Language.type.korean.id);
        Order(ref i, ref _Language.type.malaysian.id);

        Order(ref i, ref _Language.type.norwegian.id);
        Order(ref i, ref _Language.type.polish.id);
        Order(ref i, ref _Language.type.portuguese__Brazil.id);
        Order(ref i, ref _Language.type.portuguese__Portugal.id);
        Order(ref i, ref _Language.type.russian.id);

        Order(ref i, ref _Language.type.spanish__Latin_America.id);
        Order(ref i, ref _Language.type.spanish__Spain.id);
        Order(ref i, ref _Language.type.swedish.id);
        Order(ref i, ref _Language.type.thai.id);
        Order(ref i, ref _Language.type.turkish.id);

        Order(ref i, ref _Language.type.ukranian.id);
        Order(ref i, ref _Language.type.vietnamese.id);
                        Order(ref i, ref _Language.type.number);
}
            /// <summary>
            /// Uses the same numbering scheme as the languages. Server__Set_ stores one of these
            /// ids in preferences, so reordering this list changes which server a stored id refers
            /// to.
            /// </summary>
            private void Server__Order()
{
                    int i = -1;
                 
                Order(ref i, ref _Network.server.id.us_East);
                Order(ref i, ref _Network.server.id.us_West);
                Order(ref i, ref _Network.server.id.canada);

                Order(ref i, ref _Network.server.id.europe);
                Order(ref i, ref _Network.server.id.australia);
                Order(ref i, ref _Network.server.id.brazil);
                Order(ref i, ref _Network.server.id.russia);

                Order(ref i, ref _Network.server.id.china);
                Order(ref i, ref _Network.server.id.taiwan);
                Order(ref i, ref _Network.server.id.japan);
                Order(ref i, ref _Network.server.id.korea);
                Order(ref i, ref _Network.server.id.singapore);

                Order(ref i, ref _Network.server.id.india);
                Order(ref i, ref _Network.server.id.saudi_Arabia);

                Order(ref i, ref _Network.server.id.number);

        // The region table is sized by number and indexed by server id, so every id must stay
        // below number. Several ids share a code: taiwan and singapore both map to asia, and
        // europe and saudi_Arabia both map to eu, so distinct ids do not mean distinct regions.
        _Network.servers = new CloudRegionCode[_Network.server.id.number];
        _Network.servers[_Network.server.id.us_East] = CloudRegionCode.us;
        _Network.servers[_Network.server.id.us_West] = CloudRegionCode.usw;
        _Network.servers[_Network.server.id.canada] = CloudRegionCode.cae;

        _Network.servers[_Network.server.id.europe] = CloudRegionCode.eu;
        _Network.servers[_Network.server.id.australia] = CloudRegionCode.au;
        _Network.servers[_Network.server.id.brazil] = CloudRegionCode.sa;
        _Network.servers[_Network.server.id.russia] = CloudRegionCode.ru;

        _Network.servers[_Network.server.id.china] = CloudRegionCode.rue;
        _Network.servers[_Network.server.id.taiwan] = CloudRegionCode.asia;
        _Network.servers[_Network.server.id.japan] = CloudRegionCode.jp;
        _Network.servers[_Network.server.id.korea] = CloudRegionCode.kr;
        _Network.servers[_Network.server.id.singapore] = CloudRegionCode.asia;

        _Network.servers[_Network.server.id.india] = CloudRegionCode.@in;
        _Network.servers[_Network.server.id.saudi_Arabia] = CloudRegionCode.eu;
}
            /// <summary>
            /// Writes defaults only on mobile and only when no language key is stored yet. Once a
            /// language key exists, neither the language nor the server default is written again,
            /// even if no server id was ever saved.
            /// </summary>
            private void Localize__Set()
{
                            if(Term_Platform_Mobile() == false || PlayerPrefs.HasKey(Global._data_Name.setting.language)) return;

                        Language__Set(); Server__Set();
}
                        /// <summary>
                        /// Tries device languages in sequence and stops at the first match; if none
                        /// matches, English is stored. Generic Chinese maps to Simplified,
                        /// Portuguese to Portugal, Spanish to Spain and Japanese to Kanji. Hindi,
                        /// Malaysian, Hiragana, Brazilian Portuguese, Latin American Spanish and
                        /// Hong Kong Chinese have ids but are never chosen here.
                        /// </summary>
                        private void Language__Set()
{
                if(Language__Set_(SystemLanguage.Arabic, _Language.type.arabic.data_Name)) return;

                if(Language__Set_(SystemLanguage.Chinese, _Language.type.chinese_Simplified.data_Name)) return;
                if(Language__Set_(SystemLanguage.ChineseSimplified, _Language.type.chinese_Simplified.data_Name)) return;
                if(Language__Set_(SystemLanguage.ChineseTraditional, _Language.type.chinese_Traditional.data_Name)) return;

                if(Language__Set_(SystemLanguage.Czech, _Language.type.czech.data_Name)) return;

                if(Language__Set_(SystemLanguage.Danish, _Language.type.danish.data_Name)) return;
                if(Language__Set_(SystemLanguage.Dutch, _Language.type.dutch.data_Name)) return;

                if(Language__Set_(SystemLanguage.English, _Language.type.english.data_Name)) return;

                if(Language__Set_(SystemLanguage.Finnish, _Language.type.finnish.data_Name)) return;
                if(Language__Set_(SystemLanguage.French, _Language.type.french.data_Name)) return;

                if(Language__Set_(SystemLanguage.German, _Language.type.german.data_Name)) return;
                if(Language__Set_(SystemLanguage.Greek, _Language.type.greek.data_Name)) return;
                if(Language__Set_(SystemLanguage.Hebrew, _Language.type.hebrew.data_Name)) return;

                if(Language__Set_(SystemLanguage.Indonesian, _Language.type.indonesian.data_Name)) return;
                if(Language__Set_(SystemLanguage.Italian, _Language.type.italian.data_Name)) return;

                if(Language__Set_(SystemLanguage.Japanese, _Language.type.japanese__Kanji.data_Name)) return;
                if(Language__Set_(SystemLanguage.Korean, _Language.type.korean.data_Name)) return;

                if(Language__Set_(SystemLanguage.Norwegian, _Language.type.norwegian.data_Name)) return;

                if(Language__Set_(SystemLanguage.Polish, _Language.type.polish.data_Name)) return;
                if(Language__Set_(SystemLanguage.Portuguese, _Language.type.portuguese__Portugal.data_Name)) return;

                if(Language__Set_(SystemLanguage.Russian, _Language.type.russian.data_Name)) return;

                if(Language__Set_(SystemLanguage.Spanish, _Language.type.spanish__Spain.data_Name)) return;
                if(Language__Set_(SystemLanguage.Swedish, _Language.type.swedish.data_Name)) return;

                if(Language__Set_(SystemLanguage.Thai, _Language.type.thai.data_Name)) return;
                if(Language__Set_(SystemLanguage.Turkish, _Language.type.turkish.data_Name)) return;

                if(Language__Set_(SystemLanguage.Ukrainian, _Language.type.ukranian.data_Name)) return;
                if(Language__Set_(SystemLanguage.Vietnamese, _Language.type.vietnamese.data_Name)) return;

                        // Reached only when no listed language matched the device.
                        PlayerPrefs_Save(Global._data_Name.setting.language, _Language.type.english.data_Name);
}
                            /// <summary>
                            /// Compares the stored device language string with the enum member's
                            /// name, so Global.device.language must hold names such as
                            /// ChineseTraditional to match. On a match it saves the data name and
                            /// returns true, which ends the caller's search. Example: a device
                            /// value of ChineseTraditional stores the chinese_Traditional data
                            /// name.
                            /// </summary>
                            private bool Language__Set_(SystemLanguage Language, string Data_Name)
{
                                        if(Global.device.language == Language.ToString())
                                        {
                                                PlayerPrefs_Save(Global._data_Name.setting.language, Data_Name); return true;
                                        }

                                        return false;
}
                        /// <summary>
                        /// Maps the device language to a default server id, first match wins.
                        /// English goes to us_West, while any unlisted language falls back to
                        /// us_East. Example: Hebrew stores the saudi_Arabia id, which the region
                        /// table maps to eu, and Afrikaans stores the india id.
                        /// </summary>
                        private void Server__Set()
{
                if(Server__Set_(SystemLanguage.Afrikaans, _Network.server.id.india)) return;
                if(Server__Set_(SystemLanguage.Arabic, _Network.server.id.saudi_Arabia)) return;

                if(Server__Set_(SystemLanguage.Basque, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Belarusian, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Bulgarian, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Catalan, _Network.server.id.europe)) return;

                if(Server__Set_(SystemLanguage.Chinese, _Network.server.id.china)) return;
                if(Server__Set_(SystemLanguage.ChineseSimplified, _Network.server.id.china)) return;
                if(Server__Set_(SystemLanguage.ChineseTraditional, _Network.server.id.taiwan)) return;

                if(Server__Set_(SystemLanguage.Czech, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Danish, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Dutch, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.English, _Network.server.id.us_West)) return;
                if(Server__Set_(SystemLanguage.Estonian, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Faroese, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Finnish, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.French, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.German, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Greek, _Network.server.id.europe)) return;

                if(Server__Set_(SystemLanguage.Hebrew, _Network.server.id.saudi_Arabia)) return;

                if(Server__Set_(SystemLanguage.Hungarian, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Icelandic, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Indonesian, _Network.server.id.singapore)) return;
                if(Server__Set_(SystemLanguage.Italian, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Japanese, _Network.server.id.japan)) return;
                if(Server__Set_(SystemLanguage.Korean, _Network.server.id.korea)) return;
                if(Server__Set_(SystemLanguage.Latvian, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Lithuanian, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Norwegian, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Polish, _Network.server.id.europe)) return;

                if(Server__Set_(SystemLanguage.Portuguese, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Romanian, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Russian, _Network.server.id.russia)) return;
                if(Server__Set_(SystemLanguage.SerboCroatian, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Slovak, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Slovenian, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Spanish, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Swedish, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Thai, _Network.server.id.singapore)) return;
                if(Server__Set_(SystemLanguage.Turkish, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Ukrainian, _Network.server.id.europe)) return;
                if(Server__Set_(SystemLanguage.Vietnamese, _Network.server.id.singapore)) return;

                        PlayerPrefs_Save(Global._data_Name.multiplayer.world.server_Id, _Network.server.id.us_East);
}
                            /// <summary>
                            /// Uses the same name comparison as Language__Set_, but saves the
                            /// integer server id under the multiplayer server key.
                            /// </summary>
                            private bool Server__Set_(SystemLanguage Language, int Server_Id)
{
                                        if(Global.device.language == Language.ToString())
                                        {
                                                PlayerPrefs_Save(Global._data_Name.multiplayer.world.server_Id, Server_Id); return true;
                                        }

                                        return false;
}
 
/// <summary>
/// Order is required: ids first, then the array sized by the task count, then the reward and
/// sprite-name copies that index into that array.
/// </summary>
private void Task()
{
                Task__Id();
                    Task__Container();
                        Task__Reward();
                        Task__Sprite_Name();
}

                /// <summary>
                /// Same numbering scheme as the languages; number, ordered last, becomes the task
                /// count and the task array length.
                /// </summary>
                private void Task__Id()
{
                int i = -1;

            Order(ref i, ref _Task._id.rename);
            Order(ref i, ref _Task._id.gender);
                Order(ref i, ref _Task._id.birthday);
                    Order(ref i, ref _Task._id.rate_It);
                Order(ref i, ref _Task._id.share_Photo);
            Order(ref i, ref _Task._id.share_Replay);
                Order(ref i, ref _Task._id.sign_Up);
                    Order(ref i, ref _Task._id.portrait);
                Order(ref i, ref _Task._id.email);
            Order(ref i, ref _Task._id.add_Friend);
                Order(ref i, ref _Task._id.multiplayer);

                    Order(ref i, ref _Task._id.number);
}
                /// <summary>
                /// Every slot gets its own Task object, so the following steps can write fields
                /// into each slot without creating it first.
                /// </summary>
                private void Task__Container()
{
                _Task.tasks = new _Task.Task[_Task._id.number];

                for(int i = 0; i < _Task.tasks.Length; i++) _Task.tasks[i] = new _Task.Task();
}
                /// <summary>
                /// Copies each task's reward from the _Task._reward source, using the task id as
                /// the index into the task array.
                /// </summary>
                private void Task__Reward()
{
                Set(ref _Task.tasks[_Task._id.rename].reward, _Task._reward.rename);
                Set(ref _Task.tasks[_Task._id.gender].reward, _Task._reward.gender);
                Set(ref _Task.tasks[_Task._id.birthday].reward, _Task._reward.birthday);
                Set(ref _Task.tasks[_Task._id.rate_It].reward, _Task._reward.rate_It);
                Set(ref _Task.tasks[_Task._id.share_Photo].reward, _Task._reward.share_Photo);
                Set(ref _Task.tasks[_Task._id.share_Replay].reward, _Task._reward.share_Replay);
                Set(ref _Task.tasks[_Task._id.sign_Up].reward, _Task._reward.sign_Up);
                Set(ref _Task.tasks[_Task._id.portrait].reward, _Task._reward.portrait);
                Set(ref _Task.tasks[_Task._id.email].reward, _Task._reward.email);
                Set(ref _Task.tasks[_Task._id.add_Friend].reward, _Task._reward.add_Friend);
                Set(ref _Task.tasks[_Task._id.multiplayer].reward, _Task._reward.multiplayer);

                        // After this line, rewards live only in _Task.tasks; any later read of
                        // _Task._reward finds null.
                        _Task._reward = null;
}
                /// <summary>
                /// Mirrors Task__Reward for the sprite names, using the same id indexing.
                /// </summary>
                private void Task__Sprite_Name()
{
                Set(ref _Task.tasks[_Task._id.rename].sprite_Name, _Task._sprite_Name.rename);
                Set(ref _Task.tasks[_Task._id.gender].sprite_Name, _Task._sprite_Name.gender);
                Set(ref _Task.tasks[_Task._id.birthday].sprite_Name, _Task._sprite_Name.birthday);
                Set(ref _Task.tasks[_Task._id.rate_It].sprite_Name, _Task._sprite_Name.rate_It);
                Set(ref _Task.tasks[_Task._id.share_Photo].sprite_Name, _Task._sprite_Name.share_Photo);
                Set(ref _Task.tasks[_Task._id.share_Replay].sprite_Name, _Task._sprite_Name.share_Replay);
                Set(ref _Task.tasks[_Task._id.sign_Up].sprite_Name, _Task._sprite_Name.sign_Up);
                Set(ref _Task.tasks[_Task._id.portrait].sprite_Name, _Task._sprite_Name.portrait);
                Set(ref _Task.tasks[_Task._id.email].sprite_Name, _Task._sprite_Name.email);
                Set(ref _Task.tasks[_Task._id.add_Friend].sprite_Name, _Task._sprite_Name.add_Friend);
                Set(ref _Task.tasks[_Task._id.multiplayer].sprite_Name, _Task._sprite_Name.multiplayer);

                        // Drops the sprite-name source as well, so _Task.tasks is the only holder
                        // afterwards.
                        _Task._sprite_Name = null;
}
                                            #endregion
                                            #region __ Nested __

                                        /// <summary>
                                        /// Each fragment starts with a slash and is appended
                                        /// directly to its parent path, which is how Init forms
                                        /// nested folder paths.
                                        /// </summary>
                                        private class __Path
                                        {
                                        public readonly string save = "/Save";
                                        public readonly string creation = "/Creation";
                                        public readonly string unlock = "/Unlock";
                                        public readonly string tile = "/Tile";
                                        public readonly string dressing = "/Dressing";
                                        public _Dressing _dressing = new _Dressing();
                                        public readonly string account = "/Account";
                                        public readonly string temporary = "/Temporary";
                                        public _Temporary _temporary = new _Temporary();

                                            public class _Dressing
                                            {
                                            public readonly string face = "/Face";
                                            public readonly string head = "/Head";
                                            public readonly string hat = "/Hat";
                                            public readonly string body = "/Body";
                                            public readonly string foot = "/Foot";
                                            public readonly string handheld = "/Handheld";
                                            public _Color _color = new _Color();

                                            /// <summary>
                                            /// These fragments share the dressing folder with the
                                            /// item folders, and the Color_ prefix keeps, for
                                            /// example, /Color_Head apart from /Head.
                                            /// </summary>
                                            public class _Color
                                            {
                                            public readonly string head = "/Color_Head";
                                            public readonly string body = "/Color_Body";
                                            public readonly string hair = "/Color_Hair";
                                            public readonly string eyeball = "/Color_Eyeball";
                                            public readonly string eyelid = "/Color_Eyelid";
                                            public readonly string nose = "/Color_Nose";
                                            public readonly string mouth = "/Color_Mouth";
                                            }
                                            }

                                            /// <summary>
                                            /// Both folders are built beneath the temporary folder
                                            /// that Init passes to Directory_Delete on start.
                                            /// </summary>
                                            public class _Temporary
                                            {
                                            public readonly string photo = "/Photo";
                                            public readonly string world_Cloud = "/World_Cloud";
                                            }
                                        }
                                            #endregion
 }
