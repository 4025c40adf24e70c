/*
 * Fills the per-state entries of chr._states for the front-facing sitting posture. Init calls one
 * helper per state group, passing an ID from state._id.sit.front and a sprite index from _Image.
 * Each helper uses init to set the sprite and one of the head variants (Front, Standard, Side,
 * Kiss or Front__Long), then writes the entry's handheld and face fields through Set and False.
 * Idle and Action are public, so other code can apply these setups to further state IDs. chr,
 * state and init must be assigned before Init runs, since every helper dereferences them.
 */
using UnityEngine;

public class Character__Init__State__Special__Tile__Sit_Front : MyBehaviour {



    /// <summary>
    /// Its _states array is indexed by state ID, and every helper below writes into the entry it
    /// selects.
    /// </summary>
    public Character__Manager chr;
    public Character__State state;

    public Character__Init__State init;



    public Character__Init__State__Special__Tile__Sit_Front() {
    }
    public void Init () {



        // The standard state is built by the public Idle; Idle__Shy reuses it for the shy ID and
        // then adds the shy face.
        Idle ( state ._id .sit .front .standard );

        Idle__Shy ();

        // Jump copies the idle handheld setup but uses the jump sprite and the standard head
        // instead of the front head.
        Jump ( state ._id .sit .front .jump );

        Action ( state ._id .sit .front .action );

        Kiss ( state ._id .sit .front .kiss .action, _Image .state .sit .front .kiss .action );
        Kiss ( state ._id .sit .front .kiss .end, _Image .state .sit .front .kiss .end );
        // The combo kiss is given the end sprite, so combo and end differ only in state ID.
        Kiss ( state ._id .sit .front .kiss .combo, _Image .state .sit .front .kiss .end );

        // Action takes the first clapping frame and the end takes the last, so a three-frame array
        // gives the end index 2; an empty array would throw IndexOutOfRangeException.
        Clapping ( state ._id .sit .front .clapping .action, _Image .state .sit .front .clapping [ 0 ] );
        Clapping ( state ._id .sit .front .clapping .end, _Image .state .sit .front .clapping [ _Image .state .sit .front .clapping .Length - 1 ] );

        // Frames 0 and 1 of the ready array are read, so it needs at least two entries.
        Rock_Paper_Scissors ( state ._id .sit .front .rock_Paper_Scissors .ready ._static, _Image .state .sit .front .rock_Paper_Scissors .ready [ 0 ] );
        Rock_Paper_Scissors ( state ._id .sit .front .rock_Paper_Scissors .ready .animation, _Image .state .sit .front .rock_Paper_Scissors .ready [ 1 ] );
        Rock_Paper_Scissors ( state ._id .sit .front .rock_Paper_Scissors .rock, _Image .state .sit .front .rock_Paper_Scissors .rock );
        Rock_Paper_Scissors ( state ._id .sit .front .rock_Paper_Scissors .paper, _Image .state .sit .front .rock_Paper_Scissors .paper );
        Rock_Paper_Scissors ( state ._id .sit .front .rock_Paper_Scissors .scissors, _Image .state .sit .front .rock_Paper_Scissors .scissors );

        Smell_Flower ();

        // Drink ready has a front and a side variant that share one sprite but differ in head
        // direction and handheld depth.
        Drink__Standard__Ready__Front ();
        Drink__Standard__Ready__Side ();
        Drink__Standard__Action ();
        Drink__Clink__Ready ();
        Drink__Clink__Action ();

        Sneeze__Ready ();
        Sneeze__End ( state ._id .sit .front .sneeze .action, _Image .state .sit .front .sneeze .action );
        // The standard sneeze end is given the middle end sprite; the other five ends each take
        // their own.
        Sneeze__End ( state ._id .sit .front .sneeze .end .standard, _Image .state .sit .front .sneeze .end .middle );
        Sneeze__End ( state ._id .sit .front .sneeze .end .middle, _Image .state .sit .front .sneeze .end .middle );
        Sneeze__End ( state ._id .sit .front .sneeze .end .left, _Image .state .sit .front .sneeze .end .left );
        Sneeze__End ( state ._id .sit .front .sneeze .end .right, _Image .state .sit .front .sneeze .end .right );
        Sneeze__End ( state ._id .sit .front .sneeze .end .up, _Image .state .sit .front .sneeze .end .up );
        Sneeze__End ( state ._id .sit .front .sneeze .end .down, _Image .state .sit .front .sneeze .end .down );

        Blow_Bubble__Ready ();
        Blow_Bubble__Action ( state ._id .sit .front .blow_Bubble .action );
        Blow_Bubble__Action ( state ._id .sit .front .blow_Bubble .end );

        // Only the whistle action writes the eye state; false on the end means Whistle leaves that
        // entry's eye field unwritten.
        Whistle ( state ._id .sit .front .whistle .action );
        Whistle ( state ._id .sit .front .whistle .end, false );

        Slash__Ready ();
        Slash__Action ( state ._id .sit .front .slash .action, _Image .state .sit .front .slash .action );
        Slash__Action ( state ._id .sit .front .slash .end, _Image .state .sit .front .slash .end );

        Gun_Shoot ( state ._id .sit .front .gun_Shoot .shoot, _Image .state .sit .front .gun_Shoot .shoot );
        Gun_Shoot ( state ._id .sit .front .gun_Shoot .end, _Image .state .sit .front .gun_Shoot .end );
    }

