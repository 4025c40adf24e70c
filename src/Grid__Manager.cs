/*
 * Builds and scales the grid overlay of one horizontal line per display row and one vertical line
 * per display column. Init_Run is called repeatedly and advances through three steps stored in
 * _init.step. These set the loading text and point tile_Sprite.tp at the initial objects, then
 * create the horizontal lines, then the vertical lines, and finally advance mag.init.step so the
 * outer loader moves on. Once step 3 is reached Init_Run does nothing. Enable shows the grid and
 * Set_Refresh_Scale matches line thickness to the default camera's zoom.
 */
using System.Collections.Generic;
using UnityEngine;

public class Grid__Manager : MyBehaviour
{
    public Manager mag;
    public GameObject root;

    public GameObject root_Horizontal;
    public GameObject root_Vertical;

    public GameObject prefab;
    
    [System.NonSerialized]
    public List<GameObject> horizontal_Objs = new List<GameObject>();
    [System.NonSerialized]
    public List<UISprite> horizontal_Sprites = new List<UISprite>();
    
    [System.NonSerialized]
    public List<GameObject> vertical_Objs = new List<GameObject>();
    [System.NonSerialized]
    public List<UISprite> vertical_Sprites = new List<UISprite>();
    
    
    
    public _Init _init = new _Init();
    public class _Init
    {
        public int step;
        public int progress;
        
        /// <summary>
        /// Line colour below is built with this value for red, green and blue and __sprite.alpha
        /// for alpha.
        /// </summary>
        public readonly int sprite_Per_Frame = 100;
        public readonly int progress_Per_Frame = 20;
        
        public readonly int object_Number = 500;
        public readonly int instantiate_Per_Frame = 100;
        public readonly float color = 1;
    }
    
    public __Sprite __sprite = new __Sprite();
    public class __Sprite
    {
        public readonly float alpha = 0.5f;
        public readonly int width_Standard = 2;
        /// <summary>
        /// Each line's length is its display span times this ratio, so lines reach past the
        /// displayed cells.
        /// </summary>
        public readonly float extend_Ratio = 1.5f;
        public Scale scale = new Scale();
        public class Scale
        {
            public readonly float standard = 0.1f;
            public readonly float offset_Rate = 0.75f;
        }
    }

    
    
