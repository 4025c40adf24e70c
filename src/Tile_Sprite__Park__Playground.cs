using UnityEngine;
using static MyExtension;

/// <summary>
/// Sprite rules of the playground tiles: block, ladder, railing, frame, slope, link and the two
/// slide sizes, each in four colours (_Tile.id.park.playground). Each draw method has a __Slot
/// variant for the toolbar preview, which skips the neighbour checks.
/// </summary>
public class Tile_Sprite__Park__Playground : MyBehaviour
{
    public Manager mag;
    public Tile_Sprite__Manager ts;

    public _Sprite_Name _sprite_Name = new _Sprite_Name();
    public class _Sprite_Name
    {
        public readonly string block   = "Tile_Playground_Block";
        public readonly string ladder  = "Tile_Playground_Ladder";
        public readonly string railing = "Tile_Playground_Railing";
        public readonly string frame   = "Tile_Playground_Frame";
        public readonly string slope   = "Tile_Playground_Slope";
        public readonly string link    = "Tile_Playground_Link";
        public readonly string slide_1 = "Tile_Playground_Slide_1";
        public readonly string slide_2 = "Tile_Playground_Slide_2";
    }



    #region _Link

    /// <summary>
    /// The parts a link bar joins on its left or right: blocks, frames, railings and other links
    /// of any colour. Filled by Link__Init.
    /// </summary>
    public class _Link
    {
        public int[] ids;
    }
    public _Link _link = new _Link();

    /// <summary>
    /// Must run after the tile ids are numbered and before any link is drawn.
    /// </summary>
    public void Link__Init()
    {
        _Tile.Id.Park.Playground_[] playgrounds = _Term.Playgrounds();

        _link.ids = new int[playgrounds.Length * 4];

        int i = 0;
        for (int a = 0; a < playgrounds.Length; a++)
        {
            Set(ref _link.ids[i], playgrounds[a].block);   i++;
            Set(ref _link.ids[i], playgrounds[a].frame);   i++;
            Set(ref _link.ids[i], playgrounds[a].railing); i++;
            Set(ref _link.ids[i], playgrounds[a].link);    i++;
        }
    }
    bool Term__Link__Join(int Id)
    {
        for (int i = 0; i < _link.ids.Length; i++)
        {
            if (Id == _link.ids[i]) return true;
        }
        return false;
    }

    #endregion



    #region _Term

    public _Term _term = new _Term();
    /// <summary>
    /// Id classifiers. A part check matches that part in any of the four colours.
    /// </summary>
    public class _Term
    {
        public static _Tile.Id.Park.Playground_[] Playgrounds()
        {
            return new _Tile.Id.Park.Playground_[] {
                _Tile.id.park.playground.orange_B,
                _Tile.id.park.playground.green_A,
                _Tile.id.park.playground.blue_A,
                _Tile.id.park.playground.pink_A };
        }
        static bool Part_(int Id, System.Func<_Tile.Id.Park.Playground_, int> Part)
        {
            _Tile.Id.Park.Playground p = _Tile.id.park.playground;

            if (Id == Part(p.orange_B) || Id == Part(p.green_A) || Id == Part(p.blue_A) || Id == Part(p.pink_A))
            {
                return true;
            }
            return false;
        }

        public bool Block(int Id)   { return Part_(Id, p => p.block); }
        public bool Ladder(int Id)  { return Part_(Id, p => p.ladder); }
        public bool Railing(int Id) { return Part_(Id, p => p.railing); }
        public bool Frame(int Id)   { return Part_(Id, p => p.frame); }
        public bool Link(int Id)    { return Part_(Id, p => p.link); }
        public bool Slope(int Id)   { if (Part_(Id, p => p.slope.left) || Part_(Id, p => p.slope.right)) { return true; } return false; }

        public _Slide _slide = new _Slide();
        public class _Slide
        {
            public Size _1 = new Size(1);
            public Size _2 = new Size(2);

            public class Size
            {
                readonly int size;
                public Size(int Size_) { size = Size_; _inside = new Inside(this); }

                public _Tile.Id.Park.Playground_Slide_ Of(_Tile.Id.Park.Playground_ P)
                {
                    if (size == 1) return P.slide._1;
                    return P.slide._2;
                }

                public Inside _inside;
                public class Inside
                {
                    public End bottom;
                    public End top;
                    public Inside(Size S)
                    {
                        bottom = new End(p => S.Of(p).inside.bottom);
                        top    = new End(p => S.Of(p).inside.top);
                    }
                }

                public class End
                {
                    readonly System.Func<_Tile.Id.Park.Playground_, _Tile.Id.Left_Right> end;
                    public End(System.Func<_Tile.Id.Park.Playground_, _Tile.Id.Left_Right> End_) { end = End_; }

