/*
 * Turns integer sound ids into calls on the static _Sound player, each with its own level taken
 * from volume, and keeps a set of looping ambient layers in step with the scene. Play_ sorts an id
 * into a category by contiguous id ranges (the Term__ tests) and then matches it exactly; the
 * positional Play overloads first ask mag.camera whether the point is on screen, and Play__Send
 * also forwards the same id to mag.multi.passage.Sound. Background__Refresh reads background,
 * period and weather from mag.bg and switches field, city, desert, rain, umbrella-rain and river
 * loops on or off. Each loop has an active flag in a small nested class, so it is started once and
 * stopped once per change. A shared ratio, volume.background.current, scales every background
 * layer's current level down from its max, and Init seeds each current level at its max.
 */
using UnityEngine;

public class Sound__Manager : MyBehaviour
{
	// Mag
	public Manager mag;

	// Sound
	public Sound__Volume volume;
	/// <summary>
	/// Shared fade durations: standard is 0.5, _in is 0.5 and _out is 1.0. Every stop-style fade in
	/// this class draws its duration from here, except the whistle, watering and bicycle-wheel
	/// fades, which use their own holders.
	/// </summary>
	public Fade_Time fade_Time = new Fade_Time();
	/// <summary>
	/// Each background holder carries only an active flag. Term__Background__On and
	/// Term__Background__Off flip it, and the flip decides whether a loop is started, refaded or
	/// stopped, so the flag must stay in step with what is actually playing.
	/// </summary>
	public _Field_Morning	 _field_Morning		= new _Field_Morning();
	public _Field_Night 	 _field_Night		= new _Field_Night();
	public _City_Morning	 _city_Morning		= new _City_Morning();
	public _City_Night 		 _city_Night		= new _City_Night();
	public _Desert 			 _desert			= new _Desert();
	public _River 			 _river				= new _River();
	public _Rain 			 _rain 				= new _Rain();
	/// <summary>
	/// Holds loop_Time (0.15), passed to _Sound.Play_Loop by Fly.
	/// </summary>
	public _Fly 			 _fly 				= new _Fly();
	/// <summary>
	/// Holds the watering fade-in duration (0.5), used only on start; Watering__Stop uses
	/// fade_Time.standard instead.
	/// </summary>
	public _Watering 		 _watering 			= new _Watering();
	/// <summary>
	/// Holds a 0.25 fade-out used when the wheel loop stops, half the standard 0.5 fade-in that
	/// starts it.
	/// </summary>
	public _Bicycle_Wheel 	 _bicycle_Wheel 	= new _Bicycle_Wheel();
	public _Door_Bell 		 _door_Bell 		= new _Door_Bell();
	/// <summary>
	/// Holds the umbrella-rain active flag, driven from Background__Refresh together with the
	/// weather layers.
	/// </summary>
	public _Umberlla 		 _umberlla 			= new _Umberlla();
	/// <summary>
	/// Holds the 0.25 fade duration used by Whistle__Stop.
	/// </summary>
	public _Whistle 		 _whistle 			= new _Whistle();
	public _Car_Horn 		 _car_Horn 			= new _Car_Horn();

	
	
	// Init
	public void Init ()
	{
		Init__Background__Volume ();
	}
	void Init__Background__Volume ()
	{
		// Default Ratio of 1, so every background current level becomes exactly its max.
		Background__Volume_Change ();
	}



