/*
 * Chooses the sprite and the two colours for every platform tile in the home area: left, right and
 * front stairs, plus standard, front and bridge pieces, each in 28 colour groups. _Set receives
 * the tile grid, the depth, the tile's position and its Id, and hands the tile to one handler per
 * piece kind. Each handler first calls the ts container and slot setup and then reads neighbours
 * through ts.tp.loop. It records what it finds as flags in ts.tp.term, and those flags then pick
 * the sprite pieces before Platform__Color tints the result. The public Slot variants skip the
 * neighbour checks and go straight to the Set step, using only the defaults that the container and
 * slot calls leave.
 */
using UnityEngine;

/// <summary>
/// Neither reference is assigned in this class, so both must be in place before _Set or any Slot
/// method runs. mag is used only for the world height limits in the stair and standard checks. ts
/// receives every container, slot, sprite and colour call, and it owns the ts.tp state that the
/// checks here write into.
/// </summary>
public class Tile_Sprite__Home__Other : MyBehaviour {
    // MyBehaviour («NotNull»)
    public Manager mag;
    // MyBehaviour («NotNull»)
    public Tile_Sprite__Manager ts;
    // Platform
    public _Platform _platform = new _Platform ();
    /// <summary>
    /// Groups only the sprite base names. One instance is created with the component, so every tile
    /// this component handles reads the same name strings.
    /// </summary>
    public class _Platform {
        /// <summary>
        /// Read-only access point for the names; the Set methods reach them as
        /// _platform.sprite_Name.
        /// </summary>
        public Sprite_Name sprite_Name = new Sprite_Name ();
        public class Sprite_Name {
            /// <summary>
            /// Carries no direction of its own. The stair Set methods append str_Left, str_Right or
            /// str_Front to it, so a left stair asks ts for this name followed by str_Left.
            /// </summary>
            public readonly string stair = "Tile_Stair";
            /// <summary>
            /// Used unchanged by Platform__Standard__Set. Standard pieces of all 28 colour groups
            /// share this one sprite and differ only in the two colours that Platform__Color
            /// applies afterwards.
            /// </summary>
            public readonly string standard = "Tile_Platform_Standard";
            /// <summary>
            /// Used unchanged by Platform__Front__Set. Front pieces take the same neighbour test as
            /// standard ones, so only this sprite name and the colours set them apart.
            /// </summary>
            public readonly string front = "Tile_Platform_Front";
            /// <summary>
            /// Used unchanged by Platform__Bridge__Set. Bridge pieces also reuse the standard
            /// neighbour test, so this name is the only thing that sets their drawing apart.
            /// </summary>
            public readonly string bridge = "Tile_Platform_Bridge";
        }
    }

    // 설치, 갱신
    public void _Set (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
        if (Term__Platform__Stair__Left (Id))
            Platform__Stair__Left (Tiles, Depth, X, Y, I, J, Id);
        else if (Term__Platform__Stair__Right (Id))
            Platform__Stair__Right (Tiles, Depth, X, Y, I, J, Id);
        else if (Term__Platform__Stair__Front (Id))
            Platform__Stair__Front (Tiles, Depth, X, Y, I, J, Id);
        else if (Term__Platform__Standard (Id))
            Platform__Standard (Tiles, Depth, X, Y, I, J, Id);
        else if (Term__Platform__Front (Id))
            Platform__Front (Tiles, Depth, X, Y, I, J, Id);
        else if (Term__Platform__Bridge (Id))
            Platform__Bridge (Tiles, Depth, X, Y, I, J, Id);
        else
            ts._Sprite_Refresh (0, 0);
    }

    // Term: 발판
    public bool Term__Platform (int Id) {
        // Treats every Id from brown_B.stair.left through black.bridge, as judged by Inside_Equal,
        // as some platform piece of any colour. The stair checks use this to spot a platform
        // directly below a stair, whatever its colour.
        if (MyExtension.Inside_Equal (Id, _Tile.id.home.other.platform.brown_B.stair.left, _Tile.id.home.other.platform.black.bridge))
            return true;

        // Reached for any Id outside that span, for example a wall or floor tile id passed in by a
        // caller.
        return false;
    }
    // Term: 발판 («Materiel» «Iron»)
    public bool Term__Platform__Materiel__Iron (int Id) {
        // The span runs from grey._2.stair.left to grey._4.bridge, so it covers the three grey
        // tiers and leaves out white, black and every coloured group.
        if (MyExtension.Inside_Equal (Id, _Tile.id.home.other.platform.grey._2.stair.left, _Tile.id.home.other.platform.grey._4.bridge))
            return true;

        // Every other platform Id, including grey-looking white and black ones, gives false here.
        return false;
    }
    // 설치, 갱신: 발판 «Color»
    // ㆍ발판 스프라이트(4-2, 4-3) 우선 설정 필요
    void Platform__Color (int Id) {
        // Brown_B
        if (Term__Platform__Color__Brown_B (Id))
            ts._Sprite_Color (_Palette._brown.b._1_5, _Palette._brown.b._0_5);

        // Brown_A
        else if (Term__Platform__Color__Brown_A (Id))
            ts._Sprite_Color (_Palette._brown.a._1, _Palette._brown.a._0_5);

        // Red
        else if (Term__Platform__Color__Red_2 (Id))
            ts._Sprite_Color (_Palette._red._1_75, _Palette._red._1_5);
        else if (Term__Platform__Color__Red_3 (Id))
            ts._Sprite_Color (_Palette._red._2_25, _Palette._red._2);

        // Orange_A
        else if (Term__Platform__Color__Orange_A_2 (Id))
            ts._Sprite_Color (_Palette._orange.a._2_25, _Palette._orange.a._2);
        else if (Term__Platform__Color__Orange_A_3 (Id))
            ts._Sprite_Color (_Palette._orange.a._2_75, _Palette._orange.a._2_5);

        // Orange_B
        else if (Term__Platform__Color__Orange_B_2 (Id))
            ts._Sprite_Color (_Palette._orange.b._2_5, _Palette._orange.b._2_25);
        else if (Term__Platform__Color__Orange_B_3 (Id))
            ts._Sprite_Color (_Palette._orange.b._3, _Palette._orange.b._2_75);

        // Yellow
        else if (Term__Platform__Color__Yellow (Id))
            ts._Sprite_Color (_Palette._yellow._2_75, _Palette._yellow._1_75);

        // Green_A
        else if (Term__Platform__Color__Green_A_2 (Id))
            ts._Sprite_Color (_Palette._green.a._2_5, _Palette._green.a._2_25);
        else if (Term__Platform__Color__Green_A_3 (Id))
            ts._Sprite_Color (_Palette._green.a._3, _Palette._green.a._2_5);

        // Green_B
        else if (Term__Platform__Color__Green_B_2 (Id))
            ts._Sprite_Color (_Palette._green.b._2_5, _Palette._green.b._2_25);
        else if (Term__Platform__Color__Green_B_3 (Id))
            ts._Sprite_Color (_Palette._green.b._3, _Palette._green.b._2_5);

        // Greenblue
        else if (Term__Platform__Color__Greenblue_2 (Id))
            ts._Sprite_Color (_Palette._greenblue._1_75, _Palette._greenblue._1_5);
        else if (Term__Platform__Color__Greenblue_3 (Id))
            ts._Sprite_Color (_Palette._greenblue._2_5, _Palette._greenblue._2_25);

        // Blue_A
        else if (Term__Platform__Color__Blue_A_2 (Id))
            ts._Sprite_Color (_Palette._blue.a._1_5, _Palette._blue.a._1_25);
        else if (Term__Platform__Color__Blue_A_3 (Id))
            ts._Sprite_Color (_Palette._blue.a._2_25, _Palette._blue.a._1_75);

        // Blue_B
        else if (Term__Platform__Color__Blue_B_2 (Id))
            ts._Sprite_Color (_Palette._blue.b._2, _Palette._blue.b._1_75);
        else if (Term__Platform__Color__Blue_B_3 (Id))
            ts._Sprite_Color (_Palette._blue.b._2_25, _Palette._blue.b._2);

        // Purple_B
        else if (Term__Platform__Color__Purple_B_2 (Id))
            ts._Sprite_Color (_Palette._purple.b._0_75, _Palette._purple.b._0_5);
        else if (Term__Platform__Color__Purple_B_3 (Id))
            ts._Sprite_Color (_Palette._purple.b._1_5, _Palette._purple.b._1_25);

        // Pink_A
        else if (Term__Platform__Color__Pink_A_2 (Id))
            ts._Sprite_Color (_Palette._pink.a._1, _Palette._pink.a._0_75);
        else if (Term__Platform__Color__Pink_A_3 (Id))
            ts._Sprite_Color (_Palette._pink.a._1_5, _Palette._pink.a._1_25);

        // White
        else if (Term__Platform__Color__White (Id))
            ts._Sprite_Color (_Palette._grey._10, _Palette.white);

        // Grey
        else if (Term__Platform__Color__Grey_2 (Id))
            ts._Sprite_Color (_Palette._grey._30, _Palette._grey._20);
        else if (Term__Platform__Color__Grey_3 (Id))
            ts._Sprite_Color (_Palette._grey._50, _Palette._grey._30);
        else if (Term__Platform__Color__Grey_4 (Id))
            ts._Sprite_Color (_Palette._grey._70, _Palette._grey._60);

        // Black
        else if (Term__Platform__Color__Black (Id))
            ts._Sprite_Color (_Palette._grey._85, _Palette._grey._75);
    }

