/*
 * Handles push-to-talk voice messages inside a table game during multiplayer. Input__Began starts
 * recording. The caller must keep calling Input__Stationary while the input is held, because
 * _Update clears the keep flag each update. Recording ends on the first update where keep was not
 * renewed, or when the time limit is reached. Ending a recording adds the samples to the local
 * chat and, if a guest is present, sends them to other players over a Photon RPC. A sending notice
 * and then a finished notice follow before Clear hides them. Receive accepts another player's
 * message only when it matches this table's state and position.
 */
using UnityEngine;

public class UI__Gameplay__Table_Game__Voice : MyBehaviour
{
    public Manager mag;
    public UI__Gameplay__Table_Game table_Game;

    public _Record _record = new _Record();
    public _Send _send = new _Send();

    public class _Record
    {
        public bool active;
        /// <summary>
        /// Renewed by Input__Stationary and cleared at the end of each Record__Update, so it acts
        /// as a per-update heartbeat of the held input.
        /// </summary>
        public bool keep;
    }

    public class _Send
    {
        public bool active;
        /// <summary>
        /// Holds a step id from mag.ui.voice._send._step; Send__Update moves from sending to the
        /// next step by incrementing it.
        /// </summary>
        public int step;
        public float timer;
        public float time;
    }

    public void Start()
    {
        // Outside a multiplayer world, the voice controls stay hidden and no state is reset.
        if (mag.multi.Term_Multiplay_World())
        {
            Clear();
            True(mag.ui.gameplay.third__Root);
        }
    }

    public void Close()
    {
        Clear();
        False(mag.ui.gameplay.third__Root);
        // Stops recording even if none was started.
        mag.multi.chat.Voice__Record__Stop();
    }

    public void Input__Began()
    {
        False(ref _send.active);
        True(ref _record.active);
        True(ref _record.keep);
        Sprite_Refresh(ref mag.ui.gameplay.third__Button__Voice__Sprite, mag.ui.voice._sprite_Name.recording);
        True(mag.ui.gameplay.third__Voice__Text__Root);
        // Resets the shared recording timer, which both the time-limit check and the on-screen
        // seconds read.
        Zero(ref mag.multi.chat._voice.record.timer);
        Record__Text__Set();
        mag.multi.chat.Voice__Record__Start();
        mag.sound.Tap();
    }

    public void Input__Stationary()
    {
        if (_record.active)
            True(ref _record.keep);
    }

    public void _Update()
    {
        Record__Update();
        Send__Update();
    }

    void Record__Update()
    {
        if (_record.active)
        {
            if (_record.keep)
            {
                // Reaching time_Limit ends the recording the same way as releasing the input;
                // until then, the shown seconds are refreshed.
                if (Term_Timer(ref mag.multi.chat._voice.record.timer, mag.multi.chat._voice.record.time_Limit, false))
                    False(ref _record.keep);
                else
                    Record__Text__Refresh();
            }
            if (!_record.keep)
                Record__Update__End();
            // Clearing keep here is how release is detected: if Input__Stationary does not set it
            // again before the next update, the recording ends on that update.
            False(ref _record.keep);
        }
    }

    void Record__Update__End()
    {
        False(ref _record.active);
        Send__Start();
    }

    void Record__Text__Set()
    {
        string second = string.Empty;
        // The limit in seconds, as a string built to two characters with "0".
        String_Add_Length(ref second, (int)mag.multi.chat._voice.record.time_Limit, 2, "0");
        // In both directions the text shows elapsed seconds and the limit joined by a slash. For
        // the non-right direction, the parts and the slash are mirrored.
        if (Global.layout.direction == right)
            Set(ref mag.ui.voice._text.record.end, mag.ui.voice._bb_Code.record_Limit + "/" + mag.multi.chat._text.time_Start.message + second + str_BBCode_End);
        else
            Set(ref mag.ui.voice._text.record.end, mag.ui.voice._bb_Code.record_Limit + mag.multi.chat._text.time_Start.message + second + "\\" + str_BBCode_End);
        Record__Text__Refresh();
    }

    void Record__Text__Refresh()
    {
        string second = string.Empty;
        String_Add_Length(ref second, (int)mag.multi.chat._voice.record.timer, 2, "0");
        string m = string.Empty;
        if (Global.layout.direction == right)
            Set(ref m, mag.multi.chat._text.time_Start.message + second + mag.ui.voice._text.record.end);
        else
            Set(ref m, mag.ui.voice._text.record.end + mag.multi.chat._text.time_Start.message + second);
        Language_Active(mag.ui.gameplay.third__Voice__Text__Objs, ref mag.ui.gameplay.third__Voice__Text__Labels, bitmap);
        Label_Text(ref mag.ui.gameplay.third__Voice__Text__Labels[bitmap], m);
    }

