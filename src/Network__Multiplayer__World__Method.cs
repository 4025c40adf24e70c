/*
 * Builds a tree of nested classes whose leaves are plain int fields, grouped under four roots
 * (single, server, client, common), and fills those leaves in one pass. Init starts a running int
 * at -1 and hands it by reference, together with a reference to one leaf field at a time, to
 * Order, which is inherited from MyBehaviour. The same variable is threaded through every call, so
 * the sequence of calls in Init, not the order in which fields are declared, decides where each
 * leaf falls in that run. Every nested object is created by a field initializer, so the whole tree
 * exists before Init touches it. The int leaves hold 0 until Init has run.
 */
using UnityEngine;

/// <summary>
/// Derives from MyBehaviour, which supplies Order. The four public roots below are the only state,
/// and each is built eagerly. Callers can walk to any leaf without null checks as long as nobody
/// reassigns a branch to null; Init would throw a NullReferenceException on such a branch.
/// </summary>
public class Network__Multiplayer__World__Method : MyBehaviour
{
    /// <summary>
    /// Root for the top-level Single group. Its ten int fields are the first ones passed to Order
    /// in Init, ahead of every server, client and common leaf.
    /// </summary>
    public Single    single = new Single();
    /// <summary>
    /// Root for the server branch, which holds a Server.Single and a Server.Client. Inside Server
    /// those names refer to the nested classes, not to the outer Single and Client declared in this
    /// class.
    /// </summary>
    public Server    server = new Server();
    /// <summary>
    /// Client branch whose leaves are all named request. Each leaf sits inside a small grouping
    /// class such as Tile.Replace instead of directly on a group.
    /// </summary>
    public Client    client = new Client();
    /// <summary>
    /// Largest branch. Its fields are handed to Order after every single, server and client leaf,
    /// so they occupy the tail of the run started in Init.
    /// </summary>
    public Common    common = new Common();

