/*
 * Shows short timed gameplay notices in a popup: room created, a guest arriving or leaving, a host
 * change, and candy received along with the sender's head image. Init must run first, because it
 * assigns the panel ids and creates the head image that the candy notice draws into. Each public
 * notice method picks a panel with Enable, fills in its text and restarts the timer. When _Update
 * runs, it hides the root once Term_Timer reports that time has passed.
 */
using System;
using UnityEngine;

public class UI__Gameplay__Message : MyBehaviour
{
    [Header("more")]
    public Manager mag;
    public GameObject root;
    public GameObject[] objs;
    private GameObject obj;
    public GameObject[] text_Objs;
    public UILabel[] text_Labels;
    public GameObject image_Head_Pivot;
    [NonSerialized] public GameObject image_Head_Obj;
    [NonSerialized] public Player__Image__Head image_Head;
    public GameObject text_Obj;
    public UILabel text_Label;
    [SerializeField] public _Id _id = new _Id();
    [SerializeField] public Position_Y position_Y = new Position_Y();
    [SerializeField] public _Text _text = new _Text();
    [SerializeField] public _Width _width = new _Width();
    [NonSerialized] public bool is_Active;
    [NonSerialized] public float timer;
    /// <summary>
    /// Display length that _Update compares timer against through Term_Timer.
    /// </summary>
    [NonSerialized] public readonly float time = 5;

    public void Init(){

        Init_Array();
        Init_Instantiate();
    }
    private void Init_Array(){

        // Both Order calls share the counter a, starting at -1, so the ids depend on the order of
        // these two lines; swapping them changes which objs entry each notice shows.
        int a = -1;

        Order( ref a, ref _id.text);
        Order( ref a, ref _id.general);
    }
    private void Init_Instantiate(){

        // The head image is created under image_Head_Pivot here, so Candy_Receive can redraw it
        // later without building anything new.
        mag.character.sprite.Image_Head__Instantiate( ref image_Head_Pivot, ref image_Head_Obj, ref image_Head);
        mag.character.sprite.Depth__Menu__Head(ref image_Head);

        False( ref is_Active);
    }
    /// <summary>
    /// Only objs[Id] stays active, and it is remembered in obj for the candy layout; an Id outside
    /// the array hides every panel and leaves obj unchanged.
    /// </summary>
    void Enable( int Id){

        Active( root, true);
        for( int i = 0; i < objs.Length; i ++)
            if( i == Id){

                obj = objs[i];
                Active( obj, true);
            }
            else Active( objs[i], false);
    }
    void General_False(){

        Active( text_Obj, false);
    }
    void Timer_Start(){
        
        // Resetting the timer means a new notice replaces the current one and gets the full
        // display time.
        Zero( ref timer);
        True( ref is_Active);
    }
    public void _Update(){

        if( is_Active)
            if( Term_Timer(ref timer, time))
            {
                Active( root, false);
                False( ref is_Active);
            }
    }

    public void Create_Room_Success(){

        Enable( _id.text);
        Language_Set(text_Objs, ref text_Labels, mag.network.single.multiplayer.world.create.configure._setting._text.create_Success);

        Timer_Start();
    }
    public void Is_Arrive(string Guest_Profile_Name){

        Enable( _id.text);
        string t = _text.is_Arrive;
        String_Replace( ref t, str_Key_Player_Name, Guest_Profile_Name);
        Language_Set(text_Objs, ref text_Labels, t, _Language.font_Type.dynamic);

        Timer_Start();
    }
    public void Have_Left( int Guest_Id){

        // A Guest_Id that is not below the guest count skips the notice entirely, so no panel is
        // shown and the timer does not restart.
        if( mag.guest.guests.Count > Guest_Id)
        {
            this.Enable( _id.text);
            string t = _text.have_Left;
            String_Replace( ref t, str_Key_Player_Name, mag.guest.guests[Guest_Id].account.user_Name);
            Language_Set(text_Objs, ref text_Labels, t, _Language.font_Type.dynamic);

            Timer_Start();
        }
    }
    public void Host_Change(){

        Enable( _id.text);
        Language_Set(text_Objs, ref text_Labels, _text.host_Change);

        Timer_Start();
    }
    public void Candy_Receive( int Guest_Id, int Candy){
        
        if( mag.guest.guests.Count > Guest_Id)
        {
            Enable(_id.general);
            Head_Set(Guest_Id);
            
            Active(text_Obj, true);
            string t = _text.give_You;
            String_Replace( ref t, str_Key_Player_Name, mag.guest.guests[Guest_Id].account.user_Name);
            String_Replace( ref t, str_Key_Number, Candy.Value_Abb());
            Label_Text( ref text_Label, t);

            // The text starts right after the head, and the total width adds the label's scaled
            // width; for example, a label 100 wide at scale 0.5 gives w = 16.5 + 50 = 66.5.
            float w = _width.head;
            PosSetX( text_Obj, w);
            w += text_Label.width * text_Obj.ScaleX();
            // Moving obj by the opposite of Half(w) shifts the head and text group according to
            // its total width.
            PosSetX( obj, obj.Half(w).Opposite());

            Timer_Start();
        }
    }
    void Head_Set( int Guest_Id){

        One( ref mag.ui.menu.image.blink.step);
        mag.character.sprite.Set__Head( ref image_Head, _Image.state.idle.standard.standard, mag.character.state._id.idle.standard,
            mag.guest.guests[Guest_Id].dressing_Id[_Dressing._type.head], mag.guest.guests[Guest_Id].dressing_Id[_Dressing._type.hat], true, 0);
        mag.character.sprite.Menu__Head__Refresh(ref image_Head, mag.guest.guests[Guest_Id].dressing_Id);

    }

    [Serializable]
    public class _Id{

        public int text;
        public int general;
    }
    [Serializable]
    public class Position_Y{

        public readonly float up = 28.5f;
        public readonly float down = 10.5f;
    }
    [Serializable]
    public class _Text{

        /// <summary>
        /// The [Player_Name] and [Number] tokens are replaced through str_Key_Player_Name and
        /// str_Key_Number before display. Player names use the dynamic font type when they are set.
        /// </summary>
        public string is_Arrive = "[Player_Name] is arrive!";
        public string have_Left = "[Player_Name] have left.";
        public string host_Change = "YOU ARE ROOM MASTER NOW.";
        public string give_You = "Candies received from [Player_Name]: [Number]";
    }
    [Serializable]
    public class _Width{

        public readonly float head = 16.5f;
    }
}
