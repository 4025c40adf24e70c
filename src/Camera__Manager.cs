/*
 * Drives the gameplay camera: a four-step orthographic zoom, a short shake of shake_Obj, a timed
 * move of position_Obj, a turn of angle_Obj, and a test of whether a world point is on screen,
 * with wrapping across the world's horizontal edges. Init__First runs the one-time setup of ids,
 * the zoom size table, platform effects and the starting transform animations. Init__Camera then
 * resets zoom to state 1 and initialises the view mask before Camera__Dark. _Update advances zoom,
 * shake, position and angle each frame, each behind its own active flag. The zoom fields are
 * public, and Camera__Dark reads zoom.state.
 */
using UnityStandardAssets.ImageEffects;
using UnityEngine;
using static MyExtension;




public partial class Camera__Manager : MyBehaviour
{
    // Declaration
    public Manager  mag;
    public Camera__View_Mask view_Mask;
    public Camera__Dark dark;

    // UI_Root & Camera
    public UIRoot[]  roots;
    public Camera[]  cameras;

    // Root_Obj
    public GameObject[] root_Objs;

    // Obj
    public GameObject shake_Obj;
    public GameObject position_Obj;
    public GameObject angle_Obj;

    // Perfect_Pixel_Camera
    public PerfectPixelCamera        perfectPixelCamera;
    public Bloom                     bloom;
    public TiltShift                 tiltShift;
    public ContrastStretch           contrastStretch;

    // Init__First
    #region
    public void Init__First()
    {
        // Init__Zoom_Size must run before Init__Camera, which indexes zoom.sizes by state.
        Init__Id();
        Init__Zoom_Size();
        Init__Sprite__Scale__Offset();
        Init__Transform();
    }


    // Init
    private void Init__Id()
    {
        // A counter starting at -1 orders _id.ui ahead of _id._default. _id._default picks the
        // entry of cameras that both zoom and Term__Display use.
        int _order = -1;
        Order(ref _order, ref _id.ui);
        Order(ref _order, ref _id._default);
    }
    private void Init__Zoom_Size()
    {
        for (int i = 0; i < roots.Length; i++)
        {
            _Screen.Root_Fit(roots[i]);
        }

        // There is one size per zoom state: state_Max + 1 = 4 entries, filled from _Size in order,
        // so state 0 is 0.75 and state 3 is 2. Another _Size entry written here would need a
        // larger state_Max or the array overflows.
        zoom.sizes = new float[zoom.state_Max + 1];
        int _loop = 0;
        Set(ref zoom.sizes[_loop], _size._1);
        _loop++;
        Set(ref zoom.sizes[_loop], _size._2);
        _loop++;
        Set(ref zoom.sizes[_loop], _size._3);
        _loop++;
        Set(ref zoom.sizes[_loop], _size._4);
        _loop++;
    }
    private void Init__Sprite__Scale__Offset()
    {
        // On mobile the pixel-perfect camera and three image effects are switched off, and the
        // standard scale offset takes the zoom value. Restoring standard after a zoom therefore
        // leaves the offset unchanged on those platforms.
        if (Term_Platform_Mobile())
        {
            perfectPixelCamera.enabled   = false;
            Set(ref mag.tile_Sprite.sprite._scale_Offset.standard, mag.tile_Sprite.sprite._scale_Offset.zoom);
            bloom.enabled                = false;
            tiltShift.enabled            = false;
            contrastStretch.enabled      = false;
        }

        // On every platform the tile sprite offset starts at the zoom value.
        Set(ref mag.tile_Sprite.sprite.scale_Offset, mag.tile_Sprite.sprite._scale_Offset.zoom);
    }
    private void Init__Transform()
    {
        // Position__Start moves position_Obj toward _position.standard (0, 6) over 2 seconds, and
        // Angle__Start turns angle_Obj back to 0; either one stays idle if already there.
        False(ref _position.active);
        False(ref _angle.active);

        Position__Start(_position.standard);
        Angle__Start();
    }
    #endregion

