/*
 * Groups integer values under static fields. Most are readonly and fixed once the type
 * initializes, while tile_Id and depth stay writable; tile_Id starts at 0.
 */
using UnityEngine;

public class _StrLength : MonoBehaviour
{
    public static int tile_Id;

    public readonly static int _bool = 1;
    public readonly static int _float = 5;
    public readonly static int _color = 3;
    public readonly static int world_Size = 5;
    /// <summary>
    /// Unlike its neighbours, depth is not readonly, so its starting value of 1 can be overwritten
    /// at run time.
    /// </summary>
    public static int depth = 1;
    public readonly static int number = 8;
    public readonly static int throw_State = 1;
    public readonly static int direction = 1;
    public readonly static int speed = 5;
    public readonly static int angle = 3;
    public readonly static int toggle_State = 2;
    public readonly static int state_Step = 2;
    public readonly static int period = 1;
    public readonly static int weather = 1;
    public readonly static int effect_Type = 1;
    public readonly static int gender = 1;
    public static Birthday birthday = new Birthday();
    public class Birthday
    {
        public readonly int day = 2;
        public readonly int month = 2;
        public readonly int year = 4;
    }
}
