/// <summary>
/// Walks a fixed, nested tree of state fields under _Image.state and hands each field to Order.
/// Fields that are int arrays are first given a new array by States, sized from a step count on
/// _Image.__state.step, and then handed to Orders. One int counter, started at -1 in Init, is
/// passed by reference into every call, so each call sees whatever the previous call left in it and
/// the order of the calls is part of the data. The private helpers each cover one repeated sub-tree
/// shape, such as idle poses, slash, sit or car, and visit its members in a set order so Init can
/// reuse that sequence for every field of that shape.
/// </summary>
public class Init__Db__Image__State : MyBehaviour {
	/// <summary>
	/// Calling Init again restarts the counter at -1 and, through States, puts a new array in every
	/// array field, so code still holding a reference to an old array keeps the old contents.
	/// </summary>
	public void Init () {
		#region base
		// The counter starts one below zero and goes by ref into every call below, so whatever
		// value a call leaves in it is the value the next call receives. Inserting, deleting or
		// moving any call therefore shifts the counter value seen by every call after it, in this
		// method and in all the helpers.
		int I = -1;
		#endregion

		#region .Idle
		// The three idle variants share the _Idle shape, and each Idle call covers all six members
		// of one variant before the next call starts, so every standard member is visited before
		// any carry member.
		Idle (ref I, ref _Image.state.idle.standard);
		Idle (ref I, ref _Image.state.idle.carry);
		Idle (ref I, ref _Image.state.idle.umberlla);
		// stun is an int array whose length comes from step.stun. If step.stun were 4, a new
		// 4-element array would be created and passed to Orders together with the counter.
		States (ref I, ref _Image.state.stun, _Image.__state.step.stun);
		#endregion

		#region .Special
		#region .Slap_Bear
		// Five Slap_Bear variants. The helper walks each one as four members, in the order _1._1,
		// _1._2, _2._1, _2._2, before the next variant begins.
		Slap_Bear (ref I, ref _Image.state.slap_Bear.standard);
		Slap_Bear (ref I, ref _Image.state.slap_Bear.close);
		Slap_Bear (ref I, ref _Image.state.slap_Bear.pocket);
		Slap_Bear (ref I, ref _Image.state.slap_Bear.slim);
		Slap_Bear (ref I, ref _Image.state.slap_Bear.kimono);
		#endregion
		#endregion

		#region .Manual
		#region .Squat
		// The squat group mixes single fields, which go straight to Order, with array fields,
		// which States sizes from step.action.
		Order (ref I, ref _Image.state.pick);
		Order (ref I, ref _Image.state.squat.standard);
		States (ref I, ref _Image.state.squat.action, _Image.__state.step.action);
		#region .Fart
		Order (ref I, ref _Image.state.squat.fart.ready);
		Order (ref I, ref _Image.state.squat.fart.action);
		#endregion
		// This ready is an array sized by step.action, while kneel_Give.ready a few calls below
		// goes through Order. The same member name does not mean the same kind of field, so check
		// each call before copying a pattern.
		States (ref I, ref _Image.state.squat.rock_Paper_Scissors.ready, _Image.__state.step.action);
		Order (ref I, ref _Image.state.squat.rock_Paper_Scissors.rock);
		Order (ref I, ref _Image.state.squat.rock_Paper_Scissors.paper);
		Order (ref I, ref _Image.state.squat.rock_Paper_Scissors.scissors);
		Order (ref I, ref _Image.state.squat.kneel_Give.ready);
		States (ref I, ref _Image.state.squat.kneel_Give.action, _Image.__state.step.action);
		Order (ref I, ref _Image.state.squat.sneeze.ready);
		Order (ref I, ref _Image.state.squat.sneeze.action);
		// The standing squat sneeze has five end directions, visited middle, left, right, up,
		// down. The side-sitting and kneeling sneezes handled by Special__Side__Sneeze have only
		// up and down.
		Order (ref I, ref _Image.state.squat.sneeze.end.middle);
		Order (ref I, ref _Image.state.squat.sneeze.end.left);
		Order (ref I, ref _Image.state.squat.sneeze.end.right);
		Order (ref I, ref _Image.state.squat.sneeze.end.up);
		Order (ref I, ref _Image.state.squat.sneeze.end.down);
		Order (ref I, ref _Image.state.squat.umberlla);
		#endregion
		#endregion

		#region .Move
		#region .Down
		Order (ref I, ref _Image.state.down);
		#endregion
		#region .Run
		// All five run variants get arrays of the same length, step.run. The hand-in-hand runs
		// further down use the same count, so changing that one count resizes all of these arrays
		// the next time Init runs.
		States (ref I, ref _Image.state.run.standard, _Image.__state.step.run);
		States (ref I, ref _Image.state.run.carry, _Image.__state.step.run);
		States (ref I, ref _Image.state.run.throw_Charge, _Image.__state.step.run);
		States (ref I, ref _Image.state.run.umberlla, _Image.__state.step.run);
		States (ref I, ref _Image.state.run.blow_Bubble, _Image.__state.step.run);
		#endregion
		#region .Dash
		// Every dash field is an array sized by step.dash, including both gun_Shoot members. The
		// brake, climb, jump and fly gun_Shoot members below go through Order instead.
		States (ref I, ref _Image.state.dash.standard, _Image.__state.step.dash);
		States (ref I, ref _Image.state.dash.carry, _Image.__state.step.dash);
		States (ref I, ref _Image.state.dash.gun_Shoot.shoot, _Image.__state.step.dash);
		States (ref I, ref _Image.state.dash.gun_Shoot.end, _Image.__state.step.dash);
		#endregion
		#region .Brake
		Order (ref I, ref _Image.state.brake.standard);
		Order (ref I, ref _Image.state.brake.carry);
		Order (ref I, ref _Image.state.brake.slash);
		Order (ref I, ref _Image.state.brake.gun_Shoot.shoot);
		Order (ref I, ref _Image.state.brake.gun_Shoot.end);
		#endregion
		#region .Slide
		Order (ref I, ref _Image.state.slide.standard);
		Order (ref I, ref _Image.state.slide.umberlla);
		#endregion
		#region .Walk
		// Each Walk call creates two step.walk-sized arrays, standard then umberlla, so the back
		// pair is fully handled before the front pair.
		Walk (ref I, ref _Image.state.walk.back);
		Walk (ref I, ref _Image.state.walk.front);
		#endregion
		#region .Climb
		// The two climb arrays use different counts, step.climb for move and step.action for
		// action, so their lengths can differ.
		States (ref I, ref _Image.state.climb.move, _Image.__state.step.climb);
		States (ref I, ref _Image.state.climb.action, _Image.__state.step.action);
		#region .Blow_Bubble
		Order (ref I, ref _Image.state.climb.blow_Bubble.ready);
		// The bubble-blowing climb move reuses step.climb, so it always has the same length as
		// climb.move.
		States (ref I, ref _Image.state.climb.blow_Bubble.move, _Image.__state.step.climb);
		#endregion
		#region .Slash
		Order (ref I, ref _Image.state.climb.slash.action);
		Order (ref I, ref _Image.state.climb.slash.end);
		#endregion
		#region .Gun_Shoot
		Order (ref I, ref _Image.state.climb.gun_Shoot.shoot);
		Order (ref I, ref _Image.state.climb.gun_Shoot.end);
		#endregion
		#endregion
		#region .Jump
		Order (ref I, ref _Image.state.jump.standard);
		Order (ref I, ref _Image.state.jump.carry);
		Order (ref I, ref _Image.state.jump.throw_Charge);
		#region .Action
		States (ref I, ref _Image.state.jump.action, _Image.__state.step.action);
		Order (ref I, ref _Image.state.jump.blow_Bubble);
		#endregion
		#region .Slash
		Order (ref I, ref _Image.state.jump.slash.action);
		Order (ref I, ref _Image.state.jump.slash.end);
		#endregion
		#region .Gun_Shoot
		Order (ref I, ref _Image.state.jump.gun_Shoot.shoot);
		Order (ref I, ref _Image.state.jump.gun_Shoot.end);
		#endregion
		#endregion
		#region .Fly
		// Only fly.standard is an array here. pocket is a single field, and carry, throw_Charge
		// and umberlla have the _Fly shape, which the Fly helper expands into standard then
		// pocket.
		States (ref I, ref _Image.state.fly.standard, _Image.__state.step.fly);
		#region .Umberlla
		Order (ref I, ref _Image.state.fly.pocket);
		Fly (ref I, ref _Image.state.fly.carry);
		Fly (ref I, ref _Image.state.fly.throw_Charge);
		Fly (ref I, ref _Image.state.fly.umberlla);
		#endregion
		#region .Slash
		Order (ref I, ref _Image.state.fly.slash.action);
		Order (ref I, ref _Image.state.fly.slash.end);
		#endregion
		#region .Gun_Shoot
		Order (ref I, ref _Image.state.fly.gun_Shoot.shoot);
		Order (ref I, ref _Image.state.fly.gun_Shoot.end);
		#endregion
		#endregion
		#endregion

		#region .Special
		#region .Press_Down
		Order (ref I, ref _Image.state.press_Down.ready);
		Order (ref I, ref _Image.state.press_Down.down);
		#endregion
		#region .Tumble
		Order (ref I, ref _Image.state.tumble);
		#endregion
		#region .Umberlla_Float
		Order (ref I, ref _Image.state.umberlla_Float);
		#endregion
		#region .Broom_Fly
		Order (ref I, ref _Image.state.broom_Fly._float);
		Order (ref I, ref _Image.state.broom_Fly.move);
		Order (ref I, ref _Image.state.broom_Fly.turn);
		#endregion
		#endregion

		#region .Action
		#region .Standard
		// The three action.standard variants are step.action arrays, while the matching
		// action.carry variants below are single fields passed to Order.
		States (ref I, ref _Image.state.action.standard.standard, _Image.__state.step.action);
		States (ref I, ref _Image.state.action.standard.pocket, _Image.__state.step.action);
		States (ref I, ref _Image.state.action.standard.kimono, _Image.__state.step.action);
		#endregion
		#region .Carry
		Order (ref I, ref _Image.state.action.carry.standard);
		Order (ref I, ref _Image.state.action.carry.pocket);
		Order (ref I, ref _Image.state.action.carry.kimono);
		#endregion
		#region .Up
		States (ref I, ref _Image.state.action.up, _Image.__state.step.action);
		#endregion
		#endregion

		#region .Interaction
		#region .Eat
		// Eat handles ready and then an action array. The same helper is reused for sit.side.eat,
		// so both eat sub-trees follow the same visiting order.
		Eat (ref I, ref _Image.state.eat);
		#endregion
		#region .Kiss
		Order (ref I, ref _Image.state.kiss.ready);
		Order (ref I, ref _Image.state.kiss.action);
		Order (ref I, ref _Image.state.kiss.end);
		#region .Air_Kiss
		// Six Air_Kiss variants. The helper visits ready, action and combo in that order for each
		// one, giving eighteen Order calls in all.
		Air_Kiss (ref I, ref _Image.state.air_Kiss.standard);
		Air_Kiss (ref I, ref _Image.state.air_Kiss.droop.standard);
		Air_Kiss (ref I, ref _Image.state.air_Kiss.droop.close);
		Air_Kiss (ref I, ref _Image.state.air_Kiss.pocket);
		Air_Kiss (ref I, ref _Image.state.air_Kiss.slim);
		Air_Kiss (ref I, ref _Image.state.air_Kiss.kimono);
		#endregion
		#endregion
		#region .Hand_In_Hand
		#region .Greet
		Order (ref I, ref _Image.state.hand_In_Hand.greet.standard);
		Order (ref I, ref _Image.state.hand_In_Hand.greet.droop);
		Order (ref I, ref _Image.state.hand_In_Hand.greet.pocket);
		#endregion
		#region .Front
		// front.idle and back.idle share the _Idle shape and expand to six members each, while
		// middle.idle is written as two separate Order calls, standard and close.
		Idle (ref I, ref _Image.state.hand_In_Hand.front.idle);
		States (ref I, ref _Image.state.hand_In_Hand.front.run, _Image.__state.step.run);
		States (ref I, ref _Image.state.hand_In_Hand.front.walk.back, _Image.__state.step.walk);
		States (ref I, ref _Image.state.hand_In_Hand.front.walk.front, _Image.__state.step.walk);
		#region .Jump
		Order (ref I, ref _Image.state.hand_In_Hand.front.jump.standard);
		States (ref I, ref _Image.state.hand_In_Hand.front.jump.action, _Image.__state.step.action);
		#endregion
		// front.fly has the _Fly shape, so it expands to standard then pocket, as does back.fly
		// further down. middle.fly is a single field.
		Fly (ref I, ref _Image.state.hand_In_Hand.front.fly);
		States (ref I, ref _Image.state.hand_In_Hand.front.action.standard, _Image.__state.step.action);
		States (ref I, ref _Image.state.hand_In_Hand.front.action.up, _Image.__state.step.action);
		#endregion
		#region .Middle
		Order (ref I, ref _Image.state.hand_In_Hand.middle.idle.standard);
		Order (ref I, ref _Image.state.hand_In_Hand.middle.idle.close);
		States (ref I, ref _Image.state.hand_In_Hand.middle.run, _Image.__state.step.run);
		States (ref I, ref _Image.state.hand_In_Hand.middle.walk.back, _Image.__state.step.walk);
		States (ref I, ref _Image.state.hand_In_Hand.middle.walk.front, _Image.__state.step.walk);
		Order (ref I, ref _Image.state.hand_In_Hand.middle.jump);
		Order (ref I, ref _Image.state.hand_In_Hand.middle.fly);
		#endregion
		#region .Back
		Idle (ref I, ref _Image.state.hand_In_Hand.back.idle);
		Order (ref I, ref _Image.state.hand_In_Hand.back.greet.standard);
		Order (ref I, ref _Image.state.hand_In_Hand.back.greet.close);
		States (ref I, ref _Image.state.hand_In_Hand.back.run, _Image.__state.step.run);
		States (ref I, ref _Image.state.hand_In_Hand.back.walk.back, _Image.__state.step.walk);
		States (ref I, ref _Image.state.hand_In_Hand.back.walk.front, _Image.__state.step.walk);
		Order (ref I, ref _Image.state.hand_In_Hand.back.jump);
		Fly (ref I, ref _Image.state.hand_In_Hand.back.fly);
		#endregion
		#endregion
		#region .Clapping
		// The clapping arrays use step.clapping, which the sitting and kneeling clapping arrays
		// also use.
		States (ref I, ref _Image.state.clapping.standard, _Image.__state.step.clapping);
		States (ref I, ref _Image.state.clapping.close, _Image.__state.step.clapping);
		#endregion
		#region .Slap
		// Each Slap call handles ready and then an action array sized by step.action.
		Slap (ref I, ref _Image.state.slap._1);
		Slap (ref I, ref _Image.state.slap._2);
		#endregion
		#region .Rock_Paper_Scissors
		// Each variant starts with a ready array sized by step.action and then the rock, paper and
		// scissors fields. The sitting and kneeling versions below reuse this helper with the same
		// order.
		Rock_Paper_Scissors (ref I, ref _Image.state.rock_Paper_Scissors.standard);
		Rock_Paper_Scissors (ref I, ref _Image.state.rock_Paper_Scissors.pocket);
		Rock_Paper_Scissors (ref I, ref _Image.state.rock_Paper_Scissors.kimono);
		#endregion
		#region .Fart
		Fart (ref I, ref _Image.state.fart.standard);
		Fart (ref I, ref _Image.state.fart.close);
		#endregion
		#region .Give
		Order (ref I, ref _Image.state.give.ready);
		States (ref I, ref _Image.state.give.action, _Image.__state.step.action);
		#endregion
		#region .Smell_Flower
		Order (ref I, ref _Image.state.smell_Flower.standard);
		Order (ref I, ref _Image.state.smell_Flower.close);
		Order (ref I, ref _Image.state.smell_Flower.pocket);
		#endregion
		#region .Drink
		// drink.standard.ready, drink.standard.action and drink.clink.ready have the _Idle shape,
		// so each of these three calls expands into six Order calls.
		Idle (ref I, ref _Image.state.drink.standard.ready);
		Idle (ref I, ref _Image.state.drink.standard.action);
		Idle (ref I, ref _Image.state.drink.clink.ready);
		// Six clink action variants, each an array sized by step.action, in the same variant order
		// the idle and air-kiss groups use.
		States (ref I, ref _Image.state.drink.clink.action.standard, _Image.__state.step.action);
		States (ref I, ref _Image.state.drink.clink.action.droop.standard, _Image.__state.step.action);
		States (ref I, ref _Image.state.drink.clink.action.droop.close, _Image.__state.step.action);
		States (ref I, ref _Image.state.drink.clink.action.pocket, _Image.__state.step.action);
		States (ref I, ref _Image.state.drink.clink.action.slim, _Image.__state.step.action);
		States (ref I, ref _Image.state.drink.clink.action.kimono, _Image.__state.step.action);
		#endregion
		#region .Sneeze
		Order (ref I, ref _Image.state.sneeze.ready);
		Order (ref I, ref _Image.state.sneeze.action);
		Order (ref I, ref _Image.state.sneeze.end.middle);
		Order (ref I, ref _Image.state.sneeze.end.left);
		Order (ref I, ref _Image.state.sneeze.end.right);
		Order (ref I, ref _Image.state.sneeze.end.up);
		Order (ref I, ref _Image.state.sneeze.end.down);
		#endregion
		#region .Umberlla
		Idle (ref I, ref _Image.state.umberlla.up);
		Order (ref I, ref _Image.state.umberlla.shelter.standard);
		Order (ref I, ref _Image.state.umberlla.shelter.pocket);
		Order (ref I, ref _Image.state.umberlla.shelter.kimono);
		Idle (ref I, ref _Image.state.umberlla.together.standard);
		Order (ref I, ref _Image.state.umberlla.together.down.standard);
		Order (ref I, ref _Image.state.umberlla.together.down.droop.standard);
		Order (ref I, ref _Image.state.umberlla.together.down.droop.close);
		Order (ref I, ref _Image.state.umberlla.together.down.pocket);
		Order (ref I, ref _Image.state.umberlla.together.down.kimono);
		#region .Kiss
		// Four kiss variants under the shared umbrella, each walked as action then end. The order
		// of variants here is standard, pocket, close, kimono, unlike the other groups.
		Umberlla__Together__Kiss (ref I, ref _Image.state.umberlla.together.kiss.standard);
		Umberlla__Together__Kiss (ref I, ref _Image.state.umberlla.together.kiss.pocket);
		Umberlla__Together__Kiss (ref I, ref _Image.state.umberlla.together.kiss.close);
		Umberlla__Together__Kiss (ref I, ref _Image.state.umberlla.together.kiss.kimono);
		#endregion
		#endregion
		#region .Broom_Sweep
		States (ref I, ref _Image.state.broom_Sweep, _Image.__state.step.broom_Sweep);
		#endregion
		#region .Watering
		Order (ref I, ref _Image.state.watering);
		#endregion
		#region .Blow_Bubble
		Blow_Bubble (ref I, ref _Image.state.blow_Bubble);
		#endregion
		#region .Whistle
		Whistle (ref I, ref _Image.state.whistle.standard);
		Whistle (ref I, ref _Image.state.whistle.close);
		#endregion
		#region .Slash
		// Slash visits ready, action, end. The same helper handles sit.side, sit.front and kneel
		// slash.
		Slash (ref I, ref _Image.state.slash.down);
		Slash (ref I, ref _Image.state.slash.up);
		#endregion
		#region .Gun_Shoot
		// The Gun_Shoot helper covers shoot then end. The movement gun_Shoot fields earlier are
		// written out inline but follow the same shoot-then-end order.
		Gun_Shoot (ref I, ref _Image.state.gun_Shoot);
		#endregion
		#region .Throw
		// charge is a single field, while both throw actions are arrays sized by step.action.
		Order (ref I, ref _Image.state._throw.charge);
		States (ref I, ref _Image.state._throw.action.standard, _Image.__state.step.action);
		States (ref I, ref _Image.state._throw.action.up, _Image.__state.step.action);
		#endregion
		#region .Sit
		#region .Side
		// Sit__Standard visits idle, jump and then an action array. Side and front sitting both
		// start with it.
		Sit__Standard (ref I, ref _Image.state.sit.side.standard);
		Eat (ref I, ref _Image.state.sit.side.eat);
		States (ref I, ref _Image.state.sit.side.clapping, _Image.__state.step.clapping);
		Rock_Paper_Scissors (ref I, ref _Image.state.sit.side.rock_Paper_Scissors);
		Order (ref I, ref _Image.state.sit.side.smell_Flower);
		// The side-sitting drink and sneeze use the helpers that the kneeling group also uses. The
		// front-sitting group below writes its drink and sneeze out inline with five sneeze ends.
		Special__Side__Drink (ref I, ref _Image.state.sit.side.drink);
		Special__Side__Sneeze (ref I, ref _Image.state.sit.side.sneeze);
		Order (ref I, ref _Image.state.sit.side.umberlla);
		Blow_Bubble (ref I, ref _Image.state.sit.side.blow_Bubble);
		Order (ref I, ref _Image.state.sit.side.whistle);
		Slash (ref I, ref _Image.state.sit.side.slash);
		Gun_Shoot (ref I, ref _Image.state.sit.side.gun_Shoot);
		#endregion
		#region .Front
		Sit__Standard (ref I, ref _Image.state.sit.front.standard);
		// Special__Kiss handles action then end. It is shared with sleep.front.kiss.
		Special__Kiss (ref I, ref _Image.state.sit.front.kiss);
		States (ref I, ref _Image.state.sit.front.clapping, _Image.__state.step.clapping);
		Rock_Paper_Scissors (ref I, ref _Image.state.sit.front.rock_Paper_Scissors);
		Order (ref I, ref _Image.state.sit.front.smell_Flower);
		Order (ref I, ref _Image.state.sit.front.drink.standard.ready);
		Order (ref I, ref _Image.state.sit.front.drink.standard.action);
		Order (ref I, ref _Image.state.sit.front.drink.clink.ready);
		Order (ref I, ref _Image.state.sit.front.drink.clink.action);
		Order (ref I, ref _Image.state.sit.front.sneeze.ready);
		Order (ref I, ref _Image.state.sit.front.sneeze.action);
		Order (ref I, ref _Image.state.sit.front.sneeze.end.middle);
		Order (ref I, ref _Image.state.sit.front.sneeze.end.left);
		Order (ref I, ref _Image.state.sit.front.sneeze.end.right);
		Order (ref I, ref _Image.state.sit.front.sneeze.end.up);
		Order (ref I, ref _Image.state.sit.front.sneeze.end.down);
		Order (ref I, ref _Image.state.sit.front.umberlla);
		Blow_Bubble (ref I, ref _Image.state.sit.front.blow_Bubble);
		Order (ref I, ref _Image.state.sit.front.whistle);
		Slash (ref I, ref _Image.state.sit.front.slash);
		Gun_Shoot (ref I, ref _Image.state.sit.front.gun_Shoot);
		#endregion
		#region .Back
		// Back sitting has only a single standard field.
		Order (ref I, ref _Image.state.sit.back.standard);
		#endregion
		#endregion
		#region .Kneel
		Order (ref I, ref _Image.state.kneel.standard);
		// kneel.sleep has its own count, step.kneel_Sleep, while the other kneel arrays use
		// step.action or step.clapping.
		States (ref I, ref _Image.state.kneel.sleep, _Image.__state.step.kneel_Sleep);
		States (ref I, ref _Image.state.kneel.action, _Image.__state.step.action);
		States (ref I, ref _Image.state.kneel.clapping, _Image.__state.step.clapping);
		Rock_Paper_Scissors (ref I, ref _Image.state.kneel.rock_Paper_Scissors);
		Order (ref I, ref _Image.state.kneel.smell_Flower);
		Special__Side__Drink (ref I, ref _Image.state.kneel.drink);
		Special__Side__Sneeze (ref I, ref _Image.state.kneel.sneeze);
		Order (ref I, ref _Image.state.kneel.umberlla);
		Blow_Bubble (ref I, ref _Image.state.kneel.blow_Bubble);
		Order (ref I, ref _Image.state.kneel.whistle);
		Slash (ref I, ref _Image.state.kneel.slash);
		Gun_Shoot (ref I, ref _Image.state.kneel.gun_Shoot);
		#endregion
		#region .Kowtow
		Order (ref I, ref _Image.state.kowtow.standard);
		Order (ref I, ref _Image.state.kowtow.action);
		#endregion
		#region .Sleep
		#region .Side
		Order (ref I, ref _Image.state.sleep.side.standard);
		States (ref I, ref _Image.state.sleep.side.action, _Image.__state.step.action);
		#endregion
		#region .Front
		Order (ref I, ref _Image.state.sleep.front.standard);
		Order (ref I, ref _Image.state.sleep.front.action);
		Special__Kiss (ref I, ref _Image.state.sleep.front.kiss);
		#endregion
		#endregion
		#region .Defecate
		// Both defecate poses walk the same six members: piss, action, end, then tissue up, down
		// and drop.
		Defecate (ref I, ref _Image.state.defecate.side);
		Defecate (ref I, ref _Image.state.defecate.front);
		#endregion
		#region .Swing
		States (ref I, ref _Image.state.swing, _Image.__state.step.swing);
		#endregion
		#region .Hide
		Order (ref I, ref _Image.state.hide.climb);
		Order (ref I, ref _Image.state.hide.ready);
		Order (ref I, ref _Image.state.hide.hidden);
		#endregion
		#region .Tourist_Train
		Order (ref I, ref _Image.state.tourist_Train.standard);
		States (ref I, ref _Image.state.tourist_Train.action, _Image.__state.step.action);
		#endregion
		#endregion

		#region .Music
		#region .Piano
		// Both piano views are arrays of length step.piano.
		States (ref I, ref _Image.state.piano.front, _Image.__state.step.piano);
		States (ref I, ref _Image.state.piano.side, _Image.__state.step.piano);
		#endregion
		#region .Vibraphone
		Order (ref I, ref _Image.state.vibraphone.idle);
		// For vibraphone, drum kit, temple block and taiko, idle is a single field and the hit
		// fields are arrays sized by the instrument's own step count.
		States (ref I, ref _Image.state.vibraphone.right, _Image.__state.step.vibraphone);
		States (ref I, ref _Image.state.vibraphone.left, _Image.__state.step.vibraphone);
		#endregion
		#region .Drum_Kit
		Order (ref I, ref _Image.state.drum_Kit.idle);
		// All five drum pieces share step.drum_Kit, so they always have equal lengths.
		States (ref I, ref _Image.state.drum_Kit.crash, _Image.__state.step.drum_Kit);
		States (ref I, ref _Image.state.drum_Kit.ride, _Image.__state.step.drum_Kit);
		States (ref I, ref _Image.state.drum_Kit.hi_Hats, _Image.__state.step.drum_Kit);
		States (ref I, ref _Image.state.drum_Kit.snare, _Image.__state.step.drum_Kit);
		States (ref I, ref _Image.state.drum_Kit.floor, _Image.__state.step.drum_Kit);
		#endregion
		#region .Temple_Block
		Order (ref I, ref _Image.state.temple_Block.idle);
		States (ref I, ref _Image.state.temple_Block.hit, _Image.__state.step.temple_Block);
		#endregion
		#region .Taiko
		Order (ref I, ref _Image.state.taiko.idle);
		States (ref I, ref _Image.state.taiko.dong, _Image.__state.step.taiko);
		States (ref I, ref _Image.state.taiko.ka, _Image.__state.step.taiko);
		#endregion
		#endregion

		#region .Vehicle
		#region .Horse
		// The horse counts are nested under step.horse: roar, jump and gallop are sized
		// separately.
		Order (ref I, ref _Image.state.horse.climb.up);
		Order (ref I, ref _Image.state.horse.climb.down);
		// Horse__Common handles idle and hold, then a gallop array of length step.horse.gallop.
		// The side view is handled before the standard view.
		Horse__Common (ref I, ref _Image.state.horse.side);
		Horse__Common (ref I, ref _Image.state.horse.standard);
		States (ref I, ref _Image.state.horse.roar, _Image.__state.step.horse.roar);
		#region .Jump
		Order (ref I, ref _Image.state.horse.jump.up);
		Order (ref I, ref _Image.state.horse.jump.middle);
		// Only the downward part of the horse jump is an array. up and middle are single fields.
		States (ref I, ref _Image.state.horse.jump.down, _Image.__state.step.horse.jump);
		#endregion
		#endregion
		#region .Bicycle
		// Bicycle creates two step.bicycle arrays, normal and lean, and then handles jump, first
		// for the side view and then for the standard view.
		Bicycle (ref I, ref _Image.state.bicycle.side);
		Bicycle (ref I, ref _Image.state.bicycle.standard);
		#endregion
		#region .Motorcycle
		#region .Side
		// The side motorcycle has a turbo field and the standard motorcycle does not, so the two
		// groups differ by one Order call. Only running is an array in each.
		Order (ref I, ref _Image.state.motorcycle.side.idle);
		Order (ref I, ref _Image.state.motorcycle.side.normal);
		Order (ref I, ref _Image.state.motorcycle.side.turbo);
		Order (ref I, ref _Image.state.motorcycle.side.jump);
		States (ref I, ref _Image.state.motorcycle.side.running, _Image.__state.step.motorcycle);
		#endregion
		#region .Standard
		Order (ref I, ref _Image.state.motorcycle.standard.idle);
		Order (ref I, ref _Image.state.motorcycle.standard.normal);
		Order (ref I, ref _Image.state.motorcycle.standard.jump);
		States (ref I, ref _Image.state.motorcycle.standard.running, _Image.__state.step.motorcycle);
		#endregion
		#endregion
		#region .Car
		#region .Side
		Order (ref I, ref _Image.state.car.side.idle);
		// Car expands into normal, turbo and jump. car.side.idle sits outside that shape, and
		// car.standard is a whole _Car of its own.
		Car (ref I, ref _Image.state.car.side.forward);
		Car (ref I, ref _Image.state.car.side.backward);
		#endregion
		#region .Standard
		Car (ref I, ref _Image.state.car.standard);
		#endregion
		#endregion
		#endregion

		#region .Sound
		#region .Trumpet
		Order (ref I, ref _Image.state.trumpet.standard);
		Order (ref I, ref _Image.state.trumpet.close);
		#endregion
		#endregion

		#region .Numbering
		// This is the final call, so it receives the counter after every other call in Init has
		// had it.
		Order (ref I, ref _Image.state.number);
		#endregion
	}
	#region Method

