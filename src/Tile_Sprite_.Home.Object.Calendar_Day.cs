public partial class Tile_Sprite__Home__Object
{
  public bool Term__Calendar__Day(int Id)
  {
    // Calendar day ids are matched as one range from chinese_Red to black_Red.
    if (Id.Inside_Equal(_Tile.id.home._object.calendar.day.chinese_Red, _Tile.id.home._object.calendar.day.black_Red)) return true;

    return false;
  }
  public void Calendar__Day(int Id)
  {
    // Three sprites: sprite 0 takes the page name chosen below, and sprites 1 and 2 take the
    // number sheet name.
    ts.Tile_Reset_Multi(Id, 3, string.Empty);

    if (Id == _Tile.id.home._object.calendar.day.chinese_Red) ts._Set_Sprite_Name(_calendar_Day.sprite_Name.chinese_Red);
    else if (Id == _Tile.id.home._object.calendar.day.chinese_Blue) ts._Set_Sprite_Name(_calendar_Day.sprite_Name.chinese_Blue);
    else if (Id == _Tile.id.home._object.calendar.day.black_Red) ts._Set_Sprite_Name(_calendar_Day.sprite_Name.black_Red);

    ts._Sets_Sprite_Name(_calendar_Day.sprite_Name.number, 1, 2);

    // The global day is clamped into 1..31, so 0 becomes 1 and 40 becomes 31.
    int Day = Global.calendar.day;
    if (Day < 1)
      One(ref Day);
    else if (Day > 31)
      Set(ref Day, 31);

    int sprite__Index = 1;

    string String = Day.ToString();
    // A two-digit day puts one piece of its string on each number sprite, shifting sprite 1 by -x
    // and sprite 2 by +x, with both moved by y.
    if (String.Length >= 2)
    {
      string String_Sub_1 = string.Empty, String_Sub_2 = string.Empty;

      One(ref sprite__Index);
      Term_String_Get_Length(ref String_Sub_1, ref String, sprite__Index);
      Term_String_Get_Length(ref String_Sub_2, ref String, sprite__Index);
      ts._String_Add(str_Underline + String_Sub_1, sprite__Index);
      sprite__Index++;
      ts._String_Add(str_Underline + String_Sub_2, sprite__Index);

      One(ref sprite__Index);
      PosAdd(ts.tp.objs[sprite__Index], _calendar_Day.number.position.x.Opposite(), _calendar_Day.number.position.y);
      sprite__Index++;
      PosAdd(ts.tp.objs[sprite__Index], _calendar_Day.number.position.x, _calendar_Day.number.position.y);
    }
    else
    {
      // A one-digit day writes only to sprite 2, which is moved on y alone.
      string String_Sub = string.Empty;

      One(ref sprite__Index);
      Term_String_Get_Length(ref String_Sub, ref String, sprite__Index);
      sprite__Index++;
      ts._String_Add(str_Underline + String_Sub, sprite__Index);

      PosAddY(ts.tp.objs[sprite__Index], _calendar_Day.number.position.y);
    }

    ts._Sprites_Refresh();

    // Both number sprites are sized to 3 by 5 after the refresh has loaded them.
    ts._Sprites_Size(_calendar_Day.number.sprite.width, _calendar_Day.number.sprite.height, 1, 2);

    One(ref sprite__Index);

    ts._Sprite_Color(_Palette._green.b._4, _Palette._green.b._4, sprite__Index);
    // Number colour follows the page: green.b._4 for chinese_Red, grey._95 for chinese_Blue, white
    // for black_Red.
    if (Id == _Tile.id.home._object.calendar.day.chinese_Red)
      ts._Sprite_Color(_Palette._green.b._4, _Palette._green.b._4, sprite__Index);
    else if (Id == _Tile.id.home._object.calendar.day.chinese_Blue)
      ts._Sprite_Color(_Palette._grey._95, _Palette._grey._95, sprite__Index);
    else if (Id == _Tile.id.home._object.calendar.day.black_Red)
      ts._Sprite_Color(_Palette.white, _Palette.white, sprite__Index);
  }
}
