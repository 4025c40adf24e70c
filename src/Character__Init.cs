using UnityEngine;

/// <summary>
/// All numbering lives in the shared state object rather than in this component, so anything
/// reading those fields depends on Init having run first.
/// </summary>
public class Character__Init : MyBehaviour {
  /// <summary>
  /// Owner of the per-id _States array that Init__Container creates and sizes from
  /// state._id.number.
  /// </summary>
  public Character__Manager chr;
  /// <summary>
  /// Shared numbering table. Every Order and Set call in this class writes into it, and state.types
  /// is created here.
  /// </summary>
  public Character__State state;
  /// <summary>
  /// Further setup that Init runs only after every table in this class is filled.
  /// </summary>
  public Character__Init__State init_State;

  /// <summary>
  /// Entry point. The call order matters: types must exist before ids write their ranges into them,
  /// and parts must be numbered before the container reads the handheld depth.
  /// </summary>
  public void Init() {
    // Creates state.types. Init__State__Id indexes into that array, so this call must come first.
    Init__State__Type();
    // Fills state._id, including state._id.number, which Init__Container needs to size its array.
    Init__State__Id();
    Init__Part();
    Init__State();
    // Depends on state._id.number and state._handheld.depth.back, which are set by the two
    // numbering calls above.
    Init__Container();
    // Runs last, when every table built here is already in place.
    init_State.Init();
  }