	/// <summary>
	/// Always replaces Value with a new zero-filled array of length Step, discarding any array
	/// already there, and then hands it with the counter to Orders. A Step of 0 gives an empty
	/// array. A negative Step makes the array creation throw OverflowException before Orders runs,
	/// so the counter is left as it was.
	/// </summary>
	private void States (ref int I, ref int[] Value, int Step) {
		Value = new int[Step];

		Orders (ref I, ref Value);
	}

	/// <summary>
	/// Walks one _Idle in a fixed order: standard, both droop members, pocket, slim, kimono. Every
	/// _Idle passed in, including hand-in-hand and drink fields, follows this order.
	/// </summary>
	private void Idle (ref int I, ref _Image.State._Idle Idle_) {
		Order (ref I, ref Idle_.standard);
		Order (ref I, ref Idle_.droop.standard);
		Order (ref I, ref Idle_.droop.close);
		Order (ref I, ref Idle_.pocket);
		Order (ref I, ref Idle_.slim);
		Order (ref I, ref Idle_.kimono);
	}

	/// <summary>
	/// Covers the two _1 members before the two _2 members.
	/// </summary>
	private void Slap_Bear (ref int I, ref _Image.State._Slap_Bear Slap_Bear_) {
		Order (ref I, ref Slap_Bear_._1._1);
		Order (ref I, ref Slap_Bear_._1._2);
		Order (ref I, ref Slap_Bear_._2._1);
		Order (ref I, ref Slap_Bear_._2._2);
	}

