/*
 * Applies one of three tile edits (add, remove or clear) to each new tile the pointer enters
 * during a stroke. _Start records the stroke's state, tile id and starting tile. _Update takes the
 * world and input positions, converts the input to tile coordinates and lets Term_Paint decide
 * whether that tile is new. It then asks Tile__Change to apply the edit. The start tile in
 * _position.changed and the last painted tile in _position.current are shared between these calls,
 * so _Start must run before each stroke.
 */
using System;
using UnityEngine;
using Photon;

public class Tile__Paint : MyBehaviour
{
    public Manager mag;
    public Tile__Manager tile;
    public Tile__Change change;

    [NonSerialized] public int id;

    /// <summary>
    /// Set from outside and read only in the add branch of _Update. There it is passed to
    /// Check_Same as an alternative to Check_Add passing for id.
    /// </summary>
    [NonSerialized] public int id_Replace;

    private string _string;

    [NonSerialized] public int state;

    /// <summary>
    /// State codes that state is compared against; _null makes _Update return at once.
    /// </summary>
    public  _States _states = new _States();
    public  class _States
    {
        public int _null;

        public int add;
        public int remove;
        public int clear;
    }

    public _Position _position = new _Position();
    public class _Position
	{
        public Vector2 changed;
        public Vector2 current;
	}

    public _Current _current = new _Current();
    public class _Current
    {
		public bool is_Checked;
	}

    /// <summary>
    /// One counter, starting at -1, is passed by reference through the Order calls in this
    /// sequence, so each code depends on the calls before it and inserting a state shifts the later
    /// ones. The painter then stays idle until _Start.
    /// </summary>
    public void Init()
	{
        var order = -1;
        Order(ref order, ref _states._null);
                
        Order(ref order, ref _states.add);
        Order(ref order, ref _states.remove);
        Order(ref order, ref _states.clear);
        Set(ref this.state, _states._null);
    }

    public void _Start(int Id, int State, Vector2 Position, string String = "")
	{
        // Data
        Set(ref this.id, Id);
        Set(ref this._string, String);

		// State
		Set(ref this.state, State);

		// Position
		Set(ref this._position.changed, Position);
		// current starts as the start tile with is_Checked cleared, so Term_Paint rejects the
		// start tile through changed until the pointer leaves it.
		Set(ref this._position.current, Position);

		// Flag
		False(ref this._current.is_Checked);
	}

    public void _Update(Vector3 Position_World, Vector3 Position_Input)
	{
        if (state == _states._null)
            return;

        var m_Position_Tile_World = Vector2.zero;
        var m_Position_Tile_Display = Vector2.zero;

        mag.converter.Position__Input__To__Tile_World__Tile_Display(ref m_Position_Tile_World, 
                                                                    ref m_Position_Tile_Display, 
                                                                        Position_Input);

        // Term_Paint returns false while the pointer is on the stroke's start tile or on the tile
        // handled last, so nothing happens for that tile.
        if (Term_Paint(m_Position_Tile_World) == true)
        {
            // Current
            Set(ref this._position.current, m_Position_Tile_World);
            // current is marked checked before any change is tried, so the tile is not tried again
            // on later frames even if the checks below refuse it.
            True(ref this._current.is_Checked);

            // Sortingorder
            var sortingOrder = _Tile.tiles[id].depth;

            // Tile Change
            if (tile.Inside__World__Y(m_Position_Tile_World.y))
            {
                // Add
                if (state == _states.add)
                {
                    // Both checks use the depth of the selected tile id, not of whatever tile is
                    // already at the position.
                    if (change.Check_Same(id_Replace, 
                                          sortingOrder, 
                                          m_Position_Tile_World) == true
                        ||
                        change.Check_Add(id,
                                         sortingOrder, 
                                         m_Position_Tile_World) == true)
                    {
                        change.Change(Position_World, 
                                      m_Position_Tile_World, 
                                      m_Position_Tile_Display,
                                      true);
                    }
                }
                
                // Remove
                else if (state == _states.remove)
                {
                    // Remove changes a tile only when Check_Same passes for the selected id at its
                    // depth.
                    if (change.Check_Same(id,
                                          sortingOrder, 
                                          m_Position_Tile_World) == true)
                    {
                        change.Change(Position_World,
                                      m_Position_Tile_World,
                                      m_Position_Tile_Display,
                                      true);
                    }
                }

                // Clear
                else if (state == _states.clear)
                {
                    // Clear calls Change with no check.
                    change.Change(Position_World,
                                  m_Position_Tile_World,
                                  m_Position_Tile_Display,
                                  true);
                }
            }
        }

        // This toolbar test runs on every non-idle update, whether or not a tile was edited above.
        var select = mag.ui.gameplay.toolbar.slot.id.select;

        if (Term_Objects_Remove(select) == true)
        {
            // Objects Clear
            mag.objects.Check_Clear(Position_World);
        }
	}

    /// <summary>
    /// Example: for a stroke starting at (3,5), the first frame on (4,5) returns true, which sets
    /// current and is_Checked. Staying on (4,5) then returns false, and going back to (3,5) also
    /// returns false because it equals changed.
    /// </summary>
    private bool Term_Paint(Vector2 m_Position_Tile_World)
    {
		if (m_Position_Tile_World == this._position.changed)
            return false;

        if (m_Position_Tile_World == this._position.current)
        {
            if (this._current.is_Checked)
                return false;
        }

        return true;
    }

    /// <summary>
    /// &amp;&amp; binds tighter than ||, so this is true when no slot is selected, or when a slot
    /// with index above _null holds the empty tile id. The slots array is only indexed in that
    /// second case.
    /// </summary>
    private bool Term_Objects_Remove(int Select_Id)
    {
        // Current Slot Id
		if (Select_Id == mag.ui.gameplay.toolbar.slot.id._null ||
            Select_Id > mag.ui.gameplay.toolbar.slot.id._null &&
            mag.ui.gameplay.toolbar.slots
            [Select_Id].tile_id == _Tile.id.empty)
            return true;
		
        return false;
    }
}
