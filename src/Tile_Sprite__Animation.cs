/*
 * Runs looping sprite animations for animated tile kinds. Each kind gets one slot in types,
 * holding its step counter, step bounds, timer interval, layer depth and the list of grid cells
 * that currently show it. Init numbers the kinds, copies each kind's settings from the small
 * nested settings classes into its slot, and then drops most of those settings objects. Clear
 * empties every registration, so that a fresh run of Check calls can rebuild them; Check maps one
 * tile Id to a kind, registers its cell when the cell's toggle state qualifies, and raises flags
 * in the caller's Is_Sound array. _Update advances the step of each active kind and redraws all of
 * that kind's registered cells through ts._Set.
 */
using System.Collections.Generic;
using UnityEngine;

public class Tile_Sprite__Animation : MyBehaviour {

	/// <summary>
	/// Read in Init_Animations for the conveyor speeds and in Check and _Update for sound ids and
	/// playback, so it must be assigned before Init runs.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// Holds the tile-family predicates that Check uses to classify an Id, and the _Set call that
	/// _Update uses to redraw a cell with a given step.
	/// </summary>
	public Tile_Sprite__Manager ts;

                  /// <summary>
                  /// One runtime slot per animated kind, indexed by the numbers stored in _id; it
                  /// is sized and filled by Init and is not usable before then.
                  /// </summary>
                  public Types [] types;
	                 [System.NonSerialized] float timer;
	                 const float time = 0.01f;

	// =================================== //

		public _Id _id               = new _Id ();
		/// <summary>
		/// Settings objects read only during Init; Init_Clear later sets most of them to null, so
		/// only water, lava, flower, conveyor and lantern can still be read afterwards.
		/// </summary>
		public Water                water               = new Water                ();
		public Lava                 lava                = new Lava                 ();
		public Fire                 fire                = new Fire                 ();
		public Flower               flower              = new Flower               ();
		public Seagrass             seagrass            = new Seagrass             ();
		public Conveyor             conveyor            = new Conveyor             ();
		public Clock_Pendulum       clock_Pendulum      = new Clock_Pendulum       ();
		public Cup_Hot              cup_Hot             = new Cup_Hot              ();
		public Portal_Door          portal_Door         = new Portal_Door          ();
		public Fan                  fan                 = new Fan                  ();
		public Washer               washer              = new Washer               ();
		public Inertia_Ball         inertia_Ball        = new Inertia_Ball         ();
		public Gear                 gear                = new Gear                 ();
		public Wheel                wheel               = new Wheel                ();
		public Traffic_Lights       traffic_Lights      = new Traffic_Lights       ();
		public Maneki_Neko          maneki_Neko         = new Maneki_Neko          ();
		public Lantern              lantern             = new Lantern              ();
		public Sand_Clock           sand_Clock          = new Sand_Clock           ();
		public Barber_Roller        barber_Roller       = new Barber_Roller        ();
		public Pinwheel             pinwheel            = new Pinwheel             ();

	// =================================== //

	// =================================== //                                                 // =========================== //

		public void Init () {
			// The order is required: Init_Animations indexes types with the ids that Init_Array
			// assigns, and Init_Clear releases the settings objects that Init_Animations has just
			// copied from.
			Init_Array ();
			Init_Animations ();
			Init_Clear ();
		}

		// ============================ //

			void Init_Array () {

			// =============== //

				int order = -1;

				// All calls share the running counter order, which starts at -1. A kind that is
				// left out here keeps the default 0 in its _Id field and would therefore share
				// slot 0 with another kind.
				Order (ref order,                ref _id.water);
				Order (ref order,                ref _id.lava);
				Order (ref order,                ref _id.fire);
				Order (ref order,                ref _id.flower);
				Order (ref order,                ref _id.seagrass);
				Order (ref order,                ref _id.clock_Pendulum);
				Order (ref order,                ref _id.fan.turn);
				Order (ref order,                ref _id.fan.blade);
				Order (ref order,                ref _id.cup_Hot);
				Order (ref order,                ref _id.pinwheel);
				Order (ref order,                ref _id.traffic_Lights);
				Order (ref order,                ref _id.washer);
				Order (ref order,                ref _id.inertia_Ball);
				Order (ref order,                ref _id.gear);
				Order (ref order,                ref _id.conveyor.a);
				Order (ref order,                ref _id.conveyor.b);
				Order (ref order,                ref _id.wheel);
				Order (ref order,                ref _id.maneki_Neko);
				Order (ref order,                ref _id.lantern);
				Order (ref order,                ref _id.sand_Clock);
				Order (ref order,                ref _id.barber_Roller);
				Order (ref order,                ref _id.portal_Door);

				// After the last Order call this increment turns the counter into the array
				// length; types is sized from it, so the number of kinds is exactly the number of
				// Order calls above.
				order ++;

			// =============== //

				types = new Types [order];

			// =============== //

		}

