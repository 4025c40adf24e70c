/*
 * Fills the per-state entries of chr._states for the kneeling posture and for the two kowtow
 * states. Init is the single entry point: it takes each state ID from state._id and a sprite index
 * from _Image, and hands them to the init helper to set the image and head. It then writes that
 * entry's handheld, face and hat fields through Set and False. Private helpers group states that
 * share a setup, so one method configures several IDs, such as an action and its end, from
 * different arguments. chr, state and init must be assigned before Init runs, since every step
 * dereferences them.
 */
using UnityEngine;

public class Character__Init__State__Special__Tile__Kneel : MyBehaviour {



    /// <summary>
    /// Its _states array is indexed by state ID, and every helper below writes into the entry it
    /// selects.
    /// </summary>
    public Character__Manager chr;
    public Character__State state;

    /// <summary>
    /// Shared initializer: its Image, Head__Side, Face__Shy and hat helpers set the common parts of
    /// an entry, and its standard.action member supplies the eat and bubble setups reused here.
    /// </summary>
    public Character__Init__State init;



    public Character__Init__State__Special__Tile__Kneel() {
    }
    public void Init () {


        // The standard kneel pose comes first; Idle__Shy below rebuilds the same static setup for
        // the shy ID and then adds the shy face.
        Idle__Static (state._id .kneel .standard);
        Idle__Shy ();
        Sleep ();
        Action ();

        // Eat states are set up entirely by the shared standard action initializer; only the kneel
        // IDs and eat sprites come from here, and the eat action takes frame 0 of its array.
        init .standard .action .Eat__Ready( state._id .kneel .eat .ready, _Image .state .eat .ready );
        init .standard .action .Eat__Action(  state._id .kneel .eat .action, _Image .state .eat .action [ 0 ] );

        // Clapping action takes the first frame and the end takes the last, so a four-frame array
        // gives the end index 3; an empty clapping array would throw IndexOutOfRangeException
        // here.
        Clapping( state._id .kneel .clapping .action, _Image .state .kneel .clapping [ 0 ] );
        Clapping( state._id .kneel .clapping .end, _Image .state .kneel .clapping [ _Image .state .kneel .clapping .Length - 1 ] );
        // The static ready pose reads frame 0 and the animated ready pose reads frame 1, so the
        // ready array needs at least two entries.
        Rock_Paper_Scissors( state._id .kneel .rock_Paper_Scissors .ready ._static, _Image .state .kneel .rock_Paper_Scissors .ready [ 0 ] );
        Rock_Paper_Scissors( state._id .kneel .rock_Paper_Scissors .ready .animation, _Image .state .kneel .rock_Paper_Scissors .ready [ 1 ] );
        Rock_Paper_Scissors( state._id .kneel .rock_Paper_Scissors .rock, _Image .state .kneel .rock_Paper_Scissors .rock );
        Rock_Paper_Scissors( state._id .kneel .rock_Paper_Scissors .paper, _Image .state .kneel .rock_Paper_Scissors .paper );
        Rock_Paper_Scissors( state._id .kneel .rock_Paper_Scissors .scissors, _Image .state .kneel .rock_Paper_Scissors .scissors );

        Smell_Flower ();

        Drink__Standard__Ready ();
        Drink__Standard__Action ();
        Drink__Clink__Ready ();
        Drink__Clink__Action ();

        Sneeze__Ready ();
        Sneeze__End (  state._id .kneel .sneeze .action, _Image .state .kneel .sneeze .action );
        // The standard sneeze end is given the down end sprite, so it and the down end differ only
        // in state ID.
        Sneeze__End (  state._id .kneel .sneeze .end .standard, _Image .state .kneel .sneeze .end .down );
        Sneeze__End (  state._id .kneel .sneeze .end .up, _Image .state .kneel .sneeze .end .up );
        Sneeze__End (  state._id .kneel .sneeze .end .down, _Image .state .kneel .sneeze .end .down );

        Blow_Bubble__Ready ();
        Blow_Bubble__Action (  state._id .kneel .blow_Bubble .action );
        Blow_Bubble__Action (  state._id .kneel .blow_Bubble .end );

        // Only the whistle action writes the eye state; passing false for the end means Whistle
        // leaves that entry's eye field unwritten.
        Whistle (  state._id .kneel .whistle .action, true );
        Whistle (  state._id .kneel .whistle .end, false );

        Slash__Ready ();
        Slash__Action (  state._id .kneel .slash .action, _Image .state .kneel .slash .action  );
        Slash__Action (  state._id .kneel .slash .end, _Image .state .kneel .slash .end );

        Gun_Shoot (  state._id .kneel .gun_Shoot .shoot, _Image .state .kneel .gun_Shoot .shoot );
        Gun_Shoot (  state._id .kneel .gun_Shoot .end, _Image .state .kneel .gun_Shoot .end  );

        // Kowtow IDs live under state._id.kowtow rather than under kneel, yet this class
        // configures them alongside the kneel states.
        Kowtow (  state._id .kowtow .standard, _Image .state .kowtow .standard  );
        Kowtow (  state._id .kowtow .action, _Image .state .kowtow .action );
    }

