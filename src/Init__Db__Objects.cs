/*
 * Builds the runtime table of game objects from a CSV database. Init numbers the object
 * categories, gives every object variant a consecutive id while recording each category's first
 * and last id, numbers the pivot kinds and the CSV columns, reads the CSV into db.db, and creates
 * one _Objects.Objects per id. Progress is then called repeatedly, each call copying a slice of
 * rows into those objects as flags, a pivot kind and entries in shared per-state id lists.
 * Progress_ uses the row index of db.db as the object id, so the id order built in Id_ lines up
 * with the CSV row order.
 */
using UnityEngine;
using System.Collections.Generic;



public class Init__Db__Objects : MyBehaviour
{
   /// <summary>
   /// Shared loader that holds the parsed rows in db.db, the file path and headline used by Read,
   /// the progress counter, and the Bool_Set helper that turns a cell into a flag.
   /// </summary>
   public Init__Database db;
   /// <summary>
   /// Column indexes filled in by Column_; Progress_ reads every cell through them, so Column_ has
   /// to run before the first Progress call.
   /// </summary>
   private _Column _column = new _Column();
   public Init__Db__Objects( )
   {
   }

   /// <summary>
   /// The order matters: Type_ allocates _Objects.types before Id_ writes category ranges into it,
   /// and Id_ sets _Objects.id.number before it is used below to size the objects array and the
   /// progress run.
   /// </summary>
   public void Init ()
   {
      Type_();
      Id_();
      Position_Pivot_Type();
      Column_();
      
      // After this call, db.db is indexed as [row][column], and Progress_ reads row Id as the data
      // for object Id.
      _Database.Read( ref db.db   ,  db._path.objects  ,  db._headline.objects  ,  _Database._split.csv );

      // id.number is written by the last Order call in Id_, one step past the highest id, so the
      // array has exactly one slot per id.
      _Objects.objects = new _Objects.Objects[ _Objects.id.number ];                // Size  
      for ( int Id = 0; Id < _Objects.objects.Length; Id++ )               _Objects.objects[Id] = new _Objects.Objects();// New Instance
      
      // Hands the total row count to the loader; the per-frame Progress calls then work through
      // rows from db.progress toward this count.
      db.Progress__Start( _Objects.id.number );   
   }   

   void Type_ ()
   {
      // Counter idiom used throughout: n starts at -1, and each Order call takes the next value,
      // so the first field ordered gets 0.
      int n = -1;
      Order( ref n, ref _Objects.type._object );
      Order( ref n, ref _Objects.type.vehicle );
      Order( ref n, ref _Objects.type.animal );
      Order( ref n, ref _Objects.type.other );
      // Turns the last index into a count. With the four categories ordered 0 to 3, n is 3 here
      // and becomes 4, so types holds one entry per category.
      n ++;

      _Objects.types = new _Objects.Types[ n ];                                     // size                        
      for ( int Id = 0; Id < _Objects.types.Length; Id ++ )   _Objects.types[ Id ] = new _Objects.Types(); // NewInstance     
   }
      
