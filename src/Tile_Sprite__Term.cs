/*
 * Sorts tile ids into footstep sound materials, with one boolean test per material. Each test
 * matches ids exactly, or by Inside_Equal between the first and last id of a group, or by asking a
 * tile-family helper on ts or mag.tile_Sprite. A range covers a new tile only if its id falls
 * between the two bounds in the id numbering, so adding tiles to a group means keeping them inside
 * those bounds. No test here excludes an id matched by another test, except the platform split
 * between plank and pave.
 */
using UnityEngine;
using static MyExtension;

public class Tile_Sprite__Term : MyBehaviour
{
    /// <summary>
    /// mag reaches the home helpers through tile_Sprite; ts supplies the nature, village and
    /// japanese helpers.
    /// </summary>
    public Manager mag;
    public Tile_Sprite__Manager ts;

    /////////////////////////////
    // Term_Footstep ////////////

    public bool Term__Footstep__Sound__Grass(int Id)
    {
        // Light grass, dark grass and plain stone land share this sound. Each family is matched by
        // its plane id plus its slope, slide and direction ranges, for example stair.left through
        // slope.right, or slide _1.inside.bottom.left through _2.outside.top.right.
        if (Id == _Tile.id.nature.element.land.plane.grass.light ||
            Id == _Tile.id.nature.element.land.plane.grass.dark ||
            Id == _Tile.id.nature.element.land.plane.stone ||
            Inside_Equal(Id, _Tile.id.nature.element.land.slope.grass.light.stair.left, _Tile.id.nature.element.land.slope.grass.light.slope.right) ||
            Inside_Equal(Id, _Tile.id.nature.element.land.slope.grass.dark.stair.left, _Tile.id.nature.element.land.slope.grass.dark.slope.right) ||
            Inside_Equal(Id, _Tile.id.nature.element.land.slope.stone.stair.left, _Tile.id.nature.element.land.slope.stone.slope.right) ||
            Inside_Equal(Id, _Tile.id.nature.element.land.slide.grass.light._1.inside.bottom.left, _Tile.id.nature.element.land.slide.grass.light._2.outside.top.right) ||
            Inside_Equal(Id, _Tile.id.nature.element.land.slide.grass.dark._1.inside.bottom.left, _Tile.id.nature.element.land.slide.grass.dark._2.outside.top.right) ||
            Inside_Equal(Id, _Tile.id.nature.element.land.slide.stone._1.inside.bottom.left, _Tile.id.nature.element.land.slide.stone._2.outside.top.right) ||
            Inside_Equal(Id, _Tile.id.nature.element.land.direction.grass.light.left, _Tile.id.nature.element.land.direction.grass.light.bottom) ||
            Inside_Equal(Id, _Tile.id.nature.element.land.direction.grass.dark.left, _Tile.id.nature.element.land.direction.grass.dark.bottom) ||
            Inside_Equal(Id, _Tile.id.nature.element.land.direction.stone.left, _Tile.id.nature.element.land.direction.stone.bottom))
        {
            return true;
        }

        return false;
    }

    public bool Term__Footstep__Sound__Leaf(int Id)
    {
        // Any tile the tree helper accepts, or any straw block, counts as leaf; the helpers
        // decide, not an id list here.
        if (ts._nature_Element._tree.Term(Id) ||
            ts._village.Term__Straw_Block(Id))
        {
            return true;
        }

        return false;
    }

    public bool Term__Footstep__Sound__Stone(int Id)
    {
        // Volcano land follows the same plane, slope, slide and direction pattern. Built stone
        // adds brick, park column, dark grey japanese brick base and tiled roof ranges, plus torii
        // feet through a helper. Plain stone land is matched by the grass test, not here.
        if (Id == _Tile.id.nature.element.land.plane.volcano ||
            Inside_Equal(Id, _Tile.id.nature.element.land.slope.volcano.stair.left, _Tile.id.nature.element.land.slope.volcano.slope.right) ||
            Inside_Equal(Id, _Tile.id.nature.element.land.slide.volcano._1.inside.bottom.left, _Tile.id.nature.element.land.slide.volcano._2.outside.top.right) ||
            Inside_Equal(Id, _Tile.id.nature.element.land.direction.volcano.left, _Tile.id.nature.element.land.direction.volcano.bottom) ||
            Inside_Equal(Id, _Tile.id.village.brick.standard.brown_B.platform.light, _Tile.id.village.brick.standard.grey.solid) ||
            Inside_Equal(Id, _Tile.id.park.column.vertical.white, _Tile.id.park.column.horizontal.black) ||
            Inside_Equal(Id, _Tile.id.japanese.frame.brick_Base.grey_Dark.plane, _Tile.id.japanese.frame.brick_Base.grey_Dark.stair.right) ||
            Inside_Equal(Id, _Tile.id.japanese.frame.roof.tile.standard.black.slope_Left, _Tile.id.japanese.frame.roof.tile.standard.purple_B.slope_Right) ||
            ts._japanese_Frame.Term_Torii_Foot(Id))
        {
            return true;
        }

        return false;
    }

