using UnityEngine;

/// <summary>
/// Holds the per-pose depth layout of every character image (chr._images, one slot per
/// _Image.state id) and the depth tables the pose classes pick from. The tables hold symbolic ids;
/// Character__Sprite maps each id to a real sprite depth through _Sprite.depth.player_Images.
/// </summary>
public class Character__Image : MyBehaviour
{
	public Manager mag;
	public Character__Manager chr;

	public Character__Image__State state;
	public Character__Image__Step step;
	public Character__Image__Standard standard;
	public Character__Image__Special special;

	public _Arm _arm = new _Arm();
	public _Leg _leg = new _Leg();
	public _Foot _foot = new _Foot();
	public _Hat _hat = new _Hat();
	public _Head _head = new _Head();
	public _Run _run = new _Run();

	public class _Arm {
		public Depth depth = new Depth();
		public class Depth {
			public int[] tiles;
			public int[] backs;
			public int[] middles;
			public int[] fronts;
		}
	}
	public class _Leg {
		public Depth depth = new Depth();
		public class Depth {
			public int[] tiles;
			public int[] backs;
			public int[] middles;
			public int[] fronts;
		}
	}
	public class _Foot {
		public Depth depth = new Depth();
		public class Depth {
			public Layer tile = new Layer();
			public Layer back = new Layer();
			public Layer middle = new Layer();
			public Layer front = new Layer();
		}
		public class Layer {
			public int[] backs;
			public int[] fronts;
		}
	}
	public class _Hat {
		public Depth depth = new Depth();
		public class Depth {
			public int back;
			public int front;
		}
	}
	public class _Head {
		public Depth depth = new Depth();
		public class Depth {
			public int back;
			public int front;
		}
	}
	/// <summary>
	/// Run set types: Ground.Run compares against these to add the arm overrides of each set.
	/// </summary>
	public class _Run {
		public int standard;
		public int carry;
		public int throw_Charge;
		public int umberlla;
		public int blow_Bubble;
	}

	/// <summary>
	/// Needs _Image.state numbered (Init__Db__Image__State) first. Every pose starts from the
	/// standard layout; the standard and special pose classes then overwrite what they set.
	/// </summary>
	public void Init()
	{
		Init__Depth();
		Init__Run();
		Init__Images();
		standard.Init();
		special.Init();
	}

