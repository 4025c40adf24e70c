using UnityEngine;

/// <summary>
/// The get-candy screen: five candy packs bought through Iap and one free pack paid by a video
/// through Ads. state keeps the screen it was opened from, so closing returns there
/// (Input__Began__Menu.Get_Candys__Close).
/// </summary>
public class UI__Menu__Get_Candy : MyBehaviour
{
    public Manager mag;
    public Ads ads;

    /// <summary>
    /// One button a pack in _button._id order: the five Iap packs, then the free pack.
    /// </summary>
    public GameObject[] button_Objs;
    public UILabel[] button_Candy_Labels;
    public UILabel[] button_Price_Labels;

    [System.NonSerialized] public int state;
    public States states = new States();
    public class States
    {
        public int gameplay;
        public int tile;
        public int tile_Buy;
        public int dressing;
        public int dressing_Buy;
        public int handheld;
        public int handheld_Buy;
        public int shop;
        public Unlock unlock = new Unlock();
        public class Unlock
        {
            public Type tile = new Type();
            public Type dressing = new Type();
            public class Type
            {
                public int menu;
                public int buy_All;
                public int type;
                public int buy_Type;
            }
        }
        public World world = new World();
        public class World
        {
            public int save;
            public int load;
            public int delete;
        }
        public int portrait_Edit;
        public int portrait_Edit_Buy;
    }

    public _Button _button = new _Button();
    public class _Button
    {
        public _Id _id = new _Id();
        public class _Id
        {
            public int candies_100;
            public int candies_405;
            public int candies_550;
            public int candies_1150;
            public int candies_2400;
            public int free;
        }
    }

    /// <summary>
    /// Candies a pack gives, indexed like Iap._product.id; free is the video reward Ads pays.
    /// </summary>
    public Candys candys = new Candys();
    public class Candys
    {
        public readonly int[] packs = { 100, 405, 550, 1150, 2400 };
        public int free = 5;
        [System.NonSerialized] public string[] prices;
    }

    public _Text _text = new _Text();
    public class _Text
    {
        public string title = "GET CANDIES";
        public string candy = "[Number] CANDIES";
        public string free  = "FREE";
        public Message message = new Message();
        public class Message
        {
            public string title   = "STORE CLOSED";
            public string content = "PURCHASES CAN NOT BE MADE NOW.";
        }
        public Price price = new Price();
        public class Price
        {
            public string candies_100  = "-";
            public string candies_405  = "-";
            public string candies_550  = "-";
            public string candies_1150 = "-";
            public string candies_2400 = "-";
        }
    }

    public void Init()
    {
        int order = -1;
        Order(ref order, ref states.gameplay);
        Order(ref order, ref states.tile);
        Order(ref order, ref states.tile_Buy);
        Order(ref order, ref states.dressing);
        Order(ref order, ref states.dressing_Buy);
        Order(ref order, ref states.handheld);
        Order(ref order, ref states.handheld_Buy);
        Order(ref order, ref states.shop);
        Order(ref order, ref states.unlock.tile.menu);
        Order(ref order, ref states.unlock.tile.buy_All);
        Order(ref order, ref states.unlock.tile.type);
        Order(ref order, ref states.unlock.tile.buy_Type);
        Order(ref order, ref states.unlock.dressing.menu);
        Order(ref order, ref states.unlock.dressing.buy_All);
        Order(ref order, ref states.unlock.dressing.type);
        Order(ref order, ref states.unlock.dressing.buy_Type);
        Order(ref order, ref states.world.save);
        Order(ref order, ref states.world.load);
        Order(ref order, ref states.world.delete);
        Order(ref order, ref states.portrait_Edit);
        Order(ref order, ref states.portrait_Edit_Buy);

        // The pack ids follow Iap._product.id, so a button id is also the product index.
        order = -1;
        Order(ref order, ref _button._id.candies_100);
        Order(ref order, ref _button._id.candies_405);
        Order(ref order, ref _button._id.candies_550);
        Order(ref order, ref _button._id.candies_1150);
        Order(ref order, ref _button._id.candies_2400);
        Order(ref order, ref _button._id.free);

        // Iap reports a finished purchase to this screen.
        Iap.get_Candy = this;

        Init__Text();
    }