   void Id_ ()
   {
      // Ids are handed out in one running sequence across all categories, so each category covers
      // a contiguous block of ids.
      int n = -1;
      
      Order( ref n, ref _Objects.id._object.ball.red );
      // The start is recorded right after the first variant is ordered, so it equals that
      // variant's id. Here that is the red ball, id 0.
      Set( ref _Objects.types[ _Objects.type._object].start, n );
      Order( ref n, ref _Objects.id._object.ball.orange_A );
      Order( ref n, ref _Objects.id._object.ball.orange_B );         
      Order( ref n, ref _Objects.id._object.ball.yellow );
      Order( ref n, ref _Objects.id._object.ball.green_A );
      Order( ref n, ref _Objects.id._object.ball.green_B );
      Order( ref n, ref _Objects.id._object.ball.blue );
      Order( ref n, ref _Objects.id._object.ball.purple );
      Order( ref n, ref _Objects.id._object.ball.pink );
      Order( ref n, ref _Objects.id._object.ball.brown_B );
      Order( ref n, ref _Objects.id._object.ball.black );
      Order( ref n, ref _Objects.id._object.ball.white );      
      Order( ref n, ref _Objects.id._object.soccer );
      Order( ref n, ref _Objects.id._object.basketball );
      
      Order( ref n, ref _Objects.id._object.gacha_Ball.red );
      Order( ref n, ref _Objects.id._object.gacha_Ball.orange_A );
      Order( ref n, ref _Objects.id._object.gacha_Ball.orange_B );
      Order( ref n, ref _Objects.id._object.gacha_Ball.yellow );
      Order( ref n, ref _Objects.id._object.gacha_Ball.green_A );
      Order( ref n, ref _Objects.id._object.gacha_Ball.green_B );
      Order( ref n, ref _Objects.id._object.gacha_Ball.greenblue );
      Order( ref n, ref _Objects.id._object.gacha_Ball.blue_A );
      Order( ref n, ref _Objects.id._object.gacha_Ball.blue_B );
      Order( ref n, ref _Objects.id._object.gacha_Ball.purple );
      Order( ref n, ref _Objects.id._object.gacha_Ball.pink );
      Order( ref n, ref _Objects.id._object.gacha_Ball.brown_B );
      Order( ref n, ref _Objects.id._object.gacha_Ball.grey );
      Order( ref n, ref _Objects.id._object.gacha_Ball.black );
      
      Order( ref n, ref _Objects.id._object.square.red );
      Order( ref n, ref _Objects.id._object.square.orange_A );
      Order( ref n, ref _Objects.id._object.square.orange_B );
      Order( ref n, ref _Objects.id._object.square.yellow );
      Order( ref n, ref _Objects.id._object.square.green_A );
      Order( ref n, ref _Objects.id._object.square.green_B );
      Order( ref n, ref _Objects.id._object.square.blue );
      Order( ref n, ref _Objects.id._object.square.purple );
      Order( ref n, ref _Objects.id._object.square.pink );
      Order( ref n, ref _Objects.id._object.square.brown_B );
      Order( ref n, ref _Objects.id._object.square.black );
      Order( ref n, ref _Objects.id._object.square.white );
      
      
      Order( ref n, ref _Objects.id._object.bicycle.red );
      // Vehicle ids start at the red bicycle, which is still inside the _object block; no separate
      // _object end is set before this point.
      Set( ref _Objects.types[ _Objects.type.vehicle].start, n );
      Order( ref n, ref _Objects.id._object.bicycle.orange_B );
      Order( ref n, ref _Objects.id._object.bicycle.blue_B );
      Order( ref n, ref _Objects.id._object.bicycle.yellow );
      Order( ref n, ref _Objects.id._object.bicycle.green_Light );
      Order( ref n, ref _Objects.id._object.bicycle.blue_Light );
      Order( ref n, ref _Objects.id._object.bicycle.purple_B );
      Order( ref n, ref _Objects.id._object.bicycle.pink_A );
      Order( ref n, ref _Objects.id._object.bicycle.white );
      Order( ref n, ref _Objects.id._object.bicycle.golden );         
      Order( ref n, ref _Objects.id._object.bicycle.black );
      
      Order( ref n, ref _Objects.id._object.motorcycle.red );
      Order( ref n, ref _Objects.id._object.motorcycle.orange_A );
      Order( ref n, ref _Objects.id._object.motorcycle.yellow );
      Order( ref n, ref _Objects.id._object.motorcycle.green_B );
      Order( ref n, ref _Objects.id._object.motorcycle.blue_B );
      Order( ref n, ref _Objects.id._object.motorcycle.purple_B );
      Order( ref n, ref _Objects.id._object.motorcycle.pink_A );
      Order( ref n, ref _Objects.id._object.motorcycle.white );
      Order( ref n, ref _Objects.id._object.motorcycle.black );
      
      Order( ref n, ref _Objects.id._object.car.red );
      Order( ref n, ref _Objects.id._object.car.blue_B );
      Order( ref n, ref _Objects.id._object.car.green_B );
      Order( ref n, ref _Objects.id._object.car.pink_A );   
      Set( ref _Objects.types[ _Objects.type.vehicle].end, n );
      
      
      Set( ref _Objects.types[ _Objects.type._object].end, n );
      
      
      
      // Animal ids continue straight on from the last car id, so the animal start recorded on the
      // next line is that id plus one.
      Order( ref n, ref _Objects.id.animal.hen.white );
      Set( ref _Objects.types[ _Objects.type.animal].start, n );
      Order( ref n, ref _Objects.id.animal.hen.brown );
      Order( ref n, ref _Objects.id.animal.chickren );
      Order( ref n, ref _Objects.id.animal.duck.white );
      Order( ref n, ref _Objects.id.animal.duck.mallard );
      Order( ref n, ref _Objects.id.animal.duckling );
      Order( ref n, ref _Objects.id.animal.horse.brown_A_2__Brown_A_5__Brown_A_1__Brown_A_2__Brown_A_2__Brown_A_2 );
      Order( ref n, ref _Objects.id.animal.horse.brown_B_2__Brown_A_5__Brown_B_1__Brown_B_2__Brown_B_2__Brown_B_2 );
      Order( ref n, ref _Objects.id.animal.horse.brown_B_3__Brown_A_5__Brown_B_1__Brown_B_3__Brown_B_3__Brown_B_3 );
      Order( ref n, ref _Objects.id.animal.horse.orange_A_3__Brown_A_5__Orange_A_1__Orange_A_3__Orange_A_3__Orange_A_3 );
      Order( ref n, ref _Objects.id.animal.horse.grey_70__Grey_95__Grey_40__Grey_70__Grey_70__Grey_70 );      
      Order( ref n, ref _Objects.id.animal.horse.brown_A_2__Brown_A_5__White__Brown_A_2__Brown_A_3__Brown_A_3 );
      Order( ref n, ref _Objects.id.animal.horse.brown_A_2__Brown_A_5__White__Brown_A_2__White__White );
      Order( ref n, ref _Objects.id.animal.horse.brown_B_2__Brown_A_5__White__Brown_B_2__Brown_B_1__Brown_B_2 );
      Order( ref n, ref _Objects.id.animal.horse.brown_B_2__Brown_A_5__White__Brown_B_2__White__White );
      Order( ref n, ref _Objects.id.animal.horse.brown_B_3__Brown_A_5__Brown_B_1__Brown_B_3__Brown_B_1__Grey_30 );
      Order( ref n, ref _Objects.id.animal.horse.brown_B_3__Orange_A_3__Skin__Brown_B_3__Brown_B_1__Brown_A_3 );      
      Order( ref n, ref _Objects.id.animal.horse.orange_A_3__Brown_A_5__White__Orange_A_3__White__White );
      Order( ref n, ref _Objects.id.animal.horse.orange_A_3__Yellow_1__Orange_A_2__Orange_A_3__Orange_A_3__Brown_A_3 );
      Order( ref n, ref _Objects.id.animal.horse.grey_70__Grey_95__White__Grey_70__White__White );
      Order( ref n, ref _Objects.id.animal.horse.brown_A_2__Brown_A_5__White__White__White__White );
      Order( ref n, ref _Objects.id.animal.horse.brown_B_2__Brown_A_5__White__White__White__White );
      Order( ref n, ref _Objects.id.animal.horse.brown_B_3__Brown_A_5__White__White__White__White );
      Order( ref n, ref _Objects.id.animal.horse.orange_A_3__Brown_A_5__White__White__White__White );
      Order( ref n, ref _Objects.id.animal.horse.grey_70__Grey_95__White__White__White__White );
      Order( ref n, ref _Objects.id.animal.horse.white__White__White__White__White__White );
      Order( ref n, ref _Objects.id.animal.sparrow.brown );
      Order( ref n, ref _Objects.id.animal.sparrow.red );
      Order( ref n, ref _Objects.id.animal.sparrow.orange_A );
      Order( ref n, ref _Objects.id.animal.sparrow.orange_B );
      Order( ref n, ref _Objects.id.animal.sparrow.green );      
      Order( ref n, ref _Objects.id.animal.sparrow.greenblue );
      Order( ref n, ref _Objects.id.animal.sparrow.blue );
      Order( ref n, ref _Objects.id.animal.sparrow.purple );
      Order( ref n, ref _Objects.id.animal.sparrow.pink );
      Order( ref n, ref _Objects.id.animal.sparrow.grey );
      Order( ref n, ref _Objects.id.animal.sparrow.black );
      
      Order( ref n, ref _Objects.id.animal.fish.small.red );
      Order( ref n, ref _Objects.id.animal.fish.small.orange );
      Order( ref n, ref _Objects.id.animal.fish.small.yellow );      
      Order( ref n, ref _Objects.id.animal.fish.small.green_A );
      Order( ref n, ref _Objects.id.animal.fish.small.green_B );
      Order( ref n, ref _Objects.id.animal.fish.small.greenblue );
      Order( ref n, ref _Objects.id.animal.fish.small.blue_A );
      Order( ref n, ref _Objects.id.animal.fish.small.blue_B );
      Order( ref n, ref _Objects.id.animal.fish.small.purple );
      Order( ref n, ref _Objects.id.animal.fish.small.pink );
      Order( ref n, ref _Objects.id.animal.fish.small.brown_B );
      Order( ref n, ref _Objects.id.animal.fish.small.grey );
      Order( ref n, ref _Objects.id.animal.fish.small.black );
      Order( ref n, ref _Objects.id.animal.fish.small.white );
                  
      Order( ref n, ref _Objects.id.animal.fish.middle.red );
      Order( ref n, ref _Objects.id.animal.fish.middle.orange );
      Order( ref n, ref _Objects.id.animal.fish.middle.yellow );      
      Order( ref n, ref _Objects.id.animal.fish.middle.green_A );
      Order( ref n, ref _Objects.id.animal.fish.middle.green_B );
      Order( ref n, ref _Objects.id.animal.fish.middle.greenblue );
      Order( ref n, ref _Objects.id.animal.fish.middle.blue_A );
      Order( ref n, ref _Objects.id.animal.fish.middle.blue_B );
      Order( ref n, ref _Objects.id.animal.fish.middle.purple );
      Order( ref n, ref _Objects.id.animal.fish.middle.pink );
      Order( ref n, ref _Objects.id.animal.fish.middle.brown_B );
      Order( ref n, ref _Objects.id.animal.fish.middle.grey );
      Order( ref n, ref _Objects.id.animal.fish.middle.black );
      Order( ref n, ref _Objects.id.animal.fish.middle.white );
       
      Order( ref n, ref _Objects.id.animal.turtle.green_A.brown_B__Brown_B );
      Order( ref n, ref _Objects.id.animal.turtle.green_A.brown_A__Brown_A );
      Order( ref n, ref _Objects.id.animal.turtle.green_A.green_B__Brown_B );
      Order( ref n, ref _Objects.id.animal.turtle.brown_A.brown_B__Brown_B );
      Order( ref n, ref _Objects.id.animal.turtle.brown_A.brown_A__Brown_A );
      Order( ref n, ref _Objects.id.animal.turtle.brown_A.green_B__Brown_B );
      Order( ref n, ref _Objects.id.animal.turtle.skin.green_B__Brown_B );
      Order( ref n, ref _Objects.id.animal.turtle.skin.red__Brown_B );      
      Order( ref n, ref _Objects.id.animal.turtle.skin.orange__Brown_B );
      Order( ref n, ref _Objects.id.animal.turtle.skin.yellow__Brown_B );
      Order( ref n, ref _Objects.id.animal.turtle.skin.blue__Brown_B );
      Order( ref n, ref _Objects.id.animal.turtle.skin.purple__Brown_B );
      Order( ref n, ref _Objects.id.animal.turtle.skin.pink__Brown_B );
      Order( ref n, ref _Objects.id.animal.turtle.grey.grey__Grey );
      
      
      Order( ref n, ref _Objects.id.animal.crab.orange_A );
      Order( ref n, ref _Objects.id.animal.crab.red );
      Order( ref n, ref _Objects.id.animal.crab.orange_B );
      Order( ref n, ref _Objects.id.animal.crab.yellow );
      Order( ref n, ref _Objects.id.animal.crab.green_A );
      Order( ref n, ref _Objects.id.animal.crab.green_B );
      Order( ref n, ref _Objects.id.animal.crab.greenblue );
      Order( ref n, ref _Objects.id.animal.crab.blue );
      Order( ref n, ref _Objects.id.animal.crab.purple );
      Order( ref n, ref _Objects.id.animal.crab.pink );
      Order( ref n, ref _Objects.id.animal.crab.brown_A );
      Order( ref n, ref _Objects.id.animal.crab.brown_B );
      Order( ref n, ref _Objects.id.animal.crab.black );
      Order( ref n, ref _Objects.id.animal.crab.white );
      // Closes the animal range at the last crab id; every hen, duck, horse, sparrow, fish, turtle
      // and crab variant ordered above falls between the recorded start and this end.
      Set( ref _Objects.types[ _Objects.type.animal].end, n );
      
      
      Order( ref n, ref _Objects.id.other.laser.red );
      // The other category begins with the red laser, which follows directly after the animal
      // block.
      Set( ref _Objects.types[ _Objects.type.other].start, n );
      Order( ref n, ref _Objects.id.other.laser.yellow );
      Order( ref n, ref _Objects.id.other.laser.green );
      Order( ref n, ref _Objects.id.other.laser.blue );
      Order( ref n, ref _Objects.id.other.laser.purple );
      Order( ref n, ref _Objects.id.other.laser.pink );
      Order( ref n, ref _Objects.id.other.laser.white );  
      Set( ref _Objects.types[ _Objects.type.other].end, n );
      
      
      
      // Ordering number last gives it the value one past the white laser id, which is the total
      // count of ids used to size _Objects.objects.
      Order( ref n, ref _Objects.id.number );
   }   
   /// <summary>
   /// Numbers the two pivot kinds, bottom then middle; Progress_ stores one of these values when a
   /// row's pivot cell is "Bottom" or "Middle".
   /// </summary>
   void Position_Pivot_Type ()
   {
      int n = -1;
      Order( ref n, ref _Objects.position_Pivot_Type.bottom );
      Order( ref n, ref _Objects.position_Pivot_Type.middle );
   }

