/*
 * Gives every nature and village tile entry a position in one fixed sequence, and marks where each
 * palette group starts and ends and where its icon sits. A single int counter is passed by
 * reference through _Order and through every helper below. Each Order or Order__Left_Right call
 * sees whatever value the previous call left, and each Set call receives the counter as it stands
 * at that point. The helpers only expand a nested group, such as slopes, slides, trees, fires or
 * flowers, into its members in a fixed order. Slope and slide pairs are handed to the _id object's
 * Order__Left_Right. Moving, adding or removing any call shifts every value that is taken after
 * it.
 */
using static _Tile;
/// <summary>
/// Keeps no state of its own apart from the _id reference, so the results depend only on the
/// counter the caller passes in and on the order of the calls in _Order.
/// </summary>
public class Init__Db__Tile__Id__Nature : MyBehaviour {
    /// <summary>
    /// Provides Order__Left_Right for the slope and slide groups. It must be assigned before _Order
    /// runs, because Order__Land__Slope and Order__Land__Slide call through it directly.
    /// </summary>
    public Init__Db__Tile__Id          _id;
    public Init__Db__Tile__Id__Nature()                                                                                                                                                               {}
    /// <summary>
    /// Walks four palette groups in a fixed sequence: nature element, nature object, nature animal,
    /// then village. Each group passes the counter to Set for its icon and slot.start near the
    /// first entry, for slot.end after the last selectable entry, and for all after any trailing
    /// hide entries. Entries between slot.end and all are therefore counted within the group but
    /// lie outside its slot range. Because i is passed by ref, the caller gets back the counter as
    /// it stands after the last village entry.
    /// </summary>
    public void _Order   (ref int i)                                                                                                                                                                  {
    /* Slot */ // Land
    // Tile
    Order(ref i,   ref id.nature.element.land.plane.grass.light);            Set(ref slot_Types[slot_Type.nature.element].icon           ,   i);   // after land.plane.grass.light
    Set(ref slot_Types[slot_Type.nature.element].slot.start     ,   i);
    Order(ref i,   ref id.nature.element.land.plane.grass.dark);
    Order(ref i,   ref id.nature.element.land.plane.stone);
    Order(ref i,   ref id.nature.element.land.plane.desert);
    Order(ref i,   ref id.nature.element.land.plane.snow);
    Order(ref i,   ref id.nature.element.land.plane.volcano);
    // The six land materials get their slope groups in the same material order as the plane
    // entries above. Each call makes two Order__Left_Right calls, stair and then slope, giving 12
    // in total.
    Order__Land__Slope  (ref i,     ref id.nature.element.land.slope.grass.light);
    Order__Land__Slope  (ref i,     ref id.nature.element.land.slope.grass.dark);
    Order__Land__Slope  (ref i,     ref id.nature.element.land.slope.stone); 
    Order__Land__Slope  (ref i,     ref id.nature.element.land.slope.desert);
    Order__Land__Slope  (ref i,     ref id.nature.element.land.slope.snow);
    Order__Land__Slope  (ref i,     ref id.nature.element.land.slope.volcano);
    // Each slide group expands to eight Order__Left_Right calls, so the six materials give 48
    // calls.
    Order__Land__Slide  (ref i,     ref id.nature.element.land.slide.grass.light);
    Order__Land__Slide  (ref i,     ref id.nature.element.land.slide.grass.dark);
    Order__Land__Slide  (ref i,     ref id.nature.element.land.slide.stone);
    Order__Land__Slide  (ref i,     ref id.nature.element.land.slide.desert);
    Order__Land__Slide  (ref i,     ref id.nature.element.land.slide.snow);
    Order__Land__Slide  (ref i,     ref id.nature.element.land.slide.volcano);
    // Each direction group adds three Order calls per material, 18 in total.
    Order__Land__Direction  (ref i, ref id.nature.element.land.direction.grass.light);
    Order__Land__Direction  (ref i, ref id.nature.element.land.direction.grass.dark);
    Order__Land__Direction  (ref i, ref id.nature.element.land.direction.stone);
    Order__Land__Direction  (ref i, ref id.nature.element.land.direction.desert);
    Order__Land__Direction  (ref i, ref id.nature.element.land.direction.snow);
    Order__Land__Direction  (ref i, ref id.nature.element.land.direction.volcano);
    // Wood
    Order__Tree(ref i,  ref id.nature.element.tree);
    // Single wood comes before double. Within each, the three platform colours precede the two
    // solid ones, and grey has only a platform entry.
    Order(ref i,   ref id.nature.element.wood.a.single.brown_B.platform);
    Order(ref i,   ref id.nature.element.wood.a.single.brown_A.platform);
    Order(ref i,   ref id.nature.element.wood.a.single.grey.platform);
    Order(ref i,   ref id.nature.element.wood.a.single.brown_B.solid);
    Order(ref i,   ref id.nature.element.wood.a.single.brown_A.solid);
    Order(ref i,   ref id.nature.element.wood.a._double.brown_B.platform);
    Order(ref i,   ref id.nature.element.wood.a._double.brown_A.platform);
    Order(ref i,   ref id.nature.element.wood.a._double.grey.platform);
    Order(ref i,   ref id.nature.element.wood.a._double.brown_B.solid);
    Order(ref i,   ref id.nature.element.wood.a._double.brown_A.solid);
    Order(ref i,   ref id.nature.element.wood.b.brown_B);
    Order(ref i,   ref id.nature.element.wood.b.brown_A);
    // grass
    Order__Tree(ref i,  ref id.nature.element.grass);
    Order(ref i,   ref id.nature.element.water.blue_A);
    Order(ref i,   ref id.nature.element.water.greenblue);
    Order(ref i,   ref id.nature.element.lava);
    Order(ref i,   ref id.nature.element.cloud);
    // Each fire colour adds small, middle and large entries, so the five colours make 15 calls.
    Order__Fire(ref i,  ref id.nature.element.fire.orange);
    Order__Fire(ref i,  ref id.nature.element.fire.red);
    Order__Fire(ref i,  ref id.nature.element.fire.green);
    Order__Fire(ref i,  ref id.nature.element.fire.blue);
    Order__Fire(ref i,  ref id.nature.element.fire.purple);
    // The element group has no hide entries after its selectable range, so slot.end and all
    // receive the same counter value.
    Set(ref slot_Types[slot_Type.nature.element].slot.end       ,   i);
    Set(ref slot_Types[slot_Type.nature.element].all            ,   i);
    /* Object */
    Order(ref i,   ref id.nature._object.flower.single.yellow);
    // As in the element group, the icon and slot.start both follow the yellow single flower, so
    // they receive the same value.
    Set(ref slot_Types[slot_Type.nature._object].icon   ,   i);   // after nature._object.flower.yellow
    Set(ref slot_Types[slot_Type.nature._object].slot.start,   i);
    Order(ref i,   ref id.nature._object.flower.single.white);
    Order(ref i,   ref id.nature._object.flower.single.red);
    Order(ref i,   ref id.nature._object.flower.single.green);
    Order(ref i,   ref id.nature._object.flower.single.blue);
    // step_2 is ordered before step_1, both here and in the hidden copies below. Swapping them
    // changes the values taken by these entries and by every later one.
    Order__Flower(ref i,    ref id.nature._object.flower.step_2);
    Order__Flower(ref i,    ref id.nature._object.flower.step_1);
    Order__Flower(ref i,    ref id.nature._object.flower._double);
    Order__Rose(ref i,      ref id.nature._object.rose);
    Order(ref i,   ref id.nature._object.feces.brown_B);
    Order(ref i,   ref id.nature._object.feces.pink_B);
    Order(ref i,   ref id.nature._object.feces.green_A);
    // Only the yellow flower on brown feces is in the selectable range. The other colours of this
    // combination are ordered after slot.end, under hide.
    Order(ref i,   ref id.nature._object.feces._brown_B.flower.single.yellow);
    // Fifteen mushroom kinds of three entries each make 45 Order calls.
    Order__Mushroom(ref i,  ref id.nature._object.mushroom.normal.brown_B);
    Order__Mushroom(ref i,  ref id.nature._object.mushroom.normal.brown_A);
    Order__Mushroom(ref i,  ref id.nature._object.mushroom.light.yellow);
    Order__Mushroom(ref i,  ref id.nature._object.mushroom.light.green);
    Order__Mushroom(ref i,  ref id.nature._object.mushroom.light.blue);
    Order__Mushroom(ref i,  ref id.nature._object.mushroom.fleck.red);
    Order__Mushroom(ref i,  ref id.nature._object.mushroom.fleck.orange);
    Order__Mushroom(ref i,  ref id.nature._object.mushroom.fleck.yellow);
    Order__Mushroom(ref i,  ref id.nature._object.mushroom.fleck.green);
    Order__Mushroom(ref i,  ref id.nature._object.mushroom.fleck.greenblue);
    Order__Mushroom(ref i,  ref id.nature._object.mushroom.fleck.blue);
    Order__Mushroom(ref i,  ref id.nature._object.mushroom.fleck.purple);
    Order__Mushroom(ref i,  ref id.nature._object.mushroom.fleck.pink);
    Order__Mushroom(ref i,  ref id.nature._object.mushroom.fleck.white);
    Order__Mushroom(ref i,  ref id.nature._object.mushroom.fleck.black);
    Order(ref i,   ref id.nature._object.fruit.red);
    Order(ref i,   ref id.nature._object.fruit.orange_B);
    Order(ref i,   ref id.nature._object.fruit.green_A);
    Order(ref i,   ref id.nature._object.fruit.blue_B);
    Order(ref i,   ref id.nature._object.fruit.purple_B);
    Order(ref i,   ref id.nature._object.fruit.pink);
    Order(ref i,   ref id.nature._object.fruit.brown_B);
    Order(ref i,   ref id.nature._object.vine);
    Order(ref i,   ref id.nature._object.sea.seagrass.green);
    Order(ref i,   ref id.nature._object.sea.coral.pink);
    Order(ref i,   ref id.nature._object.sea.coral.red);
    Order(ref i,   ref id.nature._object.sea.coral.orange);
    Order(ref i,   ref id.nature._object.sea.coral.green_A);
    Order(ref i,   ref id.nature._object.sea.coral.purple);
    Order(ref i,   ref id.nature._object.sea.coral.brown_A);
    Order(ref i,   ref id.nature._object.sea.coral.brown_B);
    Order(ref i,   ref id.nature._object.sea.coral.black);
    Order(ref i,   ref id.nature._object.sea.coral.white);
    Order(ref i,   ref id.nature._object.sea.coral.yellow);
    Order(ref i,   ref id.nature._object.sea.coral.green_B);
    Order(ref i,   ref id.nature._object.sea.coral.greenblue);
    Order(ref i,   ref id.nature._object.sea.coral.blue_A);
    Order(ref i,   ref id.nature._object.sea.coral.blue_B);
    // slot.end is taken before the hide entries that follow, so those entries fall between
    // slot.end and all.
    Set(ref slot_Types[slot_Type.nature._object].slot.end       ,   i);
    // The yellow single flower has no entry in this hide block because it was already ordered
    // above, inside the selectable range.
    Order(ref i,   ref id.nature._object.hide.feces.brown_B.flower.single.white);
    Order(ref i,   ref id.nature._object.hide.feces.brown_B.flower.single.red);
    Order(ref i,   ref id.nature._object.hide.feces.brown_B.flower.single.green);
    Order(ref i,   ref id.nature._object.hide.feces.brown_B.flower.single.blue);
    Order__Flower(ref i,    ref id.nature._object.hide.feces.brown_B.flower.step_2);
    Order__Flower(ref i,    ref id.nature._object.hide.feces.brown_B.flower.step_1);
    Order__Rose(ref i,      ref id.nature._object.hide.feces.brown_B.rose);
    // Each Order__Flowers call makes 19 Order calls: three five-colour flower groups plus four
    // roses. The two calls together make 38.
    Order__Flowers(ref i,   ref id.nature._object.hide.feces.pink_B.flowers);
    Order__Flowers(ref i,   ref id.nature._object.hide.feces.green_A.flowers);
    // all is taken after the hidden flower entries, so it lies past slot.end by however much those
    // entries advanced the counter.
    Set(ref slot_Types[slot_Type.nature._object].all            ,   i);
    /* Animal */
    Order(ref i,   ref id.nature.animal.hen.white);
    // The icon and slot.start both follow the white hen, so they share one value.
    Set(ref slot_Types[slot_Type.nature.animal].icon        ,   i);   // after nature.animal.hen
    Set(ref slot_Types[slot_Type.nature.animal].slot.start  ,   i);
    Order(ref i,   ref id.nature.animal.hen.brown);
    Order(ref i,   ref id.nature.animal.chickren);
    Order(ref i,   ref id.nature.animal.duck.white);
    Order(ref i,   ref id.nature.animal.duck.mallard);
    Order(ref i,   ref id.nature.animal.duckling);
    // Each horse variant is a separate entry. Its place depends only on its position in this list,
    // not on its colour name.
    Order(ref i,   ref id.nature.animal.horse.brown_A_2__Brown_A_5__Brown_A_1__Brown_A_2__Brown_A_2__Brown_A_2);
    Order(ref i,   ref id.nature.animal.horse.brown_B_2__Brown_A_5__Brown_B_1__Brown_B_2__Brown_B_2__Brown_B_2);
    Order(ref i,   ref id.nature.animal.horse.brown_B_3__Brown_A_5__Brown_B_1__Brown_B_3__Brown_B_3__Brown_B_3);
    Order(ref i,   ref id.nature.animal.horse.orange_A_3__Brown_A_5__Orange_A_1__Orange_A_3__Orange_A_3__Orange_A_3);
    Order(ref i,   ref id.nature.animal.horse.grey_70__Grey_95__Grey_40__Grey_70__Grey_70__Grey_70);
    Order(ref i,   ref id.nature.animal.horse.brown_A_2__Brown_A_5__White__Brown_A_2__Brown_A_3__Brown_A_3);
    Order(ref i,   ref id.nature.animal.horse.brown_A_2__Brown_A_5__White__Brown_A_2__White__White);
    Order(ref i,   ref id.nature.animal.horse.brown_B_2__Brown_A_5__White__Brown_B_2__Brown_B_1__Brown_B_2);
    Order(ref i,   ref id.nature.animal.horse.brown_B_2__Brown_A_5__White__Brown_B_2__White__White);
    Order(ref i,   ref id.nature.animal.horse.brown_B_3__Brown_A_5__Brown_B_1__Brown_B_3__Brown_B_1__Grey_30);
    Order(ref i,   ref id.nature.animal.horse.brown_B_3__Orange_A_3__Skin__Brown_B_3__Brown_B_1__Brown_A_3);
    Order(ref i,   ref id.nature.animal.horse.orange_A_3__Brown_A_5__White__Orange_A_3__White__White);
    Order(ref i,   ref id.nature.animal.horse.orange_A_3__Yellow_1__Orange_A_2__Orange_A_3__Orange_A_3__Brown_A_3);
    Order(ref i,   ref id.nature.animal.horse.grey_70__Grey_95__White__Grey_70__White__White);
    Order(ref i,   ref id.nature.animal.horse.brown_A_2__Brown_A_5__White__White__White__White);
    Order(ref i,   ref id.nature.animal.horse.brown_B_2__Brown_A_5__White__White__White__White);
    Order(ref i,   ref id.nature.animal.horse.brown_B_3__Brown_A_5__White__White__White__White);
    Order(ref i,   ref id.nature.animal.horse.orange_A_3__Brown_A_5__White__White__White__White);
    Order(ref i,   ref id.nature.animal.horse.grey_70__Grey_95__White__White__White__White);
    Order(ref i,   ref id.nature.animal.horse.white__White__White__White__White__White);
    Order(ref i,   ref id.nature.animal.sparrow.brown);
    Order(ref i,   ref id.nature.animal.sparrow.red);
    Order(ref i,   ref id.nature.animal.sparrow.orange_A);
    Order(ref i,   ref id.nature.animal.sparrow.orange_B);
    Order(ref i,   ref id.nature.animal.sparrow.green);
    Order(ref i,   ref id.nature.animal.sparrow.greenblue);
    Order(ref i,   ref id.nature.animal.sparrow.blue);
    Order(ref i,   ref id.nature.animal.sparrow.purple);
    Order(ref i,   ref id.nature.animal.sparrow.pink);
    Order(ref i,   ref id.nature.animal.sparrow.grey);
    Order(ref i,   ref id.nature.animal.sparrow.black);
    // Each fish size adds fourteen colour entries, so the two sizes add 28.
    Order__Fish(ref i,  ref id.nature.animal.fish.small);
    Order__Fish(ref i,  ref id.nature.animal.fish.middle);
    Order(ref i,   ref id.nature.animal.turtle.green_A.brown_B__Brown_B);
    Order(ref i,   ref id.nature.animal.turtle.green_A.brown_A__Brown_A);
    Order(ref i,   ref id.nature.animal.turtle.green_A.green_B__Brown_B);
    Order(ref i,   ref id.nature.animal.turtle.brown_A.brown_B__Brown_B);
    Order(ref i,   ref id.nature.animal.turtle.brown_A.brown_A__Brown_A);
    Order(ref i,   ref id.nature.animal.turtle.brown_A.green_B__Brown_B);
    Order(ref i,   ref id.nature.animal.turtle.skin.green_B__Brown_B);
    Order(ref i,   ref id.nature.animal.turtle.skin.red__Brown_B);
    Order(ref i,   ref id.nature.animal.turtle.skin.orange__Brown_B);
    Order(ref i,   ref id.nature.animal.turtle.skin.yellow__Brown_B);
    Order(ref i,   ref id.nature.animal.turtle.skin.blue__Brown_B);
    Order(ref i,   ref id.nature.animal.turtle.skin.purple__Brown_B);
    Order(ref i,   ref id.nature.animal.turtle.skin.pink__Brown_B);
    Order(ref i,   ref id.nature.animal.turtle.grey.grey__Grey);
    Order(ref i,   ref id.nature.animal.crab.orange_A);
    Order(ref i,   ref id.nature.animal.crab.red);
    Order(ref i,   ref id.nature.animal.crab.orange_B);
    Order(ref i,   ref id.nature.animal.crab.yellow);
    Order(ref i,   ref id.nature.animal.crab.green_A);
    Order(ref i,   ref id.nature.animal.crab.green_B);
    Order(ref i,   ref id.nature.animal.crab.greenblue);
    Order(ref i,   ref id.nature.animal.crab.blue);
    Order(ref i,   ref id.nature.animal.crab.purple);
    Order(ref i,   ref id.nature.animal.crab.pink);
    Order(ref i,   ref id.nature.animal.crab.brown_A);
    Order(ref i,   ref id.nature.animal.crab.brown_B);
    Order(ref i,   ref id.nature.animal.crab.white);
    Order(ref i,   ref id.nature.animal.crab.black);
    // The animal group has no hide entries, so slot.end and all receive the same counter value.
    Set(ref slot_Types[slot_Type.nature.animal].slot.end    ,   i);
    Set(ref slot_Types[slot_Type.nature.animal].all         ,   i);
    /* Village */
    Order(ref i,   ref id.village.brick.standard.brown_B.platform.light);       Set(ref slot_Types[slot_Type.village].slot.start    ,   i);   // after platform.light
    Order(ref i,   ref id.village.brick.standard.brown_B.platform.dark);        Set(ref slot_Types[slot_Type.village].icon           ,   i);   // after platform.dark
    Order(ref i,   ref id.village.brick.standard.brown_B.solid);
    Order(ref i,   ref id.village.brick.standard.grey.platform.light);
    Order(ref i,   ref id.village.brick.standard.grey.platform.dark);
    Order(ref i,   ref id.village.brick.standard.grey.solid);
    Order(ref i,   ref id.village.brick.castle.brown_B_2);
    Order(ref i,   ref id.village.brick.castle.brown_B_3);
    Order(ref i,   ref id.village.brick.castle.brown_B_4);
    Order(ref i,   ref id.village.brick.castle.grey_30);
    Order(ref i,   ref id.village.brick.castle.grey_50);
    Order(ref i,   ref id.village.brick.castle.grey_70);
    Order(ref i,   ref id.village.fence.brown_B.platform);
    Order(ref i,   ref id.village.fence.brown_B.solid);
    Order(ref i,   ref id.village.fence.grey.platform);
    Order(ref i,   ref id.village.fence.grey.solid);
    Order(ref i,   ref id.village.straw_Block.brown_B.brown_B);
    Order(ref i,   ref id.village.straw_Block.brown_B.yellow);
    Order(ref i,   ref id.village.straw_Block.red.brown_B);
    Order(ref i,   ref id.village.straw_Block.red.yellow);
    Order(ref i,   ref id.village.campfire.wood);
    // The campfire wood entry is ordered alone first. Each campfire colour then reuses
    // Order__Fire, giving small, middle and large entries.
    Order__Fire(ref i,  ref id.village.campfire.yellow);
    Order__Fire(ref i,  ref id.village.campfire.red);
    Order__Fire(ref i,  ref id.village.campfire.green);
    Order__Fire(ref i,  ref id.village.campfire.blue);
    Order__Fire(ref i,  ref id.village.campfire.purple);
    // Each torch group adds only front and right entries. The left-facing torches are ordered
    // individually under hide after slot.end.
    Order__Torch(ref i, ref id.village.torch.wood);
    Order__Torch(ref i, ref id.village.torch.yellow);
    Order__Torch(ref i, ref id.village.torch.red);
    Order__Torch(ref i, ref id.village.torch.green);
    Order__Torch(ref i, ref id.village.torch.blue);
    Order__Torch(ref i, ref id.village.torch.purple);
    // Only the right-facing scarecrow is selectable. Its left-facing counterpart is ordered among
    // the hide entries below.
    Order(ref i,   ref id.village.scarecrow.right);
    // slot.end is taken here, so the left-facing torch and scarecrow entries that follow lie
    // outside the village slot range but inside all.
    Set(ref slot_Types[slot_Type.village].slot.end  ,   i);
    Order(ref i,   ref id.village.hide.torch.wood.left);
    Order(ref i,   ref id.village.hide.torch.yellow.left);
    Order(ref i,   ref id.village.hide.torch.red.left);
    Order(ref i,   ref id.village.hide.torch.green.left);
    Order(ref i,   ref id.village.hide.torch.blue.left);
    Order(ref i,   ref id.village.hide.torch.purple.left);
    Order(ref i,   ref id.village.hide.scarecrow.left);
    Set(ref slot_Types[slot_Type.village].all       ,   i);
    }
    /// <summary>
    /// Expands one material's slope group into stair and then slope. Both are handed, with the
    /// shared counter, to _id.Order__Left_Right, which orders each left/right pair.
    /// </summary>
    void Order__Land__Slope     (ref int i, ref _Tile.Id.Nature.Element.Land.Slope_ Slope)
    {
        _id.Order__Left_Right(ref i, ref Slope.stair);
        _id.Order__Left_Right(ref i, ref Slope.slope);
    }
    /// <summary>
    /// Orders both slide variants, each as inside bottom, inside top, outside bottom, then outside
    /// top. That makes eight pairs, all passed through _id.Order__Left_Right.
    /// </summary>
    void Order__Land__Slide     (ref int i, ref _Tile.Id.Nature.Element.Land.Slide_ Slide)
    {
        _id.Order__Left_Right(ref i, ref Slide._1.inside .bottom);
        _id.Order__Left_Right(ref i, ref Slide._1.inside .top);
        _id.Order__Left_Right(ref i, ref Slide._1.outside.bottom);
        _id.Order__Left_Right(ref i, ref Slide._1.outside.top);
        _id.Order__Left_Right(ref i, ref Slide._2.inside .bottom);
        _id.Order__Left_Right(ref i, ref Slide._2.inside .top);
        _id.Order__Left_Right(ref i, ref Slide._2.outside.bottom);
        _id.Order__Left_Right(ref i, ref Slide._2.outside.top);
    }
    /// <summary>
    /// Orders left, right and bottom, three entries per material; this group has no top entry.
    /// </summary>
    void Order__Land__Direction (ref int i, ref _Tile.Id.Nature.Element.Land.Direction_ Direction)
    {
        Order(ref i, ref Direction.left);
        Order(ref i, ref Direction.right);
        Order(ref i, ref Direction.bottom);
    }
    /// <summary>
    /// This colour order is shared by the tree group and the grass group, so changing it shifts
    /// both.
    /// </summary>
    void Order__Tree  (ref int i, ref _Tile.Id.Nature.Element.Tree_ Tree)
    {
        Order(ref i, ref Tree.green_B);
        Order(ref i, ref Tree.green_A);
        Order(ref i, ref Tree.greenblue);
        Order(ref i, ref Tree.red);
        Order(ref i, ref Tree.orange_A);
        Order(ref i, ref Tree.orange_B);
        Order(ref i, ref Tree.blue_B);
        Order(ref i, ref Tree.purple_B);
        Order(ref i, ref Tree.pink_B);
        Order(ref i, ref Tree.white);
        Order(ref i, ref Tree.black);
    }
    /// <summary>
    /// The small, middle and large order is used by the five nature fire colours and the five
    /// village campfire colours alike.
    /// </summary>
    void Order__Fire  (ref int i, ref _Tile.Id.Nature.Element.Fire_ Fire)
    {
        Order(ref i, ref Fire.small);
        Order(ref i, ref Fire.middle);
        Order(ref i, ref Fire.large);
    }
    /// <summary>
    /// Public and also called by Order__Flowers, so a change here affects the selectable flower
    /// groups and their hidden brown, pink and green feces copies together.
    /// </summary>
    public void Order__Flower  (ref int i, ref _Tile.Id.Nature.Object.Flower_ Flower)
    {
        Order(ref i, ref Flower.yellow);
        Order(ref i, ref Flower.white);
        Order(ref i, ref Flower.red);
        Order(ref i, ref Flower.green);
        Order(ref i, ref Flower.blue);
    }
    /// <summary>
    /// Used for the selectable rose group, for the hidden brown feces rose group and inside
    /// Order__Flowers. The four colours always come in this order.
    /// </summary>
    public void Order__Rose   (ref int i, ref _Tile.Id.Nature.Object.Rose_ Rose)
    {
        Order(ref i, ref Rose.red);
        Order(ref i, ref Rose.pink);
        Order(ref i, ref Rose.yellow);
        Order(ref i, ref Rose.white);
    }
    /// <summary>
    /// Follows the same single, step_2, step_1, rose sequence as the selectable flowers in _Order,
    /// but has no _double group. Each call yields 19 entries.
    /// </summary>
    public void Order__Flowers(ref int i, ref _Tile.Id.Nature.Object.Flowers_ Flowers)
    {
        Order__Flower(ref i, ref Flowers.single);
        Order__Flower(ref i, ref Flowers.step_2);
        Order__Flower(ref i, ref Flowers.step_1);
        Order__Rose(ref i, ref Flowers.rose);
    }
    /// <summary>
    /// Each of the fifteen mushroom kinds expands to small, middle and _double, in that order.
    /// </summary>
    void Order__Mushroom(ref int i, ref _Tile.Id.Nature.Object.Mushroom_ Mushroom) {
        Order(ref i, ref Mushroom.small);
        Order(ref i, ref Mushroom.middle);
        Order(ref i, ref Mushroom._double);
    }
    /// <summary>
    /// Fixed order of fourteen colours, applied to both the small and the middle fish sizes.
    /// </summary>
    void Order__Fish(ref int i, ref _Tile.Id.Nature.Animal.Fish_ Fish) {
        Order(ref i, ref Fish.red);
        Order(ref i, ref Fish.orange);
        Order(ref i, ref Fish.yellow);
        Order(ref i, ref Fish.green_A);
        Order(ref i, ref Fish.green_B);
        Order(ref i, ref Fish.greenblue);
        Order(ref i, ref Fish.blue_A);
        Order(ref i, ref Fish.blue_B);
        Order(ref i, ref Fish.purple);
        Order(ref i, ref Fish.pink);
        Order(ref i, ref Fish.brown_B);
        Order(ref i, ref Fish.white);
        Order(ref i, ref Fish.grey);
        Order(ref i, ref Fish.black);
    }
    /// <summary>
    /// Orders only front and right. Left-facing torches have no field here and are ordered
    /// individually among the village hide entries.
    /// </summary>
    void Order__Torch(ref int i, ref _Tile.Id.Village.Torch_ Torch) {
        Order(ref i, ref Torch.front);
        Order(ref i, ref Torch.right);
    }
}
