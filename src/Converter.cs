/*
 * Converts points between several coordinate spaces (raw input, world, display, and the display
 * and world tile grids), and translates item ids in both directions between the tile-sprite
 * numbering and the object-kind numbering. Each conversion reads live state through mag: the
 * player's physics position, tile position and root, the camera object and its default
 * orthographic size, the graphic tile window corners, and the world and display grid sizes.
 * Results therefore depend on the frame in which they are called. The input-to-tile methods feed
 * into one another: an input is first turned into a display tile, and the world tile is derived
 * from that. The two id methods write through ref parameters and call Set only on an exact match.
 */
using UnityEngine;

/// <summary>
/// A MyBehaviour component that keeps no conversion state of its own beyond three references. Every
/// result is computed fresh from mag on each call, so nothing is cached and nothing goes stale
/// between calls.
/// </summary>
public class Converter : MyBehaviour
{
    #region 0_Value.
    /// <summary>
    /// Shared hub that every method in this class reads. It provides the player physics and root,
    /// the camera object and camera array, the graphic tile window, the world and display tile
    /// sizes, the mag.tile_Sprite group predicates used by Tile_Id__To__Kind_Id, and the
    /// mag.objects.term predicates used by Kind_Id__To__Tile_Id.
    /// </summary>
    public Manager mag;

    public Converter__Tile tile;

    public Converter__Dressing dressing;
    #endregion

    #region F_Converter.
    /// <summary>
    /// Offsets an input point by the player's physics world position and by the camera object's x
    /// and y. There is no division by tile size and no Loop step, so the result is not snapped to a
    /// cell and is not kept inside any width. Example: player world (100, 40), camera (2, -1) and
    /// input (5, 3) give (107, 42).
    /// </summary>
    public Vector2 Position__Input__To__World(Vector2 Position_Input)
    {
        // The three terms are simply summed, so their order has no effect. The camera term here is
        // the same MyExtension.PosXY(mag.camera.position_Obj) that the display and tile
        // conversions use.
        return
        (
            mag.player.phy.position.world +
            MyExtension.PosXY(mag.camera.position_Obj) +
            Position_Input
        );
    }

    //보여지는 화면 기준의 터치[입력] 위치를 [타일 그리드] 좌표로 바꿀 때 여기를 바꾸자..!

    public Vector2 Position__Input__To__Tile_Display(Vector3 Position_Input)
    {
        // Only x and y of the input are kept. Any z component of a screen or touch position is
        // dropped before the offsets are applied.
        Vector2 t_pos = new Vector2(Position_Input.x, Position_Input.y);

        // Adds the player root's x and y. Together with the graphic root subtracted next, the
        // point shifts by (player root minus graphic root). Moving both roots by the same amount
        // therefore leaves the tile result unchanged.
        t_pos += new Vector2(MyExtension.PosX(mag.player.root), MyExtension.PosY(mag.player.root));

        // Example of the combined shift: player root at (10, 0) and graphic root at (4, 2) move
        // the point by (6, -2) before the camera offset is added.
        t_pos -= new Vector2(MyExtension.PosX(mag.graphic.root), MyExtension.PosY(mag.graphic.root));

        // Adds the camera object's x and y. This is the same camera term that
        // Position__Input__To__World adds, so both input conversions agree on the camera offset.
        t_pos += MyExtension.PosXY(mag.camera.position_Obj);

        // x uses floor and y uses ceil minus one, so a cell includes its left edge in x and its
        // top edge in y. If pixel_Size were 16: x 16 gives column 1, y 16 gives row 0, y 16.5
        // gives row 1, and y 0 gives row -1. Floor also keeps a negative x in its own cell (x -8
        // gives -1, not 0). No Loop is applied, so the result can be negative or beyond the
        // display size.
        return new Vector2
        (
            Mathf.FloorToInt(t_pos.x / _Tile.pixel_Size),
            Mathf.CeilToInt(t_pos.y / _Tile.pixel_Size) - 1
        );

    }

    /// <summary>
    /// Two-step path. The input goes to a display tile here, then through the Vector2 overload of
    /// Position__Tile_Display__To__Tile_World. That overload places the display cell relative to
    /// the player's tile and runs only x through Loop with the world width. y is not passed through
    /// Loop at either step.
    /// </summary>
    public Vector2 Position__Input__To__Tile_World(Vector3 Position_Input)
    {
        // The display cell keeps the floor/ceil-minus-one rule described in
        // Position__Input__To__Tile_Display. Any change to that rounding changes this result too.
        var t_pos_Tile_Display = Position__Input__To__Tile_Display(Position_Input);

        // The Vector2 overload is chosen here, not the int overload. The world cell is therefore
        // anchored on mag.player.phy.position.tile and not on graphic.tile.world.bottom_Left.
        return Position__Tile_Display__To__Tile_World(t_pos_Tile_Display);
    }

    /// <summary>
    /// Returns both tile coordinates of one input through ref parameters, so callers get them
    /// without converting the input twice. Both refs are overwritten by plain assignment whatever
    /// they held before. The world ref comes first in the parameter list even though it is computed
    /// second.
    /// </summary>
    public void Position__Input__To__Tile_World__Tile_Display
    (
        ref Vector2 Position_Tile_World,
        ref Vector2 Position_Tile_Display,
        Vector3 Position_Input
    )
    {
        // The display cell must be computed first, because the world cell on the next line is
        // derived from it. The world value returned is always the one that belongs to the display
        // value returned alongside it.
        Position_Tile_Display = Position__Input__To__Tile_Display(Position_Input);

        // Like Position__Input__To__Tile_World, this uses the player-anchored Vector2 overload.
        // The x value goes through Loop with the world width and y does not.
        Position_Tile_World = Position__Tile_Display__To__Tile_World(Position_Tile_Display);
    }


    /// <summary>
    /// Reverse of Position__Display__To__World. That method scales first and then adds a chain of
    /// offsets; this one subtracts the same offsets in the same order and then divides by the same
    /// orthographic size. For points that take the plain branch, the arithmetic of one undoes the
    /// other, up to float rounding.
    /// </summary>
    public void Position__World__To__Display
    (
        ref Vector2 Position_Display,
        Vector2 Position_World
    )
    {
        // Set is handed Position_World here. Every later step subtracts from or divides
        // Position_Display, so the final value is Position_World minus all the offsets, divided by
        // the orthographic size.
        Set(ref Position_Display, Position_World);

        // Seam case. It applies only when the world window's bottom-left column is negative and
        // the point's x is greater than world width minus display width. Both conditions must
        // hold. A negative window with a point near x 0, or a far-edge point with a non-negative
        // window, takes the plain branch below.
        if
        (
            mag.graphic.tile.world.bottom_Left.x < 0 &&
            Position_World.x > mag.tile.world_Size.width - mag.tile.display_Size.width
        )
        {
            // The origin is moved right by one whole world width, and its y is kept. A point on
            // the far side of the seam is then measured from a nearby origin instead of one a full
            // world away. Example: world width 100, display width 20, bottom_Left (-5, 8); a point
            // with x 90 passes 90 > 80 and is measured from (95, 8) rather than (-5, 8).
            var temp = new Vector2
            (
                mag.graphic.tile.world.bottom_Left.x + mag.tile.world_Size.width,
                mag.graphic.tile.world.bottom_Left.y
            );

            // The shifted origin goes through MyExtension.TPS exactly as the unshifted one does in
            // the other branch. Both branches therefore subtract a value of the same kind.
            Position_Display -= MyExtension.TPS(temp);
        }
        else
        {
            // Plain branch: the point is measured from the world window's bottom-left as it is.
            // This is the same term that Position__Display__To__World always adds back.
            Position_Display -= MyExtension.TPS(mag.graphic.tile.world.bottom_Left);
        }

        // Removes the display window's own bottom-left offset. Position__Display__To__World adds
        // this identical term, so the pair cancels on a round trip.
        Position_Display -= MyExtension.TPS(mag.graphic.tile.display.bottom_Left);

        // Subtracts MyExtension.Half of the display window's span, where the span is top_Right
        // minus bottom_Left after TPS on each corner. Position__Display__To__World adds the
        // identical expression, so editing one side without the other breaks the round trip.
        Position_Display -= MyExtension.Half
        (
            MyExtension.TPS(mag.graphic.tile.display.top_Right) -
            MyExtension.TPS(mag.graphic.tile.display.bottom_Left)
        );

        // Player root x and y are subtracted here and added back in the inverse method. Moving the
        // player root shifts every display result by the opposite amount.
        Position_Display -= new Vector2
        (
            MyExtension.PosX(mag.player.root),
            MyExtension.PosY(mag.player.root)
        );

        // The camera object offset is the last term removed before scaling. The input conversions
        // add this same offset.
        Position_Display -= MyExtension.PosXY(mag.camera.position_Obj);

        // Divides by the default camera's orthographicSize, picked from mag.camera.cameras by
        // mag.camera._id._default; the inverse multiplies by the same entry. Example: an offset of
        // (12, -6) with size 6 becomes (2, -1). A size of 0 gives infinite or NaN components,
        // because the float division does not throw.
        Set(ref Position_Display, Position_Display / mag.camera.cameras[mag.camera._id._default].orthographicSize);
    }

