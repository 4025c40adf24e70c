/*
 * Writes a tab-separated text snapshot of the player's image rig to Image.txt in the folder above
 * the application's data folder. Export reads each listed part from ply.image and turns it into
 * rows of numbers and sprite fields through Tabbed and the Sprite_ helpers. It stores each
 * section's text in _content, then joins the sections under the header strings held in _name
 * through Data and writes the result in one call. ply must be assigned before Export runs;
 * afterwards _content keeps the last export's text and __path.extract keeps the last target path.
 */
using System.IO;
using UnityEngine;

public class Player__Image__Export : MyBehaviour {
    /// <summary>
    /// Source of the rig read by Export; Export dereferences it directly, so it must be set before
    /// Export is called.
    /// </summary>
    public Player__Manager ply;
    public __Path __path = new __Path();
    public _Name _name = new _Name();
    public _Content _content = new _Content();

    public Player__Image__Export() {
    }

    public void _Update() {
    }

    /// <summary>
    /// Builds the sections in a fixed order and writes them all at once; inactive parts still emit
    /// placeholder fields, so every row keeps the same column count between exports.
    /// </summary>
    public void Export() {
        // Directory.GetParent of Application.dataPath is the folder one level above the data
        // folder; filename starts with a slash, so plain concatenation forms the path, e.g. parent
        // "/Game" gives "/Game/Image.txt".
        DirectoryInfo a = Directory.GetParent(Application.dataPath);
        MyBehaviour.Set(ref __path.extract, a.ToString() + __path.filename);
        var img = ply.image;

        // Twenty fields, ten per arm, right then left: upper root angle, upper offset X and Y,
        // lower root X, Y and angle, sleeve root X and Y, hand root X and Y.
        MyBehaviour.Set(ref _content.arm_Pivot, Tabbed(
            MyExtension.AngleZ(img.arm_Right_Upper_Root).ToString(),
            MyExtension.PosX(img.arm_Right_Upper_Offset).ToString(),
            MyExtension.PosY(img.arm_Right_Upper_Offset).ToString(),
            MyExtension.PosX(img.arm_Right_Lower_Root).ToString(),
            MyExtension.PosY(img.arm_Right_Lower_Root).ToString(),
            MyExtension.AngleZ(img.arm_Right_Lower_Root).ToString(),
            MyExtension.PosX(img.arm_Right_Sleeve_Root).ToString(),
            MyExtension.PosY(img.arm_Right_Sleeve_Root).ToString(),
            MyExtension.PosX(img.hand_Right_Root).ToString(),
            MyExtension.PosY(img.hand_Right_Root).ToString(),
            MyExtension.AngleZ(img.arm_Left_Upper_Root).ToString(),
            MyExtension.PosX(img.arm_Left_Upper_Offset).ToString(),
            MyExtension.PosY(img.arm_Left_Upper_Offset).ToString(),
            MyExtension.PosX(img.arm_Left_Lower_Root).ToString(),
            MyExtension.PosY(img.arm_Left_Lower_Root).ToString(),
            MyExtension.AngleZ(img.arm_Left_Lower_Root).ToString(),
            MyExtension.PosX(img.arm_Left_Sleeve_Root).ToString(),
            MyExtension.PosY(img.arm_Left_Sleeve_Root).ToString(),
            MyExtension.PosX(img.hand_Left_Root).ToString(),
            MyExtension.PosY(img.hand_Left_Root).ToString()));

        // Ten Sprite_ blocks of nine fields each, right arm first, with the "Player_Arm_" prefix
        // handed to Sprite_ for removal from each sprite name.
        MyBehaviour.Set(ref _content.arm_Sprite, Tabbed(
            Sprite_(img._arm.right.upper.back, "Player_Arm_"),
            Sprite_(img._arm.right.upper.front, "Player_Arm_"),
            Sprite_(img._arm.right.lower.back, "Player_Arm_"),
            Sprite_(img._arm.right.lower.front, "Player_Arm_"),
            Sprite_(img._arm.right.sleeve, "Player_Arm_"),
            Sprite_(img._arm.left.upper.back, "Player_Arm_"),
            Sprite_(img._arm.left.upper.front, "Player_Arm_"),
            Sprite_(img._arm.left.lower.back, "Player_Arm_"),
            Sprite_(img._arm.left.lower.front, "Player_Arm_"),
            Sprite_(img._arm.left.sleeve, "Player_Arm_")));

        MyBehaviour.Set(ref _content.body_Back_Sprite, Sprite_(img._body.back, "Player_Body_Back_"));

        // The lowers collection must hold entries at the _depth back and front indexes; the back
        // block is written under "1 =====" and the front block under "2 =====".
        string b = Sprite_(img._body.lowers[_Image._depth.back], "Player_Body_Lower_");
        string c = Sprite_(img._body.lowers[_Image._depth.front], "Player_Body_Lower_");
        MyBehaviour.Set(ref _content.body_Lower_Sprite, "1 =====" + MyBehaviour.str_Newline_Txt + b + MyBehaviour.str_Newline_Txt + "2 =====" + MyBehaviour.str_Newline_Txt + c);

        // Twenty-seven fields: for upper, middle and lower, root X, Y and angle plus offset X and
        // Y (the upper and middle groups list the angle after root Y too), then X and Y of the
        // head, neck, both upper arm roots and both upper leg roots; the upper arm root positions
        // live here while their angles are in arm_Pivot.
        MyBehaviour.Set(ref _content.body_Pivot, Tabbed(
            MyExtension.PosX(img.body_Upper_Root).ToString(),
            MyExtension.PosY(img.body_Upper_Root).ToString(),
            MyExtension.AngleZ(img.body_Upper_Root).ToString(),
            MyExtension.PosX(img.body_Upper_Offset).ToString(),
            MyExtension.PosY(img.body_Upper_Offset).ToString(),
            MyExtension.PosX(img.body_Middle_Root).ToString(),
            MyExtension.PosY(img.body_Middle_Root).ToString(),
            MyExtension.AngleZ(img.body_Middle_Root).ToString(),
            MyExtension.PosX(img.body_Middle_Offset).ToString(),
            MyExtension.PosY(img.body_Middle_Offset).ToString(),
            MyExtension.PosX(img.body_Lower_Root).ToString(),
            MyExtension.PosY(img.body_Lower_Root).ToString(),
            MyExtension.AngleZ(img.body_Lower_Root).ToString(),
            MyExtension.PosX(img.body_Lower_Offset).ToString(),
            MyExtension.PosY(img.body_Lower_Offset).ToString(),
            MyExtension.PosX(img.head.head_Root).ToString(),
            MyExtension.PosY(img.head.head_Root).ToString(),
            MyExtension.PosX(img.neck_Root).ToString(),
            MyExtension.PosY(img.neck_Root).ToString(),
            MyExtension.PosX(img.arm_Right_Upper_Root).ToString(),
            MyExtension.PosY(img.arm_Right_Upper_Root).ToString(),
            MyExtension.PosX(img.arm_Left_Upper_Root).ToString(),
            MyExtension.PosY(img.arm_Left_Upper_Root).ToString(),
            MyExtension.PosX(img.leg_Right_Upper_Root).ToString(),
            MyExtension.PosY(img.leg_Right_Upper_Root).ToString(),
            MyExtension.PosX(img.leg_Left_Upper_Root).ToString(),
            MyExtension.PosY(img.leg_Left_Upper_Root).ToString()));

        string d = string.Empty;
        // Reads uppers and middles at indexes 0 to 4, so both must hold at least five entries.
        for (int e = 0; e < 5; e = e + 1) {
            // A newline goes only between blocks, so the section has no trailing newline.
            if (e > 0) {
                d = d + MyBehaviour.str_Newline_Txt;
            }
            // For e = 0 this adds "1 =====", a newline, then the upper block and middle block
            // joined by a tab, giving one line of eighteen fields.
            d = d + (e + 1).ToString() + " =====" + MyBehaviour.str_Newline_Txt
                + Sprite_(img._body.uppers[e], "Player_Body_Upper_") + MyBehaviour.str_Tab
                + Sprite_(img._body.middles[e], "Player_Body_Middle_");
        }
        MyBehaviour.Set(ref _content.body_Upper_Sprite, d);

        // Four angles only, lower before upper for each foot, right foot first.
        MyBehaviour.Set(ref _content.foot_Pivot, Tabbed(
            MyExtension.AngleZ(img.foot_Right_Lower_Root).ToString(),
            MyExtension.AngleZ(img.foot_Right_Upper_Root).ToString(),
            MyExtension.AngleZ(img.foot_Left_Lower_Root).ToString(),
            MyExtension.AngleZ(img.foot_Left_Upper_Root).ToString()));

        MyBehaviour.Set(ref _content.foot_Sprite, Tabbed(
            Sprite_(img._foot.right.lower, "Player_Foot_"),
            Sprite_(img._foot.right.upper, "Player_Foot_"),
            Sprite_(img._foot.left.lower, "Player_Foot_"),
            Sprite_(img._foot.left.upper, "Player_Foot_")));

        // Mixes numbers and sprites: per hand the root angle, offset X, Y and angle, three sprite
        // blocks (back, middle, front), then handheld and plus root X and Y, giving 35 fields per
        // hand and 70 in all.
        MyBehaviour.Set(ref _content.hand_Sprite, Tabbed(
            MyExtension.AngleZ(img.hand_Right_Root).ToString(),
            MyExtension.PosX(img.hand_Right_Offset).ToString(),
            MyExtension.PosY(img.hand_Right_Offset).ToString(),
            MyExtension.AngleZ(img.hand_Right_Offset).ToString(),
            Sprite_(img._hand.right.back, "Player_Hand_"),
            Sprite_(img._hand.right.middle, "Player_Hand_"),
            Sprite_(img._hand.right.front, "Player_Hand_"),
            MyExtension.PosX(img.hand_Right_Handheld_Root).ToString(),
            MyExtension.PosY(img.hand_Right_Handheld_Root).ToString(),
            MyExtension.PosX(img.hand_Right_Plus_Root).ToString(),
            MyExtension.PosY(img.hand_Right_Plus_Root).ToString(),
            MyExtension.AngleZ(img.hand_Left_Root).ToString(),
            MyExtension.PosX(img.hand_Left_Offset).ToString(),
            MyExtension.PosY(img.hand_Left_Offset).ToString(),
            MyExtension.AngleZ(img.hand_Left_Offset).ToString(),
            Sprite_(img._hand.left.back, "Player_Hand_"),
            Sprite_(img._hand.left.middle, "Player_Hand_"),
            Sprite_(img._hand.left.front, "Player_Hand_"),
            MyExtension.PosX(img.hand_Left_Handheld_Root).ToString(),
            MyExtension.PosY(img.hand_Left_Handheld_Root).ToString(),
            MyExtension.PosX(img.hand_Left_Plus_Root).ToString(),
            MyExtension.PosY(img.hand_Left_Plus_Root).ToString()));

        // Six fields that alternate between the front and back head pivot entries as listed, so
        // anything reading the file must follow this exact order.
        MyBehaviour.Set(ref _content.head_Sprite, Tabbed(
            MyExtension.AngleZ(img.head.head_Root).ToString(),
            MyExtension.ScaleX(img.head.head_Pivots[_Image._depth.front]).ToString(),
            MyExtension.ScaleY(img.head.head_Pivots[_Image._depth.front]).ToString(),
            MyExtension.AngleZ(img.head.head_Pivots[_Image._depth.back]).ToString(),
            MyExtension.PosX(img.head.head_Pivots[_Image._depth.front]).ToString(),
            MyExtension.PosY(img.head.head_Pivots[_Image._depth.back]).ToString()));

        // Twenty-four fields: pivot X and Y, then eleven per leg, right first: upper root angle,
        // upper offset X, Y, lower root X, Y, angle, lower offset X, Y, and foot root X, Y, angle.
        MyBehaviour.Set(ref _content.leg_Pivot, Tabbed(
            MyExtension.PosX(img.pivot).ToString(),
            MyExtension.PosY(img.pivot).ToString(),
            MyExtension.AngleZ(img.leg_Right_Upper_Root).ToString(),
            MyExtension.PosX(img.leg_Right_Upper_Offset).ToString(),
            MyExtension.PosY(img.leg_Right_Upper_Offset).ToString(),
            MyExtension.PosX(img.leg_Right_Lower_Root).ToString(),
            MyExtension.PosY(img.leg_Right_Lower_Root).ToString(),
            MyExtension.AngleZ(img.leg_Right_Lower_Root).ToString(),
            MyExtension.PosX(img.leg_Right_Lower_Offset).ToString(),
            MyExtension.PosY(img.leg_Right_Lower_Offset).ToString(),
            MyExtension.PosX(img.foot_Right_Root).ToString(),
            MyExtension.PosY(img.foot_Right_Root).ToString(),
            MyExtension.AngleZ(img.foot_Right_Root).ToString(),
            MyExtension.AngleZ(img.leg_Left_Upper_Root).ToString(),
            MyExtension.PosX(img.leg_Left_Upper_Offset).ToString(),
            MyExtension.PosY(img.leg_Left_Upper_Offset).ToString(),
            MyExtension.PosX(img.leg_Left_Lower_Root).ToString(),
            MyExtension.PosY(img.leg_Left_Lower_Root).ToString(),
            MyExtension.AngleZ(img.leg_Left_Lower_Root).ToString(),
            MyExtension.PosX(img.leg_Left_Lower_Offset).ToString(),
            MyExtension.PosY(img.leg_Left_Lower_Offset).ToString(),
            MyExtension.PosX(img.foot_Left_Root).ToString(),
            MyExtension.PosY(img.foot_Left_Root).ToString(),
            MyExtension.AngleZ(img.foot_Left_Root).ToString()));

        MyBehaviour.Set(ref _content.leg_Sprite, Tabbed(
            Sprite_(img._leg.right.upper, "Player_Leg_"),
            Sprite_(img._leg.right.lower, "Player_Leg_"),
            Sprite_(img._leg.left.upper, "Player_Leg_"),
            Sprite_(img._leg.left.lower, "Player_Leg_")));

        // One row of twelve fields: neck root angle, neck offset X and Y, then the neck sprite
        // block.
        MyBehaviour.Set(ref _content.neck_Sprite, Sprite_Neck(img.neck_Root, img.neck_Offset, img._neck, "Player_Neck_"));

        // Thirty-seven fields: a thirteen-field body block followed by two twelve-field hand
        // blocks, right then left.
        MyBehaviour.Set(ref _content.plus_Sprite, Tabbed(
            Sprite_Plus_Body(img.body_Plus_Root, img._body.plus, "Player_Plus_"),
            Sprite_Plus_Hand(img.hand_Right_Plus_Root, img._hand.right.plus, "Player_Plus_"),
            Sprite_Plus_Hand(img.hand_Left_Plus_Root, img._hand.left.plus, "Player_Plus_")));

        // The concatenation order here is the section order in the written file; only the last
        // call passes true, so plus_Sprite alone is not followed by the extra newlines.
        string f = Data(_name.arm_Pivot, _content.arm_Pivot, false)
            + Data(_name.arm_Sprite, _content.arm_Sprite, false)
            + Data(_name.body_Back_Sprite, _content.body_Back_Sprite, false)
            + Data(_name.body_Lower_Sprite, _content.body_Lower_Sprite, false)
            + Data(_name.body_Pivot, _content.body_Pivot, false)
            + Data(_name.body_Upper_Sprite, _content.body_Upper_Sprite, false)
            + Data(_name.foot_Pivot, _content.foot_Pivot, false)
            + Data(_name.foot_Sprite, _content.foot_Sprite, false)
            + Data(_name.hand_Sprite, _content.hand_Sprite, false)
            + Data(_name.head_Sprite, _content.head_Sprite, false)
            + Data(_name.leg_Pivot, _content.leg_Pivot, false)
            + Data(_name.leg_Sprite, _content.leg_Sprite, false)
            + Data(_name.neck_Sprite, _content.neck_Sprite, false)
            + Data(_name.plus_Sprite, _content.plus_Sprite, true);
        // The whole text is built in memory first and handed over in a single write to the path
        // set at the start of Export.
        MyBehaviour.File_Write_Text(__path.extract, f);
    }

