/*
 * Controls the paged storage panel in gameplay. Opening and closing through _Switch or Enable
 * flips enable and calls Refresh. Refresh swaps the active instrument's button and the top-left
 * controls against the panel, mirrors button_Obj and shows only the current page. page is
 * one-based over page_Objs; Toggle steps it, and Refresh updates the buttons on whichever page is
 * shown. Term_Button_Enable, meaning single mode with no instrument, gates the edit mode button
 * here and the playback start in UI__Gameplay__Playback.
 */
using UnityEngine;
using PhotonN = ExitGames.Client.Photon;

public class UI__Gameplay__Storage : MyBehaviour {
    public Manager mag;
    public UI__Gameplay gp;
    //
    public GameObject root;
    public GameObject[] page_Objs;
    //
    public GameObject button_Hide_Obj;
    public GameObject button_Weather_Obj;
    public UISprite button_Weather_Sprite;
    public GameObject button_Period_Obj;
    public UISprite button_Period_Sprite;
    public GameObject button_Background_Obj;
    public UISprite button_Background_Sprite;
    public GameObject button_Toggle_Mode_Root;
    public GameObject button_Toggle_Mode_Obj;
    public UISprite button_Toggle_Mode_Sprite;
    public GameObject button_Edit_Mode_Obj;
    public UISprite button_Edit_Mode_Sprite;
    public GameObject button_Camera_Obj;
    public GameObject button_Playback_Obj;
    public UISprite button_Playback_Sprite;
    public GameObject button_Video_Record_Obj;
    public UISprite button_Video_Record_Sprite;
    public GameObject button_Take_Photo_Obj;
    public GameObject button_Toggle_Obj;
    public GameObject button_Toggle_Sprite_Obj;
    public UISprite button_Toggle_Sprite;
    public GameObject button_Toggle_Label_Obj;
    public UILabel button_Toggle_Label;
    public GameObject button_Root;
    public GameObject button_Pivot;
    public GameObject button_Obj;
    public UISprite button_Sprite;
    public BoxCollider button_Collider;
    [System.NonSerialized]
    public bool enable;
    /// <summary>
    /// Number of pages, taken from page_Objs.Length in Init; it is the upper bound in Toggle.
    /// </summary>
    private int page_Max;
    [System.NonSerialized]
    public int page = 1;
    //
    //Init
    public void Init() {
        // page_Max must be set before Refresh, and Init must run before Toggle uses it.
        Set(ref page_Max, page_Objs.Length);
        Refresh();
    }
    //Switch
    public void _Switch() {
        gp.window.Disable();
        // Switch is applied to enable before Refresh, so the panel reflects the new value.
        Switch(ref enable);
        Refresh();
        mag.sound.Tap();
    }
    public void Enable(bool Enable) {
        Active(ref enable, Enable);
        Refresh();
    }
    public void Refresh() {
        // When the panel is closed, the first active instrument in the order piano, vibraphone,
        // drum kit, trumpet, taiko, temple block gets its button shown again. Only one branch
        // runs, even if several instruments report active.
        if(enable == false) {
            //
            if(gp.piano.Term_Active()) {
                Active(gp.piano.cls.button_UI_Obj, true);
            } else if(gp.vibraphone.Term_Active()) {
                Active(gp.vibraphone.cls.button_UI_Obj, true);
            } else if(gp.drum_Kit.Term_Active()) {
                Active(gp.drum_Kit.cls.button_UI_Obj, true);
            } else if(gp.trumpet.Term_Active()) {
                Active(gp.trumpet.cls.button_UI_Obj, true);
            } else if(gp.taiko.Term_Active()) {
                Active(gp.taiko.cls.button_UI_Obj, true);
            } else if(gp.temple_Block.Term_Active()) {
                Active(gp.temple_Block.cls.button_UI_Obj, true);
            }
            //
            if(!gp.Term__Instrument()) {
                mag.ui.gameplay.Top_Left__Enable(true);
            }
            //
            gp.Coord__Check__Active();
            //
            ScaleSetX(button_Obj, 1);
            False(root);
        } else {
            //
            if(gp.piano.Term_Active()) {
                Active(gp.piano.cls.button_UI_Obj, false);
            } else if(gp.vibraphone.Term_Active()) {
                Active(gp.vibraphone.cls.button_UI_Obj, false);
            } else if(gp.drum_Kit.Term_Active()) {
                Active(gp.drum_Kit.cls.button_UI_Obj, false);
            } else if(gp.trumpet.Term_Active()) {
                Active(gp.trumpet.cls.button_UI_Obj, false);
            } else if(gp.taiko.Term_Active()) {
                Active(gp.taiko.cls.button_UI_Obj, false);
            } else if(gp.temple_Block.Term_Active()) {
                Active(gp.temple_Block.cls.button_UI_Obj, false);
            }
            //
            mag.ui.gameplay.Top_Left__Enable(false);
            //
            gp.Coord__Check__Active();
            //
            ScaleSetX(button_Obj, -1);
            True(root);
            Label_Text(ref button_Toggle_Label, page.ToString());
            //
            for(int i = 0; i < page_Objs.Length; i++) {
                // Only the object for the current page is shown; every other page object is passed
                // to False.
                if(i == page - 1) {
                    True(page_Objs[i]);
                    // Only pages 1 and 2 refresh their buttons; any other page is shown without a
                    // refresh.
                    if(page == 1) {
                        Weather_Refresh();
                        Period_Refresh();
                        Background_Refresh();
                        //
                        gp.toggle_Mode.Refresh();
                        Edit_Mode_Refresh();
                    } else if(page == 2) {
                        gp.storage.Playback_Refresh();
                        Video_Record_Refresh();
                    }
                } else {
                    False(page_Objs[i]);
                }
            }
        }
    }
    public void Toggle() {
        gp.window.Disable();
        // Advances page with Add_Loop, using 1 and page_Max as the bounds; Refresh then shows the
        // new page.
        Add_Loop(ref page, 1, page_Max, 1, 1);
        Refresh();
        //
        mag.sound.Tap();
    }
    //
    public bool Term_Button_Enable() {
        // Requires single mode and no instrument. Shared by Edit_Mode_Refresh and
        // UI__Gameplay__Playback._Start.
        if(mag.multi.Term_Single_Mode() && !gp.Term__Instrument()) {
            return true;
        }
        return false;
    }
    //
    private void Weather_Refresh() {
        // Outside single server mode the weather button is dimmed rather than hidden;
        // Period_Refresh and Background_Refresh apply the same check to their buttons.
        if(mag.multi.Term_Single_Server_Mode()) {
            Sprite_Alpha(ref button_Weather_Sprite, mag.ui.button.alpha.on);
        } else {
            Sprite_Alpha(ref button_Weather_Sprite, mag.ui.button.alpha.off);
        }
    }
    private void Period_Refresh() {
        if(mag.multi.Term_Single_Server_Mode()) {
            Sprite_Alpha(ref button_Period_Sprite, mag.ui.button.alpha.on);
        } else {
            Sprite_Alpha(ref button_Period_Sprite, mag.ui.button.alpha.off);
        }
    }
    private void Background_Refresh() {
        if(mag.multi.Term_Single_Server_Mode()) {
            Sprite_Alpha(ref button_Background_Sprite, mag.ui.button.alpha.on);
        } else {
            Sprite_Alpha(ref button_Background_Sprite, mag.ui.button.alpha.off);
        }
    }
    private void Edit_Mode_Refresh() {
        // Edit mode uses Term_Button_Enable instead of the server check, so it also dims while an
        // instrument is active.
        if(Term_Button_Enable()) {
            Sprite_Alpha(ref button_Edit_Mode_Sprite, mag.ui.button.alpha.on);
        } else {
            Sprite_Alpha(ref button_Edit_Mode_Sprite, mag.ui.button.alpha.off);
        }
    }
    public void Playback_Refresh() {
        // Refreshing page 2 turns the playback button off.
        False(button_Playback_Obj);
    }
    //
    public void Video_Record() {
        gp.window.Disable();
        //
        Switch(ref gp.video.storage);
        Video_Record_Refresh();
        Storage_Video_Record_Enable(gp.video.storage);
        //
        mag.sound.Tap();
    }
    public void Video_Record_Refresh() {
        False(button_Video_Record_Obj);
    }
    private void Storage_Video_Record_Enable(bool Enable) {
        if(Enable) {
            gp.video.Button__On();
        } else {
            gp.video.Button__Off();
        }
    }
}
