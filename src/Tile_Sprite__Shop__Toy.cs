/*
 * Chooses and tints the sprites for shop toy tiles from a tile id. _Set sends whistle ids to
 * Whistle and refreshes the sprite for every other id. Whistle and Gacha_Ball first set up layered
 * sprites on ts. They then give layer 0 a fixed color and pick a color for layer 1 by matching the
 * id against the per-color ids in _Tile.id. The Term_ predicates sort ids in one of two ways: a
 * range check with Inside_Equal between a first and a last id, or an exact match against a
 * right-facing id and its hidden left-facing twin. Every drawing call goes through ts, so ts must
 * be assigned before any drawing method runs.
 */
using UnityEngine;

public class Tile_Sprite__Shop__Toy : MyBehaviour
{
    public Manager mag;
    /// <summary>
    /// Receives every sprite, string and color call made in this class.
    /// </summary>
    public Tile_Sprite__Manager ts;




    /// <summary>
    /// Sprite name Whistle uses for every whistle id, whatever its direction or color.
    /// </summary>
    public Tile_Sprite__Shop__Toy._Whistle _whistle = new Tile_Sprite__Shop__Toy._Whistle();
    public class _Whistle
    {
        public readonly string sprite_Name = "Tile_Whistle";
    }
    /// <summary>
    /// Sprite name shared by all gacha ball colors; Gacha_Ball gives this sprite three string
    /// slots.
    /// </summary>
    public Tile_Sprite__Shop__Toy._Gacha_Ball _gacha_Ball = new Tile_Sprite__Shop__Toy._Gacha_Ball();
    public class _Gacha_Ball
    {
        public readonly string sprite_Name = "Objects_Slot_Gacha_Ball";
    }




    /// <summary>
    /// Only Id decides the branch. An id in either whistle range is drawn and tinted by Whistle.
    /// Any other id gets ts._Sprite_Refresh(0, 0) and no color call from this class.
    /// </summary>
    public void _Set(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // 笛
        if (Term__Whistle(Id)) Whistle(Id);


        // その他のアイテム
        else
        {
            ts._Sprite_Refresh(0, 0);
        }


    }




    // 笛の判定
    public bool Term__Whistle(int Id)
    {
        // The right-facing and hidden left-facing whistles are two separate ranges, each bounded
        // by its grey and black ids. An id passes if either range accepts it.
        if (Term__Whistle__Direction__Right(Id) ||
            Term__Whistle__Direction__Left(Id))
            return true;

        return false;
    }

    // 右向き
    public bool Term__Whistle__Direction__Right(int Id)
    {
        // The right-facing range runs from the grey id to the black id, as Inside_Equal tests
        // them.
        if (Id.Inside_Equal(_Tile.id.shop.toy.whistle.right.grey, _Tile.id.shop.toy.whistle.right.black))
            return true;

        return false;
    }

    // 左向き
    public bool Term__Whistle__Direction__Left(int Id)
    {
        // The left-facing ids sit under the hide group, yet they use the same grey-to-black bounds
        // as the right-facing range.
        if (Id.Inside_Equal(_Tile.id.shop.toy.hide.whistle.left.grey, _Tile.id.shop.toy.hide.whistle.left.black))
            return true;

        return false;
    }

    // 色：灰色
    public bool Term__Whistle__Color__Grey(int Id)
    {
        // Each color predicate from here down follows one pattern: an exact match on the
        // right-facing id or its hidden left-facing twin. A left-facing whistle therefore gets the
        // same tint as the right-facing one of its color.
        if (Id == _Tile.id.shop.toy.whistle.right.grey ||
            Id == _Tile.id.shop.toy.hide.whistle.left.grey)
            return true;

        return false;
    }

    // 色：赤色
    public bool Term__Whistle__Color__Red(int Id)
    {
        if (Id == _Tile.id.shop.toy.whistle.right.red ||
            Id == _Tile.id.shop.toy.hide.whistle.left.red)
            return true;

        return false;
    }

    // 色：橙色α
    public bool Term__Whistle__Color__Orange_A(int Id)
    {
        if (Id == _Tile.id.shop.toy.whistle.right.orange_A ||
            Id == _Tile.id.shop.toy.hide.whistle.left.orange_A)
            return true;

        return false;
    }

    // 色：橙色β
    public bool Term__Whistle__Color__Orange_B(int Id)
    {
        if (Id == _Tile.id.shop.toy.whistle.right.orange_B ||
            Id == _Tile.id.shop.toy.hide.whistle.left.orange_B)
            return true;

        return false;
    }

    // 色：黄色
    public bool Term__Whistle__Color__Yellow(int Id)
    {
        if (Id == _Tile.id.shop.toy.whistle.right.yellow ||
            Id == _Tile.id.shop.toy.hide.whistle.left.yellow)
            return true;

        return false;
    }

