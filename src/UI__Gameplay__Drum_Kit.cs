/*
 * Drives the drum kit screen during gameplay. Init sizes the per-piece state arrays from the ids.
 * _Start instantiates the prefab, picks a standard or wood look from the tile under the player and
 * refreshes the settings buttons, and Close tears it all down. Each Input_ method plays that
 * piece's local and networked sound, spawns a ring effect and starts its animation: cymbals swing
 * and squash along curves, while drums shift briefly. _Update advances those timers every frame
 * and resets pivots when they expire. Init must run before _Start and _Update, since both index
 * cymbals and drums by the ids it assigns.
 */
using System;
using UnityEngine;

public class UI__Gameplay__Drum_Kit : MyBehaviour
{
    public Manager mag;
    public UI__Gameplay gp;
    public UI__Gameplay__Instrument instrument;
    public GameObject prefab;
    /// <summary>
    /// Instantiated kit root; non-null only between a successful Instantiate and _Destory.
    /// </summary>
    private GameObject obj;
    [NonSerialized]
    public UI__Gameplay__Drum_Kit__Prefab cls;
    /// <summary>
    /// Scratch pivot written by Cymbal_Pivot_Set and read right after by the caller, so the two
    /// calls must stay paired.
    /// </summary>
    private GameObject cymbal_Pivot;
    [NonSerialized]
    public bool active;

    /// <summary>
    /// Per-cymbal animation state, indexed by the ids in _cymbal._id.
    /// </summary>
    public Cymbals[] cymbals;
    /// <summary>
    /// Per-drum press state, indexed by the ids in _drum._id.
    /// </summary>
    public Drums[] drums;

    public _Sprite_Name _sprite_Name = new _Sprite_Name();
    public class _Sprite_Name
    {
        /// <summary>
        /// Base sprite names; the standard look passes a layer number with them and the wood look
        /// appends str_Wood.
        /// </summary>
        public readonly string tom_Snare = "UI_Gameplay_Drum_Kit_Tom_Snare_Front";
        public readonly string bass = "UI_Gameplay_Drum_Kit_Bass_Front";
        public readonly string tom_Small = "UI_Gameplay_Drum_Kit_Tom_Small_Front";
        public readonly string tom_Medium = "UI_Gameplay_Drum_Kit_Tom_Medium_Front";
        public readonly string tom_Floor = "UI_Gameplay_Drum_Kit_Tom_Floor_Front";
    }

    public class Cymbals
    {
        public bool active;
        public int step;
        public float timer;
        public AnimationCurve anim_Angle = new AnimationCurve();
        public AnimationCurve anim_Scale_Y = new AnimationCurve();
    }

    public _Cymbal _cymbal = new _Cymbal();
    public class _Cymbal
    {
        /// <summary>
        /// Length in seconds of one cymbal swing; the curve keys are placed at its thirds.
        /// </summary>
        public readonly float time = 1.5f;
        public _Id _id = new _Id();
        public class _Id
        {
            public int
                hi_Hats,
                crash,
                ride;
        }
    }

    public class Drums
    {
        public bool active;
        public float timer;
    }

    public _Drum _drum = new _Drum();
    public class _Drum
    {
        public _Id _id = new _Id();
        /// <summary>
        /// Seconds a hit drum stays shifted before _Update puts its pivot back to Y 0.
        /// </summary>
        public readonly float time = 0.1f;
        public class _Id
        {
            public int
                tom_Snare,
                bass,
                tom_Small,
                tom_Medium,
                tom_Floor;
        }
    }

    /// <summary>
    /// Must run before _Start, _Update or any Input_ call, since those index the arrays built here.
    /// </summary>
    public void Init()
    {
        Init_Cymbal();
        Init_Drum();
    }

    private void Init_Cymbal()
    {
        // count starts at -1 and gets one more increment after the Order calls, so the array
        // length is one past the last value Order leaves in count; the ids are then used directly
        // as indices into cymbals.
        int count = -1;
        Order(ref count, ref _cymbal._id.hi_Hats);
        Order(ref count, ref _cymbal._id.crash);
        Order(ref count, ref _cymbal._id.ride);
        count++;

        cymbals = new Cymbals[count];
        for (int i = 0; i < cymbals.Length; i++)
        {
            cymbals[i] = new Cymbals();
        }

        Init_Cymbal_Anim(_cymbal._id.hi_Hats, 1f);
        Init_Cymbal_Anim(_cymbal._id.crash, 1f);
        // The ride uses Direction -1, so its swing mirrors the other two cymbals.
        Init_Cymbal_Anim(_cymbal._id.ride, -1f);
    }

