/*
 * Decides, once per call of _Update, which stair or climb state the player enters next. It bases
 * that on the current state and on this frame's key, orientation and touch input. _Update runs a
 * fixed chain of checks against ply.state and stops at the first one that returns, so earlier
 * checks take priority over later ones. The private Term methods answer yes/no questions for that
 * chain: whether a climb move combo is being held, and whether a touch starts or continues a climb
 * slash or gun shot. The touch helpers each scan the touch indices for a start position in world
 * space and test it against the player's position, facing and equipped handheld action.
 */
using UnityEngine;

public class Player__Input__Standard__Interact : MyBehaviour{
	/// <summary>
	/// Shared references: mag supplies state ids, state-term predicates and raw input flags, ply
	/// holds the current state and physics, and state receives every transition; the other fields
	/// supply sub-checks for input, air and action.
	/// </summary>
	public Manager mag;
	public Player__Manager ply;
	public Player__State state;
	public Player__Input input;
	public Player__Input__Standard standard;
	public Player__Input__Standard__Ground ground;
	public Player__Input__Standard__Air air;
	public Player__Input__Standard__Action action;
//FunctionDefinition
	public void _Update(){
        //Interact.Stair
        if(mag.character.state.term.standard.Stair(ply.state) && input.Term__Vertical__Null()){
            // On stairs with no vertical input, a held direction leaves the stair for a standard
            // ground run before jump, ground action or touch are tried; if none of the four
            // applies, control falls through to the checks below.
            if(input.Term__Direction__Keep()){
                state.standard.ground.dynamic.Run__Standard();
                return;
            }                

            //Jump
            if(air.Term_Input_Jump()){
                state.standard.air.Jump(
                    ply.__state._jump.from.jump,
                    true
                );
                return;
            }      
            
            // Here only the result of Term__To__Action__Ground and Term__Touch__Common matters;
            // when either is true this method makes no transition of its own and just stops
            // further checks.
            if(action.Term__To__Action__Ground()){
                return;
            }  

            //Toutch.Common
            if(ground.Term__Touch__Common()){
                return;
            }       
        }
        //Interact.Stair.Move.Up
        if(mag.character.state.term.standard.Stair__Up__Move(ply.state) && input.Term__Vertical__Null()){           
            // Releasing vertical input while moving up goes to the up-idle state, passing true
            // when coming from walk and false when coming from run; any other moving-up state
            // returns with no change.
            if(ply.state == mag.character.state._id.stair.up.walk){
                state.standard.interact.Stair__Up__Idle(true);
            }
            else if(ply.state == mag.character.state._id.stair.up.run){
                state.standard.interact.Stair__Up__Idle(false);
            }
            return;
        }
        //Interact.Stair.Move.Down
        if(mag.character.state.term.standard.Stair__Down__Move(ply.state) && input.Term__Vertical__Null()){           
            // Mirror of the stair-up case: walk passes true, run passes false, and any other
            // moving-down state returns unchanged.
            if(ply.state == mag.character.state._id.stair.down.walk){
                state.standard.interact.Stair__Down__Idle(true);
            }
            else if(ply.state == mag.character.state._id.stair.down.run){
                state.standard.interact.Stair__Down__Idle(false);
            }
            return;
        }
            

        //Interact.Climb.Idle.Move
        if(ply.state == mag.character.state._id.climb.idle && input.Term__Orientation__Keep()){
            // From climb idle with a held orientation, Term_Climb_Combo picks the fast climb when
            // the combo timer is still running and the same direction is held, otherwise the
            // standard climb move.
            if(Term_Climb_Combo()){
                state.standard.interact.Climb__Move__Fast();
            }
            else{
                state.standard.interact.Climb__Move__Standard();
            }
            return;
        }     
        //Interact.Climb.Move.Idle
        if(mag.character.state.term.standard.Climb__Move(ply.state) && input.Term__Orientation__Null()){
            state.standard.interact.Climb__Idle();
            return;
        }
           

        //Interact.Climb.normal
        if(ply.state == mag.character.state._id.climb.idle || mag.character.state.term.standard.Climb__Move(ply.state)){
            //Action
            if(mag.input.action.start){
                // Action on the climb picks by the equipped handheld action in a fixed order
                // (bubble, slash, then gun shot) and falls back to the plain climb action when
                // none matches.
                if(ply.Term__Handheld__Action(_Dressing._handheld._action.blow_Bubble)){
                    state.standard.interact.Climb__Blow_Bubble__Ready();
                    return;
                }
                if(ply.Term__Handheld__Action(_Dressing._handheld._action.slash)){
                    state.standard.interact.Climb__Slash__Action(ply.phy.direction);
                    return;
                }
                if(ply.Term__Handheld__Action(_Dressing._handheld._action.gun_Shoot)){
                    state.standard.interact.Climb__Gun_Shoot__Shoot(ply.phy.direction);
                    return;
                }
                state.standard.interact.Climb__Action();
                return;
            }

            //Jump
            if(air.Term_Input_Jump()){
                // Jump and touch are only tried when action was not started this frame; if neither
                // applies, control falls through to the checks below.
                state.standard.air.Jump(
                    ply.__state._jump.from.jump,
                    true
                );
                return;
            }

            //Toutch.Climb
            if(Term__Touch__Climb()){
                return;
            } 
        }

        //Interact.Climb.Blow_Bubble.Idle
        if(ply.state == mag.character.state._id.climb.blow_Bubble.idle.action || ply.state == mag.character.state._id.climb.blow_Bubble.idle.end){
            // Bubble idle states (action or end) drop back to climb idle once action is no longer
            // held; while it is still held, the move checks below decide.
            if(!mag.input.action.keep){
                state.standard.interact.Climb__Idle();
                return;
            }
        }
        //Interact.Climb.Blow_Bubble.Idle.Move
        if(ply.state == mag.character.state._id.climb.blow_Bubble.idle.action && input.Term__Orientation__Keep()){                  
            state.standard.interact.Climb__Blow_Bubble__Move__Action();
            return;
        }        
        // The end phase resumes the normal climb move rather than a bubble move.
        if(ply.state == mag.character.state._id.climb.blow_Bubble.idle.end && input.Term__Orientation__Keep()){                
            state.standard.interact.Climb__Move__Standard();
            return;
        }     
        //Interact.Climb.Blow_Bubble.Move.Idle
        if(ply.state == mag.character.state._id.climb.blow_Bubble.move.action && input.Term__Orientation__Null()){            
            state.standard.interact.Climb__Blow_Bubble__Idle__Action(true);
            return;
        }
         //Interact.Climb.Blow_Bubble.Move.End
        if(mag.character.state.term.standard.Climb__Blow_Bubble__Move(ply.state) && !mag.input.action.keep){
            state.standard.interact.Climb__Move__Standard();
            return;
        }


        //Interact.Climb.Slash                
        if(ply.state == mag.character.state._id.climb.slash.action){
            if(mag.input.action.start){
                // During a slash the combo is only recorded, not switched to: a key press stores
                // the current facing as the combo direction, and a touch hit checked afterwards
                // can overwrite it with the touch-derived direction. There is no return here, so
                // the gun-shot checks below still run.
                True(ref ply.__state._slash.combo);
                Set(ref ply.__state._slash.combo_Direction, ply.phy.direction);
            }
            if(Term__Touch__Climb__Slash__Continue()){
                True(ref ply.__state._slash.combo);
            }
        }        
        if(ply.state == mag.character.state._id.climb.slash.end){
            if(mag.input.action.start){
                // In the slash end state, either a key press or a continuing touch starts the next
                // slash in the direction returned by Slash__End__Direction.
                state.standard.interact.Climb__Slash__Action(state.common.Slash__End__Direction());
                return;
            }
            if(Term__Touch__Climb__Slash__Continue()){
                state.standard.interact.Climb__Slash__Action(state.common.Slash__End__Direction());
                return;
            }
        }


        //Interact.Climb.Gun_Shoot.Shoot
        if(mag.character.state.term.standard.Climb__Gun_Shoot__Shoot(ply.state)){
            if(mag.input.action.start){
                // Same combo recording as the slash, for gun shots;
                // Term__Touch__Climb__Gun_Shoot__Continue_ runs second and may overwrite the
                // direction set from the key.
                True(ref ply.__state._gun_Shoot.combo);
                Set(ref ply.__state._gun_Shoot.combo_Direction, ply.phy.direction);
            }
            if(Term__Touch__Climb__Gun_Shoot__Continue()){
                True(ref ply.__state._gun_Shoot.combo);
            }
        }
        //Interact.Climb.Gun_Shoot.End 
        if(mag.character.state.term.standard.Climb__Gun_Shoot__End(ply.state)){
            if(mag.input.action.start){
                // Either a key press or a continuing touch fires the next shot in the direction
                // returned by Gun_Shoot__End__Direction.
                state.standard.interact.Climb__Gun_Shoot__Shoot(state.common.Gun_Shoot__End__Direction());
                return;
            }
            if(Term__Touch__Climb__Gun_Shoot__Continue()){
                state.standard.interact.Climb__Gun_Shoot__Shoot(state.common.Gun_Shoot__End__Direction());
                return;
            }
        }

    }

//Term
    private bool Term_Climb_Combo(){
        // True only while the climb combo timer is above zero and the key for the stored combo
        // direction is still held. For example, timer 0.1 with stored direction left and left held
        // gives true, while timer 0 gives false whatever is held. A stored direction matching none
        // of the four also gives false.
        if(input.move_Combo.climb.timer > 0){
            if(input.move_Combo.climb.direction == mag.character.state.standard.interact._climb.direction.up){
                if(mag.input._up.keep){
                    return true;
                }
            }
            else if(input.move_Combo.climb.direction == mag.character.state.standard.interact._climb.direction.down){
                if(mag.input._down.keep){
                    return true;
                }
            }
            else if(input.move_Combo.climb.direction == mag.character.state.standard.interact._climb.direction.left){
                if(mag.input._left.keep){
                    return true;
                }
            }
            else if(input.move_Combo.climb.direction == mag.character.state.standard.interact._climb.direction.right){
                if(mag.input._right.keep){
                    return true;
                }
            }
        }
       return false; 
    }

