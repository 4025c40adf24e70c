/*
 * Classifies a character state id into posture categories. Each category is an index into
 * state.types, whose entry holds a start and an end id. Term__Type tests whether a state id falls
 * between them, and every public check forwards one category index from state._type to it. Nested
 * categories such as ground, static and squat are separate entries, so a caller tests a
 * sub-category directly rather than walking down from its parent. The common, standard and special
 * references lead to further checkers reached through this object, as the common checker does.
 */
using UnityEngine;
using static MyExtension;

public class Character__State__Term : MyBehaviour
{
	/// <summary>
	/// Supplies both the category indices (_type) and the range table (types) that every check
	/// reads.
	/// </summary>
	public Character__State state;
	public Character__State__Term__Common common;
	public Character__State__Term__Standard standard;
	public Character__State__Term__Special special;
	//--------------------------------------------------
	//標準姿態
	//--------------------------------------------------
	public bool Standard(int State){
		// True for any state inside the standard category's id range; the same result as returning
		// Term__Type directly.
		if (Term__Type (State , state._type.standard))
			return true;
		return false;
	}
	//--------------------------------------------------
	//標準姿態 | 地面
	//--------------------------------------------------
	public bool Standard__Ground(int State){
		if (Term__Type (State , state._type._standard.ground))
			return true;
		return false;
	}
	//--------------------------------------------------
	//標準姿態 | 地面 | 靜態
	//--------------------------------------------------
	public bool Standard__Ground__Static(int State){
		// The path state._type._standard._ground._static names the category index. A state passes
		// this check and its parent ground and standard checks together only if state.types gives
		// them nested ranges.
		if (Term__Type (State , state._type._standard._ground._static))
			return true;
		return false;
	}
	//--------------------------------------------------
	//標準姿態 | 地面 | 靜態 | 下蹲
	//--------------------------------------------------
	public bool Standard__Ground__Static__Squat(int State){
		if (Term__Type (State , state._type._standard._ground.__static.squat))
			return true;
		return false;
	}
	//--------------------------------------------------
	//標準姿態 | 地面 | 動態
	//--------------------------------------------------
	public bool Standard__Ground__Dynamic(int State){
		if (Term__Type (State , state._type._standard._ground.@dynamic))
			return true;
		return false;
	}
	//--------------------------------------------------
	//標準姿態 | 互動
	//--------------------------------------------------
	public bool Standard__Interact(int State){
		if (Term__Type (State , state._type._standard.interact))
			return true;
		return false;
	}
	//--------------------------------------------------
	//標準姿態 | 空中
	//--------------------------------------------------
	public bool Standard__Air(int State){
		if (Term__Type (State , state._type._standard.air))
			return true;
		return false;
	}
	//--------------------------------------------------
	//標準姿態 | 行為
	//--------------------------------------------------
	public bool Standard__Action(int State){
		if (Term__Type (State , state._type._standard.action))
			return true;
		return false;
	}
	//--------------------------------------------------
	//標準姿態 | 行為 | 徒手
	//--------------------------------------------------
	public bool Standard__Action__Hand(int State){
		if (Term__Type (State , state._type._standard._action.hand))
			return true;
		return false;
	}
	//--------------------------------------------------
	//標準姿態 | 行為 | 手持物
	//--------------------------------------------------
	public bool Standard__Action__Handheld(int State){
		if (Term__Type (State , state._type._standard._action.handheld))
			return true;
		return false;
	}
	//--------------------------------------------------
	//標準姿態 | 行為 | 道具
	//--------------------------------------------------
	public bool Standard__Action__Objects(int State){
		if (Term__Type (State , state._type._standard._action.objects))
			return true;
		return false;
	}
	//--------------------------------------------------
	//特殊姿態
	//--------------------------------------------------
	public bool Special(int State){
		if (Term__Type (State , state._type.special))
			return true;
		return false;
	}
	//--------------------------------------------------
	//特殊姿態 | 方塊
	//--------------------------------------------------
	public bool Special__Tile(int State){
		// The tile postures (sit side, sit front, kneel, instrument) each have their own check
		// below; this one tests the tile entry's range.
		if (Term__Type (State , state._type._special.tile))
			return true;
		return false;
	}
	//--------------------------------------------------
	//特殊姿態 | 方塊 | 坐側面
	//--------------------------------------------------
	public bool Special__Tile__Sit_Side(int State){
		if (Term__Type (State , state._type._special._tile.sit_Side))
			return true;
		return false;
	}
	//--------------------------------------------------
	//特殊姿態 | 方塊 | 坐正面
	//--------------------------------------------------
	public bool Special__Tile__Sit_Front(int State){
		if (Term__Type (State , state._type._special._tile.sit_Front))
			return true;
		return false;
	}
	//--------------------------------------------------
	//特殊姿態 | 方塊 | 跪側面
	//--------------------------------------------------
	public bool Special__Tile__Kneel(int State){
		if (Term__Type (State , state._type._special._tile.kneel))
			return true;
		return false;
	}
	//--------------------------------------------------
	//特殊姿態 | 方塊 | 樂器
	//--------------------------------------------------
	public bool Special__Tile__Instrument(int State){
		if (Term__Type (State , state._type._special._tile.instrument))
			return true;
		return false;
	}
	//--------------------------------------------------
	//特殊姿態 | 道具
	//--------------------------------------------------
	public bool Special__Objects(int State){
		if (Term__Type (State , state._type._special.objects))
			return true;
		return false;
	}
	//--------------------------------------------------
	//特殊姿態 | 手持物
	//--------------------------------------------------
	public bool Special__Handheld(int State){
		if (Term__Type (State , state._type._special.handheld))
			return true;
		return false;
	}

	//--------------------------------------------------
	//判斷狀態類型
	//--------------------------------------------------
	public bool Term__Type(int State, int Type){
		// For example, if state.types[Type] held start 10 and end 20, State 15 returns true and
		// State 25 returns false. Type must be a valid index into state.types, or the access
		// throws.
		if (Inside_Equal (
			State,
			state.types [Type].start , state.types [Type].end
		)) {
			return true;
		} else {
			return false;
		}
	}
}
