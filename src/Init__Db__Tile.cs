/*
 * Builds the runtime tile table from the tile CSV. Init copies the inspector atlases into _Tile
 * and fills the static index constants in _Tile through chains of Order calls. It then maps each
 * CSV field to a column index in _column, reads the file through db, allocates one _Tile.Tiles per
 * id and starts db's progress counter. Progress is then called repeatedly and handles
 * db._progress.per_Frame rows per call. For each row, Progress_ turns the cell strings into typed
 * tile fields and tracks, in _progress, the current slot type and any open expand group across
 * rows.
 */
using UnityEngine;
using System.Globalization;

/// <summary>
/// Reads state from the shared Init__Database and writes into the static _Tile class, so anything
/// reading _Tile.tiles has to wait until every row has gone through Progress_.
/// </summary>
public class Init__Db__Tile : MyBehaviour {
    /// <summary>
    /// Source of the raw rows (db.db[row][column]), the file path and headline, the cell parsers
    /// (Term_True, Bool_Set, Price_Set, Color_Set) and the per-frame progress counters.
    /// </summary>
    public Init__Database db;

    /// <summary>
    /// Its _Order method is called during Init, after the slot types are numbered and before the
    /// remaining index constants are assigned.
    /// </summary>
    public Init__Db__Tile__Id tile_Id;