    private void Init_Cymbal_Anim(int Cymbal_Id, float Direction)
    {
        Cymbals cymbal = cymbals[Cymbal_Id];
        // With time 1.5, time_1 is 0.5 and time_2 is 1.0, giving four evenly spaced keys.
        float time_1 = _cymbal.time * 1f / 3f;
        float time_2 = _cymbal.time * 2f / 3f;

        // Angle goes -15, 10, -5, 0 degrees times Direction, a damped wobble that ends level.
        cymbal.anim_Angle.AddKey(new Keyframe(0f, -15f * Direction));
        cymbal.anim_Angle.AddKey(new Keyframe(time_1, 10f * Direction));
        cymbal.anim_Angle.AddKey(new Keyframe(time_2, -5f * Direction));
        cymbal.anim_Angle.AddKey(new Keyframe(_cymbal.time, 0f));

        // Y scale goes 1.2, 0.85, 1.1, 1.0, so the cymbal settles at its normal size when the
        // timer runs out.
        cymbal.anim_Scale_Y.AddKey(new Keyframe(0f, 1.2f));
        cymbal.anim_Scale_Y.AddKey(new Keyframe(time_1, 0.85f));
        cymbal.anim_Scale_Y.AddKey(new Keyframe(time_2, 1.1f));
        cymbal.anim_Scale_Y.AddKey(new Keyframe(_cymbal.time, 1f));
    }

    private void Init_Drum()
    {
        // Same counting scheme as Init_Cymbal, giving one slot per drum id.
        int count = -1;
        Order(ref count, ref _drum._id.tom_Snare);
        Order(ref count, ref _drum._id.bass);
        Order(ref count, ref _drum._id.tom_Small);
        Order(ref count, ref _drum._id.tom_Medium);
        Order(ref count, ref _drum._id.tom_Floor);
        count++;

        drums = new Drums[count];
        for (int i = 0; i < drums.Length; i++)
        {
            drums[i] = new Drums();
        }
    }

    public void _Start()
    {
        // Setting_Refresh reads button sprites from cls, so Instantiate has to come first.
        Instantiate();
        True(ref active);
        instrument._Start();
        Setting_Refresh();
    }

    public void Close()
    {
        False(ref active);
        _Destory();
        instrument.Close();
    }

    private void Instantiate()
    {
        // If Term__ObjInstantiate returns false, everything below is skipped, leaving cls and the
        // piece states as they were.
        if (!Term__ObjInstantiate(ref obj, prefab, gp.root, "Drum_Kit"))
            return;

        cls = obj.GetComponent<UI__Gameplay__Drum_Kit__Prefab>();

        // Top and right anchored objects go to the positive half screen extents, bottom and left
        // ones to Opposite() of them.
        PosSetsY(cls.anchor_Top_Objs, _Screen._anchor.height_Half);
        PosSetsY(cls.anchor_Bottom_Objs, _Screen._anchor.height_Half.Opposite());
        PosSetsX(cls.anchor_Left_Objs, _Screen._anchor.width_Half.Opposite());
        PosSetsX(cls.anchor_Right_Objs, _Screen._anchor.width_Half);

        // cls.Init places the left anchors again, this time scaled by the layout direction.
        cls.Init();

        // Registers the root in the shared gameplay roots table under the drum kit slot.
        gp.roots[gp._roots.id.drum_Kit] = obj;

        // Clears any animation left from a previous session so _Update starts idle with every
        // pivot at rest.
        for (int i = 0; i < cymbals.Length; i++)
        {
            False(ref cymbals[i].active);
        }
        ObjReset(cls.hi_Hats_Pivot);
        ObjReset(cls.cymbal_Crash_Pivot);
        ObjReset(cls.cymbal_Ride_Pivot);

        for (int i = 0; i < drums.Length; i++)
        {
            False(ref drums[i].active);
        }
        PosZeroY(cls.tom_Snare_Pivot);
        PosZeroY(cls.bass_Pivot);
        PosZeroY(cls.tom_Small_Pivot);
        PosZeroY(cls.tom_Medium_Pivot);
        PosZeroY(cls.tom_Floor_Pivot);

        // Reads the tile at the player's locked position on the layer given by the red kit tile's
        // depth; its id picks the look.
        int depth = _Tile.tiles[_Tile.id.stage.drum_Kit.red].depth;
        int tile_Id = mag.tile.tiles[mag.player._physics._lock.position.x, mag.player._physics._lock.position.y, depth].id;

        if (mag.tile_Sprite._stage.Term_Drum_Kit_Back_Standard(tile_Id))
            Instantiate_Standard(tile_Id);
        else
            Instantiate_Wood();
    }

