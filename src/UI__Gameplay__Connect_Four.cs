/*
 * Runs a networked Connect Four table: it spawns a board prefab, lets local touches pick up
 * pieces, and drops them into a 7-by-6 slot grid, whose lines of four or more of one type flash.
 * Each frame _Update advances the table state (ready, stay or reset), then every piece's state
 * machine, then slot flash fades, then the reset button. Pieces live in the `pieces` list, while
 * the touches holding them live in `_piece.takes`, linked through take_Id. Local actions are sent
 * through mag.multi.passage, and the matching Receive__ methods replay other players' actions as
 * guest pieces keyed by sender. Init must run before _Start, because the colour tables, the slot
 * grid and the state ids it builds are used by Setup.
 */
using System.Collections.Generic;
using UnityEngine;

public class UI__Gameplay__Connect_Four : MyBehaviour
{
  public Manager mag ;
  public UI__Gameplay__Table_Game table_Game ;



  /// <summary>
  /// cls is taken from obj in Instantiate, and every board sprite and object touched below comes
  /// from it, so nothing that uses cls may run before _Start.
  /// </summary>
  public GameObject prefab ;                     private GameObject obj ;  [System.NonSerialized] public UI__Gameplay__Connect_Four__Prefab cls ;
  public GameObject piece__Prefab ;



  /// <summary>
  /// Holds the table-level state ids and the reset fade timer; `state` below always holds one of
  /// these ids.
  /// </summary>
  public __State __state        = new __State() ;
  private int state ;
  /// <summary>
  /// Every piece currently on screen: held locally, held by a guest, falling or fading; each one's
  /// `state` picks its update routine.
  /// </summary>
  private List<Piece> pieces    = new List<Piece>() ;
  /// <summary>
  /// Shared piece configuration plus the `takes` list of active touches; Piece.take_Id indexes into
  /// takes.
  /// </summary>
  public _Piece _piece          = new _Piece() ;



  /// <summary>
  /// Indexed [column][row] with row 0 at the bottom, since a drop fills the lowest empty row first
  /// and slot.margin rises with the row.
  /// </summary>
  public Slot[][] slots ;
  public Slot slot              = new Slot() ;
  /// <summary>
  /// Slots currently playing the win-line highlight fade, each with its own timer.
  /// </summary>
  private List<Slot_Flash> slots_Flash = new List<Slot_Flash>() ;
  /// <summary>
  /// Slots being faded out during a reset; rebuilt by Term__State__Reset each time a reset starts.
  /// </summary>
  private List<Slot_Flash> slots_Reset = new List<Slot_Flash>() ;
  public _Slot _slot            = new _Slot() ;



  public __Button_Reset __button_Reset = new __Button_Reset() ;
  public UI__Gameplay__Table_Game._Button_Reset  _button_Reset  = new UI__Gameplay__Table_Game._Button_Reset() ;



  /// <summary>
  /// Order matters: Piece__Init sizes the colour table and the drop range that Setup and the slot
  /// checks use, and Slot__Init builds the grid that Slot__Reset walks.
  /// </summary>
  public void Init () {
    State__Init() ;
    Piece__Init() ;
    Slot__Init() ;
    Button_Reset__Init() ;
  }



  /// <summary>
  /// Opens the shared table, builds the board, then colours it and chooses the start state from the
  /// shop tile.
  /// </summary>
  public void _Start ( Vector2 Position , int Tile_Id ) {
    table_Game._Start( Position , _State.gameplay.connect_Four ) ;
    Instantiate() ;
    Setup( Tile_Id ) ;
    mag.sound.Tap() ;
  }



  /// <summary>
  /// State runs first so that a reset or ready transition in this frame already gates how landing
  /// pieces and the reset button behave.
  /// </summary>
  public void _Update () {
    State__Update() ;
    Piece__Update() ;
    Slot__Update() ;
    Button_Reset__Update() ;
  }



  /// <summary>
  /// cls.Init runs only when Term__ObjInstantiate reports a new object, so an existing board is not
  /// initialised twice.
  /// </summary>
  void Instantiate () {
    if ( Term__ObjInstantiate( ref obj , prefab , mag.ui.gameplay.root , "Connect_Four" ) ) {
      cls = obj.GetComponent<UI__Gameplay__Connect_Four__Prefab>() ;
      cls.Init() ;
    }
  }



  /// <summary>
  /// The component is destroyed before its GameObject; both calls are skipped once obj is gone.
  /// </summary>
  public void _Destory () { if ( obj != null ) { Destroy( cls ) ; Destroy( obj ) ; } }



  /// <summary>
  /// Pieces are removed first because each piece object is instantiated under cls.root, which
  /// _Destory then tears down.
  /// </summary>
  public void Close () {
    Piece__Clear() ;
    slots_Flash.Clear() ;
    slots_Reset.Clear() ;

    _Destory() ;
    table_Game.Close() ;
  }



  /// <summary>
  /// Clears the grid and column light before choosing the state, so a table that goes straight to
  /// stay starts empty.
  /// </summary>
  void Setup ( int Tile_Id ) {
    Setup__Color( Tile_Id ) ;
    Slot__Reset() ;
    Light__Disable() ;
    Button_Reset__Standby_Idle() ;

    // A true result goes straight to stay; otherwise the table asks other players for their board
    // in State__Ready.
    if ( table_Game.Term__Setup__Start() ) {
      State__Stay() ;
    }
    else {
      State__Ready() ;
    }
  }



  /// <summary>
  /// Each tile id maps to one board palette; a tile id matching none of the three leaves the
  /// current colours unchanged.
  /// </summary>
  void Setup__Color ( int Tile_Id ) {
    if      ( Tile_Id == _Tile.id.shop.table_Game.connect_Four.blue ) {
      Setup__Color_( _Palette._blue.b._2 , _Palette._blue.b._3 , _Palette._blue.b._4 , _Palette._blue.b._5 , _Palette._red._1 , _Palette._red._2 , _Palette._red._3 , _Palette._red._4 , _Palette.white , _Palette._yellow._1 , ColorNew( 255 , 217 , 0 ) , _Palette._yellow._4 ) ;
    }
    else if ( Tile_Id == _Tile.id.shop.table_Game.connect_Four.red ) {
      Setup__Color_( _Palette._red._2_25 , _Palette._red._3 , _Palette._red._4 , _Palette._red._5 , _Palette._blue.a._1 , _Palette._blue.a._1_5 , _Palette._blue.a._3 , _Palette._blue.a._4 , _Palette.white , _Palette._yellow._1 , ColorNew( 255 , 217 , 0 ) , _Palette._yellow._4 ) ;
    }
    else if ( Tile_Id == _Tile.id.shop.table_Game.connect_Four.brown ) {
      Setup__Color_( _Palette._brown.b._1_25 , _Palette._brown.b._2 , _Palette._brown.b._3 , _Palette._brown.b._4 , _Palette._red._1 , _Palette._red._2 , _Palette._red._3 , _Palette._red._4 , _Palette.white , _Palette.white , _Palette._grey._15 , _Palette._grey._40 ) ;
    }
  }



