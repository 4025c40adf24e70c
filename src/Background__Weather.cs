/*
 * Runs the background weather layer. It keeps one current weather id, builds rain, thunderstorm,
 * snow, leaf, sakura and glow visuals from prefabs under root, fades them in and out, and moves
 * them every frame. Init__First numbers the weather and step ids and prepares each weather's
 * state. Init__Second applies a non-sunshine id set after that, and Change and _Set switch weather
 * at run time by stopping the old one and starting the new. _Update must be called every frame: it
 * advances each weather's fade (close, in, stay, out), scrolls its layers, spawns effects near the
 * player and destroys instances once they have faded out. Rain and thunderstorm share one rain
 * instance, so switching between them keeps it instead of fading it.
 */
using UnityEngine;
using System;
using static MyExtension;

public class Background__Weather : MyBehaviour {
	/// <summary>
	/// Shared access point used here for sound, saving, the multiplayer mode check, player
	/// position, camera, tiles, effects and the graphic refresh flag.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// Notified through Weather__Change(past, new) after every run-time switch, but not during
	/// Init__Second.
	/// </summary>
	public Background__Bg background;
	/// <summary>
	/// Given the new id through Type__Change before the new weather's visuals start; skipped when
	/// _Set runs with Is_Init.
	/// </summary>
	public Background__Period period;

	/// <summary>
	/// Parent for every instantiated weather prefab; Init__First activates it.
	/// </summary>
	[SerializeField] public GameObject root;

	/// <summary>
	/// Ids are filled in by Init__First, not by field initialisers. Until then every field is 0, so
	/// all weather ids compare equal.
	/// </summary>
	public Background__Weather._Id _id = new Background__Weather._Id ();
	/// <summary>
	/// Fade step ids shared by rain, snow, leaf, sakura and glow; thunder uses its own steps in
	/// _Thunder.
	/// </summary>
	public Background__Weather._Step _step = new Background__Weather._Step ();

	/// <summary>
	/// Fixed local x of the instantiated roots: 8 for rain and 48 for every other layered weather.
	/// </summary>
	public Background__Weather.Root_Position_X root_Position_X = new Background__Weather.Root_Position_X ();

	#region Rain
	[SerializeField] public GameObject rain_Prefab;
	private GameObject rain_Obj;
	/// <summary>
	/// Component on the rain instance: sprite is faded, root is rotated to slant the rain, and obj
	/// is scrolled down each frame.
	/// </summary>
	private Background__Weather__Rain rain;
	#endregion
	#region Thunderstorm
	/// <summary>
	/// Scene object, not instantiated: hidden at init, shown at full alpha by Thunder and hidden
	/// again once its fade ends.
	/// </summary>
	public GameObject thunder_Obj;
	/// <summary>
	/// Thunder flash sprite. Its alpha is set directly by Thunder and Thunder__Update rather than
	/// through an AnimationCurve.
	/// </summary>
	public UISprite thunder_Sprite;
	#endregion
	#region Snow
	[SerializeField] public GameObject snow_Prefab;
	private GameObject snow_Obj;
	/// <summary>
	/// Snow, leaf, sakura and glow use the same component type, whose sprites, objs and pivots
	/// arrays hold one entry per layer, indexed like the _movements arrays.
	/// </summary>
	private Background__Weather__Prefabs snow;
	#endregion
	#region Leaf
	[SerializeField] public GameObject leaf_Prefab;
	private GameObject leaf_Obj;
	private Background__Weather__Prefabs leaf;
	#endregion
	#region Sakura
	[SerializeField] public GameObject sakura_Prefab;
	private GameObject sakura_Obj;
	private Background__Weather__Prefabs sakura;
	#endregion
	#region Glow
	[SerializeField] public GameObject glow_Prefab;
	private GameObject glow_Obj;
	private Background__Weather__Prefabs glow;
	#endregion

	/// <summary>
	/// One spawn timer and interval for all weathers. While one weather fades out and another fades
	/// in, both update paths tick this same timer.
	/// </summary>
	public Background__Weather.Effect effect = new Background__Weather.Effect ();

	/// <summary>
	/// Length of every fade. It is both the last key of each alpha curve and the limit passed to
	/// Term_Timer, so a curve ends exactly when its step changes.
	/// </summary>
	private const float time = 0.5f;

	/// <summary>
	/// Current weather id. It is excluded from Unity serialization and is instead written through
	/// mag.data in _Set. Init__Second acts on whatever value it holds by then.
	/// </summary>
	[NonSerialized] public int id;

	/// <summary>
	/// Per-weather runtime state and tuning values; see the nested classes at the end.
	/// </summary>
	public Background__Weather._Rain _rain = new Background__Weather._Rain ();
	public Background__Weather._Thunder _thunder = new Background__Weather._Thunder ();
	public Background__Weather._Snow _snow = new Background__Weather._Snow ();
	public Background__Weather._Leaf _leaf = new Background__Weather._Leaf ();
	public Background__Weather._Sakura _sakura = new Background__Weather._Sakura ();
	public Background__Weather._Glow _glow = new Background__Weather._Glow ();



// All >

	public void Init__First () {
		#region Id
		// The counter starts at -1 and is shared by these calls, so the order of the calls decides
		// each weather's id. Reordering them changes ids already saved by _Set.
		int id_Plus = -1;
		Order (ref id_Plus, ref _id.sunshine);
		Order (ref id_Plus, ref _id.rain);
		Order (ref id_Plus, ref _id.thunderstorm);
		Order (ref id_Plus, ref _id.snow);
		Order (ref id_Plus, ref _id.leaf);
		Order (ref id_Plus, ref _id.sakura);
		Order (ref id_Plus, ref _id.glow);
		#endregion
		// Reset so the step ids are numbered on their own, starting from the same base as the
		// weather ids.
		id_Plus = -1;
		Order (ref id_Plus, ref _step.close);
		Order (ref id_Plus, ref _step._in);
		Order (ref id_Plus, ref _step.stay);
		Order (ref id_Plus, ref _step._out);

		Active (root, true);

		// Starts as sunshine, which has no visuals; nothing is instantiated here.
		Set (ref id, _id.sunshine);

		// Each Init sizes the per-layer arrays and sets the step to close. This must happen before
		// any _Set, because _Set and _Update index those arrays.
		Rain__Init ();
		Thunderstorm__Init ();
		Snow__Init ();
		Leaf__Init ();
		Sakura__Init ();
		Glow__Init ();
	}
	public void Init__Second () {
		// Re-applies the current id with Is_Init true. Because Id equals id, none of the disable
		// checks in _Set fire, and only the start branch runs. Period, background and the save
		// file are not touched.
		if (id != _id.sunshine) _Set (id, true);
	}