    // Init
    public void Init__Camera()
    {
        False(ref zoom.is_Active);
        False(ref zoom.is_Refresh);
        False(ref zoom.is_Zoom_In_End);
        // State 1 selects sizes[1] = 1, and the zoom button then shows 2 because its label is
        // state + 1.
        One(ref zoom.state);
        cameras[_id._default].orthographicSize = zoom.sizes[zoom.state];

        Zoom__Button__Refresh();

        // view_Mask.Init must come first, because Camera__Dark.Init reads the mask's speed ratios.
        view_Mask.Init();
        dark.Init();
    }

    // _Update
    public void _Update()
    {
        Zoom__Update();
        Shake__Update();
        Position__Update();
        Angle__Update();
    }

    #region Zoom
    // Update
    private void Zoom__Update()
    {
        if (zoom.is_Active)
        {
            // When the 0.2 s timer finishes, the exact target size is applied, graphics and grid
            // are refreshed, and the tile sprite offset returns from the zoom value to standard.
            if (Term_Timer(ref zoom.timer, zoom.time, false))
            {
                cameras[_id._default].orthographicSize = zoom.size;
                mag.graphic.Refresh_Now();
                mag.grid.Set_Refresh_Scale();
                Set(ref mag.tile_Sprite.sprite.scale_Offset, mag.tile_Sprite.sprite._scale_Offset.standard);
                False(ref zoom.is_Active);

                // This flag marks a finished zoom into state 0, the smallest size of 0.75; only
                // Init__Camera clears it.
                if (zoom.state == 0)
                {
                    True(ref zoom.is_Zoom_In_End);
                }
            }
            else
            {
                cameras[_id._default].orthographicSize = zoom.anim.Evaluate(zoom.timer);
            }

            // These run on every active frame, the last one included, so the view mask and
            // background follow the live orthographic size.
            view_Mask.Pivot__Scale__Refresh();
            ScaleSet(mag.bg.period.root, cameras[_id._default].orthographicSize);
            mag.bg.camera.Texture__Zoom();
        }
    }

    // State
    public void Zoom__Input()
    {
        // The zoom offset is used while the size animates, and Zoom__Update restores standard at
        // the end.
        Set(ref mag.tile_Sprite.sprite.scale_Offset, mag.tile_Sprite.sprite._scale_Offset.zoom);
        // Add_Loop moves the state by one within 0..state_Max. Reaching state_Max switches the UI
        // to the zoomed-out layout; reaching 0 restores the normal one.
        Add_Loop(ref zoom.state, 0, zoom.state_Max, 1, 1);
        Set(ref zoom.size, zoom.sizes[zoom.state]);
        Zoom__Button__Refresh();

        if (zoom.state == zoom.state_Max)
        {
            Zoom_UI__Max();
        }
        else if (zoom.state == 0)
        {
            Zoom_UI__Reset();
        }

        // The curve starts from the camera's current size, so a tap during an unfinished zoom
        // carries on from there. Example: from 1 to 1.5 over 0.2 s, the size at 0.1 s is 1.25.
        // is_Refresh stays set afterwards, and Term_Is_Zoom_Max depends on it.
        zoom.anim  = AnimationCurve.Linear(0, cameras[_id._default].orthographicSize, zoom.time, zoom.size);
        Zero(ref zoom.timer);
        True(ref zoom.is_Active);
        True(ref zoom.is_Refresh);
        mag.sound.Tap();
    }

    private void    Zoom__Button__Refresh()
    {
        Label_Text(ref mag.ui.gameplay.button_Zoom_Label, (zoom.state + 1).ToString());
    }

