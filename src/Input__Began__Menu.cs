/*
 * Routes a UI touch that has already hit a GameObject to the menu action for the current menu
 * screen. Term__Input is one long if/else-if chain on mag.main.Term__State: only the first state
 * that matches is examined, and inside it the hit object is compared against that screen's
 * buttons. A match calls the screen's handler and returns true; no match returns false. Many
 * actions are first gated by a mag.tutorial lock check. The two helpers pick where the
 * candy-purchase screen returns to: World__Data__Get_Candy__State when that screen is opened from
 * a world slot purchase, and Get_Candys__Close when it is closed.
 */
using UnityEngine;

/// <summary>
/// Set, width_int, height_int, decrease_int and increase_int are not declared in this class, so
/// they resolve to members inherited through MyBehaviour.
/// </summary>
public class Input__Began__Menu : MyBehaviour {
  /// <summary>
  /// Root object through which this class reaches the game state (main), the tutorial gate
  /// (tutorial), the account and every menu and UI component it compares hits against or calls.
  /// </summary>
  public Manager mag;
  /// <summary>
  /// Hit-test helper. Term__Input__Page stores its result in page_Direction and Term__Inputs stores
  /// its result in object_Id, so those fields are read right after the call that set them, inside
  /// the same branch. Its _touch.ui array gives touch positions for the sound sliders.
  /// </summary>
  public Input__Manager input;
  /// <summary>
  /// Shared touch-began helper, used here for the message No/OK button tests and for the main-menu
  /// close effect flag.
  /// </summary>
  public Input__Began began;

