/*
 * Chooses sprite names, tints, position offsets, tile effects and colliders for garden tile ids:
 * mailboxes, potted flowers and roses, coat hanger poles, lines and the items hung on them. _Set
 * is the entry point for a placed tile. It tests the id against the Term__ predicates in a fixed
 * order, hands it to one handler, and otherwise only refreshes the sprite. Handlers write into the
 * state held by ts.tp (term flags, is_Joint, sprite names, sprites and objects), so a neighbor
 * check must run before the __Set method that reads its flags. The public __Slot methods call the
 * same __Set methods but skip every neighbor or line lookup.
 */
using System;

using UnityEngine;

using Object = UnityEngine.Object;

/// <summary>
/// Holds only two references and constant names and offsets. The per-tile result is written into
/// ts.tp, so one instance can serve garden tiles one after another as long as each handler resets
/// the ts.tp values it relies on.
/// </summary>
public class Tile_Sprite__Home__Garden : MyBehaviour {
    /// <summary>
    /// Used in this class only by the pole code: Inside__World__Y bounds the vertical neighbor
    /// check, and Collider__Set gives the pole its platform or empty collider.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Sprite manager shared by every handler here. Its tp member carries the term flags, is_Joint,
    /// sprite names, sprites and objects. It also provides the reset, naming, refresh, color,
    /// effect and animation calls used below.
    /// </summary>
    public Tile_Sprite__Manager ts;
    
    /// <summary>
    /// Base sprite name that Mailbox passes to Tile_Reset_Multi. The bottom, top and graphic
    /// suffixes are added to it per sprite.
    /// </summary>
    public _Mailbox _mailbox = new _Mailbox();
    public class _Mailbox {
        public readonly string sprite_Name = "Tile_Mailbox";
    }
    /// <summary>
    /// Constants for potted plants: the pot's base sprite name and the vertical lift of the plant
    /// sprite.
    /// </summary>
    public _Potting _potting = new _Potting();
    public class _Potting {
        public readonly string sprite_Name = "Tile_Potting_Pot";
        /// <summary>
        /// Added to the Y position of the plant object (sprite 0) in Potting__Set. The pot object
        /// at index 1 is not moved.
        /// </summary>
        public readonly int combine_Position_Y = 3;
    }
    /// <summary>
    /// Names and the shared X offset for every coat hanger piece: poles, lines, hanger pieces and
    /// the garments hung on them.
    /// </summary>
    public _Coat_Hanger _coat_Hanger = new _Coat_Hanger();
    public class _Coat_Hanger {
        /// <summary>
        /// Sprite names read by the pole, line, hanger and garment __Set methods. Garments that
        /// come in several colors have one name and get a tint. Socks instead have one name per
        /// pattern and are always tinted white.
        /// </summary>
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name {
            public readonly string pole = "Tile_Coat_Hanger_Pole";
            public readonly string line = "Tile_Coat_Hanger_Line";
            public Hanger hanger = new Hanger();
            /// <summary>
            /// Three hanger shapes. full is used for the empty hanger and most garments, top only
            /// for shirts, and peg for panties and bra.
            /// </summary>
            public class Hanger {
                public readonly string full = "Tile_Coat_Hanger_Hanger_Full";
                public readonly string top = "Tile_Coat_Hanger_Hanger_Top";
                public readonly string peg = "Tile_Coat_Hanger_Hanger_Peg";
            }
            public readonly string shirt = "Tile_Coat_Hanger_Shirt";
            public readonly string trousers = "Tile_Coat_Hanger_Trousers";
            public readonly string shorts = "Tile_Coat_Hanger_Shorts";
            public readonly string dress = "Tile_Coat_Hanger_Dress";
            public readonly string overalls = "Tile_Coat_Hanger_Overalls";
            public readonly string waistcoat = "Tile_Coat_Hanger_Waistcoat";
            public readonly string panties = "Tile_Coat_Hanger_Panties";
            public readonly string bra = "Tile_Coat_Hanger_Bra";
            /// <summary>
            /// One sprite name per socks id. Coat_Hanger__Socks__Set picks the name by exact id,
            /// because the pattern lives in the sprite rather than in a tint.
            /// </summary>
            public Socks socks = new Socks();
            public class Socks {
                public readonly string white_Grey_Light = "Tile_Coat_Hanger_Socks_White_Grey_Light";
                public readonly string white_Red = "Tile_Coat_Hanger_Socks_White_Red";
                public readonly string white_Green_B = "Tile_Coat_Hanger_Socks_White_Green_B";
                public readonly string white_Blue_B = "Tile_Coat_Hanger_Socks_White_Blue_B";
            }
            public readonly string towel = "Tile_Coat_Hanger_Towel";
            public readonly string quilt = "Tile_Coat_Hanger_Quilt";
        }
        public Position position = new Position();
        public class Position {
            /// <summary>
            /// Added to the X position of hanger objects. PosAddX shifts the single empty-hanger
            /// object, and PosAddsX shifts both objects of a garment. Poles, lines, quilts, pots
            /// and mailboxes are never shifted by it.
            /// </summary>
            public readonly float offset_X = 0.5f;
        }
    }
    
    public void _Set(
        Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y,
        int I, int J, int Id) {
        // Home__Garden / Mailbox
            if (Term__Mailbox(Id)) { Mailbox(Id); }
            // Potting
            else if (Term__Potting(Id)) { Potting(Tiles, Depth, X, Y, I, J, Id); }
            // Coat_Hanger / Pole
            else if (Term__Coat_Hanger__Pole(Id)) {
                // Poles are the only coat hanger tiles that scan neighbors and set a collider.
                // Every item after this branch only checks for a line on its own X and Y.
                Coat_Hanger__Pole(Tiles, Depth, X, Y, I, J, Id);
            }
                else if (Term__Coat_Hanger__Line(Id)) {
                    // A line tile does no neighbor lookup. It always draws the single line piece
                    // colored by its own id, and joined line pieces are drawn as sprite 1 of the
                    // neighboring pole instead.
                    Coat_Hanger__Line(Id);
                }
                else if (Term__Coat_Hanger__Empty(Id)) {
                    // The empty hanger comes before the garments. It is a single exact id, while
                    // the garments are tested as blocks of ids.
                    Coat_Hanger__Empty(Tiles, Depth, X, Y, I, J, Id);
                }
                else if (Term__Coat_Hanger__Shirt(Id)) {
                    Coat_Hanger__Shirt(Tiles, Depth, X, Y, I, J, Id);
                }
                else if (Term__Coat_Hanger__Trousers(Id)) {
                    Coat_Hanger__Trousers(Tiles, Depth, X, Y, I, J, Id);
                }
                else if (Term__Coat_Hanger__Shorts(Id)) {
                    Coat_Hanger__Shorts(Tiles, Depth, X, Y, I, J, Id);
                }
                else if (Term__Coat_Hanger__Dress(Id)) {
                    Coat_Hanger__Dress(Tiles, Depth, X, Y, I, J, Id);
                }
                else if (Term__Coat_Hanger__Overalls(Id)) {
                    Coat_Hanger__Overalls(Tiles, Depth, X, Y, I, J, Id);
                }
                else if (Term__Coat_Hanger__Waistcoat(Id)) {
                    Coat_Hanger__Waistcoat(Tiles, Depth, X, Y, I, J, Id);
                }
                else if (Term__Coat_Hanger__Panties(Id)) {
                    Coat_Hanger__Panties(Tiles, Depth, X, Y, I, J, Id);
                }
                else if (Term__Coat_Hanger__Bra(Id)) {
                    Coat_Hanger__Bra(Tiles, Depth, X, Y, I, J, Id);
                }
                else if (Term__Coat_Hanger__Socks(Id)) {
                    Coat_Hanger__Socks(Tiles, Depth, X, Y, I, J, Id);
                }
                else if (Term__Coat_Hanger__Towel(Id)) {
                    Coat_Hanger__Towel(Tiles, Depth, X, Y, I, J, Id);
                }
                else if (Term__Coat_Hanger__Quilt(Id)) {
                    // The quilt is tested last. Its id sits under hanger.quilt rather than under
                    // the brown_B hanger branch that the garment blocks use.
                    Coat_Hanger__Quilt(Tiles, Depth, X, Y, I, J, Id);
                }
            // Default
            else { ts._Sprite_Refresh(); }
    }
    
    /// <summary> ***** Home__Garden ***** </summary>
    /// <summary> - Mailbox
    /// </summary>
    public bool Term__Mailbox(int Id) {
        // Mailbox is only ever reached after this test has passed, so its body and top color
        // lookups see nothing but mailbox ids of either facing.
        if (
            Term__Mailbox__Right(Id) ||
            Term__Mailbox__Left(Id)
        ) { return true; }
        return false;
    }
    
    /// <summary>
    /// Right-facing mailboxes are recognized by handing Inside_Equal only the two end ids,
    /// right.brown_B.red and right.black.black. Which ids count therefore depends on how those ids
    /// are laid out in _Tile.id.
    /// </summary>
    private bool Term__Mailbox__Right(int Id) {
        if (Id.Inside_Equal(
            _Tile.id.home.garden.mailbox.right.brown_B.red,
            _Tile.id.home.garden.mailbox.right.black.black
        )) { return true; }
        return false;
    }
    
    /// <summary>
    /// Left-facing mailbox ids sit under the hide branch of the id table. They are tested the same
    /// way, between left.brown_B.red and left.black.black.
    /// </summary>
    private bool Term__Mailbox__Left(int Id) {
        if (Id.Inside_Equal(
            _Tile.id.home.garden.hide.mailbox.left.brown_B.red,
            _Tile.id.home.garden.hide.mailbox.left.black.black
        )) { return true; }
        return false;
    }
    
    /// <summary>
    /// Body color test for sprite 0. Each facing is checked with its own pair of end ids,
    /// brown_B.red to brown_B.black, so one body color covers all of its top colors on both sides.
    /// </summary>
    private bool Term__Mailbox__Bottom__Brown_B(int Id) {
        if (
            Id.Inside_Equal(
                _Tile.id.home.garden.mailbox.right.brown_B.red,
                _Tile.id.home.garden.mailbox.right.brown_B.black
            ) ||
            Id.Inside_Equal(
                _Tile.id.home.garden.hide.mailbox.left.brown_B.red,
                _Tile.id.home.garden.hide.mailbox.left.brown_B.black
            )
        ) { return true; }
        return false;
    }
    
    /// <summary>
    /// Same pattern as the brown_B test, with the white.red and white.black ends on both facings. A
    /// match tints sprite 0 with _Palette.white.
    /// </summary>
    private bool Term__Mailbox__Bottom__White(int Id) {
        if (
            Id.Inside_Equal(
                _Tile.id.home.garden.mailbox.right.white.red,
                _Tile.id.home.garden.mailbox.right.white.black
            ) ||
            Id.Inside_Equal(
                _Tile.id.home.garden.hide.mailbox.left.white.red,
                _Tile.id.home.garden.hide.mailbox.left.white.black
            )
        ) { return true; }
        return false;
    }
    
    /// <summary>
    /// Black bodies are tinted _grey._85 in Mailbox, the same grey used for black tops.
    /// </summary>
    private bool Term__Mailbox__Bottom__Black(int Id) {
        if (
            Id.Inside_Equal(
                _Tile.id.home.garden.mailbox.right.black.red,
                _Tile.id.home.garden.mailbox.right.black.black
            ) ||
            Id.Inside_Equal(
                _Tile.id.home.garden.hide.mailbox.left.black.red,
                _Tile.id.home.garden.hide.mailbox.left.black.black
            )
        ) { return true; }
        return false;
    }
    
