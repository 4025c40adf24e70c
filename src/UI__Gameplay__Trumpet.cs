/*
 * Drives the trumpet shown during gameplay: it spawns and tints the trumpet prefab, records
 * mouthpiece and valve presses, turns the pressed valve pattern and the current tone step into a
 * note id, and plays or stops that note both locally and through mag.multi.passage. Input is
 * double-buffered: arrays indexed by instrument._input.timing hold a previous and a current slot.
 * Input_Update_Start copies current into previous and clears current, Input_Mouthpiece,
 * Input_Valve and the tone inputs fill current, and Input_Update_End compares the two slots to
 * move valve sprites and to start, switch or stop sounds. Init must run before _Start, because it
 * sizes those arrays and assigns the note ids. _Update advances the short bell-widening animation
 * that each played note starts.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class UI__Gameplay__Trumpet : MyBehaviour
{
    public Manager mag;

    public UI__Gameplay       gp;
    public UI__Gameplay__Instrument instrument;

    /// <summary>
    /// Template that Instantiate clones under gp.root; obj holds the clone and cls its prefab
    /// component, which nearly every sprite method reads, so those methods need _Start to have run
    /// first.
    /// </summary>
    public  GameObject prefab;
    private GameObject       obj;
    [NonSerialized]
    public UI__Gameplay__Trumpet__Prefab cls;

    [NonSerialized]
    public bool active;

    public             _Mouthpiece    _mouthpiece = new _Mouthpiece();
    public             _Valve              _valve = new _Valve();
    public                                  _Bell         _bell = new _Bell();
    public                             __Sound        __sound = new __Sound();

    /// <summary>
    /// Tone step recorded per timing slot, so Term_Input_Change can tell when the step changed
    /// between the previous and current input frame.
    /// </summary>
    private int[] tones;

    //==========

    public void Init()
    {
        Init_Container();
        Init_Sound();
        Init_Bell();
    }

    private void Init_Container()
    {
        // All three buffers use timing.number as their first dimension, so timing.now and
        // timing.prev index matching slots in each of them.
        tones                      = new int[instrument._input.timing.number   ];
        _mouthpiece.inputs         = new bool[instrument._input.timing.number  ];
        _valve.inputs              = new bool[instrument._input.timing.number  ][];
        // Each timing slot gets one flag per valve (_valve.number, three), indexed the same way in
        // Valve_To_Sound_Id and Sprite_Valve_Refresh.
        for(int i = 0; i < _valve.inputs.Length; i++) _valve.inputs[i] = new bool[_valve.number];
    }

    private void Init_Sound()
    {
        int id = -1;

        // The order of these calls fixes each note's id, starting from id = -1. Sound_Stop_All and
        // Input_Update_End loop i from 0 up to number and treat each i as a note id, so they rely
        // on these ids being numbered consecutively in call order.
        Order(ref id, ref __sound._id.c_2);
        Order(ref id, ref __sound._id.d_2);
        Order(ref id, ref __sound._id.e_2);
        Order(ref id, ref __sound._id.f_2);
        Order(ref id, ref __sound._id.g_2);
        Order(ref id, ref __sound._id.a_3);
        Order(ref id, ref __sound._id.b_3);
        Order(ref id, ref __sound._id.c_3);
        Order(ref id, ref __sound._id.d_3);
        Order(ref id, ref __sound._id.e_3);
        Order(ref id, ref __sound._id.f_3);
        Order(ref id, ref __sound._id.g_3);
        Order(ref id, ref __sound._id.a_4);
        Order(ref id, ref __sound._id.b_4);
        Order(ref id, ref __sound._id.c_4);
        Order(ref id, ref __sound._id.d_4);
        Order(ref id, ref __sound._id.e_4);
        Order(ref id, ref __sound._id.f_4);
        Order(ref id, ref __sound._id.g_4);
        Order(ref id, ref __sound._id.a_5);
        Order(ref id, ref __sound._id.b_5);
        Order(ref id, ref __sound._id.c_5);

        // number is ordered after all twenty-two notes and serves as the loop bound over every
        // note id.
        Order(ref id, ref __sound._id.number);
    }

    private void Init_Bell()
    {
        // Unity's Linear curve runs from scale 0.75 at time 0 to scale 1 at time 0.1, so a timer
        // of 0.05 evaluates to 0.875.
        _bell.anim_Scale_X = AnimationCurve.Linear(0, _bell.scale_X_Offset, _bell.time, 1);
    }

    //==========

    //Start
    public void _Start()
    {
        // Must come first: every step below reads cls, which Instantiate sets.
        Instantiate();

        True(ref active);
            // Each start resets the tone step to the middle octave, and tones is then written from
            // that step so the recorded slots match the visible step.
            Set(ref instrument.        _tone.step, instrument.        _tone._step.middle);
            Sets(ref tones, instrument._tone.step);
        instrument._Start();
            instrument.Open_Arrow_Key_Change();

        // Hands the prefab's left anchor and step-button objects to the instrument so it can lay
        // out the step buttons for the strong-hand setting.
        instrument.Step_Strong_Hand(cls.anchor_Left_Obj, cls.button_Step_Pivot, cls.button_Upper_Sprite_Obj, cls.button_Lower_Sprite_Obj);

        Setting_Refresh();
        Step__Refresh();

        // Returns every valve pivot to its resting height, the same y that Sprite_Valve_Refresh
        // uses for an unpressed valve.
        PosZerosY(cls.trumpet_Valve_Pivots);
    }

    //Close
    public void Close()
    {
            // active is cleared before anything is destroyed, so Term_Active turns false and
            // _Update and the input-frame methods stop touching cls.
            False(ref active);
            Sound_Stop_All();
            _Destory();
        instrument.Close();
            instrument.Close_Arrow_Key_Change();
    }

    private void Instantiate()
    {
        // Everything below runs only when Term__ObjInstantiate returns true; otherwise cls is left
        // unset.
        if(Term__ObjInstantiate(ref obj, prefab, gp.root, "Trumpet"))
        {
            cls = obj.GetComponent<UI__Gameplay__Trumpet__Prefab>();

            // Anchor groups are pushed to the screen edges: top and right get plus half the height
            // or width, bottom and left the opposite value.
            PosSetsY(cls.anchor_Top_Objs   , _Screen._anchor.height_Half );
            PosSetsY(cls.anchor_Bottom_Objs, _Screen._anchor.height_Half.Opposite());
            PosSetsX(cls.anchor_Left_Objs  , _Screen._anchor. width_Half.Opposite());
            PosSetsX(cls.anchor_Right_Objs , _Screen._anchor. width_Half );

            // Runs after the anchor objects are placed.
            cls.Init();

            // Registers the clone in the gameplay root table under the trumpet slot.
            gp.roots[gp._roots.id.trumpet] = obj;

            int dir = 1;
            // A left strong hand gives dir -1, mirroring the whole trumpet horizontally; any other
            // setting keeps scale 1.
            if(Global.setting.player.strong_Hand == mag.ui.menu.setting._player.button.strong_Hand.left) Set(ref dir, -1);
            else Set(ref dir, 1);

            ScaleSetX(cls.trumpet_Root, dir);

            // Clears the current input slot, so the loop below draws all three valves at rest y 0
            // and the bell starts unscaled.
            False(ref _mouthpiece.inputs[instrument._input.timing.now]);
            Falses(ref _valve.inputs[instrument._input.timing.now],  0);
            
            for(int i = 0; i < _valve.inputs[instrument._input.timing.now].Length; i++)
            {
                Sprite_Valve_Refresh(i);
            }

            Sprite_Bell_End();

            // The equipped handheld dressing selects the colour set; an id that matches none of
            // these branches keeps the prefab's own colours.
            int trumpet_Id = mag.player.dressing_Id[_Dressing._type.handheld];
            if(trumpet_Id == _Dressing._id.handheld.trumpet.golden)
            {
                Sprite_Set(_Palette._grey._60,_Palette._grey._35, _Palette._grey._5, _Palette._orange.b._4,_Palette._orange.b._3, _Palette._yellow._3,   _Palette._grey._55,_Palette._grey._30, _Palette._grey._5,   _Palette._orange.b._4,_Palette._orange.b._3, _Palette._yellow._3);
            }
            else if(trumpet_Id == _Dressing._id.handheld.trumpet.silver)
            {
                Sprite_Set(_Palette._grey._60,_Palette._grey._35,_Palette._grey._10,_Palette._grey._60,_Palette._grey._35,_Palette._grey._10,_Palette._grey._55,_Palette._grey._30, _Palette._grey._5,_Palette._grey._60,_Palette._grey._35,_Palette._grey._10);
            }
            else if(trumpet_Id == _Dressing._id.handheld.trumpet.green_Light)
            {
                Sprite_Set(_Palette._grey._60,_Palette._grey._35,_Palette._grey._5,_Palette._green.a._4_25,_Palette._green.a._3_25,_Palette._green.light, _Palette._grey._55,_Palette._grey._30, _Palette._grey._5,_Palette._green.a._4_25,_Palette._green.a._3_25,_Palette._green.light);
            }
            else if(trumpet_Id == _Dressing._id.handheld.trumpet.blue_Light)
            {
                Sprite_Set(_Palette._grey._60,_Palette._grey._35,_Palette._grey._5,_Palette._blue.a._3_5,_Palette._blue.a._1_75,_Palette._blue.light, _Palette._grey._55,_Palette._grey._30, _Palette._grey._5,_Palette._blue.a._3_5,_Palette._blue.a._1_75,_Palette._blue.light);
            }
            else if(trumpet_Id == _Dressing._id.handheld.trumpet.red)
            {
                Sprite_Set(_Palette._grey._60,_Palette._grey._35,_Palette._grey._5,_Palette._red._4_25,_Palette._red._3,_Palette._red._2_25, _Palette._grey._50,_Palette._grey._30, _Palette._grey._5,_Palette._red._3,_Palette._red._2_5,_Palette._red._2);
            }
            else if(trumpet_Id == _Dressing._id.handheld.trumpet.orange_B)
            {
                Sprite_Set(_Palette._grey._60,_Palette._grey._35,_Palette._grey._5,_Palette._orange.b._4_5,_Palette._orange.b._3_5,_Palette._orange.b._2_5, _Palette._grey._50,_Palette._grey._30, _Palette._grey._5,_Palette._orange.b._4_25,_Palette._orange.b._3_5,_Palette._orange.b._2_25);
            }
            else if(trumpet_Id == _Dressing._id.handheld.trumpet.green_A)
            {
                Sprite_Set(_Palette._grey._60,_Palette._grey._35,_Palette._grey._5,_Palette._green.a._4_5,_Palette._green.a._3_5,_Palette._green.a._2_5, _Palette._grey._50,_Palette._grey._30, _Palette._grey._5,_Palette._green.a._4_5,_Palette._green.a._3_5,_Palette._green.a._2);
            }
            else if(trumpet_Id == _Dressing._id.handheld.trumpet.blue_A)
            {
                Sprite_Set(_Palette._grey._60,_Palette._grey._35,_Palette._grey._5,_Palette._blue.a._3_75,_Palette._blue.a._2_5,_Palette._blue.a._1, _Palette._grey._50,_Palette._grey._30, _Palette._grey._5,_Palette._blue.a._3_5,_Palette._blue.a._1_75,_Palette._blue.a._0_75);
            }
            else if(trumpet_Id == _Dressing._id.handheld.trumpet.purple_B)
            {
                Sprite_Set(_Palette._grey._60,_Palette._grey._35,_Palette._grey._5,_Palette._purple.b._2_5,_Palette._purple.b._2,_Palette._purple.b._1_25, _Palette._grey._50,_Palette._grey._30, _Palette._grey._5,_Palette._purple.b._2,_Palette._purple.b._1_75,_Palette._purple.b._0_75);
            }
            else if(trumpet_Id == _Dressing._id.handheld.trumpet.pink_A)
            {
                Sprite_Set(_Palette._grey._60,_Palette._grey._35,_Palette._grey._5,_Palette._pink.a._2_75,_Palette._pink.a._2,_Palette._pink.a._1, _Palette._grey._50,_Palette._grey._30, _Palette._grey._5,_Palette._pink.a._2_5,_Palette._pink.a._1_75,_Palette._pink.a._0_5);
            }
            else if(trumpet_Id == _Dressing._id.handheld.trumpet.black)
            {
                Sprite_Set(_Palette._grey._95,_Palette._grey._90,_Palette._grey._80,_Palette._grey._95,_Palette._grey._90,_Palette._grey._85, _Palette._grey._95,_Palette._grey._90,_Palette._grey._80,_Palette._grey._95,_Palette._grey._90,_Palette._grey._80);
            }
            else if(trumpet_Id == _Dressing._id.handheld.trumpet.yellow__White)
            {
                Sprite_Set(_Palette._grey._60,_Palette._grey._35,_Palette._grey._5,_Palette._orange.b._4,_Palette._orange.b._3,_Palette._yellow._3, _Palette._grey._50,_Palette._grey._30, _Palette._grey._5,_Palette._grey._60,_Palette._grey._35,_Palette._grey._5);
            }
            else if(trumpet_Id == _Dressing._id.handheld.trumpet.yellow__Orange_B)
            {
                Sprite_Set(_Palette._orange.b._4_5,_Palette._orange.b._3_75,_Palette._orange.b._2_75,_Palette._orange.b._4,_Palette._orange.b._3,_Palette._yellow._3, _Palette._orange.b._4,_Palette._orange.b._3,_Palette._yellow._3,_Palette._orange.b._4_5,_Palette._orange.b._3_75,_Palette._orange.b._2_75);
            }
            else if(trumpet_Id == _Dressing._id.handheld.trumpet.yellow__Green_Light)
            {
                Sprite_Set(_Palette._green.a._4_25,_Palette._green.a._3_25,_Palette._green.light,_Palette._orange.b._4,_Palette._orange.b._3,_Palette._yellow._3, _Palette._orange.b._4,_Palette._orange.b._3,_Palette._yellow._3,_Palette._green.a._4_25,_Palette._green.a._3_25,_Palette._green.light);
            }
            else if(trumpet_Id == _Dressing._id.handheld.trumpet.blue_Light__Blue_A)
            {
                Sprite_Set(_Palette._blue.a._4_5,_Palette._blue.a._3_75,_Palette._blue.a._1_75,_Palette._blue.a._3_5,_Palette._blue.a._1_75,_Palette._blue.light, _Palette._blue.a._3_5,_Palette._blue.a._1_75,_Palette._blue.light,_Palette._blue.a._4_5,_Palette._blue.a._3_75,_Palette._blue.a._1_75);
            }
            else if(trumpet_Id == _Dressing._id.handheld.trumpet.pink_A__Red)
            {
                Sprite_Set(_Palette._red._4,_Palette._red._3_25,_Palette._red._2_5,_Palette._pink.a._2_75,_Palette._pink.a._2_25,_Palette._pink.a._1_25, _Palette._pink.a._2_75,_Palette._pink.a._2_25,_Palette._pink.a._1_25,_Palette._red._4,_Palette._red._3_25,_Palette._red._2_5);
            }
            else if(trumpet_Id == _Dressing._id.handheld.trumpet.black__Red)
            {
                Sprite_Set(_Palette._red._4,_Palette._red._3_25,_Palette._red._2_5,_Palette._grey._95,_Palette._grey._90,_Palette._grey._85, _Palette._grey._95,_Palette._grey._90,_Palette._grey._85,_Palette._red._4,_Palette._red._3_25,_Palette._red._2_5);
            }
        }
    }

    /// <summary>
    /// Takes twelve colours in fixed order (mouthpiece, middle, valve and bell, each as back,
    /// middle and front layer) and writes them into the matching sprites of cls.
    /// </summary>
    private void Sprite_Set(Color Mouthpiece_Back, Color Mouthpiece_Middle, Color Mouthpiece_Front, Color Middle_Back, Color Middle_Middle, Color Middle_Front, Color Valve_Back, Color Valve_Middle, Color Valve_Front, Color Bell_Back, Color Bell_Middle, Color Bell_Front)
    {
        Sprite_Color(ref cls.trumpet_Mouthpiece_Sprites[0], Mouthpiece_Back);
        Sprite_Color(ref cls.trumpet_Mouthpiece_Sprites[1], Mouthpiece_Middle);
        Sprite_Color(ref cls.trumpet_Mouthpiece_Sprites[2], Mouthpiece_Front);
                           
        Sprite_Color(ref cls.trumpet_Middle_Sprites    [0], Middle_Back);
        Sprite_Color(ref cls.trumpet_Middle_Sprites    [1], Middle_Middle);
        Sprite_Color(ref cls.trumpet_Middle_Sprites    [2], Middle_Front);
                           
        // Valves are coloured per layer as whole arrays, so every valve shares one back, one
        // middle and one front colour.
        Sprites_Color(ref cls.trumpet_Valve_Back_Sprites  , Valve_Back, 0, 0);
        Sprites_Color(ref cls.trumpet_Valve_Middle_Sprites, Valve_Middle, 0, 0);
        Sprites_Color(ref cls.trumpet_Valve_Front_Sprites , Valve_Front, 0, 0);
                           
        Sprite_Color(ref cls.trumpet_Bell_Sprites[0], Bell_Back);
        Sprite_Color(ref cls.trumpet_Bell_Sprites[1], Bell_Middle);
        Sprite_Color(ref cls.trumpet_Bell_Sprites[2], Bell_Front);
    }

    //Destory
    private void _Destory()
    {
        // obj is null when nothing was instantiated, so Close can run without a prefab; the prefab
        // component is destroyed before its object.
        if(obj != null)
        {
            Destroy(cls);
            Destroy(obj);
        }
    }

    //==========

    //Setting
    private void Setting_Refresh()
    {
        // Refreshes the three settings buttons from the instrument's stored settings, so a new
        // prefab shows the current UI, music and sound state.
        Setting_UI_Refresh();
        Setting_Music_Refresh();
        Setting_Sound_Refresh();
    }

    private void Setting_UI_Refresh()
    {
        instrument.          Setting_UI_Refresh(ref cls.button_UI_Sprite, cls.button_Music_Obj, cls.button_Sound_Obj);
    }

    private void Setting_Music_Refresh()
    {
        instrument.        Setting_Music_Refresh(ref cls.button_Music_Sprite);
    }

    private void Setting_Sound_Refresh()
    {
        instrument.        Setting_Sound_Refresh(ref cls.button_Sound_Sprite);
    }

    //==========

    //Step__
    private void Step__Refresh()
    {
        // Guards against calls made before the prefab exists.
        if(cls != null)
        {
            // The upper and lower step buttons follow the UI setting: on alpha when it is enabled,
            // off alpha otherwise.
            if(instrument._setting.ui)
            {
                Sprite_Alpha(ref cls.button_Upper_Sprite, mag.ui.button.alpha.on );
                Sprite_Alpha(ref cls.button_Lower_Sprite, mag.ui.button.alpha.on );
            }
            else
            {
                Sprite_Alpha(ref cls.button_Upper_Sprite, mag.ui.button.alpha.off);
                Sprite_Alpha(ref cls.button_Lower_Sprite, mag.ui.button.alpha.off);
            }
        }
    }

    //==========

    //Update
    public void _Update()
    {
        // The bell animation only advances while gameplay and the trumpet are both active.
        if(Term_Active())
        {
            Sprite_Bell_Update();
        }
    }

    /// <summary>
    /// Places one valve pivot from the current input slot: unpressed gives y 0, pressed gives
    /// offset_Y, so valve 1 pressed sits at y -3.
    /// </summary>
    private void Sprite_Valve_Refresh(int Id)
    {
        float posY = 0;

        if(!_valve.inputs[instrument._input.timing.now][Id]) Set(ref posY,                    0);
        else                                                 Set(ref posY, _valve.position.offset_Y);

        PosSetY(cls.trumpet_Valve_Pivots[Id], posY);
    }
    
    private void Sprite_Bell_Start()
    {
        // Resetting the timer restarts the widening even when a previous note's animation is still
        // running, so every note begins again from scale 0.75.
        Zero(ref _bell.timer);

        True(ref _bell.active);

        Sprite_Bell_Refresh();
    }

    private void Sprite_Bell_End()
    {
        False(ref _bell.active);

        Sprite_Bell_Refresh();
    }

    private void Sprite_Bell_Refresh()
    {
        // Inactive means full width 1; active reads the curve at the current timer.
        if(!_bell.active) ScaleSetX(cls.trumpet_Bell_Pivot, 1);
        else              ScaleSetX(cls.trumpet_Bell_Pivot, _bell.anim_Scale_X.Evaluate(_bell.timer));
    }

    private void Sprite_Bell_Update()
    {
        if(_bell.active)
        {
            // When Term_Timer reports the 0.1 s has elapsed, the bell is deactivated before the
            // refresh below, so the last frame snaps the scale to exactly 1.
            if(Term_Timer(ref _bell.timer, _bell.time, true)) False(ref _bell.active);

            Sprite_Bell_Refresh();
        }
    }

    //==========

    //Sound
    private void Sound_Play(int Id)
    {
        // Turns one local note id into two sound ids: one played locally, one sent for other
        // players.
        int soundId_Self  = 0;
        int soundId_Other = 0;

        Set(ref soundId_Self , Sound_Id_Local_To_Self (Id));
        mag.sound.Trumpet                 (soundId_Self);
        
        Set(ref soundId_Other, Sound_Id_Local_To_Other(Id));
        // The remote copy carries the player's world position and the instrument's sound offset.
        mag.multi.passage.Sound           (soundId_Other, mag.player.phy.position.world
                                                        , instrument._sound.offset);
        
        // Every played note also restarts the bell animation.
        Sprite_Bell_Start();
    }

    private void Sound_Stop(int Id)
    {
        int soundId_Self  = 0;
        int soundId_Other = 0;

        Set(ref soundId_Self , Sound_Id_Local_To_Self (Id));
        // Stopping mirrors playing: the local sound and the remote copy are both stopped.
        mag.sound.Stop     (soundId_Self);
        
        Set(ref soundId_Other, Sound_Id_Local_To_Other(Id));
        mag.multi.passage.    Sound__Stop  (soundId_Other);
    }

    private void Sound_Stop_All()
    {
        // Stops each note id from 0 up to __sound._id.number, whether it is playing or not.
        for(int i = 0; i < __sound._id.number; i++)
        {
            Sound_Stop(i);
        }
    }

    /// <summary>
    /// Valves 1 to 3 map to notes as: none C, 1+3 D, 1+2 E, 1 F, all G, 2+3 A, 2 B, 3 C of the next
    /// octave. The tone step picks the lower, middle or upper set, so valves 1 and 2 at the middle
    /// step give e_3. All eight valve patterns are covered; id stays 0 only when the step matches
    /// none of the three.
    /// </summary>
    private int Valve_To_Sound_Id()
    {
        int id = 0;

        if(!_valve.inputs[instrument._input.timing.now][0] && !_valve.inputs[instrument._input.timing.now][1] && !_valve.inputs[instrument._input.timing.now][2])
        {
            if(     (instrument._tone.step == instrument._tone._step.lower )) Set(ref id, __sound._id.c_2);
            else if((instrument._tone.step == instrument._tone._step.middle)) Set(ref id, __sound._id.c_3);
            else if((instrument._tone.step == instrument._tone._step.upper )) Set(ref id, __sound._id.c_4);
        }
        else if( _valve.inputs[instrument._input.timing.now][0] && !_valve.inputs[instrument._input.timing.now][1] && _valve.inputs[instrument._input.timing.now][2])
        {
            if(     (instrument._tone.step == instrument._tone._step.lower )) Set(ref id, __sound._id.d_2);
            else if((instrument._tone.step == instrument._tone._step.middle)) Set(ref id, __sound._id.d_3);
            else if((instrument._tone.step == instrument._tone._step.upper )) Set(ref id, __sound._id.d_4);
        }
        else if( _valve.inputs[instrument._input.timing.now][0] &&  _valve.inputs[instrument._input.timing.now][1] && !_valve.inputs[instrument._input.timing.now][2])
        {
            if(     (instrument._tone.step == instrument._tone._step.lower )) Set(ref id, __sound._id.e_2);
            else if((instrument._tone.step == instrument._tone._step.middle)) Set(ref id, __sound._id.e_3);
            else if((instrument._tone.step == instrument._tone._step.upper )) Set(ref id, __sound._id.e_4);
        }
        else if( _valve.inputs[instrument._input.timing.now][0] && !_valve.inputs[instrument._input.timing.now][1] && !_valve.inputs[instrument._input.timing.now][2])
        {
            if(     (instrument._tone.step == instrument._tone._step.lower )) Set(ref id, __sound._id.f_2);
            else if((instrument._tone.step == instrument._tone._step.middle)) Set(ref id, __sound._id.f_3);
            else if((instrument._tone.step == instrument._tone._step.upper )) Set(ref id, __sound._id.f_4);
        }
        else if( _valve.inputs[instrument._input.timing.now][0] &&  _valve.inputs[instrument._input.timing.now][1] && _valve.inputs[instrument._input.timing.now][2])
        {
            if(     (instrument._tone.step == instrument._tone._step.lower )) Set(ref id, __sound._id.g_2);
            else if((instrument._tone.step == instrument._tone._step.middle)) Set(ref id, __sound._id.g_3);
            else if((instrument._tone.step == instrument._tone._step.upper )) Set(ref id, __sound._id.g_4);
        }
        else if(!_valve.inputs[instrument._input.timing.now][0] &&  _valve.inputs[instrument._input.timing.now][1] && _valve.inputs[instrument._input.timing.now][2])
        {
            if(     (instrument._tone.step == instrument._tone._step.lower )) Set(ref id, __sound._id.a_3);
            else if((instrument._tone.step == instrument._tone._step.middle)) Set(ref id, __sound._id.a_4);
            else if((instrument._tone.step == instrument._tone._step.upper )) Set(ref id, __sound._id.a_5);
        }
        else if(!_valve.inputs[instrument._input.timing.now][0] &&  _valve.inputs[instrument._input.timing.now][1] && !_valve.inputs[instrument._input.timing.now][2])
        {
            if(     (instrument._tone.step == instrument._tone._step.lower )) Set(ref id, __sound._id.b_3);
            else if((instrument._tone.step == instrument._tone._step.middle)) Set(ref id, __sound._id.b_4);
            else if((instrument._tone.step == instrument._tone._step.upper )) Set(ref id, __sound._id.b_5);
        }
        else if(!_valve.inputs[instrument._input.timing.now][0] && !_valve.inputs[instrument._input.timing.now][1] && _valve.inputs[instrument._input.timing.now][2])
        {
            if(     (instrument._tone.step == instrument._tone._step.lower )) Set(ref id, __sound._id.c_3);
            else if((instrument._tone.step == instrument._tone._step.middle)) Set(ref id, __sound._id.c_4);
            else if((instrument._tone.step == instrument._tone._step.upper )) Set(ref id, __sound._id.c_5);
        }

        return id;
    }

    /// <summary>
    /// Maps a local note id to its self sound id by comparing against every note in turn; an id
    /// that matches none returns 0.
    /// </summary>
    private int Sound_Id_Local_To_Self(int Id)
    {
        int self = 0;

        if(     (Id == __sound._id.c_2)) Set(ref self, _Sound._id.se.trumpet.self.c_2);
        else if((Id == __sound._id.d_2)) Set(ref self, _Sound._id.se.trumpet.self.d_2);
        else if((Id == __sound._id.e_2)) Set(ref self, _Sound._id.se.trumpet.self.e_2);
        else if((Id == __sound._id.f_2)) Set(ref self, _Sound._id.se.trumpet.self.f_2);
        else if((Id == __sound._id.g_2)) Set(ref self, _Sound._id.se.trumpet.self.g_2);
        else if((Id == __sound._id.a_3)) Set(ref self, _Sound._id.se.trumpet.self.a_3);
        else if((Id == __sound._id.b_3)) Set(ref self, _Sound._id.se.trumpet.self.b_3);
        else if((Id == __sound._id.c_3)) Set(ref self, _Sound._id.se.trumpet.self.c_3);
        else if((Id == __sound._id.d_3)) Set(ref self, _Sound._id.se.trumpet.self.d_3);
        else if((Id == __sound._id.e_3)) Set(ref self, _Sound._id.se.trumpet.self.e_3);
        else if((Id == __sound._id.f_3)) Set(ref self, _Sound._id.se.trumpet.self.f_3);
        else if((Id == __sound._id.g_3)) Set(ref self, _Sound._id.se.trumpet.self.g_3);
        else if((Id == __sound._id.a_4)) Set(ref self, _Sound._id.se.trumpet.self.a_4);
        else if((Id == __sound._id.b_4)) Set(ref self, _Sound._id.se.trumpet.self.b_4);
        else if((Id == __sound._id.c_4)) Set(ref self, _Sound._id.se.trumpet.self.c_4);
        else if((Id == __sound._id.d_4)) Set(ref self, _Sound._id.se.trumpet.self.d_4);
        else if((Id == __sound._id.e_4)) Set(ref self, _Sound._id.se.trumpet.self.e_4);
        else if((Id == __sound._id.f_4)) Set(ref self, _Sound._id.se.trumpet.self.f_4);
        else if((Id == __sound._id.g_4)) Set(ref self, _Sound._id.se.trumpet.self.g_4);
        else if((Id == __sound._id.a_5)) Set(ref self, _Sound._id.se.trumpet.self.a_5);
        else if((Id == __sound._id.b_5)) Set(ref self, _Sound._id.se.trumpet.self.b_5);
        else if((Id == __sound._id.c_5)) Set(ref self, _Sound._id.se.trumpet.self.c_5);

        return self;
    }

    /// <summary>
    /// Same lookup as Sound_Id_Local_To_Self but into the sound ids used for other players; an id
    /// that matches none returns 0.
    /// </summary>
    private int Sound_Id_Local_To_Other(int Id)
    {
        int other = 0;

        if(     (Id == __sound._id.c_2)) Set(ref other, _Sound._id.se.trumpet.other.c_2);
        else if((Id == __sound._id.d_2)) Set(ref other, _Sound._id.se.trumpet.other.d_2);
        else if((Id == __sound._id.e_2)) Set(ref other, _Sound._id.se.trumpet.other.e_2);
        else if((Id == __sound._id.f_2)) Set(ref other, _Sound._id.se.trumpet.other.f_2);
        else if((Id == __sound._id.g_2)) Set(ref other, _Sound._id.se.trumpet.other.g_2);
        else if((Id == __sound._id.a_3)) Set(ref other, _Sound._id.se.trumpet.other.a_3);
        else if((Id == __sound._id.b_3)) Set(ref other, _Sound._id.se.trumpet.other.b_3);
        else if((Id == __sound._id.c_3)) Set(ref other, _Sound._id.se.trumpet.other.c_3);
        else if((Id == __sound._id.d_3)) Set(ref other, _Sound._id.se.trumpet.other.d_3);
        else if((Id == __sound._id.e_3)) Set(ref other, _Sound._id.se.trumpet.other.e_3);
        else if((Id == __sound._id.f_3)) Set(ref other, _Sound._id.se.trumpet.other.f_3);
        else if((Id == __sound._id.g_3)) Set(ref other, _Sound._id.se.trumpet.other.g_3);
        else if((Id == __sound._id.a_4)) Set(ref other, _Sound._id.se.trumpet.other.a_4);
        else if((Id == __sound._id.b_4)) Set(ref other, _Sound._id.se.trumpet.other.b_4);
        else if((Id == __sound._id.c_4)) Set(ref other, _Sound._id.se.trumpet.other.c_4);
        else if((Id == __sound._id.d_4)) Set(ref other, _Sound._id.se.trumpet.other.d_4);
        else if((Id == __sound._id.e_4)) Set(ref other, _Sound._id.se.trumpet.other.e_4);
        else if((Id == __sound._id.f_4)) Set(ref other, _Sound._id.se.trumpet.other.f_4);
        else if((Id == __sound._id.g_4)) Set(ref other, _Sound._id.se.trumpet.other.g_4);
        else if((Id == __sound._id.a_5)) Set(ref other, _Sound._id.se.trumpet.other.a_5);
        else if((Id == __sound._id.b_5)) Set(ref other, _Sound._id.se.trumpet.other.b_5);
        else if((Id == __sound._id.c_5)) Set(ref other, _Sound._id.se.trumpet.other.c_5);

        return other;
    }

    //==========

    //Input
    public void Input_UI()
    {
        // The UI toggle changes instrument._setting.ui, so the step buttons' alpha is refreshed
        // right after it.
        instrument.          Input_UI(ref cls.button_UI_Sprite, cls.button_Music_Obj, cls.button_Sound_Obj, cls.tone_Obj, ref cls.tone_Sprite);

        Step__Refresh();
    }

    public void Input_Music()
    {
        instrument.        Input_Music(ref cls.button_Music_Sprite);
    }

    public void Input_Sound()
    {
        instrument.        Input_Sound(ref cls.button_Sound_Sprite);
    }

    /// <summary>
    /// Raises the step by one but never past upper: from middle it moves to upper, and at upper the
    /// input does nothing.
    /// </summary>
    public void Input_Tone_Upper()
    {
        int step = instrument._tone.step;

        if(step < instrument._tone._step.upper)
        {
            step++;
            Tone_Set(step);
        }
    }

    /// <summary>
    /// Lowers the step by one but never below lower; at lower the input does nothing.
    /// </summary>
    public void Input_Tone_Lower()
    {
        int step = instrument._tone.step;

        if(step > instrument._tone._step.lower)
        {
            step--;
            Tone_Set(step);
        }
    }

    /// <summary>
    /// Besides updating the instrument's tone display, records the new step in the current slot,
    /// where Term_Input_Change picks it up to retrigger a held note.
    /// </summary>
    private void Tone_Set(int Step)
    {
        instrument.              Tone_Set(cls.tone_Obj, ref cls.tone_Sprite, Step);

        Set(ref tones[instrument._input.timing.now], Step);
    }

    /// <summary>
    /// Must run at the start of each input frame, before Input_Mouthpiece, Input_Valve or tone
    /// changes; the current slot becomes the previous one.
    /// </summary>
    public void Input_Update_Start()
    {
        if(Term_Active())
        {
            Set  (ref tones              [instrument._input.timing.prev], tones              [instrument._input.timing.now]);
            Active(ref _mouthpiece.inputs[instrument._input.timing.prev], _mouthpiece.inputs[instrument._input.timing.now]);
            Actives(ref _valve.inputs    [instrument._input.timing.prev], _valve.inputs      [instrument._input.timing.now], 0, 0);
            
            // Current flags are cleared because presses are re-reported every frame: a button
            // counts as held only while its input method keeps being called.
            False(ref _mouthpiece.inputs[instrument._input.timing.now]);
            Falses  (ref _valve.inputs   [instrument._input.timing.now],  0);
        }
    }

    /// <summary>
    /// Must run after the frame's input calls, since it compares what they wrote against the
    /// previous slot.
    /// </summary>
    public void Input_Update_End()
    {
        if(Term_Active())
        {
            // Only valves whose state changed since the previous frame are redrawn.
            for(int i = 0; i < _valve.inputs[instrument._input.timing.now].Length; i++)
            {
                if(_valve.inputs[instrument._input.timing.prev][i] != _valve.inputs[instrument._input.timing.now][i]) Sprite_Valve_Refresh(i);
            }

            if(_mouthpiece.inputs[instrument._input.timing.prev] != _mouthpiece.inputs[instrument._input.timing.now])
            {
                // Mouthpiece just released: every note is stopped and the player's blow state is
                // ended.
                if(!_mouthpiece.inputs[instrument._input.timing.now])
                {
                    Sound_Stop_All();

                    mag.player._state.special.handheld.Trumpet__Blow__End();
                }
                else
                {
                    // Mouthpiece just pressed: the note for the current fingering starts, and the
                    // blow state is told this is the first note.
                    int id = 0;
                    Set(ref id, Valve_To_Sound_Id());

                    Sound_Play(id);
                    
                    mag.player._state.special.handheld.Trumpet__Blow__1(true);
                }
            }
            else if(_mouthpiece.inputs[instrument._input.timing.now] && Term_Input_Change())
            {
                // Mouthpiece still held but the step or a valve changed: every other note is
                // stopped, the new one is played, and the blow state is told it is a continuation.
                int id = 0;

                id = Valve_To_Sound_Id();

                for(int i = 0; i < __sound._id.number; i++)
                {
                    if(i != id) Sound_Stop(i);
                }

                Sound_Play(id);

                mag.player._state.special.handheld.Trumpet__Blow__1(false);
            }
        }
    }

    /// <summary>
    /// True when the recorded tone step or any valve differs between the previous and current slot;
    /// the step is checked first.
    /// </summary>
    private bool Term_Input_Change()
    {
        if(tones[instrument._input.timing.prev] != tones[instrument._input.timing.now]) return true;
        
        for(int i = 0; i < _valve.inputs[instrument._input.timing.now].Length; i++)
        {
            if(_valve.inputs[instrument._input.timing.prev][i] != _valve.inputs[instrument._input.timing.now][i]) return true;
        }

        return false;
    }

    /// <summary>
    /// Marks the mouthpiece held for this frame; it only counts when called between
    /// Input_Update_Start and Input_Update_End.
    /// </summary>
    public void Input_Mouthpiece()
    {
        True(ref _mouthpiece.inputs[instrument._input.timing.now]);
    }

    /// <summary>
    /// Id must lie in 0 to 2, the valve index used by Valve_To_Sound_Id and Sprite_Valve_Refresh.
    /// </summary>
    public void Input_Valve(int Id)
    {
        True(ref _valve.inputs[instrument._input.timing.now][Id]);
    }

    //==========

    //Term
    public bool Term_Active()
    {
        // Requires both the main manager's gameplay-active state and this trumpet's own active
        // flag.
        if(mag.main.Term__State(_State.gameplay.active) && active) return true;
        else return false;
    }

    public bool Term_Active_Sound()
    {
        // Returns false only when the trumpet is active and the sound setting is off; while
        // inactive it returns true.
        if(active && !instrument._setting.sound) return false;
        return true;
    }

    //==========

    public class _Mouthpiece
    {
        public bool[] inputs;
    }

    public class _Valve
    {
        /// <summary>
        /// Indexed as [timing slot][valve].
        /// </summary>
        public bool[][]  inputs;
        /// <summary>
        /// Valve_To_Sound_Id reads indices 0, 1 and 2 directly.
        /// </summary>
        public readonly int number = 3;

        public Position  position = new Position();

        public class Position
        {
            /// <summary>
            /// Vertical offset, in the pivot's local position units, applied to a pressed valve's
            /// pivot.
            /// </summary>
            public int offset_Y = -3;
        }
    }

    public class _Bell
    {
        public bool active;

        public AnimationCurve anim_Scale_X;
        /// <summary>
        /// Starting x scale of the bell on each note; the curve widens it back to 1.
        /// </summary>
        public readonly  float      scale_X_Offset = 0.75f;

        /// <summary>
        /// Length of the bell animation, which is also the curve's end time.
        /// </summary>
        public readonly  float      time = 0.1f;
        /// <summary>
        /// Elapsed time of the current bell animation, reset by Sprite_Bell_Start and advanced
        /// through Term_Timer.
        /// </summary>
        public           float       timer;
    }

    public class __Sound
    {
        public _Id _id = new _Id();

        public class _Id
        {
            /// <summary>
            /// Local note ids, all 0 until Init_Sound assigns them; Valve_To_Sound_Id returns one
            /// of these and the two lookups translate them into game sound ids.
            /// </summary>
            public int c_2;
            public int d_2;
            public int e_2;
            public int f_2;
            public int g_2;

            public int a_3;
            public int b_3;
            public int c_3;
            public int d_3;
            public int e_3;
            public int f_3;
            public int g_3;

            public int a_4;
            public int b_4;
            public int c_4;
            public int d_4;
            public int e_4;
            public int f_4;
            public int g_4;

            public int a_5;
            public int b_5;
            public int c_5;

            /// <summary>
            /// Count of note ids, assigned after all the notes in Init_Sound, and used as the loop
            /// bound when stopping notes.
            /// </summary>
            public int number;
        }
    }
}