  /// <summary>
  /// Piece_A_* fill colour row 0 and Piece_B_* fill row 1, each with four shades, so the piece type
  /// doubles as the row index.
  /// </summary>
  void Setup__Color_ ( Color Box_1 , Color Box_2 , Color Box_3 , Color Box_4 , Color Piece_A_1 , Color Piece_A_2 , Color Piece_A_3 , Color Piece_A_4 , Color Piece_B_1 , Color Piece_B_2 , Color Piece_B_3 , Color Piece_B_4 ) {
    Sprites_Color( ref cls.box__Color_1__Sprites , Box_1 ) ;
    Sprites_Color( ref cls.box__Color_2__Sprites , Box_2 ) ;
    Sprites_Color( ref cls.box__Color_3__Sprites , Box_3 ) ;
    Sprites_Color( ref cls.box__Color_4__Sprites , Box_4 ) ;

    // a is the piece type and b the shade index; for example, Piece_A_3 ends up in
    // _piece.colors[0][2].
    int a = 0 ;
    int b = 0 ; Set( ref _piece.colors[ a ][ b ] , Piece_A_1 ) ; b ++ ;
                Set( ref _piece.colors[ a ][ b ] , Piece_A_2 ) ; b ++ ;
                Set( ref _piece.colors[ a ][ b ] , Piece_A_3 ) ; b ++ ;
                Set( ref _piece.colors[ a ][ b ] , Piece_A_4 ) ; b ++ ;

    a ++ ;
    Zero( ref b ) ;
                Set( ref _piece.colors[ a ][ b ] , Piece_B_1 ) ; b ++ ;
                Set( ref _piece.colors[ a ][ b ] , Piece_B_2 ) ; b ++ ;
                Set( ref _piece.colors[ a ][ b ] , Piece_B_3 ) ; b ++ ;
                Set( ref _piece.colors[ a ][ b ] , Piece_B_4 ) ; b ++ ;

    // The prefab's three preview sprites per type take shades 3, 2 and 0, in that order.
    Zero( ref a ) ;
    Zero( ref b ) ; Sprite_Color( ref cls.pieces__Spritess[ a ][ b ] , _piece.colors[ a ][ 3 ] ) ; b ++ ;
               Sprite_Color( ref cls.pieces__Spritess[ a ][ b ] , _piece.colors[ a ][ 2 ] ) ; b ++ ;
               Sprite_Color( ref cls.pieces__Spritess[ a ][ b ] , _piece.colors[ a ][ 0 ] ) ; b ++ ;

    a ++ ;
    Zero( ref b ) ;
               Sprite_Color( ref cls.pieces__Spritess[ a ][ b ] , _piece.colors[ a ][ 3 ] ) ; b ++ ;
               Sprite_Color( ref cls.pieces__Spritess[ a ][ b ] , _piece.colors[ a ][ 2 ] ) ; b ++ ;
               Sprite_Color( ref cls.pieces__Spritess[ a ][ b ] , _piece.colors[ a ][ 0 ] ) ; b ++ ;
  }



  /// <summary>
  /// Gives each state id a distinct small integer through Order, which advances the shared counter
  /// Num.
  /// </summary>
  void State__Init () {
    int Num = - 1 ;
    Order( ref Num , ref __state._id.ready ) ;
    Order( ref Num , ref __state._id.stay  ) ;
    Order( ref Num , ref __state._id.ready ) ;

    // A linear curve from alpha 1 at time 0 down to 0 at reset.time (0.5 s), sampled by
    // State__Reset__Update.
    __state.reset.anim = AnimationCurve.Linear( 0 , 1 , __state.reset.time , 0 ) ;
  }



  void State__Update () {
    State__Ready__Update() ;
    State__Reset__Update() ;
  }



  /// <summary>
  /// Clears the shared ready timer and asks other players at this table for their board; a reply is
  /// handled by Receive__Ready__Send.
  /// </summary>
  void State__Ready () {
    Set( ref state , __state._id.ready ) ;
    Zero( ref table_Game.__state.ready.timer ) ;

    mag.multi.passage.Connect_Four__Ready__Request( table_Game.position ) ;
  }

  /// <summary>
  /// If no board arrives before table_Game's ready time runs out, the table gives up waiting and
  /// becomes playable with the board it already has.
  /// </summary>
  void State__Ready__Update () {
    if ( state == __state._id.ready && Term_Timer( ref table_Game.__state.ready.timer , table_Game.__state.ready.time , true ) ) {
      State__Stay() ;
    }
  }

  void State__Stay () {
    Set( ref state , __state._id.stay ) ;
  }



  /// <summary>
  /// Broadcasts a reset only when there was at least one placed piece to clear.
  /// </summary>
  void State__Reset () {
    if ( Term__State__Reset() ) {
      mag.multi.passage.Connect_Four__Reset( table_Game.position ) ;
    }
  }

  /// <summary>
  /// Collects the coordinates of every slot that holds a placed piece so that their sprites can be
  /// faded; falling slots are not included.
  /// </summary>
  bool Term__State__Reset () {
    slots_Reset.Clear() ;
    {
      for ( int a = 0 ; a < slots.Length ; a ++ ) {
        {
          for ( int b = 0 ; b < slots[ a ].Length ; b ++ ) {
            if ( slots[ a ][ b ].state == _slot._state.piece ) {
              slots_Reset.Add( new Slot_Flash() ) ;
              int c = Last( slots_Reset.Count ) ; Set( ref slots_Reset[ c ].i , a ) ;
                                                  Set( ref slots_Reset[ c ].j , b ) ;
            }
          }
        }
      }
    }

    // An empty board does not enter the reset state; it only plays a tap sound.
    if ( slots_Reset.Count > 0 ) {
      Set( ref state , __state._id.reset ) ;
      Zero( ref __state.reset.timer ) ;

      mag.sound.Connect_Four__Reset() ;
      return true ;
    }
    else {
      mag.sound.Tap() ;
      return false ;
    }
  }

  /// <summary>
  /// When the timer completes, Slot__Reset empties the grid and hides the faded sprites; until
  /// then, every collected slot's back and front sprites share one alpha taken from the curve.
  /// </summary>
  void State__Reset__Update () {
    if ( state == __state._id.reset ) {
      if ( Term_Timer( ref __state.reset.timer , __state.reset.time , true ) ) {
        State__Stay() ;
        Slot__Reset() ;
      }
      else {
        for ( int n = 0 ; n < slots_Reset.Count ; n ++ ) {
          int a = slots_Reset[ n ].i ; int b = slots_Reset[ n ].j ;
          float c = __state.reset.anim.Evaluate( __state.reset.timer ) ;
          Sprite_Alpha( ref cls.box__Piece__Back__Spritess[ a ][ b ] , c ) ;
          Sprite_Alpha( ref cls.box__Piece__Front__Spritess[ a ][ b ] , c ) ;
        }
      }
    }
  }



  /// <summary>
  /// Type ids must be ordered before Piece__Init__Color, because the colour table is sized by
  /// _type.number.
  /// </summary>
  void Piece__Init () {
    Piece__Init__Type() ;
    Piece__Init__Color() ;
    Piece__Init__State () ;
    Piece__Init__Drop() ;
    Piece__Init__Fall_Slot() ;

  }

  void Piece__Init__Type () {
    int Num = - 1 ;
    Order( ref Num , ref _piece._type._1 ) ;
    Order( ref Num , ref _piece._type._2 ) ;
    Order( ref Num , ref _piece._type.number ) ;
  }

  /// <summary>
  /// Builds one row per piece type with color_Number (4) shades each, which Setup__Color_ then
  /// fills.
  /// </summary>
  void Piece__Init__Color () {
    _piece.colors = new Color[ _piece._type.number ][] ;
    for ( int n = 0 ; n < _piece.colors.Length ; n ++ ) _piece.colors[ n ] = new Color[ _piece.color_Number ] ;
  }

  void Piece__Init__State () {
    int Num = - 1 ;
    Order( ref Num , ref _piece._state.take ) ;
    Order( ref Num , ref _piece._state.fall.drop ) ;
    Order( ref Num , ref _piece._state.fall.slot ) ;
    Order( ref Num , ref _piece._state.guest_Take ) ;
    Order( ref Num , ref _piece._state.disappear ) ;
  }

