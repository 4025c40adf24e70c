/*
 * Walks a fixed list of tile ids and hands each one to Order, together with one counter i that
 * every call shares by reference. The list runs category by category: Japanese frame, Japanese
 * object, candy land, fantasy, digital, other, tourist train, special, block, colour squares,
 * colour polygons, then number, English, Japanese and string text. At set points it passes the
 * current i to Set along with a field of that category's slot_Types entry: start, icon, end or
 * all. The private helpers at the bottom expand nested id groups, such as shades, colours, sizes
 * and alphabets, into runs of Order calls in a fixed order. The order of calls is the data here:
 * adding, removing or moving any call changes the i that every later call and every later Set
 * receives.
 */
using UnityEngine;

/// <summary>
/// Holds no state of its own beyond _id. Order and Set are called without a qualifier and are not
/// declared here, so they come from the MyBehaviour base chain. Everything written goes through
/// _Tile: the id tree under _Tile.id and the slot_Types table indexed by _Tile.slot_Type values.
/// </summary>
public class Init__Db__Tile__Id__Other : MyBehaviour
{
	/// <summary>
	/// Used only for the two Order__Left_Right calls on the grey_Dark brick slope and stair. If
	/// this field is null when _Order runs, those calls throw NullReferenceException, and every id
	/// after them in the list is left untouched.
	/// </summary>
	public Init__Db__Tile__Id _id;

