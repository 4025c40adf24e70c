/*
 * Creates and steps background weather particles (rain, thunderstorm rain, snow, leaves, cherry
 * petals and glow) stored in eff.effects and addressed by Id. Each kind has a spawn method that
 * fills the entry from random draws within the nested readonly config classes, and an update
 * method that moves it, fades it and ends it. Rain moves along a fixed angle; the other kinds get
 * their new position from mag.bg.weather, which also rewrites step and speed.x by ref. The _margin
 * bounds are shared scratch fields, refilled from the player position and camera size on every
 * out-of-area check. Init must run before Rain so the rain type ids are assigned.
 */
using UnityEngine;

public class Effect__Type__Background : MyBehaviour {
	//Mag:
	public Manager mag;
	public Effect__Manager eff;

	//共通ステータス
	private _Common _common = new _Common();
	//外に出口する領域ステータス
	private _Margin _margin = new _Margin();
	//消える時に透明化するまでの時間
	private _Disappear _disappear = new _Disappear();
	//雨ステータス
	public _Rain _rain = new _Rain();
	//雪ステータス
	public _Snow _snow = new _Snow();
	//落ち葉ステータス
	public _Leaf _leaf = new _Leaf();
	//桜ステータス
	public _Sakura _sakura = new _Sakura();
	//飛蛍ステータス
	public _Glow _glow = new _Glow();

	public Effect__Type__Background() : base () {
	}

	/// <summary>
	/// Only rain needs setup; the other kinds read only readonly config values.
	/// </summary>
	public void Init()
	{
		Rain__Init();
	}

	//角度調節
	private void Sprite__Direction(int Id, float Speed_X_Prev)
	{
		// The facing is rewritten only on the frame when horizontal speed changes sign, so a
		// particle keeps its flip while it drifts one way.
		if (Term__Sprite__Direction__Change(Id, Speed_X_Prev) == true)
		{
			if (eff.effects[Id].speed.x >= 0)
			{
				// Moving right or standing still: both X scale and sprite angle are forced to
				// their absolute values, whatever sign the spawn method gave them.
				Sprite__Direction_(Id, Mathf.Abs(MyExtension.ScaleX(eff.effects[Id].obj)), Mathf.Abs(eff.effects[Id]._sprite.angle));
			}
			else
			{
				// Moving left: the Opposite of the absolute values is used. For example, after a
				// change from 3 to -1, the X scale becomes Opposite(|scaleX|).
				Sprite__Direction_(Id, MyExtension.Opposite(Mathf.Abs(MyExtension.ScaleX(eff.effects[Id].obj))), MyExtension.Opposite(Mathf.Abs(eff.effects[Id]._sprite.angle)));
			}
		}
	}
	/// <summary>
	/// Returns true only when the sign crosses: positive to zero or below, or negative to zero or
	/// above. A previous speed of exactly 0 never counts, so 0 to 5 leaves the facing unchanged.
	/// </summary>
	private bool Term__Sprite__Direction__Change(int Id, float Speed_X_Prev)
	{
		if (Speed_X_Prev > 0 && eff.effects[Id].speed.x <= 0)
		{
			return true;
		}
		else if (Speed_X_Prev < 0 && eff.effects[Id].speed.x >= 0)
		{
			return true;
		}

		return false;
	}
	/// <summary>
	/// Goes through eff's setters, so the pivot scale and the sprite angle are updated together.
	/// </summary>
	private void Sprite__Direction_(int Id, float Scale, float Angle)
	{
		eff.Set__Pivot__Scale__X(Id, Scale);
		eff.Set__Sprite__Angle(Id, Angle);
	}

