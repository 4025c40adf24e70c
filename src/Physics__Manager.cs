/*
 * Runs tile-based collision and movement for objects that each carry a Physics record, sampling
 * the tile grid around a box collider at four numbered timings: prev, check, slope and new. Init
 * must run first, because it numbers the timing, probe-list, collider-type and liquid-type indices
 * that size the arrays made by _New and index every later lookup. Clear_Prev and Clear_Check reset
 * per-step state, and Margin_Tiles_Get fills edge margins and probe tile lists for one timing. The
 * slope and border tests then record target positions through Collide_Set, and Position_New reads
 * those flags to build world_New. Liquid and conveyor contacts come from the same probe lists and
 * feed back into speed.add.
 */
using System.Collections.Generic;
using UnityEngine;
using static MyExtension;

/// <summary>
/// Holds the index tables numbered in Init and the mag manager used for tile, player, character and
/// converter lookups. Every Physics instance served here shares these tables, so they must stay
/// fixed after _New has sized arrays from them.
/// </summary>
public class Physics__Manager : MyBehaviour
{
    //매니저
    public Manager mag;

    //순서대로 이전 시점, 체크 시점, 슬로프 시점, 새로운 시점, 개수
    public _Timeing _timeing = new _Timeing();
    /// <summary>
    /// Timing indices. Each one selects a slot in Physics.margin, Physics.tiles and the per-timing
    /// contact arrays, and number is the slot count that _New uses as the array length.
    /// </summary>
    public class _Timeing
    {
        /// <summary>
        /// Slot for the state at the start of a step. Clear_Prev empties its tile lists, and most
        /// slope and border tests compare the check slot against it.
        /// </summary>
        public int prev;
        /// <summary>
        /// Slot for the probed position, world plus speed.add (or plus only its x part inside
        /// Slope). The border and slope tests take their collision candidates from it.
        /// </summary>
        public int check;
        /// <summary>
        /// Extra probe slot that the slope code fills with Margin_Tiles_Get at a shifted point, so
        /// it can see the row above or below the surface.
        /// </summary>
        public int slope;
        /// <summary>
        /// Slot for the resolved position. Position_New clears its lists, and the covered,
        /// liquid-entry and liquid-leave checks read it.
        /// </summary>
        public int _new;
        public int number;
    }

    public _Collider _collider = new _Collider();
    /// <summary>
    /// Collider type indices. Pivot types choose how Collider__Set places top, middle and bottom
    /// around the pivot. Slide types are numbered separately because Init__Collider resets the
    /// counter between the two groups.
    /// </summary>
    public class _Collider
    {
        public Pivot_Type pivot_Type = new Pivot_Type();
        public class Pivot_Type
        {
            /// <summary>
            /// Pivot at the bottom of the collider: top becomes pivot.y plus the height and bottom
            /// becomes pivot.y.
            /// </summary>
            public int bottom;
            /// <summary>
            /// Pivot at the centre: top and bottom lie half the height above and below pivot.y.
            /// </summary>
            public int middle;
        }

        public Slide_Type slide_Type = new Slide_Type();
        public class Slide_Type
        {
            public int plane;
            public int rotate;
        }
    }

    //타일 설정
    public __Tile tile = new __Tile();
    /// <summary>
    /// Indices of the probe lists inside Physics.tiles[timing]. Tiles_Get fills one list per index,
    /// and number, ordered last, sizes the inner array in _New and bounds the clear loops.
    /// </summary>
    public class __Tile
    {
        /// <summary>
        /// Row holding the top edge: one entry per column across the width, then a final entry in
        /// the column holding the right edge.
        /// </summary>
        public int top;
        /// <summary>
        /// Column at the left edge, walked upward from the bottom.lower row; the final entry is the
        /// row of the top edge.
        /// </summary>
        public int left;
        /// <summary>
        /// Column holding the right edge, laid out like left but with no aligned-edge adjustment of
        /// the column.
        /// </summary>
        public int right;

        public Bottom bottom = new Bottom();
        public class Bottom
        {
            /// <summary>
            /// Row the bottom edge lies in, laid out like top. When the bottom is aligned with a
            /// tile boundary this is the row just inside the collider.
            /// </summary>
            public int upper;
            /// <summary>
            /// Row under the bottom edge when the edge is aligned, otherwise the same row as upper.
            /// The ground, slope and conveyor tests read this list.
            /// </summary>
            public int lower;
        }

        public Middle middle = new Middle();
        /// <summary>
        /// One-entry probes in the column of middle_X, used for conveyors, liquid and
        /// start-position checks.
        /// </summary>
        public class Middle
        {
            public Top top = new Top();
            public class Top
            {
                /// <summary>
                /// Row of the top edge, in the middle column.
                /// </summary>
                public int upper;
                /// <summary>
                /// Top-edge row in the middle column, stepped down one row when the top edge is
                /// aligned.
                /// </summary>
                public int lower;
            }

            public Bottom bottom = new Bottom();
            public class Bottom
            {
                /// <summary>
                /// Row of the bottom edge, in the middle column.
                /// </summary>
                public int upper;
                /// <summary>
                /// Row under the bottom edge when it is aligned, in the middle column.
                /// </summary>
                public int lower;
            }
        }

        /// <summary>
        /// Count of probe lists. It must stay the last index handed out, because every loop over
        /// probe lists runs up to it.
        /// </summary>
        public int number;
    }

    //상호 작용 설정
    public _Interact _interact = new _Interact();
    /// <summary>
    /// Interaction settings: liquid type indices and speed ratios, conveyor speeds computed in
    /// Init__Interact, and fixed readonly vertical offsets for posed actions.
    /// </summary>
    public class _Interact
    {
        //물
        public Liquid liquid = new Liquid();
        public class Liquid
        {
            public Type type = new Type();
            /// <summary>
            /// Liquid type indices into Physics.interact.liquid. all is flagged for any liquid;
            /// water and lava are flagged only for their own kind.
            /// </summary>
            public class Type
            {
                public int all;
                public int water;
                public int lava;
                /// <summary>
                /// Liquid type count, used by _New to size Phy.interact.liquid, so it must be
                /// numbered after the three types.
                /// </summary>
                public int number;
            }

            public Speed_Ratio speed_Ratio = new Speed_Ratio();
            /// <summary>
            /// Multipliers applied to speed.add in Liquid_Speed_Offset while touching water or
            /// lava. x is 0.5 and y is 0.3, so a step of (4, -10) becomes (2, -3).
            /// </summary>
            public class Speed_Ratio
            {
                public readonly float x = 3f / 6f;
                public readonly float y = 3f / 10f;
            }
        }

        //컨베이어
        public Conveyor conveyor = new Conveyor();
        public class Conveyor
        {
            public Speeds speeds = new Speeds();
            /// <summary>
            /// Conveyor push speeds. Init__Interact replaces these initial values: b becomes the
            /// character's standard x speed times ratio_By_Player, and a becomes Half of b.
            /// </summary>
            public class Speeds
            {
                public float a = 50f;
                public float b = 100f;

                public float ratio_By_Player = 0.9f;
            }
        }

        //앉기
        public Sit sit = new Sit();
        /// <summary>
        /// This class and the action classes after it each hold a single readonly vertical offset,
        /// fixed at construction and not touched by Init.
        /// </summary>
        public class Sit
        {
            public readonly int position_Y_Offset = 6;
        }

        //무릎 꿇기
        public Kneel kneel = new Kneel();
        public class Kneel
        {
            public readonly int position_Y_Offset = 3;
        }

        //용변
        public Defecate defecate = new Defecate();
        public class Defecate
        {
            public readonly int position_Y_Offset = 4;
        }

        //침대
        public Bed bed = new Bed();
        public class Bed
        {
            public readonly int position_Y_Offset = 6;
        }

        //그네
        public Swing swing = new Swing();
        public class Swing
        {
            public readonly int position_Y_Offset = 3;
        }

        //숨기
        public Hide hide = new Hide();
        public class Hide
        {
            public readonly int position_Y_Offset = 5;
        }

        //실로폰
        public Vibraphone vibraphone = new Vibraphone();
        public class Vibraphone
        {
            public readonly int position_Y_Offset = 5;
        }

        //카혼
        public Drum_Kit drum_Kit = new Drum_Kit();
        public class Drum_Kit
        {
            public readonly int position_Y_Offset = 7;
        }

        //태고
        public Taiko taiko = new Taiko();
        public class Taiko
        {
            public readonly int position_Y_Offset = 3;
        }
    }

    //이동 속도 설정
    public _Speed _speed = new _Speed();
    public class _Speed
    {
        /// <summary>
        /// Per-step clamp for speed.add on both axes in Speed_Limit. It is 0.1 below one tile's
        /// pixel size, so a single clamped step moves less than a full tile.
        /// </summary>
        public readonly float limit = _Tile.pixel_Size - 0.1f;
    }

    //시작
    public void Init()
    {
        // Init__Interact reads mag.character, so mag must be assigned before Init. All these
        // tables must exist before _New or Collider__Set runs, because both read them.
        Init__Timeing();
        Init__Collider();
        Init__Tile(); Init__Interact();
    }

    //시간 순서 설정
    void Init__Timeing()
    {
        // The counter starts at -1 and is passed by reference to each Order call, so indices are
        // handed out in call order. number, assigned last, must exceed every other timing index
        // because _New uses it as an array length.
        int Timeing_ID = -1;

        Order(ref Timeing_ID, ref _timeing.prev);
        Order(ref Timeing_ID, ref _timeing.check);
        Order(ref Timeing_ID, ref _timeing.slope);  //기울기
        Order(ref Timeing_ID, ref _timeing._new);
        Order(ref Timeing_ID, ref _timeing.number);
    }

    //충돌체 설정
    void Init__Collider()
    {
        int ID = -1;

        Order(ref ID, ref _collider.pivot_Type.bottom);
        Order(ref ID, ref _collider.pivot_Type.middle);
        // Resets the shared counter so the slide types are numbered from the start again, rather
        // than continuing after the pivot types.
        Set(ref ID, -1);

        Order(ref ID, ref _collider.slide_Type.plane);
        Order(ref ID, ref _collider.slide_Type.rotate);
    }

    //타일 설정
    void Init__Tile()
    {
        // The order of these calls fixes each probe list's index. tile.number has to stay last,
        // because _New and the clear methods loop up to it.
        int Tile = -1;

        Order(ref Tile, ref tile.top);
        Order(ref Tile, ref tile.bottom.upper);
        Order(ref Tile, ref tile.bottom.lower);
        Order(ref Tile, ref tile.left);
        Order(ref Tile, ref tile.right);

        Order(ref Tile, ref tile.middle.top.upper);
        Order(ref Tile, ref tile.middle.top.lower);
        Order(ref Tile, ref tile.middle.bottom.upper);
        Order(ref Tile, ref tile.middle.bottom.lower);

        Order(ref Tile, ref tile.number);
    }

    //상호 작용 설정
    void Init__Interact()
    {
        // Liquid type indices use a fresh counter. type.number must come last, since _New sizes
        // Phy.interact.liquid with it.
        int ID = -1;

        //물
        Order(ref ID, ref _interact.liquid.type.all);
        Order(ref ID, ref _interact.liquid.type.water);
        Order(ref ID, ref _interact.liquid.type.lava);
        Order(ref ID, ref _interact.liquid.type.number);

        //컨베이어
        Set(ref _interact.conveyor.speeds.b, mag.character.speed.x.standard * _interact.conveyor.speeds.ratio_By_Player);
        // a is derived from b, so b must be set first. With a standard speed of 100, b becomes 100
        // × 0.9 = 90, and a becomes Half(90), which is 45.
        Set(ref _interact.conveyor.speeds.a, Half(_interact.conveyor.speeds.b));
    }

    //새로 만들기
    public void _New(ref Physics Phy,
    Vector2 Pivot, float Width, float Height,
    int Pivot_Type = 0)
    {
        //--충돌체

        Collider__Set(ref Phy, Pivot, Width, Height, Pivot_Type);

        //--여백

        //새로 만들기
        Phy.margin = new Physics.Margin[_timeing.number];

        //초기화
        for (int i = 0; i < Phy.margin.Length; i++)
            Phy.margin[i] = new Physics.Margin();

        //--타일

        //새로 만들기
        Phy.contact.interacts = new bool[_Tile.interact.number];
        // Each timing gets its own array of probe lists, one Tiles per tile index, so the prev,
        // check, slope and new lists can all be held at once. Collider__Set, called above, also
        // needs the Init tables, and every array size here comes from them.
        Phy.tiles = new Physics.Tiles[_timeing.number][];

        //초기화
        for (int i = 0; i < Phy.tiles.Length; i++)
        {
            //새로 만들기
            Phy.tiles[i] = new Physics.Tiles[tile.number];

            //초기화
            for (int j = 0; j < Phy.tiles[i].Length; j++)
                Phy.tiles[i][j] = new Physics.Tiles();
        }

        //--상호 작용

        //새로 만들기
        Phy.interact.liquid = new Physics.Interact.Liquid[_interact.liquid.type.number];

        //초기화
        for (int i = 0; i < Phy.interact.liquid.Length; i++)
        {
            //새로 만들기
            Phy.interact.liquid[i] = new Physics.Interact.Liquid();
            // Liquid contact flags are kept per liquid type and per timing, so Liquid_Contact can
            // read prev while Term_Liquid_In compares prev with new.
            Phy.interact.liquid[i].contacts = new Physics.Interact.Liquid.Contacts[_timeing.number];

            //초기화
            for (int j = 0; j < Phy.interact.liquid[i].contacts.Length; j++)
                Phy.interact.liquid[i].contacts[j] = new Physics.Interact.Liquid.Contacts();
        }

        //새로 만들기
        Phy.interact.conveyor.contacts = new Physics.Interact.Conveyor.Contacts[_timeing.number];

        //초기화
        for (int i = 0; i < Phy.interact.conveyor.contacts.Length; i++)
            Phy.interact.conveyor.contacts[i] = new Physics.Interact.Conveyor.Contacts();
    }

    //충돌체 설정
    public void Collider__Set(ref Physics Phy,
    Vector2 Pivot, float Width, float Height,
    int Pivot_Type = 0)
    {
        //--초기화 및 저장

        Set(ref Phy.collider.pivot, Pivot);
        // Stores pivot_Type for the comparisons below. A value equal to neither pivot type leaves
        // top, middle and bottom unchanged.
        Set(ref Phy.collider.pivot_Type, Pivot_Type);
        Set(ref Phy.collider.size, new Vector2(Width, Height));

        //--크기

        Set(ref Phy.collider._size.width, Phy.collider.size.x);
        Set(ref Phy.collider._size.height, Phy.collider.size.y);
        // Counts whole tiles covered by the size, truncating through int. With a pixel size of 16,
        // a width of 20 gives 1 and a width of 32 gives 2. Tiles_Get uses this as an inclusive
        // loop bound, so it samples one column more than this count.
        Set(ref Phy.collider.tile_Size.width, (float)(int)(Phy.collider._size.width / _Tile.pixel_Size));
        Set(ref Phy.collider.tile_Size.height, (float)(int)(Phy.collider._size.height / _Tile.pixel_Size));

        //--상하좌우

        if (Phy.collider.pivot_Type == _collider.pivot_Type.bottom)
        {
            // This branch tests the collider's stored pivot_Type, which is copied from the
            // Pivot_Type parameter above.
            Set(ref Phy.collider.top, Pivot.y + Phy.collider._size.height);
            // With pivot (0, 0) and size 12 × 20, the bottom pivot gives top 20, middle (0, 10)
            // and bottom 0.
            Set(ref Phy.collider.middle, new Vector2(Pivot.x, Pivot.y + Half(Phy.collider._size.height)));
            Set(ref Phy.collider.bottom, Pivot.y);
        }
        else if (Phy.collider.pivot_Type == _collider.pivot_Type.middle)
        {
            // With the same pivot and size, the middle pivot gives top 10, middle (0, 0) and
            // bottom -10.
            Set(ref Phy.collider.top, Pivot.y + Half(Phy.collider._size.height));
            Set(ref Phy.collider.middle, Pivot);
            Set(ref Phy.collider.bottom, Pivot.y - Half(Phy.collider._size.height));
        }
        // Left and right are set the same way for both pivot types: a width of 12 at pivot x 0
        // gives -6 and 6. All the edges are offsets relative to the object, which Margin adds to a
        // world position.
        Set(ref Phy.collider.left, Pivot.x - Half(Phy.collider._size.width));
        Set(ref Phy.collider.right, Pivot.x + Half(Phy.collider._size.width));
    }

    //감속 실행
    public void Friction_Run(ref Physics Phy, float Decelerate)
    {
        // Only a nonzero x speed is changed. For rightward motion, Target lies below the current
        // speed by TiMe of the scaled deceleration, and Check_Target_Bigger receives it with 0 as
        // the bound.
        if (Phy.speed.x > 0f)
        {
            float Target = 0f;
            Friction_Run_Decelerate(Phy, Decelerate, ref Target, -1f);
            Check_Target_Bigger(ref Phy.speed.x, Target, 0f);
        }
        else if (Phy.speed.x < 0f)
        {
            // The leftward case mirrors it: the step is added to the speed, and
            // Check_Target_Smaller receives it with 0 as the bound.
            float Target = 0f;
            Friction_Run_Decelerate(Phy, Decelerate, ref Target, 1f);
            Check_Target_Smaller(ref Phy.speed.x, Target, 0f);
        }
    }
    /// <summary>
    /// Scales Decelerate by slope contact relative to the direction of travel. With no slope
    /// contact it is used as is. Moving right with slope.left contact, or left with slope.right,
    /// multiplies it by 8. The opposite pairing uses Half of it. Example: Decelerate 10 while
    /// moving right on slope.left gives 80. When both sides report contact, the ×8 case wins
    /// because it is tested first.
    /// </summary>
    void Friction_Run_Decelerate(Physics Phy, float Decelerate, ref float Target, float Plus_Minus)
    {
        float value = 1f;

        if (!Phy.slope.left.contact && !Phy.slope.right.contact)
            value = Decelerate * 1f;
        else if ((Phy.speed.x > 0f && Phy.slope.left.contact) || (Phy.speed.x < 0f && Phy.slope.right.contact))
            value = Decelerate * 8f;
        else if ((Phy.speed.x > 0f && Phy.slope.right.contact) || (Phy.speed.x < 0f && Phy.slope.left.contact))
            value = Half(Decelerate);

        Target = Phy.speed.x + TiMe(value) * Plus_Minus;
    }

    //중력 실행
    public void Gravity_Run(ref Physics Phy, float Gravity, float Limit)
    {
        // Gravity only acts while speed.y is above Limit. Target is speed.y minus TiMe(Gravity),
        // and Check_Target_Bigger receives Limit as its bound; a speed already at or below Limit
        // is left untouched.
        if (Phy.speed.y > Limit)
        {
            float Target = Phy.speed.y - TiMe(Gravity);
            Check_Target_Bigger(ref Phy.speed.y, Target, Limit);
        }
    }