  /// <summary>
  /// A dropped piece that misses the board is removed once it falls below the bottom edge of the
  /// screen, minus a 15-unit offset.
  /// </summary>
  void Piece__Init__Drop () {
    Set( ref _piece.drop.margin , _Screen.height.Half().Opposite() - _piece.drop.offset ) ;
  }

  /// <summary>
  /// The board spans min + offset * columns: -56 + 16 * 7 = 56, so x from -56 to 56 counts as over
  /// the board.
  /// </summary>
  void Piece__Init__Fall_Slot () {
    float Max = _piece.fall_Slot.range.x.min + _piece.fall_Slot.range.x.offset * _slot.number.horizontal ;
    Set( ref _piece.fall_Slot.range.x.max , Max ) ;
  }



  /// <summary>
  /// Piece__Remove decrements a after each removal, so the loop keeps removing index 0 until the
  /// list is empty.
  /// </summary>
  void Piece__Clear () {
    if ( pieces.Count > 0 ) {
      for ( int a = 0 ; a < pieces.Count ; a ++ ) {
        Piece__Remove( ref a ) ;
      }
    }
  }

  /// <summary>
  /// Destroys the piece's view and removes its entry, then steps the caller's index back by one so
  /// that its for loop does not skip the next piece.
  /// </summary>
  void Piece__Remove ( ref int Id ) {
    if ( pieces.Count > Id ) {
      if ( pieces[ Id ].obj != null ) { Destroy( pieces[ Id ].cls ) ; Destroy( pieces[ Id ].obj ) ; }

      if ( pieces.Count == 1 ) {
        pieces.Clear() ;
      }
      else {
        pieces.RemoveAt( Id ) ;
      }

      Id -- ;
    }
  }



  /// <summary>
  /// The routines that take the index by ref may remove the piece and step the index back.
  /// </summary>
  void Piece__Update () {
    if ( pieces.Count > 0 ) {
      for ( int a = 0 ; a < pieces.Count ; a ++ ) {
        if ( pieces[ a ].state == _piece._state.take ) {
          Piece__Update__Take( a ) ;
        }
        else if ( pieces[ a ].state == _piece._state.fall.drop ) {
          Piece__Update__Fall__Drop( ref a ) ;
        }
        else if ( pieces[ a ].state == _piece._state.fall.slot ) {
          Piece__Update__Fall__Slot( ref a ) ;
        }
        else if ( pieces[ a ].state == _piece._state.guest_Take ) {
          Piece__Update__Guest_Take( ref a ) ;
        }
        else if ( pieces[ a ].state == _piece._state.disappear ) {
          Piece__Update__Disappear( ref a ) ;
        }
      }
    }
  }

  /// <summary>
  /// While the touch is still held, the piece follows it and lights the column under it; once the
  /// touch lapses, the piece is released either into a column or as a miss.
  /// </summary>
  void Piece__Update__Take ( int Id ) {
    // keep is cleared at the start of each input frame and set again by Piece__Input__Stationary,
    // so it stays true only while the touch keeps reporting.
    if ( Term__Piece__Update__Take__Keep( Id ) ) {
      int Take_Id = pieces[ Id ].take_Id ;
      Set( ref pieces[ Id ].position , _piece.takes[ Take_Id ].position ) ;
      PosSet( pieces[ Id ].cls.root , pieces[ Id ].position ) ;

      // Columns are 16 units wide starting at -56; x = -30 lies in column 1 (from -40 to -24), and
      // the first matching column wins.
      if ( Term__Piece__Take__Slot_Range( Id ) ) {
        for ( int n = 0 ; n < slots.Length ; n ++ ) {
          float Min = _piece.fall_Slot.range.x.min + _piece.fall_Slot.range.x.offset * n ;
          float Max = Min + _piece.fall_Slot.range.x.offset ;
          if ( pieces[ Id ].position.x.Inside_Equal( Min , Max ) ) {
            Light( n ) ; break ;
          }
        }
      }
      else {
        Light__Disable() ;
      }
    }
    else {
      // Deletes the touch record first and re-indexes the other held pieces, so pieces[Id].take_Id
      // is stale from here on.
      Piece__Update__Fall( Id ) ;

      // A release counts as a move only while the table is in stay and the piece is above the
      // board; during ready or reset every release is a miss.
      if ( state == __state._id.stay && Term__Piece__Take__Slot_Range( Id ) ) {
        for ( int n = 0 ; n < slots.Length ; n ++ ) {
          float Min = _piece.fall_Slot.range.x.min + _piece.fall_Slot.range.x.offset * n ;
          float Max = Min + _piece.fall_Slot.range.x.offset ;
          if ( pieces[ Id ].position.x.Inside_Equal( Min , Max ) ) {
            // Scans the column from row 0 upward and takes the lowest empty slot; a full column
            // falls through to a miss.
            for ( int m = 0 ; m < slots[ n ].Length ; m ++ ) {
              if ( slots[ n ][ m ].state == _slot._state.empty ) {
                Piece__Take__To__Fall__Slot( Id , pieces[ Id ].position.y , n , m ) ;

                Light__Disable() ;

                mag.multi.passage.Connect_Four__Piece__Fall__Slot( table_Game.position , pieces[ Id ].type ,  pieces[ Id ].position , n , m ) ;
                return ;
              }
            }
          }
        }

        // Reached only when the matching column had no empty slot.
        Piece__Take__To__Fall__Drop( Id ) ;
      }
      else {
        Piece__Take__To__Fall__Drop( Id ) ;
      }

      Light__Disable() ;

      mag.multi.passage.Connect_Four__Piece__Fall__Drop( table_Game.position ) ;
    }
  }

  /// <summary>
  /// Also guards against a take_Id that is past the end of takes, which counts as released.
  /// </summary>
  bool Term__Piece__Update__Take__Keep ( int Id ) {
    if ( _piece.takes.Count > pieces[ Id ].take_Id && _piece.takes[ pieces[ Id ].take_Id ].keep ) return true ; else return false ;
  }

  void Piece__Take__To__Fall__Drop ( int Id ) {
    Set( ref pieces[ Id ].state , _piece._state.fall.drop ) ;

    mag.sound.Connect_Four__Piece__Fall() ;
  }

  /// <summary>
  /// Snaps x to the column centre, keeps the release height, and sets the landing height for target
  /// row J.
  /// </summary>
  void Piece__Take__To__Fall__Slot ( int Id , float Position_Y , int I , int J ) {
    Set( ref pieces[ Id ].state , _piece._state.fall.slot ) ;

    // Centre = -56 + 8 + 16 * I; for example, column 0 gives -48 and column 6 gives 48.
    float X = _piece.fall_Slot.range.x.min + _piece.fall_Slot.range.x.offset.Half() + _piece.fall_Slot.range.x.offset * I ;
    Set( ref pieces[ Id ].position , new Vector2( X , Position_Y ) ) ;
    PosSet( pieces[ Id ].cls.root , pieces[ Id ].position ) ;

    Set( ref pieces[ Id ].slot.x , I ) ;
    Set( ref pieces[ Id ].slot.y , J ) ;
    // Landing y = -46 + 14 * row, so row 0 lands at -46 and row 5 at 24.
    Set( ref pieces[ Id ].slot.margin , _slot.position_Y.standard + _slot.position_Y.offset * pieces[ Id ].slot.y ) ;

    // Falling pieces use depth 65 and up, below the 80-and-up used for held pieces.
    for ( int n = 0 ; n < pieces[ Id ].cls.sprites.Length ; n ++ ) {
      Sprite_Depth( ref pieces[ Id ].cls.sprites[ n ] , _piece._depth.fall_Slot + n ) ;
    }

    // Marking the slot as falling reserves it, so the next drop into this column picks the row
    // above while this piece is still in the air.
    Set( ref slots[ I ][ J ].state , _slot._state.falling ) ;
    Set( ref slots[ I ][ J ].type , pieces[ Id ].type ) ;
  }