    private void    Zoom_UI__Max()
    {
        // The player's is_Tile_Change is saved before it is forced true. Zoom_UI__Reset clears it
        // again only if it was false at this point, so Reset relies on the value saved here.
        Active(ref zoom.temp_Is_Tile_Change, mag.player.is_Tile_Change);
        True(ref mag.player.is_Tile_Change);
        Zoom_UI__State();

        // The zoomed-out layout hides the coordinates, storage, open window, gameplay controls and
        // roots. It shows the top-left group, the zoom-out button and the toolbar.
        mag.ui.gameplay.Enable__Coord(false);
        
        mag.ui.gameplay.Enable__Storage(false);
        mag.ui.gameplay.window.Disable();
        False(mag.ui.gameplay_Control);
        mag.ui.gameplay.Top_Left__Enable(true);
        mag.ui.gameplay.Zoom_Out__Enable(true);
        Trues(mag.ui.gameplay.bottom_Pivots, 0, 0);
        mag.ui.gameplay.Toolbar__Enable(true);
        mag.ui.gameplay.Shovel__Refresh();

        mag.ui.gameplay.Roots__Enable(false);
    }
    private void    Zoom_UI__Reset()
    {
        if (!zoom.temp_Is_Tile_Change)
        {
            False(ref mag.player.is_Tile_Change);
        }
        Zoom_UI__State();

        mag.ui.gameplay.Zoom_Out__Enable(false);

        // With an instrument, the top-left group, bottom pivots, toolbar and shovel button stay
        // hidden. Otherwise the top-left group returns, and the toolbar and shovel are hidden only
        // in a special player state.
        if (mag.ui.gameplay.Term__Instrument())
        {
            mag.ui.gameplay.Top_Left__Enable(false);
            Falses(mag.ui.gameplay.bottom_Pivots, 0, 0);
            mag.ui.gameplay.Toolbar__Enable(false);
            False(mag.ui.gameplay.button_Shovel_Root);
        }
        else
        {
            if (mag.character.state.term.Special(mag.player.state))
            {
                mag.ui.gameplay.Toolbar__Enable(false);
                False(mag.ui.gameplay.button_Shovel_Root);
            }
            else
            {
                mag.ui.gameplay.Shovel__Refresh();
            }
            mag.ui.gameplay.Top_Left__Enable(true);
        }

        mag.ui.gameplay.Enable__Coord(true);

        mag.ui.gameplay.Enable__Storage(true);
        True(mag.ui.gameplay_Control);

        mag.ui.gameplay.Roots__Enable(true);
    }

    private int state_Temp;
    private void    Zoom_UI__State()
    {
        Zero(ref state_Temp);

        if (mag.character.state.term.Special(mag.player.state))
        {
            Set(ref state_Temp, mag.player.__state.special);
        }
        else
        {
            Set(ref state_Temp, mag.player.__state.standard);
        }
    }
    #endregion
    #region Shake
    /// <summary>
    /// The default shake is 3 cycles at the standard 0.5 offset. Resetting step and timer and
    /// calling Shake__Refresh places the first offset at once, so a call during a running shake
    /// restarts it.
    /// </summary>
    public void Shake()
    {
        Set(ref _shake.number, 3);
        Set(ref _shake.position_Offset, _shake.position_Offset_Standard);
        Zero(ref _shake.step);
        Zero(ref _shake.timer);
        True(ref _shake.active);
        Shake__Refresh();
    }
    public void Shake(int Number, float Position_Offset)
    {
        Set(ref _shake.number, Number);
        Set(ref _shake.position_Offset, Position_Offset);
        Zero(ref _shake.step);
        Zero(ref _shake.timer);
        True(ref _shake.active);
        Shake__Refresh();
    }

    // Set
    public class _Shake
    {
        // Shake
        public bool active;

        // General
        public int number;
        public int step;
        public float timer;
        public float position_Offset;

        // Value
        public readonly  float time                      = 0.05f;
        public readonly  float position_Offset_Standard  = 0.5f;

        // Number
        public Common common               = new Common();
        public Gun_Shoot gun_Shoot         = new Gun_Shoot();

        // Number
        public class Common
        {
            /// <summary>
            /// Common and Gun_Shoot hold preset counts and offsets (1 and 0.5, 1 and 0.25) for the
            /// two-argument Shake.
            /// </summary>
            public readonly int number                 = 1;
            public readonly float position_Offset      = 0.5f;
        }
        public class Gun_Shoot
        {
            public readonly int number                 = 1;
            public readonly float position_Offset      = 0.25f;
        }
    }
    public  _Shake _shake = new _Shake();

