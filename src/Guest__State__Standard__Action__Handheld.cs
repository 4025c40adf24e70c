/*
 * Runs the entry and per-frame update handlers for a guest's standard-stance actions with a
 * handheld item: give, smell flower, drink and clink, sneeze, broom sweep, Umberlla open, close,
 * shelter and together, watering, bubble blowing, whistle, slash and gun shooting. Most entry
 * methods set the guest's state id through state._Set or state.Set__Speed_Zero and reset a step,
 * timer or time. The matching __Update methods use Term_Timer_Step on guest.__state.step or
 * guest._sprite.step to swap images or spawn effects once a step is reached. Much of the work is
 * handed to common, passing the standard-stance ids, images and positions. All shared progress
 * lives on guest (__state, _sprite, image, phy), so an update relies on its entry method having
 * run first.
 */
using UnityEngine;

public class Guest__State__Standard__Action__Handheld : MyBehaviour
{
	/// <summary>
	/// None of these references is assigned in this class, and every handler dereferences mag and
	/// guest, so they must be wired before any handler runs.
	/// </summary>
	public Manager mag;
	public Guest__Main guest;
	public Guest__State state;
	public Guest__Sprite sprite;
	public Guest__State__Common common;

	//Give
	public void Give__Ready()
	{
		state.Set__Speed_Zero(mag.character.state._id.give.ready);
	}

	public void Give__Action()
	{
		state.Set__Speed_Zero(mag.character.state._id.give.action , 0 , 0);
	}

	public void Give__Action__Update()
	{
		common.Give__Action__Update(_Image.state.give.action[1]);
	}

	//Smell_Flower
	public void Smell_Flower()
	{
		common.Smell_Flower(mag.character.state._id.smell_Flower);
	}

	public void Smell_Flower__Update()
	{
		common.Smell_Flower__Update();
	}

	//Drink
	public void Drink__Ready()
	{
		state.Set__Speed_Zero( mag.character.state._id.drink.standard.ready );
	}

	public void Drink__Action()
	{
		common.Drink__Action( mag.character.state._id.drink.standard.action );
	}

	//Clink
	public void Clink__Ready()
	{
		state.Set__Speed_Zero( mag.character.state._id.drink.clink.ready );
	}

	public void Clink__Action__Standard()
	{
		// The third argument is the clink action time, and the step is reset to start so
		// Clink__Action__Update can detect when that first phase ends.
		state.Set__Speed_Zero( mag.character.state._id.drink.clink.action.standard, 0 , mag.character.state.standard.action._drink.clink.times.action );
		Set( ref guest.__state.step ,  mag.character.state.standard.action._action.step.start );
	}

	public void Clink__Action__Update()
    {
        // Runs only while the step is still at start; Term_Timer_Step receives the step by
        // reference, so once it moves the step off start this block does not run again.
        if(
			guest.__state.step == mag.character.state.standard.action._action.step.start && Term_Timer_Step( ref guest.__state.step , ref guest._sprite.timer , guest._sprite.time ) )
        {
            // Swaps the sprite time to the clink end duration and shows frame 1 of the clink image
            // chosen by the guest's body dressing.
            Set( ref guest._sprite.time , mag.character.state.standard.action._drink.clink.times.end );
			sprite.Image_Set( mag.character.image.step.Clink__Action( guest.dressing_Id[ _Dressing._type.body ] , 1 ) );
        }
    }

	//Sneeze
	public void Sneeze__Ready()
	{
		common.Sneeze__Ready(mag.character.state._id.sneeze.ready);
	}

	public void Sneeze__Action()
	{
		// Passes the side sneeze effect and the standard-stance effect position; the sneeze ready
		// and end stages also go through common.
		common.Sneeze__Action(mag.character.state._id.sneeze.action, mag.effect._id.sneeze.side , mag.character.state.standard.action._sneeze.effect.position.standard);
	}

	public void Sneeze__End__Standard()
	{
		common.Sneeze__End( mag.character.state._id.sneeze.end.standard );
	}

	public void Sneeze__End__Middle()
	{
		common.Sneeze__End( mag.character.state._id.sneeze.end.middle );
	}

