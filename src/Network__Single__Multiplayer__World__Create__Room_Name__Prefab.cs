/*
 * Positions the room-name row of the world-create screen for the current layout direction. Init
 * reads Global.layout.direction once and places each element at its fixed X offset multiplied by
 * that value. With a direction of -1 the label root moves from -75 to 75 and the colon from -34 to
 * 34.
 */
using UnityEngine;
using UnityModule;

public class Network__Single__Multiplayer__World__Create__Room_Name__Prefab : MyBehaviour {
	public GameObject room_Name_Text_Root;
	public GameObject[] room_Name_Text_Objs;
	public UILabel[] room_Name_Text_Labels;
	public GameObject colon_Obj;
	public GameObject input_Obj;
	public GameObject input_Text_Obj;
	public GameObject input_Text_Label_Obj;
	public UILabel input_Text_Label;
	public GameObject input_Pen_Obj;
	
	public _Layout               _layout     = new _Layout();
	public class _Layout {
		public Position_X        position_X  = new Position_X();
		public class Position_X {
			public readonly float text  = -75f;
			public readonly float colon = -34f;
			public Input          input = new Input();
			public class Input {
				public readonly float root      = 24f;
				public readonly float room_Name = -45.5f;
				public readonly float pen       = 45.5f;
			}
		}
	}
	
	public void Init() {
		int direction = Global.layout.direction;
		PosSetX(room_Name_Text_Root, _layout.position_X.text * direction);
		Labels_Language_Pivot(room_Name_Text_Objs, ref room_Name_Text_Labels);
		PosSetX(colon_Obj, _layout.position_X.colon * direction);
		PosSetX(input_Obj, _layout.position_X.input.root * direction);
		PosSetX(input_Text_Obj, _layout.position_X.input.room_Name * direction);
		Label_Language_Pivot(input_Text_Label_Obj, ref input_Text_Label);
		PosSetX(input_Pen_Obj, _layout.position_X.input.pen * direction);
		// Scaling the pen's X by the direction mirrors the icon itself, not only its position,
		// when the direction is negative.
		ScaleSetX(input_Pen_Obj, direction);
	}
}
