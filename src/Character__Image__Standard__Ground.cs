/*
 * Fills in, for every ground pose state listed in _Image.state, which entry of image's arm, leg
 * and foot depth arrays each body slot of chr._images uses. Init is the single entry point and
 * calls one helper per state or state group, passing the state number. Each helper either hands an
 * index list and one depth array to an image.Init__State__ method or writes single slots through
 * Set by ref. chr._images (indexed by state number) and the depth arrays on image are the data
 * every method shares.
 */
using UnityEngine;

public class Character__Image__Standard__Ground : MyBehaviour
{
	#region Components

	public Manager mag;
	/// <summary>
	/// Holds _images, indexed by the state numbers from _Image.state; every method here writes
	/// depth choices into one entry of it.
	/// </summary>
	public Character__Manager chr;
	/// <summary>
	/// Supplies the _arm, _leg and _foot depth arrays, the _run type values compared in Run__Type,
	/// and the Init__State__ helpers that fill one limb of a state from a single array.
	/// </summary>
	public Character__Image image;
	public Character__Image__Standard__Ground__Squat squat;

	#endregion

	public Character__Image__Standard__Ground()
	{}
	/// <summary>
	/// Dereferences chr, image and squat directly, so they must be assigned and chr._images must
	/// hold every state number used below, or the call throws. Adding a pose state means adding a
	/// call here.
	/// </summary>
	public void Init()
	{
		// Standard idle: droop-close and kimono write legs and feet only, pocket writes only the
		// right arm, and slim writes both arms and the legs.
		Idle__Leg_Close(_Image.state.idle.standard.droop.close);		
		Idle__Pocket(_Image.state.idle.standard.pocket);		
		Idle__Slim(_Image.state.idle.standard.slim);		
		Idle__Leg_Close(_Image.state.idle.standard.kimono);
		
		// Every carry idle gives the left arm the carry list 4,1,3,2,5,0; the pocket and slim
		// variants look up their own states inside their helpers.
		Idle__Carry__Arm_Left(_Image.state.idle.carry.standard);
		Idle__Carry__Arm_Left(_Image.state.idle.carry.droop.standard);
		Idle__Carry__Leg_Close(_Image.state.idle.carry.droop.close);
		Idle__Carry__Pocket();
		Idle__Carry__Slim();
		Idle__Carry__Leg_Close(_Image.state.idle.carry.kimono);
	
		// Umbrella slim goes through Idle__Leg_Close, not Idle__Slim, so unlike standard slim its
		// arms get no entries here.
		Idle__Leg_Close(_Image.state.idle.umberlla.droop.close);
		Idle__Pocket(_Image.state.idle.umberlla.pocket);
		Idle__Leg_Close(_Image.state.idle.umberlla.slim);
		Idle__Leg_Close(_Image.state.idle.umberlla.kimono);

		// Stun
		int i = 0;
		Stun_1(_Image.state.stun[i ++]);
		Stun_2(_Image.state.stun[i ++]);
	
		// Each slap pose has phases _1 and _2 of two frames each; phase 1 of standard, close and
		// pocket gets its own arm lists, while phase 2 and all slim and kimono frames reuse the
		// matching idle helper.
		Slap_Bear__Standard__1(_Image.state.slap_Bear.standard._1._1);
		Slap_Bear__Standard__1(_Image.state.slap_Bear.standard._1._2);
		Slap_Bear__Close__1(_Image.state.slap_Bear.close._1._1);
		Slap_Bear__Close__1(_Image.state.slap_Bear.close._1._2);
		Idle__Leg_Close(_Image.state.slap_Bear.close._2._1);
		Idle__Leg_Close(_Image.state.slap_Bear.close._2._2);
		Slap_Bear__Pocket__1(_Image.state.slap_Bear.pocket._1._1);
		Slap_Bear__Pocket__1(_Image.state.slap_Bear.pocket._1._2);
		Idle__Pocket(_Image.state.slap_Bear.pocket._2._1);
		Idle__Pocket(_Image.state.slap_Bear.pocket._2._2);
		Idle__Slim(_Image.state.slap_Bear.slim._1._1);
		Idle__Slim(_Image.state.slap_Bear.slim._1._2);
		Idle__Slim(_Image.state.slap_Bear.slim._2._1);
		Idle__Slim(_Image.state.slap_Bear.slim._2._2);
		Idle__Leg_Close(_Image.state.slap_Bear.kimono._1._1);
		Idle__Leg_Close(_Image.state.slap_Bear.kimono._1._2);
		Idle__Leg_Close(_Image.state.slap_Bear.kimono._2._1);
		Idle__Leg_Close(_Image.state.slap_Bear.kimono._2._2);
		Pick(_Image.state.pick);

		squat.Init();
		Down(_Image.state.down);
		
		// Each run type passes its frame states with its type value from image._run; Run__Type
		// then adds that type's arm layout to every frame.
		Run(_Image.state.run.standard, image._run.standard);
		Run(_Image.state.run.carry, image._run.carry);
		Run(_Image.state.run.throw_Charge, image._run.throw_Charge);
		Run(_Image.state.run.umberlla, image._run.umberlla);
		Run(_Image.state.run.blow_Bubble, image._run.blow_Bubble);
			
		Dash__Standard();
		Dash__Gun_Shoot();
		
		// Standard brake and both gun-shoot brake states share one layout; carry differs only in
		// left-arm indices.
		Brake(_Image.state.brake.standard);
		Brake__Carry(_Image.state.brake.carry);
		Brake__Slash(_Image.state.brake.slash);
		Brake(_Image.state.brake.gun_Shoot.shoot);
		Brake(_Image.state.brake.gun_Shoot.end);
		
		Slide(_Image.state.slide.standard);
		Slide(_Image.state.slide.umberlla);
	}

