/*
 * Drives one shared pop-up panel that shows a progress line, a yes/no or OK dialog, a plain info
 * box, an empty backdrop, or a purchase panel with a bouncing item slot. Init must run once before
 * any other call: it numbers the state, button and item-type ids, sets draw depths, and creates
 * the tile and dressing slot objects the purchase panel switches between. Each public entry point
 * stores the caller's state in mag.main, then shows root and the sub-panel for that mode. It then
 * fills text, buttons and check boxes, with X offsets scaled by Global.layout.direction. Disable
 * hides everything and hands control back to the menu or gameplay; Animation_Update must be ticked
 * while the purchase panel is shown.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds inspector references for every variant, plus nested config objects for ids, texts, layout
/// offsets and animation timing.
/// </summary>
public class UI__Message : MyBehaviour
{
    #region Inspector
    /// <summary>
    /// Central manager; every mode reaches through it to set the global state, the loading UI, the
    /// colour backdrop and the menu data the purchase panel reads.
    /// </summary>
    public Manager mag;
    public GameObject root;
    public GameObject button_Close_Root;
    public GameObject button_Close_Obj;
    public UISprite button_Close_Sprite;
    /// <summary>
    /// One child panel per state id; Activate turns on only the entry whose index equals the state
    /// id passed to it.
    /// </summary>
    public GameObject[] objs;

    public GameObject title_Root;
    /// <summary>
    /// Paired per font type; the bitmap and dynamic entries are indexed with _Language.font_Type
    /// and are handed together to Language_Set.
    /// </summary>
    public GameObject[] title_Objs; // 0.Bitmap : 1.Dynamic
    public UILabel[] title_Labels; // 0.Bitmap : 1.Dynamic
    public GameObject content_Root;
    public GameObject[] content_Objs;
    public UILabel[] content_Labels;
    public GameObject button_Root;
    public GameObject button_No;
    public UISprite button_No_Bg_Sprite;
    public GameObject button_No_Icon_Sprite_Obj;
    public UISprite button_No_Icon_Sprite;
    public GameObject button_No_Text_Root;
    public GameObject[] button_No_Text_Objs; // 0.Bitmap : 1.Dynamic
    public UILabel[] button_No_Text_Labels; // 0.Bitmap : 1.Dynamic
    public GameObject button_Yes;
    public UISprite button_Yes_Bg_Sprite;
    public GameObject button_Yes_Icon_Sprite_Obj;
    public UISprite button_Yes_Icon_Sprite;
    public GameObject button_Yes_Text_Root;
    public GameObject[] button_Yes_Text_Objs; // 0.Bitmap : 1.Dynamic
    public UILabel[] button_Yes_Text_Labels; // 0.Bitmap : 1.Dynamic
    public GameObject button_Ok;
    public UISprite button_Ok_Bg_Sprite;
    public GameObject[] button_Ok_Text_Objs; // 0.Bitmap : 1.Dynamic
    public UILabel[] button_Ok_Text_Labels; // 0.Bitmap : 1.Dynamic
    public GameObject check_Box__No__Root;
    public UISprite check_Box__No__Sprite;
    public GameObject check_Box__No__Text__Root;
    public GameObject[] check_Box__No__Text__Objs; // 0.Bitmap : 1.Dynamic
    public UILabel[] check_Box__No__Text__Labels; // 0.Bitmap : 1.Dynamic
    public GameObject check_Box__Yes__Root;
    public UISprite check_Box__Yes__Sprite;
    public GameObject check_Box__Yes__Text__Root;
    public GameObject[] check_Box__Yes__Text__Objs; // 0.Bitmap : 1.Dynamic
    public UILabel[] check_Box__Yes__Text__Labels; // 0.Bitmap : 1.Dynamic
    public UISprite bg_Middle_Sprite;
    public UISprite[] bg_Side_Sprites;

    /// <summary>
    /// Root of the item preview on the purchase panel; Buy moves it horizontally by layout
    /// direction.
    /// </summary>
    public GameObject unlock_Item_Root;
    public GameObject unlock_Item_Slot;
    public GameObject unlock_Item_Pivot;
    public UISprite unlock_Item_Border_Sprite;
    public UISprite unlock_Item_Bg_Sprite;
    /// <summary>
    /// Index 0 and 1 are overwritten in Init with the runtime-created tile and dressing slots, so
    /// only index 2 has to be set in the inspector.
    /// </summary>
    public GameObject[] unlock_Item_Objs; // 0.Tile : 1.Dressing : 2.Other
    /// <summary>
    /// These four are filled at runtime by Init_Instantiate_Tile and Init_Instantiate_Dressing, so
    /// Unity does not serialize them.
    /// </summary>
    [System.NonSerialized]
    public GameObject unlock_Item_Tile_Slot_Obj;
    [System.NonSerialized]
    public Tile__Prefab unlock_Item_Tile_Slot_Sprite;
    [System.NonSerialized]
    public GameObject unlock_Item_Dressing_Slot_Obj;
    [System.NonSerialized]
    public UI__Dressing_Slot unlock_Item_Dressing_Slot_Cls;
    public UISprite unlock_Item_Other_Sprite;
    public UISprite unlock_Item_Slot_Bg_Sprite;
    public GameObject unlock_Panel_Root;
    public GameObject[] unlock_Text_Objs; // 0.Bitmap : 1.Dynamic
    public UILabel[] unlock_Text_Labels; // 0.Bitmap : 1.Dynamic
    public GameObject unlock_Button_Buy_Obj;
    public GameObject unlock_Button_Icon_Sprite_Obj;
    public UISprite unlock_Button_Icon_Sprite;
    public UISprite unlock_Button_Bg_Sprite;
    public GameObject unlock_Price_Root;
    public GameObject unlock_Price_Label_Pivot;
    public GameObject unlock_Price_Label_Obj;
    public UILabel unlock_Price_Label;
    public GameObject unlock_Message_Root;
    public GameObject[] unlock_Message_Objs; // 0.Bitmap : 1.Dynamic
    public UILabel[] unlock_Message_Labels; // 0.Bitmap : 1.Dynamic
    #endregion

    #region Method
    /// <summary>
    /// Id holders start at zero and only get their real values in Init_Array.
    /// </summary>
    public States states = new States();
    public Common common = new Common();
    public Unlock unlock = new Unlock();
    public _Layout _layout = new _Layout();
    //==================================================
    public void Init()
    {
        // Order matters: Init_Array assigns the type ids used as indices just below, and both
        // instantiate calls must run before their objects are stored into unlock_Item_Objs.
        Init_Array();
        Init_Depth();
        Init_Instantiate_Tile();
        Init_Instantiate_Dressing();
        
        // With the ids from Init_Array, these two writes line up with the 0.Tile : 1.Dressing
        // layout noted on unlock_Item_Objs.
        unlock_Item_Objs[unlock.types.tile] = unlock_Item_Tile_Slot_Obj;
        unlock_Item_Objs[unlock.types.dressing] = unlock_Item_Dressing_Slot_Obj;

        // Sets the slot background to the shared item-slot colour once; several purchase modes
        // recolour it later, so Buy_Tile repeats this call.
        Sprite_Color(ref unlock_Item_Slot_Bg_Sprite, mag.ui.item_Slot.bg_Color);

        // Init Animation Y-Position
        unlock.animation.position_Y_Anim = new AnimationCurve(new Keyframe(0, 0),
                                                               new Keyframe(unlock.animation.times.spring.Half(), unlock.animation.position_Y_Spring),
                                                               new Keyframe(unlock.animation.times.spring, 0));

        // Init Animation Angle
        unlock.animation.angle_Anim = new AnimationCurve(new Keyframe(0, 0),
                                                         new Keyframe(unlock.animation.times.shake * 0.167f, unlock.animation.angle_Shake),
                                                         new Keyframe(unlock.animation.times.shake.Half(), unlock.animation.angle_Shake.Opposite()),
                                                         new Keyframe(unlock.animation.times.shake * 0.833f, unlock.animation.angle_Shake),
                                                         new Keyframe(unlock.animation.times.shake, 0));
    }
    /// <summary>
    /// Gives each id field a value through Order and a running counter. The state group starts from
    /// -2 and every other group from -1, so the states are numbered one step lower than the rest.
    /// </summary>
    private void Init_Array()
    {
        // Activate and Progress compare these state ids against objs indices, so their numbering
        // has to match the order of the objs array.
        int order = -2;
        Order(ref order, ref states.progress);
        Order(ref order, ref states.common);
        Order(ref order, ref states.unlock);

        // The counter is reset for each group, so ids repeat across groups and are only compared
        // within their own group.
        order = -1;
        Order(ref order, ref common.button.confirm);
        Order(ref order, ref common.button.ok);

        order = -1;
        Order(ref order, ref common.button._id.no);
        Order(ref order, ref common.button._id.yes);

        order = -1;
        // Tile, dressing and other are numbered in the same order as unlock_Item_Objs and are used
        // as direct indices into it.
        Order(ref order, ref unlock.types.tile);
        Order(ref order, ref unlock.types.dressing);
        Order(ref order, ref unlock.types.other);

        // Init Button Text Offset Position
        Set(ref unlock.button.text_Position_Offset, (unlock.button.price_Position_Offset) / 2);
    }
    /// <summary>
    /// Gives every background sprite, button sprite and label its draw depth from
    /// _Sprite.depth.message. Bitmap and dynamic labels get separate text depths. Every paired
    /// label array must therefore have both font-type entries, or the indexing throws.
    /// </summary>
    private void Init_Depth()
    {
        // Common
        Sprite_Depth(ref bg_Middle_Sprite, _Sprite.depth.message.bg.middle);
        Sprites_Depth(ref bg_Side_Sprites, _Sprite.depth.message.bg.side);
        // Titles, contents and button captions use separate bitmap and dynamic depths so either
        // font variant draws above the backgrounds.
        Label_Depth(ref title_Labels[_Language.font_Type.bitmap], _Sprite.depth.message.text.bitmap);
        Label_Depth(ref title_Labels[_Language.font_Type.dynamic], _Sprite.depth.message.text.dynamic);
        Label_Depth(ref content_Labels[_Language.font_Type.bitmap], _Sprite.depth.message.text.bitmap);
        Label_Depth(ref content_Labels[_Language.font_Type.dynamic], _Sprite.depth.message.text.dynamic);
        Sprite_Depth(ref button_No_Bg_Sprite, _Sprite.depth.message.button.bg);
        Sprite_Depth(ref button_No_Icon_Sprite, _Sprite.depth.message.button.icon);
        Label_Depth(ref button_No_Text_Labels[_Language.font_Type.bitmap], _Sprite.depth.message.text.bitmap);
        Label_Depth(ref button_No_Text_Labels[_Language.font_Type.dynamic], _Sprite.depth.message.text.dynamic);
        Sprite_Depth(ref button_Yes_Bg_Sprite, _Sprite.depth.message.button.bg);
        Sprite_Depth(ref button_Yes_Icon_Sprite, _Sprite.depth.message.button.icon);
        Label_Depth(ref button_Yes_Text_Labels[_Language.font_Type.bitmap], _Sprite.depth.message.text.bitmap);
        Label_Depth(ref button_Yes_Text_Labels[_Language.font_Type.dynamic], _Sprite.depth.message.text.dynamic);
        Sprite_Depth(ref button_Ok_Bg_Sprite, _Sprite.depth.message.button.bg);
        Label_Depth(ref button_Ok_Text_Labels[_Language.font_Type.bitmap], _Sprite.depth.message.text.bitmap);
        Label_Depth(ref button_Ok_Text_Labels[_Language.font_Type.dynamic], _Sprite.depth.message.text.dynamic);
        Sprite_Depth(ref check_Box__No__Sprite, _Sprite.depth.message.check_Box);
        Label_Depth(ref check_Box__No__Text__Labels[_Language.font_Type.bitmap], _Sprite.depth.message.text.bitmap);
        Label_Depth(ref check_Box__No__Text__Labels[_Language.font_Type.dynamic], _Sprite.depth.message.text.dynamic);
        Sprite_Depth(ref check_Box__Yes__Sprite, _Sprite.depth.message.check_Box);
        Label_Depth(ref check_Box__Yes__Text__Labels[_Language.font_Type.bitmap], _Sprite.depth.message.text.bitmap);
        Label_Depth(ref check_Box__Yes__Text__Labels[_Language.font_Type.dynamic], _Sprite.depth.message.text.dynamic);

        // Unlock
        Sprite_Depth(ref unlock_Item_Bg_Sprite, _Sprite.depth.message.unlock.item.bg);
        Sprite_Depth(ref unlock_Item_Border_Sprite, _Sprite.depth.message.unlock.item.slot.border);
        Sprite_Depth(ref unlock_Item_Slot_Bg_Sprite, _Sprite.depth.message.unlock.item.slot.bg);
        Sprite_Depth(ref unlock_Item_Other_Sprite, _Sprite.depth.message.unlock.item.slot.icon);
        Sprite_Depth(ref unlock_Button_Bg_Sprite, _Sprite.depth.message.unlock.panel.button.bg);
        Sprite_Depth(ref unlock_Button_Icon_Sprite, _Sprite.depth.message.unlock.panel.button.icon);
        Label_Depth(ref unlock_Price_Label, _Sprite.depth.message.text.bitmap);
        Label_Depth(ref unlock_Text_Labels[_Language.font_Type.bitmap], _Sprite.depth.message.text.bitmap);
        Label_Depth(ref unlock_Text_Labels[_Language.font_Type.dynamic], _Sprite.depth.message.text.dynamic);
        Label_Depth(ref unlock_Message_Labels[_Language.font_Type.bitmap], _Sprite.depth.message.text.bitmap);
        Label_Depth(ref unlock_Message_Labels[_Language.font_Type.dynamic], _Sprite.depth.message.text.dynamic);

        // Extra
        Sprite_Depth(ref button_Close_Sprite, _Sprite.depth.message.button_Close);
    }
    /// <summary>
    /// Asks the tile manager to build a tile under unlock_Item_Pivot and return the object and its
    /// Tile__Prefab through ref. It passes the UI layer and message/menu depths so the tile draws
    /// inside this panel.
    /// </summary>
    private void Init_Instantiate_Tile()
    {
        mag.tile.Instantiate_(
                unlock_Item_Pivot,
                ref unlock_Item_Tile_Slot_Obj,
                ref unlock_Item_Tile_Slot_Sprite,
                _Sprite.layer.ui,
                _Sprite.depth.message.unlock.item.slot.icon,
                _Sprite.depth.menu.tile.tiles,
                _Sprite.depth.menu.tile.tile_String
                );

        // Offsets the new tile by -0.5 and 0.5 passed through TPS so it sits correctly within the
        // pivot.
        PosSet(unlock_Item_Tile_Slot_Obj, -0.5f.TPS(), 0.5f.TPS());
    }
    /// <summary>
    /// Builds the dressing slot under the same pivot, sharing the border and background sprites
    /// with the tile slot; only one of the two is active at a time via Buy_Active.
    /// </summary>
    private void Init_Instantiate_Dressing()
    {
        mag.ui.item_Slot.Dressing__Instantiate(
            unlock_Item_Pivot,
            ref unlock_Item_Dressing_Slot_Obj,
            ref unlock_Item_Dressing_Slot_Cls,
            unlock_Item_Border_Sprite,
            unlock_Item_Slot_Bg_Sprite,
            _Sprite.depth.message.unlock.item.slot.border
            );
    }
    /// <summary>
    /// Defaults to showing the close button; only the shown state is laid out, since the hidden one
    /// needs no position.
    /// </summary>
    public void Button_Close_Set(bool Is_Close = true)
    {
        if (Is_Close)
        {
            Active(button_Close_Root, true);
            Button_Close_Layout();
        }
        else
        {
            Active(button_Close_Root, false);
        }
    }
    /// <summary>
    /// Places the close button at ±78.5 and flips its X scale with the layout direction, so the
    /// icon mirrors with the rest of the panel.
    /// </summary>
    private void Button_Close_Layout()
    {
        int Dir = Global.layout.direction;
        PosSetX(button_Close_Root, _layout.position_X.button_Close * Dir);
        ScaleSetX(button_Close_Obj, Dir);
    }
    /// <summary>
    /// Shared entry for the panel modes except Plane: stops the gameplay free-candy effect, hides
    /// the loading UI, shows root and leaves only objs[State] active.
    /// </summary>
    private void Activate(int State)
    {
        // Disable restarts free candy on its non-menu path, so each Activate must eventually be
        // paired with a Disable.
        mag.ui.gameplay.free_Candy.Disable();

        Active(mag.ui.loading.root, false);
        Active(root, true);

        // A State id with no matching index, such as a negative one, leaves every child panel
        // hidden.
        for (int i = 0; i < objs.Length; i++)
        {
            if (i == State)
                Active(objs[i], true);
            else
                Active(objs[i], false);
        }

        // Applies the message colour setup on the shared colour sprite after the panels are
        // switched.
        mag.ui.Color__Message();
    }
    //==================================================
    public void Progress(string Text, bool Is_Close = false, int Type = -1)
    {
        // Activate hides the loading root first. The loading style, progress and text are set
        // afterwards, so Activate must not run after these calls.
        Activate(states.progress);
        Button_Close_Set(Is_Close);

        // Reuses the loading widget for the progress text in its message style, clearing any
        // previous progress before writing the new text.
        mag.ui.loading.Style(mag.ui.loading.styles.message);
        mag.ui.loading.Progress_Clear();
        mag.ui.loading.Text(Text, Type);
    }
    //==================================================
    public void Confirm(int State, string Title, string Content, int Type = -1)
    {
        // Manager
        mag.main.State__Set(State);

        // Message UI
        Activate(states.common);
        // A yes/no dialog always offers the close button in addition to the two answer buttons.
        Button_Close_Set(true);

        // Text
        Text(Title, Content, Type);
        // Confirm hides both check boxes explicitly because they may still be visible from a
        // previous Confirm_Check_Box.
        Button(common.button.confirm);
        // Only one check box is ever shown; Check_Box decides which.
        Active(check_Box__No__Root, false);
        Active(check_Box__Yes__Root, false);
    }
    /// <summary>
    /// Same as Confirm, but title and content can use different font types, Type_1 for the title
    /// and Type_2 for the content.
    /// </summary>
    public void Confirm_Font_Type(int State, string Title, string Content,
                                   int Type_1 = -1, int Type_2 = -1)
    {
        // Manager
        mag.main.State__Set(State);

        // Message UI
        Activate(states.common);
        Button_Close_Set(true);

        // Text
        Text_Title_Set(Title, Type_1);
        Text_Content_Set(Content, Type_2);
        Button(common.button.confirm);
        Active(check_Box__No__Root, false);
        Active(check_Box__Yes__Root, false);
    }
    /// <summary>
    /// Unlike Confirm, leaves the check boxes untouched, so the caller is expected to follow with
    /// Check_Box and Check_Box_Text to choose and label one.
    /// </summary>
    public void Confirm_Check_Box(int State, string Title, string Content, int Type = -1)
    {
        // Manager
        mag.main.State__Set(State);

        // Message UI
        Activate(states.common);
        Button_Close_Set(true);

        // Text
        Text(Title, Content, Type);
        // Caller keeps the bool behind the box and flips it with Check_Box_Toggle.
        Button(common.button.confirm);
    }
    /// <summary>
    /// Single-button dialog whose caption is the ButtoN string instead of a fixed text.
    /// </summary>
    public void OK(int State, string Title, string Content, string ButtoN)
    {
        // Manager
        mag.main.State__Set(State);

        // Message UI
        Activate(states.common);
        Button_Close_Set(true);

        // Text
        Text(Title, Content, -1);
        // Any id other than confirm takes the OK branch of Button, so ok only matters as "not
        // confirm".
        Button(common.button.ok, ButtoN);
    }
    /// <summary>
    /// Message with no answer buttons; the player can only leave through the close button, which
    /// Is_Close can also hide.
    /// </summary>
    public void Info(int State, string Title, string Content, bool Is_Close = true)
    {
        // Manager
        mag.main.State__Set(State);

        // Message UI
        Activate(states.common);
        Button_Close_Set(Is_Close);

        // Text
        Text(Title, Content, -1);
        // Hides the whole button row, including leftovers from an earlier Confirm or OK.
        Active(button_Root, false);
    }
    /// <summary>
    /// Title-only variant; Text_Title hides the content area so old content text does not remain.
    /// </summary>
    public void Info_Title(int State, string Title, bool Is_Close = true)
    {
        // Manager
        mag.main.State__Set(State);

        // Message UI
        Activate(states.common);
        Button_Close_Set(Is_Close);

        // Text
        Text_Title(Title, -1);
        Active(button_Root, false);
    }
    /// <summary>
    /// Content-only variant; Text_Content hides the title area.
    /// </summary>
    public void Info_Content(int State, string Content, bool Is_Close = true)
    {
        // Manager
        mag.main.State__Set(State);

        // Message UI
        Activate(states.common);
        Button_Close_Set(Is_Close);

        // Text
        Text_Content(Content, -1);
        Active(button_Root, false);
    }
    /// <summary>
    /// Shows the message root as an empty backdrop without any child panel.
    /// </summary>
    public void Plane(int State)
    {
        // Manager
        mag.main.State__Set(State);

        // Message UI
        Active(root, true);
        Button_Close_Set();
        // Plane does not go through Activate, so free candy keeps running and the loading UI is
        // not hidden here.
        Actives(objs, false);
        // Raises the shared colour sprite to message depth so it covers what lies behind the
        // backdrop.
        Sprite_Depth(ref mag.ui.color_Sprite, mag.ui.color.depth.message);
    }
    //==================================================
    public void Buy(int State)
    {
        // Manager
        mag.main.State__Set(State);

        // Message UI
        Activate(states.unlock);

        // Panel Setting - Base On Layout
        int Dir = Global.layout.direction;
        // Item preview and panel sit on opposite sides, -34 and +32, and swap sides when the
        // layout direction is mirrored.
        PosSetX(unlock_Item_Root, _layout.position_X.unlock.item * Dir);
        PosSetX(unlock_Panel_Root, _layout.position_X.unlock.panel.root * Dir);
        Button_Close_Set();
        // Restarts the bounce cycle each time a purchase panel opens. The state stored above then
        // picks the fill branch below; a state matching no branch leaves the panel showing its
        // previous content.
        Animation_Start();

        // Set Panel
        if (mag.main.state == _State.menu._tile.buy) // Normal
        {
            Buy_Tile();
        }
        else if (mag.main.state == _State.menu._dressing.buy) // Normal
        {
            Buy_Dressing();
        }
        else if (mag.main.state == _State.menu.unlock.tile._all.confirm) // Normal - Unlock Tile All
        {
            Buy_Unlock_Tile_All();
        }
        else if (mag.main.state == _State.menu.unlock.tile._type.confirm) // Normal - Unlock Tile Type
        {
            Buy_Unlock_Tile_Type();
        }
        else if (mag.main.state == _State.menu.unlock.dressing._all.confirm) // Normal - Unlock Dressing All
        {
            Buy_Unlock_Dressing_All();
        }
        else if (mag.main.state == _State.menu.unlock.dressing._type.confirm) // Normal - Unlock Dressing Type
        {
            Buy_Unlock_Dressing_Type();
        }
        else if (mag.main.state == _State.menu._world.slot.buy) // Normal - Add Save Slot
        {
            Buy_Data_Slot();
        }
        else if (mag.main.state == _State.network.account.my_Account.edit_Portrait.buy)
        {
            Buy_Portrait();
        }
    }
    /// <summary>
    /// Shows only the preview object for the given type id, using the same index-match pattern as
    /// Activate.
    /// </summary>
    private void Buy_Active(int Type)
    {
        for (int i = 0; i < unlock_Item_Objs.Length; i++)
        {
            if (i == Type)
                Active(unlock_Item_Objs[i], true);
            else
                Active(unlock_Item_Objs[i], false);
        }
    }
    /// <summary>
    /// Writes the panel's question text into both font variants via Language_Set.
    /// </summary>
    private void Buy_Text(string Text)
    {
        Language_Set(unlock_Text_Objs, ref unlock_Text_Labels, Text);
    }
    /// <summary>
    /// Lays out the price button: the icon and the price label are placed by direction. The label
    /// pivot faces away from the icon so longer numbers grow outward.
    /// </summary>
    private void Buy_Button_Price(int Price)
    {
        int Dir = Global.layout.direction;

        PosSetX(unlock_Button_Icon_Sprite_Obj, _layout.position_X.unlock.panel.price.icon * Dir);
        // With direction right the label grows to the right from its pivot; otherwise it grows to
        // the left.
        if (Dir == right) unlock_Price_Label.pivot = UIWidget.Pivot.Left;
        else unlock_Price_Label.pivot = UIWidget.Pivot.Right;
        PosSetX(unlock_Price_Label_Obj, 0);
        PosSetX(unlock_Price_Label_Pivot, _layout.position_X.unlock.panel.price.text * Dir);
        Label_Text(ref unlock_Price_Label, Price.ToString());
        // Shifts the whole price group back by text_Position_Offset per extra digit to keep it
        // centred. Example: price 150 has 3 digits, so X = 2 * -2 * Dir, which is -4 when Dir is
        // 1.
        PosSetX(unlock_Price_Root, (Price.ToString().Length - 1)
            * unlock.button.text_Position_Offset.Opposite() * Dir);
    }
    /// <summary>
    /// Shows the extra line stating how many items the purchase covers.
    /// </summary>
    private void Buy_Message(int Item_Number)
    {
        Active(unlock_Message_Root, true);
        string Text = unlock.texts.message.buy_Items;
        // Replaces the number placeholder in the buy_Items template with Item_Number before it is
        // displayed.
        String_Replace(ref Text, str_Key_Number, Item_Number.ToString());
        Language_Set(unlock_Message_Objs, ref unlock_Message_Labels, Text);
    }
    //==================================================
    private void Buy_Tile()
    {
        // Buys a single tile: shows the tile preview for the tile menu's buy_Id at scale 1 and its
        // price from _Tile.tiles.
        Buy_Active(unlock.types.tile);

        mag.ui.item_Slot.Tile(unlock_Item_Objs[unlock.types.tile],
                              unlock_Item_Tile_Slot_Sprite,
                              mag.ui.menu.tile.item.buy_Id, 1f);

        // Resets the slot background, since the unlock modes recolour it brown.
        Sprite_Color(ref unlock_Item_Slot_Bg_Sprite, mag.ui.item_Slot.bg_Color);
        Buy_Text(unlock.texts.buy_It);
        // buy_Id indexes _Tile.tiles directly, so it must be a valid tile index when this state is
        // set.
        Buy_Button_Price(_Tile.tiles[mag.ui.menu.tile.item.buy_Id].price);
        // Single-item purchases hide the item-count line that bulk unlocks show.
        False(unlock_Message_Root);
    }
    private void Buy_Dressing()
    {
        // Buys one dressing item; the dressing slot is filled from the menu's main type and
        // buy_Id, and the price comes from the menu instead of a table.
        Buy_Active(unlock.types.dressing);

        mag.ui.item_Slot.Dressing(
            ref unlock_Item_Dressing_Slot_Cls,
            mag.ui.menu.dressing._type.main,
            mag.ui.menu.dressing.item.buy_Id,
            _Sprite.depth.message.unlock.item.slot.item
            );

        Buy_Text(unlock.texts.buy_It);
        Buy_Button_Price(mag.ui.menu.dressing.item.buy_Price);
        False(unlock_Message_Root);
    }
    private void Buy_Unlock_Tile_All()
    {
        // Bulk tile unlock: shows the shop's unlock-tile icon in the "other" slot, uses the shared
        // unlock price, and reports how many tile ids are covered.
        Buy_Active(unlock.types.other);

        Sprite_Refresh(ref unlock_Item_Other_Sprite, mag.ui.menu.main._shop.button._sprite_Name.unlock_Tile);
        Sprite_Color(ref unlock_Item_Other_Sprite, _Palette.white);

        Sprite_Color(ref unlock_Item_Slot_Bg_Sprite, _Palette._brown.b._4);
        Buy_Text(mag.ui.menu.unlock.__tile._text.buy_All_Question);
        Buy_Button_Price(mag.ui.menu.unlock.price);
        // The count is taken from the tile unlock id list, so it shows the size of that list at
        // the moment the panel opens.
        Buy_Message(mag.ui.menu.unlock.__tile.ids.Count);
    }
    private void Buy_Unlock_Tile_Type()
    {
        // Per-type tile unlock previews the icon tile of the selected slot type, using the tile
        // slot rather than the "other" sprite.
        Buy_Active(unlock.types.tile);
        mag.ui.item_Slot.Tile(unlock_Item_Objs[unlock.types.tile],
                              unlock_Item_Tile_Slot_Sprite,
                              _Tile.slot_Types[mag.ui.menu.unlock.__tile.type.select].icon,
                              1f);

        Sprite_Color(ref unlock_Item_Slot_Bg_Sprite, mag.ui.item_Slot.bg_Color);
        Buy_Text(mag.ui.menu.unlock.__tile._text.buy_Type_Question);
        Buy_Button_Price(mag.ui.menu.unlock.price);
        Buy_Message(mag.ui.menu.unlock.__tile.ids.Count);
    }
    private void Buy_Unlock_Dressing_All()
    {
        // Bulk dressing unlock mirrors the tile version, with the dressing shop icon.
        Buy_Active(unlock.types.other);

        Sprite_Refresh(ref unlock_Item_Other_Sprite, mag.ui.menu.main._shop.button._sprite_Name.unlock_Dressing);
        Sprite_Color(ref unlock_Item_Other_Sprite, _Palette.white);

        Sprite_Color(ref unlock_Item_Slot_Bg_Sprite, _Palette._brown.b._4);
        Buy_Text(mag.ui.menu.unlock.__dressing._text.buy_All_Question);
        Buy_Button_Price(mag.ui.menu.unlock.price);

        // The dressing ids are stored per type, so the total is summed across all types; for
        // example, lists of 3, 5 and 2 ids give a message of 10 items.
        int Count = 0;
        for (int i = 0; i < mag.ui.menu.unlock.__dressing.types.Length; i++)
            Count += mag.ui.menu.unlock.__dressing.types[i].ids.Count;

        Buy_Message(Count);
    }
    private void Buy_Unlock_Dressing_Type()
    {
        // Per-type dressing unlock shows the type's slot icon in brown instead of an item preview.
        Buy_Active(unlock.types.other);

        // Page and select pick the icon from the two-level slot_Names table; both must be in range
        // for that table.
        int Page = mag.ui.menu.unlock.__dressing.type.page;
        int List = mag.ui.menu.unlock.__dressing.type.select;

        Sprite_Refresh(ref unlock_Item_Other_Sprite, mag.ui.menu.dressing._type.slot_Names[Page][List]);
        Sprite_Color(ref unlock_Item_Other_Sprite, _Palette._brown.b._1);

        Sprite_Color(ref unlock_Item_Slot_Bg_Sprite, _Palette._brown.b._4);
        Buy_Text(mag.ui.menu.unlock.__dressing._text.buy_Type_Question);
        Buy_Button_Price(mag.ui.menu.unlock.price);

        // The same page and select are converted to a dressing type index to count only that
        // type's ids.
        int Select_Index = mag.ui.menu.dressing.Type_Select_To_Dressing_Type(mag.ui.menu.unlock.__dressing.type.page,
                                                                              mag.ui.menu.unlock.__dressing.type.select);
        Buy_Message(mag.ui.menu.unlock.__dressing.types[Select_Index].ids.Count);
    }
    private void Buy_Data_Slot()
    {
        // Buying an extra save slot reuses the "other" preview with the world menu's save icon and
        // the slot price.
        Buy_Active(unlock.types.other);

        Sprite_Refresh(ref unlock_Item_Other_Sprite, mag.ui.menu.world._main.button.sprite_Names.save);
        Sprite_Color(ref unlock_Item_Other_Sprite, _Palette.white);

        Sprite_Color(ref unlock_Item_Slot_Bg_Sprite, _Palette._brown.b._4);
        Buy_Text(mag.ui.menu.world.worlds._text.buy_Slot);
        Buy_Button_Price(mag.ui.menu.world.worlds.slot.add_Price);
        False(unlock_Message_Root);
    }
    private void Buy_Portrait()
    {
        // Portrait purchase reuses the dressing slot, filled through Portrait from the account's
        // portrait-edit selection.
        Buy_Active(unlock.types.dressing);

        // The preview is filled from the portrait-edit type and buy_Id, and the price from its
        // buy_Price.
        mag.ui.item_Slot.Portrait(ref unlock_Item_Dressing_Slot_Cls, mag.account.portrait_Edit.type.main, mag.account.portrait_Edit.item.buy_Id);

        Buy_Text(unlock.texts.buy_It);
        Buy_Button_Price(mag.account.portrait_Edit.item.buy_Price);
        False(unlock_Message_Root);
    }
    //==================================================
    public void Disable(int State, bool Is_Menu = false)
    {
        // Closing also sets the next state, so callers pass the state to return to.
        mag.main.State__Set(State);

        // Message
        False(root);
        // Hides the loading UI as well, in case Progress left it visible.
        False(mag.ui.loading.root);

        // Candy
        if (Is_Menu)
        {
            // Returning to a menu re-shows the menu's common UI and lowers the colour sprite back
            // to menu depth.
            True(mag.ui.menu.common);
            Sprite_Depth(ref mag.ui.color_Sprite, mag.ui.color.depth.menu);
        }
        else
        {
            // Returning to gameplay hides the colour backdrop and restarts the free-candy effect
            // that Activate stopped.
            False(mag.ui.color_Root);
            mag.ui.gameplay.free_Candy._Start();
        }
    }
    //==================================================
    private void Animation_Start()
    {
        // Begins at step 0, the first spring, with the timer cleared and the spring duration
        // loaded.
        Zero(ref unlock.animation.step);
        Zero(ref unlock.animation.timer);
        Set(ref unlock.animation.time, unlock.animation.times.spring);

        // Resets the slot's height and rotation so a panel reopened mid-bounce or mid-shake starts
        // from rest.
        PosSetY(unlock_Item_Slot, 0);
        AngleZero(unlock_Item_Slot);
    }
    //==================================================
    public void Animation_Update()
    {
        // Spring 0
        if (unlock.animation.step == 0)
        {
            // Step 0 is a single opening spring: while the timer runs, the slot height follows
            // position_Y_Anim. When Term_Timer_Step reports completion, the step advances and the
            // slot is snapped to 0.
            if (Term_Timer_Step(ref unlock.animation.step, ref unlock.animation.timer, unlock.animation.time, true))
            {
                PosSetY(unlock_Item_Slot, 0);

                // Loads the 3-second interval for step 1.
                Set(ref unlock.animation.time, unlock.animation.times.interval);
            }
            else
            {
                PosSetY(unlock_Item_Slot, unlock.animation.position_Y_Anim.Evaluate(unlock.animation.timer));
            }
        }
        // Interval 0
        else if (unlock.animation.step == 1)
        {
            // Step 1 waits out the interval, then loads the spring time for two back-to-back
            // springs.
            if (Term_Timer_Step(ref unlock.animation.step, ref unlock.animation.timer, unlock.animation.time, true))
            {
                Set(ref unlock.animation.time, unlock.animation.times.spring);
            }
        }
        // Spring 1&2
        else if (unlock.animation.step == 2 || unlock.animation.step == 3)
        {
            // Steps 2 and 3 share one duration: finishing step 2 just moves on to step 3 with the
            // same time. Only after step 3 are the height reset and the next interval loaded.
            if (Term_Timer_Step(ref unlock.animation.step, ref unlock.animation.timer, unlock.animation.time, true))
            {
                // The step value has already been advanced by Term_Timer_Step here, so "not 2"
                // means step 3 has just finished.
                if (unlock.animation.step != 2)
                {
                    PosSetY(unlock_Item_Slot, 0);
                    Set(ref unlock.animation.time, unlock.animation.times.interval);
                }
            }
            else
            {
                PosSetY(unlock_Item_Slot, unlock.animation.position_Y_Anim.Evaluate(unlock.animation.timer));
            }
        }
        // Interval 1
        else if (unlock.animation.step == 4)
        {
            if (Term_Timer_Step(ref unlock.animation.step, ref unlock.animation.timer, unlock.animation.time, true))
            {
                Set(ref unlock.animation.time, unlock.animation.times.shake);
            }
        }
        // Shake
        else if (unlock.animation.step == 5)
        {
            // The shake uses Term_Timer, which does not move the step, so the step is set by hand
            // below.
            if (Term_Timer(ref unlock.animation.timer, unlock.animation.time, true))
            {
                AngleZero(unlock_Item_Slot);

                // After the shake, the loop returns to step 1, so the repeating cycle is interval,
                // two springs, interval, shake; step 0 runs only once.
                Set(ref unlock.animation.step, 1); // Step 1 : Interval After Shake
                Set(ref unlock.animation.time, unlock.animation.times.interval);
            }
            else
            {
                AngleSet(unlock_Item_Slot, unlock.animation.angle_Anim.Evaluate(unlock.animation.timer));
            }
        }
    }
    //==================================================
    private void Text(string Title, string Content, int Type = -1)
    {
        // Title and content share one font type; Confirm_Font_Type sets them separately instead.
        Text_Title_Set(Title, Type);
        Text_Content_Set(Content, Type);
    }
    private void Text_Title(string Title, int Type = -1)
    {
        // Showing only a title hides the content area so stale content is not displayed.
        Text_Title_Set(Title, Type);
        Active(content_Root, false);
    }
    public void Text_Content(string Content, int Type = -1)
    {
        // Hides the title first, so content-only messages never show a leftover title.
        Active(title_Root, false);
        Text_Content_Set(Content, Type);
    }
    //==================================================
    private void Text_Title_Set(string Title, int Type = -1)
    {
        // The root is re-enabled on every set because the single-text variants may have hidden it.
        Active(title_Root, true);
        Language_Set(title_Objs, ref title_Labels, Title, Type);
    }
    private void Text_Content_Set(string Content, int Type = -1)
    {
        // Same as the title setter: the area is shown first, then both font labels are filled.
        Active(content_Root, true);
        Language_Set(content_Objs, ref content_Labels, Content, Type);
    }
    //==================================================
    private void Button(int Button, string Button_Text = "")
    {
        // Every button mode shows the row; Info and its variants are the ones that hide it.
        Active(button_Root, true);

        // Confirm shows NO on the negative side and YES on the positive side, each at ±32 with
        // icon and text offsets mirrored by direction.
        if (Button == common.button.confirm)
        {
            int Dir = Global.layout.direction;

            Active(button_No, true);
            // NO uses the negated root offset, so in the default direction it sits left of YES.
            PosSetX(button_No, _layout.position_X.common.button.root.Opposite() * Dir);
            PosSetX(button_No_Icon_Sprite_Obj, _layout.position_X.common.button.icon * Dir);
            PosSetX(button_No_Text_Root, _layout.position_X.common.button.text * Dir);
            Language_Set(button_No_Text_Objs, ref button_No_Text_Labels, common.texts.no);

            Active(button_Yes, true);
            PosSetX(button_Yes, _layout.position_X.common.button.root * Dir);
            PosSetX(button_Yes_Icon_Sprite_Obj, _layout.position_X.common.button.icon * Dir);
            PosSetX(button_Yes_Text_Root, _layout.position_X.common.button.text * Dir);
            Language_Set(button_Yes_Text_Objs, ref button_Yes_Text_Labels, common.texts.yes);

            // The OK button is hidden so only the two answers remain.
            Active(button_Ok, false);
        }
        else
        {
            // Any id other than confirm is treated as the single OK layout.
            Active(button_No, false);
            Active(button_Yes, false);

            Active(button_Ok, true);
            // The OK caption comes from the caller; with the default empty string the button has
            // no text.
            Language_Set(button_Ok_Text_Objs, ref button_Ok_Text_Labels, Button_Text);
        }
    }
    //==================================================
    public void Check_Box(int Id, ref bool Is_Check, bool Is_True = false)
    {
        // Shows exactly one of the two check boxes, under the NO or the YES button. Any id other
        // than no selects the YES box.
        int Dir = Global.layout.direction;

        // Layout
        if (Id == common.button._id.no)
        {
            // Both boxes sit at the same mirrored offset, -21, relative to their own root.
            Active(check_Box__No__Root, true);
            PosSetX(check_Box__No__Root, _layout.position_X.common.button.check_Box.root * Dir);
            Active(check_Box__Yes__Root, false);
        }
        else
        {
            Active(check_Box__No__Root, false);
            Active(check_Box__Yes__Root, true);
            PosSetX(check_Box__Yes__Root, _layout.position_X.common.button.check_Box.root * Dir);
        }

        // Refresh
        Active(ref Is_Check, Is_True);
        // Sets the caller's flag from Is_True through Active, then draws the matching sprite, so
        // the box and the flag start in step.
        Check_Box_Refresh(Id, Is_Check);
    }
    /// <summary>
    /// Swaps the box sprite between the empty and tick names from common.check_Box; ids other than
    /// no refresh the YES box.
    /// </summary>
    private void Check_Box_Refresh(int Id, bool Is_Check)
    {
        if (Id == common.button._id.no)
        {
            if (!Is_Check)
                Sprite_Refresh(ref check_Box__No__Sprite, common.check_Box.sprite_Names.empty);
            else
                Sprite_Refresh(ref check_Box__No__Sprite, common.check_Box.sprite_Names.tick);
        }
        else
        {
            if (!Is_Check)
                Sprite_Refresh(ref check_Box__Yes__Sprite, common.check_Box.sprite_Names.empty);
            else
                Sprite_Refresh(ref check_Box__Yes__Sprite, common.check_Box.sprite_Names.tick);
        }
    }
    /// <summary>
    /// The caller owns the flag; this flips it through Switch and redraws, so the box and the flag
    /// stay in sync only if all changes go through here.
    /// </summary>
    public void Check_Box_Toggle(int Id, ref bool Is_Check)
    {
        // The flag is flipped before the redraw so the sprite shows the new value.
        Switch(ref Is_Check);
        Check_Box_Refresh(Id, Is_Check);
    }
    //==================================================
    public void Check_Box_Text(int Id, string Text, int Type = -1)
    {
        // Labels the box chosen by Id. Ids other than no label the YES box, as in Check_Box.
        int Dir = Global.layout.direction;

        if (Id == common.button._id.no)
        {
            Active(check_Box__No__Text__Root, true);
            PosSetX(check_Box__No__Text__Root, _layout.position_X.common.button.check_Box.text * Dir);

            // Resets each font variant's pivot and X so the text starts at the box's text root and
            // grows away from the box in either direction.
            for (int i = 0; i < check_Box__No__Text__Objs.Length; i++)
            {
                // Same pivot rule as the price label: left pivot when laid out to the right, right
                // pivot otherwise.
                if (Dir == right) check_Box__No__Text__Labels[i].pivot = UIWidget.Pivot.Left;
                else check_Box__No__Text__Labels[i].pivot = UIWidget.Pivot.Right;
                PosSetX(check_Box__No__Text__Objs[i], 0);
            }

            Language_Set(check_Box__No__Text__Objs, ref check_Box__No__Text__Labels, Text, Type);
        }
        else
        {
            Active(check_Box__Yes__Text__Root, true);
            PosSetX(check_Box__Yes__Text__Root, _layout.position_X.common.button.check_Box.text * Dir);

            for (int i = 0; i < check_Box__Yes__Text__Objs.Length; i++)
            {
                if (Dir == right) check_Box__Yes__Text__Labels[i].pivot = UIWidget.Pivot.Left;
                else check_Box__Yes__Text__Labels[i].pivot = UIWidget.Pivot.Right;
                PosSetX(check_Box__Yes__Text__Objs[i], 0);
            }

            Language_Set(check_Box__Yes__Text__Objs, ref check_Box__Yes__Text__Labels, Text, Type);
        }
    }
    #endregion

    #region _____<  Class  >_____
    /// <summary>
    /// State ids compared against objs indices in Activate; values come from Init_Array.
    /// </summary>
    public class States
    {
        public int progress;
        public int common;
        public int unlock;
    }
    /// <summary>
    /// Ids, sprite names and captions for the yes/no/OK dialog.
    /// </summary>
    public class Common
    {
        public Button button = new Button();
        public Check_Box check_Box = new Check_Box();
        public Texts texts = new Texts();

        //==================================================
        public class Button
        {
            /// <summary>
            /// Only confirm is tested in Button; any other value, ok included, gives the
            /// single-button layout.
            /// </summary>
            public int confirm;
            public int ok;

            public _Id _id = new _Id();

            //==================================================
            public class _Id
            {
                /// <summary>
                /// Selects which check box Check_Box, Check_Box_Refresh and Check_Box_Text work on.
                /// </summary>
                public int no;
                public int yes;
            }
        }
        /// <summary>
        /// Sprite names swapped in by Check_Box_Refresh.
        /// </summary>
        public class Check_Box
        {
            public Sprite_Names sprite_Names = new Sprite_Names();

            //==================================================
            public class Sprite_Names
            {
                public string empty = "UI_Message_Check_Box_Empty";
                public string tick = "UI_Message_Check_Box_Tick";
            }
        }
        public class Texts
        {
            public string yes = "YES";
            public string no = "NO";
            public string ok = "OK";
        }
    }
    /// <summary>
    /// Config and runtime state for the purchase panel: type ids, price-button spacing, texts and
    /// the bounce animation.
    /// </summary>
    public class Unlock
    {
        public Types types = new Types();
        public Slot slot = new Slot();
        public Button button = new Button();
        public Texts texts = new Texts();

        public Animation animation = new Animation();

        //==================================================
        public class Types
        {
            /// <summary>
            /// Indices into unlock_Item_Objs; Buy_Active turns on the one that matches.
            /// </summary>
            public int tile;
            public int dressing;
            public int other;
        }
        public class Slot
        {
            public float scale = 1.5f;
        }
        public class Button
        {
            /// <summary>
            /// Filled in Init_Array as price_Position_Offset / 2 using integer division, so 4 gives
            /// 2; Buy_Button_Price shifts the price group by this per extra digit.
            /// </summary>
            public int text_Position_Offset;
            /// <summary>
            /// Halved in Init_Array to give the per-digit text shift.
            /// </summary>
            public readonly int price_Position_Offset = 4;
            public readonly float text_Position_Standard = 1.5f;
        }
        public class Texts
        {
            public string buy_It = "BUY IT?";
            public Message message = new Message();
            public Candy_Not_Enough candy_Not_Enough = new Candy_Not_Enough();

            //==================================================
            public class Message
            {
                public string buy_Items = "BUY [Number] ITEMS";
            }
            public class Candy_Not_Enough
            {
                public string title = "CANDY NOT ENOUGH";
                public string content = "GO TO GET CANDYS NOW?";
            }
        }
        /// <summary>
        /// Runtime state of the bounce: step picks the phase, timer runs within it and time is that
        /// phase's length.
        /// </summary>
        public class Animation
        {
            /// <summary>
            /// Phases: 0 first spring, 1 interval, 2 and 3 springs, 4 interval, 5 shake, then back
            /// to 1.
            /// </summary>
            public int step;
            public float timer;
            public float time;

            public Times times = new Times();
            /// <summary>
            /// Built in Init with keys 0 at time 0, 3 at 0.1 and 0 at 0.2 for the default
            /// 0.2-second spring, so the slot rises 3 units and lands.
            /// </summary>
            public AnimationCurve position_Y_Anim;
            public readonly float position_Y_Spring = 3f;
            /// <summary>
            /// Built in Init over the 0.4-second shake: 0, then 5 at about 0.067, -5 at 0.2, 5 at
            /// about 0.333 and 0 at 0.4, a two-way wobble.
            /// </summary>
            public AnimationCurve angle_Anim;
            public readonly float angle_Shake = 5f;

            //==================================================
            public class Times
            {
                /// <summary>
                /// Phase lengths in the same units the timer is advanced in: 3 for each pause, 0.2
                /// for each spring and 0.4 for the shake.
                /// </summary>
                public readonly float interval = 3f;
                public readonly float spring = 0.2f;
                public readonly float shake = 0.4f;
            }
        }
    }
    /// <summary>
    /// Horizontal offsets for the panel; callers multiply each by Global.layout.direction so one
    /// set of numbers serves both directions.
    /// </summary>
    public class _Layout
    {
        public Position_X position_X = new Position_X();

        //==================================================
        public class Position_X
        {
            /// <summary>
            /// Distance of the close button from the centre, mirrored with direction.
            /// </summary>
            public readonly float button_Close = 78.5f;

            public Common common = new Common();
            public Unlock unlock = new Unlock();

            //==================================================
            public class Common
            {
                public Button button = new Button();

                //==================================================
                public class Button
                {
                    /// <summary>
                    /// YES sits at +32 and NO at -32; icon and text offsets are relative to each
                    /// button.
                    /// </summary>
                    public readonly float root = 32f;
                    public readonly float icon = -12f;
                    public readonly float text = 8f;
                    public Check_Box check_Box = new Check_Box();

                    //==================================================
                    public class Check_Box
                    {
                        /// <summary>
                        /// Check box root and text offsets, relative to the box's own parent.
                        /// </summary>
                        public readonly float root = -21f;
                        public readonly float text = 6f;
                    }
                }
            }
            public class Unlock
            {
                /// <summary>
                /// The item preview sits on the opposite side from the panel root at +32.
                /// </summary>
                public readonly float item = -34f;
                public Panel panel = new Panel();

                //==================================================
                public class Panel
                {
                    public readonly float root = 32f;
                    public Price price = new Price();

                    //==================================================
                    public class Price
                    {
                        /// <summary>
                        /// The price icon and the price text sit on either side of the price root.
                        /// </summary>
                        public readonly float icon = -4f;
                        public readonly float text = 3.5f;
                    }
                }
            }
        }
    }
    #endregion
}
