/*
 * Shows a month calendar popup for a gameplay tile. _Start switches the game into the calendar
 * state, instantiates the calendar prefab, and Refresh fills it for the current month. Init must
 * run first, because it copies the weekday offset tables and the month and day label strings into
 * arrays that Refresh_Top and Refresh_Day index. The shown year and month live in _display;
 * Input_Page pages them and Refresh_Date redraws. slot_Start, computed by Refresh_Day, is shared
 * with Input_Day to find which grid slot holds today or the birthday.
 */
using UnityEngine;

public class UI__Gameplay__Calendar : MyBehaviour
{
    public Manager mag;
    public UI__Gameplay gp;
    public GameObject prefab;
    GameObject obj;
    /// <summary>
    /// Component on the instantiated prefab, assigned in Instantiate; every Refresh and Input
    /// method draws into it or reads its clips, so none of them may run before _Start.
    /// </summary>
    [System.NonSerialized] public UI__Gameplay__Calendar__Prefab cls;

    /// <summary>
    /// Grid index of the first day of the shown month, written by Refresh_Day and reused by
    /// Input_Day, so taps are matched against the layout last drawn.
    /// </summary>
    int slot_Start;

    public _Today _today = new _Today();
    public class _Today
    {
        public int year;
        public int month;
        public int day;
    }

    public _Display _display = new _Display();
    public class _Display
    {
        public int year;
        public int month;
    }

    /// <summary>
    /// Per-century offsets indexed by (year / 100) % 4, filled from _century by Init_Century.
    /// </summary>
    int[] centurys = new int[4];

    /// <summary>
    /// Per-month offsets indexed by month - 1, filled from _month by Init_Month.
    /// </summary>
    int[] months = new int[12];

    public _Century _century = new _Century();
    public class _Century
    {
        public readonly int _0 = 6;
        public readonly int _1 = 4;
        public readonly int _2 = 2;
        public readonly int _3 = 0;
    }

    public _Month _month = new _Month();
    public class _Month
    {
        public readonly int _1 = 0;
        public readonly int _2 = 3;
        public readonly int _3 = 3;
        public readonly int _4 = 6;
        public readonly int _5 = 1;
        public readonly int _6 = 4;
        public readonly int _7 = 6;
        public readonly int _8 = 2;
        public readonly int _9 = 5;
        public readonly int _10 = 0;
        public readonly int _11 = 3;
        public readonly int _12 = 5;
    }

    string[] text_Months = new string[12];

    /// <summary>
    /// Weekday labels in grid column order, with index 0 as SUN, which matches the column colouring
    /// in Refresh_Day.
    /// </summary>
    string[] text_Days = new string[7];

    public _Text _text = new _Text();
    public class _Text
    {
        public Month month = new Month();
        public class Month
        {
            public string _1 = "JANUARY";
            public string _2 = "FEBRUARY";
            public string _3 = "MARCH";
            public string _4 = "APRIL";
            public string _5 = "MAY";
            public string _6 = "JUNE";
            public string _7 = "JULY";
            public string _8 = "AUGUST";
            public string _9 = "SEPTEMBER";
            public string _10 = "OCTOBER";
            public string _11 = "NOVEMBER";
            public string _12 = "DECEMBER";
        }
        public Day day = new Day();
        public class Day
        {
            public string sunday = "SUN";
            public string monday = "MON";
            public string tuesday = "TUE";
            public string wednesday = "WED";
            public string thursday = "THU";
            public string friday = "FRI";
            public string saturday = "SAT";
        }
    }

    /// <summary>
    /// Must run once before _Start; Init_Century and Init_Month set their source objects to null
    /// after copying, so Init is a one-time call.
    /// </summary>
    public void Init()
    {
        Init_Century();
        Init_Month();
        Init_Text();
    }

    void Init_Century()
    {
        Set(ref centurys[0], _century._0);
        Set(ref centurys[1], _century._1);
        Set(ref centurys[2], _century._2);
        Set(ref centurys[3], _century._3);
        // The source table is dropped once copied, leaving centurys as the only copy.
        _century = null;
    }