	//領域外判定、頂点
	private bool Term__Margin__Outside__Top(int Id)
	{
		// The orthographic size of the default camera scales the half screen size into world units
		// for all four bounds.
		float Camera_Size = mag.camera.cameras[mag.camera._id._default].orthographicSize;

		// The left and right bounds are the same for both vertical variants, so they are shared
		// here.
		Margin__Outside__Horizontal(Camera_Size);

		// The Top variant uses TPS(1) of slack above and TPS(2) below; the Bottom variant swaps
		// the two. Nothing else differs between them.
		Set(ref _margin.y.top, mag.player.phy.position.world.y + (MyExtension.Half(_Screen.height) * Camera_Size) + MyExtension.TPS(1));
		Set(ref _margin.y.bottom, mag.player.phy.position.world.y - (MyExtension.Half(_Screen.height) * Camera_Size) - MyExtension.TPS(2));

		return Term__Margin__Outside_(Id);
	}
	//領域外判定、底辺
	private bool Term__Margin__Outside__Bottom(int Id)
	{
		float Camera_Size = mag.camera.cameras[mag.camera._id._default].orthographicSize;

		Margin__Outside__Horizontal(Camera_Size);

		// Used by falling kinds, and differs from the Top variant only in these two slack values.
		Set(ref _margin.y.top, mag.player.phy.position.world.y + (MyExtension.Half(_Screen.height) * Camera_Size) + MyExtension.TPS(2));
		Set(ref _margin.y.bottom, mag.player.phy.position.world.y - (MyExtension.Half(_Screen.height) * Camera_Size) - MyExtension.TPS(1));

		return Term__Margin__Outside_(Id);
	}
	//横軸計算
	private void Margin__Outside__Horizontal(float Camera_Size)
	{
		// The horizontal slack is TPS of _common.offset (20) on each side of the half-width span
		// around the player.
		Set(ref _margin.x.left, mag.player.phy.position.world.x - MyExtension.Half(_Screen.width) * Camera_Size - MyExtension.TPS(_common.offset));
		Set(ref _margin.x.right, mag.player.phy.position.world.x + MyExtension.Half(_Screen.width) * Camera_Size + MyExtension.TPS(_common.offset));
	}
	//領域外判定のメイン
	private bool Term__Margin__Outside_(int Id)
	{
		// The comparisons are strict, so a particle exactly on a bound still counts as inside. The
		// result is valid only right after one of the two callers has refilled _margin.
		if (eff.effects[Id].position.y > _margin.y.top ||
			eff.effects[Id].position.y < _margin.y.bottom ||

			eff.effects[Id].position.x < _margin.x.left ||
			eff.effects[Id].position.x > _margin.x.right)
		{
			return true;
		}

		return false;
	}

	//消える
	private bool Term__Disappear(int Id, int State, float Alpha)
	{
		// Fading starts when no weather effect is active or when the current weather id differs
		// from the kind that spawned this particle. While the weather still matches, alpha is left
		// alone.
		if (!mag.bg.weather.Term__Effect() || mag.bg.weather.id != State)
		{
			// Alpha is the spawn alpha stored in alpha_Speed, times 2. A particle spawned at 0.6
			// loses TiMe(1.2) per call, so brighter particles lose alpha in larger steps.
			eff.effects[Id]._sprite.alpha -= MyExtension.TiMe(Alpha * _disappear.alpha_Speed);

			if (eff.effects[Id]._sprite.alpha <= 0)
			{
				return true;
			}
		}
		return false;
	}

	//●●●
	//●●●エフェクト
	//●●●