	public void Sneeze__End__Left()
	{
		// The left, right, up and down ends pass true as an extra argument, while the standard and
		// middle ends leave it out.
		common.Sneeze__End( mag.character.state._id.sneeze.end.left , true );
	}

	public void Sneeze__End__Right()
	{
		common.Sneeze__End( mag.character.state._id.sneeze.end.right , true );
	}

	public void Sneeze__End__Up()
	{
		common.Sneeze__End( mag.character.state._id.sneeze.end.up , true );
	}

	public void Sneeze__End__Down()
	{
		common.Sneeze__End( mag.character.state._id.sneeze.end.down , true );
	}

	//Broom_Sweep
	public void Broom_Sweep__Action()
	{
		// The third argument is the sweep interval, used as the time between sprite steps in
		// Broom_Sweep__Action__Update.
		state._Set( mag.character.state._id.broom_Sweep.action , 0 , mag.character.state.standard.action._broom_Sweep.time.interval );

		// The interact point is an offset from the guest's physics body, so the sweep reaches
		// whatever lies at that offset rather than at the guest's centre.
		var position = mag.physics.Position_Offset( guest.phy , mag.character.state.standard.action._broom_Sweep.interact.position );

		mag.effect.Interact__Broom_Sweep( position );

		guest.sound.Play(  _Sound._id.se.broom_Sweep );
	}

	public void Broom_Sweep__Action__Update()
	{
		// The step is compared with the end step both before and after Term_Timer_Step, which can
		// advance it, so the advance that moves past the end sets no frame.
		if(
			guest._sprite.step <= mag.character.state.standard.action._broom_Sweep.step.end &&
			Term_Timer_Step( ref guest._sprite.step , ref guest._sprite.timer , guest._sprite.time  )
		)
		{
			// The sweep effect is spawned only on the one step equal to the effect step, facing
			// the guest's direction.
			if( guest._sprite.step == mag.character.state.standard.action._broom_Sweep.step.effect )
			{
				var position = mag.physics.Position_Offset( guest.phy , mag.character.state.standard.action._broom_Sweep.effect.position );
				mag.effect._Set( mag.effect._id.broom.sweep , position , guest.phy.direction );
			}
			

			if( guest._sprite.step <= mag.character.state.standard.action._broom_Sweep.step.end  )
			{
				// Steps count from 1 while the image array starts at 0, hence step - 1; with an
				// end step of 3, steps 1, 2 and 3 show frames 0, 1 and 2, and the handheld broom
				// sprite is set to the same step.
				sprite.Image_Set( _Image.state.broom_Sweep[ guest._sprite.step - 1 ] );
				mag.character.sprite.handheld.Broom__Sweep( ref guest.image , guest.dressing_Id[ _Dressing._type.handheld ] , guest._sprite.step );
			}
		}
	}

	public void Broom_Sweep__Combo()
	{
		state._Set( mag.character.state._id.broom_Sweep.combo  );
	}

	public void Broom_Sweep__Idle()
	{
		state._Set( mag.character.state._id.broom_Sweep.idle  );
	}

	public void Umberlla__Close__Up()
	{
		state._Set(  mag.character.state._id.umberlla.close.up );
		// Speed is zeroed after the state change, so the guest stands still for the whole Umberlla
		// up pose.
		guest.Speed_Zero();
	}

	public void Umberlla__Close__Open()
	{
		// Uses time_Interval_Action as the sprite time and resets the step, so the update can
		// replace the intermediate change image once that time has passed.
		state._Set( mag.character.state._id.umberlla.close.open , 0 , time_Interval_Action );
		Set( ref guest.__state.step , mag.character.state.standard.action._action.step.start );
		// The change image is shown at once and the depth is set for an open Umberlla before the
		// timed step completes.
		mag.character.sprite.handheld.Umberlla( ref guest.image , guest.dressing_Id[ _Dressing._type.handheld ] , mag.character.sprite.handheld._umberlla.type.change);
		mag.character.sprite.handheld.Depth__Umberlla__Open( ref guest.image , guest._sprite.depth_Id );
		guest.sound.Play( _Sound._id.se.umberlla.open );
	}

