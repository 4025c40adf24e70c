/*
 * Tints a full-screen background for the current period (morning, twilight or night) and the
 * current weather, using two sprites: color_Sprite and shader_Sprite. Init__First numbers every
 * index and builds the lookup tables. Init__Second sizes the sprites and paints the starting
 * colours, so it must run after Init__First and after weather.id is usable. Type__Change picks the
 * entry that matches the period and weather and copies its RGB into __sprite.colors. It then
 * builds curves from the sprites' current colours, and _Update plays those curves over
 * change.time.
 */
using UnityEngine;

public class Background__Period : MyBehaviour
{
	public Manager mag;
	/// <summary>
	/// Notified by _Set with the old and new period id whenever the period changes.
	/// </summary>
	public Background__Bg background;
	/// <summary>
	/// Only weather.id and its Term__ tests are used here, to choose the weather part of the colour
	/// entry.
	/// </summary>
	public Background__Weather weather;

	[Space]
	public GameObject root;

	[Space]
	public UISprite color_Sprite;
	public UISprite shader_Sprite;

	[Space]
	[System.NonSerialized]
	public int id;

	/// <summary>
	/// Period ids, filled by Init__Id; the values that _Set receives are compared against these.
	/// </summary>
	public _Id _id = new _Id ();

	public class _Id
	{
		public int morning, twilight, night;
	};

	/// <summary>
	/// Runtime colour state for the two sprites: the target RGB per sprite in colors, and the
	/// transition curves in change.animation.
	/// </summary>
	public __Sprite __sprite = new __Sprite ();

	public class __Sprite
	{
		/// <summary>
		/// Added to screen width and height in Init__Sprite_, so the sprites are slightly larger
		/// than the screen.
		/// </summary>
		public readonly int size_Offset = 2;

		public _Id _id = new _Id ();

		public class _Id
		{
			/// <summary>
			/// Row indexes into colors and change.animation; number, filled last by
			/// Init__Sprite__Id, is used as the row count.
			/// </summary>
			public int color, shader, number;
		};

		public Change change = new Change ();

		public class Change
		{
			public bool is_Active;

			/// <summary>
			/// Length of a transition; each curve runs from 0 to this value, and _Update passes it
			/// to Term_Timer.
			/// </summary>
			public readonly float time = 0.5f;
			public float timer;

			/// <summary>
			/// Indexed [sprite id, channel id], with one linear curve per channel; rebuilt on every
			/// Type__Change.
			/// </summary>
			public AnimationCurve[,] animation;
		};

		/// <summary>
		/// Indexed [sprite id, channel id]; holds the colour the sprites end on, copied from
		/// _type.colors by Color__Set.
		/// </summary>
		public float[,] colors;
	};

	/// <summary>
	/// Holds one colour pair per period-and-weather combination, eighteen in all, with the active
	/// combination in id.
	/// </summary>
	public _Type _type = new _Type ();

	public class _Type
	{
		/// <summary>
		/// Row of _type.colors chosen by Type__Set.
		/// </summary>
		public int id;

		public _Id _id = new _Id ();

		public class _Id
		{
			public int number;

			public Morning morning = new Morning ();

			public class Morning
			{
				public int standard, rain, snow, leaf, sakura, glow;
			};

			public Twilight twilight = new Twilight ();

			public class Twilight
			{
				public int standard, rain, snow, leaf, sakura, glow;
			};

			public Night night = new Night ();

			public class Night
			{
				public int standard, rain, snow, leaf, sakura, glow;
			};
		};

		/// <summary>
		/// Indexed [type id, sprite id, channel id]; it is sized by Init__Type__Container and
		/// filled once by Init__Type__Color.
		/// </summary>
		public float[,,] colors;

		/// <summary>
		/// Each nested entry gives color_ for color_Sprite and shader for shader_Sprite; these
		/// fields are read only once, when Init__Type__Color copies them into colors.
		/// </summary>
		public Morning morning = new Morning ();

		public class Morning
		{
			public Standard standard = new Standard ();

