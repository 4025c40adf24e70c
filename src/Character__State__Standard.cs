using UnityEngine;

/// <summary>
/// Groups the standard state parts (action, ground, air, interact) and sets them up together.
/// </summary>
public class Character__State__Standard : MyBehaviour
{
	public Character__State__Standard__Action action;
	public Character__State__Standard__Ground ground;
	public Character__State__Standard__Air air;
	public Character__State__Standard__Interact interact;

	/// <summary>
	/// Action first: interact builds its climb slash curve from action's slash angles.
	/// </summary>
	public void Init()
	{
		action.Init();
		ground.Init();
		air.Init();
		interact.Init();
	}
}