	/// <summary>
	/// Both walk fields are arrays sized by step.walk. The hand-in-hand walks use the same count.
	/// </summary>
	private void Walk (ref int I, ref _Image.State._Walk Walk_) {
		States (ref I, ref Walk_.standard, _Image.__state.step.walk);
		States (ref I, ref Walk_.umberlla, _Image.__state.step.walk);
	}

	/// <summary>
	/// A _Fly covers only standard and pocket, in that order.
	/// </summary>
	private void Fly (ref int I, ref _Image._Fly Fly_) {
		Order (ref I, ref Fly_.standard);
		Order (ref I, ref Fly_.pocket);
	}

	private void Eat (ref int I, ref _Image._Eat Eat_) {
		Order (ref I, ref Eat_.ready);
		States (ref I, ref Eat_.action, _Image.__state.step.action);
	}

	/// <summary>
	/// Three single fields per air kiss, with combo visited last.
	/// </summary>
	private void Air_Kiss (ref int I, ref _Image._Air_Kiss Air_Kiss_) {
		Order (ref I, ref Air_Kiss_.ready);
		Order (ref I, ref Air_Kiss_.action);
		Order (ref I, ref Air_Kiss_.combo);
	}

	private void Slap (ref int I, ref _Image.State._Slap Slap_) {
		Order (ref I, ref Slap_.ready);
		States (ref I, ref Slap_.action, _Image.__state.step.action);
	}

