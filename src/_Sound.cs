/*
 * Keeps a static table of audio players with one entry per sound id, and plays, loops, fades,
 * pauses and stops them. Init works in steps across repeated calls. The first call numbers the
 * categories and sound ids, then fills each entry with its clip, object name, count of pre-created
 * players and category. Later calls instantiate the pre-created players in batches of 100 and then
 * advance the outer initialization step. After that, _Update must run each frame to restart timed
 * loops, notice finished clips, apply fades and trim surplus players, one sound id per frame.
 * Volumes sent to an AudioSource are the stored per-player volume scaled by the setting for the
 * entry's category, except in Stop, which sets them to zero.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// All runtime state lives in static fields, so callers can use Play, Stop or Fade without a
/// reference to the component. The instance only supplies the inspector clips, root, prefab and
/// initialization, and it drives Init. Because the state is static, a second _Sound calling Init
/// would continue from the current _init.step rather than start over.
/// </summary>
public class _Sound : MyBehaviour
{
	/// <summary>
	/// Outer sequencer that Init hands control back to. Once this class reaches its own step 2,
	/// each further Init call increments initialization.step.
	/// </summary>
	public Initialization initialization;

	/// <summary>
	/// Parent object for every instantiated player. Init__Instantiate uses it directly; the static
	/// creation paths use it through _root.
	/// </summary>
	public GameObject root;
	/// <summary>
	/// Static copy of root, taken on the first Init call. Play_Check_Idle and Play_Check_Exist are
	/// static and need it to parent players they create on demand after startup.
	/// </summary>
	public static GameObject _root;
	/// <summary>
	/// Template for every player. Each instantiated copy must carry an AudioSource, because the
	/// code reads it with GetComponent&lt;AudioSource&gt;() and then sets its clip, volume and loop
	/// flag without a null check.
	/// </summary>
	public GameObject prefab;
	/// <summary>
	/// Static copy of prefab, made on the same first Init call as _root, so that the static play
	/// methods can instantiate new players.
	/// </summary>
	public static GameObject _prefab;

	/// <summary>
	/// These clip fields are bound to sound ids in Init__Audio. Several clips are bound to more
	/// than one id: audio_Se_Piss serves both piss.self and piss.other, and each piano note serves
	/// its self and other id. Each of those ids gets its own list of players over the same clip, so
	/// a sound can play under one id without taking a player from the other.
	/// </summary>
	public AudioClip audio_Bgm_Title;
	public AudioClip audio_Bgm_Gameplay;
	public AudioClip audio_Se_Tap;
	public AudioClip audio_Se_Save;
	public AudioClip audio_Se_Shop;
	public AudioClip audio_Se_Increase;
	public AudioClip audio_Se_Invite;
	public AudioClip audio_Se_Take_Photo;
	public AudioClip audio_Se_Film;
	public AudioClip audio_Se_Notification;
	public AudioClip audio_Se_Tile_Add;
	public AudioClip audio_Se_Tile_Remove;
	public AudioClip audio_Se_Tile_Break;
	public AudioClip audio_Se_Rain_Small;
	public AudioClip audio_Se_Rain_Large;
	public AudioClip audio_Se_Thunder;
	public AudioClip audio_Se_River;
	/// <summary>
	/// The footstep clips are bound again to the matching horse.leg ids for the same surface. A
	/// horse step and a person's step therefore share the clip but draw from separate player lists.
	/// </summary>
	public AudioClip audio_Se_Footstep_Grass_1;
	public AudioClip audio_Se_Footstep_Grass_2;
	public AudioClip audio_Se_Footstep_Leaf_1;
	public AudioClip audio_Se_Footstep_Leaf_2;
	public AudioClip audio_Se_Footstep_Stone_1;
	public AudioClip audio_Se_Footstep_Stone_2;
	public AudioClip audio_Se_Footstep_Beach_1;
	public AudioClip audio_Se_Footstep_Beach_2;
	public AudioClip audio_Se_Footstep_Sand_1;
	public AudioClip audio_Se_Footstep_Sand_2;
	public AudioClip audio_Se_Footstep_Snow_1;
	public AudioClip audio_Se_Footstep_Snow_2;
	public AudioClip audio_Se_Footstep_Plank_1;
	public AudioClip audio_Se_Footstep_Plank_2;
	public AudioClip audio_Se_Footstep_Iron_1;
	public AudioClip audio_Se_Footstep_Iron_2;
	public AudioClip audio_Se_Footstep_Children_1;
	public AudioClip audio_Se_Footstep_Children_2;
	public AudioClip audio_Se_Footstep_Leather_Linoleum_1;
	public AudioClip audio_Se_Footstep_Leather_Linoleum_2;
	public AudioClip audio_Se_Footstep_Leather_Pave_1;
	public AudioClip audio_Se_Footstep_Leather_Pave_2;
	public AudioClip audio_Se_Footstep_Leather_Underground_1;
	public AudioClip audio_Se_Footstep_Leather_Underground_2;
	public AudioClip audio_Se_Footstep_Slipper_1;
	public AudioClip audio_Se_Footstep_Slipper_2;
	public AudioClip audio_Se_Footstep_Geta_1;
	public AudioClip audio_Se_Footstep_Geta_2;
	public AudioClip audio_Se_Pick;
	public AudioClip audio_Se_Fart;
	public AudioClip audio_Se_Brake;
	public AudioClip audio_Se_Jump;
	public AudioClip audio_Se_Fly;
	public AudioClip audio_Se_Heavy;
	/// <summary>
	/// The length of this array sets how many clapping ids Init__Id allocates, and element i is
	/// bound to _id.se.clappings[i]. An empty array gives no clapping ids at all, and the sequence
	/// of ids continues straight on to eat.
	/// </summary>
	public AudioClip[] audio_Se_Clappings;
	public AudioClip audio_Se_Eat;
	public AudioClip audio_Se_Kiss;
	public AudioClip audio_Se_Slap_Brandish;
	public AudioClip audio_Se_Slap_Hit;
	public AudioClip audio_Se_Throw;
	public AudioClip audio_Se_Sit;
	public AudioClip audio_Se_Defecate;
	public AudioClip audio_Se_Piss;
	public AudioClip audio_Se_Tourist_Train;
	public AudioClip audio_Se_Water_In;
	public AudioClip audio_Se_Water_Out;
	public AudioClip audio_Se_Water_Inside;
	public AudioClip audio_Se_Water_Ripple_1;
	public AudioClip audio_Se_Water_Ripple_2;
	public AudioClip audio_Se_Lava_In;
	public AudioClip audio_Se_Lava_Inside;
	public AudioClip audio_Se_Drink;
	public AudioClip audio_Se_Clink;
	public AudioClip audio_Se_Sneeze;
	public AudioClip audio_Se_Broom_Sweep;
	public AudioClip audio_Se_Umberlla_Open;
	public AudioClip audio_Se_Umberlla_Close;
	public AudioClip audio_Se_Umberlla_Air_Float;
	public AudioClip audio_Se_Umberlla_Swing;
	public AudioClip audio_Se_Umberlla_Hit;
	public AudioClip audio_Se_Umberlla_Rain;
	public AudioClip audio_Se_Umberlla_Paper_Open;
	public AudioClip audio_Se_Umberlla_Paper_Close;
	public AudioClip audio_Se_Watering;
	public AudioClip audio_Se_Whistle;
	public AudioClip audio_Se_Light_Saber_Swing;
	public AudioClip audio_Se_Light_Saber_Hit;
	public AudioClip audio_Se_Laser;
	public AudioClip audio_Se_Inhale;
	public AudioClip audio_Se_Bubble;
	public AudioClip audio_Se_Bubble_Pop;
	public AudioClip audio_Se_Fire_Ignite;
	public AudioClip audio_Se_Fire_Burn;
	public AudioClip audio_Se_Door_Bell;
	public AudioClip audio_Se_Door_Wood;
	public AudioClip audio_Se_Door_Glass;
	public AudioClip audio_Se_Door_Iron;
	public AudioClip audio_Se_Window;
	public AudioClip audio_Se_Knock_Wood;
	public AudioClip audio_Se_Clock_Pendulum;
	public AudioClip audio_Se_Tissue_Get;
	public AudioClip audio_Se_Tissue_Brush;
	public AudioClip audio_Se_Button_Switch;
	public AudioClip audio_Se_Switch_Electronic;
	public AudioClip audio_Se_Fan;
	public AudioClip audio_Se_Cooker;
	public AudioClip audio_Se_Cooker_Switch;
	public AudioClip audio_Se_Microwave;
	public AudioClip audio_Se_Microwave_Ding;
	public AudioClip audio_Se_Flush_Toilet;
	public AudioClip audio_Se_Exhaust_Fan;
	public AudioClip audio_Se_Washer;
	public AudioClip audio_Se_Inertia_Ball;
	public AudioClip audio_Se_Swing;
	public AudioClip audio_Se_Gacha;
	public AudioClip audio_Se_Trigger;
	public AudioClip audio_Se_Explosion;
	public AudioClip audio_Se_Gear;
	public AudioClip audio_Se_Flappy_Disk;
	public AudioClip audio_Se_Treasure_Box;
	public AudioClip audio_Se_Ball;
	public AudioClip audio_Se_Gacha_Ball;
	public AudioClip audio_Se_Bicycle_Pedal;
	public AudioClip audio_Se_Bicycle_Wheel;
	public AudioClip audio_Se_Bicycle_Brake;
	public AudioClip audio_Se_Bicycle_Bell;
	public AudioClip audio_Se_Motorcycle_Start;
	public AudioClip audio_Se_Motorcycle_End;
	public AudioClip audio_Se_Motorcycle_Idle;
	public AudioClip audio_Se_Motorcycle_Drive;
	public AudioClip audio_Se_Car_Start;
	public AudioClip audio_Se_Car_End;
	public AudioClip audio_Se_Car_Idle;
	public AudioClip audio_Se_Car_Drive;
	public AudioClip audio_Se_Car_Horn;
	public AudioClip audio_Se_Hen;
	public AudioClip audio_Se_Duck_A;
	public AudioClip audio_Se_Duck_B;
	public AudioClip audio_Se_Duck_C;
	public AudioClip audio_Se_Bird_A;
	public AudioClip audio_Se_Bird_B;
	public AudioClip audio_Se_Bird_C;
	public AudioClip audio_Se_Bird_D;
	public AudioClip audio_Se_Horse_Roar;
	public AudioClip audio_Se_Horse_Trot_1;
	public AudioClip audio_Se_Horse_Trot_2;
	public AudioClip audio_Se_Horse_Gallop_1;
	public AudioClip audio_Se_Horse_Gallop_2;
	public AudioClip audio_Se_Horse_Sound_1;
	public AudioClip audio_Se_Horse_Sound_2;
	public AudioClip audio_Se_Horse_Sound_3;
	public AudioClip audio_Se_River_Move;
	public AudioClip audio_Se_Shell_Impact;
	public AudioClip audio_Se_Text;
	public AudioClip audio_Se_Success;
	public AudioClip audio_Se_Guide_Move;
	public AudioClip audio_Se_Guide_Action;
	public AudioClip audio_Se_Guide_Shake;
	public AudioClip audio_Se_Piano_A_3;
	public AudioClip audio_Se_Piano_A_3_Sharp;
	public AudioClip audio_Se_Piano_A_4;
	public AudioClip audio_Se_Piano_A_4_Sharp;
	public AudioClip audio_Se_Piano_A_5;
	public AudioClip audio_Se_Piano_A_5_Sharp;
	public AudioClip audio_Se_Piano_B_3;
	public AudioClip audio_Se_Piano_B_4;
	public AudioClip audio_Se_Piano_B_5;
	public AudioClip audio_Se_Piano_C_3;
	public AudioClip audio_Se_Piano_C_3_Sharp;
	public AudioClip audio_Se_Piano_C_4;
	public AudioClip audio_Se_Piano_C_4_Sharp;
	public AudioClip audio_Se_Piano_C_5;
	public AudioClip audio_Se_Piano_C_5_Sharp;
	public AudioClip audio_Se_Piano_C_6;
	public AudioClip audio_Se_Piano_D_3;
	public AudioClip audio_Se_Piano_D_3_Sharp;
	public AudioClip audio_Se_Piano_D_4;
	public AudioClip audio_Se_Piano_D_4_Sharp;
	public AudioClip audio_Se_Piano_D_5;
	public AudioClip audio_Se_Piano_D_5_Sharp;
	public AudioClip audio_Se_Piano_E_3;
	public AudioClip audio_Se_Piano_E_4;
	public AudioClip audio_Se_Piano_E_5;
	public AudioClip audio_Se_Piano_F_3;
	public AudioClip audio_Se_Piano_F_3_Sharp;
	public AudioClip audio_Se_Piano_F_4;
	public AudioClip audio_Se_Piano_F_4_Sharp;
	public AudioClip audio_Se_Piano_F_5;
	public AudioClip audio_Se_Piano_F_5_Sharp;
	public AudioClip audio_Se_Piano_G_3;
	public AudioClip audio_Se_Piano_G_3_Sharp;
	public AudioClip audio_Se_Piano_G_4;
	public AudioClip audio_Se_Piano_G_4_Sharp;
	public AudioClip audio_Se_Piano_G_5;
	public AudioClip audio_Se_Piano_G_5_Sharp;
	public AudioClip audio_Se_Vibraphone_A_2;
	public AudioClip audio_Se_Vibraphone_A_3;
	public AudioClip audio_Se_Vibraphone_A_4;
	public AudioClip audio_Se_Vibraphone_B_2;
	public AudioClip audio_Se_Vibraphone_B_3;
	public AudioClip audio_Se_Vibraphone_B_4;
	public AudioClip audio_Se_Vibraphone_C_2;
	public AudioClip audio_Se_Vibraphone_C_3;
	public AudioClip audio_Se_Vibraphone_C_4;
	public AudioClip audio_Se_Vibraphone_C_5;
	public AudioClip audio_Se_Vibraphone_D_2;
	public AudioClip audio_Se_Vibraphone_D_3;
	public AudioClip audio_Se_Vibraphone_D_4;
	public AudioClip audio_Se_Vibraphone_E_2;
	public AudioClip audio_Se_Vibraphone_E_3;
	public AudioClip audio_Se_Vibraphone_E_4;
	public AudioClip audio_Se_Vibraphone_F_2;
	public AudioClip audio_Se_Vibraphone_F_3;
	public AudioClip audio_Se_Vibraphone_F_4;
	public AudioClip audio_Se_Vibraphone_G_2;
	public AudioClip audio_Se_Vibraphone_G_3;
	public AudioClip audio_Se_Vibraphone_G_4;
	public AudioClip audio_Se_Drum_Kit_Crash;
	public AudioClip audio_Se_Drum_Kit_Hi_Hats;
	public AudioClip audio_Se_Drum_Kit_Kick;
	public AudioClip audio_Se_Drum_Kit_Ride;
	public AudioClip audio_Se_Drum_Kit_Snare;
	public AudioClip audio_Se_Drum_Kit_Tom_Floor;
	public AudioClip audio_Se_Drum_Kit_Tom_Medium;
	public AudioClip audio_Se_Drum_Kit_Tom_Small;
	public AudioClip audio_Se_Trumpet_A_3;
	public AudioClip audio_Se_Trumpet_A_4;
	public AudioClip audio_Se_Trumpet_A_5;
	public AudioClip audio_Se_Trumpet_B_3;
	public AudioClip audio_Se_Trumpet_B_4;
	public AudioClip audio_Se_Trumpet_B_5;
	public AudioClip audio_Se_Trumpet_C_2;
	public AudioClip audio_Se_Trumpet_C_3;
	public AudioClip audio_Se_Trumpet_C_4;
	public AudioClip audio_Se_Trumpet_C_5;
	public AudioClip audio_Se_Trumpet_D_2;
	public AudioClip audio_Se_Trumpet_D_3;
	public AudioClip audio_Se_Trumpet_D_4;
	public AudioClip audio_Se_Trumpet_E_2;
	public AudioClip audio_Se_Trumpet_E_3;
	public AudioClip audio_Se_Trumpet_E_4;
	public AudioClip audio_Se_Trumpet_F_2;
	public AudioClip audio_Se_Trumpet_F_3;
	public AudioClip audio_Se_Trumpet_F_4;
	public AudioClip audio_Se_Trumpet_G_2;
	public AudioClip audio_Se_Trumpet_G_3;
	public AudioClip audio_Se_Trumpet_G_4;
	public AudioClip audio_Se_Temple_Bell;
	public AudioClip audio_Se_Temple_Block;
	public AudioClip audio_Se_Taiko_Dong;
	public AudioClip audio_Se_Taiko_Ka;

	/// <summary>
	/// The noise clips belong to the last category. Their ids close both the range that
	/// Update__Recover trims and the range that Setting_Refresh_Noise rescales.
	/// </summary>
	public AudioClip audio_Noise_Field_Morning;
	public AudioClip audio_Noise_Field_Night;
	public AudioClip audio_Noise_City_Morning;
	public AudioClip audio_Noise_City_Night;
	public AudioClip audio_Noise_Desert;



	// ***** Init. *****

	public static _Init _init = new _Init();
	/// <summary>
	/// Meant to be called repeatedly, with _init.step choosing the work for each call. Step 0
	/// builds every table in one call. Step 1 instantiates up to _init.instantiate_Number entries
	/// per call until all are done. Step 2 bumps the outer initialization step. Splitting
	/// instantiation over several calls keeps any single call from creating every pre-created
	/// player at once.
	/// </summary>
	public void Init()
	{
		// Step 0 runs only once per load of the static state, because step is advanced at the end
		// of this block and is never reset by this class.
		if(_init.step == 0)
		{
			// Init. Static.
				_root = root;
				_prefab = prefab;

			// Init. All.
				Init__Type();
				// The helpers must run in this order. Init__Id writes into types, which Init__Type
				// allocates. Init__Audio sizes _audio from _id.number, which Init__Id sets last.
				// Init__Recover reads the se and noise ranges stored in types.
				Init__Id();
				Init__Voice();
				Init__Audio();
				Init__Recover();

			// Step is advanced only after every helper has finished, so the instantiation batches
			// in step 1 always see a fully filled _audio table.
			_init.step++;
		}
		else if(_init.step == 1)
		{
			// Init. Instantiate.
				Init__Instantiate();
		}
		else if(_init.step == 2)
		{
			// Reached only after Init__Instantiate has processed every entry. Any later call at
			// this step increments initialization.step again.
			initialization.step++;
		}
	}
		/// <summary>
		/// Hands out small integers for the three categories and for the two columns of the range
		/// table. The code relies on Order giving seqence + 1 to its target and advancing seqence,
		/// the same way Init__Id and Init__Voice use it.
		/// </summary>
		private void Init__Type()
		{
			// Starting at -1 makes the first Order call produce 0. With that counting, bgm = 0, se
			// = 1, noise = 2, and number = 3, which is the count of categories before it.
			int seqence = -1;
			Order(ref seqence, ref _type.bgm);
			Order(ref seqence, ref _type.se);
			Order(ref seqence, ref _type.noise);
			// Ordered last, so its value equals the count of categories. Any new category must be
			// ordered before this line or it will fall outside the types table.
			Order(ref seqence, ref _type.number);
			// One row per category, indexed by _type.bgm, _type.se or _type.noise. The two columns
			// hold the first and the last sound id of that category.
			types = new int[_type.number, 2];

			// Restarting at -1 makes _type.start 0 and _type.end 1, which are the two column
			// indices of types. These counters are separate from the category numbers above.
			seqence = -1;
			Order(ref seqence, ref _type.start);
			Order(ref seqence, ref _type.end);
		}
		/// <summary>
		/// Gives every sound a unique id from one counter shared by all categories. Bgm ids come
		/// first, then se, then noise, and _id.number ends up as the total count. Right after the
		/// first and last id of each category, that id is recorded in types, so a category is a
		/// contiguous range of ids.
		/// </summary>
		private void Init__Id()
		{
			// A single counter runs through all three categories, so ids are global indices into
			// _audio and never repeat between categories.
			int seqence = -1;

			// Bgm.
				Order(ref seqence, ref _id.bgm.title);
				// With seqence starting at -1, title becomes 0, and it is stored as the first bgm
				// id.
				Set(ref types[_type.bgm, _type.start], seqence);

				Order(ref seqence, ref _id.bgm.gameplay);
				// Gameplay becomes 1 and closes the bgm range, so the bgm range is 0 to 1.
				Set(ref types[_type.bgm, _type.end], seqence);

			// Se.
				Order(ref seqence, ref _id.se.tap);
				// Tap follows the last bgm id, becoming 2 under this counting, and it opens the se
				// range that Init__Recover later uses as the start of trimming.
				Set(ref types[_type.se, _type.start], seqence);

				Order(ref seqence, ref _id.se.save);
				Order(ref seqence, ref _id.se.shop);
				Order(ref seqence, ref _id.se.increase);
				Order(ref seqence, ref _id.se.invite);
				Order(ref seqence, ref _id.se.take_Photo);
				Order(ref seqence, ref _id.se.film);
				Order(ref seqence, ref _id.se.notification);
				Order(ref seqence, ref _id.se.tile_Add);
				Order(ref seqence, ref _id.se.tile_Remove);
				Order(ref seqence, ref _id.se.tile_Break);
				Order(ref seqence, ref _id.se.rain_Small);
				Order(ref seqence, ref _id.se.rain_Large);
				Order(ref seqence, ref _id.se.thunder);
				Order(ref seqence, ref _id.se.river);
				Order(ref seqence, ref _id.se.footstep.grass._1);
				Order(ref seqence, ref _id.se.footstep.grass._2);
				Order(ref seqence, ref _id.se.footstep.leaf._1);
				Order(ref seqence, ref _id.se.footstep.leaf._2);
				Order(ref seqence, ref _id.se.footstep.stone._1);
				Order(ref seqence, ref _id.se.footstep.stone._2);
				Order(ref seqence, ref _id.se.footstep.beach._1);
				Order(ref seqence, ref _id.se.footstep.beach._2);
				Order(ref seqence, ref _id.se.footstep.sand._1);
				Order(ref seqence, ref _id.se.footstep.sand._2);
				Order(ref seqence, ref _id.se.footstep.snow._1);
				Order(ref seqence, ref _id.se.footstep.snow._2);
				Order(ref seqence, ref _id.se.footstep.plank._1);
				Order(ref seqence, ref _id.se.footstep.plank._2);
				Order(ref seqence, ref _id.se.footstep.iron._1);
				Order(ref seqence, ref _id.se.footstep.iron._2);
				Order(ref seqence, ref _id.se.footstep.children._1);
				Order(ref seqence, ref _id.se.footstep.children._2);
				Order(ref seqence, ref _id.se.footstep.leather.linoleum._1);
				Order(ref seqence, ref _id.se.footstep.leather.linoleum._2);
				Order(ref seqence, ref _id.se.footstep.leather.pave._1);
				Order(ref seqence, ref _id.se.footstep.leather.pave._2);
				Order(ref seqence, ref _id.se.footstep.leather.underground._1);
				Order(ref seqence, ref _id.se.footstep.leather.underground._2);
				Order(ref seqence, ref _id.se.footstep.slipper._1);
				Order(ref seqence, ref _id.se.footstep.slipper._2);
				Order(ref seqence, ref _id.se.footstep.geta._1);
				Order(ref seqence, ref _id.se.footstep.geta._2);
				Order(ref seqence, ref _id.se.pick);
				Order(ref seqence, ref _id.se.fart);
				Order(ref seqence, ref _id.se.brake);
				Order(ref seqence, ref _id.se.jump);
				Order(ref seqence, ref _id.se.fly);
				Order(ref seqence, ref _id.se.heavy);
				// The array is allocated before Orders fills it, and its size comes from the
				// inspector array. That keeps _id.se.clappings and audio_Se_Clappings the same
				// length, which Init__Audio__Sets depends on when it pairs them by index.
				_id.se.clappings = new int[audio_Se_Clappings.Length];
				Orders(ref seqence, ref _id.se.clappings);
				Order(ref seqence, ref _id.se.eat);
				Order(ref seqence, ref _id.se.kiss);
				Order(ref seqence, ref _id.se.slap.brandish);
				Order(ref seqence, ref _id.se.slap.hit);
				Order(ref seqence, ref _id.se.rock_Paper_Scissors);
				Order(ref seqence, ref _id.se._throw);
				Order(ref seqence, ref _id.se.sit);
				Order(ref seqence, ref _id.se.defecate);
				// Self and other are separate ids even where they share one clip in Init__Audio.
				// This gives them separate player lists and separate volume and fade state.
				Order(ref seqence, ref _id.se.piss.self);
				Order(ref seqence, ref _id.se.piss.other);
				Order(ref seqence, ref _id.se.tourist_Train);
				Order(ref seqence, ref _id.se.water_In);
				Order(ref seqence, ref _id.se.water_Out);
				Order(ref seqence, ref _id.se.water_Inside);
				Order(ref seqence, ref _id.se.water_Ripple_1);
				Order(ref seqence, ref _id.se.water_Ripple_2);
				Order(ref seqence, ref _id.se.lava_In);
				Order(ref seqence, ref _id.se.lava_Inside);
				Order(ref seqence, ref _id.se.drink);
				Order(ref seqence, ref _id.se.clink);
				Order(ref seqence, ref _id.se.sneeze);
				Order(ref seqence, ref _id.se.broom_Sweep);
				Order(ref seqence, ref _id.se.umberlla.open);
				Order(ref seqence, ref _id.se.umberlla.close);
				Order(ref seqence, ref _id.se.umberlla.air_Float);
				Order(ref seqence, ref _id.se.umberlla.swing);
				Order(ref seqence, ref _id.se.umberlla.hit);
				Order(ref seqence, ref _id.se.umberlla.rain);
				Order(ref seqence, ref _id.se.umberlla.paper.open);
				Order(ref seqence, ref _id.se.umberlla.paper.close);
				Order(ref seqence, ref _id.se.watering.self);
				Order(ref seqence, ref _id.se.watering.other);
				Order(ref seqence, ref _id.se.whistle.self);
				Order(ref seqence, ref _id.se.whistle.other);
				Order(ref seqence, ref _id.se.light_Saber_Swing);
				Order(ref seqence, ref _id.se.light_Saber_Hit);
				Order(ref seqence, ref _id.se.laser);
				Order(ref seqence, ref _id.se.inhale);
				Order(ref seqence, ref _id.se.bubble);
				Order(ref seqence, ref _id.se.bubble_Pop);
				Order(ref seqence, ref _id.se.fire_Ignite);
				Order(ref seqence, ref _id.se.fire_Burn);
				Order(ref seqence, ref _id.se.door_Bell);
				Order(ref seqence, ref _id.se.door_Wood);
				Order(ref seqence, ref _id.se.door_Glass);
				Order(ref seqence, ref _id.se.door_Iron);
				Order(ref seqence, ref _id.se.window);
				Order(ref seqence, ref _id.se.knock_Wood);
				Order(ref seqence, ref _id.se.clock_Pendulum);
				Order(ref seqence, ref _id.se.tissue_Get);
				Order(ref seqence, ref _id.se.tissue_Brush);
				Order(ref seqence, ref _id.se.button_Switch);
				Order(ref seqence, ref _id.se.switch_Electronic);
				Order(ref seqence, ref _id.se.fan);
				Order(ref seqence, ref _id.se.cooker);
				Order(ref seqence, ref _id.se.cooker_Switch);
				Order(ref seqence, ref _id.se.microwave);
				Order(ref seqence, ref _id.se.microwave_Ding);
				Order(ref seqence, ref _id.se.flush_Toilet);
				Order(ref seqence, ref _id.se.exhaust_Fan);
				Order(ref seqence, ref _id.se.washer);
				Order(ref seqence, ref _id.se.inertia_Ball);
				Order(ref seqence, ref _id.se.swing);
				Order(ref seqence, ref _id.se.gacha);
				Order(ref seqence, ref _id.se.trigger);
				Order(ref seqence, ref _id.se.explosion);
				Order(ref seqence, ref _id.se.gear);
				Order(ref seqence, ref _id.se.flappy_Disk);
				Order(ref seqence, ref _id.se.treasure_Box);
				Order(ref seqence, ref _id.se.ball);
				Order(ref seqence, ref _id.se.gacha_Ball);
				// Pedal start and pedal end get separate ids, although Init__Audio binds both to
				// audio_Se_Bicycle_Pedal.
				Order(ref seqence, ref _id.se.bicycle.pedal.start);
				Order(ref seqence, ref _id.se.bicycle.pedal.end);
				Order(ref seqence, ref _id.se.bicycle.wheel);
				Order(ref seqence, ref _id.se.bicycle.brake);
				Order(ref seqence, ref _id.se.bicycle.bell);
				Order(ref seqence, ref _id.se.motorcycle.start);
				Order(ref seqence, ref _id.se.motorcycle.end);
				Order(ref seqence, ref _id.se.motorcycle.idle);
				Order(ref seqence, ref _id.se.motorcycle.normal);
				Order(ref seqence, ref _id.se.motorcycle.turbo);
				Order(ref seqence, ref _id.se.car.start);
				Order(ref seqence, ref _id.se.car.end);
				Order(ref seqence, ref _id.se.car.idle);
				Order(ref seqence, ref _id.se.car.normal);
				Order(ref seqence, ref _id.se.car.turbo);
				Order(ref seqence, ref _id.se.car.horn.self);
				Order(ref seqence, ref _id.se.car.horn.other);
				Order(ref seqence, ref _id.se.hen);
				Order(ref seqence, ref _id.se.duck.a);
				Order(ref seqence, ref _id.se.duck.b);
				Order(ref seqence, ref _id.se.duck.c);
				Order(ref seqence, ref _id.se.bird.a);
				Order(ref seqence, ref _id.se.bird.b);
				Order(ref seqence, ref _id.se.bird.c);
				Order(ref seqence, ref _id.se.bird.d);
				Order(ref seqence, ref _id.se.horse.roar);
				// Stamp sits between roar and trot in this order. Init__Audio binds it to
				// audio_Se_Heavy rather than to a horse clip.
				Order(ref seqence, ref _id.se.horse.stamp);
				Order(ref seqence, ref _id.se.horse.trot._1);
				Order(ref seqence, ref _id.se.horse.trot._2);
				Order(ref seqence, ref _id.se.horse.gallop._1);
				Order(ref seqence, ref _id.se.horse.gallop._2);
				Order(ref seqence, ref _id.se.horse.sound._1);
				Order(ref seqence, ref _id.se.horse.sound._2);
				Order(ref seqence, ref _id.se.horse.sound._3);
				Order(ref seqence, ref _id.se.horse.leg.grass._1);
				Order(ref seqence, ref _id.se.horse.leg.grass._2);
				Order(ref seqence, ref _id.se.horse.leg.leaf._1);
				Order(ref seqence, ref _id.se.horse.leg.leaf._2);
				Order(ref seqence, ref _id.se.horse.leg.stone._1);
				Order(ref seqence, ref _id.se.horse.leg.stone._2);
				Order(ref seqence, ref _id.se.horse.leg.beach._1);
				Order(ref seqence, ref _id.se.horse.leg.beach._2);
				Order(ref seqence, ref _id.se.horse.leg.sand._1);
				Order(ref seqence, ref _id.se.horse.leg.sand._2);
				Order(ref seqence, ref _id.se.horse.leg.snow._1);
				Order(ref seqence, ref _id.se.horse.leg.snow._2);
				Order(ref seqence, ref _id.se.horse.leg.iron._1);
				Order(ref seqence, ref _id.se.horse.leg.iron._2);
				Order(ref seqence, ref _id.se.river_Move);
				Order(ref seqence, ref _id.se.shell_Impact);
				Order(ref seqence, ref _id.se.text);
				Order(ref seqence, ref _id.se.success);
				Order(ref seqence, ref _id.se.guide_Move);
				Order(ref seqence, ref _id.se.guide_Action);
				Order(ref seqence, ref _id.se.guide_Shake);
				// The piano self ids run as a block of 37, and the other ids repeat the same 37
				// notes in the same order. Init__Audio binds each pair to one clip.
				Order(ref seqence, ref _id.se.piano.self.a_3);
				Order(ref seqence, ref _id.se.piano.self.a_3_Sharp);
				Order(ref seqence, ref _id.se.piano.self.a_4);
				Order(ref seqence, ref _id.se.piano.self.a_4_Sharp);
				Order(ref seqence, ref _id.se.piano.self.a_5);
				Order(ref seqence, ref _id.se.piano.self.a_5_Sharp);
				Order(ref seqence, ref _id.se.piano.self.b_3);
				Order(ref seqence, ref _id.se.piano.self.b_4);
				Order(ref seqence, ref _id.se.piano.self.b_5);
				Order(ref seqence, ref _id.se.piano.self.c_3);
				Order(ref seqence, ref _id.se.piano.self.c_3_Sharp);
				Order(ref seqence, ref _id.se.piano.self.c_4);
				Order(ref seqence, ref _id.se.piano.self.c_4_Sharp);
				Order(ref seqence, ref _id.se.piano.self.c_5);
				Order(ref seqence, ref _id.se.piano.self.c_5_Sharp);
				Order(ref seqence, ref _id.se.piano.self.c_6);
				Order(ref seqence, ref _id.se.piano.self.d_3);
				Order(ref seqence, ref _id.se.piano.self.d_3_Sharp);
				Order(ref seqence, ref _id.se.piano.self.d_4);
				Order(ref seqence, ref _id.se.piano.self.d_4_Sharp);
				Order(ref seqence, ref _id.se.piano.self.d_5);
				Order(ref seqence, ref _id.se.piano.self.d_5_Sharp);
				Order(ref seqence, ref _id.se.piano.self.e_3);
				Order(ref seqence, ref _id.se.piano.self.e_4);
				Order(ref seqence, ref _id.se.piano.self.e_5);
				Order(ref seqence, ref _id.se.piano.self.f_3);
				Order(ref seqence, ref _id.se.piano.self.f_3_Sharp);
				Order(ref seqence, ref _id.se.piano.self.f_4);
				Order(ref seqence, ref _id.se.piano.self.f_4_Sharp);
				Order(ref seqence, ref _id.se.piano.self.f_5);
				Order(ref seqence, ref _id.se.piano.self.f_5_Sharp);
				Order(ref seqence, ref _id.se.piano.self.g_3);
				Order(ref seqence, ref _id.se.piano.self.g_3_Sharp);
				Order(ref seqence, ref _id.se.piano.self.g_4);
				Order(ref seqence, ref _id.se.piano.self.g_4_Sharp);
				Order(ref seqence, ref _id.se.piano.self.g_5);
				Order(ref seqence, ref _id.se.piano.self.g_5_Sharp);
				Order(ref seqence, ref _id.se.piano.other.a_3);
				Order(ref seqence, ref _id.se.piano.other.a_3_Sharp);
				Order(ref seqence, ref _id.se.piano.other.a_4);
				Order(ref seqence, ref _id.se.piano.other.a_4_Sharp);
				Order(ref seqence, ref _id.se.piano.other.a_5);
				Order(ref seqence, ref _id.se.piano.other.a_5_Sharp);
				Order(ref seqence, ref _id.se.piano.other.b_3);
				Order(ref seqence, ref _id.se.piano.other.b_4);
				Order(ref seqence, ref _id.se.piano.other.b_5);
				Order(ref seqence, ref _id.se.piano.other.c_3);
				Order(ref seqence, ref _id.se.piano.other.c_3_Sharp);
				Order(ref seqence, ref _id.se.piano.other.c_4);
				Order(ref seqence, ref _id.se.piano.other.c_4_Sharp);
				Order(ref seqence, ref _id.se.piano.other.c_5);
				Order(ref seqence, ref _id.se.piano.other.c_5_Sharp);
				Order(ref seqence, ref _id.se.piano.other.c_6);
				Order(ref seqence, ref _id.se.piano.other.d_3);
				Order(ref seqence, ref _id.se.piano.other.d_3_Sharp);
				Order(ref seqence, ref _id.se.piano.other.d_4);
				Order(ref seqence, ref _id.se.piano.other.d_4_Sharp);
				Order(ref seqence, ref _id.se.piano.other.d_5);
				Order(ref seqence, ref _id.se.piano.other.d_5_Sharp);
				Order(ref seqence, ref _id.se.piano.other.e_3);
				Order(ref seqence, ref _id.se.piano.other.e_4);
				Order(ref seqence, ref _id.se.piano.other.e_5);
				Order(ref seqence, ref _id.se.piano.other.f_3);
				Order(ref seqence, ref _id.se.piano.other.f_3_Sharp);
				Order(ref seqence, ref _id.se.piano.other.f_4);
				Order(ref seqence, ref _id.se.piano.other.f_4_Sharp);
				Order(ref seqence, ref _id.se.piano.other.f_5);
				Order(ref seqence, ref _id.se.piano.other.f_5_Sharp);
				Order(ref seqence, ref _id.se.piano.other.g_3);
				Order(ref seqence, ref _id.se.piano.other.g_3_Sharp);
				Order(ref seqence, ref _id.se.piano.other.g_4);
				Order(ref seqence, ref _id.se.piano.other.g_4_Sharp);
				Order(ref seqence, ref _id.se.piano.other.g_5);
				Order(ref seqence, ref _id.se.piano.other.g_5_Sharp);
				Order(ref seqence, ref _id.se.vibraphone.self.a_2);
				Order(ref seqence, ref _id.se.vibraphone.self.a_3);
				Order(ref seqence, ref _id.se.vibraphone.self.a_4);
				Order(ref seqence, ref _id.se.vibraphone.self.b_2);
				Order(ref seqence, ref _id.se.vibraphone.self.b_3);
				Order(ref seqence, ref _id.se.vibraphone.self.b_4);
				Order(ref seqence, ref _id.se.vibraphone.self.c_2);
				Order(ref seqence, ref _id.se.vibraphone.self.c_3);
				Order(ref seqence, ref _id.se.vibraphone.self.c_4);
				Order(ref seqence, ref _id.se.vibraphone.self.c_5);
				Order(ref seqence, ref _id.se.vibraphone.self.d_2);
				Order(ref seqence, ref _id.se.vibraphone.self.d_3);
				Order(ref seqence, ref _id.se.vibraphone.self.d_4);
				Order(ref seqence, ref _id.se.vibraphone.self.e_2);
				Order(ref seqence, ref _id.se.vibraphone.self.e_3);
				Order(ref seqence, ref _id.se.vibraphone.self.e_4);
				Order(ref seqence, ref _id.se.vibraphone.self.f_2);
				Order(ref seqence, ref _id.se.vibraphone.self.f_3);
				Order(ref seqence, ref _id.se.vibraphone.self.f_4);
				Order(ref seqence, ref _id.se.vibraphone.self.g_2);
				Order(ref seqence, ref _id.se.vibraphone.self.g_3);
				Order(ref seqence, ref _id.se.vibraphone.self.g_4);
				Order(ref seqence, ref _id.se.vibraphone.other.a_2);
				Order(ref seqence, ref _id.se.vibraphone.other.a_3);
				Order(ref seqence, ref _id.se.vibraphone.other.a_4);
				Order(ref seqence, ref _id.se.vibraphone.other.b_2);
				Order(ref seqence, ref _id.se.vibraphone.other.b_3);
				Order(ref seqence, ref _id.se.vibraphone.other.b_4);
				Order(ref seqence, ref _id.se.vibraphone.other.c_2);
				Order(ref seqence, ref _id.se.vibraphone.other.c_3);
				Order(ref seqence, ref _id.se.vibraphone.other.c_4);
				Order(ref seqence, ref _id.se.vibraphone.other.c_5);
				Order(ref seqence, ref _id.se.vibraphone.other.d_2);
				Order(ref seqence, ref _id.se.vibraphone.other.d_3);
				Order(ref seqence, ref _id.se.vibraphone.other.d_4);
				Order(ref seqence, ref _id.se.vibraphone.other.e_2);
				Order(ref seqence, ref _id.se.vibraphone.other.e_3);
				Order(ref seqence, ref _id.se.vibraphone.other.e_4);
				Order(ref seqence, ref _id.se.vibraphone.other.f_2);
				Order(ref seqence, ref _id.se.vibraphone.other.f_3);
				Order(ref seqence, ref _id.se.vibraphone.other.f_4);
				Order(ref seqence, ref _id.se.vibraphone.other.g_2);
				Order(ref seqence, ref _id.se.vibraphone.other.g_3);
				Order(ref seqence, ref _id.se.vibraphone.other.g_4);
				Order(ref seqence, ref _id.se.drum_Kit.self.crash);
				Order(ref seqence, ref _id.se.drum_Kit.self.hi_Hats);
				Order(ref seqence, ref _id.se.drum_Kit.self.kick);
				Order(ref seqence, ref _id.se.drum_Kit.self.ride);
				Order(ref seqence, ref _id.se.drum_Kit.self.snare);
				Order(ref seqence, ref _id.se.drum_Kit.self.tom_Floor);
				Order(ref seqence, ref _id.se.drum_Kit.self.tom_Medium);
				Order(ref seqence, ref _id.se.drum_Kit.self.tom_Small);
				Order(ref seqence, ref _id.se.drum_Kit.other.crash);
				Order(ref seqence, ref _id.se.drum_Kit.other.hi_Hats);
				Order(ref seqence, ref _id.se.drum_Kit.other.kick);
				Order(ref seqence, ref _id.se.drum_Kit.other.ride);
				Order(ref seqence, ref _id.se.drum_Kit.other.snare);
				Order(ref seqence, ref _id.se.drum_Kit.other.tom_Floor);
				Order(ref seqence, ref _id.se.drum_Kit.other.tom_Medium);
				Order(ref seqence, ref _id.se.drum_Kit.other.tom_Small);
				Order(ref seqence, ref _id.se.trumpet.self.a_3);
				Order(ref seqence, ref _id.se.trumpet.self.a_4);
				Order(ref seqence, ref _id.se.trumpet.self.a_5);
				Order(ref seqence, ref _id.se.trumpet.self.b_3);
				Order(ref seqence, ref _id.se.trumpet.self.b_4);
				Order(ref seqence, ref _id.se.trumpet.self.b_5);
				Order(ref seqence, ref _id.se.trumpet.self.c_2);
				Order(ref seqence, ref _id.se.trumpet.self.c_3);
				Order(ref seqence, ref _id.se.trumpet.self.c_4);
				Order(ref seqence, ref _id.se.trumpet.self.c_5);
				Order(ref seqence, ref _id.se.trumpet.self.d_2);
				Order(ref seqence, ref _id.se.trumpet.self.d_3);
				Order(ref seqence, ref _id.se.trumpet.self.d_4);
				Order(ref seqence, ref _id.se.trumpet.self.e_2);
				Order(ref seqence, ref _id.se.trumpet.self.e_3);
				Order(ref seqence, ref _id.se.trumpet.self.e_4);
				Order(ref seqence, ref _id.se.trumpet.self.f_2);
				Order(ref seqence, ref _id.se.trumpet.self.f_3);
				Order(ref seqence, ref _id.se.trumpet.self.f_4);
				Order(ref seqence, ref _id.se.trumpet.self.g_2);
				Order(ref seqence, ref _id.se.trumpet.self.g_3);
				Order(ref seqence, ref _id.se.trumpet.self.g_4);
				Order(ref seqence, ref _id.se.trumpet.other.a_3);
				Order(ref seqence, ref _id.se.trumpet.other.a_4);
				Order(ref seqence, ref _id.se.trumpet.other.a_5);
				Order(ref seqence, ref _id.se.trumpet.other.b_3);
				Order(ref seqence, ref _id.se.trumpet.other.b_4);
				Order(ref seqence, ref _id.se.trumpet.other.b_5);
				Order(ref seqence, ref _id.se.trumpet.other.c_2);
				Order(ref seqence, ref _id.se.trumpet.other.c_3);
				Order(ref seqence, ref _id.se.trumpet.other.c_4);
				Order(ref seqence, ref _id.se.trumpet.other.c_5);
				Order(ref seqence, ref _id.se.trumpet.other.d_2);
				Order(ref seqence, ref _id.se.trumpet.other.d_3);
				Order(ref seqence, ref _id.se.trumpet.other.d_4);
				Order(ref seqence, ref _id.se.trumpet.other.e_2);
				Order(ref seqence, ref _id.se.trumpet.other.e_3);
				Order(ref seqence, ref _id.se.trumpet.other.e_4);
				Order(ref seqence, ref _id.se.trumpet.other.f_2);
				Order(ref seqence, ref _id.se.trumpet.other.f_3);
				Order(ref seqence, ref _id.se.trumpet.other.f_4);
				Order(ref seqence, ref _id.se.trumpet.other.g_2);
				Order(ref seqence, ref _id.se.trumpet.other.g_3);
				Order(ref seqence, ref _id.se.trumpet.other.g_4);
				Order(ref seqence, ref _id.se.temple_Bell);
				Order(ref seqence, ref _id.se.temple_Block);
				Order(ref seqence, ref _id.se.taiko.dong);
				Order(ref seqence, ref _id.se.taiko.ka);
				// The crocodile_Dentist ids are the last se ids. Init__Audio binds them to clips
				// that are also used by trigger, umberlla.hit and door_Glass.
				Order(ref seqence, ref _id.se.crocodile_Dentist.tooth);
				Order(ref seqence, ref _id.se.crocodile_Dentist.close);
				Order(ref seqence, ref _id.se.crocodile_Dentist.open);
				// Records the last se id. A new se id must be ordered before this line. Otherwise
				// it falls outside the se range, and Setting_Refresh_Sound and Update__Recover
				// skip it.
				Set(ref types[_type.se, _type.end], seqence);

			// Noise.
				Order(ref seqence, ref _id.noise.field_Morning);
				// The noise range starts on the id right after the last se id, because the counter
				// is never reset between categories.
				Set(ref types[_type.noise, _type.start], seqence);

				Order(ref seqence, ref _id.noise.field_Night);
				Order(ref seqence, ref _id.noise.city_Morning);
				Order(ref seqence, ref _id.noise.city_Night);
				Order(ref seqence, ref _id.noise.desert);
				// Closes the noise range at desert. The Order call that follows gives _id.number
				// the value desert + 1, which is the total count of sound ids and the length of
				// _audio.
				Set(ref types[_type.noise, _type.end], seqence);

			// Number.
				Order(ref seqence, ref _id.number);
		}
		/// <summary>
		/// Numbers the three voice languages as 0, 1 and 2 using the same counting as Init__Type,
		/// so _voice.number ends as 3, the count of languages.
		/// </summary>
		private void Init__Voice()
		{
			int seqence = -1;
			Order(ref seqence, ref _voice.chinese);
			Order(ref seqence, ref _voice.english);
			Order(ref seqence, ref _voice.japanese);
			Order(ref seqence, ref _voice.number);
		}

		/// <summary>
		/// Builds one _Audio per sound id and fills in its clip, object name, count of pre-created
		/// players and category. Entries bound with the Standby settings get one player in
		/// Init__Instantiate. Entries bound with Standard get none up front and create players when
		/// first played. Any id that Init__Id ordered but this method does not bind keeps a null
		/// clip and a type of 0.
		/// </summary>
		private void Init__Audio()
		{
			// Set Number.
			_audio = new _Audio[_id.number];

			// Set Object.
			for(int i = 0; i < _audio.Length; i++)
			{
				// Each entry must exist before Init__Audio__Set writes into it. A new _Audio also
				// starts with an empty, non-null audios list, which Init__Instantiate and the play
				// methods add to.
				_audio[i] = new _Audio();
			}

			// Set Data.
			Init__Audio__Set(_id.bgm.title, audio_Bgm_Title, _audios.standby.obj_Name, _audios.standby.init_Number, _type.bgm);
			// Both bgm entries use Standby, so each has one player created during the step-1
			// instantiation, before anything plays.
			Init__Audio__Set(_id.bgm.gameplay, audio_Bgm_Gameplay, _audios.standby.obj_Name, _audios.standby.init_Number, _type.bgm);
			// Tap and save also use Standby, giving them one ready player each. Init__Recover
			// starts trimming at tap, so tap is never trimmed below that one player.
			Init__Audio__Set(_id.se.tap, audio_Se_Tap, _audios.standby.obj_Name, _audios.standby.init_Number, _type.se);
			Init__Audio__Set(_id.se.save, audio_Se_Save, _audios.standby.obj_Name, _audios.standby.init_Number, _type.se);
			// Standard entries get Standard.init_Number, which is never assigned and so stays 0.
			// Init__Instantiate creates no player for them, and Play_Check_Idle or
			// Play_Check_Exist creates the first one on demand.
			Init__Audio__Set(_id.se.shop, audio_Se_Shop, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.increase, audio_Se_Increase, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.invite, audio_Se_Invite, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.take_Photo, audio_Se_Take_Photo, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.film, audio_Se_Film, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.notification, audio_Se_Notification, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			// The tile sounds are Standby, each with one player ready after initialization.
			Init__Audio__Set(_id.se.tile_Add, audio_Se_Tile_Add, _audios.standby.obj_Name, _audios.standby.init_Number, _type.se);
			Init__Audio__Set(_id.se.tile_Remove, audio_Se_Tile_Remove, _audios.standby.obj_Name, _audios.standby.init_Number, _type.se);
			Init__Audio__Set(_id.se.tile_Break, audio_Se_Tile_Break, _audios.standby.obj_Name, _audios.standby.init_Number, _type.se);
			Init__Audio__Set(_id.se.rain_Small, audio_Se_Rain_Small, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.rain_Large, audio_Se_Rain_Large, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.thunder, audio_Se_Thunder, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.river, audio_Se_River, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.grass._1, audio_Se_Footstep_Grass_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.grass._2, audio_Se_Footstep_Grass_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.leaf._1, audio_Se_Footstep_Leaf_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.leaf._2, audio_Se_Footstep_Leaf_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.stone._1, audio_Se_Footstep_Stone_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.stone._2, audio_Se_Footstep_Stone_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.beach._1, audio_Se_Footstep_Beach_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.beach._2, audio_Se_Footstep_Beach_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.sand._1, audio_Se_Footstep_Sand_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.sand._2, audio_Se_Footstep_Sand_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.snow._1, audio_Se_Footstep_Snow_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.snow._2, audio_Se_Footstep_Snow_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.plank._1, audio_Se_Footstep_Plank_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.plank._2, audio_Se_Footstep_Plank_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.iron._1, audio_Se_Footstep_Iron_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.iron._2, audio_Se_Footstep_Iron_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.children._1, audio_Se_Footstep_Children_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.children._2, audio_Se_Footstep_Children_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.leather.linoleum._1, audio_Se_Footstep_Leather_Linoleum_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.leather.linoleum._2, audio_Se_Footstep_Leather_Linoleum_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.leather.pave._1, audio_Se_Footstep_Leather_Pave_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.leather.pave._2, audio_Se_Footstep_Leather_Pave_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.leather.underground._1, audio_Se_Footstep_Leather_Underground_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.leather.underground._2, audio_Se_Footstep_Leather_Underground_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.slipper._1, audio_Se_Footstep_Slipper_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.slipper._2, audio_Se_Footstep_Slipper_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.geta._1, audio_Se_Footstep_Geta_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.footstep.geta._2, audio_Se_Footstep_Geta_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.pick, audio_Se_Pick, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.fart, audio_Se_Fart, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.brake, audio_Se_Brake, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			// Jump and fly are Standby. Every other entry from here to the trigger line is
			// Standard, apart from the water group.
			Init__Audio__Set(_id.se.jump, audio_Se_Jump, _audios.standby.obj_Name, _audios.standby.init_Number, _type.se);
			Init__Audio__Set(_id.se.fly, audio_Se_Fly, _audios.standby.obj_Name, _audios.standby.init_Number, _type.se);
			Init__Audio__Set(_id.se.heavy, audio_Se_Heavy, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			// Binds each clapping id to the clip at the same index of audio_Se_Clappings. Both
			// arrays have the same length because Init__Id sized the id array from the clip array.
			Init__Audio__Sets(_id.se.clappings, audio_Se_Clappings, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.eat, audio_Se_Eat, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.kiss, audio_Se_Kiss, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.slap.brandish, audio_Se_Slap_Brandish, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.slap.hit, audio_Se_Slap_Hit, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.rock_Paper_Scissors, audio_Se_Sit, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se._throw, audio_Se_Throw, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.sit, audio_Se_Sit, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.defecate, audio_Se_Defecate, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piss.self, audio_Se_Piss, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piss.other, audio_Se_Piss, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.tourist_Train, audio_Se_Tourist_Train, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			// The five water entries are Standby, each with one player ready up front.
			Init__Audio__Set(_id.se.water_In, audio_Se_Water_In, _audios.standby.obj_Name, _audios.standby.init_Number, _type.se);
			Init__Audio__Set(_id.se.water_Out, audio_Se_Water_Out, _audios.standby.obj_Name, _audios.standby.init_Number, _type.se);
			Init__Audio__Set(_id.se.water_Inside, audio_Se_Water_Inside, _audios.standby.obj_Name, _audios.standby.init_Number, _type.se);
			Init__Audio__Set(_id.se.water_Ripple_1, audio_Se_Water_Ripple_1, _audios.standby.obj_Name, _audios.standby.init_Number, _type.se);
			Init__Audio__Set(_id.se.water_Ripple_2, audio_Se_Water_Ripple_2, _audios.standby.obj_Name, _audios.standby.init_Number, _type.se);
			Init__Audio__Set(_id.se.lava_In, audio_Se_Lava_In, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.lava_Inside, audio_Se_Lava_Inside, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.drink, audio_Se_Drink, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.clink, audio_Se_Clink, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.sneeze, audio_Se_Sneeze, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.broom_Sweep, audio_Se_Broom_Sweep, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.umberlla.open, audio_Se_Umberlla_Open, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.umberlla.close, audio_Se_Umberlla_Close, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.umberlla.air_Float, audio_Se_Umberlla_Air_Float, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.umberlla.swing, audio_Se_Umberlla_Swing, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.umberlla.hit, audio_Se_Umberlla_Hit, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.umberlla.rain, audio_Se_Umberlla_Rain, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.umberlla.paper.open, audio_Se_Umberlla_Paper_Open, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.umberlla.paper.close, audio_Se_Umberlla_Paper_Close, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.watering.self, audio_Se_Watering, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.watering.other, audio_Se_Watering, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.whistle.self, audio_Se_Whistle, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.whistle.other, audio_Se_Whistle, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.light_Saber_Swing, audio_Se_Light_Saber_Swing, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.light_Saber_Hit, audio_Se_Light_Saber_Hit, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.laser, audio_Se_Laser, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.inhale, audio_Se_Inhale, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.bubble, audio_Se_Bubble, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.bubble_Pop, audio_Se_Bubble_Pop, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.fire_Ignite, audio_Se_Fire_Ignite, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.fire_Burn, audio_Se_Fire_Burn, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.door_Bell, audio_Se_Door_Bell, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.door_Wood, audio_Se_Door_Wood, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.door_Glass, audio_Se_Door_Glass, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.door_Iron, audio_Se_Door_Iron, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.window, audio_Se_Window, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.knock_Wood, audio_Se_Knock_Wood, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.clock_Pendulum, audio_Se_Clock_Pendulum, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.tissue_Get, audio_Se_Tissue_Get, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.tissue_Brush, audio_Se_Tissue_Brush, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.button_Switch, audio_Se_Button_Switch, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.switch_Electronic, audio_Se_Switch_Electronic, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.fan, audio_Se_Fan, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.cooker, audio_Se_Cooker, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.cooker_Switch, audio_Se_Cooker_Switch, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.microwave, audio_Se_Microwave, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.microwave_Ding, audio_Se_Microwave_Ding, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.flush_Toilet, audio_Se_Flush_Toilet, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.exhaust_Fan, audio_Se_Exhaust_Fan, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.washer, audio_Se_Washer, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.inertia_Ball, audio_Se_Inertia_Ball, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.swing, audio_Se_Swing, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.gacha, audio_Se_Gacha, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			// Trigger is the only Standby entry among the later se sounds.
			Init__Audio__Set(_id.se.trigger, audio_Se_Trigger, _audios.standby.obj_Name, _audios.standby.init_Number, _type.se);
			Init__Audio__Set(_id.se.explosion, audio_Se_Explosion, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.gear, audio_Se_Gear, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.flappy_Disk, audio_Se_Flappy_Disk, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.treasure_Box, audio_Se_Treasure_Box, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.ball, audio_Se_Ball, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.gacha_Ball, audio_Se_Gacha_Ball, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.bicycle.pedal.start, audio_Se_Bicycle_Pedal, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.bicycle.pedal.end, audio_Se_Bicycle_Pedal, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.bicycle.wheel, audio_Se_Bicycle_Wheel, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.bicycle.brake, audio_Se_Bicycle_Brake, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.bicycle.bell, audio_Se_Bicycle_Bell, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.motorcycle.start, audio_Se_Motorcycle_Start, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.motorcycle.end, audio_Se_Motorcycle_End, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.motorcycle.idle, audio_Se_Motorcycle_Idle, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.motorcycle.normal, audio_Se_Motorcycle_Drive, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.motorcycle.turbo, audio_Se_Motorcycle_Drive, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.car.start, audio_Se_Car_Start, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.car.end, audio_Se_Car_End, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.car.idle, audio_Se_Car_Idle, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.car.normal, audio_Se_Car_Drive, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.car.turbo, audio_Se_Car_Drive, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.car.horn.self, audio_Se_Car_Horn, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.car.horn.other, audio_Se_Car_Horn, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.hen, audio_Se_Hen, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.duck.a, audio_Se_Duck_A, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.duck.b, audio_Se_Duck_B, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.duck.c, audio_Se_Duck_C, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.bird.a, audio_Se_Bird_A, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.bird.b, audio_Se_Bird_B, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.bird.c, audio_Se_Bird_C, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.bird.d, audio_Se_Bird_D, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.horse.roar, audio_Se_Horse_Roar, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			// Horse.stamp reuses audio_Se_Heavy, the clip already bound to the heavy id, but has
			// its own players.
			Init__Audio__Set(_id.se.horse.stamp, audio_Se_Heavy, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.horse.trot._1, audio_Se_Horse_Trot_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.horse.trot._2, audio_Se_Horse_Trot_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.horse.gallop._1, audio_Se_Horse_Gallop_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.horse.gallop._2, audio_Se_Horse_Gallop_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.horse.sound._1, audio_Se_Horse_Sound_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.horse.sound._2, audio_Se_Horse_Sound_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.horse.sound._3, audio_Se_Horse_Sound_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			// The horse.leg entries reuse the person footstep clips for each surface, as described
			// at the clip fields.
			Init__Audio__Set(_id.se.horse.leg.grass._1, audio_Se_Footstep_Grass_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.horse.leg.grass._2, audio_Se_Footstep_Grass_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.horse.leg.leaf._1, audio_Se_Footstep_Leaf_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.horse.leg.leaf._2, audio_Se_Footstep_Leaf_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.horse.leg.stone._1, audio_Se_Footstep_Stone_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.horse.leg.stone._2, audio_Se_Footstep_Stone_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.horse.leg.beach._1, audio_Se_Footstep_Beach_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.horse.leg.beach._2, audio_Se_Footstep_Beach_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.horse.leg.sand._1, audio_Se_Footstep_Sand_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.horse.leg.sand._2, audio_Se_Footstep_Sand_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.horse.leg.snow._1, audio_Se_Footstep_Snow_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.horse.leg.snow._2, audio_Se_Footstep_Snow_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.horse.leg.iron._1, audio_Se_Footstep_Iron_1, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.horse.leg.iron._2, audio_Se_Footstep_Iron_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.river_Move, audio_Se_River_Move, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.shell_Impact, audio_Se_Shell_Impact, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.text, audio_Se_Text, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.success, audio_Se_Success, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.guide_Move, audio_Se_Guide_Move, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.guide_Action, audio_Se_Guide_Action, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.guide_Shake, audio_Se_Guide_Shake, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.a_3, audio_Se_Piano_A_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.a_3_Sharp, audio_Se_Piano_A_3_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.a_4, audio_Se_Piano_A_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.a_4_Sharp, audio_Se_Piano_A_4_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.a_5, audio_Se_Piano_A_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.a_5_Sharp, audio_Se_Piano_A_5_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.b_3, audio_Se_Piano_B_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.b_4, audio_Se_Piano_B_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.b_5, audio_Se_Piano_B_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.c_3, audio_Se_Piano_C_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.c_3_Sharp, audio_Se_Piano_C_3_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.c_4, audio_Se_Piano_C_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.c_4_Sharp, audio_Se_Piano_C_4_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.c_5, audio_Se_Piano_C_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.c_5_Sharp, audio_Se_Piano_C_5_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.c_6, audio_Se_Piano_C_6, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.d_3, audio_Se_Piano_D_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.d_3_Sharp, audio_Se_Piano_D_3_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.d_4, audio_Se_Piano_D_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.d_4_Sharp, audio_Se_Piano_D_4_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.d_5, audio_Se_Piano_D_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.d_5_Sharp, audio_Se_Piano_D_5_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.e_3, audio_Se_Piano_E_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.e_4, audio_Se_Piano_E_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.e_5, audio_Se_Piano_E_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.f_3, audio_Se_Piano_F_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.f_3_Sharp, audio_Se_Piano_F_3_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.f_4, audio_Se_Piano_F_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.f_4_Sharp, audio_Se_Piano_F_4_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.f_5, audio_Se_Piano_F_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.f_5_Sharp, audio_Se_Piano_F_5_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.g_3, audio_Se_Piano_G_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.g_3_Sharp, audio_Se_Piano_G_3_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.g_4, audio_Se_Piano_G_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.g_4_Sharp, audio_Se_Piano_G_4_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.g_5, audio_Se_Piano_G_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.self.g_5_Sharp, audio_Se_Piano_G_5_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.a_3, audio_Se_Piano_A_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.a_3_Sharp, audio_Se_Piano_A_3_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.a_4, audio_Se_Piano_A_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.a_4_Sharp, audio_Se_Piano_A_4_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.a_5, audio_Se_Piano_A_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.a_5_Sharp, audio_Se_Piano_A_5_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.b_3, audio_Se_Piano_B_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.b_4, audio_Se_Piano_B_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.b_5, audio_Se_Piano_B_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.c_3, audio_Se_Piano_C_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.c_3_Sharp, audio_Se_Piano_C_3_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.c_4, audio_Se_Piano_C_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.c_4_Sharp, audio_Se_Piano_C_4_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.c_5, audio_Se_Piano_C_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.c_5_Sharp, audio_Se_Piano_C_5_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.c_6, audio_Se_Piano_C_6, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.d_3, audio_Se_Piano_D_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.d_3_Sharp, audio_Se_Piano_D_3_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.d_4, audio_Se_Piano_D_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.d_4_Sharp, audio_Se_Piano_D_4_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.d_5, audio_Se_Piano_D_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.d_5_Sharp, audio_Se_Piano_D_5_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.e_3, audio_Se_Piano_E_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.e_4, audio_Se_Piano_E_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.e_5, audio_Se_Piano_E_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.f_3, audio_Se_Piano_F_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.f_3_Sharp, audio_Se_Piano_F_3_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.f_4, audio_Se_Piano_F_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.f_4_Sharp, audio_Se_Piano_F_4_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.f_5, audio_Se_Piano_F_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.f_5_Sharp, audio_Se_Piano_F_5_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.g_3, audio_Se_Piano_G_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.g_3_Sharp, audio_Se_Piano_G_3_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.g_4, audio_Se_Piano_G_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.g_4_Sharp, audio_Se_Piano_G_4_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.g_5, audio_Se_Piano_G_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.piano.other.g_5_Sharp, audio_Se_Piano_G_5_Sharp, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.a_2, audio_Se_Vibraphone_A_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.a_3, audio_Se_Vibraphone_A_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.a_4, audio_Se_Vibraphone_A_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.b_2, audio_Se_Vibraphone_B_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.b_3, audio_Se_Vibraphone_B_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.b_4, audio_Se_Vibraphone_B_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.c_2, audio_Se_Vibraphone_C_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.c_3, audio_Se_Vibraphone_C_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.c_4, audio_Se_Vibraphone_C_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.c_5, audio_Se_Vibraphone_C_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.d_2, audio_Se_Vibraphone_D_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.d_3, audio_Se_Vibraphone_D_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.d_4, audio_Se_Vibraphone_D_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.e_2, audio_Se_Vibraphone_E_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.e_3, audio_Se_Vibraphone_E_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.e_4, audio_Se_Vibraphone_E_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.f_2, audio_Se_Vibraphone_F_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.f_3, audio_Se_Vibraphone_F_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.f_4, audio_Se_Vibraphone_F_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.g_2, audio_Se_Vibraphone_G_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.g_3, audio_Se_Vibraphone_G_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.self.g_4, audio_Se_Vibraphone_G_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.a_2, audio_Se_Vibraphone_A_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.a_3, audio_Se_Vibraphone_A_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.a_4, audio_Se_Vibraphone_A_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.b_2, audio_Se_Vibraphone_B_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.b_3, audio_Se_Vibraphone_B_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.b_4, audio_Se_Vibraphone_B_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.c_2, audio_Se_Vibraphone_C_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.c_3, audio_Se_Vibraphone_C_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.c_4, audio_Se_Vibraphone_C_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.c_5, audio_Se_Vibraphone_C_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.d_2, audio_Se_Vibraphone_D_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.d_3, audio_Se_Vibraphone_D_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.d_4, audio_Se_Vibraphone_D_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.e_2, audio_Se_Vibraphone_E_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.e_3, audio_Se_Vibraphone_E_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.e_4, audio_Se_Vibraphone_E_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.f_2, audio_Se_Vibraphone_F_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.f_3, audio_Se_Vibraphone_F_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.f_4, audio_Se_Vibraphone_F_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.g_2, audio_Se_Vibraphone_G_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.g_3, audio_Se_Vibraphone_G_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.vibraphone.other.g_4, audio_Se_Vibraphone_G_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.drum_Kit.self.crash, audio_Se_Drum_Kit_Crash, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.drum_Kit.self.hi_Hats, audio_Se_Drum_Kit_Hi_Hats, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.drum_Kit.self.kick, audio_Se_Drum_Kit_Kick, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.drum_Kit.self.ride, audio_Se_Drum_Kit_Ride, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.drum_Kit.self.snare, audio_Se_Drum_Kit_Snare, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.drum_Kit.self.tom_Floor, audio_Se_Drum_Kit_Tom_Floor, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.drum_Kit.self.tom_Medium, audio_Se_Drum_Kit_Tom_Medium, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.drum_Kit.self.tom_Small, audio_Se_Drum_Kit_Tom_Small, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.drum_Kit.other.crash, audio_Se_Drum_Kit_Crash, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.drum_Kit.other.hi_Hats, audio_Se_Drum_Kit_Hi_Hats, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.drum_Kit.other.kick, audio_Se_Drum_Kit_Kick, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.drum_Kit.other.ride, audio_Se_Drum_Kit_Ride, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.drum_Kit.other.snare, audio_Se_Drum_Kit_Snare, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.drum_Kit.other.tom_Floor, audio_Se_Drum_Kit_Tom_Floor, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.drum_Kit.other.tom_Medium, audio_Se_Drum_Kit_Tom_Medium, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.drum_Kit.other.tom_Small, audio_Se_Drum_Kit_Tom_Small, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.a_3, audio_Se_Trumpet_A_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.a_4, audio_Se_Trumpet_A_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.a_5, audio_Se_Trumpet_A_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.b_3, audio_Se_Trumpet_B_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.b_4, audio_Se_Trumpet_B_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.b_5, audio_Se_Trumpet_B_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.c_2, audio_Se_Trumpet_C_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.c_3, audio_Se_Trumpet_C_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.c_4, audio_Se_Trumpet_C_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.c_5, audio_Se_Trumpet_C_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.d_2, audio_Se_Trumpet_D_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.d_3, audio_Se_Trumpet_D_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.d_4, audio_Se_Trumpet_D_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.e_2, audio_Se_Trumpet_E_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.e_3, audio_Se_Trumpet_E_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.e_4, audio_Se_Trumpet_E_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.f_2, audio_Se_Trumpet_F_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.f_3, audio_Se_Trumpet_F_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.f_4, audio_Se_Trumpet_F_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.g_2, audio_Se_Trumpet_G_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.g_3, audio_Se_Trumpet_G_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.self.g_4, audio_Se_Trumpet_G_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.a_3, audio_Se_Trumpet_A_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.a_4, audio_Se_Trumpet_A_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.a_5, audio_Se_Trumpet_A_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.b_3, audio_Se_Trumpet_B_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.b_4, audio_Se_Trumpet_B_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.b_5, audio_Se_Trumpet_B_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.c_2, audio_Se_Trumpet_C_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.c_3, audio_Se_Trumpet_C_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.c_4, audio_Se_Trumpet_C_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.c_5, audio_Se_Trumpet_C_5, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.d_2, audio_Se_Trumpet_D_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.d_3, audio_Se_Trumpet_D_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.d_4, audio_Se_Trumpet_D_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.e_2, audio_Se_Trumpet_E_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.e_3, audio_Se_Trumpet_E_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.e_4, audio_Se_Trumpet_E_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.f_2, audio_Se_Trumpet_F_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.f_3, audio_Se_Trumpet_F_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.f_4, audio_Se_Trumpet_F_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.g_2, audio_Se_Trumpet_G_2, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.g_3, audio_Se_Trumpet_G_3, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.trumpet.other.g_4, audio_Se_Trumpet_G_4, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.temple_Bell, audio_Se_Temple_Bell, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.temple_Block, audio_Se_Temple_Block, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.taiko.dong, audio_Se_Taiko_Dong, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.taiko.ka, audio_Se_Taiko_Ka, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			// The crocodile_Dentist entries take the trigger, umbrella-hit and glass-door clips,
			// so they sound the same as those ids while keeping separate players.
			Init__Audio__Set(_id.se.crocodile_Dentist.tooth, audio_Se_Trigger, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.crocodile_Dentist.close, audio_Se_Umberlla_Hit, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			Init__Audio__Set(_id.se.crocodile_Dentist.open, audio_Se_Door_Glass, _audios.standard.obj_Name, _audios.standard.init_Number, _type.se);
			// The noise entries are tagged _type.noise. Volume_Refresh therefore scales them by
			// the noise setting and not by the sound setting.
			Init__Audio__Set(_id.noise.field_Morning, audio_Noise_Field_Morning, _audios.standard.obj_Name, _audios.standard.init_Number, _type.noise);
			Init__Audio__Set(_id.noise.field_Night, audio_Noise_Field_Night, _audios.standard.obj_Name, _audios.standard.init_Number, _type.noise);
			Init__Audio__Set(_id.noise.city_Morning, audio_Noise_City_Morning, _audios.standard.obj_Name, _audios.standard.init_Number, _type.noise);
			Init__Audio__Set(_id.noise.city_Night, audio_Noise_City_Night, _audios.standard.obj_Name, _audios.standard.init_Number, _type.noise);
			// This is the last binding. Right after it, _audios is set to null, so the Standby and
			// Standard settings can only be read during this method.
			Init__Audio__Set(_id.noise.desert, audio_Noise_Desert, _audios.standard.obj_Name, _audios.standard.init_Number, _type.noise);

			// Remove.
			_audios = null;
		}
			/// <summary>
			/// Copies one set of binding data into the _audio slot at Id. Id must lie in 0 to
			/// _id.number - 1, or the array index throws.
			/// </summary>
			private void Init__Audio__Set(int Id, AudioClip Audio_Clip, string Name, int Init_Number, int Type)
			{
				// The clip reference is stored on the entry. Init__Instantiate and the on-demand
				// creation paths later assign it to every player's AudioSource.
				_audio[Id].audio_Clip = Audio_Clip;
				Set(ref _audio[Id].obj_Name, Name);
				Set(ref _audio[Id].init_Number, Init_Number);
				Set(ref _audio[Id].type, Type);
			}
		/// <summary>
		/// Binds a run of ids to clips by position. Ids[i] must have a matching Audio_Clips[i], so
		/// Audio_Clips must be at least as long as Ids.
		/// </summary>
		private void Init__Audio__Sets(int[] Ids, AudioClip[] Audio_Clips, string Name, int Init_Number, int Type)
		{
			for(int i = 0; i < Ids.Length; i++)
			{
				Init__Audio__Set(Ids[i], Audio_Clips[i], Name, Init_Number, Type);
			}
		}

		/// <summary>
		/// Sets the range of sound ids that Update__Recover cycles through: from the first se id to
		/// the last noise id. Bgm ids lie before this range, so their players are never trimmed.
		/// With the counting above, start is 2 (tap).
		/// </summary>
		private void Init__Recover()
		{
			Set(ref _recover.start, types[_type.se, _type.start]);
			Set(ref _recover.end, types[_type.noise, _type.end]);
			// Trimming begins at the first se id and moves forward from there, one id per frame.
			Set(ref _recover.id, _recover.start);
		}

		/// <summary>
		/// Creates the pre-created players for at most _init.instantiate_Number entries per call,
		/// starting at _init.progress. For example, with 250 entries the calls cover entries 0–99,
		/// then 100–199, then 200–249. The third call stops at the end and moves _init.step to 2.
		/// </summary>
		private void Init__Instantiate()
		{
			// Set Index.
			int index = _init.progress;

			// Check Number.
			int number = index + _init.instantiate_Number;

			// The upper bound can run past _audio.Length. The break below stops the loop before
			// any index past the end is read.
			for(int i = index; i < number; i++)
			{
				// Set and Check Duplication.
				for(int j = _audio[i].init_Number; j > 0; j--)
				{
					// Count Audios.
						_audio[i].audios.Add(new Audios());
						// The index of the entry just appended, so the assignment and the setup
						// below address the new slot.
						int count = _audio[i].audios.Count - 1;

					// Set Class.
						_audio[i].audios[count] = new Audios();

					// Instantiate.
						// Set and Save Audio _Object.
							_audio[i].audios[count].obj = Instantiate(prefab);
							// Each object is named after its entry's obj_Name, so in the hierarchy
							// every pre-created player shows as "Standby".
							_audio[i].audios[count].obj.name = _audio[i].obj_Name;
							// Pre-created players are parented under the instance's root. Players
							// created later use the static _root, which holds the same object.
							Parent(_audio[i].audios[count].obj, root);

						// Save Audio_Source.
							_audio[i].audios[count].audio_Source = _audio[i].audios[count].obj.GetComponent<AudioSource>();

						// Set Audio.
							_audio[i].audios[count].audio_Source.clip = _audio[i].audio_Clip;
				}

				// Increase Index.
					_init.progress++;

				// Complete.
					if(_init.progress >= _audio.Length)
					{
						// Leaves as soon as the last entry is done. Without it, a partial final
						// batch would index past the end of _audio.
						break;
					}
			}

			// Complete.
				if(_init.progress >= _audio.Length)
				{
					// Checked again outside the loop, because a batch can end exactly on the last
					// entry without reaching the break.
					_init.step++;
				}
		}

	// ***** Update. *****
	public static void _Update()
	{
		// Play Process.
		for(int sound = 0; sound < _audio.Length; sound++)
		{
			// Inside _Update. Only entries that already have players are walked, and every
			// player's state is advanced once per call. Time.deltaTime is the time step, so this
			// must run once per frame for the timers to track real time.
			if(_audio[sound].audios.Count > 0)
			{
				for(int audio = 0; audio < _audio[sound].audios.Count; audio++)
				{
					// Paused players are skipped completely. While paused, the source reports that
					// it is not playing, and the stop check below would otherwise clear
					// play.is_Active. That is the flag Resume_Sound relies on to decide what to
					// restart.
					if(!_audio[sound].audios[audio].is_Pause)
					{
						// Loop.
							if(_audio[sound].audios[audio].loop.is_Loop && Term_Timer(ref _audio[sound].audios[audio].loop.timer, _audio[sound].audios[audio].loop.time, true))
							{
								// Timed looping: when Term_Timer reports that loop.time has passed
								// on loop.timer, the clip restarts from its beginning with a
								// refreshed volume. This works whether or not the previous play
								// has finished.
								Play_Audio(sound, audio);
							}

						// Check Stop.
							if(_audio[sound].audios[audio].play.is_Active)
							{
								// Playing.
								if(_audio[sound].audios[audio].audio_Source.isPlaying)
								{
									// play.timer counts seconds since the last Play_Audio call. It
									// keeps running while AudioSource.loop keeps the clip going,
									// because isPlaying stays true.
									_audio[sound].audios[audio].play.timer += Time.deltaTime;
								}
								// Stop.
								else
								{
									// Once the clip ends, the player no longer counts as active.
									// That is what lets Play_Check_Idle reuse it and
									// Update__Recover remove it, provided it is not timer-looping.
									False(ref _audio[sound].audios[audio].play.is_Active);
								}
							}

						// Fade.
							if(_audio[sound].audios[audio].fade.is_Fade)
							{
								// Update Timer.
									_audio[sound].audios[audio].fade.timer += Time.deltaTime;

								// Fade.
									Volume_Set(sound, audio, _audio[sound].audios[audio].fade.anim.Evaluate(_audio[sound].audios[audio].fade.timer));
									// The curve only gives the base volume. Volume_Refresh then
									// applies the category setting, so a fade from 0 to 1 under a
									// half-strength setting ends at half of full volume.
									Volume_Refresh(sound, audio);

								// Complete.
									if(_audio[sound].audios[audio].fade.timer >= _audio[sound].audios[audio].fade.time)
									{
										// The fade ends once its timer reaches fade.time. The last
										// Evaluate call was at or past the final key of the curve,
										// so the volume is left at the end value.
										False(ref _audio[sound].audios[audio].fade.is_Fade);

										if(_audio[sound].audios[audio].fade.is_End_Stop)
										{
											// With is_End_Stop set, the player is fully stopped,
											// which clears loop, active, fade and pause flags and
											// sets the source volume to 0. A fade-out can
											// therefore end silent and free for reuse.
											Stop(sound, audio);
										}
									}
							}
					}
				}
			}
		}

		// Recover.
		Update__Recover();
	}
		/// <summary>
		/// Checks one sound id per frame. If its list holds more players than init_Number, one
		/// player that is neither active nor timer-looping is destroyed. Otherwise the id moves on.
		/// Because a removal returns before the id advances, an id with several surplus idle
		/// players loses one per frame until it is back to init_Number or has no idle players left.
		/// </summary>
		private static void Update__Recover()
		{
			// Only surplus players are trimmed. For a Standby entry with init_Number 1, its single
			// player is never removed, and extra players are removed only when it has two or more.
			if(_audio[_recover.id].audios.Count > _audio[_recover.id].init_Number)
			{
				for(int i = 0; i < _audio[_recover.id].audios.Count; i++)
				{
					// Looping players restarted by the timer are kept even between restarts, after
					// their clip has ended; only players neither active nor looping are removed.
					if(!_audio[_recover.id].audios[i].play.is_Active && !_audio[_recover.id].audios[i].loop.is_Loop)
					{
						// Destroying the GameObject takes its AudioSource with it, and removing
						// the list entry keeps indices aligned. Player indices above i shift down
						// by one, so any Audio_Id a caller has kept for this sound may now point
						// at a different player.
						Destroy(_audio[_recover.id].audios[i].obj);
						_audio[_recover.id].audios.RemoveAt(i);
						// Returns straight after one removal, so the loop never continues over a
						// list that has just shifted, and the same id is checked again next frame.
						return;
					}
				}
			}

			// Moves _recover.id to the next id in the start..end range through Add_Loop. The code
			// depends on this to wrap from the last noise id back to the first se id.
			Add_Loop(ref _recover.id, _recover.start, _recover.end, 1, 1);
		}

	/// <summary>
	/// Plays a sound on any free player of the id. The free player is reused, or a new one is
	/// created if none is idle. An out-of-range id does nothing. With Is_Loop, the AudioSource
	/// loops by itself, and the player stays active until Stop or Unloop.
	/// </summary>
	public static void Play(int Sound_Id, float Volume, bool Is_Loop = false)
	{
		if(Term_Sound_Id(Sound_Id))
		{
			// A starting value only. Play_Check_Idle overwrites it with the chosen or newly
			// created player index.
			int audio = 0;

			// Play Idle Audio.
			Play_Check_Idle(Sound_Id, ref audio);

			// Play.
			Play_(Sound_Id, audio, Volume, Is_Loop);
		}
	}
	/// <summary>
	/// Plays on a chosen player index. If Audio_Id is past the end, one new player is appended and
	/// used instead, at index Count - 1. For example, asking for player 5 when 2 exist creates and
	/// plays player 2.
	/// </summary>
	public static void Play(int Sound_Id, int Audio_Id, float Volume, bool Is_Loop = false)
	{
		if(Term_Sound_Id(Sound_Id))
		{
			// Play Assign Audio.
			Play_Check_Exist(Sound_Id, ref Audio_Id);

			// Play.
			Play_(Sound_Id, Audio_Id, Volume, Is_Loop);
		}
	}
		/// <summary>
		/// Shared tail of both Play overloads: it stores the base volume, restarts the clip, then
		/// sets the source's own loop flag.
		/// </summary>
		private static void Play_(int Sound_Id, int Audio_Id, float Volume, bool Is_Loop = false)
		{
			if(Term_Sound_Audio_Id(Sound_Id, Audio_Id))
			{
				// Set Sound Volume.
				Volume_Set(Sound_Id, Audio_Id, Volume);

				// Play.
				Play_Audio(Sound_Id, Audio_Id);

				// Check Loop.
				if(Is_Loop)
				{
					// AudioSource.loop is set after Play_Audio has started the clip, so it applies
					// to the current playback. It is set on every call, so a reused player never
					// keeps the loop flag from earlier use.
					_audio[Sound_Id].audios[Audio_Id].audio_Source.loop = true;
				}
				else
				{
					_audio[Sound_Id].audios[Audio_Id].audio_Source.loop = false;
				}

				// Cancel Fade.
				False(ref _audio[Sound_Id].audios[Audio_Id].fade.is_Fade);
			}
		}

		/// <summary>
		/// Plays a sound on a free or new player and restarts it every Loop_Time seconds through
		/// _Update, rather than through AudioSource.loop. The source's loop flag is left as it was.
		/// Setting loop.is_Loop keeps this player out of Play_Check_Idle's reuse and out of
		/// Update__Recover's trimming until Stop clears it.
		/// </summary>
		public static void Play_Loop(int Sound_Id, float Volume, float Loop_Time)
		{
			if(Term_Sound_Id(Sound_Id))
			{
				// A starting value only. Play_Check_Idle replaces it with the player actually
				// used.
				int audio = 0;

				// Play Idle Audio.
				Play_Check_Idle(Sound_Id, ref audio);

				// Set Sound Volume.
				Volume_Set(Sound_Id, audio, Volume);

				// Play.
				Play_Audio(Sound_Id, audio);

				// Is Loop True.
				True(ref _audio[Sound_Id].audios[audio].loop.is_Loop);

				// Zero Loop Timer.
				Zero(ref _audio[Sound_Id].audios[audio].loop.timer);

				// Set Loop Time.
				Set(ref _audio[Sound_Id].audios[audio].loop.time, Loop_Time);

				// Cancel Fade.
				False(ref _audio[Sound_Id].audios[audio].fade.is_Fade);
			}
		}
		/// <summary>
		/// Same timed looping as the other Play_Loop, but on a chosen player index. An index past
		/// the end appends one new player at Count - 1, as in the matching Play overload.
		/// </summary>
		public static void Play_Loop(int Sound_Id, int Audio_Id, float Volume, float Loop_Time)
		{
			if(Term_Sound_Id(Sound_Id))
			{
				// Play Assign Audio.
				Play_Check_Exist(Sound_Id, ref Audio_Id);

				// Set Sound Volume.
				Volume_Set(Sound_Id, Audio_Id, Volume);

				// Play.
				Play_Audio(Sound_Id, Audio_Id);

				// Is Loop True.
				True(ref _audio[Sound_Id].audios[Audio_Id].loop.is_Loop);

				// Zero Loop Timer.
				Set(ref _audio[Sound_Id].audios[Audio_Id].loop.timer, 0f);

				// Set Loop Time.
				Set(ref _audio[Sound_Id].audios[Audio_Id].loop.time, Loop_Time);

				// Cancel Fade.
				False(ref _audio[Sound_Id].audios[Audio_Id].fade.is_Fade);
			}
		}

		/// <summary>
		/// Finds a free player for a sound, or creates one. A player counts as free when it is
		/// neither timer-looping nor active. The scan does not stop at the first match, so the free
		/// player with the highest index wins. For example, if players 0 and 2 are free, 2 is
		/// chosen.
		/// </summary>
		private static void Play_Check_Idle(int Sound_Id, ref int Audio_Id)
		{
			if(Term_Sound_Id(Sound_Id))
			{
				bool exist = false;

				// Check Idle.
				if(_audio[Sound_Id].audios.Count > 0)
				{
					for(int i = 0; i < _audio[Sound_Id].audios.Count; i++)
					{
						// A player started with Play and left to finish becomes free again once
						// _Update sees its clip has ended. A paused player keeps is_Active set and
						// is therefore never taken.
						if(!_audio[Sound_Id].audios[i].loop.is_Loop && !_audio[Sound_Id].audios[i].play.is_Active)
						{
							True(ref exist);
							Set(ref Audio_Id, i);
						}
					}
				}

				// Not Exist.
				if(!exist)
				{
					// Count Audios.
						_audio[Sound_Id].audios.Add(new Audios());
						// Last turns the new count into the index of the element just appended,
						// matching the Count - 1 used in Init__Instantiate.
						Audio_Id = Last(_audio[Sound_Id].audios.Count);

					// Set Class.
						_audio[Sound_Id].audios[Audio_Id] = new Audios();

					// Instantiate.
						// Set and Save Audio _Object.
							_audio[Sound_Id].audios[Audio_Id].obj = Instantiate(_prefab);
							// Players made here are named after the entry's obj_Name, so a
							// Standard entry's players appear as "Standard" under _root.
							_audio[Sound_Id].audios[Audio_Id].obj.name = _audio[Sound_Id].obj_Name;
							Parent(_audio[Sound_Id].audios[Audio_Id].obj, _root);

						// Save Audio_Source.
							_audio[Sound_Id].audios[Audio_Id].audio_Source = _audio[Sound_Id].audios[Audio_Id].obj.GetComponent<AudioSource>();

						// Set Audio. (init_Number를 사용하지 않는 인스턴스는 Audio만 Component에 추가하여 Play 처리한다.)
							_audio[Sound_Id].audios[Audio_Id].audio_Source.clip = _audio[Sound_Id].audio_Clip;
				}
			}
		}
		/// <summary>
		/// Makes sure Audio_Id refers to a player. If it is past the end, exactly one player is
		/// appended and Audio_Id is rewritten to its index. An index within range is left as it is,
		/// even if that player is busy.
		/// </summary>
		private static void Play_Check_Exist(int Sound_Id, ref int Audio_Id)
		{
			if(Term_Sound_Id(Sound_Id))
			{
				// Only one player is ever added here. For example, Audio_Id 7 on a list of 3
				// becomes 3, not 7.
				if(Audio_Id >= _audio[Sound_Id].audios.Count)
				{
					// Count Audios.
						_audio[Sound_Id].audios.Add(new Audios());
						Audio_Id = Last(_audio[Sound_Id].audios.Count);

					// Set Class.
						_audio[Sound_Id].audios[Audio_Id] = new Audios();

					// Instantiate.
						// Set and Save Audio _Object.
							_audio[Sound_Id].audios[Audio_Id].obj = Instantiate(_prefab);
							_audio[Sound_Id].audios[Audio_Id].obj.name = _audio[Sound_Id].obj_Name;
							Parent(_audio[Sound_Id].audios[Audio_Id].obj, _root);

						// Save Audio_Source.
							_audio[Sound_Id].audios[Audio_Id].audio_Source = _audio[Sound_Id].audios[Audio_Id].obj.GetComponent<AudioSource>();

						// Set Audio. (init_Number를 사용하지 않는 인스턴스는 Audio만 Component에 추가하여 Play 처리한다.)
							_audio[Sound_Id].audios[Audio_Id].audio_Source.clip = _audio[Sound_Id].audio_Clip;
				}
			}
		}

		/// <summary>
		/// Restarts one player from the beginning. It applies the current category volume and marks
		/// the player active with play.timer at 0. Invalid ids do nothing. _Update calls this for
		/// timed loops, so it must stay free of any checks for idle players.
		/// </summary>
		public static void Play_Audio(int Sound_Id, int Audio_Id)
		{
			if(Term_Sound_Audio_Id(Sound_Id, Audio_Id))
			{
				// Set Volume.
				Volume_Refresh(Sound_Id, Audio_Id);

				// Time.
				True(ref _audio[Sound_Id].audios[Audio_Id].play.is_Active);
				// play.timer restarts at 0, so it always measures time from the most recent start.
				Set(ref _audio[Sound_Id].audios[Audio_Id].play.timer, 0f);

				// Play.
				_audio[Sound_Id].audios[Audio_Id].audio_Source.Stop();
				// Calling Stop before Play forces a restart from the beginning, even when the
				// source was already playing.
				_audio[Sound_Id].audios[Audio_Id].audio_Source.Play();
			}
		}
		/// <summary>
		/// Starts a looping player at base volume 0, then fades from that stored 0 up to Volume_End
		/// over Anim_Time. The fade has no stop at the end, so the sound keeps looping at
		/// Volume_End.
		/// </summary>
		public static void Play__Audio__Fade_In__Loop(int Sound_Id, int Audio_Id, float Anim_Time, float Volume_End)
		{
			Play(Sound_Id, Audio_Id, 0f, true);
			Fade__Volume_Current(Sound_Id, Audio_Id, Anim_Time, Volume_End);
		}

		/// <summary>
		/// Stops every player of every sound but destroys none. Surplus players are left for
		/// Update__Recover to remove over the following frames.
		/// </summary>
		public static void Clear()
		{
			for(int sound = 0; sound < _audio.Length; sound++)
			{
				if(_audio[sound].audios.Count > 0)
				{
					for(int audio = 0; audio < _audio[sound].audios.Count; audio++)
					{
						Stop(sound, audio);
					}
				}
			}
		}

		/// <summary>
		/// Stops all players of one sound.
		/// </summary>
		public static void Stop(int Sound_Id)
		{
			// Checks index 0 to confirm the id is valid and at least one player exists. A sound
			// with no players does nothing.
			if(Term_Sound_Audio_Id(Sound_Id, 0))
			{
				for(int i = 0; i < _audio[Sound_Id].audios.Count; i++)
				{
					Stop(Sound_Id, i);
				}
			}
		}
		/// <summary>
		/// Returns one player to a clean idle state: timed loop, active, fade and pause flags are
		/// all cleared. The stored base volume is kept, but the source volume is forced to 0, so a
		/// later Play_Audio must call Volume_Refresh to be audible again.
		/// </summary>
		public static void Stop(int Sound_Id, int Audio_Id)
		{
			if(Term_Sound_Audio_Id(Sound_Id, Audio_Id))
			{
				False(ref _audio[Sound_Id].audios[Audio_Id].loop.is_Loop);
				False(ref _audio[Sound_Id].audios[Audio_Id].play.is_Active);
				False(ref _audio[Sound_Id].audios[Audio_Id].fade.is_Fade);
				False(ref _audio[Sound_Id].audios[Audio_Id].is_Pause);
				_audio[Sound_Id].audios[Audio_Id].audio_Source.Stop();
				// Only the AudioSource volume goes to 0; the player's stored volume is unchanged.
				// Fade__Volume_Current would therefore start from the stored value, not from 0.
				_audio[Sound_Id].audios[Audio_Id].audio_Source.volume = 0f;
			}
		}

		/// <summary>
		/// Stores the base volume only. Nothing is audible until Volume_Refresh or Play_Audio
		/// copies it, scaled, onto the source.
		/// </summary>
		public static void Volume_Set(int Sound_Id, int Audio_Id, float Volume)
		{
			if(Term_Sound_Audio_Id(Sound_Id, Audio_Id))
			{
				Set(ref _audio[Sound_Id].audios[Audio_Id].volume, Volume);
			}
		}
		/// <summary>
		/// Writes the base volume times the setting for the entry's category onto the source. For
		/// example, a base of 0.5 with MyExtension.Vol returning 0.8 gives 0.4. An entry whose type
		/// matches none of the three categories ends with volume 0.
		/// </summary>
		public static void Volume_Refresh(int Sound_Id, int Audio_Id)
		{
			if(Term_Sound_Audio_Id(Sound_Id, Audio_Id))
			{
				float volume = 0f;

				// The category comes from the entry's type field, set in Init__Audio, not from the
				// id ranges in types.
				if(_audio[Sound_Id].type == _type.bgm)
				{
					Set(ref volume, _audio[Sound_Id].audios[Audio_Id].volume * MyExtension.Vol(Global.setting.sound.volume.music));
				}
				else if(_audio[Sound_Id].type == _type.se)
				{
					Set(ref volume, _audio[Sound_Id].audios[Audio_Id].volume * MyExtension.Vol(Global.setting.sound.volume.sound));
				}
				else if(_audio[Sound_Id].type == _type.noise)
				{
					Set(ref volume, _audio[Sound_Id].audios[Audio_Id].volume * MyExtension.Vol(Global.setting.sound.volume.noise));
				}

				// Assigned on every call, including the zero case, so a player of unknown category
				// is silent rather than keeping an old volume.
				_audio[Sound_Id].audios[Audio_Id].audio_Source.volume = volume;
			}
		}

		/// <summary>
		/// Starts the same fade on every player of a sound. A sound with no players does nothing.
		/// </summary>
		public static void Fade(int Sound_Id, float Anim_Time, float Volume_Start, float Volume_End, bool Is_End_Stop = false)
		{
			if(Term_Sound_Audio_Id(Sound_Id, 0))
			{
				for(int i = 0; i < _audio[Sound_Id].audios.Count; i++)
				{
					Fade(Sound_Id, i, Anim_Time, Volume_Start, Volume_End, Is_End_Stop);
				}
			}
		}
		/// <summary>
		/// Sets up a linear volume fade that _Update advances each frame. Starting a new fade
		/// replaces any fade already running on this player, because the timer, length and curve
		/// are all overwritten.
		/// </summary>
		public static void Fade(int Sound_Id, int Audio_Id, float Anim_Time, float Volume_Start, float Volume_End, bool Is_End_Stop = false)
		{
			if(Term_Sound_Audio_Id(Sound_Id, Audio_Id))
			{
				// Set.
				_audio[Sound_Id].audios[Audio_Id].fade.timer = 0f;
				_audio[Sound_Id].audios[Audio_Id].fade.time = Anim_Time;
				// Linear keys at (0, start) and (Anim_Time, end). For example, a fade from 0 to 1
				// over 2 seconds gives 0.25 at 0.5 s and 0.5 at 1 s, and _Update ends it once the
				// timer reaches 2.
				_audio[Sound_Id].audios[Audio_Id].fade.anim = AnimationCurve.Linear(0f, Volume_Start, Anim_Time, Volume_End);
				True(ref _audio[Sound_Id].audios[Audio_Id].fade.is_Fade);
				// Written on every call, so a fade without an end stop cancels an end stop left
				// over from an earlier fade.
				Active(ref _audio[Sound_Id].audios[Audio_Id].fade.is_End_Stop, Is_End_Stop);
			}
		}
		/// <summary>
		/// Fades from the player's stored base volume, so the fade continues smoothly from wherever
		/// the last Volume_Set or fade left it.
		/// </summary>
		public static void Fade__Volume_Current(int Sound_Id, int Audio_Id, float Anim_Time, float Volume_End, bool Is_End_Stop = false)
		{
			if(Term_Sound_Audio_Id(Sound_Id, Audio_Id))
			{
				Fade(Sound_Id, Audio_Id, Anim_Time, _audio[Sound_Id].audios[Audio_Id].volume, Volume_End, Is_End_Stop);
			}
		}

		/// <summary>
		/// Clears AudioSource.loop on every player of a sound, so each one plays to the end of its
		/// clip. _Update then clears play.is_Active. Timed loops started by Play_Loop use
		/// loop.is_Loop, which is untouched here, and keep restarting.
		/// </summary>
		public static void Unloop(int Sound_Id)
		{
			if(Term_Sound_Audio_Id(Sound_Id, 0))
			{
				for(int i = 0; i < _audio[Sound_Id].audios.Count; i++)
				{
					_audio[Sound_Id].audios[i].audio_Source.loop = false;
				}
			}
		}

		/// <summary>
		/// Pauses every existing player. While the pause flag is set, _Update skips these players,
		/// so their timers and fades stop along with the audio.
		/// </summary>
		public static void Pause_Sound()
		{
			for(int sound = 0; sound < _audio.Length; sound++)
			{
				if(_audio[sound].audios.Count > 0)
				{
					for(int audio = 0; audio < _audio[sound].audios.Count; audio++)
					{
						Pause(sound, audio);
					}
				}
			}
		}
		/// <summary>
		/// No range check here: an id outside _audio or an index outside the player list throws
		/// instead of being ignored.
		/// </summary>
		public static void Pause(int Sound_Id, int Audio_Id)
		{
			True(ref _audio[Sound_Id].audios[Audio_Id].is_Pause);
			_audio[Sound_Id].audios[Audio_Id].audio_Source.Pause();
		}

		/// <summary>
		/// Clears pause on every player and calls Play on each active source.
		/// </summary>
		public static void Resume_Sound()
		{
			// Every player gets its pause flag cleared, but only players still marked active are
			// played. Players that had finished, or were stopped while paused, stay silent.
			for(int sound = 0; sound < _audio.Length; sound++)
			{
				if(_audio[sound].audios.Count > 0)
				{
					for(int audio = 0; audio < _audio[sound].audios.Count; audio++)
					{
						False(ref _audio[sound].audios[audio].is_Pause);
						if(_audio[sound].audios[audio].play.is_Active)
						{
							_audio[sound].audios[audio].audio_Source.Play();
						}
					}
				}
			}
		}
		/// <summary>
		/// Clears the pause flag and calls Play without checking the ids or play.is_Active. Invalid
		/// ids throw, and a player that was never active also starts playing.
		/// </summary>
		public static void Resume(int Sound_Id, int Audio_Id)
		{
			False(ref _audio[Sound_Id].audios[Audio_Id].is_Pause);
			_audio[Sound_Id].audios[Audio_Id].audio_Source.Play();
		}

	/// <summary>
	/// Reapplies the music setting to every bgm player. Setting_Refresh_Sound and
	/// Setting_Refresh_Noise do the same for their categories and must be called after the matching
	/// setting changes, because the settings are otherwise read only at Play_Audio or
	/// Volume_Refresh time.
	/// </summary>
	public static void Setting_Refresh_Music()
	{
		Setting_Volume_Refresh(_type.bgm, Global.setting.sound.volume.music);
	}
	public static void Setting_Refresh_Sound()
	{
		Setting_Volume_Refresh(_type.se, Global.setting.sound.volume.sound);
	}
	public static void Setting_Refresh_Noise()
	{
		Setting_Volume_Refresh(_type.noise, Global.setting.sound.volume.noise);
	}
		/// <summary>
		/// Rescales every player in the id range recorded for Type. It uses the Volume argument
		/// instead of rereading the setting, and it walks the category's range in types rather than
		/// each entry's type field.
		/// </summary>
		private static void Setting_Volume_Refresh(int Type, int Volume)
		{
			int start = types[Type, _type.start];
			int end = types[Type, _type.end];
			// The end stored in types is the last id itself, so the loop runs to end + 1. For bgm
			// under the counting above, that covers ids 0 and 1.
			for(int i = start; i < end + 1; i++)
			{
				if(_audio[i].audios.Count > 0)
				{
					for(int j = 0; j < _audio[i].audios.Count; j++)
					{
						// The same base-volume times MyExtension.Vol product that Volume_Refresh
						// computes, so it can replace a volume that an active fade last wrote.
						_audio[i].audios[j].audio_Source.volume = _audio[i].audios[j].volume * MyExtension.Vol(Volume);
					}
				}
			}
		}

	/// <summary>
	/// The sound id is checked first, and &amp;&amp; skips the player check for a bad id.
	/// Term_Audio_Id therefore never indexes _audio out of range.
	/// </summary>
	public static bool Term_Sound_Audio_Id(int Sound_Id, int Audio_Id)
	{
		if(Term_Sound_Id(Sound_Id) && Term_Audio_Id(Sound_Id, Audio_Id))
		{
			return true;
		}
		return false;
	}
		/// <summary>
		/// Valid when Sound_Id lies from 0 to _audio.Length - 1 by MyExtension.Inside_Equal.
		/// Calling it before Init__Audio has built _audio throws, because _audio is still null.
		/// </summary>
		private static bool Term_Sound_Id(int Sound_Id)
		{
			if(MyExtension.Inside_Equal(Sound_Id, 0, _audio.Length - 1))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Only the upper bound is checked, so a negative Audio_Id passes here and throws later on
		/// the list indexer.
		/// </summary>
		private static bool Term_Audio_Id(int Sound_Id, int Audio_Id)
		{
			if(_audio[Sound_Id].audios.Count > Audio_Id)
			{
				return true;
			}
			return false;
		}





	// ***** Classe. *****

	public class _Init
	{
		/// <summary>
		/// 0: build tables, 1: instantiate in batches, 2: hand back to the outer sequencer. Only
		/// Init moves it forward.
		/// </summary>
		public int step;
		/// <summary>
		/// Index of the next _audio entry to instantiate. It also counts how many entries are done,
		/// and reaching _audio.Length ends step 1.
		/// </summary>
		public int progress;

		// Instantiate. : 인스턴스화 실행 횟수
		public readonly int instantiate_Number = 100;
	}

	/// <summary>
	/// Holds the id given to each sound by Init__Id. Callers pass these values as Sound_Id, and
	/// they index _audio directly. The nested classes only group related ids and hold no logic.
	/// </summary>
	public class _Id
	{
		/// <summary>
		/// Total count of sound ids, one more than the last noise id. It sizes _audio.
		/// </summary>
		public int number;
		public Bgm bgm = new Bgm();
		public Se se = new Se();
		public Noise noise = new Noise();

		public class Bgm
		{
			public int title;
			public int gameplay;
		}

		public class Se
		{
			public int tap;
			public int save;
			public int shop;
			public int increase;
			public int invite;
			public int take_Photo;
			public int film;
			public int notification;
			public int tile_Add;
			public int tile_Remove;
			public int tile_Break;
			public int rain_Small;
			public int rain_Large;
			public int thunder;
			public int river;
			public Footstep footstep = new Footstep();
			public int pick;
			public int fart;
			public int brake;
			public int jump;
			public int fly;
			public int heavy;
			/// <summary>
			/// Allocated in Init__Id from the length of audio_Se_Clappings. It is null until then,
			/// unlike the other id fields, which default to 0.
			/// </summary>
			public int[] clappings;
			public int eat;
			public int kiss;
			public Slap slap = new Slap();
			public int rock_Paper_Scissors;
			public int _throw;
			public int sit;
			public int defecate;
			public Piss piss = new Piss();
			public int tourist_Train;
			public int water_In;
			public int water_Out;
			public int water_Inside;
			public int water_Ripple_1;
			public int water_Ripple_2;
			public int lava_In;
			public int lava_Inside;
			public int drink;
			public int clink;
			public int sneeze;
			public int broom_Sweep;
			public Umberlla umberlla = new Umberlla();
			public Watering watering = new Watering();
			public Whistle whistle = new Whistle();
			public int light_Saber_Swing;
			public int light_Saber_Hit;
			public int laser;
			public int inhale;
			public int bubble;
			public int bubble_Pop;
			public int fire_Ignite;
			public int fire_Burn;
			public int door_Bell;
			public int door_Wood;
			public int door_Glass;
			public int door_Iron;
			public int window;
			public int knock_Wood;
			public int clock_Pendulum;
			public int tissue_Get;
			public int tissue_Brush;
			public int button_Switch;
			public int switch_Electronic;
			public int fan;
			public int cooker;
			public int cooker_Switch;
			public int microwave;
			public int microwave_Ding;
			public int flush_Toilet;
			public int exhaust_Fan;
			public int washer;
			public int inertia_Ball;
			public int swing;
			public int gacha;
			public int trigger;
			public int explosion;
			public int gear;
			public int flappy_Disk;
			public int treasure_Box;
			public int ball;
			public int gacha_Ball;
			public Bicycle bicycle = new Bicycle();
			public Motorcycle motorcycle = new Motorcycle();
			public Car car = new Car();
			public int hen;
			public Duck duck = new Duck();
			public Bird bird = new Bird();
			public Horse horse = new Horse();
			public int river_Move;
			public int shell_Impact;
			public int text;
			public int success;
			public int guide_Move;
			public int guide_Action;
			public int guide_Shake;
			public Piano piano = new Piano();
			public Vibraphone vibraphone = new Vibraphone();
			public Drum_Kit drum_Kit = new Drum_Kit();
			public Trumpet trumpet = new Trumpet();
			public int temple_Bell;
			public int temple_Block;
			public Taiko taiko = new Taiko();
			public Crocodile_Dentist crocodile_Dentist = new Crocodile_Dentist();

			public class Footstep
			{
				public Grass grass = new Grass();
				public Leaf leaf = new Leaf();
				public Stone stone = new Stone();
				public Beach beach = new Beach();
				public Sand sand = new Sand();
				public Snow snow = new Snow();
				public Plank plank = new Plank();
				public Iron iron = new Iron();
				public Children children = new Children();
				public Leather leather = new Leather();
				public Slipper slipper = new Slipper();
				public Geta geta = new Geta();

				public class Grass
				{
					public int _1;
					public int _2;
				}
				public class Leaf
				{
					public int _1;
					public int _2;
				}
				public class Stone
				{
					public int _1;
					public int _2;
				}
				public class Beach
				{
					public int _1;
					public int _2;
				}
				public class Sand
				{
					public int _1;
					public int _2;
				}
				public class Snow
				{
					public int _1;
					public int _2;
				}
				public class Plank
				{
					public int _1;
					public int _2;
				}
				public class Iron
				{
					public int _1;
					public int _2;
				}
				public class Children
				{
					public int _1;
					public int _2;
				}
				public class Leather
				{
					public Linoleum linoleum = new Linoleum();
					public Pave pave = new Pave();
					public Underground underground = new Underground();

					public class Linoleum
					{
						public int _1;
						public int _2;
					}
					public class Pave
					{
						public int _1;
						public int _2;
					}
					public class Underground
					{
						public int _1;
						public int _2;
					}
				}
				public class Slipper
				{
					public int _1;
					public int _2;
				}
				public class Geta
				{
					public int _1;
					public int _2;
				}
			}
			public class Slap
			{
				public int brandish;
				public int hit;
			}
			public class Piss
			{
				public int self;
				public int other;
			}
			public class Umberlla
			{
				public int open;
				public int close;
				public int air_Float;
				public int swing;
				public int hit;
				public int rain;
				public Paper paper = new Paper();

				public class Paper
				{
					public int open;
					public int close;
				}
			}
			public class Watering
			{
				public int self;
				public int other;
			}
			public class Whistle
			{
				public int self;
				public int other;
			}
			public class Bicycle
			{
				public int wheel;
				public int brake;
				public int bell;
				public Pedal pedal = new Pedal();

				public class Pedal
				{
					public int start;
					public int end;
				}
			}
			public class Motorcycle
			{
				public int start;
				public int end;
				public int idle;
				public int normal;
				public int turbo;
			}
			public class Car
			{
				public int start;
				public int end;
				public int idle;
				public int normal;
				public int turbo;
				public Horn horn = new Horn();

				public class Horn
				{
					public int self;
					public int other;
				}
			}
			public class Duck
			{
				public int a;
				public int b;
				public int c;
			}
			public class Bird
			{
				public int a;
				public int b;
				public int c;
				public int d;
			}
			public class Horse
			{
				public int roar;
				public int stamp;
				public Trot trot = new Trot();
				public Gallop gallop = new Gallop();
				public Sound sound = new Sound();
				public Leg leg = new Leg();

				public class Trot
				{
					public int _1;
					public int _2;
				}
				public class Gallop
				{
					public int _1;
					public int _2;
				}
				public class Sound
				{
					public int _1;
					public int _2;
					public int _3;
				}
				public class Leg
				{
					public Grass grass = new Grass();
					public Leaf leaf = new Leaf();
					public Stone stone = new Stone();
					public Beach beach = new Beach();
					public Sand sand = new Sand();
					public Snow snow = new Snow();
					public Iron iron = new Iron();

					public class Grass
					{
						public int _1;
						public int _2;
					}
					public class Leaf
					{
						public int _1;
						public int _2;
					}
					public class Stone
					{
						public int _1;
						public int _2;
					}
					public class Beach
					{
						public int _1;
						public int _2;
					}
					public class Sand
					{
						public int _1;
						public int _2;
					}
					public class Snow
					{
						public int _1;
						public int _2;
					}
					public class Iron
					{
						public int _1;
						public int _2;
					}
				}
			}
			public class Piano
			{
				public Self self = new Self();
				public Other other = new Other();

				public class Self
				{
					public int a_3;
					public int a_3_Sharp;
					public int a_4;
					public int a_4_Sharp;
					public int a_5;
					public int a_5_Sharp;
					public int b_3;
					public int b_4;
					public int b_5;
					public int c_3;
					public int c_3_Sharp;
					public int c_4;
					public int c_4_Sharp;
					public int c_5;
					public int c_5_Sharp;
					public int c_6;
					public int d_3;
					public int d_3_Sharp;
					public int d_4;
					public int d_4_Sharp;
					public int d_5;
					public int d_5_Sharp;
					public int e_3;
					public int e_4;
					public int e_5;
					public int f_3;
					public int f_3_Sharp;
					public int f_4;
					public int f_4_Sharp;
					public int f_5;
					public int f_5_Sharp;
					public int g_3;
					public int g_3_Sharp;
					public int g_4;
					public int g_4_Sharp;
					public int g_5;
					public int g_5_Sharp;
				}
				public class Other
				{
					public int a_3;
					public int a_3_Sharp;
					public int a_4;
					public int a_4_Sharp;
					public int a_5;
					public int a_5_Sharp;
					public int b_3;
					public int b_4;
					public int b_5;
					public int c_3;
					public int c_3_Sharp;
					public int c_4;
					public int c_4_Sharp;
					public int c_5;
					public int c_5_Sharp;
					public int c_6;
					public int d_3;
					public int d_3_Sharp;
					public int d_4;
					public int d_4_Sharp;
					public int d_5;
					public int d_5_Sharp;
					public int e_3;
					public int e_4;
					public int e_5;
					public int f_3;
					public int f_3_Sharp;
					public int f_4;
					public int f_4_Sharp;
					public int f_5;
					public int f_5_Sharp;
					public int g_3;
					public int g_3_Sharp;
					public int g_4;
					public int g_4_Sharp;
					public int g_5;
					public int g_5_Sharp;
				}
			}
			public class Vibraphone
			{
				public Self self = new Self();
				public Other other = new Other();

				public class Self
				{
					public int a_2;
					public int a_3;
					public int a_4;
					public int b_2;
					public int b_3;
					public int b_4;
					public int c_2;
					public int c_3;
					public int c_4;
					public int c_5;
					public int d_2;
					public int d_3;
					public int d_4;
					public int e_2;
					public int e_3;
					public int e_4;
					public int f_2;
					public int f_3;
					public int f_4;
					public int g_2;
					public int g_3;
					public int g_4;
				}
				public class Other
				{
					public int a_2;
					public int a_3;
					public int a_4;
					public int b_2;
					public int b_3;
					public int b_4;
					public int c_2;
					public int c_3;
					public int c_4;
					public int c_5;
					public int d_2;
					public int d_3;
					public int d_4;
					public int e_2;
					public int e_3;
					public int e_4;
					public int f_2;
					public int f_3;
					public int f_4;
					public int g_2;
					public int g_3;
					public int g_4;
				}
			}
			public class Drum_Kit
			{
				public Self self = new Self();
				public Other other = new Other();

				public class Self
				{
					public int crash;
					public int hi_Hats;
					public int kick;
					public int ride;
					public int snare;
					public int tom_Floor;
					public int tom_Medium;
					public int tom_Small;
				}
				public class Other
				{
					public int crash;
					public int hi_Hats;
					public int kick;
					public int ride;
					public int snare;
					public int tom_Floor;
					public int tom_Medium;
					public int tom_Small;
				}
			}
			public class Trumpet
			{
				public Self self = new Self();
				public Other other = new Other();

				public class Self
				{
					public int a_3;
					public int a_4;
					public int a_5;
					public int b_3;
					public int b_4;
					public int b_5;
					public int c_2;
					public int c_3;
					public int c_4;
					public int c_5;
					public int d_2;
					public int d_3;
					public int d_4;
					public int e_2;
					public int e_3;
					public int e_4;
					public int f_2;
					public int f_3;
					public int f_4;
					public int g_2;
					public int g_3;
					public int g_4;
				}
				public class Other
				{
					public int a_3;
					public int a_4;
					public int a_5;
					public int b_3;
					public int b_4;
					public int b_5;
					public int c_2;
					public int c_3;
					public int c_4;
					public int c_5;
					public int d_2;
					public int d_3;
					public int d_4;
					public int e_2;
					public int e_3;
					public int e_4;
					public int f_2;
					public int f_3;
					public int f_4;
					public int g_2;
					public int g_3;
					public int g_4;
				}
			}
			public class Taiko
			{
				public int dong;
				public int ka;
			}
			public class Crocodile_Dentist
			{
				public int tooth;
				public int close;
				public int open;
			}
		}
		public class Noise
		{
			public int field_Morning;
			public int field_Night;
			public int city_Morning;
			public int city_Night;
			public int desert;
		}
	}
	public static _Id _id = new _Id();

	/// <summary>
	/// Holds the category numbers, which are the row indices of types and the values stored in
	/// _Audio.type, plus the two column indices of types.
	/// </summary>
	public class _Type
	{
		public int bgm;
		public int se;
		public int noise;
		public int number;

		// 타입별 범위
		public int start;
		/// <summary>
		/// With start = 0 and end = 1, types[row, _type.start] and types[row, _type.end] give a
		/// category's first and last id, both inclusive.
		/// </summary>
		public int end;
	}
	public static _Type _type = new _Type();
	/// <summary>
	/// Category-by-range table: types[category, 0 or 1] holds the first or last sound id of that
	/// category. It is allocated in Init__Type and filled in Init__Id.
	/// </summary>
	private static int[,] types;

	/// <summary>
	/// One entry per sound id. It holds the clip shared by all its players, the object name and
	/// count of pre-created players from its Standby or Standard binding, and its category.
	/// </summary>
	public class _Audio
	{
		public AudioClip audio_Clip;
		public string obj_Name;

		/// <summary>
		/// Players created during initialization and the floor that Update__Recover trims back to.
		/// Standby gives 1, Standard gives 0.
		/// </summary>
		public int init_Number;
		/// <summary>
		/// Category number from _type. Volume_Refresh uses it to pick which volume setting scales
		/// this entry.
		/// </summary>
		public int type;

		/// <summary>
		/// The list grows when every player is busy and shrinks through Update__Recover. Player
		/// indices can therefore shift after a removal.
		/// </summary>
		public List<Audios> audios = new List<Audios>();
	}
	/// <summary>
	/// Indexed by sound id. It is null until the first Init call, and every static method assumes
	/// it has been built.
	/// </summary>
	public static _Audio[] _audio;
		/// <summary>
		/// One instantiated player: its GameObject and AudioSource plus the state that _Update
		/// reads each frame. The timed loop, the activity tracking and the fade each have their own
		/// nested state.
		/// </summary>
		public class Audios
		{
			public GameObject obj;
			public AudioSource audio_Source;
			
			/// <summary>
			/// Base volume before the category setting is applied. It is written by Volume_Set and
			/// by fade frames, and multiplied by the setting whenever the source volume is
			/// refreshed.
			/// </summary>
			public float volume;
			/// <summary>
			/// Set by Pause and cleared by Resume, Resume_Sound and Stop. While it is set, _Update
			/// leaves the player alone.
			/// </summary>
			public bool is_Pause;

			public Loop loop = new Loop();
			public Play play = new Play();
			public Fade fade = new Fade();

			public class Loop
			{
				/// <summary>
				/// True while a Play_Loop restart timer is running. Time is the restart period in
				/// seconds and timer is the elapsed time that Term_Timer checks. Such a player is
				/// never picked as free or trimmed until Stop clears the flag.
				/// </summary>
				public bool is_Loop;
				public float timer;
				public float time;
			}
			public class Play
			{
				/// <summary>
				/// Set by Play_Audio and cleared by _Update once the source stops playing, or by
				/// Stop. The timer counts seconds since the last start.
				/// </summary>
				public bool is_Active;
				public float timer;
			}
			public class Fade
			{
				/// <summary>
				/// Running fade state. The anim curve maps the elapsed timer to a base volume; time
				/// is the length in seconds. With is_End_Stop, the player is stopped when the fade
				/// ends.
				/// </summary>
				public bool is_Fade;
				public bool is_End_Stop;
				public AnimationCurve anim;
				public float timer;
				public float time;
			}
		}
	/// <summary>
	/// Binding settings used only inside Init__Audio: Standby entries get one pre-created player,
	/// Standard entries get none. The object name marks which kind a player belongs to in the
	/// hierarchy.
	/// </summary>
	public class _Audios
	{
		public Standby standby = new Standby();
		public Standard standard = new Standard();

		public class Standby
		{
			public string obj_Name = "Standby";

			public int init_Number = 1;
			// Standby : 인스턴스화 방식을 초기화 상태에서 처리하는 것 (미리 Instance.gameobject에 추가하여 Loop 중 Clear하지 않도록 한다.) → Init_Number와 Loop를 이용하여 member.gameobject안에만 목록을 형성한다.
		}
		public class Standard
		{
			/// <summary>
			/// Never assigned, so it keeps the int default of 0. Standard entries start with no
			/// players and are never trimmed below zero.
			/// </summary>
			public int init_Number;
			public string obj_Name = "Standard";
		}
	}
	public static _Audios _audios = new _Audios();

	public class _Volume
	{
		public Voice voice = new Voice();

		public class Voice
		{
			// 무음 데이터의 길이 부분을 기준으로 측정한 값
			public readonly float chinese = 1.0f;
			public readonly float english = 1.0f;
			public readonly float japanese = 1.0f;
		}
	}
	public static _Volume _volume = new _Volume();

	/// <summary>
	/// Filled by Init__Voice with 0, 1 and 2 for the three languages, and number ends as their
	/// count, 3.
	/// </summary>
	public class _Voice
	{
		public int chinese;
		public int english;
		public int japanese;
		public int number;
	}
	public static _Voice _voice = new _Voice();

	/// <summary>
	/// Cursor for Update__Recover: the first se id, the last noise id, and the id to check on the
	/// next frame.
	/// </summary>
	public class _Recover
	{
		public int start; // Se
		public int end; // Noise
		/// <summary>
		/// Advances by one per frame unless a player was just removed, and wraps from end back to
		/// start through Add_Loop.
		/// </summary>
		public int id; // Looping
	}
	public static _Recover _recover = new _Recover();
}
