/*
 * Builds the sprites for bicycles, motorcycles and cars. Each Term_ predicate accepts an id range,
 * and its builder sets the layers on ts, adds any per-variant name suffix before refreshing, and
 * then sets colours chosen from the Id. The three builders share no state apart from ts.
 */
using UnityEngine;

using _Random = UnityEngine.Random;
using static MyExtension;

public class Tile_Sprite__Vehicle : MyBehaviour
{
    /// <summary>
    /// mag and ts follow the same pattern as in the street tiles. ts receives every layer, suffix
    /// and colour call.
    /// </summary>
    public Manager    mag;
    public Tile_Sprite__Manager ts;
    //Bicycle
    public class _Bicycle
    {
        public readonly string sprite_Name = "Objects_Slot_Bicycle";
    }
    public _Bicycle _bicycle = new _Bicycle();

    //Motorcycle
    public class _Motorcycle 
    {
        public readonly string sprite_Name = "Objects_Slot_Motorcycle";
    }
    public _Motorcycle _motorcycle = new _Motorcycle();

    //Car
    public class _Car 
    {
        public readonly string sprite_Name = "Objects_Slot_Car";
    }
    public _Car _car = new _Car();

    //Bicycle
    public bool Term_Bicycle(int Id)
    {
        // Bicycle ids are bounded by red and black.
        if (Inside_Equal(Id, _Tile.id.vehicle.bicycle.red, _Tile.id.vehicle.bicycle.black))
            return true;

        return false;
    }
    public void Bicycle(int Id)
    {
        // There are four layers, reset with the extra true flag. Only the golden bicycle gets
        // str_Yellow on layer 2, and it is added before _Sprites_Refresh.
        ts.Tile_Reset_Multi(Id, 4, _bicycle.sprite_Name, true);

        if (Id == _Tile.id.vehicle.bicycle.golden)
            ts._String_Add(str_Yellow, 2);

        ts._Sprites_Refresh();

        // A white colour call comes first. The Id chain below then goes through Bicycle_Color with
        // index 1.
        ts._Sprite_Color(_Palette.white);

        if (Id == _Tile.id.vehicle.bicycle.red)
            Bicycle_Color(_Palette.red, _Palette._grey._85, _Palette._grey._85);

        else if (Id == _Tile.id.vehicle.bicycle.orange_B)
            Bicycle_Color(_Palette._orange.b._3, _Palette._grey._85, _Palette._grey._85);
        else if (Id == _Tile.id.vehicle.bicycle.blue_B)
            Bicycle_Color(_Palette._blue.b._3, _Palette._grey._85, _Palette._grey._85);
        else if (Id == _Tile.id.vehicle.bicycle.yellow)
            Bicycle_Color(_Palette._yellow._3, _Palette._grey._85, _Palette._grey._85);

        else if (Id == _Tile.id.vehicle.bicycle.green_Light)
            Bicycle_Color(_Palette._green.light, _Palette._grey._85, _Palette._grey._85);
        else if (Id == _Tile.id.vehicle.bicycle.blue_Light)
            Bicycle_Color(_Palette._blue.light, _Palette._grey._85, _Palette._grey._85);
        else if (Id == _Tile.id.vehicle.bicycle.purple_B)
            Bicycle_Color(_Palette._purple.b._2, _Palette._purple.b._2_5, _Palette._grey._85);
        else if (Id == _Tile.id.vehicle.bicycle.pink_A)
            Bicycle_Color(_Palette._pink.a._2, _Palette._pink.a._1, _Palette._purple.b._2);

        else if (Id == _Tile.id.vehicle.bicycle.white)
            Bicycle_Color(_Palette._grey._15, _Palette.white, _Palette._grey._85);
        else if (Id == _Tile.id.vehicle.bicycle.golden)
            Bicycle_Color(_Palette.white, _Palette._orange.b._2, _Palette._grey._85);
        else if (Id == _Tile.id.vehicle.bicycle.black)
            Bicycle_Color(_Palette._grey._80, _Palette._grey._85, _Palette._grey._85);
    }
    /// <summary>
    /// The first two arguments are swapped. Bicycle_Color(red, grey 85, grey 85) calls
    /// _Sprite_Color(grey 85, red, grey 85, 1), so Color_1 lands in the second position.
    /// </summary>
    void Bicycle_Color(Color Color_1, Color Color_2, Color Color_3)
    {
        ts._Sprite_Color(Color_2, Color_1, Color_3, 1);
    }