    // Shake
    private void Shake__Update()
    {
        if (_shake.active)
        {
            // Every 0.05 s, Term_Timer_Step_Loop moves the step through 0..3. Each return to step
            // 0 ends one four-position cycle and uses up one of number; at 0 or below, shake_Obj
            // is zeroed and the shake stops. Example: number 3 gives three cycles of four steps,
            // about 0.6 s.
            if (Term_Timer_Step_Loop(ref _shake.step, 0, 3, ref _shake.timer, _shake.time, true))
            {
                if (_shake.step == 0)
                {
                    _shake.number--;

                    if (_shake.number <= 0)
                    {
                        PosZero(shake_Obj);
                        False(ref _shake.active);
                        return;
                    }
                }
                Shake__Refresh();
            }
        }
    }
    private void Shake__Refresh()
    {
        // Steps 0 to 3 place shake_Obj left, up, down and right by position_Offset.
        if (_shake.step == 0)
        {
            PosSet(shake_Obj, Opposite(_shake.position_Offset), 0);
        }
        else if (_shake.step == 1)
        {
            PosSet(shake_Obj, 0, _shake.position_Offset);
        }
        else if (_shake.step == 2)
        {
            PosSet(shake_Obj, 0, Opposite(_shake.position_Offset));
        }
        else if (_shake.step == 3)
        {
            PosSet(shake_Obj, _shake.position_Offset, 0);
        }
    }
    #endregion
    #region Position
    public class _Position
    {
        // Position
        public bool active;

        public float   timer;
        public Vector2 start;
        public Vector2 end;
        public AnimationCurve x;
        public AnimationCurve y;

        // Value
        public readonly  float time    = 2;
        public           Vector2 standard = new Vector2(0, 6f);
    }
    public     _Position _position = new _Position();

    // Position
    public void Position__Start(Vector2 Position)
    {
        // If position_Obj already sits at the target, nothing animates. Otherwise x and y each get
        // a linear curve from the current position to the target over 2 s.
        if (Position != PosXY(position_Obj))
        {
            True(ref _position.active);
            Zero(ref _position.timer);
            Set(ref _position.start, PosXY(position_Obj));
            Set(ref _position.end, Position);
            _position.x = AnimationCurve.Linear(0, _position.start.x, _position.time, _position.end.x);
            _position.y = AnimationCurve.Linear(0, _position.start.y, _position.time, _position.end.y);
        }
        else
        {
            False(ref _position.active);
        }
    }
    private void Position__Update()
    {
        if (_position.active)
        {
            // On the final frame the exact end is applied, so the move never stops short of the
            // target.
            if (Term_Timer(ref _position.timer, _position.time, true))
            {
                PosSet(position_Obj, _position.end);
                False(ref _position.active);
            }
            else
            {
                PosSet(position_Obj, new Vector2( _position.x.Evaluate(_position.timer),  _position.y.Evaluate(_position.timer)));
            }
        }
    }
    #endregion
    #region Angle
    public class _Angle
    {
        // Angle
        public bool active;

        public float start;
        public float end;
        public int   direction;

        // Value
        public readonly float speed = 360f;
    }
    public    _Angle _angle = new _Angle();