    /// <summary>
    /// Inspector-assigned atlases, copied element by element into the static _Tile.altas during
    /// Init.
    /// </summary>
    public UIAtlas[] altas;
//--------------------------------------------------------
    private _Column _column = new _Column();
    /// <summary>
    /// Parse state carried from row to row: the current slot type, whether an expand group is open,
    /// and scratch strings for the current row.
    /// </summary>
    private _Progress _progress = new _Progress();
//--------------------------------------------------------
// Init.
    public void Init
    () {
        // The static array gets its own length and a per-element copy of the references, so later
        // changes to the inspector array's length or slots do not reach it.
        _Tile.altas = new UIAtlas[
        altas.Length];
        for (int i1 = 0; i1 < _Tile.altas.Length; i1++) {
            _Tile.altas[i1] = altas[i1];
        }
        // The order of these calls matters. Column_ sizes _column.colliders from
        // _Tile.collider.number, so Collider_ must run first. Progress_ sizes the interacts and
        // break arrays from constants set by Interact_ and Break_, so all of these must finish
        // before any row is parsed.
        Slot_Type();
        tile_Id._Order();
        Sprite_Depth_();
        Type_();
        Depth_();
        Interact_();
        Collider_();
        Toggle_();
        Sprite_Type_();
        Light_();
        Break_();
        Debris_();
        // Column_ must come after Collider_ and before the first Progress call, because every cell
        // lookup in Progress_ uses the column indexes it assigns.
        Column_();
        // Loads the tile CSV into db.db, using the headline given for tiles and the CSV split
        // mode. After this call, rows are indexed by tile id.
        _Database.Read(ref db.db, db._path.tile, db._headline.tile, _Database._split.csv);
        // One Tiles object per tile id, allocated up front so that Progress_ can write any row,
        // and so that Progress__Check__Expand__End can write back into an earlier group head.
        _Tile.tiles = new _Tile.Tiles[_Tile.id.number];
        for (int i1 = 0; i1 < _Tile.tiles.Length; i1++) {
            _Tile.tiles[i1] = new _Tile.Tiles();
        }
        // Hands db the total row count; Progress walks through this count in per-frame batches.
        db.Progress__Start(_Tile.id.number);
    }
//--------------------------------------------------------
// Slot_Type.
    private void Slot_Type
    () {
        // Every Order chain in this file shares one counter passed by reference, so each entry
        // depends on the calls before it. Inserting or moving a line renumbers every entry after
        // it. The trailing number entry is used below as the length of slot_Types.
        int i1 = -1;
        Order(ref i1, ref _Tile.slot_Type.nature.element);
        Order(ref i1, ref _Tile.slot_Type.nature._object);
        Order(ref i1, ref _Tile.slot_Type.nature.animal);
        Order(ref i1, ref _Tile.slot_Type.village);
        Order(ref i1, ref _Tile.slot_Type.home.frame);
        Order(ref i1, ref _Tile.slot_Type.home.wallpaper);
        Order(ref i1, ref _Tile.slot_Type.home.door);
        Order(ref i1, ref _Tile.slot_Type.home.window);
        Order(ref i1, ref _Tile.slot_Type.home.curtain);
        Order(ref i1, ref _Tile.slot_Type.home.furniture.a);
        Order(ref i1, ref _Tile.slot_Type.home.furniture.b);
        Order(ref i1, ref _Tile.slot_Type.home._object);
        Order(ref i1, ref _Tile.slot_Type.home.kitchen);
        Order(ref i1, ref _Tile.slot_Type.home.toilet);
        Order(ref i1, ref _Tile.slot_Type.home.entrance);
        Order(ref i1, ref _Tile.slot_Type.home.garden);
        Order(ref i1, ref _Tile.slot_Type.home.other);
        Order(ref i1, ref _Tile.slot_Type.park);
        Order(ref i1, ref _Tile.slot_Type.street);
        Order(ref i1, ref _Tile.slot_Type.vehicle);
        Order(ref i1, ref _Tile.slot_Type.school);
        Order(ref i1, ref _Tile.slot_Type.restaurant);
        Order(ref i1, ref _Tile.slot_Type.food);
        Order(ref i1, ref _Tile.slot_Type.drink);
        Order(ref i1, ref _Tile.slot_Type.shop.toy);
        Order(ref i1, ref _Tile.slot_Type.shop.table_Game);
        Order(ref i1, ref _Tile.slot_Type.office);
        Order(ref i1, ref _Tile.slot_Type.workshop);
        Order(ref i1, ref _Tile.slot_Type.factory);
        Order(ref i1, ref _Tile.slot_Type.stage);
        Order(ref i1, ref _Tile.slot_Type.japanese.frame);
        Order(ref i1, ref _Tile.slot_Type.japanese._object);
        Order(ref i1, ref _Tile.slot_Type.candy_Land);
        Order(ref i1, ref _Tile.slot_Type.fantasy);
        Order(ref i1, ref _Tile.slot_Type.digital);
        Order(ref i1, ref _Tile.slot_Type.other);
        Order(ref i1, ref _Tile.slot_Type.tourist_Train);
        Order(ref i1, ref _Tile.slot_Type.special);
        Order(ref i1, ref _Tile.slot_Type.block);
        Order(ref i1, ref _Tile.slot_Type._color.square);
        Order(ref i1, ref _Tile.slot_Type._color.polygon);
        Order(ref i1, ref _Tile.slot_Type.text.number);
        Order(ref i1, ref _Tile.slot_Type.text.english);
        Order(ref i1, ref _Tile.slot_Type.text.japanese);
        Order(ref i1, ref _Tile.slot_Type.text._string);
        Order(ref i1, ref _Tile.slot_Type.number);
        // One Slot_Types per slot type, sized from the number entry filled last in the chain
        // above.
        _Tile.slot_Types = new _Tile.Slot_Types[_Tile.slot_Type.number];
        for (int i2 = 0; i2 < _Tile.slot_Types.Length; i2++) {
            _Tile.slot_Types[i2] = new _Tile.Slot_Types();
            // The counter restarts for each slot type. Every element therefore numbers its
            // slot.start, slot.end and all fields the same way, from the same starting value.
            i1 = -1;
            Order(ref i1, ref _Tile.slot_Types[i2].slot.start);
            Order(ref i1, ref _Tile.slot_Types[i2].slot.end);
            Order(ref i1, ref _Tile.slot_Types[i2].all);
        }
    }
//--------------------------------------------------------
// Sprite_Depth_.
    private void Sprite_Depth_
    () {
        // Starts one step lower than the other Order chains, so each atlas entry ends up one below
        // where it would be if counting began at -1. The string match in Progress_ falls back to
        // empty for unknown atlas names.
        int i1 = -2;
        Order(ref i1, ref _Tile.altas_Type.empty);
        Order(ref i1, ref _Tile.altas_Type.back.nature_Home);
        Order(ref i1, ref _Tile.altas_Type.back.place_Other);
        Order(ref i1, ref _Tile.altas_Type.middle.nature_Home);
        Order(ref i1, ref _Tile.altas_Type.middle.place_Other);
        Order(ref i1, ref _Tile.altas_Type.front.nature);
        Order(ref i1, ref _Tile.altas_Type.front.home_Main);
        Order(ref i1, ref _Tile.altas_Type.front.home_Room);
        Order(ref i1, ref _Tile.altas_Type.front.place);
        Order(ref i1, ref _Tile.altas_Type.front.other);
        Order(ref i1, ref _Tile.altas_Type.objects);
        Order(ref i1, ref _Tile.altas_Type.text);
        Order(ref i1, ref _Tile.altas_Type.circuit);
        Order(ref i1, ref _Tile.altas_Type.number);
    }
//--------------------------------------------------------
// Type_.
    private void Type_
    () {
        // Three tile types. Progress_ maps the type cells "Tile", "Objects" and "String" onto
        // these, and any other text falls back to tile.
        int i1 = -1;
        Order(ref i1, ref _Tile.type.tile);
        Order(ref i1, ref _Tile.type.objects);
        Order(ref i1, ref _Tile.type._string);
    }
//--------------------------------------------------------
// Depth_.
    private void Depth_
    () {
        // The wire layers are numbered after text. The number entry comes last so that it comes
        // out as a count past the named layers.
        int i1 = -1;
        Order(ref i1, ref _Tile.depth.back);
        Order(ref i1, ref _Tile.depth.middle);
        Order(ref i1, ref _Tile.depth.front);
        Order(ref i1, ref _Tile.depth.text);
        Order(ref i1, ref _Tile.depth.wire._1);
        Order(ref i1, ref _Tile.depth.wire._2);
        Order(ref i1, ref _Tile.depth.number);
        // collider and display are placed just above front and text respectively, so they stay
        // correct if new layers are inserted before those two.
        Set(ref _Tile.depth.collider, _Tile.depth.front + 1);
        Set(ref _Tile.depth.display, _Tile.depth.text + 1);
    }
//--------------------------------------------------------
// Interact_.
    private void Interact_
    () {
        // The values assigned here are used as indexes into each tile's interacts array, whose
        // length is interact.number. number must therefore stay the last call, and a new
        // interaction has to be added before it.
        int i1 = -1;
        Order(ref i1, ref _Tile.interact.liquid.water);
        Order(ref i1, ref _Tile.interact.liquid.lava);
        Order(ref i1, ref _Tile.interact.conveyor.left);
        Order(ref i1, ref _Tile.interact.conveyor.right);
        Order(ref i1, ref _Tile.interact.conveyor.up);
        Order(ref i1, ref _Tile.interact.conveyor.down);
        Order(ref i1, ref _Tile.interact.conveyor.a);
        Order(ref i1, ref _Tile.interact.conveyor.b);
        Order(ref i1, ref _Tile.interact.explode);
        Order(ref i1, ref _Tile.interact.pick.standard);
        Order(ref i1, ref _Tile.interact.pick.change);
        Order(ref i1, ref _Tile.interact.stair);
        Order(ref i1, ref _Tile.interact.climb);
        Order(ref i1, ref _Tile.interact.food);
        Order(ref i1, ref _Tile.interact.kiss);
        Order(ref i1, ref _Tile.interact.gacha);
        Order(ref i1, ref _Tile.interact.tissue.standard);
        Order(ref i1, ref _Tile.interact.tissue.toilet);
        Order(ref i1, ref _Tile.interact.sit.right);
        Order(ref i1, ref _Tile.interact.sit.left);
        Order(ref i1, ref _Tile.interact.sit.front);
        Order(ref i1, ref _Tile.interact.sit.change_Direction);
        Order(ref i1, ref _Tile.interact.kneel);
        Order(ref i1, ref _Tile.interact.sleep.right);
        Order(ref i1, ref _Tile.interact.sleep.left);
        Order(ref i1, ref _Tile.interact.sleep.front);
        Order(ref i1, ref _Tile.interact.defecate.right);
        Order(ref i1, ref _Tile.interact.defecate.left);
        Order(ref i1, ref _Tile.interact.defecate.front);
        Order(ref i1, ref _Tile.interact.swing);
        Order(ref i1, ref _Tile.interact.hide);
        Order(ref i1, ref _Tile.interact.piano.right);
        Order(ref i1, ref _Tile.interact.piano.left);
        Order(ref i1, ref _Tile.interact.piano.front);
        Order(ref i1, ref _Tile.interact.vibraphone);
        Order(ref i1, ref _Tile.interact.drum_Kit);
        Order(ref i1, ref _Tile.interact.temple_Block.right);
        Order(ref i1, ref _Tile.interact.temple_Block.left);
        Order(ref i1, ref _Tile.interact.taiko);
        Order(ref i1, ref _Tile.interact.tourist_Train);
        Order(ref i1, ref _Tile.interact.clock);
        Order(ref i1, ref _Tile.interact.calendar);
        Order(ref i1, ref _Tile.interact.compass);
        Order(ref i1, ref _Tile.interact.calculator);
        Order(ref i1, ref _Tile.interact.eye_Test_Paper);
        Order(ref i1, ref _Tile.interact.crocodile_Dentist);
        Order(ref i1, ref _Tile.interact.penguin_Trap);
        Order(ref i1, ref _Tile.interact.connect_Four);
        Order(ref i1, ref _Tile.interact.menu.dressing);
        Order(ref i1, ref _Tile.interact.network.message);
        Order(ref i1, ref _Tile.interact.network.multiplayer);
        // Used as the length of every tile's interacts array. An index assigned after this line
        // would fall outside that array.
        Order(ref i1, ref _Tile.interact.number);
    }
//--------------------------------------------------------
// Collider_.
    private void Collider_
    () {
        // Each collider entry also selects a CSV column, because Column_ reserves
        // interact.number-independent slots in _column.colliders sized by collider.number. The
        // order here must therefore match the order of the collider columns in the file.
        int i1 = -1;
        Order(ref i1, ref _Tile.collider.border.top.enable);
        Order(ref i1, ref _Tile.collider.border.top.through);
        Order(ref i1, ref _Tile.collider.border.top.chain);
        Order(ref i1, ref _Tile.collider.border.bottom.enable);
        Order(ref i1, ref _Tile.collider.border.bottom.through);
        Order(ref i1, ref _Tile.collider.border.bottom.chain);
        Order(ref i1, ref _Tile.collider.border.left.enable);
        Order(ref i1, ref _Tile.collider.border.left.through);
        Order(ref i1, ref _Tile.collider.border.left.chain);
        Order(ref i1, ref _Tile.collider.border.right.enable);
        Order(ref i1, ref _Tile.collider.border.right.through);
        Order(ref i1, ref _Tile.collider.border.right.chain);
        Order(ref i1, ref _Tile.collider.slope.left.enable);
        Order(ref i1, ref _Tile.collider.slope.left.through);
        Order(ref i1, ref _Tile.collider.slope.left.smooth);
        Order(ref i1, ref _Tile.collider.slope.right.enable);
        Order(ref i1, ref _Tile.collider.slope.right.through);
        Order(ref i1, ref _Tile.collider.slope.right.smooth);
        // The slide entries come in two sets (_1 and _2), each covering inside and outside, bottom
        // and top, left and right, with an enable and a through flag. That gives 16 entries per
        // set, following the 18 border and slope entries, and then number.
        Order(ref i1, ref _Tile.collider.slide._1.inside.bottom.left.enable);
        Order(ref i1, ref _Tile.collider.slide._1.inside.bottom.left.through);
        Order(ref i1, ref _Tile.collider.slide._1.inside.bottom.right.enable);
        Order(ref i1, ref _Tile.collider.slide._1.inside.bottom.right.through);
        Order(ref i1, ref _Tile.collider.slide._1.inside.top.left.enable);
        Order(ref i1, ref _Tile.collider.slide._1.inside.top.left.through);
        Order(ref i1, ref _Tile.collider.slide._1.inside.top.right.enable);
        Order(ref i1, ref _Tile.collider.slide._1.inside.top.right.through);
        Order(ref i1, ref _Tile.collider.slide._1.outside.bottom.left.enable);
        Order(ref i1, ref _Tile.collider.slide._1.outside.bottom.left.through);
        Order(ref i1, ref _Tile.collider.slide._1.outside.bottom.right.enable);
        Order(ref i1, ref _Tile.collider.slide._1.outside.bottom.right.through);
        Order(ref i1, ref _Tile.collider.slide._1.outside.top.left.enable);
        Order(ref i1, ref _Tile.collider.slide._1.outside.top.left.through);
        Order(ref i1, ref _Tile.collider.slide._1.outside.top.right.enable);
        Order(ref i1, ref _Tile.collider.slide._1.outside.top.right.through);
        Order(ref i1, ref _Tile.collider.slide._2.inside.bottom.left.enable);
        Order(ref i1, ref _Tile.collider.slide._2.inside.bottom.left.through);
        Order(ref i1, ref _Tile.collider.slide._2.inside.bottom.right.enable);
        Order(ref i1, ref _Tile.collider.slide._2.inside.bottom.right.through);
        Order(ref i1, ref _Tile.collider.slide._2.inside.top.left.enable);
        Order(ref i1, ref _Tile.collider.slide._2.inside.top.left.through);
        Order(ref i1, ref _Tile.collider.slide._2.inside.top.right.enable);
        Order(ref i1, ref _Tile.collider.slide._2.inside.top.right.through);
        Order(ref i1, ref _Tile.collider.slide._2.outside.bottom.left.enable);
        Order(ref i1, ref _Tile.collider.slide._2.outside.bottom.left.through);
        Order(ref i1, ref _Tile.collider.slide._2.outside.bottom.right.enable);
        Order(ref i1, ref _Tile.collider.slide._2.outside.bottom.right.through);
        Order(ref i1, ref _Tile.collider.slide._2.outside.top.left.enable);
        Order(ref i1, ref _Tile.collider.slide._2.outside.top.left.through);
        Order(ref i1, ref _Tile.collider.slide._2.outside.top.right.enable);
        Order(ref i1, ref _Tile.collider.slide._2.outside.top.right.through);
        Order(ref i1, ref _Tile.collider.number);
    }
//--------------------------------------------------------
// Toggle_.
    private void Toggle_
    () {
        // _null is the fallback that Progress_ stores when the send_Type cell matches none of
        // "Switch", "On", "Off", "Add" or "Subtract".
        int i1 = -1;
        Order(ref i1, ref _Tile.toggle.send_Type._null);
        Order(ref i1, ref _Tile.toggle.send_Type._switch);
        Order(ref i1, ref _Tile.toggle.send_Type.on);
        Order(ref i1, ref _Tile.toggle.send_Type.off);
        Order(ref i1, ref _Tile.toggle.send_Type.add);
        Order(ref i1, ref _Tile.toggle.send_Type.subtract);
    }
// Sprite_Type_.
    private void Sprite_Type_
    () {
        // Progress_ stores filled only for the exact cell text "Filled"; everything else becomes
        // simple.
        int i1 = -1;
        Order(ref i1, ref _Tile.sprite_Type.simple);
        Order(ref i1, ref _Tile.sprite_Type.filled);
    }
//--------------------------------------------------------
// Light_.
    private void Light_
    () {
        // No value in this file refers to these light sizes. Tile light levels are parsed straight
        // from the light_Level column as integers.
        int i1 = -1;
        Order(ref i1, ref _Tile.light.small);
        Order(ref i1, ref _Tile.light.middle);
        Order(ref i1, ref _Tile.light.large);
        Order(ref i1, ref _Tile.light.number);
    }
//--------------------------------------------------------
// Break_.
    private void Break_
    () {
        // The number entry sizes each tile's _break.types array, which the four break flags index.
        int i1 = -1;
        Order(ref i1, ref _Tile._break.press.up);
        Order(ref i1, ref _Tile._break.press.down);
        Order(ref i1, ref _Tile._break.hit.slash);
        Order(ref i1, ref _Tile._break.hit.shoot);
        Order(ref i1, ref _Tile._break.number);
    }
// Debris_.
    private void Debris_
    () {
        // Progress_ maps only "Small", "Middle" and "Large" onto these. empty is never assigned by
        // the row parser.
        int i1 = -1;
        Order(ref i1, ref _Tile.debris.empty);
        Order(ref i1, ref _Tile.debris.small);
        Order(ref i1, ref _Tile.debris.middle);
        Order(ref i1, ref _Tile.debris.large);
        Order(ref i1, ref _Tile.debris.number);
    }
//--------------------------------------------------------
// Column_.
    private void Column_
    () {
        // The Order sequence here defines the column layout of the CSV. Each call claims the next
        // column index, so this list must match the file's column order exactly. The name field
        // takes nine consecutive columns through Orders.
        int i1 = -1;
        // name holds nine entries, so Orders consumes nine columns here, assuming it assigns one
        // per element. These indexes are not read anywhere in this file.
        Orders(ref i1, ref _column.name);
        Order(ref i1, ref _column.slot_Type);
        Order(ref i1, ref _column.expand.enable);
        Order(ref i1, ref _column.expand.contain);
        Order(ref i1, ref _column.expand.icon);
        Order(ref i1, ref _column.price);
        Order(ref i1, ref _column.data_Name);
        Order(ref i1, ref _column.altas);
        Order(ref i1, ref _column.sprite_Name);
        Order(ref i1, ref _column.slot.position.x);
        Order(ref i1, ref _column.slot.position.y);
        Order(ref i1, ref _column.slot.scale);
        Order(ref i1, ref _column.type);
        Order(ref i1, ref _column.depth);
        Order(ref i1, ref _column.interact._1);
        Order(ref i1, ref _column.interact._2);
        Order(ref i1, ref _column.interact._3);
        // Allocated before Orders so that the array has its final length when the collider columns
        // are claimed. One column per collider entry, in the order set by Collider_.
        _column.colliders = new int[
        _Tile.collider.number];
        // Claims collider.number consecutive columns. Progress_ reads them back with the same
        // index i2 that it uses for the tile's colliders array.
        Orders(ref i1, ref _column.colliders);
        Order(ref i1, ref _column.toggle.state.init);
        Order(ref i1, ref _column.toggle.state.max);
        Order(ref i1, ref _column.toggle.save);
        Order(ref i1, ref _column.toggle.editor);
        Order(ref i1, ref _column.toggle.action.start);
        Order(ref i1, ref _column.toggle.action.end);
        Order(ref i1, ref _column.toggle.hit.slash);
        Order(ref i1, ref _column.toggle.send_Type);
        Order(ref i1, ref _column.toggle.receive._switch);
        Order(ref i1, ref _column.toggle.receive.on);
        Order(ref i1, ref _column.toggle.receive.off);
        Order(ref i1, ref _column.toggle.receive.add);
        Order(ref i1, ref _column.toggle.receive.subtract);
        Order(ref i1, ref _column.action_Interact);
        Order(ref i1, ref _column.size.width);
        Order(ref i1, ref _column.size.height);
        Order(ref i1, ref _column.position.x);
        Order(ref i1, ref _column.position.y);
        Order(ref i1, ref _column.sprite.width);
        Order(ref i1, ref _column.sprite.height);
        Order(ref i1, ref _column.scale.x);
        Order(ref i1, ref _column.scale.y);
        Order(ref i1, ref _column.angle);
        Order(ref i1, ref _column.color);
        Order(ref i1, ref _column.sprite_Type);
        Order(ref i1, ref _column.light_Level);
        Order(ref i1, ref _column._break.is_Break);
        Order(ref i1, ref _column._break.type.press.up);
        Order(ref i1, ref _column._break.type.press.down);
        Order(ref i1, ref _column._break.type.hit.slash);
        Order(ref i1, ref _column._break.type.hit.shoot);
        Order(ref i1, ref _column.debris.quantity);
        Order(ref i1, ref _column.debris._color._1);
        Order(ref i1, ref _column.debris._color._2);
        Order(ref i1, ref _column.debris._color._3);
        Order(ref i1, ref _column.debris._color._4);
    }
//========================================================
// Progress.
    public void Progress
    () {
        // Handles one batch of rows starting at db.progress and runs at most per_Frame calls to
        // Progress_. The loop bound is computed from the starting value, so it stays fixed even if
        // db.progress changes during the batch.
        int i1 = db.progress;
        for (int i2 = i1; i2 < i1 +
        db._progress.per_Frame; i2++) {
            Progress_(i2);
            // Stops the batch early when db reports the end of the rows, so the final batch can be
            // shorter than per_Frame.
            if (db.Progress__Check_Length()) break;
        }
    }
// Progress_.
    private void Progress_
    (int Id) {
        // A true slot_Type cell marks the first row of a new slot type. Any open expand group is
        // closed at the previous row, and then the index moves on. Example: the first flagged row
        // takes slot_Type from -1 to 0.
        if (db.Term_True(db.db[Id][_column.slot_Type])) {
            Progress__Check__Expand__End(Id);
            _progress.slot_Type++;
        }
        // Until the first flagged row, slot_Type stays -1, and the slot and expand bookkeeping is
        // skipped entirely for those rows.
        if (_progress.slot_Type >= 0) {
        if (MyExtension.Inside_Equal(Id,
        _Tile.slot_Types[_progress.slot_Type].slot.start,
        _Tile.slot_Types[_progress.slot_Type].slot.end)) {
            // With no group open, the row is listed in the slot's ids and may open a group. Inside
            // a group, a row that opens a new group or is not marked contain closes the current
            // group before being listed. A contained row is not listed; it can only move the
            // group's icon.
            if (_progress.main_Menu) Progress__Check__Expand__Start(Id);
            else if (db.Term_True(db.db[Id][_column.expand.enable])
            || !db.Term_True(db.db[Id][_column.expand.contain])) {
                // Closing first sets the old head's expand.end to Id - 1, then Start lists this
                // row. Example with rows 12 to 15 in range: 12 enables expand and opens a group.
                // 13 and 14 are contained, and 14 has icon, so tiles[12].expand.icon becomes 14.
                // 15 is not contained, so tiles[12].expand.end becomes 14 and 15 is listed.
                Progress__Check__Expand__End(Id);
                Progress__Check__Expand__Start(Id);
            }
            else if (db.Term_True(db.db[Id][_column.expand.contain]
            ) && db.Term_True(db.db[Id][_column.expand.icon]))
                Set(ref _Tile.tiles[_progress.expand_Id].expand.icon, Id);
            // A group still open at the row that Last reports for db._progress.length is closed at
            // that row itself, rather than at Id - 1 as elsewhere, because no later row will come
            // to close it.
            if (Id == Last(db._progress.length)
            && !_progress.main_Menu) {
                // Closes the group at the current row.
                Set(ref _Tile.tiles[_progress.expand_Id].expand.end, Id);
                True(ref _progress.main_Menu);
            }
        }
        else Progress__Check__Expand__End(Id);}
        // From here on, every row is processed regardless of slot type or group state.
        Set(ref _Tile.tiles[Id].data_Name, db.db[Id][_column.data_Name]);
        // The price cell is parsed by db, which writes into the tile's price field.
        db.Price_Set(db.db[Id][_column.price], ref _Tile.tiles[Id].price);
        // The atlas cell is compared by exact, case-sensitive text. A value that matches none of
        // the names below, including a blank cell, falls back to the empty atlas.
        if (db.db[Id][_column.altas] == "Empty")
            Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.empty);
        else if (db.db[Id][_column.altas] == "Back_Nature_Home")
            Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.back.nature_Home);
        else if (db.db[Id][_column.altas] == "Back_Place_Other")
            Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.back.place_Other);
        else if (db.db[Id][_column.altas] == "Middle_Nature_Home")
            Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.middle.nature_Home);
        else if (db.db[Id][_column.altas] == "Middle_Place_Other")
            Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.middle.place_Other);
        else if (db.db[Id][_column.altas] == "Front_Nature")
            Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.front.nature);
        else if (db.db[Id][_column.altas] == "Front_Home_Main")
            Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.front.home_Main);
        else if (db.db[Id][_column.altas] == "Front_Home_Room")
            Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.front.home_Room);
        else if (db.db[Id][_column.altas] == "Front_Place")
            Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.front.place);
        else if (db.db[Id][_column.altas] == "Front_Other")
            Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.front.other);
        else if (db.db[Id][_column.altas] == "Objects")
            Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.objects);
        else if (db.db[Id][_column.altas] == "Text")
            Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.text);
        else if (db.db[Id][_column.altas] == "Circuit")
            Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.circuit);
        else Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.empty);
        // The sprite name is stored as written in the cell, with no lookup against the atlas.
        Set(ref _Tile.tiles[Id].sprite_Name, db.db[Id][
        _column.sprite_Name]);
        // Rows after a slot type's end but within its all bound are marked hidden in the slot. The
        // first check keeps the index inside slot_Types while slot_Type is still -1. Example: with
        // end 20 and all 25, rows 21 to 25 get slot.hide.
        if (MyExtension.Inside_Equal(_progress.slot_Type, 0, _Tile.slot_Types.Length - 1)
        && MyExtension.Inside_Equal(Id,
        _Tile.slot_Types[_progress.slot_Type].slot.end + 1,
        _Tile.slot_Types[_progress.slot_Type].all))
            True(ref _Tile.tiles[Id].slot.hide);
        // Floats are parsed with the invariant culture, so a dot is the decimal separator on any
        // device, and thousands separators are accepted. A cell that fails to parse leaves the
        // field at 0, because TryParse writes 0 on failure.
        float.TryParse(db.db[Id][_column.slot.position.x], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out
        _Tile.tiles[Id].slot.position.x);
        float.TryParse(db.db[Id][_column.slot.position.y], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out
        _Tile.tiles[Id].slot.position.y);
        float.TryParse(db.db[Id][_column.slot.scale], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out
        _Tile.tiles[Id].slot.scale);