    // 色：緑色
    public bool Term__Whistle__Color__Green_A(int Id)
    {
        if (Id == _Tile.id.shop.toy.whistle.right.green_A ||
            Id == _Tile.id.shop.toy.hide.whistle.left.green_A)
            return true;

        return false;
    }

    // 色：綠色
    public bool Term__Whistle__Color__Green_B(int Id)
    {
        if (Id == _Tile.id.shop.toy.whistle.right.green_B || 
            Id == _Tile.id.shop.toy.hide.whistle.left.green_B)
            return true;

        return false;
    }

    // 色：青色α
    public bool Term__Whistle__Color__Blue_A(int Id)
    {
        if (Id == _Tile.id.shop.toy.whistle.right.blue_A ||
            Id == _Tile.id.shop.toy.hide.whistle.left.blue_A)
            return true;

        return false;
    }

    // 色：青色β
    public bool Term__Whistle__Color__Blue_B(int Id)
    {
        if (Id == _Tile.id.shop.toy.whistle.right.blue_B ||
            Id == _Tile.id.shop.toy.hide.whistle.left.blue_B)
            return true;

        return false;
    }

    // 色：紫色
    public bool Term__Whistle__Color__Purple(int Id)
    {
        if (Id == _Tile.id.shop.toy.whistle.right.purple ||
            Id == _Tile.id.shop.toy.hide.whistle.left.purple)
            return true;

        return false;
    }

    // 色：桃色
    public bool Term__Whistle__Color__Pink(int Id)
    {
        if (Id == _Tile.id.shop.toy.whistle.right.pink ||
            Id == _Tile.id.shop.toy.hide.whistle.left.pink)
            return true;

        return false;
    }

    // 色：黒色
    public bool Term__Whistle__Color__Black(int Id)
    {
        // Black is the upper bound of both whistle ranges, so it is the last color checked in
        // Whistle's chain.
        if (Id == _Tile.id.shop.toy.whistle.right.black ||
            Id == _Tile.id.shop.toy.hide.whistle.left.black)
            return true;

        return false;
    }

    // 笛
    public void Whistle(int Id)
    {
        // Sets up the whistle sprite with a count of 2 for this id, which matches the two indices,
        // 0 and 1, colored below.
        ts.Sprite_Multi(Id, 2, _whistle.sprite_Name, 0);

        // Index 0 gets the same grey 15 for every whistle; only index 1 changes with the color.
        ts._Sprite_Color(_Palette._grey._15, 0);
        // a is the index every color branch below writes to. The branches are tested in order and
        // the first match wins. If an id passed Term__Whistle but matches no color predicate,
        // index 1 gets no color call here. The grey whistle uses grey 30 and the black whistle
        // grey 70 on index 1, so both stay distinct from the grey 15 base.
        int a = 1;

        // 色：灰色
        if (Term__Whistle__Color__Grey(Id))
            ts._Sprite_Color(_Palette._grey._30, a);


        // 色：赤色
        else if (Term__Whistle__Color__Red(Id))
            ts._Sprite_Color(_Palette._red._2_5, a);

        // 色：橙色α
        else if (Term__Whistle__Color__Orange_A(Id))
            ts._Sprite_Color(_Palette._orange.a._2_5, a);

        // 色：橙色β
        else if (Term__Whistle__Color__Orange_B(Id))
            ts._Sprite_Color(_Palette._orange.b._2, a);

        // 色：黄色
        else if (Term__Whistle__Color__Yellow(Id))
            ts._Sprite_Color(_Palette._yellow._3, a);

        // 色：緑色
        else if (Term__Whistle__Color__Green_A(Id))
            ts._Sprite_Color(_Palette._green.a._3, a);

        // 色：綠色
        else if (Term__Whistle__Color__Green_B(Id))
            ts._Sprite_Color(_Palette._green.b._3, a);

        // 色：青色α
        else if (Term__Whistle__Color__Blue_A(Id))
            ts._Sprite_Color(_Palette._blue.a._1_5, a);

        // 色：青色β
        else if (Term__Whistle__Color__Blue_B(Id))
            ts._Sprite_Color(_Palette._blue.b._2, a);

        // 色：紫色
        else if (Term__Whistle__Color__Purple(Id))
            ts._Sprite_Color(_Palette._purple.b._1_5, a);

        // 色：桃色
        else if (Term__Whistle__Color__Pink(Id))
            ts._Sprite_Color(_Palette._pink.a._1, a);

        // 色：黒色
        else if (Term__Whistle__Color__Black(Id))
            ts._Sprite_Color(_Palette._grey._70, a);
    }




    // Bottle Bubble
    public bool Term_Bottle_Bubble(int Id)
    {
        // True when Inside_Equal puts Id between the bubble bottle's _color id and its white id;
        // there is no separate left-facing set here.
        if (Id.Inside_Equal(_Tile.id.shop.toy.bottle_Bubble._color, _Tile.id.shop.toy.bottle_Bubble.white))
            return true;

        return false;
    }