	public void Umberlla__Close__Open__Update()
	{
		// When the first timed step ends, the handheld sprite moves from the change image to the
		// standard open image.
		if(
			guest.__state.step == mag.character.state.standard.action._action.step.start && 
			Term_Timer_Step( ref guest.__state.step , ref guest._sprite.timer , guest._sprite.time )
		)
		{
			mag.character.sprite.handheld.Umberlla( ref guest.image , guest.dressing_Id[ _Dressing._type.handheld ] , mag.character.sprite.handheld._umberlla.type.open_Standard);
		}
	}

	public void Umberlla__Open__Up()
	{
		state._Set(  mag.character.state._id.umberlla.open.up );
		guest.Speed_Zero();
	}

	public void Umberlla__Open__Close()
	{
		// Mirrors the opening sequence: the change image is shown now and the update swaps to the
		// closed image after time_Interval_Action.
		state._Set( mag.character.state._id.umberlla.open.close  , 0 , time_Interval_Action );
		Set( ref guest.__state.step , mag.character.state.standard.action._action.step.start );
		mag.character.sprite.handheld.Umberlla( ref guest.image , guest.dressing_Id[ _Dressing._type.handheld ] , mag.character.sprite.handheld._umberlla.type.change);
		guest.sound.Play( _Sound._id.se.umberlla.close );
	}

	public void Umberlla__Open__Close__Update()
	{
		if(
			guest.__state.step == mag.character.state.standard.action._action.step.start && 
			Term_Timer_Step( ref guest.__state.step , ref guest._sprite.timer , guest._sprite.time )
		)
		{
			mag.character.sprite.handheld.Umberlla( ref guest.image , guest.dressing_Id[ _Dressing._type.handheld ] , mag.character.sprite.handheld._umberlla.type.close);
			// The depth is set from fixed ids: the red closed Umberlla dressing and the closed up
			// state, not the guest's current values.
			mag.character.sprite.handheld.Depth( ref guest.image , _Dressing._id.handheld.umberlla.close.red , mag.character.state._id.umberlla.close.up ,false , guest._sprite.depth_Id);
		}
	}

	public void Umberlla__Shelter( )
	{
		state._Set( mag.character.state._id.umberlla.open.shelter );
		guest.Speed_Zero();
	}

	public void Umberlla__Together__Standard()
	{
		state._Set(  mag.character.state._id.umberlla.together.standard );
	}

	public void Umberlla__Together__Standard__Shy()
	{
		state._Set(  mag.character.state._id.umberlla.together.standard_Shy );
	}

	public void Umberlla__Together__Down()
	{
		state._Set(  mag.character.state._id.umberlla.together.down);
	}

	public void Umberlla__Together__Down__Shy()
	{
		state._Set(  mag.character.state._id.umberlla.together.down_Shy);
	}

	public void Umberlla__Together__Kiss__Action()
	{
		state._Set( mag.character.state._id.umberlla.together.kiss.action );

		var position = mag.physics.Position_Offset( guest.phy , mag.character.state.standard.action._umberlla.together.kiss.effect.position );

		// The heart effect and kiss sound happen only when mag.camera.Term__Display accepts the
		// kiss position with the standard display offset; the state is set either way.
		if( mag.camera.Term__Display( position , display_Offset_Standard ) )
		{
			mag.effect._Set( mag.effect._id.heart , position  , guest.phy.direction );
			guest.sound.Play( _Sound._id.se.kiss );		
		}
	}

	public void Umberlla__Together__Kiss__End()
	{
		common.Kiss__End(mag.character.state._id.umberlla.together.kiss.end);
	}
	
	public void Umberlla__Effect__Update()
	{
		if( Term__Umberlla__Effect() )
        {
			// Called every frame; the effect plays only on the frames where Term__Umberlla__Effect
			// returns true.
			mag.character.state.standard.action.Umberlla_Effect( guest.image );
        }
	}