    private void Instantiate_Standard(int Tile_Id)
    {
        // The standard look shows every layer of the toms and bass, shows the standard floor-tom
        // front, and hides the leaves.
        Trues(cls.tom_Snare_Objs, 0, 0);
        Trues(cls.bass_Objs, 0, 0);
        Trues(cls.tom_Small_Objs, 0, 0);
        Trues(cls.tom_Medium_Objs, 0, 0);
        True(cls.tom_Floor_Front_Standard);
        False(cls.tom_Floor_Front_Wood);
        Falses(cls.leaf_Objs, 0, 0);

        // Layers are numbered from the back, e.g. with three objects i = 0, 1, 2 gets sprite
        // numbers 3, 2, 1. All five sprite arrays are walked with tom_Snare_Objs.Length, so each
        // must be at least that long.
        for (int i = 0; i < cls.tom_Snare_Objs.Length; i++)
        {
            int number = cls.tom_Snare_Objs.Length - i;
            Sprite_Refresh(ref cls.tom_Snare_Sprites[i], _sprite_Name.tom_Snare, number);
            Sprite_Refresh(ref cls.bass_Sprites[i], _sprite_Name.bass, number);
            Sprite_Refresh(ref cls.tom_Small_Sprites[i], _sprite_Name.tom_Small, number);
            Sprite_Refresh(ref cls.tom_Medium_Sprites[i], _sprite_Name.tom_Medium, number);
            Sprite_Refresh(ref cls.tom_Floor_Front_Sprites[i], _sprite_Name.tom_Floor, number);
        }

        // The multicolored kit gives each drum its own three shades and skips the shared shading
        // below.
        if (Tile_Id == _Tile.id.stage.drum_Kit.color)
        {
            Sprites_Color(cls.tom_Snare_Sprites, _Palette._red._4, _Palette._red._3, _Palette._red._2);
            Sprites_Color(cls.bass_Sprites, _Palette._grey._95, _Palette._grey._90, _Palette._grey._85);
            Sprites_Color(cls.tom_Small_Sprites, _Palette._blue.b._4, _Palette._blue.b._3, _Palette._blue.b._2);
            Sprites_Color(cls.tom_Medium_Sprites, _Palette._orange.b._4, _Palette._orange.b._3, _Palette._yellow._3);
            Sprites_Color(cls.tom_Floor_Front_Sprites, _Palette._green.b._5, _Palette._green.b._4, _Palette._green.b._3);
            return;
        }

        // For other tiles every drum gets the same shade per layer. Layers beyond the shades stay
        // white, and so do all layers when the tile has no entry.
        Color[] shades = Drum_Shades(Tile_Id);
        for (int i = 0; i < cls.tom_Snare_Objs.Length; i++)
        {
            Color color = _Palette.white;
            if (shades != null && i < shades.Length)
                Set(ref color, shades[i]);

            Sprite_Color(ref cls.tom_Snare_Sprites[i], color);
            Sprite_Color(ref cls.bass_Sprites[i], color);
            Sprite_Color(ref cls.tom_Small_Sprites[i], color);
            Sprite_Color(ref cls.tom_Medium_Sprites[i], color);
            Sprite_Color(ref cls.tom_Floor_Front_Sprites[i], color);
        }
    }