	public void Change (int Id) { // Ingame
		// Switching only happens when the multiplayer mode check passes. Picking the weather
		// already shown skips _Set, but the tap sound still plays.
		if (mag.multi.Term_Single_Server_Mode ()) {
			if (id != Id) _Set (Id);

			mag.sound.Tap ();
		}
	}
	/// <summary>
	/// The order is fixed: stop the old weather (judged by the still-unchanged id), tell period,
	/// start the new one, then store id, notify background and save. Set__Enable__Rain and both
	/// disable helpers compare against the old id, so id must change only after them.
	/// </summary>
	public void _Set (int Id, bool Is_Init = false) {
		// id holds one value, so at most one branch of this chain matches. Example, rain to
		// thunderstorm: id == rain, the target is rainy so no Rain__Out, Id differs so it returns
		// true and only the small rain sound stops.
		if (Term__Set__Disable__Rain (Id, _id.rain)) mag.sound.Rain__Small__Stop ();

		else if (Term__Set__Disable__Rain (Id, _id.thunderstorm)) mag.sound.Rain__Large__Stop ();

		else if (Term__Set__Disable (Id, _id.snow)) Snow__Out ();
		else if (Term__Set__Disable (Id, _id.leaf)) Leaf__Out ();
		else if (Term__Set__Disable (Id, _id.sakura)) Sakura__Out ();
		else if (Term__Set__Disable (Id, _id.glow)) Glow__Out ();

		if (!Is_Init) period.Type__Change (Id);

		// Rain and Thunderstorm reuse an existing rain instance and only reset its speed, angle
		// and timers. Set__Enable__Rain then decides whether a fade-in is needed.
		if (Id == _id.rain) {
			Rain ();
			Set__Enable__Rain (Is_Init);
		} else if (Id == _id.thunderstorm) {
			Thunderstorm ();
			Set__Enable__Rain (Is_Init);
		} else if (Id == _id.snow) {
			Snow ();
			Snow__In ();
		} else if (Id == _id.leaf) {
			Leaf ();
			Leaf__In ();
		} else if (Id == _id.sakura) {
			Sakura ();
			Sakura__In ();
		} else if (Id == _id.glow) {
			Glow ();
			Glow__In ();
		}
	
		if (!Is_Init) {
			// past keeps the old id for background.Weather__Change, because Set overwrites id
			// first.
			int past = id; Set (ref id, Id);
			background.Weather__Change (past, id);

			// The new id is saved to the weather file path built from the auto_Save key, so it
			// persists across sessions.
			string name = mag.data.File__Path__Weather (mag.data._key.id.auto_Save);
			mag.data.File__Save__Int (id, name);
		}

		// Runs on both init and run-time switches.
		mag.multi.passage.Weather_Change ();
	}

	/// <summary>
	/// Returns true only when the current weather is Weather_Id and the new one differs. The rain
	/// fades out only if the new id is neither rain nor thunderstorm. Example, thunderstorm to
	/// snow: Rain__Out runs and true is returned, so the caller stops the large rain sound.
	/// </summary>
	private bool Term__Set__Disable__Rain (int Id, int Weather_Id) {
		if (id == Weather_Id) {
			if (!Term__Rain (Id)) Rain__Out ();
			if (Id != Weather_Id) return true;
		}

		return false;
	}
	/// <summary>
	/// True when leaving Weather_Id for another weather; the caller then starts that weather's
	/// fade-out.
	/// </summary>
	private bool Term__Set__Disable (int Id, int Weather_Id) {
		if (id == Weather_Id && Id != Weather_Id) return true;

		return false;
	}

	/// <summary>
	/// id is still the old weather here, so coming from rain or thunderstorm skips the fade-in and
	/// the running rain carries on. With Is_Init, id already equals the new weather, so the flag
	/// forces the fade-in.
	/// </summary>
	private void Set__Enable__Rain (bool Is_Init = false) {
		if (!Term__Rain (id) || Is_Init) Rain__In ();
	}



	/// <summary>
	/// Every update runs each frame whatever the current id is. Each one checks its own step or id,
	/// so a weather fading out keeps moving until it is destroyed.
	/// </summary>
	public void _Update () {
		Rain__Update ();
		Thunderstorm__Update ();
		Thunder__Update ();
		Snow__Update ();
		Leaf__Update ();
		Sakura__Update ();
		Glow__Update ();
	}

	/// <summary>
	/// Drives a multi-sprite fade. During in, each sprite follows its curve until the timer ends,
	/// then it snaps to its target alpha and moves to stay. During out, it returns true once the
	/// timer ends, and the caller destroys the instance. Animations and Alphas must hold at least
	/// as many entries as Sprites.
	/// </summary>
	private bool Term__Update__Sprite__Alpha_Array__Destory (ref int Step, ref float timer, ref UISprite[] Sprites, float[] Alphas, AnimationCurve[] Animations) {
		if (Step == _step._in) {
			if (Term_Timer (ref timer, time, true)) {
				Set (ref Step, _step.stay);
				Sprites_Alpha (ref Sprites, Alphas);
			} else for (int i = 0; i < Sprites.Length; i++) Sprite_Alpha (ref Sprites [i], Animations [i].Evaluate (timer));
		} else if (Step == _step._out) {
			if (Term_Timer (ref timer, time, true)) {
				Set (ref Step, _step.close);
				return true;
			} else for (int i = 0; i < Sprites.Length; i++) Sprite_Alpha (ref Sprites [i], Animations [i].Evaluate (timer));
		}

		return false;
	}
	/// <summary>
	/// True when horizontal speed moves from positive to zero or below, or from negative to zero or
	/// above. Example: 0.3 then -0.1 gives true, while a previous speed of exactly 0 never does.
	/// </summary>
	private bool Term__Update__Sprite__Direction_Change (float Speed_X_Prev, float Speed_X) {
		if (Speed_X_Prev > 0f && Speed_X <= 0f) return true;
		if (Speed_X_Prev < 0f && Speed_X >= 0f) return true;
		return false;
	}

	/// <summary>
	/// The curve starts at the sprite's current alpha, so a fade that interrupts another one
	/// continues from where the sprite is instead of jumping.
	/// </summary>
	private void Enable (ref int Step, int Step_Set, ref float Timer, ref AnimationCurve Animation, float Alpha_Start, float Alpha_End = 0f) {
		Set (ref Step, Step_Set);

		Zero (ref Timer);
		Animation = AnimationCurve.Linear (0f, Alpha_Start, time, Alpha_End);
	}
	/// <summary>
	/// Builds one curve per layer, from its current alpha to that layer's own target alpha over
	/// time.
	/// </summary>
	private void Enable__Array__In (ref int Step, int Step_Set, ref float Timer, ref AnimationCurve[] Animations, UISprite[] Sprites, float[] Alpha_Ends) {
		Set (ref Step, Step_Set);

		Zero (ref Timer);
		for (int i = 0; i < Animations.Length; i++) Animations [i] = AnimationCurve.Linear (0f, Sprites [i].alpha, time, Alpha_Ends [i]);
	}
	/// <summary>
	/// Same as the fade-in builder, but every layer's curve ends at alpha 0.
	/// </summary>
	private void Enable__Array__Out (ref int Step, int Step_Set, ref float Timer, ref AnimationCurve[] Animations, UISprite[] Sprites) {
		Set (ref Step, Step_Set);

		Zero (ref Timer);
		for (int i = 0; i < Animations.Length; i++) Animations [i] = AnimationCurve.Linear (0f, Sprites [i].alpha, time, 0f);
	}



	/// <summary>
	/// Re-aligns the layers of every weather that is not closed to the player's tile position. Rain
	/// is not included.
	/// </summary>
	public void Position_Refresh () {
		if (Term_Position_Refresh (_snow.step)) Position_Refresh_ (snow, _snow.lengths);
		if (Term_Position_Refresh (_glow.step)) Position_Refresh_ (glow, _glow.lengths);
		if (Term_Position_Refresh (_leaf.step)) Position_Refresh_ (leaf, _leaf.lengths);
		if (Term_Position_Refresh (_sakura.step)) Position_Refresh_ (sakura, _sakura.lengths);
	}
	private bool Term_Position_Refresh (int Step) {
		if (Step != _step.close) return true;

		return false;
	}
	/// <summary>
	/// For each layer, the player's tile is reduced modulo that layer's length and applied as an
	/// opposite offset through TPS. Example: tile x 13 with length 4 gives 1. The cast to int comes
	/// before %, so negative tiles give negative remainders.
	/// </summary>
	private void Position_Refresh_ (Background__Weather__Prefabs Class, int[] Lengths) { if (Class != null) for (int i = 0; i < Class.pivots.Length; i++) {
		int x = (int)mag.player.phy.position.tile.x % Lengths [i];
		int y = (int)mag.player.phy.position.tile.y % Lengths [i];

		int position_X = TPS (Opposite (x));
		int position_Y = TPS (Opposite (y));

		PosSet (Class.pivots [i], position_X, position_Y);
	} }

