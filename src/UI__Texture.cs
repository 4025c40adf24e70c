/*
 * Shows one screenshot or photo texture with a bordered background, then returns to whichever
 * screen opened it. Init gives each caller id in __state a value through Order. _Start stores the
 * caller's id, switches the main state to the texture menu, hides the currency display, and runs
 * Layout and Setup. Close hides the root and uses the stored id to choose the state to return to.
 * Setup also uses that id to pick the texture source and the background style, so Init must run
 * before _Start or Close.
 */
using UnityEngine;

public class UI__Texture : MyBehaviour {
	//Component.
	public Manager mag;
	public GameObject root;
	public UITexture texture;
	public UISprite bg__Sprite;
	public GameObject close__Root;
	Texture2D texture2D;
	/// <summary>
	/// Id of the screen that opened this view, set by _Start and read by Setup, Close and the
	/// Term__State helpers.
	/// </summary>
	int state;
	/// <summary>
	/// Every field here starts at 0, so until Init runs every id is equal and Close would always
	/// take its first branch, the save menu.
	/// </summary>
	public __State __state = new __State ();
	public class __State {
		public int photo;
		public Data data = new Data ();
		public class Data {
			public int save;
			public int load;
			public int delete;
		}
		public World_Cloud world_Cloud = new World_Cloud ();
		public class World_Cloud {
			public Share share = new Share ();
			public class Share {
				public int select;
				public int detail;
			}
			public Download download = new Download ();
			public class Download {
				public int select;
				public int detail;
				public int data;
			}
		}
	}
	public _Texture _texture = new _Texture ();
	public class _Texture {
		public readonly int width = 128;
		public Bg bg = new Bg ();
		public class Bg {
			public Menu menu = new Menu ();
			public class Menu {
				public readonly int border_Offset = 4;
				public readonly Color color_ = _Palette._brown.a._4;
			}
			public Photo photo = new Photo ();
			public class Photo {
				public readonly int border_Offset = 8;
				public readonly Color color_ = _Palette.white;
			}
		}
	}
	//Program.
	public void Init () {
		// The same counter is passed to every Order call, so the order of these lines decides the
		// ids that Close and the Term__State checks compare against.
		int a = -1;
		Order (ref a, ref __state.data.save);
		Order (ref a, ref __state.data.load);
		Order (ref a, ref __state.data.delete);
		Order (ref a, ref __state.photo);
		Order (ref a, ref __state.world_Cloud.share.select);
		Order (ref a, ref __state.world_Cloud.share.detail);
		Order (ref a, ref __state.world_Cloud.download.select);
		Order (ref a, ref __state.world_Cloud.download.detail);
		Order (ref a, ref __state.world_Cloud.download.data);
	}
	//Active.
	public void _Start (int State) {
		Set (ref state, State);
		mag.main.State__Set (_State.menu.texture);
		Active (root, true);
		mag.ui.Color__Texture ();
		// Currency stays hidden while viewing; Close shows it again only for the save, load and
		// delete callers.
		mag.ui.currency.Disable ();
		Layout ();
		Setup ();
		mag.sound.Tap ();
	}
	void Layout () {
		// The close button's X position is the menu close position multiplied by the layout
		// direction.
		PosSetX (close__Root, mag.ui.menu._close.obj_Position_X * Global.layout.direction);
	}
	void Setup () {
		// The photo caller gets a white background with an 8 border; every other caller uses the
		// brown menu colour with a 4 border.
		if (Term__State__Photo ()) {
			texture.mainTexture = mag.ui.gameplay.photo.texture2D_Standard;
			Sprite_Color (ref bg__Sprite, _texture.bg.photo.color_);
			int a = _texture.width + _texture.bg.photo.border_Offset;
			// Height keeps the texture's aspect ratio: a 640x480 texture gives 128 * 0.75 = 96,
			// plus 8 makes 104, beside a width of 128 + 8 = 136.
			int b = (int)(_texture.width * ((float)texture.mainTexture.height / texture.mainTexture.width)) + _texture.bg.photo.border_Offset;
			Sprite_Size (ref bg__Sprite, a, b);
		} else {
			if (Term__State__World_Cloud__Download ()) {
				// Download select and detail both show the screenshot at slot_Id of the selected
				// download.
				texture.mainTexture = mag.network.single.world_Cloud.download._select.screenshots [mag.network.single.world_Cloud.download.slot_Id].texture2Ds;
			} else {
				texture.mainTexture = mag.ui.menu.world.data_Snapshot_Texture2D;
			}
			Sprite_Color (ref bg__Sprite, _texture.bg.menu.color_);
			int a = _texture.width + _texture.bg.menu.border_Offset;
			// Same sizing with the 4 border, so a 640x480 snapshot gives 132 by 100.
			int b = (int)(_texture.width * ((float)texture.mainTexture.height / texture.mainTexture.width)) + _texture.bg.menu.border_Offset;
			Sprite_Size (ref bg__Sprite, a, b);
		}
	}
	public void Close () {
		Active (root, false);
		mag.ui.Color__Menu ();
		if (Term__State__Currency ()) {
			mag.ui.currency.Enable ();
		}
		if (state == __state.data.save) {
			mag.main.State__Set (_State.menu._world.save);
		} else if (state == __state.data.load) {
			mag.main.State__Set (_State.menu._world.load);
		} else if (state == __state.data.delete) {
			mag.main.State__Set (_State.menu._world.delete);
		} else if (state == __state.photo) {
			mag.main.State__Set (_State.menu.photo);
		} else if (state == __state.world_Cloud.share.select) {
			mag.main.State__Set (_State.network.single.world_Cloud.share.select);
		} else if (state == __state.world_Cloud.share.detail) {
			mag.main.State__Set (_State.network.single.world_Cloud.share.detail);
		} else if (state == __state.world_Cloud.download.select) {
			// Download select sets no state here and leaves the return step to the download
			// screen's own method.
			mag.network.single.world_Cloud.download.Select__From__Screenshot__Zoom ();
		} else if (state == __state.world_Cloud.download.detail) {
			mag.main.State__Set (_State.network.single.world_Cloud.download.detail);
		} else if (state == __state.world_Cloud.download.data) {
			mag.main.State__Set (_State.network.single.world_Cloud.download.data);
		}
		mag.sound.Tap ();
	}
	bool Term__State__Photo () {
		if (state == __state.photo) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Download data is not included, so Setup shows the world snapshot texture for it.
	/// </summary>
	bool Term__State__World_Cloud__Download () {
		if (state == __state.world_Cloud.download.select) {
			return true;
		}
		if (state == __state.world_Cloud.download.detail) {
			return true;
		}
		return false;
	}
	bool Term__State__Currency () {
		if (state == __state.data.save) {
			return true;
		}
		if (state == __state.data.load) {
			return true;
		}
		if (state == __state.data.delete) {
			return true;
		}
		return false;
	}
}