			public class Standard
			{
				public readonly Color color_ = ColorNew (102f, 254f, 255f);
				public readonly Color shader = _Palette._blue.a._3;
			};

			public Rain rain = new Rain ();

			public class Rain
			{
				public readonly Color color_ = _Palette._grey._30;
				public readonly Color shader = _Palette._grey._65;
			};

			public Snow snow = new Snow ();

			public class Snow
			{
				public readonly Color color_ = _Palette.white;
				public readonly Color shader = ColorNew (155f, 235f, 255f);
			};

			public Leaf leaf = new Leaf ();

			public class Leaf
			{
				public readonly Color color_ = _Palette._orange.a._2;
				public readonly Color shader = ColorNew (255f, 238f, 57f);
			};

			public Sakura sakura = new Sakura ();

			public class Sakura
			{
				public readonly Color color_ = ColorNew (102f, 254f, 255f);
				public readonly Color shader = _Palette._blue.a._3;
			};

			public Glow glow = new Glow ();

			public class Glow
			{
				public readonly Color color_ = _Palette._orange.a._3;
				public readonly Color shader = ColorNew (253f, 208f, 0f);
			};
		};

		public Twilight twilight = new Twilight ();

		public class Twilight
		{
			public Standard standard = new Standard ();

			public class Standard
			{
				public readonly Color color_ = ColorNew (237f, 109f, 19f);
				public readonly Color shader = ColorNew (253f, 208f, 0f);
			};

			public Rain rain = new Rain ();

			public class Rain
			{
				public readonly Color color_ = _Palette._grey._60;
				public readonly Color shader = _Palette._grey._85;
			};

			public Snow snow = new Snow ();

			public class Snow
			{
				public readonly Color color_ = _Palette.white;
				public readonly Color shader = _Palette._orange.b._1;
			};

			public Leaf leaf = new Leaf ();

			public class Leaf
			{
				public readonly Color color_ = ColorNew (251f, 124f, 37f);
				public readonly Color shader = ColorNew (255f, 225f, 0f);
			};

			public Sakura sakura = new Sakura ();

			public class Sakura
			{
				public readonly Color color_ = ColorNew (237f, 109f, 19f);
				public readonly Color shader = ColorNew (253f, 208f, 0f);
			};

			public Glow glow = new Glow ();

			public class Glow
			{
				public readonly Color color_ = ColorNew (255f, 179f, 45f);
				public readonly Color shader = ColorNew (251f, 111f, 20f);
			};
		};

		public Night night = new Night ();

		public class Night
		{
			public Standard standard = new Standard ();

			public class Standard
			{
				public readonly Color color_ = ColorNew (38f, 38f, 38f);
				public readonly Color shader = ColorNew (0f, 36f, 103f);
			};

			public Rain rain = new Rain ();

			public class Rain
			{
				public readonly Color color_ = ColorNew (38f, 38f, 38f);
				public readonly Color shader = ColorNew (0f, 31f, 77f);
			};

			public Snow snow = new Snow ();

			public class Snow
			{
				public readonly Color color_ = ColorNew (0f, 31f, 77f);
				public readonly Color shader = _Palette._blue.b._5;
			};

			public Leaf leaf = new Leaf ();

			public class Leaf
			{
				public readonly Color color_ = ColorNew (71f, 0f, 0f);
				public readonly Color shader = ColorNew (113f, 33f, 0f);
			};

			public Sakura sakura = new Sakura ();

			public class Sakura
			{
				public readonly Color color_ = ColorNew (72f, 0f, 25f);
				public readonly Color shader = ColorNew (126f, 0f, 67f);
			};

			public Glow glow = new Glow ();

			public class Glow
			{
				public readonly Color color_ = ColorNew (66f, 0f, 1f);
				public readonly Color shader = _Palette._red._5;
			};
		};
	};

