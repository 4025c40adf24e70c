/*
 * Fills per-pose appearance records for a character: each public method takes a State index into
 * chr._states and passes fields of that one record to Set or False with preset face, head, hair,
 * hat, hat trilinear, handheld or image values. The values come from state (Character__State ids),
 * from chr.part and chr.sprite.part (offsets, sizes, sprite names) and from the static _Dressing
 * tables. Each Head method picks head, hair and hat ids and then calls a matching Hat__Trilinear
 * method. Some Head methods run another one first and then overwrite fields, so call order decides
 * what a record ends with.
 */
using UnityEngine;

public class Character__Init__State : MyBehaviour {
	/// <summary>
	/// chr holds the target records, chr._states, indexed by the State argument of every method, as
	/// well as the part and sprite tables used for offsets and trilinear values. State must be a
	/// valid index into _states.
	/// </summary>
	public Character__Manager chr;
	/// <summary>
	/// Supplies the id constants written into the records, such as head, hair, hat and mouth ids,
	/// and the handheld depth choices.
	/// </summary>
	public Character__State state;

	public Character__Init__State__Standard standard;
	public Character__Init__State__Special  special;

	/// <summary>
	/// Runs the standard set before the special set, so if both write the same field of the same
	/// record, the special value is the one that remains.
	/// </summary>
	public void Init () {
		standard.Init ();
		special.Init ();
	}

	#region 表情設定 Face

	/// <summary>
	/// Touches only the eyes and the upper face overlay and leaves head, hair and hat alone.
	/// Head__Kiss also writes the eyes, so whichever of the two runs last decides them.
	/// </summary>
	public void Face__Shy (int State) {
		Set (ref chr._states [State].face.state.eyes, _Dressing._face.eyes.state.shy);
		Set (ref chr._states [State].face.state.face_Plus.upper, state._face_Plus.upper.shy);
	}

	/// <summary>
	/// Pairs tear eyes with the handprint lower overlay. Like Face__Shy, it leaves the upper
	/// overlay and every head field untouched.
	/// </summary>
	public void Face__Handprint (int State) {
		Set (ref chr._states [State].face.state.eyes, _Dressing._face.eyes.state.tear);
		Set (ref chr._states [State].face.state.face_Plus.lower, state._face_Plus.lower.handprint);
	}

	#endregion
	#region 畫面設定 Head

	/// <summary>
	/// Writes the standard head, hair and hat ids and the standard trilinear layout. It does not
	/// write face.direction, the head Y offset or the face offsets, so those keep whatever the
	/// record already held.
	/// </summary>
	public void Head__Standard (int State) {
		Set (ref chr._states [State].head.state, state._head.standard);
		Set (ref chr._states [State].hair.state, state._hair.standard);
		Set (ref chr._states [State].hat.state, state._hat.standard);

		Hat__Trilinear__Standard (State);
	}

	/// <summary>
	/// Runs Head__Standard, then applies the long upper head offset and overwrites hair and hat
	/// with the arguments. The defaults also replace the standard ids: Head__Standard__Long(s) ends
	/// with hair.state and hat.state both 0, not state._hair.standard and state._hat.standard.
	/// </summary>
	public void Head__Standard__Long (int State, int Hair = 0, int Hat = 0) {
		Head__Standard (State);
		Set (ref chr._states [State].head.upper_Position_Y_Offset, chr.part.head._long);
		Set (ref chr._states [State].hair.state, Hair);
		Set (ref chr._states [State].hat.state, Hat);
	}

	/// <summary>
	/// Matches Head__Standard except that the head id is standard_Plump; hair, hat and trilinear
	/// layout stay standard.
	/// </summary>
	public void Head__Standard__Plump (int State) {
		Set (ref chr._states [State].head.state, state._head.standard_Plump);
		Set (ref chr._states [State].hair.state, state._hair.standard);
		Set (ref chr._states [State].hat.state, state._hat.standard);

		Hat__Trilinear__Standard (State);
	}

	/// <summary>
	/// Head and hat switch to their Down ids, while the hair keeps the standard id.
	/// </summary>
	public void Head__Standard__Down (int State) {
		Set (ref chr._states [State].head.state, state._head.standard_Down);
		Set (ref chr._states [State].hair.state, state._hair.standard);
		Set (ref chr._states [State].hat.state, state._hat.standard_Down);

		// Hat__Trilinear__Standard__Down writes the same values as Hat__Trilinear__Standard, so
		// the trilinear layout does not follow the lowered head.
		Hat__Trilinear__Standard__Down (State);
	}

