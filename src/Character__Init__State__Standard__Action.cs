/*
 * Sets up how each action-type character state is drawn. For every id in the state._id tables,
 * Init picks an _Image.state entry, has init set up the head, and then passes handheld and face
 * fields of chr._states at that id to MyBehaviour.Set or MyBehaviour.False. Every helper follows
 * the same order: init.Image first, then one of init's Head__ calls, then the per-state writes.
 * chr, state and init are shared by every helper, so all three must be assigned before Init runs.
 * Many ids reuse another state's image entry or helper, so those states differ only by id.
 */
using UnityEngine;

/// <summary>
/// Holds the three links every helper writes through. chr owns the _states entries being filled,
/// state supplies ids and the mouth, depth and pivot constants, and init performs image and head
/// setup for a given id.
/// </summary>
public class Character__Init__State__Standard__Action:MyBehaviour{
	//컴포넌트
	public Character__Manager chr;
	/// <summary>
	/// Supplies the ids used both as init arguments and as indexes into chr._states, so an id
	/// missing from chr._states fails at the first write for it.
	/// </summary>
	public Character__State state;
	/// <summary>
	/// Called first for every id, for image and head setup; the writes to chr._states in this class
	/// always follow its calls for the same id.
	/// </summary>
	public Character__Init__State init;