    /// <summary>
    /// Builds a world position from a display position by undoing Position__World__To__Display step
    /// for step. There is no seam branch here: world.bottom_Left is always added unshifted. A value
    /// produced by the forward method's shifted branch therefore comes back measured from the
    /// unshifted origin.
    /// </summary>
    public void Position__Display__To__World
    (
        ref Vector2 Position_World,
        Vector2 Position_Display
    )
    {
        // Set is handed Position_Display, and the lines below only scale and add to
        // Position_World.
        Set(ref Position_World, Position_Display);

        // Scaling happens before any offset is added. If this line moved below the additions, the
        // offsets would be multiplied by the orthographic size as well. Example: display (2, -1)
        // with size 6 becomes (12, -6) before any offset.
        Set(ref Position_World, Position_World * mag.camera.cameras[mag.camera._id._default].orthographicSize);

        // Always the unshifted world bottom-left, whatever the point's x is. This is the term the
        // forward method replaces with a shifted copy in its seam case.
        Position_World += MyExtension.TPS(mag.graphic.tile.world.bottom_Left);

        // Adds back the display window's bottom-left that the forward method removed.
        Position_World += MyExtension.TPS(mag.graphic.tile.display.bottom_Left);

        // Adds back the same MyExtension.Half span term the forward method subtracts, built from
        // the same two TPS corners.
        Position_World += MyExtension.Half
        (
            MyExtension.TPS(mag.graphic.tile.display.top_Right) -
            MyExtension.TPS(mag.graphic.tile.display.bottom_Left)
        );

        // The player root offset returns here. The result therefore follows the player root: the
        // same display point maps to a world point that moves with the root.
        Position_World += new Vector2
        (
            MyExtension.PosX(mag.player.root),
            MyExtension.PosY(mag.player.root)
        );

        // Camera object offset, added last. The result is neither wrapped nor snapped; pass it to
        // Position__World__To__Tile_World to get a grid cell.
        Position_World += MyExtension.PosXY(mag.camera.position_Obj);
    }

    /// <summary>
    /// Turns a world position into a world tile cell with the same floor/ceil-minus-one rule as
    /// Position__Input__To__Tile_Display, then passes x through Loop with the world width. If
    /// pixel_Size were 16: (40, 40) gives x floor(2.5) = 2 and y ceil(2.5) - 1 = 2, and (-8, 32)
    /// gives x -1 before Loop and y 1.
    /// </summary>
    public Vector2 Position__World__To__Tile_World(Vector2 Position_World)
    {
        // Floor keeps a cell's left edge inside it. x 32 with size 16 is column 2, while x 31.9 is
        // column 1.
        int world_X = Mathf.FloorToInt(
            (Position_World.x / _Tile.pixel_Size));
        // A y of exactly 0 yields row -1, and any y in (0, pixel_Size] yields row 0. This is the
        // opposite edge convention from x.
        int world_Y = Mathf.CeilToInt(
            (Position_World.y / _Tile.pixel_Size)) - 1; // 위에서 1 만큼 제외됨..

        // Only x goes through Loop, with the world width. y keeps whatever row the division gives,
        // including negative rows and rows past the world height.
        Loop(ref world_X, mag.tile.world_Size.width);


        // Both values are whole numbers held in a Vector2, so casting them back to int is exact
        // within float precision.
        return new Vector2(world_X, world_Y);
    }

    /// <summary>
    /// Places a display cell relative to the player's tile: the display grid's origin is the player
    /// tile minus half the display size. Example: player tile (50, 30), display 20 by 12, display
    /// cell (3, 5) give origin (40, 24) and sum (43, 29). The int overload below anchors instead on
    /// graphic.tile.world.bottom_Left and subtracts one from y.
    /// </summary>
    public Vector2 Position__Tile_Display__To__Tile_World(Vector2 Tile_Display)
    {
        // If the sizes are ints, the halves are integer divisions, so an odd width of 21 still
        // subtracts 10.
        Vector2 temp_pos = new Vector2(
            mag.player.phy.position.tile.x - mag.tile.display_Size.width / 2,
            mag.player.phy.position.tile.y - mag.tile.display_Size.height / 2);

        // The sum is taken in floats, so any fraction in the display cell or the player tile is
        // carried into it.
        var temp_pos_2 = temp_pos + Tile_Display;

        // The (int) cast truncates toward zero, so x -1.5 becomes -1 rather than -2, unlike the
        // floor used in Position__World__To__Tile_World. Only x is truncated.
        var t_pos_X = (int)temp_pos_2.x;
        // x goes through Loop with the world width before returning. y gets no Loop step.
        Loop(ref t_pos_X, mag.tile.world_Size.width);

        // y is returned straight from the float sum, fractions included, so a caller that needs a
        // row index must round it itself.
        return new Vector2(t_pos_X, temp_pos_2.y);

    }

    /// <summary>
    /// Integer version anchored on the world window's bottom-left corner instead of the player's
    /// tile. For y it is the exact inverse of Position__Tile_World__To__Tile_Display: this method
    /// subtracts one where that one adds one. Example: bottom_Left (10, 20) and display (3, 4) give
    /// world (13, 23), and the inverse gives back (3, 4) before its Loop step.
    /// </summary>
    public void Position__Tile_Display__To__Tile_World(
        ref int World_X, ref int World_Y, int Display_X, int Display_Y)
    {
        // (int) truncates the float corner toward zero, so a corner x of -2.5 contributes -2, not
        // -3. This matters because the seam check in Position__World__To__Display shows this
        // corner can be negative.
        Set(ref World_X, Display_X + (int)mag.graphic.tile.world.bottom_Left.x);
        // The -1 here pairs with the +1 in Position__Tile_World__To__Tile_Display. Change both
        // together, or rows shift by one on a round trip.
        Set(ref World_Y, Display_Y + (int)mag.graphic.tile.world.bottom_Left.y - 1);

        // Only World_X goes through Loop, with the world width. World_Y is left exactly as
        // computed.
        Loop(ref World_X, mag.tile.world_Size.width);
    }

    /// <summary>
    /// Reverse of the int overload above. It subtracts the truncated world corner and adds one back
    /// to y, writing both results through ref.
    /// </summary>
    public void Position__Tile_World__To__Tile_Display(
        ref int Display_X, ref int Display_Y, int World_X, int World_Y)
    {
        // Uses the same truncating cast on the corner as the forward method. Both directions
        // therefore use the same integer origin, even for a fractional corner.
        Set(ref Display_X, World_X - (int)mag.graphic.tile.world.bottom_Left.x);
        // Adds back the one that Position__Tile_Display__To__Tile_World subtracts from y.
        Set(ref Display_Y, World_Y - (int)mag.graphic.tile.world.bottom_Left.y + 1);

        // Display_X goes through Loop with the display width here, while the forward overload uses
        // the world width. Display_Y gets no Loop step.
        Loop(/* int, 0~ */ref Display_X, mag.tile.display_Size.width);
    }
    #endregion


