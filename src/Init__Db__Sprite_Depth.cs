/*
 * Fills the depth tables in _Sprite.depth by allocating each group of int slots and then passing a
 * running counter by reference through Order and Orders, so each target is handed the counter in
 * the sequence the calls are written. Init runs Gameplay, then UI, then Menu. Gameplay and each
 * Menu part start a fresh counter at -1, while each UI group starts from a value already in
 * _Sprite.depth. Tile counts read from the tile prefab in Gameplay are reused by Menu, and one
 * per-player slot layout serves both the in-game players and the menu preview.
 */
using UnityEngine;

public class Init__Db__Sprite_Depth : MyBehaviour
{
    /// <summary>
    /// Prefab whose per-layer object arrays supply the tile slot counts. It is read once and then
    /// set to null.
    /// </summary>
    public Tile__Prefab tile;

    public Init__Db__Sprite_Depth()
    {
    }

    /// <summary>
    /// Gameplay must come before Menu, because Menu__Tiles sizes its arrays from
    /// _Sprite.depth.tile.number, which only Gameplay__Tile__Number fills. Init can run only once
    /// per instance: the second run would reach tile.back_Objs after tile has been nulled.
    /// </summary>
    public void Init()
    {
        Gameplay();
        UI();
        Menu();
    }

    /// <summary>
    /// Builds the in-game order back to front on one counter. Moving, adding or removing a call
    /// changes the value passed to every later target, so keep new layers at the position where
    /// they belong in the sequence.
    /// </summary>
    private void Gameplay()
    {
        // Player slot arrays have to exist before the Player__Tile and Player__Standard loops
        // below pass them to Orders.
        Gameplay__Player__Container();
        // The counter starts at -1 rather than 0. What the first target receives depends on Order,
        // not on this value alone.
        int num = -1;
        Order(ref num, ref _Sprite.depth.bg.color);
        Order(ref num, ref _Sprite.depth.bg.shader);
        Order(ref num, ref _Sprite.depth.bg.background.back);
        Order(ref num, ref _Sprite.depth.bg.background.front);
        Order(ref num, ref _Sprite.depth.bg.camera);
        Order(ref num, ref _Sprite.depth.weather_Back._1);
        Order(ref num, ref _Sprite.depth.weather_Back._2);
        Order(ref num, ref _Sprite.depth.weather_Back._3);
        Order(ref num, ref _Sprite.depth.weather_Back._4);
        Order(ref num, ref _Sprite.depth.weather_Back._5);
        Order(ref num, ref _Sprite.depth.soil.back.inside);
        Order(ref num, ref _Sprite.depth.soil.back.surface);
        Order(ref num, ref _Sprite.depth.soil.front.inside);
        Order(ref num, ref _Sprite.depth.soil.front.surface);
        Order(ref num, ref _Sprite.depth.weather_Middle._1);
        Order(ref num, ref _Sprite.depth.weather_Middle._2);
        Order(ref num, ref _Sprite.depth.weather_Middle._3);
        Order(ref num, ref _Sprite.depth.weather_Middle._4);
        Order(ref num, ref _Sprite.depth.weather_Middle._5);
        // Runs here because the tile counts it produces size both the tiles table and each row
        // built by Gameplay__Tiles.
        Gameplay__Tile__Number();
        // One row per tile depth index. Only the back, middle, front, text and both wire indices
        // are filled below. A tile depth not in that list keeps a null row in this table.
        _Sprite.depth.tiles = new int[_Tile.depth.number][];
        Gameplay__Tiles(ref num, _Tile.depth.back);
        Gameplay__Tiles(ref num, _Tile.depth.middle);
        // Players are handled from the last slot to the first, so the highest index takes its tile
        // parts earliest in the sequence. Their tile parts sit between the middle and front tile
        // layers.
        for (int i = _Sprite.depth.player_Images.Length - 1; i >= 0; i--)
        {
            Player__Tile(ref num, ref _Sprite.depth.player_Images[i]);
        }
        Gameplay__Tiles(ref num, _Tile.depth.front);
        // Sized from the front tile count, so it has the same length as tiles[_Tile.depth.front]
        // but takes a later run of the counter.
        _Sprite.depth.tiles_Front = new int[_Sprite.depth.tile.number[_Tile.depth.front]];
        Orders(ref num, ref _Sprite.depth.tiles_Front);
        Gameplay__Tiles(ref num, _Tile.depth.text);
        Order(ref num, ref _Sprite.depth.tile_String);
        Order(ref num, ref _Sprite.depth.tile_Effect_Back);
        Order(ref num, ref _Sprite.depth.toggle_Mode.bg_Color);
        Order(ref num, ref _Sprite.depth.toggle_Mode.tile_Color);
        // Wire 2 is ordered before wire 1, the reverse of their numbering.
        Gameplay__Tiles(ref num, _Tile.depth.wire._2);
        Gameplay__Tiles(ref num, _Tile.depth.wire._1);
        Order(ref num, ref _Sprite.depth.grid);
        Order(ref num, ref _Sprite.depth.effect_Back);
        // objects_Back and objects_Front both have _Objects.sprite_Depth_Number entries but sit at
        // different points in the sequence: objects_Back comes before the players and
        // objects_Front after them.
        _Sprite.depth.objects_Back = new int[_Objects.sprite_Depth_Number];
        Orders(ref num, ref _Sprite.depth.objects_Back);
        _Sprite.depth.handheld_Back_Of_Players = new int[_Sprite._player_Image.number.handhelds];
        Orders(ref num, ref _Sprite.depth.handheld_Back_Of_Players);
        // Players are again walked from the last slot to the first, this time through their full
        // body, dressing and handheld layers, between the back and front handheld groups.
        for (int j = _Sprite.depth.player_Images.Length - 1; j >= 0; j--)
        {
            Player__Standard(ref num, ref _Sprite.depth.player_Images[j]);
        }
        Order(ref num, ref _Sprite.depth.hat_Trilinear_Front_Of_Players);
        _Sprite.depth.handheld_Front_Of_Players = new int[_Sprite._player_Image.number.handhelds];
        Orders(ref num, ref _Sprite.depth.handheld_Front_Of_Players);
        Order(ref num, ref _Sprite.depth.tile_Effect_Front);
        _Sprite.depth.objects_Front = new int[_Objects.sprite_Depth_Number];
        Orders(ref num, ref _Sprite.depth.objects_Front);
        Order(ref num, ref _Sprite.depth.earth_Crust.back.inside);
        Order(ref num, ref _Sprite.depth.earth_Crust.back.surface);
        Order(ref num, ref _Sprite.depth.earth_Crust.front.surface);
        Order(ref num, ref _Sprite.depth.earth_Crust.front.inside);
        Order(ref num, ref _Sprite.depth.cloud.back.inside);
        Order(ref num, ref _Sprite.depth.cloud.back.surface);
        Order(ref num, ref _Sprite.depth.cloud.front.surface);
        Order(ref num, ref _Sprite.depth.cloud.front.inside);
        Order(ref num, ref _Sprite.depth.weather_Front._1);
        Order(ref num, ref _Sprite.depth.weather_Front._2);
        Order(ref num, ref _Sprite.depth.weather_Front._3);
        Order(ref num, ref _Sprite.depth.weather_Front._4);
        Order(ref num, ref _Sprite.depth.weather_Front._5);
        Order(ref num, ref _Sprite.depth.player_Name);
        Order(ref num, ref _Sprite.depth.effect_Front.back);
        Order(ref num, ref _Sprite.depth.effect_Front.front);
    }

