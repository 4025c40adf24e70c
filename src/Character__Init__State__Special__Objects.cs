/*
 * Sets up the character states for riding a horse, bicycle, motorcycle or car. Init is the only
 * entry point. It calls one small helper per state id. Each helper pairs the state with an image
 * through init.Image, picks a head layout through one of init's Head__ methods, and passes that
 * state's handheld.enable flag by reference to False. All writes go into chr._states indexed
 * directly by the state id, so every id taken from state._id must already be a valid index when
 * Init runs.
 */
using UnityEngine;

public class Character__Init__State__Special__Objects : MyBehaviour
{
    /// <summary>
    /// Owner of the _states array that every helper indexes by state id.
    /// </summary>
    public Character__Manager chr;
    /// <summary>
    /// Supplies the state ids in _id that Init hands to the helpers.
    /// </summary>
    public Character__State state;
    /// <summary>
    /// Shared initializer whose Image, Head__ and Hat__ methods do the per-state layout work for
    /// every helper below.
    /// </summary>
    public Character__Init__State init;
    public void Init()
    {
        // Both climb states go through Horse__Climb, the only horse helper that uses the back-up
        // head layout.
        Horse__Climb(state._id.horse.climb.up, _Image.state.horse.climb.up);
        Horse__Climb(state._id.horse.climb.down, _Image.state.horse.climb.down);

        Horse__Side(state._id.horse.side.idle, _Image.state.horse.side.idle);
        Horse__Side(state._id.horse.side.hold, _Image.state.horse.side.hold);
        // Several ids share one picture. Trot is given the idle image, and gallop gets only the
        // first frame, gallop[0].
        Horse__Side(state._id.horse.side.trot, _Image.state.horse.side.idle);
        Horse__Side(state._id.horse.side.gallop, _Image.state.horse.side.gallop[0]);

        Horse__Standard(state._id.horse.standard.idle, _Image.state.horse.standard.idle);
        Horse__Standard(state._id.horse.standard.hold, _Image.state.horse.standard.hold);
        Horse__Standard(state._id.horse.standard.trot, _Image.state.horse.standard.idle);
        Horse__Standard(state._id.horse.standard.gallop, _Image.state.horse.standard.gallop[0]);

        // Look and the three leg states all reuse the side idle image, so they differ from horse
        // idle only by their state id.
        Horse__Side(state._id.horse.look, _Image.state.horse.side.idle);

        Horse__Side(state._id.horse.leg.start, _Image.state.horse.side.idle);
        Horse__Side(state._id.horse.leg.loop, _Image.state.horse.side.idle);
        Horse__Side(state._id.horse.leg.end, _Image.state.horse.side.idle);

        // Roar start, loop and end take frames 0, 3 and 2 of the roar images, in that order, not
        // in index order.
        Horse__Side(state._id.horse.roar.start, _Image.state.horse.roar[0]);
        Horse__Side(state._id.horse.roar.loop, _Image.state.horse.roar[3]);
        Horse__Side(state._id.horse.roar.end, _Image.state.horse.roar[2]);

        Horse__Side(state._id.horse.swim.idle, _Image.state.horse.side.idle);
        Horse__Side(state._id.horse.swim.normal, _Image.state.horse.side.idle);
        Horse__Side(state._id.horse.swim.fast, _Image.state.horse.side.idle);

        Horse__Side(state._id.horse.jump.up, _Image.state.horse.jump.up);
        Horse__Side(state._id.horse.jump.middle, _Image.state.horse.jump.middle);
        // Jump down takes only frame 0 of jump.down, while up and middle are passed as single
        // images.
        Horse__Side(state._id.horse.jump.down, _Image.state.horse.jump.down[0]);

        // The bicycle helpers take no image argument and each picks its own fixed image. So idle
        // and normal share normal[0], and lean and brake share lean[0].
        Bicycle__Side__Normal(state._id.bicycle.side.idle);
        Bicycle__Side__Normal(state._id.bicycle.side.normal);
        Bicycle__Side__Lean(state._id.bicycle.side.lean);
        Bicycle__Side__Lean(state._id.bicycle.side.brake);
        Bicycle__Side__Jump(state._id.bicycle.side.jump);

        Bicycle__Standard__Normal(state._id.bicycle.standard.idle);
        Bicycle__Standard__Normal(state._id.bicycle.standard.normal);
        Bicycle__Standard__Lean(state._id.bicycle.standard.lean);
        Bicycle__Standard__Lean(state._id.bicycle.standard.brake);
        Bicycle__Standard__Jump(state._id.bicycle.standard.jump);

        // Only idle on the ground uses the motorcycle idle image. Air idle, brake and normal
        // operation share the normal image, and all three jump states share jump.
        Motorcycle__Side(state._id.motorcycle.side.idle.ground, _Image.state.motorcycle.side.idle);
        Motorcycle__Side(state._id.motorcycle.side.idle.air, _Image.state.motorcycle.side.normal);
        Motorcycle__Side(state._id.motorcycle.side.brake, _Image.state.motorcycle.side.normal);
        Motorcycle__Side(state._id.motorcycle.side.operate.normal, _Image.state.motorcycle.side.normal);
        Motorcycle__Side(state._id.motorcycle.side.operate.turbo, _Image.state.motorcycle.side.turbo);
        Motorcycle__Side(state._id.motorcycle.side.jump.idle, _Image.state.motorcycle.side.jump);
        Motorcycle__Side(state._id.motorcycle.side.jump.normal, _Image.state.motorcycle.side.jump);
        Motorcycle__Side(state._id.motorcycle.side.jump.turbo, _Image.state.motorcycle.side.jump);

        Motorcycle__Standard(state._id.motorcycle.standard.idle.ground, _Image.state.motorcycle.standard.idle);
        Motorcycle__Standard(state._id.motorcycle.standard.idle.air, _Image.state.motorcycle.standard.normal);
        Motorcycle__Standard(state._id.motorcycle.standard.brake, _Image.state.motorcycle.standard.normal);
        Motorcycle__Standard(state._id.motorcycle.standard.operate.normal, _Image.state.motorcycle.standard.normal);
        // Unlike the side view, standard turbo operation is given the normal image rather than a
        // turbo one.
        Motorcycle__Standard(state._id.motorcycle.standard.operate.turbo, _Image.state.motorcycle.standard.normal);
        Motorcycle__Standard(state._id.motorcycle.standard.jump.idle, _Image.state.motorcycle.standard.jump);
        Motorcycle__Standard(state._id.motorcycle.standard.jump.normal, _Image.state.motorcycle.standard.jump);
        Motorcycle__Standard(state._id.motorcycle.standard.jump.turbo, _Image.state.motorcycle.standard.jump);

        Car__Head__Side(state._id.car.side.idle.ground, _Image.state.car.side.idle);
        Car__Head__Side(state._id.car.side.idle.air, _Image.state.car.side.forward.normal);
        Car__Head__Side(state._id.car.side.brake, _Image.state.car.side.forward.normal);
        Car__Head__Side(state._id.car.side.operate.forward.normal, _Image.state.car.side.forward.normal);
        Car__Head__Side(state._id.car.side.operate.forward.turbo, _Image.state.car.side.forward.turbo);
        // The backward states of the side view go through Car__Head__Standard rather than
        // Car__Head__Side. They get the standard head layout while keeping the side backward
        // images.
        Car__Head__Standard(state._id.car.side.operate.backward.normal, _Image.state.car.side.backward.normal);
        Car__Head__Standard(state._id.car.side.operate.backward.turbo, _Image.state.car.side.backward.turbo);
        Car__Head__Side(state._id.car.side.jump.idle, _Image.state.car.side.forward.jump);
        Car__Head__Side(state._id.car.side.jump.forward.normal, _Image.state.car.side.forward.jump);
        Car__Head__Side(state._id.car.side.jump.forward.turbo, _Image.state.car.side.forward.jump);
        Car__Head__Standard(state._id.car.side.jump.backward.normal, _Image.state.car.side.backward.jump);
        Car__Head__Standard(state._id.car.side.jump.backward.turbo, _Image.state.car.side.backward.jump);

        // Ground idle, air idle, brake and normal operation all share car.standard.normal. Only
        // turbo and the jump states differ.
        Car__Head__Standard(state._id.car.standard.idle.ground, _Image.state.car.standard.normal);
        Car__Head__Standard(state._id.car.standard.idle.air, _Image.state.car.standard.normal);
        Car__Head__Standard(state._id.car.standard.brake, _Image.state.car.standard.normal);
        Car__Head__Standard(state._id.car.standard.operate.normal, _Image.state.car.standard.normal);
        Car__Head__Standard(state._id.car.standard.operate.turbo, _Image.state.car.standard.turbo);
        Car__Head__Standard(state._id.car.standard.jump.idle, _Image.state.car.standard.jump);
        Car__Head__Standard(state._id.car.standard.jump.normal, _Image.state.car.standard.jump);
        Car__Head__Standard(state._id.car.standard.jump.turbo, _Image.state.car.standard.jump);
    }
    /// <summary>
    /// Uses the back-up head and adds no hat. Like every helper in this class, it ends by passing
    /// handheld.enable to False.
    /// </summary>
    void Horse__Climb(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Back__Up(State);

        False(ref chr._states[State].handheld.enable);
    }
    /// <summary>
    /// Side head with 0 as the second argument to Head__Side. The bicycle side, motorcycle side and
    /// car side helpers use the same pair of calls.
    /// </summary>
    void Horse__Side(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Side(State, 0);

        False(ref chr._states[State].handheld.enable);
    }
    /// <summary>
    /// Adds the half standard trilinear hat after the head. The three bicycle standard helpers do
    /// the same.
    /// </summary>
    void Horse__Standard(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Standard(State);
        init.Hat__Trilinear__Standard__Half(State);

        False(ref chr._states[State].handheld.enable);
    }
    /// <summary>
    /// Fixed image normal[0], shared by the bicycle side idle and normal states.
    /// </summary>
    void Bicycle__Side__Normal(int State)
    {
        init.Image(State, _Image.state.bicycle.side.normal[0]);
        init.Head__Side(State, 0);

        False(ref chr._states[State].handheld.enable);
    }
    /// <summary>
    /// Fixed image lean[0], shared by the bicycle side lean and brake states.
    /// </summary>
    void Bicycle__Side__Lean(int State)
    {
        init.Image(State, _Image.state.bicycle.side.lean[0]);
        init.Head__Side(State, 0);

        False(ref chr._states[State].handheld.enable);
    }
    void Bicycle__Side__Jump(int State)
    {
        init.Image(State, _Image.state.bicycle.side.jump);
        init.Head__Side(State, 0);

        False(ref chr._states[State].handheld.enable);
    }
    /// <summary>
    /// Standard counterpart of Bicycle__Side__Normal, with the half standard hat added after the
    /// head.
    /// </summary>
    void Bicycle__Standard__Normal(int State)
    {
        init.Image(State, _Image.state.bicycle.standard.normal[0]);
        init.Head__Standard(State);
        init.Hat__Trilinear__Standard__Half(State);

        False(ref chr._states[State].handheld.enable);
    }
    void Bicycle__Standard__Lean(int State)
    {
        init.Image(State, _Image.state.bicycle.standard.lean[0]);
        init.Head__Standard(State);
        init.Hat__Trilinear__Standard__Half(State);

        False(ref chr._states[State].handheld.enable);
    }
    void Bicycle__Standard__Jump(int State)
    {
        init.Image(State, _Image.state.bicycle.standard.jump);
        init.Head__Standard(State);
        init.Hat__Trilinear__Standard__Half(State);

        False(ref chr._states[State].handheld.enable);
    }
    void Motorcycle__Side(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Side(State, 0);

        False(ref chr._states[State].handheld.enable);
    }
    /// <summary>
    /// Unlike Horse__Standard and the bicycle standard helpers, this adds no hat call.
    /// Car__Head__Standard has the same body.
    /// </summary>
    void Motorcycle__Standard(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Standard(State);

        False(ref chr._states[State].handheld.enable);
    }
    void Car__Head__Side(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Side(State, 0);

        False(ref chr._states[State].handheld.enable);
    }
    /// <summary>
    /// Also used for the car's backward side-view states, which is why it is not limited to
    /// standard-view ids.
    /// </summary>
    void Car__Head__Standard(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Standard(State);

        False(ref chr._states[State].handheld.enable);
    }
}
