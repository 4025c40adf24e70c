/*
 * Turns the rider around while on a vehicle, but only once the horizontal input and the actual
 * horizontal speed both point the new way. Holding the opposite key therefore slows the vehicle
 * first, and the facing flips only after speed.x has changed sign. The bicycle state calls these
 * from its per-frame pose update.
 */
using UnityEngine;

public class Player__State__Special__Objects__Vehicle : MyBehaviour
{
    public Manager                                 mag;
    public Player__Manager                         ply;
    public Player__State__Special__Objects__Vehicle__Bicycle    bicycle;
    public Player__State__Special__Objects__Vehicle__Motorcycle motorcycle;
    public Player__State__Special__Objects__Vehicle__Car        car;

    public void Update__State__Change_Direction_To__Left ()
    {
        // 入力 左
        if (mag.input.direction.horizontal == mag.input.directions.left && ply.phy.speed.x < 0)
        {
            ply.Direction (left);
            // On a slope the root tilt is negated, since facing the other way turns an uphill into
            // a downhill. For example, a tilt of 15 becomes -15.
            if (mag.physics.Term_Contact_Slope (ply.phy)) ply.Root_Angle (ply.phy.root.angle.Opposite ());
        }
    }
    public void Update__State__Change_Direction_To__Right ()
    {
        // 入力 右
        if (mag.input.direction.horizontal == mag.input.directions.right && ply.phy.speed.x > 0)
        {
            ply.Direction (right);
            if (mag.physics.Term_Contact_Slope (ply.phy)) ply.Root_Angle (ply.phy.root.angle.Opposite ());
        }
    }
}
