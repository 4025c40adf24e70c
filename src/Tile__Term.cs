/*
 * Answers yes/no questions about a tile id. It uses four kinds of test: range checks against
 * _Tile.slot_Types, exact matches on listed ids, category checks delegated to mag.tile_Sprite
 * helpers, and flag lookups in each tile's interacts array in _Tile.tiles. Apart from the mag
 * reference the class holds no state, so the methods can be called in any order. The Interact
 * methods and Light index _Tile.tiles with Id, which must be a valid tile index.
 */
using UnityEngine;
using Photon;

public class Tile__Term : MyBehaviour
{
	public Manager mag;

    public bool Id__Empty(int Id)
    {
		if (Id == _Tile.id.empty)
            return true;

        return false;
    }

    /// <summary>
    /// True when Id lies within the animal slot type's start and end, as tested by Inside_Equal.
    /// </summary>
    public bool Id__Animal(int Id)
    {
        if (Id.Inside_Equal(_Tile.slot_Types[_Tile.slot_Type.nature.animal].slot.start,
                          _Tile.slot_Types[_Tile.slot_Type.nature.animal].slot.end))
            return true;

        return false;
    }

    /// <summary>
    /// The nature and village checks run for every id. The home, drink and stage checks form an
    /// else-if chain chosen by Term_Slot_Type_All, so at most one category's helpers run. An id in
    /// none of these categories returns false.
    /// </summary>
    public bool Id__Pick__Handheld_Up__Skip_Record(int Id)
    {
        // Nature
        if (mag.tile_Sprite._nature_Object.Term__Feces__Combine(Id) == true)
            return true;
        
        // Village
        if (mag.tile_Sprite._village.Term__Torch(Id) == true)
            return true;

        // Home
        // Kitchen
        if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.kitchen) == true)
        {
            if (mag.tile_Sprite._home_Kitchen.Term__Broom(Id) == true)
                return true;
        }

		// Entrance
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.entrance) == true)
		{
			if (mag.tile_Sprite._home_Entrance.Term__Umberlla(Id) == true ||
                mag.tile_Sprite._home_Entrance.Term__Umberlla__Rack__Combine(Id) == true)
				return true;
		}

		// Garden
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.garden) == true)
		{
			if (mag.tile_Sprite._home_Garden.Term__Potting(Id) == true ||
				mag.tile_Sprite._home_Garden.Term__Watering_Can(Id) == true)
				return true;
		}


		// Drink
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.drink) == true)
		{
			if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine(Id) == true ||
				mag.tile_Sprite._drink.Term_Cup_Tea_Combine(Id) == true ||
				mag.tile_Sprite._drink.Term_Cup_Eastern_Combine(Id) == true ||
				mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine(Id) == true ||
				mag.tile_Sprite._drink.Term_Cup_Beer_Combine(Id) == true ||
				mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine(Id) == true ||
				mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine(Id) == true ||
				mag.tile_Sprite._drink.Term_Bottle_Combine(Id) == true)
				return true;

        }
		// Stage
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.stage) == true)
		{
			if (mag.tile_Sprite._stage.Term_Trumpet(Id) == true ||
                mag.tile_Sprite._stage.Term_Trumpet_Stand_Joint(Id) == true)
				return true;
		}

		return false;
    }

    /// <summary>
    /// A drink is either in the drink slot range or one of the hidden variants that Id__Drink__Hide
    /// matches one by one.
    /// </summary>
    public bool Id__Drink(int Id)
    {
        if (Id.Inside_Equal(_Tile.slot_Types[_Tile.slot_Type.drink].slot.start,
                          _Tile.slot_Types[_Tile.slot_Type.drink].slot.end) ||
            Id__Drink__Hide(Id) == true)
            return true;

        return false;
    }

    /// <summary>
    /// Only the listed exact ids match; any other id returns false here.
    /// </summary>
    private bool Id__Drink__Hide(int Id)
    {
        // Mug
        if (Id == _Tile.id.drink.hide.cup.mug.white.left ||
            Id == _Tile.id.drink.hide.cup.mug.white.hot_Left ||
        
        // Tea
		    Id == _Tile.id.drink.hide.cup.tea.white.left ||
			Id == _Tile.id.drink.hide.cup.tea.white.hot_Left ||

        // Beer
            Id == _Tile.id.drink.hide.cup.beer.left ||

	    // Milk
            Id == _Tile.id.drink.hide.carton.rectangle.milk.right ||

	    // Lemon_Tea
		    Id == _Tile.id.drink.hide.carton.rectangle.lemon_Tea.right)
            return true;

        return false;
    }

	/// <summary>
	/// The checks run in order and the first match returns true.
	/// </summary>
	public bool Id__Covered(int Id)
	{
		// Liquid
		if (mag.tile_Sprite._nature_Element.Term__Liquid(Id) == true)
            return true;

		// Village
		if (mag.tile_Sprite._village.Term__Brick__Standard(Id) == true)
			return true;

		if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.wallpaper) == true)
			return true;

		if (mag.tile_Sprite._home_Window.Term__Window(Id) == true ||
		    mag.tile_Sprite._home_Window.Term__Glass__Border__Plane(Id) == true)
			return true;

		if (mag.tile_Sprite._home_Curtain.Term__Curtain__Open(Id) == true ||
		    mag.tile_Sprite._home_Curtain.Term__Curtain__Close__Full(Id) == true)
			return true;

		if (mag.tile_Sprite._japanese_Frame.Term__Dojo(Id) == true)
			return true;

		if (mag.tile_Sprite._block.Term_Cube(Id) == true)
			return true;

		return false;
	}

	/// <summary>
	/// Lava is only checked when the water flag is false.
	/// </summary>
	public bool Interact__Liquid(int Id)
	{
		if (Interact__Water(Id) == true ||
            Interact__Lava(Id) == true)
            return true;

        return false;
	}

	/// <summary>
	/// The interacts lookup needs both Id and the _Tile.interact index in range of their arrays.
	/// </summary>
	public bool Interact__Water(int Id)
	{
		return _Tile.tiles[Id].interacts[_Tile.interact.liquid.water];
	}

	public bool Interact__Lava(int Id)
	{
		return _Tile.tiles[Id].interacts[_Tile.interact.liquid.lava];
	}

    public bool Interact__Explode(int Id)
    {
		return _Tile.tiles[Id].interacts[_Tile.interact.explode];
    }

	public bool Interact__Pick(int Id)
	{
		return _Tile.tiles[Id].interacts[_Tile.interact.pick.standard];
	}

	public bool Interact__Pick__Change(int Id)
	{
		return _Tile.tiles[Id].interacts[_Tile.interact.pick.change];
	}

	public bool Interact__Food(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.food];
    }

    public bool Interact__Kiss(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.kiss];
    }

    public bool Interact__Stair(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.stair];
    }

    public bool Interact__Climb(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.climb];
    }

    /// <summary>
    /// Any one of left, right or front sitting is enough; Interact__Sit__All needs all three, and
    /// Interact__Sit__Front only front.
    /// </summary>
    public bool Interact__Sit(int Id)
    {
        if (_Tile.tiles[Id].interacts[_Tile.interact.sit.left] == true ||
            _Tile.tiles[Id].interacts[_Tile.interact.sit.right] == true ||
            _Tile.tiles[Id].interacts[_Tile.interact.sit.front] == true)
            return true;

        return false;
    }

	public bool Interact__Sit__Front(int Id)
	{
		if (_Tile.tiles[Id].interacts[_Tile.interact.sit.front] == true)
			return true;

		return false;
	}

	public bool Interact__Sit__All(int Id)
	{
		if (_Tile.tiles[Id].interacts[_Tile.interact.sit.left] == true &&
		    _Tile.tiles[Id].interacts[_Tile.interact.sit.right] == true &&
		    _Tile.tiles[Id].interacts[_Tile.interact.sit.front] == true)
			return true;

		return false;
	}

    public bool Interact__Sit__Change_Direction(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.sit.change_Direction];
    }

    public bool Interact__Kneel(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.kneel];
    }

    /// <summary>
    /// As with sitting, any one direction is enough.
    /// </summary>
    public bool Interact__Sleep(int Id)
    {
        if (_Tile.tiles[Id].interacts[_Tile.interact.sleep.left] == true ||
            _Tile.tiles[Id].interacts[_Tile.interact.sleep.right] == true ||
            _Tile.tiles[Id].interacts[_Tile.interact.sleep.front] == true)
            return true;

        return false;
    }

    public bool Interact__Defecate(int Id)
    {
        if (_Tile.tiles[Id].interacts[_Tile.interact.defecate.right] == true ||
            _Tile.tiles[Id].interacts[_Tile.interact.defecate.left] == true ||
            _Tile.tiles[Id].interacts[_Tile.interact.defecate.front] == true)
            return true;

        return false;
    }

	public bool Interact__Defecate__Front(int Id)
	{
		if (_Tile.tiles[Id].interacts[_Tile.interact.defecate.front] == true)
			return true;

		return false;
	}

	/// <summary>
	/// Unlike Interact__Defecate, all three directions must be set.
	/// </summary>
	public bool Interact__Defecate__All(int Id)
	{
		if (_Tile.tiles[Id].interacts[_Tile.interact.defecate.right] == true &&
		    _Tile.tiles[Id].interacts[_Tile.interact.defecate.left] == true &&
		    _Tile.tiles[Id].interacts[_Tile.interact.defecate.front] == true)
			return true;

		return false;
	}

	public bool Interact__Swing(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.swing];
    }

    public bool Interact__Hide(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.hide];
    }

    public bool Interact__Piano__Front(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.piano.front];
    }

    public bool Interact__Vibraphone(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.vibraphone];
    }

    public bool Interact__Drum_Kit(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.drum_Kit];
    }

    public bool Interact__Taiko(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.taiko];
    }

    public bool Interact__Tourist_Train(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.tourist_Train];
    }

    /// <summary>
    /// Any nonzero light_Level, negative included, returns true.
    /// </summary>
    public bool Light(int Id)
    {
        if (_Tile.tiles[Id].light_Level != 0)
            return true;

        return false;
    }
}
