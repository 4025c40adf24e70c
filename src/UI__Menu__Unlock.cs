/*
 * Runs the shop screens that unlock tiles and dressing items for candy, in two levels: a menu
 * offering buy-all or buy-a-type, and a type screen that marks which slot types still hold locked
 * items. Every long scan is spread over frames: each public Update method handles at most
 * _progress.item_Per_Frame entries per call, resumes from _progress.item, and raises step once its
 * result is shown so later calls do nothing. A purchase follows a fixed order: the Buy method
 * resets step, price and the id lists; its Update collects locked ids and sums their prices;
 * Input__Buy checks the candy balance, charges the price and switches mag.main.state; then
 * Buy__Update unlocks the collected ids in batches and reopens the screen. The tile and dressing
 * flows share step, price and _progress, so two flows running at once would mix each other's
 * counters.
 */
using System.Collections.Generic;
using UnityEngine;

public class UI__Menu__Unlock : MyBehaviour {

    public Manager mag;

    /// <summary>
    /// Live instance of menu_Prefab and its component; the tile menu and the dressing menu both
    /// reuse this one object.
    /// </summary>
    public GameObject menu_Prefab; GameObject menu_Obj;
    [System.NonSerialized] public UI__Menu__Unlock__Menu__Prefab menu_Cls;
    public GameObject tile_Prefab; GameObject tile_Obj;
    [System.NonSerialized] public UI__Menu__Unlock__Tile__Prefab tile_Cls;
    public GameObject dressing_Prefab; GameObject dressing_Obj;
    [System.NonSerialized] public UI__Menu__Unlock__Dressing__Prefab dressing_Cls;

    /// <summary>
    /// The _type fields receive their values in Init__Order; the private type field records whether
    /// the shared menu is showing tiles or dressing.
    /// </summary>
    public _Type _type = new _Type(); public class _Type {
        public int tile;
        public int dressing;
    } int type;
    /// <summary>
    /// The _button values index menu_Cls's button arrays to pick the buy-all and buy-type entries.
    /// step is 0 while a scan runs and is incremented once its result is shown.
    /// </summary>
    public _Button _button = new _Button(); public class _Button {
        public int all;
        public int type;
    } int step;
    /// <summary>
    /// Candy total of the ids collected for the current purchase; each Buy method zeroes it before
    /// a new scan.
    /// </summary>
    [System.NonSerialized] public int price;
    /// <summary>
    /// item is the cursor inside the current list, type the cursor over types or slot positions,
    /// and the _Max fields are the limits the scans compare against.
    /// </summary>
    public _Progress _progress = new _Progress(); public class _Progress {
        public int item;
        public int item_Max;
        public int type;
        public int type_Max;
        public readonly int item_Per_Frame = 100; }
    public _Loading _loading = new _Loading(); public class _Loading {
        public float timer;
        public readonly int max = 100;
        public readonly float time_Rate = 2; }

    public __Tile __tile = new __Tile(); public class __Tile {
        public _Text _text = new _Text(); public class _Text {
            public string title = "BUY TILES";
            public string buy_All = "BUY ALL TILES";
            public string buy_Type = "BUY A TYPE OF TILE";
            public string sold_Out = "ALL TILES ARE SOLD OUT.";

            public string select_Type = "BUY WHAT TYPE OF TILE?";

            public string buy_All_Question = "BUY ALL TILES?";
            public string buy_Type_Question = "BUY THIS TYPE OF TILE?";
        }

        public Type type = new Type(); public class Type {
            /// <summary>
            /// is_On gets one entry per scanned slot position on the current page, true when that
            /// slot type still has a locked, unhidden tile. select holds the slot type id chosen
            /// for purchase.
            /// </summary>
            public int select; public List<bool> is_On = new List<bool>(); public int slot_Number;

            /// <summary>
            /// Tile pages are counted from 1, as Tile__Type__Refresh sets select to one.
            /// </summary>
            public Page page = new Page(); public class Page {
                public int select; public int number; }
            public Off off = new Off(); public class Off {
                /// <summary>
                /// Icon alpha for slot types with nothing left to buy; buyable slots use alpha 1.
                /// </summary>
                public readonly float icon_Alpha = 0.35f; } }
        /// <summary>
        /// Tile indices collected for the current purchase, consumed in order by the Buy__Update
        /// methods.
        /// </summary>
        public List<int> ids = new List<int>(); }
    public __Dressing __dressing = new __Dressing(); public class __Dressing {
        public _Text _text = new _Text(); public class _Text {
            public string title = "BUY IMAGES";
            public string buy_All = "BUY ALL IMAGES";
            public string buy_Type = "BUY A TYPE OF IMAGE";
            public string sold_Out = "ALL IMAGES ARE SOLD OUT.";

            public string select_Type = "BUY WHAT TYPE OF IMAGE?";

            public string buy_All_Question = "BUY ALL IMAGE ITEMS?";
            public string buy_Type_Question = "BUY THIS TYPE OF IMAGE ITEMS?"; }

        public string sprite_Name = "UI_Dressing_Type_Slot";
        public Type type = new Type(); public class Type {
            /// <summary>
            /// is_On is indexed first by dressing page, then by slot position on that page. page is
            /// zero-based and is not reset when the screen reopens, so it shows the last page
            /// viewed.
            /// </summary>
            public bool[][] is_On; public int page; public int select; }

        /// <summary>
        /// One id list per dressing type, so a buy-all purchase can unlock each type's items with
        /// that type's index.
        /// </summary>
        public Types[] types; public class Types {
            public List<int> ids = new List<int>(); } }

    public UI__Menu__Unlock() { }

    /// <summary>
    /// Must run before any dressing screen opens, since Init__Common allocates the arrays those
    /// flows index.
    /// </summary>
    public void Init() {
        Init__Order();
        Init__Common();
    }