    /// <summary>
    /// Top color tests use exact ids, one per body color and facing, six in all. That makes the top
    /// color independent of body color and facing. Example: left.white.red and right.black.red both
    /// tint sprite 1 red.
    /// </summary>
    public bool Term__Mailbox__Top__Red(int Id) {
        if (
            Id == _Tile.id.home.garden.mailbox.right.brown_B.red ||
            Id == _Tile.id.home.garden.mailbox.right.white.red ||
            Id == _Tile.id.home.garden.mailbox.right.black.red ||
            Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.red ||
            Id == _Tile.id.home.garden.hide.mailbox.left.white.red ||
            Id == _Tile.id.home.garden.hide.mailbox.left.black.red
        ) { return true; }
        return false;
    }
    
    /// <summary>
    /// Orange_A tops map to _orange.a._3 in Mailbox.
    /// </summary>
    public bool Term__Mailbox__Top__Orange_A(int Id) {
        if (
            Id == _Tile.id.home.garden.mailbox.right.brown_B.orange_A ||
            Id == _Tile.id.home.garden.mailbox.right.white.orange_A ||
            Id == _Tile.id.home.garden.mailbox.right.black.orange_A ||
            Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.orange_A ||
            Id == _Tile.id.home.garden.hide.mailbox.left.white.orange_A ||
            Id == _Tile.id.home.garden.hide.mailbox.left.black.orange_A
        ) { return true; }
        return false;
    }
    
    /// <summary>
    /// Green_B tops map to _green.b._3_5 in Mailbox.
    /// </summary>
    public bool Term__Mailbox__Top__Green_B(int Id) {
        if (
            Id == _Tile.id.home.garden.mailbox.right.brown_B.green_B ||
            Id == _Tile.id.home.garden.mailbox.right.white.green_B ||
            Id == _Tile.id.home.garden.mailbox.right.black.green_B ||
            Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.green_B ||
            Id == _Tile.id.home.garden.hide.mailbox.left.white.green_B ||
            Id == _Tile.id.home.garden.hide.mailbox.left.black.green_B
        ) { return true; }
        return false;
    }
    
    /// <summary>
    /// Blue_B tops map to _blue.b._3 in Mailbox.
    /// </summary>
    public bool Term__Mailbox__Top__Blue_B(int Id) {
        if (
            Id == _Tile.id.home.garden.mailbox.right.brown_B.blue_B ||
            Id == _Tile.id.home.garden.mailbox.right.white.blue_B ||
            Id == _Tile.id.home.garden.mailbox.right.black.blue_B ||
            Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.blue_B ||
            Id == _Tile.id.home.garden.hide.mailbox.left.white.blue_B ||
            Id == _Tile.id.home.garden.hide.mailbox.left.black.blue_B
        ) { return true; }
        return false;
    }
    
    /// <summary>
    /// Purple_B tops map to _purple.b._2_5 in Mailbox.
    /// </summary>
    public bool Term__Mailbox__Top__Purple_B(int Id) {
        if (
            Id == _Tile.id.home.garden.mailbox.right.brown_B.purple_B ||
            Id == _Tile.id.home.garden.mailbox.right.white.purple_B ||
            Id == _Tile.id.home.garden.mailbox.right.black.purple_B ||
            Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.purple_B ||
            Id == _Tile.id.home.garden.hide.mailbox.left.white.purple_B ||
            Id == _Tile.id.home.garden.hide.mailbox.left.black.purple_B
        ) { return true; }
        return false;
    }
    
    /// <summary>
    /// Pink_B tops are tinted with _Palette._pink.a._2 in Mailbox.
    /// </summary>
    public bool Term__Mailbox__Top__Pink_B(int Id) {
        if (
            Id == _Tile.id.home.garden.mailbox.right.brown_B.pink_B ||
            Id == _Tile.id.home.garden.mailbox.right.white.pink_B ||
            Id == _Tile.id.home.garden.mailbox.right.black.pink_B ||
            Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.pink_B ||
            Id == _Tile.id.home.garden.hide.mailbox.left.white.pink_B ||
            Id == _Tile.id.home.garden.hide.mailbox.left.black.pink_B
        ) { return true; }
        return false;
    }
    
    /// <summary>
    /// A brown_B top uses _brown.b._3, one step from the _brown.b._2 used for brown_B bodies.
    /// </summary>
    public bool Term__Mailbox__Top__Brown_B(int Id) {
        if (
            Id == _Tile.id.home.garden.mailbox.right.brown_B.brown_B ||
            Id == _Tile.id.home.garden.mailbox.right.white.brown_B ||
            Id == _Tile.id.home.garden.mailbox.right.black.brown_B ||
            Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.brown_B ||
            Id == _Tile.id.home.garden.hide.mailbox.left.white.brown_B ||
            Id == _Tile.id.home.garden.hide.mailbox.left.black.brown_B
        ) { return true; }
        return false;
    }
    
    /// <summary>
    /// White tops are tinted _Palette.white, which is the same call made for white bodies.
    /// </summary>
    public bool Term__Mailbox__Top__White(int Id) {
        if (
            Id == _Tile.id.home.garden.mailbox.right.brown_B.white ||
            Id == _Tile.id.home.garden.mailbox.right.white.white ||
            Id == _Tile.id.home.garden.mailbox.right.black.white ||
            Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.white ||
            Id == _Tile.id.home.garden.hide.mailbox.left.white.white ||
            Id == _Tile.id.home.garden.hide.mailbox.left.black.white
        ) { return true; }
        return false;
    }
    
    /// <summary>
    /// Black tops use _grey._85 in the same way as black bodies. The right.black.black id here is
    /// also the upper end of the right-facing block.
    /// </summary>
    public bool Term__Mailbox__Top__Black(int Id) {
        if (
            Id == _Tile.id.home.garden.mailbox.right.brown_B.black ||
            Id == _Tile.id.home.garden.mailbox.right.white.black ||
            Id == _Tile.id.home.garden.mailbox.right.black.black ||
            Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.black ||
            Id == _Tile.id.home.garden.hide.mailbox.left.white.black ||
            Id == _Tile.id.home.garden.hide.mailbox.left.black.black
        ) { return true; }
        return false;
    }
    
    /// <summary>
    /// Builds a three-sprite mailbox. The counter adds the bottom, top and graphic suffixes to
    /// indices 0, 1 and 2 in that order. Right-facing ids are then mirrored. The graphic is tinted
    /// white, sprite 0 takes the body color and sprite 1 the top color.
    /// </summary>
    public void Mailbox(int Id) {
        ts.Tile_Reset_Multi(Id, 3, _mailbox.sprite_Name, false);
        // Sprite_Id goes up once after each suffix, so the order of the next three calls fixes
        // which index holds the bottom, the top and the graphic. The coloring further down depends
        // on that order.
        int Sprite_Id = 0;
        ts._String_Add(MyBehaviour.str_Bottom, Sprite_Id); Sprite_Id++;
        ts._String_Add(MyBehaviour.str_Top, Sprite_Id); Sprite_Id++;
        ts._String_Add(MyBehaviour.str_Graphic, Sprite_Id); Sprite_Id++;
        // The sprites are loaded here, before any scale or color change is made to them.
        ts._Sprites_Refresh();

        // Only right-facing ids get a mirror. Left-facing ids keep the scale the reset gave them.
        if (Term__Mailbox__Right(Id)) {
            // One resets the counter. The two objects taken after it get an X scale of -1 and the
            // counter moves past each, which is why it has to be reset again below.
            One(ref Sprite_Id);
            ScaleSetX(ts.tp.objs[Sprite_Id], -1); Sprite_Id++;
            ScaleSetX(ts.tp.objs[Sprite_Id], -1);Sprite_Id++;
        }
        // The graphic sprite at the fixed index 2 is tinted white for every mailbox, whatever its
        // colors.
        ts._Sprite_Color(_Palette.white, 2);
        // Zero resets the counter that the mirror step advanced, so the body color below lands on
        // sprite 0.
        Zero(ref Sprite_Id);
        if (Term__Mailbox__Bottom__Brown_B(Id)) {
            ts._Sprite_Color(
                _Palette._brown.b._2, Sprite_Id);
        } else if (Term__Mailbox__Bottom__White(Id)) {
            ts._Sprite_Color(
                _Palette.white, Sprite_Id);
        } else if (Term__Mailbox__Bottom__Black(Id)) {
            ts._Sprite_Color(
                _Palette._grey._85, Sprite_Id);
        }
        // The counter moves even when no body test matched, so the top color always goes to the
        // next sprite.
        Sprite_Id++;
        
        // One of nine top-color tests picks the tint for sprite 1. An id in none of them makes no
        // color call on that sprite.
        if (Term__Mailbox__Top__Red(Id)) {
            ts._Sprite_Color(
                _Palette.red, Sprite_Id);
        } else if (Term__Mailbox__Top__Orange_A(Id)) {
            ts._Sprite_Color(
                _Palette._orange.a._3, Sprite_Id);
        } else if (Term__Mailbox__Top__Green_B(Id)) {
            ts._Sprite_Color(
                _Palette._green.b._3_5, Sprite_Id);
        } else if (Term__Mailbox__Top__Blue_B(Id)) {
            ts._Sprite_Color(
                _Palette._blue.b._3, Sprite_Id);
        } else if (Term__Mailbox__Top__Purple_B(Id)) {
            ts._Sprite_Color(
                _Palette._purple.b._2_5, Sprite_Id);
        } else if (Term__Mailbox__Top__Pink_B(Id)) {
            ts._Sprite_Color(
                _Palette._pink.a._2, Sprite_Id);
        } else if (Term__Mailbox__Top__Brown_B(Id)) {
            ts._Sprite_Color(
                _Palette._brown.b._3, Sprite_Id);
        } else if (Term__Mailbox__Top__White(Id)) {
            ts._Sprite_Color(
                _Palette.white, Sprite_Id);
        } else if (Term__Mailbox__Top__Black(Id)) {
            ts._Sprite_Color(
                _Palette._grey._85, Sprite_Id);
        }
    }
    
    /// <summary> - Potting
    /// </summary>
    public bool Term__Potting(int Id) {
        // Only planted pots count here: a flower at any stage, or a rose. The bare-pot ids of
        // Term__Potting__Empty are in neither set, so _Set gives them only the default refresh.
        if (
            Term__Potting__Flower(Id) ||
            Term__Potting__Rose(Id)
        ) { return true; }
        return false;
    }
    
    /// <summary>
    /// Bare pots, one exact id per pot color, eight in all. Neither _Set nor Potting__Set calls
    /// this test.
    /// </summary>
    public bool Term__Potting__Empty(int Id) {
        if (Id == _Tile.id.home.garden.potting.orange_A ||
            Id == _Tile.id.home.garden.potting.red ||
            Id == _Tile.id.home.garden.potting.orange_B ||
            Id == _Tile.id.home.garden.potting.green_A ||
            Id == _Tile.id.home.garden.potting.blue_A ||
            Id == _Tile.id.home.garden.potting.purple_B ||
            Id == _Tile.id.home.garden.potting.pink_A ||
            Id == _Tile.id.home.garden.potting.white
        ) { return true; }
        return false;
    }
    