    /// <summary>
    /// Copies the price texts in pack order; run again by UI__Language when the language changes.
    /// </summary>
    public void Init__Text()
    {
        candys.prices = new string[candys.packs.Length];
        Set(ref candys.prices[_button._id.candies_100],  _text.price.candies_100);
        Set(ref candys.prices[_button._id.candies_405],  _text.price.candies_405);
        Set(ref candys.prices[_button._id.candies_550],  _text.price.candies_550);
        Set(ref candys.prices[_button._id.candies_1150], _text.price.candies_1150);
        Set(ref candys.prices[_button._id.candies_2400], _text.price.candies_2400);
    }

    public void _Start(int State)
    {
        Set(ref state, State);

        mag.ui.message.Disable(_State.menu.get_Candys, true);
        mag.ui.menu.Enable(mag.ui.menu._id.get_Candys);

        // Opened over gameplay there is nothing to go back to, so the button closes the menu.
        if (state == states.gameplay) mag.ui.menu.Button_Close(mag.ui.menu._close.close);
        else                          mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();

        False(mag.ui.menu.item_Page_Root);

        Refresh();

        mag.sound.Tap();
    }

    void Refresh()
    {
        for (int i = 0; i < button_Objs.Length; i++)
        {
            // Slots past the free pack are hidden, as the shop hides slots past its buttons.
            if (i > _button._id.free)
            {
                False(button_Objs[i]);
                continue;
            }

            True(button_Objs[i]);

            if (i == _button._id.free)
            {
                Label_Text(ref button_Candy_Labels[i], Text__Candy(candys.free));
                Label_Text(ref button_Price_Labels[i], _text.free);
            }
            else
            {
                Label_Text(ref button_Candy_Labels[i], Text__Candy(candys.packs[i]));
                Label_Text(ref button_Price_Labels[i], Text__Price(i));
            }
        }
    }

    string Text__Candy(int Number)
    {
        string text = _text.candy;
        String_Replace(ref text, str_Key_Number, Number.ToString());
        return text;
    }

    /// <summary>
    /// The store's own price once the inventory query has filled it, else the table's text.
    /// </summary>
    string Text__Price(int Product_Id)
    {
        if (Term__Iap__Open(Product_Id)) return Iap._product.prices[Product_Id];
        return candys.prices[Product_Id];
    }

    /// <summary>
    /// The store is open for a product only when billing answered its inventory with a price.
    /// </summary>
    bool Term__Iap__Open(int Product_Id)
    {
        if (Iap._product.prices != null && !string.IsNullOrEmpty(Iap._product.prices[Product_Id]))
            return true;

        return false;
    }

    public void Input(int Id)
    {
        if (Id == _button._id.free)
        {
            // The free pack asks first, as the gameplay free-candy button does.
            string text = mag.ui.gameplay.free_Candy._text.confirm.title;
            String_Replace(ref text, str_Key_Number, candys.free.ToString());
            mag.ui.message.OK(_State.menu.free_Candys_Confirm, text,
                              mag.ui.gameplay.free_Candy._text.confirm.content,
                              mag.ui.gameplay.free_Candy._text.confirm.button);
        }
        else if (Term__Iap__Open(Id))
        {
            // The candies are given only when billing reports the purchase (Purchase_Complete).
            Iap.Purchase_Product(Id);
        }
        else
        {
            mag.ui.message.OK(_State.menu.iap_Closed_Message, _text.message.title, _text.message.content, mag.ui.message.common.texts.ok);
        }

        mag.sound.Tap();
    }

    /// <summary>
    /// Called by Iap when billing reports a purchase of the product at Product_Id.
    /// </summary>
    public void Purchase_Complete(int Product_Id)
    {
        mag.ui.currency.Change(candys.packs[Product_Id], true);

        string note = mag.ui._candys.texts.get;
        String_Replace(ref note, str_Key_Number, candys.packs[Product_Id].ToString());
        mag.ui.Note(note, mag.ui._note.times.standard);
    }

    public void Input_Confirm_OK()
    {
        mag.sound.Tap();

        if (!Global.is_Debug) ads.Show(ads.__state.shop);
        else                  ads.Finished();
    }

    public void Input_Confirm_Close()
    {
        Message_Disable();

        mag.sound.Tap();
    }

    public void Input_Message()
    {
        Message_Disable();

        mag.sound.Tap();
    }

    /// <summary>
    /// The video was watched: Ads has already paid the candies and shown the note.
    /// </summary>
    public void Finished()
    {
        Message_Disable();
    }

    public void Failed()
    {
        Message_Disable();
    }

    void Message_Disable()
    {
        mag.ui.message.Disable(_State.menu.get_Candys, true);
    }
}
