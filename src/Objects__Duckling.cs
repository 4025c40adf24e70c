/*
 * Runs a duckling as a small state machine of idle, walk, swim, water and fly, with carry, drop
 * and throw entered through public methods. Init fills the state ids, builds the physics body and
 * enters idle; until it runs, every state id is 0. Each _Update then either runs the current
 * state's handler, which sets speeds, timers and frames on om.phy and the sprite fields, and then
 * the physics pass, or, while carried, only loops the sprite. After the physics check,
 * Physics__State__Renew reads the contact and liquid results and picks the next state, and Gravity
 * runs last.
 */
using UnityEngine;
using MyExtensionMethod;

// 오리 새끼
public class Objects__Duckling : MyBehaviour
{
    // 매니저
    public Manager mag;
    // 메인
    public Objects__Main om;
    
    #region 코루틴
    
        // 타이머(코루틴)
        private float timer;
        // 시간(코루틴)
        private float time;
    
    #endregion
    
    // 초기화 =============================================================================================================================
    
        public void Init(int Direction)
        {
            // 매니저
            mag = om.mag;
            
            // 상태
            State__Init();
            // Fills the fly sub-state ids before anything compares against them; before this call
            // fall, forward and _throw are all 0, so State__Fly given any of them would take the
            // fall branch.
            State__Fly__Init();
            
            // 물리 정보
            Physics__Init();
            
            // 이펙트
            Set(ref om._effect.position_Y_Offset, MyExtension.Half(size.height));
            
            // 스프라이트
            PosSetY(om.pivot, (float)sprite.position.standard);
            om._Sprites_Depth(_Sprite.depth.objects_Back);
            
            // 방향
            om.Direction_Init(Direction);
            
            // 대기
            State__Idle();
        }
    
    // 업데이트 ===========================================================================================================================
    
        public void _Update()
        {
            // The two branches are exclusive: the normal branch runs states and physics, while the
            // carry branch only animates, so no speed, physics or gravity work happens while the
            // duckling is carried.
            if (om.Term_Update())
            {
                // 화면 안
                if (om.Term_Is_Display(false))
                {
                    // Runs before State__Update, so the additions each state makes to
                    // om.phy.speed.add this frame come after it and are in place when
                    // Physics__Update runs. Walk and water add TiMe of speed.x, and swim and fly
                    // call Speed_Add_Timer.
                    om.Speed_Add_Zero();
                    // The state handler runs before physics, so the speeds and timers it sets are
                    // what Physics__Update works with. Physics__Update may then replace the state
                    // through Physics__State__Renew, and the new state's handler first runs on the
                    // next frame.
                    State__Update();
                    Physics__Update();
                    // Called after physics, so it stores the position the physics pass left this
                    // frame.
                    om.Position_Save(false);
                }
                // 화면 밖
                else
                {
                    // Off screen, none of the state, physics or position-save work runs; only this
                    // call is made.
                    om.Display_Outside_Check_Remove();
                }
            }
            // 파지 중
            else if (om.Term_Carry())
            {
                // While carried, only the frame loop runs. State__Carry sets the pivot and frames,
                // and State__Pick_Down or State__Throw put the pivot back at the standard height
                // before a new state is chosen.
                State__Carry__Update();
            }
        }
    
    // 상태 =============================================================================================================================
    
        public __State __state = new __State();
        
        /// <summary>
        /// Holds every state's tuning as nested objects, plus the state ids. The readonly min/max
        /// pairs are fed to the float Random.Range, which can return either end. Each duckling
        /// instance gets its own copies through these field initializers.
        /// </summary>
        public class __State
        {
            #region 상태 아이디
            
                public _Id _id = new _Id();
                
                /// <summary>
                /// Per-instance ids for the five states. They start at 0 and State__Init fills them
                /// from a base taken from om.mag.objects.__state._id.standard. om.state is compared
                /// against them in else-if chains, so if two ids were equal, the later branch could
                /// never be reached.
                /// </summary>
                public class _Id
                {
                    // 기본
                    public int idle;
                    // 배회
                    public int walk;
                    // 수영
                    public int swim;
                    // 수면
                    public int water;
                    // 활강
                    public int fly;
                }
            
            #endregion
            
            // 대기
            public Idle idle = new Idle();
        
            /// <summary>
            /// Idle passes the range 0.5 to 3 to om.Timer_Random, and animates two frames at an
            /// interval of 1/10.
            /// </summary>
            public class Idle
            {
                // 시간
                public _Time _time = new _Time();
                
                public class _Time
                {
                    // 최솟값
                    public readonly float min = 0.500f;
                    // 최댓값
                    public readonly float max = 3f;
                }
                
                // 스프라이트 정보
                public Sprite sprite = new Sprite();
        
                public class Sprite
                {
                    public readonly int step = 2;
                    /// <summary>
                    /// 1 / 10f is float division and gives 0.1; with two integer literals, 1 / 10
                    /// would give 0.
                    /// </summary>
                    public readonly float interval = 1 / 10f;
                }
            }
            
