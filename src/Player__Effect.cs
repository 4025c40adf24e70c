/*
 * Hands the player's effect data, held on ply, to the shared character effect handler by reference
 * at init, update and end, and stops the background sound when the liquid update returns true,
 * otherwise refreshes it.
 */
using UnityEngine;

public class Player__Effect : MyBehaviour
{
    public Manager mag;
    public Player__Manager ply;

    public void Init() { mag.character.effect.Init(ref ply.eff); }

    public void _Update()
    {
        if (mag.character.effect.Liquid__Update(ref ply.eff, ref ply.phy, ply.state, true))  { mag.sound.Background__Stop(); }
        else                                                                                 { mag.sound.Background__Refresh(); }
    }

    public void End() { mag.character.effect.End(ref ply.eff, 0); }
}
