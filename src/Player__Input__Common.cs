/*
 * Touch checks for handheld actions. Each Term__Touchs__ method scans the touches that started
 * this frame and converts each to world space. It returns true on the first touch that hits the
 * player while Term__Handheld__Action passes for clapping or tissue. Term__Gun_Shoot instead needs
 * the gun-shoot action and a touch inside the side band from Term__Touch__Side.
 */
using UnityEngine;

public class Player__Input__Common : MyBehaviour
{
	public Manager mag;

	public Player__Manager ply;

	public Player__Input input;

	//--------------------------------------------------

	public bool Term__Touchs__Clapping()
	{
		if (input.Term__Touch())
		{
			// The loop stops at the first hit, so later touches are never examined.
			for (int i = 0; i < mag.input._touch.number; i++)
			{
				if (mag.input._touch._default[i].start)
				{
					Vector2 Position = mag.converter.Position__Input__To__World(mag.input._touch._default[i].position);

					if (Term__Touch__Clapping(Position)) return true;
				}
			}
		}

		return false;
	}

	public bool Term__Touch__Clapping(Vector2 Touch_Position_World)
	{
		if (ply.Term__Handheld__Action(_Dressing._handheld._action.clapping) && input.Term__Touch__Player(Touch_Position_World))
			return true;

		return false;
	}

	//--------------------------------------------------

	public bool Term__Touchs__Tissue()
	{
		if (input.Term__Touch())
		{
			for (int i = 0; i < mag.input._touch.number; i++)
			{
				if (mag.input._touch._default[i].start)
				{
					Vector2 Position = mag.converter.Position__Input__To__World(mag.input._touch._default[i].position);

					if (Term__Touch__Tissue(Position)) return true;
				}
			}
		}

		return false;
	}

	public bool Term__Touch__Tissue(Vector2 Touch_Position_World)
	{
		if (ply.Term__Handheld__Action(_Dressing._handheld._action.tissue) && input.Term__Touch__Player(Touch_Position_World))
			return true;

		return false;
	}

	//--------------------------------------------------

	public bool Term__Gun_Shoot(Vector2 Touch_Position_World, int Input_Touch_Id)
	{
		if (ply.Term__Handheld__Action(_Dressing._handheld._action.gun_Shoot) && input.Term__Touch__Side(Touch_Position_World, Input_Touch_Id))
			return true;

		return false;
	}
}