	/// <summary>
	/// Resets the shared spawn timer and picks a new random interval within the weather's range.
	/// </summary>
	private void Effect__Start (float Time_Min, float Time_Max) {
		Zero (ref effect.timer);
		Effect__Time (Time_Min, Time_Max);
	}
	private void Effect__Time (float Time_Min, float Time_Max) {
		// Random.Range with float arguments can return any value from min to max inclusive.
		Set (ref effect.time, UnityEngine.Random.Range (Time_Min, Time_Max));
	}
	/// <summary>
	/// Effects spawn only when the player is not covered and mag.tile reports the row above the
	/// player as being above the horizon.
	/// </summary>
	public bool Term__Effect () {
		if (!mag.player.phy.is_Covered && mag.tile.Upper__Horizon (mag.player.phy.position.tile.y + 1f)) return true;

		return false;
	}
	/// <summary>
	/// Spawns one effect per elapsed interval. x is a random offset within plus or minus screen
	/// width, scaled by the default camera's orthographic size. y is half the scaled screen height
	/// plus TPS(1) above the player, or below when Positive is -1. A new interval is picked after
	/// each spawn.
	/// </summary>
	private void Effect__Update (int Effect_Id, float Time_Min, float Time_Max, int Positive = 1) {
		if (Term__Effect () && Term_Timer (ref effect.timer, effect.time, true)) {
			float size = mag.camera.cameras [mag.camera._id._default].orthographicSize;
			float x = mag.player.phy.position.world.x + UnityEngine.Random.Range (Opposite (_Screen.width), _Screen.width) * size;
			float y = mag.player.phy.position.world.y + (Half (_Screen.height) * size + TPS (1)) * Positive;
			mag.effect._Set (Effect_Id, new Vector2 (x, y), 0);

			Effect__Time (Time_Min, Time_Max);
		}
	}


// Rain
	private void Rain__Init () {
		// Rain has no arrays to prepare; it only starts closed.
		Set (ref _rain.step, _step.close);
	}
	private void Rain () {
		// Speed 100 and angle 15 from the plain-rain settings. The thunderstorm path sets 150 and
		// 30 on the same instance.
		Set (ref _rain.speed, _rain.type.rain.speed);

		Rain__Instantiate ();
		AngleSet (rain.root, _rain.type.rain.angle);

		Effect__Start (_rain.type.rain.effect._time.min, _rain.type.rain.effect._time.max);
	}
	/// <summary>
	/// Setup runs only when Term__ObjInstantiate returns true. Alpha starts at 0 so the following
	/// fade-in begins invisible.
	/// </summary>
	private void Rain__Instantiate () { if (Term__ObjInstantiate (ref rain_Obj, rain_Prefab, root, "Rain")) {
		PosSetX (rain_Obj, root_Position_X.rain);
		rain = rain_Obj.GetComponent<Background__Weather__Rain> ();

		Sprite_Depth (ref rain.sprite, _Sprite.depth.weather_Back._1);
		Sprite_Alpha (ref rain.sprite, 0f);
	} }
	/// <summary>
	/// Both the component reference and the instance are destroyed. rain is reassigned by the next
	/// Rain__Instantiate.
	/// </summary>
	private void Rain__Destory () {
		Destroy (rain);
		Destroy (rain_Obj);
	}
	private void Rain__In () {
		// Fades to alpha_Standard (0.2).
		Enable (ref _rain.step, _step._in, ref _rain.timer, ref _rain.anim_Alpha, rain.sprite.alpha, _rain.alpha_Standard);
	}
	private void Rain__Out () {
		Enable (ref _rain.step, _step._out, ref _rain.timer, ref _rain.anim_Alpha, rain.sprite.alpha, 0f);
	}
	/// <summary>
	/// Fade state machine for the single rain sprite. When the out fade ends the instance is
	/// destroyed, and step becomes close, so the scroll block below is skipped that frame.
	/// </summary>
	private void Rain__Update () {
		if (_rain.step == _step._in) {
			if (Term_Timer (ref _rain.timer, time, true)) {
				Set (ref _rain.step, _step.stay);
				Sprite_Alpha (ref rain.sprite, _rain.alpha_Standard);
			} else Sprite_Alpha (ref rain.sprite, _rain.anim_Alpha.Evaluate (_rain.timer));
		} else if (_rain.step == _step._out) {
			if (Term_Timer (ref _rain.timer, time, true)) {
				Set (ref _rain.step, _step.close);
				Rain__Destory ();
			} else Sprite_Alpha (ref rain.sprite, _rain.anim_Alpha.Evaluate (_rain.timer));
		}
		if (_rain.step != _step.close) {
			// Scrolls down by the current speed and wraps up by TPS(1) once at or below -TPS(1),
			// so the strip repeats seamlessly.
			float position_Y = PosY (rain.obj) - TiMe (_rain.speed);
			if (position_Y <= Opposite (TPS (1))) position_Y += TPS (1);
			PosSetY (rain.obj, position_Y);

			if (Term__Effect () && Term_Timer (ref effect.timer, effect.time, true)) {
				float size = mag.camera.cameras [mag.camera._id._default].orthographicSize;
				// Rain effects spawn from three quarters of a scaled screen width left of the
				// player to half a width right, and TPS(1) above the top edge.
				float x = mag.player.phy.position.world.x + UnityEngine.Random.Range (Opposite (_Screen.width) * 3 / 4f, Half (_Screen.width)) * size;
				float y = mag.player.phy.position.world.y + Half (_Screen.height) * size + TPS (1);
				// When id is neither rain nor thunderstorm (rain fading out after a switch), type
				// stays 0 and the interval is not re-picked.
				int type = 0;
				if (id == _id.rain) type = mag.effect._background._rain.type.rain;
				else if (id == _id.thunderstorm) type = mag.effect._background._rain.type.thunderstorm;
				mag.effect.Set__Type (mag.effect._id.background.rain, new Vector2 (x, y), type, 0);

				if (id == _id.rain) Effect__Time (_rain.type.rain.effect._time.min, _rain.type.rain.effect._time.max);
				else if (id == _id.thunderstorm) Effect__Time (_rain.type.thunderstorm.effect._time.min, _rain.type.thunderstorm.effect._time.max);
			}
		}
	}

// Thunderstorm
	private void Thunderstorm__Init () {
		// Thunder has its own steps, numbered from the same -1 start.
		int plus = -1;
		Order (ref plus, ref _thunder.steps.close);
		Order (ref plus, ref _thunder.steps.stay);
		Order (ref plus, ref _thunder.steps.alpha);

		// Starts closed with the flash hidden.
		Set (ref _thunder.step, _thunder.steps.close);
		False (thunder_Obj);
		Sprite_Depth (ref thunder_Sprite, _Sprite.depth.weather_Back._2);
	}
	private void Thunderstorm () {
		// Reuses the rain instance at thunderstorm speed and angle. The spawn interval is set
		// inline with the 0.01 to 0.02 range.
		Set (ref _rain.speed, _rain.type.thunderstorm.speed);

		Rain__Instantiate ();
		AngleSet (rain.root, _rain.type.thunderstorm.angle);

		Zero (ref _thunder.timer);
		// First flash comes after a random 5 to 10, counted by _thunder.timer.
		Set (ref _thunder.time, UnityEngine.Random.Range (_thunder.times.min, _thunder.times.max));

		Zero (ref effect.timer);
		Set (ref effect.time, UnityEngine.Random.Range (_rain.type.thunderstorm.effect._time.min, _rain.type.thunderstorm.effect._time.max));
	}
	private void Thunderstorm__Update () {
		// New flashes are scheduled only while the weather is thunderstorm. A flash already
		// showing still finishes in Thunder__Update after a switch.
		if (id == _id.thunderstorm && Term_Timer (ref _thunder.timer, _thunder.time, true)) {
			Thunder ();

			Set (ref _thunder.time, UnityEngine.Random.Range (_thunder.times.min, _thunder.times.max));
		}
	}