            // 배회
            public Walk walk = new Walk();
        
            /// <summary>
            /// Walk draws a horizontal speed from 5 to 30 and a timer from 0.5 to 3. State__Walk
            /// multiplies the speed by om.phy.direction, so with a direction of -1 a draw of 12
            /// becomes -12.
            /// </summary>
            public class Walk
            {
                #region 속도
                
                    public Speed speed = new Speed();
                    
                    public class Speed
                    {
                        // 최솟값
                        public readonly float min = 5f;
                        // 최댓값
                        public readonly float max = 30f;
                    }
                
                #endregion
                
                #region 시간
                
                    public _Time _time = new _Time();

                    public class _Time
                    {
                        // 최솟값
                        public readonly float min = 0.500f;
                        // 최댓값
                        public readonly float max = 3f;
                    }
                
                #endregion
                
                // 스프라이트 정보
                public Sprite sprite = new Sprite();
        
                public class Sprite
                {
                    // 스텝
                    public readonly int step = 2;
                    // 간격
                    public readonly float interval = 1 / 10f;
                }
            }
            
            // 수영
            public Swim swim = new Swim();
        
            /// <summary>
            /// Swim's horizontal range of 0 to 20 includes 0, so a swim can have no horizontal
            /// speed. Its vertical range of 20 to 40 is set without the direction factor, so
            /// speed.y is never negative at swim entry.
            /// </summary>
            public class Swim
            {
                #region 속도
                
                    public Speed speed = new Speed();
                    
                    public class Speed
                    {
                        #region X
                        
                            public X x = new X();
                            
                            public class X
                            {
                                // 최솟값
                                public readonly float min = 0f;
                                // 최댓값
                                public readonly float max = 20f;
                            }
                        
                        #endregion
                        
                        #region Y
                        
                            public Y y = new Y();
                            
                            public class Y
                            {
                                // 최솟값
                                public readonly float min = 20f;
                                // 최댓값
                                public readonly float max = 40f;
                            }
                        
                        #endregion
                    }
                
                #endregion
                
                #region 시간
                
                    /// <summary>
                    /// This 1 to 3 range is used both at swim entry and when the swim timer ends,
                    /// where only time is redrawn.
                    /// </summary>
                    public _Time _time = new _Time();
                    
                    public class _Time
                    {
                        // 최솟값
                        public readonly float min = 1f;
                        // 최댓값
                        public readonly float max = 3f;
                    }
                
                #endregion
                
                // 스프라이트 정보
                public Sprite sprite = new Sprite();
        
                public class Sprite
                {
                    // 스텝
                    public readonly int step = 2;
                    // 간격
                    public readonly float interval = 1 / 10f;
                }
            }
            
            // 수면
            public Water water = new Water();
            
            /// <summary>
            /// Water has only a horizontal range of 5 to 20 and no timer or animation settings.
            /// State__Water sets a single frame, and its update neither checks a timer nor loops
            /// frames.
            /// </summary>
            public class Water
            {
                #region 속도
                
                    public Speed speed = new Speed();
                    
                    public class Speed
                    {
                        // 최솟값
                        public readonly float min = 5f;
                        // 최댓값
                        public readonly float max = 20f;
                    }
                
                #endregion
            }
            
            // 활강
            public Fly fly = new Fly();
        
            /// <summary>
            /// Tuning and sub-state for gliding. state holds which sub-state (fall, forward or
            /// _throw) the last State__Fly call chose. The vertical group gives the fall branch an
            /// x range of 0 to 20; the forward group gives 40 to 60 for x and 10 to 60 for y.
            /// </summary>
            public class Fly
            {
                // 상태
                public int state;
                #region 종류
                
                    public _State _state = new _State();
                    
                    public class _State
                    {
                        // 추락
                        public int fall;
                        // 전진
                        public int forward;
                        // 던짐
                        public int _throw;
                    }
                
                #endregion
                
                #region 속도
                
                    public Speed speed = new Speed();
                    
                    public class Speed
                    {
                        #region 수직
                        
                            public Vertical vertical = new Vertical();
                            
                            public class Vertical
                            {
                                #region X
                                
                                    public X x = new X();
                                    
                                    public class X
                                    {
                                        // 최솟값
                                        public readonly float min = 0f;
                                        // 최댓값
                                        public readonly float max = 20f;
                                    }
                                
                                #endregion
                            }
                        
                        #endregion
                        
                        #region 전진
                        
                            public Forward forward = new Forward();
                            
                            public class Forward
                            {
                                #region X
                                
                                    public X x = new X();
                                    
                                    public class X
                                    {
                                        // 최솟값
                                        public readonly float min = 40f;
                                        // 최댓값
                                        public readonly float max = 60f;
                                    }
                                    
                                #endregion
                                
                                #region Y
                                
                                    public Y y = new Y();
                                    
                                    public class Y
                                    {
                                        // 최솟값
                                        public readonly float min = 10f;
                                        // 최댓값
                                        public readonly float max = 60f;
                                    }
                                
