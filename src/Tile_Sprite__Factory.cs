/*
 * Builds the sprites for factory tiles (triggers, wires, bulbs, TNT, buttons, switches, small
 * gears, conveyors, wheels and tank wheels) and for balls and squares. _Set checks Id against the
 * family predicates in a fixed order and hands the tile to one builder. That builder composes a
 * sprite name from a base name and suffix strings, picks a frame from the tile's toggle state or a
 * shared animation step, and sends names, frames, tints and transforms to ts. Several builders
 * also write colliders and interact flags into mag.tile, for the tile itself and, for two-column
 * pieces, for its right-hand column. The scratch state in ts.tp is shared by all builders, so each
 * one works on whatever the layout and neighbour calls just before it left there, and the public
 * *_Slot methods reuse the same set methods with fixed steps.
 */
using UnityEngine;
using static MyExtension;

public class Tile_Sprite__Factory : MyBehaviour
{
   /// <summary>
   /// Supplies the toolbar and shovel state read by Term_Wire_Display, the game state checks, and
   /// the tile grid, world bounds and collider setter used by the conveyor and wheel builders.
   /// Those writes go to mag.tile.tiles even where the builder reads the tile from the Tiles
   /// argument.
   /// </summary>
   public Manager mag;
   /// <summary>
   /// Receives every sprite call. Its tp field is scratch shared by all builders: sprite_Names,
   /// sprites and objs per layer, the neighbour flags term indexed by x_Left, x_Right, y_Top and
   /// y_Bottom, loop column indices, and step values. Builders read tp.term only after a
   /// Check_Same_* call or explicit Active calls have filled it for the current tile.
   /// </summary>
   public Tile_Sprite__Manager ts;

   /// <summary>
   /// Each nested settings object below holds the base sprite name and any fixed numbers for one
   /// tile family. Builders append suffix strings such as str_Left or str_White to these base names
   /// to reach a concrete sprite.
   /// </summary>
   public _Trigger _trigger = new _Trigger();
   public _Wire _wire = new _Wire();
   public _Bulb _bulb = new _Bulb();
   public _Tnt _tnt = new _Tnt();
   public _Button _button = new _Button();
   public _Switch _switch = new _Switch();
   public _Button_Switch _button_Switch = new _Button_Switch();
   public _Gear _gear = new _Gear();
   public _Conveyor _conveyor = new _Conveyor();
   public _Ball _ball = new _Ball();
   public _Square _square = new _Square();
   public _Wheel _wheel = new _Wheel();
   public _Wheel_Tank _wheel_Tank = new _Wheel_Tank();