    #region F_Converter_2.
    /// <summary>
    /// Translates a tile sprite id into the matching object-kind id. One if/else-if chain covers
    /// items (factory balls and squares, basketball, soccer, gacha balls, bicycles, motorcycles,
    /// cars), with most groups gated by a mag.tile_Sprite predicate. A separate chain covers
    /// animals. Kind_Id is written only through Set on an exact match, so for an unknown id the
    /// caller's value stays as the fallback; being ref, it must be assigned before the call.
    /// </summary>
    public void Tile_Id__To__Kind_Id(int Tile_Id, ref int Kind_Id)
    {
        // The group test runs before any colour comparison. An id that Term_Ball accepts but that
        // matches no colour below sets nothing, and because this is an else-if chain it is then
        // not tested against basketball, soccer or any later item group.
        if (mag.tile_Sprite._factory.Term_Ball(Tile_Id))
        {
            // Each colour maps to the same-named member under _Objects.id._object.ball.
            // Kind_Id__To__Tile_Id holds the reverse pairs, so a new colour needs an entry in both
            // methods. Branch order matters only if two listed ids share a value, in which case
            // the earlier branch wins.
            if (Tile_Id == _Tile.id.factory.ball.red)
            {
                Set(ref Kind_Id, _Objects.id._object.ball.red);
            }
            else if (Tile_Id == _Tile.id.factory.ball.orange_A)
            {
                Set(ref Kind_Id, _Objects.id._object.ball.orange_A);
            }
            else if (Tile_Id == _Tile.id.factory.ball.orange_B)
            {
                Set(ref Kind_Id, _Objects.id._object.ball.orange_B);
            }
            else if (Tile_Id == _Tile.id.factory.ball.yellow)
            {
                Set(ref Kind_Id, _Objects.id._object.ball.yellow);
            }
            else if (Tile_Id == _Tile.id.factory.ball.green_A)
            {
                Set(ref Kind_Id, _Objects.id._object.ball.green_A);
            }
            else if (Tile_Id == _Tile.id.factory.ball.green_B)
            {
                Set(ref Kind_Id, _Objects.id._object.ball.green_B);
            }
            else if (Tile_Id == _Tile.id.factory.ball.blue)
            {
                Set(ref Kind_Id, _Objects.id._object.ball.blue);
            }
            else if (Tile_Id == _Tile.id.factory.ball.purple)
            {
                Set(ref Kind_Id, _Objects.id._object.ball.purple);
            }
            else if (Tile_Id == _Tile.id.factory.ball.pink)
            {
                Set(ref Kind_Id, _Objects.id._object.ball.pink);
            }
            else if (Tile_Id == _Tile.id.factory.ball.brown_B)
            {
                Set(ref Kind_Id, _Objects.id._object.ball.brown_B);
            }
            else if (Tile_Id == _Tile.id.factory.ball.black)
            {
                Set(ref Kind_Id, _Objects.id._object.ball.black);
            }
            else if (Tile_Id == _Tile.id.factory.ball.white)
            {
                // White is the last factory ball colour checked. Factory balls and factory squares
                // use the same twelve colour names, in the same order.
                Set(ref Kind_Id, _Objects.id._object.ball.white);
            }
        }
        else if (Tile_Id == _Tile.id.shop.toy.basketball)
        {
            // Reached only after Term_Ball has rejected the id. Basketball and soccer each have a
            // single id and are compared directly, with no group predicate in front of them.
            Set(ref Kind_Id, _Objects.id._object.basketball);
        }
        else if (Tile_Id == _Tile.id.shop.toy.soccer)
        {
            // Soccer likewise maps one tile id to one kind id. An id that fails this test goes on
            // to the gacha group.
            Set(ref Kind_Id, _Objects.id._object.soccer);
        }

        else if (mag.tile_Sprite._shop_Toy.Term_Gacha_Ball(Tile_Id))
        {
            // Gacha balls come from the shop toy ids and map into _Objects.id._object.gacha_Ball.
            // Their colour set differs from the factory balls': it adds greenblue, blue_A, blue_B
            // and grey, and has no plain blue or white.
            if (Tile_Id == _Tile.id.shop.toy.gacha.ball.red)
            {
                Set(ref Kind_Id, _Objects.id._object.gacha_Ball.red);
            }
            else if (Tile_Id == _Tile.id.shop.toy.gacha.ball.orange_A)
            {
                Set(ref Kind_Id, _Objects.id._object.gacha_Ball.orange_A);
            }
            else if (Tile_Id == _Tile.id.shop.toy.gacha.ball.orange_B)
            {
                Set(ref Kind_Id, _Objects.id._object.gacha_Ball.orange_B);
            }
            else if (Tile_Id == _Tile.id.shop.toy.gacha.ball.yellow)
            {
                Set(ref Kind_Id, _Objects.id._object.gacha_Ball.yellow);
            }
            else if (Tile_Id == _Tile.id.shop.toy.gacha.ball.green_A)
            {
                Set(ref Kind_Id, _Objects.id._object.gacha_Ball.green_A);
            }
            else if (Tile_Id == _Tile.id.shop.toy.gacha.ball.green_B)
            {
                Set(ref Kind_Id, _Objects.id._object.gacha_Ball.green_B);
            }
            else if (Tile_Id == _Tile.id.shop.toy.gacha.ball.greenblue)
            {
                Set(ref Kind_Id, _Objects.id._object.gacha_Ball.greenblue);
            }
            else if (Tile_Id == _Tile.id.shop.toy.gacha.ball.blue_A)
            {
                Set(ref Kind_Id, _Objects.id._object.gacha_Ball.blue_A);
            }
            else if (Tile_Id == _Tile.id.shop.toy.gacha.ball.blue_B)
            {
                Set(ref Kind_Id, _Objects.id._object.gacha_Ball.blue_B);
            }
            else if (Tile_Id == _Tile.id.shop.toy.gacha.ball.purple)
            {
                Set(ref Kind_Id, _Objects.id._object.gacha_Ball.purple);
            }
            else if (Tile_Id == _Tile.id.shop.toy.gacha.ball.pink)
            {
                Set(ref Kind_Id, _Objects.id._object.gacha_Ball.pink);
            }
            else if (Tile_Id == _Tile.id.shop.toy.gacha.ball.brown_B)
            {
                Set(ref Kind_Id, _Objects.id._object.gacha_Ball.brown_B);
            }
            else if (Tile_Id == _Tile.id.shop.toy.gacha.ball.grey)
            {
                Set(ref Kind_Id, _Objects.id._object.gacha_Ball.grey);
            }
            else if (Tile_Id == _Tile.id.shop.toy.gacha.ball.black)
            {
                // Black closes the gacha list. A Term_Gacha_Ball id that matches none of these
                // sets nothing and skips the square, bicycle, motorcycle and car tests.
                Set(ref Kind_Id, _Objects.id._object.gacha_Ball.black);
            }
        }

        else if (mag.tile_Sprite._factory.Term_Square(Tile_Id))
        {
            // Squares are tested only after balls, basketball, soccer and gacha balls have been
            // ruled out. Each square colour maps to the same-named member under
            // _Objects.id._object.square.
            if (Tile_Id == _Tile.id.factory.square.red)
            {
                Set(ref Kind_Id, _Objects.id._object.square.red);
            }
            else if (Tile_Id == _Tile.id.factory.square.orange_A)
            {
                Set(ref Kind_Id, _Objects.id._object.square.orange_A);
            }
            else if (Tile_Id == _Tile.id.factory.square.orange_B)
            {
                Set(ref Kind_Id, _Objects.id._object.square.orange_B);
            }
            else if (Tile_Id == _Tile.id.factory.square.yellow)
            {
                Set(ref Kind_Id, _Objects.id._object.square.yellow);
            }
            else if (Tile_Id == _Tile.id.factory.square.green_A)
            {
                Set(ref Kind_Id, _Objects.id._object.square.green_A);
            }
            else if (Tile_Id == _Tile.id.factory.square.green_B)
            {
                Set(ref Kind_Id, _Objects.id._object.square.green_B);
            }
            else if (Tile_Id == _Tile.id.factory.square.blue)
            {
                Set(ref Kind_Id, _Objects.id._object.square.blue);
            }
            else if (Tile_Id == _Tile.id.factory.square.purple)
            {
                Set(ref Kind_Id, _Objects.id._object.square.purple);
            }
            else if (Tile_Id == _Tile.id.factory.square.pink)
            {
                Set(ref Kind_Id, _Objects.id._object.square.pink);
            }
            else if (Tile_Id == _Tile.id.factory.square.brown_B)
            {
                Set(ref Kind_Id, _Objects.id._object.square.brown_B);
            }
            else if (Tile_Id == _Tile.id.factory.square.black)
            {
                Set(ref Kind_Id, _Objects.id._object.square.black);
            }
            else if (Tile_Id == _Tile.id.factory.square.white)
            {
                Set(ref Kind_Id, _Objects.id._object.square.white);
            }
        }

        else if (mag.tile_Sprite._vehicle.Term_Bicycle(Tile_Id))
        {
            // Bicycle colours form their own set. golden, green_Light and blue_Light appear in no
            // other item group in this method.
            if (Tile_Id == _Tile.id.vehicle.bicycle.red)
            {
                Set(ref Kind_Id, _Objects.id._object.bicycle.red);
            }
            else if (Tile_Id == _Tile.id.vehicle.bicycle.orange_B)
            {
                Set(ref Kind_Id, _Objects.id._object.bicycle.orange_B);
            }
            else if (Tile_Id == _Tile.id.vehicle.bicycle.blue_B)
            {
                Set(ref Kind_Id, _Objects.id._object.bicycle.blue_B);
            }
            else if (Tile_Id == _Tile.id.vehicle.bicycle.yellow)
            {
                Set(ref Kind_Id, _Objects.id._object.bicycle.yellow);
            }
            else if (Tile_Id == _Tile.id.vehicle.bicycle.green_Light)
            {
                Set(ref Kind_Id, _Objects.id._object.bicycle.green_Light);
            }
            else if (Tile_Id == _Tile.id.vehicle.bicycle.blue_Light)
            {
                Set(ref Kind_Id, _Objects.id._object.bicycle.blue_Light);
            }
            else if (Tile_Id == _Tile.id.vehicle.bicycle.purple_B)
            {
                Set(ref Kind_Id, _Objects.id._object.bicycle.purple_B);
            }
            else if (Tile_Id == _Tile.id.vehicle.bicycle.pink_A)
            {
                Set(ref Kind_Id, _Objects.id._object.bicycle.pink_A);
            }
            else if (Tile_Id == _Tile.id.vehicle.bicycle.white)
            {
                Set(ref Kind_Id, _Objects.id._object.bicycle.white);
            }
            else if (Tile_Id == _Tile.id.vehicle.bicycle.golden)
            {
                Set(ref Kind_Id, _Objects.id._object.bicycle.golden);
            }
            else if (Tile_Id == _Tile.id.vehicle.bicycle.black)
            {
                Set(ref Kind_Id, _Objects.id._object.bicycle.black);
            }
        }

        else if (mag.tile_Sprite._vehicle.Term_Motorcycle(Tile_Id))
        {
            // Motorcycles share several colour names with bicycles (red, yellow, blue_B, purple_B,
            // pink_A, white, black), but every id is its own member under
            // _Tile.id.vehicle.motorcycle and _Objects.id._object.motorcycle.
            if (Tile_Id == _Tile.id.vehicle.motorcycle.red)
            {
                Set(ref Kind_Id, _Objects.id._object.motorcycle.red);
            }
            else if (Tile_Id == _Tile.id.vehicle.motorcycle.orange_A)
            {
                Set(ref Kind_Id, _Objects.id._object.motorcycle.orange_A);
            }
            else if (Tile_Id == _Tile.id.vehicle.motorcycle.yellow)
            {
                Set(ref Kind_Id, _Objects.id._object.motorcycle.yellow);
            }
            else if (Tile_Id == _Tile.id.vehicle.motorcycle.green_B)
            {
                Set(ref Kind_Id, _Objects.id._object.motorcycle.green_B);
            }
            else if (Tile_Id == _Tile.id.vehicle.motorcycle.blue_B)
            {
                Set(ref Kind_Id, _Objects.id._object.motorcycle.blue_B);
            }
            else if (Tile_Id == _Tile.id.vehicle.motorcycle.purple_B)
            {
                Set(ref Kind_Id, _Objects.id._object.motorcycle.purple_B);
            }
            else if (Tile_Id == _Tile.id.vehicle.motorcycle.pink_A)
            {
                Set(ref Kind_Id, _Objects.id._object.motorcycle.pink_A);
            }
            else if (Tile_Id == _Tile.id.vehicle.motorcycle.white)
            {
                Set(ref Kind_Id, _Objects.id._object.motorcycle.white);
            }
            else if (Tile_Id == _Tile.id.vehicle.motorcycle.black)
            {
                Set(ref Kind_Id, _Objects.id._object.motorcycle.black);
            }
        }

        else if (mag.tile_Sprite._vehicle.Term_Car(Tile_Id))
        {
            // Cars are the last item group in this chain and have four colours. A Term_Car id
            // outside these four leaves Kind_Id as it was before the call.
            if (Tile_Id == _Tile.id.vehicle.car.red)
            {
                Set(ref Kind_Id, _Objects.id._object.car.red);
            }
            else if (Tile_Id == _Tile.id.vehicle.car.blue_B)
            {
                Set(ref Kind_Id, _Objects.id._object.car.blue_B);
            }
            else if (Tile_Id == _Tile.id.vehicle.car.green_B)
            {
                Set(ref Kind_Id, _Objects.id._object.car.green_B);
            }
            else if (Tile_Id == _Tile.id.vehicle.car.pink_A)
            {
                Set(ref Kind_Id, _Objects.id._object.car.pink_A);
            }
        }

        // This if starts a new chain rather than continuing the else-if above, so animal ids are
        // tested even after an item branch has written Kind_Id. An id matched in both chains ends
        // with the animal kind, because it is set last. Unlike most item groups, hen, chickren,
        // duck and duckling are compared directly, with no group predicate.
        if (Tile_Id == _Tile.id.nature.animal.hen.white)
        {
            // Animal kinds live under _Objects.id.animal, not under _Objects.id._object as the
            // items do.
            Set(ref Kind_Id, _Objects.id.animal.hen.white);
        }
        else if (Tile_Id == _Tile.id.nature.animal.hen.brown)
        {
            Set(ref Kind_Id, _Objects.id.animal.hen.brown);
        }
        else if (Tile_Id == _Tile.id.nature.animal.chickren)
        {
            Set(ref Kind_Id, _Objects.id.animal.chickren);
        }
        else if (Tile_Id == _Tile.id.nature.animal.duck.white)
        {
            Set(ref Kind_Id, _Objects.id.animal.duck.white);
        }
        else if (Tile_Id == _Tile.id.nature.animal.duck.mallard)
        {
            // mallard is a second duck id alongside white, and duckling is a separate id from both
            // ducks.
            Set(ref Kind_Id, _Objects.id.animal.duck.mallard);
        }
        else if (Tile_Id == _Tile.id.nature.animal.duckling)
        {
            Set(ref Kind_Id, _Objects.id.animal.duckling);
        }
        else if (mag.tile_Sprite._nature_Animal.Term__Horse(Tile_Id))
        {
            // Each horse tile id maps to the kind with the identical member name. Matching is by
            // exact id value, so the names on the two sides must stay in step when entries are
            // added.
            if (Tile_Id == _Tile.id.nature.animal.horse.brown_A_2__Brown_A_5__Brown_A_1__Brown_A_2__Brown_A_2__Brown_A_2)
            {
                Set(ref Kind_Id, _Objects.id.animal.horse.brown_A_2__Brown_A_5__Brown_A_1__Brown_A_2__Brown_A_2__Brown_A_2);
            }
            else if (Tile_Id == _Tile.id.nature.animal.horse.brown_B_2__Brown_A_5__Brown_B_1__Brown_B_2__Brown_B_2__Brown_B_2)
            {
                Set(ref Kind_Id, _Objects.id.animal.horse.brown_B_2__Brown_A_5__Brown_B_1__Brown_B_2__Brown_B_2__Brown_B_2);
            }
            else if (Tile_Id == _Tile.id.nature.animal.horse.brown_B_3__Brown_A_5__Brown_B_1__Brown_B_3__Brown_B_3__Brown_B_3)
            {
                Set(ref Kind_Id, _Objects.id.animal.horse.brown_B_3__Brown_A_5__Brown_B_1__Brown_B_3__Brown_B_3__Brown_B_3);
            }
            else if (Tile_Id == _Tile.id.nature.animal.horse.orange_A_3__Brown_A_5__Orange_A_1__Orange_A_3__Orange_A_3__Orange_A_3)
            {
                Set(ref Kind_Id, _Objects.id.animal.horse.orange_A_3__Brown_A_5__Orange_A_1__Orange_A_3__Orange_A_3__Orange_A_3);
            }
            else if (Tile_Id == _Tile.id.nature.animal.horse.grey_70__Grey_95__Grey_40__Grey_70__Grey_70__Grey_70)
            {
                Set(ref Kind_Id, _Objects.id.animal.horse.grey_70__Grey_95__Grey_40__Grey_70__Grey_70__Grey_70);
            }
            else if (Tile_Id == _Tile.id.nature.animal.horse.brown_A_2__Brown_A_5__White__Brown_A_2__Brown_A_3__Brown_A_3)
            {
                Set(ref Kind_Id, _Objects.id.animal.horse.brown_A_2__Brown_A_5__White__Brown_A_2__Brown_A_3__Brown_A_3);
            }
            else if (Tile_Id == _Tile.id.nature.animal.horse.brown_A_2__Brown_A_5__White__Brown_A_2__White__White)
            {
                Set(ref Kind_Id, _Objects.id.animal.horse.brown_A_2__Brown_A_5__White__Brown_A_2__White__White);
            }
            else if (Tile_Id == _Tile.id.nature.animal.horse.brown_B_2__Brown_A_5__White__Brown_B_2__Brown_B_1__Brown_B_2)
            {
                Set(ref Kind_Id, _Objects.id.animal.horse.brown_B_2__Brown_A_5__White__Brown_B_2__Brown_B_1__Brown_B_2);
            }
            else if (Tile_Id == _Tile.id.nature.animal.horse.brown_B_2__Brown_A_5__White__Brown_B_2__White__White)
            {
                Set(ref Kind_Id, _Objects.id.animal.horse.brown_B_2__Brown_A_5__White__Brown_B_2__White__White);
            }
            else if (Tile_Id == _Tile.id.nature.animal.horse.brown_B_3__Brown_A_5__Brown_B_1__Brown_B_3__Brown_B_1__Grey_30)
            {
                Set(ref Kind_Id, _Objects.id.animal.horse.brown_B_3__Brown_A_5__Brown_B_1__Brown_B_3__Brown_B_1__Grey_30);
            }
            else if (Tile_Id == _Tile.id.nature.animal.horse.brown_B_3__Orange_A_3__Skin__Brown_B_3__Brown_B_1__Brown_A_3)
            {
                Set(ref Kind_Id, _Objects.id.animal.horse.brown_B_3__Orange_A_3__Skin__Brown_B_3__Brown_B_1__Brown_A_3);
            }
            else if (Tile_Id == _Tile.id.nature.animal.horse.orange_A_3__Brown_A_5__White__Orange_A_3__White__White)
            {
                Set(ref Kind_Id, _Objects.id.animal.horse.orange_A_3__Brown_A_5__White__Orange_A_3__White__White);
            }
            else if (Tile_Id == _Tile.id.nature.animal.horse.orange_A_3__Yellow_1__Orange_A_2__Orange_A_3__Orange_A_3__Brown_A_3)
            {
                Set(ref Kind_Id, _Objects.id.animal.horse.orange_A_3__Yellow_1__Orange_A_2__Orange_A_3__Orange_A_3__Brown_A_3);
            }
            else if (Tile_Id == _Tile.id.nature.animal.horse.grey_70__Grey_95__White__Grey_70__White__White)
            {
                Set(ref Kind_Id, _Objects.id.animal.horse.grey_70__Grey_95__White__Grey_70__White__White);
            }
            else if (Tile_Id == _Tile.id.nature.animal.horse.brown_A_2__Brown_A_5__White__White__White__White)
            {
                Set(ref Kind_Id, _Objects.id.animal.horse.brown_A_2__Brown_A_5__White__White__White__White);
            }
            else if (Tile_Id == _Tile.id.nature.animal.horse.brown_B_2__Brown_A_5__White__White__White__White)
            {
                Set(ref Kind_Id, _Objects.id.animal.horse.brown_B_2__Brown_A_5__White__White__White__White);
            }
            else if (Tile_Id == _Tile.id.nature.animal.horse.brown_B_3__Brown_A_5__White__White__White__White)
            {
                Set(ref Kind_Id, _Objects.id.animal.horse.brown_B_3__Brown_A_5__White__White__White__White);
            }
            else if (Tile_Id == _Tile.id.nature.animal.horse.orange_A_3__Brown_A_5__White__White__White__White)
            {
                Set(ref Kind_Id, _Objects.id.animal.horse.orange_A_3__Brown_A_5__White__White__White__White);
            }
            else if (Tile_Id == _Tile.id.nature.animal.horse.grey_70__Grey_95__White__White__White__White)
            {
                Set(ref Kind_Id, _Objects.id.animal.horse.grey_70__Grey_95__White__White__White__White);
            }
            else if (Tile_Id == _Tile.id.nature.animal.horse.white__White__White__White__White__White)
            {
                // The last horse entry. A Term__Horse id that is not listed above sets nothing
                // and, because of the else-if chain, skips the sparrow, fish, turtle and crab
                // tests.
                Set(ref Kind_Id, _Objects.id.animal.horse.white__White__White__White__White__White);
            }
        }
        else if (mag.tile_Sprite._nature_Animal.Term__Sparrow(Tile_Id))
        {
            // Sparrow colours include greenblue and grey. A sparrow id that matches none of them
            // leaves Kind_Id unchanged and, being in an else-if chain, skips the fish, turtle and
            // crab tests.
            if (Tile_Id == _Tile.id.nature.animal.sparrow.brown)
            {
                Set(ref Kind_Id, _Objects.id.animal.sparrow.brown);
            }
            else if (Tile_Id == _Tile.id.nature.animal.sparrow.red)
            {
                Set(ref Kind_Id, _Objects.id.animal.sparrow.red);
            }
            else if (Tile_Id == _Tile.id.nature.animal.sparrow.orange_A)
            {
                Set(ref Kind_Id, _Objects.id.animal.sparrow.orange_A);
            }
            else if (Tile_Id == _Tile.id.nature.animal.sparrow.orange_B)
            {
                Set(ref Kind_Id, _Objects.id.animal.sparrow.orange_B);
            }
            else if (Tile_Id == _Tile.id.nature.animal.sparrow.green)
            {
                Set(ref Kind_Id, _Objects.id.animal.sparrow.green);
            }
            else if (Tile_Id == _Tile.id.nature.animal.sparrow.greenblue)
            {
                Set(ref Kind_Id, _Objects.id.animal.sparrow.greenblue);
            }
            else if (Tile_Id == _Tile.id.nature.animal.sparrow.blue)
            {
                Set(ref Kind_Id, _Objects.id.animal.sparrow.blue);
            }
            else if (Tile_Id == _Tile.id.nature.animal.sparrow.purple)
            {
                Set(ref Kind_Id, _Objects.id.animal.sparrow.purple);
            }
            else if (Tile_Id == _Tile.id.nature.animal.sparrow.pink)
            {
                Set(ref Kind_Id, _Objects.id.animal.sparrow.pink);
            }
            else if (Tile_Id == _Tile.id.nature.animal.sparrow.grey)
            {
                Set(ref Kind_Id, _Objects.id.animal.sparrow.grey);
            }
            else if (Tile_Id == _Tile.id.nature.animal.sparrow.black)
            {
                Set(ref Kind_Id, _Objects.id.animal.sparrow.black);
            }
        }
        else if (mag.tile_Sprite._nature_Animal.Term__Fish(Tile_Id))
        {
            // Fish pass two predicate levels: Term__Fish, then Term__Fish__Small or
            // Term__Fish__Middle. An id accepted by Term__Fish but by neither size test sets
            // nothing.
            if (mag.tile_Sprite._nature_Animal.Term__Fish__Small(Tile_Id))
            {
                if (Tile_Id == _Tile.id.nature.animal.fish.small.red)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.small.red);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.small.orange)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.small.orange);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.small.yellow)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.small.yellow);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.small.green_A)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.small.green_A);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.small.green_B)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.small.green_B);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.small.greenblue)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.small.greenblue);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.small.blue_A)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.small.blue_A);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.small.blue_B)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.small.blue_B);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.small.purple)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.small.purple);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.small.pink)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.small.pink);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.small.brown_B)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.small.brown_B);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.small.white)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.small.white);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.small.grey)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.small.grey);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.small.black)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.small.black);
                }
            }
            else if (mag.tile_Sprite._nature_Animal.Term__Fish__Middle(Tile_Id))
            {
                // Middle fish use the same fourteen colour names as small fish; only the size
                // member in the path differs.
                if (Tile_Id == _Tile.id.nature.animal.fish.middle.red)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.middle.red);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.middle.orange)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.middle.orange);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.middle.yellow)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.middle.yellow);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.middle.green_A)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.middle.green_A);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.middle.green_B)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.middle.green_B);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.middle.greenblue)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.middle.greenblue);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.middle.blue_A)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.middle.blue_A);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.middle.blue_B)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.middle.blue_B);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.middle.purple)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.middle.purple);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.middle.pink)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.middle.pink);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.middle.brown_B)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.middle.brown_B);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.middle.white)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.middle.white);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.middle.grey)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.middle.grey);
                }
                else if (Tile_Id == _Tile.id.nature.animal.fish.middle.black)
                {
                    Set(ref Kind_Id, _Objects.id.animal.fish.middle.black);
                }
            }
        }
        else if (mag.tile_Sprite._nature_Animal.Term__Turtle(Tile_Id))
        {
            // Turtle ids are grouped by a first member (green_A, brown_A, skin, grey) with a
            // second-level name under it. Each one maps to the identical path under
            // _Objects.id.animal.turtle.
            if (Tile_Id == _Tile.id.nature.animal.turtle.green_A.brown_B__Brown_B)
            {
                Set(ref Kind_Id, _Objects.id.animal.turtle.green_A.brown_B__Brown_B);
            }
            else if (Tile_Id == _Tile.id.nature.animal.turtle.green_A.brown_A__Brown_A)
            {
                Set(ref Kind_Id, _Objects.id.animal.turtle.green_A.brown_A__Brown_A);
            }
            else if (Tile_Id == _Tile.id.nature.animal.turtle.green_A.green_B__Brown_B)
            {
                Set(ref Kind_Id, _Objects.id.animal.turtle.green_A.green_B__Brown_B);
            }
            else if (Tile_Id == _Tile.id.nature.animal.turtle.brown_A.brown_B__Brown_B)
            {
                Set(ref Kind_Id, _Objects.id.animal.turtle.brown_A.brown_B__Brown_B);
            }
            else if (Tile_Id == _Tile.id.nature.animal.turtle.brown_A.brown_A__Brown_A)
            {
                Set(ref Kind_Id, _Objects.id.animal.turtle.brown_A.brown_A__Brown_A);
            }
            else if (Tile_Id == _Tile.id.nature.animal.turtle.brown_A.green_B__Brown_B)
            {
                Set(ref Kind_Id, _Objects.id.animal.turtle.brown_A.green_B__Brown_B);
            }
            else if (Tile_Id == _Tile.id.nature.animal.turtle.skin.green_B__Brown_B)
            {
                Set(ref Kind_Id, _Objects.id.animal.turtle.skin.green_B__Brown_B);
            }
            else if (Tile_Id == _Tile.id.nature.animal.turtle.skin.red__Brown_B)
            {
                Set(ref Kind_Id, _Objects.id.animal.turtle.skin.red__Brown_B);
            }
            else if (Tile_Id == _Tile.id.nature.animal.turtle.skin.orange__Brown_B)
            {
                Set(ref Kind_Id, _Objects.id.animal.turtle.skin.orange__Brown_B);
            }
            else if (Tile_Id == _Tile.id.nature.animal.turtle.skin.yellow__Brown_B)
            {
                Set(ref Kind_Id, _Objects.id.animal.turtle.skin.yellow__Brown_B);
            }
            else if (Tile_Id == _Tile.id.nature.animal.turtle.skin.blue__Brown_B)
            {
                Set(ref Kind_Id, _Objects.id.animal.turtle.skin.blue__Brown_B);
            }
            else if (Tile_Id == _Tile.id.nature.animal.turtle.skin.purple__Brown_B)
            {
                Set(ref Kind_Id, _Objects.id.animal.turtle.skin.purple__Brown_B);
            }
            else if (Tile_Id == _Tile.id.nature.animal.turtle.skin.pink__Brown_B)
            {
                Set(ref Kind_Id, _Objects.id.animal.turtle.skin.pink__Brown_B);
            }
            else if (Tile_Id == _Tile.id.nature.animal.turtle.grey.grey__Grey)
            {
                Set(ref Kind_Id, _Objects.id.animal.turtle.grey.grey__Grey);
            }
        }
        else if (mag.tile_Sprite._nature_Animal.Term__Crab(Tile_Id))
        {
            // Crabs are the last animal group. Their list starts with orange_A before red, and
            // since each branch compares one exact id, reordering the branches changes nothing
            // unless two ids share a value.
            if (Tile_Id == _Tile.id.nature.animal.crab.orange_A)
            {
                Set(ref Kind_Id, _Objects.id.animal.crab.orange_A);
            }
            else if (Tile_Id == _Tile.id.nature.animal.crab.red)
            {
                Set(ref Kind_Id, _Objects.id.animal.crab.red);
            }
            else if (Tile_Id == _Tile.id.nature.animal.crab.orange_B)
            {
                Set(ref Kind_Id, _Objects.id.animal.crab.orange_B);
            }
            else if (Tile_Id == _Tile.id.nature.animal.crab.yellow)
            {
                Set(ref Kind_Id, _Objects.id.animal.crab.yellow);
            }
            else if (Tile_Id == _Tile.id.nature.animal.crab.green_A)
            {
                Set(ref Kind_Id, _Objects.id.animal.crab.green_A);
            }
            else if (Tile_Id == _Tile.id.nature.animal.crab.green_B)
            {
                Set(ref Kind_Id, _Objects.id.animal.crab.green_B);
            }
            else if (Tile_Id == _Tile.id.nature.animal.crab.greenblue)
            {
                Set(ref Kind_Id, _Objects.id.animal.crab.greenblue);
            }
            else if (Tile_Id == _Tile.id.nature.animal.crab.blue)
            {
                Set(ref Kind_Id, _Objects.id.animal.crab.blue);
            }
            else if (Tile_Id == _Tile.id.nature.animal.crab.purple)
            {
                Set(ref Kind_Id, _Objects.id.animal.crab.purple);
            }
            else if (Tile_Id == _Tile.id.nature.animal.crab.pink)
            {
                Set(ref Kind_Id, _Objects.id.animal.crab.pink);
            }
            else if (Tile_Id == _Tile.id.nature.animal.crab.brown_A)
            {
                Set(ref Kind_Id, _Objects.id.animal.crab.brown_A);
            }
            else if (Tile_Id == _Tile.id.nature.animal.crab.brown_B)
            {
                Set(ref Kind_Id, _Objects.id.animal.crab.brown_B);
            }
            else if (Tile_Id == _Tile.id.nature.animal.crab.black)
            {
                Set(ref Kind_Id, _Objects.id.animal.crab.black);
            }
            else if (Tile_Id == _Tile.id.nature.animal.crab.white)
            {
                // Last branch of the method. If no branch of either chain matched, Kind_Id still
                // holds the value the caller passed in.
                Set(ref Kind_Id, _Objects.id.animal.crab.white);
            }
        }
    }

    /// <summary>
    /// Reverse of Tile_Id__To__Kind_Id, with the same pairs read in the other direction. The group
    /// predicates come from mag.objects.term instead of mag.tile_Sprite, and both chains are gated:
    /// items need term.Object to accept the id, and animals need term.Animal. Tile_Id is written
    /// only through Set on a match, so the caller's value remains for unknown kinds.
    /// </summary>
    public void Kind_Id__To__Tile_Id(int Kind_Id, ref int Tile_Id)
    {
        // A kind that Object rejects skips every item comparison, including basketball and soccer,
        // which the forward method checks with no outer gate.
        if (mag.objects.term.Object(Kind_Id))
        {
            // Ball__Ball selects the factory ball kinds. Any other object kind falls through to
            // the next else-if.
            if (mag.objects.term.Ball__Ball(Kind_Id))
            {
                // Each ball kind maps to the same-named member under _Tile.id.factory.ball. The
                // same twelve colours appear in the forward method.
                if (Kind_Id == _Objects.id._object.ball.red)
                {
                    Set(ref Tile_Id, _Tile.id.factory.ball.red);
                }
                else if (Kind_Id == _Objects.id._object.ball.orange_A)
                {
                    Set(ref Tile_Id, _Tile.id.factory.ball.orange_A);
                }
                else if (Kind_Id == _Objects.id._object.ball.orange_B)
                {
                    Set(ref Tile_Id, _Tile.id.factory.ball.orange_B);
                }
                else if (Kind_Id == _Objects.id._object.ball.yellow)
                {
                    Set(ref Tile_Id, _Tile.id.factory.ball.yellow);
                }
                else if (Kind_Id == _Objects.id._object.ball.green_A)
                {
                    Set(ref Tile_Id, _Tile.id.factory.ball.green_A);
                }
                else if (Kind_Id == _Objects.id._object.ball.green_B)
                {
                    Set(ref Tile_Id, _Tile.id.factory.ball.green_B);
                }
                else if (Kind_Id == _Objects.id._object.ball.blue)
                {
                    Set(ref Tile_Id, _Tile.id.factory.ball.blue);
                }
                else if (Kind_Id == _Objects.id._object.ball.purple)
                {
                    Set(ref Tile_Id, _Tile.id.factory.ball.purple);
                }
                else if (Kind_Id == _Objects.id._object.ball.pink)
                {
                    Set(ref Tile_Id, _Tile.id.factory.ball.pink);
                }
                else if (Kind_Id == _Objects.id._object.ball.brown_B)
                {
                    Set(ref Tile_Id, _Tile.id.factory.ball.brown_B);
                }
                else if (Kind_Id == _Objects.id._object.ball.black)
                {
                    Set(ref Tile_Id, _Tile.id.factory.ball.black);
                }
                else if (Kind_Id == _Objects.id._object.ball.white)
                {
                    Set(ref Tile_Id, _Tile.id.factory.ball.white);
                }
            }
            else if (Kind_Id == _Objects.id._object.basketball)
            {
                // Reached when Ball__Ball rejects the kind. Basketball and soccer are matched
                // directly, but only inside the Object gate.
                Set(ref Tile_Id, _Tile.id.shop.toy.basketball);
            }
            else if (Kind_Id == _Objects.id._object.soccer)
            {
                Set(ref Tile_Id, _Tile.id.shop.toy.soccer);
            }

            else if (mag.objects.term.Gacha_Ball(Kind_Id))
            {
                // Gacha ball kinds map back to _Tile.id.shop.toy.gacha.ball, with the same
                // fourteen colours the forward method lists.
                if (Kind_Id == _Objects.id._object.gacha_Ball.red)
                {
                    Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.red);
                }
                else if (Kind_Id == _Objects.id._object.gacha_Ball.orange_A)
                {
                    Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.orange_A);
                }
                else if (Kind_Id == _Objects.id._object.gacha_Ball.orange_B)
                {
                    Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.orange_B);
                }
                else if (Kind_Id == _Objects.id._object.gacha_Ball.yellow)
                {
                    Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.yellow);
                }
                else if (Kind_Id == _Objects.id._object.gacha_Ball.green_A)
                {
                    Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.green_A);
                }
                else if (Kind_Id == _Objects.id._object.gacha_Ball.green_B)
                {
                    Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.green_B);
                }
                else if (Kind_Id == _Objects.id._object.gacha_Ball.greenblue)
                {
                    Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.greenblue);
                }
                else if (Kind_Id == _Objects.id._object.gacha_Ball.blue_A)
                {
                    Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.blue_A);
                }
                else if (Kind_Id == _Objects.id._object.gacha_Ball.blue_B)
                {
                    Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.blue_B);
                }
                else if (Kind_Id == _Objects.id._object.gacha_Ball.purple)
                {
                    Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.purple);
                }
                else if (Kind_Id == _Objects.id._object.gacha_Ball.pink)
                {
                    Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.pink);
                }
                else if (Kind_Id == _Objects.id._object.gacha_Ball.brown_B)
                {
                    Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.brown_B);
                }
                else if (Kind_Id == _Objects.id._object.gacha_Ball.grey)
                {
                    Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.grey);
                }
                else if (Kind_Id == _Objects.id._object.gacha_Ball.black)
                {
                    Set(ref Tile_Id, _Tile.id.shop.toy.gacha.ball.black);
                }
            }

            else if (mag.objects.term.Square(Kind_Id))
            {
                // Square kinds map back to _Tile.id.factory.square. Squares are checked only after
                // balls, basketball, soccer and gacha balls have been ruled out.
                if (Kind_Id == _Objects.id._object.square.red)
                {
                    Set(ref Tile_Id, _Tile.id.factory.square.red);
                }
                else if (Kind_Id == _Objects.id._object.square.orange_A)
                {
                    Set(ref Tile_Id, _Tile.id.factory.square.orange_A);
                }
                else if (Kind_Id == _Objects.id._object.square.orange_B)
                {
                    Set(ref Tile_Id, _Tile.id.factory.square.orange_B);
                }
                else if (Kind_Id == _Objects.id._object.square.yellow)
                {
                    Set(ref Tile_Id, _Tile.id.factory.square.yellow);
                }
                else if (Kind_Id == _Objects.id._object.square.green_A)
                {
                    Set(ref Tile_Id, _Tile.id.factory.square.green_A);
                }
                else if (Kind_Id == _Objects.id._object.square.green_B)
                {
                    Set(ref Tile_Id, _Tile.id.factory.square.green_B);
                }
                else if (Kind_Id == _Objects.id._object.square.blue)
                {
                    Set(ref Tile_Id, _Tile.id.factory.square.blue);
                }
                else if (Kind_Id == _Objects.id._object.square.purple)
                {
                    Set(ref Tile_Id, _Tile.id.factory.square.purple);
                }
                else if (Kind_Id == _Objects.id._object.square.pink)
                {
                    Set(ref Tile_Id, _Tile.id.factory.square.pink);
                }
                else if (Kind_Id == _Objects.id._object.square.brown_B)
                {
                    Set(ref Tile_Id, _Tile.id.factory.square.brown_B);
                }
                else if (Kind_Id == _Objects.id._object.square.black)
                {
                    Set(ref Tile_Id, _Tile.id.factory.square.black);
                }
                else if (Kind_Id == _Objects.id._object.square.white)
                {
                    Set(ref Tile_Id, _Tile.id.factory.square.white);
                }
            }

            else if (mag.objects.term.Bicycle(Kind_Id))
            {
                // Bicycle kinds map back to _Tile.id.vehicle.bicycle, including the golden and
                // _Light colours that only bicycles use.
                if (Kind_Id == _Objects.id._object.bicycle.red)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.bicycle.red);
                }
                else if (Kind_Id == _Objects.id._object.bicycle.orange_B)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.bicycle.orange_B);
                }
                else if (Kind_Id == _Objects.id._object.bicycle.blue_B)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.bicycle.blue_B);
                }
                else if (Kind_Id == _Objects.id._object.bicycle.yellow)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.bicycle.yellow);
                }
                else if (Kind_Id == _Objects.id._object.bicycle.green_Light)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.bicycle.green_Light);
                }
                else if (Kind_Id == _Objects.id._object.bicycle.blue_Light)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.bicycle.blue_Light);
                }
                else if (Kind_Id == _Objects.id._object.bicycle.purple_B)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.bicycle.purple_B);
                }
                else if (Kind_Id == _Objects.id._object.bicycle.pink_A)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.bicycle.pink_A);
                }
                else if (Kind_Id == _Objects.id._object.bicycle.white)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.bicycle.white);
                }
                else if (Kind_Id == _Objects.id._object.bicycle.golden)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.bicycle.golden);
                }
                else if (Kind_Id == _Objects.id._object.bicycle.black)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.bicycle.black);
                }
            }

            else if (mag.objects.term.Motorcycle(Kind_Id))
            {
                // Motorcycle kinds map back to _Tile.id.vehicle.motorcycle. A Motorcycle kind with
                // none of these nine colours sets nothing.
                if (Kind_Id == _Objects.id._object.motorcycle.red)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.motorcycle.red);
                }
                else if (Kind_Id == _Objects.id._object.motorcycle.orange_A)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.motorcycle.orange_A);
                }
                else if (Kind_Id == _Objects.id._object.motorcycle.yellow)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.motorcycle.yellow);
                }
                else if (Kind_Id == _Objects.id._object.motorcycle.green_B)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.motorcycle.green_B);
                }
                else if (Kind_Id == _Objects.id._object.motorcycle.blue_B)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.motorcycle.blue_B);
                }
                else if (Kind_Id == _Objects.id._object.motorcycle.purple_B)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.motorcycle.purple_B);
                }
                else if (Kind_Id == _Objects.id._object.motorcycle.pink_A)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.motorcycle.pink_A);
                }
                else if (Kind_Id == _Objects.id._object.motorcycle.white)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.motorcycle.white);
                }
                else if (Kind_Id == _Objects.id._object.motorcycle.black)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.motorcycle.black);
                }
            }

            else if (mag.objects.term.Car(Kind_Id))
            {
                // Four car colours, matching the forward method's car list entry for entry. This
                // is the last item group inside the Object gate.
                if (Kind_Id == _Objects.id._object.car.red)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.car.red);
                }
                else if (Kind_Id == _Objects.id._object.car.blue_B)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.car.blue_B);
                }
                else if (Kind_Id == _Objects.id._object.car.green_B)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.car.green_B);
                }
                else if (Kind_Id == _Objects.id._object.car.pink_A)
                {
                    Set(ref Tile_Id, _Tile.id.vehicle.car.pink_A);
                }
            }
        }

        // A separate if, not else-if, so animal kinds are checked even if an item branch above
        // already set Tile_Id. The whole animal block first requires term.Animal to accept the
        // kind. In the forward method, by contrast, the hen and duck tests stand with no gate.
        if (mag.objects.term.Animal(Kind_Id))
        {
            // Hen, chickren, duck and duckling kinds are compared directly inside the Animal gate.
            // The horse, sparrow, fish, turtle and crab groups each need their own term predicate
            // as well.
            if (Kind_Id == _Objects.id.animal.hen.white)
            {
                Set(ref Tile_Id, _Tile.id.nature.animal.hen.white);
            }
            else if (Kind_Id == _Objects.id.animal.hen.brown)
            {
                Set(ref Tile_Id, _Tile.id.nature.animal.hen.brown);
            }
            else if (Kind_Id == _Objects.id.animal.chickren)
            {
                Set(ref Tile_Id, _Tile.id.nature.animal.chickren);
            }
            else if (Kind_Id == _Objects.id.animal.duck.white)
            {
                Set(ref Tile_Id, _Tile.id.nature.animal.duck.white);
            }
            else if (Kind_Id == _Objects.id.animal.duck.mallard)
            {
                Set(ref Tile_Id, _Tile.id.nature.animal.duck.mallard);
            }
            else if (Kind_Id == _Objects.id.animal.duckling)
            {
                Set(ref Tile_Id, _Tile.id.nature.animal.duckling);
            }
            else if (mag.objects.term.Horse(Kind_Id))
            {
                // Each horse kind maps to the tile id with the identical member name under
                // _Tile.id.nature.animal.horse. A Horse kind not listed here sets nothing.
                if (Kind_Id == _Objects.id.animal.horse.brown_A_2__Brown_A_5__Brown_A_1__Brown_A_2__Brown_A_2__Brown_A_2)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.horse.brown_A_2__Brown_A_5__Brown_A_1__Brown_A_2__Brown_A_2__Brown_A_2);
                }
                else if (Kind_Id == _Objects.id.animal.horse.brown_B_2__Brown_A_5__Brown_B_1__Brown_B_2__Brown_B_2__Brown_B_2)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.horse.brown_B_2__Brown_A_5__Brown_B_1__Brown_B_2__Brown_B_2__Brown_B_2);
                }
                else if (Kind_Id == _Objects.id.animal.horse.brown_B_3__Brown_A_5__Brown_B_1__Brown_B_3__Brown_B_3__Brown_B_3)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.horse.brown_B_3__Brown_A_5__Brown_B_1__Brown_B_3__Brown_B_3__Brown_B_3);
                }
                else if (Kind_Id == _Objects.id.animal.horse.orange_A_3__Brown_A_5__Orange_A_1__Orange_A_3__Orange_A_3__Orange_A_3)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.horse.orange_A_3__Brown_A_5__Orange_A_1__Orange_A_3__Orange_A_3__Orange_A_3);
                }
                else if (Kind_Id == _Objects.id.animal.horse.grey_70__Grey_95__Grey_40__Grey_70__Grey_70__Grey_70)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.horse.grey_70__Grey_95__Grey_40__Grey_70__Grey_70__Grey_70);
                }
                else if (Kind_Id == _Objects.id.animal.horse.brown_A_2__Brown_A_5__White__Brown_A_2__Brown_A_3__Brown_A_3)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.horse.brown_A_2__Brown_A_5__White__Brown_A_2__Brown_A_3__Brown_A_3);
                }
                else if (Kind_Id == _Objects.id.animal.horse.brown_A_2__Brown_A_5__White__Brown_A_2__White__White)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.horse.brown_A_2__Brown_A_5__White__Brown_A_2__White__White);
                }
                else if (Kind_Id == _Objects.id.animal.horse.brown_B_2__Brown_A_5__White__Brown_B_2__Brown_B_1__Brown_B_2)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.horse.brown_B_2__Brown_A_5__White__Brown_B_2__Brown_B_1__Brown_B_2);
                }
                else if (Kind_Id == _Objects.id.animal.horse.brown_B_2__Brown_A_5__White__Brown_B_2__White__White)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.horse.brown_B_2__Brown_A_5__White__Brown_B_2__White__White);
                }
                else if (Kind_Id == _Objects.id.animal.horse.brown_B_3__Brown_A_5__Brown_B_1__Brown_B_3__Brown_B_1__Grey_30)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.horse.brown_B_3__Brown_A_5__Brown_B_1__Brown_B_3__Brown_B_1__Grey_30);
                }
                else if (Kind_Id == _Objects.id.animal.horse.brown_B_3__Orange_A_3__Skin__Brown_B_3__Brown_B_1__Brown_A_3)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.horse.brown_B_3__Orange_A_3__Skin__Brown_B_3__Brown_B_1__Brown_A_3);
                }
                else if (Kind_Id == _Objects.id.animal.horse.orange_A_3__Brown_A_5__White__Orange_A_3__White__White)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.horse.orange_A_3__Brown_A_5__White__Orange_A_3__White__White);
                }
                else if (Kind_Id == _Objects.id.animal.horse.orange_A_3__Yellow_1__Orange_A_2__Orange_A_3__Orange_A_3__Brown_A_3)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.horse.orange_A_3__Yellow_1__Orange_A_2__Orange_A_3__Orange_A_3__Brown_A_3);
                }
                else if (Kind_Id == _Objects.id.animal.horse.grey_70__Grey_95__White__Grey_70__White__White)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.horse.grey_70__Grey_95__White__Grey_70__White__White);
                }
                else if (Kind_Id == _Objects.id.animal.horse.brown_A_2__Brown_A_5__White__White__White__White)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.horse.brown_A_2__Brown_A_5__White__White__White__White);
                }
                else if (Kind_Id == _Objects.id.animal.horse.brown_B_2__Brown_A_5__White__White__White__White)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.horse.brown_B_2__Brown_A_5__White__White__White__White);
                }
                else if (Kind_Id == _Objects.id.animal.horse.brown_B_3__Brown_A_5__White__White__White__White)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.horse.brown_B_3__Brown_A_5__White__White__White__White);
                }
                else if (Kind_Id == _Objects.id.animal.horse.orange_A_3__Brown_A_5__White__White__White__White)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.horse.orange_A_3__Brown_A_5__White__White__White__White);
                }
                else if (Kind_Id == _Objects.id.animal.horse.grey_70__Grey_95__White__White__White__White)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.horse.grey_70__Grey_95__White__White__White__White);
                }
                else if (Kind_Id == _Objects.id.animal.horse.white__White__White__White__White__White)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.horse.white__White__White__White__White__White);
                }
            }
            else if (mag.objects.term.Sparrow(Kind_Id))
            {
                // Sparrow kinds map back to _Tile.id.nature.animal.sparrow, with the same colour
                // list as the forward method.
                if (Kind_Id == _Objects.id.animal.sparrow.brown)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.brown);
                }
                else if (Kind_Id == _Objects.id.animal.sparrow.red)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.red);
                }
                else if (Kind_Id == _Objects.id.animal.sparrow.orange_A)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.orange_A);
                }
                else if (Kind_Id == _Objects.id.animal.sparrow.orange_B)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.orange_B);
                }
                else if (Kind_Id == _Objects.id.animal.sparrow.green)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.green);
                }
                else if (Kind_Id == _Objects.id.animal.sparrow.greenblue)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.greenblue);
                }
                else if (Kind_Id == _Objects.id.animal.sparrow.blue)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.blue);
                }
                else if (Kind_Id == _Objects.id.animal.sparrow.purple)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.purple);
                }
                else if (Kind_Id == _Objects.id.animal.sparrow.pink)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.pink);
                }
                else if (Kind_Id == _Objects.id.animal.sparrow.grey)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.grey);
                }
                else if (Kind_Id == _Objects.id.animal.sparrow.black)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.sparrow.black);
                }
            }
            else if (mag.objects.term.Fish(Kind_Id))
            {
                // Fish need Fish, then Fish__Small or Fish__Middle, mirroring the two-level
                // tile_Sprite test. A Fish kind accepted by neither size test sets nothing.
                if (mag.objects.term.Fish__Small(Kind_Id))
                {
                    if (Kind_Id == _Objects.id.animal.fish.small.red)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.red);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.small.orange)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.orange);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.small.yellow)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.yellow);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.small.green_A)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.green_A);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.small.green_B)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.green_B);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.small.greenblue)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.greenblue);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.small.blue_A)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.blue_A);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.small.blue_B)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.blue_B);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.small.purple)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.purple);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.small.pink)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.pink);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.small.brown_B)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.brown_B);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.small.white)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.white);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.small.grey)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.grey);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.small.black)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.small.black);
                    }
                }
                else if (mag.objects.term.Fish__Middle(Kind_Id))
                {
                    // Middle fish use the same colour names as small fish and map back to
                    // _Tile.id.nature.animal.fish.middle.
                    if (Kind_Id == _Objects.id.animal.fish.middle.red)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.red);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.middle.orange)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.orange);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.middle.yellow)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.yellow);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.middle.green_A)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.green_A);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.middle.green_B)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.green_B);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.middle.greenblue)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.greenblue);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.middle.blue_A)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.blue_A);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.middle.blue_B)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.blue_B);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.middle.purple)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.purple);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.middle.pink)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.pink);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.middle.brown_B)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.brown_B);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.middle.white)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.white);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.middle.grey)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.grey);
                    }
                    else if (Kind_Id == _Objects.id.animal.fish.middle.black)
                    {
                        Set(ref Tile_Id, _Tile.id.nature.animal.fish.middle.black);
                    }
                }
            }
            else if (mag.objects.term.Turtle(Kind_Id))
            {
                // Turtle kinds keep their two-level path (green_A, brown_A, skin, grey, then a
                // second name) unchanged when mapped back to _Tile.id.nature.animal.turtle.
                if (Kind_Id == _Objects.id.animal.turtle.green_A.brown_B__Brown_B)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.turtle.green_A.brown_B__Brown_B);
                }
                else if (Kind_Id == _Objects.id.animal.turtle.green_A.brown_A__Brown_A)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.turtle.green_A.brown_A__Brown_A);
                }
                else if (Kind_Id == _Objects.id.animal.turtle.green_A.green_B__Brown_B)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.turtle.green_A.green_B__Brown_B);
                }
                else if (Kind_Id == _Objects.id.animal.turtle.brown_A.brown_B__Brown_B)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.turtle.brown_A.brown_B__Brown_B);
                }
                else if (Kind_Id == _Objects.id.animal.turtle.brown_A.brown_A__Brown_A)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.turtle.brown_A.brown_A__Brown_A);
                }
                else if (Kind_Id == _Objects.id.animal.turtle.brown_A.green_B__Brown_B)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.turtle.brown_A.green_B__Brown_B);
                }
                else if (Kind_Id == _Objects.id.animal.turtle.skin.green_B__Brown_B)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.turtle.skin.green_B__Brown_B);
                }
                else if (Kind_Id == _Objects.id.animal.turtle.skin.red__Brown_B)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.turtle.skin.red__Brown_B);
                }
                else if (Kind_Id == _Objects.id.animal.turtle.skin.orange__Brown_B)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.turtle.skin.orange__Brown_B);
                }
                else if (Kind_Id == _Objects.id.animal.turtle.skin.yellow__Brown_B)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.turtle.skin.yellow__Brown_B);
                }
                else if (Kind_Id == _Objects.id.animal.turtle.skin.blue__Brown_B)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.turtle.skin.blue__Brown_B);
                }
                else if (Kind_Id == _Objects.id.animal.turtle.skin.purple__Brown_B)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.turtle.skin.purple__Brown_B);
                }
                else if (Kind_Id == _Objects.id.animal.turtle.skin.pink__Brown_B)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.turtle.skin.pink__Brown_B);
                }
                else if (Kind_Id == _Objects.id.animal.turtle.grey.grey__Grey)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.turtle.grey.grey__Grey);
                }
            }
            else if (mag.objects.term.Crab(Kind_Id))
            {
                // Crab is the last group in the method. A Crab kind matching none of these
                // branches leaves Tile_Id as the caller set it.
                if (Kind_Id == _Objects.id.animal.crab.orange_A)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.crab.orange_A);
                }
                else if (Kind_Id == _Objects.id.animal.crab.red)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.crab.red);
                }
                else if (Kind_Id == _Objects.id.animal.crab.orange_B)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.crab.orange_B);
                }
                else if (Kind_Id == _Objects.id.animal.crab.yellow)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.crab.yellow);
                }
                else if (Kind_Id == _Objects.id.animal.crab.green_A)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.crab.green_A);
                }
                else if (Kind_Id == _Objects.id.animal.crab.green_B)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.crab.green_B);
                }
                else if (Kind_Id == _Objects.id.animal.crab.greenblue)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.crab.greenblue);
                }
                else if (Kind_Id == _Objects.id.animal.crab.blue)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.crab.blue);
                }
                else if (Kind_Id == _Objects.id.animal.crab.purple)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.crab.purple);
                }
                else if (Kind_Id == _Objects.id.animal.crab.pink)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.crab.pink);
                }
                else if (Kind_Id == _Objects.id.animal.crab.brown_A)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.crab.brown_A);
                }
                else if (Kind_Id == _Objects.id.animal.crab.brown_B)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.crab.brown_B);
                }
                else if (Kind_Id == _Objects.id.animal.crab.black)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.crab.black);
                }
                else if (Kind_Id == _Objects.id.animal.crab.white)
                {
                    Set(ref Tile_Id, _Tile.id.nature.animal.crab.white);
                }
            }
        }
    }
    #endregion
}