                                #endregion
                            }
                        
                        #endregion
                    }
                
                #endregion
                
                #region 시간
                
                    /// <summary>
                    /// This 1 to 3 range is applied only in the fall branch of State__Fly.
                    /// State__Fly__Update never checks the timer, so a glide ends only when
                    /// Physics__State__Renew changes the state.
                    /// </summary>
                    public _Time _time = new _Time();
                    
                    public class _Time
                    {
                        // 최솟값
                        public readonly float min = 1f;
                        // 최댓값
                        public readonly float max = 3f;
                    }

                #endregion
                
                // 스프라이트 정보
                public Sprite sprite = new Sprite();
        
                /// <summary>
                /// Fly's interval of 0.075 is shorter than the 0.1 the other states use. State__Fly
                /// and State__Carry pair it with the idle step count and the idle frames.
                /// </summary>
                public class Sprite
                {
                    // 스텝
                    public readonly int step = 2;
                    // 간격
                    public readonly float interval = 0.075f;
                }
            }
            
            #region 잡기
            
                // 던지기
                public _Throw _throw = new _Throw();
        
                /// <summary>
                /// State__Throw applies speed_Down_Rate to om.phy.speed.x, not to the vertical
                /// speed: a horizontal speed of 40 becomes 40 * 0.25 = 10. The _throw sub-state
                /// matches neither branch in State__Fly, so the speed being scaled is whatever
                /// om.phy.speed.x held when the duckling was thrown.
                /// </summary>
                public class _Throw
                {
                    // 수직 속도 감소 비율
                    public readonly float speed_Down_Rate = 0.25f;
                }
            
            #endregion
        }
        
        // #########################################################################################################################
        
        #region 초기화
        
            private void State__Init()
            {
                // 상태 아이디
                int a = om.mag.objects.__state._id.standard;
                // a is passed by reference through every call, so each Order call sees the counter
                // as the previous call left it. The order of these five lines therefore fixes the
                // ids relative to one another.
                Order(ref a, ref __state._id.idle);
                Order(ref a, ref __state._id.walk);
                Order(ref a, ref __state._id.swim);
                Order(ref a, ref __state._id.water);
                Order(ref a, ref __state._id.fly);
            }
        
        #endregion
        
        /// <summary>
        /// Dispatches on om.state with an else-if chain, so at most one handler runs per frame. A
        /// state value that matches none of the five ids runs nothing.
        /// </summary>
        private void State__Update()
        {
            // 대기
            if (om.state == __state._id.idle)
            {
                State__Idle__Update();
            }
            
            // 배회
            else if (om.state == __state._id.walk)
            {
                State__Walk__Update();
            }
            
            // 수영
            else if (om.state == __state._id.swim)
            {
                State__Swim__Update();
            }
            
            // 수면
            else if (om.state == __state._id.water)
            {
                State__Water__Update();
            }
            
            // 활강
            else if (om.state == __state._id.fly)
            {
                State__Fly__Update();
            }
        }
        
        #region 설정
        
            /// <summary>
            /// Every state entry writes om.state through this method first; the entry method then
            /// sets the speeds, sprite and timer for that state.
            /// </summary>
            private void State__Set(int State)
            {
                Set(ref om.state, State);
            }
        
        #endregion
    
        // 상태 처리 =========================================================================================================================
        
            // 벽에 막혔을 때
            private void State__Wall()
            {
                // 임시 값
                int tmp = Random.Range(0, 4);
                
                // 대기
                if (tmp == 0)
                {
                    // Random.Range(0, 4) with integers excludes 4, so the four outcomes 0 to 3 are
                    // equally likely: idle, turn and walk, turn and glide forward, or glide
                    // forward without turning. A roll of 0 ends here.
                    State__Idle();
                }
                // 뒤돌아 <배회>
                else if (tmp == 1)
                {
                    // State__Walk multiplies its new speed by om.phy.direction at entry, so
                    // whatever this call changes there is in place before that read.
                    om.Direction_Change();
                    State__Walk();
                }
                // 뒤돌아 <활강>
                else if (tmp == 2)
                {
                    om.Direction_Change();
                    // Is_Direction is left false, so the forward glide keeps the direction that
                    // was just reversed instead of picking a random one.
                    State__Fly(__state.fly._state.forward);
                }
                // 활강
                else if (tmp == 3)
                {
                    // A roll of 3 keeps the current facing and uses the same forward draw as the
                    // turn-around case.
                    State__Fly(__state.fly._state.forward);
                }
            }
        
            #region 대기
            
                /// <summary>
                /// Enters idle. It sets the id, switches to the idle frames with 2 steps at 0.1,
                /// and starts a timer from the idle range. It does not change om.phy.speed.
                /// </summary>
                private void State__Idle(bool Is_Sprite_Step_Change = false)
                {
                    // 대기
                    State__Set(__state._id.idle);
                    
                    // 스프라이트 설정
                    _Sprite_Set(str_Idle, __state.idle.sprite.step, __state.idle.sprite.interval);

                    // 타이머
                    om.Timer_Random(ref timer, ref time, __state.idle._time.min, __state.idle._time.max);
                }
                