	private void Thunder () {
		// Each flash starts at full alpha and restarts the hold timer, even if a previous flash is
		// still fading.
		True (thunder_Obj);
		Sprite_Alpha (ref thunder_Sprite, 1f);

		Set (ref _thunder.step, _thunder.steps.stay);
		Zero (ref _thunder.run.timer);

		mag.sound.Thunder ();
	}
	/// <summary>
	/// Holds the flash for run.time (0.5), then lowers alpha by alpha_Speed through TiMe each
	/// frame. The object is hidden as soon as the next alpha would be 0 or less, and the last
	/// positive alpha stays on the sprite until Thunder resets it to 1.
	/// </summary>
	private void Thunder__Update () {
		if (_thunder.step == _thunder.steps.stay) {
			if (Term_Timer (ref _thunder.run.timer, _thunder.run.time, true)) Set (ref _thunder.step, _thunder.steps.alpha);
		} else if (_thunder.step == _thunder.steps.alpha) {
			float alpha = thunder_Sprite.alpha - TiMe (_thunder.run.alpha_Speed);
			if (alpha > 0f) Sprite_Alpha (ref thunder_Sprite, alpha);
			else {
				Set (ref _thunder.step, _thunder.steps.close);
				False (thunder_Obj);
			}
		}
	}


// Snow
	private void Snow__Init () {
		// Arrays are sized by prefab_Number (3), and the three explicit writes below must match
		// that count. Index 0 is back (0.1), 1 is middle (0.5), 2 is front (0.75).
		_snow.alpha_Anims = new AnimationCurve[_snow.prefab_Number];
		_snow.alphas = new float[_snow.prefab_Number];
		int id = 0;
		Set (ref _snow.alphas [id], _snow.alpha_Back); id++;
		Set (ref _snow.alphas [id], _snow.alpha_Middle); id++;
		Set (ref _snow.alphas [id], _snow.alpha_Front); id++;
		id = 0;

		_snow.lengths = new int[_snow.prefab_Number];
		Set (ref _snow.lengths [id], _snow._length._1); id++;
		Set (ref _snow.lengths [id], _snow._length._2); id++;
		Set (ref _snow.lengths [id], _snow._length._3); id++;
		// After copying, lengths is the only source for the per-layer lengths (4, 6, 8). With
		// _length null, Snow__Init can run only once.
		_snow._length = null;

		Snow__Init__Movement ();

		Set (ref _snow.step, _step.close);
	}
	/// <summary>
	/// Layer i scales each base value by 1 + rate * i. Example with rate 0.2: y is 2.5, 3.0, 3.5
	/// and x_Limit is 7.5, 9.0, 10.5, so deeper indexes fall and sway faster.
	/// </summary>
	private void Snow__Init__Movement () {
		_snow._movements = new Background__Weather._Snow._Movements[_snow.prefab_Number];
		for (int i = 0; i < _snow._movements.Length; i++) {
			_snow._movements [i] = new Background__Weather._Snow._Movements ();
			_snow._movements [i].speed.x_Accelerate = _snow.speeds.x_Accelerate + _snow.speeds.x_Accelerate * _snow.speeds.rate * i;
			_snow._movements [i].speed.x_Limit = _snow.speeds.x_Limit + _snow.speeds.x_Limit * _snow.speeds.rate * i;
			_snow._movements [i].speed.y = _snow.speeds.y + _snow.speeds.y * _snow.speeds.rate * i;
		}
	}
	/// <summary>
	/// Every activation resets positions and horizontal speeds. The middle layer starts in step 1
	/// while the others start in step 0, so neighbouring layers sway out of phase.
	/// </summary>
	private void Snow () {
		Snow__Instantiate ();
		Snow__Object ();

		int id = 0;
		Zero (ref _snow._movements [id].step); id++; // Back - First
		One (ref _snow._movements [id].step); id++; // Middle - Last
		Zero (ref _snow._movements [id].step); id++; // Front - First

 		Effect__Start (_snow.effect._time.min, _snow.effect._time.max);

		True (ref mag.graphic.is_Refresh);
	}
	/// <summary>
	/// Loops over snow.objs but indexes _movements, so the prefab must not have more objs than
	/// prefab_Number.
	/// </summary>
	private void Snow__Object () {
		for (int i = 0; i < snow.objs.Length; i++) {
			PosZero (snow.objs [i]);
			Zero (ref _snow._movements [i].speed.x);
		}
	}
	/// <summary>
	/// Sprite 0 gets a middle depth and sprites 1 and 2 a back depth. All start at alpha 0 for the
	/// fade-in.
	/// </summary>
	private void Snow__Instantiate () { if (Term__ObjInstantiate (ref snow_Obj, snow_Prefab, root, "Snow")) {
		PosSetX (snow_Obj, root_Position_X.common);

		snow = snow_Obj.GetComponent<Background__Weather__Prefabs> ();

		int id = 0;
		Sprite_Depth (ref snow.sprites [id], _Sprite.depth.weather_Middle._3); id++;
		Sprite_Depth (ref snow.sprites [id], _Sprite.depth.weather_Back._3); id++;
		Sprite_Depth (ref snow.sprites [id], _Sprite.depth.weather_Back._3); id++;

		Sprites_Alpha (ref snow.sprites, 0f);
	} }
	private void Snow__Destory () {
		Destroy (snow);
		Destroy (snow_Obj);
	}
	private void Snow__In () {
		// Each layer fades from its current alpha to its own entry in _snow.alphas.
		Enable__Array__In (ref _snow.step, _step._in, ref _snow.timer, ref _snow.alpha_Anims, snow.sprites, _snow.alphas);
	}
	private void Snow__Out () {
		Enable__Array__Out (ref _snow.step, _step._out, ref _snow.timer, ref _snow.alpha_Anims, snow.sprites);
	}
	/// <summary>
	/// The null check keeps the fade helper off a destroyed instance. After destruction step is
	/// close, so the movement block below is skipped.
	/// </summary>
	private void Snow__Update () {
		if (snow_Obj != null && Term__Update__Sprite__Alpha_Array__Destory (ref _snow.step, ref _snow.timer, ref snow.sprites, _snow.alphas, _snow.alpha_Anims)) {
			Snow__Destory ();
		}
		if (_snow.step != _step.close) {
			for (int i = 0; i < snow.pivots.Length; i++) {
				Vector2 xy = Snow__Update__Position (ref _snow._movements [i].step, ref _snow._movements [i].speed.x, _snow._movements [i].speed.x_Accelerate, _snow._movements [i].speed.x_Limit, _snow._movements [i].speed.y, PosXY (snow.objs [i]));

				float position_Y = xy.y;
				// Falling layers wrap up by TPS of their own length once at or below 0, so each
				// layer repeats over 4, 6 or 8.
				if (position_Y <= 0f) position_Y += TPS (_snow.lengths [i]);
				Vector2 position_All = new Vector2 (xy.x, position_Y);
				PosSet (snow.objs [i], position_All);
			}
			Effect__Update (mag.effect._id.background.snow, _snow.effect._time.min, _snow.effect._time.max);
		}
	}