    /// <summary>
    /// Walks the tree in a fixed sequence, calling Order once for each int leaf. Every int field in
    /// the four branches appears in exactly one call. A new int field gets nothing from this method
    /// until a matching Order line is added here. The position of that line decides what value a
    /// holds when the new field is passed.
    /// </summary>
    public void Init()
    {
        // Local starting value, reset to -1 on every Init call. It is passed by ref, so any change
        // Order makes to it carries into the next call instead of being discarded. That shared
        // variable is what ties each call to all the calls before it.
        int a = -1;

        // Top-level Single leaves come first, in the same order as their declarations in Single.
        Order(ref a, ref single.invite_Verify                                       );
        Order(ref a, ref single.invite_Cancel                                       );
        Order(ref a, ref single.data_Account_Send                                   );
        Order(ref a, ref single.data_Position_Request                               );
        Order(ref a, ref single.data_Background_Request                             );
        Order(ref a, ref single.data_Period_Request                                 );
        Order(ref a, ref single.data_Weather_Request                                );
        Order(ref a, ref single.data_Dressing_Send                                  );
        Order(ref a, ref single.data_World_Start                                    );
        Order(ref a, ref single.init_Complete                                       );

        // Server.Single leaves follow directly after single.init_Complete and continue the same a,
        // with no reset between groups.
        Order(ref a, ref server.single.invite_Reject                                );
        Order(ref a, ref server.single.invite_Pass                                  );
        Order(ref a, ref server.single.data_World_Size_Send                         );
        Order(ref a, ref server.single.data_Position_Send                           );
        Order(ref a, ref server.single.data_Background_Send                         );
        Order(ref a, ref server.single.data_Period_Send                             );
        Order(ref a, ref server.single.data_Weather_Send                            );
        Order(ref a, ref server.single.data_World_Start                             );
        Order(ref a, ref server.single.data_World_Send                              );

        // Server.Client leaves, walked group by group in declaration order: connect (including
        // joining), guest (including profile.main), tile, objects, background, period, weather and
        // explosion.
        Order(ref a, ref server.client.connect.start_Game                           );
        Order(ref a, ref server.client.connect.joining.start                        );
        Order(ref a, ref server.client.connect.joining.end                          );
        Order(ref a, ref server.client.connect.server_Disconnect                    );
        Order(ref a, ref server.client.connect.kick                                 );
        Order(ref a, ref server.client.guest.add                                    );
        Order(ref a, ref server.client.guest.remove                                 );
        Order(ref a, ref server.client.guest.profile.main                           );
        Order(ref a, ref server.client.tile.replace                                 );
        Order(ref a, ref server.client.tile.add                                     );
        Order(ref a, ref server.client.tile.remove                                  );
        Order(ref a, ref server.client.tile.clear                                   );
        Order(ref a, ref server.client.tile.trigger_Origin                          );
        Order(ref a, ref server.client.objects.add                                  );
        Order(ref a, ref server.client.objects.remove                               );
        Order(ref a, ref server.client.background.change                            );
        Order(ref a, ref server.client.period.change                                );
        Order(ref a, ref server.client.weather.change                               );
        Order(ref a, ref server.client.explosion.camera_Shake                       );
        Order(ref a, ref server.client.explosion.player                             );

        // Client leaves. Each one is the request field of a wrapper object, which is why every
        // path here ends in .request.
        Order(ref a, ref client.guest.profile.request                               );
        Order(ref a, ref client.tile.replace.request                                );
        Order(ref a, ref client.tile.add.request                                    );
        Order(ref a, ref client.tile.remove.request                                 );
        Order(ref a, ref client.tile.clear.request                                  );
        Order(ref a, ref client.tile.trigger_Origin.request                         );
        Order(ref a, ref client.objects.add.request                                 );
        Order(ref a, ref client.objects.remove.request                              );
        Order(ref a, ref client.explosion.range.request                             );

        // Common leaves, last in the run. Guest fields go through Common.Guest, whose speed is an
        // instance of the Guest-nested Speed class. That is a different object from common.speed,
        // which is passed further down.
        Order(ref a, ref common.guest.profile.name                                  );
        Order(ref a, ref common.guest.profile.gender                                );
        Order(ref a, ref common.guest.profile.birthday.day                          );
        Order(ref a, ref common.guest.profile.birthday.month                        );
        Order(ref a, ref common.guest.profile.birthday.year                         );
        Order(ref a, ref common.guest.position.x                                    );
        Order(ref a, ref common.guest.position.y                                    );
        Order(ref a, ref common.guest.direction                                     );
        Order(ref a, ref common.guest.speed.x                                       );
        Order(ref a, ref common.guest.speed.y                                       );
        Order(ref a, ref common.guest.root.position_Y                               );
        Order(ref a, ref common.guest.root.angle                                    );
        Order(ref a, ref common.guest.state                                         );
        Order(ref a, ref common.guest.dressing.change                               );
        Order(ref a, ref common.tile._lock                                          );
        Order(ref a, ref common.tile.toggle_State                                   );
        Order(ref a, ref common.tile.state_Step                                     );
        Order(ref a, ref common.tile.state_Swing_Leave_Jump                         );
        Order(ref a, ref common.tile.state_Drum_Kit                                 );
        Order(ref a, ref common.objects.add.gacha_Ball                              );
        Order(ref a, ref common.objects.add.bullet                                  );
        Order(ref a, ref common.objects.pick_Up                                     );
        Order(ref a, ref common.objects.pick_Down                                   );
        Order(ref a, ref common.objects.throw_                                      );
        Order(ref a, ref common.objects.ride                                        );
        Order(ref a, ref common.objects.ride_Out_Idle                               );
        Order(ref a, ref common.objects.ride_Out_Move                               );
        Order(ref a, ref common.objects.bicycle_Light_Step                          );
        Order(ref a, ref common.objects.motorcycle_Light_Step                       );
        Order(ref a, ref common.objects.bounce                                      );
        // direction, position and speed here sit directly on Common. They are separate fields from
        // the guest fields with the same names passed earlier, and each gets its own Order call.
        Order(ref a, ref common.direction                                           );
        Order(ref a, ref common.position                                            );
        Order(ref a, ref common.speed.x                                             );
        Order(ref a, ref common.speed.y                                             );
        Order(ref a, ref common.state__To                                           );
        Order(ref a, ref common.stun                                                );
        Order(ref a, ref common.shy                                                 );
        Order(ref a, ref common.hand_In_Hand.join                                   );
        Order(ref a, ref common.hand_In_Hand.relieve                                );
        Order(ref a, ref common.hand_In_Hand.shake.initiative.front.start           );
        Order(ref a, ref common.hand_In_Hand.shake.initiative.front.end             );
        Order(ref a, ref common.hand_In_Hand.shake.initiative.back.start            );
        Order(ref a, ref common.hand_In_Hand.shake.initiative.back.end              );
        Order(ref a, ref common.slap_Bear                                           );
        Order(ref a, ref common.umberlla_Together                                   );
        Order(ref a, ref common.sit_Front_Drink_Ready_Side                          );
        Order(ref a, ref common.swing_Speed                                         );
        Order(ref a, ref common.bicycle_Bell                                        );
        Order(ref a, ref common.motorcycle_Horn_Play                                );
        Order(ref a, ref common.motorcycle_Horn_Stop                                );
        Order(ref a, ref common.car_Horn_Play                                       );
        Order(ref a, ref common.car_Horn_Stop                                       );
        // Each of the three game blocks that follow (crocodile_Dentist, penguin_Trap,
        // connect_Four) starts with its ready pair before its other leaves.
        Order(ref a, ref common.crocodile_Dentist.ready.request                     );
        Order(ref a, ref common.crocodile_Dentist.ready.send__Open                  );
        Order(ref a, ref common.crocodile_Dentist.state                             );
        Order(ref a, ref common.crocodile_Dentist.tooth__Press                      );
        Order(ref a, ref common.crocodile_Dentist.to_Close                          );
        Order(ref a, ref common.penguin_Trap.ready.request                          );
        Order(ref a, ref common.penguin_Trap.ready.send                             );
        Order(ref a, ref common.penguin_Trap.state.start                            );
        Order(ref a, ref common.penguin_Trap.state.end                              );
        Order(ref a, ref common.penguin_Trap.ice_Cube.input_Effect                  );
        Order(ref a, ref common.penguin_Trap.ice_Cube.hit                           );
        Order(ref a, ref common.penguin_Trap.ice_Cube.drop                          );
        Order(ref a, ref common.penguin_Trap.wheel.rotate                           );
        Order(ref a, ref common.penguin_Trap.wheel.angle                            );
        Order(ref a, ref common.connect_Four.ready.request                          );
        Order(ref a, ref common.connect_Four.ready.send                             );
        Order(ref a, ref common.connect_Four.piece.pick                             );
        Order(ref a, ref common.connect_Four.piece.keep                             );
        Order(ref a, ref common.connect_Four.piece.fall.drop                        );
        Order(ref a, ref common.connect_Four.piece.fall.slot                        );
        // connect_Four.reset is declared before ready and piece but is passed here after them. Its
        // place in the run therefore follows this call sequence, not the field declaration.
        Order(ref a, ref common.connect_Four.reset                                  );
        Order(ref a, ref common.effect.standard                                     );
        Order(ref a, ref common.effect.color_                                       );
        Order(ref a, ref common.sound.play                                          );
        Order(ref a, ref common.sound.play_Position                                 );
        Order(ref a, ref common.sound.stop                                          );
        // Final call, so a reflects every earlier Order call by the time chat.message.text is
        // passed.
        Order(ref a, ref common.chat.message.text                                   );
    }

