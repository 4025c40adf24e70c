/*
 * Coordinates one player character in a Unity scene: it holds the player's sub-components, the
 * shared state they read and write, and small helpers that change that state and the matching
 * image transforms together. Setup runs Init__First, then Init__Second once; clients also call
 * Init__Client__Start afterwards. Each frame _Update saves last frame's values into prev, then
 * runs input, state, physics, sprite and effect in a fixed order, unless debug.pause is set. The
 * helpers keep a phy value and its transform in step: direction sets the X scale of image.root,
 * root Y sets its position, the angle goes to image.angle and the offset to image.offset. The
 * nested classes only hold data: physics contacts, per-state scratch values, the bound object,
 * sprite and animation timers, and debug flags.
 */
using System.Linq;
using UnityEngine;

public class Player__Manager : MyBehaviour
{
    // [ 다른 스크립트 ] =================================================================================================
    public Manager  mag;        // Manager
    /// <summary>
    /// Each sub-component is given its reference outside this class; _Update calls five of them
    /// each unpaused frame, and the image exporter every frame.
    /// </summary>
    public Player__Physics  physics;    // + Player__Manager
    public Player__State    _state;     // + Player__Physics, Player__Sprite
    public Player__Sprite   sprite;     // + Player__State, Player__Animation, Image__Attach
    public Player__Effect   effect;     // + Player__State, Character__Effect
    public Player__Sound    sound;      // + Player__State, Image__Attach
    public Player__Input    input;      // + Player__State
    public Player__Image__Export image_Export; // + Player__Image
    // =================================================================================================================

    public GameObject root;             // Scene : Root
    public GameObject image_Pivot;      // Scene : Image_Pivot
    /// <summary>
    /// image_Obj and image are not serialized, so they are set at runtime. Direction, the Root_*
    /// methods and Objects__Parent all go through image, so it must be set before any of them runs.
    /// </summary>
    [System.NonSerialized] public GameObject    image_Obj;  // 제작시 프리팹으로부터 제작된 오브젝트 
    [System.NonSerialized] public Player__Image image;      // 각종 하위 정보 접근성 스크립트
    public GameObject arrow_Pivot;      // Scene : Arrow_Pivot
    public UISprite   arrow_Sprite;     // Scene : Arrow_Sprite
    public GameObject name_Obj;         // Scene : Name_Obj
    public UILabel    name_Label;       // Scene : Name_Label

    // Variable : ......................................................................................................
    [System.NonSerialized] public int[] dressing_Id;
    [System.NonSerialized] public int   handheld_Tile_Id;
    [System.NonSerialized] public int   handheld_Hand_Id;
    /// <summary>
    /// state is the current state id. Term_State tests it, and Prev__Set copies it into prev.state
    /// before this frame's updates can change it.
    /// </summary>
    [System.NonSerialized] public int   state;
    [System.NonSerialized] public bool  is_Tile_Change;
    [System.NonSerialized] public int   image_State;
    /// <summary>
    /// The containers below are created with the component and are public, so the sub-components
    /// can share one copy of physics, state, sprite and animation data through this manager.
    /// </summary>
    public   Character__Manager._Effects[] _effects;
    public   Player__Manager.Prev           prev = new Player__Manager.Prev();
    public   Player__Manager._Physics       _physics = new Player__Manager._Physics();
    public   Physics__Manager.Physics       phy = new Physics__Manager.Physics();
    public   Player__Manager.__State        __state = new Player__Manager.__State();
    public   Player__Manager.Objects        objects = new Player__Manager.Objects();
    public   Player__Manager.__Sprite       _sprite = new Player__Manager.__Sprite();
    public   Player__Manager._Animation     _animation = new Player__Manager._Animation();
    public   Character__Effect.Effect       eff = new Character__Effect.Effect();
    public   Player__Manager.Debug          debug = new Player__Manager.Debug();

    public Player__Manager() { }
    
    /// <summary>
    /// The order matters. Init__State gives the horse sub-states their ids before physics and state
    /// initialise. sprite and effect initialise after the state component. Calling this again
    /// replaces dressing_Id with a new zero-filled array.
    /// </summary>
    public void Init__First()
    {
        Init__State();                                  // 1) 변수 - User State 초기화

        physics.Init();                                 // 2) 변수 - Physics      초기화
        // dressing_Id is a new array here, so every dressing slot starts at 0 until the saved
        // dressing is written into it.
        dressing_Id = new int[_Dressing._type.number];  // 4) 변수 - 캐릭터 옷감 상관없이 저장
        _state.Init();                                  // 5) 변수 - State        초기화
        sprite.Init();                                  // 6) 그림 - 제작 + _Sprite 초기화
        effect.Init();                                  // 7) 이펙 - 제작 + Effect  초기화
    }
    