    // Pot
    public bool Term__Potting__Pot__Orange_A(int Id) {
        if (
            Id == _Tile.id.home.garden.potting._orange_A.flower.single.yellow ||
            Id.Inside_Equal(
                _Tile.id.home.garden.hide.potting.orange_A.flower.single.white,
                _Tile.id.home.garden.hide.potting.orange_A.rose.white
            )
        ) { return true; }
        return false;
    }
    /// <summary>
    /// Each of the other seven pot colors is one hide block, from that color's single.yellow to its
    /// rose.white, passed to Inside_Equal as its two ends.
    /// </summary>
    public bool Term__Potting__Pot__Red(int Id) {
        if (
            Id.Inside_Equal(
                _Tile.id.home.garden.hide.potting.red.single.yellow,
                _Tile.id.home.garden.hide.potting.red.rose.white
            )
        ) { return true; }
        return false;
    }
    public bool Term__Potting__Pot__Orange_B(int Id) {
        if (
            Id.Inside_Equal(
                _Tile.id.home.garden.hide.potting.orange_B.single.yellow,
                _Tile.id.home.garden.hide.potting.orange_B.rose.white
            )
        ) { return true; }
        return false;
    }
    public bool Term__Potting__Pot__Green_A(int Id) {
        if (
            Id.Inside_Equal(
                _Tile.id.home.garden.hide.potting.green_A.single.yellow,
                _Tile.id.home.garden.hide.potting.green_A.rose.white
            )
        ) { return true; }
        return false;
    }
    public bool Term__Potting__Pot__Blue_A(int Id) {
        if (
            Id.Inside_Equal(
                _Tile.id.home.garden.hide.potting.blue_A.single.yellow,
                _Tile.id.home.garden.hide.potting.blue_A.rose.white
            )
        ) { return true; }
        return false;
    }
    public bool Term__Potting__Pot__Purple_B(int Id) {
        if (
            Id.Inside_Equal(
                _Tile.id.home.garden.hide.potting.purple_B.single.yellow,
                _Tile.id.home.garden.hide.potting.purple_B.rose.white
            )
        ) { return true; }
        return false;
    }
    public bool Term__Potting__Pot__Pink_A(int Id) {
        if (
            Id.Inside_Equal(
                _Tile.id.home.garden.hide.potting.pink_A.single.yellow,
                _Tile.id.home.garden.hide.potting.pink_A.rose.white
            )
        ) { return true; }
        return false;
    }
    public bool Term__Potting__Pot__White(int Id) {
        if (
            Id.Inside_Equal(
                _Tile.id.home.garden.hide.potting.white.single.yellow,
                _Tile.id.home.garden.hide.potting.white.rose.white
            )
        ) { return true; }
        return false;
    }
    
    // Id / Flower
    public bool Term__Potting__Flower(int Id) {
        if (
            Term__Potting__Flower__Single(Id) ||
            Term__Potting__Flower__Step_2(Id) ||
            Term__Potting__Flower__Step_1(Id)
        ) { return true; }
        return false;
    }
    // Single
    public bool Term__Potting__Flower__Single(int Id) {
        if (
            Term__Potting__Flower__Single__Yellow(Id) ||
            Term__Potting__Flower__Single__White(Id) ||
            Term__Potting__Flower__Single__Red(Id) ||
            Term__Potting__Flower__Single__Green(Id) ||
            Term__Potting__Flower__Single__Blue(Id)
        ) { return true; }
        return false;
    }
    /// <summary>
    /// One id per pot color, eight in all. The orange_A id is the only one outside the hide branch,
    /// which is why Term__Potting__Pot__Orange_A names it separately.
    /// </summary>
    public bool Term__Potting__Flower__Single__Yellow(int Id) {
        if (
            Id == _Tile.id.home.garden.potting._orange_A.flower.single.yellow ||
            Id == _Tile.id.home.garden.hide.potting.red.single.yellow ||
            Id == _Tile.id.home.garden.hide.potting.orange_B.single.yellow ||
            Id == _Tile.id.home.garden.hide.potting.green_A.single.yellow ||
            Id == _Tile.id.home.garden.hide.potting.blue_A.single.yellow ||
            Id == _Tile.id.home.garden.hide.potting.purple_B.single.yellow ||
            Id == _Tile.id.home.garden.hide.potting.pink_A.single.yellow ||
            Id == _Tile.id.home.garden.hide.potting.white.single.yellow
        ) { return true; }
        return false;
    }
    /// <summary>
    /// Like every flower and rose list below, this uses the hide id of each pot color. The orange_A
    /// ids go through orange_A.flower, while the other pots go straight to their stage.
    /// </summary>
    public bool Term__Potting__Flower__Single__White(int Id) {
        if (
            Id == _Tile.id.home.garden.hide.potting.orange_A.flower.single.white ||
            Id == _Tile.id.home.garden.hide.potting.red.single.white ||
            Id == _Tile.id.home.garden.hide.potting.orange_B.single.white ||
            Id == _Tile.id.home.garden.hide.potting.green_A.single.white ||
            Id == _Tile.id.home.garden.hide.potting.blue_A.single.white ||
            Id == _Tile.id.home.garden.hide.potting.purple_B.single.white ||
            Id == _Tile.id.home.garden.hide.potting.pink_A.single.white ||
            Id == _Tile.id.home.garden.hide.potting.white.single.white
        ) { return true; }
        return false;
    }
    public bool Term__Potting__Flower__Single__Red(int Id) {
        if (
            Id == _Tile.id.home.garden.hide.potting.orange_A.flower.single.red ||
            Id == _Tile.id.home.garden.hide.potting.red.single.red ||
            Id == _Tile.id.home.garden.hide.potting.orange_B.single.red ||
            Id == _Tile.id.home.garden.hide.potting.green_A.single.red ||
            Id == _Tile.id.home.garden.hide.potting.blue_A.single.red ||
            Id == _Tile.id.home.garden.hide.potting.purple_B.single.red ||
            Id == _Tile.id.home.garden.hide.potting.pink_A.single.red ||
            Id == _Tile.id.home.garden.hide.potting.white.single.red
        ) { return true; }
        return false;
    }
    public bool Term__Potting__Flower__Single__Green(int Id) {
        if (
            Id == _Tile.id.home.garden.hide.potting.orange_A.flower.single.green ||
            Id == _Tile.id.home.garden.hide.potting.red.single.green ||
            Id == _Tile.id.home.garden.hide.potting.orange_B.single.green ||
            Id == _Tile.id.home.garden.hide.potting.green_A.single.green ||
            Id == _Tile.id.home.garden.hide.potting.blue_A.single.green ||
            Id == _Tile.id.home.garden.hide.potting.purple_B.single.green ||
            Id == _Tile.id.home.garden.hide.potting.pink_A.single.green ||
            Id == _Tile.id.home.garden.hide.potting.white.single.green
        ) { return true; }
        return false;
    }
    public bool Term__Potting__Flower__Single__Blue(int Id) {
        if (
            Id == _Tile.id.home.garden.hide.potting.orange_A.flower.single.blue ||
            Id == _Tile.id.home.garden.hide.potting.red.single.blue ||
            Id == _Tile.id.home.garden.hide.potting.orange_B.single.blue ||
            Id == _Tile.id.home.garden.hide.potting.green_A.single.blue ||
            Id == _Tile.id.home.garden.hide.potting.blue_A.single.blue ||
            Id == _Tile.id.home.garden.hide.potting.purple_B.single.blue ||
            Id == _Tile.id.home.garden.hide.potting.pink_A.single.blue ||
            Id == _Tile.id.home.garden.hide.potting.white.single.blue
        ) { return true; }
        return false;
    }
    
