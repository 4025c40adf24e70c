/*
 * Builds the shared static _Dressing tables at startup. Init copies the hair and hat atlases,
 * numbers the dressing types and sizes the per-type arrays from their count. It then builds
 * slot-type ranges for body and handheld, maps each type to its data key, and numbers the sprite
 * categories for face, head, hair, hat, body and foot. Most numbering passes one counter by ref
 * through a sequence of Order calls, reset to -1 per group, so the position of each call matters.
 * Default then fills the default id per type, and Common__Container allocates one type's _Common
 * entries. Several steps release their source fields afterwards, so a second Init on the same
 * object fails.
 */
using UnityEngine;

public partial class	Init__Db__Dressing
{	public	Init__Database			db;
	public	Init__Db__Dressing__Color	_color;
	public	Init__Db__Dressing__Face	_face;
	public	Init__Db__Dressing__Head	_head;
	public	Init__Db__Dressing__Hat		_hat;
	public	Init__Db__Dressing__Body	_body;
	public	Init__Db__Dressing__Foot	_foot;
	public	Init__Db__Dressing__Handheld	_handheld;
	/// <summary>
	/// Read once in Sprite__Hat for the hat count, then released.
	/// </summary>
	public	Player__Image		player_Image;

	/// <summary>
	/// Inspector-assigned atlases; Altas_ copies them into _Dressing and then nulls these fields.
	/// </summary>
	public	UIAtlas[]			altas_Hair;
	public	UIAtlas[]			altas_Hat;			
}
public partial class	Init__Db__Dressing
{	public	class	_Progress
	{
		public	int	expand_Id;
		public	int	slot_Type	=	-1;

		public	bool	main_Menu	=	true;
	}
}
public partial class	Init__Db__Dressing : MyBehaviour
{	public void	Init()
	{	Altas_();

		// Type_ must precede Slot_Type_ and Data_Key_, since both index arrays by the _type fields
		// and rely on the arrays Type_ sizes from _type.number.
		Type_();
		Slot_Type_();
		Data_Key_();
		// Sprite_ reads player_Image, so that field must be assigned before Init runs.
		Sprite_();
	}

	private	void	Altas_()
	{	Altas__( ref _Dressing.altas_Hair, altas_Hair );
		Altas__( ref _Dressing.altas_Hat , altas_Hat  );
		altas_Hair	= null;
		altas_Hat	= null;
	}
	private	void	Altas__( ref UIAtlas[] Altas_Db, UIAtlas[] Altas_Init )
	{
	// A new array is built and filled element by element, so _Dressing keeps its own array while
	// sharing the atlas objects; an empty source gives an empty array.
	Altas_Db	=	new UIAtlas[ Altas_Init.Length ];
	for( int i = 0; i < Altas_Db.Length; i ++ )
	{	Altas_Db[ i ]
		=	Altas_Init[ i ];
	}
	}