    /// <summary>
    /// Front-facing base: the idle sprite, the front head, and the item in front with the sit-front
    /// standard handheld state. The sprite is the standard idle one whatever State is passed.
    /// </summary>
    public void Idle(int State) {

        init .Image ( State, _Image .state .sit .front .standard .idle );
        init .Head__Front ( State );

        Set( ref chr ._states [ State ].handheld .depth, state ._handheld .depth .front );
        Set( ref chr ._states [ State ].handheld .state, _Dressing ._handheld .__state .sit .front .standard );
    }
    void Idle__Shy() {

        Idle ( state ._id .sit .front .shy );
        init .Face__Shy ( state ._id .sit .front .shy );
    }

    void Jump( int State ) {

        init .Image ( State, _Image .state .sit .front .standard .jump );
        init .Head__Standard ( State );

        Set( ref chr ._states [ State ].handheld .depth, state ._handheld .depth .front );
        Set( ref chr ._states [ State ].handheld .state, _Dressing ._handheld .__state .sit .front .standard );
    }
    /// <summary>
    /// Uses frame 0 of the action sprites and draws the large action item at the back depth, unlike
    /// the front depth of Idle and Jump.
    /// </summary>
    public void Action( int State ) {

        init .Image ( State, _Image .state .sit .front .standard .action [ 0 ] );
        init .Head__Standard ( State );

        Set( ref chr ._states [ State ].handheld .depth, state ._handheld .depth .back );
        Set( ref chr ._states [ State ].handheld .state, _Dressing ._handheld .__state .action .large );
    }

    /// <summary>
    /// Kiss states use the dedicated kiss head and the sit-front kiss handheld in front; only the
    /// sprite differs among action, end and combo.
    /// </summary>
    void Kiss( int State, int Image ) {

        init .Image ( State, Image );
        init .Head__Kiss ( State );

        Set( ref chr ._states [ State ].handheld .depth, state ._handheld .depth .front );
        Set( ref chr ._states [ State ].handheld .state, _Dressing ._handheld .__state .sit .front .kiss );
    }

    /// <summary>
    /// Clapping faces front while Rock_Paper_Scissors uses the standard head; both pass the entry's
    /// handheld enable flag to False.
    /// </summary>
    void Clapping( int State, int Image ) {

        init .Image ( State, Image );
        init .Head__Front ( State );

        False ( ref chr ._states [ State ].handheld .enable );
    }
    void Rock_Paper_Scissors( int State, int Image ) {

        init .Image ( State, Image );
        init .Head__Standard ( State );

        False ( ref chr ._states [ State ].handheld .enable );
    }
    /// <summary>
    /// Smell flower uses the front head, the sleep eye state and the front variant of the flower
    /// handheld.
    /// </summary>
    void Smell_Flower() {

        init .Image ( state ._id .sit .front .smell_Flower, _Image .state .sit .front .smell_Flower );
        init .Head__Front ( state ._id .sit .front .smell_Flower );

        Set( ref chr ._states [ state ._id .sit .front .smell_Flower ].face .state .eyes, _Dressing ._face .eyes .state .sleep );

        Set( ref chr ._states [ state ._id .sit .front .smell_Flower ].handheld .state, _Dressing ._handheld .__state .smell_Flower .front );
    }

