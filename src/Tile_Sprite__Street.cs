/*
 * Sets up the sprite for a street tile. _Set tests the Id against the Term_ predicates in a fixed
 * order and passes the tile to the first builder that matches. If none match, it refreshes with
 * (0, 0). Each builder works through the shared ts helper, mostly in this order: set the sprite
 * name, add name suffixes, refresh, then set colours. The pole and railing builders first fill
 * ts.tp term flags from the tiles beside them. The light builders read the tile's toggle state and
 * effect, and the traffic lights can read an animation step held on ts.
 */
using UnityEngine;

using _Random = UnityEngine.Random;
using static MyExtension;

public class Tile_Sprite__Street : MyBehaviour
{
    /// <summary>
    /// mag supplies the world Y bounds check and the collider writes. ts is the sprite helper that
    /// every builder here writes to.
    /// </summary>
    public Manager    mag;
    public Tile_Sprite__Manager ts;
    /// <summary>
    /// Each nested class holds only the base sprite name for one street object. The builders pass
    /// it to ts before adding any suffix.
    /// </summary>
    public class _Traffic_Lights
    {
        public readonly string sprite_Name = "Tile_Traffic_Lights";
    }
    public _Traffic_Lights _traffic_Lights = new _Traffic_Lights();

    public class _Traffic_Pole
    {
        public readonly string sprite_Name = "Tile_Traffic_Pole";
    }
    public _Traffic_Pole _traffic_Pole = new _Traffic_Pole();

    public class _Railing
    {
        public readonly string sprite_Name = "Tile_Street_Railing";
    }
    public _Railing _railing = new _Railing();

    public class _Light
    {
        public readonly string sprite_Name = "Tile_Street_Light";
    }
    public _Light _light = new _Light();

    public class _Telephone_Booth
    {
        public readonly string sprite_Name = "Tile_Telephone_Booth";
    }
    public _Telephone_Booth _telephone_Booth = new _Telephone_Booth();

    public class _Hydrant
    {
        public readonly string sprite_Name = "Tile_Hydrant";
    }
    public _Hydrant _hydrant = new _Hydrant();

    public class _Bin
    {
        public readonly string sprite_Name = "Tile_Street_Bin";
    }
    public _Bin _bin = new _Bin();

    //Set
    public void _Set(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // The first predicate that returns true picks the builder, so an Id that matches two
        // predicates goes to the earlier one. The last three builders take only the Id, not the
        // tile position.
        if (Term_Traffic_Lights(Id))
            Traffic_Lights(Tiles, Depth, X, Y, I, J, Id);
        else if (Term_Traffic_Pole(Id))
            Traffic_Pole(Tiles, Depth, X, Y, I, J, Id);
        else if (Term_Railing_Standard(Id))
            Railing_Standard(Tiles, Depth, X, Y, I, J, Id);
        else if (Term_Railing_Left(Id))
            Railing_Left(Tiles, Depth, X, Y, I, J, Id);
        else if (Term_Railing_Right(Id))
            Railing_Right(Tiles, Depth, X, Y, I, J, Id);
        else if (Term_Light(Id))
            Light(Tiles, Depth, X, Y, I, J, Id);
        else if (Term_Telephone_Booth(Id))
            Telephone_Booth(Id);
        else if (Term_Hydrant(Id))
            Hydrant(Id);
        else if (Term_Bin(Id))
            Bin(Id);
        else
            ts._Sprite_Refresh(0, 0);
    }

    //Traffic_Lights
    public bool Term_Traffic_Lights(int Id)
    {
        if (Id == _Tile.id.street.traffic_Lights)
            return true;
            
        return false;
    }
    void Traffic_Lights(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts._Set_Sprite_Name(_traffic_Lights.sprite_Name);

        // The tile's toggle state picks the frame. States below 4 give the frame one higher: state
        // 2 gives frame 3. State 4 or more uses the current step of the shared traffic-lights
        // animation.
        int Step = Tiles[X, Y, Depth].toggle.state;
        if (Step < 4)
            ts._Sprite_Refresh(Step + 1);
        else
            ts._Sprite_Refresh(ts.animation.types[ts.animation._id.traffic_Lights].step);
    }

