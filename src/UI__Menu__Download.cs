/*
 * Shows the Download screen in the shared menu. _Start creates the prefab, sets the title and
 * hides the menu's page and bottom parts. Refresh then fills the game name, the store label and
 * the QR code sprite, and Back and Close destroy the prefab before leaving.
 */
using UnityEngine;

public class UI__Menu__Download : MyBehaviour {

// Properties
  
public Manager        mag;
public GameObject     prefab;
     GameObject       obj;
[System.NonSerialized]
public UI__Menu__Download__Prefab cls;

[System.NonSerialized]
public float position_Offset = 35.5f;

public _Sprite_Name _sprite_Name = new _Sprite_Name ();
public _Text        _text        = new _Text        ();

// Methods

public UI__Menu__Download() {} // Empty constructor!
  
//----------

// Button - init

public void _Start() {

  // message.

  mag.ui.message.Disable (_State.menu.download, true);

  // prefab.

  Instantiate ();

  mag.ui.menu.Enable (mag.ui.menu._id.download);
  
  // menu.

  mag.ui.menu.Button_Close (mag.ui.menu._close.back);
  mag.ui.menu.Title        (_text.title, -1);
  mag.ui.menu.Page_Disable ();
  mag.ui.menu.Bottom_Disable ();
  
  False (mag.ui.menu.item_Page_Root);
  
  Refresh ();

  mag.sound.Tap ();

  } // method end.

void Instantiate() {

  // cls is fetched and initialised only when this returns true, so Refresh depends on an earlier
  // successful call.
  if (Term__ObjInstantiate (ref obj, prefab, mag.ui.menu.root, "Download")) {

    cls = obj.GetComponent<UI__Menu__Download__Prefab> ();
    
    cls.Init ();
    
    } // if end.

  } // method end.

//----------

// Button - destory

public void _Destory() {

  if (obj != null) {

    UnityEngine.Object.Destroy (cls);
    UnityEngine.Object.Destroy (obj);

    } // if end.

  } // method end.

//----------

// Button - script

public void Back() {

  _Destory ();

  mag.ui.menu.main.Main_ (false);

  } // method end.

public void Close() {

  _Destory ();

  mag.ui.menu.Close (true);

  } // method end.

//----------

void Refresh() {

  // Only the Google Play text and sprite are applied; the App Store entries are not read here.
  Language_Set (cls.app_Icon_Text_Objs,  ref cls.app_Icon_Text_Labels,  _text.game_Name);
  Language_Set (cls.app_Store_Text_Objs, ref cls.app_Store_Text_Labels, _text.google_Play);
  
  // The sprite name selects which QR code image cls.qr_Code__Sprite shows.
  Sprite_Refresh (ref cls.qr_Code__Sprite, _sprite_Name.google_Play);

  } // method end.

//----------

public class _Sprite_Name {

/// <summary>
/// Sprite names passed to Sprite_Refresh.
/// </summary>
public readonly string app_Store   = "UI_Menu_Download_App_Store";
public readonly string google_Play = "UI_Menu_Download_Google_Play";
     
} // class end.

public class _Text {

public string title   = "DOWNLOAD";

public string game_Name   = "ELVITO ELVITO";
public string app_Store   = "APP STORE";
public string google_Play = "GOOGLE PLAY";

} // class end.

} // class end.