   /// <summary>
   /// Holds the column index of each CSV field Progress_ reads. Every int here is a position in a
   /// row of db.db, not a cell value.
   /// </summary>
   class _Column
   {
      /// <summary>
      /// Seven consecutive slots for name columns, which are ordered ahead of the data column.
      /// </summary>
      public int[] names = new int [ 7 ];
      public int   data, eraser, position_Pivot_Type;
      public State state = new State();
      public class State
      {
         public int pick;
         public _Pick _pick = new _Pick();
         public class _Pick
         {
            public int stand, squat;
         }
         public Ride ride = new Ride();
         public class Ride
         {
            public int up, jump;
         }
         public Slash slash = new Slash();
         public class Slash
         {
            public int hit, destory, bounce;
         }
         public Shoot shoot = new Shoot();
         public class Shoot
         {
            public int hit, destory, counteract;
         }
      }

      public Interact interact = new Interact();
      public class Interact
      {
         public int action;
      }
   }
   
   /// <summary>
   /// Gives each field its column index in declaration order, so this sequence mirrors the
   /// left-to-right column layout of the CSV rows. Inserting or moving a CSV column means
   /// reordering the calls here to match.
   /// </summary>
   void Column_ ()
   {
      int n = -1;
      // The names array takes the first column indexes, so data's index follows after all seven of
      // its slots.
      Orders( ref n, ref _column.names );
      Order( ref n, ref _column.data );
      Order( ref n, ref _column.eraser );
      Order( ref n, ref _column.position_Pivot_Type );
      
      Order( ref n, ref _column.state.pick );
      Order( ref n, ref _column.state._pick.stand );
      Order( ref n, ref _column.state._pick.squat );
      Order( ref n, ref _column.state.ride.up );
      Order( ref n, ref _column.state.ride.jump );      
      Order( ref n, ref _column.state.slash.hit );
      Order( ref n, ref _column.state.slash.destory );
      Order( ref n, ref _column.state.slash.bounce );
      Order( ref n, ref _column.state.shoot.hit );
      Order( ref n, ref _column.state.shoot.destory );
      Order( ref n, ref _column.state.shoot.counteract );

      Order( ref n, ref _column.interact.action );
   }
   
   
      