	private bool Term__Umberlla__Effect()
	{
		// Checks on-screen, not covered, the tile row below the guest passing Upper__Horizon,
		// rain, an open Umberlla in hand and a state that enables the handheld. Term_Timer comes
		// last, so && short-circuiting means its timer is only passed in, and can only change,
		// while all the other conditions hold.
		if(
			mag.camera.Term__Display( guest.phy.position.world , 0 ) &&
			!guest.phy.is_Covered &&
			mag.tile.Upper__Horizon( ( guest.phy.position.tile.y + 1 ) ) &&
			mag.bg.weather.Term__Rain() &&
			mag.dressing.handheld.term.Umberlla__Open( guest.dressing_Id[ _Dressing._type.handheld ] ) &&
		    mag.character._states[ guest.state ].handheld.enable &&
			Term_Timer( ref guest.__state._umberlla.effect.timer , mag.character.state.standard.action._umberlla.effect.time )
		)
		{
			return true;
		}

		return false;
	}

	//Watering
	public void Watering()
	{
		state.Set__Speed_Zero(mag.character.state._id.watering);

		var position = mag.physics.Position_Offset( guest.phy , mag.character.state.standard.action._watering.effect.position );

		// The effect's list id is written into guest.eff.array[0] by reference, so slot 0 keeps a
		// handle to this watering effect.
		mag.effect._Set( ref guest.eff.array[ 0].list_Id , mag.effect._id.watering , position , guest.phy.direction );
	}

	//Blow_Bubble
	public void Blow_Bubble__Ready()
	{
		state.Set__Speed_Zero(mag.character.state._id.blow_Bubble.ready , 0 ,0f );
		// Ready and End both show handheld frame 1; Blow_Bubble__Action instead uses the guest's
		// bubble step.
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite( ref guest.image , 1 );
		guest.sound.Play( _Sound._id.se.inhale );
	}

	public void Blow_Bubble__Action()
	{
		state.Set__Speed_Zero(mag.character.state._id.blow_Bubble.action , 0  , 0f);
		// Blow_Bubble__Start runs before the step is read, so the handheld sprite shows whatever
		// step Start leaves in guest.__state._blow_Bubble.
		common.Blow_Bubble__Start();

		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite( ref guest.image , guest.__state._blow_Bubble.step );
	}

	public void Blow_Bubble__Action__Update()
	{
		common.Blow_Bubble__Effect(mag.character.state.standard.action._blow_Bubble.effect.position.stand );
	}

	public void Blow_Bubble__End()
	{
		state.Set__Speed_Zero(mag.character.state._id.blow_Bubble.end , 0  , 0f);
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite( ref guest.image , 1 );
	}
	
	//Whistle
	public void Whistle__Ready()
	{
		common.Whistle__Ready(mag.character.state._id.whistle.ready);
	}

	public void Whistle__Action()
	{
		common.Whistle__Action(mag.character.state._id.whistle.action);
	}

	public void Whistle__Action__Update()
	{
		common.Whistle__Action__Update();
	}

	public void Whistle__End()
	{
		common.Whistle__End(mag.character.state._id.whistle.end);
	}

	//Slash
	public void Slash__Ready( int State)
	{
		// The state id comes from the caller, so the down and up slashes share this ready setup.
		state.Set__Speed_Zero( State , 0 , 0);
	}

	public void Slash__Action( int State , bool is_Forward = false)
	{
		// Order matters: the state is set first, then common's slash action, then the optional
		// forward speed, and the slash effect last.
		state._Set( State , 0 , 0 );
		common.Slash__Action();

		if( is_Forward )
		{
			// Only the forward variants get a push: the standard horizontal speed scaled by
			// guest.phy.direction.
			Set( ref guest.phy.speed.x , mag.character.speed.x.standard * guest.phy.direction );
		}

		common.Slash__Effect();
	}

	private void Slash__Speed__Update()
	{
		// The forward update methods call this every frame before the shared slash update, adding
		// MyExtension.TiMe of the current x speed to the added x speed.
		guest.phy.speed.add.x += MyExtension.TiMe( guest.phy.speed.x );
	}

