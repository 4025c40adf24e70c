/// <summary>
/// Holds the fixed sprite names of the combined flower and rose tiles, one read-only string per
/// nested class.
/// </summary>
public class Tile_Sprite__Combine : MyBehaviour
{
    public _Flower _flower = new _Flower();
    public _Rose _rose = new _Rose();

    public class _Flower
    {
        public readonly string sprite_Name = "Tile_Combine_Flower";
    }

    public class _Rose
    {
        public readonly string sprite_Name = "Tile_Combine_Rose";
    }
}
