/*
 * Builds the sprite names and colors for school tiles (blackboard, table, chair, ceiling fan,
 * compass and inertia ball) from a tile id. _Set is the entry point: it tries each family's Term_
 * test in a fixed order and hands the tile to the first builder that matches. Each builder writes
 * name strings into ts.tp.sprite_Names, calls a refresh on ts, and then applies palette colors
 * chosen by id. All of this state lives on ts, so within a builder the names are finished before
 * the refresh and the colors are applied after it. Table and inertia ball also have _Slot entry
 * points that take only an id, with no grid, neighbor or toggle input.
 */
using UnityEngine;

/// <summary>
/// The nested classes below only hold base sprite-name strings; the builders add suffixes to these.
/// </summary>
public class Tile_Sprite__School : MyBehaviour
{
    //Tile_Sprite__School.cs

    public Manager mag;
    public Tile_Sprite__Manager ts;

    public _Blackboard _blackboard = new _Blackboard(); public class _Blackboard
    {
        public readonly string sprite_Name = "Tile_Blackboard";
    }
    public _Table _table = new _Table(); public class _Table
    {
        public readonly string sprite_Name = "Tile_School_Table";
    }
    public _Chair _chair = new _Chair(); public class _Chair
    {
        public readonly string sprite_Name = "Tile_School_Chair";
    }
    public _Fan_Ceiling _fan_Ceiling = new _Fan_Ceiling(); public class _Fan_Ceiling
    {
        public readonly string sprite_Name = "Tile_Fan_Ceiling";
    }
    public _Compass _compass = new _Compass(); public class _Compass
    {
        /// <summary>
        /// The compass has several layers, so it keeps a root name plus one suffix per layer.
        /// Compass appends surface, border, hand and middle circle to names 0 to 3 in that order.
        /// </summary>
        public Sprite_Name sprite_Name = new Sprite_Name(); public class Sprite_Name
        {
            public readonly string root = "Tile_Compass";
            public readonly string border = "_Border";
            public readonly string surface = "_Surface";
            public readonly string hand = "_Hand";
            public readonly string middle_Circle = "_Middle_Circle";
        }
    }
    public _Inertia_Ball _inertia_Ball = new _Inertia_Ball(); public class _Inertia_Ball
    {
        public readonly string sprite_Name = "Tile_Inertia_Ball";
    }

