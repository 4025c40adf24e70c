/*
 * Places and sizes three background layers around the visible tiles: clouds once the display
 * reaches the world height, earth crust when a computed row is at or below zero, and soil up to
 * the horizon. Init sets sprite depths, widths slightly wider than the display, and zero inside
 * heights. Refresh shows or hides each root and sets its inside sprites' height to the number of
 * rows that layer covers. Refresh reuses end, count and max from one layer to the next, so its
 * section order matters.
 */
using UnityEngine;
using Photon;


public class Tile__Standard : MyBehaviour
{
    public Manager mag;
    public Tile__Manager tile;


    public GameObject cloud_Root;

    public GameObject cloud_Surface_Front_Obj;
    public UISprite cloud_Surface_Front_Sprite;
    public UISprite cloud_Surface_Back_Sprite;

    public UISprite cloud_Inside_Front_Sprite;
    public UISprite cloud_Inside_Back_Sprite;



    public GameObject earth_Crust_Root;

    public UISprite earth_Crust_Surface_Front_Sprite;
    public UISprite earth_Crust_Surface_Back_Sprite;

    public UISprite earth_Crust_Inside_Front_Sprite;
    public UISprite earth_Crust_Inside_Back_Sprite;



    public GameObject soil_Root;

    public UISprite soil_Surface_Front_Sprite;
    public UISprite soil_Surface_Back_Sprite;

    public UISprite soil_Inside_Front_Sprite;
    public UISprite soil_Inside_Back_Sprite;


	public void Init()
	{
        // Cloud(Surface)
        Sprite_Depth(ref cloud_Surface_Front_Sprite, _Sprite.depth.cloud.front.surface);
        Sprite_Depth(ref cloud_Surface_Back_Sprite, _Sprite.depth.cloud.back.surface);

        // Cloud(Inside)
        Sprite_Depth(ref cloud_Inside_Front_Sprite, _Sprite.depth.cloud.front.inside);
        Sprite_Depth(ref cloud_Inside_Back_Sprite, _Sprite.depth.cloud.back.inside);

		// Shared width for every cloud and crust sprite: the display width plus 4, passed through
		// TPS.
		var w = (tile.display_Size.width + 4).TPS();
        cloud_Surface_Front_Sprite.width = w;
        cloud_Surface_Back_Sprite.width = w;

        cloud_Inside_Front_Sprite.width = w;
		cloud_Inside_Back_Sprite.width = w;

        // Inside sprites start at height 0; Refresh gives them their real height.
        cloud_Inside_Front_Sprite.height = 0;
        cloud_Inside_Back_Sprite.height = 0;

        // Earth crust
        True(this.earth_Crust_Root);

        PosSetX(this.earth_Crust_Root, 0);

		Sprite_Depth(ref earth_Crust_Surface_Front_Sprite, _Sprite.depth.earth_Crust.front.surface);
		Sprite_Depth(ref earth_Crust_Surface_Back_Sprite, _Sprite.depth.earth_Crust.back.surface);

		Sprite_Depth(ref earth_Crust_Inside_Front_Sprite, _Sprite.depth.earth_Crust.front.inside);
		Sprite_Depth(ref earth_Crust_Inside_Back_Sprite, _Sprite.depth.earth_Crust.back.inside);

		earth_Crust_Surface_Front_Sprite.width = w;
		earth_Crust_Surface_Back_Sprite.width = w;

		earth_Crust_Inside_Front_Sprite.width = w;
		earth_Crust_Inside_Back_Sprite.width = w;

		earth_Crust_Inside_Front_Sprite.height = 0;
		earth_Crust_Inside_Back_Sprite.height = 0;

        // The crust and soil roots are switched on only for this setup and stay hidden until
        // Refresh shows them.
        False(this.earth_Crust_Root);

		// Soil
		True(this.soil_Root);

		PosSetX(this.soil_Root, 0);

		Sprite_Depth(ref this.soil_Surface_Front_Sprite, _Sprite.depth.soil.front.surface);
		Sprite_Depth(ref this.soil_Surface_Back_Sprite, _Sprite.depth.soil.back.surface);

		Sprite_Depth(ref this.soil_Inside_Front_Sprite, _Sprite.depth.soil.front.inside);
		Sprite_Depth(ref this.soil_Inside_Back_Sprite, _Sprite.depth.soil.back.inside);

		// Standard
		var s = (tile.display_Size.width + 4).TPS() + 1;

		this.soil_Surface_Front_Sprite.width = s;
		this.soil_Surface_Back_Sprite.width = s;

		this.soil_Inside_Front_Sprite.width = s;
		this.soil_Inside_Back_Sprite.width = s;

		this.soil_Inside_Front_Sprite.height = 0;
		this.soil_Inside_Back_Sprite.height = 0;

		False(this.soil_Root);
	}