	private void Rock_Paper_Scissors (ref int I, ref _Image.__Rock_Paper_Scissors Rock_Paper_Scissors_) {
		States (ref I, ref Rock_Paper_Scissors_.ready, _Image.__state.step.action);
		Order (ref I, ref Rock_Paper_Scissors_.rock);
		Order (ref I, ref Rock_Paper_Scissors_.paper);
		Order (ref I, ref Rock_Paper_Scissors_.scissors);
	}

	/// <summary>
	/// Shared by both fart variants. The squat fart is written inline with the same
	/// ready-then-action order.
	/// </summary>
	private void Fart (ref int I, ref _Image._Fart Fart_) {
		Order (ref I, ref Fart_.ready);
		Order (ref I, ref Fart_.action);
	}

	private void Umberlla__Together__Kiss (ref int I, ref _Image.State.Umberlla.Together._Kiss Umberlla__Together__Kiss_) {
		Order (ref I, ref Umberlla__Together__Kiss_.action);
		Order (ref I, ref Umberlla__Together__Kiss_.end);
	}

	/// <summary>
	/// The same two-step order is used for standing, side-sitting, front-sitting and kneeling
	/// bubble blowing.
	/// </summary>
	private void Blow_Bubble (ref int I, ref _Image._Blow_Bubble Blow_Bubble_) {
		Order (ref I, ref Blow_Bubble_.ready);
		Order (ref I, ref Blow_Bubble_.action);
	}

