/*
 * Draws pulsing light-circle sprites over glowing tiles. The effects list is emptied by Clear,
 * filled by Check or Add, and turned into sprites by Set, which pairs each entry with the pooled
 * object at the same index in objects, creating objects as needed and hiding extras. _Update runs
 * one four-step pulse shared by every circle: hold full, fade down, hold at minimum, fade back up.
 * It also destroys surplus pooled objects one at a time. Init must run first, because it assigns
 * the circle effect id and builds the curves and colors that the pulse reads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Tile_Sprite__Effect : MyBehaviour
{
    /// <summary>
    /// Pairs a pooled GameObject with its Tile__Effect component, so later steps reach the sprite,
    /// root and obj without another GetComponent call.
    /// </summary>
    public class Objects
    {
        public GameObject obj;
        public Tile__Effect _class;
    }
    /// <summary>
    /// Holds the countdown that paces destruction of surplus pooled objects: at most one per
    /// interval of time seconds (5).
    /// </summary>
    public class Recycle
    {
        public float timer;
        public readonly float time = 5.0f;
    }
    /// <summary>
    /// One requested effect: the tile's world coordinates, which effect to draw, and the tile id
    /// that later selects the offset, color, size and depth.
    /// </summary>
    public class Effects
    {
        public int x;
        public int y;
        public int effect_Id;
        public int tile_Id;
    }
    /// <summary>
    /// Holds the numeric ids of the effect kinds, assigned in Init_Id_Array and compared against
    /// Effects.effect_Id.
    /// </summary>
    public class _Id
    {
        public class Light
        {
            public int circle;
        }
        public Light light = new Light();
    }
    /// <summary>
    /// Shared state of the pulse. Every circle reads the same step and timer, so all lights on
    /// screen pulse in sync.
    /// </summary>
    public class _Light
    {
        public class _Time
        {
            /// <summary>
            /// Step 1 and step 3 hold for stay seconds, and steps 2 and 4 animate for fade seconds,
            /// so one full cycle lasts 0.5 + 1.0 + 0.5 + 1.0 = 3.0 seconds.
            /// </summary>
            public readonly float stay = 0.5f;
            public readonly float fade = 1.0f;
        }
        /// <summary>
        /// Set by Add when a circle is requested and cleared by Clear. While false, Light_Update
        /// does nothing and the step and timer stay frozen.
        /// </summary>
        public bool active;
        /// <summary>
        /// Current pulse step, kept in the range 1 to step_Max (4) by Term_Timer_Step_Loop.
        /// </summary>
        public int step = 1;
        public int step_Max = 4;
        public float timer;
        public float time;
        public _Time _time = new _Time();
        public readonly float scale_Min = 0.9f;
        /// <summary>
        /// Computed in Init_Light as alpha * alpha_Offset_Ratio, which is 0.35 * 0.8 = 0.28.
        /// </summary>
        public float alpha_Min;
        public readonly float alpha_Offset_Ratio = 0.8f;
        public AnimationCurve anim_Scale;
        public AnimationCurve anim_Alpha;
        /// <summary>
        /// Pixel offsets added to a tile's display position so the circle sits on the glowing part
        /// of each tile kind. Each pair is (x, y).
        /// </summary>
        public class Position
        {
            public class Nature
            {
                public class Fire
                {
                    public Vector2 small = new Vector2(8, -12.5f);
                    public Vector2 middle = new Vector2(8, -11.5f);
                    public Vector2 large = new Vector2(8, -8);
                }
                public Fire fire = new Fire();
                public Vector2 flower = new Vector2(8, -10.5f);
                public class Mushroom
                {
                    public Vector2 small = new Vector2(8, -10.5f);
                    public Vector2 middle = new Vector2(8, -9.5f);
                }
                public Mushroom mushroom = new Mushroom();
                public Vector2 coral = new Vector2(8, -8.5f);
            }
            public Nature nature = new Nature();
            public class Village
            {
                public class Campfire
                {
                    public Vector2 small = new Vector2(8, -12);
                    public Vector2 middle = new Vector2(8, -9);
                    public Vector2 large = new Vector2(8, -8.5f);
                }
                public Campfire campfire = new Campfire();
                public class Torch
                {
                    public Vector2 front = new Vector2(8, -6.5f);
                    public Vector2 left = new Vector2(11, -6.5f);
                    public Vector2 right = new Vector2(5, -6.5f);
                }
                public Torch torch = new Torch();
            }
            public Village village = new Village();
            public class Home
            {
                public Vector2 bed_Lamp = new Vector2(8, -8.5f);
                public Vector2 potting = new Vector2(8, -4.5f);
            }
            public Home home = new Home();
            public class Park
            {
                public Vector2 lamp = new Vector2(8, -3);
            }
            public Park park = new Park();
            public class Street
            {
                public Vector2 light = new Vector2(8, -5);
            }
            public Street street = new Street();
            public class Restaurant
            {
                public Vector2 cake_Birthday = new Vector2(8, -7.5f);
            }
            public Restaurant restaurant = new Restaurant();
            public class Workshop
            {
                public Vector2 light_Fire = new Vector2(8, -9);
            }
            public Workshop workshop = new Workshop();
            public class Factory
            {
                public class Bulb
                {
                    public Vector2 bottom = new Vector2(8, -9.5f);
                    public Vector2 top = new Vector2(8, -7.5f);
                    public Vector2 left = new Vector2(7.5f, -8);
                    public Vector2 right = new Vector2(9.5f, -8);
                }
                public Bulb bulb = new Bulb();
            }
            public Factory factory = new Factory();
            public class Japanese
            {
                public Vector2 stone_Light = new Vector2(8, -9);
                public Vector2 lantern_Standard = new Vector2(8, -8);
            }
            public Japanese japanese = new Japanese();
        }
        public Position position = new Position();
        /// <summary>
        /// Filled from _Palette in Init_Light, because these are not readonly and start as default
        /// colors.
        /// </summary>
        public class _Color
        {
            public Color red;
            public Color orange_A;
            public Color yellow;
            public Color green;
            public Color blue;
            public Color purple;
            public Color pink;
            public Color white;
        }
        public _Color _color = new _Color();
        public class Circle
        {
            /// <summary>
            /// Sprite sizes passed to Sprite_Size. Only small, middle and large are chosen by
            /// Light_Circle_Set_Size.
            /// </summary>
            public class Size
            {
                public readonly int mini = 16;
                public readonly int small = 24;
                public readonly int middle = 32;
                public readonly int large = 48;
            }
            public Size size = new Size();
            public string sprite_Name = "Tile_Effect_Light_Circle";
        }
        public Circle circle = new Circle();
        public readonly float alpha = 0.35f;
    }

    public Manager mag;
    public Tile_Sprite__Manager ts;

    public GameObject root;
    public GameObject prefab;
    /// <summary>
    /// Pool of effect objects. Index a serves effects[a], so this list is never shorter than
    /// effects after Set runs.
    /// </summary>
    public List<Objects> objects = new List<Objects>();
    public Recycle recycle = new Recycle();
    public List<Effects> effects = new List<Effects>();
    public _Id _id = new _Id();
    public _Light _light = new _Light();

    //Init
    public void Init()
    {
        // The id must be assigned before any Add, because Add and Set_Effect compare effect ids
        // against _id.light.circle.
        Init_Id_Array();
        Init_Light();
    }

    void Init_Id_Array()
    {
        // The counter starts at -1 and is handed to Order, which assigns the circle id from it.
        int id = -1;
        Order(ref id, ref _id.light.circle);
    }

    //Update
    public void _Update()
    {
        // The light pulse advances before recycling. Both run every call, even when no effects
        // exist.
        Light_Update();
        Update_Recycle();
    }

    //Recycle
    void Update_Recycle()
    {
        // Recycling only starts once the pool has surplus, so a pool that exactly matches its
        // effects is never shrunk.
        if (Term_Recycle() == true)
        {
            if (Term_Timer(ref recycle.timer, recycle.time, true) == true)
            {
                // Always destroys the last object, which sits at an index at or beyond
                // effects.Count, so it is one that Set has already deactivated. Example: with 3
                // effects and 6 objects, one object goes per interval until 3 remain.
                int obj_List_Max = objects.Count - 1;
                Destroy(objects[obj_List_Max].obj);
                // When the last object is destroyed, the list is replaced by a fresh empty one
                // rather than having its element removed.
                if (objects.Count > 1) { objects.RemoveAt(obj_List_Max); }
                else { objects = new List<Objects>(); }
            }
        }
    }

    /// <summary>
    /// Returns true when the pool is non-empty and either no effects are requested or there are
    /// more objects than effects. An empty pool never recycles.
    /// </summary>
    bool Term_Recycle()
    {
        if (objects.Count > 0)//活性中
        {
            if (effects.Count > 0)//エフェクトを使用中
            {
                if (objects.Count > effects.Count) { return true; }//余剰
            }
            else { return true; }//エフェクト未使用
        }
        return false;
    }

    public void Clear()
    {
        // Only the request list is emptied. The pooled objects stay alive and visible until the
        // next Set deactivates them or the recycler destroys them.
        effects.Clear();
        False(ref _light.active);
    }

    //Add
    public void Check(Tile__Manager.Tile[,,] Tiles, int Id, int X, int Y)
    {
        // Nothing is added while the light graphic setting is off, so no circles are drawn.
        if (Global.setting.graphic.is_Light == true)
        {
            // The tile definition's depth selects which layer of the Tiles array holds this tile's
            // effect flag and toggle state.
            int depth = _Tile.tiles[Id].depth;
            int state = Tiles[X, Y, depth].toggle.state;

            // Birthday cakes light up regardless of the tile's effect flag or toggle state.
            if (ts._food.Term_Cake_Birthday(Id) == true)
            {
                Add(X, Y, _id.light.circle, Id);
            }
            else
            {
                // All other light sources need the tile's effect flag set.
                if (Tiles[X, Y, depth].effect == true)
                {
                    // Tiles in this group glow whenever the effect flag is on.
                    if (ts._nature_Element.Term__Fire(Id) == true ||
                        ts._nature_Object.Term__Flower__Light(Id) == true ||
                        ts._nature_Object.Term__Feces__Combine__Light(Id) == true ||
                        ts._nature_Object.Term__Mushroom__Light(Id) == true ||
                        ts._nature_Object.Term__Coral__Light(Id) == true ||
                        ts._village.Term__Campfire(Id) == true ||
                        ts._village.Term__Torch__Fire(Id) == true ||
                        ts._home_Garden.Term__Potting__Light(Id) == true ||
                        ts._workshop.Term__Light_Fire(Id) == true)
                    {
                        Add(X, Y, _id.light.circle, Id);
                    }
                    //on状態のとき
                    else if (ts._home_Object.Term__Bed_Lamp(Id) == true ||
                             ts._park.Term__Lamp(Id) == true ||
                             ts._street.Term_Light(Id) == true ||
                             ts._factory.Term_Bulb(Id) == true ||
                             ts._japanese_Frame.Term_Stone_Light(Id) == true ||
                             ts._japanese_Object.Term_Lantern_Standard(Id) == true)
                    {
                        // Switchable lamps glow only while their toggle state equals on.
                        if (state == on) { Add(X, Y, _id.light.circle, Id); }
                    }
                }
            }
        }
    }

    public void Add(int X, int Y, int Effect_Id, int Tile_Id)
    {
        // Entries are appended without checking for duplicates, so the same tile passed twice
        // produces two circles.
        effects.Add(new Effects());
        int list_Max = effects.Count - 1;
        effects[list_Max] = new Effects();
        Set(ref effects[list_Max].x, X);
        Set(ref effects[list_Max].y, Y);
        Set(ref effects[list_Max].effect_Id, Effect_Id);
        Set(ref effects[list_Max].tile_Id, Tile_Id);

        // Turns the pulse on as soon as any circle is requested. Other effect ids leave it
        // unchanged.
        if (Effect_Id == _id.light.circle) { True(ref _light.active); }
    }

    //Set
    public void Set()
    {
        if (effects.Count > 0)
        {
            for (int a = 0; a < effects.Count; a++)
            {
                // Because a climbs by one and at most one object is added per pass, the new object
                // lands at index a and the indices stay aligned.
                if (objects.Count <= a) { Set_Add_Object(a); }
                Set_Effect(a);
            }
        }

        if (objects.Count > effects.Count)
        {
            // Objects beyond the request count are hidden but kept, so they can be reused by a
            // later Set or destroyed by Update_Recycle.
            for (int a = effects.Count; a < objects.Count; a++)//余ってるものを非活性化
            {
                Active(objects[a].obj, false);
            }
        }
    }

    void Set_Add_Object(int List_Id)
    {
        // An empty placeholder is appended first. The check below holds when List_Id equals the
        // old Count, and the placeholder is then replaced with a fully built entry.
        objects.Add(new Objects());
        if (objects.Count > List_Id)
        {
            objects[List_Id] = new Objects();
            ObjInstantiate(ref objects[List_Id].obj, prefab, root, "Tile_Effect");
            objects[List_Id]._class = objects[List_Id].obj.GetComponent<Tile__Effect>();
            // Every new object starts on the front effect depth. Light_Circle_Set_Depth may move
            // it to the back.
            Sprite_Depth(ref objects[List_Id]._class.sprite, _Sprite.depth.tile_Effect_Front);
        }
    }

    void Set_Effect(int List_Id)
    {
        // Only circle effects have a setup path. An entry with any other id leaves its pooled
        // object untouched.
        if (effects.Count > List_Id)
        {
            if (effects[List_Id].effect_Id == _id.light.circle) { Light_Circle_Set(List_Id); }
        }
    }

    //Light_Init
    void Init_Light()
    {
        // Uses the current step, 1 on a fresh instance, so the first hold lasts stay seconds.
        Light_Update_Time_Set();
        // Scale falls linearly from 1 at time 0 to 0.9 at time fade (1.0). Example: at time 0.5
        // the scale is 0.95.
        _light.anim_Scale = AnimationCurve.Linear(0, 1, _light._time.fade, _light.scale_Min);
        _light.alpha_Min = _light.alpha * _light.alpha_Offset_Ratio;
        // Alpha falls linearly from 0.35 to 0.28 over the same second. Example: at time 0.5 the
        // alpha is 0.315.
        _light.anim_Alpha = AnimationCurve.Linear(0, _light.alpha, _light._time.fade, _light.alpha_Min);

        _light._color.red = _Palette._red._2_25;
        _light._color.orange_A = _Palette._orange.a._2;
        _light._color.yellow = _Palette._yellow._1_5;
        _light._color.green = _Palette._green.light;
        _light._color.blue = _Palette._blue.light;
        _light._color.purple = _Palette._purple._light._1;
        _light._color.pink = _Palette._pink.a._1;
        _light._color.white = _Palette.white;
    }

    //Light_Update
    void Light_Update()
    {
        if (_light.active == true)
        {
            // When the step changes, the new step's duration is loaded and every circle jumps to
            // that step's values.
            if (Term_Timer_Step_Loop(ref _light.step, 1, _light.step_Max, ref _light.timer, _light.time, true) == true)//指定した時間経過したらstepを＋１する
            {
                // Light_Update_Time_Set must run after the step changes, because it reads the new
                // step to choose between the stay and fade durations.
                Light_Update_Time_Set();
                Light_Update_Refresh();
            }
            else if (Term_Light_Update_Step_Fade() == true) { Light_Update_Refresh(); }//fadeのアニメーションの継続
        }
    }

    /// <summary>
    /// Steps 1 and 3 are holds that last stay seconds. Steps 2 and 4 are fades that last fade
    /// seconds.
    /// </summary>
    void Light_Update_Time_Set()
    {
        if (_light.step == 1 || _light.step == 3) { Set(ref _light.time, _light._time.stay); }//stayの滞在時間を設定
        else { Set(ref _light.time, _light._time.fade); }//fadeの滞在時間を設定
    }

    /// <summary>
    /// Applies the current step's scale and alpha to every circle entry, using the entry index as
    /// the pool index.
    /// </summary>
    void Light_Update_Refresh()
    {
        if (effects.Count > 0)
        {
            for (int a = 0; a < effects.Count; a++)
            {
                if (effects[a].effect_Id == _id.light.circle) { Light_Circle_Refresh(a); }
            }
        }
    }

    /// <summary>
    /// True during the fade steps, when scale and alpha change every frame and need a refresh.
    /// Holds need a refresh only when the step changes.
    /// </summary>
    bool Term_Light_Update_Step_Fade()
    {
        if (_light.step == 2 || _light.step == 4) { return true; }
        return false;
    }

    //Light_Set
    void Light_Circle_Set(int List_Id)
    {
        // Skips entries with no pooled object, so calling this before Set has created one does
        // nothing.
        if (objects.Count > List_Id)
        {
            // The object is reactivated first, because Set may have hidden it on an earlier pass
            // when there were fewer effects.
            Active(objects[List_Id].obj, true);
            Light_Circle_Set_Position(List_Id);
            Sprite_Refresh(ref objects[List_Id]._class.sprite, _light.circle.sprite_Name, 0);
            Light_Circle_Set_Color(List_Id);
            Light_Circle_Set_Size(List_Id);
            Light_Circle_Set_Depth(List_Id);
            // Applies the current pulse values right away, so a new circle matches the others
            // instead of waiting for the next step change.
            Light_Circle_Refresh(List_Id);
        }
    }

    void Light_Circle_Set_Position(int List_Id)
    {
        int tile_X = 0;
        int tile_Y = 0;
        // Converts the tile's world coordinates into display tile coordinates, which are written
        // into tile_X and tile_Y through ref.
        mag.converter.Position__Tile_World__To__Tile_Display(ref tile_X, ref tile_Y, effects[List_Id].x, effects[List_Id].y);
        Vector2 pos = MyExtension.TPS(new Vector2(tile_X, tile_Y));

        // The first matching tile kind adds its offset, so the order of the tests decides which
        // offset wins for an id that matches several of them. A tile matching none keeps the bare
        // tile position. Example: a small fire adds (8, -12.5).
        int tile_Id = effects[List_Id].tile_Id;
        if (ts._nature_Element.Term__Fire__Small(tile_Id) == true) { PosAdd(ref pos, _light.position.nature.fire.small); }
        else if (ts._nature_Element.Term__Fire__Middle(tile_Id) == true) { PosAdd(ref pos, _light.position.nature.fire.middle); }
        else if (ts._nature_Element.Term__Fire__Large(tile_Id) == true) { PosAdd(ref pos, _light.position.nature.fire.large); }
        else if (ts._nature_Object.Term__Flower(tile_Id) == true) { PosAdd(ref pos, _light.position.nature.flower); }
        else if (ts._nature_Object.Term__Feces__Combine__Light(tile_Id) == true) { PosAdd(ref pos, _light.position.home.potting); }//Potting参照
        else if (ts._nature_Object.Term__Mushroom__Light__Small(tile_Id) == true) { PosAdd(ref pos, _light.position.nature.mushroom.small); }
        else if (ts._nature_Object.Term__Mushroom__Light__Middle(tile_Id) == true) { PosAdd(ref pos, _light.position.nature.mushroom.middle); }
        else if (ts._nature_Object.Term__Coral__Light(tile_Id) == true) { PosAdd(ref pos, _light.position.nature.coral); }
        else if (ts._village.Term__Campfire__Small(tile_Id) == true) { PosAdd(ref pos, _light.position.village.campfire.small); }
        else if (ts._village.Term__Campfire__Middle(tile_Id) == true) { PosAdd(ref pos, _light.position.village.campfire.middle); }
        else if (ts._village.Term__Campfire__Large(tile_Id) == true) { PosAdd(ref pos, _light.position.village.campfire.large); }
        else if (ts._village.Term__Torch__Front(tile_Id) == true) { PosAdd(ref pos, _light.position.village.torch.front); }
        else if (ts._village.Term__Torch__Left(tile_Id) == true) { PosAdd(ref pos, _light.position.village.torch.left); }
        else if (ts._village.Term__Torch__Right(tile_Id) == true) { PosAdd(ref pos, _light.position.village.torch.right); }
        else if (ts._home_Object.Term__Bed_Lamp(tile_Id) == true) { PosAdd(ref pos, _light.position.home.bed_Lamp); }
        else if (ts._home_Garden.Term__Potting__Light(tile_Id) == true) { PosAdd(ref pos, _light.position.home.potting); }
        else if (ts._park.Term__Lamp(tile_Id) == true) { PosAdd(ref pos, _light.position.park.lamp); }
        else if (ts._street.Term_Light(tile_Id) == true) { PosAdd(ref pos, _light.position.street.light); }
        else if (ts._food.Term_Cake_Birthday(tile_Id) == true) { PosAdd(ref pos, _light.position.restaurant.cake_Birthday); }
        else if (ts._workshop.Term__Light_Fire(tile_Id) == true) { PosAdd(ref pos, _light.position.workshop.light_Fire); }
        else if (ts._factory.Term_Bulb_Bottom(tile_Id) == true) { PosAdd(ref pos, _light.position.factory.bulb.bottom); }
        else if (ts._factory.Term_Bulb_Top(tile_Id) == true) { PosAdd(ref pos, _light.position.factory.bulb.top); }
        else if (ts._factory.Term_Bulb_Left(tile_Id) == true) { PosAdd(ref pos, _light.position.factory.bulb.left); }
        else if (ts._factory.Term_Bulb_Right(tile_Id) == true) { PosAdd(ref pos, _light.position.factory.bulb.right); }
        else if (ts._japanese_Frame.Term_Stone_Light(tile_Id) == true) { PosAdd(ref pos, _light.position.japanese.stone_Light); }
        else if (ts._japanese_Object.Term_Lantern_Standard(tile_Id) == true) { PosAdd(ref pos, _light.position.japanese.lantern_Standard); }
        // The offset position is applied to the effect's root transform rather than to the sprite
        // itself.
        PosSet(objects[List_Id]._class.root, pos);
    }

    void Light_Circle_Set_Color(int List_Id)
    {
        // The first matching color wins. If no color test matches, no color is applied, so a
        // reused pooled sprite is not recoloured here.
        int tile_Id = effects[List_Id].tile_Id;
        if (Term_Light_Color_Red(tile_Id) == true) { Sprite_Color(ref objects[List_Id]._class.sprite, _light._color.red); }
        else if (Term_Light_Color_Orange_A(tile_Id) == true) { Sprite_Color(ref objects[List_Id]._class.sprite, _light._color.orange_A); }
        else if (Term_Light_Color_Yellow(tile_Id) == true) { Sprite_Color(ref objects[List_Id]._class.sprite, _light._color.yellow); }
        else if (Term_Light_Color_Green(tile_Id) == true) { Sprite_Color(ref objects[List_Id]._class.sprite, _light._color.green); }
        else if (Term_Light_Color_Blue(tile_Id) == true) { Sprite_Color(ref objects[List_Id]._class.sprite, _light._color.blue); }
        else if (Term_Light_Color_Purple(tile_Id) == true) { Sprite_Color(ref objects[List_Id]._class.sprite, _light._color.purple); }
        else if (Term_Light_Color_Pink(tile_Id) == true) { Sprite_Color(ref objects[List_Id]._class.sprite, _light._color.pink); }
        else if (Term_Light_Color_White(tile_Id) == true) { Sprite_Color(ref objects[List_Id]._class.sprite, _light._color.white); }
    }

    void Light_Circle_Set_Size(int List_Id)
    {
        // Small is 24, middle is 32 and large is 48, tested in that order. An id matching none of
        // them gets no size call.
        int tile_Id = effects[List_Id].tile_Id;
        if (Term_Light_Size_Small(tile_Id) == true) { Sprite_Size(ref objects[List_Id]._class.sprite, _light.circle.size.small); }
        else if (Term_Light_Size_Middle(tile_Id) == true) { Sprite_Size(ref objects[List_Id]._class.sprite, _light.circle.size.middle); }
        else if (Term_Light_Size_Large(tile_Id) == true) { Sprite_Size(ref objects[List_Id]._class.sprite, _light.circle.size.large); }
    }

    void Light_Circle_Set_Depth(int List_Id)
    {
        int tile_Id = effects[List_Id].tile_Id;
        // Only park lamps draw their circle behind the tile. Everything else is reset to the
        // front, which matters when a pooled object is reused.
        if (Term_Light_Depth_Back(tile_Id) == true) { Sprite_Depth(ref objects[List_Id]._class.sprite, _Sprite.depth.tile_Effect_Back); }
        else { Sprite_Depth(ref objects[List_Id]._class.sprite, _Sprite.depth.tile_Effect_Front); }
    }

    //Light_Refresh
    void Light_Circle_Refresh(int List_Id)
    {
        // Step 1 holds at full scale 1 and alpha 0.35. Step 3 holds at the minimum, scale 0.9 and
        // alpha 0.28.
        if (_light.step == 1) { Light_Circle_Refresh_(List_Id, 1, _light.alpha); }
        else if (_light.step == 2) { Light_Circle_Refresh_(List_Id, _light.anim_Scale.Evaluate(_light.timer), _light.anim_Alpha.Evaluate(_light.timer)); }
        else if (_light.step == 3) { Light_Circle_Refresh_(List_Id, _light.scale_Min, _light.alpha_Min); }
        else if (_light.step == 4) { float time_ = _light._time.fade - _light.timer; Light_Circle_Refresh_(List_Id, _light.anim_Scale.Evaluate(time_), _light.anim_Alpha.Evaluate(time_)); }
    }

    /// <summary>
    /// Scale goes to the Tile__Effect's obj and alpha goes to its sprite, so the size set by
    /// Sprite_Size is multiplied by the pulse scale.
    /// </summary>
    void Light_Circle_Refresh_(int List_Id, float Scale, float Alpha) { ScaleSet(objects[List_Id]._class.obj, Scale); Sprite_Alpha(ref objects[List_Id]._class.sprite, Alpha); }

    //呼び出し時のみ処理
    public bool Term_Light_Tile_Effect(float Position_Tile_Y) { if (mag.bg.period.Term__Night() == true || mag.tile.Under__Horizon(Position_Tile_Y) == true) { return true; } return false; }

    bool Term_Light_Color_Red(int Id)
    {
        // Besides the tile-family tests, one specific lantern id is matched directly. The Japanese
        // lanterns are colored by exact id rather than through ts.
        if (ts._nature_Element.Term__Fire__Color__Red(Id) == true ||
            ts._village.Term__Campfire__Color__Red(Id) == true ||
            ts._village.Term__Torch__Color__Fire__Red(Id) == true ||
            Id == _Tile.id.japanese._object.lantern.standard.red)
        { return true; }
        return false;
    }

    bool Term_Light_Color_Orange_A(int Id)
    {
        // Only the ornage_A lantern uses this color. The ornage_B lantern falls through to the
        // yellow test.
        if (Id == _Tile.id.japanese._object.lantern.standard.ornage_A) { return true; }
        return false;
    }

    bool Term_Light_Color_Yellow(int Id)
    {
        // Orange fire and the birthday cake are grouped with yellow, so they are drawn in the
        // yellow palette color.
        if (ts._nature_Element.Term__Fire__Color__Orange(Id) == true ||
            ts._nature_Object.Term__Mushroom__Light__Yellow(Id) == true ||
            ts._nature_Object.Term__Coral__Light__Yellow(Id) == true ||
            ts._village.Term__Campfire__Color__Yellow(Id) == true ||
            ts._village.Term__Torch__Color__Fire__Yellow(Id) == true ||
            ts._home_Object.Term__Bed_Lamp__Top__Yellow(Id) == true ||
            ts._park.Term__Lamp__Yellow(Id) == true ||
            ts._street.Term_Light_Yellow(Id) == true ||
            ts._food.Term_Cake_Birthday(Id) == true ||
            ts._workshop.Term__Light_Fire__Light__Yellow(Id) == true ||
            ts._factory.Term_Bulb_Yellow(Id) == true ||
            ts._japanese_Frame.Term_Stone_Light_Yellow(Id) == true ||
            Id == _Tile.id.japanese._object.lantern.standard.ornage_B)
        { return true; }
        return false;
    }

    bool Term_Light_Color_Green(int Id)
    {
        // Green and blue are reached only after the red, orange and yellow tests fail, so an id
        // matching an earlier test never becomes green.
        if (ts._nature_Element.Term__Fire__Color__Green(Id) == true ||
            ts._nature_Object.Term__Flower__Light__Color__Green(Id) == true ||
            ts._nature_Object.Term__Feces__Combine__Light__Green(Id) == true ||
            ts._nature_Object.Term__Mushroom__Light__Green(Id) == true ||
            ts._nature_Object.Term__Coral__Light__Green(Id) == true ||
            ts._village.Term__Campfire__Color__Green(Id) == true ||
            ts._village.Term__Torch__Color__Fire__Green(Id) == true ||
            ts._home_Garden.Term__Potting__Flower__Single__Green(Id) == true ||
            ts._park.Term__Lamp__Green(Id) == true ||
            Id == _Tile.id.japanese._object.lantern.standard.green_A)
        { return true; }
        return false;
    }

    bool Term_Light_Color_Blue(int Id)
    {
        if (ts._nature_Element.Term__Fire__Color__Blue(Id) == true ||
            ts._nature_Object.Term__Flower__Light__Color__Blue(Id) == true ||
            ts._nature_Object.Term__Feces__Combine__Light__Blue(Id) == true ||
            ts._nature_Object.Term__Mushroom__Light__Blue(Id) == true ||
            ts._nature_Object.Term__Coral__Light__Blue(Id) == true ||
            ts._village.Term__Campfire__Color__Blue(Id) == true ||
            ts._village.Term__Torch__Color__Fire__Blue(Id) == true ||
            ts._home_Garden.Term__Potting__Flower__Single__Blue(Id) == true ||
            ts._park.Term__Lamp__Blue(Id) == true ||
            ts._workshop.Term__Light_Fire__Light__Blue(Id) == true ||
            ts._japanese_Frame.Term_Stone_Light_Blue(Id) == true ||
            Id == _Tile.id.japanese._object.lantern.standard.blue_B)
        { return true; }
        return false;
    }

    bool Term_Light_Color_Purple(int Id)
    {
        if (ts._nature_Element.Term__Fire__Color__Purple(Id) == true ||
            ts._village.Term__Campfire__Color__Purple(Id) == true ||
            ts._village.Term__Torch__Color__Fire__Purple(Id) == true ||
            Id == _Tile.id.japanese._object.lantern.standard.purple_B)
        { return true; }
        return false;
    }

    bool Term_Light_Color_Pink(int Id)
    {
        // Pink is matched by a single lantern id and no tile-family test.
        if (Id == _Tile.id.japanese._object.lantern.standard.pink_B) { return true; }
        return false;
    }

    bool Term_Light_Color_White(int Id)
    {
        // White is the last color tested, so it applies only to ids that every earlier color test
        // rejected.
        if (ts._nature_Object.Term__Coral__Light__White(Id) == true ||
            ts._home_Object.Term__Bed_Lamp__Top__White(Id) == true ||
            ts._park.Term__Lamp__White(Id) == true ||
            ts._street.Term_Light_White(Id) == true ||
            ts._factory.Term_Bulb_White(Id) == true ||
            Id == _Tile.id.japanese._object.lantern.standard.white)
        { return true; }
        return false;
    }

    bool Term_Light_Size_Small(int Id)
    {
        // All torches, potting lights, park lamps, cakes and factory bulbs get the small circle,
        // whatever their individual variant.
        if (ts._nature_Element.Term__Fire__Small(Id) == true ||
            ts._nature_Object.Term__Flower__Light__Size__Small(Id) == true ||
            ts._nature_Object.Term__Feces__Combine__Light(Id) == true ||
            ts._nature_Object.Term__Mushroom__Light__Small(Id) == true ||
            ts._village.Term__Campfire__Small(Id) == true ||
            ts._village.Term__Torch__Fire(Id) == true ||
            ts._home_Garden.Term__Potting__Light(Id) == true ||
            ts._park.Term__Lamp(Id) == true ||
            ts._food.Term_Cake_Birthday(Id) == true ||
            ts._factory.Term_Bulb(Id) == true)
        { return true; }
        return false;
    }

    bool Term_Light_Size_Middle(int Id)
    {
        // Coral lights, stone lights and standard lanterns are matched as whole families here, so
        // they always get the middle size.
        if (ts._nature_Element.Term__Fire__Middle(Id) == true ||
            ts._nature_Object.Term__Flower__Light__Size__Middle(Id) == true ||
            ts._nature_Object.Term__Mushroom__Light__Middle(Id) == true ||
            ts._nature_Object.Term__Coral__Light(Id) == true ||
            ts._village.Term__Campfire__Middle(Id) == true ||
            ts._japanese_Frame.Term_Stone_Light(Id) == true ||
            ts._japanese_Object.Term_Lantern_Standard(Id) == true)
        { return true; }
        return false;
    }

    bool Term_Light_Size_Large(int Id)
    {
        // Bed lamps, street lights and workshop light fire use the large circle of 48.
        if (ts._nature_Element.Term__Fire__Large(Id) == true ||
            ts._village.Term__Campfire__Large(Id) == true ||
            ts._home_Object.Term__Bed_Lamp(Id) == true ||
            ts._street.Term_Light(Id) == true ||
            ts._workshop.Term__Light_Fire(Id) == true)
        { return true; }
        return false;
    }

    bool Term_Light_Depth_Back(int Id)
    {
        // Park lamps are the only tiles whose circle is drawn behind the tile.
        if (ts._park.Term__Lamp(Id) == true) { return true; }
        return false;
    }
}
