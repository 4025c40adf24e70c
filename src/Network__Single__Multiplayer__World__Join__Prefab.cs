/*
 * Lays out the join-world lobby screen: the player count, page and search buttons, the keyword
 * field and a list of room rows, each with a name, player count, world size, join button and lock.
 * Init first merges the per-column button text arrays. It then reads Global.layout.direction and
 * multiplies each fixed X offset by it, repeating the row offsets for every column object.
 */
using UnityEngine;
using UnityModule;

public class Network__Single__Multiplayer__World__Join__Prefab : MyBehaviour {
	public GameObject lobby_Player_Root;
	public GameObject lobby_Player_Number_Obj;
	public GameObject lobby_Player_Number_Label_Obj;
	public UILabel lobby_Player_Number_Label;
	public GameObject message_Root;
	public GameObject[] message_Text_Objs;
	public UILabel[] message_Text_Labels;
	public GameObject button__Page__Pivot;
	public GameObject[] button__Page__Roots;
	public GameObject[] button__Page__Objs;
	public GameObject button_Search_Root;
	public GameObject button_Search_Obj;
	public GameObject keyword_Root;
	public GameObject keyword_Obj;
	public UILabel keyword_Label;
	public GameObject keyword_Close_Obj;
	public GameObject[] column_Objs;
	public GameObject[] column_Room_Name_Roots;
	public GameObject[] column_Room_Name_Objs;
	public GameObject[] column_Room_Name_Label_Objs;
	public UILabel[] column_Room_Name_Labels;
	public GameObject[] column_Player_Roots;
	public GameObject[] column_Player_Sprite_Objs;
	public GameObject[] column_Player_Label_Objs;
	public UILabel[] column_Player_Labels;
	public GameObject[] column_World_Size_Roots;
	public GameObject[] column_World_Size_Label_Objs;
	public UILabel[] column_World_Size_Labels;
	public GameObject[] column_Button_Join_Objs;
	public GameObject[] column_Lock_Objs;
	/// <summary>
	/// Jagged per-row button text arrays, passed by ref to Language_Combine together with the
	/// bitmap and dynamic arrays below.
	/// </summary>
	public GameObject[][] column_Button_Text_Objs;
	public UILabel[][] column_Button_Text_Labels;
	public GameObject[] column_Button_Text_Bitmap_Objs;
	public UILabel[] column_Button_Text_Bitmap_Labels;
	public GameObject[] column_Button_Text_Dynamic_Objs;
	public UILabel[] column_Button_Text_Dynamic_Labels;
	
	public _Layout               _layout     = new _Layout();
	public class _Layout {
		public Position_X        position_X  = new Position_X();
		public class Position_X {
			public Player_Number player_Number = new Player_Number();
			public readonly float      page = 79f;
			public readonly float      search    = 78.5f;
			public Keyword             keyword   = new Keyword();
			public Column              column    = new Column();
			public class Player_Number {
				public readonly float root   = -82.5f;
				public readonly float number =  5.5f;
			}
			public class Keyword {
				public readonly float root         = -59.5f;
				public readonly float button_Close = 30f;
			}
			/// <summary>
			/// Offsets applied to every room row inside the Init loop; Room_Name also holds the
			/// player and world-size offsets for the same row.
			/// </summary>
			public class Column {
				public Room_Name     room_Name   = new Room_Name();
				public Button_Join   button_Join = new Button_Join();
				public class Room_Name {
					public readonly float root	   = -14.5f;
					public readonly float text     = -45f;
					public Player        player    = new Player();
					public readonly float world_Size = 47.5f;
					public class Player {	
						public readonly float root = 47.5f;
						public readonly float icon = -8.5f;
					}
				}
				public class Button_Join {
					public readonly float root   =  50f;
					public readonly float _lock  = 11f;
				}
			}
		}
	}
	
	public void Init() {
		// Runs before any positioning and gets column_Objs.Length, the same row count the loop
		// below walks.
		Language_Combine	(
		ref column_Button_Text_Objs, ref column_Button_Text_Labels
		, ref column_Button_Text_Bitmap_Objs, ref column_Button_Text_Bitmap_Labels
		, ref column_Button_Text_Dynamic_Objs, ref column_Button_Text_Dynamic_Labels
		, column_Objs.Length);
		int direction = Global.layout.direction;
		PosSetX(lobby_Player_Root, _layout.position_X.player_Number.root * direction);
		PosSetX(lobby_Player_Number_Obj, _layout.position_X.player_Number.number * direction);
		Label_Language_Pivot(lobby_Player_Number_Label_Obj, ref lobby_Player_Number_Label);
		// The page offset goes in without being multiplied by direction, unlike the PosSetX calls
		// around it.
		Layout_Page_Button(button__Page__Roots, button__Page__Objs, _layout.position_X.page);
		PosSetX(button_Search_Root, _layout.position_X.search * direction);
		ScaleSetX(button_Search_Obj, direction);
		PosSetX(keyword_Root, _layout.position_X.keyword.root * direction);
		Label_Language_Pivot(keyword_Obj, ref keyword_Label);
		PosSetX(keyword_Close_Obj, _layout.position_X.keyword.button_Close * direction);
		
		// Any per-column array indexed here that is shorter than column_Objs throws an
		// IndexOutOfRangeException.
		for (int i = 0; i < column_Objs.Length; i++) {
			PosSetX(column_Room_Name_Roots[i], _layout.position_X.column.room_Name.root * direction);
			PosSetX(column_Room_Name_Objs[i], _layout.position_X.column.room_Name.text * direction);
			Label_Language_Pivot(column_Room_Name_Label_Objs[i], ref column_Room_Name_Labels[i]);
			PosSetX(column_Player_Roots[i], _layout.position_X.column.room_Name.player.root * direction);
			PosSetX(column_Player_Sprite_Objs[i], _layout.position_X.column.room_Name.player.icon * direction);
			// The player count label switches its pivot to the layout side: Right when direction
			// equals right, Left otherwise.
			if (direction == right)
				column_Player_Labels[i].pivot = UIWidget.Pivot.Right;
			else
				column_Player_Labels[i].pivot = UIWidget.Pivot.Left;
			// With the label object at X 0, the pivot alone decides which way the count text grows
			// from that point.
			PosSetX(column_Player_Label_Objs[i], 0);
			PosSetX(column_World_Size_Roots[i], _layout.position_X.column.room_Name.world_Size * direction);
			if (direction == right)
				column_World_Size_Labels[i].pivot = UIWidget.Pivot.Right;
			else
				column_World_Size_Labels[i].pivot = UIWidget.Pivot.Left;
			// Same pivot-then-zero scheme as the player label, applied to the world size text.
			PosSetX(column_World_Size_Label_Objs[i], 0);
			PosSetX(column_Button_Join_Objs[i], _layout.position_X.column.button_Join.root * direction);
			// At direction -1 the join button lands at -50 and its lock at -11.
			PosSetX(column_Lock_Objs[i], _layout.position_X.column.button_Join._lock * direction);
		}
	}
}
