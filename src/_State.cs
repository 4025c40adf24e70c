/*
 * Keeps one program-wide tree of integer fields that any code can read and write through _State.
 * The static fields build the tree when the type is first used. Each nested class creates its
 * child objects in field initializers, so a path such as
 * _State.network.single._multiplayer.world.create.process.quick_Create.creating works with no
 * setup. There are no methods and no required call order. Every int starts at zero and keeps
 * whatever value was last assigned. Because the members are static, every reader shares the same
 * values.
 */
using UnityEngine;

/// <summary>
/// Every member is static or a nested type, so the values belong to the type itself. Attaching this
/// script to several objects does not give each one its own copy. Unity's serializer skips static
/// fields, so none of these values appear in the Inspector or are saved with a scene.
/// </summary>
public class _State : MonoBehaviour
{
    /// <summary>
    /// Like every int in this tree, init has no initializer, so it reads 0 until some code assigns
    /// it.
    /// </summary>
    public static int init;
    public static int loading_Animation;
    /// <summary>
    /// These four static objects are plain fields, not readonly. Assigning a new instance, such as
    /// _State.menu = new _State.Menu(), replaces that whole branch with fresh objects whose ints
    /// are all 0. Code that still holds a reference to the old branch keeps seeing the old values.
    /// </summary>
    public static _Update _update = new _Update();
    public static Gameplay gameplay = new Gameplay();
    public static Menu menu = new Menu();
    public static Network network = new Network();

    public class _Update
    {
        public int updated;
        public int new_Version;
    }
    public class Gameplay
    {
        public int active;
        public int tile_Edit;
        public int toggle;
        public int playback_Fade;
        public int playback;
        public int hide;
        public int take_Photo;
        /// <summary>
        /// Gameplay and Menu each declare free_Candys_Confirm, but these are separate fields.
        /// Setting _State.gameplay.free_Candys_Confirm leaves _State.menu.free_Candys_Confirm
        /// unchanged.
        /// </summary>
        public int free_Candys_Confirm;
        public int tutorial_Skip_Confirm;

        /// <summary>
        /// The fields from clock through connect_Four are independent. Nothing in this class links
        /// one to another, so setting one leaves the others at their current values.
        /// </summary>
        public int clock;
        public int calendar;
        public int compass;
        public int calculator;
        public int eye_Test_Paper;
        public int crocodile_Dentist;
        public int penguin_Trap;
        public int connect_Four;

        public int start;
        public int end;
    }
    public class Menu
    {
        /// <summary>
        /// Each child object here is paired with a same-named int below it, told apart only by the
        /// leading underscore. For example, _State.menu._tile is a _Tile object while
        /// _State.menu.tile is an int. The same holds for _dressing/dressing, _world/world and
        /// _setting/setting.
        /// </summary>
        public _Tile _tile = new _Tile();
        public _Dressing _dressing = new _Dressing();
        public _World _world = new _World();
        public Unlock unlock = new Unlock();
        public _Setting _setting = new _Setting();
        public _Tutorial _tutorial = new _Tutorial();
        public _Quit _quit = new _Quit();

        public int tile;
        public int dressing;
        public int photo;
        public int photo_WeChat;

        public int main;
        public int world;
        public int shop;
        public int get_Candys;

        public int free_Candys_Confirm;
        public int iap_Closed_Message;

        public int profile;
        public int profile_Keyboard;

        public int task;
        public int setting;
        public int rate_It_Confirm;

        public int download;

        public int message;
        public int contact;

        public int about;
        public int homepage_Confirm;

        public int texture;

        /// <summary>
        /// These four fields live only on _State.menu and are separate from _State.gameplay.start
        /// and _State.gameplay.end.
        /// </summary>
        public int gameplay_Start;
        public int gameplay_End;
        public int menu_Start;
        public int menu_End;

        public class _Tile
        {
            public int buy;
            public int candy_Not_Enough;
            public int keyboard;
        }
        public class _Dressing
        {
            public int buy;
            public int candy_Not_Enough;
        }
        public class _World
        {
            /// <summary>
            /// _new and slot are created along with their parent, so _State.menu._world._new.size
            /// can be reached as soon as _State.menu exists.
            /// </summary>
            public _New _new = new _New();
            public Slot slot = new Slot();

            /// <summary>
            /// Save, load and delete each get their own set of three fields, so they share no
            /// values. Setting load_Progress does not affect save_Progress or delete_Progress.
            /// </summary>
            public int save;
            public int save_Confirm;
            public int save_Progress;