	#region 雨
	private void Rain__Init()
	{
		// A shared counter starting at -1 is passed by ref to Order for both fields in this order.
		// Before this runs, both ids are 0, so Rain's first branch would catch every type and the
		// thunderstorm branch could not be reached.
		int Index = -1;

		Order(ref Index, ref _rain.type.rain);
		Order(ref Index, ref _rain.type.thunderstorm);
	}
	//エフェクト生成
	public void Rain(int Id)
	{
		//基本設定
		eff.Set__Offset(Id, _common.offset);
		eff.Set__Pivot__Position__Standard(Id);
		eff.Set__Sprite__Name(Id, _rain.sprite_Name);
		eff._Sprite_Size(Id, _rain.sprite.size);
		eff._Sprite_Depth(Id, _Sprite.depth.effect_Front.front);

		//スプライトステータス
		eff.Set__Sprite__Step__Zero(Id);
		// Unity's float Random.Range includes both ends, so alpha falls in 0.4–0.6. The same value
		// is stored as the fade rate used by Term__Disappear.
		float _Alpha = Random.Range(_rain.sprite.alpha.min, _rain.sprite.alpha.max);
		eff.Set__Sprite__Alpha(Id, _Alpha, false);
		eff.Set__Sprite__Alpha_Speed(Id, _Alpha);

		//スケール
		float _Scale = Random.Range(_rain.scale.min, _rain.scale.max);
		// Rain is drawn thinner than it is tall: a draw of 1.0 gives an X scale of 0.4 and a Y
		// scale of 1.0.
		eff.Set__Pivot__Scale__XY(Id, _Scale * _rain.scale.x_Offset, _Scale);

		//天気に応じて冗長調節
		if (eff.effects[Id].type == _rain.type.rain)
		{
			// The base angle comes from the weather manager's config and the speed from this class
			// (500 for rain, 750 for thunderstorm). If the type matches neither, no angle or speed
			// is set.
			Rain_(Id, mag.bg.weather._rain.type.rain.angle, _rain.move.speed.rain);
		}
		else if(eff.effects[Id].type == _rain.type.thunderstorm)
		{
			Rain_(Id, mag.bg.weather._rain.type.thunderstorm.angle, _rain.move.speed.thunderstorm);
		}
	}
	//雨調整タイプ
	private void Rain_(int Id, float Angle, float Speed)
	{
		//角度
		float Angle_ = Random.Range(Angle - _rain.angle.offset, Angle + _rain.angle.offset);
		// The sprite angle is drawn within ±5 degrees of the base angle. For example, a base of 20
		// gives a value in 15–25.
		eff.Set__Sprite__Angle(Id, Angle_);
		// The travel angle is the sprite angle minus 90, so the streak moves along its own long
		// axis.
		eff.Set__Move__Angle(Id, Angle_ + _rain.move.angle_Offset);

		//スピード
		eff.Set__Move__Speed(Id, Speed);
	}

	//雨更新処理
	public void Rain__Update(int Id)
	{
		//移動
		Vector2 _Position = AngleMove(MyExtension.TiMe(eff.effects[Id].move.speed), AngleMoveAngle(eff.effects[Id].move.angle));
		// Displacement is the TiMe-scaled speed along the stored move angle, added to the current
		// position.
		eff.Set__Position__Add(Id, _Position, true);

		//消滅管理
		if (eff.effects[Id].type == _rain.type.rain && Term__Disappear(Id, mag.bg.weather._id.rain, eff.effects[Id]._sprite.alpha_Speed))
		{
			// Each check returns right after End, so nothing reads the entry again once it has
			// ended.
			eff.End(Id);
			return;
		}
		//雷雨消滅管理
		if(eff.effects[Id].type == _rain.type.thunderstorm && Term__Disappear(Id, mag.bg.weather._id.thunderstorm, eff.effects[Id]._sprite.alpha_Speed))
		{
			eff.End(Id);
			return;
		}

		//外に出たら消滅
		if(Term__Margin__Outside__Bottom(Id))
		{
			// Falling particles are judged with the Bottom bounds variant.
			eff.End(Id);
			return;
		}
	}
	#endregion

	#region 雪
	//エフェクト生成
	public void Snow(int Id)
	{
		//基本設定
		eff.Set__Offset(Id, _common.offset);
		eff.Set__Pivot__Position__Standard(Id);
		eff.Set__Sprite__Name(Id, _snow.sprite_Name);
		eff._Sprite_Size(Id, _snow.sprite.size);
		eff._Sprite_Depth(Id, _Sprite.depth.effect_Front.front);

		//スプライトステータス
		eff.Set__Sprite__Step__Zero(Id);
		float _Alpha = Random.Range(_snow.sprite.alpha.min, _snow.sprite.alpha.max);
		eff.Set__Sprite__Alpha(Id, _Alpha, false);
		eff.Set__Sprite__Alpha_Speed(Id, _Alpha);
		
		//スケール
		float _Scale = Random.Range(_snow.scale.min, _snow.scale.max);
		// A single uniform scale, unlike rain's stretched X.
		eff.Set__Pivot__Scale(Id, _Scale);

		//ステータス設定
		eff.Set__Step(Id, Random.Range(0, 2));
		// The draw in 10–15 is used both as the X acceleration and as move.speed. The integer
		// Random.Range(0, 2) above excludes 2, so the step is 0 or 1.
		float Speed_X = Random.Range(_snow.speed.x.min, _snow.speed.x.max);
		eff.Set__Speed_Accelerate__X(Id, Speed_X);
		eff.Set__Move__Speed(Id, Speed_X);
		eff.Set__Speed__Y(Id, Random.Range(_snow.speed.y.min, _snow.speed.y.max));
	}