    /// <summary>
    /// Common base for kneel poses that hold an item: a side head and the item at the tile depth.
    /// Callers set the sprite with init.Image first and choose the handheld state afterwards.
    /// </summary>
    void Idle( int State ) {

        // The second argument of Head__Side takes a mouth value: Sneeze__Ready passes
        // state._mouth.open_2, and every other caller here passes 0.
        init .Head__Side ( State, 0 );
        Set( ref chr ._states [ State ].handheld .depth, state ._handheld .depth .tile );
    }
    /// <summary>
    /// Static pose shared by the standard and shy states: the standard kneel sprite, the Idle base,
    /// then the kneel handheld state.
    /// </summary>
    void Idle__Static( int State ) {

        init .Image ( State, _Image .state .kneel .standard );
        Idle ( State);
        Set( ref chr ._states [ State ].handheld .state, _Dressing ._handheld .__state .kneel );
    }
    void Idle__Shy() {

        // The shy face is applied after the full static setup, so the shy entry differs from the
        // standard kneel only by what Face__Shy writes.
        Idle__Static ( state ._id .kneel .shy );
        init .Face__Shy ( state ._id .kneel .shy );
    }

    void Sleep() {

        init .Image ( state ._id .kneel .sleep, _Image .state .kneel .sleep [ 0 ] );
        Idle ( state ._id .kneel .sleep );

        // Besides the Idle base, sleep adjusts the hat with the half slope-down variant and sets
        // the sleep eye state, while keeping the kneel handheld state of the idle poses.
        init .Hat__Trilinear__Side__Slope__Down__Half ( state ._id .kneel .sleep );

        Set( ref chr ._states [ state ._id .kneel .sleep ].face .state .eyes, _Dressing ._face .eyes .state .sleep );

        Set( ref chr ._states [ state ._id .kneel .sleep ].handheld .state, _Dressing ._handheld .__state .kneel );
    }

    void Action() {

        init .Image ( state ._id .kneel .action, _Image .state .kneel .action [ 0 ] );
        Idle ( state ._id .kneel .action );

        // The action pose attaches the item at the right-arm pivot and uses the large action
        // handheld state instead of the kneel one.
        Set( ref chr ._states [ state ._id .kneel .action ].handheld .pivot, state ._handheld .pivot .arm_Right );

        Set( ref chr ._states [ state ._id .kneel .action ].handheld .state, _Dressing ._handheld .__state .action .large );
    }