  /// <summary>
  /// True when the piece is at or above y 35 and within the board's x range (-56 to 56).
  /// </summary>
  bool Term__Piece__Take__Slot_Range ( int Id ) {
    if ( pieces[ Id ].position.y >= _piece.fall_Slot.range.y && pieces[ Id ].position.x.Inside_Equal( _piece.fall_Slot.range.x.min , _piece.fall_Slot.range.x.max ) ) {
      return true ;
    }
    else {
      return false ;
    }
  }

  /// <summary>
  /// Removing a take shifts every later take down one index, so the held pieces that point past it
  /// are decremented to stay aligned.
  /// </summary>
  void Piece__Update__Fall ( int Id ) {
    int Take_Id = pieces[ Id ].take_Id ;

    if ( _piece.takes.Count > Take_Id ) {
      if ( pieces.Count > 0 ) {
        for ( int n = 0 ; n < pieces.Count ; n ++ ) {
          if ( pieces[ n ].state == _piece._state.take && pieces[ n ].take_Id > Take_Id ) {
            pieces[ n ].take_Id -- ;
          }
        }
      }

      _piece.takes.RemoveAt( Take_Id ) ;
    }
  }

  /// <summary>
  /// Moves down by one fall step and removes the piece once it passes drop.margin.
  /// </summary>
  void Piece__Update__Fall__Drop ( ref int Id ) {
    float Y = pieces[ Id ].position.y - _piece.fall_Speed.TiMe() ;

    if ( Y > _piece.drop.margin ) {
      Set( ref pieces[ Id ].position , new Vector2( pieces[ Id ].position.x , Y ) ) ;
      PosSet( pieces[ Id ].cls.root , pieces[ Id ].position ) ;
    }
    else {
      Piece__Remove( ref Id ) ;
    }
  }

  /// <summary>
  /// On reaching its row's landing height, the piece becomes a placed slot and its view is removed;
  /// the board sprite then shows it.
  /// </summary>
  void Piece__Update__Fall__Slot ( ref int Id ) {
    float Y = pieces[ Id ].position.y - _piece.fall_Speed.TiMe() ;

    if ( Y > pieces[ Id ].slot.margin ) {
      Set( ref pieces[ Id ].position , new Vector2( pieces[ Id ].position.x , Y ) ) ;
      PosSet( pieces[ Id ].cls.root , pieces[ Id ].position ) ;
    }
    else {
      // Outside stay (for example during a reset), the piece vanishes without being placed, and
      // the reserved slot keeps its falling state until a reset clears it.
      if ( state == __state._id.stay ) {
        int I = pieces[ Id ].slot.x ; int J = pieces[ Id ].slot.y ;
        Set( ref slots[ I ][ J ].state , _slot._state.piece ) ;
        Set( ref slots[ I ][ J ].type , pieces[ Id ].type ) ;
        Slot__Refresh_( I , J ) ;
        Slot__Check( I , J ) ;
      }

      Piece__Remove( ref Id ) ;

      mag.sound.Connect_Four__Piece__Slot() ;
    }
  }

  /// <summary>
  /// Guest pieces stay where the last network message put them; if no message resets the timer for
  /// 5 s, they start fading.
  /// </summary>
  void Piece__Update__Guest_Take ( ref int Id ) {
    PosSet( pieces[ Id ].cls.root , pieces[ Id ].position ) ;
    if ( Term_Timer( ref pieces[ Id ].timer , _piece._take.timeout , true ) ) Set( ref pieces[ Id ].state , _piece._state.disappear ) ;
  }

  /// <summary>
  /// Fades every sprite together by fade_Speed per step, using sprite 0's alpha as the reference,
  /// and removes the piece when it reaches 0.
  /// </summary>
  void Piece__Update__Disappear ( ref int Id ) {
    float a = pieces[ Id ].cls.sprites[ 0 ].alpha - _piece._take.fade_Speed.TiMe() ;
    if ( a <= 0 ) {
      Piece__Remove( ref Id ) ;
    }
    else {
      Sprites_Alpha( ref pieces[ Id ].cls.sprites , a ) ;
    }
  }



  /// <summary>
  /// Clears every take's keep flag so that only touches reported again this frame stay held.
  /// </summary>
  public void Piece__Input__Update__Start () {
    if ( _piece.takes.Count > 0 ) {
      for ( int n = 0 ; n < _piece.takes.Count ; n ++ ) {
        False( ref _piece.takes[ n ].keep ) ;
      }
    }
  }

  void Piece__Input__Began ( int Touch_Id , int Type , Vector2 Position ) { if ( Term__Piece__Input__Began( Touch_Id ) ) Piece__Input__Began_( Touch_Id , Type , Position ) ; }
  /// <summary>
  /// In multiplayer only touch 0 may pick a piece, while single mode accepts any touch.
  /// </summary>
  bool Term__Piece__Input__Began ( int Touch_Id ) {
    if ( mag.multi.Term_Single_Mode() ) {
      return true ;
    }
    else {
      if ( Touch_Id == 0 ) {
        return true ;
      }
      else {
        return false ;
      }
    }
  }
  /// <summary>
  /// Creates a take and a piece linked through take_Id; only touch 0 is broadcast to other players.
  /// </summary>
  void Piece__Input__Began_ ( int Touch_Id , int Type , Vector2 Position ) {
    _piece.takes.Add( new _Piece.Take() ) ;
    int a = Last( _piece.takes.Count ) ;
    {
      True( ref _piece.takes[ a ].keep ) ;
      Set( ref _piece.takes[ a ].type , Type ) ;
      Set( ref _piece.takes[ a ].position , Position ) ;
    }

    pieces.Add( new Piece() ) ;
    int b = Last( pieces.Count ) ;
    {
      Set( ref pieces[ b ].type , Type ) ;
      Set( ref pieces[ b ].state , _piece._state.take ) ;
      Set( ref pieces[ b ].take_Id , a ) ;
      Set( ref pieces[ b ].position , _piece.takes[ a ].position ) ;
      Piece__Instantiate( b ) ;
    }

    if ( Touch_Id == 0 ) {
      mag.multi.passage.Connect_Four__Piece__Pick( table_Game.position , Type , Position ) ;
    }

    mag.sound.Connect_Four__Piece__Pick() ;
  }

  /// <summary>
  /// The body uses shade 2 and the second sprite shade 1 of the piece's type row; sprites start at
  /// depth 80 and above, so held pieces draw over falling ones.
  /// </summary>
  void Piece__Instantiate ( int Id ) {
    if ( Term__ObjInstantiate( ref pieces[ Id ].obj , piece__Prefab , cls.root , "Piece" ) ) {
      pieces[ Id ].cls = pieces[ Id ].obj.GetComponent<UI__Gameplay__Connect_Four__Piece__Prefab>() ;
      int a = 0 ;
      int b = pieces[ Id ].type ;
      Sprite_Color( ref pieces[ Id ].cls.sprites[ a ] , _piece.colors[ b ][ 2 ] ) ; a ++ ;
      Sprite_Color( ref pieces[ Id ].cls.sprites[ a ] , _piece.colors[ b ][ 1 ] ) ; a ++ ;

      for ( int n = 0 ; n < pieces[ Id ].cls.sprites.Length ; n ++ ) {
        Sprite_Depth( ref pieces[ Id ].cls.sprites[ n ] , _piece._depth.take + n ) ;
      }

      PosSet( pieces[ Id ].cls.root , pieces[ Id ].position ) ;
    }
  }

