/*
 * Runs a portrait editing menu: the player picks a part type on one of two type pages (shape or
 * color), browses a paged grid of ten item slots for that type, and picks an item to preview on a
 * draft portrait. Init builds slots, cursors and layout once; _Start copies the saved portrait ids
 * into portrait_Id and calls Setup, after which each input handler changes type or item state and
 * calls Refresh or Item__Refresh to redraw. Some items open an expand view over a sub-range of
 * ids, with the earlier page kept in item.page.temp. Locked dressing items go through a buy step
 * that spends candy, and OK saves the draft only if it differs.
 */
using UnityEngine;
using System.Collections;

public class Network__Account__Portrait_Edit : MyBehaviour
{
    public                          Manager                            mag;
    public                          Network__Account__Manager          account;
    public                          Network__Account__Portrait__Edit__Prefab cls;

    /// <summary>
    /// Draft copy of the portrait, one id per portrait type, indexed by type.main. Setup fills it
    /// from _Portrait.id, and it is only written back in Portrait__Change, so edits stay a preview
    /// until OK.
    /// </summary>
    [System.NonSerialized]
    public                          int[]                              portrait_Id;
    public                          Type                               type      = new Type();
    public                          Item                               item      = new Item();

              /// <summary>
              /// State of the type picker: which page is shown, the selected slot on each page, and
              /// the portrait type and dressing index that selection maps to.
              /// </summary>
              public class Type
    {
        /// <summary>
        /// Index of the visible type page, also used to index selects and cls.type__Slot__Roots.
        /// </summary>
        public int             page;
        /// <summary>
        /// Selected slot per type page, sized to _page.number in Init__Type__Parameter.
        /// </summary>
        public int[]           selects;
        /// <summary>
        /// Portrait type chosen by the current page and selection, set by Item__Page__Set through
        /// Type_Select__To__Portrait_Type.
        /// </summary>
        public int             main;
        /// <summary>
        /// Dressing index for type.main; only updated when the type is a dressing type, so
        /// otherwise it keeps its last value.
        /// </summary>
        public int             dressing;
        public _Page           _page     = new _Page();
        public _Id             _id       = new _Id();
        /// <summary>
        /// Slot the shape page starts on; written into selects in Init__Type__Parameter.
        /// </summary>
        public int             init_Select_Shape_Type                  = 2;
        /// <summary>
        /// Range of ids the item grid shows: the whole list in the main menu, or the expanded
        /// sub-range in the expand view.
        /// </summary>
        public Id              id        = new Id();

                  public class    _Page
        {
            public int     shape;
            public int     _color;
            public int     number;
        }

                  public class    _Id
        {
            public Shape   shape       = new Shape();
            public _Color  _color      = new _Color();

                     public class Shape
            {
                public int face;
                public int head;
                public int hat;
            }

                     public class _Color
            {
                public int head;
                public int hair;
                public int eyeball;
                public int eyelid;
                public int nose;
                public int mouth;
                public int background;
            }
        }

                  public class    Id
        {
            public int     start;
            public int     end;
        }
    }

              /// <summary>
              /// State of the item grid: the pressed slot, the pending purchase, paging, and the
              /// expand view.
              /// </summary>
              public class Item
    {
        public int             slot_Id;
        /// <summary>
        /// Slots per page. The grid is laid out as two rows of half this count, and root objects
        /// beyond it are hidden.
        /// </summary>
        public readonly int    slot_Number = 10;
        public int             buy_Id;
        public int             buy_Price;
        public Page            page      = new Page();
        public Expand          expand    = new Expand();

                  /// <summary>
                  /// select and number are 1-based; temp keeps the main-menu page while the expand
                  /// view is open so Input__Close can return to it.
                  /// </summary>
                  public class    Page
        {
            public int     select;
            public int     number;
            public int     temp;
        }

                  public class    Expand
        {
            /// <summary>
            /// When true, the grid lists ids from id.start to id.end inclusive instead of the whole
            /// type list.
            /// </summary>
            public bool    enable;
            public Id      id        = new Id();

                     public class Id
            {
                public int start;
                public int end;
            }
        }
    }