	// Play
	public void Play (int Id)
	{
		Play_(Id);
	}
	public void Play (int Id, Vector2 Position_World)
	{
		// Plays only when the world position passes the camera's display test with the standard
		// margin display_Offset_Standard; the Offset overload below lets a caller widen or narrow
		// that margin.
		if (mag.camera.Term__Display (Position_World, display_Offset_Standard))
		{
			Play_(Id);
		}
	}
	public void Play (int Id, Vector2 Position_World, int Offset)
	{
		// Same test with a caller-supplied margin; Play__Send uses this overload so the local
		// check and the forwarded message carry the same offset.
		if (mag.camera.Term__Display (Position_World, Offset))
		{
			Play_(Id);
		}
	}
	public void Play_ (int Id)
	{
		// Gate for every categorized effect: when it is false, none of the branches down to the
		// table-game one run, yet the instrument and temple chain after this block still plays. A
		// category is chosen by the first Term__ range that contains the id; an id that falls
		// inside a range but matches none of that category's exact checks plays nothing, because
		// the later categories sit in else-if branches and are not tried.
		if (mag.ui.gameplay.Term__Instrument__Sound ())
		{
			// System range. Save, Increase and Film have no branch here, so they can only be
			// played by calling their methods directly.
			if (Term__System (Id))
			{
				if (Id == _Sound._id.se.tap)
				{
					Tap ();
				}
				else if (Id == _Sound._id.se.shop)
				{
					Shop ();
				}
				else if (Id == _Sound._id.se.invite)
				{
					Invite ();
				}
				else if (Id == _Sound._id.se.take_Photo)
				{
					Take_Photo ();
				}
				else if (Id == _Sound._id.se.notification)
				{
					Notification ();
				}
			}
			else if (Term__Gameplay (Id))
			{
				if (Id == _Sound._id.se.tile_Add)
				{
					Tile__Add ();
				}
				else if (Id == _Sound._id.se.tile_Remove)
				{
					Tile__Remove ();
				}
				else if (Id == _Sound._id.se.tile_Break)
				{
					Tile__Break ();
				}
			}
			else if (Term__Background (Id))
			{
				// Only thunder is handled in the background range. The rain ids also fall in that
				// range but play nothing here, because the rain loops are driven only by
				// Background__Refresh.
				if (Id == _Sound._id.se.thunder)
				{
					// Thunder repeats the instrument-sound gate itself, since it is public and can
					// be called without going through Play_.
					Thunder ();
				}
			}
			else if (Term__Player (Id))
			{
				if (Id == _Sound._id.se.footstep.grass._1)
				{
					Footstep__Grass_1 ();
				}
				else if (Id == _Sound._id.se.footstep.grass._2)
				{
					Footstep__Grass_2 ();
				}
				else if (Id == _Sound._id.se.footstep.leaf._1)
				{
					Footstep__Leaf_1 ();
				}
				else if (Id == _Sound._id.se.footstep.leaf._2)
				{
					Footstep__Leaf_2 ();
				}
				else if (Id == _Sound._id.se.footstep.stone._1)
				{
					Footstep__Stone_1 ();
				}
				else if (Id == _Sound._id.se.footstep.stone._2)
				{
					Footstep__Stone_2 ();
				}
				else if (Id == _Sound._id.se.footstep.beach._1)
				{
					Footstep__Beach_1 ();
				}
				else if (Id == _Sound._id.se.footstep.beach._2)
				{
					Footstep__Beach_2 ();
				}
				else if (Id == _Sound._id.se.footstep.sand._1)
				{
					Footstep__Sand_1 ();
				}
				else if (Id == _Sound._id.se.footstep.sand._2)
				{
					Footstep__Sand_2 ();
				}
				else if (Id == _Sound._id.se.footstep.snow._1)
				{
					Footstep__Snow_1 ();
				}
				else if (Id == _Sound._id.se.footstep.snow._2)
				{
					Footstep__Snow_2 ();
				}
				else if (Id == _Sound._id.se.footstep.plank._1)
				{
					Footstep__Plank_1 ();
				}
				else if (Id == _Sound._id.se.footstep.plank._2)
				{
					Footstep__Plank_2 ();
				}
				else if (Id == _Sound._id.se.footstep.iron._1)
				{
					Footstep__Iron_1 ();
				}
				else if (Id == _Sound._id.se.footstep.iron._2)
				{
					Footstep__Iron_2 ();
				}
				else if (Id == _Sound._id.se.footstep.children._1)
				{
					Footstep__Children_1 ();
				}
				else if (Id == _Sound._id.se.footstep.children._2)
				{
					Footstep__Children_2 ();
				}
				else if (Id == _Sound._id.se.footstep.leather.linoleum._1)
				{
					Footstep__Leather__Linoleum_1 ();
				}
				else if (Id == _Sound._id.se.footstep.leather.linoleum._2)
				{
					Footstep__Leather__Linoleum_2 ();
				}
				else if (Id == _Sound._id.se.footstep.leather.pave._1)
				{
					Footstep__Leather__Pave_1 ();
				}
				else if (Id == _Sound._id.se.footstep.leather.pave._2)
				{
					Footstep__Leather__Pave_2 ();
				}
				else if (Id == _Sound._id.se.footstep.leather.underground._1)
				{
					Footstep__Leather__Underground_1 ();
				}
				else if (Id == _Sound._id.se.footstep.leather.underground._2)
				{
					Footstep__Leather__Underground_2 ();
				}
				else if (Id == _Sound._id.se.footstep.slipper._1)
				{
					Footstep__Slipper_1 ();
				}
				else if (Id == _Sound._id.se.footstep.slipper._2)
				{
					Footstep__Slipper_2 ();
				}
				else if (Id == _Sound._id.se.footstep.geta._1)
				{
					Footstep__Geta_1 ();
				}
				else if (Id == _Sound._id.se.footstep.geta._2)
				{
					Footstep__Geta_2 ();
				}
				else if (Id == _Sound._id.se.pick)
				{
					Pick ();
				}
				else if (Id == _Sound._id.se.fart)
				{
					Fart ();
				}
				else if (Id == _Sound._id.se.brake)
				{
					Brake ();
				}
				else if (Id == _Sound._id.se.jump)
				{
					Jump ();
				}
				else if (Id == _Sound._id.se.fly)
				{
					Fly ();
				}
				else if (Id == _Sound._id.se.heavy)
				{
					Heavy ();
				}

				else if (Term__Clapping (Id))
				{
					Clapping (Id);
				}

				else if (Id == _Sound._id.se.eat)
				{
					Eat ();
				}
				else if (Id == _Sound._id.se.kiss)
				{
					Kiss ();
				}

				else if (Id == _Sound._id.se.slap.brandish)
				{
					Slap__Brandish ();
				}
				else if (Id == _Sound._id.se.slap.hit)
				{
					Slap__Hit ();
				}
				else if (Id == _Sound._id.se.rock_Paper_Scissors)
				{
					Rock_Paper_Scissors ();
				}
				else if (Id == _Sound._id.se._throw)
				{
					Throw ();
				}
				else if (Id == _Sound._id.se.sit)
				{
					Sit ();
				}
				else if (Id == _Sound._id.se.defecate)
				{
					Defecate ();
				}

				else if (Id == _Sound._id.se.piss.self)
				{
					// The id itself is passed on so the self and other loops are separate sounds
					// and Stop can end either one alone.
					Piss (_Sound._id.se.piss.self);
				}
				else if (Id == _Sound._id.se.piss.other)
				{
					Piss (_Sound._id.se.piss.other);
				}

				else if (Id == _Sound._id.se.tourist_Train)
				{
					Tourist_Train ();
				}

				else if (Id == _Sound._id.se.water_In)
				{
					Water__In ();
				}
				else if (Id == _Sound._id.se.water_Out)
				{
					Water__Out ();
				}
				else if (Id == _Sound._id.se.water_Inside)
				{
					Water__Inside ();
				}
				else if (Id == _Sound._id.se.water_Ripple_1)
				{
					Water__Ripple_1 ();
				}
				else if (Id == _Sound._id.se.water_Ripple_2)
				{
					Water__Ripple_2 ();
				}
				else if (Id == _Sound._id.se.lava_In)
				{
					Lava__In ();
				}
				else if (Id == _Sound._id.se.lava_Inside)
				{
					Lava__Inside ();
				}
			}
			else if (Term__Handheld (Id))
			{
				if (Id == _Sound._id.se.drink)
				{
					Drink ();
				}
				else if (Id == _Sound._id.se.clink)
				{
					Clink ();
				}
				else if (Id == _Sound._id.se.sneeze)
				{
					Sneeze ();
				}
				else if (Id == _Sound._id.se.umberlla.open)
				{
					Umberlla__Open ();
				}
				else if (Id == _Sound._id.se.umberlla.close)
				{
					Umberlla__Close ();
				}
				else if (Id == _Sound._id.se.umberlla.air_Float)
				{
					Umberlla__Air_Float ();
				}
				else if (Id == _Sound._id.se.umberlla.swing)
				{
					Umberlla__Swing ();
				}
				else if (Id == _Sound._id.se.umberlla.hit)
				{
					Umberlla__Hit ();
				}
				else if (Id == _Sound._id.se.umberlla.paper.open)
				{
					Umberlla__Paper__Open ();
				}
				else if (Id == _Sound._id.se.umberlla.paper.close)
				{
					Umberlla__Paper__Close ();
				}
				else if (Id == _Sound._id.se.broom_Sweep)
				{
					Broom__Sweep ();
				}
				else if (Id == _Sound._id.se.watering.self)
				{
					// As with Piss, the self or other id is kept, so Stop ends the right one.
					Watering (_Sound._id.se.watering.self);
				}
				else if (Id == _Sound._id.se.watering.other)
				{
					Watering (_Sound._id.se.watering.other);
				}
				else if (Id == _Sound._id.se.whistle.self)
				{
					// Whistle may refuse to restart; see Term__Whistle__Play.
					Whistle (_Sound._id.se.whistle.self);
				}
				else if (Id == _Sound._id.se.whistle.other)
				{
					Whistle (_Sound._id.se.whistle.other);
				}
				else if (Id == _Sound._id.se.light_Saber_Swing)
				{
					Light_Saber__Swing ();
				}
				else if (Id == _Sound._id.se.light_Saber_Hit)
				{
					Light_Saber__Hit ();
				}
				else if (Id == _Sound._id.se.laser)
				{
					Laser ();
				}
				else if (Id == _Sound._id.se.inhale)
				{
					Inhale ();
				}
				else if (Id == _Sound._id.se.bubble)
				{
					Bubble ();
				}
				else if (Id == _Sound._id.se.bubble_Pop)
				{
					Bubble__Pop ();
				}
			}
			else if (Term__Tile (Id))
			{
				if (Id == _Sound._id.se.fire_Ignite)
				{
					Fire__Ignite ();
				}
				else if (Id == _Sound._id.se.fire_Burn)
				{
					Fire__Burn ();
				}

				else if (Id == _Sound._id.se.door_Bell)
				{
					Door__Bell ();
				}
				else if (Id == _Sound._id.se.door_Wood)
				{
					Door__Wood ();
				}
				else if (Id == _Sound._id.se.door_Glass)
				{
					Door__Glass ();
				}
				else if (Id == _Sound._id.se.door_Iron)
				{
					Door__Iron ();
				}

				else if (Id == _Sound._id.se.window)
				{
					Window ();
				}
				else if (Id == _Sound._id.se.knock_Wood)
				{
					Knock__Wood ();
				}
				else if (Id == _Sound._id.se.tissue_Get)
				{
					Tissue__Get ();
				}
				else if (Id == _Sound._id.se.tissue_Brush)
				{
					Tissue__Brush ();
				}
				else if (Id == _Sound._id.se.button_Switch)
				{
					Button_Switch ();
				}
				else if (Id == _Sound._id.se.switch_Electronic)
				{
					Switch_Electronic ();
				}
				else if (Id == _Sound._id.se.fan)
				{
					Fan ();
				}
				else if (Id == _Sound._id.se.cooker)
				{
					Cooker ();
				}
				else if (Id == _Sound._id.se.cooker_Switch)
				{
					Cooker__Switch ();
				}
				else if (Id == _Sound._id.se.microwave)
				{
					Microwave ();
				}
				else if (Id == _Sound._id.se.microwave_Ding)
				{
					Microwave__Ding ();
				}
				else if (Id == _Sound._id.se.flush_Toilet)
				{
					Flush_Toilet ();
				}
				else if (Id == _Sound._id.se.exhaust_Fan)
				{
					Exhaust_Fan ();
				}
				else if (Id == _Sound._id.se.swing)
				{
					Swing ();
				}
				else if (Id == _Sound._id.se.gacha)
				{
					Gacha ();
				}
				else if (Id == _Sound._id.se.trigger)
				{
					Trigger ();
				}
				else if (Id == _Sound._id.se.explosion)
				{
					Explosion ();
				}
				else if (Id == _Sound._id.se.gear)
				{
					Gear ();
				}
				else if (Id == _Sound._id.se.flappy_Disk)
				{
					Flappy_Disk ();
				}
				else if (Id == _Sound._id.se.treasure_Box)
				{
					Treasure_Box ();
				}
			}
			else if (Term__Objects (Id))
			{
				if (Id == _Sound._id.se.ball)
				{
					Ball ();
				}
				else if (Id == _Sound._id.se.gacha_Ball)
				{
					Gacha_Ball ();
				}

				else if (Id == _Sound._id.se.bicycle.pedal.start)
				{
					Bicycle__Pedal__Start ();
				}
				else if (Id == _Sound._id.se.bicycle.pedal.end)
				{
					Bicycle__Pedal__End ();
				}
				else if (Id == _Sound._id.se.bicycle.wheel)
				{
					Bicycle__Wheel ();
				}
				else if (Id == _Sound._id.se.bicycle.brake)
				{
					Bicycle__Brake ();
				}
				else if (Id == _Sound._id.se.bicycle.bell)
				{
					Bicycle__Bell ();
				}

				else if (Id == _Sound._id.se.motorcycle.start)
				{
					Motorcycle__Start ();
				}
				else if (Id == _Sound._id.se.motorcycle.end)
				{
					Motorcycle__End ();
				}
				else if (Id == _Sound._id.se.motorcycle.idle)
				{
					Motorcycle__Idle ();
				}
				else if (Id == _Sound._id.se.motorcycle.normal)
				{
					Motorcycle__Normal ();
				}
				else if (Id == _Sound._id.se.motorcycle.turbo)
				{
					Motorcycle__Turbo ();
				}

				else if (Id == _Sound._id.se.car.start)
				{
					Car__Start ();
				}
				else if (Id == _Sound._id.se.car.end)
				{
					Car__End ();
				}
				else if (Id == _Sound._id.se.car.idle)
				{
					Car__Idle ();
				}
				else if (Id == _Sound._id.se.car.normal)
				{
					Car__Normal ();
				}
				else if (Id == _Sound._id.se.car.turbo)
				{
					Car__Turbo ();
				}

				else if (Term__Car__Horn (Id))
				{
					Car__Horn (Id);
				}

				else if (Id == _Sound._id.se.hen)
				{
					Hen ();
				}
				else if (Id == _Sound._id.se.duck.a)
				{
					Duck_A ();
				}
				else if (Id == _Sound._id.se.duck.b)
				{
					Duck_B ();
				}
				else if (Id == _Sound._id.se.duck.c)
				{
					Duck_C ();
				}
				else if (Id == _Sound._id.se.bird.a)
				{
					Bird_A ();
				}
				else if (Id == _Sound._id.se.bird.b)
				{
					Bird_B ();
				}
				else if (Id == _Sound._id.se.bird.c)
				{
					Bird_C ();
				}
				else if (Id == _Sound._id.se.bird.d)
				{
					Bird_D ();
				}
				else if (Id == _Sound._id.se.horse.roar)
				{
					Horse_Roar ();
				}
				else if (Id == _Sound._id.se.horse.stamp)
				{
					Horse_Stamp ();
				}
				else if (Id == _Sound._id.se.horse.trot._1)
				{
					Horse_Trot_1 ();
				}
				else if (Id == _Sound._id.se.horse.trot._2)
				{
					Horse_Trot_2 ();
				}
				else if (Id == _Sound._id.se.horse.gallop._1)
				{
					Horse_Gallop_1 ();
				}
				else if (Id == _Sound._id.se.horse.gallop._2)
				{
					Horse_Gallop_2 ();
				}
				else if (Id == _Sound._id.se.horse.sound._1)
				{
					Horse_Sound_1 ();
				}
				else if (Id == _Sound._id.se.horse.sound._2)
				{
					Horse_Sound_2 ();
				}
				else if (Id == _Sound._id.se.horse.sound._3)
				{
					Horse_Sound_3 ();
				}

				else if (Id == _Sound._id.se.horse.leg.grass._1)
				{
					Horse__Leg__Grass_1 ();
				}
				else if (Id == _Sound._id.se.horse.leg.grass._2)
				{
					Horse__Leg__Grass_2 ();
				}
				else if (Id == _Sound._id.se.horse.leg.leaf._1)
				{
					Horse__Leg__Leaf_1 ();
				}
				else if (Id == _Sound._id.se.horse.leg.leaf._2)
				{
					Horse__Leg__Leaf_2 ();
				}
				else if (Id == _Sound._id.se.horse.leg.stone._1)
				{
					Horse__Leg__Stone_1 ();
				}
				else if (Id == _Sound._id.se.horse.leg.stone._2)
				{
					Horse__Leg__Stone_2 ();
				}
				else if (Id == _Sound._id.se.horse.leg.beach._1)
				{
					Horse__Leg__Beach_1 ();
				}
				else if (Id == _Sound._id.se.horse.leg.beach._2)
				{
					Horse__Leg__Beach_2 ();
				}
				else if (Id == _Sound._id.se.horse.leg.sand._1)
				{
					Horse__Leg__Sand_1 ();
				}
				else if (Id == _Sound._id.se.horse.leg.sand._2)
				{
					Horse__Leg__Sand_2 ();
				}
				else if (Id == _Sound._id.se.horse.leg.snow._1)
				{
					Horse__Leg__Snow_1 ();
				}
				else if (Id == _Sound._id.se.horse.leg.snow._2)
				{
					Horse__Leg__Snow_2 ();
				}
				else if (Id == _Sound._id.se.horse.leg.iron._1)
				{
					Horse__Leg__Iron_1 ();
				}
				else if (Id == _Sound._id.se.horse.leg.iron._2)
				{
					Horse__Leg__Iron_2 ();
				}
				else if (Id == _Sound._id.se.river_Move)
				{
					River_Move ();
				}
				else if (Id == _Sound._id.se.shell_Impact)
				{
					Shell_Impact ();
				}
			}
			else if (Term__Table_Game (Id))
			{
				if (Id == _Sound._id.se.crocodile_Dentist.tooth)
				{
					Crocodile_Dentist__Tooth ();
				}
				else if (Id == _Sound._id.se.crocodile_Dentist.close)
				{
					Crocodile_Dentist__Close ();
				}
				else if (Id == _Sound._id.se.crocodile_Dentist.open)
				{
					Crocodile_Dentist__Open ();
				}
			}
		}
		
		// Runs after the gated block and does not depend on Term__Instrument__Sound, so instrument
		// notes and the temple and taiko sounds play even when the categorized effects are muted.
		// The instrument tests are ranges like the categories, and the first match wins.
		if (Term__Piano (Id))
		{
			Piano (Id);
		}
		else if (Term__Vibraphone (Id))
		{
			Vibraphone (Id);
		}
		else if (Term__Drum_Kit (Id))
		{
			Drum_Kit (Id);
		}
		else if (Term__Trumpet (Id))
		{
			Trumpet (Id);
		}

		else if (Id == _Sound._id.se.temple_Bell)
		{
			Temple_Bell ();
		}
		else if (Id == _Sound._id.se.temple_Block)
		{
			Temple_Block ();
		}
		else if (Id == _Sound._id.se.taiko.dong)
		{
			Taiko__Dong ();
		}
		else if (Id == _Sound._id.se.taiko.ka)
		{
			Taiko__Ka ();
		}
	}
	public void Play__Send (int Id, Vector2 Position_World)
	{
		// Fills in the standard display margin so the local check and the remote message share it.
		Play__Send (Id, Position_World, display_Offset_Standard);
	}
	public void Play__Send (int Id, Vector2 Position_World, int Offset)
	{
		// Plays locally, subject to the on-screen and instrument gates.
		Play (Id, Position_World, Offset);
		// Forwarded on every call, even when the local play was skipped because the point was off
		// screen; the receiver gets the same id, position and offset.
		mag.multi.passage.Sound (Id, Position_World, Offset);
	}



