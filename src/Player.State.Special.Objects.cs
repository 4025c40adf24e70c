using UnityEngine;

public class Player__State__Special__Objects : MyBehaviour {

	public Manager mag;
	public Player__Manager ply;

	public Player__State__Special__Objects__Animal animal;
	public Player__State__Special__Objects__Vehicle vehicle;

	/// <summary>
	/// Uphill means the facing direction points up the contacted slope: a left slope rises to the
	/// right, a right slope to the left.
	/// </summary>
	public bool Term__Angle__Slope_Up() {

		if(mag.physics.Term_Contact_Slope_Left(ply.phy) && ply.phy.direction == MyBehaviour.right)
			return true;
		if(mag.physics.Term_Contact_Slope_Right(ply.phy)&& ply.phy.direction == MyBehaviour.left)
			return true;		
		return false;
	}

	/// <summary>
	/// Downhill is the mirror case of the uphill check, facing the way the slope falls.
	/// </summary>
	public bool Term__Angle__Slope_Down() {

		if(mag.physics.Term_Contact_Slope_Left(ply.phy) && ply.phy.direction == MyBehaviour.left)
			return true;
		if(mag.physics.Term_Contact_Slope_Right(ply.phy) && ply.phy.direction == MyBehaviour.right)
			return true;
		return false;
	}
	
	/// <summary>
	/// Flat ground always allows a jump; on a slope it is refused only while climbing, so
	/// standing still or moving downhill still jumps.
	/// </summary>
	public bool Term__Jump() {

		if(ply.phy.contact.bottom && !mag.physics.Term_Contact_Slope(ply.phy))
			return true;
		
		if(mag.physics.Term_Contact_Slope_Right(ply.phy) && ply.phy.speed.x < 0)
			return false;
		if(mag.physics.Term_Contact_Slope_Left(ply.phy) && ply.phy.speed.x > 0)
			return false;
		return true;
	}
}
