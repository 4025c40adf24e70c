/*
 * Wipes one world's stored data over several frames, then starts the follow-up for the flow that
 * asked for the wipe. _Start deletes the fixed per-world files at once and keeps the dressing text
 * in Global.world.dressing for new and load requests. It then lists every file under the world
 * directory and opens a loading bar sized to that count. Each later _Update call moves step
 * through batched file deletion, a wait until the directory is gone, and End, which advances
 * data.step and dispatches on state.
 */
using UnityEngine;
using System.IO;

public class Data__Delete : MyBehaviour {
  /// <summary>
  /// Holds the __state value of the request, compared in _Start and End.
  /// </summary>
  [System.NonSerialized] public int state;
  public Manager            mag;
  public Data__Manager data;
  public Data__Copy         copy;
  public _Step              _step  = new _Step();
  public __State            __state = new __State();
  /// <summary>
  /// Current phase. step++ reaches the next phase only if Order gives the _step fields consecutive
  /// values in the order Init_Step calls it.
  /// </summary>
  private int               step;
  public class _Step {
    public int @file;
    public int directory_Exist;
    public int end;
    public _Step() {}
  }
  public class __State {
    public int _new;
    public int save;
    public int load;
    public int delete;
    public int multiplay_World_Join;
    public int multiplay_Beside_Join;
    public int world_Cloud_Download;
    public __State () {}
  }

  public void Init() {
    Init_Step ();
    Init_State();
  }
  private void Init_Step() {
    int Order_Index = -1;
    Order(ref Order_Index, ref _step.file);
    Order(ref Order_Index, ref _step.directory_Exist);
    Order(ref Order_Index, ref _step.end);
  }
  private void Init_State() {
    int Order_Index = -1;
    Order(ref Order_Index, ref __state._new);
    Order(ref Order_Index, ref __state.save);
    Order(ref Order_Index, ref __state.load);
    Order(ref Order_Index, ref __state.delete);
    Order(ref Order_Index, ref __state.multiplay_World_Join);
    Order(ref Order_Index, ref __state.multiplay_Beside_Join);
    Order(ref Order_Index, ref __state.world_Cloud_Download);
  }
  public void _Start(
    int Id,
    int State
  ) {
    Set(ref step, _step.file);
    Set(ref state, State);
    mag.main.State__Set(_State.menu._world.delete_Progress);
    // The dressing text is read before deletion. For new and load requests it survives the wipe in
    // Global.world.dressing, or comes from the player's current dressing id when no file exists;
    // Data__Load.Dressing writes it out when a world has no dressing file.
    var File__Dressing = string.Empty;
    File_Delete(data.File__Path__World_Size     (Id));
    File_Delete(data.File__Path__Player_Position(Id));
    File_Delete(data.File__Path__Background     (Id));
    File_Delete(data.File__Path__Period         (Id));
    File_Delete(data.File__Path__Weather        (Id));
    File_Delete(data.File__Path__Block_Slot     (Id));
    Set (ref File__Dressing, data.File__Path__Dressing(Id));
    if (State == __state._new || State == __state.load) {
      if (File_Exist(File__Dressing)) {
        Set (ref Global.world.dressing, File_Read_Text(File__Dressing));
      }
      else {
        Set (ref Global.world.dressing, _Dressing.Id_To_String(mag.player.dressing_Id));
      }
    }
    File_Delete(File__Dressing);
    Set (ref data._key.directory.path, data.Directory__New(Id));
    var Directory = new DirectoryInfo(data._key.directory.path);
    Set (ref data.files, Directory.GetFiles("*", SearchOption.AllDirectories));
    // The file count sets both the end of the batch loop and the length of the loading bar.
    Set (ref data.progress_Length, data.files.Length);
    Zero(ref data.progress);
    if (state == __state._new) {
      mag.ui.loading.Progress_New(mag.ui.loading.types.flower,  data.progress_Length);
    }
    else {
      mag.ui.loading.Progress_New(mag.ui.loading.types.soil,    data.progress_Length);
    }
  }
  public void _Update() {
    if      (step == _step.file)          File_         ();
    else if (step == _step.directory_Exist) Directory_Exist_();
    else if (step == _step.end)           End            ();
  }
  private void File_() {
    // Deletes up to per_Frame.delete files per frame, so progress 30 with a batch of 10 covers
    // indexes 30 to 39. The i >= progress_Length branch fires only for an empty list, because
    // otherwise Term__File__End ends the phase at the last file.
    int Skip_Limit = data.progress + data._progress.per_Frame.delete;
    for (int i = data.progress; i < Skip_Limit; i++) {
      if (i >= data.progress_Length) {
        step++;
        Directory_Delete(data._key.directory.path);
        data.files       = null;
        break;
      }
      var  File__Path = data._key.directory.path + str_Symbol_Slash + data.files[i].Name;
      File_Delete(File__Path);
      if (Term__File__End()) {break;}
    }
    mag.ui.loading.Progress_Set_Refresh(data.progress);
  }
  /// <summary>
  /// Counts one deleted file; after the last it moves to directory_Exist, removes the directory and
  /// drops the list. An empty directory does not pass through here; File_ moves it on directly.
  /// </summary>
  private bool Term__File__End() {
    data.progress++;
    if (data.progress >= data.progress_Length) {
      step++;
      Directory_Delete(data._key.directory.path);
      data.files       = null;
      return true;
    }
    return false;
  }
  /// <summary>
  /// Waits, possibly over several frames, until the directory check reports it gone.
  /// </summary>
  private void Directory_Exist_() {
    if (!Directory_Exist(data._key.directory.path)) {
      step++;
    }
  }
  private void End() {
    // Advances data.step, the same counter Data__Load dispatches on, for every state. A state with
    // no branch below does nothing more.
    data.step++;
    if      (state == __state._new) {
      Global.Application_Load_Level(Global._application_Level.main);
    }
    else if (state == __state.save) {
      data.snapshot._Start(mag.ui.menu.world.worlds.slot.id_Select);
    }
    else if (state == __state.load            ) {
      mag  .main.State__Set                    (                  _State.menu._world.load_Progress);
        copy.  _Start      (mag.data.copy.__state.load      , mag.ui.menu.world.worlds.slot.id_Select, 0);
    }
    else if (state == __state.delete          ) mag.ui.menu.world.Delete_Success();
    else if (state == __state.multiplay_World_Join) {
      mag.network.single.multiplayer.world.join.select_Room.Data_Transfer_Ready();
    }
    else if (state == __state.world_Cloud_Download) {
      mag.network.single.world_Cloud.download.Data__Download__Start();
    }
  }
}
