/*
 * Loads the game's localized text and provides named numbers for reading it. Set has
 * _Database.Read fill the static db from database.path. It then scans every row for a "#" in the
 * type column and records where each group starts in text.types. Next it copies one language
 * column of each group's rows into the existing texts jagged array, and finally sets db back to
 * null. The static objects type, database, text, font_Type and code are trees of nested classes
 * whose fields name language ids, table columns, entries used with the text table, and language
 * tags. Id__To__Data_Name maps a numeric id to a language's data_Name by testing each type entry's
 * id in turn.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every member that holds data is static or is reached through a static field, so all callers
/// share one texts table and one copy of each index tree. Both methods can be called without an
/// instance of this component. Nested class names repeat at several depths (Type, Common, Menu,
/// End, Text, _Language). Inside a nested scope the nearest declaration of a name wins, so code
/// written there must qualify a type of the same name declared further out.
/// </summary>
public class _Language : MyBehaviour
{
    // ------------------------------------------------

    /// <summary> This class provides you a structure path that allow you to get the number values rather than count the strings manually. </summary
    public class Type
    {
        public int number;

        // Language
        public class English { public int id; public readonly string data_Name = "English"; }
        /// <summary>
        /// Each language class has the same two members. The first is id, a writable int that
        /// starts at zero and is the value Id__To__Data_Name compares. The second is data_Name, a
        /// readonly string equal to the class name, underscores included. Because only id can be
        /// written, the mapping from number to language can change at run time while the names it
        /// yields stay fixed.
        /// </summary>
        public class Arabic { public int id; public readonly string data_Name = "Arabic"; }
        public class Chinese_Simplified { public int id; public readonly string data_Name = "Chinese_Simplified"; }
        public class Chinese_Traditional { public int id; public readonly string data_Name = "Chinese_Traditional"; }
        /// <summary>
        /// A double underscore separates a base language from its variant, and data_Name keeps that
        /// spelling exactly. The matching fields in Text.Id.Menu._Setting._Language use a single
        /// underscore for several of the same variants, such as japanese_Kanji and
        /// portuguese_Brazil. Names from the two places therefore cannot be matched by plain string
        /// comparison without converting the separator.
        /// </summary>
        public class Chinese_Traditional__Hong_Kong { public int id; public readonly string data_Name = "Chinese_Traditional__Hong_Kong"; }
        public class Czech { public int id; public readonly string data_Name = "Czech"; }
        public class Danish { public int id; public readonly string data_Name = "Danish"; }
        public class Dutch { public int id; public readonly string data_Name = "Dutch"; }
        public class Finnish { public int id; public readonly string data_Name = "Finnish"; }
        public class French { public int id; public readonly string data_Name = "French"; }
        public class German { public int id; public readonly string data_Name = "German"; }
        public class Greek { public int id; public readonly string data_Name = "Greek"; }
        public class Hebrew { public int id; public readonly string data_Name = "Hebrew"; }
        public class Hindi { public int id; public readonly string data_Name = "Hindi"; }
        public class Indonesian { public int id; public readonly string data_Name = "Indonesian"; }
        public class Italian { public int id; public readonly string data_Name = "Italian"; }
        /// <summary>
        /// Kanji and Hiragana are separate entries here, each with its own id and data_Name, while
        /// Code holds a single japanese tag. A conversion from these entries to a Code tag cannot
        /// be one-to-one for these two. Chinese_Traditional__Hong_Kong likewise has no field of its
        /// own in Code.
        /// </summary>
        public class Japanese__Kanji { public int id; public readonly string data_Name = "Japanese__Kanji"; }
        public class Japanese__Hiragana { public int id; public readonly string data_Name = "Japanese__Hiragana"; }
        public class Korean { public int id; public readonly string data_Name = "Korean"; }
        public class Malaysian { public int id; public readonly string data_Name = "Malaysian"; }
        public class Norwegian { public int id; public readonly string data_Name = "Norwegian"; }
        public class Polish { public int id; public readonly string data_Name = "Polish"; }
        public class Portuguese__Brazil { public int id; public readonly string data_Name = "Portuguese__Brazil"; }
        public class Portuguese__Portugal { public int id; public readonly string data_Name = "Portuguese__Portugal"; }
        public class Russian { public int id; public readonly string data_Name = "Russian"; }
        public class Spanish__Latin_America { public int id; public readonly string data_Name = "Spanish__Latin_America"; }
        public class Spanish__Spain { public int id; public readonly string data_Name = "Spanish__Spain"; }
        public class Swedish { public int id; public readonly string data_Name = "Swedish"; }
        public class Thai { public int id; public readonly string data_Name = "Thai"; }
        public class Turkish { public int id; public readonly string data_Name = "Turkish"; }
        public class Ukranian { public int id; public readonly string data_Name = "Ukranian"; }
        public class Vietnamese { public int id; public readonly string data_Name = "Vietnamese"; }

        /// <summary>
        /// Each language class gets one instance, created together with the Type object, so
        /// type.english and the others start non-null. Id__To__Data_Name tests these 32 fields in
        /// exactly this order, English first. If two entries hold the same id value, the one
        /// earlier in this list is the one whose name is returned, and the later one can never be
        /// reached by number.
        /// </summary>
        public English english = new English ();
        public Arabic arabic = new Arabic ();
        public Chinese_Simplified chinese_Simplified = new Chinese_Simplified ();
        public Chinese_Traditional chinese_Traditional = new Chinese_Traditional ();
        public Chinese_Traditional__Hong_Kong chinese_Traditional__Hong_Kong = new Chinese_Traditional__Hong_Kong ();
        public Czech czech = new Czech ();
        public Danish danish = new Danish ();
        public Dutch dutch = new Dutch ();
        public Finnish finnish = new Finnish ();
        public French french = new French ();
        public German german = new German ();
        public Greek greek = new Greek ();
        public Hebrew hebrew = new Hebrew ();
        public Hindi hindi = new Hindi ();
        public Indonesian indonesian = new Indonesian ();
        public Italian italian = new Italian ();
        public Japanese__Kanji japanese__Kanji = new Japanese__Kanji ();
        public Japanese__Hiragana japanese__Hiragana = new Japanese__Hiragana ();
        public Korean korean = new Korean ();
        public Malaysian malaysian = new Malaysian ();
        public Norwegian norwegian = new Norwegian ();
        public Polish polish = new Polish ();
        public Portuguese__Brazil portuguese__Brazil = new Portuguese__Brazil ();
        public Portuguese__Portugal portuguese__Portugal = new Portuguese__Portugal ();
        public Russian russian = new Russian ();
        public Spanish__Latin_America spanish__Latin_America = new Spanish__Latin_America ();
        public Spanish__Spain spanish__Spain = new Spanish__Spain ();
        public Swedish swedish = new Swedish ();
        public Thai thai = new Thai ();
        public Turkish turkish = new Turkish ();
        public Ukranian ukranian = new Ukranian ();
        public Vietnamese vietnamese = new Vietnamese ();
    }
    /// <summary>
    /// This single shared Type instance is static, so ids written through _Language.type are seen
    /// by every caller, including Id__To__Data_Name. Inside Text the name Type refers to Text.Type
    /// instead, so code written within Text must write _Language.Type to reach this class.
    /// </summary>
    public static Type type = new Type ();
    // ------------------------------------------------

    /// <summary> This class provides you a structure path that allow you to get the number values rather than count the strings manually. </summary
    public class Database
    {
        /// <summary>
        /// Passed unchanged as the location argument to _Database.Read at the start of Set. The
        /// field is readonly, so it can only differ between Database instances through a
        /// constructor, and the shared database instance keeps this value.
        /// </summary>
        public readonly string path = "Common/Database__Language";
        /// <summary>
        /// Passed to _Database.Read together with the path. Set never offsets row indexes by it, so
        /// the row numbers stored in text.types are positions in whatever array the read leaves in
        /// db, not line numbers of the source file.
        /// </summary>
        public readonly int head_Line = 2;

        /// <summary>
        /// Column indexes into each db row. Set uses type to spot group markers and content as the
        /// first language column. All three members start at zero until assigned.
        /// </summary>
        public class Column
        {
            /// <summary>
            /// The column Set compares to "#" on every row. Only a cell that is exactly the
            /// one-character string "#" opens a new group; a marker with surrounding spaces would
            /// not count. Every row must have at least type + 1 cells, or the comparison throws an
            /// index error.
            /// </summary>
            public int type;
            /// <summary>
            /// The base column for languages: Set reads column content + Language. With content at
            /// 2, language 0 reads column 2 and language 3 reads column 5. The language columns
            /// must therefore sit side by side, in the same order as the numbers callers pass to
            /// Set.
            /// </summary>
            public int content;
            public int[] name = new int[2];
        }
        /// <summary>
        /// Each Database carries one Column object. If type and content were both left at zero, Set
        /// would look for "#" and read text in the same column, so each group's first string would
        /// be the marker itself.
        /// </summary>
        public Column column = new Column ();
    }
    /// <summary>
    /// Static so that Set, a static method, can read the path, header value and column indexes
    /// without any instance of this component.
    /// </summary>
    public static Database database = new Database ();
    /// <summary>
    /// A row-major table, indexed db[row][column]. Set passes it by ref to _Database.Read, reads
    /// from it and then sets it back to null. Outside a call to Set it therefore holds nothing, and
    /// each call to Set reads the source again instead of reusing an earlier table.
    /// </summary>
    public static string[][] db;
    // ------------------------------------------------

    /// <summary> This class provides you a structure path that allow you to get the number values rather than count the strings manually. </summary
    public class Text
    {
        /// <summary>
        /// Holds the db row index of each "#" marker, in the order the markers appear, so types[0]
        /// is the first marker row. Set writes into this array but never allocates it. It must
        /// already exist with at least one slot per marker row, or the write throws. For example,
        /// markers at rows 0, 14 and 30 give types = {0, 14, 30}.
        /// </summary>
        public int[] types;

        /// <summary>
        /// Group numbers, one int per top-level group name. The same names (main, init, title,
        /// init_Gameplay, tutorial, candys and the rest) recur as the top-level members of Id. Set
        /// fills texts as texts[group][position], where group follows the order of the "#" rows in
        /// the table.
        /// </summary>
        public class Type
        {
            public int main;
            public int init;
            public int title;
            public int init_Gameplay;
            public int tutorial;
            public int candys;
            public int free_Candys;
            public int update;
            public int window;
            public int gp_Message;
            public int message;
            public int trade;
            public int photo;
            public int replays;
            public int voice;
            public int calendar;
            public int compass;
            /// <summary>
            /// Both a plain int named menu and an object named _menu exist side by side.
            /// text.type.menu is a single number, while text.type._menu leads to the nested set of
            /// menu numbers below. The leading underscore is the only thing that tells the two
            /// apart.
            /// </summary>
            public int menu;
            public class _Menu
            {
                public int world;
                public int shop;
                public int get_Candys;
                public int unlock_Tile;
                public int unlock_Dressing;
                public int profile;
                public int task;
                public int setting;
                public int rate_It;
                public int download;
                public int message;
                public int contact;
                public int about;
                public int homepage;
                public int tutorial;
                public int quit;
                /// <summary>
                /// These sub-menu numbers are kept apart from the Id.Menu._World tree. The two
                /// classes are separate types even where their member names overlap, so an instance
                /// of one cannot be assigned to a field of the other.
                /// </summary>
                public class _World
                {
                    /// <summary>
                    /// new is a reserved C# keyword and cannot name a field unescaped, so this
                    /// field and the other _new fields in this file carry a leading underscore.
                    /// Callers write _world._new.
                    /// </summary>
                    public int _new;
                    public int size;
                    public int worlds;
                }
                public _World _world = new _World ();
                /// <summary>
                /// These ten entries share their names with ten of the eleven ints in
                /// Id.Menu._Setting; the one there without a match here is title.
                /// </summary>
                public class _Setting
                {
                    public int sound;
                    public int ui;
                    public int graphic;
                    public int video_Record;
                    public int player;
                    public int language;
                    public int multiplay;
                    public int update;
                    public int advertise;
                    public int protect;
                }
                public _Setting _setting = new _Setting ();
            }
            public _Menu _menu = new _Menu ();
            /// <summary>
            /// Network has four branches: Common, Single, Account and Multiplayer. Id.Network has
            /// branches with the same four names. Each pair is declared separately, so the shapes
            /// can drift apart without any compiler error.
            /// </summary>
            public class Network
            {
                /// <summary>
                /// Network.Common and Network.Multiplayer.Common are two different classes that
                /// happen to share a name. Inside Multiplayer, Common means the inner one, so code
                /// there that needs this one must write Network.Common.
                /// </summary>
                public class Common
                {
                    public int transfer;
                }
                public Common common = new Common ();
                /// <summary>
                /// This branch mixes plain ints (menu, multiplayer) with objects holding further
                /// numbers (_multiplayer, world_Cloud). The int multiplayer and the object
                /// _multiplayer again differ only by the underscore.
                /// </summary>
                public class Single
                {
                    public int menu;
                    public int multiplayer;
                    /// <summary>
                    /// Single._Multiplayer is unrelated to the Network.Multiplayer class declared
                    /// later. One is reached as text.type.network.single._multiplayer, the other as
                    /// text.type.network.multiplayer.
                    /// </summary>
                    public class _Multiplayer
                    {
                        public int create_Process;
                        /// <summary>
                        /// World holds main and region as ints, plus Create and Join sub-objects.
                        /// Each is created when its parent is constructed, so the whole path down
                        /// to create.room_Name is non-null from the start.
                        /// </summary>
                        public class World
                        {
                            public int main;
                            public int region;
                            public class Create
                            {
                                public int room_Name;
                                public int type;
                                public int setting;
                            }
                            public Create create = new Create ();
                            public class Join
                            {
                                public int process;
                                public int select_Room;
                            }
                            public Join join = new Join ();
                        }
                        public World world = new World ();
                        /// <summary>
                        /// Beside has the same main/create/join member names as other branches, but
                        /// it is its own type and its fields start at zero independently of
                        /// World's.
                        /// </summary>
                        public class Beside
                        {
                            public int main;
                            public int create;
                            public int join;
                        }
                        public Beside beside = new Beside ();
                    }
                    public _Multiplayer _multiplayer = new _Multiplayer ();
                    /// <summary>
                    /// World_Cloud groups share and download screens. Share and Download are
                    /// separate classes even though both begin with select and detail, so their
                    /// values are kept apart.
                    /// </summary>
                    public class World_Cloud
                    {
                        public int main;
                        public class Share
                        {
                            public int select;
                            public int detail;
                        }
                        public Share share = new Share ();
                        public class Download
                        {
                            public int select;
                            public int detail;
                            public int data;
                        }
                        public Download download = new Download ();
                    }
                    public World_Cloud world_Cloud = new World_Cloud ();
                }
                public Single single = new Single ();
                /// <summary>
                /// Account mixes ints and objects. message, friend_Profile and friend_Verify lead
                /// to sub-objects, while the remaining members are plain ints read directly.
                /// </summary>
                public class Account
                {
                    public int common;
                    public int offline;
                    public int login;
                    public int reset_Password;
                    public int sign_Up;
                    public int user_Detail;
                    public int online;
                    public class Message
                    {
                        public int list;
                        public int chat;
                    }
                    public Message message = new Message ();
                    public int friend_List;
                    public class Friend_Profile
                    {
                        public int main;
                        public int more;
                    }
                    public Friend_Profile friend_Profile = new Friend_Profile ();
                    public class Friend_Verify
                    {
                        public int main;
                        public int success;
                    }
                    public Friend_Verify friend_Verify = new Friend_Verify ();
                    public int add_Friend;
                    public int blacklist;
                    public int my_Account;
                    public int edit_Email;
                    public int change_Password;
                    public int logout;
                }
                public Account account = new Account ();
                /// <summary>
                /// The multiplayer branch splits into Common, Server and Client. Their _Menu and
                /// Menu classes are distinct types at each level, so each branch's menu numbers are
                /// stored separately.
                /// </summary>
                public class Multiplayer
                {
                    public class Common
                    {
                        public int chat;
                        /// <summary>
                        /// This _Menu hides Text.Type._Menu inside Multiplayer.Common. The nearest
                        /// declaration wins, so within this scope a bare _Menu refers to this
                        /// class.
                        /// </summary>
                        public class _Menu
                        {
                            public int player_List;
                            public class _Guest_Profile
                            {
                                public int main;
                                public int detail;
                            }
                            public _Guest_Profile _guest_Profile = new _Guest_Profile ();
                            public class _Give_Candy
                            {
                                public int main;
                                public int confirm;
                            }
                            public _Give_Candy _give_Candy = new _Give_Candy ();
                            public int setting;
                            public int room;
                            public int disconnect;
                        }
                        public _Menu _menu = new _Menu ();
                    }
                    public Common common = new Common ();
                    /// <summary>
                    /// The Server branch holds one plain menu int and a _Menu object whose two
                    /// members share their names with members of
                    /// Id.Network.Multiplayer.Server.Menu.
                    /// </summary>
                    public class Server
                    {
                        public int menu;
                        public class _Menu
                        {
                            public int invite_Verify;
                            public int setting;
                        }
                        public _Menu _menu = new _Menu ();
                    }
                    public Server server = new Server ();
                    /// <summary>
                    /// Client has three plain ints and no sub-objects, so its numbers are read
                    /// directly, for example text.type.network.multiplayer.client.menu.
                    /// </summary>
                    public class Client
                    {
                        public int gameplay;
                        public int menu;
                        public int disconnect;
                    }
                    public Client client = new Client ();
                }
                public Multiplayer multiplayer = new Multiplayer ();
            }
            public Network network = new Network ();
        }
        /// <summary>
        /// This instance field of Text is unrelated to the static _Language.type. _Language.type
        /// holds language ids, while text.type holds the numbers defined in Text.Type; the two are
        /// only told apart by the path used to reach them.
        /// </summary>
        public Type type = new Type ();
        // ------------------------------------------------

        /// <summary> This class provides you a structure path that allow you to get the number values rather than count the strings manually. </summary
        public class Id
        {
            /// <summary>
            /// Id is the second tree of numbers, much deeper than Type, and its top level repeats
            /// Type's group names. Main is its first branch, with two ints. As with every class
            /// here, all fields start at zero until assigned.
            /// </summary>
            public class Main
            {
                public int game_Name;
                public int user_Name;
            }
            public Main main = new Main ();
            /// <summary>
            /// Init has two plain ints and an Initialize object with five more. Each nested object
            /// is built by a field initializer when its parent is constructed, so none of the paths
            /// below needs a null check.
            /// </summary>
            public class Init
            {
                public int first_Startup;
                public int loading;
                public class Initialize
                {
                    public int block;
                    public int image;
                    public int dressing;
                    public int data;
                    public int other;
                }
                public Initialize initialize = new Initialize ();
            }
            public Init init = new Init ();
            public class Title
            {
                public int tap_To_Start;
            }
            public Title title = new Title ();
            /// <summary>
            /// Init_Gameplay is a flat list of seventeen ints with no nested objects. Each field is
            /// independent, so inserting a new one changes no existing values.
            /// </summary>
            public class Init_Gameplay
            {
                public int resolution;
                public int ui_First;
                public int input;
                public int background;
                public int effect;
                public int camera;
                public int collider;
                public int data_Chart;
                public int data_New;
                public int data_Container;
                public int data_Load;
                public int grid;
                public int standard_Tile;
                public int world_Tile;
                public int player;
                public int display;
                public int ui_Second;
            }
            public Init_Gameplay init_Gameplay = new Init_Gameplay ();
            /// <summary>
            /// Tutorial nests one class per tutorial part: Face, Welcome, Control, Build, Image,
            /// Save, End and Skip. Several of them define members with the same names (title, menu,
            /// end, select, praise), but they are separate fields and hold separate values.
            /// </summary>
            public class Tutorial
            {
                public int title;
                public int praise;
                public int then;
                public int back_To_Game;
                public class Face
                {
                    public int standard;
                    public int hand;
                }
                public Face face = new Face ();
                /// <summary>
                /// Welcome splits into parts A and B. These are one-letter class names whose fields
                /// are reached as welcome.a and welcome.b.
                /// </summary>
                public class Welcome
                {
                    public class A
                    {
                        /// <summary>
                        /// C# identifiers cannot begin with a digit, so the numbered members here
                        /// and throughout the file are written _1, _2 and so on. The numbers in
                        /// these names start at 1, not 0.
                        /// </summary>
                        public int _1;
                        public int _2;
                        public int _3;
                        public int _4;
                    };
                    public A a = new A ();
                    public class B
                    {
                        public int _1;
                        public int _2;
                    }
                    public B b = new B ();
                }
                public Welcome welcome = new Welcome ();
                /// <summary>
                /// Control holds six ints, opening with title and closing with end. The same
                /// pattern, title first and end last, repeats in Build and Image, each of which is
                /// a separate type.
                /// </summary>
                public class Control
                {
                    public int title;
                    public int move;
                    public int jump;
                    public int fly;
                    public int action;
                    public int end;
                }
                public Control control = new Control ();
                public class Build
                {
                    public int title;
                    public int menu;
                    public int select;
                    public int build;
                    /// <summary>
                    /// The @ prefix marks remove as an identifier. remove is only a contextual
                    /// keyword, so the prefix is optional here, and callers may write build.remove
                    /// or build.@remove with the same meaning.
                    /// </summary>
                    public int @remove;
                    public int backward;
                    public int end;
                }
                public Build build = new Build ();
                public class Image
                {
                    public int title;
                    public int menu;
                    public int select;
                    public int praise;
                    public int final;
                    public int end;
                }
                public Image image = new Image ();
                /// <summary>
                /// Save has plain ints plus a nested End object. Inside Save, the name End refers
                /// to Save.End, not Tutorial.End, and the two have different members (_1 to _4
                /// here, versus candy and text there).
                /// </summary>
                public class Save
                {
                    public int title;
                    public int menu;
                    public int world;
                    public int save;
                    public int slot;
                    public int ok;
                    public int yes;
                    public class End
                    {
                        public int _1;
                        public int _2;
                        public int _3;
                        public int _4;
                    }
                    public End end = new End ();
                }
                public Save save = new Save ();
                /// <summary>
                /// Tutorial.End holds Candy and Text sub-objects rather than ints, so tutorial.end
                /// is an object while tutorial.save.end is a different object type with four
                /// numbered ints.
                /// </summary>
                public class End
                {
                    public class Candy
                    {
                        public int _1;
                        public int _2;
                    }
                    public Candy candy = new Candy ();
                    /// <summary>
                    /// Inside Tutorial.End, the name Text means this small class of three ints and
                    /// hides _Language.Text. Any code written in this scope that needs the outer
                    /// class must qualify it as _Language.Text.
                    /// </summary>
                    public class Text
                    {
                        public int _1;
                        public int _2;
                        public int _3;
                    }
                    public Text text = new Text ();
                }
                public End end = new End ();
                /// <summary>
                /// Skip has no ints of its own and only holds a Confirm object. That Confirm is a
                /// separate type from the many other Confirm classes in this file, even where their
                /// members match.
                /// </summary>
                public class Skip
                {
                    public class Confirm
                    {
                        public int title;
                        public int content;
                    }
                    public Confirm confirm = new Confirm ();
                }
                public Skip skip = new Skip ();
            }
            public Tutorial tutorial = new Tutorial ();
            /// <summary>
            /// Candys holds four flat ints with no nested objects.
            /// </summary>
            public class Candys
            {
                /// <summary>
                /// get is a contextual keyword, so the @ prefix is optional; callers may read
                /// candys.get directly.
                /// </summary>
                public int @get;
                public int skipped;
                public int failed;
                public int not_Ready;
            }
            public Candys candys = new Candys ();
            /// <summary>
            /// Free_Candys pairs a plain int with a Confirm object of three ints. This Confirm is
            /// its own type and cannot be interchanged with the Confirm declared in other branches.
            /// </summary>
            public class Free_Candys
            {
                public int free;
                public class Confirm
                {
                    public int title;
                    public int content;
                    public int button;
                }
                public Confirm confirm = new Confirm ();
            }
            public Free_Candys free_Candys = new Free_Candys ();
            /// <summary>
            /// Update contains two objects, Updated and New_Version, and no ints of its own.
            /// New_Version has one more member, check_Box, than Updated.
            /// </summary>
            public class Update
            {
                public class Updated
                {
                    public int title;
                    public int content;
                }
                public Updated updated = new Updated ();
                public class New_Version
                {
                    public int title;
                    public int content;
                    public int check_Box;
                }
                public New_Version new_Version = new New_Version ();
            }
            public Update update = new Update ();
            /// <summary>
            /// Window holds four flat ints with no nested objects.
            /// </summary>
            public class Window
            {
                public int background;
                public int period;
                public int weather;
                public int camera;
            }
            public Window window = new Window ();
            /// <summary>
            /// Gp_Message holds four flat ints. It is independent of Message, which follows,
            /// despite the similar name.
            /// </summary>
            public class Gp_Message
            {
                public int is_Arrive;
                public int have_Left;
                public int host_Change;
                public int candy_Receive;
            }
            public Gp_Message gp_Message = new Gp_Message ();
            /// <summary>
            /// Id.Message is distinct from Trade.Message, which is declared inside Trade. Within
            /// Trade, the name Message refers to the inner class.
            /// </summary>
            public class Message
            {
                public int yes;
                public int no;
                public int ok;
            }
            public Message message = new Message ();
            /// <summary>
            /// Trade mixes one plain int with two objects. Its Message class hides Id.Message
            /// inside Trade, so code there that wants the outer one must write Id.Message.
            /// </summary>
            public class Trade
            {
                public int buy_It;
                public class Message
                {
                    public int buy_Items;
                }
                public Message message = new Message ();
                public class Candy_Not_Enough
                {
                    public int title;
                    public int content;
                }
                public Candy_Not_Enough candy_Not_Enough = new Candy_Not_Enough ();
            }
            public Trade trade = new Trade ();
            /// <summary>
            /// Photo holds sixteen flat ints, each independent, so adding or removing one leaves
            /// the other fields untouched.
            /// </summary>
            public class Photo
            {
                public int title;
                public int album;
                public int gallery;
                public int share;
                public int share_Button;
                public int facebook;
                public int twitter;
                public int weChat_Friend;
                public int weChat_Moments;
                public int instagram;
                public int line;
                public int mail;
                public int more;
                public int saved;
                public int to_Share;
                public int share_Success;
            }
            public Photo photo = new Photo ();
            /// <summary>
            /// Replays only contains a Confirm object holding title and content.
            /// </summary>
            public class Replays
            {
                public class Confirm
                {
                    public int title;
                    public int content;
                }
                public Confirm confirm = new Confirm ();
            }
            public Replays replays = new Replays ();
            /// <summary>
            /// Voice holds two flat ints.
            /// </summary>
            public class Voice
            {
                public int sending;
                public int finish;
            }
            public Voice voice = new Voice ();
            /// <summary>
            /// Calendar splits into Month and Day objects, reached as calendar.month and
            /// calendar.day.
            /// </summary>
            public class Calendar
            {
                public class Month
                {
                    /// <summary>
                    /// The twelve month fields are numbered _1 to _12, one-based, so month._1 is
                    /// the first month. Subtracting one is needed if these names are matched
                    /// against a zero-based month index.
                    /// </summary>
                    public int _1;
                    public int _2;
                    public int _3;
                    public int _4;
                    public int _5;
                    public int _6;
                    public int _7;
                    public int _8;
                    public int _9;
                    public int _10;
                    public int _11;
                    public int _12;
                }
                public Month month = new Month ();
                /// <summary>
                /// Day lists the weekdays starting with sunday, the same order as System.DayOfWeek.
                /// Only the ordering is shared, though: these fields hold numbers of their own, not
                /// DayOfWeek values.
                /// </summary>
                public class Day
                {
                    public int sunday;
                    public int monday;
                    public int tuesday;
                    public int wednesday;
                    public int thursday;
                    public int friday;
                    public int saturday;
                }
                public Day day = new Day ();
            }
            public Calendar calendar = new Calendar ();
            /// <summary>
            /// The eight directions run clockwise from north through each diagonal back to
            /// north_West, so neighbouring fields are neighbouring directions.
            /// </summary>
            public class Compass
            {
                public int north;
                public int north_East;
                public int east;
                public int south_East;
                public int south;
                public int south_West;
                public int west;
                public int north_West;
            }
            public Compass compass = new Compass ();
            /// <summary>
            /// Id.Menu is distinct from Text.Type._Menu and from the Menu classes inside the
            /// network branches. It pairs plain ints (world, setting and others) with
            /// underscore-prefixed objects (_world, _setting) holding the numbers of each
            /// sub-screen.
            /// </summary>
            public class Menu
            {
                public int title;
                public int world;
                public int shop;
                public int profile;
                public int task;
                public int setting;
                public int rate_It;
                public int download;
                public int message;
                public int contact;
                public int about;
                public int homepage;
                public int tutorial;
                public int quit;
                /// <summary>
                /// _World holds an int named _new and an object named __new. The extra underscore
                /// is all that separates the int from the sub-tree, so a one-character slip
                /// compiles and silently reads the wrong member.
                /// </summary>
                public class _World
                {
                    public int title;
                    public int _new;
                    public class __New
                    {
                        public int title;
                        public int bottom_Button;
                        public int terrain;
                        public int geology;
                        public int size;
                        public int width;
                        public int height;
                        /// <summary>
                        /// default is a reserved C# keyword, so this field is written _default.
                        /// </summary>
                        public int _default;
                        public int select_Terrain;
                        public int select_Geology;
                        public class Confirm
                        {
                            public int title;
                            public int content;
                            public int progress;
                        }
                        public Confirm confirm = new Confirm ();
                    }
                    public __New __new = new __New ();
                    public int save;
                    public int load;
                    public int delete;
                    /// <summary>
                    /// Size has its own _new int, separate from _World._new one level up, so the
                    /// two values are kept independently.
                    /// </summary>
                    public class Size
                    {
                        public int set_World_Size;
                        public int max;
                        public int width;
                        public int height;
                        public int _new;
                    }
                    public Size size = new Size ();
                    /// <summary>
                    /// Worlds nests Title, Snapshot, Save, Load and Delete objects alongside plain
                    /// ints. Save and Delete carry four members each, while Load carries three.
                    /// </summary>
                    public class Worlds
                    {
                        public class Title
                        {
                            public int save;
                            public int load;
                            public int delete;
                        }
                        public Title title = new Title ();
                        public int bottom_Button;
                        public class Snapshot
                        {
                            public int select_Data;
                            public int no_Data;
                            public int no_Snapshot;
                        }
                        public Snapshot snapshot = new Snapshot ();
                        public class Save
                        {
                            public int title;
                            public int content;
                            public int progress;
                            public int saved;
                        }
                        public Save save = new Save ();
                        public int buy_Slot;
                        public class Load
                        {
                            public int title;
                            public int content;
                            public int progress;
                        }
                        public Load load = new Load ();
                        public class Delete
                        {
                            public int title;
                            public int content;
                            public int progress;
                            public int deleted;
                        }
                        public Delete delete = new Delete ();
                    }
                    public Worlds worlds = new Worlds ();
                }
                public _World _world = new _World ();
                /// <summary>
                /// _Shop holds four flat ints. Its names overlap those in Text.Type._Menu, but the
                /// two classes are unrelated types.
                /// </summary>
                public class _Shop
                {
                    public int title;
                    public int get_Candys;
                    public int unlock_Tile;
                    public int unlock_Equip;
                }
                public _Shop _shop = new _Shop ();
                /// <summary>
                /// _Get_Candys has plain ints plus IAP_Closed and Price objects. The field holding
                /// IAP_Closed is spelled iap_Closed.
                /// </summary>
                public class _Get_Candys
                {
                    public int title;
                    public int candy;
                    public int free;
                    public class IAP_Closed
                    {
                        public int title;
                        public int content;
                    }
                    public IAP_Closed iap_Closed = new IAP_Closed ();
                    public class Price
                    {
                        public int candies_100;
                        public int candies_405;
                        public int candies_550;
                        public int candies_1150;
                        public int candies_2400;
                    }
                    public Price price = new Price ();
                }
                public _Get_Candys _get_Candys = new _Get_Candys ();
                public class _Unlock
                {
                    /// <summary>
                    /// One Unlock class serves two fields, tile and dressing. Each gets its own
                    /// instance, so they share the same seven member names while their values stay
                    /// independent; assigning to tile.title leaves dressing.title unchanged.
                    /// </summary>
                    public class Unlock
                    {
                        public int title;
                        public int buy_All;
                        public int buy_Type;
                        public int sold_Out;
                        public int select_Type;
                        public int buy_All_Question;
                        public int buy_Type_Question;
                    }
                    public Unlock tile = new Unlock ();
                    public Unlock dressing = new Unlock ();
                }
                public _Unlock _unlock = new _Unlock ();
                /// <summary>
                /// _Profile holds seven flat ints.
                /// </summary>
                public class _Profile
                {
                    public int title;
                    public int name;
                    public int gender;
                    public int birthday;
                    public int day;
                    public int month;
                    public int year;
                }
                public _Profile _profile = new _Profile ();
                /// <summary>
                /// _Task holds seventeen flat ints.
                /// </summary>
                public class _Task
                {
                    public int title;
                    public int incompleted;
                    public int completed;
                    public int reward;
                    public int get_Reward;
                    public int acquired;
                    public int rename;
                    public int gender;
                    public int birthday;
                    public int rate_It;
                    public int share_Photo;
                    public int share_Replay;
                    public int sign_Up;
                    public int portrait;
                    public int email;
                    public int add_Friend;
                    public int multiplayer;
                }
                public _Task _task = new _Task ();
                /// <summary>
                /// _Setting has one int per setting screen plus a matching underscore-prefixed
                /// object for each screen's own numbers, for example sound and _sound, or protect
                /// and _protect.
                /// </summary>
                public class _Setting
                {
                    public int title;
                    public int sound;
                    public int ui;
                    public int graphic;
                    public int video_Record;
                    public int player;
                    public int language;
                    public int multiplay;
                    public int update;
                    public int advertise;
                    public int protect;
                    public class _Sound
                    {
                        public int title;
                        public int music;
                        public int sound;
                        public int noise;
                    }
                    public _Sound _sound = new _Sound ();
                    public class _UI
                    {
                        public int title;
                        public int coord;
                        public int clock;
                        public int battery;
                        public int name;
                    }
                    public _UI _ui = new _UI ();
                    public class _Graphic
                    {
                        public int title;
                        public int light;
                        public int shadow;
                        public int mask;
                    }
                    public _Graphic _graphic = new _Graphic ();
                    public class _Video_Record
                    {
                        public int title;
                        public int facecam;
                        public int sound_Only;
                    }
                    public _Video_Record _video_Record = new _Video_Record ();
                    public class _Player
                    {
                        public int title;
                        public int strong_Hand;
                        public int left;
                        public int right;
                    }
                    public _Player _player = new _Player ();
                    /// <summary>
                    /// This class shares its name with the enclosing top-level _Language. Inside
                    /// Menu._Setting, the bare name _Language means this nested class, so code
                    /// written there must use the global:: qualifier to reach the outer class.
                    /// </summary>
                    public class _Language
                    {
                        public int title;
                        /// <summary>
                        /// The order here differs from _Language.Type. Here english sits
                        /// alphabetically between dutch and finnish, while in Type it comes first.
                        /// These fields also use a single underscore for several variants that Type
                        /// writes with a double one. Both lists still have 32 languages.
                        /// </summary>
                        public int arabic;
                        public int chinese_Simplified;
                        public int chinese_Traditional;
                        public int chinese_Traditional__Hong_Kong;
                        public int czech;
                        public int danish;
                        public int dutch;
                        public int english;
                        public int finnish;
                        public int french;
                        public int german;
                        public int greek;
                        public int hebrew;
                        public int hindi;
                        public int indonesian;
                        public int italian;
                        public int japanese_Kanji;
                        public int japanese_Hiragana;
                        public int korean;
                        public int malaysian;
                        public int norwegian;
                        public int polish;
                        public int portuguese_Brazil;
                        public int portuguese_Portugal;
                        public int russian;
                        public int spanish_Latin_America;
                        public int spanish_Spain;
                        public int swedish;
                        public int thai;
                        public int turkish;
                        public int ukranian;
                        public int vietnamese;
                    }
                    public _Language _language = new _Language ();
                    /// <summary>
                    /// _Multiplay holds four flat ints.
                    /// </summary>
                    public class _Multiplay
                    {
                        public int title;
                        public int guest_Name;
                        public int chat_Pop;
                        public int voice_Auto_Play;
                    }
                    public _Multiplay _multiplay = new _Multiplay ();
                    public class _Update
                    {
                        public int title;
                        public int show_Message;
                    }
                    public _Update _update = new _Update ();
                    public class _Advertise
                    {
                        public int title;
                        public int ad_Pop;
                        public int message;
                    }
                    public _Advertise _advertise = new _Advertise ();
                    /// <summary>
                    /// _Protect nests a _Digital_Purchases object of two ints alongside its own
                    /// title and message.
                    /// </summary>
                    public class _Protect
                    {
                        public int title;
                        public int message;
                        public class _Digital_Purchases
                        {
                            public int iap;
                            public int iab;
                        }
                        public _Digital_Purchases _digital_Purchases = new _Digital_Purchases ();
                    }
                    public _Protect _protect = new _Protect ();
                }
                public _Setting _setting = new _Setting ();
                /// <summary>
                /// _Rate_It only holds a Confirm object with title and content.
                /// </summary>
                public class _Rate_It
                {
                    public class Confirm
                    {
                        public int title;
                        public int content;
                    }
                    public Confirm confirm = new Confirm ();
                }
                public _Rate_It _rate_It = new _Rate_It ();
                /// <summary>
                /// _Download holds four flat ints.
                /// </summary>
                public class _Download
                {
                    public int title;
                    public int game_Name;
                    public int app_Store;
                    public int google_Play;
                }
                public _Download _download = new _Download ();
                public class _Message
                {
                    public int title;
                    public int text;
                }
                public _Message _message = new _Message ();
                public class _Contact
                {
                    public int title;
                    public int text;
                }
                public _Contact _contact = new _Contact ();
                /// <summary>
                /// _About holds six flat ints. The two-letter and three-letter member names are
                /// used exactly as spelled.
                /// </summary>
                public class _About
                {
                    public int title;
                    public int version;
                    public int maker;
                    public int lkf;
                    public int tester;
                    public int lts;
                }
                public _About _about = new _About ();
                /// <summary>
                /// The _Homepage, _Tutorial and _Quit classes that follow each wrap their own
                /// Confirm class. _Homepage's Confirm has two members, while the later two also
                /// carry progress.
                /// </summary>
                public class _Homepage
                {
                    public class Confirm
                    {
                        public int title;
                        public int content;
                    }
                    public Confirm confirm = new Confirm ();
                }
                public _Homepage _homepage = new _Homepage ();
                public class _Tutorial
                {
                    public class Confirm
                    {
                        public int title;
                        public int content;
                        public int progress;
                    }
                    public Confirm confirm = new Confirm ();
                }
                public _Tutorial _tutorial = new _Tutorial ();
                public class _Quit
                {
                    public class Confirm
                    {
                        public int title;
                        public int content;
                        public int progress;
                    }
                    public Confirm confirm = new Confirm ();
                }
                public _Quit _quit = new _Quit ();
            }
            public Menu menu = new Menu ();
            /// <summary>
            /// Id.Network has the same four branch names as Text.Type.Network (Common, Single,
            /// Account, Multiplayer), but every class here is a separate declaration with its own
            /// members.
            /// </summary>
            public class Network
            {
                public class Common
                {
                    public class Connect
                    {
                        public class Fail
                        {
                            public int title;
                            public int content;
                        }
                        public Fail fail = new Fail ();
                        public class Timeout
                        {
                            public int title;
                            public int content;
                        }
                        public Timeout timeout = new Timeout ();
                    }
                    public Connect connect = new Connect ();
                    public class Multiplayer
                    {
                        public class Setting
                        {
                            public int rule;
                        }
                        public Setting setting = new Setting ();
                    }
                    public Multiplayer multiplayer = new Multiplayer ();
                }
                public Common common = new Common ();
                /// <summary>
                /// Single holds only a Menu object. Inside Single, the name Menu means Single.Menu,
                /// not Id.Menu.
                /// </summary>
                public class Single
                {
                    public class Menu
                    {
                        public int title;
                        public int communication;
                        public int multiplayer;
                        /// <summary>
                        /// _Multiplayer here is distinct from
                        /// Text.Type.Network.Single._Multiplayer; only the member names partly
                        /// overlap. Its plain ints world and beside sit beside the objects _world
                        /// and _beside.
                        /// </summary>
                        public class _Multiplayer
                        {
                            public int title;
                            public class Create_Process
                            {
                                public int title;
                                public int quick_Create;
                                public int configure;
                            }
                            public Create_Process create_Process = new Create_Process ();
                            public int world;
                            public class _World
                            {
                                public int title;
                                /// <summary>
                                /// _Region nests a Title class of its own. Inside _Region, Title
                                /// means this class, not Id.Title.
                                /// </summary>
                                public class _Region
                                {
                                    public class Title
                                    {
                                        public int join;
                                    }
                                    public Title title = new Title ();
                                    public int select_Server;
                                    public int bottom_Button;
                                }
                                public _Region _region = new _Region ();
                                public int create;
                                public class _Create
                                {
                                    public class Room_Name
                                    {
                                        public int room_Name;
                                        public int content;
                                        public int bottom_Button;
                                    }
                                    public Room_Name room_Name = new Room_Name ();
                                    /// <summary>
                                    /// _Type is a plain nested class name. It does not clash with
                                    /// _Language.Type or Text.Type because of its leading
                                    /// underscore.
                                    /// </summary>
                                    public class _Type
                                    {
                                        public int type;
                                        /// <summary>
                                        /// public and private are reserved C# keywords, so these
                                        /// two fields are written _public and _private.
                                        /// </summary>
                                        public int _public;
                                        public int anyone;
                                        public int _private;
                                        public int password_1;
                                        public int password_2;
                                        public int bottom_Button;
                                    }
                                    public _Type _type = new _Type ();
                                    /// <summary>
                                    /// This Setting class holds two nested objects, Confirm and
                                    /// Create_Fail, plus three ints. It is unrelated to the Setting
                                    /// class in Id.Network.Common.Multiplayer.
                                    /// </summary>
                                    public class Setting
                                    {
                                        public class Confirm
                                        {
                                            public int title;
                                            public int content;
                                        }
                                        public Confirm confirm = new Confirm ();
                                        public int bottom_Button;
                                        public class Create_Fail
                                        {
                                            public int title;
                                            public int content;
                                        }
                                        public Create_Fail create_Fail = new Create_Fail ();
                                        public int creating;
                                        public int create_Success;
                                    }
                                    public Setting setting = new Setting ();
                                }
                                public _Create _create = new _Create ();
                                public int join;
                                /// <summary>
                                /// _Join holds Process and Select_Room objects. Select_Room nests
                                /// three more title/content classes (Password_Wrong, Join_Fail,
                                /// Invite_Rejected), each its own type.
                                /// </summary>
                                public class _Join
                                {
                                    public class Process
                                    {
                                        public int title;
                                        public int quick_Join;
                                        public int select_Server;
                                    }
                                    public Process process = new Process ();
                                    public class Select_Room
                                    {
                                        public int title;
                                        public int searching;
                                        public int connect_Fail;
                                        public class Password_Wrong
                                        {
                                            public int title;
                                            public int content;
                                        }
                                        public Password_Wrong password_Wrong = new Password_Wrong ();
                                        public int no_Room;
                                        public int button;
                                        public class Join_Fail
                                        {
                                            public int title;
                                            public int content;
                                        }
                                        public Join_Fail join_Fail = new Join_Fail ();
                                        public class Invite_Rejected
                                        {
                                            public int title;
                                            public int content;
                                        }
                                        public Invite_Rejected invite_Rejected = new Invite_Rejected ();
                                        public int joining;
                                    }
                                    public Select_Room select_Room = new Select_Room ();
                                }
                                public _Join _join = new _Join ();
                            }
                            public _World _world = new _World ();
                            public int beside;
                            /// <summary>
                            /// _Beside repeats the create/join split seen under _World. Its _Create
                            /// and _Join are separate classes, and _Join carries extra ints for
                            /// server search, invite and data transfer.
                            /// </summary>
                            public class _Beside
                            {
                                public int title;
                                public int create;
                                public class _Create
                                {
                                    public int title;
                                    public int bottom_Button;
                                    public class Confirm
                                    {
                                        public int title;
                                        public int content;
                                    }
                                    public Confirm confirm = new Confirm ();
                                }
                                public _Create _create = new _Create ();
                                public int join;
                                public class _Join
                                {
                                    public int title;
                                    public int bottom_Button;
                                    public class Confirm
                                    {
                                        public int title;
                                        public int content;
                                    }
                                    public Confirm confirm = new Confirm ();
                                    public int search_Server;
                                    public class No_Server
                                    {
                                        public int title;
                                        public int content;
                                    }
                                    public No_Server no_Server = new No_Server ();
                                    public int invite;
                                    public int data_Transfer;
                                }
                                public _Join _join = new _Join ();
                            }
                            public _Beside _beside = new _Beside ();
                        }
                        public _Multiplayer _multiplayer = new _Multiplayer ();
                        public int world_Cloud;
                        /// <summary>
                        /// _World_Cloud nests _Share and _Download. Each of these has its own
                        /// Select and Detail classes, which differ in members, and _Download adds a
                        /// Data class.
                        /// </summary>
                        public class _World_Cloud
                        {
                            public int title;
                            public int share;
                            public class _Share
                            {
                                public class Select
                                {
                                    public int title;
                                    public int bottom_Button;
                                }
                                public Select select = new Select ();
                                public class Detail
                                {
                                    public int title;
                                    public int world_Title;
                                    public int content;
                                    public int bottom_Button;
                                    public int prepare;
                                    public int uploading;
                                    public int fail;
                                    public int success;
                                }
                                public Detail detail = new Detail ();
                            }
                            public _Share _share = new _Share ();
                            public int download;
                            public class _Download
                            {
                                public class Select
                                {
                                    public int title;
                                    public int year;
                                    public int month;
                                    public int day;
                                    public int searching;
                                    public int no_Data;
                                }
                                public Select select = new Select ();
                                public class Detail
                                {
                                    public int title;
                                    public int world_Title;
                                    public int bottom_Button;
                                    public int like;
                                    public int login_First;
                                    public int rated;
                                }
                                public Detail detail = new Detail ();
                                public class Data
                                {
                                    public int title;
                                    public int bottom_Button;
                                    public int downloading;
                                    public int fail;
                                    public class Success
                                    {
                                        public int title;
                                        public int content;
                                    }
                                    public Success success = new Success ();
                                }
                                public Data data = new Data ();
                            }
                            public _Download _download = new _Download ();
                        }
                        public _World_Cloud _world_Cloud = new _World_Cloud ();
                    }
                    public Menu menu = new Menu ();
                }
                public Single single = new Single ();
                public class Account
                {
                    /// <summary>
                    /// Common holds labels used across the account screens. Each name is paired
                    /// with an input__ counterpart; the double underscore is part of the field name
                    /// as written.
                    /// </summary>
                    public class Common
                    {
                        public int elvito_Id;
                        public int input__Elvito_Id;
                        public int password;
                        public int input__Password;
                        public int email;
                        public int input__Email;
                        public int characters_Limit;
                        public int elvito_Id__Colon;
                    }
                    public Common common = new Common ();
                    public class Offline
                    {
                        public int title;
                        public int login;
                        public int sign_Up;
                    }
                    public Offline offline = new Offline ();
                    /// <summary>
                    /// Login numbers its two buttons bottom_Button_1 and bottom_Button_2. Sign_Up
                    /// and Change_Password follow the same two-button naming.
                    /// </summary>
                    public class Login
                    {
                        public int title;
                        public int bottom_Button_1;
                        public int forget_Password;
                        public int bottom_Button_2;
                        public class Fail
                        {
                            public int title;
                            public int content;
                        }
                        public Fail fail = new Fail ();
                        public int logging_In;
                        public int success;
                    }
                    public Login login = new Login ();
                    /// <summary>
                    /// Reset_Password nests a Mail class whose own Message class holds two ints.
                    /// That Message is separate from Account.Message, which is declared later.
                    /// </summary>
                    public class Reset_Password
                    {
                        public int title;
                        public int message;
                        public class Confirm
                        {
                            public int title;
                            public int content;
                        }
                        public Confirm confirm = new Confirm ();
                        public int bottom_Button;
                        public class Mail
                        {
                            public int subject;
                            public class Message
                            {
                                public int elvito_Id;
                                public int password;
                            }
                            public Message message = new Message ();
                        }
                        public Mail mail = new Mail ();
                        public int reseting;
                        public class Success
                        {
                            public int title;
                            public int content;
                        }
                        public Success success = new Success ();
                        public class Fail
                        {
                            public int title;
                            public int content;
                        }
                        public Fail fail = new Fail ();
                    }
                    public Reset_Password reset_Password = new Reset_Password ();
                    public class Sign_Up
                    {
                        public int title;
                        public int cant_Edit_Later;
                        public int same_ID;
                        public int bottom_Button_1;
                        public int repeat;
                        public int repeat_Password;
                        public int not_Same;
                        public int bottom_Button_2;
                        public class Fail
                        {
                            public int title;
                            public int content;
                        }
                        public Fail fail = new Fail ();
                        public int registering;
                        public class Success
                        {
                            public int title;
                            public int content;
                        }
                        public Success success = new Success ();
                    }
                    public Sign_Up sign_Up = new Sign_Up ();
                    /// <summary>
                    /// User_Detail holds flat ints plus an _Introduce object with title and
                    /// content.
                    /// </summary>
                    public class User_Detail
                    {
                        public int title;
                        public int edit;
                        public int elvito_Id;
                        public int user_Name;
                        public int gender;
                        public int male;
                        public int female;
                        public int unknown;
                        public int birthday;
                        public int email;
                        public int last_Online;
                        public int register_Date;
                        public class _Introduce
                        {
                            public int title;
                            public int content;
                        }
                        public _Introduce _introduce = new _Introduce ();
                    }
                    public User_Detail user_Detail = new User_Detail ();
                    public class Online
                    {
                        public int title;
                        public int message;
                        public int friend_List;
                        public int friend_Verify;
                        public int add_Friend;
                        public int blacklist;
                        public int my_Account;
                        public int change_Password;
                        public int logout;
                    }
                    public Online online = new Online ();
                    public class Message
                    {
                        public class List
                        {
                            public int title;
                            public int no_New_Message;
                        }
                        public List list = new List ();
                        public class Chat
                        {
                            public int input_Message;
                            public int online;
                            public int send_Fail;
                            public int we_Are_Friend;
                            public int not_Friend;
                        }
                        public Chat chat = new Chat ();
                    }
                    public Message message = new Message ();
                    public class Friend_List
                    {
                        public int title;
                        public int no_Friend;
                    }
                    public Friend_List friend_List = new Friend_List ();
                    /// <summary>
                    /// Friend_Profile splits into Main and More. More wraps three confirm dialogs
                    /// (_Reject, _Relieve, _Remove). Only _Remove's Confirm has a check_Box member.
                    /// </summary>
                    public class Friend_Profile
                    {
                        public class Main
                        {
                            public int title;
                            public int send_Message;
                            public int detail;
                            public int more;
                        }
                        public Main main = new Main ();
                        public class More
                        {
                            public int rename;
                            public int reject_Message;
                            public class _Reject
                            {
                                public class Confirm
                                {
                                    public int title;
                                    public int content;
                                }
                                public Confirm confirm = new Confirm ();
                            }
                            public _Reject _reject = new _Reject ();
                            public int relieve_Reject;
                            public class _Relieve
                            {
                                public class Confirm
                                {
                                    public int title;
                                    public int content;
                                }
                                public Confirm confirm = new Confirm ();
                            }
                            public _Relieve _relieve = new _Relieve ();
                            public int remove_Friend;
                            public class _Remove
                            {
                                public class Confirm
                                {
                                    public int title;
                                    public int content;
                                    public int check_Box;
                                }
                                public Confirm confirm = new Confirm ();
                            }
                            public _Remove _remove = new _Remove ();
                            public int removed;
                        }
                        public More more = new More ();
                    }
                    public Friend_Profile friend_Profile = new Friend_Profile ();
                    /// <summary>
                    /// In Friend_Verify, the names Main and Success are classes nested here. They
                    /// hide Id.Main inside this scope.
                    /// </summary>
                    public class Friend_Verify
                    {
                        public class Main
                        {
                            public int title;
                            public int no_Verify;
                            public int decline;
                            public class _Decline
                            {
                                public class Confirm
                                {
                                    public int title;
                                    public int content;
                                    public int check_Box;
                                }
                                public Confirm confirm = new Confirm ();
                            }
                            public _Decline _decline = new _Decline ();
                            public int add;
                            public class _Add
                            {
                                public class Fail
                                {
                                    public int title;
                                    public int content;
                                }
                                public Fail fail = new Fail ();
                                public int adding;
                            }
                            public _Add _add = new _Add ();
                        }
                        public Main main = new Main ();
                        public class Success
                        {
                            public int add_Success;
                            public int send_Message;
                        }
                        public Success success = new Success ();
                    }
                    public Friend_Verify friend_Verify = new Friend_Verify ();
                    /// <summary>
                    /// Add_Friend nests Search and Submit objects, and Submit has its own Fail
                    /// class.
                    /// </summary>
                    public class Add_Friend
                    {
                        public int title;
                        public class Search
                        {
                            public int same_Your_Id;
                            public int no_User;
                            public int add_Friend;
                        }
                        public Search search = new Search ();
                        public class Submit
                        {
                            public int input_Field;
                            public int submit;
                            public int submitting;
                            public int submitted;
                            public class Fail
                            {
                                public int title;
                                public int content;
                            }
                            public Fail fail = new Fail ();
                        }
                        public Submit submit = new Submit ();
                    }
                    public Add_Friend add_Friend = new Add_Friend ();
                    public class Blacklist
                    {
                        public int title;
                        public int no_Blacklist;
                        public int relieve_Blacklist;
                        public class Confirm
                        {
                            public int title;
                            public int content;
                        }
                        public Confirm confirm = new Confirm ();
                        public int relieved;
                    }
                    public Blacklist blacklist = new Blacklist ();
                    public class My_Account
                    {
                        public int title;
                    }
                    public My_Account my_Account = new My_Account ();
                    /// <summary>
                    /// In Edit_Email, the Upload.Fail class has only content, unlike most Fail
                    /// classes in this file, which also carry title.
                    /// </summary>
                    public class Edit_Email
                    {
                        public int title;
                        public int message;
                        public int incorrect;
                        public int bottom_Button;
                        public class Upload
                        {
                            public int editing;
                            public int success;
                            public class Used
                            {
                                public int title;
                                public int content;
                            }
                            public Used used = new Used ();
                            public class Fail
                            {
                                public int content;
                            }
                            public Fail fail = new Fail ();
                        }
                        public Upload upload = new Upload ();
                    }
                    public Edit_Email edit_Email = new Edit_Email ();
                    /// <summary>
                    /// Change_Password has two phases, each with its own Fail class: Check first,
                    /// then Change. The two Fail types are unrelated despite their identical
                    /// members.
                    /// </summary>
                    public class Change_Password
                    {
                        public int title;
                        public int old_Password;
                        public int input_Old_Password;
                        public int bottom_Button_1;
                        public int new_Password;
                        public int input_New_Password;
                        public int repeat;
                        public int repeat_Password;
                        public int not_Same;
                        public int same_As_Old;
                        public int bottom_Button_2;
                        public class Check
                        {
                            public int checking;
                            public int success;
                            public class Fail
                            {
                                public int title;
                                public int content;
                            }
                            public Fail fail = new Fail ();
                        }
                        public Check check = new Check ();
                        public class Change
                        {
                            public int changing;
                            public class Success
                            {
                                public int title;
                                public int content;
                            }
                            public Success success = new Success ();
                            public class Fail
                            {
                                public int title;
                                public int content;
                            }
                            public Fail fail = new Fail ();
                        }
                        public Change change = new Change ();
                    }
                    public Change_Password change_Password = new Change_Password ();
                    /// <summary>
                    /// Logout holds one int and a Confirm object.
                    /// </summary>
                    public class Logout
                    {
                        public int logged_Out;
                        public class Confirm
                        {
                            public int title;
                            public int content;
                        }
                        public Confirm confirm = new Confirm ();
                    }
                    public Logout logout = new Logout ();
                }
                public Account account = new Account ();
                /// <summary>
                /// The Multiplayer branch repeats the Common, Server and Client split of
                /// Text.Type.Network.Multiplayer, with its own separate classes.
                /// </summary>
                public class Multiplayer
                {
                    public class Common
                    {
                        public class Chat
                        {
                            public int no_Message;
                            public int input_Message;
                            public int recording;
                            public int voice_Message;
                            public int voice_Message_Obsolete;
                            public int me;
                        }
                        public Chat chat = new Chat ();
                        /// <summary>
                        /// Menu here hides Id.Menu inside Multiplayer.Common. Its members include
                        /// Guest_Profile and Give_Candy objects and three simpler objects.
                        /// </summary>
                        public class Menu
                        {
                            public class Player_List
                            {
                                public int title;
                                public int text;
                            }
                            public Player_List player_List = new Player_List ();
                            public class Guest_Profile
                            {
                                public int title;
                                public int add_Friend;
                                public int detail;
                                public int kick;
                                public class Kick_Confirm
                                {
                                    public int title;
                                    public int content;
                                }
                                public Kick_Confirm kick_Confirm = new Kick_Confirm ();
                                public int give;
                                public class _Detail
                                {
                                    public int title;
                                    public int status;
                                    public int offline;
                                }
                                public _Detail _detail = new _Detail ();
                            }
                            public Guest_Profile guest_Profile = new Guest_Profile ();
                            /// <summary>
                            /// In Give_Candy, Confirm nests a further _Confirm, so the path runs
                            /// give_Candy.confirm._confirm.title. The leading underscore separates
                            /// the inner class from its parent's name.
                            /// </summary>
                            public class Give_Candy
                            {
                                public int title;
                                public int guest_Name;
                                public int give_Candy_To;
                                public class Confirm
                                {
                                    public int title;
                                    public int guest;
                                    public int bottom_Button;
                                    public class _Confirm
                                    {
                                        public int title;
                                        public int content;
                                    }
                                    public _Confirm _confirm = new _Confirm ();
                                }
                                public Confirm confirm = new Confirm ();
                                public int current;
                                public int give;
                                public int remain;
                                public int clear;
                                public int ok;
                            }
                            public Give_Candy give_Candy = new Give_Candy ();
                            public class Setting
                            {
                                public int allow_Guest_Build;
                            }
                            public Setting setting = new Setting ();
                            public class Room
                            {
                                public int title;
                                public int player_Numbers;
                            }
                            public Room room = new Room ();
                            public class Disconnect
                            {
                                public class Confirm
                                {
                                    public int title;
                                    public int content;
                                }
                                public Confirm confirm = new Confirm ();
                                public int progress;
                            }
                            public Disconnect disconnect = new Disconnect ();
                        }
                        public Menu menu = new Menu ();
                    }
                    public Common common = new Common ();
                    /// <summary>
                    /// Server.Menu pairs the ints invite_Verify and setting with their objects
                    /// _invite_Verify and _setting. In _invite_Verify, the Confirm class holds five
                    /// members.
                    /// </summary>
                    public class Server
                    {
                        public class Menu
                        {
                            public int title;
                            public int communication;
                            public int player_List;
                            public int invite_Verify;
                            public class _Invite_Verify
                            {
                                public int title;
                                public int text;
                                public class Confirm
                                {
                                    public int title;
                                    public int content;
                                    public int check_Box;
                                    public int progress;
                                    public int coming;
                                }
                                public Confirm confirm = new Confirm ();
                                public class Full
                                {
                                    public int title;
                                    public int content;
                                }
                                public Full full = new Full ();
                            }
                            public _Invite_Verify _invite_Verify = new _Invite_Verify ();
                            public int setting;
                            public class _Setting
                            {
                                public int title;
                                public int bottom_Button;
                            }
                            public _Setting _setting = new _Setting ();
                            public int room;
                            public int disconnect;
                        }
                        public Menu menu = new Menu ();
                    }
                    public Server server = new Server ();
                    /// <summary>
                    /// Client splits into Gameplay, Menu and Disconnect. Disconnect nests three
                    /// title/content classes, one for each way a client can leave.
                    /// </summary>
                    public class Client
                    {
                        public class Gameplay
                        {
                            public int joining;
                        }
                        public Gameplay gameplay = new Gameplay ();
                        public class Menu
                        {
                            public int title;
                            public int communication;
                            public int player_List;
                            public int room;
                            public int disconnect;
                        }
                        public Menu menu = new Menu ();
                        public class Disconnect
                        {
                            public class Server_Disconnect
                            {
                                public int title;
                                public int content;
                            }
                            public Server_Disconnect server_Disconnect = new Server_Disconnect ();
                            public class Self_Disconnect
                            {
                                public int title;
                                public int content;
                            }
                            public Self_Disconnect self_Disconnect = new Self_Disconnect ();
                            public class Kick
                            {
                                public int title;
                                public int content;
                            }
                            public Kick kick = new Kick ();
                        }
                        public Disconnect disconnect = new Disconnect ();
                    }
                    public Client client = new Client ();
                }
                public Multiplayer multiplayer = new Multiplayer ();
            }
            public Network network = new Network ();
        }
        /// <summary>
        /// Each Text instance builds the whole Id tree when it is constructed, so every path under
        /// text.id exists from the start.
        /// </summary>
        public Id id = new Id ();
    }
    /// <summary>
    /// This static Text instance is the one Set writes to through text.types. Its type and id trees
    /// are reached through the same field.
    /// </summary>
    public static Text text = new Text ();
    /// <summary>
    /// The table of loaded strings, indexed texts[group][position]. Set never allocates or resizes
    /// it. Both the outer array and each inner array must exist before Set runs, and their lengths
    /// decide how many groups and how many rows per group are read.
    /// </summary>
    public static string[][] texts;
    // ------------------------------------------------

    /// <summary> This class provides you a structure path that allow you to get the number values rather than count the strings manually. </summary
    public class Font_Type
    {
        /// <summary>
        /// Font_Type holds three ints.
        /// </summary>
        public int setting;
        public int bitmap;
        /// <summary>
        /// The @ prefix is optional here, since dynamic is only a contextual keyword; callers read
        /// font_Type.dynamic.
        /// </summary>
        public int @dynamic;
    }
    public static Font_Type font_Type = new Font_Type ();
    // ------------------------------------------------

    /// <summary> This class provides you a structure path that allow you to get the number values rather than count the strings manually. </summary
    public class Code
    {
        /// <summary>
        /// These are BCP 47 language tags. This class is not parallel to _Language.Type. It has 31
        /// entries, including serbian, which has no Type class, and a single japanese entry. It
        /// also has no Hong Kong entry. A Type id therefore cannot be turned into one of these tags
        /// by position.
        /// </summary>
        public string arabic = "ar";
        /// <summary>
        /// These tags use script subtags, Hans and Hant, rather than region subtags to tell
        /// Simplified from Traditional Chinese.
        /// </summary>
        public string chinese_Simplified = "zh-Hans";
        public string chinese_Traditional = "zh-Hant";
        public string czech = "cs";
        public string danish = "da";
        public string dutch = "nl";
        public string english = "en";
        public string finnish = "fi";
        public string french = "fr";
        public string german = "de";
        public string greek = "el";
        public string hebrew = "he";
        public string hindi = "hi";
        public string indonesian = "id";
        public string italian = "it";
        public string japanese = "ja";
        public string korean = "ko";
        public string malaysian = "ms";
        public string norwegian = "nb";
        public string polish = "pl";
        public string portuguese_Brazil = "pt-BR";
        public string portuguese_Portugal = "pt-PT";
        public string russian = "ru";
        public string serbian = "sr";
        /// <summary>
        /// The 419 region subtag is the UN M.49 code for Latin America and the Caribbean.
        /// spanish_Spain, below, has no region subtag at all.
        /// </summary>
        public string spanish_Latin_America = "es-419";
        public string spanish_Spain = "es";
        public string swedish = "sv";
        public string thai = "th";
        public string turkish = "tr";
        public string ukranian = "uk";
        public string vietnamese = "vi";
    }
    /// <summary>
    /// This static Code instance holds plain public string fields, so any caller can overwrite a
    /// tag and every other reader of the code instance will see the change.
    /// </summary>
    public static Code code = new Code ();
    // ------------------------------------------------

    // Event ---------------------

    public static void Set (int Language = 0)
    {
        // Read the database.
        _Database.Read (ref db, database.path, database.head_Line, _Database._split.txt);

        // Get the type.
        int n = -1;
        // First pass over every db row. Each row whose type cell is "#" gets the next slot in
        // text.types, and n starts at -1 so the first marker lands in slot 0. For example, rows 0
        // and 4 as markers give types {0, 4}. If there are more markers than text.types has slots,
        // the write throws. If there are fewer markers than groups, the later slots keep the
        // values they already held.
        for (int i = 0; i < db.Length; i ++)
            if (db [i] [database.column.type] == "#")
            {
                // n is incremented before it is used, so it always equals the number of markers
                // found so far minus one.
                n ++;
                // Only the row index is stored. The marker row is not skipped and stays inside its
                // group's range for the next pass.
                text.types [n] = i;
            }

        // Get the string.
        int l = database.column.content + Language;
        // Second pass: for each group i and position j, copy the row types[i] + j from language
        // column l. With types {0, 4}, texts[0] of length 4 reads rows 0 to 3, and texts[1] of
        // length 2 reads rows 4 and 5, so each group's first string comes from its own marker row.
        // Reading runs by the shape of texts, not by where the next marker lies. A too-long inner
        // array reads into the following group, and a Language past the last column throws.
        for (int i = 0; i < texts.Length; i ++)
            for (int j = 0; j < texts [i].Length; j ++)
                texts [i] [j] = db [text.types [i] + j] [l];

        // Clear the database.
        db = null;
    }

    /// <summary>
    /// Returns the data_Name of the first language in type whose id equals Id, testing English
    /// first and then the rest in declaration order. An Id that matches none of them leaves the
    /// English name that the result starts with. If ids are left at their default of zero, an Id of
    /// 0 returns English's name, and every other Id falls through to the same result.
    /// </summary>
    public static string Id__To__Data_Name (int Id)
    {
        // The English name is the starting value, so no input leaves the result null; an unmatched
        // Id simply returns it unchanged.
        string data_Name = type.english.data_Name;
        // Each branch passes data_Name by reference, together with a language's name, to the
        // overload of Set that takes a ref string; this is not the Set(int) declared in this
        // class. Only the first matching branch runs, so later entries that share an id are never
        // reached.
        if (Id == type.english.id) Set (ref data_Name, type.english.data_Name);
        else if (Id == type.arabic.id) Set (ref data_Name, type.arabic.data_Name);
        else if (Id == type.chinese_Simplified.id) Set (ref data_Name, type.chinese_Simplified.data_Name);
        else if (Id == type.chinese_Traditional.id) Set (ref data_Name, type.chinese_Traditional.data_Name);
        else if (Id == type.chinese_Traditional__Hong_Kong.id) Set (ref data_Name, type.chinese_Traditional__Hong_Kong.data_Name);
        else if (Id == type.czech.id) Set (ref data_Name, type.czech.data_Name);
        else if (Id == type.danish.id) Set (ref data_Name, type.danish.data_Name);
        else if (Id == type.dutch.id) Set (ref data_Name, type.dutch.data_Name);
        else if (Id == type.finnish.id) Set (ref data_Name, type.finnish.data_Name);
        else if (Id == type.french.id) Set (ref data_Name, type.french.data_Name);
        else if (Id == type.german.id) Set (ref data_Name, type.german.data_Name);
        else if (Id == type.greek.id) Set (ref data_Name, type.greek.data_Name);
        else if (Id == type.hebrew.id) Set (ref data_Name, type.hebrew.data_Name);
        else if (Id == type.hindi.id) Set (ref data_Name, type.hindi.data_Name);
        else if (Id == type.indonesian.id) Set (ref data_Name, type.indonesian.data_Name);
        else if (Id == type.italian.id) Set (ref data_Name, type.italian.data_Name);
        else if (Id == type.japanese__Kanji.id) Set (ref data_Name, type.japanese__Kanji.data_Name);
        else if (Id == type.japanese__Hiragana.id) Set (ref data_Name, type.japanese__Hiragana.data_Name);
        else if (Id == type.korean.id) Set (ref data_Name, type.korean.data_Name);
        else if (Id == type.malaysian.id) Set (ref data_Name, type.malaysian.data_Name);
        else if (Id == type.norwegian.id) Set (ref data_Name, type.norwegian.data_Name);
        else if (Id == type.polish.id) Set (ref data_Name, type.polish.data_Name);
        else if (Id == type.portuguese__Brazil.id) Set (ref data_Name, type.portuguese__Brazil.data_Name);
        else if (Id == type.portuguese__Portugal.id) Set (ref data_Name, type.portuguese__Portugal.data_Name);
        else if (Id == type.russian.id) Set (ref data_Name, type.russian.data_Name);
        else if (Id == type.spanish__Latin_America.id) Set (ref data_Name, type.spanish__Latin_America.data_Name);
        else if (Id == type.spanish__Spain.id) Set (ref data_Name, type.spanish__Spain.data_Name);
        else if (Id == type.swedish.id) Set (ref data_Name, type.swedish.data_Name);
        else if (Id == type.thai.id) Set (ref data_Name, type.thai.data_Name);
        else if (Id == type.turkish.id) Set (ref data_Name, type.turkish.data_Name);
        else if (Id == type.ukranian.id) Set (ref data_Name, type.ukranian.data_Name);
        else if (Id == type.vietnamese.id) Set (ref data_Name, type.vietnamese.data_Name);
        // Returns whatever data_Name holds once at most one branch has run.
        return data_Name;
    }
}
