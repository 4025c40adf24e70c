/*
 * Configures and steps the movement-related visual effects: speed lines, liquid splashes, bubbles
 * and ripples, move, brake and press-down smoke, fart puffs and lava sparks. Each effect lives in
 * a slot of eff.effects addressed by Id. A setup method fills that slot through Effect__Manager
 * setters from the readonly tuning values in the nested classes. An Update method then advances it
 * each step and calls eff.End once it leaves the screen or its liquid, or its alpha runs out, and
 * some effects also have a Refresh method that pushes frame and colour to the sprite. Init must
 * run first so the speed-line type numbers are distinct, and the player, camera and tile state are
 * read through mag.
 */
using UnityEngine;
using static MyExtension;

public class Effect__Type__Movement : MyBehaviour {
    /// <summary>
    /// Shared access to the player, camera, character state, tile map and converter; every setup
    /// and update path that positions or ends an effect reads through it.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Owner of the effect slots; all methods here modify eff.effects[Id] directly or through its
    /// setters.
    /// </summary>
    public Effect__Manager eff;

    /// <summary>
    /// Tuning and runtime state for speed lines; only the type numbers and the instantiate timer
    /// change at run time.
    /// </summary>
    public _Speed_Line _speed_Line = new _Speed_Line ();
    public class _Speed_Line {
        /// <summary>
        /// The type ints start at 0 and stay equal until Init numbers them, so until then the dash
        /// branch in the horizontal disappear check would match every horizontal line.
        /// </summary>
        public Type type = new Type ();
        public class Type {
            public Horizontal horizontal = new Horizontal ();
                public class Horizontal {
                    public int dash;
                    public int horse;
                    public int bicycle;
                    public int motorcycle;
                    public int car;
                }
            public Vertical vertical = new Vertical ();
                public class Vertical {
                    public int fall;
                    public int press_Down;
                }
        }

        public Speed speed = new Speed ();
        public class Speed {
            /// <summary>
            /// Random.Range over floats includes both ends, so launch speed is anywhere from 300 to
            /// 400 before the direction sign is applied.
            /// </summary>
            public readonly float min = 300;
            public readonly float max = 400;
        }

        public Scale scale = new Scale ();
        public class Scale {
            /// <summary>
            /// Applied as pivot scale on the thin axis, halving the 2-pixel sprite thickness on
            /// screen.
            /// </summary>
            public readonly float thick = 0.5f;
        }

        public Sprite sprite = new Sprite ();
        public class Sprite {
            public Size size = new Size ();
            public class Size {
                public readonly int thick = 2;
                public _Length _length = new _Length ();
                    public class _Length {
                        /// <summary>
                        /// Used with the integer Random.Range, whose upper bound is excluded, so
                        /// lengths run from 20 to 79.
                        /// </summary>
                        public readonly int min = 20;
                        public readonly int max = 80;
                    }
            }

            public Alpha alpha = new Alpha ();
            public class Alpha {
                public readonly float min = 0.1f;
                public readonly float max = 0.15f;
                /// <summary>
                /// Multiplier on each line's own alpha speed while it fades in
                /// Term__Speed_Line__Update__Disappear.
                /// </summary>
                public readonly float disappear_Speed = 2;
            }
        }
        public readonly string sprite_Name = "Plane";

        public Instantiate instantiate = new Instantiate ();
        public class Instantiate {
            /// <summary>
            /// Accumulates toward time; Speed_Line__Instantiate__Start zeroes it and
            /// Term__Speed_Line__Instantiate checks it.
            /// </summary>
            public float timer;

            /// <summary>
            /// Current spawn interval, redrawn from _time.min to _time.max after every spawn so
            /// lines appear irregularly.
            /// </summary>
            public float time;
                public _Time _time = new _Time ();
                    public class _Time {
                        public readonly float min = 0.05f;
                        public readonly float max = 0.1f;
                    }
        }
    }

    public _Liquid__Splash__Small _liquid__Splash__Small = new _Liquid__Splash__Small ();
    public class _Liquid__Splash__Small {
        public readonly Vector2 position = new Vector2 (0, 2);

        public Sprite sprite = new Sprite ();
        public class Sprite {
            public readonly Vector2 size = new Vector2 (5, 6);
            public readonly int step_Max = 5;
            public readonly float interval = 0.05f;
        }
        public readonly string sprite_Name = "Effect_Liquid_Splash_Small";
    }

    public _Liquid__Splash__Middle _liquid__Splash__Middle = new _Liquid__Splash__Middle ();
    public class _Liquid__Splash__Middle {
        public readonly Vector2 position = new Vector2 (0, 3);

        public Sprite sprite = new Sprite ();
        public class Sprite {
            public readonly Vector2 size = new Vector2 (21, 8);
            public readonly int step_Max = 5;
            public readonly float interval = 0.05f;
        }
        public Sprite_Name sprite_Name = new Sprite_Name ();
            public class Sprite_Name {
                public readonly string white = "Effect_Liquid_Splash_Middle_White";
                public readonly string lava = "Effect_Liquid_Splash_Middle_Lava";
            }
    }

    public _Liquid__Bubble _liquid__Bubble = new _Liquid__Bubble ();
    public class _Liquid__Bubble {
        /// <summary>
        /// Offset added to the bubble position before looking up the tile that must still be
        /// liquid.
        /// </summary>
        public readonly Vector2 position_Check = new Vector2 (0, 1.5f);

        public Speed speed = new Speed ();
        public class Speed {
            public X x = new X ();
                public class X {
                    /// <summary>
                    /// Horizontal sway limit; Liquid__Bubble__Update swings speed.x between -5 and
                    /// +5.
                    /// </summary>
                    public readonly int max = 5;
                    public readonly int accelerate = 5;
                }
            public readonly int y = 10;
        }

        /// <summary>
        /// How long a bubble holds full alpha before it starts fading.
        /// </summary>
        public readonly float time = 5;