	// Stop
	public void Stop (int Id)
	{
		// Only sustained sounds that take an id can be stopped here: piss, watering, whistle,
		// piano, vibraphone and trumpet. Any other id, drum-kit ids included, is ignored, and
		// named loops such as Fan or Car__Idle have their own stop methods.
		if (Term__Piss (Id))
		{
			Piss__Stop (Id);
		}
		else if (Term__Watering (Id))
		{
			Watering__Stop (Id);
		}
		else if (Term__Whistle (Id))
		{
			Whistle__Stop (Id);
		}
		else if (Term__Piano (Id))
		{
			Piano__Stop (Id);
		}
		else if (Term__Vibraphone (Id))
		{
			Vibraphone__Stop (Id);
		}
		else if (Term__Trumpet (Id))
		{
			Trumpet__Stop (Id);
		}
	}



	// Bgm
	public void Bgm__Gameplay ()
	{
		// Starts the gameplay track as audio index 0 with the trailing true flag, the same
		// four-argument form used for the other looping sounds.
		_Sound.Play (_Sound._id.bgm.gameplay, 0, volume.bgm.gameplay, true);
	}
	public void Bgm__Gameplay__Stop ()
	{
		// Fades from whatever level index 0 currently has down to 0 over the standard time, with
		// the trailing true that every stop-style fade in this class passes.
		_Sound.Fade__Volume_Current (_Sound._id.bgm.gameplay, 0, fade_Time.standard, 0, true);
	}

	public void Bgm__Gameplay__Fade (bool Switch)
	{
		// Does nothing when the music setting is 0 or below, so a muted track is never faded back
		// up.
		if (Global.setting.sound.volume.music > 0)
		{
			if (Switch)
			{
				// Fades up from the first instance's present level to the configured level; this
				// reads _audio[id].audios[0], so the track must already have been started by
				// Bgm__Gameplay.
				_Sound.Fade (_Sound._id.bgm.gameplay, fade_Time.standard, _Sound._audio[_Sound._id.bgm.gameplay].audios[0].volume, volume.bgm.gameplay);
			}
			else
			{
				// Fades from the configured level to 0 without the trailing true flag used by the
				// stop fades, so the track is only silenced; a later Switch true brings it back
				// from 0.
				_Sound.Fade (_Sound._id.bgm.gameplay, fade_Time.standard, volume.bgm.gameplay, 0);
			}
		}
	}



	// System
	public void Tap ()
	{
		_Sound.Play (_Sound._id.se.tap, volume.se.tap);
	}
	public void Save ()
	{
		_Sound.Play (_Sound._id.se.save, volume.se.save);
	}
	
	public void Shop ()
	{
		_Sound.Play (_Sound._id.se.shop, volume.se.shop);
	}
	public void Increase ()
	{
		_Sound.Play (_Sound._id.se.increase, volume.se.increase);
	}



	public void Invite ()
	{
		_Sound.Play (_Sound._id.se.invite, volume.se.invite);
	}
	public void Take_Photo ()
	{
		_Sound.Play (_Sound._id.se.take_Photo, volume.se.take_Photo);
	}
	public void Film ()
	{
		_Sound.Play (_Sound._id.se.film, volume.se.film);
	}
	
	public void Notification ()
	{
		_Sound.Play (_Sound._id.se.notification, volume.se.notification);
	}



	// Gameplay
	public void Tile__Add ()
	{
		_Sound.Play (_Sound._id.se.tile_Add, volume.se.tile.add);
	}
	public void Tile__Remove ()
	{
		_Sound.Play (_Sound._id.se.tile_Remove, volume.se.tile.remove);
	}
	public void Tile__Break ()
	{
		_Sound.Play (_Sound._id.se.tile_Break, volume.se.tile._break);
	}



	// Background
	public void Background__Refresh ()
	{
		// Skipped while instrument sound is off or the player touches water or lava, so the layers
		// keep whatever state they had when the player entered the liquid.
		if (Term__Background__Refresh ())
		{
			// Called before any layer is switched, because it rewrites every background current
			// level; the returned flag tells layers that are already active to refade to the new
			// level.
			bool volume_Change = Term__Background__Check__Volume_Change ();

			// Mountain, forest and planet share the field layers. A period other than morning,
			// twilight or night switches neither field layer, though city and desert are still
			// turned off.
			if (mag.bg.background.id == mag.bg.background._id.mountain || mag.bg.background.id == mag.bg.background._id.forest || mag.bg.background.id == mag.bg.background._id.planet)
			{			
				Background__City__Morning__Off ();
				Background__City__Night__Off ();
				Background__Desert__Off ();

				// Example: mountain at night turns field morning off and field night on; switching
				// to morning later reverses the pair, and each loop fades in or out once because
				// of its active flag.
				if (mag.bg.period.id == mag.bg.period._id.morning || mag.bg.period.id == mag.bg.period._id.twilight)
				{
					Background__Field__Morning__On (volume_Change);
					Background__Field__Night__Off ();
				}
				else if (mag.bg.period.id == mag.bg.period._id.night)
				{
					Background__Field__Morning__Off ();
					Background__Field__Night__On (volume_Change);
				}
			}
			else if (mag.bg.background.id == mag.bg.background._id.city)
			{
				Background__Field__Morning__Off ();
				Background__Field__Night__Off ();
				Background__Desert__Off ();

				if (mag.bg.period.id == mag.bg.period._id.morning || mag.bg.period.id == mag.bg.period._id.twilight)
				{
					Background__City__Morning__On (volume_Change);
					Background__City__Night__Off ();
				}
				else if (mag.bg.period.id == mag.bg.period._id.night)
				{
					Background__City__Morning__Off ();
					Background__City__Night__On (volume_Change);
				}
			}
			else if (mag.bg.background.id == mag.bg.background._id.desert)
			{
				Background__Field__Morning__Off ();
				Background__Field__Night__Off ();
				Background__City__Morning__Off ();
				Background__City__Night__Off ();

				Background__Desert__On (volume_Change);
			}
			
			// Rain uses the small loop and a thunderstorm uses the large one; any other weather
			// turns both off. The flags make repeated refreshes in the same weather no-ops, apart
			// from a refade when the volume changed.
			if (mag.bg.weather.id == mag.bg.weather._id.rain)
			{
				Rain__Small__On (volume_Change);
				Rain__Large__Off ();
			}
			else if (mag.bg.weather.id == mag.bg.weather._id.thunderstorm)
			{
				Rain__Small__Off ();
				Rain__Large__On (volume_Change);
			}
			else
			{
				Rain__Small__Off ();
				Rain__Large__Off ();
			}

			// The umbrella-rain loop plays at a fixed level and takes no Volume_Change, so it is
			// not scaled by the background ratio.
			if (Term__Umberlla__Rain ())
			{
				Umberlla__Rain__On ();
			}
			else
			{
				Umberlla__Rain__Off ();
			}

			// The river does its own volume test and ignores is_Covered; see River__Check.
			River__Check ();
		}
	}
	bool Term__Background__Refresh ()
	{
		// True only when instrument sound is on and the player touches neither water nor lava,
		// both read from the interacts table of the player's contact data.
		if (mag.ui.gameplay.Term__Instrument__Sound () && !mag.player.phy.contact.interacts[_Tile.interact.liquid.water] && !mag.player.phy.contact.interacts[_Tile.interact.liquid.lava])
		{
			return true;
		}

		return false;
	}
	bool Term__Background__Check__Volume_Change ()
	{
		// When the ratio switches, every background current level is rescaled at once, before the
		// caller turns any layer on, so newly started loops already use the new level.
		if (Term__Background__Check__Volume_Change_ ())
		{
			Background__Volume_Change (volume.background.current);
			return true;
		}

		return false;
	}
	bool Term__Background__Check__Volume_Change_ ()
	{
		// The ratio sits at either exactly 1 or covered_Offset. One writes 1 exactly, so this
		// float equality is a reliable test of the full state. Being covered, or being in a state
		// outside the gameplay list, drops it to covered_Offset; losing cover while in such a
		// state raises it back to 1.
		if (volume.background.current == 1)
		{
			if (mag.player.phy.is_Covered || !Term__Background__Check__State ())
			{
				// Example: with covered_Offset 0.5, the next Background__Volume_Change turns a
				// rain max of 0.8 into a current of 0.4.
				Set (ref volume.background.current, volume.background.covered_Offset);
				return true;
			}

		}
		else if (!mag.player.phy.is_Covered && Term__Background__Check__State ())
		{
			One (ref volume.background.current);
			return true;
		}

		return false;
	}
	bool Term__Background__Check__State ()
	{
		// Seven gameplay states count as in play. In any other main state, such as menus, the
		// background is treated as covered and played at the reduced ratio.
		if (mag.main.Term__State (_State.gameplay.active) || mag.main.Term__State (_State.gameplay.tile_Edit) || mag.main.Term__State (_State.gameplay.toggle) || mag.main.Term__State (_State.gameplay.playback_Fade) || mag.main.Term__State (_State.gameplay.playback) || mag.main.Term__State (_State.gameplay.hide) || mag.main.Term__State (_State.gameplay.take_Photo))
		{
			return true;
		}

		return false;
	}

	void Background__Volume_Change (float Ratio = 1)
	{
		// Writes current as max times Ratio for the two rain loops, thunder and the five noise
		// layers. River, umbrella rain and every effect volume are left alone. The refades
		// themselves happen in the layer On methods.
		Set (ref volume.se.rain.small.current, (volume.se.rain.small.max * Ratio));
		Set (ref volume.se.rain.large.current, (volume.se.rain.large.max * Ratio));
		Set (ref volume.se.thunder.current, (volume.se.thunder.max * Ratio));

		Set (ref volume.noise.field.morning.current, (volume.noise.field.morning.max * Ratio));
		Set (ref volume.noise.field.night.current, (volume.noise.field.night.max * Ratio));

		Set (ref volume.noise.city.morning.current, (volume.noise.city.morning.max * Ratio));
		Set (ref volume.noise.city.night.current, (volume.noise.city.night.max * Ratio));

		Set (ref volume.noise.desert.current, (volume.noise.desert.max * Ratio));
	}