		/// <summary>
		/// Fills each slot from its settings object. step starts at step_Standard, the loop bounds
		/// come from step_Min and step_Max, time comes from the settings, and depth is taken from
		/// one representative tile of the family, which is the layer that _Update draws on.
		/// </summary>
		void Init_Animations () {

			// =============== //

				for (int i = 0; i < types.Length; i ++) {
					// The array is created empty by Init_Array, so each slot needs its own Types
					// instance before any Set call below dereferences it.
					types[i] = new Types ();
				}
			// =============== //

				Set (ref types [_id.water].step,               water.step_Standard);
				Set (ref types [_id.water].step_Min,           water.step_Min);
				Set (ref types [_id.water].step_Max,           water.step_Max);
				Set (ref types [_id.water].time,         water.time);
				Set (ref types [_id.water].depth,     _Tile.tiles [_Tile.id.nature.element.water.blue_A].depth);
			// =============== //

				Set (ref types [_id.lava].step,               lava.step_Standard);
				Set (ref types [_id.lava].step_Min,           lava.step_Min);
				Set (ref types [_id.lava].step_Max,           lava.step_Max);
				Set (ref types [_id.lava].time,         lava.time);
				Set (ref types [_id.lava].depth,     _Tile.tiles [_Tile.id.nature.element.lava].depth);
			// =============== //

				Set (ref types [_id.fire].step,               fire.step_Standard);
				Set (ref types [_id.fire].step_Min,           fire.step_Min);
				Set (ref types [_id.fire].step_Max,           fire.step_Max);
				Set (ref types [_id.fire].time,         fire.time);
				Set (ref types [_id.fire].depth,     _Tile.tiles [_Tile.id.nature.element.fire.orange.small].depth);
			// =============== //

				Set (ref types [_id.flower].step,               flower.step_Standard);
				Set (ref types [_id.flower].step_Min,           flower.step_Min);
				Set (ref types [_id.flower].step_Max,           flower.step_Max);
				Set (ref types [_id.flower].time,         flower.time_1);
				Set (ref types [_id.flower].depth,     _Tile.tiles [_Tile.id.nature._object.flower.single.yellow].depth);
			// =============== //

				Set (ref types [_id.seagrass].step,               seagrass.step_Standard);
				Set (ref types [_id.seagrass].step_Min,           seagrass.step_Min);
				Set (ref types [_id.seagrass].step_Max,           seagrass.step_Max);
				Set (ref types [_id.seagrass].time,         seagrass.time);
				Set (ref types [_id.seagrass].depth,     _Tile.tiles [_Tile.id.nature._object.sea.seagrass.green].depth);
			// =============== //

				Set (ref types [_id.clock_Pendulum].step,               clock_Pendulum.step_Standard);
				Set (ref types [_id.clock_Pendulum].step_Min,           clock_Pendulum.step_Min);
				Set (ref types [_id.clock_Pendulum].step_Max,           clock_Pendulum.step_Max);
				Set (ref types [_id.clock_Pendulum].time,         clock_Pendulum.time);
				Set (ref types [_id.clock_Pendulum].depth,     _Tile.tiles [_Tile.id.home._object.clock.old.hang.brown_B_Light].depth);
			// =============== //

				Set (ref types [_id.fan.turn].step,               fan.turn.step_Standard);
				Set (ref types [_id.fan.turn].step_Min,           fan.turn.step_Min);
				Set (ref types [_id.fan.turn].step_Max,           fan.turn.step_Max);
				Set (ref types [_id.fan.turn].time,         fan.turn.time);
				// The turn and blade channels of the fan take the depth of the same tile, so both
				// animate on one layer of the same cell, each with its own step and timer.
				Set (ref types [_id.fan.turn].depth,     _Tile.tiles [_Tile.id.home._object.fan.stand_Dynamic_Small.grey].depth);
			// =============== //

				Set (ref types [_id.fan.blade].step,               fan.blade.step_Standard);
				Set (ref types [_id.fan.blade].step_Min,           fan.blade.step_Min);
				Set (ref types [_id.fan.blade].step_Max,           fan.blade.step_Max);
				Set (ref types [_id.fan.blade].time,         fan.blade.time);
				Set (ref types [_id.fan.blade].depth,     _Tile.tiles [_Tile.id.home._object.fan.stand_Dynamic_Small.grey].depth);
			// =============== //

				Set (ref types [_id.washer].step,               washer.step_Standard);
				Set (ref types [_id.washer].step_Min,           washer.step_Min);
				Set (ref types [_id.washer].step_Max,           washer.step_Max);
				Set (ref types [_id.washer].time,         washer.time);
				Set (ref types [_id.washer].depth,     _Tile.tiles [_Tile.id.home.toilet.washer.white].depth);
			// =============== //

				Set (ref types [_id.inertia_Ball].step,               inertia_Ball.step_Standard);
				Set (ref types [_id.inertia_Ball].step_Min,           inertia_Ball.step_Min);
				Set (ref types [_id.inertia_Ball].step_Max,           inertia_Ball.step_Max);
				Set (ref types [_id.inertia_Ball].time,         inertia_Ball.time);
				Set (ref types [_id.inertia_Ball].depth,     _Tile.tiles [_Tile.id.school.inertia_Ball.brown_B_Light].depth);
			// =============== //

				Set (ref types [_id.cup_Hot].step,               cup_Hot.step_Standard);
				Set (ref types [_id.cup_Hot].step_Min,           cup_Hot.step_Min);
				Set (ref types [_id.cup_Hot].step_Max,           cup_Hot.step_Max);
				Set (ref types [_id.cup_Hot].time,         cup_Hot.time);
				Set (ref types [_id.cup_Hot].depth,     _Tile.tiles [_Tile.id.drink.hide.cup.mug.white.hot_Left].depth);
			// =============== //

				Set (ref types [_id.pinwheel].step,              pinwheel.step_Standard);
				Set (ref types [_id.pinwheel].step_Min,          pinwheel.step_Min);
				Set (ref types [_id.pinwheel].step_Max,          pinwheel.step_Max);
				Set (ref types [_id.pinwheel].time,        pinwheel.time);
				Set (ref types [_id.pinwheel].depth,    _Tile.tiles [_Tile.id.park.pinwheel.color].depth);
			// =============== //

				Set (ref types [_id.traffic_Lights].step,               traffic_Lights.step_Standard);
				Set (ref types [_id.traffic_Lights].step_Min,           traffic_Lights.step_Min);
				Set (ref types [_id.traffic_Lights].step_Max,           traffic_Lights.step_Max);
				Set (ref types [_id.traffic_Lights].time,         traffic_Lights.time);
				Set (ref types [_id.traffic_Lights].depth,     _Tile.tiles [_Tile.id.street.traffic_Lights].depth);
			// =============== //

				Set (ref types [_id.gear].step,               gear.step_Standard);
				Set (ref types [_id.gear].step_Min,           gear.step_Min);
				Set (ref types [_id.gear].step_Max,           gear.step_Max);
				Set (ref types [_id.gear].time,         gear.time);
				Set (ref types [_id.gear].depth,     _Tile.tiles [_Tile.id.factory.gear.small.grey.light].depth);
			// =============== //

				Set (ref types [_id.conveyor.a].step,               conveyor.step_Standard);
				Set (ref types [_id.conveyor.a].step_Min,           conveyor.step_Min);
				Set (ref types [_id.conveyor.a].step_Max,           conveyor.step_Max);
				// The step interval is the reciprocal of the conveyor speed, so a faster belt
				// steps more often. For example, a speed of 4 gives 1 / 4 = 0.25 per step, and
				// doubling the speed to 8 halves the interval to 0.125. A speed of zero would
				// produce an infinite float instead of throwing.
				Set (ref types [_id.conveyor.a].time,         1f / mag.physics._interact.conveyor.speeds.a);
				Set (ref types [_id.conveyor.a].depth,     _Tile.tiles [_Tile.id.factory.conveyor.a.left].depth);
			// =============== //

				Set (ref types [_id.conveyor.b].step,               conveyor.step_Standard);
				Set (ref types [_id.conveyor.b].step_Min,           conveyor.step_Min);
				Set (ref types [_id.conveyor.b].step_Max,           conveyor.step_Max);
				Set (ref types [_id.conveyor.b].time,         1f / mag.physics._interact.conveyor.speeds.b);
				Set (ref types [_id.conveyor.b].depth,     _Tile.tiles [_Tile.id.factory.conveyor.b.left].depth);
			// =============== //

				Set (ref types [_id.wheel].step,               wheel.step_Standard);
				Set (ref types [_id.wheel].step_Min,           wheel.step_Min);
				Set (ref types [_id.wheel].step_Max,           wheel.step_Max);
				Set (ref types [_id.wheel].time,         wheel.time);
				Set (ref types [_id.wheel].depth,     _Tile.tiles [_Tile.id.factory.wheel.small].depth);
			// =============== //

				Set (ref types [_id.maneki_Neko].step,               maneki_Neko.step_Standard);
				Set (ref types [_id.maneki_Neko].step_Min,           maneki_Neko.step_Min);
				Set (ref types [_id.maneki_Neko].step_Max,           maneki_Neko.step_Max);
				Set (ref types [_id.maneki_Neko].time,         maneki_Neko.time);
				Set (ref types [_id.maneki_Neko].depth,     _Tile.tiles [_Tile.id.japanese._object.maneki_Neko.white].depth);
			// =============== //

				Set (ref types [_id.lantern].step,               lantern.step_Standard);
				Set (ref types [_id.lantern].step_Min,           lantern.step_Min);
				Set (ref types [_id.lantern].step_Max,           lantern.step_Max);
				Set (ref types [_id.lantern].time,         lantern.time);
				Set (ref types [_id.lantern].depth,     _Tile.tiles [_Tile.id.japanese._object.lantern.standard.red].depth);
			// =============== //

				Set (ref types [_id.sand_Clock].step,               sand_Clock.step_Standard);
				Set (ref types [_id.sand_Clock].step_Min,           sand_Clock.step_Min);
				Set (ref types [_id.sand_Clock].step_Max,           sand_Clock.step_Max);
				Set (ref types [_id.sand_Clock].time,         sand_Clock.time);
				Set (ref types [_id.sand_Clock].depth,     _Tile.tiles [_Tile.id.other.sand_Clock.orange_B].depth);
			// =============== //

				Set (ref types [_id.barber_Roller].step,               barber_Roller.step_Standard);
				Set (ref types [_id.barber_Roller].step_Min,           barber_Roller.step_Min);
				Set (ref types [_id.barber_Roller].step_Max,           barber_Roller.step_Max);
				Set (ref types [_id.barber_Roller].time,         barber_Roller.time);
				Set (ref types [_id.barber_Roller].depth,     _Tile.tiles [_Tile.id.other.hide.barber_Roller.left].depth);
			// =============== //
				
				Set (ref types [_id.portal_Door].step, portal_Door.step_Standard);
				Set (ref types [_id.portal_Door].step_Min, portal_Door.step_Min);
				Set (ref types [_id.portal_Door].step_Max, portal_Door.step_Max);
				Set (ref types [_id.portal_Door].time, portal_Door.time);
				Set (ref types [_id.portal_Door].depth, _Tile.tiles [_Tile.id.special.portal_Door.blue].depth);

			// =============== //
		}

