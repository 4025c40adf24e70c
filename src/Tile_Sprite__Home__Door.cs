/// <summary>
/// Picks the sprites, colors, colliders and placement for door-bell and door tiles. _Set sends a
/// tile id to the bell, full-size door or small door path; any other id just gets a sprite refresh
/// through the shared manager ts. The two door paths read the tile's toggle state and direction
/// from the Tiles grid, set the cell's collider through mag, and then call a Set_Sprite method that
/// picks a variant by id range and builds its closed or open sprite set. The Slot entry points
/// reuse those Set_Sprite methods with an open state but skip the position, flip and depth changes.
/// The Term__ predicates also serve as id-range tests for sound groups, and the nested _Door_Bell
/// and _Door classes hold the sprite names and the horizontal offset.
/// </summary>
public class Tile_Sprite__Home__Door : MyBehaviour
{
    /// <summary>
    /// Tile system whose collider methods Door__Standard and Door__Small call for the door's cell.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Sprite manager that every drawing call here goes through; its tp holds the sprite names,
    /// sprites and objects that the naming, offset and depth steps change.
    /// </summary>
    public Tile_Sprite__Manager ts;

    /// <summary>
    /// Holds the single sprite name that Door__Bell draws.
    /// </summary>
    public Tile_Sprite__Home__Door._Door_Bell _door_Bell = new Tile_Sprite__Home__Door._Door_Bell();
    /// <summary>
    /// Holds the door sprite names and the X offset used when a placed door is shown open.
    /// </summary>
    public Tile_Sprite__Home__Door._Door _door = new Tile_Sprite__Home__Door._Door();

