/// <summary>
/// Tells whether a tile id is a coloured square by testing it with Inside_Equal against the red
/// square and light purple square ids.
/// </summary>
public class Tile_Sprite__Color : MyBehaviour
{
    #region Main

    // Tile_Sprite__Color
    public Tile_Sprite__Color ()
    {
    }
    #endregion

    #region Term

    // Term__Square
    public bool Term__Square (int Id)
    {
        // Term
        if (Id.Inside_Equal (_Tile.id.color.square.red._1, _Tile.id.color.square.light.purple))
        {
            return true;
        }

        // Return
        return false;
    }
    #endregion
}
