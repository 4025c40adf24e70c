using UnityEngine;

/// <summary>
/// Groups the standard image parts (ground, air, action, interact) and sets them up together.
/// </summary>
public class Character__Image__Standard : MyBehaviour
{
	public Character__Image__Standard__Ground ground;
	public Character__Image__Standard__Air air;
	public Character__Image__Standard__Action action;
	public Character__Image__Standard__Interact interact;

	/// <summary>
	/// Ground first: air and action reuse ground layouts and then overwrite their own parts.
	/// </summary>
	public void Init()
	{
		ground.Init();
		interact.Init();
		air.Init();
		action.Init();
	}
}