		/// <summary>
		/// Releases the settings objects that are no longer read after Init_Animations. flower must
		/// not be nulled here, because _Update keeps reading flower.time_1 and flower.time_2 while
		/// the flower animation runs.
		/// </summary>
		void Init_Clear () {

		// =============== //

			seagrass = null;
			clock_Pendulum = null;
			cup_Hot = null;
			fire = null;
			portal_Door = null;
			fan = null;
			washer = null;
			inertia_Ball = null;
			gear = null;
			wheel = null;
			maneki_Neko = null;
			sand_Clock = null;
			traffic_Lights = null;
			pinwheel = null;

		// =============== //

		}

		// ============================ //

	// =================================== //

	// =================================== //                                                 // =========================== //

		public void _Update (Tile__Manager.Tile [,,] Tiles) {

			// =============== //

				for (int i = 0; i < types.Length; i ++) {
					// Slots with no registrations stay inactive and are skipped. For active slots,
					// Term_Timer_Step_Loop receives step and timer by reference, together with the
					// bounds and the interval, and its result decides whether the cells are
					// redrawn this frame.
					if (
						types [i].active   &&   
						Term_Timer_Step_Loop (ref types[i].step,               types[i].step_Min,           types[i].step_Max,             ref types[i].timer,         types[i].time,               true)
					) {
						
						// Every cell registered for the kind is redrawn with the same shared step,
						// so all tiles of one kind animate in sync; x and y locate the cell, and i
						// and j are passed through unchanged.
						for (int j = 0; j < types[i].position.Count; j ++) {
							ts._Set (Tiles,        types[i].depth,               types[i].position[j].x,   types[i].position[j].y,   types[i].position[j].i,   types[i].position[j].j,   true);
						}

					// =============== //

						if (i == _id.flower) {
							// Flower holds alternate between short and long. Steps 1 and 3 set the
							// interval to time_1 (0.2) and steps 2 and 4 set it to time_2 (0.8),
							// so one cycle of the four steps lasts 0.2 + 0.8 + 0.2 + 0.8 = 2.0.
							// The new interval governs the wait until the next step.
							if (types[i].step == 1    ||   types[i].step == 3    ) {
								Set (ref types [_id.flower].time,         flower.time_1);
							}
							else {
								Set (ref types [_id.flower].time,         flower.time_2);
							}
						}

					// =============== //

						if (i == _id.inertia_Ball) {
							// Within the six steps of the inertia ball loop, the sound plays only
							// on steps 1 and 5, so it is heard twice per cycle and not on every
							// redraw.
							if (types[i].step == 1    ||   types[i].step == 5    ) {
								mag.sound.Inertia_Ball ();
							}
						}
							
					// =============== //

					}
				}

			// =============== //

		}