    void Init_Month()
    {
        int a = 0;
        Set(ref months[a], _month._1);
        a += 1;
        Set(ref months[a], _month._2);
        a += 1;
        Set(ref months[a], _month._3);
        a += 1;
        Set(ref months[a], _month._4);
        a += 1;
        Set(ref months[a], _month._5);
        a += 1;
        Set(ref months[a], _month._6);
        a += 1;
        Set(ref months[a], _month._7);
        a += 1;
        Set(ref months[a], _month._8);
        a += 1;
        Set(ref months[a], _month._9);
        a += 1;
        Set(ref months[a], _month._10);
        a += 1;
        Set(ref months[a], _month._11);
        a += 1;
        Set(ref months[a], _month._12);
        a += 1;
        _month = null;
    }

    /// <summary>
    /// Public, and unlike the other Init steps it does not null its source, so the label arrays can
    /// be rebuilt from _text again.
    /// </summary>
    public void Init_Text()
    {
        Init_Text_Month();
        Init_Text_Day();
    }

    void Init_Text_Month()
    {
        Set(ref text_Months[0], _text.month._1);
        Set(ref text_Months[1], _text.month._2);
        Set(ref text_Months[2], _text.month._3);
        Set(ref text_Months[3], _text.month._4);
        Set(ref text_Months[4], _text.month._5);
        Set(ref text_Months[5], _text.month._6);
        Set(ref text_Months[6], _text.month._7);
        Set(ref text_Months[7], _text.month._8);
        Set(ref text_Months[8], _text.month._9);
        Set(ref text_Months[9], _text.month._10);
        Set(ref text_Months[10], _text.month._11);
        Set(ref text_Months[11], _text.month._12);
    }

    void Init_Text_Day()
    {
        Set(ref text_Days[0], _text.day.sunday);
        Set(ref text_Days[1], _text.day.monday);
        Set(ref text_Days[2], _text.day.tuesday);
        Set(ref text_Days[3], _text.day.wednesday);
        Set(ref text_Days[4], _text.day.thursday);
        Set(ref text_Days[5], _text.day.friday);
        Set(ref text_Days[6], _text.day.saturday);
    }

    /// <summary>
    /// Opens the calendar only when the game is not already in the calendar state; otherwise the
    /// call does nothing. Instantiate must come before Refresh because Refresh draws into cls.
    /// </summary>
    public void _Start(int Tile_id)
    {
        if (!mag.main.Term__State(_State.gameplay.calendar))
        {
            mag.main.State__Set(_State.gameplay.calendar);
            mag.ui.gameplay.Enable(false);
            mag.ui.Color__Menu();
            Instantiate();
            Refresh(Tile_id);
            mag.sound.Tap();

            // The frame rate is lowered only in single mode, but Close raises it again in every
            // case.
            if (mag.multi.Term_Single_Mode())
            {
                FPS_Slow();
            }
        }
    }

    void Instantiate()
    {
        // cls is looked up and initialised only when Term__ObjInstantiate returns true.
        if (Term__ObjInstantiate(ref obj, prefab, gp.root, "Calendar"))
        {
            cls = obj.GetComponent<UI__Gameplay__Calendar__Prefab>();
            cls.Init();
        }
    }

    /// <summary>
    /// Destroys the prefab's component and object; does nothing when no calendar object exists.
    /// </summary>
    public void _Destory()
    {
        if (obj != null)
        {
            Destroy(cls);
            Destroy(obj);
        }
    }

    public void Close()
    {
        _Destory();
        mag.ui.message.Disable(_State.gameplay.active, false);
        mag.ui.gameplay.Enable(true);
        FPS_Fast();
    }

    /// <summary>
    /// Every open starts from today's month: _today is re-read from the system clock and _display
    /// is reset to it, which discards earlier paging. Refresh_Top runs before Refresh_Day because
    /// it clamps _display.month, which Refresh_Day uses as an array index.
    /// </summary>
    void Refresh(int Tile_id)
    {
        Set(ref _today.year, System.DateTime.Today.Year);
        Set(ref _today.month, System.DateTime.Today.Month);
        Set(ref _today.day, System.DateTime.Today.Day);
        Set(ref _display.year, _today.year);
        Set(ref _display.month, _today.month);
        Refresh_Side(Tile_id);
        Refresh_Head();
        Refresh_Top();
        Refresh_Day();
    }