    private bool Term__Touch__Climb(){
        // Scans touch indices from 0 up to mag.input._touch.number, and for each index that yields
        // a start position tries a slash first, then a gun shot. The first touch that starts
        // either one ends the scan; with no touches, or none starting, the result is false.
        if(input.Term__Touch()){
            for(int i=0; i<mag.input._touch.number; i++){
                Vector2 Touch_Position_World = Vector2.zero;
                if(input.Term__Touch__Start__Position_World(ref Touch_Position_World, i)){
                    if(Term__Touch__Climb__Slash(Touch_Position_World)){
                        return true;
                    }
                    if(Term__Touch__Climb__Gun_Shoot(Touch_Position_World, i)){
                        return true;
                    }
                }   
            }
        }
        return false;
    }    
    private bool Term__Touch__Climb__Slash(Vector2 Touch_Position_World){
        if(ply.Term__Handheld__Action(_Dressing._handheld._action.slash)){
            // The hit box centre sits position_Offset_X from the player on the side given by
            // facing times touch face, at the collider's middle height. For example, with
            // direction 1 and a face of -1 the product is -1, so the centre is at world.x minus
            // the offset.
            int Touch__Direction__Face = input.Touch__Direction__Face(Touch_Position_World);
            int Input_Touch_Absolute =  ply.phy.direction * Touch__Direction__Face;
            float Input_Touch_Position_Offset_X = ply.phy.position.world.x + input._touch.slash.position_Offset_X * Input_Touch_Absolute;
            float Input_Touch_Position_Offset_Y = ply.phy.position.world.y + ply.phy.collider.middle.y;
            Vector2 Input_Touch_Position_Offset = new Vector2(Input_Touch_Position_Offset_X, Input_Touch_Position_Offset_Y);
            // A touch inside that box is passed to Touch__Direction__Negative with its face value
            // before the slash starts in the player's current facing.
            if(Position_Inside_Range(Touch_Position_World, Input_Touch_Position_Offset, MyExtension.Half(input._touch.slash.range))){
                input.Touch__Direction__Negative(Touch__Direction__Face);
                state.standard.interact.Climb__Slash__Action(ply.phy.direction);
                return true;
            }
        }
        return false;
    }
    private bool Term__Touch__Climb__Gun_Shoot(Vector2 Touch_Position_World, int Input_Touch_Id){
        if(ply.Term__Handheld__Action(_Dressing._handheld._action.gun_Shoot)){
            // Gun shots use no hit box: any touch that Term__Touch__Side accepts starts the shot.
            if(input.Term__Touch__Side(Touch_Position_World, Input_Touch_Id)){
                int Touch__Direction__Face = input.Touch__Direction__Face(Touch_Position_World);
                input.Touch__Direction__Negative(Touch__Direction__Face);
                state.standard.interact.Climb__Gun_Shoot__Shoot(ply.phy.direction);
                return true;
            }
        }
        return false;
    }

