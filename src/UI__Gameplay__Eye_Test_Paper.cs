/*
 * Shows the eye test paper prefab over gameplay: _Start sets the game state, hides the gameplay UI
 * and instantiates the prefab, and Close destroys it and restores gameplay and the frame rate.
 */
using System;
using UnityEngine;

public class UI__Gameplay__Eye_Test_Paper : MyBehaviour {
  public Manager mag;
  public UI__Gameplay gp;
  public GameObject prefab;
  GameObject obj; [NonSerialized] public UI__Gameplay__Eye_Test_Paper__Prefab cls;

  public void _Start() {
    // Skipped when the state is already active, so only one prefab exists.
    if (!mag.main.Term__State(_State.gameplay.eye_Test_Paper)) {
      mag.main.State__Set(_State.gameplay.eye_Test_Paper);
      gp.Enable(false);
      mag.ui.Color__Menu();

      Instantiate();

      mag.sound.Tap();
      if (mag.multi.Term_Single_Mode()) FPS_Slow();
    }
  }

  void Instantiate() {
    if (Term__ObjInstantiate(ref obj, prefab, gp.root, "Eye_Test_Paper")) {
      cls = obj.GetComponent<UI__Gameplay__Eye_Test_Paper__Prefab>();
      cls.Init();
    }
  }

  public void _Destory() {
    if (obj != null) {
      Destroy(cls);
      Destroy(obj);
    }
  }

  public void Close() {
    _Destory();
    mag.ui.message.Disable(_State.gameplay.active);
    gp.Enable(true);
    FPS_Fast();
  }
}
