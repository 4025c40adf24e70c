/*
 * Drives the hold-to-record voice button. Pressing starts a recording, holding keeps it going, and
 * letting go or reaching the time limit ends it. Input_Began sets the record flags and starts
 * recording in mag.multi.chat. Input_Stationary has to run between updates to set keep again,
 * because Record_Update clears it on every pass. A recording that ends during active gameplay is
 * sent, and a SENDING label and then a FINISH! label are shown on timers. In any other case, or
 * when nothing was recorded, Clear resets the button and hides the label.
 */
using UnityEngine;

public class UI__Voice : MyBehaviour {
    public Manager mag;
    public _Record _record = new _Record();
    public class _Record {
        public bool active;
        /// <summary>
        /// Holding flag, cleared at the end of every Record_Update, so recording stops on the first
        /// update where nothing has set it again.
        /// </summary>
        public bool keep;
    }
    public _Send _send = new _Send();
    public class _Send {
        public bool active;
        public int step;
        public float timer;
        public float time;
        public _Step _step = new _Step();
        public class _Step {
            public int sending;
            public int finish;
        }
        public _Time _time = new _Time();
        public class _Time {
            public readonly float sending = 0.5f;
            public readonly float finish = 2f;
        }
    }
    public _Sprite_Name _sprite_Name = new _Sprite_Name();
    public class _Sprite_Name {
        public readonly string standard = "UI_Gameplay_Voice_Standard";
        public readonly string recording = "UI_Gameplay_Voice_Recording";
    }
    public _BB_Code _bb_Code = new _BB_Code();
    public class _BB_Code {
        public readonly string record_Limit = "[a0a0a0]";
    }
    public _Text _text = new _Text();
    public class _Text {
        public Record record = new Record();
        public class Record {
            public string end;
        }
        public string sending = "SENDING";
        public string finish = "FINISH!";
    }

    //Program.
    public void Init() {
        // Counter for Order; Send_Update compares _send.step against the step ids it assigns.
        var id = -1;
        Order(ref id, ref _send._step.sending);
        Order(ref id, ref _send._step.finish);
    }
    public void Input_Began() {
        // A new press cancels any send label that is still running.
        False(ref _send.active);
        True(ref _record.active);
        True(ref _record.keep);
        //UI.
        Sprite_Refresh(ref mag.ui.gameplay.button_Voice_Sprite, _sprite_Name.recording);
        True(mag.ui.gameplay.voice_Text_Root);
        Zero(ref mag.multi.chat._voice.record.timer);
        Record_Text_Set();

        mag.multi.chat.Voice__Record__Start();
        mag.sound.Tap();
    }
    public void Input_Stationary() {
        if (_record.active) {
            True(ref _record.keep);
        }
    }
    public void _Update() {
        Record_Update();
        Send_Update();
    }
    //Record.
    void Record_Update() {
        if (_record.active) {
            // Once Term_Timer reports the limit reached, keep is dropped so the recording ends in
            // this same pass; until then the label shows the new time.
            if (_record.keep) {
                if (Term_Timer(ref mag.multi.chat._voice.record.timer, mag.multi.chat._voice.record.time_Limit)) {
                    False(ref _record.keep);
                } else {
                    Record_Text_Refresh();
                }
            }
            if (!_record.keep) {
                Record_Update_End();
            }
            // Cleared on every update, so recording goes on only while Input_Stationary keeps
            // setting it.
            False(ref _record.keep);
        }
    }
    void Record_Update_End() {
        False(ref _record.active);
        if (mag.main.Term__State(_State.gameplay.active)) {
            Send_Start();
        } else {
            mag.multi.chat.Voice__Record__Stop();
            Clear();
        }
    }
    void Record_Text_Set() {
        var timer = "";
        // The limit part is built once per recording: grey BB code, the limit padded through
        // String_Add_Length to length 2 with "0", and a separator placed by layout direction.
        String_Add_Length(ref timer, (int)mag.multi.chat._voice.record.time_Limit, 2, "0");
        if (Global.layout.direction == right) {
            Set(ref _text.record.end, _bb_Code.record_Limit + "/" + mag.multi.chat._text.time_Start.message + timer + str_BBCode_End);
        } else {
            Set(ref _text.record.end, _bb_Code.record_Limit + mag.multi.chat._text.time_Start.message + timer + "\\" + str_BBCode_End);
        }
        Record_Text_Refresh();
    }
    void Record_Text_Refresh() {
        var timer = "";
        String_Add_Length(ref timer, (int)mag.multi.chat._voice.record.timer, 2, "0");
        var text = "";
        if (Global.layout.direction == right) {
            // Right layout puts the running time before the limit part and the other layout puts
            // it after, so both read in layout order.
            Set(ref text, mag.multi.chat._text.time_Start.message + timer + _text.record.end);
        } else {
            Set(ref text, _text.record.end + mag.multi.chat._text.time_Start.message + timer);
        }
        Language_Active(mag.ui.gameplay.voice_Text_Objs, ref mag.ui.gameplay.voice_Text_Labels, bitmap);
        Label_Text(ref mag.ui.gameplay.voice_Text_Labels[bitmap], text);
    }
    void Send_Start() {
        Sprite_Refresh(ref mag.ui.gameplay.button_Voice_Sprite, _sprite_Name.standard);
        mag.multi.chat.Voice__Record__Stop_And_Send();
        // A position of zero means nothing was recorded, so the voice UI is reset without a
        // sending label.
        if (mag.multi.chat._voice.record.position > 0) {
            Active(mag.ui.gameplay.voice_Text_Root, true);
            Language_Set(mag.ui.gameplay.voice_Text_Objs, ref mag.ui.gameplay.voice_Text_Labels, _text.sending);
            Set(ref _send.step, _send._step.sending);
            Zero(ref _send.timer);
            Set(ref _send.time, _send._time.sending);
            True(ref _send.active);
        } else {
            Clear();
        }
    }
    //Send.
    void Send_Update() {
        // When the sending step's timer expires, step++ moves past it and the finish time and
        // label are set; the next expiry, on any other step, clears everything.
        if ((_send.active) && (Term_Timer(ref _send.timer, _send.time, true))) {
            if (_send.step == _send._step.sending) {
                _send.step++;
                Set(ref _send.time, _send._time.finish);
                Language_Set(mag.ui.gameplay.voice_Text_Objs, ref mag.ui.gameplay.voice_Text_Labels, _text.finish);
            } else {
                Clear();
            }
        }
    }
    //Init.
    public void Clear() {
        // Common reset for aborted, empty and finished sends, and public so that other code can
        // stop the voice UI.
        False(ref _record.active);
        False(ref _send.active);
        Sprite_Refresh(ref mag.ui.gameplay.button_Voice_Sprite, _sprite_Name.standard);
        Active(mag.ui.gameplay.voice_Text_Root, false);
    }
}