                // 상태 업데이트 --------------------------------------------------------------------------------------------------------
                
                    private void State__Idle__Update()
                    {
                        // 스프라이트 루프
                        _Sprite_Loop();
                        
                        #region 타이머
                        
                            // 완료 시
                            if (Term_Timer(ref timer, time))
                            {
                                // When the idle timer ends, the next state is always a walk in a
                                // random direction; idle never leads straight back to idle.
                                State__Walk(true);
                            }
                        
                        #endregion
                    }
                
                // ---------------------------------------------------------------------------------------------------------------------
            
            #endregion
            
            #region 배회
            
                private void State__Walk(bool Is_Direction = false)
                {
                    // 배회
                    State__Set(__state._id.walk);
                    
                    // Is_Direction picks a random direction before the speed is drawn, so the
                    // speed is multiplied by the new direction. Callers that leave it false keep
                    // the current facing: State__Wall after its turn, State__Fly__Grounded, and
                    // the water branch in Physics__State__Renew.
                    if (Is_Direction)
                    {
                        om.Direction_Random();
                    }
                    
                    // 속도 초기화
                    om.Speed_Zero();
                    
                    // 속도
                    Set(ref om.phy.speed.x, Random.Range(__state.walk.speed.min, __state.walk.speed.max) * om.phy.direction);

                    // 스프라이트 설정
                    _Sprite_Set(str_Walk, __state.walk.sprite.step, __state.walk.sprite.interval);

                    // 타이머
                    om.Timer_Random(ref timer, ref time, __state.walk._time.min, __state.walk._time.max);
                }
                
                // 상태 업데이트 --------------------------------------------------------------------------------------------------------
                
                    private void State__Walk__Update()
                    {
                        #region 물리 연동
                        
                            // speed.x is drawn only once, at entry; this line adds
                            // MyExtension.TiMe of it into speed.add.x on every frame. Swim and fly
                            // use om.Speed_Add_Timer instead.
                            om.phy.speed.add.x += MyExtension.TiMe(om.phy.speed.x);
                        
                        #endregion
                        
                        // 스프라이트 루프
                        _Sprite_Loop();
                        
                        // 타이머
                        if (Term_Timer(ref timer, time))
                        {
                            // 임시 값
                            int tmp = Random.Range(0, 2);
                            
                            // 대기
                            if (tmp == 0)
                            {
                                // Random.Range(0, 2) yields only 0 or 1, so the walk timer ends in
                                // idle or in a new walk with equal chance. The new walk draws a
                                // fresh direction, speed and timer.
                                State__Idle();
                            }
                            // 배회
                            else if (tmp == 1)
                            {
                                State__Walk(true);
                            }
                        }
                    }
                
                // ---------------------------------------------------------------------------------------------------------------------
            
            #endregion
                
            #region 수영
            
                private void State__Swim(bool Is_Direction = false)
                {
                    // 수영
                    State__Set(__state._id.swim);
                    
                    // Unlike State__Walk, nothing here calls om.Speed_Zero; speed.x and speed.y
                    // are both overwritten below. Physics__State__Renew calls this with no
                    // argument, so entering the water keeps the current direction.
                    if (Is_Direction)
                    {
                        om.Direction_Random();
                    }
                    
                    #region 속도
                    
                        // X
                        Set(ref om.phy.speed.x, Random.Range(__state.swim.speed.x.min, __state.swim.speed.x.max) * om.phy.direction);
                        
                        // Y
                        Set(ref om.phy.speed.y, Random.Range(__state.swim.speed.y.min, __state.swim.speed.y.max));
                    
                    #endregion

                    // 스프라이트 설정
                    _Sprite_Set(str_Swim, __state.swim.sprite.step, __state.swim.sprite.interval);

                    // 타이머
                    om.Timer_Random(ref timer, ref time, __state.swim._time.min, __state.swim._time.max);
                }
    
                // 상태 업데이트 --------------------------------------------------------------------------------------------------------
                
                    private void State__Swim__Update()
                    {
                        #region 물리 연동

                            // When the swim timer ends, a new direction and horizontal speed are
                            // drawn, and time is redrawn directly rather than through
                            // om.Timer_Random. speed.y keeps the value set in State__Swim.
                            om.Speed_Add_Timer();
                        
                        #endregion
                        
                        // 스프라이트 루프
                        _Sprite_Loop();
                        
                        // 타이머
                        if (Term_Timer(ref timer, time))
                        {
                            // 방향
                            om.Direction_Random();
                            
                            // 속도 : X
                            Set(ref om.phy.speed.x, Random.Range(__state.swim.speed.x.min, __state.swim.speed.x.max) * om.phy.direction);
                        
                            // 시간
                            Set(ref time, Random.Range(__state.swim._time.min, __state.swim._time.max));
                        }
                    }
                