	public void Background__Stop ()
	{
		// Turns off every layer that Background__Refresh can start except the river, and clears
		// their active flags, so the next refresh restarts them with fresh fade-ins.
		Background__Field__Morning__Off ();
		Background__Field__Night__Off ();
		Background__City__Morning__Off ();
		Background__City__Night__Off ();
		Background__Desert__Off ();

		Rain__Small__Off ();
		Rain__Large__Off ();

		Umberlla__Rain__Off ();
	}

	bool Term__Background__On (ref bool Active)
	{
		// Returns true only on the inactive-to-active transition, and sets the flag as it does.
		// The caller starts the loop on true; on false the loop is already running and at most
		// gets refaded.
		if (!Active)
		{
			True (ref Active);
			return true;
		}

		return false;
	}
	bool Term__Background__Off (ref bool Active)
	{
		// Mirror of the On test: true only on the active-to-inactive transition, so a stop fade is
		// issued once and repeated Off calls do nothing.
		if (Active)
		{
			False (ref Active);
			return true;
		}

		return false;
	}

		// Field
		void Background__Field__Morning__On (bool Volume_Change)
		{
			// Starts the loop on the first switch-on. If it was already running, it refades only
			// when the ratio just changed, which avoids restarting a fade on every refresh. The
			// other layers below use the same pattern.
			if (Term__Background__On (ref _field_Morning.active))
			{
				Field__Morning ();
			}
			else if (Volume_Change)
			{
				Field__Morning__Fade ();
			}
		}
		void Background__Field__Morning__Off ()
		{
			if (Term__Background__Off (ref _field_Morning.active))
			{
				Field__Morning__Stop ();
			}
		}
		void Background__Field__Night__On (bool Volume_Change)
		{
			if (Term__Background__On (ref _field_Night.active))
			{
				Field__Night ();
			}
			else if (Volume_Change)
			{
				Field__Night__Fade ();
			}
		}	
		void Background__Field__Night__Off ()
		{
			if (Term__Background__Off (ref _field_Night.active))
			{
				Field__Night__Stop ();
			}
		}
		public void Field__Morning ()
		{
			// Fades the loop in from silence over the standard time to the current, ratio-scaled
			// level.
			_Sound.Play__Audio__Fade_In__Loop (_Sound._id.noise.field_Morning, 0, fade_Time.standard, volume.noise.field.morning.current);
		}
		public void Field__Morning__Stop ()
		{
			_Sound.Fade__Volume_Current (_Sound._id.noise.field_Morning, 0, fade_Time.standard, 0, true);
		}
		void Field__Morning__Fade ()
		{
			// Fades from the loop's present level to the new current level without the stop flag,
			// so the loop keeps running at the new level.
			_Sound.Fade__Volume_Current (_Sound._id.noise.field_Morning, 0, fade_Time.standard, volume.noise.field.morning.current);
		}
		public void Field__Night ()
		{
			_Sound.Play__Audio__Fade_In__Loop (_Sound._id.noise.field_Night, 0, fade_Time.standard, volume.noise.field.night.current);
		}
		public void Field__Night__Stop ()
		{
			_Sound.Fade__Volume_Current (_Sound._id.noise.field_Night, 0, fade_Time.standard, 0, true);
		}
		void Field__Night__Fade ()
		{
			_Sound.Fade__Volume_Current (_Sound._id.noise.field_Night, 0, fade_Time.standard, volume.noise.field.night.current);
		}

		// City
		void Background__City__Morning__On (bool Volume_Change)
		{
			if (Term__Background__On (ref _city_Morning.active))
			{
				City__Morning ();
			}
			else if (Volume_Change)
			{
				City__Morning__Fade ();
			}
		}
		void Background__City__Morning__Off ()
		{
			if (Term__Background__Off (ref _city_Morning.active))
			{
				City__Morning__Stop ();
			}
		}
		void Background__City__Night__On (bool Volume_Change)
		{
			if (Term__Background__On (ref _city_Night.active))
			{
				City__Night ();
			}
			else if (Volume_Change)
			{
				City__Night__Fade ();
			}
		}
		void Background__City__Night__Off ()
		{
			if (Term__Background__Off (ref _city_Night.active))
			{
				City__Night__Stop ();
			}
		}
		public void City__Morning ()
		{
			_Sound.Play__Audio__Fade_In__Loop (_Sound._id.noise.city_Morning, 0, fade_Time.standard, volume.noise.city.morning.current);
		}
		public void City__Morning__Stop ()
		{
			_Sound.Fade__Volume_Current (_Sound._id.noise.city_Morning, 0, fade_Time.standard, 0, true);
		}
		void City__Morning__Fade ()
		{
			_Sound.Fade__Volume_Current (_Sound._id.noise.city_Morning, 0, fade_Time.standard, volume.noise.city.morning.current);
		}
		public void City__Night ()
		{
			_Sound.Play__Audio__Fade_In__Loop (_Sound._id.noise.city_Night, 0, fade_Time.standard, volume.noise.city.night.current);
		}
		public void City__Night__Stop ()
		{
			_Sound.Fade__Volume_Current (_Sound._id.noise.city_Night, 0, fade_Time.standard, 0, true);
		}
		void City__Night__Fade ()
		{
			_Sound.Fade__Volume_Current (_Sound._id.noise.city_Night, 0, fade_Time.standard, volume.noise.city.night.current);
		}

		// Desert
		void Background__Desert__On (bool Volume_Change)
		{
			if (Term__Background__On (ref _desert.active))
			{
				Desert ();
			}
			else if (Volume_Change)
			{
				Desert__Fade ();
			}
		}
		void Background__Desert__Off ()
		{
			if (Term__Background__Off (ref _desert.active))
			{
				Desert__Stop ();
			}
		}
		public void Desert ()
		{
			_Sound.Play__Audio__Fade_In__Loop (_Sound._id.noise.desert, 0, fade_Time.standard, volume.noise.desert.current);
		}
		public void Desert__Stop ()
		{
			_Sound.Fade__Volume_Current (_Sound._id.noise.desert, 0, fade_Time.standard, 0, true);
		}
		void Desert__Fade ()
		{
			_Sound.Fade__Volume_Current (_Sound._id.noise.desert, 0, fade_Time.standard, volume.noise.desert.current);
		}

		// Rain
			// Small
			public void Rain__Small ()
			{
				_Sound.Play__Audio__Fade_In__Loop (_Sound._id.se.rain_Small, 0, fade_Time.standard, volume.se.rain.small.current);
			}
			public void Rain__Small__Stop ()
			{
				_Sound.Fade__Volume_Current (_Sound._id.se.rain_Small, 0, fade_Time.standard, 0, true);
			}
			void Rain__Small__Fade ()
			{
				_Sound.Fade__Volume_Current (_Sound._id.se.rain_Small, 0, fade_Time.standard, volume.se.rain.small.current);
			}
			/// <summary>
			/// Same On pattern as the noise layers, keyed on the small-rain flag.
			/// </summary>
			void Rain__Small__On (bool Volume_Change)
			{
				if (Term__Background__On (ref _rain.small.active))
				{
					Rain__Small ();
				}
				else if (Volume_Change)
				{
					Rain__Small__Fade ();
				}
			}
			void Rain__Small__Off ()
			{
				if (Term__Background__Off (ref _rain.small.active))
				{
					Rain__Small__Stop ();
				}
			}
			
			// Large
			public void Rain__Large ()
			{
				_Sound.Play__Audio__Fade_In__Loop (_Sound._id.se.rain_Large, 0, fade_Time.standard, volume.se.rain.large.current);
			}
			public void Rain__Large__Stop ()
			{
				_Sound.Fade__Volume_Current (_Sound._id.se.rain_Large, 0, fade_Time.standard, 0, true);
			}
			void Rain__Large__Fade ()
			{
				_Sound.Fade__Volume_Current (_Sound._id.se.rain_Large, 0, fade_Time.standard, volume.se.rain.large.current);
			}
			void Rain__Large__On (bool Volume_Change)
			{
				if (Term__Background__On (ref _rain.large.active))
				{
					Rain__Large ();
				}
				else if (Volume_Change)
				{
					Rain__Large__Fade ();
				}
			}
			void Rain__Large__Off ()
			{
				if (Term__Background__Off (ref _rain.large.active))
				{
					Rain__Large__Stop ();
				}
			}



			// Thunder
			public void Thunder ()
			{
				if (mag.ui.gameplay.Term__Instrument__Sound ())
				{
					// Uses the ratio-scaled current level, so thunder heard while covered is
					// quieter, like the rain.
					_Sound.Play (_Sound._id.se.thunder, volume.se.thunder.current);
				}
			}


		// River
		void River__Check ()
		{
			// Three cases. Not active while the horse-swim test passes: start. Active while it
			// passes: refade if the state test flipped. Active when it fails: stop.
			if (!_river.active)
			{
				if (mag.character.state.term.special.Horse__Swim (mag.player.state))
				{
					True (ref _river.active);

					// Unlike the other layers, only the state list decides the river level, not
					// is_Covered. Example: max 1 and covered_Offset 0.3 give 0.3 outside play
					// states and 1 inside them.
					if (Term__Background__Check__State ())
					{
						Set (ref volume.se.river.current, volume.se.river.max);
					}
					else
					{
						Set (ref volume.se.river.current, (volume.se.river.max * volume.background.covered_Offset));
					}

					River ();
				}
			}
			else if (mag.character.state.term.special.Horse__Swim (mag.player.state))
			{
				if (Term__River__Check__Volume_Change ())
				{
					River__Fade ();
				}
			}
			else
			{
				False (ref _river.active);
				River__Stop ();
			}
		}
		bool Term__River__Check__Volume_Change ()
		{
			// The float equality holds because current is only ever set to max or to max times
			// covered_Offset. If covered_Offset were 1 the two levels would coincide and the else
			// branch would never refade.
			if (volume.se.river.current == volume.se.river.max)
			{
				if (!Term__Background__Check__State ())
				{
					Set (ref volume.se.river.current, (volume.se.river.max * volume.background.covered_Offset));
					return true;
				}
			}
			else if (Term__Background__Check__State ())
			{
				Set (ref volume.se.river.current, volume.se.river.max);
				return true;
			}

			return false;
		}
		public void River ()
		{
			_Sound.Play__Audio__Fade_In__Loop (_Sound._id.se.river, 0, fade_Time.standard, volume.se.river.current);
		}
		public void River__Stop ()
		{
			_Sound.Fade__Volume_Current (_Sound._id.se.river, 0, fade_Time.standard, 0, true);
		}
		void River__Fade ()
		{
			_Sound.Fade__Volume_Current (_Sound._id.se.river, 0, fade_Time.standard, volume.se.river.current);
		}



	// Player
		// Footstep
		public void Footstep__Grass_1 ()
		{
			_Sound.Play (_Sound._id.se.footstep.grass._1, volume.se.footstep.grass._1);
		}
		public void Footstep__Grass_2 ()
		{
			_Sound.Play (_Sound._id.se.footstep.grass._2, volume.se.footstep.grass._2);
		}
		
		public void Footstep__Leaf_1 ()
		{
			_Sound.Play (_Sound._id.se.footstep.leaf._1, volume.se.footstep.leaf._1);
		}
		public void Footstep__Leaf_2 ()
		{
			_Sound.Play (_Sound._id.se.footstep.leaf._2, volume.se.footstep.leaf._2);
		}
		