	//エフェクト更新処理
	public void Snow__Update(int Id)
	{
		//反発移動
		eff.effects[Id].position =
			mag.bg.weather.Snow__Update__Position(ref eff.effects[Id].step,
			ref eff.effects[Id].speed.x,
			eff.effects[Id].speed.accelerate.x,
			eff.effects[Id].move.speed,
			eff.effects[Id].speed.y,
			eff.effects[Id].position);

		//消滅管理
		if(Term__Disappear(Id, mag.bg.weather._id.snow, eff.effects[Id]._sprite.alpha_Speed))
		{
			// The position and the ref step and speed.x have already been replaced by the weather
			// manager before this fade check.
			eff.End(Id);
			return;
		}

		//外に出たら消滅
		if (Term__Margin__Outside__Bottom(Id))
		{
			eff.End(Id);
			return;
		}
	}
	#endregion

	#region 落ち葉
	//エフェクト生成
	public void Leaf(int Id)
	{
		//基本設定
		eff.Set__Offset(Id, _common.offset);
		eff.Set__Pivot__Position__Standard(Id);
		eff.Set__Sprite__Name(Id, _leaf.sprite_Name);
		eff._Sprite_Size(Id, _leaf.sprite.size);
		eff._Sprite_Depth(Id, _Sprite.depth.effect_Front.front);

		//スプライトステータス
		eff.Set__Sprite__Step__Zero(Id);
		float _Alpha = Random.Range(_leaf.sprite.alpha.min, _leaf.sprite.alpha.max);
		eff.Set__Sprite__Alpha(Id, _Alpha, false);
		eff.Set__Sprite__Alpha_Speed(Id, _Alpha);

		//ステータス設定
		eff.Set__Step(Id, Random.Range(0, 2));
		// Scale is drawn in 0.5–1.5 and angle in 10–30. Y always takes the positive scale, and
		// only X carries the flip.
		float _Scale = Random.Range(_leaf.scale.min, _leaf.scale.max);
		float _Angle = Random.Range(_leaf.angle.min, _leaf.angle.max);
		eff.Set__Pivot__Scale__Y(Id, _Scale);

		//角度調節
		if(eff.effects[Id].step == 0)
		{
			// A step of 0 keeps the drawn values, so the leaf faces one way. A step of 1 uses
			// their Opposite, mirroring the leaf to the other side.
			Leaf_(Id, _Scale, _Angle);
		}
		else
		{
			Leaf_(Id, MyExtension.Opposite(_Scale), MyExtension.Opposite(_Angle));
		}

		//速度
		float Speed_X = Random.Range(_leaf.speed.x.limit.min, _leaf.speed.x.limit.max);
		// The drawn value, 10–20, is the speed limit passed to the weather manager, not a starting
		// velocity.
		eff.Set__Move__Speed(Id, Speed_X);											//限界移動速度
		// The acceleration is the limit times 0.75. For example, a limit of 16 gives 12.
		eff.Set__Speed_Accelerate__X(Id, eff.effects[Id].move.speed * _leaf.speed.x.accelerate_Ratio);
		eff.Set__Speed__Y(Id, Random.Range(_leaf.speed.y.min, _leaf.speed.y.max));	//落下速度
	}