        public Sprite sprite = new Sprite ();
        public class Sprite {
            public readonly int size = 3;
        }

        public readonly string sprite_Name = "Effect_Liquid_Bubble";

        public readonly float alpha_Speed = 1;
    }

    public _Liquid__Ripple _liquid__Ripple = new _Liquid__Ripple ();
    public class _Liquid__Ripple {
        public Sprite sprite = new Sprite ();
        public class Sprite {
            public readonly Vector2 size = new Vector2 (6, 3);
            public readonly int step_Max = 5;
            public readonly float interval = 0.075f;
        }

        public readonly string sprite_Name = "Effect_Liquid_Ripple";
    }

    public _Move_Smoke _move_Smoke = new _Move_Smoke ();
    public class _Move_Smoke {
        public Sprite sprite = new Sprite ();
        public class Sprite {
            public readonly int size = 5;
            public readonly int step_Max = 2;
            public readonly float interval = 0.1f;
            public readonly float alpha_Speed = 4;
        }
        public readonly string sprite_Name = "Effect_Move_Smoke";
    }

    public _Brake_Smoke _brake_Smoke = new _Brake_Smoke ();
    public class _Brake_Smoke {
        /// <summary>
        /// Passed to eff.Set__Offset, unlike the splash effects, which use Set__Offset__Standard.
        /// </summary>
        public readonly int offset = 1;
        public readonly Vector2 position = new Vector2 (0, 2);

        public readonly float alpha = 0.5f;
        public readonly float alpha_Speed = 4;

        public Sprite sprite = new Sprite ();
        public class Sprite {
            public readonly Vector2 size = new Vector2 (8, 4);
            public readonly int step_Max = 4;
            public readonly float interval = 0.05f;
        }
        public readonly string sprite_Name = "Effect_Brake_Smoke";
    }

    public _Press_Down__Hit _press_Down__Hit = new _Press_Down__Hit ();
    public class _Press_Down__Hit {
        public readonly int offset = 1;
        public readonly Vector2 position = new Vector2 (0, 0.5f);

        public readonly float alpha = 0.75f;

        public Sprite sprite = new Sprite ();
        public class Sprite {
            public readonly Vector2 size = new Vector2 (15, 9);
            public readonly int step_Max = 2;
            public readonly float interval = 0.05f;
        }
        public readonly string sprite_Name = "Effect_Press_Down_Hit";
    }

    public _Press_Down__Smoke _press_Down__Smoke = new _Press_Down__Smoke ();
    public class _Press_Down__Smoke {
        public readonly int offset = 1;
        public readonly Vector2 position = new Vector2 (0, 2);

        public readonly float alpha = 1;
        public readonly float alpha_Speed = 2;

        public Sprite sprite = new Sprite ();
        public class Sprite {
            public readonly Vector2 size = new Vector2 (12, 4);
            public readonly int step_Max = 5;
            public readonly float interval = 0.05f;
        }
        public readonly string sprite_Name = "Effect_Press_Down_Smoke";
    }

    public _Fart _fart = new _Fart ();
    public class _Fart {
        /// <summary>
        /// The x here is mirrored by the effect's direction in Fart__Common, so the puff sits 7
        /// units on the side opposite the facing.
        /// </summary>
        public readonly Vector2 position = new Vector2 (- 7, 0);

        public Sprite sprite = new Sprite ();
        public class Sprite {
            public readonly Vector2 size = new Vector2 (14, 9);
            public Step_Max step_Max = new Step_Max ();
                public class Step_Max {
                    public readonly int standard = 2;
                    /// <summary>
                    /// Frame count for the charged puff; the standard puff stops one frame earlier.
                    /// </summary>
                    public readonly int charge = 3;
                }
            public readonly float interval = 0.05f;
        }
        public readonly string sprite_Name = "Effect_Fart";

        public readonly float time = 0.5f;
        public readonly float alpha_Speed = 2;
    }

    public _Lava _lava = new _Lava ();
    public class _Lava {
        public readonly Vector2 position_Check = new Vector2 (0, 0.5f);

        public Sprite sprite = new Sprite ();
        public class Sprite {
            public readonly int size = 1;
            public _Color _color = new _Color ();
                public class _Color {
                    /// <summary>
                    /// Interval of the orange and yellow flicker driven by Term_Timer_Step_Loop in
                    /// Lava__Update.
                    /// </summary>
                    public readonly float time = 0.1f;
                }
        }
        public readonly string sprite_Name = "Plane";

        public readonly float time = 0.75f;
        public readonly float alpha = 0.75f;
        public readonly float alpha_Speed = 1;

        public Speed speed = new Speed ();
        public class Speed {
            public readonly int y = 20;
        }
    }

    /// <summary>
    /// Must be called before any speed line is created or updated, because the type checks compare
    /// against the numbers assigned here.
    /// </summary>
    public void Init () {
        Speed_Line__Init ();
    }

    void Speed_Line__Init () {
        Speed_Line__Horizontal ();
        Speed_Line__Vertical ();
    }

    /// <summary>
    /// The counter n starts at -1 and is threaded through Order, so the five horizontal types get
    /// numbers in this order; reordering these calls changes the numbers the effects are tagged
    /// with.
    /// </summary>
    void Speed_Line__Horizontal () {
        int n = -1;
        Order (ref n, ref _speed_Line.type.horizontal.dash);
        Order (ref n, ref _speed_Line.type.horizontal.horse);
        Order (ref n, ref _speed_Line.type.horizontal.bicycle);
        Order (ref n, ref _speed_Line.type.horizontal.motorcycle);
        Order (ref n, ref _speed_Line.type.horizontal.car);
    }

    /// <summary>
    /// Uses its own counter from -1, independent of the horizontal one; the update code only
    /// compares a line's type within its own family.
    /// </summary>
    void Speed_Line__Vertical () {
        int n = -1;
        Order (ref n, ref _speed_Line.type.vertical.fall);
        Order (ref n, ref _speed_Line.type.vertical.press_Down);
    }

