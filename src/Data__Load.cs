/*
 * Loads the auto-save world into the tile grid, toolbar, player position, background and dressing
 * over several frames, driven by the shared counters data.step and data.progress. The common step
 * reads the small per-world files in one frame. Each later step handles a batch per _Update call:
 * clearing tile columns, reading area files into tiles, objects and text tiles, two grid passes
 * that hand cells to mag.tile, and applying saved toggle states. A malformed record undoes what
 * its file had placed and deletes that file. The final step advances mag.init.step.
 */
using System.IO;
using UnityEngine;
using System.Collections.Generic;

public class Data__Load : MyBehaviour {
  public Manager mag;
  public Data__Manager data;
  private _Step     _step = new _Step();
  /// <summary>
  /// Step ids for data.step. Each finished phase moves on with data.step++, so the Order calls in
  /// Init must follow the execution order and give consecutive values.
  /// </summary>
  private class     _Step {
    public int common;
    public Block block      = new Block ();
    public class Block {
      public int init;
      public int read;
      public int _null;
      public int set;
    }
    public int tile_State;
  }

  public void Init () {
         int Order_Index    = -1;
    Order(ref Order_Index, ref _step.common);

         Order(ref Order_Index, ref _step.block.init);
         Order(ref Order_Index, ref _step.block.read);
         Order(ref Order_Index, ref _step.block._null);
         Order(ref Order_Index, ref _step.block.set);

    Order(ref Order_Index, ref _step.tile_State);
  }
  public void _Update() {
    if      (data.step == _step.common    ) {
      Language_Text(
        ref mag.ui.loading.text_Labels,
            mag.init._text.data_Load,
            -1
      );
           // Always uses the auto-save slot. The directory is created first so that the defaults
           // restored below can be written into it.
           var World_Id = mag.data._key.id.auto_Save;
      Set (ref data._key.directory.path, data.Directory__New(World_Id));
      Directory_Create(data._key.directory.path);
      Player_Position (World_Id);
      Background      (World_Id);
      Block_Slot      (World_Id);
      Dressing        (World_Id);
      // Everything above runs in a single frame. Progress__Next zeroes progress before the batched
      // steps begin.
      Progress__Next  ();
    }
    else if (data.step == _step.block.init) Block__Init();
    else if (data.step == _step.block.read) Block__Read();
    else if (data.step == _step.block._null) Block__Null();
    else if (data.step == _step.block.set) Block__Set();
    else if (data.step == _step.tile_State) Tile__State();
  }

  private void Player_Position(int Id) {
    var  File__Path = data.File__Path__Player_Position(Id);
         int X     = 0;
         int Y     = 0;
    // A missing or unreadable position falls back to the horizontal centre at horizon height, so a
    // width of 400 gives X 200. That default is saved so the next load can read it.
    if (!data.Term__Player_Position(ref X, ref Y, File__Path)) {
      Player_Position__Restore(ref X, ref Y, Id);
    }
    Set (ref mag.player.phy.position.tile, new Vector2(X, Y));
    Set (ref data.auto_Save.player_Position.x, X);
    Set (ref data.auto_Save.player_Position.y, Y);
  }
  private void Player_Position__Restore (ref int X, ref int Y, int World_Id) {
    Set(ref X, mag.tile.world_Size.width / 2);
    Set(ref Y, mag.tile.world_Size.horizon);
    var  File__Path = data.File__Path__Player_Position(World_Id);
    data.File__Save__Player_Position (X, Y, File__Path);
  }

  private void Background(int Id) {
    Background_(data.File__Path__Background(Id), ref mag.bg.background.id);
    Background_(data.File__Path__Period    (Id), ref mag.bg.period.    id);
    Background_(data.File__Path__Weather   (Id), ref mag.bg.weather.   id);
  }
  private void Background_(string Path, ref int Value) {
    var File__Path = Path;
    // When the stored int can't be read, a fresh file is written first so the load that follows
    // has a file to read.
    if (!data.Term__Int(ref Value, File__Path)) {
      data.File__Save__Int__New(File__Path);
    }
    data.File__Load__Int(ref Value, File__Path);
  }