            public int load;
            public int load_Confirm;
            public int load_Progress;

            public int delete;
            public int delete_Confirm;
            public int delete_Progress;

            public int snapshot_Progress;

            public class _New
            {
                public int main;
                public int confirm;
                public int terrain;
                public int geology;
                public int size;
            }
            public class Slot
            {
                public int buy;
                public int candy_Not_Enough;
            }
        }
        /// <summary>
        /// Tile and Dressing are nested in Unlock, so they are different types from Menu._Tile and
        /// Menu._Dressing despite the similar names. Inside Unlock, the names Tile and Dressing
        /// resolve to these nested classes.
        /// </summary>
        public class Unlock
        {
            public Tile tile = new Tile();
            public Dressing dressing = new Dressing();

            public class Tile
            {
                public _All _all = new _All();
                public _Type _type = new _Type();

                /// <summary>
                /// menu and type are ints, separate from the objects above.
                /// _State.menu.unlock.tile.type is an int, while _State.menu.unlock.tile._type is a
                /// Tile._Type object.
                /// </summary>
                public int menu;
                public int type;

                /// <summary>
                /// Tile._All and Tile._Type have identical fields, and so do the matching pair
                /// under Dressing. All four are still distinct types, so an object of one cannot be
                /// stored in a field typed as another.
                /// </summary>
                public class _All
                {
                    public int confirm;
                    public int progress;
                    public int candy_Not_Enough;
                }
                public class _Type
                {
                    public int confirm;
                    public int progress;
                    public int candy_Not_Enough;
                }
            }
            public class Dressing
            {
                public _All _all = new _All();
                public _Type _type = new _Type();

                public int menu;
                public int type;

                public class _All
                {
                    public int confirm;
                    public int progress;
                    public int candy_Not_Enough;
                }
                public class _Type
                {
                    public int confirm;
                    public int progress;
                    public int candy_Not_Enough;
                }
            }
        }
        /// <summary>
        /// _Setting holds only ints. They are independent of the Menu.setting int that sits beside
        /// the _setting field.
        /// </summary>
        public class _Setting
        {
            public int sound;
            public int ui;
            public int graphic;
            public int multiplayer;
            public int player;
            public int language;

            public int update;
            public int advertise;
            public int protect;
        }
        /// <summary>
        /// _Tutorial and _Quit have the same two fields but are different types with separate
        /// storage.
        /// </summary>
        public class _Tutorial
        {
            public int confirm;
            public int fade;
        }
        public class _Quit
        {
            public int confirm;
            public int fade;
        }
    }
    public class Network
    {
        /// <summary>
        /// Within Network, the name Single refers to this nested class; the float keyword still
        /// means the built-in numeric type.
        /// </summary>
        public Single single = new Single();
        public Account account = new Account();
        public Multiplayer multiplayer = new Multiplayer();

        /// <summary>
        /// Network's start and end are separate from _State.gameplay.start and _State.gameplay.end.
        /// </summary>
        public int start;
        public int end;

        public class Single
        {
            /// <summary>
            /// Single holds both a _multiplayer object and a multiplayer int.
            /// _State.network.single.multiplayer is an int, while _State.network.multiplayer is the
            /// Network.Multiplayer object declared further down.
            /// </summary>
            public _Multiplayer _multiplayer = new _Multiplayer();
            public World_Cloud world_Cloud = new World_Cloud();

            public int menu;
            public int multiplayer;

            public class _Multiplayer
            {
                public World world = new World();
                public Beside beside = new Beside();    

                /// <summary>
                /// World and Beside each declare nested Create and Join classes with different
                /// fields, so World.Create and Beside.Create are unrelated types. Inside each one,
                /// Create and Join resolve to the nearest nested declaration.
                /// </summary>
                public class World
                {
                    public Create create = new Create();
                    public Join join = new Join();

                    public int main;

                    public class Create
                    {
                        public Process process = new Process();
                        public Room_Name room_Name = new Room_Name();
                        /// <summary>
                        /// Inside Create, the name Type refers to this nested class.
                        /// </summary>
                        public Type type = new Type();
                        public Setting setting = new Setting();

                        public int region;

                        /// <summary>
                        /// Process's quick_Create branch has its own creating and create_Fail
                        /// fields, separate from the fields of the same names on Setting.
                        /// </summary>
                        public class Process
                        {
                            public Quick_Create quick_Create = new Quick_Create();

                            public int main;