	private	void	Type_()
	{
	// j starts at -1 and is shared by every call below, so each field's result follows from its
	// place in this list; inserting a type anywhere shifts every later one and number.
	int	j	= -1;
	Order( ref j, ref _Dressing._type.face		);
	Order( ref j, ref _Dressing._type.head 		);
	Order( ref j, ref _Dressing._type.hat  		);
	Order(ref  j, ref _Dressing._type.body		);
	Order( ref j, ref _Dressing._type.foot 		);
	Order( ref j, ref _Dressing._type.handheld	);
	Order( ref j, ref _Dressing._type._color.head	);
	Order( ref j, ref _Dressing._type._color.body	);
	Order( ref j, ref _Dressing._type._color.hair	);

	Order( ref j, ref _Dressing._type._color.eyeball);
	Order( ref j, ref _Dressing._type._color.eyelid	);
	Order( ref j, ref _Dressing._type._color.nose	);
	Order( ref j, ref _Dressing._type._color.mouth	);

	// number is ordered after all thirteen types, and the four arrays below are sized by it;
	// _commons only gets its outer array here, with each row filled later by Common__Container.
	Order( ref j, ref _Dressing._type.number	);
	_Dressing.data_Keys	= new string[	_Dressing._type.number ];
	_Dressing._id.numbers	= new int[	_Dressing._type.number ];
    _Dressing._id._defaults	= new int[	_Dressing._type.number ];
	_Dressing._commons	= new _Dressing._Common[ _Dressing._type.number ][];
	}
	private	void	Slot_Type_()
	{
	_Dressing.slot_Types	= new _Dressing.Slot_Types[ _Dressing._type.number ][];
	// Every type first gets a single default Slot_Types, so types without their own slot ranges
	// still have one entry at index 0.
	for( int i = 0; i < _Dressing.slot_Types.Length; i ++ )
	{	_Dressing.slot_Types[ i ]		= new _Dressing.Slot_Types[ 1 ];
		_Dressing.slot_Types[ i ][ 0 ]	= new _Dressing.Slot_Types();
	}
	// These replace the body and handheld rows built above with one entry per slot type.
	Slot_Type__Body();		Slot_Type__Handheld();
	}
	private	void	Slot_Type__Body()
	{	int	j	= -1;
	Order( ref j, ref _Dressing.body_Slot_Type.common );
	Order( ref j, ref _Dressing.body_Slot_Type.male   );
	Order( ref j, ref _Dressing.body_Slot_Type.female );
	Order( ref j, ref _Dressing.body_Slot_Type.number );
	// The body row is sized by body_Slot_Type.number, which the Order calls just above set after
	// common, male and female.
	_Dressing.slot_Types[ _Dressing._type.body ]	= new _Dressing.Slot_Types[ _Dressing.body_Slot_Type.number ];
	for( int i = 0; i < _Dressing.slot_Types[ _Dressing._type.body ].Length; i ++ )
	{	_Dressing.slot_Types[ _Dressing._type.body ][ i ]
		= new _Dressing.Slot_Types();

		// The counter is reset for each entry, so every entry's start and end are ordered the same
		// way, whatever its index.
		j = -1;
		Order( ref j, ref _Dressing.slot_Types[ _Dressing._type.body ][ i ].start );
		Order( ref j, ref _Dressing.slot_Types[ _Dressing._type.body ][ i ].end   );
	}
	}
	private	void	Slot_Type__Handheld()
	{	int	k	= -1;
	Order( ref k, ref _Dressing.handheld_Slot_Type.hand   );
	Order( ref k, ref _Dressing.handheld_Slot_Type.nature );
	Order( ref k, ref _Dressing.handheld_Slot_Type.food   );
	Order( ref k, ref _Dressing.handheld_Slot_Type.daily  );
	Order( ref k, ref _Dressing.handheld_Slot_Type.weapon );
	Order( ref k, ref _Dressing.handheld_Slot_Type.number );
	_Dressing.slot_Types[ _Dressing._type.handheld ]	= new _Dressing.Slot_Types[ _Dressing.handheld_Slot_Type.number ];
	for( int i = 0; i < _Dressing.slot_Types[ _Dressing._type.handheld ].Length; i ++ )
	{	_Dressing.slot_Types[ _Dressing._type.handheld ][ i ]
		= new _Dressing.Slot_Types();

		// Reset per entry as in the body loop, so the start and end of each handheld slot type are
		// numbered alike.
		k = -1;
		Order( ref k, ref _Dressing.slot_Types[ _Dressing._type.handheld ][ i ].start );
		Order( ref k, ref _Dressing.slot_Types[ _Dressing._type.handheld ][ i ].end   );
	}
	}
	private	void	Data_Key_()
	{
	// Each type index from Type_ receives its data key string, so data_Keys lines up with _type
	// for later lookups.
	Set( ref _Dressing.data_Keys[ _Dressing._type.face  ], _Dressing._data_Key.face		);
	Set( ref _Dressing.data_Keys[ _Dressing._type.head  ], _Dressing._data_Key.head		);
	Set( ref _Dressing.data_Keys[ _Dressing._type.hat   ], _Dressing._data_Key.hat		);
	Set( ref _Dressing.data_Keys[ _Dressing._type.body  ], _Dressing._data_Key.body		);
	Set( ref _Dressing.data_Keys[ _Dressing._type.foot  ], _Dressing._data_Key.foot		);
	Set( ref _Dressing.data_Keys[ _Dressing._type.handheld ], _Dressing._data_Key.handheld	);

	Set( ref _Dressing.data_Keys[ _Dressing._type._color.head    ], _Dressing._data_Key._color.head		);
	Set( ref _Dressing.data_Keys[ _Dressing._type._color.body    ], _Dressing._data_Key._color.body		);
	Set( ref _Dressing.data_Keys[ _Dressing._type._color.hair    ], _Dressing._data_Key._color.hair		);
	Set( ref _Dressing.data_Keys[ _Dressing._type._color.eyeball ], _Dressing._data_Key._color.eyeball	);
	Set( ref _Dressing.data_Keys[ _Dressing._type._color.eyelid  ], _Dressing._data_Key._color.eyelid	);
	Set( ref _Dressing.data_Keys[ _Dressing._type._color.nose    ], _Dressing._data_Key._color.nose		);
	Set( ref _Dressing.data_Keys[ _Dressing._type._color.mouth   ], _Dressing._data_Key._color.mouth	);
	// The key source is released after copying, so a second Data_Key_ call fails on its first
	// line.
	_Dressing._data_Key	= null;
	}
	private	void	Sprite_()
	{
	// Each helper starts a fresh local counter at -1, so the groups do not share one numbering.
	Sprite__Face();		Sprite__Head();		Sprite__Hair();
	Sprite__Hat();		Sprite__Body();		Sprite__Foot();
	}