	//葉っぱの向き調節、プレハブ都合上スケールの符号で調節
	private void Leaf_(int Id, float Scale, float Angle)
	{
		// Unlike Sakura_, this writes the object's X scale and the stored sprite angle directly,
		// not through eff's setters.
		ScaleSetX(eff.effects[Id].obj, Scale);
		Set(ref eff.effects[Id]._sprite.angle, Angle);
	}

	//エフェクト更新処理
	public void Leaf__Update(int Id)
	{
		// This must be read before the position call, because that call overwrites speed.x by ref.
		// Sprite__Direction compares the old and new values.
		float Speed_X_Prev = eff.effects[Id].speed.x;

		//反発移動
		eff.effects[Id].position =
			mag.bg.weather.Leaf__Update__Position(ref eff.effects[Id].step,
			ref eff.effects[Id].speed.x,
			eff.effects[Id].speed.accelerate.x,
			eff.effects[Id].move.speed,
			eff.effects[Id].speed.y,
			eff.effects[Id].position);

		//方向調節
		Sprite__Direction(Id, Speed_X_Prev);

		//消滅管理
		if (Term__Disappear(Id, mag.bg.weather._id.leaf, eff.effects[Id]._sprite.alpha_Speed))
		{
			eff.End(Id);
			return;
		}

		//外に出たら消去
		if (Term__Margin__Outside__Bottom(Id))
		{
			eff.End(Id);
			return;
		}
	}
	#endregion

	#region 桜
	//エフェクト生成
	public void Sakura(int Id)
	{
		//基本設定
		eff.Set__Offset(Id, _common.offset);
		eff.Set__Pivot__Position__Standard(Id);
		eff.Set__Sprite__Name(Id, _sakura.sprite_Name);
		eff._Sprite_Size(Id, _sakura.sprite.size);
		eff._Sprite_Depth(Id, _Sprite.depth.effect_Front.front);

		//スプライトステータス
		eff.Set__Sprite__Step__Zero(Id);
		float _Alpha = Random.Range(_sakura.sprite.alpha.min, _sakura.sprite.alpha.max);
		eff.Set__Sprite__Alpha(Id, _Alpha, false);
		eff.Set__Sprite__Alpha_Speed(Id, _Alpha);

		//ステータス設定
		eff.Set__Step(Id, Random.Range(0, 2));
		float _Scale = Random.Range(_sakura.scale.min, _sakura.scale.max);
		float _Angle = Random.Range(_sakura.angle.min, _sakura.angle.max);
		eff.Set__Pivot__Scale__Y(Id, _Scale);

		//角度調節
		if (eff.effects[Id].step == 0)
		{
			Sakura_(Id, _Scale, _Angle);
		}
		else
		{
			Sakura_(Id, MyExtension.Opposite(_Scale), MyExtension.Opposite(_Angle));
		}

		//速度
		float Speed_X = Random.Range(_sakura.speed.x.limit.min, _sakura.speed.x.limit.max);
		eff.Set__Move__Speed(Id, Speed_X);												//限界移動速度
		eff.Set__Speed_Accelerate__X(Id, eff.effects[Id].move.speed * _sakura.speed.x.accelerate_Ratio);
		eff.Set__Speed__Y(Id, Random.Range(_sakura.speed.y.min, _sakura.speed.y.max));	//落下速度
	}

	//花びらの向き調節、プレハブ都合上スケールの符号で調節
	private void Sakura_(int Id, float Scale, float Angle)
	{
		eff.Set__Pivot__Scale__X(Id, Scale);
		eff.Set__Sprite__Angle(Id, Angle);
	}

	//エフェクト更新処理
	public void Sakura__Update(int Id)
	{
		// Read before the weather call for the same reason as in Leaf__Update: it is the
		// pre-update speed used to detect a sign change.
		float Speed_X_Prev = eff.effects[Id].speed.x;

		//反発移動
		eff.effects[Id].position =
			mag.bg.weather.Sakura__Update__Position(ref eff.effects[Id].step,
			ref eff.effects[Id].speed.x,
			eff.effects[Id].speed.accelerate.x,
			eff.effects[Id].move.speed,
			eff.effects[Id].speed.y,
			eff.effects[Id].position);

		//方向調節
		Sprite__Direction(Id, Speed_X_Prev);

		//消滅管理
		if (Term__Disappear(Id, mag.bg.weather._id.sakura, eff.effects[Id]._sprite.alpha_Speed))
		{
			eff.End(Id);
			return;
		}

		//外に出たら消去
		if (Term__Margin__Outside__Bottom(Id))
		{
			eff.End(Id);
			return;
		}
	}
	#endregion