    // Step
    private bool Term__Potting__Flower__Step_2(int Id) {
        if (
            Term__Potting__Flower__Step_2__Yellow(Id) ||
            Term__Potting__Flower__Step_2__White(Id) ||
            Term__Potting__Flower__Step_2__Red(Id) ||
            Term__Potting__Flower__Step_2__Green(Id) ||
            Term__Potting__Flower__Step_2__Blue(Id)
        ) { return true; }
        return false;
    }
    /// <summary>
    /// A step_2 yellow id gets str_Step + "_2" + str_Yellow on sprite 0 in Potting__Set.
    /// </summary>
    public bool Term__Potting__Flower__Step_2__Yellow(int Id) {
        if (
            Id == _Tile.id.home.garden.hide.potting.orange_A.flower.step_2.yellow ||
            Id == _Tile.id.home.garden.hide.potting.red.step_2.yellow ||
            Id == _Tile.id.home.garden.hide.potting.orange_B.step_2.yellow ||
            Id == _Tile.id.home.garden.hide.potting.green_A.step_2.yellow ||
            Id == _Tile.id.home.garden.hide.potting.blue_A.step_2.yellow ||
            Id == _Tile.id.home.garden.hide.potting.purple_B.step_2.yellow ||
            Id == _Tile.id.home.garden.hide.potting.pink_A.step_2.yellow ||
            Id == _Tile.id.home.garden.hide.potting.white.step_2.yellow
        ) { return true; }
        return false;
    }
    public bool Term__Potting__Flower__Step_2__White(int Id) {
        if (
            Id == _Tile.id.home.garden.hide.potting.orange_A.flower.step_2.white ||
            Id == _Tile.id.home.garden.hide.potting.red.step_2.white ||
            Id == _Tile.id.home.garden.hide.potting.orange_B.step_2.white ||
            Id == _Tile.id.home.garden.hide.potting.green_A.step_2.white ||
            Id == _Tile.id.home.garden.hide.potting.blue_A.step_2.white ||
            Id == _Tile.id.home.garden.hide.potting.purple_B.step_2.white ||
            Id == _Tile.id.home.garden.hide.potting.pink_A.step_2.white ||
            Id == _Tile.id.home.garden.hide.potting.white.step_2.white
        ) { return true; }
        return false;
    }
    public bool Term__Potting__Flower__Step_2__Red(int Id) {
        if (
            Id == _Tile.id.home.garden.hide.potting.orange_A.flower.step_2.red ||
            Id == _Tile.id.home.garden.hide.potting.red.step_2.red ||
            Id == _Tile.id.home.garden.hide.potting.orange_B.step_2.red ||
            Id == _Tile.id.home.garden.hide.potting.green_A.step_2.red ||
            Id == _Tile.id.home.garden.hide.potting.blue_A.step_2.red ||
            Id == _Tile.id.home.garden.hide.potting.purple_B.step_2.red ||
            Id == _Tile.id.home.garden.hide.potting.pink_A.step_2.red ||
            Id == _Tile.id.home.garden.hide.potting.white.step_2.red
        ) { return true; }
        return false;
    }
    public bool Term__Potting__Flower__Step_2__Green(int Id) {
        if (
            Id == _Tile.id.home.garden.hide.potting.orange_A.flower.step_2.green ||
            Id == _Tile.id.home.garden.hide.potting.red.step_2.green ||
            Id == _Tile.id.home.garden.hide.potting.orange_B.step_2.green ||
            Id == _Tile.id.home.garden.hide.potting.green_A.step_2.green ||
            Id == _Tile.id.home.garden.hide.potting.blue_A.step_2.green ||
            Id == _Tile.id.home.garden.hide.potting.purple_B.step_2.green ||
            Id == _Tile.id.home.garden.hide.potting.pink_A.step_2.green ||
            Id == _Tile.id.home.garden.hide.potting.white.step_2.green
        ) { return true; }
        return false;
    }
    public bool Term__Potting__Flower__Step_2__Blue(int Id) {
        if (
            Id == _Tile.id.home.garden.hide.potting.orange_A.flower.step_2.blue ||
            Id == _Tile.id.home.garden.hide.potting.red.step_2.blue ||
            Id == _Tile.id.home.garden.hide.potting.orange_B.step_2.blue ||
            Id == _Tile.id.home.garden.hide.potting.green_A.step_2.blue ||
            Id == _Tile.id.home.garden.hide.potting.blue_A.step_2.blue ||
            Id == _Tile.id.home.garden.hide.potting.purple_B.step_2.blue ||
            Id == _Tile.id.home.garden.hide.potting.pink_A.step_2.blue ||
            Id == _Tile.id.home.garden.hide.potting.white.step_2.blue
        ) { return true; }
        return false;
    }
    /// <summary>
    /// Step_1 ids take the "_1" suffix in Potting__Set. As with step_2, their sprite is loaded by
    /// name alone, with no Flower__Step lookup.
    /// </summary>
    private bool Term__Potting__Flower__Step_1(int Id) {
        if (
            Term__Potting__Flower__Step_1__Yellow(Id) ||
            Term__Potting__Flower__Step_1__White(Id) ||
            Term__Potting__Flower__Step_1__Red(Id) ||
            Term__Potting__Flower__Step_1__Green(Id) ||
            Term__Potting__Flower__Step_1__Blue(Id)
        ) { return true; }
        return false;
    }
    public bool Term__Potting__Flower__Step_1__Yellow(int Id) {
        if (
            Id == _Tile.id.home.garden.hide.potting.orange_A.flower.step_1.yellow ||
            Id == _Tile.id.home.garden.hide.potting.red.step_1.yellow ||
            Id == _Tile.id.home.garden.hide.potting.orange_B.step_1.yellow ||
            Id == _Tile.id.home.garden.hide.potting.green_A.step_1.yellow ||
            Id == _Tile.id.home.garden.hide.potting.blue_A.step_1.yellow ||
            Id == _Tile.id.home.garden.hide.potting.purple_B.step_1.yellow ||
            Id == _Tile.id.home.garden.hide.potting.pink_A.step_1.yellow ||
            Id == _Tile.id.home.garden.hide.potting.white.step_1.yellow
        ) { return true; }
        return false;
    }
    public bool Term__Potting__Flower__Step_1__White(int Id) {
        if (
            Id == _Tile.id.home.garden.hide.potting.orange_A.flower.step_1.white ||
            Id == _Tile.id.home.garden.hide.potting.red.step_1.white ||
            Id == _Tile.id.home.garden.hide.potting.orange_B.step_1.white ||
            Id == _Tile.id.home.garden.hide.potting.green_A.step_1.white ||
            Id == _Tile.id.home.garden.hide.potting.blue_A.step_1.white ||
            Id == _Tile.id.home.garden.hide.potting.purple_B.step_1.white ||
            Id == _Tile.id.home.garden.hide.potting.pink_A.step_1.white ||
            Id == _Tile.id.home.garden.hide.potting.white.step_1.white
        ) { return true; }
        return false;
    }
    public bool Term__Potting__Flower__Step_1__Red(int Id) {
        if (
            Id == _Tile.id.home.garden.hide.potting.orange_A.flower.step_1.red ||
            Id == _Tile.id.home.garden.hide.potting.red.step_1.red ||
            Id == _Tile.id.home.garden.hide.potting.orange_B.step_1.red ||
            Id == _Tile.id.home.garden.hide.potting.green_A.step_1.red ||
            Id == _Tile.id.home.garden.hide.potting.blue_A.step_1.red ||
            Id == _Tile.id.home.garden.hide.potting.purple_B.step_1.red ||
            Id == _Tile.id.home.garden.hide.potting.pink_A.step_1.red ||
            Id == _Tile.id.home.garden.hide.potting.white.step_1.red
        ) { return true; }
        return false;
    }
    public bool Term__Potting__Flower__Step_1__Green(int Id) {
        if (
            Id == _Tile.id.home.garden.hide.potting.orange_A.flower.step_1.green ||
            Id == _Tile.id.home.garden.hide.potting.red.step_1.green ||
            Id == _Tile.id.home.garden.hide.potting.orange_B.step_1.green ||
            Id == _Tile.id.home.garden.hide.potting.green_A.step_1.green ||
            Id == _Tile.id.home.garden.hide.potting.blue_A.step_1.green ||
            Id == _Tile.id.home.garden.hide.potting.purple_B.step_1.green ||
            Id == _Tile.id.home.garden.hide.potting.pink_A.step_1.green ||
            Id == _Tile.id.home.garden.hide.potting.white.step_1.green
        ) { return true; }
        return false;
    }
    public bool Term__Potting__Flower__Step_1__Blue(int Id) {
        if (
            Id == _Tile.id.home.garden.hide.potting.orange_A.flower.step_1.blue ||
            Id == _Tile.id.home.garden.hide.potting.red.step_1.blue ||
            Id == _Tile.id.home.garden.hide.potting.orange_B.step_1.blue ||
            Id == _Tile.id.home.garden.hide.potting.green_A.step_1.blue ||
            Id == _Tile.id.home.garden.hide.potting.blue_A.step_1.blue ||
            Id == _Tile.id.home.garden.hide.potting.purple_B.step_1.blue ||
            Id == _Tile.id.home.garden.hide.potting.pink_A.step_1.blue ||
            Id == _Tile.id.home.garden.hide.potting.white.step_1.blue
        ) { return true; }
        return false;
    }
    
    // Id / Rose
    public bool Term__Potting__Rose(int Id) {
        if (
            Term__Potting__Rose__Red(Id) ||
            Term__Potting__Rose__Pink(Id) ||
            Term__Potting__Rose__Yellow(Id) ||
            Term__Potting__Rose__White(Id)
        ) { return true; }
        return false;
    }
    /// <summary>
    /// A rose red id adds only str_Red to sprite 0, with no stage prefix.
    /// </summary>
    public bool Term__Potting__Rose__Red(int Id) {
        if (
            Id == _Tile.id.home.garden.hide.potting.orange_A.rose.red ||
            Id == _Tile.id.home.garden.hide.potting.red.rose.red ||
            Id == _Tile.id.home.garden.hide.potting.orange_B.rose.red ||
            Id == _Tile.id.home.garden.hide.potting.green_A.rose.red ||
            Id == _Tile.id.home.garden.hide.potting.blue_A.rose.red ||
            Id == _Tile.id.home.garden.hide.potting.purple_B.rose.red ||
            Id == _Tile.id.home.garden.hide.potting.pink_A.rose.red ||
            Id == _Tile.id.home.garden.hide.potting.white.rose.red
        ) { return true; }
        return false;
    }
    public bool Term__Potting__Rose__Pink(int Id) {
        if (
            Id == _Tile.id.home.garden.hide.potting.orange_A.rose.pink ||
            Id == _Tile.id.home.garden.hide.potting.red.rose.pink ||
            Id == _Tile.id.home.garden.hide.potting.orange_B.rose.pink ||
            Id == _Tile.id.home.garden.hide.potting.green_A.rose.pink ||
            Id == _Tile.id.home.garden.hide.potting.blue_A.rose.pink ||
            Id == _Tile.id.home.garden.hide.potting.purple_B.rose.pink ||
            Id == _Tile.id.home.garden.hide.potting.pink_A.rose.pink ||
            Id == _Tile.id.home.garden.hide.potting.white.rose.pink
        ) { return true; }
        return false;
    }
    public bool Term__Potting__Rose__Yellow(int Id) {
        if (
            Id == _Tile.id.home.garden.hide.potting.orange_A.rose.yellow ||
            Id == _Tile.id.home.garden.hide.potting.red.rose.yellow ||
            Id == _Tile.id.home.garden.hide.potting.orange_B.rose.yellow ||
            Id == _Tile.id.home.garden.hide.potting.green_A.rose.yellow ||
            Id == _Tile.id.home.garden.hide.potting.blue_A.rose.yellow ||
            Id == _Tile.id.home.garden.hide.potting.purple_B.rose.yellow ||
            Id == _Tile.id.home.garden.hide.potting.pink_A.rose.yellow ||
            Id == _Tile.id.home.garden.hide.potting.white.rose.yellow
        ) { return true; }
        return false;
    }
    public bool Term__Potting__Rose__White(int Id) {
        if (
            Id == _Tile.id.home.garden.hide.potting.orange_A.rose.white ||
            Id == _Tile.id.home.garden.hide.potting.red.rose.white ||
            Id == _Tile.id.home.garden.hide.potting.orange_B.rose.white ||
            Id == _Tile.id.home.garden.hide.potting.green_A.rose.white ||
            Id == _Tile.id.home.garden.hide.potting.blue_A.rose.white ||
            Id == _Tile.id.home.garden.hide.potting.purple_B.rose.white ||
            Id == _Tile.id.home.garden.hide.potting.pink_A.rose.white ||
            Id == _Tile.id.home.garden.hide.potting.white.rose.white
        ) { return true; }
        return false;
    }

    /// <summary>
    /// Only single green and single blue flowers switch on the light effect in Potting. Growth
    /// steps and roses never do.
    /// </summary>
    public bool Term__Potting__Light(int Id) {
        if (
            Term__Potting__Flower__Single__Green(Id) ||
            Term__Potting__Flower__Single__Blue(Id)
        ) { return true; }
        return false;
    }
    
    /// <summary>
    /// Placed-tile path. It may set the tile effect, then calls Potting__Set with the current step
    /// of the flower animation and the tile's X and Y. Only the single-flower sprite reads those
    /// three values.
    /// </summary>
    public void Potting(
        Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y,
        int I, int J, int Id
    ) {
        // Set__Term__Tile_Effect
        if (Term__Potting__Light(Id)) {
            // Writes the effect of this exact tile from Term_Light_Tile_Effect(Y). For ids that
            // fail the light test the tile's effect is not touched here.
            MyBehaviour.Active(ref Tiles[X, Y, Depth].effect,
                ts.effect.Term_Light_Tile_Effect(Y));
        }
        
        // The step comes from ts.animation.types at the flower animation id, so every placed
        // single flower is drawn at the same animation step.
        Potting__Set(
            Id,
            ts.animation.types[ts.animation._id.flower].step,
            X, Y
        );
    }
    
    /// <summary>
    /// Path with no tile position. The defaults Step 1, X 0 and Y 0 apply, so a single flower's
    /// sprite comes from Flower__Step(0, 0, 1).
    /// </summary>
    public void Potting__Slot(int Id) {
        Potting__Set(Id);
    }
    