    /// <summary>
    /// Joins with str_Tab; zero parts give an empty string and null entries become empty fields,
    /// per string.Join.
    /// </summary>
    private static string Tabbed(params string[] parts) {
        return string.Join(MyBehaviour.str_Tab, parts);
    }

    /// <summary>
    /// Returns exactly nine tab-separated fields in both branches, so sections built from several
    /// calls keep fixed column positions whether a part is shown or not.
    /// </summary>
    private string Sprite_(_Image._Object Object, string String_Crop) {
        // Only an active object contributes its real sprite data; otherwise placeholders are
        // written.
        if (Object.obj.active) {
            // The name is passed through String_Replace with String_Crop and an empty replacement,
            // e.g. "Player_Arm_" for arm parts.
            string a = MyExtension.String_Replace(Object.sprite.spriteName, String_Crop, string.Empty);
            // Size fields multiply the sprite's width and height by the object's ScaleX and
            // ScaleY, e.g. width 32 with ScaleX 2 gives 64; the last five fields come from the
            // separate pivot object.
            return Tabbed(
                MyBehaviour.str_Hash,
                a,
                (Object.sprite.width * MyExtension.ScaleX(Object.obj)).ToString(),
                (Object.sprite.height * MyExtension.ScaleY(Object.obj)).ToString(),
                MyExtension.PosX(Object.pivot).ToString(),
                MyExtension.PosY(Object.pivot).ToString(),
                MyExtension.ScaleX(Object.pivot).ToString(),
                MyExtension.ScaleY(Object.pivot).ToString(),
                MyExtension.AngleZ(Object.pivot).ToString());
        }
        // The placeholder keeps the nine-field layout: two str_Underline markers, zero size and
        // position, scale 1 and 1, and angle 0.
        return Tabbed(MyBehaviour.str_Underline, MyBehaviour.str_Underline, "0", "0", "0", "0", "1", "1", "0");
    }

