/*
 * Configures and animates action effects stored in Effect__Manager, each one addressed by an
 * integer Id into eff.effects. Nested classes hold readonly tuning values, one class per effect
 * kind. Each setup method copies those values into the slot through eff setters, starting with the
 * pivot offset. Heart, Air_Kiss__Heart and Air_Kiss__Break also have an update method. It advances
 * the sprite step, moves the effect by its speed, waits on the effect's own step timer, then fades
 * alpha and calls eff.End. Air kiss hearts also test overlap with the player and the guests
 * through mag; on a hit they spawn the hit effect, play a sound and end.
 */
using UnityEngine;


/// <summary>
/// Every method takes an Id that must already index a slot in eff.effects; nothing here checks its
/// range.
/// </summary>
public class Effect__Type__Action:MyBehaviour{
    /// <summary>
    /// Supplies the player, the guest list, the sound player and the effect ids that the air kiss
    /// hit logic uses.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Owns the effects array; every method here reads and writes eff.effects[Id] through it.
    /// </summary>
    public Effect__Manager eff;
    /// <summary>
    /// Eat tuning: a 6 by 5 sprite animated over step_Max 3 steps at 0.05 per step.
    /// </summary>
    public class _Eat{
        public class Sprite{
            public readonly Vector2 size=new Vector2(6,5);
            public readonly int step_Max=3;
            public readonly float interval=0.05f;
            }
        public Sprite sprite=new Sprite();
        public readonly string sprite_Name="Effect_Eat";
        }
    public _Eat _eat=new _Eat();
    /// <summary>
    /// Clink shows a single frame, because Clink zeroes both step and step_Max, so its sprite time
    /// is the only timing value.
    /// </summary>
    public class _Clink{
        public class Sprite{
            public readonly Vector2 size=new Vector2(3,5);
            public readonly float  time=0.05f;
            }
        public Sprite sprite=new Sprite();
        public readonly string sprite_Name="Effect_Clink";
        }
    public _Clink _clink=new _Clink();
    /// <summary>
    /// Heart tuning: the speed and scale offsets are random spreads applied at setup, while y.max
    /// caps the upward acceleration in Heart__Update.
    /// </summary>
    public class _Heart{
        public class Sprite{
            public readonly int   size=7;
            public readonly int   step_Max=3;
            public readonly float interval=0.075f;
            public readonly float alpha=0.75f;
            public readonly float alpha_Speed=2.0f;
            }
        public Sprite sprite=new Sprite();
        public readonly string sprite_Name="Effect_Heart";
        public class Scale{
            public readonly float offset=0.3f; //スケールのランダムの幅
            }
        public Scale scale=new Scale();
        public class Speed{
            public readonly float x= 20;
            public class Y{
                public readonly float max=20;
                public readonly float accelerate=20;
                }
            public Y y=new Y();
            public readonly float offset=8.0f; //Ｘ,Ｙのランダムの幅
            }
        public Speed speed=new Speed();
        public readonly float time=0.5f;
        }
    public _Heart _heart=new _Heart();
    /// <summary>
    /// Same sprite values as _Heart, but with a longer time of 3.0 and a horizontal speed of
    /// standard 24 with spread 4 in place of acceleration.
    /// </summary>
    public class _Air_Kiss__Heart{
        public class Sprite{
            public readonly int   size=7;
            public readonly int   step_Max=3;
            public readonly float interval=0.075f;
            public readonly float alpha=0.75f;
            public readonly float alpha_Speed=2.0f;
            }
        public Sprite sprite=new Sprite();
        public readonly string sprite_Name="Effect_Heart";
        public class Scale{
            public readonly float offset=0.3f; //スケールのランダムの幅
            }
        public Scale scale=new Scale();
        public class Speed{
            public class X{
                public readonly float standard=24;
                public readonly float offset=4.0f; //Ｘ,Ｙのランダムの幅
                }
            public X x=new X();
            public readonly float y_Offset=2.0f; //Ｘ,Ｙのランダムの幅
            }
        public Speed speed=new Speed();
        public readonly float time=3.0f;
        public class Collider{
            public class Size{
                public readonly float _break=16;
                }
            public Size size=new Size();
            }
        public Collider collider=new Collider();
        }
    public _Air_Kiss__Heart _air_Kiss__Heart=new _Air_Kiss__Heart();
    /// <summary>
    /// Hit flash: a 5-pixel sprite over two steps at 0.05, drawn at alpha 0.75.
    /// </summary>
    public class _Air_Kiss__Hit{
        public class Sprite{
            public readonly int   size=5;
            public readonly int   step_Max=2;
            public readonly float interval=0.05f;
            public readonly float alpha=0.75f;
            }
        public Sprite sprite=new Sprite();
        public readonly string sprite_Name="Effect_Air_Kiss_Hit";
        }
    public _Air_Kiss__Hit _air_Kiss__Hit=new _Air_Kiss__Hit();
    /// <summary>
    /// Break piece: shifted 1.0 along the direction, launched at x 10 and y 20, with y speed
    /// reduced by 80 per TiMe() unit in Air_Kiss__Break__Update.
    /// </summary>
    public class _Air_Kiss__Break{
        public readonly float position_X__Offset=1.0f;
        public class Sprite{
            public readonly Vector2 size=new Vector2(3,5);
            public readonly float   alpha=0.75f;
            public readonly float   alpha_Speed=4;
            }
        public Sprite sprite=new Sprite();
        /// <summary>
        /// Left and right pieces use separate sprites, chosen by direction in Air_Kiss__Break.
        /// </summary>
        public class _Sprite_Name{
            public readonly string left="Effect_Air_Kiss_Break_Left";
            public readonly string right="Effect_Air_Kiss_Break_Right";
            }
        public _Sprite_Name _sprite_Name=new _Sprite_Name();
        public class Speed{
            public readonly float x=10;
            public class Y{
                public readonly float start=20;
                public readonly float decelerate=-80;
                }
            public Y y=new Y();
            }
        public Speed speed=new Speed();
        public readonly float time=0.05f;
        }
    public _Air_Kiss__Break _air_Kiss__Break=new _Air_Kiss__Break();
    public class _Hand_In_Hand__Join{
        public class Sprite{
            public readonly Vector2 size=new Vector2(4,6);
            public readonly int     step_Max=2;
            public readonly float   interval=0.05f;
            }
        public Sprite sprite=new Sprite();
        public readonly string sprite_Name="Effect_Hand_In_Hand_Join";
        }
    public _Hand_In_Hand__Join _hand_In_Hand__Join=new _Hand_In_Hand__Join();
    /// <summary>
    /// Clapping, Slap and Rock_Paper_Scissors share one shape: a fixed sprite, the step zeroed and
    /// only an effect time.
    /// </summary>
    public class _Clapping{
        public readonly float time=0.05f;
        public class Sprite{
            public readonly Vector2 size=new Vector2(3,4);
            }
        public Sprite sprite=new Sprite();
        public readonly string sprite_Name="Effect_Clapping";
        }
    public _Clapping _clapping=new _Clapping();
    public class _Slap{
        public readonly float time=0.1f;
        public class Sprite{
            public readonly Vector2 size=new Vector2(5,7);
            }
        public Sprite sprite=new Sprite();
        public readonly string sprite_Name="Effect_Slap";
        }
    public _Slap _slap=new _Slap();
    public class _Rock_Paper_Scissors{
        public readonly float time=0.1f;
        public class Sprite{
            public readonly Vector2 size=new Vector2(5,6);
            }
        public Sprite sprite=new Sprite();
        public readonly string sprite_Name="Effect_Rock_Paper_Scissors";
        }
    public _Rock_Paper_Scissors _rock_Paper_Scissors=new _Rock_Paper_Scissors();
    /// <summary>
    /// Plays three 0.05 steps on the front effect layer, turned to the pivot direction; no update
    /// method here moves or ends it.
    /// </summary>
    public void Eat(int Id){
        this.eff.Set__Offset__Pivot_Position(Id);
        this.eff.Set__Pivot__Direction(Id);
        eff.Set__Sprite__Name    (Id,this._eat.sprite_Name);
        eff._Sprite_Size         (Id,this._eat.sprite.size);
        eff._Sprite_Depth        (Id,_Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Step_Max(Id,this._eat.sprite.step_Max);
        eff.Set__Sprite__Time     (Id,this._eat.sprite.interval);
        }
    public void Clink(int Id){
        this.eff.Set__Offset__Pivot_Position(Id);
        eff.Set__Sprite__Name         (Id,this._clink.sprite_Name);
        eff._Sprite_Size              (Id,this._clink.sprite.size);
        eff._Sprite_Depth             (Id,_Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Step__Zero    (Id);
        eff.Set__Sprite__Step_Max__Zero(Id);
        eff.Set__Sprite__Time          (Id,this._clink.sprite.time);
        }
    /// <summary>
    /// Scale is random between 1.0 - 0.3 = 0.7 and 1.0, so hearts only shrink and never grow.
    /// </summary>
    public void Heart(int Id){
        this.eff.Set__Offset__Pivot_Position(Id);
        float scale=Random.Range(1.0f-this._heart.scale.offset,1.0f);
        this.eff.Set__Pivot__Scale(Id,scale);
        eff.Set__Sprite__Name       (Id,this._heart.sprite_Name);
        eff._Sprite_Size            (Id,this._heart.sprite.size);
        eff._Sprite_Depth           (Id,_Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Alpha      (Id,this._heart.sprite.alpha,true);
        // The fade rate is the start alpha times alpha_Speed, 0.75 * 2.0 = 1.5, so it scales with
        // the starting opacity.
        eff.Set__Sprite__Alpha_Speed(Id,this._heart.sprite.alpha*this._heart.sprite.alpha_Speed);
        eff.Set__Sprite__Step_Max   (Id,this._heart.sprite.step_Max);
        eff.Set__Sprite__Time       (Id,this._heart.sprite.interval);
        // Horizontal speed comes from Random_Range_Offset with spread 8 around 20, multiplied by
        // the effect's direction.
        eff.Set__Speed__X           (Id,Random_Range_Offset(this._heart.speed.x,this._heart.speed.offset)*eff.effects[Id].direction);
        // Only the y acceleration is set; Heart__Update adds it to the slot's existing y speed
        // each call.
        eff.Set__Speed_Accelerate__Y(Id,Random_Range_Offset(this._heart.speed.y.accelerate,this._heart.speed.offset));
        eff.Set__Time(Id,this._heart.time);
        }
    /// <summary>
    /// Runs in a fixed order: sprite, speed, position, then lifetime; eff.End is the last use of
    /// the slot.
    /// </summary>
    public void Heart__Update(int Id){
        //Sprite_______________________
        if(eff.effects[Id]._sprite.step<eff.effects[Id]._sprite.step_Max){
            Term_Timer_Step(ref eff.effects[Id]._sprite.step,ref eff.effects[Id]._sprite.timer,eff.effects[Id]._sprite.time,true);
            }
        //Speed_________________________
        //y加速度
        if(eff.effects[Id].speed.y<this._heart.speed.y.max){
            // Adds one TiMe()-scaled acceleration to the y speed. The candidate and y.max go to
            // Check_Target_Smaller, which writes speed.y by ref. The outer test skips all of this
            // once the cap is reached.
            float speed_Y=eff.effects[Id].speed.y+eff.effects[Id].speed.accelerate.y.TiMe();
            Check_Target_Smaller(ref eff.effects[Id].speed.y,speed_Y,this._heart.speed.y.max);
            }
        //_Position____________________
        eff.Set__Position__Add(Id,new Vector2(eff.effects[Id].speed.x,eff.effects[Id].speed.y).TiMe(),true);
        //_Step________________________
        if(eff.effects[Id].step==0){
            Term_Timer_Step(ref eff.effects[Id].step,ref eff.effects[Id].timer,eff.effects[Id].time,true);
            }
        else if(Term_Timer_Alpha_Down(ref eff.effects[Id]._sprite.alpha,eff.effects[Id]._sprite.alpha_Speed.TiMe())){
            eff.End(Id);
            // Returns right after End, so nothing later in this call touches the ended effect.
            return;
            }
        }
    /// <summary>
    /// Mirrors Heart's setup, but sets a fixed y speed instead of an acceleration, so the heart
    /// flies in a straight line.
    /// </summary>
    public void Air_Kiss__Heart(int Id){
        this.eff.Set__Offset__Pivot_Position(Id);
        float scale=Random.Range(1.0f-this._air_Kiss__Heart.scale.offset,1.0f);
        this.eff.Set__Pivot__Scale(Id,scale);
        eff.Set__Sprite__Name       (Id,this._air_Kiss__Heart.sprite_Name);
        eff._Sprite_Size            (Id,this._air_Kiss__Heart.sprite.size);
        eff._Sprite_Depth           (Id,_Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Alpha      (Id,this._air_Kiss__Heart.sprite.alpha,true);
        eff.Set__Sprite__Alpha_Speed(Id,this._air_Kiss__Heart.sprite.alpha*this._air_Kiss__Heart.sprite.alpha_Speed);
        eff.Set__Sprite__Step_Max   (Id,this._air_Kiss__Heart.sprite.step_Max);
        eff.Set__Sprite__Time       (Id,this._air_Kiss__Heart.sprite.interval);
        // x speed is a spread of 4 around 24, times direction.
        eff.Set__Speed__X(Id,Random_Range_Offset(this._air_Kiss__Heart.speed.x.standard,this._air_Kiss__Heart.speed.x.offset)*eff.effects[Id].direction);
        // y speed is drawn from the range bounded by y_Offset (2) and its Opposite().
        eff.Set__Speed__Y(Id,Random.Range(this._air_Kiss__Heart.speed.y_Offset.Opposite(),this._air_Kiss__Heart.speed.y_Offset));
        // Lifetime of 3.0 before fading, six times the heart's 0.5.
        eff.Set__Time(Id,this._air_Kiss__Heart.time);
        }
    public void Air_Kiss__Heart__Update(int Id){
        //Sprite_______________________
        if(eff.effects[Id]._sprite.step<eff.effects[Id]._sprite.step_Max){
            Term_Timer_Step(ref eff.effects[Id]._sprite.step,ref eff.effects[Id]._sprite.timer,eff.effects[Id]._sprite.time,true);
            }
        //_Position____________________
        eff.Set__Position__Add(Id,new Vector2(eff.effects[Id].speed.x,eff.effects[Id].speed.y).TiMe(),true);
        //_Step________________________
        if(eff.effects[Id].step==0){
            Term_Timer_Step(ref eff.effects[Id].step,ref eff.effects[Id].timer,eff.effects[Id].time,true);
            }
        else if(Term_Timer_Alpha_Down(ref eff.effects[Id]._sprite.alpha,eff.effects[Id]._sprite.alpha_Speed.TiMe())){
            eff.End(Id);
            return;
            }
        // The hit test runs after movement, and only if the fade has not already ended the heart
        // in this call.
        if(this.Term__Air_Kiss__Heart__Update__Hit(Id)){
            // The hit effect spawns at the heart's current position and bubble_Pop plays there
            // before the heart ends.
            eff._Set(mag.effect._id.air_Kiss.hit,eff.effects[Id].position,0);
            mag.sound.Play(_Sound._id.se.bubble_Pop,eff.effects[Id].position);
            eff.End(Id);
            return;
            }
        }
    /// <summary>
    /// Checks the player first, then the guests; the first target hit returns true, so one heart
    /// affects at most one character.
    /// </summary>
    private bool Term__Air_Kiss__Heart__Update__Hit(int Id){
        if(this.Term__Air_Kiss__Heart__Update__Hit__Player(Id)){
            return true;
            }
        if(this.Term__Air_Kiss__Heart__Update__Hit__Guest(Id)){
            return true;
            }
        return false;
        }
    private bool Term__Air_Kiss__Heart__Update__Hit__Player(int Id){
        // A hit puts the player into the Shy state before reporting true.
        if(this.Term__Air_Kiss__Heart__Update__Hit_(Id,mag.player.Network_Name(),mag.player.phy)){
            mag.player._state.common.Shy();
            return true;
            }
        return false;
        }
    private bool Term__Air_Kiss__Heart__Update__Hit__Guest(int Id){
        // Guests are scanned only when Term_Have_Guest(0) is true; each guest's name is compared
        // against the heart's parent.
        if(this.mag.guest.Term_Have_Guest(0)==true){
            for(int i=0;i<this.mag.guest.guests.Count;i++){
                if(this.Term__Air_Kiss__Heart__Update__Hit_(Id,this.mag.guest.guests[i].name,this.mag.guest.guests[i].phy)){
                    this.mag.guest.guests[i]._state.common.Shy();
                    return true;
                    }
                }
            }
        return false;
        }
    /// <summary>
    /// Skips the sender: a heart whose parent equals User never hits that character. The hitbox
    /// centre is the world position plus the collider middle, and half the collider size is passed
    /// as the range around it.
    /// </summary>
    private bool Term__Air_Kiss__Heart__Update__Hit_(int Id,string User,Physics__Manager.Physics Phy){
        if(eff.effects[Id].parent!=User){
            Vector2 middle=Phy.position.world+Phy.collider.middle;
            Vector2 size=Phy.collider.size.Half();
            if(Position_Inside_Range(eff.effects[Id].position,middle,size)){
                return true;
                }
            }
        return false;
        }
    /// <summary>
    /// Drawn red at alpha 0.75 over two 0.05 steps; no fade speed or time is set here.
    /// </summary>
    public void Air_Kiss__Hit(int Id){
        this.eff.Set__Offset__Pivot_Position(Id);
        eff.Set__Sprite__Name       (Id,this._air_Kiss__Hit.sprite_Name);
        eff._Sprite_Size            (Id,this._air_Kiss__Hit.sprite.size);
        eff._Sprite_Depth           (Id,_Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Color      (Id,_Palette.red);
        eff.Set__Sprite__Alpha      (Id,this._air_Kiss__Hit.sprite.alpha,true);
        eff.Set__Sprite__Step_Max   (Id,this._air_Kiss__Hit.sprite.step_Max);
        eff.Set__Sprite__Time       (Id,this._air_Kiss__Hit.sprite.interval);
        }
    /// <summary>
    /// The 1.0 X shift along direction is added after the pivot offset, so it must follow
    /// Set__Offset__Pivot_Position.
    /// </summary>
    public void Air_Kiss__Break(int Id){
        this.eff.Set__Offset__Pivot_Position(Id);
        eff.Set__Position__Add__X(Id,this._air_Kiss__Break.position_X__Offset*eff.effects[Id].direction);
        // A direction equal to left picks the left sprite; any other value picks the right one.
        if(eff.effects[Id].direction==left){eff.Set__Sprite__Name(Id,this._air_Kiss__Break._sprite_Name.left);}
        else                              {eff.Set__Sprite__Name(Id,this._air_Kiss__Break._sprite_Name.right);}        
        eff.Set__Sprite__Step__Zero  (Id);
        eff._Sprite_Size             (Id,this._air_Kiss__Break.sprite.size);
        eff._Sprite_Depth            (Id,_Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Color       (Id,_Palette.red);
        eff.Set__Sprite__Alpha       (Id,this._air_Kiss__Break.sprite.alpha,true);
        // Fade speed is 0.75 * 4 = 3, twice the heart's 1.5.
        eff.Set__Sprite__Alpha_Speed (Id,this._air_Kiss__Break.sprite.alpha*this._air_Kiss__Break.sprite.alpha_Speed);
        eff.Set__Speed__X            (Id,this._air_Kiss__Break.speed.x*eff.effects[Id].direction);
        eff.Set__Speed__Y            (Id,this._air_Kiss__Break.speed.y.start);     
        eff.Set__Time                (Id,this._air_Kiss__Break.time);
        }
    /// <summary>
    /// Writes speed and position on the slot directly instead of through the eff setters.
    /// </summary>
    public void Air_Kiss__Break__Update(int Id){
        //_Speed_______________________
        eff.effects[Id].speed.y+=this._air_Kiss__Break.speed.y.decelerate.TiMe();
        //_Position____________________
        eff.effects[Id].position+=new Vector2(eff.effects[Id].speed.x,eff.effects[Id].speed.y).TiMe();
        //_Step________________________
        if(eff.effects[Id].step==0){
            Term_Timer_Step(ref eff.effects[Id].step,ref eff.effects[Id].timer,eff.effects[Id].time,true);
            }
        else if(Term_Timer_Alpha_Down(ref eff.effects[Id]._sprite.alpha,eff.effects[Id]._sprite.alpha_Speed.TiMe())){
            eff.End(Id);
            return;
            }
        }
    /// <summary>
    /// A two-step 4 by 6 animation at 0.05 per step; like Eat, it sets no time and has no update
    /// here.
    /// </summary>
    public void Hand_In_Hand__Join(int Id){
        this.eff.Set__Offset__Pivot_Position(Id);
        //sprite___________________________
        eff.Set__Sprite__Name       (Id,this._hand_In_Hand__Join.sprite_Name);
        eff._Sprite_Size            (Id,this._hand_In_Hand__Join.sprite.size);
        eff._Sprite_Depth           (Id,_Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Step_Max   (Id,this._hand_In_Hand__Join.sprite.step_Max);
        eff.Set__Sprite__Time       (Id,this._hand_In_Hand__Join.sprite.interval);
        }
    /// <summary>
    /// Shows a still frame at step zero for a time of 0.05.
    /// </summary>
    public void Clapping(int Id){
        this.eff.Set__Offset__Pivot_Position(Id);
        //sprite___________________________
        eff.Set__Sprite__Name       (Id,this._clapping.sprite_Name);
        eff._Sprite_Size            (Id,this._clapping.sprite.size);
        eff._Sprite_Depth           (Id,_Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Step__Zero  (Id);
        //time_____________________________    
        eff.Set__Time(Id,this._clapping.time);
        }
    /// <summary>
    /// Like Clapping, but turned to the pivot direction and lasting 0.1.
    /// </summary>
    public void Slap(int Id){
        this.eff.Set__Offset__Pivot_Position(Id);
        this.eff.Set__Pivot__Direction(Id);
        //sprite___________________________
        eff.Set__Sprite__Name       (Id,this._slap.sprite_Name);
        eff._Sprite_Size            (Id,this._slap.sprite.size);
        eff._Sprite_Depth           (Id,_Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Step__Zero  (Id);
        //time_____________________________    
        eff.Set__Time(Id,this._slap.time);
        }
    /// <summary>
    /// A still 5 by 6 frame, turned to the pivot direction, lasting 0.1.
    /// </summary>
    public void Rock_Paper_Scissors(int Id){
        this.eff.Set__Offset__Pivot_Position(Id);
        this.eff.Set__Pivot__Direction(Id);
        //sprite___________________________
        eff.Set__Sprite__Name       (Id,this._rock_Paper_Scissors.sprite_Name);
        eff.Set__Sprite__Step__Zero  (Id);
        eff._Sprite_Size            (Id,this._rock_Paper_Scissors.sprite.size);
        eff._Sprite_Depth           (Id,_Sprite.depth.effect_Front.front);
        //time_____________________________    
        eff.Set__Time(Id,this._rock_Paper_Scissors.time);
        }
    }
