using UnityEngine;

/// <summary>
/// The colour table stands inside MyBehaviour, as the game reads it: _Palette in its scripts,
/// MyBehaviour._Palette from outside.
/// </summary>
public partial class MyBehaviour
{
	/// <summary>
	/// The game's colour table. The colours are art: each group is its named hue, and a group's
	/// scale runs from near white at _0 through the hue itself at _3 to dark at _6. The greys are
	/// brightness in percent (_50 is half grey). Where the name says the colour, it is that colour.
	/// </summary>
	public static class _Palette
	{
		public static readonly Color white  = new Color(1f, 1f, 1f, 1f);
		public static readonly Color black  = new Color(0f, 0f, 0f, 1f);
		public static readonly Color red    = new Color(1f, 0f, 0f, 1f);
		public static readonly Color yellow = new Color(1f, 1f, 0f, 1f);
		public static readonly Color skin   = new Color(1f, 0.84f, 0.7f, 1f);

		public static readonly Hue _red        = new Hue(new Color(0.9f, 0.15f, 0.15f, 1f));
		public static readonly Hue _brownred   = new Hue(new Color(0.6f, 0.25f, 0.2f, 1f));
		public static readonly Hue _brown      = new Hue(new Color(0.55f, 0.35f, 0.2f, 1f));
		public static readonly Hue _orange     = new Hue(new Color(1f, 0.55f, 0.15f, 1f));
		public static readonly Hue _yellow     = new Hue(new Color(1f, 0.85f, 0.2f, 1f));
		public static readonly Hue _green      = new Hue(new Color(0.3f, 0.75f, 0.3f, 1f));
		public static readonly Hue _greenblue  = new Hue(new Color(0.2f, 0.7f, 0.65f, 1f));
		public static readonly Hue _blue       = new Hue(new Color(0.2f, 0.45f, 0.9f, 1f));
		public static readonly Hue _bluepurple = new Hue(new Color(0.4f, 0.35f, 0.85f, 1f));
		public static readonly Hue _purple     = new Hue(new Color(0.6f, 0.3f, 0.8f, 1f));
		public static readonly Hue _pink       = new Hue(new Color(1f, 0.5f, 0.7f, 1f));
		public static readonly Grey _grey      = new Grey();

		/// <summary>
		/// Level 0 is near white, 3 is Base, 6 is near black; levels in between blend linearly.
		/// </summary>
		public static Color Level(Color Base, float Level_)
		{
			if (Level_ <= 3f)
			{
				return Color.Lerp(white, Base, 0.25f + 0.75f * Level_ / 3f);
			}
			return Color.Lerp(Base, black, 0.75f * (Level_ - 3f) / 3f);
		}

		/// <summary>
		/// One hue in quarter steps from _0 to _6.
		/// </summary>
		public class Scale
		{
			public readonly Color _0, _0_25, _0_5, _0_75, _1, _1_25, _1_5, _1_75, _2, _2_25, _2_5, _2_75, _3,
				_3_25, _3_5, _3_75, _4, _4_25, _4_5, _4_75, _5, _5_25, _5_5, _6;

			public Scale(Color Base)
			{
				_0 = Level(Base, 0f); _0_25 = Level(Base, 0.25f); _0_5 = Level(Base, 0.5f); _0_75 = Level(Base, 0.75f);
				_1 = Level(Base, 1f); _1_25 = Level(Base, 1.25f); _1_5 = Level(Base, 1.5f); _1_75 = Level(Base, 1.75f);
				_2 = Level(Base, 2f); _2_25 = Level(Base, 2.25f); _2_5 = Level(Base, 2.5f); _2_75 = Level(Base, 2.75f);
				_3 = Level(Base, 3f); _3_25 = Level(Base, 3.25f); _3_5 = Level(Base, 3.5f); _3_75 = Level(Base, 3.75f);
				_4 = Level(Base, 4f); _4_25 = Level(Base, 4.25f); _4_5 = Level(Base, 4.5f); _4_75 = Level(Base, 4.75f);
				_5 = Level(Base, 5f); _5_25 = Level(Base, 5.25f); _5_5 = Level(Base, 5.5f);
				_6 = Level(Base, 6f);
			}
		}

		/// <summary>
		/// A colour group: its own scale, a (the hue) and b (the hue, a little greyer) scales, light
		/// and dark, and a row of lights from _1 (lightest) to _5.
		/// </summary>
		public class Hue : Scale
		{
			public readonly Scale a, b;
			public readonly Color light, dark;
			public readonly Light _light;

			public Hue(Color Base) : base(Base)
			{
				a = new Scale(Base);
				float grey = (Base.r + Base.g + Base.b) / 3f;
				b = new Scale(Color.Lerp(Base, new Color(grey, grey, grey, 1f), 0.25f));
				light = Color.Lerp(Base, white, 0.5f);
				dark = Color.Lerp(Base, black, 0.5f);
				_light = new Light(Base);
			}

			public class Light
			{
				public readonly Color _1, _2, _3, _4, _5;

				public Light(Color Base)
				{
					_1 = Color.Lerp(Base, white, 0.75f);
					_2 = Color.Lerp(Base, white, 0.6f);
					_3 = Color.Lerp(Base, white, 0.45f);
					_4 = Color.Lerp(Base, white, 0.3f);
					_5 = Color.Lerp(Base, white, 0.15f);
				}
			}
		}

		/// <summary>
		/// Greys by brightness in percent.
		/// </summary>
		public class Grey
		{
			public readonly Color _5 = Percent(5f), _10 = Percent(10f), _15 = Percent(15f), _20 = Percent(20f),
				_25 = Percent(25f), _30 = Percent(30f), _35 = Percent(35f), _40 = Percent(40f), _45 = Percent(45f),
				_50 = Percent(50f), _52_5 = Percent(52.5f), _55 = Percent(55f), _60 = Percent(60f), _65 = Percent(65f),
				_70 = Percent(70f), _75 = Percent(75f), _80 = Percent(80f), _85 = Percent(85f), _90 = Percent(90f),
				_95 = Percent(95f);

			static Color Percent(float Brightness)
			{
				return new Color(Brightness / 100f, Brightness / 100f, Brightness / 100f, 1f);
			}
		}
	}
}