    private bool Term__Touch__Climb__Slash__Continue(){  
        // Same scan as Term__Touch__Climb but limited to the slash handheld; it is used while a
        // slash is already running.
        if(ply.Term__Handheld__Action(_Dressing._handheld._action.slash) && input.Term__Touch()){
            for(int i=0; i<mag.input._touch.number; i++){
                Vector2 Touch_Position_World = Vector2.zero;
                if(input.Term__Touch__Start__Position_World(ref Touch_Position_World, i)){
                    if(Term__Touch__Climb__Slash__Continue_(Touch_Position_World, i)){
                        return true;
                    }
                }    
            }
        }
        return false;        
    }    
    private bool Term__Touch__Climb__Slash__Continue_(Vector2 Touch_Position_World, int Input_Touch_Id){        
        if(ply.Term__Handheld__Action(_Dressing._handheld._action.slash)){
            int Touch__Direction__Face = input.Touch__Direction__Face(Touch_Position_World);
            int Input_Touch_Absolute =  ply.phy.direction * Touch__Direction__Face;
            float Input_Touch_Position_Offset_X = ply.phy.position.world.x + input._touch.slash.position_Offset_X * Input_Touch_Absolute;
            float Input_Touch_Position_Offset_Y = ply.phy.position.world.y + ply.phy.collider.middle.y;
            Vector2 Input_Touch_Position_Offset = new Vector2(Input_Touch_Position_Offset_X, Input_Touch_Position_Offset_Y);
            if(Position_Inside_Range(Touch_Position_World, Input_Touch_Position_Offset, MyExtension.Half(input._touch.slash.range))){
                // Unlike Term__Touch__Climb__Slash, a hit here starts nothing; it only stores the
                // touch-derived direction, facing times face, as the combo direction.
                Set(ref ply.__state._slash.combo_Direction, Input_Touch_Absolute);
                return true;
            }     
        }            
        return false;
    }  