	//함수:초기
	public void Init(){
		// Runs every action setup once, in sequence. Each call passes only its own ids to init and
		// chr._states, so a new action state needs its own call here with its id and image entry.
		Action__Standard();
		Action__Carry();
		Action__Up();

		// The eat action state takes element 0 of the eat action image array, while ready takes
		// its entry whole.
		Eat__Ready(
			state._id.eat.ready,
			_Image.state.eat.ready
		);

		Eat__Action(
			state._id.eat.action,
			_Image.state.eat.action[0]
		);

		// Kiss ready keeps its ids inside its helper. The three states after it share
		// Kiss__Action, and combo reuses the end image, so kiss.end and kiss.combo differ only by
		// id.
		Kiss__Ready();

		Kiss__Action(
			state._id.kiss.action,
			_Image.state.kiss.action
		);

		Kiss__Action(
			state._id.kiss.end,
			_Image.state.kiss.end
		);

		Kiss__Action(
			state._id.kiss.combo,
			_Image.state.kiss.end
		);

		// Air kiss end reuses the action image and combo has its own. Ready and all three actions
		// pass handheld.enable to MyBehaviour.False.
		Air_Kiss__Ready();

		Air_Kiss__Action(
			state._id.air_Kiss.action,
			_Image.state.air_Kiss.standard.action
		);

		Air_Kiss__Action(
			state._id.air_Kiss.end,
			_Image.state.air_Kiss.standard.action
		);

		Air_Kiss__Action(
			state._id.air_Kiss.combo,
			_Image.state.air_Kiss.standard.combo
		);

		// Hand-in-hand ids fall into four groups by prefix: front._front, front.back, middle and
		// back. Each group draws from the _Image hand_In_Hand branch listed beside it.
		Hand_In_Hand__Greet();
		Hand_In_Hand__Idle__Standard(state._id.hand_In_Hand.front._front.idle,_Image.state.hand_In_Hand.front.idle.standard);
		Hand_In_Hand__Run__Standard(state._id.hand_In_Hand.front._front.run,_Image.state.hand_In_Hand.front.run[0]);
		// Both stair-up ids reuse frame 0 of walk.back. Stair-down idle uses frame 2 of walk.front
		// and stair-down walk uses frame 0, so only the down pair differs in frame.
		Hand_In_Hand__Stair__Up(state._id.hand_In_Hand.front._front.stair.up.idle,_Image.state.hand_In_Hand.front.walk.back[0]);
		Hand_In_Hand__Stair__Up(state._id.hand_In_Hand.front._front.stair.up.walk,_Image.state.hand_In_Hand.front.walk.back[0]);
		Hand_In_Hand__Stair__Down(state._id.hand_In_Hand.front._front.stair.down.idle,_Image.state.hand_In_Hand.front.walk.front[2]);
		Hand_In_Hand__Stair__Down(state._id.hand_In_Hand.front._front.stair.down.walk,_Image.state.hand_In_Hand.front.walk.front[0]);
		// jump.action is indexed at 0 but jump.standard is passed whole, so the two image fields
		// are not the same shape.
		Hand_In_Hand__Jump__Standard(state._id.hand_In_Hand.front._front.jump.standard,_Image.state.hand_In_Hand.front.jump.standard);
		Hand_In_Hand__Jump__Standard(state._id.hand_In_Hand.front._front.jump.action,_Image.state.hand_In_Hand.front.jump.action[0]);
		Hand_In_Hand__Fly__Standard(state._id.hand_In_Hand.front._front.fly,_Image.state.hand_In_Hand.front.fly.standard);
		Hand_In_Hand__Action(state._id.hand_In_Hand.front._front.action.standard,_Image.state.hand_In_Hand.front.action.standard[0]);
		// action.up pairs its image with Head__Back__Up, where action.standard above uses
		// Head__Standard.
		Hand_In_Hand__Action__Up(state._id.hand_In_Hand.front._front.action.up,_Image.state.hand_In_Hand.front.action.up[0]);

		// The front.back ids take their images from the _Image back branch. Idle, both shake ids
		// and action all share back.idle.standard, and both jump ids share back.jump.
		Hand_In_Hand__Idle__Standard(state._id.hand_In_Hand.front.back.idle,_Image.state.hand_In_Hand.back.idle.standard);
		Hand_In_Hand__Idle__Standard(state._id.hand_In_Hand.front.back.shake.initiative,_Image.state.hand_In_Hand.back.idle.standard);
		Hand_In_Hand__Idle__Standard(state._id.hand_In_Hand.front.back.shake.passive,_Image.state.hand_In_Hand.back.idle.standard);
		Hand_In_Hand__Run__Standard(state._id.hand_In_Hand.front.back.run,_Image.state.hand_In_Hand.back.run[0]);
		Hand_In_Hand__Jump__Standard(state._id.hand_In_Hand.front.back.jump.standard,_Image.state.hand_In_Hand.back.jump);
		Hand_In_Hand__Jump__Standard(state._id.hand_In_Hand.front.back.jump.action,_Image.state.hand_In_Hand.back.jump);
		Hand_In_Hand__Fly__Standard(state._id.hand_In_Hand.front.back.fly,_Image.state.hand_In_Hand.back.fly.standard);
		Hand_In_Hand__Idle__Standard(state._id.hand_In_Hand.front.back.action,_Image.state.hand_In_Hand.back.idle.standard);

		// Middle states choose the head by direction suffix. Standard and back use Head__Standard,
		// up uses Head__Standard__Up, and front uses Head__Side with 0, while all four of one
		// motion share one image.
		Hand_In_Hand__Idle__Standard(state._id.hand_In_Hand.middle.idle.standard,_Image.state.hand_In_Hand.middle.idle.standard);
		Hand_In_Hand__Idle__Up(state._id.hand_In_Hand.middle.idle.up,_Image.state.hand_In_Hand.middle.idle.standard);
		Hand_In_Hand__Idle__Side(state._id.hand_In_Hand.middle.idle.front,_Image.state.hand_In_Hand.middle.idle.standard);
		Hand_In_Hand__Idle__Standard(state._id.hand_In_Hand.middle.idle.back,_Image.state.hand_In_Hand.middle.idle.standard);
		Hand_In_Hand__Idle__Standard(state._id.hand_In_Hand.middle.shake.initiative,_Image.state.hand_In_Hand.middle.idle.standard);
		Hand_In_Hand__Idle__Standard(state._id.hand_In_Hand.middle.shake.passive,_Image.state.hand_In_Hand.middle.idle.standard);
		Hand_In_Hand__Run__Standard(state._id.hand_In_Hand.middle.run.standard,_Image.state.hand_In_Hand.middle.run[0]);
		Hand_In_Hand__Run__Up(state._id.hand_In_Hand.middle.run.up,_Image.state.hand_In_Hand.middle.run[0]);
		Hand_In_Hand__Run__Side(state._id.hand_In_Hand.middle.run.front,_Image.state.hand_In_Hand.middle.run[0]);
		Hand_In_Hand__Run__Standard(state._id.hand_In_Hand.middle.run.back,_Image.state.hand_In_Hand.middle.run[0]);
		Hand_In_Hand__Stair__Up(state._id.hand_In_Hand.middle.stair.up.idle,_Image.state.hand_In_Hand.middle.walk.back[0]);
		Hand_In_Hand__Stair__Up(state._id.hand_In_Hand.middle.stair.up.walk,_Image.state.hand_In_Hand.middle.walk.back[0]);
		Hand_In_Hand__Stair__Down(state._id.hand_In_Hand.middle.stair.down.idle,_Image.state.hand_In_Hand.middle.walk.front[2]);
		Hand_In_Hand__Stair__Down(state._id.hand_In_Hand.middle.stair.down.walk,_Image.state.hand_In_Hand.middle.walk.front[0]);
		Hand_In_Hand__Jump__Standard(state._id.hand_In_Hand.middle.jump.standard,_Image.state.hand_In_Hand.middle.jump);
		Hand_In_Hand__Jump__Up(state._id.hand_In_Hand.middle.jump.up,_Image.state.hand_In_Hand.middle.jump);
		Hand_In_Hand__Jump__Side(state._id.hand_In_Hand.middle.jump.front,_Image.state.hand_In_Hand.middle.jump);
		Hand_In_Hand__Jump__Standard(state._id.hand_In_Hand.middle.jump.back,_Image.state.hand_In_Hand.middle.jump);
		Hand_In_Hand__Fly__Standard(state._id.hand_In_Hand.middle.fly.standard,_Image.state.hand_In_Hand.middle.fly);
		Hand_In_Hand__Fly__Up(state._id.hand_In_Hand.middle.fly.up,_Image.state.hand_In_Hand.middle.fly);
		Hand_In_Hand__Fly__Side(state._id.hand_In_Hand.middle.fly.front,_Image.state.hand_In_Hand.middle.fly);
		Hand_In_Hand__Fly__Standard(state._id.hand_In_Hand.middle.fly.back,_Image.state.hand_In_Hand.middle.fly);

		// The back group repeats the middle layout with back images, plus a greet id whose image
		// is fixed inside Hand_In_Hand__Greet__Back.
		Hand_In_Hand__Idle__Standard(state._id.hand_In_Hand.back.idle.standard,_Image.state.hand_In_Hand.back.idle.standard);
		Hand_In_Hand__Idle__Up(state._id.hand_In_Hand.back.idle.up,_Image.state.hand_In_Hand.back.idle.standard);
		Hand_In_Hand__Idle__Side(state._id.hand_In_Hand.back.idle.front,_Image.state.hand_In_Hand.back.idle.standard);
		Hand_In_Hand__Idle__Standard(state._id.hand_In_Hand.back.idle.back,_Image.state.hand_In_Hand.back.idle.standard);
		Hand_In_Hand__Idle__Standard(state._id.hand_In_Hand.back.shake.initiative,_Image.state.hand_In_Hand.back.idle.standard);
		Hand_In_Hand__Idle__Standard(state._id.hand_In_Hand.back.shake.passive,_Image.state.hand_In_Hand.back.idle.standard);
		Hand_In_Hand__Greet__Back(state._id.hand_In_Hand.back.greet);
		Hand_In_Hand__Run__Standard(state._id.hand_In_Hand.back.run.standard,_Image.state.hand_In_Hand.back.run[0]);
		Hand_In_Hand__Run__Up(state._id.hand_In_Hand.back.run.up,_Image.state.hand_In_Hand.back.run[0]);
		Hand_In_Hand__Run__Side(state._id.hand_In_Hand.back.run.front,_Image.state.hand_In_Hand.back.run[0]);
		Hand_In_Hand__Run__Standard(state._id.hand_In_Hand.back.run.back,_Image.state.hand_In_Hand.back.run[0]);
		Hand_In_Hand__Stair__Up(state._id.hand_In_Hand.back.stair.up.idle,_Image.state.hand_In_Hand.back.walk.back[0]);
		Hand_In_Hand__Stair__Up(state._id.hand_In_Hand.back.stair.up.walk,_Image.state.hand_In_Hand.back.walk.back[0]);
		Hand_In_Hand__Stair__Down(state._id.hand_In_Hand.back.stair.down.idle,_Image.state.hand_In_Hand.back.walk.front[2]);
		Hand_In_Hand__Stair__Down(state._id.hand_In_Hand.back.stair.down.walk,_Image.state.hand_In_Hand.back.walk.front[0]);
		Hand_In_Hand__Jump__Standard(state._id.hand_In_Hand.back.jump.standard,_Image.state.hand_In_Hand.back.jump);
		Hand_In_Hand__Jump__Up(state._id.hand_In_Hand.back.jump.up,_Image.state.hand_In_Hand.back.jump);
		Hand_In_Hand__Jump__Side(state._id.hand_In_Hand.back.jump.front,_Image.state.hand_In_Hand.back.jump);
		Hand_In_Hand__Jump__Standard(state._id.hand_In_Hand.back.jump.back,_Image.state.hand_In_Hand.back.jump);
		// Back fly ids use back.fly.standard, the same entry the front.back fly id uses.
		Hand_In_Hand__Fly__Standard(state._id.hand_In_Hand.back.fly.standard,_Image.state.hand_In_Hand.back.fly.standard);
		Hand_In_Hand__Fly__Up(state._id.hand_In_Hand.back.fly.up,_Image.state.hand_In_Hand.back.fly.standard);
		Hand_In_Hand__Fly__Side(state._id.hand_In_Hand.back.fly.front,_Image.state.hand_In_Hand.back.fly.standard);
		Hand_In_Hand__Fly__Standard(state._id.hand_In_Hand.back.fly.back,_Image.state.hand_In_Hand.back.fly.standard);

		// Clapping action uses element 0 of clapping.standard, and end uses the index Last returns
		// for that array's length. Both go through the same helper, so only the frame differs.
		Clapping(
			state._id.clapping.action,
			_Image.state.clapping.standard[0]
		);

		Clapping(
			state._id.clapping.end,
			_Image.state.clapping.standard[Last(_Image.state.clapping.standard.Length)]
		);

		// Each slap variant has a ready helper with fixed ids and an action helper used for both
		// action and end. End takes element 1 of the action array where action takes element 0.
		Slap__1__Ready();

		Slap__1__Action(
			state._id.slap._1.action,
			_Image.state.slap._1.action[0]
		);

		Slap__1__Action(
			state._id.slap._1.end,
			_Image.state.slap._1.action[1]
		);

		Slap__2__Ready();

		Slap__2__Action(
			state._id.slap._2.action,
			_Image.state.slap._2.action[0]
		);

		Slap__2__Action(
			state._id.slap._2.end,
			_Image.state.slap._2.action[1]
		);

		// All five rock-paper-scissors states share one helper. The two ready ids take elements 0
		// and 1 of standard.ready.
		Rock_Paper_Scissors(
			state._id.rock_Paper_Scissors.ready._static,
			_Image.state.rock_Paper_Scissors.standard.ready[0]
		);

		Rock_Paper_Scissors(
			state._id.rock_Paper_Scissors.ready.animation,
			_Image.state.rock_Paper_Scissors.standard.ready[1]
		);

		Rock_Paper_Scissors(
			state._id.rock_Paper_Scissors.rock,
			_Image.state.rock_Paper_Scissors.standard.rock
		);

		Rock_Paper_Scissors(
			state._id.rock_Paper_Scissors.paper,
			_Image.state.rock_Paper_Scissors.standard.paper
		);

		Rock_Paper_Scissors(
			state._id.rock_Paper_Scissors.scissors,
			_Image.state.rock_Paper_Scissors.standard.scissors
		);

		// The fart helpers receive only ids, and each picks its own fixed image entry.
		Fart__Ready(state._id.fart.ready);
		Fart__Action(state._id.fart.action);
		Give__Ready();
		Give__Action();
		Smell_Flower();
		// Drink standard and clink ready keep their ids inside their helpers. The clink action
		// helper is then called for standard and combo with the same image, so those two differ
		// only by id.
		Drink__Standard__Ready();
		Drink__Standard__Action();
		Drink__Clink__Ready();

		Drink__Clink__Action(
			state._id.drink.clink.action.standard
		);

		Drink__Clink__Action(
			state._id.drink.clink.action.combo
		);

		// Sneeze__End serves action and all six end directions, and end.standard reuses the
		// end.middle image.
		Sneeze__Ready();

		Sneeze__End(
			state._id.sneeze.action,
			_Image.state.sneeze.action
		);

		Sneeze__End(
			state._id.sneeze.end.standard,
			_Image.state.sneeze.end.middle
		);

		Sneeze__End(
			state._id.sneeze.end.middle,
			_Image.state.sneeze.end.middle
		);

		Sneeze__End(
			state._id.sneeze.end.left,
			_Image.state.sneeze.end.left
		);

		Sneeze__End(
			state._id.sneeze.end.right,
			_Image.state.sneeze.end.right
		);

		Sneeze__End(
			state._id.sneeze.end.up,
			_Image.state.sneeze.end.up
		);

		Sneeze__End(
			state._id.sneeze.end.down,
			_Image.state.sneeze.end.down
		);

		// Broom combo and idle share Broom_Sweep__Idle and frame 1 of broom_Sweep, while the
		// action state uses frame 0.
		Broom_Sweep__Action();

		Broom_Sweep__Idle(
			state._id.broom_Sweep.combo
		);

		Broom_Sweep__Idle(
			state._id.broom_Sweep.idle
		);
		// All four close/open transition ids go through Umberlla__Up, so they share one image,
		// head and handheld state.
		Umberlla__Up(state._id.umberlla.close.up);
		Umberlla__Up(state._id.umberlla.close.open);
		Umberlla__Up(state._id.umberlla.open.up);
		Umberlla__Up(state._id.umberlla.open.close);
		Umberlla__Shelter(state._id.umberlla.open.shelter);
		// Each shy variant first runs its non-shy counterpart on the same id, then adds the shy
		// face.
		Umberlla__Together__Standard(state._id.umberlla.together.standard);
		Umberlla__Together__Standard__Shy(state._id.umberlla.together.standard_Shy);
		Umberlla__Together__Down(state._id.umberlla.together.down);
		Umberlla__Together__Down__Shy(state._id.umberlla.together.down_Shy);

		Umberlla__Together__Kiss(
			state._id.umberlla.together.kiss.action,
			_Image.state.umberlla.together.kiss.standard.action
		);

		Umberlla__Together__Kiss(
			state._id.umberlla.together.kiss.end,
			_Image.state.umberlla.together.kiss.standard.end
		);

		Watering();

		// Bubble action and end share one helper and one fixed image, so they differ only by id.
		Blow_Bubble__Ready();

		Blow_Bubble__Action(
			state._id.blow_Bubble.action
		);

		Blow_Bubble__Action(
			state._id.blow_Bubble.end
		);

		// Whistle end reuses the action image, and its helper matches Whistle__Action minus the
		// eye write.
		Whistle__Ready();
		Whistle__Action();
		Whistle__End();
		// Slash down and up each get a ready state and an action helper used for standard, forward
		// and end. Standard and forward share the action image.
		Slash__Down__Ready();

		Slash__Down__Action(
			state._id.slash.down.action.standard,
			_Image.state.slash.down.action
		);

		Slash__Down__Action(
			state._id.slash.down.action.forward,
			_Image.state.slash.down.action
		);

		Slash__Down__Action(
			state._id.slash.down.end,
			_Image.state.slash.down.end
		);

		Slash__Up__Ready();

		Slash__Up__Action(
			state._id.slash.up.action.standard,
			_Image.state.slash.up.action
		);

		Slash__Up__Action(
			state._id.slash.up.action.forward,
			_Image.state.slash.up.action
		);

		Slash__Up__Action(
			state._id.slash.up.end,
			_Image.state.slash.up.end
		);

		// Gun shoot and end share one helper but have separate image entries.
		Gun_Shoot(
			state._id.gun_Shoot.shoot,
			_Image.state.gun_Shoot.shoot
		);
			
		Gun_Shoot(
			state._id.gun_Shoot.end,
			_Image.state.gun_Shoot.end
		);

		// Both throw actions take element 0 of their image arrays.
		Throw__Charge();

		Throw__Action(
			state._id._throw.action.standard,
			_Image.state._throw.action.standard[0]
		);

		Throw__Action(
			state._id._throw.action.up,
			_Image.state._throw.action.up[0]
		);
	}
	/// <summary>
	/// Uses element 0 of action.standard.standard and sets the handheld state to action.large. No
	/// pivot is written here, unlike Action__Up.
	/// </summary>
	private void Action__Standard(){
		init.Image(
			state._id.action.standard,
			_Image.state.action.standard.standard[0]
		);

		init.Head__Standard(state._id.action.standard);

		MyBehaviour.Set(ref chr._states[state._id.action.standard].handheld.state,
			_Dressing._handheld.__state.action.large
		);
	}
	/// <summary>
	/// Carry writes only image and standard head; no handheld or face field is set for this id.
	/// </summary>
	private void Action__Carry(){
		init.Image(
			state._id.action.carry,
			_Image.state.action.carry.standard
		);

		init.Head__Standard(state._id.action.carry);
	}
	/// <summary>
	/// Pairs Head__Back__Up with the right-arm pivot and the same action.large handheld state as
	/// Action__Standard.
	/// </summary>
	private void Action__Up(){
		init.Image(
			state._id.action.up,
			_Image.state.action.up[0]
		);
		
		init.Head__Back__Up(state._id.action.up);
		
		MyBehaviour.Set(ref chr._states[state._id.action.up].handheld.pivot,
			state._handheld.pivot.arm_Right
		);
		
		MyBehaviour.Set(ref chr._states[state._id.action.up].handheld.state,
			_Dressing._handheld.__state.action.large
		);
	}
	/// <summary>
	/// Public and parameterized, so callers can apply the eat-ready setup to any state/image pair.
	/// The open_3 mouth goes to Head__Side, and the handheld is set to stand.
	/// </summary>
	public void Eat__Ready(int State,int Image_State){
		init.Image(State,Image_State);
		init.Head__Side(State,state._mouth.open_3);
		
		MyBehaviour.Set(ref chr._states[State].handheld.state,
			_Dressing._handheld.__state.stand
		);
	}
	/// <summary>
	/// Passes the eat mouth to Head__Side, then sets the right-arm pivot before the slanted
	/// handheld state. This is the same handheld pair Kiss__Action uses.
	/// </summary>
	public void Eat__Action(int State,int Image_State){
		init.Image(State,Image_State);
		init.Head__Side(State,state._mouth.eat);

		MyBehaviour.Set(ref chr._states[State].handheld.pivot,
			state._handheld.pivot.arm_Right
		);

		MyBehaviour.Set(ref chr._states[State].handheld.state,
			_Dressing._handheld.__state.slant
		);
	}
	/// <summary>
	/// Besides the open_2 mouth, ready sets the kiss eye state. That write follows Head__Side, so
	/// any eye value Head__Side sets for this id is replaced.
	/// </summary>
	private void Kiss__Ready(){
		init.Image(state._id.kiss.ready,_Image.state.kiss.ready);
		init.Head__Side(state._id.kiss.ready,state._mouth.open_2);

		MyBehaviour.Set(ref chr._states[state._id.kiss.ready].face.state.eyes,
			_Dressing._face.eyes.state.kiss
		);

		MyBehaviour.Set(ref chr._states[state._id.kiss.ready].handheld.state,
			_Dressing._handheld.__state.stand
		);
	}
	/// <summary>
	/// Shared by kiss action, end and combo: Head__Kiss plus the right-arm pivot and slanted
	/// handheld.
	/// </summary>
	private void Kiss__Action(int State,int Image){
		init.Image(State,Image);
		init.Head__Kiss(State);

		MyBehaviour.Set(ref chr._states[State].handheld.pivot,
			state._handheld.pivot.arm_Right
		);

		MyBehaviour.Set(ref chr._states[State].handheld.state,
			_Dressing._handheld.__state.slant
		);
	}
	/// <summary>
	/// Keeps the ready id in a local because it is used three times. Head__Side gets 0 as its
	/// second argument instead of a state._mouth value.
	/// </summary>
	private void Air_Kiss__Ready(){
		int a = state._id.air_Kiss.ready;

		init.Image(a,_Image.state.air_Kiss.standard.ready);
		init.Head__Side(a,0);

		MyBehaviour.False(ref chr._states[a].handheld.enable);
	}
	/// <summary>
	/// Shared by air kiss action, end and combo; the head matches Kiss__Action, but the handheld
	/// goes to MyBehaviour.False instead of getting a pivot and state.
	/// </summary>
	private void Air_Kiss__Action(int State,int Image){
		init.Image(State,Image);
		init.Head__Kiss(State);

		MyBehaviour.False(ref chr._states[State].handheld.enable);
	}
	/// <summary>
	/// Greet image and ids are fixed here, with a standard head and handheld.enable passed to
	/// MyBehaviour.False.
	/// </summary>
	private void Hand_In_Hand__Greet(){
		init.Image(
			state._id.hand_In_Hand.greet,
			_Image.state.hand_In_Hand.greet.standard
		);

		init.Head__Standard(state._id.hand_In_Hand.greet);

		MyBehaviour.False(ref chr._states[state._id.hand_In_Hand.greet].handheld.enable);
	}
	/// <summary>
	/// Base for the idle variants. Only this base calls init.Body__Idle; the run, jump and fly
	/// bases skip it.
	/// </summary>
	private void Hand_In_Hand__Idle_(int State,int Image){
		init.Image(State,Image);
		init.Body__Idle(State);

		MyBehaviour.False(ref chr._states[State].handheld.enable);
	}
	/// <summary>
	/// The head call runs after the base, so the Standard, Up and Side variants of each motion
	/// differ only in which head setup follows.
	/// </summary>
	private void Hand_In_Hand__Idle__Standard(int State,int Image){
		Hand_In_Hand__Idle_(State,Image);
		init.Head__Standard(State);
	}
	/// <summary>
	/// Up variants use Head__Standard__Up.
	/// </summary>
	private void Hand_In_Hand__Idle__Up(int State,int Image){
		Hand_In_Hand__Idle_(State,Image);
		init.Head__Standard__Up(State);
	}
	/// <summary>
	/// Side variants pass 0 to Head__Side, like most side heads in this class.
	/// </summary>
	private void Hand_In_Hand__Idle__Side(int State,int Image){
		Hand_In_Hand__Idle_(State,Image);
		init.Head__Side(State,0);
	}
	/// <summary>
	/// The image is fixed to back.greet.standard, so only the id comes from the caller.
	/// </summary>
	private void Hand_In_Hand__Greet__Back(int State){
		init.Image(
			State,
			_Image.state.hand_In_Hand.back.greet.standard
		);

		init.Head__Standard(State);

		MyBehaviour.False(ref chr._states[State].handheld.enable);
	}
	/// <summary>
	/// Same body as Hand_In_Hand__Jump_ and Hand_In_Hand__Fly_: the image, then handheld.enable to
	/// MyBehaviour.False, with no Body__Idle step.
	/// </summary>
	private void Hand_In_Hand__Run_(int State,int Image){
		init.Image(State,Image);
		MyBehaviour.False(ref chr._states[State].handheld.enable);
	}
	private void Hand_In_Hand__Run__Standard(int State,int Image){
		Hand_In_Hand__Run_(State,Image);
		init.Head__Standard(State);
	}
	private void Hand_In_Hand__Run__Up(int State,int Image){
		Hand_In_Hand__Run_(State,Image);
		init.Head__Standard__Up(State);
	}
	private void Hand_In_Hand__Run__Side(int State,int Image){
		Hand_In_Hand__Run_(State,Image);
		init.Head__Side(State,0);
	}
	/// <summary>
	/// Pairs the caller's image with Head__Back__Up; Stair__Down below differs only in using
	/// Head__Front.
	/// </summary>
	private void Hand_In_Hand__Stair__Up(int State,int Image_State){
		init.Image(State,Image_State);
		init.Head__Back__Up(State);

		MyBehaviour.False(ref chr._states[State].handheld.enable);
	}
	private void Hand_In_Hand__Stair__Down(int State,int Image_State){
		init.Image(State,Image_State);
		init.Head__Front(State);

		MyBehaviour.False(ref chr._states[State].handheld.enable);
	}
	/// <summary>
	/// Base for jump variants, matching the run and fly bases.
	/// </summary>
	private void Hand_In_Hand__Jump_(int State,int Image){
		init.Image(State,Image);
		MyBehaviour.False(ref chr._states[State].handheld.enable);
	}
	private void Hand_In_Hand__Jump__Standard(int State,int Image){
		Hand_In_Hand__Jump_(State,Image);
		init.Head__Standard(State);
	}
	private void Hand_In_Hand__Jump__Up(int State,int Image){
		Hand_In_Hand__Jump_(State,Image);
		init.Head__Standard__Up(State);
	}
	private void Hand_In_Hand__Jump__Side(int State,int Image){
		Hand_In_Hand__Jump_(State,Image);
		init.Head__Side(State,0);
	}
	/// <summary>
	/// Base for fly variants, matching the run and jump bases.
	/// </summary>
	private void Hand_In_Hand__Fly_(int State,int Image){
		init.Image(State,Image);
		MyBehaviour.False(ref chr._states[State].handheld.enable);
	}
	private void Hand_In_Hand__Fly__Standard(int State,int Image){
		Hand_In_Hand__Fly_(State,Image);
		init.Head__Standard(State);
	}
	private void Hand_In_Hand__Fly__Up(int State,int Image){
		Hand_In_Hand__Fly_(State,Image);
		init.Head__Standard__Up(State);
	}
	private void Hand_In_Hand__Fly__Side(int State,int Image){
		Hand_In_Hand__Fly_(State,Image);
		init.Head__Side(State,0);
	}
	/// <summary>
	/// Standard head, with handheld.enable passed to MyBehaviour.False.
	/// </summary>
	private void Hand_In_Hand__Action(int State,int Image){
		init.Image(State,Image);
		init.Head__Standard(State);

		MyBehaviour.False(ref chr._states[State].handheld.enable);
	}
	/// <summary>
	/// Same as Hand_In_Hand__Action except for Head__Back__Up.
	/// </summary>
	private void Hand_In_Hand__Action__Up(int State,int Image){
		init.Image(State,Image);
		init.Head__Back__Up(State);

		MyBehaviour.False(ref chr._states[State].handheld.enable);
	}
	/// <summary>
	/// Standard head with handheld.enable to MyBehaviour.False. Rock_Paper_Scissors has the same
	/// body.
	/// </summary>
	private void Clapping(int State,int Image){
		init.Image(State,Image);
		init.Head__Standard(State);

		MyBehaviour.False(ref chr._states[State].handheld.enable);
	}
	/// <summary>
	/// Slap 1 uses a standard head for ready and a side head for its actions. Slap 2 reverses this.
	/// </summary>
	private void Slap__1__Ready(){
		init.Image(state._id.slap._1.ready,_Image.state.slap._1.ready);
		init.Head__Standard(state._id.slap._1.ready);

		MyBehaviour.False(ref chr._states[state._id.slap._1.ready].handheld.enable);
	}
	/// <summary>
	/// Shared by slap 1 action and end; the caller chooses frame 0 or 1.
	/// </summary>
	private void Slap__1__Action(int State,int Image){
		init.Image(State,Image);
		init.Head__Side(State,0);

		MyBehaviour.False(ref chr._states[State].handheld.enable);
	}
	/// <summary>
	/// Side head on ready, the reverse of slap 1.
	/// </summary>
	private void Slap__2__Ready(){
		init.Image(state._id.slap._2.ready,_Image.state.slap._2.ready);
		init.Head__Side(state._id.slap._2.ready,0);

		MyBehaviour.False(ref chr._states[state._id.slap._2.ready].handheld.enable);
	}
	/// <summary>
	/// Shared by slap 2 action and end with a standard head.
	/// </summary>
	private void Slap__2__Action(int State,int Image){
		init.Image(State,Image);
		init.Head__Standard(State);

		MyBehaviour.False(ref chr._states[State].handheld.enable);
	}
	/// <summary>
	/// Shared by both ready ids and the three hand shapes; only the image differs between them.
	/// </summary>
	private void Rock_Paper_Scissors(int State,int Image){
		init.Image(State,Image);
		init.Head__Standard(State);

		MyBehaviour.False(ref chr._states[State].handheld.enable);
	}
	/// <summary>
	/// After the standard head, ready sets the defecate eye state, and handheld.enable goes to
	/// MyBehaviour.False.
	/// </summary>
	private void Fart__Ready(int State){
		init.Image(State,_Image.state.fart.standard.ready);
		init.Head__Standard(State);

		MyBehaviour.Set(ref chr._states[State].face.state.eyes,
			_Dressing._face.eyes.state.defecate
		);

		MyBehaviour.False(ref chr._states[State].handheld.enable);
	}
	/// <summary>
	/// Sets the mouth to the piss state instead of setting the eyes, so ready and action change
	/// different face parts.
	/// </summary>
	private void Fart__Action(int State){
		init.Image(State,_Image.state.fart.standard.action);
		init.Head__Standard(State);

		MyBehaviour.Set(ref chr._states[State].face.state.mouth,
			_Dressing._face.mouth.state.piss
		);

		MyBehaviour.False(ref chr._states[State].handheld.enable);
	}
	/// <summary>
	/// Side head with the handheld set to stand, and no pivot.
	/// </summary>
	private void Give__Ready(){
		init.Image(state._id.give.ready,_Image.state.give.ready);
		init.Head__Side(state._id.give.ready,0);

		MyBehaviour.Set(ref chr._states[state._id.give.ready].handheld.state,
			_Dressing._handheld.__state.stand
		);
	}
	/// <summary>
	/// Takes element 0 of give.action. It sets the right-arm pivot before the action.small handheld
	/// state.
	/// </summary>
	private void Give__Action(){
		init.Image(state._id.give.action,_Image.state.give.action[0]);
		init.Head__Side(state._id.give.action,0);

		MyBehaviour.Set(ref chr._states[state._id.give.action].handheld.pivot,
			state._handheld.pivot.arm_Right
		);

		MyBehaviour.Set(ref chr._states[state._id.give.action].handheld.state,
			_Dressing._handheld.__state.action.small
		);
	}
	/// <summary>
	/// Sets sleep eyes and the smell_Flower.side handheld state after the side head.
	/// </summary>
	private void Smell_Flower(){
		init.Image(state._id.smell_Flower,_Image.state.smell_Flower.standard);
		init.Head__Side(state._id.smell_Flower,0);

		MyBehaviour.Set(ref chr._states[state._id.smell_Flower].face.state.eyes,
			_Dressing._face.eyes.state.sleep
		);

		MyBehaviour.Set(ref chr._states[state._id.smell_Flower].handheld.state,
			_Dressing._handheld.__state.smell_Flower.side
		);
	}
	/// <summary>
	/// Sets depth middle_Middle before the drink.ready handheld state.
	/// </summary>
	private void Drink__Standard__Ready(){
		init.Image(state._id.drink.standard.ready,_Image.state.drink.standard.ready.standard);
		init.Head__Side(state._id.drink.standard.ready,0);

		MyBehaviour.Set(ref chr._states[state._id.drink.standard.ready].handheld.depth,
			state._handheld.depth.middle_Middle
		);

		MyBehaviour.Set(ref chr._states[state._id.drink.standard.ready].handheld.state,
			_Dressing._handheld.__state.drink.ready
		);
	}
	/// <summary>
	/// Adds sleep eyes to the ready pattern and uses the drink.action handheld state.
	/// </summary>
	private void Drink__Standard__Action(){
		init.Image(state._id.drink.standard.action,_Image.state.drink.standard.action.standard);
		init.Head__Side(state._id.drink.standard.action,0);

		MyBehaviour.Set(ref chr._states[state._id.drink.standard.action].face.state.eyes,
			_Dressing._face.eyes.state.sleep
		);

		MyBehaviour.Set(ref chr._states[state._id.drink.standard.action].handheld.depth,
			state._handheld.depth.middle_Middle
		);

		MyBehaviour.Set(ref chr._states[state._id.drink.standard.action].handheld.state,
			_Dressing._handheld.__state.drink.action
		);
	}
	/// <summary>
	/// Same writes as Drink__Standard__Ready, with the clink ready image and id.
	/// </summary>
	private void Drink__Clink__Ready(){
		init.Image(state._id.drink.clink.ready,_Image.state.drink.clink.ready.standard);
		init.Head__Side(state._id.drink.clink.ready,0);

		MyBehaviour.Set(ref chr._states[state._id.drink.clink.ready].handheld.depth,
			state._handheld.depth.middle_Middle
		);

		MyBehaviour.Set(ref chr._states[state._id.drink.clink.ready].handheld.state,
			_Dressing._handheld.__state.drink.ready
		);
	}
	/// <summary>
	/// Serves clink standard and combo with frame 0 of clink.action.standard. Unlike
	/// Drink__Standard__Action, the handheld state here is drink.ready.
	/// </summary>
	private void Drink__Clink__Action(int State){
		init.Image(State,_Image.state.drink.clink.action.standard[0]);
		init.Head__Side(State,0);

		MyBehaviour.Set(ref chr._states[State].handheld.depth,
			state._handheld.depth.middle_Middle
		);

		MyBehaviour.Set(ref chr._states[State].handheld.state,
			_Dressing._handheld.__state.drink.ready
		);
	}
	/// <summary>
	/// The only helper here that uses Head__Standard__Long, passing 0 for both extra arguments. It
	/// then sets the eyes, beard, mouth, depth and handheld for the ready id; no other helper
	/// writes the beard.
	/// </summary>
	private void Sneeze__Ready(){
		init.Image(state._id.sneeze.ready,_Image.state.sneeze.ready);
		init.Head__Standard__Long(state._id.sneeze.ready,0,0);

		MyBehaviour.Set(ref chr._states[state._id.sneeze.ready].face.state.eyes,
			_Dressing._face.eyes.state.sneeze
		);

		MyBehaviour.Set(ref chr._states[state._id.sneeze.ready].face.state.beard,
			_Dressing._face.beard.state.horizontal
		);

		MyBehaviour.Set(ref chr._states[state._id.sneeze.ready].face.state.mouth,
			_Dressing._face.mouth.state.sneeze
		);

		MyBehaviour.Set(ref chr._states[state._id.sneeze.ready].handheld.depth,
			state._handheld.depth.middle_Middle
		);

		MyBehaviour.Set(ref chr._states[state._id.sneeze.ready].handheld.state,
			_Dressing._handheld.__state.tissue.sneeze.standard.ready
		);
	}
	/// <summary>
	/// Serves sneeze action and every end direction. It sets the defecate eyes, front depth and the
	/// tissue action handheld state on each.
	/// </summary>
	private void Sneeze__End(int State,int Image_State){
		init.Image(State,Image_State);
		init.Head__Standard(State);

		MyBehaviour.Set(ref chr._states[State].face.state.eyes,
			_Dressing._face.eyes.state.defecate
		);

		MyBehaviour.Set(ref chr._states[State].handheld.depth,
			state._handheld.depth.front
		);

		MyBehaviour.Set(ref chr._states[State].handheld.state,
			_Dressing._handheld.__state.tissue.sneeze.standard.action
		);
	}
	/// <summary>
	/// Frame 0 of broom_Sweep with the broom.sweep handheld state.
	/// </summary>
	private void Broom_Sweep__Action(){
		init.Image(state._id.broom_Sweep.action,_Image.state.broom_Sweep[0]);
		init.Head__Standard(state._id.broom_Sweep.action);

		MyBehaviour.Set(ref chr._states[state._id.broom_Sweep.action].handheld.state,
			_Dressing._handheld.__state.broom.sweep
		);
	}
	/// <summary>
	/// Frame 1 of broom_Sweep with the same broom.sweep handheld state as the action.
	/// </summary>
	private void Broom_Sweep__Idle(int State){
		init.Image(State,_Image.state.broom_Sweep[1]);
		init.Head__Standard(State);

		MyBehaviour.Set(ref chr._states[State].handheld.state,
			_Dressing._handheld.__state.broom.sweep
		);
	}
	/// <summary>
	/// Head__Standard__Up with the umberlla.up handheld state, shared by all four transition ids.
	/// </summary>
	private void Umberlla__Up(int State){
		init.Image(State,_Image.state.umberlla.up.standard);
		init.Head__Standard__Up(State);

		MyBehaviour.Set(ref chr._states[State].handheld.state,
			_Dressing._handheld.__state.umberlla.up
		);
	}
	/// <summary>
	/// Shelter sets the handheld state to action.small rather than umberlla.up.
	/// </summary>
	private void Umberlla__Shelter(int State){
		init.Image(State,_Image.state.umberlla.shelter.standard);
		init.Head__Standard(State);

		MyBehaviour.Set(ref chr._states[State].handheld.state,
			_Dressing._handheld.__state.action.small
		);
	}
	/// <summary>
	/// Standard head with the umberlla.up handheld state.
	/// </summary>
	private void Umberlla__Together__Standard(int State){
		init.Image(State,_Image.state.umberlla.together.standard.standard);
		init.Head__Standard(State);

		MyBehaviour.Set(ref chr._states[State].handheld.state,
			_Dressing._handheld.__state.umberlla.up
		);
	}
	/// <summary>
	/// Face__Shy runs last, so it is applied on top of the complete standard setup.
	/// </summary>
	private void Umberlla__Together__Standard__Shy(int State){
		Umberlla__Together__Standard(State);
		init.Face__Shy(State);
	}
	//우산:함께:아래
	private void Umberlla__Together__Down(int State){
		// Same writes as Umberlla__Together__Standard except for the image entry.
		init.Image(State,_Image.state.umberlla.together.down.standard);
		init.Head__Standard(State);

		MyBehaviour.Set(ref chr._states[State].handheld.state,
			_Dressing._handheld.__state.umberlla.up
		);
	}
	//우산:함께:아래:부끄
	private void Umberlla__Together__Down__Shy(int State){
		// Like the standard shy variant, Face__Shy runs after the base setup.
		Umberlla__Together__Down(State);
		init.Face__Shy(State);
	}
	//우산:함계:키스
	private void Umberlla__Together__Kiss(int State,int Image_State){
		// Head__Kiss with the umberlla.up handheld state, for both kiss ids.
		init.Image(State,Image_State);
		init.Head__Kiss(State);

		MyBehaviour.Set(ref chr._states[State].handheld.state,
			_Dressing._handheld.__state.umberlla.up
		);
	}
	/// <summary>
	/// Standard head with the watering handheld state.
	/// </summary>
	private void Watering(){
		init.Image(state._id.watering,_Image.state.watering);
		init.Head__Standard(state._id.watering);

		MyBehaviour.Set(ref chr._states[state._id.watering].handheld.state,
			_Dressing._handheld.__state.watering
		);
	}
	/// <summary>
	/// Routes the head through the public Blow_Bubble__Ready__Head. It then sets middle_Front
	/// depth, the right-arm pivot and the side_Ready handheld state.
	/// </summary>
	private void Blow_Bubble__Ready(){
		init.Image(state._id.blow_Bubble.ready,_Image.state.blow_Bubble.ready);
		Blow_Bubble__Ready__Head(state._id.blow_Bubble.ready);
		
		MyBehaviour.Set(ref chr._states[state._id.blow_Bubble.ready].handheld.depth,
			state._handheld.depth.middle_Front
		);

		MyBehaviour.Set(ref chr._states[state._id.blow_Bubble.ready].handheld.pivot,
			state._handheld.pivot.arm_Right
		);

		MyBehaviour.Set(ref chr._states[state._id.blow_Bubble.ready].handheld.state,
			_Dressing._handheld.__state.blow_Bubble.side_Ready
		);
	}
	/// <summary>
	/// Head-only part of bubble ready, made public so the same head can be applied to another id
	/// without the image or handheld writes.
	/// </summary>
	public void Blow_Bubble__Ready__Head(int State){
		init.Head__Side(State,state._mouth.open_3);
	}
	/// <summary>
	/// The head comes from Blow_Bubble__Action__Head. It then sets the right-arm pivot and the
	/// action.small handheld state, with no depth write.
	/// </summary>
	private void Blow_Bubble__Action(int State){
		init.Image(State,_Image.state.blow_Bubble.action);
		Blow_Bubble__Action__Head(State);

		MyBehaviour.Set(ref chr._states[State].handheld.pivot,
			state._handheld.pivot.arm_Right
		);

		MyBehaviour.Set(ref chr._states[State].handheld.state,
			_Dressing._handheld.__state.action.small
		);
	}
	/// <summary>
	/// Sleep eyes and the _null mouth are set after Head__Side, so they replace whatever that call
	/// leaves in those two fields.
	/// </summary>
	public void Blow_Bubble__Action__Head(int State){
		init.Head__Side(State,0);

		MyBehaviour.Set(ref chr._states[State].face.state.eyes,
			_Dressing._face.eyes.state.sleep
		);

		MyBehaviour.Set(ref chr._states[State].face.state.mouth,
			_Dressing._face.mouth.state._null
		);
	}
	/// <summary>
	/// Sets the piss mouth, middle_Middle depth and the whistle ready handheld state after the
	/// standard head.
	/// </summary>
	private void Whistle__Ready(){
		init.Image(state._id.whistle.ready,_Image.state.whistle.standard.ready);
		init.Head__Standard(state._id.whistle.ready);

		MyBehaviour.Set(ref chr._states[state._id.whistle.ready].face.state.mouth,
			_Dressing._face.mouth.state.piss
		);

		MyBehaviour.Set(ref chr._states[state._id.whistle.ready].handheld.depth,
			state._handheld.depth.middle_Middle
		);

		MyBehaviour.Set(ref chr._states[state._id.whistle.ready].handheld.state,
			_Dressing._handheld.__state.whistle.standard.ready
		);
	}
	/// <summary>
	/// Switches to the defecate eyes, front depth and the whistle action handheld state.
	/// </summary>
	private void Whistle__Action(){
		init.Image(state._id.whistle.action,_Image.state.whistle.standard.action);
		init.Head__Standard(state._id.whistle.action);

		MyBehaviour.Set(ref chr._states[state._id.whistle.action].face.state.eyes,
			_Dressing._face.eyes.state.defecate
		);

		MyBehaviour.Set(ref chr._states[state._id.whistle.action].handheld.depth,
			state._handheld.depth.front
		);

		MyBehaviour.Set(ref chr._states[state._id.whistle.action].handheld.state,
			_Dressing._handheld.__state.whistle.standard.action
		);
	}
	/// <summary>
	/// Same as Whistle__Action without the eye write, on the end id.
	/// </summary>
	private void Whistle__End(){
		init.Image(state._id.whistle.end,_Image.state.whistle.standard.action);
		init.Head__Standard(state._id.whistle.end);

		MyBehaviour.Set(ref chr._states[state._id.whistle.end].handheld.depth,
			state._handheld.depth.front
		);

		MyBehaviour.Set(ref chr._states[state._id.whistle.end].handheld.state,
		_Dressing._handheld.__state.whistle.standard.action
		);
	}
	/// <summary>
	/// Side head with the slash down ready handheld state. No depth is written, unlike
	/// Slash__Up__Ready.
	/// </summary>
	private void Slash__Down__Ready(){
		init.Image(state._id.slash.down.ready,_Image.state.slash.down.ready);
		init.Head__Side(state._id.slash.down.ready,0);
	
		MyBehaviour.Set(ref chr._states[state._id.slash.down.ready].handheld.state,
			_Dressing._handheld.__state.slash.down.ready
		);
	}
	/// <summary>
	/// Serves slash down standard, forward and end with middle_Back depth.
	/// </summary>
	private void Slash__Down__Action(int State,int Image_State){
		init.Image(State,Image_State);
		init.Head__Side(State,0);

		MyBehaviour.Set(ref chr._states[State].handheld.depth,
			state._handheld.depth.middle_Back
		);

		MyBehaviour.Set(ref chr._states[State].handheld.state,
			_Dressing._handheld.__state.slash.down.action
		);
	}
	/// <summary>
	/// Standard head, with front depth before the slash up ready handheld state.
	/// </summary>
	private void Slash__Up__Ready(){
		init.Image(state._id.slash.up.ready,_Image.state.slash.up.ready);
		init.Head__Standard(state._id.slash.up.ready);

		MyBehaviour.Set(ref chr._states[state._id.slash.up.ready].handheld.depth,
			state._handheld.depth.front
		);

		MyBehaviour.Set(ref chr._states[state._id.slash.up.ready].handheld.state,
			_Dressing._handheld.__state.slash.up.ready
		);
	}
	/// <summary>
	/// Same as Slash__Down__Action but with the slash up action handheld state.
	/// </summary>
	private void Slash__Up__Action(int State,int Image_State){
		init.Image(State,Image_State);
		init.Head__Side(State,0);

		MyBehaviour.Set(ref chr._states[State].handheld.depth,
			state._handheld.depth.middle_Back
		);

		MyBehaviour.Set(ref chr._states[State].handheld.state,
			_Dressing._handheld.__state.slash.up.action
		);
	}
	/// <summary>
	/// Side head with the gun_Shoot handheld state, and no depth or pivot.
	/// </summary>
	private void Gun_Shoot(int State,int Image_State){
		init.Image(State,Image_State);
		init.Head__Side(State,0);

		MyBehaviour.Set(ref chr._states[State].handheld.state,
			_Dressing._handheld.__state.gun_Shoot
		);
	}
	/// <summary>
	/// Standard head for charge, with handheld.enable passed to MyBehaviour.False.
	/// </summary>
	private void Throw__Charge(){
		init.Image(state._id._throw.charge,_Image.state._throw.charge);
		init.Head__Standard(state._id._throw.charge);

		MyBehaviour.False(ref chr._states[state._id._throw.charge].handheld.enable);
	}
	/// <summary>
	/// Side head for both throw actions, with handheld.enable passed to MyBehaviour.False.
	/// </summary>
	private void Throw__Action(int State,int Image_State){
		init.Image(State,Image_State);
		init.Head__Side(State,0);

		MyBehaviour.False(ref chr._states[State].handheld.enable);
	}
}