	/// <summary>
	/// Numbers every depth id from 1 up, so no id equals the 0 an unset slot holds.
	/// </summary>
	void Init__Depth()
	{
		int I = 0;
		Init__Depths(ref I, ref _arm.depth.tiles, _Sprite._player_Image.number.arms);
		Init__Depths(ref I, ref _arm.depth.backs, _Sprite._player_Image.number.arms);
		Init__Depths(ref I, ref _arm.depth.middles, _Sprite._player_Image.number.arms);
		Init__Depths(ref I, ref _arm.depth.fronts, _Sprite._player_Image.number.arms);

		Init__Depths(ref I, ref _leg.depth.tiles, _Sprite._player_Image.number.legs);
		Init__Depths(ref I, ref _leg.depth.backs, _Sprite._player_Image.number.legs);
		Init__Depths(ref I, ref _leg.depth.middles, _Sprite._player_Image.number.legs);
		Init__Depths(ref I, ref _leg.depth.fronts, _Sprite._player_Image.number.legs);

		Init__Depths(ref I, ref _foot.depth.tile.backs, _Sprite._player_Image.number.foots);
		Init__Depths(ref I, ref _foot.depth.tile.fronts, _Sprite._player_Image.number.foots);
		Init__Depths(ref I, ref _foot.depth.back.backs, _Sprite._player_Image.number.foots);
		Init__Depths(ref I, ref _foot.depth.back.fronts, _Sprite._player_Image.number.foots);
		Init__Depths(ref I, ref _foot.depth.middle.backs, _Sprite._player_Image.number.foots);
		Init__Depths(ref I, ref _foot.depth.middle.fronts, _Sprite._player_Image.number.foots);
		Init__Depths(ref I, ref _foot.depth.front.backs, _Sprite._player_Image.number.foots);
		Init__Depths(ref I, ref _foot.depth.front.fronts, _Sprite._player_Image.number.foots);

		Order(ref I, ref _hat.depth.back);
		Order(ref I, ref _hat.depth.front);
		Order(ref I, ref _head.depth.back);
		Order(ref I, ref _head.depth.front);
	}
	void Init__Depths(ref int I, ref int[] Depths, int Number)
	{
		Depths = new int[Number];
		for(int i = 0; i < Depths.Length; i++)
			Order(ref I, ref Depths[i]);
	}
	void Init__Run()
	{
		int I = -1;
		Order(ref I, ref _run.standard);
		Order(ref I, ref _run.carry);
		Order(ref I, ref _run.throw_Charge);
		Order(ref I, ref _run.umberlla);
		Order(ref I, ref _run.blow_Bubble);
	}
	/// <summary>
	/// One slot per image state, each with the standing layout that Character__Sprite.Depth__Set
	/// also starts from: right arm and leg in the middle, left arm and leg behind, head and hat in
	/// front.
	/// </summary>
	void Init__Images()
	{
		chr._images = new Character__Manager._Images[_Image.state.number];
		for(int i = 0; i < chr._images.Length; i++)
		{
			chr._images[i] = new Character__Manager._Images();

			Init__State__Arm_Right(i, _arm.depth.middles, 0, 1, 2, 3, 4, 5);
			Init__State__Arm_Left(i, _arm.depth.backs, 0, 1, 2, 3, 4, 5);
			Init__State__Leg_Right(i, _leg.depth.middles, _foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
			Init__State__Leg_Left(i, _leg.depth.backs, _foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);

			Set(ref chr._images[i].depth.hat, _hat.depth.front);
			Set(ref chr._images[i].depth.head, _head.depth.front);
		}
	}

	/// <summary>
	/// The six indexes pick from Depths, in this order: upper front, upper back, lower front,
	/// lower back, sleeve, hand.
	/// </summary>
	public void Init__State__Arm_Right(int Image_State, int[] Depths, int Upper_Front, int Upper_Back, int Lower_Front, int Lower_Back, int Sleeve, int Hand)
	{
		Init__State__Arm(chr._images[Image_State].depth.arm.right, Depths, Upper_Front, Upper_Back, Lower_Front, Lower_Back, Sleeve, Hand);
	}
	public void Init__State__Arm_Left(int Image_State, int[] Depths, int Upper_Front, int Upper_Back, int Lower_Front, int Lower_Back, int Sleeve, int Hand)
	{
		Init__State__Arm(chr._images[Image_State].depth.arm.left, Depths, Upper_Front, Upper_Back, Lower_Front, Lower_Back, Sleeve, Hand);
	}
	void Init__State__Arm(Character__Manager._Image_Depth_Arm Arm, int[] Depths, int Upper_Front, int Upper_Back, int Lower_Front, int Lower_Back, int Sleeve, int Hand)
	{
		Set(ref Arm.upper.front, Depths[Upper_Front]);
		Set(ref Arm.upper.back, Depths[Upper_Back]);
		Set(ref Arm.lower.front, Depths[Lower_Front]);
		Set(ref Arm.lower.back, Depths[Lower_Back]);
		Set(ref Arm.sleeve, Depths[Sleeve]);
		Set(ref Arm.hand, Depths[Hand]);
	}

	/// <summary>
	/// The upper leg takes Legs[Leg] and the lower leg the other slot; the upper foot takes
	/// Foots[Foot] and the lower foot the other slot.
	/// </summary>
	public void Init__State__Leg_Right(int Image_State, int[] Legs, int[] Foots, int Leg, int Foot)
	{
		Init__State__Leg(chr._images[Image_State].depth.leg.right, chr._images[Image_State].depth.foot.right, Legs, Foots, Leg, Foot);
	}
	public void Init__State__Leg_Left(int Image_State, int[] Legs, int[] Foots, int Leg, int Foot)
	{
		Init__State__Leg(chr._images[Image_State].depth.leg.left, chr._images[Image_State].depth.foot.left, Legs, Foots, Leg, Foot);
	}
	void Init__State__Leg(Character__Manager._Image_Depth_Leg Leg_, Character__Manager._Image_Depth_Foot Foot_, int[] Legs, int[] Foots, int Leg, int Foot)
	{
		Set(ref Leg_.upper, Legs[Leg]);
		Set(ref Leg_.lower, Legs[Init__State__Leg_Other(Leg)]);
		Set(ref Foot_.upper, Foots[Foot]);
		Set(ref Foot_.lower, Foots[Init__State__Leg_Other(Foot)]);
	}
	/// <summary>
	/// The other of the two leg slots: back gives front, front gives back.
	/// </summary>
	public int Init__State__Leg_Other(int Depth)
	{
		if(Depth == _Image._depth.back) return _Image._depth.front;
		return _Image._depth.back;
	}

	/// <summary>
	/// Bodies whose idle stance stands with the legs close (droop close, slim, kimono) take the
	/// close-leg image sets.
	/// </summary>
	public bool Term__Body_Idle__Leg_Close(int Body_Id)
	{
		int idle = _Dressing.bodys[Body_Id].body.idle;
		if(
			idle == _Dressing._body.idle.droop.close ||
			idle == _Dressing._body.idle.slim ||
			idle == _Dressing._body.idle.kimono
		) { return true; }
		return false;
	}
}
