/*
 * Runs the player's kneeling poses while on a special tile. Each action has an entry method that
 * sets a kneel state id (sometimes with a sprite time) and an __Update method that checks a timer
 * and moves to the next stage. Most actions hand off to the shared common object, passing
 * kneel-specific ids, images and effect positions. ply._sprite.timer, ply._sprite.time and
 * ply.__state.step are shared across all these states. Idle is the hub that nearly every sequence
 * returns to, and an idle with no input ends in Sleep.
 */
using UnityEngine;

public class Player__State__Special__Tile__Kneel : MyBehaviour
{
	public Manager 			mag	;
	public Player__Manager	ply	;
	public Player__State	state;
	public Player__Sprite	sprite;
	public Player__Input	input;
	public Player__State__Common	common;
	public Player__State__Standard	standard;
	public Player__State__Special	special;
	public Player__State__Special__Tile	tile;

// ========================================

	public void Idle()
	{
		// A temple block in the facing direction takes priority: the instrument handles it, and
		// the kneel idle state and special.Idle are skipped.
		if (special.tile.instrument.Term__Check__Temple_Block(ply.phy.direction)) {
			special.tile.instrument.Temple_Block(ply.phy.direction);
			return;
		}
		// The third argument becomes ply._sprite.time, which Idle__Update uses as the delay before
		// falling asleep.
		state._Set(mag.character.state._id.kneel.standard, 0, mag.character.state.special.tile._kneel.time_To_Sleep);
		special.Idle();
	}
	public void Idle__Update()
	{
		// Any input resets the timer, so Sleep starts only after an unbroken stretch of
		// ply._sprite.time with no input.
		if (!mag.input.is_Input) {
			if (Term_Timer(ref ply._sprite.timer, ply._sprite.time)) {
				Sleep();
			}
		}
		else {
			Zero(ref ply._sprite.timer);
		}
	}
// Shy -----------------------------------------------------------------
	public void Idle__Shy()
	{
		// Shy lasts the common shy time and then returns through Idle, so the temple-block check
		// runs again.
		state._Set(mag.character.state._id.kneel.shy, 0, mag.character.state.common._shy.time);
	}
	public void Idle__Shy__Update()
	{
		if (Term_Timer(ref ply._sprite.timer, ply._sprite.time)) {
			Idle();
		}
	}
// Sleep -----------------------------------------------------------------
	void Sleep()
	{
		state._Set(mag.character.state._id.kneel.sleep, 0, mag.character.state.special.tile._kneel.sleep.time._1);
		// The timer starts at time minus time._2, so the first tick comes after _2 rather than the
		// full _1 (for example, _1 = 3 and _2 = 1 gives a starting timer of 2) if Term_Timer
		// counts up toward the time.
		Set(ref ply._sprite.timer, ply._sprite.time-mag.character.state.special.tile._kneel.sleep.time._2);
		mag.character.state.special.tile.Sleep_Side_Bubble_Sprite(ref ply.image);
	}
	