    /// <summary>
    /// Places the character at the start of play: it refreshes the name, raises the refresh flags,
    /// picks a facing, clears speed, sets the world position from the start tile, applies the
    /// physics start offset and starts a jump.
    /// </summary>
    public void Init__Second() // 첫 시작시 단 1번만 딱 한 번만 해준다
    {
        Name_Refresh();                                         // 1) 상태 - 캐릭터 닉네임 재생성

        // These two flags are only raised here; the per-frame code reads them to redo the tile
        // change and the physics setup.
        True(ref is_Tile_Change);                               // 2) 변수 - '최초 타일 변경 신호'     변경
        True(ref phy.is_Refresh);                               // 3) 변수 - '캐릭터 물리 재설정 신호' 변경
        // Direction_Random goes through Direction, which scales image.root, so image must exist by
        // this point.
        Direction_Random();                                     // 4) 방향 - 랜덤 방향 적용
        // Only speed.x and speed.y are cleared; speed.add is cleared by _Update each unpaused
        // frame.
        Speed_Zero();                                           // 5) 속도 - 속도 값 강제 0으로 변경
        // The loaded start tile (Data__Load) becomes the world position, on the tile's centre column.
        Set(ref phy.position.world, MyExtension.TPS(phy.position.tile) + mag.character.position.start_Up_Offset);

        // phy is passed by reference, so State_Start_Position_Offset can change the world position
        // that was just set.
        mag.physics.State_Start_Position_Offset(ref phy, 2);    // 6) 위치 - '캐릭터 물리 재설정' + 월드 좌표 옵셋

        // Uses the from.other code. Init__Client__Start starts a second jump with
        // from.client_Start.
        _state.standard.air.Jump(__state._jump.from.other, true);// 7) 상태 - 일반 : 공중 : 점프 (비활성화 해도 점프 가능)
    
        False(arrow_Pivot);                                     // 8) 활성 - 싱글 플레이에서는 & 클라 에서는(고정 불가)
    }

    /// <summary>
    /// Runs after Init__Second on clients. It replaces the random facing with right and starts the
    /// jump again with the client-start code.
    /// </summary>
    public void Init__Client__Start() // 클라이언트 에게만 적용 (싱글이랑 서버 익셉션)
    {
        Direction(right);                                                   // 1) 방향 - 오른쪽 방향 강제 적용

        // The flag is raised before the jump call, so the jump code can already see it when it
        // runs.
        True(ref __state._jump.is_Client_Start);                            // 2) 상태 - (서버에서만) 고정 점프 강제 호출
        _state.standard.air.Jump(__state._jump.from.client_Start, true);    // 3) 상태 - 일반 : 공중 : 점프 (비활성화 해도 점프 가능)
    }

    /// <summary>
    /// Gives the horse sub-states their ids. Every Order call gets the same counter, starting at
    /// -1, by reference, so the ids follow the order of the calls below. Adding, removing or
    /// reordering a line changes the ids that later horse code compares against.
    /// </summary>
    public void Init__State()
    {
        int State_Id = -1;

        // 말 전용 상태
        Order(ref State_Id, ref __state._horse._state.idle);                // 말 < 가만히
        Order(ref State_Id, ref __state._horse._state.hold);                // 말 < 타일에 고정
        Order(ref State_Id, ref __state._horse._state.roar.start);          // 말 < 포효 < 시작
        Order(ref State_Id, ref __state._horse._state.roar.loop);           // 말 < 포효 < 순환
        Order(ref State_Id, ref __state._horse._state.roar.end);            // 말 < 포효 < 마무리
        Order(ref State_Id, ref __state._horse._state.trot);                // 말 < 걷기
        Order(ref State_Id, ref __state._horse._state.gallop);              // 말 < 달리기
        Order(ref State_Id, ref __state._horse._state.swim);                // 말 < 수영
        Order(ref State_Id, ref __state._horse._state.jump);                // 말 < 뛰기
    }

