/*
 * Positions the type row of the world-create screen (title, colon, content text and lock button)
 * by multiplying each fixed X offset by Global.layout.direction in Init.
 */
using UnityEngine;
using UnityModule;

public class Network__Single__Multiplayer__World__Create__Type__Prefab : MyBehaviour {
	public GameObject title_Text_Root;
	public GameObject[] title_Text_Objs;
	public UILabel[] title_Text_Labels;
	public GameObject colon_Obj;
	public GameObject content_Text_Root;
	public GameObject[] content_Text_Objs;
	public UILabel[] content_Text_Labels;
	public GameObject button_Lock_Obj;
	public UISprite button_Lock_Sprite;
	
	public _Layout               _layout     = new _Layout();
	public class _Layout {
		public Position_X        position_X  = new Position_X();
		public class Position_X {
			public readonly float title   = -75f;
			public readonly float colon   = -57f;
			public readonly float content = -51f;
			public readonly float _lock   = 67f;
		}
	}
	
	public void Init() {
		int direction = Global.layout.direction;
		PosSetX(title_Text_Root, _layout.position_X.title * direction);
		Labels_Language_Pivot(title_Text_Objs, ref title_Text_Labels);
		PosSetX(colon_Obj, _layout.position_X.colon * direction);
		PosSetX(content_Text_Root, _layout.position_X.content * direction);
		Labels_Language_Pivot(content_Text_Objs, ref content_Text_Labels);
		// Unlike the text roots, the lock button gets no pivot call, so only its position follows
		// the direction; with -1 it sits at -67 instead of 67.
		PosSetX(button_Lock_Obj, _layout.position_X._lock * direction);
	}
}