    /// <summary>
    /// Thirteen fields: root X, Y and angle, the nine Sprite_ fields, then a trailing
    /// str_Underline.
    /// </summary>
    private string Sprite_Plus_Body(GameObject Root, _Image._Object Object, string String_Crop) {
        if (Object.obj.active) {
            return Tabbed(
                MyExtension.PosX(Root).ToString(),
                MyExtension.PosY(Root).ToString(),
                MyExtension.AngleZ(Root).ToString(),
                Sprite_(Object, String_Crop),
                MyBehaviour.str_Underline);
        }
        // An inactive part zeroes the three root fields, but Sprite_ is still called and supplies
        // its own placeholder, so the count stays thirteen.
        return Tabbed("0", "0", "0", Sprite_(Object, String_Crop), MyBehaviour.str_Underline);
    }

    /// <summary>
    /// Twelve fields: root angle, the nine Sprite_ fields, the literal "Back", then str_Underline.
    /// </summary>
    private string Sprite_Plus_Hand(GameObject Root, _Image._Object Object, string String_Crop) {
        if (Object.obj.active) {
            return Tabbed(
                MyExtension.AngleZ(Root).ToString(),
                Sprite_(Object, String_Crop),
                "Back",
                MyBehaviour.str_Underline);
        }
        // An inactive part writes 0 for the angle and keeps "Back" and the underline, so the count
        // stays twelve.
        return Tabbed("0", Sprite_(Object, String_Crop), "Back", MyBehaviour.str_Underline);
    }

