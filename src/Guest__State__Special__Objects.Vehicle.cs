/*
 * Holds references to the bicycle, motorcycle and car handlers, and answers whether the guest,
 * touching a slope, faces uphill or downhill.
 */
using UnityEngine;
using UnityEngine.Events;

public class Guest__State__Special__Objects__Vehicle
:
	MyBehaviour {
	#region Inspector
	public Manager mag;

	public Guest__Main guest;

	public Guest__State__Special__Objects__Vehicle__Bicycle bicycle;

	public Guest__State__Special__Objects__Vehicle__Motorcycle motorcycle;

	public Guest__State__Special__Objects__Vehicle__Car car;
	#endregion

	//-----------------------------------------------------------------------

	public bool Term__Vehicle__Angle_Slope__Up() {
		// Uphill means touching a left slope while facing right, or a right slope while facing
		// left. With no slope contact, both tests return false.
		if (mag.physics.Term_Contact_Slope_Left(guest.phy) && guest.phy.direction==right) {
			return true;
		} else if (mag.physics.Term_Contact_Slope_Right(guest.phy) && guest.phy.direction==left) {
			return true;
		}
		return false;
	}

	public bool Term__Vehicle__Angle_Slope__Down() {
		// Downhill is the mirror case: touching a slope while facing the same side it is named
		// for.
		if (mag.physics.Term_Contact_Slope_Left(guest.phy) && guest.phy.direction==left) {
			return true;
		} else if (mag.physics.Term_Contact_Slope_Right(guest.phy) && guest.phy.direction==right) {
			return true;
		}
		return false;
	}
}