                // ---------------------------------------------------------------------------------------------------------------------
                
            #endregion
            
            #region 수면
            
                private void State__Water()
                {
                    // 수면
                    State__Set(__state._id.water);
                    
                    #region 속도
                        
                        // X
                        Set(ref om.phy.speed.x, Random.Range(__state.water.speed.min, __state.water.speed.max) * om.phy.direction);
                        
                        // Y
                        Zero(ref om.phy.speed.y);
                    
                    #endregion
                    
                    // 스프라이트 설정
                    _Sprite_Name_Set(str_Water);
                    // The refresh draws the new name at the default step 0. No step range or
                    // interval is set, and State__Water__Update never loops frames, so this one
                    // frame stays until another state sets a sprite. speed.y is zeroed at entry.
                    _Sprite_Refresh();
                }
                
                // 상태 업데이트 --------------------------------------------------------------------------------------------------------
                
                    private void State__Water__Update()
                    {
                        #region 물리 연동

                            // Adds to speed.add.x the same way walk does. Water has no timer, so
                            // it lasts until Physics__State__Renew changes it, for example to walk
                            // or a forward glide once liquid contact ends.
                            om.phy.speed.add.x += MyExtension.TiMe(om.phy.speed.x);
                        
                        #endregion
                    }
                
                // ---------------------------------------------------------------------------------------------------------------------
                
            #endregion
                
            #region 활강
            
                private void State__Fly__Init()
                {
                    // 상태
                    int a = 0;
                    // The sub-state ids count from 0, while the main ids count from a shared base.
                    // a is passed by reference, so the three calls fill fall, forward and _throw
                    // in this order.
                    Order(ref a, ref __state.fly._state.fall);
                    Order(ref a, ref __state.fly._state.forward);
                    Order(ref a, ref __state.fly._state._throw);
                }
            
                // --------------------------------------------------------------------------------------------------------------------
            
                private void State__Fly(int State, bool Is_Direction = false)
                {
                    // 활강
                    State__Set(__state._id.fly);
                    
                    // The fall branch draws x from 0 to 20, zeroes y and starts a 1 to 3 timer.
                    // The forward branch draws x from 40 to 60 and y from 10 to 60 and leaves the
                    // timer alone. _throw matches neither branch, so speeds pass through
                    // unchanged. Is_Direction is true only for the swim-to-air case in
                    // Physics__State__Renew.
                    if (Is_Direction)
                    {
                        om.Direction_Random();
                    }
                        
                    #region 활강 상태
                    
                        // 지정
                        __state.fly.state = State;
                        
                        // 추락
                        if (__state.fly.state == __state.fly._state.fall)
                        {
                            #region 물리 연동
                            
                                // 속도(수직) : X
                                Set(ref om.phy.speed.x, Random.Range(__state.fly.speed.vertical.x.min, __state.fly.speed.vertical.x.max) * om.phy.direction);
                                // 속도(수직) : Y
                                Zero(ref om.phy.speed.y);
                            
                            #endregion
                            
                            // 타이머
                            om.Timer_Random(ref timer, ref time, __state.fly._time.min, __state.fly._time.max);
                        }
                        
                        // 전진
                        else if (__state.fly.state == __state.fly._state.forward)
                        {
                            #region 물리 연동
                                
                                // 속도(전진) : X
                                Set(ref om.phy.speed.x, Random.Range(__state.fly.speed.forward.x.min, __state.fly.speed.forward.x.max) * om.phy.direction);
                                // 속도(전진) : Y
                                Set(ref om.phy.speed.y, Random.Range(__state.fly.speed.forward.y.min, __state.fly.speed.forward.y.max));
                            
                            #endregion
                        }
                        
                    #endregion

                    // 스프라이트 설정
                    _Sprite_Set(str_Idle, __state.idle.sprite.step, __state.fly.sprite.interval);
                }
    
                // 상태 업데이트 --------------------------------------------------------------------------------------------------------
                
                    private void State__Fly__Update()
                    {
                        #region 물리 연동
                        
                            // Fly checks no timer and never changes state by itself. It only feeds
                            // speed and loops frames, and leaves every exit to
                            // Physics__State__Renew.
                            om.Speed_Add_Timer();
                        
                        #endregion
                        
                        // 스프라이트 루프
                        _Sprite_Loop();
                    }
                    
                    /// <summary>
                    /// Ends a glide on landing, with equal chance of idle or walk. The walk keeps
                    /// the glide's direction because no Is_Direction is passed.
                    /// </summary>
                    private void State__Fly__Grounded()
                    {
                        // 임시 값
                        int tmp = Random.Range(0, 2);
                        
                        // 대기
                        if (tmp == 0)
                        {
                            State__Idle();
                        }
                        // 배회
                        else if (tmp == 1)
                        {
                            State__Walk();
                        }
                    }
                
                // ---------------------------------------------------------------------------------------------------------------------
            
            #endregion

        // 기타 상태 처리 ======================================================================================================================
        
