/*
 * Player helpers for special states: they stop movement, hide or restore the gameplay UI, and lock
 * or toggle the front-depth tile at the player's lock position. Each tile change goes to both the
 * local tile map and mag.multi.passage with the same coordinates, so the two get matching calls.
 * Idle and UI_False__Tile_Lock_State__Start bundle these steps for entering a special state.
 */
using UnityEngine;

public class Player__State__Special : MyBehaviour
{
	public Manager             mag;
	public Player__Manager     ply;
	public Player__State       state;
	public Player__Sprite      sprite;
	public Player__Input       input;
	public Player__State__Standard standard;
	public Player__State__Special__Tile    tile;
	public Player__State__Special__Objects objects;
	public Player__State__Special__Handheld handheld;

	public void Init()
	{
		tile.tourist_Train.Init();
	}

	/// <summary>
	/// Enable defaults to true, so a bare call restores everything. The toolbar and shovel button
	/// are only touched while mag.tutorial.Term__Lock() returns true.
	/// </summary>
	public void UI_Enable( bool Enable = true )
	{
		MyBehaviour.Active( ref ply.is_Tile_Change, Enable );
		
		if ( mag.tutorial.Term__Lock() )
		{
			if ( mag.ui.gameplay._shovel.is_Active )
				MyBehaviour.Active( mag.ui.gameplay.toolbar.root, Enable );

			// Disabling hides the shovel button outright, while enabling calls Shovel__Refresh
			// rather than turning the button on directly.
			if ( !Enable )
				MyBehaviour.False( mag.ui.gameplay.button_Shovel_Root );
			else
				mag.ui.gameplay.Shovel__Refresh();
		}
	}

	void Tile_Lock( bool Enable )
	{
		mag.tile.Lock        ( ply._physics._lock.position.x, ply._physics._lock.position.y, _Tile.depth.front, Enable );
		mag.multi.passage.Tile_Lock( ply._physics._lock.position.x, ply._physics._lock.position.y, _Tile.depth.front, Enable );
	}
	public void Tile_Lock__Start()
	{
		Tile_Lock( true );
	}
	public void Tile_Lock__End()
	{
		Tile_Lock( false );
	}

	void Tile_State( int State )
	{
		mag.  tile.toggle._State( ply._physics._lock.position.x, ply._physics._lock.position.y, _Tile.depth.front, State, 0 );
		mag.multi.passage	 .Tile_Toggle_State( ply._physics._lock.position.x, ply._physics._lock.position.y, _Tile.depth.front, State, 0 );
	}
	public void Tile_State__On()
	{
		Tile_State( MyBehaviour.on );
	}
	public void Tile_State__Off()
	{
		Tile_State( MyBehaviour.off );
	}
	
	/// <summary>
	/// On both start and end, the lock is applied before the state toggle.
	/// </summary>
	void Tile_Lock_State( bool Enable, int State )
	{
		Tile_Lock ( Enable );
		Tile_State( State  );
	}
	public void Tile_Lock_State__Start()
	{
		Tile_Lock_State( true, MyBehaviour.on  );
	}
	public void Tile_Lock_State__End()
	{
		Tile_Lock_State( false, MyBehaviour.off );
	}

	public void Idle()
	{
		ply.Speed_Zero();

		UI_Enable( false );

		Tile_Lock__Start();
	}

	public void UI_False__Tile_Lock_State__Start()
	{
		UI_Enable( false );

		Tile_Lock_State__Start();
	}
}