            /// <summary>
            /// The call order matters: Init__Type__Parameter must come first because the page
            /// indexes and selects it sets are read by Init__Type__Object and by Item__Page__Set,
            /// which Init__Layout calls at the end.
            /// </summary>
            public void Init()
    {
        Init__Type__Parameter();
        Init__Type__Object();

        Init__Item__Cursor();
        Init__Item__Expand();

        Init__Portrait();
        Init__Slot__Instantiate();
        mag.ui.item_Slot.Bg_Color(ref cls.item__Slot__Bg__Sprites);
        PosSets(cls.item__Slot__Lock__Objs, mag.ui.item_Slot.lock_Position);

        Init__Layout();
    }
     	    void Init__Type__Parameter()
    {
        // Sized by the number of portrait types, so any type id from _Portrait._type can index it.
        portrait_Id                        = new int[_Portrait._type.number];

        // The counter n is threaded through Order for each field, and Set(ref n, -1) runs between
        // groups, so the page indexes, the shape ids and the color ids each follow their own
        // sequence instead of one continuous numbering.
        int  n                             = -1;
        Order(ref n, ref type._page.shape);
        Order(ref n, ref type._page._color);
        Order(ref n, ref type._page.number);
        Set(ref n, -1);
        Order(ref n, ref type._id.shape.face);
        Order(ref n, ref type._id.shape.head);
        Order(ref n, ref type._id.shape.hat);
        Set(ref n, -1);
        Order(ref n, ref type._id._color.head);
        Order(ref n, ref type._id._color.hair);
        Order(ref n, ref type._id._color.eyeball);
        Order(ref n, ref type._id._color.eyelid);
        Order(ref n, ref type._id._color.nose);
        Order(ref n, ref type._id._color.mouth);
        Order(ref n, ref type._id._color.background);
        // Needs _page.number from the Order calls above, so it must stay after them.
        type.selects                       = new int[type._page.number];
        Set(ref type.selects[type._page.shape], type.init_Select_Shape_Type);
        // The color page starts on its first slot.
        Zero(ref type.selects[type._page._color]);
    }
     	    void Init__Type__Object()
    {
        // Jagged array indexed by type page and then slot, so Type__Refresh and Layout__Type_ can
        // treat both pages alike. Only the shape and color rows are filled below.
        cls.type__Slot__Roots              = new GameObject[cls.type__Page__Roots.Length][];
        cls.type__Slot__Roots[type._page.shape]
                                           = new GameObject[cls.type__Slot__Page__Shape__Roots.Length];
        cls.type__Slot__Roots[type._page._color]
                                           = new GameObject[cls.type__Slot__Page__Color__Roots.Length];
        for (int i = 0;  i < cls.type__Slot__Roots[type._page.shape].Length;  ++i) {
            cls.type__Slot__Roots[type._page.shape][i]
                                           = cls.type__Slot__Page__Shape__Roots[i];
        }
        for (int i = 0;  i < cls.type__Slot__Roots[type._page._color].Length;  ++i) {
            cls.type__Slot__Roots[type._page._color][i]
                                           = cls.type__Slot__Page__Color__Roots[i];
        }
        // Cleared after copying, so the jagged array is the only reference kept to these roots.
        cls.type__Slot__Page__Shape__Roots = null;
        cls.type__Slot__Page__Color__Roots = null;
    }
     	    void Init__Item__Cursor()
    {
        Sprite_Depth(ref cls.item__Cursor__Sprite,
            _Sprite.depth.menu.dressing.cursor);
    }
     	    void Init__Item__Expand()
    {
        Sprites_Depth(ref cls.item__Slot__Expand__Sprites,
            _Sprite.depth.menu.slot.expand);
    }
     	    void Init__Slot__Instantiate()
    {
        // One object and one UI__Dressing_Slot per root, built by the item slot UI with matching
        // border and background sprites from the same index.
        cls.item__Slot__Objs               = new GameObject[cls.item__Slot__Roots.Length];
        cls.item__Slot__Clss               = new UI__Dressing_Slot[cls.item__Slot__Roots.Length];
        for (int i = 0;  i < cls.item__Slot__Roots.Length;  ++i) {
            mag.ui.item_Slot.Dressing__Instantiate(
                cls.item__Slot__Roots[i],
                ref cls.item__Slot__Objs[i],
                ref cls.item__Slot__Clss[i],
                cls.item__Slot__Border__Sprites[i],
                cls.item__Slot__Bg__Sprites[i],
                _Sprite.depth.menu.dressing.slot.start);
        }
    }
     	    /// <summary>
     	    /// Places the first half of the slots on the upper row and the rest on the lower row,
     	    /// hides extra roots, then sets up the first item page.
     	    /// </summary>
     	    void Init__Layout()
    {
        for (int i = 0;  i < cls.item__Slot__Roots.Length;  ++i) {
            if (i < item.slot_Number) {
                float  _Position_Y          = 0;
                // With slot_Number 10, i from 0 to 4 gives i + 1 <= 5 and uses position_Y; i from
                // 5 to 9 uses position_Y.Opposite().
                if (i + 1 <= item.slot_Number/2) {
                    Set(ref _Position_Y,  mag.ui.menu.layout.slot.position_Y);
                }
                else {
                    Set(ref _Position_Y,  mag.ui.menu.layout.slot.position_Y.Opposite());
                }
                PosSetY(cls.item__Slot__Roots[i], _Position_Y);
            }
            else {
                False(cls.item__Slot__Roots[i]);
            }
        }
        Item__Page__Set();
    }
    /// <summary>
    /// Expand_Reset is not read here; Setup is always called with true, so an expand view left open
    /// earlier is closed on each start.
    /// </summary>
    public void _Start(bool Expand_Reset = true)
    {
        mag.ui.message.Disable(_State.network.account.my_Account.edit_Portrait.edit);

        mag.ui.menu.Enable(mag.ui.menu._id.portrait);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Item_Page_Setup(
            mag.ui.menu.dressing._layout.item.position_X.panel);
        Setup(true);

        mag.sound.Tap();
    }
    /// <summary>
    /// Outside the expand view this acts as OK and leaves the menu. Inside it, it closes the expand
    /// view and redraws with Is_Back true, which restores the page saved in item.page.temp.
    /// </summary>
    public void Input__Close()
    {
        if (!item.expand.enable) {
            Input__Button__Ok();
            return;
        }

        False(ref item.expand.enable);
        Refresh(true);

        mag.sound.Tap();
    }
    /// <summary>
    /// Reads Global.layout.direction once and passes it on, so every X position and scale below is
    /// multiplied by it and the menu mirrors as one.
    /// </summary>
    private void Layout()
    {
        int  Direction                     = Global.layout.direction;

        Layout__Type(Direction);
        Layout__Portrait(Direction);
        Layout__Item(Direction);
    }
        private void Layout__Type(int Direction)
    {
        Layout__Type__Page__Button(Direction);
        Layout__Type_(type._page.shape,  Direction);
        Layout__Type_(type._page._color, Direction);
    }
            /// <summary>
            /// The prev and next buttons are set at mirrored X positions and scaled by Direction
            /// and its Opposite, so the two arrow objects face opposite ways and both flip when the
            /// direction changes.
            /// </summary>
            private void Layout__Type__Page__Button(int Direction)
    {
        PosSetX(cls.type__Button__Page__Roots[page_Prev],
            mag.ui.menu.dressing._layout.type.page_Position_X.Opposite() * Direction);
        ScaleSetX(cls.type__Button__Page__Objs[page_Prev],
            Direction);

        PosSetX(cls.type__Button__Page__Roots[page_Next],
            mag.ui.menu.dressing._layout.type.page_Position_X * Direction);
        ScaleSetX(cls.type__Button__Page__Objs[page_Next],
            Direction.Opposite());
    }
     	        /// <summary>
     	        /// Centers a row of slots: the first slot is moved back by half of (count - 1)
     	        /// intervals, then each slot i is offset by i intervals along Direction.
     	        /// </summary>
     	        void Layout__Type_(int Type_Page, int Direction)
    {
        int    i_Interval                  = mag.ui.menu.dressing._layout.position_X_Interval;

        float  _Position_X                 = (cls.type__Slot__Roots[Type_Page].Length - 1).Half()
                                             * i_Interval.Opposite() * Direction;
        for (int i = 0;  i < cls.type__Slot__Roots[Type_Page].Length;  ++i) {
            float  F_Position_X            = _Position_X + i_Interval * i * Direction;
            PosSetX(cls.type__Slot__Roots[Type_Page][i], F_Position_X);
        }

        // The background covers the whole row plus one pixel: with 3 slots and an interval of 40
        // it is 121 wide and 41 high.
        int    Bg_Width                    = cls.type__Slot__Roots[Type_Page].Length * i_Interval + 1;
        int    Bg_Height                   = i_Interval + 1;
        Sprite_Size(ref cls.type__Slot__Page__Bg__Sprites[Type_Page], Bg_Width, Bg_Height);
    }
     	    void Layout__Portrait(int Direction)
    {
        PosSetX(cls.portrait__Root,
            mag.ui.menu.dressing._layout.image.position_X * Direction);
        ScaleSetX(cls.portrait__Scale,
            Direction);
    }
     	    /// <summary>
     	    /// Each row holds slot_Number/2 slots, so both rows share the same centered X
     	    /// positions: with 10 slots, slots 5 to 9 use i_Slot_Id 0 to 4 like slots 0 to 4.
     	    /// </summary>
     	    void Layout__Item(int Direction)
    {
        PosSetX(cls.item__Root,
            mag.ui.menu.dressing._layout.item.position_X.panel * Direction);
        PosSetX(cls.item__Button__Page__Roots[page_Prev],
            mag.ui.menu.dressing._layout.item.position_X.page_Button.Opposite() * Direction);
        ScaleSetX(cls.item__Button__Page__Objs[page_Prev],
            Direction);
        PosSetX(cls.item__Button__Page__Roots[page_Next],
            mag.ui.menu.dressing._layout.item.position_X.page_Button * Direction);
        ScaleSetX(cls.item__Button__Page__Objs[page_Next],
            Direction.Opposite());

        float  i_Interval                  = mag.ui.menu.dressing._layout.position_X_Interval;
        float  _Position_X                 = (item.slot_Number/2 - 1).Half()
                                             * i_Interval.Opposite() * Direction;
        for (int i = 0;  i < cls.item__Slot__Roots.Length;  ++i) {
            if (i  < item.slot_Number) {
                int    i_Slot_Id           = i;
                if (i_Slot_Id >= item.slot_Number/2) {
                    i_Slot_Id             -= item.slot_Number/2;
                }
                float  F_Position_X        = _Position_X + i_Interval * i_Slot_Id * Direction;
                PosSetX(cls.item__Slot__Roots[i], F_Position_X);
            }
            else {
                False(cls.item__Slot__Roots[i]);
            }
        }
    }
        /// <summary>
        /// Copies the saved ids into the draft before layout and refresh, so reopening the menu
        /// drops any unsaved edits.
        /// </summary>
        private void Setup(bool Expand_Reset = true)
    {
        if (Expand_Reset == true) {
            False(ref item.expand.enable);
        }
        Sets(ref portrait_Id,  _Portrait.id);

        Layout();
        Portrait__Refresh();
        Refresh();
    }
        /// <summary>
        /// Is_Back is passed only by Input__Close, to restore the earlier item page instead of
        /// jumping to the page of the worn item.
        /// </summary>
        private void Refresh(bool Is_Back = false)
    {
        Refresh__Close();
        Type__Refresh();
        Item__Page__Set(Is_Back);
        Item__Refresh();
    }
         	    /// <summary>
         	    /// The close button shows close in the main item list and back while an expand view
         	    /// is open.
         	    /// </summary>
         	    void Refresh__Close()
    {
        if (item.expand.enable == false) {
            mag.ui.menu.Button_Close__Refresh(mag.ui.menu._close.close);
            return;
        }
        mag.ui.menu.Button_Close__Refresh(mag.ui.menu._close.back);
    }
        private void Init__Portrait()
    {
        account.Portrait__Instantiate(
            ref cls.portrait__Scale,
            ref cls.portrait__Obj,
            ref cls.portrait__Cls);
    }
        private void Portrait__Refresh()
    {
        account.Portrait__Refresh(ref cls.portrait__Cls, portrait_Id);
    }
        /// <summary>
        /// Page numbers passed to Page_Button_Check are 1-based, hence type.page + 1. Only the
        /// current page root is shown.
        /// </summary>
        private void Type__Refresh()
    {
        int  _Page                         = type.page + 1;
        mag.ui.menu.Page_Button_Check(_Page, type._page.number, cls.type__Button__Page__Roots);

        for (int i = 0;  i < cls.type__Page__Roots.Length;  ++i) {
            if (i == type.page) {
                True(cls.type__Page__Roots[i]);
            }
            else {
                False(cls.type__Page__Roots[i]);
            }
        }

        True(cls.type__Cursor__Root);
        // The cursor is moved under the selected slot root and reset there, so it follows the slot
        // position set by Layout__Type_.
        Parent(cls.type__Cursor__Root,
               cls.type__Slot__Roots[type.page][type.selects[type.page]]
        );
        ObjReset(cls.type__Cursor__Root);
    }
    /// <summary>
    /// Toggle is added to the page as given, then the whole menu refreshes because a new page can
    /// change the selected type.
    /// </summary>
    public void Input__Type__Page(int Toggle)
    {
        type.page                         += Toggle;
        Refresh();
        mag.sound.Tap();
    }
    /// <summary>
    /// Choosing a new type also closes any expand view, since its id range belongs to the old type.
    /// </summary>
    public void Input__Type__Set(int Slot)
    {
        Set(ref type.selects[type.page],  Slot);
        False(ref item.expand.enable);
        Refresh();
        mag.sound.Tap();
    }
        /// <summary>
        /// Recomputes the portrait type from the current page and selection before sizing the item
        /// pages, so every refresh works from the current selection.
        /// </summary>
        private void Item__Page__Set(bool Is_Back = false)
    {
        int  Type_Id                       = type.selects[type.page];
        type.main                          = Type_Select__To__Portrait_Type(type.page, Type_Id);
        if (_Portrait.Term__Type_Dressing(type.main)) {
            type.dressing                  = _Portrait.Type__To__Dressing(type.main);
        }
        if (item.expand.enable == false) {
            Item__Page__Set__Main_Menu(Is_Back);
            return;
        }
        Item__Page__Set__Expand();
    }
         	    /// <summary>
         	    /// The main list runs from 0 to the last index of the type's slot list, either the
         	    /// dressing list or the portrait slot list. Example: start 0 and end 23 gives 23/10
         	    /// + 1 = 3 pages.
         	    /// </summary>
         	    void Item__Page__Set__Main_Menu(bool Is_Back)
    {
        Zero(ref type.id.start);
        if (_Portrait.Term__Type_Dressing(type.main)) {
            Set(ref type.id.end, 
                Last(_Dressing.slot_Types[type.dressing][0].id.Count));
        }
        else {
            Set(ref type.id.end, Last(_Portrait.slot_Type.id.Count));
        }
        Set(ref item.page.number,
            (type.id.end - type.id.start)/item.slot_Number + 1);

        // On a normal refresh the page is the one holding the worn item: list index 23 gives 23/10
        // + 1 = page 3.
        if (Is_Back == false) {
            int    i_Slot_Id               = Item__Slot_Id();
            Set(ref item.page.select,
                i_Slot_Id/item.slot_Number + 1);
            return;
        }
        Set(ref item.page.select,
            item.page.temp);
    }
          	    /// <summary>
          	    /// Example: an expand range from 40 to 52 gives (12 + 10)/10 = 2 pages, and the
          	    /// view always opens on page 1.
          	    /// </summary>
          	    void Item__Page__Set__Expand()
    {
        Set(ref type.id.start, item.expand.id.start);
        Set(ref type.id.end, item.expand.id.end);
        Set(ref item.page.number,
            (type.id.end - type.id.start + item.slot_Number)/item.slot_Number);
        One(ref item.page.select);
    }
        private void Item__Refresh()
    {
        mag.ui.menu.Item_Page_Set(item.page.select, item.page.number);

        mag.ui.menu.Item_Page_Active(
            item.page.select,
            item.page.number,
            cls.item__Button__Page__Roots,
            mag.ui.menu.item__Page__Button__Double__Roots);

        Item__Refresh__Slot();
        Item__Refresh__Cursor();
    }
         	    void Item__Refresh__Slot()
    {
        if (item.expand.enable == false) {
            Item__Refresh__Slot__Main_Menu();
            return;
        }
        Item__Refresh__Slot__Expand();
    }      
               /// <summary>
               /// Slot i of the page shows list index start + 10 * (select - 1) + i. The list entry
               /// is turned into an id, and items with an expand range show their expand icon and
               /// the expand marker instead of their own image. A price is shown only for locked
               /// dressing items.
               /// </summary>
               void Item__Refresh__Slot__Main_Menu()
    {
        int  _Start                        = type.id.start
                                             + item.slot_Number*(item.page.select - 1);
        for (int i = 0;  i < item.slot_Number;  ++i) {
            int  _Id                       = _Start + i;

            if (Term__Item__Refresh__Slot__Main_Menu(_Id)) {
                True(cls.item__Slot__Roots[i]);

                if (_Portrait.Term__Type_Dressing(type.main)) {
                    int  _Portrait_Id      = _Dressing.slot_Types[type.dressing][0].id[_Id];
                    if (_Dressing._commons[type.dressing][_Portrait_Id].expand.enable == false) {
                        mag.ui.item_Slot.Portrait(ref cls.item__Slot__Clss[i], type.main, _Portrait_Id);
                        False(cls.item__Slot__Expand__Roots[i]);
                        if (_Dressing._commons[type.dressing][_Portrait_Id].unlock == false) {
                            True(cls.item__Slot__Currency__Objs[i]);
                            Label_Text(ref cls.item__Slot__Price__Labels[i],
                                _Dressing._commons[type.dressing][_Portrait_Id].price.ToString());
                        }
                        else {
                            False(cls.item__Slot__Currency__Objs[i]);
                        }
                    }
                    else {
                        mag.ui.item_Slot.Portrait(ref cls.item__Slot__Clss[i], type.main,
                                _Dressing._commons[type.dressing][_Portrait_Id].expand.icon);
                        True(cls.item__Slot__Expand__Roots[i]);
                        False(cls.item__Slot__Currency__Objs[i]);
                    }
                }
                else {
                    int  _Portrait_Id      = _Portrait.slot_Type.id[_Id];
                    if (_Portrait._color_Backgrounds[_Portrait_Id].expand.enable == false) {
                        mag.ui.item_Slot.Portrait(ref cls.item__Slot__Clss[i], type.main, _Portrait_Id);
                        False(cls.item__Slot__Expand__Roots[i]);
                        False(cls.item__Slot__Currency__Objs[i]);
                    }
                    else {
                        mag.ui.item_Slot.Portrait(ref cls.item__Slot__Clss[i], type.main,
                                _Portrait._color_Backgrounds[_Portrait_Id].expand.icon);
                        True(cls.item__Slot__Expand__Roots[i]);
                        False(cls.item__Slot__Currency__Objs[i]);
                    }
                }
            }
            else {
                False(cls.item__Slot__Roots[i]);
            }
        }
    }
         	    /// <summary>
         	    /// True only if the index is inside the type range and inside the bounds of the
         	    /// list it will be read from, so the lookups in Item__Refresh__Slot__Main_Menu stay
         	    /// within the list.
         	    /// </summary>
         	    bool Term__Item__Refresh__Slot__Main_Menu(int Id)
    {
        if (Id.Inside_Equal(type.id.start, type.id.end)) {
            if (_Portrait.Term__Type_Dressing(type.main)) {
                if (Id.Inside_Equal(0, Last(_Dressing.slot_Types[type.dressing][0].id.Count))) {
                    return true;
                }
            }
            else if (Id.Inside_Equal(0, Last(_Portrait.slot_Type.id.Count))) {
                return true;
            }
        }
        return false;
    }
         	    /// <summary>
         	    /// In the expand view type.id.start is already an id, so _Id is passed straight on
         	    /// as the item id rather than looked up in a slot list.
         	    /// </summary>
         	    void Item__Refresh__Slot__Expand()
    {
        int  _Start                        = type.id.start
                                             + item.slot_Number*(item.page.select - 1);
        for (int i = 0;  i < item.slot_Number;  ++i) {
            int  _Id                       = _Start + i;
            if (_Id.Inside_Equal(type.id.start, type.id.end)) {
                True(cls.item__Slot__Roots[i]);
                mag.ui.item_Slot.Portrait(ref cls.item__Slot__Clss[i], type.main, _Id);
                False(cls.item__Slot__Expand__Roots[i]);
                if (_Portrait.Term__Type_Dressing(type.main)) {
                    if (_Dressing._commons[type.dressing][_Id].unlock == false) {
                        True(cls.item__Slot__Currency__Objs[i]);
                        Label_Text(ref cls.item__Slot__Price__Labels[i],
                            _Dressing._commons[type.dressing][_Id].price.ToString());
                    }
                    else {
                        False(cls.item__Slot__Currency__Objs[i]);
                    }
                }
                else {
                    False(cls.item__Slot__Currency__Objs[i]);
                }
                continue;
            }
            False(cls.item__Slot__Roots[i]);
        }
    }
     	    void Item__Refresh__Cursor()
    {
        if (item.expand.enable == false) {
            Item__Refresh__Cursor__Main_Menu();
            return;
        }
        Item__Refresh__Cursor__Expand();
    }
         	    /// <summary>
         	    /// Finds the list index of the worn item for the current type, then shows the
         	    /// cursor only if that index is on the current page.
         	    /// </summary>
         	    void Item__Refresh__Cursor__Main_Menu()
    {
        int  _Start                        = type.id.start
                                             + item.slot_Number*(item.page.select - 1);
        int  _End                          = _Start + item.slot_Number - 1;

        int  _Slot_Id                      = -1;
        if (_Portrait.Term__Type_Dressing(type.main)) {
            // For dressing types the cursor is only placed when the worn id lies between the first
            // and last ids of the list; otherwise _Slot_Id stays -1 and the cursor is hidden.
            if (portrait_Id[type.main].Inside_Equal(
                _Dressing.slot_Types[type.dressing][0].id[0],
                _Dressing.slot_Types[type.dressing][0].id[
                    Last(_Dressing.slot_Types[type.dressing][0].id.Count)])) {

                Zero(ref _Slot_Id);
                Item__Slot_Id__Dressing(ref _Slot_Id);
            }
        }
        else {
            Item__Slot_Id__Portrait(ref _Slot_Id);
        }

        Item__Refresh__Cursor_(_Slot_Id, _Start, _End);
    }
         	    /// <summary>
         	    /// Here the cursor index is relative to the expand range: with a range from 40 to
         	    /// 52 and worn id 47, _Slot_Id is 7, on page 1 covering 0 to 9.
         	    /// </summary>
         	    void Item__Refresh__Cursor__Expand()
    {
        int  _Start                        = (item.page.select - 1)*item.slot_Number;
        int  _End                          = _Start + item.slot_Number - 1;

        int  _Slot_Id                      = -1;
        if (portrait_Id[type.main].Inside_Equal(type.id.start, type.id.end)) {
            Set(ref _Slot_Id,
                portrait_Id[type.main] - type.id.start);
        }

        Item__Refresh__Cursor_(_Slot_Id, _Start, _End);
    }
     	        /// <summary>
     	        /// Slot_Id is a list index, and modulo slot_Number gives the slot on the page:
     	        /// index 23 on page 3 (20 to 29) goes under slot 3.
     	        /// </summary>
     	        void Item__Refresh__Cursor_(int Slot_Id, int Start_Id, int End_Id)
    {
        if (Slot_Id.Inside_Equal(Start_Id, End_Id)) {
            int    i_Slot_Id               = Slot_Id % item.slot_Number;

            True(cls.item__Cursor__Root);
            Parent(cls.item__Cursor__Root, cls.item__Slot__Roots[i_Slot_Id]);
            PosZero(cls.item__Cursor__Root);
        }
        else {
            False(cls.item__Cursor__Root);
        }
    }
     	        /// <summary>
     	        /// Starts at 0, so if the worn id is below every list entry the grid opens on page
     	        /// 1.
     	        /// </summary>
     	        int Item__Slot_Id()
    {
        int  Slot_Id                       = 0;
        if (_Portrait.Term__Type_Dressing(type.main)) {
            Item__Slot_Id__Dressing(ref Slot_Id);
        }
        else {
            Item__Slot_Id__Portrait(ref Slot_Id);
        }
        return Slot_Id;
    }
     	            /// <summary>
     	            /// Scans in order and keeps the last index whose id is not greater than the
     	            /// worn id, stopping at the first larger one. This finds the worn item's
     	            /// position only if the list is in ascending order.
     	            /// </summary>
     	            void Item__Slot_Id__Dressing(ref int Slot_Id)
    {
        for (int i = 0;  i < _Dressing.slot_Types[type.dressing][0].id.Count;  ++i) {
            if (_Dressing.slot_Types[type.dressing][0].id[i] > portrait_Id[type.main]) {
                break;
            }
            Set(ref Slot_Id, i);
        }
    }
     	            void Item__Slot_Id__Portrait(ref int Slot_Id)
    {
        for (int i = 0;  i < _Portrait.slot_Type.id.Count;  ++i) {
            if (_Portrait.slot_Type.id[i] > portrait_Id[type.main]) {
                break;
            }
            Set(ref Slot_Id, i);
        }
    }
    /// <summary>
    /// The pressed slot is stored before the branch because Input__Buy later uses item.slot_Id to
    /// place the unlock effect.
    /// </summary>
    public void Input__Item__Set(int Slot)
    {
        Set(ref item.slot_Id, Slot);
        if (item.expand.enable == false) {
            Input__Item__Set__Main_Menu();
        }
        else {
            Input__Item__Set__Expand();
        }

        mag.sound.Tap();
    }
         	    /// <summary>
         	    /// An item with an expand range opens that range as a new list and saves the
         	    /// current page in item.page.temp; otherwise dressing items go through the unlock
         	    /// check and portrait items are selected directly.
         	    /// </summary>
         	    void Input__Item__Set__Main_Menu()
    {
        int  _Id                           = mag.ui.menu.Slot_To_Id(
                                                 item.page.select, item.slot_Number, item.slot_Id);
        if (_Portrait.Term__Type_Dressing(type.main)) {
            int  _Portrait_Id              = _Dressing.slot_Types[type.dressing][0].id[_Id];
            if (_Dressing._commons[type.dressing][_Portrait_Id].expand.enable == true) {
                Set(ref item.page.temp, item.page.select);
                True(ref item.expand.enable);
                Set(ref item.expand.id.start,  _Portrait_Id);
                Set(ref item.expand.id.end,    _Dressing._commons[type.dressing][_Portrait_Id].expand.end);
                Refresh();
            }
            else {
                Input__Item__Set__Check__Unlock(_Portrait_Id);
            }
        }
        else {
            int  _Portrait_Id              = _Portrait.slot_Type.id[_Id];
            if (_Portrait._color_Backgrounds[_Portrait_Id].expand.enable == true) {
                Set(ref item.page.temp, item.page.select);
                True(ref item.expand.enable);
                Set(ref item.expand.id.start,  _Portrait_Id);
                Set(ref item.expand.id.end,    _Portrait._color_Backgrounds[_Portrait_Id].expand.end);
                Refresh();
            }
            else {
                Input__Item__Set_(_Portrait_Id);
            }
        }
    }
          	    void Input__Item__Set__Expand()
    {
        int  _Id                           = mag.ui.menu.Slot_To_Id(
                                                 item.page.select, item.slot_Number, item.slot_Id);
        // The page slot is turned into an offset from the start of the expand range to get the
        // item id.
        int  _Portrait_Id                  = type.id.start + _Id;
        Input__Item__Set__Check__Unlock(_Portrait_Id);
    }
          	    void Input__Item__Set__Check__Unlock(int Id)
    {
        if (Term__Input__Item__Set__Buy(Id) == false) {
            Input__Item__Set_(Id);
        }
        else {
            Buy__Confirm(Id);
        }
    }
     	        /// <summary>
     	        /// Only dressing items can be locked; portrait slot items never go to the buy step.
     	        /// </summary>
     	        bool Term__Input__Item__Set__Buy(int Id)
    {
        if (_Portrait.Term__Type_Dressing(type.main) 
            && _Dressing._commons[type.dressing][Id].unlock == false) {
            return true;
        }
        return false;
    }
          	    /// <summary>
          	    /// Redraws only when the id actually changes, so pressing the worn item again does
          	    /// nothing beyond the tap sound.
          	    /// </summary>
          	    void Input__Item__Set_(int Id)
    {
        if (portrait_Id[type.main] != Id) {
            Set(ref portrait_Id[type.main],  Id);
            Portrait__Refresh();
            Item__Refresh();
        }
    }
    public void Input__Item__Page(int Toggle)
    {
        item.page.select                  += Toggle;
        Item__Refresh();
        mag.sound.Tap();
    }
    /// <summary>
    /// The target page, select + double_Toggle * Toggle, is passed with the bounds 1 and
    /// item.page.number.
    /// </summary>
    public void Input__Item__Page__Double(int Toggle)
    {
        Check_Target_Inside(
            ref item.page.select,
            item.page.select + mag.ui.menu.page.double_Toggle * Toggle,
            1, item.page.number
        );
        Item__Refresh();
        mag.sound.Tap();
    }
    public void Input__Button__Ok()
    { 
        Portrait__Change__Check();
        mag.account.my_Account.Detail(false);
    }
        /// <summary>
        /// Saves only if at least one portrait type differs from the saved ids, so an unchanged
        /// draft skips the save, the post and the task check.
        /// </summary>
        private void Portrait__Change__Check()
    {
        for (int i = 0;  i < portrait_Id.Length;  ++i) {
            if (portrait_Id[i] != _Portrait.id[i]) {
                Portrait__Change();
                break;
            }
        }
    }
     	        /// <summary>
     	        /// Stores the draft as the saved ids, turns it into a string for the account, and
     	        /// saves that under the account portrait key. The server is told only when logged
     	        /// in.
     	        /// </summary>
     	        void Portrait__Change()
    {
        Sets(ref _Portrait.id,  portrait_Id);
        Global.account.portrait
                                           = _Portrait.Id_To_String(portrait_Id);
        PlayerPrefs_Save(Global._data_Name.account.portrait,
                         Global.account.portrait);

        if (Global.account.is_Logined == true) {
            mag.network._routine.background
                                           = StartCoroutine(Portrait__Change_());
        }

        _Task.Completed__Check(_Task._id.portrait,
                               Global._data_Name.task.completed.portrait);
    }
     	        /// <summary>
     	        /// Posts the account details and the portrait string to the portrait edit URL,
     	        /// waits for the request to finish and then disposes it; the response is not read.
     	        /// </summary>
     	        IEnumerator Portrait__Change_()
    {
        WWWForm  m_Form                    = new WWWForm();

        m_Form.AddField("Post__Login__Url",              mag.network._server.login.url);
        m_Form.AddField("Post__Login__Username",         mag.network._server.login.username);
        m_Form.AddField("Post__Login__Password",         mag.network._server.login.password);
        m_Form.AddField("Post__Database__User",          mag.network._server.database.user);
        m_Form.AddField("Post__Table__User",             mag.network._server.table.user);
        m_Form.AddField("Post__Self_ID",                 Global.account.elvito_Id);
        m_Form.AddField("Post__Portrait",                Global.account.portrait);
        
        WWW              m_Post            = new WWW(_Path.url.server.account.edit.portrait, m_Form);
        yield return     m_Post;

        m_Post.Dispose();
    }
    /// <summary>
    /// The price is read from the dressing table, which is valid because only locked dressing items
    /// reach this method.
    /// </summary>
    public void Buy__Confirm(int Id)
    {
        Set(ref item.buy_Id,
            Id);
        Set(ref item.buy_Price,
            _Dressing._commons[type.dressing][item.buy_Id].price);
        mag.ui.message.Buy(_State.network.account.my_Account.edit_Portrait.buy);
    }
    /// <summary>
    /// If candy covers the price, the price is taken off with its sign flipped, the item is
    /// unlocked and worn at once, and an unlock effect plays at the pressed slot, whose position is
    /// the sum of its own and its two parent roots' positions. Otherwise the not-enough-candy
    /// message opens.
    /// </summary>
    public void Input__Buy()
    {
        if (Global.currency.candy >= item.buy_Price) {
            mag.ui.currency.Change(item.buy_Price.Opposite(), true);
            mag.data.unlock.Dressing(type.dressing, item.buy_Id, true);
            mag.ui.message.Disable(_State.network.account.my_Account.edit_Portrait.edit);

            Set(ref portrait_Id[type.main], item.buy_Id);
            Portrait__Refresh();
            Item__Refresh();

            Vector2  V_Position            = cls.item__Root.PosXY()
                                             + cls.item__Slot__Root.PosXY()
                                             + cls.item__Slot__Roots[item.slot_Id].PosXY();
            mag.ui.eff._Set(mag.ui.eff._id.unlock_Slot, V_Position);
            mag.sound.Tile__Add();
            return;
        }
        Candy_Not_Enough__Confirm();
    }
    public void Input__Buy__Close()
    {
        mag.ui.message.Disable(_State.network.account.my_Account.edit_Portrait.edit);
        mag.sound.Tap();
    }
        private void Candy_Not_Enough__Confirm()
    {
        mag.ui.message.Confirm(
            _State.network.account.my_Account.edit_Portrait.candy_Not_Enough,
            mag.ui.message.unlock.texts.candy_Not_Enough.title,
            mag.ui.message.unlock.texts.candy_Not_Enough.content,
            -1);
        mag.sound.Tap();
    }
            public void Candy_Not_Enough__Confirm__Yes()
    {
        mag.ui.menu.get_Candy._Start(mag.ui.menu.get_Candy.states.portrait_Edit_Buy);
        mag.sound.Tap();
    }
            /// <summary>
            /// Declining the get-candy offer returns to the buy confirmation for the same item.
            /// </summary>
            public void Candy_Not_Enough__Confirm__No()
    {
        Buy__Confirm(item.buy_Id);
        mag.sound.Tap();
    }
    /// <summary>
    /// Maps a type page and a selected slot to a portrait type id. A page or slot that matches none
    /// of the known ids returns 0.
    /// </summary>
    public int Type_Select__To__Portrait_Type(int Page, int Type_Select)
    {
        int  _Portrait_Type                = 0;
        if (Page == type._page.shape) {
            if (Type_Select == type._id.shape.face) {
                Set(ref _Portrait_Type, _Portrait._type.face);
            }
            else if (Type_Select == type._id.shape.head) {
                Set(ref _Portrait_Type, _Portrait._type.head);
            }
            else if (Type_Select == type._id.shape.hat) {
                Set(ref _Portrait_Type, _Portrait._type.hat);
            }
        }
        else if (Page == type._page._color) {
            if (Type_Select == type._id._color.head) {
                Set(ref _Portrait_Type, _Portrait._type._color.head);
            }
            else if (Type_Select == type._id._color.hair) {
                Set(ref _Portrait_Type, _Portrait._type._color.hair);
            }
            else if (Type_Select == type._id._color.eyeball) {
                Set(ref _Portrait_Type, _Portrait._type._color.eyeball);
            }
            else if (Type_Select == type._id._color.eyelid) {
                Set(ref _Portrait_Type, _Portrait._type._color.eyelid);
            }
            else if (Type_Select == type._id._color.nose) {
                Set(ref _Portrait_Type, _Portrait._type._color.nose);
            }
            else if (Type_Select == type._id._color.mouth) {
                Set(ref _Portrait_Type, _Portrait._type._color.mouth);
            }
            else if (Type_Select == type._id._color.background) {
                Set(ref _Portrait_Type, _Portrait._type._color.background);
            }
        }
        return _Portrait_Type;
    }
}