//--------------------------------------------------------
        Set(ref _progress.type, db.db[Id][_column.type]);
        // Unrecognized type text is treated as tile.
        if (_progress.type == "Tile")
            Set(ref _Tile.tiles[Id].type, _Tile.type.tile);
        else if (_progress.type == "Objects")
            Set(ref _Tile.tiles[Id].type, _Tile.type.objects);
        else if (_progress.type == "String")
            Set(ref _Tile.tiles[Id].type, _Tile.type._string);
        else Set(ref _Tile.tiles[Id].type, _Tile.type.tile);
        // Unlike the other mappings, depth has no fallback. A cell matching none of these six
        // names leaves the tile's depth field as it was.
        Set(ref _progress.depth, db.db[Id][_column.depth]);
        if (_progress.depth == "Back")
            Set(ref _Tile.tiles[Id].depth, _Tile.depth.back);
        else if (_progress.depth == "Middle")
            Set(ref _Tile.tiles[Id].depth, _Tile.depth.middle);
        else if (_progress.depth == "Front")
            Set(ref _Tile.tiles[Id].depth, _Tile.depth.front);
        else if (_progress.depth == "Text")
            Set(ref _Tile.tiles[Id].depth, _Tile.depth.text);
        else if (_progress.depth == "Wire_1")
            Set(ref _Tile.tiles[Id].depth, _Tile.depth.wire._1);
        else if (_progress.depth == "Wire_2")
            Set(ref _Tile.tiles[Id].depth, _Tile.depth.wire._2);
        // A fresh all-false flag array for each row, sized by interact.number, so only the flags
        // selected below end up true.
        _Tile.tiles[Id].interacts = new bool[_Tile.interact.number];
        Falses(ref _Tile.tiles[Id].interacts, 0);
        // type_1 picks the interaction family, type_2 usually the direction or variant, and type_3
        // an extra option. The strings are kept in _progress and overwritten on every row.
        Set(ref _progress.type_1, db.db[Id][_column.interact._1]);
        Set(ref _progress.type_2, db.db[Id][_column.interact._2]);
        Set(ref _progress.type_3, db.db[Id][_column.interact._3]);
        // If type_1 matches no family, every interaction flag stays false. Within a family, an
        // unknown type_2 usually sets nothing. Conveyor and Pick are exceptions, since they always
        // set at least one flag.
        if (_progress.type_1 == "Liquid") {
            if (_progress.type_2 == "Water")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.liquid.water]);
            else if (_progress.type_2 == "Lava")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.liquid.lava]);
        }
        else if (_progress.type_1 == "Conveyor") {
            if (_progress.type_2 == "Left")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.conveyor.left]);
            else if (_progress.type_2 == "Right")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.conveyor.right]);
            else if (_progress.type_2 == "Up")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.conveyor.up]);
            else if (_progress.type_2 == "Down")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.conveyor.down]);
            // This check sits outside the direction chain. Every conveyor gets exactly one of a or
            // b: b whenever type_3 is anything other than "A".
            if (_progress.type_3 == "A")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.conveyor.a]);
            else True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.conveyor.b]);
        }
        else if (_progress.type_1 == "Explode")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.explode]);
        else if (_progress.type_1 == "Pick") {
            // Every Pick tile gets standard. "Change" in type_2 adds the change flag alongside it
            // instead of replacing it.
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.pick.standard]);
            if (_progress.type_2 == "Change")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.pick.change]);
        }
        else if (_progress.type_1 == "Stair")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.stair]);
        else if (_progress.type_1 == "Climb")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.climb]);
        else if (_progress.type_1 == "Food")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.food]);
        else if (_progress.type_1 == "Kiss")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.kiss]);
        else if (_progress.type_1 == "Gacha")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.gacha]);
        else if (_progress.type_1 == "Sit") {
            // "All" in type_2 sets all three sitting directions. change_Direction, from type_3, is
            // checked separately and can be combined with any of them.
            if (_progress.type_2 == "Right")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.sit.right]);
            else if (_progress.type_2 == "Left")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.sit.left]);
            else if (_progress.type_2 == "Front")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.sit.front]);
            else if (_progress.type_2 == "All") {
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.sit.right]);
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.sit.left]);
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.sit.front]);
            }
            // This applies to sitting only; no other family reads type_3 except Conveyor.
            if (_progress.type_3 == "Change_Direction")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.sit.change_Direction]);
        }
        else if (_progress.type_1 == "Kneel")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.kneel]);
        else if (_progress.type_1 == "Sleep") {
            // Unlike Sit and Defecate, Sleep has no "All" option, so only one direction can be
            // set.
            if (_progress.type_2 == "Right")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.sleep.right]);
            else if (_progress.type_2 == "Left")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.sleep.left]);
            else if (_progress.type_2 == "Front")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.sleep.front]);
        }
        else if (_progress.type_1 == "Defecate") {
            // "All" sets the right, left and front defecate flags together.
            if (_progress.type_2 == "Right")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.defecate.right]);
            else if (_progress.type_2 == "Left")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.defecate.left]);
            else if (_progress.type_2 == "Front")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.defecate.front]);
            else if (_progress.type_2 == "All") {
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.defecate.right]);
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.defecate.left]);
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.defecate.front]);
            }
        }
        else if (_progress.type_1 == "Swing")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.swing]);
        else if (_progress.type_1 == "Hide")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.hide]);
        else if (_progress.type_1 == "Piano") {
            if (_progress.type_2 == "Front")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.piano.front]);
            else if (_progress.type_2 == "Right")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.piano.right]);
            else if (_progress.type_2 == "Left")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.piano.left]);
        }
        else if (_progress.type_1 == "Vibraphone")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.vibraphone]);
        else if (_progress.type_1 == "Drum_Kit")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.drum_Kit]);
        else if (_progress.type_1 == "Temple_Block") {
            if (_progress.type_2 == "Right")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.temple_Block.right]);
            else if (_progress.type_2 == "Left")
                True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.temple_Block.left]);
        }
        else if (_progress.type_1 == "Taiko")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.taiko]);
        else if (_progress.type_1 == "Tourist_Train")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.tourist_Train]);
        else if (_progress.type_1 == "Clock")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.clock]);
        else if (_progress.type_1 == "Calendar")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.calendar]);
        else if (_progress.type_1 == "Compass")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.compass]);
        else if (_progress.type_1 == "Calculator")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.calculator]);
        else if (_progress.type_1 == "Eye_Test_Paper")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.eye_Test_Paper]);
        else if (_progress.type_1 == "Crocodile_Dentist")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.crocodile_Dentist]);
        else if (_progress.type_1 == "Penguin_Trap")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.penguin_Trap]);
        else if (_progress.type_1 == "Connect_Four")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.connect_Four]);
        else if (_progress.type_1 == "Menu_Dressing")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.menu.dressing]);
        else if (_progress.type_1 == "Message")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.network.message]);
        else if (_progress.type_1 == "Multiplayer")
            True(ref _Tile.tiles[Id]
                .interacts[_Tile.interact.network.multiplayer]);
        // Each collider flag reads its own column through _column.colliders[i2], so the loop
        // relies on Column_ having claimed exactly collider.number columns in the same order.
        _Tile.tiles[Id].colliders = new bool[
        _Tile.collider.number];
        for (int i2 = 0; i2 < _Tile.collider.number; i2++)
            Set(ref _Tile.tiles[Id].colliders[i2],
            db.Term_True(db.db[Id][_column.colliders[i2]]));
        // The toggle state counts are plain ints. An empty or non-numeric cell becomes 0.
        int.TryParse(db.db[Id][_column.toggle.state.init],
        out _Tile.tiles[Id].toggle.state.init);
        int.TryParse(db.db[Id][_column.toggle.state.max],
        out _Tile.tiles[Id].toggle.state.max);
        // These boolean cells are parsed by db.Bool_Set, which writes into the tile fields passed
        // by reference.
        db.Bool_Set(ref _Tile.tiles[Id].toggle.save,
        db.db[Id][_column.toggle.save]);
        db.Bool_Set(ref _Tile.tiles[Id].toggle.editor,
        db.db[Id][_column.toggle.editor]);
        db.Bool_Set(ref _Tile.tiles[Id].toggle.action.start,
        db.db[Id][_column.toggle.action.start]);
        db.Bool_Set(ref _Tile.tiles[Id].toggle.action.end,
        db.db[Id][_column.toggle.action.end]);
        db.Bool_Set(ref _Tile.tiles[Id].toggle.hit.slash,
        db.db[Id][_column.toggle.hit.slash]);
        // Exact-text match onto the send type constants. Anything else, including an empty cell,
        // becomes _null.
        if (db.db[Id][_column.toggle.send_Type] == "Switch")
            Set(ref _Tile.tiles[Id].toggle.send_Type,
            _Tile.toggle.send_Type._switch);
        else if (db.db[Id][_column.toggle.send_Type] == "On")
            Set(ref _Tile.tiles[Id].toggle.send_Type,
            _Tile.toggle.send_Type.on);
        else if (db.db[Id][_column.toggle.send_Type] == "Off")
            Set(ref _Tile.tiles[Id].toggle.send_Type,
            _Tile.toggle.send_Type.off);
        else if (db.db[Id][_column.toggle.send_Type] == "Add")
            Set(ref _Tile.tiles[Id].toggle.send_Type,
            _Tile.toggle.send_Type.add);
        else if (db.db[Id][_column.toggle.send_Type] == "Subtract")
            Set(ref _Tile.tiles[Id].toggle.send_Type,
            _Tile.toggle.send_Type.subtract);
        else Set(ref _Tile.tiles[Id].toggle.send_Type,
            _Tile.toggle.send_Type._null);
        db.Bool_Set(ref _Tile.tiles[Id].toggle.receive._switch,
        db.db[Id][_column.toggle.receive._switch]);
        db.Bool_Set(ref _Tile.tiles[Id].toggle.receive.on,
        db.db[Id][_column.toggle.receive.on]);
        db.Bool_Set(ref _Tile.tiles[Id].toggle.receive.off,
        db.db[Id][_column.toggle.receive.off]);
        db.Bool_Set(ref _Tile.tiles[Id].toggle.receive.add,
        db.db[Id][_column.toggle.receive.add]);
        db.Bool_Set(ref _Tile.tiles[Id].toggle.receive.subtract,
        db.db[Id][_column.toggle.receive.subtract]);
        // This check has to follow the toggle.save Bool_Set above, because it reads the value just
        // parsed. Each tile with a saved toggle is appended once to the shared _Tile.toggle.saves
        // list.
        if (_Tile.tiles[Id].toggle.save) _Tile.toggle.saves.Add(Id);
        db.Bool_Set(ref _Tile.tiles[Id].action_Interact,
        db.db[Id][_column.action_Interact]);
        // Tile size and sprite size are integers, while sprite position and scale below are
        // invariant-culture floats. The cells therefore follow different number formats.
        int.TryParse(db.db[Id][_column.size.width], out
        _Tile.tiles[Id].size.width);
        int.TryParse(db.db[Id][_column.size.height], out
        _Tile.tiles[Id].size.height);
        float.TryParse(db.db[Id][_column.position.x], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out
        _Tile.tiles[Id].sprite.position.x);
        float.TryParse(db.db[Id][_column.position.y], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out
        _Tile.tiles[Id].sprite.position.y);
        int.TryParse(db.db[Id][_column.sprite.width], out
        _Tile.tiles[Id].sprite.size.width);
        int.TryParse(db.db[Id][_column.sprite.height], out
        _Tile.tiles[Id].sprite.size.height);
        float.TryParse(db.db[Id][_column.scale.x], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out
        _Tile.tiles[Id].sprite.scale.x);
        float.TryParse(db.db[Id][_column.scale.y], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out
        _Tile.tiles[Id].sprite.scale.y);
        int.TryParse(db.db[Id][_column.angle], out
        _Tile.tiles[Id].sprite.angle);
        db.Color_Set(ref _Tile.tiles[Id].sprite.color,
        db.db[Id][_column.color]);
        if (db.db[Id][_column.sprite_Type] == "Filled")
            Set(ref _Tile.tiles[Id].sprite.type,
            _Tile.sprite_Type.filled);
        else Set(ref _Tile.tiles[Id].sprite.type,
            _Tile.sprite_Type.simple);
        // A cell equal to str_Underline is skipped, and light_Level keeps its prior value. Any
        // other cell goes through TryParse, which writes 0 if it fails.
        if (db.db[Id][_column.light_Level] != str_Underline)
            int.TryParse(db.db[Id][_column.light_Level], out
            _Tile.tiles[Id].light_Level);
        db.Bool_Set(ref _Tile.tiles[Id]._break.is_Break,
        db.db[Id][_column._break.is_Break]);
        // A fresh flag array per row, sized by _break.number. The four columns below fill the
        // slots for press up, press down, hit slash and hit shoot by their index constants.
        _Tile.tiles[Id]._break.types = new bool[
        _Tile._break.number];
        Falses(ref _Tile.tiles[Id]._break.types, 0);
        db.Bool_Set(ref _Tile.tiles[Id]._break
        .types[_Tile._break.press.up],
        db.db[Id][_column._break.type.press.up]);
        db.Bool_Set(ref _Tile.tiles[Id]._break
        .types[_Tile._break.press.down],
        db.db[Id][_column._break.type.press.down]);
        db.Bool_Set(ref _Tile.tiles[Id]._break
        .types[_Tile._break.hit.slash],
        db.db[Id][_column._break.type.hit.slash]);
        db.Bool_Set(ref _Tile.tiles[Id]._break
        .types[_Tile._break.hit.shoot],
        db.db[Id][_column._break.type.hit.shoot]);
        // Only "Small", "Middle" and "Large" are matched, and there is no fallback, so any other
        // text leaves debris.quantity as it was.
        if (db.db[Id][_column.debris.quantity] == "Small")
            Set(ref _Tile.tiles[Id].debris.quantity,
            _Tile.debris.small);
        else if (db.db[Id][_column.debris.quantity] == "Middle")
            Set(ref _Tile.tiles[Id].debris.quantity,
            _Tile.debris.middle);
        else if (db.db[Id][_column.debris.quantity] == "Large")
            Set(ref _Tile.tiles[Id].debris.quantity,
            _Tile.debris.large);
        // One Color variable is reused for all four debris cells. A color is appended only when
        // Color_Set returns true, so a tile can end up with anywhere from zero to four debris
        // colors.
        Color color = _Palette.white;
        if (db.Color_Set(ref color, db
        .db[Id][_column.debris._color._1]))
            _Tile.tiles[Id].debris.colors.Add(color);
        if (db.Color_Set(ref color, db
        .db[Id][_column.debris._color._2]))
            _Tile.tiles[Id].debris.colors.Add(color);
        if (db.Color_Set(ref color, db
        .db[Id][_column.debris._color._3]))
            _Tile.tiles[Id].debris.colors.Add(color);
        if (db.Color_Set(ref color, db
        .db[Id][_column.debris._color._4]))
            _Tile.tiles[Id].debris.colors.Add(color);
    }
