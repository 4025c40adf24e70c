/*
 * Keeps the network feature's shared settings and handles in one component. These are coroutine
 * slots for running tasks, server login and database and table names, sprite names and display
 * strings. Each group lives in a nested class that a field initializer creates once, and all
 * values are exposed as public fields with no accessors. The two Stop_Coroutine overloads stop a
 * coroutine only when a handle is present. Button__Search__Refresh turns a flag into the on or off
 * search sprite name.
 */
using __Package__;
using __List__;


using UnityEngine;
using UnityEngine.UI;
using Rect  = UnityEngine.Rect;

public class Network__Manager : MyBehaviour
{
   /// <summary>
   /// Link to the single-player network component; nothing in this class assigns it.
   /// </summary>
   public Network__Single single;

   /// <summary>
   /// Coroutine handles grouped by feature; every slot starts null, which is what the
   /// Stop_Coroutine guards test for.
   /// </summary>
   public _Routine      _routine = new _Routine();
   /// <summary>
   /// Server login values and database and table names, all readonly strings, so none can be
   /// reassigned once the object is built.
   /// </summary>
   public _Server       _server  = new _Server ();
   public _Sprite_Name  _sprite_Name  = new _Sprite_Name();
   /// <summary>
   /// User-facing strings are plain public fields, not readonly, so unlike the names above they can
   /// be overwritten after construction.
   /// </summary>
   public _Text         _text    = new _Text   ();

   /// <summary>
   /// Stops only the coroutine stored in _routine.main; the null check skips the call when nothing
   /// has been stored. The field is not set back to null, so it still holds the stopped handle.
   /// </summary>
   public void Stop_Coroutine()
   {
      if (_routine.main != null)
      {
         StopCoroutine(_routine.main);
      }
   }

   /// <summary>
   /// Same null guard for any handle passed in, such as _routine.message.send or one of the update
   /// check slots.
   /// </summary>
   public void Stop_Coroutine(ref Coroutine Coroutine_)
   {
      if (Coroutine_ != null)
      {
         StopCoroutine(Coroutine_);
      }
   }

   /// <summary>
   /// Bool true selects button__Search.on and false selects button__Search.off; either name goes to
   /// Sprite_Refresh with the same trailing 0.
   /// </summary>
   public void Button__Search__Refresh(ref UISprite Sprite, bool Bool)
   {
      if (Bool) Sprite_Refresh(ref Sprite, _sprite_Name.button__Search.on , 0);
      else      Sprite_Refresh(ref Sprite, _sprite_Name.button__Search.off, 0);
   }

   /// <summary>
   /// Each Coroutine field holds one handle, so storing a new handle overwrites the old reference
   /// while that earlier coroutine keeps running untracked.
   /// </summary>
   public class _Routine
   {
      public Coroutine main;
      public Coroutine background;
      public Coroutine user_Update;

      public Message message = new Message();
      public class Message
      {
         public Coroutine send;
         public Coroutine network_State;
      }

      public Friend_List friend_List = new Friend_List();
      public class Friend_List
      {
         public Coroutine download;

         public User user = new User();
         public class User
         {
            public Coroutine download;
            public Coroutine upload;
         }
      }

      public Friend_Profile friend_Profile = new Friend_Profile();
      public class Friend_Profile
      {
         public Coroutine reject;
         public Coroutine relieve;
      }

      public _Update _update = new _Update();
      public class _Update
      {
         public Coroutine last_Online;

         public Check check = new Check();
         public class Check
         {
            public Coroutine message;

            public Friend_Verify friend_Verify = new Friend_Verify();
            public class Friend_Verify
            {
               public Coroutine request;

               public Pass pass = new Pass();
               public class Pass
               {
                  public Coroutine download;
                  public Coroutine upload;
               }
            }
         }
      }

      public World_Cloud world_Cloud = new World_Cloud();
      public class World_Cloud
      {
         public Coroutine screenshot;
      }
   }

   public class _Server
   {
      public Login login = new Login();
      public class Login
      {
         public readonly string url      = "db.example";
         public readonly string username = "appdb_Username";
         public readonly string password = "YOUR_DATABASE_PASSWORD";
      }

      public Database database = new Database();
      public class Database
      {
         public readonly string user        = "appdb_User";
         public readonly string user_List   = "appdb_User_List";
         public readonly string world       = "appdb_World";
         public readonly string world_List  = "appdb_World_List";
      }

      public Table table = new Table();
      public class Table
      {
         public readonly string user = "table_User";

         public User_List user_List = new User_List();
         public class User_List
         {
            /// <summary>
            /// Name parts that begin with two underscores; this class only stores them and never
            /// joins them to a table name.
            /// </summary>
            public readonly string message              = "__Message";
            public readonly string friend_List          = "__Friend_List";
            public readonly string friend_Verify__Request = "__Friend_Verify__Request";
            public readonly string friend_Verify__Pass    = "__Friend_Verify__Pass";
            public readonly string blacklist            = "__Blacklist";
         }

         public readonly string world = "table_World";

         public World_List world_List = new World_List();
         public class World_List
         {
            public readonly string rate = "__Rate";
         }
      }
   }

   public class _Sprite_Name
   {
      public Button__Search button__Search = new Button__Search();
      public class Button__Search
      {
         public readonly string on  = "UI_Network_Button_Search_On";
         public readonly string off = "UI_Network_Button_Search_Off";
      }
   }

   public class _Text
   {
      public Connect connect = new Connect();
      public class Connect
      {
         public Fail fail = new Fail();
         public class Fail
         {
            public string title   = "Fail";
            public string content = "Connection failed.";
         }

         public Timeout timeout = new Timeout();
         public class Timeout
         {
            public string title   = "Timeout";
            public string content = "Connection timeout."; 
         }
      }

      public Multiplayer multiplayer = new Multiplayer();
      public class Multiplayer
      {
         public Setting setting = new Setting();
         public class Setting
         {
            public string rule = "GUEST RULE:";
         }
      }
   }
}