    /// <summary>
    /// Front variant: front head and front depth with the drink ready handheld.
    /// </summary>
    void Drink__Standard__Ready__Front() {

        init .Image ( state ._id .sit .front .drink .standard .ready .front, _Image .state .sit .front .drink .standard .ready );
        init .Head__Front ( state ._id .sit .front .drink .standard .ready .front );

        Set( ref chr ._states [ state ._id .sit .front .drink .standard .ready .front ].handheld .depth, state ._handheld .depth .front );
        Set( ref chr ._states [ state ._id .sit .front .drink .standard .ready .front ].handheld .state, _Dressing ._handheld .__state .drink .ready );
    }
    /// <summary>
    /// Side variant: same sprite as the front variant, but a side head with 0 as its second
    /// argument and the item at middle_Middle depth.
    /// </summary>
    void Drink__Standard__Ready__Side() {

        init .Image ( state ._id .sit .front .drink .standard .ready .side, _Image .state .sit .front .drink .standard .ready );
        init .Head__Side ( state ._id .sit .front .drink .standard .ready .side, 0 );

        Set( ref chr ._states [ state ._id .sit .front .drink .standard .ready .side ].handheld .depth, state ._handheld .depth .middle_Middle );
        Set( ref chr ._states [ state ._id .sit .front .drink .standard .ready .side ].handheld .state, _Dressing ._handheld .__state .drink .ready );
    }
    /// <summary>
    /// Drinking uses the drink action handheld and the sleep eye state, with the side head and
    /// middle_Middle depth that both clink states also use.
    /// </summary>
    void Drink__Standard__Action() {

        init .Image ( state ._id .sit .front .drink .standard .action, _Image .state .sit .front .drink .standard .action );
        init .Head__Side ( state ._id .sit .front .drink .standard .action, 0 );

        Set( ref chr ._states [ state ._id .sit .front .drink .standard .action ].face .state .eyes, _Dressing ._face .eyes .state .sleep );

        Set( ref chr ._states [ state ._id .sit .front .drink .standard .action ].handheld .depth, state ._handheld .depth .middle_Middle );
        Set( ref chr ._states [ state ._id .sit .front .drink .standard .action ].handheld .state, _Dressing ._handheld .__state .drink .action );
    }
    void Drink__Clink__Ready() {

        // Clink ready and action differ only in state ID and sprite; here the action sprite is a
        // single value rather than a frame of an array.
        init .Image ( state ._id .sit .front .drink .clink .ready, _Image .state .sit .front .drink .clink .ready );
        init .Head__Side ( state ._id .sit .front .drink .clink .ready, 0 );

        Set( ref chr ._states [ state ._id .sit .front .drink .clink .ready ].handheld .depth, state ._handheld .depth .middle_Middle );
        Set( ref chr ._states [ state ._id .sit .front .drink .clink .ready ].handheld .state, _Dressing ._handheld .__state .drink .ready );
    }
    void Drink__Clink__Action() {

        init .Image ( state ._id .sit .front .drink .clink .action, _Image .state .sit .front .drink .clink .action );
        init .Head__Side ( state ._id .sit .front .drink .clink .action, 0 );

        Set( ref chr ._states [ state ._id .sit .front .drink .clink .action ].handheld .depth, state ._handheld .depth .middle_Middle );
        Set( ref chr ._states [ state ._id .sit .front .drink .clink .action ].handheld .state, _Dressing ._handheld .__state .drink .ready );
    }