	#region  __Face__

	private	void	Sprite__Face()
	{	Sprite__Face__Horizontal();	Sprite__Face__Eyes__Type();		Sprite__Face__Eyes__State();
		Sprite__Face__Nose();		Sprite__Face__Beard__Direction();	Sprite__Face__Beard__State();
		Sprite__Face__Mouth();		Sprite__Face__Direction();
	}
	private	void	Sprite__Face__Horizontal()
	{	int	j	= -1;
	Order( ref j, ref _Dressing._face.right	);
	Order( ref j, ref _Dressing._face.left	);
	}
	private	void	Sprite__Face__Eyes__Type()
	{	int	j	= -1;
	Order( ref j, ref _Dressing._face.eyes.type.eyeball	);
	Order( ref j, ref _Dressing._face.eyes.type.socket	);
	Order( ref j, ref _Dressing._face.eyes.type.number	);
	}
	private	void	Sprite__Face__Eyes__State()
	{
	int	j	= -1;
	Order( ref j, ref _Dressing._face.eyes.state.standard	);
	Order( ref j, ref _Dressing._face.eyes.state.blink	);
	Order( ref j, ref _Dressing._face.eyes.state.tumble	);
	Order( ref j, ref _Dressing._face.eyes.state.kiss	);
	Order( ref j, ref _Dressing._face.eyes.state.defecate	);
	Order( ref j, ref _Dressing._face.eyes.state.sleep	);
	Order( ref j, ref _Dressing._face.eyes.state.shy	);
	Order( ref j, ref _Dressing._face.eyes.state.sneeze	);
	Order( ref j, ref _Dressing._face.eyes.state.tear	);
	// A new eye state must be inserted above this line so that number still comes after every
	// state.
	Order( ref j, ref _Dressing._face.eyes.state.number	);
	}
	private	void	Sprite__Face__Nose()
	{	int	j	= -1;
	Order( ref j, ref _Dressing._face.nose.standard	);
	Order( ref j, ref _Dressing._face.nose.side	);
	Order( ref j, ref _Dressing._face.nose.number	);
	}
	private	void	Sprite__Face__Beard__Direction()
	{	int	j	= -1;
	Order( ref j, ref _Dressing._face.beard.direction.standard	);
	Order( ref j, ref _Dressing._face.beard.direction.side		);
	Order( ref j, ref _Dressing._face.beard.direction.number	);
	}
	private	void	Sprite__Face__Beard__State()
	{	int	j	= -1;
	Order( ref j, ref _Dressing._face.beard.state.standard	);
	Order( ref j, ref _Dressing._face.beard.state.horizontal );
	Order( ref j, ref _Dressing._face.beard.state.vertical	);
	Order( ref j, ref _Dressing._face.beard.state.number	);
	}
	private	void	Sprite__Face__Mouth()
	{	int	j	= -1;
	Order( ref j, ref _Dressing._face.mouth.state.standard	);
	Order( ref j, ref _Dressing._face.mouth.state.side	);
	Order( ref j, ref _Dressing._face.mouth.state.horizontal);
	Order( ref j, ref _Dressing._face.mouth.state.vertical	);

	Order( ref j, ref _Dressing._face.mouth.state.sneeze	);
	Order( ref j, ref _Dressing._face.mouth.state.defecate	);
	Order( ref j, ref _Dressing._face.mouth.state.piss	);
	Order( ref j, ref _Dressing._face.mouth.state._null	);

	// Here number is set from the counter's value after _null through Set, not by another Order
	// call as in the other groups; j is passed by value, so the counter does not move past _null.
	Set( ref _Dressing._face.mouth.state.number, j	);
	}
	private	void	Sprite__Face__Direction()
	{	int	j	= -1;
	Order( ref j, ref _Dressing._face.direction.standard	);
	Order( ref j, ref _Dressing._face.direction.side	);
	Order( ref j, ref _Dressing._face.direction.front	);
	Order( ref j, ref _Dressing._face.direction.number	);
	}