                            public class Quick_Create
                            {
                                public int creating;
                                public int create_Fail;
                            }
                        }
                        public class Room_Name
                        {
                            public int main;
                            public int keyboard;
                        }
                        public class Type
                        {
                            public int main;
                            public int keyboard;
                        }
                        public class Setting
                        {
                            public int main;
                            public int confirm;

                            public int creating;
                            public int create_Fail;
                        }
                    }
                    /// <summary>
                    /// Join.region and Create.region are separate fields that happen to share a
                    /// name.
                    /// </summary>
                    public class Join
                    {
                        public int process;
                        public int region;
                        public int select_Room;
                        public int search_Keyboard;
                        public int password_Keyboard;
                        public int password_Wrong;
                        public int invite;
                        public int join_Fail;
                        public int invite_Rejected;
                        public int data_Transfer;
                    }
                }
                public class Beside
                {
                    public Create create = new Create();
                    public Join join = new Join();

                    public int main;

                    public class Create
                    {
                        public Setting setting = new Setting();

                        public int process;

                        public class Setting
                        {
                            public int main;
                            public int confirm;
                        }
                    }
                    /// <summary>
                    /// Beside.Join and World.Join share several field names, such as invite and
                    /// data_Transfer, but they are separate types with separate values.
                    /// </summary>
                    public class Join
                    {
                        public int confirm;
                        public int search_Server;
                        public int no_Server;
                        public int select_Server;
                        public int invite;
                        public int invite_Rejected;
                        public int data_Transfer;
                    }
                }
            }
            /// <summary>
            /// Share.Upload and Download each own a timeout field, and the two hold independent
            /// values.
            /// </summary>
            public class World_Cloud
            {
                public Share share = new Share();
                public Download download = new Download();

                public int main;

                public class Share
                {
                    public Upload upload = new Upload();

                    public int select;
                    public int detail;
                    public int detail_Keyboard;

                    public class Upload
                    {
                        public int prepare;
                        public int tile;
                        public int title;
                        public int timeout;
                    }
                }
                public class Download
                {
                    public int select;
                    public int select_Keyboard_Filter;
                    public int select_Keyboard_Keyword;

                    public int detail;

                    public int data;
                    public int data_Confirm;
                    public int downloading;

                    public int timeout;
                    public int data_Success;
                }
            }
        }
        /// <summary>
        /// Login and Sign_Up both declare nested Elvito_Id and Password types. These are distinct
        /// types, so the login and sign-up fields are stored separately.
        /// </summary>
        public class Account
        {
            /// <summary>
            /// All eleven child objects are created with Account, so every path under
            /// _State.network.account is non-null from the start unless code replaces a branch with
            /// null.
            /// </summary>
            public Login login = new Login();
            public Reset_Password reset_Password = new Reset_Password();
            public Sign_Up sign_Up = new Sign_Up();
            public Message message = new Message();
            public Friend friend = new Friend();
            public Friend_Verify friend_Verify = new Friend_Verify();
            public Add_Friend add_Friend = new Add_Friend();
            public Blacklist blacklist = new Blacklist();
            public My_Account my_Account = new My_Account();
            public Change_Password change_Password = new Change_Password();
            public Logout logout = new Logout();

            public int offline;
            public int main;

            public class Login
            {
                public Elvito_Id elvito_Id = new Elvito_Id();
                public Password password = new Password();
                public _Login _login = new _Login();

                public class Elvito_Id
                {
                    public int entry;
                    public int keyboard;
                }
                public class Password
                {
                    public int entry;
                    public int keyboard;
                }
                public class _Login
                {
                    public int connect;
                    public int fail;
                }
            }
            public class Reset_Password
            {
                public Email email = new Email();
                public Reset reset = new Reset();

                public class Email
                {
                    public int entry;
                    public int keyboard;
                }
                public class Reset
                {
                    public int confirm;
                    public int connect;
                    public int success;
                    public int fail;
                }
            }
            public class Sign_Up
            {
                public Elvito_Id elvito_Id = new Elvito_Id();
                public Password password = new Password();
                public _Sign_Up _sign_Up = new _Sign_Up();

                public class Elvito_Id
                {
                    public int entry;
                    public int keyboard;
                }
                public class Password
                {
                    public int entry;
                    public int keyboard;
                }
                public class _Sign_Up
                {
                    public int connect;
                    public int success;
                    public int same_Id;
                    public int fail;
                }
            }
            public class Message
            {
                public Chat chat = new Chat();

                public int list;

                public class Chat
                {
                    public int main;
                    public int keyboard;
                }
            }
            public class Friend
            {
                /// <summary>
                /// As in Menu, the underscore separates object from int. friend._detail is a
                /// _Detail object and friend.detail is an int, and friend._more and friend.more
                /// work the same way.
                /// </summary>
                public _Detail _detail = new _Detail();
                public _More _more = new _More();