    /// <summary>
    /// A coin flip between the back layer and the front layer gives the lines a sense of depth,
    /// some passing behind the scene and some in front.
    /// </summary>
    void Speed_Line__Depth (int Id) {
        int n = 0;
        if (Random_Alternative ()) {
            Set (ref n, _Sprite.depth.effect_Back);
        }
        else {
            Set (ref n, _Sprite.depth.effect_Front.front);
        }
        eff._Sprite_Depth (Id, n);
    }

    /// <summary>
    /// Alpha and alpha speed are both given the same random f, so the fade rate scales with the
    /// starting alpha. For f = 0.12 the speed is 0.12 and the per-step loss is TiMe(0.12 × 2).
    /// Every line therefore takes the same span to fade, whatever its starting brightness.
    /// </summary>
    void Speed_Line__Alpha (int Id) {
        float f = UnityEngine.Random.Range (_speed_Line.sprite.alpha.min, _speed_Line.sprite.alpha.max);
        eff.Set__Sprite__Alpha (Id, f, false);
        eff.Set__Sprite__Alpha_Speed (Id, f);
    }

    /// <summary>
    /// Returns true once alpha reaches or drops below zero; callers only reach this after their own
    /// disappear condition holds, so the fade only advances on steps where that condition is true.
    /// </summary>
    bool Term__Speed_Line__Update__Disappear (int Id) {
        eff.effects[Id]._sprite.alpha -= TiMe (eff.effects[Id]._sprite.alpha_Speed * _speed_Line.sprite.alpha.disappear_Speed);
        if (eff.effects[Id]._sprite.alpha <= 0) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Resets the spawn clock and draws a first interval; without it the interval keeps whatever
    /// value the previous spawn run left behind.
    /// </summary>
    public void Speed_Line__Instantiate__Start () {
        Zero (ref _speed_Line.instantiate.timer);
        Speed_Line__Instantiate__Time__Reset ();
    }

    void Speed_Line__Instantiate__Time__Reset () {
        Set (ref _speed_Line.instantiate.time, UnityEngine.Random.Range (_speed_Line.instantiate._time.min, _speed_Line.instantiate._time.max));
    }

    /// <summary>
    /// Polled by the spawner; each true result means one line should be created and a fresh random
    /// interval takes effect for the next one.
    /// </summary>
    public bool Term__Speed_Line__Instantiate () {
        if (Term_Timer (ref _speed_Line.instantiate.timer, _speed_Line.instantiate.time)) {
            Speed_Line__Instantiate__Time__Reset ();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Spawns a horizontal line just beyond the screen edge on the side opposite its travel
    /// direction, at a random height within the visible band around the player. It flies toward the
    /// other edge.
    /// </summary>
    public void Speed_Line__Horizontal (int Id) {
        eff.Set__Offset__Pivot_Position (Id);
        eff.Set__Sprite__Name (Id, _speed_Line.sprite_Name);
        eff.Set__Sprite__Step__Zero (Id);
        int length = UnityEngine.Random.Range (_speed_Line.sprite.size._length.min, _speed_Line.sprite.size._length.max);
        eff._Sprite_Size (Id, new Vector2 (length, _speed_Line.sprite.size.thick));
        eff.Set__Pivot__Scale__Y (Id, _speed_Line.scale.thick);
        Speed_Line__Depth (Id);
        Speed_Line__Alpha (Id);

        // The distance from player to edge is half the screen width times the default camera's
        // orthographicSize plus half the sprite width. If that is D, a rightward line starts at
        // playerX - D, fully off screen.
        float f = mag.camera.cameras[mag.camera._id._default].orthographicSize;
        float posX = mag.player.phy.position.world.x + (Half (_Screen.width) * f + Half (eff.effects[Id].sprite.width)) * Opposite (eff.effects[Id].direction);
        float f2 = Half (_Screen.height) * f;
        // Random height spans half the screen height times orthographicSize above and below the
        // player, i.e. the visible vertical band.
        float posY = UnityEngine.Random.Range (mag.player.phy.position.world.y - f2, mag.player.phy.position.world.y + f2);
        eff.effects[Id].position = new Vector2 (posX, posY);

        float speed = UnityEngine.Random.Range (_speed_Line.speed.min, _speed_Line.speed.max);
        // The sign of direction makes the speed negative for leftward lines, so
        // Speed_Line__Horizontal__Update can add speed.x unchanged.
        eff.Set__Speed__X (Id, speed * eff.effects[Id].direction);
    }

    /// <summary>
    /// Moves the line, then ends it either when it passes the far edge or when its mode no longer
    /// holds and its fade has completed. The outside check runs first so off-screen lines end
    /// without fading.
    /// </summary>
    public void Speed_Line__Horizontal__Update (int Id) {
        eff.Set__Position__Add__X (Id, TiMe (eff.effects[Id].speed.x));
        if (Term__Speed_Line__Horizontal__Update__Outside (Id)) {
            eff.End (Id);
            return;
        }
        // Short-circuit order matters: alpha only drops while the disappear condition is true, so
        // a line whose mode resumes keeps its remaining alpha.
        if (Term__Speed_Line__Horizontal__Update__Disappear (Id) && Term__Speed_Line__Update__Disappear (Id)) {
            eff.End (Id);
            return;
        }
    }

    /// <summary>
    /// Mirror of the spawn point: the far edge sits at playerX + D in the travel direction,
    /// measured from the player's current position, so the line ends relative to where the player
    /// is now.
    /// </summary>
    bool Term__Speed_Line__Horizontal__Update__Outside (int Id) {
        float f = mag.camera.cameras[mag.camera._id._default].orthographicSize;
        float outPosX = mag.player.phy.position.world.x + (Half (_Screen.width) * f + Half (eff.effects[Id].sprite.width)) * eff.effects[Id].direction;
        if (eff.effects[Id].direction == right) {
            if (eff.effects[Id].position.x >= outPosX) {
                return true;
            }
        }
        else {
            if (eff.effects[Id].position.x <= outPosX) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Decides per line type whether the player has left the movement mode that spawned the line.
    /// Dash, motorcycle and car lines also disappear when the player's direction no longer opposes
    /// the line's. Horse and bicycle lines also disappear below a speed threshold. A type matching
    /// none of the five returns false and the line only ends at the screen edge.
    /// </summary>
    bool Term__Speed_Line__Horizontal__Update__Disappear (int Id) {
        if (eff.effects[Id].type == _speed_Line.type.horizontal.dash) {
            if (mag.character.state.term.standard.Dash (mag.player.state)) {
                if (Term__Speed_Line__Horizontal__Update__Disappear__Direction (Id)) {
                    return true;
                }
            }
            else {
                return true;
            }
        }
        else if (eff.effects[Id].type == _speed_Line.type.horizontal.horse) {
            if (mag.character.state.term.special.Horse__Gallop (mag.player.state) || mag.character.state.term.special.Horse__Jump (mag.player.state)) {
                // Threshold is trot speed times gallop_Ratio; below that absolute x speed the
                // gallop lines fade even if the gallop or jump state persists.
                float speed = mag.character.state.special.objects._horse.speed.x.trot * mag.character.state.special.objects._horse.speed.x.gallop_Ratio;
                if (Mathf.Abs (mag.player.phy.speed.x) < speed) {
                    return true;
                }
            }
            else {
                return true;
            }
        }
        else if (eff.effects[Id].type == _speed_Line.type.horizontal.bicycle) {
            if (mag.character.state.term.special.Bicycle (mag.player.state)) {
                // Threshold is the bicycle's max speed times its effect_Offset_Ratio, so lines
                // fade once the player slows below that fraction of top speed.
                float speed = mag.character.state.special.objects._bicycle.speed.x.max * mag.character.state.special.objects._bicycle.speed.x.effect_Offset_Ratio;
                if (Mathf.Abs (mag.player.phy.speed.x) < speed) {
                    return true;
                }
            }
            else {
                return true;
            }
        }
        else if (eff.effects[Id].type == _speed_Line.type.horizontal.motorcycle) {
            if (mag.character.state.term.special.Motorcycle__Turbo (mag.player.state)) {
                if (Term__Speed_Line__Horizontal__Update__Disappear__Direction (Id)) {
                    return true;
                }
            }
            else {
                return true;
            }
        }
        else if (eff.effects[Id].type == _speed_Line.type.horizontal.car) {
            if (mag.character.state.term.special.Car__Turbo (mag.player.state)) {
                if (Term__Speed_Line__Horizontal__Update__Disappear__Direction (Id)) {
                    return true;
                }
            }
            else {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A line is kept only while the player's direction is the opposite of the line's. A
    /// left-moving line fades as soon as the player stops facing right, and a right-moving line
    /// fades as soon as the player stops facing left.
    /// </summary>
    bool Term__Speed_Line__Horizontal__Update__Disappear__Direction (int Id) {
        if (eff.effects[Id].direction == left) {
            if (mag.player.phy.direction != right) {
                return true;
            }
        }
        else {
            if (mag.player.phy.direction != left) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Vertical counterpart of Speed_Line__Horizontal: width and height swap, the line spawns past
    /// the top or bottom edge opposite its direction, and x is random across the visible width.
    /// </summary>
    public void Speed_Line__Vertical (int Id) {
        eff.Set__Offset__Pivot_Position (Id);
        eff.Set__Sprite__Name (Id, _speed_Line.sprite_Name);
        eff.Set__Sprite__Step__Zero (Id);
        int height = UnityEngine.Random.Range (_speed_Line.sprite.size._length.min, _speed_Line.sprite.size._length.max);
        eff._Sprite_Size (Id, new Vector2 (_speed_Line.sprite.size.thick, height));
        eff.Set__Pivot__Scale__X (Id, _speed_Line.scale.thick);
        Speed_Line__Depth (Id);
        Speed_Line__Alpha (Id);

        float f = mag.camera.cameras[mag.camera._id._default].orthographicSize;
        float f2 = Half (_Screen.width) * f;
        float posX = UnityEngine.Random.Range (mag.player.phy.position.world.x - f2, mag.player.phy.position.world.x + f2);
        // Same edge distance as the horizontal case but using screen height and sprite height,
        // with the sign flipped by Opposite so the line starts behind its travel.
        float posY = mag.player.phy.position.world.y + (Half (_Screen.height) * f + Half (eff.effects[Id].sprite.height)) * Opposite (eff.effects[Id].direction);
        eff.effects[Id].position = new Vector2 (posX, posY);

        float speed = UnityEngine.Random.Range (_speed_Line.speed.min, _speed_Line.speed.max);
        eff.Set__Speed__Y (Id, speed * eff.effects[Id].direction);
    }

    /// <summary>
    /// Same end rules as the horizontal update: leaving the far edge ends at once, while a
    /// disappear condition only ends the line after its fade completes.
    /// </summary>
    public void Speed_Line__Vertical__Update (int Id) {
        eff.Set__Position__Add__Y (Id, TiMe (eff.effects[Id].speed.y));
        if (Term__Speed_Line__Vertical__Update__Outside (Id)) {
            eff.End (Id);
            return;
        }
        if (Term__Speed_Line__Vertical__Update__Disappear (Id) && Term__Speed_Line__Update__Disappear (Id)) {
            eff.End (Id);
            return;
        }
    }

    /// <summary>
    /// The far edge is the player's current y plus the edge distance in the line's direction.
    /// Upward lines end at or above it, and all other lines end at or below it.
    /// </summary>
    bool Term__Speed_Line__Vertical__Update__Outside (int Id) {
        float f = mag.camera.cameras[mag.camera._id._default].orthographicSize;
        float outPosY = mag.player.phy.position.world.y + (Half (_Screen.height) * f + Half (eff.effects[Id].sprite.height)) * eff.effects[Id].direction;
        if (eff.effects[Id].direction == up) {
            if (eff.effects[Id].position.y >= outPosY) {
                return true;
            }
        }
        else {
            if (eff.effects[Id].position.y <= outPosY) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Fall lines persist only in the jump-related states and only while y speed stays at or below
    /// fall_limit. Press-down lines persist only in the press-down state and only while y speed
    /// stays at or below its effect speed limit. Any other type returns false.
    /// </summary>
    bool Term__Speed_Line__Vertical__Update__Disappear (int Id) {
        if (eff.effects[Id].type == _speed_Line.type.vertical.fall) {
            if (mag.character.state.term.standard.Jump (mag.player.state) || mag.character.state.term.standard.action.Hand_In_Hand__Jump (mag.player.state) || mag.character.state.term.standard.action.Hand_In_Hand__Front__Jump__Action (mag.player.state)) {
                if (mag.player.phy.speed.y > mag.character.speed.y.fall_limit) {
                    return true;
                }
            }
            else {
                return true;
            }
        }
        else if (eff.effects[Id].type == _speed_Line.type.vertical.press_Down) {
            if (mag.character.state.term.standard.Press_Down__Down (mag.player.state)) {
                if (mag.player.phy.speed.y > mag.character.state.standard.air._press_Down.down.effect.speed_Limit) {
                    return true;
                }
            }
            else {
                return true;
            }
        }
        return false;
    }

    bool Term__Speed_Line__Vertical__Update__Disappear__Direction (int Id) {
        if (eff.effects[Id].direction == left) {
            if (mag.player.phy.direction != right) {
                return true;
            }
        }
        else {
            if (mag.player.phy.direction != left) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Sets a one-shot splash at a fixed pivot offset with a 5-frame animation. The liquid type
    /// picks white for water or orange for lava, and any other type keeps the default colour.
    /// </summary>
    public void Liquid__Splash__Small (int Id) {
        eff.Set__Offset__Standard (Id);
        eff.Set__Pivot__Position (Id, _liquid__Splash__Small.position);
        eff.Set__Sprite__Name (Id, _liquid__Splash__Small.sprite_Name);
        eff.Set__Sprite__Step__Zero (Id);
        eff._Sprite_Size (Id, _liquid__Splash__Small.sprite.size);
        eff._Sprite_Depth (Id, _Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Step_Max (Id, _liquid__Splash__Small.sprite.step_Max);
        eff.Set__Sprite__Time (Id, _liquid__Splash__Small.sprite.interval);

        if (eff.effects[Id].type == mag.physics._interact.liquid.type.water) {
            eff.Set__Sprite__Color (Id, _Palette.white);
        }
        else if (eff.effects[Id].type == mag.physics._interact.liquid.type.lava) {
            eff.Set__Sprite__Color (Id, _Palette._orange.b._3);
        }
    }

    /// <summary>
    /// Here the liquid type selects a separately coloured sprite instead of tinting; with any other
    /// type no sprite name is set by this method.
    /// </summary>
    public void Liquid__Splash__Middle (int Id) {
        eff.Set__Offset__Standard (Id);
        eff.Set__Pivot__Position (Id, _liquid__Splash__Middle.position);
        if (eff.effects[Id].type == mag.physics._interact.liquid.type.water) {
            eff.Set__Sprite__Name (Id, _liquid__Splash__Middle.sprite_Name.white);
        }
        else if (eff.effects[Id].type == mag.physics._interact.liquid.type.lava) {
            eff.Set__Sprite__Name (Id, _liquid__Splash__Middle.sprite_Name.lava);
        }
        eff._Sprite_Size (Id, _liquid__Splash__Middle.sprite.size);
        eff._Sprite_Depth (Id, _Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Step_Max (Id, _liquid__Splash__Middle.sprite.step_Max);
        eff.Set__Sprite__Time (Id, _liquid__Splash__Middle.sprite.interval);
    }

    /// <summary>
    /// Starts a bubble rising at speed y 10 with a 5-unit hold time, coloured by liquid type like
    /// the splashes.
    /// </summary>
    public void Liquid__Bubble (int Id) {
        eff.Set__Offset__Pivot_Position (Id);
        eff.Set__Sprite__Name (Id, _liquid__Bubble.sprite_Name);
        eff.Set__Sprite__Step__Zero (Id);
        eff._Sprite_Size (Id, _liquid__Bubble.sprite.size);
        eff._Sprite_Depth (Id, _Sprite.depth.effect_Front.front);
        eff.Set__Speed__Y (Id, _liquid__Bubble.speed.y);
        eff.Set__Time (Id, _liquid__Bubble.time);

        if (eff.effects[Id].type == mag.physics._interact.liquid.type.water) {
            eff.Set__Sprite__Color (Id, _Palette.white);
        }
        else if (eff.effects[Id].type == mag.physics._interact.liquid.type.lava) {
            eff.Set__Sprite__Color (Id, _Palette._orange.b._3);
        }
    }

    /// <summary>
    /// step_Second is the sway phase. At 0, speed.x grows by TiMe(5) until it would reach +5, then
    /// clamps there and flips to 1. At 1 it shrinks to -5 and flips back, so a bubble starting at 0
    /// takes one TiMe unit to reach +5 and two to swing to -5.
    /// </summary>
    public void Liquid__Bubble__Update (int Id) {
        if (eff.effects[Id].step_Second == 0) {
            float f = eff.effects[Id].speed.x + TiMe (_liquid__Bubble.speed.x.accelerate);
            if (f < _liquid__Bubble.speed.x.max) {
                eff.Set__Speed__X (Id, f);
            }
            else {
                eff.effects[Id].step_Second ++;
                eff.Set__Speed__X (Id, _liquid__Bubble.speed.x.max);
            }
        }
        else {
            float f = eff.effects[Id].speed.x - TiMe (_liquid__Bubble.speed.x.accelerate);
            if (f > Opposite (_liquid__Bubble.speed.x.max)) {
                eff.Set__Speed__X (Id, f);
            }
            else {
                eff.effects[Id].step_Second --;
                eff.Set__Speed__X (Id, Opposite (_liquid__Bubble.speed.x.max));
            }
        }
        eff.Set__Position__Add (Id, new Vector2 (TiMe (eff.effects[Id].speed.x), TiMe (eff.effects[Id].speed.y)), true);
        // Movement happens before the contact check, so a bubble that rises out of the liquid on
        // this step ends immediately.
        if (! Term__Liquid__Bubble__Update__Contact__Water (Id)) {
            eff.End (Id);
            return;
        }
        // Step 0 is the hold phase timed by the effect's own time; after Term_Timer_Step moves
        // step on, alpha falls by TiMe(1) per step until the bubble ends.
        if (eff.effects[Id].step == 0) {
            Term_Timer_Step (ref eff.effects[Id].step, ref eff.effects[Id].timer, eff.effects[Id].time);
        }
        else {
            if (Term_Timer_Alpha_Down (ref eff.effects[Id]._sprite.alpha, TiMe (_liquid__Bubble.alpha_Speed))) {
                eff.End (Id);
                return;
            }
        }
    }

    /// <summary>
    /// The bubble counts as in liquid if any collider depth layer of the tile under position +
    /// position_Check matches its liquid type. A type that is neither water nor lava always gives
    /// false, so such a bubble ends on its first update.
    /// </summary>
    bool Term__Liquid__Bubble__Update__Contact__Water (int Id) {
        Vector2 pos = mag.converter.Position__World__To__Tile_World (eff.effects[Id].position + _liquid__Bubble.position_Check);
        for (int k = 0; k < _Tile.depth.collider; k ++) {
            // The (int) casts truncate toward zero, which matches flooring only for non-negative
            // tile coordinates.
            int Id2 = mag.tile.tiles[(int) pos.x, (int) pos.y, k].id;
            if (eff.effects[Id].type == mag.physics._interact.liquid.type.water) {
                if (mag.tile.term.Interact__Water (Id2)) {
                    return true;
                }
            }
            else if (eff.effects[Id].type == mag.physics._interact.liquid.type.lava) {
                if (mag.tile.term.Interact__Lava (Id2)) {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Ripples go on the back layer, behind the actors, and are otherwise tinted the same way as
    /// the splashes.
    /// </summary>
    public void Liquid__Ripple (int Id) {
        eff.Set__Offset__Pivot_Position (Id);
        eff.Set__Sprite__Name (Id, _liquid__Ripple.sprite_Name);
        eff._Sprite_Size (Id, _liquid__Ripple.sprite.size);
        eff._Sprite_Depth (Id, _Sprite.depth.effect_Back);
        eff.Set__Sprite__Step_Max (Id, _liquid__Ripple.sprite.step_Max);
        eff.Set__Sprite__Time (Id, _liquid__Ripple.sprite.interval);

        if (eff.effects[Id].type == mag.physics._interact.liquid.type.water) {
            eff.Set__Sprite__Color (Id, _Palette.white);
        }
        else if (eff.effects[Id].type == mag.physics._interact.liquid.type.lava) {
            eff.Set__Sprite__Color (Id, _Palette._orange.b._3);
        }
    }

    public void Move_Smoke (int Id) {
        eff.Set__Offset__Pivot_Position (Id);
        eff.Set__Sprite__Name (Id, _move_Smoke.sprite_Name);
        eff._Sprite_Size (Id, _move_Smoke.sprite.size);
        eff._Sprite_Depth (Id, _Sprite.depth.effect_Back);
        eff.Set__Sprite__Step_Max (Id, _move_Smoke.sprite.step_Max);
        eff.Set__Sprite__Time (Id, _move_Smoke.sprite.interval);
    }

    /// <summary>
    /// Plays frames while step is at or below step_Max, so the step runs one past the last frame
    /// before fading starts, then drops alpha by TiMe(4) until the effect ends.
    /// </summary>
    public void Move_Smoke__Update (int Id) {
        if (eff.effects[Id]._sprite.step <= eff.effects[Id]._sprite.step_Max) {
            Term_Timer_Step (ref eff.effects[Id]._sprite.step, ref eff.effects[Id]._sprite.timer, eff.effects[Id]._sprite.time);
        }
        else {
            if (Term_Timer_Alpha_Down (ref eff.effects[Id]._sprite.alpha, TiMe (_move_Smoke.sprite.alpha_Speed))) {
                eff.End (Id);
                return;
            }
        }
    }

    /// <summary>
    /// Frames are only redrawn while in range, so during the fade the last frame stays on screen
    /// while alpha keeps updating.
    /// </summary>
    public void Move_Smoke__Refresh (int Id) {
        if (eff.effects[Id]._sprite.step <= eff.effects[Id]._sprite.step_Max) {
            Sprite_Refresh (ref eff.effects[Id].sprite, eff.effects[Id].sprite_Name, eff.effects[Id]._sprite.step);
        }
        eff._Sprite_Alpha (Id);
    }

    /// <summary>
    /// Brake smoke starts half transparent at alpha 0.5 and sits in front of the actors.
    /// </summary>
    public void Brake_Smoke (int Id) {
        eff.Set__Offset (Id, _brake_Smoke.offset);
        eff.Set__Pivot__Position (Id, _brake_Smoke.position);
        eff.Set__Sprite__Name (Id, _brake_Smoke.sprite_Name);
        eff._Sprite_Size (Id, _brake_Smoke.sprite.size);
        eff._Sprite_Depth (Id, _Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Step_Max (Id, _brake_Smoke.sprite.step_Max);
        eff.Set__Sprite__Time (Id, _brake_Smoke.sprite.interval);
        eff.Set__Sprite__Alpha (Id, _brake_Smoke.alpha, false);
    }

    public void Brake_Smoke__Update (int Id) {
        if (eff.effects[Id]._sprite.step <= eff.effects[Id]._sprite.step_Max) {
            Term_Timer_Step (ref eff.effects[Id]._sprite.step, ref eff.effects[Id]._sprite.timer, eff.effects[Id]._sprite.time);
        }
        else {
            // Scaling the fade by the starting alpha makes its length fixed: 0.5 loses 0.5 × 4 per
            // TiMe unit, reaching zero after a quarter unit.
            if (Term_Timer_Alpha_Down (ref eff.effects[Id]._sprite.alpha, _brake_Smoke.alpha * TiMe (_brake_Smoke.alpha_Speed))) {
                eff.End (Id);
                return;
            }
        }
    }

    /// <summary>
    /// Rebuilds the colour from its current RGB with the live alpha so the fade is visible; the
    /// frame stops advancing once the animation has finished.
    /// </summary>
    public void Brake_Smoke__Refresh (int Id) {
        if (eff.effects[Id]._sprite.step <= eff.effects[Id]._sprite.step_Max) {
            Sprite_Refresh (ref eff.effects[Id].sprite, eff.effects[Id].sprite_Name, eff.effects[Id]._sprite.step);
        }
        eff._Sprite_Color (Id, new Color (eff.effects[Id]._sprite.color.r, eff.effects[Id]._sprite.color.g, eff.effects[Id]._sprite.color.b, eff.effects[Id]._sprite.alpha));
    }

    /// <summary>
    /// Only configures the hit; its animation and end are driven outside this class.
    /// </summary>
    public void Press_Down__Hit (int Id) {
        eff.Set__Offset (Id, _press_Down__Hit.offset);
        eff.Set__Pivot__Position (Id, _press_Down__Hit.position);
        eff.Set__Sprite__Name (Id, _press_Down__Hit.sprite_Name);
        eff._Sprite_Size (Id, _press_Down__Hit.sprite.size);
        eff._Sprite_Depth (Id, _Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Step_Max (Id, _press_Down__Hit.sprite.step_Max);
        eff.Set__Sprite__Time (Id, _press_Down__Hit.sprite.interval);
        eff.Set__Sprite__Alpha (Id, _press_Down__Hit.alpha, false);
    }

    /// <summary>
    /// Set__Pivot__Direction flips the smoke with the effect's direction, and the colour is set
    /// here so the first drawn frame already carries alpha 1.
    /// </summary>
    public void Press_Down__Smoke (int Id) {
        eff.Set__Offset (Id, _press_Down__Smoke.offset);
        eff.Set__Pivot__Position (Id, _press_Down__Smoke.position);
        eff.Set__Pivot__Direction (Id);
        eff.Set__Sprite__Name (Id, _press_Down__Smoke.sprite_Name);
        eff._Sprite_Size (Id, _press_Down__Smoke.sprite.size);
        eff._Sprite_Depth (Id, _Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Step_Max (Id, _press_Down__Smoke.sprite.step_Max);
        eff.Set__Sprite__Time (Id, _press_Down__Smoke.sprite.interval);
        eff.Set__Sprite__Alpha (Id, _press_Down__Smoke.alpha, false);
        eff._Sprite_Color (Id, new Color (eff.effects[Id]._sprite.color.r, eff.effects[Id]._sprite.color.g, eff.effects[Id]._sprite.color.b, _press_Down__Smoke.alpha));
    }

    public void Press_Down__Smoke__Update (int Id) {
        if (eff.effects[Id]._sprite.step <= eff.effects[Id]._sprite.step_Max) {
            Term_Timer_Step (ref eff.effects[Id]._sprite.step, ref eff.effects[Id]._sprite.timer, eff.effects[Id]._sprite.time);
        }
        else {
            // From alpha 1 with alpha_Speed 2 the smoke loses TiMe(2) per step, so it fades out
            // over half a TiMe unit after the animation ends.
            if (Term_Timer_Alpha_Down (ref eff.effects[Id]._sprite.alpha, _press_Down__Smoke.alpha * TiMe (_press_Down__Smoke.alpha_Speed))) {
                eff.End (Id);
                return;
            }
        }
    }

    /// <summary>
    /// Same redraw rule as Brake_Smoke__Refresh: frames only while in range, alpha always.
    /// </summary>
    public void Press_Down__Smoke__Refresh (int Id) {
        if (eff.effects[Id]._sprite.step <= eff.effects[Id]._sprite.step_Max) {
            Sprite_Refresh (ref eff.effects[Id].sprite, eff.effects[Id].sprite_Name, eff.effects[Id]._sprite.step);
        }
        eff._Sprite_Color (Id, new Color (eff.effects[Id]._sprite.color.r, eff.effects[Id]._sprite.color.g, eff.effects[Id]._sprite.color.b, eff.effects[Id]._sprite.alpha));
    }

    /// <summary>
    /// The standard and charged puffs share all setup except the frame count; Set__Sprite__Step_Max
    /// must come after Fart__Common.
    /// </summary>
    public void Fart__Standard (int Id) {
        Fart__Common (Id);
        eff.Set__Sprite__Step_Max (Id, _fart.sprite.step_Max.standard);
    }

    public void Fart__Charge (int Id) {
        Fart__Common (Id);
        eff.Set__Sprite__Step_Max (Id, _fart.sprite.step_Max.charge);
    }

    /// <summary>
    /// The pivot x is -7 times direction, so the puff is placed behind the character for either
    /// facing before the sprite is flipped to match.
    /// </summary>
    void Fart__Common (int Id) {
        eff.Set__Offset__Standard (Id);
        float posX = _fart.position.x * eff.effects[Id].direction;
        eff.Set__Pivot__Position (Id, new Vector2 (posX, _fart.position.y));
        eff.Set__Pivot__Direction (Id);
        eff.Set__Sprite__Name (Id, _fart.sprite_Name);
        eff._Sprite_Size (Id, _fart.sprite.size);
        eff._Sprite_Depth (Id, _Sprite.depth.effect_Front.front);
        eff.Set__Sprite__Time (Id, _fart.sprite.interval);
    }

    /// <summary>
    /// Three phases in step. Phase 0 advances frames and moves on once the sprite step reaches
    /// step_Max. Phase 1 holds the final frame for _fart.time (0.5) through the effect timer. Phase
    /// 2 fades alpha by TiMe(2) and ends the effect.
    /// </summary>
    public void Fart__Update (int Id) {
        if (eff.effects[Id].step == 0) {
            if (Term_Timer_Step (ref eff.effects[Id]._sprite.step, ref eff.effects[Id]._sprite.timer, eff.effects[Id]._sprite.time)) {
                if (eff.effects[Id]._sprite.step >= eff.effects[Id]._sprite.step_Max) {
                    eff.effects[Id].step ++;
                }
            }
        }
        else if (eff.effects[Id].step == 1) {
            Term_Timer_Step (ref eff.effects[Id].step, ref eff.effects[Id].timer, _fart.time);
        }
        else if (eff.effects[Id].step == 2) {
            if (Term_Timer_Alpha_Down (ref eff.effects[Id]._sprite.alpha, TiMe (_fart.alpha_Speed))) {
                eff.End (Id);
                return;
            }
        }
    }

    /// <summary>
    /// True when Id equals either fart id in eff._id.
    /// </summary>
    public bool Term__Fart (int Id) {
        if (Id == eff._id.fart.standard || Id == eff._id.fart.charge) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// A one-pixel lava spark rising at speed y 20. It holds for 0.75 units, and its two-step
    /// sprite cycle is used only as a colour flicker timer. The initial orange matches the colour
    /// chosen at step 0.
    /// </summary>
    public void Lava (int Id) {
        eff.Set__Offset__Pivot_Position (Id);
        eff.Set__Sprite__Name (Id, _lava.sprite_Name);
        eff._Sprite_Size (Id, _lava.sprite.size);
        eff._Sprite_Depth (Id, _Sprite.depth.effect_Front.front);
        eff.Set__Speed__Y (Id, _lava.speed.y);
        eff.Set__Time (Id, _lava.time);
        eff.Set__Sprite__Alpha (Id, _lava.alpha, false);
        eff.Set__Sprite__Step__Zero (Id);
        eff.Set__Sprite__Step_Max (Id, 1);
        eff.Set__Sprite__Timer__Zero (Id);
        eff.Set__Sprite__Time (Id, _lava.sprite._color.time);
        eff.Set__Sprite__Color (Id, _Palette._orange.b._3);
    }

    /// <summary>
    /// Rises first and ends if the spark has left lava. Then step 0 holds for the effect time and
    /// later steps fade. From 0.75 with alpha_Speed 1 the loss is 0.75 × TiMe(1), so the fade lasts
    /// one TiMe unit.
    /// </summary>
    public void Lava__Update (int Id) {
        eff.Set__Position__Add__Y (Id, TiMe (eff.effects[Id].speed.y));
        if (! Term__Lava__Update__Contact__Lava (Id)) {
            eff.End (Id);
            return;
        }
        if (eff.effects[Id].step == 0) {
            Term_Timer_Step (ref eff.effects[Id].step, ref eff.effects[Id].timer, eff.effects[Id].time);
        }
        else {
            if (Term_Timer_Alpha_Down (ref eff.effects[Id]._sprite.alpha, _lava.alpha * TiMe (_lava.alpha_Speed))) {
                eff.End (Id);
                return;
            }
        }
        // The looped step toggles 0 and 1 every 0.1 units; colour is only rewritten when the loop
        // ticks, and it takes the current alpha so the flicker does not undo the fade.
        if (Term_Timer_Step_Loop (ref eff.effects[Id]._sprite.step, 0, eff.effects[Id]._sprite.step_Max, ref eff.effects[Id]._sprite.timer, eff.effects[Id]._sprite.time)) {
            if (eff.effects[Id]._sprite.step == 0) {
                eff._Sprite_Color (Id, new Color (_Palette._orange.b._3.r, _Palette._orange.b._3.g, _Palette._orange.b._3.b, eff.effects[Id]._sprite.alpha));
            }
            else {
                eff._Sprite_Color (Id, new Color (_Palette._yellow._3.r, _Palette._yellow._3.g, _Palette._yellow._3.b, eff.effects[Id]._sprite.alpha));
            }
        }
    }

    /// <summary>
    /// Same tile lookup as the bubble check but with a 0.5 offset and lava only, so a spark ends
    /// once the tile just above it holds no lava in any collider layer.
    /// </summary>
    bool Term__Lava__Update__Contact__Lava (int Id) {
        Vector2 pos = mag.converter.Position__World__To__Tile_World (eff.effects[Id].position + _lava.position_Check);
        for (int k = 0; k < _Tile.depth.collider; k ++) {
            int Id2 = mag.tile.tiles[(int) pos.x, (int) pos.y, k].id;
            if (mag.tile.term.Interact__Lava (Id2)) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Always draws frame 0, because the step cycle only drives colour, and reapplies colour with
    /// the live alpha and the sprite's stored angle each refresh.
    /// </summary>
    public void Lava__Update__Refresh (int Id) {
        eff._Sprite_Refresh (Id, 0);
        eff._Sprite_Color (Id, new Color (eff.effects[Id]._sprite.color.r, eff.effects[Id]._sprite.color.g, eff.effects[Id]._sprite.color.b, eff.effects[Id]._sprite.alpha));
        eff.Set__Pivot__Angle (Id, eff.effects[Id]._sprite.angle);
    }
}