		/// <summary>
		/// Only the active flags and the position lists are reset. step and timer are left as they
		/// are, so each kind keeps its animation phase when the registrations are rebuilt.
		/// </summary>
		public void Clear () {

			// =============== //

				for (int i = 0; i < types.Length; i ++) {
					False (ref types [i].active);
					// The list is emptied in place rather than replaced, so the same List instance
					// in each slot is reused for the next round of Check calls.
					types [i].position.Clear ();
				}

			// =============== //

		}

		public void Check (Tile__Manager.Tile [,,] Tiles,                int Id,                         int X, int Y, int I, int J,                 ref bool [] Is_Sound) {
		
		// =============== //

			int depth = _Tile.tiles [Id].depth;
			// The toggle is read before any classification, so Tiles is indexed at this depth for
			// every Id, including Ids that match no branch.
			int toggle = Tiles [X, Y, depth].toggle.state;

		// =============== //
		
			if (ts._nature_Element.Term__Water (Id)) { Add (X, Y, I, J, _id.water);

			// =============== //

			} else if (ts._nature_Element.Term__Lava (Id)) { Add (X, Y, I, J, _id.lava);

			// =============== //

			} else if (ts._workshop.Term__Light_Fire (Id)
				||	ts._food.Term_Cake_Birthday (Id)
				||	ts._nature_Element.Term__Fire (Id)
				||	ts._village.Term__Campfire (Id)
				||	ts._village.Term__Torch__Fire (Id)
			) {
								// Fire-type tiles are registered whatever their toggle state.
								Add (X, Y, I, J, _id.fire);
			// Only the middle and large campfires raise the fire sound, and they do so without any
			// toggle check. Other fire tiles animate silently.
			if (ts._village.Term__Campfire__Middle (Id)
				||	ts._village.Term__Campfire__Large (Id)				) {
				True (ref         Is_Sound [mag.graphic._sound._id.fire]);
			}
																							// =========================== //

			} else if (ts._japanese_Frame.Term_Stone_Light (Id)) {
				// Stone lights share the fire animation slot, but they are registered only while
				// their toggle state equals on.
				Toggle_On__Add (toggle,                   X,    Y,   I,      J,       _id.fire);

			// =============== //

			} else if (ts._nature_Object.Term__Flower__Animation (Id)
				||	ts._nature_Object.Term__Feces__Combine__Flower (Id)
				||	ts._home_Garden.Term__Potting__Flower__Single (Id)				||	ts._drink.Term_Cup_Mug_Combine_Flower_Single (Id)
				||	ts._drink.Term_Cup_Tea_Combine_Flower_Single (Id)
				||	ts._drink.Term_Cup_Eastern_Combine_Flower_Single (Id)
				||	ts._drink.Term_Cup_Glass_Long_Combine_Flower_Single (Id)
				||	ts._drink.Term_Cup_Beer_Combine_Flower_Single (Id)
				||	ts._drink.Term_Cup_Glass_Wine_Combine_Flower_Single (Id)
				||	ts._drink.Term_Cup_Glass_Juice_Combine_Flower_Single (Id)
				||	ts._drink.Term_Bottle_Combine_Flower_Single (Id)
			) {
																			// Every flower variant, including flowers combined
																			// into cups, bottles or pots, shares the single
																			// flower slot and is registered unconditionally.
																			Add (X, Y, I, J, _id.flower);

			// =============== //

			} else if (Id == _Tile.id.nature._object.sea.seagrass.green) {
				// Seagrass is matched by one exact Id rather than by a family predicate, so other
				// seagrass Ids fall through to the later branches.
				Toggle_On__Add (toggle,                   X,    Y,   I,      J,       _id.seagrass);

																			// =========================== //

			} else if (ts._home_Object.Term__Clock__Old (Id)) { 
				// The clock is registered and its pendulum sound is flagged together, and only
				// when the toggle state equals on.
				Toggle_On__Add__Sound (ref Is_Sound,  toggle,   X,    Y,   I,      J,       _id.clock_Pendulum,        mag.graphic._sound._id.clock_Pendulum);

			// =============== //

			} else if (ts._home_Object.Term__Fan__Stand__Dynamic__Small (Id)) {
				// The turning motion is registered only when the toggle state is exactly 2.
				Toggle_Step__Add (toggle,               2,                       X,    Y,   I,      J,       _id.fan.turn);

				// The blade spins for both toggle states accepted by the range check with bounds 1
				// and 2. In state 2 the same cell is therefore registered in both fan slots.
				if (MyExtension.Inside_Equal (toggle,        1,                          2)        ) {
					Add (X,      Y,   I,   J,              _id.fan.blade);
				}

			// =============== //

			} else if (ts._home_Toilet.Term__Washer (Id)) { 
				// The washer animates and sounds only when its toggle state is exactly 1.
				Toggle_Step__Add__Sound (ref Is_Sound,  toggle,               1,                      X,    Y,   I,      J,       _id.washer,                  mag.graphic._sound._id.washer);

			// =============== //

			} else if (ts._school.Term_Inertia_Ball (Id)) { 
				// The inertia ball animates only when its toggle state is exactly 1. Its sound is
				// not flagged here; _Update plays it on specific steps instead.
				Toggle_Step__Add (toggle,               1,                       X,    Y,   I,      J,       _id.inertia_Ball);

			// =============== //

			} else if (ts._drink.Term_Cup_Hot (Id)
				||	ts._japanese_Object.Term_Flag_Carp (Id)
			) {
				// Hot cups and carp flags share one slot and are registered regardless of toggle
				// state.
				Add (X, Y, I, J, _id.cup_Hot);

			// =============== //

			} else if (ts._park.Term__Pinwheel (Id)) { 
				Toggle_On__Add (toggle,                   X,    Y,   I,      J,       _id.pinwheel);

			// =============== //

			} else if (ts._street.Term_Traffic_Lights (Id)) { 
				// Traffic lights animate only when the toggle state is exactly 4.
				Toggle_Step__Add (toggle,                4,                       X,    Y,   I,      J,       _id.traffic_Lights);

			// =============== //

			} else if (ts._factory.Term_Gear_Small (Id)
				||	ts._factory.Term_Wheel_Tank (Id)
			) { 
				// Small gears and tank wheels use the gear slot and raise the gear sound for the
				// toggle states accepted by the range check with bounds 1 and 2.
				if (MyExtension.Inside_Equal (toggle,        1,                       2)) { 
					Add (X,      Y,   I,   J,                  _id.gear);        True (ref Is_Sound [mag.graphic._sound._id.gear]);
				}

			// =============== //

			} else if (ts._home_Kitchen.Term__Cooker (Id)) { 
				// Cookers reuse the gear animation but flag no gear sound; their own cooker sound
				// comes from the sound chain below.
				if (MyExtension.Inside_Equal (toggle,        1,                          2)) { 
					Add (X,      Y,   I,   J,                  _id.gear);
				}

			// =============== //

			} else if (ts._home_Object.Term__Air_Condition__Outside (Id)
				||	ts._home_Toilet.Term__Fan_Exhaust (Id)
				||	ts._school.Term_Fan_Ceiling (Id)
				||	ts._digital.Term_Disc (Id)
			) {
				// These devices all borrow the gear animation and are registered only while their
				// toggle state equals on.
				Toggle_On__Add (toggle,                   X,    Y,   I,      J,       _id.gear);

			// =============== //

			} else if (ts._factory.Term_Conveyor_A (Id)) { 
				// Both conveyor belts and the wheel flag the gear sound, but each has its own
				// slot, so each keeps its own step interval.
				Toggle_On__Add__Sound (ref Is_Sound,     toggle,               X,    Y,   I,      J,       _id.conveyor.a,            mag.graphic._sound._id.gear);

			// =============== //

			} else if (ts._factory.Term_Conveyor_B (Id)) { 
				Toggle_On__Add__Sound (ref Is_Sound,     toggle,               X,    Y,   I,      J,       _id.conveyor.b,            mag.graphic._sound._id.gear);

			// =============== //

			} else if (ts._factory.Term_Wheel (Id)) { 
				Toggle_On__Add__Sound (ref Is_Sound,     toggle,               X,    Y,   I,      J,       _id.wheel,            mag.graphic._sound._id.gear);

			// =============== //

			} else if (ts._japanese_Object.Term_Maneki_Neko_Standard (Id)) { 
				// The maneki neko and the barber roller accept any toggle state at or above on,
				// not only on itself.
				Toggle_Bigger_Than_On__Add (toggle,                   X,    Y,   I,      J,       _id.maneki_Neko);

			// =============== //

			} else if (ts._japanese_Object.Term_Lantern_Standard (Id)) { 
				Toggle_On__Add (toggle,       X,   Y,   I,   J,      _id.lantern);

			// =============== //

			} else if (ts._other.Term_Sand_Clock (Id)) {
				// Sand clocks and portal doors are registered unconditionally.
				Add (X, Y, I, J, _id.sand_Clock);

			// =============== //

			} else if (ts._other.Term_Barber_Roller (Id)) {
				Toggle_Bigger_Than_On__Add (toggle,         X,     Y,  I,  J,      _id.barber_Roller);

			// =============== //

			} else if (ts._special.Term_Portal_Door(Id)) {
				Add(X, Y, I, J, _id.portal_Door);
			}

			// =============== //
			// =============== //                             // ............ //

			// SOUND

				if (ts._home_Kitchen.Term__Cooker (Id)) {
					// This chain runs after the animation chain for every Id, so a tile can both
					// be registered above and set a sound flag here. A cooker, for example, can be
					// added to the gear slot and also raise the cooker sound.
					Toggle_On__Sound (ref Is_Sound,        toggle,         mag.graphic._sound._id.cooker);

			// =============== //

				} else if (ts._home_Kitchen.Term__Microwave_Oven (Id)) { 
					Toggle_On__Sound (ref Is_Sound,        toggle,         mag.graphic._sound._id.microwave);

			// =============== //

				} else if (ts._home_Object.Term__Fan__Stand__Dynamic__Small (Id)
					||	ts._school.Term_Fan_Ceiling (Id)
				) {
					// The small standing fan and the ceiling fan share the fan sound, which needs
					// the toggle state on even though the fan's animation branches test the states
					// 1 and 2.
					Toggle_On__Sound (ref Is_Sound,        toggle,         mag.graphic._sound._id.fan);

			// =============== //

				} else if (ts._home_Object.Term__Air_Condition__Outside (Id)
					||	ts._home_Toilet.Term__Fan_Exhaust (Id)
				) {
					Toggle_On__Sound (ref Is_Sound,        toggle,         mag.graphic._sound._id.exhaust_Fan);

			// =============== //
				}

			// =============== //

		}

