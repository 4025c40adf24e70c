/*
 * Shows the device camera feed as a full-screen background texture and crossfades it against the
 * standard soil tile sprites. Init gives the step, exit-reason and direction fields their ids,
 * Init__Device__Check maps the front and back slots of _webCams onto device indices, and the input
 * methods start transitions. _Update then drives _camera.step each frame: in waits a short delay
 * and fades the texture up to on, while out fades it down and then either closes or reopens with
 * the direction stored in Global.background.camera.direction. Toggles and direction changes are
 * accepted only while the step is off or on.
 */
using UnityEngine;

public class Background__Camera : MyBehaviour
{
  public Manager mag;

  public GameObject texture_Obj;
  public UITexture ui_Texture;

  [System.NonSerialized]
  public WebCamDevice[] webcam_Devices;
  WebCamTexture webcam_Texture;

  /// <summary>
  /// Two slots, indexed by _direction.front and _direction.back, each holding a device index into
  /// webcam_Devices and whether that device is front-facing.
  /// </summary>
  public _WebCam[] _webCams = new _WebCam[2];
  public _Camera _camera = new _Camera();
  public _Texture _texture = new _Texture();
  public _Direction _direction = new _Direction();

  public class _WebCam
  {
    public int id;
    public bool is_Front;
  }

  public class _Camera
  {
    public bool device_Inited;
    public bool active;
    public int step;
    /// <summary>
    /// Shared delay, used as the wait before the fade-in starts and as the wait after a permission
    /// request.
    /// </summary>
    public readonly float time_On_Delay = 0.5f;
    public int timer_Step;
    public float timer;
    public int out_State;

    public _Step _step = new _Step();

    public class _Step
    {
      public int off;
      public int _in;
      public int on;
      public int _out;
      public int permission_On;
    }

    public _Out_State _out_State = new _Out_State();

    public class _Out_State
    {
      public int close;
      public int change_Direction;
    }
  }

  public class _Texture
  {
    public readonly int size_Offset = 2;
    public readonly float alpha_Speed = 2f;
    public float scale_Ratio_Offset = 1f;

    public _Scale_Ratio_Offset _scale_Ratio_Offset = new _Scale_Ratio_Offset();

    /// <summary>
    /// Horizontal sign of the texture scale; -1 mirrors the feed and is set for front-facing
    /// cameras on mobile.
    /// </summary>
    public float scale_X_Offset = 1f;

    public class _Scale_Ratio_Offset
    {
      public float standard = 1.35f;
      public float mobile = 1.45f;
    }
  }

  public class _Direction
  {
    public int front;
    public int back;
  }

  // Initialization //

    public void Init()
    {
      // Each group starts its own counter at -1, so its ids are assigned in the order of the
      // calls, independent of the other groups.
      Init__Step();

      Init__Out_State();

      Init__Direction();

      Init__Texture();
    }
    void Init__Step()
    {
      int id = -1;

      Order(ref id, ref _camera._step.off);
      Order(ref id, ref _camera._step._in);
      Order(ref id, ref _camera._step.on);
      Order(ref id, ref _camera._step._out);
      Order(ref id, ref _camera._step.permission_On);

      Set(ref _camera.step, _camera._step.off);
    }
    void Init__Out_State()
    {
      int id = -1;

      Order(ref id, ref _camera._out_State.close);
      Order(ref id, ref _camera._out_State.change_Direction);
    }
    void Init__Direction()
    {
      int id = -1;

      Order(ref id, ref _direction.front);
      Order(ref id, ref _direction.back);
    }
    void Init__Texture()
    {
      // The texture object is switched on only while its size and scale ratio are set, then hidden
      // again until a camera opens.
      True(texture_Obj);

      ui_Texture.depth = _Sprite.depth.bg.camera;
      // Oversized by size_Offset, e.g. a 1920 by 1080 screen gives a 1922 by 1082 texture.
      ui_Texture.width = _Screen.width + _texture.size_Offset;
      ui_Texture.height = _Screen.height + _texture.size_Offset;

      // Mobile uses the larger ratio, 1.45 instead of 1.35, when the texture scale is computed
      // from the camera's orthographic size.
      if (Term_Platform_Mobile())
      {
        Set(ref _texture.scale_Ratio_Offset,
            _texture._scale_Ratio_Offset.mobile);
      }
      else
      {
        Set(ref _texture.scale_Ratio_Offset,
            _texture._scale_Ratio_Offset.standard);
      }

      False(texture_Obj);
    }