  /// <summary>
  /// Touch_Id is used directly as an index into takes, which assumes that takes were added in
  /// touch-id order.
  /// </summary>
  public void Piece__Input__Stationary ( int Touch_Id , Vector2 Position ) {
    if ( _piece.takes.Count > Touch_Id ) {
      True( ref _piece.takes[ Touch_Id ].keep ) ;
      Set( ref _piece.takes[ Touch_Id ].position , Position ) ;

      if ( Touch_Id == 0 ) {
        mag.multi.passage.Connect_Four__Piece__Keep( table_Game.position , _piece.takes[ Touch_Id ].type , _piece.takes[ Touch_Id ].position ) ;
      }
    }
  }



  void Slot__Init () {
    Slot__Init__Container() ;
    Slot__Init__State () ;
    Slot__Init__Flash() ;
  }

  /// <summary>
  /// Allocates horizontal (7) columns of vertical (6) slots each; every slot starts with state 0
  /// and type 0.
  /// </summary>
  void Slot__Init__Container () {
    slots = new Slot[ _slot.number.horizontal ][] ;
    for ( int a = 0 ; a < slots.Length ; a ++ ) {
      slots[a] = new Slot[ _slot.number.vertical ] ;
      for ( int b = 0 ; b < slots[a].Length ; b ++ ) {
        slots[a][b] = new Slot() ;
      }
    }
  }

  void Slot__Init__State () {
    int Num = - 1 ;
    Order( ref Num , ref _slot._state.empty   ) ;
    Order( ref Num , ref _slot._state.piece   ) ;
    Order( ref Num , ref _slot._state.falling ) ;
  }

  /// <summary>
  /// The flash highlight fades linearly from alpha 1 to 0 over 0.5 s.
  /// </summary>
  void Slot__Init__Flash () {
    _slot.flash.anim = AnimationCurve.Linear( 0 , 1 , _slot.flash.time , 0 ) ;
  }

  /// <summary>
  /// Removal steps n back, so the loop does not skip the entry that moves into the freed index.
  /// </summary>
  void Slot__Update () {
    if ( slots_Flash.Count > 0 ) {
      for ( int n = 0 ; n < slots_Flash.Count ; n ++ ) {
        int I = slots_Flash[ n ].i ; int J = slots_Flash[ n ].j ;
        // A flash stops early if its slot was emptied, for example by a reset.
        if ( slots[ I ][ J ].state == _slot._state.piece ) {
          if ( Term_Timer( ref slots_Flash[ n ].timer , _slot.flash.time , true ) ) {
            False( cls.box__Piece__Color__Objss[ I ][ J ] ) ;
            Slot__Flash__Remove( ref n ) ;
          }
          else {
            Sprite_Alpha( ref cls.box__Piece__Color__Spritess[ I ][ J ] , _slot.flash.anim.Evaluate( slots_Flash[ n ].timer ) ) ;
          }
        }
        else {
          False( cls.box__Piece__Color__Objss[ I ][ J ] ) ;
          Slot__Flash__Remove( ref n ) ;
        }
      }
    }
  }

  /// <summary>
  /// Mirrors Piece__Remove: removes the entry and steps the caller's loop index back by one.
  /// </summary>
  void Slot__Flash__Remove ( ref int Id ) {
    if ( slots_Flash.Count > Id ) {
      if ( slots_Flash.Count == 1 ) {
        slots_Flash.Clear() ;
      }
      else {
        slots_Flash.RemoveAt( Id ) ;
      }

      Id -- ;
    }
  }

  /// <summary>
  /// Empties every slot and refreshes the views, then drops pending flashes and reset fades,
  /// because their coordinates no longer hold pieces.
  /// </summary>
  void Slot__Reset () {
    Slot__Clear() ;
    Slot__Refresh() ;

    slots_Flash.Clear() ;
    slots_Reset.Clear() ;
  }

  void Slot__Clear () {
    for ( int a = 0 ; a < slots.Length ; a ++ ) {
      for ( int b = 0 ; b < slots[a].Length ; b ++ ) {
        Set( ref slots[ a ][ b ].state , _slot._state.empty ) ;
      }
    }
  }

  void Slot__Refresh () {
    for ( int I = 0 ; I < slots.Length ; I ++ ) {
      for ( int J = 0 ; J < slots[I].Length ; J ++ ) {
        Slot__Refresh_( I , J ) ;
      }
    }
  }

  /// <summary>
  /// Empty and falling slots hide the board piece; placed slots show it with shade 3 at the back
  /// and shade 2 at the front, and the flash overlay is hidden.
  /// </summary>
  void Slot__Refresh_ ( int I , int J ) {
    if ( slots[ I ][ J ].state == _slot._state.empty || slots[ I ][ J ].state == _slot._state.falling ) {
      False( cls.box__Piece__Rootss[ I ][ J ] ) ;
      False( cls.box__Piece__Color__Objss[ I ][ J ] ) ;
    }
    else if ( slots[ I ][ J ].state == _slot._state.piece ) {
      True( cls.box__Piece__Rootss[ I ][ J ] ) ;
      int a = slots[ I ][ J ].type ;

      Sprite_Color( ref cls.box__Piece__Back__Spritess[ I ][ J ] , _piece.colors[ a ][ 3 ] ) ;
      Sprite_Color( ref cls.box__Piece__Front__Spritess[ I ][ J ] , _piece.colors[ a ][ 2 ] ) ;
      False( cls.box__Piece__Color__Objss[ I ][ J ] ) ;
    }
  }

