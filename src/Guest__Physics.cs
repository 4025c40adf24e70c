using UnityEngine;

/// <summary>
/// Moves a guest between the positions the network sends, as Player__Physics moves the player:
/// the speed added this frame is checked against the tiles, then committed. Tile interacts,
/// state changes and auto-save stay with the guest's own player, which sends them.
/// </summary>
public class Guest__Physics : MyBehaviour
{
    public Manager mag;
    public Guest__Main guest;

    // Main
    public void Init(Vector2 Position, int Direction) // Init
    {
        mag.physics._New(ref guest.phy, mag.character.collider.standard.pivot, mag.character.collider.standard.size.width, mag.character.collider.standard.size.height, 0);

        Set(ref guest.phy.position.world, Position);
        Set(ref guest.phy.position.world_Prev, Position);
        guest.Direction(Direction);

        // One climb contact record per timing slot, indexed by the timing value.
        guest._physics.climb.contact = new Guest__Main._Physics.Climb.Contact[mag.physics._timeing.number];
        for (int i = 0; i < guest._physics.climb.contact.Length; i++) { guest._physics.climb.contact[i] = new Guest__Main._Physics.Climb.Contact(); }
    }

    public void _Update() // Update
    {
        // Hidden movement and the tourist train carry the guest without physics.
        if (mag.character.state.term.special.Hide__Move(guest.state) || mag.character.state.term.special.Tourist_Train(guest.state))
        {
            return;
        }

        Prev__Clear();
        mag.physics.Margin_Tiles_Get(ref guest.phy, mag.physics._timeing.prev, guest.phy.position.world_Prev);
        mag.physics.Speed_Limit(ref guest.phy);

        Slope();

        if (!guest.phy.slope.movement)
        {
            mag.physics.Clear_Check(ref guest.phy);
            mag.physics.Position_Check(ref guest.phy);
            mag.physics.Margin_Tiles_Get(ref guest.phy, mag.physics._timeing.check, guest.phy.position.world_Check);

            mag.physics.Border_Left(ref guest.phy);
            mag.physics.Border_Right(ref guest.phy);
            mag.physics.Border_Top(ref guest.phy);
            mag.physics.Border_Bottom_Plane(ref guest.phy);
            mag.physics.Border_Bottom_Slope(ref guest.phy);
        }

        mag.physics.Position_New(ref guest.phy);
        mag.physics.Margin_Tiles_Get(ref guest.phy, mag.physics._timeing._new, guest.phy.position.world_New);
        mag.physics.Liquid(ref guest.phy, mag.physics._timeing._new);
        Contact__Climb(mag.physics._timeing._new);

        End();

        mag.physics.Covered__Check(ref guest.phy);
    }

    private void Prev__Clear()
    {

        for (int i = 0; i < mag.physics._timeing.number; i++)
        {
            False(ref guest._physics.climb.contact[i].top);
            False(ref guest._physics.climb.contact[i].bottom);
        }

        Active(ref guest.phy.contact.bottom_Prev, guest.phy.contact.bottom);
        mag.physics.Clear_Prev(ref guest.phy);
    }

    private void Slope()
    {
        if (Term__Slope())
        {
            mag.physics.Slope(ref guest.phy, !mag.character.state.term.standard.Broom_Fly(guest.state));
        }
    }
    /// <summary>
    /// The same moving ground and vehicle states that Player__Physics aligns to slopes.
    /// </summary>
    private bool Term__Slope()
    {
        var term = mag.character.state.term;
        if (
            term.standard.Run(guest.state) || term.standard.Dash(guest.state) || term.standard.Brake(guest.state) || term.standard.Slide(guest.state) || term.standard.Broom_Fly(guest.state) ||
            term.standard.action.Hand_In_Hand__Back__Idle(guest.state) || term.standard.action.Hand_In_Hand__Run(guest.state) ||
            term.special.Horse__Trot(guest.state) || term.special.Horse__Gallop(guest.state) ||
            term.special.Bicycle__Normal(guest.state) || term.special.Bicycle__Lean(guest.state) || term.special.Bicycle__Brake(guest.state) ||
            term.special.Motorcycle__Brake(guest.state) || term.special.Motorcycle__Operate(guest.state) ||
            term.special.Car__Brake(guest.state) || term.special.Car__Operate(guest.state)
        ) { return true; }
        return false;
    }

    /// <summary>
    /// A climbable tile at the upper row under the guest's middle is a top contact, one at the
    /// lower row a bottom contact; the margin is the top edge of that row.
    /// </summary>
    private void Contact__Climb(int Timeing)
    {
        Contact__Climb_(ref guest._physics.climb.contact[Timeing].top, Timeing, mag.physics.tile.middle.bottom.upper);
        Contact__Climb_(ref guest._physics.climb.contact[Timeing].bottom, Timeing, mag.physics.tile.middle.bottom.lower);
    }
    private void Contact__Climb_(ref bool Contact, int Timeing, int Tile)
    {
        if (!Contact && Term__Contact__Interact(Timeing, Tile, true))
        {
            True(ref Contact);
            Set(ref guest._physics.climb.margin_Bottom, MyExtension.TPS(guest.phy.tiles[Timeing][Tile].list[0].y + 1));
        }
    }

    private void End()
    {
        Set(ref guest.phy.position.world_End.x, Set_Loop(guest.phy.position.world_End.x, MyExtension.TPS(mag.tile.world_Size.width)));
        Set(ref guest.phy.position.world, guest.phy.position.world_End);
        False(ref guest.phy.is_Refresh);
    }

    // Term

    /// <summary>
    /// A stair tile at the upper row under the guest's middle: the guest can walk up.
    /// </summary>
    public bool Term__Contact__Stair__Up()
    {
        return Term__Contact__Interact(mag.physics._timeing._new, mag.physics.tile.middle.bottom.upper, false);
    }
    /// <summary>
    /// A stair tile at the lower row under the guest's middle: the guest can walk down.
    /// </summary>
    public bool Term__Contact__Stair__Down()
    {
        return Term__Contact__Interact(mag.physics._timeing._new, mag.physics.tile.middle.bottom.lower, false);
    }
    private bool Term__Contact__Interact(int Timeing, int Tile, bool Is_Climb)
    {
        if (guest.phy.tiles == null || guest.phy.tiles[Timeing][Tile].list.Count == 0) { return false; }

        for (int i = 0; i < _Tile.depth.collider; i++)
        {
            int id = guest.phy.tiles[Timeing][Tile].list[0].id[i];
            if (Is_Climb ? mag.tile.term.Interact__Climb(id) : mag.tile.term.Interact__Stair(id)) { return true; }
        }
        return false;
    }
}