  private void Block_Slot(int Id) {
    var  File__Path = data.File__Path__Block_Slot(Id);
    if (File_Exist(File__Path)) {
      var File__Read = File_Read_Text(File__Path);
      // The file holds one record per slot, separated by semicolons. Each record is a data name
      // and an optional text, separated by commas.
      var File__Read__String        = String_Resolve       (File__Read     , chr_Semicolon);
      var File__Read__String__String = new string [File__Read__String.Length] []  ;
      for (int i = 0; i < File__Read__String__String.Length; i++) {
        File__Read__String__String[i] = String_Resolve(File__Read__String[i], chr_Comma);
      }
      for (int i = 0; i < mag.ui.gameplay.toolbar.slot_Objs.Length; i++) {
        // A file that splits into one record or none leaves every slot as it was. Otherwise slot i
        // takes record i.
        if (File__Read__String__String.Length > 1) {
          Set(ref mag.ui.gameplay.toolbar.slots[i].tile_id, Data_Name__To__Id(File__Read__String__String[i][0]));
          // Only _string tiles keep a text; any other type clears it. A _string tile without a
          // non-empty text falls back to an empty slot.
          if (_Tile.tiles[mag.ui.gameplay.toolbar.slots[i].tile_id].type != _Tile.type._string) {
            Set   (ref mag.ui.gameplay.toolbar.slots[i]._string, string.Empty);
          }
          else if (File__Read__String__String[i].Length > 1) {
            var  String__String      = File__Read__String__String[i][1];
            if (String__String       == string.Empty) {
              Block_Slot__Restore    (       i);
            }
            else {
              Set (ref  mag.ui.gameplay.toolbar.slots[i]._string,   String__String);
            }
          }
          else {
            Block_Slot__Restore  (       i);
          }
        }
      }
    }
    else {
      // With no file, every slot is reset to empty.
      for (int i = 0; i < mag.ui.gameplay.toolbar.slot_Objs.Length; i++) {
        Block_Slot__Restore (i);
      }
    }
  }
  private void Block_Slot__Restore (int Slot_Id) {
    Set (ref   mag.ui.gameplay.toolbar.slots[Slot_Id].tile_id, _Tile.id.empty);
    Set (ref   mag.ui.gameplay.toolbar.slots[Slot_Id]._string, string.Empty);
  }

  private void Dressing(int Id) {
    var  File__Dressing = data.File__Path__Dressing(Id);
    // The carried-over dressing text is written only when this world has no dressing file yet. It
    // is cleared once the file has been read.
    if (!File_Exist(File__Dressing)) {
      File_Write_Text (File__Dressing, Global.world.dressing);
    }
    var File_Read_Text_ = File_Read_Text(File__Dressing);
    Set (ref Global.world.dressing, string.Empty);
    _Dressing.String_To_Id(ref mag.player.dressing_Id, File_Read_Text_);
  }

  /// <summary>
  /// These records track what a file has already placed, so a later bad record can undo that file's
  /// earlier ones.
  /// </summary>
  private class __Tile {
    public int x;
    public int y;
    public int w;
    public int h;
  }
  private class __String {
    public int x;
    public int y;
  }
  private class __Tile_State {
    public int x;
    public int y;
  }