		public void Footstep__Stone_1 ()
		{
			_Sound.Play (_Sound._id.se.footstep.stone._1, volume.se.footstep.stone._1);
		}
		public void Footstep__Stone_2 ()
		{
			_Sound.Play (_Sound._id.se.footstep.stone._2, volume.se.footstep.stone._2);
		}
		
		public void Footstep__Beach_1 ()
		{
			_Sound.Play (_Sound._id.se.footstep.beach._1, volume.se.footstep.beach._1);
		}
		public void Footstep__Beach_2 ()
		{
			_Sound.Play (_Sound._id.se.footstep.beach._2, volume.se.footstep.beach._2);
		}
		
		public void Footstep__Sand_1 ()
		{
			_Sound.Play (_Sound._id.se.footstep.sand._1, volume.se.footstep.sand._1);
		}
		public void Footstep__Sand_2 ()
		{
			_Sound.Play (_Sound._id.se.footstep.sand._2, volume.se.footstep.sand._2);
		}
		
		public void Footstep__Snow_1 ()
		{
			_Sound.Play (_Sound._id.se.footstep.snow._1, volume.se.footstep.snow._1);
		}
		public void Footstep__Snow_2 ()
		{
			_Sound.Play (_Sound._id.se.footstep.snow._2, volume.se.footstep.snow._2);
		}
		
		public void Footstep__Plank_1 ()
		{
			_Sound.Play (_Sound._id.se.footstep.plank._1, volume.se.footstep.plank._1);
		}
		public void Footstep__Plank_2 ()
		{
			_Sound.Play (_Sound._id.se.footstep.plank._2, volume.se.footstep.plank._2);
		}
		
		public void Footstep__Iron_1 ()
		{
			_Sound.Play (_Sound._id.se.footstep.iron._1, volume.se.footstep.iron._1);
		}
		public void Footstep__Iron_2 ()
		{
			_Sound.Play (_Sound._id.se.footstep.iron._2, volume.se.footstep.iron._2);
		}
		

		public void Footstep__Children_1 ()
		{
			_Sound.Play (_Sound._id.se.footstep.children._1, volume.se.footstep.children._1);
		}
		public void Footstep__Children_2 ()
		{
			_Sound.Play (_Sound._id.se.footstep.children._2, volume.se.footstep.children._2);
		}


		public void Footstep__Leather__Linoleum_1 ()
		{
			_Sound.Play (_Sound._id.se.footstep.leather.linoleum._1, volume.se.footstep.leather.linoleum._1);
		}
		public void Footstep__Leather__Linoleum_2 ()
		{
			_Sound.Play (_Sound._id.se.footstep.leather.linoleum._2, volume.se.footstep.leather.linoleum._2);
		}
		
		public void Footstep__Leather__Pave_1 ()
		{
			_Sound.Play (_Sound._id.se.footstep.leather.pave._1, volume.se.footstep.leather.pave._1);
		}
		public void Footstep__Leather__Pave_2 ()
		{
			_Sound.Play (_Sound._id.se.footstep.leather.pave._2, volume.se.footstep.leather.pave._2);
		}

		public void Footstep__Leather__Underground_1 ()
		{
			_Sound.Play (_Sound._id.se.footstep.leather.underground._1, volume.se.footstep.leather.underground._1);
		}
		public void Footstep__Leather__Underground_2 ()
		{
			_Sound.Play (_Sound._id.se.footstep.leather.underground._2, volume.se.footstep.leather.underground._2);
		}


		public void Footstep__Slipper_1 ()
		{
			_Sound.Play (_Sound._id.se.footstep.slipper._1, volume.se.footstep.slipper._1);
		}
		public void Footstep__Slipper_2 ()
		{
			_Sound.Play (_Sound._id.se.footstep.slipper._2, volume.se.footstep.slipper._2);
		}
		
		public void Footstep__Geta_1 ()
		{
			_Sound.Play (_Sound._id.se.footstep.geta._1, volume.se.footstep.geta._1);
		}
		public void Footstep__Geta_2 ()
		{
			_Sound.Play (_Sound._id.se.footstep.geta._2, volume.se.footstep.geta._2);
		}
	


	public void Pick ()
	{
		_Sound.Play (_Sound._id.se.pick, volume.se.pick);
	}

	public void Fart ()
	{
		_Sound.Play (_Sound._id.se.fart, volume.se.fart);
	}

	public void Brake ()
	{
		_Sound.Play (_Sound._id.se.brake, volume.se.brake);
	}

	public void Jump ()
	{
		_Sound.Play (_Sound._id.se.jump, volume.se.jump);
	}

	public void Fly ()
	{
		// Uses Play_Loop with _fly.loop_Time instead of a fade-in loop. Fly__Stop stops at once
		// with no fade.
		_Sound.Play_Loop (_Sound._id.se.fly, 0, volume.se.fly, _fly.loop_Time);
	}
	public void Fly__Stop ()
	{
		_Sound.Stop (_Sound._id.se.fly);
	}

	public void Heavy ()
	{
		_Sound.Play (_Sound._id.se.heavy, volume.se.heavy);
	}

	public void Clapping (int Id)
	{
		// Every clapping id in the Term__Clapping range shares one level.
		_Sound.Play (Id, volume.se.clapping);
	}


	
	// Action
	public void Eat ()
	{
		_Sound.Play (_Sound._id.se.eat, volume.se.eat);
	}
	public void Kiss ()
	{
		_Sound.Play (_Sound._id.se.kiss, volume.se.kiss);
	}

	public void Slap__Brandish ()
	{
		_Sound.Play (_Sound._id.se.slap.brandish, volume.se.slap.brandish);
	}
	public void Slap__Hit ()
	{
		_Sound.Play (_Sound._id.se.slap.hit, volume.se.slap.hit);
	}
	public void Rock_Paper_Scissors ()
	{
		_Sound.Play (_Sound._id.se.rock_Paper_Scissors, volume.se.rock_Paper_Scissors);
	}
	public void Throw ()
	{
		_Sound.Play (_Sound._id.se._throw, volume.se._throw);
	}
	public void Sit ()
	{
		_Sound.Play (_Sound._id.se.sit, volume.se.sit);
	}
	public void Defecate ()
	{
		_Sound.Play (_Sound._id.se.defecate, volume.se.defecate);
	}
	
	public void Piss (int Id)
	{
		// Fades the loop in at a fixed level; the id decides whether the self or the other loop
		// plays.
		_Sound.Play__Audio__Fade_In__Loop (Id, 0, fade_Time.standard, volume.se.piss);
	}
	public void Piss__Stop (int Id)
	{
		// Fades from the present level to 0 and stops, for whichever of the two ids was passed.
		_Sound.Fade__Volume_Current (Id, 0, fade_Time.standard, 0, true);
	}

	public void Tourist_Train ()
	{
		_Sound.Play (_Sound._id.se.tourist_Train, volume.se.tourist_Train);
	}

	public void Water__In ()
	{
		_Sound.Play (_Sound._id.se.water_In, volume.se.water._in);
	}
	public void Water__Out ()
	{
		_Sound.Play (_Sound._id.se.water_Out, volume.se.water._out);
	}
	public void Water__Inside ()
	{
		// Fades in like the other loops, but Water__Inside__Stop below cuts it off at once with no
		// fade-out; Lava__Inside works the same way.
		_Sound.Play__Audio__Fade_In__Loop (_Sound._id.se.water_Inside, 0, fade_Time.standard, volume.se.water.inside);
	}
	public void Water__Inside__Stop ()
	{
		_Sound.Stop (_Sound._id.se.water_Inside);
	}
	public void Water__Ripple_1 ()
	{
		_Sound.Play (_Sound._id.se.water_Ripple_1, volume.se.water.ripple._1);
	}
	public void Water__Ripple_2 ()
	{
		_Sound.Play (_Sound._id.se.water_Ripple_2, volume.se.water.ripple._2);
	}

	public void Lava__In ()
	{
		_Sound.Play (_Sound._id.se.lava_In, volume.se.lava._in);
	}
	public void Lava__Inside ()
	{
		_Sound.Play__Audio__Fade_In__Loop (_Sound._id.se.lava_Inside, 0, fade_Time.standard, volume.se.lava.inside);
	}
	public void Lava__Inside__Stop ()
	{
		_Sound.Stop (_Sound._id.se.lava_Inside);
	}



	// Handheld
	public void Drink ()
	{
		_Sound.Play (_Sound._id.se.drink, volume.se.drink);
	}
	public void Clink ()
	{
		_Sound.Play (_Sound._id.se.clink, volume.se.clink);
	}
	public void Sneeze ()
	{
		_Sound.Play (_Sound._id.se.sneeze, volume.se.sneeze);
	}

	public void Umberlla__Open ()
	{
		_Sound.Play (_Sound._id.se.umberlla.open, volume.se.umberlla.open);
	}
	public void Umberlla__Close ()
	{
		_Sound.Play (_Sound._id.se.umberlla.close, volume.se.umberlla.close);
	}

	public void Umberlla__Air_Float ()
	{
		_Sound.Play (_Sound._id.se.umberlla.air_Float, volume.se.umberlla.air_Float);
	}
	public void Umberlla__Swing ()
	{
		_Sound.Play (_Sound._id.se.umberlla.swing, volume.se.umberlla.swing);
	}
	public void Umberlla__Hit ()
	{
		_Sound.Play (_Sound._id.se.umberlla.hit, volume.se.umberlla.hit);
	}
	public void Umberlla__Rain ()
	{
		_Sound.Play__Audio__Fade_In__Loop (_Sound._id.se.umberlla.rain, 0, fade_Time.standard, volume.se.umberlla.rain);
	}
	public void Umberlla__Rain__Stop ()
	{
		_Sound.Fade__Volume_Current (_Sound._id.se.umberlla.rain, 0, fade_Time.standard, 0, true);
	}
	bool Term__Umberlla__Rain ()
	{
		// Both weather tests must pass. After that either of two cases enables the loop: the
		// player's handheld item is an open umbrella and the current state allows the handheld, or
		// the state counts as the umbrella-together action.
		if (mag.bg.weather.Term__Effect () && mag.bg.weather.Term__Rain ())
		{
			// Indexes dressing_Id by the handheld type and _states by the player's state.
			if (mag.dressing.handheld.term.Umberlla__Open (mag.player.dressing_Id[_Dressing._type.handheld]) && mag.character._states[mag.player.state].handheld.enable)
			{
				return true;
			}
			if (mag.character.state.term.standard.action.Umberlla__Together (mag.player.state))
			{
				return true;
			}
		}

		return false;
	}
 	void Umberlla__Rain__On ()
	{
		// Shares the flag pattern of the weather layers but always passes no volume change, since
		// its level is fixed.
		if (Term__Background__On (ref _umberlla.rain.active))
		{
			Umberlla__Rain ();
		}
	}
	void Umberlla__Rain__Off ()
	{
		if (Term__Background__Off (ref _umberlla.rain.active))
		{
			Umberlla__Rain__Stop ();
		}
	}

	public void Umberlla__Paper__Open ()
	{
		_Sound.Play (_Sound._id.se.umberlla.paper.open, volume.se.umberlla.paper.open);
	}
	public void Umberlla__Paper__Close ()
	{
		_Sound.Play (_Sound._id.se.umberlla.paper.close, volume.se.umberlla.paper.close);
	}

	public void Broom__Sweep ()
	{
		_Sound.Play (_Sound._id.se.broom_Sweep, volume.se.broom_Sweep);
	}