                    public bool Left(int Id)  { return Part_(Id, p => end(p).left); }
                    public bool Right(int Id) { return Part_(Id, p => end(p).right); }
                }

                /// <summary>
                /// The outside pieces (both ends, both sides) are drawn alike, so one check covers
                /// them.
                /// </summary>
                public bool Outside(int Id)
                {
                    if (Part_(Id, p => Of(p).outside.bottom.left) || Part_(Id, p => Of(p).outside.bottom.right)
                     || Part_(Id, p => Of(p).outside.top.left)    || Part_(Id, p => Of(p).outside.top.right))
                    {
                        return true;
                    }
                    return false;
                }
            }
        }
    }

    #endregion



    #region _Color

    /// <summary>
    /// Every part of one colour lies between its block and its last slide id, so the range picks
    /// the colour. Start is the first sprite part to colour.
    /// </summary>
    void Color__Set(int Id, int Start = 0)
    {
        _Tile.Id.Park.Playground p = _Tile.id.park.playground;

        if (Term__Color(Id, p.orange_B))
        { ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2, Start); }
        else if (Term__Color(Id, p.green_A))
        { ts._Sprite_Color(_Palette._green.a._3, _Palette._green.a._2, Start); }
        else if (Term__Color(Id, p.blue_A))
        { ts._Sprite_Color(_Palette._blue.a._3, _Palette._blue.a._2, Start); }
        else if (Term__Color(Id, p.pink_A))
        { ts._Sprite_Color(_Palette._pink.a._2, _Palette._pink.a._1, Start); }
    }
    bool Term__Color(int Id, _Tile.Id.Park.Playground_ P)
    { if (Inside_Equal(Id, P.block, P.slide._2.outside.top.right)) { return true; } return false; }

    #endregion



    #region _Block

    /// <summary>
    /// A block stands alone: no neighbour changes it, so the board and the slot draw it the same.
    /// </summary>
    public void Block(int Id)
    {
        ts.Sprite_Multi(Id, 2, _sprite_Name.block);
        Color__Set(Id);
    }

    #endregion



    #region _Ladder

    /// <summary>
    /// Ladders stack: the up and down neighbours pick the single, top, middle or bottom piece.
    /// </summary>
    public void Ladder(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();
        ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);
        Ladder__Set(Id);
    }
    public void Ladder__Slot(int Id) { ts.Same_Container(2); ts.Same_Slot_Vertical(); Ladder__Set(Id); }
    void Ladder__Set(int Id)
    {
        ts.Sprite_Multi_Vertical(Id, 2, _sprite_Name.ladder);
        Color__Set(Id);
    }

    #endregion



    #region _Railing

    /// <summary>
    /// Railings run sideways: the left and right neighbours pick the end or middle piece.
    /// </summary>
    public void Railing(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);
        Railing__Set(Id);
    }
    public void Railing__Slot(int Id) { ts.Same_Container(2); ts.Same_Slot_Horizontal(); Railing__Set(Id); }
    void Railing__Set(int Id)
    {
        ts.Sprite_Multi_Horizontal(Id, 2, _sprite_Name.railing);
        Color__Set(Id);
    }

    #endregion



    #region _Frame

    /// <summary>
    /// Frame posts stack like ladders.
    /// </summary>
    public void Frame(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();
        ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);
        Frame__Set(Id);
    }
    public void Frame__Slot(int Id) { ts.Same_Container(2); ts.Same_Slot_Vertical(); Frame__Set(Id); }
    void Frame__Set(int Id)
    {
        ts.Sprite_Multi_Vertical(Id, 2, _sprite_Name.frame);
        Color__Set(Id);
    }

    #endregion



    #region _Slope

    /// <summary>
    /// A slope faces left or right by its id; it has no neighbour rule.
    /// </summary>
    public void Slope(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        Slope__Set(Id);
    }
    public void Slope__Slot(int Id) { Slope__Set(Id); }
    void Slope__Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, _sprite_Name.slope, true);
        ts._Strings_Add(Side(Id, p => p.slope));
        ts._Sprites_Refresh(0);
        Color__Set(Id);
    }

    /// <summary>
    /// The side suffix of a left/right part: str_Left when Id is the left id of any colour.
    /// </summary>
    string Side(int Id, System.Func<_Tile.Id.Park.Playground_, _Tile.Id.Left_Right> Part)
    {
        _Tile.Id.Park.Playground_[] playgrounds = _Term.Playgrounds();

        for (int a = 0; a < playgrounds.Length; a++)
        {
            if (Id == Part(playgrounds[a]).left) return str_Left;
        }
        return str_Right;
    }

    #endregion



    #region _Link

    /// <summary>
    /// A link bar joins the playground parts beside it: each side with a joinable part gets the
    /// joined end. Unlike railings the neighbour needn't be the same id.
    /// </summary>
    public void Link(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        ts.Check_Same_Horizontal_Loop(X);
        if (Term__Link__Join(Tiles[ts.tp.loop.x_Left._1, Y, Depth].id))  { True(ref ts.tp.term[ts.tp.x_Left]); }
        if (Term__Link__Join(Tiles[ts.tp.loop.x_Right._1, Y, Depth].id)) { True(ref ts.tp.term[ts.tp.x_Right]); }

        Link__Set(Id);
    }
    public void Link__Slot(int Id) { ts.Same_Container(2); ts.Same_Slot_Horizontal(); Link__Set(Id); }
    void Link__Set(int Id)
    {
        ts.Sprite_Multi_Horizontal(Id, 2, _sprite_Name.link);
        Color__Set(Id);
    }

    #endregion



    #region _Slide

    // Inside pieces: the bottom and top of the chute, facing left or right.
    public void Slide__1__Inside__Bottom__Left (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) { Slide__1__Inside__Bottom__Left__Slot(Id); }
    public void Slide__1__Inside__Bottom__Right(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) { Slide__1__Inside__Bottom__Right__Slot(Id); }
    public void Slide__1__Inside__Top__Left    (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) { Slide__1__Inside__Top__Left__Slot(Id); }
    public void Slide__1__Inside__Top__Right   (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) { Slide__1__Inside__Top__Right__Slot(Id); }
    public void Slide__2__Inside__Bottom__Left (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) { Slide__2__Inside__Bottom__Left__Slot(Id); }
    public void Slide__2__Inside__Bottom__Right(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) { Slide__2__Inside__Bottom__Right__Slot(Id); }
    public void Slide__2__Inside__Top__Left    (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) { Slide__2__Inside__Top__Left__Slot(Id); }
    public void Slide__2__Inside__Top__Right   (Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) { Slide__2__Inside__Top__Right__Slot(Id); }

    public void Slide__1__Inside__Bottom__Left__Slot (int Id) { Slide__Set(Id, _sprite_Name.slide_1, str_Inside + str_Bottom + str_Left); }
    public void Slide__1__Inside__Bottom__Right__Slot(int Id) { Slide__Set(Id, _sprite_Name.slide_1, str_Inside + str_Bottom + str_Right); }
    public void Slide__1__Inside__Top__Left__Slot    (int Id) { Slide__Set(Id, _sprite_Name.slide_1, str_Inside + str_Top + str_Left); }
    public void Slide__1__Inside__Top__Right__Slot   (int Id) { Slide__Set(Id, _sprite_Name.slide_1, str_Inside + str_Top + str_Right); }
    public void Slide__2__Inside__Bottom__Left__Slot (int Id) { Slide__Set(Id, _sprite_Name.slide_2, str_Inside + str_Bottom + str_Left); }
    public void Slide__2__Inside__Bottom__Right__Slot(int Id) { Slide__Set(Id, _sprite_Name.slide_2, str_Inside + str_Bottom + str_Right); }
    public void Slide__2__Inside__Top__Left__Slot    (int Id) { Slide__Set(Id, _sprite_Name.slide_2, str_Inside + str_Top + str_Left); }
    public void Slide__2__Inside__Top__Right__Slot   (int Id) { Slide__Set(Id, _sprite_Name.slide_2, str_Inside + str_Top + str_Right); }

    /// <summary>
    /// Outside pieces are the chute's rim seen from the front; the end and side come from the id.
    /// </summary>
    public void Slide__1__Outside(int Id) { Slide__Set(Id, _sprite_Name.slide_1, str_Outside + Slide__Outside__Suffix(Id, 1)); }
    public void Slide__2__Outside(int Id) { Slide__Set(Id, _sprite_Name.slide_2, str_Outside + Slide__Outside__Suffix(Id, 2)); }

    string Slide__Outside__Suffix(int Id, int Size)
    {
        _Tile.Id.Park.Playground_[] playgrounds = _Term.Playgrounds();

        for (int a = 0; a < playgrounds.Length; a++)
        {
            _Tile.Id.Park.Playground_Slide_ slide = playgrounds[a].slide._2;
            if (Size == 1) slide = playgrounds[a].slide._1;

            if (Id == slide.outside.bottom.left)  return str_Bottom + str_Left;
            if (Id == slide.outside.bottom.right) return str_Bottom + str_Right;
            if (Id == slide.outside.top.left)     return str_Top + str_Left;
            if (Id == slide.outside.top.right)    return str_Top + str_Right;
        }
        return string.Empty;
    }

    void Slide__Set(int Id, string Sprite_Name, string Suffix)
    {
        ts.Tile_Reset_Multi(Id, 2, Sprite_Name, true);
        ts._Strings_Add(Suffix);
        ts._Sprites_Refresh(0);
        Color__Set(Id);
    }

    #endregion
}
