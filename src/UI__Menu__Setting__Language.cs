using UnityEngine;

/// <summary>
/// The language page of Setting. The languages are laid out over pages of buttons in id order;
/// choosing one sets Global.setting.language, saves its name and reloads every text.
/// </summary>
public class UI__Menu__Setting__Language : MyBehaviour {

// Properties

public Manager mag;
public UI__Menu__Setting__Language__Prefab cls;

public string title = "LANGUAGE";

     int page;
     int page_Max;

// Methods

public UI__Menu__Setting__Language() {} // Empty constructor!

//----------

public void Init() {

  // Each button gets its bitmap and dynamic label side by side, as the menu's own button rows do.
  Language_Combine (ref cls.button_Text_Objs, ref cls.button_Text_Labels,
                    ref cls.button_Text_Bitmap_Objs, ref cls.button_Text_Bitmap_Labels,
                    ref cls.button_Text_Dynamic_Objs, ref cls.button_Text_Dynamic_Labels, cls.button_Objs.Length);

  // type.number is the language count, numbered last by Init__Data_Load.
  page_Max = mag.ui.menu.Page_Max_Set (_Language.type.number, cls.button_Objs);

  } // method end.

//----------

// Button - init

public void _Start() {

  // message.

  mag.ui.message.Disable (_State.menu._setting.language, true);

  mag.ui.menu.Enable (mag.ui.menu._id.setting_Language);

  // menu.

  mag.ui.menu.Button_Close (mag.ui.menu._close.back);
  mag.ui.menu.Title        (title);
  mag.ui.menu.Bottom_Disable ();

  False (mag.ui.menu.item_Page_Root);

  Layout_Page_Button (cls.page__Button__Roots, cls.page__Button__Objs, mag.ui.menu.page.button.position_X);

  // The page opens on the one that holds the current language.
  page = 1 + Global.setting.language / cls.button_Objs.Length;

  Refresh ();

  mag.sound.Tap ();

  } // method end.

//----------

// Button - script

public void Back() {

  mag.ui.menu.setting.Main_ (true);

  } // method end.

public void Close() {

  mag.ui.menu.Close (true);

  } // method end.

//----------

void Refresh() {

  mag.ui.menu.Page_Check (page, page_Max, cls.page__Button__Roots);

  for (int i = 0; i < cls.button_Objs.Length; i++) {

    int id = Button__To__Language (i);

    // Buttons past the last language are hidden on the last page.
    if (id < _Language.type.number) {

      True (cls.button_Objs [i]);

      Language_Set (cls.button_Text_Objs [i], ref cls.button_Text_Labels [i], _Language.Id__To__Data_Name (id), _Language.font_Type.dynamic);

      // The current language is lit, the others stay brown.
      if (id == Global.setting.language) {
        Language_Color (ref cls.button_Text_Labels [i], _Palette._orange.b._1, _Language.font_Type.dynamic);
        } else {
        Language_Color (ref cls.button_Text_Labels [i], _Palette._brown.b._1, _Language.font_Type.dynamic);
        } // if end.

      } else {
      False (cls.button_Objs [i]);
      } // if end.

    } // for end.

  } // method end.

int Button__To__Language (int Button_Id) {

  // Page 1 holds ids 0 .. Length - 1, page 2 the next Length, and so on.
  return (page - 1) * cls.button_Objs.Length + Button_Id;

  } // method end.

//----------

public void Input_Page (int Toggle) {

  page += Toggle;

  Refresh ();

  mag.sound.Tap ();

  } // method end.

//----------

public void Input_Button (int Id) {

  int language = Button__To__Language (Id);

  if (language != Global.setting.language) {

    // The name is saved, as Global.Data__Load__Language reads it back on the next start.
    Set (ref Global.setting.language, language);
    PlayerPrefs_Save (Global._data_Name.setting.language, _Language.Id__To__Data_Name (language));

    // The text table is read again for the new column, and every screen's strings with it.
    _Language.Set (Global.setting.language);
    mag.ui.language.Setup (true);

    // The title and the close button follow the new text and layout direction.
    mag.ui.menu.Button_Close (mag.ui.menu._close.back);
    mag.ui.menu.Title        (title);
    Layout_Page_Button (cls.page__Button__Roots, cls.page__Button__Objs, mag.ui.menu.page.button.position_X);

    Refresh ();

    } // if end.

  mag.sound.Tap ();

  } // method end.

} // class end.