	public void Sleep__Update()
	{
		// The step, timer and time are passed by reference, so the sleep sprite routine advances
		// the shared sprite state itself.
		mag.character.state.special.tile.Kneel_Sleep_Sprite_Run(ref ply.image, ply.dressing_Id, ply._sprite.depth_Id, ref ply._sprite.step, ref ply._sprite.timer, ref ply._sprite.time);
	}
// Action -----------------------------------------------------------------
	public void Action()
	{
		// If the tile ahead accepts the interaction, Action__Check_Interact has already switched
		// to Idle and the hand action never starts.
		if (!Action__Check_Interact()) {
			state.Set__Action(mag.character.state._id.kneel.action);
			common.Action__Interact(mag.character.state.standard.action._action.position.toggle.standard);
		}
	}
	bool Action__Check_Interact()
	{
		// The probed tile is offset from the player's physics position by the same toggle position
		// that the hand action uses below.
		Vector2 p = mag.physics.Position_Offset_Tile(ply.phy, mag.character.state.standard.action._action.position.toggle.standard, 1, 1);
		if (tile.Term__Action__Interact(p)) {
			Idle(); return true;
		}
		return false;
	}
	public void Action__Update()
	{
		// Idle is entered only once common reports that the hand action has finished.
		if (common.Term__Action__Hand__Update__End()) {
			Idle();
		}
	}
// Eat --------------------------------------------------------------------
	public void Eat__Tile__Ready()
	{
		state._Set(mag.character.state._id.kneel.eat.ready);
	}
	public void Eat__Tile__Ready__Update()
	{
		// After the eat-ready time, the tile item is removed at the sit-side interact position,
		// and then the action stage starts.
		if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._eat._time.ready)) {
			common.Eat__Tile__Remove(mag.character.state.special.tile._sit.side.eat.interact.position);
			Eat__Tile__Action();
		}
	}

	public void Eat__Tile__Action()
	{
		state._Set(mag.character.state._id.kneel.eat.action);
		// The step is set to start so that Eat__Tile__Action__Update plays its first phase.
		Set(ref ply.__state.step, mag.character.state.standard.action._action.step.start);
		common.Eat__Tile__Effect(mag.character.state.special.tile._sit.side.eat.effect.position);
	}
	public void Eat__Tile__Action__Update()
	{
		// There are two phases. The start phase swaps to the second eat image when Term_Timer_Step
		// advances the step, and the end phase waits the end time and returns to Idle. The end
		// phase runs only if the advanced step equals step.end; any other step value does nothing
		// here.
		if (ply.__state.step == mag.character.state.standard.action._action.step.start) {
			if (Term_Timer_Step(ref ply.__state.step, ref ply._sprite.timer, mag.character.state.standard.action._eat._time.action)) {
				sprite.Image_Set(_Image.state.eat.action[1]);
			}
		}
		else if (ply.__state.step == mag.character.state.standard.action._action.step.end) {
			if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._eat._time.end)) {
				Idle();
			}
		}
	}

// Clapping -----------------------------------------------------------------
	public void Clapping__Action()
	{
		common.Clapping__Action(mag.character.state._id.kneel.clapping.action);
	}
	public void Clapping__Action__Update()
	{
		// Each sprite tick advances ply._sprite.step. Steps 0 to 4 show that index of the kneel
		// clapping images, so that array needs at least five entries.
		if (Term_Timer_Step(ref ply._sprite.step, ref ply._sprite.timer, ply._sprite.time)) {
			// From step 5 on, a pending combo restarts the clap and otherwise the end state is
			// entered. In both cases the effect sound plays after the state change.
			if (ply._sprite.step >= 5) {
				if (ply.__state._clapping.combo) {
					Clapping__Action();
				}
				else {
					Clapping__End();
				}
				common.Clapping__Action__Update__Effect_Sound(mag.character.state.standard.action._clapping.effect.position.kneel);
			}
			else {
				common.Clapping__Action__Update__Common(_Image.state.kneel.clapping[ply._sprite.step]);
			}
		}
	}
	void Clapping__End()
	{
		common.Clapping__End(mag.character.state._id.kneel.clapping.end);
	}
	public void Clapping__End__Update()
	{
		if (common.Term__Clapping__End__Update()) {
			Idle();
		}
	}