    /// <summary>
    /// Tiles is indexed [X, Y, Depth], as Fan_Ceiling and Inertia_Ball read it. The first matching
    /// test wins, so this order matters if any id ranges overlap. Blackboard, compass and inertia
    /// ball are matched by id range through Inside_Equal; the other families are matched by exact
    /// ids. An id that no family claims only gets _Sprite_Refresh(0, 0).
    /// </summary>
    public void _Set
    (Tile__Manager.Tile[,,] Tiles, 
    int Depth, 
    int X, 
    int Y, 
    int I, 
    int J, 
    int Id)
    {
        if (Term_Blackboard(Id))
        { Blackboard(Tiles, Depth, X, Y, I, J, Id); }

        else if (Term_Table(Id))
        { Table(Tiles, Depth, X, Y, I, J, Id); }

        else if (Term_Chair(Id))
        {
            // Chair and Compass take only the id, so they never see Tiles or the position.
            Chair(Id);
        }
        else if (Term_Fan_Ceiling(Id))
        {
            Fan_Ceiling(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Compass(Id))
        {
            Compass(Id);
        }
        else if (Term_Inertia_Ball(Id))
        {
            Inertia_Ball(Tiles, Depth, X, Y, I, J, Id);
        }
        else { ts._Sprite_Refresh(0, 0); }
    }

    /// <summary>
    /// Any id that Inside_Equal places between black and green passes here. Blackboard, however,
    /// adds a color suffix only for those two exact ids.
    /// </summary>
    public bool Term_Blackboard(int Id)
    {
        if
        (MyExtension.Inside_Equal(Id, 
        _Tile.id.school.blackboard.black, 
        _Tile.id.school.blackboard.green)
        ) { return true; }
        return false;
    }
    void Blackboard
    (Tile__Manager.Tile[,,] Tiles, 
    int Depth, 
    int X, 
    int Y, 
    int I,
    int J, 
    int Id)
    {
        // Configures ts for four containers and omni slots before Check_Same_Omni receives the
        // grid position, so the container count is set first.
        ts.Same_Container(4);
        ts.Same_Slot_Omni();
        ts.Check_Same_Omni(Tiles, Depth, X, Y, I, J, Id);

        // Name 0 is overwritten with the base and then given a color suffix before ts.name.Omni
        // runs. Whatever Omni adds therefore comes after the color: a black id becomes the base,
        // then str_Black, then Omni's part.
        Set(ref ts.tp.sprite_Names[0], _blackboard.sprite_Name);
        if (Id == _Tile.id.school.blackboard.black) { ts._String_Add(str_Black, 0); }
        else if (Id == _Tile.id.school.blackboard.green) { ts._String_Add(str_Green, 0); }
       
        ts.name.Omni();
        ts._Sprite_Refresh(0, 0);
    }

    /// <summary>
    /// An id counts as a table if it is the a or the b id of any of the five colors.
    /// </summary>
    public bool Term_Table(int Id)
    { 
        if (Term_Table_A(Id) || Term_Table_B(Id))
        { return true; }
        return false;
    }

    /// <summary>
    /// Table_Set uses the a/b split to choose between single top names for a and direction-based
    /// top names for b.
    /// </summary>
    bool Term_Table_A(int Id)
    {
        if
        (Id == _Tile.id.school.table.brown_B.a ||
        Id == _Tile.id.school.table.orange_B.a ||
        Id == _Tile.id.school.table.green_A.a ||
        Id == _Tile.id.school.table.blue_A.a ||
        Id == _Tile.id.school.table.pink_B.a
        )
        { return true; }

        return false;
    }
    bool Term_Table_B(int Id)
    {
        if
        (Id == _Tile.id.school.table.brown_B.b ||
        Id == _Tile.id.school.table.orange_B.b ||
        Id == _Tile.id.school.table.green_A.b ||
        Id == _Tile.id.school.table.blue_A.b ||
        Id == _Tile.id.school.table.pink_B.b
        )
        { return true; }

        return false;
    }

    /// <summary>
    /// Each color test pairs the a and b ids of one color, so both variants get the same two
    /// shades.
    /// </summary>
    bool Term_Table_School_Color_Brown_B(int Id)
    { if (Id == _Tile.id.school.table.brown_B.a || Id == _Tile.id.school.table.brown_B.b) { return true; } return false; }

    bool Term_Table_School_Color_Orange_B(int Id)
    { if (Id == _Tile.id.school.table.orange_B.a || Id == _Tile.id.school.table.orange_B.b) { return true; } return false; }

    bool Term_Table_School_Color_Green_A(int Id)
    { if (Id == _Tile.id.school.table.green_A.a || Id == _Tile.id.school.table.green_A.b) { return true; } return false; }

    bool Term_Table_School_Color_Blue_A(int Id)
    { if (Id == _Tile.id.school.table.blue_A.a || Id == _Tile.id.school.table.blue_A.b) { return true; } return false; }

    bool Term_Table_School_Color_Pink_B(int Id)
    { if (Id == _Tile.id.school.table.pink_B.a || Id == _Tile.id.school.table.pink_B.b) { return true; } return false; }

    void Table
    (Tile__Manager.Tile[,,] Tiles,
    int Depth, 
    int X, 
    int Y,
    int I, 
    int J, 
    int Id)
    {
        // Same setup as Table_Slot plus a horizontal neighbor check against the grid. Both paths
        // then run the shared Table_Set.
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);

        Table_Set(Id);
    }
    /// <summary>
    /// Has no Tiles or position, so no neighbor check runs. Table_Set must tolerate whatever slot
    /// state ts already holds.
    /// </summary>
    public void Table_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        Table_Set(Id);
    }
    /// <summary>
    /// Resets three names from the table base, with false as the last flag. Chair uses false here
    /// too; Inertia_Ball_Set passes true.
    /// </summary>
    void Table_Set(int Id)
    {
        // Reset bleach sprite names in save
        ts.Tile_Reset_Multi(Id, 3, _table.sprite_Name, false);

        // Traced: an a id gives name 0 str_A then str_Bottom, and names 1 and 2 get str_Top plus
        // str_Back or str_Front plus str_Single. A b id gets str_B on name 0 and leaves the
        // endings of names 1 and 2 to Directions_Horizontal.
        if (Term_Table_A(Id)) { String_Add(ref ts.tp.sprite_Names[0], str_A, 0); }
        else if (Term_Table_B(Id)) { String_Add(ref ts.tp.sprite_Names[0], str_B, 0); }

        // Only name 0 carries the a/b letter; names 1 and 2 are the top pieces, back and front.
        ts.tp.sprite_Names[0] += str_Bottom;
        ts.tp.sprite_Names[1] += str_Top + str_Back;
        ts.tp.sprite_Names[2] += str_Top + str_Front;

        // The a variant always uses the single top. Only the b variant asks ts.name for horizontal
        // direction endings.
        if (Term_Table_A(Id))
        {
            ts.tp.sprite_Names[1] += str_Single;
            ts.tp.sprite_Names[2] += str_Single;
        }
        else { ts.name.Directions_Horizontal(); }

        // The refresh comes after every name is final and before any color, so the colors below
        // apply to the refreshed sprites.
        ts._Sprites_Refresh(0);

        // Container 1 gets two shades per color. Because Table_Slot is public, an id outside the
        // five colors can reach here; no color call then happens.
        int container = 1;
        if (Term_Table_School_Color_Brown_B(Id)) 
        { ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75, container); }

        else if (Term_Table_School_Color_Orange_B(Id)) 
        { ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2, container); }

        else if (Term_Table_School_Color_Green_A(Id)) 
        { ts._Sprite_Color(_Palette._green.a._3, _Palette._green.a._2, container); }

        else if (Term_Table_School_Color_Blue_A(Id)) 
        { ts._Sprite_Color(_Palette._blue.a._2, _Palette._blue.a._1, container); }

        else if (Term_Table_School_Color_Pink_B(Id)) 
        { ts._Sprite_Color(_Palette._pink.b._1_75, _Palette._pink.b._0_75, container); }
    }

    // Chairs
    public bool Term_Chair(int Id)
    {
        // The left ids come from _Tile.id.school.hide rather than _Tile.id.school, unlike right
        // and front. Either source counts as a chair.
        if (Term_Chair_Right(Id) || Term_Chair_Left(Id) || Term_Chair_Front(Id))
        { return true; }
        return false; 
    }

    bool Term_Chair_Right(int Id) 
    {
        if 
        (Id == _Tile.id.school.chair.brown_B.right ||
        Id == _Tile.id.school.chair.orange_B.right || 
        Id == _Tile.id.school.chair.green_A.right || 
        Id == _Tile.id.school.chair.blue_A.right || 
        Id == _Tile.id.school.chair.pink_B.right 
        )
        { return true; }
        return false; 
    }
    bool Term_Chair_Left(int Id)
    {
        if 
        (Id == _Tile.id.school.hide.chair.brown_B.left ||
        Id == _Tile.id.school.hide.chair.orange_B.left || 
        Id == _Tile.id.school.hide.chair.green_A.left ||
        Id == _Tile.id.school.hide.chair.blue_A.left || 
        Id == _Tile.id.school.hide.chair.pink_B.left 
        )
        { return true; }
        return false; 
    }
    bool Term_Chair_Front(int Id)
    {
        if 
        (Id == _Tile.id.school.chair.brown_B.front ||
        Id == _Tile.id.school.chair.orange_B.front || 
        Id == _Tile.id.school.chair.green_A.front ||
        Id == _Tile.id.school.chair.blue_A.front || 
        Id == _Tile.id.school.chair.pink_B.front 
        )
        { return true; }
        return false; 
    }

    /// <summary>
    /// Each color test groups the right, hidden left and front ids of one color.
    /// </summary>
    bool Term_Chair_Color_Brown_B(int Id)
    {
        if
        (Id == _Tile.id.school.chair.brown_B.right || 
        Id == _Tile.id.school.hide.chair.brown_B.left ||
        Id == _Tile.id.school.chair.brown_B.front
        )
        { return true; } return false;
    }
    bool Term_Chair_Color_Orange_B(int Id)
    {
        if
        (Id == _Tile.id.school.chair.orange_B.right || 
        Id == _Tile.id.school.hide.chair.orange_B.left ||
        Id == _Tile.id.school.chair.orange_B.front
        )
        { return true; } return false;
    }
    bool Term_Chair_Color_Green_A(int Id)
    {
        if
        (Id == _Tile.id.school.chair.green_A.right || 
        Id == _Tile.id.school.hide.chair.green_A.left ||
        Id == _Tile.id.school.chair.green_A.front
        )
        { return true; } return false;
    }
    bool Term_Chair_Color_Blue_A(int Id)
    {
        if
        (Id == _Tile.id.school.chair.blue_A.right || 
        Id == _Tile.id.school.hide.chair.blue_A.left ||
        Id == _Tile.id.school.chair.blue_A.front
        )
        { return true; } return false;
    }
    bool Term_Chair_Color_Pink_B(int Id)
    {
        if
        (Id == _Tile.id.school.chair.pink_B.right || 
        Id == _Tile.id.school.hide.chair.pink_B.left ||
        Id == _Tile.id.school.chair.pink_B.front
        )
        { return true; } return false;
    }

    /// <summary>
    /// Right, left and front are set by id alone; there is no neighbor check like the table's.
    /// </summary>
    public void Chair
    (
    int Id
    )
    {
        // Reset bleach sprite names in save
        ts.Tile_Reset_Multi(Id, 3, _chair.sprite_Name, false);

        // The direction suffix goes onto every name through _Strings_Add, and the per-piece
        // endings follow. A right id gives: name 0 = str_Right + str_Back, name 1 = str_Right +
        // str_Front + str_Back, name 2 = str_Right + str_Front + str_Front.
        if (Term_Chair_Right(Id)) { ts._Strings_Add(str_Right); }
        else if (Term_Chair_Left(Id)) { ts._Strings_Add(str_Left); }
        else if (Term_Chair_Front(Id)) { ts._Strings_Add(str_Front); }

        ts.tp.sprite_Names[0] += str_Back;
        ts.tp.sprite_Names[1] += str_Front + str_Back;
        ts.tp.sprite_Names[2] += str_Front + str_Front;
       
        ts._Sprites_Refresh(0);

        // Index 0 is set to white first, then container 1 gets the color pair. The blue and pink
        // pairs use different shades from the table pairs (blue 1_75/1 here against 2/1 there).
        ts._Sprite_Color(_Palette.white, 0);

        int container = 1;
        if (Term_Chair_Color_Brown_B(Id))
        { ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75, container); }

        else if (Term_Chair_Color_Orange_B(Id)) 
        { ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2, container); }
        
        else if (Term_Chair_Color_Green_A(Id)) 
        { ts._Sprite_Color(_Palette._green.a._3, _Palette._green.a._2, container); }
        
        else if (Term_Chair_Color_Blue_A(Id)) 
        { ts._Sprite_Color(_Palette._blue.a._1_75, _Palette._blue.a._1, container); }

        else if (Term_Chair_Color_Pink_B(Id)) 
        { ts._Sprite_Color(_Palette._pink.b._2, _Palette._pink.b._1, container); }
    }

    /// <summary>
    /// Matches exactly one id.
    /// </summary>
    public bool Term_Fan_Ceiling(int Id) { if (Id == _Tile.id.school.fan_Ceiling) { return true; } return false; }
    void Fan_Ceiling
    (Tile__Manager.Tile[,,] Tiles, 
    int Depth, 
    int X, 
    int Y, 
    int I,
    int J, 
    int Id) 
    {
        // Name 0 is replaced by the fan base each call, so suffixes do not build up across calls.
        ts._Set_Sprite_Name(_fan_Ceiling.sprite_Name, 0);
        // Toggle state 0 gives the static name at frame 0. Any other state animates from the gear
        // animation step.
        if (Tiles[X, Y, Depth].toggle.state == 0)
        {
            ts._String_Add(str_Static, 0);
            ts._Sprite_Refresh(0, 0);
        }
        else
        {
            // Steps up to 3 are used as the frame as they are; anything above 3 shows frame 2. For
            // example, step 2 gives frame 2, and step 5 also gives frame 2.
            int animation = ts.animation.types[ts.animation._id.gear].step;
            if (animation <= 3) { ts._Sprite_Refresh(animation, 0); }
            else { ts._Sprite_Refresh(2, 0); }
        }
    }

    // Compass
    public bool Term_Compass(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.school.compass.white, _Tile.id.school.compass.pink))
        { return true; }
        return false;
    }

    /// <summary>
    /// This test is the last branch of the surface color chain, so grey, blue_A and pink get a
    /// white surface only after the explicit ids have been checked.
    /// </summary>
    public bool Term_Compass__Surface__White(int Id)
    { 
        if 
        (Id == _Tile.id.school.compass.grey || 
        Id == _Tile.id.school.compass.blue_A || 
        Id == _Tile.id.school.compass.pink
        ) 
        { return true; } 
        return false; 
    }

    /// <summary>
    /// Between them, the five hand tests cover white, black, grey, blue_A, brown_B, yellow, red and
    /// pink, each exactly once.
    /// </summary>
    public bool Term_Compass__Hand__Red_White(int Id) 
    { 
        if 
        (Id == _Tile.id.school.compass.white || 
        Id == _Tile.id.school.compass.black
        ) { return true; } 
        return false; 
    }
    public bool Term_Compass__Hand__Red_Blue(int Id)
    { 
        if 
        (Id == _Tile.id.school.compass.grey || 
        Id == _Tile.id.school.compass.blue_A
        ) 
        { return true; } return false; 
    }
    public bool Term_Compass__Hand__Red_Black(int Id) { if (Id == _Tile.id.school.compass.brown_B) { return true; } return false; }
    public bool Term_Compass__Hand__Red_Yellow(int Id)
    { 
        if (Id == _Tile.id.school.compass.yellow || 
            Id == _Tile.id.school.compass.red
        ) { return true; } 
        return false; 
    }
    public bool Term_Compass__Hand__Pink(int Id) { if (Id == _Tile.id.school.compass.pink) { return true; } return false; }

    /// <summary>
    /// The white and yellow middle-circle tests split the same eight ids with no overlap.
    /// </summary>
    public bool Term_Compass__Middle_Circle__White(int Id) 
    { 
        if 
        (Id == _Tile.id.school.compass.white || 
        Id == _Tile.id.school.compass.grey || 
        Id == _Tile.id.school.compass.black ||
        Id == _Tile.id.school.compass.blue_A || 
        Id == _Tile.id.school.compass.pink
        ) { return true; } return false; 
    }
    public bool Term_Compass__Middle_Circle__Yellow(int Id) 
    { 
        if 
        (Id == _Tile.id.school.compass.brown_B ||
        Id == _Tile.id.school.compass.yellow || 
        Id == _Tile.id.school.compass.red
        ) { return true; } 
        return false; 
    }


    public void Compass(int Id)
    {
        // Four names are reset from the root, and each gets its layer suffix: surface on 0, border
        // on 1, hand on 2, middle circle on 3.
        ts.Tile_Reset_Multi(Id, 4, _compass.sprite_Name.root, false);
        ts._String_Add(_compass.sprite_Name.surface, 0);
        ts._String_Add(_compass.sprite_Name.border, 1);
        ts._String_Add(_compass.sprite_Name.hand, 2);
        ts._String_Add(_compass.sprite_Name.middle_Circle, 3);

        // Surface
        int i = 1; //Surface index: container 1
        // The color word goes onto name 1. Ids inside the compass range other than these eight get
        // no color word here.
        if (Id == _Tile.id.school.compass.white) { ts._String_Add(str_White, i); }
        else if (Id == _Tile.id.school.compass.grey) { ts._String_Add(str_Grey, i); }
        else if (Id == _Tile.id.school.compass.black) { ts._String_Add(str_Black, i); }
        else if (Id == _Tile.id.school.compass.brown_B) { ts._String_Add(str_Brown + str_B, i); }
        else if (Id == _Tile.id.school.compass.yellow) { ts._String_Add(str_Yellow, i); }
        else if (Id == _Tile.id.school.compass.red) { ts._String_Add(str_Red, i); }
        else if (Id == _Tile.id.school.compass.blue_A) { ts._String_Add(str_Blue + str_A, i); }
        else if (Id == _Tile.id.school.compass.pink) { ts._String_Add(str_Pink, i); }

        // Hand
        Set(ref i, 2); //Hand index: container 2
        // The hand colors are built from two words, e.g. white or black gives str_Red + str_White
        // on name 2.
        if (Term_Compass__Hand__Red_White(Id)) { ts._String_Add(str_Red + str_White, i); }
        else if (Term_Compass__Hand__Red_Blue(Id)) { ts._String_Add(str_Red + str_Blue, i); }
        else if (Term_Compass__Hand__Red_Black(Id)) { ts._String_Add(str_Red + str_Black, i); }
        else if (Term_Compass__Hand__Red_Yellow(Id)) { ts._String_Add(str_Red + str_Yellow, i); }
        else if (Term_Compass__Hand__Pink(Id)) { ts._String_Add(str_Pink, i); }

        // Middle Circle
        Set(ref i, 3);
        if (Term_Compass__Middle_Circle__White(Id)) { ts._String_Add(str_White, i); }
        else if (Term_Compass__Middle_Circle__Yellow(Id)) { ts._String_Add(str_Yellow, i); }

        // The refresh runs after all four names have their layer and color words; the coloring
        // follows it.
        ts._Sprites_Refresh(0);

        Set(ref i, 1); //Container : border 0
        // i is set back to 1 and passed with 0 to _Sprites_Color in white. The surface branches
        // that follow color index 0: explicit ids first, then the Term_Compass__Surface__White
        // group.
        ts._Sprites_Color(_Palette.white, i, 0); 

        // Surface
        if (Id == _Tile.id.school.compass.white) 
        { ts._Sprite_Color(_Palette._blue.a._2, 0); }

        else if (Id == _Tile.id.school.compass.black) 
        { ts._Sprite_Color(_Palette._grey._95, 0); }

        else if (Id == _Tile.id.school.compass.brown_B) 
        { ts._Sprite_Color(_Palette._brown.a._1, 0); }

        else if (Id == _Tile.id.school.compass.yellow) 
        { ts._Sprite_Color(_Palette._yellow._1, 0); }

        else if (Id == _Tile.id.school.compass.red) 
        { ts._Sprite_Color(_Palette._red._1, 0); }

        else if (Term_Compass__Surface__White(Id)) 
        { ts._Sprite_Color(_Palette.white, 0); }
    }

    /// <summary>
    /// Any id that Inside_Equal places between brown_B_Light and pink_A is treated as an inertia
    /// ball.
    /// </summary>
    public bool Term_Inertia_Ball(int Id)
    { 
        if 
        (MyExtension.Inside_Equal(Id, 
        _Tile.id.school.inertia_Ball.brown_B_Light, 
        _Tile.id.school.inertia_Ball.pink_A)
        ) { return true; } return false; 
    }
    /// <summary>
    /// The step is stored in ts.tp.step before being passed on: 0 when the toggle is off, otherwise
    /// the inertia-ball animation step.
    /// </summary>
    void Inertia_Ball
    (Tile__Manager.Tile[,,] Tiles, 
    int Depth, 
    int X, 
    int Y, 
    int I, 
    int J, 
    int Id)
    {
        if (Tiles[X, Y, Depth].toggle.state == 0) { Set(ref ts.tp.step, 0); }
        else { Set(ref ts.tp.step, ts.animation.types[ts.animation._id.inertia_Ball].step); }

        Inertia_Ball_Set(Id, Tiles[X, Y, Depth].toggle.state, ts.tp.step);
    }
    /// <summary>
    /// Always passes toggle 0 and step 0, so this path only ever builds the static frame.
    /// </summary>
    public void Inertia_Ball_Slot(int Id)
    {
        Inertia_Ball_Set(Id, 0, 0);
    }

    /// <summary>
    /// Resets two names, passing true as the last flag, unlike the table, chair and compass resets.
    /// </summary>
    void Inertia_Ball_Set(int Id, int Toggle_State, int Animation_Step)
    {
        // Reset bleach sprite names in save
        ts.Tile_Reset_Multi(Id, 2, _inertia_Ball.sprite_Name, true);

        // With toggle 0, name 0 gets str_Static and is refreshed at frame 0. Otherwise the plain
        // name 0 is refreshed at Animation_Step, so the static suffix never appears while
        // animating.
        if (Toggle_State == 0) 
        { ts._String_Add(str_Static, 0); Sprite_Refresh(ref ts.tp.sprites[0], ts.tp.sprite_Names[0], 0); }

        else { Sprite_Refresh(ref ts.tp.sprites[0], ts.tp.sprite_Names[0], Animation_Step); }

        // Name 1 is always refreshed at frame 0. After that, index 1 gets one shade chosen from
        // fifteen explicit ids; an id in the range that matches none of them gets no ball color.
        Sprite_Refresh(ref ts.tp.sprites[1], ts.tp.sprite_Names[1], 0);

        // Ball
        if (Id == _Tile.id.school.inertia_Ball.brown_B_Light)
        { ts._Sprite_Color(_Palette._brown.b._2, 1); }

        else if (Id == _Tile.id.school.inertia_Ball.brown_B)
        { ts._Sprite_Color(_Palette._brown.b._3, 1); }

        else if (Id == _Tile.id.school.inertia_Ball.brown_B_Dark)
        { ts._Sprite_Color(_Palette._brown.b._4, 1); }

        else if (Id == _Tile.id.school.inertia_Ball.black)
        { ts._Sprite_Color(_Palette._grey._95, 1); }

        else if (Id == _Tile.id.school.inertia_Ball.white)
        { ts._Sprite_Color(_Palette._grey._15, 1); }

        else if (Id == _Tile.id.school.inertia_Ball.red)
        { ts._Sprite_Color(_Palette._red._2, 1); }

        else if (Id == _Tile.id.school.inertia_Ball.orange_A)
        { ts._Sprite_Color(_Palette._orange.a._2, 1); }

        else if (Id == _Tile.id.school.inertia_Ball.orange_B)
        { ts._Sprite_Color(_Palette._orange.b._2, 1); }

        else if (Id == _Tile.id.school.inertia_Ball.green_A)
        { ts._Sprite_Color(_Palette._green.a._2, 1); }

        else if (Id == _Tile.id.school.inertia_Ball.green_B)
        { ts._Sprite_Color(_Palette._green.b._2, 1); }

        else if (Id == _Tile.id.school.inertia_Ball.greenblue)
        { ts._Sprite_Color(_Palette._greenblue._1, 1); }

        else if (Id == _Tile.id.school.inertia_Ball.blue_A)
        { ts._Sprite_Color(_Palette._blue.a._1, 1); }

        else if (Id == _Tile.id.school.inertia_Ball.blue_B)
        { ts._Sprite_Color(_Palette._blue.b._1, 1); }

        else if (Id == _Tile.id.school.inertia_Ball.purple_B)
        { ts._Sprite_Color(_Palette._purple.b._1, 1); }

        else if (Id == _Tile.id.school.inertia_Ball.pink_A)
        { ts._Sprite_Color(_Palette._pink.a._1, 1); }
    }
}
