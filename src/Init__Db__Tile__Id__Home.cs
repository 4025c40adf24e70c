/// <summary>
/// Assigns home tile ids in one fixed sequence by threading a counter i, passed by reference,
/// through Order calls on the fields of _Tile.id.home. At chosen points it copies the counter into
/// slot.start, slot.end, icon and all of each home entry in _Tile.slot_Types. _Order drives the
/// whole run. Private helpers expand repeated shapes such as frames, wallpapers, curtains and
/// platforms into per-field Order calls, and some shapes go through _id and _id._nature. Since i is
/// shared, call order fixes every result: adding, removing or moving any call shifts the value seen
/// by each later tile and each later mark.
/// </summary>
public class Init__Db__Tile__Id__Home : MyBehaviour {
	/// <summary>
	/// Receives the fields this class does not expand itself. Left/right shaped fields (floor and
	/// horizontal slopes, stairs, window glass slopes) go to its Order__Left_Right. Through its
	/// _nature member it also takes the flower, rose and flowers fields of the hidden garden pots.
	/// Every call passes the same i by reference, so whatever those calls do to the counter carries
	/// straight into the next line here.
	/// </summary>
	public Init__Db__Tile__Id _id;
	/// <summary>
	/// The caller supplies the starting counter and, because i is ref, gets back the value left
	/// after the last home tile. The last two lines store that same value into slot.end and all of
	/// the other section, so the returned i equals both. Nothing here checks i or the fields; any
	/// validation belongs to Order, Set and the _id helpers. Sections run frame, wallpaper, door,
	/// window, curtain, furniture a and b, object, kitchen, toilet, entrance, garden and other.
	/// </summary>
	public void _Order(ref int i) {
		// The brown_B frame is written out field by field rather than through Order__Frame,
		// because the frame section's start and icon marks have to be read between its fields. Its
		// field sequence is the same as inside Order__Frame: floor top, bottom and slope, then
		// horizontal plane, stair and slope, then vertical, the two pair, four and square. So
		// brown_B gets the same block shape as brown_A and the other single-set colours.
		Order(ref i, ref _Tile.id.home.frame.brown_B.floor.top);
		// Set takes i by value, so it cannot move the counter; it only copies the value left after
		// floor.top into the frame section's slot.start. Because the Order call comes first,
		// floor.top is processed before the mark is read. Moving this line above it would make the
		// start mark hold the value from before floor.top.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.frame].slot.start, i);
		Order(ref i, ref _Tile.id.home.frame.brown_B.floor.bottom);
		// Left/right pairs are handed to the companion object instead of Order, still passing the
		// same counter by reference. Any change in how many ids that helper consumes shifts every
		// later frame, wallpaper, door and section mark.
		_id.Order__Left_Right(ref i, ref _Tile.id.home.frame.brown_B.floor.slope);
		Order(ref i, ref _Tile.id.home.frame.brown_B.horizontal.plane);
		// The frame icon takes the counter after horizontal.plane. That is three Order calls and
		// one Order__Left_Right call past the point where slot.start was read (floor.bottom,
		// floor.slope, horizontal.plane). Moving this line changes the stored value, not any id.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.frame].icon, i);
		_id.Order__Left_Right(ref i, ref _Tile.id.home.frame.brown_B.horizontal.stair);
		_id.Order__Left_Right(ref i, ref _Tile.id.home.frame.brown_B.horizontal.slope);
		Order(ref i, ref _Tile.id.home.frame.brown_B.vertical);
		Order(ref i, ref _Tile.id.home.frame.brown_B.two.horizontal);
		Order(ref i, ref _Tile.id.home.frame.brown_B.two.vertical);
		Order(ref i, ref _Tile.id.home.frame.brown_B.four);
		Order(ref i, ref _Tile.id.home.frame.brown_B.square);
		// From here each frame colour goes through a helper. brown_A, yellow, white, the three
		// greys and black use Order__Frame, one full frame set each. red, both oranges, both
		// greens, greenblue, both blues, purple_B and pink_A use Order__Frame__Color, which runs
		// the set twice (its _2 then _3 members). Switching a colour between the two helpers
		// doubles or halves its block and shifts every id after it.
		Order__Frame(ref i, ref _Tile.id.home.frame.brown_A);
		Order__Frame__Color(ref i, ref _Tile.id.home.frame.red);
		Order__Frame__Color(ref i, ref _Tile.id.home.frame.orange_A);
		Order__Frame__Color(ref i, ref _Tile.id.home.frame.orange_B);
		Order__Frame(ref i, ref _Tile.id.home.frame.yellow);
		Order__Frame__Color(ref i, ref _Tile.id.home.frame.green_A);
		Order__Frame__Color(ref i, ref _Tile.id.home.frame.green_B);
		Order__Frame__Color(ref i, ref _Tile.id.home.frame.greenblue);
		Order__Frame__Color(ref i, ref _Tile.id.home.frame.blue_A);
		Order__Frame__Color(ref i, ref _Tile.id.home.frame.blue_B);
		Order__Frame__Color(ref i, ref _Tile.id.home.frame.purple_B);
		Order__Frame__Color(ref i, ref _Tile.id.home.frame.pink_A);
		Order__Frame(ref i, ref _Tile.id.home.frame.white);
		// grey is split into its _2, _3 and _4 members, each passed to Order__Frame on its own
		// rather than through a colour helper. That gives three single frame sets in that order.
		Order__Frame(ref i, ref _Tile.id.home.frame.grey._2);
		Order__Frame(ref i, ref _Tile.id.home.frame.grey._3);
		Order__Frame(ref i, ref _Tile.id.home.frame.grey._4);
		Order__Frame(ref i, ref _Tile.id.home.frame.black);
		// The frame section ends after black. Frames have no hidden variants, so slot.end and all,
		// on the next line, receive the same counter value.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.frame].slot.end, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.frame].all, i);
		// The wallpaper section begins with rhombus red _2, ordered before its marks. Red is
		// written out member by member, with _3 and _4 below, instead of going through
		// Order__Wallpaper__Wallpaper_. The icon and start marks have to fall between _2 and _3.
		Order(ref i, ref _Tile.id.home.wallpaper.rhombus.red._2);
		// Icon and start are both read after the same Order call, and Set does not change i, so
		// the two wallpaper marks hold one value. Their order relative to each other has no
		// effect.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.wallpaper].icon, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.wallpaper].slot.start, i);
		Order(ref i, ref _Tile.id.home.wallpaper.rhombus.red._3);
		Order(ref i, ref _Tile.id.home.wallpaper.rhombus.red._4);
		// The remaining rhombus colours each take three calls (_2, _3, _4) through the triple
		// helper; white and black below use a single Order, and grey uses the triple. Red written
		// out by hand adds three calls, so rhombus totals 3 + 14×3 + 1 + 3 + 1 = 50 Order calls.
		// That matches the 50 that Order__Wallpaper__Wallpaper produces for each of the patterns
		// below.
		Order__Wallpaper__Wallpaper_(ref i, ref _Tile.id.home.wallpaper.rhombus.orange_A);
		Order__Wallpaper__Wallpaper_(ref i, ref _Tile.id.home.wallpaper.rhombus.orange_B);
		Order__Wallpaper__Wallpaper_(ref i, ref _Tile.id.home.wallpaper.rhombus.yellow);
		Order__Wallpaper__Wallpaper_(ref i, ref _Tile.id.home.wallpaper.rhombus.green_A);
		Order__Wallpaper__Wallpaper_(ref i, ref _Tile.id.home.wallpaper.rhombus.green_B);
		Order__Wallpaper__Wallpaper_(ref i, ref _Tile.id.home.wallpaper.rhombus.greenblue);
		Order__Wallpaper__Wallpaper_(ref i, ref _Tile.id.home.wallpaper.rhombus.blue_A);
		Order__Wallpaper__Wallpaper_(ref i, ref _Tile.id.home.wallpaper.rhombus.blue_B);
		Order__Wallpaper__Wallpaper_(ref i, ref _Tile.id.home.wallpaper.rhombus.purple_A);
		Order__Wallpaper__Wallpaper_(ref i, ref _Tile.id.home.wallpaper.rhombus.purple_B);
		Order__Wallpaper__Wallpaper_(ref i, ref _Tile.id.home.wallpaper.rhombus.pink_A);
		Order__Wallpaper__Wallpaper_(ref i, ref _Tile.id.home.wallpaper.rhombus.pink_B);
		Order__Wallpaper__Wallpaper_(ref i, ref _Tile.id.home.wallpaper.rhombus.brown_A);
		Order__Wallpaper__Wallpaper_(ref i, ref _Tile.id.home.wallpaper.rhombus.brown_B);
		Order(ref i, ref _Tile.id.home.wallpaper.rhombus.white);
		Order__Wallpaper__Wallpaper_(ref i, ref _Tile.id.home.wallpaper.rhombus.grey);
		Order(ref i, ref _Tile.id.home.wallpaper.rhombus.black);
		// square_Four, horizontal a and b, vertical a and b, and triangle a to d each run the full
		// wallpaper palette. That is 16 three-part colours plus white and black, 50 Order calls
		// per pattern. These nine lines therefore account for 450 Order calls.
		Order__Wallpaper__Wallpaper(ref i, ref _Tile.id.home.wallpaper.square_Four);
		Order__Wallpaper__Wallpaper(ref i, ref _Tile.id.home.wallpaper.horizontal.a);
		Order__Wallpaper__Wallpaper(ref i, ref _Tile.id.home.wallpaper.horizontal.b);
		Order__Wallpaper__Wallpaper(ref i, ref _Tile.id.home.wallpaper.vertical.a);
		Order__Wallpaper__Wallpaper(ref i, ref _Tile.id.home.wallpaper.vertical.b);
		Order__Wallpaper__Wallpaper(ref i, ref _Tile.id.home.wallpaper.triangle.a);
		Order__Wallpaper__Wallpaper(ref i, ref _Tile.id.home.wallpaper.triangle.b);
		Order__Wallpaper__Wallpaper(ref i, ref _Tile.id.home.wallpaper.triangle.c);
		Order__Wallpaper__Wallpaper(ref i, ref _Tile.id.home.wallpaper.triangle.d);
		// The two battens use a four-part palette instead of the three-part one: 15 colours of
		// four calls each, then white, three greys and black. Each batten line accounts for 65
		// Order calls.
		Order__Wallpaper__Batten(ref i, ref _Tile.id.home.wallpaper.batten.horizontal);
		Order__Wallpaper__Batten(ref i, ref _Tile.id.home.wallpaper.batten.vertical);
		// No hidden wallpaper variants exist, so slot.end and all take the same value after the
		// vertical batten.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.wallpaper].slot.end, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.wallpaper].all, i);
		// The door bell's Order call runs before the door slot.start is read, so the start mark
		// holds the counter as it stands after door_Bell. The door icon is read one Order call
		// later, after standard.a.brown_B_Light.
		Order(ref i, ref _Tile.id.home.door.door_Bell);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.door].slot.start, i);
		Order(ref i, ref _Tile.id.home.door.standard.a.brown_B_Light);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.door].icon, i);
		Order(ref i, ref _Tile.id.home.door.standard.a.brown_A_Light);
		Order(ref i, ref _Tile.id.home.door.standard.a.grey);
		Order(ref i, ref _Tile.id.home.door.standard.b.brown_B_Light);
		Order(ref i, ref _Tile.id.home.door.standard.c.brown_B_Middle);
		Order(ref i, ref _Tile.id.home.door.standard.c.black);
		Order(ref i, ref _Tile.id.home.door.standard.d.brown_B_Middle);
		Order(ref i, ref _Tile.id.home.door.standard.d.brown_B_Dark);
		Order(ref i, ref _Tile.id.home.door.standard.d.black);
		Order(ref i, ref _Tile.id.home.door.standard.d.white);
		Order(ref i, ref _Tile.id.home.door.standard.e.brown_B_Middle);
		Order(ref i, ref _Tile.id.home.door.standard.f.brown_B_Middle);
		Order(ref i, ref _Tile.id.home.door.glass_Window.a.brown_B_Middle);
		Order(ref i, ref _Tile.id.home.door.glass_Window.a.black);
		Order(ref i, ref _Tile.id.home.door.glass_Window.b.brown_B_Dark);
		Order(ref i, ref _Tile.id.home.door.glass_Window.b.black);
		Order(ref i, ref _Tile.id.home.door.glass_Window.c.brown_B_Middle);
		Order(ref i, ref _Tile.id.home.door.glass_Window.c.black);
		Order(ref i, ref _Tile.id.home.door.glass_Window.d.brown_B_Dark);
		Order(ref i, ref _Tile.id.home.door.glass_Window.d.black);
		Order(ref i, ref _Tile.id.home.door.glass_Window.e.brown_B_Dark);
		Order(ref i, ref _Tile.id.home.door.glass_Window.e.black);
		Order(ref i, ref _Tile.id.home.door.wood.brown_B_Middle);
		Order(ref i, ref _Tile.id.home.door.wood.brown_A_Middle);
		Order(ref i, ref _Tile.id.home.door.chinese_Bless);
		// Plain-coloured doors under _color are followed by the coloured glass-window doors. Each
		// is a single Order call with no helper, so the sequence of these lines alone fixes their
		// place in the counter run.
		Order(ref i, ref _Tile.id.home.door._color.white);
		Order(ref i, ref _Tile.id.home.door._color.red);
		Order(ref i, ref _Tile.id.home.door._color.orange_A);
		Order(ref i, ref _Tile.id.home.door._color.orange_B);
		Order(ref i, ref _Tile.id.home.door._color.yellow);
		Order(ref i, ref _Tile.id.home.door._color.green_A);
		Order(ref i, ref _Tile.id.home.door._color.green_B);
		Order(ref i, ref _Tile.id.home.door._color.greenblue);
		Order(ref i, ref _Tile.id.home.door._color.blue_A);
		Order(ref i, ref _Tile.id.home.door._color.blue_B);
		Order(ref i, ref _Tile.id.home.door._color.purple_B);
		Order(ref i, ref _Tile.id.home.door._color.pink_A);
		Order(ref i, ref _Tile.id.home.door._color.brown_B);
		Order(ref i, ref _Tile.id.home.door._color.black);
		Order(ref i, ref _Tile.id.home.door._color.grey);
		Order(ref i, ref _Tile.id.home.door.color_Glass_Window.white);
		Order(ref i, ref _Tile.id.home.door.color_Glass_Window.red);
		Order(ref i, ref _Tile.id.home.door.color_Glass_Window.green_B);
		Order(ref i, ref _Tile.id.home.door.color_Glass_Window.blue_B);
		Order(ref i, ref _Tile.id.home.door.office.grey_Light);
		Order(ref i, ref _Tile.id.home.door.office.white);
		Order(ref i, ref _Tile.id.home.door.fire);
		Order(ref i, ref _Tile.id.home.door.glass.white);
		Order(ref i, ref _Tile.id.home.door.glass.black);
		Order(ref i, ref _Tile.id.home.door.gate);
		// The small doors close the door section. Doors have no hidden variants, so slot.end and
		// all after them take the same value.
		Order(ref i, ref _Tile.id.home.door.small.standard.brown_B_Light);
		Order(ref i, ref _Tile.id.home.door.small.standard.brown_A_Light);
		Order(ref i, ref _Tile.id.home.door.small.standard.grey);
		Order(ref i, ref _Tile.id.home.door.small.gate);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.door].slot.end, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.door].all, i);
		// four_Square is ordered before the window slot.start is read, the same arrangement the
		// door bell has in the door section.
		Order(ref i, ref _Tile.id.home.window._window.four_Square);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.window].slot.start, i);
		Order(ref i, ref _Tile.id.home.window._window.vertical_Handle);
		Order(ref i, ref _Tile.id.home.window._window.vertical_Side);
		Order(ref i, ref _Tile.id.home.window._window.horizontal);
		Order(ref i, ref _Tile.id.home.window._window.horizontal_Ninebox);
		Order(ref i, ref _Tile.id.home.window._window.size_1_2);
		Order(ref i, ref _Tile.id.home.window._window.four_Rectangle);
		Order(ref i, ref _Tile.id.home.window._window.pack_Size_1_2);
		Order(ref i, ref _Tile.id.home.window.glass.white.plane);
		// The window icon is read after the white glass plane, eight Order calls past the start
		// mark (seven _window entries and the plane). The white glass slopes follow inline rather
		// than through Order__Glass, because this mark sits between the plane and its slopes.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.window].icon, i);
		_id.Order__Left_Right(ref i, ref _Tile.id.home.window.glass.white.slope.top);
		_id.Order__Left_Right(ref i, ref _Tile.id.home.window.glass.white.slope.bottom);
		// Each coloured glass runs Order__Glass: a plane, then top and bottom slopes as left/right
		// pairs. That is the same shape written out for white just above.
		Order__Glass(ref i, ref _Tile.id.home.window.glass.red);
		Order__Glass(ref i, ref _Tile.id.home.window.glass.orange_B);
		Order__Glass(ref i, ref _Tile.id.home.window.glass.yellow);
		Order__Glass(ref i, ref _Tile.id.home.window.glass.green_A);
		Order__Glass(ref i, ref _Tile.id.home.window.glass.blue_A);
		Order__Glass(ref i, ref _Tile.id.home.window.glass.purple_B);
		Order__Glass(ref i, ref _Tile.id.home.window.glass.pink_B);
		Order__Glass(ref i, ref _Tile.id.home.window.glass.grey);
		// Windows have no hidden variants, so end and all match.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.window].slot.end, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.window].all, i);
		// The curtain section starts with red _2 open. Red _2 and _3 are written out state by
		// state because slot.start and the icon fall between their states.
		Order(ref i, ref _Tile.id.home.curtain.red._2.open);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.curtain].slot.start, i);
		Order(ref i, ref _Tile.id.home.curtain.red._2.close_Full);
		Order(ref i, ref _Tile.id.home.curtain.red._2.close_Left);
		Order(ref i, ref _Tile.id.home.curtain.red._3.open);
		// The curtain icon is read after red _3 open, three Order calls past slot.start (_2
		// close_Full, _2 close_Left, _3 open).
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.curtain].icon, i);
		Order(ref i, ref _Tile.id.home.curtain.red._3.close_Full);
		Order(ref i, ref _Tile.id.home.curtain.red._3.close_Left);
		// Red _4 goes through Order__Curtain_ directly. Red thus ends up with the same three sizes
		// that Order__Curtain__Color_ gives the colours below, only assembled by hand.
		Order__Curtain_(ref i, ref _Tile.id.home.curtain.red._4);
		// Each listed colour runs three sizes of three states, nine Order calls per line.
		Order__Curtain__Color_(ref i, ref _Tile.id.home.curtain.orange_A);
		Order__Curtain__Color_(ref i, ref _Tile.id.home.curtain.orange_B);
		Order__Curtain__Color_(ref i, ref _Tile.id.home.curtain.yellow);
		Order__Curtain__Color_(ref i, ref _Tile.id.home.curtain.green_A);
		Order__Curtain__Color_(ref i, ref _Tile.id.home.curtain.green_B);
		Order__Curtain__Color_(ref i, ref _Tile.id.home.curtain.greenblue);
		Order__Curtain__Color_(ref i, ref _Tile.id.home.curtain.blue_A);
		Order__Curtain__Color_(ref i, ref _Tile.id.home.curtain.blue_B);
		Order__Curtain__Color_(ref i, ref _Tile.id.home.curtain.purple_A);
		Order__Curtain__Color_(ref i, ref _Tile.id.home.curtain.purple_B);
		Order__Curtain__Color_(ref i, ref _Tile.id.home.curtain.pink_A);
		Order__Curtain__Color_(ref i, ref _Tile.id.home.curtain.pink_B);
		Order__Curtain__Color_(ref i, ref _Tile.id.home.curtain.brown_A);
		Order__Curtain__Color_(ref i, ref _Tile.id.home.curtain.brown_B);
		// white and black have one size each through Order__Curtain_, while grey between them runs
		// the full three sizes. The hidden block below keeps the same split.
		Order__Curtain_(ref i, ref _Tile.id.home.curtain.white);
		Order__Curtain__Color_(ref i, ref _Tile.id.home.curtain.grey);
		Order__Curtain_(ref i, ref _Tile.id.home.curtain.black);
		// The curtain slot.end is read before the hidden close_Right states. So the range from
		// start to end covers only open, close_Full and close_Left states, while all, read after
		// the hidden block, counts past them.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.curtain].slot.end, i);
		// The hidden curtain colours follow the same colour order as the visible ones and, per
		// colour, the same _2, _3, _4 sizes, one close_Right each. Red is included here through
		// the helper, although its visible sizes were written out by hand.
		Order__Curtain__Hide__Color_(ref i, ref _Tile.id.home.curtain.hide.red);
		Order__Curtain__Hide__Color_(ref i, ref _Tile.id.home.curtain.hide.orange_A);
		Order__Curtain__Hide__Color_(ref i, ref _Tile.id.home.curtain.hide.orange_B);
		Order__Curtain__Hide__Color_(ref i, ref _Tile.id.home.curtain.hide.yellow);
		Order__Curtain__Hide__Color_(ref i, ref _Tile.id.home.curtain.hide.green_A);
		Order__Curtain__Hide__Color_(ref i, ref _Tile.id.home.curtain.hide.green_B);
		Order__Curtain__Hide__Color_(ref i, ref _Tile.id.home.curtain.hide.greenblue);
		Order__Curtain__Hide__Color_(ref i, ref _Tile.id.home.curtain.hide.blue_A);
		Order__Curtain__Hide__Color_(ref i, ref _Tile.id.home.curtain.hide.blue_B);
		Order__Curtain__Hide__Color_(ref i, ref _Tile.id.home.curtain.hide.purple_A);
		Order__Curtain__Hide__Color_(ref i, ref _Tile.id.home.curtain.hide.purple_B);
		Order__Curtain__Hide__Color_(ref i, ref _Tile.id.home.curtain.hide.pink_A);
		Order__Curtain__Hide__Color_(ref i, ref _Tile.id.home.curtain.hide.pink_B);
		Order__Curtain__Hide__Color_(ref i, ref _Tile.id.home.curtain.hide.brown_A);
		Order__Curtain__Hide__Color_(ref i, ref _Tile.id.home.curtain.hide.brown_B);
		// white and black take a single close_Right by direct Order, matching their single-size
		// visible curtains above.
		Order(ref i, ref _Tile.id.home.curtain.hide.white.close_Right);
		Order__Curtain__Hide__Color_(ref i, ref _Tile.id.home.curtain.hide.grey);
		Order(ref i, ref _Tile.id.home.curtain.hide.black.close_Right);
		// Only all is set here; slot.end was already read before the hidden block, so the two
		// differ by the 17 hidden lines above (15 three-size colours and two single ones).
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.curtain].all, i);
		Order(ref i, ref _Tile.id.home.furniture.a.table.standard.one.a.brown_B);
		// In furniture a, the icon and start are both read after the first table, so they hold the
		// same value.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.furniture.a].icon, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.furniture.a].slot.start, i);
		Order(ref i, ref _Tile.id.home.furniture.a.table.standard.one.a.brown_A);
		Order(ref i, ref _Tile.id.home.furniture.a.table.standard.one.a.brown_B_Dark);
		Order(ref i, ref _Tile.id.home.furniture.a.table.standard.one.a.black);
		Order(ref i, ref _Tile.id.home.furniture.a.table.standard.one.b.brown_B);
		Order(ref i, ref _Tile.id.home.furniture.a.table.standard.one.b.brown_A);
		Order(ref i, ref _Tile.id.home.furniture.a.table.standard.one.b.brown_B_Dark);
		Order(ref i, ref _Tile.id.home.furniture.a.table.standard.one.b.black);
		Order(ref i, ref _Tile.id.home.furniture.a.table.standard.two.a.brown_B_Light__Brown_B);
		Order(ref i, ref _Tile.id.home.furniture.a.table.standard.two.b.white__Black);
		Order(ref i, ref _Tile.id.home.furniture.a.table.standard.two.c.white__Black);
		Order(ref i, ref _Tile.id.home.furniture.a.table.circle.wood.size_1.brown_B);
		Order(ref i, ref _Tile.id.home.furniture.a.table.circle.wood.size_1.brown_A);
		Order(ref i, ref _Tile.id.home.furniture.a.table.circle.wood.size_1.brown_B_Dark);
		Order(ref i, ref _Tile.id.home.furniture.a.table.circle.wood.size_2.brown_B);
		Order(ref i, ref _Tile.id.home.furniture.a.table.circle.wood.size_2.brown_A);
		Order(ref i, ref _Tile.id.home.furniture.a.table.circle.wood.size_2.brown_B_Dark);
		// Chairs are ordered as right then front views here. Their left views sit in the hidden
		// block after slot.end, in the same colour order: four one.a colours, then two.b
		// white_Black.
		Order(ref i, ref _Tile.id.home.furniture.a.chair.one.a.brown_B.right);
		Order(ref i, ref _Tile.id.home.furniture.a.chair.one.a.brown_B.front);
		Order(ref i, ref _Tile.id.home.furniture.a.chair.one.a.brown_A.right);
		Order(ref i, ref _Tile.id.home.furniture.a.chair.one.a.brown_A.front);
		Order(ref i, ref _Tile.id.home.furniture.a.chair.one.a.brown_B_Dark.right);
		Order(ref i, ref _Tile.id.home.furniture.a.chair.one.a.brown_B_Dark.front);
		Order(ref i, ref _Tile.id.home.furniture.a.chair.one.a.black.right);
		Order(ref i, ref _Tile.id.home.furniture.a.chair.one.a.black.front);
		Order(ref i, ref _Tile.id.home.furniture.a.chair.two.b.white_Black.right);
		Order(ref i, ref _Tile.id.home.furniture.a.chair.two.b.white_Black.front);
		Order(ref i, ref _Tile.id.home.furniture.a.sofa.leather.brown_A);
		Order(ref i, ref _Tile.id.home.furniture.a.sofa.leather.brown_B_1);
		Order(ref i, ref _Tile.id.home.furniture.a.sofa.leather.brown_B_2);
		Order(ref i, ref _Tile.id.home.furniture.a.sofa.leather.grey);
		Order(ref i, ref _Tile.id.home.furniture.a.sofa.leather.black);
		Order(ref i, ref _Tile.id.home.furniture.a.sofa.leather.red);
		Order(ref i, ref _Tile.id.home.furniture.a.sofa.leather.green_A);
		Order(ref i, ref _Tile.id.home.furniture.a.sofa.leather.green_B);
		Order(ref i, ref _Tile.id.home.furniture.a.sofa.leather.greenblue);
		Order(ref i, ref _Tile.id.home.furniture.a.sofa.leather.blue_A);
		Order(ref i, ref _Tile.id.home.furniture.a.sofa.leather.blue_B);
		Order(ref i, ref _Tile.id.home.furniture.a.sofa.leather.pink_B_1);
		Order(ref i, ref _Tile.id.home.furniture.a.sofa.leather.pink_B_2);
		Order(ref i, ref _Tile.id.home.furniture.a.sofa.leather.white);
		Order(ref i, ref _Tile.id.home.furniture.a.sofa.fabric.white__Brown_B_Light);
		Order(ref i, ref _Tile.id.home.furniture.a.sofa.fabric.brown_A__Brown_B_Light);
		Order(ref i, ref _Tile.id.home.furniture.a.sofa.fabric.black__Brown_B_Dark);
		Order(ref i, ref _Tile.id.home.furniture.a.chair_Circle.brown_B);
		Order(ref i, ref _Tile.id.home.furniture.a.chair_Circle.red);
		Order(ref i, ref _Tile.id.home.furniture.a.chair_Circle.pink_B);
		Order(ref i, ref _Tile.id.home.furniture.a.chair_Red);
		// slot.end for furniture a leaves out the five hidden left chairs that follow; all, set
		// after them, counts past them.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.furniture.a].slot.end, i);
		Order(ref i, ref _Tile.id.home.furniture.a.hide.chair.one.a.brown_B.left);
		Order(ref i, ref _Tile.id.home.furniture.a.hide.chair.one.a.brown_A.left);
		Order(ref i, ref _Tile.id.home.furniture.a.hide.chair.one.a.brown_B_Dark.left);
		Order(ref i, ref _Tile.id.home.furniture.a.hide.chair.one.a.black.left);
		Order(ref i, ref _Tile.id.home.furniture.a.hide.chair.two.b.white_Black.left);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.furniture.a].all, i);
		Order(ref i, ref _Tile.id.home.furniture.b.bed.brown_B.pink_B.right);
		// In furniture b, start is read after the pink_B bed's right view and the icon after its
		// front view, so the two marks differ by one Order call.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.furniture.b].slot.start, i);
		Order(ref i, ref _Tile.id.home.furniture.b.bed.brown_B.pink_B.front);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.furniture.b].icon, i);
		// Order__Bed gives each remaining bed a right then a front view. These 13 beds plus pink_B
		// above make the 14 beds whose left views appear in the hidden block after slot.end, in
		// the same sequence.
		Order__Bed(ref i, ref _Tile.id.home.furniture.b.bed.brown_B.orange_B);
		Order__Bed(ref i, ref _Tile.id.home.furniture.b.bed.brown_B.green_B);
		Order__Bed(ref i, ref _Tile.id.home.furniture.b.bed.brown_B.blue_B);
		Order__Bed(ref i, ref _Tile.id.home.furniture.b.bed.brown_B.purple_B);
		Order__Bed(ref i, ref _Tile.id.home.furniture.b.bed.brown_B.white);
		Order__Bed(ref i, ref _Tile.id.home.furniture.b.bed.light.orange.white);
		Order__Bed(ref i, ref _Tile.id.home.furniture.b.bed.light.orange.color);
		Order__Bed(ref i, ref _Tile.id.home.furniture.b.bed.light.green.white);
		Order__Bed(ref i, ref _Tile.id.home.furniture.b.bed.light.green.color);
		Order__Bed(ref i, ref _Tile.id.home.furniture.b.bed.light.blue.white);
		Order__Bed(ref i, ref _Tile.id.home.furniture.b.bed.light.blue.color);
		Order__Bed(ref i, ref _Tile.id.home.furniture.b.bed.light.pink.white);
		Order__Bed(ref i, ref _Tile.id.home.furniture.b.bed.light.pink.color);
		// Cabinets, bookcases in two sizes, armoires and mirrors are single Order calls each, so
		// the sequence of these lines fixes their place in the run.
		Order(ref i, ref _Tile.id.home.furniture.b.cabinet.brown_B.small_Two_Tier);
		Order(ref i, ref _Tile.id.home.furniture.b.cabinet.brown_A.small_Two_Tier);
		Order(ref i, ref _Tile.id.home.furniture.b.cabinet.brown_B_Dark.small_Two_Tier);
		Order(ref i, ref _Tile.id.home.furniture.b.cabinet.orange_B.small_Two_Tier);
		Order(ref i, ref _Tile.id.home.furniture.b.cabinet.green_B.small_Two_Tier);
		Order(ref i, ref _Tile.id.home.furniture.b.cabinet.blue_B.small_Two_Tier);
		Order(ref i, ref _Tile.id.home.furniture.b.cabinet.purple_B.small_Two_Tier);
		Order(ref i, ref _Tile.id.home.furniture.b.cabinet.pink_B.small_Two_Tier);
		Order(ref i, ref _Tile.id.home.furniture.b.bookcase.size_1_1.brown_B);
		Order(ref i, ref _Tile.id.home.furniture.b.bookcase.size_1_1.brown_A);
		Order(ref i, ref _Tile.id.home.furniture.b.bookcase.size_1_1.brown_B_Dark);
		Order(ref i, ref _Tile.id.home.furniture.b.bookcase.size_1_1.orange_B);
		Order(ref i, ref _Tile.id.home.furniture.b.bookcase.size_1_1.green_B);
		Order(ref i, ref _Tile.id.home.furniture.b.bookcase.size_1_1.blue_B);
		Order(ref i, ref _Tile.id.home.furniture.b.bookcase.size_1_1.purple_B);
		Order(ref i, ref _Tile.id.home.furniture.b.bookcase.size_1_1.pink_B);
		Order(ref i, ref _Tile.id.home.furniture.b.bookcase.size_1_2.brown_B);
		Order(ref i, ref _Tile.id.home.furniture.b.bookcase.size_1_2.brown_A);
		Order(ref i, ref _Tile.id.home.furniture.b.bookcase.size_1_2.brown_B_Dark);
		Order(ref i, ref _Tile.id.home.furniture.b.bookcase.size_1_2.orange_B);
		Order(ref i, ref _Tile.id.home.furniture.b.bookcase.size_1_2.green_B);
		Order(ref i, ref _Tile.id.home.furniture.b.bookcase.size_1_2.blue_B);
		Order(ref i, ref _Tile.id.home.furniture.b.bookcase.size_1_2.purple_B);
		Order(ref i, ref _Tile.id.home.furniture.b.bookcase.size_1_2.pink_B);
		Order(ref i, ref _Tile.id.home.furniture.b.armoire.hide.brown_B);
		Order(ref i, ref _Tile.id.home.furniture.b.armoire.hide.brown_A);
		Order(ref i, ref _Tile.id.home.furniture.b.armoire.hide.orange_B);
		Order(ref i, ref _Tile.id.home.furniture.b.armoire.hide.green_B);
		Order(ref i, ref _Tile.id.home.furniture.b.armoire.hide.blue_B);
		Order(ref i, ref _Tile.id.home.furniture.b.armoire.hide.purple_B);
		Order(ref i, ref _Tile.id.home.furniture.b.armoire.hide.pink_B);
		Order(ref i, ref _Tile.id.home.furniture.b.armoire.dressing.brown_B);
		Order(ref i, ref _Tile.id.home.furniture.b.armoire.dressing.brown_A);
		Order(ref i, ref _Tile.id.home.furniture.b.armoire.dressing.orange_B);
		Order(ref i, ref _Tile.id.home.furniture.b.armoire.dressing.green_B);
		Order(ref i, ref _Tile.id.home.furniture.b.armoire.dressing.blue_B);
		Order(ref i, ref _Tile.id.home.furniture.b.armoire.dressing.purple_B);
		Order(ref i, ref _Tile.id.home.furniture.b.armoire.dressing.pink_B);
		Order(ref i, ref _Tile.id.home.furniture.b.mirror.white);
		Order(ref i, ref _Tile.id.home.furniture.b.mirror.brown_B_Light);
		Order(ref i, ref _Tile.id.home.furniture.b.mirror.brown_B_Middle);
		Order(ref i, ref _Tile.id.home.furniture.b.mirror.brown_B_Dark);
		Order(ref i, ref _Tile.id.home.furniture.b.mirror.green_A);
		Order(ref i, ref _Tile.id.home.furniture.b.mirror.blue_A);
		Order(ref i, ref _Tile.id.home.furniture.b.mirror.pink_A);
		Order(ref i, ref _Tile.id.home.furniture.b.mirror.black);
		// slot.end for furniture b is read before the 14 hidden left bed views; all, after them,
		// exceeds it by those 14 calls.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.furniture.b].slot.end, i);
		Order(ref i, ref _Tile.id.home.furniture.b.hide.bed.brown_B.pink_B.left);
		Order(ref i, ref _Tile.id.home.furniture.b.hide.bed.brown_B.orange_B.left);
		Order(ref i, ref _Tile.id.home.furniture.b.hide.bed.brown_B.green_B.left);
		Order(ref i, ref _Tile.id.home.furniture.b.hide.bed.brown_B.blue_B.left);
		Order(ref i, ref _Tile.id.home.furniture.b.hide.bed.brown_B.purple_B.left);
		Order(ref i, ref _Tile.id.home.furniture.b.hide.bed.brown_B.white.left);
		Order(ref i, ref _Tile.id.home.furniture.b.hide.bed.light.orange.white.left);
		Order(ref i, ref _Tile.id.home.furniture.b.hide.bed.light.orange.color.left);
		Order(ref i, ref _Tile.id.home.furniture.b.hide.bed.light.green.white.left);
		Order(ref i, ref _Tile.id.home.furniture.b.hide.bed.light.green.color.left);
		Order(ref i, ref _Tile.id.home.furniture.b.hide.bed.light.blue.white.left);
		Order(ref i, ref _Tile.id.home.furniture.b.hide.bed.light.blue.color.left);
		Order(ref i, ref _Tile.id.home.furniture.b.hide.bed.light.pink.white.left);
		Order(ref i, ref _Tile.id.home.furniture.b.hide.bed.light.pink.color.left);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.furniture.b].all, i);
		Order(ref i, ref _Tile.id.home._object.button_Switch);
		// In the object section the button switch is processed before slot.start is read. The icon
		// is read one Order call later, after the first white clock with red.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home._object].slot.start, i);
		Order(ref i, ref _Tile.id.home._object.clock.standard.circle.size_1.white.red);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home._object].icon, i);
		Order(ref i, ref _Tile.id.home._object.clock.standard.circle.size_1.white.orange_A);
		Order(ref i, ref _Tile.id.home._object.clock.standard.circle.size_1.white.orange_B);
		Order(ref i, ref _Tile.id.home._object.clock.standard.circle.size_1.white.green_A);
		Order(ref i, ref _Tile.id.home._object.clock.standard.circle.size_1.white.green_B);
		Order(ref i, ref _Tile.id.home._object.clock.standard.circle.size_1.white.blue);
		Order(ref i, ref _Tile.id.home._object.clock.standard.circle.size_1.white.purple);
		Order(ref i, ref _Tile.id.home._object.clock.standard.circle.size_1.white.pink);
		Order(ref i, ref _Tile.id.home._object.clock.standard.circle.size_1.white.brown_B);
		Order(ref i, ref _Tile.id.home._object.clock.standard.circle.size_1.white.grey);
		Order(ref i, ref _Tile.id.home._object.clock.standard.circle.size_1.white.black);
		Order(ref i, ref _Tile.id.home._object.clock.standard.circle.size_1.yellow.red);
		// The size_2 circle and size_1 square white clocks each run Order__Clock, eleven colours
		// in the same sequence as the size_1 white circle clocks above. Those above are written
		// out because the object icon mark falls inside them.
		Order__Clock(ref i, ref _Tile.id.home._object.clock.standard.circle.size_2.white);
		Order__Clock(ref i, ref _Tile.id.home._object.clock.standard.square.size_1.white);
		Order(ref i, ref _Tile.id.home._object.clock.standard.transparent.size_1.black);
		Order(ref i, ref _Tile.id.home._object.clock.standard.transparent.size_1.white);
		Order(ref i, ref _Tile.id.home._object.clock.standard.transparent.size_2.black);
		Order(ref i, ref _Tile.id.home._object.clock.standard.transparent.size_2.white);
		Order(ref i, ref _Tile.id.home._object.clock.old.hang.brown_B_Light);
		Order(ref i, ref _Tile.id.home._object.clock.old.hang.brown_B_Dark);
		Order(ref i, ref _Tile.id.home._object.clock.old.hang.brown_A_Dark);
		Order(ref i, ref _Tile.id.home._object.clock.old.upright.brown_B_Light);
		Order(ref i, ref _Tile.id.home._object.clock.old.upright.brown_B_Dark);
		Order(ref i, ref _Tile.id.home._object.clock.old.upright.brown_A_Dark);
		Order(ref i, ref _Tile.id.home._object.calendar.day.chinese_Red);
		Order(ref i, ref _Tile.id.home._object.calendar.day.chinese_Blue);
		Order(ref i, ref _Tile.id.home._object.calendar.day.black_Red);
		Order(ref i, ref _Tile.id.home._object.calendar.month.blue_B);
		Order(ref i, ref _Tile.id.home._object.calendar.month.red);
		Order(ref i, ref _Tile.id.home._object.calendar.month.green_B);
		Order(ref i, ref _Tile.id.home._object.calendar.month.pink);
		// The right roll paper is visible; its left view is the single hidden object entry,
		// ordered after slot.end.
		Order(ref i, ref _Tile.id.home._object.roll_Paper.right);
		Order(ref i, ref _Tile.id.home._object.tissue_Box.red);
		Order(ref i, ref _Tile.id.home._object.tissue_Box.orange_B);
		Order(ref i, ref _Tile.id.home._object.tissue_Box.green_A);
		Order(ref i, ref _Tile.id.home._object.tissue_Box.blue_A);
		Order(ref i, ref _Tile.id.home._object.tissue_Box.purple_B);
		Order(ref i, ref _Tile.id.home._object.tissue_Box.pink_A);
		Order(ref i, ref _Tile.id.home._object.tissue_Box.brown_B);
		Order(ref i, ref _Tile.id.home._object.tissue_Box.black);
		Order(ref i, ref _Tile.id.home._object.tissue_Box.white);
		Order(ref i, ref _Tile.id.home._object.bed_Lamp.white.brown_B);
		Order(ref i, ref _Tile.id.home._object.bed_Lamp.white.black);
		Order(ref i, ref _Tile.id.home._object.bed_Lamp.white.white);
		Order(ref i, ref _Tile.id.home._object.bed_Lamp.yellow.brown_B);
		Order(ref i, ref _Tile.id.home._object.bed_Lamp.yellow.black);
		Order(ref i, ref _Tile.id.home._object.bed_Lamp.yellow.white);
		Order(ref i, ref _Tile.id.home._object.fan.stand_Dynamic_Small.grey);
		Order(ref i, ref _Tile.id.home._object.fan.stand_Dynamic_Small.black);
		Order(ref i, ref _Tile.id.home._object.fan.stand_Dynamic_Small.orange_B);
		Order(ref i, ref _Tile.id.home._object.fan.stand_Dynamic_Small.green_A);
		Order(ref i, ref _Tile.id.home._object.fan.stand_Dynamic_Small.blue_A);
		Order(ref i, ref _Tile.id.home._object.fan.stand_Dynamic_Small.purple_B);
		Order(ref i, ref _Tile.id.home._object.fan.stand_Dynamic_Small.pink_B);
		Order(ref i, ref _Tile.id.home._object.fan.stand_Dynamic_Small.flower);
		Order(ref i, ref _Tile.id.home._object.air_Condition.single);
		Order(ref i, ref _Tile.id.home._object.air_Condition.split);
		Order(ref i, ref _Tile.id.home._object.air_Condition.outside);
		Order(ref i, ref _Tile.id.home._object.doll.teddy_Bear.brown_B);
		Order(ref i, ref _Tile.id.home._object.doll.teddy_Bear.pink);
		Order(ref i, ref _Tile.id.home._object.doll.panda);
		Order(ref i, ref _Tile.id.home._object.painting.flower);
		Order(ref i, ref _Tile.id.home._object.painting.uncle_Big);
		Order(ref i, ref _Tile.id.home._object.painting.uncle_Hero);
		Order(ref i, ref _Tile.id.home._object.painting.mona_Lisa);
		Order(ref i, ref _Tile.id.home._object.painting.girl_Pearl);
		Order(ref i, ref _Tile.id.home._object.painting.van_Gogh);
		Order(ref i, ref _Tile.id.home._object.painting.the_Scream);
		Order(ref i, ref _Tile.id.home._object.painting.starry_Night);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home._object].slot.end, i);
		Order(ref i, ref _Tile.id.home._object.hide.roll_Paper.left);
		// all for objects exceeds slot.end by the one hidden roll paper call just above.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home._object].all, i);
		Order(ref i, ref _Tile.id.home.kitchen.cooker.kettle);
		// The kitchen icon and start are both read after the kettle, so they hold the same value.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.kitchen].icon, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.kitchen].slot.start, i);
		Order(ref i, ref _Tile.id.home.kitchen.cooker.pot);
		Order(ref i, ref _Tile.id.home.kitchen.cooker.wok);
		Order(ref i, ref _Tile.id.home.kitchen.cooker.pan);
		// Bottom cupboards use Order__Kitchen__Cupboard, which reaches each of nine colours
		// through its black member. Top cupboards later use Order__Cupboard, which orders the
		// colour fields directly.
		Order__Kitchen__Cupboard(ref i, ref _Tile.id.home.kitchen.cupboard_Bottom.single);
		Order__Kitchen__Cupboard(ref i, ref _Tile.id.home.kitchen.cupboard_Bottom._double);
		Order(ref i, ref _Tile.id.home.kitchen.refrigerator.white);
		Order(ref i, ref _Tile.id.home.kitchen.refrigerator.grey);
		Order(ref i, ref _Tile.id.home.kitchen.refrigerator.black);
		Order(ref i, ref _Tile.id.home.kitchen.refrigerator.red);
		Order(ref i, ref _Tile.id.home.kitchen.refrigerator.greenblue);
		Order(ref i, ref _Tile.id.home.kitchen.refrigerator.blue_B);
		Order(ref i, ref _Tile.id.home.kitchen.microwave_Oven.white);
		Order(ref i, ref _Tile.id.home.kitchen.microwave_Oven.red);
		// Right-facing brooms are visible: one hard, four soft and nine _color entries, 14 in all.
		// The matching left views in the hidden block after slot.end repeat the same 14 entries in
		// the same sequence.
		Order(ref i, ref _Tile.id.home.kitchen.broom.right.hard.brown_B);
		Order(ref i, ref _Tile.id.home.kitchen.broom.right.soft.brown_B.brown_B);
		Order(ref i, ref _Tile.id.home.kitchen.broom.right.soft.brown_B.red);
		Order(ref i, ref _Tile.id.home.kitchen.broom.right.soft.yellow.brown_B);
		Order(ref i, ref _Tile.id.home.kitchen.broom.right.soft.yellow.black);
		Order(ref i, ref _Tile.id.home.kitchen.broom.right._color.red);
		Order(ref i, ref _Tile.id.home.kitchen.broom.right._color.orange);
		Order(ref i, ref _Tile.id.home.kitchen.broom.right._color.yellow);
		Order(ref i, ref _Tile.id.home.kitchen.broom.right._color.green);
		Order(ref i, ref _Tile.id.home.kitchen.broom.right._color.blue);
		Order(ref i, ref _Tile.id.home.kitchen.broom.right._color.purple);
		Order(ref i, ref _Tile.id.home.kitchen.broom.right._color.pink);
		Order(ref i, ref _Tile.id.home.kitchen.broom.right._color.black);
		Order(ref i, ref _Tile.id.home.kitchen.broom.right._color.white);
		Order(ref i, ref _Tile.id.home.kitchen.bin.grey);
		Order(ref i, ref _Tile.id.home.kitchen.bin.red);
		Order(ref i, ref _Tile.id.home.kitchen.bin.orange_A);
		Order(ref i, ref _Tile.id.home.kitchen.bin.orange_B);
		Order(ref i, ref _Tile.id.home.kitchen.bin.green_A);
		Order(ref i, ref _Tile.id.home.kitchen.bin.green_B);
		Order(ref i, ref _Tile.id.home.kitchen.bin.blue_B);
		Order(ref i, ref _Tile.id.home.kitchen.bin.pink_B);
		Order(ref i, ref _Tile.id.home.kitchen.bin.brown_B);
		// Top kitchen cupboards share Order__Cupboard with the toilet cupboards; both pass values
		// of type _Tile.Id.Home.Cupboard_.
		Order__Cupboard(ref i, ref _Tile.id.home.kitchen.cupboard_Top.single);
		Order__Cupboard(ref i, ref _Tile.id.home.kitchen.cupboard_Top._double);
		// The kitchen slot.end is read before the 14 hidden left brooms, so all, set after them,
		// is 14 calls further on.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.kitchen].slot.end, i);
		Order(ref i, ref _Tile.id.home.kitchen.hide.broom.left.hard.brown_B);
		Order(ref i, ref _Tile.id.home.kitchen.hide.broom.left.soft.brown_B.brown_B);
		Order(ref i, ref _Tile.id.home.kitchen.hide.broom.left.soft.brown_B.red);
		Order(ref i, ref _Tile.id.home.kitchen.hide.broom.left.soft.yellow.brown_B);
		Order(ref i, ref _Tile.id.home.kitchen.hide.broom.left.soft.yellow.black);
		Order(ref i, ref _Tile.id.home.kitchen.hide.broom.left._color.red);
		Order(ref i, ref _Tile.id.home.kitchen.hide.broom.left._color.orange);
		Order(ref i, ref _Tile.id.home.kitchen.hide.broom.left._color.yellow);
		Order(ref i, ref _Tile.id.home.kitchen.hide.broom.left._color.green);
		Order(ref i, ref _Tile.id.home.kitchen.hide.broom.left._color.blue);
		Order(ref i, ref _Tile.id.home.kitchen.hide.broom.left._color.purple);
		Order(ref i, ref _Tile.id.home.kitchen.hide.broom.left._color.pink);
		Order(ref i, ref _Tile.id.home.kitchen.hide.broom.left._color.black);
		Order(ref i, ref _Tile.id.home.kitchen.hide.broom.left._color.white);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.kitchen].all, i);
		Order(ref i, ref _Tile.id.home.toilet.closestool.white.front);
		// The toilet icon and start are both read after the white front closestool.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.toilet].icon, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.toilet].slot.start, i);
		Order(ref i, ref _Tile.id.home.toilet.closestool.white.right);
		Order(ref i, ref _Tile.id.home.toilet.closestool.yellow.front);
		Order(ref i, ref _Tile.id.home.toilet.closestool.yellow.right);
		Order(ref i, ref _Tile.id.home.toilet.roll_Paper.right);
		Order(ref i, ref _Tile.id.home.toilet.fan_Exhaust.white);
		// Toilet cupboards use the same nine-colour Order__Cupboard as the top kitchen cupboards.
		Order__Cupboard(ref i, ref _Tile.id.home.toilet.cupboard.single);
		Order__Cupboard(ref i, ref _Tile.id.home.toilet.cupboard._double);
		Order(ref i, ref _Tile.id.home.toilet.mirror.circle);
		Order(ref i, ref _Tile.id.home.toilet.mirror.ellipse);
		Order(ref i, ref _Tile.id.home.toilet.washer.white);
		Order(ref i, ref _Tile.id.home.toilet.washer.grey_Light);
		Order(ref i, ref _Tile.id.home.toilet.washer.grey_Dark);
		Order(ref i, ref _Tile.id.home.toilet.potty.standard.pink_B);
		Order(ref i, ref _Tile.id.home.toilet.potty.standard.red);
		Order(ref i, ref _Tile.id.home.toilet.potty.standard.orange_B);
		Order(ref i, ref _Tile.id.home.toilet.potty.standard.green_A);
		Order(ref i, ref _Tile.id.home.toilet.potty.standard.blue_A);
		Order(ref i, ref _Tile.id.home.toilet.potty.standard.purple_B);
		Order(ref i, ref _Tile.id.home.toilet.potty.chinese);
		// The toilet slot.end is read before three hidden entries: two left closestools, matching
		// the white and yellow ones above, and the left roll paper.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.toilet].slot.end, i);
		Order(ref i, ref _Tile.id.home.toilet.hide.closestool.white.left);
		Order(ref i, ref _Tile.id.home.toilet.hide.closestool.yellow.left);
		Order(ref i, ref _Tile.id.home.toilet.hide.roll_Paper.left);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.toilet].all, i);
		Order(ref i, ref _Tile.id.home.entrance.shoe_Rack.brown_B_1);
		// The entrance start is read after the first shoe rack.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.entrance].slot.start, i);
		Order(ref i, ref _Tile.id.home.entrance.shoe_Rack.brown_B_2);
		Order(ref i, ref _Tile.id.home.entrance.shoe_Rack.brown_B_3);
		Order(ref i, ref _Tile.id.home.entrance.shoe_Rack.brown_B_4);
		Order(ref i, ref _Tile.id.home.entrance.shoe_Rack.black);
		Order(ref i, ref _Tile.id.home.entrance.shoe_Rack.white);
		Order(ref i, ref _Tile.id.home.entrance.shoe_Rack.pink);
		// Closed right umbrellas go through Order__Umberlla, 15 colours. The open right umbrellas
		// below follow the same 15 colours in the same sequence but are written out, because the
		// entrance icon is read right after the open red one.
		Order__Umberlla(ref i, ref _Tile.id.home.entrance.umberlla.close.right);
		Order(ref i, ref _Tile.id.home.entrance.umberlla.open.right.red);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.entrance].icon, i);
		Order(ref i, ref _Tile.id.home.entrance.umberlla.open.right.orange_A);
		Order(ref i, ref _Tile.id.home.entrance.umberlla.open.right.orange_B);
		Order(ref i, ref _Tile.id.home.entrance.umberlla.open.right.yellow);
		Order(ref i, ref _Tile.id.home.entrance.umberlla.open.right.green_A);
		Order(ref i, ref _Tile.id.home.entrance.umberlla.open.right.green_B);
		Order(ref i, ref _Tile.id.home.entrance.umberlla.open.right.greenblue);
		Order(ref i, ref _Tile.id.home.entrance.umberlla.open.right.blue_A);
		Order(ref i, ref _Tile.id.home.entrance.umberlla.open.right.blue_B);
		Order(ref i, ref _Tile.id.home.entrance.umberlla.open.right.purple_B);
		Order(ref i, ref _Tile.id.home.entrance.umberlla.open.right.pink_A);
		Order(ref i, ref _Tile.id.home.entrance.umberlla.open.right.brown_A);
		Order(ref i, ref _Tile.id.home.entrance.umberlla.open.right.brown_B);
		Order(ref i, ref _Tile.id.home.entrance.umberlla.open.right.black);
		Order(ref i, ref _Tile.id.home.entrance.umberlla.open.right.white);
		// Racks are four empty frames, a black frame holding a red umbrella and two buckets. The
		// other umbrella colours in racks sit in the hidden block.
		Order(ref i, ref _Tile.id.home.entrance.umberlla.rack.frame.black);
		Order(ref i, ref _Tile.id.home.entrance.umberlla.rack.frame.grey);
		Order(ref i, ref _Tile.id.home.entrance.umberlla.rack.frame.brown_B_Light);
		Order(ref i, ref _Tile.id.home.entrance.umberlla.rack.frame.brown_B_Dark);
		Order(ref i, ref _Tile.id.home.entrance.umberlla.rack.frame._black.umberlla.red);
		Order(ref i, ref _Tile.id.home.entrance.umberlla.rack.bucket.grey_Black);
		Order(ref i, ref _Tile.id.home.entrance.umberlla.rack.bucket.black_Yellow);
		// The entrance slot.end excludes the hidden umbrellas that follow; all, read after them,
		// counts past them.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.entrance].slot.end, i);
		// Hidden left umbrellas, closed then open, each run the 15-colour Order__Umberlla.
		Order__Umberlla(ref i, ref _Tile.id.home.entrance.hide.umberlla.close.left);
		Order__Umberlla(ref i, ref _Tile.id.home.entrance.hide.umberlla.open.left);
		// The black rack frame's 14 umbrella colours other than red are written out, since red is
		// the visible one above. These 14 lines follow the Order__Umberlla colour sequence minus
		// red.
		Order(ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.orange_A);
		Order(ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.orange_B);
		Order(ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.yellow);
		Order(ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.green_A);
		Order(ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.green_B);
		Order(ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.greenblue);
		Order(ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.blue_A);
		Order(ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.blue_B);
		Order(ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.purple_B);
		Order(ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.pink_A);
		Order(ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.brown_A);
		Order(ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.brown_B);
		Order(ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.black);
		Order(ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.white);
		// The grey and two brown rack frames and both buckets each receive a full 15-colour
		// umbrella set, red included, all hidden.
		Order__Umberlla(ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla);
		Order__Umberlla(ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla);
		Order__Umberlla(ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla);
		Order__Umberlla(ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla);
		Order__Umberlla(ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.entrance].all, i);
		Order(ref i, ref _Tile.id.home.garden.mailbox.right.brown_B.red);
		// The garden start is read after the brown_B mailbox with red.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.garden].slot.start, i);
		Order(ref i, ref _Tile.id.home.garden.mailbox.right.brown_B.orange_A);
		Order(ref i, ref _Tile.id.home.garden.mailbox.right.brown_B.green_B);
		Order(ref i, ref _Tile.id.home.garden.mailbox.right.brown_B.blue_B);
		Order(ref i, ref _Tile.id.home.garden.mailbox.right.brown_B.purple_B);
		Order(ref i, ref _Tile.id.home.garden.mailbox.right.brown_B.pink_B);
		Order(ref i, ref _Tile.id.home.garden.mailbox.right.brown_B.brown_B);
		Order(ref i, ref _Tile.id.home.garden.mailbox.right.brown_B.white);
		Order(ref i, ref _Tile.id.home.garden.mailbox.right.brown_B.black);
		Order(ref i, ref _Tile.id.home.garden.mailbox.right.white.red);
		// The garden icon is read after the white mailbox with red, nine Order calls past
		// slot.start (eight more brown_B mailboxes, then white red).
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.garden].icon, i);
		Order(ref i, ref _Tile.id.home.garden.mailbox.right.white.orange_A);
		Order(ref i, ref _Tile.id.home.garden.mailbox.right.white.green_B);
		Order(ref i, ref _Tile.id.home.garden.mailbox.right.white.blue_B);
		Order(ref i, ref _Tile.id.home.garden.mailbox.right.white.purple_B);
		Order(ref i, ref _Tile.id.home.garden.mailbox.right.white.pink_B);
		Order(ref i, ref _Tile.id.home.garden.mailbox.right.white.brown_B);
		Order(ref i, ref _Tile.id.home.garden.mailbox.right.white.white);
		Order(ref i, ref _Tile.id.home.garden.mailbox.right.white.black);
		// The black right mailbox runs Order__Mailbox, whose nine colours match the brown_B and
		// white lists above. Those two are written out because the start and icon marks fall
		// inside them.
		Order__Mailbox(ref i, ref _Tile.id.home.garden.mailbox.right.black);
		Order(ref i, ref _Tile.id.home.garden.potting.orange_A);
		Order(ref i, ref _Tile.id.home.garden.potting.red);
		Order(ref i, ref _Tile.id.home.garden.potting.orange_B);
		Order(ref i, ref _Tile.id.home.garden.potting.green_A);
		Order(ref i, ref _Tile.id.home.garden.potting.blue_A);
		Order(ref i, ref _Tile.id.home.garden.potting.purple_B);
		Order(ref i, ref _Tile.id.home.garden.potting.pink_A);
		Order(ref i, ref _Tile.id.home.garden.potting.white);
		// Only the yellow single flower in the orange_A pot is visible; the other flower variants
		// for pots are ordered in the hidden block.
		Order(ref i, ref _Tile.id.home.garden.potting._orange_A.flower.single.yellow);
		Order(ref i, ref _Tile.id.home.garden.watering_Can.red.right);
		Order(ref i, ref _Tile.id.home.garden.watering_Can.orange_A.right);
		Order(ref i, ref _Tile.id.home.garden.watering_Can.yellow.right);
		Order(ref i, ref _Tile.id.home.garden.watering_Can.green_A.right);
		Order(ref i, ref _Tile.id.home.garden.watering_Can.blue_A.right);
		Order(ref i, ref _Tile.id.home.garden.watering_Can.purple_B.right);
		Order(ref i, ref _Tile.id.home.garden.watering_Can.pink_A.right);
		// Coat hanger poles, lines, hangers with each garment colour, and the quilt are single
		// Order calls. The sequence of these lines fixes their place in the run.
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.pole.rope.brown_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.pole.rope.grey);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.pole.furcal.brown_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.pole.furcal.grey);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.line.brown_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.line.grey);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.empty);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.white);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.red);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.orange_A);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.orange_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.yellow);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.green_A);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.green_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.greenblue);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.blue_A);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.blue_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.purple_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.pink_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.brown_A);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.brown_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.black);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.grey);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.blue_B_Light);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.blue_B_Dark);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.brown_A);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.brown_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.black);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.grey);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.white);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.red);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.orange_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.green_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.blue_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.pink_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.brown_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.black);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.grey);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.white);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.red);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.green_A);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.blue_A);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.pink_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.white);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.orange_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.red);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.blue_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.green_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.pink_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.brown_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.waistcoat.white);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.white);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.yellow);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.green_A);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.blue_A);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.pink_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.white);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.yellow);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.green_A);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.blue_A);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.pink_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.socks.white_Grey_Light);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.socks.white_Red);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.socks.white_Green_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.socks.white_Blue_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.white);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.yellow);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.green_A);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.blue_A);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.pink_B);
		Order(ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.quilt.white);
		// The garden slot.end leaves out all the hidden mailboxes, pot flowers and left watering
		// cans below.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.garden].slot.end, i);
		// Hidden left mailboxes cover brown_B, white and black, each through the nine-colour
		// Order__Mailbox.
		Order__Mailbox(ref i, ref _Tile.id.home.garden.hide.mailbox.left.brown_B);
		Order__Mailbox(ref i, ref _Tile.id.home.garden.hide.mailbox.left.white);
		Order__Mailbox(ref i, ref _Tile.id.home.garden.hide.mailbox.left.black);
		Order(ref i, ref _Tile.id.home.garden.hide.potting.orange_A.flower.single.white);
		Order(ref i, ref _Tile.id.home.garden.hide.potting.orange_A.flower.single.red);
		Order(ref i, ref _Tile.id.home.garden.hide.potting.orange_A.flower.single.green);
		Order(ref i, ref _Tile.id.home.garden.hide.potting.orange_A.flower.single.blue);
		// The pot flower variants go through _id._nature helpers, with step_2 ordered before
		// step_1. The same counter passes into that object and back, so whatever it consumes
		// shifts every id after it.
		_id._nature.Order__Flower(ref i, ref _Tile.id.home.garden.hide.potting.orange_A.flower.step_2);
		_id._nature.Order__Flower(ref i, ref _Tile.id.home.garden.hide.potting.orange_A.flower.step_1);
		_id._nature.Order__Rose(ref i, ref _Tile.id.home.garden.hide.potting.orange_A.rose);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.home.garden.hide.potting.red);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.home.garden.hide.potting.orange_B);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.home.garden.hide.potting.green_A);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.home.garden.hide.potting.blue_A);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.home.garden.hide.potting.purple_B);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.home.garden.hide.potting.pink_A);
		_id._nature.Order__Flowers(ref i, ref _Tile.id.home.garden.hide.potting.white);
		// The left watering cans are hidden mirrors of the seven right ones above, in the same
		// colour sequence.
		Order(ref i, ref _Tile.id.home.garden.hide.watering_Can.red.left);
		Order(ref i, ref _Tile.id.home.garden.hide.watering_Can.orange_A.left);
		Order(ref i, ref _Tile.id.home.garden.hide.watering_Can.yellow.left);
		Order(ref i, ref _Tile.id.home.garden.hide.watering_Can.green_A.left);
		Order(ref i, ref _Tile.id.home.garden.hide.watering_Can.blue_A.left);
		Order(ref i, ref _Tile.id.home.garden.hide.watering_Can.purple_B.left);
		Order(ref i, ref _Tile.id.home.garden.hide.watering_Can.pink_A.left);
		// all for the garden is read after the last hidden entry.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.garden].all, i);
		Order(ref i, ref _Tile.id.home.other.platform.brown_B.stair.left);
		// In the other section the icon and start are both read after the left stair of the
		// brown_B platform, so they hold one value.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.other].icon, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.other].slot.start, i);
		Order(ref i, ref _Tile.id.home.other.platform.brown_B.stair.right);
		Order(ref i, ref _Tile.id.home.other.platform.brown_B.stair.front);
		Order(ref i, ref _Tile.id.home.other.platform.brown_B.standard);
		Order(ref i, ref _Tile.id.home.other.platform.brown_B.front);
		Order(ref i, ref _Tile.id.home.other.platform.brown_B.bridge);
		// Platforms follow the same colour scheme as frames. brown_B is written out so the marks
		// can be read inside it. brown_A, yellow, white, three greys and black get one set via
		// Order__Platform; the remaining colours get two via Order__Platform__Color.
		Order__Platform(ref i, ref _Tile.id.home.other.platform.brown_A);
		Order__Platform__Color(ref i, ref _Tile.id.home.other.platform.red);
		Order__Platform__Color(ref i, ref _Tile.id.home.other.platform.orange_A);
		Order__Platform__Color(ref i, ref _Tile.id.home.other.platform.orange_B);
		Order__Platform(ref i, ref _Tile.id.home.other.platform.yellow);
		Order__Platform__Color(ref i, ref _Tile.id.home.other.platform.green_A);
		Order__Platform__Color(ref i, ref _Tile.id.home.other.platform.green_B);
		Order__Platform__Color(ref i, ref _Tile.id.home.other.platform.greenblue);
		Order__Platform__Color(ref i, ref _Tile.id.home.other.platform.blue_A);
		Order__Platform__Color(ref i, ref _Tile.id.home.other.platform.blue_B);
		Order__Platform__Color(ref i, ref _Tile.id.home.other.platform.purple_B);
		Order__Platform__Color(ref i, ref _Tile.id.home.other.platform.pink_A);
		Order__Platform(ref i, ref _Tile.id.home.other.platform.white);
		Order__Platform(ref i, ref _Tile.id.home.other.platform.grey._2);
		Order__Platform(ref i, ref _Tile.id.home.other.platform.grey._3);
		Order__Platform(ref i, ref _Tile.id.home.other.platform.grey._4);
		Order__Platform(ref i, ref _Tile.id.home.other.platform.black);
		// These are the last marks: both slot.end and all take the counter value after black, and
		// that value is what the caller receives back in i.
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.other].slot.end, i);
		Set(ref _Tile.slot_Types[_Tile.slot_Type.home.other].all, i);
	}
	/// <summary>
	/// Expands one frame colour into its fields in the same sequence used for brown_B in _Order:
	/// eight Order calls plus three Order__Left_Right calls. The parameter is taken by ref so the
	/// calls write into the _Tile.id field itself rather than into a copy, whether Frame_ is a
	/// class or a struct.
	/// </summary>
	void Order__Frame(ref int i, ref _Tile.Id.Home.Frame.Frame_ Frame) {
		Order(ref i, ref Frame.floor.top);
		Order(ref i, ref Frame.floor.bottom);
		// The floor slope and the horizontal stair and slope are the three left/right pairs in a
		// frame set; they go to _id rather than Order.
		_id.Order__Left_Right(ref i, ref Frame.floor.slope);
		Order(ref i, ref Frame.horizontal.plane);
		_id.Order__Left_Right(ref i, ref Frame.horizontal.stair);
		_id.Order__Left_Right(ref i, ref Frame.horizontal.slope);
		Order(ref i, ref Frame.vertical);
		Order(ref i, ref Frame.two.horizontal);
		Order(ref i, ref Frame.two.vertical);
		Order(ref i, ref Frame.four);
		Order(ref i, ref Frame.square);
	}
	/// <summary>
	/// Runs a full frame set for the _2 member and then for the _3 member, so a colour passed here
	/// gets two consecutive frame blocks, _2 first.
	/// </summary>
	void Order__Frame__Color(ref int i, ref _Tile.Id.Home.Frame.Frame_Color_ Frame_Color) {
		Order__Frame(ref i, ref Frame_Color._2);
		Order__Frame(ref i, ref Frame_Color._3);
	}
	/// <summary>
	/// Expands one wallpaper pattern: 16 colours of three calls (15 before white, then grey) plus
	/// single calls for white and black, 50 Order calls in all. The colour sequence matches the
	/// rhombus lines in _Order.
	/// </summary>
	void Order__Wallpaper__Wallpaper(ref int i, ref _Tile.Id.Home.Wallpaper.Wallpaper_ Wallpaper) {
		Order__Wallpaper__Wallpaper_(ref i, ref Wallpaper.red);
		Order__Wallpaper__Wallpaper_(ref i, ref Wallpaper.orange_A);
		Order__Wallpaper__Wallpaper_(ref i, ref Wallpaper.orange_B);
		Order__Wallpaper__Wallpaper_(ref i, ref Wallpaper.yellow);
		Order__Wallpaper__Wallpaper_(ref i, ref Wallpaper.green_A);
		Order__Wallpaper__Wallpaper_(ref i, ref Wallpaper.green_B);
		Order__Wallpaper__Wallpaper_(ref i, ref Wallpaper.greenblue);
		Order__Wallpaper__Wallpaper_(ref i, ref Wallpaper.blue_A);
		Order__Wallpaper__Wallpaper_(ref i, ref Wallpaper.blue_B);
		Order__Wallpaper__Wallpaper_(ref i, ref Wallpaper.purple_A);
		Order__Wallpaper__Wallpaper_(ref i, ref Wallpaper.purple_B);
		Order__Wallpaper__Wallpaper_(ref i, ref Wallpaper.pink_A);
		Order__Wallpaper__Wallpaper_(ref i, ref Wallpaper.pink_B);
		Order__Wallpaper__Wallpaper_(ref i, ref Wallpaper.brown_A);
		Order__Wallpaper__Wallpaper_(ref i, ref Wallpaper.brown_B);
		// White and black carry a single field, unlike grey and the chromatic colours, which take
		// three through the triple helper.
		Order(ref i, ref Wallpaper.white);
		Order__Wallpaper__Wallpaper_(ref i, ref Wallpaper.grey);
		Order(ref i, ref Wallpaper.black);
	}
	/// <summary>
	/// Orders a wallpaper colour's _2, _3 and _4 members in that sequence, three calls.
	/// </summary>
	void Order__Wallpaper__Wallpaper_(ref int i, ref _Tile.Id.Home.Wallpaper.Wallpaper_Color_ Color_) {
		Order(ref i, ref Color_._2);
		Order(ref i, ref Color_._3);
		Order(ref i, ref Color_._4);
	}
	/// <summary>
	/// Expands one batten direction: 15 colours of four calls each, then white, grey _2 to _4 and
	/// black as single calls, 65 Order calls in all.
	/// </summary>
	void Order__Wallpaper__Batten(ref int i, ref _Tile.Id.Home.Wallpaper._Batten Wallpaper) {
		Order__Wallpaper__Batten_(ref i, ref Wallpaper.red);
		Order__Wallpaper__Batten_(ref i, ref Wallpaper.orange_A);
		Order__Wallpaper__Batten_(ref i, ref Wallpaper.orange_B);
		Order__Wallpaper__Batten_(ref i, ref Wallpaper.yellow);
		Order__Wallpaper__Batten_(ref i, ref Wallpaper.green_A);
		Order__Wallpaper__Batten_(ref i, ref Wallpaper.green_B);
		Order__Wallpaper__Batten_(ref i, ref Wallpaper.greenblue);
		Order__Wallpaper__Batten_(ref i, ref Wallpaper.blue_A);
		Order__Wallpaper__Batten_(ref i, ref Wallpaper.blue_B);
		Order__Wallpaper__Batten_(ref i, ref Wallpaper.purple_A);
		Order__Wallpaper__Batten_(ref i, ref Wallpaper.purple_B);
		Order__Wallpaper__Batten_(ref i, ref Wallpaper.pink_A);
		Order__Wallpaper__Batten_(ref i, ref Wallpaper.pink_B);
		Order__Wallpaper__Batten_(ref i, ref Wallpaper.brown_A);
		Order__Wallpaper__Batten_(ref i, ref Wallpaper.brown_B);
		Order(ref i, ref Wallpaper.white);
		// Grey here is split into three direct calls instead of a four-part colour, so a batten
		// grey takes three calls while a batten red takes four.
		Order(ref i, ref Wallpaper.grey._2);
		Order(ref i, ref Wallpaper.grey._3);
		Order(ref i, ref Wallpaper.grey._4);
		Order(ref i, ref Wallpaper.black);
	}
	/// <summary>
	/// Orders a batten colour's _1 to _4 members, four calls, one more than a wallpaper colour.
	/// </summary>
	void Order__Wallpaper__Batten_(ref int i, ref _Tile.Id.Home.Wallpaper._Batten_Color Color_) {
		Order(ref i, ref Color_._1);
		Order(ref i, ref Color_._2);
		Order(ref i, ref Color_._3);
		Order(ref i, ref Color_._4);
	}
	/// <summary>
	/// Orders one glass colour's plane, then its top and bottom slopes as left/right pairs through
	/// _id.
	/// </summary>
	void Order__Glass(ref int i, ref _Tile.Id.Home.Window.Glass_ Glass) {
		Order(ref i, ref Glass.plane);
		_id.Order__Left_Right(ref i, ref Glass.slope.top);
		_id.Order__Left_Right(ref i, ref Glass.slope.bottom);
	}
	/// <summary>
	/// Runs the three curtain states for sizes _2, _3 and _4 in turn, nine Order calls per colour.
	/// </summary>
	void Order__Curtain__Color_(ref int i, ref _Tile.Id.Home.Curtain._Curtain_Color Color_) {
		Order__Curtain_(ref i, ref Color_._2);
		Order__Curtain_(ref i, ref Color_._3);
		Order__Curtain_(ref i, ref Color_._4);
	}
	/// <summary>
	/// Orders a curtain's open, close_Full and close_Left states; close_Right is kept for the
	/// hidden helper below.
	/// </summary>
	void Order__Curtain_(ref int i, ref _Tile.Id.Home.Curtain._Curtain Curtain) {
		Order(ref i, ref Curtain.open);
		Order(ref i, ref Curtain.close_Full);
		Order(ref i, ref Curtain.close_Left);
	}
	/// <summary>
	/// Orders only close_Right for sizes _2, _3 and _4, the hidden counterpart of the three visible
	/// sizes.
	/// </summary>
	void Order__Curtain__Hide__Color_(ref int i, ref _Tile.Id.Home.Curtain._Hide_Color Color_) {
		Order(ref i, ref Color_._2.close_Right);
		Order(ref i, ref Color_._3.close_Right);
		Order(ref i, ref Color_._4.close_Right);
	}
	/// <summary>
	/// Orders a bed's right then front view; left views are ordered separately in the hidden
	/// furniture b block.
	/// </summary>
	void Order__Bed(ref int i, ref _Tile.Id.Home.Furniture.B.Bed._Bed Bed) {
		Order(ref i, ref Bed.right);
		Order(ref i, ref Bed.front);
	}
	/// <summary>
	/// Orders eleven clock colours in the same sequence as the size_1 white circle clocks written
	/// out in _Order.
	/// </summary>
	void Order__Clock(ref int i, ref _Tile.Id.Home.Object.Clock.Standard_ Clock) {
		Order(ref i, ref Clock.red);
		Order(ref i, ref Clock.orange_A);
		Order(ref i, ref Clock.orange_B);
		Order(ref i, ref Clock.green_A);
		Order(ref i, ref Clock.green_B);
		Order(ref i, ref Clock.blue);
		Order(ref i, ref Clock.purple);
		Order(ref i, ref Clock.pink);
		Order(ref i, ref Clock.brown_B);
		Order(ref i, ref Clock.grey);
		Order(ref i, ref Clock.black);
	}
	/// <summary>
	/// Orders nine bottom cupboard colours, each through its black member.
	/// </summary>
	void Order__Kitchen__Cupboard(ref int i, ref _Tile.Id.Home.Kitchen.Cupboard_Bottom__ Cupboard) {
		Order(ref i, ref Cupboard.white.black);
		Order(ref i, ref Cupboard.red.black);
		Order(ref i, ref Cupboard.green_A.black);
		Order(ref i, ref Cupboard.greenblue.black);
		Order(ref i, ref Cupboard.blue_A.black);
		Order(ref i, ref Cupboard.purple_B.black);
		Order(ref i, ref Cupboard.pink_A.black);
		Order(ref i, ref Cupboard.brown_A.black);
		Order(ref i, ref Cupboard.brown_B.black);
	}
	/// <summary>
	/// Orders nine cupboard colours directly; the sequence matches Order__Kitchen__Cupboard, so top
	/// and bottom cupboards line up colour by colour.
	/// </summary>
	void Order__Cupboard(ref int i, ref _Tile.Id.Home.Cupboard_ Cupboard) {
		Order(ref i, ref Cupboard.white);
		Order(ref i, ref Cupboard.red);
		Order(ref i, ref Cupboard.green_A);
		Order(ref i, ref Cupboard.greenblue);
		Order(ref i, ref Cupboard.blue_A);
		Order(ref i, ref Cupboard.purple_B);
		Order(ref i, ref Cupboard.pink_A);
		Order(ref i, ref Cupboard.brown_A);
		Order(ref i, ref Cupboard.brown_B);
	}
	/// <summary>
	/// Orders 15 umbrella colours. The open right list in _Order uses the same sequence, and the
	/// hidden black rack list uses it without red.
	/// </summary>
	void Order__Umberlla(ref int i, ref _Tile.Id.Home.Entrance.Umberlla_ Umberlla) {
		Order(ref i, ref Umberlla.red);
		Order(ref i, ref Umberlla.orange_A);
		Order(ref i, ref Umberlla.orange_B);
		Order(ref i, ref Umberlla.yellow);
		Order(ref i, ref Umberlla.green_A);
		Order(ref i, ref Umberlla.green_B);
		Order(ref i, ref Umberlla.greenblue);
		Order(ref i, ref Umberlla.blue_A);
		Order(ref i, ref Umberlla.blue_B);
		Order(ref i, ref Umberlla.purple_B);
		Order(ref i, ref Umberlla.pink_A);
		Order(ref i, ref Umberlla.brown_A);
		Order(ref i, ref Umberlla.brown_B);
		Order(ref i, ref Umberlla.black);
		Order(ref i, ref Umberlla.white);
	}
	/// <summary>
	/// Orders nine mailbox colours in the same sequence as the brown_B and white mailbox lines in
	/// _Order.
	/// </summary>
	void Order__Mailbox(ref int i, ref _Tile.Id.Home.Garden.Mailbox_ Mailbox) {
		Order(ref i, ref Mailbox.red);
		Order(ref i, ref Mailbox.orange_A);
		Order(ref i, ref Mailbox.green_B);
		Order(ref i, ref Mailbox.blue_B);
		Order(ref i, ref Mailbox.purple_B);
		Order(ref i, ref Mailbox.pink_B);
		Order(ref i, ref Mailbox.brown_B);
		Order(ref i, ref Mailbox.white);
		Order(ref i, ref Mailbox.black);
	}
	/// <summary>
	/// Orders one platform's three stairs (left, right, front), then standard, front and bridge.
	/// That is the same sequence written out for brown_B in _Order.
	/// </summary>
	void Order__Platform(ref int i, ref _Tile.Id.Home.Other._Platform Platform) {
		Order(ref i, ref Platform.stair.left);
		Order(ref i, ref Platform.stair.right);
		Order(ref i, ref Platform.stair.front);
		Order(ref i, ref Platform.standard);
		Order(ref i, ref Platform.front);
		Order(ref i, ref Platform.bridge);
	}
	/// <summary>
	/// Runs a full platform set for _2, then for _3, giving a colour two consecutive blocks of six
	/// Order calls.
	/// </summary>
	void Order__Platform__Color(ref int i, ref _Tile.Id.Home.Other._Platform_Color Platform_Color) {
		Order__Platform(ref i, ref Platform_Color._2);
		Order__Platform(ref i, ref Platform_Color._3);
	}
}