    /// <summary>
    /// Twelve fields: root angle, offset X and Y, then the nine Sprite_ fields; inactive parts
    /// write 0 for the first three.
    /// </summary>
    private string Sprite_Neck(GameObject Root, GameObject Offset, _Image._Object Object, string String_Crop) {
        if (Object.obj.active) {
            return Tabbed(
                MyExtension.AngleZ(Root).ToString(),
                MyExtension.PosX(Offset).ToString(),
                MyExtension.PosY(Offset).ToString(),
                Sprite_(Object, String_Crop));
        }
        return Tabbed("0", "0", "0", Sprite_(Object, String_Crop));
    }

    /// <summary>
    /// Puts the section header on its own line above the content.
    /// </summary>
    private string Data(string Name, string Content, bool Is_End = false) {
        string a = Name + MyBehaviour.str_Newline_Txt + Content;
        // Every call except one with Is_End set hands three newline strings to String_Add with
        // argument 0.
        if (!Is_End) {
            MyBehaviour.String_Add(ref a, MyBehaviour.str_Newline_Txt + MyBehaviour.str_Newline_Txt + MyBehaviour.str_Newline_Txt, 0);
        }
        return a;
    }

    /// <summary>
    /// Holds the export path; extract is overwritten on every Export, and filename is the fixed
    /// name joined onto the parent folder.
    /// </summary>
    public class __Path {
        public string extract;
        public readonly string filename = "/Image.txt";
        public __Path() {
        }
    }

