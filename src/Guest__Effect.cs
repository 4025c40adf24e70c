/*
 * Forwards Init and End for a guest's eff to the manager's character effect handler.
 */
using UnityEngine;

public class Guest__Effect : MyBehaviour
{
    public Manager mag;
    public Guest__Main guest;

    public void Init()
    {
        mag.character.effect.Init(ref guest.eff);
    }

    public void End()
    {
        mag.character.effect.End(ref guest.eff, 0);
    }
}