    void Init__Order() {
        int order = -1;
        Order(ref order, ref _type.tile);
        Order(ref order, ref _type.dressing);
        // Resetting order makes the button fields start from the same value as the type fields
        // instead of continuing after them.
        order = -1;
        Order(ref order, ref _button.all);
        Order(ref order, ref _button.type);

    } void Init__Common() {
        // One row per dressing page, but only the shape, handheld and _color rows are allocated,
        // each sized to that page's slot object count; Falsess and Dressing__Type__Update read
        // these rows.
        __dressing.type.is_On = new bool[mag.ui.menu.dressing._type._page.number][];
        __dressing.type.is_On[mag.ui.menu.dressing._type._page.shape] = new bool[mag.ui.menu.dressing.type_Slot_Objs[mag.ui.menu.dressing._type._page.shape].Length];
        __dressing.type.is_On[mag.ui.menu.dressing._type._page.handheld] = new bool[mag.ui.menu.dressing.type_Slot_Objs[mag.ui.menu.dressing._type._page.handheld].Length];
        __dressing.type.is_On[mag.ui.menu.dressing._type._page._color] = new bool[mag.ui.menu.dressing.type_Slot_Objs[mag.ui.menu.dressing._type._page._color].Length];
        // Every entry gets its own Types object here, so later Clear and Add calls on ids never
        // meet a null entry.
        __dressing.types = new __Dressing.Types[_Dressing._type.number];
        for (int i = 0; i < __dressing.types.Length; i++) { __dressing.types[i] = new __Dressing.Types(); }
    }

    void Menu__Instantiate() {
        if (Term__ObjInstantiate(ref menu_Obj, menu_Prefab, mag.ui.menu.root, "Unlock_Menu")) {
            menu_Cls = menu_Obj.GetComponent<UI__Menu__Unlock__Menu__Prefab>();
            // The button text arrays are combined across all of menu_Cls's buttons before any
            // label is set.
            Language_Combine(ref menu_Cls.button_Text_Objs, ref menu_Cls.button_Text_Labels, ref menu_Cls.button_Text_Bitmap_Objs, ref menu_Cls.button_Text_Bitmap_Labels, ref menu_Cls.button_Text_Dynamic_Objs, ref menu_Cls.button_Text_Dynamic_Labels, menu_Cls.button_Objs.Length);
        }
    } public void Menu__Destory() {
        // Both the component and its GameObject are destroyed; the check skips when no menu object
        // exists.
        if (menu_Obj != null) { Destroy(menu_Cls); Destroy(menu_Obj); }
    } public void Menu__Back() {
        Menu__Destory();
        mag.ui.menu.main.Shop();
    } public void Menu__Close() {
        Menu__Destory();
        mag.ui.menu.Close();
    } public void Menu__To__Get_Candy(int State) {
        Menu__Destory();
        mag.ui.menu.get_Candy._Start(State);
    }

