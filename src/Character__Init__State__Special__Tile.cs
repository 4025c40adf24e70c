/*
 * Sets up the character states tied to special tiles: sleeping, defecating, a swing, hiding, a
 * tourist train and several instruments. Init first runs Init on the sit and kneel
 * sub-initializers. It then configures each state by id, reusing sit_Side and sit_Front for the
 * plain sitting and tissue-get states. Each helper writes into chr._states[State] through
 * init.Image and one of init's Head__ methods, then adjusts face, hat and handheld fields with
 * Set, Active and False. Many helpers are layered: a base helper sets image and head, and a
 * wrapper adds face or handheld changes after it, so the wrapper's writes are the last ones made.
 */
using UnityEngine;

public class Character__Init__State__Special__Tile : MyBehaviour
{
    /// <summary>
    /// Owner of the _states and _images arrays written below, both indexed by id.
    /// </summary>
    public Character__Manager chr;
    public Character__State state;
    public Character__Init__State init;
    /// <summary>
    /// Sub-initializers for sitting and kneeling. Init runs each one's Init before any of their
    /// Idle or Action calls below. Kneel is only initialized here and not used further.
    /// </summary>
    public Character__Init__State__Special__Tile__Sit_Side sit_Side;
    public Character__Init__State__Special__Tile__Sit_Front sit_Front;
    public Character__Init__State__Special__Tile__Kneel kneel;
    public void Init()
    {
        // These three Init calls come first, so sit_Side and sit_Front have run their own Init
        // before this class calls their Idle or Action.
        sit_Side.Init();
        sit_Front.Init();
        kneel.Init();

        Sleep__Side__Standard();
        Sleep__Side__Shy();
        Sleep__Side__Action();

        Sleep__Front__Front__Standard();
        Sleep__Front__Front__Shy();
        Sleep__Front__Front__Action();

        Sleep__Front__Side__Standard();
        Sleep__Front__Side__Shy();
        Sleep__Front__Side__Action();

        Sleep__Front__Roll();

        // Kiss combo reuses the end image, so it differs from kiss end only by its id.
        Sleep__Front__Kiss(state._id.sleep.front.kiss.action, _Image.state.sleep.front.kiss.action);
        Sleep__Front__Kiss(state._id.sleep.front.kiss.end, _Image.state.sleep.front.kiss.end);
        Sleep__Front__Kiss(state._id.sleep.front.kiss.combo, _Image.state.sleep.front.kiss.end);

        // The plain sitting state for side defecation comes straight from sit_Side.Idle. Tissue
        // get uses sit_Side.Action.
        sit_Side.Idle(state._id.defecate.side.sit);
        Defecate__Side__Shy();
        Defecate__Side__Piss();
        Defecate__Side__Action();
        Defecate__Side__End();
        sit_Side.Action(state._id.defecate.side.tissue.get);
        // Brush and up share the tissue.up image. Drop passes false, so it gets no handheld depth
        // or state.
        Defecate__Side__Tissue__Brush(state._id.defecate.side.tissue.brush, _Image.state.defecate.side.tissue.up);
        Defecate__Side__Tissue__Brush(state._id.defecate.side.tissue.up, _Image.state.defecate.side.tissue.up);
        Defecate__Side__Tissue__Brush(state._id.defecate.side.tissue.down, _Image.state.defecate.side.tissue.down);
        Defecate__Side__Tissue__Brush(state._id.defecate.side.tissue.drop, _Image.state.defecate.side.tissue.drop, false);

        // Front mirror of the side sequence, using sit_Front in place of sit_Side.
        sit_Front.Idle(state._id.defecate.front.sit);
        Defecate__Front__Shy();
        Defecate__Front__Piss();
        Defecate__Front__Action();
        Defecate__Front__End();
        sit_Front.Action(state._id.defecate.front.tissue.get);
        Defecate__Front__Tissue__Brush(state._id.defecate.front.tissue.brush, _Image.state.defecate.front.tissue.up);
        Defecate__Front__Tissue__Brush(state._id.defecate.front.tissue.up, _Image.state.defecate.front.tissue.up);
        Defecate__Front__Tissue__Brush(state._id.defecate.front.tissue.down, _Image.state.defecate.front.tissue.down);
        Defecate__Front__Tissue__Brush(state._id.defecate.front.tissue.drop, _Image.state.defecate.front.tissue.drop, false);

        Swing();

        Hide__Climb();
        Hide__Ready();
        // Hidden and move go through the same helper, so both touch the same hide.hidden image
        // entry.
        Hide__Hidden(state._id.hide.hidden);
        Hide__Hidden(state._id.hide.move);

        Tourist_Train__Standard();
        Tourist_Train__Action();

        // Idle and _1 share frame 0; only _2 uses frame 1. The side piano below follows the same
        // pattern.
        Piano__Front(state._id.piano.front.idle, _Image.state.piano.front[0]);
        Piano__Front(state._id.piano.front._1, _Image.state.piano.front[0]);
        Piano__Front(state._id.piano.front._2, _Image.state.piano.front[1]);

        Piano__Side(state._id.piano.side.idle, _Image.state.piano.side[0]);
        Piano__Side(state._id.piano.side._1, _Image.state.piano.side[0]);
        Piano__Side(state._id.piano.side._2, _Image.state.piano.side[1]);

        Vibraphone(state._id.vibraphone.idle, _Image.state.vibraphone.idle);
        // Right and left strikes take only the first frame of their image arrays. The drum pieces
        // below do the same.
        Vibraphone(state._id.vibraphone.right, _Image.state.vibraphone.right[0]);
        Vibraphone(state._id.vibraphone.left, _Image.state.vibraphone.left[0]);
        
        Drum_Kit(state._id.drum_Kit.idle, _Image.state.drum_Kit.idle);
        Drum_Kit(state._id.drum_Kit.hi_Hats, _Image.state.drum_Kit.hi_Hats[0]);
        Drum_Kit(state._id.drum_Kit.crash, _Image.state.drum_Kit.crash[0]);
        Drum_Kit(state._id.drum_Kit.snare, _Image.state.drum_Kit.snare[0]);
        Drum_Kit(state._id.drum_Kit.floor, _Image.state.drum_Kit.floor[0]);
        Drum_Kit(state._id.drum_Kit.ride, _Image.state.drum_Kit.ride[0]);
        
        Temple_Block(state._id.temple_Block.idle, _Image.state.temple_Block.idle);
        Temple_Block(state._id.temple_Block.hit._1, _Image.state.temple_Block.hit[0]);
        Temple_Block(state._id.temple_Block.hit._2, _Image.state.temple_Block.hit[1]);
        
        Taiko(state._id.taiko.idle, _Image.state.taiko.idle);
        Taiko(state._id.taiko.dong._1, _Image.state.taiko.dong[0]);
        Taiko(state._id.taiko.dong._2, _Image.state.taiko.dong[1]);
        Taiko(state._id.taiko.ka._1, _Image.state.taiko.ka[0]);
        Taiko(state._id.taiko.ka._2, _Image.state.taiko.ka[1]);
    }
    /// <summary>
    /// Base for side sleeping: image, side head with 0, and the third side trilinear hat. It leaves
    /// the handheld alone.
    /// </summary>
    void Sleep__Side(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Side(State, 0);
        init.Hat__Trilinear__Side__Third(State);
    }
    /// <summary>
    /// Adds the handheld.enable flag to False on top of Sleep__Side. Standard and shy use it;
    /// action does not.
    /// </summary>
    void Sleep__Side__Static(int State, int Image_State)
    {
        Sleep__Side(State, Image_State);
        
        False(ref chr._states[State].handheld.enable);
    }
    void Sleep__Side__Standard()
    {
        // Runs the static base first, then overrides the eyes with the sleep state.
        Sleep__Side__Static(state._id.sleep.side.standard, _Image.state.sleep.side.standard);
        
        Set(ref chr._states[state._id.sleep.side.standard].face.state.eyes, _Dressing._face.eyes.state.sleep);
    }
    void Sleep__Side__Shy()
    {
        // Shy reuses the standard side image, so it differs from standard only by the shy face.
        Sleep__Side__Static(state._id.sleep.side.shy, _Image.state.sleep.side.standard);
        
        init.Face__Shy(state._id.sleep.side.shy);
    }
    void Sleep__Side__Action()
    {
        // Calls Sleep__Side directly, so handheld.enable is not passed to False. Instead the
        // handheld is pivoted on arm_Right with the large action state.
        Sleep__Side(state._id.sleep.side.action, _Image.state.sleep.side.action[0]);
        
        Set(ref chr._states[state._id.sleep.side.action].face.state.eyes, _Dressing._face.eyes.state.sleep);
        Set(ref chr._states[state._id.sleep.side.action].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[state._id.sleep.side.action].handheld.state, _Dressing._handheld.__state.action.large);
    }
    /// <summary>
    /// Base for all front sleeping: image plus handheld.enable to False. Each caller picks the head
    /// afterwards.
    /// </summary>
    void Sleep__Front(int State, int Image_State)
    {
        init.Image(State, Image_State);

        False(ref chr._states[State].handheld.enable);
    }
    void Sleep__Front__Front__Standard()
    {
        Sleep__Front(state._id.sleep.front._front.standard, _Image.state.sleep.front.standard);
        // Standard and roll use the front-down head with sleep eyes. Shy and action use the plain
        // front head.
        init.Head__Front__Down(state._id.sleep.front._front.standard);
        
        Set(ref chr._states[state._id.sleep.front._front.standard].face.state.eyes, _Dressing._face.eyes.state.sleep);
    }
    void Sleep__Front__Front__Shy()
    {
        Sleep__Front(state._id.sleep.front._front.shy, _Image.state.sleep.front.standard);
        init.Head__Front(state._id.sleep.front._front.shy);
        init.Face__Shy(state._id.sleep.front._front.shy);
    }
    void Sleep__Front__Front__Action()
    {
        Sleep__Front(state._id.sleep.front._front.action, _Image.state.sleep.front.action);
        init.Head__Front(state._id.sleep.front._front.action);
    }
    /// <summary>
    /// Builds on Sleep__Front with a side head and the half side hat. It passes handheld.enable to
    /// False after Sleep__Front has done so too. The kiss states build on this helper.
    /// </summary>
    void Sleep__Front__Side(int State, int Image_State)
    {
        Sleep__Front(State, Image_State);
        init.Head__Side(State, 0);
        init.Hat__Trilinear__Side__Half(State);

        False(ref chr._states[State].handheld.enable);
    }
    void Sleep__Front__Side__Standard()
    {
        Sleep__Front__Side(state._id.sleep.front.side.standard, _Image.state.sleep.front.standard);

        Set(ref chr._states[state._id.sleep.front.side.standard].face.state.eyes, _Dressing._face.eyes.state.sleep);
    }
    void Sleep__Front__Side__Shy()
    {
        Sleep__Front__Side(state._id.sleep.front.side.shy, _Image.state.sleep.front.standard);
        init.Face__Shy(state._id.sleep.front.side.shy);
    }
    void Sleep__Front__Side__Action()
    {
        Sleep__Front__Side(state._id.sleep.front.side.action, _Image.state.sleep.front.action);
    }
    void Sleep__Front__Roll()
    {
        Sleep__Front(state._id.sleep.front.roll, _Image.state.sleep.front.standard);
        init.Head__Front__Down(state._id.sleep.front.roll);

        Set(ref chr._states[state._id.sleep.front.roll].face.state.eyes, _Dressing._face.eyes.state.sleep);
    }
    void Sleep__Front__Kiss(int State, int Image_State)
    {
        Sleep__Front__Side(State, Image_State);
        // Head__Kiss is called after the Head__Side call inside Sleep__Front__Side, so it is the
        // later head call for each kiss state.
        init.Head__Kiss(State);
    }
    void Defecate__Side__Shy()
    {
        // Face__Shy runs after sit_Side.Idle. Any face that Idle sets for this state is followed
        // by the shy face.
        sit_Side.Idle(state._id.defecate.side.shy);

        init.Face__Shy(state._id.defecate.side.shy);
    }
    void Defecate__Side__Piss()
    {
        // Piss and action set image and head themselves rather than through sit_Side. They leave
        // handheld.enable untouched and choose only its state.
        init.Image(state._id.defecate.side.piss, _Image.state.defecate.side.piss);
        init.Head__Side(state._id.defecate.side.piss, 0);
        
        Set(ref chr._states[state._id.defecate.side.piss].face.state.eyes, _Dressing._face.eyes.state.sleep);
        Set(ref chr._states[state._id.defecate.side.piss].handheld.state, _Dressing._handheld.__state.defecate.side.action);
    }
    void Defecate__Side__Action()
    {
        init.Image(state._id.defecate.side.action, _Image.state.defecate.side.action);
        init.Head__Side(state._id.defecate.side.action, 0);

        Set(ref chr._states[state._id.defecate.side.action].face.state.eyes, _Dressing._face.eyes.state.defecate);
        Set(ref chr._states[state._id.defecate.side.action].handheld.state, _Dressing._handheld.__state.defecate.side.action);
    }
    /// <summary>
    /// Reuses the sit side standard jump image and handheld state. It passes state._mouth.open_2
    /// instead of 0 as the second argument of Head__Side.
    /// </summary>
    void Defecate__Side__End()
    {
        init.Image(state._id.defecate.side.end, _Image.state.sit.side.standard.jump);
        init.Head__Side(state._id.defecate.side.end, state._mouth.open_2);

        Set(ref chr._states[state._id.defecate.side.end].handheld.state, _Dressing._handheld.__state.sit.side.jump);
    }
    /// <summary>
    /// Is_Handheld goes straight to Active for the enable flag. Depth and state are written only
    /// when it is true, so drop (false) leaves them as they were.
    /// </summary>
    void Defecate__Side__Tissue__Brush(int State, int Image_State, bool Is_Handheld = true)
    {
        init.Image(State, Image_State);
        init.Head__Side(State, 0);

        Active(ref chr._states[State].handheld.enable, Is_Handheld);

        if (Is_Handheld)
        {
            Set(ref chr._states[State].handheld.depth, state._handheld.depth.front);
            Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.tissue.defecate.side);
        }
    }
    void Defecate__Front__Shy()
    {
        sit_Front.Idle(state._id.defecate.front.shy);

        init.Face__Shy(state._id.defecate.front.shy);
    }
    /// <summary>
    /// Front variant: besides eyes and handheld state, it also sets a mouth state and the front
    /// handheld depth.
    /// </summary>
    void Defecate__Front__Piss()
    {
        init.Image(state._id.defecate.front.piss, _Image.state.defecate.front.piss);
        init.Head__Front(state._id.defecate.front.piss);
        
        Set(ref chr._states[state._id.defecate.front.piss].face.state.eyes, _Dressing._face.eyes.state.sleep);
        Set(ref chr._states[state._id.defecate.front.piss].face.state.mouth, _Dressing._face.mouth.state.piss);
        Set(ref chr._states[state._id.defecate.front.piss].handheld.depth, state._handheld.depth.front);
        Set(ref chr._states[state._id.defecate.front.piss].handheld.state, _Dressing._handheld.__state.defecate.front.action);
    }
    void Defecate__Front__Action()
    {
        init.Image(state._id.defecate.front.action, _Image.state.defecate.front.action);
        init.Head__Front(state._id.defecate.front.action);
        
        Set(ref chr._states[state._id.defecate.front.action].face.state.eyes, _Dressing._face.eyes.state.defecate);
        Set(ref chr._states[state._id.defecate.front.action].face.state.mouth, _Dressing._face.mouth.state.defecate);
        Set(ref chr._states[state._id.defecate.front.action].handheld.depth, state._handheld.depth.front);
        Set(ref chr._states[state._id.defecate.front.action].handheld.state, _Dressing._handheld.__state.defecate.front.action);
    }
    /// <summary>
    /// Uses the long front head, with vertical beard and mouth states and the defecate front end
    /// handheld state.
    /// </summary>
    void Defecate__Front__End()
    {
        init.Image(state._id.defecate.front.end, _Image.state.defecate.front.end);
        init.Head__Front__Long(state._id.defecate.front.end);

        Set(ref chr._states[state._id.defecate.front.end].face.state.beard, _Dressing._face.beard.state.vertical);
        Set(ref chr._states[state._id.defecate.front.end].face.state.mouth, _Dressing._face.mouth.state.vertical);
        Set(ref chr._states[state._id.defecate.front.end].handheld.depth, state._handheld.depth.front);
        Set(ref chr._states[state._id.defecate.front.end].handheld.state, _Dressing._handheld.__state.defecate.front.end);
    }
    /// <summary>
    /// Same shape as the side version, but with the front-down head and the front tissue handheld
    /// state.
    /// </summary>
    void Defecate__Front__Tissue__Brush(int State, int Image_State, bool Is_Handheld = true)
    {
        init.Image(State, Image_State);
        init.Head__Front__Down(State);

        Active(ref chr._states[State].handheld.enable, Is_Handheld);

        if (Is_Handheld)
        {
            Set(ref chr._states[State].handheld.depth, state._handheld.depth.front);
            Set(ref chr._states[State].handheld.state, _Dressing._handheld.__state.tissue.defecate.front);
        }
    }
    /// <summary>
    /// Uses only the first swing frame, a front head, and handheld.enable to False.
    /// </summary>
    void Swing()
    {
        init.Image(state._id.swing, _Image.state.swing[0]);
        init.Head__Front(state._id.swing);
        
        False(ref chr._states[state._id.swing].handheld.enable);
    }
    /// <summary>
    /// Back-up head, with the handheld state borrowed from walking backwards.
    /// </summary>
    void Hide__Climb()
    {
        init.Image(state._id.hide.climb, _Image.state.hide.climb);
        init.Head__Back__Up(state._id.hide.climb);

        Set(ref chr._states[state._id.hide.climb].handheld.state, _Dressing._handheld.__state.walk.back);
    }
    /// <summary>
    /// Reuses the defecate front action handheld state, pivoted on arm_Right at front depth.
    /// </summary>
    void Hide__Ready()
    {
        init.Image(state._id.hide.ready, _Image.state.hide.ready);
        init.Head__Front(state._id.hide.ready);
        
        Set(ref chr._states[state._id.hide.ready].handheld.depth, state._handheld.depth.front);
        Set(ref chr._states[state._id.hide.ready].handheld.pivot, state._handheld.pivot.arm_Right);
        Set(ref chr._states[state._id.hide.ready].handheld.state, _Dressing._handheld.__state.defecate.front.action);
    }
    /// <summary>
    /// Sets no head. It writes the enable flag of the hide.hidden entry in chr._images, not a field
    /// of the state, so both callers write the same image entry.
    /// </summary>
    void Hide__Hidden(int State)
    {
        init.Image(State, _Image.state.hide.hidden);

        False(ref chr._images[_Image.state.hide.hidden].enable);
    }
    void Tourist_Train__Standard()
    {
        init.Image(state._id.tourist_Train.standard, _Image.state.tourist_Train.standard);
        init.Head__Standard(state._id.tourist_Train.standard);
        
        // Standard pivots the handheld on the body. Action below sets only the large action state.
        Set(ref chr._states[state._id.tourist_Train.standard].handheld.pivot, state._handheld.pivot.body);
        Set(ref chr._states[state._id.tourist_Train.standard].handheld.state, _Dressing._handheld.__state.tourist_Train);
    }
    void Tourist_Train__Action()
    {
        init.Image(state._id.tourist_Train.action, _Image.state.tourist_Train.action[0]);
        init.Head__Standard(state._id.tourist_Train.action);
        
        Set(ref chr._states[state._id.tourist_Train.action].handheld.state, _Dressing._handheld.__state.action.large);
    }
    /// <summary>
    /// Front piano, vibraphone and drum kit use the back head. Side piano and temple block use the
    /// side head, and taiko uses the back-up head.
    /// </summary>
    void Piano__Front(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Back(State);

        False(ref chr._states[State].handheld.enable);
    }
    void Piano__Side(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Side(State, 0);

        False(ref chr._states[State].handheld.enable);
    }
    void Vibraphone(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Back(State);

        False(ref chr._states[State].handheld.enable);
    }
    void Drum_Kit(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Back(State);

        False(ref chr._states[State].handheld.enable);
    }
    void Temple_Block(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Side(State, 0);
        
        // Every temple block state, idle and both hits, gets sleep eyes.
        Set(ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.sleep);

        False(ref chr._states[State].handheld.enable);
    }
    void Taiko(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Back__Up(State);

        False(ref chr._states[State].handheld.enable);
    }
}
