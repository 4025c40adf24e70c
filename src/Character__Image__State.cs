/*
 * Picks the image state a character shows for its current action state, body and handheld item.
 * Image starts from the default image state stored for the action state, then walks one long
 * if-else chain of state tests; only the first test that matches can replace that default, with a
 * variant chosen by the body's idle pose (standard, droop standard, droop close, pocket, slim,
 * kimono), by leg closure or by whether an umbrella is open. The private helpers below hold the
 * repeated pose-to-image mappings, and a state that no branch handles keeps its default.
 * Character__Image__Step supplies later steps of sequences for which Image returns only the first
 * step.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Reads character and dressing data and returns image state ids; the only writes are to local
/// values passed by ref.
/// </summary>
public class Character__Image__State : MyBehaviour
{
    /// <summary>
    /// Used for the open-umbrella test on the handheld and for the clapping end id.
    /// </summary>
    public Manager              mag;
    /// <summary>
    /// Source of the per-state default image table (_states) and of all the state tests
    /// (state.term) and state ids (state._id).
    /// </summary>
    public Character__Manager   chr;
    /// <summary>
    /// Used for Term__Body_Idle__Leg_Close, the leg-closure test behind the clapping choice.
    /// </summary>
    public Character__Image     image;

                #region Get

                    /// <summary>
                    /// Returns an image state id for action State worn with body Body_Id and
                    /// holding Handheld_Id (0 when omitted). For example, a standard Idle__Static
                    /// state with an open umbrella on a pocket idle body returns
                    /// idle.umberlla.pocket; the same state on a body whose idle matches none of
                    /// the six poses falls back inside Image__Idle to idle.umberlla.standard.
                    /// </summary>
                    public int Image(int State, int Body_Id, int Handheld_Id = 0)
                    {
                        // Default result, kept whenever no branch below changes it, for example
                        // squat, run or slide without an open umbrella.
                        int Image_State = chr._states[State].image_State;
                        // Idle pose of the body, which most branches key on. Body_Id indexes
                        // _Dressing.bodys directly, so it must be a valid index.
                        int Idle        = _Dressing.bodys[Body_Id].body.idle;

                    // Standard
                        if(chr.state.term.Standard(State))
                        {
                            // State
                            {
                                // Idle 
                                    // Static
                                    if(chr.state.term.standard.Idle__Static(State) || chr.state.term.standard.Look_Up__Static(State))
                                    {
                                        if(mag.dressing.handheld.term.Umberlla__Open(Handheld_Id))
                                        {
                                            // Static idle and look-up share one image set; the
                                            // umbrella set is used only when the handheld counts
                                            // as an open umbrella.
                                            Image__Idle(ref Image_State, Idle
                                                , (int)_Image.state.idle.umberlla.standard
                                                , (int)_Image.state.idle.umberlla.droop.standard
                                                , (int)_Image.state.idle.umberlla.droop.close
                                                , (int)_Image.state.idle.umberlla.pocket
                                                , (int)_Image.state.idle.umberlla.slim
                                                , (int)_Image.state.idle.umberlla.kimono
                                            );
                                        }

                                        else
                                        {
                                            // Any handheld that is not an open umbrella takes the
                                            // plain idle set, mapped over the six idle poses by
                                            // Image__Idle.
                                            Image__Idle(ref Image_State, Idle
                                                , (int)_Image.state.idle.standard.standard
                                                , (int)_Image.state.idle.standard.droop.standard
                                                , (int)_Image.state.idle.standard.droop.close
                                                , (int)_Image.state.idle.standard.pocket
                                                , (int)_Image.state.idle.standard.slim
                                                , (int)_Image.state.idle.standard.kimono
                                            );
                                        }
                                    }
                                        
                                    // Carry
                                    else if(chr.state.term.standard.Idle__Carry(State) || chr.state.term.standard.Look_Up__Carry(State)) 
                                    {
                                        // Carry idle does not look at the handheld, so an open
                                        // umbrella leaves the carry images unchanged.
                                        Image__Idle(ref Image_State, Idle
                                            , (int)_Image.state.idle.carry.standard
                                            , (int)_Image.state.idle.carry.droop.standard
                                            , (int)_Image.state.idle.carry.droop.close
                                            , (int)_Image.state.idle.carry.pocket
                                            , (int)_Image.state.idle.carry.slim
                                            , (int)_Image.state.idle.carry.kimono
                                        );
                                    }

                                // Slap bear
                                else if(chr.state.term.standard.Slap_Bear(State))
                                {
                                    // Each call tests one slap-bear id and fills Image_State only
                                    // on a match; the empty bodies are there because the call does
                                    // the work, and a true result ends the chain. A slap-bear
                                    // state that matches none of the four ids keeps its default.
                                    if      (Term__Image__Slap_Bear(ref Image_State, State, chr.state._id.slap_Bear._1._1, Idle
                                            , (int)_Image.state.slap_Bear.standard._1._1
                                            , (int)_Image.state.slap_Bear.close._1._1
                                            , (int)_Image.state.slap_Bear.pocket._1._1
                                            , (int)_Image.state.slap_Bear.slim._1._1 
                                            , (int)_Image.state.slap_Bear.kimono._1._1
                                        )) {}

                                    else if (Term__Image__Slap_Bear(ref Image_State, State, chr.state._id.slap_Bear._1._2, Idle
                                            , (int)_Image.state.slap_Bear.standard._1._2
                                            , (int)_Image.state.slap_Bear.close._1._2
                                            , (int)_Image.state.slap_Bear.pocket._1._2 
                                            , (int)_Image.state.slap_Bear.slim._1._2 
                                            , (int)_Image.state.slap_Bear.kimono._1._2
                                        )) {}

                                    else if (Term__Image__Slap_Bear(ref Image_State, State, chr.state._id.slap_Bear._2._1, Idle
                                            , (int)_Image.state.slap_Bear.standard._2._1
                                            , (int)_Image.state.slap_Bear.close._2._1
                                            , (int)_Image.state.slap_Bear.pocket._2._1
                                            , (int)_Image.state.slap_Bear.slim._2._1 
                                            , (int)_Image.state.slap_Bear.kimono._2._1
                                        )) {}

                                    else if (Term__Image__Slap_Bear(ref Image_State, State, chr.state._id.slap_Bear._2._2, Idle
                                            , (int)_Image.state.slap_Bear.standard._2._2
                                            , (int)_Image.state.slap_Bear.close._2._2
                                            , (int)_Image.state.slap_Bear.pocket._2._2
                                            , (int)_Image.state.slap_Bear.slim._2._2 
                                            , (int)_Image.state.slap_Bear.kimono._2._2
                                        )) {}
                                }

                                // Squat_Static
                                else if (chr.state.term.standard.Squat__Static(State))
                                {
                                    // Open
                                    if(mag.dressing.handheld.term.Umberlla__Open(Handheld_Id)) 
                                    {
                                        // Only an open umbrella changes the squat image; otherwise
                                        // the squat state's default stays.
                                        Set(ref Image_State, (int)_Image.state.squat.umberlla);
                                    }
                                }

                                // Run
                                else if (State == chr.state._id.run.standard)
                                {
                                    // Open
                                    if(mag.dressing.handheld.term.Umberlla__Open(Handheld_Id)) 
                                    {
                                        // Run with an open umbrella takes the first entry of the
                                        // umbrella run images; otherwise the default stays.
                                        Set(ref Image_State, (int)_Image.state.run.umberlla[0]);
                                    }
                                }

                                // Term__Slide
                                else if(chr.state.term.standard.Slide(State))
                                {
                                    // Open
                                    if(mag.dressing.handheld.term.Umberlla__Open(Handheld_Id)) 
                                    {
                                        // Slide follows the same rule as squat: umbrella image
                                        // when open, default otherwise.
                                        Set(ref Image_State, (int)_Image.state.slide.umberlla);
                                    }
                                }

                                // Fly
                                else if(State == chr.state._id.fly.standard) 
                                {
                                    // Open
                                    if(mag.dressing.handheld.term.Umberlla__Open(Handheld_Id)) 
                                    {
                                        // With an open umbrella a pocket idle body gets the pocket
                                        // umbrella flight image and every other idle the standard
                                        // one.
                                        if(Idle == _Dressing._body.idle.pocket) Set(ref Image_State, (int)_Image.state.fly.umberlla.pocket);
                                        else                                    Set(ref Image_State, (int)_Image.state.fly.umberlla.standard);
                                    }
                                    
                                    // Close
                                    else
                                    {
                                        // Without an open umbrella only pocket idle bodies differ
                                        // from the default; they take fly.pocket.
                                        if(Idle == _Dressing._body.idle.pocket) Set(ref Image_State, (int)_Image.state.fly.pocket);
                                    }
                                }

                                // Carry
                                else if (State == chr.state._id.fly.carry)
                                {
                                    // Carrying in flight has only a pocket variant; every other
                                    // idle pose keeps the default.
                                    if(Idle == _Dressing._body.idle.pocket) Set(ref Image_State, (int)_Image.state.fly.carry.pocket);
                                }

                                // Throw_Charge
                                else if (State == chr.state._id.fly.throw_Charge)
                                {
                                    // Throw charge in flight likewise has only a pocket variant.
                                    if(Idle == _Dressing._body.idle.pocket) Set(ref Image_State, (int)_Image.state.fly.throw_Charge.pocket);
                                }

                                // Action_Standard
                                else if(chr.state.term.standard.action.Action__Standard(State))
                                {
                                    // Only step 0 is chosen here; Character__Image__Step.Action
                                    // gives later steps with the same pocket, kimono and standard
                                    // split. Other idle poses keep the default.
                                    if      (Idle == _Dressing._body.idle.pocket) Set(ref Image_State, (int)_Image.state.action.standard.pocket[0]);
                                    else if (Idle == _Dressing._body.idle.kimono) Set(ref Image_State, (int)_Image.state.action.standard.kimono[0]);
                                }

                                // Action_Carry
                                else if(chr.state.term.standard.action.Action__Carry(State))
                                {
                                    // Action carry has single images, not step arrays, for pocket
                                    // and kimono; other poses keep the default.
                                    if      (Idle == _Dressing._body.idle.pocket) Set(ref Image_State, (int)_Image.state.action.carry.pocket);
                                    else if (Idle == _Dressing._body.idle.kimono) Set(ref Image_State, (int)_Image.state.action.carry.kimono);
                                }

                                // Air_Kiss__Image__Ready
                                else if(chr.state.term.standard.action.Air_Kiss__Ready(State)) 
                                {
                                    // The air kiss ready, action and combo branches each map all
                                    // six idle poses through Image__Idle, which falls back to the
                                    // standard image for an unknown idle.
                                    Image__Idle(ref Image_State, Idle
                                        , (int)_Image.state.air_Kiss.standard.ready
                                        , (int)_Image.state.air_Kiss.droop.standard.ready
                                        , (int)_Image.state.air_Kiss.droop.close.ready
                                        , (int)_Image.state.air_Kiss.pocket.ready
                                        , (int)_Image.state.air_Kiss.slim.ready
                                        , (int)_Image.state.air_Kiss.kimono.ready
                                    );
                                }

                                // Air_Kiss__Image__Action
                                else if(chr.state.term.standard.action.Air_Kiss__Image__Action(State))
                                {
                                    // Same six-pose mapping as ready, using the action images.
                                    Image__Idle(ref Image_State, Idle
                                        , (int)_Image.state.air_Kiss.standard.action
                                        , (int)_Image.state.air_Kiss.droop.standard.action
                                        , (int)_Image.state.air_Kiss.droop.close.action
                                        , (int)_Image.state.air_Kiss.pocket.action
                                        , (int)_Image.state.air_Kiss.slim.action
                                        , (int)_Image.state.air_Kiss.kimono.action
                                    );
                                }

                                // Air_kiss__Combo
                                else if(chr.state.term.standard.action.Air_Kiss__Combo(State))
                                {
                                    // Same six-pose mapping again, using the combo images.
                                    Image__Idle(ref Image_State, Idle
                                        , (int)_Image.state.air_Kiss.standard.combo 
                                        , (int)_Image.state.air_Kiss.droop.standard.combo 
                                        , (int)_Image.state.air_Kiss.droop.close.combo 
                                        , (int)_Image.state.air_Kiss.pocket.combo
                                        , (int)_Image.state.air_Kiss.slim.combo 
                                        , (int)_Image.state.air_Kiss.kimono.combo
                                    );
                                }

                                // Hand_In_Hand__Greet
                                else if(chr.state.term.standard.action.Hand_In_Hand__Greet(State))
                                {
                                    // Greet has three outcomes: the pocket image, one shared droop
                                    // image for droop standard, droop close, slim and kimono, and
                                    // the standard image for the standard idle or any other value.
                                    if      (Idle == _Dressing._body.idle.pocket) Set(ref Image_State, (int)_Image.state.hand_In_Hand.greet.pocket);
                                    else if (   Idle == _Dressing._body.idle.droop.standard 
                                        ||  Idle == _Dressing._body.idle.droop.close
                                        ||  Idle == _Dressing._body.idle.slim
                                        ||  Idle == _Dressing._body.idle.kimono
                                    ) Set(ref Image_State, (int)_Image.state.hand_In_Hand.greet.droop);
                                    else                                  Set(ref Image_State, (int)_Image.state.hand_In_Hand.greet.standard);
                                }

                                // Hand_In_Hand__Idle
                                else if (chr.state.term.standard.action.Hand_In_Hand__Idle(State) || chr.state.term.standard.action.Hand_In_Hand__Shake(State))
                                {
                                    // Arm
                                    {
                                        // Front
                                        if(chr.state.term.standard.action.Hand_In_Hand__Chain_Arm__Right(State))
                                        {
                                            // A state chained on the right arm takes the front
                                            // image set and one on the left arm the back set;
                                            // because right is tested first, a state that passes
                                            // both tests gets front.
                                            Image__Idle(ref Image_State, Idle
                                                , (int)_Image.state.hand_In_Hand.front.idle.standard
                                                , (int)_Image.state.hand_In_Hand.front.idle.droop.standard
                                                , (int)_Image.state.hand_In_Hand.front.idle.droop.close
                                                , (int)_Image.state.hand_In_Hand.front.idle.pocket
                                                , (int)_Image.state.hand_In_Hand.front.idle.slim
                                                , (int)_Image.state.hand_In_Hand.front.idle.kimono
                                            );
                                        }

                                        // Back
                                        else if(chr.state.term.standard.action.Hand_In_Hand__Chain_Arm__Left(State))
                                        {
                                            // A state chained on neither arm falls to the middle
                                            // images, where only droop close and slim bodies take
                                            // the close image and all others the standard one.
                                            Image__Idle(ref Image_State, Idle
                                                , (int)_Image.state.hand_In_Hand.back.idle.standard
                                                , (int)_Image.state.hand_In_Hand.back.idle.droop.standard
                                                , (int)_Image.state.hand_In_Hand.back.idle.droop.close
                                                , (int)_Image.state.hand_In_Hand.back.idle.pocket
                                                , (int)_Image.state.hand_In_Hand.back.idle.slim
                                                , (int)_Image.state.hand_In_Hand.back.idle.kimono
                                            );
                                        }

                                        // Middle
                                        else 
                                        {
                                            // Term__Close
                                            if  (   Idle == _Dressing._body.idle.droop.close
                                                ||  Idle == _Dressing._body.idle.slim
                                            ) Set(ref Image_State, (int)_Image.state.hand_In_Hand.middle.idle.close);
                                            else Set(ref Image_State, (int)_Image.state.hand_In_Hand.middle.idle.standard);
                                        }
                                    }
                                }
                                
                                // Hand_In_Hand__Back__Greet
                                else if(chr.state.term.standard.action.Hand_In_Hand__Back__Greet(State))
                                {
                                    // Term__Close
                                    if  (   Idle == _Dressing._body.idle.droop.close
                                        ||  Idle == _Dressing._body.idle.slim
                                    ) Set(ref Image_State, (int)_Image.state.hand_In_Hand.back.greet.close);
                                    else Set(ref Image_State, (int)_Image.state.hand_In_Hand.back.greet.standard);
                                }

                                // Hand_In_Hand__Fly
                                else if(chr.state.term.standard.action.Hand_In_Hand__Fly(State))
                                {
                                    // Front
                                    if        (chr.state.term.standard.action.Hand_In_Hand__Chain_Arm__Right(State)) 
                                    {
                                        // Hand-in-hand flight has only pocket and standard images,
                                        // chosen by Image__Fly; a flight state chained on neither
                                        // arm keeps its default.
                                        Image__Fly(ref Image_State, Idle
                                            , (int)_Image.state.hand_In_Hand.front.fly.standard
                                            , (int)_Image.state.hand_In_Hand.front.fly.pocket
                                        );
                                    }
                                    
                                    // Back
                                    else if (chr.state.term.standard.action.Hand_In_Hand__Chain_Arm__Left(State))  
                                    {
                                        Image__Fly(ref Image_State, Idle
                                            , (int)_Image.state.hand_In_Hand.back.fly.standard
                                            , (int)_Image.state.hand_In_Hand.back.fly.pocket
                                        );
                                    }
                                }

                                // Clapping
                                else if(chr.state.term.standard.action.Clapping(State))
                                {
                                    // Term indexes the clapping image arrays: 0 for the action
                                    // states, a value from Last over the standard array's length
                                    // for the end state, and 0 for any other clapping state.
                                    int Term = 0;

                                    // Term__Action
                                    if      (chr.state.term.standard.action.Clapping__Action(State))
                                    {
                                        Set(ref Term, 0);
                                    }

                                    // Term__End
                                    else    if(State == mag.character.state._id.clapping.end) 
                                    {
                                        // The end index comes from the standard array's length but
                                        // also indexes the close array below, so the close array
                                        // must have at least as many entries.
                                        Set(ref Term, Last(_Image.state.clapping.standard.Length));
                                    }

                                    // Term__Leg__Close
                                    if          (image.Term__Body_Idle__Leg_Close(Body_Id)) 
                                    {
                                        // Leg closure here is decided from the body id through
                                        // Character__Image, not from the idle pose used by most
                                        // other branches.
                                        Set(ref Image_State, (int)_Image.state.clapping.close[Term]); 
                                    }
                                    
                                    // Term__Leg__Standard
                                    else        Set(ref Image_State, (int)_Image.state.clapping.standard[Term]);
                                }

                                // Rock_Paper_Scissors
                                    else if(chr.state.term.standard.action.Rock_Paper_Scissors(State))
                                    {
                                        // Term__Pocket
                                        if          (Idle == _Dressing._body.idle.pocket)   
                                        {
                                            // Pocket bodies pass their own ready, rock, paper and
                                            // scissors images; the helper maps the standard
                                            // default onto these by position.
                                            Image__Rock_Paper_Scissors(ref Image_State, State
                                                , (int[])_Image.state.rock_Paper_Scissors.pocket.ready
                                                , (int)_Image.state.rock_Paper_Scissors.pocket.rock
                                                , (int)_Image.state.rock_Paper_Scissors.pocket.paper
                                                , (int)_Image.state.rock_Paper_Scissors.pocket.scissors
                                            );
                                        }
                                        
                                        // Kimono
                                        else if     (Idle == _Dressing._body.idle.kimono)   
                                        {
                                            // Kimono bodies pass the kimono set in the same way.
                                            Image__Rock_Paper_Scissors(ref Image_State, State
                                                , (int[])_Image.state.rock_Paper_Scissors.kimono.ready
                                                , (int)_Image.state.rock_Paper_Scissors.kimono.rock
                                                , (int)_Image.state.rock_Paper_Scissors.kimono.paper 
                                                , (int)_Image.state.rock_Paper_Scissors.kimono.scissors
                                            );
                                        }
                                        
                                        // Standard
                                        else                                                
                                        {
                                            // Every other idle, droop and slim included, passes
                                            // the standard set, which the helper maps onto itself,
                                            // so the default is kept.
                                            Image__Rock_Paper_Scissors(ref Image_State, State
                                                , (int[])_Image.state.rock_Paper_Scissors.standard.ready
                                                , (int)_Image.state.rock_Paper_Scissors.standard.rock 
                                                , (int)_Image.state.rock_Paper_Scissors.standard.paper
                                                , (int)_Image.state.rock_Paper_Scissors.standard.scissors
                                            );
                                        }
                                    }

                                // Term__Fart
                                else if     (chr.state.term.standard.action.Fart__Ready(State)) 
                                {
                                    // Fart ready and fart action use Image__Fart, which gives
                                    // droop close and slim bodies the close image and all others
                                    // the standard one.
                                    Image__Fart(ref Image_State, Idle, (int)_Image.state.fart.standard.ready, (int)_Image.state.fart.close.ready);
                                }

                                // Term__Fart__Action
                                else if     (chr.state.term.standard.action.Fart__Action(State)) 
                                {
                                    // Same close-or-standard rule as fart ready, using the action
                                    // images.
                                    Image__Fart(ref Image_State, Idle, (int)_Image.state.fart.standard.action, (int)_Image.state.fart.close.action);
                                }

                                // Smell_Flower
                                    else if(chr.state.term.standard.action.Smell_Flower(State)) 
                                    {
                                        // Smell flower has only standard, close and pocket images:
                                        // droop standard shares the standard image, while droop
                                        // close, slim and kimono all use close.
                                        Image__Idle(ref Image_State, Idle
                                            , (int)_Image.state.smell_Flower.standard
                                            , (int)_Image.state.smell_Flower.standard
                                            , (int)_Image.state.smell_Flower.close
                                            , (int)_Image.state.smell_Flower.pocket
                                            , (int)_Image.state.smell_Flower.close
                                            , (int)_Image.state.smell_Flower.close
                                        );
                                    }

                                // Term__Drink
                                else if(chr.state.term.standard.action.Drink__Ready(State))
                                {
                                    // Drink ready and drink action give each of the six idle poses
                                    // its own image through Image__Idle.
                                    Image__Idle(ref Image_State, Idle
                                        , (int)_Image.state.drink.standard.ready.standard
                                        , (int)_Image.state.drink.standard.ready.droop.standard
                                        , (int)_Image.state.drink.standard.ready.droop.close
                                        , (int)_Image.state.drink.standard.ready.pocket
                                        , (int)_Image.state.drink.standard.ready.slim
                                        , (int)_Image.state.drink.standard.ready.kimono
                                    ); 
                                }

                                // Action
                                else if(chr.state.term.standard.action.Drink__Action(State))
                                {
                                    // Same six-pose mapping as drink ready, using the action
                                    // images.
                                    Image__Idle(ref Image_State, Idle
                                        , (int)_Image.state.drink.standard.action.standard
                                        , (int)_Image.state.drink.standard.action.droop.standard
                                        , (int)_Image.state.drink.standard.action.droop.close 
                                        , (int)_Image.state.drink.standard.action.pocket
                                        , (int)_Image.state.drink.standard.action.slim 
                                        , (int)_Image.state.drink.standard.action.kimono
                                    );
                                }

                                // Term__Clink
                                else if(chr.state.term.standard.action.Clink__Ready(State)) 
                                {
                                    // Clink ready maps the six poses in the same way.
                                    Image__Idle(ref Image_State, Idle
                                        , (int)_Image.state.drink.clink.ready.standard
                                        , (int)_Image.state.drink.clink.ready.droop.standard
                                        , (int)_Image.state.drink.clink.ready.droop.close
                                        , (int)_Image.state.drink.clink.ready.pocket
                                        , (int)_Image.state.drink.clink.ready.slim 
                                        , (int)_Image.state.drink.clink.ready.kimono 
                                    );
                                }

                                // Action
                                else if(chr.state.term.standard.action.Clink__Action(State))
                                {
                                    // Clink action passes index 0 of each array, so only the first
                                    // step is chosen here; Character__Image__Step.Clink__Action
                                    // returns later steps.
                                    Image__Idle(ref Image_State, Idle
                                        , (int)_Image.state.drink.clink.action.standard[0]
                                        , (int)_Image.state.drink.clink.action.droop.standard[0]
                                        , (int)_Image.state.drink.clink.action.droop.close[0]
                                        , (int)_Image.state.drink.clink.action.pocket[0]
                                        , (int)_Image.state.drink.clink.action.slim[0]
                                        , (int)_Image.state.drink.clink.action.kimono[0]
                                    );
                                }

                                // Term__Umberlla_Up
                                else if(chr.state.term.standard.action.Umberlla__Up__Image(State))
                                {
                                    // Umbrella up maps all six poses through Image__Idle.
                                    Image__Idle(ref Image_State, Idle
                                        , (int)_Image.state.umberlla.up.standard
                                        , (int)_Image.state.umberlla.up.droop.standard
                                        , (int)_Image.state.umberlla.up.droop.close
                                        , (int)_Image.state.umberlla.up.pocket
                                        , (int)_Image.state.umberlla.up.slim
                                        , (int)_Image.state.umberlla.up.kimono
                                    );
                                }

                                // Term__Umberlla_Shelter
                                else if(chr.state.term.standard.action.Umberlla__Shelter(State))
                                {
                                    // Shelter has only pocket, kimono and standard images; any
                                    // other idle, droop and slim included, gets standard.
                                    if      (Idle == _Dressing._body.idle.pocket) Set(ref Image_State, (int)_Image.state.umberlla.shelter.pocket);
                                    else if (Idle == _Dressing._body.idle.kimono) Set(ref Image_State, (int)_Image.state.umberlla.shelter.kimono);
                                    else                                          Set(ref Image_State, (int)_Image.state.umberlla.shelter.standard);
                                }

                                // Umberlla__Together__Standard
                                else if(chr.state.term.standard.action.Umberlla__Together__Standard(State))
                                {
                                    // Together-standard gives each of the six poses its own image.
                                    Image__Idle(ref Image_State, Idle
                                        , (int)_Image.state.umberlla.together.standard.standard
                                        , (int)_Image.state.umberlla.together.standard.droop.standard
                                        , (int)_Image.state.umberlla.together.standard.droop.close
                                        , (int)_Image.state.umberlla.together.standard.pocket
                                        , (int)_Image.state.umberlla.together.standard.slim
                                        , (int)_Image.state.umberlla.together.standard.kimono
                                    );
                                }

                                // Umberlla__Together__Down
                                else if(chr.state.term.standard.action.Umberlla__Together__Down(State))
                                {
                                    // Together-down passes the droop close image in the slim slot,
                                    // so slim bodies share it; the other poses keep their own.
                                    Image__Idle(ref Image_State, Idle
                                        , (int)_Image.state.umberlla.together.down.standard
                                        , (int)_Image.state.umberlla.together.down.droop.standard
                                        , (int)_Image.state.umberlla.together.down.droop.close
                                        , (int)_Image.state.umberlla.together.down.pocket
                                        , (int)_Image.state.umberlla.together.down.droop.close
                                        , (int)_Image.state.umberlla.together.down.kimono
                                    );
                                }
                                    
                                // Umberlla_Together__Kiss__Action
                                else if(chr.state.term.standard.action.Umberlla__Together__Kiss__Action(State))
                                {
                                    // Kiss action and kiss end share one pattern: droop standard
                                    // uses the standard image, droop close and slim use the close
                                    // image, while pocket and kimono keep their own.
                                    Image__Idle(ref Image_State, Idle
                                        , (int)_Image.state.umberlla.together.kiss.standard.action
                                        , (int)_Image.state.umberlla.together.kiss.standard.action
                                        , (int)_Image.state.umberlla.together.kiss.close.action
                                        , (int)_Image.state.umberlla.together.kiss.pocket.action
                                        , (int)_Image.state.umberlla.together.kiss.close.action
                                        , (int)_Image.state.umberlla.together.kiss.kimono.action
                                    );
                                }

                                // Umberlla__Together__Kiss__End
                                else if(chr.state.term.standard.action.Umberlla__Together__Kiss__End(State))
                                {
                                    // Same pattern as kiss action, using the end images.
                                    Image__Idle(ref Image_State, Idle
                                        , (int)_Image.state.umberlla.together.kiss.standard.end
                                        , (int)_Image.state.umberlla.together.kiss.standard.end
                                        , (int)_Image.state.umberlla.together.kiss.close.end
                                        , (int)_Image.state.umberlla.together.kiss.pocket.end
                                        , (int)_Image.state.umberlla.together.kiss.close.end
                                        , (int)_Image.state.umberlla.together.kiss.kimono.end
                                    );
                                }

                                // Whistle
                                else if(chr.state.term.standard.action.Whistle(State))
                                {
                                    // Ready
                                    if(chr.state.term.standard.action.Whistle__Ready(State))
                                    {
                                        // Leg
                                        {
                                            // Close
                                            if(image.Term__Body_Idle__Leg_Close(Body_Id)) Set(ref Image_State, (int)_Image.state.whistle.close.ready);
                                            
                                            // Standard
                                            else Set(ref Image_State, (int)_Image.state.whistle.standard.ready);
                                        }
                                    }

                                    // Action_And_End
                                    else if(chr.state.term.standard.action.Whistle__Action_And_End(State))
                                    {
                                        // Term__Leg
                                        {
                                            // Close
                                            if(image.Term__Body_Idle__Leg_Close(Body_Id)) Set(ref Image_State, (int)_Image.state.whistle.close.action);
                                        
                                            // Standard
                                            else Set(ref Image_State, (int)_Image.state.whistle.standard.action);
                                        }
                                    }
                                }
                            }
                        }

                    // Special
                        else if(chr.state.term.Special(State)) 
                        {
                            // Sit
                                // Term__Idle
                                if  (   chr.state.term.special.sit_Side.Idle__Static(State) 
                                    || chr.state.term.special.Defecate__Side__Static(State)
                                )
                                {
                                    // Sitting sideways, static or defecating, changes only when an
                                    // umbrella is open; otherwise the default stays.
                                    if(mag.dressing.handheld.term.Umberlla__Open(Handheld_Id)) Set(ref Image_State, (int)_Image.state.sit.side.umberlla);
                                }

                                // Term__Idle
                                else if (   chr.state.term.special.sit_Front.Idle__Static(State)
                                        ||  chr.state.term.special.Defecate__Front__Static(State)
                                ) {
                                    // Sitting facing front follows the same open-umbrella rule
                                    // with its own image.
                                    if(mag.dressing.handheld.term.Umberlla__Open(Handheld_Id)) Set(ref Image_State, (int)_Image.state.sit.front.umberlla);
                                }

                            // Kneel
                            else if(chr.state.term.special.kneel.Idle__Static(State))
                            {
                                // Kneeling idle also changes only when an umbrella is open.
                                if(mag.dressing.handheld.term.Umberlla__Open(Handheld_Id)) Set(ref Image_State, (int)_Image.state.kneel.umberlla);
                            }

                            // Trumpet
                            else if(chr.state.term.special.Trumpet(State))
                            {
                                // Trumpet picks trumpet.close for droop close and slim bodies and
                                // trumpet.standard for the rest; these are the two image states
                                // whose arm and leg depths Character__Image__Special__Handheld
                                // sets up.
                                Image__Idle(ref Image_State, Idle
                                    , (int)_Image.state.trumpet.standard
                                    , (int)_Image.state.trumpet.standard
                                    , (int)_Image.state.trumpet.close
                                    , (int)_Image.state.trumpet.standard
                                    , (int)_Image.state.trumpet.close
                                    , (int)_Image.state.trumpet.standard
                                );
                            }
                        }

                        // Every path ends here; branches whose inner test failed leave the default
                        // read from chr._states.
                        return Image_State;
                    }

                #endregion

                #region Function

                
                    // Idle
                    private void Image__Idle(ref int Image_State, int Idle, int Standard, int Droop_Standard, int Droop_Close, int Pocket, int Slim, int Kimono)
                    {
                        // Maps the body's idle pose to one of six images, and an idle matching
                        // none of them falls back to Standard. Callers reuse one image for several
                        // poses by passing it twice; Trumpet, for example, passes trumpet.close as
                        // both Droop_Close and Slim.
                        if      (Idle == _Dressing._body.idle.standard)         { Set(ref Image_State, Standard);       }
                        else if (Idle == _Dressing._body.idle.droop.standard)   { Set(ref Image_State, Droop_Standard); }
                        else if (Idle == _Dressing._body.idle.droop.close)      { Set(ref Image_State, Droop_Close);    }
                        else if (Idle == _Dressing._body.idle.pocket)           { Set(ref Image_State, Pocket);         }
                        else if (Idle == _Dressing._body.idle.slim)             { Set(ref Image_State, Slim);           }
                        else if (Idle == _Dressing._body.idle.kimono)           { Set(ref Image_State, Kimono);         }
                        else                                                    { Set(ref Image_State, Standard);       }
                    }

                    // Fly
                    private void Image__Fly(ref int Image_State, int Idle, int Standard, int Pocket)
                    {
                        // Only pocket gets its own flight image; every other idle, droop and
                        // kimono included, uses Standard.
                        if(Idle == _Dressing._body.idle.pocket) Set(ref Image_State, Pocket);
                        else                                    Set(ref Image_State, Standard);
                    }

                    // Term__Image__Slap_Bear
                    private bool Term__Image__Slap_Bear(ref int Image_State, int State, int State_Slap_Bear, int Idle, int Standard, int Close, int Pocket, int Slim, int Kimono)
                    {
                        // When State is not the id being tested, Image_State is left alone and
                        // false lets the caller's else-if chain move on.
                        if(State == State_Slap_Bear)
                        {
                            // Image__Idle
                            Image__Idle(ref Image_State, Idle
                                , Standard
                                , Standard
                                , Close
                                , Pocket
                                , Slim
                                , Kimono
                            );

                            // On a match Standard also fills the droop standard slot and Close the
                            // droop close slot, so five images cover all six poses.
                            return true;
                        }

                        return false;
                    }

                    // Rock_Paper_Scissors
                        private void Image__Rock_Paper_Scissors(ref int Image_State, int State, int[] Ready, int Rock, int Paper, int Scissors)
                        {
                            // Each ready image of the standard set is compared with the state's
                            // default image (the value Image started from), and a match at index i
                            // writes Ready[i] from the chosen set; for example, a default equal to
                            // standard.ready[2] on a pocket body gives pocket.ready[2]. The loop
                            // runs over the standard array's length, so Ready must be at least
                            // that long, and it does not stop at a match, so if two entries match
                            // the last one wins.
                            for(int i = 0; i < _Image.state.rock_Paper_Scissors.standard.ready.Length; i++) 
                            {
                                if(chr._states[State].image_State == _Image.state.rock_Paper_Scissors.standard.ready[i]) Set(ref Image_State, (int)Ready[i]);
                            }
                            
                            // Rock, paper and scissors work the same way against the standard
                            // set's single images; a default that matches no standard image leaves
                            // Image_State as the caller passed it.
                            if      (chr._states[State].image_State == _Image.state.rock_Paper_Scissors.standard.rock)     Set(ref Image_State, (int)Rock);
                            else if (chr._states[State].image_State == _Image.state.rock_Paper_Scissors.standard.paper)    Set(ref Image_State, (int)Paper);
                            else if (chr._states[State].image_State == _Image.state.rock_Paper_Scissors.standard.scissors) Set(ref Image_State, (int)Scissors);
                        }

                    // Fart
                    void Image__Fart(ref int Image_State, int Idle, int Standard, int Close)
                    {
                        // Droop close and slim count as closed here; standard, droop standard,
                        // pocket, kimono and any unknown idle take Standard.
                        if  (   Idle == _Dressing._body.idle.droop.close
                            ||  Idle == _Dressing._body.idle.slim
                        ) {
                            Set(ref Image_State, Close);
                        }

                        else 
                        {
                            Set(ref Image_State, Standard);
                        }
                    }

                #endregion
}