		// ============================ //

			void Toggle_On__Add (int Toggle_State,                            int X, int Y, int I, int J,                 int Type) {
				// Shared guard for devices that animate only in the single state on. Any other
				// state, including states above on, leaves the cell unregistered.
				if (Toggle_State == on) {
					Add (X, Y, I, J, Type);
				}
			}

			/// <summary>
			/// Accepts on and every higher state, for devices whose higher toggle states are all
			/// animated forms.
			/// </summary>
			void Toggle_Bigger_Than_On__Add (int Toggle_State,                            int X, int Y, int I, int J,                 int Type) {
				if (Toggle_State >= on) {
					Add (X, Y, I, J, Type);
				}
			}

			/// <summary>
			/// Registers only when the toggle state is exactly Step, for multi-state devices where
			/// just one state is animated.
			/// </summary>
			void Toggle_Step__Add (int Toggle_State,                     int Step,               int X, int Y, int I, int J,                 int Type) {
				if (Toggle_State == Step) {
					Add (X, Y, I, J, Type);
				}
			}

			/// <summary>
			/// Sets one flag in the caller's array, which is indexed by sound id, so Sound must be
			/// a valid index into Is_Sound.
			/// </summary>
			void Toggle_On__Sound (ref bool [] Is_Sound,       int Toggle_State,                                               int Sound) {
				if (Toggle_State == on) {
					True (ref Is_Sound [Sound]);
				}
			}