    void Refresh_Side(int Tile_id)
    {
        // A tile that matches none of the listed calendar ids keeps the white side colour.
        Color color = _Palette.white;

        if (Tile_id == _Tile.id.home._object.calendar.month.blue_B)
        {
            Set(ref color, _Palette._blue.b._3);
        }
        else if (Tile_id == _Tile.id.home._object.calendar.month.red)
        {
            Set(ref color, _Palette._red._3);
        }
        else if (Tile_id == _Tile.id.home._object.calendar.month.green_B)
        {
            Set(ref color, _Palette._green.b._4);
        }
        else if (Tile_id == _Tile.id.home._object.calendar.month.pink)
        {
            Set(ref color, _Palette._pink.b._2);
        }

        Sprites_Color(ref cls.side_Sprites, color);
    }

    void Refresh_Head()
    {
        Language_Sets(cls.head_Text_Objs, ref cls.head_Text_Labels, text_Days, -1);
    }

    void Refresh_Date()
    {
        Refresh_Top();
        Refresh_Day();
    }

    /// <summary>
    /// A month outside 1..12 falls back to 1 and a year outside 0..9999 to a fixed default, so the
    /// later indexing by month - 1 and by century stays in bounds.
    /// </summary>
    void Refresh_Top()
    {
        if (!Term_Inside_Month(_display.month))
        {
            Set(ref _display.month, 1);
        }

        Label_Text(ref cls.month_Number_Label, _display.month.ToString());
        Language_Set(cls.month_Text_Objs, ref cls.month_Text_Labels, text_Months[_display.month - 1], -1);

        if (!Term_Inside_Year(_display.year))
        {
            Set(ref _display.year, 2017);
        }

        Label_Text(ref cls.year_Label, _display.year.ToString());
    }

    void Refresh_Day()
    {
        // Finds the weekday column of day 1 as a sum of offsets mod 7. For March 2024: century 20
        // gives centurys[0] = 6, year_Abb is 24, its_Divide is 6 and months[2] is 3, so (6 + 24 +
        // 6 + 3 + 1) % 7 = 5, the FRI column.
        int century = _display.year / 100;
        int century_Number = centurys[century % 4];
        int year_Abb = _display.year % 100;
        int its_Divide = year_Abb / 4;
        int month_Number = months[_display.month - 1];
        slot_Start = (century_Number + year_Abb + its_Divide + month_Number + 1) % 7;

        // January and February move back one column when year_Abb is divisible by 4. For January
        // 2024 the sum (6 + 24 + 6 + 0 + 1) % 7 = 2 becomes (2 + 6) % 7 = 1, the MON column.
        if (_display.month <= 2 && Term_Leap_Year(year_Abb))
        {
            slot_Start = (slot_Start + 6) % 7;
        }

        // Month lengths also take year_Abb. slot_End_Display is the last grid slot that holds a
        // day of this month; March 2024 fills slots 5 to 35.
        int day_Range_Max = 0; Days_Of_Month(ref day_Range_Max, year_Abb, _display.month);
        int slot_End_Display = (slot_Start + day_Range_Max) - 1;
        // Loop is applied with bounds 1 and 12 before the lookup, since Days_Of_Month leaves its
        // result at 0 for a month outside 1..12.
        int last_Month = _display.month - 1; Loop(ref last_Month, 1, 12);
        int range_Max_Last_Month = 0; Days_Of_Month(ref range_Max_Last_Month, year_Abb, last_Month);
        
        for (int i = 0; i < cls.day_Objs.Length; i++)
        {
            // The column is i % 7, so the grid is read as rows of seven; column 0 is coloured as
            // Sunday and column 6 as Saturday.
            int day_Position_X = i % 7;

            if (Term_Refresh_Day_Inside_Month(i, slot_Start, slot_End_Display))
            {
                int slot_Number = 1 + (i - slot_Start);
                Label_Text(ref cls.day_Labels[i], slot_Number.ToString());
                
                if (day_Position_X == 0)
                {
                    Label_Color(ref cls.day_Labels[i], _Palette.red);
                }
                else if (day_Position_X == 6)
                {
                    Label_Color(ref cls.day_Labels[i], _Palette._blue.b._3);
                }
                else
                {
                    Label_Color(ref cls.day_Labels[i], _Palette._grey._90);
                }

                Sprite_Color(ref cls.day_Sprites[i], _Palette.white);
            }
            else
            {
                int slot_Number = 0;

                // Leading slots show the previous month's last days and trailing slots restart at
                // 1, all greyed. For March 2024 (start 5, February has 29 days), slot 0 shows 1 +
                // (29 - 5) = 25, slot 4 shows 29, and slot 36 shows 1 + (36 - 35) - 1 = 1.
                if (i < slot_Start)
                {
                    slot_Number = 1 + (range_Max_Last_Month - (slot_Start - i));
                }
                else
                {
                    slot_Number = 1 + (i - slot_End_Display) - 1;
                }

                Label_Text(ref cls.day_Labels[i], slot_Number.ToString());
                Label_Color(ref cls.day_Labels[i], _Palette._grey._50);
                Sprite_Color(ref cls.day_Sprites[i], _Palette._grey._30);
            }
        }

        // Today's marker appears only on the real current month and is reparented under today's
        // slot; the bounds check skips the move when that index falls outside day_Objs.
        if (_display.year == _today.year && _display.month == _today.month)
        {
            True(cls.today_Circle_Obj);
            int today_Center = slot_Start + (_today.day - 1);
            bool term_In_Array = today_Center >= 0 && today_Center < cls.day_Objs.Length;

            if (term_In_Array)
            {
                Parent(cls.today_Circle_Obj, cls.day_Objs[today_Center]);
                ObjReset(cls.today_Circle_Obj);
            }
        }
        else
        {
            False(cls.today_Circle_Obj);
        }

        // The birthday match ignores the year, so the icon shows in the birthday month of every
        // shown year; a day or month of 0 counts as no birthday set.
        if (Term_Refresh_Day_Check_Birthday() && Term_Refresh_Day_Birthday_Month())
        {
            True(cls.birthday_Icon_Obj);
            int birthday_Center = slot_Start + (Global.account.birthday.day - 1);
            bool term_In_Array_Birthday = birthday_Center >= 0 && birthday_Center < cls.day_Objs.Length;

            if (term_In_Array_Birthday)
            {
                Parent(cls.birthday_Icon_Obj, cls.day_Objs[birthday_Center]);
                ObjReset(cls.birthday_Icon_Obj);
                PosSet(cls.birthday_Icon_Obj, cls.birthday_Icon_Offset);
            }
        }
        else
        {
            False(cls.birthday_Icon_Obj);
        }
    }

