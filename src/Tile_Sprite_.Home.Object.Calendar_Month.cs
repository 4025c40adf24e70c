public partial class Tile_Sprite__Home__Object
{
  /// <summary>
  /// Month ids are matched as one range from blue_B to pink.
  /// </summary>
  public bool Term__Calendar__Month(int Id)
  {
    if (Id.Inside_Equal(_Tile.id.home._object.calendar.month.blue_B, _Tile.id.home._object.calendar.month.pink)) return true;

    return false;
  }
  public void Calendar__Month(int Id)
  {
    // Two sprites from the month sheet: sprite 0 takes the per-variant tint below, and sprite 1
    // stays white.
    ts.Sprite_Multi(Id, 2, _calendar_Month.sprite_Name, 0);

    if (Id == _Tile.id.home._object.calendar.month.blue_B)
      ts._Sprite_Color(_Palette._blue.b._3, 0);
    else if (Id == _Tile.id.home._object.calendar.month.red)
      ts._Sprite_Color(_Palette._red._3, 0);
    else if (Id == _Tile.id.home._object.calendar.month.green_B)
      ts._Sprite_Color(_Palette._green.b._3_5, 0);
    else if (Id == _Tile.id.home._object.calendar.month.pink)
      ts._Sprite_Color(_Palette._pink.b._2, 0);

    ts._Sprite_Color(_Palette.white, 1);
  }
}