  private void Block__Init() {
         // Each frame clears per_Frame.tile columns at every depth. Progress 40 with a batch of 16
         // covers columns 40 to 55, and the break stops at the last column.
         int Skip_Limit = data.progress + data._progress.per_Frame.tile;
    for (int X = data.progress; X < Skip_Limit; X++) {
      for (int Y = 0; Y < mag.tile.world_Size.height; Y++) {
          for (int s = 0; s < _Tile.depth.number; s++) {
            Set  (ref mag.tile.tiles[X, Y, s].id, _Tile.id.empty);
          }
      }
      if (Term__Progress__End(mag.tile.world_Size.width)) break;
    }
    // Once every column is cleared, the next step's file list is built from the world directory,
    // keeping only names the area filter accepts.
    if (Term__Progress__Next(mag.tile.world_Size.width, false)) {
      var Directory         = new DirectoryInfo(mag.data._key.directory.path);
      var Files_All         =      Directory.GetFiles("*", SearchOption.AllDirectories);
      var Files_Area        = new List<int>();
      for (int i = 0; i < Files_All.Length; i++) {
        if (mag.data.Term__Filename__Area(Files_All[i].Name)) {
            Files_Area.Add(i);
        }
      }
      mag.data.files = new FileInfo[Files_Area.Count];
      for (int i = 0; i < mag.data.files.Length; i++) {
        Set (ref mag.data.files[i], Files_All[Files_Area[i]]);
      }
    }
  }
  private void Block__Read() {
    // With no area files the loop is skipped, and Term__Progress__Next advances at once because
    // progress 0 reaches the limit 0.
    if (mag.data.files.Length > 0) {
           int Skip_Limit = data.progress + data._progress.per_Frame.read;
      for (int i = data.progress; i < Skip_Limit; i++) {
             var File__Path  = data._key.directory.path + str_Symbol_Slash + mag.data.files[i].Name;
        if (File_Exist(File__Path)) {
          var File__Read         = File_Read_Text(File__Path);
          var File__Read__String  =        String_Resolve (File__Read, chr_Semicolon);
          var File__Read__String__String        = new string [File__Read__String.Length] [];
          for (int s = 0; s < File__Read__String__String.Length; s++) {
            File__Read__String__String[s] = String_Resolve(File__Read__String[s], chr_Comma);
          }
          // The data name is the file name minus the area head and the suffix. A 13-character name
          // with a 5-character head and a 4-character suffix gives Substring(5, 4).
          var  File__Data_Name           = mag.data.files          [i].Name.Substring(data._key.file.head.area.Length, mag.data.files[i].Name.Length - data._key.file.head.area.Length- str_Txt.Length);
               var  Tile__Id             = Data_Name__To__Id(File__Data_Name);
          // Tile records are X,Y,w,h rectangles filled at the tile's depth.
          if (_Tile.tiles[Tile__Id].type == _Tile.type.tile) {
            var List_ = new List<__Tile>();
            if (File__Read__String__String.Length > 0) {
                 int X = 0;
                 int Y = 0;
                 int w = 0;
                 int h = 0;
                 int s = 0;
              var Depth        = _Tile.tiles[Tile__Id].depth;
              for (int j = 0; j  < File__Read__String__String.Length; j++) {
                s = 0;
                // A short, unparsable or out-of-range record removes every rectangle this file
                // placed so far, deletes the tile's area and state files, and stops reading the
                // file.
                if (File__Read__String__String[j].Length < 4) {
                  Block__Read__Delete__Tile(Tile__Id, List_);
                  break;
                }
                if (!Term_Int_Parse(ref X, File__Read__String__String[j][s])) {
                  Block__Read__Delete__Tile(Tile__Id, List_);
                  break;
                }
                else s++;
                if (!Term_Int_Parse(ref Y, File__Read__String__String[j][s])) {
                  Block__Read__Delete__Tile(Tile__Id, List_);
                  break;
                }
                else s++;
                if (!Term_Int_Parse(ref w, File__Read__String__String[j][s])) {
                  Block__Read__Delete__Tile(Tile__Id, List_);
                  break;
                }
                else s++;
                if (!Term_Int_Parse(ref h, File__Read__String__String[j][s])) {
                  Block__Read__Delete__Tile(Tile__Id, List_);
                  break;
                }
                else s++;
                // A rectangle must lie fully inside the world. With a width of 100, X 95 and w 6
                // fail because 6 > 100 - 95.
                if (!Term__Tile__In_World(X, Y) || w < 0 || h < 0 ||
                    w > mag.tile.world_Size.width - X || h > mag.tile.world_Size.height - Y) {
                  Block__Read__Delete__Tile(Tile__Id, List_);
                  break;
                }
                for (int u = X; u < X + w; u++) {
                  for (int v = Y; v < Y + h; v++) {
                      Set (ref mag.tile.tiles[u, v, Depth].id, Tile__Id);
                  }
                }
                List_.Add(new __Tile());
                   int Last_Index = Last(List_.Count);
                Set(ref List_[Last_Index].x, X);
                Set(ref List_[Last_Index].y, Y);
                Set(ref List_[Last_Index].w, w);
                Set(ref List_[Last_Index].h, h);
              }
            }
            else {
              Block__Read__Delete__Tile(Tile__Id, List_);
            }
          }
          else if (_Tile.tiles[Tile__Id].type == _Tile.type.objects) {
            // Object records are X,Y,z. Each one is added through mag.objects under the kind id
            // converted from the tile id.
            var Kind_Id = 0;
            mag.converter.Tile_Id__To__Kind_Id(Tile__Id, ref Kind_Id);
            if (File__Read__String__String.Length > 0) {
              for (int j = 0; j < File__Read__String__String.Length; j++) {
                int X = 0;
                int Y = 0;
                int z = 0;
                int s = 0;
                // A bad record destroys every object in that kind's list, including any already
                // added from this file, and deletes the area file.
                if (File__Read__String__String[j].Length < 3) {
                  Block__Read__Delete__Objects(Tile__Id, Kind_Id);
                  break;
                }
                if (!Term_Int_Parse(ref X, File__Read__String__String[j][s])) {
                  Block__Read__Delete__Objects(Tile__Id, Kind_Id);
                  break;
                }
                else s++;
                if (!Term_Int_Parse(ref Y, File__Read__String__String[j][s])) {
                  Block__Read__Delete__Objects(Tile__Id, Kind_Id);
                  break;
                }
                else s++;
                if (!Term_Int_Parse(ref z, File__Read__String__String[j][s])) {
                  Block__Read__Delete__Objects(Tile__Id, Kind_Id);
                  break;
                }
                else s++;
                mag.objects.Add(
                  Kind_Id, new Vector2(X, Y),
                  z, false,  false
                );
              }
            }
            else {
              Block__Read__Delete__Objects(Tile__Id, Kind_Id);
            }
          }
          else if (_Tile.tiles[Tile__Id].type == _Tile.type._string) {
            // Text-tile records are X,Y,text with a non-empty text. Each sets one cell's id and
            // string at the tile's depth.
            var  List_ = new List<__String>();
            if (File__Read__String__String.Length > 0) {
                 int X = 0;
                 int Y = 0;
                var String__String = string.Empty;
                 int s = 0;
              var Depth        = _Tile.tiles[Tile__Id].depth;
              for (int j = 0; j  < File__Read__String__String.Length; j++) {
                s = 0;
                if (File__Read__String__String[j].Length < 3) {
                  Block__Read__Delete__String(Tile__Id, List_);
                  break;
                }
                if (!Term_Int_Parse(ref X, File__Read__String__String[j][s])) {
                  Block__Read__Delete__String(Tile__Id, List_);
                  break;
                }
                else s++;
                if (!Term_Int_Parse(ref Y, File__Read__String__String[j][s])) {
                  Block__Read__Delete__String(Tile__Id, List_);
                  break;
                }
                else s++;
                if (File__Read__String__String[j][s] != string.Empty) {
                  Set(ref String__String, File__Read__String__String[j][s]);
                }
                else {
                  Block__Read__Delete__String(Tile__Id, List_);
                  break;
                }
                if (!Term__Tile__In_World(X, Y)) {
                  Block__Read__Delete__String(Tile__Id, List_);
                  break;
                }
                Set(ref mag.tile.tiles[X, Y, Depth].id,      Tile__Id);
                Set(ref mag.tile.tiles[X, Y, Depth]._string, String__String);
                List_.Add(new __String());
                   int Last_Index = Last(List_.Count);
                Set(ref List_[Last_Index].x, X);
                Set(ref List_[Last_Index].y, Y);
              }
            }
            else {
              Block__Read__Delete__String(Tile__Id, List_);
            }
          }
        }
        // Here progress counts files rather than columns, and the loading bar does not move.
        if (Term__Progress__End(mag.data.files.Length, false)) break;
      }
    }
    Term__Progress__Next(mag.data.files.Length, false);
  }
  /// <summary>
  /// Reverts the rectangles placed earlier from the same file; they passed the bounds check, so
  /// indexing stays inside the grid. Then it deletes both the area file and the state file for this
  /// tile.
  /// </summary>
  private void Block__Read__Delete__Tile(int Tile_Id, List<__Tile> List_) {
    if (List_.Count > 0) {
         int Depth = _Tile.tiles[Tile_Id].depth;
      for (int i = 0; i < List_.Count; i++) {
        for (int X = List_[i].x; X < List_[i].x + List_[i].w; X++) {
          for (int Y = List_[i].y; Y < List_[i].y + List_[i].h; Y++) {
            Set (ref mag.tile.tiles[X, Y, Depth].id, _Tile.id.empty);
          }
        }
      }
    }
       var File__Path__Area = data._key.directory.path + str_Symbol_Slash + data._key.file.head.area + _Tile.tiles[Tile_Id].data_Name + str_Txt;
       var File__Path__State = data._key.directory.path + str_Symbol_Slash + data._key.file.head.state + _Tile.tiles[Tile_Id].data_Name + str_Txt;
    File_Delete(File__Path__Area);
    File_Delete(File__Path__State);
  }
  /// <summary>
  /// Clears the whole kind, not only what this file added, and deletes only the area file.
  /// </summary>
  private void Block__Read__Delete__Objects(int Tile_Id, int Objects_Id) {
    if (mag.objects.kinds[Objects_Id].objects.Count > 0) {
      for (int i = 0; i < mag.objects.kinds[Objects_Id].objects.Count; i++)  {
        Destroy(mag.objects.kinds[Objects_Id].objects[i].gameObject);
      }
      mag.objects.kinds[Objects_Id].objects = new List<Objects__Main>();
    }
    var File__Path = data._key.directory.path + str_Symbol_Slash + data._key.file.head.area + _Tile.tiles[Tile_Id].data_Name + str_Txt;
    File_Delete(File__Path);
  }
  /// <summary>
  /// Sets each recorded text cell back to empty with no text before deleting the file.
  /// </summary>
  private void Block__Read__Delete__String(int Tile_Id, List<__String> List_) {
    if (List_.Count > 0) {
         int Depth = _Tile.tiles[Tile_Id].depth;
      for (int i = 0; i < List_.Count; i++) {
           int X = List_[i].x;
           int Y = List_[i].y;
        Set (ref mag.tile.tiles[X, Y, Depth].id,      _Tile.id.empty);
        Set (ref mag.tile.tiles[X, Y, Depth]._string, string.Empty);
      }
    }
    var File__Path = data._key.directory.path + str_Symbol_Slash + _Tile.tiles[Tile_Id].data_Name + str_Txt;
    File_Delete(File__Path);
  }