    /// <summary>
    /// Clapping and Rock_Paper_Scissors share one setup: the given sprite, a side head with 0, and
    /// the entry's handheld enable flag passed to False.
    /// </summary>
    void Clapping( int State, int Image ) {

        init .Image ( State, Image );
        init .Head__Side ( State, 0 );

        False ( ref chr ._states [ State ].handheld .enable );
    }
    void Rock_Paper_Scissors( int State, int Image ) {

        init .Image ( State, Image );
        init .Head__Side ( State, 0 );

        False ( ref chr ._states [ State ].handheld .enable );
    }
    void Smell_Flower() {

        init .Image ( state ._id .kneel .smell_Flower, _Image .state .kneel .smell_Flower );
        init .Head__Side ( state ._id .kneel .smell_Flower, 0 );

        Set( ref chr ._states [ state ._id .kneel .smell_Flower ].face .state .eyes, _Dressing ._face .eyes .state .sleep );

        Set( ref chr ._states [ state ._id .kneel .smell_Flower ].handheld .state, _Dressing ._handheld .__state .smell_Flower .side );
    }

    /// <summary>
    /// Drink states take only the side head from here; each caller sets its own sprite, handheld
    /// depth and handheld state, moving from tile depth when ready to middle_Middle during the
    /// action.
    /// </summary>
    void Drink( int State ) {
        init .Head__Side ( State, 0 );
    }
    void Drink__Standard__Ready() {

        init .Image ( state ._id .kneel .drink .standard .ready, _Image .state .kneel .drink .standard .ready );
        Drink ( state ._id .kneel .drink .standard .ready );

        Set( ref chr ._states [ state ._id .kneel .drink .standard .ready ].handheld .depth, state ._handheld .depth .tile  );
        Set( ref chr ._states [ state ._id .kneel .drink .standard .ready ].handheld .state, _Dressing ._handheld .__state .drink .ready  );
    }
    void Drink__Standard__Action() {

        init .Image ( state ._id .kneel .drink .standard .action, _Image .state .kneel .drink .standard .action );
        Drink ( state ._id .kneel .drink .standard .action );

        Set( ref chr ._states [ state ._id .kneel .drink .standard .action ].handheld .depth, state ._handheld .depth .middle_Middle );
        Set( ref chr ._states [ state ._id .kneel .drink .standard .action ].handheld .state, _Dressing ._handheld .__state .drink .action );

        Set( ref chr ._states [ state ._id .kneel .drink .standard .action ].face .state .eyes, _Dressing ._face .eyes .state .sleep );
    }
    void Drink__Clink__Ready() {

        init .Image ( state ._id .kneel .drink .clink .ready, _Image .state .kneel .drink .clink .ready );
        Drink ( state ._id .kneel .drink .clink .ready );

        Set( ref chr ._states [ state ._id .kneel .drink .clink .ready ].handheld .depth, state ._handheld .depth .tile  );
        Set( ref chr ._states [ state ._id .kneel .drink .clink .ready ].handheld .state, _Dressing ._handheld .__state .drink .ready  );
    }
    void Drink__Clink__Action() {

        init .Image ( state ._id .kneel .drink .clink .action, _Image .state .kneel .drink .clink .action [ 0 ] );
        Drink ( state ._id .kneel .drink .clink .action );

        Set( ref chr ._states [ state ._id .kneel .drink .clink .action ].handheld .depth, state ._handheld .depth .middle_Middle );
        Set( ref chr ._states [ state ._id .kneel .drink .clink .action ].handheld .state, _Dressing ._handheld .__state .drink .ready  );
    }

    void Sneeze__Ready() {

        init .Image ( state ._id .kneel .sneeze .ready, _Image .state .kneel .sneeze .ready );
        // Sneeze ready is the one kneel state that passes an open mouth value to Head__Side
        // instead of 0.
        init .Head__Side ( state ._id .kneel .sneeze .ready ,  state ._mouth .open_2 );

        Set( ref chr ._states [ state ._id .kneel .sneeze .ready ].face .state .eyes, _Dressing ._face .eyes .state .sneeze );
        Set( ref chr ._states [ state ._id .kneel .sneeze .ready ].handheld .depth, state ._handheld .depth .tile );
        Set( ref chr ._states [ state ._id .kneel .sneeze .ready ].handheld .state, _Dressing ._handheld .__state .drink .ready  );
    }
    /// <summary>
    /// Shared by the sneeze action and all three end variants: each gets its given sprite, the
    /// defecate eye state, and the tissue handheld drawn at the front depth.
    /// </summary>
    void Sneeze__End( int State, int Image_State ) {

        init .Image ( State, Image_State );
        init .Head__Side ( State, 0 );

        Set( ref chr ._states [ State ].face .state .eyes, _Dressing ._face .eyes .state .defecate );
        Set( ref chr ._states [ State ].handheld .depth, state ._handheld .depth .front );
        Set( ref chr ._states [ State ].handheld .state, _Dressing ._handheld .__state .tissue .sneeze .standard .action );
    }