	/// <summary>
	/// Takes i by ref, so the caller's variable is both the starting value and, once the method
	/// returns, the value left after the last text string id. Calling _Order a second time with
	/// that returned i would start the whole sequence again from wherever the counter now stands.
	/// Nothing here resets i between categories: the counter keeps running across all fifteen
	/// blocks in the order they are written.
	/// </summary>
	public void _Order (
		ref int i
	)
	{	
	//================

	Order (ref i, ref _Tile.id.japanese.frame.brick_Base.grey_Dark.plane);
	// This is the first Set of a pattern that repeats for every category. start is recorded early
	// in each block, end after the last selectable entry, and all after any trailing hide entries.
	// icon is recorded wherever the chosen representative entry falls in the run.
	Set (ref _Tile.slot_Types [_Tile.slot_Type.japanese.frame].slot.start, i);
	// These two calls go to the separate Init__Db__Tile__Id object held in _id, not to this class.
	// The same i is threaded through by ref, so whatever that method does to the counter is what
	// the dojo wall calls below start from.
	_id.Order__Left_Right (ref i, ref _Tile.id.japanese.frame.brick_Base.grey_Dark.slope);
	_id.Order__Left_Right (ref i, ref _Tile.id.japanese.frame.brick_Base.grey_Dark.stair);

	// Each Order__Dojo__Wall call makes two Order calls, standard then right. The five calls here
	// therefore produce 10 Order calls. Their order matches the order of the left-facing hide
	// entries listed after the frame's end Set.
	Order__Dojo__Wall (ref i, ref _Tile.id.japanese.frame.dojo.wall.bottom.brown_B);
	Order__Dojo__Wall (ref i, ref _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle);
	Order__Dojo__Wall (ref i, ref _Tile.id.japanese.frame.dojo.wall.brown_B.white.top);
	Order__Dojo__Wall (ref i, ref _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle);
	Order__Dojo__Wall (ref i, ref _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top);

	// The bamboo roof goes through Order__Roof, which makes three calls in the order slope_Left,
	// plane, slope_Right.
	Order__Roof (ref i, ref _Tile.id.japanese.frame.roof.bamboo.brown_B);

	// The black standard tile roof is written out inline in the same order Order__Roof uses:
	// slope_Left, plane, slope_Right. Writing it by hand is what lets the icon Set fall between
	// plane and slope_Right, which the helper cannot do.
	Order (ref i, ref _Tile.id.japanese.frame.roof.tile.standard.black.slope_Left);
	Order (ref i, ref _Tile.id.japanese.frame.roof.tile.standard.black.plane);
	// The frame category's icon is given i as it stands right after the black tile roof's plane.
	// That places it partway through the block, not at its start.
	Set (ref _Tile.slot_Types [_Tile.slot_Type.japanese.frame].icon, i);
	Order (ref i, ref _Tile.id.japanese.frame.roof.tile.standard.black.slope_Right);

	// These eight Order__Roof calls make 8 × 3 = 24 Order calls, one slope_Left, plane and
	// slope_Right triple for each colour or steeple variant, in the order listed.
	Order__Roof (ref i, ref _Tile.id.japanese.frame.roof.tile.standard.red);
	Order__Roof (ref i, ref _Tile.id.japanese.frame.roof.tile.standard.green_B);
	Order__Roof (ref i, ref _Tile.id.japanese.frame.roof.tile.standard.greenblue);
	Order__Roof (ref i, ref _Tile.id.japanese.frame.roof.tile.standard.blue_B);
	Order__Roof (ref i, ref _Tile.id.japanese.frame.roof.tile.standard.purple_B);
	Order__Roof (ref i, ref _Tile.id.japanese.frame.roof.tile.steeple.black.standard);
	Order__Roof (ref i, ref _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden);
	Order__Roof (ref i, ref _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden);

	// From here down to the white candle, each line is a single Order call: 34 calls covering the
	// castle's right side, 10 torii parts, 21 jinja items and 2 candles.
	Order (ref i, ref _Tile.id.japanese.frame.castle_Golden_Carp.right);
	Order (ref i, ref _Tile.id.japanese.frame.torii.foot_Black);
	Order (ref i, ref _Tile.id.japanese.frame.torii.red.column);
	Order (ref i, ref _Tile.id.japanese.frame.torii.red.beam);
	Order (ref i, ref _Tile.id.japanese.frame.torii.red.forehead);
	Order (ref i, ref _Tile.id.japanese.frame.torii.red.top.black);
	Order (ref i, ref _Tile.id.japanese.frame.torii.foot_Grey);
	Order (ref i, ref _Tile.id.japanese.frame.torii.brown_A.column);
	Order (ref i, ref _Tile.id.japanese.frame.torii.brown_A.beam);
	Order (ref i, ref _Tile.id.japanese.frame.torii.brown_A.forehead);
	Order (ref i, ref _Tile.id.japanese.frame.torii.brown_A.top.black);
	Order (ref i, ref _Tile.id.japanese.frame.jinja.card.red);
	Order (ref i, ref _Tile.id.japanese.frame.jinja.card.green);
	Order (ref i, ref _Tile.id.japanese.frame.jinja.card.blue);
	Order (ref i, ref _Tile.id.japanese.frame.jinja.card.purple);
	Order (ref i, ref _Tile.id.japanese.frame.jinja.card.black);
	Order (ref i, ref _Tile.id.japanese.frame.jinja.stone_Light.grey.orange);
	Order (ref i, ref _Tile.id.japanese.frame.jinja.stone_Light.grey.blue);
	Order (ref i, ref _Tile.id.japanese.frame.jinja.board.brown_B);
	Order (ref i, ref _Tile.id.japanese.frame.jinja.hurdle.brown_B);
	Order (ref i, ref _Tile.id.japanese.frame.jinja.hurdle.red);
	Order (ref i, ref _Tile.id.japanese.frame.jinja.hemp_Rope.standard);
	Order (ref i, ref _Tile.id.japanese.frame.jinja.hemp_Rope.paper.single);
	Order (ref i, ref _Tile.id.japanese.frame.jinja.hemp_Rope.paper._double);
	Order (ref i, ref _Tile.id.japanese.frame.jinja.hemp_Rope.hemp_Scatter);
	Order (ref i, ref _Tile.id.japanese.frame.jinja.hemp_Rope.rope_Droop.brown_B);
	Order (ref i, ref _Tile.id.japanese.frame.jinja.hemp_Rope.rope_Droop.red);
	Order (ref i, ref _Tile.id.japanese.frame.jinja.paper.single);
	Order (ref i, ref _Tile.id.japanese.frame.jinja.paper._double);
	Order (ref i, ref _Tile.id.japanese.frame.jinja.hemp_Scatter);
	Order (ref i, ref _Tile.id.japanese.frame.jinja.rope_Droop.brown_B);
	Order (ref i, ref _Tile.id.japanese.frame.jinja.rope_Droop.red);
	Order (ref i, ref _Tile.id.japanese.frame.candle.red);
	Order (ref i, ref _Tile.id.japanese.frame.candle.white);
	// end is recorded before the hide entries, so those six entries sit after end but before all.
	// Anything added to the selectable frame range must go above this line. Anything added below
	// it lands only inside the all range.
	Set (ref _Tile.slot_Types [_Tile.slot_Type.japanese.frame].slot.end, i);

	// These hide entries are the left-facing partners of right-facing items above. The five dojo
	// wall variants come in the same order as the Order__Dojo__Wall calls, and
	// castle_Golden_Carp.left pairs with castle_Golden_Carp.right.
	Order (ref i, ref _Tile.id.japanese.frame.hide.dojo.wall.bottom.brown_B.left);
	Order (ref i, ref _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.middle.left);
	Order (ref i, ref _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.top.left);
	Order (ref i, ref _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.middle.left);
	Order (ref i, ref _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.top.left);
	Order (ref i, ref _Tile.id.japanese.frame.hide.castle_Golden_Carp.left);
	// all is given i after the six hide entries. For the frame category it therefore differs from
	// end by exactly those six Order calls.
	Set (ref _Tile.slot_Types [_Tile.slot_Type.japanese.frame].all, i);


	// The Japanese object block begins with the white maneki_Neko. Its icon and start Set calls
	// follow back to back with no Order between them, so both receive the same i.
	Order (ref i, ref _Tile.id.japanese._object.maneki_Neko.white);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.japanese._object].icon, i);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.japanese._object].slot.start, i);
	Order (ref i, ref _Tile.id.japanese._object.maneki_Neko.yellow);
	Order (ref i, ref _Tile.id.japanese._object.maneki_Neko.black);
	Order (ref i, ref _Tile.id.japanese._object.maneki_Neko.tokonyann);
	Order (ref i, ref _Tile.id.japanese._object.daruma.red);
	Order (ref i, ref _Tile.id.japanese._object.daruma.white);
	Order (ref i, ref _Tile.id.japanese._object.daruma.black);
	Order (ref i, ref _Tile.id.japanese._object.daruma.pink);
	Order (ref i, ref _Tile.id.japanese._object.zizou.small);
	Order (ref i, ref _Tile.id.japanese._object.zizou.middle_Standard);
	Order (ref i, ref _Tile.id.japanese._object.zizou.middle_Hat_Bamboo);
	Order (ref i, ref _Tile.id.japanese._object.zizou.family);
	// Each Order__Cushion_Kneel call makes 12 Order calls, one per colour listed in that helper.
	// The single and stack_Up variants together give 24.
	Order__Cushion_Kneel (ref i, ref _Tile.id.japanese._object.cushion_Kneel.single);
	Order__Cushion_Kneel (ref i, ref _Tile.id.japanese._object.cushion_Kneel.stack_Up);
	// Seven temple block colours are ordered right-facing here. Their left-facing partners come
	// after the object end Set, in the same colour order: brown_B_Light, brown_B, brown_B_Dark,
	// black, red, golden, pink.
	Order (ref i, ref _Tile.id.japanese._object.temple_Block.brown_B_Light.right);
	Order (ref i, ref _Tile.id.japanese._object.temple_Block.brown_B.right);
	Order (ref i, ref _Tile.id.japanese._object.temple_Block.brown_B_Dark.right);
	Order (ref i, ref _Tile.id.japanese._object.temple_Block.black.right);
	Order (ref i, ref _Tile.id.japanese._object.temple_Block.red.right);
	Order (ref i, ref _Tile.id.japanese._object.temple_Block.golden.right);
	Order (ref i, ref _Tile.id.japanese._object.temple_Block.pink.right);
	Order (ref i, ref _Tile.id.japanese._object.hang_Word.heart);
	Order (ref i, ref _Tile.id.japanese._object.hang_Word.skill);
	Order (ref i, ref _Tile.id.japanese._object.hang_Word.body);
	Order (ref i, ref _Tile.id.japanese._object.hang_Word.patience);
	// Four standard and four soul taiko variants follow, each as a single Order call, with the
	// standard ones first.
	Order (ref i, ref _Tile.id.japanese._object.taiko.standard.red_Orange_Red);
	Order (ref i, ref _Tile.id.japanese._object.taiko.standard.red_White_Red);
	Order (ref i, ref _Tile.id.japanese._object.taiko.standard.brown_B_White_Brown_B);
	Order (ref i, ref _Tile.id.japanese._object.taiko.standard.black_White_Brown_B);
	Order (ref i, ref _Tile.id.japanese._object.taiko.soul.red_White_Red);
	Order (ref i, ref _Tile.id.japanese._object.taiko.soul.brown_B_White_Brown_B);
	Order (ref i, ref _Tile.id.japanese._object.taiko.soul.black_White_Brown_B);
	Order (ref i, ref _Tile.id.japanese._object.taiko.soul.black_Red_Brown_B);
	Order (ref i, ref _Tile.id.japanese._object.lantern.standard.red);
	Order (ref i, ref _Tile.id.japanese._object.lantern.standard.white);
	Order (ref i, ref _Tile.id.japanese._object.lantern.standard.ornage_A);
	Order (ref i, ref _Tile.id.japanese._object.lantern.standard.ornage_B);
	Order (ref i, ref _Tile.id.japanese._object.lantern.standard.green_A);
	Order (ref i, ref _Tile.id.japanese._object.lantern.standard.blue_B);
	Order (ref i, ref _Tile.id.japanese._object.lantern.standard.purple_B);
	Order (ref i, ref _Tile.id.japanese._object.lantern.standard.pink_B);
	Order (ref i, ref _Tile.id.japanese._object.lantern.kaminarimon);
	// The pole and the colour streamer are ordered once each. The eight carp colours that follow
	// are the right-facing halves whose left halves appear in the hide section.
	Order (ref i, ref _Tile.id.japanese._object.flag_Carp.pole.yellow);
	Order (ref i, ref _Tile.id.japanese._object.flag_Carp._color.right);
	Order (ref i, ref _Tile.id.japanese._object.flag_Carp.carp.black.right);
	Order (ref i, ref _Tile.id.japanese._object.flag_Carp.carp.red.right);
	Order (ref i, ref _Tile.id.japanese._object.flag_Carp.carp.orange_B.right);
	Order (ref i, ref _Tile.id.japanese._object.flag_Carp.carp.yellow.right);
	Order (ref i, ref _Tile.id.japanese._object.flag_Carp.carp.green_A.right);
	Order (ref i, ref _Tile.id.japanese._object.flag_Carp.carp.blue_A.right);
	Order (ref i, ref _Tile.id.japanese._object.flag_Carp.carp.purple_B.right);
	Order (ref i, ref _Tile.id.japanese._object.flag_Carp.carp.pink_B.right);
	// The object end is given i before the hide entries, so the selectable range stops at the pink
	// carp.
	Set (ref _Tile.slot_Types [_Tile.slot_Type.japanese._object].slot.end, i);

	// Sixteen hide entries follow: seven temple block lefts, the colour streamer left, and eight
	// carp lefts, in the same order as their right-facing partners. The yellow pole has no hide
	// partner.
	Order (ref i, ref _Tile.id.japanese._object.hide.temple_Block.brown_B_Light.left);
	Order (ref i, ref _Tile.id.japanese._object.hide.temple_Block.brown_B.left);
	Order (ref i, ref _Tile.id.japanese._object.hide.temple_Block.brown_B_Dark.left);
	Order (ref i, ref _Tile.id.japanese._object.hide.temple_Block.black.left);
	Order (ref i, ref _Tile.id.japanese._object.hide.temple_Block.red.left);
	Order (ref i, ref _Tile.id.japanese._object.hide.temple_Block.golden.left);
	Order (ref i, ref _Tile.id.japanese._object.hide.temple_Block.pink.left);
	Order (ref i, ref _Tile.id.japanese._object.hide.flag_Carp._color.left);
	Order (ref i, ref _Tile.id.japanese._object.hide.flag_Carp.carp.black.left);
	Order (ref i, ref _Tile.id.japanese._object.hide.flag_Carp.carp.red.left);
	Order (ref i, ref _Tile.id.japanese._object.hide.flag_Carp.carp.orange_B.left);
	Order (ref i, ref _Tile.id.japanese._object.hide.flag_Carp.carp.yellow.left);
	Order (ref i, ref _Tile.id.japanese._object.hide.flag_Carp.carp.green_A.left);
	Order (ref i, ref _Tile.id.japanese._object.hide.flag_Carp.carp.blue_A.left);
	Order (ref i, ref _Tile.id.japanese._object.hide.flag_Carp.carp.purple_B.left);
	Order (ref i, ref _Tile.id.japanese._object.hide.flag_Carp.carp.pink_B.left);
	// The object all is given i after those sixteen hide entries.
	Set (ref _Tile.slot_Types [_Tile.slot_Type.japanese._object].all, i);


	// Candy land records start after its first ice cream (brown_B) and icon after its second
	// (pink_B). Those are two different points in the run.
	Order (ref i, ref _Tile.id.candy_Land.ice_Cream.brown_B);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.candy_Land].slot.start, i);
	Order (ref i, ref _Tile.id.candy_Land.ice_Cream.pink_B);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.candy_Land].icon, i);
	Order (ref i, ref _Tile.id.candy_Land.ice_Cream.green_A);
	Order (ref i, ref _Tile.id.candy_Land.ice_Cream.orange_B);
	Order (ref i, ref _Tile.id.candy_Land.ice_Cream.red);
	Order (ref i, ref _Tile.id.candy_Land.ice_Cream.blue_B);
	Order (ref i, ref _Tile.id.candy_Land.ice_Cream.purple_B);
	Order (ref i, ref _Tile.id.candy_Land.ice_Cream.grey);
	Order (ref i, ref _Tile.id.candy_Land.ice_Cream.white);
	Order (ref i, ref _Tile.id.candy_Land.ice_Cream_Cone);
	Order (ref i, ref _Tile.id.candy_Land.cake.cream.white);
	Order (ref i, ref _Tile.id.candy_Land.cake.cream.brown_B);
	Order (ref i, ref _Tile.id.candy_Land.cake.cream.pink_B);
	Order (ref i, ref _Tile.id.candy_Land.cake.cream.green_A);
	Order (ref i, ref _Tile.id.candy_Land.cake.bread.orange_B);
	Order (ref i, ref _Tile.id.candy_Land.cake.bread.brown_B_2);
	Order (ref i, ref _Tile.id.candy_Land.cake.bread.brown_B_3);
	Order (ref i, ref _Tile.id.candy_Land.cake.bread.red);
	Order (ref i, ref _Tile.id.candy_Land.cake.bread.orange_A);
	Order (ref i, ref _Tile.id.candy_Land.cake.bread.green_A);
	Order (ref i, ref _Tile.id.candy_Land.cake.bread.green_B);
	Order (ref i, ref _Tile.id.candy_Land.cake.bread.greenblue);
	Order (ref i, ref _Tile.id.candy_Land.cake.bread.blue_A);
	Order (ref i, ref _Tile.id.candy_Land.cake.bread.blue_B);
	Order (ref i, ref _Tile.id.candy_Land.cake.bread.purple_A);
	Order (ref i, ref _Tile.id.candy_Land.cake.bread.purple_B);
	Order (ref i, ref _Tile.id.candy_Land.cake.bread.pink_A);
	// Each Order__Candle_Birthday call makes four Order calls (pink_B, orange_B, blue_A, green_B).
	// Small and large together give 8.
	Order__Candle_Birthday (ref i, ref _Tile.id.candy_Land.candle.birthday.small);
	Order__Candle_Birthday (ref i, ref _Tile.id.candy_Land.candle.birthday.large);
	Order (ref i, ref _Tile.id.candy_Land.chocolate);
	// Candy land has no hide entries, so end and all are set back to back and get the same i. In
	// total the block makes 36 Order calls: 27 direct ones, 8 from the candle helper and 1 for
	// chocolate.
	Set (ref _Tile.slot_Types [_Tile.slot_Type.candy_Land].slot.end, i);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.candy_Land].all, i);


	// The fantasy block is ten treasure boxes, eight silver and two golden, each a single Order
	// call. start comes after the first one and icon after the second.
	Order (ref i, ref _Tile.id.fantasy.treasure_Box.silver.brown_B);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.fantasy].slot.start, i);
	Order (ref i, ref _Tile.id.fantasy.treasure_Box.silver.red);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.fantasy].icon, i);
	Order (ref i, ref _Tile.id.fantasy.treasure_Box.silver.orange_B);
	Order (ref i, ref _Tile.id.fantasy.treasure_Box.silver.green_B);
	Order (ref i, ref _Tile.id.fantasy.treasure_Box.silver.blue_B);
	Order (ref i, ref _Tile.id.fantasy.treasure_Box.silver.purple_B);
	Order (ref i, ref _Tile.id.fantasy.treasure_Box.silver.pink_B);
	Order (ref i, ref _Tile.id.fantasy.treasure_Box.silver.black);
	Order (ref i, ref _Tile.id.fantasy.treasure_Box.golden.red);
	Order (ref i, ref _Tile.id.fantasy.treasure_Box.golden.orange_B);
	// With no hide entries and no Order between them, fantasy's end and all receive the same i.
	Set (ref _Tile.slot_Types [_Tile.slot_Type.fantasy].slot.end, i);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.fantasy].all, i);


	// The digital block sets icon and start together after the white disc, so both share one i.
	Order (ref i, ref _Tile.id.digital.disc.white);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.digital].icon, i);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.digital].slot.start, i);
	Order (ref i, ref _Tile.id.digital.disc.yellow);
	Order (ref i, ref _Tile.id.digital.disc.green);
	Order (ref i, ref _Tile.id.digital.disc.blue);
	Order (ref i, ref _Tile.id.digital.disc.red);
	Order (ref i, ref _Tile.id.digital.disc.pink);
	Order (ref i, ref _Tile.id.digital.disc.purple);
	Order (ref i, ref _Tile.id.digital.disc.brown);
	Order (ref i, ref _Tile.id.digital.disc.black);
	// Each Order__Flappy_Disk call makes eight Order calls, one per colour. The two sizes give 16,
	// and with the nine discs the block totals 25.
	Order__Flappy_Disk (ref i, ref _Tile.id.digital.flappy_Disk.inch_35);
	Order__Flappy_Disk (ref i, ref _Tile.id.digital.flappy_Disk.inch_525);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.digital].slot.end, i);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.digital].all, i);


	// The "other" block's icon and start both take i right after the orange_B sand clock.
	Order (ref i, ref _Tile.id.other.sand_Clock.orange_B);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.other].icon, i);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.other].slot.start, i);
	Order (ref i, ref _Tile.id.other.sand_Clock.green_A);
	Order (ref i, ref _Tile.id.other.sand_Clock.blue_A);
	Order (ref i, ref _Tile.id.other.sand_Clock.pink);
	Order (ref i, ref _Tile.id.other.life_Buoy._1);
	Order (ref i, ref _Tile.id.other.life_Buoy._2);
	Order (ref i, ref _Tile.id.other.helm.brown_B);
	Order (ref i, ref _Tile.id.other.helm.black);
	Order (ref i, ref _Tile.id.other.anchor.black);
	Order (ref i, ref _Tile.id.other.cross.white);
	Order (ref i, ref _Tile.id.other.cross.brown_B);
	// The right side of the barber roller is the last selectable entry. Its left side is ordered
	// after end as a hide entry.
	Order (ref i, ref _Tile.id.other.barber_Roller.right);
	// end is set before the barber roller's left side, so that hide entry falls outside the
	// start-to-end span.
	Set (ref _Tile.slot_Types [_Tile.slot_Type.other].slot.end, i);

	Order (ref i, ref _Tile.id.other.hide.barber_Roller.left);
	// all is given i after the single hide entry, one Order call past end.
	Set (ref _Tile.slot_Types [_Tile.slot_Type.other].all, i);


	// The tourist train block has three single entries. icon and start share the i left after
	// station, and end and all share the i left after stop.
	Order (ref i, ref _Tile.id.tourist_Train.station);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.tourist_Train].icon, i);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.tourist_Train].slot.start, i);
	Order (ref i, ref _Tile.id.tourist_Train.track);
	Order (ref i, ref _Tile.id.tourist_Train.stop);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.tourist_Train].slot.end, i);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.tourist_Train].all, i);


	// The special block is two portal doors. icon and start are set after blue, and end and all
	// after green.
	Order (ref i, ref _Tile.id.special.portal_Door.blue);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.special].icon, i);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.special].slot.start, i);
	Order (ref i, ref _Tile.id.special.portal_Door.green);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.special].slot.end, i);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.special].all, i);


	
	// The block category's icon and start both follow the red solid block. The solid run has 16
	// colours in total.
	Order (ref i, ref _Tile.id.block._block.solid.red);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.block].icon, i);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.block].slot.start, i);
	Order (ref i, ref _Tile.id.block._block.solid.orange_A);
	Order (ref i, ref _Tile.id.block._block.solid.orange_B);
	Order (ref i, ref _Tile.id.block._block.solid.yellow);
	Order (ref i, ref _Tile.id.block._block.solid.green_A);
	Order (ref i, ref _Tile.id.block._block.solid.green_B);
	Order (ref i, ref _Tile.id.block._block.solid.greenblue);
	Order (ref i, ref _Tile.id.block._block.solid.blue_A);
	Order (ref i, ref _Tile.id.block._block.solid.blue_B);
	Order (ref i, ref _Tile.id.block._block.solid.purple_B);
	Order (ref i, ref _Tile.id.block._block.solid.pink_B);
	Order (ref i, ref _Tile.id.block._block.solid.brown_A);
	Order (ref i, ref _Tile.id.block._block.solid.brown_B);
	Order (ref i, ref _Tile.id.block._block.solid.black);
	Order (ref i, ref _Tile.id.block._block.solid.grey);
	Order (ref i, ref _Tile.id.block._block.solid.white);

	// The platform run has 14 colours, each a single Order call. Its colour list is not identical
	// to the solid run above.
	Order (ref i, ref _Tile.id.block._block.platform.red);
	Order (ref i, ref _Tile.id.block._block.platform.orange_A);
	Order (ref i, ref _Tile.id.block._block.platform.orange_B);
	Order (ref i, ref _Tile.id.block._block.platform.yellow);
	Order (ref i, ref _Tile.id.block._block.platform.green_A);
	Order (ref i, ref _Tile.id.block._block.platform.green_B);
	Order (ref i, ref _Tile.id.block._block.platform.blue_A);
	Order (ref i, ref _Tile.id.block._block.platform.blue_B);
	Order (ref i, ref _Tile.id.block._block.platform.purple_A);
	Order (ref i, ref _Tile.id.block._block.platform.pink_B);
	Order (ref i, ref _Tile.id.block._block.platform.brown_B);
	Order (ref i, ref _Tile.id.block._block.platform.black);
	Order (ref i, ref _Tile.id.block._block.platform.grey);
	Order (ref i, ref _Tile.id.block._block.platform.white);

	// Each Order__Cube call makes 50 Order calls (white, 16 colours × 3 shades, black), so the
	// four sizes produce 200. The whole block category makes 16 + 14 + 200 = 230 Order calls.
	Order__Cube (ref i, ref _Tile.id.block.cube.size_1);
	Order__Cube (ref i, ref _Tile.id.block.cube.size_2);
	Order__Cube (ref i, ref _Tile.id.block.cube.size_3);
	Order__Cube (ref i, ref _Tile.id.block.cube.size_4);


	// No hide entries follow the cubes, so the block category's end and all get the same i.
	Set (ref _Tile.slot_Types [_Tile.slot_Type.block].slot.end, i);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.block].all, i);


	// Red's five shades are written inline rather than through Order__Color_, so start can follow
	// _1 and icon can follow _3, which the helper would not allow.
	Order (ref i, ref _Tile.id.color.square.red._1);
	Set (ref _Tile.slot_Types [_Tile.slot_Type._color.square].slot.start, i);
	Order (ref i, ref _Tile.id.color.square.red._2);
	Order (ref i, ref _Tile.id.color.square.red._3);
	Set (ref _Tile.slot_Types [_Tile.slot_Type._color.square].icon, i);
	Order (ref i, ref _Tile.id.color.square.red._4);
	Order (ref i, ref _Tile.id.color.square.red._5);
	// The 14 colours from orange_A to brown_B each go through Order__Color_, giving 14 × 5 = 70
	// Order calls.
	Order__Color_ (ref i, ref _Tile.id.color.square.orange_A);
	Order__Color_ (ref i, ref _Tile.id.color.square.orange_B);
	Order__Color_ (ref i, ref _Tile.id.color.square.yellow);
	Order__Color_ (ref i, ref _Tile.id.color.square.green_A);
	Order__Color_ (ref i, ref _Tile.id.color.square.green_B);
	Order__Color_ (ref i, ref _Tile.id.color.square.greenblue);
	Order__Color_ (ref i, ref _Tile.id.color.square.blue_A);
	Order__Color_ (ref i, ref _Tile.id.color.square.blue_B);
	Order__Color_ (ref i, ref _Tile.id.color.square.purple_A);
	Order__Color_ (ref i, ref _Tile.id.color.square.purple_B);
	Order__Color_ (ref i, ref _Tile.id.color.square.pink_A);
	Order__Color_ (ref i, ref _Tile.id.color.square.pink_B);
	Order__Color_ (ref i, ref _Tile.id.color.square.brown_A);
	Order__Color_ (ref i, ref _Tile.id.color.square.brown_B);
	// The nine single entries from white to light purple complete the same sequence that
	// Order__Color produces: 5 red + 70 + 9 = 84 Order calls for the square set.
	Order (ref i, ref _Tile.id.color.square.white);
	Order (ref i, ref _Tile.id.color.square.grey._2);
	Order (ref i, ref _Tile.id.color.square.grey._3);
	Order (ref i, ref _Tile.id.color.square.grey._4);
	Order (ref i, ref _Tile.id.color.square.black);
	Order (ref i, ref _Tile.id.color.square.skin);
	Order (ref i, ref _Tile.id.color.square.light.green);
	Order (ref i, ref _Tile.id.color.square.light.blue);
	Order (ref i, ref _Tile.id.color.square.light.purple);
	// end and all both close the colour square category at the same i, since no hide entries
	// follow.
	Set (ref _Tile.slot_Types [_Tile.slot_Type._color.square].slot.end, i);
	Set (ref _Tile.slot_Types [_Tile.slot_Type._color.square].all, i);


	// Triangle a repeats the inline layout used for squares: start after red._1, icon after
	// red._3, then the same 84-call colour sequence.
	Order (ref i, ref _Tile.id.color.polygon.triangle.a.red._1);
	Set (ref _Tile.slot_Types [_Tile.slot_Type._color.polygon].slot.start, i);
	Order (ref i, ref _Tile.id.color.polygon.triangle.a.red._2);
	Order (ref i, ref _Tile.id.color.polygon.triangle.a.red._3);
	Set (ref _Tile.slot_Types [_Tile.slot_Type._color.polygon].icon, i);
	Order (ref i, ref _Tile.id.color.polygon.triangle.a.red._4);
	Order (ref i, ref _Tile.id.color.polygon.triangle.a.red._5);
	Order__Color_ (ref i, ref _Tile.id.color.polygon.triangle.a.orange_A);
	Order__Color_ (ref i, ref _Tile.id.color.polygon.triangle.a.orange_B);
	Order__Color_ (ref i, ref _Tile.id.color.polygon.triangle.a.yellow);
	Order__Color_ (ref i, ref _Tile.id.color.polygon.triangle.a.green_A);
	Order__Color_ (ref i, ref _Tile.id.color.polygon.triangle.a.green_B);
	Order__Color_ (ref i, ref _Tile.id.color.polygon.triangle.a.greenblue);
	Order__Color_ (ref i, ref _Tile.id.color.polygon.triangle.a.blue_A);
	Order__Color_ (ref i, ref _Tile.id.color.polygon.triangle.a.blue_B);
	Order__Color_ (ref i, ref _Tile.id.color.polygon.triangle.a.purple_A);
	Order__Color_ (ref i, ref _Tile.id.color.polygon.triangle.a.purple_B);
	Order__Color_ (ref i, ref _Tile.id.color.polygon.triangle.a.pink_A);
	Order__Color_ (ref i, ref _Tile.id.color.polygon.triangle.a.pink_B);
	Order__Color_ (ref i, ref _Tile.id.color.polygon.triangle.a.brown_A);
	Order__Color_ (ref i, ref _Tile.id.color.polygon.triangle.a.brown_B);
	Order (ref i, ref _Tile.id.color.polygon.triangle.a.white);
	Order (ref i, ref _Tile.id.color.polygon.triangle.a.grey._2);
	Order (ref i, ref _Tile.id.color.polygon.triangle.a.grey._3);
	Order (ref i, ref _Tile.id.color.polygon.triangle.a.grey._4);
	Order (ref i, ref _Tile.id.color.polygon.triangle.a.black);
	Order (ref i, ref _Tile.id.color.polygon.triangle.a.skin);
	Order (ref i, ref _Tile.id.color.polygon.triangle.a.light.green);
	Order (ref i, ref _Tile.id.color.polygon.triangle.a.light.blue);
	Order (ref i, ref _Tile.id.color.polygon.triangle.a.light.purple);
	// These eleven shapes each go through Order__Color, at 84 Order calls apiece, giving 924. With
	// triangle a the polygon category makes 1008 Order calls.
	Order__Color (ref i, ref _Tile.id.color.polygon.triangle.b);
	Order__Color (ref i, ref _Tile.id.color.polygon.triangle.c);
	Order__Color (ref i, ref _Tile.id.color.polygon.triangle.d);
	Order__Color (ref i, ref _Tile.id.color.polygon.circle);
	Order__Color (ref i, ref _Tile.id.color.polygon.circle_Quarter.a);
	Order__Color (ref i, ref _Tile.id.color.polygon.circle_Quarter.b);
	Order__Color (ref i, ref _Tile.id.color.polygon.circle_Quarter.c);
	Order__Color (ref i, ref _Tile.id.color.polygon.circle_Quarter.d);
	Order__Color (ref i, ref _Tile.id.color.polygon.rounded_Corner.a);
	Order__Color (ref i, ref _Tile.id.color.polygon.rounded_Corner.b);
	Order__Color (ref i, ref _Tile.id.color.polygon.rounded_Corner.c);
	Order__Color (ref i, ref _Tile.id.color.polygon.rounded_Corner.d);
	Set (ref _Tile.slot_Types [_Tile.slot_Type._color.polygon].slot.end, i);
	Set (ref _Tile.slot_Types [_Tile.slot_Type._color.polygon].all, i);


	// Black arabic digits run 1 to 9 and then 0, the same order Order__Text__Number__1_to_0 uses.
	// icon and start are both set after the 1.
	Order (ref i, ref _Tile.id.text.number.black.arabic._1);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.text.number].icon, i);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.text.number].slot.start, i);
	Order (ref i, ref _Tile.id.text.number.black.arabic._2);
	Order (ref i, ref _Tile.id.text.number.black.arabic._3);
	Order (ref i, ref _Tile.id.text.number.black.arabic._4);
	Order (ref i, ref _Tile.id.text.number.black.arabic._5);
	Order (ref i, ref _Tile.id.text.number.black.arabic._6);
	Order (ref i, ref _Tile.id.text.number.black.arabic._7);
	Order (ref i, ref _Tile.id.text.number.black.arabic._8);
	Order (ref i, ref _Tile.id.text.number.black.arabic._9);
	Order (ref i, ref _Tile.id.text.number.black.arabic._0);
	// Roman and Chinese numerals each take ten calls, 1 through 10, through
	// Order__Text__Number__1_to_10.
	Order__Text__Number__1_to_10 (ref i, ref _Tile.id.text.number.black.roman);
	Order__Text__Number__1_to_10 (ref i, ref _Tile.id.text.number.black.chinese);
	// The white set makes 30 Order calls (arabic, roman, chinese), so the number category totals
	// 10 + 20 + 30 = 60.
	Order__Text__Number (ref i, ref _Tile.id.text.number.white);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.text.number].slot.end, i);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.text.number].all, i);


	// The black capital A carries both icon and start for the English text category. Capitals B to
	// Z follow inline, giving 26 capitals.
	Order (ref i, ref _Tile.id.text.english.black.capital.a);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.text.english].icon, i);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.text.english].slot.start, i);
	Order (ref i, ref _Tile.id.text.english.black.capital.b);
	Order (ref i, ref _Tile.id.text.english.black.capital.c);
	Order (ref i, ref _Tile.id.text.english.black.capital.d);
	Order (ref i, ref _Tile.id.text.english.black.capital.e);
	Order (ref i, ref _Tile.id.text.english.black.capital.f);
	Order (ref i, ref _Tile.id.text.english.black.capital.g);
	Order (ref i, ref _Tile.id.text.english.black.capital.h);
	Order (ref i, ref _Tile.id.text.english.black.capital.i);
	Order (ref i, ref _Tile.id.text.english.black.capital.j);
	Order (ref i, ref _Tile.id.text.english.black.capital.k);
	Order (ref i, ref _Tile.id.text.english.black.capital.l);
	Order (ref i, ref _Tile.id.text.english.black.capital.m);
	Order (ref i, ref _Tile.id.text.english.black.capital.n);
	Order (ref i, ref _Tile.id.text.english.black.capital.o);
	Order (ref i, ref _Tile.id.text.english.black.capital.p);
	Order (ref i, ref _Tile.id.text.english.black.capital.q);
	Order (ref i, ref _Tile.id.text.english.black.capital.r);
	Order (ref i, ref _Tile.id.text.english.black.capital.s);
	Order (ref i, ref _Tile.id.text.english.black.capital.t);
	Order (ref i, ref _Tile.id.text.english.black.capital.u);
	Order (ref i, ref _Tile.id.text.english.black.capital.v);
	Order (ref i, ref _Tile.id.text.english.black.capital.w);
	Order (ref i, ref _Tile.id.text.english.black.capital.x);
	Order (ref i, ref _Tile.id.text.english.black.capital.y);
	Order (ref i, ref _Tile.id.text.english.black.capital.z);
	// Black small letters go through Order__Text__English, a to z, adding 26.
	Order__Text__English (ref i, ref _Tile.id.text.english.black.small);
	// Order__Text__English_ orders white capitals then white small letters, 52 calls, for an
	// English total of 104.
	Order__Text__English_ (ref i, ref _Tile.id.text.english.white);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.text.english].slot.end, i);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.text.english].all, i);


	// Black hiragana is written out inline: 73 Order calls from a to lyo, in the same order
	// Order__Text__Japanese uses. icon and start are both set after a.
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.a);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.text.japanese].icon, i);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.text.japanese].slot.start, i);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.i);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.u);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.e);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.o);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.ka);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.ki);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.ku);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.ke);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.ko);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.sa);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.si);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.su);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.se);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.so);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.ta);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.chi);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.tsu);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.te);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.to);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.na);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.ni);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.nu);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.ne);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.no);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.ha);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.hi);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.hu);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.he);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.ho);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.ma);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.mi);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.mu);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.me);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.mo);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.ya);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.yu);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.yo);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.ra);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.ri);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.ru);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.re);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.ro);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.wa);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.n);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.ga);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.gi);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.gu);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.ge);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.go);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.za);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.zi);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.zu);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.ze);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.zo);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.da);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.di);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.du);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.de);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.do_);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.ba);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.bi);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.bu);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.be);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.bo);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.pa);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.pi);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.pu);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.pe);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.po);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.lya);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.lyu);
	Order (ref i, ref _Tile.id.text.japanese.black.hiragana.lyo);
	// Black katakana goes through Order__Text__Japanese, adding another 73 calls in the same order
	// as the hiragana above.
	Order__Text__Japanese (ref i, ref _Tile.id.text.japanese.black.katakana);
	// White hiragana then white katakana, 146 calls through Order__Text__Japanese_, bring the
	// Japanese text category to 292.
	Order__Text__Japanese_ (ref i, ref _Tile.id.text.japanese.white);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.text.japanese].slot.end, i);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.text.japanese].all, i);


	// The black standard string sizes are inline so that start can follow size_1 and icon can
	// follow size_3.
	Order (ref i, ref _Tile.id.text.string_.standard.black.size_1);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.text._string].slot.start, i);
	Order (ref i, ref _Tile.id.text.string_.standard.black.size_2);
	Order (ref i, ref _Tile.id.text.string_.standard.black.size_3);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.text._string].icon, i);
	Order (ref i, ref _Tile.id.text.string_.standard.black.size_4);
	// The 13 standard colours and 2 outline variants each go through Order__Text__String, four
	// sizes apiece. That gives 60 calls, and 64 with the black sizes.
	Order__Text__String (ref i, ref _Tile.id.text.string_.standard.white);
	Order__Text__String (ref i, ref _Tile.id.text.string_.standard.red);
	Order__Text__String (ref i, ref _Tile.id.text.string_.standard.orange_A);
	Order__Text__String (ref i, ref _Tile.id.text.string_.standard.orange_B);
	Order__Text__String (ref i, ref _Tile.id.text.string_.standard.yellow);
	Order__Text__String (ref i, ref _Tile.id.text.string_.standard.green_A);
	Order__Text__String (ref i, ref _Tile.id.text.string_.standard.green_B);
	Order__Text__String (ref i, ref _Tile.id.text.string_.standard.blue_A);
	Order__Text__String (ref i, ref _Tile.id.text.string_.standard.blue_B);
	Order__Text__String (ref i, ref _Tile.id.text.string_.standard.purple);
	Order__Text__String (ref i, ref _Tile.id.text.string_.standard.pink);
	Order__Text__String (ref i, ref _Tile.id.text.string_.standard.brown_A);
	Order__Text__String (ref i, ref _Tile.id.text.string_.standard.brown_B);
	Order__Text__String (ref i, ref _Tile.id.text.string_.outline.white.black);
	Order__Text__String (ref i, ref _Tile.id.text.string_.outline.black.white);
	// This pair of Sets closes the final category. Whatever i holds after it is what the caller of
	// _Order gets back.
	Set (ref _Tile.slot_Types [_Tile.slot_Type.text._string].slot.end, i);
	Set (ref _Tile.slot_Types [_Tile.slot_Type.text._string].all, i);

	//================
	} 

	//==================== Sub ====================

	void Order__Dojo__Wall (
		ref int i,
		ref _Tile.Id.Japanese.Frame.Dojo.Wall_ Wall
	)
	{
		// The wall group is received by ref, so each member handed on to Order is the field inside
		// _Tile.id itself, reached through that alias. The order is standard first, then right.
		Order (ref i, ref Wall.standard);
		Order (ref i, ref Wall.right);
	}

	/// <summary>
	/// Expands one roof into three Order calls: left slope, plane, right slope. The black standard
	/// tile roof in _Order repeats this order by hand.
	/// </summary>
	void Order__Roof (
		ref int i,
		ref _Tile.Id.Japanese.Frame.Roof_ Roof
	)
	{
		Order (ref i, ref Roof.slope_Left);
		Order (ref i, ref Roof.plane);
		Order (ref i, ref Roof.slope_Right);
	}

	/// <summary>
	/// Makes twelve Order calls, one per cushion colour, in a fixed order. Changing it shifts every
	/// id that follows in the object category.
	/// </summary>
	void Order__Cushion_Kneel (
		ref int i,
		ref _Tile.Id.Japanese.Object.Cushion_Kneel_ Cushion_Kneel
	)
	{
		Order (ref i, ref Cushion_Kneel.red);
		Order (ref i, ref Cushion_Kneel.orange_A);
		Order (ref i, ref Cushion_Kneel.orange_B);
		Order (ref i, ref Cushion_Kneel.green_A);
		Order (ref i, ref Cushion_Kneel.green_B);
		Order (ref i, ref Cushion_Kneel.greenblue);
		Order (ref i, ref Cushion_Kneel.blue_B);
		Order (ref i, ref Cushion_Kneel.purple_B);
		Order (ref i, ref Cushion_Kneel.pink_B);
		Order (ref i, ref Cushion_Kneel.brown_B);
		Order (ref i, ref Cushion_Kneel.black);
		Order (ref i, ref Cushion_Kneel.grey);
	}

	/// <summary>
	/// Makes four Order calls, one per birthday candle colour, in the order pink_B, orange_B,
	/// blue_A, green_B.
	/// </summary>
	void Order__Candle_Birthday (
		ref int i,
		ref _Tile.Id.Candy_Land.Candle.Birthday_ Candle_Birthday
	)
	{
		Order (ref i, ref Candle_Birthday.pink_B);
		Order (ref i, ref Candle_Birthday.orange_B);
		Order (ref i, ref Candle_Birthday.blue_A);
		Order (ref i, ref Candle_Birthday.green_B);
	}

	/// <summary>
	/// Makes eight Order calls, one per floppy disk colour, from black through brown.
	/// </summary>
	void Order__Flappy_Disk (
		ref int i,
		ref _Tile.Id.Digital.Flappy_Disk_ Flappy_Disk
	)
	{
		Order (ref i, ref Flappy_Disk.black);
		Order (ref i, ref Flappy_Disk.red);
		Order (ref i, ref Flappy_Disk.orange);
		Order (ref i, ref Flappy_Disk.green);
		Order (ref i, ref Flappy_Disk.blue);
		Order (ref i, ref Flappy_Disk.purple);
		Order (ref i, ref Flappy_Disk.pink);
		Order (ref i, ref Flappy_Disk.brown);
	}

	/// <summary>
	/// White and black are single entries at the two ends. The 16 colours between them each expand
	/// to three shades through Order__Cube_. That is 1 + 48 + 1 = 50 Order calls per cube size.
	/// </summary>
	void Order__Cube (
		ref int i,
		ref _Tile.Id.Block._Cube_Color Cube_Color
	)
	{
		Order (ref i, ref Cube_Color.white);
		Order__Cube_ (ref i, ref Cube_Color.red);
		Order__Cube_ (ref i, ref Cube_Color.orange_A);
		Order__Cube_ (ref i, ref Cube_Color.orange_B);
		Order__Cube_ (ref i, ref Cube_Color.yellow);
		Order__Cube_ (ref i, ref Cube_Color.green_A);
		Order__Cube_ (ref i, ref Cube_Color.green_B);
		Order__Cube_ (ref i, ref Cube_Color.greenblue);
		Order__Cube_ (ref i, ref Cube_Color.blue_A);
		Order__Cube_ (ref i, ref Cube_Color.blue_B);
		Order__Cube_ (ref i, ref Cube_Color.purple_A);
		Order__Cube_ (ref i, ref Cube_Color.purple_B);
		Order__Cube_ (ref i, ref Cube_Color.pink_A);
		Order__Cube_ (ref i, ref Cube_Color.pink_B);
		Order__Cube_ (ref i, ref Cube_Color.brown_A);
		Order__Cube_ (ref i, ref Cube_Color.brown_B);
		Order__Cube_ (ref i, ref Cube_Color.grey);
		Order (ref i, ref Cube_Color.black);
	}
	
	/// <summary>
	/// Orders shades _2, _3 and _4 only. No _1 is passed here for cube colours.
	/// </summary>
	void Order__Cube_ (
		ref int i,
		ref _Tile.Id.Block._Cube Cube
	)
	{
		Order (ref i, ref Cube._2);
		Order (ref i, ref Cube._3);
		Order (ref i, ref Cube._4);
	}

	/// <summary>
	/// Runs 15 colours of five shades each through Order__Color_ (75 calls), then nine single
	/// entries from white to light purple, for 84 Order calls. The square and triangle a blocks in
	/// _Order repeat this same sequence inline.
	/// </summary>
	void Order__Color (
		ref int i,
		ref _Tile.Id.m_Color.Color_ Color_
	)
	{
		Order__Color_ (ref i, ref Color_.red);
		Order__Color_ (ref i, ref Color_.orange_A);
		Order__Color_ (ref i, ref Color_.orange_B);
		Order__Color_ (ref i, ref Color_.yellow);
		Order__Color_ (ref i, ref Color_.green_A);
		Order__Color_ (ref i, ref Color_.green_B);
		Order__Color_ (ref i, ref Color_.greenblue);
		Order__Color_ (ref i, ref Color_.blue_A);
		Order__Color_ (ref i, ref Color_.blue_B);
		Order__Color_ (ref i, ref Color_.purple_A);
		Order__Color_ (ref i, ref Color_.purple_B);
		Order__Color_ (ref i, ref Color_.pink_A);
		Order__Color_ (ref i, ref Color_.pink_B);
		Order__Color_ (ref i, ref Color_.brown_A);
		Order__Color_ (ref i, ref Color_.brown_B);
		Order (ref i, ref Color_.white);
		Order (ref i, ref Color_.grey._2);
		Order (ref i, ref Color_.grey._3);
		Order (ref i, ref Color_.grey._4);
		Order (ref i, ref Color_.black);
		Order (ref i, ref Color_.skin);
		Order (ref i, ref Color_.light.green);
		Order (ref i, ref Color_.light.blue);
		Order (ref i, ref Color_.light.purple);
	}

	/// <summary>
	/// Orders the five shades of one colour, _1 to _5, in ascending order.
	/// </summary>
	void Order__Color_ (
		ref int i,
		ref _Tile.Id.m_Color.Color__ Color_
	)
	{
		Order (ref i, ref Color_._1);
		Order (ref i, ref Color_._2);
		Order (ref i, ref Color_._3);
		Order (ref i, ref Color_._4);
		Order (ref i, ref Color_._5);
	}
	
	/// <summary>
	/// Orders arabic (ten, ending with 0), then roman and Chinese (ten each), for 30 Order calls.
	/// </summary>
	void Order__Text__Number (
		ref int i,
		ref _Tile.Id.Text.Number_ Number
	)
	{
		Order__Text__Number__1_to_0 (ref i, ref Number.arabic);
		Order__Text__Number__1_to_10 (ref i, ref Number.roman);
		Order__Text__Number__1_to_10 (ref i, ref Number.chinese);
	}

	/// <summary>
	/// Digits go 1 to 9 and then 0, so 0 takes the last of the ten positions.
	/// </summary>
	void Order__Text__Number__1_to_0 (
		ref int i,
		ref _Tile.Id.Text.Number._1_to_0 Number
	)
	{
		Order (ref i, ref Number._1);
		Order (ref i, ref Number._2);
		Order (ref i, ref Number._3);
		Order (ref i, ref Number._4);
		Order (ref i, ref Number._5);
		Order (ref i, ref Number._6);
		Order (ref i, ref Number._7);
		Order (ref i, ref Number._8);
		Order (ref i, ref Number._9);
		Order (ref i, ref Number._0);
	}

	/// <summary>
	/// Numerals go 1 to 10 in ascending order, ten Order calls.
	/// </summary>
	void Order__Text__Number__1_to_10 (
		ref int i,
		ref _Tile.Id.Text.Number._1_to_10 Number
	)
	{
		Order (ref i, ref Number._1);
		Order (ref i, ref Number._2);
		Order (ref i, ref Number._3);
		Order (ref i, ref Number._4);
		Order (ref i, ref Number._5);
		Order (ref i, ref Number._6);
		Order (ref i, ref Number._7);
		Order (ref i, ref Number._8);
		Order (ref i, ref Number._9);
		Order (ref i, ref Number._10);
	}

	/// <summary>
	/// Orders a to z, 26 calls. The same helper serves both capital and small groups.
	/// </summary>
	void Order__Text__English (
		ref int i,
		ref _Tile.Id.Text.English_ English
	)
	{
		Order (ref i, ref English.a);
		Order (ref i, ref English.b);
		Order (ref i, ref English.c);
		Order (ref i, ref English.d);
		Order (ref i, ref English.e);
		Order (ref i, ref English.f);
		Order (ref i, ref English.g);
		Order (ref i, ref English.h);
		Order (ref i, ref English.i);
		Order (ref i, ref English.j);
		Order (ref i, ref English.k);
		Order (ref i, ref English.l);
		Order (ref i, ref English.m);
		Order (ref i, ref English.n);
		Order (ref i, ref English.o);
		Order (ref i, ref English.p);
		Order (ref i, ref English.q);
		Order (ref i, ref English.r);
		Order (ref i, ref English.s);
		Order (ref i, ref English.t);
		Order (ref i, ref English.u);
		Order (ref i, ref English.v);
		Order (ref i, ref English.w);
		Order (ref i, ref English.x);
		Order (ref i, ref English.y);
		Order (ref i, ref English.z);
	}

	/// <summary>
	/// Capitals first, then small letters: 52 Order calls.
	/// </summary>
	void Order__Text__English_ (
		ref int i,
		ref _Tile.Id.Text.English__ English
	)
	{
		Order__Text__English (ref i, ref English.capital);
		Order__Text__English (ref i, ref English.small);
	}

	/// <summary>
	/// Orders 73 kana in a fixed sequence: the basic rows from a to n, then the voiced and
	/// half-voiced rows, then lya, lyu and lyo. The inline black hiragana run in _Order uses this
	/// same order.
	/// </summary>
	void Order__Text__Japanese (
		ref int i,
		ref _Tile.Id.Text.Japanese_ Japanese
	)
	{
		Order (ref i, ref Japanese.a);
		Order (ref i, ref Japanese.i);
		Order (ref i, ref Japanese.u);
		Order (ref i, ref Japanese.e);
		Order (ref i, ref Japanese.o);
		Order (ref i, ref Japanese.ka);
		Order (ref i, ref Japanese.ki);
		Order (ref i, ref Japanese.ku);
		Order (ref i, ref Japanese.ke);
		Order (ref i, ref Japanese.ko);
		Order (ref i, ref Japanese.sa);
		Order (ref i, ref Japanese.si);
		Order (ref i, ref Japanese.su);
		Order (ref i, ref Japanese.se);
		Order (ref i, ref Japanese.so);
		Order (ref i, ref Japanese.ta);
		Order (ref i, ref Japanese.chi);
		Order (ref i, ref Japanese.tsu);
		Order (ref i, ref Japanese.te);
		Order (ref i, ref Japanese.to);
		Order (ref i, ref Japanese.na);
		Order (ref i, ref Japanese.ni);
		Order (ref i, ref Japanese.nu);
		Order (ref i, ref Japanese.ne);
		Order (ref i, ref Japanese.no);
		Order (ref i, ref Japanese.ha);
		Order (ref i, ref Japanese.hi);
		Order (ref i, ref Japanese.hu);
		Order (ref i, ref Japanese.he);
		Order (ref i, ref Japanese.ho);
		Order (ref i, ref Japanese.ma);
		Order (ref i, ref Japanese.mi);
		Order (ref i, ref Japanese.mu);
		Order (ref i, ref Japanese.me);
		Order (ref i, ref Japanese.mo);
		Order (ref i, ref Japanese.ya);
		Order (ref i, ref Japanese.yu);
		Order (ref i, ref Japanese.yo);
		Order (ref i, ref Japanese.ra);
		Order (ref i, ref Japanese.ri);
		Order (ref i, ref Japanese.ru);
		Order (ref i, ref Japanese.re);
		Order (ref i, ref Japanese.ro);
		Order (ref i, ref Japanese.wa);
		Order (ref i, ref Japanese.n);
		Order (ref i, ref Japanese.ga);
		Order (ref i, ref Japanese.gi);
		Order (ref i, ref Japanese.gu);
		Order (ref i, ref Japanese.ge);
		Order (ref i, ref Japanese.go);
		Order (ref i, ref Japanese.za);
		Order (ref i, ref Japanese.zi);
		Order (ref i, ref Japanese.zu);
		Order (ref i, ref Japanese.ze);
		Order (ref i, ref Japanese.zo);
		Order (ref i, ref Japanese.da);
		Order (ref i, ref Japanese.di);
		Order (ref i, ref Japanese.du);
		Order (ref i, ref Japanese.de);
		Order (ref i, ref Japanese.do_);
		Order (ref i, ref Japanese.ba);
		Order (ref i, ref Japanese.bi);
		Order (ref i, ref Japanese.bu);
		Order (ref i, ref Japanese.be);
		Order (ref i, ref Japanese.bo);
		Order (ref i, ref Japanese.pa);
		Order (ref i, ref Japanese.pi);
		Order (ref i, ref Japanese.pu);
		Order (ref i, ref Japanese.pe);
		Order (ref i, ref Japanese.po);
		Order (ref i, ref Japanese.lya);
		Order (ref i, ref Japanese.lyu);
		Order (ref i, ref Japanese.lyo);
	}

	/// <summary>
	/// Hiragana first, then katakana, 146 Order calls through the helper above.
	/// </summary>
	void Order__Text__Japanese_ (
		ref int i,
		ref _Tile.Id.Text.Japanese__ Japanese
	)
	{
		Order__Text__Japanese (ref i, ref Japanese.hiragana);
		Order__Text__Japanese (ref i, ref Japanese.katakana);
	}
	
	/// <summary>
	/// Orders the four sizes of one string style, size_1 to size_4.
	/// </summary>
	void Order__Text__String (
		ref int i,
		ref _Tile.Id.Text.String__ String
	)
	{
		Order (ref i, ref String.size_1);
		Order (ref i, ref String.size_2);
		Order (ref i, ref String.size_3);
		Order (ref i, ref String.size_4);
	}
}
