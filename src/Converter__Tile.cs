/*
 * Rewrites integer tile ids into other tile ids for a few player actions. It turns a held item to
 * match the player's facing, turns it back when dropped, picks the facing of an office chair being
 * sat on, and steps a tile forward when watered. Each public method first narrows the id to a
 * category, through _Tile.Term_Slot_Type_All or a predicate on mag.tile_Sprite, and then compares
 * it with exact _Tile.id constants, so the category test decides which list of exact ids is
 * searched. Change__Direction and Change__Dropper mirror each other pair for pair. Nothing is
 * stored between calls; the only state read is through mag.
 */
using UnityEngine;

/// <summary>
/// No tile table is kept; every mapping is written out as code against _Tile.id constants. Adding a
/// new directional item therefore means adding the forward pair in Change__Direction and the
/// reverse pair in Change__Dropper__Left or Change__Dropper__Right, under the same category test in
/// both. Otherwise the item turns one way and comes back unchanged from the other method.
/// </summary>
public class Converter__Tile : MyBehaviour {
    /// <summary>
    /// Manager reference read through mag.player.phy.direction and mag.tile_Sprite.
    /// Change__Direction, Watering__Change and the three Sit methods dereference it on their first
    /// step, so it must be assigned before any of them runs. Change__Dropper reaches it only when
    /// the id falls in the village or stage category.
    /// </summary>
    public Manager mag;

    /// <summary>
    /// The constructor leaves mag unassigned; it has to be filled in from outside before use.
    /// </summary>
    public Converter__Tile() {
    }