	/// <summary>
	/// Call order matters: Init__Color__Id must precede both container builders, because both use
	/// _color._id.number as a dimension. Init__Type__Container also needs __sprite._id.number, so
	/// Init__Sprite__Id runs before Init__Type.
	/// </summary>
	public void Init__First ()
	{
		Init__Id ();

		Init__Color__Id ();

		Init__Sprite__Id ();

		Init__Type ();

		Init__Sprite__Container ();

		Sprite_Depth (ref color_Sprite, _Sprite.depth.bg.color);
		Sprite_Depth (ref shader_Sprite, _Sprite.depth.bg.shader);

		// Scales root from the orthographic size of the default camera.
		ScaleSet (root, mag.camera.cameras [mag.camera._id._default].orthographicSize);

		// No transition runs until Type__Change starts one, so _Update does nothing before that.
		False (ref __sprite.change.is_Active);
	}

	void Init__Id ()
	{
		// Each Order call gets this shared counter, which starts at -1, so these ids depend on
		// call order; reordering the lines renumbers them.
		int number = -1;

		Order (ref number, ref _id.morning);
		Order (ref number, ref _id.twilight);
		Order (ref number, ref _id.night);
	}

	void Init__Color__Id ()
	{
		int number = -1;

		Order (ref number,ref _color._id.r);
		Order (ref number, ref _color._id.g);
		Order (ref number, ref _color._id.b);

		// Filled after r, g and b and used as the channel dimension of every colour array, so any
		// new channel must be added above this line.
		Order (ref number, ref _color._id.number);
	}

	void Init__Sprite__Id ()
	{
		int number = -1;

		Order (ref number, ref __sprite._id.color);
		Order (ref number, ref __sprite._id.shader);

		Order (ref number, ref __sprite._id.number);
	}

	void Init__Type ()
	{
		Init__Type__Id ();

		Init__Type__Container ();

		Init__Type__Color ();
	}

	void Init__Type__Id ()
	{
		int number = -1;

		Order (ref number, ref _type._id.morning.standard);
		Order (ref number, ref _type._id.morning.rain);
		Order (ref number, ref _type._id.morning.snow);
		Order (ref number, ref _type._id.morning.leaf);
		Order (ref number, ref _type._id.morning.sakura);
		Order (ref number, ref _type._id.morning.glow);

		Order (ref number, ref _type._id.twilight.standard);
		Order (ref number, ref _type._id.twilight.rain);
		Order (ref number, ref _type._id.twilight.snow);
		Order (ref number, ref _type._id.twilight.leaf);
		Order (ref number, ref _type._id.twilight.sakura);
		Order (ref number, ref _type._id.twilight.glow);

		Order (ref number, ref _type._id.night.standard);
		Order (ref number, ref _type._id.night.rain);
		Order (ref number, ref _type._id.night.snow);
		Order (ref number, ref _type._id.night.leaf);
		Order (ref number, ref _type._id.night.sakura);
		Order (ref number, ref _type._id.night.glow);

		// Filled last and used as the first dimension of _type.colors; new combinations go above
		// it and need a matching line in Init__Type__Color.
		Order (ref number, ref _type._id.number);
	}

	void Init__Type__Container ()
	{
		// Every cell starts at 0f until Init__Type__Color fills it.
		_type.colors = new float[_type._id.number, __sprite._id.number, _color._id.number];
	}

