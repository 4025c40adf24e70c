/*
 * Drives a paged task list menu. _Start creates the prefab under the menu root, sets up the shared
 * menu frame and calls Refresh, which fills every slot of the prefab from the global _Task.tasks
 * table. Each visible slot shows one of three reward states: not completed, completed but
 * unclaimed, or claimed. Input_Reward claims a reward, stores a flag in PlayerPrefs, credits
 * currency and shows a note. Init should run before _Start so the colors and task texts are filled
 * in; page and page_Max stay in fields between openings, while cls is only used between _Start and
 * _Destory.
 */
using UnityEngine;

public class UI__Menu__Task : MyBehaviour
{
    public Manager mag;

    /// <summary>
    /// obj is the live instance and cls is its component. Refresh and Input_Reward both read cls,
    /// so they only work after Instantiate has run.
    /// </summary>
    public GameObject prefab; GameObject obj; [System.NonSerialized] public UI__Menu__Task__Prefab cls;
    /// <summary>
    /// Default label strings. Refresh passes them to Language_Set and Language_Text for the status
    /// and reward labels.
    /// </summary>
    public class Texts
    {
        public string incompleted = "INCOMPLETED";
        public string completed = "COMPLETED";
        public string reward = "REWARD";
        public string get_Reward = "GET REWARD";
        public string acquired = "ACQUIRED";
    }
    [System.NonSerialized] public string title = "TASK";
    public Texts texts = new Texts();
    public class Reward
    {
        public class Bg
        {
            /// <summary>
            /// _true is used only for the completed-but-unclaimed state; _false is used for both
            /// the incomplete and the claimed state.
            /// </summary>
            public class Sprite_Names { public string _true = "UI_Menu_Task_Reward_Bg"; public string _false = "Plane"; }
            public Sprite_Names sprite_Names = new Sprite_Names();
            public class Colors { public Color _true; public Color _false; }
            public Colors colors = new Colors();
        }
        public Bg bg = new Bg();

        /// <summary>
        /// Vertical offset of the reward label while the candy count is shown; the claimed state
        /// sets it to 0 because the candy is hidden.
        /// </summary>
        public readonly float text_Position = 4.5f;

        public class Text_Colors { public Color reward_True_Text; public Color reward_True_Effect; public Color reward_False_Text; public Color reward_False_Effect;
                                   public Color candy_True_Text; public Color candy_True_Effect; public Color candy_False_Text; public Color candy_False_Effect; }
        public Text_Colors text_Colors = new Text_Colors();
        /// <summary>
        /// The candy X is (standard + offset * (digits - 1)) * direction. A reward of 5 gives 3, a
        /// reward of 25 gives 1.5 and a reward of 100 gives 0, so longer numbers shift by 1.5 per
        /// extra digit.
        /// </summary>
        public class Candy_Positions { public readonly float standard = 3f, offset = -1.5f; }
        public Candy_Positions candy_Positions = new Candy_Positions();
        
    }
    public Reward reward = new Reward();

    /// <summary>
    /// page starts at 1 and is kept between openings. page_Max is set in Instantiate, and
    /// prefab_Position_Y is the Y given to the new instance.
    /// </summary>
    int page = 1, page_Max; float prefab_Position_Y = -10f;