			/// <summary>
			/// The animation and its sound are gated by the same check, so the sound flag is never
			/// raised for a cell that was not registered.
			/// </summary>
			void Toggle_On__Add__Sound (ref bool [] Is_Sound,             int Toggle_State,              int X, int Y, int I, int J,                 int Type,              int Sound) {
				if (Toggle_State == on) {
					Add (X, Y, I, J, Type);
					True (ref Is_Sound [Sound]);
				}
			}

			/// <summary>
			/// Same as the on variant, but it requires the toggle state to equal Step exactly.
			/// </summary>
			void Toggle_Step__Add__Sound (ref bool [] Is_Sound,         int Toggle_State,              int Step,                int X, int Y, int I, int J,                 int Type,              int Sound) {
				if (Toggle_State == Step) { 
					Add (X, Y, I, J, Type);                             True (ref Is_Sound [Sound]);
				}
			}

		// ============================ //

			void Add (int X, int Y, int I, int J, int Type) {
				// No duplicate check is made. Calling Check twice for one cell without Clear in
				// between registers the cell twice, and it is then redrawn twice per step.
				types [Type].position.Add (new Types.Position ());
				// The new entry is always the last one in the list, so its index is Count - 1
				// immediately after the Add call.
				int last = types [Type].position.Count - 1;					               Set (ref types [Type].position [last].x,               X);
				Set (ref types [Type].position [last].y,               Y);
				Set (ref types [Type].position [last].i,               I);
				Set (ref types [Type].position [last].j,               J);
				// Marking the slot active here is the only way it is turned on, so a kind animates
				// only after at least one cell has been registered since the last Clear.
				True (ref types [Type].active);
			}