	/// <summary>
	/// Both legs get identical entries: lower leg from leg backs at the back depth, and foot upper
	/// and lower from back.fronts at back and front respectively. Upper legs are not written.
	/// </summary>
	public void Idle__Leg_Close(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.leg.right.lower,	image._leg.depth.backs[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.right.upper,	image._foot.depth.back.fronts[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.right.lower,	image._foot.depth.back.fronts[_Image._depth.front]);

		Set(ref chr._images[Image_State].depth.leg.left.lower,	image._leg.depth.backs[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.left.upper,	image._foot.depth.back.fronts[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.left.lower,	image._foot.depth.back.fronts[_Image._depth.front]);
	}
	/// <summary>
	/// Written slot by slot because the arm mixes arrays (upper.front and hand from middles, the
	/// rest from backs), while the Init__State__ helpers take a single array.
	/// </summary>
	public void Idle__Pocket__Arm_Right(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.right.upper.front,	image._arm.depth.middles[1]);
		Set(ref chr._images[Image_State].depth.arm.right.upper.back,	image._arm.depth.backs[0]);

		Set(ref chr._images[Image_State].depth.arm.right.lower.front,	image._arm.depth.backs[2]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.back,	image._arm.depth.backs[1]);

		Set(ref chr._images[Image_State].depth.arm.right.hand,			image._arm.depth.middles[4]);
	}
	
	/// <summary>
	/// Hands middles with the list 1,0,3,2,5,4; Pick, the squat poses and
	/// Run__Throw_Charge__Arm_Right pass the same list.
	/// </summary>
	public void Idle__Slim__Arm_Right(int Image_State)
	{
		image.Init__State__Arm_Right	(Image_State, image._arm.depth.middles, 1, 0, 3, 2, 5, 4);
	}
	/// <summary>
	/// Uses backs with 3,1,2,0,5,4, the same order Brake gives the right arm from backs.
	/// </summary>
	public void Idle__Slim__Arm_Left(int Image_State)
	{
		image.Init__State__Arm_Left		(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
	}

	/// <summary>
	/// The same list from backs is used by Stun_2 and Run__Standard__8__Arm_Left.
	/// </summary>
	void Idle__Carry__Arm_Left(int Image_State)
	{
		image.Init__State__Arm_Left		(Image_State, image._arm.depth.backs, 4, 1, 3, 2, 5, 0);
	}
	/// <summary>
	/// Only the right arm is written for pocket poses.
	/// </summary>
	void Idle__Pocket(int Image_State)
	{
		Idle__Pocket__Arm_Right(Image_State);
	}
	void Idle__Slim(int Image_State)
	{
		Idle__Slim__Arm_Right(Image_State);
		Idle__Slim__Arm_Left(Image_State);
		Idle__Leg_Close(Image_State);
	}
	void Idle__Carry__Leg_Close(int Image_State)
	{
		Idle__Carry__Arm_Left(Image_State);
		Idle__Leg_Close(Image_State);
	}
	
	/// <summary>
	/// Carry-pocket writes both its right arm and its left arm into the carry pocket pose.
	/// </summary>
	void Idle__Carry__Pocket()
	{
		Idle__Pocket__Arm_Right(_Image.state.idle.carry.pocket);
		Idle__Carry__Arm_Left(_Image.state.idle.carry.pocket);
	}
	/// <summary>
	/// Combines the slim right arm, the carry left arm and closed legs in the single carry slim
	/// state.
	/// </summary>
	void Idle__Carry__Slim()
	{
		Idle__Slim__Arm_Right(_Image.state.idle.carry.slim);
		Idle__Carry__Arm_Left(_Image.state.idle.carry.slim);
		Idle__Leg_Close(_Image.state.idle.carry.slim);
	}

	/// <summary>
	/// Both legs take leg middles; the right foot uses back.fronts with both depth selectors at
	/// front, the left foot middle.fronts with both at back.
	/// </summary>
	void Stun_1(int Image_State)
	{
		image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.front);
		image.Init__State__Leg_Left	(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.back, _Image._depth.back);
	}
	/// <summary>
	/// The right hand takes fronts[0]; the inner braces only group the left-arm and right-leg
	/// writes, as nothing is declared inside them.
	/// </summary>
	void Stun_2(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.right.hand, image._arm.depth.fronts[0]);
		{
			image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 1, 3, 2, 5, 0);
			Set(ref chr._images[Image_State].depth.leg.right.upper,		image._leg.depth.middles[_Image._depth.back]);
			Set(ref chr._images[Image_State].depth.leg.right.lower,		image._leg.depth.middles[_Image._depth.front]);
		}
	}
	