    /// <summary>
    /// Maps a kit tile id to three layer shades, front first; returns null for ids not listed,
    /// which the caller treats as all white.
    /// </summary>
    private Color[] Drum_Shades(int Tile_Id)
    {
        if (Tile_Id == _Tile.id.stage.drum_Kit.red)
            return new Color[] { _Palette._red._4, _Palette._red._3, _Palette._red._2 };
        if (Tile_Id == _Tile.id.stage.drum_Kit.orange_A)
            return new Color[] { _Palette._orange.a._4, _Palette._orange.a._3, _Palette._orange.a._2 };
        if (Tile_Id == _Tile.id.stage.drum_Kit.yellow)
            return new Color[] { _Palette._orange.b._4, _Palette._orange.b._3, _Palette._yellow._3 };
        if (Tile_Id == _Tile.id.stage.drum_Kit.green_B)
            return new Color[] { _Palette._green.b._5, _Palette._green.b._4, _Palette._green.b._3 };
        if (Tile_Id == _Tile.id.stage.drum_Kit.blue_B)
            return new Color[] { _Palette._blue.b._4, _Palette._blue.b._3, _Palette._blue.b._2 };
        if (Tile_Id == _Tile.id.stage.drum_Kit.purple_B)
            return new Color[] { _Palette._purple.b._4, _Palette._purple.b._3, _Palette._purple.b._2 };
        if (Tile_Id == _Tile.id.stage.drum_Kit.pink_A)
            return new Color[] { _Palette._pink.a._3, _Palette._pink.a._2, _Palette._pink.a._1 };
        if (Tile_Id == _Tile.id.stage.drum_Kit.black)
            return new Color[] { _Palette._grey._95, _Palette._grey._90, _Palette._grey._85 };
        return null;
    }

    /// <summary>
    /// Colors the first Colors.Length sprites in order, so Sprites must hold at least that many.
    /// </summary>
    private void Sprites_Color(UISprite[] Sprites, params Color[] Colors)
    {
        for (int i = 0; i < Colors.Length; i++)
        {
            Sprite_Color(ref Sprites[i], Colors[i]);
        }
    }

    /// <summary>
    /// The wood look shows only the front layer of each drum, the wood floor-tom front and the
    /// leaves, using suffixed sprite names and a white tint.
    /// </summary>
    private void Instantiate_Wood()
    {
        for (int i = 0; i < cls.tom_Snare_Objs.Length; i++)
        {
            bool first = i == 0;
            Active(cls.tom_Snare_Objs[i], first);
            Active(cls.bass_Objs[i], first);
            Active(cls.tom_Small_Objs[i], first);
            Active(cls.tom_Medium_Objs[i], first);

            Active(cls.tom_Floor_Front_Standard, false);
            Active(cls.tom_Floor_Front_Wood, true);
        }
        Actives(cls.leaf_Objs, true, 0, 0);

        Sprite_Refresh(ref cls.tom_Snare_Sprites[0], _sprite_Name.tom_Snare + str_Wood, 0);
        Sprite_Refresh(ref cls.bass_Sprites[0], _sprite_Name.bass + str_Wood, 0);
        Sprite_Refresh(ref cls.tom_Small_Sprites[0], _sprite_Name.tom_Small + str_Wood, 0);
        Sprite_Refresh(ref cls.tom_Medium_Sprites[0], _sprite_Name.tom_Medium + str_Wood, 0);
        Sprite_Refresh(ref cls.tom_Floor_Front_Sprites[0], _sprite_Name.tom_Floor + str_Wood, 0);

        Sprite_Color(ref cls.tom_Snare_Sprites[0], _Palette.white);
        Sprite_Color(ref cls.bass_Sprites[0], _Palette.white);
        Sprite_Color(ref cls.tom_Small_Sprites[0], _Palette.white);
        Sprite_Color(ref cls.tom_Medium_Sprites[0], _Palette.white);
        Sprite_Color(ref cls.tom_Floor_Front_Sprites[0], _Palette.white);
    }

    private void _Destory()
    {
        if (obj != null)
        {
            // Removes the component before its object, and does both only when a root exists.
            Destroy(cls);
            Destroy(obj);
        }
    }

