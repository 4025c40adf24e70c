/*
 * Groups the two multiplayer modes, world and beside, under one component and stores the text
 * shown in their screens. Besides the two component references, it holds nested classes of strings
 * plus one mutable record, Join._Data_Transfer, with a progress number and a data string. It has
 * no methods, so its values change only through its public fields.
 */
using __List__;

using UnityEngine;

public class Network__Single__Multiplayer : MonoBehaviour
{
   /// <summary>
   /// Network__Single calls world.Init during its own Init and reaches world.Main_ through this
   /// field.
   /// </summary>
   public Network__Single__Multiplayer__World   world;
   public Network__Single__Multiplayer__Beside  beside;

   public Join join = new Join();
   public class Join
   {
      public _Message _message = new _Message();
      public class _Message
      {
         public string data_Transfer = "TRAVERSING";
      }

      public _Data_Transfer _data_Transfer = new _Data_Transfer();
      public class _Data_Transfer
      {
         /// <summary>
         /// progress starts at 0 and data starts as an empty string rather than null, so both can
         /// be read before any transfer values are written.
         /// </summary>
         public int progress;
         public string data = string.Empty;
      }
   }

   public _Beside _beside = new _Beside();
   public class _Beside
   {
      public _Main _main = new _Main();
      public class _Main
      {
         public Button button = new Button();
         public class Button
         {
            public _Text _text = new _Text();
            public class _Text
            {
               /// <summary>
               /// Button labels for the beside main screen; like the other texts here they are
               /// writable fields, not readonly.
               /// </summary>
               public string create = "OPEN";
               public string join   = "JOIN";
            }
         }

         public _Text _text = new _Text();
         public class _Text
         {
            public string title = "MULTIPLAY";
         }
      }

      public _Create _create = new _Create();
      public class _Create
      {
         public Setting setting = new Setting();
         public class Setting
         {
            public _Text _text = new _Text();
            public class _Text
            {
               public string title = "SETTING";

               public string bottom_Button = "OPEN";

               public Confirm confirm = new Confirm();
               public class Confirm
               {
                  public string title   = "OPEN PORTAL?";
                  public string content = "REALLY TO OPEN PORTAL?";
               }
            }
         }
      }

      public Join join = new Join();
      public class Join
      {
         public _Select _select = new _Select();
         public class _Select
         {
            public string title = "SELECT SERVER";

            public Bottom_Button bottom_Button = new Bottom_Button();
            public class Bottom_Button
            {
               public string text = "JOIN";
            }
         }

         public _Message _message = new _Message();
         public class _Message
         {
            /// <summary>
            /// Confirm and No_Server are created by field initializers placed above their class
            /// declarations; C# allows a nested type to be declared after its use.
            /// </summary>
            public Confirm confirm  = new Confirm();
            /// <summary>
            /// search_Server and invite are single strings, while Confirm and No_Server each carry
            /// a title and content pair.
            /// </summary>
            public string search_Server  = "SEARCHING PLAYER";
            public No_Server no_Server   = new No_Server();
            public string invite      = "WAITING RESPOND";

            public class Confirm
            {
               public string title   = "GO INTO PORTAL?";
               public string content = "REALLY TO GO INTO PORTAL?";
            }

            public class No_Server
            {
               public string title   = "NO PLAYER";
               public string content = "NO PLAYER OR VERSION NOT SAME";
            }
         }
      }
   }
}
