/*
 * Holds the scene references for the piano gameplay screen and positions two of them by layout
 * direction. Init turns on every key label, then mirrors the top-left anchor and the UI button
 * along X using Global.layout.direction, so the direction must already be set when Init runs.
 */
using UnityEngine;

public class UI__Gameplay__Piano__Prefab : MyBehaviour {

	public GameObject[] anchor_Top_Objs;
	public GameObject[] anchor_Bottom_Objs;
	public GameObject[] anchor_Left_Objs;
	public GameObject[] anchor_Right_Objs;

	public GameObject anchor_Top_Left_Obj;
	public GameObject anchor_Left_Obj;

	public GameObject button_UI_Obj;
	public UISprite button_UI_Sprite;

	public GameObject button_Music_Obj;
	public UISprite button_Music_Sprite;

	public GameObject button_Sound_Obj;
	public UISprite button_Sound_Sprite;

	public GameObject button_Step_Pivot;
	public GameObject button_Upper_Obj;
	public GameObject button_Upper_Sprite_Obj;
	public UISprite button_Upper_Sprite;
	public GameObject button_Lower_Obj;
	public GameObject button_Lower_Sprite_Obj;
	public UISprite button_Lower_Sprite;

	public GameObject tone_Obj;
	public UISprite tone_Sprite;

	public GameObject[] key_Objs;
	public GameObject[] key_White_Objs;
	public GameObject[] key_Black_Objs;

	public GameObject[] key_White_Sprite_Objs;
	public UISprite[] key_Black_Sprites;

	public GameObject[] key_Text_Objs;

	public _Layout _layout = new _Layout();

	public UI__Gameplay__Piano__Prefab() {
		
	}

	public void Init() {
		MyBehaviour.Actives(key_Text_Objs, true);

		// Direction multiplies both X positions. With 1 the UI button sits at 15 and the anchor at
		// the Opposite of half the anchor width; with -1 both move to the other side, putting the
		// button at -15.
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