	/// <summary>
	/// Returns true once the slash has finished. While the step is at start, the left arm root
	/// angle follows Anim evaluated at the slash timer, and it is reset to 0 when Term_Timer_Step
	/// reports the action time done. At the end step, it waits for the end time and then returns
	/// true.
	/// </summary>
	private bool Term__Slash__Action__Update__End( AnimationCurve Anim )
	{
		if( guest.__state.step == mag.character.state.standard.action._action.step.start )
        {
            if( Term_Timer_Step( ref guest.__state.step , ref guest.__state._slash.timer , mag.character.state.standard.action._slash._time.action.slash ) )
            {
				sprite.Arm_Left_Root_Angle(0f);
            }
            else
            {
				sprite.Arm_Left_Root_Angle( Anim.Evaluate( guest.__state._slash.timer ) );
            }
        }
        else if( guest.__state.step == mag.character.state.standard.action._action.step.end && Term_Timer( ref guest.__state._slash.timer , mag.character.state.standard.action._slash._time.action.end ) )
        {
            return true;
        }

		return false;
	}

	public void Slash__Down__Ready()
	{
		Slash__Ready( mag.character.state._id.slash.down.ready );
	}

	public void Slash__Down__Action__Standard()
	{
		Slash__Action( mag.character.state._id.slash.down.action.standard);
		guest.sound.Play( mag.character.state.standard.action.Slash_Sound_Swing( guest.dressing_Id[ _Dressing._type.handheld ] ) );
	}

	public void Slash__Down__Action__Forward()
	{
		Slash__Action( mag.character.state._id.slash.down.action.forward , true);
		guest.sound.Play( mag.character.state.standard.action.Slash_Sound_Swing( guest.dressing_Id[ _Dressing._type.handheld ] ) );
	}

	public void Slash__Down__Action__Standard__Update()
	{
		Slash__Down__Action__Update();
	}

	public void Slash__Down__Action__Forward__Update()
	{
		Slash__Speed__Update();
		Slash__Down__Action__Update();
	}

	private void Slash__Down__Action__Update()
	{
		// The down and up updates differ only in the arm-angle curve they pass and the end state
		// they switch to.
		if( Term__Slash__Action__Update__End( mag.character.state.standard.action._slash.arm_Angle_Animation.down.anim ) )
		{
			Slash__Down__End();
		}
	}

	public void Slash__Down__End()
	{
		state._Set( mag.character.state._id.slash.down.end );
	}

	public void Slash__Up__Ready()
	{
		Slash__Ready( mag.character.state._id.slash.up.ready );
	}

	public void Slash__Up__Action__Standard()
	{
		Slash__Action(  mag.character.state._id.slash.up.action.standard );
		guest.sound.Play( mag.character.state.standard.action.Slash_Sound_Swing( guest.dressing_Id[ _Dressing._type.handheld ] ) );
	}

	public void Slash__Up__Action__Forward()
	{
		Slash__Action(  mag.character.state._id.slash.up.action.forward , true);
		guest.sound.Play( mag.character.state.standard.action.Slash_Sound_Swing( guest.dressing_Id[ _Dressing._type.handheld ] ) );
	}

	public void Slash__Up__Action__Standard__Update()
	{
		Slash__Up__Action__Update();
	}

	public void Slash__Up__Action__Forward__Update()
	{
		Slash__Speed__Update();
		Slash__Up__Action__Update();
	}

	private void Slash__Up__Action__Update()
	{
		if( Term__Slash__Action__Update__End( mag.character.state.standard.action._slash.arm_Angle_Animation.up.anim ) )
		{
			Slash__Up__End();
		}
	}

	public void Slash__Up__End()
	{
		state._Set( mag.character.state._id.slash.up.end );
	}

	//Gun_Shoot
	public void Gun_Shoot__Shoot()
	{
		state.Set__Speed_Zero( mag.character.state._id.gun_Shoot.shoot , 0 , 0f );
		// Passes 0 to common's shoot, and the update hands common the gun end image.
		common.Gun_Shoot__Shoot(0f);
	}

	public void Gun_Shoot__Shoot__Update()
	{
		common.Gun_Shoot__Shoot__Update( _Image.state.gun_Shoot.end );
	}

	public void Gun_Shoot__End()
	{
		state._Set(  mag.character.state._id.gun_Shoot.end );
	}
}
