/*
 * Runs the player's trumpet states. Trumpet stops the player and opens the trumpet UI in the idle
 * state. Blow__1 lasts for the bell time and then moves to Blow__2, and Blow__End waits for the
 * end time before going back to idle. While blowing, effects spawn at random intervals kept in
 * ply.__state._trumpet.effect. The Blow__1 and Blow__End phases share ply.__state._trumpet.timer,
 * so each zeroes it on entry.
 */
using UnityEngine;

public class Player__State__Special__Handheld : MyBehaviour
{
	public Manager          mag;
	public Player__Manager  ply;
	public Player__Sprite   sprite;
	public Player__State    state;
	public Player__State__Special special;


	public void Trumpet__End()
	{
		mag.ui.gameplay.trumpet.Close();

		// Uses UI_Enable's default of true, so tile changes and the gameplay UI are re-enabled.
		special.UI_Enable();
	}

	public void Trumpet()
	{
		ply.Speed_Zero();

		Trumpet__Idle();

		mag.ui.gameplay.trumpet._Start();
	
		}

	public void Trumpet__Idle()
	{
		state._Set( mag.character.state._id.trumpet.idle );
	}

	void Trumpet__Effect__Update()
	{
		if( Term_Timer( ref ply.__state._trumpet.effect.timer, ply.__state._trumpet.effect.time ) )
		{
			Trumpet__Time();

			mag.character.state.special.handheld.Trumpet_Effect( ref ply.image, ply.phy.direction );
		}
	}

	void Trumpet__Time()
	{
		// The interval is the configured standard time plus a random value between
		// Opposite(offset) and offset, so effect spacing varies from one spawn to the next.
		float time = mag.character.state.special.handheld._trumpet._time.effect.standard + Random.Range( MyExtension.Opposite( mag.character.state.special.handheld._trumpet._time.effect.offset ), mag.character.state.special.handheld._trumpet._time.effect.offset );

		Set( ref ply.__state._trumpet.effect.time, time );
	}

	public void Trumpet__Blow__1( bool Effect_Reset = true )
	{
		state._Set( mag.character.state._id.trumpet.blow._1 );

		mag.character.state.special.handheld.Trumpet_Handheld_Sprite( ref ply.image, ply.dressing_Id, 2 );
	
		Zero( ref ply.__state._trumpet.timer );

		// Passing false keeps the running effect timer and interval, so no extra effect fires at
		// once.
		if( Effect_Reset )
		{
			mag.character.state.special.handheld.Trumpet_Effect( ref ply.image, ply.phy.direction );

			Zero( ref ply.__state._trumpet.effect.timer );

				Trumpet__Time();
		}
	}

	public void Trumpet__Blow__1__Update()
	{
		Trumpet__Effect__Update();

		if( Term_Timer( ref ply.__state._trumpet.timer, mag.character.state.special.handheld._trumpet._time.bell ) )
		{
			Trumpet__Blow__2();
		}
	}

	public void Trumpet__Blow__2()
	{
		state._Set( mag.character.state._id.trumpet.blow._2 );
	}

	/// <summary>
	/// Blow__2 has no timed exit; it lasts until Trumpet__Blow__End is called.
	/// </summary>
	public void Trumpet__Blow__2__Update()
	{
		Trumpet__Effect__Update();
	}

	public void Trumpet__Blow__End()
	{
		state._Set( mag.character.state._id.trumpet.blow.end );

		Zero( ref ply.__state._trumpet.timer );
	}

	public void Trumpet__Blow__End__Update()
	{
		if( Term_Timer( ref ply.__state._trumpet.timer, mag.character.state.special.handheld._trumpet._time.end ) )
		{
			Trumpet__Idle();
		}
	}
}