//--------------------------------------------------------
// Progress__Check__Expand_.
    private void Progress__Check__Expand__Start
    (int Id) {
        // Lists the row among the current slot type's ids. This runs for rows that do not belong
        // to an open group, and for rows that head a new group.
        _Tile.slot_Types[_progress.slot_Type].slot.id.Add(Id);
        // An expand-enabled row opens a group. It becomes expand_Id, it is marked as a group head,
        // and it uses itself as the icon until a contained row with icon set replaces it.
        if (db.Term_True(db.db[Id][_column.expand.enable])) {
            False(ref _progress.main_Menu);
            Set(ref _progress.expand_Id, Id);
            True(ref _Tile.tiles[Id].expand.enable);
            Set(ref _Tile.tiles[Id].expand.icon, Id);
        }
    }
    /// <summary>
    /// Closes the open group at the row before Id and returns to the not-in-group state. Nothing
    /// happens when no group is open. The Id &gt; 0 guard stops row 0 from writing an end of -1.
    /// </summary>
    private void Progress__Check__Expand__End
    (int Id) { if (!_progress.main_Menu && Id > 0) {
        // Id - 1 is the last row before the one that triggered the close. Example: a group headed
        // by 12 and closed at row 15 gets end 14.
        Set(ref _Tile.tiles[_progress.expand_Id].expand.end, Id - 1);
        True(ref _progress.main_Menu);
    }}