    /// <summary>
    /// Runs its body only while device_Inited is false, which the permission step clears again; it
    /// rebuilds both _webCams slots and reads the current device list.
    /// </summary>
    public void Init__Device__Check()
    {
      if (!_camera.device_Inited)
      {
        for (int i = 0; i < _webCams.Length; i++)
        {
          _webCams[i] = new _WebCam();
        }

        webcam_Devices = WebCamTexture.devices;

        if (Term__Have__WebCam())
        {
          // With one device both slots point at index 0 and share its facing, so front and back
          // choices open the same camera.
          if (webcam_Devices.Length == 1)
          {
            bool is_Front = webcam_Devices[0].isFrontFacing;

            for (int i = 0; i < _webCams.Length; i++)
            {
              Zero(ref _webCams[i].id);
              Active(ref _webCams[i].is_Front, is_Front);
            }
          }
          else if (Term__Choice__WebCam())
          {
            // Term__Device__Front already stores the first front-facing index in the front slot;
            // the back slot then takes the lowest other index, e.g. devices [back, front, back]
            // give front 1 and back 0.
            if (Term__Device__Front()) // Does device have a front camera
            {
              for (int i = 0; i < webcam_Devices.Length; i++)
              {
                if (i != _webCams[_direction.front].id)
                {
                  Set(ref _webCams[_direction.back].id, i);

                  if (webcam_Devices[i].isFrontFacing)
                  {
                    True(ref _webCams[_direction.back].is_Front);
                  }

                  break;
                }
              }
            }
            else // Devices don't have a front camera
            {
              // Without a front-facing device both slots use index 0 and keep is_Front false from
              // their fresh _WebCam objects.
              Zero(ref _webCams[_direction.front].id);
              Zero(ref _webCams[_direction.back].id);
            }
          }
        }

        // Set even when no webcam exists, so an empty device list is kept until device_Inited is
        // cleared.
        True(ref _camera.device_Inited);
      }
    }

    /// <summary>
    /// Finds the first front-facing device and, as a side effect, writes it into the front slot;
    /// returns false with the slot untouched if none is found.
    /// </summary>
    bool Term__Device__Front()
    {
      for (int i = 0; i < webcam_Devices.Length; i++)
      {
        if (webcam_Devices[i].isFrontFacing)
        {
          Set(ref _webCams[_direction.front].id, i);

          True(ref _webCams[_direction.front].is_Front);

          return true;
        }
      }

      return false;
    }

  // Camera //

    void Camera__Open()
    {
      if (Term__Have__WebCam())
      {
        // The stored direction's device index must exist in the current list, otherwise no texture
        // is created or shown.
        if (webcam_Devices.Length >
            _webCams[Global.background.camera.direction].id)
        { // Devices have correct direction (Last time was close camera)

          // Requests the screen resolution from the device named in the stored direction's slot;
          // the texture then becomes the UITexture's content.
          webcam_Texture =
            new WebCamTexture(
                  webcam_Devices[_webCams[
                    Global.background.camera.direction].id].name,
                  Screen.width, Screen.height);

          webcam_Texture.Play();

          True(texture_Obj);
          ui_Texture.mainTexture = webcam_Texture;

          // Only mobile changes scale_X_Offset, mirroring front-facing feeds with -1 and restoring
          // 1 for others; elsewhere the previous sign stays.
          if (Term_Platform_Mobile())
          {
            if (_webCams[Global.background.camera.direction].is_Front)
            {
              Set(ref _texture.scale_X_Offset, -1);
            }
            else
            {
              Set(ref _texture.scale_X_Offset, 1);
            }
          }

          Texture__Scale__Refresh();
        }
      }
    }