  /// <summary>
  /// Passes every empty cell to mag.tile._Set with the empty id, one column batch per frame.
  /// </summary>
  private void Block__Null() {
         int Skip_Limit = data.progress + data._progress.per_Frame.tile;
    for (int X = data.progress; X < Skip_Limit; X++) {
      for (int Y = 0; Y < mag.tile.world_Size.height; Y++) {
        for (int s = 0; s < _Tile.depth.number; s++) {
          if (mag.tile.tiles[X, Y, s].id == _Tile.id.empty) {
            mag.tile._Set(X, Y, mag.tile.tiles[X, Y, s].id);
          }
        }
      }
      if (Term__Progress__End(mag.tile.world_Size.width)) break;
    }
    Term__Progress__Next(mag.tile.world_Size.width, false);
  }
  /// <summary>
  /// Non-empty cells get their tile and collider through mag.tile. When the grid is done, the file
  /// list is rebuilt with the state filter for Tile__State.
  /// </summary>
  private void Block__Set() {
         int Skip_Limit = data.progress + data._progress.per_Frame.tile;
    for (int X = data.progress; X < Skip_Limit; X++) {
      for (int Y = 0; Y < mag.tile.world_Size.height; Y++) {
        for (int s = 0; s < _Tile.depth.number; s++) {
          if (mag.tile.tiles[X, Y, s].id != _Tile.id.empty) {
            mag.tile._Set(X, Y, mag.tile.tiles[X, Y, s].id);
            mag.tile.Set__Collider(X, Y, mag.tile.tiles[X, Y, s].id);
          }
        }
      }
      if (Term__Progress__End(mag.tile.world_Size.width)) break;
    }
    if (Term__Progress__Next(mag.tile.world_Size.width, false)) {
      var Directory         = new DirectoryInfo(mag.data._key.directory.path);
      var Files_All         =      Directory.GetFiles("*", SearchOption.AllDirectories);
      var Files_Area        = new List<int>();
      for (int i = 0; i < Files_All.Length; i++) {
        if (mag.data.Term__Filename__State(Files_All[i].Name)) {
            Files_Area.Add(i);
        }
      }
      mag.data.files = new FileInfo[Files_Area.Count];
      for (int i = 0; i < mag.data.files.Length; i++) {
        Set (ref mag.data.files[i], Files_All[Files_Area[i]]);
      }
    }
  }
  /// <summary>
  /// State records are X,Y,Direction_Mirror,State_Id, applied through mag.tile.toggle. The data
  /// name is cut from the state head the same way Block__Read cuts the area head.
  /// </summary>
  private void Tile__State() {
    if (mag.data.files.Length > 0) {
      int Skip_Limit = data.progress + data._progress.per_Frame.tile;
      for (int i = data.progress; i < Skip_Limit; i++) {
           var File__Path  = data._key.directory.path + str_Symbol_Slash + mag.data.files[i].Name;
        if (File_Exist(File__Path)) {
          var File__Read         = File_Read_Text(File__Path);
          var File__Read__String  =        String_Resolve (File__Read, chr_Semicolon);
          var File__Read__String__String        = new string [File__Read__String.Length] [];
          for (int s = 0; s < File__Read__String__String.Length; s++) {
            File__Read__String__String[s] = String_Resolve(File__Read__String[s], chr_Comma);
          }
          var  File__Data_Name           = mag.data.files           [i].Name.Substring(data._key.file.head.state.Length, mag.data.files[i].Name.Length - data._key.file.head.state.Length- str_Txt.Length);
               var  Tile__Id             = Data_Name__To__Id(File__Data_Name);
          var List_ = new List<__Tile_State>();
          if (File__Read__String__String.Length > 0) {
                int X = 0;
                int Y = 0;
                int Direction_Mirror = 0;
                int State_Id     = 0;
             var Depth        = _Tile.tiles[Tile__Id].depth;
             int s = 0;
             for (int j = 0; j  < File__Read__String__String.Length; j++) {
              s = 0;
              if (File__Read__String__String[j].Length < 4) {
                Block__State__Delete(Tile__Id, List_);
                break;
              }
              if (!Term_Int_Parse(ref X, File__Read__String__String[j][s])) {
                Block__State__Delete(Tile__Id, List_);
                break;
              }
              else s++;
              if (!Term_Int_Parse(ref Y, File__Read__String__String[j][s])) {
                Block__State__Delete(Tile__Id, List_);
                break;
              }
              else s++;
              if (!Term_Int_Parse(ref Direction_Mirror, File__Read__String__String[j][s])) {
                Block__State__Delete(Tile__Id, List_);
                break;
              }
              else s++;
              if (!Term_Int_Parse(ref State_Id, File__Read__String__String[j][s])) {
                Block__State__Delete(Tile__Id, List_);
                break;
              }
              else s++;
              if (!Term__Tile__In_World(X, Y)) {
                Block__State__Delete(Tile__Id, List_);
                break;
              }
              mag.tile.toggle._State_(X, Y, Depth, Direction_Mirror, State_Id, false);
              List_.Add(new __Tile_State());
                 int Last = List_.Count - 1;
              Set(ref List_[Last].x, X);
              Set(ref List_[Last].y, Y);
            }
          }
          else {
            Block__State__Delete(Tile__Id, List_);
          }
        }
        if (Term__Progress__End(mag.data.files.Length, false)) break;
      }
    }
    // This is the last phase, so finishing it also advances mag.init.step.
    Term__Progress__Next(mag.data.files.Length, true);
  }
  /// <summary>
  /// Applies the tile's initial toggle state to each cell this file already changed, then deletes
  /// the state file.
  /// </summary>
  private void Block__State__Delete(int Tile_Id, List<__Tile_State> List_) {
    var Depth        = _Tile.tiles[Tile_Id].depth;
    var State_Id     = _Tile.tiles[Tile_Id].toggle.state.init;
    if (List_.Count > 0) {
      for (int i = 0; i < List_.Count; i++) {
           int X = List_[i].x;
           int Y = List_[i].y;
        mag.tile.toggle._State_(X, Y, Depth, State_Id, 0, false);
      }
    }
    var File__Path = data._key.directory.path + str_Symbol_Slash + data._key.file.head.state + _Tile.tiles[Tile_Id].data_Name + str_Txt;
    File_Delete(File__Path);
  }