    /// <summary>
    /// Sneeze ready is the only state here that uses Head__Front__Long and also sets the beard and
    /// mouth fields, alongside the sneeze eye state and the tissue ready handheld in front.
    /// </summary>
    void Sneeze__Ready() {

        init .Image ( state ._id .sit .front .sneeze .ready, _Image .state .sit .front .sneeze .ready );
        init .Head__Front__Long ( state ._id .sit .front .sneeze .ready );

        Set( ref chr ._states [ state ._id .sit .front .sneeze .ready ].face .state .eyes, _Dressing ._face .eyes .state .sneeze );

        Set( ref chr ._states [ state ._id .sit .front .sneeze .ready ].face .state .beard, _Dressing ._face .beard .state .vertical );

        Set( ref chr ._states [ state ._id .sit .front .sneeze .ready ].face .state .mouth, _Dressing ._face .mouth .state .sneeze );

        Set( ref chr ._states [ state ._id .sit .front .sneeze .ready ].handheld .depth, state ._handheld .depth .front );
        Set( ref chr ._states [ state ._id .sit .front .sneeze .ready ].handheld .state, _Dressing ._handheld .__state .tissue .sneeze .standard .ready );
    }
    /// <summary>
    /// Shared by the sneeze action and six end variants; the tissue uses the sit_Front action state
    /// rather than the standard tissue state used by the kneel sneeze.
    /// </summary>
    void Sneeze__End( int State, int Image_State ) {

        init .Image ( State, Image_State );
        init .Head__Front( State );

        Set( ref chr ._states [ State ].face .state .eyes, _Dressing ._face .eyes .state .defecate );
        Set( ref chr ._states [ State ].handheld .depth, state ._handheld .depth .front );
        Set( ref chr ._states [ State ].handheld .state, _Dressing ._handheld .__state .tissue .sneeze .sit_Front .action );
    }

    void Blow_Bubble__Ready() {

        // Bubble head setup comes from the shared standard action initializer; the ready item sits
        // at middle_Front, while action and end move it to the back depth.
        init .Image ( state ._id .sit .front .blow_Bubble .ready, _Image .state .sit .front .blow_Bubble .ready );
        init .standard .action .Blow_Bubble__Ready__Head ( state ._id .sit .front .blow_Bubble .ready );

        Set( ref chr ._states [ state ._id .sit .front .blow_Bubble .ready ].handheld .depth, state ._handheld .depth .middle_Front ) ;
        Set( ref chr ._states [ state ._id .sit .front .blow_Bubble .ready ].handheld .state, _Dressing ._handheld .__state .action .small );
    }
    /// <summary>
    /// Used for both the action and end IDs, which share one sprite and the same setup.
    /// </summary>
    void Blow_Bubble__Action( int State ) {

        init .Image ( State, _Image .state .sit .front .blow_Bubble .action );
        init .standard .action .Blow_Bubble__Action__Head ( State );

        Set( ref chr ._states [ State ].handheld .depth, state ._handheld .depth .back );
        Set( ref chr ._states [ State ].handheld .state, _Dressing ._handheld .__state .action .small );
    }

    /// <summary>
    /// Front-facing whistle with the front whistle handheld at the front depth; unlike the kneel
    /// version it sets no pivot.
    /// </summary>
    void Whistle( int State, bool is_Eyes = true ) {

        init .Image ( State, _Image .state .sit .front .whistle );
        init .Head__Front ( State );

        if ( is_Eyes  ) {
            Set( ref chr ._states [ State ].face .state .eyes, _Dressing ._face .eyes .state .defecate );
        }

        Set( ref chr ._states [ State ].handheld .depth, state ._handheld .depth .front );
        Set( ref chr ._states [ State ].handheld .state, _Dressing ._handheld .__state .whistle .front );
    }

    void Slash__Ready() {

        // Ready uses a sit-front slash handheld state, while action and end use the shared slash
        // down action state; all three use the standard head and draw the item at the back depth.
        init .Image ( state ._id .sit .front .slash .ready, _Image .state .sit .front .slash .ready );
        init .Head__Standard ( state ._id .sit .front .slash .ready );

        Set( ref chr ._states [ state ._id .sit .front .slash .ready ].handheld .depth, state ._handheld .depth .back );
        Set( ref chr ._states [ state ._id .sit .front .slash .ready ].handheld .state, _Dressing ._handheld .__state .slash .sit_Front_Ready );
    }
    void Slash__Action( int State, int Image_State ) {

        init .Image ( State, Image_State );
        init .Head__Standard ( State );

        Set( ref chr ._states [ State ].handheld .depth, state ._handheld .depth .back );
        Set( ref chr ._states [ State ].handheld .state, _Dressing ._handheld .__state .slash .down .action );
    }

    void Gun_Shoot( int State, int Image_State ) {

        // Shoot and end share the standard head and the gun handheld at the front depth, differing
        // only in sprite.
        init .Image ( State, Image_State );
        init .Head__Standard ( State );

        Set( ref chr ._states [ State ].handheld .depth, state ._handheld .depth .front );
        Set( ref chr ._states [ State ].handheld .state, _Dressing ._handheld .__state .gun_Shoot  );
    }
}
