/*
 * Renders the default camera into a texture and writes it as a PNG into a world's directory, then
 * starts a save copy for that world. _Start resets the step counter and sets the progress state,
 * and each _Update call runs one stage, so capture, directory creation, writing and cleanup happen
 * on separate calls.
 */
using UnityEngine;
using System.IO;

public class Data__Snapshot : MyBehaviour {
    [HideInInspector] public Manager mag;
    [HideInInspector] public Data__Manager data;
    [HideInInspector] public Data__Copy copy;
    Data__Snapshot._Step _step = new Data__Snapshot._Step();

    int step;
    int world_Id;
    RenderTexture renderTexture;
    Texture2D     texture2D;

    readonly int width = 1024;

    string path_Directory;

    /// <summary>
    /// These calls fix the order of the stages, because _Update moves to the next stage by
    /// incrementing step.
    /// </summary>
    public void Init () {
        int i = -1;
        Order(ref i, ref _step.read_Texture);
        Order(ref i, ref _step.directory_Create);
        Order(ref i, ref _step.write_PNG);
        Order(ref i, ref _step.end);
    }

    public void _Start (int Id) {
        mag.main.State__Set(_State.menu._world.snapshot_Progress);
        Zero(ref step);
        Set(ref world_Id, Id);
    }

    public void _Update () {
        if (step == _step.read_Texture) {
            Resources.UnloadUnusedAssets();
            Texture2D_Get(ref texture2D, width);
            step++;
            return;
        }
        if (step == _step.directory_Create) {
            Set(ref path_Directory, data.Directory__New(world_Id));
            Directory_Create(path_Directory);
            step++;
            return;
        }
        if (step == _step.write_PNG) {
            // The write waits without advancing until the directory made in the previous stage
            // exists, so this stage repeats on every call until it does.
            if (Directory_Exist(path_Directory)) {
                var path = Path(world_Id);

                File_Write_PNG(path, texture2D);

                step++;
            }
            return;
        }
        if (step == _step.end) {
            // The texture reference is dropped before unloading unused assets so the captured
            // texture can be released.
            texture2D = null;
            Resources.UnloadUnusedAssets();
            step++;
            mag.main.State__Set(_State.menu._world.save_Progress);
            copy._Start(copy.__state.save, data._key.id.auto_Save, world_Id);
        }
    }

    public string Path (int Id) {
        string path = data.Directory__New(Id);
        String_Add(ref path, str_Symbol_Slash + mag.ui.menu.world.worlds.screenshot.file_Name);
        return path;
    }

    public void Texture2D_Get (ref Texture2D Texture2D_, int Width) {
        int p_width = Width;
        // Height follows the screen ratio, so a width of 1024 with a 16:9 ratio gives 1024 / 1.778
        // ≈ 576.
        int p_height = Mathf.RoundToInt(p_width / _Screen.ratio);
        
        RenderTexture renderTexture = new RenderTexture(p_width, p_height, 24);
        renderTexture.antiAliasing = 1;
        mag.camera.cameras[mag.camera._id._default].targetTexture = renderTexture;
        mag.camera.cameras[mag.camera._id._default].Render();
        // ReadPixels copies from the active render texture, so this target is made active before
        // reading, then cleared, and the camera is returned to its normal output.
        RenderTexture.active = renderTexture;

        Texture2D_ = new Texture2D(p_width, p_height, TextureFormat.RGB24, false);
        Texture2D_.ReadPixels(new Rect(0, 0, p_width, p_height), 0, 0);
        Texture2D_.Apply();

        RenderTexture.active = null;
        mag.camera.cameras[mag.camera._id._default].targetTexture = null;
        renderTexture = null;
    }

    class _Step {
        public int read_Texture;
        public int directory_Create;
        public int write_PNG;
        public int end;

        public _Step () { }
    }
}