    /// <summary>
    /// Header strings written above each section; changing one changes the text that readers of the
    /// file must match.
    /// </summary>
    public class _Name {
        public readonly string arm_Pivot = "Arm_Pivot";
        public readonly string arm_Sprite = "Arm_Sprite";
        public readonly string body_Back_Sprite = "Body_Back_Sprite";
        public readonly string body_Lower_Sprite = "Body_Lower_Sprite";
        public readonly string body_Pivot = "Body_Pivot";
        public readonly string body_Upper_Sprite = "Body_Upper_Sprite";
        public readonly string foot_Pivot = "Foot_Pivot";
        public readonly string foot_Sprite = "Foot_Sprite";
        public readonly string hand_Sprite = "Hand_Sprite";
        public readonly string head_Sprite = "Head_Sprite";
        public readonly string leg_Pivot = "Leg_Pivot";
        public readonly string leg_Sprite = "Leg_Sprite";
        public readonly string neck_Sprite = "Neck_Sprite";
        public readonly string plus_Sprite = "Plus_Sprite";
        public _Name() {
        }
    }

    /// <summary>
    /// Per-section text from the last Export, filled in before the file is written and left in
    /// place afterwards.
    /// </summary>
    public class _Content {
        public string arm_Pivot;
        public string arm_Sprite;
        public string body_Back_Sprite;
        public string body_Lower_Sprite;
        public string body_Pivot;
        public string body_Upper_Sprite;
        public string foot_Pivot;
        public string foot_Sprite;
        public string hand_Sprite;
        public string head_Sprite;
        public string leg_Pivot;
        public string leg_Sprite;
        public string neck_Sprite;
        public string plus_Sprite;
        public _Content() {
        }
    }
}
