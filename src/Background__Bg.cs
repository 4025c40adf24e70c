/*
 * Builds, fades and tracks the scrolling backdrop: one of five backgrounds (mountain, forest,
 * city, desert, planet), each tiled three times under a shared root. Init__First gives every
 * background, step and depth an index; then Init__Second shows the current id at once. After that,
 * _Set fades the old background out and the new one in, and _Update must run every frame to drive
 * both fades. Mountain, forest and city are "complex" backgrounds with a back and a front layer,
 * so weather or period can cross-fade their atlas. Desert and planet are "singular" backgrounds
 * with one layer that only fades. Each background keeps its own step and timer, so one background
 * can fade out while another fades in.
 */
using System;
using UnityEngine;

public class Background__Bg : MyBehaviour
{
    /// <summary>
    /// Gives access to the player, tile world, multiplayer, data, sound and other systems that this
    /// class reads and calls.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Supplies the current period id and its id constants, which decide the city atlas.
    /// </summary>
    public Background__Period period;
    /// <summary>
    /// Supplies the current weather id and its id constants, which decide the mountain and forest
    /// atlases.
    /// </summary>
    public Background__Weather weather;

    /// <summary>
    /// Parent of every background root; moving it scrolls all backgrounds together.
    /// </summary>
    public GameObject root;
    /// <summary>
    /// Empty holder instantiated under root once for each background, to group its three copies.
    /// </summary>
    public GameObject bg_Root_Prefab;

    public GameObject mountain_Prefab;
    /// <summary>
    /// Holder for the three mountain copies; it is destroyed when the mountain finishes fading out.
    /// </summary>
    GameObject mountain_Root;
    Background__Bg__Complex[] mountains;
    /// <summary>
    /// Indexed by the _mountain.altas ids assigned in Mountain__Init, so the Inspector order must
    /// match those ids.
    /// </summary>
    public UIAtlas[] mountain_Altas;

    public GameObject forest_Prefab;
    GameObject forest_Root;
    Background__Bg__Complex[] forests;
    /// <summary>
    /// Indexed by the _forest.altas ids from Forest__Init.
    /// </summary>
    public UIAtlas[] forest_Altas;

    public GameObject city_Prefab;
    GameObject city_Root;
    Background__Bg__Complex[] citys;
    /// <summary>
    /// Indexed by the _city.altas ids from City__Init.
    /// </summary>
    public UIAtlas[] city_Altas;

    public GameObject desert_Prefab;
    GameObject desert_Root;
    /// <summary>
    /// Singular copies have a single sprite array and no atlas swap, only alpha fades.
    /// </summary>
    Background__Bg__Singular[] deserts;

    public GameObject planet_Prefab;
    GameObject planet_Root;
    Background__Bg__Singular[] planets;

    /// <summary>
    /// Index of the background now shown, compared against _id; it is not serialized and is written
    /// to the save file by _Set.
    /// </summary>
    [NonSerialized] public int id;
    /// <summary>
    /// Background indices, filled in order by Init__Id; _Set, Init__Background and the change
    /// handlers compare id against these.
    /// </summary>
    public _Id _id = new _Id();
    public class _Id
    {
        public int mountain;
        public int forest;
        public int city;
        public int desert;
        public int planet;
    }
    public _Position _position = new _Position();
    public class _Position
    {
        /// <summary>
        /// Width in pixels of one background tile; the copies are spaced by this and scroll within
        /// it.
        /// </summary>
        public readonly int sprite_Width = 960;

        /// <summary>
        /// Player world distance, before MyExtension.TPS converts it, that scrolls the backdrop by
        /// one full sprite_Width.
        /// </summary>
        public readonly int loop_Length = 100;
    }
    public _Instantiate _instantiate = new _Instantiate();
    public class _Instantiate
    {
        /// <summary>
        /// Number of side-by-side copies per background, so the strip covers the view while it
        /// wraps.
        /// </summary>
        public readonly int prefab_Number = 3;

        public readonly string object_Name = "Bg";
    }
    public _Change _change = new _Change();
    public class _Change
    {
        /// <summary>
        /// Length in seconds of every fade: in, out and atlas change.
        /// </summary>
        public readonly float time = 0.5f;
    }
    public _Step _step = new _Step();
    /// <summary>
    /// States of each background's fade machine: close has no objects, _in fades in, stay is
    /// settled, _out fades before destruction, change cross-fades to a new atlas.
    /// </summary>
    public class _Step
    {
        public int close;
        public int _in;
        public int stay;
        public int _out;

        public int change;
    }
    public _Depth _depth = new _Depth();
    /// <summary>
    /// Indices into the two layers of a complex background: back carries the incoming atlas during
    /// fades, and front holds the settled one.
    /// </summary>
    public class _Depth
    {
        public int back;
        public int front;
    }

    public _Mountain _mountain = new _Mountain();
    public class _Mountain
    {
        public int step;

        public float timer;

        public string[] sprite_Names;