   /// <summary>
   /// Processes one batch of rows starting at db.progress. It is meant to be called again until
   /// every row has been copied.
   /// </summary>
   public void Progress ()
   {
      int a = db.progress;       // Start Id 

      // The end value is fixed before the loop starts. For example, with progress 40 and per_Frame
      // 10, rows 40 to 49 are processed. Nothing in this loop advances db.progress.
      for ( int Id = a + db._progress.per_Frame, n = a; n < Id; n++ )
      {
         Progress_( n );   
         
         // Stops the batch early when the loader's length check reports true, so the final batch
         // can be shorter than per_Frame.
         if ( db.Progress__Check_Length () )   return;   // one frame data include
      }
   }
   
   /// <summary>
   /// Copies row Id into object Id. The row and the object share the same index, and every column
   /// index comes from _column.
   /// </summary>
   void Progress_ ( int Id )
   {
      db.Bool_Set( ref _Objects.objects[ Id ].data   ,  db.db[ Id ][ _column.data ] );
      db.Bool_Set( ref _Objects.objects[ Id ].eraser ,  db.db[ Id ][ _column.eraser ] );
      // Exact, case-sensitive text match. Any other value, including an empty cell, leaves the
      // object's pivot type at whatever it already holds.
      if ( db.db[ Id ][ _column.position_Pivot_Type ] == "Bottom" )        Set( ref _Objects.objects[ Id ].position_Pivot_Type, _Objects.position_Pivot_Type.bottom );
      else if ( db.db[ Id ][ _column.position_Pivot_Type ] == "Middle" )   Set( ref _Objects.objects[ Id ].position_Pivot_Type, _Objects.position_Pivot_Type.middle );
      

      // Sets the object's pick flag and, when it is true, appends Id to the shared
      // _Objects.state.pick list, so other code can find all objects with this state without
      // scanning every object.
      Progress__State__List( ref _Objects.objects[ Id ].state.pick       , ref _Objects.state.pick       , Id, _column.state.pick );
      // Stand and squat only set the object's own flags; no shared list collects their ids.
      Progress__State      ( ref _Objects.objects[ Id ].state._pick.stand, Id, _column.state._pick.stand );
      Progress__State      ( ref _Objects.objects[ Id ].state._pick.squat, Id, _column.state._pick.squat );
      Progress__State__List( ref _Objects.objects[ Id ].state.ride.up    , ref _Objects.state.ride.up    , Id, _column.state.ride.up );
      Progress__State__List( ref _Objects.objects[ Id ].state.ride.jump  , ref _Objects.state.ride.jump  , Id, _column.state.ride.jump );
      Progress__State__List( ref _Objects.objects[ Id ].state.slash.hit     , ref _Objects.state.slash.hit     , Id, _column.state.slash.hit );
      Progress__State__List( ref _Objects.objects[ Id ].state.slash.destory , ref _Objects.state.slash.destory , Id, _column.state.slash.destory );
      Progress__State__List( ref _Objects.objects[ Id ].state.slash.bounce  , ref _Objects.state.slash.bounce  , Id, _column.state.slash.bounce );
      Progress__State__List( ref _Objects.objects[ Id ].state.shoot.hit        , ref _Objects.state.shoot.hit        , Id, _column.state.shoot.hit );
      Progress__State__List( ref _Objects.objects[ Id ].state.shoot.destory    , ref _Objects.state.shoot.destory    , Id, _column.state.shoot.destory );
      Progress__State__List( ref _Objects.objects[ Id ].state.shoot.counteract , ref _Objects.state.shoot.counteract , Id, _column.state.shoot.counteract );

      // The interact action follows the same pattern as the states: the object flag is set, and
      // when it is true, Id is added to _Objects.interact.action.
      Progress__State__List( ref _Objects.objects[ Id ].interact.action    , ref _Objects.interact.action    , Id, _column.interact.action );
   }      

   /// <summary>
   /// Reads column Column of row Id as a flag through the loader's Bool_Set.
   /// </summary>
   void Progress__State ( ref bool State, int Id, int Column ) 
   {
      db.Bool_Set( ref State, db.db[ Id ][ Column ] );
   }
   /// <summary>
   /// Same as Progress__State, but it also records Id in List_ when the flag comes out true.
   /// </summary>
   void Progress__State__List ( ref bool State, ref List <int> List_, int Id, int Column ) 
   {
      db.Bool_Set( ref State, db.db[ Id ][ Column ] );
      // Each call appends and nothing here clears the list, so processing the same row a second
      // time would add its Id again.
      if ( State )    List_.Add( Id );
   }
}
