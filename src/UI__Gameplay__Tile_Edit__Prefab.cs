/*
 * Lays out the tile-edit overlay once, through Init. It pins the edge-anchored groups to the
 * screen's half width and half height. It scales the dashed and action lines to the shared Y
 * scale, hides the selection marker and the action icon, and sets the dashed lines to half alpha.
 * The horizontal layout direction from Global is then multiplied into the X positions of the
 * layout groups and into the X scale of the quit and return buttons, so a direction of -1 mirrors
 * them to the other side.
 */
using UnityEngine;

public class UI__Gameplay__Tile_Edit__Prefab : MyBehaviour {

	//정렬
	public GameObject[] anchor_Top_Objs;
	public GameObject[] anchor_Bottom_Objs;
	public GameObject[] anchor_Left_Objs;
	public GameObject[] anchor_Right_Objs;

	public GameObject[] layout_Anchor_Left_Objs;
	public GameObject[] layout_Anchor_Right_Objs;
	public GameObject[] layout_Pivot_Left_Objs;
	public GameObject[] layout_Pivot_Right_Objs;

	//그리드
	public _Line _line = new _Line();
	public class _Line {
		/// <summary>
		/// Y scale that Init applies to every dashed-line object and every action-line object.
		/// </summary>
		public readonly float scale_Y = 0.25f;
	}

	//레이아웃
	public _Layout _layout = new _Layout();
	public class _Layout {
		//x 위치값
		public Position_X position_X = new Position_X();
		public class Position_X {
			/// <summary>
			/// Offset from centre for the pivot groups, multiplied by the layout direction in Init;
			/// with direction -1, pivot-left objects move from 12 to -12.
			/// </summary>
			public readonly float pivot = 12f;
		}
	}

	//X버튼
	public GameObject button_Quit_Root;
	public GameObject button_Quit_Obj;
	public UISprite button_Quit_Sprite;

	//되돌리기 버튼 
	public GameObject button_Return_Root;
	public GameObject button_Return_Obj;
	public UISprite button_Return_Sprite;

	//버튼들
	public GameObject[] button_Objs;
	public UISprite[] button_Sprites;
	public GameObject cursor_Obj;

	//완료버튼
	public GameObject button_Ok_Obj;
	public UISprite button_Ok_Sprite;

	//선택된 타일
	public GameObject select_Obj;

	//점선들
	public GameObject[] dash_Line_Objs;
	public UISprite[] dash_Line_Sprites;

	//액션 아이콘
	public GameObject action_Obj;
	public UISprite action_Icon_Sprite;

	//라인들
	public GameObject[] action_Line_Objs;
	public UISprite[] action_Line_Sprites;

	//색상
	public UISprite action_Color_Sprite;

	public void Init() {

		//정렬
		PosSetsY(anchor_Top_Objs, _Screen._anchor.height_Half);
		PosSetsY(anchor_Bottom_Objs, MyExtension.Opposite(_Screen._anchor.height_Half));

		PosSetsX(anchor_Left_Objs, MyExtension.Opposite(_Screen._anchor.width_Half));
		PosSetsX(anchor_Right_Objs, _Screen._anchor.width_Half);

		//라인들
		ScaleSetsY(dash_Line_Objs, _line.scale_Y);
		ScaleSetsY(action_Line_Objs, _line.scale_Y);

		//활성화
		False(select_Obj);
		Sprites_Alpha(ref dash_Line_Sprites, 0.5f);

		//액션 아이콘들
		False(action_Obj);

		//수평 반전
		int direction = Global.layout.direction;

		//방향키 레이아웃
		PosSetsX(layout_Anchor_Left_Objs, MyExtension.Opposite(_Screen._anchor.width_Half)*direction);
		// Only these four layout groups take the direction sign. The plain top, bottom, left and
		// right anchor groups above keep the same side whatever the direction is.
		PosSetsX(layout_Anchor_Right_Objs, _Screen._anchor.width_Half*direction);
		PosSetsX(layout_Pivot_Left_Objs, _layout.position_X.pivot*direction);
		PosSetsX(layout_Pivot_Right_Objs, MyExtension.Opposite(_layout.position_X.pivot)*direction);

		//X 버튼
		ScaleSetX(button_Quit_Obj, direction);

		//되돌리기 버튼
		ScaleSetX(button_Return_Obj, direction);
	}
}
