/*
 * Drives one guest's hand-in-hand chain states, where the guest stands at the front, middle or
 * back of a line of linked characters and is tied to its partners by the names stored in
 * guest.__state._hand_In_Hand.user.front and user.back. The entry methods set a state id through
 * state or its ground and air helpers, prepare any arm animation, then attach arms. The matching
 * __Update methods advance animation, sprites or effects and re-attach the arms so the links
 * follow both bodies. Arm and Front__Arm resolve a partner name to the local player or to an entry
 * in mag.guest.guests, and skip the link when neither matches. Front and middle updates also watch
 * positions, and either swap this guest between mirrored front states or turn the back partner
 * around.
 */
using UnityEngine;

public class Guest__State__Standard__Action__Hand__Hand_In_Hand : MyBehaviour
{
	
	/// <summary>
	/// Shared manager through which the player, the guest list and the character state, term and
	/// animation helpers are reached.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// The guest this component animates; its front and back partner names are what the arm links
	/// read.
	/// </summary>
	public Guest__Main guest;
	/// <summary>
	/// State setter for this guest; the entry methods pass it the hand-in-hand state ids.
	/// </summary>
	public Guest__State state;
	/// <summary>
	/// Action helpers used by the Action__ and Jump__Action__ entries to start and advance the
	/// action toggle.
	/// </summary>
	public Guest__State__Common common;