	void Init__Type__Color ()
	{
		Init__Type__Color_ (_type._id.morning.standard, _type.morning.standard.color_, _type.morning.standard.shader);
		Init__Type__Color_ (_type._id.morning.rain, _type.morning.rain.color_, _type.morning.rain.shader);
		Init__Type__Color_ (_type._id.morning.snow, _type.morning.snow.color_, _type.morning.snow.shader);
		Init__Type__Color_ (_type._id.morning.leaf, _type.morning.leaf.color_, _type.morning.leaf.shader);
		Init__Type__Color_ (_type._id.morning.sakura, _type.morning.sakura.color_, _type.morning.sakura.shader);
		Init__Type__Color_ (_type._id.morning.glow, _type.morning.glow.color_, _type.morning.glow.shader);

		Init__Type__Color_ (_type._id.twilight.standard, _type.twilight.standard.color_, _type.twilight.standard.shader);
		Init__Type__Color_ (_type._id.twilight.rain, _type.twilight.rain.color_, _type.twilight.rain.shader);
		Init__Type__Color_ (_type._id.twilight.snow, _type.twilight.snow.color_, _type.twilight.snow.shader);
		Init__Type__Color_ (_type._id.twilight.leaf, _type.twilight.leaf.color_, _type.twilight.leaf.shader);
		Init__Type__Color_ (_type._id.twilight.sakura, _type.twilight.sakura.color_, _type.twilight.sakura.shader);
		Init__Type__Color_ (_type._id.twilight.glow, _type.twilight.glow.color_, _type.twilight.glow.shader);

		Init__Type__Color_ (_type._id.night.standard, _type.night.standard.color_, _type.night.standard.shader);
		Init__Type__Color_ (_type._id.night.rain, _type.night.rain.color_, _type.night.rain.shader);
		Init__Type__Color_ (_type._id.night.snow, _type.night.snow.color_, _type.night.snow.shader);
		Init__Type__Color_ (_type._id.night.leaf, _type.night.leaf.color_, _type.night.leaf.shader);
		Init__Type__Color_ (_type._id.night.sakura, _type.night.sakura.color_, _type.night.sakura.shader);
		Init__Type__Color_ (_type._id.night.glow, _type.night.glow.color_, _type.night.glow.shader);
	}

	/// <summary>
	/// Splits each Color into its r, g and b floats. Alpha is not stored, because the sprites are
	/// always drawn with alpha 1.
	/// </summary>
	void Init__Type__Color_ (int Id, Color Color_, Color Shader)
	{
		_type.colors [Id, __sprite._id.color, _color._id.r] = Color_.r;
		_type.colors [Id, __sprite._id.color, _color._id.g] = Color_.g;
		_type.colors [Id, __sprite._id.color, _color._id.b] = Color_.b;

		_type.colors [Id, __sprite._id.shader, _color._id.r] = Shader.r;
		_type.colors [Id, __sprite._id.shader, _color._id.g] = Shader.g;
		_type.colors [Id, __sprite._id.shader, _color._id.b] = Shader.b;
	}

	void Init__Sprite__Container ()
	{
		__sprite.colors = new float[__sprite._id.number, _color._id.number];

		// Only the array is created here; its curves stay null until Type__Change fills them,
		// which is why _Update reads them only while is_Active is true.
		__sprite.change.animation = new AnimationCurve[__sprite._id.number, _color._id.number];
	}

	/// <summary>
	/// Sets the colours straight away with no transition: Type__Set chooses the row, Color__Set
	/// copies it, and Sprite__Set paints it.
	/// </summary>
	public void Init__Second ()
	{
		Init__Sprite ();

		Type__Set (weather.id);

		Color__Set ();

		Sprite__Set ();
	}

	void Init__Sprite ()
	{
		Init__Sprite_ (ref color_Sprite);
		Init__Sprite_ (ref shader_Sprite);
	}

	/// <summary>
	/// Example: a screen 1080 wide gives a sprite 1082 wide.
	/// </summary>
	void Init__Sprite_ (ref UISprite Sprite)
	{
		Sprite.width = _Screen.width + __sprite.size_Offset;
		Sprite.height = _Screen.height + __sprite.size_Offset;
	}

	/// <summary>
	/// Does nothing at all unless Term_Single_Server_Mode returns true. In that mode the tap sound
	/// plays even when Id equals the current period.
	/// </summary>
	public void Change (int Id)
	{
		if (mag.multi.Term_Single_Server_Mode ()) {
			if (id != Id) {
				_Set (Id);
			}

			mag.sound.Tap ();
		}
	}