    /// <summary>
    /// The Color fields have no initial values in their classes, so they stay at default until this
    /// copies them from _Palette.
    /// </summary>
    public void Init()
    {
        Set(ref reward.text_Colors.reward_True_Text, _Palette._yellow._3);
        Set(ref reward.text_Colors.reward_True_Effect, _Palette._green.b._5);
        Set(ref reward.text_Colors.reward_False_Text, _Palette._brown.b._2);
        Set(ref reward.text_Colors.reward_False_Effect, _Palette._brown.b._5);
        Set(ref reward.text_Colors.candy_True_Text, _Palette._yellow._1);
        Set(ref reward.text_Colors.candy_True_Effect, _Palette._green.a._5);
        Set(ref reward.text_Colors.candy_False_Text, _Palette._yellow._1);
        Set(ref reward.text_Colors.candy_False_Effect, _Palette._brown.b._5);
        Set(ref reward.bg.colors._true, Color.white);
        Set(ref reward.bg.colors._false, _Palette._brown.b._4);
        Init__Text();
    }
    /// <summary>
    /// Copies each of the eleven task texts from _Task._text into its entry in _Task.tasks. Refresh
    /// later reads this text for the content labels.
    /// </summary>
    public void Init__Text()
    {
        Set(ref _Task.tasks[_Task._id.rename].text, _Task._text.rename);
        Set(ref _Task.tasks[_Task._id.gender].text, _Task._text.gender);
        Set(ref _Task.tasks[_Task._id.birthday].text, _Task._text.birthday);
        Set(ref _Task.tasks[_Task._id.rate_It].text, _Task._text.rate_It);
        Set(ref _Task.tasks[_Task._id.share_Photo].text, _Task._text.share_Photo);
        Set(ref _Task.tasks[_Task._id.share_Replay].text, _Task._text.share_Replay);
        Set(ref _Task.tasks[_Task._id.sign_Up].text, _Task._text.sign_Up);
        Set(ref _Task.tasks[_Task._id.portrait].text, _Task._text.portrait);
        Set(ref _Task.tasks[_Task._id.email].text, _Task._text.email);
        Set(ref _Task.tasks[_Task._id.add_Friend].text, _Task._text.add_Friend);
        Set(ref _Task.tasks[_Task._id.multiplayer].text, _Task._text.multiplayer);
    }
    public void _Start()
    {
        // Instantiate must come before Refresh, because Refresh reads cls and page_Max, which
        // Instantiate sets.
        mag.ui.message.Disable(_State.menu.task, true);
        Instantiate();
        mag.ui.menu.Enable(mag.ui.menu._id.task);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(title);
        mag.ui.menu.Bottom_Disable();
        // The shared item page root is hidden; this menu uses its own page buttons,
        // cls.page__Button__Roots, in Refresh.
        False(mag.ui.menu.item_Page_Root);
        Refresh();
        mag.sound.Tap();
    }
    void Instantiate()
    {
        // Setup runs only when this call returns true. page_Max is then derived from the task
        // count and the number of slots in cls.objs.
        if (Term__ObjInstantiate(ref obj, prefab, mag.ui.menu.root, "Task"))
        {
            PosSetY(obj, prefab_Position_Y);
            cls = obj.GetComponent<UI__Menu__Task__Prefab>(); cls.Init();
            Set(ref page_Max, mag.ui.menu.Page_Max_Set(_Task._id.number, cls.objs));
        }
    }
    public void _Destory()
    {
        // The component is destroyed before its GameObject, and both are skipped when obj is null.
        if (obj != null) { Destroy(cls); Destroy(obj); }
    }

