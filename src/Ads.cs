/*
 * Pays the player free candy for watching a video ad and reports the outcome to whichever screen
 * asked for it. Show stores the requesting screen's state and plays a Unity Ads video if one is
 * ready. Its result callback calls Finished or Failed. _Update polls flags on Ad_Manager for AdMob
 * and Vungle callbacks, and those also lead to Finished. Finished adds the candy, shows a note and
 * hands off to free_Candy or get_Candy by the stored state; Failed shows a note and does the same
 * for failure.
 */
using UnityEngine;

using UnityEngine.Advertisements;     //Unity Ads SDK

public class Ads : MyBehaviour
{
    public Manager            mag;
	public UI__Gameplay__Free_Candy free_Candy;
	public UI__Menu__Get_Candy get_Candy;

    /// <summary>
    /// Static holder whose event-name strings are compared against the event name that Ad_Manager
    /// reports for AdMob.
    /// </summary>
    public static _Admob    _admob = new _Admob();
    public class _Admob
    {
        public bool   is_Rewarded;
        public Event_Name event_Name = new Event_Name();
        public class Event_Name
        {
            public readonly string loaded      = "onAdLoaded";
            public readonly string opened      = "onAdOpened";
            public readonly string started     = "onRewardedVideoStarted";
            public readonly string rewarded    = "onRewarded";
            public readonly string closed      = "onAdClosed";
        }
    }

	void Start()
	{
     print ("system.out Ads Start base..............." + this.gameObject);
		Init();
	}


    public void _Update()
    {
        Show__Update();
    }



	public void Init ()
	{
        // Both Order calls share this counter, starting at -1, so item and shop get their values
        // in call sequence; Finished and Failed route on those values.
        int order = -1;
        Order(ref order, ref __state.item);
        Order(ref order, ref __state.shop);
    }
    public __State   __state  = new __State();
    public class __State
    {
        public int item;
        public int shop;
    }

    int state;

    /// <summary>
    /// The state is kept in a field because the result arrives later, from the ad callback or from
    /// _Update polling, and must still reach the right screen.
    /// </summary>
    public void Show(int State)
    {
        Set(ref state, State);

        bool advertisement_Is_Ready = Advertisement.IsReady();

        if (advertisement_Is_Ready)
        {
            Show__UnityAds();
        }
        else
        {
            Failed(mag.ui._candys.texts.not_Ready);
        }
    }
    void Show__UnityAds()
    {
        ShowOptions option = new ShowOptions();

        // Any result other than these three falls through with no handler.
        option.resultCallback = delegate (ShowResult result) {
            if(result == ShowResult.Finished)
            {
                Finished();
            }
            else if(result == ShowResult.Skipped)
            {
                Failed(mag.ui._candys.texts.skipped);
            }
            else if(result == ShowResult.Failed)
            {
                Failed(mag.ui._candys.texts.failed);
            }
        };

        // A null placement id asks Unity Ads for its default placement.
        Advertisement.Show(null, option);
    }

    void Show__Update()
    {
        if(Ad_Manager._admob.callbacked)
        {
            // The flag is cleared before handling, so each raised callback is acted on only once.
            False(ref Ad_Manager._admob.callbacked);
            Show__Update__Rewarded();
        }
        if(Ad_Manager._vungle.callbacked)
        {
            False(ref Ad_Manager._vungle.callbacked);
            // Any Vungle callback grants the reward without checking an event name.
            Finished();
        }
    }
    void Show__Update__Rewarded()
    {
        // Only the closed event completes the reward; other AdMob events are consumed here and
        // then ignored.
        if(Ad_Manager._admob.event_Name == _admob.event_Name.closed)
        {
            Finished();
        }
    }

    public void Finished()
    {
        mag.ui.currency.Change(mag.ui.menu.get_Candy.candys.free, true);

        string note = mag.ui._candys.texts.get;
        // The free candy count replaces the number key in the note text before it is shown.
        String_Replace(ref note, str_Key_Number, get_Candy.candys.free.ToString());

        mag.ui.Note(note, mag.ui._note.times.standard);

        // If the state matches neither value, only the currency change and the note happen.
        if (state == __state.item)
        {
            free_Candy.Finished();
        }
        else
        if (state == __state.shop)
        {
            get_Candy.Finished();
        }
    }
    void Failed(string Text)
    {
        mag.ui.Note(Text, mag.ui._note.times.standard);

        if (state == __state.item)
            free_Candy.Failed();
        else if (state == __state.shop)
            get_Candy.Failed();
    }
}