    /// <summary>
    /// Two sprites: index 0 is the plant, made of a combine base name plus a suffix, and index 1 is
    /// the pot. The first of nineteen checks that matches gives the plant suffix. Example: a
    /// red-pot step_1 blue id fails the single and step_2 tests, matches Step_1__Blue and gets
    /// str_Step + "_1" + str_Blue.
    /// </summary>
    private void Potting__Set(int Id, int Step = 1, int X = 0, int Y = 0) {
        ts.Tile_Reset_Multi(Id, 2);

        int Sprite_Id = 0;
        if (Term__Potting__Flower(Id)) {
            // Every flower stage shares ts._combine._flower's base name, and roses use
            // ts._combine._rose. Only the suffix added next tells stage and color apart.
            ts._Set_Sprite_Name(ts._combine._flower.sprite_Name, Sprite_Id);
        } else if (Term__Potting__Rose(Id)) {
            ts._Set_Sprite_Name(ts._combine._rose.sprite_Name, Sprite_Id);
        }
        if (Term__Potting__Flower__Single__Yellow(Id)) {
            ts._String_Add(str_Single + str_Yellow);
        } else if (Term__Potting__Flower__Single__White(Id)) {
            ts._String_Add(str_Single + str_White);
        } else if (Term__Potting__Flower__Single__Red(Id)) {
            ts._String_Add(str_Single + str_Red);
        } else if (Term__Potting__Flower__Single__Green(Id)) {
            ts._String_Add(str_Single + str_Green);
        } else if (Term__Potting__Flower__Single__Blue(Id)) {
            ts._String_Add(str_Single + str_Blue);
        } else if (Term__Potting__Flower__Step_2__Yellow(Id)) {
            ts._String_Add(str_Step + "_2" + str_Yellow);
        } else if (Term__Potting__Flower__Step_2__White(Id)) {
            ts._String_Add(str_Step + "_2" + str_White);
        } else if (Term__Potting__Flower__Step_2__Red(Id)) {
            ts._String_Add(str_Step + "_2" + str_Red);
        } else if (Term__Potting__Flower__Step_2__Green(Id)) {
            ts._String_Add(str_Step + "_2" + str_Green);
        } else if (Term__Potting__Flower__Step_2__Blue(Id)) {
            ts._String_Add(str_Step + "_2" + str_Blue);
        } else if (Term__Potting__Flower__Step_1__Yellow(Id)) {
            ts._String_Add(str_Step + "_1" + str_Yellow);
        } else if (Term__Potting__Flower__Step_1__White(Id)) {
            ts._String_Add(str_Step + "_1" + str_White);
        } else if (Term__Potting__Flower__Step_1__Red(Id)) {
            ts._String_Add(str_Step + "_1" + str_Red);
        } else if (Term__Potting__Flower__Step_1__Green(Id)) {
            ts._String_Add(str_Step + "_1" + str_Green);
        } else if (Term__Potting__Flower__Step_1__Blue(Id)) {
            ts._String_Add(str_Step + "_1" + str_Blue);
        } else if (Term__Potting__Rose__Red(Id)) {
            ts._String_Add(str_Red);
        } else if (Term__Potting__Rose__Pink(Id)) {
            ts._String_Add(str_Pink);
        } else if (Term__Potting__Rose__Yellow(Id)) {
            ts._String_Add(str_Yellow);
        } else if (Term__Potting__Rose__White(Id)) {
            ts._String_Add(str_White);
        }
        // Lifts the plant object by combine_Position_Y, which is 3. The pot object keeps its
        // place.
        PosAddY(ts.tp.objs[Sprite_Id], _potting.combine_Position_Y);
        if (Term__Potting__Flower__Single(Id)) {
            // Single flowers pass a tile id from Flower__Step(X, Y, Step) to Sprite_Refresh. Steps
            // and roses are refreshed by name alone.
            int Tile_Id = ts._nature_Object.Flower__Step(X, Y, Step);
            MyBehaviour.Sprite_Refresh(ref ts.tp.sprites[Sprite_Id],
                ts.tp.sprite_Names[Sprite_Id], Tile_Id);
        } else {
            MyBehaviour.Sprite_Refresh(ref ts.tp.sprites[Sprite_Id],
                ts.tp.sprite_Names[Sprite_Id]);
        }

        // The index is set straight to 1, so the pot is always the second sprite whatever branch
        // ran above.
        Sprite_Id = 1;
        ts._Set_Sprite_Name(_potting.sprite_Name, Sprite_Id);
        // The pot color is written into the sprite name. For example, an orange_B pot adds
        // str_Orange + str_B. An id in no pot block keeps only the base pot name.
        if (Term__Potting__Pot__Orange_A(Id)) {
            ts._String_Add(str_Orange + str_A, Sprite_Id);
        } else if (Term__Potting__Pot__Red(Id)) {
            ts._String_Add(str_Red, Sprite_Id);
        } else if (Term__Potting__Pot__Orange_B(Id)) {
            ts._String_Add(str_Orange + str_B, Sprite_Id);
        } else if (Term__Potting__Pot__Green_A(Id)) {
            ts._String_Add(str_Green + str_A, Sprite_Id);
        } else if (Term__Potting__Pot__Blue_A(Id)) {
            ts._String_Add(str_Blue + str_A, Sprite_Id);
        } else if (Term__Potting__Pot__Purple_B(Id)) {
            ts._String_Add(str_Purple + str_B, Sprite_Id);
        } else if (Term__Potting__Pot__Pink_A(Id)) {
            ts._String_Add(str_Pink + str_A, Sprite_Id);
        } else if (Term__Potting__Pot__White(Id)) {
            ts._String_Add(str_White, Sprite_Id);
        }
        MyBehaviour.Sprite_Refresh(ref ts.tp.sprites[Sprite_Id],
            ts.tp.sprite_Names[Sprite_Id]);
        // The pot is tinted white for every color, because its color comes from the name suffix
        // and not from a tint.
        ts._Sprite_Color(_Palette.white, Sprite_Id);
    }
    
    /// <summary> ***** Home__Garden ***** </summary>
    /// <summary> - Watering_Can
    /// </summary>
    public bool Term__Watering_Can(int Id) {
        if (
            Term__Watering_Can__Direction__Right(Id) ||
            Term__Watering_Can__Direction__Left(Id)
        ) { return true; }
        return false;
    }
    
    /// <summary>
    /// Right-facing cans are the block from red.right to pink_A.right. Left-facing ones sit under
    /// hide, from red.left to pink_A.left, and are tested the same way.
    /// </summary>
    private bool Term__Watering_Can__Direction__Right(int Id) {
        if (Id.Inside_Equal(
            _Tile.id.home.garden.watering_Can.red.right,
            _Tile.id.home.garden.watering_Can.pink_A.right
        )) { return true; }
        return false;
    }
    
    private bool Term__Watering_Can__Direction__Left(int Id) {
        if (Id.Inside_Equal(
            _Tile.id.home.garden.hide.watering_Can.red.left,
            _Tile.id.home.garden.hide.watering_Can.pink_A.left
        )) { return true; }
        return false;
    }
    
    /// <summary>
    /// Each color test pairs the left and the right id of one color, so it holds for either facing.
    /// </summary>
    public bool Term__Watering_Can__Color__Red(int Id) {
        if (Id == _Tile.id.home.garden.hide.watering_Can.red.left ||
            Id == _Tile.id.home.garden.watering_Can.red.right)
        { return true; }
        return false;
    }
    
    public bool Term__Watering_Can__Color__Orange_A(int Id) {
        if (Id == _Tile.id.home.garden.hide.watering_Can.orange_A.left ||
            Id == _Tile.id.home.garden.watering_Can.orange_A.right)
        { return true; }
        return false;
    }
    
    public bool Term__Watering_Can__Color__Yellow(int Id) {
        if (Id == _Tile.id.home.garden.hide.watering_Can.yellow.left ||
            Id == _Tile.id.home.garden.watering_Can.yellow.right)
        { return true; }
        return false;
    }
    
    public bool Term__Watering_Can__Color__Green_A(int Id) {
        if (Id == _Tile.id.home.garden.hide.watering_Can.green_A.left ||
            Id == _Tile.id.home.garden.watering_Can.green_A.right)
        { return true; }
        return false;
    }
    
    public bool Term__Watering_Can__Color__Blue_A(int Id) {
        if (Id == _Tile.id.home.garden.hide.watering_Can.blue_A.left ||
            Id == _Tile.id.home.garden.watering_Can.blue_A.right)
        { return true; }
        return false;
    }
    
    public bool Term__Watering_Can__Color__Purple_B(int Id) {
        if (Id == _Tile.id.home.garden.hide.watering_Can.purple_B.left ||
            Id == _Tile.id.home.garden.watering_Can.purple_B.right)
        { return true; }
        return false;
    }
    
    public bool Term__Watering_Can__Color__Pink_A(int Id) {
        if (Id == _Tile.id.home.garden.hide.watering_Can.pink_A.left ||
            Id == _Tile.id.home.garden.watering_Can.pink_A.right)
        { return true; }
        return false;
    }

    /// <summary> - Coat_Hanger
    /// </summary>
    public bool Term__Coat_Hanger__Pole(int Id) {
        if (
            Term__Coat_Hanger__Pole__Type__Rope(Id) ||
            Term__Coat_Hanger__Pole__Type__Furcal(Id)
        ) { return true; }
        return false;
    }
    
    /// <summary>
    /// Rope poles, bounded by rope.brown_B and rope.grey. The type decides the Rope or Furcal
    /// suffix on Single and Top pole pieces and on their line pieces.
    /// </summary>
    private bool Term__Coat_Hanger__Pole__Type__Rope(int Id) {
        if (Id.Inside_Equal(
            _Tile.id.home.garden.coat_Hanger.pole.rope.brown_B,
            _Tile.id.home.garden.coat_Hanger.pole.rope.grey
        )) { return true; }
        return false;
    }
    
    private bool Term__Coat_Hanger__Pole__Type__Furcal(int Id) {
        if (Id.Inside_Equal(
            _Tile.id.home.garden.coat_Hanger.pole.furcal.brown_B,
            _Tile.id.home.garden.coat_Hanger.pole.furcal.grey
        )) { return true; }
        return false;
    }

    /// <summary>
    /// The color tests ignore the type. Rope and furcal poles of the same color count as neighbors,
    /// so mixed types stack as one column in the check.
    /// </summary>
    private bool Term__Coat_Hanger__Pole__Color__Brown_B(int Id) {
        if (Id == _Tile.id.home.garden.coat_Hanger.pole.rope.brown_B ||
            Id == _Tile.id.home.garden.coat_Hanger.pole.furcal.brown_B)
        { return true; }
        return false;
    }
    private bool Term__Coat_Hanger__Pole__Color__Grey(int Id) {
        if (Id == _Tile.id.home.garden.coat_Hanger.pole.rope.grey ||
            Id == _Tile.id.home.garden.coat_Hanger.pole.furcal.grey)
        { return true; }
        return false;
    }
    
    /// <summary>
    /// Scans the neighbors, sets the collider, then draws. Example: a pole with a same-color pole
    /// above, none below and no line beside it gets y_Top only. Its collider is then empty and it
    /// draws the Bottom piece.
    /// </summary>
    private void Coat_Hanger__Pole(
        Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y,
        int I, int J, int Id) {
        // The same two setup calls open Coat_Hanger__Pole__Slot. Here they run before the scan
        // sets any flags.
        ts.Same_Container(4);
        ts.Same_Slot_Omni();

        // Stays 0 unless the scan finds a usable line. It goes to Coat_Hanger__Line__Color for the
        // pole's line sprite.
        int Line_Id = 0;
        Coat_Hanger__Pole__Check(Tiles, Depth, X, Y, Id, ref Line_Id);
        // The collider is a platform when nothing of the same color is above, or when a line meets
        // the pole on either side. Only a pole with a pole above and no line gets an empty
        // collider. Example: the top pole of a two-high column gets a platform.
        if (!ts.tp.term[ts.tp.y_Top] || ts.tp.term[ts.tp.x_Left] || ts.tp.term[ts.tp.x_Right]) {
            mag.tile.Collider__Set(X, Y, Depth, mag.tile._collider.platform);
        } else {
            mag.tile.Collider__Set(X, Y, Depth, mag.tile._collider.empty);
        }
        // Set reads the flags the scan has just written, so the scan must run first.
        Coat_Hanger__Pole__Set(Id, Line_Id);
    }