   public void _Set(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
   {
      //--------------------------------------------------//
      //  Factory
      //--------------------------------------------------//

      if (Term_Trigger(Id))
         Trigger(Tiles, Depth, X, Y, I, J, Id);

      else if (Term_Wire(Id))
         Wire(Tiles, Depth, X, Y, I, J, Id);

      else if (Term_Bulb(Id))
         Bulb(Tiles, Depth, X, Y, I, J, Id);

      else if (Term_Tnt_Trigger(Id))
         Tnt_Trigger(Tiles, Depth, X, Y, I, J, Id);

      else if (Term_Tnt_Explosive(Id))
         Tnt_Explosive(Id);

      else if (Term_Button_Standard(Id))
         Button_Standard(Tiles, Depth, X, Y, I, J, Id);

      else if (Term_Button_Switch(Id))
         Button_Switch(Tiles, Depth, X, Y, I, J, Id);

      else if (Term_Switch_Pull(Id))
         Switch_Pull(Tiles, Depth, X, Y, I, J, Id);

      else if (Term_Gear_Small(Id))
         Gear_Small(Tiles, Depth, X, Y, I, J, Id);

      else if (Term_Conveyor_Standard(Id))
         Conveyor_Standard(Tiles, Depth, X, Y, I, J, Id);

      else if (Term_Conveyor_Turn(Id))
         Conveyor_Turn(Tiles, Depth, X, Y, I, J, Id);

      else if (Term_Wheel_Small(Id))
         Wheel_Small(Tiles, Depth, X, Y, I, J, Id);

      else if (Term_Wheel_Middle(Id))
         Wheel_Middle(Tiles, Depth, X, Y, I, J, Id);

      else
      if (Term_Wheel_Tank_Small(Id))
         Wheel_Tank_Small(Tiles, Depth, X, Y, I, J, Id);
      else if (Term_Wheel_Tank_Middle(Id))
         Wheel_Tank_Middle(Tiles, Depth, X, Y, I, J, Id);

      else
         ts._Sprite_Refresh(0);
   }

   //--------------------------------------------------//
   //  Factory
   //--------------------------------------------------//

   //--------------------------------------------------//
   //  Trigger
   //--------------------------------------------------//

   public class _Trigger
   {
      /// <summary>
      /// Base name of the single-layer trigger sprite; its frame comes from the tile's toggle
      /// state.
      /// </summary>
      public readonly string sprite_Name = "Tile_Trigger";
   }

   /// <summary>
   /// True only for the one trigger id.
   /// </summary>
   public bool Term_Trigger(int Id)
   {
      if (Id == _Tile.id.factory.trigger)
         return true;

      return false;
   }

   void Trigger(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
   {
      ts._Set_Sprite_Name(_trigger.sprite_Name);
      // Frame is toggle state plus one, so state 0 shows frame 1 and state 1 shows frame 2; a
      // placed trigger never asks for frame 0 here.
      ts._Sprite_Refresh(Tiles[X, Y, Depth].toggle.state + 1);
   }

   //--------------------------------------------------//
   //  Trigger
   //--------------------------------------------------//

   //--------------------------------------------------//
   //  Wire
   //--------------------------------------------------//

   public class _Wire
   {
      /// <summary>
      /// Base name for wire sprites, extended first with a colour and then with connection
      /// suffixes.
      /// </summary>
      public readonly string sprite_Name = "Tile_Wire";
      /// <summary>
      /// Opacity given to layer 0 whenever wires are shown; hidden wires get 0 instead.
      /// </summary>
      public readonly float alpha = 0.75f;
   }

   /// <summary>
   /// Matches the red and blue wire ids only.
   /// </summary>
   public bool Term_Wire(int Id)
   {
      if (Id == _Tile.id.factory.wire.red || Id == _Tile.id.factory.wire.blue)
         return true;

      return false;
   }

   /// <summary>
   /// The wire is only renamed and refreshed while Term_Wire_Display holds. Otherwise layer 0 is
   /// made fully transparent, and its previous name and frame are left as they were.
   /// </summary>
   void Wire(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
   {
      if (Term_Wire_Display(Id))
      {
         // These three calls must run before the tp.term reads below. They set up a four-way
         // neighbour layout and fill tp.term with which adjacent tiles count as the same wire.
         ts.Same_Container(4);
         ts.Same_Slot_Omni();
         ts.Check_Same_Omni(Tiles, Depth, X, Y, I, J, Id);

         ts._Set_Sprite_Name(_wire.sprite_Name);
         
         // The colour suffix follows the base name, so the final name is base, then colour, then
         // shape.
         if (Id == _Tile.id.factory.wire.red)
            ts._String_Add(str_Red);
         else if (Id == _Tile.id.factory.wire.blue)
            ts._String_Add(str_Blue);

         // Shape suffix: no neighbours gives Single, all four gives Middle, and any other mix
         // appends one suffix per connected side in the fixed order Top, Bottom, Left, Right. For
         // example a wire joined above and to the right gets str_Top then str_Right, never the
         // reverse, so sprite assets must be named in that order.
         if (!ts.tp.term[ts.tp.y_Top] && !ts.tp.term[ts.tp.y_Bottom] && !ts.tp.term[ts.tp.x_Left] && !ts.tp.term[ts.tp.x_Right])
            ts._String_Add(str_Single);
         else if (ts.tp.term[ts.tp.y_Top] && ts.tp.term[ts.tp.y_Bottom] && ts.tp.term[ts.tp.x_Left] && ts.tp.term[ts.tp.x_Right])
            ts._String_Add(str_Middle);
         else
         {
            if (ts.tp.term[ts.tp.y_Top])
               ts._String_Add(str_Top);

            if (ts.tp.term[ts.tp.y_Bottom])
               ts._String_Add(str_Bottom);

            if (ts.tp.term[ts.tp.x_Left])
               ts._String_Add(str_Left);

            if (ts.tp.term[ts.tp.x_Right])
               ts._String_Add(str_Right);
         }
         
         // Alpha is set after the refresh so that it applies to the sprite just loaded.
         ts._Sprite_Refresh();
         Sprite_Alpha(ref ts.tp.sprites[0], _wire.alpha);
      }
      else
         Sprite_Alpha(ref ts.tp.sprites[0], 0);
   }

   /// <summary>
   /// Decides whether wires are visible. It returns true while the shovel is active and the toolbar
   /// selection is a wire, or the eraser is selected and any toolbar slot holds a wire. It also
   /// returns true in the tile-edit or toggle game state, whatever the shovel is doing.
   /// </summary>
   bool Term_Wire_Display(int Id)
   {
      if (mag.ui.gameplay._shovel.is_Active)
      {
         // Here select is compared with the eraser id and is otherwise used as an index into the
         // toolbar slots.
         int tile_Id = mag.ui.gameplay.toolbar.slot.id.select;

         if (tile_Id == mag.ui.gameplay.toolbar.slot.id.eraser)
         {
            // With the eraser selected, one wire anywhere in the toolbar is enough to show wires;
            // the method returns at the first hit.
            for (int a = 0; a < mag.ui.gameplay.toolbar.slots.Length; a++)
            {
               if (Term_Wire(mag.ui.gameplay.toolbar.slots[a].tile_id))
                  return true;
            }
         }
         else
         {
            // A negative selection skips the slot lookup, which also keeps the index from going
            // below zero.
            if (tile_Id >= 0)
               if (Term_Wire(mag.ui.gameplay.toolbar.slots[tile_Id].tile_id))
                  return true;
         }
      }

      // Reached when the shovel checks found no wire; either of these states shows wires on its
      // own.
      if (mag.main.Term__State(_State.gameplay.tile_Edit) || mag.main.Term__State(_State.gameplay.toggle))
         return true;

      return false;
   }

   //--------------------------------------------------//
   //  Wire
   //--------------------------------------------------//

   //--------------------------------------------------//
   //  Bulb
   //--------------------------------------------------//

   public class _Bulb
   {
      /// <summary>
      /// Base name of the bulb sprite; a side suffix and then a colour suffix follow it.
      /// </summary>
      public readonly string sprite_Name = "Tile_Bulb";
   }

   /// <summary>
   /// Any white or yellow bulb, whichever side it faces.
   /// </summary>
   public bool Term_Bulb(int Id)
   {
      if (Term_Bulb_White(Id) || Term_Bulb_Yellow(Id))
         return true;

      return false;
   }

   public bool Term_Bulb_White(int Id)
   {
      // White bulbs are the Inside_Equal range from the bottom id to the right id, plus the left
      // id. The left id sits under the hide group and is tested on its own.
      if (Inside_Equal(Id, _Tile.id.factory.bulb.white.bottom, _Tile.id.factory.bulb.white.right) || Id == _Tile.id.factory.hide.bulb.white.left)
         return true;

      return false;
   }

   public bool Term_Bulb_Yellow(int Id)
   {
      // Same layout as the white check, using the yellow bottom, right and hidden left ids.
      if (Inside_Equal(Id, _Tile.id.factory.bulb.yellow.bottom, _Tile.id.factory.bulb.yellow.right) || Id == _Tile.id.factory.hide.bulb.yellow.left)
         return true;

      return false;
   }

   /// <summary>
   /// Each side predicate pairs the white and the yellow id for one side; Bulb uses them to pick
   /// the side suffix.
   /// </summary>
   public bool Term_Bulb_Bottom(int Id)
   {
      if (Id == _Tile.id.factory.bulb.white.bottom || Id == _Tile.id.factory.bulb.yellow.bottom)
         return true;

      return false;
   }

   public bool Term_Bulb_Top(int Id)
   {
      if (Id == _Tile.id.factory.bulb.white.top || Id == _Tile.id.factory.bulb.yellow.top)
         return true;

      return false;
   }

   /// <summary>
   /// The left side is matched through the hide ids only.
   /// </summary>
   public bool Term_Bulb_Left(int Id)
   {
      if (Id == _Tile.id.factory.hide.bulb.white.left || Id == _Tile.id.factory.hide.bulb.yellow.left)
         return true;

      return false;
   }

   public bool Term_Bulb_Right(int Id)
   {
      if (Id == _Tile.id.factory.bulb.white.right || Id == _Tile.id.factory.bulb.yellow.right)
         return true;

      return false;
   }

   /// <summary>
   /// Builds the bulb name as base, side, then state colour, and switches the tile's effect flag
   /// with the toggle state. For example a yellow top bulb in state 1 becomes base plus str_Top
   /// plus str_Yellow with effect true. The same bulb in state 0 gets str_Grey and effect false.
   /// </summary>
   void Bulb(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
   {
      ts._Set_Sprite_Name(_bulb.sprite_Name);

      // Ids that are neither bottom, top nor right fall through to the left sprite.
      if (Term_Bulb_Bottom(Id))
         ts._String_Add(str_Bottom);
      else if (Term_Bulb_Top(Id))
         ts._String_Add(str_Top);
      else if (Term_Bulb_Right(Id))
         ts._String_Add(str_Right);
      else
         ts._String_Add(str_Left);
      
      // Only state 0 counts as off; any other state lights the bulb.
      int tile_Toggle_State = Tiles[X, Y, Depth].toggle.state;

      if (tile_Toggle_State == 0)
      {
         // The effect flag is written on the Tiles argument, not through mag.tile.
         False(ref Tiles[X, Y, Depth].effect);
         ts._String_Add(str_Grey);
      }
      else
      {
         True(ref Tiles[X, Y, Depth].effect);

         if (Term_Bulb_White(Id))
            ts._String_Add(str_White);
         else if (Term_Bulb_Yellow(Id))
            ts._String_Add(str_Yellow);
      }

      // Refreshed once the full name is assembled, with no explicit frame.
      ts._Sprite_Refresh();
   }

   //--------------------------------------------------//
   //  Bulb
   //--------------------------------------------------//

   //--------------------------------------------------//
   //  Tnt
   //--------------------------------------------------//

   public class _Tnt
   {
      /// <summary>
      /// Two base names: one for the single-layer trigger and one for the two-layer explosive.
      /// </summary>
      public Sprite_Name sprite_Name = new Sprite_Name();
      public class Sprite_Name
      {
         public readonly string trigger = "Tile_Tnt_Trigger";
         public readonly string explosive = "Tile_Tnt_Explosive";
      }

      public Toggle toggle = new Toggle();
      public class Toggle
      {
         public readonly float time = 0.25f;
      }
   }

   /// <summary>
   /// True only for the TNT trigger id.
   /// </summary>
   public bool Term_Tnt_Trigger(int Id)
   {
      if (Id == _Tile.id.factory.tnt.trigger)
         return true;

      return false;
   }

   void Tnt_Trigger(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
   {
      // Same state-plus-one frame rule as Trigger: state 0 shows frame 1.
      Tnt_Trigger_Set(Id, Tiles[X, Y, Depth].toggle.state + 1);
   }

   /// <summary>
   /// Slot preview entry. It uses the default step of 1, the same frame a placed trigger shows in
   /// state 0.
   /// </summary>
   public void Tnt_Trigger_Slot(int Id)
   {
      Tnt_Trigger_Set(Id);
   }
   /// <summary>
   /// Shared by the placed and the slot path so that both use one sprite name; Id is not read.
   /// </summary>
   void Tnt_Trigger_Set(int Id, int Step = 1)
   {
      ts._Set_Sprite_Name(_tnt.sprite_Name.trigger);
      ts._Sprite_Refresh(Step);
   }

   /// <summary>
   /// Covers the explosive ids from white to yellow.
   /// </summary>
   public bool Term_Tnt_Explosive(int Id)
   {
      if (Inside_Equal(Id, _Tile.id.factory.tnt.explosive.white, _Tile.id.factory.tnt.explosive.yellow))
         return true;

      return false;
   }

   /// <summary>
   /// Explosive TNT has no toggle-driven frame and is built from Id alone, which is why _Set passes
   /// it no position. Layer 0 gets str_Standard; layer 1 gets str_Middle plus the colour and is
   /// tinted white.
   /// </summary>
   public void Tnt_Explosive(int Id)
   {
      ts.Tile_Reset_Multi(Id, 2, _tnt.sprite_Name.explosive, false);
      
      ts._String_Add(str_Standard);
      
      // Index of the second layer, used for its suffixes and its tint.
      int a = 1;
      ts._String_Add(str_Middle, a);

      if (Id == _Tile.id.factory.tnt.explosive.white)
         ts._String_Add(str_White, a);
      else if (Id == _Tile.id.factory.tnt.explosive.yellow)
         ts._String_Add(str_Yellow, a);

      // All layers are refreshed before the tint so that it applies to the loaded sprites.
      ts._Sprites_Refresh();
      ts._Sprite_Color(_Palette.white, a);
   }

   //--------------------------------------------------//
   //  Tnt
   //--------------------------------------------------//

   //--------------------------------------------------//
   //  Button
   //--------------------------------------------------//

   public class _Button
   {
      /// <summary>
      /// Base name of the two-layer standard button. The back colour goes on layer 0, and the front
      /// symbol and colour go on layer 1.
      /// </summary>
      public readonly string sprite_Name = "Tile_Factory_Button";

      public Toggle toggle = new Toggle();
      public class Toggle
      {
         public readonly float time = 0.25f;
      }
   }

   /// <summary>
   /// Standard buttons are two id ranges, one per back colour.
   /// </summary>
   public bool Term_Button_Standard(int Id)
   {
      if (Term_Button_Standard_Back_Color_White(Id) || Term_Button_Standard_Back_Color_Orange_B(Id))
         return true;

      return false;
   }

   bool Term_Button_Standard_Back_Color_White(int Id)
   {
      // Relies on every white-backed button id lying between the on id and the red subtract id;
      // the orange B check below relies on the same for its ids.
      if (Inside_Equal(Id, _Tile.id.factory.button.standard.white.on, _Tile.id.factory.button.standard.white.red.subtract))
         return true;

      return false;
   }

   bool Term_Button_Standard_Back_Color_Orange_B(int Id)
   {
      if (Inside_Equal(Id, _Tile.id.factory.button.standard.orange_B.on, _Tile.id.factory.button.standard.orange_B.red.subtract))
         return true;

      return false;
   }

   /// <summary>
   /// The on and off ids carry no front colour. The add and subtract ids each come in green B, blue
   /// B and red.
   /// </summary>
   bool Term_Button_Standard_Front_Type_On(int Id)
   {
      if (Id == _Tile.id.factory.button.standard.white.on || Id == _Tile.id.factory.button.standard.orange_B.on)
         return true;

      return false;
   }

   bool Term_Button_Standard_Front_Type_Off(int Id)
   {
      if (Id == _Tile.id.factory.button.standard.white.off || Id == _Tile.id.factory.button.standard.orange_B.off)
         return true;

      return false;
   }

   bool Term_Button_Standard_Front_Type_Add(int Id)
   {
      if (Id == _Tile.id.factory.button.standard.white.green_B.add || Id == _Tile.id.factory.button.standard.white.blue_B.add || Id == _Tile.id.factory.button.standard.white.red.add ||
          Id == _Tile.id.factory.button.standard.orange_B.green_B.add || Id == _Tile.id.factory.button.standard.orange_B.blue_B.add || Id == _Tile.id.factory.button.standard.orange_B.red.add)
         return true;

      return false;
   }

   bool Term_Button_Standard_Front_Type_Subtract(int Id)
   {
      if (Id == _Tile.id.factory.button.standard.white.green_B.subtract || Id == _Tile.id.factory.button.standard.white.blue_B.subtract || Id == _Tile.id.factory.button.standard.white.red.subtract ||
          Id == _Tile.id.factory.button.standard.orange_B.green_B.subtract || Id == _Tile.id.factory.button.standard.orange_B.blue_B.subtract || Id == _Tile.id.factory.button.standard.orange_B.red.subtract)
         return true;

      return false;
   }

   bool Term_Button_Standard_Front_Color_Green_B(int Id)
   {
      if (Id == _Tile.id.factory.button.standard.white.green_B.add || Id == _Tile.id.factory.button.standard.white.green_B.subtract ||
          Id == _Tile.id.factory.button.standard.orange_B.green_B.add || Id == _Tile.id.factory.button.standard.orange_B.green_B.subtract)
         return true;

      return false;
   }

   bool Term_Button_Standard_Front_Color_Blue_B(int Id)
   {
      if (Id == _Tile.id.factory.button.standard.white.blue_B.add || Id == _Tile.id.factory.button.standard.white.blue_B.subtract ||
          Id == _Tile.id.factory.button.standard.orange_B.blue_B.add || Id == _Tile.id.factory.button.standard.orange_B.blue_B.subtract)
         return true;

      return false;
   }

   bool Term_Button_Standard_Front_Color_Red(int Id)
   {
      if (Id == _Tile.id.factory.button.standard.white.red.add || Id == _Tile.id.factory.button.standard.white.red.subtract ||
          Id == _Tile.id.factory.button.standard.orange_B.red.add || Id == _Tile.id.factory.button.standard.orange_B.red.subtract)
         return true;

      return false;
   }

   void Button_Standard(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
   {
      // Frame is toggle state plus one, so state 0 uses frame 1 and state 1 uses frame 2.
      Button_Standard_Set(Id, Tiles[X, Y, Depth].toggle.state + 1);
   }

   public void Button_Standard_Slot(int Id)
   {
      // Slot preview uses the default step of 1.
      Button_Standard_Set(Id);
   }

   /// <summary>
   /// Builds both layers and refreshes them with Step. Layer 1 gets the type suffix, then a colour
   /// suffix only for add and subtract ids. For example the orange B blue B add id gives layer 0
   /// base plus str_Orange plus str_B, and layer 1 base plus str_Add plus str_Blue plus str_B. An
   /// on id gives layer 1 base plus str_Green plus str_B with nothing after it.
   /// </summary>
   void Button_Standard_Set(int Id, int Step = 1)
   {
      ts.Tile_Reset_Multi(Id, 2, _button.sprite_Name, true);

      if (Term_Button_Standard_Back_Color_White(Id))
         ts._String_Add(str_White);
      else if (Term_Button_Standard_Back_Color_Orange_B(Id))
         ts._String_Add(str_Orange + str_B);

      if (Term_Button_Standard_Front_Type_On(Id))
         ts._String_Add(str_Green + str_B, 1);
      else if (Term_Button_Standard_Front_Type_Off(Id))
         ts._String_Add(str_Red, 1);
      else if (Term_Button_Standard_Front_Type_Add(Id))
         ts._String_Add(str_Add, 1);
      else if (Term_Button_Standard_Front_Type_Subtract(Id))
         ts._String_Add(str_Subtract, 1);

      if (Term_Button_Standard_Front_Color_Green_B(Id))
         ts._String_Add(str_Green + str_B, 1);
      else if (Term_Button_Standard_Front_Color_Blue_B(Id))
         ts._String_Add(str_Blue + str_B, 1);
      else if (Term_Button_Standard_Front_Color_Red(Id))
         ts._String_Add(str_Red, 1);

      ts._Sprites_Refresh(Step);
      // The white tint goes to layer 1 after the refresh.
      ts._Sprite_Color(_Palette.white, 1);
   }

   //--------------------------------------------------//
   //  Button
   //--------------------------------------------------//

   //--------------------------------------------------//
   //  Switch
   //--------------------------------------------------//

   public class _Switch
   {
      /// <summary>
      /// Base name of the two-layer pull switch.
      /// </summary>
      public Sprite_Name sprite_Name = new Sprite_Name();
      public class Sprite_Name
      {
         public readonly string pull = "Tile_Factory_Switch_Pull";
      }

      public Pull pull = new Pull();
      public class Pull
      {
         /// <summary>
         /// Vertical offset added to the knob object on layer 1, up or down by this amount.
         /// </summary>
         public readonly float position_Offset = 3.5f;
      }
   }

   /// <summary>
   /// One range spanning all four back colours, from the white red id to the brown B light blue B
   /// id.
   /// </summary>
   public bool Term_Switch_Pull(int Id)
   {
      if (Inside_Equal(Id, _Tile.id.factory._switch.pull.white.red, _Tile.id.factory._switch.pull.brown_B_Light.blue_B))
         return true;

      return false;
   }

   /// <summary>
   /// Each back colour predicate covers one range from its red id to its blue B id. The front
   /// colour predicates pick one id from each back colour.
   /// </summary>
   bool Term_Switch_Pull_Back_Color_White(int Id)
   {
      if (Inside_Equal(Id, _Tile.id.factory._switch.pull.white.red, _Tile.id.factory._switch.pull.white.blue_B))
         return true;

      return false;
   }

   bool Term_Switch_Pull_Back_Color_Orange_B(int Id)
   {
      if (Inside_Equal(Id, _Tile.id.factory._switch.pull.orange_B.red, _Tile.id.factory._switch.pull.orange_B.blue_B))
         return true;

      return false;
   }

   bool Term_Switch_Pull_Back_Color_Brown_A_Light(int Id)
   {
      if (Inside_Equal(Id, _Tile.id.factory._switch.pull.brown_A_Light.red, _Tile.id.factory._switch.pull.brown_A_Light.blue_B))
         return true;

      return false;
   }

   bool Term_Switch_Pull_Back_Color_Brown_B_Light(int Id)
   {
      if (Inside_Equal(Id, _Tile.id.factory._switch.pull.brown_B_Light.red, _Tile.id.factory._switch.pull.brown_B_Light.blue_B))
         return true;

      return false;
   }

   bool Term_Switch_Pull_Front_Color_Red(int Id)
   {
      if (Id == _Tile.id.factory._switch.pull.white.red || Id == _Tile.id.factory._switch.pull.orange_B.red || Id == _Tile.id.factory._switch.pull.brown_A_Light.red || Id == _Tile.id.factory._switch.pull.brown_B_Light.red)
         return true;

      return false;
   }

   bool Term_Switch_Pull_Front_Color_Green_B(int Id)
   {
      if (Id == _Tile.id.factory._switch.pull.white.green_B || Id == _Tile.id.factory._switch.pull.orange_B.green_B || Id == _Tile.id.factory._switch.pull.brown_A_Light.green_B || Id == _Tile.id.factory._switch.pull.brown_B_Light.green_B)
         return true;

      return false;
   }

   bool Term_Switch_Pull_Front_Color_Blue_B(int Id)
   {
      if (Id == _Tile.id.factory._switch.pull.white.blue_B || Id == _Tile.id.factory._switch.pull.orange_B.blue_B || Id == _Tile.id.factory._switch.pull.brown_A_Light.blue_B || Id == _Tile.id.factory._switch.pull.brown_B_Light.blue_B)
         return true;

      return false;
   }

   void Switch_Pull(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
   {
      // Frame for the back layer is toggle state plus one.
      Switch_Pull_Set(Id, Tiles[X, Y, Depth].toggle.state + 1);
   }

   public void Switch_Pull_Slot(int Id)
   {
      // The preview passes 1 explicitly because Switch_Pull_Set has no default step.
      Switch_Pull_Set(Id, 1);
   }

   /// <summary>
   /// Layer 0 carries the back colour and the Step frame. Layer 1 carries the front colour, always
   /// at frame 0, and shows the state by its position instead. For example a placed switch in state
   /// 0 has Step 1 and its knob moved by +3.5 on Y. In state 1 Step is 2 and the knob moves by
   /// -3.5.
   /// </summary>
   void Switch_Pull_Set(int Id, int Step)
   {
      ts.Tile_Reset_Multi(Id, 2, _switch.sprite_Name.pull, true);

      if (Term_Switch_Pull_Back_Color_White(Id))
         ts._String_Add(str_White, 0);
      else if (Term_Switch_Pull_Back_Color_Orange_B(Id))
         ts._String_Add(str_Orange + str_B, 0);
      else if (Term_Switch_Pull_Back_Color_Brown_A_Light(Id))
         ts._String_Add(str_Brown + str_A + str_Light, 0);
      else if (Term_Switch_Pull_Back_Color_Brown_B_Light(Id))
         ts._String_Add(str_Brown + str_B + str_Light, 0);

      if (Term_Switch_Pull_Front_Color_Red(Id))
         ts._String_Add(str_Red, 1);
      else if (Term_Switch_Pull_Front_Color_Green_B(Id))
         ts._String_Add(str_Green + str_B, 1);
      else if (Term_Switch_Pull_Front_Color_Blue_B(Id))
         ts._String_Add(str_Blue + str_B, 1);

      // The two layers are refreshed one by one so that they can take different frames.
      Sprite_Refresh(ref ts.tp.sprites[0], ts.tp.sprite_Names[0], Step);
      Sprite_Refresh(ref ts.tp.sprites[1], ts.tp.sprite_Names[1], 0);
      ts._Sprites_Color(_Palette.white, 0);
      
      // PosAddY adds to the knob's current Y rather than setting it.
      if (Step == 1)
         PosAddY(ts.tp.objs[1], _switch.pull.position_Offset);
      else
         PosAddY(ts.tp.objs[1], Opposite(_switch.pull.position_Offset));
   }

   //--------------------------------------------------//
   //  Switch
   //--------------------------------------------------//

   //--------------------------------------------------//
   //  Button Switch
   //--------------------------------------------------//

   public class _Button_Switch
   {
      /// <summary>
      /// Base name of the two-layer button switch.
      /// </summary>
      public readonly string sprite_Name = "Tile_Button_Switch";
   }

   /// <summary>
   /// Range from the white-red to the black-red button switch id.
   /// </summary>
   public bool Term_Button_Switch(int Id)
   {
      if (Inside_Equal(Id, _Tile.id.factory._switch.button.white_Red, _Tile.id.factory._switch.button.black_Red))
         return true;

      return false;
   }

   void Button_Switch(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
   {
      // Step is toggle state plus one; below it only decides whether layer 1 is flipped.
      Button_Switch_Set(Id, Tiles[X, Y, Depth].toggle.state+1);
   }

   public void Button_Switch_Slot(int Id)
   {
      Button_Switch_Set(Id);
   }

   /// <summary>
   /// The name gets White or Black. The frame is not taken from Step; Step only controls the flip
   /// of layer 1.
   /// </summary>
   void Button_Switch_Set(int Id, int Step = 1)
   {
      ts.Tile_Reset_Multi(Id, 2, _button_Switch.sprite_Name, true);

      if (Id == _Tile.id.factory._switch.button.white_Red)
         ts._String_Add(str_White);
      else if (Id == _Tile.id.factory._switch.button.black_Red)
         ts._String_Add(str_Black);
      
      ts._Sprites_Refresh();

      // Any step other than 1, meaning a nonzero toggle state, mirrors layer 1 vertically by
      // multiplying its Y scale by -1.
      if (Step != 1)
         ScaleMultiplyY(ts.tp.objs[1], -1);
      
      // Layer 1 is tinted red for both back colours.
      ts._Sprite_Color(_Palette.red, 1);
   }

   //--------------------------------------------------//
   //  Button Switch
   //--------------------------------------------------//

   //--------------------------------------------------//
   //  Small
   //--------------------------------------------------//

   public class _Gear
   {
      /// <summary>
      /// Base name of the two-layer small gear.
      /// </summary>
      public readonly string sprite_Name = "Tile_Gear_Small";
   }

   /// <summary>
   /// Range from the light grey to the pink B small gear.
   /// </summary>
   public bool Term_Gear_Small(int Id)
   {
      if (Inside_Equal(Id, _Tile.id.factory.gear.small.grey.light, _Tile.id.factory.gear.small.pink_B))
         return true;

      return false;
   }

   /// <summary>
   /// Picks a frame and a horizontal scale from the toggle state and the shared gear animation
   /// step. State 0 keeps frame 1 at scale 1, and state 1 follows the animation step. Any other
   /// state maps steps 0, 1, 2 and 3 to frames 1, 2 mirrored, 3 and 2, so the frames run in a
   /// different order from state 1.
   /// </summary>
   void Gear_Small(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
   {
      int small_Step = 1;
      float small_Scale = 1;
      
      if (Tiles[X, Y, Depth].toggle.state != 0)
      {
         if (Tiles[X, Y, Depth].toggle.state == 1)
         {
            // For steps up to 3 the frame equals the step; step 2, for example, gives frame 2. Any
            // larger step, such as 4, reuses frame 2 mirrored with scale -1.
            if (ts.animation.types[ts.animation._id.gear].step <= 3)
               Set(ref small_Step, ts.animation.types[ts.animation._id.gear].step);
            else
            {
               Set(ref small_Step, 2);
               Set(ref small_Scale, -1);
            }
         }
         else
         {
            // Step 1 gives mirrored frame 2. Any step not listed leaves the defaults of frame 1
            // and scale 1.
            int a = ts.animation.types[ts.animation._id.gear].step;

            if (a == 0)
               Set(ref small_Step, 1);
            else if (a == 1)
            {
               Set(ref small_Step, 2);
               Set(ref small_Scale, -1);
            }
            else if (a == 2)
               Set(ref small_Step, 3);
            else if (a == 3)
               Set(ref small_Step, 2);
         }
      }

      Gear_Small_Set(Id, small_Step, small_Scale);
   }

   public void Gear_Small_Slot(int Id)
   {
      // Slot preview: frame 1, not mirrored.
      Gear_Small_Set(Id, 1, 1);
   }

   /// <summary>
   /// Loads both layers at Step, then sets the X scale of both objects to Scale. A -1 mirrors the
   /// whole gear, and a 1 undoes an earlier mirror.
   /// </summary>
   void Gear_Small_Set(int Id, int Step, float Scale = 1)
   {
      ts.Sprite_Multi(Id, 2, _gear.sprite_Name, Step);

      ScaleSetX(ts.tp.objs[0], Scale);
      ScaleSetX(ts.tp.objs[1], Scale);

      Gear_Color(Id);
   }

   /// <summary>
   /// Each gear id maps to a pair of palette entries passed to _Sprite_Color. An id missing from
   /// this chain leaves the colours unchanged.
   /// </summary>
   void Gear_Color(int Id)
   {
      if (Id == _Tile.id.factory.gear.small.grey.light)
         ts._Sprite_Color(_Palette._grey._50, _Palette._grey._30);
      else if (Id == _Tile.id.factory.gear.small.grey.dark)
         ts._Sprite_Color(_Palette._grey._65, _Palette._grey._50);

      else if (Id == _Tile.id.factory.gear.small.brown._b.light)
         ts._Sprite_Color(_Palette._brown.b._2, _Palette._brown.b._1);
      else if (Id == _Tile.id.factory.gear.small.brown._b.dark)
         ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75);
      else if (Id == _Tile.id.factory.gear.small.brown._a.light)
         ts._Sprite_Color(_Palette._brown.a._2, _Palette._brown.a._1_25);
      else if (Id == _Tile.id.factory.gear.small.brown._a.dark)
         ts._Sprite_Color(_Palette._brown.a._3, _Palette._brown.a._2);

      else if (Id == _Tile.id.factory.gear.small.orange._b)
         ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2);
      else if (Id == _Tile.id.factory.gear.small.orange._a.light)
         ts._Sprite_Color(_Palette._orange.a._2_25, _Palette._orange.a._1_25);
      else if (Id == _Tile.id.factory.gear.small.orange._a.dark)
         ts._Sprite_Color(_Palette._orange.a._3, _Palette._orange.a._2);

      else if (Id == _Tile.id.factory.gear.small.green._a)
         ts._Sprite_Color(_Palette._green.a._3, _Palette._green.a._2);
      else if (Id == _Tile.id.factory.gear.small.green._b)
         ts._Sprite_Color(_Palette._green.b._3, _Palette._green.b._2);

      else if (Id == _Tile.id.factory.gear.small.blue_B)
         ts._Sprite_Color(_Palette._blue.b._2, _Palette._blue.b._1);
      
      else if (Id == _Tile.id.factory.gear.small.purple_B)
         ts._Sprite_Color(_Palette._purple.b._2, _Palette._purple.b._1);
      else if (Id == _Tile.id.factory.gear.small.pink_B)
         ts._Sprite_Color(_Palette._pink.b._2, _Palette._pink.b._1);
   }

   //--------------------------------------------------//
   //  Small
   //--------------------------------------------------//

   //--------------------------------------------------//
   //   Conveyor
   //--------------------------------------------------//

   public class _Conveyor
   {
      /// <summary>
      /// Base name of conveyor sprites; str_A or str_B follows, then str_Standard or str_Turn.
      /// </summary>
      public readonly string sprite_Name = "Tile_Conveyor";
   }

   public bool Term_Conveyor(int Id)
   {
      if (Term_Conveyor_A(Id) || Term_Conveyor_B(Id))
         return true;

      return false;
   }

   /// <summary>
   /// Variant A has twelve ids: four straight directions and eight turns. Term_Conveyor_B checks
   /// the same set for variant B.
   /// </summary>
   public bool Term_Conveyor_A(int Id)
   {
      if (Id == _Tile.id.factory.conveyor.a.left || Id == _Tile.id.factory.conveyor.a.right || Id == _Tile.id.factory.conveyor.a.up || Id == _Tile.id.factory.conveyor.a.down ||
          Id == _Tile.id.factory.conveyor.a.up_Right || Id == _Tile.id.factory.conveyor.a.right_Down || Id == _Tile.id.factory.conveyor.a.left_Up || Id == _Tile.id.factory.conveyor.a.down_Left ||
          Id == _Tile.id.factory.conveyor.a.left_Down || Id == _Tile.id.factory.conveyor.a.up_Left || Id == _Tile.id.factory.conveyor.a.down_Right || Id == _Tile.id.factory.conveyor.a.right_Up)
         return true;

      return false;
   }

   public bool Term_Conveyor_B(int Id)
   {
      if (Id == _Tile.id.factory.conveyor.b.left || Id == _Tile.id.factory.conveyor.b.right || Id == _Tile.id.factory.conveyor.b.up || Id == _Tile.id.factory.conveyor.b.down ||
          Id == _Tile.id.factory.conveyor.b.up_Right || Id == _Tile.id.factory.conveyor.b.right_Down || Id == _Tile.id.factory.conveyor.b.left_Up || Id == _Tile.id.factory.conveyor.b.down_Left ||
          Id == _Tile.id.factory.conveyor.b.left_Down || Id == _Tile.id.factory.conveyor.b.up_Left || Id == _Tile.id.factory.conveyor.b.down_Right || Id == _Tile.id.factory.conveyor.b.right_Up)
         return true;

      return false;
   }

   /// <summary>
   /// Straight conveyors only; the turn ids go through Term_Conveyor_Turn.
   /// </summary>
   public bool Term_Conveyor_Standard(int Id)
   {
      if (Term_Conveyor_Standard_Left(Id) || Term_Conveyor_Standard_Right(Id) || Term_Conveyor_Standard_Up(Id) || Term_Conveyor_Standard_Down(Id))
         return true;

      return false;
   }

   bool Term_Conveyor_Standard_Left(int Id)
   {
      if (Id == _Tile.id.factory.conveyor.a.left || Id == _Tile.id.factory.conveyor.b.left)
         return true;

      return false;
   }

   bool Term_Conveyor_Standard_Right(int Id)
   {
      if (Id == _Tile.id.factory.conveyor.a.right || Id == _Tile.id.factory.conveyor.b.right)
         return true;

      return false;
   }

   bool Term_Conveyor_Standard_Up(int Id)
   {
      if (Id == _Tile.id.factory.conveyor.a.up || Id == _Tile.id.factory.conveyor.b.up)
         return true;

      return false;
   }
   
   bool Term_Conveyor_Standard_Down(int Id)
   {
      if (Id == _Tile.id.factory.conveyor.a.down || Id == _Tile.id.factory.conveyor.b.down)
         return true;

      return false;
   }
   
   /// <summary>
   /// Sets the collider for vertical belts, writes the tile's interact flags from direction and
   /// variant, and builds a two-layer scrolling sprite. The neighbour above is read from
   /// mag.tile.tiles, and all writes go to mag.tile.tiles too.
   /// </summary>
   void Conveyor_Standard(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
   {
      // Row above. Inside__World__Y skips the collider update at the top edge instead of wrapping.
      int up_Y = Y + 1;

      if (mag.tile.Inside__World__Y(up_Y))
      {
         int up_Id = mag.tile.tiles[X, up_Y, Depth].id;

         // An up belt whose upper neighbour continues upward, straight or through up_Left or
         // up_Right, gets an empty collider; otherwise it gets a platform. So in a column of up
         // belts only the topmost cell is solid. Left and right belts keep whatever collider they
         // had.
         if (Term_Conveyor_Standard_Up(Id))
         {
            if (Term_Conveyor_Standard_Up(up_Id) || Term_Conveyor_Turn_Up_Left(up_Id) || Term_Conveyor_Turn_Up_Right(up_Id))
               mag.tile.Collider__Set(X, Y, Depth, mag.tile._collider.empty);
            else
               mag.tile.Collider__Set(X, Y, Depth, mag.tile._collider.platform);
         }
         else if (Term_Conveyor_Standard_Down(Id))
         {
            // Down belts follow the same rule, with down, right_Down and left_Down counting as a
            // continuation above.
            if (Term_Conveyor_Standard_Down(up_Id) || Term_Conveyor_Turn_Right_Down(up_Id) || Term_Conveyor_Turn_Left_Down(up_Id))
               mag.tile.Collider__Set(X, Y, Depth, mag.tile._collider.empty);
            else
               mag.tile.Collider__Set(X, Y, Depth, mag.tile._collider.platform);
         }
      }
      
      // State 0 clears every interact flag and shows frame 0; the layers are not reset in that
      // case.
      if (Tiles[X, Y, Depth].toggle.state == 0)
      {
         Falses(ref mag.tile.tiles[X, Y, Depth].interacts);
         ts._Sprite_Refresh(0);
      }
      else
      {
         // Sets one direction flag and then one variant flag for the belt.
         if (Term_Conveyor_Standard_Left(Id))
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.left]);
         else if (Term_Conveyor_Standard_Right(Id))
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.right]);
         else if (Term_Conveyor_Standard_Up(Id))
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.up]);
         else if (Term_Conveyor_Standard_Down(Id))
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.down]);

         if (Term_Conveyor_A(Id))
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.a]);
         else if (Term_Conveyor_B(Id))
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.b]);

         // Two-layer reset; _Strings_Add then appends the variant and str_Standard to the names.
         ts.Tile_Reset_Multi(Id, 2, _conveyor.sprite_Name, false);
         
         // Non-A ids take the B branch, which holds because every straight id belongs to A or B.
         if (Term_Conveyor_A(Id))
         {
            ts._Strings_Add(str_A);
            // The frame comes from the animation step of the belt's own variant, so A and B belts
            // can animate independently.
            Set(ref ts.tp.step, ts.animation.types[ts.animation._id.conveyor.a].step);
         }
         else
         {
            ts._Strings_Add(str_B);
            Set(ref ts.tp.step, ts.animation.types[ts.animation._id.conveyor.b].step);
         }

         ts._Strings_Add(str_Standard);

         ts._Sprites_Refresh();
         ts._Sprite_Color(_Palette.white, 1);
         
         // The loop length is twice the conveyor step_Max, and layers 0 and 1 are the pair handed
         // to Sprite_Loop.
         Set(ref ts.tp.step_Max, ts.animation.conveyor.step_Max * 2);
         Zero(ref ts.tp.id_1);
         One(ref ts.tp.id_2);

         // Scroll axis and direction follow the belt: left scrolls X increasing, right X
         // decreasing, up Y increasing, down Y decreasing, all with vertical fill.
         if (Term_Conveyor_Standard_Left(Id))
            ts.Sprite_Loop(ts.tp.id_1, ts.tp.id_2, UIBasicSprite.FillDirection.Vertical, ts.tp.step, ts.tp.step_Max, axis_X, increase_int);
         else if (Term_Conveyor_Standard_Right(Id))
            ts.Sprite_Loop(ts.tp.id_1, ts.tp.id_2, UIBasicSprite.FillDirection.Vertical, ts.tp.step, ts.tp.step_Max, axis_X, decrease_int);
         else if (Term_Conveyor_Standard_Up(Id))
            ts.Sprite_Loop(ts.tp.id_1, ts.tp.id_2, UIBasicSprite.FillDirection.Vertical, ts.tp.step, ts.tp.step_Max, axis_Y, increase_int);
         else if (Term_Conveyor_Standard_Down(Id))
            ts.Sprite_Loop(ts.tp.id_1, ts.tp.id_2, UIBasicSprite.FillDirection.Vertical, ts.tp.step, ts.tp.step_Max, axis_Y, decrease_int);
      }
   }

   /// <summary>
   /// All eight turn ids of either variant.
   /// </summary>
   public bool Term_Conveyor_Turn(int Id)
   {
      if (Term_Conveyor_Turn_Up_Right(Id) || Term_Conveyor_Turn_Right_Down(Id) || Term_Conveyor_Turn_Left_Up(Id) || Term_Conveyor_Turn_Down_Left(Id) ||
          Term_Conveyor_Turn_Left_Down(Id) || Term_Conveyor_Turn_Up_Left(Id) || Term_Conveyor_Turn_Down_Right(Id) || Term_Conveyor_Turn_Right_Up(Id))
         return true;

      return false;
   }

   bool Term_Conveyor_Turn_Up_Right(int Id)
   {
      if (Id == _Tile.id.factory.conveyor.a.up_Right || Id == _Tile.id.factory.conveyor.b.up_Right)
         return true;
      
      return false;
   }

   bool Term_Conveyor_Turn_Right_Down(int Id)
   {
      if (Id == _Tile.id.factory.conveyor.a.right_Down || Id == _Tile.id.factory.conveyor.b.right_Down)
         return true;

      return false;
   }

   bool Term_Conveyor_Turn_Left_Up(int Id)
   {
      if (Id == _Tile.id.factory.conveyor.a.left_Up || Id == _Tile.id.factory.conveyor.b.left_Up)
         return true;

      return false;
   }

   bool Term_Conveyor_Turn_Down_Left(int Id)
   {
      if (Id == _Tile.id.factory.conveyor.a.down_Left || Id == _Tile.id.factory.conveyor.b.down_Left)
         return true;

      return false;
   }

   bool Term_Conveyor_Turn_Left_Down(int Id)
   {
      if (Id == _Tile.id.factory.conveyor.a.left_Down || Id == _Tile.id.factory.conveyor.b.left_Down)
         return true;

      return false;
   }

   bool Term_Conveyor_Turn_Up_Left(int Id)
   {
      if (Id == _Tile.id.factory.conveyor.a.up_Left || Id == _Tile.id.factory.conveyor.b.up_Left)
         return true;

      return false;
   }

   bool Term_Conveyor_Turn_Down_Right(int Id)
   {
      if (Id == _Tile.id.factory.conveyor.a.down_Right || Id == _Tile.id.factory.conveyor.b.down_Right)
         return true;

      return false;
   }

   bool Term_Conveyor_Turn_Right_Up(int Id)
   {
      if (Id == _Tile.id.factory.conveyor.a.right_Up || Id == _Tile.id.factory.conveyor.b.right_Up)
         return true;

      return false;
   }

   void Conveyor_Turn(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
   {
      // Turn belts use one layer: base, variant and str_Turn, refreshed at the variant's animation
      // step. State 0 clears all interact flags and shows frame 0.
      if (Tiles[X, Y, Depth].toggle.state == 0)
      {
         Sets(ref mag.tile.tiles[X, Y, Depth].interacts, false);
         ts._Sprite_Refresh(0);
      }
      else
      {
         // up_Right and up_Left set the up flag, and right_Down and left_Down set down, each
         // together with its horizontal flag. left_Up, down_Left, down_Right and right_Up set only
         // left or right.
         if (Term_Conveyor_Turn_Up_Right(Id))
         {
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.right]);
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.up]);
         }
         else if (Term_Conveyor_Turn_Right_Down(Id))
         {
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.right]);
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.down]);
         }
         else if (Term_Conveyor_Turn_Left_Up(Id))
         {
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.left]);
         }
         else if (Term_Conveyor_Turn_Down_Left(Id))
         {
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.left]);
         }
         else if (Term_Conveyor_Turn_Left_Down(Id))
         {
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.left]);
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.down]);
         }
         else if (Term_Conveyor_Turn_Up_Left(Id))
         {
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.left]);
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.up]);
         }
         else if (Term_Conveyor_Turn_Down_Right(Id))
         {
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.right]);
         }
         else if (Term_Conveyor_Turn_Right_Up(Id))
         {
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.right]);
         }

         if (Term_Conveyor_A(Id))
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.a]);
         else if (Term_Conveyor_B(Id))
            True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.b]);

         // The single-layer name is set directly, without the multi-layer reset the straight belt
         // uses.
         ts._Set_Sprite_Name(_conveyor.sprite_Name);

         if (Term_Conveyor_A(Id))
         {
            ts._Strings_Add(str_A);
            Set(ref ts.tp.step, ts.animation.types[ts.animation._id.conveyor.a].step);
         }
         else
         {
            ts._Strings_Add(str_B);
            Set(ref ts.tp.step, ts.animation.types[ts.animation._id.conveyor.b].step);
         }

         ts._Strings_Add(str_Turn);
         // tp.step was just set from the variant's animation step.
         ts._Sprite_Refresh(ts.tp.step);
      }
   }

   //--------------------------------------------------//
   //   Conveyor
   //--------------------------------------------------//

   //--------------------------------------------------//
   //   Objects
   //--------------------------------------------------//

   bool Object_Color_Red(int Id)
   {
      // These colour predicates pair the ball and square id of one colour, so Ball and Square
      // share one chain while using their own palette pairs.
      if (Id == _Tile.id.factory.ball.red || Id == _Tile.id.factory.square.red)
         return true;

      return false;
   }

   bool Object_Color_Orange_A(int Id)
   {
      if (Id == _Tile.id.factory.ball.orange_A || Id == _Tile.id.factory.square.orange_A)
         return true;

      return false;
   }

   bool Object_Color_Orange_B(int Id)
   {
      if (Id == _Tile.id.factory.ball.orange_B || Id == _Tile.id.factory.square.orange_B)
         return true;

      return false;
   }

   bool Object_Color_Yellow(int Id)
   {
      if (Id == _Tile.id.factory.ball.yellow || Id == _Tile.id.factory.square.yellow)
         return true;

      return false;
   }

   bool Object_Color_Green_A(int Id)
   {
      if (Id == _Tile.id.factory.ball.green_A || Id == _Tile.id.factory.square.green_A)
         return true;

      return false;
   }

   bool Object_Color_Green_B(int Id)
   {
      if (Id == _Tile.id.factory.ball.green_B || Id == _Tile.id.factory.square.green_B)
         return true;

      return false;
   }

   bool Object_Color_Blue(int Id)
   {
      if (Id == _Tile.id.factory.ball.blue || Id == _Tile.id.factory.square.blue)
         return true;

      return false;
   }

   bool Object_Color_Purple(int Id)
   {
      if (Id == _Tile.id.factory.ball.purple || Id == _Tile.id.factory.square.purple)
         return true;

      return false;
   }

   bool Object_Color_Pink(int Id)
   {
      if (Id == _Tile.id.factory.ball.pink || Id == _Tile.id.factory.square.pink)
         return true;

      return false;
   }

   bool Object_Color_Brown_B(int Id)
   {
      if (Id == _Tile.id.factory.ball.brown_B || Id == _Tile.id.factory.square.brown_B)
         return true;

      return false;
   }

   bool Object_Color_Black(int Id)
   {
      if (Id == _Tile.id.factory.ball.black || Id == _Tile.id.factory.square.black)
         return true;

      return false;
   }

   bool Object_Color_White(int Id)
   {
      if (Id == _Tile.id.factory.ball.white || Id == _Tile.id.factory.square.white)
         return true;

      return false;
   }

   //--------------------------------------------------//
   //   Ball
   //--------------------------------------------------//

   public class _Ball
   {
      /// <summary>
      /// Base name of the two-layer ball sprite.
      /// </summary>
      public readonly string sprite_Name = "Objects_Slot_Ball";
   }

   public bool Term_Ball(int Id)
   {
      // Range from the red to the white ball id; Term_Square does the same for squares.
      if (Inside_Equal(Id, _Tile.id.factory.ball.red, _Tile.id.factory.ball.white))
         return true;

      return false;
   }

   /// <summary>
   /// Public builder that _Set does not reach. It loads both layers at frame 0 and applies a colour
   /// pair chosen by colour. For example a red ball gets _red._3 and _red._1, while a red square
   /// gets _red._3 and _red._2.
   /// </summary>
   public void Ball(int Id)
   {
      ts.Sprite_Multi(Id, 2, _ball.sprite_Name, 0);

      if (Object_Color_Red(Id))
         ts._Sprite_Color(_Palette._red._3, _Palette._red._1, 0);

      else if (Object_Color_Orange_A(Id))
         ts._Sprite_Color(_Palette._orange.a._3, _Palette._orange.a._1, 0);
      else if (Object_Color_Orange_B(Id))
         ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._1_5, 0);
      
      else if (Object_Color_Yellow(Id))
         ts._Sprite_Color(_Palette._yellow._3, _Palette._yellow._0_5, 0);

      else if (Object_Color_Green_A(Id))
         ts._Sprite_Color(_Palette._green.a._3, _Palette._green.a._1, 0);
      else if (Object_Color_Green_B(Id))
         ts._Sprite_Color(_Palette._green.b._3, _Palette._green.b._1, 0);

      else if (Object_Color_Blue(Id))
         ts._Sprite_Color(_Palette._blue.b._3, _Palette._blue.b._1, 0);

      else if (Object_Color_Purple(Id))
         ts._Sprite_Color(_Palette._purple.b._2_5, _Palette._purple.b._1, 0);
      else if (Object_Color_Pink(Id))
         ts._Sprite_Color(_Palette._pink.b._2, _Palette._pink.b._0_5, 0);

      else if (Object_Color_Brown_B(Id))
         ts._Sprite_Color(_Palette._brown.b._3, _Palette._brown.b._1, 0);

      else if (Object_Color_Black(Id))
         ts._Sprite_Color(_Palette._grey._85, _Palette._grey._65, 0);
      else if (Object_Color_White(Id))
         ts._Sprite_Color(_Palette._grey._10, _Palette.white, 0);
   }

   //--------------------------------------------------//
   //   Ball
   //--------------------------------------------------//

   //--------------------------------------------------//
   //   Square
   //--------------------------------------------------//

   public class _Square
   {
      public readonly string sprite_Name = "Objects_Slot_Square";
   }

   public bool Term_Square(int Id)
   {
      if (Inside_Equal(Id, _Tile.id.factory.square.red, _Tile.id.factory.square.white))
         return true;

      return false;
   }

   /// <summary>
   /// Same flow as Ball, with its own sprite name and, for most colours, a different second palette
   /// entry.
   /// </summary>
   public void Square(int Id)
   {
      ts.Sprite_Multi(Id, 2, _square.sprite_Name, 0);

      if (Object_Color_Red(Id))
         ts._Sprite_Color(_Palette._red._3, _Palette._red._2, 0);

      else if (Object_Color_Orange_A(Id))
         ts._Sprite_Color(_Palette._orange.a._3, _Palette._orange.a._2, 0);
      else if (Object_Color_Orange_B(Id))
         ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2, 0);
      
      else if (Object_Color_Yellow(Id))
         ts._Sprite_Color(_Palette._yellow._3, _Palette._yellow._1, 0);

      else if (Object_Color_Green_A(Id))
         ts._Sprite_Color(_Palette._green.a._3, _Palette._green.a._2, 0);
      else if (Object_Color_Green_B(Id))
         ts._Sprite_Color(_Palette._green.b._3, _Palette._green.b._2, 0);

      else if (Object_Color_Blue(Id))
         ts._Sprite_Color(_Palette._blue.b._3, _Palette._blue.b._2, 0);

      else if (Object_Color_Purple(Id))
         ts._Sprite_Color(_Palette._purple.b._2_5, _Palette._purple.b._1_5, 0);
      else if (Object_Color_Pink(Id))
         ts._Sprite_Color(_Palette._pink.b._2, _Palette._pink.b._1, 0);

      else if (Object_Color_Brown_B(Id))
         ts._Sprite_Color(_Palette._brown.b._3, _Palette._brown.b._2, 0);

      else if (Object_Color_Black(Id))
         ts._Sprite_Color(_Palette._grey._85, _Palette._grey._75, 0);
      else if (Object_Color_White(Id))
         ts._Sprite_Color(_Palette._grey._20, _Palette.white, 0);
   }

   //--------------------------------------------------//
   //   Square
   //--------------------------------------------------//

   //--------------------------------------------------//
   //   Objects
   //--------------------------------------------------//

   //--------------------------------------------------//
   //   Wheel
   //--------------------------------------------------//

   public class _Wheel
   {
      /// <summary>
      /// Base name of the single-sprite wheels; str_Small or str_Middle follows.
      /// </summary>
      public readonly string sprite_Name = "Tile_Wheel";
   }

   public bool Term_Wheel(int Id)
   {
      // Covers plain and tank wheels in both sizes.
      if (Term_Wheel_Small(Id) || Term_Wheel_Middle(Id) || Term_Wheel_Tank_Small(Id) || Term_Wheel_Tank_Middle(Id))
         return true;

      return false;
   }

   public bool Term_Wheel_Small(int Id)
   {
      if (Id == _Tile.id.factory.wheel.small)
         return true;

      return false;
   }

   /// <summary>
   /// Writes the name straight into sprite_Names[0]. State 0 adds str_Static and refreshes at frame
   /// 0, and the final refresh then runs in every case. With the toggle on, layer 0 is turned to
   /// 270 degrees when the wheel animation step is 2 and is otherwise left at its angle.
   /// </summary>
   void Wheel_Small(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
   {
      Set(ref ts.tp.sprite_Names[0], _wheel.sprite_Name + str_Small);

      if (Tiles[X, Y, Depth].toggle.state == 0)
      {
         ts._String_Add(str_Static);
         ts._Sprite_Refresh(0);
      }
      else
      {
         if (ts.animation.types[ts.animation._id.wheel].step == 2)
            AngleSet(ts.tp.objs[0], 270);
      }
      
      ts._Sprite_Refresh();
   }

   public bool Term_Wheel_Middle(int Id)
   {
      if (Id == _Tile.id.factory.wheel.middle)
         return true;

      return false;
   }
   /// <summary>
   /// Middle wheels span column X and the column to its right found by Check_Same_Right_Loop. Both
   /// cells in row Y become platforms and both cells in row Y-1 become empty. Each write is skipped
   /// when its cell is outside the world.
   /// </summary>
   void Wheel_Middle(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
   {
      ts.Check_Same_Right_Loop(X);

      mag.tile.Collider__Set(X, Y, Depth, mag.tile._collider.platform);

      if (mag.tile.Inside__World__X(ts.tp.loop.x_Right._1))
         mag.tile.Collider__Set(ts.tp.loop.x_Right._1, Y, Depth, mag.tile._collider.platform);

      int a = Y - 1;

      if (mag.tile.Inside__World__Y(a))
         mag.tile.Collider__Set(X, a, Depth, mag.tile._collider.empty);

      if (mag.tile.Inside__World__X(ts.tp.loop.x_Right._1) && mag.tile.Inside__World__Y(a))
         mag.tile.Collider__Set(ts.tp.loop.x_Right._1, a, Depth, mag.tile._collider.empty);

      // State 0 shows the static sprite at frame 0; otherwise the frame is the wheel animation
      // step.
      Set(ref ts.tp.sprite_Names[0], _wheel.sprite_Name + str_Middle);

      if (Tiles[X, Y, Depth].toggle.state == 0)
      {
         ts._String_Add(str_Static);
         ts._Sprite_Refresh(0);
      }
      else
      {
         ts._Sprite_Refresh(ts.animation.types[ts.animation._id.wheel].step);
      }
   }

   //--------------------------------------------------//
   //   Wheel
   //--------------------------------------------------//

   //--------------------------------------------------//
   //   Wheel Tank
   //--------------------------------------------------//

   public class _Wheel_Tank
   {
      /// <summary>
      /// Tank sprite names: the small and middle bases, plus the suffix that turns a base into the
      /// wheel layer's name.
      /// </summary>
      public Sprite_Name sprite_Name = new Sprite_Name();
      public class Sprite_Name
      {
         public readonly string small = "Tile_Wheel_Tank_Small";
         public readonly string middle = "Tile_Wheel_Tank_Middle";
         public readonly string wheel = "_Wheel";
      }
   }

   public bool Term_Wheel_Tank(int Id)
   {
      if (Term_Wheel_Tank_Small(Id) || Term_Wheel_Tank_Middle(Id))
         return true;

      return false;
   }

   /// <summary>
   /// Slot preview: horizontal two-slot layout, then the set with toggle state 1 and animation step
   /// 1.
   /// </summary>
   public void Wheel_Tank_Slot(int Id)
   {
      ts.Same_Container(2);
      ts.Same_Slot_Horizontal();

      Wheel_Tank_Set(Id, 1, 1);
   }

   /// <summary>
   /// Builds three layers from one base chosen by size: left half, right half and wheel. tp.term
   /// must already hold the left and right neighbour flags, because the end suffixes follow them.
   /// For example a tank with a matching tile only on its right gets base plus str_Left plus
   /// str_Single and base plus str_Right plus str_Joint.
   /// </summary>
   void Wheel_Tank_Set(int Id, int Toggle_State, int Animation_Step)
   {
      ts.Tile_Reset_Multi(Id, 3, string.Empty, false);

      // Any id other than the small tank id takes the middle base.
      if (Id == _Tile.id.factory.wheel.tank.small)
         Sets(ref ts.tp.sprite_Names, _wheel_Tank.sprite_Name.small);
      else
         Sets(ref ts.tp.sprite_Names, _wheel_Tank.sprite_Name.middle);

      String_Add(ref ts.tp.sprite_Names[0], str_Left);
      String_Add(ref ts.tp.sprite_Names[1], str_Right);
      String_Add(ref ts.tp.sprite_Names[2], _wheel_Tank.sprite_Name.wheel);

      if (!ts.tp.term[ts.tp.x_Left] && !ts.tp.term[ts.tp.x_Right])
      {
         String_Add(ref ts.tp.sprite_Names[0], str_Single);
         String_Add(ref ts.tp.sprite_Names[1], str_Single);
      }
      else if (ts.tp.term[ts.tp.x_Left] && ts.tp.term[ts.tp.x_Right])
      {
         String_Add(ref ts.tp.sprite_Names[0], str_Joint);
         String_Add(ref ts.tp.sprite_Names[1], str_Joint);
      }
      else if (!ts.tp.term[ts.tp.x_Left] && ts.tp.term[ts.tp.x_Right])
      {
         String_Add(ref ts.tp.sprite_Names[0], str_Single);
         String_Add(ref ts.tp.sprite_Names[1], str_Joint);
      }
      else if (ts.tp.term[ts.tp.x_Left] && !ts.tp.term[ts.tp.x_Right])
      {
         String_Add(ref ts.tp.sprite_Names[0], str_Joint);
         String_Add(ref ts.tp.sprite_Names[1], str_Single);
      }

      // State 0 uses frame 1, and state 1 uses the animation step. State 2 swaps steps 2 and 4 and
      // keeps 1 and 3, so steps 1, 2, 3, 4 play as frames 1, 4, 3, 2. Any other state or step
      // leaves tp.step as it was.
      if (Toggle_State == 0)
         Set(ref ts.tp.step, 1);
      else if (Toggle_State == 1)
         Set(ref ts.tp.step, Animation_Step);
      else if (Toggle_State == 2)
      {
         if (Animation_Step == 1 || Animation_Step == 3)
            Set(ref ts.tp.step, Animation_Step);
         else if (Animation_Step == 2)
            Set(ref ts.tp.step, 4);
         else if (Animation_Step == 4)
            Set(ref ts.tp.step, 2);
      }

      // When off, only the wheel layer gets str_Static and frame 0; the two body halves still use
      // frame 1.
      if (Toggle_State == 0)
      {
         String_Add(ref ts.tp.sprite_Names[2], str_Static);

         Sprite_Refresh(ref ts.tp.sprites[0], ts.tp.sprite_Names[0], ts.tp.step);
         Sprite_Refresh(ref ts.tp.sprites[1], ts.tp.sprite_Names[1], ts.tp.step);
         Sprite_Refresh(ref ts.tp.sprites[2], ts.tp.sprite_Names[2], 0);
      }
      else
      {
         ts._Sprites_Refresh(ts.tp.step);
      }
      
      // All three layers are tinted white.
      ts._Sprite_Color(_Palette.white, _Palette.white, _Palette.white, 0);
   }

   public bool Term_Wheel_Tank_Small(int Id)
   {
      if (Id == _Tile.id.factory.wheel.tank.small)
         return true;

      return false;
   }

   /// <summary>
   /// Fills tp.term from the horizontal neighbours, builds the sprite with the gear animation step,
   /// then sets interact flags from the state.
   /// </summary>
   void Wheel_Tank_Small(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
   {
      ts.Same_Container(2);
      ts.Same_Slot_Horizontal();

      ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);

      // The step comes from the gear animation, not the wheel one, so tank frames follow the gear
      // animation counter.
      Wheel_Tank_Set(Id, Tiles[X, Y, Depth].toggle.state, ts.animation.types[ts.animation._id.gear].step);

      Wheel_Tank_Small_Toggle(X, Y, Depth, Tiles[X, Y, Depth].toggle.state);
   }

   /// <summary>
   /// Reuses the conveyor interact flags: state 0 clears all, state 1 sets right plus variant A,
   /// and state 2 sets left plus variant A. Other states change nothing.
   /// </summary>
   void Wheel_Tank_Small_Toggle(int X, int Y, int Depth, int Toggle_State)
   {
      if (Toggle_State == 0)
         Sets(ref mag.tile.tiles[X, Y, Depth].interacts, false);
      else if (Toggle_State == 1)
      {
         True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.right]);
         True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.a]);
      }
      else if (Toggle_State == 2)
      {
         True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.left]);
         True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.a]);
      }
   }

   public bool Term_Wheel_Tank_Middle(int Id)
   {
      if (Id == _Tile.id.factory.wheel.tank.middle)
         return true;

      return false;
   }
   /// <summary>
   /// Covers columns X and x_Right._1 like the middle wheel and makes both platforms; the right
   /// column is not bounds-checked here. Neighbour flags come from tiles two columns away, wrapped
   /// by Loop over the world width, because each middle tank takes two columns.
   /// </summary>
   void Wheel_Tank_Middle(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
   {
      ts.Check_Same_Right_Loop(X);

      mag.tile.Collider__Set(X, Y, Depth, mag.tile._collider.platform);
      mag.tile.Collider__Set(ts.tp.loop.x_Right._1, Y, Depth, mag.tile._collider.platform);

      // These layout calls run before the Active calls below, and those run before Wheel_Tank_Set
      // reads tp.term.
      ts.Same_Container(2);
      ts.Same_Slot_Horizontal();

      Set(ref ts.tp.loop.x_Left._2, X - 2);
      Set(ref ts.tp.loop.x_Right._2, X + 2);

      Loop(ref ts.tp.loop.x_Left._2, mag.tile.world_Size.width);
      Loop(ref ts.tp.loop.x_Right._2, mag.tile.world_Size.width);

      // A tank with the same id two columns to the left or right counts as joined on that side.
      // These lines only set the flags to true and never clear them.
      if (Tiles[ts.tp.loop.x_Left._2, Y, Depth].id == Id)
         Active(ref ts.tp.term[ts.tp.x_Left], true);

      if (Tiles[ts.tp.loop.x_Right._2, Y, Depth].id == Id)
         Active(ref ts.tp.term[ts.tp.x_Right], true);

      Wheel_Tank_Set(Id, Tiles[X, Y, Depth].toggle.state, ts.animation.types[ts.animation._id.gear].step);
      Wheel_Tank_Middle_Toggle(X, Y, Depth, Tiles[X, Y, Depth].toggle.state);
   }

   /// <summary>
   /// Applies the small tank's state rules to both columns. Check_Same_Right_Loop runs again so
   /// that x_Right._1 matches this X even when the method is called on its own.
   /// </summary>
   void Wheel_Tank_Middle_Toggle(int X, int Y, int Depth, int Toggle_State)
   {
      ts.Check_Same_Right_Loop(X);
      
      if (Toggle_State == 0)
      {
         Sets(ref mag.tile.tiles[X, Y, Depth].interacts, false);
         Sets(ref mag.tile.tiles[ts.tp.loop.x_Right._1, Y, Depth].interacts, false);
      }
      else if (Toggle_State == 1)
      {
         True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.right]);
         True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.a]);
         
         True(ref mag.tile.tiles[ts.tp.loop.x_Right._1, Y, Depth].interacts[_Tile.interact.conveyor.right]);
         True(ref mag.tile.tiles[ts.tp.loop.x_Right._1, Y, Depth].interacts[_Tile.interact.conveyor.a]);
      }
      else if (Toggle_State == 2)
      {
         True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.left]);
         True(ref mag.tile.tiles[X, Y, Depth].interacts[_Tile.interact.conveyor.a]);
         
         True(ref mag.tile.tiles[ts.tp.loop.x_Right._1, Y, Depth].interacts[_Tile.interact.conveyor.left]);
         True(ref mag.tile.tiles[ts.tp.loop.x_Right._1, Y, Depth].interacts[_Tile.interact.conveyor.a]);
      }
   }
}
   
   //--------------------------------------------------//
   //   Wheel Tank
   //--------------------------------------------------//