	#region Slap_Bear	
	/// <summary>
	/// Compared with slim, the right-arm list ends 4,5 instead of 5,4, and the left arm uses
	/// 5,0,3,2,4,1 from backs.
	/// </summary>
	void Slap_Bear__Standard__1(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2, 4, 5);
		image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 5, 0, 3, 2, 4, 1);
	}
	/// <summary>
	/// Close is the standard slap arms plus closed legs for the same state.
	/// </summary>
	void Slap_Bear__Close__1(int Image_State)
	{
		Slap_Bear__Standard__1(Image_State);
		Idle__Leg_Close(Image_State);
	}
	/// <summary>
	/// Keeps the pocket right arm and gives only the left arm a raised list, 2,0,4,3,5,1 from
	/// backs.
	/// </summary>
	void Slap_Bear__Pocket__1(int Image_State)
	{
		Idle__Pocket__Arm_Right(Image_State);
		image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 2, 0, 4, 3, 5, 1);
	}
	#endregion
	

	/// <summary>
	/// Writes only the right arm and right leg; the right leg takes leg middles and back.fronts
	/// with both selectors at back.
	/// </summary>
	public void Pick(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2, 5, 4);
		image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.back.fronts, _Image._depth.back, _Image._depth.back);
	}
	
	#region Squat__
	/// <summary>
	/// The right leg goes through the helper, but the left leg is written slot by slot because its
	/// upper part takes leg backs and its lower part leg middles, two arrays the helper cannot mix.
	/// </summary>
	void Squat__Leg__Standard(int Image_State)
	{
		image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.back, _Image._depth.back);
		
		Set(ref chr._images[Image_State].depth.leg.left.upper,		image._leg.depth.backs[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.leg.left.lower,		image._leg.depth.middles[_Image._depth.back]);

		Set(ref chr._images[Image_State].depth.foot.left.upper,		image._foot.depth.back.fronts[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.left.lower,		image._foot.depth.back.fronts[_Image._depth.front]);
	}
	/// <summary>
	/// Slim right arm, the left-arm list 3,1,2,0,4,5 from backs, and the shared squat legs.
	/// </summary>
	void Squat__Standard(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2, 5, 4);
		image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 4, 5);

		Squat__Leg__Standard(Image_State);
	}
	
	/// <summary>
	/// Passes the loop index so the first action frame can differ from the rest; an empty action
	/// array writes nothing.
	/// </summary>
	void Squat__Action()
	{
		for(int i = 0; i < _Image.state.squat.action.Length; i ++)	Squat__Action_(_Image.state.squat.action[i], i);
	}
	/// <summary>
	/// Frame 0 ends the left-arm list with 4,5; every later frame ends it with 5,4. Example:
	/// action[2] gets 3,1,2,0,5,4.
	/// </summary>
	void Squat__Action_(int Image_State, int I)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2, 5, 4);
		if(I == 0)	image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 4, 5);
		else		image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
		Squat__Leg__Standard(Image_State);
	}
	
	/// <summary>
	/// Both hands take fronts[4] while each arm's other parts stay in one array (middles right,
	/// backs left), so the arms are written slot by slot.
	/// </summary>
	void Squat__Fart(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.right.upper.front,	image._arm.depth.middles[1]);
		Set(ref chr._images[Image_State].depth.arm.right.upper.back,	image._arm.depth.middles[0]);

		Set(ref chr._images[Image_State].depth.arm.right.lower.front,	image._arm.depth.middles[3]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.back,	image._arm.depth.middles[2]);

		Set(ref chr._images[Image_State].depth.arm.right.hand,			image._arm.depth.fronts[4]);
		
		Set(ref chr._images[Image_State].depth.arm.left.upper.front,	image._arm.depth.backs[3]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back,		image._arm.depth.backs[1]);

		Set(ref chr._images[Image_State].depth.arm.left.lower.front,	image._arm.depth.backs[2]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back,		image._arm.depth.backs[0]);

		Set(ref chr._images[Image_State].depth.arm.left.hand,			image._arm.depth.fronts[4]);

		Squat__Leg__Standard(Image_State);
	}
	
	/// <summary>
	/// Gives every ready frame the same layout; an empty ready array writes nothing.
	/// </summary>
	void Squat__Rock_Paper_Scissors__Ready()
	{
		for(int i = 0; i < _Image.state.squat.rock_Paper_Scissors.ready.Length; i ++)	Squat__Rock_Paper_Scissors(_Image.state.squat.rock_Paper_Scissors.ready[i]);
	}
	/// <summary>
	/// The left arm takes upper, lower and sleeve from backs but the hand from fronts[5], so it is
	/// written slot by slot.
	/// </summary>
	void Squat__Rock_Paper_Scissors(int Image_State)
	{	
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2, 5, 4);
		
		Set(ref chr._images[Image_State].depth.arm.left.upper.front,	image._arm.depth.backs[3]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back,		image._arm.depth.backs[1]);

		Set(ref chr._images[Image_State].depth.arm.left.lower.front,	image._arm.depth.backs[2]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back,		image._arm.depth.backs[0]);

		Set(ref chr._images[Image_State].depth.arm.left.sleeve,			image._arm.depth.backs[4]);
		Set(ref chr._images[Image_State].depth.arm.left.hand,			image._arm.depth.fronts[5]);

		Squat__Leg__Standard(Image_State);
	}
	
	/// <summary>
	/// Passes the index so frame 0 can take a different right-arm list.
	/// </summary>
	void Squat__Kneel_Give()
	{
		for(int i = 0; i < _Image.state.squat.kneel_Give.action.Length; i ++)	Squat__Kneel_Give_(_Image.state.squat.kneel_Give.action[i], i);
	}
	/// <summary>
	/// Frame 0 uses 3,0,2,1,4,5 from middles and every later frame 4,1,3,2,5,0. The right leg is
	/// set per slot (upper at back, lower at front), and the left leg takes leg backs with foot
	/// back.backs at front twice.
	/// </summary>
	void Squat__Kneel_Give_(int Image_State, int I)
	{
		if(I == 0)
		{
			image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 3, 0, 2, 1, 4, 5);
		}
		else
		{
			image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 4, 1, 3, 2, 5, 0);
		}
		Set(ref chr._images[Image_State].depth.leg.right.upper,		image._leg.depth.middles[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.leg.right.lower,		image._leg.depth.middles[_Image._depth.front]);
		
		image.Init__State__Leg_Left(Image_State, image._leg.depth.backs, image._foot.depth.back.backs, _Image._depth.front, _Image._depth.front);
	}
	
	/// <summary>
	/// Writes the same slots with the same entries as Squat__Rock_Paper_Scissors, for a single
	/// state.
	/// </summary>
	void Squat__Sneeze__Action(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2, 5, 4);
		
		Set(ref chr._images[Image_State].depth.arm.left.upper.front,	image._arm.depth.backs[3]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back,		image._arm.depth.backs[1]);

		Set(ref chr._images[Image_State].depth.arm.left.lower.front,	image._arm.depth.backs[2]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back,		image._arm.depth.backs[0]);

		Set(ref chr._images[Image_State].depth.arm.left.sleeve,			image._arm.depth.backs[4]);
		Set(ref chr._images[Image_State].depth.arm.left.hand,			image._arm.depth.fronts[5]);

		Squat__Leg__Standard(Image_State);
	}

	/// <summary>
	/// Like the rock-paper-scissors layout but with no sleeve entry and the left hand from
	/// middles[4].
	/// </summary>
	void Squat__Umberlla(int Image_State)
	{	
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2, 5, 4);
		
		Set(ref chr._images[Image_State].depth.arm.left.upper.front,	image._arm.depth.backs[3]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back,		image._arm.depth.backs[1]);

		Set(ref chr._images[Image_State].depth.arm.left.lower.front,	image._arm.depth.backs[2]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back,		image._arm.depth.backs[0]);
		Set(ref chr._images[Image_State].depth.arm.left.hand,			image._arm.depth.middles[4]);

		Squat__Leg__Standard(Image_State);
	}
	#endregion

	/// <summary>
	/// Writes only the right hand and the right foot, with foot lower in front of foot upper as in
	/// the closed idle.
	/// </summary>
	void Down(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.right.hand,		image._arm.depth.fronts[0]);
		
		Set(ref chr._images[Image_State].depth.foot.right.upper,	image._foot.depth.back.fronts[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.right.lower,	image._foot.depth.back.fronts[_Image._depth.front]);
	}
	

		
	#region Run
	/// <summary>
	/// Each Run__Leg__N writes its own subset of leg and foot slots; frame 1 writes only the left
	/// leg, with foot depths front then back.
	/// </summary>
	public void Run__Leg__1(int Image_State)
	{
		image.Init__State__Leg_Left(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
	}
	/// <summary>
	/// Right leg from backs with foot back.backs at front twice; the left leg matches frame 1.
	/// </summary>
	public void Run__Leg__2(int Image_State)
	{
		image.Init__State__Leg_Right(Image_State, image._leg.depth.backs, image._foot.depth.back.backs, _Image._depth.front, _Image._depth.front);
		image.Init__State__Leg_Left(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
	}
	/// <summary>
	/// Reverses the idle foot order: upper at front, lower at back.
	/// </summary>
	public void Run__Leg__3(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.foot.right.upper,	image._foot.depth.back.fronts[_Image._depth.front]);
		Set(ref chr._images[Image_State].depth.foot.right.lower,	image._foot.depth.back.fronts[_Image._depth.back]);
	}
	/// <summary>
	/// Right foot from middle.backs with upper at front; left foot from back.fronts with upper at
	/// back.
	/// </summary>
	public void Run__Leg__4(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.foot.right.upper,	image._foot.depth.middle.backs[_Image._depth.front]);
		Set(ref chr._images[Image_State].depth.foot.right.lower,	image._foot.depth.middle.backs[_Image._depth.back]);

		Set(ref chr._images[Image_State].depth.foot.left.upper,		image._foot.depth.back.fronts[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.left.lower,		image._foot.depth.back.fronts[_Image._depth.front]);
	}
	/// <summary>
	/// Left upper leg from middles at front, lower from backs at back, two arrays, so set per slot.
	/// </summary>
	public void Run__Leg__5(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.leg.left.upper,		image._leg.depth.middles[_Image._depth.front]);
		Set(ref chr._images[Image_State].depth.leg.left.lower,		image._leg.depth.backs[_Image._depth.back]);
	}
	/// <summary>
	/// Only the left foot, from back.backs with upper at front.
	/// </summary>
	public void Run__Leg__6(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.foot.left.upper,		image._foot.depth.back.backs[_Image._depth.front]);
		Set(ref chr._images[Image_State].depth.foot.left.lower,		image._foot.depth.back.backs[_Image._depth.back]);
	}
	/// <summary>
	/// Right leg split as in frame 5; right foot from middle.fronts and left foot from back.backs,
	/// both with upper at back.
	/// </summary>
	public void Run__Leg__7(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.leg.right.upper,		image._leg.depth.middles[_Image._depth.front]);
		Set(ref chr._images[Image_State].depth.leg.right.lower,		image._leg.depth.backs[_Image._depth.back]);

		Set(ref chr._images[Image_State].depth.foot.right.upper,	image._foot.depth.middle.fronts[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.right.lower,	image._foot.depth.middle.fronts[_Image._depth.front]);
		
		Set(ref chr._images[Image_State].depth.foot.left.upper,		image._foot.depth.back.backs[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.left.lower,		image._foot.depth.back.backs[_Image._depth.front]);
	}
	/// <summary>
	/// Right leg through the helper; the left foot is written separately from back.backs.
	/// </summary>
	public void Run__Leg__8(int Image_State)
	{		
		image.Init__State__Leg_Right(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
		
		Set(ref chr._images[Image_State].depth.foot.left.upper,	image._foot.depth.back.backs[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.left.lower,	image._foot.depth.back.backs[_Image._depth.front]);
	}

	/// <summary>
	/// Image_States needs at least eight entries; entry k goes to Run__(k+1), and entries past the
	/// eighth are ignored.
	/// </summary>
	void Run(int[] Image_States, int Type)
	{
		Run__1(Image_States[0], Type);
		Run__2(Image_States[1], Type);
		Run__3(Image_States[2], Type);
		Run__4(Image_States[3], Type);
		Run__5(Image_States[4], Type);
		Run__6(Image_States[5], Type);
		Run__7(Image_States[6], Type);
		Run__8(Image_States[7], Type);
	}
	void Run__1(int Image_State, int Type)
	{
		Run__Leg__1(Image_State);
		Run__Type(Image_State, Type);
	}
	void Run__2(int Image_State, int Type)
	{
		Run__Leg__2(Image_State);
		Run__Type(Image_State, Type);
	}
	void Run__3(int Image_State, int Type)
	{
		Run__Leg__3(Image_State);
		Run__Type(Image_State, Type);
	}
	void Run__4(int Image_State, int Type)
	{
		Run__Leg__4(Image_State);
		Run__Type(Image_State, Type);
	}
	/// <summary>
	/// Run__Type writes nothing for the standard type, so standard gets arm entries only here and
	/// in frame 8.
	/// </summary>
	void Run__5(int Image_State, int Type)
	{
		Run__Leg__5(Image_State);
		if(Type == image._run.standard)	Run__Standard__5__Arm_Right(Image_State);
		Run__Type(Image_State, Type);
	}
	void Run__6(int Image_State, int Type)
	{
		Run__Leg__6(Image_State);
		Run__Type(Image_State, Type);
	}
	void Run__7(int Image_State, int Type)
	{
		Run__Leg__7(Image_State);
		Run__Type(Image_State, Type);
	}
	void Run__8(int Image_State, int Type)
	{
		Run__Leg__8(Image_State);
		if(Type == image._run.standard)	Run__Standard__8__Arm_Left(Image_State);
		Run__Type(Image_State, Type);
	}
	/// <summary>
	/// Compares Type with the image._run values in order; standard matches none. Blow-bubble reuses
	/// the umbrella left-arm layout. Example: Run(run.carry, image._run.carry) gives all eight
	/// frames the carry left arm after their leg step.
	/// </summary>
	void Run__Type(int Image_State, int Type)
	{
		if(Type == image._run.carry)				Run__Carry__Arm_Left(Image_State);
		else if(Type == image._run.throw_Charge)	Run__Throw_Charge__Arm_Right(Image_State);
		else if(Type == image._run.umberlla)		Run__Umberlla__Arm_Left(Image_State);
		else if(Type == image._run.blow_Bubble)	Run__Umberlla__Arm_Left(Image_State);
	}
	
	/// <summary>
	/// Differs from the idle carry list in the first four entries: 4,3,2,1 instead of 4,1,3,2.
	/// </summary>
	void Run__Carry__Arm_Left(int Image_State)
	{
		image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 3, 2, 1, 5, 0);
	}
	void Run__Throw_Charge__Arm_Right(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 1, 0, 3, 2, 5, 4);
	}
	/// <summary>
	/// Left arm parts come from backs (5,3,4,2) but the hand from middles[3], so each slot is set
	/// separately.
	/// </summary>
	void Run__Umberlla__Arm_Left(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.left.upper.front,	image._arm.depth.backs[5]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back,		image._arm.depth.backs[3]);

		Set(ref chr._images[Image_State].depth.arm.left.lower.front,	image._arm.depth.backs[4]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back,		image._arm.depth.backs[2]);

		Set(ref chr._images[Image_State].depth.arm.left.hand,			image._arm.depth.middles[3]);
	}
	public void Run__Standard__5__Arm_Right(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 3, 1, 2, 0, 5, 4);
	}
	public void Run__Standard__8__Arm_Left(int Image_State)
	{
		image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 1, 3, 2, 5, 0);
	}
	#endregion

	
	#region Dash
	/// <summary>
	/// Loops over dash.standard's length and uses the same index into dash.carry, so carry needs at
	/// least as many entries or an IndexOutOfRangeException is thrown.
	/// </summary>
	void Dash__Standard()
	{
		for(int i = 0; i < _Image.state.dash.standard.Length; i ++)
		{
			Dash__Standard_(_Image.state.dash.standard[i]);
			Dash__Standard_(_Image.state.dash.carry[i]);
		}
	}
	/// <summary>
	/// Unlike the other poses, the right arm here comes from the fronts array.
	/// </summary>
	void Dash__Standard_(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.fronts, 3, 1, 2, 0, 5, 4);
	}

	/// <summary>
	/// Indexes end with the loop bound of shoot, so end must be at least as long as shoot.
	/// </summary>
	void Dash__Gun_Shoot()
	{
		for(int i = 0; i < _Image.state.dash.gun_Shoot.shoot.Length; i ++)
		{
			Dash__Gun_Shoot_(_Image.state.dash.gun_Shoot.shoot[i]);
			Dash__Gun_Shoot_(_Image.state.dash.gun_Shoot.end[i]);
		}
	}
	void Dash__Gun_Shoot_(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 4, 2, 3, 1, 5, 0);
	}
	#endregion	

	#region Brake	
	/// <summary>
	/// Right arm from backs and left arm from middles with the same list; the right leg uses backs
	/// and back.fronts, the left middles and middle.fronts, both at front then back.
	/// </summary>
	void Brake(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
		image.Init__State__Arm_Left	(Image_State, image._arm.depth.middles, 3, 1, 2, 0, 5, 4);
		
		image.Init__State__Leg_Right(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
		image.Init__State__Leg_Left	(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
	}
	void Brake__Carry(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
		image.Init__State__Arm_Left	(Image_State, image._arm.depth.middles, 4, 2, 3, 1, 5, 0);
		
		image.Init__State__Leg_Right(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
		image.Init__State__Leg_Left	(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
	}
	/// <summary>
	/// Swaps the brake leg arrays: the right leg now uses middles and the left uses backs.
	/// </summary>
	void Brake__Slash(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 4, 2, 3, 1, 5, 0);
		image.Init__State__Arm_Left	(Image_State, image._arm.depth.backs, 3, 1, 4, 2, 5, 0);
		
		image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
		image.Init__State__Leg_Left	(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
	}
	#endregion
	
	#region Slide
	/// <summary>
	/// Writes only the feet: the right from front.backs and the left from middle.fronts, each with
	/// upper at back and lower at front.
	/// </summary>
	public void Slide(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.foot.right.upper,	image._foot.depth.front.backs[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.right.lower,	image._foot.depth.front.backs[_Image._depth.front]);
		Set(ref chr._images[Image_State].depth.foot.left.upper,		image._foot.depth.middle.fronts[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.left.lower,		image._foot.depth.middle.fronts[_Image._depth.front]);
	}
	#endregion
}