    /// <summary>
    /// Each call runs one step, so the creation work is spread over separate calls.
    /// </summary>
    public void Init_Run()
    {
        if (_init.step == 0)
        {
            Init_Start();
        }
        else if (_init.step == 1)
        {
            Init_Instantiate_Horizontal();
        }
        else if (_init.step == 2)
        {
            Init_Instantiate_Vertical();
        }
    }
    private void Init_Start()
    {
        // Sets the loading screen text and resets progress before the lines are created.
        MyBehaviour.Language_Text(ref mag.ui.loading.text_Labels, mag.init._text.grid, -1);

        mag.tile_Sprite.tp.objs = mag.tile_Sprite.init_Objs;
        mag.tile_Sprite.tp.sprites = mag.tile_Sprite.init_Sprites;
        mag.tile_Sprite.tp.obj = mag.tile_Sprite.init_Object;
        mag.tile_Sprite.tp.label = mag.tile_Sprite.init_Label;
        
        MyBehaviour.Zero(ref _init.progress);

        _init.step++;
    }
    private void Init_Instantiate_Horizontal()
    {
        int half_Display_Height = (int)MyExtension.Opposite(MyExtension.Half(mag.tile.display_Size.height));
        
        for (int i = 0; i < mag.tile.display_Size.height; i++)
        {
            horizontal_Objs.Add(Instantiate(prefab));
            horizontal_Objs[i].name = "Grid";
            
            MyBehaviour.Parent(horizontal_Objs[i], root_Horizontal);
            MyBehaviour.ObjReset(horizontal_Objs[i]);
           
            // Horizontal line i sits at row i and is centred across half the display width.
            MyBehaviour.PosSet(horizontal_Objs[i], MyExtension.TPS(MyExtension.Half(mag.tile.display_Size.width)), MyExtension.TPS(i));
            MyBehaviour.ScaleSet(horizontal_Objs[i], 1f);
            
            horizontal_Sprites.Add(horizontal_Objs[i].GetComponent<UISprite>());
                    
            horizontal_Sprites[i].color = new Color(_init.color, _init.color, _init.color, __sprite.alpha);
            horizontal_Sprites[i].depth = _Sprite.depth.grid;
                    
            // The sprite's width is the line length and its height the thickness;
            // Set_Refresh_Scale later rescales only Y, that is the thickness.
            horizontal_Sprites[i].width = (int)(MyExtension.TPS(mag.tile.display_Size.width) * __sprite.extend_Ratio);
            horizontal_Sprites[i].height = __sprite.width_Standard;
            
            // Progress is capped at progress_Max so the loading bar cannot overrun.
            if (mag.ui.loading.progress < mag.ui.loading.progress_Max)
            {
                mag.ui.loading.progress++;
            }
        }
        mag.ui.loading.Progress_Refresh();

        _init.step++;
    }
    private void Init_Instantiate_Vertical()
    {
        int half_Display_Width = (int)MyExtension.Opposite(MyExtension.Half(mag.tile.display_Size.width));

        for (int i = 0; i < mag.tile.display_Size.width; i++)
        {
            vertical_Objs.Add(Instantiate(prefab));
            vertical_Objs[i].name = "Grid";
            
            
            MyBehaviour.Parent(vertical_Objs[i], root_Vertical);
            MyBehaviour.ObjReset(vertical_Objs[i]);
            MyBehaviour.PosSet(vertical_Objs[i], MyExtension.TPS(i), MyExtension.TPS(MyExtension.Half(mag.tile.display_Size.height)));
                    
            MyBehaviour.ScaleSet(vertical_Objs[i], 1f);
            // Vertical lines use the same prefab rotated by 90 degrees, so width and height keep
            // the roles of length and thickness.
            MyBehaviour.AngleSet(vertical_Objs[i], 90);
            
            vertical_Sprites.Add(vertical_Objs[i].GetComponent<UISprite>());
                    
            vertical_Sprites[i].color = new Color(_init.color, _init.color, _init.color, __sprite.alpha);
            vertical_Sprites[i].depth = _Sprite.depth.grid;
                    
            vertical_Sprites[i].width = (int)(MyExtension.TPS(mag.tile.display_Size.height) * __sprite.extend_Ratio);
            vertical_Sprites[i].height = __sprite.width_Standard;    
                
            if (mag.ui.loading.progress < mag.ui.loading.progress_Max)
            {
                mag.ui.loading.progress++;
            }
        }
        mag.ui.loading.Progress_Refresh();

        
        _init.step++;
        // Advancing mag.init.step hands control back to the outer initialisation sequence.
        mag.init.step++;
    }


    
    public void Enable()
    {
        MyBehaviour.Active(root, true);

        Set_Refresh_Scale();
    }
    /// <summary>
    /// Thickness grows with the default camera's orthographic size: a size of 1 gives 0.1 and a
    /// size of 3 gives 0.1 × (1 + 2 × 0.75) = 0.25.
    /// </summary>
    public void Set_Refresh_Scale()
    {
        float grid_Scale = __sprite.scale.standard * (1f + (mag.camera.cameras[mag.camera._id._default].orthographicSize - 1f) * __sprite.scale.offset_Rate);

        for (int i = 0; i < horizontal_Objs.Count; i++)
        {
            MyBehaviour.ScaleSetY(horizontal_Objs[i], grid_Scale);
        }
        for (int i = 0; i < vertical_Objs.Count; i++)
        {
            MyBehaviour.ScaleSetY(vertical_Objs[i], grid_Scale);
        }
    }
}