    public void _Update()
    {
        for (int i = 0; i < cymbals.Length; i++)
        {
            if (!cymbals[i].active)
                continue;

            Cymbal_Pivot_Set(i);

            // When Term_Timer reports the swing done, the pivot is reset and the cymbal stops;
            // otherwise both curves are sampled at the current timer.
            if (Term_Timer(ref cymbals[i].timer, _cymbal.time, true))
            {
                ObjReset(cymbal_Pivot);
                False(ref cymbals[i].active);
            }
            else
            {
                Cymbal_Refresh(cymbal_Pivot, i);
            }
        }

        for (int i = 0; i < drums.Length; i++)
        {
            // Once Term_Timer reports _drum.time reached, the drum's pivot returns to Y 0, undoing
            // the offset set by Input_Drum.
            if (drums[i].active && Term_Timer(ref drums[i].timer, _drum.time, true))
            {
                False(ref drums[i].active);

                if (i == _drum._id.tom_Snare)
                    PosSetY(cls.tom_Snare_Pivot, 0f);
                else if (i == _drum._id.bass)
                    PosSetY(cls.bass_Pivot, 0f);
                else if (i == _drum._id.tom_Small)
                    PosSetY(cls.tom_Small_Pivot, 0f);
                else if (i == _drum._id.tom_Medium)
                    PosSetY(cls.tom_Medium_Pivot, 0f);
                else if (i == _drum._id.tom_Floor)
                    PosSetY(cls.tom_Floor_Pivot, 0f);
            }
        }
    }

    private void Cymbal_Pivot_Set(int Cymbal_Id)
    {
        // An id matching none of the three leaves cymbal_Pivot as it was.
        if (Cymbal_Id == _cymbal._id.hi_Hats)
            cymbal_Pivot = cls.hi_Hats_Pivot;
        else if (Cymbal_Id == _cymbal._id.crash)
            cymbal_Pivot = cls.cymbal_Crash_Pivot;
        else if (Cymbal_Id == _cymbal._id.ride)
            cymbal_Pivot = cls.cymbal_Ride_Pivot;
    }

    private void Cymbal_Refresh(GameObject Pivot, int Cymbal_Id)
    {
        // At timer 0 this gives angle -15 times Direction and Y scale 1.2, the first key of each
        // curve.
        AngleSet(Pivot, cymbals[Cymbal_Id].anim_Angle.Evaluate(cymbals[Cymbal_Id].timer));
        ScaleSetY(Pivot, cymbals[Cymbal_Id].anim_Scale_Y.Evaluate(cymbals[Cymbal_Id].timer));
    }

    private void Setting_Refresh()
    {
        Setting_UI_Refresh();
        Setting_Music_Refresh();
        Setting_Sound_Refresh();
    }

    private void Setting_UI_Refresh()
    {
        instrument.Setting_UI_Refresh(ref cls.button_UI_Sprite, cls.button_Music_Obj, cls.button_Sound_Obj);
    }

    private void Setting_Music_Refresh()
    {
        instrument.Setting_Music_Refresh(ref cls.button_Music_Sprite);
    }

    private void Setting_Sound_Refresh()
    {
        instrument.Setting_Sound_Refresh(ref cls.button_Sound_Sprite);
    }

    /// <summary>
    /// These three forward button presses to the shared instrument logic, passing this kit's button
    /// sprites and objects.
    /// </summary>
    public void Input_UI()
    {
        instrument.Input_UI(ref cls.button_UI_Sprite, cls.button_Music_Obj, cls.button_Sound_Obj);
    }

    public void Input_Music()
    {
        instrument.Input_Music(ref cls.button_Music_Sprite);
    }

    public void Input_Sound()
    {
        instrument.Input_Sound(ref cls.button_Sound_Sprite);
    }

    /// <summary>
    /// Plays the local hit sound and sends the other-player sound id with the player's world
    /// position through mag.multi.passage. It then shows the ring at the touch position and clears
    /// the caller's Is_Effect flag.
    /// </summary>
    private void Input_Hit(int Sound_Self, int Sound_Other, Vector3 Position, ref bool Is_Effect)
    {
        mag.sound.Drum_Kit(Sound_Self);
        mag.multi.passage.Sound(Sound_Other, mag.player.phy.position.world);
        Input_Effect(Position);
        False(ref Is_Effect);
    }

    /// <summary>
    /// Every piece handler runs the same steps in order: notify the player state of a hit, start
    /// the piece animation, then play the sound and effect.
    /// </summary>
    public void Input_Hi_Hats(Vector3 Position, ref bool Is_Effect)
    {
        mag.player._state.special.tile.instrument.Drum_Kit__Hit();
        Input_Cymbal(_cymbal._id.hi_Hats);
        Input_Hit(_Sound._id.se.drum_Kit.self.hi_Hats, _Sound._id.se.drum_Kit.other.hi_Hats, Position, ref Is_Effect);
    }