    /// <summary>
    /// Sets y_Top, y_Bottom, x_Left and x_Right in ts.tp.term and picks the line id. A vertical
    /// neighbor must be a pole of the same color. A horizontal neighbor may be a line of either
    /// color. The method only sets flags to true, apart from the mismatch case below.
    /// </summary>
    private void Coat_Hanger__Pole__Check(
        Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y,
        int Id, ref int Line_Id) {
        // Y
        int Temp = Y + 1;
        // Rows outside the world are skipped, so a pole on the top row never gets y_Top and a pole
        // on the bottom row never gets y_Bottom.
        if (mag.tile.Inside__World__Y(Temp)) {
            int Tile_Id = Tiles[X, Temp, Depth].id;
            // Nested form: a brown_B pole never goes on to the grey test, even when its neighbor
            // is not brown_B.
            if (Term__Coat_Hanger__Pole__Color__Brown_B(Id)) {
                if (Term__Coat_Hanger__Pole__Color__Brown_B(Tile_Id)) {
                    True(ref ts.tp.term[ts.tp.y_Top]);
                }
            } else if (
                Term__Coat_Hanger__Pole__Color__Grey(Id) &&
                Term__Coat_Hanger__Pole__Color__Grey(Tile_Id)
            ) {
                True(ref ts.tp.term[ts.tp.y_Top]);
            }
        }
        // Same color rule as above, this time for the row below, which sets y_Bottom.
        Temp = Y - 1;
        if (mag.tile.Inside__World__Y(Temp)) {
            int Tile_Id = Tiles[X, Temp, Depth].id;
            if (Term__Coat_Hanger__Pole__Color__Brown_B(Id)) {
                if (Term__Coat_Hanger__Pole__Color__Brown_B(Tile_Id)) {
                    True(ref ts.tp.term[ts.tp.y_Bottom]);
                }
            } else if (
                Term__Coat_Hanger__Pole__Color__Grey(Id) &&
                Term__Coat_Hanger__Pole__Color__Grey(Tile_Id)
            ) {
                True(ref ts.tp.term[ts.tp.y_Bottom]);
            }
        }
        
        // X
        ts.Check_Same_Left_Loop(X);
        int Left_Id = Tiles[ts.tp.loop.x_Left._1, Y, Depth].id;
        if (Term__Coat_Hanger__Line(Left_Id)) {
            True(ref ts.tp.term[ts.tp.x_Left]);
        }
        // The right side works the same way, through Check_Same_Right_Loop and
        // ts.tp.loop.x_Right._1.
        ts.Check_Same_Right_Loop(X);
        int Right_Id = Tiles[ts.tp.loop.x_Right._1, Y, Depth].id;
        if (Term__Coat_Hanger__Line(Right_Id)) {
            True(ref ts.tp.term[ts.tp.x_Right]);
        }
        // When both sides have lines, they must be the same id. Example: brown_B on the left and
        // grey on the right clears both flags, so no line sprite is drawn and the collider then
        // depends only on the pole above.
        if (ts.tp.term[ts.tp.x_Left] && ts.tp.term[ts.tp.x_Right]) {
            if (Left_Id == Right_Id) {
                Set(ref Line_Id, Left_Id);
            } else {
                False(ref ts.tp.term[ts.tp.x_Left]);
                False(ref ts.tp.term[ts.tp.x_Right]);
            }
        } else if (ts.tp.term[ts.tp.x_Left] && !ts.tp.term[ts.tp.x_Right]) {
            Set(ref Line_Id, Left_Id);
        } else if (!ts.tp.term[ts.tp.x_Left] && ts.tp.term[ts.tp.x_Right]) {
            Set(ref Line_Id, Right_Id);
        }
    }
    
    /// <summary>
    /// Draws a pole without a scan. The flags that Set reads are whatever ts.tp.term holds after
    /// the two setup calls, and Line_Id takes its default of 0.
    /// </summary>
    public void Coat_Hanger__Pole__Slot(int Id) {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();

        Coat_Hanger__Pole__Set(Id);
    }
    
