/*
 * Drives the player character while it plays instrument tiles: piano, vibraphone, drum kit, temple
 * block and taiko. Each instrument has an entry method that puts the player in an idle pose, sets
 * its facing and opens that instrument's gameplay UI, and a matching End method that closes the
 * UI, re-enables the special UI and calls special.Tile_Lock__End. Hit methods choose a pose whose
 * duration is stored in ply._sprite.time, and the Update methods advance ply._sprite.timer (and
 * for vibraphone and drum kit ply.__state.step) to move to a follow-up pose or back to idle.
 * Vibraphone and drum kit keep a per-instrument hit counter in ply.__state that their Idle methods
 * reset to zero.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine;

public class Player__State__Special__Tile__Instrument : MyBehaviour {

	public Manager                               mag;
	public Player__Manager                       ply;
	public Player__Sprite                      sprite;
	public Player__State                        state;
	public Player__State__Special            special;
	
		
	///////////////////////////////////
	//Piano
	//Piano
	//Piano
	//Piano
	//Piano
	///////////////////////////////////


	public bool Term__Piano__Side(int Direction) {
		// Column one tile away in the given direction, put through Loop with the world width, as
		// every neighbour column in this class is.
		int _x = ply._physics._lock.position.x + Direction;                   Loop(ref _x, mag.tile.world_Size.width);
		// Searches at the depth recorded for the standard left black piano tile.
		int _depth = _Tile.tiles[_Tile.id.stage.hide.piano.standard.black.left].depth;
		// Origin gives the id and coordinates of the origin of whatever tile covers that cell at
		// that depth.
		Tile__Manager._Origin _origin = mag.tile.Origin(_x, ply._physics._lock.position.y, _depth);

		// All three checks must pass: the tile accepts piano play from the side the player
		// approaches, the player stands against the tile's near edge, and the tile's origin row is
		// directly above the player.
		if(
			Term__Piano__Side__Id(    Direction, _origin.id      ) &&
			Term__Piano__Side__X (    Direction,        _origin) &&
			Term__Piano__Side__Y (              _origin.y      )
		  ){ return true; }
		return false;
	}
	bool Term__Piano__Side__Id(int Direction, int Id) {
		// Moving right needs the tile's left-side piano interaction and moving left needs its
		// right side; any other Direction returns false.
		if(Direction == right) { if(_Tile.tiles[Id].interacts[_Tile.interact.piano.left]) { return true; }}
		else if(Direction ==  left) { if(_Tile.tiles[Id].interacts[_Tile.interact.piano.right]) { return true; }}
		return false;
	}
	bool Term__Piano__Side__X(int Direction, Tile__Manager._Origin Origin) {
		int _x = ply._physics._lock.position.x + Direction;                  Loop(ref _x, mag.tile.world_Size.width);
		int _X = 0;

		// Moving right, the neighbour column must be the origin column itself; moving left, it
		// must be the tile's last column, origin.x + width - 1, wrapped with Loop like _x.
		// Example: origin x 10, width 3, player at 13 moving left gives _x 12 and _X 12, so true.
		// For any other Direction _X stays 0.
		if(Direction == right) { Set(ref _X, Origin.x); }
		else if(Direction ==  left) {
			int _width = _Tile.tiles[Origin.id].size.width;
			Set(ref _X, Origin.x + (_width-1));
			Loop(ref _X, mag.tile.world_Size.width); 
		}

		if(_x == _X) { return true; }
		return false;
	}
	bool Term__Piano__Side__Y(int Y) {
		// The origin row must be exactly the player's locked row plus one.
		if(Y == ply._physics._lock.position.y + 1) { return true; } 
		return false;
	}
	/// <summary>
	/// Toggles the hand pose: a state the Hand_Down term accepts goes to pose 2 with the piano
	/// time, pose 2 goes to pose 1, and any other state is left alone. Front is checked before
	/// side, and both transitions spawn a note effect.
	/// </summary>
	public void Piano__Sprite() {
		if(mag.character.state.term.special.Piano__Front__Hand_Down(ply.state)) { Piano__Front__2(); }
		else if(                                        ply.state == mag.character.state._id.piano.front._2) { Piano__Front__1(); }
		else if(mag.character.state.term.special.Piano__Side__Hand_Down(ply.state)) { Piano__Side__2(); }
		else if(                                        ply.state == mag.character.state._id.piano.side ._2) { Piano__Side__1(); }
	}
	public void Piano__Update() {
		// Only pose 2 is given a duration, so only pose 2 times out back to idle here; pose 1
		// stays until Piano__Sprite runs again.
		if(Term_Timer(ref ply._sprite.timer, ply._sprite.time, true)) {
			if(     ply.state == mag.character.state._id.piano.front._2) { Piano__Front__Idle(); }
			else if(ply.state == mag.character.state._id.piano.side ._2) { Piano__Side__Idle(); }
		}
	}
	public void Piano__End() { 
		// Same three-step teardown as every other instrument's End method.
		mag.ui.gameplay.piano.Close();
		special.UI_Enable(true);
		special.Tile_Lock__End();
	}
	public void Piano__Front() {
		Piano__Front__Idle();
		// The front piano keeps the current physics direction, while the side piano takes the
		// direction it was approached from.
		ply.Direction(ply.phy.direction);
		ply.Speed_Zero();
		special.Tile_Lock__Start();
		mag.ui.gameplay.piano._Start();
	}
	void Piano__Front__Idle() { state._Set(mag.character.state._id.piano.front.idle); }
	void Piano__Front__1() {
		state._Set(mag.character.state._id.piano.front._1);
		mag.character.state.special.tile.instrument.Musical_Note_Effect_Sit(ply.phy);
	}
	void Piano__Front__2() {
		// The third argument is the duration that Piano__Update later counts against.
		state._Set(mag.character.state._id.piano.front._2, 0, mag.character.state.special.tile.instrument._piano.time);
		mag.character.state.special.tile.instrument.Musical_Note_Effect_Sit(ply.phy);
	}
	public void Piano__Side(int _Direction) {
		Piano__Side__Idle();
		ply.Direction(_Direction);
		ply.Speed_Zero();
		special.Tile_Lock__Start();
		mag.ui.gameplay.piano._Start();
	}
	void Piano__Side__Idle() { state._Set(mag.character.state._id.piano.side.idle); }
	void Piano__Side__1() {
		state._Set(mag.character.state._id.piano.side._1);
		mag.character.state.special.tile.instrument.Musical_Note_Effect_Sit(ply.phy);
	}
	void Piano__Side__2() {
		state._Set(mag.character.state._id.piano.side._2, 0, mag.character.state.special.tile.instrument._piano.time);
		mag.character.state.special.tile.instrument.Musical_Note_Effect_Sit(ply.phy);
	}




	///////////////////////////////////
	//Vibraphone
	//Vibraphone
	//Vibraphone
	//Vibraphone
	//Vibraphone
	///////////////////////////////////


	public void Vibraphone__End() { 
		mag.ui.gameplay.vibraphone.Close();
		special.UI_Enable(true);
		special.Tile_Lock__End();
	}
	public void Vibraphone() {
		ply.Direction(right);
		ply.Speed_Zero();
		Vibraphone__Idle();
		special.Tile_Lock__Start();
		mag.ui.gameplay.vibraphone._Start();
	}
 	public void Vibraphone__Idle() {
		state._Set(mag.character.state._id.vibraphone.idle);
		Zero(ref ply.__state._vibraphone.step);
	}
	public void Vibraphone__Hit() {
		// Add_Loop moves the hit counter by one within the bounds given; since Idle zeroes it, the
		// first hit after idle lands on 1 and strikes right, the next on 2 and strikes left.
		Add_Loop(ref ply.__state._vibraphone.step,  1, mag.character.state.special.tile.instrument._vibraphone.step_Max,  1, 1);
		     if(ply.__state._vibraphone.step == 1) { Vibraphone__Hit__Right(); }
		else if(ply.__state._vibraphone.step == 2) { Vibraphone__Hit__Left();  }
		// Restarting the shared step is what lets Vibraphone__Update play the hit through again.
		Set(ref ply.__state.step, mag.character.state.standard.action._action.step.start);
	}
	void Vibraphone__Hit_(int State) {
		state._Set(State, 0, mag.character.state.special.tile.instrument._vibraphone._time.hit);
		mag.character.state.special.tile.instrument.Musical_Note_Effect_Sit(ply.phy);
	}
	public void Vibraphone__Update() {
		// Term_Timer_Step advances both timer and step. When step reaches end the sprite switches
		// to the second frame of the struck side with the keep duration and the vibraphone effect;
		// once step passes end the player returns to idle, which also resets the left/right
		// alternation.
		if(Term_Timer_Step(ref ply.__state.step, ref ply._sprite.timer, ply._sprite.time, true)) {
			if(ply.__state.step == mag.character.state.standard.action._action.step.end) {
				Set(ref ply._sprite.time, mag.character.state.special.tile.instrument._vibraphone._time.keep);
				     if(ply.state == mag.character.state._id.vibraphone.right) { Vibraphone__Hit__Image(_Image.state.vibraphone.right[1], right); }
				else if(ply.state == mag.character.state._id.vibraphone.left ) { Vibraphone__Hit__Image(_Image.state.vibraphone.left [1],  left); }
		 	}else if(ply.__state.step >  mag.character.state.standard.action._action.step.end) { Vibraphone__Idle(); }
 		}
	}
	void Vibraphone__Hit__Image(int Image_State, int Direction) {
		sprite.Image_Set(Image_State);
		mag.character.state.special.tile.instrument.Vibraphone_Effect(ply.phy, Direction);
	}
	void Vibraphone__Hit__Right() { Vibraphone__Hit_(mag.character.state._id.vibraphone.right); }
	void Vibraphone__Hit__Left () { Vibraphone__Hit_(mag.character.state._id.vibraphone.left ); }





	///////////////////////////////////
	//Drum_Kit
	//Drum_Kit
	//Drum_Kit
	//Drum_Kit
	//Drum_Kit
	///////////////////////////////////

	public void Drum_Kit__End() { 
		mag.ui.gameplay.drum_Kit.Close();
		special.UI_Enable(true);
		special.Tile_Lock__End();
	}
	public void Drum_Kit() {
		ply.Direction(right);
		ply.Speed_Zero();
		Drum_Kit__Idle();
		special.Tile_Lock__Start();
		mag.ui.gameplay.drum_Kit._Start();
	}
 	public void Drum_Kit__Idle() {
		state._Set(mag.character.state._id.drum_Kit.idle);
		Zero(ref ply.__state._drum_Kit.step);
	}
	public void Drum_Kit__Hit() {
		// The counter selects a six-hit pattern: floor tom, crash, floor tom, snare, ride,
		// hi-hats; hi-hats only follow when the counter reaches 6.
		Add_Loop(ref ply.__state._drum_Kit.step,  1, mag.character.state.special.tile.instrument._drum_Kit.step_Max,  1, 1);
		     if(ply.__state._drum_Kit.step == 1) { Drum_Kit__Hit__Tom_Floor  (); }
		else if(ply.__state._drum_Kit.step == 2) { Drum_Kit__Hit__Cymbal_Crash (); }
		else if(ply.__state._drum_Kit.step == 3) { Drum_Kit__Hit__Tom_Floor  (); }
		else if(ply.__state._drum_Kit.step == 4) { Drum_Kit__Hit__Tom_Snare  (); }
		else if(ply.__state._drum_Kit.step == 5) { Drum_Kit__Hit__Cymbal_Ride(); }
		else if(ply.__state._drum_Kit.step == 6) { Drum_Kit__Hit__Hi_Hats    (); }
		// Restarts the shared step so Drum_Kit__Update runs this hit from the start.
		Set(ref ply.__state.step, mag.character.state.standard.action._action.step.start);
	}
	void Drum_Kit__Hit_(int State) {
		state._Set(State, 0, mag.character.state.special.tile.instrument._drum_Kit._time.hit);
		mag.character.state.special.tile.instrument.Musical_Note_Effect_Sit(ply.phy);
	}
	public void Drum_Kit__Update() {
		if(Term_Timer_Step(ref ply.__state.step, ref ply._sprite.timer, ply._sprite.time, true)) {
			if(ply.__state.step == mag.character.state.standard.action._action.step.end) {
				Set(ref ply._sprite.time, mag.character.state.special.tile.instrument._drum_Kit._time.keep);
				     // Each piece has its own effect position and effect type; the crash and ride
				     // use the upright type and leave Direction at its default 0.
				     if(ply.state == mag.character.state._id.drum_Kit.hi_Hats) { Drum_Kit__Hit__Image(_Image.state.drum_Kit.hi_Hats[1], mag.character.state.special.tile.instrument._drum_Kit.effect.position.hi_Hats, mag.effect._instrument._drum_Kit.type.side    ,  left); }
				else if(ply.state == mag.character.state._id.drum_Kit.crash  ) { Drum_Kit__Hit__Image(_Image.state.drum_Kit.crash  [1], mag.character.state.special.tile.instrument._drum_Kit.effect.position.crash  , mag.effect._instrument._drum_Kit.type.upright);                                                                                                }
				else if(ply.state == mag.character.state._id.drum_Kit.snare  ) { Drum_Kit__Hit__Image(_Image.state.drum_Kit.snare  [1], mag.character.state.special.tile.instrument._drum_Kit.effect.position.snare  , mag.effect._instrument._drum_Kit.type.side    ,  left); }
				else if(ply.state == mag.character.state._id.drum_Kit.floor  ) { Drum_Kit__Hit__Image(_Image.state.drum_Kit.floor  [1], mag.character.state.special.tile.instrument._drum_Kit.effect.position.floor  , mag.effect._instrument._drum_Kit.type.side    , right); }
				else if(ply.state == mag.character.state._id.drum_Kit.ride   ) { Drum_Kit__Hit__Image(_Image.state.drum_Kit.ride   [1], mag.character.state.special.tile.instrument._drum_Kit.effect.position.ride   , mag.effect._instrument._drum_Kit.type.upright);                                                                                                }
				// Runs after the frame change so the kit tile shows the same piece as the player.
				Drum_Kit__Tile_State();

		 	}else if(ply.__state.step >  mag.character.state.standard.action._action.step.end) { Drum_Kit__Idle(); }
 		}
	}
	/// <summary>
	/// Direction defaults to 0 for effects that take no side.
	/// </summary>
	void Drum_Kit__Hit__Image(int Image_State, UnityEngine.Vector2 Position, int Type, int Direction = 0) {
		sprite.Image_Set(Image_State);
		mag.character.state.special.tile.instrument.Drum_Kit_Effect(ply.phy, Position, Type, Direction);
	}
	/// <summary>
	/// Writes the struck piece into the tile under the player's locked cell, at the red drum kit
	/// tile's depth.
	/// </summary>
	void Drum_Kit__Tile_State() {
		int _x = ply._physics._lock.position.x;
		int _y = ply._physics._lock.position.y;
		int _depth = _Tile.tiles[_Tile.id.stage.drum_Kit.red].depth;
		// Stays 0 if the player's state matches none of the five pieces.
		int _id = 0;
			 if(ply.state == mag.character.state._id.drum_Kit.hi_Hats) { Set(ref _id, mag.tile.__state.id.drum_Kit.hi_Hats); }
		else if(ply.state == mag.character.state._id.drum_Kit.crash  ) { Set(ref _id, mag.tile.__state.id.drum_Kit.crash  ); }
		else if(ply.state == mag.character.state._id.drum_Kit.snare  ) { Set(ref _id, mag.tile.__state.id.drum_Kit.snare  ); }
		else if(ply.state == mag.character.state._id.drum_Kit.floor  ) { Set(ref _id, mag.tile.__state.id.drum_Kit.floor  ); }
		else if(ply.state == mag.character.state._id.drum_Kit.ride   ) { Set(ref _id, mag.tile.__state.id.drum_Kit.ride   ); }
		Set(ref mag.tile.tiles[_x, _y, _depth].state.id, _id);
		// Step and timer are cleared so the tile's animation starts over from its first frame.
		Zero(ref mag.tile.tiles[_x, _y, _depth].state.step);
		Zero(ref mag.tile.tiles[_x, _y, _depth].state.timer);
		// Refreshes graphics at once, then hands the same cell and id to mag.multi.passage.
		mag.graphic.Refresh_Now();
		mag.multi.passage.Tile_State_Drum_Kit(_x, _y, _depth, _id);
	}
	void Drum_Kit__Hit__Hi_Hats    () { Drum_Kit__Hit_(mag.character.state._id.drum_Kit.hi_Hats); }
	void Drum_Kit__Hit__Cymbal_Crash () { Drum_Kit__Hit_(mag.character.state._id.drum_Kit.crash  ); }
	void Drum_Kit__Hit__Tom_Snare  () { Drum_Kit__Hit_(mag.character.state._id.drum_Kit.snare  ); }
	void Drum_Kit__Hit__Tom_Floor  () { Drum_Kit__Hit_(mag.character.state._id.drum_Kit.floor  ); }
	void Drum_Kit__Hit__Cymbal_Ride() { Drum_Kit__Hit_(mag.character.state._id.drum_Kit.ride   ); }




	///////////////////////////////////
	//Temple_Block
	//Temple_Block
	//Temple_Block
	//Temple_Block
	//Temple_Block
	///////////////////////////////////
	public bool Term__Check__Temple_Block(int _Direction) {
		// Temple blocks are looked up at the front depth, unlike the piano's depth.
		int _x = ply._physics._lock.position.x + _Direction; Loop(ref _x, mag.tile.world_Size.width);
		Tile__Manager._Origin _origin = mag.tile.Origin(_x, ply._physics._lock.position.y, _Tile.depth.front);
		// Only the interaction on the side matching the player's own direction counts; a
		// right-side block approached moving left does not qualify.
		if(Term__Check__Temple_Block_(_Direction, right, _origin.id, _Tile.interact.temple_Block.right)) { return true; }
		if(Term__Check__Temple_Block_(_Direction,  left, _origin.id, _Tile.interact.temple_Block.left )) { return true; }
		return false;
	}
	bool Term__Check__Temple_Block_(int Direction_Phy, int Direction_Target, int Origin_Id, int Interact_Id) {
		if(Direction_Phy == Direction_Target && _Tile.tiles[Origin_Id].interacts[Interact_Id]) { return true; } return false; }
	public void Temple_Block__End() { 
		mag.ui.gameplay.temple_Block.Close();
		special.UI_Enable(true);
		special.Tile_Lock__End();
	}
	/// <summary>
	/// Unlike the other instruments this neither zeroes speed nor calls Tile_Lock__Start; it calls
	/// special.Idle instead, and its UI is started before any hit.
	/// </summary>
	public void Temple_Block(int _Direction) {
		ply.Direction(_Direction);
		Temple_Block__Idle();
		special.Idle();
		mag.ui.gameplay.temple_Block._Start();
	}
	public void Temple_Block__Idle() { state._Set(mag.character.state._id.temple_Block.idle); }
	/// <summary>
	/// First stage of a three-stage chain: hit 1 for the hit time with an effect, then hit 2 for
	/// the keep time, then idle, each advanced by its Update method.
	/// </summary>
	public void Temple_Block__Hit__1() {
		state._Set(mag.character.state._id.temple_Block.hit._1, 0, mag.character.state.special.tile.instrument._temple_Block._time.hit);
		mag.character.state.special.tile.instrument.Temple_Block_Effect(ply.phy);
	}
	public void Temple_Block__Hit__1__Update() { 		
		if(Term_Timer(ref ply._sprite.timer, ply._sprite.time, true)) { Temple_Block__Hit__2(); }
	}
	public void Temple_Block__Hit__2() {
		state._Set(mag.character.state._id.temple_Block.hit._2, 0, mag.character.state.special.tile.instrument._temple_Block._time.keep);
	}
	public void Temple_Block__Hit__2__Update() { 		
		if(Term_Timer(ref ply._sprite.timer, ply._sprite.time, true)) { Temple_Block__Idle(); }
	}



	///////////////////////////////////
	//Taiko
	//Taiko
	//Taiko
	//Taiko
	//Taiko
	///////////////////////////////////
	public void Taiko__Update() {
		// When the hit duration runs out the player returns to idle, which reruns the idle
		// animation setup.
		if(Term_Timer(ref ply._sprite.timer, ply._sprite.time, true)) { Taiko__Idle(); }
	}
	public void Taiko__End() { 
		mag.ui.gameplay.taiko.Close();
		special.UI_Enable(true);
		special.Tile_Lock__End();
	}
	/// <summary>
	/// Taiko opens its UI with Open rather than _Start.
	/// </summary>
	public void Taiko() {
		Taiko__Idle();
		ply.Direction(ply.phy.direction);
		ply.Speed_Zero();
		special.Tile_Lock__Start();
		mag.ui.gameplay.taiko.Open();
	}
	public void Taiko__Idle   () {
		state._Set(mag.character.state._id.taiko.idle);
		// Setup writes the animation choice, timer and both arm root angles through refs;
		// Taiko__Idle__Update passes only the timer by ref and the angles by value.
		mag.character.state.special.tile.instrument.Taiko_Idle_Animation_Setup(ply.image, ply.dressing_Id, ref ply.__state._idle.animation, ref ply._animation.timer, ref ply._animation.arm.right.root.angle, ref ply._animation.arm.left.root.angle);
	}
	public void Taiko__Idle__Update() {
		mag.character.state.special.tile.instrument.Taiko_Idle_Animation_Run(ply.image, ply.dressing_Id, ply.__state._idle.animation, ref ply._animation.timer, ply._animation.arm.right.root.angle, ply._animation.arm.left.root.angle);
	}
	void Taiko__Hit(int State_1, int State_2, Vector2 Effect_Position, int Effect_Type) {
		Set(ref ply.__state.step, mag.character.state.standard.action._action.step.start);
		// Alternates hands: from idle or any second pose the hit uses pose 1 facing right,
		// otherwise pose 2 facing left. Example: dong from idle gives dong 1 right, then ka gives
		// ka 2 left, then dong gives dong 1 right again.
		if(ply.state == mag.character.state._id.taiko.idle || ply.state == mag.character.state._id.taiko.dong._2 || ply.state == mag.character.state._id.taiko.ka._2)
		{ Taiko__Hit_(State_1, Effect_Position, Effect_Type, right); }else{ Taiko__Hit_(State_2, Effect_Position, Effect_Type,  left); }
	}
	void Taiko__Hit_(int State, Vector2 Effect_Position, int Effect_Type, int Direction) {
		state._Set(State, 0, mag.character.state.special.tile.instrument._taiko.time);
		mag.character.state.special.tile.instrument.Taiko_Effect(ply.phy, Effect_Position, Effect_Type, Direction);
	}
	public void Taiko__Dong() { Taiko__Hit(mag.character.state._id.taiko.dong._1, mag.character.state._id.taiko.dong._2, mag.character.state.special.tile.instrument._taiko.effect.position.dong, mag.effect._instrument._taiko.type.dong); }
	public void Taiko__Ka  () { Taiko__Hit(mag.character.state._id.taiko.ka._1  , mag.character.state._id.taiko.ka._2  , mag.character.state.special.tile.instrument._taiko.effect.position.ka  , mag.effect._instrument._taiko.type.ka  ); }



}