	/// <summary>
	/// Puts the guest in the greet state; Join__Interact and Join__Receive test for this state when
	/// a partner joins.
	/// </summary>
	public void Greet(){
		state._Set (mag.character.state._id.hand_In_Hand.greet);
	}
	/// <summary>
	/// Links a partner behind this guest by storing User as the back name, then moves to the idle
	/// state that matches the current greet. A plain greet becomes Idle__Front__Back and a back
	/// greet becomes Idle__Middle__Standard; in any other state only the name changes.
	/// </summary>
	public void Join__Interact(string User){
		MyBehaviour.Set (ref guest.__state._hand_In_Hand.user.back, User);
		if (mag.character.state.term.standard.action.Hand_In_Hand__Greet (guest.state)) {
			Idle__Front__Back ();
		} else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Greet (guest.state)) {
			Idle__Middle__Standard ();
		};
	}
	/// <summary>
	/// Same link and transition as Join__Interact. It also writes this guest's name as the front
	/// name of the joining guest when Term_Have_Guest finds it, so both sides point at each other,
	/// and then plays the pick sound.
	/// </summary>
	public void Join__Receive(string User){
		MyBehaviour.Set (ref guest.__state._hand_In_Hand.user.back, User);
		if (mag.character.state.term.standard.action.Hand_In_Hand__Greet (guest.state)) {
			Idle__Front__Back ();
		} else if (mag.character.state.term.standard.action.Hand_In_Hand__Back__Greet (guest.state)) {
			Idle__Middle__Standard ();};
		// The index is read only when Term_Have_Guest returns true.
		int Guest_Id=0;
		if (mag.guest.Term_Have_Guest (ref Guest_Id, guest.__state._hand_In_Hand.user.back)) {
			MyBehaviour.Set (ref mag.guest.guests [Guest_Id].__state._hand_In_Hand.user.front, guest.name);
		}
		guest.sound.Play (_Sound._id.se.pick);
	}
	/// <summary>
	/// Ties one arm of this guest (Arm_Self) to one arm of the partner named User (Arm_Other)
	/// through the chain-arm helper, with a vertical offset and a direction sign that defaults to
	/// 1. The player is matched first by network name. Otherwise the name must differ from this
	/// guest's own name and be found in the guest list, or nothing is linked, which keeps a guest
	/// from chaining to itself.
	/// </summary>
	private void Arm(string User,int Arm_Self,int Arm_Other,float Position_Offset_Y,int Arm_Direction=1){
		if (User == mag.player.Network_Name()) {
			mag.character.state.standard.action.Hand_In_Hand__Chain__Arm (ref guest.image, guest.phy, Arm_Self, mag.player.image, mag.player.phy, Arm_Other,Position_Offset_Y,Arm_Direction);
		} else {
			int Guest_Id=0;
			if (User != guest.name && mag.guest.Term_Have_Guest (ref Guest_Id, User)) {
				mag.character.state.standard.action.Hand_In_Hand__Chain__Arm (ref guest.image, guest.phy, Arm_Self, mag.guest.guests[Guest_Id].image, mag.guest.guests[Guest_Id].phy, Arm_Other,Position_Offset_Y,Arm_Direction);
			}
		}
	}
	/// <summary>
	/// Returns which arm of the front partner this guest should hold, derived from that partner's
	/// current state. It falls back to right when User is neither the player nor another guest
	/// found in the list.
	/// </summary>
	private int Front__Arm(string User){
		int Arm = right;
		if (User == mag.player.Network_Name()) {
			Set (ref Arm, mag.character.state.standard.action.Hand_In_Hand__Chain__Front__State__To__Arm (mag.player.state));
		} else {
			int Guest_Id=0;
			if (User != guest.name && mag.guest.Term_Have_Guest (ref Guest_Id, User)) {
				Set (ref Arm, mag.character.state.standard.action.Hand_In_Hand__Chain__Front__State__To__Arm(mag.guest.guests [Guest_Id].state));
			}
		}
		return Arm;
	}
	/// <summary>
	/// Sets the X scale of the front-depth head pivot to left; within this class only the entry
	/// variants ending in __Back call it, after their state is set.
	/// </summary>
	private void Passive__Back__Head(){
		MyBehaviour.ScaleSetX (guest.image.head.head_Pivots [_Image._depth.front], left);
	}
	/// <summary>
	/// Turns this guest toward User: right when User's world x is greater than or equal to this
	/// guest's x, left otherwise, so equal positions face right. Unknown names, or this guest's own
	/// name, leave the direction unchanged. Middle__Update__Direction calls this on the back
	/// partner with this guest's name.
	/// </summary>
	public void Back__Direction(string User){
		if (User == mag.player.Network_Name()) {
			if (mag.player.phy.position.world.x >= guest.phy.position.world.x) {
				guest.Direction (right);
			} else {
				guest.Direction (left);
			}
		} else {
			int Guest_Id=0;
			if (User != guest.name && mag.guest.Term_Have_Guest (ref Guest_Id, User)) {
				if (mag.guest.guests[Guest_Id].phy.position.world.x >= guest.phy.position.world.x) {
					guest.Direction (right);
				} else {
					guest.Direction (left);
				}
			}
		}
	}
	/// <summary>
	/// When Term__Front__Update__Direction__Change reports that the back partner is on the wrong
	/// side, swaps the current front state for its mirrored twin of the same kind. Front-front and
	/// front-back idle, run, standard action, jump and fly trade places; states outside these pairs
	/// are left alone.
	/// </summary>
	private void Front__Update__Direction(){
		if (Term__Front__Update__Direction__Change()) {
			if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Idle (guest.state)) {
				Idle__Front__Back ();
			} else if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Back__Idle (guest.state)) {
				Idle__Front__Front ();
			} else if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Run (guest.state)) {
				Run__Front__Back ();
			} else if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Back__Run (guest.state)) {
				Run__Front__Front ();
			} else if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Action__Standard (guest.state)) {
				Action__Standard__Front__Back ();
			} else if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Back__Action (guest.state)) {
				Action__Standard__Front__Front ();
			} else if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Jump (guest.state)) {
				Jump__Front__Back ();
			} else if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Back__Jump (guest.state)) {
				Jump__Front__Front ();
			} else if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Front__Fly (guest.state)) {
				Fly__Front__Back ();
			} else if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Back__Fly (guest.state)) {
				Fly__Front__Front ();
			};
		}
	}
	/// <summary>
	/// True when the back partner, looked up in the guest list, stands on the side that no longer
	/// fits the current front state for the guest's facing. Example: facing right in a front-back
	/// state at x 5 with the partner at x 3 returns true; facing left, the same test uses less-than
	/// instead. Equal x never returns true, and a name not found in the list returns false.
	/// </summary>
	private bool Term__Front__Update__Direction__Change(){
		int Guest_Id=0;
		if (mag.guest.Term_Have_Guest (ref Guest_Id, guest.__state._hand_In_Hand.user.back)) {
			if (guest.phy.direction == right) {
				if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Back (guest.state) && 
					guest.phy.position.world.x > mag.guest.guests [Guest_Id].phy.position.world.x) {
					return true;
				} else if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Front (guest.state) && 
					guest.phy.position.world.x < mag.guest.guests [Guest_Id].phy.position.world.x) {
					return true;
				};
			} else {
				if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Back (guest.state) && 
					guest.phy.position.world.x < mag.guest.guests [Guest_Id].phy.position.world.x) {
					return true;
				} else if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Front (guest.state) && 
					guest.phy.position.world.x > mag.guest.guests [Guest_Id].phy.position.world.x) {
					return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// True when the partner faces away from this guest. Facing right, the partner must have a
	/// smaller x and face left; facing any other way, the partner must have a larger x and face
	/// right. If the guest faces right but the first test fails, the mirrored test is not tried.
	/// </summary>
	private bool Term__Front__Update__Guest__Direction__Change(int Guest_Id){
		if (guest.phy.direction == right) {
			if (guest.phy.position.world.x > mag.guest.guests [Guest_Id].phy.position.world.x &&
				mag.guest.guests [Guest_Id].phy.direction == left) {
				return true;
			}
		} else if (guest.phy.position.world.x < mag.guest.guests [Guest_Id].phy.position.world.x &&
			mag.guest.guests [Guest_Id].phy.direction == right) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// For a middle guest, finds the back partner in the guest list and, when that partner faces
	/// away, has it call Back__Direction with this guest's name so it turns toward this guest.
	/// </summary>
	private void Middle__Update__Direction(){
		int Guest_Id=0;
		if (mag.guest.Term_Have_Guest (ref Guest_Id, guest.__state._hand_In_Hand.user.back)) {
			if(Term__Front__Update__Guest__Direction__Change(Guest_Id)){
				mag.guest.guests [Guest_Id]._state.standard.action.hand.hand_In_Hand.Back__Direction (guest.name);
			}
		}
	}


	/// <summary>
	/// Front-front arm link: this guest's right arm to the back partner's left arm at the standard
	/// height.
	/// </summary>
	private void Idle__Front__Front__Arm(){
		Arm (guest.__state._hand_In_Hand.user.back, MyBehaviour.right, MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
	}
	/// <summary>
	/// Enters front-front idle with speed zeroed and prepares the left-arm idle animation into the
	/// guest's idle animation slot, timer and left arm angles, then attaches the arm.
	/// Idle__Front__Front__Update runs that animation from the same fields, so this setup must come
	/// first.
	/// </summary>
	public void Idle__Front__Front(){
		state.Set__Speed_Zero (mag.character.state._id.hand_In_Hand.front._front.idle);
		mag.character.state.standard.action.Hand_In_Hand__Animation__Arm__Left__Setup (guest.image, guest.dressing_Id, 
			ref guest.__state._idle.animation, ref guest._animation.timer, 
			ref guest._animation.arm.left.root.angle, 
			ref guest._animation.arm.left.lower.angle);
		Idle__Front__Front__Arm ();
	}
	/// <summary>
	/// Advances the left-arm animation and re-attaches the arm, then checks whether the back
	/// partner has crossed sides, which may switch to Idle__Front__Back.
	/// </summary>
	public void Idle__Front__Front__Update(){
		mag.character.state.standard.action.Hand_In_Hand__Animation__Arm__Left__Run(guest.image, guest.__state._idle.animation, 
			ref guest._animation.timer, 
			guest._animation.arm.left.root.angle, 
			guest._animation.arm.left.lower.angle);
		Idle__Front__Front__Arm();
		Front__Update__Direction ();
	}
	/// <summary>
	/// Front-back arm link: this guest's left arm to the back partner's left arm.
	/// </summary>
	private void Idle__Front__Back__Arm(){
		Arm (guest.__state._hand_In_Hand.user.back, MyBehaviour.left, MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
	}
	/// <summary>
	/// Mirror of Idle__Front__Front using the right-arm animation fields.
	/// </summary>
	public void Idle__Front__Back(){
		state.Set__Speed_Zero (mag.character.state._id.hand_In_Hand.front.back.idle);
		mag.character.state.standard.action.Hand_In_Hand__Animation__Arm__Right__Setup (guest.image, guest.dressing_Id, 
			ref guest.__state._idle.animation, ref guest._animation.timer, 
			ref guest._animation.arm.right.root.angle, 
			ref guest._animation.arm.right.lower.angle);
		Idle__Front__Back__Arm ();
	}
	/// <summary>
	/// Right-arm counterpart of Idle__Front__Front__Update; a side change here may switch to
	/// Idle__Front__Front.
	/// </summary>
	public void Idle__Front__Back__Update(){
		mag.character.state.standard.action.Hand_In_Hand__Animation__Arm__Right__Run(guest.image, guest.__state._idle.animation, 
			ref guest._animation.timer, 
			guest._animation.arm.right.root.angle, 
			guest._animation.arm.right.lower.angle);
		Idle__Front__Back__Arm();
		Front__Update__Direction ();
	}

	/// <summary>
	/// A middle guest holds two partners. Its left arm goes to the front partner, on the arm
	/// Front__Arm derives from that partner's state, and its right arm goes to the back partner's
	/// left arm.
	/// </summary>
	public void Idle__Middle__Arm(){
		int arm = Front__Arm (guest.__state._hand_In_Hand.user.front);
		Arm (guest.__state._hand_In_Hand.user.front, MyBehaviour.left, arm, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
		Arm (guest.__state._hand_In_Hand.user.back, MyBehaviour.right, MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
	}
	/// <summary>
	/// Shared middle idle entry: zero speed with the given state id, then link both partners.
	/// </summary>
	private void Idle__Middle_(int State){
		state.Set__Speed_Zero (State);
		Idle__Middle__Arm ();
	}
	public void Idle__Middle__Standard(){
		Idle__Middle_ (mag.character.state._id.hand_In_Hand.middle.idle.standard);
	}
	public void Idle__Middle__Up(){
		Idle__Middle_ (mag.character.state._id.hand_In_Hand.middle.idle.up);
	}
	public void Idle__Middle__Front(){
		Idle__Middle_ (mag.character.state._id.hand_In_Hand.middle.idle.front);
	}
	/// <summary>
	/// The back variant of middle idle also adjusts the head pivot scale through
	/// Passive__Back__Head after the state is set.
	/// </summary>
	public void Idle__Middle__Back(){
		Idle__Middle_ (mag.character.state._id.hand_In_Hand.middle.idle.back);
		Passive__Back__Head ();
	}
	/// <summary>
	/// Only re-links the arms; middle idle has no arm animation and no direction check.
	/// </summary>
	public void Idle__Middle__Update(){
		Idle__Middle__Arm();
	}

	/// <summary>
	/// A back guest has only a front partner, linked with its left arm to the arm Front__Arm picks.
	/// </summary>
	private void Idle__Back__Arm(){
		int arm = Front__Arm (guest.__state._hand_In_Hand.user.front);
		Arm (guest.__state._hand_In_Hand.user.front, MyBehaviour.left, arm, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
	}
	/// <summary>
	/// Shared back idle entry: zero speed, prepare the right-arm idle animation, then link to the
	/// front partner.
	/// </summary>
	private void Idle__Back_(int State){
		state.Set__Speed_Zero (State);
		mag.character.state.standard.action.Hand_In_Hand__Animation__Arm__Right__Setup (guest.image, guest.dressing_Id, 
			ref guest.__state._idle.animation, ref guest._animation.timer, 
			ref guest._animation.arm.right.root.angle, 
			ref guest._animation.arm.right.lower.angle);
		Idle__Back__Arm ();
	}
	public void Idle__Back__Standard(){
		Idle__Back_ (mag.character.state._id.hand_In_Hand.back.idle.standard);
	}
	public void Idle__Back__Up(){
		Idle__Back_ (mag.character.state._id.hand_In_Hand.back.idle.up);
	}
	public void Idle__Back__Front(){
		Idle__Back_ (mag.character.state._id.hand_In_Hand.back.idle.front);
	}
	public void Idle__Back__Back(){
		Idle__Back_ (mag.character.state._id.hand_In_Hand.back.idle.back);
		Passive__Back__Head ();
	}
	/// <summary>
	/// Runs the right-arm animation prepared in Idle__Back_ and re-links; back idle never checks
	/// direction.
	/// </summary>
	public void Idle__Back__Update(){
		mag.character.state.standard.action.Hand_In_Hand__Animation__Arm__Right__Run(guest.image, guest.__state._idle.animation, 
			ref guest._animation.timer, 
			guest._animation.arm.right.root.angle, 
			guest._animation.arm.right.lower.angle);
		Idle__Back__Arm();
	}


	/// <summary>
	/// Shake at either end of the chain: zero speed, then link left arm to left arm at the shake
	/// height offset instead of the standard one.
	/// </summary>
	private void Shake__Edge(int State,string User){
		state.Set__Speed_Zero (State);
		Arm (User, MyBehaviour.left, MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.shake);
	}
	/// <summary>
	/// At the front, the single partner is the back name.
	/// </summary>
	public void Shake__Front_(int State){
		Shake__Edge (State, guest.__state._hand_In_Hand.user.back);
	}
	public void Shake__Front__Initiative(){
		Shake__Front_ (mag.character.state._id.hand_In_Hand.front.back.shake.initiative);
	}
	public void Shake__Front__Passive(){
		Shake__Front_ (mag.character.state._id.hand_In_Hand.front.back.shake.passive);
	}
	/// <summary>
	/// In the middle, only the front link uses the shake height; the back link keeps the standard
	/// height and the right-to-left pairing.
	/// </summary>
	private void Shake__Middle_(int State){
		state.Set__Speed_Zero (State);
		Arm (guest.__state._hand_In_Hand.user.front, MyBehaviour.left, MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.shake);
		Arm (guest.__state._hand_In_Hand.user.back, MyBehaviour.right, MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
	}
	public void Shake__Middle__Initiative(){
		Shake__Middle_ (mag.character.state._id.hand_In_Hand.middle.shake.initiative);
	}
	public void Shake__Middle__Passive(){
		Shake__Middle_ (mag.character.state._id.hand_In_Hand.middle.shake.passive);
	}
	/// <summary>
	/// At the back, the single partner is the front name.
	/// </summary>
	public void Shake__Back_(int State){
		Shake__Edge (State, guest.__state._hand_In_Hand.user.front);
	}
	public void Shake__Back__Initiative(){
		Shake__Back_ (mag.character.state._id.hand_In_Hand.back.shake.initiative);
	}
	public void Shake__Back__Passive(){
		Shake__Back_ (mag.character.state._id.hand_In_Hand.back.shake.passive);
	}


	/// <summary>
	/// Back greet links only the front partner, like back idle.
	/// </summary>
	private void Greet__Back__Arm(){
		int arm=Front__Arm(guest.__state._hand_In_Hand.user.front);
		Arm (guest.__state._hand_In_Hand.user.front, MyBehaviour.left, arm, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
	}
	public void Greet__Back(){
		state.Set__Speed_Zero (mag.character.state._id.hand_In_Hand.back.greet);
		Greet__Back__Arm ();
	}
	public void Greet__Back__Update(){
		Greet__Back__Arm();
	}


	/// <summary>
	/// Running states are set through the ground dynamic run setter instead of Set__Speed_Zero.
	/// </summary>
	private void Run_(int State){
		state.standard.ground.dynamic.Run__Set (State);
	}
	/// <summary>
	/// Shared run work for the updates: the footstep sound steps on the guest's run step and timer
	/// at the shared footstep time. Then the hand-in-hand run sprite advances on the sprite step
	/// and timer at the guest's current depth.
	/// </summary>
	private void Run__Update(){
		mag.character.state.standard.ground.Run__Sound__Footstep (guest.phy, guest.dressing_Id, 
			guest.state, 
			ref guest.__state._run.step, 
			ref guest.__state._run.timer, 
			mag.character.state.standard.ground._run.sound.footstep.time);
		mag.character.state.standard.action.Hand_In_Hand__Run__Sprite__Run (ref guest.image, 
			guest.state, 
			ref guest._sprite.step, 
			ref guest._sprite.timer, 
			guest.dressing_Id, 
			guest._sprite.depth_Id);
	}
	/// <summary>
	/// Front run also checks for a side change, which may swap between Run__Front__Front and
	/// Run__Front__Back.
	/// </summary>
	private void Run__Front__Update(){
		Run__Update ();
		Front__Update__Direction ();
	}
	private void Run__Front__Front__Arm(){
		Arm(guest.__state._hand_In_Hand.user.back, MyBehaviour.right, MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
	}
	public void Run__Front__Front(){
		Run_ (mag.character.state._id.hand_In_Hand.front._front.run);
		Run__Front__Front__Arm ();
	}
	public void Run__Front__Front__Update(){
		Run__Front__Update ();
		Run__Front__Front__Arm();
	}
	private void Run__Front__Back__Arm(){
		Arm(guest.__state._hand_In_Hand.user.back, MyBehaviour.left, MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
	}
	public void Run__Front__Back(){
		Run_ (mag.character.state._id.hand_In_Hand.front.back.run);
		Run__Front__Back__Arm ();
	}
	public void Run__Front__Back__Update(){
		Run__Front__Update ();
		Run__Front__Back__Arm ();
	}


	/// <summary>
	/// Middle run links both partners in the same way as Idle__Middle__Arm.
	/// </summary>
	private void Run__Middle__Arm(){
		int arm = Front__Arm (guest.__state._hand_In_Hand.user.front);
		Arm (guest.__state._hand_In_Hand.user.front, MyBehaviour.left, arm, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
		Arm (guest.__state._hand_In_Hand.user.back, MyBehaviour.right, MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
	}
	private void Run__Middle_(int State){
		Run_ (State);
		Run__Middle__Arm ();
	}
	public void Run__Middle__Standard(){
		Run__Middle_ (mag.character.state._id.hand_In_Hand.middle.run.standard);
	}
	public void Run__Middle__Up(){
		Run__Middle_ (mag.character.state._id.hand_In_Hand.middle.run.up);
	}
	public void Run__Middle__Front(){
		Run__Middle_ (mag.character.state._id.hand_In_Hand.middle.run.front);
	}
	public void Run__Middle__Back(){
		Run__Middle_ (mag.character.state._id.hand_In_Hand.middle.run.back);
		Passive__Back__Head ();
	}
	/// <summary>
	/// Advances sprites and footsteps and re-links both arms, then may turn the back partner toward
	/// this guest.
	/// </summary>
	public void Run__Middle__Update(){
		Run__Update ();
		Run__Middle__Arm();
		Middle__Update__Direction ();
	}


	/// <summary>
	/// Back run links only the front partner.
	/// </summary>
	private void Run__Back__Arm(){
		int arm=Front__Arm(guest.__state._hand_In_Hand.user.front);
		Arm (guest.__state._hand_In_Hand.user.front, MyBehaviour.left, arm, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
	}
	private void Run__Back_(int State){
		Run_ (State);
		Run__Back__Arm ();
	}
	public void Run__Back__Standard(){
		Run__Back_ (mag.character.state._id.hand_In_Hand.back.run.standard);
	}
	public void Run__Back__Up(){
		Run__Back_ (mag.character.state._id.hand_In_Hand.back.run.up);
	}
	public void Run__Back__Front(){
		Run__Back_ (mag.character.state._id.hand_In_Hand.back.run.front);
	}
	public void Run__Back__Back(){
		Run__Back_ (mag.character.state._id.hand_In_Hand.back.run.back);
		Passive__Back__Head ();
	}
	public void Run__Back__Update(){
		Run__Update ();
		Run__Back__Arm();
	}


	/// <summary>
	/// Shared standard-action entry for the front end: sets an action state with speed zeroed and
	/// starts the action toggle at its standard position.
	/// </summary>
	private void Action__Standard__Front_(int State){
		state.Set__Action__Speed_Zero (State);
		common.Action__Interact (mag.character.state.standard.action._action.position.toggle.standard);
	}
	/// <summary>
	/// Re-links to the back partner with the given own arm and height, then checks for a side
	/// change that may swap Action__Standard__Front__Front and Action__Standard__Front__Back.
	/// </summary>
	private void Action__Standard__Front__Update(int Arm_Self,float Arm_Position_Offset_Y){
		Arm (guest.__state._hand_In_Hand.user.back, Arm_Self, MyBehaviour.left, Arm_Position_Offset_Y);
		Front__Update__Direction ();
	}
	/// <summary>
	/// Front-front action: right arm to the back partner's left arm at standard height; its update
	/// advances the common action first.
	/// </summary>
	public void Action__Standard__Front__Front(){
		Action__Standard__Front_ (mag.character.state._id.hand_In_Hand.front._front.action.standard);
		Arm (guest.__state._hand_In_Hand.user.back, MyBehaviour.right, MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
	}
	public void Action__Standard__Front__Front__Update(){
		common.Action__Update ();
		Action__Standard__Front__Update (MyBehaviour.right, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard);
	}
	/// <summary>
	/// Front-back action also prepares the right-arm idle animation and links left to left at the
	/// shake height; its update keeps that height.
	/// </summary>
	public void Action__Standard__Front__Back(){
		Action__Standard__Front_ (mag.character.state._id.hand_In_Hand.front.back.action);
		// Action__Standard__Front__Back__Update runs this animation from the same idle animation
		// slot, timer and right arm angles.
		mag.character.state.standard.action.Hand_In_Hand__Animation__Arm__Right__Setup (guest.image, guest.dressing_Id, 
			ref guest.__state._idle.animation, ref guest._animation.timer, 
			ref guest._animation.arm.right.root.angle, 
			ref guest._animation.arm.right.lower.angle);
		Arm (guest.__state._hand_In_Hand.user.back, MyBehaviour.left, MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.shake);
	}
	public void Action__Standard__Front__Back__Update(){
		mag.character.state.standard.action.Hand_In_Hand__Animation__Arm__Right__Run(guest.image, guest.__state._idle.animation, 
			ref guest._animation.timer, 
			guest._animation.arm.right.root.angle, 
			guest._animation.arm.right.lower.angle);
		Action__Standard__Front__Update (MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.shake);
	}


	/// <summary>
	/// Up action at the front end: action state with speed zero, the toggle at the up position, and
	/// a left-to-left link with a negative direction sign.
	/// </summary>
	public void Action__Up__Front(){
		state.Set__Action__Speed_Zero (mag.character.state._id.hand_In_Hand.front._front.action.up);
		common.Action__Interact (mag.character.state.standard.action._action.position.toggle.up);
		Arm (guest.__state._hand_In_Hand.user.back, MyBehaviour.left, MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard ,MyBehaviour.negative);
	}
	public void Action__Up__Front__Update(){
		common.Action__Update ();
		// The update repeats the same negative-sign link after advancing the common action.
		Arm (guest.__state._hand_In_Hand.user.back, MyBehaviour.left, MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard, MyBehaviour.negative);
	}



	/// <summary>
	/// Stair entry shared by the stair states: zero speed with the stair step count and the action
	/// time interval, then start footsteps.
	/// </summary>
	private void Stair_(int State){
		state.Set__Speed_Zero (State, mag.character.state.standard.interact._stair.step, MyBehaviour.time_Interval_Action);
		state.standard.ground.dynamic.Footstep_Start ();
	}
	/// <summary>
	/// Sets a stair state and links one partner in one call; used by the chain-end stair entries.
	/// </summary>
	private void Stair__Set__Arm(int State,string User,int Arm_Self,int Arm_Other,int Arm_Direction=1){
		Stair_ (State);
		Stair__Arm (User, Arm_Self, Arm_Other, Arm_Direction);
	}
	private void Stair__Arm(string User,int Arm_Self,int Arm_Other,int Arm_Direction=1){
		Arm (User, Arm_Self, Arm_Other, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.standard, Arm_Direction);
	}
	/// <summary>
	/// Picks the up or down stair sprite sequence by whether the current state is a stair-up walk,
	/// runs it over Image_States, then steps the footstep sound.
	/// </summary>
	private void Stair__Walk__Update(int[] Image_States){
		if(mag.character.state.term.standard.action.Hand_In_Hand__Stair__Up__Walk(guest.state)){
			mag.character.state.standard.action.Hand_In_Hand__Stair__Up__Sprite__Run (ref guest.image, 
				ref guest._sprite.step, 
				ref guest._sprite.timer, 
				Image_States,
				guest.dressing_Id, 
				guest._sprite.depth_Id);
		}else{
			mag.character.state.standard.action.Hand_In_Hand__Stair__Down__Sprite__Run (ref guest.image, 
				ref guest._sprite.step, 
				ref guest._sprite.timer, 
				Image_States,
				guest.dressing_Id, 
				guest._sprite.depth_Id);
		}
		mag.character.state.standard.ground.Run__Sound__Footstep (guest.phy, guest.dressing_Id, 
			guest.state, 
			ref guest.__state._run.step, 
			ref guest.__state._run.timer, 
			mag.character.state.standard.ground._run.sound.footstep.time);
	}
	/// <summary>
	/// Walk update for a chain end: advance sprites and footsteps, then re-link the single partner.
	/// </summary>
	private void Stair__Walk__Edge__Update(int[] Image_States,string User,int Arm_Self,int Arm_Other,int Arm_Direction=1){
		Stair__Walk__Update (Image_States);
		Stair__Arm (User, Arm_Self, Arm_Other, Arm_Direction);
	}



	/// <summary>
	/// Middle stair-up entry: state setup followed by both stair-up links.
	/// </summary>
	public void Stair__Up__Middle_(int State){
		Stair_ (State);
		Stair__Up__Middle__Arm ();
	}
	/// <summary>
	/// Going up, the middle guest joins its right arm to the front partner's left arm and its left
	/// arm to the back partner's right arm, both with a negative direction sign.
	/// </summary>
	private void Stair__Up__Middle__Arm(){
		Stair__Arm (guest.__state._hand_In_Hand.user.front, MyBehaviour.right, MyBehaviour.left, MyBehaviour.negative);
		Stair__Arm (guest.__state._hand_In_Hand.user.back, MyBehaviour.left, MyBehaviour.right, MyBehaviour.negative);
	}


	/// <summary>
	/// Front end idle on an upward stair: links the left arm to the back partner's right arm with a
	/// negative sign, then prepares the right-arm stair idle animation that the update runs.
	/// </summary>
	public void Stair__Up__Idle__Front(){
		Stair__Set__Arm (mag.character.state._id.hand_In_Hand.front._front.stair.up.idle, guest.__state._hand_In_Hand.user.back, MyBehaviour.left, MyBehaviour.right, MyBehaviour.negative);
		mag.character.state.standard.action.Hand_In_Hand__Stair__Up__Idle__Animation__Setup__Arm__Right (guest.image, guest.dressing_Id, 
			ref guest._animation.timer, 
			ref guest._animation.arm.right.root.angle);
	}
	public void Stair__Up__Idle__Front__Update(){
		mag.character.state.standard.action.Hand_In_Hand__Stair__Up__Idle__Animation__Run__Arm__Right (guest.image, guest.dressing_Id, 
			ref guest._animation.timer, 
			guest._animation.arm.right.root.angle);
		Stair__Arm (guest.__state._hand_In_Hand.user.back, MyBehaviour.left, MyBehaviour.right, MyBehaviour.negative);
	}
	public void Stair__Up__Idle__Middle(){
		Stair__Up__Middle_ (mag.character.state._id.hand_In_Hand.middle.stair.up.idle);
	}
	public void Stair__Up__Idle__Middle__Update(){
		Stair__Up__Middle__Arm ();
	}
	/// <summary>
	/// Back end idle going up mirrors the front end: right arm to the front partner's left arm,
	/// with the left-arm stair idle animation.
	/// </summary>
	public void Stair__Up__Idle__Back(){
		Stair__Set__Arm (mag.character.state._id.hand_In_Hand.back.stair.up.idle, guest.__state._hand_In_Hand.user.front, MyBehaviour.right, MyBehaviour.left, MyBehaviour.negative);
		mag.character.state.standard.action.Hand_In_Hand__Stair__Up__Idle__Animation__Setup__Arm__Left (guest.image, guest.dressing_Id, 
			ref guest._animation.timer, 
			ref guest._animation.arm.left.root.angle);
	}
	public void Stair__Up__Idle__Back__Update(){
		mag.character.state.standard.action.Hand_In_Hand__Stair__Up__Idle__Animation__Run__Arm__Left (guest.image, guest.dressing_Id, 
			ref guest._animation.timer, 
			guest._animation.arm.left.root.angle);
		Stair__Arm (guest.__state._hand_In_Hand.user.front, MyBehaviour.right, MyBehaviour.left, MyBehaviour.negative);
	}
	public void Stair__Up__Walk__Front(){
		Stair__Set__Arm (mag.character.state._id.hand_In_Hand.front._front.stair.up.walk, guest.__state._hand_In_Hand.user.back, MyBehaviour.left, MyBehaviour.right, MyBehaviour.negative);
	}
	/// <summary>
	/// Stair-up walk updates pass the walk.back image state tables, while the stair-down walks pass
	/// walk.front.
	/// </summary>
	public void Stair__Up__Walk__Front__Update(){
		Stair__Walk__Edge__Update (_Image.state.hand_In_Hand.front.walk.back, guest.__state._hand_In_Hand.user.back, MyBehaviour.left, MyBehaviour.right, MyBehaviour.negative);
	}
	public void Stair__Up__Walk__Middle(){
		Stair__Up__Middle_ (mag.character.state._id.hand_In_Hand.middle.stair.up.walk);
	}
	public void Stair__Up__Walk__Middle__Update(){
		Stair__Walk__Update (_Image.state.hand_In_Hand.middle.walk.back);
		Stair__Up__Middle__Arm ();
	}
	public void Stair__Up__Walk__Back(){
		Stair__Set__Arm (mag.character.state._id.hand_In_Hand.back.stair.up.walk, guest.__state._hand_In_Hand.user.front, MyBehaviour.right, MyBehaviour.left, MyBehaviour.negative);
	}
	public void Stair__Up__Walk__Back__Update(){
		Stair__Walk__Edge__Update (_Image.state.hand_In_Hand.back.walk.back, guest.__state._hand_In_Hand.user.front, MyBehaviour.right, MyBehaviour.left, MyBehaviour.negative);
	}


	/// <summary>
	/// Going down, the middle links swap compared with going up: left arm to the front partner's
	/// right arm, right arm to the back partner's left arm, with a direction sign of 1.
	/// </summary>
	private void Stair__Down__Middle__Arm(){
		Stair__Arm (guest.__state._hand_In_Hand.user.front, MyBehaviour.left, MyBehaviour.right, 1);
		Stair__Arm (guest.__state._hand_In_Hand.user.back, MyBehaviour.right, MyBehaviour.left, 1);
	}


	/// <summary>
	/// Down-stair idle entry: stair state setup, then a one-time refresh of the stair-down sprite
	/// from Image_States at the guest's depth.
	/// </summary>
	private void Stair__Down__Idle_(int State,int[] Image_States){
		Stair_ (State);
		mag.character.state.standard.action.Hand_In_Hand__Stair__Down__Sprite__Refresh (ref guest.image, 
			3, 
			Image_States,
			guest.dressing_Id, 
			guest._sprite.depth_Id);
	}
	/// <summary>
	/// Front end going down links the right arm to the back partner's left arm with sign 1.
	/// </summary>
	private void Stair__Down__Idle__Front__Arm(){
		Stair__Arm (guest.__state._hand_In_Hand.user.back, MyBehaviour.right, MyBehaviour.left, 1);
	}
	/// <summary>
	/// Front end down idle reuses the stair-up idle animation helpers, here on the left arm, and
	/// the update runs that animation.
	/// </summary>
	public void Stair__Down__Idle__Front(){
		Stair__Down__Idle_ (mag.character.state._id.hand_In_Hand.front._front.stair.down.idle, _Image.state.hand_In_Hand.front.walk.front);
		Stair__Down__Idle__Front__Arm ();
		mag.character.state.standard.action.Hand_In_Hand__Stair__Up__Idle__Animation__Setup__Arm__Left (guest.image, guest.dressing_Id, 
			ref guest._animation.timer, 
			ref guest._animation.arm.left.root.angle);
	}
	public void Stair__Down__Idle__Front__Update(){
		mag.character.state.standard.action.Hand_In_Hand__Stair__Up__Idle__Animation__Run__Arm__Left (guest.image, guest.dressing_Id, 
			ref guest._animation.timer, 
			guest._animation.arm.left.root.angle);
		Stair__Down__Idle__Front__Arm ();
	}
	public void Stair__Down__Idle__Middle(){
		Stair__Down__Idle_ (mag.character.state._id.hand_In_Hand.middle.stair.down.idle, _Image.state.hand_In_Hand.middle.walk.front);
		Stair__Down__Middle__Arm ();
	}
	public void Stair__Down__Idle__Middle__Update(){
		Stair__Down__Middle__Arm ();
	}
	/// <summary>
	/// Back end going down links the left arm to the front partner's right arm.
	/// </summary>
	private void Stair__Down__Idle__Back__Arm(){
		Stair__Arm (guest.__state._hand_In_Hand.user.front, MyBehaviour.left, MyBehaviour.right, 1);
	}
	/// <summary>
	/// Back end down idle reuses the stair-up idle animation on the right arm.
	/// </summary>
	public void Stair__Down__Idle__Back(){
		Stair__Down__Idle_ (mag.character.state._id.hand_In_Hand.back.stair.down.idle, _Image.state.hand_In_Hand.back.walk.front);
		Stair__Down__Idle__Back__Arm ();
		mag.character.state.standard.action.Hand_In_Hand__Stair__Up__Idle__Animation__Setup__Arm__Right (guest.image, guest.dressing_Id, 
			ref guest._animation.timer, 
			ref guest._animation.arm.right.root.angle);
	}
	public void Stair__Down__Idle__Back__Update(){
		mag.character.state.standard.action.Hand_In_Hand__Stair__Up__Idle__Animation__Run__Arm__Right (guest.image, guest.dressing_Id, 
			ref guest._animation.timer, 
			guest._animation.arm.right.root.angle);
		Stair__Down__Idle__Back__Arm();
	}


	public void Stair__Down__Walk__Front(){
		Stair__Set__Arm (mag.character.state._id.hand_In_Hand.front._front.stair.down.walk, guest.__state._hand_In_Hand.user.back, MyBehaviour.right, MyBehaviour.left, 1);
	}
	public void Stair__Down__Walk__Front__Update(){
		Stair__Walk__Edge__Update (_Image.state.hand_In_Hand.front.walk.front, guest.__state._hand_In_Hand.user.back, MyBehaviour.right, MyBehaviour.left, 1);
	}
	/// <summary>
	/// Middle down walk sets the stair state and both down links directly.
	/// </summary>
	public void Stair__Down__Walk__Middle(){
		Stair_ (mag.character.state._id.hand_In_Hand.middle.stair.down.walk);
		Stair__Down__Middle__Arm ();
	}
	public void Stair__Down__Walk__Middle__Update(){
		Stair__Walk__Update (_Image.state.hand_In_Hand.middle.walk.front);
		Stair__Down__Middle__Arm ();
	}
	public void Stair__Down__Walk__Back(){
		Stair__Set__Arm (mag.character.state._id.hand_In_Hand.back.stair.down.walk, guest.__state._hand_In_Hand.user.front, MyBehaviour.left, MyBehaviour.right, 1);
	}
	public void Stair__Down__Walk__Back__Update(){
		Stair__Walk__Edge__Update (_Image.state.hand_In_Hand.back.walk.front, guest.__state._hand_In_Hand.user.front, MyBehaviour.left, MyBehaviour.right, 1);
	}


	/// <summary>
	/// Front jump update only checks for a side change, which may swap Jump__Front__Front and
	/// Jump__Front__Back.
	/// </summary>
	private void Jump__Front__Update(){
		Front__Update__Direction ();
	}
	private void Jump__Front__Front__Arm(){
		Arm (guest.__state._hand_In_Hand.user.back, MyBehaviour.right, MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);
	}
	/// <summary>
	/// Front jumps set the state with state._Set rather than Set__Speed_Zero, and link at the jump
	/// height.
	/// </summary>
	public void Jump__Front__Front(){
		state._Set (mag.character.state._id.hand_In_Hand.front._front.jump.standard);
		Jump__Front__Front__Arm ();
	}
	public void Jump__Front__Front__Update(){
		Jump__Front__Update ();
		Jump__Front__Front__Arm();
	}
	private void Jump__Front__Back__Arm(){
		Arm (guest.__state._hand_In_Hand.user.back, MyBehaviour.left, MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);
	}
	public void Jump__Front__Back(){
		state._Set (mag.character.state._id.hand_In_Hand.front.back.jump.standard);
		Jump__Front__Back__Arm ();
	}
	public void Jump__Front__Back__Update(){
		Jump__Front__Update ();
		Jump__Front__Back__Arm ();
	}


	/// <summary>
	/// Middle jump links both partners at the jump height.
	/// </summary>
	private void Jump__Middle__Arm(){
		int arm = Front__Arm (guest.__state._hand_In_Hand.user.front);
		Arm (guest.__state._hand_In_Hand.user.front, MyBehaviour.left, arm, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);
		Arm (guest.__state._hand_In_Hand.user.back, MyBehaviour.right, MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);
	}
	private void Jump__Middle_(int State){
		state.Set__Speed_Zero (State);
		Jump__Middle__Arm ();
	}
	public void Jump__Middle__Standard(){
		Jump__Middle_ (mag.character.state._id.hand_In_Hand.middle.jump.standard);
	}
	public void Jump__Middle__Up(){
		Jump__Middle_ (mag.character.state._id.hand_In_Hand.middle.jump.up);
	}
	public void Jump__Middle__Front(){
		Jump__Middle_ (mag.character.state._id.hand_In_Hand.middle.jump.front);
	}
	public void Jump__Middle__Back(){
		Jump__Middle_ (mag.character.state._id.hand_In_Hand.middle.jump.back);
		Passive__Back__Head ();
	}
	/// <summary>
	/// Adds speed, re-links both arms and may turn the back partner. It then applies air gravity
	/// only when Term__Jump__Back__Update__Gravity reports that the front partner is not jumping.
	/// </summary>
	public void Jump__Middle__Update(){
		guest.Speed_Add ();
		Jump__Middle__Arm ();
		Middle__Update__Direction ();
		if (Term__Jump__Back__Update__Gravity()) {
			state.standard.air.Air__Transform__Gravity ();
		};
	}


	private void Jump__Back__Arm(){
		int arm = Front__Arm (guest.__state._hand_In_Hand.user.front);
		Arm (guest.__state._hand_In_Hand.user.front, MyBehaviour.left, arm, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);
	}
	private void Jump__Back_(int State){
		state.Set__Speed_Zero (State);
		Jump__Back__Arm ();
	}
	public void Jump__Back__Standard(){
		Jump__Back_ (mag.character.state._id.hand_In_Hand.back.jump.standard);
	}
	public void Jump__Back__Up(){
		Jump__Back_ (mag.character.state._id.hand_In_Hand.back.jump.up);
	}
	public void Jump__Back__Front(){
		Jump__Back_ (mag.character.state._id.hand_In_Hand.back.jump.front);
	}
	public void Jump__Back__Back(){
		Jump__Back_ (mag.character.state._id.hand_In_Hand.back.jump.back);
		Passive__Back__Head ();
	}
	/// <summary>
	/// Back jump: same speed and gravity handling as the middle, but with only the front link and
	/// no direction check.
	/// </summary>
	public void Jump__Back__Update(){
		guest.Speed_Add ();
		Jump__Back__Arm ();
		if (Term__Jump__Back__Update__Gravity()) {
			state.standard.air.Air__Transform__Gravity ();
		};
	}
	/// <summary>
	/// True when the front partner is found, as the player by network name or as another listed
	/// guest, and its state is neither a front jump nor a middle jump. An unknown front name, or
	/// this guest's own name, returns false, so no gravity is applied.
	/// </summary>
	private bool Term__Jump__Back__Update__Gravity(){
		if (guest.__state._hand_In_Hand.user.front == mag.player.Network_Name ()) {
			if (Term__Jump__Back__Update__Gravity_ (mag.player.state)) {
				return true;
			}
		} else {
			int Guest_Id=0;
			if (guest.__state._hand_In_Hand.user.front != guest.name && mag.guest.Term_Have_Guest (ref Guest_Id, guest.__state._hand_In_Hand.user.front)) {
				if (Term__Jump__Back__Update__Gravity_ (mag.guest.guests [Guest_Id].state)) {
					return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Example: a front partner in a middle jump state returns false, which keeps this guest's
	/// gravity off while the partner is still jumping.
	/// </summary>
	private bool Term__Jump__Back__Update__Gravity_(int State){
		if (mag.character.state.term.standard.action.Hand_In_Hand__Front__Jump (State)||
			mag.character.state.term.standard.action.Hand_In_Hand__Middle__Jump (State)
		) {
			return false;
		}
		return true;
	}


	/// <summary>
	/// Jump action at the front end: start the action toggle at the standard position and link to
	/// the back partner with the given own arm and height.
	/// </summary>
	private void Jump__Action__Front_(int Arm_Self,float Position_Offset_Y){
		common.Action__Interact (mag.character.state.standard.action._action.position.toggle.standard);
		Arm (guest.__state._hand_In_Hand.user.back, Arm_Self, MyBehaviour.left, Position_Offset_Y);
	}
	/// <summary>
	/// Front-front jump action uses Set__Action and the jump height; its update advances the common
	/// action and links with sign 1.
	/// </summary>
	public void Jump__Action__Front__Front(){
		state.Set__Action (mag.character.state._id.hand_In_Hand.front._front.jump.action);
		Jump__Action__Front_ (MyBehaviour.right, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);
	}
	public void Jump__Action__Front__Front__Update(){
		common.Action__Update ();
		Arm (guest.__state._hand_In_Hand.user.back, MyBehaviour.right, MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump, 1);
	}
	/// <summary>
	/// Front-back jump action sets its state with _Set and links left to left at the jump_Action
	/// height, which its update keeps.
	/// </summary>
	public void Jump__Action__Front__Back(){
		state._Set (mag.character.state._id.hand_In_Hand.front.back.jump.action);
		Jump__Action__Front_ (MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump_Action);
	}
	public void Jump__Action__Front__Back__Update(){
		Arm (guest.__state._hand_In_Hand.user.back, MyBehaviour.left, MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump_Action);
	}



	/// <summary>
	/// Shared fly entry: zero speed with the fly sprite step count and the action interval, set the
	/// foot sprite, then start the fly effect timer in the guest's effect list.
	/// </summary>
	private void Fly_(int State){
		state.Set__Speed_Zero (State, mag.character.state.standard.air._fly.sprite.step, MyBehaviour.time_Interval_Action);
		state.standard.air.Fly__Update__Foot_Sprite ();
		mag.character.effect.State__New__and__Time (ref guest._effects, mag.character.state.standard.air._fly.effect.interval);
	}
	/// <summary>
	/// Term_Timer_Step_Loop steps the sprite from 1 to step_Max on the sprite timer. The foot
	/// sprite is redrawn only on the calls where it returns true, while the fly effect updates on
	/// every call.
	/// </summary>
	private void Fly__Update_(){
		if (Term_Timer_Step_Loop (ref guest._sprite.step, 1, guest._sprite.step_Max, 
			ref guest._sprite.timer, guest._sprite.time, true)) {
			state.standard.air.Fly__Update__Foot_Sprite ();
		}
		state.standard.air.Fly__Update__Effect ();
	}
	/// <summary>
	/// Front fly also checks for a side change, which may swap Fly__Front__Front and
	/// Fly__Front__Back.
	/// </summary>
	private void Fly__Front__Update(){
		Fly__Update_ ();
		Front__Update__Direction ();
	}
	/// <summary>
	/// Fly links use the jump height offset.
	/// </summary>
	private void Fly__Front__Front__Arm(){
		Arm (guest.__state._hand_In_Hand.user.back, MyBehaviour.right, MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);
	}
	public void Fly__Front__Front(){
		Fly_ (mag.character.state._id.hand_In_Hand.front._front.fly);
		Fly__Front__Front__Arm ();
	}
	public void Fly__Front__Front__Update(){
		Fly__Front__Update ();
		Fly__Front__Front__Arm();
	}
	private void Fly__Front__Back__Arm(){
		Arm (guest.__state._hand_In_Hand.user.back, MyBehaviour.left, MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);
	}
	public void Fly__Front__Back(){
		Fly_ (mag.character.state._id.hand_In_Hand.front.back.fly);
		Fly__Front__Back__Arm ();
	}
	public void Fly__Front__Back__Update(){
		Fly__Front__Update ();
		Fly__Front__Back__Arm ();
	}


	/// <summary>
	/// Middle fly links both partners at the jump height.
	/// </summary>
	private void Fly__Middle__Arm(){
		int arm = Front__Arm (guest.__state._hand_In_Hand.user.front);
		Arm (guest.__state._hand_In_Hand.user.front, MyBehaviour.left, arm, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);
		Arm (guest.__state._hand_In_Hand.user.back, MyBehaviour.right, MyBehaviour.left, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);
	}
	private void Fly__Middle_(int State){
		Fly_ (State);
		Fly__Middle__Arm ();
	}
	public void Fly__Middle__Standard(){
		Fly__Middle_ (mag.character.state._id.hand_In_Hand.middle.fly.standard);
	}
	public void Fly__Middle__Up(){
		Fly__Middle_ (mag.character.state._id.hand_In_Hand.middle.fly.up);
	}
	public void Fly__Middle__Front(){
		Fly__Middle_ (mag.character.state._id.hand_In_Hand.middle.fly.front);
	}
	public void Fly__Middle__Back(){
		Fly__Middle_ (mag.character.state._id.hand_In_Hand.middle.fly.back);
		Passive__Back__Head ();
	}
	/// <summary>
	/// Advances the sprite and effect and re-links both arms, then may turn the back partner toward
	/// this guest.
	/// </summary>
	public void Fly__Middle__Update(){
		Fly__Update_ ();
		Fly__Middle__Arm ();
		Middle__Update__Direction ();
	}


	/// <summary>
	/// Back fly links only the front partner.
	/// </summary>
	private void Fly__Back__Arm(){
		int arm = Front__Arm (guest.__state._hand_In_Hand.user.front);
		Arm (guest.__state._hand_In_Hand.user.front, MyBehaviour.left, arm, mag.character.state.standard.action._hand_In_Hand.arm.position_Offset.y.jump);
	}
	private void Fly__Back_(int State){
		Fly_ (State);
		Fly__Back__Arm ();
	}
	public void Fly__Back__Standard(){
		Fly__Back_ (mag.character.state._id.hand_In_Hand.back.fly.standard);
	}
	public void Fly__Back__Up(){
		Fly__Back_ (mag.character.state._id.hand_In_Hand.back.fly.up);
	}
	public void Fly__Back__Front(){
		Fly__Back_ (mag.character.state._id.hand_In_Hand.back.fly.front);
	}
	public void Fly__Back__Back(){
		Fly__Back_ (mag.character.state._id.hand_In_Hand.back.fly.back);
		Passive__Back__Head ();
	}
	/// <summary>
	/// Back fly has no direction check.
	/// </summary>
	public void Fly__Back__Update(){
		Fly__Update_ ();
		Fly__Back__Arm ();
	}
}