//========================================================
// Column_.
    private class _Column {
        /// <summary>
        /// Every field holds a column index into a CSV row, not a value; Progress_ reads a cell as
        /// db.db[Id][field]. Fields are numbered by Column_ in its call order.
        /// </summary>
        public int   slot_Type;
        /// <summary>
        /// Nine columns are reserved for names. Only their positions are claimed, so later columns
        /// are shifted past them.
        /// </summary>
        public int[] name = new
        int         [9];
        public Expand expand = new Expand();
        public class Expand {
        public int   enable, contain, icon;}
        public Slot slot = new Slot();
        public class Slot {
        public Position position = new Position();
        public class Position {
        public int   x, y;}
        public int   scale;
        }
        /// <summary>
        /// The slot position and scale entries above are also column indexes, even though their
        /// cells are parsed as floats.
        /// </summary>
        public int   price,   data_Name,   altas,   sprite_Name;
        public Interact interact = new Interact();
        public class Interact {
        public int   _1,      _2,          _3;}
        public int   type,    depth;
        /// <summary>
        /// Allocated in Column_ once _Tile.collider.number is known, with one column index per
        /// collider flag.
        /// </summary>
        public int[] colliders;
        public Toggle toggle = new Toggle();
        public class Toggle {
        public State  state = new State();
        public class  State {
        public int    init,   max;}
        public int    save,   editor;
        public Action action = new Action();
        public class  Action {
        public int    start,  end;}
        public Hit    hit = new Hit();
        public class  Hit {
        public int    slash;}
        public int    send_Type;
        public Receive receive = new Receive();
        public class  Receive {
        public int    _switch,  on,   off,   add,   subtract;}}
        public int   action_Interact;
        public Size  size = new Size();
        public class Size {
        public int   width,    height;}
        public Position position = new Position();
        public class Position {
        public int   x,        y;}
        public Sprite sprite = new Sprite();
        public class Sprite {
        public int   width,    height;}
        public Scale scale = new Scale();
        public class Scale {
        public int   x,        y;}
        public int   angle,   color;
        public int   sprite_Type;
        public int   light_Level;
        public _Break _break = new _Break();
        public class _Break {
        public int   is_Break;
        public Type  type = new Type();
        public class Type {
        public Press press = new Press();
        public class Press {
        public int   up,       down;}
        public Hit   hit = new Hit();
        public class Hit {
        public int   slash,    shoot;}}}
        public Debris debris = new Debris();
        public class Debris {
        public int    quantity;
        public _Color _color = new _Color();
        public class  _Color {
        public int    _1,       _2,   _3,   _4;}}
    }
//--------------------------------------------------------
// _Progress.
    private class _Progress {
        /// <summary>
        /// -1 means no slot_Type row has been seen yet. Progress_ skips slot and expand handling
        /// until the first flagged row raises it to 0.
        /// </summary>
        public int    slot_Type = -1;
        /// <summary>
        /// True means no expand group is open. It is cleared when a group head is found and set
        /// again when the group is closed.
        /// </summary>
        public bool main_Menu = true;
        /// <summary>
        /// Row id of the head of the open group. The icon and end values of later rows are written
        /// into that head's tile.
        /// </summary>
        public int    expand_Id;
        /// <summary>
        /// Scratch copies of the current row's type and depth cells, overwritten on every row.
        /// </summary>
        public string type;
        public string depth;
        /// <summary>
        /// The three interaction cells of the current row: family, variant and extra option.
        /// </summary>
        public string type_1, type_2, type_3;
        public string collider_Type_1,  collider_Type_2,  collider_Type_3;
        public string color;
    }
}