		// ============================ //

	// =================================== //

	// #################################### //                                                 || ======================= || ================================= || ============================ || =============== || =================== || =================== || ==================================================== || ===================================================================================== //

		public class Types {
			/// <summary>
			/// Runtime state for one kind. active gates the updates, step runs between step_Min and
			/// step_Max, timer accumulates inside the step loop, time is the interval handed to
			/// that loop, and depth is the layer that gets redrawn.
			/// </summary>
			public bool active;	public int depth;	public int step;	public int step_Min;	public int step_Max;	public float timer;			public float time;

			// ======================= //

				public List <Position> position = new List <Position> ();

				/// <summary>
				/// One registered cell. x and y index the Tiles grid, and i and j are carried to
				/// ts._Set as they are.
				/// </summary>
				public class Position {
					public int x; public int y; public int i; public int j;
				}

			// ======================= //

		}

		// ============================ //

			public class _Id {
				/// <summary>
				/// Each field holds the index of a slot in types. All fields stay at 0 until
				/// Init_Array assigns them.
				/// </summary>
				public int water;	public int lava;	public int flower;	public int seagrass;
				public int clock_Pendulum;
				public int cup_Hot;	public int fire;	public int portal_Door;
				public int washer;	public int inertia_Ball;	public int gear; public int wheel;
				public int traffic_Lights;
				public int maneki_Neko;	public int lantern; public int sand_Clock; public int barber_Roller;
				public int pinwheel;
				/// <summary>
				/// This nested Conveyor is separate from the settings class of the same name
				/// further down; within _Id the name refers to this one, which holds the two slot
				/// indices.
				/// </summary>
				public Conveyor conveyor              = new Conveyor          ();		public class Conveyor {
					public int a; public int b;
				}
				/// <summary>
				/// The fan gets two slots because its turning motion and its blade run on separate
				/// step loops, with different toggle rules in Check.
				/// </summary>
				public Fan fan              = new Fan          ();		public class Fan {
					public int blade; public int turn;
				}

			}

		// ============================ //

		// ============================ //

			public class Water {
				/// <summary>
				/// The settings classes are readonly after construction and are read only by
				/// Init_Animations. For water, 16 steps fit into one cycle between the bounds 1 and
				/// 16.
				/// </summary>
				public readonly int step_Standard =               1;
				public readonly int step_Min =               1;
				public readonly int step_Max =               16;
				public readonly float time =               0.5f;
			}