    /// <summary>
    /// Top-level group of ten int leaves. It is distinct from Server.Single even though both are
    /// named Single; code outside Server that writes Single means this class.
    /// </summary>
    public class Single
    {
        public int invite_Verify;
        public int invite_Cancel;
        public int data_Account_Send;
        public int data_Position_Request;
        public int data_Background_Request;
        public int data_Period_Request;
        public int data_Weather_Request;
        public int data_Dressing_Send;
        public int data_World_Start;
        public int init_Complete;
    }

    /// <summary>
    /// Container for the server branch. Its two nested types reuse the names Single and Client, so
    /// within Server those names hide the outer classes of the same name.
    /// </summary>
    public class Server
    {
        /// <summary>
        /// Built inline so that server.single and its leaves are reachable as soon as the owning
        /// component exists, before Init runs.
        /// </summary>
        public Single       single      = new Single();
        /// <summary>
        /// Typed as Server.Client because the nested name is found first. It has no link to the
        /// top-level client root.
        /// </summary>
        public Client       client      = new Client();

        public class Single
        {
            public int invite_Reject;
            public int invite_Pass;
            public int data_World_Size_Send;
            public int data_Position_Send;
            public int data_Background_Send;
            public int data_Period_Send;
            public int data_Weather_Send;
            public int data_World_Start;
            public int data_World_Send;
        }