    // Angle
    public void Angle__Set(float Angle = 0)
    {
        AngleSet(angle_Obj, Angle);
        False(ref _angle.active);
    }
    public void Angle__Start(float Angle = 0)
    {
        // The start angle is folded into 0..360, so -30 becomes 330. The end is reduced with %
        // only, and C# % keeps a negative sign.
        float _start = AngleZ(angle_Obj);

        if (_start < 0)
        {
            _start += 360f;
        }
        Set(ref _start, _start % 360);
        float _end = Angle % 360;

        if (_start != _end)
        {
            True(ref _angle.active);
            Set(ref _angle.start, _start);
            Set(ref _angle.end, _end);

            // This picks the shorter way round. Example: 300 to 0 differs by 300, which is over
            // 180, and the start is larger, so the turn is positive through 360; 10 to 350 turns
            // negative.
            if (Mathf.Abs(_start - _end) <= 180)
            {
                if (_start > _end)
                {
                    Set(ref _angle.direction, negative);
                }
                else
                {
                    Set(ref _angle.direction, positive);
                }
            }
            else/* > 180 */
            {
                if (_start > _end)
                {
                    Set(ref _angle.direction, positive);
                }
                else
                {
                    Set(ref _angle.direction, negative);
                }
            }
        }
        else
        {
            // The angle is already at the end, so the normalised angle is written and no turn
            // runs.
            AngleSet(angle_Obj, _start);
            False(ref _angle.active);
        }
    }
    private void Angle__Update()
    {
        if (_angle.active)
        {
            float _angle_Z = AngleZ(angle_Obj);
            // The turn covers speed (360) degrees per TiMe unit in the chosen direction.
            float _speed = TiMe(_angle.speed) * _angle.direction;
            float _calculate = _angle_Z + _speed;

            if (_angle.direction == positive)
            {
                // The angle is clamped to end when a step would pass it, so the exact comparison
                // with end below can hold.
                if (_angle_Z < _angle.end)
                {
                    if (_calculate >= _angle.end)
                    {
                        Set(ref _calculate, _angle.end);
                    }
                }

                // An end of 0 is reached from below as 360, and crossing 360 clamps to 0. Example:
                // at 355 with a 10-degree step, 365 becomes 0 and the turn ends.
                if (_angle.end == 0)
                {
                    if (_angle_Z < 360)
                    {
                        if (_calculate >= 360)
                        {
                            Set(ref _calculate, _angle.end);
                        }
                    }
                }
            }
            else
            {
                if (_angle_Z > _angle.end)
                {
                    if (_calculate <= _angle.end)
                    {
                        Set(ref _calculate, _angle.end);
                    }
                }
            }

            AngleSet(angle_Obj, _calculate);

            // Only an exact match ends the turn, which is why each branch above clamps to end.
            if (_calculate == _angle.end)
            {
                False(ref _angle.active);
            }
        }
    }
    #endregion

    // Display
    public bool Term__Display(Vector2 Position, int Offset = 0)
    {
        Vector2 Position_Display = Vector2.zero;
        return Term__Display_(Position, false, ref Position_Display, Offset);
    }
    public bool Term__Display(Vector2 Position, ref Vector2 Position_Display, int Offset = 0)
    {
        return Term__Display_(Position, true, ref Position_Display, Offset);
    }
    public bool Term__Display_(Vector2 Position, bool Is_Return, ref Vector2 Position_Display, int Offset = 0)
    {
        // The visible half-extents are screen width and height times half the orthographic size,
        // widened by TPS(Offset). A point counts as shown only inside both.
        float _size_Half = Half(cameras[_id._default].orthographicSize);
        float _width_Half = (_Screen.width * _size_Half) + TPS(Offset);
        float _height_Half = (_Screen.height * _size_Half) + TPS(Offset);

        Vector2 _calculate = Position - mag.player.phy.position.world;

        float _x = 0;
        float _y = Mathf.Abs(_calculate.y);

        // Vertical distance from the player is checked first; a point out of range vertically
        // returns false with no horizontal work.
        if (_y < _height_Half)
        {
            bool _is_Cross = false;
            float _left = mag.player.phy.position.world.x - _width_Half;
            float _right = mag.player.phy.position.world.x + _width_Half;

            // When the visible window crosses the left or right world edge at TPS(world width), a
            // point on the far side can be seen through the wrap.
            if (_left < 0 || _right > TPS(mag.tile.world_Size.width))
            {
                True(ref _is_Cross);
            }

            if (_is_Cross)
            {
                if (Position.x < mag.player.phy.position.world.x && Position.x < _left)
                {
                    // The point lies beyond the left side, so its wrapped distance runs rightward.
                    // Example: world width 100, player at 98 and point at 1 give 100 - 98 + 1 = 3,
                    // which is tested against the half width and placed to the right.
                    _x = TPS(mag.tile.world_Size.width) - mag.player.phy.position.world.x + Position.x;
                    return Term__Display__X(_x, _width_Half, Is_Return, ref Position_Display, right,  _calculate);
                }
                else if (Position.x > mag.player.phy.position.world.x && Position.x > _right)
                {
                    // Mirror case: a point beyond the right side is measured leftward across the
                    // wrap.
                    _x = TPS(mag.tile.world_Size.width) - Position.x + mag.player.phy.position.world.x;
                    return Term__Display__X(_x, _width_Half, Is_Return, ref Position_Display, left,   _calculate);
                }
                else
                {
                    // Otherwise the plain horizontal distance to the player is used.
                    Set(ref _x, Mathf.Abs(_calculate.x));
                    return Term__Display__X(_x, _width_Half, Is_Return, ref Position_Display, middle, _calculate);
                }
            }
            else
            {
                Set(ref _x, Mathf.Abs(_calculate.x));
                return Term__Display__X(_x, _width_Half, Is_Return, ref Position_Display, middle, _calculate);
            }
        }

        return false;
    }
    /// <summary>
    /// X is the point's horizontal distance from the player, across the wrap when Direction is
    /// right or left. On screen, the display position is the player root plus the point's offset
    /// from the player, as Converter.Position__Input__To__World takes it back.
    /// </summary>
    bool Term__Display__X(float X, float Width_Half, bool Is_Return, ref Vector2 Position_Display, int Direction, Vector2 Calculate)
    {
        if (X < Width_Half)
        {
            if (Is_Return)
            {
                // The middle case keeps the signed offset; the wrapped cases multiply the unsigned
                // distance by Direction.
                float _x = (Direction == middle) ? Calculate.x : X * Direction;
                Set(ref Position_Display, PosXY(mag.player.root) + new Vector2(_x, Calculate.y));
            }
            return true;
        }
        return false;
    }