    //Motorcycle
    public bool Term_Motorcycle(int Id)
    {
        if (Inside_Equal(Id, _Tile.id.vehicle.motorcycle.red, _Tile.id.vehicle.motorcycle.black))
            return true;

        return false;
    }
    public void Motorcycle(int Id)
    {
        ts.Tile_Reset_Multi(Id, 4, _motorcycle.sprite_Name, true);

        // Index is reused for the layer positions. Layer 2 gets str_Standard, or str_Black for the
        // black motorcycle. Layer 3 then gets str_Yellow, or str_Red for the black motorcycle.
        int Index = 2;
        if (Id != _Tile.id.vehicle.motorcycle.black)
            ts._String_Add(str_Standard, Index);
        else
            ts._String_Add(str_Black, Index);

        Set(ref Index, 3);
        if (Id != _Tile.id.vehicle.motorcycle.black)
            ts._String_Add(str_Yellow, Index);
        else
            ts._String_Add(str_Red, Index);

        ts._Sprites_Refresh();

        if (Id == _Tile.id.vehicle.motorcycle.red)
            ts._Sprite_Color(_Palette._red._4, _Palette.red);
        else if (Id == _Tile.id.vehicle.motorcycle.orange_A)
            ts._Sprite_Color(_Palette._orange.a._4, _Palette._orange.a._3);
        else if (Id == _Tile.id.vehicle.motorcycle.yellow)
            ts._Sprite_Color(_Palette._orange.b._3, _Palette._yellow._3);
        else if (Id == _Tile.id.vehicle.motorcycle.green_B)
            ts._Sprite_Color(_Palette._green.b._4, _Palette._green.b._3);
        else if (Id == _Tile.id.vehicle.motorcycle.blue_B)
            ts._Sprite_Color(_Palette._blue.b._4, _Palette._blue.b._2_75);
        else if (Id == _Tile.id.vehicle.motorcycle.purple_B)
            ts._Sprite_Color(_Palette._purple.b._3, _Palette._purple.b._2);
        else if (Id == _Tile.id.vehicle.motorcycle.pink_A)
            ts._Sprite_Color(_Palette._pink.a._3, _Palette._pink.a._2);

        else if (Id == _Tile.id.vehicle.motorcycle.white)
            ts._Sprite_Color(_Palette._grey._40, _Palette.white);
        else if (Id == _Tile.id.vehicle.motorcycle.black)
            ts._Sprite_Color(_Palette._grey._95, _Palette._grey._85);

        // Index is set back to 2 so that _Sprites_Color applies white at that index after the pair
        // chosen by the Id.
        Set(ref Index, 2);
        ts._Sprites_Color(_Palette.white, Index);
    }

    //Car
    public bool Term_Car(int Id)
    {
        // Car ids are bounded by red and pink_A. The chain colours red, blue_B, green_B and
        // pink_A.
        if (Inside_Equal(Id, _Tile.id.vehicle.car.red, _Tile.id.vehicle.car.pink_A))
            return true;

        return false;
    }
    public void Car(int Id)
    {
        // There are four layers. The Id picks three shades of one hue in falling palette steps,
        // such as red 4, 3 and 2, and layer 3 ends white.
        ts.Sprite_Multi(Id, 4, _car.sprite_Name);

        if (Id == _Tile.id.vehicle.car.red)
            ts._Sprite_Color(_Palette._red._4, _Palette._red._3, _Palette._red._2);
        else if (Id == _Tile.id.vehicle.car.blue_B)
            ts._Sprite_Color(_Palette._blue.b._4, _Palette._blue.b._3, _Palette._blue.b._2);
        else if (Id == _Tile.id.vehicle.car.green_B)
            ts._Sprite_Color(_Palette._green.b._4, _Palette._green.b._3, _Palette._green.b._2);
        else if (Id == _Tile.id.vehicle.car.pink_A)
            ts._Sprite_Color(_Palette._pink.a._3, _Palette._pink.a._2, _Palette._pink.a._1);

        ts._Sprite_Color(_Palette.white, 3);
    }
}
