/*
 * Records unlocks of tiles and handheld or cosmetic dressings and spreads each unlock to the items
 * linked to it. Tile and Dressing each check an in-memory unlock flag, set it, write a file named
 * after the item's data_Name under the matching _Path.local._unlock folder, and, when their link
 * argument is true, pass the Id to Tile__Link or Dressing__Link. Those two dispatchers classify
 * the Id through _Tile slot types and the predicates reached through mag, then call Tile and
 * Dressing again with the link argument false, either directly or through the small Tile__Link__*,
 * Link__Umberlla__*, Link__Broom__*, Link__Whistle__* and Link__Trumpet__* helpers. Because every
 * nested call passes false and both entry points return early for an item whose flag is already
 * set, one unlock spreads at most one level and writes no file twice while that flag stays set.
 */
using UnityEngine;

/// <summary>
/// Relies on the helpers True, Set and File_Write_Text, the string members str_Symbol_Slash and
/// str_Txt, and the value on, together with the shared _Tile, _Dressing and _Path tables for Ids,
/// unlock flags, data names and folders. The only state declared in this class is mag; all unlock
/// state lives in the _Tile.tiles and _Dressing._commons entries it mutates.
/// </summary>
public class Data__Unlock : MyBehaviour
{
    /// <summary>
    /// Supplies the classification predicates: mag.tile_Sprite groups for tile Ids and
    /// mag.dressing.handheld.term for handheld dressing Ids. Neither Tile nor Dressing touches it
    /// when the link argument is false, but any link pass that reaches a sprite or term test
    /// dereferences it, so it has to be assigned before a linked unlock runs.
    /// </summary>
    public Manager mag;