    //Traffic_Pole
    public bool Term_Traffic_Pole(int Id)
    {
        if (Id == _Tile.id.street.traffic_Pole)
            return true;

        return false;
    }
    void Traffic_Pole(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        //Check Same_Container
        ts.Same_Container(2);
        // Index numbers the two flag slots: y_Top gets 0 and joint gets 1, matching the 2 passed
        // to Same_Container.
        int Index = 0;
        //First
        Set(ref ts.tp.y_Top, Index);
        Index++;
        //Second
        Set(ref ts.tp.joint, Index);
        Index++;
        // Only the tile directly above is inspected. The Inside__World__Y check guards the Tiles
        // index at Y + 1.
        int Top = Y + 1;
        if (mag.tile.Inside__World__Y(Top))
        {
            // Another pole above sets y_Top. Traffic lights above set joint instead. Anything else
            // sets neither flag here.
            int Same = Tiles[X, Top, Depth].id;
            if (Id == Same)
                True(ref ts.tp.term[ts.tp.y_Top]);
            else if (Term_Traffic_Lights(Same))
                True(ref ts.tp.term[ts.tp.joint]);
        }
        // A pole with a pole or traffic lights on top of it gets the empty collider. Only a pole
        // with neither above it gets the platform collider.
        if (ts.tp.term[ts.tp.y_Top] || ts.tp.term[ts.tp.joint])
            mag.tile.Collider__Set(X, Y, Depth, mag.tile._collider.empty);
        else
            mag.tile.Collider__Set(X, Y, Depth, mag.tile._collider.platform);

        ts._Set_Sprite_Name(_traffic_Pole.sprite_Name);
        
        // The suffix depends only on joint. The piece under the traffic lights uses str_Top, and
        // every other pole piece, including one with a pole above it, uses str_Bottom.
        if (!ts.tp.term[ts.tp.joint])
            ts._String_Add(str_Bottom);
        else
            ts._String_Add(str_Top);

        //Refresh
        ts._Sprite_Refresh();
    }

    //Railing
    //Standard
    public bool Term_Railing_Standard(int Id)
    {
        if (Id == _Tile.id.street.railing.standard)
            return true;

        return false;
    }
    void Railing_Standard(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        //Check Same_Container
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        ts.Check_Same_Horizontal_Loop(X);
        // The neighbour columns come from ts.tp.loop after Check_Same_Horizontal_Loop(X) has been
        // called on this X.
        int Same = Tiles[ts.tp.loop.x_Left._1, Y, Depth].id;
        // A left neighbour counts if it is a standard railing or the left end piece. A right
        // neighbour counts if it is a standard railing or the right end piece. So each end piece
        // links to a run only from its own side.
        if (Same == _Tile.id.street.railing.standard || Same == _Tile.id.street.hide.railing.left)
            True(ref ts.tp.term[ts.tp.x_Left]);
        Same = Tiles[ts.tp.loop.x_Right._1, Y, Depth].id;
        if (Same == _Tile.id.street.railing.standard || Same == _Tile.id.street.railing.right)
            True(ref ts.tp.term[ts.tp.x_Right]);

        ts._Set_Sprite_Name(_railing.sprite_Name);

        // This runs after both x_Left and x_Right have been set and before the refresh.
        ts.name.Direction_Horizontal();
        
        //Refresh
        ts._Sprite_Refresh();
    }