			public class Lava {
				public readonly int step_Standard =               1;
				public readonly int step_Min =               1;
				public readonly int step_Max =               4;
				public readonly float time =               0.1f;
			}

			public class Fire {
				public readonly int step_Standard =               1;
				public readonly int step_Min =               1;
				public readonly int step_Max =               2;
				public readonly float time =               0.075f;
			}

			public class Flower {
				public readonly int step_Standard =               1;
				public readonly int step_Min =               1;
				public readonly int step_Max =               4;
				/// <summary>
				/// There is no single time field here, so Init_Animations starts the flower slot on
				/// time_1, and _Update then switches between the two values by step.
				/// </summary>
				public readonly float time_1 =               0.2f;
				public readonly float time_2 =               0.8f;
			}

			public class Seagrass {
				public readonly int step_Standard =               1;
				public readonly int step_Min =               1;
				public readonly int step_Max =               4;
				public readonly float time =               0.2f;
			}

			/// <summary>
			/// There is no time field here, because each conveyor's interval is derived from its
			/// physics speed in Init_Animations.
			/// </summary>
			public class Conveyor {
				public readonly int step_Standard =               1;
				public readonly int step_Min =               1;
				public readonly int step_Max =               8;
			}

			public class Clock_Pendulum {
				public readonly int step_Standard =               1;
				public readonly int step_Min =               1;
				public readonly int step_Max =               6;
				public readonly float time =               0.2f;
			}

			public class Cup_Hot {
				public readonly int step_Standard =               1;
				public readonly int step_Min =               1;
				public readonly int step_Max =               4;
				public readonly float time =               0.15f;
			}

			public class Portal_Door {
				public readonly int step_Standard =               1;
				public readonly int step_Min =               1;
				public readonly int step_Max =               3;
				public readonly float time =               0.1f;
			}

			public class Fan {
				public Turn turn              = new Turn ();		public class Turn {
					/// <summary>
					/// The turning motion starts at step 2 rather than 1, inside its loop of 12
					/// steps.
					/// </summary>
					public readonly int step_Standard =               2;
					public readonly int step_Min =               1;
					public readonly int step_Max =               12;
					public readonly float time =               0.6f;
				}

				public Blade blade              = new Blade ();		public class Blade {
					public readonly int step_Standard =               1;
					public readonly int step_Min =               1;
					public readonly int step_Max =               3;
					/// <summary>
					/// The fan blade, gear and wheel all take the shared time_Interval_Action value
					/// as their interval, so those three animate at one rate.
					/// </summary>
					public readonly float time =               time_Interval_Action;
				}

			}

			public class Washer {
				public readonly int step_Standard =               1;
				public readonly int step_Min =               1;
				public readonly int step_Max =               4;
				public readonly float time =               0.075f;
			}

			public class Inertia_Ball {
				public readonly int step_Standard =               1;
				public readonly int step_Min =               1;
				public readonly int step_Max =               6;
				public readonly float time =               0.1f;
			}

			public class Gear {
				public readonly int step_Standard =               1;
				public readonly int step_Min =               1;
				public readonly int step_Max =               4;
				public readonly float time =               time_Interval_Action;
			}

			public class Wheel {
				public readonly int step_Standard =               1;
				public readonly int step_Min =               1;
				public readonly int step_Max =               2;
				public readonly float time =               time_Interval_Action;
			}

			public class Traffic_Lights {
				public readonly int step_Standard =               1;
				public readonly int step_Min =               1;
				public readonly int step_Max =               4;
				public readonly float time =              0.1f;
			}

			public class Maneki_Neko {
				public readonly int step_Standard =               1;
				public readonly int step_Min =               1;
				public readonly int step_Max =               6;
				public readonly float time =               0.2f;
			}

			public class Lantern {
				public readonly int step_Standard =               1;
				public readonly int step_Min =               1;
				public readonly int step_Max =               2;
				public readonly float time =               0.1f;
			}

			public class Sand_Clock {
				public readonly int step_Standard =               1;
				public readonly int step_Min =               1;
				public readonly int step_Max =               3;
				public readonly float time =               0.1f;
			}

			public class Barber_Roller {
				public readonly int step_Standard =               1;
				public readonly int step_Min =               1;
				/// <summary>
				/// The barber roller has 16 steps at an interval of 0.025, so a full loop spans 16
				/// × 0.025 = 0.4.
				/// </summary>
				public readonly int step_Max =               16;
				public readonly float time =               0.025f;
			}

			public class Pinwheel {
				public readonly int step_Standard =               1;
				public readonly int step_Min =               1;
				public readonly int step_Max =               12;
				/// <summary>
				/// The pinwheel steps at the same short interval as the barber roller, but it has
				/// 12 steps, so one loop spans 12 × 0.025 = 0.3.
				/// </summary>
				public readonly float time =               0.025f;
			}

		// ============================ //

	// #################################### //
}