    /// <summary>
    /// Sprite 0 is the pole and sprite 1 is the line. The vertical flags choose the pole shape.
    /// Only the Single and Top shapes, which have no pole above, get a Rope or Furcal suffix, so
    /// Middle and Bottom pieces are the same for both types.
    /// </summary>
    private void Coat_Hanger__Pole__Set(int Id, int Line_Id = 0) {
        ts.Tile_Reset_Multi(Id, 2);

        int Sprite_Id = 0;
        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.pole, Sprite_Id);  Sprite_Id++;
        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.line, Sprite_Id); Sprite_Id++;

        // Neither neighbor gives Single, only a pole below gives Top, both give Middle, and only a
        // pole above gives Bottom.
        if (!ts.tp.term[ts.tp.y_Top] && !ts.tp.term[ts.tp.y_Bottom]) {
            ts._String_Add(str_Single);
            Coat_Hanger__Pole__Set__Pole__Type(Id);
        } else if (!ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom]) {
            ts._String_Add(str_Top);
            Coat_Hanger__Pole__Set__Pole__Type(Id);
        } else if (ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom]) {
            ts._String_Add(str_Middle);
        } else if (ts.tp.term[ts.tp.y_Top] && !ts.tp.term[ts.tp.y_Bottom]) {
            ts._String_Add(str_Bottom);
        }
        // The pole sprite is loaded now. The line sprite is loaded only inside the branch below,
        // after its name is finished.
        MyBehaviour.Sprite_Refresh(ref ts.tp.sprites[0],
            ts.tp.sprite_Names[0]);
        
        // The pole is tinted _brown.b._2 or _grey._50 from its own id. Its line is tinted
        // separately from the neighbor line's id.
        if (Term__Coat_Hanger__Pole__Color__Brown_B(Id)) {
            ts._Sprite_Color(_Palette._brown.b._2, 0);
        } else if (Term__Coat_Hanger__Pole__Color__Grey(Id)) {
            ts._Sprite_Color(_Palette._grey._50, 0);
        }
        // With no line on either side, sprite 1 keeps its base line name but is neither refreshed
        // nor tinted.
        if (ts.tp.term[ts.tp.x_Left] || ts.tp.term[ts.tp.x_Right]) {
            if (ts.tp.term[ts.tp.x_Left] && ts.tp.term[ts.tp.x_Right]) {
                ts._String_Add(str_Middle, 1);
            } else if (!ts.tp.term[ts.tp.x_Left] && ts.tp.term[ts.tp.x_Right]) {
                ts._String_Add(str_Left, 1);
            } else if (ts.tp.term[ts.tp.x_Left] && !ts.tp.term[ts.tp.x_Right]) {
                ts._String_Add(str_Right, 1);
            }
            Coat_Hanger__Pole__Set__Line__Type(Id);
            MyBehaviour.Sprite_Refresh(ref ts.tp.sprites[1],
                ts.tp.sprite_Names[1]);
            // The line color follows the neighbor line id found in the scan, not the pole's own
            // color.
            Coat_Hanger__Line__Color(Line_Id, 1);
        }
    }
    
    /// <summary>
    /// Adds the pole type to sprite 0. An id of neither type adds nothing.
    /// </summary>
    private void Coat_Hanger__Pole__Set__Pole__Type(int Id) {
        if (Term__Coat_Hanger__Pole__Type__Rope(Id)) {
            ts._String_Add(str_Rope, 0);
        } else if (Term__Coat_Hanger__Pole__Type__Furcal(Id)) {
            ts._String_Add(str_Furcal, 0);
        }
    }
    
    /// <summary>
    /// The two conditions together mean no pole above. In that case the line type follows the pole
    /// type. Middle and Bottom pieces always get the rope line, even on a furcal pole.
    /// </summary>
    private void Coat_Hanger__Pole__Set__Line__Type(int Id) {
        int i = 1;
        if (!ts.tp.term[ts.tp.y_Top] && !ts.tp.term[ts.tp.y_Bottom] ||
            !ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom]
        ) {
            if (Term__Coat_Hanger__Pole__Type__Rope(Id)) {
                ts._String_Add(str_Rope, i);
            } else if (Term__Coat_Hanger__Pole__Type__Furcal(Id)) {
                ts._String_Add(str_Furcal, i);
            }
        } else { ts._String_Add(str_Rope, i); }
    }

    /// <summary> - Line
    /// </summary>
    public bool Term__Coat_Hanger__Line(int Id) {
        if (Id.Inside_Equal(
            _Tile.id.home.garden.coat_Hanger.line.brown_B,
            _Tile.id.home.garden.coat_Hanger.line.grey
        )) { return true; }
        return false;
    }
    
    public bool Term__Coat_Hanger__Line__Brown_B(int Id) {
        if (Id == _Tile.id.home.garden.coat_Hanger.line.brown_B)
        { return true; }
        return false;
    }
    
    public bool Term__Coat_Hanger__Line__Grey(int Id) {
        if (Id == _Tile.id.home.garden.coat_Hanger.line.grey)
        { return true; }
        return false;
    }
    
    /// <summary>
    /// A line tile always draws one single piece on sprite 0, tinted from its own id. It does not
    /// look at its neighbors.
    /// </summary>
    public void Coat_Hanger__Line(int Id) {
        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.line + str_Single);
        ts._Sprite_Refresh();

        Coat_Hanger__Line__Color(Id, 0);
    }
    
    /// <summary>
    /// Brown_B lines use _brown.b._1 and grey lines use _grey._30. Any other id makes no color
    /// call, which is what the pole slot path's default Line_Id of 0 leads to unless 0 is a line
    /// id.
    /// </summary>
    public void Coat_Hanger__Line__Color(int Line_Id, int Sprite_Id = 0) {
        if (Term__Coat_Hanger__Line__Brown_B(Line_Id)) {
            ts._Sprite_Color(_Palette._brown.b._1, Sprite_Id);
        } else if (Term__Coat_Hanger__Line__Grey(Line_Id)) {
            ts._Sprite_Color(_Palette._grey._30, Sprite_Id);
        }
    }
    
    /// <summary>
    /// Checks the line layer at the same X and Y. The layer is the depth that _Tile.tiles records
    /// for the brown_B line id, and a line of either color found there sets is_Joint. Nothing here
    /// clears the flag, so callers clear it first.
    /// </summary>
    private void Coat_Hanger__Check__Line(
        Tile__Manager.Tile[,,] Tiles, int X, int Y
    ) {
        int Check_Id = _Tile.id.home.garden.coat_Hanger.line.brown_B;
        int Line_Id = Tiles[X, Y, _Tile.tiles[Check_Id].depth].id;
        if (Term__Coat_Hanger__Line(Line_Id)) {
            True(ref ts.tp.is_Joint);
        }
    }
    
    /// <summary>
    /// Every hanger piece on sprite 0 is tinted _brown.b._2. Id is not read.
    /// </summary>
    private void Coat_Hanger__Hanger__Color(int Id) {
        ts._Sprite_Color(_Palette._brown.b._2, 0);
    }

    /// <summary> - Empty
    /// </summary>
    public bool Term__Coat_Hanger__Empty(int Id) {
        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.empty)
        { return true; }
        return false;
    }
    
    /// <summary>
    /// is_Joint is cleared before the line lookup so that a value left in ts.tp by an earlier tile
    /// cannot carry over. Every garment handler below follows the same order.
    /// </summary>
    private void Coat_Hanger__Empty(
        Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y,
        int I, int J, int Id) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Check__Line(Tiles, X, Y);
        Coat_Hanger__Empty__Set(Id);
    }
    
    /// <summary>
    /// Slot path: the hanger is never joined, because no line lookup is done.
    /// </summary>
    public void Coat_Hanger__Empty__Slot(int Id) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Empty__Set(Id);
    }
    
    /// <summary>
    /// A single-sprite item. It does no Tile_Reset_Multi and uses the full hanger name, adds the
    /// joint naming, does one refresh, then applies the brown tint and shifts ts.tp.obj by offset_X
    /// (0.5).
    /// </summary>
    private void Coat_Hanger__Empty__Set(int Id) {
        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.full);
        // Joint naming runs after the base name is set and before the refresh, so the loaded
        // sprite uses the name it produces.
        ts.name.Joint(0);
        ts._Sprite_Refresh();

        Coat_Hanger__Hanger__Color(Id);
        PosAddX(ts.tp.obj, _coat_Hanger.position.offset_X);
    }
    
    /// <summary> - Shirt
    /// </summary>
    public bool Term__Coat_Hanger__Shirt(int Id) {
        if (Id.Inside_Equal(
            _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.white,
            _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.grey
        )) { return true; }
        return false;
    }
    
    /// <summary>
    /// Placed-tile path for shirts: clear is_Joint, look for a line under the hanger, then build
    /// the sprites.
    /// </summary>
    private void Coat_Hanger__Shirt(
        Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y,
        int I, int J, int Id) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Check__Line(Tiles, X, Y);
        Coat_Hanger__Shirt__Set(Id);
    }
    
    /// <summary>
    /// Without a tile position there is no line lookup, so the shirt's hanger always takes the
    /// unjoined name.
    /// </summary>
    public void Coat_Hanger__Shirt__Slot(int Id) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Shirt__Set(Id);
    }
    
    /// <summary>
    /// Sprite 0 is the top hanger piece with joint naming, and sprite 1 is the shirt. Only yellow
    /// gets its own sprite, through the str_Yellow suffix, and it is tinted white. Every other
    /// color tints the base shirt sprite.
    /// </summary>
    private void Coat_Hanger__Shirt__Set(int Id) {
        ts.Tile_Reset_Multi(Id, 2);
        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.top);
        // Joint naming is applied to the name stored at index 0 by reference, before both sprites
        // are refreshed together.
        ts.name.Joint(ref ts.tp.sprite_Names[0]);
        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.shirt, 1);
        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.yellow) {
            ts._String_Add(str_Yellow, 1);
        }
        ts._Sprites_Refresh();

        Coat_Hanger__Hanger__Color(Id);
        // Both objects move by offset_X, so the shirt stays lined up with its hanger.
        PosAddsX(ts.tp.objs, _coat_Hanger.position.offset_X);
        int i = 1;
        // Colors are matched by exact id. An id inside the block that none of these branches names
        // makes no color call on sprite 1.
        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.white) {
            ts._Sprite_Color(_Palette.white, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.red) {
            ts._Sprite_Color(_Palette.red, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.orange_A) {
            ts._Sprite_Color(_Palette._orange.a._3, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.orange_B) {
            ts._Sprite_Color(_Palette._orange.b._3, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.yellow) {
            ts._Sprite_Color(_Palette.white, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.green_A) {
            ts._Sprite_Color(_Palette._green.a._3, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.green_B) {
            ts._Sprite_Color(_Palette._green.b._3, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.greenblue) {
            ts._Sprite_Color(_Palette._greenblue._2, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.blue_A) {
            ts._Sprite_Color(_Palette._blue.a._2, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.blue_B) {
            ts._Sprite_Color(_Palette._blue.b._3, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.purple_B) {
            ts._Sprite_Color(_Palette._purple.b._2, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.pink_B) {
            ts._Sprite_Color(_Palette._pink.b._1, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.brown_A) {
            ts._Sprite_Color(_Palette._brown.a._2, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.brown_B) {
            ts._Sprite_Color(_Palette._brown.b._2, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.black) {
            ts._Sprite_Color(_Palette._grey._85, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.grey) {
            ts._Sprite_Color(_Palette._grey._50, i);
        }
    }
    
    /// <summary> - Trousers
    /// </summary>
    public bool Term__Coat_Hanger__Trousers(int Id) {
        if (Id.Inside_Equal(
            _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.blue_B_Light,
            _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.white
        )) { return true; }
        return false;
    }
    
    private void Coat_Hanger__Trousers(
        Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y,
        int I, int J, int Id
    ) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Check__Line(Tiles, X, Y);
        Coat_Hanger__Trousers__Set(Id);
    }
    
    public void Coat_Hanger__Trousers__Slot(int Id) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Trousers__Set(Id);
    }
    
    /// <summary>
    /// Full hanger plus trousers. Sprite 1's name is assigned directly into ts.tp.sprite_Names
    /// rather than through _Set_Sprite_Name, before both sprites are refreshed.
    /// </summary>
    private void Coat_Hanger__Trousers__Set(int Id) {
        ts.Tile_Reset_Multi(Id, 2);
        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.full);
        ts.name.Joint(ref ts.tp.sprite_Names[0]);
        ts.tp.sprite_Names[1] = _coat_Hanger.sprite_Name.trousers;
        ts._Sprites_Refresh();

        Coat_Hanger__Hanger__Color(Id);
        PosAddsX(ts.tp.objs, _coat_Hanger.position.offset_X);
        int i = 1;
        // The two blues differ only by palette step: blue_B_Light uses _blue.b._2 and blue_B_Dark
        // uses _blue.b._3.
        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.blue_B_Light) {
            ts._Sprite_Color(_Palette._blue.b._2, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.blue_B_Dark) {
            ts._Sprite_Color(_Palette._blue.b._3, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.brown_A) {
            ts._Sprite_Color(_Palette._brown.a._2, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.brown_B) {
            ts._Sprite_Color(_Palette._brown.b._2, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.black) {
            ts._Sprite_Color(_Palette._grey._85, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.grey) {
            ts._Sprite_Color(_Palette._grey._50, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.white) {
            ts._Sprite_Color(_Palette.white, i);
        }
    }
    
    /// <summary> - Shorts
    /// </summary>
    public bool Term__Coat_Hanger__Shorts(int Id) {
        if (Id.Inside_Equal(
            _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.red,
            _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.white
        )) { return true; }
        return false;
    }
    
    private void Coat_Hanger__Shorts(
        Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y,
        int I, int J, int Id
    ) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Check__Line(Tiles, X, Y);
        Coat_Hanger__Shorts__Set(Id);
    }
    
    public void Coat_Hanger__Shorts__Slot(int Id) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Shorts__Set(Id);
    }
    
    /// <summary>
    /// Same full-hanger layout as trousers, with the shorts sprite on index 1 tinted from nine
    /// exact ids.
    /// </summary>
    private void Coat_Hanger__Shorts__Set(int Id) {
        ts.Tile_Reset_Multi(Id, 2);
        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.full);
        ts.name.Joint(ref ts.tp.sprite_Names[0]);
        ts.tp.sprite_Names[1] = _coat_Hanger.sprite_Name.shorts;
        ts._Sprites_Refresh();

        Coat_Hanger__Hanger__Color(Id);
        PosAddsX(ts.tp.objs, _coat_Hanger.position.offset_X);
        int i = 1;
        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.red) {
            ts._Sprite_Color(_Palette.red, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.orange_B) {
            ts._Sprite_Color(_Palette._orange.b._3, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.green_B) {
            ts._Sprite_Color(_Palette._green.b._3, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.blue_B) {
            ts._Sprite_Color(_Palette._blue.b._3, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.pink_B) {
            ts._Sprite_Color(_Palette._pink.b._1, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.brown_B) {
            ts._Sprite_Color(_Palette._brown.b._2, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.black) {
            ts._Sprite_Color(_Palette._grey._85, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.grey) {
            ts._Sprite_Color(_Palette._grey._50, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.white) {
            ts._Sprite_Color(_Palette.white, i);
        }
    }
    
    /// <summary> - Dress
    /// </summary>
    public bool Term__Coat_Hanger__Dress(int Id) {
        if (Id.Inside_Equal(
            _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.red,
            _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.white
        )) { return true; }
        return false;
    }
    
    private void Coat_Hanger__Dress(
        Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y,
        int I, int J, int Id
    ) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Check__Line(Tiles, X, Y);
        Coat_Hanger__Dress__Set(Id);
    }
    
    public void Coat_Hanger__Dress__Slot(int Id) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Dress__Set(Id);
    }
    
    /// <summary>
    /// Full hanger and dress sprite. Blue_A dresses use _blue.a._1, while blue_A shirts use
    /// _blue.a._2.
    /// </summary>
    private void Coat_Hanger__Dress__Set(int Id) {
        ts.Tile_Reset_Multi(Id, 2);
        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.full);
        ts.name.Joint(ref ts.tp.sprite_Names[0]);
        ts.tp.sprite_Names[1] = _coat_Hanger.sprite_Name.dress;
        ts._Sprites_Refresh();

        Coat_Hanger__Hanger__Color(Id);
        PosAddsX(ts.tp.objs, _coat_Hanger.position.offset_X);
        int i = 1;
        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.red) {
            ts._Sprite_Color(_Palette.red, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.green_A) {
            ts._Sprite_Color(_Palette._green.a._3, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.blue_A) {
            ts._Sprite_Color(_Palette._blue.a._1, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.pink_B) {
            ts._Sprite_Color(_Palette._pink.b._1, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.white) {
            ts._Sprite_Color(_Palette.white, i);
        }
    }
    
    /// <summary> - Overalls
    /// </summary>
    public bool Term__Coat_Hanger__Overalls(int Id) {
        if (Id.Inside_Equal(
            _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.orange_B,
            _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.brown_B
        )) { return true; }
        return false;
    }
    
    private void Coat_Hanger__Overalls(
        Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y,
        int I, int J, int Id
    ) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Check__Line(Tiles, X, Y);
        Coat_Hanger__Overalls__Set(Id);
    }
    
    public void Coat_Hanger__Overalls__Slot(int Id) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Overalls__Set(Id);
    }
    
    /// <summary>
    /// Brown_B overalls are tinted _brown.b._3, one step from the _brown.b._2 hanger they hang on.
    /// </summary>
    private void Coat_Hanger__Overalls__Set(int Id) {
        ts.Tile_Reset_Multi(Id, 2);
        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.full);
        ts.name.Joint(ref ts.tp.sprite_Names[0]);
        ts.tp.sprite_Names[1] = _coat_Hanger.sprite_Name.overalls;
        ts._Sprites_Refresh();

        Coat_Hanger__Hanger__Color(Id);
        PosAddsX(ts.tp.objs, _coat_Hanger.position.offset_X);
        int i = 1;
        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.orange_B) {
            ts._Sprite_Color(_Palette._orange.b._3, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.red) {
            ts._Sprite_Color(_Palette.red, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.blue_B) {
            ts._Sprite_Color(_Palette._blue.b._3, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.green_B) {
            ts._Sprite_Color(_Palette._green.b._3, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.pink_B) {
            ts._Sprite_Color(_Palette._pink.b._1, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.brown_B) {
            ts._Sprite_Color(_Palette._brown.b._3, i);
        }
    }
    
    /// <summary> - Waistcoat
    /// </summary>
    public bool Term__Coat_Hanger__Waistcoat(int Id) {
        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.waistcoat.white)
        { return true; }
        return false;
    }
    
    private void Coat_Hanger__Waistcoat(
        Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y,
        int I, int J, int Id
    ) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Check__Line(Tiles, X, Y);
        Coat_Hanger__Waistcoat__Set(Id);
    }
    
    public void Coat_Hanger__Waistcoat__Slot(int Id) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Waistcoat__Set(Id);
    }
    
    /// <summary>
    /// Full hanger and waistcoat sprite, tinted white.
    /// </summary>
    private void Coat_Hanger__Waistcoat__Set(int Id) {
        ts.Tile_Reset_Multi(Id, 2);
        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.full);
        ts.name.Joint(ref ts.tp.sprite_Names[0]);
        ts.tp.sprite_Names[1] = _coat_Hanger.sprite_Name.waistcoat;
        ts._Sprites_Refresh();

        Coat_Hanger__Hanger__Color(Id);
        PosAddsX(ts.tp.objs, _coat_Hanger.position.offset_X);
        int i = 1;
        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.waistcoat.white) {
            ts._Sprite_Color(_Palette.white, i);
        }
    }
    
    /// <summary> - Panties
    /// </summary>
    public bool Term__Coat_Hanger__Panties(int Id) {
        if (Id.Inside_Equal(
            _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.white,
            _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.pink_B
        )) { return true; }
        return false;
    }
    
    private void Coat_Hanger__Panties(
        Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y,
        int I, int J, int Id
    ) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Check__Line(Tiles, X, Y);
        Coat_Hanger__Panties__Set(Id);
    }
    
    public void Coat_Hanger__Panties__Slot(int Id) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Panties__Set(Id);
    }
    
    /// <summary>
    /// Uses the peg hanger piece instead of the full one. Panties, bra and towels share the same
    /// five tints.
    /// </summary>
    private void Coat_Hanger__Panties__Set(int Id) {
        ts.Tile_Reset_Multi(Id, 2);
        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.peg);
        ts.name.Joint(ref ts.tp.sprite_Names[0]);
        ts.tp.sprite_Names[1] = _coat_Hanger.sprite_Name.panties;
        ts._Sprites_Refresh();

        Coat_Hanger__Hanger__Color(Id);
        PosAddsX(ts.tp.objs, _coat_Hanger.position.offset_X);
        int i = 1;
        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.white) {
            ts._Sprite_Color(_Palette.white, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.yellow) {
            ts._Sprite_Color(_Palette._yellow._1, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.green_A) {
            ts._Sprite_Color(_Palette._green.a._1, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.blue_A) {
            ts._Sprite_Color(_Palette._blue.a._1, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.pink_B) {
            ts._Sprite_Color(_Palette._pink.b._1, i);
        }
    }
    
    /// <summary> - Bra
    /// </summary>
    public bool Term__Coat_Hanger__Bra(int Id) {
        if (Id.Inside_Equal(
            _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.white,
            _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.pink_B
        )) { return true; }
        return false;
    }
    
    private void Coat_Hanger__Bra(
        Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y,
        int I, int J, int Id
    ) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Check__Line(Tiles, X, Y);
        Coat_Hanger__Bra__Set(Id);
    }
    
    public void Coat_Hanger__Bra__Slot(int Id) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Bra__Set(Id);
    }
    
    /// <summary>
    /// Peg hanger plus bra, tinted from five exact ids as for panties.
    /// </summary>
    private void Coat_Hanger__Bra__Set(int Id) {
        ts.Tile_Reset_Multi(Id, 2);
        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.peg);
        ts.name.Joint(ref ts.tp.sprite_Names[0]);
        ts.tp.sprite_Names[1] = _coat_Hanger.sprite_Name.bra;
        ts._Sprites_Refresh();

        Coat_Hanger__Hanger__Color(Id);
        PosAddsX(ts.tp.objs, _coat_Hanger.position.offset_X);
        int i = 1;
        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.white) {
            ts._Sprite_Color(_Palette.white, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.yellow) {
            ts._Sprite_Color(_Palette._yellow._1, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.green_A) {
            ts._Sprite_Color(_Palette._green.a._1, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.blue_A) {
            ts._Sprite_Color(_Palette._blue.a._1, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.pink_B) {
            ts._Sprite_Color(_Palette._pink.b._1, i);
        }
    }
    
    /// <summary> - Socks
    /// </summary>
    public bool Term__Coat_Hanger__Socks(int Id) {
        if (Id.Inside_Equal(
            _Tile.id.home.garden.coat_Hanger.hanger.brown_B.socks.white_Grey_Light,
            _Tile.id.home.garden.coat_Hanger.hanger.brown_B.socks.white_Blue_B
        )) { return true; }
        return false;
    }
    
    private void Coat_Hanger__Socks(
        Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y,
        int I, int J, int Id
    ) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Check__Line(Tiles, X, Y);
        Coat_Hanger__Socks__Set(Id);
    }
    
    public void Coat_Hanger__Socks__Slot(int Id) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Socks__Set(Id);
    }
    
    /// <summary>
    /// The pattern comes from the sprite name, which is picked by exact id, and sprite 1 is then
    /// tinted white. An id in the block that none of the four branches names keeps whatever name
    /// index 1 had after the reset.
    /// </summary>
    private void Coat_Hanger__Socks__Set(int Id) {
        ts.Tile_Reset_Multi(Id, 2);
        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.full);
        ts.name.Joint(ref ts.tp.sprite_Names[0]);
        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.socks.white_Grey_Light) {
            ts.tp.sprite_Names[1] = _coat_Hanger.sprite_Name.socks.white_Grey_Light;
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.socks.white_Red) {
            ts.tp.sprite_Names[1] = _coat_Hanger.sprite_Name.socks.white_Red;
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.socks.white_Green_B) {
            ts.tp.sprite_Names[1] = _coat_Hanger.sprite_Name.socks.white_Green_B;
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.socks.white_Blue_B) {
            ts.tp.sprite_Names[1] = _coat_Hanger.sprite_Name.socks.white_Blue_B;
        }
        ts._Sprites_Refresh();

        Coat_Hanger__Hanger__Color(Id);
        // The socks are tinted before both objects are shifted. The other garments shift first and
        // tint afterwards.
        ts._Sprite_Color(_Palette.white, 1);
        PosAddsX(ts.tp.objs, _coat_Hanger.position.offset_X);
    }
    
    /// <summary> - Towel
    /// </summary>
    public bool Term__Coat_Hanger__Towel(int Id) {
        if (Id.Inside_Equal(
            _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.white,
            _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.pink_B
        )) { return true; }
        return false;
    }
    
    private void Coat_Hanger__Towel(
        Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y,
        int I, int J, int Id
    ) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Check__Line(Tiles, X, Y);
        Coat_Hanger__Towel__Set(Id);
    }
    
    public void Coat_Hanger__Towel__Slot(int Id) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Towel__Set(Id);
    }
    
    /// <summary>
    /// Full hanger and towel sprite, with the same five tints as panties and bras.
    /// </summary>
    private void Coat_Hanger__Towel__Set(int Id) {
        ts.Tile_Reset_Multi(Id, 2);
        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.full);
        ts.name.Joint(ref ts.tp.sprite_Names[0]);
        ts.tp.sprite_Names[1] = _coat_Hanger.sprite_Name.towel;
        ts._Sprites_Refresh();

        Coat_Hanger__Hanger__Color(Id);
        PosAddsX(ts.tp.objs, _coat_Hanger.position.offset_X);
        int i = 1;
        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.white) {
            ts._Sprite_Color(_Palette.white, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.yellow) {
            ts._Sprite_Color(_Palette._yellow._1, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.green_A) {
            ts._Sprite_Color(_Palette._green.a._1, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.blue_A) {
            ts._Sprite_Color(_Palette._blue.a._1, i);
        } else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.pink_B) {
            ts._Sprite_Color(_Palette._pink.b._1, i);
        }
    }
    
    /// <summary> - Quilt
    /// </summary>
    public bool Term__Coat_Hanger__Quilt(int Id) {
        // The quilt is one exact id under hanger.quilt, outside the brown_B hanger branch.
        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.quilt.white) { return true; }
        return false;
    }
    
    /// <summary>
    /// Unlike the garments, the quilt keeps the line id it finds. Line_Id starts as the brown_B
    /// line id, which also serves as the key for the line layer's depth. It is replaced by the
    /// actual id when a line is found. Example: a grey line there sets is_Joint and gives the
    /// quilt's line sprite the grey tint.
    /// </summary>
    private void Coat_Hanger__Quilt(
        Tile__Manager.Tile[,,] Tiles,
        int Depth, int X, int Y,
        int I, int J, int Id
    ) {
        False(ref ts.tp.is_Joint);
        int Line_Id = _Tile.id.home.garden.coat_Hanger.line.brown_B;
        int Check_Id = Tiles[X, Y, _Tile.tiles[Line_Id].depth].id;
        if (Term__Coat_Hanger__Line(Check_Id)) {
            True(ref ts.tp.is_Joint);
            Set(ref Line_Id, Check_Id);
        }
        Coat_Hanger__Quilt__Set(Id, Line_Id);
    }
    
    /// <summary>
    /// Slot path: is_Joint is cleared and no lookup is done, so the quilt is drawn without its line
    /// sprite.
    /// </summary>
    public void Coat_Hanger__Quilt__Slot(int Id) {
        False(ref ts.tp.is_Joint);
        Coat_Hanger__Quilt__Set(Id);
    }
    
    /// <summary>
    /// Sprite 0 is the quilt. Sprite 1 gets str_Line added to its name and is refreshed and tinted
    /// only when the quilt is joined. There is no hanger piece and no X offset.
    /// </summary>
    private void Coat_Hanger__Quilt__Set(int Id, int Line_Id = 0) {
        ts.Tile_Reset_Multi(Id, 2, _coat_Hanger.sprite_Name.quilt);
        int Sprite_Id = 0;
        MyBehaviour.Sprite_Refresh(ref ts.tp.sprites[Sprite_Id],
            ts.tp.sprite_Names[Sprite_Id]);
        Sprite_Id++;
        if (ts.tp.is_Joint) {
            ts._String_Add(str_Line, Sprite_Id);
            MyBehaviour.Sprite_Refresh(ref ts.tp.sprites[Sprite_Id],
                ts.tp.sprite_Names[Sprite_Id]);
        }
        // All sprites are refreshed once more after the single refreshes of index 0 and, when
        // joined, index 1.
        ts._Sprites_Refresh();

        // Coloring starts again at 0. The quilt is tinted white, then sprite 1 takes the line
        // color when joined.
        Zero(ref Sprite_Id);
        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.quilt.white) {
            ts._Sprite_Color(_Palette.white, Sprite_Id);
        }
        Sprite_Id++;
        if (ts.tp.is_Joint) {
            // Placed quilts pass the line id found under them. On the slot path is_Joint is false,
            // so the default of 0 is never used here.
            Coat_Hanger__Line__Color(Line_Id, Sprite_Id);
        }
    }
}