            // 파지 시 ----------------------------------------------------------------------------------------------------------------------
            
                public void State__Carry()
                {
                    // 스프라이트
                    PosSetY(om.pivot, (float)sprite.position.carry);
                    
                    // Carry reuses the idle frames with the faster fly interval, after moving the
                    // pivot from standard (4) to carry (3); om.state is not changed here.
                    // State__Pick_Down restores the pivot and always enters idle, not the state
                    // held before carrying.
                    _Sprite_Set(str_Idle, __state.idle.sprite.step, __state.fly.sprite.interval);
                }
                
                // 상태 업데이트 --------------------------------------------------------------------------------------------------------
                
                    private void State__Carry__Update()
                    {
                        // 스프라이트 루프
                        _Sprite_Loop();
                    }
                
                // ---------------------------------------------------------------------------------------------------------------------
            
            // 이전 상태로 복귀 : 파지 해제 시 실행 ------------------------------------------------------------------------------------------
            
                public void State__Pick_Down()
                {
                    // 스프라이트
                    PosSetY(om.pivot, (float)sprite.position.standard);
                    
                    // 대기로 초기화
                    State__Idle();
                }
                
            // ------------------------------------------------------------------------------------------------------------------------
            
            // 투척 시 ----------------------------------------------------------------------------------------------------------------------
            
                public void State__Throw()
                {
                    // 스프라이트
                    PosSetY(om.pivot, (float)sprite.position.standard);
                    
                    // 던짐
                    State__Fly(__state.fly._state._throw);
                    
                    // 속도(임시)
                    Set(ref om.phy.speed.x, om.phy.speed.x * __state._throw.speed_Down_Rate);
                }
                
            // ------------------------------------------------------------------------------------------------------------------------
        
        // 스프라이트 ========================================================================================================================
        
            public Sprite sprite = new Sprite();
            /// <summary>
            /// These animation fields are handed to the MyBehaviour sprite helpers. _Sprite_Set
            /// passes all five by reference on every state entry. _Sprite_Loop passes only step and
            /// timer by reference, so only those two can change during the loop.
            /// </summary>
            public class Sprite
            {
                public int step;
                public int step_Min;
                public int step_Max;
                
                public float timer;
                public float time;
            
                // 스프라이트 좌표
                public Position position = new Position();
                /// <summary>
                /// These pivot Y values are cast to float when used. standard (4) is set in Init,
                /// State__Pick_Down and State__Throw; carry (3) is set only in State__Carry.
                /// </summary>
                public class Position
                {
                    // 기본
                    public readonly int standard = 4;
                    // 파지
                    public readonly int carry = 3;
                }
            }
            
            // 설정 --------------------------------------------------------------------------------------------------------------------
        
                private readonly string sprite_Name = "Objects_Duckling";
                
                /// <summary>
                /// Builds the full name by prefixing "Objects_Duckling" to the state's name. It
                /// passes slot 0 of om.sprites and om.sprite_Names, the animation fields, a 1
                /// beside step_Min, the state's step count beside step_Max, and the frame interval.
                /// </summary>
                private void _Sprite_Set(string Sprite_Name, int Step, float Interval)
                {
                    // 지정
                    Sprite_Set(ref om.sprites[0], ref om.sprite_Names[0], this.sprite_Name + Sprite_Name, ref sprite.step_Min, 1, ref sprite.step_Max, Step, ref sprite.step, ref sprite.timer, ref sprite.time, Interval);
                }
                
                /// <summary>
                /// Changes only the name in slot 0 and leaves the animation fields alone.
                /// State__Water follows it with _Sprite_Refresh, which passes the new name along
                /// with om.sprites[0].
                /// </summary>
                private void _Sprite_Name_Set(string Sprite_Name)
                {
                    // 지정
                    om.sprite_Names[0] = this.sprite_Name + Sprite_Name;
                }
            
                // 갱신
                private void _Sprite_Refresh(int Step = 0)
                {
                    // Step defaults to 0, and no caller passes any other value.
                    Sprite_Refresh(ref om.sprites[0], om.sprite_Names[0], Step);
                }
                
                // 루프 : 현재 상태에 대한 스프라이트를 반복적으로 출력합니다.
                private void _Sprite_Loop()
                {
                    // Called every frame from the idle, walk, swim, fly and carry updates; the
                    // water state never calls it.
                    Sprite_Loop(ref sprite.timer, sprite.time, ref sprite.step, sprite.step_Min, sprite.step_Max, ref om.sprites[0], om.sprite_Names[0]);
                }
            
            // -------------------------------------------------------------------------------------------------------------------

        // 크기 ================================================================================================================
        
            public Size size = new Size();
            /// <summary>
            /// Width 5 and height 7 size the physics body in Physics__Init, and half the height
            /// sets the effect's Y offset in Init.
            /// </summary>
            public class Size
            {
                public readonly float width = 5;
                public readonly float height = 7;
            }
            
        // 충돌 처리 ===================================================================================================================
        