    private void Gameplay__Player__Container()
    {
        // Two more slots than the guest limit. For a limit of 4 this gives 6 Player_Images.
        _Sprite.depth.player_Images = new _Sprite.Player_Images[Global.multiplayer.guest_Number_Limit + 2];
        // Each slot is created and then sized by Player__Container. The descending loop only
        // changes which slot is built first.
        for (int i = _Sprite.depth.player_Images.Length - 1; i >= 0; i--)
        {
            _Sprite.depth.player_Images[i] = new _Sprite.Player_Images();
            Player__Container(ref _Sprite.depth.player_Images[i]);
        }
    }

    /// <summary>
    /// Copies the prefab array lengths into named counts, then into an array indexed by tile depth.
    /// For example, a prefab with 12 front_Objs makes both _number.front and
    /// number[_Tile.depth.front] equal 12.
    /// </summary>
    private void Gameplay__Tile__Number()
    {
        Set(ref _Sprite.depth.tile._number.back, tile.back_Objs.Length);
        Set(ref _Sprite.depth.tile._number.middle, tile.middle_Objs.Length);
        Set(ref _Sprite.depth.tile._number.front, tile.front_Objs.Length);
        Set(ref _Sprite.depth.tile._number.text, tile.text_Objs.Length);
        Set(ref _Sprite.depth.tile._number.wire._1, tile.wire_1_Objs.Length);
        Set(ref _Sprite.depth.tile._number.wire._2, tile.wire_2_Objs.Length);
        // The prefab reference is dropped once its lengths are copied. Any later read of tile in
        // this instance would throw.
        tile = null;
        // Depth indices not set below keep the default 0, so Menu__Tiles gives them empty arrays.
        _Sprite.depth.tile.number = new int[_Tile.depth.number];
        Set(ref _Sprite.depth.tile.number[_Tile.depth.back], _Sprite.depth.tile._number.back);
        Set(ref _Sprite.depth.tile.number[_Tile.depth.middle], _Sprite.depth.tile._number.middle);
        Set(ref _Sprite.depth.tile.number[_Tile.depth.front], _Sprite.depth.tile._number.front);
        Set(ref _Sprite.depth.tile.number[_Tile.depth.text], _Sprite.depth.tile._number.text);
        Set(ref _Sprite.depth.tile.number[_Tile.depth.wire._1], _Sprite.depth.tile._number.wire._1);
        Set(ref _Sprite.depth.tile.number[_Tile.depth.wire._2], _Sprite.depth.tile._number.wire._2);
    }

