/*
 * Starts and stops the player's sound effects. Each call pairs a local action on mag.sound with a
 * matching call through mag.multi.passage that uses a separate "other" id. Plays also pass the
 * player's world position and display_Offset_Standard along with that id.
 */
using UnityEngine;

public class Player__Sound : MyBehaviour
{
    public Manager mag;
    public Player__Manager ply;
    #region Data

    #endregion

    #region Setup

    #endregion

    #region Set

    #endregion

    #region Refresh

    #endregion

    #region Update

    #endregion

    #region Action

    #endregion

    #region Play
    /// <summary>
    /// Stops the watering, whistle and piss effects in that order; each helper stops both its self
    /// id and its other id.
    /// </summary>
    public void Stop()
    {
        Stop_Watering();
        Stop_Whistle();
        Stop_Piss();
    }
    public void Stop_Watering()
    {
        mag.sound.Stop(_Sound._id.se.watering.self);
        mag.multi.passage.Sound__Stop(_Sound._id.se.watering.other);
    }
    public void Stop_Whistle()
    {
        mag.sound.Stop(_Sound._id.se.whistle.self);
        mag.multi.passage.Sound__Stop(_Sound._id.se.whistle.other);
    }
    public void Stop_Piss()
    {
        mag.sound.Stop(_Sound._id.se.piss.self);
        mag.multi.passage.Sound__Stop(_Sound._id.se.piss.other);
    }
    public void Play_Send(int Id)
    {
        mag.sound.Play__Send(Id, ply.phy.position.world, display_Offset_Standard);
    }
    /// <summary>
    /// Unlike the one-id overload, this plays Id_Self locally with no position and sends only
    /// Id_Other, with the world position, through mag.multi.passage.
    /// </summary>
    public void Play_Send(int Id_Self, int Id_Other)
    {
        mag.sound.Play(Id_Self);
        mag.multi.passage.Sound(Id_Other, ply.phy.position.world, display_Offset_Standard);
    }
    #endregion

    #region Interact

    #endregion

    #region Find

    #endregion
}
