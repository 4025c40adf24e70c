/*
 * Keeps a pool of reusable UI effect instances built from a prefab under a root object, and plays
 * three kinds of effect on them: an input mark that shrinks away, a sprite-frame animation for
 * unlocking a slot, and a ring that grows and then fades. Init must run first; it numbers the
 * effect kinds, atlases and ring types and pre-creates the base instances. _Set takes a free slot,
 * resets it and runs the kind's setup, and _Update then advances each active slot each frame.
 * active_Id_Max bounds both the slot search and the update loop, and End keeps it at the highest
 * active slot.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI__Effect : MyBehaviour
{
	public Manager mag;
	public GameObject root,
		prefab;
	public UIAtlas[] altas;
	public _Id _id = new _Id ();
	public _Init _init = new _Init ();
	public _Altas _altas = new _Altas ();
	public List<Effect> effects = new List<Effect>();
	public _Common _common = new _Common ();
	public __Input __input = new __Input ();
	public _Ring _ring = new _Ring ();
	/// <summary>
	/// Highest list index that may hold an active effect, or -1 when none does; every index up to
	/// it must exist in effects.
	/// </summary>
	int active_Id_Max;
	#region Initialization
	public void Init ()
	{
		Init__Id ();
		Init__Altas ();
		Init__Parameter ();
		Ring_Init ();
	}
	/// <summary>
	/// Each Order call takes the running counter, which starts at -1, and assigns an id from it, so
	/// the ids follow the order of these calls.
	/// </summary>
	void Init__Id ()
	{
		int id = -1;
		Order (ref id, ref _id.input);
		Order (ref id, ref _id.unlock_Slot);
		Order (ref id, ref _id.ring);
	}
	void Init__Altas ()
	{
		int id = -1;
		Order (ref id, ref _altas.point);
		Order (ref id, ref _altas.trilinear);
	}
	void Init__Parameter ()
	{
		Set (ref active_Id_Max, -1);
		// Pre-creates effect_Number hidden instances, so the pool never starts empty.
		for (int i = 0; i < _init.effect_Number; i++)
			Add ();
	}
	#endregion
	#region Setting
	public void _Set (int Effect_Id, Vector2 Position, int Type = 0)
	{
		int list_Id = -1;
		Set__List_Id (ref list_Id);
		Set__Init (list_Id, Effect_Id, Position, Type);
		Set__Id (Effect_Id, list_Id);
	}
	/// <summary>
	/// Reuses the first inactive slot in 0..active_Id_Max; if none is free, it widens the range by
	/// one. For example, with max 2 and slots 0 to 2 all active, max becomes 3 and slot 3 is used.
	/// With max -1, slot 0 is used.
	/// </summary>
	void Set__List_Id (ref int List_Id)
	{
		if (active_Id_Max >= 0) {
			for (int i = 0; i <= active_Id_Max; i++) {
				if (i < effects.Count && !effects [i].active) {
					Set (ref List_Id, i);
					break;
				}
			}
			if (List_Id == -1) {
				active_Id_Max++;
				Set (ref List_Id, active_Id_Max);
			}
		} else {
			Zero (ref active_Id_Max);
			Set (ref List_Id, active_Id_Max);
		}
	}
	void Set__Init (int List_Id, int Effect_Id, Vector2 Position, int Type)
	{
		// A slot just past the end of the list is created here before it is indexed, because the
		// widened range can reach one beyond effects.Count.
		if (List_Id >= effects.Count)
			Add ();
		Active (effects [List_Id].root, true);
		PosSet (effects [List_Id].root, Position);
		ScaleOne (effects [List_Id].obj);
		// Instances are reused, so every counter, speed and frame step left over from the last
		// effect is reset; the frame step starts at 1, the first frame.
		True (ref effects [List_Id].active);
		Set (ref effects [List_Id].effect_Id, Effect_Id);
		Set (ref effects [List_Id].type, Type);
		Zero (ref effects [List_Id].step);
		Zero (ref effects [List_Id].timer);
		Zero (ref effects [List_Id].time);
		Zero (ref effects [List_Id].scale.speed);
		One (ref effects [List_Id]._sprite.step);
		Zero (ref effects [List_Id]._sprite.timer);
		Zero (ref effects [List_Id]._sprite.time);
		Zero (ref effects [List_Id]._sprite.alpha_Speed);
	}
	/// <summary>
	/// An Effect_Id that matches no known kind leaves the slot active with only the shared reset
	/// applied.
	/// </summary>
	void Set__Id (int Effect_Id, int Id)
	{
		if (Effect_Id == _id.input)
			_Input (Id);
		else if (Effect_Id == _id.unlock_Slot)
			Unlock_Slot (Id);
		else if (Effect_Id == _id.ring)
			Ring (Id);
	}
	void Add ()
	{
		effects.Add (new Effect ());
		int i = effects.Count - 1;
		// Each instance is cached with its Effect__Prefab component, its inner object and its
		// sprite, so updates do not need to look them up again.
		ObjInstantiate (ref effects [i].root, prefab, root, "Effect");
		effects [i].root.layer = LayerMask.NameToLayer (_Sprite.layer.ui);
		effects [i].cls = effects [i].root.GetComponent <Effect__Prefab> ();
		effects [i].obj = effects [i].cls._object;
		effects [i].sprite = effects [i].cls.sprite;
		False (ref effects [i].active);
		Active (effects [i].root, false);
	}
	void Remove (int Id)
	{
		if (effects.Count > Id) {
			Destroy (effects [Id].root);
			effects.RemoveAt (Id);
		}
	}
	#endregion
	#region Update
	public void _Update ()
	{
		// Inactive slots inside the range are skipped; slots above active_Id_Max are never
		// touched.
		if (active_Id_Max >= 0)
			for (int i = 0; i <= active_Id_Max; i++)
				if (effects [i].active)
					Update__Effect (i);
		Update__Recover ();
	}
	void Update__Effect (int Id)
	{
		if (effects [Id].effect_Id == _id.input)
			_Input__Update (Id);
		else if (effects [Id].effect_Id == _id.unlock_Slot)
			Update__Standard (Id);
		else if (effects [Id].effect_Id == _id.ring)
			Ring__Update (Id);
	}
	void Update__Standard (int Id)
	{
		// Only acts when Term_Timer_Step reports true. A step past step_Max then ends the effect,
		// and any other step draws that frame.
		if (Term_Timer_Step (ref effects [Id]._sprite.step, ref effects [Id]._sprite.timer, effects [Id]._sprite.time, true)) {
			if (effects [Id]._sprite.step > effects [Id]._sprite.step_Max)
				End (Id);
			else
				Update__Refresh__Standard (Id);
		}
	}
	void Update__Refresh__Standard (int Id)
	{
		Sprite_Refresh (ref effects [Id].sprite, effects [Id].sprite_Name, effects [Id]._sprite.step);
	}
	void Update__Recover ()
	{
		// Shrinks the pool back toward effect_Number, at most one instance per frame, and only if
		// the instance at the index Last returns is above active_Id_Max.
		if (effects.Count > _init.effect_Number) {
			int i = Last (effects.Count);
			if (i > active_Id_Max)
				Remove (i);
		}
	}
	#endregion
	#region End
	void End (int List_Id)
	{
		False (ref effects [List_Id].active);
		End__Check__Active_Id (List_Id);
	}
	/// <summary>
	/// When the ended slot is at or above the top of the range, this walks down to the highest slot
	/// that is still active and hides the idle ones it passes. For example, with max 3 and only
	/// slots 0 and 1 active, ending 3 hides 2 and sets max to 1; with no active slot, max becomes
	/// -1.
	/// </summary>
	void End__Check__Active_Id (int List_Id)
	{
		Active (effects [List_Id].root, false);
		if (List_Id >= active_Id_Max) {
			for (int i = List_Id; i >= 0; i--) {
				if (effects [i].active) {
					Set (ref active_Id_Max, i);
					return;
				} else
					Active (effects [i].root, false);
			}
			Set (ref active_Id_Max, -1);
		}
	}
	#endregion
	#region Input
	void _Input (int Id)
	{
		PosSet (effects [Id].obj, _common.position);
		ScaleOne (effects [Id].obj);
		Sprite_Atlas (ref effects [Id].sprite, altas [_altas.trilinear]);
		Sprite_Refresh (ref effects [Id].sprite, __input.sprite_Name, 0);
		Sprite_Size (ref effects [Id].sprite, __input.sprite.size);
		Sprite_Depth (ref effects [Id].sprite, _Sprite.depth.effect_Front.front);
		Sprite_Color (ref effects [Id].sprite, _Palette.white);
		Sprite_Alpha (ref effects [Id].sprite, 1);
	}
	void _Input__Update (int Id)
	{
		// Scale falls by the input manager's scale speed passed through TiMe, and the effect ends
		// once the x scale reaches zero or below.
		ScaleAdd (effects [Id].obj, MyExtension.Opposite (MyExtension.TiMe (mag.input._effect.scale_Speed)));
		if (MyExtension.ScaleX (effects [Id].obj) <= 0)
			End (Id);
	}
	#endregion
	#region Unlock Slot
	void Unlock_Slot (int Id)
	{
		// Uses the position and tile frame settings held by the manager's effect object rather
		// than this object's own, then draws the first frame right away.
		PosSet (effects [Id].obj, mag.effect._common.position);
		Sprite_Atlas (ref effects [Id].sprite, altas [_altas.point]);
		Set (ref effects [Id].sprite_Name, mag.effect._tile.__tile.sprite_Name);
		Sprite_Size (ref effects [Id].sprite, mag.effect._tile.__tile.sprite.size);
		Sprite_Depth (ref effects [Id].sprite, _Sprite.depth.effect_Front.front);
		Sprite_Color (ref effects [Id].sprite, _Palette.white);
		Sprite_Alpha (ref effects [Id].sprite, 1);
		Set (ref effects [Id]._sprite.step_Max, mag.effect._tile.__tile.sprite.step_Max);
		Set (ref effects [Id]._sprite.time, mag.effect._tile.__tile.sprite.interval);
		Update__Refresh__Standard (Id);
	}
	#endregion
	#region Ring
	void Ring_Init ()
	{
		// Ring type ids; the caller passes one of them as the Type argument of _Set.
		int id = -1;
		Order (ref id, ref _ring._id.drum_Kit);
		Order (ref id, ref _ring._id.taiko.dong);
		Order (ref id, ref _ring._id.taiko.ka);
		Order (ref id, ref _ring._id.temple_Block);
	}
	void Ring (int Id)
	{
		PosSet (effects [Id].obj, _common.position);
		// The ring starts at zero scale and grows in Ring__Update at the speed chosen by its type.
		ScaleZero (effects [Id].obj);
		Sprite_Atlas (ref effects [Id].sprite, altas [_altas.trilinear]);
		Sprite_Refresh (ref effects [Id].sprite, _ring.sprite_Name, 0);
		Sprite_Size (ref effects [Id].sprite, _ring.sprite.size);
		Sprite_Depth (ref effects [Id].sprite, _Sprite.depth.effect_Front.front);
		Sprite_Color (ref effects [Id].sprite, _Palette.white);
		Sprite_Alpha (ref effects [Id].sprite, 1);
		// The checks run in order and the first matching type sets the hold time, growth speed and
		// fade speed; a type that matches none keeps the zeros from Set__Init.
		if (Term__Ring__Type (Id, _ring._id.drum_Kit, _ring._drum_Kit.time, _ring._drum_Kit.scale_Speed, _ring._drum_Kit.alpha_Speed))
			return;
		if (Term__Ring__Type (Id, _ring._id.taiko.dong, _ring._taiko.time, _ring._taiko._dong.scale_Speed, _ring._taiko._dong.alpha_Speed))
			return;
		if (Term__Ring__Type (Id, _ring._id.taiko.ka, _ring._taiko.time, _ring._taiko._ka.scale_Speed, _ring._taiko._ka.alpha_Speed))
			return;
		if (Term__Ring__Type (Id, _ring._id.temple_Block, _ring._temple_Block.time, _ring._temple_Block.scale_Speed, _ring._temple_Block.alpha_Speed))
			return;
	}
	bool Term__Ring__Type (int Id, int Type, float Time, float Scale_Speed, float Alpha_Speed)
	{
		if (effects [Id].type == Type) {
			Set (ref effects [Id].time, Time);
			Set (ref effects [Id].scale.speed, Scale_Speed);
			Set (ref effects [Id]._sprite.alpha_Speed, Alpha_Speed);
			return true;
		}
		return false;
	}
	void Ring__Update (int Id)
	{
		ScaleAdd (effects [Id].obj, MyExtension.TiMe (effects [Id].scale.speed));
		// Step 0 holds at full alpha until Term_Timer_Step advances the step after time; step 1
		// lowers alpha by TiMe(alpha_Speed) each update and ends the effect when alpha would reach
		// zero or less. The ring keeps growing in both steps.
		if (effects [Id].step == 0) {
			Term_Timer_Step (ref effects [Id].step, ref effects [Id].timer, effects [Id].time, true);
		} else if (effects [Id].step == 1) {
			float a = effects [Id].sprite.alpha - MyExtension.TiMe (effects [Id]._sprite.alpha_Speed);
			if (a > 0)
				Sprite_Alpha (ref effects [Id].sprite, a);
			else
				End (Id);
		}
	}
	#endregion
	#region Class
	#region Id
	public class _Id
	{
		public int input, unlock_Slot, ring;
	}
	#endregion
	#region Initialization
	public class _Init
	{
		/// <summary>
		/// Number of instances created at start and the size Update__Recover shrinks back to.
		/// </summary>
		public readonly int effect_Number = 1;
	}
	#endregion
	#region Altas
	public class _Altas
	{
		public int point, trilinear;
	}
	#endregion
	#region Effect
	public class Effect
	{
		public GameObject root;
		public Effect__Prefab cls;
		public GameObject obj;
		public UISprite sprite;
		public bool active;
		public int effect_Id, type;
		/// <summary>
		/// step, timer and time drive the ring's hold-then-fade phases, while _sprite drives frame
		/// animation and the alpha fade speed.
		/// </summary>
		public int step;
		public float timer, time;
		public string sprite_Name;
		public Scale scale = new Scale ();
		public class Scale
		{
			public float speed;
		}
		public _Sprite _sprite = new _Sprite ();
		public class _Sprite
		{
			public int step, step_Max;
			public float timer, time, alpha_Speed;
		}
	}
	#endregion
	#region Common
	public class _Common
	{
		public readonly Vector2 position = Vector2.zero;
	}
	#endregion
	#region Input
	public class __Input
	{
		public Sprite sprite = new Sprite ();
		public class Sprite
		{
			public readonly int size = 16;
		}
		public readonly string sprite_Name = "Effect_Input";
	}
	#endregion
	#region Ring
	public class _Ring
	{
		public _Id _id = new _Id ();
		public class _Id
		{
			public int drum_Kit, temple_Block;
			public Taiko taiko = new Taiko ();
			public class Taiko
			{
				public int dong, ka;
			}
		}
		public Sprite sprite = new Sprite ();
		public class Sprite
		{
			public readonly int size = 50;
		}
		public readonly string sprite_Name = "Effect_Ring";
		public _Drum_Kit _drum_Kit = new _Drum_Kit ();
		public class _Drum_Kit
		{
			public readonly float time = 0.1f, scale_Speed = 3, alpha_Speed = 4;
		}
		public _Taiko _taiko = new _Taiko ();
		/// <summary>
		/// Both taiko types share one hold time; dong grows and fades at twice the ka speeds.
		/// </summary>
		public class _Taiko
		{
			public readonly float time = 0.1f;
			public Dong _dong = new Dong ();
			public class Dong
			{
				public readonly float scale_Speed = 8, alpha_Speed = 8;
			}
			public Ka _ka = new Ka ();
			public class Ka
			{
				public readonly float scale_Speed = 4, alpha_Speed = 4;
			}
		}
		public _Temple_Block _temple_Block = new _Temple_Block ();
		public class _Temple_Block
		{
			public readonly float time = 0.2f, scale_Speed = 2, alpha_Speed = 4;
		}
	}
	#endregion
	#endregion
}