    /// <summary>
    /// Allocates the row for one tile depth using the count from Gameplay__Tile__Number, then hands
    /// it to Orders on the shared counter. It needs _Sprite.depth.tiles to have been allocated
    /// first.
    /// </summary>
    private void Gameplay__Tiles(ref int I, int Depth)
    {
        _Sprite.depth.tiles[Depth] = new int[_Sprite.depth.tile.number[Depth]];
        Orders(ref I, ref _Sprite.depth.tiles[Depth]);
    }

    private void UI()
    {
        // The message layers are placed relative to message.bg.middle, which must already hold a
        // value. Changing that field shifts every message layer listed here.
        int num = _Sprite.depth.message.bg.middle;
        Order(ref num, ref _Sprite.depth.message.bg.side);
        Order(ref num, ref _Sprite.depth.message.check_Box);
        Order(ref num, ref _Sprite.depth.message.button.bg);
        Order(ref num, ref _Sprite.depth.message.button.icon);
        Order(ref num, ref _Sprite.depth.message.unlock.item.bg);
        Order(ref num, ref _Sprite.depth.message.unlock.item.slot.border);
        Order(ref num, ref _Sprite.depth.message.unlock.item.slot.bg);
        Order(ref num, ref _Sprite.depth.message.unlock.item.slot.icon);
        Order(ref num, ref _Sprite.depth.message.unlock.item.slot.item);
        Order(ref num, ref _Sprite.depth.message.unlock.panel.button.bg);
        Order(ref num, ref _Sprite.depth.message.unlock.panel.button.icon);
        Order(ref num, ref _Sprite.depth.message.text.bitmap);
        Order(ref num, ref _Sprite.depth.message.text.dynamic);
        Order(ref num, ref _Sprite.depth.message.button_Close);
        // The counter is reset to the note background value, so note text is chained only from
        // note.bg and not from the message sequence above.
        num = _Sprite.depth.note.bg;
        Order(ref num, ref _Sprite.depth.note.text.bitmap);
        Order(ref num, ref _Sprite.depth.note.text.dynamic);
        // The tutorial texts likewise continue from the tutorial background value, independent of
        // the note and message chains.
        num = _Sprite.depth.tutorial.text.bg;
        Orders(ref num, ref _Sprite.depth.tutorial.text.texts);
    }