	/// <summary>
	/// The _Whistle__Standard shape covers ready then action. The sitting and kneeling whistles are
	/// single fields passed to Order instead.
	/// </summary>
	private void Whistle (ref int I, ref _Image._Whistle__Standard Whistle_) {
		Order (ref I, ref Whistle_.ready);
		Order (ref I, ref Whistle_.action);
	}

	private void Slash (ref int I, ref _Image._Slash Slash_) {
		Order (ref I, ref Slash_.ready);
		Order (ref I, ref Slash_.action);
		Order (ref I, ref Slash_.end);
	}

	private void Gun_Shoot (ref int I, ref _Image._Gun_Shoot Gun_Shoot_) {
		Order (ref I, ref Gun_Shoot_.shoot);
		Order (ref I, ref Gun_Shoot_.end);
	}

	/// <summary>
	/// Only action is an array here. idle and jump are single fields.
	/// </summary>
	private void Sit__Standard (ref int I, ref _Image._Sit__Standard Sit__Standard_) {
		Order (ref I, ref Sit__Standard_.idle);
		Order (ref I, ref Sit__Standard_.jump);
		States (ref I, ref Sit__Standard_.action, _Image.__state.step.action);
	}

	private void Special__Kiss (ref int I, ref _Image._Special__Kiss Special__Kiss_) {
		Order (ref I, ref Special__Kiss_.action);
		Order (ref I, ref Special__Kiss_.end);
	}