            #region 초기화
            
                private void Physics__Init()
                {
                    // 물리 정보
                    om.mag.physics._New(ref om.phy, Vector2.zero, size.width, size.height, _Objects.objects[om.kind_Id].position_Pivot_Type);
                }
            
            #endregion
            
            #region 업데이트
            
                /// <summary>
                /// Saves the previous position first. Then, only when om.Term_Physics() holds, it
                /// runs the previous-liquid step, speed limit, slope, main check, fall-speed test
                /// and state renewal, in that order. Gravity runs after that block whether or not
                /// the test held.
                /// </summary>
                private void Physics__Update()
                {    
                    // 이전 위치 저장
                    om.Physics_Prev();
                    
                    if (om.Term_Physics())
                    {
                        // Runs before om.Physics_Check, while the liquid tests in
                        // Physics__State__Renew run after it.
                        om.Physics_Prev_Liquid();
                        
                        // 최대 속도 제한
                        om.Physics_Speed_Limit();
                        
                        // 경사
                        Physics__Slope();

                        // 물리 처리
                        om.Physics_Check();

                            #region 보조
                            
                                // Runs between om.Physics_Check and the state renewal. It passes
                                // _speed.fall, a readonly field with no initializer, which
                                // therefore holds 0f.
                                Physics__After();

                            #endregion
                            
                        // 상태 갱신
                        Physics__State__Renew();
                    }
                    
                    // 상태 공통
                    Physics__Common();
                }
            
                // --------------------------------------------------------------------------------------------------------------------

                    #region 경사
                    
                        private void Physics__Slope()
                        {
                            // 경사면 질주
                            if (om.state == __state._id.walk)
                            {
                                // Only walking goes through slope handling, with true as the flag;
                                // idle, swim, water and fly skip it.
                                mag.physics.Slope(ref om.phy, true);
                            }
                        }
                    
                    #endregion
                    
                    #region 보조
                    
                        private void Physics__After()
                        {
                            // 하강 속도 판정
                            om.Term__Speed_Y__Heading(_speed.fall);
                        }
                    
                    #endregion
                    
                    #region 상태 갱신
                        