    // Light Saber
    public bool Term_Light_Saber(int Id)
    {
        // Same kind of range check, bounded by the light saber's red and white ids.
        if (Id.Inside_Equal(_Tile.id.shop.toy.light_Saber.red, _Tile.id.shop.toy.light_Saber.white))
            return true;

        return false;
    }




    // Laser Gun
    public bool Term_Laser_Gun(int Id)
    {
        // Same kind of range check, bounded by the laser gun's red and white ids.
        if (Id.Inside_Equal(_Tile.id.shop.toy.laser_Gun.red, _Tile.id.shop.toy.laser_Gun.white))
            return true;

        return false;
    }




    // ガチャボール　Gacha Ball
    public bool Term_Gacha_Ball(int Id)
    {
        // The gacha ball range runs from the red id to the black id; Gacha_Ball then matches exact
        // ids inside that range.
        if (Id.Inside_Equal(_Tile.id.shop.toy.gacha.ball.red, _Tile.id.shop.toy.gacha.ball.black))
            return true;
        return false;
    }

    // ガチャボール 色
    public void Gacha_Ball(int Id)
    {
        // Resets the tile with three slots for the gacha ball sprite. The three _String_Add calls
        // then fill indices 0 to 2, and _Sprites_Refresh(0) runs only after all three are added.
        ts.Tile_Reset_Multi(Id, 3, _gacha_Ball.sprite_Name, false);
        ts._String_Add(str_White, 0);
        // Indices 1 and 2 both start with str_Color and differ only by str_Back and str_Front.
        ts._String_Add(str_Color + str_Back, 1);
        ts._String_Add(str_Color + str_Front, 2);
        ts._Sprites_Refresh(0);

        // Index 0 is white for every ball, and index a = 1 then gets two palette entries picked by
        // exact id. Most colors pair shades 4 and 3 of one family. Purple, pink, grey and black
        // use other shade pairs, and yellow mixes orange b 3 with yellow 3. An id inside the
        // Term_Gacha_Ball range that matches no branch gets no color call for index 1.
        ts._Sprite_Color(_Palette.white, 0);
        int a = 1;


        // 赤
        if (Id == _Tile.id.shop.toy.gacha.ball.red)
            ts._Sprite_Color(_Palette._red._4, _Palette._red._3, a);


        // 橙A
        else if (Id == _Tile.id.shop.toy.gacha.ball.orange_A)
            ts._Sprite_Color(_Palette._orange.a._4, _Palette._orange.a._3, a);


        // 橙B
        else if (Id == _Tile.id.shop.toy.gacha.ball.orange_B)
            ts._Sprite_Color(_Palette._orange.b._4, _Palette._orange.b._3, a);


        // 黄
        else if (Id == _Tile.id.shop.toy.gacha.ball.yellow)
            ts._Sprite_Color(_Palette._orange.b._3, _Palette._yellow._3, a);


        // 緑A
        else if (Id == _Tile.id.shop.toy.gacha.ball.green_A)
            ts._Sprite_Color(_Palette._green.a._4, _Palette._green.a._3, a);


        // 緑B
        else if (Id == _Tile.id.shop.toy.gacha.ball.green_B)
            ts._Sprite_Color(_Palette._green.b._4, _Palette._green.b._3, a);


        // 緑青
        else if (Id == _Tile.id.shop.toy.gacha.ball.greenblue)
            ts._Sprite_Color(_Palette._greenblue._4, _Palette._greenblue._3, a);


        // 青A
        else if (Id == _Tile.id.shop.toy.gacha.ball.blue_A)
            ts._Sprite_Color(_Palette._blue.a._4, _Palette._blue.a._3, a);


        // 青B
        else if (Id == _Tile.id.shop.toy.gacha.ball.blue_B)
            ts._Sprite_Color(_Palette._blue.b._4, _Palette._blue.b._3, a);


        // 紫
        else if (Id == _Tile.id.shop.toy.gacha.ball.purple)
            ts._Sprite_Color(_Palette._purple.b._3, _Palette._purple.b._2_25, a);


        // 桃
        else if (Id == _Tile.id.shop.toy.gacha.ball.pink)
            ts._Sprite_Color(_Palette._pink.b._2_75, _Palette._pink.b._2, a);


        // 茶B
        else if (Id == _Tile.id.shop.toy.gacha.ball.brown_B)
            ts._Sprite_Color(_Palette._brown.b._4, _Palette._brown.b._3, a);


        // 灰
        else if (Id == _Tile.id.shop.toy.gacha.ball.grey)
            ts._Sprite_Color(_Palette._grey._65, _Palette._grey._55, a);


        // 黒
        else if (Id == _Tile.id.shop.toy.gacha.ball.black)
            ts._Sprite_Color(_Palette._grey._90, _Palette._grey._85, a);
    }



}