  /// <summary>
  /// Counts the unbroken run of same-type pieces through (I, J) along four lines: horizontal,
  /// vertical and the two diagonals. Each line whose run reaches chain (4) flashes all of its
  /// slots; for example, a piece at column 3 with the same type in columns 1, 2 and 4 of its row
  /// gives Chain 4.
  /// </summary>
  void Slot__Check ( int I , int J ) {
    int  Type  = slots[ I ][ J ].type ;
    int  Chain = 1 ; List<Slot_Flash> Slots = new List<Slot_Flash>() ; bool Flash = false ;



    Slot__Check__Start( ref Chain , ref Slots , I , J ) ;

    // Each direction walks outward from the new piece and stops at the first empty, falling,
    // foreign or off-board slot.
    if ( I > 0 ) {
      for ( int n = I - 1 ; n >= 0 ; n -- ) {
        if ( Term__Slot__Check( ref Chain , ref Slots , n , J , Type ) ) continue ; else break ;
      }
    }

    if ( I < _slot.number.horizontal - 1 ) {
      for ( int n = I + 1 ; n < slots.Length ; n ++ ) {
        if ( Term__Slot__Check( ref Chain , ref Slots , n , J , Type ) ) continue ; else break ;
      }
    }

    Slot__Check__Flash( ref Chain , ref Slots , ref Flash ) ;



    Slot__Check__Start( ref Chain , ref Slots , I , J ) ;

    if ( J > 0 ) {
      for ( int n = J - 1 ; n >= 0 ; n -- ) {
        if ( Term__Slot__Check( ref Chain , ref Slots , I , n , Type ) ) continue ; else break ;
      }
    }

    if ( J < _slot.number.vertical - 1 ) {
      for ( int n = J + 1 ; n < slots[ I ].Length ; n ++ ) {
        if ( Term__Slot__Check( ref Chain , ref Slots , I , n , Type ) ) continue ; else break ;
      }
    }

    Slot__Check__Flash( ref Chain , ref Slots , ref Flash ) ;



    Slot__Check__Start( ref Chain , ref Slots , I , J ) ;

    if ( I > 0 && J < _slot.number.vertical - 1 ) {
      for ( int n = I , m = 0 ; m < n ; m ++ ) {
        int Di = I - 1 - m ; int Dj = J + 1 + m ;
        if ( Term__Slot__Check( ref Chain , ref Slots , Di , Dj , Type ) ) continue ; else break ;
      }
    }

    if ( I < _slot.number.horizontal - 1 && J > 0 ) {
      for ( int n = _slot.number.horizontal - 1 - I , m = 0 ; m < n ; m ++ ) {
        int Di = I + 1 + m ; int Dj = J - 1 - m ;
        if ( Term__Slot__Check( ref Chain , ref Slots , Di , Dj , Type ) ) continue ; else break ;
      }
    }


    Slot__Check__Flash( ref Chain , ref Slots , ref Flash ) ;



    Slot__Check__Start( ref Chain , ref Slots , I , J ) ;

    if ( I > 0 && J > 0 ) {
      for ( int n = I , m = 0 ; m < n ; m ++ ) {
        int Di = I - 1 - m ; int Dj = J - 1 - m ;
        if ( Term__Slot__Check( ref Chain , ref Slots , Di , Dj , Type ) ) continue ; else break ;
      }
    }

    if ( I < _slot.number.horizontal - 1 && J < _slot.number.vertical - 1 ) {
      for ( int n = _slot.number.horizontal - 1 - I , m = 0 ; m < n ; m ++ ) {
        int Di = I + 1 + m ; int Dj = J + 1 + m ;
        if ( Term__Slot__Check( ref Chain , ref Slots , Di , Dj , Type ) ) continue ; else break ;
      }
    }

    Slot__Check__Flash( ref Chain , ref Slots , ref Flash ) ;

    if ( Flash ) mag.sound.Connect_Four__Flash() ;
  }
  /// <summary>
  /// Restarts a line count at 1, holding only the piece that was just placed.
  /// </summary>
  void Slot__Check__Start ( ref int Chain , ref List<Slot_Flash> Slots , int I , int J ) {
    One( ref Chain ) ;
    Slots.Clear() ;
    Slot__Check__Add( ref Slots , I , J ) ;
  }
  void Slot__Check__Add ( ref List<Slot_Flash> Slots , int I , int J ) {
    Slots.Add( new Slot_Flash() ) ;
    int a = Last( Slots.Count ) ;
    {
      Set( ref Slots[ a ].i , I ) ;
      Set( ref Slots[ a ].j , J ) ;
    }
  }
  /// <summary>
  /// Extends the run when (I, J) is on the board and holds a placed piece of the same type.
  /// </summary>
  bool Term__Slot__Check ( ref int Chain , ref List<Slot_Flash> Slots , int I , int J , int Type ) {
    if ( I.Inside_Equal( 0 , _slot.number.horizontal - 1 ) && J.Inside_Equal( 0 , _slot.number.vertical - 1 ) && slots[ I ][ J ].state == _slot._state.piece && slots[ I ][ J ].type == Type ) {
      Chain ++ ;
      Slot__Check__Add( ref Slots , I , J ) ;
      return true ;
    }
    else {
      return false ;
    }
  }
  /// <summary>
  /// Flash is left true when any line wins, so the sound plays once, however many lines complete.
  /// </summary>
  void Slot__Check__Flash ( ref int Chain , ref List<Slot_Flash> Slots , ref bool Flash ) {
    if ( Chain >= _slot.number.chain ) {
      True( ref Flash ) ;
      for ( int n = 0 ; n < Slots.Count ; n ++ ) {
        Slot__Flash( Slots[ n ].i , Slots[ n ].j ) ;
      }
    }
  }

  /// <summary>
  /// If the slot is already flashing, only its timer restarts, so overlapping wins never add
  /// duplicate entries.
  /// </summary>
  void Slot__Flash ( int I , int J ) {
    if ( slots_Flash.Count > 0 ) {
      for ( int n = 0 ; n < slots_Flash.Count ; n ++ ) {
        if ( slots_Flash[ n ].i == I && slots_Flash[ n ].j == J ) {
          Zero( ref slots_Flash[ n ].timer ) ;
          return ;
        }
      }
    }

    slots_Flash.Add( new Slot_Flash() ) ;
    int a = Last( slots_Flash.Count ) ;
    {
      Set( ref slots_Flash[ a ].i , I ) ;
      Set( ref slots_Flash[ a ].j , J ) ;
      Zero( ref slots_Flash[ a ].timer ) ;
    }

    True( cls.box__Piece__Color__Objss[ I ][ J ] ) ;
    Sprite_Alpha( ref cls.box__Piece__Color__Spritess[ I ][ J ] , 1 ) ;
  }

  /// <summary>
  /// Encodes the board as "state,type" per slot, with the slots of one column joined by
  /// str_Semicolon and the columns joined by str_Interval.
  /// </summary>
  string Slot__Data () {
    string[][] Slots_Cache = new string[ slots.Length ][] ;
    for ( int n = 0 ; n < slots.Length ; n ++ ) {
      Slots_Cache[ n ] = new string[ slots[ n ].Length ] ;

      for ( int m = 0 ; m < slots[ n ].Length ; m ++ ) {
        int Num_1 = 0 ;
        int Num_2 = 0 ;

        // Any slot that is not empty, including a falling one, is sent as a placed piece with its
        // type; empty slots send type 0.
        if ( slots[ n ][ m ].state == _slot._state.empty ) {
          Set( ref Num_1 , _slot._state.empty ) ;
        }
        else {
          Set( ref Num_1 , _slot._state.piece ) ;
          Set( ref Num_2 , slots[ n ][ m ].type ) ;
        }

        Set( ref Slots_Cache[ n ][ m ] , Num_1 + str_Comma + Num_2 ) ;
      }
    }

    string[] Data_Cache = new string[ Slots_Cache.Length ] ;
    for ( int n = 0 ; n < Data_Cache.Length ; n ++ ) {
      Data_Cache[ n ] = String_Merge( Slots_Cache[ n ] , str_Semicolon ) ;
    }

    string Data = String_Merge( Data_Cache , str_Interval ) ;

    return Data ;
  }

  /// <summary>
  /// Reverses Slot__Data; extra columns or rows in the data are ignored, and slots that the data
  /// does not cover keep their current values.
  /// </summary>
  void Slot__Data__Set ( string Data ) {
    string[] Data_Cache = String_Resolve( Data , chr_Interval ) ;
    string[][] Slot_Cache = new string[ Data_Cache.Length ][] ;

    for ( int n = 0 ; n < Slot_Cache.Length && n < slots.Length ; n ++ ) {
       Slot_Cache[ n ] = String_Resolve( Data_Cache[ n ] , chr_Semicolon ) ;

       for ( int m = 0 ; m < Slot_Cache[ n ].Length && m < slots[ n ].Length ; m ++ ) {
         string[] Slots = String_Resolve( Slot_Cache[ n ][ m ] , chr_Comma ) ;
         // A malformed entry with fewer than two fields leaves that slot unchanged.
         if ( Slots == null || Slots.Length < 2 ) continue ;

         int O = 0 ;
         int Slot_State = String__To__Int( Slots[ O ] ) ;
         O ++ ;
         int Slot_Type = String__To__Int( Slots[ O ] ) ;
         O ++ ;

         // A placed piece whose type has no colour row is skipped, because Slot__Refresh would
         // index _piece.colors with it.
         if ( Slot_State == _slot._state.piece && ! Term__Piece__Type( Slot_Type ) ) continue ;

         Set( ref slots[ n ][ m ].state , Slot_State ) ;
         Set( ref slots[ n ][ m ].type , Slot_Type ) ;
       }
    }

    Slot__Refresh() ;
  }



