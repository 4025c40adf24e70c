/*
 * Builds the About screen inside the shared menu: _Start creates the prefab, sets up the menu's
 * close button, title and bottom, then draws the current page. Input_Page steps between pages, and
 * Back or Close destroy the prefab before leaving. Refresh and Input_Page read cls, so they rely
 * on _Start having set it.
 */
using UnityEngine;

public class UI__Menu__About : MyBehaviour {

// Properties

public Manager       mag;
public GameObject    prefab;
     GameObject      obj;
[System.NonSerialized]
public UI__Menu__About__Prefab cls;

     int             page;
/// <summary>
/// Page count passed to Page_Check together with the current page.
/// </summary>
const int            page_Max = 3;

public _Text         _text = new _Text();
public BBCode        bbCode = new BBCode();

float prefab_Position_Y = 15.0f;

// Methods

public UI__Menu__About() {} // Empty constructor!

//----------

// Button - init

public void _Start() {

  // message.

  mag.ui.message.Disable (_State.menu.about, true);

  // prefab.

  Instantiate ();

  mag.ui.menu.Enable (mag.ui.menu._id.about);
  
  // menu.

  mag.ui.menu.Button_Close (mag.ui.menu._close.back);
  mag.ui.menu.Title        (_text.title, -1);
  mag.ui.menu.Bottom_Disable ();
  
  // page.
  
  False (mag.ui.menu.item_Page_Root);
    
  // Runs before Refresh so the page drawn comes from this reset, not from the page left by the
  // previous visit.
  One (ref page);
  
  Refresh ();

  // sound.

  mag.sound.Tap ();

  } // method end.

void Instantiate() {

  // Position, cls lookup and Init run only when Term__Instantiate returns true; on false, obj and
  // cls are left as they are.
  if (mag.ui.menu.Term__Instantiate (ref obj, prefab, "About")) {

    // param.

    PosSetY (obj, prefab_Position_Y);

    cls = obj.GetComponent<UI__Menu__About__Prefab> ();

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

  // param.

  mag.ui.menu.Page_Set        (page);
  mag.ui.menu.Page_Check      (page, page_Max, cls.page__Button__Roots);

  // At most one page object is shown, since pages are 1-based: page 2 enables only index 1, and a
  // page outside 1..Length leaves them all hidden.
  for (int i = 0; i < cls.page_Objs.Length; i++) {

    if (i + 1 == page) {
      True  (cls.page_Objs [i]);
      } else {
      False (cls.page_Objs [i]);
      } // if end.

    } // for end.

  // Only pages 1 and 3 build text; page 2 keeps whatever its prefab object already holds.
  switch (page) {
    
    case 1: {
      
      var str = String_Language_Fix   (_text.version);
          str = String_Combine_Layout_Direction (Global._version.binary, str_Spacebar, str);

      Language_Set  (cls.version_Text_Obj, ref cls.version_Text_Label, str);

      } break;
      
    case 3: {
      
      // Credits are a brown header line and a black name line, a blank line, then a second header
      // and name pair, each coloured run closed by bbCode.end.
      var str = bbCode.brown + String_Language_Fix (_text.maker) + bbCode.end;
          str = str + str_Newline + bbCode.black + String_Language_Fix (_text.torsavel) + bbCode.end;
          str = str + str_Newline + str_Newline;
          str = str + bbCode.brown + String_Language_Fix (_text.tester) + bbCode.end;
          str = str + str_Newline + bbCode.black + String_Language_Fix (_text.lts) + bbCode.end;
      
      Language_Set (cls.credits_Text_Objs, ref cls.credits_Text_Labels, str);

      } break;
    
    } // switch end.
  
  } // method end.

//----------

public void Input_Page (int Toggle) {
  
  // Toggle is added as given, e.g. -1 on page 2 gives page 1; this method applies no bound before
  // Refresh.
  page += Toggle;

  Refresh ();

  mag.sound.Tap ();

  } // method end.

//----------

public class _Text {

public string title   = "ABOUT";
public string version = "ELVITO ELVITO VERSION";

public string maker = "MAKER:";
public string torsavel   = "ALEX MORGAN";

public string tester = "TESTER:";
public string lts    = "SAM RIVERS";
     
} // class end.

public class BBCode {

public string brown = "[b28950]";
public string black = "[81521d]";
public string end   = "[-]";

} // class end.

} // class end.
