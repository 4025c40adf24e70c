/*
 * Passes initialization, per-frame updates and rain sound shutdown on to the background, period,
 * weather and camera components, each in a fixed order.
 */
using UnityEngine;

public class Background__Manager : MyBehaviour
{
  public Manager mag;

  public Background__Bg background;
  public Background__Period period;
  public Background__Weather weather;
  public Background__Camera camera;

  public void Init__First()
  {
    background.Init__First();
    
    period.Init__First();
    
    weather.Init__First();
    
    // The camera takes part only in the first initialization pass; Init__Second does not call it.
    camera.Init();
  }

  public void Init__Second()
  {
    background.Init__Second();
    
    period.Init__Second();
    
    weather.Init__Second();
  }

  public void Background__Update()
  {
    background._Update();
    
    period._Update();
    
    weather._Update();
    
    camera._Update();
  }

  public void Sound__Disable()
  {
    // Stops whichever rain loop matches the current weather; any other weather id leaves sound
    // untouched.
    if (weather.id == weather._id.rain)
    {
      mag.sound.Rain__Small__Stop();
    }
    else if (weather.id == weather._id.thunderstorm)
    {
      mag.sound.Rain__Large__Stop();
    }
  }
}