  /// <summary>
  /// Returns true when the touch was handled, so the caller can stop looking for another handler;
  /// false means no button of the current screen matched or a tutorial lock refused it. Touch_Id is
  /// only read on the sound-settings screen. Is_Effect is passed by ref so that
  /// began.Check_Menu_Close_Effect_False and world.Save_Ready can change it for the caller.
  /// Example: on the world-load screen a tap on a slot matches data_Slot_Objs, Term__Inputs stores
  /// the slot index in input.object_Id, and Input_Data_Slot receives it.
  /// </summary>
  public bool Term__Input(GameObject Hit_Object, int Touch_Id, ref bool Is_Effect) { // 소리, 파티클..등등
    // Main menu screen: close button, page arrows, then the buttons of the page currently shown.
    if (mag.main.Term__State(_State.menu.main)) {
      // Close is tested first, so a close hit never reaches the page or button checks even when
      // the tutorial refuses it; the touch then falls to return false.
      if (Hit_Object == mag.ui.menu.close__Root) { // 닫기
        if (mag.tutorial.Term__Lock__Input__Main_Menu__Close()) {
          // Runs before Close so the Is_Effect change is made while the menu is still open.
          began.Check_Menu_Close_Effect_False(ref Is_Effect);
          mag.ui.menu.Close(true);
          return true;
        }
      } else if (input.Term__Input__Page(Hit_Object, mag.ui.menu.button_1__Button__Page__Roots) == true) { // 페이지
        if (mag.tutorial.Term__Lock()) {
          mag.ui.menu.main.Main__Input__Page
          (input.page_Direction);
          return true;
        }
      } else { // 페이지별 버튼
        // Cached page number of the main menu; the same button ids are tested against this page,
        // so a button is only found on the page it belongs to.
        int _PAGE = mag.ui.menu.main._main.page;

        // Only pages 1, 2 and 3 have buttons here; any other page value matches nothing and ends
        // in return false.
        if (_PAGE == 1) {
          // This check works the other way round from the others: a true result ends the touch as
          // handled without opening anything, and false lets the page-1 buttons below be tested.
          if (mag.tutorial.Term__Lock__Input__Main_Menu__Buttons(Hit_Object)) {
            return true;
          }
          // Term__Button_1__Hit_Object gets the page and a button id and reports whether the hit
          // object is that button. Only World needs a further tutorial check; Shop, Profile, Task,
          // Setting and Rate It act straight away.
          if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.main._main.button._id.world) == true) { // 메뉴, 월드
            if (mag.tutorial.Term__Lock__Input__Main_Menu__World()) {
              mag.ui.menu.world.Main_Menu();
              return true;
            }
          } else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.main._main.button._id.shop) == true) { // 메뉴, 상점
            mag.ui.menu.main.Shop();
            return true;
          } else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.main._main.button._id.profile) == true) { // 메뉴, 프로필
            // The _from value passed here tells the profile screen it was opened from the main
            // menu.
            mag.ui.menu.profile._Start(mag.ui.menu.profile._from.main_Menu);
            return true;
          } else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.main._main.button._id.task) == true) { // 메뉴, 태스크
            mag.ui.menu.task._Start();
            return true;
          } else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.main._main.button._id.setting) == true) { // 메뉴, 설정
            mag.ui.menu.setting.Main_(false);
            return true;
          } else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.main._main.button._id.rate_It) == true) { // 메뉴, 리트잇
            mag.ui.menu.main.Rate_It__Confirm();
            return true;
          }
        } else if (_PAGE == 2) {
          if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.main._main.button._id.download) == true) { // 게임, 다운로드
            mag.ui.menu.download._Start();
            return true;
          } else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.main._main.button._id.message) == true) { // 게임, 메시지
            mag.ui.menu.message._Start();
            return true;
          } else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.main._main.button._id.contact) == true) { // 게임, 문의
            mag.ui.menu.contact._Start();
            return true;
          } else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.main._main.button._id.about) == true) { // 게임, 정보
            mag.ui.menu.about._Start();
            return true;
          } else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.main._main.button._id.homepage) == true) { // 게임, 홈페이지
            mag.ui.menu.main.Homepage__Confirm();
            return true;
          } else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.main._main.button._id.tutorial) == true) { // 게임, 튜토리얼
            mag.ui.menu.main.Tutorial__Confirm();
            return true;
          }
        } else if (_PAGE == 3) {
          // Page 3 holds only the quit button, which opens a confirmation instead of quitting
          // directly.
          if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.main._main.button._id.quit) == true) { // 종료, 종료
            mag.ui.menu.main.Quit__Confirm();
            return true;
          }
        }
      }

    } else if (mag.main.Term__State(_State.menu.world)) { // MENU, 월드
      if (Hit_Object == mag.ui.menu.close__Root) { // 닫기
        if (mag.tutorial.Term__Lock__Input__Menu__World__Close()) {
          mag.ui.menu.main.Main_(false);
          return true;
        }
      } else if (Hit_Object == mag.ui.menu.button_2_Button_Objs[mag.ui.menu.world._main.button.id._new]) { // 버튼, New
        if (mag.tutorial.Term__Lock()) {
          // New_Main is called with true here, while the New sub-screens below come back to it
          // with false.
          mag.ui.menu.world.New_Main(true);
          return true;
        }
      } else if (Hit_Object == mag.ui.menu.button_2_Button_Objs[mag.ui.menu.world._main.button.id.save]) { // 버튼, Save
        if (mag.tutorial.Term__Lock__Input__Menu__World__Save()) {
          mag.ui.menu.world.Save();
          return true;
        }
      } else if (Hit_Object == mag.ui.menu.button_2_Button_Objs[mag.ui.menu.world._main.button.id.load]) { // 버튼, Load
        if (mag.tutorial.Term__Lock()) {
          mag.ui.menu.world.Load();
          return true;
        }
      } else if (Hit_Object == mag.ui.menu.button_2_Button_Objs[mag.ui.menu.world._main.button.id.delete]) { // 버튼, Delete
        if (mag.tutorial.Term__Lock()) {
          mag.ui.menu.world.Delete();
          return true;
        }
      }

    } else if (mag.main.Term__State(_State.menu._world._new.main)) { // MENU, 월드, 뉴
      if (Hit_Object == mag.ui.menu.close__Root) { // 닫기
        mag.ui.menu.world.Main_Menu();
        return true;
      } else if (Hit_Object == mag.ui.menu.button_Bottom) { // 버튼, 다음
        mag.ui.menu.world.Input_New_Confirm();
        return true;
      } else if (Hit_Object == mag.ui.menu.world.new_Button_Objs[mag.ui.menu.world._new.button.id.terrain]) { // 지형
        mag.ui.menu.world.New_Terrain();
        return true;
      } else if (Hit_Object == mag.ui.menu.world.new_Button_Objs[mag.ui.menu.world._new.button.id.geology]) { // 지층
        mag.ui.menu.world.New_Geology();
        return true;
      } else if (Hit_Object == mag.ui.menu.world.new_Button_Objs[mag.ui.menu.world._new.button.id.size]) { // 크기
        mag.ui.menu.world.New_Size();
        return true;
      } else if (Hit_Object == mag.ui.menu.world.new_Button_Default_Obj) { // 값으로 채우기
        mag.ui.menu.world.Input_New_Main_Default();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu._world._new.confirm)) {
      if (began.Term__UI_Message__Button_No(Hit_Object)) { // 버튼, 아니오
        mag.ui.menu.world.Input_New_Confirm_No();
        return true;
      } else if (Hit_Object == mag.ui.message.button_Yes) { // 버튼, 예
        mag.ui.menu.world.Input_New_Confirm_Yes();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu._world._new.terrain)) {
      if (Hit_Object == mag.ui.menu.close__Root || Hit_Object == mag.ui.menu.button_Bottom) { // 닫기, 확인
        mag.ui.menu.world.New_Main(false);
        return true;
      } else if (input.Term__Inputs(Hit_Object, mag.ui.menu.world.new_Terrain_Button_Objs)) { // 지형, 즉시
        mag.ui.menu.world.Input_New_Terrain(input.object_Id);
        return true;
      }

    } else if (mag.main.Term__State(_State.menu._world._new.geology)) {
      if (Hit_Object == mag.ui.menu.close__Root || Hit_Object == mag.ui.menu.button_Bottom) { // 닫기, 확인
        mag.ui.menu.world.New_Main(false);
        return true;
      } else if (input.Term__Inputs(Hit_Object, mag.ui.menu.world.new_Geology_Button_Objs)) { // 지층, 즉시
        mag.ui.menu.world.Input_New_Geology(input.object_Id);
        return true;
      }

    } else if (mag.main.Term__State(_State.menu._world._new.size)) {
      if (Hit_Object == mag.ui.menu.close__Root || Hit_Object == mag.ui.menu.button_Bottom) { // 닫기, 확인
        mag.ui.menu.world.New_Main(false);
        return true;
      } else if (Hit_Object == mag.ui.menu.world.world_Size_Button_Width_Decrease) { // 가로 -
        mag.ui.menu.world.Input_New_Size_Change(width_int, decrease_int);
        return true;
      } else if (Hit_Object == mag.ui.menu.world.world_Size_Button_Width_Increase) { // 가로 +
        mag.ui.menu.world.Input_New_Size_Change(width_int, increase_int);
        return true;
      } else if (Hit_Object == mag.ui.menu.world.world_Size_Button_Height_Decrease) { // 세로 -
        mag.ui.menu.world.Input_New_Size_Change(height_int, decrease_int);
        return true;
      } else if (Hit_Object == mag.ui.menu.world.world_Size_Button_Height_Increase) { // 세로 +
        mag.ui.menu.world.Input_New_Size_Change(height_int, increase_int);
        return true;
      }

    } else if (mag.main.Term__State(_State.menu._world.save)) {
      if (Hit_Object == mag.ui.currency.button_Obj) { // 사탕 입력
        if (mag.tutorial.Term__Lock()) {
          // The get_Candy state passed here is what Get_Candys__Close later reads to reopen world
          // Save.
          mag.ui.menu.get_Candy._Start(mag.ui.menu.get_Candy.states.world.save);
          return true;
        }
      } else if (Hit_Object == mag.ui.menu.close__Root) { // 닫기
        if (mag.tutorial.Term__Lock__Input__Menu__World__Save__Close()) {
          mag.ui.menu.world.Main_Menu();
          return true;
        }
      } else if (Hit_Object == mag.ui.menu.world.data__Snapshot__Zoom__Root) { // 크게 보기
        if (mag.tutorial.Term__Lock()) {
          // Opens the full-size snapshot view for the save list; its close button is handled in
          // the texture branch at the end.
          mag.ui.texture._Start(mag.ui.texture.__state.data.save);
          return true;
        }
      } else if (input.Term__Input__Page(Hit_Object, mag.ui.menu.world.data__Button__Page__Roots) == true) { // 페이지
        if (mag.tutorial.Term__Lock()) {
          // Global._data.page.save is passed by ref so the handler can update the save list's own
          // page number; load and delete keep separate page numbers and pass true instead of false
          // as the last argument.
          mag.ui.menu.world.Input_Data_Page(ref Global._data.page.save, input.page_Direction, false);
          return true;
        }
      } else if (Hit_Object == mag.ui.menu.button_Bottom) { // 버튼, 확인
        if (mag.tutorial.Term__Lock__Input__Menu__World__Save__Ok()) {
          // Is_Effect is handed on by ref so Save_Ready can change the touch effect flag the
          // caller reads.
          mag.ui.menu.world.Save_Ready(ref Is_Effect);
          return true;
        }
      } else if (mag.tutorial.Term__Lock__Input__Menu__World__Save__Slot(Hit_Object)) { // 슬롯
        if (input.Term__Inputs(Hit_Object, mag.ui.menu.world.data_Slot_Objs)) {
          mag.ui.menu.world.Input_Data_Slot(input.object_Id);
          return true;
        }
      }

    } else if (mag.main.Term__State(_State.menu._world.save_Confirm)) {
      if (began.Term__UI_Message__Button_No(Hit_Object)) { // 버튼, 아니오
        if (mag.tutorial.Term__Lock__Input__Menu__World__Save__Confirm__No()) {
          mag.ui.menu.world.Input_Save_Confirm_No();
          return true;
        }
      } else if (Hit_Object == mag.ui.message.button_Yes) { // 버튼, 예
        if (mag.tutorial.Term__Lock__Input__Menu__World__Save__Confirm__Yes()) {
          mag.ui.menu.world.Input_Save_Confirm_Yes();
          return true;
        }
      }

    } else if (mag.main.Term__State(_State.menu._world.load)) {
      if (Hit_Object == mag.ui.currency.button_Obj) { // 사탕 입력
        mag.ui.menu.get_Candy._Start(mag.ui.menu.get_Candy.states.world.load);
        return true;
      } else if (Hit_Object == mag.ui.menu.close__Root) { // 닫기
        mag.ui.menu.world.Main_Menu();
        return true;
      } else if (Hit_Object == mag.ui.menu.world.data__Snapshot__Zoom__Root) { // 크게 보기
        mag.ui.texture._Start(mag.ui.texture.__state.data.load);
        return true;
      } else if (input.Term__Input__Page(Hit_Object, mag.ui.menu.world.data__Button__Page__Roots) == true) { // 페이지
        mag.ui.menu.world.Input_Data_Page(ref Global._data.page.load, input.page_Direction, true);
        return true;
      } else if (Hit_Object == mag.ui.menu.button_Bottom) { // 버튼, 로드
        mag.ui.menu.world.Load_Confirm();
        return true;
      } else if (input.Term__Inputs(Hit_Object, mag.ui.menu.world.data_Slot_Objs)) { // 슬롯
        mag.ui.menu.world.Input_Data_Slot(input.object_Id);
        return true;
      }

    } else if (mag.main.Term__State(_State.menu._world.load_Confirm)) {
      if (began.Term__UI_Message__Button_No(Hit_Object)) { // 버튼, 아니오
        mag.ui.menu.world.Input_Load_Confirm_No();
        return true;
      } else if (Hit_Object == mag.ui.message.button_Yes) { // 버튼, 예
        mag.ui.menu.world.Input_Load_Confirm_Yes();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu._world.delete)) {
      if (Hit_Object == mag.ui.currency.button_Obj) { // 사탕 입력
        mag.ui.menu.get_Candy._Start(mag.ui.menu.get_Candy.states.world.delete);
        return true;
      } else if (Hit_Object == mag.ui.menu.close__Root) {	// 닫기
        mag.ui.menu.world.Main_Menu();
        return true;
      } else if (Hit_Object == mag.ui.menu.world.data__Snapshot__Zoom__Root) { // 크게 보기
        mag.ui.texture._Start(mag.ui.texture.__state.data.delete);
        return true;
      } else if (input.Term__Input__Page(Hit_Object, mag.ui.menu.world.data__Button__Page__Roots) == true) { // 페이지
        mag.ui.menu.world.Input_Data_Page(ref Global._data.page.delete, input.page_Direction, true);
        return true;
      } else if (Hit_Object == mag.ui.menu.button_Bottom) { // 버튼, 삭제
        mag.ui.menu.world.Delete_Confirm();
        return true;
      } else if (input.Term__Inputs(Hit_Object, mag.ui.menu.world.data_Slot_Objs)) { // 슬롯
        mag.ui.menu.world.Input_Data_Slot(input.object_Id);
        return true;
      }

    } else if (mag.main.Term__State(_State.menu._world.delete_Confirm)) {
      if (began.Term__UI_Message__Button_No(Hit_Object)) { // 버튼, 아니오
        mag.ui.menu.world.Input_Delete_Confirm_No();
        return true;
      } else if (Hit_Object == mag.ui.message.button_Yes) { // 버튼, 예
        mag.ui.menu.world.Input_Delete_Confirm_Yes();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu._world.slot.buy)) {
      if (Hit_Object == mag.ui.currency.button_Obj) { // 사탕 입력
        mag.ui.menu.get_Candy._Start(World__Data__Get_Candy__State());
        return true;
      } else if (Hit_Object == mag.ui.message.button_Close_Root) { // 버튼, 닫기
        mag.ui.menu.world.Input_Data_Slot_Add_Close();
        return true;
      } else if (Hit_Object == mag.ui.message.unlock_Button_Buy_Obj) { // 버튼, 사용
        mag.ui.menu.world.Input_Data_Slot_Add_Buy();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu._world.slot.candy_Not_Enough)) {
      if (Hit_Object == mag.ui.currency.button_Obj) { // 사탕 입력
        mag.ui.menu.get_Candy._Start(World__Data__Get_Candy__State());
        return true;
      } else if (began.Term__UI_Message__Button_No(Hit_Object)) { // 버튼, 아니오
        mag.ui.menu.world.Data_Slot_Add_Candy_Not_Enough_No();
        return true;
      } else if (Hit_Object == mag.ui.message.button_Yes) { // 버튼, 예
        mag.ui.menu.world.Data_Slot_Add_Candy_Not_Enough_Yes();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.shop)) {
      if (Hit_Object == mag.ui.currency.button_Obj) { // 사탕 입력
        mag.ui.menu.get_Candy._Start(mag.ui.menu.get_Candy.states.shop);
        return true;
      } else if (Hit_Object == mag.ui.menu.close__Root) {	// 닫기
        mag.ui.menu.main.Main_(false);
        return true;
      } else if (Hit_Object == mag.ui.menu.button_3_Button_Objs[mag.ui.menu.main._shop.button._id.get_Candys]) { // 사탕 얻기
        mag.ui.menu.get_Candy._Start(mag.ui.menu.get_Candy.states.shop);
        return true;
      } else if (Hit_Object == mag.ui.menu.button_3_Button_Objs[mag.ui.menu.main._shop.button._id.unlock_Tile]) { // 상점, 언락타일
        mag.ui.menu.unlock.Tile__Menu();
        return true;
      } else if (Hit_Object == mag.ui.menu.button_3_Button_Objs[mag.ui.menu.main._shop.button._id.unlock_Dressing]) { // 상점, 언락복장
        mag.ui.menu.unlock.Dressing__Menu();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.get_Candys)) {
      if (Hit_Object == mag.ui.menu.close__Root) { // 닫기
        Get_Candys__Close();
        return true;
      } else if (input.Term__Inputs(Hit_Object, mag.ui.menu.get_Candy.button_Objs)) { // 사탕
        mag.ui.menu.get_Candy.Input(input.object_Id);
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.free_Candys_Confirm)) {
      if (Hit_Object == mag.ui.currency.button_Obj) { // 사탕 입력
        mag.ui.menu.get_Candy.Input_Confirm_Close();
        return true;
      } else if (Hit_Object == mag.ui.message.button_Close_Root) { // 버튼, 닫기
        mag.ui.menu.get_Candy.Input_Confirm_Close();
        return true;
      } else if (Hit_Object == mag.ui.message.button_Ok) { // 버튼, 확인
        mag.ui.menu.get_Candy.Input_Confirm_OK();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.iap_Closed_Message)) {
      if (Hit_Object == mag.ui.currency.button_Obj) { // 사탕 입력
        mag.ui.menu.get_Candy.Input_Message();
        return true;
      } else if (began.Term__UI_Message__Button_Ok(Hit_Object)) { // 버튼, 확인
        mag.ui.menu.get_Candy.Input_Message();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.unlock.tile.menu)) {
      if (Hit_Object == mag.ui.currency.button_Obj) { // 사탕 입력
        mag.ui.menu.unlock.Menu__To__Get_Candy(mag.ui.menu.get_Candy.states.unlock.tile.menu);
        return true;
      } else if (Hit_Object == mag.ui.menu.close__Root) { // 닫기
        mag.ui.menu.unlock.Menu__Back();
        return true;
      } else if (Hit_Object == mag.ui.menu.unlock.menu_Cls.button_Objs[mag.ui.menu.unlock._button.all]) { // 모든 언락타일 버튼
        mag.ui.menu.unlock.Tile__Buy_All();
        return true;
      } else if (Hit_Object == mag.ui.menu.unlock.menu_Cls.button_Objs[mag.ui.menu.unlock._button.type]) { // 언락타일 타입 버튼
        mag.ui.menu.unlock.Tile__Menu__To__Type();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.unlock.tile._all.confirm)) {
      if (Hit_Object == mag.ui.currency.button_Obj) { // 사탕 입력
        mag.ui.menu.unlock.Menu__To__Get_Candy(mag.ui.menu.get_Candy.states.unlock.tile.buy_All);
        return true;
      } else if (Hit_Object == mag.ui.message.button_Close_Root) { // 버튼, 닫기
        mag.ui.menu.unlock.Tile__Menu();
        return true;
      } else if (Hit_Object == mag.ui.message.unlock_Button_Buy_Obj) { // 버튼, 사용
        mag.ui.menu.unlock.Tile__Buy_All__Input__Buy();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.unlock.tile._all.candy_Not_Enough)) {
      if (Hit_Object == mag.ui.currency.button_Obj) { // 사탕 입력
        mag.ui.menu.unlock.Menu__To__Get_Candy(mag.ui.menu.get_Candy.states.unlock.tile.buy_All);
        return true;
      } else if (began.Term__UI_Message__Button_No(Hit_Object)) { // 버튼, 아니오
        mag.ui.menu.unlock.Tile__Buy_All__Candy_Not_Enough__No();
        return true;
      } else if (Hit_Object == mag.ui.message.button_Yes) { // 버튼, 예
        mag.ui.menu.unlock.Tile__Buy_All__Candy_Not_Enough__Yes();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.unlock.tile.type)) {
      if (Hit_Object == mag.ui.currency.button_Obj) { // 사탕 입력
        mag.ui.menu.unlock.Tile__Type__To__Get_Candy(mag.ui.menu.get_Candy.states.unlock.tile.type);
        return true;
      } else if (Hit_Object == mag.ui.menu.close__Root) { // 닫기
        mag.ui.menu.unlock.Tile__Type__Back();
        return true;
      } else if (input.Term__Input__Page(Hit_Object, mag.ui.menu.unlock.tile_Cls.button__Page__Roots) == true) { // 페이지
        mag.ui.menu.unlock.Tile__Type__Input__Page(input.page_Direction);
        return true;
      } else if (input.Term__Inputs(Hit_Object, mag.ui.menu.unlock.tile_Cls.slot_Objs)) { // All 언락 가능한 타일 슬롯
        mag.ui.menu.unlock.Tile__Type__Input__Slot(input.object_Id);
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.unlock.tile._type.confirm)) {
      if (Hit_Object == mag.ui.currency.button_Obj) { // 사탕 입력
        mag.ui.menu.unlock.Tile__Type__To__Get_Candy(mag.ui.menu.get_Candy.states.unlock.tile.buy_Type);
        return true;
      } else if (Hit_Object == mag.ui.message.button_Close_Root) { // 버튼, 닫기
        mag.ui.menu.unlock.Tile__Type();
        return true;
      } else if (Hit_Object == mag.ui.message.unlock_Button_Buy_Obj) { // 버튼, 사용
        mag.ui.menu.unlock.Tile__Buy_Type__Input__Buy();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.unlock.tile._type.candy_Not_Enough)) {
      if (Hit_Object == mag.ui.currency.button_Obj) { // 사탕 입력
        mag.ui.menu.unlock.Tile__Type__To__Get_Candy(mag.ui.menu.get_Candy.states.unlock.tile.buy_Type);
        return true;
      } else if (began.Term__UI_Message__Button_No(Hit_Object)) { // 버튼, 아니오
        mag.ui.menu.unlock.Tile__Buy_Type__Candy_Not_Enough__No();
        return true;
      } else if (Hit_Object == mag.ui.message.button_Yes) { // 버튼, 예
        mag.ui.menu.unlock.Tile__Buy_Type__Candy_Not_Enough__Yes();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.unlock.dressing.menu)) {
      if (Hit_Object == mag.ui.currency.button_Obj) { // 사탕 입력
        mag.ui.menu.unlock.Menu__To__Get_Candy(mag.ui.menu.get_Candy.states.unlock.dressing.menu);
        return true;
      } else if (Hit_Object == mag.ui.menu.close__Root) { // 닫기
        mag.ui.menu.unlock.Menu__Back();
        return true;
      } else if (Hit_Object == mag.ui.menu.unlock.menu_Cls.button_Objs[mag.ui.menu.unlock._button.all]) { // 모든 언락복장 버튼
        mag.ui.menu.unlock.Dressing__Buy_All();
        return true;
      } else if (Hit_Object == mag.ui.menu.unlock.menu_Cls.button_Objs[mag.ui.menu.unlock._button.type]) { // 언락복장 타입 버튼
        mag.ui.menu.unlock.Dressing__Menu__To__Type();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.unlock.dressing._all.confirm)) {
      if (Hit_Object == mag.ui.currency.button_Obj) { // 사탕 입력
        mag.ui.menu.unlock.Menu__To__Get_Candy(mag.ui.menu.get_Candy.states.unlock.dressing.buy_All);
        return true;
      } else if (Hit_Object == mag.ui.message.button_Close_Root) { // 버튼, 닫기
        mag.ui.menu.unlock.Dressing__Menu();
        return true;
      } else if (Hit_Object == mag.ui.message.unlock_Button_Buy_Obj) { // 버튼, 사용
        mag.ui.menu.unlock.Dressing__Buy_All__Input__Buy();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.unlock.dressing._all.candy_Not_Enough)) {
      if (Hit_Object == mag.ui.currency.button_Obj) { // 사탕 입력
        mag.ui.menu.unlock.Menu__To__Get_Candy(mag.ui.menu.get_Candy.states.unlock.dressing.buy_All);
        return true;
      } else if (began.Term__UI_Message__Button_No(Hit_Object)) { // 버튼, 아니오
        mag.ui.menu.unlock.Dressing__Buy_All__Candy_Not_Enough__No();
        return true;
      } else if (Hit_Object == mag.ui.message.button_Yes) { // 버튼, 예
        mag.ui.menu.unlock.Dressing__Buy_All__Candy_Not_Enough__Yes();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.unlock.dressing.type)) {
      if (Hit_Object == mag.ui.currency.button_Obj) { // 사탕 입력
        mag.ui.menu.unlock.Dressing__Type__To__Get_Candy(mag.ui.menu.get_Candy.states.unlock.dressing.type);
        return true;
      } else if (Hit_Object == mag.ui.menu.close__Root) { // 닫기
        mag.ui.menu.unlock.Dressing__Type__Back();
        return true;
      } else if (input.Term__Input__Page(Hit_Object, mag.ui.menu.unlock.dressing_Cls.button__Page__Roots) == true) { // 페이지
        mag.ui.menu.unlock.Dressing__Type__Input__Page(input.page_Direction);
        return true;
      } else if (input.Term__Inputs(Hit_Object, mag.ui.menu.unlock.dressing_Cls.slot_Objs[mag.ui.menu.unlock.__dressing.type.page])) { // 언락 가능한 복장 슬롯
        mag.ui.menu.unlock.Dressing__Type__Input__Slot(input.object_Id);
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.unlock.dressing._type.confirm)) {
      if (Hit_Object == mag.ui.currency.button_Obj) { // 사탕 입력
        mag.ui.menu.unlock.Dressing__Type__To__Get_Candy(mag.ui.menu.get_Candy.states.unlock.dressing.buy_Type);
        return true;
      } else if (Hit_Object == mag.ui.message.button_Close_Root) { // 버튼, 닫기
        mag.ui.menu.unlock.Dressing__Type();
        return true;
      } else if (Hit_Object == mag.ui.message.unlock_Button_Buy_Obj) { // 버튼, 사용
        mag.ui.menu.unlock.Dressing__Buy_Type__Input__Buy();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.unlock.dressing._type.candy_Not_Enough)) {
      if (Hit_Object == mag.ui.currency.button_Obj) { // 사탕 입력
        mag.ui.menu.unlock.Dressing__Type__To__Get_Candy(mag.ui.menu.get_Candy.states.unlock.dressing.buy_Type);
        return true;
      } else if (began.Term__UI_Message__Button_No(Hit_Object)) { // 버튼, 아니오
        mag.ui.menu.unlock.Dressing__Buy_Type__Candy_Not_Enough__No();
        return true;
      } else if (Hit_Object == mag.ui.message.button_Yes) { // 버튼, 예
        mag.ui.menu.unlock.Dressing__Buy_Type__Candy_Not_Enough__Yes();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.profile)) {
      if (Hit_Object == mag.ui.menu.close__Root) { // 닫기
        mag.ui.menu.profile.Back();
        return true;
      } else if (Hit_Object == mag.ui.menu.profile.cls.name_Input_Root) { // 이름 변경
        mag.ui.menu.profile.Input__Name();
        return true;
      } else if (Hit_Object == mag.ui.menu.profile.cls.name_Button_Random_Root) { // 이름 랜덤
        mag.ui.menu.profile.Input__Name__Random();
        return true;
      } else if (Hit_Object == mag.ui.menu.profile.cls.gender_Button_Objs[_User.gender._id.male]) { // 성별, 남자
        mag.ui.menu.profile.Input__Gender(_User.gender._id.male);
        return true;
      } else if (Hit_Object == mag.ui.menu.profile.cls.gender_Button_Objs[_User.gender._id.female]) { // 성별, 여자
        mag.ui.menu.profile.Input__Gender(_User.gender._id.female);
        return true;
      } else if (Hit_Object == mag.ui.menu.profile.cls.gender_Button_Objs[_User.gender._id.unknown]) { // 성별, 숨기기
        mag.ui.menu.profile.Input__Gender(_User.gender._id.unknown);
        return true;
      } else if (Hit_Object == mag.ui.menu.profile.cls.birthday_Objs[mag.ui.menu.profile._birthday.day]) { // 생일, 일
        mag.ui.menu.profile.Input__Birthday(mag.ui.menu.profile._birthday.day);
        return true;
      } else if (Hit_Object == mag.ui.menu.profile.cls.birthday_Objs[mag.ui.menu.profile._birthday.month]) { // 생일, 월
        mag.ui.menu.profile.Input__Birthday(mag.ui.menu.profile._birthday.month);
        return true;
      } else if (Hit_Object == mag.ui.menu.profile.cls.birthday_Objs[mag.ui.menu.profile._birthday.year]) { // 생일, 년
        mag.ui.menu.profile.Input__Birthday(mag.ui.menu.profile._birthday.year);
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.task)) {
      if (Hit_Object == mag.ui.menu.close__Root) { // 닫기
        mag.ui.menu.task.Back();
        return true;
      } else if (input.Term__Input__Page(Hit_Object, mag.ui.menu.task.cls.page__Button__Roots) == true) { // 페이지
        mag.ui.menu.task.Input_Page(input.page_Direction);
        return true;
      } else if (input.Term__Inputs(Hit_Object, mag.ui.menu.task.cls.reward_Button_Objs) == true) { // 태스크, 획득
        mag.ui.menu.task.Input_Reward(input.object_Id);
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.setting)) {
      if (Hit_Object == mag.ui.menu.close__Root) {
        // Close goes back to the main menu with false, while the settings sub-screens below return
        // here with setting.Main_(true).
        mag.ui.menu.main.Main_(false);
        return true;
      } else if (input.Term__Input__Page(Hit_Object, mag.ui.menu.button_1__Button__Page__Roots) == true) { // 페이지
        mag.ui.menu.setting.Main__Input__Page(input.page_Direction);
        return true;
      } else { // 페이지별 버튼
        // Example: on page 2 a tap on Advertise fails the Update test, passes the Advertise test
        // and calls setting.Advertise().
        int _PAGE = mag.ui.menu.setting._main.page;

        if (_PAGE == 1) {
          if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.setting._main.button._id.sound) == true) { // 서브, 사운드
            mag.ui.menu.setting.Setting_Sound();
            return true;
          } else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.setting._main.button._id.ui) == true) { // UI
            mag.ui.menu.setting.UI();
            return true;
          } else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.setting._main.button._id.graphic) == true) { // 그래픽
            mag.ui.menu.setting.Graphic();
            return true;
          } else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.setting._main.button._id.multiplay) == true) { // 멀티플레이
            mag.ui.menu.setting.Multiplayer();
            return true;
          } else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.setting._main.button._id.player) == true) { // 플레이어
            mag.ui.menu.setting.Player();
            return true;
          } else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.setting._main.button._id.language) == true) { // 언어
            mag.ui.menu.setting.language._Start();
            return true;
          }
        } else if (_PAGE == 2) {
          if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.setting._main.button._id.update) == true) { // 버튼, 업데이트
            mag.ui.menu.setting._Update();
            return true;
          } else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.setting._main.button._id.advertise) == true) { // 버튼, 광고
            mag.ui.menu.setting.Advertise();
            return true;
          } else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, _PAGE, mag.ui.menu.setting._main.button._id.protect) == true) {// 버튼, 보호
            mag.ui.menu.setting.Protect();
            return true;
          }
        }
      }

    } else if (mag.main.Term__State(_State.menu._setting.sound)) {
      if (Hit_Object == mag.ui.menu.close__Root) {
        mag.ui.menu.setting.Main_(true);
        return true;
      } else {
        // Only touch 0 can start a slider drag; a second finger's touch falls through and returns
        // false.
        if (Touch_Id == 0) {
          if (Hit_Object == mag.ui.menu.slider_Bar_Objs[mag.ui.menu.setting.__sound.button._id.music]) { // 슬라이더 바, 음악
            // The touch's x position in input._touch.ui is handed over so the slider can set its
            // value where the bar was touched.
            mag.ui.menu.setting.Sound__Input__Music__Began(input._touch.ui[Touch_Id].position.x);
            return true;
          } else if (Hit_Object == mag.ui.menu.slider_Bar_Objs[mag.ui.menu.setting.__sound.button._id.sound]) { // 슬라이더 바, 소리
            mag.ui.menu.setting.Sound__Input__Sound__Began(input._touch.ui[Touch_Id].position.x);
            return true;
          } else if (Hit_Object == mag.ui.menu.slider_Bar_Objs[mag.ui.menu.setting.__sound.button._id.noise]) { // 슬라이더 바, 소음
            mag.ui.menu.setting.Sound__Input__Noise__Began(input._touch.ui[Touch_Id].position.x);
            return true;
          }
        }
      }

    } else if (mag.main.Term__State(_State.menu._setting.ui)) {
      if (Hit_Object == mag.ui.menu.close__Root) {
        mag.ui.menu.setting.Main_(true);
        return true;
      } else if (Hit_Object == mag.ui.menu.toggle_1_Button_Roots[mag.ui.menu.setting._ui.button._id.clock]) { // 시계
        mag.ui.menu.setting.UI__Input__Clock();
        return true;
      } else if (Hit_Object == mag.ui.menu.toggle_1_Button_Roots[mag.ui.menu.setting._ui.button._id.battery]) { // 배터리
        mag.ui.menu.setting.UI__Input__Battery();
        return true;
      } else if (Hit_Object == mag.ui.menu.toggle_1_Button_Roots[mag.ui.menu.setting._ui.button._id.coord]) { // 좌표
        mag.ui.menu.setting.UI__Input__Coord();
        return true;
      } else if (Hit_Object == mag.ui.menu.toggle_1_Button_Roots[mag.ui.menu.setting._ui.button._id.name]) { // 이름바
        mag.ui.menu.setting.UI__Input__Name();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu._setting.graphic)) {
      if (Hit_Object == mag.ui.menu.close__Root) {
        mag.ui.menu.setting.Main_(true);
        return true;
      } else if (Hit_Object == mag.ui.menu.toggle_2_Button_Roots[mag.ui.menu.setting._graphic.button._id.light]) { // 조명
        mag.ui.menu.setting.Graphic__Input__Light();
        return true;
      } else if (Hit_Object == mag.ui.menu.toggle_2_Button_Roots[mag.ui.menu.setting._graphic.button._id.shadow]) { // 그림자
        mag.ui.menu.setting.Graphic__Input__Shadow();
        return true;
      } else if (Hit_Object == mag.ui.menu.toggle_2_Button_Roots[mag.ui.menu.setting._graphic.button._id.mask]) { // 비금속 하이라이트, 드러내기
        mag.ui.menu.setting.Graphic__Input__Mask();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu._setting.multiplayer)) {
      if (Hit_Object == mag.ui.menu.close__Root) { // 닫기
        mag.ui.menu.setting.Main_(true);
        return true;
      } else if (Hit_Object == mag.ui.menu.toggle_2_Button_Roots[mag.ui.menu.setting._multiplayer.button._id.guest_Name]) { // 게스트 이름
        mag.ui.menu.setting.Multiplayer__Input__Guest_Name();
        return true;
      } else if (Hit_Object == mag.ui.menu.toggle_2_Button_Roots[mag.ui.menu.setting._multiplayer.button._id.chat_Pop]) { // 채팅 팝업
        mag.ui.menu.setting.Multiplayer__Input__Chat();
        return true;
      } else if (Hit_Object == mag.ui.menu.toggle_2_Button_Roots[mag.ui.menu.setting._multiplayer.button._id.voice_Auto_Play]) { // 보이스 자동실행
        mag.ui.menu.setting.Multiplayer__Input__Voice();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu._setting.player)) {
      if (Hit_Object == mag.ui.menu.close__Root) {
        mag.ui.menu.setting.Main_(true);
        return true;
      } else if (input.Term__Inputs(Hit_Object, mag.ui.menu.choice_Slot_Objs[0])) { // 주 손잡이
        mag.ui.menu.setting.Player__Input__Strong_Hand(input.object_Id);
        return true;
      }

    } else if (mag.main.Term__State(_State.menu._setting.language)) {
      if (Hit_Object == mag.ui.menu.close__Root) {
        mag.ui.menu.setting.language.Back();
        return true;
      } else if (input.Term__Input__Page(Hit_Object, mag.ui.menu.setting.language.cls.page__Button__Roots) == true) { // 페이지
        mag.ui.menu.setting.language.Input_Page(input.page_Direction);
        return true;
      } else if (input.Term__Inputs(Hit_Object, mag.ui.menu.setting.language.cls.button_Objs)) { // 언어 구분
        mag.ui.menu.setting.language.Input_Button(input.object_Id);
        return true;
      }

    } else if (mag.main.Term__State(_State.menu._setting.update)) {
      if (Hit_Object == mag.ui.menu.close__Root) { // 닫기
        mag.ui.menu.setting.Main_(true);
        return true;
      } else if (Hit_Object == mag.ui.menu.toggle_2_Button_Roots[0]) { // 메시지 보기
        mag.ui.menu.setting.Update__Input__Show_Message();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu._setting.advertise)) {
      if (Hit_Object == mag.ui.menu.close__Root) { // 닫기
        mag.ui.menu.setting.Main_(true);
        return true;
      } else if (Hit_Object == mag.ui.menu.toggle_2_Button_Roots[0]) { // 광고 팝업
        mag.ui.menu.setting.Advertise__Input__Ad_Pop();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu._setting.protect)) {
      if (Hit_Object == mag.ui.menu.close__Root) { // 닫기
        mag.ui.menu.setting.Main_(true);
        return true;
      } else if (Hit_Object == mag.ui.menu.toggle_2_Button_Roots[0]) { // 인앱결제 차단
        mag.ui.menu.setting.Protect__Input__IAP();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.rate_It_Confirm)) {
      if (began.Term__UI_Message__Button_No(Hit_Object)) { // 버튼, 아니오
        mag.ui.menu.main.Rate_It__Confirm__Input__No();
        return true;
      } else if (Hit_Object == mag.ui.message.button_Yes) { // 버튼, 예
        mag.ui.menu.main.Rate_It__Confirm__Input__Yes();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.download)) {
      if (Hit_Object == mag.ui.menu.close__Root) { // 닫기
        mag.ui.menu.download.Back();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.message)) {
      if (Hit_Object == mag.ui.menu.close__Root) { // 닫기
        mag.ui.menu.message.Back();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.contact)) {
      if (Hit_Object == mag.ui.menu.close__Root) { // 닫기
        mag.ui.menu.contact.Back();
        return true;
      } else if (input.Term__Inputs(Hit_Object, mag.ui.menu.contact.cls.button_Objs)) { // 채널
        mag.ui.menu.contact.Input_Button(input.object_Id);
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.about)) {
      if (Hit_Object == mag.ui.menu.close__Root) { // 닫기
        mag.ui.menu.about.Back();
        return true;
      } else if (input.Term__Input__Page(Hit_Object, mag.ui.menu.about.cls.page__Button__Roots) == true) { // 페이지
        mag.ui.menu.about.Input_Page(input.page_Direction);
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.homepage_Confirm)) {
      if (began.Term__UI_Message__Button_No(Hit_Object)) { // 버튼, 아니오
        mag.ui.menu.main.Homepage__Confirm__Input__No();
        return true;
      } else if (Hit_Object == mag.ui.message.button_Yes) { // 버튼, 예
        mag.ui.menu.main.Homepage__Confirm__Input__Yes();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu._tutorial.confirm)) {
      if (began.Term__UI_Message__Button_No(Hit_Object)) { // 버튼, 아니오
        mag.ui.menu.main.Tutorial__Confirm__Input__No();
        return true;
      } else if (Hit_Object == mag.ui.message.button_Yes) { // 버튼, 예
        mag.ui.menu.main.Tutorial__Confirm__Input__Yes();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu._quit.confirm)) {
      if (began.Term__UI_Message__Button_No(Hit_Object)) { // 버튼, 아니오
        mag.ui.menu.main.Quit__Confirm__Input__No();
        return true;
      } else if (Hit_Object == mag.ui.message.button_Yes) { // 버튼, 예
        mag.ui.menu.main.Quit__Confirm__Input__Yes();
        return true;
      }

    } else if (mag.main.Term__State(_State.menu.texture)) {
      if (Hit_Object == mag.ui.texture.close__Root) { // 텍스쳐, 닫기
        mag.ui.texture.Close();
        return true;
      }
    }

    // Reached when no screen branch matched, no button in the branch matched, or a tutorial gate
    // refused the touch.
    return false;
  }

  /// <summary>
  /// Turns the world screen's current mode into the matching get_Candy state so closing the candy
  /// screen reopens that screen. Example: worlds.state equal to states.load gives
  /// get_Candy.states.world.load, and Get_Candys__Close then calls world.Load(). If the mode is
  /// none of save, load or delete, 0 is returned.
  /// </summary>
  private int World__Data__Get_Candy__State() {
    // The local named _State hides the _State type inside this method, so that type cannot be
    // reached by name here.
    int _State = 0;

    if (mag.ui.menu.world.worlds.state == mag.ui.menu.world.worlds.states.save) {
      Set(ref _State, mag.ui.menu.get_Candy.states.world.save);
    } else if (mag.ui.menu.world.worlds.state == mag.ui.menu.world.worlds.states.load) {
      Set(ref _State, mag.ui.menu.get_Candy.states.world.load);
    } else if (mag.ui.menu.world.worlds.state == mag.ui.menu.world.worlds.states.delete) {
      Set(ref _State, mag.ui.menu.get_Candy.states.world.delete);
    }

    return _State;
  }

  /// <summary>
  /// Picks the screen to show when the candy purchase screen is closed, from the get_Candy.state
  /// value recorded when that screen was opened. Each state of the chain reopens its screen; a
  /// state that matches none, like the gameplay state, closes the whole menu.
  /// </summary>
  public void Get_Candys__Close() {
    if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.gameplay) { // 게임 플레이
      mag.ui.menu.Close(true);

    } else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.tile) { // 타일 구매(메뉴)
      // The tile menu reopens with the slot selected before the candy screen was opened.
      mag.ui.menu.tile._Start(mag.ui.menu.tile.tile_Menu_Slot_Select, false);

    } else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.tile_Buy) { // 아이템 구매(컨펌)
      // For the *_Buy states the menu is reopened first and the purchase confirmation is then
      // shown again on top of it, using the buy_Id kept from before.
      mag.ui.menu.tile._Start(mag.ui.menu.tile.tile_Menu_Slot_Select, false);
      mag.ui.menu.tile.Buy__Confirm(mag.ui.menu.tile.item.buy_Id);

    } else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.dressing) { // 복장 구매(메뉴)
      mag.ui.menu.dressing.Dressing(false);

    } else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.dressing_Buy) { // 아이템 구매(컨펌)
      mag.ui.menu.dressing.Dressing(false);
      mag.ui.menu.dressing.Buy__Confirm(mag.ui.menu.dressing.item.buy_Id);

    } else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.handheld) { // 장비 구매(메뉴)
      mag.ui.menu.dressing.Handheld(false);

    } else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.handheld_Buy) { // 아이템 구매(컨펌)
      mag.ui.menu.dressing.Handheld(false);
      mag.ui.menu.dressing.Buy__Confirm(mag.ui.menu.dressing.item.buy_Id);

    } else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.shop) { // 메뉴, 상점
      mag.ui.menu.main.Shop();

    } else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.unlock.tile.menu) { // 메뉴, 상점, 언락, 타일, 메인
      mag.ui.menu.unlock.Tile__Menu();

    } else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.unlock.tile.buy_All) { // 메뉴, 상점, 언락, 타일, All 언락 구매
      mag.ui.menu.unlock.Tile__Buy_All();

    } else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.unlock.tile.type) { // 메뉴, 상점, 언락, 타일, 타입
      mag.ui.menu.unlock.Tile__Type();

    } else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.unlock.tile.buy_Type) { // 메뉴, 상점, 언락, 타일, Type 언락 구매
      mag.ui.menu.unlock.Tile__Buy_Type();

    } else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.unlock.dressing.menu) { // 메뉴, 상점, 언락, 복장, 메인
      mag.ui.menu.unlock.Dressing__Menu();

    } else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.unlock.dressing.buy_All) { // 메뉴, 상점, 언락, 복장, All 언락 구매
      mag.ui.menu.unlock.Dressing__Buy_All();

    } else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.unlock.dressing.type) { // 메뉴, 상점, 언락, 복장, 타입
      mag.ui.menu.unlock.Dressing__Type();

    } else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.unlock.dressing.buy_Type) { // 메뉴, 상점, 언락, 복장, Type 언락 구매
      mag.ui.menu.unlock.Dressing__Buy_Type();

    } else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.world.save) { // 월드 저장
      mag.ui.menu.world.Save();

    } else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.world.load) { // 월드 불러오기
      mag.ui.menu.world.Load();

    } else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.world.delete) { // 월드 삭제
      mag.ui.menu.world.Delete();

    } else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.portrait_Edit) { // 프로필, 초상화 편집
      mag.account.portrait_Edit._Start(false);

    } else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.portrait_Edit_Buy) { // 프로필, 초상화 편집, 구매
      mag.account.portrait_Edit._Start(false);
      mag.account.portrait_Edit.Buy__Confirm(mag.account.portrait_Edit.item.buy_Id);

    } else {
      // A state that matches no case above, such as the 0 that World__Data__Get_Candy__State can
      // return, closes the menu the same way as the gameplay state.
      mag.ui.menu.Close(true);
    }
  }
}