	/// <summary>
	/// Three single fields, then the clink action array sized by step.action, used for both
	/// side-sitting and kneeling drinks.
	/// </summary>
	private void Special__Side__Drink (ref int I, ref _Image._Special__Side__Drink Drink_) {
		Order (ref I, ref Drink_.standard.ready);
		Order (ref I, ref Drink_.standard.action);
		Order (ref I, ref Drink_.clink.ready);
		States (ref I, ref Drink_.clink.action, _Image.__state.step.action);
	}

	/// <summary>
	/// This sneeze shape has only up and down end fields, unlike the five-direction standing
	/// versions.
	/// </summary>
	private void Special__Side__Sneeze (ref int I, ref _Image._Special__Side__Sneeze Sneeze_) {
		Order (ref I, ref Sneeze_.ready);
		Order (ref I, ref Sneeze_.action);
		Order (ref I, ref Sneeze_.end.up);
		Order (ref I, ref Sneeze_.end.down);
	}

	/// <summary>
	/// Six members in one fixed sequence, used for both side and front.
	/// </summary>
	private void Defecate (ref int I, ref _Image.State._Defecate Defecate_) {
		Order (ref I, ref Defecate_.piss);
		Order (ref I, ref Defecate_.action);
		Order (ref I, ref Defecate_.end);
		Order (ref I, ref Defecate_.tissue.up);
		Order (ref I, ref Defecate_.tissue.down);
		Order (ref I, ref Defecate_.tissue.drop);
	}

	/// <summary>
	/// Shared by the side and standard horse views. Only gallop is an array.
	/// </summary>
	private void Horse__Common (ref int I, ref _Image._Horse__Common Horse__Common_) {
		Order (ref I, ref Horse__Common_.idle);
		Order (ref I, ref Horse__Common_.hold);
		States (ref I, ref Horse__Common_.gallop, _Image.__state.step.horse.gallop);
	}

	/// <summary>
	/// Normal and lean share step.bicycle, so they always have equal lengths. jump is a single
	/// field.
	/// </summary>
	private void Bicycle (ref int I, ref _Image.State._Bicycle Bicycle_) {
		States (ref I, ref Bicycle_.normal, _Image.__state.step.bicycle);
		States (ref I, ref Bicycle_.lean, _Image.__state.step.bicycle);
		Order (ref I, ref Bicycle_.jump);
	}

	/// <summary>
	/// Used for the two side directions and for the standard car, each expanding to normal, turbo
	/// and jump.
	/// </summary>
	private void Car (ref int I, ref _Image.State._Car Car_) {
		Order (ref I, ref Car_.normal);
		Order (ref I, ref Car_.turbo);
		Order (ref I, ref Car_.jump);
	}
	#endregion
}