	public void Watering (int Id)
	{
		// Fade-in uses _watering.fade_In (0.5), while the stop uses fade_Time.standard.
		_Sound.Play__Audio__Fade_In__Loop (Id, 0, _watering.fade_In, volume.se.watering);
	}
	public void Watering__Stop (int Id)
	{
		_Sound.Fade__Volume_Current (Id, 0, fade_Time.standard, 0, true);
	}

	public void Whistle (int Id)
	{
		// Replays the whistle only when it is allowed; otherwise a repeated call while the whistle
		// already sounds at full level does nothing.
		if (Term__Whistle__Play (Id))
		{
			_Sound.Play (Id, 0, volume.se.whistle, true);
		}
	}
	bool Term__Whistle__Play (int Id)
	{
		// No instance yet means nothing is playing, so play. The second test also replays when the
		// first instance is below the target. Example: target 0.6 and an instance fading out at
		// 0.3 gives true and a fresh full-level play.
		if (_Sound._audio[Id].audios.Count == 0)
		{
			return true;
		}
		if (_Sound._audio[Id].audios[0].volume < volume.se.whistle)
		{
			return true;
		}

		return false;
	}
	public void Whistle__Stop (int Id)
	{
		// Fades from the nominal whistle level, not the present one, to 0 over 0.25 and ends the
		// sound.
		_Sound.Fade (Id, 0, _whistle.fade, volume.se.whistle, 0, true);
	}

	public void Light_Saber__Swing ()
	{
		_Sound.Play (_Sound._id.se.light_Saber_Swing, volume.se.light_Saber.swing);
	}
	public void Light_Saber__Hit ()
	{
		_Sound.Play (_Sound._id.se.light_Saber_Hit, volume.se.light_Saber.hit);
	}
	public void Laser ()
	{
		_Sound.Play (_Sound._id.se.laser, volume.se.laser);
	}
	public void Inhale ()
	{
		_Sound.Play (_Sound._id.se.inhale, volume.se.inhale);
	}
	public void Bubble ()
	{
		_Sound.Play (_Sound._id.se.bubble, volume.se.bubble.appear);
	}
	public void Bubble__Pop ()
	{
		_Sound.Play (_Sound._id.se.bubble_Pop, volume.se.bubble.pop);
	}



	// Tile
		// Fire
		public void Fire__Ignite ()
		{
			_Sound.Play (_Sound._id.se.fire_Ignite, volume.se.fire.ignite);
		}

		public void Fire__Burn ()
		{
			// Fades in over fade_Time._in (0.5); the stop fades out over the longer _out (1.0).
			_Sound.Play__Audio__Fade_In__Loop (_Sound._id.se.fire_Burn, 0, fade_Time._in, volume.se.fire.burn);
		}
		public void Fire__Burn__Stop ()
		{
			_Sound.Fade__Volume_Current (_Sound._id.se.fire_Burn, 0, fade_Time._out, 0, true);
		}
		
		

		// Door
		public void Door__Bell ()
		{
			_Sound.Play (_Sound._id.se.door_Bell, volume.se.door.bell);
		}
		
		public void Door__Wood ()
		{
			_Sound.Play (_Sound._id.se.door_Wood, volume.se.door.wood);
		}
		
		public void Door__Glass ()
		{
			_Sound.Play (_Sound._id.se.door_Glass, volume.se.door.glass);
		}
		
		public void Door__Iron ()
		{
			_Sound.Play (_Sound._id.se.door_Iron, volume.se.door.iron);
		}
		


		// Window
		public void Window ()
		{
			_Sound.Play (_Sound._id.se.window, volume.se.window);
		}

		// Knock_Wood
		public void Knock__Wood ()
		{
			_Sound.Play (_Sound._id.se.knock_Wood, volume.se.knock_Wood);
		}



		// Clock
		// Pendulum
		public void Clock__Pendulum ()
		{
			// Same in and out fade pair as fire.
			_Sound.Play__Audio__Fade_In__Loop (_Sound._id.se.clock_Pendulum, 0, fade_Time._in, volume.se.clock.pendulum);
		}
		public void Clock__Pendulum__Stop ()
		{
			_Sound.Fade__Volume_Current (_Sound._id.se.clock_Pendulum, 0, fade_Time._out, 0, true);
		}



		// Tissue
		public void Tissue__Get ()
		{
			_Sound.Play (_Sound._id.se.tissue_Get, volume.se.tissue.get);
		}

		public void Tissue__Brush ()
		{
			_Sound.Play (_Sound._id.se.tissue_Brush, volume.se.tissue.brush);
		}



		// Button_Switch
		public void Button_Switch ()
		{
			_Sound.Play (_Sound._id.se.button_Switch, volume.se.button_Switch);
		}

		// Switch_Electronic
		public void Switch_Electronic ()
		{
			_Sound.Play (_Sound._id.se.switch_Electronic, volume.se.switch_Electronic);
		}

		// Fan
		public void Fan ()
		{
			// Three-argument play with the trailing true. Fan__Stop fades from the nominal fan
			// level, not the present one, to 0 and ends it; Cooker, Exhaust_Fan and Washer follow
			// the same pair.
			_Sound.Play (_Sound._id.se.fan, volume.se.fan, true);
		}
		public void Fan__Stop ()
		{
			_Sound.Fade (_Sound._id.se.fan, fade_Time.standard, volume.se.fan, 0, true);
		}

		// Cooker
		public void Cooker ()
		{
			_Sound.Play (_Sound._id.se.cooker, volume.se.cooker, true);
		}
		public void Cooker__Stop ()
		{
			_Sound.Fade (_Sound._id.se.cooker, fade_Time.standard, volume.se.cooker, 0, true);
		}
		public void Cooker__Switch ()
		{
			_Sound.Play (_Sound._id.se.cooker_Switch, volume.se.cooker_Switch);
		}

		// Microwave
		public void Microwave ()
		{
			// Four-argument form on index 0; its stop fades from the present level instead of a
			// nominal one.
			_Sound.Play (_Sound._id.se.microwave, 0, volume.se.microwave, true);
		}
		public void Microwave__Stop ()
		{
			_Sound.Fade__Volume_Current (_Sound._id.se.microwave, 0, fade_Time.standard, 0, true);
		}
		public void Microwave__Ding ()
		{
			_Sound.Play (_Sound._id.se.microwave_Ding, volume.se.microwave_Ding);
		}

		// Flush_Toilet
		public void Flush_Toilet ()
		{
			// Stopping first makes a repeated flush restart the sound instead of layering a second
			// copy over it.
			_Sound.Stop (_Sound._id.se.flush_Toilet);
			_Sound.Play (_Sound._id.se.flush_Toilet, volume.se.flush_Toilet);
		}

		// Exhaust_Fan
		public void Exhaust_Fan ()
		{
			_Sound.Play (_Sound._id.se.exhaust_Fan, volume.se.exhaust_Fan, true);
		}
		public void Exhaust_Fan__Stop ()
		{
			_Sound.Fade (_Sound._id.se.exhaust_Fan, fade_Time.standard, volume.se.exhaust_Fan, 0, true);
		}

		// Washer
		public void Washer ()
		{
			_Sound.Play (_Sound._id.se.washer, volume.se.washer, true);
		}
		public void Washer__Stop ()
		{
			_Sound.Fade (_Sound._id.se.washer, fade_Time.standard, volume.se.washer, 0, true);
		}

		// Inertia_Ball
		public void Inertia_Ball ()
		{
			_Sound.Play (_Sound._id.se.inertia_Ball, volume.se.inertia_Ball);
		}

		// Swing
		public void Swing ()
		{
			_Sound.Play (_Sound._id.se.swing, volume.se.swing);
		}
		
		// Gacha
		public void Gacha ()
		{
			_Sound.Play (_Sound._id.se.gacha, volume.se.gacha);
		}
		
		// Trigger
		public void Trigger ()
		{
			_Sound.Play (_Sound._id.se.trigger, volume.se.trigger);
		}
		
		// Explosion
		public void Explosion ()
		{
			_Sound.Play (_Sound._id.se.explosion, volume.se.explosion);
		}

		
		
		// Gear
		public void Gear ()
		{
			_Sound.Play__Audio__Fade_In__Loop (_Sound._id.se.gear, 0, fade_Time._in, volume.se.gear);
		}
		public void Gear__Stop ()
		{
			_Sound.Fade__Volume_Current (_Sound._id.se.gear, 0, fade_Time._out, 0, true);
		}
		
		// Flappy_Disk
		public void Flappy_Disk ()
		{
			_Sound.Play (_Sound._id.se.flappy_Disk, volume.se.flappy_Disk);
		}

		// Treasure_Box
		public void Treasure_Box ()
		{
			_Sound.Play (_Sound._id.se.treasure_Box, volume.se.treasure_Box);
		}



	// Objects
	// Ball
	public void Ball ()
	{
		_Sound.Play (_Sound._id.se.ball, volume.se.ball);
	}
	
	// Gacha_Ball
	public void Gacha_Ball ()
	{
		_Sound.Play (_Sound._id.se.gacha_Ball, volume.se.gacha_Ball);
	}



	// Bicycle
	public void Bicycle__Pedal__Start ()
	{
		_Sound.Play (_Sound._id.se.bicycle.pedal.start, volume.se.bicycle.pedal.start);
	}
	public void Bicycle__Pedal__End ()
	{
		_Sound.Play (_Sound._id.se.bicycle.pedal.end, volume.se.bicycle.pedal.end);
	}

	public void Bicycle__Wheel ()
	{
		_Sound.Play__Audio__Fade_In__Loop (_Sound._id.se.bicycle.wheel, 0, fade_Time.standard, volume.se.bicycle.wheel);
	}
	public void Bicycle__Wheel__Stop ()
	{
		// Fades out over the wheel's own 0.25 instead of the standard 0.5.
		_Sound.Fade__Volume_Current (_Sound._id.se.bicycle.wheel, 0, _bicycle_Wheel.fade_Out, 0, true);
	}

	public void Bicycle__Brake ()
	{
		_Sound.Play (_Sound._id.se.bicycle.brake, volume.se.bicycle.brake);
	}
	public void Bicycle__Bell ()
	{
		_Sound.Play (_Sound._id.se.bicycle.bell, volume.se.bicycle.bell);
	}



	// Motorcycle
	public void Motorcycle__Start ()
	{
		_Sound.Play (_Sound._id.se.motorcycle.start, volume.se.motorcycle.start);
	}
	public void Motorcycle__End ()
	{
		_Sound.Play (_Sound._id.se.motorcycle.end, volume.se.motorcycle.end);
	}

	public void Motorcycle__Idle ()
	{
		_Sound.Play__Audio__Fade_In__Loop (_Sound._id.se.motorcycle.idle, 0, fade_Time.standard, volume.se.motorcycle.idle);
	}
	public void Motorcycle__Idle__Stop ()
	{
		// Idle stops at once, while the normal and turbo loops below fade out; Car__Idle__Stop is
		// the same.
		_Sound.Stop (_Sound._id.se.motorcycle.idle);
	}

	public void Motorcycle__Normal ()
	{
		_Sound.Play (_Sound._id.se.motorcycle.normal, 0, volume.se.motorcycle.normal, true);
	}
	public void Motorcycle__Normal__Stop ()
	{
		_Sound.Fade (_Sound._id.se.motorcycle.normal, fade_Time.standard, volume.se.motorcycle.normal, 0, true);
	}