	#region 飛蛍
	//エフェクト生成
	public void Glow(int Id)
	{
		//基本設定
		eff.Set__Offset(Id, _common.offset);
		eff.Set__Pivot__Position__Standard(Id);
		eff.Set__Sprite__Name(Id, _glow.sprite_Name);
		eff._Sprite_Size(Id, _glow.sprite.size);
		eff._Sprite_Depth(Id, _Sprite.depth.effect_Front.front);

		//スプライトステータス
		eff.Set__Sprite__Time(Id, mag.bg.weather._glow.sprite.time);

		// Glow sets its sprite time from weather config instead of zeroing the sprite step as the
		// other kinds do. The timer drives the frame loop in Glow__Update.
		float _Alpha = Random.Range(_glow.sprite.alpha.min, _glow.sprite.alpha.max);
		eff.Set__Sprite__Alpha(Id, _Alpha, false);
		eff.Set__Sprite__Alpha_Speed(Id, _Alpha);

		//スケール
		float _Scale = Random.Range(_glow.scale.min, _glow.scale.max);
		eff.Set__Pivot__Scale(Id, _Scale);

		//速度
		eff.Set__Step(Id, Random.Range(0, 2));
		// The order of the relation is reversed from leaves: the drawn value (15–30) is the
		// acceleration, and the limit is the acceleration times 0.75. For example, 20 gives a
		// limit of 15.
		float Speed_X = Random.Range(_glow.speed.x.accelerate.min, _glow.speed.x.accelerate.max);
		eff.Set__Speed_Accelerate__X(Id, Speed_X);
		eff.Set__Move__Speed(Id, eff.effects[Id].speed.accelerate.x * _glow.speed.x.limit_Ratio);
		eff.Set__Speed__Y(Id, Random.Range(_glow.speed.y.min, _glow.speed.y.max));
	}

	//エフェクト更新処理
	public void Glow__Update(int Id)
	{
		//反発移動
		eff.effects[Id].position =
			mag.bg.weather.Glow__Update__Position(ref eff.effects[Id].step,
			ref eff.effects[Id].speed.x,
			eff.effects[Id].speed.accelerate.x,
			eff.effects[Id].move.speed,
			eff.effects[Id].speed.y,
			eff.effects[Id].position);

		//スプライト制御
		if (Term_Timer_Step_Loop
			(ref eff.effects[Id]._sprite.step,
			1,															//Step初期値
			2,															//Step
			ref eff.effects[Id]._sprite.timer,
			eff.effects[Id]._sprite.time, 
			true))
		{
			// The sprite is refreshed only when the timer loop reports a step change, with the
			// step cycling between the start value 1 and 2.
			Sprite_Refresh(ref eff.effects[Id].sprite, eff.effects[Id].sprite_Name, eff.effects[Id]._sprite.step);
		}

		//消滅管理
		if (Term__Disappear(Id, mag.bg.weather._id.glow, eff.effects[Id]._sprite.alpha_Speed))
		{
			eff.End(Id);
			return;
		}

		//外に出たら消去
		if(Term__Margin__Outside__Top(Id))
		{
			// Glow is judged with the Top bounds variant, unlike the falling kinds.
			eff.End(Id);
			return;
		}
	}
	#endregion

	//●●●
	//●●●クラス、参照用
	//●●●

	//共通事項
	public class _Common
	{
		//フレームレート誤差
		public readonly int offset = 20;

		/// <summary>
		/// offset (20) is passed both to eff.Set__Offset at spawn and to TPS for the horizontal
		/// margin.
		/// </summary>
		public _Common() { }
	}
	//外に出たと見なす領域
	public class _Margin
	{
		//左右
		public X x = new X();
		/// <summary>
		/// These are plain mutable fields, refilled on every check, so no values carry over between
		/// particles.
		/// </summary>
		public class X
		{
			public float left;
			public float right;
		}