  /// <summary>
  /// Shows only the light of column Id and hides the others.
  /// </summary>
  void Light ( int Id ) {
    for ( int n = 0 ; n < cls.light__Objs.Length ; n ++ ) {
      if ( n == Id ) True( cls.light__Objs[ n ] ) ; else False( cls.light__Objs[ n ] ) ;
    }
  }

  void Light__Disable () {
    Falses( cls.light__Objs , 0 ) ;
  }



  void Button_Reset__Init () {
    table_Game.Button_Reset__Init_( ref _button_Reset , _Palette._blue.b._3 , _Palette.red , __button_Reset.sprite_Name ) ;
  }

  /// <summary>
  /// Confirm handling sits between the press and colour updates of the shared table logic, and it
  /// only runs while the table is in stay.
  /// </summary>
  void Button_Reset__Update () {
    table_Game.Button_Reset__Update__Press( ref _button_Reset , cls.button__Reset__Icon__Pivot , ref cls.button__Reset__Main__Sprite ) ;
    Button_Reset__Update__Confirm() ;
    table_Game.Button_Reset__Update__Color_Change( ref _button_Reset , cls.button__Reset__Icon__Pivot , ref cls.button__Reset__Main__Sprite ) ;
  }

  void Button_Reset__Update__Confirm () {
    if ( state == __state._id.stay ) table_Game.Button_Reset__Update__Confirm( ref _button_Reset , cls.button__Reset__Icon__Pivot , ref cls.button__Reset__Main__Sprite ) ;
  }

  void Button_Reset__Standby_Idle () {
    table_Game.Button_Reset__Standby_Idle( ref _button_Reset , cls.button__Reset__Icon__Pivot , ref cls.button__Reset__Main__Sprite ) ;
  }

  /// <summary>
  /// Works as a two-step confirm: the first press arms the button, and a second press while armed
  /// or confirming performs the reset.
  /// </summary>
  void Button_Reset__Input () {
    if ( state == __state._id.stay ) {
      if      ( _button_Reset.state == table_Game.__button_Reset._state.standby.idle || _button_Reset.state == table_Game.__button_Reset._state.confirm_To_Standby ) {
        table_Game.Button_Reset__Standby_Press( ref _button_Reset , cls.button__Reset__Icon__Pivot , ref cls.button__Reset__Main__Sprite ) ;

        mag.sound.Tap() ;
      }
      else if ( _button_Reset.state == table_Game.__button_Reset._state.standby.press || _button_Reset.state == table_Game.__button_Reset._state.confirm.idle ) {
        Button_Reset__Input__Reset() ;
      }
    }
  }

  /// <summary>
  /// Starts the local reset fade, then notifies the other players.
  /// </summary>
  void Button_Reset__Input__Reset () {
    table_Game.Button_Reset__Confirm_Press( ref _button_Reset , cls.button__Reset__Icon__Pivot , ref cls.button__Reset__Main__Sprite ) ;
    State__Reset() ;
    mag.multi.passage.Connect_Four__Reset( table_Game.position ) ;
  }



  public void Input__Button_Reset () { Button_Reset__Input() ; }
  public void Input__Pieces ( int Touch_Id , int Type , Vector2 Position ) { Piece__Input__Began( Touch_Id , Type , Position ) ; }



  /// <summary>
  /// Matches a message to this table by its table position, through the shared table logic.
  /// </summary>
  bool Term__Receive ( Vector2 Position ) {
    return table_Game.Term__Receive( _State.gameplay.connect_Four , Position ) ;
  }

  /// <summary>
  /// A type is valid only when it indexes a row of the colour table, so remote values cannot go out
  /// of range.
  /// </summary>
  bool Term__Piece__Type ( int Type ) {
    return _piece.colors != null && Type >= 0 && Type < _piece.colors.Length ;
  }

  bool Term__Slot__Index ( int I , int J ) {
    return slots != null && I >= 0 && I < slots.Length && J >= 0 && J < slots[ I ].Length ;
  }



  /// <summary>
  /// Only a table that is already playing answers, so a player who is still waiting never sends an
  /// empty board.
  /// </summary>
  public void Receive__Ready__Request ( string Sender , Vector2 Position ) {
    if ( Term__Receive( Position ) ) {
      if ( state == __state._id.stay ) {
        mag.multi.passage.Connect_Four__Ready__Send( Sender , Slot__Data() ) ;
      }
    }
  }

  /// <summary>
  /// Answers arriving after the ready state has ended are ignored, so only the first reply is
  /// applied.
  /// </summary>
  public void Receive__Ready__Send ( string Slot_Data ) {
    if ( state == __state._id.ready ) {
      State__Stay() ;
      Slot__Data__Set( Slot_Data ) ;
    }
  }

  /// <summary>
  /// A sender has at most one guest piece, which is found by parent; a repeat pick recolours and
  /// moves it instead of adding another.
  /// </summary>
  public void Receive__Piece__Pick ( string Sender , Vector2 Position , int Type , Vector2 Piece_Position ) {
    if ( Term__Receive( Position ) && Term__Piece__Type( Type ) ) {
      if ( pieces.Count > 0 ) {
        for ( int n = 0 ; n < pieces.Count ; n ++ ) {
          // Restarting the timer keeps the guest piece from timing out into the disappear state.
          if ( pieces[ n ].state == _piece._state.guest_Take && pieces[ n ].parent == Sender ) {
            Set( ref pieces[ n ].type , Type ) ;
            Set( ref pieces[ n ].position , Piece_Position ) ;
            Zero( ref pieces[ n ].timer ) ;

            int a = 0 ;
            Sprite_Color( ref pieces[ n ].cls.sprites[ a ] , _piece.colors[ Type ][ 2 ] ) ; a ++ ;
            Sprite_Color( ref pieces[ n ].cls.sprites[ a ] , _piece.colors[ Type ][ 1 ] ) ; a ++ ;

            PosSet( pieces[ n ].cls.root , pieces[ n ].position ) ;
            return ;
          }
        }
      }

      pieces.Add( new Piece() ) ;
      int m = Last( pieces.Count ) ;
      {
        Set( ref pieces[ m ].type , Type ) ;
        Set( ref pieces[ m ].state , _piece._state.guest_Take ) ;
        Set( ref pieces[ m ].parent , Sender ) ;
        Set( ref pieces[ m ].position , Piece_Position ) ;
        Zero( ref pieces[ m ].timer ) ;

        Piece__Instantiate( m ) ;
      }

      mag.ui.eff._Set( mag.ui.eff._id.input , Piece_Position , 0 ) ;

      mag.sound.Connect_Four__Piece__Pick() ;
    }
  }

  /// <summary>
  /// Like Receive__Piece__Pick, but it keeps the existing colour; a keep without a prior pick
  /// creates the guest piece.
  /// </summary>
  public void Receive__Piece__Keep ( string Sender , Vector2 Position , int Type , Vector2 Piece_Position ) {
    if ( Term__Receive( Position ) && Term__Piece__Type( Type ) ) {
      if ( pieces.Count > 0 ) {
        for ( int n = 0 ; n < pieces.Count ; n ++ ) {
          if ( pieces[ n ].state == _piece._state.guest_Take && pieces[ n ].parent == Sender ) {
            Set( ref pieces[ n ].position , Piece_Position ) ;
            PosSet( pieces[ n ].cls.root , pieces[ n ].position ) ;

            Zero( ref pieces[ n ].timer ) ;
            return ;
          }
        }
      }

      pieces.Add( new Piece() ) ;
      int m = Last( pieces.Count ) ;
      {
        Set( ref pieces[ m ].type , Type ) ;
        Set( ref pieces[ m ].state , _piece._state.guest_Take ) ;
        Set( ref pieces[ m ].parent , Sender ) ;
        Set( ref pieces[ m ].position , Piece_Position ) ;
        Zero( ref pieces[ m ].timer ) ;

        Piece__Instantiate( m ) ;
      }
    }
  }