    /// <summary>
    /// Runs once per frame. The debug hook runs first and the image export runs last, whether or
    /// not the game is paused.
    /// </summary>
    public void _Update()
    {
        Update__Debug  (); // 디버그

        // While debug.pause is true, prev, input, speed additions, state, physics, sprite and
        // effect all stay frozen at their last values.
        if (!debug.pause)
        {
            // Prev__Set must run before anything else in the frame, so that prev holds the values
            // from the end of the last frame and not partly updated ones.
            Prev__Set();         // last frame's values, before this frame changes them
            input    ._Update(); // Player__Input    : _Update 함수 호출
            // speed.add is cleared here, before the state update, so it holds only the amounts
            // added this frame. For example, Speed_Add_X called twice in one frame adds its amount
            // twice, and the next frame starts again from 0.
            Speed_Add_Zero();    // Player__Manager : 상황에 따른 물량 제거
            _state   ._Update(); // Player__State   : _Update 함수 호출
            // Physics runs after the state update, so it uses the speeds and flags the state code
            // set in this same frame.
            physics  ._Update(); // Player__Physics  : _Update 함수 호출
            sprite   ._Update(); // Player__Sprite   : _Update 함수 호출
            effect   ._Update(); // Player__Effect   : _Update 함수 호출
        }

        // image_Export runs outside the pause check, so it keeps updating while the rest of the
        // character is frozen.
        image_Export._Update(); // Player__Image__Export : _Update 함수 호출
    }
    
    /// <summary>
    /// prev keeps last frame's values: the state and physics code and the multiplayer sends compare them with
    /// this frame's.
    /// </summary>
    void Prev__Set()
    {
        Set(ref prev.state, state);
        Set(ref prev.direction, phy.direction);
        // Vector2 and the numeric fields are value types, so the values stored in prev do not
        // follow later changes to phy during the frame.
        Set(ref prev.position.world, phy.position.world);
        Set(ref prev.speed.x, phy.speed.x);
        Set(ref prev.speed.y, phy.speed.y);
        Set(ref prev.root.position_Y, phy.root.position_Y);
        Set(ref prev.root.angle, phy.root.angle);
    }

    // 디버그 =======================================================================================================
    void Update__Debug()
    {
    }