    /// <summary>
    /// Per-tile entry point. Tiles is indexed [X, Y, Depth], and only the two door paths read the
    /// grid. An id that matches none of the three tests gets a plain sprite refresh and no collider
    /// change.
    /// </summary>
    public void _Set(Tile__Manager.Tile[, ,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // The tests are tried in this order and the first match wins, so the bell id never reaches
        // the door range tests.
        if (Term__Door__Bell(Id))
            Door__Bell(Id);
        else if (Term__Door__Standard(Id))
            Door__Standard(Tiles, Depth, X, Y, I, J, Id);
        else if (Term__Door__Small(Id))
            Door__Small(Tiles, Depth, X, Y, I, J, Id);
        else
            ts._Sprite_Refresh();
    }

    /// <summary>
    /// True only for the one door-bell id.
    /// </summary>
    public bool  Term__Door__Bell(int Id)
    { if (Id == _Tile.id.home.door.door_Bell) return true; return false; }

    /// <summary>
    /// Draws the bell through Sprite_Multi with the id, the argument 2 and the bell name, then
    /// tints the whole set white.
    /// </summary>
    public void  Door__Bell(int Id)
    {
        ts.Sprite_Multi(Id, 2, _door_Bell.sprite_Name);

        ts._Sprites_Color(_Palette.white);
    }

        /// <summary>
        /// True for any id in either the full-size or the small door range; the bell id is checked
        /// separately by Term__Door__Bell.
        /// </summary>
        public bool  Term__Door(int Id)
        { if (Term__Door__Standard(Id) ||
              Term__Door__Small   (Id)) return true; return false; }

            /// <summary>
            /// Sound group for ordinary doors: ids from standard.a.brown_B_Light up to fire, plus
            /// the whole small standard range.
            /// </summary>
            public bool Term__Door__Sound__Standard(int Id)
            {
                // Either range qualifies, which puts small standard doors in the same sound group
                // as the full-size ones.
                if (Id.Inside_Equal(_Tile.id.home.door.standard.a.brown_B_Light, _Tile.id.home.door.fire) ||
                    Id.Inside_Equal(_Tile.id.home.door.small.standard.brown_B_Light, _Tile.id.home.door.small.standard.grey))
                    return true;

                return false;
            }

            /// <summary>
            /// Sound group for glass doors, using the same glass.white to glass.black range as
            /// Term__Door__Glass.
            /// </summary>
            public bool Term__Door__Sound__Glass(int Id)
            {
                if (Id.Inside_Equal(_Tile.id.home.door.glass.white, _Tile.id.home.door.glass.black))
                    return true;

                return false;
            }

            /// <summary>
            /// Sound group for gates: matches exactly the full-size gate id and the small gate id.
            /// </summary>
            public bool Term__Door__Sound__Iron(int Id)
            {
                if (Id == _Tile.id.home.door.gate ||
                    Id == _Tile.id.home.door.small.gate)
                    return true;

                return false;
            }

            /// <summary>
            /// Shifts and flips an open, placed door toward its toggle direction. Slot previews and
            /// closed doors are left untouched.
            /// </summary>
            void Door__Position_Offset(bool Is_Slot, int State, int Direction)
            {
                if (!Is_Slot && State == on)
                {
                    // A direction of 0 falls back to MyBehaviour.right, so a zero direction is
                    // drawn like a right-facing door.
                    var right = Direction;
                        if (right == 0) Set(ref right, MyBehaviour.right);

                    // Moves the objects in ts.tp.objs by position_X_offset times the direction,
                    // then multiplies their X scale by the same value. With the 5f offset, a
                    // direction of -1 shifts them by -5 and negates the X scale, which mirrors the
                    // door.
                    PosAddsX       (ts.tp.objs, _door.position_X_offset * right);
                    ScaleMultiplysX(ts.tp.objs, right);
                }
            }

            /// <summary>
            /// Moves an open, placed door's sprites to the tiles_Front depth; closed doors and slot
            /// previews keep whatever depth they already had.
            /// </summary>
            void Door__Open__Depth(bool Is_Slot, int State)
            {
                if (!Is_Slot && State == on)
                    Sprites_Depth(ref ts.tp.sprites, _Sprite.depth.tiles_Front);
            }

        /// <summary>
        /// Full-size door range, from standard.a.brown_B_Light to gate. Door__Standard__Set_Sprite
        /// splits this range into the variant tests below.
        /// </summary>
        public bool Term__Door__Standard(int Id)
        { if (Id.Inside_Equal(_Tile.id.home.door.standard.a.brown_B_Light, _Tile.id.home.door.gate)) return true; return false; }

            /// <summary>
            /// Variant A range ending at standard.a.grey; the sprite code colors brown_B_Light,
            /// brown_A_Light and grey inside it.
            /// </summary>
            bool Term__Door__Standard__A(int Id)
            { if (Id.Inside_Equal(_Tile.id.home.door.standard.a.brown_B_Light, _Tile.id.home.door.standard.a.grey)) return true; return false; }

            /// <summary>
            /// Variant B is a single id.
            /// </summary>
            bool Term__Door__Standard__B(int Id)
            { if (Id == _Tile.id.home.door.standard.b.brown_B_Light) return true; return false; }

            /// <summary>
            /// Variant C range; the sprite code colors its brown_B_Middle and black ids.
            /// </summary>
            bool Term__Door__Standard__C(int Id)
            { if (Id.Inside_Equal(_Tile.id.home.door.standard.c.brown_B_Middle, _Tile.id.home.door.standard.c.black)) return true; return false; }

            /// <summary>
            /// Variant D range; the sprite code colors its brown_B_Middle, brown_B_Dark, black and
            /// white ids.
            /// </summary>
            bool Term__Door__Standard__D(int Id)
            { if (Id.Inside_Equal(_Tile.id.home.door.standard.d.brown_B_Middle, _Tile.id.home.door.standard.d.white)) return true; return false; }

            /// <summary>
            /// Variant E is a single id; variant F below is likewise one id.
            /// </summary>
            bool Term__Door__Standard__E(int Id)
            { if (Id == _Tile.id.home.door.standard.e.brown_B_Middle) return true; return false; }

            bool Term__Door__Standard__F(int Id)
            { if (Id == _Tile.id.home.door.standard.f.brown_B_Middle) return true; return false; }

            /// <summary>
            /// Glass-window variants A to E are each a range ending at that variant's black id. A
            /// and C start at brown_B_Middle, while B, D and E start at brown_B_Dark.
            /// </summary>
            bool Term__Door__Glass_Window__A(int Id)
            { if (Id.Inside_Equal(_Tile.id.home.door.glass_Window.a.brown_B_Middle, _Tile.id.home.door.glass_Window.a.black)) return true; return false; }

            bool Term__Door__Glass_Window__B(int Id)
            { if (Id.Inside_Equal(_Tile.id.home.door.glass_Window.b.brown_B_Dark, _Tile.id.home.door.glass_Window.b.black)) return true; return false; }

            bool Term__Door__Glass_Window__C(int Id)
            { if (Id.Inside_Equal(_Tile.id.home.door.glass_Window.c.brown_B_Middle, _Tile.id.home.door.glass_Window.c.black)) return true; return false; }

            bool Term__Door__Glass_Window__D(int Id)
            { if (Id.Inside_Equal(_Tile.id.home.door.glass_Window.d.brown_B_Dark, _Tile.id.home.door.glass_Window.d.black)) return true; return false; }

            bool Term__Door__Glass_Window__E(int Id)
            { if (Id.Inside_Equal(_Tile.id.home.door.glass_Window.e.brown_B_Dark, _Tile.id.home.door.glass_Window.e.black)) return true; return false; }

            /// <summary>
            /// Wood range from brown_B_Middle to brown_A_Middle, the two ids the sprite code
            /// colors.
            /// </summary>
            bool Term__Door__Wood (int Id)
            { if (Id.Inside_Equal(_Tile.id.home.door.wood.brown_B_Middle, _Tile.id.home.door.wood.brown_A_Middle)) return true; return false; }
            bool Term__Door__Chinese_Bless(int Id)
            { if (Id == _Tile.id.home.door.chinese_Bless) return true; return false; }
            /// <summary>
            /// Plain colored doors, from _color.white to _color.grey. Each color id gets its own
            /// tint in the shared block at the end of that branch.
            /// </summary>
            bool Term__Door__Color   (int Id)
            {   if (Id.Inside_Equal(
                    _Tile.id.home.door._color.white, _Tile.id.home.door._color.grey ))           return true; return false; }
            /// <summary>
            /// Colored doors with a glass window, from color_Glass_Window.white to blue_B.
            /// </summary>
            bool Term__Door__Color__Glass_Window(int Id)
            { if (Id.Inside_Equal(_Tile.id.home.door.color_Glass_Window.white, _Tile.id.home.door.color_Glass_Window.blue_B)) return true; return false; }
            /// <summary>
            /// Office doors, from grey_Light to white.
            /// </summary>
            bool Term__Door__Office(int Id)
            { if (Id.Inside_Equal(_Tile.id.home.door.office.grey_Light, _Tile.id.home.door.office.white)) return true; return false; }

                /// <summary>
                /// Single fire-door id, which is also the upper end of the ordinary sound range.
                /// </summary>
                bool Term__Door__Fire(int Id)
                { if (Id == _Tile.id.home.door.fire) return true; return false; }

            /// <summary>
            /// Glass doors; the same range feeds Term__Door__Sound__Glass.
            /// </summary>
            bool Term__Door__Glass    (int Id)
            {   if (Id.Inside_Equal(
                    _Tile.id.home.door.glass.white, _Tile.id.home.door.glass.black))            return true; return false; }

            /// <summary>
            /// Only the full-size gate; the small gate is handled on the small-door path.
            /// </summary>
            bool Term__Door__Gate     (int Id)
            { if (Id == _Tile.id.home.door.gate) return true; return false; }
                
            /// <summary>
            /// Builds the two-sprite closed look used by most full-size variants: the panel name
            /// goes in slot 0 and the handle name in slot 1, then the set is refreshed. Callers
            /// color it afterwards with a two-color call; variant A brown_B_Light, for example,
            /// gets brown b 2 for the panel and brown b 4 for the handle.
            /// </summary>
            void Door_Standard_Sprite_Close(int Id, string Sprite_Name_Door, string Sprite_Name_Handle)
            {
                // The reset comes before the names are written, so the final refresh shows the
                // panel and handle together.
                ts.Tile_Reset_Multi(Id, 2);

                // a is the running slot index: the panel is written at 0 and the handle at 1.
                int a = 0;

                    ts._Set_Sprite_Name(Sprite_Name_Door,   a); a++;
                    ts._Set_Sprite_Name(Sprite_Name_Handle, a); a++;

                // Refresh only after both names are in place.
                ts._Sprites_Refresh();
            }

        /// <summary>
        /// Full-size door tile. Its collider and sprite follow the tile's toggle state: 0 means
        /// closed, and any other value takes the open branch here.
        /// </summary>
        void Door__Standard(Tile__Manager.Tile[, ,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
        {
            // Closed: the cell is made solid through the toggle helper.
            if(Tiles[X, Y, Depth].toggle.state == 0)
            mag.tile.toggle.Collider(X, Y, Depth, mag.tile._collider.solid);
            else
            {
                // Open: the door cell becomes a platform and the cell at Y - 1 is set to empty.
                // Door__Small changes only the one cell.
                mag.tile.   Collider__Set(X, Y,     Depth, mag.tile._collider.platform);
                mag.tile.   Collider__Set(X, Y - 1, Depth, mag.tile._collider.empty);
            }

            // Is_Slot is false, so the offset, flip and depth steps apply to this placed tile.
            Door__Standard__Set_Sprite(Id, Tiles[X, Y, Depth].toggle.state, Tiles[X, Y, Depth].toggle.direction, false);
        }

        /// <summary>
        /// Preview form: always drawn open (state 1) facing right, and Is_Slot keeps its default of
        /// true, so no offset, flip or depth change runs.
        /// </summary>
        public void Door__Standard__Slot(int Id)
        {
            Door__Standard__Set_Sprite(Id, 1, MyBehaviour.right);
        }

        /// <summary>
        /// Picks the variant through a chain of id tests where the first match wins, then builds
        /// the closed form (State 0) or the open form. Closed forms mostly use
        /// Door_Standard_Sprite_Close with the standard panel and a standard_2 or standard_4
        /// handle. Open forms are either one named sprite or a multi-part set whose names get part
        /// suffixes. After the chain, the offset and depth steps run whichever branch was taken.
        /// </summary>
        void Door__Standard__Set_Sprite(int Id, int State, int Direction, bool Is_Slot = true)
        {
            if(Term__Door__Standard__A(Id))
            {
                if(State == 0)
                {
                    // Closed A: standard panel with the standard_2 handle, followed by a panel
                    // color and a handle color for each id.
                    Door_Standard_Sprite_Close(Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_2);

                    if     (Id == _Tile.id.home.door.standard.a.brown_B_Light)
                            ts._Sprite_Color(_Palette._brown.b._2, _Palette._brown.b._4);
                    else if(Id == _Tile.id.home.door.standard.a.brown_A_Light)
                            ts._Sprite_Color(_Palette._brown.a._2, _Palette._brown.a._4);
                    else if(Id == _Tile.id.home.door.standard.a.grey)
                            ts._Sprite_Color(_Palette._grey._60, _Palette._grey._85);
                }
                else
                {
                    // Open A is a single sprite named standard + str_A, tinted with one color per
                    // id.
                    ts._Set_Sprite_Name(_door.sprite_Name.standard + str_A);
                    ts._Sprite_Refresh();

                    if     (Id == _Tile.id.home.door.standard.a.brown_B_Light)
                            ts._Sprite_Color(_Palette._brown.b._2);
                    else if(Id == _Tile.id.home.door.standard.a.brown_A_Light)
                            ts._Sprite_Color(_Palette._brown.a._2);
                    else if(Id == _Tile.id.home.door.standard.a.grey)
                            ts._Sprite_Color(_Palette._grey    ._60);
                }
            }
            else if(Term__Door__Standard__B(Id))
            {
                // B follows A's pattern for its one id, with the same brown b colors.
                if(State == 0)
                {
                    Door_Standard_Sprite_Close(Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_2);

                    if(Id == _Tile.id.home.door.standard.b.brown_B_Light)
                        ts._Sprite_Color(_Palette._brown.b._2, _Palette._brown.b._4);
                }
                else
                {
                    ts._Set_Sprite_Name(_door.sprite_Name.standard + str_B);
                    ts._Sprite_Refresh();

                    if(Id == _Tile.id.home.door.standard.b.brown_B_Light)
                        ts._Sprite_Color(_Palette._brown.b._2);
                }
            }
            else if(Term__Door__Standard__C(Id))
            {
                if(State == 0)
                {
                    // Closed C uses the standard_4 handle, with a grey 30 handle color for both
                    // ids.
                    Door_Standard_Sprite_Close(Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_4);

                    if     (Id == _Tile.id.home.door.standard.c.brown_B_Middle)
                        ts._Sprite_Color(_Palette._brown.b._3, _Palette._grey ._30);
                    else if(Id == _Tile.id.home.door.standard.c.black)
                        ts._Sprite_Color(_Palette._grey ._85,  _Palette._grey ._30);
                }
                else
                {
                    // Open C has two parts. Tile_Reset_Multi is called with 2 and the base name
                    // standard + str_C, then entry 0 gets str_Board and entry 1 gets str_Handle,
                    // and only then does the refresh load both.
                    ts.Tile_Reset_Multi(Id, 2, _door.sprite_Name.standard + str_C);
                    
                    ts.tp.sprite_Names[0]   += str_Board;
                    ts.tp.sprite_Names[1]   += str_Handle;

                    ts._Sprites_Refresh();

                    // Open C reuses the closed colors: brown b 3 or grey 85 for the board, grey 30
                    // for the handle.
                    if     (Id == _Tile.id.home.door.standard.c.brown_B_Middle)
                        ts._Sprite_Color(_Palette._brown.b._3, _Palette._grey ._30);
                    else if(Id == _Tile.id.home.door.standard.c.black)
                        ts._Sprite_Color(_Palette._grey ._85,  _Palette._grey ._30);
                }
            }
            else if(Term__Door__Standard__D(Id))
            {
                if(State == 0)
                {
                    // Closed D uses the standard_2 handle; its handle color is grey 50 except for
                    // brown_B_Middle, which uses brown b 4.
                    Door_Standard_Sprite_Close(Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_2);

                    if     (Id == _Tile.id.home.door.standard.d.brown_B_Middle)
                        ts._Sprite_Color(_Palette._brown.b._2, _Palette._brown.b._4);
                    else if(Id == _Tile.id.home.door.standard.d.brown_B_Dark)
                        ts._Sprite_Color(_Palette._brown.b._4, _Palette._grey ._50);
                    else if(Id == _Tile.id.home.door.standard.d.black)
                        ts._Sprite_Color(_Palette._grey ._85,  _Palette._grey ._50);
                    else if(Id == _Tile.id.home.door.standard.d.white)
                        ts._Sprite_Color(_Palette._grey ._5,   _Palette._grey ._50);
                }
                else
                {
                    // Open D builds the same two-part board and handle set as open C.
                    ts.Tile_Reset_Multi(Id, 2, _door.sprite_Name.standard + str_D);

                    ts.tp.sprite_Names[0]   += str_Board;
                    ts.tp.sprite_Names[1]   += str_Handle;

                    ts._Sprites_Refresh();

                    // Open D colors differ from closed ones: brown_B_Middle goes from b 2 / b 4 to
                    // b 2 / b 3, and the other handles drop from grey 50 to grey 30.
                    if     (Id == _Tile.id.home.door.standard.d.brown_B_Middle)
                        ts._Sprite_Color(_Palette._brown.b._2, _Palette._brown.b._3);
                    else if(Id == _Tile.id.home.door.standard.d.brown_B_Dark)
                        ts._Sprite_Color(_Palette._brown.b._4, _Palette._grey ._30);
                    else if(Id == _Tile.id.home.door.standard.d.black)
                        ts._Sprite_Color(_Palette._grey ._85,  _Palette._grey ._30);
                    else if(Id == _Tile.id.home.door.standard.d.white)
                        ts._Sprite_Color(_Palette._grey ._5,   _Palette._grey ._30);
                }
            }
            else if(Term__Door__Standard__E(Id))
            {
                if(State == 0)
                {
                    Door_Standard_Sprite_Close(Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_2);
                    
                    if(Id == _Tile.id.home.door.standard.e.brown_B_Middle)
                        ts._Sprite_Color(_Palette._brown.b._3, _Palette._brown.b._5);
                }
                else
                {
                    // Open E is a single sprite named standard + str_E; this branch makes no color
                    // call.
                    ts._Set_Sprite_Name(_door.sprite_Name.standard + str_E);
                    ts._Sprite_Refresh ();
                }
            }
            else if(Term__Door__Standard__F(Id))
            {
                if(State == 0)
                {
                    Door_Standard_Sprite_Close(Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_4);
                    
                    if(Id == _Tile.id.home.door.standard.f.brown_B_Middle)
                        ts._Sprite_Color(_Palette._brown.b._3, _Palette._brown.b._5);
                }
                else
                {
                    // Open F is a single sprite named standard + str_F, likewise with no color
                    // call.
                    ts._Set_Sprite_Name(_door.sprite_Name.standard + str_F);
                    ts._Sprite_Refresh ();
                }
            }
            else if(Term__Door__Glass_Window__A(Id))
            {
                if(State == 0)
                {
                    // Closed glass-window A is drawn like a plain door with the standard_4 handle;
                    // the glass part appears only in the open form.
                    Door_Standard_Sprite_Close(Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_4);

                    if     (Id == _Tile.id.home.door.glass_Window.a.brown_B_Middle)
                        ts._Sprite_Color(_Palette._brown.b._3, _Palette._brown.b._5);
                    else if(Id == _Tile.id.home.door.glass_Window.a.black)
                        ts._Sprite_Color(_Palette._grey ._85,  _Palette._grey ._50);
                }
                else
                {
                    // Open glass-window forms have three parts: entries 0, 1 and 2 receive
                    // str_Board, str_Handle and str_Glass after the reset with 3.
                    ts.Tile_Reset_Multi(Id, 3, _door.sprite_Name.glass_Window + str_A);

                    ts.tp.sprite_Names[0]   += str_Board; ts.tp.sprite_Names[1] += str_Handle; ts.tp.sprite_Names[2] += str_Glass;

                    ts._Sprites_Refresh();

                    if     (Id == _Tile.id.home.door.glass_Window.a.brown_B_Middle)
                        ts._Sprite_Color(_Palette._brown.b._3, _Palette._grey ._30);
                    else if(Id == _Tile.id.home.door.glass_Window.a.black)
                        ts._Sprite_Color(_Palette._grey ._85,  _Palette._grey ._30);

                    // The glass part sits in entry 2, and this call passes white with 2 after the
                    // board and handle colors are set.
                    ts._Sprite_Color(_Palette.white, 2);
                }
            }
            else if(Term__Door__Glass_Window__B(Id))
            {
                if(State == 0)
                {
                    Door_Standard_Sprite_Close(Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_4);

                    if     (Id == _Tile.id.home.door.glass_Window.b.brown_B_Dark)
                        ts._Sprite_Color(_Palette._brown.b._4, _Palette._grey ._50);
                    else if(Id == _Tile.id.home.door.glass_Window.b.black)
                        ts._Sprite_Color(_Palette._grey ._85,  _Palette._grey ._50);
                }
                else
                {
                    // Open B builds the same three-part set with str_B; its colors match its
                    // closed form.
                    ts.Tile_Reset_Multi(Id, 3, _door.sprite_Name.glass_Window + str_B);

                    ts.tp.sprite_Names[0]   += str_Board; ts.tp.sprite_Names[1] += str_Handle; ts.tp.sprite_Names[2] += str_Glass;

                    ts._Sprites_Refresh();

                    if     (Id == _Tile.id.home.door.glass_Window.b.brown_B_Dark)
                        ts._Sprite_Color(_Palette._brown.b._4, _Palette._grey ._50);
                    else if(Id == _Tile.id.home.door.glass_Window.b.black)
                        ts._Sprite_Color(_Palette._grey ._85,  _Palette._grey ._50);

                    ts._Sprite_Color(_Palette.white, 2);
                }
            }
            else if(Term__Door__Glass_Window__C(Id))
            {
                if(State == 0)
                {
                    Door_Standard_Sprite_Close(Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_4);

                    if     (Id == _Tile.id.home.door.glass_Window.c.brown_B_Middle)
                        ts._Sprite_Color(_Palette._brown.b._3, _Palette._brown.b._5);
                    else if(Id == _Tile.id.home.door.glass_Window.c.black)
                        ts._Sprite_Color(_Palette._grey ._85,  _Palette._grey ._50);
                }
                else
                {
                    // Open C keeps the closed colors, including the brown b 5 handle, unlike A,
                    // which switches its handle to grey 30.
                    ts.Tile_Reset_Multi(Id, 3, _door.sprite_Name.glass_Window + str_C);

                    ts.tp.sprite_Names[0]   += str_Board; ts.tp.sprite_Names[1] += str_Handle; ts.tp.sprite_Names[2] += str_Glass;

                    ts._Sprites_Refresh();

                    if     (Id == _Tile.id.home.door.glass_Window.c.brown_B_Middle)
                        ts._Sprite_Color(_Palette._brown.b._3, _Palette._brown.b._5);
                    else if(Id == _Tile.id.home.door.glass_Window.c.black)
                        ts._Sprite_Color(_Palette._grey ._85,  _Palette._grey ._50);

                    ts._Sprite_Color(_Palette.white, 2);
                }
            }
            else if(Term__Door__Glass_Window__D(Id))
            {
                if(State == 0)
                {
                    // Glass-window D is the only glass-window variant whose closed form uses the
                    // standard_2 handle.
                    Door_Standard_Sprite_Close(Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_2);

                    if     (Id == _Tile.id.home.door.glass_Window.d.brown_B_Dark)
                        ts._Sprite_Color(_Palette._brown.b._4, _Palette._grey ._50);
                    else if(Id == _Tile.id.home.door.glass_Window.d.black)
                        ts._Sprite_Color(_Palette._grey ._85,  _Palette._grey ._50);
                }
                else
                {
                    ts.Tile_Reset_Multi(Id, 3, _door.sprite_Name.glass_Window + str_D);

                    ts.tp.sprite_Names[0]   += str_Board; ts.tp.sprite_Names[1] += str_Handle; ts.tp.sprite_Names[2] += str_Glass;

                    ts._Sprites_Refresh();

                    // Open D switches the handle color from grey 50 to grey 30.
                    if     (Id == _Tile.id.home.door.glass_Window.d.brown_B_Dark)
                        ts._Sprite_Color(_Palette._brown.b._4, _Palette._grey ._30);
                    else if(Id == _Tile.id.home.door.glass_Window.d.black)
                        ts._Sprite_Color(_Palette._grey ._85,  _Palette._grey ._30);

                    ts._Sprite_Color(_Palette.white, 2);
                }
            }
            else if(Term__Door__Glass_Window__E(Id))
            {
                if(State == 0)
                {
                    Door_Standard_Sprite_Close(Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_4);

                    if     (Id == _Tile.id.home.door.glass_Window.e.brown_B_Dark)
                        ts._Sprite_Color(_Palette._brown.b._4, _Palette._grey ._50);
                    else if(Id == _Tile.id.home.door.glass_Window.e.black)
                        ts._Sprite_Color(_Palette._grey ._85,  _Palette._grey ._50);
                }
                else
                {
                    // Open E builds the three-part set with str_E and keeps its closed colors.
                    ts.Tile_Reset_Multi(Id, 3, _door.sprite_Name.glass_Window + str_E);

                    ts.tp.sprite_Names[0]   += str_Board; ts.tp.sprite_Names[1] += str_Handle; ts.tp.sprite_Names[2] += str_Glass;

                    ts._Sprites_Refresh();

                    if     (Id == _Tile.id.home.door.glass_Window.e.brown_B_Dark)
                        ts._Sprite_Color(_Palette._brown.b._4, _Palette._grey ._50);
                    else if(Id == _Tile.id.home.door.glass_Window.e.black)
                        ts._Sprite_Color(_Palette._grey ._85,  _Palette._grey ._50);

                    ts._Sprite_Color(_Palette.white, 2);
                }
            }
            else if(Term__Door__Wood(Id))
            {
                if(State == 0)
                {
                    // Closed wood uses the standard_4 handle, with a grey 85 handle for both ids.
                    Door_Standard_Sprite_Close(Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_4);

                    if     (Id == _Tile.id.home.door.wood.brown_B_Middle)
                        ts._Sprite_Color(_Palette._brown.b._3, _Palette._grey ._85);
                    else if(Id == _Tile.id.home.door.wood.brown_A_Middle)
                        ts._Sprite_Color(_Palette._brown.a._3, _Palette._grey ._85);
                }
                else
                {
                    // Open wood uses the plain wood base with no variant letter, then the board
                    // and handle suffixes.
                    ts.Tile_Reset_Multi(Id, 2, _door.sprite_Name.wood);

                    ts.tp.sprite_Names[0] += str_Board; ts.tp.sprite_Names[1] += str_Handle;
                    
                    ts._Sprites_Refresh();

                    if     (Id == _Tile.id.home.door.wood.brown_B_Middle)
                        ts._Sprite_Color(_Palette._brown.b._3, _Palette._grey ._85);
                    else if(Id == _Tile.id.home.door.wood.brown_A_Middle)
                        ts._Sprite_Color(_Palette._brown.a._3, _Palette._grey ._85);
                }
            }
            else if(Term__Door__Chinese_Bless(Id))
            {
                if(State == 0)
                {
                    // Closed form for the single Chinese-bless id.
                    Door_Standard_Sprite_Close(Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_2);
                    
                    if(Id == _Tile.id.home.door.chinese_Bless)
                        ts._Sprite_Color(_Palette._brown.b._2, _Palette._grey  ._30);
                }
                else
                {
                    // Open Chinese-bless is one sprite with no color call.
                    ts._Set_Sprite_Name(_door.sprite_Name.chinese_Bless);
                    ts._Sprite_Refresh ();
                }
            }
            else if(Term__Door__Color(Id))
            {
                if(State == 0)
                {
                    // Closed colored door: the handle gets grey 30 through the call with 1; the
                    // body tint comes from the shared block after the if/else.
                    Door_Standard_Sprite_Close(Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_2);

                    ts._Sprite_Color(_Palette._grey ._30, 1);
                }
                else
                {
                    // Open colored door: a two-part board and handle set with the handle made
                    // white.
                    ts.Tile_Reset_Multi(Id, 2, _door.sprite_Name._color);

                    ts.tp.sprite_Names[0] += str_Board; ts.tp.sprite_Names[1] += str_Handle;
                    
                    ts._Sprites_Refresh();

                    ts._Sprite_Color(_Palette.white, 1);
                }

                    // Runs for both states after the state branch and tints by color id; red, for
                    // example, gets _red._2_5. Ids in the range with no case here receive no tint
                    // from this block.
                    if     (Id == _Tile.id.home.door._color.white)
                        ts._Sprite_Color(_Palette.white);
                    else if(Id == _Tile.id.home.door._color.red)
                        ts._Sprite_Color(_Palette._red     ._2_5);
                    else if(Id == _Tile.id.home.door._color.orange_A)
                        ts._Sprite_Color(_Palette._orange.a._2_5);
                    else if(Id == _Tile.id.home.door._color.orange_B)
                        ts._Sprite_Color(_Palette._orange.b._2_75);
                    else if(Id == _Tile.id.home.door._color.yellow)
                        ts._Sprite_Color(_Palette._yellow         ._3);
                    else if(Id == _Tile.id.home.door._color.green_A)
                        ts._Sprite_Color(_Palette._green .a._3);
                    else if(Id == _Tile.id.home.door._color.green_B)
                        ts._Sprite_Color(_Palette._green .b._3);
                    else if(Id == _Tile.id.home.door._color.greenblue)
                        ts._Sprite_Color(_Palette._greenblue      ._2);
                    else if(Id == _Tile.id.home.door._color.blue_A)
                        ts._Sprite_Color(_Palette._blue  .a._2_5);
                    else if(Id == _Tile.id.home.door._color.blue_B)
                        ts._Sprite_Color(_Palette._blue  .b._2_5);
                    else if(Id == _Tile.id.home.door._color.purple_B)
                        ts._Sprite_Color(_Palette._purple.b._2_25);
                    else if(Id == _Tile.id.home.door._color.pink_A)
                        ts._Sprite_Color(_Palette._pink  .a._1_75);
                    else if(Id == _Tile.id.home.door._color.brown_B)
                        ts._Sprite_Color(_Palette._brown .b._2_5);
                    else if(Id == _Tile.id.home.door._color.black)
                        ts._Sprite_Color(_Palette._grey      ._85);
                    else if(Id == _Tile.id.home.door._color.grey)
                        ts._Sprite_Color(_Palette._grey      ._50);      
            }
            else if(Term__Door__Color__Glass_Window(Id))
            {
                if(State == 0)
                {
                    // Closed colored glass-window door: standard_4 handle, with grey 30 passed
                    // with 1.
                    Door_Standard_Sprite_Close(Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_4);

                    ts._Sprite_Color(_Palette._grey ._30, 1);
                }
                else
                {
                    // Open form: a three-part board, handle and glass set, then grey 30 and white
                    // passed with 1.
                    ts.Tile_Reset_Multi(Id, 3, _door.sprite_Name.color_Glass_Window);

                    ts.tp.sprite_Names[0] += str_Board; ts.tp.sprite_Names[1] += str_Handle; ts.tp.sprite_Names[2] += str_Glass;

                    ts._Sprites_Refresh();

                    ts._Sprite_Color(_Palette._grey ._30, _Palette.white, 1);
                }

                    // Shared body tint for both states, one case per color id.
                    if     (Id == _Tile.id.home.door.color_Glass_Window.white)
                        ts._Sprite_Color(_Palette.white);
                    else if(Id == _Tile.id.home.door.color_Glass_Window.red)
                        ts._Sprite_Color(_Palette._red     ._2_5);
                    else if(Id == _Tile.id.home.door.color_Glass_Window.green_B)
                        ts._Sprite_Color(_Palette._green .b._3);
                    else if(Id == _Tile.id.home.door.color_Glass_Window.blue_B)
                        ts._Sprite_Color(_Palette._blue  .b._2_5);
            }
            else if(Term__Door__Office(Id))
            {
                if(State == 0)
                {
                    // Closed office door: standard_2 handle, with a grey 50 or grey 30 handle
                    // color depending on the id.
                    Door_Standard_Sprite_Close(Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_2);

                    if     (Id == _Tile.id.home.door.office.grey_Light)
                        ts._Sprite_Color(_Palette._grey ._15,  _Palette._grey ._50);
                    else if(Id == _Tile.id.home.door.office.white)
                        ts._Sprite_Color(_Palette.white,       _Palette._grey ._30);
                }
                else
                {
                    // Open office door has two parts, board and glass; no handle part is added.
                    ts.Tile_Reset_Multi(Id, 2, _door.sprite_Name.office);

                    ts.tp.sprite_Names[0] += str_Board; ts.tp.sprite_Names[1] += str_Glass;
                    
                    ts._Sprites_Refresh();

                    if     (Id == _Tile.id.home.door.office.grey_Light)
                        ts._Sprite_Color(_Palette._grey ._15);
                    else if(Id == _Tile.id.home.door.office.white)
                        ts._Sprite_Color(_Palette.white);

                    // The glass part sits in entry 1, and this call passes white with 1 after the
                    // board tint.
                    ts._Sprite_Color(_Palette.white, 1);
                }
            }
            else if(Term__Door__Fire(Id))
            {
                if(State == 0)
                {
                    // Closed fire door: standard_2 handle, grey 15 panel and grey 50 handle.
                    Door_Standard_Sprite_Close(Id, _door.sprite_Name._close.door.standard, _door.sprite_Name._close.handle.standard_2);

                    if(Id == _Tile.id.home.door.fire)
                        ts._Sprite_Color(_Palette._grey ._15, _Palette._grey ._50);
                }
                else
                {
                    // Open fire door is one sprite with no color call.
                    ts._Set_Sprite_Name(_door.sprite_Name.fire);
                    ts._Sprite_Refresh ();
                }
            }
            else if(Term__Door__Glass(Id))
            {
                if(State == 0)
                {
                    // Closed glass door uses the light_Glass panel and light_4 handle instead of
                    // the standard pair, with a white handle for both ids.
                    Door_Standard_Sprite_Close(Id, _door.sprite_Name._close.door.light_Glass, _door.sprite_Name._close.handle.light_4);

                         if(Id == _Tile.id.home.door.glass.white)
                        ts._Sprite_Color(_Palette.white,      _Palette.white);
                    else if(Id == _Tile.id.home.door.glass.black)
                        ts._Sprite_Color(_Palette._grey ._85, _Palette.white);
                }
                else
                {
                    // Open glass door: parts suffixed str_Border and str_Glass, so the suffixes
                    // differ from the board and handle used elsewhere.
                    ts.Tile_Reset_Multi(Id, 2, _door.sprite_Name.glass);

                    ts.tp.sprite_Names[0] += str_Border; ts.tp.sprite_Names[1] += str_Glass;

                    ts._Sprites_Refresh();

                         if(Id == _Tile.id.home.door.glass.white)
                        ts._Sprite_Color(_Palette.white);
                    else if(Id == _Tile.id.home.door.glass.black)
                        ts._Sprite_Color(_Palette._grey ._95);

                    // The glass in entry 1 is made white after the border tint.
                    ts._Sprite_Color(_Palette.white, 1);
                }
            }
            else if(Term__Door__Gate(Id))
            {
                // The gate skips the two-sprite closed helper: its closed form is the gate name
                // plus str_Close on a single sprite, and no color is set in this branch.
                if(State == 0)
                    ts._Set_Sprite_Name(_door.sprite_Name.gate + str_Close);
                else
                    ts._Set_Sprite_Name(_door.sprite_Name.gate);

                ts._Sprite_Refresh ();
            }

            // Runs after every branch, including when no variant test matched the id.
            Door__Position_Offset(Is_Slot, State, Direction);
            
            // Depth is set after the offset; both steps do nothing for slot previews or closed
            // doors.
            Door__Open__Depth    (Is_Slot, State);
    }

    /// <summary>
    /// Small door range, from small.standard.brown_B_Light to small.gate.
    /// </summary>
    public bool  Term__Door__Small(int Id)
    { if (Id.Inside_Equal(_Tile.id.home.door.small.standard.brown_B_Light, _Tile.id.home.door.small.gate)) return true; return false; }

        /// <summary>
        /// Small standard range; the sprite code colors brown_B_Light, brown_A_Light and grey
        /// inside it.
        /// </summary>
        bool Term__Door__Small__Standard(int Id)
        { if (Id.Inside_Equal(_Tile.id.home.door.small.standard.brown_B_Light, _Tile.id.home.door.small.standard.grey)) return true; return false; }

        /// <summary>
        /// Small door tile: closed makes the cell solid, open makes it a platform, and only the
        /// cell at (X, Y) is changed.
        /// </summary>
        void Door__Small(Tile__Manager.Tile[, ,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
        {
            // Both states use Collider__Set directly, while the full-size closed case goes through
            // the toggle helper.
            if(Tiles[X, Y, Depth].toggle.state == 0)
            mag.tile.Collider__Set(X, Y,  Depth, mag.tile._collider.solid);
            else
            mag.tile.Collider__Set(X, Y,  Depth, mag.tile._collider.platform);

            // Is_Slot false lets the offset and flip apply to this placed tile.
            Door__Small__Set_Sprite(Id, Tiles[X, Y, Depth].toggle.state, Tiles[X, Y, Depth].toggle.direction, false);
        }

        /// <summary>
        /// Preview form: drawn open facing right, with no offset or flip because Is_Slot stays
        /// true.
        /// </summary>
        public void Door__Small__Slot(int Id)
        {
            Door__Small__Set_Sprite(Id, 1, MyBehaviour.right);
        }

        /// <summary>
        /// Unlike the full-size path, closed and open share one base name: the closed form only
        /// appends str_Close before the refresh. Only the position offset follows; there is no
        /// depth change.
        /// </summary>
        void Door__Small__Set_Sprite(int Id, int State, int Direction, bool Is_Slot = true)
        {
            if(Term__Door__Small__Standard(Id))
            {
                // Small standard doors get one tint per id, matching the open tints of full-size
                // variant A.
                ts._Set_Sprite_Name(_door.sprite_Name.small.standard);

                if     (Id == _Tile.id.home.door.small.standard.brown_B_Light)
                        ts._Sprite_Color(_Palette._brown.b._2);
                else if(Id == _Tile.id.home.door.small.standard.brown_A_Light)
                        ts._Sprite_Color(_Palette._brown.a._2);
                else if(Id == _Tile.id.home.door.small.standard.grey)
                        ts._Sprite_Color(_Palette._grey    ._60);
            }
            else if(Id == _Tile.id.home.door.small.gate)
            {
                // The small gate is tinted white.
                ts._Set_Sprite_Name(_door.sprite_Name.small.gate);
                ts._Sprite_Color(_Palette.white);
            }

            // The suffix is appended after the base name is set and before the refresh, so the
            // refresh loads the closed name; a closed small gate, for example, loads small.gate +
            // str_Close.
            if(State == 0)
                ts._String_Add(str_Close);

            ts._Sprite_Refresh ();

            // Same offset and flip step as the full-size path, applied only to open, placed doors.
            Door__Position_Offset(Is_Slot, State, Direction);
        }

    /// <summary>
    /// Name holder for the door bell.
    /// </summary>
    public class _Door_Bell
    {
        public readonly string sprite_Name = "Tile_Door_Bell";
    }

    /// <summary>
    /// Holds the door data read by the sprite methods: the open offset and the tree of sprite
    /// names.
    /// </summary>
    public class _Door
    {
        /// <summary>
        /// Horizontal shift for open, placed doors, multiplied by the direction in
        /// Door__Position_Offset.
        /// </summary>
        public readonly float position_X_offset = 5f;

        /// <summary>
        /// Name tree: closed-form parts under _close, open-form bases at this level and small-door
        /// names under small.
        /// </summary>
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            public readonly string close = "Tile_Door_Close";
            public _Close _close = new _Close();
            /// <summary>
            /// Parts of the two-sprite closed form: panel names under door and handle names under
            /// handle, chosen per variant in Door__Standard__Set_Sprite.
            /// </summary>
            public class _Close
            {
                public Door door = new Door();
                public class Door
                {
                    public readonly string light  = "Tile_Door_Close_Door_Light";
                    public readonly string light_Glass = "Tile_Door_Close_Door_Light_Glass";
                    public readonly string standard = "Tile_Door_Close_Door_Standard";
                }
                public Handle handle = new Handle();
                public class Handle
                {
                    /// <summary>
                    /// light_4 pairs with the light_Glass panel for closed glass doors; standard_2
                    /// and standard_4 pair with the standard panel.
                    /// </summary>
                    public readonly string light_4       = "Tile_Door_Close_Handle_Light_4";
                    public readonly string standard_2    = "Tile_Door_Close_Handle_Standard_2";
                    public readonly string standard_4    = "Tile_Door_Close_Handle_Standard_4";
                }
            }

            /// <summary>
            /// Bases for the open forms; variant letters or part suffixes are appended to several
            /// of these where they are used.
            /// </summary>
            public readonly string standard        = "Tile_Door_Standard";
            public readonly string glass_Window    = "Tile_Door_Glass_Window";
            public readonly string wood            = "Tile_Door_Wood";
            public readonly string chinese_Bless   = "Tile_Door_Chinese_Bless";
            public readonly string _color          = "Tile_Door_Color";
            public readonly string color_Glass_Window = "Tile_Door_Color_Glass_Window";
            public readonly string office         = "Tile_Door_Office";
            public readonly string fire            = "Tile_Door_Fire";
            public readonly string glass           = "Tile_Door_Glass";
            public readonly string gate            = "Tile_Door_Gate";
            /// <summary>
            /// Small-door bases; the closed form appends str_Close to these rather than using a
            /// separate close name.
            /// </summary>
            public Small small = new Small();
            public class Small
            {
                public readonly string standard = "Tile_Door_Small_Standard";
                public readonly string gate     = "Tile_Door_Small_Gate";
            }
        }
    }
}