	/// <summary>
	/// Head, hair and hat use their Up ids. Three offsets are written here together: the long head
	/// offset and the up offsets for the upper and lower face, which no other Head method writes.
	/// </summary>
	public void Head__Standard__Up (int State) {
		Set (ref chr._states [State].head.state, state._head.standard_Up);
		Set (ref chr._states [State].hair.state, state._hair.standard_Up);
		Set (ref chr._states [State].hat.state, state._hat.standard_Up);

		Set (ref chr._states [State].head.upper_Position_Y_Offset, chr.part.head._long);

		Set (ref chr._states [State].face.lower_Position_Y_Offset, chr.part.face.lower.up);
		Set (ref chr._states [State].face.upper_Position_Y_Offset, chr.part.face.upper.up);

		// The trilinear root moves to standard_Up; the other trilinear fields match the standard
		// layout.
		Hat__Trilinear__Standard__Up (State);
	}

	/// <summary>
	/// Mouth is stored as the mouth id exactly as given (0 by default) and also selects the face
	/// mouth sprite below. The back hair is placed at front depth here, while the back poses use
	/// middle depth.
	/// </summary>
	public void Head__Side (int State, int Mouth = 0) {
		Set (ref chr._states [State].head.state, state._head.side);
		Set (ref chr._states [State].mouth.state, Mouth);
		Set (ref chr._states [State].hair.state, state._hair.side);
		Set (ref chr._states [State].hair.back.depth, state._hair._back._depth.front);
		Set (ref chr._states [State].hat.state, state._hat.side);

		Hat__Trilinear__Side__Full (State);

		Set (ref chr._states [State].face.direction, _Dressing._face.direction.side);
		Set (ref chr._states [State].face.state.nose, _Dressing._face.nose.side);

		// The branches are tested in order, so if two mouth constants share a value, the first
		// match wins. full and eat both choose the side mouth sprite. open_2 and open_3 lengthen
		// the head and set the face mouth to _null. A Mouth that matches none of them leaves
		// face.state.mouth as it was.
		if (Mouth == state._mouth.full) {
			Set (ref chr._states [State].face.state.mouth, _Dressing._face.mouth.state.side);
		} else if (Mouth == state._mouth.eat) {
			Set (ref chr._states [State].face.state.mouth, _Dressing._face.mouth.state.side);
		} else if (Mouth == state._mouth.open_2) {
			Set (ref chr._states [State].head.upper_Position_Y_Offset, chr.part.head._long);
			Set (ref chr._states [State].face.state.mouth, _Dressing._face.mouth.state._null);
		} else if (Mouth == state._mouth.open_3) {
			Set (ref chr._states [State].head.upper_Position_Y_Offset, chr.part.head._long);
			Set (ref chr._states [State].face.state.mouth, _Dressing._face.mouth.state._null);
		}
	}

	/// <summary>
	/// The face direction is written after the trilinear layout, which uses the middle root
	/// position.
	/// </summary>
	public void Head__Front (int State) {
		Set (ref chr._states [State].head.state, state._head.front);
		Set (ref chr._states [State].hair.state, state._hair.front);
		Set (ref chr._states [State].hat.state, state._hat.front);

		Hat__Trilinear__Front (State);

		Set (ref chr._states [State].face.direction, _Dressing._face.direction.front);
	}

	/// <summary>
	/// Head__Front followed by the same long upper head offset that Head__Standard__Long and
	/// Head__Standard__Up apply.
	/// </summary>
	public void Head__Front__Long (int State) {
		Head__Front (State);
		Set (ref chr._states [State].head.upper_Position_Y_Offset, chr.part.head._long);
	}

	/// <summary>
	/// Uses the front Down ids for head, hair and hat but the plain Hat__Trilinear__Front layout.
	/// The face direction is set before the trilinear call, which is harmless because the two write
	/// different fields.
	/// </summary>
	public void Head__Front__Down (int State) {
		Set (ref chr._states [State].head.state, state._head.front_Down);
		Set (ref chr._states [State].hair.state, state._hair.front_Down);
		Set (ref chr._states [State].hat.state, state._hat.front_Down);

		Set (ref chr._states [State].face.direction, _Dressing._face.direction.front);

		Hat__Trilinear__Front (State);
	}