    public bool Term_Railing_Left(int Id)
    {
        // The left end piece's id sits under hide, unlike the right end piece's. Railing_Standard
        // checks for that same hide id.
        if (Id == _Tile.id.street.hide.railing.left)
            return true;

        return false;
    }
    void Railing_Left(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        //Check Same_Container
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        // Check_Same_Left is called before x_Left is read. If x_Left is false the piece is drawn
        // as str_Left, otherwise as str_Middle.
        ts.Check_Same_Left(Tiles, Depth, X, Y, I, J, Id);
        
        ts._Set_Sprite_Name(_railing.sprite_Name);
        
        if (!ts.tp.term[ts.tp.x_Left])
            ts._String_Add(str_Left);
        else
            ts._String_Add(str_Middle);

        //Refresh
        ts._Sprite_Refresh();
    }

    public bool Term_Railing_Right(int Id)
    {
        if (Id == _Tile.id.street.railing.right)
            return true;

        return false;
    }
    void Railing_Right(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        //Check Same_Container
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        // This mirrors Railing_Left: if x_Right is false the piece uses str_Right, otherwise
        // str_Middle.
        ts.Check_Same_Right(Tiles, Depth, X, Y, I, J, Id);

        ts._Set_Sprite_Name(_railing.sprite_Name);

        if (!ts.tp.term[ts.tp.x_Right])
            ts._String_Add(str_Right);
        else
            ts._String_Add(str_Middle);

        //Refresh
        ts._Sprite_Refresh();
    }

    //Light
    public bool Term_Light(int Id)
    {
        // Both the yellow and the white id ranges count as lights. Light_Set uses the same two
        // predicates again to pick the lamp colours.
        if (Term_Light_Yellow(Id) || Term_Light_White(Id))
            return true;

        return false;
    }
    public bool Term_Light_Yellow(int Id)
    {
        // The range is bounded by the black and white ids. Light_Set's colour chain names the ids
        // inside it: orange_A, orange_B, green_B, blue_B, purple_B and pink_B.
        if (Inside_Equal(Id, _Tile.id.street.light.yellow.black, _Tile.id.street.light.yellow.white))
            return true;

        return false;
    }
    public bool Term_Light_White(int Id)
    {
        if (Inside_Equal(Id, _Tile.id.street.light.white.black, _Tile.id.street.light.white.white))
            return true;

        return false;
    }
    public void Light(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // A Y-based test from ts.effect switches the tile's effect on or off. The tile's toggle
        // state is then passed on as the Step that chooses the lit or unlit lamp colours.
        Active(ref Tiles[X, Y, Depth].effect, ts.effect.Term_Light_Tile_Effect(Y));

        Light_Set(Id, Tiles[X, Y, Depth].toggle.state);
    }
    /// <summary>
    /// There is no tile here, so Step takes its default of 1.
    /// </summary>
    public void Light_Slot(int Id)
    {
        Light_Set(Id);
    }
    void Light_Set(int Id, int Step = 1)
    {
        // There are four layers. Layers 0 and 1 get the standard back and front, and layers 2 and
        // 3 get the light back and front. The suffixes are added before _Sprites_Refresh and the
        // colours after it.
        ts.Tile_Reset_Multi(Id, 4, _light.sprite_Name);

        ts._String_Add(str_Standard + str_Back);
        ts._String_Add(str_Standard + str_Front, 1);
        ts._String_Add(str_Light + str_Back, 2);
        ts._String_Add(str_Light + str_Front, 3);

        ts._Sprites_Refresh();

        // The body pair depends only on the colour part of the Id. A yellow light and a white
        // light of the same colour get the same pair: for example, yellow.blue_B and white.blue_B
        // both get blue b 3 and 1.75.
        if(Id == _Tile.id.street.light.yellow.black || Id == _Tile.id.street.light.white.black)
            ts._Sprite_Color(_Palette._grey._90, _Palette._grey._75);
        else if(Id == _Tile.id.street.light.yellow.orange_A || Id == _Tile.id.street.light.white.orange_A)
            ts._Sprite_Color(_Palette._orange.a._3_25, _Palette._orange.a._2);
        else if(Id == _Tile.id.street.light.yellow.orange_B || Id == _Tile.id.street.light.white.orange_B)
            ts._Sprite_Color(_Palette._orange.b._3_25, _Palette._orange.b._2);
        else if(Id == _Tile.id.street.light.yellow.green_B || Id == _Tile.id.street.light.white.green_B)
            ts._Sprite_Color(_Palette._green.b._3_25, _Palette._green.b._2_25);
        else if(Id == _Tile.id.street.light.yellow.blue_B || Id == _Tile.id.street.light.white.blue_B)
            ts._Sprite_Color(_Palette._blue.b._3, _Palette._blue.b._1_75);
        else if(Id == _Tile.id.street.light.yellow.purple_B || Id == _Tile.id.street.light.white.purple_B)
            ts._Sprite_Color(_Palette._purple.b._2_5, _Palette._purple.b._1_75);
        else if(Id == _Tile.id.street.light.yellow.pink_B || Id == _Tile.id.street.light.white.pink_B)
            ts._Sprite_Color(_Palette._pink.b._1_75, _Palette._pink.b._0_75);
        else if(Id == _Tile.id.street.light.yellow.white || Id == _Tile.id.street.light.white.white)
            ts._Sprite_Color(_Palette._grey._30, _Palette.white);

        // Layer 2 is recoloured last, by lamp type. If Step equals off it gets the unlit pair; any
        // other Step gets the lit pair.
        int Index = 2;
        if(Term_Light_White(Id))
        {
            if(Step == off)
                ts._Sprite_Color(_Palette._grey._40, _Palette._grey._60, Index);
            else
                ts._Sprite_Color(_Palette.white, _Palette._grey._30, Index);
        }
        else if(Term_Light_Yellow(Id))
        {
            if(Step == off)
                ts._Sprite_Color(_Palette._yellow._4, _Palette._yellow._5, Index);
            else
                ts._Sprite_Color(_Palette.yellow, _Palette._orange.b._2_5, Index);
        }
    }