	#endregion
	#region  __Head__

	private	void	Sprite__Head()
	{	int	j	= -1;
	Order( ref j, ref _Dressing._head.name.standard.joint		);	// -		-	standard
	Order( ref j, ref _Dressing._head.name.side.slim.standard	);	//	slim	-
	Order( ref j, ref _Dressing._head.name.side.slim.cover		);	//	slim	-	팔짱
	Order( ref j, ref _Dressing._head.name.back.bald		);	// -		-	bald
	Order( ref j, ref _Dressing._head.name.number );
	}
	#endregion
	#region  __Hair__

	private	void	Sprite__Hair()
	{	int	j	= -1;
	Order( ref j, ref _Dressing._hair.altas.male	);
	Order( ref j, ref _Dressing._hair.altas.female.middle.common	);
	Order( ref j, ref _Dressing._hair.altas.female.middle.other	);
	Order( ref j, ref _Dressing._hair.altas.female._short	);
	Order( ref j, ref _Dressing._hair.altas.female._long	);
	Order( ref j, ref _Dressing._hair.altas.female.other	);
	Order( ref j, ref _Dressing._hair.altas.small );
	// The counter is reset between the atlas group and each name group, so common and back names
	// are numbered separately.
	j	= -1;
	Order( ref j, ref _Dressing._hair.name.common.standard.slide	);	//	space	-	-	standard
	Order( ref j, ref _Dressing._hair.name.common.front.down	);
	Order( ref j, ref _Dressing._hair.name.common.back.up		);	//	slim	-	bald
	Order( ref j, ref _Dressing._hair.name.common.number );
	j	= -1;
	Order( ref j, ref _Dressing._hair.name.back.standard.up		);
	Order( ref j, ref _Dressing._hair.name.back.standard.slide		);
	Order( ref j, ref _Dressing._hair.name.back.number );
	}
	#endregion
	#region  __Hat__