	public void Refresh()
    {
		// Cloud(Inside)
		int count = 0;

		// Top
		int end = (int)(mag.graphic.tile.display.top_Right.y +
		                mag.graphic.tile.world.bottom_Left.y);

		// Loop
		mag.graphic.Tile_Loop(ref count, ref end,
		                      (int)mag.graphic.tile.display.bottom_Left.x,
		                      (int)mag.graphic.tile.display.top_Right.y,
		                      (int)mag.graphic.tile.world.bottom_Left.x,
		                      (int)mag.graphic.tile.world.bottom_Left.y);

		// Pos
		int offset = 0;
		int max = 0;

		// Clouds appear once end reaches the world height, and offset counts the rows above it.
		// Example: end 105 and height 100 give offset 5, so the root sits 5 rows below the display
		// top with inside sprites 5 rows tall.
		if (end >= mag.tile.world_Size.height)
        {
            True(mag.tile.standard.cloud_Root);

			// Adjust
			int x = (int)mag.player.phy.position.tile.x % 2;
			int y = (int)mag.player.phy.position.tile.y % 2;

			// Offset
			offset = end - mag.tile.world_Size.height;

			Set(ref max, (int)(mag.graphic.tile.display.top_Right.y -
			                    mag.graphic.tile.display.bottom_Left.y));

			if (offset > max)
				offset = max + y;

            PosSet(mag.tile.standard.cloud_Root,
				   x * -(1.TPS()),
				   (mag.graphic.tile.display.top_Right.y - offset).TPS());

			mag.tile.standard.cloud_Inside_Front_Sprite.height = offset.TPS();
			mag.tile.standard.cloud_Inside_Back_Sprite.height = offset.TPS();
		}
		else
		{
            False(mag.tile.standard.cloud_Root);
		}


		// Earth Crust
		// Top
		end = (int)(mag.graphic.tile.display.bottom_Left.y +
		            mag.graphic.tile.world.bottom_Left.y);

		// count is reset here, so when the crust is hidden the soil test and soil height below use
		// 0.
		count = 0;
		Set(ref max, (int)(mag.graphic.tile.display.top_Right.y -
		                   mag.graphic.tile.display.bottom_Left.y + 1));

		// Example: end -3 gives count 3, placing the crust root 3 rows above the display bottom
		// with inside sprites 3 rows tall. max, the display height plus one, is the bound passed
		// to Check_Limit_Bigger.
		if (end <= 0)
		{
			True(mag.tile.standard.earth_Crust_Root);

			Set(ref count, -end);
			Check_Limit_Bigger(ref count, max);

			var y = (int)(mag.graphic.tile.display.bottom_Left.y + count);

			PosSetY(mag.tile.standard.earth_Crust_Root,
			        y.TPS());

			mag.tile.standard.earth_Crust_Inside_Front_Sprite.height = count.TPS();
			mag.tile.standard.earth_Crust_Inside_Back_Sprite.height = count.TPS();
		}
		else
		{
            False(mag.tile.standard.earth_Crust_Root);
		}


		// Soil
		if (end <= mag.tile.world_Size.horizon &&
		    count <= (int)(mag.graphic.tile.display.top_Right.y - mag.graphic.tile.display.bottom_Left.y))
		{
            True(mag.tile.standard.soil_Root);

			// offset counts rows from end up to the horizon, and subtracting count leaves only the
			// rows above the crust. Example: horizon 10, end -3 and count 3 give offset 13 before
			// Check_Limit_Bigger, and a soil inside height of 10.
			offset = mag.tile.world_Size.horizon - end;
			Check_Limit_Bigger(ref offset, max);

			var plus = 0;
			if (mag.tile.standard.earth_Crust_Root.active)
				plus = count;

			var y = (int)(mag.graphic.tile.display.bottom_Left.y + offset);

			PosSetY(mag.tile.standard.soil_Root, y.TPS());

			var height = (offset - count).TPS();
			mag.tile.standard.soil_Inside_Front_Sprite.height = height;
			mag.tile.standard.soil_Inside_Back_Sprite.height = height;
		}
		else
		{
            False(mag.tile.standard.soil_Root);
		}
    }
}