        /// <summary>
        /// One curve per depth, indexed by _depth.back and _depth.front, so its length must be 2.
        /// </summary>
        public AnimationCurve[] anims = new AnimationCurve[2];

        /// <summary>
        /// Final alpha of the settled layer; fades run between this and 0.
        /// </summary>
        public readonly float alpha = 0.4f;

        public Altas altas = new Altas();
        public class Altas
        {
            public int green;
            public int snow;
            public int orange;
            public int sakura;
            public int volcano;
        }

        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            public readonly string green = "Bg_Mountain_Green";
            public readonly string snow = "Bg_Mountain_Snow";
            public readonly string orange = "Bg_Mountain_Orange";
            public readonly string sakura = "Bg_Mountain_Sakura";
            public readonly string volcano = "Bg_Mountain_Volcano";
        }
    }
    public _Forest _forest = new _Forest();
    public class _Forest
    {
        public int step;

        public float timer;

        public string[] sprite_Names;

        public AnimationCurve[] anims = new AnimationCurve[2];

        public readonly float alpha = 0.4f;

        public Altas altas = new Altas();
        public class Altas
        {
            public int green;
            public int white;
            public int orange;
            public int pink;
            public int red;
        }

        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            public readonly string green = "Bg_Forest_Green";
            public readonly string white = "Bg_Forest_White";
            public readonly string orange = "Bg_Forest_Orange";
            public readonly string pink = "Bg_Forest_Pink";
            public readonly string red = "Bg_Forest_Red";
        }
    }
    public _City _city = new _City();
    public class _City
    {
        public int step;

        public float timer;

        public string[] sprite_Names;

        public AnimationCurve[] anims = new AnimationCurve[2];

        public readonly float alpha = 0.4f;

        public Altas altas = new Altas();
        public class Altas
        {
            public int morning;
            public int night;
        }
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            public readonly string morning = "Bg_City_Morning";
            public readonly string night = "Bg_City_Night";
        }
    }
    public _Desert _desert = new _Desert();
    public class _Desert
    {
        public int step;

        public float timer;

        public AnimationCurve anim;

        public readonly float alpha = 0.4f;
    }
    public _Planet _planet = new _Planet();
    public class _Planet
    {
        public int step;

        public float timer;

        public AnimationCurve anim;

        public readonly float alpha = 0.4f;
    }

    /// <summary>
    /// Must run before Init__Second and any _Set, because every id, step and depth comparison
    /// depends on the indices assigned here; each background then starts in the close step.
    /// </summary>
    public void Init__First()
    {
        Init__Id();
        Init__Step();
        Init__Depth();

        Mountain__Init();
        Forest__Init();
        City__Init();
        Desert__Init();
        Planet__Init();
    }
    void Init__Id()
    {
        // The counter starts at -1 so that each Order call hands out the next index in turn.
        int i = -1;
        Order(ref i, ref _id.mountain);
        Order(ref i, ref _id.forest);
        Order(ref i, ref _id.city);
        Order(ref i, ref _id.desert);
        Order(ref i, ref _id.planet);
    }
    void Init__Step()
    {
        int i = -1;
        Order(ref i, ref _step.close);
        Order(ref i, ref _step._in);
        Order(ref i, ref _step.stay);
        Order(ref i, ref _step._out);
        Order(ref i, ref _step.change);
    }
    void Init__Depth()
    {
        int i = -1;
        Order(ref i, ref _depth.back);
        Order(ref i, ref _depth.front);
    }
    public void Init__Second()
    {
        Init__Background();
    }
    public void Position__Refresh__X()
    {
        // One full scroll loop in converted units; the player's x is taken modulo this.
        float one = MyExtension.TPS(_position.loop_Length);

        // Shifts the strip left by the share of the loop the player has covered. For example, a
        // player a quarter of the way through a loop moves it 960 * 0.25 = 240 pixels from the
        // player's x, then it snaps back at the next loop, which the copies hide.
        float pos = MyExtension.PosX(mag.player.root) - _position.sprite_Width * ((mag.player.phy.position.world.x % one) / one);

        PosSetX(root, pos);
    }
    public void Position__Refresh__Y()
    {
        // Rows between the horizon and the player's tile row, so the backdrop drops as the player
        // climbs above the horizon and rises as they go below.
        int pos = (int)(mag.tile.world_Size.horizon - mag.player.phy.position.tile.y);

        PosSetY(root, MyExtension.TPS(pos));
    }
    /// <summary>
    /// Runs only when Term_Single_Server_Mode passes. Picking the current background again does
    /// nothing but play the tap sound.
    /// </summary>
    public void Change(int Id)
    {
        if (mag.multi.Term_Single_Server_Mode())
        {
            if (id != Id)
            {
                _Set(Id);
            }

            mag.sound.Tap();
        }
    }
    /// <summary>
    /// Starts the fade-out of the background in id and the instantiate-plus-fade-in of Id; _Update
    /// then moves both. With Is_Init, id is neither changed nor saved, so the caller must keep it.
    /// The multiplayer passage and the sound still refresh in every case.
    /// </summary>
    public void _Set(int Id, bool Is_Init = false)
    {
        // 이전 배경 없애기
        if (id == _id.planet)
        {
            Planet__Out();
        }
        else if (id == _id.mountain)
        {
            Mountain__Out();
        }
        else if (id == _id.forest)
        {
            Forest__Out();
        }
        else if (id == _id.city)
        {
            City_Out();
        }
        else if (id == _id.desert)
        {
            Desert__Out();
        }

        // 현재 배경 나오게 하기
        if (Id == _id.planet)
        {
            Planet__Instantiate();
            Planet__In();
        }
        else if (Id == _id.mountain)
        {
            Mountain__Instantiate();
            Mountain__In();
        }
        else if (Id == _id.forest)
        {
            Forest__Instantiate();
            Forest__In();
        }
        else if (Id == _id.city)
        {
            City__Instantiate();
            City__In();
        }
        else if (Id == _id.desert)
        {
            Desert__Instantiate();
            Desert__In();
        }

        // id 값
        if (!Is_Init)
        {
            // Updating id here, after both fades start, means Weather__Change and Period__Change
            // now target the new background.
            Set(ref id, Id);

            // The id is saved under the auto-save key, so it is restored on the next load.
            string fileName = mag.data.File__Path__Background(mag.data._key.id.auto_Save);
            mag.data.File__Save__Int(id, fileName);
        }

        mag.multi.passage.Background_Change();

        mag.sound.Background__Refresh();
    }
    public void _Update()
    {
        // Each background updates on its own step and does nothing while closed or in stay.
        Planet__Update();
        Mountain__Update();
        Forest__Update();
        City__Update();
        Desert__Update();
    }

    /// <summary>
    /// Shows the stored id straight in its settled state with the Set methods, skipping the fade;
    /// an id that matches no background shows nothing.
    /// </summary>
    void Init__Background()
    {
        if (id == _id.mountain)
        {
            Mountain__Instantiate();
            Mountain__Set();
        }
        else if (id == _id.forest)
        {
            Forest__Instantiate();
            Forest__Set();
        }
        else if (id == _id.city)
        {
            City__Instantiate();
            City__Set();
        }
        else if (id == _id.desert)
        {
            Desert__Instantiate();
            Desert__Set();
        }
        else if (id == _id.planet)
        {
            Planet__Instantiate();
            Planet__Set();
        }
    }

    /// <summary>
    /// Only the city reacts to period; other backgrounds ignore it.
    /// </summary>
    public void Period__Change(int Prev, int Now)
    {
        if (id == _id.city)
        {
            City__Change(Prev, Now);
        }
    }
    /// <summary>
    /// Only the mountain and forest react to weather.
    /// </summary>
    public void Weather__Change(int Prev, int Now)
    {
        if (id == _id.mountain)
        {
            Mountain__Change(Prev, Now);
        }
        else if (id == _id.forest)
        {
            Forest__Change(Prev, Now);
        }
    }

    /// <summary>
    /// When Term__ObjInstantiate lets the root be created, this builds three copies spaced
    /// sprite_Width apart, starting one width to the side via Opposite. Each copy starts at alpha 0
    /// and back depth, so a following In can fade it up from invisible.
    /// </summary>
    void Singular__Instantiate(ref GameObject Root, string Name, ref Background__Bg__Singular[] Clss, GameObject Prefab)
    {
        if (Term__ObjInstantiate(ref Root, bg_Root_Prefab, root, Name))
        {
            Clss = new Background__Bg__Singular[_instantiate.prefab_Number];

            for (int i = 0; i < _instantiate.prefab_Number; i++)
            {
                GameObject obj = Instantiate(Prefab) as GameObject;
                obj.name = Name;
                Parent(obj, Root);
                ObjReset(obj);
                PosSetX(obj, MyExtension.Opposite(_position.sprite_Width) + _position.sprite_Width * i);

                Clss[i] = obj.GetComponent<Background__Bg__Singular>();
                Sprites_Alpha(ref Clss[i].sprites, 0.0f);
                Sprites_Depth(ref Clss[i].sprites, _Sprite.depth.bg.background.back);
            }
        }
    }
    /// <summary>
    /// Ends the out step: destroys each stored component and the root that holds the copies.
    /// </summary>
    void Singular__Destory(ref Background__Bg__Singular[] Clss, GameObject Root)
    {
        for (int i = 0; i < Clss.Length; i++)
        {
            Destroy(Clss[i]);
        }

        Destroy(Root);
    }
    /// <summary>
    /// Fades from the alpha the first copy has now, not from 0. An In that cuts into an unfinished
    /// Out therefore starts where that fade stopped.
    /// </summary>
    void Singular__In(ref int Step, ref float Timer, ref AnimationCurve Anim, Background__Bg__Singular[] Clss, float Alpha)
    {
        Set(ref Step, _step._in);

        Zero(ref Timer);

        Anim = AnimationCurve.Linear(0.0f, Clss[0].sprites[0].alpha, _change.time, Alpha);
    }
    /// <summary>
    /// Fades every copy from its current alpha to 0 over the change time; the update destroys the
    /// copies when the timer ends.
    /// </summary>
    void Singular__Out(ref int Step, ref float Timer, ref AnimationCurve Anim, Background__Bg__Singular[] Clss)
    {
        Set(ref Step, _step._out);

        Zero(ref Timer);

        Anim = AnimationCurve.Linear(0.0f, Clss[0].sprites[0].alpha, _change.time, 0.0f);
    }
    /// <summary>
    /// Settled state: target alpha, moved to front depth.
    /// </summary>
    void Singular__Set(ref Background__Bg__Singular[] Clss, float Alpha)
    {
        for (int i = 0; i < Clss.Length; i++)
        {
            Sprites_Alpha(ref Clss[i].sprites, Alpha);
            Sprites_Depth(ref Clss[i].sprites, _Sprite.depth.bg.background.front);
        }
    }
    /// <summary>
    /// Applies one curve value to every copy, so all copies fade in step.
    /// </summary>
    void Singular__Update__Refresh(ref Background__Bg__Singular[] Clss, AnimationCurve Anim, float Timer)
    {
        for (int i = 0; i < Clss.Length; i++)
        {
            Sprites_Alpha(ref Clss[i].sprites, Anim.Evaluate(Timer));
        }
    }

    /// <summary>
    /// Like Singular__Instantiate, but Init runs on each copy first so its per-depth sprites and
    /// objs exist. Both layers start at alpha 0, on back and front depths.
    /// </summary>
    void Complex__Instantiate(ref GameObject Root, string Name, ref Background__Bg__Complex[] Clss, GameObject Prefab)
    {
        if (Term__ObjInstantiate(ref Root, bg_Root_Prefab, root, Name))
        {
            Clss = new Background__Bg__Complex[_instantiate.prefab_Number];

            for (int i = 0; i < _instantiate.prefab_Number; i++)
            {
                GameObject obj = Instantiate(Prefab) as GameObject;
                obj.name = Name;
                Parent(obj, Root);
                ObjReset(obj);
                PosSetX(obj, MyExtension.Opposite(_position.sprite_Width) + _position.sprite_Width * i);

                Clss[i] = obj.GetComponent<Background__Bg__Complex>();
                Clss[i].Init();
                Spritess_Alpha(ref Clss[i].sprites, 0.0f);
                Sprites_Depth(ref Clss[i].sprites[_depth.back], _Sprite.depth.bg.background.back);
                Sprites_Depth(ref Clss[i].sprites[_depth.front], _Sprite.depth.bg.background.front);
            }
        }
    }
    void Complex__Destory(ref Background__Bg__Complex[] Clss, GameObject Root)
    {
        for (int i = 0; i < Clss.Length; i++)
        {
            Destroy(Clss[i]);
        }

        Destroy(Root);
    }
    /// <summary>
    /// Fade-in uses only the back layer: it is activated and animated toward Alpha while front
    /// stays hidden. Callers then load the back atlas, and Complex__Set later moves the image to
    /// front.
    /// </summary>
    void Complex__In(ref int Step, ref float Timer, ref AnimationCurve[] Anims, ref Background__Bg__Complex[] Clss, float Alpha)
    {
        Set(ref Step, _step._in);

        Zero(ref Timer);

        Anims[_depth.back] = AnimationCurve.Linear(0.0f, Clss[0].sprites[_depth.back][0].alpha, _change.time, Alpha);

        for (int i = 0; i < Clss.Length; i++)
        {
            Active(Clss[i].objs[_depth.back], true);
            Active(Clss[i].objs[_depth.front], false);
        }
    }
    /// <summary>
    /// Fades both layers from their current alphas to 0; the loop uses Anims.Length, so it relies
    /// on sprites having the same two depths.
    /// </summary>
    void Complex__Out(ref int Step, ref float Timer, ref AnimationCurve[] Anims, Background__Bg__Complex[] Clss)
    {
        Set(ref Step, _step._out);

        Zero(ref Timer);

        for (int i = 0; i < Anims.Length; i++)
        {
            Anims[i] = AnimationCurve.Linear(0.0f, Clss[0].sprites[i][0].alpha, _change.time, 0.0f);
        }
    }
    /// <summary>
    /// Cross-fade: back, which gets the new atlas from the caller, goes from 0 to Alpha while front
    /// with the old atlas goes to 0. Both are active during the fade.
    /// </summary>
    void Complex__Change(ref int Step, ref float Timer, ref AnimationCurve[] Anims, ref Background__Bg__Complex[] Clss, float Alpha)
    {
        Set(ref Step, _step.change);

        Zero(ref Timer);

        Anims[_depth.back] = AnimationCurve.Linear(0.0f, 0.0f, _change.time, Alpha);
        Anims[_depth.front] = AnimationCurve.Linear(0.0f, Clss[0].sprites[_depth.front][0].alpha, _change.time, 0.0f);

        for (int i = 0; i < Clss.Length; i++)
        {
            Active(Clss[i].objs[_depth.back], true);
            Active(Clss[i].objs[_depth.front], true);
        }
    }
    /// <summary>
    /// Settled state: back hidden, front shown at Alpha. Callers then load front with the current
    /// atlas, so it shows what back showed.
    /// </summary>
    void Complex__Set(ref Background__Bg__Complex[] Clss, float Alpha)
    {
        for (int i = 0; i < Clss.Length; i++)
        {
            Active(Clss[i].objs[_depth.back], false);
            Active(Clss[i].objs[_depth.front], true);
            Sprites_Alpha(ref Clss[i].sprites[_depth.front], Alpha);
        }
    }
    /// <summary>
    /// Sets the atlas for one depth of every copy and renames each sprite from the base name and ii
    /// + 1, so the first sprite gets number 1.
    /// </summary>
    void Complex__Atlas(ref Background__Bg__Complex[] Clss, int Depth, UIAtlas[] Altas, string[] Sprite_Names, int Id)
    {
        for (int i = 0; i < Clss.Length; i++)
        {
            Sprites_Atlas(ref Clss[i].sprites[Depth], Altas[Id]);

            for (int ii = 0; ii < Clss[i].sprites[Depth].Length; ii++)
            {
                Sprite_Refresh(ref Clss[i].sprites[Depth][ii], Sprite_Names[Id], ii + 1);
            }
        }
    }

    /// <summary>
    /// Animates all depths; used in out and change, where both layers are visible.
    /// </summary>
    void Complex__Update__Refresh(ref Background__Bg__Complex[] Clss, AnimationCurve[] Anims, float Timer)
    {
        for (int i = 0; i < Clss.Length; i++)
        {
            for (int ii = 0; ii < Clss[i].sprites.Length; ii++)
            {
                Sprites_Alpha(ref Clss[i].sprites[ii], Anims[ii].Evaluate(Timer));
            }
        }
    }
    /// <summary>
    /// Used during _in, where only the back layer is active, so front's curve is left alone.
    /// </summary>
    void Complex__Update__Refresh__Depth(ref Background__Bg__Complex[] Clss, AnimationCurve[] Anims, float Timer, int Depth)
    {
        for (int i = 0; i < Clss.Length; i++)
        {
            Sprites_Alpha(ref Clss[i].sprites[Depth], Anims[Depth].Evaluate(Timer));
        }
    }

    /// <summary>
    /// Gives each atlas variant an index, then sizes sprite_Names to one more than the final
    /// counter so each index lands inside the array.
    /// </summary>
    void Mountain__Init()
    {
        Set(ref _mountain.step, _step.close);

        int i = -1;
        Order(ref i, ref _mountain.altas.green);
        Order(ref i, ref _mountain.altas.snow);
        Order(ref i, ref _mountain.altas.orange);
        Order(ref i, ref _mountain.altas.sakura);
        Order(ref i, ref _mountain.altas.volcano);

        i++;
        _mountain.sprite_Names = new string[i];

        Set(ref _mountain.sprite_Names[_mountain.altas.green], _mountain.sprite_Name.green);
        Set(ref _mountain.sprite_Names[_mountain.altas.snow], _mountain.sprite_Name.snow);
        Set(ref _mountain.sprite_Names[_mountain.altas.orange], _mountain.sprite_Name.orange);
        Set(ref _mountain.sprite_Names[_mountain.altas.sakura], _mountain.sprite_Name.sakura);
        Set(ref _mountain.sprite_Names[_mountain.altas.volcano], _mountain.sprite_Name.volcano);
    }
    void Mountain__Instantiate()
    {
        Complex__Instantiate(ref mountain_Root, "Mountain", ref mountains, mountain_Prefab);
    }
    void Mountain__Destory()
    {
        Complex__Destory(ref mountains, mountain_Root);
    }
    /// <summary>
    /// The back atlas is loaded after Complex__In, from the current weather.
    /// </summary>
    void Mountain__In()
    {
        Complex__In(ref _mountain.step, ref _mountain.timer, ref _mountain.anims, ref mountains, _mountain.alpha);

        Mountain__Atlas(_depth.back);
    }
    void Mountain__Out()
    {
        Complex__Out(ref _mountain.step, ref _mountain.timer, ref _mountain.anims, mountains);
    }
    /// <summary>
    /// Cross-fades only if the weather change alters the atlas; otherwise the mountain stays as it
    /// is.
    /// </summary>
    void Mountain__Change(int Prev, int Now)
    {
        if (Term__Mountain__Change(Prev, Now))
        {
            Complex__Change(ref _mountain.step, ref _mountain.timer, ref _mountain.anims, ref mountains, _mountain.alpha);

            Mountain__Atlas(_depth.back);
        }
    }
    /// <summary>
    /// Sunshine, rain and thunderstorm share the green atlas, so moving among them is false. Moving
    /// from any of them to snow, leaf, sakura or glow is true. From snow, leaf, sakura or glow, any
    /// different weather is true, for example snow to sunshine. Other ids give false.
    /// </summary>
    bool Term__Mountain__Change(int Prev, int Now)
    {
        if (Prev == weather._id.sunshine || Prev == weather._id.rain || Prev == weather._id.thunderstorm)
        {
            if (Now == weather._id.snow || Now == weather._id.leaf || Now == weather._id.sakura || Now == weather._id.glow)
            {
                return true;
            }
        }
        else if (Prev == weather._id.snow || Prev == weather._id.leaf || Prev == weather._id.sakura || Prev == weather._id.glow)
        {
            if (Prev != Now)
            {
                return true;
            }
        }

        return false;
    }
    /// <summary>
    /// Moves the settled image to front and loads front with the current weather's atlas.
    /// </summary>
    void Mountain__Set()
    {
        Complex__Set(ref mountains, _mountain.alpha);

        Mountain__Atlas(_depth.front);
    }
    /// <summary>
    /// Weather ids outside these branches leave the depth's atlas as it is.
    /// </summary>
    void Mountain__Atlas(int Depth)
    {
        if (weather.id == weather._id.sunshine || weather.id == weather._id.rain || weather.id == weather._id.thunderstorm)
        {
            Mountain__Atlas_(Depth, _mountain.altas.green);
        }
        else if (weather.id == weather._id.snow)
        {
            Mountain__Atlas_(Depth, _mountain.altas.snow);
        }
        else if (weather.id == weather._id.leaf)
        {
            Mountain__Atlas_(Depth, _mountain.altas.orange);
        }
        else if (weather.id == weather._id.sakura)
        {
            Mountain__Atlas_(Depth, _mountain.altas.sakura);
        }
        else if (weather.id == weather._id.glow)
        {
            Mountain__Atlas_(Depth, _mountain.altas.volcano);
        }
    }
    void Mountain__Atlas_(int Depth, int Id)
    {
        Complex__Atlas(ref mountains, Depth, mountain_Altas, _mountain.sprite_Names, Id);
    }
    /// <summary>
    /// In and change both end in stay via Mountain__Set; out ends in close and destroys the copies.
    /// Until then, each frame applies the curves at the current timer.
    /// </summary>
    void Mountain__Update()
    {
        if (_mountain.step == _step._in)
        {
            if (Term_Timer(ref _mountain.timer, _change.time))
            {
                Set(ref _mountain.step, _step.stay);

                Mountain__Set();
            }
            else
            {
                Complex__Update__Refresh__Depth(ref mountains, _mountain.anims, _mountain.timer, _depth.back);
            }
        }
        else if (_mountain.step == _step._out)
        {
            if (Term_Timer(ref _mountain.timer, _change.time))
            {
                Set(ref _mountain.step, _step.close);

                Mountain__Destory();
            }
            else
            {
                Complex__Update__Refresh(ref mountains, _mountain.anims, _mountain.timer);
            }
        }
        else if (_mountain.step == _step.change)
        {
            if (Term_Timer(ref _mountain.timer, _change.time))
            {
                Set(ref _mountain.step, _step.stay);

                Mountain__Set();
            }
            else
            {
                Complex__Update__Refresh(ref mountains, _mountain.anims, _mountain.timer);
            }
        }
    }

    /// <summary>
    /// Same scheme as Mountain__Init, with five forest colour variants.
    /// </summary>
    void Forest__Init()
    {
        Set(ref _forest.step, _step.close);

        int i = -1;
        Order(ref i, ref _forest.altas.green);
        Order(ref i, ref _forest.altas.white);
        Order(ref i, ref _forest.altas.orange);
        Order(ref i, ref _forest.altas.pink);
        Order(ref i, ref _forest.altas.red);

        i++;
        _forest.sprite_Names = new string[i];

        Set(ref _forest.sprite_Names[_forest.altas.green], _forest.sprite_Name.green);
        Set(ref _forest.sprite_Names[_forest.altas.white], _forest.sprite_Name.white);
        Set(ref _forest.sprite_Names[_forest.altas.orange], _forest.sprite_Name.orange);
        Set(ref _forest.sprite_Names[_forest.altas.pink], _forest.sprite_Name.pink);
        Set(ref _forest.sprite_Names[_forest.altas.red], _forest.sprite_Name.red);
    }
    void Forest__Instantiate()
    {
        Complex__Instantiate(ref forest_Root, "Forest", ref forests, forest_Prefab);
    }
    void Forest__Destory()
    {
        Complex__Destory(ref forests, forest_Root);
    }
    void Forest__In()
    {
        Complex__In(ref _forest.step, ref _forest.timer, ref _forest.anims, ref forests, _forest.alpha);

        Forest__Atlas(_depth.back);
    }
    void Forest__Out()
    {
        Complex__Out(ref _forest.step, ref _forest.timer, ref _forest.anims, forests);
    }
    /// <summary>
    /// Uses the same weather grouping as the mountain, so both change together.
    /// </summary>
    void Forest__Change(int Prev, int Now)
    {
        if (Term__Forest__Change(Prev, Now))
        {
            Complex__Change(ref _forest.step, ref _forest.timer, ref _forest.anims, ref forests, _forest.alpha);

            Forest__Atlas(_depth.back);
        }
    }
    /// <summary>
    /// Matches Term__Mountain__Change: only a move that changes the atlas group starts a
    /// cross-fade.
    /// </summary>
    bool Term__Forest__Change(int Prev, int Now)
    {
        if (Prev == weather._id.sunshine || Prev == weather._id.rain || Prev == weather._id.thunderstorm)
        {
            if (Now == weather._id.snow || Now == weather._id.leaf || Now == weather._id.sakura || Now == weather._id.glow)
            {
                return true;
            }
        }
        else if (Prev == weather._id.snow || Prev == weather._id.leaf || Prev == weather._id.sakura || Prev == weather._id.glow)
        {
            if (Prev != Now)
            {
                return true;
            }
        }

        return false;
    }
    void Forest__Set()
    {
        Complex__Set(ref forests, _forest.alpha);

        Forest__Atlas(_depth.front);
    }
    /// <summary>
    /// Weather maps to forest colours: the three plain weathers to green, snow to white, leaf to
    /// orange, sakura to pink and glow to red.
    /// </summary>
    void Forest__Atlas(int Depth)
    {
        if (weather.id == weather._id.sunshine || weather.id == weather._id.rain || weather.id == weather._id.thunderstorm)
        {
            Forest__Atlas_(Depth, _forest.altas.green);
        }
        else if (weather.id == weather._id.snow)
        {
            Forest__Atlas_(Depth, _forest.altas.white);
        }
        else if (weather.id == weather._id.leaf)
        {
            Forest__Atlas_(Depth, _forest.altas.orange);
        }
        else if (weather.id == weather._id.sakura)
        {
            Forest__Atlas_(Depth, _forest.altas.pink);
        }
        else if (weather.id == weather._id.glow)
        {
            Forest__Atlas_(Depth, _forest.altas.red);
        }
    }
    void Forest__Atlas_(int Depth, int Id)
    {
        Complex__Atlas(ref forests, Depth, forest_Altas, _forest.sprite_Names, Id);
    }
    /// <summary>
    /// Same step machine as Mountain__Update, applied to the forest.
    /// </summary>
    void Forest__Update()
    {
        if (_forest.step == _step._in)
        {
            if (Term_Timer(ref _forest.timer, _change.time))
            {
                Set(ref _forest.step, _step.stay);

                Forest__Set();
            }
            else
            {
                Complex__Update__Refresh__Depth(ref forests, _forest.anims, _forest.timer, _depth.back);
            }
        }
        else if (_forest.step == _step._out)
        {
            if (Term_Timer(ref _forest.timer, _change.time))
            {
                Set(ref _forest.step, _step.close);

                Forest__Destory();
            }
            else
            {
                Complex__Update__Refresh(ref forests, _forest.anims, _forest.timer);
            }
        }
        else if (_forest.step == _step.change)
        {
            if (Term_Timer(ref _forest.timer, _change.time))
            {
                Set(ref _forest.step, _step.stay);

                Forest__Set();
            }
            else
            {
                Complex__Update__Refresh(ref forests, _forest.anims, _forest.timer);
            }
        }
    }

    /// <summary>
    /// Only two variants, morning and night, so sprite_Names gets length 2 if each Order step adds
    /// one.
    /// </summary>
    void City__Init()
    {
        Set(ref _city.step, _step.close);

        int i = -1;
        Order(ref i, ref _city.altas.morning);
        Order(ref i, ref _city.altas.night);

        i++;
        _city.sprite_Names = new string[i];

        Set(ref _city.sprite_Names[_city.altas.morning], _city.sprite_Name.morning);
        Set(ref _city.sprite_Names[_city.altas.night], _city.sprite_Name.night);
    }
    void City__Instantiate()
    {
        Complex__Instantiate(ref city_Root, "City", ref citys, city_Prefab);
    }
    void City__Destory()
    {
        Complex__Destory(ref citys, city_Root);
    }
    void City__In()
    {
        Complex__In(ref _city.step, ref _city.timer, ref _city.anims, ref citys, _city.alpha);

        City__Atlas(_depth.back);
    }
    void City_Out()
    {
        Complex__Out(ref _city.step, ref _city.timer, ref _city.anims, citys);
    }
    void City__Change(int Prev, int Now)
    {
        if (Term__City__Change(Prev, Now))
        {
            Complex__Change(ref _city.step, ref _city.timer, ref _city.anims, ref citys, _city.alpha);

            City__Atlas(_depth.back);
        }
    }
    /// <summary>
    /// Morning and twilight share the morning atlas, so morning to twilight is false. Morning or
    /// twilight to night is true, and night to any other period is true.
    /// </summary>
    bool Term__City__Change(int Prev, int Now)
    {
        if (Prev == period._id.morning || Prev == period._id.twilight)
        {
            if (Now == period._id.night)
            {
                return true;
            }
        }
        else if (Prev == period._id.night)
        {
            if (Prev != Now)
            {
                return true;
            }
        }

        return false;
    }
    void City__Set()
    {
        Complex__Set(ref citys, _city.alpha);

        City__Atlas(_depth.front);
    }
    /// <summary>
    /// Twilight uses the morning atlas; period ids outside these branches leave the depth
    /// unchanged.
    /// </summary>
    void City__Atlas(int Depth)
    {
        if (period.id == period._id.morning || period.id == period._id.twilight)
        {
            City__Atlas_(Depth, _city.altas.morning);
        }
        else if (period.id == period._id.night)
        {
            City__Atlas_(Depth, _city.altas.night);
        }
    }
    void City__Atlas_(int Depth, int Id)
    {
        Complex__Atlas(ref citys, Depth, city_Altas, _city.sprite_Names, Id);
    }
    /// <summary>
    /// Same step machine as the mountain, driven by period rather than weather.
    /// </summary>
    void City__Update()
    {
        if (_city.step == _step._in)
        {
            if (Term_Timer(ref _city.timer, _change.time))
            {
                Set(ref _city.step, _step.stay);

                City__Set();
            }
            else
            {
                Complex__Update__Refresh__Depth(ref citys, _city.anims, _city.timer, _depth.back);
            }
        }
        else if (_city.step == _step._out)
        {
            if (Term_Timer(ref _city.timer, _change.time))
            {
                Set(ref _city.step, _step.close);

                City__Destory();
            }
            else
            {
                Complex__Update__Refresh(ref citys, _city.anims, _city.timer);
            }
        }
        else if (_city.step == _step.change)
        {
            if (Term_Timer(ref _city.timer, _change.time))
            {
                Set(ref _city.step, _step.stay);

                City__Set();
            }
            else
            {
                Complex__Update__Refresh(ref citys, _city.anims, _city.timer);
            }
        }
    }

    /// <summary>
    /// The desert only needs a start step; it has no atlas variants.
    /// </summary>
    void Desert__Init()
    {
        Set(ref _desert.step, _step.close);
    }
    void Desert__Instantiate()
    {
        Singular__Instantiate(ref desert_Root, "Desert", ref deserts, desert_Prefab);
    }
    void Desert__Destory()
    {
        Singular__Destory(ref deserts, desert_Root);
    }
    void Desert__In()
    {
        Singular__In(ref _desert.step, ref _desert.timer, ref _desert.anim, deserts, _desert.alpha);
    }
    void Desert__Out()
    {
        Singular__Out(ref _desert.step, ref _desert.timer, ref _desert.anim, deserts);
    }
    void Desert__Set()
    {
        Singular__Set(ref deserts, _desert.alpha);
    }
    /// <summary>
    /// Singular backgrounds have no change step, so only in and out are driven.
    /// </summary>
    void Desert__Update()
    {
        if (_desert.step == _step._in)
        {
            if (Term_Timer(ref _desert.timer, _change.time))
            {
                Set(ref _desert.step, _step.stay);

                Desert__Set();
            }
            else
            {
                // The same curve serves both directions, because Singular__In and Singular__Out
                // each rebuild it.
                Singular__Update__Refresh(ref deserts, _desert.anim, _desert.timer);
            }
        }
        else if (_desert.step == _step._out)
        {
            if (Term_Timer(ref _desert.timer, _change.time))
            {
                Set(ref _desert.step, _step.close);

                Desert__Destory();
            }
            else
            {
                Singular__Update__Refresh(ref deserts, _desert.anim, _desert.timer);
            }
        }
    }

    /// <summary>
    /// Starts closed, the same as the desert.
    /// </summary>
    void Planet__Init()
    {
        Set(ref _planet.step, _step.close);
    }
    void Planet__Instantiate()
    {
        Singular__Instantiate(ref planet_Root, "Planet", ref planets, planet_Prefab);
    }
    void Planet__Destory()
    {
        Singular__Destory(ref planets, planet_Root);
    }
    void Planet__In()
    {
        Singular__In(ref _planet.step, ref _planet.timer, ref _planet.anim, planets, _planet.alpha);
    }
    void Planet__Out()
    {
        Singular__Out(ref _planet.step, ref _planet.timer, ref _planet.anim, planets);
    }
    void Planet__Set()
    {
        Singular__Set(ref planets, _planet.alpha);
    }
    /// <summary>
    /// In ends in stay via Planet__Set at front depth; out ends in close and destroys the planet
    /// copies.
    /// </summary>
    void Planet__Update()
    {
        if (_planet.step == _step._in)
        {
            if (Term_Timer(ref _planet.timer, _change.time))
            {
                Set(ref _planet.step, _step.stay);

                Planet__Set();
            }
            else
            {
                Singular__Update__Refresh(ref planets, _planet.anim, _planet.timer);
            }
        }
        else if (_planet.step == _step._out)
        {
            if (Term_Timer(ref _planet.timer, _change.time))
            {
                Set(ref _planet.step, _step.close);

                Planet__Destory();
            }
            else
            {
                Singular__Update__Refresh(ref planets, _planet.anim, _planet.timer);
            }
        }
    }
}