// Rock_Paper_Scissors -----------------------------------------------------------
	void Rock_Paper_Scissors__Ready__Sprite_Refresh()
	{
		// The ready frame is chosen by ply.__state.step, which the animation toggles and the
		// static variant sets through common.
		mag.character.state.common.Rock_Paper_Scissors__Ready_Sprite(ref ply.image, _Image.state.kneel.rock_Paper_Scissors.ready, ply.__state.step, ply.dressing_Id, ply._sprite.depth_Id);
	}
	public void Rock_Paper_Scissors__Ready__Static(bool From_Animation = false)
	{
		state._Set(mag.character.state._id.kneel.rock_Paper_Scissors.ready._static);
		// From_Animation is passed to common so it can pick the step, and the sprite is then
		// redrawn from that step.
		common.Rock_Paper_Scissors__Ready__Step(From_Animation);
		Rock_Paper_Scissors__Ready__Sprite_Refresh();
	}
	public void Rock_Paper_Scissors__Ready__Animation()
	{
		state._Set(mag.character.state._id.kneel.rock_Paper_Scissors.ready.animation);
		Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
	}
	public void Rock_Paper_Scissors__Ready__Animation__Update()
	{
		if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._rock_Paper_Scissors._time.ready_Animation)) {
			Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
		}
	}
	void Rock_Paper_Scissors__Ready__Animation__Add_Refresh()
	{
		// Add_Loop keeps the step between 0 and 1, so the ready animation flips between two frames
		// each time its timer fires.
		Add_Loop(ref ply.__state.step, 0, 1, 1);
		Rock_Paper_Scissors__Ready__Sprite_Refresh();
	}
	public void Rock_Paper_Scissors__Rock()
	{
		Rock_Paper_Scissors__Action(mag.character.state._id.kneel.rock_Paper_Scissors.rock);
	}
	public void Rock_Paper_Scissors__Paper()
	{
		Rock_Paper_Scissors__Action(mag.character.state._id.kneel.rock_Paper_Scissors.paper);
	}
	public void Rock_Paper_Scissors__Scissors()
	{
		Rock_Paper_Scissors__Action(mag.character.state._id.kneel.rock_Paper_Scissors.scissors);
	}
	/// <summary>
	/// Rock, paper and scissors share this path and differ only in the state id given.
	/// </summary>
	void Rock_Paper_Scissors__Action(int State)
	{
		state._Set(State);
		common.Rock_Paper_Scissors__Effect(mag.character.state.standard.action._rock_Paper_Scissors.effect.position.kneel);
	}

// Smell_Flower ---------------------------------------------------------------------------
	public void Smell_Flower()
	{
		common.Smell_Flower(mag.character.state._id.kneel.smell_Flower);
	}
	public void Smell_Flower__Update()
	{
		common.Smell_Flower__Update();
	}

// Drink -------------------------------------------------------
	public void Drink__Ready()
	{
		state._Set(mag.character.state._id.kneel.drink.standard.ready);
	}
	public void Drink__Action()
	{
		// The sprite time here is the drink sound's loop time.
		state._Set(mag.character.state._id.kneel.drink.standard.action,0,mag.character.state.standard.action._drink.sound.loop_Time);
		mag.sound.Play(_Sound._id.se.drink);
	}
	public void Clink__Ready()
	{
		state._Set(mag.character.state._id.kneel.drink.clink.ready, 0, mag.character.state.standard.action._drink.clink.times.ready);
	}
	public void Clink__Ready__Update()
	{
		if (Term_Timer(ref ply._sprite.timer, ply._sprite.time)) {
			Clink__Action();
		}
	}
	public void Clink__Action()
	{
		state._Set(mag.character.state._id.kneel.drink.clink.action, 0, mag.character.state.standard.action._drink.clink.times.action);
		// The clink effect is spawned only when common's kneel clink check with true passes. The
		// state is set either way.
		if (common.Term__Drink__Clink__Kneel(true)) {
			standard.action.handheld.Clink__Action__Effect(mag.character.state.special.tile._kneel.drink.clink.effect.position);
		}
	}
	public void Clink__Action__Update()
	{
		// The first tick that lands on step.end sets the time to the clink end time and shows the
		// second clink image. A tick on any other step falls back to Drink__Ready, not Idle.
		if (Term_Timer_Step(ref ply.__state.step, ref ply._sprite.timer, ply._sprite.time)) {
			if (ply.__state.step == mag.character.state.standard.action._action.step.end) {
				Set(ref ply._sprite.time, mag.character.state.standard.action._drink.clink.times.end);
				sprite.Image_Set(_Image.state.kneel.drink.clink.action[1]);
			}
			else {
				Drink__Ready();
			}
		}
	}
