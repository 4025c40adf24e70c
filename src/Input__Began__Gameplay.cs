/*
 * Routes the start of a touch during gameplay to the handler for whichever UI object it hit, and
 * reports whether that touch was used. The single public method first checks the top-level state
 * (gameplay or gameplay menu), then the sub-state, then compares the hit object against each
 * button or collider that state offers. The first match wins: it calls one handler on the shared
 * manager graph and returns true. Directional, action and jump buttons do not call a handler; two
 * private helpers write their key flags and owning touch id straight into the input manager.
 */
using UnityEngine;





public class Input__Began__Gameplay : MyBehaviour
{
    /// <summary>
    /// Root of every object this class reads or calls: state queries on main, the UI tree, tile
    /// records, multiplayer, background, camera and tutorial gates.
    /// </summary>
    public Manager     mag;
    /// <summary>
    /// Shared input state. It holds the per-key flags and touch ids written by the helpers below,
    /// the is_Buy_Item latch, the touch positions, and the object_Id and page_Direction fields that
    /// the branches read right after a matching test succeeds.
    /// </summary>
    public Input__Manager input;

	/// <summary>
	/// Returns true when some branch handled the touch and false when nothing matched. Is_Effect is
	/// passed by ref from the caller; the photo and photo-menu-close branches clear it, and the
	/// instrument hit handlers receive it by ref. Touch_Id indexes input._touch.ui wherever a touch
	/// position is needed, so it must be a valid index into that array.
	/// </summary>
	public bool Term__Input
    (
        GameObject Hit_Object,
        int        Touch_Id,
        ref bool   Is_Effect
    )
    {
        // The outer split has two arms: gameplay states and gameplay-menu states. Any other state
        // skips both arms and ends at return false.
        if ( mag.main.Term__State__Gameplay() )
        {
            // Only the active sub-state exposes the main HUD, toolbar, instruments and background
            // window. Every other gameplay sub-state below accepts just its own small set of
            // buttons.
            if ( mag.main.Term__State( _State.gameplay.active ) )
            {
                       // First chain of the active state: fixed HUD buttons, the storage panel,
                       // free candy, then movement, action and jump. The storage Hide button and
                       // the later button_Hide both call Hide(_State.gameplay.hide, false), and
                       // Weather, Period, Background and Camera all open the same window with a
                       // different _states value.
                       if ( Hit_Object == mag.ui.gameplay.button_Backward_Root )         { mag.tile.record.Backward();                                        return true; }
                  else if ( Hit_Object == mag.ui.gameplay.button_Forward_Root  )         { mag.tile.record.Forward();                                         return true; }
                  else if ( Hit_Object == mag.ui.gameplay.button_Chat_Obj )              { mag.multi.chat._Start();                                           return true; }

                  else if ( Hit_Object == mag.ui.gameplay.button_Voice_Root )            { mag.ui.voice.Input_Began();                                        return true; }

                  else if ( Hit_Object == mag.ui.gameplay.storage.button_Root )          { mag.ui.gameplay.storage._Switch();                                 return true; }
                  else if ( Hit_Object == mag.ui.gameplay.storage.button_Toggle_Obj )    { mag.ui.gameplay.storage.Toggle();                                  return true; }
                  else if ( Hit_Object == mag.ui.gameplay.storage.button_Hide_Obj )      { mag.ui.gameplay.Hide( _State.gameplay.hide, false );                       return true; }
                  else if ( Hit_Object == mag.ui.gameplay.storage.button_Weather_Obj )   { mag.ui.gameplay.window.Input( mag.ui.gameplay.window._states.weather );       return true; }
                  else if ( Hit_Object == mag.ui.gameplay.storage.button_Period_Obj )    { mag.ui.gameplay.window.Input( mag.ui.gameplay.window._states.period );        return true; }
                  else if ( Hit_Object == mag.ui.gameplay.storage.button_Background_Obj ){ mag.ui.gameplay.window.Input( mag.ui.gameplay.window._states.background );    return true; }
                  else if ( Hit_Object == mag.ui.gameplay.storage.button_Toggle_Mode_Root ){ mag.ui.gameplay.toggle_Mode._Start();                                   return true; }
                  else if ( Hit_Object == mag.ui.gameplay.storage.button_Edit_Mode_Obj ) { mag.ui.gameplay.tile_Edit._Start();                                        return true; }
                  else if ( Hit_Object == mag.ui.gameplay.storage.button_Camera_Obj )    { mag.ui.gameplay.window.Input( mag.ui.gameplay.window._states.camera );        return true; }
                  else if ( Hit_Object == mag.ui.gameplay.storage.button_Playback_Obj )  { mag.ui.gameplay.playback._Start();                                         return true; }
                  else if ( Hit_Object == mag.ui.gameplay.storage.button_Video_Record_Obj ){ mag.ui.gameplay.storage.Video_Record();                                   return true; }
                  else if ( Hit_Object == mag.ui.gameplay.storage.button_Take_Photo_Obj ){ mag.ui.gameplay.photo.Take_Photo();       MyBehaviour.False( ref Is_Effect ); return true; }
                  else if ( Hit_Object == mag.ui.gameplay.button_Zoom_Root )             { mag.camera.Zoom__Input();                                           return true; }
                  
                  else if ( Hit_Object == mag.ui.gameplay.free_Candy.button_Obj )        { mag.ui.gameplay.free_Candy.Input_Confirm();                         return true; }

                  else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.button_Left_Objs  ) ) 
                  { Input__Control( ref input._left,  ref input.touch_Ids.left,  Touch_Id ); return true; }

                  else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.button_Right_Objs ) ) 
                  { Input__Control( ref input._right, ref input.touch_Ids.right, Touch_Id ); return true; }

                  else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.button_Up_Objs    ) ) 
                  { Input__Control( ref input._up,    ref input.touch_Ids.up,    Touch_Id ); return true; }

                  else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.button_Down_Objs  ) ) 
                  { Input__Control( ref input._down,  ref input.touch_Ids.down,  Touch_Id ); return true; }


                  else if ( Hit_Object == mag.ui.gameplay.button_Up_Left_Obj ) 
                  { Input__Control__Corner( ref input._up, ref input._left,  ref input.touch_Ids.up_Left,  Touch_Id ); return true; }

                  else if ( Hit_Object == mag.ui.gameplay.button_Up_Right_Obj ) 
                  { Input__Control__Corner( ref input._up, ref input._right,  ref input.touch_Ids.up_Right,  Touch_Id ); return true; }

                  else if ( Hit_Object == mag.ui.gameplay.button_Down_Left_Obj ) 
                  { Input__Control__Corner( ref input._down, ref input._left,  ref input.touch_Ids.down_Left,  Touch_Id ); return true; }

                  else if ( Hit_Object == mag.ui.gameplay.button_Down_Right_Obj ) 
                  { Input__Control__Corner( ref input._down, ref input._right,  ref input.touch_Ids.down_Right,  Touch_Id ); return true; }


                  else if ( Hit_Object == mag.ui.gameplay.button_Action ) 
                  { Input__Control( ref input.action, ref input.touch_Ids.action, Touch_Id ); return true; }

                  else if ( Hit_Object == mag.ui.gameplay.button_Jump ) 
                  { Input__Control( ref input.jump, ref input.touch_Ids.jump, Touch_Id ); return true; }


                  else if ( Hit_Object == mag.ui.gameplay.button_Menu_Obj )
                  { if ( mag.tutorial.Term__Lock__Input__Button__Menu() ) { mag.ui.menu.main.Main_(); return true; } }

                  else if ( Hit_Object == mag.ui.gameplay.button_Shovel_Root )           { mag.ui.gameplay.Shovel( true );                                  return true; }
                  else if ( Hit_Object == mag.ui.gameplay.button_Network_Obj )
                  {
                           // The network button opens the menu for whichever mode the multi
                           // manager reports. If none of the three mode checks is true, the tap is
                           // not consumed here and control passes to the chain below.
                           if ( mag.multi.Term_Single_Mode () ) { mag.network.single.Menu();     return true; }
                      else if ( mag.multi.Term_Server_Mode () ) { mag.multi.server.Menu( 1 );    return true; }
                      else if ( mag.multi.Term_Client_Mode () ) { mag.multi.client.Menu();       return true; }
                  }

                  else if ( Hit_Object == mag.ui.gameplay.toolbar.button_Dressing_Obj )  
                  { if ( mag.tutorial.Term__Lock__Input__Toolbar__Dressing() ) { mag.ui.menu.dressing.Dressing(); return true; } }

                  else if ( Hit_Object == mag.ui.gameplay.toolbar.button__Handheld__Root ) 
                  { if ( mag.tutorial.Term__Lock() ) { mag.ui.menu.dressing.Handheld(); return true; } }

                  else if ( Hit_Object == mag.ui.gameplay.toolbar.button_Dropper_Obj )   
                  { if ( mag.tutorial.Term__Lock() ) { mag.ui.gameplay.toolbar.Dropper(); return true; } }

                  else if ( Hit_Object == mag.ui.gameplay.toolbar.button_Eraser_Obj ) 
                  { if ( mag.tutorial.Term__Lock__Input__Toolbar__Eraser() ) { mag.ui.gameplay.toolbar.Eraser(); return true; } }

                  else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.toolbar.button__Hide__Collider__Objs ) ) 
                  { if ( mag.tutorial.Term__Lock() ) { mag.ui.gameplay.toolbar.Hide(); return true; } }

                  else if ( mag.tutorial.Term__Lock__Input__Toolbar__Slot( Hit_Object ) )
                  {
                      // The tutorial slot gate is evaluated for any tap that reaches this point,
                      // before the code checks whether the hit is a slot. Only when the gate
                      // passes and the hit is in slot_Objs does input.object_Id select the toolbar
                      // slot.
                      if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.toolbar.slot_Objs ) )
                      {
                          // EMPTY 일 때
                          if ( mag.ui.gameplay.toolbar.slots[ input.object_Id ].tile_id == _Tile.id.empty )
                          { mag.ui.menu.tile._Start( input.object_Id ); return true; }

                          // EMPTY 가 아닐 때
                          else
                          {
                                   // Both paths start the slot input with the same slot index and
                                   // touch id. Only when Term__Lock returns false is
                                   // Input__End__Tutorial also called right after it.
                                   if ( mag.tutorial.Term__Lock() ) 
                                   { mag.ui.gameplay.toolbar.Input__Start( input.object_Id, Touch_Id ); return true; }
                              else 
                                  { mag.ui.gameplay.toolbar.Input__Start( input.object_Id, Touch_Id ); mag.ui.gameplay.toolbar.Input__End__Tutorial(); return true; }
                          }
                      }
                  }


                  // This chain opens with a plain if, not else if. It is reached when nothing
                  // above matched, and also when a match above was blocked by its inner test
                  // (menu, network, toolbar or slot gate) without returning.
                  if ( Hit_Object == mag.ui.gameplay.button_Hide )                       { mag.ui.gameplay.Hide( _State.gameplay.hide, false );                       return true; }
           
                  else if ( Hit_Object == mag.ui.gameplay.button_Take_Photo )            { mag.ui.gameplay.photo.Take_Photo(); MyBehaviour.False( ref Is_Effect ); return true; }

                  else if ( Hit_Object == mag.ui.gameplay.button_Zoom_Playback_Obj )     { mag.ui.gameplay.playback._Start();                                  return true; }
                  else if ( Hit_Object == mag.ui.gameplay.button_Zoom_Edit_Mode_Obj )    { mag.ui.gameplay.tile_Edit._Start();                                 return true; }


                  else if ( mag.ui.gameplay.piano.active )
                  {
                           // The piano block is attached to the chain above, so it is checked only
                           // when none of the Hide, photo or zoom buttons matched. Upper and Lower
                           // go to the Began handlers, which suggests a matching release is
                           // handled elsewhere.
                           if ( Hit_Object == mag.ui.gameplay.piano.cls.button_UI_Obj ) 
                               { mag.ui.gameplay.piano.Input_UI();                          return true; }

                      else if ( Hit_Object == mag.ui.gameplay.piano.cls.button_Music_Obj ) 
                          { mag.ui.gameplay.piano.Input_Music();                       return true; }

                      else if ( Hit_Object == mag.ui.gameplay.piano.cls.button_Sound_Obj ) 
                          { mag.ui.gameplay.piano.Input_Sound();                       return true; }


                      else if ( Hit_Object == mag.ui.gameplay.piano.cls.button_Upper_Obj ) 
                          { mag.ui.gameplay.piano.Input_Upper_Began();                 return true; }
                
                      else if ( Hit_Object == mag.ui.gameplay.piano.cls.button_Lower_Obj ) 
                          { mag.ui.gameplay.piano.Input_Lower_Began();                 return true; }
                  }


                  // From here on, each instrument, the window and the tutorial is an independent
                  // if block. If several are active at once, they are tested in this order, and
                  // the first object that matches returns.
                  if ( mag.ui.gameplay.vibraphone.active )
                  {
                      // Same button set as the piano: UI, music and sound toggles, plus upper and
                      // lower handlers that take no touch data.
                      if ( Hit_Object == mag.ui.gameplay.vibraphone.cls.button_UI_Obj ) 
                          { mag.ui.gameplay.vibraphone.Input_UI();                          return true; }

                 else if ( Hit_Object == mag.ui.gameplay.vibraphone.cls.button_Music_Obj ) 
                          { mag.ui.gameplay.vibraphone.Input_Music();                       return true; }

                 else if ( Hit_Object == mag.ui.gameplay.vibraphone.cls.button_Sound_Obj ) 
                          { mag.ui.gameplay.vibraphone.Input_Sound();                       return true; }


                 else if ( Hit_Object == mag.ui.gameplay.vibraphone.cls.button_Upper_Obj ) 
                          { mag.ui.gameplay.vibraphone.Input_Upper_Began();                 return true; }

                 else if ( Hit_Object == mag.ui.gameplay.vibraphone.cls.button_Lower_Obj ) 
                          { mag.ui.gameplay.vibraphone.Input_Lower_Began();                 return true; }
                  }


                  // Unlike the keyed instruments, each drum is hit through its own collider, and
                  // the handler also receives this touch's screen position and the Is_Effect flag.
                  if ( mag.ui.gameplay.drum_Kit.active )
                  {
                           // Each collider check indexes input._touch.ui by Touch_Id for the
                           // position. An id outside that array would throw before the drum
                           // handler is reached.
                           if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.button_UI_Obj ) 
                                    { mag.ui.gameplay.drum_Kit.Input_UI();               return true; }
                   
                      else if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.button_Music_Obj ) 
                               { mag.ui.gameplay.drum_Kit.Input_Music();               return true; }

                      else if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.button_Sound_Obj ) 
                               { mag.ui.gameplay.drum_Kit.Input_Sound();               return true; }


                      else if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.hi_Hats_Collider_Obj ) 
                               { mag.ui.gameplay.drum_Kit.Input_Hi_Hats       ( input._touch.ui[ Touch_Id ].position, ref Is_Effect ); return true; }
                   
                      else if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.cymbal_Crash_Collider_Obj ) 
                               { mag.ui.gameplay.drum_Kit.Input_Cymbal_Crash  ( input._touch.ui[ Touch_Id ].position, ref Is_Effect ); return true; }
                
                      else if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.tom_Snare_Collider_Obj ) 
                               { mag.ui.gameplay.drum_Kit.Input_Tom_Snare     ( input._touch.ui[ Touch_Id ].position, ref Is_Effect ); return true; }
                   
                      else if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.bass_Collider_Obj ) 
                               { mag.ui.gameplay.drum_Kit.Input_Bass          ( input._touch.ui[ Touch_Id ].position, ref Is_Effect ); return true; }
               
                      else if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.tom_Small_Collider_Obj ) 
                               { mag.ui.gameplay.drum_Kit.Input_Tom_Small     ( input._touch.ui[ Touch_Id ].position, ref Is_Effect ); return true; }
                   
                      else if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.tom_Medium_Collider_Obj ) 
                               { mag.ui.gameplay.drum_Kit.Input_Tom_Medium    ( input._touch.ui[ Touch_Id ].position, ref Is_Effect ); return true; }
               
                      else if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.tom_Floor_Collider_Obj ) 
                               { mag.ui.gameplay.drum_Kit.Input_Tom_Floor     ( input._touch.ui[ Touch_Id ].position, ref Is_Effect ); return true; }
                   
                      else if ( Hit_Object == mag.ui.gameplay.drum_Kit.cls.cymbal_Ride_Collider_Obj ) 
                               { mag.ui.gameplay.drum_Kit.Input_Cymbal_Ride   ( input._touch.ui[ Touch_Id ].position, ref Is_Effect ); return true; }
                  }


                  // The trumpet has tone up and down buttons instead of Began handlers, a
                  // mouthpiece, and a valve group. A valve tap passes the matched index in
                  // input.object_Id, for example 0 for the first valve object in
                  // trumpet_Valve_Objs.
                  if ( mag.ui.gameplay.trumpet.active )
                  {
                      // Standard instrument header: UI, music and sound toggles.
                      if ( Hit_Object == mag.ui.gameplay.trumpet.cls.button_UI_Obj ) 
                          { mag.ui.gameplay.trumpet.Input_UI();                          return true; }

                 else if ( Hit_Object == mag.ui.gameplay.trumpet.cls.button_Music_Obj ) 
                          { mag.ui.gameplay.trumpet.Input_Music();                       return true; }

                 else if ( Hit_Object == mag.ui.gameplay.trumpet.cls.button_Sound_Obj ) 
                          { mag.ui.gameplay.trumpet.Input_Sound();                       return true; }


                 else if ( Hit_Object == mag.ui.gameplay.trumpet.cls.button_Upper_Obj ) 
                          { mag.ui.gameplay.trumpet.Input_Tone_Upper();                  return true; }

                 else if ( Hit_Object == mag.ui.gameplay.trumpet.cls.button_Lower_Obj ) 
                          { mag.ui.gameplay.trumpet.Input_Tone_Lower();                  return true; }

                      else if ( Hit_Object == mag.ui.gameplay.trumpet.cls.trumpet_Mouthpiece_Obj ) 
                          { mag.ui.gameplay.trumpet.Input_Mouthpiece();                  return true; }

                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.trumpet.cls.trumpet_Valve_Objs ) ) 
                          { mag.ui.gameplay.trumpet.Input_Valve( input.object_Id );      return true; }
                  }


                  // The temple block uses two collider groups, bells and blocks. Only the group is
                  // chosen here, and the handler receives the touch position rather than an index.
                  if ( mag.ui.gameplay.temple_Block.active )
                  {
                           // Standard instrument header: UI, music and sound toggles.
                           if ( Hit_Object == mag.ui.gameplay.temple_Block.cls.button_UI_Obj ) 
                               { mag.ui.gameplay.temple_Block.Input_UI();                                                         return true; }

                      else if ( Hit_Object == mag.ui.gameplay.temple_Block.cls.button_Music_Obj ) 
                          { mag.ui.gameplay.temple_Block.Input_Music();                                                      return true; }

                      else if ( Hit_Object == mag.ui.gameplay.temple_Block.cls.button_Sound_Obj ) 
                          { mag.ui.gameplay.temple_Block.Input_Sound();                                                      return true; }


                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.temple_Block.cls.bell_Collider_Objs ) ) 
                          { mag.ui.gameplay.temple_Block.Input_Bell( input._touch.ui[ Touch_Id ].position, ref Is_Effect );  return true; }

                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.temple_Block.cls.block_Collider_Objs ) ) 
                          { mag.ui.gameplay.temple_Block.Input_Block( input._touch.ui[ Touch_Id ].position, ref Is_Effect ); return true; }
                  }


                  // Taiko has a single hit collider. Its handler gets the touch position and
                  // Is_Effect, the same way the drum kit does.
                  if ( mag.ui.gameplay.taiko.active )
                  {
                      // Standard instrument header: UI, music and sound toggles.
                      if ( Hit_Object == mag.ui.gameplay.taiko.cls.button_UI_Obj ) 
                          { mag.ui.gameplay.taiko.Input_UI();                                                                return true; }

                      else if ( Hit_Object == mag.ui.gameplay.taiko.cls.button_Music_Obj ) 
                          { mag.ui.gameplay.taiko.Input_Music();                                                             return true; }

                      else if ( Hit_Object == mag.ui.gameplay.taiko.cls.button_Sound_Obj ) 
                          { mag.ui.gameplay.taiko.Input_Sound();                                                             return true; }


                      else if ( Hit_Object == mag.ui.gameplay.taiko.cls.Collider_Obj ) 
                          { mag.ui.gameplay.taiko.Input_Hit( input._touch.ui[ Touch_Id ].position, ref Is_Effect );          return true; }
                  }


                  // The window opened from the storage buttons above. Background, period and
                  // weather choices pass the matched button index to the matching bg component,
                  // and the camera has a toggle plus indexed choices.
                  if ( mag.ui.gameplay.window.active )
                  {
                           // Close is tested first, so the close root is handled even if it also
                           // appears in one of the button arrays below.
                           if ( Hit_Object == mag.ui.gameplay.window.close__Root )
                               { mag.ui.gameplay.window.Input_Disable();                                  return true; }

                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.window.button_Background_Objs ) )
                          { mag.bg.background.Change( input.object_Id );                             return true; }

                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.window.button_Period_Objs ) )
                          { mag.bg.period.Change( input.object_Id );                                 return true; }

                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.window.button_Weather_Objs ) )
                          { mag.bg.weather.Change( input.object_Id );                                return true; }

                      else if ( Hit_Object == mag.ui.gameplay.window.button_Camera_Toggle_Obj ) 
                          { mag.bg.camera.Input__Toggle();                                           return true; }

                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.window.button_Camera_Choice_Objs ) )
                          { mag.bg.camera.Input__Choice( input.object_Id );                          return true; }
                  }


                  // Tested last in the active state, so the skip button is used only when no
                  // earlier block claimed the same object.
                  if ( mag.tutorial.active )
                  {
                      // Opens the skip confirmation. The Yes and No answers are handled in the
                      // tutorial_Skip_Confirm state further down.
                      if ( Hit_Object == mag.tutorial.cls.skip_Button_Obj )
                      { mag.tutorial.Input__Skip__Confirm(); return true; }
                  }
            }

            else if ( mag.main.Term__State( _State.gameplay.tile_Edit ) )
            {
                       // In tile edit, button_Objs is indexed by the _button._id constants, so
                       // each mode button (select, move, copy, cut) is found by its id and not by
                       // its order in the array.
                       if   (  Hit_Object == mag.ui.gameplay.tile_Edit.cls.button_Quit_Root  ) { mag.ui.gameplay.tile_Edit.Input__Quit();    return true; }
                  else if   (  Hit_Object == mag.ui.gameplay.tile_Edit.cls.button_Return_Root ) { mag.ui.gameplay.tile_Edit.Return__Input(); return true; }

                  else if   ( Hit_Object == mag.ui.gameplay.tile_Edit.cls.button_Objs[ mag.ui.gameplay.tile_Edit._button._id.select ] )
                  { mag.ui.gameplay.tile_Edit.Select__Input();  return true; }

                  else if   ( Hit_Object == mag.ui.gameplay.tile_Edit.cls.button_Objs[ mag.ui.gameplay.tile_Edit._button._id.move ] )
                  { mag.ui.gameplay.tile_Edit.Move__Input();  return true; }

                  else if   ( Hit_Object == mag.ui.gameplay.tile_Edit.cls.button_Objs[ mag.ui.gameplay.tile_Edit._button._id.copy ] )
                  { mag.ui.gameplay.tile_Edit.Copy__Input();  return true; }

                  else if   ( Hit_Object == mag.ui.gameplay.tile_Edit.cls.button_Objs[ mag.ui.gameplay.tile_Edit._button._id.cut ] )
                  { mag.ui.gameplay.tile_Edit.Cut__Input();  return true; }

                  else if   ( Hit_Object == mag.ui.gameplay.tile_Edit.cls.button_Ok_Obj )
                  { mag.ui.gameplay.tile_Edit.Input__Ok(); return true; }

            }

            else if ( mag.main.Term__State( _State.gameplay.toggle ) )
            {
                // The same toggle-mode button that starts toggle mode from the active state closes
                // it here. It is the only input this state accepts.
                if ( Hit_Object == mag.ui.gameplay.storage.button_Toggle_Mode_Root )        { mag.ui.gameplay.toggle_Mode.Close(); return true; }
            }


            else if ( mag.main.Term__State( _State.gameplay.playback ) )
            {
                       // The skip button's meaning depends on playback state: build skips ahead,
                       // stay ends playback, and any other state leaves it unhandled. Hide and
                       // photo are ignored while playback is in the fade state.
                       if ( Hit_Object == mag.ui.gameplay.second_Button_Skip_Root )
                       {
                                // In the build state, Skip is called. In the stay state, End is
                                // called.
                                if ( mag.ui.gameplay.playback.state == mag.ui.gameplay.playback.__state.build ) { mag.ui.gameplay.playback.Skip(); return true; }
                           else if ( mag.ui.gameplay.playback.state == mag.ui.gameplay.playback.__state.stay  ) { mag.ui.gameplay.playback.End();  return true; }
                       }

                  else if ( Hit_Object == mag.ui.gameplay.button_Hide )              { if ( mag.ui.gameplay.playback.state != mag.ui.gameplay.playback.__state.fade ) { mag.ui.gameplay.playback.Hide( false ); return true; } }
           
                  else if ( Hit_Object == mag.ui.gameplay.button_Take_Photo )        { if ( mag.ui.gameplay.playback.state != mag.ui.gameplay.playback.__state.fade ) { mag.ui.gameplay.photo.Take_Photo(); MyBehaviour.False( ref Is_Effect ); return true; } }
            }

            else if ( mag.main.Term__State( _State.gameplay.free_Candys_Confirm ) )
            {
                     // Free-candy confirmation uses the shared message box: the currency button
                     // opens the candy store with the gameplay origin, and close and OK go back to
                     // free_Candy.
                     if ( Hit_Object == mag.ui.currency.button_Obj )    { mag.ui.menu.get_Candy._Start( mag.ui.menu.get_Candy.states.gameplay ); return true; }

                else if ( Hit_Object == mag.ui.message.button_Close_Root )     { mag.ui.gameplay.free_Candy.Input_Confirm_Close();                      return true; }
                else if ( Hit_Object == mag.ui.message.button_Ok )             { mag.ui.gameplay.free_Candy.Input_Confirm_OK();                         return true; }
            }

            else if ( mag.main.Term__State( _State.gameplay.tutorial_Skip_Confirm ) )
            {
                     // The No test goes through input.began with input.hit_Obj, not the Hit_Object
                     // parameter, so it depends on that field matching the current touch.
                     if ( input.began.Term__UI_Message__Button_No( input.hit_Obj ) ) { mag.tutorial.Input__Skip__Confirm__No();  return true; }
                else if ( Hit_Object == mag.ui.message.button_Yes )                  { mag.tutorial.Input__Skip__Confirm__Yes(); return true; }
            }



            else if ( mag.main.Term__State( _State.gameplay.clock ) )
            {
                // Each tool panel (clock, calendar, compass, calculator, eye test) checks that its
                // cls is not null before reading its buttons. While cls is null, every tap in that
                // state falls through to return false.
                if ( mag.ui.gameplay.clock.cls != null )
                {
                           // Close comes first. Each hour button is an array of objects, so
                           // several hit areas share one hour; for example, any object in
                           // button_O_Clock_Three_Objs calls Input_Button_Three.
                           if ( Hit_Object == mag.ui.gameplay.clock.cls.button_Close_Obj )            { mag.ui.gameplay.clock.Close();                 return true; }

                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_One_Objs ) )      
                          { mag.ui.gameplay.clock.Input_Button_One();   return true; }

                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Two_Objs ) )      
                          { mag.ui.gameplay.clock.Input_Button_Two();   return true; }

                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Three_Objs ) )    
                          { mag.ui.gameplay.clock.Input_Button_Three(); return true; }

                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Four_Objs ) )     
                          { mag.ui.gameplay.clock.Input_Button_Four();  return true; }


                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Five_Objs ) )     
                          { mag.ui.gameplay.clock.Input_Button_Five();  return true; }

                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Six_Objs ) )      
                          { mag.ui.gameplay.clock.Input_Button_Six();   return true; }

                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Seven_Objs ) )    
                          { mag.ui.gameplay.clock.Input_Button_Seven(); return true; }

                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Eight_Objs ) )    
                          { mag.ui.gameplay.clock.Input_Button_Eight(); return true; }


                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Nine_Objs ) )     
                          { mag.ui.gameplay.clock.Input_Button_Nine();   return true; }

                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Ten_Objs ) )      
                          { mag.ui.gameplay.clock.Input_Button_Ten();    return true; }

                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Eleven_Objs ) )    
                          { mag.ui.gameplay.clock.Input_Button_Eleven(); return true; }

                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.clock.cls.button_O_Clock_Twelve_Objs ) )    
                          { mag.ui.gameplay.clock.Input_Button_Twelve(); return true; }
                }
            }


            else if ( mag.main.Term__State( _State.gameplay.calendar ) )
            {
                // The calendar sends paging through Term__Input__Page, which fills
                // input.page_Direction. Heads and days pass their matched index.
                if ( mag.ui.gameplay.calendar.cls != null )
                {
                           // The month number and month text are two hit targets for the same
                           // Input_Month action.
                           if ( Hit_Object == mag.ui.gameplay.calendar.cls.button_Close_Obj )               { mag.ui.gameplay.calendar.Close();             return true; }

                      else if ( input.Term__Input__Page( Hit_Object, mag.ui.gameplay.calendar.cls.button__Page__Roots ) )
                          { mag.ui.gameplay.calendar.Input_Page( input.page_Direction ); return true; }

                      else if ( Hit_Object == mag.ui.gameplay.calendar.cls.month_Number_Obj )           { mag.ui.gameplay.calendar.Input_Month();       return true; }
                      else if ( Hit_Object == mag.ui.gameplay.calendar.cls.month_Text_Obj )             { mag.ui.gameplay.calendar.Input_Month();       return true; }
                
                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.calendar.cls.head_Objs ) )
                          { mag.ui.gameplay.calendar.Input_Head( input.object_Id );     return true; }

                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.calendar.cls.day_Objs ) )
                          { mag.ui.gameplay.calendar.Input_Day( input.object_Id );      return true; }
                }
            }



            else if ( mag.main.Term__State( _State.gameplay.compass ) )
            {
                // The compass sends the index of the tapped direction button to its sound handler.
                if ( mag.ui.gameplay.compass.cls != null )
                {
                           // Close is tested before the direction buttons.
                           if ( Hit_Object == mag.ui.gameplay.compass.cls.button_Close_Obj )       { mag.ui.gameplay.compass.Close();  return true; }
                        
                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.compass.cls.button_Direction_Objs ) )
                        { mag.ui.gameplay.compass.Input__Sound__Direction( input.object_Id ); return true; }
                }
            }


            else if ( mag.main.Term__State( _State.gameplay.calculator ) )
            {
                // The calculator sends each key's index within key_Objs to Input_Key, so the order
                // of that array defines which key is which.
                if ( mag.ui.gameplay.calculator.cls != null )
                {
                           // Close is tested before the keys.
                           if ( Hit_Object == mag.ui.gameplay.calculator.cls.button_Close_Obj )    { mag.ui.gameplay.calculator.Close();  return true; }
                        
                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.calculator.cls.key_Objs ) )
                        { mag.ui.gameplay.calculator.Input_Key( input.object_Id ); return true; }
                }
            }


            else if ( mag.main.Term__State( _State.gameplay.eye_Test_Paper ) )
            {
                // The eye test paper accepts only its close button.
                if ( mag.ui.gameplay.eye_Test_Paper.cls != null )
                {
                          // Any other tap on the paper is not consumed.
                          if ( Hit_Object == mag.ui.gameplay.eye_Test_Paper.cls.button_Close_Obj )    { mag.ui.gameplay.eye_Test_Paper.Close();  return true; }
                }
            }



            else if ( mag.main.Term__State( _State.gameplay.crocodile_Dentist ) )
            {
                // The three table games share third__Button__Voice__Root, which always goes to
                // table_Game.voice no matter which game is open.
                if ( mag.ui.gameplay.crocodile_Dentist.cls != null )
                {
                           // The voice button is tested before the game's own close button and
                           // pieces.
                           if ( Hit_Object == mag.ui.gameplay.third__Button__Voice__Root )        { mag.ui.gameplay.table_Game.voice.Input__Began();   return true; }

                      else if ( Hit_Object == mag.ui.gameplay.crocodile_Dentist.cls.button__Close__Root )   
                        { mag.ui.gameplay.crocodile_Dentist.Close();  return true; }

                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.crocodile_Dentist.cls.crocodile__Tooth__Roots ) )
                        { mag.ui.gameplay.crocodile_Dentist.Input__Tooth( input.object_Id ); return true; }

                      else if ( Hit_Object == mag.ui.gameplay.crocodile_Dentist.cls.crocodile__Root )
                        { mag.ui.gameplay.crocodile_Dentist.Input__Crocodile();  return true; }
                }
            }



            else if ( mag.main.Term__State( _State.gameplay.penguin_Trap ) )
            {
                // The penguin trap checks the shared voice button, close, reset and the wheel
                // before the ice cubes.
                if ( mag.ui.gameplay.penguin_Trap.cls != null )
                {
                           // The shared table-game voice button comes first, as in the other table
                           // games.
                           if ( Hit_Object == mag.ui.gameplay.third__Button__Voice__Root )            { mag.ui.gameplay.table_Game.voice.Input__Began();   return true; }

                      else if ( Hit_Object == mag.ui.gameplay.penguin_Trap.cls.button__Close__Root )  
                        { mag.ui.gameplay.penguin_Trap.Close();  return true; }

                      else if ( Hit_Object == mag.ui.gameplay.penguin_Trap.cls.button__Reset__Root )  
                        { mag.ui.gameplay.penguin_Trap.Input__Button_Reset();  return true; }

                      else if ( Hit_Object == mag.ui.gameplay.penguin_Trap.cls.wheel__Root )
                        { mag.ui.gameplay.penguin_Trap.Input__Wheel();  return true; }

                    // The loop has no braces; its body is the single if below. Each ice cube has
                    // its own collider array, and the first cube whose colliders contain the hit
                    // passes its loop index i, not input.object_Id. For example, a hit on a
                    // collider of ice_Cubes[2] calls Input__Ice_Cube__Began(2).
                    for( int i = 0; i < mag.ui.gameplay.penguin_Trap.cls.ice_Cubes.Length; i++ )
                    if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.penguin_Trap.cls.ice_Cubes[ i ].colliders ) )
                      { mag.ui.gameplay.penguin_Trap.Input__Ice_Cube__Began( i ); return true; }
                }
            }



            else if ( mag.main.Term__State( _State.gameplay.connect_Four ) )
            {
                // The connect-four piece handler receives three things: the touch id, the matched
                // piece index and this touch's position.
                if ( mag.ui.gameplay.connect_Four.cls != null )
                {
                           // The shared voice button comes first, then close, reset and pieces.
                           if ( Hit_Object == mag.ui.gameplay.third__Button__Voice__Root )            { mag.ui.gameplay.table_Game.voice.Input__Began();   return true; }

                      else if ( Hit_Object == mag.ui.gameplay.connect_Four.cls.button__Close__Root )  
                        { mag.ui.gameplay.connect_Four.Close();  return true; }

                      else if ( Hit_Object == mag.ui.gameplay.connect_Four.cls.button__Reset__Root )  
                        { mag.ui.gameplay.connect_Four.Input__Button_Reset();  return true; }

                      else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.connect_Four.cls.pieces__Roots ) )
                        { mag.ui.gameplay.connect_Four.Input__Pieces( Touch_Id, input.object_Id, input._touch.ui[ Touch_Id ].position ); return true; }
                }
            }
        }


        else if ( mag.main.Term__State__Menu__Gameplay() )
        {
                  // Gameplay menus: tile shop, dressing, their buy and not-enough-candy dialogs,
                  // and the photo menu.
                  if ( mag.main.Term__State( _State.menu.tile ) )              
            {
                   // After a buy tap sets is_Buy_Item, the tile menu ignores every tap. Nothing in
                   // this file clears the flag.
                   if ( !input.is_Buy_Item )
                   {
                             // Currency, close and both page controls are each gated by
                             // Term__Lock. Slot taps use Term__Lock__Input__Menu__Tile, which
                             // takes the hit object, so the tutorial can allow specific slots.
                             if ( Hit_Object == mag.ui.currency.button_Obj )         { if ( mag.tutorial.Term__Lock() ) { mag.ui.menu.get_Candy._Start( mag.ui.menu.get_Candy.states.tile ); return true; } }

                       else if ( Hit_Object == mag.ui.menu.close__Root )             { if ( mag.tutorial.Term__Lock() ) { mag.ui.menu.tile.Input__Close();                     return true; } }

                       else if ( input.Term__Input__Page( Hit_Object, mag.ui.menu.tile.type__Button__Page__Roots ) ) { if ( mag.tutorial.Term__Lock() ) { mag.ui.menu.tile.Type__Input__Page( input.page_Direction );  return true; } }
                       else if ( input.Term__Input__Page( Hit_Object, mag.ui.menu.tile.item__Button__Page__Roots ) ) { if ( mag.tutorial.Term__Lock() ) { mag.ui.menu.tile.Item__Input__Page( input.page_Direction );  return true; } }

                       else if ( input.Term__Input__Page( Hit_Object, mag.ui.menu.item__Page__Button__Double__Roots ) )   { if ( mag.tutorial.Term__Lock() ) { mag.ui.menu.tile.Item__Input__Page__Double( input.page_Direction );  return true; } }




                       else if ( mag.tutorial.Term__Lock__Input__Menu__Tile( Hit_Object ) )
                       {
                           if ( input.Term__Inputs( Hit_Object, mag.ui.menu.tile.type_Slot_Objs ) )
                               { mag.ui.menu.tile.Type__Input__Set( input.object_Id );  return true; }

                           else if ( input.Term__Inputs( Hit_Object, mag.ui.menu.tile.item_Slot_Objs ) )
                               { mag.ui.menu.tile.Item__Input__Set( input.object_Id );  return true; }
                       }
                   }
            }

            else if ( mag.main.Term__State( _State.menu._tile.buy ) )            
            {
                   // Buy sets input.is_Buy_Item to true right after Buy__Input, which blocks the
                   // tile menu branch above. Close and the currency button leave the flag
                   // unchanged.
                   if ( Hit_Object == mag.ui.currency.button_Obj )            { mag.ui.menu.get_Candy._Start( mag.ui.menu.get_Candy.states.tile_Buy ); return true; }

              else if ( Hit_Object == mag.ui.message.button_Close_Root )      { mag.ui.menu.tile.Buy__Input__Close();                                return true; }
              else if ( Hit_Object == mag.ui.message.unlock_Button_Buy_Obj )  { mag.ui.menu.tile.Buy__Input();                  True( ref input.is_Buy_Item );  return true; }
            }

            else if ( mag.main.Term__State( _State.menu._tile.candy_Not_Enough ) )            
            {
                     // Here the currency button also opens the candy store with the tile_Buy
                     // origin, the same as in the buy dialog.
                     if ( Hit_Object == mag.ui.currency.button_Obj )                         { mag.ui.menu.get_Candy._Start( mag.ui.menu.get_Candy.states.tile_Buy ); return true; }

                else if ( input.began.Term__UI_Message__Button_No( input.hit_Obj ) ) { mag.ui.menu.tile.Candy_Not_Enough__Confirm__No();  return true; }
                else if ( Hit_Object == mag.ui.message.button_Yes )                  { mag.ui.menu.tile.Candy_Not_Enough__Confirm__Yes(); return true; }
            }





            else if ( mag.main.Term__State( _State.menu.dressing ) )              
            {
                   // The same is_Buy_Item latch as the tile menu guards the dressing menu.
                   if ( !input.is_Buy_Item )
                   {
                             // Only currency, close and type paging pass through tutorial gates.
                             // Item paging, double paging and slot taps are taken directly.
                             if ( Hit_Object == mag.ui.currency.button_Obj )            { if ( mag.tutorial.Term__Lock() ) { mag.ui.menu.dressing.Input__Currency(); return true; } }

                       else if ( Hit_Object == mag.ui.menu.close__Root )                { if ( mag.tutorial.Term__Lock__Input__Menu__Dressing__Close() ) { mag.ui.menu.dressing.Input__Close(); return true; } }

                       else if ( input.Term__Input__Page( Hit_Object, mag.ui.menu.dressing.type__Button__Page__Roots ) ) { if ( mag.tutorial.Term__Lock() ) { mag.ui.menu.dressing.Input__Type__Page( input.page_Direction ); return true; } }

                       else if ( input.Term__Input__Page( Hit_Object, mag.ui.menu.dressing.item__Button__Page__Roots ) ) 
                           { mag.ui.menu.dressing.Input__Item__Page( input.page_Direction ); return true; }

                       else if ( input.Term__Input__Page( Hit_Object, mag.ui.menu.item__Page__Button__Double__Roots ) )   
                           { mag.ui.menu.dressing.Input__Item__Page__Double( input.page_Direction ); return true; }





                       else if ( input.Term__Inputs( Hit_Object, mag.ui.menu.dressing.type_Slot_Objs[ mag.ui.menu.dressing._type.page ] ) )
                           { mag.ui.menu.dressing.Input__Type__Set( input.object_Id );  return true; }

                       else if ( input.Term__Inputs( Hit_Object, mag.ui.menu.dressing.item_Slot_Roots ) )
                           { mag.ui.menu.dressing.Input__Item__Set( input.object_Id );  return true; }
                   }
            }

            else if ( mag.main.Term__State( _State.menu._dressing.buy ) )            
            {
                   // As in the tile shop, a buy tap sets is_Buy_Item, which then blocks the
                   // dressing menu branch.
                   if ( Hit_Object == mag.ui.currency.button_Obj )            { mag.ui.menu.dressing.Input__Buy__Currency(); return true; }

              else if ( Hit_Object == mag.ui.message.button_Close_Root )      { mag.ui.menu.dressing.Input__Buy__Close();    return true; }
              else if ( Hit_Object == mag.ui.message.unlock_Button_Buy_Obj )  { mag.ui.menu.dressing.Input__Buy();           True( ref input.is_Buy_Item ); return true; }
            }

            else if ( mag.main.Term__State( _State.menu._dressing.candy_Not_Enough ) )            
            {
                     // The currency button reuses Input__Buy__Currency. No and Yes go to the
                     // dressing not-enough-candy handlers.
                     if ( Hit_Object == mag.ui.currency.button_Obj )                         { mag.ui.menu.dressing.Input__Buy__Currency(); return true; }

                else if ( input.began.Term__UI_Message__Button_No( input.hit_Obj ) ) { mag.ui.menu.dressing.Candy_Not_Enough__Confirm__No();  return true; }
                else if ( Hit_Object == mag.ui.message.button_Yes )                  { mag.ui.menu.dressing.Candy_Not_Enough__Confirm__Yes(); return true; }
            }





            else if ( mag.main.Term__State( _State.menu.photo ) )
            {
                       // Closing the photo menu clears Is_Effect, as taking a photo does. The
                       // zoom, album and large share targets are fixed objects, and the smaller
                       // share buttons pass their index.
                       if   (  Hit_Object == mag.ui.menu.close__Root )             { mag.ui.gameplay.photo.Input_Menu_Close();  MyBehaviour.False( ref Is_Effect ); return true; }

                  else if   (  Hit_Object == mag.ui.gameplay.photo.menu_Cls.screenshot__Zoom__Root ) { mag.ui.texture._Start( mag.ui.texture.__state.photo ); return true; }
                  else if   (  Hit_Object == mag.ui.gameplay.photo.menu_Cls.button_Album_Obj )       { mag.ui.gameplay.photo.Menu__Input__Album();        return true; }
                  else if   (  Hit_Object == mag.ui.gameplay.photo.menu_Cls.share_Button_Large__Root ) { mag.ui.gameplay.photo.Menu__Input__Share_Large();  return true; }

                  else if ( input.Term__Input__Page( Hit_Object, mag.ui.gameplay.photo.menu_Cls.share__Page__Roots ) )
                      { mag.ui.gameplay.photo.Input_Menu_Page( input.page_Direction );  return true; }

                  else if ( input.Term__Inputs( Hit_Object, mag.ui.gameplay.photo.menu_Cls.share_Button_Objs ) )
                      { mag.ui.gameplay.photo.Input_Menu_Share( input.object_Id );      return true; }              

            }
        }

		// Reached when the state matched no arm, the hit object matched no button in the arm that
		// ran, or a matched button's inner gate or state test failed.
		return false;
	}

    /// <summary>
    /// Handles a single-direction or action key. The key and its touch-id slot are taken by ref, so
    /// the writes below land in input's own fields.
    /// </summary>
    void Input__Control
    ( 
        ref Input__Manager._Key   Key, 
        ref int             Input_Touch_Id, 
        int                 Touch_Id
    )
    {
        // Raises the shared is_Input flag before the key itself, for every key pressed through
        // this helper.
        True( ref input.is_Input );
        // A fresh press sets both start and keep at once.
        True( ref Key.start );
        // keep is set together with start, so the key counts as held from the first frame of the
        // touch.
        True( ref Key.keep );
        // Records which touch owns this control group. For example, touch 1 on a left button
        // stores 1 in input.touch_Ids.left.
        Set ( ref Input_Touch_Id, Touch_Id );
    }

    /// <summary>
    /// Handles a diagonal button by pressing two axis keys with one touch. For example, up-left
    /// with touch 2 raises start and keep on both _up and _left and stores 2 in touch_Ids.up_Left
    /// only, leaving the up and left slots as they were.
    /// </summary>
    void Input__Control__Corner
    ( 
        ref Input__Manager._Key   Key_1, 
        ref Input__Manager._Key   Key_2, 
        ref int                   Input_Touch_Id, 
        int                       Touch_Id
    )
    {
        // Sets is_Input the same way the single-key helper does.
        True( ref input.is_Input );
        // The first key passed in: the vertical direction (_up or _down) at every call site.
        True( ref Key_1.start );
        True( ref Key_1.keep );
        // The second key passed in: the horizontal direction (_left or _right) at every call site.
        True( ref Key_2.start );
        True( ref Key_2.keep );
        // Only the corner's own slot gets the touch id. The separate up, down, left and right
        // touch slots are not written here.
        Set ( ref Input_Touch_Id, Touch_Id );
    }
}
