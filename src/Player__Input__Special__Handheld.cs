/*
 * Handles input only while the player is in a trumpet state. Pressing action ends the trumpet and
 * returns to idle. Otherwise a jump input ends it and starts a jump, and a touch on the player
 * ends it and returns to idle.
 */
using UnityEngine;



public class Player__Input__Special__Handheld : MyBehaviour
{
	//--------------------------------------------------

	public Manager mag;

	public Player__Manager ply;

	public Player__State state;

	public Player__Input input;

	public Player__Input__Standard standard;

	//--------------------------------------------------

	public void _Update()
	{
		if (mag.character.state.term.special.Trumpet(ply.state))
		{
			if (mag.input.action.start)
			{
				state.special.handheld.Trumpet__End();
				state.standard.ground._static.Idle(false);
			}
			else
			{
				// Jump is tested before touches, so a jump wins when both happen in the same
				// frame.
				if (standard.air.Term_Input_Jump())
				{
					state.special.handheld.Trumpet__End();
					state.standard.air.Jump(ply.__state._jump.from.jump, true);

					return;
				}

				if (input.Term__Touch())
				{
					for (int i = 0; i < mag.input._touch.number; i++)
					{
						Vector2 Position = Vector2.zero;

						// Only a touch that started this frame and hits the player ends the
						// trumpet; returning stops the scan.
						if (input.Term__Touch__Start__Position_World(ref Position, i) && input.Term__Touch__Player(Position))
						{
							state.special.handheld.Trumpet__End();
							state.standard.ground._static.Idle(false);

							return;
						}
					}
				}
			}
		}
	}
}
