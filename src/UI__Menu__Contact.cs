/*
 * Shows the Contact screen in the shared menu and opens a link for each contact button. Init must
 * run first, because it gives each link an index and sizes urls to match. Input_Button later looks
 * a link up by the index it is passed. _Start, Back and Close create, fill and destroy the prefab
 * in the same way as the other menu screens.
 */
using UnityEngine;

public class UI__Menu__Contact : MyBehaviour {

// Properties
  
public Manager    mag;
public GameObject prefab;
     GameObject   obj;
[System.NonSerialized]
public UI__Menu__Contact__Prefab cls;

     /// <summary>
     /// Indexed by the values in _url.id; null until Init runs.
     /// </summary>
     string[] urls;

public _Text _text = new _Text();
public _Url  _url  = new _Url();

// Methods

public UI__Menu__Contact() {} // Empty constructor!

//----------
  
public void Init() {

  // param.
  
  int id = -1;
  
  // id starts at -1, so if each Order advances it by one and stores it, the four ids come out 0 to
  // 3.
  Order (ref id, ref _url.id.facebook);
  Order (ref id, ref _url.id.twitter);
  Order (ref id, ref _url.id.weibo);
  Order (ref id, ref _url.id.mail);
  
  // Turns the last index into a count: after four entries id is 3, so urls gets length 4.
  id++;
  
  urls = new string [id];
  
  Set (ref urls [_url.id.facebook], _url.facebook);
  Set (ref urls [_url.id.twitter],  _url.twitter);
  Set (ref urls [_url.id.weibo],    _url.weibo);
  Set (ref urls [_url.id.mail],     _url.mail);
  
  } // method end.

//----------

// Button - init

public void _Start() {

  // message.

  mag.ui.message.Disable (_State.menu.contact, true);

  // prefab.

  Instantiate ();

  mag.ui.menu.Enable (mag.ui.menu._id.contact);
  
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

  // The prefab is created under mag.ui.menu.root; cls is fetched and initialised only when this
  // returns true.
  if (Term__ObjInstantiate (ref obj, prefab, mag.ui.menu.root, "Contact")) {
   
    cls = obj.GetComponent<UI__Menu__Contact__Prefab> ();
    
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

  // The content uses the dynamic font type, and the label at index dynamic is then aligned for the
  // language.
  Language_Set (cls.text_Objs, ref cls.text_Labels, _text.content, _Language.font_Type.dynamic);
  Label_Language_Alignment (ref cls.text_Labels [@dynamic]);
  
  } // method end.

//----------

public void Input_Button (int Id) {

  mag.sound.Tap ();
  
  // Id must be one of the _url.id values set by Init; any other value falls outside urls.
  UnityEngine.Application.OpenURL (urls [Id]);
  
  } // method end.

//----------

public class _Text {

public string title   = "CONTACT";
public string content = "Hello! I am Alex Morgan, the ELVITO ELVITO's maker.";
     
} // class end.

public class _Url {

public Id id = new Id ();
  
public readonly string facebook = "https://www.facebook.com/example.maker";
public readonly string twitter  = "https://twitter.com/example_maker";
public readonly string weibo    = "http://weibo.com/examplemaker";
public readonly string mail     = "mailto:bokuboku@maker.example";
     
public class Id {

public int facebook;
public int twitter;
public int weibo;
public int mail;
     
} // class end.

} // class end.

} // class end.