    //循环检测(背景图片左右替换规则：如果是左则Current_Pickup左=右，如果是右则Current_Pickup左=右）Direction
    public int Change__Direction(int Id) {
        // Works on a local copy, so the caller's Id is never altered; the helpers and Set receive
        // this copy by ref. An id that matches no branch below never reaches Set and is returned
        // as passed in. The same happens when the facing is neither right nor left, because both
        // outer branches are skipped.
        int Current_Pickup = Id;

        // Facing right, only items whose visible id is a left-facing or close_Left variant are
        // rewritten, each to its counterpart under a hide group on the opposite side. The category
        // tests form one else-if chain, so the first category that claims the id is the only one
        // searched. For example, an id in the curtain category is never looked up in the drink or
        // stage lists.
        if (mag.player.phy.direction == right) {
            //home
            if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.home.curtain)) {
                // Tries each color's curtain group in turn. Term__Change__Direction__Curtain
                // returns true on a match, and the empty braces then end the chain so no later
                // color is tested. Example: facing right with an id equal to
                // _Tile.id.home.curtain.red._3.close_Left, the first call fails its _2 test,
                // matches _3, passes hide.red._3.close_Right to Set and returns true; orange_A
                // through black are never examined.
                if (Term__Change__Direction__Curtain(ref Current_Pickup, _Tile.id.home.curtain.red, _Tile.id.home.curtain.hide.red)) { } else if (Term__Change__Direction__Curtain(ref Current_Pickup, _Tile.id.home.curtain.orange_A, _Tile.id.home.curtain.hide.orange_A)) { } else if (Term__Change__Direction__Curtain(ref Current_Pickup, _Tile.id.home.curtain.orange_B, _Tile.id.home.curtain.hide.orange_B)) { } else if (Term__Change__Direction__Curtain(ref Current_Pickup, _Tile.id.home.curtain.yellow, _Tile.id.home.curtain.hide.yellow)) { } else if (Term__Change__Direction__Curtain(ref Current_Pickup, _Tile.id.home.curtain.green_A, _Tile.id.home.curtain.hide.green_A)) { } else if (Term__Change__Direction__Curtain(ref Current_Pickup, _Tile.id.home.curtain.green_B, _Tile.id.home.curtain.hide.green_B)) { } else if (Term__Change__Direction__Curtain(ref Current_Pickup, _Tile.id.home.curtain.greenblue, _Tile.id.home.curtain.hide.greenblue)) { } else if (Term__Change__Direction__Curtain(ref Current_Pickup, _Tile.id.home.curtain.blue_A, _Tile.id.home.curtain.hide.blue_A)) { } else if (Term__Change__Direction__Curtain(ref Current_Pickup, _Tile.id.home.curtain.blue_B, _Tile.id.home.curtain.hide.blue_B)) { } else if (Term__Change__Direction__Curtain(ref Current_Pickup, _Tile.id.home.curtain.purple_A, _Tile.id.home.curtain.hide.purple_A)) { } else if (Term__Change__Direction__Curtain(ref Current_Pickup, _Tile.id.home.curtain.purple_B, _Tile.id.home.curtain.hide.purple_B)) { } else if (Term__Change__Direction__Curtain(ref Current_Pickup, _Tile.id.home.curtain.pink_A, _Tile.id.home.curtain.hide.pink_A)) { } else if (Term__Change__Direction__Curtain(ref Current_Pickup, _Tile.id.home.curtain.pink_B, _Tile.id.home.curtain.hide.pink_B)) { } else if (Term__Change__Direction__Curtain(ref Current_Pickup, _Tile.id.home.curtain.brown_A, _Tile.id.home.curtain.hide.brown_A)) { } else if (Term__Change__Direction__Curtain(ref Current_Pickup, _Tile.id.home.curtain.brown_B, _Tile.id.home.curtain.hide.brown_B)) { } else if (Current_Pickup == _Tile.id.home.curtain.white.close_Left) {
                    // White sits in the middle of the chain and is compared directly against its
                    // one close_Left id instead of going through the helper. No numbered _2, _3 or
                    // _4 variant is consulted for white, only white.close_Left itself.
                    Set(ref Current_Pickup, _Tile.id.home.curtain.hide.white.close_Right);
                } else if (Term__Change__Direction__Curtain(ref Current_Pickup, _Tile.id.home.curtain.grey, _Tile.id.home.curtain.hide.grey)) { } else if (Current_Pickup == _Tile.id.home.curtain.black.close_Left) {
                    // Black is handled like white, with one direct comparison. It comes last, so
                    // it is reached only after the grey helper call has returned false. The
                    // matching reverse comparison sits in Change__Dropper__Left.
                    Set(ref Current_Pickup, _Tile.id.home.curtain.hide.black.close_Right);
                }

            } else if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.drink)) {

                // Facing right, the drink category is limited to the two carton types whose
                // visible form faces left. Cups and beer, whose visible form faces right, are
                // handled in the left-facing branch instead. Both cartons are restored by the
                // drink block of Change__Dropper__Left.
                if (Current_Pickup == _Tile.id.drink.carton.rectangle.milk.left) {
                    Set(ref Current_Pickup, _Tile.id.drink.hide.carton.rectangle.milk.right);
                } else if (Current_Pickup == _Tile.id.drink.carton.rectangle.lemon_Tea.left) {
                    Set(ref Current_Pickup, _Tile.id.drink.hide.carton.rectangle.lemon_Tea.right);
                }

            } else if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.stage)) {
                // Pianos run against the general pattern of this branch. Their visible id is a
                // right id, yet it is rewritten while the player faces right, to a hide id on the
                // left side. Trumpets in the same category are rewritten only in the left-facing
                // branch. Change__Dropper__Right restores both kinds through its stage block.
                if (Current_Pickup == _Tile.id.stage.piano.standard.black.right) {
                    Set(ref Current_Pickup, _Tile.id.stage.hide.piano.standard.black.left);
                } else if (Current_Pickup == _Tile.id.stage.piano.triangle.black.right) {
                    Set(ref Current_Pickup, _Tile.id.stage.hide.piano.triangle.black.left);
                }
            }

        } else if (mag.player.phy.direction == left) {
            // Facing left, the pattern flips: a visible right id is exchanged for the hide id of
            // the same item on the left side. Example: with direction equal to left and an id
            // equal to chair.one.a.black.right, the furniture.a category test passes, the fourth
            // comparison matches, and hide.chair.one.a.black.left is passed to Set for
            // Current_Pickup. That value is what the method returns.
            if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.home.furniture.a)) {
                // Furniture a holds five chairs: four one.a colors and one two.b color. Each right
                // id has exactly one hide left partner, and the same five pairs appear reversed in
                // Change__Dropper__Right.
                if (Current_Pickup == _Tile.id.home.furniture.a.chair.one.a.brown_B.right) {
                    Set(ref Current_Pickup, _Tile.id.home.furniture.a.hide.chair.one.a.brown_B.left);
                } else if (Current_Pickup == _Tile.id.home.furniture.a.chair.one.a.brown_A.right) {
                    Set(ref Current_Pickup, _Tile.id.home.furniture.a.hide.chair.one.a.brown_A.left);
                } else if (Current_Pickup == _Tile.id.home.furniture.a.chair.one.a.brown_B_Dark.right) {
                    Set(ref Current_Pickup, _Tile.id.home.furniture.a.hide.chair.one.a.brown_B_Dark.left);
                } else if (Current_Pickup == _Tile.id.home.furniture.a.chair.one.a.black.right) {
                    Set(ref Current_Pickup, _Tile.id.home.furniture.a.hide.chair.one.a.black.left);
                } else if (Current_Pickup == _Tile.id.home.furniture.a.chair.two.b.white_Black.right) {
                    Set(ref Current_Pickup, _Tile.id.home.furniture.a.hide.chair.two.b.white_Black.left);
                }
            } else if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.home.furniture.b)) {
                // Beds come in a brown_B family of six and a light family of eight, with a white
                // and a color version per tint. That makes fourteen right ids, each with one hide
                // left partner, listed in the same order in Change__Dropper__Right.
                if (Current_Pickup == _Tile.id.home.furniture.b.bed.brown_B.pink_B.right) {
                    Set(ref Current_Pickup, _Tile.id.home.furniture.b.hide.bed.brown_B.pink_B.left);
                } else if (Current_Pickup == _Tile.id.home.furniture.b.bed.brown_B.orange_B.right) {
                    Set(ref Current_Pickup, _Tile.id.home.furniture.b.hide.bed.brown_B.orange_B.left);
                } else if (Current_Pickup == _Tile.id.home.furniture.b.bed.brown_B.green_B.right) {
                    Set(ref Current_Pickup, _Tile.id.home.furniture.b.hide.bed.brown_B.green_B.left);
                } else if (Current_Pickup == _Tile.id.home.furniture.b.bed.brown_B.blue_B.right) {
                    Set(ref Current_Pickup, _Tile.id.home.furniture.b.hide.bed.brown_B.blue_B.left);
                } else if (Current_Pickup == _Tile.id.home.furniture.b.bed.brown_B.purple_B.right) {
                    Set(ref Current_Pickup, _Tile.id.home.furniture.b.hide.bed.brown_B.purple_B.left);
                } else if (Current_Pickup == _Tile.id.home.furniture.b.bed.brown_B.white.right) {
                    Set(ref Current_Pickup, _Tile.id.home.furniture.b.hide.bed.brown_B.white.left);
                } else if (Current_Pickup == _Tile.id.home.furniture.b.bed.light.orange.white.right) {
                    Set(ref Current_Pickup, _Tile.id.home.furniture.b.hide.bed.light.orange.white.left);
                } else if (Current_Pickup == _Tile.id.home.furniture.b.bed.light.orange.color.right) {
                    Set(ref Current_Pickup, _Tile.id.home.furniture.b.hide.bed.light.orange.color.left);
                } else if (Current_Pickup == _Tile.id.home.furniture.b.bed.light.green.white.right) {
                    Set(ref Current_Pickup, _Tile.id.home.furniture.b.hide.bed.light.green.white.left);
                } else if (Current_Pickup == _Tile.id.home.furniture.b.bed.light.green.color.right) {
                    Set(ref Current_Pickup, _Tile.id.home.furniture.b.hide.bed.light.green.color.left);
                } else if (Current_Pickup == _Tile.id.home.furniture.b.bed.light.blue.white.right) {
                    Set(ref Current_Pickup, _Tile.id.home.furniture.b.hide.bed.light.blue.white.left);
                } else if (Current_Pickup == _Tile.id.home.furniture.b.bed.light.blue.color.right) {
                    Set(ref Current_Pickup, _Tile.id.home.furniture.b.hide.bed.light.blue.color.left);
                } else if (Current_Pickup == _Tile.id.home.furniture.b.bed.light.pink.white.right) {
                    Set(ref Current_Pickup, _Tile.id.home.furniture.b.hide.bed.light.pink.white.left);
                } else if (Current_Pickup == _Tile.id.home.furniture.b.bed.light.pink.color.right) {
                    Set(ref Current_Pickup, _Tile.id.home.furniture.b.hide.bed.light.pink.color.left);
                }
            } else if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.home._object)) {
                // roll_Paper exists twice with separate ids, once under home._object here and
                // again in the toilet block below. Each is compared only inside its own category
                // test, so the two never stand in for each other.
                if (Current_Pickup == _Tile.id.home._object.roll_Paper.right) {
                    Set(ref Current_Pickup, _Tile.id.home._object.hide.roll_Paper.left);
                }
            } else if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.home.kitchen)) {
                // Broom ids put the side before the style and color (broom.right.hard...,
                // broom.right._color...), while most items put the side last. The hide partner
                // keeps that shape with left in the same place. Fourteen brooms are listed: one
                // hard, four soft two-color ones and nine _color ones.
                if (Current_Pickup == _Tile.id.home.kitchen.broom.right.hard.brown_B) {
                    Set(ref Current_Pickup, _Tile.id.home.kitchen.hide.broom.left.hard.brown_B);
                } else if (Current_Pickup == _Tile.id.home.kitchen.broom.right.soft.brown_B.brown_B) {
                    Set(ref Current_Pickup, _Tile.id.home.kitchen.hide.broom.left.soft.brown_B.brown_B);
                } else if (Current_Pickup == _Tile.id.home.kitchen.broom.right.soft.brown_B.red) {
                    Set(ref Current_Pickup, _Tile.id.home.kitchen.hide.broom.left.soft.brown_B.red);
                } else if (Current_Pickup == _Tile.id.home.kitchen.broom.right.soft.yellow.brown_B) {
                    Set(ref Current_Pickup, _Tile.id.home.kitchen.hide.broom.left.soft.yellow.brown_B);
                } else if (Current_Pickup == _Tile.id.home.kitchen.broom.right.soft.yellow.black) {
                    Set(ref Current_Pickup, _Tile.id.home.kitchen.hide.broom.left.soft.yellow.black);
                } else if (Current_Pickup == _Tile.id.home.kitchen.broom.right._color.red) {
                    Set(ref Current_Pickup, _Tile.id.home.kitchen.hide.broom.left._color.red);
                } else if (Current_Pickup == _Tile.id.home.kitchen.broom.right._color.orange) {
                    Set(ref Current_Pickup, _Tile.id.home.kitchen.hide.broom.left._color.orange);
                } else if (Current_Pickup == _Tile.id.home.kitchen.broom.right._color.yellow) {
                    Set(ref Current_Pickup, _Tile.id.home.kitchen.hide.broom.left._color.yellow);
                } else if (Current_Pickup == _Tile.id.home.kitchen.broom.right._color.green) {
                    Set(ref Current_Pickup, _Tile.id.home.kitchen.hide.broom.left._color.green);
                } else if (Current_Pickup == _Tile.id.home.kitchen.broom.right._color.blue) {
                    Set(ref Current_Pickup, _Tile.id.home.kitchen.hide.broom.left._color.blue);
                } else if (Current_Pickup == _Tile.id.home.kitchen.broom.right._color.purple) {
                    Set(ref Current_Pickup, _Tile.id.home.kitchen.hide.broom.left._color.purple);
                } else if (Current_Pickup == _Tile.id.home.kitchen.broom.right._color.pink) {
                    Set(ref Current_Pickup, _Tile.id.home.kitchen.hide.broom.left._color.pink);
                } else if (Current_Pickup == _Tile.id.home.kitchen.broom.right._color.black) {
                    Set(ref Current_Pickup, _Tile.id.home.kitchen.hide.broom.left._color.black);
                } else if (Current_Pickup == _Tile.id.home.kitchen.broom.right._color.white) {
                    Set(ref Current_Pickup, _Tile.id.home.kitchen.hide.broom.left._color.white);
                }
            } else if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.home.toilet)) {
                // The toilet category covers two closestool colors and its own roll_Paper.
                if (Current_Pickup == _Tile.id.home.toilet.closestool.white.right) {
                    Set(ref Current_Pickup, _Tile.id.home.toilet.hide.closestool.white.left);
                } else if (Current_Pickup == _Tile.id.home.toilet.closestool.yellow.right) {
                    Set(ref Current_Pickup, _Tile.id.home.toilet.hide.closestool.yellow.left);
                } else if (Current_Pickup == _Tile.id.home.toilet.roll_Paper.right) {
                    Set(ref Current_Pickup, _Tile.id.home.toilet.hide.roll_Paper.left);
                }
            } else if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.home.entrance)) {
                // Umbrellas go through a helper that maps a matching color field of the first
                // group to the same-named field of the second. The close group is tried first and
                // the open group after it. A closed umbrella therefore stays closed and an open
                // one stays open when turned.
                if (Term__Change__Direction__Umberlla(ref Current_Pickup, _Tile.id.home.entrance.umberlla.close.right, _Tile.id.home.entrance.hide.umberlla.close.left)) { } else if (Term__Change__Direction__Umberlla(ref Current_Pickup, _Tile.id.home.entrance.umberlla.open.right, _Tile.id.home.entrance.hide.umberlla.open.left)) { }
            } else if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.home.garden)) {
                // Mailboxes go through a helper once per group (brown_B, white, black), each
                // mapping that group's color fields across to the hide group. The watering cans
                // are then compared one by one. Seven watering-can colors are listed; a
                // watering-can id outside them is returned unchanged.
                if (Term__Change__Direction__Mailbox(ref Current_Pickup, _Tile.id.home.garden.mailbox.right.brown_B, _Tile.id.home.garden.hide.mailbox.left.brown_B)) { } else if (Term__Change__Direction__Mailbox(ref Current_Pickup, _Tile.id.home.garden.mailbox.right.white, _Tile.id.home.garden.hide.mailbox.left.white)) { } else if (Term__Change__Direction__Mailbox(ref Current_Pickup, _Tile.id.home.garden.mailbox.right.black, _Tile.id.home.garden.hide.mailbox.left.black)) { } else if (Current_Pickup == _Tile.id.home.garden.watering_Can.red.right) {
                    Set(ref Current_Pickup, _Tile.id.home.garden.hide.watering_Can.red.left);
                } else if (Current_Pickup == _Tile.id.home.garden.watering_Can.orange_A.right) {
                    Set(ref Current_Pickup, _Tile.id.home.garden.hide.watering_Can.orange_A.left);
                } else if (Current_Pickup == _Tile.id.home.garden.watering_Can.yellow.right) {
                    Set(ref Current_Pickup, _Tile.id.home.garden.hide.watering_Can.yellow.left);
                } else if (Current_Pickup == _Tile.id.home.garden.watering_Can.green_A.right) {
                    Set(ref Current_Pickup, _Tile.id.home.garden.hide.watering_Can.green_A.left);
                } else if (Current_Pickup == _Tile.id.home.garden.watering_Can.blue_A.right) {
                    Set(ref Current_Pickup, _Tile.id.home.garden.hide.watering_Can.blue_A.left);
                } else if (Current_Pickup == _Tile.id.home.garden.watering_Can.purple_B.right) {
                    Set(ref Current_Pickup, _Tile.id.home.garden.hide.watering_Can.purple_B.left);
                } else if (Current_Pickup == _Tile.id.home.garden.watering_Can.pink_A.right) {
                    Set(ref Current_Pickup, _Tile.id.home.garden.hide.watering_Can.pink_A.left);
                }
            } else if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.street)) {
                // Street has one directional item, the railing.
                if (Current_Pickup == _Tile.id.street.railing.right) {
                    Set(ref Current_Pickup, _Tile.id.street.hide.railing.left);
                }
            } else if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.school)) {
                // School chairs come in five colors, each right id paired with a hide left id.
                if (Current_Pickup == _Tile.id.school.chair.brown_B.right) {
                    Set(ref Current_Pickup, _Tile.id.school.hide.chair.brown_B.left);
                } else if (Current_Pickup == _Tile.id.school.chair.orange_B.right) {
                    Set(ref Current_Pickup, _Tile.id.school.hide.chair.orange_B.left);
                } else if (Current_Pickup == _Tile.id.school.chair.green_A.right) {
                    Set(ref Current_Pickup, _Tile.id.school.hide.chair.green_A.left);
                } else if (Current_Pickup == _Tile.id.school.chair.blue_A.right) {
                    Set(ref Current_Pickup, _Tile.id.school.hide.chair.blue_A.left);
                } else if (Current_Pickup == _Tile.id.school.chair.pink_B.right) {
                    Set(ref Current_Pickup, _Tile.id.school.hide.chair.pink_B.left);
                }
            } else if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.restaurant)) {
                // Restaurant covers the outdoor menu in three brown shades, each in a standard and
                // a _color version, followed by nine sofa colors. All of them are right ids
                // exchanged for hide left ids.
                if (Current_Pickup == _Tile.id.restaurant.menu_Outdoor.brown_B_Light.standard.right) {
                    Set(ref Current_Pickup, _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Light.standard.left);
                } else if (Current_Pickup == _Tile.id.restaurant.menu_Outdoor.brown_B_Light._color.right) {
                    Set(ref Current_Pickup, _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Light._color.left);
                } else if (Current_Pickup == _Tile.id.restaurant.menu_Outdoor.brown_B_Middle.standard.right) {
                    Set(ref Current_Pickup, _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Middle.standard.left);
                } else if (Current_Pickup == _Tile.id.restaurant.menu_Outdoor.brown_B_Middle._color.right) {
                    Set(ref Current_Pickup, _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Middle._color.left);
                } else if (Current_Pickup == _Tile.id.restaurant.menu_Outdoor.brown_B_Dark.standard.right) {
                    Set(ref Current_Pickup, _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Dark.standard.left);
                } else if (Current_Pickup == _Tile.id.restaurant.menu_Outdoor.brown_B_Dark._color.right) {
                    Set(ref Current_Pickup, _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Dark._color.left);
                } else if (Current_Pickup == _Tile.id.restaurant.sofa.red.right) {
                    Set(ref Current_Pickup, _Tile.id.restaurant.hide.sofa.red.left);
                } else if (Current_Pickup == _Tile.id.restaurant.sofa.orange_B.right) {
                    Set(ref Current_Pickup, _Tile.id.restaurant.hide.sofa.orange_B.left);
                } else if (Current_Pickup == _Tile.id.restaurant.sofa.green_A.right) {
                    Set(ref Current_Pickup, _Tile.id.restaurant.hide.sofa.green_A.left);
                } else if (Current_Pickup == _Tile.id.restaurant.sofa.green_B.right) {
                    Set(ref Current_Pickup, _Tile.id.restaurant.hide.sofa.green_B.left);
                } else if (Current_Pickup == _Tile.id.restaurant.sofa.blue_B.right) {
                    Set(ref Current_Pickup, _Tile.id.restaurant.hide.sofa.blue_B.left);
                } else if (Current_Pickup == _Tile.id.restaurant.sofa.purple_B.right) {
                    Set(ref Current_Pickup, _Tile.id.restaurant.hide.sofa.purple_B.left);
                } else if (Current_Pickup == _Tile.id.restaurant.sofa.pink_B.right) {
                    Set(ref Current_Pickup, _Tile.id.restaurant.hide.sofa.pink_B.left);
                } else if (Current_Pickup == _Tile.id.restaurant.sofa.brown_B.right) {
                    Set(ref Current_Pickup, _Tile.id.restaurant.hide.sofa.brown_B.left);
                } else if (Current_Pickup == _Tile.id.restaurant.sofa.white.right) {
                    Set(ref Current_Pickup, _Tile.id.restaurant.hide.sofa.white.left);
                }

            } else if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.drink)) {
                // Facing left, the drink category covers the white mug and white tea cup, in plain
                // and hot versions, plus the beer cup. The hot forms have their own hot_Right and
                // hot_Left ids instead of a side field, so each needs a separate comparison.
                if (Current_Pickup == _Tile.id.drink.cup.mug.white.right) {
                    Set(ref Current_Pickup, _Tile.id.drink.hide.cup.mug.white.left);
                } else if (Current_Pickup == _Tile.id.drink.cup.mug.white.hot_Right) {
                    Set(ref Current_Pickup, _Tile.id.drink.hide.cup.mug.white.hot_Left);
                } else if (Current_Pickup == _Tile.id.drink.cup.tea.white.right) {
                    Set(ref Current_Pickup, _Tile.id.drink.hide.cup.tea.white.left);
                } else if (Current_Pickup == _Tile.id.drink.cup.tea.white.hot_Right) {
                    Set(ref Current_Pickup, _Tile.id.drink.hide.cup.tea.white.hot_Left);
                } else if (Current_Pickup == _Tile.id.drink.cup.beer.right) {
                    Set(ref Current_Pickup, _Tile.id.drink.hide.cup.beer.left);
                }

            } else if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.shop.toy)) {
                // Whistle ids, like brooms, put the side before the color. Twelve colors are
                // listed.
                if (Current_Pickup == _Tile.id.shop.toy.whistle.right.grey) {
                    Set(ref Current_Pickup, _Tile.id.shop.toy.hide.whistle.left.grey);
                } else if (Current_Pickup == _Tile.id.shop.toy.whistle.right.red) {
                    Set(ref Current_Pickup, _Tile.id.shop.toy.hide.whistle.left.red);
                } else if (Current_Pickup == _Tile.id.shop.toy.whistle.right.orange_A) {
                    Set(ref Current_Pickup, _Tile.id.shop.toy.hide.whistle.left.orange_A);
                } else if (Current_Pickup == _Tile.id.shop.toy.whistle.right.orange_B) {
                    Set(ref Current_Pickup, _Tile.id.shop.toy.hide.whistle.left.orange_B);
                } else if (Current_Pickup == _Tile.id.shop.toy.whistle.right.yellow) {
                    Set(ref Current_Pickup, _Tile.id.shop.toy.hide.whistle.left.yellow);
                } else if (Current_Pickup == _Tile.id.shop.toy.whistle.right.green_A) {
                    Set(ref Current_Pickup, _Tile.id.shop.toy.hide.whistle.left.green_A);
                } else if (Current_Pickup == _Tile.id.shop.toy.whistle.right.green_B) {
                    Set(ref Current_Pickup, _Tile.id.shop.toy.hide.whistle.left.green_B);
                } else if (Current_Pickup == _Tile.id.shop.toy.whistle.right.blue_A) {
                    Set(ref Current_Pickup, _Tile.id.shop.toy.hide.whistle.left.blue_A);
                } else if (Current_Pickup == _Tile.id.shop.toy.whistle.right.blue_B) {
                    Set(ref Current_Pickup, _Tile.id.shop.toy.hide.whistle.left.blue_B);
                } else if (Current_Pickup == _Tile.id.shop.toy.whistle.right.purple) {
                    Set(ref Current_Pickup, _Tile.id.shop.toy.hide.whistle.left.purple);
                } else if (Current_Pickup == _Tile.id.shop.toy.whistle.right.pink) {
                    Set(ref Current_Pickup, _Tile.id.shop.toy.hide.whistle.left.pink);
                } else if (Current_Pickup == _Tile.id.shop.toy.whistle.right.black) {
                    Set(ref Current_Pickup, _Tile.id.shop.toy.hide.whistle.left.black);
                }
            } else if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.office)) {
                // These are the same seven office-chair right ids that
                // Sit__Change_Direction__Right writes. Their hide left partners are the ids
                // Sit__Change_Direction__Left writes. A chair turned by sitting is therefore
                // recognized here and by Change__Dropper__Right. A chair set to front is
                // recognized by neither.
                if (Current_Pickup == _Tile.id.office.chair.grey.right) {
                    Set(ref Current_Pickup, _Tile.id.office.hide.chair.grey.left);
                } else if (Current_Pickup == _Tile.id.office.chair.red.right) {
                    Set(ref Current_Pickup, _Tile.id.office.hide.chair.red.left);
                } else if (Current_Pickup == _Tile.id.office.chair.orange_B.right) {
                    Set(ref Current_Pickup, _Tile.id.office.hide.chair.orange_B.left);
                } else if (Current_Pickup == _Tile.id.office.chair.green_A.right) {
                    Set(ref Current_Pickup, _Tile.id.office.hide.chair.green_A.left);
                } else if (Current_Pickup == _Tile.id.office.chair.blue_B.right) {
                    Set(ref Current_Pickup, _Tile.id.office.hide.chair.blue_B.left);
                } else if (Current_Pickup == _Tile.id.office.chair.purple_B.right) {
                    Set(ref Current_Pickup, _Tile.id.office.hide.chair.purple_B.left);
                } else if (Current_Pickup == _Tile.id.office.chair.pink_B.right) {
                    Set(ref Current_Pickup, _Tile.id.office.hide.chair.pink_B.left);
                }
            } else if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.factory)) {
                // The factory category has two bulbs, white and yellow.
                if (Current_Pickup == _Tile.id.factory.bulb.white.right) {
                    Set(ref Current_Pickup, _Tile.id.factory.hide.bulb.white.left);
                } else if (Current_Pickup == _Tile.id.factory.bulb.yellow.right) {
                    Set(ref Current_Pickup, _Tile.id.factory.hide.bulb.yellow.left);
                }

            } else if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.stage)) {
                // Trumpets: eleven single-color ids and six two-color ids, whose names are joined
                // by a double underscore, all exchanged from right to hide left. This block is
                // gated by the stage category test alone. Change__Dropper__Right also asks
                // mag.tile_Sprite._stage.Term_Trumpet before its reverse list.
                if (Current_Pickup == _Tile.id.stage.trumpet.right.golden) {
                    Set(ref Current_Pickup, _Tile.id.stage.hide.trumpet.left.golden);
                } else if (Current_Pickup == _Tile.id.stage.trumpet.right.silver) {
                    Set(ref Current_Pickup, _Tile.id.stage.hide.trumpet.left.silver);
                } else if (Current_Pickup == _Tile.id.stage.trumpet.right.green_Light) {
                    Set(ref Current_Pickup, _Tile.id.stage.hide.trumpet.left.green_Light);
                } else if (Current_Pickup == _Tile.id.stage.trumpet.right.blue_Light) {
                    Set(ref Current_Pickup, _Tile.id.stage.hide.trumpet.left.blue_Light);
                } else if (Current_Pickup == _Tile.id.stage.trumpet.right.red) {
                    Set(ref Current_Pickup, _Tile.id.stage.hide.trumpet.left.red);
                } else if (Current_Pickup == _Tile.id.stage.trumpet.right.orange_B) {
                    Set(ref Current_Pickup, _Tile.id.stage.hide.trumpet.left.orange_B);
                } else if (Current_Pickup == _Tile.id.stage.trumpet.right.green_A) {
                    Set(ref Current_Pickup, _Tile.id.stage.hide.trumpet.left.green_A);
                } else if (Current_Pickup == _Tile.id.stage.trumpet.right.blue_A) {
                    Set(ref Current_Pickup, _Tile.id.stage.hide.trumpet.left.blue_A);
                } else if (Current_Pickup == _Tile.id.stage.trumpet.right.purple_B) {
                    Set(ref Current_Pickup, _Tile.id.stage.hide.trumpet.left.purple_B);
                } else if (Current_Pickup == _Tile.id.stage.trumpet.right.pink_A) {
                    Set(ref Current_Pickup, _Tile.id.stage.hide.trumpet.left.pink_A);
                } else if (Current_Pickup == _Tile.id.stage.trumpet.right.black) {
                    Set(ref Current_Pickup, _Tile.id.stage.hide.trumpet.left.black);
                } else if (Current_Pickup == _Tile.id.stage.trumpet.right.yellow__White) {
                    Set(ref Current_Pickup, _Tile.id.stage.hide.trumpet.left.yellow__White);
                } else if (Current_Pickup == _Tile.id.stage.trumpet.right.yellow__Orange_B) {
                    Set(ref Current_Pickup, _Tile.id.stage.hide.trumpet.left.yellow__Orange_B);
                } else if (Current_Pickup == _Tile.id.stage.trumpet.right.yellow__Green_Light) {
                    Set(ref Current_Pickup, _Tile.id.stage.hide.trumpet.left.yellow__Green_Light);
                } else if (Current_Pickup == _Tile.id.stage.trumpet.right.blue_Light__Blue_A) {
                    Set(ref Current_Pickup, _Tile.id.stage.hide.trumpet.left.blue_Light__Blue_A);
                } else if (Current_Pickup == _Tile.id.stage.trumpet.right.pink_A__Red) {
                    Set(ref Current_Pickup, _Tile.id.stage.hide.trumpet.left.pink_A__Red);
                } else if (Current_Pickup == _Tile.id.stage.trumpet.right.black__Red) {
                    Set(ref Current_Pickup, _Tile.id.stage.hide.trumpet.left.black__Red);
                }

            }
            //village
            else if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.village)) {

                // Village ids are split again by predicates on mag.tile_Sprite._village before the
                // exact comparisons. An id in the village category that neither predicate accepts
                // is left unchanged. Six torch colors are listed, the first being wood.
                if (mag.tile_Sprite._village.Term__Torch(Current_Pickup)) {
                    if (Current_Pickup == _Tile.id.village.torch.wood.right) {
                        Set(ref Current_Pickup, _Tile.id.village.hide.torch.wood.left);
                    } else if (Current_Pickup == _Tile.id.village.torch.yellow.right) {
                        Set(ref Current_Pickup, _Tile.id.village.hide.torch.yellow.left);
                    } else if (Current_Pickup == _Tile.id.village.torch.red.right) {
                        Set(ref Current_Pickup, _Tile.id.village.hide.torch.red.left);
                    } else if (Current_Pickup == _Tile.id.village.torch.green.right) {
                        Set(ref Current_Pickup, _Tile.id.village.hide.torch.green.left);
                    } else if (Current_Pickup == _Tile.id.village.torch.blue.right) {
                        Set(ref Current_Pickup, _Tile.id.village.hide.torch.blue.left);
                    } else if (Current_Pickup == _Tile.id.village.torch.purple.right) {
                        Set(ref Current_Pickup, _Tile.id.village.hide.torch.purple.left);
                    }
                } else if (mag.tile_Sprite._village.Term__Scarecrow(Current_Pickup)) {
                    // Inside the scarecrow predicate only scarecrow.right is converted. Any other
                    // id the predicate accepts, such as one already under hide, passes through
                    // unchanged.
                    if (Current_Pickup == _Tile.id.village.scarecrow.right) {
                        Set(ref Current_Pickup, _Tile.id.village.hide.scarecrow.left);
                    }
                }

            } else if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.japanese.frame)) {
                // Dojo wall pieces are keyed by row (bottom, middle, top) and by wall colors. The
                // castle_Golden_Carp frame is the last entry.
                if (Current_Pickup == _Tile.id.japanese.frame.dojo.wall.bottom.brown_B.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese.frame.hide.dojo.wall.bottom.brown_B.left);
                } else if (Current_Pickup == _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.middle.left);
                } else if (Current_Pickup == _Tile.id.japanese.frame.dojo.wall.brown_B.white.top.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.top.left);
                } else if (Current_Pickup == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.middle.left);
                } else if (Current_Pickup == _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.top.left);
                } else if (Current_Pickup == _Tile.id.japanese.frame.castle_Golden_Carp.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese.frame.hide.castle_Golden_Carp.left);
                }
            } else if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.japanese._object)) {
                // Japanese objects: seven temple_Block colors, then flag_Carp in a _color version
                // and in eight carp colors.
                if (Current_Pickup == _Tile.id.japanese._object.temple_Block.brown_B_Light.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese._object.hide.temple_Block.brown_B_Light.left);
                } else if (Current_Pickup == _Tile.id.japanese._object.temple_Block.brown_B.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese._object.hide.temple_Block.brown_B.left);
                } else if (Current_Pickup == _Tile.id.japanese._object.temple_Block.brown_B_Dark.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese._object.hide.temple_Block.brown_B_Dark.left);
                } else if (Current_Pickup == _Tile.id.japanese._object.temple_Block.black.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese._object.hide.temple_Block.black.left);
                } else if (Current_Pickup == _Tile.id.japanese._object.temple_Block.red.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese._object.hide.temple_Block.red.left);
                } else if (Current_Pickup == _Tile.id.japanese._object.temple_Block.golden.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese._object.hide.temple_Block.golden.left);
                } else if (Current_Pickup == _Tile.id.japanese._object.temple_Block.pink.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese._object.hide.temple_Block.pink.left);
                } else if (Current_Pickup == _Tile.id.japanese._object.flag_Carp._color.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese._object.hide.flag_Carp._color.left);
                } else if (Current_Pickup == _Tile.id.japanese._object.flag_Carp.carp.black.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese._object.hide.flag_Carp.carp.black.left);
                } else if (Current_Pickup == _Tile.id.japanese._object.flag_Carp.carp.red.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese._object.hide.flag_Carp.carp.red.left);
                } else if (Current_Pickup == _Tile.id.japanese._object.flag_Carp.carp.orange_B.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese._object.hide.flag_Carp.carp.orange_B.left);
                } else if (Current_Pickup == _Tile.id.japanese._object.flag_Carp.carp.yellow.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese._object.hide.flag_Carp.carp.yellow.left);
                } else if (Current_Pickup == _Tile.id.japanese._object.flag_Carp.carp.green_A.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese._object.hide.flag_Carp.carp.green_A.left);
                } else if (Current_Pickup == _Tile.id.japanese._object.flag_Carp.carp.blue_A.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese._object.hide.flag_Carp.carp.blue_A.left);
                } else if (Current_Pickup == _Tile.id.japanese._object.flag_Carp.carp.purple_B.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese._object.hide.flag_Carp.carp.purple_B.left);
                } else if (Current_Pickup == _Tile.id.japanese._object.flag_Carp.carp.pink_B.right) {
                    Set(ref Current_Pickup, _Tile.id.japanese._object.hide.flag_Carp.carp.pink_B.left);
                }
            }

            //other
            else if (_Tile.Term_Slot_Type_All(Current_Pickup, _Tile.slot_Type.other)) {

                // This is the last category of the left-facing chain. An id outside every category
                // tested above falls off the end and is returned unchanged.
                if (Current_Pickup == _Tile.id.other.barber_Roller.right) {
                    Set(ref Current_Pickup, _Tile.id.other.hide.barber_Roller.left);
                }
            }

        }

        // Either the original Id or whatever the last Set in the matching branch left in the copy.
        return Current_Pickup;
    }
    //循环检测(由隐藏图片替换规则：如果Current_Pickup是左则=右，如果Current_Pickup是右则=左）Drop
    public int Change__Dropper(int Id) {
        // Reverses Change__Direction without consulting the player's facing. The hide id alone
        // shows which side to restore, so this method needs no direction.
        int Current_Pickup = Id;
        // Left runs first and handles ids whose restored form faces left, namely curtains and
        // cartons.
        Change__Dropper__Left(ref Current_Pickup);
        // Right then runs on whatever Left produced, not on the original Id, and handles
        // everything restored to a right side. Both always run. An id that neither recognizes
        // comes back as passed in.
        Change__Dropper__Right(ref Current_Pickup);

        // Returns the copy after both passes.
        return Current_Pickup;
    }

    /// <summary>
    /// Undoes the right-facing branch of Change__Direction, except for the piano, which
    /// Change__Dropper__Right restores. Hide ids on the right side go back to the visible
    /// left-facing id. This pass never reads mag.
    /// </summary>
    private void Change__Dropper__Left(ref int id) {
        if (_Tile.Term_Slot_Type_All(id, _Tile.slot_Type.home.curtain)) {
            // The colors are in the same order as the forward curtain chain, through
            // Change__Dropper__Curtain, which returns true on a hit so the empty-bodied else-if
            // stops searching. Example: an id equal to hide.red._3.close_Right fails the first
            // call's _2 test, matches _3, red._3.close_Left is passed to Set, and no later color
            // is checked.
            if (Change__Dropper__Curtain(ref id, _Tile.id.home.curtain.red, _Tile.id.home.curtain.hide.red)) { } else if (Change__Dropper__Curtain(ref id, _Tile.id.home.curtain.orange_A, _Tile.id.home.curtain.hide.orange_A)) { } else if (Change__Dropper__Curtain(ref id, _Tile.id.home.curtain.orange_B, _Tile.id.home.curtain.hide.orange_B)) { } else if (Change__Dropper__Curtain(ref id, _Tile.id.home.curtain.yellow, _Tile.id.home.curtain.hide.yellow)) { } else if (Change__Dropper__Curtain(ref id, _Tile.id.home.curtain.green_A, _Tile.id.home.curtain.hide.green_A)) { } else if (Change__Dropper__Curtain(ref id, _Tile.id.home.curtain.green_B, _Tile.id.home.curtain.hide.green_B)) { } else if (Change__Dropper__Curtain(ref id, _Tile.id.home.curtain.greenblue, _Tile.id.home.curtain.hide.greenblue)) { } else if (Change__Dropper__Curtain(ref id, _Tile.id.home.curtain.blue_A, _Tile.id.home.curtain.hide.blue_A)) { } else if (Change__Dropper__Curtain(ref id, _Tile.id.home.curtain.blue_B, _Tile.id.home.curtain.hide.blue_B)) { } else if (Change__Dropper__Curtain(ref id, _Tile.id.home.curtain.purple_A, _Tile.id.home.curtain.hide.purple_A)) { } else if (Change__Dropper__Curtain(ref id, _Tile.id.home.curtain.purple_B, _Tile.id.home.curtain.hide.purple_B)) { } else if (Change__Dropper__Curtain(ref id, _Tile.id.home.curtain.pink_A, _Tile.id.home.curtain.hide.pink_A)) { } else if (Change__Dropper__Curtain(ref id, _Tile.id.home.curtain.pink_B, _Tile.id.home.curtain.hide.pink_B)) { } else if (Change__Dropper__Curtain(ref id, _Tile.id.home.curtain.brown_A, _Tile.id.home.curtain.hide.brown_A)) { } else if (Change__Dropper__Curtain(ref id, _Tile.id.home.curtain.brown_B, _Tile.id.home.curtain.hide.brown_B)) { } else if (id == _Tile.id.home.curtain.hide.white.close_Right) {
                // White and black again bypass the helper. Each is compared only against its
                // single hide close_Right id and restored to its single close_Left id.
                Set(ref id, _Tile.id.home.curtain.white.close_Left);
            } else if (Change__Dropper__Curtain(ref id, _Tile.id.home.curtain.grey, _Tile.id.home.curtain.hide.grey)) { } else if (id == _Tile.id.home.curtain.hide.black.close_Right) {
                Set(ref id, _Tile.id.home.curtain.black.close_Left);
            }

        } else if (_Tile.Term_Slot_Type_All(id, _Tile.slot_Type.drink)) {
            // The hide right carton ids go back to the visible left ids, the inverse of the
            // right-facing drink block of Change__Direction.
            if (id == _Tile.id.drink.hide.carton.rectangle.milk.right) {
                Set(ref id, _Tile.id.drink.carton.rectangle.milk.left);
            } else if (id == _Tile.id.drink.hide.carton.rectangle.lemon_Tea.right) {
                Set(ref id, _Tile.id.drink.carton.rectangle.lemon_Tea.left);
            }
        }
    }
    /// <summary>
    /// Undoes the left-facing branch of Change__Direction, plus the piano pair from its
    /// right-facing branch: each hide left id goes back to its visible right id. The category order
    /// differs from the forward chain; village comes first here. The else-if chain still means only
    /// the first category that accepts the id is searched.
    /// </summary>
    private void Change__Dropper__Right(ref int id) {
        if (_Tile.Term_Slot_Type_All(id, _Tile.slot_Type.village)) {
            // The village split mirrors the forward code. Only hide left ids are compared inside,
            // so this branch does work only when Term__Torch and Term__Scarecrow also accept hide
            // ids.
            if (mag.tile_Sprite._village.Term__Torch(id)) {
                if (id == _Tile.id.village.hide.torch.wood.left) {
                    Set(ref id, _Tile.id.village.torch.wood.right);
                } else if (id == _Tile.id.village.hide.torch.yellow.left) {
                    Set(ref id, _Tile.id.village.torch.yellow.right);
                } else if (id == _Tile.id.village.hide.torch.red.left) {
                    Set(ref id, _Tile.id.village.torch.red.right);
                } else if (id == _Tile.id.village.hide.torch.green.left) {
                    Set(ref id, _Tile.id.village.torch.green.right);
                } else if (id == _Tile.id.village.hide.torch.blue.left) {
                    Set(ref id, _Tile.id.village.torch.blue.right);
                } else if (id == _Tile.id.village.hide.torch.purple.left) {
                    Set(ref id, _Tile.id.village.torch.purple.right);
                }
            } else if (mag.tile_Sprite._village.Term__Scarecrow(id)) {
                // Only the hide scarecrow id is restored; the visible one falls through untouched.
                if (id == _Tile.id.village.hide.scarecrow.left) {
                    Set(ref id, _Tile.id.village.scarecrow.right);
                }
            }

        } else if (_Tile.Term_Slot_Type_All(id, _Tile.slot_Type.home.furniture.a)) {
            // Furniture a: the five chairs, from hide left back to right.
            if (id == _Tile.id.home.furniture.a.hide.chair.one.a.brown_B.left) {
                Set(ref id, _Tile.id.home.furniture.a.chair.one.a.brown_B.right);
            } else if (id == _Tile.id.home.furniture.a.hide.chair.one.a.brown_A.left) {
                Set(ref id, _Tile.id.home.furniture.a.chair.one.a.brown_A.right);
            } else if (id == _Tile.id.home.furniture.a.hide.chair.one.a.brown_B_Dark.left) {
                Set(ref id, _Tile.id.home.furniture.a.chair.one.a.brown_B_Dark.right);
            } else if (id == _Tile.id.home.furniture.a.hide.chair.one.a.black.left) {
                Set(ref id, _Tile.id.home.furniture.a.chair.one.a.black.right);
            } else if (id == _Tile.id.home.furniture.a.hide.chair.two.b.white_Black.left) {
                Set(ref id, _Tile.id.home.furniture.a.chair.two.b.white_Black.right);
            }
        } else if (_Tile.Term_Slot_Type_All(id, _Tile.slot_Type.home.furniture.b)) {
            // The fourteen beds, in the same order as the forward list.
            if (id == _Tile.id.home.furniture.b.hide.bed.brown_B.pink_B.left) {
                Set(ref id, _Tile.id.home.furniture.b.bed.brown_B.pink_B.right);
            } else if (id == _Tile.id.home.furniture.b.hide.bed.brown_B.orange_B.left) {
                Set(ref id, _Tile.id.home.furniture.b.bed.brown_B.orange_B.right);
            } else if (id == _Tile.id.home.furniture.b.hide.bed.brown_B.green_B.left) {
                Set(ref id, _Tile.id.home.furniture.b.bed.brown_B.green_B.right);
            } else if (id == _Tile.id.home.furniture.b.hide.bed.brown_B.blue_B.left) {
                Set(ref id, _Tile.id.home.furniture.b.bed.brown_B.blue_B.right);
            } else if (id == _Tile.id.home.furniture.b.hide.bed.brown_B.purple_B.left) {
                Set(ref id, _Tile.id.home.furniture.b.bed.brown_B.purple_B.right);
            } else if (id == _Tile.id.home.furniture.b.hide.bed.brown_B.white.left) {
                Set(ref id, _Tile.id.home.furniture.b.bed.brown_B.white.right);
            } else if (id == _Tile.id.home.furniture.b.hide.bed.light.orange.white.left) {
                Set(ref id, _Tile.id.home.furniture.b.bed.light.orange.white.right);
            } else if (id == _Tile.id.home.furniture.b.hide.bed.light.orange.color.left) {
                Set(ref id, _Tile.id.home.furniture.b.bed.light.orange.color.right);
            } else if (id == _Tile.id.home.furniture.b.hide.bed.light.green.white.left) {
                Set(ref id, _Tile.id.home.furniture.b.bed.light.green.white.right);
            } else if (id == _Tile.id.home.furniture.b.hide.bed.light.green.color.left) {
                Set(ref id, _Tile.id.home.furniture.b.bed.light.green.color.right);
            } else if (id == _Tile.id.home.furniture.b.hide.bed.light.blue.white.left) {
                Set(ref id, _Tile.id.home.furniture.b.bed.light.blue.white.right);
            } else if (id == _Tile.id.home.furniture.b.hide.bed.light.blue.color.left) {
                Set(ref id, _Tile.id.home.furniture.b.bed.light.blue.color.right);
            } else if (id == _Tile.id.home.furniture.b.hide.bed.light.pink.white.left) {
                Set(ref id, _Tile.id.home.furniture.b.bed.light.pink.white.right);
            } else if (id == _Tile.id.home.furniture.b.hide.bed.light.pink.color.left) {
                Set(ref id, _Tile.id.home.furniture.b.bed.light.pink.color.right);
            }
        } else if (_Tile.Term_Slot_Type_All(id, _Tile.slot_Type.home._object)) {
            // This restores only the home._object roll_Paper. The toilet roll_Paper is restored in
            // the toilet block below.
            if (id == _Tile.id.home._object.hide.roll_Paper.left) {
                Set(ref id, _Tile.id.home._object.roll_Paper.right);
            }
        } else if (_Tile.Term_Slot_Type_All(id, _Tile.slot_Type.home.kitchen)) {
            // Brooms go from hide broom.left.* back to broom.right.*, keeping the style and color
            // path after the side.
            if (id == _Tile.id.home.kitchen.hide.broom.left.hard.brown_B) {
                Set(ref id, _Tile.id.home.kitchen.broom.right.hard.brown_B);
            } else if (id == _Tile.id.home.kitchen.hide.broom.left.soft.brown_B.brown_B) {
                Set(ref id, _Tile.id.home.kitchen.broom.right.soft.brown_B.brown_B);
            } else if (id == _Tile.id.home.kitchen.hide.broom.left.soft.brown_B.red) {
                Set(ref id, _Tile.id.home.kitchen.broom.right.soft.brown_B.red);
            } else if (id == _Tile.id.home.kitchen.hide.broom.left.soft.yellow.brown_B) {
                Set(ref id, _Tile.id.home.kitchen.broom.right.soft.yellow.brown_B);
            } else if (id == _Tile.id.home.kitchen.hide.broom.left.soft.yellow.black) {
                Set(ref id, _Tile.id.home.kitchen.broom.right.soft.yellow.black);
            } else if (id == _Tile.id.home.kitchen.hide.broom.left._color.red) {
                Set(ref id, _Tile.id.home.kitchen.broom.right._color.red);
            } else if (id == _Tile.id.home.kitchen.hide.broom.left._color.orange) {
                Set(ref id, _Tile.id.home.kitchen.broom.right._color.orange);
            } else if (id == _Tile.id.home.kitchen.hide.broom.left._color.yellow) {
                Set(ref id, _Tile.id.home.kitchen.broom.right._color.yellow);
            } else if (id == _Tile.id.home.kitchen.hide.broom.left._color.green) {
                Set(ref id, _Tile.id.home.kitchen.broom.right._color.green);
            } else if (id == _Tile.id.home.kitchen.hide.broom.left._color.blue) {
                Set(ref id, _Tile.id.home.kitchen.broom.right._color.blue);
            } else if (id == _Tile.id.home.kitchen.hide.broom.left._color.purple) {
                Set(ref id, _Tile.id.home.kitchen.broom.right._color.purple);
            } else if (id == _Tile.id.home.kitchen.hide.broom.left._color.pink) {
                Set(ref id, _Tile.id.home.kitchen.broom.right._color.pink);
            } else if (id == _Tile.id.home.kitchen.hide.broom.left._color.black) {
                Set(ref id, _Tile.id.home.kitchen.broom.right._color.black);
            } else if (id == _Tile.id.home.kitchen.hide.broom.left._color.white) {
                Set(ref id, _Tile.id.home.kitchen.broom.right._color.white);
            }
        } else if (_Tile.Term_Slot_Type_All(id, _Tile.slot_Type.home.toilet)) {
            if (id == _Tile.id.home.toilet.hide.closestool.white.left) {
                Set(ref id, _Tile.id.home.toilet.closestool.white.right);
            } else if (id == _Tile.id.home.toilet.hide.closestool.yellow.left) {
                Set(ref id, _Tile.id.home.toilet.closestool.yellow.right);
            } else if (id == _Tile.id.home.toilet.hide.roll_Paper.left) {
                Set(ref id, _Tile.id.home.toilet.roll_Paper.right);
            }

        } else if (_Tile.Term_Slot_Type_All(id, _Tile.slot_Type.home.entrance)) {
            // This is the forward umbrella helper with its two arguments swapped. The hide group
            // is now the one compared against, and the visible group supplies the result, so a
            // single helper serves both directions.
            if (Term__Change__Direction__Umberlla(ref id, _Tile.id.home.entrance.hide.umberlla.close.left, _Tile.id.home.entrance.umberlla.close.right)) { } else if (Term__Change__Direction__Umberlla(ref id, _Tile.id.home.entrance.hide.umberlla.open.left, _Tile.id.home.entrance.umberlla.open.right)) { }
        } else if (_Tile.Term_Slot_Type_All(id, _Tile.slot_Type.home.garden)) {
            // Mailboxes reuse the forward helper with swapped groups, and the watering cans follow
            // as direct comparisons.
            if (Term__Change__Direction__Mailbox(ref id, _Tile.id.home.garden.hide.mailbox.left.brown_B, _Tile.id.home.garden.mailbox.right.brown_B)) { } else if (Term__Change__Direction__Mailbox(ref id, _Tile.id.home.garden.hide.mailbox.left.white, _Tile.id.home.garden.mailbox.right.white)) { } else if (Term__Change__Direction__Mailbox(ref id, _Tile.id.home.garden.hide.mailbox.left.black, _Tile.id.home.garden.mailbox.right.black)) { } else if (id == _Tile.id.home.garden.hide.watering_Can.red.left) {
                Set(ref id, _Tile.id.home.garden.watering_Can.red.right);
            } else if (id == _Tile.id.home.garden.hide.watering_Can.orange_A.left) {
                Set(ref id, _Tile.id.home.garden.watering_Can.orange_A.right);
            } else if (id == _Tile.id.home.garden.hide.watering_Can.yellow.left) {
                Set(ref id, _Tile.id.home.garden.watering_Can.yellow.right);
            } else if (id == _Tile.id.home.garden.hide.watering_Can.green_A.left) {
                Set(ref id, _Tile.id.home.garden.watering_Can.green_A.right);
            } else if (id == _Tile.id.home.garden.hide.watering_Can.blue_A.left) {
                Set(ref id, _Tile.id.home.garden.watering_Can.blue_A.right);
            } else if (id == _Tile.id.home.garden.hide.watering_Can.purple_B.left) {
                Set(ref id, _Tile.id.home.garden.watering_Can.purple_B.right);
            } else if (id == _Tile.id.home.garden.hide.watering_Can.pink_A.left) {
                Set(ref id, _Tile.id.home.garden.watering_Can.pink_A.right);
            }
        } else if (_Tile.Term_Slot_Type_All(id, _Tile.slot_Type.street)) {
            if (id == _Tile.id.street.hide.railing.left) {
                Set(ref id, _Tile.id.street.railing.right);
            }
        } else if (_Tile.Term_Slot_Type_All(id, _Tile.slot_Type.school)) {
            // School chairs, five colors, from hide left back to right.
            if (id == _Tile.id.school.hide.chair.brown_B.left) {
                Set(ref id, _Tile.id.school.chair.brown_B.right);
            } else if (id == _Tile.id.school.hide.chair.orange_B.left) {
                Set(ref id, _Tile.id.school.chair.orange_B.right);
            } else if (id == _Tile.id.school.hide.chair.green_A.left) {
                Set(ref id, _Tile.id.school.chair.green_A.right);
            } else if (id == _Tile.id.school.hide.chair.blue_A.left) {
                Set(ref id, _Tile.id.school.chair.blue_A.right);
            } else if (id == _Tile.id.school.hide.chair.pink_B.left) {
                Set(ref id, _Tile.id.school.chair.pink_B.right);
            }

        } else if (_Tile.Term_Slot_Type_All(id, _Tile.slot_Type.restaurant)) {
            // The outdoor menus come first in three shades and two versions each, then the nine
            // sofas.
            if (id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Light.standard.left) {
                Set(ref id, _Tile.id.restaurant.menu_Outdoor.brown_B_Light.standard.right);
            } else if (id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Light._color.left) {
                Set(ref id, _Tile.id.restaurant.menu_Outdoor.brown_B_Light._color.right);
            } else if (id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Middle.standard.left) {
                Set(ref id, _Tile.id.restaurant.menu_Outdoor.brown_B_Middle.standard.right);
            } else if (id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Middle._color.left) {
                Set(ref id, _Tile.id.restaurant.menu_Outdoor.brown_B_Middle._color.right);
            } else if (id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Dark.standard.left) {
                Set(ref id, _Tile.id.restaurant.menu_Outdoor.brown_B_Dark.standard.right);
            } else if (id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Dark._color.left) {
                Set(ref id, _Tile.id.restaurant.menu_Outdoor.brown_B_Dark._color.right);
            } else if (id == _Tile.id.restaurant.hide.sofa.red.left) {
                Set(ref id, _Tile.id.restaurant.sofa.red.right);
            } else if (id == _Tile.id.restaurant.hide.sofa.orange_B.left) {
                Set(ref id, _Tile.id.restaurant.sofa.orange_B.right);
            } else if (id == _Tile.id.restaurant.hide.sofa.green_A.left) {
                Set(ref id, _Tile.id.restaurant.sofa.green_A.right);
            } else if (id == _Tile.id.restaurant.hide.sofa.green_B.left) {
                Set(ref id, _Tile.id.restaurant.sofa.green_B.right);
            } else if (id == _Tile.id.restaurant.hide.sofa.blue_B.left) {
                Set(ref id, _Tile.id.restaurant.sofa.blue_B.right);
            } else if (id == _Tile.id.restaurant.hide.sofa.purple_B.left) {
                Set(ref id, _Tile.id.restaurant.sofa.purple_B.right);
            } else if (id == _Tile.id.restaurant.hide.sofa.pink_B.left) {
                Set(ref id, _Tile.id.restaurant.sofa.pink_B.right);
            } else if (id == _Tile.id.restaurant.hide.sofa.brown_B.left) {
                Set(ref id, _Tile.id.restaurant.sofa.brown_B.right);
            } else if (id == _Tile.id.restaurant.hide.sofa.white.left) {
                Set(ref id, _Tile.id.restaurant.sofa.white.right);
            }

        } else if (_Tile.Term_Slot_Type_All(id, _Tile.slot_Type.drink)) {
            // Cups, including the hot mug and hot tea versions, go from hide left back to visible
            // right. Cartons were already handled by Change__Dropper__Left, and this pass sees
            // their restored id.
            if (id == _Tile.id.drink.hide.cup.mug.white.left) {
                Set(ref id, _Tile.id.drink.cup.mug.white.right);
            } else if (id == _Tile.id.drink.hide.cup.mug.white.hot_Left) {
                Set(ref id, _Tile.id.drink.cup.mug.white.hot_Right);
            } else if (id == _Tile.id.drink.hide.cup.tea.white.left) {
                Set(ref id, _Tile.id.drink.cup.tea.white.right);
            } else if (id == _Tile.id.drink.hide.cup.tea.white.hot_Left) {
                Set(ref id, _Tile.id.drink.cup.tea.white.hot_Right);
            } else if (id == _Tile.id.drink.hide.cup.beer.left) {
                Set(ref id, _Tile.id.drink.cup.beer.right);
            }

        } else if (_Tile.Term_Slot_Type_All(id, _Tile.slot_Type.shop.toy)) {

            // Twelve whistle colors, from hide left back to right.
            if (id == _Tile.id.shop.toy.hide.whistle.left.grey) {
                Set(ref id, _Tile.id.shop.toy.whistle.right.grey);
            } else if (id == _Tile.id.shop.toy.hide.whistle.left.red) {
                Set(ref id, _Tile.id.shop.toy.whistle.right.red);
            } else if (id == _Tile.id.shop.toy.hide.whistle.left.orange_A) {
                Set(ref id, _Tile.id.shop.toy.whistle.right.orange_A);
            } else if (id == _Tile.id.shop.toy.hide.whistle.left.orange_B) {
                Set(ref id, _Tile.id.shop.toy.whistle.right.orange_B);
            } else if (id == _Tile.id.shop.toy.hide.whistle.left.yellow) {
                Set(ref id, _Tile.id.shop.toy.whistle.right.yellow);
            } else if (id == _Tile.id.shop.toy.hide.whistle.left.green_A) {
                Set(ref id, _Tile.id.shop.toy.whistle.right.green_A);
            } else if (id == _Tile.id.shop.toy.hide.whistle.left.green_B) {
                Set(ref id, _Tile.id.shop.toy.whistle.right.green_B);
            } else if (id == _Tile.id.shop.toy.hide.whistle.left.blue_A) {
                Set(ref id, _Tile.id.shop.toy.whistle.right.blue_A);
            } else if (id == _Tile.id.shop.toy.hide.whistle.left.blue_B) {
                Set(ref id, _Tile.id.shop.toy.whistle.right.blue_B);
            } else if (id == _Tile.id.shop.toy.hide.whistle.left.purple) {
                Set(ref id, _Tile.id.shop.toy.whistle.right.purple);
            } else if (id == _Tile.id.shop.toy.hide.whistle.left.pink) {
                Set(ref id, _Tile.id.shop.toy.whistle.right.pink);
            } else if (id == _Tile.id.shop.toy.hide.whistle.left.black) {
                Set(ref id, _Tile.id.shop.toy.whistle.right.black);
            }
        } else if (_Tile.Term_Slot_Type_All(id, _Tile.slot_Type.office)) {
            // Office chairs, seven colors. These are also the hide left ids that
            // Sit__Change_Direction__Left writes.
            if (id == _Tile.id.office.hide.chair.grey.left) {
                Set(ref id, _Tile.id.office.chair.grey.right);
            } else if (id == _Tile.id.office.hide.chair.red.left) {
                Set(ref id, _Tile.id.office.chair.red.right);
            } else if (id == _Tile.id.office.hide.chair.orange_B.left) {
                Set(ref id, _Tile.id.office.chair.orange_B.right);
            } else if (id == _Tile.id.office.hide.chair.green_A.left) {
                Set(ref id, _Tile.id.office.chair.green_A.right);
            } else if (id == _Tile.id.office.hide.chair.blue_B.left) {
                Set(ref id, _Tile.id.office.chair.blue_B.right);
            } else if (id == _Tile.id.office.hide.chair.purple_B.left) {
                Set(ref id, _Tile.id.office.chair.purple_B.right);
            } else if (id == _Tile.id.office.hide.chair.pink_B.left) {
                Set(ref id, _Tile.id.office.chair.pink_B.right);
            }

        } else if (_Tile.Term_Slot_Type_All(id, _Tile.slot_Type.factory)) {
            // Factory bulbs, white and yellow.
            if (id == _Tile.id.factory.hide.bulb.white.left) {
                Set(ref id, _Tile.id.factory.bulb.white.right);
            } else if (id == _Tile.id.factory.hide.bulb.yellow.left) {
                Set(ref id, _Tile.id.factory.bulb.yellow.right);
            }
        } else if (_Tile.Term_Slot_Type_All(id, _Tile.slot_Type.stage)) {
            // Stage ids are first classified by Term_Piano or Term_Trumpet on
            // mag.tile_Sprite._stage, which the forward code does not do. A stage id that neither
            // predicate accepts is left unchanged, even if it equals one of the hide ids listed
            // below.
            if (mag.tile_Sprite._stage.Term_Piano(id)) {
                if (id == _Tile.id.stage.hide.piano.standard.black.left) {
                    Set(ref id, _Tile.id.stage.piano.standard.black.right);
                } else if (id == _Tile.id.stage.hide.piano.triangle.black.left) {
                    Set(ref id, _Tile.id.stage.piano.triangle.black.right);
                }
            } else if (mag.tile_Sprite._stage.Term_Trumpet(id)) {
                if (id == _Tile.id.stage.hide.trumpet.left.golden) {
                    Set(ref id, _Tile.id.stage.trumpet.right.golden);
                } else if (id == _Tile.id.stage.hide.trumpet.left.silver) {
                    Set(ref id, _Tile.id.stage.trumpet.right.silver);
                } else if (id == _Tile.id.stage.hide.trumpet.left.green_Light) {
                    Set(ref id, _Tile.id.stage.trumpet.right.green_Light);
                } else if (id == _Tile.id.stage.hide.trumpet.left.blue_Light) {
                    Set(ref id, _Tile.id.stage.trumpet.right.blue_Light);
                } else if (id == _Tile.id.stage.hide.trumpet.left.red) {
                    Set(ref id, _Tile.id.stage.trumpet.right.red);
                } else if (id == _Tile.id.stage.hide.trumpet.left.orange_B) {
                    Set(ref id, _Tile.id.stage.trumpet.right.orange_B);
                } else if (id == _Tile.id.stage.hide.trumpet.left.green_A) {
                    Set(ref id, _Tile.id.stage.trumpet.right.green_A);
                } else if (id == _Tile.id.stage.hide.trumpet.left.blue_A) {
                    Set(ref id, _Tile.id.stage.trumpet.right.blue_A);
                } else if (id == _Tile.id.stage.hide.trumpet.left.purple_B) {
                    Set(ref id, _Tile.id.stage.trumpet.right.purple_B);
                } else if (id == _Tile.id.stage.hide.trumpet.left.pink_A) {
                    Set(ref id, _Tile.id.stage.trumpet.right.pink_A);
                } else if (id == _Tile.id.stage.hide.trumpet.left.black) {
                    Set(ref id, _Tile.id.stage.trumpet.right.black);
                } else if (id == _Tile.id.stage.hide.trumpet.left.yellow__White) {
                    Set(ref id, _Tile.id.stage.trumpet.right.yellow__White);
                } else if (id == _Tile.id.stage.hide.trumpet.left.yellow__Orange_B) {
                    Set(ref id, _Tile.id.stage.trumpet.right.yellow__Orange_B);
                } else if (id == _Tile.id.stage.hide.trumpet.left.yellow__Green_Light) {
                    Set(ref id, _Tile.id.stage.trumpet.right.yellow__Green_Light);
                } else if (id == _Tile.id.stage.hide.trumpet.left.blue_Light__Blue_A) {
                    Set(ref id, _Tile.id.stage.trumpet.right.blue_Light__Blue_A);
                } else if (id == _Tile.id.stage.hide.trumpet.left.pink_A__Red) {
                    Set(ref id, _Tile.id.stage.trumpet.right.pink_A__Red);
                } else if (id == _Tile.id.stage.hide.trumpet.left.black__Red) {
                    Set(ref id, _Tile.id.stage.trumpet.right.black__Red);
                }
            }

        } else if (_Tile.Term_Slot_Type_All(id, _Tile.slot_Type.japanese.frame)) {
            // Dojo wall rows and the castle_Golden_Carp frame, from hide left back to right.
            if (id == _Tile.id.japanese.frame.hide.dojo.wall.bottom.brown_B.left) {
                Set(ref id, _Tile.id.japanese.frame.dojo.wall.bottom.brown_B.right);
            } else if (id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.middle.left) {
                Set(ref id, _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.right);
            } else if (id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.top.left) {
                Set(ref id, _Tile.id.japanese.frame.dojo.wall.brown_B.white.top.right);
            } else if (id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.middle.left) {
                Set(ref id, _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.right);
            } else if (id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.top.left) {
                Set(ref id, _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.right);
            } else if (id == _Tile.id.japanese.frame.hide.castle_Golden_Carp.left) {
                Set(ref id, _Tile.id.japanese.frame.castle_Golden_Carp.right);
            }
        } else if (_Tile.Term_Slot_Type_All(id, _Tile.slot_Type.japanese._object)) {
            // Seven temple_Block colors, then the flag_Carp entries, in the same order as the
            // forward list.
            if (id == _Tile.id.japanese._object.hide.temple_Block.brown_B_Light.left) {
                Set(ref id, _Tile.id.japanese._object.temple_Block.brown_B_Light.right);
            } else if (id == _Tile.id.japanese._object.hide.temple_Block.brown_B.left) {
                Set(ref id, _Tile.id.japanese._object.temple_Block.brown_B.right);
            } else if (id == _Tile.id.japanese._object.hide.temple_Block.brown_B_Dark.left) {
                Set(ref id, _Tile.id.japanese._object.temple_Block.brown_B_Dark.right);
            } else if (id == _Tile.id.japanese._object.hide.temple_Block.black.left) {
                Set(ref id, _Tile.id.japanese._object.temple_Block.black.right);
            } else if (id == _Tile.id.japanese._object.hide.temple_Block.red.left) {
                Set(ref id, _Tile.id.japanese._object.temple_Block.red.right);
            } else if (id == _Tile.id.japanese._object.hide.temple_Block.golden.left) {
                Set(ref id, _Tile.id.japanese._object.temple_Block.golden.right);
            } else if (id == _Tile.id.japanese._object.hide.temple_Block.pink.left) {
                Set(ref id, _Tile.id.japanese._object.temple_Block.pink.right);
            } else if (id == _Tile.id.japanese._object.hide.flag_Carp._color.left) {
                Set(ref id, _Tile.id.japanese._object.flag_Carp._color.right);
            } else if (id == _Tile.id.japanese._object.hide.flag_Carp.carp.black.left) {
                Set(ref id, _Tile.id.japanese._object.flag_Carp.carp.black.right);
            } else if (id == _Tile.id.japanese._object.hide.flag_Carp.carp.red.left) {
                Set(ref id, _Tile.id.japanese._object.flag_Carp.carp.red.right);
            } else if (id == _Tile.id.japanese._object.hide.flag_Carp.carp.orange_B.left) {
                Set(ref id, _Tile.id.japanese._object.flag_Carp.carp.orange_B.right);
            } else if (id == _Tile.id.japanese._object.hide.flag_Carp.carp.yellow.left) {
                Set(ref id, _Tile.id.japanese._object.flag_Carp.carp.yellow.right);
            } else if (id == _Tile.id.japanese._object.hide.flag_Carp.carp.green_A.left) {
                Set(ref id, _Tile.id.japanese._object.flag_Carp.carp.green_A.right);
            } else if (id == _Tile.id.japanese._object.hide.flag_Carp.carp.blue_A.left) {
                Set(ref id, _Tile.id.japanese._object.flag_Carp.carp.blue_A.right);
            } else if (id == _Tile.id.japanese._object.hide.flag_Carp.carp.purple_B.left) {
                Set(ref id, _Tile.id.japanese._object.flag_Carp.carp.purple_B.right);
            } else if (id == _Tile.id.japanese._object.hide.flag_Carp.carp.pink_B.left) {
                Set(ref id, _Tile.id.japanese._object.flag_Carp.carp.pink_B.right);
            }
        }

        else if (_Tile.Term_Slot_Type_All(id, _Tile.slot_Type.other)) {
            // The barber_Roller is the last pair; ids outside every category listed fall through.
            if (id == _Tile.id.other.hide.barber_Roller.left) {
                Set(ref id, _Tile.id.other.barber_Roller.right);
            }
        }
    }

    /// <summary>
    /// Maps one curtain color's hide group back to its visible group. Each color has three numbered
    /// variants, _2, _3 and _4, and only their close_Right hide ids are tested; the result is the
    /// close_Left id with the same number. The bool is the caller's stop signal: true after a hit,
    /// false with Id untouched otherwise.
    /// </summary>
    private bool Change__Dropper__Curtain(ref int Id, _Tile.Id.Home.Curtain._Curtain_Color Color_, _Tile.Id.Home.Curtain._Hide_Color Hide_Color_) {
        // Example: Id equal to Hide_Color_._2.close_Right sends Color_._2.close_Left to Set and
        // returns true at once, so _3 and _4 are not compared.
        if (Id == Hide_Color_._2.close_Right) {
            Set(ref Id, Color_._2.close_Left);
            return true;
        } else if (Id == Hide_Color_._3.close_Right) {
            Set(ref Id, Color_._3.close_Left);
            return true;
        } else if (Id == Hide_Color_._4.close_Right) {
            Set(ref Id, Color_._4.close_Left);
            return true;
        } else {
            // No variant matched, so Set was never called and Id keeps its incoming value for the
            // caller's next attempt.
            return false;
        }
    }

    /// <summary>
    /// Forward counterpart of Change__Dropper__Curtain. It covers the same three numbered variants,
    /// mapping close_Left in the visible group to close_Right in the hide group, and returns true
    /// on a hit. It is used only by the right-facing curtain chain.
    /// </summary>
    private bool Term__Change__Direction__Curtain(ref int Id, _Tile.Id.Home.Curtain._Curtain_Color Color_, _Tile.Id.Home.Curtain._Hide_Color Hide_Color_) {
        // Checked in numeric order _2, _3, _4; the first equal field decides the result.
        if (Id == Color_._2.close_Left) {
            Set(ref Id, Hide_Color_._2.close_Right);
            return true;
        } else if (Id == Color_._3.close_Left) {
            Set(ref Id, Hide_Color_._3.close_Right);
            return true;
        } else if (Id == Color_._4.close_Left) {
            Set(ref Id, Hide_Color_._4.close_Right);
            return true;
        } else {
            return false;
        }
    }

    /// <summary>
    /// Maps a matching field of Umberlla_1 to the same-named field of Umberlla_2 over fifteen
    /// colors, red through white. Callers choose the direction by argument order: the visible right
    /// group first when turning, the hide left group first when dropping. An umbrella color not in
    /// this list is not converted.
    /// </summary>
    private bool Term__Change__Direction__Umberlla(ref int Id, _Tile.Id.Home.Entrance.Umberlla_ Umberlla_1, _Tile.Id.Home.Entrance.Umberlla_ Umberlla_2) {
        if (Id == Umberlla_1.red) {
            Set(ref Id, Umberlla_2.red);
        } else if (Id == Umberlla_1.orange_A) {
            Set(ref Id, Umberlla_2.orange_A);
        } else if (Id == Umberlla_1.orange_B) {
            Set(ref Id, Umberlla_2.orange_B);
        } else if (Id == Umberlla_1.yellow) {
            Set(ref Id, Umberlla_2.yellow);
        } else if (Id == Umberlla_1.green_A) {
            Set(ref Id, Umberlla_2.green_A);
        } else if (Id == Umberlla_1.green_B) {
            Set(ref Id, Umberlla_2.green_B);
        } else if (Id == Umberlla_1.greenblue) {
            Set(ref Id, Umberlla_2.greenblue);
        } else if (Id == Umberlla_1.blue_A) {
            Set(ref Id, Umberlla_2.blue_A);
        } else if (Id == Umberlla_1.blue_B) {
            Set(ref Id, Umberlla_2.blue_B);
        } else if (Id == Umberlla_1.purple_B) {
            Set(ref Id, Umberlla_2.purple_B);
        } else if (Id == Umberlla_1.pink_A) {
            Set(ref Id, Umberlla_2.pink_A);
        } else if (Id == Umberlla_1.brown_A) {
            Set(ref Id, Umberlla_2.brown_A);
        } else if (Id == Umberlla_1.brown_B) {
            Set(ref Id, Umberlla_2.brown_B);
        } else if (Id == Umberlla_1.black) {
            Set(ref Id, Umberlla_2.black);
        } else if (Id == Umberlla_1.white) {
            Set(ref Id, Umberlla_2.white);
        }

        return false;
    }
    /// <summary>
    /// Works like the umbrella helper but over nine colors, in the order red, green_B, blue_B,
    /// purple_B, pink_B, orange_A, brown_B, white, black. Each color maps a field of Mailbox_1 to
    /// the same-named field of Mailbox_2; callers again set the direction by which group comes
    /// first.
    /// </summary>
    private bool Term__Change__Direction__Mailbox(ref int Id, _Tile.Id.Home.Garden.Mailbox_ Mailbox_1, _Tile.Id.Home.Garden.Mailbox_ Mailbox_2) {
        if (Id == Mailbox_1.red) {
            Set(ref Id, Mailbox_2.red);
        } else if (Id == Mailbox_1.green_B) {
            Set(ref Id, Mailbox_2.green_B);
        } else if (Id == Mailbox_1.blue_B) {
            Set(ref Id, Mailbox_2.blue_B);
        } else if (Id == Mailbox_1.purple_B) {
            Set(ref Id, Mailbox_2.purple_B);
        } else if (Id == Mailbox_1.pink_B) {
            Set(ref Id, Mailbox_2.pink_B);
        } else if (Id == Mailbox_1.orange_A) {
            Set(ref Id, Mailbox_2.orange_A);
        } else if (Id == Mailbox_1.brown_B) {
            Set(ref Id, Mailbox_2.brown_B);
        } else if (Id == Mailbox_1.white) {
            Set(ref Id, Mailbox_2.white);
        } else if (Id == Mailbox_1.black) {
            Set(ref Id, Mailbox_2.black);
        }

        return false;
    }

    /// <summary>
    /// Chooses the right-facing office chair id for the chair color that the _office predicates
    /// find in Tile_Id, whatever side Tile_Id shows now. Example: a red chair in any form gives
    /// chair.red.right. Target and Is_Change are passed on only when one of the seven color
    /// predicates accepts Tile_Id; otherwise neither is touched.
    /// </summary>
    public void Sit__Change_Direction__Right(ref bool Is_Change, ref int Target, int Tile_Id) {
        // The color checks run in a fixed order (grey, red, orange_B, green_A, blue_B, purple_B,
        // pink_B), and the first predicate that accepts wins. All three Sit methods use this same
        // order.
        if (mag.tile_Sprite._office.Term_Chair_Color_Grey(Tile_Id)) {
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.grey.right);
        } else if (mag.tile_Sprite._office.Term_Chair_Color_Red(Tile_Id)) {
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.red.right);
        } else if (mag.tile_Sprite._office.Term_Chair_Color_Orange_B(Tile_Id)) {
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.orange_B.right);
        } else if (mag.tile_Sprite._office.Term_Chair_Color_Green_A(Tile_Id)) {
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.green_A.right);
        } else if (mag.tile_Sprite._office.Term_Chair_Color_Blue_B(Tile_Id)) {
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.blue_B.right);
        } else if (mag.tile_Sprite._office.Term_Chair_Color_Purple_B(Tile_Id)) {
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.purple_B.right);
        } else if (mag.tile_Sprite._office.Term_Chair_Color_Pink_B(Tile_Id)) {
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.pink_B.right);
        }
    }
    /// <summary>
    /// Uses the same color dispatch, but the targets are hide left ids. These are the ids
    /// Change__Direction writes when the player faces left holding such a chair, so the two stay
    /// interchangeable.
    /// </summary>
    public void Sit__Change_Direction__Left(ref bool Is_Change, ref int Target, int Tile_Id) {
        // Grey is tested first here too, so the three Sit methods always agree on a chair's color.
        if (mag.tile_Sprite._office.Term_Chair_Color_Grey(Tile_Id)) {
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.hide.chair.grey.left);
        } else if (mag.tile_Sprite._office.Term_Chair_Color_Red(Tile_Id)) {
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.hide.chair.red.left);
        } else if (mag.tile_Sprite._office.Term_Chair_Color_Orange_B(Tile_Id)) {
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.hide.chair.orange_B.left);
        } else if (mag.tile_Sprite._office.Term_Chair_Color_Green_A(Tile_Id)) {
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.hide.chair.green_A.left);
        } else if (mag.tile_Sprite._office.Term_Chair_Color_Blue_B(Tile_Id)) {
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.hide.chair.blue_B.left);
        } else if (mag.tile_Sprite._office.Term_Chair_Color_Purple_B(Tile_Id)) {
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.hide.chair.purple_B.left);
        } else if (mag.tile_Sprite._office.Term_Chair_Color_Pink_B(Tile_Id)) {
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.hide.chair.pink_B.left);
        }
    }
    /// <summary>
    /// A third facing: the visible front id of each chair color. Neither Change__Direction nor
    /// Change__Dropper lists front ids, so a chair set to front by sitting passes through both
    /// unchanged.
    /// </summary>
    public void Sit__Change_Direction__Front(ref bool Is_Change, ref int Target, int Tile_Id) {
        if (mag.tile_Sprite._office.Term_Chair_Color_Grey(Tile_Id)) {
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.grey.front);
        } else if (mag.tile_Sprite._office.Term_Chair_Color_Red(Tile_Id)) {
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.red.front);
        } else if (mag.tile_Sprite._office.Term_Chair_Color_Orange_B(Tile_Id)) {
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.orange_B.front);
        } else if (mag.tile_Sprite._office.Term_Chair_Color_Green_A(Tile_Id)) {
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.green_A.front);
        } else if (mag.tile_Sprite._office.Term_Chair_Color_Blue_B(Tile_Id)) {
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.blue_B.front);
        } else if (mag.tile_Sprite._office.Term_Chair_Color_Purple_B(Tile_Id)) {
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.purple_B.front);
        } else if (mag.tile_Sprite._office.Term_Chair_Color_Pink_B(Tile_Id)) {
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.pink_B.front);
        }
    }
    /// <summary>
    /// Shared tail of the three Sit methods. Id is passed to Set for Target and Is_Change to True,
    /// always in that order and always together, so a caller never sees one updated without the
    /// other.
    /// </summary>
    private void Sit__Change_Direction(ref bool Is_Change, ref int Target, int Id) {
        Set(ref Target, Id);
        True(ref Is_Change);
    }

    //浇水
    public int Watering__Change(int Tile_Id) {
        // Starts at -1. That is the result when no block below recognizes Tile_Id, or when a block
        // is entered but none of its exact ids match, such as watering a flower that is already
        // single. Callers must therefore read -1 as no change, not as a tile id.
        int Watering = -1;
        // The blocks form one else-if chain in this order: fire, flower, campfire, torch, potting,
        // then the drink predicates. The first predicate that accepts Tile_Id owns it. The five
        // fire calls are not chained, but each compares the unchanged Tile_Id, not Watering, so a
        // value written by one call is never fed into the next.
        if (mag.tile_Sprite._nature_Element.Term__Fire(Tile_Id)) {
            // Example: an orange fire at large gives orange middle. Watering that gives small, and
            // watering small gives _Tile.id.empty, which is passed as End.
            Watering__Change__Fire(ref Watering, Tile_Id, _Tile.id.nature.element.fire.orange, _Tile.id.empty);
            Watering__Change__Fire(ref Watering, Tile_Id, _Tile.id.nature.element.fire.red, _Tile.id.empty);
            Watering__Change__Fire(ref Watering, Tile_Id, _Tile.id.nature.element.fire.green, _Tile.id.empty);
            Watering__Change__Fire(ref Watering, Tile_Id, _Tile.id.nature.element.fire.blue, _Tile.id.empty);
            Watering__Change__Fire(ref Watering, Tile_Id, _Tile.id.nature.element.fire.purple, _Tile.id.empty);
        } else if (mag.tile_Sprite._nature_Object.Term__Flower(Tile_Id)) {
            // Open-ground flowers advance from step_1 to step_2 to single, in five colors. Single
            // ids are not listed, so watering one returns -1.
            if (Tile_Id == _Tile.id.nature._object.flower.step_1.yellow) {
                Set(ref Watering, _Tile.id.nature._object.flower.step_2.yellow);
            } else if (Tile_Id == _Tile.id.nature._object.flower.step_1.red) {
                Set(ref Watering, _Tile.id.nature._object.flower.step_2.red);
            } else if (Tile_Id == _Tile.id.nature._object.flower.step_1.green) {
                Set(ref Watering, _Tile.id.nature._object.flower.step_2.green);
            } else if (Tile_Id == _Tile.id.nature._object.flower.step_1.blue) {
                Set(ref Watering, _Tile.id.nature._object.flower.step_2.blue);
            } else if (Tile_Id == _Tile.id.nature._object.flower.step_1.white) {
                Set(ref Watering, _Tile.id.nature._object.flower.step_2.white);
            } else if (Tile_Id == _Tile.id.nature._object.flower.step_2.yellow) {
                Set(ref Watering, _Tile.id.nature._object.flower.single.yellow);
            } else if (Tile_Id == _Tile.id.nature._object.flower.step_2.red) {
                Set(ref Watering, _Tile.id.nature._object.flower.single.red);
            } else if (Tile_Id == _Tile.id.nature._object.flower.step_2.green) {
                Set(ref Watering, _Tile.id.nature._object.flower.single.green);
            } else if (Tile_Id == _Tile.id.nature._object.flower.step_2.blue) {
                Set(ref Watering, _Tile.id.nature._object.flower.single.blue);
            } else if (Tile_Id == _Tile.id.nature._object.flower.step_2.white) {
                Set(ref Watering, _Tile.id.nature._object.flower.single.white);
            }
        } else if (mag.tile_Sprite._village.Term__Campfire(Tile_Id)) {
            // Campfires step down the same way as fire, but their End is campfire.wood rather than
            // empty. Example: yellow large becomes middle, then small, then wood.
            Watering__Change__Fire(ref Watering, Tile_Id, _Tile.id.village.campfire.yellow, _Tile.id.village.campfire.wood);
            Watering__Change__Fire(ref Watering, Tile_Id, _Tile.id.village.campfire.red, _Tile.id.village.campfire.wood);
            Watering__Change__Fire(ref Watering, Tile_Id, _Tile.id.village.campfire.green, _Tile.id.village.campfire.wood);
            Watering__Change__Fire(ref Watering, Tile_Id, _Tile.id.village.campfire.blue, _Tile.id.village.campfire.wood);
            Watering__Change__Fire(ref Watering, Tile_Id, _Tile.id.village.campfire.purple, _Tile.id.village.campfire.wood);
        } else if (mag.tile_Sprite._village.Term__Torch(Tile_Id)) {
            // Any torch the predicates accept, of any color, goes to the wood torch with the same
            // facing. The left form is the hide id, matching how Change__Direction stores a
            // left-facing torch. A torch accepted by none of the three facing predicates leaves
            // -1.
            if (mag.tile_Sprite._village.Term__Torch__Front(Tile_Id)) {
                Set(ref Watering, _Tile.id.village.torch.wood.front);
            } else if (mag.tile_Sprite._village.Term__Torch__Left(Tile_Id)) {
                Set(ref Watering, _Tile.id.village.hide.torch.wood.left);
            } else if (mag.tile_Sprite._village.Term__Torch__Right(Tile_Id)) {
                Set(ref Watering, _Tile.id.village.torch.wood.right);
            }
        } else if (mag.tile_Sprite._home_Garden.Term__Potting(Tile_Id)) {
            // In potted flowers the orange_A pot is written out inline, while the other seven pot
            // colors go through Watering__Change__Flowers with their own group. Both paths use the
            // same step_1, step_2, single progression over five flower colors.
            if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__Orange_A(Tile_Id)) {
                if (Tile_Id == _Tile.id.home.garden.hide.potting.orange_A.flower.step_1.yellow) {
                    Set(ref Watering, _Tile.id.home.garden.hide.potting.orange_A.flower.step_2.yellow);
                } else if (Tile_Id == _Tile.id.home.garden.hide.potting.orange_A.flower.step_1.white) {
                    Set(ref Watering, _Tile.id.home.garden.hide.potting.orange_A.flower.step_2.white);
                } else if (Tile_Id == _Tile.id.home.garden.hide.potting.orange_A.flower.step_1.red) {
                    Set(ref Watering, _Tile.id.home.garden.hide.potting.orange_A.flower.step_2.red);
                } else if (Tile_Id == _Tile.id.home.garden.hide.potting.orange_A.flower.step_1.green) {
                    Set(ref Watering, _Tile.id.home.garden.hide.potting.orange_A.flower.step_2.green);
                } else if (Tile_Id == _Tile.id.home.garden.hide.potting.orange_A.flower.step_1.blue) {
                    Set(ref Watering, _Tile.id.home.garden.hide.potting.orange_A.flower.step_2.blue);
                } else if (Tile_Id == _Tile.id.home.garden.hide.potting.orange_A.flower.step_2.yellow) {
                    Set(ref Watering, _Tile.id.home.garden.potting._orange_A.flower.single.yellow);
                } else if (Tile_Id == _Tile.id.home.garden.hide.potting.orange_A.flower.step_2.white) {
                    Set(ref Watering, _Tile.id.home.garden.hide.potting.orange_A.flower.single.white);
                } else if (Tile_Id == _Tile.id.home.garden.hide.potting.orange_A.flower.step_2.red) {
                    Set(ref Watering, _Tile.id.home.garden.hide.potting.orange_A.flower.single.red);
                } else if (Tile_Id == _Tile.id.home.garden.hide.potting.orange_A.flower.step_2.green) {
                    Set(ref Watering, _Tile.id.home.garden.hide.potting.orange_A.flower.single.green);
                } else if (Tile_Id == _Tile.id.home.garden.hide.potting.orange_A.flower.step_2.blue) {
                    Set(ref Watering, _Tile.id.home.garden.hide.potting.orange_A.flower.single.blue);
                }
            } else if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__Red(Tile_Id)) {
                // Each pot predicate passes its own pot's flower group to the helper, so watering
                // never moves a flower from one pot color to another.
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.home.garden.hide.potting.red);
            } else if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__Orange_B(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.home.garden.hide.potting.orange_B);
            } else if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__Green_A(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.home.garden.hide.potting.green_A);
            } else if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__Blue_A(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.home.garden.hide.potting.blue_A);
            } else if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__Purple_B(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.home.garden.hide.potting.purple_B);
            } else if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__Pink_A(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.home.garden.hide.potting.pink_A);
            } else if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__White(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.home.garden.hide.potting.white);
            }
        } else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine(Tile_Id)) {
            // Mugs and tea cups holding flowers are split by side before a group is chosen, so
            // watering keeps the cup on its side. The flower groups for both sides sit under hide.
            if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Right(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flowers);
            } else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Left(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flowers);
            }
        } else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine(Tile_Id)) {
            if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Right(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flowers);
            } else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Left(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flowers);
            }
        } else if (mag.tile_Sprite._drink.Term_Cup_Eastern_Combine(Tile_Id)) {
            // The eastern cup has a single flower group and no side split.
            Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.eastern.flowers);
        } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine(Tile_Id)) {
            // Long glasses come in eight glass colors, each with its own flower group, chosen by
            // the first color predicate that accepts the id.
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Blue_A(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers);
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_White(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flowers);
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Brown_B(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers);
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Red(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flowers);
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Orange_B(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers);
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Yellow(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flowers);
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Green_A(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flowers);
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Purple_B(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers);
            }
        } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine(Tile_Id)) {
            // Wine glasses come in six colors, chosen the same way.
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Red_Dark(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers);
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Red(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flowers);
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Orange_B(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers);
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Yellow(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers);
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Green_A(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers);
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Purple_B(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers);
            }
        } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine(Tile_Id)) {
            // Juice glasses come in five colors.
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Red(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flowers);
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Orange_B(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers);
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Yellow(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers);
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Green_A(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers);
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Purple_B(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers);
            }
        } else if (mag.tile_Sprite._drink.Term_Bottle_Combine(Tile_Id)) {
            // Wine bottles come in five color combinations. If the outer bottle predicate accepts
            // an id that none of these five accepts, the result stays -1.
            if (mag.tile_Sprite._drink.Term_Bottle_Combine_Green_B_White(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flowers);
            } else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Brown_B_Brown_A(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers);
            } else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Red_Dark_Brown_B(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers);
            } else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Yellow_Black(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers);
            } else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Yellow_Black_White(Tile_Id)) {
                Watering__Change__Flowers(ref Watering, Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers);
            }

        }
        // Either -1 or the value last passed to Set for Watering.
        return Watering;
    }
    /// <summary>
    /// Steps one fire group down a size: large to middle, middle to small, small to End. A Tile_Id
    /// that is none of the group's three sizes leaves Target untouched. That is why
    /// Watering__Change can call it once per color without an else-if.
    /// </summary>
    private void Watering__Change__Fire(ref int Target, int Tile_Id, _Tile.Id.Nature.Element.Fire_ Fire, int End) {
        // Sizes are compared from the largest down; each id moves by exactly one step per call.
        if (Tile_Id == Fire.large) {
            Set(ref Target, Fire.middle);
        } else if (Tile_Id == Fire.middle) {
            Set(ref Target, Fire.small);
        } else if (Tile_Id == Fire.small) {
            // End is chosen by the caller: _Tile.id.empty for nature fire, campfire.wood for
            // campfires.
            Set(ref Target, End);
        }
    }
    /// <summary>
    /// Two-step growth for one flower group in five colors: step_1 goes to the same color's step_2,
    /// and step_2 goes to single. Single and unlisted ids leave Target untouched, so the caller's
    /// -1 survives.
    /// </summary>
    private void Watering__Change__Flowers(ref int Target, int Tile_Id, _Tile.Id.Nature.Object.Flowers_ Flowers) {
        // Example: Tile_Id equal to Flowers.step_1.red sends Flowers.step_2.red to Set. A later
        // watering of that id sends Flowers.single.red.
        if (Tile_Id == Flowers.step_1.yellow) {
            Set(ref Target, Flowers.step_2.yellow);
        } else if (Tile_Id == Flowers.step_1.white) {
            Set(ref Target, Flowers.step_2.white);
        } else if (Tile_Id == Flowers.step_1.red) {
            Set(ref Target, Flowers.step_2.red);
        } else if (Tile_Id == Flowers.step_1.green) {
            Set(ref Target, Flowers.step_2.green);
        } else if (Tile_Id == Flowers.step_1.blue) {
            Set(ref Target, Flowers.step_2.blue);
        } else if (Tile_Id == Flowers.step_2.yellow) {
            Set(ref Target, Flowers.single.yellow);
        } else if (Tile_Id == Flowers.step_2.white) {
            Set(ref Target, Flowers.single.white);
        } else if (Tile_Id == Flowers.step_2.red) {
            Set(ref Target, Flowers.single.red);
        } else if (Tile_Id == Flowers.step_2.green) {
            Set(ref Target, Flowers.single.green);
        } else if (Tile_Id == Flowers.step_2.blue) {
            Set(ref Target, Flowers.single.blue);
        }
    }
}