    //여백 타일 얻기
    public void Margin_Tiles_Get(ref Physics Phy, int Timeing, Vector2 Position)
    {
        // Margins must be computed before Tiles_Get, because every probe coordinate comes from the
        // margins and remainders stored for this timing. Tiles_Get only appends to the timing's
        // lists, so callers empty them first: Clear_Prev, Clear_Check, Clear_Slope and
        // Position_New each do so for their own timing.
        Margin(ref Phy, Timeing, Position);
        Tiles_Get(ref Phy, Timeing);
    }
    /// <summary>
    /// Turns a world position into absolute edge coordinates for this timing by adding the
    /// collider's relative edges, then records where each edge falls inside its tile.
    /// </summary>
    void Margin(ref Physics Phy, int Timeing, Vector2 Position)
    {
        // The horizontal edges are wrapped with Set_Loop against the world width given through
        // TPS. Border_Left and Border_Right also handle the step across the wrap seam.
        int World_Width = TPS(mag.tile.world_Size.width);

        //--평균

        Phy.margin[Timeing].top = Position.y + Phy.collider.top;
        Phy.margin[Timeing].bottom = Position.y + Phy.collider.bottom;
        Phy.margin[Timeing].left = Set_Loop(Position.x + Phy.collider.left, World_Width);
        Phy.margin[Timeing].right = Set_Loop(Position.x + Phy.collider.right, World_Width);
        Phy.margin[Timeing].middle_X = Set_Loop(Position.x + Phy.collider.pivot.x, World_Width);
        Phy.margin[Timeing].middle_Y = Position.x + Phy.collider.pivot.y;

        //--나머지

        Phy.margin[Timeing].remain.top = Phy.margin[Timeing].top % _Tile.pixel_Size;
        // A remainder of 0 means the edge lies exactly on a tile boundary, and the probe helpers
        // and most tests branch on that case. Example with a pixel size of 16: a bottom at 48
        // gives remain.bottom 0, and a bottom at 53 gives 5.
        Phy.margin[Timeing].remain.bottom = Phy.margin[Timeing].bottom % _Tile.pixel_Size;
        Phy.margin[Timeing].remain.left = Phy.margin[Timeing].left % _Tile.pixel_Size;
        Phy.margin[Timeing].remain.right = Phy.margin[Timeing].right % _Tile.pixel_Size;
        // The opposite values measure the distance from the edge to the next boundary. A left edge
        // at 37 with a pixel size of 16 has remain.left 5 and left_Opposite 11. An aligned edge
        // gives an opposite of a full pixel size, not 0.
        Phy.margin[Timeing].remain.left_Opposite = _Tile.pixel_Size - Phy.margin[Timeing].remain.left;
        Phy.margin[Timeing].remain.right_Opposite = _Tile.pixel_Size - Phy.margin[Timeing].remain.right;

        Phy.margin[Timeing].remain.middle_X = Phy.margin[Timeing].middle_X % _Tile.pixel_Size;
        Phy.margin[Timeing].remain.middle_X_Opposite = _Tile.pixel_Size - Phy.margin[Timeing].remain.middle_X;
        Phy.margin[Timeing].remain.middle_Y = Phy.margin[Timeing].middle_Y % _Tile.pixel_Size;
    }
    /// <summary>
    /// Appends probe entries for every tile index at this timing and fills each one from the grid.
    /// A row or column list takes tile_Size + 1 entries stepped one tile apart, then one extra
    /// entry at the far edge: the right column for rows, the top row for columns. With a tile width
    /// of 2, the top list therefore holds 4 entries. The slope and border code rely on this layout,
    /// in which list[0] is the leftmost or lowest entry and the last entry is the far edge.
    /// </summary>
    void Tiles_Get(ref Physics Phy, int Timeing)
    {
        //임시 변수
        int ID = 0;

        //--주변

        //상부

        for (int i = 0; i <= Phy.collider.tile_Size.width; i++)
        {
            //기본
            Tiles_Get_Add(ref Phy, Timeing, tile.top);
            // Columns step by TPS(i) from the left margin. Tiles_Get_X_Left picks the column left
            // of the edge when the edge is aligned.
            Tiles_Get_X_Left(ref Phy, Timeing, tile.top, i, TPS(i));
            // The top row always uses the floor of the top margin, so an aligned top edge probes
            // the row just above the collider.
            Phy.tiles[Timeing][tile.top].list[i].y = Mathf.FloorToInt(Phy.margin[Timeing].top / _Tile.pixel_Size);

            //가져오기
            Tiles_Get_(Phy.tiles[Timeing][tile.top].list[i]);
        }

        // The closing entry sits in the column that holds the right edge. The right side uses a
        // plain floor, so an aligned right edge probes the column just to its right.
        Tiles_Get_Add(ref Phy, Timeing, tile.top);
        Set(ref ID, Phy.tiles[Timeing][tile.top].list.Count - 1);

        //기본
        Phy.tiles[Timeing][tile.top].list[ID].x = Mathf.FloorToInt(Phy.margin[Timeing].right / _Tile.pixel_Size);
        Phy.tiles[Timeing][tile.top].list[ID].y = Mathf.FloorToInt(Phy.margin[Timeing].top / _Tile.pixel_Size);

        //가져오기
        Tiles_Get_(Phy.tiles[Timeing][tile.top].list[ID]);

        //하부 위쪽

        for (int i = 0; i <= Phy.collider.tile_Size.width; i++)
        {
            //기본
            Tiles_Get_Add(ref Phy, Timeing, tile.bottom.upper);
            Tiles_Get_X_Left(ref Phy, Timeing, tile.bottom.upper, i, TPS(i));
            // bottom.upper uses a plain floor of the bottom margin. That is the row the bottom
            // edge lies in, or the row just above the ground when the edge is aligned.
            Phy.tiles[Timeing][tile.bottom.upper].list[i].y = Mathf.FloorToInt(Phy.margin[Timeing].bottom / _Tile.pixel_Size);

            //가져오기
            Tiles_Get_(Phy.tiles[Timeing][tile.bottom.upper].list[i]);
        }

        Tiles_Get_Add(ref Phy, Timeing, tile.bottom.upper);
        Set(ref ID, Phy.tiles[Timeing][tile.bottom.upper].list.Count - 1);

        //기본
        Phy.tiles[Timeing][tile.bottom.upper].list[ID].x = Mathf.FloorToInt(Phy.margin[Timeing].right / _Tile.pixel_Size);
        Phy.tiles[Timeing][tile.bottom.upper].list[ID].y = Mathf.FloorToInt(Phy.margin[Timeing].bottom / _Tile.pixel_Size);

        //가져오기
        Tiles_Get_(Phy.tiles[Timeing][tile.bottom.upper].list[ID]);

        //하부 아래쪽

        for (int i = 0; i <= Phy.collider.tile_Size.width; i++)
        {
            //기본
            Tiles_Get_Add(ref Phy, Timeing, tile.bottom.lower);
            Tiles_Get_X_Left(ref Phy, Timeing, tile.bottom.lower, i, TPS(i));
            // bottom.lower steps down one row when the bottom edge is aligned, so it reaches the
            // ground tile the collider stands on.
            Tiles_Get_Y_Bottom_Lower(ref Phy, Timeing, tile.bottom.lower, i);

            //가져오기
            Tiles_Get_(Phy.tiles[Timeing][tile.bottom.lower].list[i]);
        }

        Tiles_Get_Add(ref Phy, Timeing, tile.bottom.lower);
        Set(ref ID, Phy.tiles[Timeing][tile.bottom.lower].list.Count - 1);

        //기본
        Phy.tiles[Timeing][tile.bottom.lower].list[ID].x = Mathf.FloorToInt(Phy.margin[Timeing].right / _Tile.pixel_Size);
        Tiles_Get_Y_Bottom_Lower(ref Phy, Timeing, tile.bottom.lower, ID);

        //가져오기
        Tiles_Get_(Phy.tiles[Timeing][tile.bottom.lower].list[ID]);

        //좌측

        for (int i = 0; i <= Phy.collider.tile_Size.height; i++)
        {
            //기본
            Tiles_Get_Add(ref Phy, Timeing, tile.left);
            // The left column walks upward: row i follows the bottom.lower rule shifted by TPS(i).
            // So list[0] is the ground-level row, and higher indices climb the side of the
            // collider.
            Tiles_Get_X_Left(ref Phy, Timeing, tile.left, i);
            Tiles_Get_Y_Bottom_Lower(ref Phy, Timeing, tile.left, i, TPS(i));

            //가져오기
            Tiles_Get_(Phy.tiles[Timeing][tile.left].list[i]);
        }

        Tiles_Get_Add(ref Phy, Timeing, tile.left);
        Set(ref ID, Phy.tiles[Timeing][tile.left].list.Count - 1);

        //기본
        Tiles_Get_X_Left(ref Phy, Timeing, tile.left, ID);
        // The last left entry is the row holding the top edge, which gives tile_Size.height + 2
        // entries in all.
        Phy.tiles[Timeing][tile.left].list[ID].y = Mathf.FloorToInt(Phy.margin[Timeing].top / _Tile.pixel_Size);

        //가져오기
        Tiles_Get_(Phy.tiles[Timeing][tile.left].list[ID]);

        //우측

        for (int i = 0; i <= Phy.collider.tile_Size.height; i++)
        {
            //기본
            Tiles_Get_Add(ref Phy, Timeing, tile.right);
            // The right column uses a plain floor of the right margin, with no aligned-edge
            // adjustment, unlike the left column.
            Phy.tiles[Timeing][tile.right].list[i].x = Mathf.FloorToInt(Phy.margin[Timeing].right / _Tile.pixel_Size);
            Tiles_Get_Y_Bottom_Lower(ref Phy, Timeing, tile.right, i, TPS(i));

            //가져오기
            Tiles_Get_(Phy.tiles[Timeing][tile.right].list[i]);
        }

        Tiles_Get_Add(ref Phy, Timeing, tile.right);
        Set(ref ID, Phy.tiles[Timeing][tile.right].list.Count - 1);

        //기본
        Phy.tiles[Timeing][tile.right].list[ID].x = Mathf.FloorToInt(Phy.margin[Timeing].right / _Tile.pixel_Size);
        Phy.tiles[Timeing][tile.right].list[ID].y = Mathf.FloorToInt(Phy.margin[Timeing].top / _Tile.pixel_Size);

        //가져오기
        Tiles_Get_(Phy.tiles[Timeing][tile.right].list[ID]);

        //상중간
        Tiles_Get_Add(ref Phy, Timeing, tile.middle.top.upper);
        // Each middle probe gets exactly one entry, so callers read it at index 0.
        Set(ref ID, Phy.tiles[Timeing][tile.middle.top.upper].list.Count - 1);

        //기본
        Phy.tiles[Timeing][tile.middle.top.upper].list[ID].x = Mathf.FloorToInt(Phy.margin[Timeing].middle_X / _Tile.pixel_Size);
        Phy.tiles[Timeing][tile.middle.top.upper].list[ID].y = Mathf.FloorToInt(Phy.margin[Timeing].top / _Tile.pixel_Size);

        //가져오기
        Tiles_Get_(Phy.tiles[Timeing][tile.middle.top.upper].list[ID]);

        //상중간 아래쪽
        Tiles_Get_Add(ref Phy, Timeing, tile.middle.top.lower);
        Set(ref ID, Phy.tiles[Timeing][tile.middle.top.lower].list.Count - 1);

        //기본
        Phy.tiles[Timeing][tile.middle.top.lower].list[ID].x = Mathf.FloorToInt(Phy.margin[Timeing].middle_X / _Tile.pixel_Size);
        // top.lower steps down one row when the top edge is aligned, so it is the topmost row
        // inside the collider.
        Tiles_Get_Y_Top_Lower(ref Phy, Timeing, tile.middle.top.lower, ID);

        //가져오기
        Tiles_Get_(Phy.tiles[Timeing][tile.middle.top.lower].list[ID]);

        //하중간 위쪽
        Tiles_Get_Add(ref Phy, Timeing, tile.middle.bottom.upper);
        Set(ref ID, Phy.tiles[Timeing][tile.middle.bottom.upper].list.Count - 1);

        //기본
        Phy.tiles[Timeing][tile.middle.bottom.upper].list[ID].x = Mathf.FloorToInt(Phy.margin[Timeing].middle_X / _Tile.pixel_Size);
        Phy.tiles[Timeing][tile.middle.bottom.upper].list[ID].y = Mathf.FloorToInt(Phy.margin[Timeing].bottom / _Tile.pixel_Size);

        //가져오기
        Tiles_Get_(Phy.tiles[Timeing][tile.middle.bottom.upper].list[ID]);

        //하중간 아래쪽
        Tiles_Get_Add(ref Phy, Timeing, tile.middle.bottom.lower);
        Set(ref ID, Phy.tiles[Timeing][tile.middle.bottom.lower].list.Count - 1);

        //기본
        Phy.tiles[Timeing][tile.middle.bottom.lower].list[ID].x = Mathf.FloorToInt(Phy.margin[Timeing].middle_X / _Tile.pixel_Size);
        Tiles_Get_Y_Bottom_Lower(ref Phy, Timeing, tile.middle.bottom.lower, ID);

        //가져오기
        Tiles_Get_(Phy.tiles[Timeing][tile.middle.bottom.lower].list[ID]);
    }
    /// <summary>
    /// Appends a blank entry and sizes its arrays: one id and one interact row per depth layer from
    /// 0 to depth.text inclusive, and one collider flag per collider index of the tile manager.
    /// Tiles_Get_ fills these values afterwards.
    /// </summary>
    void Tiles_Get_Add(ref Physics Phy, int Timeing, int Tile_)
    {
        //추가
        Phy.tiles[Timeing][Tile_].list.Add(new _Tiles());
        int Last_Id = Phy.tiles[Timeing][Tile_].list.Count - 1;

        //초기화
        Phy.tiles[Timeing][Tile_].list[Last_Id].id = new int[_Tile.depth.text + 1];
        Phy.tiles[Timeing][Tile_].list[Last_Id].interacts = new bool[_Tile.depth.text + 1][];

        //상호 작용 기본 초기화
        for (int i = 0; i < Phy.tiles[Timeing][Tile_].list[Last_Id].interacts.Length; i++)
            Phy.tiles[Timeing][Tile_].list[Last_Id].interacts[i] = new bool[_Tile.interact.number];

        Phy.tiles[Timeing][Tile_].list[Last_Id].colliders = new bool[mag.tile._collider.number];
    }

    //좌하단 x
    void Tiles_Get_X_Left(ref Physics Phy, int Timeing, int Tile_, int Id, int Margin_Offset = 0)
    {
        //임시 변수
        int X = 0;
        // When the left edge lies on a tile boundary, the column to its left is used, so a
        // collider flush against a wall probes the wall's column. Example with a pixel size of 16:
        // a left edge at 48 gives column 2, and one at 53 gives column 3.
        int Value = Mathf.FloorToInt((Phy.margin[Timeing].left + Margin_Offset) / _Tile.pixel_Size);

        if (Phy.margin[Timeing].remain.left == 0f)
            Set(ref X, Value - 1);
        else
            Set(ref X, Value);

        //저장
        Phy.tiles[Timeing][Tile_].list[Id].x = X;
    }

    //상중간 아래쪽 y
    void Tiles_Get_Y_Top_Lower(ref Physics Phy, int Timeing, int Tile_, int Id, int Margin_Offset = 0)
    {
        //임시 변수
        int Y = 0;
        // Top-side counterpart: with a pixel size of 16, a top at 48 gives row 2 and a top at 53
        // gives row 3.
        int Value = Mathf.FloorToInt((Phy.margin[Timeing].top + Margin_Offset) / _Tile.pixel_Size);

        if (Phy.margin[Timeing].remain.top == 0f)
            Set(ref Y, Value - 1);
        else
            Set(ref Y, Value);

        //저장
        Phy.tiles[Timeing][Tile_].list[Id].y = Y;
    }

    //하부 하부 y
    void Tiles_Get_Y_Bottom_Lower(ref Physics Phy, int Timeing, int Tile_, int Id, int Margin_Offset = 0)
    {
        //임시 변수
        int Y = 0;
        // With a pixel size of 16, a bottom at 48 gives row 2, the ground row under the collider,
        // and a bottom at 53 gives row 3, the row the edge lies in.
        int Value = Mathf.FloorToInt((Phy.margin[Timeing].bottom + Margin_Offset) / _Tile.pixel_Size);

        if (Phy.margin[Timeing].remain.bottom == 0f)
            Set(ref Y, Value - 1);
        else
            Set(ref Y, Value);

        //저장
        Phy.tiles[Timeing][Tile_].list[Id].y = Y;
    }

    //타일 얻기
    void Tiles_Get_(_Tiles Tile_)
    {
        //--x

        //임시 변수
        Set(ref Tile_.x_Loop, mag.tile.X__Loop(Tile_.x));

        //단축키
        int x = Tile_.x_Loop;

        //--y

        //단축키
        int y = Tile_.y;

        //--검사

        //범위 안
        if (mag.tile.Inside__World__Y(y))
        {
            // x is wrapped through X__Loop into x_Loop before any grid access, while x keeps the
            // unwrapped column for comparisons. Rows inside the world copy the id and interact
            // flags for every depth layer. Rows outside it get the empty id and all-false
            // interacts, and their colliders come from Collider__Set__Border__Solid instead of the
            // grid.
            for (int i = 0; i < Tile_.id.Length; i++)
            {
                //임시 변수
                Tile__Manager._Origin Origin = mag.tile.Origin(x, y, i);

                //id
                Set(ref Tile_.id[i], Origin.id);

                //상호 작용
                Sets(ref Tile_.interacts[i], mag.tile.tiles[x, y, i].interacts);
            }
        }

        //범위 밖
        else
        {
            //id
            Sets(ref Tile_.id, _Tile.id.empty);

            //상호 작용
            Falsess(ref Tile_.interacts);
        }

        //--충돌체

        //범위 안
        if (mag.tile.Inside__World__Y(y))
            Sets(ref Tile_.colliders, mag.tile.colliders[x, y]);

        //범위 밖
        else
            mag.tile.Collider__Set__Border__Solid(ref Tile_.colliders);
    }

    //이전 시점을 지우기
    public void Clear_Prev(ref Physics Phy)
    {
        //--세계 좌표

        Set(ref Phy.position.world_Prev, Phy.position.world);

        //--타일 지우기

        for (int i = 0; i < tile.number; i++)
            Phy.tiles[_timeing.prev][i].list.Clear();

        //--상호 작용

        //컨베이어
        //접촉 여부 초기화
        False(ref Phy.interact.conveyor.contact);

        //방향 초기화
        for (int i = 0; i < Phy.interact.conveyor.contacts.Length; i++)
        {
            // Conveyor direction flags are cleared for every timing slot, not only prev, so no
            // direction from the last step survives into Conveyor_Prev. Before this, world was
            // copied into world_Prev and the prev probe lists were emptied.
            False(ref Phy.interact.conveyor.contacts[i].up);
            False(ref Phy.interact.conveyor.contacts[i].down);
            False(ref Phy.interact.conveyor.contacts[i].left);
            False(ref Phy.interact.conveyor.contacts[i].right);
        }

        //속도 초기화
        Zero(ref Phy.interact.conveyor.speed.up);
        // The speeds are zeroed because Conveyor_Speed_Set only ever raises a speed; without this
        // reset, the largest speed ever seen would persist.
        Zero(ref Phy.interact.conveyor.speed.down);
        Zero(ref Phy.interact.conveyor.speed.left);
        Zero(ref Phy.interact.conveyor.speed.right);

        //최종 상호 작용 초기화
        //기존 변수 일시 사항
        bool _water = mag.player.phy.contact.interacts[_Tile.interact.liquid.water];
        // The water and lava flags saved and restored here belong to mag.player.phy. When Phy is
        // that same object they survive the Falses call; otherwise Phy's own liquid flags are
        // cleared along with the rest.
        bool _lava = mag.player.phy.contact.interacts[_Tile.interact.liquid.lava];

        //변수 초기화
        Falses(ref Phy.contact.interacts);

        //기존 변수 복원
        Set(ref mag.player.phy.contact.interacts[_Tile.interact.liquid.water], _water);
        Set(ref mag.player.phy.contact.interacts[_Tile.interact.liquid.lava], _lava);

        //--기울기 지우기

        False(ref Phy.slide.movement);
        // slope.prev keeps this step's slope movement for Term_Slope_Up_Block_Top_Movement, so it
        // must be copied before movement is cleared on the next line.
        Active(ref Phy.slope.prev, Phy.slope.movement);
        False(ref Phy.slope.movement);
        // up_End is cleared every step and is set again only by the slope-up code, when a slope
        // ends with no solid wall beyond it.
        False(ref Phy.slope.up_End);

        //--덮힘 초기화

        Active(ref Phy.is_Covered_Prev, Phy.is_Covered);
    }

    //이전 시점 컨베이어
    public void Conveyor_Prev(ref Physics Phy)
    {
        //진행 방향 체크
        Conveyor_Prev_Horizontal(ref Phy);
        // Horizontal runs before Vertical because the vertical tests ask whether a left or right
        // conveyor contact was already found at prev. Speed_Add runs last so it sees every contact
        // flag and speed.
        Conveyor_Prev_Vertical(ref Phy);

        //속도 합치기
        Conveyor_Prev_Speed_Add(ref Phy);
    }

    /// <summary>
    /// Left and right conveyors are tested only while the bottom edge lies on a tile boundary, that
    /// is, while the collider rests on the bottom.lower row.
    /// </summary>
    public void Conveyor_Prev_Horizontal(ref Physics Phy)
    {
        if (Phy.margin[_timeing.prev].remain.bottom == 0)
        {
            //임시 변수
            int ID = 0;

            //왼쪽
            if (Term_Conveyor_Prev_Left(ref ID, Phy))
                Conveyor_Prev_Set(Phy, ref Phy.interact.conveyor.contacts[_timeing.prev].left, tile.bottom.lower, ID, ref Phy.interact.conveyor.speed.left);

            //오른쪽
            if (Term_Conveyor_Prev_Right(ref ID, Phy))
                Conveyor_Prev_Set(Phy, ref Phy.interact.conveyor.contacts[_timeing.prev].right, tile.bottom.lower, ID, ref Phy.interact.conveyor.speed.right);
        }
    }
    /// <summary>
    /// Up and down are exclusive: down is tested only when up fails. margin.y stores the y that
    /// Border_Conveyor_Offset later uses as the bottom border at the conveyor's end. For up it is
    /// TPS of the row above middle.bottom.upper; for down it is TPS of the middle.bottom.lower row
    /// itself.
    /// </summary>
    public void Conveyor_Prev_Vertical(ref Physics Phy)
    {
        //위쪽
        if (Term_Conveyor_Prev_Up(Phy))
        {
            Conveyor_Prev_Set(Phy, ref Phy.interact.conveyor.contacts[_timeing.prev].up, tile.middle.bottom.upper, 0, ref Phy.interact.conveyor.speed.up);

            //y 여백
            Set(ref Phy.interact.conveyor.margin.y, TPS(Phy.tiles[_timeing.prev][tile.middle.bottom.upper].list[0].y + 1));
        }

        //아래쪽
        else if (Term_Conveyor_Prev_Down(Phy))
        {
            Conveyor_Prev_Set(Phy, ref Phy.interact.conveyor.contacts[_timeing.prev].down, tile.middle.bottom.lower, 0, ref Phy.interact.conveyor.speed.down);

            //y 여백
            Set(ref Phy.interact.conveyor.margin.y, TPS(Phy.tiles[_timeing.prev][tile.middle.bottom.lower].list[0].y));
        }
    }

    /// <summary>
    /// Adds the stored conveyor speeds to speed.add through TiMe: up and right push in the positive
    /// direction, down and left in the negative. The contact flag is set first, marking that some
    /// conveyor was touched this step.
    /// </summary>
    public void Conveyor_Prev_Speed_Add(ref Physics Phy)
    {
        if (Term_Conveyor_Contacts(ref Phy, _timeing.prev))
        {
            //접촉 활성화
            True(ref Phy.interact.conveyor.contact);

            //위쪽
            if (Phy.interact.conveyor.contacts[_timeing.prev].up)
                Phy.speed.add.y += TiMe(Phy.interact.conveyor.speed.up);

            //아래쪽
            if (Phy.interact.conveyor.contacts[_timeing.prev].down)
                Phy.speed.add.y -= TiMe(Phy.interact.conveyor.speed.down);

            //왼쪽
            if (Phy.interact.conveyor.contacts[_timeing.prev].left)
                Phy.speed.add.x -= TiMe(Phy.interact.conveyor.speed.left);

            //오른쪽
            if (Phy.interact.conveyor.contacts[_timeing.prev].right)
                Phy.speed.add.x += TiMe(Phy.interact.conveyor.speed.right);
        }
    }

