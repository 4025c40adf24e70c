public partial class Tile_Sprite__Home__Object
{
  /// <summary>
  /// Tissue box ids are matched as one range from red to white.
  /// </summary>
  public bool Term__Tissue_Box(int Id)
  {
    if (Id.Inside_Equal(_Tile.id.home._object.tissue_Box.red, _Tile.id.home._object.tissue_Box.white)) return true;

    return false;
  }
  public void Tissue_Box(int Id)
  {
    // Three sprites from the tissue box sheet; sprite 0 is tinted white and sprite 1 receives the
    // variant's colour pair.
    ts.Sprite_Multi(Id, 3, _tissue_Box.sprite_Name, 0);

    int sprite__Index = 0;

    ts._Sprite_Color(_Palette.white, sprite__Index);
    sprite__Index++;

    // Each colour variant passes a higher step then a lower step of its own palette, for example
    // red uses _1_75 and _0_75. The white box instead passes grey._15 first and plain white
    // second.
    if (Id == _Tile.id.home._object.tissue_Box.red)
      ts._Sprite_Color(_Palette._red._1_75, _Palette._red._0_75, sprite__Index);
    else if (Id == _Tile.id.home._object.tissue_Box.orange_B)
      ts._Sprite_Color(_Palette._orange.b._2_25, _Palette._orange.b._1, sprite__Index);
    else if (Id == _Tile.id.home._object.tissue_Box.green_A)
      ts._Sprite_Color(_Palette._green.a._2_5, _Palette._green.a._1, sprite__Index);
    else if (Id == _Tile.id.home._object.tissue_Box.blue_A)
      ts._Sprite_Color(_Palette._blue.a._1_75, _Palette._blue.a._0_75, sprite__Index);
    else if (Id == _Tile.id.home._object.tissue_Box.purple_B)
      ts._Sprite_Color(_Palette._purple.b._1_75, _Palette._purple.b._0_5, sprite__Index);
    else if (Id == _Tile.id.home._object.tissue_Box.pink_A)
      ts._Sprite_Color(_Palette._pink.a._1_5, _Palette._pink.a._0_5, sprite__Index);
    else if (Id == _Tile.id.home._object.tissue_Box.brown_B)
      ts._Sprite_Color(_Palette._brown.b._2, _Palette._brown.b._0_75, sprite__Index);
    else if (Id == _Tile.id.home._object.tissue_Box.black)
      ts._Sprite_Color(_Palette._grey._85, _Palette._grey._65, sprite__Index);
    else if (Id == _Tile.id.home._object.tissue_Box.white)
      ts._Sprite_Color(_Palette._grey._15, _Palette.white, sprite__Index);
  }
}