	/// <summary>
	/// The face is switched off with False, but its direction is still written as front. The back
	/// hair goes to middle depth, and the trilinear sprite is drawn at back depth.
	/// </summary>
	public void Head__Back (int State) {
		Set (ref chr._states [State].head.state, state._head.back);
		Set (ref chr._states [State].hair.state, state._hair.back);
		Set (ref chr._states [State].hair.back.depth, state._hair._back._depth.middle);
		Set (ref chr._states [State].hat.state, state._hat.back);

		Hat__Trilinear__Back (State);

		False (ref chr._states [State].face.enable);
		Set (ref chr._states [State].face.direction, _Dressing._face.direction.front);
	}

	/// <summary>
	/// Same steps as Head__Back, using the back_Up ids and the back_Up trilinear root.
	/// </summary>
	public void Head__Back__Up (int State) {
		Set (ref chr._states [State].head.state, state._head.back_Up);
		Set (ref chr._states [State].hair.state, state._hair.back_Up);
		Set (ref chr._states [State].hair.back.depth, state._hair._back._depth.middle);
		Set (ref chr._states [State].hat.state, state._hat.back_Up);

		Hat__Trilinear__Back__Up (State);

		False (ref chr._states [State].face.enable);
		Set (ref chr._states [State].face.direction, _Dressing._face.direction.front);
	}

	/// <summary>
	/// Runs Head__Side with Mouth 0, then overrides the eyes and the face mouth. The override has
	/// to come second, because Head__Side writes face.state.mouth when 0 equals the full or eat id.
	/// </summary>
	public void Head__Kiss (int State) {
		Head__Side (State);
		Set (ref chr._states [State].face.state.eyes, _Dressing._face.eyes.state.kiss);
		Set (ref chr._states [State].face.state.mouth, _Dressing._face.mouth.state._null);
	}

	#endregion
	#region 風向指定 Hat Trilinear