// Sneeze ----------------------------------------------------
	public void Sneeze__Ready()
	{
		common.Sneeze__Ready(mag.character.state._id.kneel.sneeze.ready);
	}
	public void Sneeze__Ready__Update()
	{
		if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.ready)) {
			Sneeze__Action();
		}
	}
	public void Sneeze__Action()
	{
		common.Sneeze__Action(mag.character.state._id.kneel.sneeze.action, mag.effect._id.sneeze.side, mag.character.state.standard.action._sneeze.effect.position.standard);
	}
	public void Sneeze__Action__Update()
	{
		if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.action)) {
			Sneeze__End__Standard();
		}
	}

	public void Sneeze__End__Standard()
	{
		common.Sneeze__End(mag.character.state._id.kneel.sneeze.end.standard, false);
	}
	public void Sneeze__End__Standard__Update()
	{
		if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.end)) {
			// Holding action when the end time expires continues into the down end without its
			// sound. Otherwise the player returns to Idle.
			if (!mag.input.action.keep) {
				Idle();
			}
			else {
				Sneeze__End__Down(false);
			}
		}
	}
	
	public void Sneeze__End__Up()
	{
		common.Sneeze__End(mag.character.state._id.kneel.sneeze.end.up, true);
	}
	/// <summary>
	/// Sound defaults to on. Only the timed path from the standard end passes false.
	/// </summary>
	public void Sneeze__End__Down(bool Is_Sound = true)
	{		
		common.Sneeze__End(mag.character.state._id.kneel.sneeze.end.down, Is_Sound);
	}
	
// Blow_Bubble -----------------------------------------------------------------
	public void Blow_Bubble__Ready()
	{
		state._Set(mag.character.state._id.kneel.blow_Bubble.ready);
		// The handheld sprite uses frame 1 on ready and end, and the current bubble step during
		// the action.
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref ply.image, 1);
		mag.sound.Play(_Sound._id.se.inhale);
	}
	public void Blow_Bubble__Ready__Update()
	{
		if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._blow_Bubble.times.ready)) {
			Blow_Bubble__Action();
		}
	}
	void Blow_Bubble__Action(bool Is_Continue = false)
	{
		state._Set(mag.character.state._id.kneel.blow_Bubble.action);
		// In this class Blow_Bubble__Action is only called with no argument, so Is_Continue is
		// false here.
		common.Blow_Bubble__Check_Is_Continue(Is_Continue);
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref ply.image, ply.__state._blow_Bubble.step);
	}
	public void Blow_Bubble__Action__Update()
	{
		common.Blow_Bubble__Effect(mag.character.state.standard.action._blow_Bubble.effect.position.kneel);
		// The action length is timed on the bubble state timer, not the sprite timer, while the
		// effect is updated every call.
		if (Term_Timer(ref ply.__state._blow_Bubble.timer.state, mag.character.state.standard.action._blow_Bubble.times.action)) {
			Blow_Bubble__End();
		}
	}
	void Blow_Bubble__End()
	{
		state._Set(mag.character.state._id.kneel.blow_Bubble.end);
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref ply.image, 1);
	}
// Whistle -----------------------------------------------------------------
	public void Whistle__Action()
	{
		common.Whistle__Action(mag.character.state._id.kneel.whistle.action);
	}
	public void Whistle__Action__Update()
	{
		if (common.Term__Whistle__Action__Update()) {
			Whistle__End();
		}
	}
	public void Whistle__End()
	{
		common.Whistle__End(mag.character.state._id.kneel.whistle.end);
	}
	public void Whistle__End__Update()
	{
		if (common.Term__Whistle__End__Update()) {
			Idle();
		}
	}

