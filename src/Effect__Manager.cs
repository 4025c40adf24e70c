/*
 * Runs a pool of reusable visual effects: each slot pairs an instantiated prefab with state for
 * timing, motion and sprite, and is identified by its index in effects. Callers start an effect
 * through one of the Set overloads, which claim a free slot, reset it, store the arguments and
 * pass the slot to the setup routine chosen by effect id in Set__Id. Each frame _Update runs the
 * per-id logic, shows or hides each active slot depending on the camera, and refreshes its sprite.
 * End frees a slot and lowers active_Id_Max, which bounds every scan. The Interact methods find
 * live bubbles, air-kiss hearts or debris hit by a point, a rectangle or a swept movement, and
 * react to them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the effect pool with its sub-handlers (_tile, _movement, _action, _instrument, _handheld,
/// _background, _other), which receive slot indices from here and work on them through the public
/// setters below. Init must run before any Set call or _Update, because it assigns the ids and
/// builds the initial pool.
/// </summary>
public class Effect__Manager : MyBehaviour {
    public Manager mag;

    public Effect__Type__Tile _tile;
    public Effect__Type__Movement _movement;
    public Effect__Type__Action _action;
    public Effect__Type__Instrument _instrument;
    public Effect__Type__Handheld _handheld;
    public Effect__Type__Background _background;
    public Effect__Type__Other _other;

    public _Id _id = new _Id();
    /// <summary>
    /// Every int here is an effect id. Init__Id fills them at startup, so until then they all share
    /// the default value 0.
    /// </summary>
    public class _Id {
        public class Tile {
            public int add, remove;
        }

        public class Speed_Line {
            public int horizontal, vertical;
        }

        public class Liquid {
            public int splash_Small, splash_Middle, bubble, ripple, lava;
        }

        public class Press_Down {
            public int hit, smoke;
        }

        public class Fart {
            public int standard, charge;
        }

        public class Air_Kiss {
            public int heart, hit, _break;
        }

        public class Instrument {
            public int musical_Note, drum_Kit, temple_Block, taiko;
        }

        public class Sneeze {
            public int side, front;
        }

        public class Broom {
            public int sweep, star;
        }

        public class Whistle {
            public int side, front;
        }

        public class Hit {
            public int spark;
        }

        public class Bubble {
            public class _Color {
                public int yellow, green, blue, pink, white;
            }

            public _Color
                size_1 = new _Color(),
                size_2 = new _Color(),
                size_3 = new _Color();
        }

        public class Background {
            public int rain, snow, leaf, sakura, glow;
        }

        public int
            debris, explode,
            move_Smoke, brake_Smoke,
            eat, clink, heart,
            hand_In_Hand__Join, clapping, slap,
            rock_Paper_Scissors,
            watering, gun_Shoot,
            raindrop, sharp;

        public Tile tile = new Tile();
        public Speed_Line speed_Line = new Speed_Line();
        public Liquid liquid = new Liquid();
        public Press_Down press_Down = new Press_Down();
        public Fart fart = new Fart();
        public Air_Kiss air_Kiss = new Air_Kiss();
        public Instrument instrument = new Instrument();
        public Sneeze sneeze = new Sneeze();
        public Broom broom = new Broom();
        public Whistle whistle = new Whistle();
        public Hit hit = new Hit();
        public Bubble bubble = new Bubble();
        public Background background = new Background();

        /// <summary>
        /// Filled by the last Order call in Init__Id, after every real effect id.
        /// </summary>
        public int number;
    }

    public Temp temp = new Temp();
    public class Temp {
        public List<Rect> rects = new List<Rect>();
    }

    public _Init _init = new _Init();
    public class _Init {
        /// <summary>
        /// Number of slots built at startup. It is also the size that Update__Recover trims the
        /// pool back down to.
        /// </summary>
        public readonly int effect_Number = 20;
    }

    public _Common _common = new _Common();
    public class _Common {
        /// <summary>
        /// Default offset that Set__Offset__Standard and Set__Offset__Pivot_Position store. _Update
        /// passes the offset to the camera visibility test.
        /// </summary>
        public readonly int offset = 1;
        public readonly Vector2 position = Vector2.zero;
    }

    //Effect
    public GameObject root;
    public GameObject prefab;

    /// <summary>
    /// Slot pool indexed by list id. An index stays fixed while its slot is in use, and Remove only
    /// takes entries off the end, above active_Id_Max.
    /// </summary>
    public List<Effect> effects = new List<Effect>();
    /// <summary>
    /// One pooled slot. Set__Init resets only the fields it lists on each reuse, so position,
    /// effect_Id, parent, offset, sprite_Name, size and anim keep their values from the slot's
    /// previous use until a caller overwrites them.
    /// </summary>
    public class Effect {
        public GameObject root;
        public Effect__Prefab cls;
        /// <summary>
        /// Pivot object taken from the prefab component. The Set__Pivot setters, the angle set by
        /// Update__Refresh__Standard and Set__Pivot__Direction all act on this object, not on root.
        /// </summary>
        public GameObject obj;
        public UISprite sprite;

        public bool active;
        public int effect_Id, type;
        public string parent;
        public Vector2 position;
        /// <summary>
        /// offset is the value given to the camera's display test. direction is the value used as
        /// the pivot's x scale by Set__Pivot__Direction.
        /// </summary>
        public int offset, direction;
        /// <summary>
        /// Generic counters left to each effect type. Update__Logic__Time ends an effect once
        /// Term_Timer reports that timer has reached time.
        /// </summary>
        public int step, step_Second;
        public float timer, time;
        public Vector2 size;

        /// <summary>
        /// Base sprite name. Update__Refresh__Standard draws it with _sprite.step, and
        /// Set__Sprite__Name__Add extends it.
        /// </summary>
        public string sprite_Name;

        //Curve
        public AnimationCurve anim;

        //Move
        public Move move = new Move();
        public class Move {
            public float angle, speed;
        }

        //Speed
        public Speed speed = new Speed();
        public class Speed {
            public float x, y;

            public Accelerate accelerate = new Accelerate();
            public class Accelerate {
                public float x, y;
            }
        }

        //Sprite
        public _Sprite _sprite = new _Sprite();
        /// <summary>
        /// Frame animation state. step and step_Max both start at 1 on reuse, and the default logic
        /// ends the effect once step passes step_Max. alpha is combined with color when the sprite
        /// is refreshed.
        /// </summary>
        public class _Sprite {
            public int step, step_Max;
            public float timer, time;

            public Color color;
            public float alpha, alpha_Speed;

            public float angle;

            public float rotate;
        }
    }

    /// <summary>
    /// Highest list index that may be active, or -1 when none is. Every scan runs from 0 up to this
    /// value. Set__Init adds a slot when needed, so the value stays below effects.Count.
    /// </summary>
    [NonSerialized]
    public int active_Id_Max;

    /// <summary>
    /// Ids must exist before parameters and the sub-handlers initialise. _action and _other are not
    /// initialised here.
    /// </summary>
    public void Init() {
        Init__Id();
        Init__Parameter();

        _tile.Init();
        _movement.Init();
        _instrument.Init();
        _handheld.Init();
        _background.Init();
    }

    /// <summary>
    /// Passes one shared counter, starting at -1, through every Order call in this sequence, so the
    /// sequence decides which value each id gets. Inserting or moving a line changes every id after
    /// it, and id numbers are what Receive and the Set callers carry.
    /// </summary>
    void Init__Id() {
        int call = -1;

        Order(ref call, ref _id.tile.add);
        Order(ref call, ref _id.tile.remove);
        Order(ref call, ref _id.debris);
        Order(ref call, ref _id.explode);

        Order(ref call, ref _id.speed_Line.horizontal);
        Order(ref call, ref _id.speed_Line.vertical);
        Order(ref call, ref _id.liquid.splash_Small);
        Order(ref call, ref _id.liquid.splash_Middle);
        Order(ref call, ref _id.liquid.bubble);
        Order(ref call, ref _id.liquid.ripple);
        Order(ref call, ref _id.liquid.lava);
        Order(ref call, ref _id.move_Smoke);
        Order(ref call, ref _id.brake_Smoke);
        Order(ref call, ref _id.press_Down.hit);
        Order(ref call, ref _id.press_Down.smoke);
        Order(ref call, ref _id.fart.standard);
        Order(ref call, ref _id.fart.charge);

        Order(ref call, ref _id.eat);
        Order(ref call, ref _id.clink);
        Order(ref call, ref _id.heart);
        Order(ref call, ref _id.air_Kiss.heart);
        Order(ref call, ref _id.air_Kiss.hit);
        Order(ref call, ref _id.air_Kiss._break);
        Order(ref call, ref _id.hand_In_Hand__Join);
        Order(ref call, ref _id.clapping);
        Order(ref call, ref _id.slap);
        Order(ref call, ref _id.rock_Paper_Scissors);
        Order(ref call, ref _id.instrument.musical_Note);
        Order(ref call, ref _id.instrument.drum_Kit);
        Order(ref call, ref _id.instrument.temple_Block);
        Order(ref call, ref _id.instrument.taiko);
        Order(ref call, ref _id.sneeze.side);
        Order(ref call, ref _id.sneeze.front);
        Order(ref call, ref _id.broom.sweep);
        Order(ref call, ref _id.broom.star);
        Order(ref call, ref _id.watering);
        Order(ref call, ref _id.whistle.side);
        Order(ref call, ref _id.whistle.front);
        Order(ref call, ref _id.hit.spark);
        Order(ref call, ref _id.gun_Shoot);

        Order(ref call, ref _id.bubble.size_1.yellow);
        Order(ref call, ref _id.bubble.size_1.green);
        Order(ref call, ref _id.bubble.size_1.blue);
        Order(ref call, ref _id.bubble.size_1.pink);
        Order(ref call, ref _id.bubble.size_1.white);
        Order(ref call, ref _id.bubble.size_2.yellow);
        Order(ref call, ref _id.bubble.size_2.green);
        Order(ref call, ref _id.bubble.size_2.blue);
        Order(ref call, ref _id.bubble.size_2.pink);
        Order(ref call, ref _id.bubble.size_2.white);
        Order(ref call, ref _id.bubble.size_3.yellow);
        Order(ref call, ref _id.bubble.size_3.green);
        Order(ref call, ref _id.bubble.size_3.blue);
        Order(ref call, ref _id.bubble.size_3.pink);
        Order(ref call, ref _id.bubble.size_3.white);

        Order(ref call, ref _id.background.rain);
        Order(ref call, ref _id.background.snow);
        Order(ref call, ref _id.background.leaf);
        Order(ref call, ref _id.background.sakura);
        Order(ref call, ref _id.background.glow);

        Order(ref call, ref _id.raindrop);
        Order(ref call, ref _id.sharp);

        Order(ref call, ref _id.number);
    }

    /// <summary>
    /// Marks the pool empty, activates the container, then builds effect_Number slots. Each slot
    /// starts inactive and hidden.
    /// </summary>
    void Init__Parameter() {
        Set(ref active_Id_Max, -1);

        True(root);

        for (int i = 0; i < _init.effect_Number; i++) {
            Add();
        }
    }

    /// <summary>
    /// Like the plain _Set, but also hands the chosen list index back through List_Id, so the
    /// caller can keep adjusting this instance later.
    /// </summary>
    public void _Set(ref int List_Id, int Effect_Id, Vector2 Position, int Direction = 0) {
        int Id = -1;
        Set__List_Id__Other(ref Id, ref List_Id);

        Set(ref effects[Id].effect_Id, Effect_Id);
        Set(ref effects[Id].position, Position);
        Set(ref effects[Id].direction, Direction);

        Set__Id(Effect_Id, Id);
    }

    /// <summary>
    /// Default way to start an effect. Type stays 0, and direction defaults to 0 unless given. The
    /// stored fields must be set before Set__Id, because the setup routine reads them from the
    /// slot.
    /// </summary>
    public void _Set(int Effect_Id, Vector2 Position, int Direction = 0) {
        int List_Id = -1;
        Set_(ref List_Id);


        Set(ref effects[List_Id].effect_Id, Effect_Id);
        Set(ref effects[List_Id].position, Position);
        Set(ref effects[List_Id].direction, Direction);

        Set__Id(Effect_Id, List_Id);
    }

    /// <summary>
    /// Each Set variant follows the same order: claim and reset a slot, store position and the
    /// extra arguments, then dispatch setup by id.
    /// </summary>
    public void Set__Type(int Effect_Id, Vector2 Position, int Type, int Direction = 0) {
        int Id = -1;
        Set_(ref Id);

        Set(ref effects[Id].effect_Id, Effect_Id);
        Set(ref effects[Id].position, Position);
        Set(ref effects[Id].type, Type);
        Set(ref effects[Id].direction, Direction);

        Set__Id(Effect_Id, Id);
    }

    public void Set__Parent(int Effect_Id, Vector2 Position, string Parent, int Direction = 0) {
        int Id = -1;
        Set_(ref Id);

        Set(ref effects[Id].effect_Id, Effect_Id);
        Set(ref effects[Id].position, Position);
        Set(ref effects[Id].parent, Parent);
        Set(ref effects[Id].direction, Direction);

        Set__Id(Effect_Id, Id);
    }

    public void Set__Color(int Effect_Id, Vector2 Position, Color _Color) {
        int Id = -1;
        Set_(ref Id);

        Set(ref effects[Id].effect_Id, Effect_Id);
        Set(ref effects[Id].position, Position);
        Set(ref effects[Id]._sprite.color, _Color);

        Set__Id(Effect_Id, Id);
    }

    public void Set__Color(int Effect_Id, Vector2 Position, float Color_R, float Color_G, float Color_B) {
        int Id = -1;
        Set_(ref Id);

        Set(ref effects[Id].effect_Id, Effect_Id);
        Set(ref effects[Id].position, Position);
        Set(ref effects[Id]._sprite.color, new Color(Color_R, Color_G, Color_B));

        Set__Id(Effect_Id, Id);
    }

    public void Set__Type__Color(int Effect_Id, Vector2 Position, int Type, Color _Color, int Direction = 0) {
        int Id = -1;
        Set_(ref Id);

        Set(ref effects[Id].effect_Id, Effect_Id);
        Set(ref effects[Id].position, Position);
        Set(ref effects[Id].direction, Direction);

        Set(ref effects[Id].type, Type);
        Set(ref effects[Id]._sprite.color, _Color);

        Set__Id(Effect_Id, Id);
    }

    public void Set__Type__Color(int Effect_Id, Vector2 Position, int Type, float Color_R, float Color_G, float Color_B, int Direction = 0) {
        int Id = -1;
        Set_(ref Id);

        Set(ref effects[Id].effect_Id, Effect_Id);
        Set(ref effects[Id].position, Position);
        Set(ref effects[Id].direction, Direction);

        Set(ref effects[Id].type, Type);
        Set(ref effects[Id]._sprite.color, new Color(Color_R, Color_G, Color_B));

        Set__Id(Effect_Id, Id);
    }

    /// <summary>
    /// Colour components default to 1, so leaving them out gives white, the same as the reset
    /// colour.
    /// </summary>
    public void Set__Move__Color(
      int Effect_Id, Vector2 Position,
      float Move_Angle, float Move_Speed,
      float Color_R = 1f, float Color_G = 1f, float Color_B = 1f) {
        int Id = -1;
        Set_(ref Id);

        Set(ref effects[Id].effect_Id, Effect_Id);
        Set(ref effects[Id].position, Position);

        Set(ref effects[Id].move.angle, Move_Angle);
        Set(ref effects[Id].move.speed, Move_Speed);

        Set(ref effects[Id]._sprite.color, new Color(Color_R, Color_G, Color_B));

        Set__Id(Effect_Id, Id);
    }

    /// <summary>
    /// Picks a slot and resets it. The slot index comes back through List_Id.
    /// </summary>
    void Set_(ref int List_Id) {
        Set__List_Id(ref List_Id);
        Set__Init(List_Id);
    }

    /// <summary>
    /// Reuses the lowest inactive slot at or below active_Id_Max, otherwise grows the range by one.
    /// With active_Id_Max 2 and slot 1 free, slot 1 is used. With slots 0 to 2 all busy,
    /// active_Id_Max becomes 3 and slot 3 is used.
    /// </summary>
    void Set__List_Id(ref int List_Id) {
        if (active_Id_Max >= 0) {
            for (int i = 0; i <= active_Id_Max; i++) {
                // The Count check keeps the scan from reading past the end of the list.
                if (i < effects.Count && effects[i].active == false) {
                    Set(ref List_Id, i);
                    break;
                }
            }

            // Relies on the caller passing -1, so an unchanged value means no free slot was found.
            if (List_Id == -1) {
                active_Id_Max++;
                Set(ref List_Id, active_Id_Max);
            }
        } else {
            // Empty pool: restart the range at slot 0.
            Zero(ref active_Id_Max);
            Set(ref List_Id, active_Id_Max);
        }
    }

    /// <summary>
    /// A slot index can be at most effects.Count, so adding one entry is enough to make it valid.
    /// </summary>
    void Set__Init(int List_Id) {
        if (List_Id >= effects.Count) {
            Add();
        }

        //Init
        ScaleOne(effects[List_Id].root);
        AngleZero(effects[List_Id].obj);
        ScaleOne(effects[List_Id].obj);
        Sprite_Color(ref effects[List_Id].sprite, _Palette.white);

        // Sets active before the setup routine runs, so anything it calls already sees the slot as
        // live.
        True(ref effects[List_Id].active);

        Zero(ref effects[List_Id].type);
        Zero(ref effects[List_Id].direction);

        Zero(ref effects[List_Id].step);
        Zero(ref effects[List_Id].step_Second);

        Zero(ref effects[List_Id].timer);
        Zero(ref effects[List_Id].time);

        Zero(ref effects[List_Id].move.angle);
        Zero(ref effects[List_Id].move.speed);

        Zero(ref effects[List_Id].speed.x);
        Zero(ref effects[List_Id].speed.y);
        Zero(ref effects[List_Id].speed.accelerate.x);
        Zero(ref effects[List_Id].speed.accelerate.y);

        //Sprite
        One(ref effects[List_Id]._sprite.step);
        One(ref effects[List_Id]._sprite.step_Max);
        Zero(ref effects[List_Id]._sprite.timer);
        Zero(ref effects[List_Id]._sprite.time);

        Set(ref effects[List_Id]._sprite.color, _Palette.white);
        One(ref effects[List_Id]._sprite.alpha);
        Zero(ref effects[List_Id]._sprite.alpha_Speed);

        Zero(ref effects[List_Id]._sprite.angle);

        Zero(ref effects[List_Id]._sprite.rotate);
    }

    /// <summary>
    /// Copies the chosen index to the caller's variable before the reset. Only the index is copied,
    /// so the order has no effect on the result.
    /// </summary>
    void Set__List_Id__Other(ref int List_Id, ref int List_Id__Other) {
        Set__List_Id(ref List_Id);
        Set(ref List_Id__Other, List_Id);

        Set__Init(List_Id);
    }

    /// <summary>
    /// Runs the one-time setup for a freshly claimed slot. Tile ids, debris and explode return
    /// early. The rest go through one else-if chain grouped by sub-handler. An id that matches
    /// nothing leaves the slot active with only the stored fields and the reset values.
    /// </summary>
    void Set__Id(int Effect_Id, int Id) {
        if (_tile.Term__Tile(Effect_Id) == true) {
            _tile.Tile_Set(Id);
            return;
        }

        if (Effect_Id == _id.debris) {
            _tile.Debris(Id);
            return;
        }

        if (Effect_Id == _id.explode) {
            _tile.Explode(Id);
            return;
        }


        //Movement
        if (Effect_Id == _id.speed_Line.horizontal) {
            _movement.Speed_Line__Horizontal(Id);
        } else if (Effect_Id == _id.speed_Line.vertical) {
            _movement.Speed_Line__Vertical(Id);
        } else if (Effect_Id == _id.liquid.splash_Small) {
            _movement.Liquid__Splash__Small(Id);
        } else if (Effect_Id == _id.liquid.splash_Middle) {
            _movement.Liquid__Splash__Middle(Id);
        } else if (Effect_Id == _id.liquid.bubble) {
            _movement.Liquid__Bubble(Id);
        } else if (Effect_Id == _id.liquid.ripple) {
            _movement.Liquid__Ripple(Id);
        } else if (Effect_Id == _id.liquid.lava) {
            _movement.Lava(Id);
        } else if (Effect_Id == _id.move_Smoke) {
            _movement.Move_Smoke(Id);
        } else if (Effect_Id == _id.brake_Smoke) {
            _movement.Brake_Smoke(Id);
        } else if (Effect_Id == _id.press_Down.hit) {
            _movement.Press_Down__Hit(Id);
        } else if (Effect_Id == _id.press_Down.smoke) {
            _movement.Press_Down__Smoke(Id);
        } else if (Effect_Id == _id.fart.standard) {
            _movement.Fart__Standard(Id);
        } else if (Effect_Id == _id.fart.charge) {
            _movement.Fart__Charge(Id);
        }

        //Action
        else if (Effect_Id == _id.eat) {
            _action.Eat(Id);
        } else if (Effect_Id == _id.clink) {
            _action.Clink(Id);
        } else if (Effect_Id == _id.heart) {
            _action.Heart(Id);
        } else if (Effect_Id == _id.air_Kiss.heart) {
            _action.Air_Kiss__Heart(Id);
        } else if (Effect_Id == _id.air_Kiss.hit) {
            _action.Air_Kiss__Hit(Id);
        } else if (Effect_Id == _id.air_Kiss._break) {
            _action.Air_Kiss__Break(Id);
        } else if (Effect_Id == _id.hand_In_Hand__Join) {
            _action.Hand_In_Hand__Join(Id);
        } else if (Effect_Id == _id.clapping) {
            _action.Clapping(Id);
        } else if (Effect_Id == _id.slap) {
            _action.Slap(Id);
        } else if (Effect_Id == _id.rock_Paper_Scissors) {
            _action.Rock_Paper_Scissors(Id);
        }
        //Instrument
        else if (Effect_Id == _id.instrument.musical_Note) {
            _instrument.Musical_Note(Id);
        } else if (Effect_Id == _id.instrument.drum_Kit) {
            _instrument.Drum_Kit(Id);
        } else if (Effect_Id == _id.instrument.temple_Block) {
            _instrument.Temple_Block(Id);
        } else if (Effect_Id == _id.instrument.taiko) {
            _instrument.Taiko(Id);
        }
        //Handheld
        else if (Effect_Id == _id.sneeze.side) {
            _handheld.Sneeze__Side(Id);
        } else if (Effect_Id == _id.sneeze.front) {
            _handheld.Sneeze__Front(Id);
        } else if (Effect_Id == _id.broom.sweep) {
            _handheld.Broom__Sweep(Id);
        } else if (Effect_Id == _id.broom.star) {
            _handheld.Broom__Star(Id);
        } else if (Effect_Id == _id.watering) {
            _handheld.Watering(Id);
        } else if (Effect_Id == _id.whistle.side) {
            _handheld.Whistle__Side(Id);
        } else if (Effect_Id == _id.whistle.front) {
            _handheld.Whistle__Front(Id);
        } else if (Effect_Id == _id.hit.spark) {
            _handheld.Hit_Spark(Id);
        } else if (Effect_Id == _id.gun_Shoot) {
            _handheld.Gun_Shoot(Id);
        } else if (_handheld.Term__Bubble(Effect_Id) == true) {
            _handheld.Bubble(Id);
        }
        //Background
        else if (Effect_Id == _id.background.rain) {
            _background.Rain(Id);
        } else if (Effect_Id == _id.background.snow) {
            _background.Snow(Id);
        } else if (Effect_Id == _id.background.leaf) {
            _background.Leaf(Id);
        } else if (Effect_Id == _id.background.sakura) {
            _background.Sakura(Id);
        } else if (Effect_Id == _id.background.glow) {
            _background.Glow(Id);
        }
        //Other
        else if (Effect_Id == _id.raindrop) {
            _other.Raindrop(Id);
        } else if (Effect_Id == _id.sharp) {
            _other.Sharp(Id);
        }
    }

    /// <summary>
    /// Appends a slot, creates its prefab instance under root, and caches the pivot object and
    /// sprite from the prefab's component. The new slot starts inactive with its object hidden, so
    /// growing the pool never shows anything by itself.
    /// </summary>
    void Add() {
        effects.Add(new Effect());
        int last = Last(effects.Count);

        // Instances are named "Effect" and put on the default sprite layer.
        ObjInstantiate(ref effects[last].root, prefab, root, "Effect");
        effects[last].root.layer = LayerMask.NameToLayer(_Sprite.layer._default);

        effects[last].cls = effects[last].root.GetComponent<Effect__Prefab>();

        effects[last].obj = effects[last].cls._object;

        effects[last].sprite = effects[last].cls.sprite;

        //InActive
        False(ref effects[last].active);
        False(effects[last].root);
    }

    /// <summary>
    /// Destroys the slot's object and removes the entry. An index at or beyond Count does nothing.
    /// Removing any index but the last would shift every later slot's index.
    /// </summary>
    void Remove(int Id) {
        if (effects.Count > Id) {
            UnityEngine.Object.Destroy(effects[Id].root);
            effects.RemoveAt(Id);
        }
    }

    /// <summary>
    /// Applies the standard offset and moves the pivot to the standard position, which is
    /// Vector2.zero.
    /// </summary>
    public void Set__Offset__Pivot_Position(int Id) {
        Set(ref effects[Id].offset, _common.offset);

        PosSet(effects[Id].obj, _common.position);
    }

    public void Set__Offset(int Id, int Offset) {
        Set(ref effects[Id].offset, Offset);
    }

    public void Set__Offset__Standard(int Id) {
        Set__Offset(Id, _common.offset);
    }

    public void Set__Pivot__Position(int Id, Vector2 Position) {
        PosSet(effects[Id].obj, Position);
    }

    public void Set__Pivot__Position__Standard(int Id) {
        Set__Pivot__Position(Id, _common.position);
    }

    public void Set__Pivot__Angle(int Id, float Angle) {
        AngleSet(effects[Id].obj, Angle);
    }

    public void Set__Pivot__Scale(int Id, float Scale) {
        ScaleSet(effects[Id].obj, Scale);
    }

    public void Set__Pivot__Scale__X(int Id, float Scale) {
        ScaleSetX(effects[Id].obj, Scale);
    }

    public void Set__Pivot__Scale__Y(int Id, float Scale) {
        ScaleSetY(effects[Id].obj, Scale);
    }

    public void Set__Pivot__Scale__XY(int Id, float Scale_X, float Scale_Y) {
        ScaleSetXY(effects[Id].obj, Scale_X, Scale_Y);
    }

    /// <summary>
    /// Uses the stored direction value directly as the pivot's x scale.
    /// </summary>
    public void Set__Pivot__Direction(int Id) {
        ScaleSetX(effects[Id].obj, effects[Id].direction);
    }

    public void Set__Sprite__Name(int Id, string Sprite_Name) {
        Set(ref effects[Id].sprite_Name, Sprite_Name);
    }

    /// <summary>
    /// Appends Add to the stored sprite name through String_Add, with 0 as its third argument.
    /// </summary>
    public void Set__Sprite__Name__Add(int Id, string Add) {
        String_Add(ref effects[Id].sprite_Name, Add, 0);
    }

    public void Set__Sprite__Step(int Id, int Step) {
        Set(ref effects[Id]._sprite.step, Step);
    }

    public void Set__Sprite__Step__Zero(int Id) {
        Zero(ref effects[Id]._sprite.step);
    }

    public void Set__Sprite__Step_Max(int Id, int Step) {
        Set(ref effects[Id]._sprite.step_Max, Step);
    }

    public void Set__Sprite__Step_Max__Zero(int Id) {
        Zero(ref effects[Id]._sprite.step_Max);
    }

    public void Set__Sprite__Timer__Zero(int Id) {
        Zero(ref effects[Id]._sprite.timer);
    }

    public void Set__Sprite__Time(int Id, float Time_) {
        Set(ref effects[Id]._sprite.time, Time_);
    }

    public void Set__Sprite__Color(int Id, Color Color_) {
        Set(ref effects[Id]._sprite.color, Color_);
    }

    /// <summary>
    /// Only stores the alpha unless Refresh is true. The stored value is otherwise applied at the
    /// next standard refresh.
    /// </summary>
    public void Set__Sprite__Alpha(int Id, float Alpha, bool Refresh = false) {
        Set(ref effects[Id]._sprite.alpha, Alpha);

        if (Refresh == true) {
            _Sprite_Alpha(Id);
        }
    }

    public void Set__Sprite__Alpha_Speed(int Id, float Speed) {
        Set(ref effects[Id]._sprite.alpha_Speed, Speed);
    }

    public void Set__Sprite__Angle(int Id, float Angle) {
        Set(ref effects[Id]._sprite.angle, Angle);
    }

    public void Set__Sprite__Angle__Add(int Id, float Angle) {
        effects[Id]._sprite.angle += Angle;
    }

    public void Set__Sprite__Rotate(int Id, float Angle) {
        Set(ref effects[Id]._sprite.rotate, Angle);
    }

    //Move
    public void Set__Move__Angle(int Id, float Angle) {
        Set(ref effects[Id].move.angle, Angle);
    }

    public void Set__Move__Speed(int Id, float Speed) {
        Set(ref effects[Id].move.speed, Speed);
    }

    /// <summary>
    /// With Is_Loop, the x position wraps around the world width, given by width.TPS(). For
    /// example, with a width of 100, an x of -3 becomes 97. Only one wrap is applied per call.
    /// </summary>
    public void Set__Position__Add(int Id, Vector2 Add, bool Is_Loop = false) {
        effects[Id].position += Add;

        if (Is_Loop) {
            if (effects[Id].position.x < 0) {
                effects[Id].position += new Vector2(mag.tile.world_Size.width.TPS(), 0);
            } else if (effects[Id].position.x >= mag.tile.world_Size.width.TPS()) {
                effects[Id].position += new Vector2(mag.tile.world_Size.width.TPS().Opposite(), 0);
            }
        }
    }

    public void Set__Size(int Id, float Size) {
        Set(ref effects[Id].size, Size);
    }

    public void Set__Direction(int Id, int Direction) {
        Set(ref effects[Id].direction, Direction);
    }

    public void Set__Position__Y(int Id, float Y) {
        PosSetY(ref effects[Id].position, Y);
    }

    /// <summary>
    /// Horizontal moves always wrap, because they pass Is_Loop as true.
    /// </summary>
    public void Set__Position__Add__X(int Id, float Add) {
        Set__Position__Add(Id, new Vector2(Add, 0), true);
    }

    /// <summary>
    /// Vertical moves never wrap.
    /// </summary>
    public void Set__Position__Add__Y(int Id, float Add) {
        Set__Position__Add(Id, new Vector2(0, Add));
    }

    public void Set__Speed__Zero(int Id) {
        Zero(ref effects[Id].speed.x);
        Zero(ref effects[Id].speed.y);
    }

    public void Set__Speed__X(int Id, float Speed) {
        Set(ref effects[Id].speed.x, Speed);
    }

    public void Set__Speed__Y(int Id, float Speed) {
        Set(ref effects[Id].speed.y, Speed);
    }

    public void Set__Speed_Accelerate__X(int Id, float Speed) {
        Set(ref effects[Id].speed.accelerate.x, Speed);
    }

    public void Set__Speed_Accelerate__Y(int Id, float Speed) {
        Set(ref effects[Id].speed.accelerate.y, Speed);
    }

    public void Set__Step(int Id, int Step) {
        Set(ref effects[Id].step, Step);
    }

    public void Set__Timer(int Id, float Timer) {
        Set(ref effects[Id].timer, Timer);
    }

    public void Set__Timer__Zero(int Id) {
        Zero(ref effects[Id].timer);
    }

    public void Set__Time(int Id, float Time_) {
        Set(ref effects[Id].time, Time_);
    }

    public void _Sprite_Size(int Id, Vector2 Size) {
        Sprite_Size(ref effects[Id].sprite, Size);
    }

    public void _Sprite_Size(int Id, int Size) {
        Sprite_Size(ref effects[Id].sprite, Size);
    }

    public void _Sprite_Refresh(int Id, string Sprite_Name, int Step = 0) {
        Sprite_Refresh(ref effects[Id].sprite, Sprite_Name, Step);
    }

    public void _Sprite_Refresh(int Id, int Step = 0) {
        Sprite_Refresh(ref effects[Id].sprite, effects[Id].sprite_Name, Step);
    }

    public void _Sprite_Color(int Id, Color Color_) {
        Sprite_Color(ref effects[Id].sprite, Color_);
    }

    public void _Sprite_Alpha(int Id) {
        Sprite_Alpha(ref effects[Id].sprite, effects[Id]._sprite.alpha);
    }

    public void _Sprite_Alpha(int Id, float Alpha) {
        Sprite_Alpha(ref effects[Id].sprite, Alpha);
    }

    public void _Sprite_Depth(int Id, int Depth) {
        Sprite_Depth(ref effects[Id].sprite, Depth);
    }

    /// <summary>
    /// Per-frame driver. It updates tile debris, then umbrella effects for the player and for
    /// guests in multiplayer, then every active slot, and finally trims the spare pool.
    /// </summary>
    public void _Update() {
        _tile.Debris__Tile__Update();

        mag.player._state.standard.action.handheld.Umberlla__Effect__Update();

        //Guest
        if (mag.multi.Term_Multiplay_Mode() == true && mag.guest.Term_Have_Guest(0) == true) {
            for (int i = 0; i < mag.guest.guests.Count; i++) {
                mag.guest.guests[i]._state.standard.action.handheld.Umberlla__Effect__Update();
            }
        }


        // The loop re-reads active_Id_Max on each pass, so an End that lowers it during the loop
        // stops the scan early.
        if (active_Id_Max >= 0) {
            for (int i = 0; i <= active_Id_Max; i++) {
                if (effects[i].active) {
                    Update__Logic(i);

                    // Checked again because the logic step may have ended the effect this frame.
                    // An ended slot is neither moved nor redrawn.
                    if (effects[i].active == true) {
                        Vector2 Result = Vector2.zero;
                        // Term__Display converts the world position into Result, using the slot's
                        // offset. Off-screen slots stay live, so their logic keeps running, but
                        // their alpha is set to 0.
                        if (mag.camera.Term__Display(effects[i].position, ref Result, effects[i].offset)) {
                            True(effects[i].root);
                            PosSet(effects[i].root, Result);

                            Update__Refresh(i);
                        } else {
                            Sprite_Alpha(ref effects[i].sprite, 0);
                        }
                    }
                }
            }
        }

        // Runs after the loop, so it sees active_Id_Max as it stands after this frame's endings.
        Update__Recover();
    }

    /// <summary>
    /// Per-frame logic, chosen by effect id. Debris returns early. Several ids only count down
    /// their lifetime through Update__Logic__Time. Any id not listed, such as tile add/remove,
    /// explode, splashes, ripple, press-down hit, eat, clink, hand-in-hand, raindrop or an unknown
    /// id, falls to the default sprite-step animation.
    /// </summary>
    void Update__Logic(int Id) {
        int effect_Id = effects[Id].effect_Id;

        if (effect_Id == _id.debris) {
            _tile.Debris__Update(Id);
            return;
        }


        //Movement
        if (effect_Id == _id.speed_Line.horizontal) {
            _movement.Speed_Line__Horizontal__Update(Id);
        } else if (effect_Id == _id.speed_Line.vertical) {
            _movement.Speed_Line__Vertical__Update(Id);
        } else if (effect_Id == _id.liquid.bubble) {
            _movement.Liquid__Bubble__Update(Id);
        } else if (effect_Id == _id.liquid.lava) {
            _movement.Lava__Update(Id);
        } else if (effect_Id == _id.move_Smoke) {
            _movement.Move_Smoke__Update(Id);
        } else if (effect_Id == _id.brake_Smoke) {
            _movement.Brake_Smoke__Update(Id);
        } else if (effect_Id == _id.press_Down.smoke) {
            _movement.Press_Down__Smoke__Update(Id);
        } else if (_movement.Term__Fart(effect_Id) == true) {
            _movement.Fart__Update(Id);
        }

        //Action
        else if (effect_Id == _id.heart) {
            _action.Heart__Update(Id);
        } else if (effect_Id == _id.air_Kiss.heart) {
            _action.Air_Kiss__Heart__Update(Id);
        } else if (effect_Id == _id.air_Kiss._break) {
            _action.Air_Kiss__Break__Update(Id);
        } else if (effect_Id == _id.clapping) {
            Update__Logic__Time(Id);
        } else if (effect_Id == _id.slap) {
            Update__Logic__Time(Id);
        } else if (effect_Id == _id.rock_Paper_Scissors) {
            Update__Logic__Time(Id);
        }
        //Instrument
        else if (effect_Id == _id.instrument.musical_Note) {
            _instrument.Musical_Note__Update(Id);
        } else if (effect_Id == _id.instrument.drum_Kit) {
            Update__Logic__Time(Id);
        } else if (effect_Id == _id.instrument.temple_Block) {
            Update__Logic__Time(Id);
        } else if (effect_Id == _id.instrument.taiko) {
            Update__Logic__Time(Id);
        }
        //Handheld
        else if (effect_Id == _id.sneeze.side) {
            Update__Logic__Time(Id);
        } else if (effect_Id == _id.sneeze.front) {
            Update__Logic__Time(Id);
        } else if (effect_Id == _id.broom.sweep) {
            _handheld.Broom__Sweep__Update(Id);
        } else if (effect_Id == _id.broom.star) {
            _handheld.Broom__Star__Update(Id);
        } else if (effect_Id == _id.watering) {
            _handheld.Watering__Update(Id);
        } else if (effect_Id == _id.whistle.side) {
            Update__Logic__Time(Id);
        } else if (effect_Id == _id.whistle.front) {
            Update__Logic__Time(Id);
        } else if (effect_Id == _id.hit.spark) {
            _handheld.Hit_Spark__Update(Id);
        } else if (effect_Id == _id.gun_Shoot) {
            Update__Logic__Time(Id);
        } else if (_handheld.Term__Bubble(effect_Id) == true) {
            _handheld.Bubble__Update(Id);
        }
        //Background
        else if (effect_Id == _id.background.rain) {
            _background.Rain__Update(Id);
        } else if (effect_Id == _id.background.snow) {
            _background.Snow__Update(Id);
        } else if (effect_Id == _id.background.leaf) {
            _background.Leaf__Update(Id);
        } else if (effect_Id == _id.background.sakura) {
            _background.Sakura__Update(Id);
        } else if (effect_Id == _id.background.glow) {
            _background.Glow__Update(Id);
        }
        //Other
        else if (effect_Id == _id.sharp) {
            _other.Sharp__Update(Id);
        } else {
            Update__Logic__Sprite_Step(Id);
        }
    }

    /// <summary>
    /// Ends the effect once Term_Timer, given the slot's timer and its time, returns true.
    /// </summary>
    void Update__Logic__Time(int Id) {
        if (Term_Timer(ref effects[Id].timer, effects[Id].time)) {
            End(Id);
        }
    }

    /// <summary>
    /// Ends the effect when Term_Timer_Step returns true and step now exceeds step_Max. With the
    /// reset values of 1 and 1, the effect ends once step reaches 2.
    /// </summary>
    void Update__Logic__Sprite_Step(int Id) {
        if (Term_Timer_Step(ref effects[Id]._sprite.step, ref effects[Id]._sprite.timer, effects[Id]._sprite.time)) {
            if (effects[Id]._sprite.step > effects[Id]._sprite.step_Max) {
                End(Id);
                return;
            }
        }
    }

    /// <summary>
    /// Redraws a visible slot. Lava returns early, and a few ids use their own refresh. Everything
    /// else, including ids with custom logic but no custom refresh, uses the standard redraw.
    /// </summary>
    void Update__Refresh(int Id) {
        int effect_Id = effects[Id].effect_Id;

        if (effect_Id == _id.liquid.lava) {
            _movement.Lava__Update__Refresh(Id);
            return;
        }


        if (effect_Id == _id.move_Smoke) {
            _movement.Move_Smoke__Refresh(Id);
        } else if (effect_Id == _id.brake_Smoke) {
            _movement.Brake_Smoke__Refresh(Id);
        } else if (effect_Id == _id.press_Down.smoke) {
            _movement.Press_Down__Smoke__Refresh(Id);
        }
        //Instrument
        else if (effect_Id == _id.instrument.musical_Note) {
            _instrument.Musical_Note__Refresh(Id);
        }
        //Handheld
        else if (effect_Id == _id.broom.sweep) {
            _handheld.Broom__Sweep__Refresh(Id);
        } else if (effect_Id == _id.broom.star) {
            _handheld.Broom__Star__Refresh(Id);
        } else {
            Update__Refresh__Standard(Id);
        }
    }

    /// <summary>
    /// Standard redraw: the sprite is drawn from sprite_Name and _sprite.step, the stored colour is
    /// combined with _sprite.alpha, and _sprite.angle is applied to the pivot.
    /// </summary>
    void Update__Refresh__Standard(int Id) {
        Sprite_Refresh(ref effects[Id].sprite, effects[Id].sprite_Name, effects[Id]._sprite.step);

        Sprite_Color(ref effects[Id].sprite, new Color(effects[Id]._sprite.color.r, effects[Id]._sprite.color.g, effects[Id]._sprite.color.b, effects[Id]._sprite.alpha));

        AngleSet(effects[Id].obj, effects[Id]._sprite.angle);
    }

    /// <summary>
    /// Once the pool exceeds effect_Number entries, removes at most one trailing unused slot per
    /// frame. For example, with 23 slots and active_Id_Max at 5, slots 22, 21 and 20 are removed
    /// over three frames, and then trimming stops at 20.
    /// </summary>
    void Update__Recover() {
        if (effects.Count > _init.effect_Number) {
            int lastId = effects.Count - 1;
            // Only indices above active_Id_Max are removed, so no live slot is ever destroyed and
            // the surviving indices do not shift.
            if (lastId > active_Id_Max) {
                Remove(lastId);
            }
        }
    }

    /// <summary>
    /// Watering gets its own end routine from _handheld. Every other id ends immediately.
    /// </summary>
    public void End__Check(int List_Id) {
        if (effects[List_Id].effect_Id == _id.watering) {
            _handheld.Watering__End(List_Id); //물주는 소품
        } else {
            End(List_Id);
        }
    }

    /// <summary>
    /// Frees the slot for reuse and hides it. Callers may then start a new effect that takes the
    /// same index.
    /// </summary>
    public void End(int List_Id) {
        False(ref effects[List_Id].active);

        End__Check__Active_Id(List_Id);
    }

    /// <summary>
    /// Hides the slot. If it was at or above active_Id_Max, scans down to the next active slot and
    /// hides inactive ones on the way. For example, with slots 0, 2 and 5 active, ending 5 moves
    /// active_Id_Max to 2. If none is left, the value becomes -1. Ending a slot below the maximum
    /// leaves the maximum as it is.
    /// </summary>
    void End__Check__Active_Id(int List_Id) {
        Active(effects[List_Id].root, false);

        if (List_Id >= active_Id_Max) {
            for (int i = List_Id; i >= 0; i--) {
                if (effects[i].active == true) {
                    Set(ref active_Id_Max, i);
                    return;
                } else {
                    Active(effects[i].root, false);
                }
            }

            //ActiveMax 갱신
            Set(ref active_Id_Max, -1);
        }
    }

    /// <summary>
    /// A bubble can be hit only when its index is within the active range, it is live, its id is a
    /// bubble id, and its step is not the pop step, so a bubble that is already popping is skipped.
    /// </summary>
    bool Term__Interact__Bubble(int Effect_Id) {
        if (active_Id_Max >= Effect_Id
          && effects[Effect_Id].active == true
          && _handheld.Term__Bubble(effects[Effect_Id].effect_Id) == true
          && effects[Effect_Id].step != _handheld._bubble.step.pop) { //터진 상태는 제외
            return true;
        }
        return false;
    }

    /// <summary>
    /// Picks the physics range for the bubble's size and passes it through Half to get the hit
    /// radius. An id matching none of the sizes gives 0.
    /// </summary>
    float Interact__Bubble__Radius(int Effect_Id) {
        float Result = 0;

        if (_handheld.Term__Bubble__Size__1(effects[Effect_Id].effect_Id)) {
            Set(ref Result, _handheld._bubble.physics_Range.size_1);
        } else if (_handheld.Term__Bubble__Size__2(effects[Effect_Id].effect_Id)) {
            Set(ref Result, _handheld._bubble.physics_Range.size_2);
        } else if (_handheld.Term__Bubble__Size__3(effects[Effect_Id].effect_Id)) {
            Set(ref Result, _handheld._bubble.physics_Range.size_3);
        }

        // The result of Half on the chosen range is the radius that the point, rectangle and swept
        // tests use.
        return Result.Half();
    }

    /// <summary>
    /// Only live air-kiss heart slots within the active range can be hit.
    /// </summary>
    bool Term__Interact__Air_Kiss(int Effect_Id) {
        if (active_Id_Max >= Effect_Id
            && effects[Effect_Id].active == true
            && effects[Effect_Id].effect_Id == _id.air_Kiss.heart) { 
            return true;
        }
        return false;
    }

    /// <summary>
    /// Spawns two break effects at the heart's position, one with direction left and one with
    /// direction right, then ends the heart. The spawns may reuse free slots, including ones below
    /// the caller's loop index.
    /// </summary>
    void Interact__Air_Kiss(int Effect_Id) {
        //파괴
        _Set(mag.effect._id.air_Kiss._break, effects[Effect_Id].position, left);
        _Set(mag.effect._id.air_Kiss._break, effects[Effect_Id].position, right);

        End(Effect_Id);
    }

    /// <summary>
    /// Tests a point against bubbles and hearts. Both checks always run, so both groups can be hit
    /// in one call, with up to two pop sounds played at the point. Returns true if anything was
    /// hit.
    /// </summary>
    public bool Term__Interact__Point(Vector2 Position) {
        bool Result = false;

        if (Term__Interact__Point__Bubble(Position)) {
            True(ref Result);
            mag.sound.Play(_Sound._id.se.bubble_Pop, Position);
        }

        if (Term__Interact__Point__Air_Kiss(Position)) {
            True(ref Result);
            mag.sound.Play(_Sound._id.se.bubble_Pop, Position);
        }

        return Result;
    }

    /// <summary>
    /// Pops every eligible bubble within its radius of the point, not just the first. Returns true
    /// if any bubble popped.
    /// </summary>
    bool Term__Interact__Point__Bubble(Vector2 Position) {
        bool Result = false;

        if (active_Id_Max >= 0) {
            for (int i = 0; i <= active_Id_Max; i++) {
                if (Term__Interact__Bubble(i)) {
                    if (Position_Inside_Range(Position, effects[i].position, Interact__Bubble__Radius(i))) {
                        _handheld.Bubble__Pop(i);
                        True(ref Result); //최종 결과
                    }
                }
            }
        }

        return Result;
    }

    bool Term__Interact__Point__Air_Kiss(Vector2 Position) {
        bool Result = false;

        if (active_Id_Max >= 0) {
            for (int i = 0; i <= active_Id_Max; i++) {
                if (Term__Interact__Air_Kiss(i)) {
                    if (Position_Inside_Range(Position, effects[i].position, _action._air_Kiss__Heart.collider.size._break.Half())) {
                        Interact__Air_Kiss(i);
                        True(ref Result); //최종 결과
                    }
                }
            }
        }

        return Result;
    }

    /// <summary>
    /// Same as the point test, but uses a rectangle with centre Position and half-size Radius,
    /// tested with Rect_Contact_Rect. Nothing is returned.
    /// </summary>
    public void Interact__Rect(Vector2 Position, Vector2 Radius) {
        if (Term__Interact__Rect__Bubble(Position, Radius)) {
            mag.sound.Play(_Sound._id.se.bubble_Pop, Position);
        }

        if (Term__Interact__Rect__Air_Kiss(Position, Radius)) {
            mag.sound.Play(_Sound._id.se.bubble_Pop, Position);
        }
    }

    bool Term__Interact__Rect__Bubble(Vector2 Position, Vector2 Radius) {
        bool Result = false;

        if (active_Id_Max >= 0) {
            for (int i = 0; i <= active_Id_Max; i++) {
                if (Term__Interact__Bubble(i)) {
                    if (Rect_Contact_Rect(Position, Radius, effects[i].position, Interact__Bubble__Radius(i))) {
                        _handheld.Bubble__Pop(i);
                        True(ref Result);
                    }
                }
            }
        }
        return Result;
    }

    bool Term__Interact__Rect__Air_Kiss(Vector2 Position, Vector2 Radius) {
        bool Result = false;

        if (active_Id_Max >= 0) {
            for (int i = 0; i <= active_Id_Max; i++) {
                if (Term__Interact__Air_Kiss(i)) {
                    if (Rect_Contact_Rect(Position, Radius, effects[i].position, _action._air_Kiss__Heart.collider.size._break.Half())) {
                        Interact__Air_Kiss(i);
                        True(ref Result);
                    }
                }
            }
        }

        return Result;
    }

    /// <summary>
    /// Swept test between Position_Prev and Position_Next. Speed decides which sides are checked.
    /// The sound plays at Position.
    /// </summary>
    public void Interact__Across(Vector2 Position, Vector2 Speed, Vector2 Position_Prev, Vector2 Position_Next) {
        if (Term__Interact__Across__Bubble(Speed, Position_Prev, Position_Next)) {
            mag.sound.Play(_Sound._id.se.bubble_Pop, Position);
        }

        if (Term__Interact__Across__Air_Kiss(Speed, Position_Prev, Position_Next)) {
            mag.sound.Play(_Sound._id.se.bubble_Pop, Position);
        }
    }

    bool Term__Interact__Across__Bubble(Vector2 Speed, Vector2 Position_Prev, Vector2 Position_Next) {
        bool Result = false;

        if (active_Id_Max >= 0) {
            for (int i = 0; i <= active_Id_Max; i++) {
                if (Term__Interact__Bubble(i)) {
                    if (Term__Interact__Across(i, Speed, Position_Prev, Position_Next, Interact__Bubble__Radius(i))) {
                        _handheld.Bubble__Pop(i);
                        True(ref Result);
                    }
                }
            }
        }

        return Result;
    }

    bool Term__Interact__Across__Air_Kiss(Vector2 Speed, Vector2 Position_Prev, Vector2 Position_Next) {
        bool Result = false;

        if (active_Id_Max >= 0) {
            for (int i = 0; i <= active_Id_Max; i++) {
                if (Term__Interact__Air_Kiss(i)) {
                    if (Term__Interact__Across(i, Speed, Position_Prev, Position_Next, _action._air_Kiss__Heart.collider.size._break.Half())) {
                        Interact__Air_Kiss(i);
                        True(ref Result);
                    }
                }
            }
        }

        return Result;
    }

    /// <summary>
    /// Swept hit test. On each axis where Speed is nonzero, the span from Prev to Next must overlap
    /// the target's band of plus or minus Radius on that axis, and either endpoint must lie within
    /// Radius on the other axis. For example, with a target at (10,0), Radius 2, moving left from
    /// (15,1) to (5,1): 15 is at least 8, 5 is at most 12, and y = 1 is within 2, so it hits. Zero
    /// speed on both axes never hits.
    /// </summary>
    bool Term__Interact__Across(int Id, Vector2 Speed, Vector2 Position_Prev, Vector2 Position_Next, float Radius) {
        //1
        if (Speed.x < 0) {
            if (Position_Prev.x >= effects[Id].position.x - Radius
                && Position_Next.x <= effects[Id].position.x + Radius) {
                if (Term__Interact__Across__Check__X_Inside_Y(Position_Prev, Position_Next, Id, Radius)) {
                    return true;
                }
            }
        }
        //2
        else if (Speed.x > 0) {
            if (Position_Prev.x <= effects[Id].position.x + Radius
              && Position_Next.x >= effects[Id].position.x - Radius) {
                if (Term__Interact__Across__Check__X_Inside_Y(Position_Prev, Position_Next, Id, Radius)) {
                    return true;
                }
            }
        }

        //3
        if (Speed.y > 0) {
            if (Position_Prev.y <= effects[Id].position.y + Radius
              && Position_Next.y >= effects[Id].position.y - Radius) {
                if (Term__Interact__Across__Check__Y_Inside_X(Position_Prev, Position_Next, Id, Radius)) {
                    return true;
                }
            }
        }
        //4
        else if (Speed.y < 0) {
            if (Position_Prev.y >= effects[Id].position.y - Radius
              && Position_Next.y <= effects[Id].position.y + Radius) {
                if (Term__Interact__Across__Check__Y_Inside_X(Position_Prev, Position_Next, Id, Radius)) {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Only the two endpoints are checked on the cross axis. Points between them are not checked.
    /// </summary>
    bool Term__Interact__Across__Check__X_Inside_Y(Vector2 Position_Prev, Vector2 Position_Next, int Effect_Id, float Radius) {
        if (Position_Inside_Range(Position_Prev.y, effects[Effect_Id].position.y, Radius)
            || Position_Inside_Range(Position_Next.y, effects[Effect_Id].position.y, Radius)) {
            return true;
        }
        return false;
    }

    bool Term__Interact__Across__Check__Y_Inside_X(Vector2 Position_Prev, Vector2 Position_Next, int Effect_Id, float Radius) {
        if (Position_Inside_Range(Position_Prev.x, effects[Effect_Id].position.x, Radius)
          || Position_Inside_Range(Position_Next.x, effects[Effect_Id].position.x, Radius)) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// For each eligible debris slot, picks the size by its type and tests contact with the broom's
    /// sweep radius. A hit advances step, which takes the debris out of the step-0 condition, so it
    /// is swept at most once. An unknown type gives size 0.
    /// </summary>
    public void Interact__Broom_Sweep(Vector2 Position) {
        if (active_Id_Max >= 0) {
            for (int i = 0; i <= active_Id_Max; i++) {
                if (Term__Interact__Debris(i)) {
                    float Debris_Size = 0;
                    if (effects[i].type == _tile._debris.type.small) {
                        Set(ref Debris_Size, _tile._debris.size.small);
                    } else if (effects[i].type == _tile._debris.type.middle) {
                        Set(ref Debris_Size, _tile._debris.size.middle);
                    } else if (effects[i].type == _tile._debris.type.large) {
                        Set(ref Debris_Size, _tile._debris.size.large);
                    }

                    if (Rect_Contact_Rect(Position, mag.character.state.standard.action._broom_Sweep.interact.radius, effects[i].position, Debris_Size.Half())) {
                        //터지지 않음
                        effects[i].step++;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Debris is eligible only while live, within the active range, and still at step 0.
    /// </summary>
    bool Term__Interact__Debris(int Effect_Id) {
        if (active_Id_Max >= Effect_Id
          && effects[Effect_Id].active == true
          && effects[Effect_Id].effect_Id == _id.debris
          && effects[Effect_Id].step == 0) {
            return true;
        }
        return false;
    }

    //이펙트 받기
    public void Receive(int Effect_Id, Vector2 Position, int Direction, int Type) {
        // Effects received from elsewhere are created only when their position passes the camera
        // display test with display_Offset_Standard. Off-screen ones are dropped.
        if (mag.camera.Term__Display(Position, display_Offset_Standard)) {
            Set__Type(Effect_Id, Position, Type, Direction);
        }
    }

    /// <summary>
    /// Creates Number identical coloured effects at one position, using only the colour's RGB. A
    /// Number of 0 or less creates none.
    /// </summary>
    public void Receive(int Effect_Id, Vector2 Position, Color _Color, int Number) {
        if (mag.camera.Term__Display(Position, display_Offset_Standard)) {
            for (int i = 0; i < Number; i++) {
                Set__Color(Effect_Id, Position, _Color.r, _Color.g, _Color.b);
            }
        }
    }

    /// <summary>
    /// Spawns the effect at the position returned by mag.physics.Position_Offset for this physics
    /// object, facing the object's direction.
    /// </summary>
    public void Position_Offset(int Effect_Id, Physics__Manager.Physics Phy, Vector2 Position) {
        Vector2 Offset = mag.physics.Position_Offset(Phy, Position, 1, 1);

        mag.effect._Set(Effect_Id, Offset, Phy.direction);

    }
}