	/// <summary>
	/// Standard root, middle object position, angle and size, full scale animation, and the
	/// light_Circle sprite at front depth. Every Hat__Trilinear method writes these same eight
	/// fields, so the last one called for a record replaces the earlier one completely.
	/// </summary>
	public void Hat__Trilinear__Standard (int State) {
		Set (ref chr._states [State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.standard);
		Set (ref chr._states [State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.middle);
		Set (ref chr._states [State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.middle);

		Set (ref chr._states [State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.full);

		Set (ref chr._states [State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Circle);
		Set (ref chr._states [State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.front);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.middle);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.middle);
	}

	/// <summary>
	/// Writes exactly the values of Hat__Trilinear__Standard.
	/// </summary>
	public void Hat__Trilinear__Standard__Half (int State) {
		Set (ref chr._states [State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.standard);
		Set (ref chr._states [State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.middle);
		Set (ref chr._states [State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.middle);

		Set (ref chr._states [State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.full);

		Set (ref chr._states [State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Circle);
		Set (ref chr._states [State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.front);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.middle);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.middle);
	}

	/// <summary>
	/// Also identical to Hat__Trilinear__Standard; Head__Standard__Down uses it.
	/// </summary>
	public void Hat__Trilinear__Standard__Down (int State) {
		Set (ref chr._states [State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.standard);
		Set (ref chr._states [State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.middle);
		Set (ref chr._states [State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.middle);

		Set (ref chr._states [State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.full);

		Set (ref chr._states [State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Circle);
		Set (ref chr._states [State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.front);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.middle);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.middle);
	}

	/// <summary>
	/// Differs from Hat__Trilinear__Standard only in the root position, standard_Up.
	/// </summary>
	public void Hat__Trilinear__Standard__Up (int State) {
		Set (ref chr._states [State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.standard_Up);
		Set (ref chr._states [State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.middle);
		Set (ref chr._states [State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.middle);

		Set (ref chr._states [State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.full);

		Set (ref chr._states [State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Circle);
		Set (ref chr._states [State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.front);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.middle);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.middle);
	}

	/// <summary>
	/// Uses the side root with otherwise standard values. Side__Half, Side__Third, Side__Down__Full
	/// and Side__Slope__Down__Half below write these same values.
	/// </summary>
	public void Hat__Trilinear__Side__Full (int State) {
		Set (ref chr._states [State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.side);
		Set (ref chr._states [State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.middle);
		Set (ref chr._states [State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.middle);

		Set (ref chr._states [State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.full);

		Set (ref chr._states [State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Circle);
		Set (ref chr._states [State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.front);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.middle);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.middle);
	}

	public void Hat__Trilinear__Side__Half (int State) {
		Set (ref chr._states [State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.side);
		Set (ref chr._states [State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.middle);
		Set (ref chr._states [State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.middle);

		Set (ref chr._states [State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.full);

		Set (ref chr._states [State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Circle);
		Set (ref chr._states [State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.front);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.middle);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.middle);
	}

	public void Hat__Trilinear__Side__Third (int State) {
		Set (ref chr._states [State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.side);
		Set (ref chr._states [State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.middle);
		Set (ref chr._states [State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.middle);

		Set (ref chr._states [State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.full);

		Set (ref chr._states [State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Circle);
		Set (ref chr._states [State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.front);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.middle);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.middle);
	}

	public void Hat__Trilinear__Side__Down__Full (int State) {
		Set (ref chr._states [State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.side);
		Set (ref chr._states [State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.middle);
		Set (ref chr._states [State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.middle);

		Set (ref chr._states [State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.full);

		Set (ref chr._states [State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Circle);
		Set (ref chr._states [State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.front);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.middle);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.middle);
	}

	public void Hat__Trilinear__Side__Slope__Down__Half (int State) {
		Set (ref chr._states [State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.side);
		Set (ref chr._states [State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.middle);
		Set (ref chr._states [State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.middle);

		Set (ref chr._states [State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.full);

		Set (ref chr._states [State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Circle);
		Set (ref chr._states [State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.front);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.middle);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.middle);
	}

	/// <summary>
	/// Moves the root to the middle position; every other field matches the standard layout.
	/// </summary>
	public void Hat__Trilinear__Front (int State) {
		Set (ref chr._states [State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.middle);
		Set (ref chr._states [State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.middle);
		Set (ref chr._states [State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.middle);

		Set (ref chr._states [State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.full);

		Set (ref chr._states [State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Circle);
		Set (ref chr._states [State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.front);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.middle);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.middle);
	}

	/// <summary>
	/// Uses the middle root like Hat__Trilinear__Front, but puts the sprite at back depth. Only
	/// this method and Back__Up do not draw the sprite in front.
	/// </summary>
	public void Hat__Trilinear__Back (int State) {
		Set (ref chr._states [State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.middle);
		Set (ref chr._states [State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.middle);
		Set (ref chr._states [State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.middle);

		Set (ref chr._states [State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.full);

		Set (ref chr._states [State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Circle);
		Set (ref chr._states [State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.back);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.middle);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.middle);
	}

	/// <summary>
	/// Combines the back_Up root with back depth; Head__Back__Up uses it.
	/// </summary>
	public void Hat__Trilinear__Back__Up (int State) {
		Set (ref chr._states [State].hat_Trilinear.position_Root, chr.part.hat_Trilinear.position.root.back_Up);
		Set (ref chr._states [State].hat_Trilinear.position_Obj, chr.part.hat_Trilinear.position._object.middle);
		Set (ref chr._states [State].hat_Trilinear.angle, chr.part.hat_Trilinear.angle.middle);

		Set (ref chr._states [State].hat_Trilinear.animation.scale_Type, chr.sprite.part._hat_Trilinear.animation.scale_Type.full);

		Set (ref chr._states [State].hat_Trilinear.sprite_Name, chr.sprite.part._hat_Trilinear.sprite_Name.light_Circle);
		Set (ref chr._states [State].hat_Trilinear.sprite.depth_Type, chr.sprite.part._hat_Trilinear.depth_Type.back);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.width, chr.part.hat_Trilinear.sprite_Size.middle);
		Set (ref chr._states [State].hat_Trilinear.sprite.size.height, chr.part.hat_Trilinear.sprite_Size.middle);
	}

	#endregion
	#region 給身體 Body

	/// <summary>
	/// Puts the handheld at middle_Middle depth in the idle state. No pivot is written, so any
	/// earlier pivot, such as the trumpet's arm_Right, stays in place.
	/// </summary>
	public void Body__Idle (int State) {
		Set (ref chr._states [State].handheld.depth, state._handheld.depth.middle_Middle);
		Set (ref chr._states [State].handheld.state, _Dressing._handheld.__state.idle);
	}

	/// <summary>
	/// Stores the given image id as the record's image state without checking it. The special
	/// handheld set passes the trumpet image through this method.
	/// </summary>
	public void Image (int State, int Image) {
		Set (ref chr._states [State].image_State, Image);
	}

	#endregion
}
