/*
 * Builds and saves a new world in stages, doing one stage, or one chunk of a stage, per Run call.
 * Init numbers the stages in _steps and builds the geology-dependent id tables. Run then
 * dispatches on data.step. Standard writes the key's setup files, picks tile ids from
 * Global.world.geology, and moves data.step either into generation or to Plane. The Generate
 * stages carve land, lakes, mountains, islands, hills, trees, plants and animals into
 * mag.tile.tiles, using _progress as a cursor that survives between calls. Each stage hands over
 * by incrementing data.step. The save stages then turn rows of that grid into rectangles and write
 * them, and the buffered animal lists, to text files.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Data__New : MyBehaviour {
  /// <summary>
  /// mag gives the tile grid, the world size and horizon, the loading UI and the menu's geology and
  /// background ids. data holds data.step, which drives every branch of Run, along with the key's
  /// paths and the file writers.
  /// </summary>
  public Manager mag;
  public Data__Manager data;
  /// <summary>
  /// Step numbers assigned by Init__Step and compared against data.step. A field that is not
  /// numbered for the current geology keeps the int default.
  /// </summary>
  public _Steps _steps = new _Steps();
  /// <summary>
  /// Cursor shared by all stages. x walks columns. y holds a row, or in the lake fill a count of
  /// rows still to do. _x and _y hold span ends for tapering and for the rectangle encoder. It
  /// persists between Run calls, which is how a stage resumes where the previous call stopped.
  /// </summary>
  public _Progress _progress = new _Progress();
  /// <summary>
  /// Buffers rectangles and animal positions until the save steps write them. The end step sets it
  /// to null, so no step that reads _data may run after end on this instance.
  /// </summary>
  public _Data _data = new _Data();
  /// <summary>
  /// Tile ids chosen for this world by Standard and the Init__Other helpers. Every stage places and
  /// tests these ids rather than fixed ones.
  /// </summary>
  public _Id _id = new _Id();
  /// <summary>
  /// Terrain tuning: the readonly ratios and limits are inputs, and the plain int fields are
  /// derived per world by Generate__Init and the mountain value stage.
  /// </summary>
  public _Terrain _terrain = new _Terrain();
  public _Tree _tree = new _Tree();
  public _Grass _grass = new _Grass();
  public _Flower _flower = new _Flower();
  public _Sea _sea = new _Sea();
  public _Animal _animal = new _Animal();
  /// <summary>
  /// Must run before the first Run, because Run compares data.step with the numbers set here and
  /// Generate reads the id arrays and leaf sizes. Global.world.geology must already be set, since
  /// both the numbering and the id tables branch on it.
  /// </summary>
  public void Init() {
    Init__Step();
    Init__Other();
  }
  void Init__Step() {
    // Order starts at -1 and is threaded by ref through every call, so the numbers follow this
    // call order. Generate relies on that: most stages end with data.step += 1 and expect the next
    // listed step to come next.
    int Order = -1;
    MyBehaviour.Order(ref Order, ref _steps.new_Key);
    MyBehaviour.Order(ref Order, ref _steps.generate.init_Value);
    MyBehaviour.Order(ref Order, ref _steps.generate.land_Standard);
    MyBehaviour.Order(ref Order, ref _steps.generate.land_Lake_Origin);
    MyBehaviour.Order(ref Order, ref _steps.generate.land_Lake_Fill);
    MyBehaviour.Order(ref Order, ref _steps.generate.land_Mountain_Value);
    MyBehaviour.Order(ref Order, ref _steps.generate.land_Mountain_Generate);
    MyBehaviour.Order(ref Order, ref _steps.generate.land_Island);
    // Origin writes liquid across the start point's surface. Only land_Start_Point_Fill, numbered
    // after hill and tree, writes land back over that span, so the hill and tree stages run while
    // it still holds that liquid.
    MyBehaviour.Order(ref Order, ref _steps.generate.land_Start_Point_Origin);
    MyBehaviour.Order(ref Order, ref _steps.generate.land_Hill);
    MyBehaviour.Order(ref Order, ref _steps.generate.tree);
    MyBehaviour.Order(ref Order, ref _steps.generate.land_Start_Point_Fill);
    MyBehaviour.Order(ref Order, ref _steps.generate.grass);
    MyBehaviour.Order(ref Order, ref _steps.generate.flower);
    MyBehaviour.Order(ref Order, ref _steps.generate.sea);
    MyBehaviour.Order(ref Order, ref _steps.generate.animal.land);
    // The sea animal stage is numbered only for common geologies, so in a volcano world the
    // numbering runs from animal.land straight to data_Save.start.
    if (Term__Geology__Common()) {
      MyBehaviour.Order(ref Order, ref _steps.generate.animal.sea);
    }
    // Save steps come after every placement stage, because they read the finished grid row by row.
    MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.start);
    MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.land);
    MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.liquid);
    MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.wood);
    MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.tree);
    MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.grass);
    // The flower save steps mirror the _id.flower entries of Init__Other__Flower for the same
    // geology. The last one numbered, double yellow or double red, decides in Generate which row
    // the following save starts on.
    if (Term__Geology__Common()) {
      MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.flower.single.yellow);
      MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.flower.single.red);
      MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.flower._double.yellow);
    }else if (Term__Geology__Volcano()) {
      MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.flower.single.red);
      MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.flower._double.red);
    }
    // Seagrass and coral are saved only for common geologies.
    if (Term__Geology__Common()) {
      MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.sea.seagrass);
      MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.sea.coral);
    }
    // Matches the species that can be buffered. Common worlds save the brown sparrow and six fish
    // lists; volcano worlds save the red sparrow and red crab.
    if (Term__Geology__Common()) {
      MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.animal.sparrow.brown);
      MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.animal.fish.small.red);
      MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.animal.fish.small.yellow);
      MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.animal.fish.small.green_A);
      MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.animal.fish.middle.red);
      MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.animal.fish.middle.yellow);
      MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.animal.fish.middle.green_A);
    }else if (Term__Geology__Volcano()) {
      MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.animal.sparrow.red);
      MyBehaviour.Order(ref Order, ref _steps.generate.data_Save.animal.crab.red);
    }
    // end and init_Tile_Container close generation and plane comes last. Run's range check from
    // init_Value to init_Tile_Container therefore covers every generate and save step but not
    // plane.
    MyBehaviour.Order(ref Order, ref _steps.generate.end);
    MyBehaviour.Order(ref Order, ref _steps.generate.init_Tile_Container);
    MyBehaviour.Order(ref Order, ref _steps.plane);
  }
  void Init__Other() {
    Init__Other__Data();
    Init__Other__Flower();
    Init__Other__Terrain();
    Init__Other__Tree();
    Init__Other__Animal__Land();
  }
  /// <summary>
  /// scan and fill are the two states of the row-to-rectangle encoder in
  /// Generate__Data__Insert__Tile_.
  /// </summary>
  void Init__Other__Data() {
    int Order = -1;
    MyBehaviour.Order(ref Order, ref _data.states.scan);
    MyBehaviour.Order(ref Order, ref _data.states.fill);
  }
  /// <summary>
  /// _id.flower is the pool Generate__Flower draws from at random: three flowers for common
  /// geologies, two for volcano. For any other geology the array is never assigned and stays null.
  /// </summary>
  void Init__Other__Flower() {
    if (Term__Geology__Common()) {
      _id.flower = new int[3];
      int Order = 0;
      MyBehaviour.Set(ref _id.flower[Order], _Tile.id.nature._object.flower.single.yellow);
      Order += 1;
      MyBehaviour.Set(ref _id.flower[Order], _Tile.id.nature._object.flower.single.red);
      Order += 1;
      MyBehaviour.Set(ref _id.flower[Order], _Tile.id.nature._object.flower._double.yellow);
      Order += 1;
    }else if (Term__Geology__Volcano()) {
      _id.flower = new int[2];
      int Order = 0;
      MyBehaviour.Set(ref _id.flower[Order], _Tile.id.nature._object.flower.single.red);
      Order += 1;
      MyBehaviour.Set(ref _id.flower[Order], _Tile.id.nature._object.flower._double.red);
      Order += 1;
    }
  }
  /// <summary>
  /// fill and bottom_Check drive the per-row lake widening in Generate__Land__Lake__Fill. fill and
  /// empty alternate along the jagged top of a mountain.
  /// </summary>
  void Init__Other__Terrain() {
    int Order = -1;
    MyBehaviour.Order(ref Order, ref _terrain.states.fill);
    MyBehaviour.Order(ref Order, ref _terrain.states.bottom_Check);
    MyBehaviour.Order(ref Order, ref _terrain.states.empty);
  }
  /// <summary>
  /// Allocates the three Leaf entries and copies the canopy sizes 5x4, 6x5 and 7x6 into indexes 0
  /// to 2, then drops _tree.leafs. Generate__Tree picks entry Width - 1 for a bole 1 to 3 columns
  /// wide. A second Init would read the nulled _tree.leafs.
  /// </summary>
  void Init__Other__Tree() {
    int Index;
    for (Index = 0; Index < _tree.leaf.Length; Index += 1) {
      _tree.leaf[Index] = new _Tree.Leaf();
    }
    int Order = 0;
    Init__Other__Tree_(Order, _tree.leafs._1_Width, _tree.leafs._1_Height);
    Order += 1;
    Init__Other__Tree_(Order, _tree.leafs._2_Width, _tree.leafs._2_Height);
    Order += 1;
    Init__Other__Tree_(Order, _tree.leafs._3_Width, _tree.leafs._3_Height);
    Order += 1;
    _tree.leafs = null;
  }
  /// <summary>
  /// Stores one canopy size. Id must be below _tree.leaf.Length, which is 3.
  /// </summary>
  void Init__Other__Tree_(int Id, int Width, int Height) {
    MyBehaviour.Set(ref _tree.leaf[Id].width, Width);
    MyBehaviour.Set(ref _tree.leaf[Id].height, Height);
  }
  /// <summary>
  /// Generate__Animal__Land draws a species from this array. The ids must match the
  /// data_Save.animal steps numbered in Init__Step, or buffered animals would never be written.
  /// </summary>
  void Init__Other__Animal__Land() {
    if (Term__Geology__Common()) {
      _id.animal = new int[1];
      int Order = 0;
      MyBehaviour.Set(ref _id.animal[Order], _Tile.id.nature.animal.sparrow.brown);
      Order += 1;
    }else if (Term__Geology__Volcano()) {
      _id.animal = new int[2];
      int Order = 0;
      MyBehaviour.Set(ref _id.animal[Order], _Tile.id.nature.animal.sparrow.red);
      Order += 1;
      MyBehaviour.Set(ref _id.animal[Order], _Tile.id.nature.animal.crab.red);
      Order += 1;
    }
  }
  /// <summary>
  /// Called repeatedly. Each call does one step, or one chunk of one, as chosen by data.step. A
  /// step value outside these three cases does nothing.
  /// </summary>
  public void Run() {
    if (data.step == _steps.new_Key) {
      Standard();
    }else if (data.step.Inside_Equal(_steps.generate.init_Value, _steps.generate.init_Tile_Container)) {
      Generate();
    }else if (data.step == _steps.plane) {
      Plane();
    }
  }
  /// <summary>
  /// Runs in one call. It prepares the key's directory, writes the world's setup files, chooses the
  /// geology's tile ids, and then sends data.step into generation or to Plane.
  /// </summary>
  void Standard() {
    int Code = data._key.id.auto_Save;
    string Path__File = string.Empty;
    MyBehaviour.Set(ref data._key.directory.path, data.Directory__New(Code));
    // The key's directory is deleted first so nothing from an earlier world under the same key
    // remains. The directories are then created from the local save root down to the key's own.
    MyBehaviour.Directory_Delete(data._key.directory.path);
    MyBehaviour.Directory_Create(_Path.local.save);
    MyBehaviour.Directory_Create(data._key.directory.creation);
    MyBehaviour.Directory_Create(data._key.directory.world);
    MyBehaviour.Directory_Create(data._key.directory.path);
    // Each File__Path__ call rebuilds Path__File for the same key code, and the save right after
    // it writes to that path.
    MyBehaviour.Set(ref Path__File, data.File__Path__World_Size(Code));
    data.File__Save__World_Size(mag.tile.world_Size.width, mag.tile.world_Size.height, Path__File);
    MyBehaviour.Set(ref Path__File, data.File__Path__Player_Position(Code));
    // The player starts at the horizontal centre on the horizon row. Generate__Init or Plane later
    // rewrites this file with a higher Y.
    data.File__Save__Player_Position(
      (mag.tile.world_Size.width / 2),
      mag.tile.world_Size.horizon,
      Path__File
    );
    MyBehaviour.Set(ref Path__File, data.File__Path__Background(Code));
    // Term__Standard__Background writes the value and returns true only when Global.world.geology
    // equals the given id. The empty-bodied chain therefore stops at the first match and writes
    // one background, or none if no id matches. Dark grass and stone share the forest background.
    if (Term__Standard__Background(
      Path__File,
      mag.ui.menu.world._new._geology.id.grass.light,
      mag.bg.background._id.mountain
    )) {
    }else if (Term__Standard__Background(Path__File, mag.ui.menu.world._new._geology.id.grass.dark, mag.bg.background._id.forest)) {
    }else if (Term__Standard__Background(Path__File, mag.ui.menu.world._new._geology.id.stone, mag.bg.background._id.forest)) {
    }else if (Term__Standard__Background(Path__File, mag.ui.menu.world._new._geology.id.desert, mag.bg.background._id.desert)) {
    }else if (Term__Standard__Background(Path__File, mag.ui.menu.world._new._geology.id.snow, mag.bg.background._id.mountain)) {
    }else if (Term__Standard__Background(Path__File, mag.ui.menu.world._new._geology.id.volcano, mag.bg.background._id.mountain)) {
    }
    // The period is morning for every geology.
    MyBehaviour.Set(ref Path__File, data.File__Path__Period(Code));
    data.File__Save__Int(mag.bg.period._id.morning, Path__File);
    MyBehaviour.Set(ref Path__File, data.File__Path__Weather(Code));
    // The same chain, with weather ids: sunshine for both grasses, stone and desert, snow for
    // snow, and glow for volcano.
    if (Term__Standard__Background(
      Path__File,
      mag.ui.menu.world._new._geology.id.grass.light,
      mag.bg.weather._id.sunshine
    )) {
    }else if (Term__Standard__Background(Path__File, mag.ui.menu.world._new._geology.id.grass.dark, mag.bg.weather._id.sunshine)) {
    }else if (Term__Standard__Background(Path__File, mag.ui.menu.world._new._geology.id.stone, mag.bg.weather._id.sunshine)) {
    }else if (Term__Standard__Background(Path__File, mag.ui.menu.world._new._geology.id.desert, mag.bg.weather._id.sunshine)) {
    }else if (Term__Standard__Background(Path__File, mag.ui.menu.world._new._geology.id.snow, mag.bg.weather._id.snow)) {
    }else if (Term__Standard__Background(Path__File, mag.ui.menu.world._new._geology.id.volcano, mag.bg.weather._id.glow)) {
    }
    MyBehaviour.Set(ref Path__File, data.File__Path__Block_Slot(Code));
    data.File__Save__Block_Slot__New(Path__File);
    MyBehaviour.Set(ref Path__File, data.File__Path__Dressing(Code));
    // A dressing waiting in Global.world.dressing is written once and then cleared. The next new
    // world falls back to File__Save__Dressing__New unless a dressing is set again.
    if (Global.world.dressing != string.Empty) {
      MyBehaviour.File_Write_Text(Path__File, Global.world.dressing);
      Global.world.dressing = string.Empty;
    }else {
      data.File__Save__Dressing__New(Path__File);
    }
    // Term__Standard__Geology uses the same first-match pattern to set a tile id. If no geology
    // matches, the id keeps whatever value it already had.
    if (Term__Standard__Geology(
      ref _id.land,
      mag.ui.menu.world._new._geology.id.grass.light,
      _Tile.id.nature.element.land.plane.grass.light
    )) {
    }else if (Term__Standard__Geology(
      ref _id.land,
      mag.ui.menu.world._new._geology.id.grass.dark,
      _Tile.id.nature.element.land.plane.grass.dark
    )) {
    }else if (Term__Standard__Geology(
      ref _id.land,
      mag.ui.menu.world._new._geology.id.stone,
      _Tile.id.nature.element.land.plane.stone
    )) {
    }else if (Term__Standard__Geology(
      ref _id.land,
      mag.ui.menu.world._new._geology.id.desert,
      _Tile.id.nature.element.land.plane.desert
    )) {
    }else if (Term__Standard__Geology(
      ref _id.land,
      mag.ui.menu.world._new._geology.id.snow,
      _Tile.id.nature.element.land.plane.snow
    )) {
    }else if (Term__Standard__Geology(
      ref _id.land,
      mag.ui.menu.world._new._geology.id.volcano,
      _Tile.id.nature.element.land.plane.volcano
    )) {
    }
    // Liquid is blue_A water except greenblue for desert and lava for volcano. Every later use of
    // liquid — lake basins, islands, sea plants, fish — uses this id, so volcano lakes are lava.
    if (Term__Standard__Geology(
      ref _id.liquid,
      mag.ui.menu.world._new._geology.id.grass.light,
      _Tile.id.nature.element.water.blue_A
    )) {
    }else if (Term__Standard__Geology(
      ref _id.liquid,
      mag.ui.menu.world._new._geology.id.grass.dark,
      _Tile.id.nature.element.water.blue_A
    )) {
    }else if (Term__Standard__Geology(
      ref _id.liquid,
      mag.ui.menu.world._new._geology.id.stone,
      _Tile.id.nature.element.water.blue_A
    )) {
    }else if (Term__Standard__Geology(
      ref _id.liquid,
      mag.ui.menu.world._new._geology.id.desert,
      _Tile.id.nature.element.water.greenblue
    )) {
    }else if (Term__Standard__Geology(
      ref _id.liquid,
      mag.ui.menu.world._new._geology.id.snow,
      _Tile.id.nature.element.water.blue_A
    )) {
    }else if (Term__Standard__Geology(
      ref _id.liquid,
      mag.ui.menu.world._new._geology.id.volcano,
      _Tile.id.nature.element.lava
    )) {
    }
    // Wood is the bole id that Generate__Tree places under each canopy.
    if (Term__Standard__Geology(
      ref _id.wood,
      mag.ui.menu.world._new._geology.id.grass.light,
      _Tile.id.nature.element.wood.a.single.brown_B.platform
    )) {
    }else if (Term__Standard__Geology(
      ref _id.wood,
      mag.ui.menu.world._new._geology.id.grass.dark,
      _Tile.id.nature.element.wood.a.single.brown_B.platform
    )) {
    }else if (Term__Standard__Geology(
      ref _id.wood,
      mag.ui.menu.world._new._geology.id.stone,
      _Tile.id.nature.element.wood.a.single.brown_A.platform
    )) {
    }else if (Term__Standard__Geology(
      ref _id.wood,
      mag.ui.menu.world._new._geology.id.desert,
      _Tile.id.nature.element.wood.b.brown_A
    )) {
    }else if (Term__Standard__Geology(
      ref _id.wood,
      mag.ui.menu.world._new._geology.id.snow,
      _Tile.id.nature.element.wood.a.single.brown_A.platform
    )) {
    }else if (Term__Standard__Geology(
      ref _id.wood,
      mag.ui.menu.world._new._geology.id.volcano,
      _Tile.id.nature.element.wood.a.single.grey.platform
    )) {
    }
    // The tree id is the canopy leaf tile. Grass and flowers skip cells holding it.
    if (Term__Standard__Geology(
      ref _id.tree,
      mag.ui.menu.world._new._geology.id.grass.light,
      _Tile.id.nature.element.tree.pink_B
    )) {
    }else if (Term__Standard__Geology(
      ref _id.tree,
      mag.ui.menu.world._new._geology.id.grass.dark,
      _Tile.id.nature.element.tree.green_B
    )) {
    }else if (Term__Standard__Geology(
      ref _id.tree,
      mag.ui.menu.world._new._geology.id.stone,
      _Tile.id.nature.element.tree.pink_B
    )) {
    }else if (Term__Standard__Geology(
      ref _id.tree,
      mag.ui.menu.world._new._geology.id.desert,
      _Tile.id.nature.element.tree.green_A
    )) {
    }else if (Term__Standard__Geology(
      ref _id.tree,
      mag.ui.menu.world._new._geology.id.snow,
      _Tile.id.nature.element.tree.white
    )) {
    }else if (Term__Standard__Geology(
      ref _id.tree,
      mag.ui.menu.world._new._geology.id.volcano,
      _Tile.id.nature.element.tree.red
    )) {
    }
    // Grass id per geology; snow and volcano get their own colours.
    if (Term__Standard__Geology(
      ref _id.grass,
      mag.ui.menu.world._new._geology.id.grass.light,
      _Tile.id.nature.element.grass.green_A
    )) {
    }else if (Term__Standard__Geology(
      ref _id.grass,
      mag.ui.menu.world._new._geology.id.grass.dark,
      _Tile.id.nature.element.grass.green_B
    )) {
    }else if (Term__Standard__Geology(
      ref _id.grass,
      mag.ui.menu.world._new._geology.id.stone,
      _Tile.id.nature.element.grass.green_A
    )) {
    }else if (Term__Standard__Geology(
      ref _id.grass,
      mag.ui.menu.world._new._geology.id.desert,
      _Tile.id.nature.element.grass.green_A
    )) {
    }else if (Term__Standard__Geology(
      ref _id.grass,
      mag.ui.menu.world._new._geology.id.snow,
      _Tile.id.nature.element.grass.white
    )) {
    }else if (Term__Standard__Geology(
      ref _id.grass,
      mag.ui.menu.world._new._geology.id.volcano,
      _Tile.id.nature.element.grass.red
    )) {
    }
    // Seagrass and coral ids do not depend on geology.
    MyBehaviour.Set(ref _id.seagrass, _Tile.id.nature._object.sea.seagrass.green);
    MyBehaviour.Set(ref _id.coral, _Tile.id.nature._object.sea.coral.pink);
    // Only the nature terrain runs full generation from init_Value; any other terrain goes
    // straight to plane.
    if (Global.world.terrain == mag.ui.menu.world._new._terrain.id.nature) {
      MyBehaviour.Set(ref data.step, _steps.generate.init_Value);
    }else {
      MyBehaviour.Set(ref data.step, _steps.plane);
    }
  }
  /// <summary>
  /// Writes Value as an int to Path when the geology matches and reports whether it matched, so a
  /// caller's if/else chain stops at the first hit.
  /// </summary>
  bool Term__Standard__Background(string Path, int Geology, int Value) {
    if (Global.world.geology == Geology) {
      data.File__Save__Int(Value, Path);
      return true;
    }
    return false;
  }
  /// <summary>
  /// Sets Id when the geology matches and reports whether it matched.
  /// </summary>
  bool Term__Standard__Geology(ref int Id, int Geology, int Value) {
    if (Global.world.geology == Geology) {
      MyBehaviour.Set(ref Id, Value);
      return true;
    }
    return false;
  }
  /// <summary>
  /// Writes a flat world without touching mag.tile.tiles. The whole area below the horizon is saved
  /// as one land rectangle. The player stands plane height, 10 rows, above the horizon: with
  /// horizon 100 that is Y 110.
  /// </summary>
  void Plane() {
    string Path = data.File__Path__Player_Position(data._key.id.auto_Save);
    int X = (mag.tile.world_Size.width / 2);
    int Y = (mag.tile.world_Size.horizon + _terrain.mountain.height.plane);
    data.File__Save__Player_Position(X, Y, Path);
    // Clears any leftover rectangles so the land file holds only this one.
    _data.tile.Clear();
    // One rectangle from (0,0), the full width wide and horizon rows tall, covers every row below
    // the horizon.
    Generate__Data__Insert__Tile__Add(0, 0, mag.tile.world_Size.width, mag.tile.world_Size.horizon);
    Generate__Data__Write__Tile_(_id.land);
    // Zeroes data.step and hands control to mag.init.Step__Next instead of advancing to another
    // step here.
    MyBehaviour.Zero(ref data.step);
    mag.init.Step__Next();
  }
  /// <summary>
  /// Each branch calls one stage. The stage advances data.step itself once it finishes, so a branch
  /// may be hit over many Run calls while the stage works through the world.
  /// </summary>
  void Generate() {
    if (data.step == _steps.generate.init_Value) {
      Generate__Init();
    }else if (data.step == _steps.generate.land_Standard) {
      Generate__Land__Standard();
    }else if (data.step == _steps.generate.land_Lake_Origin) {
      Generate__Land__Lake__Origin();
    }else if (data.step == _steps.generate.land_Lake_Fill) {
      Generate__Land__Lake__Fill();
    }else if (data.step == _steps.generate.land_Mountain_Value) {
      Generate__Land__Mountain__Value();
    }else if (data.step == _steps.generate.land_Mountain_Generate) {
      Generate__Land__Mountain__Generate();
    }else if (data.step == _steps.generate.land_Island) {
      Generate__Land__Island();
    }else if (data.step == _steps.generate.land_Start_Point_Origin) {
      Generate__Land__Start_Point__Origin();
    }else if (data.step == _steps.generate.land_Hill) {
      Generate__Land__Hill();
    }else if (data.step == _steps.generate.tree) {
      Generate__Tree();
    }else if (data.step == _steps.generate.land_Start_Point_Fill) {
      Generate__Land__Start_Point__Fill();
    }else if (data.step == _steps.generate.grass) {
      Generate__Grass();
    }else if (data.step == _steps.generate.flower) {
      Generate__Flower();
    }else if (data.step == _steps.generate.sea) {
      Generate__Sea();
    }else if (data.step == _steps.generate.animal.land) {
      Generate__Animal__Land();
    }else if (data.step == _steps.generate.animal.sea) {
      Generate__Animal__Sea();
    }else if (data.step == _steps.generate.data_Save.start) {
      Generate__Data_Save__Start();
    }else if (data.step == _steps.generate.data_Save.land) {
      Generate__Data_Save__Land();
    }else if (data.step == _steps.generate.data_Save.liquid) {
      Generate__Data__Insert__Tile(_id.liquid);
      // Each call encodes one row, starting at horizon - lake.bottom, where the land save left
      // off. Lake basins and islands lie below the horizon, so scanning stops once row horizon - 1
      // is done.
      if (_progress.y == mag.tile.world_Size.horizon) {
        Generate__Data__Write__Tile(_id.liquid);
        Generate__Data__Next(mag.tile.world_Size.horizon, _data.states.scan);
      }
    }else if (data.step == _steps.generate.data_Save.wood) {
      Generate__Data__Insert__Tile(_id.wood);
      // A bole starts at most at horizon + mountain.max and is at most bole.height.max (5) tall.
      // Every wood row is therefore below this bound.
      if (_progress.y >= (mag.tile.world_Size.horizon + _terrain.mountain.height.max + _tree.bole.height.max)) {
        Generate__Data__Write__Tile(_id.wood);
        Generate__Data__Next(mag.tile.world_Size.horizon, _data.states.scan);
      }
    }else if (data.step == _steps.generate.data_Save.tree) {
      Generate__Data__Insert__Tile(_id.tree);
      // Canopies sit on top of a bole, and the last leaf entry is the tallest, at 6 rows. The
      // bound adds both to the wood bound, so the highest leaf row is included.
      if (_progress.y >= (mag.tile.world_Size.horizon + _terrain.mountain.height.max + _tree.bole.height.max + _tree.leaf[_tree.leaf.Length - 1].height)) {
        Generate__Data__Write__Tile(_id.tree);
        Generate__Data__Next(mag.tile.world_Size.horizon, _data.states.scan);
      }
    }else if (data.step == _steps.generate.data_Save.grass) {
      Generate__Data__Insert__Tile(_id.grass);
      // Grass is placed at most at horizon + mountain.max, so scanning stops one row above that.
      if (_progress.y >= (mag.tile.world_Size.horizon + _terrain.mountain.height.max + 1)) {
        Generate__Data__Write__Tile(_id.grass);
        Generate__Data__Next(mag.tile.world_Size.horizon, _data.states.scan);
      }
    }else if (data.step == _steps.generate.data_Save.flower.single.yellow) {
      // Flowers use the same rows as grass, so every flower save shares the grass bound and then
      // restarts at the horizon for the next one.
      Generate__Data__Insert__Tile(_Tile.id.nature._object.flower.single.yellow);
      if (_progress.y >= (mag.tile.world_Size.horizon + _terrain.mountain.height.max + 1)) {
        Generate__Data__Write__Tile(_Tile.id.nature._object.flower.single.yellow);
        Generate__Data__Next(mag.tile.world_Size.horizon, _data.states.scan);
      }
    }else if (data.step == _steps.generate.data_Save.flower.single.red) {
      Generate__Data__Insert__Tile(_Tile.id.nature._object.flower.single.red);
      if (_progress.y >= (mag.tile.world_Size.horizon + _terrain.mountain.height.max + 1)) {
        Generate__Data__Write__Tile(_Tile.id.nature._object.flower.single.red);
        Generate__Data__Next(mag.tile.world_Size.horizon, _data.states.scan);
      }
    }else if (data.step == _steps.generate.data_Save.flower._double.yellow) {
      Generate__Data__Insert__Tile(_Tile.id.nature._object.flower._double.yellow);
      if (_progress.y >= (mag.tile.world_Size.horizon + _terrain.mountain.height.max + 1)) {
        Generate__Data__Write__Tile(_Tile.id.nature._object.flower._double.yellow);
        // The seagrass save that follows starts at the lake floor row, horizon - (bottom - 1).
        Generate__Data__Next((mag.tile.world_Size.horizon - (_terrain.lake.bottom - 1)), _data.states.scan);
      }
    }else if (data.step == _steps.generate.data_Save.flower._double.red) {
      // The volcano's last flower save. The animal saves that follow never read _progress.y, so
      // horizon here is only a reset value.
      Generate__Data__Insert__Tile(_Tile.id.nature._object.flower._double.red);
      if (_progress.y >= (mag.tile.world_Size.horizon + _terrain.mountain.height.max + 1)) {
        Generate__Data__Write__Tile(_Tile.id.nature._object.flower._double.red);
        Generate__Data__Next(mag.tile.world_Size.horizon, _data.states.scan);
      }
    }else if (data.step == _steps.generate.data_Save.sea.seagrass) {
      Generate__Data__Insert__Tile(_id.seagrass);
      // Seagrass stands from the lake floor up to horizon - seagrass bottom (5), and its stalk grows
      // up to height.max (3) rows. With a horizon of 100 and a lake bottom of 20, the rows scanned
      // are 81 to 97.
      if (_progress.y > (mag.tile.world_Size.horizon - _sea.bottom.seagrass + _sea.seagrass.height.max - 1)) {
        Generate__Data__Write__Tile(_id.seagrass);
        Generate__Data__Next((mag.tile.world_Size.horizon - (_terrain.lake.bottom - 1)), _data.states.scan);
      }
    }else if (data.step == _steps.generate.data_Save.sea.coral) {
      Generate__Data__Insert__Tile(_id.coral);
      // Coral is only placed at rows up to horizon - coral bottom (7 with the shown ratio). With
      // horizon 100 and lake bottom 20, the rows scanned are 81 to 93.
      if (_progress.y > (mag.tile.world_Size.horizon - _sea.bottom.coral)) {
        Generate__Data__Write__Tile(_id.coral);
        Generate__Data__Next(mag.tile.world_Size.horizon, _data.states.scan);
      }
    }else if (data.step == _steps.generate.data_Save.animal.sparrow.brown) {
      // Object saves finish in a single call, writing the whole list, so they advance data.step
      // themselves.
      Generate__Data__Write__Objects(ref _data.animal.sparrow.brown, _Tile.id.nature.animal.sparrow.brown);
      data.step += 1;
    }else if (data.step == _steps.generate.data_Save.animal.sparrow.red) {
      Generate__Data__Write__Objects(ref _data.animal.sparrow.red, _Tile.id.nature.animal.sparrow.red);
      data.step += 1;
    }else if (data.step == _steps.generate.data_Save.animal.fish.small.red) {
      Generate__Data__Write__Objects(ref _data.animal.fish.small.red, _Tile.id.nature.animal.fish.small.red);
      data.step += 1;
    }else if (data.step == _steps.generate.data_Save.animal.fish.small.yellow) {
      Generate__Data__Write__Objects(
        ref _data.animal.fish.small.yellow,
        _Tile.id.nature.animal.fish.small.yellow
      );
      data.step += 1;
    }else if (data.step == _steps.generate.data_Save.animal.fish.small.green_A) {
      Generate__Data__Write__Objects(
        ref _data.animal.fish.small.green_A,
        _Tile.id.nature.animal.fish.small.green_A
      );
      data.step += 1;
    }else if (data.step == _steps.generate.data_Save.animal.fish.middle.red) {
      Generate__Data__Write__Objects(ref _data.animal.fish.middle.red, _Tile.id.nature.animal.fish.middle.red);
      data.step += 1;
    }else if (data.step == _steps.generate.data_Save.animal.fish.middle.yellow) {
      Generate__Data__Write__Objects(
        ref _data.animal.fish.middle.yellow,
        _Tile.id.nature.animal.fish.middle.yellow
      );
      data.step += 1;
    }else if (data.step == _steps.generate.data_Save.animal.fish.middle.green_A) {
      Generate__Data__Write__Objects(
        ref _data.animal.fish.middle.green_A,
        _Tile.id.nature.animal.fish.middle.green_A
      );
      data.step += 1;
    }else if (data.step == _steps.generate.data_Save.animal.crab.red) {
      Generate__Data__Write__Objects(ref _data.animal.crab.red, _Tile.id.nature.animal.crab.red);
      data.step += 1;
    }else if (data.step == _steps.generate.end) {
      // Releases the buffers. No later step of this path reads _data. Plane also uses _data, but
      // it is only reached when generation is skipped.
      _data = null;
      MyBehaviour.Zero(ref mag.tile._init.container.step);
      data.step += 1;
    }else if (data.step == _steps.generate.init_Tile_Container) {
      // This step does not advance data.step itself.
      mag.tile.Init__Container();
    }
  }
  /// <summary>
  /// Derives this world's lake, mountain, tree and coral sizes from the world size, rewrites the
  /// player position, and starts land_Standard at column 0.
  /// </summary>
  void Generate__Init() {
    MyBehaviour.Language_Text(ref mag.ui.loading.text_Labels, mag.init._text.world_Tile);
    // Empties only the animal lists this geology's save steps will write, so the files hold just
    // this world's animals.
    if (Term__Geology__Common()) {
      _data.animal.sparrow.brown.Clear();
      _data.animal.fish.small.red.Clear();
      _data.animal.fish.small.yellow.Clear();
      _data.animal.fish.small.green_A.Clear();
      _data.animal.fish.middle.red.Clear();
      _data.animal.fish.middle.yellow.Clear();
      _data.animal.fish.middle.green_A.Clear();
    }else if (Term__Geology__Volcano()) {
      _data.animal.sparrow.red.Clear();
      _data.animal.crab.red.Clear();
    }
    // Lake depth scales with width, then is checked against its limits and against a quarter of
    // the world height. With width 400: bottom = (int)(400 * 0.05) = 20, top = 10 and margin = 30.
    MyBehaviour.Set(ref _terrain.lake.bottom, (int)(mag.tile.world_Size.width * _terrain.lake.bottom_Ratio_By_Width));
    MyBehaviour.Check_Limit(ref _terrain.lake.bottom, _terrain.lake.bottom_Limit_Min, _terrain.lake.bottom_Limit_Max);
    MyBehaviour.Check_Limit_Bigger(ref _terrain.lake.bottom, (int)(mag.tile.world_Size.height * 0.25f));
    MyBehaviour.Set(ref _terrain.lake.top, (int)(_terrain.lake.bottom * _terrain.lake.top_Ratio_By_Bottom));
    MyBehaviour.Set(ref _terrain.lake.margin, (int)(_terrain.lake.bottom * _terrain.lake.margin_Ratio_By_Bottom));
    // With width 400, interval.min = (int)(400 * 0.125) = 50 and interval.max = 100. Both are
    // within their limits. These spread the lake seeds apart in the origin stage.
    MyBehaviour.Set(
      ref _terrain.lake.interval.min,
      (int)(mag.tile.world_Size.width * _terrain.lake.interval.min_Ratio_By_Width)
    );
    MyBehaviour.Check_Limit(
      ref _terrain.lake.interval.min,
      _terrain.lake.interval.min_Limit_Min,
      _terrain.lake.interval.min_Limit_Max
    );
    MyBehaviour.Set(
      ref _terrain.lake.interval.max,
      (int)(mag.tile.world_Size.width * _terrain.lake.interval.max_Ratio_By_Width)
    );
    MyBehaviour.Check_Limit(
      ref _terrain.lake.interval.max,
      _terrain.lake.interval.max_Limit_Min,
      _terrain.lake.interval.max_Limit_Max
    );
    // With width 400, range = (int)(400 * 0.0125) = 5 and fill_Offset = (int)(5 * 0.5) = 2 before
    // being checked against its 3 and 5 limits. fill_Offset sets how far a basin can widen per
    // row.
    MyBehaviour.Set(ref _terrain.lake.range, (int)(mag.tile.world_Size.width * _terrain.lake.range_Ratio_By_Width));
    MyBehaviour.Check_Limit_Smaller(ref _terrain.lake.range, _terrain.lake.range_Limit);
    MyBehaviour.Set(ref _terrain.lake.fill_Offset, (int)(_terrain.lake.range * _terrain.lake.fill_Offset_Ratio_By_Range));
    MyBehaviour.Check_Limit_Smaller(ref _terrain.lake.fill_Offset, _terrain.lake.fill_Offset_Limit_Min);
    MyBehaviour.Check_Limit_Bigger(ref _terrain.lake.fill_Offset, _terrain.lake.fill_Offset_Limit_Max);
    // With width 350, combo = (int)(350 * 0.01) = 3, within 2 to 5. It caps how many extra lake
    // seeds follow each main one.
    MyBehaviour.Set(ref _terrain.lake.combo, (int)(mag.tile.world_Size.width * _terrain.lake.combo_Ratio_By_Width));
    MyBehaviour.Check_Limit(ref _terrain.lake.combo, _terrain.lake.combo_Limit_Min, _terrain.lake.combo_Limit_Max);
    // With width 450, height.min = (int)(450 * 0.01) = 4 and height.max = (int)(450 * 0.025) = 11.
    // Each is also checked against a share of the world height. height.max also bounds every later
    // scan above the horizon.
    MyBehaviour.Set(
      ref _terrain.mountain.height.min,
      (int)(mag.tile.world_Size.width * _terrain.mountain.height.min_Ratio_By_Width)
    );
    MyBehaviour.Check_Limit(
      ref _terrain.mountain.height.min,
      _terrain.mountain.height.min_Limit_Min,
      _terrain.mountain.height.min_Limit_Max
    );
    MyBehaviour.Check_Limit_Bigger(ref _terrain.mountain.height.min, (int)(mag.tile.world_Size.height * 0.2f));
    MyBehaviour.Set(
      ref _terrain.mountain.height.max,
      (int)(mag.tile.world_Size.width * _terrain.mountain.height.max_Ratio_By_Width)
    );
    MyBehaviour.Check_Limit(
      ref _terrain.mountain.height.max,
      _terrain.mountain.height.max_Limit_Min,
      _terrain.mountain.height.max_Limit_Max
    );
    MyBehaviour.Check_Limit_Bigger(ref _terrain.mountain.height.max, (int)(mag.tile.world_Size.height * 0.25f));
    // With width 550, combo = (int)(550 * 0.01) = 5, within 4 to 8. It caps trees per call.
    MyBehaviour.Set(ref _tree.combo, (int)(mag.tile.world_Size.width * _tree.combo_Ratio_By_Width));
    MyBehaviour.Check_Limit(ref _tree.combo, _tree.combo_Limit_Min, _tree.combo_Limit_Max);
    // Coral depth is (int)(5 * 1.5) = 7 rows below the horizon, so only the deeper water can hold
    // coral.
    MyBehaviour.Set(ref _sea.bottom.coral, (int)(_sea.bottom.seagrass * _sea.bottom.coral_Ratio_By_Seagrass));
    string Path = data.File__Path__Player_Position(data._key.id.auto_Save);
    int X = (mag.tile.world_Size.width / 2);
    // The player is placed at horizon + mountain.max, a row no mountain reaches.
    int Y = (mag.tile.world_Size.horizon + _terrain.mountain.height.max);
    data.File__Save__Player_Position(X, Y, Path);
    Generate__Next(0, 0);
  }
  /// <summary>
  /// Per call it fills data._progress.per_Frame.generate_Land_Standard columns from _progress.x.
  /// Each column is filled from row 0 up to horizon - lake.bottom - 1, leaving the top lake.bottom
  /// rows below the horizon for the lake stages.
  /// </summary>
  void Generate__Land__Standard() {
    int X = _progress.x;
    for (int index00 = X; index00 < X + data._progress.per_Frame.generate_Land_Standard; index00++) {
      for (int index01 = 0; index01 < mag.tile.world_Size.horizon - _terrain.lake.bottom; index01++) {
        MyBehaviour.Set(ref mag.tile.tiles[index00, index01, _Tile.tiles[_id.land].depth].id, _id.land);
      }
      Progress_Add();
      if (_progress.x >= mag.tile.world_Size.width) {
        // After the last column, the cursor is set to the lake margin, so the first lake seed
        // never lands closer to the left edge than that.
        MyBehaviour.Set(ref _progress.x, _terrain.lake.margin);
        data.step += 1;
        break;
      }
    }
    mag.ui.loading.Progress_Refresh();
  }
  /// <summary>
  /// Runs in one call. It walks right from the margin and drops one-row liquid seeds at random
  /// depths, separated by random gaps. It stops once a seed or gap reaches Max, the right margin.
  /// </summary>
  void Generate__Land__Lake__Origin() {
    bool Stop = false;
    int Max = mag.tile.world_Size.width - _terrain.lake.margin;
    int Min = 0;
    while (!Stop) {
      int Add;
      // Min is 0 only on the first pass, so the first gap is 0 to interval.max - 1. Later gaps are
      // interval.min to interval.max - 1, for example 50 to 99 at width 400.
      Add = UnityEngine.Random.Range(Min, _terrain.lake.interval.max);
      MyBehaviour.Set(ref Min, _terrain.lake.interval.min);
      _progress.x += Add;
      if (_progress.x < Max) {
        // Random.Range excludes its upper bound, so a seed sits between horizon - (bottom - 1) and
        // horizon - top. With bottom 20 and top 10 that is horizon - 19 to horizon - 10.
        int Y = (mag.tile.world_Size.horizon - UnityEngine.Random.Range(_terrain.lake.top, _terrain.lake.bottom));
        // Seed width is 1 to range - 1. Cells at or past Max end the whole stage rather than being
        // clipped.
        int Width = UnityEngine.Random.Range(1, _terrain.lake.range);
        for (int index00 = 0; index00 < Width; index00 += 1) {
          if ((_progress.x + index00) < Max) {
            MyBehaviour.Set(ref mag.tile.tiles[(_progress.x + index00), Y, _Tile.tiles[_id.liquid].depth].id, _id.liquid);
          }else {
            MyBehaviour.True(ref Stop);
            break;
          }
        }
        _progress.x += Width;
        if (!Stop) {
          int Combo;
          // Adds 0 to combo - 1 extra seeds close by, each combo_Interval_Min to
          // combo_Interval_Max - 1 columns further on (5 to 19).
          Combo = UnityEngine.Random.Range(0, _terrain.lake.combo);
          if (Combo > 0) {
            for (int index00 = 0; index00 < Combo; index00 += 1) {
              MyBehaviour.Set(ref Add, UnityEngine.Random.Range(_terrain.lake.combo_Interval_Min, _terrain.lake.combo_Interval_Max));
              _progress.x += Add;
              if (_progress.x < Max) {
                MyBehaviour.Set(ref Y, (mag.tile.world_Size.horizon - UnityEngine.Random.Range(_terrain.lake.top, _terrain.lake.bottom)));
                MyBehaviour.Set(ref Width, UnityEngine.Random.Range(1, _terrain.lake.range));
                for (int index01 = 0; index01 < Width; index01 += 1) {
                  if ((_progress.x + index01) < Max) {
                    MyBehaviour.Set(
                      ref mag.tile.tiles[(_progress.x + index01), Y, _Tile.tiles[_id.liquid].depth].id,
                      _id.liquid
                    );
                  }else {
                    MyBehaviour.True(ref Stop);
                    break;
                  }
                }
                _progress.x += Width;
              }else {
                MyBehaviour.True(ref Stop);
                break;
              }
            }
          }
        }
      }else {
        MyBehaviour.True(ref Stop);
      }
    }
    // _progress.y becomes the count of rows to fill, lake.bottom. The fill stage turns it into row
    // horizon - _progress.y, so rows are done from the lake floor upward.
    Generate__Next(0, _terrain.lake.bottom);
  }
  /// <summary>
  /// Each call rewrites one row, Y = horizon - _progress.y, going left to right with a two-state
  /// walk. Cells above liquid continue the basin and can widen it; other cells become land. The
  /// layer below the horizon ends up solid except for basins that grow upward from the seeds.
  /// </summary>
  void Generate__Land__Lake__Fill() {
    MyBehaviour.Set(ref _terrain.state, _terrain.states.fill);
    int Y = (mag.tile.world_Size.horizon - _progress.y);
    for (int index00 = 0; index00 < mag.tile.world_Size.width; index00 += 1) {
      if (mag.tile.tiles[index00, Y, _Tile.tiles[_id.liquid].depth].id != _id.liquid) {
        bool Top_Has_Liquid = false;
        // Despite its name, Top_Has_Liquid reads row Y - 1, the row below, which an earlier call
        // already finished.
        if (mag.tile.tiles[index00, (Y - 1), _Tile.tiles[_id.liquid].depth].id == _id.liquid) {
          MyBehaviour.Active(ref Top_Has_Liquid, true);
        }
        // In fill, a cell with no liquid below becomes land. The first cell over liquid opens a
        // run: it widens the basin left by 0 to fill_Offset - 1 cells, clipped at column 0, then
        // switches to bottom_Check.
        if (_terrain.state == _terrain.states.fill) {
          if (!Top_Has_Liquid) {
            MyBehaviour.Set(ref mag.tile.tiles[index00, Y, _Tile.tiles[_id.land].depth].id, _id.land);
          }else {
            int Left;
            Left = UnityEngine.Random.Range(0, _terrain.lake.fill_Offset);
            if (Left > 0) {
              for (int index01 = 0; index01 < Left; index01 += 1) {
                if ((index00 - 1 - index01) >= 0) {
                  MyBehaviour.Set(
                    ref mag.tile.tiles[(index00 - 1 - index01), Y, _Tile.tiles[_id.liquid].depth].id,
                    _id.liquid
                  );
                }
              }
            }
            MyBehaviour.Set(ref mag.tile.tiles[index00, Y, _Tile.tiles[_id.liquid].depth].id, _id.liquid);
            MyBehaviour.Set(ref _terrain.state, _terrain.states.bottom_Check);
          }
        }else if (_terrain.state == _terrain.states.bottom_Check) {
          if (!Top_Has_Liquid) {
            int Right;
            Right = UnityEngine.Random.Range(0, _terrain.lake.fill_Offset);
            if (Right > 0) {
              for (int index01 = 0; index01 < Right; index01 += 1) {
                if ((index00 + index01) < mag.tile.world_Size.width) {
                  MyBehaviour.Set(
                    ref mag.tile.tiles[(index00 + index01), Y, _Tile.tiles[_id.liquid].depth].id,
                    _id.liquid
                  );
                }
              }
              index00 += (Right - 1);
            }else {
              MyBehaviour.Set(ref mag.tile.tiles[index00, Y, _Tile.tiles[_id.land].depth].id, _id.land);
            }
            MyBehaviour.Set(ref _terrain.state, _terrain.states.fill);
          }else {
            MyBehaviour.Set(ref mag.tile.tiles[index00, Y, _Tile.tiles[_id.liquid].depth].id, _id.liquid);
          }
        }
        // At the last column, the row counter drops. When it reaches 0, the row just under the
        // horizon is done and the stage ends.
        if (index00 >= (mag.tile.world_Size.width - 1)) {
          _progress.y -= 1;
          if (_progress.y <= 0) {
            data.step += 1;
          }
        }
      }
    }
  }
  /// <summary>
  /// Measures land_Width, the number of land cells in the surface row horizon - 1, and derives the
  /// mountain spacing and base widths from it. It then starts the mountain stage at column 0 on the
  /// horizon row.
  /// </summary>
  void Generate__Land__Mountain__Value() {
    MyBehaviour.Zero(ref _terrain.land_Width);
    MyBehaviour.Zero(ref _progress.x);
    MyBehaviour.Set(ref _progress.y, (mag.tile.world_Size.horizon - 1));
    for (int index00 = 0; index00 < mag.tile.world_Size.width; index00 += 1) {
      if (mag.tile.tiles[index00, _progress.y, _Tile.tiles[_id.land].depth].id == _id.land) {
        _terrain.land_Width += 1;
      }
    }
    // With land_Width 300: interval.min = (int)(300 * 0.05) = 15 and interval.max = 75. Both are
    // within their limits.
    MyBehaviour.Set(
      ref _terrain.mountain.interval.min,
      (int)(_terrain.land_Width * _terrain.mountain.interval.min_Ratio_By_Land_Width)
    );
    MyBehaviour.Check_Limit(
      ref _terrain.mountain.interval.min,
      _terrain.mountain.interval.min_Limit_Min,
      _terrain.mountain.interval.min_Limit_Max
    );
    MyBehaviour.Set(
      ref _terrain.mountain.interval.max,
      (int)(_terrain.land_Width * _terrain.mountain.interval.max_Ratio_By_Land_Width)
    );
    MyBehaviour.Check_Limit(
      ref _terrain.mountain.interval.max,
      _terrain.mountain.interval.max_Limit_Min,
      _terrain.mountain.interval.max_Limit_Max
    );
    MyBehaviour.Set(
      ref _terrain.mountain.range.min,
      (int)(_terrain.land_Width * _terrain.mountain.interval.min_Ratio_By_Land_Width)
    );
    MyBehaviour.Check_Limit(
      ref _terrain.mountain.range.min,
      _terrain.mountain.range.min_Limit_Min,
      _terrain.mountain.range.min_Limit_Max
    );
    MyBehaviour.Set(
      ref _terrain.mountain.range.max,
      (int)(_terrain.land_Width * _terrain.mountain.interval.max_Ratio_By_Land_Width)
    );
    MyBehaviour.Check_Limit(
      ref _terrain.mountain.range.max,
      _terrain.mountain.range.max_Limit_Min,
      _terrain.mountain.range.max_Limit_Max
    );
    Generate__Next(0, mag.tile.world_Size.horizon);
  }
  /// <summary>
  /// Places at most one mountain per call. It counts Index land-surface columns from the cursor and
  /// builds a tapering mound there. Generate__Check_Next ends the stage once the cursor passes the
  /// right edge.
  /// </summary>
  void Generate__Land__Mountain__Generate() {
    int Index;
    Index = UnityEngine.Random.Range(_terrain.mountain.interval.min, _terrain.mountain.interval.max);
    bool Stop = false;
    for (int index00 = 0; index00 < mag.tile.world_Size.width; index00 += 1) {
      if (_progress.x < mag.tile.world_Size.width) {
        // Only columns with land at horizon - 1 count, so lake basins are skipped over. With Index
        // 3 and the cursor at 10, where 10 and 11 are water, the origin is column 14.
        if (mag.tile.tiles[_progress.x, (_progress.y - 1), _Tile.tiles[_id.land].depth].id == _id.land) {
          Index -= 1;
        }
        if (Index == 0) {
          MyBehaviour.True(ref Stop);
          MyBehaviour.Set(ref _terrain.mountain.progress.x, _progress.x);
          MyBehaviour.Set(ref _terrain.mountain.progress.y, _progress.y);
          break;
        }
        Progress_Add();
      }else {
        break;
      }
    }
    if (Stop) {
      int Height;
      Height = UnityEngine.Random.Range(_terrain.mountain.height.min, _terrain.mountain.height.max);
      // The rows below _break are solid; the rows at and above it are jagged. With Height 8,
      // _break = (int)(8 * 0.75) = 6, so rows horizon+1 to horizon+5 are solid and horizon+6 and
      // horizon+7 are jagged.
      MyBehaviour.Set(ref _terrain.mountain.height._break, (int)(Height * _terrain.mountain.height.break_Ratio_By_Height));
      int Width;
      Width = UnityEngine.Random.Range(_terrain.mountain.range.min, _terrain.mountain.range.max);
      // The base row sits on the horizon. It runs only over columns with land beneath and is cut
      // at the first gap or the world edge. Width is reduced to match, so the mound never
      // overhangs a lake.
      for (int index00 = 0; index00 < Width; index00 += 1) {
        int X = (_terrain.mountain.progress.x + index00);
        if (X < mag.tile.world_Size.width) {
          if (mag.tile.tiles[X, (_terrain.mountain.progress.y - 1), _Tile.tiles[_id.land].depth].id == _id.land) {
            MyBehaviour.Set(
              ref mag.tile.tiles[X, _terrain.mountain.progress.y, _Tile.tiles[_id.land].depth].id,
              _id.land
            );
          }else {
            MyBehaviour.Set(ref Width, index00);
            break;
          }
        }else {
          MyBehaviour.Set(ref Width, index00);
          break;
        }
      }
      // The cursor jumps past the base, so the next mountain starts beyond this one.
      Progress_Add(Width);
      MyBehaviour.Set(
        ref _terrain.mountain.fill_Offset,
        (int)(Width * _terrain.mountain.fill_Offset_Ratio_By_Range)
      );
      MyBehaviour.Check_Limit_Smaller(ref _terrain.mountain.fill_Offset, _terrain.mountain.fill_Offset_Limit_Min);
      MyBehaviour.Check_Limit_Bigger(ref _terrain.mountain.fill_Offset, _terrain.mountain.fill_Offset_Limit_Max);
      // Each row above the base trims 0 to fill_Offset - 1 cells from each side of the row below.
      // Trims accumulate, for example: origin 14, Width 10, Left 1, Right 2 gives 15 to 21, width
      // 7. An empty span ends the mountain early.
      for (int index01 = 1; index01 < Height; index01 += 1) {
        int Y = (mag.tile.world_Size.horizon + index01);
        int Left;
        int Right;
        Left = UnityEngine.Random.Range(0, _terrain.mountain.fill_Offset);
        Right = UnityEngine.Random.Range(0, _terrain.mountain.fill_Offset);
        if (Left < Width) {
          MyBehaviour.Set(ref _progress._x.start, (_terrain.mountain.progress.x + Left));
          MyBehaviour.Set(ref _progress._x.end, (_terrain.mountain.progress.x + (Width - 1) - Right));
          if (_progress._x.end >= _progress._x.start) {
            MyBehaviour.Set(ref Width, (_progress._x.end - _progress._x.start + 1));
            MyBehaviour.Set(ref _terrain.mountain.progress.x, _progress._x.start);
            if (Y < (mag.tile.world_Size.horizon + _terrain.mountain.height._break)) {
              for (int index02 = 0; index02 < Width; index02 += 1) {
                int X = (_progress._x.start + index02);
                MyBehaviour.Set(ref mag.tile.tiles[X, Y, _Tile.tiles[_id.land].depth].id, _id.land);
              }
            }else {
              // Alternates runs of Power cells. A fill run places land only while the cell below
              // is land; hitting a gap or finishing the run switches to empty. An empty run skips
              // its cells and switches back, leaving a ragged crest.
              int Count = 0;
              MyBehaviour.Set(ref _terrain.state, _terrain.states.fill);
              while (Count < Width) {
                int Power;
                // Power is 1 to Width, so a single run can cover the whole span.
                Power = UnityEngine.Random.Range(0, Width) + 1;
                if (_terrain.state == _terrain.states.fill) {
                  for (int index02 = 0; index02 < Power; index02 += 1) {
                    int X = (_progress._x.start + Count);
                    Count += 1;
                    if (X <= _progress._x.end) {
                      if (mag.tile.tiles[X, (Y - 1), _Tile.tiles[_id.land].depth].id == _id.land) {
                        MyBehaviour.Set(ref mag.tile.tiles[X, Y, _Tile.tiles[_id.land].depth].id, _id.land);
                      }else {
                        MyBehaviour.Set(ref _terrain.state, _terrain.states.empty);
                        break;
                      }
                      if (index02 == (Power - 1)) {
                        MyBehaviour.Set(ref _terrain.state, _terrain.states.empty);
                      }
                    }else {
                      break;
                    }
                  }
                }else if (_terrain.state == _terrain.states.empty) {
                  for (int index02 = 0; index02 < Power; index02 += 1) {
                    int X = (_progress._x.start + Count);
                    Count += 1;
                    if (X <= _progress._x.end) {
                      if (index02 == (Power - 1)) {
                        MyBehaviour.Set(ref _terrain.state, _terrain.states.fill);
                      }
                    }else {
                      break;
                    }
                  }
                }
              }
            }
          }else {
            break;
          }
        }else {
          break;
        }
      }
    }
    mag.ui.loading.Progress_Refresh();
    Generate__Check_Next();
  }
  /// <summary>
  /// Walks the surface row horizon - 1 looking for liquid. After a liquid gap of 5 to 14 columns,
  /// it needs a further 3 to 14 liquid columns and lays an island on them. The island is one
  /// surface row plus rows tapering downward into the basin.
  /// </summary>
  void Generate__Land__Island() {
    int Width;
    int Height;
    int Bottom;
    for (int index00 = _progress.x; index00 < mag.tile.world_Size.width; index00 += 1) {
      if (_progress.x < mag.tile.world_Size.width) {
        if (mag.tile.tiles[_progress.x, mag.tile.world_Size.horizon - 1, _Tile.tiles[_id.liquid].depth].id == _id.liquid) {
          // Despite the names, Width here is the gap before the island and Height below is the
          // island's width. Both must be all liquid at the surface, or the attempt is dropped.
          Width = UnityEngine.Random.Range(_terrain.island.interval.min, _terrain.island.interval.max);
          bool Stop = true;
          for (int index01 = 0; index01 < Width; index01 += 1) {
            int X = (_progress.x + index01);
            if (X < mag.tile.world_Size.width) {
              if (mag.tile.tiles[X, (mag.tile.world_Size.horizon - 1), _Tile.tiles[_id.liquid].depth].id != _id.liquid) {
                MyBehaviour.Active(ref Stop, false);
                break;
              }
              mag.ui.loading.progress += 1;
            }else {
              MyBehaviour.Active(ref Stop, false);
              break;
            }
          }
          // The cursor moves past the gap whether or not it was all liquid, so a failed try does
          // not re-test the same columns.
          _progress.x += Width;
          if (Stop) {
            Height = UnityEngine.Random.Range(_terrain.island.range.min, _terrain.island.range.max);
            bool Stop__ = true;
            for (int index01 = 0; index01 < Height; index01 += 1) {
              int X = (_progress.x + index01);
              if (X < mag.tile.world_Size.width) {
                if (mag.tile.tiles[X, (mag.tile.world_Size.horizon - 1), _Tile.tiles[_id.liquid].depth].id != _id.liquid) {
                  MyBehaviour.Active(ref Stop__, false);
                  break;
                }
                mag.ui.loading.progress += 1;
              }else {
                MyBehaviour.Active(ref Stop__, false);
                break;
              }
            }
            if (Stop__) {
              int Index;
              Index = Height;
              MyBehaviour.Set(ref _terrain.island.progress.x, _progress.x);
              MyBehaviour.Set(ref _terrain.island.progress.y, (mag.tile.world_Size.horizon - 1));
              MyBehaviour.Set(ref _progress._x.start, _terrain.island.progress.x);
              MyBehaviour.Set(ref _progress._x.end, (_progress._x.start + Index));
              for (int index01 = 0; index01 < Index; index01 += 1) {
                int X = (_terrain.island.progress.x + index01);
                MyBehaviour.Set(
                  ref mag.tile.tiles[X, _terrain.island.progress.y, _Tile.tiles[_id.land].depth].id,
                  _id.land
                );
              }
              // Bottom is 2 to 9, giving up to 8 rows under the surface row. Each row trims 0 to 2
              // cells per side (fill_Offset 3) from the one above, and an empty span stops it.
              Bottom = UnityEngine.Random.Range(_terrain.island.bottom.min, _terrain.island.bottom.max);
              for (int index01 = 1; index01 < Bottom; index01 += 1) {
                int Y = (_terrain.island.progress.y - index01);
                int Left;
                int Right;
                Left = UnityEngine.Random.Range(0, _terrain.island.fill_Offset);
                Right = UnityEngine.Random.Range(0, _terrain.island.fill_Offset);
                if (Left < Index) {
                  MyBehaviour.Set(ref _progress._x.start, (_terrain.island.progress.x + Left));
                  MyBehaviour.Set(ref _progress._x.end, (_terrain.island.progress.x + (Index - 1) - Right));
                  if (_progress._x.end >= _progress._x.start) {
                    MyBehaviour.Set(ref Index, (_progress._x.end - _progress._x.start + 1));
                    MyBehaviour.Set(ref _terrain.island.progress.x, _progress._x.start);
                    for (int index02 = 0; index02 < Index; index02 += 1) {
                      int X = (_progress._x.start + index02);
                      MyBehaviour.Set(
                        ref mag.tile.tiles[X, Y, _Tile.tiles[_id.land].depth].id,
                        _id.land
                      );
                    }
                  }else {
                    break;
                  }
                }else {
                  break;
                }
              }
            }
            _progress.x += Height;
          }
        }else {
          Progress_Add();
        }
      }else {
        break;
      }
    }
    mag.ui.loading.Progress_Refresh();
    Generate__Check_Next();
  }
  /// <summary>
  /// Picks a start point 10 or 11 columns wide, centred on the world. With width 200 and range 10
  /// it starts at 200/2 - 10/2 = 95 and covers 95 to 104. That span of surface row horizon - 1 is
  /// set to liquid until Start_Point_Fill rebuilds it.
  /// </summary>
  void Generate__Land__Start_Point__Origin() {
    MyBehaviour.Set(
      ref _terrain.start_Point.range,
      (int)(UnityEngine.Random.Range(_terrain.start_Point._range.min, _terrain.start_Point._range.max))
    );
    MyBehaviour.Set(ref _terrain.start_Point.progress.x, (mag.tile.world_Size.width / 2) - (_terrain.start_Point.range / 2));
    for (int index00 = 0; index00 < _terrain.start_Point.range; index00 += 1) {
      int X = (_terrain.start_Point.progress.x + index00);
      MyBehaviour.Set(
        ref mag.tile.tiles[X, (mag.tile.world_Size.horizon - 1), _Tile.tiles[_id.liquid].depth].id,
        _id.liquid
      );
    }
    Generate__Next(0, 0);
  }
  /// <summary>
  /// Walks the surface and raises low hills on flat ground, where there is land at horizon - 1 and
  /// none on the horizon row. Each hill follows a random gap, gets a base row on the horizon and
  /// tapers upward. Mountains are skipped because their columns already hold land on the horizon
  /// row.
  /// </summary>
  void Generate__Land__Hill() {
    int Under_Tile = _id.land;
    int Width = 0;
    for (int index00 = _progress.x; index00 < mag.tile.world_Size.width; index00 += 1) {
      if (_progress.x < mag.tile.world_Size.width) {
        if (mag.tile.tiles[_progress.x, mag.tile.world_Size.horizon - 1, _Tile.tiles[_id.land].depth].id == _id.land && mag.tile.tiles[_progress.x, mag.tile.world_Size.horizon, _Tile.tiles[_id.land].depth].id != _id.land) {
          int Add = 0;
          // Until a liquid surface column has been passed in this call, gaps are 5 to 14 and
          // widths 3 to 9. After that, island rates apply: gaps 0 to 6 ((int)(15 * 0.5) = 7
          // exclusive) and widths 3 to 4.
          if (Under_Tile == _id.land) {
            MyBehaviour.Set(
              ref Add,
              UnityEngine.Random.Range(_terrain.hill.interval.min, _terrain.hill.interval.max)
            );
          }else {
            MyBehaviour.Set(
              ref Add,
              UnityEngine.Random.Range(
                0,
                (int)(_terrain.hill.interval.max * _terrain.hill.interval.island_Rate)
              )
            );
          }
          bool Stop = true;
          for (int index01 = 0; index01 < Add; index01 += 1) {
            int X = (_progress.x + index01);
            if (X < mag.tile.world_Size.width) {
              if (mag.tile.tiles[X, mag.tile.world_Size.horizon - 1, _Tile.tiles[_id.land].depth].id != _id.land || mag.tile.tiles[X, mag.tile.world_Size.horizon, _Tile.tiles[_id.land].depth].id == _id.land) {
                MyBehaviour.Active(ref Stop, false);
                break;
              }
              mag.ui.loading.progress += 1;
            }else {
              MyBehaviour.Active(ref Stop, false);
              break;
            }
          }
          // The cursor moves past the gap even when the gap hit unsuitable ground, so that stretch
          // is not retried.
          _progress.x += Add;
          if (Stop) {
            if (Under_Tile == _id.land) {
              MyBehaviour.Set(
                ref Width,
                UnityEngine.Random.Range(_terrain.hill.range.min, _terrain.hill.range.max)
              );
            }else {
              MyBehaviour.Set(
                ref Width,
                UnityEngine.Random.Range(
                  _terrain.hill.range.min,
                  (int)(_terrain.hill.range.max * _terrain.hill.range.island_Rate)
                )
              );
            }
            bool Stop__ = true;
            for (int index01 = 0; index01 < Width; index01 += 1) {
              int X = (_progress.x + index01);
              if (X < mag.tile.world_Size.width) {
                if (mag.tile.tiles[X, mag.tile.world_Size.horizon - 1, _Tile.tiles[_id.land].depth].id != _id.land || mag.tile.tiles[X, mag.tile.world_Size.horizon, _Tile.tiles[_id.land].depth].id == _id.land) {
                  MyBehaviour.Active(ref Stop__, false);
                  break;
                }
                mag.ui.loading.progress += 1;
              }else {
                MyBehaviour.Active(ref Stop__, false);
                break;
              }
            }
            if (Stop__) {
              int Index;
              Index = Width;
              MyBehaviour.Set(ref _terrain.hill.progress.x, _progress.x);
              MyBehaviour.Set(ref _terrain.hill.progress.y, mag.tile.world_Size.horizon);
              MyBehaviour.Set(ref _progress._x.start, _terrain.hill.progress.x);
              MyBehaviour.Set(ref _progress._x.end, (_progress._x.start + Index));
              for (int index01 = 0; index01 < Index; index01 += 1) {
                int X = (_terrain.hill.progress.x + index01);
                MyBehaviour.Set(
                  ref mag.tile.tiles[X, _terrain.hill.progress.y, _Tile.tiles[_id.land].depth].id,
                  _id.land
                );
              }
              // Hill height is 1 or 2. A height of 1 leaves only the base row; 2 adds one row at
              // horizon + 1, trimmed by 0 to 2 cells per side.
              for (int index01 = UnityEngine.Random.Range(_terrain.hill.height.min, _terrain.hill.height.max), index02 = 1; index02 < index01; index02 += 1) {
                int Y = (_terrain.hill.progress.y + index02);
                int Left;
                int Right;
                Left = UnityEngine.Random.Range(0, _terrain.hill.fill_Offset);
                Right = UnityEngine.Random.Range(0, _terrain.hill.fill_Offset);
                if (Left < Index) {
                  MyBehaviour.Set(ref _progress._x.start, (_terrain.hill.progress.x + Left));
                  MyBehaviour.Set(ref _progress._x.end, (_terrain.hill.progress.x + (Index - 1) - Right));
                  if (_progress._x.end >= _progress._x.start) {
                    MyBehaviour.Set(ref Index, (_progress._x.end - _progress._x.start + 1));
                    MyBehaviour.Set(ref _terrain.hill.progress.x, _progress._x.start);
                    for (int index03 = 0; index03 < Index; index03 += 1) {
                      int X = (_progress._x.start + index03);
                      MyBehaviour.Set(
                        ref mag.tile.tiles[X, Y, _Tile.tiles[_id.land].depth].id,
                        _id.land
                      );
                    }
                  }else {
                    break;
                  }
                }else {
                  break;
                }
              }
            }
            _progress.x += Width;
          }
        }else {
          // Any liquid surface column switches the rest of this call to the smaller island rates.
          if (mag.tile.tiles[_progress.x, mag.tile.world_Size.horizon - 1, _Tile.tiles[_id.liquid].depth].id == _id.liquid) {
            MyBehaviour.Set(ref Under_Tile, _id.liquid);
          }
          Progress_Add();
        }
      }else {
        break;
      }
    }
    mag.ui.loading.Progress_Refresh();
    Generate__Check_Next();
  }
  /// <summary>
  /// Per call it places 1 to combo trees. The first follows a 15 to 39 column gap and later ones a
  /// 3 to 9 gap, counted over land-surface columns. Each tree is a wood bole topped by a leaf
  /// canopy whose size depends on the bole's width.
  /// </summary>
  void Generate__Tree() {
    int Combo;
    Combo = (1 + UnityEngine.Random.Range(0, _tree.combo));
    for (int index00 = 0; index00 < Combo; index00 += 1) {
      int Add;
      if (index00 == 0) {
        Add = UnityEngine.Random.Range(_tree.interval.standard.min, _tree.interval.standard.max);
      }else {
        Add = UnityEngine.Random.Range(_tree.interval.combo.min, _tree.interval.combo.max);
      }
      bool Stop = false;
      for (int index01 = 0; index01 < mag.tile.world_Size.width; index01 += 1) {
        if (_progress.x < mag.tile.world_Size.width) {
          if (mag.tile.tiles[_progress.x, mag.tile.world_Size.horizon - 1, _Tile.tiles[_id.land].depth].id == _id.land) {
            Add -= 1;
          }
          if (Add == 0) {
            MyBehaviour.True(ref Stop);
            // Scans down from horizon + mountain.max for the first cell with land beneath it, so
            // trees stand on mountain tops. The scan always stops by the horizon row, since
            // counted columns have land at horizon - 1.
            for (int index02 = (mag.tile.world_Size.horizon + _terrain.mountain.height.max); index02 >= mag.tile.world_Size.horizon; index02 -= 1) {
              if (mag.tile.tiles[_progress.x, (index02 - 1), _Tile.tiles[_id.land].depth].id == _id.land) {
                MyBehaviour.Set(ref _progress.y, index02);
                break;
              }
            }
            break;
          }
          Progress_Add();
        }else {
          break;
        }
      }
      if (Stop) {
        int Width;
        int Height;
        // The bole is 1 to 3 wide and 3 to 5 tall (the + 1 makes the max inclusive). The width is
        // cut at the first column whose ground is not at the same level.
        Width = UnityEngine.Random.Range(_tree.bole.width.min, _tree.bole.width.max + 1);
        Height = UnityEngine.Random.Range(_tree.bole.height.min, _tree.bole.height.max + 1);
        if (Width > 1) {
          for (int index01 = 1; index01 < Width; index01 += 1) {
            int X = (_progress.x + index01);
            MyBehaviour.Loop(ref X, mag.tile.world_Size.width);
            if (mag.tile.tiles[X, (_progress.y - 1), _Tile.tiles[_id.land].depth].id != _id.land || mag.tile.tiles[X, _progress.y, _Tile.tiles[_id.land].depth].id == _id.land) {
              MyBehaviour.Set(ref Width, index01);
              break;
            }
          }
        }
        for (int index01 = 0; index01 < Width; index01 += 1) {
          for (int index02 = 0; index02 < Height; index02 += 1) {
            int X = (_progress.x + index01);
            MyBehaviour.Loop(ref X, mag.tile.world_Size.width);
            MyBehaviour.Set(ref mag.tile.tiles[X, (_progress.y + index02), _Tile.tiles[_id.wood].depth].id, _id.wood);
          }
        }
        // The canopy entry is chosen by bole width and starts two columns left of the bole, on the
        // row above its top. For example, a bole 2 wide at x 50, y 101, 4 tall uses the 6x5 canopy
        // over columns 48 to 53, rows 105 to 109.
        int Index = (Width - 1);
        int Left = (_progress.x - 2);
        int Bottom = (_progress.y + Height);
        for (int index01 = 0; index01 < _tree.leaf[Index].width; index01 += 1) {
          for (int index02 = 0; index02 < _tree.leaf[Index].height; index02 += 1) {
            // The four corner cells of the canopy rectangle are skipped to round it.
            if (!((index01 == 0 && index02 == 0) || (index01 == 0 && index02 == _tree.leaf[Index].height - 1) || (index01 == _tree.leaf[Index].width - 1 && index02 == 0) || (index01 == _tree.leaf[Index].width - 1 && index02 == _tree.leaf[Index].height - 1))) {
              int X = (Left + index01);
              MyBehaviour.Loop(ref X, mag.tile.world_Size.width);
              // Leaves never replace land or wood, so canopies wrap around hillsides and
              // neighbouring boles.
              if (mag.tile.tiles[X, (Bottom + index02), _Tile.tiles[_id.land].depth].id != _id.land && mag.tile.tiles[X, (Bottom + index02), _Tile.tiles[_id.wood].depth].id != _id.wood) {
                MyBehaviour.Set(ref mag.tile.tiles[X, (Bottom + index02), _Tile.tiles[_id.tree].depth].id, _id.tree);
              }
            }
          }
        }
        Progress_Add(Width);
      }
    }
    mag.ui.loading.Progress_Refresh();
    Generate__Check_Next();
  }
  /// <summary>
  /// Restores the start point after hills and trees have run: land across the surface row, then up
  /// to 8 rows beneath it (Bottom 3 to 9), each trimmed by 0 to 2 cells per side.
  /// </summary>
  void Generate__Land__Start_Point__Fill() {
    int Width = _terrain.start_Point.range;
    for (int index00 = 0; index00 < Width; index00 += 1) {
      int X = (_terrain.start_Point.progress.x + index00);
      MyBehaviour.Set(
        ref mag.tile.tiles[X, (mag.tile.world_Size.horizon - 1), _Tile.tiles[_id.land].depth].id,
        _id.land
      );
    }
    MyBehaviour.Set(ref _terrain.start_Point.progress.y, (mag.tile.world_Size.horizon - 1));
    MyBehaviour.Set(ref _progress._x.start, _terrain.start_Point.progress.x);
    MyBehaviour.Set(ref _progress._x.end, (_progress._x.start + Width));
    for (int index00 = UnityEngine.Random.Range(_terrain.start_Point.bottom.min, _terrain.start_Point.bottom.max), index01 = 1; index01 < index00; index01 += 1) {
      int Y = (_terrain.start_Point.progress.y - index01);
      int Left;
      int Right;
      Left = UnityEngine.Random.Range(0, _terrain.start_Point.fill_Offset);
      Right = UnityEngine.Random.Range(0, _terrain.start_Point.fill_Offset);
      if (Left < Width) {
        MyBehaviour.Set(ref _progress._x.start, (_terrain.start_Point.progress.x + Left));
        MyBehaviour.Set(ref _progress._x.end, (_terrain.start_Point.progress.x + (Width - 1) - Right));
        if (_progress._x.end >= _progress._x.start) {
          MyBehaviour.Set(ref Width, (_progress._x.end - _progress._x.start + 1));
          MyBehaviour.Set(ref _terrain.start_Point.progress.x, _progress._x.start);
          for (int index02 = 0; index02 < Width; index02 += 1) {
            int X = (_progress._x.start + index02);
            MyBehaviour.Set(ref mag.tile.tiles[X, Y, _Tile.tiles[_id.land].depth].id, _id.land);
          }
        }else {
          break;
        }
      }else {
        break;
      }
    }
    Generate__Next(0, 0);
  }
  /// <summary>
  /// Per call it places 1 to 8 grass tiles. The first comes after 4 to 6 usable columns, later ones
  /// after 1 to 3. Each sits on the first free cell above the ground of a land-surface column.
  /// </summary>
  void Generate__Grass() {
    int Combo;
    Combo = (1 + UnityEngine.Random.Range(0, _grass.number));
    for (int index00 = 0; index00 < Combo; index00 += 1) {
      int Add = 0;
      if (index00 == 0) {
        MyBehaviour.Set(
          ref Add,
          UnityEngine.Random.Range(_grass.interval.standard.min, _grass.interval.standard.max + 1)
        );
      }else {
        // Random 0 to 3 makes the combo gap combo.min (1) half the time, and 2 or 3 a quarter of
        // the time each.
        Add = UnityEngine.Random.Range(0, 4);
        if (Add <= 1) {
          MyBehaviour.Set(ref Add, _grass.interval.combo.min);
        }else if (Add == 2) {
          MyBehaviour.Set(ref Add, (_grass.interval.combo.min + 1));
        }else {
          MyBehaviour.Set(ref Add, (_grass.interval.combo.min + 2));
        }
      }
      bool Stop = false;
      for (int index01 = 0; index01 < mag.tile.world_Size.width; index01 += 1) {
        if (_progress.x < mag.tile.world_Size.width) {
          if (mag.tile.tiles[_progress.x, mag.tile.world_Size.horizon - 1, _Tile.tiles[_id.land].depth].id == _id.land) {
            // Looks from the horizon up to horizon + mountain.max for the first cell holding
            // neither land nor canopy. Columns where no such cell exists do not count toward the
            // gap.
            for (int index02 = 0; index02 < (_terrain.mountain.height.max + 1); index02 += 1) {
              int Y = (mag.tile.world_Size.horizon + index02);
              if (mag.tile.tiles[_progress.x, Y, _Tile.tiles[_id.land].depth].id != _id.land && mag.tile.tiles[_progress.x, Y, _Tile.tiles[_id.tree].depth].id != _id.tree) {
                Add -= 1;
                MyBehaviour.Set(ref _progress.y, Y);
                break;
              }
              // A wood cell ends the search in this column.
              if (mag.tile.tiles[_progress.x, Y, _Tile.tiles[_id.wood].depth].id == _id.wood) {
                break;
              }
            }
          }
          if (Add == 0) {
            MyBehaviour.True(ref Stop);
            break;
          }
          Progress_Add();
        }else {
          break;
        }
      }
      // The grass tile goes at the found cell, and the cursor moves on so the next search starts
      // in the next column.
      if (Stop) {
        MyBehaviour.Set(
          ref mag.tile.tiles[_progress.x, _progress.y, _Tile.tiles[_id.grass].depth].id,
          _id.grass
        );
        Progress_Add();
      }
    }
    mag.ui.loading.Progress_Refresh();
    Generate__Check_Next();
  }
  /// <summary>
  /// Works like Generate__Grass without the wood check: 1 to 5 flowers per call, the first after 5
  /// to 10 usable columns. Each picks one id from _id.flower at random.
  /// </summary>
  void Generate__Flower() {
    int Combo;
    Combo = (1 + UnityEngine.Random.Range(0, _flower.number));
    for (int index00 = 0; index00 < Combo; index00 += 1) {
      int Add = 0;
      if (index00 == 0) {
        MyBehaviour.Set(
          ref Add,
          UnityEngine.Random.Range(_flower.interval.standard.min, _flower.interval.standard.max + 1)
        );
      }else {
        // Same weighting as grass: gap 1 half the time, 2 or 3 a quarter each.
        Add = UnityEngine.Random.Range(0, 4);
        if (Add <= 1) {
          MyBehaviour.Set(ref Add, _flower.interval.combo.min);
        }else if (Add == 2) {
          MyBehaviour.Set(ref Add, (_flower.interval.combo.min + 1));
        }else {
          MyBehaviour.Set(ref Add, (_flower.interval.combo.min + 2));
        }
      }
      bool Stop = false;
      for (int index01 = 0; index01 < mag.tile.world_Size.width; index01 += 1) {
        if (_progress.x < mag.tile.world_Size.width) {
          if (mag.tile.tiles[_progress.x, mag.tile.world_Size.horizon - 1, _Tile.tiles[_id.land].depth].id == _id.land) {
            for (int index02 = 0; index02 < (_terrain.mountain.height.max + 1); index02 += 1) {
              int Y = (mag.tile.world_Size.horizon + index02);
              if (mag.tile.tiles[_progress.x, Y, _Tile.tiles[_id.land].depth].id != _id.land && mag.tile.tiles[_progress.x, Y, _Tile.tiles[_id.tree].depth].id != _id.tree) {
                Add -= 1;
                MyBehaviour.Set(ref _progress.y, Y);
                break;
              }
            }
          }
          if (Add == 0) {
            MyBehaviour.True(ref Stop);
            break;
          }
          Progress_Add();
        }else {
          break;
        }
      }
      if (Stop) {
        int Index;
        // Needs _id.flower to be set for this geology; Init__Other__Flower assigns it only for
        // common and volcano worlds.
        Index = UnityEngine.Random.Range(0, _id.flower.Length);
        MyBehaviour.Set(
          ref mag.tile.tiles[_progress.x, _progress.y, _Tile.tiles[_id.flower[Index]].depth].id,
          _id.flower[Index]
        );
        Progress_Add();
      }
    }
    mag.ui.loading.Progress_Refresh();
    Generate__Check_Next();
  }
  /// <summary>
  /// Places at most one underwater plant per call. It counts 1 to 3 columns that hold liquid
  /// between the lake floor and horizon - 5, then grows seagrass or sets coral at the deepest
  /// liquid cell of the last one.
  /// </summary>
  void Generate__Sea() {
    int Add;
    Add = (1 + UnityEngine.Random.Range(_sea.interval.min, _sea.interval.max + 1));
    bool Stop = false;
    for (int index00 = 0; index00 < mag.tile.world_Size.width; index00 += 1) {
      if (_progress.x < mag.tile.world_Size.width) {
        // Scans upward from the lake floor row, horizon - (bottom - 1), and takes the first liquid
        // cell. Water shallower than 5 rows below the horizon is ignored.
        for (int index01 = mag.tile.world_Size.horizon - (_terrain.lake.bottom - 1); index01 <= mag.tile.world_Size.horizon - _sea.bottom.seagrass; index01 += 1) {
          if (mag.tile.tiles[_progress.x, index01, _Tile.tiles[_id.liquid].depth].id == _id.liquid) {
            Add -= 1;
            MyBehaviour.Set(ref _progress.y, index01);
            break;
          }
        }
        if (Add == 0) {
          MyBehaviour.True(ref Stop);
          break;
        }
        Progress_Add();
      }else {
        break;
      }
    }
    if (Stop) {
      int Index;
      Index = _id.seagrass;
      // Cells at or below horizon - coral bottom (7) get a coin toss between seagrass and coral;
      // shallower cells always get seagrass.
      if (_progress.y <= mag.tile.world_Size.horizon - _sea.bottom.coral) {
        Add = UnityEngine.Random.Range(0, 2);
        if (Add == 0) {
          MyBehaviour.Set(ref Index, _id.seagrass);
        }else {
          MyBehaviour.Set(ref Index, _id.coral);
        }
      }
      if (Index == _id.seagrass) {
        // Seagrass is 1 to 3 tiles tall, stacked upward, and stops early at the first non-liquid
        // cell.
        Add = UnityEngine.Random.Range(_sea.seagrass.height.min, _sea.seagrass.height.max + 1);
        for (int index00 = 0; index00 < Add; index00 += 1) {
          int Y = (_progress.y + index00);
          if (mag.tile.tiles[_progress.x, Y, _Tile.tiles[_id.liquid].depth].id == _id.liquid) {
            MyBehaviour.Set(ref mag.tile.tiles[_progress.x, Y, _Tile.tiles[Index].depth].id, Index);
          }else {
            break;
          }
        }
      }else {
        MyBehaviour.Set(ref mag.tile.tiles[_progress.x, _progress.y, _Tile.tiles[Index].depth].id, Index);
      }
      Progress_Add();
    }
    mag.ui.loading.Progress_Refresh();
    Generate__Check_Next();
  }
  /// <summary>
  /// Per call it buffers 1 to 5 land animals into _data. The first comes after 10 to 30
  /// land-surface columns and later ones after 1 to 6. Positions are only recorded here; the save
  /// steps write them.
  /// </summary>
  void Generate__Animal__Land() {
    int Combo;
    Combo = (1 + UnityEngine.Random.Range(0, _animal.land.number));
    for (int index00 = 0; index00 < Combo; index00 += 1) {
      int Add = 0;
      if (index00 == 0) {
        MyBehaviour.Set(
          ref Add,
          UnityEngine.Random.Range(_animal.land.interval.standard.min, _animal.land.interval.standard.max + 1)
        );
      }else {
        MyBehaviour.Set(
          ref Add,
          UnityEngine.Random.Range(_animal.land.interval.combo.min, _animal.land.interval.combo.max + 1)
        );
      }
      bool Stop = false;
      for (int index01 = 0; index01 < mag.tile.world_Size.width; index01 += 1) {
        if (_progress.x < mag.tile.world_Size.width) {
          if (mag.tile.tiles[_progress.x, mag.tile.world_Size.horizon - 1, _Tile.tiles[_id.land].depth].id == _id.land) {
            for (int index02 = 0; index02 < (_terrain.mountain.height.max + 1); index02 += 1) {
              int Y = (mag.tile.world_Size.horizon + index02);
              // Unlike grass, this ignores canopy cells, so an animal can be placed inside a
              // tree's leaves.
              if (mag.tile.tiles[_progress.x, Y, _Tile.tiles[_id.land].depth].id != _id.land) {
                Add -= 1;
                MyBehaviour.Set(ref _progress.y, Y);
                break;
              }
            }
          }
          if (Add == 0) {
            MyBehaviour.True(ref Stop);
            break;
          }
          Progress_Add();
        }else {
          break;
        }
      }
      if (Stop) {
        int Index;
        // The species comes from _id.animal. Each id routes to its own list, which the matching
        // save step writes.
        Index = UnityEngine.Random.Range(0, _id.animal.Length);
        if (_id.animal[Index] == _Tile.id.nature.animal.sparrow.brown) {
          Generate__Data__Insert__Objects(ref _data.animal.sparrow.brown, _progress.x, _progress.y);
        }else if (_id.animal[Index] == _Tile.id.nature.animal.sparrow.red) {
          Generate__Data__Insert__Objects(ref _data.animal.sparrow.red, _progress.x, _progress.y);
        }else if (_id.animal[Index] == _Tile.id.nature.animal.crab.red) {
          Generate__Data__Insert__Objects(ref _data.animal.crab.red, _progress.x, _progress.y);
        }
        Progress_Add();
      }
    }
    mag.ui.loading.Progress_Refresh();
    Generate__Check_Next();
  }
  /// <summary>
  /// Per call it buffers up to 10 fish. Each comes after 2 to 5 columns holding water between the
  /// lake floor and the horizon. Its height is chosen at random within that column's water.
  /// </summary>
  void Generate__Animal__Sea() {
    for (int index00 = 0; index00 < _animal.sea.number; index00 += 1) {
      if (_progress.x >= mag.tile.world_Size.width) {
        break;
      }
      int Add;
      Add = (1 + UnityEngine.Random.Range(_animal.sea.interval.min, _animal.sea.interval.max + 1));
      bool Stop = false;
      for (int index01 = 0; index01 < mag.tile.world_Size.width; index01 += 1) {
        if (_progress.x < mag.tile.world_Size.width) {
          for (int index02 = mag.tile.world_Size.horizon - (_terrain.lake.bottom - 1); index02 < mag.tile.world_Size.horizon; index02 += 1) {
            if (mag.tile.tiles[_progress.x, index02, _Tile.tiles[_id.liquid].depth].id == _id.liquid) {
              Add -= 1;
              MyBehaviour.Set(ref _progress.y, index02);
              break;
            }
          }
          if (Add == 0) {
            MyBehaviour.True(ref Stop);
            break;
          }
          Progress_Add();
        }else {
          break;
        }
      }
      if (Stop) {
        MyBehaviour.Set(ref _progress._y.start, _progress.y);
        int Index;
        // Finds the top of the water above the deepest liquid cell: _y.end becomes the row just
        // under the first non-liquid cell, up to the horizon.
        for (Index = _progress._y.start + 1; Index <= mag.tile.world_Size.horizon; Index += 1) {
          if (mag.tile.tiles[_progress.x, Index, _Tile.tiles[_id.liquid].depth].id != _id.liquid) {
            MyBehaviour.Set(ref _progress._y.end, (Index - 1));
            break;
          }
        }
        MyBehaviour.Set(
          ref _progress.y,
          UnityEngine.Random.Range(_progress._y.start, _progress._y.end + 1)
        );
        // One fish in three is small and two in three are middle-sized. The colour is then even
        // across red, yellow and green_A.
        Add = UnityEngine.Random.Range(0, 3);
        if (Add == 0) {
          MyBehaviour.Set(ref Add, UnityEngine.Random.Range(0, 3));
          if (Add == 0) {
            Generate__Data__Insert__Objects(ref _data.animal.fish.small.red, _progress.x, _progress.y);
          }else if (Add == 1) {
            Generate__Data__Insert__Objects(ref _data.animal.fish.small.yellow, _progress.x, _progress.y);
          }else if (Add == 2) {
            Generate__Data__Insert__Objects(ref _data.animal.fish.small.green_A, _progress.x, _progress.y);
          }
        }else {
          MyBehaviour.Set(ref Add, UnityEngine.Random.Range(0, 3));
          if (Add == 0) {
            Generate__Data__Insert__Objects(ref _data.animal.fish.middle.red, _progress.x, _progress.y);
          }else if (Add == 1) {
            Generate__Data__Insert__Objects(ref _data.animal.fish.middle.yellow, _progress.x, _progress.y);
          }else if (Add == 2) {
            Generate__Data__Insert__Objects(ref _data.animal.fish.middle.green_A, _progress.x, _progress.y);
          }
        }
        Progress_Add();
      }
    }
    mag.ui.loading.Progress_Refresh();
    Generate__Check_Next();
  }
  /// <summary>
  /// Starts the land save at horizon - lake.bottom in fill state with the span starts at 0, as if a
  /// run began at (0,0). The solid block below that row, filled by land_Standard, is thereby
  /// emitted as one rectangle instead of being scanned row by row.
  /// </summary>
  void Generate__Data_Save__Start() {
    Generate__Data__Next(mag.tile.world_Size.horizon - _terrain.lake.bottom, _data.states.fill);
  }
  /// <summary>
  /// Encodes one row of land per call. The stage ends after the first row with no land at all,
  /// which is still encoded so any open run closes. The liquid save then starts at horizon -
  /// lake.bottom.
  /// </summary>
  void Generate__Data_Save__Land() {
    bool Empty = false;
    for (int index00 = 0; index00 < mag.tile.world_Size.width; index00 += 1) {
      // Despite its name, Empty is set when the row holds at least one land cell.
      if (mag.tile.tiles[index00, _progress.y, _Tile.tiles[_id.land].depth].id == _id.land) {
        MyBehaviour.True(ref Empty);
      }
      Generate__Data__Insert__Tile_(_id.land, index00);
    }
    _progress.y += 1;
    if (!Empty) {
      Generate__Data__Write__Tile(_id.land);
      Generate__Data__Next(
        mag.tile.world_Size.horizon - _terrain.lake.bottom,
        _data.states.scan
      );
    }
  }
  /// <summary>
  /// Moves the cursor and the loading bar together, so the bar tracks columns walked.
  /// </summary>
  void Progress_Add(int Add = 1) {
    _progress.x += Add;
    mag.ui.loading.progress += Add;
  }
  /// <summary>
  /// Ends a column-walking stage once the cursor passes the right edge, resetting x for the next
  /// stage.
  /// </summary>
  void Generate__Check_Next() {
    if (_progress.x >= mag.tile.world_Size.width) {
      MyBehaviour.Zero(ref _progress.x);
      data.step += 1;
    }
  }
  /// <summary>
  /// Sets the next stage's starting cursor and advances the step.
  /// </summary>
  void Generate__Next(int X, int Y) {
    MyBehaviour.Set(ref _progress.x, X);
    MyBehaviour.Set(ref _progress.y, Y);
    data.step += 1;
  }
  /// <summary>
  /// Encodes one full row at _progress.y, then moves to the next row for the following call.
  /// </summary>
  void Generate__Data__Insert__Tile(int Id) {
    for (int index00 = 0; index00 < mag.tile.world_Size.width; index00 += 1) {
      Generate__Data__Insert__Tile_(Id, index00);
    }
    _progress.y += 1;
  }
  /// <summary>
  /// Encodes runs of Id as rectangles. A run that starts at column 0 and reaches the row's end
  /// stays open into the next row, so full rows merge into one block. For example, with width 8,
  /// rows 5 and 6 full and row 7 filled to column 2, the output is (0,5,8,2) and (0,7,3,1).
  /// </summary>
  void Generate__Data__Insert__Tile_(int Id, int X) {
    if (_data.state == _data.states.scan) {
      if (mag.tile.tiles[X, _progress.y, _Tile.tiles[Id].depth].id == Id) {
        MyBehaviour.Set(ref _progress._x.start, X);
        MyBehaviour.Set(ref _progress._y.start, _progress.y);
        MyBehaviour.Set(ref _data.state, _data.states.fill);
      }
    }else if (_data.state == _data.states.fill && mag.tile.tiles[X, _progress.y, _Tile.tiles[Id].depth].id != Id) {
      MyBehaviour.Set(ref _progress._x.end, X);
      MyBehaviour.Set(ref _progress._y.end, _progress.y);
      // Closing a run that spanned earlier rows emits those full rows as one block from _y.start
      // with height _y.end - _y.start. The current row's part from _x.start up to X follows as a
      // one-row strip.
      if (_progress._y.end > _progress._y.start) {
        Generate__Data__Insert__Tile__Add(0, _progress._y.start, mag.tile.world_Size.width, (_progress._y.end - _progress._y.start));
      }
      if (_progress._x.end > _progress._x.start) {
        Generate__Data__Insert__Tile__Add(_progress._x.start, _progress.y, (_progress._x.end - _progress._x.start), 1);
      }
      MyBehaviour.Set(ref _data.state, _data.states.scan);
    }
    // At the row's last column, a run that began after column 0 is closed as a strip to the edge,
    // since only column-0 runs may span rows. The next row then starts clean. For example, with
    // width 8 and cells 2 to 7 filled, this emits (2,5,6,1).
    if (X >= mag.tile.world_Size.width - 1 && _progress._x.start > 0) {
      if (_data.state == _data.states.fill) {
        Generate__Data__Insert__Tile__Add(_progress._x.start, _progress.y, mag.tile.world_Size.width - _progress._x.start, 1);
        MyBehaviour.Set(ref _data.state, _data.states.scan);
      }
      MyBehaviour.Zero(ref _progress._x.start);
      MyBehaviour.Set(ref _progress._y.start, _progress.y + 1);
    }
  }
  /// <summary>
  /// Appends one rectangle; x, y is its lower-left cell and w, h its size in tiles.
  /// </summary>
  void Generate__Data__Insert__Tile__Add(int X, int Y, int W, int H) {
    _data.tile.Add(new _Data.__Tile());
    int Last = MyBehaviour.Last(_data.tile.Count);
    MyBehaviour.Set(ref _data.tile[Last].x, X);
    MyBehaviour.Set(ref _data.tile[Last].y, Y);
    MyBehaviour.Set(ref _data.tile[Last].w, W);
    MyBehaviour.Set(ref _data.tile[Last].h, H);
  }
  /// <summary>
  /// Appends one object position with a random facing of 1 or -1.
  /// </summary>
  void Generate__Data__Insert__Objects(ref List<_Data.__Objects> Data, int X, int Y) {
    Data.Add(new _Data.__Objects());
    int Last;
    Last = MyBehaviour.Last(Data.Count);
    MyBehaviour.Set(ref Data[Last].x, X);
    MyBehaviour.Set(ref Data[Last].y, Y);
    int Direction = 0;
    int I;
    I = UnityEngine.Random.Range(0, 2);
    if (I == 0) {
      MyBehaviour.Set(ref Direction, 1);
    }else {
      MyBehaviour.Set(ref Direction, -1);
    }
    MyBehaviour.Set(ref Data[Last].direction, Direction);
  }
  /// <summary>
  /// Writes the buffered rectangles and advances the loading bar by one world width.
  /// </summary>
  void Generate__Data__Write__Tile(int Id) {
    Generate__Data__Write__Tile_(Id);
    mag.ui.loading.progress += mag.tile.world_Size.width;
    mag.ui.loading.Progress_Refresh();
  }
  /// <summary>
  /// Writes nothing when the list is empty, so a tile with no cells gets no file. Entries are x, y,
  /// w, h joined by str_Comma, and entries are joined by str_Semicolon. The list is cleared after
  /// writing so the next tile starts empty.
  /// </summary>
  void Generate__Data__Write__Tile_(int Id) {
    if (_data.tile.Count > 0) {
      string[] Text = new string[_data.tile.Count];
      int Index;
      for (Index = 0; Index < Text.Length; Index += 1) {
        MyBehaviour.Set(ref Text[Index], string.Empty);
        MyBehaviour.String_Add(ref Text[Index], _data.tile[Index].x.ToString());
        MyBehaviour.String_Add(ref Text[Index], MyBehaviour.str_Comma);
        MyBehaviour.String_Add(ref Text[Index], _data.tile[Index].y.ToString());
        MyBehaviour.String_Add(ref Text[Index], MyBehaviour.str_Comma);
        MyBehaviour.String_Add(ref Text[Index], _data.tile[Index].w.ToString());
        MyBehaviour.String_Add(ref Text[Index], MyBehaviour.str_Comma);
        MyBehaviour.String_Add(ref Text[Index], _data.tile[Index].h.ToString());
      }
      string Text__ = MyBehaviour.String_Merge(Text, MyBehaviour.str_Semicolon);
      // The file name comes from the key's area head plus the tile's data_Name, inside the key's
      // directory.
      string Path = data._key.directory.path + MyBehaviour.str_Symbol_Slash + data._key.file.head.area + _Tile.tiles[Id].data_Name + MyBehaviour.str_Txt;
      MyBehaviour.File_Write_Text(Path, Text__);
      _data.tile.Clear();
    }
  }
  /// <summary>
  /// Same format as Generate__Data__Write__Tile_, with entries of x, y, direction. The loading bar
  /// advances even when nothing is written.
  /// </summary>
  void Generate__Data__Write__Objects(ref List<_Data.__Objects> Data, int Id) {
    if (Data.Count > 0) {
      string[] Text = new string[Data.Count];
      int Index;
      for (Index = 0; Index < Text.Length; Index += 1) {
        MyBehaviour.Set(ref Text[Index], string.Empty);
        MyBehaviour.String_Add(ref Text[Index], Data[Index].x.ToString());
        MyBehaviour.String_Add(ref Text[Index], MyBehaviour.str_Comma);
        MyBehaviour.String_Add(ref Text[Index], Data[Index].y.ToString());
        MyBehaviour.String_Add(ref Text[Index], MyBehaviour.str_Comma);
        MyBehaviour.String_Add(ref Text[Index], Data[Index].direction.ToString());
      }
      string Text__ = MyBehaviour.String_Merge(Text, MyBehaviour.str_Semicolon);
      string Path = data._key.directory.path + MyBehaviour.str_Symbol_Slash + data._key.file.head.area + _Tile.tiles[Id].data_Name + MyBehaviour.str_Txt;
      MyBehaviour.File_Write_Text(Path, Text__);
      Data.Clear();
    }
    mag.ui.loading.progress += mag.tile.world_Size.width;
    mag.ui.loading.Progress_Refresh();
  }
  /// <summary>
  /// Clears the cursor and both spans before the next save step, so no run carries over between
  /// tiles. It sets the start row and encoder state and advances the step.
  /// </summary>
  void Generate__Data__Next(int Y, int Data_State) {
    MyBehaviour.Zero(ref _progress.x);
    MyBehaviour.Set(ref _progress.y, Y);
    MyBehaviour.Zero(ref _progress._x.start);
    MyBehaviour.Zero(ref _progress._x.end);
    MyBehaviour.Zero(ref _progress._y.start);
    MyBehaviour.Zero(ref _progress._y.end);
    MyBehaviour.Set(ref _data.state, Data_State);
    data.step += 1;
  }
  /// <summary>
  /// True when the geology id is within the span from grass.light to snow as tested by
  /// Inside_Equal. Volcano is handled by Term__Geology__Volcano.
  /// </summary>
  public bool Term__Geology__Common() {
    if (Global.world.geology.Inside_Equal(mag.ui.menu.world._new._geology.id.grass.light, mag.ui.menu.world._new._geology.id.snow)) {
      return true;
    }
    return false;
  }
  public bool Term__Geology__Volcano() {
    if (Global.world.geology == mag.ui.menu.world._new._geology.id.volcano) {
      return true;
    }
    return false;
  }
  /// <summary>
  /// Step numbers in run order, filled by Init__Step. Nested classes only group related steps.
  /// </summary>
  public class _Steps {
    public int new_Key;
    public int plane;
    public Generate generate = new Generate();
    public class Generate {
      public int init_Value;
      public int land_Standard;
      public int land_Lake_Origin;
      public int land_Lake_Fill;
      public int land_Mountain_Value;
      public int land_Mountain_Generate;
      public int land_Island;
      public int land_Start_Point_Origin;
      public int land_Hill;
      public int tree;
      public int land_Start_Point_Fill;
      public int grass;
      public int flower;
      public int sea;
      public Animal animal = new Animal();
      public int end;
      public int init_Tile_Container;
      public Data_Save data_Save = new Data_Save();
      public class Animal {
        public int land;
        public int sea;
      }
      public class Data_Save {
        public int start;
        public int land;
        public int liquid;
        public int wood;
        public int tree;
        public int grass;
        public Flower flower = new Flower();
        public Sea sea = new Sea();
        public Animal animal = new Animal();
        public class Flower {
          public Single single = new Single();
          public _Double _double = new _Double();
          public class Single {
            public int yellow;
            public int red;
          }
          public class _Double {
            public int yellow;
            public int red;
          }
        }
        public class Sea {
          public int seagrass;
          public int coral;
        }
        public class Animal {
          public Sparrow sparrow = new Sparrow();
          public Fish fish = new Fish();
          public Crab crab = new Crab();
          public class Sparrow {
            public int brown;
            public int red;
          }
          public class Fish {
            public Small small = new Small();
            public Middle middle = new Middle();
            public class Small {
              public int red;
              public int yellow;
              public int green_A;
            }
            public class Middle {
              public int red;
              public int yellow;
              public int green_A;
            }
          }
          public class Crab {
            public int red;
          }
        }
      }
    }
  }
  /// <summary>
  /// x and y are the working cell. _x and _y are span bounds used by the tapering loops and by the
  /// row encoder.
  /// </summary>
  public class _Progress {
    public int x;
    public int y;
    public _X _x = new _X();
    public _Y _y = new _Y();
    public class _X {
      public int start;
      public int end;
    }
    public class _Y {
      public int start;
      public int end;
    }
  }
  /// <summary>
  /// state is scan or fill for the row encoder. tile buffers rectangles for one tile id at a time,
  /// and the animal lists buffer positions until their save step.
  /// </summary>
  public class _Data {
    public int state;
    public List<__Tile> tile = new List<__Tile>();
    public Animal animal = new Animal();
    public States states = new States();
    public class Animal {
      public Sparrow sparrow = new Sparrow();
      public Fish fish = new Fish();
      public Crab crab = new Crab();
      public class Sparrow {
        public List<__Objects> brown = new List<__Objects>();
        public List<__Objects> red = new List<__Objects>();
      }
      public class Fish {
        public Small small = new Small();
        public Middle middle = new Middle();
        public class Small {
          public List<__Objects> red = new List<__Objects>();
          public List<__Objects> yellow = new List<__Objects>();
          public List<__Objects> green_A = new List<__Objects>();
        }
        public class Middle {
          public List<__Objects> red = new List<__Objects>();
          public List<__Objects> yellow = new List<__Objects>();
          public List<__Objects> green_A = new List<__Objects>();
        }
      }
      public class Crab {
        public List<__Objects> red = new List<__Objects>();
      }
    }
    /// <summary>
    /// One saved rectangle: lower-left cell x, y and size w by h in tiles.
    /// </summary>
    public class __Tile {
      public int x;
      public int y;
      public int w;
      public int h;
    }
    /// <summary>
    /// One saved animal: cell x, y and a facing of 1 or -1.
    /// </summary>
    public class __Objects {
      public int x;
      public int y;
      public int direction;
    }
    public class States {
      public int scan;
      public int fill;
    }
  }
  /// <summary>
  /// Filled by Standard, except flower and animal, which Init fills. flower and animal stay null
  /// for geologies that are neither common nor volcano.
  /// </summary>
  public class _Id {
    public int land;
    public int liquid;
    public int wood;
    public int tree;
    public int grass;
    public int[] flower;
    public int seagrass;
    public int coral;
    public int[] animal;
  }
  /// <summary>
  /// state is the walk state shared by the lake fill and mountain crest loops. land_Width is the
  /// surface land count measured by the mountain value stage.
  /// </summary>
  public class _Terrain {
    public int state;
    public int land_Width;
    public States states = new States();
    public Lake lake = new Lake();
    public Mountain mountain = new Mountain();
    public Island island = new Island();
    public Hill hill = new Hill();
    public Start_Point start_Point = new Start_Point();
    public class States {
      public int fill;
      public int bottom_Check;
      public int empty;
    }
    /// <summary>
    /// Ratios are multiplied by world width or lake bottom in Generate__Init, then checked against
    /// the paired limits. The plain fields hold the results for this world.
    /// </summary>
    public class Lake {
      public readonly float bottom_Ratio_By_Width = 0.05f;
      public readonly int bottom_Limit_Min = 10;
      public readonly int bottom_Limit_Max = 20;
      public readonly float top_Ratio_By_Bottom = 0.5f;
      public readonly float margin_Ratio_By_Bottom = 1.5f;
      public Interval interval = new Interval();
      public readonly float range_Ratio_By_Width = 0.0125f;
      public readonly int range_Limit = 5;
      public readonly float fill_Offset_Ratio_By_Range = 0.5f;
      public readonly int fill_Offset_Limit_Min = 3;
      public readonly int fill_Offset_Limit_Max = 5;
      public readonly float combo_Ratio_By_Width = 0.01f;
      public readonly int combo_Limit_Min = 2;
      public readonly int combo_Limit_Max = 5;
      /// <summary>
      /// Gap between the extra lake seeds of one group; Random.Range excludes the max, giving 5 to
      /// 19.
      /// </summary>
      public int combo_Interval_Min = 5;
      public int combo_Interval_Max = 20;
      public int bottom;
      public int top;
      public int margin;
      public int range;
      public int fill_Offset;
      public int combo;
      public class Interval {
        public readonly float min_Ratio_By_Width = 0.125f;
        public readonly int min_Limit_Min = 50;
        public readonly int min_Limit_Max = 100;
        public readonly float max_Ratio_By_Width = 0.25f;
        public readonly int max_Limit_Min = 75;
        public readonly int max_Limit_Max = 400;
        public int min;
        public int max;
      }
    }
    /// <summary>
    /// Mountain sizes. height comes from world width; interval and range come from land_Width;
    /// fill_Offset comes from each mountain's base width.
    /// </summary>
    public class Mountain {
      public Height height = new Height();
      public Interval interval = new Interval();
      public Range range = new Range();
      public readonly float fill_Offset_Ratio_By_Range = 0.2f;
      public readonly int fill_Offset_Limit_Min = 3;
      public readonly int fill_Offset_Limit_Max = 5;
      public Progress progress = new Progress();
      public int fill_Offset;
      public class Height {
        /// <summary>
        /// Height above the horizon of the player's start in the flat world written by Plane.
        /// </summary>
        public readonly int plane = 10;
        public readonly float min_Ratio_By_Width = 0.01f;
        public readonly int min_Limit_Min = 3;
        public readonly int min_Limit_Max = 10;
        public readonly float max_Ratio_By_Width = 0.025f;
        public readonly int max_Limit_Min = 5;
        public readonly int max_Limit_Max = 40;
        /// <summary>
        /// Share of a mountain's height built as solid rows before the crest turns jagged.
        /// </summary>
        public readonly float break_Ratio_By_Height = 0.75f;
        public int min;
        public int max;
        public int _break;
      }
      public class Interval {
        public readonly float min_Ratio_By_Land_Width = 0.05f;
        public readonly int min_Limit_Min = 5;
        public readonly int min_Limit_Max = 100;
        public readonly float max_Ratio_By_Land_Width = 0.25f;
        public readonly int max_Limit_Min = 20;
        public readonly int max_Limit_Max = 400;
        public int min;
        public int max;
      }
      public class Range {
        public readonly float min_Ratio_By_Land_Width = 0.025f;
        public readonly int min_Limit_Min = 5;
        public readonly int min_Limit_Max = 10;
        public readonly float max_Ratio_By_Land_Width = 0.1f;
        public readonly int max_Limit_Min = 10;
        public readonly int max_Limit_Max = 100;
        public int min;
        public int max;
      }
      public class Progress {
        public int x;
        public int y;
      }
    }
    /// <summary>
    /// Island gap, width and depth bounds, used with Random.Range so each max is exclusive.
    /// fill_Offset 3 trims 0 to 2 cells per side per row.
    /// </summary>
    public class Island {
      public Interval interval = new Interval();
      public Range range = new Range();
      public Bottom bottom = new Bottom();
      public int fill_Offset = 3;
      public Progress progress = new Progress();
      public class Interval {
        public readonly int min = 5;
        public readonly int max = 15;
      }
      public class Range {
        public readonly int min = 3;
        public readonly int max = 15;
      }
      public class Bottom {
        public readonly int min = 2;
        public readonly int max = 10;
      }
      public class Progress {
        public int x;
        public int y;
      }
    }
    /// <summary>
    /// island_Rate halves the max gap and max width for hills placed after a liquid surface column.
    /// </summary>
    public class Hill {
      public Interval interval = new Interval();
      public Range range = new Range();
      public Height height = new Height();
      public int fill_Offset = 3;
      public Progress progress = new Progress();
      public class Interval {
        public readonly int min = 5;
        public readonly int max = 15;
        public readonly float island_Rate = 0.5f;
      }
      public class Range {
        public readonly int min = 3;
        public readonly int max = 10;
        public readonly float island_Rate = 0.5f;
      }
      public class Height {
        public readonly int min = 1;
        public readonly int max = 3;
      }
      public class Progress {
        public int x;
        public int y;
      }
    }
    /// <summary>
    /// The start point is 10 or 11 wide, with up to 8 tapering rows beneath it; range holds this
    /// world's choice.
    /// </summary>
    public class Start_Point {
      public _Range _range = new _Range();
      public Bottom bottom = new Bottom();
      public int fill_Offset = 3;
      public Progress progress = new Progress();
      public int range;
      public class _Range {
        public readonly int min = 10;
        public readonly int max = 12;
      }
      public class Bottom {
        public readonly int min = 3;
        public readonly int max = 10;
      }
      public class Progress {
        public int x;
        public int y;
      }
    }
  }
  /// <summary>
  /// Tree spacing, bole size and the three canopy sizes. combo is derived per world from width.
  /// </summary>
  public class _Tree {
    public readonly float combo_Ratio_By_Width = 0.01f;
    public readonly int combo_Limit_Min = 4;
    public readonly int combo_Limit_Max = 8;
    public Interval interval = new Interval();
    public Bole bole = new Bole();
    /// <summary>
    /// Indexed by bole width minus one. Filled from leafs by Init__Other__Tree.
    /// </summary>
    public Leaf[] leaf = new Leaf[3];
    public Leafs leafs = new Leafs();
    public int combo;
    public class Interval {
      public Standard standard = new Standard();
      public Combo combo = new Combo();
      public class Standard {
        public readonly int min = 15;
        public readonly int max = 40;
      }
      public class Combo {
        public readonly int min = 3;
        public readonly int max = 10;
      }
    }
    public class Bole {
      public Width width = new Width();
      public Height height = new Height();
      public class Width {
        public readonly int min = 1;
        public readonly int max = 3;
      }
      public class Height {
        public readonly int min = 3;
        public readonly int max = 5;
      }
    }
    public class Leaf {
      public int width;
      public int height;
    }
    public class Leafs {
      public readonly int _1_Width = 5;
      public readonly int _1_Height = 4;
      public readonly int _2_Width = 6;
      public readonly int _2_Height = 5;
      public readonly int _3_Width = 7;
      public readonly int _3_Height = 6;
    }
  }
  /// <summary>
  /// number caps grass per call at 8. The standard gap is 4 to 6, inclusive through the + 1 in
  /// Generate__Grass.
  /// </summary>
  public class _Grass {
    public readonly int number = 8;
    public Interval interval = new Interval();
    public class Interval {
      public Standard standard = new Standard();
      public Combo combo = new Combo();
      public class Standard {
        public readonly int min = 4;
        public readonly int max = 6;
      }
      public class Combo {
        public readonly int min = 1;
        public readonly int max = 4;
      }
    }
  }
  /// <summary>
  /// number caps flowers per call at 5. The standard gap is 5 to 10, inclusive.
  /// </summary>
  public class _Flower {
    public readonly int number = 5;
    public Interval interval = new Interval();
    public class Interval {
      public Standard standard = new Standard();
      public Combo combo = new Combo();
      public class Standard {
        public readonly int min = 5;
        public readonly int max = 10;
      }
      public class Combo {
        public readonly int min = 1;
        public readonly int max = 4;
      }
    }
  }
  /// <summary>
  /// Depths below the horizon that bound sea plants: seagrass stays at least 5 rows down, and
  /// coral, derived in Generate__Init, at least 7.
  /// </summary>
  public class _Sea {
    public Bottom bottom = new Bottom();
    public Interval interval = new Interval();
    public Seagrass seagrass = new Seagrass();
    public class Bottom {
      public readonly int seagrass = 5;
      public int coral;
      public readonly float coral_Ratio_By_Seagrass = 1.5f;
    }
    public class Interval {
      /// <summary>
      /// min has no initializer and so is 0. Together with the + 1 in Generate__Sea, the gap is 1
      /// to 3 columns.
      /// </summary>
      public readonly int min;
      public readonly int max = 2;
    }
    public class Seagrass {
      public Height height = new Height();
      public class Height {
        public readonly int min = 1;
        public readonly int max = 3;
      }
    }
  }
  /// <summary>
  /// land.number caps land animals per call at 5 and sea.number caps fish per call at 10.
  /// </summary>
  public class _Animal {
    public Land land = new Land();
    public Sea sea = new Sea();
    public class Land {
      public readonly int number = 5;
      public Interval interval = new Interval();
      public class Interval {
        public Standard standard = new Standard();
        public Combo combo = new Combo();
        public class Standard {
          public readonly int min = 10;
          public readonly int max = 30;
        }
        public class Combo {
          public readonly int min = 1;
          public readonly int max = 6;
        }
      }
    }
    public class Sea {
      public readonly int number = 10;
      public Interval interval = new Interval();
      public class Interval {
        public readonly int min = 1;
        public readonly int max = 4;
      }
    }
  }
}