  /// <summary>
  /// Counts one unit and reports whether Limit has been reached. The column steps also advance the
  /// loading bar; the file steps pass false.
  /// </summary>
  private bool Term__Progress__End(int Limit, bool Is_Loading_Progress = true) {
    data.progress++;
    if (Is_Loading_Progress) {
      mag.ui.loading.progress++;
    }
    if (data.progress >= Limit) {
      return true;
    }
    return false;
  }
  /// <summary>
  /// Refreshes the bar on every call. On completion it zeroes progress and moves data.step on, and
  /// with Is_Final it also advances mag.init.step.
  /// </summary>
  private bool Term__Progress__Next(int Limit, bool Is_Final = false) {
    mag.ui.loading.Progress_Refresh();
    if (data.progress >= Limit) {
      Progress__Next();
      if (Is_Final) {
        mag  .init.step++;
      }
      return true;
    }
    return false;
  }
  private void Progress__Next() {
    Zero(ref data.progress);
    data.step++;
  }
  /// <summary>
  /// Linear search for the first tile with this data name. An unknown name yields _Tile.id.empty.
  /// </summary>
  private int Data_Name__To__Id(string String) {
    for (int i = 0; i < _Tile.tiles.Length; i++) {
      if (String == _Tile.tiles[i].data_Name) return i;
    }
    return _Tile.id.empty;
  }
  private bool Term__Tile__In_World(int X, int Y) {
    return X >= 0 && Y >= 0 && X < mag.tile.world_Size.width && Y < mag.tile.world_Size.height;
  }
}