    public bool Term__Footstep__Sound__Beach(int Id)
    {
        // Desert land, in the same plane, slope, slide and direction pattern, maps to the beach
        // sound.
        if (Id == _Tile.id.nature.element.land.plane.desert ||
            Inside_Equal(Id, _Tile.id.nature.element.land.slope.desert.stair.left, _Tile.id.nature.element.land.slope.desert.slope.right) ||
            Inside_Equal(Id, _Tile.id.nature.element.land.slide.desert._1.inside.bottom.left, _Tile.id.nature.element.land.slide.desert._2.outside.top.right) ||
            Inside_Equal(Id, _Tile.id.nature.element.land.direction.desert.left, _Tile.id.nature.element.land.direction.desert.bottom))
        {
            return true;
        }

        return false;
    }

    public bool Term__Footstep__Sound__Sand(int Id)
    {
        // Always false, so this test never selects the sand sound.
        return false;
    }

    public bool Term__Footstep__Sound__Snow(int Id)
    {
        // Snow land, in the same four-part pattern as the other land types.
        if (Id == _Tile.id.nature.element.land.plane.snow ||
            Inside_Equal(Id, _Tile.id.nature.element.land.slope.snow.stair.left, _Tile.id.nature.element.land.slope.snow.slope.right) ||
            Inside_Equal(Id, _Tile.id.nature.element.land.slide.snow._1.inside.bottom.left, _Tile.id.nature.element.land.slide.snow._2.outside.top.right) ||
            Inside_Equal(Id, _Tile.id.nature.element.land.direction.snow.left, _Tile.id.nature.element.land.direction.snow.bottom))
        {
            return true;
        }

        return false;
    }

    public bool Term__Footstep__Sound__Plank(int Id)
    {
        // A platform counts as plank only if it is not iron material; the iron ones are matched by
        // the pave test instead, so the two tests split platforms between them. Brown bamboo roofs
        // are included by range.
        if ((mag.tile_Sprite._home_Other.Term__Platform(Id) && !mag.tile_Sprite._home_Other.Term__Platform__Materiel__Iron(Id)) ||
            Inside_Equal(Id, _Tile.id.japanese.frame.roof.bamboo.brown_B.slope_Left, _Tile.id.japanese.frame.roof.bamboo.brown_B.slope_Right))
        {
            return true;
        }

        return false;
    }

    public bool Term__Footstep__Sound__Iron(int Id)
    {
        // Metal fixtures: grey fences, both gates, the railing range and the hidden left railing,
        // the four grey ladders by exact id, grey cases, gasoline drums and the factory vent.
        if (Inside_Equal(Id, _Tile.id.village.fence.grey.platform, _Tile.id.village.fence.grey.solid) ||
            Id == _Tile.id.home.door.gate ||
            Id == _Tile.id.home.door.small.gate ||
            Inside_Equal(Id, _Tile.id.street.railing.standard, _Tile.id.street.railing.right) ||
            Id == _Tile.id.street.hide.railing.left ||
            Id == _Tile.id.workshop.ladder.a.grey ||
            Id == _Tile.id.workshop.ladder.b.grey ||
            Id == _Tile.id.workshop.ladder.c.grey ||
            Id == _Tile.id.workshop.ladder.broken.grey ||
            Inside_Equal(Id, _Tile.id.workshop.case_.grey.vertical, _Tile.id.workshop.case_.grey.horizontal) ||
            Inside_Equal(Id, _Tile.id.workshop.gasoline_Drum.red, _Tile.id.workshop.gasoline_Drum.white) ||
            Id == _Tile.id.factory.vent)
        {
            return true;
        }

        return false;
    }

