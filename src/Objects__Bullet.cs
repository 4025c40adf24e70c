/*
 * Runs one projectile whose shared data (state, physics body, sprites, owner) lives on `om`, with
 * extra sprite, size and colour setup for laser kinds. Init copies the display offset, hands out
 * the three state ids, builds the physics body, sets up the sprite, records the owner and enters
 * the standard state. Each `_Update` that `om.Term_Update` allows steps a timer-driven state
 * machine: standard, then a fade, then a remove countdown that ends in `om.Remove`. While standard
 * or fading it also moves the body along its angle, tests tile borders on the sides it is moving
 * toward, then tests objects, guests and the local player. A hit sends it to the remove countdown
 * with a spark and a sound.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using static MyExtension;

public class Objects__Bullet : MyBehaviour
{
	/// <summary>
	/// Taken from `om.mag` as the first step of Init, so `om` must be assigned before Init runs;
	/// every other method reads the managers through this field.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// Shared object record this behaviour drives. State id, physics body `phy`, sprites and owner
	/// name/id are all read and written here, not on this class.
	/// </summary>
	public Objects__Main om;

	public Display			display			= new Display();
	public States			states			= new States();
	public _Sprite_Name		_sprite_Name	= new _Sprite_Name();
	public Sprite			sprite			= new Sprite();
	/// <summary>
	/// Angle and speed are stored as floats but always set from ints (Init and bounce). Each
	/// physics step turns them into that step's movement.
	/// </summary>
	public _Physics			_physics		= new _Physics();

	/// <summary>
	/// Order matters: `mag` must be set before any helper, and State__Init, Physics__Init and
	/// Init__Sprite must all precede State_Standard. State_Standard reads the state ids,
	/// `_physics.angle` and `om.sprites[0]`. Parent defaults to "" and Bullet_Id to 0.
	/// </summary>
	public void Init(int Script_Id, int Angle, int Speed, string Parent = "", int Bullet_Id = 0)
	{
		mag = om.mag;

		Init__Display();
		State__Init();
		Physics__Init(Script_Id, Angle, Speed);
		Init__Sprite(Script_Id);

		// The owner name/id decide two things later. Tile explosions and removals happen only when
		// `om.Term_Parent_Self` passes. The player is skipped when the owner name equals the
		// player's network name.
		Set(ref om._parent.name, Parent);
		Set(ref om._parent.id, Bullet_Id);

		State_Standard();

		False(om.pivot);
	}
	private void Init__Display()
	{
		Set(ref om.display_Offset, display.offset);
	}
	/// <summary>
	/// Only laser script ids run the block below. For any other id, `sprite.size` and
	/// `sprite.scale` are still their default zero vectors when handed to `om` at the end.
	/// </summary>
	private void Init__Sprite(int Script_Id)
	{
		if(mag.objects.term.Laser(Script_Id))
		{
			Falses(om.objs, 0, 0);

			// Only the first child object is enabled, and slot 0 is the only sprite this class
			// names, refreshes, colours or fades.
			True(om.objs[0]);

			Set(ref om.sprite_Names[0], _sprite_Name.laser);
			Sprite_Refresh(ref om.sprites[0], om.sprite_Names[0], 0);

			Set(ref sprite.size, sprite.laser.size);
			Set(ref sprite.scale, sprite.laser.scale);

			// Each of the seven laser ids gets its own tint on sprite 0. A laser id outside this
			// chain keeps whatever colour the sprite already had. The yellow here is
			// `_Palette.yellow`, while Effect_Hit_Color uses `_Palette._yellow._3`.
			if(Script_Id == _Objects.id.other.laser.red)	om._Sprite_Color(_Palette.red, 0);
			else if(Script_Id == _Objects.id.other.laser.yellow)om._Sprite_Color(_Palette.yellow, 0);
			else if(Script_Id == _Objects.id.other.laser.green)	om._Sprite_Color(_Palette._green.light, 0);
			else if(Script_Id == _Objects.id.other.laser.blue)	om._Sprite_Color(_Palette._blue.light, 0);
			else if(Script_Id == _Objects.id.other.laser.purple)om._Sprite_Color(_Palette._purple._light._1, 0);
			else if(Script_Id == _Objects.id.other.laser.pink)	om._Sprite_Color(_Palette._pink.a._0_5, 0);
			else if(Script_Id == _Objects.id.other.laser.white)	om._Sprite_Color(_Palette.white, 0);
		}

		// Depth, size and scale go to all sprites for every kind, laser or not.
		om._Sprites_Depth(_Sprite.depth.objects_Back);
		om._Sprites_Size(sprite.size);
		om._Sprites_Scale(sprite.scale);
	}

	public void _Update()
	{
		if(om.Term_Update())
		{
			om.Term_Is_Display(false);

			// Clears the per-frame speed add before anything else. Physics_Update rebuilds it from
			// angle and speed, and frames that skip physics (remove countdown) start from zero.
			om.Speed_Add_Zero();

			State_Update();

			// The state update runs first, so a timer that expires this frame already decides
			// whether physics runs.
			if(Term__Physics__Update())
			{
				Physics_Update();
			}
		}
	}

	/// <summary>
	/// Hands out the three ids from a running counter that starts at
	/// `mag.objects.__state._id.standard`, in this order. Until this runs all three ids are 0 and
	/// State_Update could not tell them apart.
	/// </summary>
	private void State__Init()
	{
		int Count = mag.objects.__state._id.standard;

		Order(ref Count, ref states.id.standard);
		Order(ref Count, ref states.id.disappear);
		Order(ref Count, ref states.id.remove_Countdown);
	}
	/// <summary>
	/// A state value matching none of the three ids does nothing.
	/// </summary>
	private void State_Update()
	{
		if(om.state == states.id.standard)					{ State_Standard_Update(); }
		else if(om.state == states.id.disappear)			{ State_Disappear_Update(); }
		else if(om.state == states.id.remove_Countdown)		{ State_Remove_Countdown_Update(); }
	}

	/// <summary>
	/// Entered from Init and from every bounce. A bounce therefore restarts the full standard timer
	/// and restores alpha 1, even on a bullet that was already fading.
	/// </summary>
	private void State_Standard()
	{
		Set(ref om.state, states.id.standard);

		Zero(ref states.timer);

		Set(ref states.time, states._time.standard);

		// Rotates the pivot to the movement angle so the sprite faces the direction of travel set
		// in `_physics.angle`.
		AngleSet(om.pivot, _physics.angle);

		Sprite_Alpha(ref om.sprites[0], 1f);
	}
	private void State_Standard_Update()
	{
		// When `Term_Timer` reports the standard time (10) reached, the bullet starts fading.
		if(Term_Timer(ref states.timer, states.time, true)) State_Disappear();
	}

	private void State_Disappear()
	{
		Set(ref om.state, states.id.disappear);

		Zero(ref states.timer);

		Set(ref states.time, states._time.disappear);

		// Builds a straight fade from the current alpha at timer 0 to 0 at the disappear time. For
		// example, from alpha 1 the curve gives 0.5 at timer 0.25. Starting from the current alpha
		// avoids a jump if it was not fully opaque.
		sprite.alpha_Anim = AnimationCurve.Linear(0, om.sprites[0].alpha, states._time.disappear, 0);
	}
	private void State_Disappear_Update()
	{
		// On expiry the remove countdown forces alpha to 0, so the sprite ends invisible even if
		// the last evaluated point was not exactly 0.
		if(Term_Timer(ref states.timer, states.time, true)) 			State_Remove_Countdown();
		else															Sprite_Alpha(ref om.sprites[0], sprite.alpha_Anim.Evaluate(states.timer));
	}

	/// <summary>
	/// Public so other code can end the bullet. Physics stops because Term__Physics__Update
	/// excludes this state, the sprite goes invisible, and `om.Remove` follows once the countdown
	/// expires. Without a hit the full life is 10 + 0.5 + 5.
	/// </summary>
	public void State_Remove_Countdown()
	{
		Set(ref om.state, states.id.remove_Countdown);

		Zero(ref states.timer);

		Set(ref states.time, states._time.remove_Countdown);

		Sprite_Alpha(ref om.sprites[0], 0f);
	}
	private void State_Remove_Countdown_Update()
	{
		if(Term_Timer(ref states.timer, states.time, true)) 			om.Remove();
	}

	/// <summary>
	/// Ends the bullet from outside. It shows a spark in the bullet's hit colour at its current
	/// position and enters the remove countdown. Unlike a hit found in Physics_After, no sound is
	/// played.
	/// </summary>
	public void State_Counteract()
	{
		Color Hit_Color = Effect_Hit_Color();

		mag.effect._handheld.Hit_Spark_(om.phy.position.world, Hit_Color);

		State_Remove_Countdown();
	}

	/// <summary>
	/// Hands the bullet to a new owner and teleports it. Only `position.world` is set, then it gets
	/// the new angle and speed, and State_Standard restarts its life at full alpha.
	/// </summary>
	public void State_Bounce(string Parent, int Id, Vector2 Position, int Angle, int Speed)
	{
		Set(ref om._parent.name, Parent);
		Set(ref om._parent.id, Id);

		Set(ref om.phy.position.world, Position);

		Set(ref _physics.angle, (float)Angle);
		Set(ref _physics.speed, (float)Speed);

		State_Standard();
	}
	/// <summary>
	/// The old owner is read before State_Bounce overwrites it. Both old and new owner go out with
	/// the same rounded position, angle and speed that were just applied locally.
	/// </summary>
	public void State_Bounce_Send(string Parent, int Id, int Direction)
	{
		string	Prev_Parent		= om._parent.name;
		int		Prev_Id			= om._parent.id;

		// Rounds each axis to the nearest whole number, e.g. (12.6, -3.4) becomes (13, -3). The
		// local copy and the sent copy share one exact position.
		Vector2 Position		= new Vector2(Mathf.RoundToInt(om.phy.position.world.x), Mathf.RoundToInt(om.phy.position.world.y));
		int		Angle			= this.Angle(Direction);
		// Speed() returns 0 for non-laser kinds, so a bounced non-laser bullet stops moving.
		int		Speed			= this.Speed();

		State_Bounce(Parent, Id, Position, Angle, Speed);

		mag.multi.passage.Objects_Bounce(om.kind_Id, Prev_Parent, Prev_Id, Parent, Id, Position, Angle, Speed);
	}

	/// <summary>
	/// The body is created at `Vector2.zero` with the stored size. Only laser ids get
	/// `_physics.laser.size`; other kinds keep a zero size.
	/// </summary>
	private void Physics__Init(int Script_Id, int Angle, int Speed)
	{
		Set(ref _physics.angle, (float)Angle);
		Set(ref _physics.speed, (float)Speed);

		if(mag.objects.term.Laser(Script_Id))	Set(ref _physics.size, _physics.laser.size);

		mag.physics._New(ref om.phy, Vector2.zero, _physics.size.x, _physics.size.y, _Objects.objects[om.kind_Id].position_Pivot_Type);
	}
	/// <summary>
	/// A fading bullet still moves and can still hit. Only the remove countdown, or an unknown
	/// state, freezes it.
	/// </summary>
	private bool Term__Physics__Update()
	{
		if(om.state == states.id.standard || om.state == states.id.disappear)	return true;
		return false;
	}
	/// <summary>
	/// Pipeline: build the speed add from speed and angle, then limit it. If the current row is
	/// inside the world, gather tiles at the previous position. If moving or flagged for refresh,
	/// compute a check position, gather its tiles, test borders and compute the new position. If
	/// that is inside too, gather its tiles, apply liquid and commit `world_End`. Hit tests and
	/// liquid crossing follow.
	/// </summary>
	private void Physics_Update()
	{
		bool Is_Hit = false;

		float		Speed	= TiMe(_physics.speed);
		Vector2		Add		= AngleMove(Speed, AngleMoveAngle(_physics.angle));

		Set(ref om.phy.speed.add.x, Add.x);
		Set(ref om.phy.speed.add.y, Add.y);

		om.Physics_Speed_Limit();

		Vector2 World_Tile = mag.converter.Position__World__To__Tile_World(om.phy.position.world);

		if(mag.tile.Inside__World__Y(World_Tile.y))
		{
			mag.physics.Clear_Prev(ref om.phy);

			// Physics_Border_Left/Right and the slope tests read this `prev` tile set, so it must
			// be gathered before Physics_Border runs.
			mag.physics.Margin_Tiles_Get(ref om.phy, mag.physics._timeing.prev, om.phy.position.world);

			// A stationary body that is not flagged for refresh skips collision, hit tests and
			// liquid crossing for this frame.
			if(om.phy.speed.add.x != 0 || om.phy.speed.add.y != 0 || om.phy.is_Refresh)
			{
				om.Physics_Prev_Liquid();

				mag.physics.Clear_Check(ref om.phy);

				mag.physics.Position_Check(ref om.phy);

				Vector2 World_TileRev = mag.converter.Position__World__To__Tile_World(om.phy.position.world_Check);

				if(mag.tile.Inside__World__Y(World_TileRev.y))
				{
					mag.physics.Margin_Tiles_Get(ref om.phy, mag.physics._timeing.check, om.phy.position.world_Check);

					bool Is_Explosion = false;

					// Border tests compare `world_Prev` with `world_Check` and read both tile sets
					// gathered above, so they must come after both Margin_Tiles_Get calls and
					// before Position_New.
					Physics_Border(ref Is_Hit, ref Is_Explosion);

					mag.physics.Position_New(ref om.phy);

					Vector2 World_TileNew = mag.converter.Position__World__To__Tile_World(om.phy.position.world_New);

					if(mag.tile.Inside__World__Y(World_TileNew.y))
					{
						mag.physics.Margin_Tiles_Get(ref om.phy, mag.physics._timeing._new, om.phy.position.world_New);

						mag.physics.Liquid(ref om.phy, mag.physics._timeing._new);

						Set(ref om.phy.position.world, om.phy.position.world_End);

						// The refresh flag is cleared only after a full commit. If the check or
						// new position leaves the world rows, it stays set for the next frame.
						False(ref om.phy.is_Refresh);
					}
				}
				// Runs whenever the movement branch was taken, even if the check or new position
				// fell outside the world. A border hit found above skips the object, guest and
				// player tests.
				Physics_After(ref Is_Hit);

				Physics_State_Renew();
			}
		}
		else
		{
			// Leaving the world's vertical range ends the bullet. The guard keeps an
			// already-running countdown from being restarted.
			if(om.state != states.id.remove_Countdown)	State_Remove_Countdown();
		}
	}
	/// <summary>
	/// Tests at most one horizontal side and one vertical side, chosen by the sign of the add; a
	/// zero component skips that axis. The first hit returns at once, so only one contact is set
	/// per step. For example, add (-3, 2) tests Left, then Top only if Left found nothing.
	/// </summary>
	private void Physics_Border(ref bool Is_Hit, ref bool Is_Explosion)
	{
		if(om.phy.speed.add.x < 0)
		{
			if(Physics_Border_Left()){ True(ref Is_Hit); return;}
		}
		else if(om.phy.speed.add.x > 0)
		{
			if(Physics_Border_Right()){ True(ref Is_Hit); return;}
		}

		if(om.phy.speed.add.y > 0)
		{
			if(Physics_Border_Top()){ True(ref Is_Hit); return;}
		}
		else if(om.phy.speed.add.y < 0)
		{
			if(Physics_Border_Bottom()){ True(ref Is_Hit); return;}
		}
	}
	/// <summary>
	/// Four checks in order, each a crossing test from `world_Prev.x` down to `world_Check.x`.
	/// First a solid left border on the previous tile (at its x), then a solid right border on the
	/// check tile (at x + 1). Then right-facing slopes at either timing. Last, every depth layer's
	/// origin tile at the check cell, with the border at the tile's horizontal centre.
	/// </summary>
	private bool Physics_Border_Left()
	{
		if(mag.tile.Term__Collider__Border__Left__Solid(om.phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.upper].list[0].colliders))
		{
			float Border_Blk = mag.tile.TPS(om.phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.upper].list[0].x);
			// The border is passed through `Loop` with the TPS of the world width, as every border
			// in this class is, before being compared with positions.
			Loop(ref Border_Blk, mag.tile.TPS(mag.tile.world_Size.width));

			if(om.phy.position.world_Prev.x >= Border_Blk && om.phy.position.world_Check.x <= Border_Blk)
			{
				mag.physics.Collide_Set(ref om.phy.contact.left, ref om.phy.offset.left, ref om.phy.border.left, Border_Blk, true);
				return true;
			}
		}

		if(mag.tile.Term__Collider__Border__Right__Solid(om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].colliders))
		{
			float Border_Next = mag.tile.TPS(om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].x + 1);
			Loop(ref Border_Next, mag.tile.TPS(mag.tile.world_Size.width));

			if(om.phy.position.world_Prev.x >= Border_Next && om.phy.position.world_Check.x <= Border_Next)
			{
				mag.physics.Collide_Set(ref om.phy.contact.left, ref om.phy.offset.left, ref om.phy.border.left, Border_Next, true);
				return true;
			}
		}

		if(Term_Border_Slope_Right(mag.physics._timeing.prev) || Term_Border_Slope_Right(mag.physics._timeing.check)) return true;

		// X and Y come from the same check tile on every pass; only the depth `i` changes, so each
		// layer from 0 to `_Tile.depth.text` is tested at one cell.
		for(int i = 0; i <= _Tile.depth.text; i++)
		{
			int X = om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].x_Loop;
			int Y = om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].y;

			if(mag.tile.Inside__World__Y(Y))
			{
				Tile__Manager._Origin o = mag.tile.Origin(X, Y, i);

				int Width = _Tile.tiles[o.id].size.width;

				// The border sits `Half(Width)` past the origin's x. A wide tile is therefore hit
				// at its middle, not at the cell edge.
				float Border = Set_Loop(mag.tile.TPS(o.x + Half(Width)), mag.tile.TPS(mag.tile.world_Size.width));

				if(om.phy.position.world_Prev.x >= Border && om.phy.position.world_Check.x <= Border)
				{
					// The explode test comes before the break test, so a tile that qualifies for
					// both is queued to explode and not removed.
					if(mag.tile.term.Interact__Explode(o.id))
					{
						Physics_Border_Tile_Explode(o.x, o.y);

						mag.physics.Collide_Set(ref om.phy.contact.left, ref om.phy.offset.left, ref om.phy.border.left, Border, true);

						return true;
					}
					if(mag.tile.Term__Break__Type(o.id, _Tile._break.hit.shoot))
					{
						Physics_Border_Tile_Remove(o.x, o.y, i);
						mag.physics.Collide_Set(ref om.phy.contact.left, ref om.phy.offset.left, ref om.phy.border.left, Border, true);
						return true;
					}
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Applies only to a right slope that is enabled and not marked through. X is the tile's TPS x
	/// plus the margin's `middle_X`; Y is the tile's TPS y plus `middle_X_Opposite`. The contact is
	/// set at X.
	/// </summary>
	private bool Term_Border_Slope_Right(int Timeing)
	{
		if(	om.phy.tiles[Timeing][mag.physics.tile.middle.bottom.upper].list[0].colliders
			[mag.tile._collider.slope.right.enable] && 
			!om.phy.tiles[Timeing][mag.physics.tile.middle.bottom.upper].list[0].colliders
			[mag.tile._collider.slope.right.through])
		{
			float X	= mag.tile.TPS(om.phy.tiles[Timeing][mag.physics.tile.middle.bottom.upper].list[0].x) + om.phy.margin[Timeing].remain.middle_X;
			float Y	= mag.tile.TPS(om.phy.tiles[Timeing][mag.physics.tile.middle.bottom.upper].list[0].y) + om.phy.margin[Timeing].remain.middle_X_Opposite;

			if(Term_Border_Slope_Right_(X, Y))
			{
				mag.physics.Collide_Set(ref om.phy.contact.left, ref om.phy.offset.left, ref om.phy.border.left, X, true);
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// A hit needs a leftward crossing of X, with either endpoint's y at or below Y.
	/// </summary>
	private bool Term_Border_Slope_Right_(float X, float Y)
	{
		if(om.phy.position.world_Prev.x >= X && om.phy.position.world_Check.x <= X)
		{ 
			if(om.phy.position.world_Prev.y <= Y || om.phy.position.world_Check.y <= Y)
			{ 
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Mirror of Physics_Border_Left for rightward motion. It checks a solid right border on the
	/// previous tile at x + 1, then a solid left border on the check tile at x. Then left-facing
	/// slopes, then layer origins crossed from `world_Prev.x` up to `world_Check.x`.
	/// </summary>
	private bool Physics_Border_Right()
	{
		if(mag.tile.Term__Collider__Border__Right__Solid(om.phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.upper].list[0].colliders))
		{
			float Border_Blk = mag.tile.TPS(om.phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.upper].list[0].x + 1);
			Loop(ref Border_Blk, mag.tile.TPS(mag.tile.world_Size.width));

			if(om.phy.position.world_Prev.x <= Border_Blk && om.phy.position.world_Check.x >= Border_Blk)
			{ 
				mag.physics.Collide_Set(ref om.phy.contact.right, ref om.phy.offset.right, ref om.phy.border.right, Border_Blk, true);
				return true;
			}
		}

		if(mag.tile.Term__Collider__Border__Left__Solid(om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].colliders))
		{
			float Border_Next = mag.tile.TPS(om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].x);
			Loop(ref Border_Next, mag.tile.TPS(mag.tile.world_Size.width));

			if(om.phy.position.world_Prev.x <= Border_Next && om.phy.position.world_Check.x >= Border_Next)
			{ 
				mag.physics.Collide_Set(ref om.phy.contact.right, ref om.phy.offset.right, ref om.phy.border.right, Border_Next, true);
				return true;
			}
		}

		if(Term_Border_Slope_Left(mag.physics._timeing.prev) || Term_Border_Slope_Left(mag.physics._timeing.check)) return true;

		for(int i = 0; i <= _Tile.depth.text; i++)
		{
			int X = om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].x_Loop;
			int Y = om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].y;

			if(mag.tile.Inside__World__Y(Y))
			{
				Tile__Manager._Origin o = mag.tile.Origin(X, Y, i);

				int Width = _Tile.tiles[o.id].size.width;

				float Border = mag.tile.TPS(o.x + Half(Width));
				Loop(ref Border, mag.tile.TPS(mag.tile.world_Size.width));

				if(om.phy.position.world_Prev.x <= Border && om.phy.position.world_Check.x >= Border)
				{
					if(mag.tile.term.Interact__Explode(o.id))
					{
						Physics_Border_Tile_Explode(o.x, o.y);

						mag.physics.Collide_Set(ref om.phy.contact.right, ref om.phy.offset.right, ref om.phy.border.right, Border, true);

						return true;
					}
					if(mag.tile.Term__Break__Type(o.id, _Tile._break.hit.shoot))
					{
						Physics_Border_Tile_Remove(o.x, o.y, i);
						mag.physics.Collide_Set(ref om.phy.contact.right, ref om.phy.offset.right, ref om.phy.border.right, Border, true);
						return true;
					}
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Same test as Term_Border_Slope_Right for a left slope. Here both X and Y add the margin's
	/// `middle_X`.
	/// </summary>
	private bool Term_Border_Slope_Left(int Timeing)
	{
		if(	om.phy.tiles[Timeing][mag.physics.tile.middle.bottom.upper].list[0].colliders
			[mag.tile._collider.slope.left.enable] && 
			!om.phy.tiles[Timeing][mag.physics.tile.middle.bottom.upper].list[0].colliders
			[mag.tile._collider.slope.left.through])
		{
			float X	= mag.tile.TPS(om.phy.tiles[Timeing][mag.physics.tile.middle.bottom.upper].list[0].x) + om.phy.margin[Timeing].remain.middle_X;
			float Y	= mag.tile.TPS(om.phy.tiles[Timeing][mag.physics.tile.middle.bottom.upper].list[0].y) + om.phy.margin[Timeing].remain.middle_X;

			if(Term_Border_Slope_Left_(X, Y))
			{
				mag.physics.Collide_Set(ref om.phy.contact.right, ref om.phy.offset.right, ref om.phy.border.right, X, true);
				return true;
			}
		}
		return false;
	}
	private bool Term_Border_Slope_Left_(float X, float Y)
	{
		if(om.phy.position.world_Prev.x <= X && om.phy.position.world_Check.x >= X)
		{ 
			if(om.phy.position.world_Prev.y <= Y || om.phy.position.world_Check.y <= Y)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// For upward motion only the check tile is used. A bottom-solid border is placed at the tile's
	/// y, then each layer's origin border at `o.y - 0.5`, both crossed from `world_Prev.y` up to
	/// `world_Check.y`.
	/// </summary>
	private bool Physics_Border_Top()
	{
		if(mag.tile.Term__Collider__Border__Bottom__Solid(om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].colliders))
		{
			float Border_Y = mag.tile.TPS(om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].y);
			Loop(ref Border_Y, mag.tile.TPS(mag.tile.world_Size.width));

			if(om.phy.position.world_Prev.y <= Border_Y && om.phy.position.world_Check.y >= Border_Y)
			{ 
				mag.physics.Collide_Set(ref om.phy.contact.top, ref om.phy.offset.top, ref om.phy.border.top, Border_Y, true);
				return true;
			}
		}

		for(int i = 0; i <= _Tile.depth.text; i++)
		{
			int X = om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].x_Loop;
			int Y = om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].y;

			if(mag.tile.Inside__World__Y(Y))
			{
				Tile__Manager._Origin o = mag.tile.Origin(X, Y, i);

				int Height = _Tile.tiles[o.id].size.height;

				float Border_Y = mag.tile.TPS(o.y - 0.5f);
				Loop(ref Border_Y, mag.tile.TPS(mag.tile.world_Size.width));

				if(om.phy.position.world_Prev.y <= Border_Y && om.phy.position.world_Check.y >= Border_Y)
				{
					if(mag.tile.term.Interact__Explode(o.id))
					{
						Physics_Border_Tile_Explode(o.x, o.y);

						mag.physics.Collide_Set(ref om.phy.contact.top, ref om.phy.offset.top, ref om.phy.border.top, Border_Y, true);

						return true;
					}
					if(mag.tile.Term__Break__Type(o.id, _Tile._break.hit.shoot))
					{
						Physics_Border_Tile_Remove(o.x, o.y, i);

						mag.physics.Collide_Set(ref om.phy.contact.top, ref om.phy.offset.top, ref om.phy.border.top, Border_Y, true);

						return true;
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// `Border_Y` is computed once from the check tile's y + 0.5 and reused for every depth layer.
	/// The origin `o` only picks the tile id and the coordinates passed on. A bottom-solid border,
	/// tested first, sits at y + 1.
	/// </summary>
	private bool Physics_Border_Bottom()
	{
		float Border_Y = mag.tile.TPS(om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].y + 0.5f);
		Loop(ref Border_Y, mag.tile.TPS(mag.tile.world_Size.width));

		if(mag.tile.Term__Collider__Border__Bottom__Solid(om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].colliders))
		{
			float Border_Blk = mag.tile.TPS(om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].y + 1);
			Loop(ref Border_Blk, mag.tile.TPS(mag.tile.world_Size.width));

			if(om.phy.position.world_Prev.y >= Border_Blk && om.phy.position.world_Check.y <= Border_Blk)
			{ 
				mag.physics.Collide_Set(ref om.phy.contact.bottom, ref om.phy.offset.bottom, ref om.phy.border.bottom, Border_Blk, true);
				return true;
			}
		}

		for(int i = 0; i <= _Tile.depth.text; i++)
		{
			int X = om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].x_Loop;
			int Y = om.phy.tiles[mag.physics._timeing.check][mag.physics.tile.middle.bottom.upper].list[0].y;

			if(mag.tile.Inside__World__Y(Y))
			{
				Tile__Manager._Origin o = mag.tile.Origin(X, Y, i);

				int Height = _Tile.tiles[o.id].size.height;

				if(om.phy.position.world_Prev.y >= Border_Y && om.phy.position.world_Check.y <= Border_Y)
				{
					if(mag.tile.term.Interact__Explode(o.id))
					{
						Physics_Border_Tile_Explode(o.x, o.y);

						mag.physics.Collide_Set(ref om.phy.contact.bottom, ref om.phy.offset.bottom, ref om.phy.border.bottom, Border_Y, true);

						return true;
					}
					if(mag.tile.Term__Break__Type(o.id, _Tile._break.hit.shoot))
					{
						Physics_Border_Tile_Remove(o.x, o.y, i);
						mag.physics.Collide_Set(ref om.phy.contact.bottom, ref om.phy.offset.bottom, ref om.phy.border.bottom, Border_Y, true);
						return true;
					}
				}
			}
		}
		return false;
	}
	/// <summary>
	/// The explosion is queued only when the owner check passes. Otherwise the caller still records
	/// the contact and the bullet still stops.
	/// </summary>
	private void Physics_Border_Tile_Explode(int X, int Y)
	{
		if(om.Term_Parent_Self())
		{
			Vector2 World = new Vector2(X, Y);

			mag.tile.explode.Add(World);
		}
	}
	/// <summary>
	/// Removes the tile at the given depth with the break effect, again only when the owner check
	/// passes.
	/// </summary>
	private void Physics_Border_Tile_Remove(int X, int Y, int Depth)
	{
		if(om.Term_Parent_Self())
		{
			Vector2 World = new Vector2(X, Y);

			mag.tile.change.Change_Check_Remove(World, Depth, mag.tile.change._remove.effect_Type._break);
		}
	}
	/// <summary>
	/// Objects, then guests, then the local player are tested in that order. The first hit stops
	/// the rest and may move `Position` to the hit point through `ref`. The spark and sound use
	/// that updated position.
	/// </summary>
	private void Physics_After(ref bool Is_Hit)
	{
		Vector2 Position = om.phy.position.world;

		Vector2 Speed = new Vector2(om.phy.speed.add.x, om.phy.speed.add.y);

		if(!Is_Hit) 
		{ 
			Active(ref Is_Hit, mag.objects.Hit_Shoot(ref Position, om.kind_Id, om.object_Id, Speed, om.phy.position.world_Prev, om.phy.position.world_New));
		}
		if(!Is_Hit) 
		{ 
			Active(ref Is_Hit, mag.guest.Hit_Shoot(ref Position, om._parent.name, Speed, om.phy.position.world_Prev, om.phy.position.world_New));
		}
		if(!Is_Hit) 
		{ 
			Active(ref Is_Hit, Physics_After_Hit_Player(ref Position, Speed, om.phy.position.world_Prev, om.phy.position.world_New));
		}

		// Crossing effects are triggered only when the bullet hit nothing this step.
		if(!Is_Hit)	mag.effect.Interact__Across(Position, Speed, om.phy.position.world_Prev, om.phy.position.world_New);

		if(Is_Hit)
		{
			State_Remove_Countdown();

			Color Hit_Color = Effect_Hit_Color();

			mag.effect._handheld.Hit_Spark_(Position, Hit_Color);

			mag.sound.Play(_Sound._id.se.light_Saber_Hit, Position);
		}
	}
	/// <summary>
	/// A bullet whose owner name equals the player's network name never hits the local player. On a
	/// hit, `Position` becomes the player's position plus collider middle and the player is
	/// stunned.
	/// </summary>
	private bool Physics_After_Hit_Player(ref Vector2 Position, Vector2 Speed, Vector2 Position_Prev, Vector2 Position_Next)
	{
		if(om._parent.name != mag.player.Network_Name() && Term_Physics_After_Hit_Player(Speed, Position_Prev, Position_Next))
		{
			Set(ref Position, (mag.player.phy.position.world + mag.player.phy.collider.middle));

			mag.player._state.standard.ground._static.Stun();

			return true;
		}
		return false;
	}
	/// <summary>
	/// Skipped while the player's state counts as hidden. For each moving axis it needs the segment
	/// to cross the player's collider span on that axis. It also needs either endpoint to lie
	/// within the player's extent on the other axis. For example, moving left from x 12 to 8 past a
	/// collider spanning 9 to 11 passes the x test.
	/// </summary>
	private bool Term_Physics_After_Hit_Player
	(Vector2 Speed, Vector2 Position_Prev, Vector2 Position_Next)
	{
		if(!mag.character.state.term.special.Hide(mag.player.state))
		{
			if(Speed.x < 0)
			{
				if(		Position_Prev.x >= (mag.player.phy.position.world.x + mag.player.phy.collider.left) && 
						Position_Next.x <= (mag.player.phy.position.world.x + mag.player.phy.collider.right) &&
						Hit_Shoot_Check_X_Inside_Y(Position_Prev, Position_Next)) return true;
			}
			else if(Speed.x > 0)
			{
				if(		Position_Prev.x <= (mag.player.phy.position.world.x + mag.player.phy.collider.right) && 
						Position_Next.x >= (mag.player.phy.position.world.x + mag.player.phy.collider.left) &&
						Hit_Shoot_Check_X_Inside_Y(Position_Prev, Position_Next)) return true;
			}

			if(Speed.y > 0)
			{
				if(		Position_Prev.y <= (mag.player.phy.position.world.y + mag.player.phy.collider.top) && 
						Position_Next.y >= (mag.player.phy.position.world.y + mag.player.phy.collider.bottom) &&
						Hit_Shoot_Check_Y_Inside_X(Position_Prev, Position_Next)) return true;
			}
			else if(Speed.y < 0)
			{
				if(		Position_Prev.y >= (mag.player.phy.position.world.y + mag.player.phy.collider.bottom) && 
						Position_Next.y <= (mag.player.phy.position.world.y + mag.player.phy.collider.top) &&
						Hit_Shoot_Check_Y_Inside_X(Position_Prev, Position_Next)) return true;
			}

		}
		return false;
	}
	/// <summary>
	/// The centre is the player's y plus `collider.middle.y`, and the range is `Half` of the
	/// collider height. Either endpoint inside that range counts.
	/// </summary>
	private bool Hit_Shoot_Check_X_Inside_Y(Vector2 Position_Prev, Vector2 Position_Next)
	{
		float Position_Y			= mag.player.phy.position.world.y + mag.player.phy.collider.middle.y;
		float Position_Y_Half		= Half(mag.player.phy.collider._size.height);

		if(Position_Inside_Range(Position_Prev.y, Position_Y, Position_Y_Half) || Position_Inside_Range(Position_Next.y, Position_Y, Position_Y_Half)) { return true; }

		return false;
	}
	/// <summary>
	/// Same as the check above on the other axis, centred on the player's x plus `collider.pivot.x`
	/// with `Half` the collider width.
	/// </summary>
	private bool Hit_Shoot_Check_Y_Inside_X(Vector2 Position_Prev, Vector2 Position_Next)
	{
		float Position_X			= mag.player.phy.position.world.x + mag.player.phy.collider.pivot.x;
		float Position_X_Half		= Half(mag.player.phy.collider._size.width);

		if(Position_Inside_Range(Position_Prev.x, Position_X, Position_X_Half) || Position_Inside_Range(Position_Next.x, Position_X, Position_X_Half)) { return true; }

		return false;
	}
	private void Physics_State_Renew()
	{
		om.Objects_Liquid_Across();
	}

	/// <summary>
	/// Base angle is 0 for `right`, 180 for `left`, and 0 for anything else. A coin flip
	/// (Random.Range with an exclusive max gives 0 or 1) picks the spread. The random offset is
	/// multiplied by Direction itself, and the result is made positive with AnglePositive.
	/// </summary>
	private int Angle(int Direction)
	{
		int Angle_Base = 0;
		int Angle_Result = 0;

		if(Direction == right)		Set(ref Angle_Base, 0);
		else if(Direction == left)	Set(ref Angle_Base, 180);

		int Type = UnityEngine.Random.Range(0, 2);

		if(Type == 0)
		{
			// Spread runs from `Opposite` of the laser gun offset up to `bounce.angle_Offset`
			// inclusive, since the int Range max is exclusive.
			int Angle = UnityEngine.Random.Range(Opposite(mag.dressing.handheld._bullet._laser_Gun.angle_Offset), (_physics.bounce.angle_Offset + 1)) * Direction;

			Set(ref Angle_Result, Angle_Base + Angle);
		}
		else
		{
			int Angle_Offset = 0;

			// Non-laser kinds keep an offset of 0, so this branch gives exactly the base angle.
			if(mag.objects.term.Laser(om.kind_Id))Set(ref Angle_Offset, mag.dressing.handheld._bullet._laser_Gun.angle_Offset);

			Set(ref Angle_Result, Angle_Base + (UnityEngine.Random.Range(Opposite(Angle_Offset), Angle_Offset + 1) * Direction));
		}
		AnglePositive(ref Angle_Result);

		return Angle_Result;
	}
	/// <summary>
	/// Laser kinds get the laser gun's configured speed; every other kind gets 0.
	/// </summary>
	private int Speed()
	{

		int Speed_Result = 0;

		if(mag.objects.term.Laser(om.kind_Id))	Set(ref Speed_Result, mag.dressing.handheld._bullet._laser_Gun.speed);

		return Speed_Result;
	}

	/// <summary>
	/// Colour for sparks, keyed on `om.kind_Id`. Any kind outside the seven laser ids falls through
	/// to white.
	/// </summary>
	public Color Effect_Hit_Color()
	{
		if(om.kind_Id == _Objects.id.other.laser.red)		return _Palette.red;
		if(om.kind_Id == _Objects.id.other.laser.yellow)	return _Palette._yellow._3;
		if(om.kind_Id == _Objects.id.other.laser.green)		return _Palette._green.light;
		if(om.kind_Id == _Objects.id.other.laser.blue)		return _Palette._blue.light;
		if(om.kind_Id == _Objects.id.other.laser.purple)	return _Palette._purple._light._1;
		if(om.kind_Id == _Objects.id.other.laser.pink)		return _Palette._pink.a._0_5;
		if(om.kind_Id == _Objects.id.other.laser.white)		return _Palette.white;
		return _Palette.white;
	}

	public class Display
	{
		public readonly int offset		= 1;
	}
	/// <summary>
	/// One timer and one duration are shared by all three states; each state's entry method zeroes
	/// the timer and sets the duration.
	/// </summary>
	public class States
	{
		public Id		id		= new Id();
		public _Time	_time	= new _Time();

		public float timer;
		public float time;

		/// <summary>
		/// Filled by State__Init; all zero before then.
		/// </summary>
		public class Id
		{
			public int standard;
			public int disappear;
			public int remove_Countdown;
		}
		public class _Time
		{
			public readonly float standard			= 10f;
			/// <summary>
			/// Also used as the end time of the fade curve, so alpha reaches 0 exactly when this
			/// state's timer expires.
			/// </summary>
			public readonly float disappear			= 0.5f;
			public readonly float remove_Countdown	= 5f;
		}
	}
	public class _Sprite_Name
	{
		public string laser					= "Objects_Bullet_Laser";
	}
	/// <summary>
	/// `size` and `scale` hold laser values only for laser kinds and stay zero vectors otherwise.
	/// `alpha_Anim` exists only after State_Disappear has run.
	/// </summary>
	public class Sprite
	{
		public Laser	laser			= new Laser();

		public AnimationCurve alpha_Anim;

		public Vector2	size;
		public Vector2	scale;

		public class Laser
		{
			public readonly Vector2		size					= new Vector2(8f, 2f);
			public readonly Vector2		scale					= new Vector2(1f, 0.5f);
		}
	}
	public class _Physics
	{
		public Laser	laser	= new Laser();
		public Bounce	bounce	= new Bounce();

		public float angle;
		public float speed;

		public Vector2 size;

		public class Laser
		{
			public readonly	Vector2		size					= new Vector2(8f, 2f);
			public readonly	float		speed					= 100f;
		}
		public class Bounce
		{
			/// <summary>
			/// Upper bound of the wider random spread in Angle; the lower bound comes from the
			/// laser gun's offset instead.
			/// </summary>
			public int angle_Offset							= 60;
		}
	}
}
