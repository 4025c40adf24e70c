/*
 * Drives a player who sits sideways on a tile through seated idle, hopping to a neighbouring seat
 * or toilet, tile interaction, eating, clapping, rock-paper-scissors, drinking and clinking,
 * sneezing, bubble blowing, whistling, slashing and gun shooting. Each action has an entry method
 * that sets a state id, either directly through state or through a common/tile helper, and an
 * __Update method that advances timers and steps stored on ply and moves to the next phase. Most
 * chains finish by calling Idle with the current physics direction. All mutable data lives on ply,
 * while mag supplies configuration, tiles, sound and input.
 */
using UnityEngine;

/// <summary>
/// The component references are public fields and nothing here assigns them, so they must be wired
/// before any method runs.
/// </summary>
public class Player__State__Special__Tile__Sit_Side : MyBehaviour {
	public Manager mag;
	public Player__Manager ply;
	public Player__State state;
	public Player__Sprite sprite;
	public Player__State__Common common;
	public Player__State__Standard standard;
	public Player__State__Special special;
	public Player__State__Special__Tile tile;

	/// <summary>
	/// The shared setup routine receives the idle animation id, the animation timer and both arm
	/// root angles by ref, so it can reset them for Idle__Update to read.
	/// </summary>
	public void Idle__Animation_Setup () {
		mag.character.state.special.tile.Sit_Side_Idle_Animation_Setup (ply.image, ply.dressing_Id, ref ply.__state._idle.animation, ref ply._animation.timer, ref ply._animation.arm.right.root.angle, ref ply._animation.arm.left.root.angle);
	}
	/// <summary>
	/// A piano beside the player in this direction takes priority: control passes to the instrument
	/// and none of the sit-side idle setup runs.
	/// </summary>
	public void Idle (int Direction) {
		if (special.tile.instrument.Term__Piano__Side (Direction)) {
			special.tile.instrument.Piano__Side (Direction);
			return;
		}
		state.Set__Direction (mag.character.state._id.sit.side.standard, Direction);
		special.Idle ();
		Idle__Animation_Setup ();
	}
	/// <summary>
	/// Only the timer is passed by ref; the animation id and arm angles are read as values and not
	/// changed by this call.
	/// </summary>
	public void Idle__Update () {
		mag.character.state.special.tile.Sit_Side_Idle_Animation_Run (ply.image, ply.dressing_Id, ply.__state._idle.animation, ref ply._animation.timer, ply._animation.arm.right.root.angle, ply._animation.arm.left.root.angle);
	}
	/// <summary>
	/// The shy pose is a timed variant of idle that reuses the idle animation setup and the common
	/// shy time.
	/// </summary>
	public void Idle__Shy () {
		state._Set (mag.character.state._id.sit.side.shy, 0, mag.character.state.common._shy.time);
		Idle__Animation_Setup ();
	}
	/// <summary>
	/// The idle animation keeps playing while shy. Once Term_Timer reports that ply._sprite.timer
	/// has reached ply._sprite.time, the player returns to normal idle facing the current
	/// direction.
	/// </summary>
	public void Idle__Shy__Update () {
		Idle__Update ();
		if (Term_Timer (ref ply._sprite.timer, ply._sprite.time)) {
			Idle (ply.phy.direction);
		}
	}
	/// <summary>
	/// Looks one tile over from the locked tile position, wrapping x with Loop against the world
	/// width. The hop is allowed only if that front tile is unlocked and is a seat or a toilet. On
	/// success it stores the target id, tile x and world y, and Jump__Update later reads these. On
	/// failure it returns false without writing any jump data.
	/// </summary>
	public bool Term__Jump (int Direction) {
		int x = ply._physics._lock.position.x + Direction;
		Loop (ref x, mag.tile.world_Size.width);
		if (mag.tile.tiles [x, ply._physics._lock.position.y, _Tile.depth.front]._lock != true) {
			int target_Id = mag.tile.tiles [x, ply._physics._lock.position.y, _Tile.depth.front].id;
			#region === Term Interact ===
			if (mag.tile.term.Interact__Sit__All (target_Id) || mag.tile.term.Interact__Defecate__All (target_Id)) {
				Set (ref ply.__state.sit.jump.target_Id, target_Id);
				Set (ref ply.__state.sit.jump.target.tile_X, x);
				// This is the tile the player currently occupies, not the target.
				int hit_Tile_Id = mag.tile.tiles [ply._physics._lock.position.x, ply._physics._lock.position.y, _Tile.depth.front].id;
				if (mag.tile.term.Interact__Sit__All (hit_Tile_Id)) {
					// The target y is the current y minus the offset for the current tile kind,
					// plus the offset for the target kind, so only their difference remains.
					// Example: with a current sit offset of 0.2 and a target defecate offset of
					// 0.5, the result is y − 0.2 + 0.5 = y + 0.3.
					Set (ref ply.__state.sit.jump.target.world.y, ply.phy.position.world.y - mag.physics._interact.sit.position_Y_Offset);
				} else {
					Set (ref ply.__state.sit.jump.target.world.y, ply.phy.position.world.y - mag.physics._interact.defecate.position_Y_Offset);
				}
				if (mag.tile.term.Interact__Sit__All (target_Id)) {
					ply.__state.sit.jump.target.world.y += mag.physics._interact.sit.position_Y_Offset;
				} else {
					ply.__state.sit.jump.target.world.y += mag.physics._interact.defecate.position_Y_Offset;
				}
				return true;
			}
			#endregion
		}
		return false;
	}
	/// <summary>
	/// Term__Jump must have succeeded first, since Jump__Update branches on the target id it
	/// stored.
	/// </summary>
	public void Jump () {
		state.Set__Speed_Zero (mag.character.state._id.sit.side.jump);
		tile.Sit__Jump ();
	}
	/// <summary>
	/// Landing on a seat resumes idle and landing on a toilet starts defecating. A target that is
	/// neither leaves the state unchanged.
	/// </summary>
	public void Jump__Update () {
		if (tile.Term__Sit__Jump__Update__End ()) {
			if (mag.tile.term.Interact__Sit__All (ply.__state.sit.jump.target_Id)) {
				Idle (ply.phy.direction);
			} else {
				if (mag.tile.term.Interact__Defecate__All (ply.__state.sit.jump.target_Id)) {
					tile.Defecate__Side (ply.phy.direction);
				}
			}
		}
	}
	/// <summary>
	/// Tile interactions are tried first. The generic hand action state is set only when no
	/// interaction consumed the press.
	/// </summary>
	public void Action () {
		if (Term__Action__Interact () != true) {
			state.Set__Action (mag.character.state._id.sit.side.action);
			common.Action__Interact (mag.character.state.standard.action._action.position.toggle.standard);
		}
	}
	/// <summary>
	/// Checks the tile at the action offset, then the tile one row above when that row is inside
	/// the world, with Is_Upper set. The cast truncates y, so for example y 4.7 checks row 5 as the
	/// upper tile.
	/// </summary>
	bool Term__Action__Interact () {
		Vector2 interact_Position = mag.physics.Position_Offset_Tile (ply.phy, mag.character.state.standard.action._action.position.toggle.standard, 1, 1);
		if (Term__Action__Interact_ (interact_Position) == true) {
			return true;
		}
		int upper_Tile_Y = (int)interact_Position.y + 1;
		if (mag.tile.Inside__World__Y (upper_Tile_Y) == true) {
			Set (ref interact_Position, new Vector2 (interact_Position.x, upper_Tile_Y));
			if (Term__Action__Interact_ (interact_Position, true) == true) {
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// On a successful interaction the player is put back into Idle, so Action never sets its own
	/// action state.
	/// </summary>
	bool Term__Action__Interact_ (Vector2 Position, bool Is_Upper = false) {
		if (tile.Term__Action__Interact (Position, Is_Upper) == true) {
			Idle (ply.phy.direction);
			return true;
		}
		return false;
	}
	/// <summary>
	/// The common hand-action timer decides when the action ends; afterwards the player returns to
	/// idle.
	/// </summary>
	public void Action__Update () {
		if (common.Term__Action__Hand__Update__End ()) {
			Idle (ply.phy.direction);
		}
	}
	/// <summary>
	/// Shifts the world position by the ready root offset with both multipliers at 1. The end of
	/// Eat__Tile__Action__Update applies the same offset with a y multiplier of -1.
	/// </summary>
	public void Eat__Tile__Ready () {
		state._Set (mag.character.state._id.sit.side.eat.ready);
		Set (ref ply.phy.position.world, mag.physics.Position_Offset (ply.phy, mag.character.state.special.tile._sit.side.eat.image.ready_Root_Position, 1, 1));
	}
	/// <summary>
	/// After the ready time, the eaten tile at the configured interact position is removed, and
	/// only then does the action phase start.
	/// </summary>
	public void Eat__Tile__Ready__Update () {
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._eat._time.ready)) {
			common.Eat__Tile__Remove (mag.character.state.special.tile._sit.side.eat.interact.position);
			Eat__Tile__Action ();
		}
	}
	/// <summary>
	/// Moves the image pivot for the first eat frame and resets the step to start, so the update
	/// begins in its first phase.
	/// </summary>
	public void Eat__Tile__Action () {
		state._Set (mag.character.state._id.sit.side.eat.action);
		PosSet (ply.image_Pivot, mag.character.state.special.tile._sit.side.eat.image.action_Pivot_Position);
		Set (ref ply.__state.step, mag.character.state.standard.action._action.step.start);
		common.Eat__Tile__Effect (mag.character.state.special.tile._sit.side.eat.effect.position);
	}
	/// <summary>
	/// Two phases are tracked by ply.__state.step. In the start phase, when the action time
	/// elapses, Term_Timer_Step advances the step, shows the second eat frame and zeroes the pivot.
	/// In the end phase, when the end time elapses, the position offset is applied with y
	/// multiplier -1 and the player returns to idle.
	/// </summary>
	public void Eat__Tile__Action__Update () {
		if (ply.__state.step == mag.character.state.standard.action._action.step.start) {
			if (Term_Timer_Step (ref ply.__state.step, ref ply._sprite.timer, mag.character.state.standard.action._eat._time.action)) {
				sprite.Image_Set (_Image.state.eat.action [1]);
				PosZero (ply.image_Pivot);
			}
		} else if (ply.__state.step == mag.character.state.standard.action._action.step.end) {
			if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._eat._time.end)) {
				ply.phy.position.world = mag.physics.Position_Offset (ply.phy, mag.character.state.special.tile._sit.side.eat.image.ready_Root_Position, 1, -1);
				Idle (ply.phy.direction);
			}
		}
	}
	public void Clapping__Action () {
		common.Clapping__Action (mag.character.state._id.sit.side.clapping.action);
	}
	/// <summary>
	/// Each tick advances ply._sprite.step. Steps below 5 index the sit-side clapping frames. At
	/// step 5 or above, a combo restarts clapping, otherwise the end state begins, and the effect
	/// sound runs after either choice.
	/// </summary>
	public void Clapping__Action__Update () {
		if(Term_Timer_Step (ref ply._sprite.step, ref ply._sprite.timer, ply._sprite.time)){
			if (ply._sprite.step >= 5) {
				if (ply.__state._clapping.combo == true) {
					Clapping__Action ();
				} else {
					Clapping__End ();
				}
				common.Clapping__Action__Update__Effect_Sound (mag.character.state.standard.action._clapping.effect.position.sit_Side);
			} else {
				common.Clapping__Action__Update__Common (_Image.state.sit.side.clapping [ply._sprite.step]);
			}
		}
	}
	void Clapping__End () {
		common.Clapping__End (mag.character.state._id.sit.side.clapping.end);
	}
	public void Clapping__End__Update () {
		if(common.Term__Clapping__End__Update ()){
			Idle (ply.phy.direction);
		}
	}
	/// <summary>
	/// The ready sprite is chosen by ply.__state.step, so the static and animated ready states draw
	/// from the same frame table.
	/// </summary>
	void Rock_Paper_Scissors__Ready__Sprite_Refresh () {
		mag.character.state.common.Rock_Paper_Scissors__Ready_Sprite (ref ply.image, _Image.state.sit.side.rock_Paper_Scissors.ready, ply.__state.step, ply.dressing_Id, ply._sprite.depth_Id);
	}
	/// <summary>
	/// From_Animation is forwarded so the common step logic can tell a switch from the animated
	/// ready apart from a fresh entry.
	/// </summary>
	public void Rock_Paper_Scissors__Ready__Static (bool From_Animation = false) {
		state._Set (mag.character.state._id.sit.side.rock_Paper_Scissors.ready._static);
		common.Rock_Paper_Scissors__Ready__Step (From_Animation);
		Rock_Paper_Scissors__Ready__Sprite_Refresh ();
	}
	public void Rock_Paper_Scissors__Ready__Animation () {
		state._Set (mag.character.state._id.sit.side.rock_Paper_Scissors.ready.animation);
		Rock_Paper_Scissors__Ready__Animation__Add_Refresh ();
	}
	public void Rock_Paper_Scissors__Ready__Animation__Update () {
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._rock_Paper_Scissors._time.ready_Animation)) {
			Rock_Paper_Scissors__Ready__Animation__Add_Refresh ();
		}
	}
	/// <summary>
	/// Steps the frame index with Add_Loop between bounds 0 and 1, then redraws. Both the entry and
	/// each timer expiry go through here.
	/// </summary>
	void Rock_Paper_Scissors__Ready__Animation__Add_Refresh () {
		Add_Loop (ref ply.__state.step, 0, 1);
		Rock_Paper_Scissors__Ready__Sprite_Refresh ();
	}
	public void Rock_Paper_Scissors__Rock () {
		Rock_Paper_Scissors__Action (mag.character.state._id.sit.side.rock_Paper_Scissors.rock);
	}
	public void Rock_Paper_Scissors__Paper () {
		Rock_Paper_Scissors__Action (mag.character.state._id.sit.side.rock_Paper_Scissors.paper);
	}
	public void Rock_Paper_Scissors__Scissors () {
		Rock_Paper_Scissors__Action (mag.character.state._id.sit.side.rock_Paper_Scissors.scissors);
	}
	/// <summary>
	/// Rock, paper and scissors differ only in the state id; all three use the same sit-side effect
	/// position.
	/// </summary>
	void Rock_Paper_Scissors__Action (int State) {
		state._Set (State);
		common.Rock_Paper_Scissors__Effect (mag.character.state.standard.action._rock_Paper_Scissors.effect.position.sit_Side);
	}
	public void Smell_Flower () {
		common.Smell_Flower (mag.character.state._id.sit.side.smell_Flower);
	}
	public void Smell_Flower__Update () {
		common.Smell_Flower__Update ();
	}
	public void Drink__Ready () {
		state._Set (mag.character.state._id.sit.side.drink.standard.ready);
	}
	/// <summary>
	/// The drink sound plays once on entry; the loop time is handed to the state setter.
	/// </summary>
	public void Drink__Action () {
		state._Set (mag.character.state._id.sit.side.drink.standard.action, 0, mag.character.state.standard.action._drink.sound.loop_Time);
		mag.sound.Play (_Sound._id.se.drink);
	}
	public void Clink__Ready () {
		state._Set (mag.character.state._id.sit.side.drink.clink.ready, 0, mag.character.state.standard.action._drink.clink.times.ready);
	}
	/// <summary>
	/// Waits ply._sprite.time, which Clink__Ready set from the ready time, before clinking.
	/// </summary>
	public void Clink__Ready__Update () {
		if (Term_Timer (ref ply._sprite.timer, ply._sprite.time)) {
			Clink__Action ();
		}
	}
	public void Clink__Action () {
		state._Set (mag.character.state._id.sit.side.drink.clink.action, 0, mag.character.state.standard.action._drink.clink.times.action);
		Set (ref ply.__state.step, mag.character.state.standard.action._action.step.start);
		tile.Sit__Clink__Action (mag.character.state.special.tile._sit.side.drink.clink.effect.position);
	}
	/// <summary>
	/// On each step tick: if the step is now end, the sprite time becomes the end duration and the
	/// second clink frame is shown. Any other step returns to drink ready. Because the time is
	/// replaced first, the following tick waits the end duration.
	/// </summary>
	public void Clink__Action__Update () {
		if (Term_Timer_Step (ref ply.__state.step, ref ply._sprite.timer, ply._sprite.time)) {
			if (ply.__state.step == mag.character.state.standard.action._action.step.end) {
				Set (ref ply._sprite.time, mag.character.state.standard.action._drink.clink.times.end);
				sprite.Image_Set (_Image.state.sit.side.drink.clink.action [1]);
			} else {
				Drink__Ready ();
			}
		}
	}
	public void Sneeze__Ready () {
		common.Sneeze__Ready (mag.character.state._id.sit.side.sneeze.ready);
	}
	public void Sneeze__Ready__Update () {
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.ready)) {
			Sneeze__Action ();
		}
	}
	public void Sneeze__Action () {
		common.Sneeze__Action (mag.character.state._id.sit.side.sneeze.action, mag.effect._id.sneeze.side, mag.character.state.standard.action._sneeze.effect.position.standard);
	}
	public void Sneeze__Action__Update () {
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.action)) {
			Sneeze__End__Standard ();
		}
	}
	public void Sneeze__End__Standard () {
		common.Sneeze__End (mag.character.state._id.sit.side.sneeze.end.standard, false);
	}
	/// <summary>
	/// After the end time, the player goes to idle unless the action input is still held, in which
	/// case the sneeze continues into the down ending with its flag false.
	/// </summary>
	public void Sneeze__End__Standard__Update () {
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.end)) {
			if (mag.input.action.keep == false) {
				Idle (ply.phy.direction);
			} else {
				Sneeze__End__Down (false);
			}
		}
	}
	public void Sneeze__End__Up () {
		common.Sneeze__End (mag.character.state._id.sit.side.sneeze.end.up, true);
	}
	public void Sneeze__End__Down (bool Is_Sound = true) {
		common.Sneeze__End (mag.character.state._id.sit.side.sneeze.end.down, Is_Sound);
	}
	/// <summary>
	/// Shows handheld frame 1 and plays the inhale sound.
	/// </summary>
	public void Blow_Bubble__Ready () {
		state._Set (mag.character.state._id.sit.side.blow_Bubble.ready);
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref ply.image, 1);
		mag.sound.Play (_Sound._id.se.inhale);
	}
	public void Blow_Bubble__Ready__Update () {
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._blow_Bubble.times.ready)) {
			Blow_Bubble__Action ();
		}
	}
	public void Blow_Bubble__Action (bool Is_Continue = false) {
		state._Set (mag.character.state._id.sit.side.blow_Bubble.action);
		common.Blow_Bubble__Check_Is_Continue(Is_Continue);
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref ply.image, ply.__state._blow_Bubble.step);
	}
	/// <summary>
	/// The effect is emitted every frame. The phase length is measured on the separate blow-bubble
	/// state timer, not the sprite timer. When it expires, the end state restores handheld frame 1.
	/// </summary>
	public void Blow_Bubble__Action__Update () {
		common.Blow_Bubble__Effect (mag.character.state.standard.action._blow_Bubble.effect.position.standard);
		if (Term_Timer (ref ply.__state._blow_Bubble.timer.state, mag.character.state.standard.action._blow_Bubble.times.action)) {
			Blow_Bubble__End ();
		}
	}
	void Blow_Bubble__End () {
		state._Set (mag.character.state._id.sit.side.blow_Bubble.end);
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref ply.image, 1);
	}
	public void Whistle__Action () {
		common.Whistle__Action (mag.character.state._id.sit.side.whistle.action);
	}
	public void Whistle__Action__Update () {
		if (common.Term__Whistle__Action__Update ()) {
			Whistle__End ();
		}
	}
	public void Whistle__End () {
		common.Whistle__End (mag.character.state._id.sit.side.whistle.end);
	}
	public void Whistle__End__Update () {
		if (common.Term__Whistle__End__Update ()) {
			Idle (ply.phy.direction);
		}
	}
	public void Slash__Ready () {
		state._Set (mag.character.state._id.sit.side.slash.ready);
	}
	public void Slash__Ready__Update () {
		if (common.Term__Slash__Ready__Update ()) {
			Slash__Action ();
		}
	}
	public void Slash__Action () {
		common.Slash__Action (mag.character.state._id.sit.side.slash.action);
	}
	/// <summary>
	/// The timer value is saved before advancing so the slash interaction fires only in the one
	/// frame that crosses half the slash time. Example: with a slash time of 0.4 the half is 0.2,
	/// so a move from 0.18 to 0.21 triggers it. The arm angle follows the curve until the step
	/// completes, then resets to 0. In the end step, a combo loops back to ready, otherwise the end
	/// state begins.
	/// </summary>
	public void Slash__Action__Update () {
		if (ply.__state.step == mag.character.state.standard.action._action.step.start) {
			float before_Timer = ply.__state._slash.timer;
			if (Term_Timer_Step (ref ply.__state.step, ref ply.__state._slash.timer, mag.character.state.standard.action._slash._time.action.slash)) {
				sprite.Arm_Left_Root_Angle (0);
			} else {
				float half_Time = MyExtension.Half (mag.character.state.standard.action._slash._time.action.slash);
				if (before_Timer < half_Time && ply.__state._slash.timer >= half_Time) {
					tile.Slash__Interact ();
				}
				sprite.Arm_Left_Root_Angle (mag.character.state.standard.action._slash.arm_Angle_Animation.down.anim.Evaluate (ply.__state._slash.timer));
			}
		} else {
			if (ply.__state.step == mag.character.state.standard.action._action.step.end) {
				if (Term_Timer (ref ply.__state._slash.timer, mag.character.state.standard.action._slash._time.action.end)) {
					if (ply.__state._slash.combo == true) {
						Slash__Ready ();
					} else {
						Slash__End ();
					}
				}
			}
		}
	}
	public void Slash__End () {
		state._Set (mag.character.state._id.sit.side.slash.end);
	}
	public void Slash__End__Update () {
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._slash._time.end, false)) {
			Idle (ply.phy.direction);
		}
	}
	public void Gun_Shoot__Shoot () {
		state._Set (mag.character.state._id.sit.side.gun_Shoot.shoot);
		common.Gun_Shoot__Shoot ();
	}
	/// <summary>
	/// When the common shoot check passes, a pending combo fires again; otherwise the end state is
	/// entered.
	/// </summary>
	public void Gun_Shoot__Shoot__Update () {
		if (common.Term__Gun_Shoot__Shoot__Update__End (_Image.state.sit.side.gun_Shoot.end)) {
			if (ply.__state._gun_Shoot.combo == true) {
				Gun_Shoot__Shoot ();
			} else {
				Gun_Shoot__End ();
			}
		}
	}
	void Gun_Shoot__End () {
		state._Set (mag.character.state._id.sit.side.gun_Shoot.end);
	}
	/// <summary>
	/// Returns to idle once the common end check passes.
	/// </summary>
	public void Gun_Shoot__End__Update () {
		if (common.Term__Gun_Shoot__End__Update__End ()) {
			Idle (ply.phy.direction);
		}
	}
}
