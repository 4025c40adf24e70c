/*
 * Runs a guest character while it rides a motorcycle object: binding to the object, switching
 * between ride states, and doing the per-frame work for the active state. `To` maps a state id to
 * one of sixteen entry methods (side or standard, each with ground idle, air idle, brake, normal
 * and turbo operate, and idle, normal and turbo jump). Each entry records the state, sets the
 * wheel, fire and shake timing, and then sets the bike's sprite direction and depth. `_Update`
 * reads the current state and runs the matching mix of speed, image, shake and brake-smoke
 * updates. `Start_` must bind the object first, and `End__Idle` or `End__Moving` hand the bike
 * back and restore the standard collider.
 */
using UnityEngine;

public class Guest__State__Special__Objects__Vehicle__Motorcycle : MyBehaviour {
  public Manager mag;

  public Guest__Main guest;
  public Guest__State       state;
  public Guest__Sprite      sprite;

  public Guest__State__Special__Objects__Vehicle vehicle;

  /// <summary>
  /// Unknown ids fall through and change nothing. The whole call is ignored unless both object
  /// references are bound, so calling it before a successful `Start_` does nothing.
  /// </summary>
  public void To(int State) {
    if (Term__Objects()) {
      if      (State == mag.character.state._id.motorcycle.side.idle.ground) {Side__Idle__Ground();}
      else if (State == mag.character.state._id.motorcycle.side.idle.air)    {Side__Idle__Air();}
      else if (State == mag.character.state._id.motorcycle.side.brake)       {Side__Brake();}
      else if (State == mag.character.state._id.motorcycle.side.operate.normal) {Side__Operate__Normal();}
      else if (State == mag.character.state._id.motorcycle.side.operate.turbo)  {Side__Operate__Turbo();}
      else if (State == mag.character.state._id.motorcycle.side.jump.idle) {Side__Jump__Idle();}
      else if (State == mag.character.state._id.motorcycle.side.jump.normal) {Side__Jump__Normal();}
      else if (State == mag.character.state._id.motorcycle.side.jump.turbo) {Side__Jump__Turbo();}
      
      else if (State == mag.character.state._id.motorcycle.standard.idle.ground) {Standard__Idle__Ground();}
      else if (State == mag.character.state._id.motorcycle.standard.idle.air)    {Standard__Idle__Air();}
      else if (State == mag.character.state._id.motorcycle.standard.brake)       {Standard__Brake();}
      else if (State == mag.character.state._id.motorcycle.standard.operate.normal) {Standard__Operate__Normal();}
      else if (State == mag.character.state._id.motorcycle.standard.operate.turbo)  {Standard__Operate__Turbo();}
      else if (State == mag.character.state._id.motorcycle.standard.jump.idle) {Standard__Jump__Idle();}
      else if (State == mag.character.state._id.motorcycle.standard.jump.normal) {Standard__Jump__Normal();}
      else if (State == mag.character.state._id.motorcycle.standard.jump.turbo) {Standard__Jump__Turbo();}
    }
  }
  /// <summary>
  /// The first state test that matches decides the routine. Ground idle only runs the shake loop,
  /// so speed stays at the zero set by `Idle__Ground`.
  /// </summary>
  public void _Update() {
    if (Term__Objects()) {
      if (mag.character.state.term.special.Motorcycle__Idle__Ground(guest.state)) {Idle__Ground__Update();}
      else if (mag.character.state.term.special.Motorcycle__Idle__Air(guest.state)) {Idle__Air__Update();}
      else if (mag.character.state.term.special.Motorcycle__Brake(guest.state)) {Brake__Update();}
      else if (mag.character.state.term.special.Motorcycle__Operate(guest.state))  {Operate__Update();}
      else if (mag.character.state.term.special.Motorcycle__Jump(guest.state)) {Jump__Update();}
    }
  }
  /// <summary>
  /// Both references are needed: `cls` comes from `Objects_Bind` and `motorcycle` is copied from it
  /// in `Start_`.
  /// </summary>
  bool Term__Objects() {
    if (guest.objects.cls != null && guest.objects.motorcycle != null) {return true;}
    return false;
  }
  /// <summary>
  /// Nothing happens if binding fails. On success the steps run in this order: copy the motorcycle
  /// reference, place the guest, register the ride with the manager, swap to the motorcycle
  /// collider, pose the root, and prime the effect timer with the brake-smoke interval.
  /// </summary>
  public void Start_(int Kind_Id, int Object_Id, string Parent_Name, int Parent_Id) {
    if (guest.Objects_Bind(Kind_Id, Object_Id, Parent_Name, Parent_Id)) {
      guest.objects.motorcycle = guest.objects.cls.motorcycle;
      guest.Objects_Bind_Position(mag.character.state.special.objects._motorcycle.objects.position.sprite);
      mag.objects.Ride(guest.objects.kind_Id, guest.objects.object_Id);
      // This collider stays in place until `End` puts back the standard pivot and size.
      mag.physics.Collider__Set(ref guest.phy, mag.character.collider.motorcycle.pivot, mag.character.collider.motorcycle.size.width, mag.character.collider.motorcycle.size.height);
      Start__Root();
      mag.character.effect.State__New__and__Time(ref guest._effects, mag.character.state.standard.ground._brake.effect.time_Interval);
    }
  }
  /// <summary>
  /// On a slope the body is lifted by the motorcycle Y offset and tilted by the bicycle's maximum
  /// angle: as is for an upward slope, and through `Opposite` for a downward one. If neither slope
  /// test holds, the angle is left unchanged.
  /// </summary>
  void Start__Root() {
    if (!mag.physics.Term_Contact_Slope(guest.phy)) {guest.Root_Position_Angle();}
    else {
      guest.Root_Position_Y(mag.character.state.special.objects._motorcycle.sprite.body.position_Y_Offset);
      if      (vehicle.Term__Vehicle__Angle_Slope__Up())   {guest.Root_Angle(mag.character.state.special.objects._bicycle.sprite.body.angle.max);}
      else if (vehicle.Term__Vehicle__Angle_Slope__Down()) {guest.Root_Angle(mag.character.state.special.objects._bicycle.sprite.body.angle.max.Opposite());}
    }
    // Starting the shake at step 1 means the first refresh puts rider and bike at zero offset.
    Shake__Start();
  }
  /// <summary>
  /// Shared teardown for both exit paths. It runs after the exit methods have already used the
  /// motorcycle reference, because it nulls that reference.
  /// </summary>
  void End() {
         guest.Objects_Clear();
    if (guest.objects.motorcycle != null) {guest.objects.motorcycle = null;}

    mag.physics.Collider__Set(ref guest.phy, mag.character.collider.standard.pivot, mag.character.collider.standard.size.width, mag.character.collider.standard.size.height);
    guest.Root__Reset();
  }
  public void End__Idle(Vector2 Position, int Direction) {
    if (guest.objects.cls != null) {
      // The motorcycle reference is still read after `Objects_Unbind`, so the bike can be left
      // idle at the given spot. This only works because `End` clears the reference afterwards.
      guest.Objects_Unbind(); guest.objects.motorcycle.State_Ride_Out_Idle(Position, Direction);
    }
    End();
  }
  public void End__Moving(Vector2 Position, int Direction, float Speed_X, float Speed_Y) {
    if (guest.objects.cls != null) {
      // Same order as the idle exit, but the bike keeps moving with the given speeds.
      guest.Objects_Unbind(); guest.objects.motorcycle.State_Ride_Out_Move(Position, Direction, Speed_X, Speed_Y);
    }
    End();
  }
  /// <summary>
  /// The guest's horn sound plays even when no motorcycle is bound; only the object's own horn call
  /// depends on the reference.
  /// </summary>
  public void Sound__Horn__Play() {
    if (guest.objects.motorcycle != null) {guest.objects.motorcycle.Horn();}
    guest.sound.Play(_Sound._id.se.car.horn.other, mag.sound._car_Horn.offset);
  }
  public void Sound__Horn__Stop() {
    if (guest.objects.motorcycle != null) {guest.objects.motorcycle.Horn_End();}
    mag.sound.Car__Horn__Stop(_Sound._id.se.car.horn.other);
  }
  void Update__Standard() {
    Update__Speed_X(); Update__Speed_Y();
  }
  /// <summary>
  /// After a horizontal border bounce, speed is scaled by `bounce_Ratio` and passed through
  /// `Opposite` only when the guest was grounded last frame and this frame on flat ground. For
  /// example, 4 with a ratio of 0.5 gives 2 before `Opposite`. Any bounce in the air or on a slope
  /// zeroes the speed instead.
  /// </summary>
  void Update__Speed_X() {
    if (mag.physics.Term_Border_Bounce_Horizontal(guest.phy)) {
      if (guest.phy.contact.bottom_Prev && guest.phy.contact.bottom && !mag.physics.Term_Contact_Slope(guest.phy)) {guest.phy.speed.x = (guest.phy.speed.x * mag.character.state.special.objects._motorcycle.speed.x.bounce_Ratio).Opposite();}
      else {guest.phy.speed.x = 0;}
    }
    // The speed is added every frame, whether or not a bounce happened.
    guest.Speed_Add_X();
  }
  void Update__Speed_Y() {
    // The vertical step is skipped only when the guest is both grounded and on a slope, so flat
    // ground still takes the gravity path.
    if (!guest.phy.contact.bottom || !mag.physics.Term_Contact_Slope(guest.phy)) {
      if (guest.phy.speed.y > mag.character.speed.y.fall_limit) {
        float Speed = 0;
        // Rising in a jump takes full gravity; every other case takes gravity times
        // `decelerate_Rate`. For example, speed 2 with a gravity step of 0.5 and a rate of 0.5
        // gives 1.75.
        if (mag.character.state.term.special.Motorcycle__Jump(guest.state) && (guest.phy.speed.y >= 0)) {Speed = guest.phy.speed.y - mag.character.speed.y.gravity.TiMe();}
        else {Speed = guest.phy.speed.y - (mag.character.speed.y.gravity.TiMe() * mag.character.state.special.objects._motorcycle.speed.y.decelerate_Rate);}
        // Gravity is applied only while speed is above `fall_limit`. `Check_Target_Bigger` then
        // receives the new value together with that limit.
        Check_Target_Bigger(ref guest.phy.speed.y, Speed, mag.character.speed.y.fall_limit);
      }
      guest.Speed_Add_Y();
    }
  }
  void Update__Image() {
    mag.character.state.special.objects.Motorcycle__Image__Update(ref guest.image, guest.dressing_Id, guest._sprite.depth_Id, guest.state, ref guest._sprite.step, guest._sprite.step_Max, ref guest._sprite.timer);
  }
  /// <summary>
  /// Resets the loop to step 1 and timer 0 with the normal period. The idle and operate entries may
  /// change the period afterwards.
  /// </summary>
  void Shake__Start() {
    guest.__state._motorcycle.step = 1;
    guest.__state._motorcycle.timer = 0;
    Shake__Time(mag.character.state.special.objects._motorcycle.sprite.shake._time.normal);
    Shake__Refresh();
  }
  void Shake__Time(float Time_) {
    guest.__state._motorcycle.time = Time_;
  }
  void Update__Shake() {
    // The step loops from 1 to the configured `step_Max`, advancing after each `time` period. The
    // rider and bike offsets are only refreshed when the loop reports a step change.
    if (Term_Timer_Step_Loop(ref guest.__state._motorcycle.step, 1, mag.character.state.special.objects._motorcycle.sprite.shake.step_Max, ref guest.__state._motorcycle.timer, guest.__state._motorcycle.time, true)) {
      Shake__Refresh();
    }
  }
  /// <summary>
  /// Step 1 puts rider and bike body at zero offset; any other step moves both by the same
  /// `position_Offset`, so they shake together. The bike part is skipped when no motorcycle is
  /// bound.
  /// </summary>
  void Shake__Refresh() {
    if (guest.__state._motorcycle.step == 1) {
      guest.Root_Offset_Zero();
      if (guest.objects.motorcycle                  != null) {PosSet(guest.objects.motorcycle.body_Pivot, Vector2.zero);}
    }
    else {
      guest.Root_Offset(mag.character.state.special.objects._motorcycle.sprite.shake.position_Offset);
      if (guest.objects.motorcycle                  != null) {PosSet(guest.objects.motorcycle.body_Pivot, mag.character.state.special.objects._motorcycle.sprite.shake.position_Offset);}
    }
  }
  void Update__Effect() {
    // Smoke needs all of these: ground contact, no liquid contact, an absolute X speed at or above
    // the brake speed limit, and effect timer slot 0 ready. That slot was primed in `Start_`.
    if (guest.phy.contact.bottom && !mag.physics.Term_Contact_Liquid(guest.phy) && 
        Mathf.Abs(guest.phy.speed.x) >= mag.character.state.standard.ground._brake.effect.speed_Limit &&
        mag.character.effect.Term__State__Timer(ref guest._effects, 0)
    ) {
      Vector2 _Position = Vector2.zero;
      if (mag.physics.Term_Contact_Slope_Up(guest.phy)) {
        // On an upward slope the Y offset grows with the root's Y position. For example, offset
        // 0.1, root Y 0.2 and ratio 0.5 give 0.2.
        float Position_Y = mag.character.state.special.objects._motorcycle.effect.position_Offset.y + (guest.phy.root.position_Y * mag.character.state.special.objects._motorcycle.effect.slope_Position_Y_Ratio);
        _Position = new Vector2(mag.character.state.special.objects._motorcycle.effect.position_Offset.x, Position_Y);
      }
      else {_Position = mag.character.state.special.objects._motorcycle.effect.position_Offset;}
      // The offset is converted to a world position relative to the guest before spawning, and the
      // smoke takes the guest's direction.
      Vector2 Position = mag.physics.Position_Offset(guest.phy, _Position);
      mag.effect._Set(mag.effect._id.brake_Smoke, Position, guest.phy.direction);
    }
  }
  /// <summary>
  /// Side and standard differ only in the bike's sprite direction. In both, the bike's ride depth
  /// follows the guest's depth id.
  /// </summary>
  void State__Side() {
    if (guest.objects.motorcycle != null) {
      guest.objects.motorcycle.Sprite_Direction(guest.objects.motorcycle.__sprite._direction.side);
      guest.objects.motorcycle.Sprite_Depth_Ride(guest._sprite.depth_Id);
    }
  }
  void State__Standard() {
    if (guest.objects.motorcycle != null) {
      guest.objects.motorcycle.Sprite_Direction(guest.objects.motorcycle.__sprite._direction.standard);
      guest.objects.motorcycle.Sprite_Depth_Ride(guest._sprite.depth_Id);
    }
  }
  /// <summary>
  /// Idle turns off wheels and fire and uses the normal shake period. All three settings, shake
  /// period included, are skipped when no motorcycle is bound.
  /// </summary>
  void State__Motorcycle__Idle() {
    if (guest.objects.motorcycle != null) {
      Shake__Time(mag.character.state.special.objects._motorcycle.sprite.shake._time.normal);
      guest.objects.motorcycle.Wheel_Enable(false);
      guest.objects.motorcycle.Fire_Enable(false);
    }
  }
  /// <summary>
  /// Normal riding turns on the wheels but not the fire, and keeps the normal shake period.
  /// </summary>
  void State__Motorcycle__Normal() {
    if (guest.objects.motorcycle != null) {
      Shake__Time(mag.character.state.special.objects._motorcycle.sprite.shake._time.normal);
      guest.objects.motorcycle.Wheel_Enable(true);
      guest.objects.motorcycle.Fire_Enable(false);
    }
  }
  /// <summary>
  /// Turbo turns on wheels and fire and switches to the turbo shake period.
  /// </summary>
  void State__Motorcycle__Turbo() {
    if (guest.objects.motorcycle != null) {
      Shake__Time(mag.character.state.special.objects._motorcycle.sprite.shake._time.turbo);
      guest.objects.motorcycle.Wheel_Enable(true);
      guest.objects.motorcycle.Fire_Enable(true);
    }
  }
  /// <summary>
  /// Used by the states whose frames advance through `Update__Image` (brake, operate, and normal or
  /// turbo jump). It starts them at the motorcycle image step with index 0. Idle and idle-jump
  /// entries call the plain `_Set` instead.
  /// </summary>
  void State__Set(int State) {
    state._Set(State, _Image.__state.step.motorcycle, 0);
  }
  /// <summary>
  /// Zeroing speed here is what keeps a ground-idle rider still, since its update applies no
  /// motion.
  /// </summary>
  public void Idle__Ground() {
    guest.Speed_Zero();
    State__Motorcycle__Idle();
    
  }
  /// <summary>
  /// Every entry follows this order: record the state, set up the bike, then set the sprite
  /// direction.
  /// </summary>
  public void Side__Idle__Ground() {
    state._Set(mag.character.state._id.motorcycle.side.idle.ground);
    Idle__Ground();
    State__Side();
  }
  public void Standard__Idle__Ground() {
    state._Set(mag.character.state._id.motorcycle.standard.idle.ground);
    Idle__Ground();
    State__Standard();
  }
  public void Idle__Ground__Update() {
    Update__Shake();
  }
  public void Idle__Air() {
    State__Motorcycle__Idle();
  }
  public void Side__Idle__Air() {
    state._Set(mag.character.state._id.motorcycle.side.idle.air);
    Idle__Air();
    State__Side();
  }
  public void Standard__Idle__Air() {
    state._Set(mag.character.state._id.motorcycle.standard.idle.air);
    Idle__Air();
    State__Standard();
  }
  /// <summary>
  /// An air idle still moves under speed and gravity, but its image is not animated.
  /// </summary>
  public void Idle__Air__Update() {
    Update__Standard();
    Update__Shake();
  }
  void Brake() {
    State__Motorcycle__Normal();
  }
  public void Side__Brake() {
    State__Set(mag.character.state._id.motorcycle.side.brake);
    Brake();
    State__Side();
  }
  public void Standard__Brake() {
    State__Set(mag.character.state._id.motorcycle.standard.brake);
    Brake();
    State__Standard();
  }
  /// <summary>
  /// Brake and operate share one update order: physics first, then image, shake and smoke.
  /// </summary>
  public void Brake__Update() {
    Update__Standard();
    Update__Image();
    Update__Shake();
    Update__Effect();
  }
  public void Operate__Update() {
    Update__Standard();
    Update__Image();
    Update__Shake();
    Update__Effect();
  }
  public void Operate__Normal() {
    State__Motorcycle__Normal();
  }
  public void Side__Operate__Normal() {
    State__Set(mag.character.state._id.motorcycle.side.operate.normal);
    Operate__Normal();
    State__Side();
  }
  public void Standard__Operate__Normal() {
    State__Set(mag.character.state._id.motorcycle.standard.operate.normal);
    Operate__Normal();
    State__Standard();
  }
  public void Operate__Turbo() {
    State__Motorcycle__Turbo();
  }
  public void Side__Operate__Turbo() {
    State__Set(mag.character.state._id.motorcycle.side.operate.turbo);
    Operate__Turbo();
    State__Side();
  }
  public void Standard__Operate__Turbo() {
    State__Set(mag.character.state._id.motorcycle.standard.operate.turbo);
    Operate__Turbo();
    State__Standard();
  }
  /// <summary>
  /// Tilts the root by the bicycle's maximum angle with position 0 and plays the jump sound. No
  /// vertical speed is set here.
  /// </summary>
  public void Jump() {
    guest.Root_Position_Angle(0, mag.character.state.special.objects._bicycle.sprite.body.angle.max);
    guest.sound.Play(_Sound._id.se.jump);
  }
  public void Jump__Update() {
    Update__Standard();
    // Only normal and turbo jumps animate, because they were entered through `State__Set`; an idle
    // jump keeps its frame.
    if (mag.character.state.term.special.Motorcycle__Jump__Normal(guest.state) || mag.character.state.term.special.Motorcycle__Jump__Turbo(guest.state)) {
      Update__Image();
    }
    Update__Shake();
  }
  void Jump__Idle() {
    State__Motorcycle__Idle();
  }
  public void Side__Jump__Idle() {
    state._Set(mag.character.state._id.motorcycle.side.jump.idle);
    Jump__Idle();
    Jump();
    State__Side();
  }
  public void Standard__Jump__Idle() {
    state._Set(mag.character.state._id.motorcycle.standard.jump.idle);
    Jump__Idle();
    Jump();
    State__Standard();
  }
  void Jump__Normal() {
    State__Motorcycle__Normal();
  }
  public void Side__Jump__Normal() {
    State__Set(mag.character.state._id.motorcycle.side.jump.normal);
    Jump__Normal();
    Jump();
    State__Side();
  }
  public void Standard__Jump__Normal() {
    State__Set(mag.character.state._id.motorcycle.standard.jump.normal);
    Jump__Normal();
    Jump();
    State__Standard();
  }
  void Jump__Turbo() {
    State__Motorcycle__Turbo();
  }
  public void Side__Jump__Turbo() {
    State__Set(mag.character.state._id.motorcycle.side.jump.turbo);
    Jump__Turbo();
    Jump();
    State__Side();
  }
  public void Standard__Jump__Turbo() {
    State__Set(mag.character.state._id.motorcycle.standard.jump.turbo);
    Jump__Turbo();
    Jump();
    State__Standard();
  }
}