	/// <summary>
	/// Sway model. In step 0, speed grows by the acceleration until it reaches the limit, then step
	/// becomes 1. In step 1 it shrinks until it reaches minus the limit, then back to step 0.
	/// Position moves by the already updated speed. Speed can overshoot the limit by one frame's
	/// change. y always decreases.
	/// </summary>
	public Vector2 Snow__Update__Position (ref int Step, ref float Speed_X, float Speed_X_Accelerate, float Speed_X_Limit, float Speed_Y, Vector2 Position) {
		float position_X = 0f;
		if (Step == 0) {
			Speed_X = Speed_X + TiMe (Speed_X_Accelerate);
			Set (ref position_X, Position.x + TiMe (Speed_X));
			if (Speed_X >= Speed_X_Limit) Step = Step + 1;
		} else {
			Speed_X = Speed_X - TiMe (Speed_X_Accelerate);
			Set (ref position_X, Position.x + TiMe (Speed_X));
			if (Speed_X <= Opposite (Speed_X_Limit)) Step = Step - 1;
		}
		float position_Y = Position.y - TiMe (Speed_Y);
		Vector2 position_All = new Vector2 (position_X, position_Y);
		return position_All;
	}


// Leaf
	private void Leaf__Init () {
		// Two layers, so only the back (0.5) and middle (0.75) alphas and lengths 4 and 6 are
		// copied.
		_leaf.alpha_Anims = new AnimationCurve[_leaf.prefab_Number];
		_leaf.alphas = new float[_leaf.prefab_Number];
		int id = 0;
		Set (ref _leaf.alphas [id], _leaf.alpha_Back); id++;
		Set (ref _leaf.alphas [id], _leaf.alpha_Middle); id++;
		id = 0;

		_leaf.lengths = new int[_leaf.prefab_Number];
		Set (ref _leaf.lengths [id], _leaf._length._1); id++;
		Set (ref _leaf.lengths [id], _leaf._length._2); id++;
		_leaf._length = null;

		// With rate 0.2, layer 1 gets acceleration 9, limit 12 and fall speed 1.8 against the base
		// 7.5, 10 and 1.5.
		Leaf__Init__Movement ();

		Set (ref _leaf.step, _step.close);
	}
	private void Leaf__Init__Movement () {
		_leaf._movements = new Background__Weather._Leaf._Movements[_leaf.prefab_Number];
		for (int i = 0; i < _leaf._movements.Length; i++) {
			_leaf._movements [i] = new Background__Weather._Leaf._Movements ();
			_leaf._movements [i].speed.x_Accelerate = _leaf.speeds.x_Accelerate + _leaf.speeds.x_Accelerate * _leaf.speeds.rate * i;
			_leaf._movements [i].speed.x_Limit = _leaf.speeds.x_Limit + _leaf.speeds.x_Limit * _leaf.speeds.rate * i;
			_leaf._movements [i].speed.y = _leaf.speeds.y + _leaf.speeds.y * _leaf.speeds.rate * i;
		}
	}
	/// <summary>
	/// Same out-of-phase start as snow. Back begins in step 0 and middle in step 1.
	/// </summary>
	private void Leaf () {
		Leaf__Instantiate ();
		Leaf__Object ();

		int id = 0;
		Zero (ref _leaf._movements [id].step); id++; // Back - First
		One (ref _leaf._movements [id].step); id++; // Middle - Last

 		Effect__Start (_leaf.effect._time.min, _leaf.effect._time.max);

		True (ref mag.graphic.is_Refresh);
	}
	private void Leaf__Object () {
		for (int i = 0; i < leaf.objs.Length; i++) {
			PosZero (leaf.objs [i]);
			Zero (ref _leaf._movements [i].speed.x);
		}
	}
	/// <summary>
	/// Both sprites share one middle depth and start invisible.
	/// </summary>
	private void Leaf__Instantiate () { if (Term__ObjInstantiate (ref leaf_Obj, leaf_Prefab, root, "Leaf")) {
		PosSetX (leaf_Obj, root_Position_X.common);

		leaf = leaf_Obj.GetComponent<Background__Weather__Prefabs> ();

		int id = 0;
		Sprite_Depth (ref leaf.sprites [id], _Sprite.depth.weather_Middle._5); id++;
		Sprite_Depth (ref leaf.sprites [id], _Sprite.depth.weather_Middle._5); id++;

		Sprites_Alpha (ref leaf.sprites, 0f);
	} }
	private void Leaf__Destory () {
		Destroy (leaf);
		Destroy (leaf_Obj);
	}
	/// <summary>
	/// Picks variant 1 while moving right (speed above 0) and 2 otherwise, and passes it with
	/// sprite_Name to Sprite_Refresh.
	/// </summary>
	private void Leaf__Sprite_Refresh (int Id) {
		int plus = 0;
		if (_leaf._movements [Id].speed.x > 0f) Set (ref plus, 1);
		else Set (ref plus, 2);
		Sprite_Refresh (ref leaf.sprites [Id], _leaf.sprite_Name, plus);
	}
	private void Leaf__In () {
		Enable__Array__In (ref _leaf.step, _step._in, ref _leaf.timer, ref _leaf.alpha_Anims, leaf.sprites, _leaf.alphas);
	}
	private void Leaf__Out () {
		Enable__Array__Out (ref _leaf.step, _step._out, ref _leaf.timer, ref _leaf.alpha_Anims, leaf.sprites);
	}
	private void Leaf__Update () {
		// Same fade and destroy order as snow, so movement is skipped in the frame the instance is
		// destroyed.
		if (leaf_Obj != null && Term__Update__Sprite__Alpha_Array__Destory (ref _leaf.step, ref _leaf.timer, ref leaf.sprites, _leaf.alphas, _leaf.alpha_Anims)) {
			Leaf__Destory ();
		}
		if (_leaf.step != _step.close) {
			for (int i = 0; i < leaf.pivots.Length; i++) {
				float speed_X_Prev = _leaf._movements [i].speed.x;

				Vector2 xy = Leaf__Update__Position (ref _leaf._movements [i].step, ref _leaf._movements [i].speed.x, _leaf._movements [i].speed.x_Accelerate, _leaf._movements [i].speed.x_Limit, _leaf._movements [i].speed.y, PosXY (leaf.objs [i]));

				float position_Y = xy.y;
				if (position_Y <= 0f) position_Y += TPS (_leaf.lengths [i]);
				Vector2 position_All = new Vector2 (xy.x, position_Y);
				PosSet (leaf.objs [i], position_All);

				// The sprite variant changes only when the direction flips. A layer starting from
				// rest keeps its current sprite until its speed first crosses zero.
				if (Term__Update__Sprite__Direction_Change (speed_X_Prev, _leaf._movements [i].speed.x)) Leaf__Sprite_Refresh (i);
			}
			Effect__Update (mag.effect._id.background.leaf, _leaf.effect._time.min, _leaf.effect._time.max);
		}
	}