    //******Tile************************************
    public void Tile__Menu() {
        // Opens the shared unlock menu for tiles with both buttons hidden; which view appears
        // waits for Tile__Menu__Update to learn whether any tile is still locked.
        mag.ui.message.Disable(_State.menu.unlock.tile.menu);
        Menu__Instantiate();
        mag.ui.currency.Enable();
        mag.ui.menu.Enable(mag.ui.menu._id.unlock_Menu);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(__tile._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        False(mag.ui.menu.item_Page_Root);
        // Setting the type and zeroing step re-arms the scan in Tile__Menu__Update.
        Set(ref type, _type.tile);
        Zero(ref step);
        Tile__Menu__Refresh();
        mag.sound.Tap();
    }
    void Tile__Menu__Refresh() {
        // Hides the sold-out text and the buttons and puts the cursor back at tile 0, so each
        // reopening scans from the start.
        False(menu_Cls.text_Obj);
        Falses(menu_Cls.button_Objs);
        Zero(ref _progress.item);
    } public void Tile__Menu__Update() {
        // Checks tiles from the cursor, up to 100 per call; Term__Progress__End advances the
        // cursor, so with 250 tiles the calls cover 0–99, 100–199 and 200–249. The first locked
        // tile shows the buy buttons; reaching the end with none locked shows sold out. Hidden
        // tiles are not filtered here.
        if (step == 0) { int _I = _progress.item; for (int i = _I; i < _I + _progress.item_Per_Frame; i++) {
                if (!_Tile.tiles[i].unlock) { Tile__Menu__Standard(); return; }
                if (Term__Progress__End(_Tile.id.number)) { Tile__Menu__Sold_Out(); return; }
            } }
    }
    void Tile__Menu__Standard() {
        // Raising step stops Tile__Menu__Update from scanning again.
        step++;
        Actives(menu_Cls.button_Objs, true);
        Language_Set(menu_Cls.button_Text_Objs[_button.all], ref menu_Cls.button_Text_Labels[_button.all], __tile._text.buy_All);
        Language_Set(menu_Cls.button_Text_Objs[_button.type], ref menu_Cls.button_Text_Labels[_button.type], __tile._text.buy_Type);
    } void Tile__Menu__Sold_Out() {
        step++;
        True(menu_Cls.text_Obj);
        Language_Set(menu_Cls.text_Objs, ref menu_Cls.text_Labels, __tile._text.sold_Out);
    }
    /// <summary>
    /// The type screen uses its own prefab, so the menu object is destroyed before it opens.
    /// </summary>
    public void Tile__Menu__To__Type() {
        Menu__Destory();
        Tile__Type();
    }
    public void Tile__Buy_All() {
        // Shows the confirm message and resets the purchase state so Tile__Buy_All__Update builds
        // the list afresh; without clearing, ids and price from an earlier purchase would carry
        // over.
        mag.ui.message.Plane(_State.menu.unlock.tile._all.confirm);
        Zero(ref step);
        __tile.ids.Clear();
        Zero(ref price);
        Zero(ref _progress.item);
        mag.sound.Tap();
    }
    public void Tile__Buy_All__Update() {
        if (step == 0) { int _I = _progress.item; for (int i = _I; i < _I + _progress.item_Per_Frame; i++) {
                // Only tiles that are both locked and not hidden are bought. Example: two such
                // tiles priced 10 and 25 leave ids holding their two indices and price at 35.
                if (!_Tile.tiles[i].unlock && !_Tile.tiles[i].slot.hide) {
                    __tile.ids.Add(i);
                    price += _Tile.tiles[i].price;
                }
                if (Term__Progress__End(_Tile.id.number)) { Tile__Buy_All__Update__End(); return; }
            } }
    }
    void Tile__Buy_All__Update__End() {
        step++;
        // Once the whole tile list is scanned, the same confirm state moves on to the buy prompt.
        mag.ui.message.Buy(_State.menu.unlock.tile._all.confirm);
    }
    public void Tile__Buy_All__Input__Buy() {
        // The charge and the switch of mag.main.state to the progress state happen only when candy
        // is at least price; an equal balance is enough. Zeroing the cursor makes
        // Tile__Buy_All__Buy__Update start at the first collected id.
        if (Global.currency.candy >= price) {
            mag.ui.currency.Change(price.Opposite(), true);
            Set(ref mag.main.state, _State.menu.unlock.tile._all.progress);
            Zero(ref _progress.item);
        } else { Tile__Buy_All__Candy_Not_Enough(); }
    }
    public void Tile__Buy_All__Buy__Update() {
        // Here the cursor indexes __tile.ids rather than tile indices, unlocking 100 ids per call;
        // after the last one Tile__Menu reopens the menu, whose rescan then shows sold out or the
        // buttons.
        int _I = _progress.item; for (int i = _I; i < _I + _progress.item_Per_Frame; i++) {
            mag.data.unlock.Tile(__tile.ids[i], true);
            if (Term__Progress__End(__tile.ids.Count)) { Tile__Menu(); return; }
        }
    }
    void Tile__Buy_All__Candy_Not_Enough() {
        // Asks whether to get more candy, using the shared candy_Not_Enough texts.
        mag.ui.message.Confirm(_State.menu.unlock.tile._all.candy_Not_Enough, mag.ui.message.unlock.texts.candy_Not_Enough.title, mag.ui.message.unlock.texts.candy_Not_Enough.content);
        mag.sound.Tap();
    }
    public void Tile__Buy_All__Candy_Not_Enough__Yes() {
        // Yes moves to the candy screen with the tile buy-all state.
        mag.ui.menu.get_Candy._Start(mag.ui.menu.get_Candy.states.unlock.tile.buy_All);
        mag.sound.Tap();
    }
    public void Tile__Buy_All__Candy_Not_Enough__No() {
        // No restarts the purchase from its confirm message, so the ids and price are collected
        // again.
        Tile__Buy_All();
        mag.sound.Tap();
    }

    //***************Type**************************
    public void Tile__Type() {
        // Opens the tile type screen; unlike the menu it sets up the item page bar, and
        // Tile__Type__Refresh starts the scan of page 1.
        mag.ui.message.Disable(_State.menu.unlock.tile.type);
        Tile__Type__Instantiate();
        mag.ui.currency.Enable();
        mag.ui.menu.Enable(mag.ui.menu._id.unlock_Type);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(__tile._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        mag.ui.menu.Item_Page_Setup();
        Tile__Type__Refresh();
        mag.sound.Tap();
    }
    /// <summary>
    /// The slot setup below runs only when Term__ObjInstantiate returns true.
    /// </summary>
    void Tile__Type__Instantiate() {
        if (Term__ObjInstantiate(ref tile_Obj, tile_Prefab, mag.ui.menu.root, "Unlock_Tile_Type")) {
            tile_Cls = tile_Obj.GetComponent<UI__Menu__Unlock__Tile__Prefab>();
            //***************Set
            Set(ref __tile.type.slot_Number, tile_Cls.slot_Objs.Length);
            Set(ref __tile.type.page.number,
                     mag.ui.menu.Page_Max_Set(_Tile.slot_Types.Length,
                     tile_Cls.slot_Objs));
            // Both arrays are sized to the slot count, so index i lines up with slot_Objs[i].
            tile_Cls.slot_Sprite_Roots = new GameObject[tile_Cls.slot_Objs.Length]; tile_Cls.slot_Sprites = new Tile__Prefab[tile_Cls.slot_Objs.Length];
            for (int i = 0; i < tile_Cls.slot_Objs.Length; i++) {
                // Border and background depths are offsets from the tile start depth, which keeps
                // a fixed draw order inside each slot.
                Sprite_Depth(ref tile_Cls.slot_Border_Sprites[i], _Sprite.depth.menu.tile.start + _Sprite.depth.menu.tile.border);
                Sprite_Depth(ref tile_Cls.slot_Bg_Sprites[i], _Sprite.depth.menu.tile.start + _Sprite.depth.menu.tile.bg);
                // Each slot gets its own tile sprite tree under slot_Objs[i], stored back through
                // the ref arguments.
                mag.tile.Instantiate_(tile_Cls.slot_Objs[i], ref tile_Cls.slot_Sprite_Roots[i], ref tile_Cls.slot_Sprites[i], _Sprite.layer.ui, _Sprite.depth.menu.tile.start, _Sprite.depth.menu.tile.tiles, _Sprite.depth.menu.tile.tile_String);
                PosSet(tile_Cls.slot_Sprite_Roots[i], -0.5f.TPS(), 0.5f.TPS());
            }

            // Init is called only after the sprite arrays are filled.
            tile_Cls.Init();
        }
    } public void Tile__Type__Destory() {
        if (tile_Obj != null) { Destroy(tile_Cls); Destroy(tile_Obj); }
    } public void Tile__Type__Back() {
        // Back rebuilds the tile menu, which rescans all tiles.
        Tile__Type__Destory();
        Tile__Menu();
    } public void Tile__Type__Close() {
        Tile__Type__Destory();
        mag.ui.menu.Close();
    } public void Tile__Type__To__Get_Candy(int State) {
        Tile__Type__Destory();
        mag.ui.menu.get_Candy._Start(State);
    }

    void Tile__Type__Refresh() {
        Language_Set(tile_Cls.text_Objs, ref tile_Cls.text_Labels, __tile._text.select_Type);
        // The tile screen always reopens on page 1.
        One(ref __tile.type.page.select);
        Tile__Type__Page__Refresh();
    }
    void Tile__Type__Page__Refresh() {
        mag.ui.menu.Item_Page_Set(__tile.type.page.select, __tile.type.page.number);
        mag.ui.menu.Page_Button_Check(__tile.type.page.select, __tile.type.page.number, tile_Cls.button__Page__Roots);
        // The slots stay hidden until Tile__Type__Update__End has marked every slot on this page.
        False(tile_Cls.slot_Root);
        Zero(ref step);
        Zero(ref _progress.item);
        Zero(ref _progress.type);
        // type_Max is the slot type id for the position just past the last slot, i.e. the first id
        // not on this page.
        Set(ref _progress.type_Max,
            mag.ui.menu.Slot_To_Id(__tile.type.page.select,
            tile_Cls.slot_Objs, tile_Cls.slot_Objs.Length));
        // Cleared so it refills in slot order; Tile__Type__Input__Slot reads it by slot position.
        __tile.type.is_On.Clear();
    } public void Tile__Type__Update() {
        if (step == 0) {
            // _S is the slot type shown at slot position _progress.type; its tiles run from
            // slot.start for number entries. Example: start 300 and number 20 check tiles 300–319.
            int _S = mag.ui.menu.Slot_To_Id(__tile.type.page.select,
                     tile_Cls.slot_Objs, _progress.type);
            int _I = _Tile.slot_Types[_S].slot.start + _progress.item;
            for (int i = _I; i < _I + _progress.item_Per_Frame; i++) {
                // The first locked, unhidden tile marks the slot buyable at once without checking
                // the rest of its tiles.
                if (!_Tile.tiles[i].unlock && !_Tile.tiles[i].slot.hide) {
                    __tile.type.is_On.Add(true);
                    Tile__Type__Update__Type__End();
                    return;
                }
                _progress.item++;
                // All number tiles checked with none buyable marks the slot off. A type with more
                // than 100 tiles resumes on the next call through _progress.item.
                if (_progress.item >= _Tile.slot_Types[_S].number) {
                    __tile.type.is_On.Add(false);
                    Tile__Type__Update__Type__End();
                    return;
                }
            }
        }
    }
    /// <summary>
    /// Moves to the next slot position; the scan ends when its id passes the last slot type or
    /// reaches type_Max.
    /// </summary>
    void Tile__Type__Update__Type__End() {
        Zero(ref _progress.item);
        _progress.type++;
        int slot_S = mag.ui.menu.Slot_To_Id(__tile.type.page.select, tile_Cls.slot_Objs, _progress.type);
        if (slot_S >= _Tile.slot_Types.Length || slot_S >= _progress.type_Max) {
            Tile__Type__Update__End();
        }
    }
    void Tile__Type__Update__End() {
        step++;
        True(tile_Cls.slot_Root);
        // Positions that map to an existing slot type are shown with a full or dimmed icon;
        // positions past the last slot type are hidden.
        for (int i = 0; i < tile_Cls.slot_Objs.Length; i++) {
            int S = mag.ui.menu.Slot_To_Id(__tile.type.page.select, tile_Cls.slot_Objs, i);
            if (S < _Tile.slot_Types.Length) {
                True(tile_Cls.slot_Objs[i]);
                Sprite_Color(ref tile_Cls.slot_Bg_Sprites[i], mag.ui.item_Slot.bg_Color);
                if (__tile.type.is_On[i]) {
                    mag.ui.item_Slot.Tile(tile_Cls.slot_Sprite_Roots[i], tile_Cls.slot_Sprites[i], _Tile.slot_Types[S].icon, 1);
                } else {
                    mag.ui.item_Slot.Tile(tile_Cls.slot_Sprite_Roots[i], tile_Cls.slot_Sprites[i], _Tile.slot_Types[S].icon, __tile.type.off.icon_Alpha);
                }
            } else { False(tile_Cls.slot_Objs[i]); }
        }
    }
    /// <summary>
    /// Toggle is added as is; the page refresh then rescans the new page from its first slot.
    /// </summary>
    public void Tile__Type__Input__Page(int Toggle) {
        __tile.type.page.select += Toggle;
        Tile__Type__Page__Refresh();
        mag.sound.Tap();
    }
    public void Tile__Type__Input__Slot(int Id) {
        // The count check ignores taps on slots not yet scanned while the scan is still running,
        // and slots marked off are ignored too.
        if (__tile.type.is_On.Count > Id && __tile.type.is_On[Id]) {
            // The slot position is turned into a slot type id before Tile__Buy_Type reads it.
            int _S = mag.ui.menu.Slot_To_Id(__tile.type.page.select, tile_Cls.slot_Objs, Id);
            Set(ref __tile.type.select, _S);
            Tile__Buy_Type();
        }
    }
    public void Tile__Buy_Type() {
        // Requires __tile.type.select to be set; resets the list, price and cursor as
        // Tile__Buy_All does.
        mag.ui.message.Plane(_State.menu.unlock.tile._type.confirm);
        Zero(ref step);
        __tile.ids.Clear();
        Zero(ref price);
        Zero(ref _progress.item);
        mag.sound.Tap();
    }
    public void Tile__Buy_Type__Update() {
        // Walks the chosen slot type's tiles from slot.start for number entries; unlike buy-all,
        // hidden locked tiles are included here.
        if (step == 0) { int _I = _Tile.slot_Types[__tile.type.select].slot.start + _progress.item; for (int i = _I; i < _I + _progress.item_Per_Frame; i++) {
                if (!_Tile.tiles[i].unlock) {
                    __tile.ids.Add(i);
                    price += _Tile.tiles[i].price;
                }
                if (Term__Progress__End(_Tile.slot_Types[__tile.type.select].number)) { Tile__Buy_Type__Update__End(); return; }
            } }
    }
    void Tile__Buy_Type__Update__End() {
        step++;
        mag.ui.message.Buy(_State.menu.unlock.tile._type.confirm);
    }
    public void Tile__Buy_Type__Input__Buy() {
        // Same balance rule as Tile__Buy_All__Input__Buy, but the state moves to the type progress
        // state.
        if (Global.currency.candy >= price) {
            mag.ui.currency.Change(price.Opposite(), true);
            Set(ref mag.main.state, _State.menu.unlock.tile._type.progress);
            Zero(ref _progress.item);
        } else { Tile__Buy_Type__Candy_Not_Enough(); }
    }
    public void Tile__Buy_Type__Buy__Update() {
        // Unlocks the collected ids 100 per call, then reopens the type screen so the bought slot
        // type is rescanned.
        int _I = _progress.item; for (int i = _I; i < _I + _progress.item_Per_Frame; i++) {
            mag.data.unlock.Tile(__tile.ids[i], true);
            if (Term__Progress__End(__tile.ids.Count)) { Tile__Type(); return; }
        }
    }
    void Tile__Buy_Type__Candy_Not_Enough() {
        mag.ui.message.Confirm(_State.menu.unlock.tile._type.candy_Not_Enough, mag.ui.message.unlock.texts.candy_Not_Enough.title, mag.ui.message.unlock.texts.candy_Not_Enough.content);
        mag.sound.Tap();
    }
    public void Tile__Buy_Type__Candy_Not_Enough__Yes() {
        // Yes moves to the candy screen with the tile buy-type state.
        mag.ui.menu.get_Candy._Start(mag.ui.menu.get_Candy.states.unlock.tile.buy_Type);
        mag.sound.Tap();
    }
    public void Tile__Buy_Type__Candy_Not_Enough__No() {
        // No restarts the type purchase for the same selected slot type.
        Tile__Buy_Type();
        mag.sound.Tap();
    }

    //***************Dressing**********************
    public void Dressing__Menu() {
        // Opens the shared menu for dressing; unlike the tile menu its scan walks every dressing
        // type in turn.
        mag.ui.message.Disable(_State.menu.unlock.dressing.menu);
        Menu__Instantiate();
        mag.ui.currency.Enable();
        mag.ui.menu.Enable(mag.ui.menu._id.unlock_Menu);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(__dressing._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        False(mag.ui.menu.item_Page_Root);
        Set(ref type, _type.dressing);
        Zero(ref step);
        Dressing__Menu__Refresh();
        mag.sound.Tap();
    }
    void Dressing__Menu__Refresh() {
        False(menu_Cls.text_Obj);
        Falses(menu_Cls.button_Objs);
        Zero(ref _progress.item);
        Zero(ref _progress.type);
        // Types are numbered 0 to number − 1, so the scan ends when the type cursor passes
        // type_Max.
        Set(ref _progress.type_Max, _Dressing._type.number - 1);
    } public void Dressing__Menu__Update() {
        // item_Max is taken for the current type each call. Example: counts of 50 and 120 take
        // three calls: type 0 finishes at 50, then type 1 covers 0–99 and 100–119. break acts like
        // return, as nothing follows the loop.
        if (step == 0) { int _I = _progress.item; Set(ref _progress.item_Max, _Dressing._id.numbers[_progress.type]);
            for (int i = _I; i < _I + _progress.item_Per_Frame; i++) {
                if (!_Dressing._commons[_progress.type][i].unlock) { Dressing__Menu__Standard(); break; }
                if (Term__Progress__End(_progress.item_Max)) { Dressing__Menu__Update__Type__End(); break; }
            } }
    }
    void Dressing__Menu__Update__Type__End() {
        Zero(ref _progress.item);
        _progress.type++;
        // After the last type with nothing locked, the sold-out text is shown.
        if (_progress.type > _progress.type_Max) { Dressing__Menu__Sold_Out(); }
    }
    void Dressing__Menu__Standard() {
        // Raising step stops Dressing__Menu__Update from scanning again.
        step++;
        Actives(menu_Cls.button_Objs, true);
        Language_Set(menu_Cls.button_Text_Objs[_button.all], ref menu_Cls.button_Text_Labels[_button.all], __dressing._text.buy_All);
        Language_Set(menu_Cls.button_Text_Objs[_button.type], ref menu_Cls.button_Text_Labels[_button.type], __dressing._text.buy_Type);
    } void Dressing__Menu__Sold_Out() {
        step++;
        True(menu_Cls.text_Obj);
        Language_Set(menu_Cls.text_Objs, ref menu_Cls.text_Labels, __dressing._text.sold_Out);
    }
    public void Dressing__Menu__To__Type() {
        Menu__Destory();
        Dressing__Type();
    }
    public void Dressing__Buy_All() {
        mag.ui.message.Plane(_State.menu.unlock.dressing._all.confirm);
        Zero(ref step);
        // Every type's list is cleared because buy-all fills all of them.
        for (int i = 0; i < __dressing.types.Length; i++) { __dressing.types[i].ids.Clear(); }
        Zero(ref price);
        Zero(ref _progress.item);
        Zero(ref _progress.type);
        // The collection scan walks types 0 to number − 1, like the menu scan.
        Set(ref _progress.type_Max, _Dressing._type.number - 1);
        mag.sound.Tap();
    }
    public void Dressing__Buy_All__Update() {
        if (step == 0) { int _I = _progress.item; Set(ref _progress.item_Max, _Dressing._id.numbers[_progress.type]);
            for (int i = _I; i < _I + _progress.item_Per_Frame; i++) {
                // Locked items go into their own type's list while price totals across all types;
                // nothing is excluded as hidden here.
                if (!_Dressing._commons[_progress.type][i].unlock) {
                    price += _Dressing._commons[_progress.type][i].price;
                    __dressing.types[_progress.type].ids.Add(i);
                }
                if (Term__Progress__End(_progress.item_Max)) { Dressing__Buy_All__Update__Type__End(); break; }
            } }
    }
    void Dressing__Buy_All__Update__Type__End() {
        Zero(ref _progress.item);
        _progress.type++;
        if (_progress.type > _progress.type_Max) { Dressing__Buy_All__Update__End(); }
    }
    void Dressing__Buy_All__Update__End() {
        // Raising step ends collection and moves the confirm state to the buy prompt.
        step++;
        mag.ui.message.Buy(_State.menu.unlock.dressing._all.confirm);
    }
    public void Dressing__Buy_All__Input__Buy() {
        // On a successful charge the cursors are reset so Dressing__Buy_All__Buy__Update walks the
        // lists from type 0.
        if (Global.currency.candy >= price) {
            mag.ui.currency.Change(price.Opposite(), true);
            Set(ref mag.main.state, _State.menu.unlock.dressing._all.progress);
            Zero(ref _progress.item);
            Zero(ref _progress.type);
            Set(ref _progress.type_Max, _Dressing._type.number - 1);
        } else { Dressing__Buy_All__Candy_Not_Enough(); }
    }
    public void Dressing__Buy_All__Buy__Update() {
        // A type with an empty list is passed over in a single call; otherwise its ids are
        // unlocked 100 per call with that type index.
        if (__dressing.types[_progress.type].ids.Count > 0) {
            int _I = _progress.item;
            for (int i = _I; i < _I + _progress.item_Per_Frame; i++) {
                mag.data.unlock.Dressing(_progress.type, __dressing.types[_progress.type].ids[i], true);
                if (Term__Progress__End(__dressing.types[_progress.type].ids.Count)) { Dressing__Buy_All__Buy__Update__Type__End(); break; }
            }
        } else { Dressing__Buy_All__Buy__Update__Type__End(); }
    }
    void Dressing__Buy_All__Buy__Update__Type__End() {
        Zero(ref _progress.item);
        _progress.type++;
        // After the last type the dressing menu reopens and rescans.
        if (_progress.type > _progress.type_Max) { Dressing__Menu(); }
    }
    void Dressing__Buy_All__Candy_Not_Enough() {
        mag.ui.message.Confirm(_State.menu.unlock.dressing._all.candy_Not_Enough, mag.ui.message.unlock.texts.candy_Not_Enough.title, mag.ui.message.unlock.texts.candy_Not_Enough.content);
        mag.sound.Tap();
    }
    public void Dressing__Buy_All__Candy_Not_Enough__Yes() {
        // Yes moves to the candy screen with the dressing buy-all state.
        mag.ui.menu.get_Candy._Start(mag.ui.menu.get_Candy.states.unlock.dressing.buy_All);
        mag.sound.Tap();
    }
    public void Dressing__Buy_All__Candy_Not_Enough__No() {
        // No restarts the dressing buy-all and its collection scan.
        Dressing__Buy_All();
        mag.sound.Tap();
    }

    //***********Type*****************************
    public void Dressing__Type() {
        // Opens the dressing type screen on the page last viewed, since __dressing.type.page is
        // kept between openings.
        mag.ui.message.Disable(_State.menu.unlock.dressing.type);
        Dressing__Type__Instantiate();
        mag.ui.currency.Enable();
        mag.ui.menu.Enable(mag.ui.menu._id.unlock_Type);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(__dressing._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        mag.ui.menu.Item_Page_Setup();
        Dressing__Type__Refresh();
        mag.sound.Tap();
    }
    void Dressing__Type__Instantiate() {
        if (Term__ObjInstantiate(ref dressing_Obj, dressing_Prefab, mag.ui.menu.root, "Unlock_Dressing_Type")) {
            dressing_Cls = dressing_Obj.GetComponent<UI__Menu__Unlock__Dressing__Prefab>();
            // mag is handed to the prefab before its Init runs.
            dressing_Cls.mag = mag;
            dressing_Cls.Init(); }
    } public void Dressing__Type__Destory() {
        if (dressing_Obj != null) { Destroy(dressing_Cls); Destroy(dressing_Obj); }
    } public void Dressing__Type__Back() {
        Dressing__Type__Destory();
        Dressing__Menu();
    } public void Dressing__Type__Close() {
        Dressing__Type__Destory();
        mag.ui.menu.Close();
    } public void Dressing__Type__To__Get_Candy(int State) {
        Dressing__Type__Destory();
        mag.ui.menu.get_Candy._Start(State);
    }

    void Dressing__Type__Refresh() {
        Language_Set(dressing_Cls.text_Objs, ref dressing_Cls.text_Labels, __dressing._text.select_Type);
        Dressing__Type__Page__Refresh();
    } void Dressing__Type__Page__Refresh() {
        // page is zero-based, while the page bar is given page + 1 out of the page count.
        int _P = __dressing.type.page + 1; int _Pm = mag.ui.menu.dressing._type._page.number;
        mag.ui.menu.Item_Page_Set(_P, _Pm);
        mag.ui.menu.Page_Button_Check(_P, _Pm, dressing_Cls.button__Page__Roots);
        // Only the page object matching the current page is active.
        for (int i = 0; i < dressing_Cls.page_Objs.Length; i++) {
            if (i == __dressing.type.page) { True(dressing_Cls.page_Objs[i]); }
            else { False(dressing_Cls.page_Objs[i]); }
        }
        False(dressing_Cls.slot_Root);
        Zero(ref step);
        Zero(ref _progress.item);
        Zero(ref _progress.type);
        // type_Max is this page's slot count minus one; Falsess clears all on flags before the
        // scan sets them again.
        Set(ref _progress.type_Max, mag.ui.menu.dressing.type_Slot_Objs[__dressing.type.page].Length - 1);
        Falsess(ref __dressing.type.is_On);
    } public void Dressing__Type__Update() {
        // _T is the dressing type of slot _progress.type. Body slots on the shape page and
        // handheld slots cover a sub-range: start 40 and end 59 give item_Max 20 and ids 40–59.
        // Other shape slots and color slots cover ids 0 to numbers[_T] − 1.
        if (step == 0) { int _I = _progress.item; int _T = mag.ui.menu.dressing.Type_Select_To_Dressing_Type(__dressing.type.page, _progress.type);
            if (__dressing.type.page == mag.ui.menu.dressing._type._page.shape && mag.ui.menu.dressing.Term_Dressing_Type_Body(_progress.type)) {
                int body_S = mag.ui.menu.dressing.Type_Select_To_Body_Slot_Type(_progress.type);
                Set(ref _progress.item_Max, _Dressing.slot_Types[_Dressing._type.body][body_S].end - _Dressing.slot_Types[_Dressing._type.body][body_S].start + 1);
            } else if (__dressing.type.page == mag.ui.menu.dressing._type._page.handheld) {
                Set(ref _progress.item_Max, _Dressing.slot_Types[_Dressing._type.handheld][_progress.type].end - _Dressing.slot_Types[_Dressing._type.handheld][_progress.type].start + 1);
            } else if (__dressing.type.page == mag.ui.menu.dressing._type._page.shape ||
                       __dressing.type.page == mag.ui.menu.dressing._type._page._color) { Set(ref _progress.item_Max, _Dressing._id.numbers[_T]); }
            for (int i = _I; i < _I + _progress.item_Per_Frame; i++) {
                int _id = i;
                if (__dressing.type.page == mag.ui.menu.dressing._type._page.shape && mag.ui.menu.dressing.Term_Dressing_Type_Body(_progress.type)) {
                    int body_S = mag.ui.menu.dressing.Type_Select_To_Body_Slot_Type(_progress.type);
                    Set(ref _id, _Dressing.slot_Types[_Dressing._type.body][body_S].start + i);
                } else if (__dressing.type.page == mag.ui.menu.dressing._type._page.handheld) { Set(ref _id, _Dressing.slot_Types[_Dressing._type.handheld][_progress.type].start + i); }
                // The locked check runs first, so a locked item marks the slot on and ends that
                // slot early.
                if (Term__Dressing__Type__End(_T, _id) || Term__Progress__End(_progress.item_Max)) { Dressing__Type__Update__Type__End(); break; }
            }
        }
    } bool Term__Dressing__Type__End(int Type, int Id) {
        // Only ever writes true, so flags for slots with nothing locked stay false from the
        // Falsess reset.
        if (!_Dressing._commons[Type][Id].unlock) { True(ref __dressing.type.is_On[__dressing.type.page][_progress.type]); return true; } return false;
    } void Dressing__Type__Update__Type__End() {
        Zero(ref _progress.item);
        _progress.type++;
        if (_progress.type > _progress.type_Max) { Dressing__Type__Update__End(); }
    } void Dressing__Type__Update__End() {
        step++;
        True(dressing_Cls.slot_Root);
        for (int i = 0; i < __dressing.type.is_On[__dressing.type.page].Length; i++) {
            // The background sprite name gets the str_On or str_Off suffix; on the color page the
            // swatch is also dimmed to mag.ui.button.alpha.off when off.
            if (__dressing.type.is_On[__dressing.type.page][i]) { Sprite_Refresh(ref dressing_Cls.slot_Bg_Sprites[__dressing.type.page][i], __dressing.sprite_Name + str_On);
                if (__dressing.type.page == mag.ui.menu.dressing._type._page._color) { Sprite_Alpha(ref dressing_Cls.slot_Color_Sprites[i], 1); }
            } else { Sprite_Refresh(ref dressing_Cls.slot_Bg_Sprites[__dressing.type.page][i], __dressing.sprite_Name + str_Off);
                if (__dressing.type.page == mag.ui.menu.dressing._type._page._color) { Sprite_Alpha(ref dressing_Cls.slot_Color_Sprites[i], mag.ui.button.alpha.off); }
            }
        }
    }
    public void Dressing__Type__Input__Page(int Toggle) {
        // Toggle moves the zero-based page; the refresh rescans the new page.
        __dressing.type.page += Toggle;
        Dressing__Type__Page__Refresh();
        mag.sound.Tap();
    }
    public void Dressing__Type__Input__Slot(int Id) {
        // select stores the slot position, not the dressing type; the type is mapped again from
        // page and select wherever it is needed.
        if (__dressing.type.is_On[__dressing.type.page][Id]) {
            Set(ref __dressing.type.select, Id);
            Dressing__Buy_Type();
        }
    }
    public void Dressing__Buy_Type() {
        mag.ui.message.Plane(_State.menu.unlock.dressing._type.confirm);
        Zero(ref step);
        // Only the list for this dressing type is cleared.
        int T = mag.ui.menu.dressing.Type_Select_To_Dressing_Type(__dressing.type.page, __dressing.type.select);
        __dressing.types[T].ids.Clear();
        Zero(ref price);
        Zero(ref _progress.item);
        // item_Max follows the same three-way rule as Dressing__Type__Update, so the purchase
        // covers exactly the range that marked the slot on.
        if (__dressing.type.page == mag.ui.menu.dressing._type._page.shape && mag.ui.menu.dressing.Term_Dressing_Type_Body(__dressing.type.select)) {
            int body_S = mag.ui.menu.dressing.Type_Select_To_Body_Slot_Type(__dressing.type.select);
            Set(ref _progress.item_Max, _Dressing.slot_Types[_Dressing._type.body][body_S].end -
                                        _Dressing.slot_Types[_Dressing._type.body][body_S].start + 1);
        } else if (__dressing.type.page == mag.ui.menu.dressing._type._page.handheld) {
            Set(ref _progress.item_Max, _Dressing.slot_Types[_Dressing._type.handheld][__dressing.type.select].end -
                                        _Dressing.slot_Types[_Dressing._type.handheld][__dressing.type.select].start + 1);
        } else if (__dressing.type.page == mag.ui.menu.dressing._type._page.shape ||
                   __dressing.type.page == mag.ui.menu.dressing._type._page._color) { Set(ref _progress.item_Max, _Dressing._id.numbers[T]); }
        mag.sound.Tap();
    }
    public void Dressing__Buy_Type__Update() {
        if (step == 0) { int _I = _progress.item; int T = mag.ui.menu.dressing.Type_Select_To_Dressing_Type(__dressing.type.page, __dressing.type.select);
            for (int i = _I; i < _I + _progress.item_Per_Frame; i++) {
                int _id = i;
                // Ids are offset by the slot range start the same way as in the type scan.
                if (__dressing.type.page == mag.ui.menu.dressing._type._page.shape && mag.ui.menu.dressing.Term_Dressing_Type_Body(__dressing.type.select)) {
                    int body_S = mag.ui.menu.dressing.Type_Select_To_Body_Slot_Type(__dressing.type.select);
                    Set(ref _id, _Dressing.slot_Types[_Dressing._type.body][body_S].start + i);
                } else if (__dressing.type.page == mag.ui.menu.dressing._type._page.handheld) { Set(ref _id, _Dressing.slot_Types[_Dressing._type.handheld][__dressing.type.select].start + i); }
                if (!_Dressing._commons[T][_id].unlock) {
                    price += _Dressing._commons[T][_id].price;
                    __dressing.types[T].ids.Add(_id);
                }
                // Counts the cursor by hand, with the same effect as Term__Progress__End.
                _progress.item++;
                if (_progress.item >= _progress.item_Max) { Dressing__Buy_Type__Update__End(); break; }
            }
        }
    }
    void Dressing__Buy_Type__Update__End() {
        step++;
        mag.ui.message.Buy(_State.menu.unlock.dressing._type.confirm);
    }
    public void Dressing__Buy_Type__Input__Buy() {
        // Same balance rule as the other purchases, but the state is set through State__Set.
        if (Global.currency.candy >= price) {
            mag.ui.currency.Change(price.Opposite(), true);
            mag.main.State__Set(_State.menu.unlock.dressing._type.progress);
            Zero(ref _progress.item);
        } else { Dressing__Buy_Type__Candy_Not_Enough(); }
    }
    public void Dressing__Buy_Type__Buy__Update() {
        // Unlocks the collected list of type T, 100 per call, then reopens the dressing type
        // screen so the current page is rescanned.
        int _I = _progress.item; int T = mag.ui.menu.dressing.Type_Select_To_Dressing_Type(__dressing.type.page, __dressing.type.select);
        for (int i = _I; i < _I + _progress.item_Per_Frame; i++) {
            mag.data.unlock.Dressing(T, __dressing.types[T].ids[i], true);
            _progress.item++;
            if (_progress.item >= __dressing.types[T].ids.Count) { Dressing__Type(); break; }
        }
    }
    void Dressing__Buy_Type__Candy_Not_Enough() {
        mag.ui.message.Confirm(_State.menu.unlock.dressing._type.candy_Not_Enough, mag.ui.message.unlock.texts.candy_Not_Enough.title, mag.ui.message.unlock.texts.candy_Not_Enough.content);
        mag.sound.Tap();
    }
    public void Dressing__Buy_Type__Candy_Not_Enough__Yes() {
        // Yes moves to the candy screen with the dressing buy-type state.
        mag.ui.menu.get_Candy._Start(mag.ui.menu.get_Candy.states.unlock.dressing.buy_Type);
        mag.sound.Tap();
    }
    public void Dressing__Buy_Type__Candy_Not_Enough__No() {
        // No restarts the purchase for the same selected slot.
        Dressing__Buy_Type();
        mag.sound.Tap();
    }
    /// <summary>
    /// Advances the cursor before comparing, so after entry i is handled item is i + 1; with Limit
    /// 250 it returns true right after entry 249. A Limit of zero or less returns true on the first
    /// call.
    /// </summary>
    bool Term__Progress__End(int Limit) {
        _progress.item++;
        if (_progress.item >= Limit) { return true; }
        return false;
    }
}
