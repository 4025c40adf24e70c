/*
 * Shows a short stack of chat lines in which each slot fades in, stays, then fades out, and older
 * lines slide along by one slot spacing when a new one arrives. Init builds one Messages record
 * per entry in message_Objs, so message_Objs, message_Labels and messages are parallel arrays
 * indexed by slot, with slot 0 holding the newest line. Add shifts the records down the array and
 * writes the new one at slot 0. It then calls Refresh to redraw and Movement to start the slide.
 * _Update advances that slide and every message's step timer, and Init must run before Add, Clear
 * or _Update because all three index the array it creates.
 */
using UnityEngine;

public class UI__Chat : MyBehaviour
{
    public Manager mag;

    public GameObject root;

    public GameObject[] message_Objs;
    public UILabel[] message_Labels;
    Messages[] messages;

    /// <summary>
    /// Built in Init_Animation: appear rises from 0 to 1 over _time.appear, and disappear falls
    /// from 1 to 0 over _time.disappear.
    /// </summary>
    AnimationCurve anim_Alpha_Appear;
    AnimationCurve anim_Alpha_Disappear;
    /// <summary>
    /// Vertical spacing between slots; at rest slot m sits at position_Y_Offset * m, so slot 3 sits
    /// at 24.
    /// </summary>
    readonly float position_Y_Offset = 8;

    public _Step _step = new _Step();
        public class _Step {
            public int appear;
            public int stay;
            public int disappear;
        }
    public _Time _time = new _Time();
        public class _Time {
            public readonly float appear = 0.25f;
            public readonly float stay = 10;
            public readonly float disappear = 0.5f;
        }
    public _Movement _movement = new _Movement();
        public class _Movement {
            public bool active;
            public float timer;
            public AnimationCurve anim;
        }
    public _BB_Code _bb_Code = new _BB_Code();
        public class _BB_Code {
            /// <summary>
            /// Colour tags placed before the sender name, picked by gender in Refresh; any other
            /// gender value gets no tag at all.
            /// </summary>
            public readonly string male = "[00b7ee]";
            public readonly string female = "[ea68a2]";
            public readonly string unknown = "[f39800]";
        }

    public class Messages {
        public bool active;
        public string name;
        public int gender;
        public string content;
        public int step;
        public float timer;
    }
    
    



    public void Init()
    {
        Init_Message();
        Init_Step();
        Init_Animation();

        // Clear walks the messages array, so Init_Message has to run first.
        Clear();
    }
    void Init_Message()
    {
        messages = new Messages[message_Objs.Length];
        for (int m = 0; m < messages.Length; m++) { 
            messages[m] = new Messages();
        }
    }
    void Init_Step()
    {
        // Order is called with a shared counter starting at -1, in the sequence appear, stay,
        // disappear, which is the order a message passes through its steps.
        int order = -1;
        Order(ref order, ref _step.appear);
        Order(ref order, ref _step.stay);
        Order(ref order, ref _step.disappear);
    }
    void Init_Animation()
    {
        anim_Alpha_Appear = AnimationCurve.Linear(0, 0, _time.appear, 1);
        anim_Alpha_Disappear = AnimationCurve.Linear(0, 1, _time.disappear, 0);

        _movement.anim = AnimationCurve.Linear(0, 0, _time.disappear, position_Y_Offset);
    }



    public void Clear()
    {
        for (int m = 0; m < messages.Length; m++) {
            False(ref messages[m].active);
        }

        False(ref _movement.active);

        False(root);
    }



    public void Add(string Name, int Gender, string Content)
    {
        if (Global.setting.multiplayer.chat_Pop)
        {
            // earliest starts at the second-to-last slot, and copying runs downwards so each
            // record reaches slot m+1 before slot m is overwritten. With 4 slots it copies 2 to 3,
            // then 1 to 2, then 0 to 1, and the record that was in slot 3 is lost.
            int earliest = messages.Length - 2;
            for (int m = earliest; m >= 0; m--)
            {
                if (messages[m].active)
                {
                    int changed = m + 1;

                    True(ref messages[changed].active);
                    Set(ref messages[changed].name, messages[m].name);
                    Set(ref messages[changed].gender, messages[m].gender);
                    Set(ref messages[changed].content, messages[m].content);
                    Set(ref messages[changed].step, messages[m].step);
                    Set(ref messages[changed].timer, messages[m].timer);

                    // The record pushed into the last slot has nowhere further to go, so it is
                    // switched to disappear with its timer reset, unless it was already fading.
                    if ((m == earliest) && (messages[changed].step != _step.disappear))
                    {
                        Set(ref messages[changed].step, _step.disappear);
                        Zero(ref messages[changed].timer);
                    }
                }
            }



            // earliest is reused as the index of the newest slot, which is 0.
            Zero(ref earliest);

            True(ref messages[earliest].active);
            Set(ref messages[earliest].name, Name);
            Set(ref messages[earliest].gender, Gender);
            Set(ref messages[earliest].content, Content);
            Set(ref messages[earliest].step, _step.appear);
            Zero(ref messages[earliest].timer);

            Refresh();

            Movement();
        }
    }

