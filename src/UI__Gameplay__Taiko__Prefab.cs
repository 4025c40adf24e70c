/*
 * Holds the scene references for the taiko drum screen, which UI__Gameplay__Taiko fills in after
 * instantiating it: anchors, settings buttons, the pivot that shakes, and the side, surface, ring,
 * middle-circle and soul sprites it recolours.
 */
using UnityEngine;

public class UI__Gameplay__Taiko__Prefab : MyBehaviour {

	public GameObject[] anchor_Top_Objs;
	public GameObject[] anchor_Bottom_Objs;
	public GameObject[] anchor_Left_Objs;
	public GameObject[] anchor_Right_Objs;

	public GameObject anchor_Top_Left_Obj;

	public GameObject button_UI_Obj;
	public UISprite button_UI_Sprite;

	public GameObject button_Music_Obj;
	public UISprite button_Music_Sprite;

	public GameObject button_Sound_Obj;
	public UISprite button_Sound_Sprite;

	public GameObject Collider_Obj;

	public GameObject pivot;
	public UISprite[] side_Sprites;
	public UISprite[] surface_Sprites;
	public GameObject ring_Root;
	public UISprite[] ring_Sprites;
	public GameObject middle_Circle_Root;
	public UISprite middle_Circle_Sprite;
	public GameObject soul_Root;
	public UISprite soul_Sprite;

	public _Layout _layout = new _Layout();

	public UI__Gameplay__Taiko__Prefab() {
		
	}

	public void Init() {
		// Multiplying by direction mirrors the layout. Direction 1 puts the UI button at X 15 and
		// direction -1 puts it at X -15, and the top-left anchor flips in the same way.
		int i___direction = Global.layout.direction;

		MyBehaviour.PosSetX(anchor_Top_Left_Obj, (_Screen._anchor.width_Half).Opposite() * i___direction);
		MyBehaviour.PosSetX(button_UI_Obj, _layout.position_X.button_UI * i___direction);
	}

	public class _Layout {

		public Position_X position_X = new Position_X();

		public _Layout() {
			
		}

		public class Position_X {

			public readonly float button_UI = 15;

			public Position_X() {
				
			}

		}

	}

}
