/*
 * Tracks tasks through static data. tasks holds each task's completion, reward and display fields,
 * and the nested holders supply per-task ids, reward amounts, sprite names and texts.
 * Completed__Check takes an index into tasks and a save key. It passes that task's completed field
 * to MyBehaviour.True and stores true_int under the key.
 */
using UnityEngine;

public class _Task : MyBehaviour
{
    /// <summary>
    /// tasks has no initializer and stays null until code assigns an array. Calling
    /// Completed__Check before then throws NullReferenceException.
    /// </summary>
    public static Task[] tasks;
    public static _Id _id = new _Id();
    public static _Reward _reward = new _Reward();
    public static _Sprite_Name _sprite_Name = new _Sprite_Name();
    public static _Text _text = new _Text();
    public static _Multiplayer _multiplayer = new _Multiplayer();
    public class Task
    {
        public bool completed;
        public bool rewarded;
        public int reward;
        public string sprite_Name;
        public string text;
    }
    /// <summary>
    /// Every _Id field defaults to 0, so until they are assigned, passing any of them to
    /// Completed__Check selects tasks[0].
    /// </summary>
    public class _Id
    {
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
        public int number;
    }
    public class _Reward
    {
        public readonly int rename = 10;
        public readonly int gender = 5;
        public readonly int birthday = 5;
        public readonly int rate_It = 20;
        public readonly int share_Photo = 10;
        public readonly int share_Replay = 20;
        public readonly int sign_Up = 20;
        public readonly int portrait = 10;
        public readonly int email = 10;
        public readonly int add_Friend = 20;
        public readonly int multiplayer = 30;
    }
    public class _Sprite_Name
    {
        public readonly string rename = "UI_Menu_Main_Profile";
        public readonly string gender = "UI_Menu_Task_Icon_Gender";
        public readonly string birthday = "UI_Menu_Task_Icon_Birthday";
        public readonly string rate_It = "UI_Menu_Main_Rate_It";
        public readonly string share_Photo = "UI_Menu_Task_Icon_Photo";
        public readonly string share_Replay = "UI_Menu_Task_Icon_Video";
        public readonly string sign_Up = "UI_Menu_Icon_Sign_Up";
        /// <summary>
        /// portrait uses the same sprite name as rename.
        /// </summary>
        public readonly string portrait = "UI_Menu_Main_Profile";
        public readonly string email = "UI_Menu_Main_Mail";
        public readonly string add_Friend = "UI_Menu_Icon_Friend_Add";
        public readonly string multiplayer = "UI_Menu_Setting_Multiplay";
    }
    public class _Text
    {
        public string rename = "RENAME IN PROFILE";
        public string gender = "SET GENDER IN PROFILE";
        public string birthday = "SET BIRTHDAY IN PROFILE";
        public string rate_It = "RATE IT";
        public string share_Photo = "SHARE A PHOTO";
        public string share_Replay = "SHARE A REPLAY";
        public string sign_Up = "Sign up an ELVITO ID.";
        public string portrait = "Edit your portrait.";
        public string email = "Entry your email.";
        public string add_Friend = "Add a friend.";
        public string multiplayer = "MULTIPLAY WITH OTHER PLAYER";
    }
    public class _Multiplayer
    {
        public float timer;
        /// <summary>
        /// target is fixed at 300, while timer starts at 0 and can be written.
        /// </summary>
        public readonly float target = 300;
    }
    public static void Completed__Check(int Id, string Data_Name)
    {
        // Once completed reads true, later calls skip both the flag call and the save, so the key
        // is written again only if completed is cleared. An Id outside the bounds of tasks throws
        // IndexOutOfRangeException.
        if (!tasks[Id].completed)
        {
            // The flag is passed by ref, so MyBehaviour.True works on the array element itself,
            // and this happens before the save.
            MyBehaviour.True(ref tasks[Id].completed);
            MyBehaviour.PlayerPrefs_Save(Data_Name, MyBehaviour.true_int);
        }
    }
}
