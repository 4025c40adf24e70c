/*
 * Darkens a sprite over the view by fading its alpha toward a target between 0 and 0.35 each
 * frame. Check builds a scale band from the time of day, the tile above the player and the
 * player's dressing, then maps the view mask's target scale into that band to get a target.
 * Operation moves the current alpha toward that target. Camera__Manager runs view_Mask.Init before
 * Init, because Init reads the mask's speed ratios.
 */
using UnityEngine;
using static MyExtension;




public class Camera__Dark : MyBehaviour
{
    // Declaration
    public Manager mag;
    public Camera__Manager cam;
    public UISprite sprite;

    // _Alpha
    public _Alpha _alpha = new _Alpha();

    public class _Alpha
    {
        // Alpha
        public float target;
        public float current;

        /// <summary>
        /// This cap bounds both target and current alpha: the band ratio is scaled by it, and
        /// Alpha_Limit clamps to it.
        /// </summary>
        public readonly float max = 0.35f;

        /// <summary>
        /// This band is rebuilt by Check. Alpha is at max when the mask's target scale sits at
        /// view_Mask__Min and drops to 0 as the scale reaches view_Mask__Max.
        /// </summary>
        public float view_Mask__Min;
        public float view_Mask__Max;

        // Speed
        public Speed speed = new Speed();

        // Speed
        public class Speed
        {
            public float standard;
            public float add_Max;
        }
    }




    // Init
    public void Init()
    {
        // Both fade speeds are this cap times the view mask's speed ratios, so the darkness keeps
        // pace with the mask.
        Set(ref _alpha.speed.standard, _alpha.max * cam.view_Mask._speed.standard_Ratio);
        Set(ref _alpha.speed.add_Max, _alpha.max * cam.view_Mask._speed.add_Max_Ratio);
    }

    // _Update
    public void _Update()
    {
        Check();
        Operation();
    }

    // Check
    private void Check()
    {
        if (mag.bg.period.Term__Night())
        {
            // The row tested is one above the player's tile. Below the horizon at night, the band
            // starts at the mask's minimum scale; above it, the start is raised by the large light
            // offset.
            if (mag.tile.Under__Horizon(mag.player.phy.position.tile.y + 1))
            {
                Set(ref _alpha.view_Mask__Min, cam.view_Mask._sprite.scale.min);
            }
            else
            {
                Set(ref _alpha.view_Mask__Min, cam.view_Mask._sprite.scale.min + cam.view_Mask._light.scale_Offsets[_Tile.light.large]);
            }
            // At night the band is half the small light offset wide.
            Set(ref _alpha.view_Mask__Max, _alpha.view_Mask__Min + Half(cam.view_Mask._light.scale_Offsets[_Tile.light.small]));
        }
        else
        {
            // By day only the below-horizon case changes the band; above the horizon, Min and Max
            // keep the previous frame's values.
            if (mag.tile.Under__Horizon(mag.player.phy.position.tile.y + 1))
            {
                Set(ref _alpha.view_Mask__Min, cam.view_Mask._sprite.scale.min + cam.view_Mask._light.scale_Offsets[_Tile.light.middle]);

                // With this dressing the band has zero width.
                if (mag.dressing.Term__Light__Middle(mag.player.dressing_Id))
                {
                    Set(ref _alpha.view_Mask__Max, _alpha.view_Mask__Min);
                }
                else
                {
                    Set(ref _alpha.view_Mask__Max, _alpha.view_Mask__Min + cam.view_Mask._light.scale_Offsets[_Tile.light.small]);
                }
            }
        }

        if (Term__Display())
        {
            // Worked example: Min 1, Max 2 and a mask target scale of 1.5 give (1 - 0.5 / 1) *
            // 0.35 = 0.175. A target at Min gives 0.35.
            float _target = cam.view_Mask._sprite.scale.target - _alpha.view_Mask__Min;
            float _max = _alpha.view_Mask__Max - _alpha.view_Mask__Min;
            float _calculate = (1 - (_target / _max)) * _alpha.max;
            Set(ref _alpha.target, _calculate);
        }
        else
        {
            Zero(ref _alpha.target);
        }
    }
    /// <summary>
    /// Returns true only when the mask displays, zoom is below state_Max, and the mask's target
    /// scale is under view_Mask__Max.
    /// </summary>
    private bool Term__Display()
    {
        if (cam.view_Mask.Term__Display())
        {
            if (cam.zoom.state == cam.zoom.state_Max)
            {
                return false;
            }
            else
            {
                if (cam.view_Mask._sprite.scale.target < _alpha.view_Mask__Max)
                {
                }
                else
                {
                    return false;
                }
            }
        }
        else
        {
            return false;
        }
        return true;
    }

    // Operation
    private void Operation()
    {
        if (_alpha.current != _alpha.target)
        {
            float _speed = Alpha_Speed();
            float _time = TiMe(_speed);
            int _direction = Alpha_Direction();
            float _target = 0;
            // The step size is TiMe(speed) in the target's direction; Alpha_Limit then keeps the
            // result within 0..max before the sprite gets it.
            Check_Target_Across(ref _target, _alpha.current + (_time * _direction), _alpha.target);
            Alpha_Limit(ref _target);
            Set(ref _alpha.current, _target);
            Sprite_Alpha(ref sprite, _alpha.current);
        }
    }

    // Alpha
    private float Alpha_Speed()
    {
        // The standard speed is kept only when the mask is enabled, its scale is not locked at
        // max, and alpha is not falling; every other case uses add_Max.
        float _speed = _alpha.speed.standard;

        if (cam.view_Mask.enable)
        {
            if (cam.view_Mask._sprite.scale.lock_Max)
            {
                Set(ref _speed, _alpha.speed.add_Max);
            }

            if (_alpha.target < _alpha.current)
            {
                Set(ref _speed, _alpha.speed.add_Max);
            }
        }
        else
        {
            Set(ref _speed, _alpha.speed.add_Max);
        }

        return _speed;
    }
    private int    Alpha_Direction()
    {
        int _direction = positive;

        if (_alpha.target < _alpha.current)
        {
            Set(ref _direction, negative);
        }

        return _direction;
    }
    private void   Alpha_Limit(ref float Target)
    {
        if (Target > _alpha.max)
        {
            Set(ref Target, _alpha.max);
        }
        else if (Target < 0)
        {
            Zero(ref Target);
        }
    }
}