        /// <summary>
        /// Groups the server.client leaves by topic. Every member is either an int leaf or a nested
        /// object created inline, so no branch here starts out null.
        /// </summary>
        public class Client
        {
            public Connect      connect     = new Connect();
            public Guest        guest       = new Guest();
            public Tile         tile        = new Tile();
            public Objects      objects     = new Objects();
            public Background   background  = new Background();
            public Period       period      = new Period();
            public Weather      weather     = new Weather();
            public Explosion    explosion   = new Explosion();

            /// <summary>
            /// Mixes direct int leaves with the nested Joining object. Init passes start_Game, then
            /// joining.start and joining.end, then server_Disconnect and kick, following this
            /// declaration order.
            /// </summary>
            public class Connect
            {
                public int start_Game;
                public Joining joining      = new Joining();
                public int server_Disconnect;
                public int kick;

                public class Joining
                {
                    public int start;
                    public int end;
                }
            }

            /// <summary>
            /// add and remove are plain ints next to a Profile object whose only leaf is main.
            /// </summary>
            public class Guest
            {
                public int add;
                public int remove;
                public Profile profile      = new Profile();
                
                public class Profile
                {
                    public int main;
                }
            }

            /// <summary>
            /// These five int leaves match the five Client.Tile wrappers by name. On the client
            /// side each one is instead its own class holding a request field.
            /// </summary>
            public class Tile
            {
                public int replace;
                public int add;
                public int remove;
                public int clear;
                public int trigger_Origin;
            }

            /// <summary>
            /// Two direct int leaves. Client.Objects wraps the same two names in classes with a
            /// request field.
            /// </summary>
            public class Objects
            {
                public int add;
                public int remove;
            }

            public class Background
            {
                public int change;
            }

            public class Period
            {
                public int change;
            }

            public class Weather
            {
                public int change;
            }

            /// <summary>
            /// Two int leaves. Client.Explosion instead exposes a single range.request leaf.
            /// </summary>
            public class Explosion
            {
                public int camera_Shake;
                public int player;
            }
        }
    }

    /// <summary>
    /// Client branch in which every leaf is a request int inside a one-field class. The wrapper
    /// classes add a level of nesting but carry no other data.
    /// </summary>
    public class Client
    {
        public Guest        guest       = new Guest();
        public Tile         tile        = new Tile();
        public Objects      objects     = new Objects();
        public Explosion    explosion   = new Explosion();

        /// <summary>
        /// Guest holds only profile, and Profile holds only request, so the one leaf here is
        /// guest.profile.request.
        /// </summary>
        public class Guest
        {
            public Profile profile      = new Profile();

            public class Profile
            {
                public int request;
            }
        }

        /// <summary>
        /// Each of the five wrappers holds only request. That makes client.tile.replace.request and
        /// its siblings the leaves Init passes to Order.
        /// </summary>
        public class Tile
        {
            public Replace          replace         = new Replace();
            public Add              add             = new Add();
            public Remove           remove          = new Remove();
            public Clear            clear           = new Clear();
            public Trigger_Origin   trigger_Origin  = new Trigger_Origin();

            public class Replace
            {
                public int request;
            }

            public class Add
            {
                public int request;
            }

            public class Remove
            {
                public int request;
            }

            public class Clear
            {
                public int request;
            }

            public class Trigger_Origin
            {
                public int request;
            }
        }

