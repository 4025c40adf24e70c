/*
 * Turns button presses into exits from the five instrument-playing states (piano, vibraphone, drum
 * kit, temple block, taiko). A down press lowers the world Y by an offset for that instrument,
 * clears the press, ends the instrument state and returns to ground idle. A jump press ends the
 * state and starts a jump. Each exit returns at once, so at most one transition happens per call.
 */
using UnityEngine;

using Project_Utility;

public class Player__Input__Special__Tile__Instrument: MyBehaviour
{
	public Manager						mag;
	public Player__Manager				ply;
	public Player__State				state;
	public Player__Input				input;
	public Player__Input__Special__Tile	tile;

	/// <summary>
	/// The five state checks run in a fixed order, and the first state whose down or jump press
	/// matches handles it. If neither press is held, nothing changes.
	/// </summary>
	public void _Update()
	{
		if(mag.character.state.term.special.Piano( ply.state ))
		{
			if(mag.input._down.start)
			{
				// The Y is lowered by the sit offset before leaving the piano. For example, a
				// world y of 5.5 with an offset of 0.5 becomes 5.0, while x is kept.
				float	Y				= ply.phy.position.world.y - mag.physics._interact.sit.position_Y_Offset;
				
						MyBehaviour.Set( ref ply.phy.position.world, new Vector2( ply.phy.position.world.x, Y ) );
						// Clearing the down start flag consumes the press, so code that reads it
						// after this call does not act on the same press again.
						MyBehaviour.False( ref mag.input._down.start );
						
				state.special.tile.instrument.Piano__End();

				// Idle is entered only after the instrument state has been ended by the call
				// above.
				state.standard.ground._static.Idle( false, 0 );
				return;
			}
			else if(mag.input.jump.start)
			{
				state.special.tile.instrument.Piano__End();

				state.standard.air.Jump( ply.__state._jump.from.jump, true );
				return;
			}
		}
		if(mag.character.state.term.special.Vibraphone( ply.state ))
		{
			if(mag.input._down.start)
			{
				float	Y			= ply.phy.position.world.y - mag.physics._interact.vibraphone.position_Y_Offset;

						MyBehaviour.Set( ref ply.phy.position.world, new Vector2( ply.phy.position.world.x, Y ) );
						MyBehaviour.False( ref mag.input._down.start );
						
				state.special.tile.instrument.Vibraphone__End();

				state.standard.ground._static.Idle( false, 0 );
				return;
			}
			else if(mag.input.jump.start)
			{
				state.special.tile.instrument.Vibraphone__End();

				state.standard.air.Jump( ply.__state._jump.from.jump, true );
				return;
			}
		}
		if(mag.character.state.term.special.Drum_Kit( ply.state ))
		{
			if(mag.input._down.start)
			{
				float	Y			= ply.phy.position.world.y - mag.physics._interact.drum_Kit.position_Y_Offset;

						MyBehaviour.Set( ref ply.phy.position.world, new Vector2( ply.phy.position.world.x, Y ) );
						MyBehaviour.False( ref mag.input._down.start );
						
				state.special.tile.instrument.Drum_Kit__End();

				state.standard.ground._static.Idle( false, 0 );
				return;
			}
			else if(mag.input.jump.start)
			{
				state.special.tile.instrument.Drum_Kit__End();

				state.standard.air.Jump( ply.__state._jump.from.jump, true );
				return;
			}
		}
		if(mag.character.state.term.special.Temple_Block( ply.state ))
		{
			if(mag.input._down.start)
			{
				// The temple block reuses the kneel offset rather than having an offset of its
				// own.
				float	Y			= ply.phy.position.world.y - mag.physics._interact.kneel.position_Y_Offset;
				
						MyBehaviour.Set( ref ply.phy.position.world, new Vector2( ply.phy.position.world.x, Y ) );
						MyBehaviour.False( ref mag.input._down.start );
						
				state.special.tile.instrument.Temple_Block__End();

				state.standard.ground._static.Idle( false, 0 );
				return;
			}
			else if(mag.input.jump.start)
			{
				state.special.tile.instrument.Temple_Block__End();
			
				state.standard.air.Jump( ply.__state._jump.from.jump, true );
				return;
			}
		}
		if(mag.character.state.term.special.Taiko( ply.state ))
		{
			if(mag.input._down.start)
			{
				float	Y			= ply.phy.position.world.y - mag.physics._interact.taiko.position_Y_Offset;

						MyBehaviour.Set( ref ply.phy.position.world, new Vector2( ply.phy.position.world.x, Y ) );
						MyBehaviour.False( ref mag.input._down.start );
						
				state.special.tile.instrument.Taiko__End();

				state.standard.ground._static.Idle( false, 0 );
				return;
			}
			else if(mag.input.jump.start)
			{
				state.special.tile.instrument.Taiko__End();
			
				state.standard.air.Jump( ply.__state._jump.from.jump, true );
				return;
			}
		}
	}
}