	/// <summary>
	/// Same sway and fall as Snow__Update__Position: x oscillates between about minus and plus the
	/// limit, and y decreases.
	/// </summary>
	public Vector2 Leaf__Update__Position (ref int Step, ref float Speed_X, float Speed_X_Accelerate, float Speed_X_Limit, float Speed_Y, Vector2 Position) {
		float position_X = 0f;
		if (Step == 0) {
			Speed_X = Speed_X + TiMe (Speed_X_Accelerate);
			position_X = Position.x + TiMe (Speed_X);
			if (Speed_X >= Speed_X_Limit) Step = Step + 1;
		} else {
			Speed_X = Speed_X - TiMe (Speed_X_Accelerate);
			position_X = Position.x + TiMe (Speed_X);
			if (Speed_X <= Opposite (Speed_X_Limit)) Step = Step - 1;
		}
		float position_Y = Position.y - TiMe (Speed_Y);
		Vector2 position_All = new Vector2 (position_X, position_Y);
		return position_All;
	}


// Sakura
	private void Sakura__Init () {
		// Same two-layer setup as leaf, with identical alphas, lengths and speeds.
		_sakura.alpha_Anims = new AnimationCurve[_sakura.prefab_Number];
		_sakura.alphas = new float[_sakura.prefab_Number];
		int id = 0;
		Set (ref _sakura.alphas [id], _sakura.alpha_Back); id++;
		Set (ref _sakura.alphas [id], _sakura.alpha_Middle); id++;
		id = 0;

		_sakura.lengths = new int[_sakura.prefab_Number];
		Set (ref _sakura.lengths [id], _sakura._length._1); id++;
		Set (ref _sakura.lengths [id], _sakura._length._2); id++;
		_sakura._length = null;

		Sakura__Init__Movement ();

		Set (ref _sakura.step, _step.close);
	}
	private void Sakura__Init__Movement () {
		_sakura._movements = new Background__Weather._Sakura._Movements[_sakura.prefab_Number];
		for (int i = 0; i < _sakura._movements.Length; i++) {
			_sakura._movements [i] = new Background__Weather._Sakura._Movements ();
			_sakura._movements [i].speed.x_Accelerate = _sakura.speeds.x_Accelerate + _sakura.speeds.x_Accelerate * _sakura.speeds.rate * i;
			_sakura._movements [i].speed.x_Limit = _sakura.speeds.x_Limit + _sakura.speeds.x_Limit * _sakura.speeds.rate * i;
			_sakura._movements [i].speed.y = _sakura.speeds.y + _sakura.speeds.y * _sakura.speeds.rate * i;
		}
	}
	/// <summary>
	/// Back layer starts swaying right and middle left, and the shared effect timer is restarted
	/// with the 0.375 to 0.75 range.
	/// </summary>
	private void Sakura () {
		Sakura__Instantiate ();
		Sakura__Object ();

		int id = 0;
		Zero (ref _sakura._movements [id].step); id++; // Back - First
		One (ref _sakura._movements [id].step); id++; // Middle - Last

 		Effect__Start (_sakura.effect._time.min, _sakura.effect._time.max);

		True (ref mag.graphic.is_Refresh);
	}
	private void Sakura__Object () {
		for (int i = 0; i < sakura.objs.Length; i++) {
			PosZero (sakura.objs [i]);
			Zero (ref _sakura._movements [i].speed.x);
		}
	}
	/// <summary>
	/// Both sprites share one middle depth and start at alpha 0.
	/// </summary>
	private void Sakura__Instantiate () { if (Term__ObjInstantiate (ref sakura_Obj, sakura_Prefab, root, "Sakura")) {
		PosSetX (sakura_Obj, root_Position_X.common);

		sakura = sakura_Obj.GetComponent<Background__Weather__Prefabs> ();

		int id = 0;
		Sprite_Depth (ref sakura.sprites [id], _Sprite.depth.weather_Middle._5); id++;
		Sprite_Depth (ref sakura.sprites [id], _Sprite.depth.weather_Middle._5); id++;

		Sprites_Alpha (ref sakura.sprites, 0f);
	} }
	private void Sakura__Destory () {
		Destroy (sakura);
		Destroy (sakura_Obj);
	}
	/// <summary>
	/// Variant 1 for rightward motion and 2 otherwise, combined with "Weather_Sakura" by
	/// Sprite_Refresh.
	/// </summary>
	private void Sakura__Sprite_Refresh (int Id) {
		int plus = 0;
		if (_sakura._movements [Id].speed.x > 0f) Set (ref plus, 1);
		else Set (ref plus, 2);
		Sprite_Refresh (ref sakura.sprites [Id], _sakura.sprite_Name, plus);
	}
	private void Sakura__In () {
		Enable__Array__In (ref _sakura.step, _step._in, ref _sakura.timer, ref _sakura.alpha_Anims, sakura.sprites, _sakura.alphas);
	}
	private void Sakura__Out () {
		Enable__Array__Out (ref _sakura.step, _step._out, ref _sakura.timer, ref _sakura.alpha_Anims, sakura.sprites);
	}
	private void Sakura__Update () {
		// Fade step first, then movement only if the instance still exists as a non-closed
		// weather.
		if (sakura_Obj != null && Term__Update__Sprite__Alpha_Array__Destory (ref _sakura.step, ref _sakura.timer, ref sakura.sprites, _sakura.alphas, _sakura.alpha_Anims)) {
			Sakura__Destory ();
		}
		if (_sakura.step != _step.close) {
			for (int i = 0; i < sakura.pivots.Length; i++) {
				float speed_X_Prev = _sakura._movements [i].speed.x;

				Vector2 xy = Sakura__Update__Position (ref _sakura._movements [i].step, ref _sakura._movements [i].speed.x, _sakura._movements [i].speed.x_Accelerate, _sakura._movements [i].speed.x_Limit, _sakura._movements [i].speed.y, PosXY (sakura.objs [i]));

				float position_Y = xy.y;
				if (position_Y <= 0f) position_Y += TPS (_sakura.lengths [i]);
				Vector2 position_All = new Vector2 (xy.x, position_Y);
				PosSet (sakura.objs [i], position_All);

				// Swaps to the other facing only on the frame the horizontal speed changes sign.
				if (Term__Update__Sprite__Direction_Change (speed_X_Prev, _sakura._movements [i].speed.x)) Sakura__Sprite_Refresh (i);
			}
			Effect__Update (mag.effect._id.background.sakura, _sakura.effect._time.min, _sakura.effect._time.max);
		}
	}

	/// <summary>
	/// Same sway and fall as the leaf and snow versions.
	/// </summary>
	public Vector2 Sakura__Update__Position (ref int Step, ref float Speed_X, float Speed_X_Accelerate, float Speed_X_Limit, float Speed_Y, Vector2 Position) {
		float position_X = 0f;
		if (Step == 0) {
			Speed_X = Speed_X + TiMe (Speed_X_Accelerate);
			position_X = Position.x + TiMe (Speed_X);
			if (Speed_X >= Speed_X_Limit) Step = Step + 1;
		} else {
			Speed_X = Speed_X - TiMe (Speed_X_Accelerate);
			position_X = Position.x + TiMe (Speed_X);
			if (Speed_X <= Opposite (Speed_X_Limit)) Step = Step - 1;
		}
		float position_Y = Position.y - TiMe (Speed_Y);
		Vector2 position_All = new Vector2 (position_X, position_Y);
		return position_All;
	}


// Glow
	private void Glow__Init () {
		// Two layers with alphas 0.5 and 0.75 and lengths 4 and 6.
		_glow.alpha_Anims = new AnimationCurve[_glow.prefab_Number];
		_glow.alphas = new float[_glow.prefab_Number];
		int id = 0;
		Set (ref _glow.alphas [id], _glow.alpha_Back); id++;
		Set (ref _glow.alphas [id], _glow.alpha_Middle); id++;
		id = 0;

		_glow.lengths = new int[_glow.prefab_Number];
		Set (ref _glow.lengths [id], _glow._length._1); id++;
		Set (ref _glow.lengths [id], _glow._length._2); id++;
		_glow._length = null;

		Glow__Init__Movement ();

		Set (ref _glow.step, _step.close);
	}
	/// <summary>
	/// With rate 0.2, layer 1 gets acceleration 12, limit 9 and rise speed 12.
	/// </summary>
	private void Glow__Init__Movement () {
		_glow._movements = new Background__Weather._Glow._Movements[_glow.prefab_Number];
		for (int i = 0; i < _glow._movements.Length; i++) {
			_glow._movements [i] = new Background__Weather._Glow._Movements ();
			_glow._movements [i].speed.x_Accelerate = _glow.speeds.x_Accelerate + _glow.speeds.x_Accelerate * _glow.speeds.rate * i;
			_glow._movements [i].speed.x_Limit = _glow.speeds.x_Limit + _glow.speeds.x_Limit * _glow.speeds.rate * i;
			_glow._movements [i].speed.y = _glow.speeds.y + _glow.speeds.y * _glow.speeds.rate * i;
		}
	}
	private void Glow () {
		Glow__Instantiate ();
		Glow__Object ();

		int id = 0;
		Zero (ref _glow._movements [id].step); id++; // Back - First
		One (ref _glow._movements [id].step); id++; // Middle - Last

		// The frame animation starts on frame 1 with a fresh timer, and both sprites are refreshed
		// to it right away.
		One (ref _glow.sprite.step);
		Zero (ref _glow.sprite.timer);
		Sprites_Refresh (ref glow.sprites, _glow.sprite_Name, _glow.sprite.step);

 		Effect__Start (_glow.effect._time.min, _glow.effect._time.max);

		True (ref mag.graphic.is_Refresh);
	}
	private void Glow__Object () {
		for (int i = 0; i < glow.objs.Length; i++) {
			PosZero (glow.objs [i]);
			Zero (ref _glow._movements [i].speed.x);
		}
	}
	/// <summary>
	/// Both glow sprites share one middle depth and start at alpha 0.
	/// </summary>
	private void Glow__Instantiate () { if (Term__ObjInstantiate (ref glow_Obj, glow_Prefab, root, "Glow")) {
		PosSetX (glow_Obj, root_Position_X.common);

		glow = glow_Obj.GetComponent<Background__Weather__Prefabs> ();

		int id = 0;
		Sprite_Depth (ref glow.sprites [id], _Sprite.depth.weather_Middle._4); id++;
		Sprite_Depth (ref glow.sprites [id], _Sprite.depth.weather_Middle._4); id++;

		Sprites_Alpha (ref glow.sprites, 0f);
	} }
	private void Glow__Destory () {
		Destroy (glow);
		Destroy (glow_Obj);
	}
	private void Glow__In () {
		Enable__Array__In (ref _glow.step, _step._in, ref _glow.timer, ref _glow.alpha_Anims, glow.sprites, _glow.alphas);
	}
	private void Glow__Out () {
		Enable__Array__Out (ref _glow.step, _step._out, ref _glow.timer, ref _glow.alpha_Anims, glow.sprites);
	}
	private void Glow__Update () {
		// Same fade and destroy handling as the other layered weathers.
		if (glow_Obj != null && Term__Update__Sprite__Alpha_Array__Destory (ref _glow.step, ref _glow.timer, ref glow.sprites, _glow.alphas, _glow.alpha_Anims)) {
			Glow__Destory ();
		}
		if (_glow.step != _step.close) {
			for (int i = 0; i < glow.pivots.Length; i++) {
				Vector2 xy = Glow__Update__Position (ref _glow._movements [i].step, ref _glow._movements [i].speed.x, _glow._movements [i].speed.x_Accelerate, _glow._movements [i].speed.x_Limit, _glow._movements [i].speed.y, PosXY (glow.objs [i]));

				float position_Y = xy.y;
				// Glow rises, so layers wrap down by TPS of their length once they reach it,
				// instead of wrapping up at 0.
				if (position_Y >= TPS (_glow.lengths [i])) position_Y -= TPS (_glow.lengths [i]);
				Vector2 position_All = new Vector2 (xy.x, position_Y);
				PosSet (glow.objs [i], position_All);
			}
			// Every 0.075 the frame step is cycled within 1 and 2 by Term_Timer_Step_Loop, and
			// both sprites are refreshed together.
			if (Term_Timer_Step_Loop (ref _glow.sprite.step, 1, 2, ref _glow.sprite.timer, _glow.sprite.time, true)) Sprites_Refresh (ref glow.sprites, _glow.sprite_Name, _glow.sprite.step);

			// Positive -1 places glow effects below the screen instead of above it.
			Effect__Update (mag.effect._id.background.glow, _glow.effect._time.min, _glow.effect._time.max, -1);
		}
	}