        /// <summary>
        /// Same wrapper pattern as Tile, with two wrappers whose request fields are passed after
        /// the tile requests.
        /// </summary>
        public class Objects
        {
            public Add          add     = new Add();
            public Remove       remove  = new Remove();

            public class Add
            {
                public int request;
            }

            public class Remove
            {
                public int request;
            }
        }

        /// <summary>
        /// Range is the only member, so client.explosion.range.request is the last client leaf
        /// passed before the common branch begins.
        /// </summary>
        public class Explosion
        {
            public Range range      = new Range();

            public class Range
            {
                public int request;
            }
        }
    }

    /// <summary>
    /// Common branch. It mixes int leaves and nested groups on the same level. Init follows this
    /// declaration order everywhere except inside Connect_Four, where reset moves to the end.
    /// </summary>
    public class Common
    {
        public Guest                    guest                       = new Guest();
        public Tile                     tile                        = new Tile();
        public Objects                  objects                     = new Objects();
        /// <summary>
        /// Plain int, separate from guest.direction. The two are passed to Order at different
        /// points in the run.
        /// </summary>
        public int                      direction;
        /// <summary>
        /// A single int, unlike guest.position, which splits into x and y leaves.
        /// </summary>
        public int                      position;
        /// <summary>
        /// Common.Speed, a different class from Common.Guest.Speed even though both carry x and y.
        /// </summary>
        public Speed                    speed                       = new Speed();
        public int                      state__To;
        public int                      stun;
        public int                      shy;
        public Hand_In_Hand             hand_In_Hand                = new Hand_In_Hand();
        public int                      slap_Bear;
        public int                      umberlla_Together;
        public int                      sit_Front_Drink_Ready_Side;
        public int                      swing_Speed;
        public int                      bicycle_Bell;
        public int                      motorcycle_Horn_Play;
        public int                      motorcycle_Horn_Stop;
        public int                      car_Horn_Play;
        public int                      car_Horn_Stop;
        public Crocodile_Dentist        crocodile_Dentist           = new Crocodile_Dentist();
        public Penguin_Trap             penguin_Trap                = new Penguin_Trap();
        public Connect_Four             connect_Four                = new Connect_Four();
        public Effect                   effect                      = new Effect();
        public Sound                    sound                       = new Sound();
        public Chat                     chat                        = new Chat();

        /// <summary>
        /// Per-guest group. Its profile, position, speed, root and dressing members are built
        /// inline so Init can reach their leaves directly. direction and state are the only direct
        /// int leaves.
        /// </summary>
        public class Guest
        {
            public Profile                      profile         = new Profile();
            public Position                     position        = new Position();
            public int                          direction;
            /// <summary>
            /// Inside Guest, the name Speed resolves to the nested Guest.Speed declared below, not
            /// to Common.Speed.
            /// </summary>
            public Speed                         speed           = new Speed();
            public Root                         root            = new Root();
            public int                          state;
            public Dressing                     dressing        = new Dressing();

            /// <summary>
            /// name and gender are direct int leaves. birthday adds one more nested level for its
            /// three parts.
            /// </summary>
            public class Profile
            {
                public int                                      name;
                public int                                      gender;
                public Birthday                                 birthday    = new Birthday();

                /// <summary>
                /// Three int leaves, passed in day, month, year order, which is also their
                /// declaration order.
                /// </summary>
                public class Birthday
                {
                    public int day;
                    public int month;
                    public int year;
                }
            }

            public class Position
            {
                public int x;
                public int y;
            }

            public class Speed
            {
                public int x;
                public int y;
            }

            /// <summary>
            /// Two int leaves, passed after the speed pair and before guest.state.
            /// </summary>
            public class Root
            {
                public int position_Y;
                public int angle;
            }

            public class Dressing
            {
                public int change;
            }
        }

        /// <summary>
        /// Five direct int leaves, passed in declaration order. The underscore in _lock keeps the
        /// name clear of the C# keyword lock.
        /// </summary>
        public class Tile
        {
            public int _lock;
            public int toggle_State;
            public int state_Step;
            public int state_Swing_Leave_Jump;
            public int state_Drum_Kit;
        }

