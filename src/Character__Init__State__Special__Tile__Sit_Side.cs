/*
 * Sets up a character's side-facing sitting poses. Init goes through the ids under
 * state._id.sit.side and, for each one, assigns an image with init.Image and sets up the head,
 * mostly with init.Head__Side. It then writes face eyes, handheld depth, pivot and handheld state
 * into the matching chr._states entry. Most helpers take a state id and often an image index, so
 * one helper can configure several related states, such as an action and its end. Before Init
 * runs, chr, state and init must be assigned and chr._states must have an entry for each id used
 * here.
 */
using UnityEngine;

public class Character__Init__State__Special__Tile__Sit_Side : MyBehaviour {
	/// <summary>
	/// Holds the _states array that the helpers write into, indexed by state id.
	/// </summary>
	public Character__Manager       chr;
	/// <summary>
	/// Supplies the state ids plus the handheld depth, handheld pivot and mouth constants used
	/// below.
	/// </summary>
	public Character__State           state;
	/// <summary>
	/// Shared initializer whose Image, Head__Side, Face__Shy and standard.action helpers do the
	/// image and head setup for these states.
	/// </summary>
	public Character__Init__State     init;

	public void Init() {
		// The standard idle goes first, and Idle__Shy reuses the same Idle setup for its own id.
		Idle(                          state._id.sit.side.standard                                                             );
		Idle__Shy();
		Jump();
		Action(                        state._id.sit.side.action                                                               );
		// Eating uses the shared standard action helpers, given sit-side ids and images; the eat
		// action takes frame 0 of its image array.
		init.standard.action.Eat__Ready(   state._id.sit.side.eat.ready, _Image.state.sit.side.eat.ready                       );
		init.standard.action.Eat__Action(  state._id.sit.side.eat.action, _Image.state.sit.side.eat.action[0]                  );
		// Clapping action uses the first clapping image and the end uses the last one through
		// Length - 1; with three images the end gets index 2. Both indexings need a non-empty
		// array.
		Clapping(                      state._id.sit.side.clapping.action, _Image.state.sit.side.clapping[0]                   );
		Clapping(                      state._id.sit.side.clapping.end, _Image.state.sit.side.clapping[_Image.state.sit.side.clapping.Length - 1]  );
		// The static ready pose takes ready[0] and the animated ready pose takes ready[1], so that
		// array needs at least two images.
		Rock_Paper_Scissors(           state._id.sit.side.rock_Paper_Scissors.ready._static, _Image.state.sit.side.rock_Paper_Scissors.ready[0]    );
		Rock_Paper_Scissors(           state._id.sit.side.rock_Paper_Scissors.ready.animation, _Image.state.sit.side.rock_Paper_Scissors.ready[1] );
		Rock_Paper_Scissors(           state._id.sit.side.rock_Paper_Scissors.rock, _Image.state.sit.side.rock_Paper_Scissors.rock         );
		Rock_Paper_Scissors(           state._id.sit.side.rock_Paper_Scissors.paper, _Image.state.sit.side.rock_Paper_Scissors.paper        );
		Rock_Paper_Scissors(           state._id.sit.side.rock_Paper_Scissors.scissors, _Image.state.sit.side.rock_Paper_Scissors.scissors     );
		Smell_Flower();
		Drink__Standard__Ready();
		Drink__Standard__Action();
		Drink__Clink__Ready();
		Drink__Clink__Action();
		Sneeze__Ready();
		// Sneeze__End configures the sneeze action as well as each end variant. The standard end
		// reuses the down image, so standard and down differ only in their state id.
		Sneeze__End(                   state._id.sit.side.sneeze.action, _Image.state.sit.side.sneeze.action                   );
		Sneeze__End(                   state._id.sit.side.sneeze.end.standard, _Image.state.sit.side.sneeze.end.down           );
		Sneeze__End(                   state._id.sit.side.sneeze.end.up, _Image.state.sit.side.sneeze.end.up                   );
		Sneeze__End(                   state._id.sit.side.sneeze.end.down, _Image.state.sit.side.sneeze.end.down               );
		Blow_Bubble__Ready();
		// Action and end get the same bubble setup, differing only in id.
		Blow_Bubble__Action(           state._id.sit.side.blow_Bubble.action                                                   );
		Blow_Bubble__Action(           state._id.sit.side.blow_Bubble.end                                                      );
		// The end passes false, so only the action state writes the whistle eyes.
		Whistle(                       state._id.sit.side.whistle.action, true                                                 );
		Whistle(                       state._id.sit.side.whistle.end, false                                                   );
		Slash__Ready(                  state._id.sit.side.slash.ready, _Image.state.sit.side.slash.ready                       );
		Slash__Action(                 state._id.sit.side.slash.action, _Image.state.sit.side.slash.action                     );
		Slash__Action(                 state._id.sit.side.slash.end, _Image.state.sit.side.slash.end                           );
		Gun_Shoot(                     state._id.sit.side.gun_Shoot.shoot, _Image.state.sit.side.gun_Shoot.shoot               );
		Gun_Shoot(                     state._id.sit.side.gun_Shoot.end, _Image.state.sit.side.gun_Shoot.end                   );
	}
	/// <summary>
	/// Public entry that applies the idle sitting-side setup to any state id: idle image, head with
	/// 0 as the second Head__Side argument, tile depth and the standard sit-side handheld state. No
	/// pivot is set here.
	/// </summary>
	public void Idle(int State) {
		init.Image( State, _Image.state.sit.side.standard.idle                                                                 );
		init.Head__Side( State, 0 );
		Set( ref chr._states[State].handheld.depth, state._handheld.depth.tile                                                 );
		Set( ref chr._states[State].handheld.state, _Dressing._handheld.__state.sit.side.standard                              );
	}
	/// <summary>
	/// Runs the full Idle setup first, then calls Face__Shy on the same id, so the shy face is
	/// applied on top of the idle configuration.
	/// </summary>
	void Idle__Shy() {
		Idle(                          state._id.sit.side.shy                                                                  );
		init.Face__Shy(                state._id.sit.side.shy                                                                  );
	}
	/// <summary>
	/// Unlike idle, jump sets the handheld pivot to the right arm and leaves depth unwritten.
	/// </summary>
	void Jump() {
		init.Image(                    state._id.sit.side.jump, _Image.state.sit.side.standard.jump                            );
		init.Head__Side(               state._id.sit.side.jump, 0                                                              );
		Set( ref chr._states[state._id.sit.side.jump].handheld.pivot, state._handheld.pivot.arm_Right                          );
		Set( ref chr._states[state._id.sit.side.jump].handheld.state, _Dressing._handheld.__state.sit.side.jump                );
	}
	/// <summary>
	/// Public so any id can get the action pose: the first action image frame, right-arm pivot and
	/// the large action handheld state.
	/// </summary>
	public void Action(int State) {
		init.Image(                    State, _Image.state.sit.side.standard.action[0]                                         );
		init.Head__Side(               State, 0                                                                                );
		Set( ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right                                            );
		Set( ref chr._states[State].handheld.state, _Dressing._handheld.__state.action.large                                   );
	}
	/// <summary>
	/// Used for both clapping states. Besides image and head it only hands the handheld enable flag
	/// to False, and writes no handheld depth or state.
	/// </summary>
	void Clapping(int State, int Image) {
		init.Image(                    State, Image                                                                            );
		init.Head__Side(               State, 0                                                                                );
		False( ref chr._states[State].handheld.enable                                                                          );
	}
	/// <summary>
	/// Same shape as Clapping: image, head, and the handheld enable flag passed to False, with no
	/// handheld depth, pivot or state written.
	/// </summary>
	void Rock_Paper_Scissors(int State, int Image) {
		init.Image(                    State, Image                                                                            );
		init.Head__Side(               State, 0                                                                                );
		False( ref chr._states[State].handheld.enable                                                                          );
	}
	void Smell_Flower() {
		init.Image(                    state._id.sit.side.smell_Flower, _Image.state.sit.side.smell_Flower                     );
		init.Head__Side(               state._id.sit.side.smell_Flower, 0                                                      );
		// Eyes use the sleep state while smelling the flower; handheld state is the side flower
		// variant.
		Set( ref chr._states[state._id.sit.side.smell_Flower].face.state.eyes, _Dressing._face.eyes.state.sleep                );
		Set( ref chr._states[state._id.sit.side.smell_Flower].handheld.state, _Dressing._handheld.__state.smell_Flower.side     );
	}
	/// <summary>
	/// Shared head setup for the four drink states; each caller runs init.Image before this and
	/// writes its own handheld fields after.
	/// </summary>
	void Drink(int State) {
		init.Head__Side( State, 0                                                                                              );
	}
	void Drink__Standard__Ready() {
		init.Image(                    state._id.sit.side.drink.standard.ready, _Image.state.sit.side.drink.standard.ready     );
		Drink(                         state._id.sit.side.drink.standard.ready                                                 );
		// The ready pose keeps the handheld at tile depth; the matching action moves it to
		// middle_Middle.
		Set( ref chr._states[state._id.sit.side.drink.standard.ready].handheld.depth, state._handheld.depth.tile               );
		Set( ref chr._states[state._id.sit.side.drink.standard.ready].handheld.state, _Dressing._handheld.__state.drink.ready   );
	}
	void Drink__Standard__Action() {
		init.Image(                    state._id.sit.side.drink.standard.action, _Image.state.sit.side.drink.standard.action   );
		Drink(                         state._id.sit.side.drink.standard.action                                                );
		// Drinking closes the eyes with the sleep state, which the ready pose does not set.
		Set( ref chr._states[state._id.sit.side.drink.standard.action].face.state.eyes, _Dressing._face.eyes.state.sleep        );
		Set( ref chr._states[state._id.sit.side.drink.standard.action].handheld.depth, state._handheld.depth.middle_Middle     );
		Set( ref chr._states[state._id.sit.side.drink.standard.action].handheld.state, _Dressing._handheld.__state.drink.action );
	}
	void Drink__Clink__Ready() {
		init.Image(                    state._id.sit.side.drink.clink.ready, _Image.state.sit.side.drink.clink.ready           );
		Drink(                         state._id.sit.side.drink.clink.ready                                                    );
		Set( ref chr._states[state._id.sit.side.drink.clink.ready].handheld.depth, state._handheld.depth.tile                  );
		Set( ref chr._states[state._id.sit.side.drink.clink.ready].handheld.state, _Dressing._handheld.__state.drink.ready      );
	}
	void Drink__Clink__Action() {
		// Takes frame 0 of the clink action images. It moves depth to middle_Middle but keeps the
		// drink ready handheld state, unlike the standard action which switches to drink.action.
		init.Image(                    state._id.sit.side.drink.clink.action, _Image.state.sit.side.drink.clink.action[0]      );
		Drink(                         state._id.sit.side.drink.clink.action                                                   );
		Set( ref chr._states[state._id.sit.side.drink.clink.action].handheld.depth, state._handheld.depth.middle_Middle          );
		Set( ref chr._states[state._id.sit.side.drink.clink.action].handheld.state, _Dressing._handheld.__state.drink.ready      );
	}
	void Sneeze__Ready() {
		init.Image(                    state._id.sit.side.sneeze.ready, _Image.state.sit.side.sneeze.ready                     );
		// The only Head__Side call here whose second argument is a mouth value,
		// state._mouth.open_2, where the others pass 0.
		init.Head__Side(               state._id.sit.side.sneeze.ready, state._mouth.open_2                                    );
		// Ready uses the sneeze eyes, while every state set up by Sneeze__End uses the defecate
		// eyes.
		Set( ref chr._states[state._id.sit.side.sneeze.ready].face.state.eyes, _Dressing._face.eyes.state.sneeze               );
		Set( ref chr._states[state._id.sit.side.sneeze.ready].handheld.depth, state._handheld.depth.front                      );
		Set( ref chr._states[state._id.sit.side.sneeze.ready].handheld.state, _Dressing._handheld.__state.tissue.sneeze.standard.ready         );
	}
	/// <summary>
	/// Shared by the sneeze action and its three end states: defecate eyes, front depth and the
	/// tissue sneeze action handheld state.
	/// </summary>
	void Sneeze__End(int State, int Image_State) {
		init.Image(                    State, Image_State                                                                      );
		init.Head__Side(               State, 0                                                                                );
		Set( ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.defecate                                       );
		Set( ref chr._states[State].handheld.depth, state._handheld.depth.front                                                );
		Set( ref chr._states[State].handheld.state, _Dressing._handheld.__state.tissue.sneeze.standard.action                 );
	}
	void Blow_Bubble__Ready() {
		init.Image(                    state._id.sit.side.blow_Bubble.ready, _Image.state.sit.side.blow_Bubble.ready           );
		// Head setup comes from the shared blow bubble helper, not Head__Side, as it also does for
		// the action state.
		init.standard.action.Blow_Bubble__Ready__Head( state._id.sit.side.blow_Bubble.ready                                   );
		// Ready holds the handheld at middle_Front with a right-arm pivot; the action moves it to
		// back depth.
		Set( ref chr._states[state._id.sit.side.blow_Bubble.ready].handheld.depth, state._handheld.depth.middle_Front         );
		Set( ref chr._states[state._id.sit.side.blow_Bubble.ready].handheld.pivot, state._handheld.pivot.arm_Right            );
		Set( ref chr._states[state._id.sit.side.blow_Bubble.ready].handheld.state, _Dressing._handheld.__state.blow_Bubble.side_Ready );
	}
	/// <summary>
	/// Used for both action and end, so both share the action image, back depth and the small
	/// action handheld state.
	/// </summary>
	void Blow_Bubble__Action(int State) {
		init.Image(                    State, _Image.state.sit.side.blow_Bubble.action                                         );
		init.standard.action.Blow_Bubble__Action__Head( State                                                                  );
		Set( ref chr._states[State].handheld.depth, state._handheld.depth.back                                                 );
		Set( ref chr._states[State].handheld.state, _Dressing._handheld.__state.action.small                                   );
	}
	/// <summary>
	/// Used for both whistle states. is_Eyes decides whether the defecate eyes are written, so the
	/// end state, which passes false, leaves eyes unset.
	/// </summary>
	void Whistle(int State, bool is_Eyes = true) {
		init.Image(                    State, _Image.state.sit.side.whistle                                                    );
		init.Head__Side(               State, 0                                                                                );
		if ( is_Eyes )
			Set( ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.defecate                                   );
		Set( ref chr._states[State].handheld.depth, state._handheld.depth.front                                                );
		Set( ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right                                            );
		Set( ref chr._states[State].handheld.state, _Dressing._handheld.__state.whistle.side                                   );
	}
	/// <summary>
	/// Ready and Slash__Action share image, head and tile depth, and differ only in the slash down
	/// ready or action handheld state.
	/// </summary>
	void Slash__Ready(int State, int Image_State) {
		init.Image(                    State, Image_State                                                                      );
		init.Head__Side(               State, 0                                                                                );
		Set( ref chr._states[State].handheld.depth, state._handheld.depth.tile                                                 );
		Set( ref chr._states[State].handheld.state, _Dressing._handheld.__state.slash.down.ready                               );
	}
	/// <summary>
	/// Configures both the slash action and its end with the same handheld state; only the passed
	/// image differs.
	/// </summary>
	void Slash__Action(int State, int Image_State) {
		init.Image(                    State, Image_State                                                                      );
		init.Head__Side(               State, 0                                                                                );
		Set( ref chr._states[State].handheld.depth, state._handheld.depth.tile                                                 );
		Set( ref chr._states[State].handheld.state, _Dressing._handheld.__state.slash.down.action                              );
	}
	/// <summary>
	/// Configures both shoot and end: tile depth and the gun_Shoot handheld state, with the image
	/// chosen by the caller.
	/// </summary>
	void Gun_Shoot(int State, int Image_State) {
		init.Image(                    State, Image_State                                                                      );
		init.Head__Side(               State, 0                                                                                );
		Set( ref chr._states[State].handheld.depth, state._handheld.depth.tile                                                 );
		Set( ref chr._states[State].handheld.state, _Dressing._handheld.__state.gun_Shoot                                      );
	}
}