    /// <summary>
    /// Returns to idle from any step without a fade, stops the feed only if one is playing, and
    /// restores the four soil sprites to full alpha.
    /// </summary>
    void Camera__Close()
    {
      False(ref _camera.active);

      Set(ref _camera.step, _camera._step.off);

      if (webcam_Texture != null && webcam_Texture.isPlaying)
      {
        webcam_Texture.Stop();
        False(texture_Obj);
      }

      // Tile display normalization

      float alpha = 1;
      Sprite_Alpha(ref mag.tile.standard.soil_Surface_Front_Sprite, alpha);
      Sprite_Alpha(ref mag.tile.standard.soil_Surface_Back_Sprite, alpha);
      Sprite_Alpha(ref mag.tile.standard.soil_Inside_Front_Sprite, alpha);
      Sprite_Alpha(ref mag.tile.standard.soil_Inside_Back_Sprite, alpha);
    }

    public void Check__Camera__Close()
    {
      // Closes only when the camera is active or a step is in progress, so a repeated call on an
      // idle camera does nothing.
      if (_camera.active || _camera.step != _camera._step.off)
      {
        Camera__Close();
      }
    }

  // Update //

    public void _Update()
    {
      // Off and on need no per-frame work; only the transitional steps advance here.
      if (_camera.step == _camera._step._in)
      {
        Step__In__Update();
      }
      else if (_camera.step == _camera._step._out)
      {
        Step__Out__Update();
      }
      else if (_camera.step == _camera._step.permission_On)
      {
        Step__Permission_On__Update();
      }

      Update__Angle();
    }

    /// <summary>
    /// Opens the feed and restarts the fade from alpha 0, clearing both timers so Step__In__Update
    /// begins with the time_On_Delay wait.
    /// </summary>
    void Step__In()
    {
      Set(ref _camera.step, _camera._step._in);

      Camera__Open();

      ui_Texture.alpha = 0;

      Zero(ref _camera.timer_Step);
      Zero(ref _camera.timer);
    }
    void Step__In__Update()
    {
      // timer_Step 0 is the delay phase, handled by Term_Timer_Step with time_On_Delay; any other
      // value means the fade-in phase.
      if (_camera.timer_Step == 0)
      {
        Term_Timer_Step(ref _camera.timer_Step, ref _camera.timer,
            _camera.time_On_Delay, true);
      }
      else
      {
        // Alpha rises by alpha_Speed.TiMe() per update; on reaching 1 it is clamped and the step
        // becomes on, which ends the per-frame work.
        float alpha = ui_Texture.alpha + _texture.alpha_Speed.TiMe();

        if (alpha >= 1)
        {
          Set(ref _camera.step, _camera._step.on);

          Step__Alpha__Set(1);
        }
        else
        {
          Step__Alpha__Set(alpha);
        }
      }
    }

    /// <summary>
    /// Only starts the fade-out; State later decides in Step__Out__Update whether the camera closes
    /// or reopens.
    /// </summary>
    void Step_Out(int State)
    {
      Set(ref _camera.step, _camera._step._out);

      Set(ref _camera.out_State, State);
    }
    void Step__Out__Update()
    {
      float alpha = ui_Texture.alpha - _texture.alpha_Speed.TiMe();

      if (alpha <= 0)
      {
        Step__Alpha__Set(0);

        // For a direction change the old feed is stopped and Step__In opens the device for the
        // newly stored direction, fading in again from 0.
        if (_camera.out_State == _camera._out_State.change_Direction)
        {
          webcam_Texture.Stop();

          Step__In();
        }
        else
        {
          Camera__Close();
        }
      }
      else
      {
        Step__Alpha__Set(alpha);
      }
    }
    /// <summary>
    /// Crossfade: the soil sprites get the complement of the texture alpha, e.g. texture 0.3 leaves
    /// the tiles at 0.7.
    /// </summary>
    void Step__Alpha__Set(float Alpha)
    {
      ui_Texture.alpha = Alpha;

      // Tile display normalization

      float alpha = 1 - Alpha;
      Sprite_Alpha(ref mag.tile.standard.soil_Surface_Front_Sprite, alpha);
      Sprite_Alpha(ref mag.tile.standard.soil_Surface_Back_Sprite, alpha);
      Sprite_Alpha(ref mag.tile.standard.soil_Inside_Front_Sprite, alpha);
      Sprite_Alpha(ref mag.tile.standard.soil_Inside_Back_Sprite, alpha);
    }

    void Update__Angle()
    {
    }
  
  // Permission //

