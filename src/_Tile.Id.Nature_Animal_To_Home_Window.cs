public partial class _Tile : UnityEngine.MonoBehaviour {
	public partial class Id {
		public partial class Nature {
			public partial class Animal {
				/// <summary>
				/// Holds one int per colour name and nothing else. C# starts each at 0, so until
				/// some code assigns them, a read of 0 cannot be told apart from a field that was
				/// never set.
				/// </summary>
				public class Crab {
					public int orange_A;
					public int red;
					public int orange_B;
					public int yellow;
					public int green_A;
					public int green_B;
					public int greenblue;
					public int blue;
					public int purple;
					public int pink;
					public int brown_A;
					public int brown_B;
					public int white;
					public int black;
				}
				/// <summary>
				/// Both size slots are built by field initializers, so fish.small.red can be read
				/// or written right after construction with no null check. small and middle are
				/// separate objects, so setting small.red leaves middle.red at its own value.
				/// </summary>
				public class Fish {
					public Fish_ small = new Fish_();
					public Fish_ middle = new Fish_();
				}
				/// <summary>
				/// Both Fish slots use this type. Its colour list differs from Crab's (blue_A and
				/// blue_B, grey, no brown_A), so code that maps one animal's colours onto another's
				/// must go field by field rather than assume the same set.
				/// </summary>
				public class Fish_ {
					public int red;
					public int orange;
					public int yellow;
					public int green_A;
					public int green_B;
					public int greenblue;
					public int blue_A;
					public int blue_B;
					public int purple;
					public int pink;
					public int brown_B;
					public int white;
					public int grey;
					public int black;
				}
				/// <summary>
				/// Each field name is a double-underscore chain of six parts and is used as the
				/// identifier exactly as written. These are plain public fields, so renaming any of
				/// them breaks every caller that reads or assigns it.
				/// </summary>
				public class Horse {
					public int brown_A_2__Brown_A_5__Brown_A_1__Brown_A_2__Brown_A_2__Brown_A_2;
					public int brown_B_2__Brown_A_5__Brown_B_1__Brown_B_2__Brown_B_2__Brown_B_2;
					public int brown_B_3__Brown_A_5__Brown_B_1__Brown_B_3__Brown_B_3__Brown_B_3;
					public int orange_A_3__Brown_A_5__Orange_A_1__Orange_A_3__Orange_A_3__Orange_A_3;
					public int grey_70__Grey_95__Grey_40__Grey_70__Grey_70__Grey_70;
					public int brown_A_2__Brown_A_5__White__Brown_A_2__Brown_A_3__Brown_A_3;
					public int brown_A_2__Brown_A_5__White__Brown_A_2__White__White;
					public int brown_B_2__Brown_A_5__White__Brown_B_2__Brown_B_1__Brown_B_2;
					public int brown_B_2__Brown_A_5__White__Brown_B_2__White__White;
					public int brown_B_3__Brown_A_5__Brown_B_1__Brown_B_3__Brown_B_1__Grey_30;
					public int brown_B_3__Orange_A_3__Skin__Brown_B_3__Brown_B_1__Brown_A_3;
					public int orange_A_3__Brown_A_5__White__Orange_A_3__White__White;
					public int orange_A_3__Yellow_1__Orange_A_2__Orange_A_3__Orange_A_3__Brown_A_3;
					public int grey_70__Grey_95__White__Grey_70__White__White;
					public int brown_A_2__Brown_A_5__White__White__White__White;
					public int brown_B_2__Brown_A_5__White__White__White__White;
					public int brown_B_3__Brown_A_5__White__White__White__White;
					public int orange_A_3__Brown_A_5__White__White__White__White;
					public int grey_70__Grey_95__White__White__White__White;
					public int white__White__White__White__White__White;
				}
				/// <summary>
				/// A flat int set like Crab but with its own colour list. It has no nested objects,
				/// so building one creates nothing beyond the instance itself.
				/// </summary>
				public class Sparrow {
					public int brown;
					public int red;
					public int orange_A;
					public int orange_B;
					public int green;
					public int greenblue;
					public int blue;
					public int purple;
					public int pink;
					public int grey;
					public int black;
				}
				/// <summary>
				/// Groups ints under four nested holders, each created along with the Turtle, so a
				/// path such as turtle.skin.red__Brown_B is reachable at once without null checks.
				/// </summary>
				public class Turtle {
					/// <summary>
					/// Green_A and Brown_A have the same three field names but are separate types,
					/// so an instance of one cannot be stored in the other's field. A field added
					/// to one must be repeated by hand in the other if they are to stay alike.
					/// </summary>
					public class Green_A {
						public int brown_B__Brown_B;
						public int brown_A__Brown_A;
						public int green_B__Brown_B;
					}
					public class Brown_A {
						public int brown_B__Brown_B;
						public int brown_A__Brown_A;
						public int green_B__Brown_B;
					}
					public class Skin {
						public int green_B__Brown_B;
						public int red__Brown_B;
						public int orange__Brown_B;
						public int yellow__Brown_B;
						public int blue__Brown_B;
						public int purple__Brown_B;
						public int pink__Brown_B;
					}
					/// <summary>
					/// A single int inside its own holder, so the path is turtle.grey.grey__Grey
					/// rather than a direct field on Turtle.
					/// </summary>
					public class Grey {
						public int grey__Grey;
					}
					public Green_A green_A = new Green_A();
					public Brown_A brown_A = new Brown_A();
					public Skin skin = new Skin();
					public Grey grey = new Grey();
				}
			}
		}
		/// <summary>
		/// Every nested holder below is created by a field initializer when a Village is built. So
		/// any path such as brick.standard.grey.platform.dark is non-null from the start, unless a
		/// field is reassigned.
		/// </summary>
		public class Village {
			public class Brick {
				public class Standard {
					/// <summary>
					/// Brown_B.Platform and Grey.Platform have the same light/dark shape but are
					/// distinct nested types. A Platform of one cannot be stored in the other's
					/// platform field.
					/// </summary>
					public class Brown_B {
						public class Platform {
							public int light;
							public int dark;
						}
						public int solid;
						public Platform platform = new Platform();
					}
					public class Grey {
						public class Platform {
							public int light;
							public int dark;
						}
						public int solid;
						public Platform platform = new Platform();
					}
					public Brown_B brown_B = new Brown_B();
					public Grey grey = new Grey();
				}
				public class Castle {
					public int brown_B_2;
					public int brown_B_3;
					public int brown_B_4;
					public int grey_30;
					public int grey_50;
					public int grey_70;
				}
				public Standard standard = new Standard();
				public Castle castle = new Castle();
			}
			public class Fence {
				public class Brown_B {
					public int platform;
					public int solid;
				}
				public class Grey {
					public int platform;
					public int solid;
				}
				public Brown_B brown_B = new Brown_B();
				public Grey grey = new Grey();
			}
			public class Straw_Block {
				public class Brown_B {
					public int brown_B;
					public int yellow;
				}
				public class Red {
					public int brown_B;
					public int yellow;
				}
				public Brown_B brown_B = new Brown_B();
				public Red red = new Red();
			}
			/// <summary>
			/// wood is a single int, while each flame colour gets its own Nature.Element.Fire_
			/// instance, so no two colours share one object.
			/// </summary>
			public class Campfire {
				public int wood;
				public Nature.Element.Fire_ yellow = new Nature.Element.Fire_();
				public Nature.Element.Fire_ red = new Nature.Element.Fire_();
				public Nature.Element.Fire_ green = new Nature.Element.Fire_();
				public Nature.Element.Fire_ blue = new Nature.Element.Fire_();
				public Nature.Element.Fire_ purple = new Nature.Element.Fire_();
			}
			/// <summary>
			/// Each of the six variants holds its own Village.Torch_ with front and right ints, so
			/// the variants never share state.
			/// </summary>
			public class Torch {
				public Torch_ wood = new Torch_();
				public Torch_ yellow = new Torch_();
				public Torch_ red = new Torch_();
				public Torch_ green = new Torch_();
				public Torch_ blue = new Torch_();
				public Torch_ purple = new Torch_();
			}
			public class Torch_ {
				public int front;
				public int right;
			}
			public class Scarecrow {
				public int right;
			}
			/// <summary>
			/// Hide declares its own Torch, Torch_ and Scarecrow, and inside Hide these hide the
			/// Village types of the same names. Here Torch_ resolves to Hide.Torch_, which has only
			/// left, so village.hide.torch.red.left exists while village.hide.torch.red.front does
			/// not compile.
			/// </summary>
			public class Hide {
				public class Torch {
					public Torch_ wood = new Torch_();
					public Torch_ yellow = new Torch_();
					public Torch_ red = new Torch_();
					public Torch_ green = new Torch_();
					public Torch_ blue = new Torch_();
					public Torch_ purple = new Torch_();
				}
				public class Torch_ {
					public int left;
				}
				public class Scarecrow {
					public int left;
				}
				public Torch torch = new Torch();
				public Scarecrow scarecrow = new Scarecrow();
			}
			public Brick brick = new Brick();
			public Fence fence = new Fence();
			public Straw_Block straw_Block = new Straw_Block();
			public Campfire campfire = new Campfire();
			/// <summary>
			/// Outside Hide, Torch and Scarecrow resolve to the Village-level types, so
			/// village.torch carries front and right while village.hide.torch carries left.
			/// </summary>
			public Torch torch = new Torch();
			public Scarecrow scarecrow = new Scarecrow();
			public Hide hide = new Hide();
		}
		public partial class Home {
			/// <summary>
			/// Frame_ nests its own Floor, Horizontal and Two, so every Frame_ builds one of each
			/// plus three Left_Right values through their initializers. The fields below give 5
			/// direct Frame_, 10 Frame_Color_ with 2 each and a Grey with 3. That is 28 Frame_ and
			/// 84 Left_Right per Frame.
			/// </summary>
			public class Frame {
				public class Grey {
					public Frame_ _2 = new Frame_();
					public Frame_ _3 = new Frame_();
					public Frame_ _4 = new Frame_();
				}
				public class Frame_ {
					public int vertical;
					public int four;
					public int square;
					public class Floor {
						public int top;
						public int bottom;
						public Left_Right slope = new Left_Right();
					}
					public class Horizontal {
						public int plane;
						public Left_Right stair = new Left_Right();
						public Left_Right slope = new Left_Right();
					}
					public class Two {
						public int horizontal;
						public int vertical;
					}
					public Floor floor = new Floor();
					public Horizontal horizontal = new Horizontal();
					public Two two = new Two();
				}
				/// <summary>
				/// Only _2 and _3 exist here, while Grey also has _4, so code that walks these
				/// sizes by colour must handle grey separately.
				/// </summary>
				public class Frame_Color_ {
					public Frame_ _2 = new Frame_();
					public Frame_ _3 = new Frame_();
				}
				/// <summary>
				/// brown_B, brown_A, yellow, white and black are single Frame_ fields, while other
				/// colours go through Frame_Color_. The path length therefore differs:
				/// frame.yellow.square but frame.red._2.square.
				/// </summary>
				public Frame_ brown_B = new Frame_();
				public Frame_ brown_A = new Frame_();
				public Frame_Color_ red = new Frame_Color_();
				public Frame_Color_ orange_A = new Frame_Color_();
				public Frame_Color_ orange_B = new Frame_Color_();
				public Frame_ yellow = new Frame_();
				public Frame_Color_ green_A = new Frame_Color_();
				public Frame_Color_ green_B = new Frame_Color_();
				public Frame_Color_ greenblue = new Frame_Color_();
				public Frame_Color_ blue_A = new Frame_Color_();
				public Frame_Color_ blue_B = new Frame_Color_();
				public Frame_Color_ purple_B = new Frame_Color_();
				public Frame_Color_ pink_A = new Frame_Color_();
				public Frame_ white = new Frame_();
				public Grey grey = new Grey();
				public Frame_ black = new Frame_();
			}
			/// <summary>
			/// Each Wallpaper builds ten Wallpaper_: rhombus and square_Four, two each in
			/// Horizontal and Vertical, and four in Triangle. Each Wallpaper_ builds 16
			/// Wallpaper_Color_ of three ints. That gives 160 colour holders and 480 ints beside
			/// the 20 white and black ints.
			/// </summary>
			public class Wallpaper {
				public class Horizontal {
					public Wallpaper_ a = new Wallpaper_();
					public Wallpaper_ b = new Wallpaper_();
				}
				public class Vertical {
					public Wallpaper_ a = new Wallpaper_();
					public Wallpaper_ b = new Wallpaper_();
				}
				public class Triangle {
					public Wallpaper_ a = new Wallpaper_();
					public Wallpaper_ b = new Wallpaper_();
					public Wallpaper_ c = new Wallpaper_();
					public Wallpaper_ d = new Wallpaper_();
				}
				/// <summary>
				/// white and black are bare ints, while each other colour splits into the _2, _3
				/// and _4 ints of its own Wallpaper_Color_.
				/// </summary>
				public class Wallpaper_ {
					public int white;
					public int black;
					public Wallpaper_Color_ red = new Wallpaper_Color_();
					public Wallpaper_Color_ orange_A = new Wallpaper_Color_();
					public Wallpaper_Color_ orange_B = new Wallpaper_Color_();
					public Wallpaper_Color_ yellow = new Wallpaper_Color_();
					public Wallpaper_Color_ green_A = new Wallpaper_Color_();
					public Wallpaper_Color_ green_B = new Wallpaper_Color_();
					public Wallpaper_Color_ greenblue = new Wallpaper_Color_();
					public Wallpaper_Color_ blue_A = new Wallpaper_Color_();
					public Wallpaper_Color_ blue_B = new Wallpaper_Color_();
					public Wallpaper_Color_ purple_A = new Wallpaper_Color_();
					public Wallpaper_Color_ purple_B = new Wallpaper_Color_();
					public Wallpaper_Color_ pink_A = new Wallpaper_Color_();
					public Wallpaper_Color_ pink_B = new Wallpaper_Color_();
					public Wallpaper_Color_ brown_A = new Wallpaper_Color_();
					public Wallpaper_Color_ brown_B = new Wallpaper_Color_();
					public Wallpaper_Color_ grey = new Wallpaper_Color_();
				}
				public class Wallpaper_Color_ {
					public int _2;
					public int _3;
					public int _4;
				}
				/// <summary>
				/// Batten repeats the Wallpaper_ colour layout with its own types and adds a size
				/// _1. horizontal and vertical each build 16 _Batten_Color, 32 in all holding 128
				/// ints.
				/// </summary>
				public class Batten {
					public _Batten horizontal = new _Batten();
					public _Batten vertical = new _Batten();
				}
				public class _Batten {
					public int white;
					public int black;
					public _Batten_Color red = new _Batten_Color();
					public _Batten_Color orange_A = new _Batten_Color();
					public _Batten_Color orange_B = new _Batten_Color();
					public _Batten_Color yellow = new _Batten_Color();
					public _Batten_Color green_A = new _Batten_Color();
					public _Batten_Color green_B = new _Batten_Color();
					public _Batten_Color greenblue = new _Batten_Color();
					public _Batten_Color blue_A = new _Batten_Color();
					public _Batten_Color blue_B = new _Batten_Color();
					public _Batten_Color purple_A = new _Batten_Color();
					public _Batten_Color purple_B = new _Batten_Color();
					public _Batten_Color pink_A = new _Batten_Color();
					public _Batten_Color pink_B = new _Batten_Color();
					public _Batten_Color brown_A = new _Batten_Color();
					public _Batten_Color brown_B = new _Batten_Color();
					public _Batten_Color grey = new _Batten_Color();
				}
				public class _Batten_Color {
					public int _1;
					public int _2;
					public int _3;
					public int _4;
				}
				public Wallpaper_ rhombus = new Wallpaper_();
				public Wallpaper_ square_Four = new Wallpaper_();
				public Horizontal horizontal = new Horizontal();
				public Vertical vertical = new Vertical();
				public Triangle triangle = new Triangle();
				public Batten batten = new Batten();
			}
			/// <summary>
			/// Standard and Glass_Window each split into lettered parts, each with its own int
			/// fields. The parts are distinct types even where fields match, as Glass_Window.B, D
			/// and E all hold brown_B_Dark and black.
			/// </summary>
			public class Door {
				public class Standard {
					public class A {
						public int brown_B_Light;
						public int brown_A_Light;
						public int grey;
					}
					public class B {
						public int brown_B_Light;
					}
					public class C {
						public int brown_B_Middle;
						public int black;
					}
					public class D {
						public int brown_B_Middle;
						public int brown_B_Dark;
						public int black;
						public int white;
					}
					public class E {
						public int brown_B_Middle;
					}
					public class F {
						public int brown_B_Middle;
					}
					public A a = new A();
					public B b = new B();
					public C c = new C();
					public D d = new D();
					public E e = new E();
					public F f = new F();
				}
				public class Glass_Window {
					public class A {
						public int brown_B_Middle;
						public int black;
					}
					public class B {
						public int brown_B_Dark;
						public int black;
					}
					public class C {
						public int brown_B_Middle;
						public int black;
					}
					public class D {
						public int brown_B_Dark;
						public int black;
					}
					public class E {
						public int brown_B_Dark;
						public int black;
					}
					public A a = new A();
					public B b = new B();
					public C c = new C();
					public D d = new D();
					public E e = new E();
				}
				public class Wood {
					public int brown_B_Middle;
					public int brown_A_Middle;
				}
				public class _Color {
					public int white;
					public int red;
					public int orange_A;
					public int orange_B;
					public int yellow;
					public int green_A;
					public int green_B;
					public int greenblue;
					public int blue_A;
					public int blue_B;
					public int purple_B;
					public int pink_A;
					public int brown_B;
					public int black;
					public int grey;
				}
				public class Color_Glass_Window {
					public int white;
					public int red;
					public int green_B;
					public int blue_B;
				}
				public class Office {
					public int grey_Light;
					public int white;
				}
				public class Glass {
					public int white;
					public int black;
				}
				/// <summary>
				/// Inside Small the name Standard resolves to Small.Standard, a flat three-int
				/// holder, not to Door.Standard with its A to F parts. So door.small.standard.grey
				/// and door.standard.a.grey are different fields.
				/// </summary>
				public class Small {
					public class Standard {
						public int brown_B_Light;
						public int brown_A_Light;
						public int grey;
					}
					public int gate;
					public Standard standard = new Standard();
				}
				public Standard standard = new Standard();
				public Glass_Window glass_Window = new Glass_Window();
				/// <summary>
				/// door_Bell, chinese_Bless, fire and gate are plain ints held directly on Door
				/// rather than in a nested holder. Small has its own gate, separate from this one.
				/// </summary>
				public int door_Bell;
				public int chinese_Bless;
				public int fire;
				public Wood wood = new Wood();
				public int gate;
				public _Color _color = new _Color();
				public Color_Glass_Window color_Glass_Window = new Color_Glass_Window();
				public Office office = new Office();
				public Glass glass = new Glass();
				public Small small = new Small();
			}
			/// <summary>
			/// _window holds flat ints, glass holds nine coloured Glass_ instances, and _glass is
			/// one more Glass_ outside that colour set. Each Glass_ builds a Slope with its own top
			/// and bottom Left_Right.
			/// </summary>
			public class Window {
				public class _Window {
					public int four_Square;
					public int vertical_Handle;
					public int vertical_Side;
					public int horizontal;
					public int horizontal_Ninebox;
					public int four_Rectangle;
					public int size_1_2;
					public int pack_Size_1_2;
				}
				public class Glass {
					public Glass_ white = new Glass_();
					public Glass_ red = new Glass_();
					public Glass_ orange_B = new Glass_();
					public Glass_ yellow = new Glass_();
					public Glass_ green_A = new Glass_();
					public Glass_ blue_A = new Glass_();
					public Glass_ purple_B = new Glass_();
					public Glass_ pink_B = new Glass_();
					public Glass_ grey = new Glass_();
				}
				public class Glass_ {
					public int plane;
					public class Slope {
						public Left_Right top = new Left_Right();
						public Left_Right bottom = new Left_Right();
					}
					public Slope slope = new Slope();
				}
				public _Window _window = new _Window();
				public Glass glass = new Glass();
				public Glass_ _glass = new Glass_();
			}
			/// <summary>
			/// Every Home builds all twelve sections when it is created. A single Home therefore
			/// creates the full frame, wallpaper, door and window trees counted above, whether or
			/// not a caller uses them.
			/// </summary>
			public Frame frame = new Frame();
			public Wallpaper wallpaper = new Wallpaper();
			public Door door = new Door();
			public Window window = new Window();
			public Curtain curtain = new Curtain();
			public Furniture furniture = new Furniture();
			public Object _object = new Object();
			public Kitchen kitchen = new Kitchen();
			public Toilet toilet = new Toilet();
			public Entrance entrance = new Entrance();
			public Garden garden = new Garden();
			public Other other = new Other();
		}
	}
}