    //Telephone_Booth
    public bool Term_Telephone_Booth(int Id)
    {
        // Booth ids are bounded by red and white. The chain below names the colours in that range.
        if (Inside_Equal(Id, _Tile.id.street.telephone_Booth.red, _Tile.id.street.telephone_Booth.white))
            return true;

        return false;
    }
    public void Telephone_Booth(int Id)
    {
        // There are three layers. The Id chain sets the main pair, and then layer 2 is set to
        // white whatever the Id.
        ts.Sprite_Multi(Id, 3, _telephone_Booth.sprite_Name);

        if (Id == _Tile.id.street.telephone_Booth.red)
            ts._Sprite_Color(_Palette._red._2_75, _Palette._red._1_75);
        else if (Id == _Tile.id.street.telephone_Booth.orange_A)
            ts._Sprite_Color(_Palette._orange.a._2_75, _Palette._orange.a._1_75);
        else if (Id == _Tile.id.street.telephone_Booth.orange_B)
            ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2);
        else if (Id == _Tile.id.street.telephone_Booth.green_A)
            ts._Sprite_Color(_Palette._green.a._3_5, _Palette._green.a._2_5);
        else if (Id == _Tile.id.street.telephone_Booth.blue_B)
            ts._Sprite_Color(_Palette._blue.b._2_5, _Palette._blue.b._1_5);
        else if (Id == _Tile.id.street.telephone_Booth.purple_B)
            ts._Sprite_Color(_Palette._purple.b._2_25, _Palette._purple.b._1_5);
        else if (Id == _Tile.id.street.telephone_Booth.pink_B)
            ts._Sprite_Color(_Palette._pink.b._1_5, _Palette._pink.b._0_75);
        else if (Id == _Tile.id.street.telephone_Booth.brown_B)
            ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75);
        else if (Id == _Tile.id.street.telephone_Booth.brown_A)
            ts._Sprite_Color(_Palette._brown.a._2_75, _Palette._brown.a._2);

        else if (Id == _Tile.id.street.telephone_Booth.black)
            ts._Sprite_Color(_Palette._grey._75, _Palette._grey._60);
        else if (Id == _Tile.id.street.telephone_Booth.white)
            ts._Sprite_Color(_Palette._grey._15, _Palette.white);

        ts._Sprite_Color(_Palette.white, 2);
    }

    //Hydrant
    public bool Term_Hydrant(int Id)
    {
        // Hydrant ids are bounded by red and black.
        if (Inside_Equal(Id, _Tile.id.street.hydrant.red, _Tile.id.street.hydrant.black))
            return true;

        return false;
    }
    public void Hydrant(int Id)
    {
        // There are only two layers, and unlike the booth and the bin, no fixed colour is set on a
        // later layer.
        ts.Sprite_Multi(Id, 2, _hydrant.sprite_Name);

        if (Id == _Tile.id.street.hydrant.red)
            ts._Sprite_Color(_Palette._red._2_5, _Palette._orange.a._3);
        else if (Id == _Tile.id.street.hydrant.orange_B)
            ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2);
        else if (Id == _Tile.id.street.hydrant.orange_A)
            ts._Sprite_Color(_Palette._orange.a._2_75, _Palette._orange.a._2);
        else if (Id == _Tile.id.street.hydrant.green_B)
            ts._Sprite_Color(_Palette._green.b._2_75, _Palette._green.b._2);
        else if (Id == _Tile.id.street.hydrant.blue_B)
            ts._Sprite_Color(_Palette._blue.b._2, _Palette._blue.b._1);
        else if (Id == _Tile.id.street.hydrant.purple_B)
            ts._Sprite_Color(_Palette._purple.b._2, _Palette._purple.b._1);
        else if (Id == _Tile.id.street.hydrant.pink_B)
            ts._Sprite_Color(_Palette._pink.b._1_75, _Palette._pink.b._1);
        else if (Id == _Tile.id.street.hydrant.brown_B)
            ts._Sprite_Color(_Palette._brown.b._2_5, _Palette._brown.b._1);

        else if (Id == _Tile.id.street.hydrant.grey)
            ts._Sprite_Color(_Palette._grey._50, _Palette._grey._30);
        else if (Id == _Tile.id.street.hydrant.black)
            ts._Sprite_Color(_Palette._grey._80, _Palette._grey._60);
    }

    //Bin
    public bool Term_Bin(int Id)
    {
        // The bin range starts at orange_A, not at red.
        if (Inside_Equal(Id, _Tile.id.street.bin.orange_A, _Tile.id.street.bin.white))
            return true;

        return false;
    }
    public void Bin(int Id)
    {
        // There are three layers. The Id picks the main pair, and layer 2 always ends grey 80.
        ts.Sprite_Multi(Id, 3, _bin.sprite_Name);

        if (Id == _Tile.id.street.bin.orange_A)
            ts._Sprite_Color(_Palette._orange.a._3, _Palette._orange.a._2);
        else if (Id == _Tile.id.street.bin.orange_B)
            ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2);
        else if (Id == _Tile.id.street.bin.red)
            ts._Sprite_Color(_Palette._red._2_5, _Palette._red._1_75);

        else if (Id == _Tile.id.street.bin.green_B)
            ts._Sprite_Color(_Palette._green.b._3_25, _Palette._green.b._2_25);
        else if (Id == _Tile.id.street.bin.blue_B)
            ts._Sprite_Color(_Palette._blue.b._2_5, _Palette._blue.b._1_75);
        else if (Id == _Tile.id.street.bin.pink_B)
            ts._Sprite_Color(_Palette._pink.b._1_75, _Palette._pink.b._1);
        else if (Id == _Tile.id.street.bin.brown_B)
            ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75);

        else if (Id == _Tile.id.street.bin.black)
            ts._Sprite_Color(_Palette._grey._75, _Palette._grey._65);
        else if (Id == _Tile.id.street.bin.white)
            ts._Sprite_Color(_Palette._grey._20, _Palette.white);

        ts._Sprite_Color(_Palette._grey._80, 2);
    }
}
