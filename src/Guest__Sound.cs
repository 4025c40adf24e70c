using UnityEngine;

/// <summary>
/// Per-guest sound: every effect a guest makes is played at the guest's world position, so it is
/// heard only while the guest is on screen.
/// </summary>
public class Guest__Sound : MyBehaviour
{
    public Manager mag;
    public Guest__Main guest;

    #region Play
    public void Play(int Id)
    {
        mag.sound.Play(Id, guest.phy.position.world, display_Offset_Standard);
    }
    /// <summary>
    /// Offset widens the on-screen test for loud sources such as the car horn.
    /// </summary>
    public void Play(int Id, int Offset)
    {
        mag.sound.Play(Id, guest.phy.position.world, Offset);
    }
    #endregion
}
