/// <summary>
/// Groups the tile, objects and handheld special-state helpers; Init initializes tile and objects
/// but not handheld.
/// </summary>
public class Character__State__Special : MyBehaviour
{
    //  --  Methods  ----------------------------------------------------------------------------------------------------------//
    //  --  Etc.  -------------------------------------------------------------------------------------------------------------//
    public Character__State__Special__Tile tile;
    public Character__State__Special__Objects objects;
    public Character__State__Special__Handheld handheld;

    public void Init()
    {
        tile.Init();
        objects.Init();
    }
}