		//上下
		public Y y = new Y();
		public class Y
		{
			public float top;
			public float bottom;
		}

		public _Margin() { }
	}
	//消える時に透明化するまでの時間
	public class _Disappear
	{
		/// <summary>
		/// The multiplier applied to each particle's spawn alpha when fading.
		/// </summary>
		public readonly float alpha_Speed = 2;

		public _Disappear() { }
	}
	//雨のステータス
	public class _Rain
	{
		//タイプ
		public Type type = new Type();
		/// <summary>
		/// Assigned by Rain__Init and then compared against eff.effects[Id].type.
		/// </summary>
		public class Type
		{
			//通常時
			public int rain;
			//雷雨
			public int thunderstorm;
		}

		//移動
		public Move move = new Move();
		public class Move
		{
			//角度補正
			public readonly float angle_Offset = -90;

			//移動速度
			public Speed speed = new Speed();
			public class Speed
			{
				//雨
				public readonly float rain = 500;
				//雷雨
				public readonly float thunderstorm = 750;
			}
		}

		//スケール
		public Scale scale = new Scale();
		/// <summary>
		/// x_Offset multiplies only the X scale.
		/// </summary>
		public class Scale
		{
			//大きさ最小値
			public readonly float min = 0.75f;
			//大きさ最大値
			public readonly float max = 1.5f;

			//x軸調整
			public readonly float x_Offset = 0.4f;
		}
		
		//角度
		public Angle angle = new Angle();
		public class Angle
		{
			//誤差角度
			public readonly float offset = 5;
		}

		//スプライトステータス
		public Sprite sprite = new Sprite();
		public class Sprite
		{
			//大きさ
			public readonly Vector2 size = new Vector2(2, 4);

			public Alpha alpha = new Alpha();
			public class Alpha
			{
				//不透明度最小値
				public readonly float min = 0.4f;
				//不透明度最大値
				public readonly float max = 0.6f;
			}
		}

		//リソースネーム
		public readonly string sprite_Name = "Plane";
	}
	//雪のステータス
	public class _Snow
	{
		//移動
		public Speed speed = new Speed();
		public class Speed
		{
			//移動速度
			public X x = new X();
			public class X
			{
				/// <summary>
				/// Used as both acceleration and speed limit for snow.
				/// </summary>
				public readonly float min = 10;
				public readonly float max = 15;
			}

			public Y y = new Y();
			public class Y
			{
				public readonly float min = 5;
				public readonly float max = 10;
			}
		}

		//スケール
		public Scale scale = new Scale();
		public class Scale
		{
			//大きさ最小値
			public readonly float min = 0.75f;
			//大きさ最大値
			public readonly float max = 1.5f;
		}

		//スプライトステータス
		public Sprite sprite = new Sprite();
		public class Sprite
		{
			//大きさ
			public readonly int size = 5;

			public Alpha alpha = new Alpha();
			public class Alpha
			{
				//不透明度最小値
				public readonly float min = 0.5f;
				//不透明度最大値
				public readonly float max = 0.9f;
			}
		}

		//リソースネーム
		public readonly string sprite_Name = "Effect_Background_Snow";
	}
	//落ち葉のステータス
	public class _Leaf
	{
		//移動
		public Speed speed = new Speed();
		public class Speed
		{
			//速度
			public X x = new X();
			public class X
			{
				//速度
				public Limit limit = new Limit();
				public class Limit
				{
					/// <summary>
					/// The speed limit range; the acceleration is derived from it through
					/// accelerate_Ratio.
					/// </summary>
					public readonly float min = 10;
					public readonly float max = 20;
				}

				//加速度と現時点での速度の乗算
				public readonly float accelerate_Ratio = 0.75f;
			}

			public Y y = new Y();
			public class Y
			{
				public readonly float min = 5;
				public readonly float max = 7.5f;
			}
		}