    // ============================ Tile ============================
    public void Tile(int Id, bool Is_Check_Link = true)
    {
        // The guard makes the whole method idempotent: a second call for an Id already flagged
        // writes nothing and does no linking. The link helpers depend on this, since several of
        // them call Tile with the very Id that started the chain, and those calls must return here
        // rather than rewrite the file.
        if (!_Tile.tiles[Id].unlock)
        {
            // The flag is set before the file is written and before any linking, so by the time
            // Tile__Link calls back into Tile with this same Id (the flower, feces and umbrella
            // branches do), the guard above already sees it as unlocked and returns at once.
            True(ref _Tile.tiles[Id].unlock);
            // Builds one file path per tile: the tile unlock folder, then str_Symbol_Slash, then
            // the tile's data_Name, then str_Txt. For a data_Name of Rose, for example, the file
            // is the tile folder joined to Rose plus the text extension. Two tiles sharing a
            // data_Name would share one file.
            string path = _Path.local._unlock.tile + str_Symbol_Slash + _Tile.tiles[Id].data_Name + str_Txt;
            // Persists the unlock by writing the string form of on into that file; the write
            // happens only on the first unlock of this Id because of the guard above.
            File_Write_Text(path, on.ToString());
            // Only the directly requested unlock links onward; every call made from the link code
            // passes false here, which keeps a chain to one level and stops two linked items from
            // calling each other back and forth.
            if (Is_Check_Link)
            {
                // Runs after the file write, so the requested tile is already recorded before any
                // related tile or dressing is touched.
                Tile__Link(Id);
            }
        }
    }
    /// <summary>
    /// Dispatches on the category of Id through one if/else-if chain: the first
    /// _Tile.Term_Slot_Type_All test that holds picks the branch, and inside it the first matching
    /// sprite predicate or Id equality decides which related tiles and handheld dressings are
    /// unlocked. Every unlock it triggers passes false, so linked items do not link onward. An Id
    /// that matches no category, or matches a category but none of that category's tests, unlocks
    /// nothing more.
    /// </summary>
    private void Tile__Link(int Id)
    {
        //  =================================   nature.element    =================================
        if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.nature.element))
        {
            //  ==============   fire    ==============
            if (mag.tile_Sprite._nature_Element.Term__Fire__Color__Red(Id))
            {
                // A fire element of any red size passes the red group to Tile__Link__Fire, which
                // unlocks the small, middle and large red Ids. Example: unlocking a middle red
                // fire writes its own file in Tile, then this call unlocks small and large, while
                // the middle call returns at the guard.
                Tile__Link__Fire(_Tile.id.nature.element.fire.red);
            }
            else if (mag.tile_Sprite._nature_Element.Term__Fire__Color__Green(Id))
            {
                // Green fire follows the red pattern with the green group: all three sizes end up
                // unlocked whichever size was requested.
                Tile__Link__Fire(_Tile.id.nature.element.fire.green);
            }
            else if (mag.tile_Sprite._nature_Element.Term__Fire__Color__Blue(Id))
            {
                // Blue fire: the same three-size group from the blue set.
                Tile__Link__Fire(_Tile.id.nature.element.fire.blue);
            }
            else if (mag.tile_Sprite._nature_Element.Term__Fire__Color__Purple(Id))
            {
                // Purple fire is the last colour tested; a fire element Id that passes none of the
                // four colour predicates links nothing.
                Tile__Link__Fire(_Tile.id.nature.element.fire.purple);
            }
        }
        //  =================================   nature.object    =================================
        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.nature._object))
        {
            //  ==============   flower    ==============
            if (mag.tile_Sprite._nature_Object.Term__Flower(Id))
            {
                //  ==========   yellow    ==========
                if (Id == _Tile.id.nature._object.flower.single.yellow || Id == _Tile.id.nature._object.flower._double.yellow)
                {
                    // Single and double flowers of one colour are treated as one set: whichever of
                    // the two was unlocked, both are passed to Tile, so the pair ends up unlocked
                    // together. The call that names the requested Id itself is a no-op because its
                    // flag was set before linking began.
                    Tile(_Tile.id.nature._object.flower.single.yellow, false);
                    // The double form of yellow; skipped at the guard when it is the Id that
                    // started this link pass.
                    Tile(_Tile.id.nature._object.flower._double.yellow, false);
                    // This is the same Id that the feces branch further down tests for, so
                    // unlocking that feces tile and unlocking a yellow flower reach the same set
                    // of tiles.
                    Tile(_Tile.id.nature._object.feces._brown_B.flower.single.yellow, false);
                    // The pink_B feces variant taken from the flowers.single group of the hide
                    // path.
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.single.yellow, false);
                    // The matching handheld flower dressing is unlocked with link false, so
                    // Dressing__Link does not run for it; Dressing__Link's own yellow branch would
                    // otherwise call Tile for these four tiles again, which the guards would turn
                    // into no-ops anyway.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.flower.single.yellow, false);
                }
                //  ==========   white    ==========
                else if (Id == _Tile.id.nature._object.flower.single.white || Id == _Tile.id.nature._object.flower._double.white)
                {
                    // White mirrors yellow. Worked trace: Tile(single.white) writes its own file
                    // and links here; the first call returns at the guard, the next three each
                    // write a file, and Dressing writes one handheld file, so at most five files
                    // result from one request.
                    Tile(_Tile.id.nature._object.flower.single.white, false);
                    Tile(_Tile.id.nature._object.flower._double.white, false);
                    // Both feces variants for white come from the hide path: brown_B through
                    // flower.single and pink_B through flowers.single.
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.single.white, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.single.white, false);
                    // Unlocks the white single handheld flower; Dressing's own guard keeps a
                    // repeat from rewriting its file.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.flower.single.white, false);
                }
                //  ==========   red    ==========
                else if (Id == _Tile.id.nature._object.flower.single.red || Id == _Tile.id.nature._object.flower._double.red)
                {
                    // Red follows the same four-tile set plus handheld dressing as yellow and
                    // white; requesting either red single or red double lands here.
                    Tile(_Tile.id.nature._object.flower.single.red, false);
                    Tile(_Tile.id.nature._object.flower._double.red, false);
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.single.red, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.single.red, false);
                    // Red single handheld flower dressing, unlocked without linking.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.flower.single.red, false);
                }
                //  ==========   green    ==========
                else if (Id == _Tile.id.nature._object.flower.single.green || Id == _Tile.id.nature._object.flower._double.green)
                {
                    // Green: same set of single, double, two feces variants and handheld dressing.
                    Tile(_Tile.id.nature._object.flower.single.green, false);
                    Tile(_Tile.id.nature._object.flower._double.green, false);
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.single.green, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.single.green, false);
                    // Green single handheld flower dressing, unlocked without linking.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.flower.single.green, false);
                }
                //  ==========   blue    ==========
                else if (Id == _Tile.id.nature._object.flower.single.blue || Id == _Tile.id.nature._object.flower._double.blue)
                {
                    // Blue is the last single/double pair; the step_2 and step_1 tests below are
                    // only reached when Id matches none of the five pairs above.
                    Tile(_Tile.id.nature._object.flower.single.blue, false);
                    Tile(_Tile.id.nature._object.flower._double.blue, false);
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.single.blue, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.single.blue, false);
                    // Blue single handheld flower dressing, unlocked without linking.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.flower.single.blue, false);
                }
                //  ==========   step_2    ==========
                //  ==========   yellow    ==========
                else if (Id == _Tile.id.nature._object.flower.step_2.yellow)
                {
                    // Step_2 flowers have no single/double partner, so only the two feces variants
                    // from the step_2 groups and the matching step_2 handheld dressing are linked;
                    // the step_2 tile itself was already unlocked by the call that led here.
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.step_2.yellow, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.step_2.yellow, false);
                    // The step_2 handheld dressing has its own Id separate from the single one, so
                    // unlocking a step_2 flower does not unlock the single handheld flower.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.flower.step_2.yellow, false);
                }
                //  ==========   white    ==========
                else if (Id == _Tile.id.nature._object.flower.step_2.white)
                {
                    // White step_2: two feces variants plus the white step_2 handheld dressing.
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.step_2.white, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.step_2.white, false);
                    // White step_2 handheld dressing, unlocked without linking.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.flower.step_2.white, false);
                }
                //  ==========   red    ==========
                else if (Id == _Tile.id.nature._object.flower.step_2.red)
                {
                    // Red step_2: two feces variants plus the red step_2 handheld dressing.
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.step_2.red, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.step_2.red, false);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.flower.step_2.red, false);
                }
                //  ==========   green    ==========
                else if (Id == _Tile.id.nature._object.flower.step_2.green)
                {
                    // Green step_2: the same three unlocks from the green step_2 Ids.
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.step_2.green, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.step_2.green, false);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.flower.step_2.green, false);
                }
                //  ==========   blue    ==========
                else if (Id == _Tile.id.nature._object.flower.step_2.blue)
                {
                    // Blue step_2 closes the step_2 group; the step_1 tests follow.
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.step_2.blue, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.step_2.blue, false);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.flower.step_2.blue, false);
                }
                //  ==========   step_1    ==========
                //  ==========   yellow    ==========
                else if (Id == _Tile.id.nature._object.flower.step_1.yellow)
                {
                    // Step_1 flowers link exactly like step_2 but draw every Id from the step_1
                    // groups; a yellow step_1 unlock therefore reaches two feces tiles and the
                    // step_1 yellow handheld, nothing from step_2 or single.
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.step_1.yellow, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.step_1.yellow, false);
                    // Yellow step_1 handheld dressing, unlocked without linking.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.flower.step_1.yellow, false);
                }
                //  ==========   white    ==========
                else if (Id == _Tile.id.nature._object.flower.step_1.white)
                {
                    // White step_1: two feces variants and the white step_1 handheld dressing.
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.step_1.white, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.step_1.white, false);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.flower.step_1.white, false);
                }
                //  ==========   red    ==========
                else if (Id == _Tile.id.nature._object.flower.step_1.red)
                {
                    // Red step_1: same three unlocks from the red step_1 Ids.
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.step_1.red, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.step_1.red, false);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.flower.step_1.red, false);
                }
                //  ==========   green    ==========
                else if (Id == _Tile.id.nature._object.flower.step_1.green)
                {
                    // Green step_1: same three unlocks from the green step_1 Ids.
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.step_1.green, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.step_1.green, false);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.flower.step_1.green, false);
                }
                //  ==========   blue    ==========
                else if (Id == _Tile.id.nature._object.flower.step_1.blue)
                {
                    // Blue step_1 is the last flower test; a flower Id matching none of these
                    // equalities leaves this branch without linking.
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.step_1.blue, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.step_1.blue, false);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.flower.step_1.blue, false);
                }
            }
            //  ==============   rose    ==============
            else if (mag.tile_Sprite._nature_Object.Term__Rose(Id))
            {
                //  ==========   red    ==========
                if (Id == _Tile.id.nature._object.rose.red)
                {
                    // Roses use four colours instead of five and have no double form, so each rose
                    // links to its brown_B feces variant, its pink_B flowers variant and its
                    // handheld rose dressing.
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.rose.red, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.rose.red, false);
                    // Red handheld rose dressing, unlocked without linking.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.rose.red, false);
                }
                //  ==========   pink    ==========
                else if (Id == _Tile.id.nature._object.rose.pink)
                {
                    // Pink rose: the pink feces variants and the pink handheld rose.
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.rose.pink, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.rose.pink, false);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.rose.pink, false);
                }
                // ==========   yellow    ==========
                else if (Id == _Tile.id.nature._object.rose.yellow)
                {
                    // Yellow rose: same three unlocks from the yellow Ids.
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.rose.yellow, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.rose.yellow, false);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.rose.yellow, false);
                }
                //  ==========   white    ==========
                else if (Id == _Tile.id.nature._object.rose.white)
                {
                    // White rose is the last rose colour tested.
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.rose.white, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.rose.white, false);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.rose.white, false);
                }
            }
            //  ==============   feces    ==============
            else if (mag.tile_Sprite._nature_Object.Term__Feces__Combine(Id))
            {
                // Only this one feces Id links here; it reaches back to the yellow single and
                // double flowers and the yellow handheld, giving the same unlock set as the yellow
                // flower branch above. Other Ids that pass Term__Feces__Combine leave this branch
                // without linking.
                if (Id == _Tile.id.nature._object.feces._brown_B.flower.single.yellow)
                {
                    // Unlocks the yellow single flower from the feces side, mirroring the yellow
                    // flower branch's call to this feces Id.
                    Tile(_Tile.id.nature._object.flower.single.yellow, false);
                    Tile(_Tile.id.nature._object.flower._double.yellow, false);
                    // Passes this method's own Id, already flagged by Tile before linking, so the
                    // call returns at the guard.
                    Tile(_Tile.id.nature._object.feces._brown_B.flower.single.yellow, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.single.yellow, false);
                    // Same yellow single handheld dressing that the yellow flower branch unlocks.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.flower.single.yellow, false);
                }
            }
        }
        /// ===================================   village    =================================
        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.village))
        {
            //  ==============   campfire    ==============
            if (mag.tile_Sprite._village.Term__Campfire(Id))
            {
                //  ==========   red    ==========
                if (mag.tile_Sprite._village.Term__Campfire__Color__Red(Id))
                {
                    // Campfire colour groups share the Fire_ type with the fire elements, so
                    // Tile__Link__Fire unlocks the small, middle and large campfire of the matched
                    // colour, e.g. any red campfire size brings in all three red campfire sizes.
                    Tile__Link__Fire(_Tile.id.village.campfire.red);
                }
                //  ==========   green    ==========
                else if (mag.tile_Sprite._village.Term__Campfire__Color__Green(Id))
                {
                    // Green campfire: all three green sizes.
                    Tile__Link__Fire(_Tile.id.village.campfire.green);
                }
                //  ==========   blue    ==========
                else if (mag.tile_Sprite._village.Term__Campfire__Color__Blue(Id))
                {
                    // Blue campfire: all three blue sizes.
                    Tile__Link__Fire(_Tile.id.village.campfire.blue);
                }
                //  ==========   purple    ==========
                else if (mag.tile_Sprite._village.Term__Campfire__Color__Purple(Id))
                {
                    // Purple campfire is the last colour tested; a campfire Id matching none of
                    // the four links nothing.
                    Tile__Link__Fire(_Tile.id.village.campfire.purple);
                }
            }
            //  ==============   torch    ==============
            else if (mag.tile_Sprite._village.Term__Torch(Id))
            {
                //  ==========   red    ==========
                if (mag.tile_Sprite._village.Term__Torch__Color__Fire__Red(Id))
                {
                    // A red torch in any orientation unlocks the front and right red torches, the
                    // hide-group left red torch and the red handheld torch. Only red, green, blue
                    // and purple are matched here; a torch Id passing none of these tests links
                    // nothing from the tile side.
                    Tile(_Tile.id.village.torch.red.front, false);
                    Tile(_Tile.id.village.torch.red.right, false);
                    Tile(_Tile.id.village.hide.torch.red.left, false);
                    // Red handheld torch, unlocked without linking so Dressing__Link's torch
                    // branch does not call these three tiles again.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.torch.red, false);
                }
                //  ==========   green    ==========
                else if (mag.tile_Sprite._village.Term__Torch__Color__Fire__Green(Id))
                {
                    // Green torch: front, right, hide-group left and green handheld.
                    Tile(_Tile.id.village.torch.green.front, false);
                    Tile(_Tile.id.village.torch.green.right, false);
                    Tile(_Tile.id.village.hide.torch.green.left, false);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.torch.green, false);
                }
                //  ==========   blue    ==========
                else if (mag.tile_Sprite._village.Term__Torch__Color__Fire__Blue(Id))
                {
                    // Blue torch: front, right, hide-group left and blue handheld.
                    Tile(_Tile.id.village.torch.blue.front, false);
                    Tile(_Tile.id.village.torch.blue.right, false);
                    Tile(_Tile.id.village.hide.torch.blue.left, false);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.torch.blue, false);
                }
                //  ==========   purple    ==========
                else if (mag.tile_Sprite._village.Term__Torch__Color__Fire__Purple(Id))
                {
                    // Purple torch: front, right, hide-group left and purple handheld.
                    Tile(_Tile.id.village.torch.purple.front, false);
                    Tile(_Tile.id.village.torch.purple.right, false);
                    Tile(_Tile.id.village.hide.torch.purple.left, false);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.torch.purple, false);
                }
            }
            //  ==============   scarecrow    ==============
            else if (mag.tile_Sprite._village.Term__Scarecrow(Id))
            {
                // The scarecrow has one form with two orientations, so any scarecrow Id unlocks
                // both the right tile and the hide-group left tile, with no dressing involved.
                Tile(_Tile.id.village.scarecrow.right, false);
                Tile(_Tile.id.village.hide.scarecrow.left, false);
            }
        }
        //  ==================================   home   ===================================
        //  ===============   window    ================
        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.window))
        {
            //  ========   white    ========
            if (mag.tile_Sprite._home_Window.Term__Glass__Color__White(Id))
            {
                // Window glass of one colour passes its group to Tile__Link__Glass, which unlocks
                // five Ids: the plane and the four slopes (top left, top right, bottom left,
                // bottom right). Colour is decided by the first matching predicate in this order.
                Tile__Link__Glass(_Tile.id.home.window.glass.white);
            }
            //  ========   red    ========
            else if (mag.tile_Sprite._home_Window.Term__Glass__Color__Red(Id))
            {
                // Red glass group: plane and four slopes.
                Tile__Link__Glass(_Tile.id.home.window.glass.red);
            }
            //  ========   orange    ========
            else if (mag.tile_Sprite._home_Window.Term__Glass__Color__Orange_B(Id))
            {
                // Orange_B glass group: plane and four slopes.
                Tile__Link__Glass(_Tile.id.home.window.glass.orange_B);
            }
            //  ========   yellow    ========
            else if (mag.tile_Sprite._home_Window.Term__Glass__Color__Yellow(Id))
            {
                // Yellow glass group.
                Tile__Link__Glass(_Tile.id.home.window.glass.yellow);
            }
            //  ========   green    ========
            else if (mag.tile_Sprite._home_Window.Term__Glass__Color__Green_A(Id))
            {
                // Green_A glass group.
                Tile__Link__Glass(_Tile.id.home.window.glass.green_A);
            }
            //  ========   blue    ========
            else if (mag.tile_Sprite._home_Window.Term__Glass__Color__Blue_A(Id))
            {
                // Blue_A glass group.
                Tile__Link__Glass(_Tile.id.home.window.glass.blue_A);
            }
            //  ========   purple    ========
            else if (mag.tile_Sprite._home_Window.Term__Glass__Color__Purple_B(Id))
            {
                // Purple_B glass group.
                Tile__Link__Glass(_Tile.id.home.window.glass.purple_B);
            }
            //  ========   pink    ========
            else if (mag.tile_Sprite._home_Window.Term__Glass__Color__Pink_B(Id))
            {
                // Pink_B glass group.
                Tile__Link__Glass(_Tile.id.home.window.glass.pink_B);
            }
            //  ========   grey    ========
            else if (mag.tile_Sprite._home_Window.Term__Glass__Color__Grey(Id))
            {
                // Grey is the last glass colour tested; a window Id matching none of the nine
                // links nothing.
                Tile__Link__Glass(_Tile.id.home.window.glass.grey);
            }

        }
        //  ===============   curtain    ================
        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.curtain))
        {
            //  ========   red    ========
            if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Red__2(Id))
            {
                // Each curtain colour and size pairs a visible group with a hide group;
                // Tile__Link__Curtain unlocks open, close_Full and close_Left from the first and
                // close_Right from the second. Example: any red size-2 curtain Id brings in those
                // four red size-2 Ids and nothing from sizes 3 or 4.
                Tile__Link__Curtain(_Tile.id.home.curtain.red._2, _Tile.id.home.curtain.hide.red._2);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Red__3(Id))
            {
                // Red size 3: its own visible and hide groups, separate from size 2 and size 4.
                Tile__Link__Curtain(_Tile.id.home.curtain.red._3, _Tile.id.home.curtain.hide.red._3);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Red__4(Id))
            {
                // Red size 4 closes the red set; each size is its own group of four Ids.
                Tile__Link__Curtain(_Tile.id.home.curtain.red._4, _Tile.id.home.curtain.hide.red._4);
            }
            //  ========   orange    ========
            //  ====   A    ====
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Orange_A__2(Id))
            {
                // Orange_A curtains repeat the size 2, 3 and 4 pattern with their own group pairs.
                Tile__Link__Curtain(_Tile.id.home.curtain.orange_A._2, _Tile.id.home.curtain.hide.orange_A._2);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Orange_A__3(Id))
            {
                // Orange_A size 3 group pair.
                Tile__Link__Curtain(_Tile.id.home.curtain.orange_A._3, _Tile.id.home.curtain.hide.orange_A._3);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Orange_A__4(Id))
            {
                // Orange_A size 4 group pair.
                Tile__Link__Curtain(_Tile.id.home.curtain.orange_A._4, _Tile.id.home.curtain.hide.orange_A._4);
            }
            //  ====   B    ====
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Orange_B__2(Id))
            {
                // Orange_B sizes use a separate set of groups from orange_A.
                Tile__Link__Curtain(_Tile.id.home.curtain.orange_B._2, _Tile.id.home.curtain.hide.orange_B._2);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Orange_B__3(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.orange_B._3, _Tile.id.home.curtain.hide.orange_B._3);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Orange_B__4(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.orange_B._4, _Tile.id.home.curtain.hide.orange_B._4);
            }
            //  ========   yellow    ========
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Yellow__2(Id))
            {
                // Yellow size 2 group pair.
                Tile__Link__Curtain(_Tile.id.home.curtain.yellow._2, _Tile.id.home.curtain.hide.yellow._2);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Yellow__3(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.yellow._3, _Tile.id.home.curtain.hide.yellow._3);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Yellow__4(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.yellow._4, _Tile.id.home.curtain.hide.yellow._4);
            }
            //  ========   green    ========
            //  ====   A    ====
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Green_A__2(Id))
            {
                // Green_A size 2 group pair.
                Tile__Link__Curtain(_Tile.id.home.curtain.green_A._2, _Tile.id.home.curtain.hide.green_A._2);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Green_A__3(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.green_A._3, _Tile.id.home.curtain.hide.green_A._3);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Green_A__4(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.green_A._4, _Tile.id.home.curtain.hide.green_A._4);
            }
            //  ====   B    ====
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Green_B__2(Id))
            {
                // Green_B size 2 group pair.
                Tile__Link__Curtain(_Tile.id.home.curtain.green_B._2, _Tile.id.home.curtain.hide.green_B._2);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Green_B__3(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.green_B._3, _Tile.id.home.curtain.hide.green_B._3);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Green_B__4(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.green_B._4, _Tile.id.home.curtain.hide.green_B._4);
            }
            //  ====   greenblue    ====
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Greenblue__2(Id))
            {
                // Greenblue size 2 group pair.
                Tile__Link__Curtain(_Tile.id.home.curtain.greenblue._2, _Tile.id.home.curtain.hide.greenblue._2);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Greenblue__3(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.greenblue._3, _Tile.id.home.curtain.hide.greenblue._3);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Greenblue__4(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.greenblue._4, _Tile.id.home.curtain.hide.greenblue._4);
            }
            //  ========   blue    ========
            //  ====   A    ====
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Blue_A__2(Id))
            {
                // Blue_A size 2 group pair.
                Tile__Link__Curtain(_Tile.id.home.curtain.blue_A._2, _Tile.id.home.curtain.hide.blue_A._2);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Blue_A__3(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.blue_A._3, _Tile.id.home.curtain.hide.blue_A._3);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Blue_A__4(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.blue_A._4, _Tile.id.home.curtain.hide.blue_A._4);
            }
            //  ====   B    ====
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Blue_B__2(Id))
            {
                // Blue_B size 2 group pair.
                Tile__Link__Curtain(_Tile.id.home.curtain.blue_B._2, _Tile.id.home.curtain.hide.blue_B._2);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Blue_B__3(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.blue_B._3, _Tile.id.home.curtain.hide.blue_B._3);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Blue_B__4(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.blue_B._4, _Tile.id.home.curtain.hide.blue_B._4);
            }
            //  ========   purple    ========
            //  ====   A    ====
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Purple_A__2(Id))
            {
                // Purple_A size 2 group pair.
                Tile__Link__Curtain(_Tile.id.home.curtain.purple_A._2, _Tile.id.home.curtain.hide.purple_A._2);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Purple_A__3(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.purple_A._3, _Tile.id.home.curtain.hide.purple_A._3);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Purple_A__4(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.purple_A._4, _Tile.id.home.curtain.hide.purple_A._4);
            }
            //  ====   B    ====
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Purple_B__2(Id))
            {
                // Purple_B size 2 group pair.
                Tile__Link__Curtain(_Tile.id.home.curtain.purple_B._2, _Tile.id.home.curtain.hide.purple_B._2);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Purple_B__3(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.purple_B._3, _Tile.id.home.curtain.hide.purple_B._3);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Purple_B__4(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.purple_B._4, _Tile.id.home.curtain.hide.purple_B._4);
            }
            //  ========   pink    ========
            //  ====   A    ====
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Pink_A__2(Id))
            {
                // Pink_A size 2 group pair.
                Tile__Link__Curtain(_Tile.id.home.curtain.pink_A._2, _Tile.id.home.curtain.hide.pink_A._2);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Pink_A__3(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.pink_A._3, _Tile.id.home.curtain.hide.pink_A._3);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Pink_A__4(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.pink_A._4, _Tile.id.home.curtain.hide.pink_A._4);
            }
            //  ====   B    ====
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Pink_B__2(Id))
            {
                // Pink_B size 2 group pair.
                Tile__Link__Curtain(_Tile.id.home.curtain.pink_B._2, _Tile.id.home.curtain.hide.pink_B._2);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Pink_B__3(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.pink_B._3, _Tile.id.home.curtain.hide.pink_B._3);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Pink_B__4(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.pink_B._4, _Tile.id.home.curtain.hide.pink_B._4);
            }
            //  ========   brown    ========
            //  ====   A    ====
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Brown_A__2(Id))
            {
                // Brown_A size 2 group pair.
                Tile__Link__Curtain(_Tile.id.home.curtain.brown_A._2, _Tile.id.home.curtain.hide.brown_A._2);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Brown_A__3(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.brown_A._3, _Tile.id.home.curtain.hide.brown_A._3);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Brown_A__4(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.brown_A._4, _Tile.id.home.curtain.hide.brown_A._4);
            }
            //  ====   B    ====
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Brown_B__2(Id))
            {
                // Brown_B size 2 group pair.
                Tile__Link__Curtain(_Tile.id.home.curtain.brown_B._2, _Tile.id.home.curtain.hide.brown_B._2);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Brown_B__3(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.brown_B._3, _Tile.id.home.curtain.hide.brown_B._3);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Brown_B__4(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.brown_B._4, _Tile.id.home.curtain.hide.brown_B._4);
            }
            //  ========   white    ========
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__White(Id))
            {
                // White has no size split: the white group and its hide group are passed directly,
                // so any white curtain Id unlocks the same four white Ids.
                Tile__Link__Curtain(_Tile.id.home.curtain.white, _Tile.id.home.curtain.hide.white);
            }
            //  ========   grey    ========
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Grey__2(Id))
            {
                // Grey returns to the three-size pattern.
                Tile__Link__Curtain(_Tile.id.home.curtain.grey._2, _Tile.id.home.curtain.hide.grey._2);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Grey__3(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.grey._3, _Tile.id.home.curtain.hide.grey._3);
            }
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Grey__4(Id))
            {
                Tile__Link__Curtain(_Tile.id.home.curtain.grey._4, _Tile.id.home.curtain.hide.grey._4);
            }
            //  ========   black    ========
            //  ====   black    ====
            else if (mag.tile_Sprite._home_Curtain.Term__Curtain__Color__Black(Id))
            {
                // Black, like white, has a single group pair; it is the last curtain test.
                Tile__Link__Curtain(_Tile.id.home.curtain.black, _Tile.id.home.curtain.hide.black);
            }
        }
        //  ==================   furnitue A   ==================
        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.furniture.a))
        {
            //  ============   chair standard    ==============
            //  ============     A             ==============
            if (mag.tile_Sprite._home_Furniture_A.Term__Chair__Standard__One(Id))
            {
                //  ========   brown_B    ========
                if (mag.tile_Sprite._home_Furniture_A.Term__Chair__Standard__One__Color__Brown_B(Id))
                {
                    // A standard chair of one colour links its three orientations: right, the
                    // hide-group left and front. Example: unlocking the brown_B front chair writes
                    // its own file, then these calls add the right and left chairs while the front
                    // call returns at the guard.
                    Tile(_Tile.id.home.furniture.a.chair.one.a.brown_B.right, false);
                    Tile(_Tile.id.home.furniture.a.hide.chair.one.a.brown_B.left, false);
                    // Front orientation; a no-op when it is the chair that started the pass.
                    Tile(_Tile.id.home.furniture.a.chair.one.a.brown_B.front, false);
                }
                //  ========   brown_A    ========
                else if (mag.tile_Sprite._home_Furniture_A.Term__Chair__Standard__One__Color__Brown_A(Id))
                {
                    // Brown_A chair: right, hide-group left and front.
                    Tile(_Tile.id.home.furniture.a.chair.one.a.brown_A.right, false);
                    Tile(_Tile.id.home.furniture.a.hide.chair.one.a.brown_A.left, false);
                    Tile(_Tile.id.home.furniture.a.chair.one.a.brown_A.front, false);
                }
                //  ========   brown_B_Dark    ========
                else if (mag.tile_Sprite._home_Furniture_A.Term__Chair__Standard__One__Color__Brown_B_Dark(Id))
                {
                    // Brown_B_Dark chair: right, hide-group left and front.
                    Tile(_Tile.id.home.furniture.a.chair.one.a.brown_B_Dark.right, false);
                    Tile(_Tile.id.home.furniture.a.hide.chair.one.a.brown_B_Dark.left, false);
                    Tile(_Tile.id.home.furniture.a.chair.one.a.brown_B_Dark.front, false);
                }
                //  ========   black    ========
                else if (mag.tile_Sprite._home_Furniture_A.Term__Chair__Standard__One__Color__Black(Id))
                {
                    // Black chair closes the first standard chair set.
                    Tile(_Tile.id.home.furniture.a.chair.one.a.black.right, false);
                    Tile(_Tile.id.home.furniture.a.hide.chair.one.a.black.left, false);
                    Tile(_Tile.id.home.furniture.a.chair.one.a.black.front, false);
                }
            }
            //  ============     B             ==============
            else if (mag.tile_Sprite._home_Furniture_A.Term__Chair__Standard__Two(Id))
            {
                //  ========   white_Black    ========
                if (mag.tile_Sprite._home_Furniture_A.Term__Chair__Standard__Two__Color__White__Black(Id))
                {
                    // The second standard chair has one colour tested, white_Black, linking the
                    // same three orientations; other Ids passing Term__Chair__Standard__Two link
                    // nothing.
                    Tile(_Tile.id.home.furniture.a.chair.two.b.white_Black.right, false);
                    Tile(_Tile.id.home.furniture.a.hide.chair.two.b.white_Black.left, false);
                    Tile(_Tile.id.home.furniture.a.chair.two.b.white_Black.front, false);
                }
            }
        }
        //  ==================   furniture B   ==================
        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.furniture.b))
        {
            //  ============   bed    ==============
            if (mag.tile_Sprite._home_Furniture_B.Term__Bed(Id))
            {
                //  ===========   brown_B    ============
                if (mag.tile_Sprite._home_Furniture_B.Term__Bed__Color__Brown_B(Id))
                {
                    //  #####   pink_B    #####
                    if (mag.tile_Sprite._home_Furniture_B.Term__Bed__Color__Brown_B__Pink_B(Id))
                    {
                        // Beds are chosen by frame colour, then by sheet colour; each match links
                        // the right bed, the hide-group left bed and the front bed of that exact
                        // combination, so a brown_B frame with pink_B sheets unlocks only those
                        // three Ids.
                        Tile(_Tile.id.home.furniture.b.bed.brown_B.pink_B.right, false);
                        Tile(_Tile.id.home.furniture.b.hide.bed.brown_B.pink_B.left, false);
                        Tile(_Tile.id.home.furniture.b.bed.brown_B.pink_B.front, false);
                    }
                    //  #####   orange_B    #####
                    else if (mag.tile_Sprite._home_Furniture_B.Term__Bed__Color__Brown_B__Orange_B(Id))
                    {
                        // Brown_B frame with orange_B sheets: right, hide-group left and front.
                        Tile(_Tile.id.home.furniture.b.bed.brown_B.orange_B.right, false);
                        Tile(_Tile.id.home.furniture.b.hide.bed.brown_B.orange_B.left, false);
                        Tile(_Tile.id.home.furniture.b.bed.brown_B.orange_B.front, false);
                    }
                    //  #####   green_B    #####
                    else if (mag.tile_Sprite._home_Furniture_B.Term__Bed__Color__Brown_B__Green_B(Id))
                    {
                        // Brown_B frame with green_B sheets.
                        Tile(_Tile.id.home.furniture.b.bed.brown_B.green_B.right, false);
                        Tile(_Tile.id.home.furniture.b.hide.bed.brown_B.green_B.left, false);
                        Tile(_Tile.id.home.furniture.b.bed.brown_B.green_B.front, false);
                    }
                    //  #####   blue_B    #####
                    else if (mag.tile_Sprite._home_Furniture_B.Term__Bed__Color__Brown_B__Blue_B(Id))
                    {
                        // Brown_B frame with blue_B sheets.
                        Tile(_Tile.id.home.furniture.b.bed.brown_B.blue_B.right, false);
                        Tile(_Tile.id.home.furniture.b.hide.bed.brown_B.blue_B.left, false);
                        Tile(_Tile.id.home.furniture.b.bed.brown_B.blue_B.front, false);
                    }
                    //  #####   purple_B    #####
                    else if (mag.tile_Sprite._home_Furniture_B.Term__Bed__Color__Brown_B__Purple_B(Id))
                    {
                        // Brown_B frame with purple_B sheets.
                        Tile(_Tile.id.home.furniture.b.bed.brown_B.purple_B.right, false);
                        Tile(_Tile.id.home.furniture.b.hide.bed.brown_B.purple_B.left, false);
                        Tile(_Tile.id.home.furniture.b.bed.brown_B.purple_B.front, false);
                    }
                    //  #####   white    #####
                    else if (mag.tile_Sprite._home_Furniture_B.Term__Bed__Color__Brown_B__White(Id))
                    {
                        // Brown_B frame with white sheets is the last brown_B combination.
                        Tile(_Tile.id.home.furniture.b.bed.brown_B.white.right, false);
                        Tile(_Tile.id.home.furniture.b.hide.bed.brown_B.white.left, false);
                        Tile(_Tile.id.home.furniture.b.bed.brown_B.white.front, false);
                    }
                }
                //  ===========   light    ============
                else if (mag.tile_Sprite._home_Furniture_B.Term__Bed__Color__Light(Id))
                {
                    //  =======   orange    =======
                    if (mag.tile_Sprite._home_Furniture_B.Term__Bed__Color__Light__Orange__White(Id))
                    {
                        // Light-frame beds split each colour into a white and a color variant,
                        // each with its own three orientations; orange white is the first tested.
                        Tile(_Tile.id.home.furniture.b.bed.light.orange.white.right, false);
                        Tile(_Tile.id.home.furniture.b.hide.bed.light.orange.white.left, false);
                        Tile(_Tile.id.home.furniture.b.bed.light.orange.white.front, false);
                    }
                    else if (mag.tile_Sprite._home_Furniture_B.Term__Bed__Color__Light__Orange__Color(Id))
                    {
                        // Orange color variant: three orientations separate from the orange white
                        // ones.
                        Tile(_Tile.id.home.furniture.b.bed.light.orange.color.right, false);
                        Tile(_Tile.id.home.furniture.b.hide.bed.light.orange.color.left, false);
                        Tile(_Tile.id.home.furniture.b.bed.light.orange.color.front, false);
                    }
                    //  =======   green    =======
                    else if (mag.tile_Sprite._home_Furniture_B.Term__Bed__Color__Light_Green__White(Id))
                    {
                        // Green white variant, three orientations.
                        Tile(_Tile.id.home.furniture.b.bed.light.green.white.right, false);
                        Tile(_Tile.id.home.furniture.b.hide.bed.light.green.white.left, false);
                        Tile(_Tile.id.home.furniture.b.bed.light.green.white.front, false);
                    }
                    else if (mag.tile_Sprite._home_Furniture_B.Term__Bed__Color__Light_Green__Color(Id))
                    {
                        // Green color variant, three orientations.
                        Tile(_Tile.id.home.furniture.b.bed.light.green.color.right, false);
                        Tile(_Tile.id.home.furniture.b.hide.bed.light.green.color.left, false);
                        Tile(_Tile.id.home.furniture.b.bed.light.green.color.front, false);
                    }
                    //  =======   blue    =======
                    else if (mag.tile_Sprite._home_Furniture_B.Term__Bed__Color__Light_Blue__White(Id))
                    {
                        // Blue white variant, three orientations.
                        Tile(_Tile.id.home.furniture.b.bed.light.blue.white.right, false);
                        Tile(_Tile.id.home.furniture.b.hide.bed.light.blue.white.left, false);
                        Tile(_Tile.id.home.furniture.b.bed.light.blue.white.front, false);
                    }
                    else if (mag.tile_Sprite._home_Furniture_B.Term__Bed__Color__Light_Blue__Color(Id))
                    {
                        // Blue color variant, three orientations.
                        Tile(_Tile.id.home.furniture.b.bed.light.blue.color.right, false);
                        Tile(_Tile.id.home.furniture.b.hide.bed.light.blue.color.left, false);
                        Tile(_Tile.id.home.furniture.b.bed.light.blue.color.front, false);
                    }
                    //  =======   pink    =======
                    else if (mag.tile_Sprite._home_Furniture_B.Term__Bed__Color__Light_Pink__White(Id))
                    {
                        // Pink white variant, three orientations.
                        Tile(_Tile.id.home.furniture.b.bed.light.pink.white.right, false);
                        Tile(_Tile.id.home.furniture.b.hide.bed.light.pink.white.left, false);
                        Tile(_Tile.id.home.furniture.b.bed.light.pink.white.front, false);
                    }
                    else if (mag.tile_Sprite._home_Furniture_B.Term__Bed__Color__Light_Pink__Color(Id))
                    {
                        // Pink color variant is the last light-frame bed tested.
                        Tile(_Tile.id.home.furniture.b.bed.light.pink.color.right, false);
                        Tile(_Tile.id.home.furniture.b.hide.bed.light.pink.color.left, false);
                        Tile(_Tile.id.home.furniture.b.bed.light.pink.color.front, false);
                    }
                }
            }
        }
        //  ==================   kitchen   ==================
        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.kitchen))
        {
            //  ============   broom    ==============
            //  ============   soft    ==============
            if (mag.tile_Sprite._home_Kitchen.Term__Broom__Soft(Id))
            {
                //  ========   brown_B red    ========
                if (mag.tile_Sprite._home_Kitchen.Term__Broom__Soft__Brown_B__Red(Id))
                {
                    // Brooms go through Link__Broom__* helpers that Dressing__Link also calls, so
                    // the tile side and the handheld side unlock the same right tile, hide-group
                    // left tile and handheld dressing. Example: unlocking this broom tile from
                    // Tile brings in the other orientation and the handheld broom.
                    Link__Broom__Soft__Brown_B__Red();
                }
                //  ========   yellow brown_B    ========
                else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Soft__Yellow__Brown_B(Id))
                {
                    // Soft yellow broom with brown_B: shared helper with the handheld side.
                    Link__Broom__Soft__Yellow__Brown_B();
                }
                //  ========   yellow black    ========
                else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Soft__Yellow__Black(Id))
                {
                    // Soft yellow broom with black: shared helper with the handheld side.
                    Link__Broom__Soft__Yellow__Black();
                }
            }
            //  ============   color    ==============
            else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Color(Id))
            {
                //  ========   red    ========
                if (mag.tile_Sprite._home_Kitchen.Term__Broom__Color__Red(Id))
                {
                    // Color brooms form a second family with nine colours, each with its own
                    // shared helper.
                    Link__Broom__Color__Red();
                }
                //  ========   orange    ========
                else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Color__Orange(Id))
                {
                    // Orange color broom.
                    Link__Broom__Color__Orange();
                }
                //  ========   yellow    ========
                else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Color__Yellow(Id))
                {
                    // Yellow color broom.
                    Link__Broom__Color__Yellow();
                }
                //  ========   green    ========
                else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Color__Green(Id))
                {
                    // Green color broom.
                    Link__Broom__Color__Green();
                }
                //  ========   blue    ========
                else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Color__Blue(Id))
                {
                    // Blue color broom.
                    Link__Broom__Color__Blue();
                }
                //  ========   purple    ========
                else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Color__Purple(Id))
                {
                    // Purple color broom.
                    Link__Broom__Color__Purple();
                }
                //  ========   pink    ========
                else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Color__Pink(Id))
                {
                    // Pink color broom.
                    Link__Broom__Color__Pink();
                }
                //  ========   black    ========
                else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Color__Black(Id))
                {
                    // Black color broom.
                    Link__Broom__Color__Black();
                }
                //  ========   white    ========
                else if (mag.tile_Sprite._home_Kitchen.Term__Broom__Color__White(Id))
                {
                    // White color broom is the last broom test.
                    Link__Broom__Color__White();
                }
            }
        }
        //  ==================   entrance    ===================
        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.entrance))
        {
            //  ============   umberlla   ==============
            if (mag.tile_Sprite._home_Entrance.Term__Umberlla(Id))
            {
                //  ========   red    ========
                if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Red(Id))
                {
                    // Umbrella tiles go through Link__Umberlla__* helpers shared with
                    // Dressing__Link; each unlocks the close and open umbrellas in right and
                    // hide-group left orientation plus both handheld umbrellas, closed and open. A
                    // red umbrella tile therefore brings in up to six unlocks.
                    Link__Umberlla__Red();
                }
                //  ========   orange_A    ========
                else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Orange_A(Id))
                {
                    // Orange_A umbrella: four tiles and two handheld dressings.
                    Link__Umberlla__Orange_A();
                }
                //  ========   orange_B    ========
                else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Orange_B(Id))
                {
                    // Orange_B umbrella.
                    Link__Umberlla__Orange_B();
                }
                //  ========   yellow    ========
                else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Yellow(Id))
                {
                    // Yellow umbrella.
                    Link__Umberlla__Yellow();
                }
                //  ========   green_A    ========
                else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Green_A(Id))
                {
                    // Green_A umbrella.
                    Link__Umberlla__Green_A();
                }
                //  ========   green_B    ========
                else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Green_B(Id))
                {
                    // Green_B umbrella.
                    Link__Umberlla__Green_B();
                }
                //  ========   greenblue    ========
                else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Greenblue(Id))
                {
                    // Greenblue umbrella.
                    Link__Umberlla__Greenblue();
                }
                //  ========   blue_A    ========
                else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Blue_A(Id))
                {
                    // Blue_A umbrella.
                    Link__Umberlla__Blue_A();
                }
                //  ========   blue_B    ========
                else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Blue_B(Id))
                {
                    // Blue_B umbrella.
                    Link__Umberlla__Blue_B();
                }
                //  ========   purple_B    ========
                else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Purple_B(Id))
                {
                    // Purple_B umbrella.
                    Link__Umberlla__Purple_B();
                }
                //  ========   pink_A    ========
                else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Pink_A(Id))
                {
                    // Pink_A umbrella.
                    Link__Umberlla__Pink_A();
                }
                //  ========   brown_A    ========
                else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Brown_A(Id))
                {
                    // Brown_A umbrella.
                    Link__Umberlla__Brown_A();
                }
                //  ========   brown_B    ========
                else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Brown_B(Id))
                {
                    // Brown_B umbrella.
                    Link__Umberlla__Brown_B();
                }
                //  ========   black    ========
                else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__Black(Id))
                {
                    // Black umbrella.
                    Link__Umberlla__Black();
                }
                //  ========   white    ========
                else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Color__White(Id))
                {
                    // White umbrella is the last colour tested.
                    Link__Umberlla__White();
                }
            }
            //  ============   umberlla rack   ==============
            else if (mag.tile_Sprite._home_Entrance.Term__Umberlla__Rack__Empty(Id))
            {
                //  ==========   frame    ==========
                //  ==========   black    ==========
                if (Id == _Tile.id.home.entrance.umberlla.rack.frame.black)
                {
                    // Unlocking the empty black frame rack unlocks the black-frame rack filled
                    // with each of the fifteen umbrella colours; this branch lists the fifteen Ids
                    // one by one instead of passing a group to Tile__Link__Umberlla as the other
                    // racks do, so adding a colour means editing both this list and
                    // Tile__Link__Umberlla.
                    Tile(_Tile.id.home.entrance.umberlla.rack.frame._black.umberlla.red, false);
                    // Orange_A filled black-frame rack; the remaining calls follow the same colour
                    // order as Tile__Link__Umberlla.
                    Tile(_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.orange_A, false);
                    Tile(_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.orange_B, false);
                    Tile(_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.yellow, false);
                    Tile(_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.green_A, false);
                    Tile(_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.green_B, false);
                    Tile(_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.greenblue, false);
                    Tile(_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.blue_A, false);
                    Tile(_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.blue_B, false);
                    Tile(_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.purple_B, false);
                    Tile(_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.pink_A, false);
                    Tile(_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.brown_A, false);
                    Tile(_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.brown_B, false);
                    Tile(_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.black, false);
                    // White filled rack is the fifteenth and last of the black-frame list.
                    Tile(_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.white, false);
                }
                //  ==========   grey    ==========
                else if (Id == _Tile.id.home.entrance.umberlla.rack.frame.grey)
                {
                    // The grey frame rack passes its group of fifteen filled-rack Ids to
                    // Tile__Link__Umberlla, giving the same fifteen colours the black frame lists
                    // by hand.
                    Tile__Link__Umberlla(_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla);
                }
                //  ==========   brown_B_Light    ==========
                else if (Id == _Tile.id.home.entrance.umberlla.rack.frame.brown_B_Light)
                {
                    // Brown_B_Light frame rack: fifteen filled-rack Ids through the shared helper.
                    Tile__Link__Umberlla(_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla);
                }
                //  ==========   brown_B_Dark    ==========
                else if (Id == _Tile.id.home.entrance.umberlla.rack.frame.brown_B_Dark)
                {
                    // Brown_B_Dark frame rack: fifteen filled-rack Ids through the shared helper.
                    Tile__Link__Umberlla(_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla);
                }
                //  ==========   bucket    ==========
                //  ==========   grey_Black    ==========
                else if (Id == _Tile.id.home.entrance.umberlla.rack.bucket.grey_Black)
                {
                    // Bucket racks use the same group shape as frame racks, so grey_Black passes
                    // its fifteen filled-bucket Ids to the same helper.
                    Tile__Link__Umberlla(_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla);
                }
                //  ==========   black_Yellow    ==========
                else if (Id == _Tile.id.home.entrance.umberlla.rack.bucket.black_Yellow)
                {
                    // Black_Yellow bucket is the last rack tested; other empty-rack Ids link
                    // nothing.
                    Tile__Link__Umberlla(_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla);
                }
            }
        }
        //  ==================   garden   ===================
        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.garden))
        {
            //  ============   mailbox    ==============
            if (mag.tile_Sprite._home_Garden.Term__Mailbox(Id))
            {
                //  ========   Top    ========
                //  ========   red    ========
                if (mag.tile_Sprite._home_Garden.Term__Mailbox__Top__Red(Id))
                {
                    // Mailboxes are chosen by the colour of their top; each top colour unlocks six
                    // tiles, three body colours (brown_B, white, black) each in right and
                    // hide-group left orientation. Example: a red top on any body unlocks all six
                    // red-top Ids.
                    Tile(_Tile.id.home.garden.mailbox.right.brown_B.red, false);
                    Tile(_Tile.id.home.garden.mailbox.right.white.red, false);
                    Tile(_Tile.id.home.garden.mailbox.right.black.red, false);
                    // Left orientations come from the hide group; the first three calls were the
                    // right orientations.
                    Tile(_Tile.id.home.garden.hide.mailbox.left.brown_B.red, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.white.red, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.black.red, false);
                }
                //  ========   orange_A    ========
                else if (mag.tile_Sprite._home_Garden.Term__Mailbox__Top__Orange_A(Id))
                {
                    // Orange_A top: same six-tile pattern.
                    Tile(_Tile.id.home.garden.mailbox.right.brown_B.orange_A, false);
                    Tile(_Tile.id.home.garden.mailbox.right.white.orange_A, false);
                    Tile(_Tile.id.home.garden.mailbox.right.black.orange_A, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.brown_B.orange_A, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.white.orange_A, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.black.orange_A, false);
                }
                //  ========   green_B    ========
                else if (mag.tile_Sprite._home_Garden.Term__Mailbox__Top__Green_B(Id))
                {
                    // Green_B top: six tiles.
                    Tile(_Tile.id.home.garden.mailbox.right.brown_B.green_B, false);
                    Tile(_Tile.id.home.garden.mailbox.right.white.green_B, false);
                    Tile(_Tile.id.home.garden.mailbox.right.black.green_B, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.brown_B.green_B, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.white.green_B, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.black.green_B, false);
                }
                //  ========   blue_B    ========
                else if (mag.tile_Sprite._home_Garden.Term__Mailbox__Top__Blue_B(Id))
                {
                    // Blue_B top: six tiles.
                    Tile(_Tile.id.home.garden.mailbox.right.brown_B.blue_B, false);
                    Tile(_Tile.id.home.garden.mailbox.right.white.blue_B, false);
                    Tile(_Tile.id.home.garden.mailbox.right.black.blue_B, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.brown_B.blue_B, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.white.blue_B, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.black.blue_B, false);
                }
                //  ========   purple_B    ========
                else if (mag.tile_Sprite._home_Garden.Term__Mailbox__Top__Purple_B(Id))
                {
                    // Purple_B top: six tiles.
                    Tile(_Tile.id.home.garden.mailbox.right.brown_B.purple_B, false);
                    Tile(_Tile.id.home.garden.mailbox.right.white.purple_B, false);
                    Tile(_Tile.id.home.garden.mailbox.right.black.purple_B, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.brown_B.purple_B, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.white.purple_B, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.black.purple_B, false);
                }
                //  ========   pink_B    ========
                else if (mag.tile_Sprite._home_Garden.Term__Mailbox__Top__Pink_B(Id))
                {
                    // Pink_B top: six tiles.
                    Tile(_Tile.id.home.garden.mailbox.right.brown_B.pink_B, false);
                    Tile(_Tile.id.home.garden.mailbox.right.white.pink_B, false);
                    Tile(_Tile.id.home.garden.mailbox.right.black.pink_B, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.brown_B.pink_B, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.white.pink_B, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.black.pink_B, false);
                }
                //  ========   brown_B    ========
                else if (mag.tile_Sprite._home_Garden.Term__Mailbox__Top__Brown_B(Id))
                {
                    // Brown_B top: six tiles, including the brown_B body with brown_B top.
                    Tile(_Tile.id.home.garden.mailbox.right.brown_B.brown_B, false);
                    Tile(_Tile.id.home.garden.mailbox.right.white.brown_B, false);
                    Tile(_Tile.id.home.garden.mailbox.right.black.brown_B, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.brown_B.brown_B, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.white.brown_B, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.black.brown_B, false);
                }
                //  ========   white    ========
                else if (mag.tile_Sprite._home_Garden.Term__Mailbox__Top__White(Id))
                {
                    // White top: six tiles.
                    Tile(_Tile.id.home.garden.mailbox.right.brown_B.white, false);
                    Tile(_Tile.id.home.garden.mailbox.right.white.white, false);
                    Tile(_Tile.id.home.garden.mailbox.right.black.white, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.brown_B.white, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.white.white, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.black.white, false);
                }
                //  ========   black    ========
                else if (mag.tile_Sprite._home_Garden.Term__Mailbox__Top__Black(Id))
                {
                    // Black top is the last mailbox colour tested.
                    Tile(_Tile.id.home.garden.mailbox.right.brown_B.black, false);
                    Tile(_Tile.id.home.garden.mailbox.right.white.black, false);
                    Tile(_Tile.id.home.garden.mailbox.right.black.black, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.brown_B.black, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.white.black, false);
                    Tile(_Tile.id.home.garden.hide.mailbox.left.black.black, false);
                }
            }
            //  ============   potting    ==============
            else if (mag.tile_Sprite._home_Garden.Term__Potting(Id))
            {
                //  ========   pot orange_A    ========
                if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__Orange_A(Id))
                {
                    // The orange_A pot builds its set of nineteen potted flowers by hand: five
                    // single colours, five step_2, five step_1 and four roses, the same count
                    // Tile__Link__Flowers gives the other pots. The yellow single Id here comes
                    // from the _orange_A group, the other four singles from the hide group.
                    Tile(_Tile.id.home.garden.potting._orange_A.flower.single.yellow, false);
                    // White single flower in the orange_A pot; red, green and blue follow.
                    Tile(_Tile.id.home.garden.hide.potting.orange_A.flower.single.white, false);
                    Tile(_Tile.id.home.garden.hide.potting.orange_A.flower.single.red, false);
                    Tile(_Tile.id.home.garden.hide.potting.orange_A.flower.single.green, false);
                    Tile(_Tile.id.home.garden.hide.potting.orange_A.flower.single.blue, false);
                    // Tile__Link__Flower unlocks the five step_2 colours of the orange_A pot in
                    // the order yellow, white, red, green, blue.
                    Tile__Link__Flower(_Tile.id.home.garden.hide.potting.orange_A.flower.step_2);
                    // Same five-colour helper for the step_1 flowers in the orange_A pot.
                    Tile__Link__Flower(_Tile.id.home.garden.hide.potting.orange_A.flower.step_1);
                    // Tile__Link__Rose adds the four rose colours, bringing the orange_A total to
                    // nineteen tiles.
                    Tile__Link__Rose(_Tile.id.home.garden.hide.potting.orange_A.rose);
                }
                //  ========   pot red    ========
                else if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__Red(Id))
                {
                    // Every other pot passes its whole Flowers_ group to Tile__Link__Flowers,
                    // which unlocks 5 single, 5 step_2, 5 step_1 and 4 rose Ids, 19 tiles in all.
                    // Unlocking any red-pot Id therefore writes up to 19 files, less any already
                    // unlocked.
                    Tile__Link__Flowers(_Tile.id.home.garden.hide.potting.red);
                }
                //  ========   pot orange_B    ========
                else if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__Orange_B(Id))
                {
                    // Orange_B pot: nineteen potted flower Ids.
                    Tile__Link__Flowers(_Tile.id.home.garden.hide.potting.orange_B);
                }
                //  ========   pot green_A    ========
                else if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__Green_A(Id))
                {
                    // Green_A pot: nineteen potted flower Ids.
                    Tile__Link__Flowers(_Tile.id.home.garden.hide.potting.green_A);
                }
                //  ========   pot blue_A    ========
                else if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__Blue_A(Id))
                {
                    // Blue_A pot: nineteen potted flower Ids.
                    Tile__Link__Flowers(_Tile.id.home.garden.hide.potting.blue_A);
                }
                //  ========   pot purple_B    ========
                else if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__Purple_B(Id))
                {
                    // Purple_B pot: nineteen potted flower Ids.
                    Tile__Link__Flowers(_Tile.id.home.garden.hide.potting.purple_B);
                }
                //  ========   pot pink_A    ========
                else if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__Pink_A(Id))
                {
                    // Pink_A pot: nineteen potted flower Ids.
                    Tile__Link__Flowers(_Tile.id.home.garden.hide.potting.pink_A);
                }
                //  ========   pot white    ========
                else if (mag.tile_Sprite._home_Garden.Term__Potting__Pot__White(Id))
                {
                    // White pot is the last pot tested; a potting Id matching none of the eight
                    // pot colours links nothing.
                    Tile__Link__Flowers(_Tile.id.home.garden.hide.potting.white);
                }
            }
            //  ============   watering_Can    ==============
            else if (mag.tile_Sprite._home_Garden.Term__Watering_Can(Id))
            {
                //  ========   red    ========
                if (mag.tile_Sprite._home_Garden.Term__Watering_Can__Color__Red(Id))
                {
                    // A watering can of one colour links its right tile, its hide-group left tile
                    // and the matching handheld can. Dressing__Link's watering can branch unlocks
                    // the same two tiles from the handheld side, so either entry point reaches the
                    // same set.
                    Tile(_Tile.id.home.garden.watering_Can.red.right, false);
                    Tile(_Tile.id.home.garden.hide.watering_Can.red.left, false);
                    // Handheld red can, unlocked without linking.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.watering_Can.red, false);
                }
                //  ========   orange_A    ========
                else if (mag.tile_Sprite._home_Garden.Term__Watering_Can__Color__Orange_A(Id))
                {
                    // Orange_A can: two orientations and handheld.
                    Tile(_Tile.id.home.garden.watering_Can.orange_A.right, false);
                    Tile(_Tile.id.home.garden.hide.watering_Can.orange_A.left, false);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.watering_Can.orange_A, false);
                }
                //  ========   yellow    ========
                else if (mag.tile_Sprite._home_Garden.Term__Watering_Can__Color__Yellow(Id))
                {
                    // Yellow can: two orientations and handheld.
                    Tile(_Tile.id.home.garden.watering_Can.yellow.right, false);
                    Tile(_Tile.id.home.garden.hide.watering_Can.yellow.left, false);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.watering_Can.yellow, false);
                }
                //  ========   green_A    ========
                else if (mag.tile_Sprite._home_Garden.Term__Watering_Can__Color__Green_A(Id))
                {
                    // Green_A can: two orientations and handheld.
                    Tile(_Tile.id.home.garden.watering_Can.green_A.right, false);
                    Tile(_Tile.id.home.garden.hide.watering_Can.green_A.left, false);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.watering_Can.green_A, false);
                }
                //  ========   blue_A    ========
                else if (mag.tile_Sprite._home_Garden.Term__Watering_Can__Color__Blue_A(Id))
                {
                    // Blue_A can: two orientations and handheld.
                    Tile(_Tile.id.home.garden.watering_Can.blue_A.right, false);
                    Tile(_Tile.id.home.garden.hide.watering_Can.blue_A.left, false);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.watering_Can.blue_A, false);
                }
                //  ========   purple_B    ========
                else if (mag.tile_Sprite._home_Garden.Term__Watering_Can__Color__Purple_B(Id))
                {
                    // Purple_B can: two orientations and handheld.
                    Tile(_Tile.id.home.garden.watering_Can.purple_B.right, false);
                    Tile(_Tile.id.home.garden.hide.watering_Can.purple_B.left, false);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.watering_Can.purple_B, false);
                }
                //  ========   pink_A    ========
                else if (mag.tile_Sprite._home_Garden.Term__Watering_Can__Color__Pink_A(Id))
                {
                    // Pink_A can is the last colour tested.
                    Tile(_Tile.id.home.garden.watering_Can.pink_A.right, false);
                    Tile(_Tile.id.home.garden.hide.watering_Can.pink_A.left, false);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.watering_Can.pink_A, false);
                }
            }
        }
        //  ==================   restaurant   ===================
        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.restaurant))
        {
            //  ============   beer_Case    ==============
            //  ========   red    ========
            if (mag.tile_Sprite._restaurant.Term_Beer_Case_Color_Red(Id))
            {
                // A beer case of one colour passes its group to Tile__Link__Beer_Case, which
                // unlocks the empty case and the cases holding green and yellow beer. A restaurant
                // Id matching none of the four case colours links nothing.
                Tile__Link__Beer_Case(_Tile.id.restaurant.beer_Case.red);
            }
            //  ========   orange_B    ========
            else if (mag.tile_Sprite._restaurant.Term_Beer_Case_Color_Orange_B(Id))
            {
                // Orange_B beer case group: empty, green beer and yellow beer.
                Tile__Link__Beer_Case(_Tile.id.restaurant.beer_Case.orange_B);
            }
            //  ========   green_B    ========
            else if (mag.tile_Sprite._restaurant.Term_Beer_Case_Color_Green_B(Id))
            {
                // Green_B beer case group.
                Tile__Link__Beer_Case(_Tile.id.restaurant.beer_Case.green_B);
            }
            //  ========   blue_B    ========
            else if (mag.tile_Sprite._restaurant.Term_Beer_Case_Color_Blue_B(Id))
            {
                // Blue_B beer case group.
                Tile__Link__Beer_Case(_Tile.id.restaurant.beer_Case.blue_B);
            }
        }
        //  ==================   drink   ===================
        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.drink))
        {
            //  ============   cup   ==============
            //  ========   mug    ========
            if (mag.tile_Sprite._drink.Term_Cup_Mug(Id))
            {
                // Any white mug Id unlocks the four mug tiles, plain and hot, each in left (hide
                // group) and right orientation, then the white handheld mug. The order mixes
                // hide-group and visible Ids but every call is independent, so reordering changes
                // nothing but the order of file writes.
                Tile(_Tile.id.drink.hide.cup.mug.white.left, false);
                Tile(_Tile.id.drink.cup.mug.white.right, false);
                Tile(_Tile.id.drink.hide.cup.mug.white.hot_Left, false);
                Tile(_Tile.id.drink.cup.mug.white.hot_Right, false);
                // Handheld mug, unlocked without linking; Dressing__Link's mug branch unlocks the
                // same four tiles.
                Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.mug.white, false);
            }
            //  ========   tea    ========
            else if (mag.tile_Sprite._drink.Term_Cup_Tea(Id))
            {
                // Tea cup: same four-tile pattern as the mug.
                Tile(_Tile.id.drink.hide.cup.tea.white.left, false);
                Tile(_Tile.id.drink.cup.tea.white.right, false);
                Tile(_Tile.id.drink.hide.cup.tea.white.hot_Left, false);
                Tile(_Tile.id.drink.cup.tea.white.hot_Right, false);
                // Handheld tea cup, unlocked without linking.
                Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.tea.white, false);
            }
            //  ========   eastern    ========
            else if (mag.tile_Sprite._drink.Term_Cup_Eastern(Id))
            {
                // The eastern cup has no orientation split, just a standard and a hot tile.
                Tile(_Tile.id.drink.cup.eastern.standard, false);
                Tile(_Tile.id.drink.cup.eastern.hot, false);
                // Handheld eastern cup, unlocked without linking.
                Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.eastern, false);
            }
            //  ========   glass_Long    ========
            else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long(Id))
            {
                //  ====   blue_A    ====
                if (Id == _Tile.id.drink.cup.glass_Long.blue_A)
                {
                    // A long glass of one colour passes its hide-group flowers group to
                    // Tile__Link__Flowers, unlocking nineteen flower-filled versions of that
                    // glass, then unlocks the matching handheld glass; from the handheld side
                    // Dressing__Link unlocks just the plain glass tile.
                    Tile__Link__Flowers(_Tile.id.drink.hide.cup.glass_Long.blue_A.flowers);
                    // Handheld blue_A long glass, unlocked without linking.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Long.blue_A, false);
                }
                //  ====   white    ====
                else if (Id == _Tile.id.drink.cup.glass_Long.white)
                {
                    // White long glass: its nineteen flower variants plus handheld.
                    Tile__Link__Flowers(_Tile.id.drink.hide.cup.glass_Long.white.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Long.white, false);
                }
                //  ====   brown_B    ====
                else if (Id == _Tile.id.drink.cup.glass_Long.brown_B)
                {
                    // Brown_B long glass: nineteen flower variants plus handheld.
                    Tile__Link__Flowers(_Tile.id.drink.hide.cup.glass_Long.brown_B.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Long.brown_B, false);
                }
                //  ====   red    ====
                else if (Id == _Tile.id.drink.cup.glass_Long.red)
                {
                    // Red long glass: nineteen flower variants plus handheld.
                    Tile__Link__Flowers(_Tile.id.drink.hide.cup.glass_Long.red.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Long.red, false);
                }
                //  ====   orange_B    ====
                else if (Id == _Tile.id.drink.cup.glass_Long.orange_B)
                {
                    // Orange_B long glass: nineteen flower variants plus handheld.
                    Tile__Link__Flowers(_Tile.id.drink.hide.cup.glass_Long.orange_B.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Long.orange_B, false);
                }
                //  ====   yellow    ====
                else if (Id == _Tile.id.drink.cup.glass_Long.yellow)
                {
                    // Yellow long glass: nineteen flower variants plus handheld.
                    Tile__Link__Flowers(_Tile.id.drink.hide.cup.glass_Long.yellow.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Long.yellow, false);
                }
                //  ====   green_A    ====
                else if (Id == _Tile.id.drink.cup.glass_Long.green_A)
                {
                    // Green_A long glass: nineteen flower variants plus handheld.
                    Tile__Link__Flowers(_Tile.id.drink.hide.cup.glass_Long.green_A.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Long.green_A, false);
                }
                //  ====   purple_B    ====
                else if (Id == _Tile.id.drink.cup.glass_Long.purple_B)
                {
                    // Purple_B long glass is the last colour tested.
                    Tile__Link__Flowers(_Tile.id.drink.hide.cup.glass_Long.purple_B.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Long.purple_B, false);
                }
            }
            //  ========   beer    ========
            else if (mag.tile_Sprite._drink.Term_Cup_Beer(Id))
            {
                // The beer cup has one colour but two orientations, each with its own flowers
                // group; this branch unlocks both orientations, then 19 flower variants for each,
                // then the handheld beer, up to 41 unlocks from one request.
                Tile(_Tile.id.drink.cup.beer.right, false);
                Tile(_Tile.id.drink.hide.cup.beer.left, false);
                // Nineteen flower variants of the right-facing beer cup.
                Tile__Link__Flowers(_Tile.id.drink.hide.cup.beer._right.flowers);
                // Nineteen flower variants of the left-facing beer cup.
                Tile__Link__Flowers(_Tile.id.drink.hide.cup.beer._left.flowers);
                // Handheld beer, unlocked without linking.
                Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.beer, false);
            }
            //  ========   glass_Wine    ========
            else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine(Id))
            {
                //  ====   red_Dark    ====
                if (Id == _Tile.id.drink.cup.glass_Wine.red_Dark)
                {
                    // Wine glasses follow the long-glass pattern: the colour's nineteen
                    // flower-filled variants through Tile__Link__Flowers, then the matching
                    // handheld glass.
                    Tile__Link__Flowers(_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Wine.red_Dark, false);
                }
                //  ====   red    ====
                else if (Id == _Tile.id.drink.cup.glass_Wine.red)
                {
                    // Red wine glass: nineteen flower variants plus handheld.
                    Tile__Link__Flowers(_Tile.id.drink.hide.cup.glass_Wine.red.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Wine.red, false);
                }
                //  ====   orange_B    ====
                else if (Id == _Tile.id.drink.cup.glass_Wine.orange_B)
                {
                    // Orange_B wine glass.
                    Tile__Link__Flowers(_Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Wine.orange_B, false);
                }
                //  ====   yellow    ====
                else if (Id == _Tile.id.drink.cup.glass_Wine.yellow)
                {
                    // Yellow wine glass.
                    Tile__Link__Flowers(_Tile.id.drink.hide.cup.glass_Wine.yellow.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Wine.yellow, false);
                }
                //  ====   green_A    ====
                else if (Id == _Tile.id.drink.cup.glass_Wine.green_A)
                {
                    // Green_A wine glass.
                    Tile__Link__Flowers(_Tile.id.drink.hide.cup.glass_Wine.green_A.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Wine.green_A, false);
                }
                //  ====   purple_B    ====
                else if (Id == _Tile.id.drink.cup.glass_Wine.purple_B)
                {
                    // Purple_B wine glass is the last tested.
                    Tile__Link__Flowers(_Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Wine.purple_B, false);
                }
            }
            //  ========   glass_Juice    ========
            else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice(Id))
            {
                //  ====   red    ====
                if (Id == _Tile.id.drink.cup.glass_Juice.red)
                {
                    // Juice glasses use the same pattern with five colours, each linking nineteen
                    // flower variants and its handheld glass.
                    Tile__Link__Flowers(_Tile.id.drink.hide.cup.glass_Juice.red.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Juice.red, false);
                }
                //  ====   orange_B    ====
                else if (Id == _Tile.id.drink.cup.glass_Juice.orange_B)
                {
                    // Orange_B juice glass.
                    Tile__Link__Flowers(_Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Juice.orange_B, false);
                }
                //  ====   yellow    ====
                else if (Id == _Tile.id.drink.cup.glass_Juice.yellow)
                {
                    // Yellow juice glass.
                    Tile__Link__Flowers(_Tile.id.drink.hide.cup.glass_Juice.yellow.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Juice.yellow, false);
                }
                //  ====   green_A    ====
                else if (Id == _Tile.id.drink.cup.glass_Juice.green_A)
                {
                    // Green_A juice glass.
                    Tile__Link__Flowers(_Tile.id.drink.hide.cup.glass_Juice.green_A.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Juice.green_A, false);
                }
                //  ====   purple_B    ====
                else if (Id == _Tile.id.drink.cup.glass_Juice.purple_B)
                {
                    // Purple_B juice glass is the last tested.
                    Tile__Link__Flowers(_Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Juice.purple_B, false);
                }
            }
            //  ============   carton rectangle milk   ==============
            else if (mag.tile_Sprite._drink.Term_Carton_Rectangle_Milk(Id))
            {
                // The milk carton links its left tile and the hide-group right tile plus the
                // handheld carton; the predicate decides the branch, so either orientation lands
                // here.
                Tile(_Tile.id.drink.carton.rectangle.milk.left, false);
                Tile(_Tile.id.drink.hide.carton.rectangle.milk.right, false);
                // Handheld milk carton, unlocked without linking.
                Dressing(_Dressing._type.handheld, _Dressing._id.handheld.carton.rectangle.milk, false);
            }
            //  ============    carton rectangle lemon tea  ==============
            else if (mag.tile_Sprite._drink.Term_Carton_Rectangle_Lemon_Tea(Id))
            {
                // Lemon tea carton: left tile, hide-group right tile and handheld.
                Tile(_Tile.id.drink.carton.rectangle.lemon_Tea.left, false);
                Tile(_Tile.id.drink.hide.carton.rectangle.lemon_Tea.right, false);
                Dressing(_Dressing._type.handheld, _Dressing._id.handheld.carton.rectangle.lemon_Tea, false);
            }
            //  ============   bottle    ==============
            else if (mag.tile_Sprite._drink.Term_Bottle(Id))
            {
                //  ====   green_B_White    ====
                if (Id == _Tile.id.drink.bottle.wine.green_B_White)
                {
                    // Wine bottles follow the glass pattern: each bottle colour unlocks its
                    // nineteen flower-filled variants and its handheld bottle, matched by exact
                    // Id.
                    Tile__Link__Flowers(_Tile.id.drink.hide.bottle.wine.green_B_White.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.bottle.wine.green_B_White, false);
                }
                //  ====   brown_B_Brown_A    ====
                else if (Id == _Tile.id.drink.bottle.wine.brown_B_Brown_A)
                {
                    // Brown_B_Brown_A bottle.
                    Tile__Link__Flowers(_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.bottle.wine.brown_B_Brown_A, false);
                }
                //  ====   red_Dark_Brown_B    ====
                else if (Id == _Tile.id.drink.bottle.wine.red_Dark_Brown_B)
                {
                    // Red_Dark_Brown_B bottle.
                    Tile__Link__Flowers(_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.bottle.wine.red_Dark_Brown_B, false);
                }
                //  ====   yellow_Black    ====
                else if (Id == _Tile.id.drink.bottle.wine.yellow_Black)
                {
                    // Yellow_Black bottle.
                    Tile__Link__Flowers(_Tile.id.drink.hide.bottle.wine.yellow_Black.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.bottle.wine.yellow_Black, false);
                }
                //  ====   yellow_Black_White    ====
                else if (Id == _Tile.id.drink.bottle.wine.yellow_Black_White)
                {
                    // Yellow_Black_White bottle is the last tested.
                    Tile__Link__Flowers(_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers);
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.bottle.wine.yellow_Black_White, false);
                }
            }
        }
        //  ==================   shop   ===================
        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.shop.toy))
        {
            //  ============   whistle    ==============
            if (mag.tile_Sprite._shop_Toy.Term__Whistle(Id))
            {
                //  ========   grey    ========
                if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Grey(Id))
                {
                    // Whistles go through Link__Whistle__* helpers shared with Dressing__Link;
                    // each unlocks the right whistle, the hide-group left whistle and the handheld
                    // whistle of the colour the predicate matched.
                    Link__Whistle__Grey();
                }
                //  ========   red    ========
                else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Red(Id))
                {
                    // Red whistle helper.
                    Link__Whistle__Red();
                }
                //  ========   orange_A    ========
                else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Orange_A(Id))
                {
                    // Orange_A whistle helper.
                    Link__Whistle__Orange_A();
                }
                //  ========   orange_B    ========
                else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Orange_B(Id))
                {
                    // Orange_B whistle helper.
                    Link__Whistle__Orange_B();
                }
                //  ========   yellow    ========
                else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Yellow(Id))
                {
                    // Yellow whistle helper.
                    Link__Whistle__Yellow();
                }
                //  ========   green_A    ========
                else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Green_A(Id))
                {
                    // Green_A whistle helper.
                    Link__Whistle__Green_A();
                }
                //  ========   green_B    ========
                else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Green_B(Id))
                {
                    // Green_B whistle helper.
                    Link__Whistle__Green_B();
                }
                //  ========   blue_A    ========
                else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Blue_A(Id))
                {
                    // Blue_A whistle helper.
                    Link__Whistle__Blue_A();
                }
                //  ========   blue_B    ========
                else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Blue_B(Id))
                {
                    // Blue_B whistle helper.
                    Link__Whistle__Blue_B();
                }
                //  ========   purple    ========
                else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Purple(Id))
                {
                    // Purple whistle helper.
                    Link__Whistle__Purple();
                }
                //  ========   pink    ========
                else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Pink(Id))
                {
                    // Pink whistle helper.
                    Link__Whistle__Pink();
                }
                //  ========   black    ========
                else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Black(Id))
                {
                    // Black whistle is the last tested.
                    Link__Whistle__Black();
                }
            }
            //  ============   bottle_Bubble    ==============
            else if (mag.tile_Sprite._shop_Toy.Term_Bottle_Bubble(Id))
            {
                //  ========   color    ========
                if (Id == _Tile.id.shop.toy.bottle_Bubble._color)
                {
                    // A bubble bottle has a single tile per colour, so the tile side links only
                    // the matching handheld dressing; Dressing__Link maps each handheld bottle
                    // back to its one tile, making the pair symmetric.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.bottle_Bubble._color, false);
                }
                //  ========   yellow    ========
                else if (Id == _Tile.id.shop.toy.bottle_Bubble.yellow)
                {
                    // Yellow bubble bottle handheld.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.bottle_Bubble.yellow, false);
                }
                //  ========   green    ========
                else if (Id == _Tile.id.shop.toy.bottle_Bubble.green)
                {
                    // Green bubble bottle handheld.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.bottle_Bubble.green, false);
                }
                //  ========   blue    ========
                else if (Id == _Tile.id.shop.toy.bottle_Bubble.blue)
                {
                    // Blue bubble bottle handheld.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.bottle_Bubble.blue, false);
                }
                //  ========   pink    ========
                else if (Id == _Tile.id.shop.toy.bottle_Bubble.pink)
                {
                    // Pink bubble bottle handheld.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.bottle_Bubble.pink, false);
                }
                //  ========   white    ========
                else if (Id == _Tile.id.shop.toy.bottle_Bubble.white)
                {
                    // White bubble bottle handheld is the last tested.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.bottle_Bubble.white, false);
                }
            }
            //  ============   light_Saber    ==============
            else if (mag.tile_Sprite._shop_Toy.Term_Light_Saber(Id))
            {
                //  ========   red    ========
                if (Id == _Tile.id.shop.toy.light_Saber.red)
                {
                    // Light sabers pair one tile with one handheld dressing per colour, matched by
                    // exact Id; seven colours, red first.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.light_Saber.red, false);
                }
                //  ========   yellow    ========
                else if (Id == _Tile.id.shop.toy.light_Saber.yellow)
                {
                    // Yellow light saber handheld.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.light_Saber.yellow, false);
                }
                //  ========   green    ========
                else if (Id == _Tile.id.shop.toy.light_Saber.green)
                {
                    // Green light saber handheld.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.light_Saber.green, false);
                }
                //  ========   blue    ========
                else if (Id == _Tile.id.shop.toy.light_Saber.blue)
                {
                    // Blue light saber handheld.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.light_Saber.blue, false);
                }
                //  ========   purple    ========
                else if (Id == _Tile.id.shop.toy.light_Saber.purple)
                {
                    // Purple light saber handheld.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.light_Saber.purple, false);
                }
                //  ========   pink    ========
                else if (Id == _Tile.id.shop.toy.light_Saber.pink)
                {
                    // Pink light saber handheld.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.light_Saber.pink, false);
                }
                //  ========   white    ========
                else if (Id == _Tile.id.shop.toy.light_Saber.white)
                {
                    // White light saber handheld.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.light_Saber.white, false);
                }
            }
            //  ============   laser_Gun    ==============
            else if (mag.tile_Sprite._shop_Toy.Term_Laser_Gun(Id))
            {
                //  ========   red    ========
                if (Id == _Tile.id.shop.toy.laser_Gun.red)
                {
                    // Laser guns use the same one-tile, one-handheld pairing as light sabers, over
                    // the same seven colours.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.laser_Gun.red, false);
                }
                //  ========   yellow    ========
                else if (Id == _Tile.id.shop.toy.laser_Gun.yellow)
                {
                    // Yellow laser gun handheld.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.laser_Gun.yellow, false);
                }
                //  ========   green    ========
                else if (Id == _Tile.id.shop.toy.laser_Gun.green)
                {
                    // Green laser gun handheld.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.laser_Gun.green, false);
                }
                //  ========   blue    ========
                else if (Id == _Tile.id.shop.toy.laser_Gun.blue)
                {
                    // Blue laser gun handheld.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.laser_Gun.blue, false);
                }
                //  ========   purple    ========
                else if (Id == _Tile.id.shop.toy.laser_Gun.purple)
                {
                    // Purple laser gun handheld.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.laser_Gun.purple, false);
                }
                //  ========   pink    ========
                else if (Id == _Tile.id.shop.toy.laser_Gun.pink)
                {
                    // Pink laser gun handheld.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.laser_Gun.pink, false);
                }
                //  ========   white    ========
                else if (Id == _Tile.id.shop.toy.laser_Gun.white)
                {
                    // White laser gun handheld is the last tested.
                    Dressing(_Dressing._type.handheld, _Dressing._id.handheld.laser_Gun.white, false);
                }
            }
        }
        //  ==================   factory   ===================
        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.factory))
        {
            //  ============   bulb    ==============
            if (mag.tile_Sprite._factory.Term_Bulb_Yellow(Id))
            {
                // Any yellow bulb Id links the four yellow bulb tiles: bottom, top, right and the
                // hide-group left. Other factory Ids link nothing.
                Tile(_Tile.id.factory.bulb.yellow.bottom, false);
                Tile(_Tile.id.factory.bulb.yellow.top, false);
                Tile(_Tile.id.factory.bulb.yellow.right, false);
                Tile(_Tile.id.factory.hide.bulb.yellow.left, false);
            }
        }
        //  ==================   stage   ===================
        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.stage))
        {
            //  ============   piano    ==============
            if (mag.tile_Sprite._stage.Term_Piano_Triangle(Id))
            {
                // Any triangle piano Id links the black front, right and hide-group left piano; no
                // dressing is involved.
                Tile(_Tile.id.stage.piano.triangle.black.front, false);
                Tile(_Tile.id.stage.piano.triangle.black.right, false);
                Tile(_Tile.id.stage.hide.piano.triangle.black.left, false);
            }
            //  ============   trumpet    ==============
            else if (mag.tile_Sprite._stage.Term_Trumpet(Id))
            {
                //  ========   golden    ========
                if (mag.tile_Sprite._stage.Term_Trumpet__Golden(Id))
                {
                    // Trumpets go through Link__Trumpet__* helpers shared with Dressing__Link;
                    // each unlocks five tiles (right, hide-group left, and the trumpet on three
                    // stands) plus the handheld trumpet of that colour.
                    Link__Trumpet__Golden();
                }
                //  ========   silver    ========
                else if (mag.tile_Sprite._stage.Term_Trumpet__Silver(Id))
                {
                    // Silver trumpet helper.
                    Link__Trumpet__Silver();
                }
                //  ========   green_Light    ========
                else if (mag.tile_Sprite._stage.Term_Trumpet__Green_Light(Id))
                {
                    // Green_Light trumpet helper.
                    Link__Trumpet__Green_Light();
                }
                //  ========   blue_Light    ========
                else if (mag.tile_Sprite._stage.Term_Trumpet__Blue_Light(Id))
                {
                    // Blue_Light trumpet helper.
                    Link__Trumpet__Blue_Light();
                }
                //  ========   red    ========
                else if (mag.tile_Sprite._stage.Term_Trumpet__Red(Id))
                {
                    // Red trumpet helper.
                    Link__Trumpet__Red();
                }
                //  ========   orange_B    ========
                else if (mag.tile_Sprite._stage.Term_Trumpet__Orange_B(Id))
                {
                    // Orange_B trumpet helper.
                    Link__Trumpet__Orange_B();
                }
                //  ========   green_A    ========
                else if (mag.tile_Sprite._stage.Term_Trumpet__Green_A(Id))
                {
                    // Green_A trumpet helper.
                    Link__Trumpet__Green_A();
                }
                //  ========   blue_A    ========
                else if (mag.tile_Sprite._stage.Term_Trumpet__Blue_A(Id))
                {
                    // Blue_A trumpet helper.
                    Link__Trumpet__Blue_A();
                }
                //  ========   purple_B    ========
                else if (mag.tile_Sprite._stage.Term_Trumpet__Purple_B(Id))
                {
                    // Purple_B trumpet helper.
                    Link__Trumpet__Purple_B();
                }
                //  ========   pink_A    ========
                else if (mag.tile_Sprite._stage.Term_Trumpet__Pink_A(Id))
                {
                    // Pink_A trumpet helper.
                    Link__Trumpet__Pink_A();
                }
                //  ========   black    ========
                else if (mag.tile_Sprite._stage.Term_Trumpet__Black(Id))
                {
                    // Black trumpet helper.
                    Link__Trumpet__Black();
                }
                //  ========   yellow    ========
                //  ===========   white    ==========
                else if (mag.tile_Sprite._stage.Term_Trumpet__Yellow__White(Id))
                {
                    // Two-colour trumpets come after the single colours; since the chain stops at
                    // the first true predicate, a predicate above that also matched these Ids
                    // would take precedence.
                    Link__Trumpet__Yellow__White();
                }
                //  ===========   orange_B    ==========
                else if (mag.tile_Sprite._stage.Term_Trumpet__Yellow__Orange_B(Id))
                {
                    // Yellow with orange_B trumpet helper.
                    Link__Trumpet__Yellow__Orange_B();
                }
                //  ===========   green_Light    ==========
                else if (mag.tile_Sprite._stage.Term_Trumpet__Yellow__Green_Light(Id))
                {
                    // Yellow with green_Light trumpet helper.
                    Link__Trumpet__Yellow__Green_Light();
                }
                //  ========   blue_Light    ========
                //  ===========   blue_A    ==========
                else if (mag.tile_Sprite._stage.Term_Trumpet__Blue_Light__Blue_A(Id))
                {
                    // Blue_Light with blue_A trumpet helper.
                    Link__Trumpet__Blue_Light__Blue_A();
                }
                //  ========   pink_A    ========
                //  ===========   red    ==========
                else if (mag.tile_Sprite._stage.Term_Trumpet__Pink_A__Red(Id))
                {
                    // Pink_A with red trumpet helper.
                    Link__Trumpet__Pink_A__Red();
                }
                //  ========   black    ========
                //  ===========   red    ==========
                else if (mag.tile_Sprite._stage.Term_Trumpet__Black__Red(Id))
                {
                    // Black with red trumpet is the last trumpet test.
                    Link__Trumpet__Black__Red();
                }
            }
        }
        //  ==================   japanese object   ===================
        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.japanese._object))
        {
            // Temple blocks and carp flags each come in two orientations, so every colour below
            // reduces to one Tile__Link_ call with the right Id and the hide-group left Id.
            if (mag.tile_Sprite._japanese_Object.Term_Temple_Block(Id))
            {
                //  ========   Brown_B Light    ========
                if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Brown_B_Light(Id))
                {
                    // Tile__Link_ unlocks both orientations; the one that started the pass returns
                    // at the guard.
                    Tile__Link_(_Tile.id.japanese._object.temple_Block.brown_B_Light.right, _Tile.id.japanese._object.hide.temple_Block.brown_B_Light.left);
                }
                //  ========   Brown_B    ========
                else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Brown_B(Id))
                {
                    // Brown_B temple block: right and hide-group left.
                    Tile__Link_(_Tile.id.japanese._object.temple_Block.brown_B.right, _Tile.id.japanese._object.hide.temple_Block.brown_B.left);
                }
                //  ========   Brown_B Dark    ========
                else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Brown_B_Dark(Id))
                {
                    // Brown_B_Dark temple block.
                    Tile__Link_(_Tile.id.japanese._object.temple_Block.brown_B_Dark.right, _Tile.id.japanese._object.hide.temple_Block.brown_B_Dark.left);
                }
                //  ========   Black    ========
                else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Black(Id))
                {
                    // Black temple block.
                    Tile__Link_(_Tile.id.japanese._object.temple_Block.black.right, _Tile.id.japanese._object.hide.temple_Block.black.left);
                }
                //  ========   Red    ========
                else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Red(Id))
                {
                    // Red temple block.
                    Tile__Link_(_Tile.id.japanese._object.temple_Block.red.right, _Tile.id.japanese._object.hide.temple_Block.red.left);
                }
                //  ========   Golden    ========
                else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Golden(Id))
                {
                    // Golden temple block.
                    Tile__Link_(_Tile.id.japanese._object.temple_Block.golden.right, _Tile.id.japanese._object.hide.temple_Block.golden.left);
                }
                //  ========   Pink    ========
                else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Pink(Id))
                {
                    // Pink temple block is the last tested.
                    Tile__Link_(_Tile.id.japanese._object.temple_Block.pink.right, _Tile.id.japanese._object.hide.temple_Block.pink.left);
                }
            }
            else if (mag.tile_Sprite._japanese_Object.Term_Flag_Carp(Id))
            {
                //  ========   Black    ========
                if (mag.tile_Sprite._japanese_Object.Term_Flag_Carp_Carp_Black(Id))
                {
                    // Carp flags use the same two-orientation pairing, eight colours in all, black
                    // first.
                    Tile__Link_(_Tile.id.japanese._object.flag_Carp.carp.black.right, _Tile.id.japanese._object.hide.flag_Carp.carp.black.left);
                }
                //  ========   Red    ========
                else if (mag.tile_Sprite._japanese_Object.Term_Flag_Carp_Carp_Red(Id))
                {
                    // Red carp flag: right and hide-group left.
                    Tile__Link_(_Tile.id.japanese._object.flag_Carp.carp.red.right, _Tile.id.japanese._object.hide.flag_Carp.carp.red.left);
                }
                //  ========   Orange_B    ========
                else if (mag.tile_Sprite._japanese_Object.Term_Flag_Carp_Carp_Orange_B(Id))
                {
                    // Orange_B carp flag.
                    Tile__Link_(_Tile.id.japanese._object.flag_Carp.carp.orange_B.right, _Tile.id.japanese._object.hide.flag_Carp.carp.orange_B.left);
                }
                //  ========   Yellow    ========
                else if (mag.tile_Sprite._japanese_Object.Term_Flag_Carp_Carp_Yellow(Id))
                {
                    // Yellow carp flag.
                    Tile__Link_(_Tile.id.japanese._object.flag_Carp.carp.yellow.right, _Tile.id.japanese._object.hide.flag_Carp.carp.yellow.left);
                }
                //  ========   Green_A    ========
                else if (mag.tile_Sprite._japanese_Object.Term_Flag_Carp_Carp_Green_A(Id))
                {
                    // Green_A carp flag.
                    Tile__Link_(_Tile.id.japanese._object.flag_Carp.carp.green_A.right, _Tile.id.japanese._object.hide.flag_Carp.carp.green_A.left);
                }
                //  ========   Blue_A    ========
                else if (mag.tile_Sprite._japanese_Object.Term_Flag_Carp_Carp_Blue_A(Id))
                {
                    // Blue_A carp flag.
                    Tile__Link_(_Tile.id.japanese._object.flag_Carp.carp.blue_A.right, _Tile.id.japanese._object.hide.flag_Carp.carp.blue_A.left);
                }
                //  ========   Purple_B    ========
                else if (mag.tile_Sprite._japanese_Object.Term_Flag_Carp_Carp_Purple_B(Id))
                {
                    // Purple_B carp flag.
                    Tile__Link_(_Tile.id.japanese._object.flag_Carp.carp.purple_B.right, _Tile.id.japanese._object.hide.flag_Carp.carp.purple_B.left);
                }
                //  ========   Pink_B    ========
                else if (mag.tile_Sprite._japanese_Object.Term_Flag_Carp_Carp_Pink_B(Id))
                {
                    // Pink_B carp flag is the last tested.
                    Tile__Link_(_Tile.id.japanese._object.flag_Carp.carp.pink_B.right, _Tile.id.japanese._object.hide.flag_Carp.carp.pink_B.left);
                }
            }
        }
    }
    //  ========================      tile link     ========================
    private bool Term__Tile__Link_(int Id, int Term_Id, int Tile_1, int Tile_2)
    {
        // Combines an equality test with the unlock so a caller can write an else-if chain with
        // empty bodies: the first Term_Id equal to Id unlocks its two tiles and returns true,
        // ending the chain. Dressing__Link's watering can branch uses it this way, each step
        // passing a handheld can Id and the can's left and right tile Ids.
        if (Id == Term_Id)
        {
            // Unlocks the pair only on a match, so a miss has no side effect.
            Tile__Link_(Tile_1, Tile_2);
            // True tells the caller's chain to stop testing further Ids.
            return true;
        }
        // False lets the caller's chain try its next Id.
        return false;
    }
    /// <summary>
    /// Unlocks two tile Ids with link false, in the order given; used for two-orientation items
    /// such as temple blocks and carp flags.
    /// </summary>
    private void Tile__Link_(int Tile_1, int Tile_2)
    {
        // Each call is guarded, so passing the Id that started the pass is a no-op.
        Tile(Tile_1, false);
        Tile(Tile_2, false);
    }
    /// <summary>
    /// Unlocks the five colours of one Flower_ group in the order yellow, white, red, green, blue;
    /// used for step groups directly and by Tile__Link__Flowers for single, step_2 and step_1.
    /// </summary>
    private void Tile__Link__Flower(_Tile.Id.Nature.Object.Flower_ Flower)
    {
        Tile(Flower.yellow, false);
        Tile(Flower.white, false);
        Tile(Flower.red, false);
        Tile(Flower.green, false);
        Tile(Flower.blue, false);
    }
    /// <summary>
    /// Unlocks the four colours of one Rose_ group: red, pink, yellow, white.
    /// </summary>
    private void Tile__Link__Rose(_Tile.Id.Nature.Object.Rose_ Rose)
    {
        Tile(Rose.red, false);
        Tile(Rose.pink, false);
        Tile(Rose.yellow, false);
        Tile(Rose.white, false);
    }
    /// <summary>
    /// Unlocks a whole Flowers_ group: three Flower_ groups of five plus one Rose_ group of four, 5
    /// + 5 + 5 + 4 = 19 tile Ids. Pots, glasses, the beer cup and bottles use it to unlock every
    /// flower-filled variant of one container.
    /// </summary>
    private void Tile__Link__Flowers(_Tile.Id.Nature.Object.Flowers_ Flowers)
    {
        Tile__Link__Flower(Flowers.single);
        Tile__Link__Flower(Flowers.step_2);
        Tile__Link__Flower(Flowers.step_1);
        Tile__Link__Rose(Flowers.rose);
    }
    /// <summary>
    /// Unlocks the small, middle and large Ids of one Fire_ group; fire elements and campfires both
    /// pass groups of this type.
    /// </summary>
    private void Tile__Link__Fire(_Tile.Id.Nature.Element.Fire_ Fire)
    {
        Tile(Fire.small, false);
        Tile(Fire.middle, false);
        Tile(Fire.large, false);
    }
    /// <summary>
    /// Unlocks the plane glass and the four slope pieces of one Glass_ group, five Ids per colour.
    /// </summary>
    private void Tile__Link__Glass(_Tile.Id.Home.Window.Glass_ Glass)
    {
        Tile(Glass.plane, false);
        Tile(Glass.slope.top.left, false);
        Tile(Glass.slope.top.right, false);
        Tile(Glass.slope.bottom.left, false);
        Tile(Glass.slope.bottom.right, false);
    }
    /// <summary>
    /// Takes two groups because three of the curtain states sit in the visible group and one in the
    /// hide group; open, close_Full and close_Left come from Curtain and close_Right from Hide,
    /// four unlocks per curtain.
    /// </summary>
    private void Tile__Link__Curtain(_Tile.Id.Home.Curtain._Curtain Curtain, _Tile.Id.Home.Curtain._Hide Hide)
    {
        Tile(Curtain.open, false);
        Tile(Curtain.close_Full, false);
        Tile(Curtain.close_Left, false);
        // The only Id read from the hide group.
        Tile(Hide.close_Right, false);
    }
    /// <summary>
    /// Unlocks fifteen umbrella colour Ids from one Umberlla_ group, in the same colour order as
    /// the black frame rack branch of Tile__Link.
    /// </summary>
    private void Tile__Link__Umberlla(_Tile.Id.Home.Entrance.Umberlla_ Umberlla)
    {
        Tile(Umberlla.red, false);
        Tile(Umberlla.orange_A, false);
        Tile(Umberlla.orange_B, false);
        Tile(Umberlla.yellow, false);
        Tile(Umberlla.green_A, false);
        Tile(Umberlla.green_B, false);
        Tile(Umberlla.greenblue, false);
        Tile(Umberlla.blue_A, false);
        Tile(Umberlla.blue_B, false);
        Tile(Umberlla.purple_B, false);
        Tile(Umberlla.pink_A, false);
        Tile(Umberlla.brown_A, false);
        Tile(Umberlla.brown_B, false);
        Tile(Umberlla.black, false);
        Tile(Umberlla.white, false);
    }
    /// <summary>
    /// Unlocks the empty case and the two filled cases of one Beer_Case_ group, three Ids per
    /// colour.
    /// </summary>
    private void Tile__Link__Beer_Case(_Tile.Id.Restaurant.Beer_Case_ Beer_Case)
    {
        Tile(Beer_Case.empty, false);
        Tile(Beer_Case.beer.green, false);
        Tile(Beer_Case.beer.yellow, false);
    }
    // ============================ Dressing ============================
    public void Dressing(int Type, int Id, bool Is_Check_Link = true)
    {
        // Mirrors Tile for dressings: checks the flag in _Dressing._commons indexed by Type then
        // Id, sets it, resolves the folder for Type, writes the file and, when the link argument
        // is true, runs Dressing__Link. A dressing already unlocked returns at once, which is what
        // makes the repeated Dressing calls in the link helpers harmless.
        if (!_Dressing._commons[Type][Id].unlock)
        {
            // The flag is set before the file write and linking, so a helper that calls Dressing
            // again with this Id returns at the guard.
            True(ref _Dressing._commons[Type][Id].unlock);
            // Starts empty; the else-if chain below assigns it through Term__Dressing, whose true
            // result stops the chain at the first listed type equal to Type, so each of the
            // thirteen types, six plain and seven _color, maps to its own folder under
            // _Path.local._unlock._dressing.
            string path = string.Empty;
            //  ========   face    ========
            if (Term__Dressing(ref path, Type, _Dressing._type.face, _Path.local._unlock._dressing.face, Id)) { }
            //  ========   head    ========
            else if (Term__Dressing(ref path, Type, _Dressing._type.head, _Path.local._unlock._dressing.head, Id)) { }
            //  ========   hat    ========
            else if (Term__Dressing(ref path, Type, _Dressing._type.hat, _Path.local._unlock._dressing.hat, Id)) { }
            //  ========   body    ========
            else if (Term__Dressing(ref path, Type, _Dressing._type.body, _Path.local._unlock._dressing.body, Id)) { }
            //  ========   foot    ========
            else if (Term__Dressing(ref path, Type, _Dressing._type.foot, _Path.local._unlock._dressing.foot, Id)) { }
            //  ========   handheld    ========
            else if (Term__Dressing(ref path, Type, _Dressing._type.handheld, _Path.local._unlock._dressing.handheld, Id)) { }
            //  ========   _color    ========
            //  ========   head    ========
            else if (Term__Dressing(ref path, Type, _Dressing._type._color.head, _Path.local._unlock._dressing._color.head, Id)) { }
            //  ========   body    ========
            else if (Term__Dressing(ref path, Type, _Dressing._type._color.body, _Path.local._unlock._dressing._color.body, Id)) { }
            //  ========   hair    ========
            else if (Term__Dressing(ref path, Type, _Dressing._type._color.hair, _Path.local._unlock._dressing._color.hair, Id)) { }
            //  ========   eyeball    ========
            else if (Term__Dressing(ref path, Type, _Dressing._type._color.eyeball, _Path.local._unlock._dressing._color.eyeball, Id)) { }
            //  ========   eyelid    ========
            else if (Term__Dressing(ref path, Type, _Dressing._type._color.eyelid, _Path.local._unlock._dressing._color.eyelid, Id)) { }
            //  ========   nose    ========
            else if (Term__Dressing(ref path, Type, _Dressing._type._color.nose, _Path.local._unlock._dressing._color.nose, Id)) { }
            //  ========   mouth    ========
            else if (Term__Dressing(ref path, Type, _Dressing._type._color.mouth, _Path.local._unlock._dressing._color.mouth, Id)) { }
            // Writes the string form of on into the resolved file, once per dressing while its
            // flag stays set.
            File_Write_Text(path, on.ToString());
            // Only directly requested dressings link onward; all calls from link code pass false.
            if (Is_Check_Link)
            {
                // Runs after the write, so the requested dressing is recorded before any related
                // tile is unlocked.
                Dressing__Link(Type, Id);
            }
        }
    }
    /// <summary>
    /// Returns true and sets Path_1 only when Type_1 equals Type_2; Path_2 is that type's unlock
    /// folder, and the result has the same shape as a tile path: folder, slash, data_Name, str_Txt.
    /// </summary>
    private bool Term__Dressing(ref string Path_1, int Type_1, int Type_2, string Path_2, int Id)
    {
        // Equality of the requested type with the type being tested decides the folder.
        if (Type_1 == Type_2)
        {
            // Set assigns through ref so the caller's path variable receives the built path;
            // data_Name is read from the entry for Type_2, which equals Type_1 here.
            Set(ref Path_1, Path_2 + str_Symbol_Slash + _Dressing._commons[Type_2][Id].data_Name + str_Txt);
            // True ends the caller's else-if chain.
            return true;
        }
        // False leaves Path_1 as it was and lets the chain test the next type.
        return false;
    }
    /// <summary>
    /// Mirrors Tile__Link from the dressing side and acts only on handheld dressings; other types
    /// return without linking. Each handheld family maps back to its tile forms, either inline or
    /// through the same Link__* helpers Tile__Link uses, so unlocking a tile or its handheld
    /// reaches the same set in most families. Every call passes false, so nothing links further.
    /// </summary>
    private void Dressing__Link(int Type, int Id)
    {
        //  ========   handheld    ========
        if (Type == _Dressing._type.handheld)
        {
            //  ============   flower    ==============
            if (mag.dressing.handheld.term.Flower(Id))
            {
                //  ==========   single    ==========
                //  ==========   yellow    ==========
                if (Id == _Dressing._id.handheld.flower.single.yellow)
                {
                    // The yellow single handheld flower unlocks the same four tiles as the yellow
                    // flower branch in Tile__Link: single, double and the two feces variants.
                    // Keeping both lists in step keeps the tile and handheld sides consistent.
                    Tile(_Tile.id.nature._object.flower.single.yellow, false);
                    Tile(_Tile.id.nature._object.flower._double.yellow, false);
                    Tile(_Tile.id.nature._object.feces._brown_B.flower.single.yellow, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.single.yellow, false);
                }
                //  ==========   white    ==========
                else if (Id == _Dressing._id.handheld.flower.single.white)
                {
                    // White single handheld: the same four tiles as the white flower branch in
                    // Tile__Link.
                    Tile(_Tile.id.nature._object.flower.single.white, false);
                    Tile(_Tile.id.nature._object.flower._double.white, false);
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.single.white, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.single.white, false);
                }
                //  ==========   red    ==========
                else if (Id == _Dressing._id.handheld.flower.single.red)
                {
                    // Red single handheld: four red tiles.
                    Tile(_Tile.id.nature._object.flower.single.red, false);
                    Tile(_Tile.id.nature._object.flower._double.red, false);
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.single.red, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.single.red, false);
                }
                //  ==========   green    ==========
                else if (Id == _Dressing._id.handheld.flower.single.green)
                {
                    // Green single handheld: four green tiles.
                    Tile(_Tile.id.nature._object.flower.single.green, false);
                    Tile(_Tile.id.nature._object.flower._double.green, false);
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.single.green, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.single.green, false);
                }
                //  ==========   blue    ==========
                else if (Id == _Dressing._id.handheld.flower.single.blue)
                {
                    // Blue single handheld: four blue tiles.
                    Tile(_Tile.id.nature._object.flower.single.blue, false);
                    Tile(_Tile.id.nature._object.flower._double.blue, false);
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.single.blue, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.single.blue, false);
                }
                //  ==========   step_2    ==========
                //  ==========   yellow    ==========
                else if (Id == _Dressing._id.handheld.flower.step_2.yellow)
                {
                    // A step_2 handheld unlocks its step_2 flower tile as well as the two feces
                    // variants, since unlike the tile side there is no already-unlocked step_2
                    // tile to skip.
                    Tile(_Tile.id.nature._object.flower.step_2.yellow, false);
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.step_2.yellow, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.step_2.yellow, false);
                }
                //  ==========   white    ==========
                else if (Id == _Dressing._id.handheld.flower.step_2.white)
                {
                    // White step_2 handheld: step_2 tile and two feces variants.
                    Tile(_Tile.id.nature._object.flower.step_2.white, false);
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.step_2.white, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.step_2.white, false);
                }
                //  ==========   red    ==========
                else if (Id == _Dressing._id.handheld.flower.step_2.red)
                {
                    // Red step_2 handheld.
                    Tile(_Tile.id.nature._object.flower.step_2.red, false);
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.step_2.red, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.step_2.red, false);
                }
                //  ==========   green    ==========
                else if (Id == _Dressing._id.handheld.flower.step_2.green)
                {
                    // Green step_2 handheld.
                    Tile(_Tile.id.nature._object.flower.step_2.green, false);
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.step_2.green, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.step_2.green, false);
                }
                //  ==========   blue    ==========
                else if (Id == _Dressing._id.handheld.flower.step_2.blue)
                {
                    // Blue step_2 handheld.
                    Tile(_Tile.id.nature._object.flower.step_2.blue, false);
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.step_2.blue, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.step_2.blue, false);
                }
                //  ==========   step_1    ==========
                //  ==========   yellow    ==========
                else if (Id == _Dressing._id.handheld.flower.step_1.yellow)
                {
                    // Step_1 handhelds follow the step_2 pattern with step_1 Ids; the colour order
                    // here runs yellow, red, green, blue, white.
                    Tile(_Tile.id.nature._object.flower.step_1.yellow, false);
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.step_1.yellow, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.step_1.yellow, false);
                }
                //  ==========   red    ==========
                else if (Id == _Dressing._id.handheld.flower.step_1.red)
                {
                    // Red step_1 handheld.
                    Tile(_Tile.id.nature._object.flower.step_1.red, false);
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.step_1.red, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.step_1.red, false);
                }
                //  ==========   green    ==========
                else if (Id == _Dressing._id.handheld.flower.step_1.green)
                {
                    // Green step_1 handheld.
                    Tile(_Tile.id.nature._object.flower.step_1.green, false);
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.step_1.green, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.step_1.green, false);
                }
                //  ==========   blue    ==========
                else if (Id == _Dressing._id.handheld.flower.step_1.blue)
                {
                    // Blue step_1 handheld.
                    Tile(_Tile.id.nature._object.flower.step_1.blue, false);
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.step_1.blue, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.step_1.blue, false);
                }
                //  ==========   white    ==========
                else if (Id == _Dressing._id.handheld.flower.step_1.white)
                {
                    // White step_1 handheld is the last flower test.
                    Tile(_Tile.id.nature._object.flower.step_1.white, false);
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.flower.step_1.white, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.step_1.white, false);
                }
            }
            //  ============   rose    ==============
            else if (mag.dressing.handheld.term.Rose(Id))
            {
                //  ==========   red    ==========
                if (Id == _Dressing._id.handheld.rose.red)
                {
                    // A handheld rose unlocks its rose tile and the two feces variants, the same
                    // two variants the rose branch of Tile__Link unlocks.
                    Tile(_Tile.id.nature._object.rose.red, false);
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.rose.red, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.rose.red, false);
                }
                //  ==========   pink    ==========
                else if (Id == _Dressing._id.handheld.rose.pink)
                {
                    // Pink handheld rose.
                    Tile(_Tile.id.nature._object.rose.pink, false);
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.rose.pink, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.rose.pink, false);
                }
                //  ==========   yellow    ==========
                else if (Id == _Dressing._id.handheld.rose.yellow)
                {
                    // Yellow handheld rose.
                    Tile(_Tile.id.nature._object.rose.yellow, false);
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.rose.yellow, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.rose.yellow, false);
                }
                //  ==========   white    ==========
                else if (Id == _Dressing._id.handheld.rose.white)
                {
                    // White handheld rose is the last tested.
                    Tile(_Tile.id.nature._object.rose.white, false);
                    Tile(_Tile.id.nature._object.hide.feces.brown_B.rose.white, false);
                    Tile(_Tile.id.nature._object.hide.feces.pink_B.flowers.rose.white, false);
                }
            }
            //  ============   torch    ==============
            else if (mag.dressing.handheld.term.Torch(Id))
            {
                //  ==========   yellow    ==========
                if (Id == _Dressing._id.handheld.torch.yellow)
                {
                    // Handheld torches link the front, right and hide-group left torch tiles of
                    // their colour; yellow is handled here, along with the four colours the tile
                    // side also handles.
                    Tile(_Tile.id.village.torch.yellow.front, false);
                    Tile(_Tile.id.village.torch.yellow.right, false);
                    Tile(_Tile.id.village.hide.torch.yellow.left, false);
                }
                //  ==========   red    ==========
                else if (Id == _Dressing._id.handheld.torch.red)
                {
                    // Red handheld torch: three red torch tiles.
                    Tile(_Tile.id.village.torch.red.front, false);
                    Tile(_Tile.id.village.torch.red.right, false);
                    Tile(_Tile.id.village.hide.torch.red.left, false);
                }
                //  ==========   green    ==========
                else if (Id == _Dressing._id.handheld.torch.green)
                {
                    // Green handheld torch.
                    Tile(_Tile.id.village.torch.green.front, false);
                    Tile(_Tile.id.village.torch.green.right, false);
                    Tile(_Tile.id.village.hide.torch.green.left, false);
                }
                //  ==========   blue    ==========
                else if (Id == _Dressing._id.handheld.torch.blue)
                {
                    // Blue handheld torch.
                    Tile(_Tile.id.village.torch.blue.front, false);
                    Tile(_Tile.id.village.torch.blue.right, false);
                    Tile(_Tile.id.village.hide.torch.blue.left, false);
                }
                //  ==========   purple    ==========
                else if (Id == _Dressing._id.handheld.torch.purple)
                {
                    // Purple handheld torch is the last tested.
                    Tile(_Tile.id.village.torch.purple.front, false);
                    Tile(_Tile.id.village.torch.purple.right, false);
                    Tile(_Tile.id.village.hide.torch.purple.left, false);
                }
            }
            //  ============   drink   ==============
            else if (mag.dressing.handheld.term.Drink(Id))
            {
                //  ==========   mug   ==========
                if (Id == _Dressing._id.handheld.cup.mug.white)
                {
                    // The handheld mug unlocks the same four mug tiles as the mug branch in
                    // Tile__Link, plain and hot in both orientations.
                    Tile(_Tile.id.drink.hide.cup.mug.white.left, false);
                    Tile(_Tile.id.drink.cup.mug.white.right, false);
                    Tile(_Tile.id.drink.hide.cup.mug.white.hot_Left, false);
                    Tile(_Tile.id.drink.cup.mug.white.hot_Right, false);
                }
                //  ==========   tea   ==========
                else if (Id == _Dressing._id.handheld.cup.tea.white)
                {
                    // Handheld tea cup: four tea cup tiles.
                    Tile(_Tile.id.drink.hide.cup.tea.white.left, false);
                    Tile(_Tile.id.drink.cup.tea.white.right, false);
                    Tile(_Tile.id.drink.hide.cup.tea.white.hot_Left, false);
                    Tile(_Tile.id.drink.cup.tea.white.hot_Right, false);
                }
                //  ==========   eastern   ==========
                else if (Id == _Dressing._id.handheld.cup.eastern)
                {
                    // Handheld eastern cup: standard and hot tiles.
                    Tile(_Tile.id.drink.cup.eastern.standard, false);
                    Tile(_Tile.id.drink.cup.eastern.hot, false);
                }
                //  ==========   glass_Long   ==========
                else if (mag.dressing.handheld.term.Cup_Glass__Long(Id))
                {
                    //  ====   blue_A    ====
                    if (Id == _Dressing._id.handheld.cup.glass_Long.blue_A)
                    {
                        // A handheld long glass unlocks just the plain long glass tile of its
                        // colour; the nineteen flower-filled variants are linked only from the
                        // tile side, when that tile is unlocked through Tile with linking on.
                        Tile(_Tile.id.drink.cup.glass_Long.blue_A, false);
                    }
                    //  ====   white    ====
                    else if (Id == _Dressing._id.handheld.cup.glass_Long.white)
                    {
                        // White long glass tile.
                        Tile(_Tile.id.drink.cup.glass_Long.white, false);
                    }
                    //  ====   brown_B    ====
                    else if (Id == _Dressing._id.handheld.cup.glass_Long.brown_B)
                    {
                        // Brown_B long glass tile.
                        Tile(_Tile.id.drink.cup.glass_Long.brown_B, false);
                    }
                    //  ====   red    ====
                    else if (Id == _Dressing._id.handheld.cup.glass_Long.red)
                    {
                        // Red long glass tile.
                        Tile(_Tile.id.drink.cup.glass_Long.red, false);
                    }
                    //  ====   orange_B    ====
                    else if (Id == _Dressing._id.handheld.cup.glass_Long.orange_B)
                    {
                        // Orange_B long glass tile.
                        Tile(_Tile.id.drink.cup.glass_Long.orange_B, false);
                    }
                    //  ====   yellow    ====
                    else if (Id == _Dressing._id.handheld.cup.glass_Long.yellow)
                    {
                        // Yellow long glass tile.
                        Tile(_Tile.id.drink.cup.glass_Long.yellow, false);
                    }
                    //  ====   green_A    ====
                    else if (Id == _Dressing._id.handheld.cup.glass_Long.green_A)
                    {
                        // Green_A long glass tile.
                        Tile(_Tile.id.drink.cup.glass_Long.green_A, false);
                    }
                    //  ====   purple_B    ====
                    else if (Id == _Dressing._id.handheld.cup.glass_Long.purple_B)
                    {
                        // Purple_B long glass tile.
                        Tile(_Tile.id.drink.cup.glass_Long.purple_B, false);
                    }
                }
                //  ==========   beer   ==========
                else if (Id == _Dressing._id.handheld.cup.beer)
                {
                    // The handheld beer unlocks the hide-group left and the right beer cup tiles,
                    // but none of their flower variants.
                    Tile(_Tile.id.drink.hide.cup.beer.left, false);
                    Tile(_Tile.id.drink.cup.beer.right, false);
                }
                //  ==========   glass_Wine   ==========
                else if (mag.dressing.handheld.term.Cup_Glass__Wine(Id))
                {
                    //  ====   red_Dark    ====
                    if (Id == _Dressing._id.handheld.cup.glass_Wine.red_Dark)
                    {
                        // Handheld wine glasses unlock just the plain wine glass tile of their
                        // colour.
                        Tile(_Tile.id.drink.cup.glass_Wine.red_Dark, false);
                    }
                    //  ====   red    ====
                    else if (Id == _Dressing._id.handheld.cup.glass_Wine.red)
                    {
                        // Red wine glass tile.
                        Tile(_Tile.id.drink.cup.glass_Wine.red, false);
                    }
                    //  ====   orange_B    ====
                    else if (Id == _Dressing._id.handheld.cup.glass_Wine.orange_B)
                    {
                        // Orange_B wine glass tile.
                        Tile(_Tile.id.drink.cup.glass_Wine.orange_B, false);
                    }
                    //  ====   yellow    ====
                    else if (Id == _Dressing._id.handheld.cup.glass_Wine.yellow)
                    {
                        // Yellow wine glass tile.
                        Tile(_Tile.id.drink.cup.glass_Wine.yellow, false);
                    }
                    //  ====   green_A    ====
                    else if (Id == _Dressing._id.handheld.cup.glass_Wine.green_A)
                    {
                        // Green_A wine glass tile.
                        Tile(_Tile.id.drink.cup.glass_Wine.green_A, false);
                    }
                    //  ====   purple_B    ====
                    else if (Id == _Dressing._id.handheld.cup.glass_Wine.purple_B)
                    {
                        // Purple_B wine glass tile.
                        Tile(_Tile.id.drink.cup.glass_Wine.purple_B, false);
                    }
                }
                //  ==========   glass_Juice   ==========
                else if (mag.dressing.handheld.term.Cup_Glass__Juice(Id))
                {
                    //  ====   red    ====
                    if (Id == _Dressing._id.handheld.cup.glass_Juice.red)
                    {
                        // Handheld juice glasses unlock just the plain juice glass tile of their
                        // colour.
                        Tile(_Tile.id.drink.cup.glass_Juice.red, false);
                    }
                    //  ====   orange_B    ====
                    else if (Id == _Dressing._id.handheld.cup.glass_Juice.orange_B)
                    {
                        // Orange_B juice glass tile.
                        Tile(_Tile.id.drink.cup.glass_Juice.orange_B, false);
                    }
                    //  ====   yellow    ====
                    else if (Id == _Dressing._id.handheld.cup.glass_Juice.yellow)
                    {
                        // Yellow juice glass tile.
                        Tile(_Tile.id.drink.cup.glass_Juice.yellow, false);
                    }
                    //  ====   green_A    ====
                    else if (Id == _Dressing._id.handheld.cup.glass_Juice.green_A)
                    {
                        // Green_A juice glass tile.
                        Tile(_Tile.id.drink.cup.glass_Juice.green_A, false);
                    }
                    //  ====   purple_B    ====
                    else if (Id == _Dressing._id.handheld.cup.glass_Juice.purple_B)
                    {
                        // Purple_B juice glass tile.
                        Tile(_Tile.id.drink.cup.glass_Juice.purple_B, false);
                    }
                }
                //  ==========   carton rectangle milk    ==========
                else if (Id == _Dressing._id.handheld.carton.rectangle.milk)
                {
                    // Handheld milk carton: left tile and hide-group right tile, the same two as
                    // the tile side.
                    Tile(_Tile.id.drink.carton.rectangle.milk.left, false);
                    Tile(_Tile.id.drink.hide.carton.rectangle.milk.right, false);
                }
                //  ==========   carton rectangle lemon tea   ==========
                else if (Id == _Dressing._id.handheld.carton.rectangle.lemon_Tea)
                {
                    // Handheld lemon tea carton: left tile and hide-group right tile.
                    Tile(_Tile.id.drink.carton.rectangle.lemon_Tea.left, false);
                    Tile(_Tile.id.drink.hide.carton.rectangle.lemon_Tea.right, false);
                }
                //  ==========   bottle    ==========
                //  ==========   green_B_White    ==========
                else if (Id == _Dressing._id.handheld.bottle.wine.green_B_White)
                {
                    // Handheld wine bottles unlock just the plain bottle tile of their colour,
                    // matched by exact Id.
                    Tile(_Tile.id.drink.bottle.wine.green_B_White, false);
                }
                //  ==========   brown_B_Brown_A    ==========
                else if (Id == _Dressing._id.handheld.bottle.wine.brown_B_Brown_A)
                {
                    // Brown_B_Brown_A bottle tile.
                    Tile(_Tile.id.drink.bottle.wine.brown_B_Brown_A, false);
                }
                //  ==========   red_Dark_Brown_B    ==========
                else if (Id == _Dressing._id.handheld.bottle.wine.red_Dark_Brown_B)
                {
                    // Red_Dark_Brown_B bottle tile.
                    Tile(_Tile.id.drink.bottle.wine.red_Dark_Brown_B, false);
                }
                //  ==========   yellow_Black    ==========
                else if (Id == _Dressing._id.handheld.bottle.wine.yellow_Black)
                {
                    // Yellow_Black bottle tile.
                    Tile(_Tile.id.drink.bottle.wine.yellow_Black, false);
                }
                //  ==========   yellow_Black_White    ==========
                else if (Id == _Dressing._id.handheld.bottle.wine.yellow_Black_White)
                {
                    // Yellow_Black_White bottle tile is the last drink test.
                    Tile(_Tile.id.drink.bottle.wine.yellow_Black_White, false);
                }
            }
            //  =================================   umberlla    =================================
            else if (mag.dressing.handheld.term.Umberlla(Id))
            {
                //  ========   red    ========
                if (mag.dressing.handheld.term.Umberlla__Color__Red(Id))
                {
                    // Handheld umbrellas, closed or open, reach the same helper the tile side
                    // uses. Example: unlocking the closed red handheld runs Link__Umberlla__Red,
                    // which writes the four red umbrella tiles, returns at the guard for the
                    // closed handheld and writes the open red handheld.
                    Link__Umberlla__Red();
                }
                //  ========   orange_A    ========
                else if (mag.dressing.handheld.term.Umberlla__Color__Orange_A(Id))
                {
                    // Orange_A umbrella helper.
                    Link__Umberlla__Orange_A();
                }
                //  ========   orange_B    ========
                else if (mag.dressing.handheld.term.Umberlla__Color__Orange_B(Id))
                {
                    // Orange_B umbrella helper.
                    Link__Umberlla__Orange_B();
                }
                //  ========   yellow    ========
                else if (mag.dressing.handheld.term.Umberlla__Color__Yellow(Id))
                {
                    // Yellow umbrella helper.
                    Link__Umberlla__Yellow();
                }
                //  ========   green_A    ========
                else if (mag.dressing.handheld.term.Umberlla__Color__Green_A(Id))
                {
                    // Green_A umbrella helper.
                    Link__Umberlla__Green_A();
                }
                //  ========   green_B    ========
                else if (mag.dressing.handheld.term.Umberlla__Color__Green_B(Id))
                {
                    // Green_B umbrella helper.
                    Link__Umberlla__Green_B();
                }
                //  ========   greenblue    ========
                else if (mag.dressing.handheld.term.Umberlla__Color__Greenblue(Id))
                {
                    // Greenblue umbrella helper.
                    Link__Umberlla__Greenblue();
                }
                //  ========   blue_A    ========
                else if (mag.dressing.handheld.term.Umberlla__Color__Blue_A(Id))
                {
                    // Blue_A umbrella helper.
                    Link__Umberlla__Blue_A();
                }
                //  ========   blue_B    ========
                else if (mag.dressing.handheld.term.Umberlla__Color__Blue_B(Id))
                {
                    // Blue_B umbrella helper.
                    Link__Umberlla__Blue_B();
                }
                //  ========   purple_B    ========
                else if (mag.dressing.handheld.term.Umberlla__Color__Purple_B(Id))
                {
                    // Purple_B umbrella helper.
                    Link__Umberlla__Purple_B();
                }
                //  ========   pink_A    ========
                else if (mag.dressing.handheld.term.Umberlla__Color__Pink_A(Id))
                {
                    // Pink_A umbrella helper.
                    Link__Umberlla__Pink_A();
                }
                //  ========   brown_A    ========
                else if (mag.dressing.handheld.term.Umberlla__Color__Brown_A(Id))
                {
                    // Brown_A umbrella helper.
                    Link__Umberlla__Brown_A();
                }
                //  ========   brown_B    ========
                else if (mag.dressing.handheld.term.Umberlla__Color__Brown_B(Id))
                {
                    // Brown_B umbrella helper.
                    Link__Umberlla__Brown_B();
                }
                //  ========   black    ========
                else if (mag.dressing.handheld.term.Umberlla__Color__Black(Id))
                {
                    // Black umbrella helper.
                    Link__Umberlla__Black();
                }
                //  ========   white    ========
                else if (mag.dressing.handheld.term.Umberlla__Color__White(Id))
                {
                    // White umbrella helper is the last tested.
                    Link__Umberlla__White();
                }
            }
            else if (mag.dressing.handheld.term.Broom(Id))
            {
                //  ===================   Soft    ====================
                //  ===   Red    ===
                if (Id == _Dressing._id.handheld.broom.soft.brown_B.red)
                {
                    // Handheld brooms are matched by exact Id and sent to the same Link__Broom__*
                    // helpers as the tile side; the helper's final Dressing call names this Id,
                    // which is already flagged, so only the two broom tiles are new.
                    Link__Broom__Soft__Brown_B__Red();
                }
                //  ===   Brown_B    ===
                else if (Id == _Dressing._id.handheld.broom.soft.yellow.brown_B)
                {
                    // Soft yellow broom with brown_B helper.
                    Link__Broom__Soft__Yellow__Brown_B();
                }
                //  ===   black    ===
                else if (Id == _Dressing._id.handheld.broom.soft.yellow.black)
                {
                    // Soft yellow broom with black helper.
                    Link__Broom__Soft__Yellow__Black();
                }
                //  ===================   Color    ====================
                //  ===   Red    ===
                else if (Id == _Dressing._id.handheld.broom._color.red)
                {
                    // Color broom family: the nine helpers shared with Tile__Link's color broom
                    // branch.
                    Link__Broom__Color__Red();
                }
                //  ===   Orange    ===
                else if (Id == _Dressing._id.handheld.broom._color.orange)
                {
                    // Orange color broom helper.
                    Link__Broom__Color__Orange();
                }
                //  ===   Yellow    ===
                else if (Id == _Dressing._id.handheld.broom._color.yellow)
                {
                    // Yellow color broom helper.
                    Link__Broom__Color__Yellow();
                }
                //  ===   Green    ===
                else if (Id == _Dressing._id.handheld.broom._color.green)
                {
                    // Green color broom helper.
                    Link__Broom__Color__Green();
                }
                //  ===   Blue    ===
                else if (Id == _Dressing._id.handheld.broom._color.blue)
                {
                    // Blue color broom helper.
                    Link__Broom__Color__Blue();
                }
                //  ===   Purple    ===
                else if (Id == _Dressing._id.handheld.broom._color.purple)
                {
                    // Purple color broom helper.
                    Link__Broom__Color__Purple();
                }
                //  ===   Pink    ===
                else if (Id == _Dressing._id.handheld.broom._color.pink)
                {
                    // Pink color broom helper.
                    Link__Broom__Color__Pink();
                }
                //  ===   Black    ===
                else if (Id == _Dressing._id.handheld.broom._color.black)
                {
                    // Black color broom helper.
                    Link__Broom__Color__Black();
                }
                //  ===   White    ===
                else if (Id == _Dressing._id.handheld.broom._color.white)
                {
                    // White color broom helper is the last broom test.
                    Link__Broom__Color__White();
                }
            }
            else if (mag.dressing.handheld.term.Watering_Can(Id))
            {
                //  ========   Red    ========
                if (Term__Tile__Link_(Id, _Dressing._id.handheld.watering_Can.red, _Tile.id.home.garden.hide.watering_Can.red.left, _Tile.id.home.garden.watering_Can.red.right)) { }
                //  ========   orange_A    ========
                else if (Term__Tile__Link_(Id, _Dressing._id.handheld.watering_Can.orange_A, _Tile.id.home.garden.hide.watering_Can.orange_A.left, _Tile.id.home.garden.watering_Can.orange_A.right)) { }
                //  ========   yellow    ========
                else if (Term__Tile__Link_(Id, _Dressing._id.handheld.watering_Can.yellow, _Tile.id.home.garden.hide.watering_Can.yellow.left, _Tile.id.home.garden.watering_Can.yellow.right)) { }
                //  ========   green_A    ========
                else if (Term__Tile__Link_(Id, _Dressing._id.handheld.watering_Can.green_A, _Tile.id.home.garden.hide.watering_Can.green_A.left, _Tile.id.home.garden.watering_Can.green_A.right)) { }
                //  ========   blue_A    ========
                else if (Term__Tile__Link_(Id, _Dressing._id.handheld.watering_Can.blue_A, _Tile.id.home.garden.hide.watering_Can.blue_A.left, _Tile.id.home.garden.watering_Can.blue_A.right)) { }
                //  ========   purple_B    ========
                else if (Term__Tile__Link_(Id, _Dressing._id.handheld.watering_Can.purple_B, _Tile.id.home.garden.hide.watering_Can.purple_B.left, _Tile.id.home.garden.watering_Can.purple_B.right)) { }
                //  ========   pink_A    ========
                else if (Term__Tile__Link_(Id, _Dressing._id.handheld.watering_Can.pink_A, _Tile.id.home.garden.hide.watering_Can.pink_A.left, _Tile.id.home.garden.watering_Can.pink_A.right)) { }
            }
            else if (mag.dressing.handheld.term.Bottle_Bubble(Id))
            {
                //  ========   color    ========
                if (Id == _Dressing._id.handheld.bottle_Bubble._color)
                {
                    // Each handheld bubble bottle maps back to its one tile, completing the
                    // pairing the tile side starts.
                    Tile(_Tile.id.shop.toy.bottle_Bubble._color, false);
                }
                //  ========   yellow    ========
                else if (Id == _Dressing._id.handheld.bottle_Bubble.yellow)
                {
                    // Yellow bubble bottle tile.
                    Tile(_Tile.id.shop.toy.bottle_Bubble.yellow, false);
                }
                //  ========   green    ========
                else if (Id == _Dressing._id.handheld.bottle_Bubble.green)
                {
                    // Green bubble bottle tile.
                    Tile(_Tile.id.shop.toy.bottle_Bubble.green, false);
                }
                //  ========   blue    ========
                else if (Id == _Dressing._id.handheld.bottle_Bubble.blue)
                {
                    // Blue bubble bottle tile.
                    Tile(_Tile.id.shop.toy.bottle_Bubble.blue, false);
                }
                //  ========   pink    ========
                else if (Id == _Dressing._id.handheld.bottle_Bubble.pink)
                {
                    // Pink bubble bottle tile.
                    Tile(_Tile.id.shop.toy.bottle_Bubble.pink, false);
                }
                //  ========   white    ========
                else if (Id == _Dressing._id.handheld.bottle_Bubble.white)
                {
                    // White bubble bottle tile.
                    Tile(_Tile.id.shop.toy.bottle_Bubble.white, false);
                }
            }
            else if (mag.dressing.handheld.term.Whistle(Id))
            {
                //  ========   Grey    ========
                if (Id == _Dressing._id.handheld.whistle.grey)
                {
                    // Handheld whistles go to the shared Link__Whistle__* helpers. Example:
                    // unlocking the red handheld runs Link__Whistle__Red, which writes the right
                    // and hide-group left red whistle tiles and returns at the guard for the red
                    // handheld itself.
                    Link__Whistle__Grey();
                }
                //  ========   Red    ========
                else if (Id == _Dressing._id.handheld.whistle.red)
                {
                    // Red whistle helper.
                    Link__Whistle__Red();
                }
                //  ========   Orange_A    ========
                else if (Id == _Dressing._id.handheld.whistle.orange_A)
                {
                    // Orange_A whistle helper.
                    Link__Whistle__Orange_A();
                }
                //  ========   Orange_B    ========
                else if (Id == _Dressing._id.handheld.whistle.orange_B)
                {
                    // Orange_B whistle helper.
                    Link__Whistle__Orange_B();
                }
                //  ========   Yellow    ========
                else if (Id == _Dressing._id.handheld.whistle.yellow)
                {
                    // Yellow whistle helper.
                    Link__Whistle__Yellow();
                }
                //  ========   Green_A    ========
                else if (Id == _Dressing._id.handheld.whistle.green_A)
                {
                    // Green_A whistle helper.
                    Link__Whistle__Green_A();
                }
                //  ========   Green_B    ========
                else if (Id == _Dressing._id.handheld.whistle.green_B)
                {
                    // Green_B whistle helper.
                    Link__Whistle__Green_B();
                }
                //  ========   Blue_A    ========
                else if (Id == _Dressing._id.handheld.whistle.blue_A)
                {
                    // Blue_A whistle helper.
                    Link__Whistle__Blue_A();
                }
                //  ========   Blue_B    ========
                else if (Id == _Dressing._id.handheld.whistle.blue_B)
                {
                    // Blue_B whistle helper.
                    Link__Whistle__Blue_B();
                }
                //  ========   Purple    ========
                else if (Id == _Dressing._id.handheld.whistle.purple)
                {
                    // Purple whistle helper.
                    Link__Whistle__Purple();
                }
                //  ========   Pink    ========
                else if (Id == _Dressing._id.handheld.whistle.pink)
                {
                    // Pink whistle helper.
                    Link__Whistle__Pink();
                }
                //  ========   Black    ========
                else if (Id == _Dressing._id.handheld.whistle.black)
                {
                    // Black whistle helper is the last tested.
                    Link__Whistle__Black();
                }
            }
            else if (mag.dressing.handheld.term.Trumpet(Id))
            {
                //  ========   golden    ========
                if (Id == _Dressing._id.handheld.trumpet.golden)
                {
                    // Handheld trumpets, matched by exact Id, go to the shared Link__Trumpet__*
                    // helpers; each helper writes up to five trumpet tiles, and its final Dressing
                    // call returns at the guard for this already-flagged handheld.
                    Link__Trumpet__Golden();
                }
                //  ========   silver    ========
                else if (Id == _Dressing._id.handheld.trumpet.silver)
                {
                    // Silver trumpet helper.
                    Link__Trumpet__Silver();
                }
                //  ========   green_Light    ========
                else if (Id == _Dressing._id.handheld.trumpet.green_Light)
                {
                    // Green_Light trumpet helper.
                    Link__Trumpet__Green_Light();
                }
                //  ========   blue_Light    ========
                else if (Id == _Dressing._id.handheld.trumpet.blue_Light)
                {
                    // Blue_Light trumpet helper.
                    Link__Trumpet__Blue_Light();
                }
                //  ========   red    ========
                else if (Id == _Dressing._id.handheld.trumpet.red)
                {
                    // Red trumpet helper.
                    Link__Trumpet__Red();
                }
                //  ========   orange_B    ========
                else if (Id == _Dressing._id.handheld.trumpet.orange_B)
                {
                    // Orange_B trumpet helper.
                    Link__Trumpet__Orange_B();
                }
                //  ========   green_A    ========
                else if (Id == _Dressing._id.handheld.trumpet.green_A)
                {
                    // Green_A trumpet helper.
                    Link__Trumpet__Green_A();
                }
                //  ========   blue_A    ========
                else if (Id == _Dressing._id.handheld.trumpet.blue_A)
                {
                    // Blue_A trumpet helper.
                    Link__Trumpet__Blue_A();
                }
                //  ========   purple_B    ========
                else if (Id == _Dressing._id.handheld.trumpet.purple_B)
                {
                    // Purple_B trumpet helper.
                    Link__Trumpet__Purple_B();
                }
                //  ========   pink_A    ========
                else if (Id == _Dressing._id.handheld.trumpet.pink_A)
                {
                    // Pink_A trumpet helper.
                    Link__Trumpet__Pink_A();
                }
                //  ========   black    ========
                else if (Id == _Dressing._id.handheld.trumpet.black)
                {
                    // Black trumpet helper.
                    Link__Trumpet__Black();
                }
                //  ========   yellow    ========
                //  ===========   white    ==========
                else if (Id == _Dressing._id.handheld.trumpet.yellow__White)
                {
                    // Yellow with white trumpet helper.
                    Link__Trumpet__Yellow__White();
                }
                //  ===========   orange_B    ==========
                else if (Id == _Dressing._id.handheld.trumpet.yellow__Orange_B)
                {
                    // Yellow with orange_B trumpet helper.
                    Link__Trumpet__Yellow__Orange_B();
                }
                //  ===========   green_Light    ==========
                else if (Id == _Dressing._id.handheld.trumpet.yellow__Green_Light)
                {
                    // Yellow with green_Light trumpet helper.
                    Link__Trumpet__Yellow__Green_Light();
                }
                //  ========   blue_Light    ========
                //  ===========   blue_A    ==========
                else if (Id == _Dressing._id.handheld.trumpet.blue_Light__Blue_A)
                {
                    // Blue_Light with blue_A trumpet helper.
                    Link__Trumpet__Blue_Light__Blue_A();
                }
                //  ========   pink_A    ========
                //  ===========   red    ==========
                else if (Id == _Dressing._id.handheld.trumpet.pink_A__Red)
                {
                    // Pink_A with red trumpet helper.
                    Link__Trumpet__Pink_A__Red();
                }
                //  ========   black    ========
                //  ===========   red    ==========
                else if (Id == _Dressing._id.handheld.trumpet.black__Red)
                {
                    // Black with red trumpet helper is the last trumpet test.
                    Link__Trumpet__Black__Red();
                }
            }
            else if (mag.dressing.handheld.term.Light_Saber(Id))
            {
                //  ========   red    ========
                if (Id == _Dressing._id.handheld.light_Saber.red)
                {
                    // Each handheld light saber maps back to its one shop tile, the reverse of the
                    // tile side's one-handheld link.
                    Tile(_Tile.id.shop.toy.light_Saber.red, false);
                }
                //  ========   yellow    ========
                else if (Id == _Dressing._id.handheld.light_Saber.yellow)
                {
                    // Yellow light saber tile.
                    Tile(_Tile.id.shop.toy.light_Saber.yellow, false);
                }
                //  ========   green    ========
                else if (Id == _Dressing._id.handheld.light_Saber.green)
                {
                    // Green light saber tile.
                    Tile(_Tile.id.shop.toy.light_Saber.green, false);
                }
                //  ========   blue    ========
                else if (Id == _Dressing._id.handheld.light_Saber.blue)
                {
                    // Blue light saber tile.
                    Tile(_Tile.id.shop.toy.light_Saber.blue, false);
                }
                //  ========   purple    ========
                else if (Id == _Dressing._id.handheld.light_Saber.purple)
                {
                    // Purple light saber tile.
                    Tile(_Tile.id.shop.toy.light_Saber.purple, false);
                }
                //  ========   pink    ========
                else if (Id == _Dressing._id.handheld.light_Saber.pink)
                {
                    // Pink light saber tile.
                    Tile(_Tile.id.shop.toy.light_Saber.pink, false);
                }
                //  ========   white    ========
                else if (Id == _Dressing._id.handheld.light_Saber.white)
                {
                    // White light saber tile.
                    Tile(_Tile.id.shop.toy.light_Saber.white, false);
                }
            }
            else if (mag.dressing.handheld.term.Laser_Gun(Id))
            {
                //  ========   red    ========
                if (Id == _Dressing._id.handheld.laser_Gun.red)
                {
                    // Each handheld laser gun maps back to its one shop tile.
                    Tile(_Tile.id.shop.toy.laser_Gun.red, false);
                }
                //  ========   yellow    ========
                else if (Id == _Dressing._id.handheld.laser_Gun.yellow)
                {
                    // Yellow laser gun tile.
                    Tile(_Tile.id.shop.toy.laser_Gun.yellow, false);
                }
                //  ========   green    ========
                else if (Id == _Dressing._id.handheld.laser_Gun.green)
                {
                    // Green laser gun tile.
                    Tile(_Tile.id.shop.toy.laser_Gun.green, false);
                }
                //  ========   blue    ========
                else if (Id == _Dressing._id.handheld.laser_Gun.blue)
                {
                    // Blue laser gun tile.
                    Tile(_Tile.id.shop.toy.laser_Gun.blue, false);
                }
                //  ========   purple    ========
                else if (Id == _Dressing._id.handheld.laser_Gun.purple)
                {
                    // Purple laser gun tile.
                    Tile(_Tile.id.shop.toy.laser_Gun.purple, false);
                }
                //  ========   pink    ========
                else if (Id == _Dressing._id.handheld.laser_Gun.pink)
                {
                    // Pink laser gun tile.
                    Tile(_Tile.id.shop.toy.laser_Gun.pink, false);
                }
                //  ========   white    ========
                else if (Id == _Dressing._id.handheld.laser_Gun.white)
                {
                    // White laser gun tile is the last handheld test.
                    Tile(_Tile.id.shop.toy.laser_Gun.white, false);
                }
            }
        }
    }
    /// <summary>
    /// Shared by both dispatchers: unlocks the closed and open umbrella tiles of one colour, each
    /// in right and hide-group left orientation, then the closed and open handhelds. Whichever of
    /// these six started the pass returns at its guard, so a red request writes at most five more
    /// files.
    /// </summary>
    private void Link__Umberlla__Red()
    {
        Tile(_Tile.id.home.entrance.umberlla.close.right.red, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.red, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.red, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.red, false);
        // Closed handheld; a no-op when the pass began from this handheld.
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.red, false);
        // Open handheld; unlocked even when the pass began from the closed one, so both handheld
        // states travel together.
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.red, false);
    }
    /// <summary>
    /// Orange_A: same four tiles and two handhelds as the red helper.
    /// </summary>
    private void Link__Umberlla__Orange_A()
    {
        Tile(_Tile.id.home.entrance.umberlla.close.right.orange_A, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.orange_A, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.orange_A, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.orange_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.orange_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.orange_A, false);
    }
    /// <summary>
    /// Orange_B umbrella set.
    /// </summary>
    private void Link__Umberlla__Orange_B()
    {
        Tile(_Tile.id.home.entrance.umberlla.close.right.orange_B, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.orange_B, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.orange_B, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.orange_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.orange_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.orange_B, false);
    }
    /// <summary>
    /// Yellow umbrella set.
    /// </summary>
    private void Link__Umberlla__Yellow()
    {
        Tile(_Tile.id.home.entrance.umberlla.close.right.yellow, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.yellow, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.yellow, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.yellow, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.yellow, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.yellow, false);
    }
    /// <summary>
    /// Green_A umbrella set.
    /// </summary>
    private void Link__Umberlla__Green_A()
    {
        Tile(_Tile.id.home.entrance.umberlla.close.right.green_A, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.green_A, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.green_A, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.green_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.green_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.green_A, false);
    }
    /// <summary>
    /// Green_B umbrella set.
    /// </summary>
    private void Link__Umberlla__Green_B()
    {
        Tile(_Tile.id.home.entrance.umberlla.close.right.green_B, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.green_B, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.green_B, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.green_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.green_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.green_B, false);
    }
    /// <summary>
    /// Greenblue umbrella set.
    /// </summary>
    private void Link__Umberlla__Greenblue()
    {
        Tile(_Tile.id.home.entrance.umberlla.close.right.greenblue, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.greenblue, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.greenblue, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.greenblue, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.greenblue, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.greenblue, false);
    }
    /// <summary>
    /// Blue_A umbrella set.
    /// </summary>
    private void Link__Umberlla__Blue_A()
    {
        Tile(_Tile.id.home.entrance.umberlla.close.right.blue_A, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.blue_A, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.blue_A, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.blue_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.blue_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.blue_A, false);
    }
    /// <summary>
    /// Blue_B umbrella set.
    /// </summary>
    private void Link__Umberlla__Blue_B()
    {
        Tile(_Tile.id.home.entrance.umberlla.close.right.blue_B, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.blue_B, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.blue_B, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.blue_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.blue_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.blue_B, false);
    }
    /// <summary>
    /// Purple_B umbrella set.
    /// </summary>
    private void Link__Umberlla__Purple_B()
    {
        Tile(_Tile.id.home.entrance.umberlla.close.right.purple_B, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.purple_B, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.purple_B, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.purple_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.purple_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.purple_B, false);
    }
    /// <summary>
    /// Pink_A umbrella set.
    /// </summary>
    private void Link__Umberlla__Pink_A()
    {
        Tile(_Tile.id.home.entrance.umberlla.close.right.pink_A, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.pink_A, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.pink_A, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.pink_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.pink_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.pink_A, false);
    }
    /// <summary>
    /// Brown_A umbrella set.
    /// </summary>
    private void Link__Umberlla__Brown_A()
    {
        Tile(_Tile.id.home.entrance.umberlla.close.right.brown_A, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.brown_A, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.brown_A, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.brown_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.brown_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.brown_A, false);
    }
    /// <summary>
    /// Brown_B umbrella set.
    /// </summary>
    private void Link__Umberlla__Brown_B()
    {
        Tile(_Tile.id.home.entrance.umberlla.close.right.brown_B, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.brown_B, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.brown_B, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.brown_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.brown_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.brown_B, false);
    }
    /// <summary>
    /// Black umbrella set.
    /// </summary>
    private void Link__Umberlla__Black()
    {
        Tile(_Tile.id.home.entrance.umberlla.close.right.black, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.black, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.black, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.black, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.black, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.black, false);
    }
    /// <summary>
    /// White umbrella set.
    /// </summary>
    private void Link__Umberlla__White()
    {
        Tile(_Tile.id.home.entrance.umberlla.close.right.white, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.white, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.white, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.white, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.white, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.white, false);
    }
    /// <summary>
    /// Shared by both dispatchers: unlocks the right broom tile, the hide-group left broom tile and
    /// the handheld broom of one kind. From the tile side one of the tiles is already flagged; from
    /// the handheld side the final call is the one already flagged.
    /// </summary>
    private void Link__Broom__Soft__Brown_B__Red()
    {
        Tile(_Tile.id.home.kitchen.broom.right.soft.brown_B.red, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left.soft.brown_B.red, false);
        // Handheld broom, unlocked without linking so Dressing__Link does not call back into this
        // helper.
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom.soft.brown_B.red, false);
    }
    /// <summary>
    /// Soft yellow with brown_B broom: two tiles and handheld.
    /// </summary>
    private void Link__Broom__Soft__Yellow__Brown_B()
    {
        Tile(_Tile.id.home.kitchen.broom.right.soft.yellow.brown_B, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left.soft.yellow.brown_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom.soft.yellow.brown_B, false);
    }
    /// <summary>
    /// Soft yellow with black broom: two tiles and handheld.
    /// </summary>
    private void Link__Broom__Soft__Yellow__Black()
    {
        Tile(_Tile.id.home.kitchen.broom.right.soft.yellow.black, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left.soft.yellow.black, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom.soft.yellow.black, false);
    }
    /// <summary>
    /// Red color broom: two tiles and handheld.
    /// </summary>
    private void Link__Broom__Color__Red()
    {
        Tile(_Tile.id.home.kitchen.broom.right._color.red, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left._color.red, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom._color.red, false);
    }
    /// <summary>
    /// Orange color broom: two tiles and handheld.
    /// </summary>
    private void Link__Broom__Color__Orange()
    {
        Tile(_Tile.id.home.kitchen.broom.right._color.orange, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left._color.orange, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom._color.orange, false);
    }
    /// <summary>
    /// Yellow color broom.
    /// </summary>
    private void Link__Broom__Color__Yellow()
    {
        Tile(_Tile.id.home.kitchen.broom.right._color.yellow, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left._color.yellow, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom._color.yellow, false);
    }
    /// <summary>
    /// Green color broom.
    /// </summary>
    private void Link__Broom__Color__Green()
    {
        Tile(_Tile.id.home.kitchen.broom.right._color.green, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left._color.green, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom._color.green, false);
    }
    /// <summary>
    /// Blue color broom.
    /// </summary>
    private void Link__Broom__Color__Blue()
    {
        Tile(_Tile.id.home.kitchen.broom.right._color.blue, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left._color.blue, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom._color.blue, false);
    }
    /// <summary>
    /// Purple color broom.
    /// </summary>
    private void Link__Broom__Color__Purple()
    {
        Tile(_Tile.id.home.kitchen.broom.right._color.purple, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left._color.purple, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom._color.purple, false);
    }
    /// <summary>
    /// Pink color broom.
    /// </summary>
    private void Link__Broom__Color__Pink()
    {
        Tile(_Tile.id.home.kitchen.broom.right._color.pink, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left._color.pink, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom._color.pink, false);
    }
    /// <summary>
    /// Black color broom.
    /// </summary>
    private void Link__Broom__Color__Black()
    {
        Tile(_Tile.id.home.kitchen.broom.right._color.black, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left._color.black, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom._color.black, false);
    }
    /// <summary>
    /// White color broom.
    /// </summary>
    private void Link__Broom__Color__White()
    {
        Tile(_Tile.id.home.kitchen.broom.right._color.white, false);
        Tile(_Tile.id.home.kitchen.hide.broom.left._color.white, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.broom._color.white, false);
    }
    /// <summary>
    /// Shared by both dispatchers: unlocks the right whistle tile, the hide-group left whistle tile
    /// and the handheld whistle of one colour; whichever started the pass is skipped at its guard,
    /// leaving at most two new files.
    /// </summary>
    private void Link__Whistle__Grey()
    {
        Tile(_Tile.id.shop.toy.whistle.right.grey, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.grey, false);
        // Handheld grey whistle, unlocked without linking.
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.grey, false);
    }
    /// <summary>
    /// Red whistle: two tiles and handheld.
    /// </summary>
    private void Link__Whistle__Red()
    {
        Tile(_Tile.id.shop.toy.whistle.right.red, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.red, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.red, false);
    }
    /// <summary>
    /// Orange_A whistle set.
    /// </summary>
    private void Link__Whistle__Orange_A()
    {
        Tile(_Tile.id.shop.toy.whistle.right.orange_A, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.orange_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.orange_A, false);
    }
    /// <summary>
    /// Orange_B whistle set.
    /// </summary>
    private void Link__Whistle__Orange_B()
    {
        Tile(_Tile.id.shop.toy.whistle.right.orange_B, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.orange_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.orange_B, false);
    }
    /// <summary>
    /// Yellow whistle set.
    /// </summary>
    private void Link__Whistle__Yellow()
    {
        Tile(_Tile.id.shop.toy.whistle.right.yellow, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.yellow, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.yellow, false);
    }
    /// <summary>
    /// Green_A whistle set.
    /// </summary>
    private void Link__Whistle__Green_A()
    {
        Tile(_Tile.id.shop.toy.whistle.right.green_A, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.green_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.green_A, false);
    }
    /// <summary>
    /// Green_B whistle set.
    /// </summary>
    private void Link__Whistle__Green_B()
    {
        Tile(_Tile.id.shop.toy.whistle.right.green_B, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.green_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.green_B, false);
    }
    /// <summary>
    /// Blue_A whistle set.
    /// </summary>
    private void Link__Whistle__Blue_A()
    {
        Tile(_Tile.id.shop.toy.whistle.right.blue_A, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.blue_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.blue_A, false);
    }
    /// <summary>
    /// Blue_B whistle set.
    /// </summary>
    private void Link__Whistle__Blue_B()
    {
        Tile(_Tile.id.shop.toy.whistle.right.blue_B, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.blue_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.blue_B, false);
    }
    /// <summary>
    /// Purple whistle set.
    /// </summary>
    private void Link__Whistle__Purple()
    {
        Tile(_Tile.id.shop.toy.whistle.right.purple, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.purple, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.purple, false);
    }
    /// <summary>
    /// Pink whistle set.
    /// </summary>
    private void Link__Whistle__Pink()
    {
        Tile(_Tile.id.shop.toy.whistle.right.pink, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.pink, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.pink, false);
    }
    /// <summary>
    /// Black whistle set.
    /// </summary>
    private void Link__Whistle__Black()
    {
        Tile(_Tile.id.shop.toy.whistle.right.black, false);
        Tile(_Tile.id.shop.toy.hide.whistle.left.black, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.whistle.black, false);
    }
    /// <summary>
    /// Shared by both dispatchers: unlocks the trumpet's right and hide-group left tiles, the
    /// trumpet on the column, yellow ball and rocket stands, and the handheld trumpet, six unlocks
    /// per colour. A request from the handheld side thus writes up to five tile files.
    /// </summary>
    private void Link__Trumpet__Golden()
    {
        Tile(_Tile.id.stage.trumpet.right.golden, false);
        Tile(_Tile.id.stage.hide.trumpet.left.golden, false);
        // Column stand with the golden trumpet.
        Tile(_Tile.id.stage.trumpet.stand._column.trumpet.golden, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.golden, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.golden, false);
        // Handheld golden trumpet, unlocked without linking.
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.golden, false);
    }
    /// <summary>
    /// Silver trumpet set: five tiles and handheld.
    /// </summary>
    private void Link__Trumpet__Silver()
    {
        Tile(_Tile.id.stage.trumpet.right.silver, false);
        Tile(_Tile.id.stage.hide.trumpet.left.silver, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.silver, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.silver, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.silver, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.silver, false);
    }
    /// <summary>
    /// Green_Light trumpet set.
    /// </summary>
    private void Link__Trumpet__Green_Light()
    {
        Tile(_Tile.id.stage.trumpet.right.green_Light, false);
        Tile(_Tile.id.stage.hide.trumpet.left.green_Light, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.green_Light, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.green_Light, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.green_Light, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.green_Light, false);
    }
    /// <summary>
    /// Blue_Light trumpet set.
    /// </summary>
    private void Link__Trumpet__Blue_Light()
    {
        Tile(_Tile.id.stage.trumpet.right.blue_Light, false);
        Tile(_Tile.id.stage.hide.trumpet.left.blue_Light, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.blue_Light, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.blue_Light, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.blue_Light, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.blue_Light, false);
    }
    /// <summary>
    /// Red trumpet set.
    /// </summary>
    private void Link__Trumpet__Red()
    {
        Tile(_Tile.id.stage.trumpet.right.red, false);
        Tile(_Tile.id.stage.hide.trumpet.left.red, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.red, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.red, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.red, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.red, false);
    }
    /// <summary>
    /// Orange_B trumpet set.
    /// </summary>
    private void Link__Trumpet__Orange_B()
    {
        Tile(_Tile.id.stage.trumpet.right.orange_B, false);
        Tile(_Tile.id.stage.hide.trumpet.left.orange_B, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.orange_B, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.orange_B, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.orange_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.orange_B, false);
    }
    /// <summary>
    /// Green_A trumpet set.
    /// </summary>
    private void Link__Trumpet__Green_A()
    {
        Tile(_Tile.id.stage.trumpet.right.green_A, false);
        Tile(_Tile.id.stage.hide.trumpet.left.green_A, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.green_A, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.green_A, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.green_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.green_A, false);
    }
    /// <summary>
    /// Blue_A trumpet set.
    /// </summary>
    private void Link__Trumpet__Blue_A()
    {
        Tile(_Tile.id.stage.trumpet.right.blue_A, false);
        Tile(_Tile.id.stage.hide.trumpet.left.blue_A, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.blue_A, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.blue_A, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.blue_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.blue_A, false);
    }
    /// <summary>
    /// Purple_B trumpet set.
    /// </summary>
    private void Link__Trumpet__Purple_B()
    {
        Tile(_Tile.id.stage.trumpet.right.purple_B, false);
        Tile(_Tile.id.stage.hide.trumpet.left.purple_B, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.purple_B, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.purple_B, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.purple_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.purple_B, false);
    }
    /// <summary>
    /// Pink_A trumpet set.
    /// </summary>
    private void Link__Trumpet__Pink_A()
    {
        Tile(_Tile.id.stage.trumpet.right.pink_A, false);
        Tile(_Tile.id.stage.hide.trumpet.left.pink_A, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.pink_A, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.pink_A, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.pink_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.pink_A, false);
    }
    /// <summary>
    /// Black trumpet set.
    /// </summary>
    private void Link__Trumpet__Black()
    {
        Tile(_Tile.id.stage.trumpet.right.black, false);
        Tile(_Tile.id.stage.hide.trumpet.left.black, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.black, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.black, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.black, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.black, false);
    }
    /// <summary>
    /// Yellow with white trumpet set; two-colour trumpets keep the same five-tile shape.
    /// </summary>
    private void Link__Trumpet__Yellow__White()
    {
        Tile(_Tile.id.stage.trumpet.right.yellow__White, false);
        Tile(_Tile.id.stage.hide.trumpet.left.yellow__White, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.yellow__White, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.yellow__White, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.yellow__White, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.yellow__White, false);
    }
    /// <summary>
    /// Yellow with orange_B trumpet set.
    /// </summary>
    private void Link__Trumpet__Yellow__Orange_B()
    {
        Tile(_Tile.id.stage.trumpet.right.yellow__Orange_B, false);
        Tile(_Tile.id.stage.hide.trumpet.left.yellow__Orange_B, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.yellow__Orange_B, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.yellow__Orange_B, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.yellow__Orange_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.yellow__Orange_B, false);
    }
    /// <summary>
    /// Yellow with green_Light trumpet set.
    /// </summary>
    private void Link__Trumpet__Yellow__Green_Light()
    {
        Tile(_Tile.id.stage.trumpet.right.yellow__Green_Light, false);
        Tile(_Tile.id.stage.hide.trumpet.left.yellow__Green_Light, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.yellow__Green_Light, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.yellow__Green_Light, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.yellow__Green_Light, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.yellow__Green_Light, false);
    }
    /// <summary>
    /// Blue_Light with blue_A trumpet set.
    /// </summary>
    private void Link__Trumpet__Blue_Light__Blue_A()
    {
        Tile(_Tile.id.stage.trumpet.right.blue_Light__Blue_A, false);
        Tile(_Tile.id.stage.hide.trumpet.left.blue_Light__Blue_A, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.blue_Light__Blue_A, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.blue_Light__Blue_A, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.blue_Light__Blue_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.blue_Light__Blue_A, false);
    }
    /// <summary>
    /// Pink_A with red trumpet set.
    /// </summary>
    private void Link__Trumpet__Pink_A__Red()
    {
        Tile(_Tile.id.stage.trumpet.right.pink_A__Red, false);
        Tile(_Tile.id.stage.hide.trumpet.left.pink_A__Red, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.pink_A__Red, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.pink_A__Red, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.pink_A__Red, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.pink_A__Red, false);
    }
    /// <summary>
    /// Black with red trumpet set, the last helper.
    /// </summary>
    private void Link__Trumpet__Black__Red()
    {
        Tile(_Tile.id.stage.trumpet.right.black__Red, false);
        Tile(_Tile.id.stage.hide.trumpet.left.black__Red, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._column.trumpet.black__Red, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.black__Red, false);
        Tile(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.black__Red, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.trumpet.black__Red, false);
    }
}
