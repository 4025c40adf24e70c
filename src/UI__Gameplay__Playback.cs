/*
 * Runs a timed replay that rebuilds the visible tile map one random tile at a time. _Start checks
 * Term_Button_Enable and starts a fade. Enable then hides the gameplay layers and collects every
 * non-empty visible tile into _tiles.ready as a record of depth, world X, world Y, display X and
 * display Y. While the main state is playback and state holds the build value, _Update moves one
 * random record per timer tick into _tiles.build and redraws every built tile. When the last
 * record is taken or Skip runs, Stay shows the photo controls; End fades out and Disable restores
 * the hidden layers.
 */
using System.Collections.Generic;
using UnityEngine;
using PhotonN = ExitGames.Client.Photon;

public class UI__Gameplay__Playback : MyBehaviour {
    public Manager mag;
    public UI__Gameplay gp;
    [System.NonSerialized]
    public int state;
    /// <summary>
    /// Holds the values compared against state. Init_State passes each field to Order with one
    /// shared counter starting at -1, in declaration order.
    /// </summary>
    public __State __state = new __State();
    public class __State {
        public int fade;
        public int build;
        public int stay;
        public int end;
    }
    [System.NonSerialized]
    public readonly float fade_Speed = 2f;
    /// <summary>
    /// timer and time drive the delay between tile placements. limit caps how many tiles are placed
    /// one by one before _Update hands the rest to Skip.
    /// </summary>
    public _Build _build = new _Build();
    public class _Build {
        public float timer;
        public float time;
        public readonly int limit = 300;
        public _Time _time = new _Time();
        public class _Time {
            /// <summary>
            /// all_Max is spread over the collected tiles in Enable, and the result is then checked
            /// against tile_Max.
            /// </summary>
            public readonly float tile_Max = 0.1f;
            public readonly float all_Max = 10f;
        }
        public Sound sound = new Sound();
        public class Sound {
            public float timer;
            /// <summary>
            /// Gap between tile-add sounds while building, kept on its own timer, separate from the
            /// tile delay.
            /// </summary>
            public readonly float time = 0.075f;
        }
    }
    public _Tiles _tiles = new _Tiles();
    public class _Tiles {
        /// <summary>
        /// Each int[5] record holds, in order, depth, world X, world Y, display cell X and display
        /// cell Y. ready holds tiles not yet shown, and build holds those already placed.
        /// </summary>
        public List<int[]> ready = new List<int[]>();
        public List<int[]> build = new List<int[]>();
    }
    //--------------------
    //Init
    public void Init() {
        Init_State();
    }
    private void Init_State() {
        int i = -1;
        Order(ref i, ref __state.fade);
        Order(ref i, ref __state.build);
        Order(ref i, ref __state.stay);
        Order(ref i, ref __state.end);
    }
    //Set
    public void _Start() {
        // Playback only starts in single mode with no instrument active; otherwise the tap does
        // nothing.
        if(gp.storage.Term_Button_Enable()) {
            gp.window.Disable();
            mag.main.State__Set(_State.gameplay.playback_Fade);
            Set(ref state, __state.fade);
            // The fade is tagged start_Out, which tells it apart from the end_Out fade used by
            // End.
            mag.ui.Fade_Set(forward, fade_Speed, mag.ui.fade.states.playback.start_Out);
            mag.sound.Tap();
        }
    }
    public void Enable() {
        False(gp.main_Root);
        gp.Zoom_Out__Enable(false);
        False(mag.player.image.root);
        False(mag.objects.root);
        mag.guest.Enable(false);
        False(mag.tile_Sprite.effect.root);
        mag.main.State__Set(_State.gameplay.playback);
        True(gp.second_Button_Skip_Root);
        //
        Zero(ref _build.timer);
        _tiles.ready.Clear();
        _tiles.build.Clear();
        mag.tile_Sprite.animation.Clear();
        // Display rectangle in cell coordinates; the loops below treat the top-right edges as
        // exclusive.
        int x_Min = (int)mag.graphic.tile.display.bottom_Left.x;
        int x_Max = (int)mag.graphic.tile.display.top_Right.x;
        int y_Min = (int)mag.graphic.tile.display.bottom_Left.y;
        int y_Max = (int)mag.graphic.tile.display.top_Right.y;
        for(int x = x_Min; x < x_Max; x++) {
            for(int y = y_Min; y < y_Max; y++) {
                // Skips display cells outside the clss array, so the clss and objs indexing below
                // stays in range.
                if(Term_Inside_Tile_Length(x, y)) {
                    for(int depth = 0; depth < _Tile.depth.display; depth++) {
                        int world_X = 0;
                        int world_Y = 0;
                        // Tile_Loop is given the display cell and the world bottom-left, and
                        // writes the matching world coordinates into world_X and world_Y.
                        mag.graphic.Tile_Loop(
                            ref world_X, ref world_Y,
                            x, y,
                            (int)mag.graphic.tile.world.bottom_Left.x,
                            (int)mag.graphic.tile.world.bottom_Left.y
                        );
                        //
                        for(int i = 0; i < mag.tile.clss[x, y].objs[depth].Length; i++) {
                            Falses(mag.tile.clss[x, y].objs[depth], 0, 0);
                        }
                        //
                        if(mag.tile.Inside__World__Y(world_Y) && !mag.tile.Term__Tile__Empty(world_X, world_Y, depth)) {
                            _tiles.ready.Add(new int[5]);
                            int o = _tiles.ready.Count - 1;
                            int i = 0;
                            Set(ref _tiles.ready[o][i], depth);
                            i++;
                            Set(ref _tiles.ready[o][i], world_X);
                            i++;
                            Set(ref _tiles.ready[o][i], world_Y);
                            i++;
                            Set(ref _tiles.ready[o][i], x);
                            i++;
                            Set(ref _tiles.ready[o][i], y);
                            i++;
                        }
                    }
                    False(mag.tile.objs[x, y]);
                }
            }
        }
        //
        if(_tiles.ready.Count > 0) {
            // Example: 200 queued tiles give 10 / 200 = 0.05 s per tile, while 50 tiles give 0.2
            // s; either result is then checked against tile_Max (0.1).
            Set(ref _build.time, _build._time.all_Max / _tiles.ready.Count);
        } else {
            // With nothing queued, the delay is zero.
            Zero(ref _build.time);
        }
        Check_Limit_Bigger(ref _build.time, _build._time.tile_Max);
        Zero(ref _build.sound.timer);
        
    }
    /// <summary>
    /// True when (I, J) is a valid index into mag.tile.clss in both dimensions; negative or
    /// too-large values return false.
    /// </summary>
    private bool Term_Inside_Tile_Length(int I, int J) {
        if(I >= 0 && J >= 0 && I < mag.tile.clss.GetLength(0) && J < mag.tile.clss.GetLength(1)) {
            return true;
        }
        return false;
    }
    //Disable
    public void Disable() {
        _tiles.ready.Clear();
        _tiles.build.Clear();
        //
        False(gp.second_Button_Skip_Root);
        //
        False(gp.button_Hide);
        False(gp.button_Take_Photo);
        False(gp.button_Zoom_Playback_Obj);
        False(gp.button_Zoom_Edit_Mode_Obj);
        //
        True(gp.main_Root);
        // The zoom-out control comes back only when the camera is at its maximum zoom state.
        if(mag.camera.zoom.state == mag.camera.zoom.state_Max) {
            gp.Zoom_Out__Enable(true);
        }
        //
        True(mag.player.image.root);
        True(mag.objects.root);
        mag.guest.Enable(true);
        True(mag.tile_Sprite.effect.root);
    }
    //Update
    public void _Update() {
        //Build
        if(Term_Update_Build()) {
            // Term_Timer is called with _build.time as the interval; the body runs only on ticks
            // where it returns true.
            if(Term_Timer(ref _build.timer, _build.time, true)) {
                //Skip
                if(_tiles.build.Count > _build.limit) {
                    Skip();
                    return;
                }
                //
                int id = Random.Range(0, _tiles.ready.Count);
                int i = 0;
                int depth = _tiles.ready[id][i];
                i++;
                int world_X = _tiles.ready[id][i];
                i++;
                int world_Y = _tiles.ready[id][i];
                i++;
                //
                int old_Id = mag.tile.tiles[world_X, world_Y, depth].id;
                //
                Build_Tile(id);
                // Build_Refresh redraws every record placed so far, not only the new one.
                Build_Refresh();
                //
                mag.effect._tile.Tile(
                    mag.tile.tiles, mag.effect._id.tile.add,
                    new Vector2(world_X, world_Y), depth, old_Id
                );
                //
                if(_tiles.ready.Count > 1) {
                    _tiles.ready.RemoveAt(id);
                } else {
                    Stay();
                    return;
                }
            }
            //
            Build_Sound();
        }
    }
    private bool Term_Update_Build() {
        // Building needs both the global main state to be playback and the local state to be
        // build, so nothing is placed during a fade.
        if(mag.main.Term__State(_State.gameplay.playback) && state == __state.build) {
            return true;
        }
        return false;
    }
    private void Build_Tile(int List_Id) {
        _tiles.build.Add(new int[5]);
        // Copies all five fields of the chosen ready record into a new build record; the ready
        // list itself is left unchanged.
        for(int o = _tiles.build.Count - 1, i = 0; i < _tiles.build[o].Length; i++) {
            Set(ref _tiles.build[o][i], _tiles.ready[List_Id][i]);
        }
    }
    private void Build_Refresh() {
        // tile_Refresh has one flag per depth and is shared across all records in this pass. A
        // flag set by an earlier record is therefore still set when later records call
        // Tile_Disable_Alpha.
        bool[] tile_Refresh = new bool[_Tile.depth.number];
        // tile_Animation is sized by mag.graphic._sound._id.number and is passed by ref to
        // animation.Check for every non-empty record in the pass.
        bool[] tile_Animation = new bool[mag.graphic._sound._id.number];
        //
        if(_tiles.build.Count > 0) {
            for(int o = 0; o < _tiles.build.Count; o++) {
                int i = 0;
                int depth = _tiles.build[o][i];
                i++;
                int world_X = _tiles.build[o][i];
                i++;
                int world_Y = _tiles.build[o][i];
                i++;
                int display_Cls_X = _tiles.build[o][i];
                i++;
                int display_Cls_Y = _tiles.build[o][i];
                i++;
                //
                int id = mag.tile.tiles[world_X, world_Y, depth].id;
                //
                if(id != _Tile.id.empty) {
                    mag.tile_Sprite._Set(
                        mag.tile.tiles,
                        depth, world_X, world_Y, display_Cls_X, display_Cls_Y,
                        false
                    );
                    //
                    mag.tile_Sprite.animation.Check(
                        mag.tile.tiles, id,
                        world_X, world_Y,
                        display_Cls_X, display_Cls_Y,
                        ref tile_Animation
                    );
                    //
                    True(ref tile_Refresh[depth]);
                }
                //
                mag.graphic.Tile_Disable_Alpha(
                    world_X, world_Y,
                    display_Cls_X, display_Cls_Y,
                    tile_Refresh
                );
            }
        }
    }
    /// <summary>
    /// Calls mag.sound.Tile__Add each time the 0.075 s sound timer fires.
    /// </summary>
    private void Build_Sound() {
        if(Term_Timer(ref _build.sound.timer, _build.sound.time, true)) {
            mag.sound.Tile__Add();
        }
    }
    private void Stay() {
        // Clearing ready ends building. The switch to stay makes Term_Update_Build false and lets
        // Input__Back reach End.
        _tiles.ready.Clear();
        Set(ref state, __state.stay);
        Active(gp.second_Button_Skip_Root, true);
        Active(gp.button_Hide, true);
        Active(gp.button_Take_Photo, true);
        Active(mag.tile_Sprite.effect.root, true);
        //
        mag.graphic.Refresh_Now();
    }
    //
    public void Skip() {
        // Every remaining record is moved into build and drawn in a single Build_Refresh. With one
        // record or none left, this step is skipped and Stay runs directly.
        if(_tiles.ready.Count > 1) {//Add
            for(int i = 0; i < _tiles.ready.Count; i++) {
                Build_Tile(i);
            }
            Build_Refresh();
        }
        //
        Stay();
    }
    public void Hide(bool Is_Enable) {
        // Shows or hides gp.second_Root, letting the replay be viewed without that UI.
        Active(gp.second_Root, Is_Enable);
        mag.sound.Tap();
    }
    //
    public void End() {
        // Setting state back to fade makes Input__Back do nothing and keeps building stopped while
        // the end_Out fade runs.
        Set(ref state, __state.fade);
        mag.ui.Fade_Set(forward, fade_Speed, mag.ui.fade.states.playback.end_Out);
    }
    //
    public void Input__Back() {
        // Back skips the build while building and ends playback in the stay phase; during a fade
        // it does nothing.
        if(state == __state.build) {
            Skip();
        } else if(state == __state.stay) {
            End();
        }
    }
    public bool Term_Is_Stay() {
        // Compares mag.main.state directly and is true only during the stay phase of playback.
        if(mag.main.state == _State.gameplay.playback && state == __state.stay) {
            return true;
        }
        return false;
    }
}
