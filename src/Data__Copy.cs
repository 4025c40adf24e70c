using UnityEngine;
using System.IO;

/// <summary>
/// Copies a world's save files from one world directory to another across several frames. A save
/// copies the auto-save world into a slot; a load copies a slot back into the auto-save world.
/// </summary>
public class Data__Copy : MyBehaviour {
	[System.NonSerialized] public int state;
	public Manager mag;
	public Data__Manager data;
	public _Step _step = new _Step();
	public __State __state = new __State();
	private int step;

	public class _Step {
		public int directory_Create;
		public int @file;
		public int end;
	}
	public class __State {
		public int save;
		public int load;
	}

	public void Init() {
		Init_Step();
		Init_State();
	}
	private void Init_Step() {
		int Order_Index = -1;
		Order(ref Order_Index, ref _step.directory_Create);
		Order(ref Order_Index, ref _step.file);
		Order(ref Order_Index, ref _step.end);
	}
	private void Init_State() {
		int Order_Index = -1;
		Order(ref Order_Index, ref __state.save);
		Order(ref Order_Index, ref __state.load);
	}

	/// <summary>
	/// From and To are world ids; directory.paths[0] is the source and directory.paths[1] the
	/// destination. The file list is taken once here and walked by File_ over the frames. A world
	/// copied onto its own directory (a save with no slot picked) has nothing to copy.
	/// </summary>
	public void _Start(int State, int From, int To) {
		Set(ref state, State);
		Set(ref step, _step.directory_Create);
		data.Directorys__New(From, To);
		if (From != To && Directory_Exist(data._key.directory.paths[0])) {
			data.files = new DirectoryInfo(data._key.directory.paths[0]).GetFiles("*", SearchOption.TopDirectoryOnly);
		}
		else {
			data.files = new FileInfo[0];
		}
		Set(ref data.progress_Length, data.files.Length);
		Zero(ref data.progress);
		mag.ui.loading.Progress_New(mag.ui.loading.types.soil, data.progress_Length);
	}

	public void _Update() {
		if      (step == _step.directory_Create) Directory_Create_();
		else if (step == _step.file)             File_();
		else if (step == _step.end)              End();
	}
	/// <summary>
	/// Waits across frames until the destination directory exists.
	/// </summary>
	private void Directory_Create_() {
		Directory_Create(data._key.directory.paths[1]);
		if (Directory_Exist(data._key.directory.paths[1])) {
			step++;
			// An empty source has nothing to copy.
			if (data.progress_Length == 0) {
				step++;
			}
		}
	}
	private void File_() {
		int Skip_Limit = data.progress + data._progress.per_Frame.transfer;
		for (int i = data.progress; i < Skip_Limit; i++) {
			File_Copy(
				data._key.directory.paths[0] + str_Symbol_Slash + data.files[i].Name,
				data._key.directory.paths[1] + str_Symbol_Slash + data.files[i].Name);
			if (Term__File__End()) {break;}
		}
		mag.ui.loading.Progress_Set_Refresh(data.progress);
	}
	private bool Term__File__End() {
		data.progress++;
		if (data.progress >= data.progress_Length) {
			step++;
			data.files = null;
			return true;
		}
		return false;
	}
	private void End() {
		step++;
		if      (state == __state.save) {
			mag.ui.menu.world.Save_Success();
		}
		else if (state == __state.load) {
			Global.Application_Load_Level(Global._application_Level.main);
		}
	}
}