    /// <summary>
    /// The tile menu and the dressing menu each restart the counter at -1, so their values are
    /// independent of each other and of the in-game order.
    /// </summary>
    private void Menu()
    {
        Menu__Tile();
        Menu__Dressing();
    }

    private void Menu__Tile()
    {
        // Border and background take the first values, then every tile depth, and then the string
        // and cursor on top.
        int num = -1;
        Order(ref num, ref _Sprite.depth.menu.tile.border);
        Order(ref num, ref _Sprite.depth.menu.tile.bg);
        Menu__Tiles(ref num, ref _Sprite.depth.menu.tile.tiles);
        Order(ref num, ref _Sprite.depth.menu.tile.tile_String);
        Order(ref num, ref _Sprite.depth.menu.tile.cursor);
    }

    /// <summary>
    /// Unlike Gameplay, this allocates and orders a row for every tile depth index from 0 up, in
    /// index order, on the same counter. It relies on _Sprite.depth.tile.number being set by
    /// Gameplay first.
    /// </summary>
    private void Menu__Tiles(ref int I, ref int[][] Tiles)
    {
        // The ref parameter lets the fresh jagged array replace the caller's field.
        Tiles = new int[_Tile.depth.number][];
        for (int i = 0; i < Tiles.Length; i++)
        {
            Tiles[i] = new int[_Sprite.depth.tile.number[i]];
            Orders(ref I, ref Tiles[i]);
        }
    }

    private void Menu__Dressing()
    {
        // Slot border and background come first, then the single preview figure through the same
        // Player__Standard sequence the in-game players use.
        int num = -1;
        Order(ref num, ref _Sprite.depth.menu.dressing.slot.border);
        Order(ref num, ref _Sprite.depth.menu.dressing.slot.bg);
        // The preview needs the same array sizes as an in-game player before Player__Standard
        // fills it.
        Player__Container(ref _Sprite.depth.menu.player_Images);
        Player__Standard(ref num, ref _Sprite.depth.menu.player_Images);
    }