	/// <summary>
	/// Callable without the mode check in Change; repeating the current id does nothing.
	/// </summary>
	public void _Set (int Id)
	{
		if (id != Id) {
			// Saved before Set so that background.Period__Change gets both the old and the new
			// period.
			int old_Id = id;
			Set (ref id, Id);

			background.Period__Change (old_Id, id);

			// The new id is written to the period file under the auto_Save key.
			string file_Path = mag.data.File__Path__Period (mag.data._key.id.auto_Save);

			mag.data.File__Save__Int (id, file_Path);

			mag.multi.passage.Period_Change ();

			// Run after id is updated, so Type__Set looks at the new period; the current
			// weather.id is kept.
			Type__Change (weather.id);

			mag.graphic.Refresh_Now ();

			mag.player.sprite.Handheld_Trilinear_Refresh ();
			mag.guest.Handheld_Trilinear_Refresh ();

			mag.sound.Background__Refresh ();
		}
	}

	/// <summary>
	/// Order is required: Type__Set picks the row, Color__Set writes the targets, and only then can
	/// the curves read those targets as end values. The start values are the sprites' colours at
	/// this moment, so a change made in the middle of a transition starts from the blended colour
	/// shown.
	/// </summary>
	public void Type__Change (int Weather_Id)
	{
		Type__Set (Weather_Id);

		Color__Set ();

		Type__Change_ (__sprite._id.color, _color._id.r, color_Sprite.color.r);
		Type__Change_ (__sprite._id.color, _color._id.g, color_Sprite.color.g);
		Type__Change_ (__sprite._id.color, _color._id.b, color_Sprite.color.b);

		Type__Change_ (__sprite._id.shader, _color._id.r, shader_Sprite.color.r);
		Type__Change_ (__sprite._id.shader, _color._id.g, shader_Sprite.color.g);
		Type__Change_ (__sprite._id.shader, _color._id.b, shader_Sprite.color.b);

		// The timer is reset before is_Active is set, so the first _Update evaluates the new
		// curves from 0.
		Zero (ref __sprite.change.timer);
		True (ref __sprite.change.is_Active);
	}

	void Type__Change_ (int Sprite_Id, int Color_Id, float Color_Float)
	{
		// Example: a red channel that is 0.2 now and 0.8 in the target becomes a straight line
		// from (0, 0.2) to (0.5, 0.8).
		__sprite.change.animation [Sprite_Id, Color_Id] = AnimationCurve.Linear (0, Color_Float, __sprite.change.time, __sprite.colors [Sprite_Id, Color_Id]);
	}

	/// <summary>
	/// Checks the period first, then weather in the order rain, snow, leaf, sakura, glow; the first
	/// test that passes sets the type, and standard is used when none pass. Example: morning with
	/// rain gives _type._id.morning.rain. If id matches no period, _type.id keeps its earlier
	/// value.
	/// </summary>
	void Type__Set (int Weather_Id)
	{
		if (Term__Morning ()) {
			if (weather.Term__Rain (Weather_Id)) {
				Set (ref _type.id, _type._id.morning.rain);
			} else if (weather.Term__Snow (Weather_Id)) {
				Set (ref _type.id, _type._id.morning.snow);
			} else if (weather.Term__Leaf (Weather_Id)) {
				Set (ref _type.id, _type._id.morning.leaf);
			} else if (weather.Term__Sakura (Weather_Id)) {
				Set (ref _type.id, _type._id.morning.sakura);
			} else if (weather.Term__Glow (Weather_Id)) {
				Set (ref _type.id, _type._id.morning.glow);
			} else {
				Set (ref _type.id, _type._id.morning.standard);
			}
		} else if (Term__Twilight ()) {
			if (weather.Term__Rain (Weather_Id)) {
				Set (ref _type.id, _type._id.twilight.rain);
			} else if (weather.Term__Snow (Weather_Id)) {
				Set (ref _type.id, _type._id.twilight.snow);
			} else if (weather.Term__Leaf (Weather_Id)) {
				Set (ref _type.id, _type._id.twilight.leaf);
			} else if (weather.Term__Sakura (Weather_Id)) {
				Set (ref _type.id, _type._id.twilight.sakura);
			} else if (weather.Term__Glow (Weather_Id)) {
				Set (ref _type.id, _type._id.twilight.glow);
			} else {
				Set (ref _type.id, _type._id.twilight.standard);
			}
		} else if (Term__Night ()) {
			if (weather.Term__Rain (Weather_Id)) {
				Set (ref _type.id, _type._id.night.rain);
			} else if (weather.Term__Snow (Weather_Id)) {
				Set (ref _type.id, _type._id.night.snow);
			} else if (weather.Term__Leaf (Weather_Id)) {
				Set (ref _type.id, _type._id.night.leaf);
			} else if (weather.Term__Sakura (Weather_Id)) {
				Set (ref _type.id, _type._id.night.sakura);
			} else if (weather.Term__Glow (Weather_Id)) {
				Set (ref _type.id, _type._id.night.glow);
			} else {
				Set (ref _type.id, _type._id.night.standard);
			}
		}
	}