	/// <summary>
	/// Same sway as the other layers, but y increases so the layers rise.
	/// </summary>
	public Vector2 Glow__Update__Position (ref int Step, ref float Speed_X, float Speed_X_Accelerate, float Speed_X_Limit, float Speed_Y, Vector2 Position) {
		float position_X = 0f;
		if (Step == 0) {
			Speed_X = Speed_X + TiMe (Speed_X_Accelerate);
			position_X = Position.x + TiMe (Speed_X);
			if (Speed_X >= Speed_X_Limit) Step = Step + 1;
		} else {
			Speed_X = Speed_X - TiMe (Speed_X_Accelerate);
			position_X = Position.x + TiMe (Speed_X);
			if (Speed_X <= Opposite (Speed_X_Limit)) Step = Step - 1;
		}
		float position_Y = Position.y + TiMe (Speed_Y);
		Vector2 position_All = new Vector2 (position_X, position_Y);
		return position_All;
	}


	/// <summary>
	/// Rain and thunderstorm both count as rainy, which is how _Set keeps one rain instance across
	/// a switch between them.
	/// </summary>
	public bool Term__Rain(int Id) {
		if (Id == _id.rain || Id == _id.thunderstorm) return true;

		return false;
	}
	/// <summary>
	/// Same check applied to the current weather.
	/// </summary>
	public bool Term__Rain() {
		return Term__Rain (id);
	}

	/// <summary>
	/// Single-id checks available to other code. Only the rain check groups two ids.
	/// </summary>
	public bool Term__Snow(int Id) {
		if (Id == _id.snow) return true;

		return false;
	}
	public bool Term__Leaf(int Id) {
		if (Id == _id.leaf) return true;

		return false;
	}
	public bool Term__Sakura(int Id) {
		if (Id == _id.sakura) return true;

		return false;
	}
	public bool Term__Glow(int Id) {
		if (Id == _id.glow) return true;

		return false;
	}



	/// <summary>
	/// All zero until Init__First assigns them through Order.
	/// </summary>
	public class _Id {
		public int sunshine, rain, thunderstorm, snow, leaf, sakura, glow;
	}
	/// <summary>
	/// Step ids are shared by every fading weather except thunder.
	/// </summary>
	public class _Step {
		public int close, _in, stay, _out;
	}

	/// <summary>
	/// Local x offsets used when each weather root is instantiated.
	/// </summary>
	public class Root_Position_X {
		public readonly float rain = 8f;
		public readonly float common = 48f;

	}

	/// <summary>
	/// time is the current random spawn interval and timer counts toward it. Effect__Start resets
	/// both.
	/// </summary>
	public class Effect {
		public float timer;
		public float time;
	}
		

	/// <summary>
	/// step and timer drive the rain fade. anim_Alpha is rebuilt by every Rain__In and Rain__Out.
	/// speed is copied from type by Rain or Thunderstorm.
	/// </summary>
	public class _Rain {
		public int step;
		public float timer;
		public AnimationCurve anim_Alpha;
		public readonly float alpha_Standard = 0.2f;

		public float speed;
		public Background__Weather._Rain.Type type = new Background__Weather._Rain.Type ();
		/// <summary>
		/// Fixed settings per rainy weather. Thunderstorm rain is faster (150 against 100), more
		/// slanted (30 against 15) and spawns effects more often (0.01 to 0.02 against 0.015 to
		/// 0.03).
		/// </summary>
		public class Type {
			public Background__Weather._Rain.Type.Rain rain = new Background__Weather._Rain.Type.Rain ();
			public Background__Weather._Rain.Type.Thunderstorm thunderstorm = new Background__Weather._Rain.Type.Thunderstorm ();
			public class Rain {
				public readonly float speed = 100f;
				public readonly float angle = 15f;
				public Background__Weather._Rain.Type.Rain.Effect effect = new Background__Weather._Rain.Type.Rain.Effect ();
				public class Effect {
					public Background__Weather._Rain.Type.Rain.Effect._Time _time = new Background__Weather._Rain.Type.Rain.Effect._Time ();
					public class _Time {
						public readonly float min = 0.015f, max = 0.03f;
					}
				}
			}
			public class Thunderstorm {
				public readonly float speed = 150f;
				public readonly float angle = 30f;
				public Background__Weather._Rain.Type.Thunderstorm.Effect effect = new Background__Weather._Rain.Type.Thunderstorm.Effect ();
				public class Effect {
					public Background__Weather._Rain.Type.Thunderstorm.Effect._Time _time = new Background__Weather._Rain.Type.Thunderstorm.Effect._Time ();
					public class _Time {
						public readonly float min = 0.01f, max = 0.02f;
					}
				}
			}
		}
	}