        /// <summary>
        /// Only add is nested. The other nine members are direct int leaves, passed after
        /// add.gacha_Ball and add.bullet.
        /// </summary>
        public class Objects
        {
            public Add          add     = new Add();
            public int          pick_Up;
            public int          pick_Down;
            /// <summary>
            /// The trailing underscore keeps the name clear of the C# keyword throw.
            /// </summary>
            public int          throw_;
            public int          ride;
            public int          ride_Out_Idle;
            public int          ride_Out_Move;
            public int          bicycle_Light_Step;
            public int          motorcycle_Light_Step;
            public int          bounce;

            public class Add
            {
                public int      gacha_Ball;
                public int      bullet;
            }

        }

        public class Speed
        {
            public int x;
            public int y;
        }

        /// <summary>
        /// The shake chain runs hand_In_Hand.shake.initiative.front.start, four objects down from
        /// Common. Every link is created inline, so the chain is never null after construction.
        /// </summary>
        public class Hand_In_Hand
        {
            public int      join;
            public int      relieve;
            public Shake    shake       = new Shake();

            public class Shake
            {
                public Initiative       initiative      = new Initiative();

                /// <summary>
                /// front and back each carry a start and end pair. Init passes front.start,
                /// front.end, back.start, back.end in that order.
                /// </summary>
                public class Initiative
                {
                    public Front    front       = new Front();
                    public Back     back        = new Back();

                    public class Front
                    {
                        public int start;
                        public int end;
                    }

                    public class Back
                    {
                        public int start;
                        public int end;
                    }
                }
            }
        }

        /// <summary>
        /// ready holds request and send__Open. The remaining three ints sit directly on the class
        /// and are passed after the ready pair.
        /// </summary>
        public class Crocodile_Dentist
        {
            public Ready                    ready               = new Ready();
            public int                      state;
            public int                      tooth__Press;
            public int                      to_Close;

            public class Ready
            {
                public int          request;
                public int          send__Open;
            }
        }

        /// <summary>
        /// Four nested groups and no direct int leaves. Init passes the ready, state, ice_Cube and
        /// wheel fields in that order.
        /// </summary>
        public class Penguin_Trap
        {
            public Ready                    ready               = new Ready();
            public State                    state               = new State();
            public Ice_Cube                 ice_Cube            = new Ice_Cube();
            public Wheel                    wheel               = new Wheel();

            public class Ready
            {
                public int          request;
                public int          send;
            }

            public class State
            {
                public int          start;
                public int          end;
            }

            /// <summary>
            /// Three int leaves, passed in declaration order: input_Effect, hit, drop.
            /// </summary>
            public class Ice_Cube
            {
                public int          input_Effect;
                public int          hit;
                public int          drop;
            }

            public class Wheel
            {
                public int          rotate;
                public int          angle;
            }
        }

        public class Connect_Four
        {
            /// <summary>
            /// Declared first, but passed to Order last among Connect_Four's leaves, after
            /// piece.fall.slot.
            /// </summary>
            public int reset;
            public Ready                    ready                       = new Ready();
            public Piece                    piece                       = new Piece();

            public class Ready
            {
                public int          request;
                public int          send;
            }

            /// <summary>
            /// pick and keep are direct int leaves. Fall adds the drop and slot pair, passed right
            /// after them.
            /// </summary>
            public class Piece
            {
                public int          pick;
                public int          keep;
                public Fall         fall                = new Fall();

                public class Fall
                {
                    public int      drop;
                    public int      slot;
                }
            }
        }

        /// <summary>
        /// Two int leaves, passed in declaration order just before the sound group.
        /// </summary>
        public class Effect
        {
            public int      standard;
            public int      color_;
        }

        /// <summary>
        /// Three int leaves, passed in declaration order: play, play_Position, stop.
        /// </summary>
        public class Sound
        {
            public int      play;
            public int      play_Position;
            public int      stop;
        }

        /// <summary>
        /// Chat's only path, message.text, is the last leaf passed in Init.
        /// </summary>
        public class Chat
        {
            public Message          message                       = new Message();

            public class Message
            {
                public int      text;
            }
        }
    }
}