    public void Back()
    {
        _Destory();
        // Back returns to the main menu page, while Close closes the whole menu.
        mag.ui.menu.main.Main_(false);
    }
    public void Close()
    {
        _Destory(); mag.ui.menu.Close(true);
    }
    void Refresh()
    {
        mag.ui.menu.Page_Set(page);
        mag.ui.menu.Page_Button_Check(page, page_Max, cls.page__Button__Roots);
        // Slot_To_Id maps the current page and slot index to a task id. Ids at or past
        // _Task._id.number hide the slot, which leaves trailing slots empty on the last page.
        for (int i = 0; i < cls.objs.Length; i++)
        {
            int id = mag.ui.menu.Slot_To_Id(page, cls.objs, i);
            if (id < _Task._id.number)
            {
                MyBehaviour.Active(cls.objs[i], true);
                Sprite_Refresh(ref cls.icon_Sprites[i], _Task.tasks[id].sprite_Name);
                Language_Set(cls.content_Text_Objs[i], ref cls.content_Text_Labels[i], _Task.tasks[id].text);
                Language_Active(cls.status_Text_Objs[i], ref cls.status_Text_Labels[i]);
                if (!_Task.tasks[id].completed)
                {
                    MyBehaviour.Language_Text(ref cls.status_Text_Labels[i], texts.incompleted);
                }
                else
                {
                    MyBehaviour.Language_Text(ref cls.status_Text_Labels[i], texts.completed);
                }
                // direction multiplies the candy X, so the candy position follows the layout
                // direction.
                var direction = Global.layout.direction;
                // Three states are chosen by the two flags: not completed, then completed and not
                // rewarded, then rewarded.
                if (!_Task.tasks[id].completed)
                {
                    MyBehaviour.Sprite_Refresh(ref cls.reward_Sprites[i], reward.bg.sprite_Names._false);
                    MyBehaviour.Sprite_Color(ref cls.reward_Sprites[i], reward.bg.colors._false);
                    MyBehaviour.PosSetY(cls.reward_Text_Roots[i], reward.text_Position);
                    MyBehaviour.Language_Set(cls.reward_Text_Objs[i], ref cls.reward_Text_Labels[i], texts.reward);
                    MyBehaviour.Language_Color(ref cls.reward_Text_Labels[i], reward.text_Colors.reward_False_Text);
                    MyBehaviour.Language_Effect_Color(ref cls.reward_Text_Labels[i], reward.text_Colors.reward_False_Effect);
                    MyBehaviour.Active(cls.reward_Candy_Objs[i], true);
                    MyBehaviour.PosSetX(cls.reward_Candy_Objs[i], (reward.candy_Positions.standard + reward.candy_Positions.offset * (_Task.tasks[id].reward.ToString().Length - 1)) * direction);
                    MyBehaviour.Label_Text(ref cls.reward_Candy_Labels[i], _Task.tasks[id].reward.ToString());
                    MyBehaviour.Label_Color(ref cls.reward_Candy_Labels[i], reward.text_Colors.candy_False_Text);
                    MyBehaviour.Label_Effect_Color(ref cls.reward_Candy_Labels[i], reward.text_Colors.candy_False_Effect);
                }
                else if (!_Task.tasks[id].rewarded)
                {
                    // Completed but unclaimed uses the highlighted background, the GET REWARD
                    // label and the candy_True colors.
                    MyBehaviour.Sprite_Refresh(ref cls.reward_Sprites[i], reward.bg.sprite_Names._true);
                    MyBehaviour.Sprite_Color(ref cls.reward_Sprites[i], reward.bg.colors._true);
                    MyBehaviour.PosSetY(cls.reward_Text_Roots[i], reward.text_Position);
                    MyBehaviour.Language_Set(cls.reward_Text_Objs[i], ref cls.reward_Text_Labels[i], texts.get_Reward);
                    MyBehaviour.Language_Color(ref cls.reward_Text_Labels[i], reward.text_Colors.reward_True_Text);
                    MyBehaviour.Language_Effect_Color(ref cls.reward_Text_Labels[i], reward.text_Colors.reward_True_Effect);
                    MyBehaviour.Active(cls.reward_Candy_Objs[i], true);
                    MyBehaviour.PosSetX(cls.reward_Candy_Objs[i], (reward.candy_Positions.standard + reward.candy_Positions.offset * (_Task.tasks[id].reward.ToString().Length - 1)) * direction);
                    MyBehaviour.Label_Text(ref cls.reward_Candy_Labels[i], _Task.tasks[id].reward.ToString());
                    MyBehaviour.Label_Color(ref cls.reward_Candy_Labels[i], reward.text_Colors.candy_True_Text);
                    MyBehaviour.Label_Effect_Color(ref cls.reward_Candy_Labels[i], reward.text_Colors.candy_True_Effect);
                }
                else
                {
                    // Claimed: the label moves to Y 0, shows ACQUIRED and the candy object is
                    // hidden.
                    MyBehaviour.Sprite_Refresh(ref cls.reward_Sprites[i], reward.bg.sprite_Names._false);
                    MyBehaviour.Sprite_Color(ref cls.reward_Sprites[i], reward.bg.colors._false);
                    MyBehaviour.PosSetY(cls.reward_Text_Roots[i], 0f);
                    MyBehaviour.Language_Set(cls.reward_Text_Objs[i], ref cls.reward_Text_Labels[i], texts.acquired);
                    MyBehaviour.Language_Color(ref cls.reward_Text_Labels[i], reward.text_Colors.reward_False_Text);
                    MyBehaviour.Language_Effect_Color(ref cls.reward_Text_Labels[i], reward.text_Colors.reward_False_Effect);
                    MyBehaviour.Active(cls.reward_Candy_Objs[i], false);
                }
            }
            else
            {
                MyBehaviour.Active(cls.objs[i], false);
            }
        }
    }
    /// <summary>
    /// Id is a slot index, not a task id, so it is converted with the current page. Setting
    /// rewarded before anything else makes repeated taps on the same slot do nothing after the
    /// first claim.
    /// </summary>
    public void Input_Reward(int Id)
    {
        int id = mag.ui.menu.Slot_To_Id(page, cls.objs, Id);
        if (_Task.tasks[id].completed && !_Task.tasks[id].rewarded)
        {
            True(ref _Task.tasks[id].rewarded);
            Task_Get_Reward(id);
            Refresh();
            mag.ui.currency.Change(_Task.tasks[id].reward, true);
            // The candy note text has its str_Key_Number placeholder replaced with the reward
            // amount and is shown for the standard time.
            var note = mag.ui._candys.texts.get; String_Replace(ref note, str_Key_Number, _Task.tasks[id].reward.ToString()); mag.ui.Note(note, mag.ui._note.times.standard);
        }
    }
    /// <summary>
    /// Maps a task id to its rewarded key in PlayerPrefs. An id that matches none of the branches
    /// writes no key, though Save still runs.
    /// </summary>
    void Task_Get_Reward(int Id)
    {
        if (Id == _Task._id.rename) { PlayerPrefs.SetInt(Global._data_Name.task.rewarded.rename, true_int); }
        else if (Id == _Task._id.gender) { PlayerPrefs.SetInt(Global._data_Name.task.rewarded.gender, true_int); }
        else if (Id == _Task._id.birthday) { PlayerPrefs.SetInt(Global._data_Name.task.rewarded.birthday, true_int); }
        else if (Id == _Task._id.rate_It) { PlayerPrefs.SetInt(Global._data_Name.task.rewarded.rate_It, true_int); }
        else if (Id == _Task._id.share_Photo) { PlayerPrefs.SetInt(Global._data_Name.task.rewarded.share_Photo, true_int); }
        else if (Id == _Task._id.share_Replay) { PlayerPrefs.SetInt(Global._data_Name.task.rewarded.share_Replay, true_int); }
        else if (Id == _Task._id.sign_Up) { PlayerPrefs.SetInt(Global._data_Name.task.rewarded.sign_Up, true_int); }
        else if (Id == _Task._id.portrait) { PlayerPrefs.SetInt(Global._data_Name.task.rewarded.portrait, true_int); }
        else if (Id == _Task._id.email) { PlayerPrefs.SetInt(Global._data_Name.task.rewarded.email, true_int); }
        else if (Id == _Task._id.add_Friend) { PlayerPrefs.SetInt(Global._data_Name.task.rewarded.add_Friend, true_int); }
        else if (Id == _Task._id.multiplayer) { PlayerPrefs.SetInt(Global._data_Name.task.rewarded.multiplayer, true_int); }
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Toggle is added directly to page, so -1 from page 2 goes to page 1. Refresh then updates the
    /// page buttons from page and page_Max.
    /// </summary>
    public void Input_Page(int Toggle)
    {
        page += Toggle;
        Refresh();
        mag.sound.Tap();
    }
    /// <summary>
    /// Clears both in-memory flags of the rate task but writes only the completed key to
    /// PlayerPrefs. It does not call Refresh.
    /// </summary>
    public void Reset_Rate_It()
    {
        False(ref _Task.tasks[_Task._id.rate_It].completed);
        False(ref _Task.tasks[_Task._id.rate_It].rewarded);
        PlayerPrefs_Save(Global._data_Name.task.completed.rate_It, false_int);
    }
}