    /// <summary>
    /// Inclusive at both ends, so the slots at Start and End both count as days of the shown month.
    /// </summary>
    bool Term_Refresh_Day_Inside_Month(int Slot, int Start, int End)
    {
        if (Slot >= Start && Slot <= End)
        {
            return true;
        }

        return false;
    }

    bool Term_Refresh_Day_Check_Birthday()
    {
        if (Global.account.birthday.day == 0 || Global.account.birthday.month == 0)
        {
            return false;
        }

        return true;
    }

    bool Term_Refresh_Day_Birthday_Month()
    {
        if (Global.account.birthday.month == _display.month)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Speaks the shown month only when the sound volume setting is above 0. Chinese is checked
    /// first, then Japanese, and any other voice setting falls back to English.
    /// </summary>
    public void Input_Month()
    {
        if (Global.setting.sound.volume.sound > 0)
        {
            int index = _display.month - 1;
            bool term_In_Array = index >= 0 && index < cls.voice_Months.Length;

            if (term_In_Array)
            {
                if (Term_Voice_Chinese())
                {
                    Sound_Play(cls.voice_Months[_Sound._voice.chinese, index], 1);
                }
                else if (Term_Voice_Japanese())
                {
                    Sound_Play(cls.voice_Months[_Sound._voice.japanese, index], 1);
                }
                else
                {
                    Sound_Play(cls.voice_Months[_Sound._voice.english, index], 1);
                }
            }
        }
    }
    
    /// <summary>
    /// Speaks the weekday for header Id, with the same volume gate and language order as
    /// Input_Month.
    /// </summary>
    public void Input_Head(int Id)
    {
        bool term_In_Array = Id >= 0 && Id < cls.voice_Days.Length;
        
        if (Global.setting.sound.volume.sound > 0 && term_In_Array)
        {
            if (Term_Voice_Chinese())
            {
                Sound_Play(cls.voice_Days[_Sound._voice.chinese, Id], 1);
            }
            else if (Term_Voice_Japanese())
            {
                Sound_Play(cls.voice_Days[_Sound._voice.japanese, Id], 1);
            }
            else
            {
                Sound_Play(cls.voice_Days[_Sound._voice.english, Id], 1);
            }
        }
    }

    /// <summary>
    /// Id is compared with the slots Refresh_Day last drew, through slot_Start. When today and the
    /// birthday share a slot, only the birthday clip plays because of the early return; any other
    /// slot plays nothing.
    /// </summary>
    public void Input_Day(int Id)
    {
        if (Global.setting.sound.volume.sound > 0)
        {
            if (Term_Refresh_Day_Check_Birthday() && Term_Refresh_Day_Birthday_Month())
            {
                int index_Birthday = slot_Start + (Global.account.birthday.day - 1);
            
                if (index_Birthday == Id)
                {
                    if (Term_Voice_Chinese())
                    {
                        Sound_Play(cls.voice_Birthdays[_Sound._voice.chinese], 1);
                    }
                    else if (Term_Voice_Japanese())
                    {
                        Sound_Play(cls.voice_Birthdays[_Sound._voice.japanese], 1);
                    }
                    else
                    {
                        Sound_Play(cls.voice_Birthdays[_Sound._voice.english], 1);
                    }

                    return;
                }
            }

            if (_display.year == _today.year && _display.month == _today.month)
            {
                int index_Today = slot_Start + (_today.day - 1);
            
                if (index_Today == Id)
                {
                    if (Term_Voice_Chinese())
                    {
                        Sound_Play(cls.voice_Todays[_Sound._voice.chinese], 1);
                    }
                    else if (Term_Voice_Japanese())
                    {
                        Sound_Play(cls.voice_Todays[_Sound._voice.japanese], 1);
                    }
                    else
                    {
                        Sound_Play(cls.voice_Todays[_Sound._voice.english], 1);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Toggle is added to the month. A result below 1 or above 12 moves the year by one before Loop
    /// is applied with bounds 1 and 12, so December 2024 with Toggle 1 gives change 13 and year
    /// 2025. A step that would leave years 0..9999 is ignored after the tap sound.
    /// </summary>
    public void Input_Page(int Toggle)
    {
        mag.sound.Tap();
        int change = _display.month + Toggle;
        int year = _display.year;
        
        if (change < 1)
        {
            year -= 1;
        }
        else if (change > 12)
        {
            year += 1;
        }

        if (year < 0 || year > 9999)
        {
            return;
        }

        Loop(ref change, 1, 12);
        Set(ref _display.month, change);
        Set(ref _display.year, year);
        Refresh_Date();
    }

    /// <summary>
    /// Writes the length of Month into Day; a Month outside 1..12 leaves Day untouched, and callers
    /// start it at 0.
    /// </summary>
    void Days_Of_Month(ref int Day, int Year, int Month)
    {
        switch (Month)
        {
            case 1:
                Set(ref Day, 31);
                break;
            case 3:
                Set(ref Day, 31);
                break;
            case 5:
                Set(ref Day, 31);
                break;
            case 7:
                Set(ref Day, 31);
                break;
            case 8:
                Set(ref Day, 31);
                break;
            case 10:
                Set(ref Day, 31);
                break;
            case 12:
                Set(ref Day, 31);
                break;

            case 4:
                Set(ref Day, 30);
                break;
            case 6:
                Set(ref Day, 30);
                break;
            case 9:
                Set(ref Day, 30);
                break;
            case 11:
                Set(ref Day, 30);
                break;

            case 2:
                if (Term_Leap_Year(Year))
                {
                    Set(ref Day, 29);
                }
                else
                {
                    Set(ref Day, 28);
                }
                break;
        }
    }

    bool Term_Inside_Month(int Month)
    {
        if (Month >= 1 && Month <= 12)
        {
            return true;
        }

        return false;
    }

    bool Term_Inside_Year(int Year)
    {
        if (Year >= 0 && Year <= 9999)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Only divisibility by 4 is tested, and callers pass year_Abb; for example 2024 gives 24,
    /// which counts as leap.
    /// </summary>
    bool Term_Leap_Year(int Year)
    {
        if (Year % 4 == 0)
        {
            return true;
        }

        return false;
    }
}
