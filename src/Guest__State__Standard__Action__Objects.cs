/*
 * Runs a guest's throw: a charge pose that holds the carried object in front, the release of that
 * object to the objects manager, and a short sprite sequence for the standard and upward throws.
 */
using UnityEngine;

public class Guest__State__Standard__Action__Objects : MyBehaviour
{
	public Manager mag;
	public Guest__Main guest;
	public Guest__State state;
	public Guest__Sprite sprite;

	public void Throw__Charge()
	{
		state.Set__Speed_Zero( mag.character.state._id._throw.charge );
		// During the charge the held object is placed at the charge position, in front of the
		// guest's sprite.
		sprite.Objects_Position_Depth( mag.character.part.objects.position._throw.charge , _Sprite.depth.objects_Front );
	}

	public void Throw__Object( int Kind_Id , string Parent_Name , int Parent_Id , Vector2 Position , int Direction , int Speed_X , int Speed_Y , int Throw_State )
	{
		var Object_Id = mag.objects.Object_Id__By__Kind_Parent( Kind_Id , Parent_Name , Parent_Id );

		// A negative id means the guest's parent has no object of this kind to throw; then nothing
		// is released, but the throw sound still plays.
		if( Object_Id >= 0 )
		{
			var obj = mag.objects.kinds[ Kind_Id].objects[  Object_Id] ;
			// Lifts the object to the throw height, unbinds it from the guest and moves it behind
			// before mag.objects.Throw takes over; the guest's object list is cleared only after
			// the hand-off.
			PosSetY( obj.root , mag.character.part.objects.position._throw.action.y );

			guest.Objects_Unbind(); 
			obj._Sprites_Depth( _Sprite.depth.objects_Back );
			mag.objects.Throw( Kind_Id , Parent_Name , Parent_Id , Position , Direction , Speed_X , Speed_Y , Throw_State );
			guest.Objects_Clear();
		}

		guest.sound.Play( _Sound._id.se._throw );
	}

	public void Throw__Action__Update__Sprite()
	{
		// The step is checked again after Term_Timer_Step may advance it, so only the advance that
		// still leaves it at 2 or below sets the second frame and the _2 time.
		if( guest._sprite.step <= 2 && Term_Timer_Step( ref guest._sprite.step , ref guest._sprite.timer , guest._sprite.time ) && guest._sprite.step <= 2 )
		{
			guest._sprite.time = mag.character.state.standard.action._throw.action.time._2;
			if( guest.state == mag.character.state._id._throw.action.standard )
			{
				sprite.Image_Set( _Image.state._throw.action.standard[ 1 ] );
			}
			else if( guest.state == mag.character.state._id._throw.action.up )
			{
				sprite.Image_Set( _Image.state._throw.action.up[ 1 ] );				
			}
		}
	}

	public void Throw__Action__Standard()
	{
		// Both throw actions start with the _1 time, which Throw__Action__Update__Sprite later
		// replaces with _2.
		state.Set__Speed_Zero( mag.character.state._id._throw.action.standard , 0 , mag.character.state.standard.action._throw.action.time._1 );
	}

	public void Throw__Action__Up()
	{
		state.Set__Speed_Zero( mag.character.state._id._throw.action.up , 0 , mag.character.state.standard.action._throw.action.time._1 );
	}
}
