/*
 * Derives a virtual UI resolution from the device aspect ratio, keeping the 214×120 design and
 * growing only one axis, then clamps the result into anchor values. Init must run first. Init_Size
 * fills ratio, width and height, and Init_Anchor, Root_Fit, Width_Get and Height_Get all read
 * those shared statics.
 */
using UnityEngine;

public class _Screen : MyBehaviour
{ 
    public static _Width _width = new _Width();
    public class _Width
    {
        public readonly int standard = 214;
        public readonly int max = 214;
    }
    public static _Height _height = new _Height();
    public class _Height
    {
        public readonly int standard = 120;
        public readonly int max = 160;
    }
    public static _Ratio _ratio = new _Ratio();
    public class _Ratio
    {
        public readonly float standard = (float)214 / (float)120;
        public readonly float narrow_Max = (float)214 / (float)160;
        public readonly float wide_Max = (float)214 / (float)120;
        public readonly float boundary = 1.35f;
    }
    public static int width;
    public static int height;
    public static float ratio;
    public static _Anchor _anchor = new _Anchor();
    public class _Anchor
    {
        public float width_Half;
        public float width_Half_Actual;
        public float height;
        public float height_Half;
    }

    public static void Init()
    {
        Init_Size();
        Init_Anchor();
    }
    static void Init_Size()
    {
        // Example: 1920×1080 gives a ratio of about 1.778, just below 214/120 ≈ 1.783. The narrow
        // branch runs and height becomes (int)(120 × 1.783 / 1.778) = 120. A 4:3 screen gives a
        // height of 160.
        Set(ref ratio, (float)Screen.width / (float)Screen.height);
        if (ratio == _ratio.standard)
        {
            Set(ref width, _width.standard);
            Set(ref height, _height.standard);
        }
        else if (ratio < _ratio.standard)
        {
            Set(ref width, _width.standard);
            Set(ref height, (int)(_height.standard * _ratio.standard / ratio));
        }
        else
        {
            Set(ref width, (int)(_width.standard * ratio / _ratio.standard));
            Set(ref height, _height.standard);
        }
    }
    static void Init_Anchor()
    {
        // After Init_Size, width is never below 214, so this branch runs only when width is
        // exactly 214. Wider screens keep the real half in width_Half_Actual but cap width_Half at
        // _width.max.Half().
        if(width <= _width.max)
        {
            Set(ref _anchor.width_Half, width.Half());
            Set(ref _anchor.width_Half_Actual, width.Half());
        }
        else
        {
            Set(ref _anchor.width_Half, _width.max.Half());
            Set(ref _anchor.width_Half_Actual, width.Half());
        }


        if (height <= _height.max)
        {
            Set(ref _anchor.height, (float)height);
        }
        else
        {
            Set(ref _anchor.height, (float)_height.max);
        }
        Set(ref _anchor.height_Half, _anchor.height.Half());
    }

    public static void Root_Fit(UIRoot Root)
    {
        // An exactly standard ratio counts as narrow and fits by width.
        if (ratio <= _ratio.standard)
        {
            Active(ref Root.fitWidth, true);
            Active(ref Root.fitHeight, false);
        }
        else
        {
            Active(ref Root.fitWidth, false);
            Active(ref Root.fitHeight, true);
        }

        Root.manualWidth = width;
        Root.manualHeight = height;
    }

    /// <summary>
    /// Overwrites the caller's variable in both branches, capped at 214.
    /// </summary>
    public static void Width_Get(ref int Width)
    {
        if (width <= _width.max)
        {
            Width = width;
        }
        else
        {
            Width = _width.max;
        }
    }
    public static void Height_Get(ref int Height)
    {
        if (height <= _height.max)
        {
            Height = height;
        }
        else
        {
            Height = _height.max;
        }
    }
}