    /// <summary>
    /// Scans bottom.lower from the left end and returns the first entry whose tile carries a
    /// leftward conveyor on any layer. Id is left unchanged when none is found.
    /// </summary>
    bool Term_Conveyor_Prev_Left(ref int Id, Physics Phy)
    {
        for (int i = 0; i < Phy.tiles[_timeing.prev][tile.bottom.lower].list.Count; i++)
        {
            //상호 작용 체크
            if (Term_Contact_Interact(Phy, _timeing.prev,
            tile.bottom.lower, i,
            _Tile.interact.conveyor.left))
            {
                Set(ref Id, i);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The same scan run from the right end, so the rightmost rightward conveyor is the one chosen.
    /// </summary>
    bool Term_Conveyor_Prev_Right(ref int Id, Physics Phy)
    {
        for (int i = Phy.tiles[_timeing.prev][tile.bottom.lower].list.Count - 1; i >= 0; i--)
        {
            //상호 작용 체크
            if (Term_Contact_Interact(Phy, _timeing.prev,
            tile.bottom.lower, i,
            _Tile.interact.conveyor.right))
            {
                Set(ref Id, i);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Marks the direction and uses speed b for tiles carrying the conveyor.b interact, otherwise
    /// speed a. Because Conveyor_Speed_Set keeps the larger value, a slower conveyor found later
    /// this step cannot lower a speed already set.
    /// </summary>
    void Conveyor_Prev_Set
    (Physics Phy, ref bool Contact, int Tile, int Id, ref float Speed)
    {
        True(ref Contact);

        if (Term_Contact_Interact(Phy, _timeing.prev, Tile, Id, _Tile.interact.conveyor.b))
            Conveyor_Speed_Set(ref Speed, _interact.conveyor.speeds.b);
        else
            Conveyor_Speed_Set(ref Speed, _interact.conveyor.speeds.a);
    }

    /// <summary>
    /// With no horizontal conveyor contact, the middle tile at the bottom edge decides. With one,
    /// both side columns must carry an upward conveyor at entry 1, the row above their ground
    /// entry.
    /// </summary>
    bool Term_Conveyor_Prev_Up(Physics Phy)
    {
        //나머지 없을 때 가운데 하부 위쪽
        if (!Term_Conveyor_Contacts_Horizontal(Phy, _timeing.prev))
            { if (Term_Contact_Interact(Phy, _timeing.prev, tile.middle.bottom.upper, 0, _Tile.interact.conveyor.up)) return true; }

        //나머지 있을 때 좌측과 우측
        else if (
        Term_Contact_Interact(Phy, _timeing.prev, tile.left, 1, _Tile.interact.conveyor.up) &&
        Term_Contact_Interact(Phy, _timeing.prev, tile.right, 1, _Tile.interact.conveyor.up))
            return true;

        return false;
    }

    /// <summary>
    /// Mirrors the upward test for downward conveyors, reading middle.bottom.lower and the side
    /// entries at index 0, the ground-level rows.
    /// </summary>
    bool Term_Conveyor_Prev_Down(Physics Phy)
    {
        //나머지 없을 때 가운데 하부 아래쪽
        if (!Term_Conveyor_Contacts_Horizontal(Phy, _timeing.prev))
            { if (Term_Contact_Interact(Phy, _timeing.prev, tile.middle.bottom.lower, 0, _Tile.interact.conveyor.down)) return true; }

        //나머지 있을 때 좌측과 우측
        else if (
        Term_Contact_Interact(Phy, _timeing.prev, tile.left, 0, _Tile.interact.conveyor.down) &&
        Term_Contact_Interact(Phy, _timeing.prev, tile.right, 0, _Tile.interact.conveyor.down))
            return true;

        return false;
    }

    //상호 작용
    public bool Term_Contact_Interact(Physics Phy, int Timeing, int Tile_, int Id, int Interact)
    {
        // True when any depth layer of the chosen entry has the interact flag. An Id past the end
        // of the list throws, so callers pass indices that the Tiles_Get layout provides.
        for (int i = 0; i < Phy.tiles[Timeing][Tile_].list[Id].interacts.Length; i++)
            { if (Phy.tiles[Timeing][Tile_].list[Id].interacts[i][Interact]) return true; }

        return false;
    }

    //컨베이어 속도 설정
    public void Conveyor_Speed_Set(ref float Conveyor_Speed, float Speed_Set)
    {
        // Only ever raises the speed: with a current value of 45, passing 90 stores 90, while
        // passing 45 or less keeps 45.
        if (Speed_Set > Conveyor_Speed)
            Set(ref Conveyor_Speed, Speed_Set);
    }

    bool Term_Conveyor_Contacts(ref Physics Phy, int Timeing)
    {
        if (Term_Conveyor_Contacts_Horizontal(Phy, Timeing) || Term_Conveyor_Contacts_Vertical(Phy, Timeing))
            return true;

        return false;
    }
    bool Term_Conveyor_Contacts_Horizontal(Physics Phy, int Timeing)
    {
        if (Phy.interact.conveyor.contacts[Timeing].left || Phy.interact.conveyor.contacts[Timeing].right)
            return true;
        
        return false;
    }
    public bool Term_Conveyor_Contacts_Vertical(Physics Phy, int Timeing)
    {
        if (Phy.interact.conveyor.contacts[Timeing].up || Phy.interact.conveyor.contacts[Timeing].down)
            return true;

        return false;
    }

    //액체
    public void Liquid(ref Physics Phy, int Timeing)
    {
        // Each side routine clears its own flags for this timing before scanning, so calling this
        // again for the same timing leaves no stale results. Liquid_Contact then combines the five
        // sides per type.
        Liquid_Top(ref Phy, Timeing);
        Liquid_Bottom(ref Phy, Timeing);
        Liquid_Left(ref Phy, Timeing);
        Liquid_Right(ref Phy, Timeing);
        Liquid_Middle_Upper(ref Phy, Timeing);
    }

    //위
    void Liquid_Top(ref Physics Phy, int Timeing)
    {
        //초기화

        False(ref Phy.interact.liquid[_interact.liquid.type.all].contacts[Timeing].top);
        False(ref Phy.interact.liquid[_interact.liquid.type.water].contacts[Timeing].top);
        False(ref Phy.interact.liquid[_interact.liquid.type.lava].contacts[Timeing].top);

        //for문

        for (int i = 0; i < Phy.tiles[Timeing][tile.top].list.Count; i++)
        {
            // Every depth layer of every top entry is scanned. A liquid id counts only when the
            // top edge lies inside a row (remain.top not 0), because an aligned top edge means the
            // top list looks at the row above the collider.
            for (int j = 0; j < Phy.tiles[Timeing][tile.top].list[i].id.Length; j++)
            {
                //단축키
                int id = Phy.tiles[Timeing][tile.top].list[i].id[j];

                //체크
                if (mag.tile.term.Interact__Liquid(id))
                {
                    if (Phy.margin[Timeing].remain.top != 0)
                    {
                        //타입 - 전체
                        True(ref Phy.interact.liquid[_interact.liquid.type.all].contacts[Timeing].top);

                        //타입 - 물
                        if (mag.tile.term.Interact__Water(id))
                            True(ref Phy.interact.liquid[_interact.liquid.type.water].contacts[Timeing].top);

                        //타입 - 용암
                        else if (mag.tile.term.Interact__Lava(id))
                            True(ref Phy.interact.liquid[_interact.liquid.type.lava].contacts[Timeing].top);
                    }
                }
            }
        }
    }

    //아래
    void Liquid_Bottom(ref Physics Phy, int Timeing)
    {
        //초기화
        False(ref Phy.interact.liquid[_interact.liquid.type.all].contacts[Timeing].bottom);
        False(ref Phy.interact.liquid[_interact.liquid.type.water].contacts[Timeing].bottom);
        False(ref Phy.interact.liquid[_interact.liquid.type.lava].contacts[Timeing].bottom);

        //for문

        for (int i = 0; i < Phy.tiles[Timeing][tile.bottom.lower].list.Count; i++)
        {
            // Mirrors the top check: bottom.lower counts as liquid contact only when the bottom
            // edge is unaligned, so resting exactly on a liquid tile's top does not count. An id
            // that passes the water test is never checked for lava.
            for (int j = 0; j < Phy.tiles[Timeing][tile.bottom.lower].list[i].id.Length; j++)
            {
                //단축키
                int id = Phy.tiles[Timeing][tile.bottom.lower].list[i].id[j];

                //체크
                if (mag.tile.term.Interact__Liquid(id))
                {
                    if (Phy.margin[Timeing].remain.bottom != 0)
                    {
                        //타입 - 전체
                        True(ref Phy.interact.liquid[_interact.liquid.type.all].contacts[Timeing].bottom);

                        //타입 - 물
                        if (mag.tile.term.Interact__Water(id))
                            True(ref Phy.interact.liquid[_interact.liquid.type.water].contacts[Timeing].bottom);

                        //타입 - 용암
                        else if (mag.tile.term.Interact__Lava(id))
                            True(ref Phy.interact.liquid[_interact.liquid.type.lava].contacts[Timeing].bottom);
                    }
                }
            }
        }
    }

    //좌측
    void Liquid_Left(ref Physics Phy, int Timeing)
    {
        //초기화
        False(ref Phy.interact.liquid[_interact.liquid.type.all].contacts[Timeing].left);
        // Start_Id skips list[0] when the bottom is aligned, because that entry is then the row
        // under the collider. End_Id drops the last entry when the top is aligned, because it is
        // then the row above. Example: with a tile height of 2 the list holds 4 entries, and with
        // both edges aligned only entries 1 and 2 are scanned.
        False(ref Phy.interact.liquid[_interact.liquid.type.water].contacts[Timeing].left);
        False(ref Phy.interact.liquid[_interact.liquid.type.lava].contacts[Timeing].left);

        //임시 변수
        int Start_Id = 0;

        //하부 나머지 체크
        if (Phy.margin[Timeing].remain.bottom == 0)
            Start_Id++;

        //상부 나머지 체크
        int End_Id = Phy.tiles[Timeing][tile.left].list.Count;

        if (Phy.margin[Timeing].remain.top == 0)
            End_Id--;

        //for문

        for (int i = Start_Id; i < End_Id; i++)
        {
            for (int j = 0; j < Phy.tiles[Timeing][tile.left].list[i].id.Length; j++)
            {
                //단축키
                int id = Phy.tiles[Timeing][tile.left].list[i].id[j];

                //체크
                if (mag.tile.term.Interact__Liquid(id))
                {
                    //타입 - 전체
                    True(ref Phy.interact.liquid[_interact.liquid.type.all].contacts[Timeing].left);

                    //타입 - 물
                    if (mag.tile.term.Interact__Water(id))
                        True(ref Phy.interact.liquid[_interact.liquid.type.water].contacts[Timeing].left);

                    //타입 - 용암
                    else if (mag.tile.term.Interact__Lava(id))
                        True(ref Phy.interact.liquid[_interact.liquid.type.lava].contacts[Timeing].left);
                }
            }
        }
    }

    //우측
    void Liquid_Right(ref Physics Phy, int Timeing)
    {
        //초기화
        False(ref Phy.interact.liquid[_interact.liquid.type.all].contacts[Timeing].right);
        // The right column uses the same start and end trimming as the left.
        False(ref Phy.interact.liquid[_interact.liquid.type.water].contacts[Timeing].right);
        False(ref Phy.interact.liquid[_interact.liquid.type.lava].contacts[Timeing].right);

        //임시 변수
        int Start_Id = 0;

        //하부 나머지 체크
        if (Phy.margin[Timeing].remain.bottom == 0)
            Start_Id++;

        //상부 나머지 체크
        int End_Id = Phy.tiles[Timeing][tile.right].list.Count;

        if (Phy.margin[Timeing].remain.top == 0)
            End_Id--;

        //for문

        for (int i = Start_Id; i < End_Id; i++)
        {
            for (int j = 0; j < Phy.tiles[Timeing][tile.right].list[i].id.Length; j++)
            {
                //단축키
                int id = Phy.tiles[Timeing][tile.right].list[i].id[j];

                //체크
                if (mag.tile.term.Interact__Liquid(id))
                {
                    //타입 - 전체
                    True(ref Phy.interact.liquid[_interact.liquid.type.all].contacts[Timeing].right);

                    //타입 - 물
                    if (mag.tile.term.Interact__Water(id))
                        True(ref Phy.interact.liquid[_interact.liquid.type.water].contacts[Timeing].right);

                    //타입 - 용암
                    else if (mag.tile.term.Interact__Lava(id))
                        True(ref Phy.interact.liquid[_interact.liquid.type.lava].contacts[Timeing].right);
                }
            }
        }
    }

    //중간 상부
    void Liquid_Middle_Upper(ref Physics Phy, int Timeing)
    {
        //초기화
        False(ref Phy.interact.liquid[_interact.liquid.type.all].contacts[Timeing].middle_Upper);
        // Scans the one-entry middle.bottom.upper probe with no alignment test, so the middle tile
        // at the bottom edge counts whenever it holds liquid.
        False(ref Phy.interact.liquid[_interact.liquid.type.water].contacts[Timeing].middle_Upper);
        False(ref Phy.interact.liquid[_interact.liquid.type.lava].contacts[Timeing].middle_Upper);

        //for문
        for (int i = 0; i < Phy.tiles[Timeing][tile.middle.bottom.upper].list.Count; i++)
        {
            for (int j = 0; j < Phy.tiles[Timeing][tile.middle.bottom.upper].list[i].id.Length; j++)
            {
                //단축키
                int id = Phy.tiles[Timeing][tile.middle.bottom.upper].list[i].id[j];

                //체크
                if (mag.tile.term.Interact__Liquid(id))
                {
                    //타입 - 전체
                    True(ref Phy.interact.liquid[_interact.liquid.type.all].contacts[Timeing].middle_Upper);

                    //타입 - 물
                    if (mag.tile.term.Interact__Water(id))
                        True(ref Phy.interact.liquid[_interact.liquid.type.water].contacts[Timeing].middle_Upper);

                    //타입 - 용암
                    else if (mag.tile.term.Interact__Lava(id))
                        True(ref Phy.interact.liquid[_interact.liquid.type.lava].contacts[Timeing].middle_Upper);
                }
            }
        }
    }

    //액체 접촉
    public void Liquid_Contact(ref Physics Phy)
    {
        //초기화
        False(ref Phy.contact.interacts[_Tile.interact.liquid.water]);
        // Reads only the prev slot, so Liquid must already have run for _timeing.prev. Water and
        // lava are each set if any of their five sides touched, and both can be true at once.
        False(ref Phy.contact.interacts[_Tile.interact.liquid.lava]);

        //물
        if (Phy.interact.liquid[_interact.liquid.type.water].contacts[_timeing.prev].top ||
        Phy.interact.liquid[_interact.liquid.type.water].contacts[_timeing.prev].bottom ||
        Phy.interact.liquid[_interact.liquid.type.water].contacts[_timeing.prev].left ||
        Phy.interact.liquid[_interact.liquid.type.water].contacts[_timeing.prev].right ||
        Phy.interact.liquid[_interact.liquid.type.water].contacts[_timeing.prev].middle_Upper)
            True(ref Phy.contact.interacts[_Tile.interact.liquid.water]);

        //용암
        if (Phy.interact.liquid[_interact.liquid.type.lava].contacts[_timeing.prev].top ||
        Phy.interact.liquid[_interact.liquid.type.lava].contacts[_timeing.prev].bottom ||
        Phy.interact.liquid[_interact.liquid.type.lava].contacts[_timeing.prev].left ||
        Phy.interact.liquid[_interact.liquid.type.lava].contacts[_timeing.prev].right ||
        Phy.interact.liquid[_interact.liquid.type.lava].contacts[_timeing.prev].middle_Upper)
            True(ref Phy.contact.interacts[_Tile.interact.liquid.lava]);
    }

    //액체 속도 상쇄
    public void Liquid_Speed_Offset(ref Physics Phy)
    {
        //물 or 용암
        if (Phy.contact.interacts[_Tile.interact.liquid.water] ||
        Phy.contact.interacts[_Tile.interact.liquid.lava])
        {
            //x 속도
            Set(ref Phy.speed.add.x, Phy.speed.add.x * _interact.liquid.speed_Ratio.x);

            //y 속도
            Set(ref Phy.speed.add.y, Phy.speed.add.y * _interact.liquid.speed_Ratio.y);
        }
    }

    //액체 체크
    public bool Term__Liquid__Contact__Middle_Upper(Physics Phy)
    {
        // Reads the new slot and the all type, so any liquid in the middle tile at the bottom edge
        // counts.
        if (Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing._new].middle_Upper) return true;

        return false;
    }

    //이동 속도 제한
    public void Speed_Limit(ref Physics Phy)
    {
        // Clamps both speed.add components between Opposite(limit) and limit using Check_Limit.
        Check_Limit(ref Phy.speed.add.x, Opposite(_speed.limit), _speed.limit);
        Check_Limit(ref Phy.speed.add.y, Opposite(_speed.limit), _speed.limit);
    }

    //확인 초기화
    public void Clear_Check(ref Physics Phy)
    {
        //--타일 지우기

        for (int i = 0; i < tile.number; i++)
            Phy.tiles[_timeing.check][i].list.Clear();

        //--경계선

        //개별
        False(ref Phy.border.top.bounce);
        // Runs before each check probe; Slope, State_Start_Position_Offset and
        // Position_Bottom_Offset all call it first, so every border and slope test starts with no
        // contact or offset flag set. The border values themselves are left as they are, since the
        // offset flags decide whether Position_New reads them.
        False(ref Phy.border.bottom.bounce);
        False(ref Phy.border.left.bounce);
        False(ref Phy.border.right.bounce);

        //--접촉

        False(ref Phy.contact.top);
        False(ref Phy.contact.bottom);
        False(ref Phy.contact.left);
        False(ref Phy.contact.right);
        False(ref Phy.contact.plane);
        False(ref Phy.contact.platform);

        //--오프셋

        False(ref Phy.offset.top);
        False(ref Phy.offset.bottom);
        False(ref Phy.offset.left);
        False(ref Phy.offset.right);

        //--기울기

        False(ref Phy.slope.left.contact);
        // Slope contacts are cleared here rather than in Clear_Prev, so friction and the slope
        // queries see the contacts found by the latest check.
        False(ref Phy.slope.left.smooth);
        False(ref Phy.slope.right.contact);
        False(ref Phy.slope.right.smooth);
        False(ref Phy.slope.change);
    }

    //기울기 지우기
    public void Clear_Slope(ref Physics Phy)
    {
        //--기울기 지우기
        for (int i = 0; i < Phy.tiles[_timeing.slope].Length; i++)
            Phy.tiles[_timeing.slope][i].list.Clear();
    }

    //경계선 기울기
    public void Slope(ref Physics Phy, bool Is_Down = true)
    {
        //이동 확인
        if (Phy.speed.add.x != 0)
        {
            //확인 초기화
            Clear_Check(ref Phy);

            //기울기 초기화
            Clear_Slope(ref Phy);

            //확인 시점 여백 타일 얻기
            Set(ref Phy.position.world_Check, new Vector2(Phy.position.world.x + Phy.speed.add.x, Phy.position.world.y));
            // The check probe here moves only in x and keeps y, so slopes are judged from a
            // horizontal step. Afterwards the downhill test runs first, and if it set
            // slope.movement the uphill test is skipped.
            Margin_Tiles_Get(ref Phy, _timeing.check, Phy.position.world_Check);
            
            //왼쪽 이동
            if (Phy.speed.add.x < 0)
            {
                //아래쪽
                if (Is_Down) Slope_Left_Down(ref Phy);

                //반환
                if (Phy.slope.movement) return;

                //위쪽
                Slope_Left_Up(ref Phy);
            }

            //오른쪽 이동
            else if (Phy.speed.add.x > 0)
            {
                //아래쪽
                if (Is_Down) Slope_Right_Down(ref Phy);

                //반환
                if (Phy.slope.movement) return;

                //위쪽
                Slope_Right_Up(ref Phy);
            }
        }
    }

    //경사로 왼쪽 상부
    public void Slope_Left_Up(ref Physics Phy)
    {
        //여백 체크
        if (Phy.margin[_timeing.prev].remain.bottom == 0)
        {
            // Aligned case: the collider stands on a boundary, and bottom.lower from entry 1
            // onward must hold a flat top, a left slope or a right slope. The left column's entry
            // 1, one row up, must then be a right slope.
            if
            (
                Term_Tile_Border(Phy, _timeing.prev, tile.bottom.lower, mag.tile._collider.border.top.enable, 1) ||
                Term_Tile_Border(Phy, _timeing.prev, tile.bottom.lower, mag.tile._collider.slope.left.enable, 1) ||
                Term_Tile_Border(Phy, _timeing.prev, tile.bottom.lower, mag.tile._collider.slope.right.enable, 1)
            )
            {
                //임시 변수
                int Id = 1;

                //좌측 체크
                if (Phy.tiles[_timeing.check][tile.left].list[Id].colliders[mag.tile._collider.slope.right.enable])
                {
                    //기울기 이동 활성화
                    True(ref Phy.slope.movement);

                    //좌측 상부 구분
                    if (!Term_Contact_Top(Phy, _timeing.check))
                    {
                        //여백
                        float Margin = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y + 1) + Phy.margin[_timeing.check].remain.left_Opposite;
                        // Nothing blocks above, so the bottom border goes on the slope surface at
                        // check: the base of the row above bottom.lower plus left_Opposite.
                        // Example: if that base is 48 and left_Opposite is 6, the border is 54
                        // minus collider.bottom.
                        float Margin_Offset = Margin - Phy.collider.bottom;

                        //하단 경계선
                        Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                        //방향 설정
                        Slope_Direction(ref Phy, right, Phy.tiles[_timeing.check][tile.left].list[Id].colliders[mag.tile._collider.slope.right.smooth]);
                    }
                    else
                    {
                        //여백
                        float Margin = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y + 1);
                        // Something blocks above, so the collider stays on the flat row top and is
                        // held against the left tile's right side. The slope direction is kept
                        // only if the previous step was already on a slope and bottom.lower entry
                        // 1 is itself a right slope.
                        float Margin_Offset = Margin - Phy.collider.bottom;

                        //하단 경계선
                        Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                        //여백
                        float Left_Margin = TPS(Phy.tiles[_timeing.check][tile.left].list[0].x + 1);
                        float Left_Offset = Left_Margin - Phy.collider.left;

                        //좌측 경계선
                        Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Left_Offset);

                        //이동 여부 체크
                        if
                        (
                            //불리언
                            Term_Slope_Up_Block_Top_Movement(ref Phy) &&

                            //확인 시점 - 하부 아래 - 중간
                            Phy.tiles[_timeing.check][tile.bottom.lower].list[Id].colliders[mag.tile._collider.slope.right.enable]
                        )
                        {
                            //방향 설정
                            Slope_Direction(ref Phy, right, Phy.tiles[_timeing.check][tile.bottom.lower].list[Id].colliders[mag.tile._collider.slope.right.smooth]);
                        }
                    }
                }
            }
        }

        //여백 나머지 체크
        else
        {
            //중앙 기울기 판별
            if (Phy.margin[_timeing.prev].bottom <= TPS(Phy.tiles[_timeing.prev][tile.left].list[0].y) + Phy.margin[_timeing.prev].remain.left_Opposite &&
            Phy.tiles[_timeing.prev][tile.left].list[0].colliders[mag.tile._collider.slope.right.enable])
            {
                //기울기 이동 활성화
                True(ref Phy.slope.movement);

                //이전 x값과 확인 x값 체크
                if (Phy.tiles[_timeing.prev][tile.left].list[0].x == Phy.tiles[_timeing.check][tile.left].list[0].x)
                {
                    //좌측 하단 y값
                    float Left_Y = TPS(Phy.tiles[_timeing.check][tile.left].list[0].y) + Phy.margin[_timeing.check].remain.left_Opposite;
                    // Unaligned case. The slope is entered only if the prev bottom sat at or below
                    // the left slope's surface and that tile is a right slope. When the left
                    // column is unchanged, the slope timing is probed at the check middle_X and
                    // surface height, to see what lies above.
                    Vector2 Middle = new Vector2(Phy.margin[_timeing.check].middle_X, Left_Y);

                    //타일 찾기
                    Margin_Tiles_Get(ref Phy, _timeing.slope, Middle);

                    //좌측 상부 구분
                    if (!Term_Block_Top(Phy, _timeing.check, _timeing.slope))
                    {
                        //여백
                        float Margin = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y) + Phy.margin[_timeing.check].remain.left_Opposite;
                        // Free above: the bottom is placed on the slope surface at check.
                        float Margin_Offset = Margin - Phy.collider.bottom;

                        //하단 경계선
                        Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                        //방향 설정
                        Slope_Direction(ref Phy, right, Phy.tiles[_timeing.check][tile.left].list[0].colliders[mag.tile._collider.slope.right.smooth]);
                    }
                    else
                    {
                        //여백
                        float Margin = TPS(Phy.tiles[_timeing.slope][tile.top].list[0].y);
                        // Blocked above: the top and bottom borders get the same offset, the slope
                        // probe's top row minus collider.top, so Position_New, which prefers
                        // bottom, gets that y either way.
                        float Margin_Offset = Margin - Phy.collider.top;

                        //상단 경계선
                        Collide_Set(ref Phy.contact.top, ref Phy.offset.top, ref Phy.border.top, Margin_Offset);
                        Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                        //여백
                        float Remain = _Tile.pixel_Size - Margin_Offset % _Tile.pixel_Size;
                        // Remain is what is left of a tile beyond the offset's remainder. Example
                        // with a pixel size of 16: an offset of 70 leaves 70 % 16 = 6, so Remain
                        // is 10. The left border is placed that far past the left tile's start,
                        // and Collide_Set is told not to mark left contact.
                        float Left = TPS(Phy.tiles[_timeing.check][tile.left].list[0].x);
                        float Left_Margin = Left + Remain;

                        //좌측 경계선
                        Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Left_Margin, false);

                        //이동 여부 체크
                        if (Term_Slope_Up_Block_Top_Movement(ref Phy))
                        {
                            //방향 설정
                            Slope_Direction(ref Phy, right, Phy.tiles[_timeing.check][tile.left].list[0].colliders[mag.tile._collider.slope.right.smooth]);
                        }
                    }
                }
                else
                {
                    //임시 변수
                    int Id = 1;

                    //끝 판별
                    if
                    (
                        Phy.tiles[_timeing.check][tile.left].list[Id].colliders[mag.tile._collider.slope.right.enable] &&
                        !mag.tile.Term__Collider__Border__Right__Solid(Phy.tiles[_timeing.check][tile.left].list[Id].colliders)
                    )
                    {
                        //중앙 하부
                        float Left_Y = TPS(Phy.tiles[_timeing.check][tile.left].list[Id].y) + Phy.margin[_timeing.check].remain.left_Opposite;
                        // The column changed since prev. The left column's entry 1, one row up,
                        // must be a right slope whose right border is not solid, and the slope
                        // probe is then taken at that entry's surface height.
                        Vector2 Middle = new Vector2(Phy.margin[_timeing.check].middle_X, Left_Y);

                        //타일 찾기
                        Margin_Tiles_Get(ref Phy, _timeing.slope, Middle);

                        //좌측 상부 구분
                        if (!Term_Block_Top(Phy, _timeing.check, _timeing.slope))
                        {
                            //여백
                            float Margin = TPS(Phy.tiles[_timeing.check][tile.left].list[Id].y) + Phy.margin[_timeing.slope].remain.left_Opposite;
                            // Unlike the same-column branch, this height uses left_Opposite from
                            // the slope timing rather than from check.
                            float Margin_Offset = Margin - Phy.collider.bottom;

                            //하단 경계선
                            Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                            //방향 설정
                            Slope_Direction(ref Phy, right, Phy.tiles[_timeing.slope][tile.left].list[Id].colliders[mag.tile._collider.slope.right.smooth]);
                        }
                        else
                        {
                            //여백
                            float Margin = TPS(Phy.tiles[_timeing.slope][tile.top].list[0].y);
                            float Margin_Offset = Margin - Phy.collider.top;

                            //상단 경계선
                            Collide_Set(ref Phy.contact.top, ref Phy.offset.top, ref Phy.border.top, Margin_Offset);
                            Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                            //여백
                            float Left = TPS(Phy.tiles[_timeing.slope][tile.left].list[0].x + 1);
                            // Here the left border offset is the right side of the slope probe's
                            // left tile, minus collider.left.
                            float Left_Margin = Left - Phy.collider.left;

                            //좌측 경계선
                            Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Left_Margin, false);

                            //이동 여부 체크
                            if (Term_Slope_Up_Block_Top_Movement(ref Phy))
                            {
                                //방향 설정
                                Slope_Direction(ref Phy, right, Phy.tiles[_timeing.prev][tile.left].list[0].colliders[mag.tile._collider.slope.right.smooth]);
                            }
                        }
                    }
                    else
                    {
                        //끝 판별 체크
                        if (!Term_Tile_Border_Solid(Phy, _timeing.check, tile.left, mag.tile._collider.border.right.enable, 1))
                        {
                            //기울기 이동 비활성화
                            True(ref Phy.slope.up_End);

                            //여백
                            float _Margin = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y + 1);
                            // No solid right border in the left column from entry 1 up means the
                            // slope has ended: up_End is set, and only a flat bottom border on the
                            // row above bottom.lower is applied.
                            float _Margin_Offset = _Margin - Phy.collider.bottom;

                            //하단 경계선
                            Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, _Margin_Offset);
                        }
                        else
                        {
                            //여백
                            float Margin = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y + 1);
                            // A solid wall stands there, so the collider is set on the flat row
                            // and held against the wall.
                            float Margin_Offset = Margin - Phy.collider.bottom;

                            //하단 경계선
                            Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                            //여백
                            float Left_Margin = TPS(Phy.tiles[_timeing.check][tile.left].list[0].x + 1);
                            float Left_Offset = Left_Margin - Phy.collider.left;

                            //좌측 경계선
                            Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Left_Offset);

                            //이동 여부 체크
                            if (Term_Slope_Up_Block_Top_Movement(ref Phy))
                            {
                                //방향 설정
                                Slope_Direction(ref Phy, right, Phy.tiles[_timeing.prev][tile.left].list[0].colliders[mag.tile._collider.slope.right.smooth]);
                            }
                        }
                    }
                }
            }
        }
    }
    
    //경사로 오른쪽 상부
    public void Slope_Right_Up(ref Physics Phy)
    {
        //여백 체크
        if (Phy.margin[_timeing.prev].remain.bottom == 0)
        {
            // Mirror of Slope_Left_Up for rightward motion onto left slopes, except that this
            // bottom.lower scan starts at entry 0.
            if
            (
                Term_Tile_Border(Phy, _timeing.prev, tile.bottom.lower, mag.tile._collider.border.top.enable) ||
                Term_Tile_Border(Phy, _timeing.prev, tile.bottom.lower, mag.tile._collider.slope.left.enable) ||
                Term_Tile_Border(Phy, _timeing.prev, tile.bottom.lower, mag.tile._collider.slope.right.enable)
            )
            {
                //임시 변수
                int Id = 1;

                //우측 체크
                if (Phy.tiles[_timeing.check][tile.right].list[Id].colliders[mag.tile._collider.slope.left.enable])
                {
                    //기울기 이동 활성화
                    True(ref Phy.slope.movement);

                    //우측 상부 구분
                    if (!Term_Contact_Top(Phy, _timeing.check))
                    {
                        //여백
                        float Margin = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y + 1) + Phy.margin[_timeing.check].remain.right;
                        // The slope height here is remain.right at check, how far the right edge
                        // has moved into its tile.
                        float Margin_Offset = Margin - Phy.collider.bottom;

                        //하단 경계선
                        Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                        //방향 설정
                        Slope_Direction(ref Phy, left, Phy.tiles[_timeing.check][tile.right].list[Id].colliders[mag.tile._collider.slope.left.smooth]);
                    }
                    else
                    {
                        //여백
                        float Margin = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y + 1);
                        float Margin_Offset = Margin - Phy.collider.bottom;

                        //하단 경계선
                        Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                        //여백
                        float Right_Margin = TPS(Phy.tiles[_timeing.check][tile.right].list[0].x);
                        // The right border is TPS of the right column minus collider.right, which
                        // puts the right edge against that column.
                        float Right_Offset = Right_Margin - Phy.collider.right;

                        //우측 경계선
                        Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Right_Offset);

                        //이동 여부 체크
                        if
                        (
                            //불리언
                            Term_Slope_Up_Block_Top_Movement(ref Phy))
                        {
                            //임시 지역 변수
                            Id = Phy.tiles[_timeing.check][tile.bottom.lower].list.Count - 2;

                            //체크
                            if(Phy.tiles[_timeing.check][tile.bottom.lower].list[Id].colliders[mag.tile._collider.slope.left.enable])

                            //방향 설정
                            Slope_Direction(ref Phy, left, Phy.tiles[_timeing.check][tile.bottom.lower].list[Id].colliders[mag.tile._collider.slope.left.smooth]);
                        }
                    }
                }
            }
        }

        //여백 나머지 체크
        else
        {
            //중앙 기울기 판별
            if (Phy.margin[_timeing.prev].bottom <= TPS(Phy.tiles[_timeing.prev][tile.right].list[0].y) + Phy.margin[_timeing.prev].remain.right &&
            Phy.tiles[_timeing.prev][tile.right].list[0].colliders[mag.tile._collider.slope.left.enable])
            {
                //기울기 이동 활성화
                True(ref Phy.slope.movement);

                //이전 x값과 확인 x값 체크
                if (Phy.tiles[_timeing.prev][tile.right].list[0].x == Phy.tiles[_timeing.check][tile.right].list[0].x)
                {
                    //우측 하단 y값
                    float Right_Y = TPS(Phy.tiles[_timeing.check][tile.right].list[0].y) + Phy.margin[_timeing.check].remain.right;
                    // Same-column branch: the slope timing is probed at the surface height under
                    // the right edge.
                    Vector2 Middle = new Vector2(Phy.margin[_timeing.check].middle_X, Right_Y);

                    //타일 찾기
                    Margin_Tiles_Get(ref Phy, _timeing.slope, Middle);

                    //우측 상부 구분
                    if (!Term_Block_Top(Phy, _timeing.check, _timeing.slope))
                    {
                        //여백
                        float Margin = TPS(Phy.tiles[_timeing.check][tile.right].list[0].y) + Phy.margin[_timeing.check].remain.right;
                        float Margin_Offset = Margin - Phy.collider.bottom;

                        //하단 경계선
                        Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                        //방향 설정
                        Slope_Direction(ref Phy, left, Phy.tiles[_timeing.check][tile.right].list[0].colliders[mag.tile._collider.slope.left.smooth]);
                    }
                    else
                    {
                        //여백
                        float Margin = TPS(Phy.tiles[_timeing.slope][tile.top].list[0].y);
                        float Margin_Offset = Margin - Phy.collider.top;

                        //상단 경계선
                        Collide_Set(ref Phy.contact.top, ref Phy.offset.top, ref Phy.border.top, Margin_Offset);
                        Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                        //여백
                        float Remain = Margin_Offset % _Tile.pixel_Size;
                        // Unlike the left mirror, Remain here is the raw remainder of the offset,
                        // added to the start of the right column.
                        float Right = TPS(Phy.tiles[_timeing.check][tile.right].list[0].x);
                        float Right_Margin = Right + Remain;

                        //우측 경계선
                        Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Right_Margin, false);

                        //이동 여부 체크
                        if (Term_Slope_Up_Block_Top_Movement(ref Phy))
                        {
                            //방향 설정
                            Slope_Direction(ref Phy, left, Phy.tiles[_timeing.check][tile.right].list[0].colliders[mag.tile._collider.slope.left.smooth]);
                        }
                    }
                }
                else
                {
                    //임시 변수
                    int Id = 1;

                    //끝 판별
                    if
                    (
                        Phy.tiles[_timeing.check][tile.right].list[Id].colliders[mag.tile._collider.slope.left.enable] &&
                        !mag.tile.Term__Collider__Border__Left__Solid(Phy.tiles[_timeing.check][tile.right].list[Id].colliders)
                    )
                    {
                        //중앙 하부
                        float Right_Y = TPS(Phy.tiles[_timeing.check][tile.right].list[Id].y) + Phy.margin[_timeing.check].remain.right;
                        Vector2 Middle = new Vector2(Phy.margin[_timeing.check].middle_X, Right_Y);

                        //타일 찾기
                        Margin_Tiles_Get(ref Phy, _timeing.slope, Middle);

                        //우측 상부 구분
                        if (!Term_Block_Top(Phy, _timeing.check, _timeing.slope))
                        {
                            //여백
                            float Margin = TPS(Phy.tiles[_timeing.check][tile.right].list[Id].y) + Phy.margin[_timeing.slope].remain.right;
                            float Margin_Offset = Margin - Phy.collider.bottom;

                            //하단 경계선
                            Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                            //방향 설정
                            Slope_Direction(ref Phy, left, Phy.tiles[_timeing.slope][tile.right].list[Id].colliders[mag.tile._collider.slope.left.smooth]);
                        }
                        else
                        {
                            //여백
                            float Margin = TPS(Phy.tiles[_timeing.slope][tile.top].list[0].y);
                            float Margin_Offset = Margin - Phy.collider.top;

                            //상단 경계선
                            Collide_Set(ref Phy.contact.top, ref Phy.offset.top, ref Phy.border.top, Margin_Offset);
                            Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                            //여백
                            float Right = TPS(Phy.tiles[_timeing.slope][tile.right].list[0].x);
                            // The right border offset is the start of the slope probe's right
                            // column, minus collider.right.
                            float Right_Margin = Right - Phy.collider.right;

                            //우측 경계선
                            Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Right_Margin, false);

                            //이동 여부 체크
                            if (Term_Slope_Up_Block_Top_Movement(ref Phy))
                            {
                                //방향 설정
                                Slope_Direction(ref Phy, left, Phy.tiles[_timeing.prev][tile.right].list[0].colliders[mag.tile._collider.slope.left.smooth]);
                            }
                        }
                    }
                    else
                    {
                        //끝 판별 체크
                        if (!Term_Tile_Border_Solid(Phy, _timeing.check, tile.right, mag.tile._collider.border.left.enable, 1))
                        {
                            //기울기 이동 비활성화
                            True(ref Phy.slope.up_End);

                            //여백
                            float _Margin = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y + 1);
                            // No solid left border in the right column from entry 1 up: the slope
                            // has ended, up_End is set, and only a flat bottom border is applied.
                            float _Margin_Offset = _Margin - Phy.collider.bottom;

                            //하단 경계선
                            Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, _Margin_Offset);
                        }
                        else
                        {
                            //여백
                            float Margin = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y + 1);
                            float Margin_Offset = Margin - Phy.collider.bottom;

                            //하단 경계선
                            Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                            //여백
                            float Right_Margin = TPS(Phy.tiles[_timeing.check][tile.right].list[0].x);
                            // Wall case. Unlike the left mirror, right contact is not marked here,
                            // because false is passed.
                            float Right_Offset = Right_Margin - Phy.collider.right;

                            //우측 경계선
                            Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Right_Offset, false);

                            //이동 여부 체크
                            if (Term_Slope_Up_Block_Top_Movement(ref Phy))
                            {
                                //방향 설정
                                Slope_Direction(ref Phy, left, Phy.tiles[_timeing.prev][tile.right].list[0].colliders[mag.tile._collider.slope.left.smooth]);
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Lets the blocked-above slope direction through only when the previous step was already
    /// moving on a slope (slope.prev, copied in Clear_Prev). Otherwise it clears slope.movement, so
    /// this step does not count as slope movement and the next Clear_Prev copies false into prev.
    /// </summary>
    bool Term_Slope_Up_Block_Top_Movement(ref Physics Phy)
    {
        //전시 사항 체크
        if (Phy.slope.prev) return true;

        False(ref Phy.slope.movement);
        return false;
    }

    //경사로 왼쪽 하부
    public void Slope_Left_Down(ref Physics Phy)
    {
        //여백 체크
        if (Phy.margin[_timeing.prev].remain.bottom == 0)
        {
            // Aligned case of moving left downhill. A left slope is entered when
            // Term_Slope_Left_Down_Start sees the right edge cross into it, and the bottom is then
            // set on the surface: TPS of the bottom.lower row plus remain.right at check.
            if (Term_Slope_Left_Down_Start(ref Phy))
            {
                //기울기 이동 활성화
                True(ref Phy.slope.movement);

                //여백
                float Margin = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y) + Phy.margin[_timeing.check].remain.right;
                float Margin_Offset = Margin - Phy.collider.bottom;

                //하단 경계선
                Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                //방향 설정
                Slope_Direction(ref Phy, left, Phy.tiles[_timeing.check][tile.right].list[0].colliders[mag.tile._collider.slope.left.smooth]);
            }
        }

        //여백 나머지 체크
        else
        {
            //중앙 기울기 판별
            if (Phy.margin[_timeing.prev].bottom == TPS(Phy.tiles[_timeing.prev][tile.right].list[0].y) + Phy.margin[_timeing.prev].remain.right &&
            Phy.tiles[_timeing.prev][tile.right].list[0].colliders[mag.tile._collider.slope.left.enable])
            {
                //기울기 이동 활성화
                True(ref Phy.slope.movement);

                //우측 하단 y값
                float Right_Y = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y - 1) + Phy.margin[_timeing.check].remain.right;
                // Unaligned case. The prev bottom must equal the left slope's surface exactly, so
                // only a collider already resting on that slope continues down it. The slope probe
                // is taken one row below bottom.lower at check, at the surface height under the
                // right edge.
                Vector2 Middle = new Vector2(Phy.margin[_timeing.check].middle_X, Right_Y);

                //타일 찾기
                Margin_Tiles_Get(ref Phy, _timeing.slope, Middle);

                //기울기 변경 체크
                if (!Term_Slope_Left_Down_Change(Phy))
                {
                    //이전 x값과 확인 x값 체크
                    if (Phy.tiles[_timeing.prev][tile.right].list[0].x == Phy.tiles[_timeing.check][tile.right].list[0].x)
                    {
                        //블록 체크
                        if (!Term_Block_Left(Phy, _timeing.prev, _timeing.check))
                        {
                            //여백
                            float Margin = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y) + Phy.margin[_timeing.check].remain.right;
                            // Same right column and no wall on the left: the collider stays on the
                            // slope surface at check.
                            float Margin_Offset = Margin - Phy.collider.bottom;

                            //하단 경계선
                            Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                            //방향 설정
                            Slope_Direction(ref Phy, left, Phy.tiles[_timeing.check][tile.right].list[0].colliders[mag.tile._collider.slope.left.smooth]);
                        }
                        else
                        {
                            //여백
                            float Margin = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y);
                            // Wall on the left: the bottom offset adds the collider width to the
                            // flat row height, and the left border holds the collider against the
                            // wall.
                            float Margin_Offset = Margin - Phy.collider.bottom + Phy.collider._size.width;

                            //하단 경계선
                            Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                            //여백
                            float Left_Margin = TPS(Phy.tiles[_timeing.check][tile.left].list[0].x + 1);
                            float Left_Offset = Left_Margin - Phy.collider.left;

                            //좌측 경계선
                            Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Left_Offset);

                            //방향 설정
                            Slope_Direction(ref Phy, left, Phy.tiles[_timeing.check][tile.right].list[0].colliders[mag.tile._collider.slope.left.smooth]);
                        }
                    }
                    else
                    {
                        //블록 체크
                        if (Term_Slope_Left_Not_Same_Block(ref Phy))
                        {
                            //여백
                            float Margin = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y);
                            // The column changed and Term_Slope_Left_Not_Same_Block finds a wall,
                            // so it is handled the same way as the wall case above.
                            float Margin_Offset = Margin - Phy.collider.bottom + Phy.collider._size.width;

                            //하단 경계선
                            Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                            //여백
                            float Left_Margin = TPS(Phy.tiles[_timeing.check][tile.left].list[0].x + 1);
                            float Left_Offset = Left_Margin - Phy.collider.left;

                            //좌측 경계선
                            Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Left_Offset);

                            //방향 설정
                            Slope_Direction(ref Phy, left, Phy.tiles[_timeing.check][tile.right].list[0].colliders[mag.tile._collider.slope.left.smooth]);
                        }
                        else
                        {
                            //이동 여부 체크
                            if (Term_Slope_Left_Down_Keep(ref Phy))
                            {
                                //여백
                                float Margin = TPS(Phy.tiles[_timeing.slope][tile.right].list[0].y) + Phy.margin[_timeing.slope].remain.right;
                                // The slope continues in the probe, so the collider follows its
                                // surface using the slope timing's right tile and remainder.
                                float Margin_Offset = Margin - Phy.collider.bottom;

                                //하단 경계선
                                Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                                //방향 설정
                                Slope_Direction(ref Phy, left, Phy.tiles[_timeing.slope][tile.right].list[0].colliders[mag.tile._collider.slope.left.smooth]);
                            }
                            else
                            {
                                //여백
                                float Margin = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y);
                                // The slope does not continue, so the collider settles on the flat
                                // row at TPS of bottom.lower at check.
                                float Margin_Offset = Margin - Phy.collider.bottom;

                                //하단 경계선
                                Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);
                            }
                        }
                    }
                }
                else
                {
                    //여백
                    float Margin = TPS(Phy.tiles[_timeing.check][tile.left].list[0].y) + Phy.margin[_timeing.check].remain.left_Opposite;
                    // Change case: the slope probe found a right slope meeting this one. The
                    // bottom follows that slope's surface using left_Opposite, the direction
                    // becomes right, and slope.change is set.
                    float Margin_Offset = Margin - Phy.collider.bottom;

                    //하단 경계선
                    Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                    //방향 설정
                    Slope_Direction(ref Phy, right, Phy.tiles[_timeing.check][tile.left].list[0].colliders[mag.tile._collider.slope.right.smooth]);

                    //기울기 변경 활성화
                    True(ref Phy.slope.change);
                }
            }
        }
    }

    /// <summary>
    /// Requires a left slope under the right edge, no flat top on either side's ground entry, and
    /// no wall crossed on the left. It is then true only if the right edge crosses Start_X, the
    /// right side of that slope tile, during this step. Example: Start_X 64 with prev right 66 and
    /// check right 62 gives true.
    /// </summary>
    bool Term_Slope_Left_Down_Start(ref Physics Phy)
    {
        //불리언
        if (
            Phy.tiles[_timeing.check][tile.right].list[0].colliders[mag.tile._collider.slope.left.enable] &&
            !Phy.tiles[_timeing.check][tile.left].list[0].colliders[mag.tile._collider.border.top.enable] &&
            !Phy.tiles[_timeing.check][tile.right].list[0].colliders[mag.tile._collider.border.top.enable] &&
            !Term_Block_Left(Phy, _timeing.prev, _timeing.check)
        )
        {
            //시작 x값
            float Start_X = TPS(Phy.tiles[_timeing.check][tile.right].list[0].x + 1);

            //걸침 판별
            if (Phy.margin[_timeing.prev].right >= Start_X && Phy.margin[_timeing.check].right <= Start_X) return true;
        }

        return false;
    }

    //블록이 없는 곳
    bool Term_Slope_Left_Not_Same_Block(ref Physics Phy)
    {
        // When the slope probe's ground row matches prev, the wall test uses check; otherwise it
        // uses the slope timing with a scan start of 1.
        if (Phy.tiles[_timeing.prev][tile.bottom.lower].list[0].y == Phy.tiles[_timeing.slope][tile.bottom.lower].list[0].y)
        {
            if (Term_Block_Left(Phy, _timeing.prev, _timeing.check)) return true;
        }
        else if (Term_Block_Left(Phy, _timeing.prev, _timeing.slope, 1)) return true;

        return false;
    }
    /// <summary>
    /// With an aligned slope-probe bottom, the second-to-last bottom.lower entry must be a left
    /// slope without a flat top. Otherwise the slope probe's right entry 0 must meet that
    /// condition.
    /// </summary>
    bool Term_Slope_Left_Down_Keep(ref Physics Phy)
    {
        //확인 영상 여백 체크
        if (Phy.margin[_timeing.slope].remain.bottom == 0)
        {
            //임시 변수
            int Id = Phy.tiles[_timeing.slope][tile.bottom.lower].list.Count - 2;

            //불리언
            if (
                Phy.tiles[_timeing.slope][tile.bottom.lower].list[Id].colliders[mag.tile._collider.slope.left.enable] &&
                !Phy.tiles[_timeing.slope][tile.bottom.lower].list[Id].colliders[mag.tile._collider.border.top.enable]
            ) return true;
        }

        //불리언
        else if (
            Phy.tiles[_timeing.slope][tile.right].list[0].colliders[mag.tile._collider.slope.left.enable] &&
            !Phy.tiles[_timeing.slope][tile.right].list[0].colliders[mag.tile._collider.border.top.enable]
        ) return true;

        return false;
    }

    /// <summary>
    /// Compares prev's right ground entry with the slope probe's left ground entry. Same tile: the
    /// probe tile must be a right slope, with right_Opposite at least remain.left. Different
    /// column, same row: a right slope plus the remainder test. Both differ: a column gap of 1
    /// tries check and then slope left entries with the remainder test, and a gap of 2 tests check
    /// right entry 0 and slope right entry 1 for right slopes.
    /// </summary>
    bool Term_Slope_Left_Down_Change(Physics Phy)
    {
        //블록이 같을 때
        if
        (
            //x 체크
            Phy.tiles[_timeing.prev][tile.right].list[0].x == Phy.tiles[_timeing.slope][tile.left].list[0].x &&

            //y 체크
            Phy.tiles[_timeing.prev][tile.right].list[0].y == Phy.tiles[_timeing.slope][tile.left].list[0].y &&

            //기울기 체크
            Phy.tiles[_timeing.slope][tile.left].list[0].colliders[mag.tile._collider.slope.right.enable] &&

            //나머지 체크
            Phy.margin[_timeing.slope].remain.right_Opposite >= Phy.margin[_timeing.slope].remain.left
        ) return true;

        //y만 다를 때
        if
        (
            //x 체크
            Phy.tiles[_timeing.prev][tile.right].list[0].x != Phy.tiles[_timeing.slope][tile.left].list[0].x &&

            //y 체크
            Phy.tiles[_timeing.prev][tile.right].list[0].y == Phy.tiles[_timeing.slope][tile.left].list[0].y &&

            //기울기 체크
            Phy.tiles[_timeing.slope][tile.left].list[0].colliders[mag.tile._collider.slope.right.enable] &&

            //나머지 체크
            Term_Slope_Left_Down_Change_Remain(Phy)
        ) return true;

        //모두 다를 때
        if
        (
            //x 체크
            Phy.tiles[_timeing.prev][tile.right].list[0].x != Phy.tiles[_timeing.slope][tile.left].list[0].x &&

            //y 체크
            Phy.tiles[_timeing.prev][tile.right].list[0].y != Phy.tiles[_timeing.slope][tile.left].list[0].y
        )
        {
            //x 차이가 1일 때
            if (Phy.tiles[_timeing.prev][tile.right].list[0].x - Phy.tiles[_timeing.slope][tile.left].list[0].x == 1)
            {
                //기울기 체크
                if (
                    Phy.tiles[_timeing.check][tile.left].list[0].colliders[mag.tile._collider.slope.right.enable] &&

                    //나머지 체크
                    Term_Slope_Left_Down_Change_Remain(Phy)
                ) return true;

                //기울기 체크
                if (
                    Phy.tiles[_timeing.slope][tile.left].list[0].colliders[mag.tile._collider.slope.right.enable] &&

                    //나머지 체크
                    Term_Slope_Left_Down_Change_Remain(Phy)
                ) return true;
            }
            //x 차이가 2일 때
            else if (Phy.tiles[_timeing.prev][tile.right].list[0].x - Phy.tiles[_timeing.slope][tile.left].list[0].x == 2)
            {
                //기울기 체크 - 확인 시점
                if (Phy.tiles[_timeing.check][tile.right].list[0].colliders[mag.tile._collider.slope.right.enable]) return true;

                //기울기 체크 - 기울기 시점
                if (Phy.tiles[_timeing.slope][tile.right].list[1].colliders[mag.tile._collider.slope.right.enable]) return true;
            }
        }

        return false;
    }
    /// <summary>
    /// True when the slope probe's left_Opposite exceeds prev's remain.right: 10 against 6 gives
    /// true, and 6 against 6 gives false.
    /// </summary>
    bool Term_Slope_Left_Down_Change_Remain(Physics Phy)
    {
        if (Phy.margin[_timeing.slope].remain.left_Opposite > Phy.margin[_timeing.prev].remain.right) return true;

        return false;
    }

    //경사로 오른쪽 하부
    public void Slope_Right_Down(ref Physics Phy)
    {
        //여백 체크
        if (Phy.margin[_timeing.prev].remain.bottom == 0)
        {
            // Mirror of Slope_Left_Down for rightward motion down a right slope; the heights use
            // left_Opposite in place of remain.right.
            if (Term_Slope_Right_Down_Start(ref Phy))
            {
                //기울기 이동 활성화
                True(ref Phy.slope.movement);

                //여백
                float Margin = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y) + Phy.margin[_timeing.check].remain.left_Opposite;
                float Margin_Offset = Margin - Phy.collider.bottom;

                //하단 경계선
                Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                //방향 설정
                Slope_Direction(ref Phy, right, Phy.tiles[_timeing.check][tile.left].list[0].colliders[mag.tile._collider.slope.right.smooth]);
            }
        }

        //여백 나머지 체크
        else
        {
            //중앙 기울기 판별
            if (Phy.margin[_timeing.prev].bottom == TPS(Phy.tiles[_timeing.prev][tile.left].list[0].y) + Phy.margin[_timeing.prev].remain.left_Opposite &&
            Phy.tiles[_timeing.prev][tile.left].list[0].colliders[mag.tile._collider.slope.right.enable])
            {
                //기울기 이동 활성화
                True(ref Phy.slope.movement);

                //우측 하단 y값
                float Right_Y = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y - 1) + Phy.margin[_timeing.check].remain.left_Opposite;
                // The probe is taken one row below, at the surface height under the left edge.
                Vector2 Middle = new Vector2(Phy.margin[_timeing.check].middle_X, Right_Y);

                //타일 찾기
                Margin_Tiles_Get(ref Phy, _timeing.slope, Middle);

                //기울기 변경 체크
                if (!Term_Slope_Right_Down_Change(Phy))
                {
                    //이전 x값과 확인 x값 체크
                    if (Phy.tiles[_timeing.prev][tile.left].list[0].x == Phy.tiles[_timeing.check][tile.left].list[0].x)
                    {
                        //블록 체크
                        if (!Term_Block_Right(Phy, _timeing.prev, _timeing.check))
                        {
                            //여백
                            float Margin = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y) + Phy.margin[_timeing.check].remain.left_Opposite;
                            float Margin_Offset = Margin - Phy.collider.bottom;

                            //하단 경계선
                            Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                            //방향 설정
                            Slope_Direction(ref Phy, right, Phy.tiles[_timeing.check][tile.left].list[0].colliders[mag.tile._collider.slope.right.smooth]);
                        }
                        else
                        {
                            //여백
                            float Margin = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y);
                            float Margin_Offset = Margin - Phy.collider.bottom + Phy.collider._size.width;

                            //하단 경계선
                            Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                            //여백
                            float Right_Margin = TPS(Phy.tiles[_timeing.check][tile.right].list[0].x);
                            // Wall on the right: the right edge is held against the right column.
                            float Right_Offset = Right_Margin - Phy.collider.right;

                            //우측 경계선
                            Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Right_Offset);

                            //방향 설정
                            Slope_Direction(ref Phy, right, Phy.tiles[_timeing.check][tile.left].list[0].colliders[mag.tile._collider.slope.right.smooth]);
                        }
                    }
                    else
                    {
                        //블록 체크
                        if (Term_Slope_Right_Not_Same_Block(ref Phy))
                        {
                            //여백
                            float Margin = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y);
                            float Margin_Offset = Margin - Phy.collider.bottom + Phy.collider._size.width;

                            //하단 경계선
                            Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                            //여백
                            float Right_Margin = TPS(Phy.tiles[_timeing.check][tile.right].list[0].x);
                            float Right_Offset = Right_Margin - Phy.collider.right;

                            //우측 경계선
                            Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Right_Offset);

                            //방향 설정
                            Slope_Direction(ref Phy, right, Phy.tiles[_timeing.check][tile.left].list[0].colliders[mag.tile._collider.slope.right.smooth]);
                        }
                        else
                        {
                            //이동 여부 체크
                            if (Term_Slope_Right_Down_Keep(ref Phy))
                            {
                                //여백
                                float Margin = TPS(Phy.tiles[_timeing.slope][tile.left].list[0].y) + Phy.margin[_timeing.slope].remain.left_Opposite;
                                // The slope continues, so the collider follows the surface of the
                                // slope timing's left tile.
                                float Margin_Offset = Margin - Phy.collider.bottom;

                                //하단 경계선
                                Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                                //방향 설정
                                Slope_Direction(ref Phy, right, Phy.tiles[_timeing.slope][tile.left].list[0].colliders[mag.tile._collider.slope.right.smooth]);
                            }
                            else
                            {
                                //여백
                                float Margin = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y);
                                float Margin_Offset = Margin - Phy.collider.bottom;

                                //하단 경계선
                                Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);
                            }
                        }
                    }
                }
                else
                {
                    //여백
                    float Margin = TPS(Phy.tiles[_timeing.check][tile.right].list[0].y) + Phy.margin[_timeing.check].remain.right;
                    // Change case: the collider is now on a left slope, the direction becomes
                    // left, and slope.change is set.
                    float Margin_Offset = Margin - Phy.collider.bottom;

                    //하단 경계선
                    Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Margin_Offset);

                    //방향 설정
                    Slope_Direction(ref Phy, left, Phy.tiles[_timeing.check][tile.right].list[0].colliders[mag.tile._collider.slope.left.smooth]);

                    //기울기 변경 활성화
                    True(ref Phy.slope.change);
                }
            }
        }
    }
    /// <summary>
    /// Start_X is the left side of the right slope tile. The left edge must cross it while moving
    /// right: prev left at or before it, and check left at or after it.
    /// </summary>
    bool Term_Slope_Right_Down_Start(ref Physics Phy)
    {
        //불리언
        if (
            Phy.tiles[_timeing.check][tile.left].list[0].colliders[mag.tile._collider.slope.right.enable] &&
            !Phy.tiles[_timeing.check][tile.left].list[0].colliders[mag.tile._collider.border.top.enable] &&
            !Phy.tiles[_timeing.check][tile.right].list[0].colliders[mag.tile._collider.border.top.enable] &&
            !Term_Block_Right(Phy, _timeing.prev, _timeing.check)
        )
        {
            //시작 x값
            float Start_X = TPS(Phy.tiles[_timeing.check][tile.left].list[0].x);

            //걸침 판별
            if (Phy.margin[_timeing.prev].left <= Start_X && Phy.margin[_timeing.check].left >= Start_X) return true;
        }

        return false;
    }

    //블록이 없는 곳
    bool Term_Slope_Right_Not_Same_Block(ref Physics Phy)
    {
        // Mirror of Term_Slope_Left_Not_Same_Block, for walls on the right.
        if (Phy.tiles[_timeing.prev][tile.bottom.lower].list[0].y == Phy.tiles[_timeing.slope][tile.bottom.lower].list[0].y)
        {
            if (Term_Block_Right(Phy, _timeing.prev, _timeing.check)) return true;
        }
        else if (Term_Block_Right(Phy, _timeing.prev, _timeing.slope, 1)) return true;

        return false;
    }
    /// <summary>
    /// Mirror of the left keep test, except that the aligned case reads bottom.lower entry 1.
    /// </summary>
    bool Term_Slope_Right_Down_Keep(ref Physics Phy)
    {
        //확인 영상 여백 체크
        if (Phy.margin[_timeing.slope].remain.bottom == 0)
        {
            //불리언
            if (
                Phy.tiles[_timeing.slope][tile.bottom.lower].list[1].colliders[mag.tile._collider.slope.right.enable] &&
                !Phy.tiles[_timeing.slope][tile.bottom.lower].list[1].colliders[mag.tile._collider.border.top.enable]
            ) return true;
        }

        //불리언
        else if (
            Phy.tiles[_timeing.slope][tile.left].list[0].colliders[mag.tile._collider.slope.right.enable] &&
            !Phy.tiles[_timeing.slope][tile.left].list[0].colliders[mag.tile._collider.border.top.enable]
        ) return true;

        return false;
    }

    /// <summary>
    /// Mirror of Term_Slope_Left_Down_Change, with the column gap measured the other way: slope
    /// right minus prev left.
    /// </summary>
    bool Term_Slope_Right_Down_Change(Physics Phy)
    {
        //블록이 같을 때
        if
        (
            //x 체크
            Phy.tiles[_timeing.prev][tile.left].list[0].x == Phy.tiles[_timeing.slope][tile.right].list[0].x &&

            //y 체크
            Phy.tiles[_timeing.prev][tile.left].list[0].y == Phy.tiles[_timeing.slope][tile.right].list[0].y &&

            //기울기 체크
            Phy.tiles[_timeing.slope][tile.right].list[0].colliders[mag.tile._collider.slope.left.enable] &&

            //나머지 체크
            Phy.margin[_timeing.slope].remain.left >= Phy.margin[_timeing.slope].remain.right_Opposite
        ) return true;

        //y만 다를 때
        if
        (
            //x 체크
            Phy.tiles[_timeing.prev][tile.left].list[0].x != Phy.tiles[_timeing.slope][tile.right].list[0].x &&

            //y 체크
            Phy.tiles[_timeing.prev][tile.left].list[0].y == Phy.tiles[_timeing.slope][tile.right].list[0].y &&

            //기울기 체크
            Phy.tiles[_timeing.slope][tile.right].list[0].colliders[mag.tile._collider.slope.left.enable] &&

            //나머지 체크
            Term_Slope_Right_Down_Change_Remain(Phy)
        ) return true;

        //모두 다를 때
        if
        (
            //x 체크
            Phy.tiles[_timeing.prev][tile.left].list[0].x != Phy.tiles[_timeing.slope][tile.right].list[0].x &&

            //y 체크
            Phy.tiles[_timeing.prev][tile.left].list[0].y != Phy.tiles[_timeing.slope][tile.right].list[0].y
        )
        {
            //x 차이가 1일 때
            if (Phy.tiles[_timeing.slope][tile.right].list[0].x - Phy.tiles[_timeing.prev][tile.left].list[0].x == 1)
            {
                //기울기 체크
                if (
                    Phy.tiles[_timeing.check][tile.right].list[0].colliders[mag.tile._collider.slope.left.enable] &&

                    //나머지 체크
                    Term_Slope_Right_Down_Change_Remain(Phy)
                ) return true;

                //기울기 체크
                if (
                    Phy.tiles[_timeing.slope][tile.right].list[0].colliders[mag.tile._collider.slope.left.enable] &&

                    //나머지 체크
                    Term_Slope_Right_Down_Change_Remain(Phy)
                ) return true;
            }
            //x 차이가 2일 때
            else if (Phy.tiles[_timeing.slope][tile.right].list[0].x - Phy.tiles[_timeing.prev][tile.left].list[0].x == 2)
            {
                //기울기 체크 - 확인 시점
                if (Phy.tiles[_timeing.check][tile.left].list[0].colliders[mag.tile._collider.slope.left.enable]) return true;

                //기울기 체크 - 기울기 시점
                if (Phy.tiles[_timeing.slope][tile.left].list[1].colliders[mag.tile._collider.slope.left.enable]) return true;
            }
        }

        return false;
    }
    /// <summary>
    /// True when the slope probe's remain.right exceeds prev's left_Opposite.
    /// </summary>
    bool Term_Slope_Right_Down_Change_Remain(Physics Phy)
    {
        if (Phy.margin[_timeing.slope].remain.right > Phy.margin[_timeing.prev].remain.left_Opposite) return true;

        return false;
    }

    //경사로 방향 설정
    public void Slope_Direction(ref Physics Phy, int Direction, bool Is_Smooth = false)
    {
        //왼쪽
        if (Direction == left)
        {
            //접촉 여부 활성화
            True(ref Phy.slope.left.contact);
            
            //매끄러움 판별
            Active(ref Phy.slope.left.smooth, Is_Smooth);
        }
        //오른쪽
        else if (Direction == right)
        {
            //접촉 여부 활성화
            True(ref Phy.slope.right.contact);

            //매끄러움 판별
            Active(ref Phy.slope.right.smooth, Is_Smooth);
        }
    }

    //확인 위치
    public void Position_Check(ref Physics Phy)
    {
        // Probe point for a full step on both axes; Slope builds an x-only version instead.
        Phy.position.world_Check = new Vector2(Phy.position.world.x + Phy.speed.add.x, Phy.position.world.y + Phy.speed.add.y);
    }

    //경계선 검사
    //왼쪽
    public void Border_Left(ref Physics Phy)
    {
        //임시 변수
        float Border = TPS(Phy.tiles[_timeing.check][tile.left].list[0].x + 1);
        // Border is TPS of the column just right of the left probe column, where the collider's
        // left edge must stop. Offset is the world x that puts collider.left on it, and it is
        // computed before the wrap below.
        float Offset = Border - Phy.collider.left;

        // Border is wrapped to the world width so it can be compared with the prev margin, which
        // Margin already wrapped.
        Loop(ref Border, TPS(mag.tile.world_Size.width));

        //체크
        if (Phy.margin[_timeing.prev].left >= Border)
        {
            //마지막 id
            int Last_Id = Last(Phy.tiles[_timeing.check][tile.left].list.Count);

            //일반
            if (Term_Border_Left_Bottom(Phy))
            {
                // Flat block at ground level: it collides if the prev bottom was below the top of
                // that tile, if the collider was moving up while exactly at that top, or if it was
                // falling while the top entry also blocks.
                if (Phy.margin[_timeing.prev].bottom < TPS(Phy.tiles[_timeing.check][tile.left].list[0].y + 1))
                {
                    Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Offset);
                    // Bounce_Left flags a bounce only when prev left was strictly right of the
                    // border, so a collider already flush with the wall collides without bouncing.
                    Bounce_Left(ref Phy, Border);
                    return;
                }
                else if (Phy.speed.add.y > 0 && Phy.margin[_timeing.prev].bottom <= TPS(Phy.tiles[_timeing.check][tile.left].list[0].y + 1))
                {
                    Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Offset);
                    Bounce_Left(ref Phy, Border);
                    return;
                }
                else if (Phy.speed.add.y < 0 && Term_Border_Left_Top(Phy, Last_Id))
                {
                    Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Offset);
                    Bounce_Left(ref Phy, Border);
                    return;
                }
            }
            //기울기 오른쪽
            else if (Phy.tiles[_timeing.check][tile.left].list[0].colliders[mag.tile._collider.slope.right.enable])
            {
                // A right slope at ground level blocks from the side only when the prev bottom was
                // at or below the slope tile's base.
                if (Phy.margin[_timeing.prev].bottom <= TPS(Phy.tiles[_timeing.check][tile.left].list[0].y))
                {
                    Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Offset);
                    Bounce_Left(ref Phy, Border);
                    return;
                }
            }

            //마지막 id
            if (Term_Border_Left_Top(Phy, Last_Id))
            {
                // Top entry: it collides if the prev top was above that row's base, if it was
                // exactly at the base while falling, or if it was rising while the ground entry
                // also blocks.
                if (Phy.margin[_timeing.prev].top > TPS(Phy.tiles[_timeing.check][tile.left].list[Last_Id].y))
                {
                    Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Offset);
                    Bounce_Left(ref Phy, Border);
                    return;
                }
                else if (Phy.speed.add.y < 0 && Phy.margin[_timeing.prev].top >= TPS(Phy.tiles[_timeing.check][tile.left].list[Last_Id].y))
                {
                    Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Offset);
                    Bounce_Left(ref Phy, Border);
                    return;
                }
                else if (Phy.speed.add.y > 0 && Term_Border_Left_Bottom(Phy))
                {
                    Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Offset);
                    Bounce_Left(ref Phy, Border);
                    return;
                }
            }
            // The middle entries are checked only when there are more than 2 and the last two lie
            // in different rows.
            if (
                //갯수 체크
                Phy.tiles[_timeing.check][tile.left].list.Count > 2 &&
                
                //y 값 체크
                Phy.tiles[_timeing.check][tile.left].list[Last_Id - 1].y != Phy.tiles[_timeing.check][tile.left].list[Last_Id].y
            )
            {
                //역순 체크
                for (int i = 1; i < Phy.tiles[_timeing.check][tile.left].list.Count - 1; i++)
                {
                    if (Term_Border_Left_Top(Phy, i))
                    {
                        Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Offset);
                        Bounce_Left(ref Phy, Border);
                        return;
                    }
                }
            }
        }
    }

    //왼쪽 - 경계선 검사 - 하부
    bool Term_Border_Left_Bottom(Physics Phy)
    {
        // The ground-level entry of the left column blocks when Term__Collider__Block__Right holds
        // for its colliders.
        return mag.tile.Term__Collider__Block__Right(Phy.tiles[_timeing.check][tile.left].list[0].colliders);
    }

    //왼쪽 - 경계선 검사 - 상부
    bool Term_Border_Left_Top(Physics Phy, int Id)
    {
        // Higher entries also block when their bottom border is solid.
        if (
            //일반
            mag.tile.Term__Collider__Block__Right(Phy.tiles[_timeing.check][tile.left].list[Id].colliders) ||

            //경계선 바닥 파괴 불가 상자
            mag.tile.Term__Collider__Border__Bottom__Solid(Phy.tiles[_timeing.check][tile.left].list[Id].colliders))
        {
            return true;
        }

        return false;
    }

    //오른쪽
    public void Border_Right(ref Physics Phy)
    {
        //임시 변수
        float Border = TPS(Phy.tiles[_timeing.check][tile.right].list[0].x);
        // Border is TPS of the right probe column, where the right edge must stop.
        float Offset = Border - Phy.collider.right;

        // Stepping from the last world column to column 0 adds a full world width, so the border
        // stays to the right of prev. With a world 100 columns wide, prev column 99 and check
        // column 0 give TPS(0) + TPS(100).
        if (Phy.tiles[_timeing.prev][tile.right].list[0].x == Last(mag.tile.world_Size.width) && Phy.tiles[_timeing.check][tile.right].list[0].x == 0)
            Border += TPS(mag.tile.world_Size.width);

        //체크
        if (Phy.margin[_timeing.prev].right <= Border)
        {
            //마지막 id
            int Last_Id = Last(Phy.tiles[_timeing.check][tile.right].list.Count);

            //일반
            if (Term_Border_Right_Bottom(Phy))
            {
                // Same ground-entry cases as Border_Left, mirrored for the right side.
                if (Phy.margin[_timeing.prev].bottom < TPS(Phy.tiles[_timeing.check][tile.right].list[0].y + 1))
                {
                    Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Offset);
                    Bounce_Right(ref Phy, Border);
                    return;
                }
                else if (Phy.speed.add.y > 0 && Phy.margin[_timeing.prev].bottom <= TPS(Phy.tiles[_timeing.check][tile.right].list[0].y + 1))
                {
                    Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Offset);
                    Bounce_Right(ref Phy, Border);
                    return;
                }
                else if (Phy.speed.add.y < 0 && Term_Border_Right_Top(Phy, Last_Id))
                {
                    Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Offset);
                    Bounce_Right(ref Phy, Border);
                    return;
                }
            }
            //기울기 왼쪽
            else if (Phy.tiles[_timeing.check][tile.right].list[0].colliders[mag.tile._collider.slope.left.enable])
            {
                if (Phy.margin[_timeing.prev].bottom <= TPS(Phy.tiles[_timeing.check][tile.right].list[0].y))
                {
                    Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Offset);
                    Bounce_Right(ref Phy, Border);
                    return;
                }
            }

            //마지막 id
            if (Term_Border_Right_Top(Phy, Last_Id))
            {
                // Same top-entry cases as Border_Left, mirrored.
                if (Phy.margin[_timeing.prev].top > TPS(Phy.tiles[_timeing.check][tile.right].list[Last_Id].y))
                {
                    Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Offset);
                    Bounce_Right(ref Phy, Border);
                    return;
                }
                else if (Phy.speed.add.y < 0 && Phy.margin[_timeing.prev].top >= TPS(Phy.tiles[_timeing.check][tile.right].list[Last_Id].y))
                {
                    Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Offset);
                    Bounce_Right(ref Phy, Border);
                    return;
                }
                else if (Phy.speed.add.y > 0 && Term_Border_Right_Bottom(Phy))
                {
                    Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Offset);
                    Bounce_Right(ref Phy, Border);
                    return;
                }
            }
            // The middle entries run only when there are more than 2 and the last two differ in
            // row.
            if (
                //갯수 체크
                Phy.tiles[_timeing.check][tile.right].list.Count > 2 &&

                //y 값
                Phy.tiles[_timeing.check][tile.right].list[Last_Id - 1].y != Phy.tiles[_timeing.check][tile.right].list[Last_Id].y
            )
            {
                //역순 체크
                for (int i = 1; i < Phy.tiles[_timeing.check][tile.right].list.Count - 1; i++)
                {
                    if (Term_Border_Right_Top(Phy, i))
                    {
                        Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Offset);
                        Bounce_Right(ref Phy, Border);
                        return;
                    }
                }
            }
        }
    }

    //오른쪽 - 경계선 검사 - 하부
    bool Term_Border_Right_Bottom(Physics Phy)
    {
        return mag.tile.Term__Collider__Block__Left(Phy.tiles[_timeing.check][tile.right].list[0].colliders);
    }

    //오른쪽 - 경계선 검사 - 상부
    bool Term_Border_Right_Top(Physics Phy, int Id)
    {
        if (
            //일반
            mag.tile.Term__Collider__Block__Left(Phy.tiles[_timeing.check][tile.right].list[Id].colliders) ||

            //경계선 바닥 파괴 불가 상자
            mag.tile.Term__Collider__Border__Bottom__Solid(Phy.tiles[_timeing.check][tile.right].list[Id].colliders))
        {
            return true;
        }

        return false;
    }

    //상부
    public void Border_Top(ref Physics Phy)
    {
        //임시 변수
        float Border = TPS(Phy.tiles[_timeing.check][tile.top].list[0].y);
        // Border is the base of the top probe row, and it is tested only when the prev top was at
        // or below it.
        float Offset = Border - Phy.collider.top;

        //체크
        if (Phy.margin[_timeing.prev].top <= Border)
        {
            //시작
            if (
                //블록
                mag.tile.Term__Collider__Block__Bottom(Phy.tiles[_timeing.check][tile.top].list[0].colliders) &&

                //좌측 접촉 없음
                !Phy.contact.left
            )
            {
                // The first top entry lies over the body only when the left edge is unaligned at
                // prev or check; an aligned left edge makes it the column outside the body.
                if (Phy.margin[_timeing.prev].remain.left != 0 || Phy.margin[_timeing.check].remain.left != 0)
                {
                    Collide_Set(ref Phy.contact.top, ref Phy.offset.top, ref Phy.border.top, Offset);
                    // On a bounce, the left offset is also set to world_Prev.x without marking
                    // contact, so Position_New keeps the previous x.
                    Bounce_Top(ref Phy, Border);

                    //경계선 튕기기 활성화
                    if (Phy.border.top.bounce)
                        Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Phy.position.world_Prev.x, false);
                    return;
                }
            }

            //마지막 id
            int Last_Id = Last(Phy.tiles[_timeing.check][tile.top].list.Count);

            if (
                //블록
                mag.tile.Term__Collider__Block__Bottom(Phy.tiles[_timeing.check][tile.top].list[Last_Id].colliders) &&

                //우측 접촉 없음
                !Phy.contact.right
            )
            {
                // The last top entry is the right-edge column, which lies over the body only when
                // the right edge is unaligned.
                if (Phy.margin[_timeing.prev].remain.right != 0 || Phy.margin[_timeing.check].remain.right != 0)
                {
                    Collide_Set(ref Phy.contact.top, ref Phy.offset.top, ref Phy.border.top, Offset);
                    Bounce_Top(ref Phy, Border);

                    //경계선 튕기기 활성화
                    if (Phy.border.top.bounce)
                        Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, Phy.position.world_Prev.x, false);
                    return;
                }
            }

            // The middle entries run when there are more than 2 and the last two differ in column.
            if (
                //갯수 체크
                Phy.tiles[_timeing.check][tile.top].list.Count > 2 &&
                
                //상부 x값
                Phy.tiles[_timeing.check][tile.top].list[Last_Id - 1].x != Phy.tiles[_timeing.check][tile.top].list[Last_Id].x
            )
            {
                //역순 체크
                for (int i = 1; i < Phy.tiles[_timeing.check][tile.top].list.Count - 1; i++)
                {
                    if
                    (
                        //블록
                        mag.tile.Term__Collider__Block__Bottom(Phy.tiles[_timeing.check][tile.top].list[i].colliders))
                    {
                        Collide_Set(ref Phy.contact.top, ref Phy.offset.top, ref Phy.border.top, Offset);
                        Bounce_Top(ref Phy, Border);

                        //경계선 튕기기 활성화
                        if (Phy.border.top.bounce)
                            Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, Phy.position.world_Prev.x, false);
                        return;
                    }
                }
            }
        }
    }

    //하부
    public void Border_Bottom(ref Physics Phy)
    {
        // The plane test runs first, and Border_Bottom_Slope does nothing once it has set bottom
        // contact.
        Border_Bottom_Plane(ref Phy);
        Border_Bottom_Slope(ref Phy);
    }
    public void Border_Bottom_Plane(ref Physics Phy)
    {
        //임시 변수
        float Border = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y + 1);
        // Border is the top of the bottom.lower row, and it is tested only when the prev bottom
        // was at or above it.
        float Offset = Border - Phy.collider.bottom;

        //체크
        if (Phy.margin[_timeing.prev].bottom >= Border)
        {
            //좌측 우측 하부 0번이 같을 때 발판 체크 생략
            if (Phy.tiles[_timeing.check][tile.left].list[0].x == Phy.tiles[_timeing.check][tile.right].list[0].x &&
            Phy.tiles[_timeing.check][tile.left].list[0].y == Phy.tiles[_timeing.check][tile.right].list[0].y)
            {
                //일반
                if (mag.tile.Term__Collider__Block__Top(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].colliders))
                {
                    // Narrow case, where the left and right ground entries are the same tile: that
                    // tile alone decides, and Border_Bottom_Plane_Check_Platform sets platform
                    // from it.
                    Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Offset);
                    Bounce_Bottom(ref Phy, Border);
                    Border_Bottom_Plane_Check_Platform(ref Phy, Phy.tiles[_timeing.check][tile.bottom.lower].list[0].colliders);
                }
            }
            else
            {
                //체크하기에 앞서 발판 초기화
                True(ref Phy.contact.platform);

                //좌측
                if (mag.tile.Term__Collider__Block__Top(Phy.tiles[_timeing.check][tile.left].list[0].colliders) ||

                    mag.tile.Term__Collider__Border__Right__Solid(Phy.tiles[_timeing.check][tile.left].list[0].colliders) ||
                    Phy.tiles[_timeing.check][tile.left].list[0].colliders[mag.tile._collider.slope.left.enable]
                )
                {
                    // The left ground entry counts when it has a flat top, a solid right border or
                    // a left slope. It is skipped when left contact is already set, or when the
                    // left edge is aligned at both timings.
                    if (!Phy.contact.left)
                    {
                        if (Phy.margin[_timeing.prev].remain.left != 0 || Phy.margin[_timeing.check].remain.left != 0)
                        {
                            Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Offset);
                            Bounce_Bottom(ref Phy, Border);

                            // platform starts true in this branch and is cleared by any supporting
                            // tile whose top or slope is solid, so it stays true only while no
                            // solid support has been found.
                            if (mag.tile.Term__Collider__Block__Top__Solid(Phy.tiles[_timeing.check][tile.left].list[0].colliders) ||
                            mag.tile.Term__Collider__Slope__Left__Solid(Phy.tiles[_timeing.check][tile.left].list[0].colliders))
                            False(ref Phy.contact.platform);
                        }
                    }
                }

                //우측
                if (mag.tile.Term__Collider__Block__Top(Phy.tiles[_timeing.check][tile.right].list[0].colliders) ||

                    mag.tile.Term__Collider__Border__Left__Solid(Phy.tiles[_timeing.check][tile.right].list[0].colliders) ||
                    Phy.tiles[_timeing.check][tile.right].list[0].colliders[mag.tile._collider.slope.right.enable]
                )
                {
                    if (!Phy.contact.right)
                    {
                        if (Phy.margin[_timeing.prev].remain.right != 0 || Phy.margin[_timeing.check].remain.right != 0)
                        {
                            Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Offset);
                            Bounce_Bottom(ref Phy, Border);

                            if (mag.tile.Term__Collider__Block__Top__Solid(Phy.tiles[_timeing.check][tile.right].list[0].colliders) ||
                            mag.tile.Term__Collider__Slope__Right__Solid(Phy.tiles[_timeing.check][tile.right].list[0].colliders))
                            False(ref Phy.contact.platform);
                        }
                    }
                }

                //갯수 체크
                if (Phy.tiles[_timeing.check][tile.bottom.lower].list.Count > 2)
                {
                    //임시 변수
                    int Last_Id = Last(Phy.tiles[_timeing.check][tile.bottom.lower].list.Count);

                    // The middle entries run when there are more than 2 and the last two columns
                    // differ; any entry with a flat top or a solid side border supports the
                    // collider.
                    if (Phy.tiles[_timeing.check][tile.bottom.lower].list[Last_Id - 1].x != Phy.tiles[_timeing.check][tile.bottom.lower].list[Last_Id].x)
                    {
                        //역순 체크
                        for (int i = 1; i < Phy.tiles[_timeing.check][tile.bottom.lower].list.Count - 1; i++)
                        {
                            if (mag.tile.Term__Collider__Block__Top(Phy.tiles[_timeing.check][tile.bottom.lower].list[i].colliders) ||

                                mag.tile.Term__Collider__Border__Left__Solid(Phy.tiles[_timeing.check][tile.bottom.lower].list[i].colliders) ||
                                mag.tile.Term__Collider__Border__Right__Solid(Phy.tiles[_timeing.check][tile.bottom.lower].list[i].colliders)
                            )
                            {
                                Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Offset);
                                Bounce_Bottom(ref Phy, Border);

                                if (mag.tile.Term__Collider__Block__Top__Solid(Phy.tiles[_timeing.check][tile.bottom.lower].list[i].colliders) ||
                                mag.tile.Term__Collider__Slope__Left__Solid(Phy.tiles[_timeing.check][tile.bottom.lower].list[i].colliders) ||
                                mag.tile.Term__Collider__Slope__Right__Solid(Phy.tiles[_timeing.check][tile.bottom.lower].list[i].colliders))
                                False(ref Phy.contact.platform);
                            }
                        }
                    }
                }
            }
        }
    }
    //하부 발판 체크
    void Border_Bottom_Plane_Check_Platform(ref Physics Phy, bool[] Colliders)
    {
        // Priority order is a top border, then the left outside-bottom slide shape, then the right
        // one. The first enabled shape copies its through flag into platform, and with none
        // enabled platform is cleared.
        if (Colliders[mag.tile._collider.border.top.enable])
        {
            Active(ref Phy.contact.platform, Colliders[mag.tile._collider.border.top.through]);
            return;
        }
        if (Colliders[mag.tile._collider.slide._2.outside.bottom.left._3.enable])
        {
            Active(ref Phy.contact.platform, Colliders[mag.tile._collider.slide._2.outside.bottom.left._3.through]);
            return;
        }
        if (Colliders[mag.tile._collider.slide._2.outside.bottom.right._3.enable])
        {
            Active(ref Phy.contact.platform, Colliders[mag.tile._collider.slide._2.outside.bottom.right._3.through]);
            return;
        }
        False(ref Phy.contact.platform);
    }
    public void Border_Bottom_Slope(ref Physics Phy)
    {
        // Runs only when no flat ground was found. Left slopes on the right side are tried first,
        // choosing prev or check entries by whether the right ground entry changed column or row.
        // Each helper returns true once it sets a border, which ends the method.
        if (!Phy.contact.bottom)
        {
            //기울기 우측 on - 체크
            if (Phy.tiles[_timeing.check][tile.right].list[0].x == Phy.tiles[_timeing.prev][tile.right].list[0].x &&
            Phy.tiles[_timeing.check][tile.right].list[0].y == Phy.tiles[_timeing.prev][tile.right].list[0].y)
            {
                //왼쪽으로 퍼질 경우 추가 경계선 체크
                if (Phy.tiles[_timeing.check][tile.right].list[0].colliders[mag.tile._collider.slope.left.enable] &&
                Border_Bottom_Slope_Left(ref Phy, _timeing.check, tile.right, 0)) return;
            }
            else if (Phy.tiles[_timeing.prev][tile.right].list[0].x == Phy.tiles[_timeing.check][tile.right].list[0].x &&
            Phy.tiles[_timeing.prev][tile.right].list[0].y != Phy.tiles[_timeing.check][tile.right].list[0].y)
            {
                //왼쪽으로 퍼질 경우 추가 경계선 체크
                if (Phy.tiles[_timeing.prev][tile.right].list[0].colliders[mag.tile._collider.slope.left.enable] &&
                Border_Bottom_Slope_Left(ref Phy, _timeing.prev, tile.right, 0)) return;

                if (Phy.tiles[_timeing.check][tile.right].list[0].colliders[mag.tile._collider.slope.left.enable] &&
                Border_Bottom_Slope_Left(ref Phy, _timeing.check, tile.right, 0)) return;
            }
            else if (Phy.tiles[_timeing.prev][tile.right].list[0].x != Phy.tiles[_timeing.check][tile.right].list[0].x &&
            Phy.tiles[_timeing.prev][tile.right].list[0].y == Phy.tiles[_timeing.check][tile.right].list[0].y)
            {
                if (Phy.tiles[_timeing.prev][tile.right].list[0].colliders[mag.tile._collider.slope.left.enable] &&
                Border_Bottom_Slope_Left(ref Phy, _timeing.prev, tile.right, 0)) return;

                if (Phy.tiles[_timeing.check][tile.right].list[0].colliders[mag.tile._collider.slope.left.enable] &&
                Border_Bottom_Slope_Left(ref Phy, _timeing.check, tile.right, 0)) return;
            }
            else
            {
                if (Phy.tiles[_timeing.prev][tile.right].list[0].colliders[mag.tile._collider.slope.left.enable] &&
                Border_Bottom_Slope_Left(ref Phy, _timeing.prev, tile.right, 0)) return;

                if (Phy.tiles[_timeing.check][tile.right].list[0].colliders[mag.tile._collider.slope.left.enable] &&
                Border_Bottom_Slope_Left(ref Phy, _timeing.check, tile.right, 0)) return;

                // When both column and row changed, entry 1 of the check right column, one row up,
                // is tried as well.
                if (Phy.tiles[_timeing.check][tile.right].list[1].colliders[mag.tile._collider.slope.left.enable] &&
                Border_Bottom_Slope_Left(ref Phy, _timeing.check, tile.right, 1)) return;
            }

            //기울기 우측 on 확인 시점 - 하부 아래 - 완만
            if (Phy.speed.x > 0)
            {
                //기울기 우측 on
                if (Phy.tiles[_timeing.prev][tile.right].list[0].colliders[mag.tile._collider.slope.left.enable] &&
                Border_Bottom_Slope_Left(ref Phy, _timeing.prev, tile.right, 0)) return;

                if (Phy.tiles[_timeing.check][tile.right].list[0].colliders[mag.tile._collider.slope.left.enable] &&
                Border_Bottom_Slope_Left(ref Phy, _timeing.check, tile.right, 0)) return;

                //기울기 우측 on 기울기 시점 - 하부 아래 - 급함
                if (Phy.tiles[_timeing.check][tile.right].list[1].colliders[mag.tile._collider.slope.left.enable] &&
                Border_Bottom_Slope_Left(ref Phy, _timeing.check, tile.right, 1)) return;

                //임시 변수
                int Last_Id = Phy.tiles[_timeing.prev][tile.bottom.lower].list.Count - 2;

                //기울기 우측 on
                if (Phy.tiles[_timeing.prev][tile.bottom.lower].list[Last_Id].colliders[mag.tile._collider.slope.left.enable] &&
                Border_Bottom_Slope_Left(ref Phy, _timeing.prev, tile.bottom.lower, Last_Id)) return;

                // Moving right also tries the last entry placed by the loop in bottom.lower
                // (second-to-last overall) at both timings.
                if (Phy.tiles[_timeing.check][tile.bottom.lower].list[Last_Id].colliders[mag.tile._collider.slope.left.enable] &&
                Border_Bottom_Slope_Left(ref Phy, _timeing.check, tile.bottom.lower, Last_Id)) return;
            }

            //좌측으로 퍼질 경우 추가 경계선 체크
            if (Phy.tiles[_timeing.prev][tile.left].list[0].x == Phy.tiles[_timeing.check][tile.left].list[0].x &&
            Phy.tiles[_timeing.prev][tile.left].list[0].y == Phy.tiles[_timeing.check][tile.left].list[0].y)
            {
                //오른쪽 기울기
                if (Phy.tiles[_timeing.prev][tile.left].list[0].colliders[mag.tile._collider.slope.right.enable] &&
                Border_Bottom_Slope_Right(ref Phy, _timeing.prev, tile.left)) return;

                // Right slopes on the left side follow the same pattern as the right-side block
                // above.
                if (Phy.tiles[_timeing.check][tile.left].list[0].colliders[mag.tile._collider.slope.right.enable] &&
                Border_Bottom_Slope_Right(ref Phy, _timeing.check, tile.left)) return;
            }
            else if (Phy.tiles[_timeing.prev][tile.left].list[0].x == Phy.tiles[_timeing.check][tile.left].list[0].x &&
            Phy.tiles[_timeing.prev][tile.left].list[0].y != Phy.tiles[_timeing.check][tile.left].list[0].y)
            {
                //오른쪽 기울기
                if (Phy.tiles[_timeing.prev][tile.left].list[0].colliders[mag.tile._collider.slope.right.enable] &&
                Border_Bottom_Slope_Right(ref Phy, _timeing.prev, tile.left)) return;

                if (Phy.tiles[_timeing.check][tile.left].list[0].colliders[mag.tile._collider.slope.right.enable] &&
                Border_Bottom_Slope_Right(ref Phy, _timeing.check, tile.left)) return;
            }
            else if (Phy.tiles[_timeing.prev][tile.left].list[0].x != Phy.tiles[_timeing.check][tile.left].list[0].x &&
            Phy.tiles[_timeing.prev][tile.left].list[0].y == Phy.tiles[_timeing.check][tile.left].list[0].y)
            {
                //오른쪽 기울기
                if (Phy.tiles[_timeing.prev][tile.left].list[0].colliders[mag.tile._collider.slope.right.enable] &&
                Border_Bottom_Slope_Right(ref Phy, _timeing.prev, tile.left)) return;

                if (Phy.tiles[_timeing.check][tile.left].list[0].colliders[mag.tile._collider.slope.right.enable] &&
                Border_Bottom_Slope_Right(ref Phy, _timeing.check, tile.left)) return;
            }
            else
            {
                //오른쪽 기울기
                if (Phy.tiles[_timeing.prev][tile.left].list[0].colliders[mag.tile._collider.slope.right.enable] &&
                Border_Bottom_Slope_Right(ref Phy, _timeing.prev, tile.left)) return;

                if (Phy.tiles[_timeing.check][tile.left].list[0].colliders[mag.tile._collider.slope.right.enable] &&
                Border_Bottom_Slope_Right(ref Phy, _timeing.check, tile.left)) return;

                if (Phy.tiles[_timeing.check][tile.left].list[1].colliders[mag.tile._collider.slope.right.enable] &&
                Border_Bottom_Slope_Right(ref Phy, _timeing.check, tile.left, 1)) return;
            }

            //오른쪽 기울기 확인 시점 - 하부 아래
            if (Phy.speed.x < 0)
            {
                //오른쪽 기울기
                if (Phy.tiles[_timeing.prev][tile.left].list[0].colliders[mag.tile._collider.slope.right.enable] &&
                Border_Bottom_Slope_Right(ref Phy, _timeing.prev, tile.left)) return;

                if (Phy.tiles[_timeing.check][tile.left].list[0].colliders[mag.tile._collider.slope.right.enable] &&
                Border_Bottom_Slope_Right(ref Phy, _timeing.check, tile.left)) return;

                //우측 기울기 확인 시점
                if (Phy.tiles[_timeing.check][tile.left].list[1].colliders[mag.tile._collider.slope.right.enable] &&
                Border_Bottom_Slope_Right(ref Phy, _timeing.check, tile.left, 1)) return;

                //임시 변수
                int _Id = 1;

                //오른쪽 기울기
                if (Phy.tiles[_timeing.prev][tile.bottom.lower].list[_Id].colliders[mag.tile._collider.slope.right.enable] &&
                Border_Bottom_Slope_Right(ref Phy, _timeing.prev, tile.bottom.lower, _Id)) return;

                // Moving left also tries bottom.lower entry 1 at both timings.
                if (Phy.tiles[_timeing.check][tile.bottom.lower].list[_Id].colliders[mag.tile._collider.slope.right.enable] &&
                Border_Bottom_Slope_Right(ref Phy, _timeing.check, tile.bottom.lower, _Id)) return;
            }
        }
    }
    /// <summary>
    /// Skipped when right contact is set; then only Border_Bottom_Slope_Contact_Horizontal may set
    /// a flat bottom. X and Y both add remain.right, so the surface height inside the tile equals
    /// how far the right edge reached into it.
    /// </summary>
    bool Border_Bottom_Slope_Left(ref Physics Phy, int Timeing, int Tile_, int Id)
    {
        //수직 접촉시 실행 방지
        if (!Phy.contact.right)
        {
            //임시 변수
            float X = TPS(Phy.tiles[Timeing][Tile_].list[Id].x) + Phy.margin[Timeing].remain.right;
            float Y = TPS(Phy.tiles[Timeing][Tile_].list[Id].y) + Phy.margin[Timeing].remain.right;

            if (Term_Border_Bottom_Slope_Left(ref Phy, X, Y))
            {
                //임시 x 하단 여백
                float BottomX = Y;
                // The bottom offset is Y minus collider.bottom. The right border is set from the
                // same x without marking contact, and platform copies the tile's through flag.
                float BottomX_Offset = BottomX - Phy.collider.bottom;

                //하단 경계선
                Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, BottomX_Offset);

                //경계선 이동
                Bounce_Slope_Left(ref Phy, X, Y);

                //임시 x 우측 여백
                float RightX = TPS(Phy.tiles[Timeing][Tile_].list[Id].x) + Phy.margin[Timeing].remain.right;
                float RightX_Offset = RightX - Phy.collider.right;

                //우측 경계선
                Collide_Set(ref Phy.contact.right, ref Phy.offset.right, ref Phy.border.right, RightX_Offset, false);

                //방향 설정
                Slope_Direction(ref Phy, left, Phy.tiles[Timeing][Tile_].list[Id].colliders[mag.tile._collider.slope.left.smooth]);

                //발판 결과
                Active(ref Phy.contact.platform, Phy.tiles[Timeing][Tile_].list[Id].colliders[mag.tile._collider.slope.left.through]);

                return true;
            }
        }
        else
        {
            Border_Bottom_Slope_Contact_Horizontal(ref Phy, Timeing, Tile_, Id);
        }

        return false;
    }

    bool Border_Bottom_Slope_Right(ref Physics Phy, int Timeing, int Tile_, int Id = 0)
    {
        //수직 접촉시 실행 방지
        if (!Phy.contact.left)
        {
            //임시 변수
            float Left = Phy.margin[Timeing].remain.left;
            // An aligned left edge has a left_Opposite of a full pixel size. The swap below
            // instead makes X the tile's far side and Y its base.
            float Left_Opposite = Phy.margin[Timeing].remain.left_Opposite;

            //0이 될 경우 오버플로우를 방지하기 위한 반대 너비 처리
            if (Phy.margin[Timeing].remain.left == 0)
                { Set(ref Left, _Tile.pixel_Size); Zero(ref Left_Opposite); }

            float X = TPS(Phy.tiles[Timeing][Tile_].list[Id].x) + Left;
            float Y = TPS(Phy.tiles[Timeing][Tile_].list[Id].y) + Left_Opposite;

            if (Term_Border_Bottom_Slope_Right(ref Phy, X, Y))
            {
                //임시 x 하단 여백
                float BottomX = Y;
                float BottomX_Offset = BottomX - Phy.collider.bottom;

                //하단 경계선
                Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, BottomX_Offset);

                //경계선 이동
                Bounce_Slope_Right(ref Phy, X, Y);

                //임시 x 왼쪽 여백
                float LeftX = TPS(Phy.tiles[Timeing][Tile_].list[Id].x) + Phy.margin[Timeing].remain.left;
                // LeftX uses remain.left as stored, without the swap above.
                float LeftX_Offset = LeftX - Phy.collider.left;

                //좌측 경계선
                Collide_Set(ref Phy.contact.left, ref Phy.offset.left, ref Phy.border.left, LeftX_Offset, false);

                //방향 설정
                Slope_Direction(ref Phy, right, Phy.tiles[Timeing][Tile_].list[Id].colliders[mag.tile._collider.slope.right.smooth]);

                //발판 결과
                Active(ref Phy.contact.platform, Phy.tiles[Timeing][Tile_].list[Id].colliders[mag.tile._collider.slope.right.through]);

                return true;
            }
        }
        else
        {
            Border_Bottom_Slope_Contact_Horizontal(ref Phy, Timeing, Tile_, Id);
        }

        return false;
    }

    //기울기 왼쪽
    bool Term_Border_Bottom_Slope_Left(ref Physics Phy, float X, float Y)
    {
        //기울기 왼쪽 하부 특수 체크 - 기울기 하부 y 하단 여백 - 그 중간에 걸치는 x 우측 여백 하부 체크
        if (Phy.margin[_timeing.prev].left <= X && Phy.margin[_timeing.prev].top >= Y)
        {
            //기울기 하부 y 하단 여백 - 하부 중간이 우측일 때 우측
            if (Phy.margin[_timeing.prev].bottom >= Y && Phy.margin[_timeing.check].bottom <= Y &&
            Phy.margin[_timeing.check].right >= X) return true;
            //기울기 하부 y 하단 여백 - 하부 우측이 중간일 때 우측
            else if (
            Phy.margin[_timeing.check].bottom <= Y &&
            Phy.margin[_timeing.prev].right <= X && Phy.margin[_timeing.check].right >= X) return true;
        }

        return false;
    }

    //기울기 오른쪽
    bool Term_Border_Bottom_Slope_Right(ref Physics Phy, float X, float Y)
    {
        //기울기 오른쪽 하부 특수 체크 - 기울기 하부 y 하단 여백 - 그 중간에 걸치는 x 좌측 여백 하부 체크
        if (Phy.margin[_timeing.prev].right >= X && Phy.margin[_timeing.prev].top >= Y)
        {
            //기울기 하부 y 하단 여백 - 하부 중간이 좌측일 때 좌측
            if (Phy.margin[_timeing.prev].bottom >= Y && Phy.margin[_timeing.check].bottom <= Y &&
            Phy.margin[_timeing.check].left <= X) return true;
            //기울기 하부 y 하단 여백 - 하부 좌측이 중간일 때 좌측
            else if (
            Phy.margin[_timeing.check].bottom <= Y &&
            Phy.margin[_timeing.prev].left >= X && Phy.margin[_timeing.check].left <= X) return true;
        }

        return false;
    }

    //기울기 하부 수평 체크
    void Border_Bottom_Slope_Contact_Horizontal(ref Physics Phy, int Timeing, int Tile_, int Id)
    {
        //수평 접촉시 하부 추가 경계선 검사
        if (Timeing == _timeing.check && Tile_ == tile.bottom.lower)
        {
            //임시 변수
            float Border = TPS(Phy.tiles[Timeing][Tile_].list[Id].y + 1);
            // Only the check bottom.lower callers fall back here to a flat bottom at the top of
            // that row, after side contact blocked the slope test.
            float Offset = Border - Phy.collider.bottom;

            //하단 경계선
            Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Offset);
        }
    }

    //컨베이어 체크
    public void Conveyor_Check(ref Physics Phy)
    {
        // An upward conveyor in the middle tile at the bottom edge wins, and a downward one on the
        // row below is tested only otherwise. This only sets flags; Clear_Prev resets them.
        if (Term_Contact_Interact(Phy, _timeing.check, tile.middle.bottom.upper, 0, _Tile.interact.conveyor.up))
            True(ref Phy.interact.conveyor.contacts[_timeing.check].up);

        else if (Term_Contact_Interact(Phy, _timeing.check, tile.middle.bottom.lower, 0, _Tile.interact.conveyor.down))
            True(ref Phy.interact.conveyor.contacts[_timeing.check].down);
    }

    //컨베이어 경계선 검사
    public void Border_Conveyor(ref Physics Phy)
    {
        //이미 경계선이 있으면 실행하지 않음
        if (!Phy.contact.bottom)
        {
            // Uses the check bottom margin as stored, without subtracting collider.bottom.
            if (Term_Conveyor_Contacts_Vertical(Phy, _timeing.check))
                Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Phy.margin[_timeing.check].bottom);
        }
    }

    //컨베이어 경계선 검사 - 오프셋
    public void Border_Conveyor_Offset(ref Physics Phy)
    {
        //컨베이어 끝 판별
        if (Term_Conveyor_End(ref Phy))
        {
            //끝 여부 체크
            True(ref Phy.interact.conveyor.is_End);

            //경계선
            Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Phy.interact.conveyor.margin.y);
        }

        //끝이 아닐 때
        else False(ref Phy.interact.conveyor.is_End);
    }
    bool Term_Conveyor_End(ref Physics Phy)
    {
        // An upward conveyor ends when the collider is rising with up contact at prev but not at
        // check; the downward test mirrors it.
        if (Phy.speed.add.y > 0 && Phy.interact.conveyor.contacts[_timeing.prev].up &&
        !Phy.interact.conveyor.contacts[_timeing.check].up) return true;

        if (Phy.speed.add.y < 0 && Phy.interact.conveyor.contacts[_timeing.prev].down &&
        !Phy.interact.conveyor.contacts[_timeing.check].down) return true;

        return false;
    }

    //경계선 튕기기
    void Bounce_Left(ref Physics Phy, float Border)
    {
        // The comparison is strict: prev left 40 against a border of 32 flags a bounce, while prev
        // left 32 does not.
        if (Phy.margin[_timeing.prev].left > Border) True(ref Phy.border.left.bounce);
    }
    void Bounce_Right(ref Physics Phy, float Border)
    {
        if (Phy.margin[_timeing.prev].right < Border) True(ref Phy.border.right.bounce);
    }
    void Bounce_Top(ref Physics Phy, float Border)
    {
        if (Phy.margin[_timeing.prev].top < Border) True(ref Phy.border.top.bounce);
    }
    void Bounce_Bottom(ref Physics Phy, float Border)
    {
        if (Phy.margin[_timeing.prev].bottom > Border) True(ref Phy.border.bottom.bounce);
    }
    void Bounce_Slope_Left(ref Physics Phy, float X, float Y)
    {
        // A bottom bounce when the bottom crossed Y during this step, and a right bounce when the
        // right edge crossed X.
        if (Phy.margin[_timeing.prev].bottom > Y && Phy.margin[_timeing.check].bottom <= Y) True(ref Phy.border.bottom.bounce);
        if (Phy.margin[_timeing.prev].right < X && Phy.margin[_timeing.check].right >= X) True(ref Phy.border.right.bounce);
    }

    void Bounce_Slope_Right(ref Physics Phy, float X, float Y)
    {
        if (Phy.margin[_timeing.prev].bottom > Y && Phy.margin[_timeing.check].bottom <= Y) True(ref Phy.border.bottom.bounce);
        if (Phy.margin[_timeing.prev].left > X && Phy.margin[_timeing.check].left <= X) True(ref Phy.border.left.bounce);
    }

    //타일 경계선 체크
    bool Term_Tile_Border(Physics Phy, int Timeing, int __Tile, int Border, int Start = 0)
    {
        //임시 for문
        for (int i = Start; i < Phy.tiles[Timeing][__Tile].list.Count; i++)
        {
            // True for any entry from Start onward with the flag set, and false when that range is
            // empty.
            if (Phy.tiles[Timeing][__Tile].list[i].colliders[Border]) return true;
        }

        return false;
    }

    bool Term_Tile_Border_Solid(Physics Phy, int Timeing, int __Tile, int Border, int Start = 0)
    {
        //임시 for문
        for (int i = Start; i < Phy.tiles[Timeing][__Tile].list.Count; i++)
        {
            // Solid means the flag is set and the flag at the next index is not, so callers must
            // pass an index whose companion flag follows it.
            if (Phy.tiles[Timeing][__Tile].list[i].colliders[Border]
            && !Phy.tiles[Timeing][__Tile].list[i].colliders[Border + 1]) return true;
        }

        return false;
    }

    //상단 접촉
    bool Term_Contact_Top(Physics Phy, int Timeing)
    {
        // True when the top edge is at or below the base of the top row and some entry in that row
        // has a solid bottom border.
        if (Phy.margin[Timeing].top <= TPS(Phy.tiles[Timeing][tile.top].list[0].y) && Term_Tile_Border_Solid(Phy, Timeing, tile.top, mag.tile._collider.border.bottom.enable))
            return true;

        return false;
    }

    //수평 접촉
    public bool Term_Contact_Horizontal(Physics Phy)
    {
        if (Phy.contact.left || Phy.contact.right)
            return true;

        return false;
    }
    
    //기울기 접촉
    public bool Term_Contact_Slope(Physics Phy)
    {
        if (Phy.slope.left.contact || Phy.slope.right.contact)
            return true;

        return false;
    }

    public bool Term_Contact_Slope_Left(Physics Phy)
    {
        // True unless only the right slope is touched; with no slope contact it is also true, so
        // callers guard with Term_Contact_Slope.
        if (Phy.slope.left.contact || !Phy.slope.right.contact)
            return true;

        return false;
    }
    public bool Term_Contact_Slope_Right(Physics Phy)
    {
        // True unless only the left slope is touched.
        if (!Phy.slope.left.contact || Phy.slope.right.contact)
            return true;

        return false;
    }

    public bool Term_Contact_Slope_Up(Physics Phy)
    {
        // Facing right counts as uphill when the left slope is touched or the right one is not;
        // any other facing uses the mirror test.
        if (Term_Contact_Slope(Phy))
        {
            //오른쪽 이동 체크
            if (Phy.direction == right)
            {
                if (Term_Contact_Slope_Left(Phy))
                    return true;
            }
            //왼쪽 이동 체크
            else
            {
                if (Term_Contact_Slope_Right(Phy))
                    return true;
            }
        }

        return false;
    }
    public bool Term_Contact_Slope_Down(Physics Phy)
    {
        // Downhill uses the opposite pairing from Term_Contact_Slope_Up.
        if (Term_Contact_Slope(Phy))
        {
            //오른쪽 이동 체크
            if (Phy.direction == right)
            {
                if (Term_Contact_Slope_Right(Phy))
                    return true;
            }
            //왼쪽 이동 체크
            else
            {
                if (Term_Contact_Slope_Left(Phy))
                    return true;
            }
        }

        return false;
    }

    public bool Term_Contact_Slope_Full(Physics Phy)
    {
        if (Phy.slope.left.contact && Phy.slope.right.contact)
            return true;

        return false;
    }

    public bool Term_Contact_Slope_Smooth(Physics Phy)
    {
        // True when either touched side is marked smooth.
        if (Phy.slope.left.contact && Phy.slope.left.smooth)
            return true;

        if (Phy.slope.right.contact && Phy.slope.right.smooth)
            return true;

        return false;
    }

    //블록 체크
    bool Term_Block_Top(Physics Phy, int Timeing_Prev, int Timeing_Now)
    {
        //임시 변수
        float Margin = TPS(Phy.tiles[Timeing_Now][tile.top].list[0].y);

        // True when the top edge crossed the base of the top row between the two timings, at or
        // below it before and at or above it after, and that row has a solid bottom border.
        if (Phy.margin[Timeing_Prev].top <= Margin && Phy.margin[Timeing_Now].top >= Margin &&
        Term_Tile_Border_Solid(Phy, Timeing_Now, tile.top, mag.tile._collider.border.bottom.enable)) return true;

        return false;
    }
    bool Term_Block_Left(Physics Phy, int Timeing_Prev, int Timeing_Now, int id = 0)
    {
        //임시 변수
        float Margin = TPS(Phy.tiles[Timeing_Now][tile.left].list[0].x + 1);

        // True when the left edge crossed the right side of the left column while moving left and
        // the column has a solid right border. With the default id of 0, One moves the scan start
        // to entry 1 when the new bottom is aligned, skipping the ground row.
        if (Phy.margin[Timeing_Prev].left >= Margin && Phy.margin[Timeing_Now].left <= Margin)
        {
            //임시 변수
            int _id = id;

            //나머지가 없을 경우 1을 더해줌
            if (Phy.margin[Timeing_Now].remain.bottom == 0) One(ref _id);

            if (Term_Tile_Border_Solid(Phy, Timeing_Now, tile.left, mag.tile._collider.border.right.enable, _id)) return true;
        }

        return false;
    }
    bool Term_Block_Right(Physics Phy, int Timeing_Prev, int Timeing_Now, int id = 0)
    {
        //임시 변수
        float Margin = TPS(Phy.tiles[Timeing_Now][tile.right].list[0].x);

        // Mirror for the right side. Here the scan start moves only when prev was unaligned and
        // the new bottom is aligned.
        if (Phy.margin[Timeing_Prev].right <= Margin && Phy.margin[Timeing_Now].right >= Margin)
        {
            //임시 변수
            int _id = id;

            //이전과 현재 나머지 체크
            if (Phy.margin[Timeing_Prev].remain.bottom != 0 && Phy.margin[Timeing_Now].remain.bottom == 0) One(ref _id);

            if (Term_Tile_Border_Solid(Phy, Timeing_Now, tile.right, mag.tile._collider.border.left.enable, _id)) return true;
        }

        return false;
    }

    //충돌 체크 지정
    public void Collide_Set(ref bool Contact, ref bool Offset, ref Physics._Border Border, float Margin, bool Contact_Bool = true)
    {
        //활성화
        True(ref Offset);

        //경계선에 추가
        Set(ref Border.value, Margin);

        //접촉 여부 체크
        if (Contact_Bool) True(ref Contact);
    }

    //위치 생성
    public void Position_New(ref Physics Phy)
    {
        //타일 지우기
        for (int i = 0; i < tile.number; i++)
            Phy.tiles[_timeing._new][i].list.Clear();

        //--x

        //임시 변수
        float X = Phy.position.world_Check.x;

        // Most border values hold the position of the object itself, since callers subtract the
        // collider edge: a wall at 64 with collider.left -6 gives x 70. When both horizontal
        // offsets are set, left wins over right.
        if (Phy.offset.left)
            Set(ref X, Phy.border.left.value);
        else if (Phy.offset.right)
            Set(ref X, Phy.border.right.value);

        // Only x is wrapped; y is used as it is.
        Loop(ref X, TPS(mag.tile.world_Size.width));

        //--y

        float Y = Phy.position.world_Check.y;

        // Bottom wins over top; the blocked-above slope paths store the same value in both.
        if (Phy.offset.bottom)
            Set(ref Y, Phy.border.bottom.value);
        else if (Phy.offset.top)
            Set(ref Y, Phy.border.top.value);

        //--최종

        //세계 저장
        Set(ref Phy.position.world_New, new Vector2(X, Y));
        Set(ref Phy.position.world_End, Phy.position.world_New);
    }

    //시작시 위치 설정
    public void State_Start_Position_Offset(ref Physics Phy, int Offset_Y = 1)
    {
        //확인 초기화
        Clear_Check(ref Phy);

        //확인 위치 체크
        Position_Check(ref Phy);
        // If the middle tile at the bottom edge is a slope of either kind and its row is more than
        // Offset_Y rows below the world height, world becomes the check point raised by Offset_Y
        // tile heights; otherwise world is left unchanged. Example: Offset_Y 1 with a pixel size
        // of 16 raises y by 16.
        Margin_Tiles_Get(ref Phy, _timeing.check, Phy.position.world_Check);

        //기울기
        if (Phy.tiles[_timeing.check][tile.middle.bottom.upper].list[0].colliders[mag.tile._collider.slope.left.enable] ||
        Phy.tiles[_timeing.check][tile.middle.bottom.upper].list[0].colliders[mag.tile._collider.slope.right.enable])
        {
            //범위 안
            if (Phy.tiles[_timeing.check][tile.middle.bottom.upper].list[0].y < mag.tile.world_Size.height - Offset_Y)
            {
                //임시 변수
                float Y = Phy.position.world_Check.y + _Tile.pixel_Size * Offset_Y;

                //비어있는 칸
                Set(ref Phy.position.world, new Vector2(Phy.position.world_Check.x, Y));
            }
        }
    }

    //하부 오프셋
    public void Position_Bottom_Offset(ref Physics Phy)
    {
        //확인 초기화
        Clear_Check(ref Phy);

        //확인 위치
        Position_Check(ref Phy);
        // Snaps world onto the ground at the full-step check point. Flat borders are tried first,
        // slopes only if none was found, and then world is set directly.
        Margin_Tiles_Get(ref Phy, _timeing.check, Phy.position.world_Check);

        //경계선 - 일반
        Position_Bottom_Border_Plane(ref Phy);

        //경계선 - 기울기
        Position_Bottom_Border_Slope(ref Phy);

        //위치 생성
        Position_Bottom_Position_New(ref Phy);
    }

    void Position_Bottom_Border_Plane(ref Physics Phy)
    {
        //임시 변수
        float Y = TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y + 1);
        // Runs only when the check bottom has sunk below the top of the bottom.lower row. Any
        // entry with a top border counts, as do a left slope in the first entry, a right slope in
        // the last and solid side borders in the middle ones. The first match sets the border and
        // stops the scan.
        float Y_Offset = Y - Phy.collider.bottom;

        //경계선
        if (Phy.margin[_timeing.check].bottom < Y)
        {
            for (int i = 0; i < Phy.tiles[_timeing.check][tile.bottom.lower].list.Count; i++)
            {
                //일반
                if (Phy.tiles[_timeing.check][tile.bottom.lower].list[i].colliders[mag.tile._collider.border.top.enable])
                {
                    Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Y_Offset);
                    return;
                }

                //처음 id
                if (i == 0)
                {
                    if (Phy.tiles[_timeing.check][tile.bottom.lower].list[i].colliders[mag.tile._collider.slope.left.enable])
                    {
                        Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Y_Offset);
                        return;
                    }
                }
                //마지막 id
                else if (i == Phy.tiles[_timeing.check][tile.bottom.lower].list.Count - 1)
                {
                    if (Phy.tiles[_timeing.check][tile.bottom.lower].list[i].colliders[mag.tile._collider.slope.right.enable])
                    {
                        Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Y_Offset);
                        return;
                    }
                }
                //중간 id
                else
                {
                    //경계선
                    if (mag.tile.Term__Collider__Border__Left__Solid(Phy.tiles[_timeing.check][tile.bottom.lower].list[i].colliders) ||
                    mag.tile.Term__Collider__Border__Right__Solid(Phy.tiles[_timeing.check][tile.bottom.lower].list[i].colliders))
                    {
                        Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Y_Offset);
                        return;
                    }
                }
            }
        }
    }

    void Position_Bottom_Border_Slope(ref Physics Phy)
    {
        //경계선이 없을 때
        if (!Phy.contact.bottom)
        {
            //임시 변수
            float Border = Phy.margin[_timeing.check].bottom;

            //기울기 여백
            float Slope_Left_Y = 0f;
            float Slope_Right_Y = 0f;

            //왼쪽
            float Right = 0f;

            //오른쪽
            if (Phy.tiles[_timeing.check][tile.bottom.lower].list[0].colliders[mag.tile._collider.slope.right.enable])
            {
                // A right slope in the first entry gives a surface at left_Opposite above its
                // base, or at its base when the left edge is aligned.
                Right = Phy.margin[_timeing.check].remain.left_Opposite;

                if (Phy.margin[_timeing.check].remain.left == 0)
                    Zero(ref Right);

                Set(ref Slope_Left_Y, TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[0].y) + Right);
            }

            //왼쪽
            var Last_Id = Phy.tiles[_timeing.check][tile.bottom.lower].list.Count - 1;

            // A left slope in the last entry gives its base plus remain.right. The higher of the
            // two surfaces wins if it lies above the check bottom, with the first entry winning a
            // tie. Example: 52 against 50 with a bottom at 49 picks 52. A side that is not a slope
            // stays at 0.
            if (Phy.tiles[_timeing.check][tile.bottom.lower].list[Last_Id].colliders[mag.tile._collider.slope.left.enable])
                Set(ref Slope_Right_Y, TPS(Phy.tiles[_timeing.check][tile.bottom.lower].list[Last_Id].y) + Phy.margin[_timeing.check].remain.right);

            //체크
            if (Slope_Left_Y > Border || Slope_Right_Y > Border)
            {
                //오른쪽으로 설정
                if (Slope_Left_Y >= Slope_Right_Y)
                {
                    //여백 설정
                    Set(ref Border, Slope_Left_Y - Phy.collider.bottom);

                    //방향 설정
                    Slope_Direction(ref Phy, right, Phy.tiles[_timeing.check][tile.bottom.lower].list[0].colliders[mag.tile._collider.slope.right.smooth]);
                }
                //왼쪽으로 설정
                else
                {
                    //여백 설정
                    Set(ref Border, Slope_Right_Y - Phy.collider.bottom);

                    //방향 설정
                    Slope_Direction(ref Phy, left, Phy.tiles[_timeing.check][tile.bottom.lower].list[Last_Id].colliders[mag.tile._collider.slope.left.smooth]);
                }

                //경계선
                Collide_Set(ref Phy.contact.bottom, ref Phy.offset.bottom, ref Phy.border.bottom, Border);
            }
        }
    }

    /// <summary>
    /// y comes from the bottom border if one was set, otherwise from check; x always comes from
    /// check.
    /// </summary>
    void Position_Bottom_Position_New(ref Physics Phy)
    {
        //y체크
        float Y = Phy.position.world_Check.y;

        //경계선 오프셋
        if (Phy.contact.bottom) Set(ref Y, Phy.border.bottom.value);

        //최종
        Set(ref Phy.position.world, new Vector2(Phy.position.world_Check.x, Y));
    }

    //덮힘
    public void Covered__Check(ref Physics Phy)
    {
        // Resets is_Covered, then stops at the first probe that finds a covering id at any depth
        // from 0 to middle, at the new timing. The side columns skip their ground entry when the
        // bottom is aligned, while top and bottom.upper are scanned whole.
        False(ref Phy.is_Covered);

        //임시 변수
        int Start_Id = 0;

        //나머지 체크
        if (Phy.margin[_timeing._new].remain.bottom == 0)
            One(ref Start_Id);

        //타일 for문
        //상부
        if (Term__Covered__Check(ref Phy, tile.top)) return;

        //하부 상부
        if (Term__Covered__Check(ref Phy, tile.bottom.upper)) return;

        //좌측
        if (Term__Covered__Check(ref Phy, tile.left, Start_Id)) return;

        //우측
        if (Term__Covered__Check(ref Phy, tile.right, Start_Id)) return;
    }
    bool Term__Covered__Check(ref Physics Phy, int Tile_, int Start = 0)
    {
        //2차
        for (int i = Start; i < Phy.tiles[_timeing._new][Tile_].list.Count; i++)
        {
            //3차
            for (int j = 0; j <= _Tile.depth.middle; j++)
            {
                //덮힘 판별
                if (mag.tile.term.Id__Covered(Phy.tiles[_timeing._new][Tile_].list[i].id[j]))
                {
                    True(ref Phy.is_Covered);
                    return true;
                }
            }
        }

        return false;
    }

    //지상 속도 y 초기화
    public void Grounded_Speed_Y_Zero(ref Physics Phy, float Speed)
    {
        // Zeroes y only strictly inside the band, so Speed 2 zeroes 1.5 but keeps 2.
        if (Phy.speed.y > Opposite(Speed) && Phy.speed.y < Speed)
            Zero(ref Phy.speed.y);
    }

    //기준 오프셋 위치
    public Vector2 Position_Offset(Physics Phy, Vector2 Offset, int Direction = 1, int Positive = 1)
    {
        //임시 변수
        float X = Phy.position.world.x + Offset.x * Phy.direction * Direction * Positive;
        // x scales by the facing direction and both sign factors, y only by Positive. Facing -1
        // with Offset (4, 2) gives (x - 4, y + 2), and Positive -1 turns that into (x + 4, y - 2).
        float Y = Phy.position.world.y + Offset.y * Positive;

        return new Vector2(X, Y);
    }
    public Vector2 Position_Offset(Physics Phy, Vector2 Position, Vector2 Offset, int Direction = 1, int Positive = 1)
    {
        //임시 변수
        float X = Position.x + Offset.x * Phy.direction * Direction * Positive;
        // Same arithmetic, starting from a given position instead of world.
        float Y = Position.y + Offset.y * Positive;

        return new Vector2(X, Y);
    }

    //타일 버전
    public Vector2 Position_Offset_Tile(Physics Phy, Vector2 Offset, int Direction = 1, int Positive = 1)
    {
        //임시 변수
        Vector2 Position = Position_Offset(Phy, Offset, Direction, Positive);
        // Converted to tile-world coordinates by mag.converter.
        return mag.converter.Position__World__To__Tile_World(Position);
    }

    //속도 -> 방향
    public int Speed_To_Direction(float Speed_X, int Direction)
    {
        //임시 변수
        int _Direction = 0;

        // Zero speed keeps the given direction, and any other sign maps to right or left.
        if (Speed_X == 0)
            Set(ref _Direction, Direction);
        else if (Speed_X > 0)
            Set(ref _Direction, right);
        else
            Set(ref _Direction, left);

        return _Direction;
    }

    //경계선 튕기기 체크
    public bool Term_Border_Bounce(Physics Phy)
    {
        if (Term_Border_Bounce_Horizontal(Phy) || Term_Border_Bounce_Vertical(Phy))
            return true;

        return false;
    }
    public bool Term_Border_Bounce_Horizontal(Physics Phy)
    {
        if (Phy.border.left.bounce || Phy.border.right.bounce)
            return true;

        return false;
    }
    public bool Term_Border_Bounce_Vertical(Physics Phy)
    {
        if (Phy.border.top.bounce || Phy.border.bottom.bounce)
            return true;

        return false;
    }

    //경계선 이동 체크
    public bool Term_Movement_Border_Horizontal(Physics Phy)
    {
        // && binds before ||, so this is true when touching left while moving left, or touching
        // right while moving right.
        if (Phy.contact.left && Phy.speed.add.x < 0 ||
        Phy.contact.right && Phy.speed.add.x > 0)
            return true;

        return false;
    }
    public bool Term_Movement_Border_Vertical(Physics Phy)
    {
        // Same pairing vertically: touching top while rising, or touching bottom while falling.
        if (Phy.contact.top && Phy.speed.add.y > 0 ||
        Phy.contact.bottom && Phy.speed.add.y < 0)
            return true;

        return false;
    }

    //액체
    public bool Term_Contact_Liquid(Physics Phy)
    {
        if (Phy.contact.interacts[_Tile.interact.liquid.water] ||
        Phy.contact.interacts[_Tile.interact.liquid.lava])
            return true;

        return false;
    }

    public bool Term_Liquid_In(Physics Phy, ref int Type)
    {
        // Entering liquid from above: not rising, no liquid under prev, none at the new top but
        // liquid at the new bottom. The id comes from middle.bottom.lower at the depth of one
        // particular water tile. Type is set only if that id is water or lava, but true is
        // returned either way.
        if (Phy.speed.add.y <= 0 &&
        !Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing.prev].bottom &&
        !Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing._new].top &&
        Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing._new].bottom)
        {
            //임시 변수
            int _Id = _Tile.tiles[_Tile.id.nature.element.water.blue_A].depth;
            int id = Phy.tiles[_timeing._new][tile.middle.bottom.lower].list[0].id[_Id];

            if (mag.tile.term.Interact__Water(id))
                Set(ref Type, _interact.liquid.type.water);
            else if (mag.tile.term.Interact__Lava(id))
                Set(ref Type, _interact.liquid.type.lava);

            return true;
        }

        return false;
    }

    //액체
    public bool Term_Liquid_Out(Physics Phy, ref int Type)
    {
        // Leaving liquid upward: rising, with liquid under prev and none on the top, bottom or
        // middle at new. The type comes from the prev middle tile at the back depth.
        if (Phy.speed.add.y > 0 &&
        Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing.prev].bottom &&
        !Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing._new].top &&
        !Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing._new].bottom &&
        !Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing._new].middle_Upper)
        {
            int id = Phy.tiles[_timeing.prev][tile.middle.bottom.lower].list[0].id[_Tile.depth.back];

            if (mag.tile.term.Interact__Water(id))
                Set(ref Type, _interact.liquid.type.water);
            else if (mag.tile.term.Interact__Lava(id))
                Set(ref Type, _interact.liquid.type.lava);

            return true;
        }

        return false;
    }
    
    public bool Term_Middle_Under_Water(Physics Phy, int Timeing)
    {
        //물 체크
        int Water_Id = _Tile.tiles[_Tile.id.nature.element.water.blue_A].depth;
        // Reads only the water tile's depth layer of middle.bottom.lower at the given timing.
        int id = Phy.tiles[Timeing][tile.middle.bottom.lower].list[0].id[Water_Id];

        if (mag.tile.term.Interact__Water(id))
            return true;

        return false;
    }

    //액체 떠나기
    public bool Term_Liquid_Leave(Physics Phy)
    {
        if (Term_Liquid_Leave_Horizontal(Phy) ||
        Term_Liquid_Leave_Vertical(Phy))
            return true;

        return false;
    }
    public bool Term_Liquid_Leave_Horizontal(Physics Phy)
    {
        // && binds before ||: prev had liquid on a side, new does not, and the motion is toward
        // that side.
        if (
        Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing.prev].left &&
        !Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing._new].left &&
        Phy.speed.add.x < 0 ||
        Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing.prev].right &&
        !Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing._new].right &&
        Phy.speed.add.x > 0)
            return true;

        return false;
    }
    public bool Term_Liquid_Leave_Vertical(Physics Phy)
    {
        // Vertical counterpart: liquid lost above while rising, or below while falling.
        if (
        Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing.prev].top &&
        !Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing._new].top &&
        Phy.speed.add.y > 0 ||
        Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing.prev].bottom &&
        !Phy.interact.liquid[_interact.liquid.type.all].contacts[_timeing._new].bottom &&
        Phy.speed.add.y < 0)
            return true;

        return false;
    }


    //물리 변수
    public class Physics
    {
        //기본 변수

        //바라보는 방향
        public int direction;

        //여백
        public Margin[] margin;

        //가져온 타일
        public Tiles[][] tiles;

        //덮힘
        public bool is_Covered;
        /// <summary>
        /// Copied from is_Covered in Clear_Prev, so the two can be compared after Covered__Check.
        /// </summary>
        public bool is_Covered_Prev;

        //새로 고침 여부
        public bool is_Refresh = true;

        //위치
        public Position position = new Position();
        /// <summary>
        /// world is the committed position. Clear_Prev writes world_Prev, the check helpers write
        /// world_Check, and Position_New writes world_New and world_End.
        /// </summary>
        public class Position
        {
            //세계 위치
            public Vector2 world = Vector2.zero;

            //타일 위치
            public Vector2 tile = Vector2.zero;

            //세계 위치 - 이전 시점
            public Vector2 world_Prev = Vector2.zero;

            //세계 위치 - 확인 시점
            public Vector2 world_Check = Vector2.zero;

            //세계 위치 - 새로운 시점
            public Vector2 world_New = Vector2.zero;

            //세계 위치 - 마지막 시점
            public Vector2 world_End = Vector2.zero;
        }

        //속도
        public Speed speed = new Speed();
        /// <summary>
        /// x and y are velocities changed by friction and gravity. add is the per-step displacement
        /// that the probes, liquid scaling and Speed_Limit act on.
        /// </summary>
        public class Speed
        {
            //x
            public float x;

            //y
            public float y;

            //추가
            public Add add = new Add();
            public class Add
            {
                //x
                public float x;

                //y
                public float y;
            }
        }

        //뿌리
        public Root root = new Root();
        public class Root
        {
            //y 위치
            public float position_Y;

            //각도
            public float angle;

            //오프셋
            public Vector2 offset = Vector2.zero;
        }

        //충돌체
        public Collider collider = new Collider();
        /// <summary>
        /// The edge values are offsets relative to the object, set by Collider__Set; Margin adds
        /// them to a world position.
        /// </summary>
        public class Collider
        {
            //피킹
            public Vector2 pivot;
            public Vector2 size;
            public Vector2 middle;

            /// <summary>
            /// Compared with the _collider.pivot_Type indices numbered in Init.
            /// </summary>
            public int pivot_Type;

            //경계면
            public float top;
            public float bottom;
            public float left;
            public float right;

            //크기
            public _Size _size = new _Size();
            public class _Size
            {
                public float width;
                public float height;
            }

            //타일 크기
            public Tile_Size tile_Size = new Tile_Size();
            /// <summary>
            /// Whole tiles covered, truncated: stored as float but always a whole number.
            /// </summary>
            public class Tile_Size
            {
                public float width;
                public float height;
            }
        }

        //여백
        public class Margin
        {
            //위
            public float top;

            //아래
            public float bottom;

            //왼쪽
            public float left;

            //오른쪽
            public float right;

            //중간 x
            public float middle_X;

            //중간 y
            public float middle_Y;

            //나머지
            public Remain remain = new Remain();
            /// <summary>
            /// Where each edge falls inside its tile. 0 marks an aligned edge, and each Opposite is
            /// the pixel size minus the remainder.
            /// </summary>
            public class Remain
            {
                //위
                public float top;

                //아래
                public float bottom;

                //왼쪽
                public float left;

                //오른쪽
                public float right;

                //중간 x
                public float middle_X;

                //중간 x 반대
                public float middle_X_Opposite;

                //중간 y
                public float middle_Y;

                //왼쪽 반대
                public float left_Opposite;

                //오른쪽 반대
                public float right_Opposite;
            }
        }

        //경계선
        public Border border = new Border();
        public class Border
        {
            public _Border top = new _Border();
            public _Border bottom = new _Border();
            public _Border left = new _Border();
            public _Border right = new _Border();
        }
        /// <summary>
        /// value is the position that Position_New adopts when the matching offset flag is set;
        /// bounce marks a crossing made from outside during this step.
        /// </summary>
        public class _Border
        {
            public bool bounce;
            public float value;
        }

        //접촉
        public Contact contact = new Contact();
        /// <summary>
        /// platform is true when the supporting ground is pass-through, according to the through
        /// flags. interacts is indexed by tile interact ids and sized in _New.
        /// </summary>
        public class Contact
        {
            //위
            public bool top;

            //아래
            public bool bottom;

            //왼쪽
            public bool left;

            //오른쪽
            public bool right;
            
            //연한 발판
            public bool plane;

            //발판
            public bool platform;

            //상호 작용
            public bool[] interacts;

            //아래 이전
            public bool bottom_Prev;
        }

        //오프셋
        public Offset offset = new Offset();
        /// <summary>
        /// Set by Collide_Set; tells Position_New which border values to use.
        /// </summary>
        public class Offset
        {
            //위
            public bool top;

            //아래
            public bool bottom;

            //왼쪽
            public bool left;

            //오른쪽
            public bool right;
        }

        //슬라이드
        public Slide slide = new Slide();
        /// <summary>
        /// Within this class only movement is touched, and only to be cleared in Clear_Prev.
        /// </summary>
        public class Slide
        {
            //활성화 여부
            public bool movement;

            //충돌체 종류
            public int collider;

            //방식 종류
            public int type;

            //위치
            public Position position = new Position();
            public class Position
            {
                //출발
                public Vector2 origin;

                //타일
                public Vector2 tile;
            }

            //연한 발판
            public Plane plane = new Plane();
            public class Plane
            {
                //시작
                public Vector2 start;

                //끝
                public Vector2 end;

                //x
                public AnimationCurve x;

                //y
                public AnimationCurve y;
            }

            //회전
            public Rotate rotate = new Rotate();
            public class Rotate
            {
                //타일 id
                public int tile_Id;

                //축
                public Vector2 axis;

                //반지름
                public float radius;

                //길이
                public float length;

                //각도
                public Angle angle = new Angle();
                public class Angle
                {
                    //시작
                    public float start;

                    //끝
                    public float end;

                    //방향
                    public int direction;
                }
            }
        }

        //기울기
        public Slope slope = new Slope();
        /// <summary>
        /// prev carries the last step's movement; change is set when a downhill slope meets an
        /// opposite slope.
        /// </summary>
        public class Slope
        {
            //이전 이동 여부
            public bool prev;

            //이동 여부
            public bool movement;

            //기울기 끝
            public bool up_End;

            //기울기 변경
            public bool change;

            //왼쪽
            public _Slope left = new _Slope();

            //오른쪽
            public _Slope right = new _Slope();
        }
        /// <summary>
        /// Slope_Direction sets contact and smooth together.
        /// </summary>
        public class _Slope
        {
            //접촉 여부
            public bool contact;

            //매끄러움
            public bool smooth;
        }

        //타일
        public class Tiles
        {
            /// <summary>
            /// Filled by Tiles_Get and cleared per timing; entry positions follow the Tiles_Get
            /// layout.
            /// </summary>
            public List<_Tiles> list = new List<_Tiles>();
        }

        //상호 작용
        public Interact interact = new Interact();
        public class Interact
        {
            //액체
            public Liquid[] liquid;
            public class Liquid
            {
                /// <summary>
                /// One set of side flags per timing slot.
                /// </summary>
                public Contacts[] contacts;
                public class Contacts
                {
                    public bool top;
                    public bool bottom;
                    public bool left;
                    public bool right;

                    public bool middle_Upper;
                }
            }

            //컨베이어
            public Conveyor conveyor = new Conveyor();
            public class Conveyor
            {
                //접촉 여부
                public bool contact;

                //방향
                public Contacts[] contacts;
                public class Contacts
                {
                    public bool up;
                    public bool down;
                    public bool left;
                    public bool right;
                }

                //마지막 치환 여백
                public Margin margin = new Margin();
                /// <summary>
                /// Holds the y that Border_Conveyor_Offset uses as the bottom border when a
                /// vertical conveyor ends.
                /// </summary>
                public class Margin
                {
                    public float y;
                }

                //속도
                public Speed speed = new Speed();
                public class Speed
                {
                    public float up;
                    public float down;
                    public float left;
                    public float right;
                }

                //마지막 시점
                public bool is_End;
            }
        }
    }
    /// <summary>
    /// x is the unwrapped column used in comparisons, and x_Loop the wrapped one used for grid
    /// reads. id and interacts hold one row per depth layer, and colliders one flag per collider
    /// index.
    /// </summary>
    public class _Tiles
    {
        public int x;
        public int x_Loop;
        public int y;
        public int[] id;
        public bool[][] interacts;
        public bool[] colliders;
    }
}