    void Send__Start()
    {
        // If the game left the table state while recording, nothing is sent and the UI is just
        // cleared.
        if (mag.main.Term__State__Table_Game())
        {
            Sprite_Refresh(ref mag.ui.gameplay.third__Button__Voice__Sprite, mag.ui.voice._sprite_Name.standard);
            Send__Start_();
            // Only a recording whose position is above zero shows the sending notice; otherwise
            // everything is cleared at once.
            if (mag.multi.chat._voice.record.position > 0)
            {
                True(mag.ui.gameplay.third__Voice__Text__Root);
                Language_Set(mag.ui.gameplay.third__Voice__Text__Objs, ref mag.ui.gameplay.third__Voice__Text__Labels, mag.ui.voice._text.sending);

                Set(ref _send.step, mag.ui.voice._send._step.sending);
                Zero(ref _send.timer);
                Set(ref _send.time, mag.ui.voice._send._time.sending);
                True(ref _send.active);
            }
            else
                Clear();
            return;
        }
        Clear();
    }

    void Send__Start_()
    {
        // Nothing is stopped or sent when the recording device index is not among the current
        // microphones.
        if (Microphone.devices.Length > mag.multi.chat._voice.record.device)
        {
            mag.multi.chat.Voice__Record__Stop();
            if (mag.multi.chat._voice.record.position > 0)
            {
                string seconds = string.Empty;
                String_Add_Length(ref seconds, (int)mag.multi.chat._voice.record.timer, 2, "0");
                // The player's own message is added locally whether or not anyone is listening;
                // only the RPC below needs a guest.
                mag.multi.chat.Message__Add__Voice(mag.multi.chat._message.sender.self, string.Empty, 0, false, mag.multi.chat._voice.record.sample, seconds);
                // The table position goes out as truncated ints, which is why Term__Receive in
                // this class compares truncated coordinates.
                if (mag.guest.Term_Have_Guest(0))
                    mag.multi.world.transfer.photonView.RPC("Receive__Voice__Specify", PhotonTargets.Others,
                                                             mag.main.state,
                                                              (int)table_Game.position.x, (int)table_Game.position.y,
                                                               PhotonNetwork.playerName,
                                                                mag.multi.chat._voice.record.sample,
                                                                 seconds);
            }
        }
    }

    void Send__Update()
    {
        // The timer runs in two phases: the sending notice lasts _time.sending, then the finished
        // notice lasts _time.finish, after which Clear hides everything.
        if (_send.active && Term_Timer(ref _send.timer, _send.time, true))
        {
            if (_send.step == mag.ui.voice._send._step.sending)
            {
                // Relies on the finish step id coming directly after the sending id.
                _send.step++;
                Set(ref _send.time, mag.ui.voice._send._time.finish);
                Language_Set(mag.ui.gameplay.third__Voice__Text__Objs, ref mag.ui.gameplay.third__Voice__Text__Labels, mag.ui.voice._text.finish);
            }
            else
                Clear();
        }
    }

    public void Receive(int State, Vector2 Position, string Network_Name, float[] Voice, string Second)
    {
        if (Term__Receive(State, Position))
        {
            int i = 0;
            // Messages from a network name with no matching guest are dropped.
            if (mag.guest.Term_Have_Guest(ref i, Network_Name))
            {
                string user_Name = mag.guest.guests[i].account.user_Name;
                int gender = mag.guest.guests[i].account.gender;
                mag.multi.chat.Message__Add__Voice(mag.multi.chat._message.sender.other, user_Name, gender, mag.guest.guests[i].account.is_Logined, Voice, Second);
                string message = mag.multi.chat._text.voice_Message + str_Spacebar + str_Spacebar + mag.multi.chat._text.time_Start.message + Second;
                mag.ui.chat.Add(user_Name, gender, message);
                if (Global.setting.multiplayer.voice_Auto_Play)
                {
                    // Stops any playing clip first, so a new message is not played over it; an
                    // empty sample array leaves the audio stopped.
                    mag.multi.chat.Voice__Audio__Stop();
                    if (Voice.Length > 0)
                    {
                        mag.multi.chat.Voice__Audio__Set(Voice);
                        mag.multi.chat.audio_Source.Play();
                    }
                }
            }
        }
    }

    bool Term__Receive(int State, Vector2 Position)
    {
        if (mag.main.Term__State(State))
            if ((int)table_Game.position.x == (int)Position.x && (int)table_Game.position.y == (int)Position.y)
                return true;
        return false;
    }

    void Clear()
    {
        False(ref _record.active);
        False(ref _record.keep);
        False(ref _send.active);
        // Returns the voice button and notice to idle, whichever phase was active.
        Sprite_Refresh(ref mag.ui.gameplay.third__Button__Voice__Sprite, mag.ui.voice._sprite_Name.standard);
        False(mag.ui.gameplay.third__Voice__Text__Root);
    }
}