	/// <summary>
	/// timer and time schedule the next flash within times (5 to 10). step follows Steps. run holds
	/// the flash for 0.5 before fading it by alpha_Speed 0.5.
	/// </summary>
	public class _Thunder { // Thunderstorm
		public float timer;
		public float time;
		public int step;
		public Background__Weather._Thunder.Times times = new Background__Weather._Thunder.Times ();
		public class Times {
			public readonly float min = 5f, max = 10f;

		}
		public Background__Weather._Thunder.Steps steps = new Background__Weather._Thunder.Steps ();
		public class Steps {
			/// <summary>
			/// Assigned in Thunderstorm__Init; all 0 before that.
			/// </summary>
			public int close, stay, alpha;

		}
		public Background__Weather._Thunder.Run run = new Background__Weather._Thunder.Run ();
		public class Run {
			public float timer;
			public readonly float time = 0.5f, alpha_Speed = 0.5f;

		}
	}

	/// <summary>
	/// prefab_Number 3 must match the three explicit writes in Snow__Init and the prefab's layer
	/// count. alphas, lengths and _movements are built from it at init.
	/// </summary>
	public class _Snow {
		public int step;
		public float timer;
		public AnimationCurve[] alpha_Anims;
		public readonly int prefab_Number = 3;

		public float[] alphas;
		public readonly float alpha_Front = 0.75f, alpha_Middle = 0.5f, alpha_Back = 0.1f;

		public int[] lengths;
		public Background__Weather._Snow._Length _length = new Background__Weather._Snow._Length ();
		/// <summary>
		/// Copied into lengths by Snow__Init and then set to null.
		/// </summary>
		public class _Length {
			public int _1 = 4, _2 = 6, _3 = 8;

		}

		public Background__Weather._Snow._Movements[] _movements;
		public class _Movements {
			public int step;
			public Background__Weather._Snow._Movements.Speed speed = new Background__Weather._Snow._Movements.Speed ();
			public class Speed {
				public float x, x_Accelerate, x_Limit, y;

			}
		}
		public Background__Weather._Snow.Speeds speeds = new Background__Weather._Snow.Speeds ();
		public class Speeds {
			/// <summary>
			/// Base values for layer 0. Layers further in scale each value up by rate per index.
			/// </summary>
			public readonly float x_Accelerate = 7.5f, x_Limit = 7.5f, y = 2.5f, rate = 0.2f;

		}
		public Background__Weather._Snow.Effect effect = new Background__Weather._Snow.Effect ();
		public class Effect {
			public Background__Weather._Snow.Effect._Time _time = new Background__Weather._Snow.Effect._Time ();
			public class _Time {
				public readonly float min = 0.25f, max = 0.5f;

			}
		}
	}

	/// <summary>
	/// Two layers. alpha_Front and _length._3 are not copied into the arrays, because only indexes
	/// 0 and 1 exist.
	/// </summary>
	public class _Leaf {
		public int step;
		public float timer;
		public AnimationCurve[] alpha_Anims;
		public readonly int prefab_Number = 2;

		public float[] alphas;
		public readonly float alpha_Front = 1f, alpha_Middle = 0.75f, alpha_Back = 0.5f;

		public int[] lengths;
		public Background__Weather._Leaf._Length _length = new Background__Weather._Leaf._Length ();
		public class _Length {
			public int _1 = 4, _2 = 6, _3 = 8;

		}

		public Background__Weather._Leaf._Movements[] _movements;
		public class _Movements {
			public int step;
			public Background__Weather._Leaf._Movements.Speed speed = new Background__Weather._Leaf._Movements.Speed ();
			public class Speed {
				public float x, x_Accelerate, x_Limit, y;

			}
		}
		public Background__Weather._Leaf.Speeds speeds = new Background__Weather._Leaf.Speeds ();
		public class Speeds {
			/// <summary>
			/// Leaves sway farther (limit 10) and fall slower (1.5) than snow.
			/// </summary>
			public readonly float x_Accelerate = 7.5f, x_Limit = 10f, y = 1.5f, rate = 0.2f;

		}

		/// <summary>
		/// Passed to Sprite_Refresh with variant 1 or 2 depending on direction.
		/// </summary>
		public readonly string sprite_Name = "Weather_Leaf";

		public Background__Weather._Leaf.Effect effect = new Background__Weather._Leaf.Effect ();
		public class Effect {
			public Background__Weather._Leaf.Effect._Time _time = new Background__Weather._Leaf.Effect._Time ();
			public class _Time {
				public readonly float min = 0.375f, max = 0.75f;

			}
		}
	}

	/// <summary>
	/// Same layer count and tuning as _Leaf, but with its own sprite name.
	/// </summary>
	public class _Sakura {
		public int step;
		public float timer;
		public AnimationCurve[] alpha_Anims;
		public readonly int prefab_Number = 2;

		public float[] alphas;
		public readonly float alpha_Front = 1f, alpha_Middle = 0.75f, alpha_Back = 0.5f;

		public int[] lengths;
		public Background__Weather._Sakura._Length _length = new Background__Weather._Sakura._Length ();
		public class _Length {
			public int _1 = 4, _2 = 6, _3 = 8;

		}

		public Background__Weather._Sakura._Movements[] _movements;
		public class _Movements {
			public int step;
			public Background__Weather._Sakura._Movements.Speed speed = new Background__Weather._Sakura._Movements.Speed ();
			public class Speed {
				public float x, x_Accelerate, x_Limit, y;

			}
		}
		public Background__Weather._Sakura.Speeds speeds = new Background__Weather._Sakura.Speeds ();
		public class Speeds {
			public readonly float x_Accelerate = 7.5f, x_Limit = 10f, y = 1.5f, rate = 0.2f;

		}

		public readonly string sprite_Name = "Weather_Sakura";

		public Background__Weather._Sakura.Effect effect = new Background__Weather._Sakura.Effect ();
		public class Effect {
			public Background__Weather._Sakura.Effect._Time _time = new Background__Weather._Sakura.Effect._Time ();
			public class _Time {
				public readonly float min = 0.375f, max = 0.75f;

			}
		}
	}

	/// <summary>
	/// Glow reuses the two-layer scheme. y here is a rise speed, and effect spawns are more
	/// frequent than for leaves.
	/// </summary>
	public class _Glow {
		public int step;
		public float timer;
		public AnimationCurve[] alpha_Anims;
		public readonly int prefab_Number = 2;

		public float[] alphas;
		public readonly float alpha_Front = 1f, alpha_Middle = 0.75f, alpha_Back = 0.5f;

		public int[] lengths;
		public Background__Weather._Glow._Length _length = new Background__Weather._Glow._Length ();
		public class _Length {
			public int _1 = 4, _2 = 6, _3 = 8;

		}

		public Background__Weather._Glow._Movements[] _movements;
		public class _Movements {
			public int step;
			public Background__Weather._Glow._Movements.Speed speed = new Background__Weather._Glow._Movements.Speed ();
			public class Speed {
				public float x, x_Accelerate, x_Limit, y;

			}
		}
		public Background__Weather._Glow.Speeds speeds = new Background__Weather._Glow.Speeds ();
		public class Speeds {
			/// <summary>
			/// Faster acceleration (10) and rise (10) with a smaller sway limit (7.5) than leaves.
			/// </summary>
			public readonly float x_Accelerate = 10f, x_Limit = 7.5f, y = 10f, rate = 0.2f;

		}
		public Background__Weather._Glow.Sprite sprite = new Background__Weather._Glow.Sprite ();
		/// <summary>
		/// Frame animation state. step cycles within 1 and 2, and timer counts toward time (0.075)
		/// between frame changes.
		/// </summary>
		public class Sprite {
			public int step;
			public float timer;
			public readonly float time = 0.075f;

		}
		/// <summary>
		/// Combined with the current frame step by Sprites_Refresh.
		/// </summary>
		public readonly string sprite_Name = "Weather_Glow";

		public Background__Weather._Glow.Effect effect = new Background__Weather._Glow.Effect ();
		public class Effect {
			public Background__Weather._Glow.Effect._Time _time = new Background__Weather._Glow.Effect._Time ();
			public class _Time {
				public readonly float min = 0.15f, max = 0.3f;

			}
		}
	}
}