    /// <summary>
    /// Works only while debug.pause is set, and returns true when a key press was handled. Because
    /// of the else-if chain, only the first matching key counts in a frame. Add_Loop moves
    /// debug.state between 0 and last, one step for A, D and the arrow keys, or ten steps for F and
    /// G.
    /// </summary>
    bool Term__Update__Debug__Image__Change()
    {
        if (debug.pause)
        {
            // 이미지 정보가 여러개라도 0번을 기본으로 하지만 환경에 따라서는 인덱스가 바뀌도록
            int last     = Last(_Image.state.number);
            if      (Input.GetKeyDown(KeyCode.LeftArrow ) || Input.GetKeyDown(KeyCode.A)) { Add_Loop(ref debug.state, 0, last, left,  1); return true; } // 캐릭터 이미지 > 이전
            else if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.D)) { Add_Loop(ref debug.state, 0, last, 1,     1); return true; } // 캐릭터 이미지 > 다음
            else if (Input.GetKeyDown(KeyCode.F)) { Add_Loop(ref debug.state, 0, last, left,  10); return true; } // 캐릭터 이미지 > 이전 + 10 경험치씩 감소
            else if (Input.GetKeyDown(KeyCode.G)) { Add_Loop(ref debug.state, 0, last, right, 10); return true; } // 캐릭터 이미지 > 다음 + 10 경험치씩 증가
        }

        return false;
    }

    // 이름 =========================================================================================================
    public void Name_Refresh()
    {
        // The label text comes from the account's user name, and it is written only while names
        // are enabled. When names are disabled, the name object is only switched off and the label
        // keeps its old text.
        if (Global.setting.ui.is_Name == true)
        {
            Active    (name_Obj, true);
            Label_Text(ref name_Label, Global.account.user_Name);
        }
        else
        {
            Active(name_Obj, false);
        }
    }

    // 방향 =========================================================================================================
    public void Direction(int _Direction)
    {
        Set(ref phy.direction, _Direction);
        ScaleSetX(image.root, phy.direction);
    }
    
    public void Direction_Opposite()
    {
        // Opposite works on the stored direction, so calling this twice gives back the original
        // facing.
        Set(ref phy.direction, phy.direction.Opposite());
        ScaleSetX(image.root, phy.direction);
    }

    void Direction_Random()
    {
        // The int overload of Random.Range leaves out its upper bound, so the result is 0 or 1,
        // and each facing has an even chance.
        int Select_Random = Random.Range(0, 2);
        if (Select_Random == 0) { Direction(right); }
        else                    { Direction(left);  }
    }

    // 그림 위치값 보정 (Y) =========================================================================================
    public void Position_Y_offset(float Y)
    {
        // Moves the world position by Y and leaves X unchanged. For example, with a world position
        // of (3, 5) and Y = -0.5, the new position is (3, 4.5).
        float y = phy.position.world.y + Y;
        Set(ref phy.position.world, new Vector2(phy.position.world.x, y));
    }

    // 속도 =========================================================================================================
    public void Speed_Add()
    {
        // Adds the X amount, then the Y amount, into speed.add, which _Update clears each unpaused
        // frame.
        Speed_Add_X();
        Speed_Add_Y();
    }

    // 속도 : 물량 (X축) : 속도 추가
    public void Speed_Add_X()
    {
        // When speed.x is 0 the step is skipped. Otherwise the value speed.x.TiMe() returns is
        // added to speed.add.x, so several calls in one frame add up.
        if (phy.speed.x != 0) { phy.speed.add.x += phy.speed.x.TiMe(); }
    }

    // 속도 : 물량 (Y축) : 속도 추가
    public void Speed_Add_Y()
    {
        if (phy.speed.y != 0) { phy.speed.add.y += phy.speed.y.TiMe(); }
    }

    // 속도 : 물량 초기화
    public void Speed_Zero()
    {
        // Clears the base speeds only. Anything already added to speed.add this frame stays there
        // until the next Speed_Add_Zero.
        Speed_Zero_X();
        Speed_Zero_Y();
    }

    public void Speed_Zero_X()
    {
        Zero(ref phy.speed.x);
    }
    
    public void Speed_Zero_Y()
    {
        Zero(ref phy.speed.y);
    }
  
    public void Speed_Add_Zero()
    {
        Zero(ref phy.speed.add.x);
        Zero(ref phy.speed.add.y);
    }

    // 루트 =========================================================================================================
    public void Root__Reset()
    {
        // Puts the root Y and the angle back to 0 and clears the offset, so the image returns to
        // its plain pose relative to the physics position.
        Root_Position_Y (0);
        Root_Angle      (0);
        Root_Offset_Zero();
    }
    
    /// <summary>
    /// 물리에 관심없는 그림들의 좌표, 각도를 초기화
    /// </summary>
    public void Root_Position_Angle(float Y = 0, float Angle = 0)
    {
        // Both arguments default to 0, so calling this with no arguments does the same as
        // Root__Reset without clearing the offset.
        Root_Position_Y(Y);
        Root_Angle     (Angle);
    }
    
    public void Root_Position_Y(float Y)
    {
        // The value is kept in phy.root as well as on the transform, so Prev__Set can record it
        // and other code can read it without asking the transform.
        Set(ref phy.root.position_Y, Y);
        PosSetY(image.root, phy.root.position_Y);
    }
    
    public void Root_Angle(float Angle)
    {
        Set(ref phy.root.angle, Angle);
        // The angle goes to image.angle, not image.root, so rotation and the root Y position sit
        // on separate transforms.
        AngleSet(image.angle, phy.root.angle);
    }

    // 루트가 아닌 추가 요인 ========================================================================================
    public void Root_Offset(Vector2 Offset)
    {
        Set(ref phy.root.offset, Offset);
        // The offset goes to image.offset, a separate transform, so it adds to the root Y and
        // angle without overwriting them.
        PosSet(image.offset, phy.root.offset);
    }
    
    public void Root_Offset_Zero()
    {
        Set(ref phy.root.offset, Vector2.zero);
        PosSet(image.offset, phy.root.offset);
    }

    // 소지품 ========================================================================================================
    public void Handheld__Change(int Id)
    {
        // The steps run in this order: store the new id, save the dressing, redraw the held item,
        // refresh the toolbar, then tell the multiplayer layer the new id for the handheld slot.
        Set       (ref dressing_Id[_Dressing._type.handheld], Id);
        mag.data.   Save__Dressing();
        sprite.     Handheld_Refresh();
        mag.ui.     gameplay.toolbar.Refresh__Handheld();

        // 패시지에게 옷이 변경되었다고 알림
        mag.multi.  passage.Dressing_Change_Self(_Dressing._type.handheld, dressing_Id[_Dressing._type.handheld]);
    }

    public bool Term__Handheld__Empty() // 손에 든게 없냐?
    {
        // Whether the slot counts as empty is decided by mag.dressing from the stored handheld id,
        // not by a fixed value here.
        if (mag.dressing.handheld.term.Empty(dressing_Id[_Dressing._type.handheld])) { return true; }        
        return false;
    }

    /// <summary>
    /// 전달된 Id가 현재 캐릭터가 쥔 물건인지 확인
    /// </summary>
    /// <param name="Id"></param>
    /// <returns></returns>
    public bool Term__Handheld__Id(int Id)
    {
        // This is a plain equality test against the handheld slot of dressing_Id.
        if (dressing_Id[_Dressing._type.handheld] == Id) { return true; }
        return false;
    }

    /// <summary>
    /// 옷에게 무슨 행동을 할 수 있는지 파악
    /// </summary>
    public bool Term__Handheld__Action(int Action_Id)
    {
        // The current handheld id picks the entry in _Dressing.handhelds, and Action_Id then picks
        // a flag in its actions. Neither index is range-checked here.
        if (_Dressing.handhelds[dressing_Id[_Dressing._type.handheld]].actions[Action_Id]) { return true; }
        return false;
    }

    // 오브젝트 ======================================================================================================

    public bool Objects_Bind(int Kind_Id, int Object_Id, int Parent_Id)
    {
        if (Term_Objects(Kind_Id, Object_Id)) // 없는 ID는 불가능
        {
            Set(ref objects.kind_Id,    Kind_Id);
            Set(ref objects.object_Id,  Object_Id);
            Set(ref objects.parent_Name, Network_Name());
            Set(ref objects.parent_Id,  Parent_Id);
            // cls is the entry looked up by Kind_Id and Object_Id, the pair Term_Objects just
            // checked through mag.objects.
            objects.cls = mag.objects.kinds[Kind_Id].objects[Object_Id];

            Set(ref objects.cls._parent.type, mag.objects._parent.type.player);
            Set(ref objects.cls._parent.name, objects.parent_Name);
            Set(ref objects.cls._parent.id,   Parent_Id);

            return true;
        }

        return false;
    }

    public void Objects_Bind_Position(Vector2 Position)
    {
        // The object is reparented first and positioned second, so the position is applied under
        // the new parent. Nothing happens while no object is bound.
        if (objects.cls) { Objects__Parent(); Objects__Position(Position); }
    }

    /// <summary>
    /// 해당 오브젝트를 캐릭터 밑으로 이동
    /// </summary>
    public void Objects__Parent()
    {
        // Putting the object under image.angle makes it follow the character's rotation. ScaleOne
        // then resets the object's scale after it is moved.
        if (objects.cls)   { Parent(objects.cls.root, image.angle); ScaleOne(objects.cls.root); }
    }

    /// <summary>
    /// 해당 오브젝트의 월드 좌표를 변경
    /// </summary>
    public void Objects__Position(Vector2 Position)
    {
        if (objects.cls)   { PosSet(objects.cls.root, Position); }
    }

    /// <summary>
    /// 해당 오브젝트를 다시 월드로 가지시키기
    /// </summary>
    public void Objects_Unbind()
    {
        // Moves the object back under mag.objects.root with scale one. It does not reset the ids
        // in objects or the _parent fields on the object, so Objects_Clear is a separate step.
        if (objects.cls) { Parent(objects.cls.root, mag.objects.root); ScaleOne(objects.cls.root); }
    }

    /// <summary>
    /// 기존 데이터들을 리셋
    /// </summary>
    public void Objects_Clear()
    {
        Set(ref objects.kind_Id,     -1);
        Set(ref objects.object_Id,   -1);
        Set(ref objects.parent_Name, string.Empty);
        Set(ref objects.parent_Id,   -1);
        objects.cls = null;
    }

    /// <summary>
    /// 전달된 Id가 목록에 있는지 확인
    /// </summary>
    /// <param name="Kind_Id"></param>
    /// <param name="Object_Id"></param>
    /// <returns></returns>
    public bool Term_Objects(int Kind_Id, int Object_Id)
    {
        // This only passes the question on to mag.objects. Objects_Bind relies on it before it
        // indexes mag.objects.kinds.
        if (mag.objects.Term__Kind_Object_Id(Kind_Id, Object_Id)) { return true; }
        return false;
    }

    /// <summary>
    /// 전달된 Id가 목록에 있는지 확인
    /// </summary>
    /// <param name="Kind_Id"></param>
    /// <param name="Parent_Name"></param>
    /// <param name="Parent_Id"></param>
    /// <returns></returns>
    public bool Term_Objects(int Kind_Id, string Parent_Name, int Parent_Id)
    {
        // This overload looks the object up by kind, parent name and parent id, the same values
        // Objects_Bind writes onto a bound object.
        if (mag.objects.Term__Kind_Parent(Kind_Id, Parent_Name, Parent_Id)) { return true; }
        return false;
    }

    // 기타 : 멀티플레이 ============================================================================================

    /// <summary>
    ///  본인 닉네임 확인
    /// </summary>
    /// <returns></returns>
    public string Network_Name()
    {
        // In beside multiplayer the name is the self network id from Global.multiplayer. Otherwise
        // it is the Photon player name. Objects_Bind stores this value as the parent name.
        if (mag.multi.Term_Multiplay_Beside()) { return Global.multiplayer.beside.network_Id.self; }
        else                                   { return PhotonNetwork.playerName;                   }
    }
    

    // ==============================================================================================================
    public bool Term_State(int State)
    {
        // This is a plain comparison with the current state id.
        if (state == State) { return true; }
        return false;
    }

    /// <summary>
    /// Holds the values Prev__Set copies at the start of each unpaused frame. Nothing in this class
    /// writes position.physics.
    /// </summary>
    public class Prev
    {
        public int state;
        public int direction;
        public Position position = new Position();
        public Speed    speed    = new Speed();
        public Root     root     = new Root();

        public class Position { public Vector2 world; public Vector2 physics = Vector2.zero; }
        public class Speed    { public float x, y; }
        public class Root     { public float position_Y, angle; }
    }

    /// <summary>
    /// Holds per-player physics data: a lock position on whole tile coordinates, the auto-save
    /// flag, and contact data for ladders and climbing.
    /// </summary>
    public class _Physics // 기존 코드 참조 변경
    {
        public bool is_Auto_Save;
        public Lock  _lock = new Lock();
        public Stair stair = new Stair();
        public Climb climb = new Climb();

        public class Lock   // 고정
        {
            public Position position = new Position();
            public class Position { public int x, y; }
        }

        public class Stair  // 사다리
        {
            /// <summary>
            /// Unlike the nested objects, contact is not created in this class, so it is null until
            /// some other code assigns an array.
            /// </summary>
            public Contact[]    contact;    // 무조건 0은 위 1은 아래
            public int          margin_Bottom;

            /// <summary>
            /// Holds an upper and a lower flag for each of the middle, left and right columns of
            /// one contact.
            /// </summary>
            public class Contact
            {
                public Middle middle = new Middle();
                    public class Middle { public bool upper, lower; }
                public Left   left   = new Left();
                    public class Left   { public bool upper, lower; }
                public Right  right  = new Right();
                    public class Right  { public bool upper, lower; }
            } 
        }

        public class Climb  // 담쟁이
        {
            public Contact[]    contact;    // 무조건 0은 위 1은 아래
            public int          margin_Bottom;

            public class Contact
            {
                public Middle middle = new Middle();
                    public class Middle { public bool upper, lower; }
                public Left   left   = new Left();
                    public class Left   { public bool upper, lower; }
                public Right  right  = new Right();
                    public class Right  { public bool upper, lower; }
            } 
        }
    }

    /// <summary>
    /// Holds scratch values for the states. The shared step, timer and time sit at the top, and
    /// each state has its own holder below, all created with the container so none of them is null.
    /// </summary>
    public class __State
    {
        public int step;    // step = ?
        public float timer; // timer = ? < time
        public float time;  // time  = ?

        public int number;
        public int special;

        public int standard;

        public _Idle        _idle           = new _Idle();
        public _Slap_Bear   _slap_Bear      = new _Slap_Bear();
        public _Fart        _fart           = new _Fart();
        public _Pick        _pick           = new _Pick();
        public _Run         _run            = new _Run();
        public _Dash        _dash           = new _Dash();
        public _Air         _air            = new _Air();
        public _Jump        _jump           = new _Jump();
        public _Tumble      _tumble         = new _Tumble();
        public _Umberlla_Float _umberlla_Float = new _Umberlla_Float();
        public _Broom_Fly   _broom_Fly      = new _Broom_Fly();
        public _Action      _action         = new _Action();
        public _Kiss        _kiss           = new _Kiss();
        public _Hand_In_Hand _hand_In_Hand   = new _Hand_In_Hand();
        public _Clapping    _clapping       = new _Clapping();
        public _Slap        _slap           = new _Slap();
        public _Broom_Sweep _broom_Sweep    = new _Broom_Sweep();
        public _Umberlla    _umberlla       = new _Umberlla();
        public _Blow_Bubble _blow_Bubble    = new _Blow_Bubble();
        public _Whistle     _whistle        = new _Whistle();
        public _Slash       _slash          = new _Slash();
        public _Gun_Shoot   _gun_Shoot      = new _Gun_Shoot();
        public _Throw       _throw          = new _Throw();
        public Sit          sit             = new Sit();
        public _Defecate    _defecate       = new _Defecate();
        public _Sleep       _sleep          = new _Sleep();
        public _Swing       _swing          = new _Swing();
        public _Hide        _hide           = new _Hide();
        public _Vibraphone  _vibraphone     = new _Vibraphone();
        public _Drum_Kit    _drum_Kit       = new _Drum_Kit();
        public _Trumpet     _trumpet        = new _Trumpet();
        public _Tourist_Train _tourist_Train= new _Tourist_Train();
        public _Ride        _ride           = new _Ride();
        public _Horse       _horse          = new _Horse();
        public _Bicycle     _bicycle        = new _Bicycle();
        public _Motorcycle  _motorcycle     = new _Motorcycle();
        public _Car         _car            = new _Car();
        public _Move_Fast   _move_Fast      = new _Move_Fast();

        public class _Idle       { public int animation; }

        public class _Slap_Bear  { public int step; }
        
        public class _Fart
        {
            public Charge charge = new Charge();
                public class Charge { public float timer; }
            public Shake shake = new Shake();
                public class Shake  { public int step; public float timer; }
        }

        public class _Pick { public int id; }

        public class _Run   { public int step; public float timer; }

        public class _Dash  { public bool fall; }

        public class _Air   { public bool can_Speed_X_Stop = true; }

        /// <summary>
        /// From holds the codes passed to the jump call. All six start at 0 in this class;
        /// Init__Second passes other and Init__Client__Start passes client_Start.
        /// </summary>
        public class _Jump  // 물리 상의 점프
        {
            public bool is_Client_Start;
            
            public From from = new From();
            public class From   // 물리에게 전달한 코드
            { 
                public int other;
                public int jump;
                public int level;
                public int fall;
                public int fly;
                public int client_Start;
            }
        }
       
        public class _Tumble
        {
            public bool  can_Idle;   // Y축의 물량이 0 일때 한 번만 가만히 idle로 변경
            public float position_Y; // 넘어진 순간의 Y축 월드 좌표값
        }
        
        public class _Umberlla_Float { public float timer; }

        public class _Broom_Fly
        {
            public _Float _float = new _Float();        // 방향키에 의한 이동
                public class _Float  { public int direction; }
            public Effect effect = new Effect();        // 타이머 : 빗자루 > 날기 : 이펙트 0.1 초 마다 생성
                public class Effect  { public float timer;        }
        }

        public class _Action // 타일을 정밀하게 조준하는 코드
        {
            public int      hand;
            public Position position = new Position();
                public class Position 
                {
                    public bool    is_Same; 
                    public Vector2 start, now, toggle;
                }
        }

        public class _Kiss        { public string id_Name; }

        /// <summary>
        /// front and back start as empty strings, not null.
        /// </summary>
        public class _Hand_In_Hand { public User user = new User(); public class User { public string front = string.Empty, back = string.Empty; } }

        public class _Clapping    { public bool combo;     }

        public class _Slap        { public int   step; public bool combo; }

        public class _Broom_Sweep { public bool combo;     }

        public class _Umberlla
        {
            public Together together = new Together();
                public class Together { public string guest_Name; }
            public Effect effect = new Effect();
                public class Effect { public float timer; }
        }

        public class _Blow_Bubble
        {
            public int step;
            public Timer timer = new Timer();
                public class Timer { public float state, sprite; }
        }

        public class _Whistle { public float timer; }
        
        public class _Slash
        {
            public float timer;
            public bool  combo;
            public int   combo_Direction;
            public float speed;
        }

        public class _Gun_Shoot
        {
            public int   id;
            public bool  combo;
            public int   combo_Direction;
            public int   step;
            public float timer;
        }

        public class _Throw
        {
            public Charge charge = new Charge();
                public class Charge { public bool active; public float timer; }
            public Speed speed = new Speed();
                public class Speed  { public float x, y; }
        }

        public class Sit
        {
            public Jump jump = new Jump();
                public class Jump
                {
                    public int target_Id, direction; public float timer;
                    public Target    target    = new Target();        
                        public class Target    { public int   tile_X; public World world = new World(); public class World { public float x, y; } }
                    public Animation animation = new Animation();     
                        /// <summary>
                        /// The AnimationCurve fields in this and the later holders start as null,
                        /// until some other code assigns them.
                        /// </summary>
                        public class Animation { public Position position = new Position(); public class Position { public AnimationCurve x, y; } }
                }
        }

        public class _Defecate 
        {
            public int step; public AnimationCurve animation;
            
            public Shake shake = new Shake();
                public class Shake { public int step; public float timer; }
        }

        public class _Sleep
        {
            public int step;
            public Front front = new Front();
                public class Front
                { public Roll roll = new Roll(); public class Roll { public int direction, target_Tile_X; public float target_World_X, timer; public AnimationCurve animation; } }
        }

        public class _Swing { public int step; public float speed, position; } // 그네

        public class _Hide
        {
            public Hidden hidden = new Hidden();
                public class Hidden { public bool down_Lock; } // 위쪽 방향키 누르면 Idle 로 돌아기

            public Move move = new Move(); // 아래 방향키로 이동
                public class Move   { public int type; public float position; public AnimationCurve anim; public float timer; } // _Hide 전용
        }

        public class _Vibraphone { public int step; } // 비브라폰
        
        public class _Drum_Kit   { public int step; } // 드럼 킷

        public class _Trumpet
        { 
            public float timer;
            public Effect effect = new Effect();
                public class Effect { public float timer, time; }
        }

        public class _Tourist_Train
        {
            public int    step;
            public float  timer;
            public bool   is_Cross;
            public bool   is_Started;
            public Time time = new Time();
                public class Time { public int step; public float speed, rate; }
            public Position position = new Position();
                public class Position { public int x, y; public Station station = new Station(); public class Station { public int x, y; } public Next next = new Next(); public class Next { public int x, y; } public _Anim _anim = new _Anim(); public class _Anim { public AnimationCurve x, y; } }
            public Tile tile = new Tile();
                public class Tile { public int id, id_Next; }
            public _Direction _direction = new _Direction();
                public class _Direction { public int _in, _out; public Next next = new Next(); public class Next { public int _in, _out; } }
        }

        public class _Ride       { public int id; } // 탑승물에 올라간 상태
        
        /// <summary>
        /// The ids in _state are filled in by Init__State, in the order that method lists them.
        /// </summary>
        public class _Horse
        { 
            public int   state, step; public float timer, time; public bool gallop_Jump;
            public _State _state = new _State();
                public class _State
                { 
                    public int   idle, hold;
                    public Roar roar = new Roar();
                        public class Roar { public int start, loop, end; }
                    public int   trot, gallop, swim, jump;
                }
        }

        public class _Bicycle    { public bool sound;                                 public int step; public float timer; } // 탑승물에 올라간 상태 : 자전거
        
        public class _Motorcycle { public int  sound;                                 public int step; public float timer, time; } // 탑승물에 올라간 상태 : 오토바이
        
        public class _Car        { public int  sound;                                 public int step; public float timer, time; } // 탑승물에 올라간 상태 : 자동차

        public class _Move_Fast  { public float timer;                                                                                }

    }
        
    /// <summary>
    /// Records the object bound to the player. The Objects_* methods in this class read and write
    /// only kind_Id, object_Id, parent_Name, parent_Id and cls.
    /// </summary>
    public class Objects
    {
        /// <summary>
        /// Both ids start at -1, the same value Objects_Clear writes back.
        /// </summary>
        public int           kind_Id =-1, object_Id =-1;     // 소환으로 판정 X // 또한 서버에게 보내는 코드로 이용
        public string        parent_Name = string.Empty;     // 서버에게 보내는 코드 + 에디터에서 확인용
        public int           parent_Id;                      // 서버에게 보내는 코드
        public Temp          temp = new Temp();              // 소환 이름 판정 X
        public Objects__Main cls;    // 일반 소환
        public Objects__Horse horse;
        public Objects__Bicycle bicycle;
        public Objects__Motorcycle motorcycle;
        public Objects__Car car;

        public class Temp { public int kind_Id, object_Id; }
    }
    
    /// <summary>
    /// Holds sprite timing, blink, hat filter and face data for the sprite component.
    /// </summary>
    public class __Sprite
    {
        public int     depth_Id;
        public bool    is_Active;
        public int     step, step_Max;
        public float   timer, time;
        public int     direction;

        public Blink  blink  = new Blink();
            public class Blink  { public int step; public float timer; }

        public Hat_Trilinear hat_Trilinear = new Hat_Trilinear(); // 트릴리니어 필터링 전용
            public class Hat_Trilinear // alpha 가 0.5 이면서 Overlay 로 중첩될 때 주로 발생
            {
                /// <summary>
                /// step starts at 1, unlike the other step fields here, which start at 0.
                /// </summary>
                public float alpha, timer, time; public int scale_Type, step = 1;
            }

        public Face face = new Face(); // 표정
            public class Face 
            {
                public int direction;
                public State state = new State();
                    public class State 
                    { 
                        public int eyes; public Face_Plus face_Plus = new Face_Plus(); public class Face_Plus { public int lower, upper; }
                        public int nose, mouth, beard;
                    }
            }
    }

    /// <summary>
    /// Holds the animation timer and the head and arm angle curves; every curve starts null.
    /// </summary>
    public class _Animation
    {
        public float timer;

        public Head head = new Head();
           public class Head { public AnimationCurve angle; }
        
        public Arm arm = new Arm();
            public class Arm
            {
                public Right right = new Right();
                    public class Right 
                    { public Root  root  = new Root (); public class Root  { public AnimationCurve angle; }
                      public Lower lower = new Lower(); public class Lower { public AnimationCurve angle; } }
                public Left left = new Left();
                    public class Left
                    { public Root  root  = new Root (); public class Root  { public AnimationCurve angle; }
                      public Lower lower = new Lower(); public class Lower { public AnimationCurve angle; } }
            }
    }

    /// <summary>
    /// pause freezes most of _Update. state is the index the debug keys move while paused.
    /// </summary>
    public class Debug
    {
        public bool pause;
        public int state;
    }
}