    public void Input_Cymbal_Crash(Vector3 Position, ref bool Is_Effect)
    {
        mag.player._state.special.tile.instrument.Drum_Kit__Hit();
        Input_Cymbal(_cymbal._id.crash);
        Input_Hit(_Sound._id.se.drum_Kit.self.crash, _Sound._id.se.drum_Kit.other.crash, Position, ref Is_Effect);
    }

    public void Input_Tom_Snare(Vector3 Position, ref bool Is_Effect)
    {
        mag.player._state.special.tile.instrument.Drum_Kit__Hit();
        Input_Drum(_drum._id.tom_Snare, cls.tom_Snare_Pivot, -1f);
        Input_Hit(_Sound._id.se.drum_Kit.self.snare, _Sound._id.se.drum_Kit.other.snare, Position, ref Is_Effect);
    }

    public void Input_Bass(Vector3 Position, ref bool Is_Effect)
    {
        mag.player._state.special.tile.instrument.Drum_Kit__Hit();
        // The bass pushes its pivot up by 1, while the snare and toms push theirs down by 1.
        Input_Drum(_drum._id.bass, cls.bass_Pivot, 1f);
        Input_Hit(_Sound._id.se.drum_Kit.self.kick, _Sound._id.se.drum_Kit.other.kick, Position, ref Is_Effect);
    }

    public void Input_Tom_Small(Vector3 Position, ref bool Is_Effect)
    {
        mag.player._state.special.tile.instrument.Drum_Kit__Hit();
        Input_Drum(_drum._id.tom_Small, cls.tom_Small_Pivot, -1f);
        Input_Hit(_Sound._id.se.drum_Kit.self.tom_Small, _Sound._id.se.drum_Kit.other.tom_Small, Position, ref Is_Effect);
    }

    public void Input_Tom_Medium(Vector3 Position, ref bool Is_Effect)
    {
        mag.player._state.special.tile.instrument.Drum_Kit__Hit();
        Input_Drum(_drum._id.tom_Medium, cls.tom_Medium_Pivot, -1f);
        Input_Hit(_Sound._id.se.drum_Kit.self.tom_Medium, _Sound._id.se.drum_Kit.other.tom_Medium, Position, ref Is_Effect);
    }

    public void Input_Tom_Floor(Vector3 Position, ref bool Is_Effect)
    {
        mag.player._state.special.tile.instrument.Drum_Kit__Hit();
        Input_Drum(_drum._id.tom_Floor, cls.tom_Floor_Pivot, -1f);
        Input_Hit(_Sound._id.se.drum_Kit.self.tom_Floor, _Sound._id.se.drum_Kit.other.tom_Floor, Position, ref Is_Effect);
    }

    public void Input_Cymbal_Ride(Vector3 Position, ref bool Is_Effect)
    {
        mag.player._state.special.tile.instrument.Drum_Kit__Hit();
        Input_Cymbal(_cymbal._id.ride);
        Input_Hit(_Sound._id.se.drum_Kit.self.ride, _Sound._id.se.drum_Kit.other.ride, Position, ref Is_Effect);
    }

    private void Input_Effect(Vector3 Position)
    {
        // Drops Z because the ring effect takes a 2D position.
        Vector2 position = new Vector2(Position.x, Position.y);
        mag.ui.eff._Set(mag.ui.eff._id.ring, position, mag.ui.eff._ring._id.drum_Kit);
    }

    private void Input_Cymbal(int Cymbal_Id)
    {
        // A re-hit while swinging restarts from the first key, and the first frame is applied at
        // once rather than waiting for _Update.
        True(ref cymbals[Cymbal_Id].active);
        Zero(ref cymbals[Cymbal_Id].step);
        Zero(ref cymbals[Cymbal_Id].timer);

        Cymbal_Pivot_Set(Cymbal_Id);
        Cymbal_Refresh(cymbal_Pivot, Cymbal_Id);
    }

    private void Input_Drum(int Drum_Id, GameObject Pivot, float Value)
    {
        True(ref drums[Drum_Id].active);
        Zero(ref drums[Drum_Id].timer);
        // The offset stays until _Update sees the timer expire.
        PosSetY(Pivot, Value);
    }

    public bool Term_Active()
    {
        // True only while gameplay is in its active state and the kit is open.
        return mag.main.state == _State.gameplay.active && active;
    }

    public bool Term_Active_Sound()
    {
        // False only when the kit is open and the instrument's sound setting is off; true whenever
        // the kit is closed.
        return !(active && !instrument._setting.sound);
    }
}
