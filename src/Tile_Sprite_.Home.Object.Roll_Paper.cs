public partial class Tile_Sprite__Home__Object
{
  public bool Term__Roll_Paper(int Id)
  {
    // Matches the right-facing id and the left id stored under hide.
    if (Id == _Tile.id.home._object.roll_Paper.right || Id == _Tile.id.home._object.hide.roll_Paper.left) return true;

    return false;
  }
}