  /// <summary>
  /// Numbers the type categories, then builds one Type record for each of them. The ids assigned
  /// here are used as indices into state.types in Init__State__Id.
  /// </summary>
  private void Init__State__Type() {
    // Each numbering method keeps its own counter and starts it at -1. The codes therefore start
    // the same way in every group and overlap between groups.
    int I = -1;
    // Parent categories come before their children, such as standard, then ground, then _static,
    // then __static.squat. Moving a line changes every later index.
    Order(ref I, ref state._type.standard);
    Order(ref I, ref state._type._standard.ground);
    Order(ref I, ref state._type._standard._ground._static);
    Order(ref I, ref state._type._standard._ground.__static.squat);
    Order(ref I, ref state._type._standard._ground.dynamic);
    Order(ref I, ref state._type._standard.interact);
    Order(ref I, ref state._type._standard.air);
    Order(ref I, ref state._type._standard.action);
    Order(ref I, ref state._type._standard._action.hand);
    Order(ref I, ref state._type._standard._action.handheld);
    Order(ref I, ref state._type._standard._action.objects);
    // The special branch follows the whole standard branch. Its children tile, objects, animal,
    // horse, vehicle and handheld follow in the same way.
    Order(ref I, ref state._type.special);
    Order(ref I, ref state._type._special.tile);
    Order(ref I, ref state._type._special._tile.sit_Side);
    Order(ref I, ref state._type._special._tile.sit_Front);
    Order(ref I, ref state._type._special._tile.kneel);
    Order(ref I, ref state._type._special._tile.instrument);
    Order(ref I, ref state._type._special.objects);
    Order(ref I, ref state._type._special.animal);
    Order(ref I, ref state._type._special.horse);
    Order(ref I, ref state._type._special.vehicle);
    Order(ref I, ref state._type._special.handheld);
    // number is placed after every real category, so it takes the count the counter has reached
    // and is not itself an index into state.types.
    Order(ref I, ref state._type.number);
    // The array length comes from the number field. Adding a category only requires an Order line
    // before the one for number.
    state.types = new Character__State.Type [state._type.number];
    // Every slot gets a freshly built Type before Init__State__Id writes start and end values into
    // it.
    for(int i = 0; i < state.types.Length; i++)
      state.types[i] = new Character__State.Type();
  }
  /// <summary>
  /// Gives every animation or state id its own code from one shared counter. After the first id of
  /// a block is ordered, Set stores the counter as that block's type start. After the block's last
  /// id, Set stores the counter as its end. Blocks nest, so the ranges of parents contain their
  /// children's ranges. Some ids between blocks belong only to a parent.
  /// </summary>
  private void Init__State__Id() {
    int I = -1;
    // idle.standard is the first id of all. It opens three nested ranges at once: standard, ground
    // and ground _static.
    Order(ref I, ref state._id.idle.standard); Set(ref state.types[state._type.standard].start, I); Set(ref state.types[state._type._standard.ground].start, I); Set(ref state.types[state._type._standard._ground._static].start, I);
    Order(ref I, ref state._id.idle.shy);
    Order(ref I, ref state._id.idle.carry);
    Order(ref I, ref state._id.idle.carry_Shy);

      // Stun, slap_Bear and pick ids fall inside ground _static. They come before the squat range
      // opens, so they are not part of squat.
      Order(ref I, ref state._id.stun.standard._1);
      Order(ref I, ref state._id.stun.standard._2);
      Order(ref I, ref state._id.stun.carry._1);
      Order(ref I, ref state._id.stun.carry._2);

    Order(ref I, ref state._id.slap_Bear._1._1);
    Order(ref I, ref state._id.slap_Bear._1._2);
    Order(ref I, ref state._id.slap_Bear._2._1);
    Order(ref I, ref state._id.slap_Bear._2._2);

    Order(ref I, ref state._id.pick.handheld.up);
    Order(ref I, ref state._id.pick.handheld.down);
    Order(ref I, ref state._id.pick.handheld.change);
    Order(ref I, ref state._id.pick.objects.up);
    Order(ref I, ref state._id.pick.objects.down);

    // The squat range opens on the squat.standard id, using the __static.squat index that
    // Init__State__Type created.
    Order(ref I, ref state._id.squat.standard); Set(ref state.types[state._type._standard._ground.__static.squat].start, I);
    Order(ref I, ref state._id.squat.shy);
    Order(ref I, ref state._id.squat.action);
      // The indented fart, rock_Paper_Scissors, kneel_Give and sneeze variants stay inside the
      // squat range until it closes below.
      Order(ref I, ref state._id.squat.fart.ready);
      Order(ref I, ref state._id.squat.fart.action);
      Order(ref I, ref state._id.squat.rock_Paper_Scissors.ready._static);
      Order(ref I, ref state._id.squat.rock_Paper_Scissors.ready.animation);
      Order(ref I, ref state._id.squat.rock_Paper_Scissors.rock);
      Order(ref I, ref state._id.squat.rock_Paper_Scissors.paper);
      Order(ref I, ref state._id.squat.rock_Paper_Scissors.scissors);
      Order(ref I, ref state._id.squat.kneel_Give.ready);
      Order(ref I, ref state._id.squat.kneel_Give.action);
      Order(ref I, ref state._id.squat.sneeze.ready);
      Order(ref I, ref state._id.squat.sneeze.action);
      Order(ref I, ref state._id.squat.sneeze.end.standard);
      Order(ref I, ref state._id.squat.sneeze.end.middle);
      Order(ref I, ref state._id.squat.sneeze.end.left);
      Order(ref I, ref state._id.squat.sneeze.end.right);
      Order(ref I, ref state._id.squat.sneeze.end.up);
      Order(ref I, ref state._id.squat.sneeze.end.down);
    // squat ends here, after squat.sneeze.end.down. The look_Up ids that follow still belong to
    // ground _static but not to squat.
    Set(ref state.types[state._type._standard._ground.__static.squat].end, I);

    Order(ref I, ref state._id.look_Up.standard);
    Order(ref I, ref state._id.look_Up.shy);
    Order(ref I, ref state._id.look_Up.carry);
    Order(ref I, ref state._id.look_Up.carry_Shy);
    Order(ref I, ref state._id.look_Up.throw_Charge);

    // down is the last id of ground _static. That range therefore covers idle through down and
    // contains the whole squat block.
    Order(ref I, ref state._id.down); Set(ref state.types[state._type._standard._ground._static].end, I);

    // Dynamic ground movement starts with run.standard, immediately after the static range closes.
    Order(ref I, ref state._id.run.standard); Set(ref state.types[state._type._standard._ground.dynamic].start, I);
    Order(ref I, ref state._id.run.carry);
    Order(ref I, ref state._id.run.throw_Charge);
    Order(ref I, ref state._id.run.blow_Bubble.action);
    Order(ref I, ref state._id.run.blow_Bubble.end);

    // Dash, dash_Slide and brake ids stay inside the dynamic range.
    Order(ref I, ref state._id.dash.standard);
    Order(ref I, ref state._id.dash.carry);
    Order(ref I, ref state._id.dash.slash);
    Order(ref I, ref state._id.dash.gun_Shoot.shoot);
    Order(ref I, ref state._id.dash.gun_Shoot.end);

    Order(ref I, ref state._id.dash_Slide.standard);
    Order(ref I, ref state._id.dash_Slide.carry);

    Order(ref I, ref state._id.brake.standard);
    Order(ref I, ref state._id.brake.carry);
    Order(ref I, ref state._id.brake.slash);
    Order(ref I, ref state._id.brake.gun_Shoot);

    // slide closes two ranges at once: ground _dynamic and the whole ground range, which spans
    // from idle.standard to slide.
    Order(ref I, ref state._id.slide); Set(ref state.types[state._type._standard.ground].end, I); Set(ref state.types[state._type._standard._ground.dynamic].end, I);

    // interact starts right after ground ends. It holds the stair and climb ids.
    Order(ref I, ref state._id.stair.up.idle); Set(ref state.types[state._type._standard.interact].start, I);
    Order(ref I, ref state._id.stair.up.walk);
    Order(ref I, ref state._id.stair.up.run);
    Order(ref I, ref state._id.stair.down.idle);
    Order(ref I, ref state._id.stair.down.walk);
    Order(ref I, ref state._id.stair.down.run);

    Order(ref I, ref state._id.climb.idle);
    Order(ref I, ref state._id.climb.move.standard);
    Order(ref I, ref state._id.climb.move.fast);
    Order(ref I, ref state._id.climb.action);
    Order(ref I, ref state._id.climb.blow_Bubble.ready);
    Order(ref I, ref state._id.climb.blow_Bubble.idle.action);
    Order(ref I, ref state._id.climb.blow_Bubble.idle.end);
    Order(ref I, ref state._id.climb.blow_Bubble.move.action);
    Order(ref I, ref state._id.climb.blow_Bubble.move.end);
    Order(ref I, ref state._id.climb.slash.action);
    Order(ref I, ref state._id.climb.slash.end);
    Order(ref I, ref state._id.climb.gun_Shoot.shoot);
    Order(ref I, ref state._id.climb.gun_Shoot.end);
    // The interact end is set after climb.gun_Shoot.end, the last climb id.
    Set(ref state.types[state._type._standard.interact].end, I);

    // air starts at jump.standard and runs through fly, press_Down, tumble, umberlla_Float and
    // broom_Fly.
    Order(ref I, ref state._id.jump.standard); Set(ref state.types[state._type._standard.air].start, I);
    Order(ref I, ref state._id.jump.carry);
    Order(ref I, ref state._id.jump.throw_Charge);
    Order(ref I, ref state._id.jump.action);
    Order(ref I, ref state._id.jump.blow_Bubble.action);
    Order(ref I, ref state._id.jump.blow_Bubble.end);
    Order(ref I, ref state._id.jump.slash.action);
    Order(ref I, ref state._id.jump.slash.end);
    Order(ref I, ref state._id.jump.gun_Shoot.shoot);
    Order(ref I, ref state._id.jump.gun_Shoot.end);

    Order(ref I, ref state._id.fly.standard);
    Order(ref I, ref state._id.fly.carry);
    Order(ref I, ref state._id.fly.throw_Charge);
    Order(ref I, ref state._id.fly.slash.action);
    Order(ref I, ref state._id.fly.slash.end);
    Order(ref I, ref state._id.fly.gun_Shoot.shoot);
    Order(ref I, ref state._id.fly.gun_Shoot.end);

    Order(ref I, ref state._id.press_Down.ready);
    Order(ref I, ref state._id.press_Down.down);
    Order(ref I, ref state._id.press_Down.spring);
    Order(ref I, ref state._id.press_Down.end);
    Order(ref I, ref state._id.tumble);

    // umberlla_Float is the spelling used by the state fields, and it is kept as is.
    Order(ref I, ref state._id.umberlla_Float);
    Order(ref I, ref state._id.broom_Fly.start);
    Order(ref I, ref state._id.broom_Fly.move.standard);
    Order(ref I, ref state._id.broom_Fly.move.side);
    Order(ref I, ref state._id.broom_Fly._float.standard);
    Order(ref I, ref state._id.broom_Fly._float.side);
    // Closes air after broom_Fly._float.side.
    Set(ref state.types[state._type._standard.air].end, I);

    // action and its first child hand share the same start, the action.standard id.
    Order(ref I, ref state._id.action.standard); Set(ref state.types[state._type._standard.action].start, I);
      Set(ref state.types[state._type._standard._action.hand].start, I);
    Order(ref I, ref state._id.action.carry);
    Order(ref I, ref state._id.action.up);

    Order(ref I, ref state._id.eat.ready);
    Order(ref I, ref state._id.eat.action);

    Order(ref I, ref state._id.kiss.ready);
    Order(ref I, ref state._id.kiss.action);
    Order(ref I, ref state._id.kiss.end);
    Order(ref I, ref state._id.kiss.combo);

    Order(ref I, ref state._id.air_Kiss.ready);
    Order(ref I, ref state._id.air_Kiss.action);
    Order(ref I, ref state._id.air_Kiss.end);
    Order(ref I, ref state._id.air_Kiss.combo);

    // The hand_In_Hand ids stay in the hand range. The middle and back positions use the helper,
    // which adds four direction ids in a row for each pose it is given.
    Order(ref I, ref state._id.hand_In_Hand.greet);

    Order(ref I, ref state._id.hand_In_Hand.front._front.idle);
    Order(ref I, ref state._id.hand_In_Hand.front._front.run);
    Order(ref I, ref state._id.hand_In_Hand.front._front.stair.up.idle);
    Order(ref I, ref state._id.hand_In_Hand.front._front.stair.up.walk);
    Order(ref I, ref state._id.hand_In_Hand.front._front.stair.down.idle);
    Order(ref I, ref state._id.hand_In_Hand.front._front.stair.down.walk);
    Order(ref I, ref state._id.hand_In_Hand.front._front.jump.standard);
    Order(ref I, ref state._id.hand_In_Hand.front._front.jump.action);
    Order(ref I, ref state._id.hand_In_Hand.front._front.fly);
    Order(ref I, ref state._id.hand_In_Hand.front._front.action.standard);
    Order(ref I, ref state._id.hand_In_Hand.front._front.action.up);
      Order(ref I, ref state._id.hand_In_Hand.front.back.idle);
      Order(ref I, ref state._id.hand_In_Hand.front.back.shake.initiative);
      Order(ref I, ref state._id.hand_In_Hand.front.back.shake.passive);
      Order(ref I, ref state._id.hand_In_Hand.front.back.run);
      Order(ref I, ref state._id.hand_In_Hand.front.back.jump.standard);
      Order(ref I, ref state._id.hand_In_Hand.front.back.jump.action);
      Order(ref I, ref state._id.hand_In_Hand.front.back.fly);
      Order(ref I, ref state._id.hand_In_Hand.front.back.action);
    // The helper continues the same counter, so its four ids fall between the ids ordered on the
    // lines just before and after it.
    Init__State__Id__Hand_In_Hand__Direction(ref I, state._id.hand_In_Hand.middle.idle);
      Order(ref I, ref state._id.hand_In_Hand.middle.shake.initiative);
      Order(ref I, ref state._id.hand_In_Hand.middle.shake.passive);
    Init__State__Id__Hand_In_Hand__Direction(ref I, state._id.hand_In_Hand.middle.run);
      Order(ref I, ref state._id.hand_In_Hand.middle.stair.up.idle);
      Order(ref I, ref state._id.hand_In_Hand.middle.stair.up.walk);
      Order(ref I, ref state._id.hand_In_Hand.middle.stair.down.idle);
      Order(ref I, ref state._id.hand_In_Hand.middle.stair.down.walk);
    Init__State__Id__Hand_In_Hand__Direction(ref I, state._id.hand_In_Hand.middle.jump);
    Init__State__Id__Hand_In_Hand__Direction(ref I, state._id.hand_In_Hand.middle.fly);
    Init__State__Id__Hand_In_Hand__Direction(ref I, state._id.hand_In_Hand.back.idle);
      Order(ref I, ref state._id.hand_In_Hand.back.shake.initiative);
      Order(ref I, ref state._id.hand_In_Hand.back.shake.passive);
      Order(ref I, ref state._id.hand_In_Hand.back.greet);
    Init__State__Id__Hand_In_Hand__Direction(ref I, state._id.hand_In_Hand.back.run);
      Order(ref I, ref state._id.hand_In_Hand.back.stair.up.idle);
      Order(ref I, ref state._id.hand_In_Hand.back.stair.up.walk);
      Order(ref I, ref state._id.hand_In_Hand.back.stair.down.idle);
      Order(ref I, ref state._id.hand_In_Hand.back.stair.down.walk);
    Init__State__Id__Hand_In_Hand__Direction(ref I, state._id.hand_In_Hand.back.jump);
    Init__State__Id__Hand_In_Hand__Direction(ref I, state._id.hand_In_Hand.back.fly);

    // Clapping, slap, rock_Paper_Scissors and fart ids are the last ones in the hand range.
    Order(ref I, ref state._id.clapping.action);
    Order(ref I, ref state._id.clapping.end);

    Order(ref I, ref state._id.slap._1.ready);
    Order(ref I, ref state._id.slap._1.action);
    Order(ref I, ref state._id.slap._1.end);
    Order(ref I, ref state._id.slap._2.ready);
    Order(ref I, ref state._id.slap._2.action);
    Order(ref I, ref state._id.slap._2.end);

    Order(ref I, ref state._id.rock_Paper_Scissors.ready._static);
    Order(ref I, ref state._id.rock_Paper_Scissors.ready.animation);
    Order(ref I, ref state._id.rock_Paper_Scissors.rock);
    Order(ref I, ref state._id.rock_Paper_Scissors.paper);
    Order(ref I, ref state._id.rock_Paper_Scissors.scissors);

    Order(ref I, ref state._id.fart.ready);
    Order(ref I, ref state._id.fart.action);
    // hand ends at fart.action. The handheld range opens on the next id.
    Set(ref state.types[state._type._standard._action.hand].end, I);

    // The handheld action range starts with give.ready and covers items such as drink, umberlla,
    // broom_Sweep, slash and gun_Shoot.
    Order(ref I, ref state._id.give.ready); Set(ref state.types[state._type._standard._action.handheld].start, I);
    Order(ref I, ref state._id.give.action);

    Order(ref I, ref state._id.smell_Flower);

    Order(ref I, ref state._id.drink.standard.ready);
    Order(ref I, ref state._id.drink.standard.action);
    Order(ref I, ref state._id.drink.clink.ready);
    Order(ref I, ref state._id.drink.clink.action.standard);
    Order(ref I, ref state._id.drink.clink.action.combo);

    Order(ref I, ref state._id.sneeze.ready);
    Order(ref I, ref state._id.sneeze.action);
    Order(ref I, ref state._id.sneeze.end.standard);
    Order(ref I, ref state._id.sneeze.end.middle);
    Order(ref I, ref state._id.sneeze.end.left);
    Order(ref I, ref state._id.sneeze.end.right);
    Order(ref I, ref state._id.sneeze.end.up);
    Order(ref I, ref state._id.sneeze.end.down);

    Order(ref I, ref state._id.umberlla.close.up);
    Order(ref I, ref state._id.umberlla.close.open);
    Order(ref I, ref state._id.umberlla.open.up);
    Order(ref I, ref state._id.umberlla.open.close);
    Order(ref I, ref state._id.umberlla.open.shelter);
    Order(ref I, ref state._id.umberlla.together.standard);
    Order(ref I, ref state._id.umberlla.together.standard_Shy);
    Order(ref I, ref state._id.umberlla.together.down);
    Order(ref I, ref state._id.umberlla.together.down_Shy);
    Order(ref I, ref state._id.umberlla.together.kiss.action);
    Order(ref I, ref state._id.umberlla.together.kiss.end);

    Order(ref I, ref state._id.broom_Sweep.action);
    Order(ref I, ref state._id.broom_Sweep.combo);
    Order(ref I, ref state._id.broom_Sweep.idle);
    Order(ref I, ref state._id.watering);

    Order(ref I, ref state._id.blow_Bubble.ready);
    Order(ref I, ref state._id.blow_Bubble.action);
    Order(ref I, ref state._id.blow_Bubble.end);

    Order(ref I, ref state._id.whistle.ready);
    Order(ref I, ref state._id.whistle.action);
    Order(ref I, ref state._id.whistle.end);

    Order(ref I, ref state._id.slash.down.ready);
    Order(ref I, ref state._id.slash.down.action.standard);
    Order(ref I, ref state._id.slash.down.action.forward);
    Order(ref I, ref state._id.slash.down.end);
    Order(ref I, ref state._id.slash.up.ready);
    Order(ref I, ref state._id.slash.up.action.standard);
    Order(ref I, ref state._id.slash.up.action.forward);
    Order(ref I, ref state._id.slash.up.end);

    Order(ref I, ref state._id.gun_Shoot.shoot);
    Order(ref I, ref state._id.gun_Shoot.end);
    // gun_Shoot.end is the last id in the handheld action range.
    Set(ref state.types[state._type._standard._action.handheld].end, I);

    // The objects action range holds only the three _throw ids.
    Order(ref I, ref state._id._throw.charge); Set(ref state.types[state._type._standard._action.objects].start, I);
    Order(ref I, ref state._id._throw.action.standard);
    Order(ref I, ref state._id._throw.action.up);
    // objects ends after _throw.action.up, so that id is also the last id of action and of the
    // whole standard branch.
    Set(ref state.types[state._type._standard._action.objects].end, I);

    // Closes action and standard together, using the same counter value as the objects end.
    Set(ref state.types[state._type._standard.action].end, I); Set(ref state.types[state._type.standard].end, I);

    // sit.side.standard opens four ranges at once: special, tile, and the tile subtype sit_Side.
    Order(ref I, ref state._id.sit.side.standard); Set(ref state.types[state._type.special].start, I); Set(ref state.types[state._type._special.tile].start, I); Set(ref state.types[state._type._special._tile.sit_Side].start, I);
      Order(ref I, ref state._id.sit.side.shy);
      Order(ref I, ref state._id.sit.side.jump);
      Order(ref I, ref state._id.sit.side.action);
      Order(ref I, ref state._id.sit.side.eat.ready);
      Order(ref I, ref state._id.sit.side.eat.action);
      Order(ref I, ref state._id.sit.side.clapping.action);
      Order(ref I, ref state._id.sit.side.clapping.end);
      Order(ref I, ref state._id.sit.side.rock_Paper_Scissors.ready._static);
      Order(ref I, ref state._id.sit.side.rock_Paper_Scissors.ready.animation);
      Order(ref I, ref state._id.sit.side.rock_Paper_Scissors.rock);
      Order(ref I, ref state._id.sit.side.rock_Paper_Scissors.paper);
      Order(ref I, ref state._id.sit.side.rock_Paper_Scissors.scissors);
      Order(ref I, ref state._id.sit.side.smell_Flower);
      Order(ref I, ref state._id.sit.side.drink.standard.ready);
      Order(ref I, ref state._id.sit.side.drink.standard.action);
      Order(ref I, ref state._id.sit.side.drink.clink.ready);
      Order(ref I, ref state._id.sit.side.drink.clink.action);
      Order(ref I, ref state._id.sit.side.sneeze.ready);
      Order(ref I, ref state._id.sit.side.sneeze.action);
      Order(ref I, ref state._id.sit.side.sneeze.end.standard);
      Order(ref I, ref state._id.sit.side.sneeze.end.up);
      Order(ref I, ref state._id.sit.side.sneeze.end.down);
      Order(ref I, ref state._id.sit.side.blow_Bubble.ready);
      Order(ref I, ref state._id.sit.side.blow_Bubble.action);
      Order(ref I, ref state._id.sit.side.blow_Bubble.end);
      Order(ref I, ref state._id.sit.side.whistle.action);
      Order(ref I, ref state._id.sit.side.whistle.end);
      Order(ref I, ref state._id.sit.side.slash.ready);
      Order(ref I, ref state._id.sit.side.slash.action);
      Order(ref I, ref state._id.sit.side.slash.end);
      Order(ref I, ref state._id.sit.side.gun_Shoot.shoot);
      Order(ref I, ref state._id.sit.side.gun_Shoot.end);
    // The sit_Side range ends after its gun_Shoot.end id.
    Set(ref state.types[state._type._special._tile.sit_Side].end, I);

    // sit_Front follows directly. Its drink.standard.ready id is split into front and side
    // variants.
    Order(ref I, ref state._id.sit.front.standard); Set(ref state.types[state._type._special._tile.sit_Front].start, I);
      Order(ref I, ref state._id.sit.front.shy);
      Order(ref I, ref state._id.sit.front.jump);
      Order(ref I, ref state._id.sit.front.action);
      Order(ref I, ref state._id.sit.front.kiss.action);
      Order(ref I, ref state._id.sit.front.kiss.end);
      Order(ref I, ref state._id.sit.front.kiss.combo);
      Order(ref I, ref state._id.sit.front.clapping.action);
      Order(ref I, ref state._id.sit.front.clapping.end);
      Order(ref I, ref state._id.sit.front.rock_Paper_Scissors.ready._static);
      Order(ref I, ref state._id.sit.front.rock_Paper_Scissors.ready.animation);
      Order(ref I, ref state._id.sit.front.rock_Paper_Scissors.rock);
      Order(ref I, ref state._id.sit.front.rock_Paper_Scissors.paper);
      Order(ref I, ref state._id.sit.front.rock_Paper_Scissors.scissors);
      Order(ref I, ref state._id.sit.front.smell_Flower);
      Order(ref I, ref state._id.sit.front.drink.standard.ready.front);
      Order(ref I, ref state._id.sit.front.drink.standard.ready.side);
      Order(ref I, ref state._id.sit.front.drink.standard.action);
      Order(ref I, ref state._id.sit.front.drink.clink.ready);
      Order(ref I, ref state._id.sit.front.drink.clink.action);
      Order(ref I, ref state._id.sit.front.sneeze.ready);
      Order(ref I, ref state._id.sit.front.sneeze.action);
      Order(ref I, ref state._id.sit.front.sneeze.end.standard);
      Order(ref I, ref state._id.sit.front.sneeze.end.middle);
      Order(ref I, ref state._id.sit.front.sneeze.end.left);
      Order(ref I, ref state._id.sit.front.sneeze.end.right);
      Order(ref I, ref state._id.sit.front.sneeze.end.up);
      Order(ref I, ref state._id.sit.front.sneeze.end.down);
      Order(ref I, ref state._id.sit.front.blow_Bubble.ready);
      Order(ref I, ref state._id.sit.front.blow_Bubble.action);
      Order(ref I, ref state._id.sit.front.blow_Bubble.end);
      Order(ref I, ref state._id.sit.front.whistle.action);
      Order(ref I, ref state._id.sit.front.whistle.end);
      Order(ref I, ref state._id.sit.front.slash.ready);
      Order(ref I, ref state._id.sit.front.slash.action);
      Order(ref I, ref state._id.sit.front.slash.end);
      Order(ref I, ref state._id.sit.front.gun_Shoot.shoot);
      Order(ref I, ref state._id.sit.front.gun_Shoot.end);
    // The sit_Front range ends after sit.front.gun_Shoot.end.
    Set(ref state.types[state._type._special._tile.sit_Front].end, I);

    // The kneel range covers the kneel ids and also the two kowtow ids that come after them.
    Order(ref I, ref state._id.kneel.standard); Set(ref state.types[state._type._special._tile.kneel].start, I);
      Order(ref I, ref state._id.kneel.shy);
      Order(ref I, ref state._id.kneel.sleep);
      Order(ref I, ref state._id.kneel.action);
      Order(ref I, ref state._id.kneel.eat.ready);
      Order(ref I, ref state._id.kneel.eat.action);
      Order(ref I, ref state._id.kneel.clapping.action);
      Order(ref I, ref state._id.kneel.clapping.end);
      Order(ref I, ref state._id.kneel.rock_Paper_Scissors.ready._static);
      Order(ref I, ref state._id.kneel.rock_Paper_Scissors.ready.animation);
      Order(ref I, ref state._id.kneel.rock_Paper_Scissors.rock);
      Order(ref I, ref state._id.kneel.rock_Paper_Scissors.paper);
      Order(ref I, ref state._id.kneel.rock_Paper_Scissors.scissors);
      Order(ref I, ref state._id.kneel.smell_Flower);
      Order(ref I, ref state._id.kneel.drink.standard.ready);
      Order(ref I, ref state._id.kneel.drink.standard.action);
      Order(ref I, ref state._id.kneel.drink.clink.ready);
      Order(ref I, ref state._id.kneel.drink.clink.action);
      Order(ref I, ref state._id.kneel.sneeze.ready);
      Order(ref I, ref state._id.kneel.sneeze.action);
      Order(ref I, ref state._id.kneel.sneeze.end.standard);
      Order(ref I, ref state._id.kneel.sneeze.end.up);
      Order(ref I, ref state._id.kneel.sneeze.end.down);
      Order(ref I, ref state._id.kneel.blow_Bubble.ready);
      Order(ref I, ref state._id.kneel.blow_Bubble.action);
      Order(ref I, ref state._id.kneel.blow_Bubble.end);
      Order(ref I, ref state._id.kneel.whistle.action);
      Order(ref I, ref state._id.kneel.whistle.end);
      Order(ref I, ref state._id.kneel.slash.ready);
      Order(ref I, ref state._id.kneel.slash.action);
      Order(ref I, ref state._id.kneel.slash.end);
      Order(ref I, ref state._id.kneel.gun_Shoot.shoot);
      Order(ref I, ref state._id.kneel.gun_Shoot.end);
      Order(ref I, ref state._id.kowtow.standard);
      Order(ref I, ref state._id.kowtow.action);
    // kneel ends at kowtow.action, the last kowtow id.
    Set(ref state.types[state._type._special._tile.kneel].end, I);

    // The sleep, defecate, swing, hide and tourist_Train ids sit inside tile but in no tile
    // subtype, since neither kneel nor instrument covers them.
    Order(ref I, ref state._id.sleep.side.standard);
    Order(ref I, ref state._id.sleep.side.shy);
    Order(ref I, ref state._id.sleep.side.action);
    Order(ref I, ref state._id.sleep.front._front.standard);
    Order(ref I, ref state._id.sleep.front._front.shy);
    Order(ref I, ref state._id.sleep.front._front.action);
    Order(ref I, ref state._id.sleep.front.side.standard);
    Order(ref I, ref state._id.sleep.front.side.shy);
    Order(ref I, ref state._id.sleep.front.side.action);
    Order(ref I, ref state._id.sleep.front.roll);
    Order(ref I, ref state._id.sleep.front.kiss.action);
    Order(ref I, ref state._id.sleep.front.kiss.end);
    Order(ref I, ref state._id.sleep.front.kiss.combo);
    Order(ref I, ref state._id.defecate.side.sit);
    Order(ref I, ref state._id.defecate.side.shy);
    Order(ref I, ref state._id.defecate.side.piss);
    Order(ref I, ref state._id.defecate.side.action);
    Order(ref I, ref state._id.defecate.side.end);
    Order(ref I, ref state._id.defecate.side.tissue.get);
    Order(ref I, ref state._id.defecate.side.tissue.brush);
    Order(ref I, ref state._id.defecate.side.tissue.up);
    Order(ref I, ref state._id.defecate.side.tissue.down);
    Order(ref I, ref state._id.defecate.side.tissue.drop);
    Order(ref I, ref state._id.defecate.front.sit);
    Order(ref I, ref state._id.defecate.front.shy);
    Order(ref I, ref state._id.defecate.front.piss);
    Order(ref I, ref state._id.defecate.front.action);
    Order(ref I, ref state._id.defecate.front.end);
    Order(ref I, ref state._id.defecate.front.tissue.get);
    Order(ref I, ref state._id.defecate.front.tissue.brush);
    Order(ref I, ref state._id.defecate.front.tissue.up);
    Order(ref I, ref state._id.defecate.front.tissue.down);
    Order(ref I, ref state._id.defecate.front.tissue.drop);
    Order(ref I, ref state._id.swing);
    Order(ref I, ref state._id.hide.climb);
    Order(ref I, ref state._id.hide.ready);
    Order(ref I, ref state._id.hide.hidden);
    Order(ref I, ref state._id.hide.move);
    Order(ref I, ref state._id.tourist_Train.standard);
    Order(ref I, ref state._id.tourist_Train.action);
    // instrument starts at piano.front.idle and covers piano, vibraphone, drum_Kit, temple_Block
    // and taiko.
    Order(ref I, ref state._id.piano.front.idle); Set(ref state.types[state._type._special._tile.instrument].start, I);
    Order(ref I, ref state._id.piano.front._1);
    Order(ref I, ref state._id.piano.front._2);
    Order(ref I, ref state._id.piano.side.idle);
    Order(ref I, ref state._id.piano.side._1);
    Order(ref I, ref state._id.piano.side._2);
    Order(ref I, ref state._id.vibraphone.idle);
    Order(ref I, ref state._id.vibraphone.right);
    Order(ref I, ref state._id.vibraphone.left);
    Order(ref I, ref state._id.drum_Kit.idle);
    Order(ref I, ref state._id.drum_Kit.crash);
    Order(ref I, ref state._id.drum_Kit.ride);
    Order(ref I, ref state._id.drum_Kit.hi_Hats);
    Order(ref I, ref state._id.drum_Kit.snare);
    Order(ref I, ref state._id.drum_Kit.floor);
    Order(ref I, ref state._id.temple_Block.idle);
    Order(ref I, ref state._id.temple_Block.hit._1);
    Order(ref I, ref state._id.temple_Block.hit._2);
    Order(ref I, ref state._id.taiko.idle);
    Order(ref I, ref state._id.taiko.dong._1);
    Order(ref I, ref state._id.taiko.dong._2);
    Order(ref I, ref state._id.taiko.ka._1);
    Order(ref I, ref state._id.taiko.ka._2);
    // The last taiko id closes both instrument and the whole tile range.
    Set(ref state.types[state._type._special._tile.instrument].end, I); Set(ref state.types[state._type._special.tile].end, I);
    // horse.climb.up opens three ranges, objects, animal and horse, so animal and horse hold the
    // same ids.
    Order(ref I, ref state._id.horse.climb.up); Set(ref state.types[state._type._special.objects].start, I); Set(ref state.types[state._type._special.animal].start, I); Set(ref state.types[state._type._special.horse].start, I);
    Order(ref I, ref state._id.horse.climb.down);
    Order(ref I, ref state._id.horse.side.idle);
    Order(ref I, ref state._id.horse.side.hold);
    Order(ref I, ref state._id.horse.side.trot);
    Order(ref I, ref state._id.horse.side.gallop);
    Order(ref I, ref state._id.horse.standard.idle);
    Order(ref I, ref state._id.horse.standard.hold);
    Order(ref I, ref state._id.horse.standard.trot);
    Order(ref I, ref state._id.horse.standard.gallop);
    Order(ref I, ref state._id.horse.look);
    Order(ref I, ref state._id.horse.leg.start);
    Order(ref I, ref state._id.horse.leg.loop);
    Order(ref I, ref state._id.horse.leg.end);
    Order(ref I, ref state._id.horse.roar.start);
    Order(ref I, ref state._id.horse.roar.loop);
    Order(ref I, ref state._id.horse.roar.end);
    Order(ref I, ref state._id.horse.swim.idle);
    Order(ref I, ref state._id.horse.swim.normal);
    Order(ref I, ref state._id.horse.swim.fast);
    Order(ref I, ref state._id.horse.jump.up);
    Order(ref I, ref state._id.horse.jump.middle);
    Order(ref I, ref state._id.horse.jump.down);
    // horse and animal close together at horse.jump.down. The objects range stays open for the
    // vehicles.
    Set(ref state.types[state._type._special.horse].end, I); Set(ref state.types[state._type._special.animal].end, I);
    // The vehicle range covers the bicycle, motorcycle and car ids. Each has side and standard
    // variants.
    Order(ref I, ref state._id.bicycle.side.idle); Set(ref state.types[state._type._special.vehicle].start, I);
    Order(ref I, ref state._id.bicycle.side.normal);
    Order(ref I, ref state._id.bicycle.side.lean);
    Order(ref I, ref state._id.bicycle.side.brake);
    Order(ref I, ref state._id.bicycle.side.jump);
    Order(ref I, ref state._id.bicycle.standard.idle);
    Order(ref I, ref state._id.bicycle.standard.normal);
    Order(ref I, ref state._id.bicycle.standard.lean);
    Order(ref I, ref state._id.bicycle.standard.brake);
    Order(ref I, ref state._id.bicycle.standard.jump);
    Order(ref I, ref state._id.motorcycle.side.idle.ground);
    Order(ref I, ref state._id.motorcycle.side.idle.air);
    Order(ref I, ref state._id.motorcycle.side.brake);
    Order(ref I, ref state._id.motorcycle.side.operate.normal);
    Order(ref I, ref state._id.motorcycle.side.operate.turbo);
    Order(ref I, ref state._id.motorcycle.side.jump.idle);
    Order(ref I, ref state._id.motorcycle.side.jump.normal);
    Order(ref I, ref state._id.motorcycle.side.jump.turbo);
    Order(ref I, ref state._id.motorcycle.standard.idle.ground);
    Order(ref I, ref state._id.motorcycle.standard.idle.air);
    Order(ref I, ref state._id.motorcycle.standard.brake);
    Order(ref I, ref state._id.motorcycle.standard.operate.normal);
    Order(ref I, ref state._id.motorcycle.standard.operate.turbo);
    Order(ref I, ref state._id.motorcycle.standard.jump.idle);
    Order(ref I, ref state._id.motorcycle.standard.jump.normal);
    Order(ref I, ref state._id.motorcycle.standard.jump.turbo);
    Order(ref I, ref state._id.car.side.idle.ground);
    Order(ref I, ref state._id.car.side.idle.air);
    Order(ref I, ref state._id.car.side.brake);
    Order(ref I, ref state._id.car.side.operate.forward.normal);
    Order(ref I, ref state._id.car.side.operate.forward.turbo);
    Order(ref I, ref state._id.car.side.operate.backward.normal);
    Order(ref I, ref state._id.car.side.operate.backward.turbo);
    Order(ref I, ref state._id.car.side.jump.idle);
    Order(ref I, ref state._id.car.side.jump.forward.normal);
    Order(ref I, ref state._id.car.side.jump.forward.turbo);
    Order(ref I, ref state._id.car.side.jump.backward.normal);
    Order(ref I, ref state._id.car.side.jump.backward.turbo);
    Order(ref I, ref state._id.car.standard.idle.ground);
    Order(ref I, ref state._id.car.standard.idle.air);
    Order(ref I, ref state._id.car.standard.brake);
    Order(ref I, ref state._id.car.standard.operate.normal);
    Order(ref I, ref state._id.car.standard.operate.turbo);
    Order(ref I, ref state._id.car.standard.jump.idle);
    Order(ref I, ref state._id.car.standard.jump.normal);
    Order(ref I, ref state._id.car.standard.jump.turbo);
      // The vehicle and objects ranges both end after car.standard.jump.turbo.
      Set(ref state.types[state._type._special.vehicle].end, I);
      Set(ref state.types[state._type._special.objects].end, I);
    // The special handheld range holds only the four trumpet ids. Both its start and end are set
    // on the lines where those ids are ordered.
    Order(ref I, ref state._id.trumpet.idle); Set(ref state.types[state._type._special.handheld].start, I);
    Order(ref I, ref state._id.trumpet.blow._1);
    Order(ref I, ref state._id.trumpet.blow._2);
    Order(ref I, ref state._id.trumpet.blow.end); Set(ref state.types[state._type._special.handheld].end, I);

    // special ends at trumpet.blow.end, the final real id.
    Set(ref state.types[state._type.special].end, I);

    // number is ordered after every id and sizes the _States array in Init__Container. Any new id
    // must be ordered before it, and inside the right start/end pair if it belongs to a type.
    Order(ref I, ref state._id.number);
  }
  /// <summary>
  /// Hands out four ids in a row to one hand_In_Hand pose, in the order standard, up, front, back,
  /// continuing the caller's counter through I. Direction itself is not passed by ref.
  /// </summary>
  private void Init__State__Id__Hand_In_Hand__Direction(ref int I, Character__State._Id.Hand_In_Hand.Direction Direction) {
    Order(ref I, ref Direction.standard);
    Order(ref I, ref Direction.up);
    Order(ref I, ref Direction.front);
    Order(ref I, ref Direction.back);
  }
  /// <summary>
  /// Numbers each body-part and layer group on its own counter. None of these codes share a space
  /// with the state ids.
  /// </summary>
  private void Init__Part() {
    Init__Part__Face_Plus_Lower();
    Init__Part__Face_Plus_Upper();
    Init__Part__Head();
    Init__Part__Mouth();
    Init__Part__Hair();
    Init__Part__Hat();
    Init__Part__Handheld();
    Init__Part__Plus();
  }
  /// <summary>
  /// The lower face overlay variants, standard and handprint, are numbered from a fresh counter.
  /// </summary>
  private void Init__Part__Face_Plus_Lower() {
    int I = -1;
    Order(ref I, ref state._face_Plus.lower.standard);
    Order(ref I, ref state._face_Plus.lower.handprint);
  }
  /// <summary>
  /// The upper face overlay variants, standard and shy, are numbered from a fresh counter.
  /// </summary>
  private void Init__Part__Face_Plus_Upper() {
    int I = -1;
    Order(ref I, ref state._face_Plus.upper.standard);
    Order(ref I, ref state._face_Plus.upper.shy);
  }
  /// <summary>
  /// The head variants are listed in a fixed order. Reordering them changes which code each variant
  /// name holds.
  /// </summary>
  private void Init__Part__Head() {
    int I = -1;
    Order(ref I, ref state._head.standard);
    Order(ref I, ref state._head.standard_Plump);
    Order(ref I, ref state._head.standard_Down);
    Order(ref I, ref state._head.standard_Up);
    Order(ref I, ref state._head.side);
    Order(ref I, ref state._head.front);
    Order(ref I, ref state._head.front_Down);
    Order(ref I, ref state._head.back);
    Order(ref I, ref state._head.back_Up);
  }
  /// <summary>
  /// The mouth variants full, eat, open_2 and open_3 each get their own code.
  /// </summary>
  private void Init__Part__Mouth() {
    int I = -1;
    Order(ref I, ref state._mouth.full);
    Order(ref I, ref state._mouth.eat);
    Order(ref I, ref state._mouth.open_2);
    Order(ref I, ref state._mouth.open_3);
  }
  /// <summary>
  /// Numbers hair in two separate groups: the pose variants and the back-hair depth layers.
  /// </summary>
  private void Init__Part__Hair() {
    Init__Part__Hair__State();
    Init__Part__Hair__Depth();
  }
  /// <summary>
  /// The hair pose list follows the same order as the head list, apart from its own entries such as
  /// standard_Slide.
  /// </summary>
  private void Init__Part__Hair__State() {
    int I = -1;
    Order(ref I, ref state._hair.standard);
    Order(ref I, ref state._hair.standard_Up);
    Order(ref I, ref state._hair.standard_Slide);
    Order(ref I, ref state._hair.side);
    Order(ref I, ref state._hair.front);
    Order(ref I, ref state._hair.front_Down);
    Order(ref I, ref state._hair.back);
    Order(ref I, ref state._hair.back_Up);
  }
  /// <summary>
  /// The back-hair depth layers are listed from back to front, so later entries get later codes.
  /// </summary>
  private void Init__Part__Hair__Depth() {
    int I = -1;
    Order(ref I, ref state._hair._back._depth.back);
    Order(ref I, ref state._hair._back._depth.middle);
    Order(ref I, ref state._hair._back._depth.front);
  }
  /// <summary>
  /// The hat variants follow the same order as hair, apart from the extra standard_Down entry.
  /// </summary>
  private void Init__Part__Hat() {
    int I = -1;
    Order(ref I, ref state._hat.standard);
    Order(ref I, ref state._hat.standard_Down);
    Order(ref I, ref state._hat.standard_Up);
    Order(ref I, ref state._hat.standard_Slide);
    Order(ref I, ref state._hat.side);
    Order(ref I, ref state._hat.front);
    Order(ref I, ref state._hat.front_Down);
    Order(ref I, ref state._hat.back);
    Order(ref I, ref state._hat.back_Up);
  }
  /// <summary>
  /// Numbers the handheld attach points and draw depths. Init__Container later uses the depth
  /// codes.
  /// </summary>
  private void Init__Part__Handheld() {
    Init__Part__Handheld__Pivot();
    Init__Part__Handheld__Depth();
  }
  /// <summary>
  /// Three pivots a held item can attach to: left arm, right arm and body.
  /// </summary>
  private void Init__Part__Handheld__Pivot() {
    int I = -1;
    Order(ref I, ref state._handheld.pivot.arm_Left);
    Order(ref I, ref state._handheld.pivot.arm_Right);
    Order(ref I, ref state._handheld.pivot.body);
  }
  /// <summary>
  /// The handheld depths go from tile through the back and middle layers to the front. The back
  /// code becomes the starting depth of every per-id slot.
  /// </summary>
  private void Init__Part__Handheld__Depth() {
    int I = -1;
    Order(ref I, ref state._handheld.depth.tile);
    Order(ref I, ref state._handheld.depth.back);
    Order(ref I, ref state._handheld.depth.middle_Back);
    Order(ref I, ref state._handheld.depth.middle_Middle);
    Order(ref I, ref state._handheld.depth.middle_Front);
    Order(ref I, ref state._handheld.depth.front);
  }
  /// <summary>
  /// Extra overlay depth has two layers, back and front, numbered on their own counter.
  /// </summary>
  private void Init__Part__Plus() {
    int I = -1;
    Order(ref I, ref state._plus.depth.back);
    Order(ref I, ref state._plus.depth.front);
  }
  /// <summary>
  /// Sets step numbers and derived timings for states that run in stages. It does not depend on the
  /// id or part numbering.
  /// </summary>
  private void Init__State() {
    Init__State__Action();
    Init__State__Fart();
    Init__State__Sleep();
    Init__State__Defecate();
  }
  private void Init__State__Action() {
    // This counter starts at 0 instead of the -1 used everywhere else, so step.start sits one
    // place later than the first code of the other groups.
    int I = 0;
    Order(ref I, ref state.standard.action._action.step.start);
    Order(ref I, ref state.standard.action._action.step.end);
  }
  /// <summary>
  /// The fart steps are charge, then shake.
  /// </summary>
  private void Init__State__Fart() {
    int I = -1;
    Order(ref I, ref state.standard.action._fart._step.charge);
    Order(ref I, ref state.standard.action._fart._step.shake);
  }
  /// <summary>
  /// Numbers the side-sleep steps and derives how long the sleep bubble takes to swell.
  /// </summary>
  private void Init__State__Sleep() {
    int I = -1;
    Order(ref I, ref state.special.tile._sleep.side._step.start);
    Order(ref I, ref state.special.tile._sleep.side._step.sleep_Bubble);
    // swell is always three quarters of shrink. For example, a shrink of 2 gives a swell of 1.5.
    Set(ref state.special.tile._sleep.side._time.sleep_Bubble.swell, state.special.tile._sleep.side._time.sleep_Bubble.shrink * 0.75f);
  }
  /// <summary>
  /// Numbers the defecate steps and builds the offset curve played during the animation.
  /// </summary>
  private void Init__State__Defecate() {
    int I = -1;
    Order(ref I, ref state.special.tile._defecate._step.charge);
    Order(ref I, ref state.special.tile._defecate._step.shake);
    // The animation time is set to Half() of the defecate time, before the curve below reads it.
    Set(ref state.special.tile._defecate._time.animation, state.special.tile._defecate._time.defecate.Half());
    // The three keyframes make the offset rise from 0 at the start to position_Offset at the
    // halfway time, then fall back to 0 at the end. The curve therefore spans exactly
    // _time.animation.
    state.special.tile._defecate.animation = new AnimationCurve(
      new Keyframe(0f, 0f),
        new Keyframe(state.special.tile._defecate._time.animation.Half(), state.special.tile._defecate.position_Offset),
      new Keyframe(state.special.tile._defecate._time.animation, 0f)
    );

  }
  /// <summary>
  /// Builds one _States slot on the manager for every state id, so any id code can be used directly
  /// as an index.
  /// </summary>
  private void Init__Container() {
    // The length comes from state._id.number. Running this before Init__State__Id would size the
    // array from an unset value.
    chr._states = new Character__Manager._States [state._id.number];
    for(int i = 0; i < chr._states.Length; i++) {
      chr._states[i] = new Character__Manager._States();
      // Every slot starts with its handheld depth set to the back layer code from
      // Init__Part__Handheld__Depth.
      Set(ref chr._states[i].handheld.depth, state._handheld.depth.back);
    }
  }
}