	void Color__Set ()
	{
		Color__Set_ (__sprite._id.color, _color._id.r);
		Color__Set_ (__sprite._id.color, _color._id.g);
		Color__Set_ (__sprite._id.color, _color._id.b);

		Color__Set_ (__sprite._id.shader, _color._id.r);
		Color__Set_ (__sprite._id.shader, _color._id.g);
		Color__Set_ (__sprite._id.shader, _color._id.b);
	}

	void Color__Set_ (int Sprite_Id, int Color_Id)
	{
		// Reads the row for the current _type.id, so Type__Set must have run first.
		__sprite.colors [Sprite_Id, Color_Id] = _type.colors [_type.id, Sprite_Id, Color_Id];
	}

	void Sprite__Set ()
	{
		Sprite__Set_ (ref color_Sprite, __sprite._id.color);
		Sprite__Set_ (ref shader_Sprite, __sprite._id.shader);
	}

	void Sprite__Set_ (ref UISprite Sprite, int Sprite_Id)
	{
		// Alpha is fixed at 1, because _type.colors holds only RGB.
		Sprite_Color (ref Sprite, new Color (__sprite.colors [Sprite_Id, _color._id.r],
			__sprite.colors [Sprite_Id, _color._id.g],
			__sprite.colors [Sprite_Id, _color._id.b],
			1f));
	}

	/// <summary>
	/// While a transition is active, each frame paints the curve value for the current timer. Once
	/// Term_Timer returns true, the exact target colours are painted and the transition ends, so
	/// the last frame lands on __sprite.colors and not on a curve sample.
	/// </summary>
	public void _Update ()
	{
		if (__sprite.change.is_Active) {
			if (Term_Timer (ref __sprite.change.timer, __sprite.change.time)) {
				Sprite__Set ();
			
				False (ref __sprite.change.is_Active);
			} else {
				Update__Color (ref color_Sprite, __sprite._id.color);
				Update__Color (ref shader_Sprite, __sprite._id.shader);
			}
		}
	}

	void Update__Color (ref UISprite Sprite, int Sprite_Id)
	{
		Sprite_Color (ref Sprite, new Color (__sprite.change.animation [Sprite_Id, _color._id.r].Evaluate (__sprite.change.timer),
			__sprite.change.animation [Sprite_Id, _color._id.g].Evaluate (__sprite.change.timer),
			__sprite.change.animation [Sprite_Id, _color._id.b].Evaluate (__sprite.change.timer),
			1f));
	}

	public bool Term__Morning ()
	{
		if (id == _id.morning) {
			return true;
		}

		return false;
	}

	public bool Term__Twilight ()
	{
		if (id == _id.twilight) {
			return true;
		}

		return false;
	}

	public bool Term__Night ()
	{
		if (id == _id.night) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// Channel ids used as the last index of every colour array here; Init__Color__Id fills them.
	/// </summary>
	public _Color _color = new _Color ();

	public class _Color
	{
		public _Id _id = new _Id ();

		public class _Id
		{
			public int r, g, b, number;
		};
	};
}
