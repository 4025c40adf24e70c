/*
 * Places the region label and arranges the flags in two rows whose X positions follow
 * Global.layout.direction.
 */
using UnityEngine;
using UnityModule;

public class Network__Single__Multiplayer__World__Region__Prefab : MyBehaviour {
	public GameObject text_Root;
	public GameObject[] text_Objs;
	public UILabel[] text_Labels;
	public GameObject cursor_Obj;
	public GameObject[] region_Objs;
	public UISprite[] region_Sprites;

	public _Layout               _layout     = new _Layout();
	public class _Layout {
		public Position_X        position_X  = new Position_X();
		public class Position_X {
			public readonly float text          = -75f;
			public readonly float flag_Interval = 22f;
		}
	}

	public void Init() {
		int direction = Global.layout.direction;
		PosSetX(text_Root, _layout.position_X.text * direction);
		Labels_Language_Pivot(text_Objs, ref text_Labels);
		// The second half reuses the first half's columns: with 14 flags harlf is 7 and startX
		// uses 7/2 = 3 steps. Flag 9 gets j 2, the same X as flag 2, which is startX + 44 *
		// direction.
		int harlf = region_Objs.Length / 2;
		float startX = (harlf / 2) * _layout.position_X.flag_Interval.Opposite() * direction;
		for (int i = 0; i < region_Objs.Length; i++) {
			int j = i;
			if (i >= harlf)
				j -= harlf;
			float posX = startX + (_layout.position_X.flag_Interval * j * direction);
			PosSetX(region_Objs[i], posX);
		}
	}
}