    void Step__Permission_On()
    {
      // Waiting in permission_On also blocks toggles, since that step is neither off nor on.
      Set(ref _camera.step, _camera._step.permission_On);
      Zero(ref _camera.timer);
    }
    void Step__Permission_On__Update()
    {
      // After time_On_Delay, clearing device_Inited lets the next Init__Device__Check read the
      // device list again, and the toggle is retried through Input__Toggle_.
      if (Term_Timer(ref _camera.timer, _camera.time_On_Delay, true))
      {
        Set(ref _camera.step, _camera._step.off);
        False(ref _camera.device_Inited);

        mag.ui.gameplay.window.Camera();

        Input__Toggle_(); // Handler
      }
    }

  // Input Handler //

    public void Input__Toggle()
    {
      // Without camera permission the request is made and the step moves to permission_On, so the
      // check below fails and the toggle waits for Step__Permission_On__Update.
      if(!UnityEngine.Android.Permission.HasUserAuthorizedPermission(UnityEngine.Android.Permission.Camera))        
      {
          UnityEngine.Android.Permission.RequestUserPermission(UnityEngine.Android.Permission.Camera);
          Step__Permission_On();
      }

      if (Term__Input__Toggle())
      {
        Input__Toggle_();

        mag.sound.Tap();
      }
    }

    void Input__Toggle_()
    {
      // Checked again because the permission path calls this directly; flipping active decides
      // between fading in and fading out to close.
      if (Term__Input__Toggle())
      {
        Switch(ref _camera.active);

        mag.ui.gameplay.window.Camera_Refresh_Toggle();

        if (_camera.active)
        {
          Step__In();
        }
        else
        {
          Step_Out(_camera._out_State.close);
        }
      }
    }
    bool Term__Input__Toggle()
    {
      // Requires at least one device and a resting step, so a toggle during a fade or permission
      // wait is ignored.
      if (Term__Have__WebCam() && Term__Step__Static())
        return true;
      else
        return false;
    }

    public void Input__Choice(int Id)
    {
      // Choosing a direction needs two or more devices; choosing the current direction only plays
      // the tap sound.
      if (Term__Choice__WebCam() && Term__Step__Static())
      {
        if (Global.background.camera.direction != Id)
        {
          PlayerPrefs_Save(Global._data_Name.background.camera.direction,
              ref Global.background.camera.direction, Id);

          mag.ui.gameplay.window.Camera_Refresh_Choice();

          // An active camera fades out and reopens on the new direction; an inactive one only
          // stores the choice for the next open.
          if (_camera.active)
            Step_Out(_camera._out_State.change_Direction);
        }

        mag.sound.Tap();
      }
    }

    public void Texture__Zoom()
    {
      // Rescales only while the feed is visible; Camera__Open rescales anyway when it shows the
      // texture.
      if (texture_Obj.active)
      {
        Texture__Scale__Refresh();
      }
    }
    void Texture__Scale__Refresh()
    {
      // Height follows the default camera's orthographic size times the platform ratio, e.g. size
      // 5 on mobile gives 7.25; width then applies the mirroring sign.
      float _scale_Y = mag.camera.cameras[mag.camera._id._default]
        .orthographicSize * _texture.scale_Ratio_Offset;

        float _scale_X = _scale_Y.Opposite() * _texture.scale_X_Offset;

        texture_Obj.ScaleSetXY(_scale_X, _scale_Y);
    }

  // Term //

    public bool Term__Have__WebCam()
    {
      // webcam_Devices is filled only by Init__Device__Check, so these checks rely on it having
      // run.
      if (webcam_Devices.Length > 0)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    public bool Term__Choice__WebCam()
    {
      if (webcam_Devices.Length > 1)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    bool Term__Step__Static()
    {
      if (_camera.step == _camera._step.off ||
          _camera.step == _camera._step.on)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    public bool Term__Camera__Playing()
    {
      // True while a feed is opening, shown or closing, that is in any step except off and
      // permission_On.
      if (_camera.step ==  _camera._step._in ||
          _camera.step ==  _camera._step.on ||
          _camera.step ==  _camera._step._out)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    public bool Term__Camera__View_Mask__Display()
    {
      // The mask shows when idle and during fade-out, but not in the in, on or permission_On
      // steps.
      if (_camera.step == _camera._step.off ||
          _camera.step == _camera._step._out)
      {
        return true;
      }
      else
      {
        return false;
      }
    }
}