    /// <summary>
    /// Allocates every per-player array that Player__Tile and Player__Standard fill, sized from the
    /// shared part counts. Changing a count here changes how many counter values that layer takes.
    /// </summary>
    private void Player__Container(ref _Sprite.Player_Images Player_Images)
    {
        Player_Images.foot_Tile_Backs = new int[_Sprite._player_Image.number.foots];
        Player_Images.leg_Tiles = new int[_Sprite._player_Image.number.legs];
        Player_Images.foot_Tile_Fronts = new int[_Sprite._player_Image.number.foots];
        Player_Images.arm_Tiles = new int[_Sprite._player_Image.number.arms];
        Player_Images.handheld_Tiles = new int[_Sprite._player_Image.number.handhelds];
        Player_Images.handheld_Backs = new int[_Sprite._player_Image.number.handhelds];
        Player_Images.objects_Backs = new int[_Objects.sprite_Depth_Number];
        Player_Images.arm_Backs = new int[_Sprite._player_Image.number.arms];
        Player_Images.handheld_Middle_Backs = new int[_Sprite._player_Image.number.handhelds];
        Player_Images.foot_Back_Backs = new int[_Sprite._player_Image.number.foots];
        Player_Images.leg_Backs = new int[_Sprite._player_Image.number.legs];
        Player_Images.foot_Back_Fronts = new int[_Sprite._player_Image.number.foots];
        Player_Images.hair_Back_Backs = new int[_Sprite._player_Image.number.hairs];
        Player_Images.head_Backs = new int[_Sprite._player_Image.number.head];
        Player_Images.hair_Backs = new int[_Sprite._player_Image.number.hairs];
        Player_Images.hat_Lower_Backs = new int[_Sprite._player_Image.number.hats];
        Player_Images.hat_Upper_Backs = new int[_Sprite._player_Image.number.hats];
        Player_Images.eyes_Part_Backs = new int[_Sprite._player_Image.number.eyes_Parts];
        // Jagged layout: the first index is the upper-body row (uppers_1 rows) and the second is
        // the sprite part (_Dressing._body.sprite.number.upper). Player__Standard reads it as
        // [row][part].
        Player_Images.body_Upper_Backs = new int[_Sprite._player_Image.number.body.uppers_1][];
        for (int i = 0; i < Player_Images.body_Upper_Backs.Length; i++)
        {
            Player_Images.body_Upper_Backs[i] = new int[_Dressing._body.sprite.number.upper];
        }
        Player_Images.body_Lower_Backs = new int[_Sprite._player_Image.number.body.lowers];
        Player_Images.foot_Middle_Backs = new int[_Sprite._player_Image.number.foots];
        Player_Images.leg_Middles = new int[_Sprite._player_Image.number.legs];
        Player_Images.foot_Middle_Fronts = new int[_Sprite._player_Image.number.foots];
        Player_Images.objects_Middle_Backs = new int[_Objects.sprite_Depth_Number];
        Player_Images.body_Lower_Fronts = new int[_Sprite._player_Image.number.body.lowers];
        Player_Images.body_Upper_Fronts = new int[_Sprite._player_Image.number.body.uppers_1][];
        for (int j = 0; j < Player_Images.body_Upper_Fronts.Length; j++)
        {
            Player_Images.body_Upper_Fronts[j] = new int[_Dressing._body.sprite.number.upper];
        }
        Player_Images.arm_Middles = new int[_Sprite._player_Image.number.arms];
        Player_Images.handheld_Middle_Middles = new int[_Sprite._player_Image.number.handhelds];
        Player_Images.foot_Front_Backs = new int[_Sprite._player_Image.number.foots];
        Player_Images.leg_Fronts = new int[_Sprite._player_Image.number.legs];
        Player_Images.foot_Front_Fronts = new int[_Sprite._player_Image.number.foots];
        Player_Images.head_Fronts = new int[_Sprite._player_Image.number.head];
        Player_Images.hair_Middles = new int[_Sprite._player_Image.number.hairs];
        Player_Images.handheld_Middle_Fronts = new int[_Sprite._player_Image.number.handhelds];
        Player_Images.objects_Middle_Fronts = new int[_Objects.sprite_Depth_Number];
        Player_Images.arm_Fronts = new int[_Sprite._player_Image.number.arms];
        Player_Images.hat_Lower_Fronts = new int[_Sprite._player_Image.number.hats];
        Player_Images.hat_Upper_Fronts = new int[_Sprite._player_Image.number.hats];
        Player_Images.hair_Fronts = new int[_Sprite._player_Image.number.hairs];
        Player_Images.eyes_Part_Fronts = new int[_Sprite._player_Image.number.eyes_Parts];
        Player_Images.handheld_Fronts = new int[_Sprite._player_Image.number.handhelds];
        Player_Images.objects_Fronts = new int[_Objects.sprite_Depth_Number];
    }

    /// <summary>
    /// Orders the five tile-related part groups on the caller's counter, from foot backs through
    /// handheld tiles.
    /// </summary>
    private void Player__Tile(ref int I, ref _Sprite.Player_Images Player_Images)
    {
        Orders(ref I, ref Player_Images.foot_Tile_Backs);
        Orders(ref I, ref Player_Images.leg_Tiles);
        Orders(ref I, ref Player_Images.foot_Tile_Fronts);
        Orders(ref I, ref Player_Images.arm_Tiles);
        Orders(ref I, ref Player_Images.handheld_Tiles);
    }