    public bool Term__Footstep__Sound__Linoleum(int Id)
    {
        // Any tile whose slot type is home frame, decided by _Tile.Term_Slot_Type_All rather than
        // by an id list, so new frame tiles join without edits here.
        if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.frame))
        {
            return true;
        }

        return false;
    }

    public bool Term__Footstep__Sound__Pave(int Id)
    {
        // Covers furniture and park, school and restaurant fixtures. Chairs and beds match only
        // their front variants, by exact id. Tables, cabinets, bookcases, armoires, benches, bins,
        // playground pieces and school tables go by range. Cupboards and iron platforms come from
        // the home helpers.
        if (Inside_Equal(Id, _Tile.id.home.furniture.a.table.standard.one.a.brown_B, _Tile.id.home.furniture.a.table.circle.wood.size_2.brown_B_Dark) ||
            Id == _Tile.id.home.furniture.a.chair.one.a.brown_B.front ||
            Id == _Tile.id.home.furniture.a.chair.one.a.brown_A.front ||
            Id == _Tile.id.home.furniture.a.chair.one.a.brown_B_Dark.front ||
            Id == _Tile.id.home.furniture.a.chair.one.a.black.front ||
            Id == _Tile.id.home.furniture.a.chair.two.b.white_Black.front ||
            Id == _Tile.id.home.furniture.b.bed.brown_B.pink_B.front ||
            Id == _Tile.id.home.furniture.b.bed.brown_B.orange_B.front ||
            Id == _Tile.id.home.furniture.b.bed.brown_B.green_B.front ||
            Id == _Tile.id.home.furniture.b.bed.brown_B.blue_B.front ||
            Id == _Tile.id.home.furniture.b.bed.brown_B.purple_B.front ||
            Id == _Tile.id.home.furniture.b.bed.brown_B.white.front ||
            Inside_Equal(Id, _Tile.id.home.furniture.b.cabinet.brown_B.small_Two_Tier, _Tile.id.home.furniture.b.cabinet.pink_B.small_Two_Tier) ||
            Inside_Equal(Id, _Tile.id.home.furniture.b.bookcase.size_1_1.brown_B, _Tile.id.home.furniture.b.bookcase.size_1_1.pink_B) ||
            Inside_Equal(Id, _Tile.id.home.furniture.b.bookcase.size_1_2.brown_B, _Tile.id.home.furniture.b.bookcase.size_1_2.pink_B) ||
            Inside_Equal(Id, _Tile.id.home.furniture.b.armoire.dressing.brown_B, _Tile.id.home.furniture.b.armoire.dressing.pink_B) ||
            Inside_Equal(Id, _Tile.id.home.furniture.b.armoire.hide.brown_B, _Tile.id.home.furniture.b.armoire.hide.pink_B) ||
            mag.tile_Sprite._home_Kitchen.Term__Cupboard(Id) ||
            mag.tile_Sprite._home_Toilet.Term__Cupboard(Id) ||
            mag.tile_Sprite._home_Other.Term__Platform__Materiel__Iron(Id) ||
            Inside_Equal(Id, _Tile.id.park.bench.standard.a.brown_B_Light, _Tile.id.park.bench.standard.c.white) ||
            Inside_Equal(Id, _Tile.id.park.bin.brown_B, _Tile.id.park.bin.pink_B) ||
            Inside_Equal(Id, _Tile.id.park.playground.orange_B.block, _Tile.id.park.playground.pink_A.frame) ||
            Inside_Equal(Id, _Tile.id.school.table.brown_B.a, _Tile.id.school.table.pink_B.b) ||
            Id == _Tile.id.school.chair.brown_B.front ||
            Id == _Tile.id.school.chair.orange_B.front ||
            Id == _Tile.id.school.chair.green_A.front ||
            Id == _Tile.id.school.chair.blue_A.front ||
            Id == _Tile.id.school.chair.pink_B.front ||
            Inside_Equal(Id, _Tile.id.restaurant.table.red, _Tile.id.restaurant.table.white))
        {
            return true;
        }

        return false;
    }
}
