/*
 * Runs a guest's trumpet states. The idle state stops the guest and arms a randomly timed effect.
 * Trumpet__Effect__Update then fires the manager's trumpet effect each time that timer runs out
 * and re-arms it. The blow states only set state ids through Guest__State, and the first blow
 * state also swaps the handheld sprite. The timer and its time live in
 * guest.__state._trumpet.effect.
 */
using UnityEngine;
using UnityEngine.Events;

public class Guest__State__Special__Handheld
:
	MyBehaviour {
	#region Inspector
	public Manager mag;

	public Guest__Main guest;

	public Guest__State state;

	public Guest__Sprite sprite;
	#endregion

	//-----------------------------------------------------------------------

	#region Trumpet
	public void Trumpet__Effect__Update() {
		// Each time Term_Timer reports that the effect timer has reached its time, a new random
		// time is drawn first, and then the effect is drawn at the guest's facing direction.
		if (Term_Timer(ref guest.__state._trumpet.effect.timer,guest.__state._trumpet.effect.time)) {
			Trumpet__Time();
			mag.character.state.special.handheld.Trumpet_Effect(ref guest.image,guest.phy.direction);
		}
	}
	/// <summary>
	/// The delay is the standard effect time plus a random value between
	/// MyExtension.Opposite(offset) and offset. This makes successive effects irregular but centred
	/// on the standard time.
	/// </summary>
	void Trumpet__Time() {
		float _time =
			mag.character.state.special.handheld._trumpet._time.effect.standard +
			Random.Range(MyExtension.Opposite(mag.character.state.special.handheld._trumpet._time.effect.offset),mag.character.state.special.handheld._trumpet._time.effect.offset);
		Set(ref guest.__state._trumpet.effect.time,_time);
	}

	public void Trumpet__Idle() {
		// The timer is zeroed and a fresh time drawn, so the first effect after entering idle
		// waits a full random delay.
		state.Set__Speed_Zero(mag.character.state._id.trumpet.idle);
		Zero(ref guest.__state._trumpet.effect.timer);
		Trumpet__Time();
	}

	public void Trumpet__Blow__1() {
		state._Set(mag.character.state._id.trumpet.blow._1);
		mag.character.state.special.handheld.Trumpet_Handheld_Sprite(ref guest.image,guest.dressing_Id,2);
	}

	public void Trumpet__Blow__2() {
		state._Set(mag.character.state._id.trumpet.blow._2);
	}

	public void Trumpet__Blow__End() {
		state._Set(mag.character.state._id.trumpet.blow.end);
	}
	#endregion
}