	public void Motorcycle__Turbo ()
	{
		_Sound.Play (_Sound._id.se.motorcycle.turbo, 0, volume.se.motorcycle.turbo, true);
	}
	public void Motorcycle__Turbo__Stop ()
	{
		_Sound.Fade (_Sound._id.se.motorcycle.turbo, fade_Time.standard, volume.se.motorcycle.turbo, 0, true);
	}



	// Car
	public void Car__Start ()
	{
		_Sound.Play (_Sound._id.se.car.start, volume.se.car.start);
	}
	public void Car__End ()
	{
		_Sound.Play (_Sound._id.se.car.end, volume.se.car.end);
	}

	public void Car__Idle ()
	{
		_Sound.Play__Audio__Fade_In__Loop (_Sound._id.se.car.idle, 0, fade_Time.standard, volume.se.car.idle);
	}
	public void Car__Idle__Stop ()
	{
		_Sound.Stop (_Sound._id.se.car.idle);
	}

	public void Car__Normal ()
	{
		_Sound.Play (_Sound._id.se.car.normal, 0, volume.se.car.normal, true);
	}
	public void Car__Normal__Stop ()
	{
		_Sound.Fade (_Sound._id.se.car.normal, fade_Time.standard, volume.se.car.normal, 0, true);
	}
	
	public void Car__Turbo ()
	{
		_Sound.Play (_Sound._id.se.car.turbo, 0, volume.se.car.turbo, true);
	}
	public void Car__Turbo__Stop ()
	{
		_Sound.Fade (_Sound._id.se.car.turbo, fade_Time.standard, volume.se.car.turbo, 0, true);
	}



	// Horn
	public void Car__Horn (int Id)
	{
		// Plays the self or other horn id as a loop at the shared car horn level; Car__Horn__Stop
		// cuts it off at once.
		_Sound.Play (Id, 0, volume.se.car.horn, true);
	}
	public void Car__Horn__Stop (int Id)
	{
		_Sound.Stop (Id);
	}



	// Hen
	public void Hen ()
	{
		_Sound.Play (_Sound._id.se.hen, volume.se.hen);
	}

	// Duck
	public void Duck_A ()
	{
		_Sound.Play (_Sound._id.se.duck.a, volume.se.duck);
	}
	public void Duck_B ()
	{
		_Sound.Play (_Sound._id.se.duck.b, volume.se.duck);
	}
	public void Duck_C ()
	{
		_Sound.Play (_Sound._id.se.duck.c, volume.se.duck);
	}
	
	// Bird
	public void Bird_A ()
	{
		_Sound.Play (_Sound._id.se.bird.a, volume.se.bird);
	}
	public void Bird_B ()
	{
		_Sound.Play (_Sound._id.se.bird.b, volume.se.bird);
	}
	public void Bird_C ()
	{
		_Sound.Play (_Sound._id.se.bird.c, volume.se.bird);
	}
	public void Bird_D ()
	{
		_Sound.Play (_Sound._id.se.bird.d, volume.se.bird);
	}
	


	// Horse
		// Action
		public void Horse_Roar ()
		{
			_Sound.Play (_Sound._id.se.horse.roar, volume.se.horse.roar);
		}
		public void Horse_Stamp ()
		{
			// Plays the heavy sound's id at the horse stamp level, so the stamp and Heavy share
			// one clip at different levels.
			_Sound.Play (_Sound._id.se.heavy, volume.se.horse.stamp);
		}
		public void Horse_Trot_1 ()
		{
			_Sound.Play (_Sound._id.se.horse.trot._1, volume.se.horse.trot);
		}
		public void Horse_Trot_2 ()
		{
			_Sound.Play (_Sound._id.se.horse.trot._2, volume.se.horse.trot);
		}
		public void Horse_Gallop_1 ()
		{
			_Sound.Play (_Sound._id.se.horse.gallop._1, volume.se.horse.gallop);
		}
		public void Horse_Gallop_2 ()
		{
			_Sound.Play (_Sound._id.se.horse.gallop._2, volume.se.horse.gallop);
		}
		public void Horse_Sound_1 ()
		{
			_Sound.Play (_Sound._id.se.horse.sound._1, volume.se.horse.sound._1);
		}
		public void Horse_Sound_2 ()
		{
			_Sound.Play (_Sound._id.se.horse.sound._2, volume.se.horse.sound._2);
		}
		public void Horse_Sound_3 ()
		{
			_Sound.Play (_Sound._id.se.horse.sound._3, volume.se.horse.sound._3);
		}

		// Leg
		public void Horse__Leg__Grass_1 ()
		{
			_Sound.Play (_Sound._id.se.horse.leg.grass._1, volume.se.horse.leg.grass._1);
		}
		public void Horse__Leg__Grass_2 ()
		{
			_Sound.Play (_Sound._id.se.horse.leg.grass._2, volume.se.horse.leg.grass._2);
		}
		public void Horse__Leg__Leaf_1 ()
		{
			_Sound.Play (_Sound._id.se.horse.leg.leaf._1, volume.se.horse.leg.leaf._1);
		}
		public void Horse__Leg__Leaf_2 ()
		{
			_Sound.Play (_Sound._id.se.horse.leg.leaf._2, volume.se.horse.leg.leaf._2);
		}
		public void Horse__Leg__Stone_1 ()
		{
			_Sound.Play (_Sound._id.se.horse.leg.stone._1, volume.se.horse.leg.stone._1);
		}
		public void Horse__Leg__Stone_2 ()
		{
			_Sound.Play (_Sound._id.se.horse.leg.stone._2, volume.se.horse.leg.stone._2);
		}
		public void Horse__Leg__Beach_1 ()
		{
			_Sound.Play (_Sound._id.se.horse.leg.beach._1, volume.se.horse.leg.beach._1);
		}
		public void Horse__Leg__Beach_2 ()
		{
			_Sound.Play (_Sound._id.se.horse.leg.beach._2, volume.se.horse.leg.beach._2);
		}
		public void Horse__Leg__Sand_1 ()
		{
			_Sound.Play (_Sound._id.se.horse.leg.sand._1, volume.se.horse.leg.sand._1);
		}
		public void Horse__Leg__Sand_2 ()
		{
			_Sound.Play (_Sound._id.se.horse.leg.sand._2, volume.se.horse.leg.sand._2);
		}
		public void Horse__Leg__Snow_1 ()
		{
			_Sound.Play (_Sound._id.se.horse.leg.snow._1, volume.se.horse.leg.snow._1);
		}
		public void Horse__Leg__Snow_2 ()
		{
			_Sound.Play (_Sound._id.se.horse.leg.snow._2, volume.se.horse.leg.snow._2);
		}
		public void Horse__Leg__Iron_1 ()
		{
			_Sound.Play (_Sound._id.se.horse.leg.iron._1, volume.se.horse.leg.iron._1);
		}
		public void Horse__Leg__Iron_2 ()
		{
			_Sound.Play (_Sound._id.se.horse.leg.iron._2, volume.se.horse.leg.iron._2);
		}
		


	public void River_Move ()
	{
		_Sound.Play (_Sound._id.se.river_Move, volume.se.river_Move);
	}
	public void Shell_Impact ()
	{
		_Sound.Play (_Sound._id.se.shell_Impact, volume.se.shell_Impact);
	}



	// Table_Game
	public void Crocodile_Dentist__Tooth ()
	{
		_Sound.Play (_Sound._id.se.crocodile_Dentist.tooth, volume.se.crocodile_Dentist.tooth);
	}
	public void Crocodile_Dentist__Close ()
	{
		_Sound.Play (_Sound._id.se.crocodile_Dentist.close, volume.se.crocodile_Dentist.close);
	}
	public void Crocodile_Dentist__Open ()
	{
		_Sound.Play (_Sound._id.se.crocodile_Dentist.open, volume.se.crocodile_Dentist.open);
	}



	// Tutorial
	public void Text ()
	{
		// Loops the text sound until Text__Stop; the guide move and shake sounds below work the
		// same way.
		_Sound.Play (_Sound._id.se.text, 0, volume.se.tutorial.text, true);
	}
	public void Text__Stop ()
	{
		_Sound.Stop (_Sound._id.se.text);
	}

	public void Success ()
	{
		_Sound.Play (_Sound._id.se.success, volume.se.tutorial.success);
	}

	public void Tutorial__Move ()
	{
		_Sound.Play (_Sound._id.se.guide_Move, 0, volume.se.tutorial.move, true);
	}
	public void Tutorial__Move__Stop ()
	{
		_Sound.Stop (_Sound._id.se.guide_Move);
	}
	
	public void Tutorial__Action ()
	{
		_Sound.Play (_Sound._id.se.guide_Action, volume.se.tutorial.action);
	}

	public void Tutorial__Shake ()
	{
		_Sound.Play (_Sound._id.se.guide_Shake, 0, volume.se.tutorial.shake, true);
	}
	public void Tutorial__Shake__Stop ()
	{
		_Sound.Stop (_Sound._id.se.guide_Shake);
	}



	// Piano
	public void Piano (int Id)
	{
		// Plays once with no loop flag. Piano__Stop fades from the nominal piano level to 0 over
		// the standard 0.5 and ends the note.
		_Sound.Play (Id, 0, volume.se.piano, false);
	}
	public void Piano__Stop (int Id)
	{
		_Sound.Fade (Id, 0, fade_Time.standard, volume.se.piano, 0, true);
	}

	// Vibraphone
	public void Vibraphone (int Id)
	{
		_Sound.Play (Id, 0, volume.se.vibraphone, false);
	}
	public void Vibraphone__Stop (int Id)
	{
		// Vibraphone notes fade out over _out (1.0), twice the piano's release.
		_Sound.Fade (Id, 0, fade_Time._out, volume.se.vibraphone, 0, true);
	}

	// Drum_Kit
	public void Drum_Kit (int Id)
	{
		// This local shadows the volume field, so the field is read through this.volume. If the id
		// matches none of the pairs below, the hit plays at 0.
		float volume = 0;

		// Self and other ids of each drum share a single level.
		if (Id == _Sound._id.se.drum_Kit.self.hi_Hats || Id == _Sound._id.se.drum_Kit.other.hi_Hats)
		{
			Set (ref volume, this.volume.se.drum_Kit.hi_Hats);
		}
		else if (Id == _Sound._id.se.drum_Kit.self.crash || Id == _Sound._id.se.drum_Kit.other.crash)
		{
			Set (ref volume, this.volume.se.drum_Kit.crash);
		}
		else if (Id == _Sound._id.se.drum_Kit.self.snare || Id == _Sound._id.se.drum_Kit.other.snare)
		{
			Set (ref volume, this.volume.se.drum_Kit.snare);
		}
		else if (Id == _Sound._id.se.drum_Kit.self.kick || Id == _Sound._id.se.drum_Kit.other.kick)
		{
			Set (ref volume, this.volume.se.drum_Kit.kick);
		}
		else if (Id == _Sound._id.se.drum_Kit.self.tom_Small || Id == _Sound._id.se.drum_Kit.other.tom_Small)
		{
			Set (ref volume, this.volume.se.drum_Kit.tom_Small);
		}
		else if (Id == _Sound._id.se.drum_Kit.self.tom_Medium || Id == _Sound._id.se.drum_Kit.other.tom_Medium)
		{
			Set (ref volume, this.volume.se.drum_Kit.tom_Medium);
		}
		else if (Id == _Sound._id.se.drum_Kit.self.tom_Floor || Id == _Sound._id.se.drum_Kit.other.tom_Floor)
		{
			Set (ref volume, this.volume.se.drum_Kit.tom_Floor);
		}
		else if (Id == _Sound._id.se.drum_Kit.self.ride || Id == _Sound._id.se.drum_Kit.other.ride)
		{
			Set (ref volume, this.volume.se.drum_Kit.ride);
		}

		_Sound.Play (Id, 0, volume, false);
	}
	