    void Refresh()
    {
        Active(root, true);
        
        for (int m = 0; m < message_Objs.Length; m++)
        {
            if (messages[m].active)
            {
                Active(message_Objs[m], true);

                string bb_Code = string.Empty;

                if (messages[m].gender == _User.gender._id.male) {
                    Set(ref bb_Code, _bb_Code.male);
                } else if (messages[m].gender == _User.gender._id.female) {
                    Set(ref bb_Code, _bb_Code.female);
                } else if (messages[m].gender == _User.gender._id.unknown) {
                    Set(ref bb_Code, _bb_Code.unknown);
                }

                // str_BBCode_End comes right after the name and colon, before the content, so the
                // colour tag covers only the sender part.
                Label_Text(ref message_Labels[m], bb_Code + messages[m].name + " :" + str_BBCode_End + str_Spacebar + messages[m].content);



                // A step that matches none of the three ids leaves alpha at 0.
                float alpha = 0;

                if (messages[m].step == _step.appear) {
                    Set(ref alpha, anim_Alpha_Appear.Evaluate(messages[m].timer));
                } else if (messages[m].step == _step.stay) {
                    Set(ref alpha, 1);
                } else if (messages[m].step == _step.disappear) {
                    Set(ref alpha, anim_Alpha_Disappear.Evaluate(messages[m].timer));
                }

                Label_Alpha(ref message_Labels[m], alpha);
            }
            else
            {
                Active(message_Objs[m], false);
            }
        }
    }

    /// <summary>
    /// Puts each shifted slot back at its previous height, offset * (m - 1), so slot 2 starts at 8.
    /// _Update then moves it to offset * m, which is 16, over _time.disappear.
    /// </summary>
    void Movement()
    {
        PosSetY(message_Objs[0], 0);

        for (int m = 1; m < message_Objs.Length; m++) {
            PosSetY(message_Objs[m], position_Y_Offset * (m - 1));
        }

        True(ref _movement.active);
        Zero(ref _movement.timer);
    }



    public void _Update()
    {
        if (_movement.active)
        {
            if (Term_Timer(ref _movement.timer, _time.disappear))
            {
                for (int m = 1; m < message_Objs.Length; m++)
                {
                    if (messages[m].active) {
                        PosSetY(message_Objs[m], position_Y_Offset * m);
                    }
                }

                False(ref _movement.active);
            }
            else
            {
                // The curve adds 0 up to position_Y_Offset on top of each starting height, so
                // halfway through the slide a slot 1 line is near 4.
                float position_Y_Value = _movement.anim.Evaluate(_movement.timer);

                for (int m = 1; m < message_Objs.Length; m++)
                {
                    if (messages[m].active)
                    {
                        float y = position_Y_Offset * (m - 1);
                        PosSetY(message_Objs[m], y + position_Y_Value);
                    }
                }
            }
        }

        for (int m = 0; m < message_Objs.Length; m++)
        {
            if (messages[m].active)
            {
                if (messages[m].step == _step.appear)
                {
                    // Term_Timer_Step takes the step by reference. Apart from the forced disappear
                    // in Add, this is how a record moves from appear to stay and from stay to
                    // disappear.
                    if (Term_Timer_Step(ref messages[m].step, ref messages[m].timer, _time.appear))
                    {
                        Label_Alpha(ref message_Labels[m], 1);
                    }
                    else
                    {
                        Label_Alpha(ref message_Labels[m], anim_Alpha_Appear.Evaluate(messages[m].timer));
                    }
                }
                else if (messages[m].step == _step.stay)
                {
                    Term_Timer_Step(ref messages[m].step, ref messages[m].timer, _time.stay);
                }
                else if (messages[m].step == _step.disappear)
                {
                    if (Term_Timer(ref messages[m].timer, _time.disappear))
                    {
                        False(ref messages[m].active);
                        // The freed slot stays in messages as an inactive record until Add copies
                        // or writes into it again.
                        Active(message_Objs[m], false);
                    }
                    else
                    {
                        Label_Alpha(ref message_Labels[m], anim_Alpha_Disappear.Evaluate(messages[m].timer));
                    }
                }
            }
        }
    }
}