    /// <summary>
    /// Each of these per-group tests passes one colour group to Term__Platform__Color.
    /// Platform__Color asks them in its own else-if order and stops at the first true, so an Id
    /// inside two spans would take the colours of the earlier group. Brown_B is tried first.
    /// </summary>
    bool Term__Platform__Color__Brown_B (int Id) {
        // For brown_B the chosen pair is _brown.b._1_5 as the first colour and _brown.b._0_5 as
        // the second.
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.brown_B))
            return true;

        return false;
    }
    /// <summary>
    /// Brown_A has a single tier, so one test covers all six of its pieces. It pairs _brown.a._1
    /// with _brown.a._0_5.
    /// </summary>
    bool Term__Platform__Color__Brown_A (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.brown_A))
            return true;

        return false;
    }
    /// <summary>
    /// Red is split into tiers _2 and _3, each with its own id group and palette pair. For example,
    /// a red._3 standard tile gets _red._2_25 and _red._2, while a red._2 tile gets _red._1_75 and
    /// _red._1_5.
    /// </summary>
    bool Term__Platform__Color__Red_2 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.red._2))
            return true;

        return false;
    }
    /// <summary>
    /// The darker red tier; it is checked only after red._2 has been ruled out.
    /// </summary>
    bool Term__Platform__Color__Red_3 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.red._3))
            return true;

        return false;
    }
    /// <summary>
    /// Orange_A tiers follow the same two-step scheme. Tier _2 maps to _orange.a._2_25 / _2, and
    /// tier _3 maps to _2_75 / _2_5.
    /// </summary>
    bool Term__Platform__Color__Orange_A_2 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.orange_A._2))
            return true;

        return false;
    }
    bool Term__Platform__Color__Orange_A_3 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.orange_A._3))
            return true;

        return false;
    }
    /// <summary>
    /// Orange_B is a separate id group from orange_A, with its own palette entries. Tier _2 uses
    /// _orange.b._2_5 / _2_25, and tier _3 uses _3 / _2_75.
    /// </summary>
    bool Term__Platform__Color__Orange_B_2 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.orange_B._2))
            return true;

        return false;
    }
    bool Term__Platform__Color__Orange_B_3 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.orange_B._3))
            return true;

        return false;
    }
    /// <summary>
    /// Yellow has a single tier. Its pair, _yellow._2_75 and _1_75, is a full step apart, unlike
    /// the quarter steps of most tiered groups.
    /// </summary>
    bool Term__Platform__Color__Yellow (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.yellow))
            return true;

        return false;
    }
    /// <summary>
    /// Green_A and green_B are distinct id groups that reach the same palette levels. For example,
    /// both _3 tiers use _3 with _2_5, so only the palette family differs.
    /// </summary>
    bool Term__Platform__Color__Green_A_2 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.green_A._2))
            return true;

        return false;
    }
    bool Term__Platform__Color__Green_A_3 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.green_A._3))
            return true;

        return false;
    }
    bool Term__Platform__Color__Green_B_2 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.green_B._2))
            return true;

        return false;
    }
    bool Term__Platform__Color__Green_B_3 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.green_B._3))
            return true;

        return false;
    }
    /// <summary>
    /// Greenblue tier _2 uses _1_75 / _1_5, and tier _3 uses _2_5 / _2_25.
    /// </summary>
    bool Term__Platform__Color__Greenblue_2 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.greenblue._2))
            return true;

        return false;
    }
    bool Term__Platform__Color__Greenblue_3 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.greenblue._3))
            return true;

        return false;
    }
    /// <summary>
    /// Blue_A tier _3 pairs _2_25 with _1_75, a half step apart, while tier _2 pairs _1_5 with
    /// _1_25.
    /// </summary>
    bool Term__Platform__Color__Blue_A_2 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.blue_A._2))
            return true;

        return false;
    }
    bool Term__Platform__Color__Blue_A_3 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.blue_A._3))
            return true;

        return false;
    }
    /// <summary>
    /// Blue_B tier _2 uses _2 / _1_75, and tier _3 uses _2_25 / _2.
    /// </summary>
    bool Term__Platform__Color__Blue_B_2 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.blue_B._2))
            return true;

        return false;
    }
    bool Term__Platform__Color__Blue_B_3 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.blue_B._3))
            return true;

        return false;
    }
    /// <summary>
    /// Purple_B has the lightest tiered pair in the chain: tier _2 is _0_75 / _0_5 and tier _3 is
    /// _1_5 / _1_25.
    /// </summary>
    bool Term__Platform__Color__Purple_B_2 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.purple_B._2))
            return true;

        return false;
    }
    bool Term__Platform__Color__Purple_B_3 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.purple_B._3))
            return true;

        return false;
    }
    /// <summary>
    /// Pink_A tier _2 uses _1 / _0_75, and tier _3 uses _1_5 / _1_25.
    /// </summary>
    bool Term__Platform__Color__Pink_A_2 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.pink_A._2))
            return true;

        return false;
    }
    bool Term__Platform__Color__Pink_A_3 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.pink_A._3))
            return true;

        return false;
    }
    /// <summary>
    /// White takes _grey._10 as its first colour and _Palette.white as its second.
    /// </summary>
    bool Term__Platform__Color__White (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.white))
            return true;

        return false;
    }
    /// <summary>
    /// Grey has three tiers, _2 to _4, which are also the whole span tested by
    /// Term__Platform__Materiel__Iron. The pairs are _30/_20, _50/_30 and _70/_60.
    /// </summary>
    bool Term__Platform__Color__Grey_2 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.grey._2))
            return true;

        return false;
    }
    bool Term__Platform__Color__Grey_3 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.grey._3))
            return true;

        return false;
    }
    bool Term__Platform__Color__Grey_4 (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.grey._4))
            return true;

        return false;
    }
    /// <summary>
    /// Black is the last group in the chain and uses _grey._85 / _grey._75. An Id that matches no
    /// group leaves ts colours untouched, because Platform__Color has no final else.
    /// </summary>
    bool Term__Platform__Color__Black (int Id) {
        if (Term__Platform__Color (Id, _Tile.id.home.other.platform.black))
            return true;

        return false;
    }
    /// <summary>
    /// Judges membership by the span from the group's stair.left to its bridge, as tested by
    /// Inside_Equal. This relies on a group's six piece ids lying between those two ends in the id
    /// table, so a new piece kind must stay inside that span.
    /// </summary>
    bool Term__Platform__Color (int Id, _Tile.Id.Home.Other._Platform Platform) {
        // Platform is the per-group id record; the same record type is passed to the stair and
        // standard checks further down.
        if (MyExtension.Inside_Equal (Id, Platform.stair.left, Platform.bridge))
            return true;

        return false;
    }

    // 설치, 갱신: 발판 - 경사로 «Set_Joint»
    void Platform__Stair__Slope__Set () {
        // 지상 위치
        if (!(ts.tp.term[ts.tp.y_Top] || ts.tp.term[ts.tp.y_Bottom])) {
            // Neither flag is set, so nothing continues the slope above or below. The lone piece
            // str_Single is the only string added, with no joint piece.
            ts._Strings_Add (str_Single);
        }

        // 중간 위치
        else if (ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom]) {
            // Both flags are set, so the tile sits mid-slope. The joint piece is added only when
            // term[joint] stayed false, which means the support below came from the diagonal
            // neighbour rather than from a platform straight underneath.
            ts._Strings_Add (str_Middle);

            // 이음부
            if (!ts.tp.term[ts.tp.joint])
                ts._Strings_Add (str_Joint);
        }
        // 상위 위치
        else if (!ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom]) {
            // Only y_Bottom is set, so the slope ends at this tile and str_Top is used, again with
            // a joint unless term[joint] was flagged. The four branches cover all four flag
            // combinations, so exactly one main piece is always added.
            ts._Strings_Add (str_Top);

            // 이음부
            if (!ts.tp.term[ts.tp.joint])
                ts._Strings_Add (str_Joint);
        }
        // 하위 위치
        else if (ts.tp.term[ts.tp.y_Top] && !ts.tp.term[ts.tp.y_Bottom])
            ts._Strings_Add (str_Bottom);
    }

    // Term: 발판 «Stair» «Left»
    public bool Term__Platform__Stair__Left (int Id) {
        // Compares the Id against the stair.left id of each of the 28 colour groups. Besides
        // driving the dispatch in _Set, this test is used by the left stair check to keep a left
        // stair directly below from counting as level ground.
        if (Id == _Tile.id.home.other.platform.brown_B.stair.left || Id == _Tile.id.home.other.platform.brown_A.stair.left || Id == _Tile.id.home.other.platform.red._2.stair.left || Id == _Tile.id.home.other.platform.red._3.stair.left || Id == _Tile.id.home.other.platform.orange_A._2.stair.left || Id == _Tile.id.home.other.platform.orange_A._3.stair.left || Id == _Tile.id.home.other.platform.orange_B._2.stair.left || Id == _Tile.id.home.other.platform.orange_B._3.stair.left || Id == _Tile.id.home.other.platform.yellow.stair.left || Id == _Tile.id.home.other.platform.green_A._2.stair.left || Id == _Tile.id.home.other.platform.green_A._3.stair.left || Id == _Tile.id.home.other.platform.green_B._2.stair.left || Id == _Tile.id.home.other.platform.green_B._3.stair.left || Id == _Tile.id.home.other.platform.greenblue._2.stair.left || Id == _Tile.id.home.other.platform.greenblue._3.stair.left || Id == _Tile.id.home.other.platform.blue_A._2.stair.left || Id == _Tile.id.home.other.platform.blue_A._3.stair.left || Id == _Tile.id.home.other.platform.blue_B._2.stair.left || Id == _Tile.id.home.other.platform.blue_B._3.stair.left || Id == _Tile.id.home.other.platform.purple_B._2.stair.left || Id == _Tile.id.home.other.platform.purple_B._3.stair.left || Id == _Tile.id.home.other.platform.pink_A._2.stair.left || Id == _Tile.id.home.other.platform.pink_A._3.stair.left || Id == _Tile.id.home.other.platform.white.stair.left || Id == _Tile.id.home.other.platform.grey._2.stair.left || Id == _Tile.id.home.other.platform.grey._3.stair.left || Id == _Tile.id.home.other.platform.grey._4.stair.left || Id == _Tile.id.home.other.platform.black.stair.left) {
            // A match sends the tile to Platform__Stair__Left. That path uses three containers and
            // vertical slots, unlike the two horizontal slots of flat pieces.
            return true;
        }
        // A non-matching Id falls through to the right stair test in _Set.
        return false;
    }
    // 설치, 갱신: 발판 «Stair» «Left»
    void Platform__Stair__Left (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
        // 재할당
        ts.Same_Container (3);

        // 동일 슬롯: 수직
        ts.Same_Slot_Vertical ();

        // 기본값
        Set (ref ts.tp.joint, 2);

        // 확인
        ts.Check_Same_Horizontal_Loop (X);

        // Brown_B
        if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.brown_B)) { }

        // Brown_A
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.brown_A)) { }

        // Red
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.red._2)) { }
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.red._3)) { }

        // Orange_A
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.orange_A._2)) { }
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.orange_A._3)) { }

        // Orange_B
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.orange_B._2)) { }
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.orange_B._3)) { }

        // Yellow
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.yellow)) { }

        // Green_A
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.green_A._2)) { }
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.green_A._3)) { }

        // Green_B
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.green_B._2)) { }
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.green_B._3)) { }

        // Greenblue
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.greenblue._2)) { }
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.greenblue._3)) { }

        // Blue_A
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.blue_A._2)) { }
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.blue_A._3)) { }

        // Blue_B
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.blue_B._2)) { }
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.blue_B._3)) { }

        // Purple_B
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.purple_B._2)) { }
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.purple_B._3)) { }

        // Pink_A
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.pink_A._2)) { }
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.pink_A._3)) { }

        // White
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.white)) { }

        // Grey
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.grey._2)) { }
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.grey._3)) { }
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.grey._4)) { }

        // Black
        else if (Term__Platform__Stair__Left__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.black)) { }

        // 설치, 갱신
        Platform__Stair__Left__Set (Id);
    }
    // 설치, 갱신: 발판 «Stair» «Left» «Check»
    bool Term__Platform__Stair__Left__Check (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id, _Tile.Id.Home.Other._Platform Platform) {
        // Platform__Stair__Left calls this once per colour group, in the same order as
        // Platform__Color, and stops at the first true. Its empty branch bodies mean the only
        // effect is the ts.tp.term flags set here. Platform__Stair__Left__Set runs afterwards
        // whatever the result, and it reads these flags through Platform__Stair__Slope__Set.
        if (Id == Platform.stair.left) {
            // Y_ first holds the row above and is later reused for the row below.
            int Y_ = Y + 1;
            // Id_ is scratch for each neighbour id that is read.
            int Id_ = 0;

            // 상위 특정 조건: 동일 색상 발판 경사로 «Right»
            if (mag.tile.Inside__World__Y (Y_) && Tiles[ts.tp.loop.x_Right._1, Y_, Depth].id == Id) {
                // A left stair climbs toward the right, so the same Id at x_Right._1 one row up
                // continues the slope above. For example, if x_Right._1 is column 6, a left stair
                // at (5, 3) with the same left stair at (6, 4) gets y_Top. With nothing below, the
                // slope setter then picks str_Bottom.
                True (ref ts.tp.term[ts.tp.y_Top]);
            }
            // 상위 특정 조건: 다른 색상 발판 경사로 «Right»
            // ç 와 비교하여 색만 다름 «Color»
            Set (ref Id_, Tiles[ts.tp.loop.x_Right._1, Y, Depth].id);
            // Reads the same row with no Y bounds check, which is fine because Y is the tile's own
            // row. A right stair or standard piece of the Id's own colour group beside it on the
            // right also counts as something above, because both tests target the same y_Top flag.
            if (Id_ == Platform.stair.right || Id_ == Platform.standard) {
                // Either way only y_Top is set; term[joint] is left alone.
                True (ref ts.tp.term[ts.tp.y_Top]);
            }

            // 하위 검사 위치
            Set (ref Y_, Y - 1);
            // Skipped on the lowest row, so a left stair there can get neither y_Bottom nor a
            // joint and ends up as str_Single or str_Bottom.
            if (mag.tile.Inside__World__Y (Y_)) {
                // 하위 특정 조건: 동일 색상 발판 «Standard»
                // ㆍß 와 비교하여 위치 «Top», 색상 «Color»
                Set (ref Id_, Tiles[ts.tp.loop.x_Left._1, Y_, Depth].id);
                // A lower-left neighbour carrying the same Id or this group's standard id supports
                // the slope diagonally. Only y_Bottom is set here, so a joint piece is still drawn
                // later in the middle and top cases.
                if (Id_ == Id || Id_ == Platform.standard) {
                    // Because term[joint] stays false on this path, Platform__Stair__Slope__Set
                    // adds str_Joint for a middle or top piece.
                    True (ref ts.tp.term[ts.tp.y_Bottom]);
                }

                // 하위 특정 조건: 지상: 다른 색상 발판 «Standard», «Bridge» 등
                Set (ref Id_, Tiles[X, Y_, Depth].id);
                // Any platform id of any colour directly underneath, other than a left stair,
                // counts as ground. That includes right and front stairs and standard, front and
                // bridge pieces.
                if (Term__Platform (Id_) && !Term__Platform__Stair__Left (Id_)) {
                    // Ground below also supports the slope, so y_Bottom is set here as well as on
                    // the diagonal path.
                    True (ref ts.tp.term[ts.tp.y_Bottom]);
                    // Flagging joint here suppresses str_Joint in the slope setter. A stair that
                    // stands directly on a platform therefore gets no joint piece, even when the
                    // diagonal test above also matched.
                    True (ref ts.tp.term[ts.tp.joint]);
                }
            }

            // Returning true for the Id's own group ends the caller's else-if chain even when no
            // neighbour flag was set.
            return true;
        }
        // The Id is not this group's left stair, so the caller moves on to the next colour group.
        return false;
    }
    // 설치, 갱신: 발판 «Stair» «Left» «Slot»
    public void Platform__Stair__Left__Slot (int Id) {
        // 재할당
        ts.Same_Container (3);

        // 동일 슬롯: 수직
        ts.Same_Slot_Vertical ();

        // 기본값
        Set (ref ts.tp.joint, 2);

        // 설치, 갱신
        Platform__Stair__Left__Set (Id);
    }
    // 설치, 갱신: 발판 «Stair» «Left» «Set»
    void Platform__Stair__Left__Set (int Id) {
        // 초기화
        ts.Tile_Reset_Multi (Id, 2, _platform.sprite_Name.stair + str_Left, true);

        // 설치, 갱신: 발판 - 경사로 «Set_Joint»
        Platform__Stair__Slope__Set ();
        // 갱신
        ts._Sprites_Refresh (0);

        // 설치, 갱신: 발판 «Color»
        Platform__Color (Id);
    }

    // Term: 발판 «Stair» «Right»
    public bool Term__Platform__Stair__Right (int Id) {
        // Mirror of the left stair list, matching the stair.right id of each of the 28 groups. The
        // right stair check uses it to keep right stairs directly below from counting as ground.
        if (Id == _Tile.id.home.other.platform.brown_B.stair.right || Id == _Tile.id.home.other.platform.brown_A.stair.right || Id == _Tile.id.home.other.platform.red._2.stair.right || Id == _Tile.id.home.other.platform.red._3.stair.right || Id == _Tile.id.home.other.platform.orange_A._2.stair.right || Id == _Tile.id.home.other.platform.orange_A._3.stair.right || Id == _Tile.id.home.other.platform.orange_B._2.stair.right || Id == _Tile.id.home.other.platform.orange_B._3.stair.right || Id == _Tile.id.home.other.platform.yellow.stair.right || Id == _Tile.id.home.other.platform.green_A._2.stair.right || Id == _Tile.id.home.other.platform.green_A._3.stair.right || Id == _Tile.id.home.other.platform.green_B._2.stair.right || Id == _Tile.id.home.other.platform.green_B._3.stair.right || Id == _Tile.id.home.other.platform.greenblue._2.stair.right || Id == _Tile.id.home.other.platform.greenblue._3.stair.right || Id == _Tile.id.home.other.platform.blue_A._2.stair.right || Id == _Tile.id.home.other.platform.blue_A._3.stair.right || Id == _Tile.id.home.other.platform.blue_B._2.stair.right || Id == _Tile.id.home.other.platform.blue_B._3.stair.right || Id == _Tile.id.home.other.platform.purple_B._2.stair.right || Id == _Tile.id.home.other.platform.purple_B._3.stair.right || Id == _Tile.id.home.other.platform.pink_A._2.stair.right || Id == _Tile.id.home.other.platform.pink_A._3.stair.right || Id == _Tile.id.home.other.platform.white.stair.right || Id == _Tile.id.home.other.platform.grey._2.stair.right || Id == _Tile.id.home.other.platform.grey._3.stair.right || Id == _Tile.id.home.other.platform.grey._4.stair.right || Id == _Tile.id.home.other.platform.black.stair.right) {
            // A match sends the tile to Platform__Stair__Right, which follows the same container,
            // slot and joint default steps as the left stair.
            return true;
        }
        // A non-matching Id falls through to the front stair test in _Set.
        return false;
    }
    // 설치, 갱신: 발판 «Stair» «Right»
    void Platform__Stair__Right (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
        // 재할당
        ts.Same_Container (3);

        // 동일 슬롯: 수직
        ts.Same_Slot_Vertical ();

        // 기본값
        Set (ref ts.tp.joint, 2);

        // 확인
        ts.Check_Same_Horizontal_Loop (X);

        // Brown_B
        if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.brown_B)) { }

        // Brown_A
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.brown_A)) { }

        // Red
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.red._2)) { }
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.red._3)) { }

        // Orange_A
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.orange_A._2)) { }
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.orange_A._3)) { }

        // Orange_B
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.orange_B._2)) { }
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.orange_B._3)) { }

        // Yellow
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.yellow)) { }

        // Green_A
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.green_A._2)) { }
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.green_A._3)) { }

        // Green_B
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.green_B._2)) { }
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.green_B._3)) { }

        // Greenblue
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.greenblue._2)) { }
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.greenblue._3)) { }

        // Blue_A
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.blue_A._2)) { }
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.blue_A._3)) { }

        // Blue_B
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.blue_B._2)) { }
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.blue_B._3)) { }

        // Purple_B
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.purple_B._2)) { }
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.purple_B._3)) { }

        // Pink_A
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.pink_A._2)) { }
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.pink_A._3)) { }

        // White
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.white)) { }

        // Grey
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.grey._2)) { }
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.grey._3)) { }
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.grey._4)) { }

        // Black
        else if (Term__Platform__Stair__Right__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.black)) { }

        // 설치, 갱신
        Platform__Stair__Right__Set (Id);
    }
    // 설치, 갱신: 발판 «Stair» «Right» «Check»
    bool Term__Platform__Stair__Right__Check (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id, _Tile.Id.Home.Other._Platform Platform) {
        // Mirror of the left check with the sides swapped. A right stair climbs toward the left,
        // so the upper neighbour is read at x_Left._1 and the lower diagonal at x_Right._1.
        // Platform__Stair__Right tries it group by group and stops at the first true.
        if (Id == Platform.stair.right) {
            // Y_ first holds the row above and is later reused for the row below.
            int Y_ = Y + 1;
            // Id_ is scratch for each neighbour id that is read.
            int Id_ = 0;

            // 상위 특정 조건: 동일 색상 발판 경사로 «Left»
            if (mag.tile.Inside__World__Y (Y_) && Tiles[ts.tp.loop.x_Left._1, Y_, Depth].id == Id) {
                // The same right stair one row up on the left continues the slope, so y_Top is
                // set.
                True (ref ts.tp.term[ts.tp.y_Top]);
            }
            // 상위 특정 조건: 다른 색상 발판 경사로 «Left»
            // ç 와 비교하여 색만 다름 «Color»
            Set (ref Id_, Tiles[ts.tp.loop.x_Left._1, Y, Depth].id);
            // On the tile's own row, this group's left stair or standard piece on the left side
            // also counts as something above.
            if (Id_ == Platform.stair.left || Id_ == Platform.standard) {
                True (ref ts.tp.term[ts.tp.y_Top]);
            }

            // 하위 검사 위치
            Set (ref Y_, Y - 1);
            // The lower tests are skipped on the bottom row, leaving y_Bottom and joint as the
            // earlier ts calls left them.
            if (mag.tile.Inside__World__Y (Y_)) {
                // 하위 특정 조건: 동일 색상 발판 «Standard»
                // ㆍß 와 비교하여 위치 «Top», 색상 «Color»
                Set (ref Id_, Tiles[ts.tp.loop.x_Right._1, Y_, Depth].id);
                // The same Id or this group's standard piece at lower right supports the slope
                // diagonally, which keeps joint unflagged so a joint piece can be drawn.
                if (Id_ == Id || Id_ == Platform.standard) {
                    // Only y_Bottom is set on this path, so str_Joint is still added for a middle
                    // or top piece.
                    True (ref ts.tp.term[ts.tp.y_Bottom]);
                }

                // 하위 특정 조건: 지상: 다른 색상 발판 «Standard», «Bridge» 등
                Set (ref Id_, Tiles[X, Y_, Depth].id);
                // Any platform directly underneath that is not itself a right stair counts as
                // ground, in any colour.
                if (Term__Platform (Id_) && !Term__Platform__Stair__Right (Id_)) {
                    // Ground below counts as support, so y_Bottom is set.
                    True (ref ts.tp.term[ts.tp.y_Bottom]);
                    // Flagging joint here stops str_Joint from being added.
                    True (ref ts.tp.term[ts.tp.joint]);
                }
            }

            // A match on the Id's own group ends the caller's chain whether or not any flag was
            // set.
            return true;
        }
        // The Id is not this group's right stair, so the caller tries the next group.
        return false;
    }
    // 설치, 갱신: 발판 «Stair» «Right» «Slot»
    public void Platform__Stair__Right__Slot (int Id) {
        // 재할당
        ts.Same_Container (3);

        // 동일 슬롯: 수직
        ts.Same_Slot_Vertical ();

        // 기본값
        Set (ref ts.tp.joint, 2);

        // 설치, 갱신
        Platform__Stair__Right__Set (Id);
    }
    // 설치, 갱신: 발판 «Stair» «Right» «Set»
    void Platform__Stair__Right__Set (int Id) {
        // 초기화
        ts.Tile_Reset_Multi (Id, 2, _platform.sprite_Name.stair + str_Right, true);

        // 설치, 갱신: 발판 - 경사로 «Set_Joint»
        Platform__Stair__Slope__Set ();
        // 갱신
        ts._Sprites_Refresh (0);

        // 설치, 갱신: 발판 «Color»
        Platform__Color (Id);
    }

    // Term: 발판 «Stair» «Front»
    public bool Term__Platform__Stair__Front (int Id) {
        // Matches the stair.front id of each of the 28 groups. Front stairs take a different path
        // from the sloped ones: two containers, horizontal slots and ts.Check_Same_Horizontal with
        // the full tile arguments. No per-group neighbour check runs, so only what that ts call
        // finds shapes the sprite.
        if (Id == _Tile.id.home.other.platform.brown_B.stair.front || Id == _Tile.id.home.other.platform.brown_A.stair.front || Id == _Tile.id.home.other.platform.red._2.stair.front || Id == _Tile.id.home.other.platform.red._3.stair.front || Id == _Tile.id.home.other.platform.orange_A._2.stair.front || Id == _Tile.id.home.other.platform.orange_A._3.stair.front || Id == _Tile.id.home.other.platform.orange_B._2.stair.front || Id == _Tile.id.home.other.platform.orange_B._3.stair.front || Id == _Tile.id.home.other.platform.yellow.stair.front || Id == _Tile.id.home.other.platform.green_A._2.stair.front || Id == _Tile.id.home.other.platform.green_A._3.stair.front || Id == _Tile.id.home.other.platform.green_B._2.stair.front || Id == _Tile.id.home.other.platform.green_B._3.stair.front || Id == _Tile.id.home.other.platform.greenblue._2.stair.front || Id == _Tile.id.home.other.platform.greenblue._3.stair.front || Id == _Tile.id.home.other.platform.blue_A._2.stair.front || Id == _Tile.id.home.other.platform.blue_A._3.stair.front || Id == _Tile.id.home.other.platform.blue_B._2.stair.front || Id == _Tile.id.home.other.platform.blue_B._3.stair.front || Id == _Tile.id.home.other.platform.purple_B._2.stair.front || Id == _Tile.id.home.other.platform.purple_B._3.stair.front || Id == _Tile.id.home.other.platform.pink_A._2.stair.front || Id == _Tile.id.home.other.platform.pink_A._3.stair.front || Id == _Tile.id.home.other.platform.white.stair.front || Id == _Tile.id.home.other.platform.grey._2.stair.front || Id == _Tile.id.home.other.platform.grey._3.stair.front || Id == _Tile.id.home.other.platform.grey._4.stair.front || Id == _Tile.id.home.other.platform.black.stair.front) {
            return true;
        }
        // A non-matching Id falls through to the standard test in _Set.
        return false;
    }
    // 설치, 갱신: 발판 «Stair» «Front»
    void Platform__Stair__Front (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
        // 재할당
        ts.Same_Container (2);

        // 동일 슬롯: 수평
        ts.Same_Slot_Horizontal ();

        // 확인
        ts.Check_Same_Horizontal (Tiles, Depth, X, Y, I, J, Id);

        // 설치, 갱신
        Platform__Stair__Front__Set (Id);
    }
    // 설치, 갱신: 발판 «Stair» «Front» «Slot»
    public void Platform__Stair__Front__Slot (int Id) {
        // 재할당
        ts.Same_Container (2);

        // 동일 슬롯: 수평
        ts.Same_Slot_Horizontal ();

        // 설치, 갱신
        Platform__Stair__Front__Set (Id);
    }
    // 설치, 갱신: 발판 «Stair» «Front» «Set»
    void Platform__Stair__Front__Set (int Id) {
        // 초기화, 갱신
        ts.Sprite_Multi_Horizontal (Id, 2, _platform.sprite_Name.stair + str_Front, 0);

        // 설치, 갱신: 발판 «Color»
        Platform__Color (Id);
    }

    // Term: 발판 «Standard»
    public bool Term__Platform__Standard (int Id) {
        // Matches the standard id of each of the 28 groups. Standard pieces set only x_Left and
        // x_Right flags, through Term__Platform__Standard__Check, and never the slope flags.
        if (Id == _Tile.id.home.other.platform.brown_B.standard || Id == _Tile.id.home.other.platform.brown_A.standard || Id == _Tile.id.home.other.platform.red._2.standard || Id == _Tile.id.home.other.platform.red._3.standard || Id == _Tile.id.home.other.platform.orange_A._2.standard || Id == _Tile.id.home.other.platform.orange_A._3.standard || Id == _Tile.id.home.other.platform.orange_B._2.standard || Id == _Tile.id.home.other.platform.orange_B._3.standard || Id == _Tile.id.home.other.platform.yellow.standard || Id == _Tile.id.home.other.platform.green_A._2.standard || Id == _Tile.id.home.other.platform.green_A._3.standard || Id == _Tile.id.home.other.platform.green_B._2.standard || Id == _Tile.id.home.other.platform.green_B._3.standard || Id == _Tile.id.home.other.platform.greenblue._2.standard || Id == _Tile.id.home.other.platform.greenblue._3.standard || Id == _Tile.id.home.other.platform.blue_A._2.standard || Id == _Tile.id.home.other.platform.blue_A._3.standard || Id == _Tile.id.home.other.platform.blue_B._2.standard || Id == _Tile.id.home.other.platform.blue_B._3.standard || Id == _Tile.id.home.other.platform.purple_B._2.standard || Id == _Tile.id.home.other.platform.purple_B._3.standard || Id == _Tile.id.home.other.platform.pink_A._2.standard || Id == _Tile.id.home.other.platform.pink_A._3.standard || Id == _Tile.id.home.other.platform.white.standard || Id == _Tile.id.home.other.platform.grey._2.standard || Id == _Tile.id.home.other.platform.grey._3.standard || Id == _Tile.id.home.other.platform.grey._4.standard || Id == _Tile.id.home.other.platform.black.standard) {
            // A match routes the tile to Platform__Standard.
            return true;
        }
        // A non-matching Id falls through to the front piece test in _Set.
        return false;
    }
    // 설치, 갱신: 발판 «Standard»
    void Platform__Standard (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
        // 재할당
        ts.Same_Container (2);

        // 동일 슬롯: 수평
        ts.Same_Slot_Horizontal ();

        // 확인
        ts.Check_Same_Horizontal_Loop (X);
        // Runs after Check_Same_Horizontal_Loop so that the colour group rules can only add x_Left
        // or x_Right flags on top of what that call found. Platform__Front and Platform__Bridge
        // call this same method, so a change here alters all three flat kinds.
        Platform__Standard__Check (Tiles, Depth, X, Y, Id);

        // 설치, 갱신
        Platform__Standard__Set (Id);
    }
    // 설치, 갱신: 발판 «Standard» «Check»
    void Platform__Standard__Check (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id) {
        // Brown_B
        if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.brown_B)) { }

        // Brown_A
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.brown_A)) { }

        // Red
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.red._2)) { }
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.red._3)) { }

        // Orange_A
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.orange_A._2)) { }
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.orange_A._3)) { }

        // Orange_B
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.orange_B._2)) { }
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.orange_B._3)) { }

        // Yellow
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.yellow)) { }

        // Green_A
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.green_A._2)) { }
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.green_A._3)) { }

        // Green_B
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.green_B._2)) { }
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.green_B._3)) { }

        // Greenblue
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.greenblue._2)) { }
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.greenblue._3)) { }

        // Blue_A
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.blue_A._2)) { }
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.blue_A._3)) { }

        // Blue_B
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.blue_B._2)) { }
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.blue_B._3)) { }

        // Purple_B
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.purple_B._2)) { }
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.purple_B._3)) { }

        // Pink_A
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.pink_A._2)) { }
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.pink_A._3)) { }

        // White
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.white)) { }

        // Grey
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.grey._2)) { }
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.grey._3)) { }
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.grey._4)) { }

        // Black
        else if (Term__Platform__Standard__Check (Tiles, Depth, X, Y, Id, _Tile.id.home.other.platform.black)) { }
    }
    // 설치, 갱신: 발판 «Standard» «Check»
    bool Term__Platform__Standard__Check (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id, _Tile.Id.Home.Other._Platform Platform) {
        // Standard, front and bridge share one rule, so any of the three ids of the group ends the
        // search. Front and bridge tiles therefore join with their neighbours exactly as standard
        // tiles do.
        if (Id == Platform.standard || Id == Platform.front || Id == Platform.bridge) {
            // 양측 위치, 변경
            int Id_ = Tiles[ts.tp.loop.x_Left._1, Y, Depth].id;
            // A left stair counts on the left because its low end faces this side. A right stair
            // there is not joined at this row.
            if (Id_ == Platform.stair.left || Id_ == Platform.standard || Id_ == Platform.front || Id_ == Platform.bridge) {
                // Marks the left side as connected. Flags are only ever set here, never cleared,
                // so earlier results from ts remain.
                True (ref ts.tp.term[ts.tp.x_Left]);
            }

            // The same scratch variable is reused for the right neighbour on the same row.
            Set (ref Id_, Tiles[ts.tp.loop.x_Right._1, Y, Depth].id);
            // Mirror rule: a right stair on the right, or any flat piece of the same group, joins
            // this side.
            if (Id_ == Platform.stair.right || Id_ == Platform.standard || Id_ == Platform.front || Id_ == Platform.bridge) {
                // Marks the right side as connected.
                True (ref ts.tp.term[ts.tp.x_Right]);
            }

            // 상위 특정 경사 위치
            int Y_ = Y + 1;
            // Only the upper bound is checked, since Y + 1 cannot fall below zero when Y is a
            // valid row. On the top row the slope tests are skipped.
            if (Y_ < mag.tile.world_Size.height) {
                // A right stair one row up on the left has its low end resting on this tile's
                // edge. For example, a standard tile at (5, 3) with this group's right stair at
                // (4, 4), taking x_Left._1 as column 4, gets x_Left set even when (4, 3) is empty.
                if (Tiles[ts.tp.loop.x_Left._1, Y_, Depth].id == Platform.stair.right) {
                    // Marks the left side as joined because of the stair above it.
                    True (ref ts.tp.term[ts.tp.x_Left]);
                }
                // Mirror case: a left stair one row up on the right rests its low end on this
                // tile's right edge.
                if (Tiles[ts.tp.loop.x_Right._1, Y_, Depth].id == Platform.stair.left) {
                    // Marks the right side as joined because of the stair above it.
                    True (ref ts.tp.term[ts.tp.x_Right]);
                }
            }

            // A match on the Id's own group stops the caller's chain, even when no side was
            // flagged.
            return true;
        }
        // The Id is not a flat piece of this group, so the caller tries the next one.
        return false;
    }
    // 설치, 갱신: 발판 «Standard» «Slot»
    public void Platform__Standard__Slot (int Id) {
        // 재할당
        ts.Same_Container (2);

        // 동일 슬롯: 수평
        ts.Same_Slot_Horizontal ();

        // 설치, 갱신
        Platform__Standard__Set (Id);
    }
    // 설치, 갱신: 발판 «Standard» «Set»
    void Platform__Standard__Set (int Id) {
        // 초기화, 갱신
        ts.Sprite_Multi_Horizontal (Id, 2, _platform.sprite_Name.standard, 0);

        // 설치, 갱신: 발판 «Color»
        Platform__Color (Id);
    }

    // Term: 발판 «Front»
    public bool Term__Platform__Front (int Id) {
        // Matches the front id of each of the 28 groups. Apart from its sprite name, the front
        // piece goes through the same container, slot and standard neighbour steps as a standard
        // tile.
        if (Id == _Tile.id.home.other.platform.brown_B.front || Id == _Tile.id.home.other.platform.brown_A.front || Id == _Tile.id.home.other.platform.red._2.front || Id == _Tile.id.home.other.platform.red._3.front || Id == _Tile.id.home.other.platform.orange_A._2.front || Id == _Tile.id.home.other.platform.orange_A._3.front || Id == _Tile.id.home.other.platform.orange_B._2.front || Id == _Tile.id.home.other.platform.orange_B._3.front || Id == _Tile.id.home.other.platform.yellow.front || Id == _Tile.id.home.other.platform.green_A._2.front || Id == _Tile.id.home.other.platform.green_A._3.front || Id == _Tile.id.home.other.platform.green_B._2.front || Id == _Tile.id.home.other.platform.green_B._3.front || Id == _Tile.id.home.other.platform.greenblue._2.front || Id == _Tile.id.home.other.platform.greenblue._3.front || Id == _Tile.id.home.other.platform.blue_A._2.front || Id == _Tile.id.home.other.platform.blue_A._3.front || Id == _Tile.id.home.other.platform.blue_B._2.front || Id == _Tile.id.home.other.platform.blue_B._3.front || Id == _Tile.id.home.other.platform.purple_B._2.front || Id == _Tile.id.home.other.platform.purple_B._3.front || Id == _Tile.id.home.other.platform.pink_A._2.front || Id == _Tile.id.home.other.platform.pink_A._3.front || Id == _Tile.id.home.other.platform.white.front || Id == _Tile.id.home.other.platform.grey._2.front || Id == _Tile.id.home.other.platform.grey._3.front || Id == _Tile.id.home.other.platform.grey._4.front || Id == _Tile.id.home.other.platform.black.front) {
            // A match routes the tile to Platform__Front.
            return true;
        }
        // A non-matching Id falls through to the bridge test in _Set.
        return false;
    }
    // 설치, 갱신: 발판 «Front»
    void Platform__Front (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
        // 재할당
        ts.Same_Container (2);

        // 동일 슬롯: 수평
        ts.Same_Slot_Horizontal ();

        // 확인
        ts.Check_Same_Horizontal_Loop (X);

        // 기본값
        Platform__Standard__Check (Tiles, Depth, X, Y, Id);

        // 설치, 갱신
        Platform__Front__Set (Id);
    }
    // 설치, 갱신: 발판 «Front» «Slot»
    public void Platform__Front__Slot (int Id) {
        // 재할당
        ts.Same_Container (2);

        // 동일 슬롯: 수평
        ts.Same_Slot_Horizontal ();

        // 설치, 갱신
        Platform__Front__Set (Id);
    }
    // 설치, 갱신: 발판 «Front» «Set»
    void Platform__Front__Set (int Id) {
        // 초기화, 갱신
        ts.Sprite_Multi_Horizontal (Id, 2, _platform.sprite_Name.front, 0);

        // 설치, 갱신: 발판 «Color»
        Platform__Color (Id);
    }

    // Term: 발판 «Bridge»
    public bool Term__Platform__Bridge (int Id) {
        // Matches the bridge id of each of the 28 groups. This is the last test in the _Set chain,
        // and black.bridge is also the upper end of the span used by Term__Platform.
        if (Id == _Tile.id.home.other.platform.brown_B.bridge || Id == _Tile.id.home.other.platform.brown_A.bridge || Id == _Tile.id.home.other.platform.red._2.bridge || Id == _Tile.id.home.other.platform.red._3.bridge || Id == _Tile.id.home.other.platform.orange_A._2.bridge || Id == _Tile.id.home.other.platform.orange_A._3.bridge || Id == _Tile.id.home.other.platform.orange_B._2.bridge || Id == _Tile.id.home.other.platform.orange_B._3.bridge || Id == _Tile.id.home.other.platform.yellow.bridge || Id == _Tile.id.home.other.platform.green_A._2.bridge || Id == _Tile.id.home.other.platform.green_A._3.bridge || Id == _Tile.id.home.other.platform.green_B._2.bridge || Id == _Tile.id.home.other.platform.green_B._3.bridge || Id == _Tile.id.home.other.platform.greenblue._2.bridge || Id == _Tile.id.home.other.platform.greenblue._3.bridge || Id == _Tile.id.home.other.platform.blue_A._2.bridge || Id == _Tile.id.home.other.platform.blue_A._3.bridge || Id == _Tile.id.home.other.platform.blue_B._2.bridge || Id == _Tile.id.home.other.platform.blue_B._3.bridge || Id == _Tile.id.home.other.platform.purple_B._2.bridge || Id == _Tile.id.home.other.platform.purple_B._3.bridge || Id == _Tile.id.home.other.platform.pink_A._2.bridge || Id == _Tile.id.home.other.platform.pink_A._3.bridge || Id == _Tile.id.home.other.platform.white.bridge || Id == _Tile.id.home.other.platform.grey._2.bridge || Id == _Tile.id.home.other.platform.grey._3.bridge || Id == _Tile.id.home.other.platform.grey._4.bridge || Id == _Tile.id.home.other.platform.black.bridge) {
            // A match routes the tile to Platform__Bridge, which reuses the standard neighbour
            // check.
            return true;
        }
        // An Id rejected here reaches the final else in _Set and only gets ts._Sprite_Refresh (0,
        // 0).
        return false;
    }
    // 설치, 갱신: 발판 «Bridge»
    void Platform__Bridge (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
        // 재할당
        ts.Same_Container (2);

        // 동일 슬롯: 수평
        ts.Same_Slot_Horizontal ();

        // 확인
        ts.Check_Same_Horizontal_Loop (X);

        // 기본값
        Platform__Standard__Check (Tiles, Depth, X, Y, Id);

        // 설치, 갱신
        Platform__Bridge__Set (Id);
    }
    // 설치, 갱신: 발판 «Bridge» «Slot»
    public void Platform__Bridge__Slot (int Id) {
        // 재할당
        ts.Same_Container (2);

        // 동일 슬롯: 수평
        ts.Same_Slot_Horizontal ();

        // 설치, 갱신
        Platform__Bridge__Set (Id);
    }
    // 설치, 갱신: 발판 «Bridge» «Set»
    void Platform__Bridge__Set (int Id) {
        // 초기화, 갱신
        ts.Sprite_Multi_Horizontal (Id, 2, _platform.sprite_Name.bridge, 0);

        // 설치, 갱신: 발판 «Color»
        Platform__Color (Id);
    }
}