                public int list;
                public int main;

                public int detail;

                public int more;

                public class _Detail
                {
                    public int keyboard;
                }
                public class _More
                {
                    public Confirm confirm = new Confirm();
                    public int keyboard;

                    public class Confirm
                    {
                        public int reject_Message;
                        public int relieve_Reject;
                        public int remove_Friend;
                    }
                }
            }
            public class Friend_Verify
            {
                public Verify verify = new Verify();

                public int list;

                public int decline_Confirm;

                public int detail;

                public int success;

                /// <summary>
                /// Verify.main is separate from Account.main and is reached only through
                /// _State.network.account.friend_Verify.verify.main.
                /// </summary>
                public class Verify
                {
                    public int main;
                    public int adding;
                    public int fail;
                }
            }
            public class Add_Friend
            {
                public Search search = new Search();
                public Submit submit = new Submit();

                public int detail;

                public class Search
                {
                    public int main;
                    public int keyboard;
                    public int search;
                }
                public class Submit
                {
                    public int main;
                    public int keyboard;
                    public int submitting;
                    public int fail;
                }
            }
            public class Blacklist
            {
                public int list;
                public int main;
                public int confirm;
                public int detail;
            }
            public class My_Account
            {
                public Edit_Email edit_Email = new Edit_Email();
                public Edit_Portrait edit_Portrait = new Edit_Portrait();

                public int detail;
                public int keyboard;
      
                /// <summary>
                /// Edit_Email.Upload is unrelated to World_Cloud.Share.Upload despite the shared
                /// name, because each is nested in its own parent.
                /// </summary>
                public class Edit_Email
                {
                    public Upload upload = new Upload();

                    public int entry;
                    public int keyboard;

                    public class Upload
                    {
                        public int connect;
                        public int fail;
                    }
                }
                public class Edit_Portrait
                {
                    public int edit;
                    public int buy;
                    public int candy_Not_Enough;
                }
            }
            public class Change_Password
            {
                public Old_Password old_Password = new Old_Password();
                public New_Password new_Password = new New_Password();
                public Change change = new Change();

                public class Old_Password
                {
                    public int entry;
                    public int keyboard;
                    public int check;
                    public int check__Fail;
                }
                public class New_Password
                {
                    public int entry;
                    public int keyboard;
                }
                public class Change
                {
                    public int connect;
                    public int success;
                    public int fail;
                }
            }
            public class Logout
            {
                public int confirm;
            }
        }
        /// <summary>
        /// Network.Multiplayer is distinct from Single._Multiplayer. The first is reached as
        /// _State.network.multiplayer and the second as _State.network.single._multiplayer.
        /// </summary>
        public class Multiplayer
        {
            public Common common = new Common();
            public Server server = new Server();
            public Client client = new Client();

            public class Common
            {
                /// <summary>
                /// Within Common, the name Menu means the nested Common.Menu declared below, not
                /// _State.Menu.
                /// </summary>
                public Menu menu = new Menu();

                public int chat;
                public int chat_Keyboard;
                public int disconnect;

                public class Menu
                {
                    public Give_Candy give_Candy = new Give_Candy();
                    /// <summary>
                    /// Common.Menu.Disconnect and Client.Disconnect are separate nested types.
                    /// Common also has a plain disconnect int, so common.disconnect is an int while
                    /// common.menu.disconnect is an object.
                    /// </summary>
                    public Disconnect disconnect = new Disconnect();

                    public int player_List;
                    public int guest_Profile;
                    public int guest_Detail;
                    public int kick_Confirm;
                    public int room;

                    public class Give_Candy
                    {
                        public int set_Value;
                        public int confirm;
                        public int message_Confirm;
                    }
                    public class Disconnect
                    {
                        public int confirm;
                    }
                }
            }
            public class Server
            {
                public Invite_Verify invite_Verify = new Invite_Verify();

                /// <summary>
                /// Server.menu and Client.menu are separate ints, and neither is related to
                /// Common's menu object.
                /// </summary>
                public int menu;
                public int setting;

                public class Invite_Verify
                {
                    public int list;
                    public int confirm;

                    public int full;
                    public int world_Data_Transfer;
                    public int beside_Data_Transfer;
                }
            }
            public class Client
            {
                public Disconnect disconnect = new Disconnect();

                public int menu;

                public class Disconnect
                {
                    public int message;
                }
            }
        }
    }
}