    private bool Term__Touch__Climb__Gun_Shoot__Continue(){  
        if(ply.Term__Handheld__Action(_Dressing._handheld._action.gun_Shoot) && input.Term__Touch()){
            for(int i=0; i<mag.input._touch.number; i++){
                Vector2 Touch_Position_World = Vector2.zero;
                if(input.Term__Touch__Start__Position_World(ref Touch_Position_World, i)){
                    if(Term__Touch__Climb__Gun_Shoot__Continue_(Touch_Position_World, i)){
                        return true;
                    }
                }    
            }
        }
        return false;        
    }       
    private bool Term__Touch__Climb__Gun_Shoot__Continue_(Vector2 Touch_Position_World, int Input_Touch_Id){        
        if(ply.Term__Handheld__Action(_Dressing._handheld._action.gun_Shoot)){
             if(input.Term__Touch__Side(Touch_Position_World, Input_Touch_Id)){
                int Touch__Direction__Face = input.Touch__Direction__Face(Touch_Position_World);
                // Stores facing times touch face (e.g. 1 × -1 = -1) as the gun-shot combo
                // direction without firing.
                Set(ref ply.__state._gun_Shoot.combo_Direction, ply.phy.direction * Touch__Direction__Face);
                return true;
             }
        }            
        return false;
    }       
}