    /// <summary>
    /// Orders the whole standard figure on the caller's counter, from handhelds behind through
    /// body, face, hair and hats to front objects. Single fields go through Order and part groups
    /// through Orders.
    /// </summary>
    private void Player__Standard(ref int I, ref _Sprite.Player_Images Player_Images)
    {
        Orders(ref I, ref Player_Images.handheld_Backs);
        Order(ref I, ref Player_Images.plus_Back);
        Order(ref I, ref Player_Images.hat_Trilinear_Back);
        Orders(ref I, ref Player_Images.objects_Backs);
        Order(ref I, ref Player_Images.body_Back_Back);
        Orders(ref I, ref Player_Images.hair_Back_Backs);
        Orders(ref I, ref Player_Images.arm_Backs);
        Orders(ref I, ref Player_Images.handheld_Middle_Backs);
        Orders(ref I, ref Player_Images.foot_Back_Backs);
        Orders(ref I, ref Player_Images.leg_Backs);
        Orders(ref I, ref Player_Images.foot_Back_Fronts);
        Order(ref I, ref Player_Images.neck);
        Order(ref I, ref Player_Images.plus_Body);
        Orders(ref I, ref Player_Images.head_Backs);
        Order(ref I, ref Player_Images.face_Back_Back.mouth);
        Order(ref I, ref Player_Images.face_Back_Back.nose);
        Order(ref I, ref Player_Images.face_Back_Back.eyes_Plus);
        Order(ref I, ref Player_Images.face_Back_Back.eye_Socket);
        Order(ref I, ref Player_Images.face_Back_Back.eyeball);
        Order(ref I, ref Player_Images.face_Back_Back.beard);
        Order(ref I, ref Player_Images.face_Plus_Lower_Back_Back);
        Order(ref I, ref Player_Images.face_Plus_Upper_Back_Back);
        Orders(ref I, ref Player_Images.hair_Backs);
        // Lower and upper hats are interleaved per index. With 2 hats the sequence is lower[0],
        // upper[0], lower[1], upper[1]. The upper array has the same hats length as the lower one.
        for (int i = 0; i < Player_Images.hat_Lower_Backs.Length; i++)
        {
            Order(ref I, ref Player_Images.hat_Lower_Backs[i]);
            Order(ref I, ref Player_Images.hat_Upper_Backs[i]);
        }
        Order(ref I, ref Player_Images.face_Back_Front.mouth);
        Order(ref I, ref Player_Images.face_Back_Front.nose);
        Order(ref I, ref Player_Images.face_Back_Front.eyes_Plus);
        Order(ref I, ref Player_Images.face_Back_Front.eye_Socket);
        Order(ref I, ref Player_Images.face_Back_Front.eyeball);
        Order(ref I, ref Player_Images.face_Back_Front.beard);
        Orders(ref I, ref Player_Images.eyes_Part_Backs);
        Order(ref I, ref Player_Images.face_Plus_Lower_Back_Front);
        Order(ref I, ref Player_Images.face_Plus_Upper_Back_Front);
        Order(ref I, ref Player_Images.brow_Back);
        Order(ref I, ref Player_Images.body_Back_Middle);
        // The outer loop runs over sprite parts and the inner loop over rows from last to first.
        // With 2 rows and 3 parts the order is [1][0], [0][0], [1][1], [0][1], [1][2], [0][2].
        for (int j = 0; j < _Dressing._body.sprite.number.upper; j++)
        {
            for (int num = Player_Images.body_Upper_Backs.Length - 1; num >= 0; num--)
            {
                Order(ref I, ref Player_Images.body_Upper_Backs[num][j]);
            }
        }
        Orders(ref I, ref Player_Images.body_Lower_Backs);
        Orders(ref I, ref Player_Images.foot_Middle_Backs);
        Orders(ref I, ref Player_Images.leg_Middles);
        Orders(ref I, ref Player_Images.foot_Middle_Fronts);
        Orders(ref I, ref Player_Images.objects_Middle_Backs);
        Orders(ref I, ref Player_Images.handheld_Middle_Backs);
        Order(ref I, ref Player_Images.body_Back_Front);
        Orders(ref I, ref Player_Images.body_Lower_Fronts);
        // Front upper-body slots use the same part-then-reversed-row walk as the back slots, after
        // the lower fronts.
        for (int k = 0; k < _Dressing._body.sprite.number.upper; k++)
        {
            for (int num2 = Player_Images.body_Upper_Fronts.Length - 1; num2 >= 0; num2--)
            {
                Order(ref I, ref Player_Images.body_Upper_Fronts[num2][k]);
            }
        }
        Orders(ref I, ref Player_Images.arm_Middles);
        Orders(ref I, ref Player_Images.handheld_Middle_Middles);
        Orders(ref I, ref Player_Images.foot_Front_Backs);
        Orders(ref I, ref Player_Images.leg_Fronts);
        Orders(ref I, ref Player_Images.foot_Front_Fronts);
        Orders(ref I, ref Player_Images.head_Fronts);
        Order(ref I, ref Player_Images.face_Middle_1.mouth);
        Order(ref I, ref Player_Images.face_Middle_1.nose);
        Order(ref I, ref Player_Images.face_Middle_1.eyes_Plus);
        Order(ref I, ref Player_Images.face_Middle_1.eye_Socket);
        Order(ref I, ref Player_Images.face_Middle_1.eyeball);
        // Indices 0 to 7 are addressed directly, so number.hairs must be at least 8 or this throws
        // IndexOutOfRangeException. Any hair_Middles entry past 7 is not handed the counter here.
        Order(ref I, ref Player_Images.hair_Middles[0]);
        Order(ref I, ref Player_Images.hair_Middles[1]);
        Order(ref I, ref Player_Images.hair_Middles[2]);
        Order(ref I, ref Player_Images.hair_Middles[3]);
        Order(ref I, ref Player_Images.hair_Middles[4]);
        Order(ref I, ref Player_Images.hair_Middles[5]);
        Order(ref I, ref Player_Images.hair_Middles[6]);
        Order(ref I, ref Player_Images.hair_Middles[7]);
        Orders(ref I, ref Player_Images.handheld_Middle_Fronts);
        Orders(ref I, ref Player_Images.objects_Middle_Fronts);
        Orders(ref I, ref Player_Images.arm_Fronts);
        Order(ref I, ref Player_Images.face_Middle_2.beard);
        // Front hats repeat the lower/upper interleave, after the front arms and the beard.
        for (int l = 0; l < Player_Images.hat_Lower_Fronts.Length; l++)
        {
            Order(ref I, ref Player_Images.hat_Lower_Fronts[l]);
            Order(ref I, ref Player_Images.hat_Upper_Fronts[l]);
        }
        Order(ref I, ref Player_Images.face_Plus_Lower_Front_Back);
        Order(ref I, ref Player_Images.face_Plus_Upper_Front_Back);
        Orders(ref I, ref Player_Images.hair_Fronts);
        Order(ref I, ref Player_Images.face_Front.mouth);
        Order(ref I, ref Player_Images.face_Front.nose);
        Order(ref I, ref Player_Images.face_Front.eyes_Plus);
        Order(ref I, ref Player_Images.face_Front.eye_Socket);
        Order(ref I, ref Player_Images.face_Front.eyeball);
        Order(ref I, ref Player_Images.face_Front.beard);
        Orders(ref I, ref Player_Images.eyes_Part_Fronts);
        Order(ref I, ref Player_Images.face_Plus_Lower_Front_Front);
        Order(ref I, ref Player_Images.face_Plus_Upper_Front_Front);
        Order(ref I, ref Player_Images.brow_Front);
        Order(ref I, ref Player_Images.hat_Trilinear_Front);
        Orders(ref I, ref Player_Images.handheld_Fronts);
        Order(ref I, ref Player_Images.plus_Front);
        Orders(ref I, ref Player_Images.objects_Fronts);
    }
}