  /// <summary>
  /// Releases the sender's guest piece as a miss; nothing happens if the sender has no guest piece.
  /// </summary>
  public void Receive__Piece__Fall__Drop ( string Sender , Vector2 Position ) {
    if ( Term__Receive( Position ) ) {
      if ( pieces.Count > 0 ) {
        for ( int n = 0 ; n < pieces.Count ; n ++ ) {
          if ( pieces[ n ].state == _piece._state.guest_Take && pieces[ n ].parent == Sender ) {
            Piece__Take__To__Fall__Drop( n ) ; return ;
          }
        }
      }
    }
  }

  /// <summary>
  /// Replays a remote drop into slot (I, J); the indices are bounds-checked first because they
  /// index the grid directly.
  /// </summary>
  public void Receive__Piece__Fall__Slot ( string Sender , Vector2 Position , int Type , Vector2 Piece_Position , int I , int J ) {
    if ( Term__Receive( Position ) && Term__Piece__Type( Type ) && Term__Slot__Index( I , J ) ) {
      if ( pieces.Count > 0 ) {
        for ( int n = 0 ; n < pieces.Count ; n ++ ) {
          if ( pieces[ n ].state == _piece._state.guest_Take && pieces[ n ].parent == Sender ) {
            Piece__Take__To__Fall__Slot( n , Piece_Position.y , I , J ) ; return ;
          }
        }
      }

      // No guest piece was found, so a falling piece is created at the reported position.
      pieces.Add( new Piece() ) ;
      int m = Last( pieces.Count ) ;
      {
        Set( ref pieces[ m ].type , Type ) ;
        Set( ref pieces[ m ].state , _piece._state.fall.slot ) ;
        Set( ref pieces[ m ].position , Piece_Position ) ;

        Piece__Instantiate( m ) ;
      }

      Piece__Take__To__Fall__Slot( m , pieces[ m ].position.y , I , J ) ;
    }
  }

  /// <summary>
  /// Runs the reset locally without broadcasting it again.
  /// </summary>
  public void Receive__Reset ( Vector2 Position ) {
    if ( Term__Receive( Position ) ) {
      Term__State__Reset() ;
    }
  }



  /// <summary>
  /// State ids and the reset fade settings for the whole table.
  /// </summary>
  public class __State {
    public _Id _id = new _Id() ;
    public class _Id {
      public int ready ;
      public int stay ;
      public int reset ;
    }

    public Reset reset = new Reset() ;
    public class Reset {
      public float timer ;
      public readonly float time = 0.5f ;
      public AnimationCurve anim ;
    }
  }



  /// <summary>
  /// One visible piece: type selects the colour row, and state selects its update routine.
  /// </summary>
  public class Piece {
    public int type ;
    public int state ;
    /// <summary>
    /// Index into _piece.takes; used only while the piece is in the take state.
    /// </summary>
    public int take_Id ;
    /// <summary>
    /// The sender that owns a guest piece; it stays null for pieces of the local player.
    /// </summary>
    public string parent ;
    public Vector2 position ;
    public float timer ;
    public Slot slot = new Slot() ;
    /// <summary>
    /// The target column (x), row (y) and landing height used in the slot fall state.
    /// </summary>
    public class Slot {
      public int x ;
      public int y ;
      public float margin ;
    }

    public GameObject obj ;
    public UI__Gameplay__Connect_Four__Piece__Prefab cls ;
  }


  /// <summary>
  /// Piece settings shared by every piece, plus the live list of touches.
  /// </summary>
  public class _Piece {
    public Color[][] colors ;

    public _Type _type = new _Type() ;
    public class _Type {
      public int _1 ;
      public int _2 ;
      public int number ;
    }

    /// <summary>
    /// Four shades per piece type, one row of colors per type.
    /// </summary>
    public readonly int color_Number = 4 ;

    public _State _state = new _State() ;
    public class _State {
      public int take ;
      public Fall fall = new Fall() ;
      public class Fall {
        public int drop ;
        public int slot ;
      }

      public int guest_Take ;
      public int disappear ;
    }

    /// <summary>
    /// One entry per active local touch, created in Piece__Input__Began_ and removed when its piece
    /// is released.
    /// </summary>
    public List<Take> takes = new List<Take>() ;
    public class Take {
      public bool keep ;
      public int type ;
      public Vector2 position ;
    }


    public _Take _take = new _Take() ;
    public class _Take {
      public readonly float timeout = 5 ;
      public readonly float fade_Speed = 2 ;
    }

    /// <summary>
    /// Fall speed, converted into a per-frame step through TiMe() in both fall routines.
    /// </summary>
    public readonly float fall_Speed = 200 ;

    public Drop drop = new Drop() ;
    public class Drop {
      public readonly float offset = 15 ;
      public float margin ;
    }

    public Fall_Slot fall_Slot = new Fall_Slot() ;
    public class Fall_Slot {
      public Range range = new Range() ;
      public class Range {
        public X x = new X() ;
        public class X {
          /// <summary>
          /// Left edge of column 0; each of the 7 columns is offset (16) units wide, and max is
          /// computed in Piece__Init__Fall_Slot.
          /// </summary>
          public readonly float min = - 56 ;
          public readonly float offset = 16 ;
          public float max ;
        }

        /// <summary>
        /// Minimum piece y for a release to count as over the board.
        /// </summary>
        public readonly float y = 35 ;
      }
    }

    /// <summary>
    /// Held pieces draw at 80 and above, and falling pieces at 65 and above.
    /// </summary>
    public _Depth _depth = new _Depth() ;
    public class _Depth {
      public readonly int take = 80 ;
      public readonly int fall_Slot = 65 ;
    }
  }



  /// <summary>
  /// Grid cell: state is one of _Slot._state, and type is meaningful only when the cell holds or is
  /// awaiting a piece.
  /// </summary>
  public class Slot {
    public int state ;
    public int type ;
  }

  /// <summary>
  /// A grid coordinate with a timer; it is reused for flashes, reset fades and line checks.
  /// </summary>
  public class Slot_Flash {
    public int i ;
    public int j ;
    public float timer ;
  }

  /// <summary>
  /// Board dimensions, slot states, landing heights and flash timing.
  /// </summary>
  public class _Slot {
    public Number number = new Number() ;
    public class Number {
      public readonly int horizontal = 7 ;
      public readonly int vertical = 6 ;
      /// <summary>
      /// Minimum run of same-type pieces on one line that triggers a flash.
      /// </summary>
      public readonly int chain = 4 ;
    }


    public _State _state = new _State() ;
    public class _State {
      public int empty ;
      public int piece ;
      public int falling ;
    }

    public Position_Y position_Y = new Position_Y() ;
    public class Position_Y {
      /// <summary>
      /// Landing height of row 0; each row above adds offset (14).
      /// </summary>
      public readonly float standard = - 46 ;
      public readonly float offset = 14 ;
    }

    public Flash flash = new Flash() ;
    public class Flash {
      public readonly float time = 0.5f ;
      public AnimationCurve anim ;
    }
  }




  public class __Button_Reset {
    public readonly string sprite_Name = "UI_Gameplay_Connect_Four_Button_Reset_Button" ;
  }
}
