/*
 * Declares a tree of nested classes whose leaves are public int fields, grouped by the path
 * written above each class, such as Home/Kitchen/Cooker. Every object field is created by its
 * field initializer, so constructing an outer class such as Kitchen or Garden builds its whole
 * subtree at once, and no object field along a path starts out null. The int fields start at zero
 * and nothing in this code assigns them, so callers read and write them directly. Some leaf
 * groups, such as Cupboard_Bottom__ and Umberlla_, are shared types reused at several paths, each
 * use being a separate instance.
 */
using UnityEngine;

public partial class _Tile : MonoBehaviour {
public partial class Id {
public partial class Home {
// ========================================
// Object
// ========================================
public partial class Object {
// Home/Object/Calendar
public class Calendar {
/// <summary>
/// Day and Month are built with each Calendar, so a path like calendar.day.black_Red can be read
/// without a null check and starts at zero; two Calendar instances never share these counters.
/// </summary>
public Day day = new Day();
public class Day {
public int chinese_Red;
public int chinese_Blue;
public int black_Red;
}
public Month month = new Month();
public class Month {
public int blue_B;
public int red;
public int green_B;
public int pink;
}
}
// Home/Object/Roll_Paper
public class Roll_Paper {
/// <summary>
/// Only the right side is kept here; the left counterpart is Object.Hide.Roll_Paper further down.
/// </summary>
public int right;
}
// Home/Object/Tissue_Box
public class Tissue_Box {
public int red;
public int orange_B;
public int green_A;
public int blue_A;
public int purple_B;
public int pink_A;
public int brown_B;
public int black;
public int white;
}
// Home/Object/Bed_Lamp
public class Bed_Lamp {
/// <summary>
/// White and Yellow have the same three ints but are separate classes, so a field added to one does
/// not appear in the other.
/// </summary>
public White white = new White();
public class White {
public int brown_B;
public int black;
public int white;
}
public Yellow yellow = new Yellow();
public class Yellow {
public int brown_B;
public int black;
public int white;
}
}
// Home/Object/Fan
public class Fan {
public Stand_Dynamic_Small stand_Dynamic_Small = new Stand_Dynamic_Small();
public class Stand_Dynamic_Small {
public int grey;
public int black;
public int orange_B;
public int green_A;
public int blue_A;
public int purple_B;
public int pink_B;
public int flower;
}
}
// Home/Object/Air_Condition
public class Air_Condition {
public int single;
public int split;
public int outside;
}
// Home/Object/Doll
public class Doll {
public int panda;
public Teddy_Bear teddy_Bear = new Teddy_Bear();
public class Teddy_Bear {
public int brown_B;
public int pink;
}
}
// Home/Object/Painting
public class Painting {
public int flower;
public int uncle_Big;
public int uncle_Hero;
public int mona_Lisa;
public int girl_Pearl;
public int van_Gogh;
public int the_Scream;
public int starry_Night;
}
// Home/Object/Hide
public class Hide {
/// <summary>
/// Inside Hide, Roll_Paper resolves to the nested class declared just below rather than
/// Object.Roll_Paper, because C# looks up the innermost declaration first; this copy carries only
/// left.
/// </summary>
public Roll_Paper roll_Paper = new Roll_Paper();
public class Roll_Paper {
public int left;
}
}
}
// ========================================
// Kitchen
// ========================================
public class Kitchen {
/// <summary>
/// All eight Kitchen sub-objects are created by field initializers in declaration order, before any
/// constructor body would run.
/// </summary>
public Cooker cooker = new Cooker();
public Cupboard_Bottom cupboard_Bottom = new Cupboard_Bottom();
public Refrigerator refrigerator = new Refrigerator();
public Microwave_Oven microwave_Oven = new Microwave_Oven();
public Broom broom = new Broom();
public Bin bin = new Bin();
public Cupboard_Top cupboard_Top = new Cupboard_Top();
public Hide hide = new Hide();
// Home/Kitchen/Cooker
public class Cooker {
public int kettle;
public int pot;
public int wok;
public int pan;
}
// Home/Kitchen/Cupboard_Bottom
public class Cupboard_Bottom {
/// <summary>
/// single and _double are two distinct Cupboard_Bottom__ instances; the leading underscore is
/// needed because double is a C# keyword.
/// </summary>
public Cupboard_Bottom__ single = new Cupboard_Bottom__();
public Cupboard_Bottom__ _double = new Cupboard_Bottom__();
}
/// <summary>
/// One Cupboard_Bottom_ exists per colour per variant. For example, single.red.black and
/// _double.red.black are different ints, giving 2 × 9 = 18 black slots under one Cupboard_Bottom.
/// </summary>
public class Cupboard_Bottom_ {
public int black;
}
// Home/Kitchen/Cupboard_Bottom/+
public class Cupboard_Bottom__ {
public Cupboard_Bottom_ white = new Cupboard_Bottom_();
public Cupboard_Bottom_ red = new Cupboard_Bottom_();
public Cupboard_Bottom_ green_A = new Cupboard_Bottom_();
public Cupboard_Bottom_ greenblue = new Cupboard_Bottom_();
public Cupboard_Bottom_ blue_A = new Cupboard_Bottom_();
public Cupboard_Bottom_ purple_B = new Cupboard_Bottom_();
public Cupboard_Bottom_ pink_A = new Cupboard_Bottom_();
public Cupboard_Bottom_ brown_A = new Cupboard_Bottom_();
public Cupboard_Bottom_ brown_B = new Cupboard_Bottom_();
}
// Home/Kitchen/Refrigerator
public class Refrigerator {
public int white;
public int grey;
public int black;
public int red;
public int greenblue;
public int blue_B;
}
// Home/Kitchen/Microwave_Oven
public class Microwave_Oven {
public int white;
public int red;
}
// Home/Kitchen/Broom
public class Broom {
public Right right = new Right();
public class Right {
public Hard hard = new Hard();
public class Hard {
public int brown_B;
}
public Soft soft = new Soft();
public class Soft {
/// <summary>
/// The field brown_B and its type Brown_B differ only by case, and the type's own int is also
/// brown_B, so the full path is broom.right.soft.brown_B.brown_B.
/// </summary>
public Brown_B brown_B = new Brown_B();
public class Brown_B {
public int brown_B;
public int red;
}
public Yellow yellow = new Yellow();
public class Yellow {
public int brown_B;
public int black;
}
}
/// <summary>
/// _Color holds nine plain colour ints, with no _A or _B variants, unlike most groups in this tree.
/// </summary>
public _Color _color = new _Color();
public class _Color {
public int red;
public int orange;
public int yellow;
public int green;
public int blue;
public int purple;
public int pink;
public int black;
public int white;
}
}
}
// Home/Kitchen/Bin
public class Bin {
public int grey;
public int red;
public int orange_A;
public int orange_B;
public int green_A;
public int green_B;
public int blue_B;
public int pink_B;
public int brown_B;
}
// Home/Kitchen/Cupboard_Top
public class Cupboard_Top {
/// <summary>
/// single and _double are separate Cupboard_ objects created with each Cupboard_Top, so state set
/// on one does not show in the other.
/// </summary>
public Cupboard_ single = new Cupboard_();
public Cupboard_ _double = new Cupboard_();
}
// Home/Kitchen/Hide
public class Hide {
/// <summary>
/// Inside Hide, Broom names this nested class, not Kitchen.Broom. Its Left has the same shape as
/// Broom.Right but is a different type, so a Broom.Right object cannot be assigned to
/// hide.broom.left.
/// </summary>
public Broom broom = new Broom();
public class Broom {
public Left left = new Left();
public class Left {
public Hard hard = new Hard();
public class Hard {
public int brown_B;
}
public Soft soft = new Soft();
public class Soft {
public Brown_B brown_B = new Brown_B();
public class Brown_B {
public int brown_B;
public int red;
}
public Yellow yellow = new Yellow();
public class Yellow {
public int brown_B;
public int black;
}
}
public _Color _color = new _Color();
public class _Color {
public int red;
public int orange;
public int yellow;
public int green;
public int blue;
public int purple;
public int pink;
public int black;
public int white;
}
}
}
}
}
// ========================================
// Toilet
// ========================================
public class Toilet {
/// <summary>
/// Each Toilet builds its eight sub-objects eagerly, as Kitchen does.
/// </summary>
public Closestool closestool = new Closestool();
/// <summary>
/// Toilet.Roll_Paper is a distinct type from Object.Roll_Paper even though both hold only right.
/// </summary>
public Roll_Paper roll_Paper = new Roll_Paper();
public Fan_Exhaust fan_Exhaust = new Fan_Exhaust();
public Cupboard cupboard = new Cupboard();
public Mirror mirror = new Mirror();
public Washer washer = new Washer();
public Potty potty = new Potty();
public Hide hide = new Hide();
// Home/Toilet/Closestool
public class Closestool {
public White white = new White();
public class White {
public int front;
public int right;
}
public Yellow yellow = new Yellow();
public class Yellow {
public int front;
public int right;
}
}
// Home/Toilet/Roll_Paper
public class Roll_Paper {
public int right;
}
// Home/Toilet/Fan_Exhaust
public class Fan_Exhaust {
public int white;
}
// Home/Toilet/Cupboard
public class Cupboard {
public Cupboard_ single = new Cupboard_();
public Cupboard_ _double = new Cupboard_();
}
// Home/Toilet/Mirror
public class Mirror {
public int circle;
public int ellipse;
}
// Home/Toilet/Washer
public class Washer {
public int white;
public int grey_Light;
public int grey_Dark;
}
// Home/Toilet/Potty
public class Potty {
/// <summary>
/// chinese is a lone int, while the standard potty is split into six colour ints under its own
/// object.
/// </summary>
public int chinese;
public Standard standard = new Standard();
public class Standard {
public int pink_B;
public int red;
public int orange_B;
public int green_A;
public int blue_A;
public int purple_B;
}
}
// Home/Toilet/Hide
public class Hide {
/// <summary>
/// The hidden closestool keeps only left under White and Yellow, complementing the front and right
/// slots of Toilet.Closestool.
/// </summary>
public Closestool closestool = new Closestool();
public class Closestool {
public White white = new White();
public class White {
public int left;
}
public Yellow yellow = new Yellow();
public class Yellow {
public int left;
}
}
public Roll_Paper roll_Paper = new Roll_Paper();
public class Roll_Paper {
public int left;
}
}
}
// ========================================
// Entrance
// ========================================
public class Entrance {
public Shoe_Rack shoe_Rack = new Shoe_Rack();
public Umberlla umberlla = new Umberlla();
public Hide hide = new Hide();
// Home/Entrance/Shoe_Rack
public class Shoe_Rack {
/// <summary>
/// Four numbered brown_B slots sit beside single slots for the other colours.
/// </summary>
public int brown_B_1;
public int brown_B_2;
public int brown_B_3;
public int brown_B_4;
public int black;
public int white;
public int pink;
}
// Home/Entrance/Umberlla
public class Umberlla {
/// <summary>
/// Close and Open each hold one Umberlla_ named right; the matching left ones live under
/// Entrance.Hide.Umberlla.
/// </summary>
public Close close = new Close();
public class Close {
public Umberlla_ right = new Umberlla_();
}
public Open open = new Open();
public class Open {
public Umberlla_ right = new Umberlla_();
}
public Rack rack = new Rack();
public class Rack {
public Frame frame = new Frame();
public class Frame {
public int black;
public int grey;
public int brown_B_Light;
public int brown_B_Dark;
public _Black _black = new _Black();
public class _Black {
/// <summary>
/// Inside _Black, Umberlla resolves to the nested class below, not Entrance.Umberlla. If it named
/// the outer type, constructing an Umberlla would build a Rack, Frame and _Black that build another
/// Umberlla, without end.
/// </summary>
public Umberlla umberlla = new Umberlla();
public class Umberlla {
public int red;
}
}
}
public Bucket bucket = new Bucket();
public class Bucket {
public int grey_Black;
public int black_Yellow;
}
}
}
// Home/Entrance/Umberlla_
public class Umberlla_ {
/// <summary>
/// This leaf of fifteen colour ints is instantiated nine times in Entrance, once per field that
/// uses it, and those instances never share values.
/// </summary>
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
public int brown_A;
public int brown_B;
public int black;
public int white;
}
// Home/Entrance/Hide
public class Hide {
/// <summary>
/// Here Umberlla is Hide's own nested class, so Entrance.Umberlla and Entrance.Hide.Umberlla are
/// unrelated types.
/// </summary>
public Umberlla umberlla = new Umberlla();
public class Umberlla {
public Close close = new Close();
public class Close {
public Umberlla_ left = new Umberlla_();
}
public Open open = new Open();
public class Open {
public Umberlla_ left = new Umberlla_();
}
public Rack rack = new Rack();
public class Rack {
public Frame frame = new Frame();
public class Frame {
public _Black _black = new _Black();
public class _Black {
/// <summary>
/// This class holds the fourteen Umberlla_ colours other than red; the red one is the int under
/// Rack.Frame._Black.Umberlla.
/// </summary>
public Umberlla umberlla = new Umberlla();
public class Umberlla {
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
public int brown_A;
public int brown_B;
public int black;
public int white;
}
}
/// <summary>
/// _Grey, _Brown_B_Light and _Brown_B_Dark each wrap one Umberlla_, matching the grey and brown
/// frame ints in Rack.Frame.
/// </summary>
public _Grey _grey = new _Grey();
public class _Grey {
public Umberlla_ umberlla = new Umberlla_();
}
public _Brown_B_Light _brown_B_Light = new _Brown_B_Light();
public class _Brown_B_Light {
public Umberlla_ umberlla = new Umberlla_();
}
public _Brown_B_Dark _brown_B_Dark = new _Brown_B_Dark();
public class _Brown_B_Dark {
public Umberlla_ umberlla = new Umberlla_();
}
}
/// <summary>
/// Each bucket colour, matching the grey_Black and black_Yellow ints in Rack.Bucket, gets its own
/// Umberlla_.
/// </summary>
public Bucket bucket = new Bucket();
public class Bucket {
public _Grey_Black _grey_Black = new _Grey_Black();
public class _Grey_Black {
public Umberlla_ umberlla = new Umberlla_();
}
public _Black_Yellow _black_Yellow = new _Black_Yellow();
public class _Black_Yellow {
public Umberlla_ umberlla = new Umberlla_();
}
}
}
}
}
}
// ========================================
// Garden
// ========================================
public partial class Garden {
/// <summary>
/// Garden creates its five sub-objects eagerly, like the other rooms.
/// </summary>
public Mailbox mailbox = new Mailbox();
public Potting potting = new Potting();
public Watering_Can watering_Can = new Watering_Can();
public Coat_Hanger coat_Hanger = new Coat_Hanger();
public Hide hide = new Hide();
// Home/Garden/Mailbox
public class Mailbox {
public Right right = new Right();
public class Right {
/// <summary>
/// Three separate Mailbox_ instances exist, one per colour, all under the right side only.
/// </summary>
public Mailbox_ brown_B = new Mailbox_();
public Mailbox_ white = new Mailbox_();
public Mailbox_ black = new Mailbox_();
}
}
// Home/Garden/Potting
public class Potting {
public int orange_A;
public int red;
public int orange_B;
public int green_A;
public int blue_A;
public int purple_B;
public int pink_A;
public int white;
/// <summary>
/// The int orange_A and the object _orange_A are different members; only the leading underscore
/// keeps the names apart.
/// </summary>
public _Orange_A _orange_A = new _Orange_A();
public class _Orange_A {
public Flower flower = new Flower();
public class Flower {
public Single single = new Single();
public class Single {
public int yellow;
}
}
}
}
// Home/Garden/Watering_Can
public class Watering_Can {
/// <summary>
/// Each of the seven colours has its own class holding a single right int, so each colour is
/// reached as watering_Can.&lt;colour&gt;.right.
/// </summary>
public Red red = new Red();
public class Red {
public int right;
}
public Orange_A orange_A = new Orange_A();
public class Orange_A {
public int right;
}
public Yellow yellow = new Yellow();
public class Yellow {
public int right;
}
public Green_A green_A = new Green_A();
public class Green_A {
public int right;
}
public Blue_A blue_A = new Blue_A();
public class Blue_A {
public int right;
}
public Purple_B purple_B = new Purple_B();
public class Purple_B {
public int right;
}
public Pink_A pink_A = new Pink_A();
public class Pink_A {
public int right;
}
}
// Home/Garden/Coat_Hanger
public partial class Coat_Hanger {
/// <summary>
/// Pole, Line and Hanger are separate branches; only Hanger is partial.
/// </summary>
public Pole pole = new Pole();
public class Pole {
public Rope rope = new Rope();
public class Rope {
public int brown_B;
public int grey;
}
public Furcal furcal = new Furcal();
public class Furcal {
public int brown_B;
public int grey;
}
}
public Line line = new Line();
public class Line {
public int brown_B;
public int grey;
}
public Hanger hanger = new Hanger();
public partial class Hanger {
public Brown_B brown_B = new Brown_B();
public partial class Brown_B {
/// <summary>
/// empty is a plain int beside the garment groups, not one of them.
/// </summary>
public int empty;
public Shirt shirt = new Shirt();
public class Shirt {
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
public int pink_B;
public int brown_A;
public int brown_B;
public int black;
public int grey;
}
public Trousers trousers = new Trousers();
public class Trousers {
/// <summary>
/// Trousers split blue_B into Light and Dark ints instead of a single blue_B.
/// </summary>
public int blue_B_Light;
public int blue_B_Dark;
public int brown_B;
public int brown_A;
public int black;
public int grey;
public int white;
}
public Shorts shorts = new Shorts();
public class Shorts {
public int red;
public int orange_B;
public int green_B;
public int blue_B;
public int pink_B;
public int brown_B;
public int black;
public int grey;
public int white;
}
public Dress dress = new Dress();
public class Dress {
public int red;
public int green_A;
public int blue_A;
public int pink_B;
public int white;
}
public Overalls overalls = new Overalls();
public class Overalls {
public int orange_B;
public int red;
public int blue_B;
public int green_B;
public int pink_B;
public int brown_B;
}
/// <summary>
/// These five garment objects are created with every Brown_B, the same way as shirt through
/// overalls.
/// </summary>
public Waistcoat waistcoat = new Waistcoat();
public Panties panties = new Panties();
public Bra bra = new Bra();
public Socks socks = new Socks();
public Towel towel = new Towel();
}
/// <summary>
/// quilt belongs to Hanger itself, as a sibling of brown_B, so it is reached as hanger.quilt rather
/// than hanger.brown_B.quilt.
/// </summary>
public Quilt quilt = new Quilt();
}
}
}
}
}
}