                        /// <summary>
                        /// Checks in priority order: liquid entry, then the swim-wall case while
                        /// floating, then entering or leaving liquid, then falling or landing, then
                        /// walking into a wall. Every transition except the floating-wall one
                        /// returns at once, and the floating-wall case leaves the water state,
                        /// which none of the later checks match. So each call changes state at most
                        /// once.
                        /// </summary>
                        private void Physics__State__Renew()
                        {
                            // ---------------------------------------------------------------------------------------------------------------------------- //
                            // 상호작용(액체)
                                // 유입
                                if (om.Term_Effect_Liquid_In())
                                {
                                    // 스플래시 위치 설정
                                    om.Position_Water_In();
                                    
                                    // 수면
                                    State__Water();
                                    // Liquid entry takes precedence over every other check this
                                    // frame.
                                    return;
                                }
                                
                                // ---------------------------------------------------------------------------------------------------------------------------- //
                                
                                else
                                {
                                    // 해제 효과
                                    om.Term_Effect_Liquid_Out();
                                    
                                    // -------------------------------------------------------------------------------------------------------------------- //
                                    // 부력 ---------------------------------------------------------------------------------------------------------------- //
                                        // 수중에 있을 때
                                        if (Term_Water_Float())
                                        {
                                            // X축 이동 경로가 막혔을 때 <벽에 막혀 뜰 수 없는 상황 대비>
                                            if (om.mag.physics.Term_Movement_Border_Horizontal(om.phy))
                                            {
                                                // 위치 수정
                                                om.Position_Swim_Wall();
                                                
                                                // 방향 전환
                                                om.Direction_Change();
                                                
                                                // 수면(뜸) 상태로 재설정
                                                State__Water();
                                            }
                                        } 
                                    // -------------------------------------------------------------------------------------------------------------------- //
                                    
                                    else
                                    {
                                        // -------------------------------------------------------------------------------------------------------------------- //
                                        // 수중 판정 ------------------------------------------------------------------------------------------------------------ //
                                            // 수중에 있으면
                                            if (om.Term_Contact_Interact_Liquid())
                                            {
                                                // 아직 수영 상태가 아니면
                                                if (om.state != __state._id.swim)
                                                {
                                                    // 수영
                                                    State__Swim();
                                                    // Reached only when Term_Water_Float is false,
                                                    // meaning the state is not swim or
                                                    // om.Term_New_Middle_Under_Water() is false; the &&
                                                    // there skips that call unless swimming. A duckling
                                                    // already swimming in liquid stays as it is.
                                                    return;
                                                }
                                            }
                                        // -------------------------------------------------------------------------------------------------------------------- //
                                            // 이외의 경우 : 무의미한 연산 방지 처리 ------------------------------------------------------------------------------- //
                                            else
                                            {
                                                // 수영 상태에서
                                                if (om.state == __state._id.swim)
                                                {
                                                    // 활강으로 변경
                                                    State__Fly(__state.fly._state.forward, true);
                                                    // Leaving liquid while swimming becomes a forward
                                                    // glide in a random direction, the only call that
                                                    // passes Is_Direction as true to State__Fly.
                                                    return;
                                                }
                                                
                                                // 수면 상태에서
                                                else if (om.state == __state._id.water)
                                                {
                                                    // 임시 값
                                                    int tmp = Random.Range(0, 2);
                                                    
                                                    // 뒤돌지 않고 <배회> : 절반의 확률
                                                    if (tmp == 0)
                                                    {
                                                        // Random.Range(0, 2) gives 0 or 1, so walk and
                                                        // forward glide each have a 1 in 2 chance, and both
                                                        // keep the current direction.
                                                        State__Walk();
                                                    }
                                                    // <활강> : 절반의 확률
                                                    else
                                                    {
                                                        State__Fly(__state.fly._state.forward);
                                                    }
                                                    // This return covers both outcomes. Without it, a
                                                    // walk chosen here with no bottom contact would be
                                                    // turned into a fall by the check below in the same
                                                    // call.
                                                    return;
                                                }
                                            }
                                        // -------------------------------------------------------------------------------------------------------------------- //
                                    }
                                }
                        
                        // ---------------------------------------------------------------------------------------------------------------------------- //
                            #region 상태 변경
                            
                                // 활강 상태 돌입
                                if (om.state == __state._id.idle || om.state == __state._id.walk)
                                {
                                    // 1칸 아래가 비어있을 시에 상태 변경
                                    if (!om.phy.contact.bottom)
                                    {
                                        // 추락
                                        State__Fly(__state.fly._state.fall);
                                        // Idle or walk without bottom contact becomes a fall
                                        // glide: x is drawn from 0 to 20, y is set to 0, and a
                                        // timer starts. Returning here skips the wall check.
                                        return;
                                    }
                                }
                                
                                // 활강 상태 해제
                                else if (om.state == __state._id.fly)
                                {
                                    // 활강 상태 해제 시 대기 또는 배회로 초기화
                                    if (!om.Term_Contact_Interact_Liquid() && om.phy.contact.bottom)
                                    {
                                        // A glide ends on bottom contact only when there is no
                                        // liquid contact; landing in liquid is handled by the
                                        // liquid checks above.
                                        State__Fly__Grounded();
                                        return;
                                    }
                                }
                            
                            #endregion
                        // ---------------------------------------------------------------------------------------------------------------------------- //
                            #region 방향 전환
                            
                                // 배회 중 벽에 부딪혔을 때
                                if (om.state == __state._id.walk && om.mag.physics.Term_Movement_Border_Horizontal(om.phy))
                                {
                                    // Reached only when no earlier branch returned, so a walk that
                                    // has just lost its footing falls instead of reacting to a
                                    // wall.
                                    State__Wall();
                                }
                            
                            #endregion
                        // ---------------------------------------------------------------------------------------------------------------------------- //
                    }
                    
                    #endregion
                    
                    #region 상태 공통
                    
                        private void Physics__Common()
                        {
                            // 중력
                            Gravity();
                        }
                    
                    #endregion

                // --------------------------------------------------------------------------------------------------------------------

            #endregion

            // 중력 --------------------------------------------------------------------------------------------------------------

                #region 중력
                
                    public _Speed _speed = new _Speed();
                    /// <summary>
                    /// fall_limit (-100) and gravity (100) go to Gravity_Run, and fall is passed to
                    /// om.Term__Speed_Y__Heading.
                    /// </summary>
                    public class _Speed
                    {
                        // 스위칭 지점
                        public readonly float heading;
                        // 하강
                        public readonly float fall;
                        public readonly float fall_limit = -100f;
                        // 밀도
                        public readonly float gravity = 100f;
                    }

                    private void Gravity()
                    {
                        // Gravity is skipped while there is bottom contact or liquid contact, so
                        // swimming and floating get no pull from here. This liquid test is
                        // mag.physics.Term_Contact_Liquid, not the om.Term_Contact_Interact_Liquid
                        // used by the state checks.
                        if (!om.phy.contact.bottom && !mag.physics.Term_Contact_Liquid(om.phy))
                        {
                            om.mag.physics.Gravity_Run(ref om.phy, _speed.gravity, _speed.fall_limit);
                        }
                    }
                
                #endregion
            
            // -------------------------------------------------------------------------------------------------------------------
        
        // 조건문 ============================================================================================================

            #region 수영
            
                // 수면에서 뜨는 조건 : 중간 지점만 수중에 잠길 시 수중의 경계에서 흔들흔들 거립니다.
                private bool Term_Water_Float()
                {
                    // 수영
                    if (om.state == __state._id.swim && om.Term_New_Middle_Under_Water())
                    {
                        // true
                        return true;
                    } 
                    
                    // false
                    return false;
                }
            
            #endregion
        
        // ###################################################################################################################
}