	// Trumpet
	public void Trumpet (int Id)
	{
		// Starts a looping note when index 0 does not exist or is inactive. Term_Sound_Audio_Id is
		// tested first so the audios[0] read is skipped when there is no instance.
		if (!_Sound.Term_Sound_Audio_Id (Id, 0) || !_Sound._audio[Id].audios[0].play.is_Active)
		{
			_Sound.Play (Id, 0, volume.se.trumpet, true);
		}
		else
		{
			// Pressing again while a note is still sounding, for example during its release fade,
			// cancels the fade and puts the level back to full. The note continues rather than
			// restarting.
			False (ref _Sound._audio[Id].audios[0].fade.is_Fade);
			_Sound.Volume_Set (Id, 0, volume.se.trumpet);
			_Sound.Volume_Refresh (Id, 0);
		}
	}
	public void Trumpet__Stop (int Id)
	{
		// Release: fades from the nominal trumpet level to 0 over the standard time and ends the
		// note; Trumpet above can revive it before the fade completes.
		_Sound.Fade (Id, 0, fade_Time.standard, volume.se.trumpet, 0, true);
	}



	// Temple_Bell
	public void Temple_Bell ()
	{
		_Sound.Play (_Sound._id.se.temple_Bell, volume.se.temple_Bell);
	}
	
	// Temple_Block
	public void Temple_Block ()
	{
		_Sound.Play (_Sound._id.se.temple_Block, volume.se.temple_Block);
	}
	
	// Taiko
	public void Taiko__Dong ()
	{
		_Sound.Play (_Sound._id.se.taiko.dong, volume.se.taiko.dong);
	}
	
	public void Taiko__Ka ()
	{
		_Sound.Play (_Sound._id.se.taiko.ka, volume.se.taiko.ka);
	}



	// Penguin_Trap
	public void Penguin_Trap__Penguin_Fall ()
	{
		// The penguin-trap sounds reuse other effects' ids at their own levels and are played
		// directly, bypassing the gate and categories of Play_.
		_Sound.Play (_Sound._id.se._throw, volume.se.penguin_Trap.penguin_Fall);
	}
	public void Penguin_Trap__Penguin_Fly ()
	{
		_Sound.Play (_Sound._id.se.guide_Move, volume.se.penguin_Trap.penguin_Fly);
	}
	public void Penguin_Trap__Ice_Cube_Appear ()
	{
		_Sound.Play (_Sound._id.se.tile_Add, volume.se.penguin_Trap.ice_Cube_Appear);
	}
	public void Penguin_Trap__Ice_Cube_Hit ()
	{
		_Sound.Play (_Sound._id.se.tile_Remove, volume.se.penguin_Trap.ice_Cube_Hit);
	}



	// Connect_Four
	public void Connect_Four__Piece__Pick ()
	{
		// Connect Four also borrows ids from other effects with its own levels, played directly
		// without the Play_ gate.
		_Sound.Play (_Sound._id.se.pick, volume.se.connect_Four.piece.pick);
	}
	public void Connect_Four__Piece__Fall ()
	{
		_Sound.Play (_Sound._id.se._throw, volume.se.connect_Four.piece.fall);
	}
	public void Connect_Four__Piece__Slot ()
	{
		_Sound.Play (_Sound._id.se.footstep.children._1, volume.se.connect_Four.piece.slot);
	}

	public void Connect_Four__Flash ()
	{
		_Sound.Play (_Sound._id.se.save, volume.se.connect_Four.flash);
	}
	public void Connect_Four__Reset ()
	{
		_Sound.Play (_Sound._id.se.crocodile_Dentist.open, volume.se.connect_Four.reset);
	}



	// Footstep
	public bool Term__Footstep__Play (int Id, int Step, int Id_1, int Id_2, Physics__Manager.Physics Phy)
	{
		// True only when Id is the first step id of a pair. The caller can then stop scanning
		// surfaces; a non-matching pair returns false and plays nothing.
		if (Id == Id_1)
		{
			Footstep (Step, Id_1, Id_2, Phy);
			return true;
		}

		return false;
	}
	public void Footstep (int Step, int Id_1, int Id_2, Physics__Manager.Physics Phy)
	{
		// Step 0 plays the first variant and step 1 the second, through the positional Play, so
		// off-screen steps are skipped. Any other step value plays nothing.
		if (Step == 0)
		{
			mag.sound.Play (Id_1, Phy.position.world);
		}
		else if (Step == 1)
		{
			mag.sound.Play (Id_2, Phy.position.world);
		}
	}



	/// <summary>
	/// Range from tap to take_Photo inclusive, plus notification, so the System branch depends on the ID order.
	/// </summary>
	bool Term__System (int Id)
	{
		if (MyExtension.Inside_Equal (Id, _Sound._id.se.tap, _Sound._id.se.take_Photo) || Id == _Sound._id.se.notification)
		{
			return true;
		}
		
		return false;
	}

	bool Term__Gameplay (int Id)
	{
		// Like every test below, this is a range check on _Sound._id with both bounds included. It
		// relies on the id order: an id declared outside these bounds cannot be reached from its
		// category in Play_ or Stop.
		if (MyExtension.Inside_Equal (Id, _Sound._id.se.tile_Add, _Sound._id.se.tile_Break))
		{
			return true;
		}
		
		return false;
	}

	bool Term__Background (int Id)
	{
		if (MyExtension.Inside_Equal (Id, _Sound._id.se.rain_Small, _Sound._id.se.thunder))
		{
			return true;
		}
		
		return false;
	}

	bool Term__Player (int Id)
	{
		// The Player range spans the footsteps through lava_Inside, so the clapping, piss and
		// water ids handled in that branch must lie between them.
		if (MyExtension.Inside_Equal (Id, _Sound._id.se.footstep.grass._1, _Sound._id.se.lava_Inside))
		{
			return true;
		}
		
		return false;
	}

	bool Term__Clapping (int Id)
	{
		// Takes the first and last entries of clappings as bounds, so the array's ids must be
		// contiguous and in ascending order.
		if (MyExtension.Inside_Equal (Id, _Sound._id.se.clappings[0], _Sound._id.se.clappings[_Sound._id.se.clappings.Length - 1]))
		{
			return true;
		}
		
		return false;
	}

	bool Term__Piss (int Id)
	{
		if (MyExtension.Inside_Equal (Id, _Sound._id.se.piss.self, _Sound._id.se.piss.other))
		{
			return true;
		}
		
		return false;
	}

	bool Term__Handheld (int Id)
	{
		if (MyExtension.Inside_Equal (Id, _Sound._id.se.drink, _Sound._id.se.bubble_Pop))
		{
			return true;
		}
		
		return false;
	}

	bool Term__Watering (int Id)
	{
		if (MyExtension.Inside_Equal (Id, _Sound._id.se.watering.self, _Sound._id.se.watering.other))
		{
			return true;
		}
		
		return false;
	}

	bool Term__Whistle (int Id)
	{
		if (MyExtension.Inside_Equal (Id, _Sound._id.se.whistle.self, _Sound._id.se.whistle.other))
		{
			return true;
		}
		
		return false;
	}

	bool Term__Tile (int Id)
	{
		if (MyExtension.Inside_Equal (Id, _Sound._id.se.fire_Ignite, _Sound._id.se.treasure_Box))
		{
			return true;
		}
		
		return false;
	}

	bool Term__Objects (int Id)
	{
		if (MyExtension.Inside_Equal (Id, _Sound._id.se.ball, _Sound._id.se.shell_Impact))
		{
			return true;
		}
		
		return false;
	}

	bool Term__Car__Horn (int Id)
	{
		if (MyExtension.Inside_Equal (Id, _Sound._id.se.car.horn.self, _Sound._id.se.car.horn.other))
		{
			return true;
		}
		
		return false;
	}

	bool Term__Table_Game (int Id)
	{
		if (MyExtension.Inside_Equal (Id, _Sound._id.se.crocodile_Dentist.tooth, _Sound._id.se.crocodile_Dentist.open))
		{
			return true;
		}
		
		return false;
	}

	bool Term__Piano (int Id)
	{
		if (MyExtension.Inside_Equal (Id, _Sound._id.se.piano.self.a_3, _Sound._id.se.piano.other.g_5_Sharp))
		{
			return true;
		}
		
		return false;
	}

	bool Term__Vibraphone (int Id)
	{
		if (MyExtension.Inside_Equal (Id, _Sound._id.se.vibraphone.self.a_2, _Sound._id.se.vibraphone.other.g_4))
		{
			return true;
		}
		
		return false;
	}

	bool Term__Drum_Kit (int Id)
	{
		// The bounds are self crash and other tom_Small; Drum_Kit also matches hi_Hats, kick,
		// tom_Medium, tom_Floor and ride, which can only play if their ids fall inside these two
		// bounds.
		if (MyExtension.Inside_Equal (Id, _Sound._id.se.drum_Kit.self.crash, _Sound._id.se.drum_Kit.other.tom_Small))
		{
			return true;
		}
		
		return false;
	}

	bool Term__Trumpet (int Id)
	{
		// Trumpet ids must lie between self a_3 and other g_4 for Play_ to route them to Trumpet
		// and Stop to route them to Trumpet__Stop.
		if (MyExtension.Inside_Equal (Id, _Sound._id.se.trumpet.self.a_3, _Sound._id.se.trumpet.other.g_4))
		{
			return true;
		}
		
		return false;
	}



	// Fade Time
	public class Fade_Time
	{
		/// <summary>
		/// Readonly values, so every instance carries the same durations.
		/// </summary>
		public readonly float standard	= 0.5f;
		public readonly float _in		= 0.5f;
		public readonly float _out 		= 1.0f;
	}
	
	// Background
	public class _Field_Morning
	{
		public bool active = false;
	}
	public class _Field_Night
	{
		public bool active = false;
	}
	public class _City_Morning
	{
		public bool active = false;
	}
	public class _City_Night
	{
		public bool active = false;
	}
	public class _Desert
	{
		public bool active = false;
	}
	public class _River
	{
		public bool active = false;
	}
	public class _Rain
	{
		/// <summary>
		/// Separate flags let the small and large loops switch independently, as in the rain and
		/// thunderstorm branches of Background__Refresh.
		/// </summary>
		public Small small = new Small();
		public Large large = new Large();

		public class Small
		{
			public bool active = false;
		}
		public class Large
		{
			public bool active = false;
		}
	}

	// Fly
	public class _Fly
	{
		public readonly float loop_Time = 0.15f;
	}
	// Watering
	public class _Watering
	{
		public readonly float fade_In = 0.5f;
	}
	// Bicycle_Wheel
	public class _Bicycle_Wheel
	{
		public readonly float fade_Out = 0.25f;
	}

	// Door_Bell
	public class _Door_Bell
	{
		public readonly int offset = 10;
	}



	// Umberlla
	public class _Umberlla
	{
		public Rain rain = new Rain();

		public class Rain
		{
			public bool active = false;
		}
	}

	// Whistle
	public class _Whistle
	{
		public readonly float fade = 0.25f;
	}



	// Car_Horn
	public class _Car_Horn
	{
		public readonly int offset = 10;
	}
}
