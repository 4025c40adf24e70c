/// <summary>
/// Tells whether a tile id is a flower or a rose. Each single-group test compares the id with every
/// colour id of the group it is given, and Term__Flowers chains the single, step_1 and step_2
/// flower groups with the rose group.
/// </summary>
public class Tile_Sprite__Common : MyBehaviour
{
    public bool Term__Flower(int Id, _Tile.Id.Nature.Object.Flower_ Flower)
    {
        if (Id == Flower.yellow ||
            Id == Flower.white ||
            Id == Flower.red ||
            Id == Flower.green ||
            Id == Flower.blue)
        {
            return true;
        }

        return false;
    }

    public bool Term__Rose(int Id, _Tile.Id.Nature.Object.Rose_ Rose)
    {
        if (Id == Rose.red ||
            Id == Rose.pink ||
            Id == Rose.yellow ||
            Id == Rose.white)
        {
            return true;
        }

        return false;
    }

    public bool Term__Flowers(int Id, _Tile.Id.Nature.Object.Flowers_ Flowers)
    {
        // Stops at the first group that matches.
        if (Term__Flower(Id, Flowers.single) ||
            Term__Flower(Id, Flowers.step_1) ||
            Term__Flower(Id, Flowers.step_2) ||
            Term__Rose(Id, Flowers.rose))
        {
            return true;
        }

        return false;
    }
}