    #region Check
    // Is_Not
    public bool Term_Is_Not_Max()
    {
        if (zoom.state == zoom.state_Max)
        {
            return false;
        }
        return true;
    }
    public bool Term_Is_Not_Zooming()
    {
        // Returns false only while a zoom into state 0 is still animating.
        if (zoom.state == 0 && zoom.is_Active)
        {
            return false;
        }
        return true;
    }

    // Is_Zoom
    public bool Term_Is_Zoom_Max()
    {
        // Returns true only after a zoom has been input (is_Refresh) and the state is at
        // state_Max.
        if (zoom.is_Refresh)
        {
            if (zoom.state == zoom.state_Max)
            {
                return true;
            }
        }
        return false;
    }
    public bool Term_Is_Zoom_In()
    {
        // Exact inverse of Term_Is_Not_Zooming.
        if (zoom.is_Active)
        {
            if (zoom.state == 0)
            {
                return true;
            }
        }
        return false;
    }
    #endregion




    // Id
    public class _Id
    {
        public int ui;
        public int _default;
    }
    public  _Id _id = new _Id();

    // Size
    public class _Size
    {
        /// <summary>
        /// Orthographic size for each zoom state; a larger size shows more of the world.
        /// </summary>
        public readonly float _1   = 0.75f;
        public readonly float _2   = 1;
        public readonly float _3   = 1.5f;
        public readonly float _4   = 2f;
    }
    public  _Size _size = new _Size();

    // Zoom
    public class Zoom
    {   // Zoom
        public bool    is_Active;
        /// <summary>
        /// Set by the first Zoom__Input and cleared only by Init__Camera.
        /// </summary>
        public bool    is_Refresh;
        public bool    is_Zoom_In_End;
        public AnimationCurve anim;
        public float   size;
        public float   timer;

        // State
        public int     state;
        /// <summary>
        /// Init__Zoom_Size fills this with state_Max + 1 entries, indexed by state.
        /// </summary>
        public float[] sizes;

        // PC
        public bool temp_Is_Tile_Change;

        // Value
        public readonly float time       = 0.2f;
        /// <summary>
        /// States run 0..3; at this highest state Camera__Dark shows no darkness.
        /// </summary>
        public readonly int state_Max    = 3;
    }
    public  Zoom zoom = new Zoom();
}