// Slash -----------------------------------------------------------------
	public void Slash__Ready(int Direction)
	{
		// The slash direction is stored with the ready state so that combos can aim each new
		// slash.
		state.Set__Direction(mag.character.state._id.kneel.slash.ready, 0, 0f, Direction);
	}
	public void Slash__Ready__Update()
	{
		if (common.Term__Slash__Ready__Update()) {
			Slash__Action();
		}
	}
	public void Slash__Action()
	{
		common.Slash__Action(mag.character.state._id.kneel.slash.action);
	}
	public void Slash__Action__Update()
	{
		if (ply.__state.step == mag.character.state.standard.action._action.step.start) {
			// The timer is read before stepping so that the half-way crossing can be detected on
			// exactly one call.
			float time = ply.__state._slash.timer;
			if (Term_Timer_Step(ref ply.__state.step, ref ply.__state._slash.timer, mag.character.state.standard.action._slash._time.action.slash)) {
				sprite.Arm_Left_Root_Angle(0);
			}
			else {
				float half = MyExtension.Half(mag.character.state.standard.action._slash._time.action.slash);
				// For example, if Half returns 0.2 for a slash time of 0.4, a timer moving from
				// 0.18 to 0.21 triggers the tile interaction once. The check is only in the branch
				// where the step has not completed.
				if ((time<half)&&(ply.__state._slash.timer>=half)) {
					tile.Slash__Interact();
				}
				// The left arm angle follows the down animation curve, evaluated at the slash
				// timer, and is reset to 0 when the step completes.
				sprite.Arm_Left_Root_Angle(mag.character.state.standard.action._slash.arm_Angle_Animation.down.anim.Evaluate(ply.__state._slash.timer));
			}
		}
		else if (ply.__state.step == mag.character.state.standard.action._action.step.end) {
			if (Term_Timer(ref ply.__state._slash.timer, mag.character.state.standard.action._slash._time.action.end)) {
				// A queued combo goes back to Ready, using the direction common derives; otherwise
				// the end pose is entered.
				if (ply.__state._slash.combo) {
					Slash__Ready(common.Slash__End__Direction());
				}
				else {
					Slash__End();
				}
			}
		}
	}
	public void Slash__End()
	{
		state._Set(mag.character.state._id.kneel.slash.end);
	}
	public void Slash__End__Update()
	{
		if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._slash._time.end, false)) {
			Idle();
		}
	}
	
// Gun_Shoot -------------------------------------------------------
	public void Gun_Shoot__Shoot(int Direction)
	{
		state.Set__Direction(mag.character.state._id.kneel.gun_Shoot.shoot, 0, 0f, Direction);
		common.Gun_Shoot__Shoot();
	}
	public void Gun_Shoot__Shoot__Update()
	{
		// The gun's end image is passed in so that common can switch to it. A combo fires again in
		// the direction common returns.
		if (common.Term__Gun_Shoot__Shoot__Update__End(_Image.state.kneel.gun_Shoot.end)) {
			if (ply.__state._gun_Shoot.combo) {
				Gun_Shoot__Shoot(common.Gun_Shoot__End__Direction());
			}
			else {
				Gun_Shoot__End();
			}
		}
	}
	void Gun_Shoot__End()
	{
		state._Set(mag.character.state._id.kneel.gun_Shoot.end);
	}
	public void Gun_Shoot__End__Update()
	{
		if (common.Term__Gun_Shoot__End__Update__End()) {
			Idle();
		}
	}
// Kowtow ----------------------------------------------------
	public void Kowtow()
	{
		// Kowtow uses the kowtow ids rather than the kneel ones, and no update method for it is
		// defined in this class.
		state._Set(mag.character.state._id.kowtow.standard);
	}
	public void Kowtow__Action()
	{
		state._Set(mag.character.state._id.kowtow.action);
		// Entering the kowtow action plays the sit sound.
		mag.sound.Sit();
	}
}