    void Blow_Bubble__Ready() {

        // Head setup comes from the shared standard action initializer; the item is drawn at the
        // back depth with the small action handheld state.
        init .Image ( state ._id .kneel .blow_Bubble .ready, _Image .state .kneel .blow_Bubble .ready );
        init .standard .action .Blow_Bubble__Ready__Head ( state ._id .kneel .blow_Bubble .ready );

        Set( ref chr ._states [ state ._id .kneel .blow_Bubble .ready ].handheld .depth, state ._handheld .depth .back);
        Set( ref chr ._states [ state ._id .kneel .blow_Bubble .ready ].handheld .state, _Dressing ._handheld .__state .action .small );
    }
    /// <summary>
    /// Used for both the action and end IDs, which therefore share one sprite and the same head and
    /// handheld setup.
    /// </summary>
    void Blow_Bubble__Action( int State ) {

        init .Image ( State, _Image .state .kneel .blow_Bubble .action );
        init .standard .action .Blow_Bubble__Action__Head ( State );

        Set( ref chr ._states [ State ].handheld .depth, state ._handheld .depth .back );
        Set( ref chr ._states [ State ].handheld .state, _Dressing ._handheld .__state .action .small );
    }

    /// <summary>
    /// is_Eyes defaults to true; the whistle is placed at the right-arm pivot and drawn at the
    /// front depth.
    /// </summary>
    void Whistle( int State, bool is_Eyes = true ) {

        init .Image ( State, _Image .state .kneel .whistle );
        init .Head__Side ( State, 0 );

        if ( is_Eyes  ) {
            Set( ref chr ._states [ State ].face .state .eyes, _Dressing ._face .eyes .state .defecate );
        }

        Set( ref chr ._states [ State ].handheld .depth, state ._handheld .depth .front );
        Set( ref chr ._states [ State ].handheld .pivot, state ._handheld .pivot .arm_Right );
        Set( ref chr ._states [ State ].handheld .state, _Dressing ._handheld .__state .whistle .side );
    }

    void Slash__Ready() {

        init .Image ( state ._id .kneel .slash .ready , _Image .state .kneel .slash .ready );
        // Slash ready and its action and end all go through Idle, so the blade sits at the tile
        // depth; they differ only in sprite and in the ready or action slash state.
        Idle ( state ._id .kneel .slash .ready );

        Set( ref chr ._states [ state ._id .kneel .slash .ready ].handheld .state, _Dressing ._handheld .__state .slash .down .ready );
    }
    void Slash__Action( int State, int Image_State ) {

        init .Image ( State, Image_State );
        Idle ( State );

        Set( ref chr ._states [ State ].handheld .state, _Dressing ._handheld .__state .slash .down .action );
    }

    void Gun_Shoot( int State, int Image_State ) {

        init .Image ( State, Image_State );
        // Shoot and end share the Idle base and the gun handheld state, differing only in sprite.
        Idle ( State );

        Set( ref chr ._states [ State ].handheld .state, _Dressing ._handheld .__state .gun_Shoot  );
    }

    void Kowtow( int State, int Image_State ) {

        // Kowtow turns the hat with the third side variant, sets the sleep eye state, and passes
        // the handheld enable flag to False, so it sets no handheld depth or state.
        init .Image ( State, Image_State );

        init .Head__Side ( State, 0 );
        init .Hat__Trilinear__Side__Third ( State );

        Set( ref chr ._states [ State ].face .state .eyes, _Dressing ._face .eyes .state .sleep );

        False ( ref chr ._states [ State ].handheld .enable );
    }

}
