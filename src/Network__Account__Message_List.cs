/*
 * Shows the locally stored message list as a paged list of conversation rows on the account menu,
 * with _layout.user.number rows per page (3 by default). _Start records where the screen was
 * opened from, has account instantiate the shared user-list prefab, configures the menu and calls
 * Setup. Setup rebuilds users from the local user, friend-list and message-list files, then lays
 * out the prefab and fills it through Refresh and Refresh__Message. The input handlers share page
 * and users: paging redraws the rows, tapping a row opens the chat with that person, and a two-tap
 * close button deletes a conversation. Init must run first, because it assigns the _from ids and
 * sizes the closes array that Refresh writes to.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class Network__Account__Message_List : MyBehaviour
{
   public Manager     mag;
   public Network__Account__Manager account;

   /// <summary>
   /// Caller id passed to _Start and compared against _from.main and _from.chat in Setup__Reset to
   /// decide whether the list is reloaded.
   /// </summary>
   private int from;
   public _From       _from = new _From();

   /// <summary>
   /// One entry per record in the message-list file, in file order; a slot's index into it comes
   /// from Slot_To_Id(page, rows per page, slot).
   /// </summary>
   public List< User> users = new List< User>();

   /// <summary>
   /// Index into users of the last tapped row, set by Input__User before it searches the user file.
   /// </summary>
   private int user_Select;

   /// <summary>
   /// One-based page number; it is reset to 1 only when the screen is opened from main, so
   /// returning from chat keeps the previous page.
   /// </summary>
   private int page     = 1;
   private int page_Max;

   public _User       _user          = new _User();

   public _Text       _text          = new _Text();

   public _Layout     _layout        = new _Layout();

   public Network__Account__Message_List() {}

   public void Init  ()
   {
               Init__From();

               Init__User__Close();
   }
   /// <summary>
   /// Order receives the shared counter temp, starting at -1, first for main and then for chat, so
   /// the two ids are assigned in that order.
   /// </summary>
   private void Init__From()
   {
      int temp = -1;

      Order(ref temp, ref _from.main);
      Order(ref temp, ref _from.chat);
   }

   /// <summary>
   /// One armed flag per visible row slot; Refresh and Input__User__Close index it by slot, so this
   /// must run before either.
   /// </summary>
   private void Init__User__Close ()
   {
     _user.closes        = new bool[_layout.user.number];
   }

   /// <summary>
   /// Order matters: from is stored before Setup reads it, and the prefab must be instantiated
   /// before Setup, which skips all layout when account._user_List.cls is null.
   /// </summary>
   public void _Start(int From)
   {
      Set(ref from, From);

      mag.ui.gameplay.Enable(false);
      mag.ui.message.Disable(_State.network.account.message.list, true);
      Instantiate();

      mag.ui.menu.Enable(    mag.ui.menu._id.account.user_List);
      mag.ui.menu.Button_Close(mag.ui.menu._close.back);
      mag.ui.menu.Title(_text.title, -1);
      mag.ui.menu.Page_Disable ();
      mag.ui.menu.Bottom_Disable ();
      Active(mag.ui.menu.item_Page_Root,     false);

      Setup();

      mag.sound.Tap();
   }
   private void Instantiate()
   {
      account.User_List__Instantiate();
   }
   /// <summary>
   /// Destroys the prefab owned by account; Back, Close and Input__User all call this before
   /// leaving the screen.
   /// </summary>
   private void _Destory   ()
   {
     account.User_List__Destory();
   }
   /// <summary>
   /// Returns to the account main menu, while Close shuts the whole menu.
   /// </summary>
   public void Back()
   {
     _Destory();

      account.main.Menu(false);
   }
   public void Close()
   {
     _Destory    ();

      mag.ui.menu.Close(true);
   }

   /// <summary>
   /// Loads the data first, then positions the prefab parts and fills the rows; if no prefab
   /// exists, only the data reload and Refresh run, and Refresh also does nothing without a prefab.
   /// </summary>
   private void Setup()
   {
      Set(ref account._check__Message.time, account._check__Message._time.message_List);

       Setup__Reset   ();

      if(account._user_List.cls != null)
      {
      Network__Account__User_List__Prefab     cls  = account._user_List.cls;

        Active(cls.user_Number__Root, false);

          // Number of pages needed for users.Count entries; the page root and its text appear only
          // when this exceeds 1.
          page_Max                       = mag.ui.menu.Page_Max_Set(users.Count, _layout.user.number);

        if(page_Max <= 1)
        {
        Active(cls.page__Root,       false);
        }
      else
        {
        Active(cls.page__Root,       true);
        PosSetY(cls.page__Root,     _layout.title.page.position_Y);
        }

      if(page_Max > 1)
      {
        mag.ui.Page_Text_Set(ref cls.page__Text__Label, page, page_Max);
      }

        Active(cls.keyword__Root, false);
        Active(cls.button__Search__Root, false);

      // The three row roots are stacked by the Y offset: first at the offset (22 by default),
      // second at 0, third at the Opposite of the offset.
      int temp = 0;
        PosSetY(cls.user__Roots[temp], _layout.user.root.position_Y_Offset);
        Set(ref temp, 1);
        PosSetY(cls.user__Roots[temp], 0);
        Set(ref temp, 2);
        PosSetY(cls.user__Roots[temp], MyExtension.Opposite(_layout.user.root.position_Y_Offset));

      // Each slot gets the same collider width and line offsets, and its name, time, content and
      // close parts are shown; whether the whole row is visible is decided later by Refresh.
      for(int i = 0; i < _layout.user.number; i++)
      {
        Collider_Center_X(ref cls.user__Colliders[i], _layout.user.root.collider.center_X);
        Collider_Size_X  (ref cls.user__Colliders[i], _layout.user.root.collider.size_X);

        PosSetY(cls.user__Line_1__Roots[i], _layout.user.line.position_Y_Offset);
        PosSetY(cls.user__Line_2__Roots[i], MyExtension.Opposite(_layout.user.line.position_Y_Offset));

        Active(cls.user__Name__Roots   [i], true);
        Active(cls.user__Time__Roots   [i], true);
        Active(cls.user__Content__Roots[i], true);

        Active(cls.user__Close__Roots  [i], true);
      }

        // The last entry of user__Roots is hidden here, before Refresh sets each slot root by
        // whether that slot has an entry.
        Set   (ref temp, cls.user__Roots.Length      - 1);
        Active(    cls.user__Roots [temp],     false);

       Refresh__Message();
      }
       Refresh();
   }
   /// <summary>
   /// The list is rebuilt only when the screen was opened from main or chat; from any other caller,
   /// users and page keep their old values.
   /// </summary>
   private void Setup__Reset ()
   {
      if(from == _from.main || from == _from.chat)
      {
         if(from == _from.main)
         {
            One(ref page);
         }

       users.Clear();

      // The three files are read nested, so a missing user or friend-list file leaves users empty
      // even when a message list exists.
      string  path__User            = account.local.Path_(account.local.__path.file.user);
      if(File.Exists(path__User))
      {
      string  text__User            = File.ReadAllText   (path__User, Encoding.UTF8);
      // Each file holds records split by chr_Star, and each record holds fields split by '¦';
      // field positions come from the matching _id tables.
      string[]    text_Array__Users = String_Resolve       (text__User, chr_Star);
      string[][]  data__User        = new string[text_Array__Users.Length][];
      for(int i = 0; i < data__User.Length; i++)
      {
        data__User[i]               = String_Resolve(text_Array__Users[i], '¦');
      }
      string  path__Friend_List     = account.local.Path_(account.local.__path.file.friend_List);
      if(File.Exists(path__Friend_List))
      {
      string  text__Friend_List     = File.ReadAllText   (path__Friend_List, Encoding.UTF8);
      string[]    value_Array__Friends  = String_Resolve       (text__Friend_List, chr_Star);
      string[][]  data__Friend      = new string[value_Array__Friends.Length][];
      for(int i = 0; i < data__Friend.Length; i++)
      {
        data__Friend[i]             = String_Resolve(value_Array__Friends[i], '¦');
      }
      string  path__Message_List    = account.local.Path_(account.local.__path.file.message_List);
      if(File.Exists(path__Message_List))
      {
      string  text__Message_List    = File.ReadAllText   (path__Message_List, Encoding.UTF8);
      string[]    text_Array__Messages  = String_Resolve       (text__Message_List, chr_Star);
        string[][]  data__Message     = new string[text_Array__Messages.Length][];

      // Every message record adds one User. The portrait and user name come from the first user
      // record with the same elvito_Id; with no match, the portrait stays a zeroed array and the
      // name stays null.
      for(int i = 0; i < text_Array__Messages.Length; i++)
      {
                  data__Message[i]  = String_Resolve(text_Array__Messages[i], '¦');

        users.Add(new User());

        int   user_Index = users.Count - 1;

        users[user_Index].portrait = new int[_Portrait._type.number];
        users[user_Index].date     = new int[account._dateTime._id.number];
                  Set(ref users[user_Index].elvito_Id,     data__Message[i][account.local._message_List._id.elvito_Id]);
                  
        for(int j = 0; j <       data__User.Length; j++)
        {
           if(users[user_Index].elvito_Id == data__User[j][account.local.__user._id.elvito_Id])
           {
         users[user_Index].portrait    = _Portrait.String_To_Id(data__User[j][account.local.__user._id.portrait   ]);
                  Set(ref users[user_Index].user_Name,            data__User[j][account.local.__user._id.custom_Name]);

             break;
           }
        }
        // The stored date is parsed into the same array layout that Refresh compares against the
        // system date.
        users[user_Index].date     = account.DateTime__MySql_To_Array        (data__Message[i][account.local._message_List._id.date]);
                  Set(ref users[user_Index].content,             data__Message[i][account.local._message_List._id.content]);

                  // Unread count; prompt starts at 0 before the parse, so the field sets it only
                  // through Term_Int_Parse.
                  int   prompt     = 0;
        Term_Int_Parse(ref prompt,        data__Message[i][account.local._message_List._id.prompt]);
                  Set(ref users[user_Index].prompt, prompt);

         // The reject flag comes from the friend list, where 1 sets it and any other value clears
         // it; the loop does not break, so with duplicate ids the last match wins, and with no
         // match the flag keeps its default false.
         for(int j = 0; j <       data__Friend.Length; j++)
         {
            if(users[user_Index].elvito_Id == data__Friend[j][account.local._friend_List._id.elvito_Id])
            {
                  int   reject       = 0;
          Term_Int_Parse(ref reject,         data__Friend[j][account.local._friend_List._id.reject ]);

               if(reject == 1)
               {
               True (ref users[user_Index].reject);
               }
               else
               {
               False(ref users[user_Index].reject);
               }
            }
         }
      }
      }
      }
      }
      }
   }
   /// <summary>
   /// Redraws every slot for the current page. A slot whose mapped id is past the end of users is
   /// hidden, so a last page with one entry shows one row.
   /// </summary>
   private void Refresh()
   {
           if(account._user_List.cls != null)
      {
      Network__Account__User_List__Prefab     cls  = account._user_List.cls;

                               mag.ui.menu.Page_Button_Check                                           (page, page_Max, cls.button__Page__Roots);

      for(int i = 0; i < _layout.user.number; i++)
      {
      int id                                                                    = mag.ui.menu.Slot_To_Id(page, _layout.user.number, i);

      if(id < users.Count)
      {
        Active(cls.user__Roots[i], true);

                          account.Portrait__Refresh                               (ref cls.user__Portrait__Clss        [i], users[id].portrait);
        Active(cls.user__Portrait__Reject__Roots [i], users[id].reject);

       int time                                                                   = 0;

      // The unread badge is capped at a single digit: a prompt of 12 shows "9", and a prompt of 0
      // hides the badge.
      if(users[id].prompt > 0)
      {
        time                                                                      = users[id].prompt;
        if (time > 9)
        {
            Set(ref time, 9);
        }

        Active(cls.user__Portrait__Prompt__Roots [i], true);
                          Label_Text                                              (ref cls.user__Portrait__Prompt__Labels    [i], time.ToString());
      }
      else
      {
        Active(cls.user__Portrait__Prompt__Roots [i], false);
      }

                          Language_Set(cls.user__Name__Text__Objs     [i], ref cls.user__Name__Text__Labels    [i], users[id].user_Name, @dynamic);
                          Language_Set(cls.user__Content__Text__Objs  [i], ref cls.user__Content__Text__Labels [i], users[id].content,   @dynamic);

      int[] date                                                                = new int[account._dateTime._id.number];
                date                                                            = account.DateTime__System_To_Array       ();
      string  date__User                                                        = string .Empty;

      // A message from today shows its hour, minute and second; for any other day it shows year,
      // month and day instead.
      if(date[  account._dateTime._id.year ] == users[id].date[account._dateTime._id.year ]
      && date[  account._dateTime._id.month] == users[id].date[account._dateTime._id.month]
      && date[  account._dateTime._id.day  ] == users[id].date[account._dateTime._id.day  ])
      {
                date__User                    = account.Date__Time                        (users[id].date[account._dateTime._id.hour], users[id].date[account._dateTime._id.minute], users[id].date[account._dateTime._id.second]);
      }
      else
      {
                date__User                    = account.Date__Date                        (users[id].date[account._dateTime._id.year ], users[id].date[account._dateTime._id.month ], users[id].date[account._dateTime._id.day   ],            0);
      }
        Language_Set(cls.user__Time__Text__Objs     [i], ref cls.user__Time__Text__Labels    [i],     date__User,     bitmap);

                          // Redrawing disarms every visible close button, so after a page change
                          // or a deletion no row stays half-confirmed.
                          False                                                   (ref _user.closes[i]);
        Refresh__User__Close                                                     (i);
      }
      else
      {
        Active(cls.user__Roots     [i], false);
      }
      }
      }
   }
   /// <summary>
   /// Shows the "No new messages." text only while users is empty; otherwise it hides it.
   /// </summary>
   private void Refresh__Message     ()
   {
           if(account._user_List.cls != null)
      {
      Network__Account__User_List__Prefab     cls  = account._user_List.cls;

      if(users.Count <= 0)
      {
        Active(cls.message__Root, true);

        Language_Set(cls.message__Text__Objs, ref cls.message__Text__Labels, _text.no_New_Message, -1);
      }
      else
      {
        Active(cls.message__Root, false);
      }
      }
   }
   private void Refresh__User__Close(int   Id)
   {
        if(account._user_List.cls != null)
{
        Network__Account__User_List__Prefab     cls  = account._user_List.cls;

           // Sprite variant 1 is the unarmed close button and variant 2 is the armed one awaiting
           // a second tap.
           if(!_user.closes[Id])
           {
              Sprite_Refresh(ref cls.user__Close__Sprites[Id], _user        .close.sprite_Name, 1);
           }
           else
           {
              Sprite_Refresh(ref cls.user__Close__Sprites[Id], _user        .close.sprite_Name, 2);
         }
      }
   }

   /// <summary>
   /// Toggle is added to page as is, then the rows are redrawn for the new page.
   /// </summary>
   public void Input__Page (int Toggle)
   {
      page += Toggle;
       Refresh();

       mag.sound.Tap();
   }
   /// <summary>
   /// Id is a slot on the current page and is mapped to a users index. The raw matching user record
   /// is handed to account, its prompts are cleared, and the chat is started. If the file or a
   /// matching record is missing, nothing else happens.
   /// </summary>
   public void Input__User (int   Id)
   {
      Set(ref user_Select, mag.ui.menu.Slot_To_Id(page, _layout.user.number, Id));

      string path = account.local.Path_(account.local.__path.file.user);
      if(File.Exists(path))
      {
      string  text      = File.ReadAllText    (path, Encoding.UTF8);

      string[]    text_Array = String_Resolve         (text, chr_Star);
      string[][]  data       = new string[text_Array.Length][];

      for(int i = 0; i < data.Length; i++)
      {
                  data[i]    = String_Resolve(text_Array[i], '¦');

         if(users[ user_Select].elvito_Id == data[i][account.local.__user._id.elvito_Id])
         {
            // The reject flag is copied from the list entry, which came from the friend list, not
            // from the user record.
            account.User__Set__From_Local     (ref account.user_Select, text_Array[i]);
                   Active                     (ref account.user_Select.reject, users[user_Select].reject);
           account.local.Message_List__Prompt__Remove(account.user_Select.elvito_Id);
           account.local.Message__Prompt__Remove(account.user_Select.elvito_Id);
           account.local.Message_List__Prompt__Read ();

           // The list prefab is destroyed before the chat starts, and the chat is told it came
           // from the message list.
           _Destory                  ();
           account.message_Chat      .   _Start(account.message_Chat.   _from.message_List);
           return;
         }
      }
      }
   }

   /// <summary>
   /// Deleting takes two taps. The first tap arms the slot and swaps its sprite. The second tap
   /// deletes the conversation from the local files and from users, then redraws.
   /// </summary>
   public void Input__User__Close    (int   Id)
   {
      if(!_user.closes[  Id])
        {
       True(ref _user.closes[  Id]);

        Refresh__User__Close(        Id);
      }
      else
      {
      int   user_Index = mag.ui.menu.Slot_To_Id(page, _layout.user.number, Id);
        account.local.Message_List__Remove(users[ user_Index].elvito_Id);
        account.local.Message__Prompt__Remove(users[ user_Index].elvito_Id);
        account.local.Message_List__Prompt__Read           ();

        // After a removal, page_Max is recomputed and page is pulled back to it. For example,
        // removing the only entry on page 2 of 4 entries leaves 3 entries and one page, so page
        // becomes 1.
        users.RemoveAt(user_Index);
          page_Max   = mag.ui.menu.Page_Max_Set(users.Count, _layout.user.number);
       if(page > page_Max)
       {
         Set(ref page, page_Max);
       }
         Refresh();
          Refresh__Message();
      }

        mag.sound.Tap();
   }

   /// <summary>
   /// Caller ids for _Start, assigned in Init__From.
   /// </summary>
   public class _From
   {
      public int main;
      public int chat;
   }
   /// <summary>
   /// Data for one list row, built by Setup__Reset and read by Refresh and the input handlers.
   /// </summary>
   public class User
   {
      public string   elvito_Id;

      public int[]    portrait;
      public string   user_Name;
      public int[]    date;
      public string   content;
      public int      prompt;
      public bool     reject;
   }

   /// <summary>
   /// closes holds one armed flag per slot; close names the sprite that Refresh__User__Close
   /// switches between variants 1 and 2.
   /// </summary>
   public class _User
   {
      public bool[]   closes;

      public Close    close  = new Close();
      public class    Close
      {
      public string   sprite_Name        =  "UI_Menu_Account_Friend_List_Close";
      }
   }

   public class _Text
   {
      public string   title              =  "MESSAGE";

      public string   no_New_Message     =  "No new messages.";
   }

   /// <summary>
   /// Layout values used by Setup and Refresh: the page-root Y position, the row count per page,
   /// the row and line Y offsets, and the row collider size.
   /// </summary>
   public class _Layout
   {
      public Title    title  = new Title();
      public class    Title
      {
      public Page     page   = new Page();
      public class    Page
      {
      public float    position_Y       = -2.5f;
      }
      }

      public User     user   = new User();
      public class    User
      {
      /// <summary>
      /// Rows per page; it sizes closes and drives the slot loops and Slot_To_Id, while Setup
      /// positions only the first three row roots.
      /// </summary>
      public int      number           =  3;
      
      public Root     root   = new Root();
      public class    Root
      {
      public float    position_Y_Offset=  22;
      public Collider collider = new Collider();
      public class    Collider
      {
      public readonly float center_X =  -4;
      public readonly float size_X   = 122;
      }
      }
      public Line     line   = new Line();
      public class    Line
      {
      public float    position_Y_Offset= 3.5f;
      }
      }
   }
}
