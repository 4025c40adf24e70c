/*
 * Mirrors the room information panel for Global.layout.direction. Init places every title, colon
 * and content object at its column's X offset times direction. It then runs the language pivot on
 * the title and content labels of the room name, type and player number rows.
 */
using UnityEngine;

public class Network__Multiplayer__Room__Prefab : MyBehaviour {
    //
    public GameObject[] title_Objs;
    public GameObject[] colon_Objs;
    public GameObject[] content_Objs;
    //
    public GameObject room_Name_Obj;
    public GameObject[] room_Name_Title_Text_Objs;
    public UILabel[] room_Name_Title_Text_Labels;
    public GameObject room_Name_Content_Obj;
    public UILabel room_Name_Content_Label;
    //
    public GameObject type_Obj;
    public GameObject[] type_Title_Text_Objs;
    public UILabel[] type_Title_Text_Labels;
    public GameObject[] type_Content_Text_Objs;
    public UILabel[] type_Content_Text_Labels;
    //
    public GameObject player_Number_Obj;
    public GameObject[] player_Number_Title_Text_Objs;
    public UILabel[] player_Number_Title_Text_Labels;
    public GameObject[] player_Number_Content_Text_Objs;
    public UILabel[] player_Number_Content_Text_Labels;

    public _Layout _layout = new _Layout();
    public class _Layout {
        public Position_X position_X = new Position_X();
        public class Position_X {
            /// <summary>
            /// Column offsets: title at -75, colon at -22.5, content at -16. A direction of -1
            /// gives 75, 22.5 and 16.
            /// </summary>
            public readonly float title = -75f;
            public readonly float colon = -22.5f;
            public readonly float content = -16f;
        }
    }

    /// <summary>
    /// All rows share one offset per column through the title_Objs, colon_Objs and content_Objs
    /// arrays. The label arrays for each row are passed by ref, so the pivot helpers may replace
    /// them.
    /// </summary>
    public void Init() {
        // Direction
        int direction = Global.layout.direction;
        // Position
        // Title
        MyBehaviour.PosSetsX(title_Objs, _layout.position_X.title * direction);
        MyBehaviour.Labels_Language_Pivot(room_Name_Title_Text_Objs, ref room_Name_Title_Text_Labels);
        MyBehaviour.Labels_Language_Pivot(type_Title_Text_Objs, ref type_Title_Text_Labels);
        MyBehaviour.Labels_Language_Pivot(player_Number_Title_Text_Objs, ref player_Number_Title_Text_Labels);
        // Colon
        MyBehaviour.PosSetsX(colon_Objs, _layout.position_X.colon * direction);
        // Content
        MyBehaviour.PosSetsX(content_Objs, _layout.position_X.content * direction);
        MyBehaviour.Label_Language_Pivot(room_Name_Content_Obj, ref room_Name_Content_Label);
        MyBehaviour.Labels_Language_Pivot(type_Content_Text_Objs, ref type_Content_Text_Labels);
        MyBehaviour.Labels_Language_Pivot(player_Number_Content_Text_Objs, ref player_Number_Content_Text_Labels);
    }
}