	private	void	Sprite__Hat()
	{	Set(	ref _Dressing._hat.number, player_Image.head.hat_Upper_Objs.Length );
	player_Image		= null;
	int	j	= -1;
	Order( ref j, ref _Dressing._hat.altas.standard	);
	Order( ref j, ref _Dressing._hat.altas.accessory	);
	Order( ref j, ref _Dressing._hat.altas.animal.farm	);
	Order( ref j, ref _Dressing._hat.altas.animal.home	);
	Order( ref j, ref _Dressing._hat.altas.animal.wild	);
	Order( ref j, ref _Dressing._hat.altas.animal.large	);
	// Hat names get their own counter, separate from the atlas group above.
	j	= -1;
	Order( ref j, ref _Dressing._hat.name.standard.down	);
	Order( ref j, ref _Dressing._hat.name.standard.slide	);
	Order( ref j, ref _Dressing._hat.name.standard.mouth	);
	Order( ref j, ref _Dressing._hat.name.front.down	);
	Order( ref j, ref _Dressing._hat.name.front.mouth	);
	Order( ref j, ref _Dressing._hat.name.number	);
	}
	#endregion
	#region  __Body__

	private	void	Sprite__Body()
	{	int	j	= -1;
	Order( ref j, ref _Dressing._body.idle.standard	);
	Order( ref j, ref _Dressing._body.idle.droop.standard	);
	Order( ref j, ref _Dressing._body.idle.droop.close	);
	Order( ref j, ref _Dressing._body.idle.pocket	);
	Order( ref j, ref _Dressing._body.idle.slim	);
	Order( ref j, ref _Dressing._body.idle.kimono	);
	}
	#endregion
	#region  __Foot__

	private	void	Sprite__Foot()
	{	int	j	= -1;
	Order( ref j, ref _Dressing._foot._color.type.standard	);
	Order( ref j, ref _Dressing._foot._color.type.motion	);
	}

	#endregion
}
public partial class	Init__Db__Dressing : MyBehaviour
{	public void	Default()
	{
	// Default writes into _id._defaults, which Type_ allocates, so it must run after Init; each
	// type index gets the id of its starting item or colour.
	Set( ref _Dressing._id._defaults[ _Dressing._type.face ] , _Dressing._id.face.eyes.eyes_3						);
	Set( ref _Dressing._id._defaults[ _Dressing._type.head ] , _Dressing._id.head.standard						);
	Set( ref _Dressing._id._defaults[ _Dressing._type.hat  ] , _Dressing._id.hat.miner.orange					);
	Set( ref _Dressing._id._defaults[ _Dressing._type.body ] , _Dressing._id.body.common.worker.cape_Overalls.orange				);
	Set( ref _Dressing._id._defaults[ _Dressing._type.foot ] , _Dressing._id.foot.boots.orange_A._3				);
	Set( ref _Dressing._id._defaults[ _Dressing._type.handheld ] , _Dressing._id.handheld.empty.standard					);

	Set( ref _Dressing._id._defaults[ _Dressing._type._color.head ]	  , _Dressing._id._color.head.white			);
	Set( ref _Dressing._id._defaults[ _Dressing._type._color.body ]	  , _Dressing._id._color.body.white			);
	Set( ref _Dressing._id._defaults[ _Dressing._type._color.hair ]	  , _Dressing._id._color.hair.grey._85			);

	Set( ref _Dressing._id._defaults[ _Dressing._type._color.eyeball ], _Dressing._id._color.eyeball.black				);
	Set( ref _Dressing._id._defaults[ _Dressing._type._color.eyelid ] , _Dressing._id._color.eyelid.black				);
	Set( ref _Dressing._id._defaults[ _Dressing._type._color.nose ]	  , _Dressing._id._color.nose.black			);
	Set( ref _Dressing._id._defaults[ _Dressing._type._color.mouth ]  , _Dressing._id._color.mouth.pink_B._1			);
	}
}
public partial class	Init__Db__Dressing : MyBehaviour
{	public	void	Common__Container( int Type )
	{
	// The row for one type is sized from _id.numbers[Type], which must hold that type's item count
	// before this call; a count of zero gives an empty row.
	_Dressing._commons[ Type ]	= new _Dressing._Common[ _Dressing._id.numbers[ Type ] ];
	for( int i = 0; i < _Dressing._commons[ Type ].Length; i ++ )
	{	_Dressing._commons[ Type ][ i ]	= new _Dressing._Common();
	}
	}
}
