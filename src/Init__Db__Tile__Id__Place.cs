/*
 * Numbers every placeable tile id in one fixed sequence: park, street, vehicle, school,
 * restaurant, food, drink, shop toy, shop table game, office, workshop, factory, then stage. One
 * integer counter is passed by reference through each Order call, and at chosen points its current
 * value goes to Set for each slot type's start, icon, end and all fields. The private helpers
 * unroll repeated groups, such as playground parts, conveyor pieces or trumpet colors, into the
 * same sequence. Two other shared helpers are reached through the _id component. Because the
 * counter is shared, a call's position decides the value that it and every later Set call see, so
 * the line order is the data.
 */
using UnityEngine;

/// <summary>
/// Keeps no state of its own except _id; _Order works only on the counter it is handed and on the
/// _Tile members it passes by reference to Order and Set.
/// </summary>
public class Init__Db__Tile__Id__Place : MyBehaviour
{
	/// <summary>
	/// Must be assigned before _Order runs. The playground helper calls _id.Order__Left_Right, and
	/// the drink hide block calls _id._nature.Order__Flowers. If this reference is missing, the run
	/// throws partway, after the earlier sections have already received their values.
	/// </summary>
	public Init__Db__Tile__Id _id;
	/// <summary>
	/// The caller supplies the starting counter and gets back the value left after the final stage
	/// entry, so numbering can carry on after this method. Each section follows one pattern: its
	/// first Order call, then slot.start, then its visible entries, then slot.end, then any hide
	/// entries, then all. The icon is taken at a point chosen per section. Adding an entry anywhere
	/// changes the position of everything after it, including the Set values of every later
	/// section.
	/// </summary>
	public void _Order(ref int i)
	{
		// Every section takes its slot.start value right after its first Order call, not before
		// it. So the start value is the counter as that first call leaves it, and the same holds
		// in all thirteen sections below.
		Order(ref i, ref _Tile.id.park.bench.plank.brown_B_Light__Black);
		// Set gets i by value, so it cannot change the counter. Two Set calls with no Order call
		// between them always receive the same number. Street, for example, gets identical icon
		// and slot.start values at its start, and park gets identical end and all values at its
		// end.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.park].slot.start, i);
		Order(ref i, ref _Tile.id.park.bench.plank.brown_B_Dark__Black);
		Order(ref i, ref _Tile.id.park.bench.plank.white);
		Order(ref i, ref _Tile.id.park.bench.standard.a.brown_B_Light);
		// The park icon is taken after the fourth park entry, standard.a brown_B_Light, not
		// together with slot.start. Park, food and drink take the icon a few entries into the
		// section, restaurant takes it after slot.end, and the other nine sections take it at the
		// same point as slot.start.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.park].icon, i);
		Order(ref i, ref _Tile.id.park.bench.standard.a.brown_B_Dark);
		Order(ref i, ref _Tile.id.park.bench.standard.a.white);
		Order(ref i, ref _Tile.id.park.bench.standard.b.brown_B_Light);
		Order(ref i, ref _Tile.id.park.bench.standard.b.brown_B_Dark);
		Order(ref i, ref _Tile.id.park.bench.standard.b.white);
		Order(ref i, ref _Tile.id.park.bench.standard.c.brown_B_Light);
		Order(ref i, ref _Tile.id.park.bench.standard.c.brown_B_Dark);
		Order(ref i, ref _Tile.id.park.bench.standard.c.white);
		Order(ref i, ref _Tile.id.park.bin.brown_B);
		Order(ref i, ref _Tile.id.park.bin.brown_A);
		Order(ref i, ref _Tile.id.park.bin.orange_A);
		Order(ref i, ref _Tile.id.park.bin.orange_B);
		Order(ref i, ref _Tile.id.park.bin.green_B);
		Order(ref i, ref _Tile.id.park.bin.blue_B);
		Order(ref i, ref _Tile.id.park.bin.purple_B);
		Order(ref i, ref _Tile.id.park.bin.pink_B);
		Order(ref i, ref _Tile.id.park.lamp.black.white);
		Order(ref i, ref _Tile.id.park.lamp.black.yellow);
		Order(ref i, ref _Tile.id.park.lamp.black.green);
		Order(ref i, ref _Tile.id.park.lamp.black.blue);
		// Each playground color expands through Order__Playground into seven single entries or
		// groups, plus fourteen groups handled by _id.Order__Left_Right. Reordering these four
		// colors therefore moves large blocks of the sequence at once.
		Order__Playground(ref i, ref _Tile.id.park.playground.orange_B);
		Order__Playground(ref i, ref _Tile.id.park.playground.green_A);
		Order__Playground(ref i, ref _Tile.id.park.playground.blue_A);
		Order__Playground(ref i, ref _Tile.id.park.playground.pink_A);
		Order(ref i, ref _Tile.id.park.swing.orange_B);
		Order(ref i, ref _Tile.id.park.swing.green_A);
		Order(ref i, ref _Tile.id.park.swing.blue_A);
		Order(ref i, ref _Tile.id.park.swing.pink);
		Order(ref i, ref _Tile.id.park.swing.brown_B_Light);
		Order(ref i, ref _Tile.id.park.swing.brown_B);
		Order(ref i, ref _Tile.id.park.swing.brown_B_Dark);
		Order(ref i, ref _Tile.id.park.swing.white);
		Order(ref i, ref _Tile.id.park.swing.red);
		Order(ref i, ref _Tile.id.park.swing.black);
		Order(ref i, ref _Tile.id.park.column.vertical.white);
		Order(ref i, ref _Tile.id.park.column.vertical.grey);
		Order(ref i, ref _Tile.id.park.column.vertical.yellow);
		Order(ref i, ref _Tile.id.park.column.vertical.orange_A);
		Order(ref i, ref _Tile.id.park.column.vertical.pink_B);
		Order(ref i, ref _Tile.id.park.column.vertical.black);
		Order(ref i, ref _Tile.id.park.column.horizontal.white);
		Order(ref i, ref _Tile.id.park.column.horizontal.grey);
		Order(ref i, ref _Tile.id.park.column.horizontal.yellow);
		Order(ref i, ref _Tile.id.park.column.horizontal.orange_A);
		Order(ref i, ref _Tile.id.park.column.horizontal.pink_B);
		Order(ref i, ref _Tile.id.park.column.horizontal.black);
		Order(ref i, ref _Tile.id.park.pinwheel.color);
		Order(ref i, ref _Tile.id.park.pinwheel.red);
		Order(ref i, ref _Tile.id.park.pinwheel.orange);
		Order(ref i, ref _Tile.id.park.pinwheel.green);
		Order(ref i, ref _Tile.id.park.pinwheel.blue);
		Order(ref i, ref _Tile.id.park.pinwheel.purple);
		Order(ref i, ref _Tile.id.park.pinwheel.pink);
		// Park has no hide entries, so nothing runs between this Set and the next one, and end and
		// all receive the same counter value. Sections that do have hide entries place them
		// exactly between these two Set calls.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.park].slot.end, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.park].all, i);

		// traffic_Lights comes first in the street section, and both the street icon and
		// slot.start are taken right after it. The two values are therefore equal.
		Order(ref i, ref _Tile.id.street.traffic_Lights);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.street].icon, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.street].slot.start, i);
		Order(ref i, ref _Tile.id.street.traffic_Pole);
		// railing.standard and railing.right are visible here; the matching railing.left is
		// ordered in the street hide block after slot.end.
		Order(ref i, ref _Tile.id.street.railing.standard);
		Order(ref i, ref _Tile.id.street.railing.right);
		Order(ref i, ref _Tile.id.street.light.yellow.black);
		Order(ref i, ref _Tile.id.street.light.yellow.orange_A);
		Order(ref i, ref _Tile.id.street.light.yellow.orange_B);
		Order(ref i, ref _Tile.id.street.light.yellow.green_B);
		Order(ref i, ref _Tile.id.street.light.yellow.blue_B);
		Order(ref i, ref _Tile.id.street.light.yellow.purple_B);
		Order(ref i, ref _Tile.id.street.light.yellow.pink_B);
		Order(ref i, ref _Tile.id.street.light.yellow.white);
		Order(ref i, ref _Tile.id.street.light.white.black);
		Order(ref i, ref _Tile.id.street.light.white.orange_A);
		Order(ref i, ref _Tile.id.street.light.white.orange_B);
		Order(ref i, ref _Tile.id.street.light.white.green_B);
		Order(ref i, ref _Tile.id.street.light.white.blue_B);
		Order(ref i, ref _Tile.id.street.light.white.purple_B);
		Order(ref i, ref _Tile.id.street.light.white.pink_B);
		Order(ref i, ref _Tile.id.street.light.white.white);
		Order(ref i, ref _Tile.id.street.postbox._b.red);
		Order(ref i, ref _Tile.id.street.postbox._b.green);
		Order(ref i, ref _Tile.id.street.postbox._b.pink);
		Order(ref i, ref _Tile.id.street.postbox._a.red);
		Order(ref i, ref _Tile.id.street.postbox._a.pink);
		Order(ref i, ref _Tile.id.street.telephone_Booth.red);
		Order(ref i, ref _Tile.id.street.telephone_Booth.orange_A);
		Order(ref i, ref _Tile.id.street.telephone_Booth.orange_B);
		Order(ref i, ref _Tile.id.street.telephone_Booth.green_A);
		Order(ref i, ref _Tile.id.street.telephone_Booth.blue_B);
		Order(ref i, ref _Tile.id.street.telephone_Booth.purple_B);
		Order(ref i, ref _Tile.id.street.telephone_Booth.pink_B);
		Order(ref i, ref _Tile.id.street.telephone_Booth.brown_B);
		Order(ref i, ref _Tile.id.street.telephone_Booth.brown_A);
		Order(ref i, ref _Tile.id.street.telephone_Booth.black);
		Order(ref i, ref _Tile.id.street.telephone_Booth.white);
		Order(ref i, ref _Tile.id.street.hydrant.red);
		Order(ref i, ref _Tile.id.street.hydrant.orange_B);
		Order(ref i, ref _Tile.id.street.hydrant.orange_A);
		Order(ref i, ref _Tile.id.street.hydrant.green_B);
		Order(ref i, ref _Tile.id.street.hydrant.blue_B);
		Order(ref i, ref _Tile.id.street.hydrant.purple_B);
		Order(ref i, ref _Tile.id.street.hydrant.pink_B);
		Order(ref i, ref _Tile.id.street.hydrant.brown_B);
		Order(ref i, ref _Tile.id.street.hydrant.grey);
		Order(ref i, ref _Tile.id.street.hydrant.black);
		Order(ref i, ref _Tile.id.street.bin.orange_A);
		Order(ref i, ref _Tile.id.street.bin.orange_B);
		Order(ref i, ref _Tile.id.street.bin.red);
		Order(ref i, ref _Tile.id.street.bin.green_B);
		Order(ref i, ref _Tile.id.street.bin.blue_B);
		Order(ref i, ref _Tile.id.street.bin.pink_B);
		Order(ref i, ref _Tile.id.street.bin.brown_B);
		Order(ref i, ref _Tile.id.street.bin.black);
		Order(ref i, ref _Tile.id.street.bin.white);
		Order(ref i, ref _Tile.id.street.traffic_Cone.red);
		Order(ref i, ref _Tile.id.street.traffic_Cone.orange);
		Order(ref i, ref _Tile.id.street.traffic_Cone.yellow);
		Order(ref i, ref _Tile.id.street.traffic_Cone.pink);
		// Street has one hide entry, railing.left, ordered between slot.end and all. The all value
		// therefore reflects one more call than end does.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.street].slot.end, i);
		Order(ref i, ref _Tile.id.street.hide.railing.left);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.street].all, i);

		// The vehicle section starts with bicycle.red and takes icon and slot.start after it. It
		// has no hide block, so its end and all values coincide.
		Order(ref i, ref _Tile.id.vehicle.bicycle.red);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.vehicle].icon, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.vehicle].slot.start, i);
		Order(ref i, ref _Tile.id.vehicle.bicycle.orange_B);
		Order(ref i, ref _Tile.id.vehicle.bicycle.blue_B);
		Order(ref i, ref _Tile.id.vehicle.bicycle.yellow);
		Order(ref i, ref _Tile.id.vehicle.bicycle.green_Light);
		Order(ref i, ref _Tile.id.vehicle.bicycle.blue_Light);
		Order(ref i, ref _Tile.id.vehicle.bicycle.purple_B);
		Order(ref i, ref _Tile.id.vehicle.bicycle.pink_A);
		Order(ref i, ref _Tile.id.vehicle.bicycle.white);
		Order(ref i, ref _Tile.id.vehicle.bicycle.golden);
		Order(ref i, ref _Tile.id.vehicle.bicycle.black);
		Order(ref i, ref _Tile.id.vehicle.motorcycle.red);
		Order(ref i, ref _Tile.id.vehicle.motorcycle.orange_A);
		Order(ref i, ref _Tile.id.vehicle.motorcycle.yellow);
		Order(ref i, ref _Tile.id.vehicle.motorcycle.green_B);
		Order(ref i, ref _Tile.id.vehicle.motorcycle.blue_B);
		Order(ref i, ref _Tile.id.vehicle.motorcycle.purple_B);
		Order(ref i, ref _Tile.id.vehicle.motorcycle.pink_A);
		Order(ref i, ref _Tile.id.vehicle.motorcycle.white);
		Order(ref i, ref _Tile.id.vehicle.motorcycle.black);
		Order(ref i, ref _Tile.id.vehicle.car.red);
		Order(ref i, ref _Tile.id.vehicle.car.blue_B);
		Order(ref i, ref _Tile.id.vehicle.car.green_B);
		Order(ref i, ref _Tile.id.vehicle.car.pink_A);
		// No Order call separates these two Set calls, so vehicle end and all receive the same
		// value.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.vehicle].slot.end, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.vehicle].all, i);

		// School starts with blackboard.black and takes icon and slot.start right after it.
		Order(ref i, ref _Tile.id.school.blackboard.black);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.school].icon, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.school].slot.start, i);
		Order(ref i, ref _Tile.id.school.blackboard.green);
		// Tables come as a/b pairs per color, in the order brown_B, orange_B, green_A, blue_A,
		// pink_B. The chair colors below use this same order.
		Order(ref i, ref _Tile.id.school.table.brown_B.a);
		Order(ref i, ref _Tile.id.school.table.brown_B.b);
		Order(ref i, ref _Tile.id.school.table.orange_B.a);
		Order(ref i, ref _Tile.id.school.table.orange_B.b);
		Order(ref i, ref _Tile.id.school.table.green_A.a);
		Order(ref i, ref _Tile.id.school.table.green_A.b);
		Order(ref i, ref _Tile.id.school.table.blue_A.a);
		Order(ref i, ref _Tile.id.school.table.blue_A.b);
		Order(ref i, ref _Tile.id.school.table.pink_B.a);
		Order(ref i, ref _Tile.id.school.table.pink_B.b);
		// Each chair color is ordered as a right/front pair. The left member of each color is kept
		// for the hide block after slot.end, in the same color order.
		Order(ref i, ref _Tile.id.school.chair.brown_B.right);
		Order(ref i, ref _Tile.id.school.chair.brown_B.front);
		Order(ref i, ref _Tile.id.school.chair.orange_B.right);
		Order(ref i, ref _Tile.id.school.chair.orange_B.front);
		Order(ref i, ref _Tile.id.school.chair.green_A.right);
		Order(ref i, ref _Tile.id.school.chair.green_A.front);
		Order(ref i, ref _Tile.id.school.chair.blue_A.right);
		Order(ref i, ref _Tile.id.school.chair.blue_A.front);
		Order(ref i, ref _Tile.id.school.chair.pink_B.right);
		Order(ref i, ref _Tile.id.school.chair.pink_B.front);
		Order(ref i, ref _Tile.id.school.fan_Ceiling);
		Order(ref i, ref _Tile.id.school.compass.white);
		Order(ref i, ref _Tile.id.school.compass.grey);
		Order(ref i, ref _Tile.id.school.compass.black);
		Order(ref i, ref _Tile.id.school.compass.brown_B);
		Order(ref i, ref _Tile.id.school.compass.yellow);
		Order(ref i, ref _Tile.id.school.compass.red);
		Order(ref i, ref _Tile.id.school.compass.blue_A);
		Order(ref i, ref _Tile.id.school.compass.pink);
		Order(ref i, ref _Tile.id.school.inertia_Ball.brown_B_Light);
		Order(ref i, ref _Tile.id.school.inertia_Ball.brown_B);
		Order(ref i, ref _Tile.id.school.inertia_Ball.brown_B_Dark);
		Order(ref i, ref _Tile.id.school.inertia_Ball.black);
		Order(ref i, ref _Tile.id.school.inertia_Ball.white);
		Order(ref i, ref _Tile.id.school.inertia_Ball.red);
		Order(ref i, ref _Tile.id.school.inertia_Ball.orange_A);
		Order(ref i, ref _Tile.id.school.inertia_Ball.orange_B);
		Order(ref i, ref _Tile.id.school.inertia_Ball.green_A);
		Order(ref i, ref _Tile.id.school.inertia_Ball.green_B);
		Order(ref i, ref _Tile.id.school.inertia_Ball.greenblue);
		Order(ref i, ref _Tile.id.school.inertia_Ball.blue_A);
		Order(ref i, ref _Tile.id.school.inertia_Ball.blue_B);
		Order(ref i, ref _Tile.id.school.inertia_Ball.purple_B);
		Order(ref i, ref _Tile.id.school.inertia_Ball.pink_A);
		Order(ref i, ref _Tile.id.school.eye_Test_Paper);
		// eye_Test_Paper is the last visible school entry. The five hide chairs that follow come
		// after slot.end and before all.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.school].slot.end, i);
		Order(ref i, ref _Tile.id.school.hide.chair.brown_B.left);
		Order(ref i, ref _Tile.id.school.hide.chair.orange_B.left);
		Order(ref i, ref _Tile.id.school.hide.chair.green_A.left);
		Order(ref i, ref _Tile.id.school.hide.chair.blue_A.left);
		Order(ref i, ref _Tile.id.school.hide.chair.pink_B.left);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.school].all, i);

		// Restaurant takes slot.start after its first entry, but takes no icon here. Its icon is
		// set later, inside the hide block.
		Order(ref i, ref _Tile.id.restaurant.menu_Outdoor.brown_B_Light.standard.right);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.restaurant].slot.start, i);
		// The outdoor menus alternate standard and _color for each of the three browns, all facing
		// right. Their left counterparts are listed in the same order in the hide block.
		Order(ref i, ref _Tile.id.restaurant.menu_Outdoor.brown_B_Light._color.right);
		Order(ref i, ref _Tile.id.restaurant.menu_Outdoor.brown_B_Middle.standard.right);
		Order(ref i, ref _Tile.id.restaurant.menu_Outdoor.brown_B_Middle._color.right);
		Order(ref i, ref _Tile.id.restaurant.menu_Outdoor.brown_B_Dark.standard.right);
		Order(ref i, ref _Tile.id.restaurant.menu_Outdoor.brown_B_Dark._color.right);
		Order(ref i, ref _Tile.id.restaurant.easy_Roll_Banner.japanese.onigiri);
		Order(ref i, ref _Tile.id.restaurant.easy_Roll_Banner.japanese.salmon);
		Order(ref i, ref _Tile.id.restaurant.easy_Roll_Banner.japanese.flower);
		Order(ref i, ref _Tile.id.restaurant.table.red);
		Order(ref i, ref _Tile.id.restaurant.table.orange_B);
		Order(ref i, ref _Tile.id.restaurant.table.green_A);
		Order(ref i, ref _Tile.id.restaurant.table.green_B);
		Order(ref i, ref _Tile.id.restaurant.table.blue_B);
		Order(ref i, ref _Tile.id.restaurant.table.purple_B);
		Order(ref i, ref _Tile.id.restaurant.table.pink_B);
		Order(ref i, ref _Tile.id.restaurant.table.brown_B);
		Order(ref i, ref _Tile.id.restaurant.table.white);
		Order(ref i, ref _Tile.id.restaurant.sofa.red.right);
		Order(ref i, ref _Tile.id.restaurant.sofa.red.front);
		Order(ref i, ref _Tile.id.restaurant.sofa.orange_B.right);
		Order(ref i, ref _Tile.id.restaurant.sofa.orange_B.front);
		Order(ref i, ref _Tile.id.restaurant.sofa.green_A.right);
		Order(ref i, ref _Tile.id.restaurant.sofa.green_A.front);
		Order(ref i, ref _Tile.id.restaurant.sofa.green_B.right);
		Order(ref i, ref _Tile.id.restaurant.sofa.green_B.front);
		Order(ref i, ref _Tile.id.restaurant.sofa.blue_B.right);
		Order(ref i, ref _Tile.id.restaurant.sofa.blue_B.front);
		Order(ref i, ref _Tile.id.restaurant.sofa.purple_B.right);
		Order(ref i, ref _Tile.id.restaurant.sofa.purple_B.front);
		Order(ref i, ref _Tile.id.restaurant.sofa.pink_B.right);
		Order(ref i, ref _Tile.id.restaurant.sofa.pink_B.front);
		Order(ref i, ref _Tile.id.restaurant.sofa.brown_B.right);
		Order(ref i, ref _Tile.id.restaurant.sofa.brown_B.front);
		Order(ref i, ref _Tile.id.restaurant.sofa.white.right);
		Order(ref i, ref _Tile.id.restaurant.sofa.white.front);
		Order(ref i, ref _Tile.id.restaurant.vending_Machine.coca_Cola);
		Order(ref i, ref _Tile.id.restaurant.vending_Machine.pepsi);
		Order(ref i, ref _Tile.id.restaurant.vending_Machine.vita);
		// Order__Beer_Case unrolls each color into empty, green beer and yellow beer. That makes
		// three calls per case and twelve for the four colors.
		Order__Beer_Case(ref i, ref _Tile.id.restaurant.beer_Case.red);
		Order__Beer_Case(ref i, ref _Tile.id.restaurant.beer_Case.orange_B);
		Order__Beer_Case(ref i, ref _Tile.id.restaurant.beer_Case.green_B);
		Order__Beer_Case(ref i, ref _Tile.id.restaurant.beer_Case.blue_B);
		// Restaurant slot.end is taken after the last beer case. Everything after it up to all is
		// a hide entry.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.restaurant].slot.end, i);
		// The left outdoor menus mirror the right ones above in the same brown and standard/_color
		// order. Each sofa color's left member follows, in the same color order as the visible
		// sofas.
		Order(ref i, ref _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Light.standard.left);
		Order(ref i, ref _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Light._color.left);
		Order(ref i, ref _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Middle.standard.left);
		Order(ref i, ref _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Middle._color.left);
		// The restaurant icon is taken here, after the fourth hide entry and after slot.end. Every
		// other section takes its icon between its slot.start and slot.end calls.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.restaurant].icon, i);
		Order(ref i, ref _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Dark.standard.left);
		Order(ref i, ref _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Dark._color.left);
		Order(ref i, ref _Tile.id.restaurant.hide.sofa.red.left);
		Order(ref i, ref _Tile.id.restaurant.hide.sofa.orange_B.left);
		Order(ref i, ref _Tile.id.restaurant.hide.sofa.green_A.left);
		Order(ref i, ref _Tile.id.restaurant.hide.sofa.green_B.left);
		Order(ref i, ref _Tile.id.restaurant.hide.sofa.blue_B.left);
		Order(ref i, ref _Tile.id.restaurant.hide.sofa.purple_B.left);
		Order(ref i, ref _Tile.id.restaurant.hide.sofa.pink_B.left);
		Order(ref i, ref _Tile.id.restaurant.hide.sofa.brown_B.left);
		Order(ref i, ref _Tile.id.restaurant.hide.sofa.white.left);
		// Restaurant all covers the visible entries plus the six hide menus and nine hide sofas.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.restaurant].all, i);

		// Food takes slot.start after the first rice bowl; its icon comes later.
		Order(ref i, ref _Tile.id.food.rice.bowl.grey);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.food].slot.start, i);
		Order(ref i, ref _Tile.id.food.rice.bowl.orange_B);
		Order(ref i, ref _Tile.id.food.rice.bowl.green_A);
		Order(ref i, ref _Tile.id.food.rice.bowl.blue_A);
		Order(ref i, ref _Tile.id.food.rice.bowl.pink);
		Order(ref i, ref _Tile.id.food.rice.curry_Omelet);
		Order(ref i, ref _Tile.id.food.rice.tomato_Sauce);
		Order(ref i, ref _Tile.id.food.rice.curry);
		Order(ref i, ref _Tile.id.food.turkey);
		// The food icon is taken after turkey, the ninth food entry: five rice bowls, three rice
		// dishes, then turkey.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.food].icon, i);
		Order(ref i, ref _Tile.id.food.fast_Food);
		Order(ref i, ref _Tile.id.food.red_Bean_Bun);
		Order(ref i, ref _Tile.id.food.bread);
		Order(ref i, ref _Tile.id.food.cake.birthday.pink);
		Order(ref i, ref _Tile.id.food.watermelon);
		Order(ref i, ref _Tile.id.food.japanese.onigiri);
		Order(ref i, ref _Tile.id.food.japanese.dango_Pink_White_Green);
		Order(ref i, ref _Tile.id.food.japanese.sushi.salmon);
		Order(ref i, ref _Tile.id.food.japanese.sushi.maguro);
		Order(ref i, ref _Tile.id.food.japanese.sushi.hirame);
		Order(ref i, ref _Tile.id.food.japanese.sushi.aobudai);
		Order(ref i, ref _Tile.id.food.japanese.sushi.unagi);
		Order(ref i, ref _Tile.id.food.japanese.sushi.tamago);
		Order(ref i, ref _Tile.id.food.japanese.sushi.tako);
		Order(ref i, ref _Tile.id.food.japanese.sushi.kanikama);
		Order(ref i, ref _Tile.id.food.japanese.sushi.abocado);
		Order(ref i, ref _Tile.id.food.japanese.sushi.gunkan);
		Order(ref i, ref _Tile.id.food.japanese.sushi.flower);
		Order(ref i, ref _Tile.id.food.japanese.sushi.hoso_Green);
		Order(ref i, ref _Tile.id.food.japanese.sushi.hoso_Red);
		Order(ref i, ref _Tile.id.food.japanese.sushi.hoso_Brown);
		Order(ref i, ref _Tile.id.food.japanese.sushi.hoso_Tamago);
		// Food has no hide block, so its end and all receive the same counter value.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.food].slot.end, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.food].all, i);

		// Drink takes slot.start after the first mug entry and its icon after the second one,
		// hot_Right. That makes it one of the sections whose icon and start differ.
		Order(ref i, ref _Tile.id.drink.cup.mug.white.right);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.drink].slot.start, i);
		Order(ref i, ref _Tile.id.drink.cup.mug.white.hot_Right);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.drink].icon, i);
		Order(ref i, ref _Tile.id.drink.cup.tea.white.right);
		Order(ref i, ref _Tile.id.drink.cup.tea.white.hot_Right);
		Order(ref i, ref _Tile.id.drink.cup.eastern.standard);
		Order(ref i, ref _Tile.id.drink.cup.eastern.hot);
		Order(ref i, ref _Tile.id.drink.cup.glass_Long.blue_A);
		Order(ref i, ref _Tile.id.drink.cup.glass_Long.white);
		Order(ref i, ref _Tile.id.drink.cup.glass_Long.brown_B);
		Order(ref i, ref _Tile.id.drink.cup.glass_Long.red);
		Order(ref i, ref _Tile.id.drink.cup.glass_Long.orange_B);
		Order(ref i, ref _Tile.id.drink.cup.glass_Long.yellow);
		Order(ref i, ref _Tile.id.drink.cup.glass_Long.green_A);
		Order(ref i, ref _Tile.id.drink.cup.glass_Long.purple_B);
		Order(ref i, ref _Tile.id.drink.cup.beer.right);
		Order(ref i, ref _Tile.id.drink.cup.glass_Wine.red_Dark);
		Order(ref i, ref _Tile.id.drink.cup.glass_Wine.red);
		Order(ref i, ref _Tile.id.drink.cup.glass_Wine.orange_B);
		Order(ref i, ref _Tile.id.drink.cup.glass_Wine.yellow);
		Order(ref i, ref _Tile.id.drink.cup.glass_Wine.green_A);
		Order(ref i, ref _Tile.id.drink.cup.glass_Wine.purple_B);
		Order(ref i, ref _Tile.id.drink.cup.glass_Juice.red);
		Order(ref i, ref _Tile.id.drink.cup.glass_Juice.orange_B);
		Order(ref i, ref _Tile.id.drink.cup.glass_Juice.yellow);
		Order(ref i, ref _Tile.id.drink.cup.glass_Juice.green_A);
		Order(ref i, ref _Tile.id.drink.cup.glass_Juice.purple_B);
		// The cartons are visible facing left, the opposite of the cups, which are visible facing
		// right. The hide block therefore lists the carton right variants.
		Order(ref i, ref _Tile.id.drink.carton.rectangle.milk.left);
		Order(ref i, ref _Tile.id.drink.carton.rectangle.lemon_Tea.left);
		Order(ref i, ref _Tile.id.drink.bottle.wine.green_B_White);
		Order(ref i, ref _Tile.id.drink.bottle.wine.brown_B_Brown_A);
		Order(ref i, ref _Tile.id.drink.bottle.wine.red_Dark_Brown_B);
		Order(ref i, ref _Tile.id.drink.bottle.wine.yellow_Black);
		Order(ref i, ref _Tile.id.drink.bottle.wine.yellow_Black_White);
		// Drink slot.end is taken after the last wine bottle. The large hide block that follows
		// mixes plain Order calls with flower groups, and all of it lands before drink all.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.drink].slot.end, i);
		// The hide mug entries are the left forms of the visible right mugs. Each mug, tea cup and
		// beer cup also carries flower groups for its right and left sides.
		Order(ref i, ref _Tile.id.drink.hide.cup.mug.white.left);
		Order(ref i, ref _Tile.id.drink.hide.cup.mug.white.hot_Left);
		// These flower groups are unrolled by _id._nature.Order__Flowers, not by Order. How many
		// positions they take depends on that helper, and _id must be assigned for this line to
		// run.
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.mug.white._right.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.mug.white._left.flowers);
		Order(ref i, ref _Tile.id.drink.hide.cup.tea.white.left);
		Order(ref i, ref _Tile.id.drink.hide.cup.tea.white.hot_Left);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.tea.white._right.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.tea.white._left.flowers);
		// The eastern cup and each glass, wine glass, juice glass and wine bottle get one flower
		// group each. They follow the same color order as their visible entries above.
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.eastern.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.glass_Long.blue_A.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.glass_Long.white.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.glass_Long.brown_B.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.glass_Long.red.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.glass_Long.orange_B.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.glass_Long.yellow.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.glass_Long.green_A.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.glass_Long.purple_B.flowers);
		// The beer cup's left form is hidden; its right form is the visible cup.beer.right entry.
		// The right and left flower groups for the beer cup follow.
		Order(ref i, ref _Tile.id.drink.hide.cup.beer.left);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.beer._right.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.beer._left.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.glass_Wine.red.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.glass_Wine.orange_B.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.glass_Wine.yellow.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.glass_Wine.green_A.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.glass_Wine.purple_B.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.glass_Juice.red.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.glass_Juice.orange_B.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.glass_Juice.yellow.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.glass_Juice.green_A.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.cup.glass_Juice.purple_B.flowers);
		// The hide block holds the carton right forms, because the cartons' visible forms are the
		// left ones.
		Order(ref i, ref _Tile.id.drink.hide.carton.rectangle.milk.right);
		Order(ref i, ref _Tile.id.drink.hide.carton.rectangle.lemon_Tea.right);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.bottle.wine.green_B_White.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.bottle.wine.yellow_Black.flowers);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flowers);
		// Drink all closes the drink range after the last bottle flower group.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.drink].all, i);

		// Shop toy and shop table game use a nested slot type index, slot_Type.shop.toy and
		// slot_Type.shop.table_Game. They are still set by the same pattern as the top-level
		// sections.
		Order(ref i, ref _Tile.id.shop.toy.basketball);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.shop.toy].icon, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.shop.toy].slot.start, i);
		Order(ref i, ref _Tile.id.shop.toy.soccer);
		// The twelve whistle colors visible here face right. The hide block repeats the same
		// twelve colors in the same order facing left, so a new color must be added to both lists
		// at matching positions.
		Order(ref i, ref _Tile.id.shop.toy.whistle.right.grey);
		Order(ref i, ref _Tile.id.shop.toy.whistle.right.red);
		Order(ref i, ref _Tile.id.shop.toy.whistle.right.orange_A);
		Order(ref i, ref _Tile.id.shop.toy.whistle.right.orange_B);
		Order(ref i, ref _Tile.id.shop.toy.whistle.right.yellow);
		Order(ref i, ref _Tile.id.shop.toy.whistle.right.green_A);
		Order(ref i, ref _Tile.id.shop.toy.whistle.right.green_B);
		Order(ref i, ref _Tile.id.shop.toy.whistle.right.blue_A);
		Order(ref i, ref _Tile.id.shop.toy.whistle.right.blue_B);
		Order(ref i, ref _Tile.id.shop.toy.whistle.right.purple);
		Order(ref i, ref _Tile.id.shop.toy.whistle.right.pink);
		Order(ref i, ref _Tile.id.shop.toy.whistle.right.black);
		Order(ref i, ref _Tile.id.shop.toy.bottle_Bubble._color);
		Order(ref i, ref _Tile.id.shop.toy.bottle_Bubble.yellow);
		Order(ref i, ref _Tile.id.shop.toy.bottle_Bubble.green);
		Order(ref i, ref _Tile.id.shop.toy.bottle_Bubble.blue);
		Order(ref i, ref _Tile.id.shop.toy.bottle_Bubble.pink);
		Order(ref i, ref _Tile.id.shop.toy.bottle_Bubble.white);
		// Order__Laser_Item unrolls each laser item into seven colors. Light saber and laser gun
		// take fourteen calls in total.
		Order__Laser_Item(ref i, ref _Tile.id.shop.toy.light_Saber);
		Order__Laser_Item(ref i, ref _Tile.id.shop.toy.laser_Gun);
		Order(ref i, ref _Tile.id.shop.toy.gacha.machine.red);
		Order(ref i, ref _Tile.id.shop.toy.gacha.machine.yellow);
		Order(ref i, ref _Tile.id.shop.toy.gacha.machine.orange);
		Order(ref i, ref _Tile.id.shop.toy.gacha.machine.green);
		Order(ref i, ref _Tile.id.shop.toy.gacha.machine.blue);
		Order(ref i, ref _Tile.id.shop.toy.gacha.machine.purple);
		Order(ref i, ref _Tile.id.shop.toy.gacha.machine.pink);
		Order(ref i, ref _Tile.id.shop.toy.gacha.machine.black);
		Order(ref i, ref _Tile.id.shop.toy.gacha.ball.red);
		Order(ref i, ref _Tile.id.shop.toy.gacha.ball.orange_A);
		Order(ref i, ref _Tile.id.shop.toy.gacha.ball.orange_B);
		Order(ref i, ref _Tile.id.shop.toy.gacha.ball.yellow);
		Order(ref i, ref _Tile.id.shop.toy.gacha.ball.green_A);
		Order(ref i, ref _Tile.id.shop.toy.gacha.ball.green_B);
		Order(ref i, ref _Tile.id.shop.toy.gacha.ball.greenblue);
		Order(ref i, ref _Tile.id.shop.toy.gacha.ball.blue_A);
		Order(ref i, ref _Tile.id.shop.toy.gacha.ball.blue_B);
		Order(ref i, ref _Tile.id.shop.toy.gacha.ball.purple);
		Order(ref i, ref _Tile.id.shop.toy.gacha.ball.pink);
		Order(ref i, ref _Tile.id.shop.toy.gacha.ball.brown_B);
		Order(ref i, ref _Tile.id.shop.toy.gacha.ball.grey);
		Order(ref i, ref _Tile.id.shop.toy.gacha.ball.black);
		// Toy slot.end is taken after the last gacha ball. The twelve left whistles that follow
		// are hide entries counted only by toy all.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.shop.toy].slot.end, i);
		Order(ref i, ref _Tile.id.shop.toy.hide.whistle.left.grey);
		Order(ref i, ref _Tile.id.shop.toy.hide.whistle.left.red);
		Order(ref i, ref _Tile.id.shop.toy.hide.whistle.left.orange_A);
		Order(ref i, ref _Tile.id.shop.toy.hide.whistle.left.orange_B);
		Order(ref i, ref _Tile.id.shop.toy.hide.whistle.left.yellow);
		Order(ref i, ref _Tile.id.shop.toy.hide.whistle.left.green_A);
		Order(ref i, ref _Tile.id.shop.toy.hide.whistle.left.green_B);
		Order(ref i, ref _Tile.id.shop.toy.hide.whistle.left.blue_A);
		Order(ref i, ref _Tile.id.shop.toy.hide.whistle.left.blue_B);
		Order(ref i, ref _Tile.id.shop.toy.hide.whistle.left.purple);
		Order(ref i, ref _Tile.id.shop.toy.hide.whistle.left.pink);
		Order(ref i, ref _Tile.id.shop.toy.hide.whistle.left.black);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.shop.toy].all, i);

		// The table game section has five entries and no hide block. Its icon and start come after
		// the first entry, and its end and all come after the last.
		Order(ref i, ref _Tile.id.shop.table_Game.crocodile_Dentist);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.shop.table_Game].icon, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.shop.table_Game].slot.start, i);
		Order(ref i, ref _Tile.id.shop.table_Game.penguin_Trap);
		Order(ref i, ref _Tile.id.shop.table_Game.connect_Four.blue);
		Order(ref i, ref _Tile.id.shop.table_Game.connect_Four.red);
		Order(ref i, ref _Tile.id.shop.table_Game.connect_Four.brown);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.shop.table_Game].slot.end, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.shop.table_Game].all, i);

		// Office starts with water_Bucket and takes icon and slot.start after it.
		Order(ref i, ref _Tile.id.office.water_Bucket);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.office].icon, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.office].slot.start, i);
		Order(ref i, ref _Tile.id.office.water_Cooler.white);
		// The seven office chair colors are ordered as right/front pairs: grey, red, orange_B,
		// green_A, blue_B, purple_B, pink_B. Their left forms are in the office hide block in the
		// same color order.
		Order(ref i, ref _Tile.id.office.chair.grey.right);
		Order(ref i, ref _Tile.id.office.chair.grey.front);
		Order(ref i, ref _Tile.id.office.chair.red.right);
		Order(ref i, ref _Tile.id.office.chair.red.front);
		Order(ref i, ref _Tile.id.office.chair.orange_B.right);
		Order(ref i, ref _Tile.id.office.chair.orange_B.front);
		Order(ref i, ref _Tile.id.office.chair.green_A.right);
		Order(ref i, ref _Tile.id.office.chair.green_A.front);
		Order(ref i, ref _Tile.id.office.chair.blue_B.right);
		Order(ref i, ref _Tile.id.office.chair.blue_B.front);
		Order(ref i, ref _Tile.id.office.chair.purple_B.right);
		Order(ref i, ref _Tile.id.office.chair.purple_B.front);
		Order(ref i, ref _Tile.id.office.chair.pink_B.right);
		Order(ref i, ref _Tile.id.office.chair.pink_B.front);
		Order(ref i, ref _Tile.id.office.calculator.grey);
		Order(ref i, ref _Tile.id.office.calculator.brown_A);
		Order(ref i, ref _Tile.id.office.calculator.black);
		Order(ref i, ref _Tile.id.office.calculator.brown_B);
		Order(ref i, ref _Tile.id.office.calculator.red);
		Order(ref i, ref _Tile.id.office.calculator.orange_A);
		Order(ref i, ref _Tile.id.office.calculator.orange_B);
		Order(ref i, ref _Tile.id.office.calculator.yellow);
		Order(ref i, ref _Tile.id.office.calculator.green_A);
		Order(ref i, ref _Tile.id.office.calculator.green_B);
		Order(ref i, ref _Tile.id.office.calculator.blue_A);
		Order(ref i, ref _Tile.id.office.calculator.purple_B);
		Order(ref i, ref _Tile.id.office.calculator.pink_A);
		Order(ref i, ref _Tile.id.office.calculator.white);
		Order(ref i, ref _Tile.id.office.whiteboard);
		Order(ref i, ref _Tile.id.office.carton_Box.brown_B);
		Order(ref i, ref _Tile.id.office.carton_Box.white);
		Order(ref i, ref _Tile.id.office.light_Tube.white);
		Order(ref i, ref _Tile.id.office.light_Tube.yellow);
		// Order__Blinds orders close then open for each of seventeen blinds, including the three
		// brown_B shades. That is thirty-four calls.
		Order__Blinds(ref i, ref _Tile.id.office.blinds.white);
		Order__Blinds(ref i, ref _Tile.id.office.blinds.grey);
		Order__Blinds(ref i, ref _Tile.id.office.blinds.brown_B.light);
		Order__Blinds(ref i, ref _Tile.id.office.blinds.brown_B.middle);
		Order__Blinds(ref i, ref _Tile.id.office.blinds.brown_B.dark);
		Order__Blinds(ref i, ref _Tile.id.office.blinds.red);
		Order__Blinds(ref i, ref _Tile.id.office.blinds.orange_A);
		Order__Blinds(ref i, ref _Tile.id.office.blinds.orange_B);
		Order__Blinds(ref i, ref _Tile.id.office.blinds.yellow);
		Order__Blinds(ref i, ref _Tile.id.office.blinds.green_A);
		Order__Blinds(ref i, ref _Tile.id.office.blinds.green_B);
		Order__Blinds(ref i, ref _Tile.id.office.blinds.greenblue);
		Order__Blinds(ref i, ref _Tile.id.office.blinds.blue_A);
		Order__Blinds(ref i, ref _Tile.id.office.blinds.blue_B);
		Order__Blinds(ref i, ref _Tile.id.office.blinds.purple_A);
		Order__Blinds(ref i, ref _Tile.id.office.blinds.pink_A);
		Order__Blinds(ref i, ref _Tile.id.office.blinds.black);
		// Office slot.end is taken after the last blinds. Only the seven hide left chairs lie
		// between it and office all.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.office].slot.end, i);
		Order(ref i, ref _Tile.id.office.hide.chair.grey.left);
		Order(ref i, ref _Tile.id.office.hide.chair.red.left);
		Order(ref i, ref _Tile.id.office.hide.chair.orange_B.left);
		Order(ref i, ref _Tile.id.office.hide.chair.green_A.left);
		Order(ref i, ref _Tile.id.office.hide.chair.blue_B.left);
		Order(ref i, ref _Tile.id.office.hide.chair.purple_B.left);
		Order(ref i, ref _Tile.id.office.hide.chair.pink_B.left);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.office].all, i);

		// Ladder.a is ordered with two direct calls, brown_B then grey. Ladders b, c and broken go
		// through Order__Ladder, which uses the same two colors in the same order.
		Order(ref i, ref _Tile.id.workshop.ladder.a.brown_B);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.workshop].icon, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.workshop].slot.start, i);
		Order(ref i, ref _Tile.id.workshop.ladder.a.grey);
		Order__Ladder(ref i, ref _Tile.id.workshop.ladder.b);
		Order__Ladder(ref i, ref _Tile.id.workshop.ladder.c);
		Order__Ladder(ref i, ref _Tile.id.workshop.ladder.broken);
		// Order__Case orders vertical then horizontal for each case color.
		Order__Case(ref i, ref _Tile.id.workshop.case_.brown_B);
		Order__Case(ref i, ref _Tile.id.workshop.case_.grey);
		Order(ref i, ref _Tile.id.workshop.hogshead.brown_B.brown_B_Light);
		Order(ref i, ref _Tile.id.workshop.hogshead.brown_B.brown_B_Dark);
		Order(ref i, ref _Tile.id.workshop.hogshead.brown_B.black);
		Order(ref i, ref _Tile.id.workshop.hogshead.brown_B.grey);
		Order(ref i, ref _Tile.id.workshop.hogshead.brown_A.brown_A);
		Order(ref i, ref _Tile.id.workshop.hogshead.brown_A.black);
		Order(ref i, ref _Tile.id.workshop.hogshead.brown_A.grey);
		Order(ref i, ref _Tile.id.workshop.hogshead.red);
		Order(ref i, ref _Tile.id.workshop.pot.brown_2);
		Order(ref i, ref _Tile.id.workshop.pot.grey_30);
		Order(ref i, ref _Tile.id.workshop.gasoline_Drum.red);
		Order(ref i, ref _Tile.id.workshop.gasoline_Drum.orange_A);
		Order(ref i, ref _Tile.id.workshop.gasoline_Drum.orange_B);
		Order(ref i, ref _Tile.id.workshop.gasoline_Drum.green_B);
		Order(ref i, ref _Tile.id.workshop.gasoline_Drum.blue_B);
		Order(ref i, ref _Tile.id.workshop.gasoline_Drum.purple_B);
		Order(ref i, ref _Tile.id.workshop.gasoline_Drum.pink_B);
		Order(ref i, ref _Tile.id.workshop.gasoline_Drum.brown_B);
		Order(ref i, ref _Tile.id.workshop.gasoline_Drum.black);
		Order(ref i, ref _Tile.id.workshop.gasoline_Drum.white);
		Order(ref i, ref _Tile.id.workshop.light_Fire.brown_B_Light__Yellow);
		Order(ref i, ref _Tile.id.workshop.light_Fire.brown_B_Dark__Yellow);
		Order(ref i, ref _Tile.id.workshop.light_Fire.grey__Blue);
		Order(ref i, ref _Tile.id.workshop.chain.brown_B);
		Order(ref i, ref _Tile.id.workshop.chain.grey);
		Order(ref i, ref _Tile.id.workshop.chain.black);
		Order(ref i, ref _Tile.id.workshop.chain.red);
		Order(ref i, ref _Tile.id.workshop.pole.brown_B_2);
		Order(ref i, ref _Tile.id.workshop.pole.brown_B_3);
		Order(ref i, ref _Tile.id.workshop.pole.grey);
		// Workshop has no hide block, so its end and all receive the same value.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.workshop].slot.end, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.workshop].all, i);

		// Factory starts with trigger and takes icon and slot.start after it.
		Order(ref i, ref _Tile.id.factory.trigger);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.factory].icon, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.factory].slot.start, i);
		Order(ref i, ref _Tile.id.factory.wire.red);
		Order(ref i, ref _Tile.id.factory.wire.blue);
		// Order__Bulb gives each bulb color bottom, top and right entries. The left forms for
		// white and yellow are in the factory hide block.
		Order__Bulb(ref i, ref _Tile.id.factory.bulb.white);
		Order__Bulb(ref i, ref _Tile.id.factory.bulb.yellow);
		Order(ref i, ref _Tile.id.factory.tnt.trigger);
		Order(ref i, ref _Tile.id.factory.tnt.explosive.white);
		Order(ref i, ref _Tile.id.factory.tnt.explosive.yellow);
		// This calls the underscore-suffixed helper, which takes the Button__ type. It orders on
		// and off, then add and subtract for three colors through the helper without the
		// underscore. That makes eight calls per button and sixteen for white and orange_B.
		Order__Factory_Button_Standard_(ref i, ref _Tile.id.factory.button.standard.white);
		Order__Factory_Button_Standard_(ref i, ref _Tile.id.factory.button.standard.orange_B);
		// Order__Factory_Switch_Pull gives each of the four pull switch colors three entries: red,
		// green_B, blue_B. That is twelve calls.
		Order__Factory_Switch_Pull(ref i, ref _Tile.id.factory._switch.pull.white);
		Order__Factory_Switch_Pull(ref i, ref _Tile.id.factory._switch.pull.orange_B);
		Order__Factory_Switch_Pull(ref i, ref _Tile.id.factory._switch.pull.brown_A_Light);
		Order__Factory_Switch_Pull(ref i, ref _Tile.id.factory._switch.pull.brown_B_Light);
		Order(ref i, ref _Tile.id.factory._switch.button.white_Red);
		Order(ref i, ref _Tile.id.factory._switch.button.black_Red);
		Order(ref i, ref _Tile.id.factory.gear.small.grey.light);
		Order(ref i, ref _Tile.id.factory.gear.small.grey.dark);
		Order(ref i, ref _Tile.id.factory.gear.small.brown._b.light);
		Order(ref i, ref _Tile.id.factory.gear.small.brown._b.dark);
		Order(ref i, ref _Tile.id.factory.gear.small.brown._a.light);
		Order(ref i, ref _Tile.id.factory.gear.small.brown._a.dark);
		Order(ref i, ref _Tile.id.factory.gear.small.orange._b);
		Order(ref i, ref _Tile.id.factory.gear.small.orange._a.light);
		Order(ref i, ref _Tile.id.factory.gear.small.orange._a.dark);
		Order(ref i, ref _Tile.id.factory.gear.small.green._a);
		Order(ref i, ref _Tile.id.factory.gear.small.green._b);
		Order(ref i, ref _Tile.id.factory.gear.small.blue_B);
		Order(ref i, ref _Tile.id.factory.gear.small.purple_B);
		Order(ref i, ref _Tile.id.factory.gear.small.pink_B);
		// Order__Conveyor gives each conveyor twelve entries, so a and b together take
		// twenty-four.
		Order__Conveyor(ref i, ref _Tile.id.factory.conveyor.a);
		Order__Conveyor(ref i, ref _Tile.id.factory.conveyor.b);
		// Order__Object unrolls ball and square into the same twelve colors each.
		Order__Object(ref i, ref _Tile.id.factory.ball);
		Order__Object(ref i, ref _Tile.id.factory.square);
		Order(ref i, ref _Tile.id.factory.wheel.small);
		Order(ref i, ref _Tile.id.factory.wheel.middle);
		Order(ref i, ref _Tile.id.factory.wheel.tank.small);
		Order(ref i, ref _Tile.id.factory.wheel.tank.middle);
		Order(ref i, ref _Tile.id.factory.vent);
		// Factory slot.end is taken after vent. The two hide bulb left entries follow before
		// factory all.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.factory].slot.end, i);
		Order(ref i, ref _Tile.id.factory.hide.bulb.white.left);
		Order(ref i, ref _Tile.id.factory.hide.bulb.yellow.left);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.factory].all, i);

		// Stage starts with standard_Black_Front, which is a separate member from
		// standard.black.right below. Icon and slot.start are taken after it.
		Order(ref i, ref _Tile.id.stage.piano.standard_Black_Front);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.stage].icon, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.stage].slot.start, i);
		Order(ref i, ref _Tile.id.stage.piano.standard.black.right);
		Order(ref i, ref _Tile.id.stage.piano.triangle.black.front);
		Order(ref i, ref _Tile.id.stage.piano.triangle.black.right);
		Order(ref i, ref _Tile.id.stage.piano.chair_Black);
		Order(ref i, ref _Tile.id.stage.vibraphone.brown_B);
		Order(ref i, ref _Tile.id.stage.vibraphone.white);
		Order(ref i, ref _Tile.id.stage.vibraphone.black);
		Order(ref i, ref _Tile.id.stage.vibraphone.green_A);
		Order(ref i, ref _Tile.id.stage.vibraphone.blue_A);
		Order(ref i, ref _Tile.id.stage.vibraphone.pink_A);
		Order(ref i, ref _Tile.id.stage.drum_Kit.red);
		Order(ref i, ref _Tile.id.stage.drum_Kit.orange_A);
		Order(ref i, ref _Tile.id.stage.drum_Kit.yellow);
		Order(ref i, ref _Tile.id.stage.drum_Kit.green_B);
		Order(ref i, ref _Tile.id.stage.drum_Kit.blue_B);
		Order(ref i, ref _Tile.id.stage.drum_Kit.purple_B);
		Order(ref i, ref _Tile.id.stage.drum_Kit.pink_A);
		Order(ref i, ref _Tile.id.stage.drum_Kit.black);
		Order(ref i, ref _Tile.id.stage.drum_Kit.color);
		Order(ref i, ref _Tile.id.stage.drum_Kit.forest);
		// The visible trumpet.right group takes all seventeen colors through Order__Trumpet.
		Order__Trumpet(ref i, ref _Tile.id.stage.trumpet.right);
		Order(ref i, ref _Tile.id.stage.trumpet.stand.column);
		Order(ref i, ref _Tile.id.stage.trumpet.stand.ball_Yellow);
		Order(ref i, ref _Tile.id.stage.trumpet.stand.rocket);
		// Only the golden column-stand trumpet is visible. The other sixteen column trumpet colors
		// sit in the hide block in the same order Order__Trumpet uses after golden.
		Order(ref i, ref _Tile.id.stage.trumpet.stand._column.trumpet.golden);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.stage].slot.end, i);
		// The piano left forms mirror the visible right forms. Then the whole trumpet.left group
		// follows through Order__Trumpet, seventeen calls.
		Order(ref i, ref _Tile.id.stage.hide.piano.standard.black.left);
		Order(ref i, ref _Tile.id.stage.hide.piano.triangle.black.left);
		Order__Trumpet(ref i, ref _Tile.id.stage.hide.trumpet.left);
		// These sixteen entries repeat Order__Trumpet's color sequence without golden. Golden is
		// the one column trumpet kept visible above.
		Order(ref i, ref _Tile.id.stage.hide.trumpet.stand._column.trumpet.silver);
		Order(ref i, ref _Tile.id.stage.hide.trumpet.stand._column.trumpet.green_Light);
		Order(ref i, ref _Tile.id.stage.hide.trumpet.stand._column.trumpet.blue_Light);
		Order(ref i, ref _Tile.id.stage.hide.trumpet.stand._column.trumpet.red);
		Order(ref i, ref _Tile.id.stage.hide.trumpet.stand._column.trumpet.orange_B);
		Order(ref i, ref _Tile.id.stage.hide.trumpet.stand._column.trumpet.green_A);
		Order(ref i, ref _Tile.id.stage.hide.trumpet.stand._column.trumpet.blue_A);
		Order(ref i, ref _Tile.id.stage.hide.trumpet.stand._column.trumpet.purple_B);
		Order(ref i, ref _Tile.id.stage.hide.trumpet.stand._column.trumpet.pink_A);
		Order(ref i, ref _Tile.id.stage.hide.trumpet.stand._column.trumpet.black);
		Order(ref i, ref _Tile.id.stage.hide.trumpet.stand._column.trumpet.yellow__White);
		Order(ref i, ref _Tile.id.stage.hide.trumpet.stand._column.trumpet.yellow__Orange_B);
		Order(ref i, ref _Tile.id.stage.hide.trumpet.stand._column.trumpet.yellow__Green_Light);
		Order(ref i, ref _Tile.id.stage.hide.trumpet.stand._column.trumpet.blue_Light__Blue_A);
		Order(ref i, ref _Tile.id.stage.hide.trumpet.stand._column.trumpet.pink_A__Red);
		Order(ref i, ref _Tile.id.stage.hide.trumpet.stand._column.trumpet.black__Red);
		// The ball_Yellow and rocket stand trumpets take all seventeen colors each, and all of
		// them are hide entries.
		Order__Trumpet(ref i, ref _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet);
		Order__Trumpet(ref i, ref _Tile.id.stage.hide.trumpet.stand._rocket.trumpet);
		// Stage all is the last Set. The counter left after this call is what the caller's i holds
		// when _Order returns.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.stage].all, i);
	}
	/// <summary>
	/// Takes the playground group by ref, so each Order call acts on the member inside _Tile.id
	/// itself. Block, ladder, railing and frame come first. Stair and slope follow as left/right
	/// groups, then link. The eight slide groups follow in _1/_2, then inside/outside, then
	/// bottom/top order.
	/// </summary>
	void Order__Playground(ref int i, ref _Tile.Id.Park.Playground_ Playground)
	{
		Order(ref i, ref Playground.block);
		Order(ref i, ref Playground.ladder);
		Order(ref i, ref Playground.railing);
		Order(ref i, ref Playground.frame);
		// Left/right groups are unrolled by _id.Order__Left_Right, so _id must be assigned before
		// any playground color is ordered.
		_id.Order__Left_Right(ref i, ref Playground.stair);
		_id.Order__Left_Right(ref i, ref Playground.slope);
		Order(ref i, ref Playground.link);
		// The eight slide groups vary the outermost index last. All four _1 variants run before
		// any _2 variant, and inside bottom/top come before outside bottom/top within each.
		_id.Order__Left_Right(ref i, ref Playground.slide._1.inside.bottom);
		_id.Order__Left_Right(ref i, ref Playground.slide._1.inside.top);
		_id.Order__Left_Right(ref i, ref Playground.slide._1.outside.bottom);
		_id.Order__Left_Right(ref i, ref Playground.slide._1.outside.top);
		_id.Order__Left_Right(ref i, ref Playground.slide._2.inside.bottom);
		_id.Order__Left_Right(ref i, ref Playground.slide._2.inside.top);
		_id.Order__Left_Right(ref i, ref Playground.slide._2.outside.bottom);
		_id.Order__Left_Right(ref i, ref Playground.slide._2.outside.top);
	}
	/// <summary>
	/// Orders empty first, then the green and yellow beer variants. That is three calls per beer
	/// case color.
	/// </summary>
	void Order__Beer_Case(ref int i, ref _Tile.Id.Restaurant.Beer_Case_ Beer_Case)
	{
		Order(ref i, ref Beer_Case.empty);
		Order(ref i, ref Beer_Case.beer.green);
		Order(ref i, ref Beer_Case.beer.yellow);
	}
	/// <summary>
	/// Orders seven colors, from red to white, and the two restaurant-independent laser toys share
	/// this one sequence. Changing it shifts both light saber and laser gun.
	/// </summary>
	void Order__Laser_Item(ref int i, ref _Tile.Id.Shop.Toy._Laser_Item Laser_Item)
	{
		Order(ref i, ref Laser_Item.red);
		Order(ref i, ref Laser_Item.yellow);
		Order(ref i, ref Laser_Item.green);
		Order(ref i, ref Laser_Item.blue);
		Order(ref i, ref Laser_Item.purple);
		Order(ref i, ref Laser_Item.pink);
		Order(ref i, ref Laser_Item.white);
	}
	/// <summary>
	/// Orders close before open for one blinds color. It is called for seventeen colors, so adding
	/// a state here adds seventeen positions.
	/// </summary>
	void Order__Blinds(ref int i, ref _Tile.Id.Office.Blinds_ Blinds)
	{
		Order(ref i, ref Blinds.close);
		Order(ref i, ref Blinds.open);
	}
	/// <summary>
	/// Orders brown_B then grey, the same order ladder.a uses directly in _Order, so every ladder
	/// group lines up alike.
	/// </summary>
	void Order__Ladder(ref int i, ref _Tile.Id.Workshop.Ladder_ Ladder)
	{
		Order(ref i, ref Ladder.brown_B);
		Order(ref i, ref Ladder.grey);
	}
	/// <summary>
	/// Orders vertical then horizontal for one workshop case color.
	/// </summary>
	void Order__Case(ref int i, ref _Tile.Id.Workshop.Case__ Case)
	{
		Order(ref i, ref Case.vertical);
		Order(ref i, ref Case.horizontal);
	}
	/// <summary>
	/// Orders bottom, top and right. The left form is not part of this group; _Order lists it
	/// separately in the factory hide block.
	/// </summary>
	void Order__Bulb(ref int i, ref _Tile.Id.Factory.Bulb_ Bulb)
	{
		Order(ref i, ref Bulb.bottom);
		Order(ref i, ref Bulb.top);
		Order(ref i, ref Bulb.right);
	}
	/// <summary>
	/// Orders add then subtract for one button color. It is called only from the
	/// underscore-suffixed helper below, once each for green_B, blue_B and red.
	/// </summary>
	void Order__Factory_Button_Standard(ref int i, ref _Tile.Id.Factory.Button_ Button)
	{
		Order(ref i, ref Button.add);
		Order(ref i, ref Button.subtract);
	}
	/// <summary>
	/// Orders on and off, then three color groups through the helper above. That is eight Order
	/// calls per standard button.
	/// </summary>
	void Order__Factory_Button_Standard_(ref int i, ref _Tile.Id.Factory.Button__ Button)
	{
		Order(ref i, ref Button.on);
		Order(ref i, ref Button.off);
		Order__Factory_Button_Standard(ref i, ref Button.green_B);
		Order__Factory_Button_Standard(ref i, ref Button.blue_B);
		Order__Factory_Button_Standard(ref i, ref Button.red);
	}
	/// <summary>
	/// Orders the three pull switch colors, red, green_B and blue_B, for one switch body color.
	/// </summary>
	void Order__Factory_Switch_Pull(ref int i, ref _Tile.Id.Factory.Switch.Pull_ Pull)
	{
		Order(ref i, ref Pull.red);
		Order(ref i, ref Pull.green_B);
		Order(ref i, ref Pull.blue_B);
	}
	/// <summary>
	/// Orders the four single-direction members first. The eight two-direction members follow in a
	/// fixed sequence. Both conveyors a and b use this same twelve-step order.
	/// </summary>
	void Order__Conveyor(ref int i, ref _Tile.Id.Factory.Conveyor_ Conveyor)
	{
		Order(ref i, ref Conveyor.left);
		Order(ref i, ref Conveyor.right);
		Order(ref i, ref Conveyor.up);
		Order(ref i, ref Conveyor.down);
		Order(ref i, ref Conveyor.up_Right);
		Order(ref i, ref Conveyor.right_Down);
		Order(ref i, ref Conveyor.left_Up);
		Order(ref i, ref Conveyor.down_Left);
		Order(ref i, ref Conveyor.left_Down);
		Order(ref i, ref Conveyor.up_Left);
		Order(ref i, ref Conveyor.down_Right);
		Order(ref i, ref Conveyor.right_Up);
	}
	/// <summary>
	/// Orders twelve colors, from red through white, for one factory object. It is used for both
	/// ball and square.
	/// </summary>
	void Order__Object(ref int i, ref _Tile.Id.Factory.Object_ Object_)
	{
		Order(ref i, ref Object_.red);
		Order(ref i, ref Object_.orange_A);
		Order(ref i, ref Object_.orange_B);
		Order(ref i, ref Object_.yellow);
		Order(ref i, ref Object_.green_A);
		Order(ref i, ref Object_.green_B);
		Order(ref i, ref Object_.blue);
		Order(ref i, ref Object_.purple);
		Order(ref i, ref Object_.pink);
		Order(ref i, ref Object_.brown_B);
		Order(ref i, ref Object_.black);
		Order(ref i, ref Object_.white);
	}
	/// <summary>
	/// Orders seventeen trumpet colors, golden first. The sixteen column-stand trumpet entries in
	/// the stage hide block repeat this list without golden, so editing it should be mirrored
	/// there.
	/// </summary>
	void Order__Trumpet(ref int i, ref _Tile.Id.Stage.Trumpet_ Trumpet)
	{
		Order(ref i, ref Trumpet.golden);
		Order(ref i, ref Trumpet.silver);
		Order(ref i, ref Trumpet.green_Light);
		Order(ref i, ref Trumpet.blue_Light);
		Order(ref i, ref Trumpet.red);
		Order(ref i, ref Trumpet.orange_B);
		Order(ref i, ref Trumpet.green_A);
		Order(ref i, ref Trumpet.blue_A);
		Order(ref i, ref Trumpet.purple_B);
		Order(ref i, ref Trumpet.pink_A);
		Order(ref i, ref Trumpet.black);
		Order(ref i, ref Trumpet.yellow__White);
		Order(ref i, ref Trumpet.yellow__Orange_B);
		Order(ref i, ref Trumpet.yellow__Green_Light);
		Order(ref i, ref Trumpet.blue_Light__Blue_A);
		Order(ref i, ref Trumpet.pink_A__Red);
		Order(ref i, ref Trumpet.black__Red);
	}
}