		//スケール
		public Scale scale = new Scale();
		public class Scale
		{
			//大きさ最小値
			public readonly float min = 0.5f;
			//大きさ最大値
			public readonly float max = 1.5f;
		}

		//角度
		public Angle angle = new Angle();
		public class Angle
		{
			//誤差角度
			public readonly float min = 10;
			/// <summary>
			/// Used as a magnitude whose sign is set by the spawn step.
			/// </summary>
			public readonly float max = 30;
		}

		//スプライトステータス
		public Sprite sprite = new Sprite();
		public class Sprite
		{
			//大きさ
			public readonly Vector2 size = new Vector2(6, 5);

			public Alpha alpha = new Alpha();
			public class Alpha
			{
				//不透明度最小値
				public readonly float min = 0.5f;
				//不透明度最大値
				public readonly float max = 0.9f;
			}
		}

		//リソースネーム
		public readonly string sprite_Name = "Effect_Background_Leaf";
	}
	//桜のステータス
	public class _Sakura
	{
		//移動
		public Speed speed = new Speed();
		public class Speed
		{
			//速度
			public X x = new X();
			public class X
			{
				//速度
				public Limit limit = new Limit();
				public class Limit
				{
					/// <summary>
					/// Same speed limit range as leaves.
					/// </summary>
					public readonly float min = 10;
					public readonly float max = 20;
				}

				//加速度と現時点での速度の乗算
				public readonly float accelerate_Ratio = 0.75f;
			}

			public Y y = new Y();
			public class Y
			{
				public readonly float min = 5;
				public readonly float max = 7.5f;
			}
		}

		//スケール
		public Scale scale = new Scale();
		public class Scale
		{
			//大きさ最小値
			public readonly float min = 0.5f;
			//大きさ最大値
			public readonly float max = 1.25f;
		}

		//角度
		public Angle angle = new Angle();
		public class Angle
		{
			//誤差角度
			public readonly float min = 0;
			/// <summary>
			/// The range starts at 0, so a petal can spawn with no tilt.
			/// </summary>
			public readonly float max = 30;
		}

		//スプライトステータス
		public Sprite sprite = new Sprite();
		public class Sprite
		{
			//大きさ
			public readonly Vector2 size = new Vector2(6, 5);

			public Alpha alpha = new Alpha();
			public class Alpha
			{
				//不透明度最小値
				public readonly float min = 0.5f;
				//不透明度最大値
				public readonly float max = 0.9f;
			}
		}

		//リソースネーム
		public readonly string sprite_Name = "Effect_Background_Sakura";
	}
	//飛蛍のステータス
	public class _Glow
	{
		//移動
		public Speed speed = new Speed();
		public class Speed
		{
			//速度
			public X x = new X();
			public class X
			{
				//加速度
				public Accelerate accelerate = new Accelerate();
				public class Accelerate
				{
					//加速度の最小値と最大値
					public readonly float min = 15;
					/// <summary>
					/// The acceleration range; the speed limit is derived from it through
					/// limit_Ratio.
					/// </summary>
					public readonly float max = 30;
				}

				//加速度と限界速度の乗算
				public readonly float limit_Ratio = 0.75f;
			}

			public Y y = new Y();
			public class Y
			{
				/// <summary>
				/// Passed to the weather manager as speed.y, which is used with the Top bounds
				/// variant.
				/// </summary>
				public readonly float min = 15;
				public readonly float max = 30;
			}
		}

		//スケール
		public Scale scale = new Scale();
		public class Scale
		{
			//大きさ最小値
			public readonly float min = 0.75f;
			//大きさ最大値
			public readonly float max = 1.5f;
		}

		//スプライトステータス
		public Sprite sprite = new Sprite();
		public class Sprite
		{
			//大きさ
			public readonly int size = 5;

			public Alpha alpha = new Alpha();
			public class Alpha
			{
				//不透明度最小値
				public readonly float min = 0.5f;
				//不透明度最大値
				public readonly float max = 1;
			}
		}

		//リソースネーム
		public readonly string sprite_Name = "Effect_Background_Glow";
	}
}
