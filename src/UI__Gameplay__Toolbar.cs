/*
 * Runs the gameplay tile toolbar. Each slot holds a tile id and optional text, and the dropper and
 * eraser tools share slot.id.select with the slots through negative ids. Init builds the slot data
 * and the tile previews, and it must run before Refresh, which redraws the previews and the cursor
 * from that data. Touch handling is a per-frame handshake. Input__Start arms _input,
 * Update__Input__Start clears keep each frame, and Input__Stationary sets keep again while the
 * finger stays down. _Update then either drags the preview or, once keep stays false, calls
 * Input__End to remove, swap or select a slot.
 */
using UnityEngine;
using System;
using static MyExtension;

public class UI__Gameplay__Toolbar : MyBehaviour {

	//매니저 참조
	public Manager mag;

	//루트
	public GameObject root;

	//배경
	public GameObject bg_Obj;
	public UISprite bg_Sprite;

	//슬롯 루트
	public GameObject slot_Root;
	//위치값
	public Position_X position_X = new Position_X();
	public class Position_X {
		public float start;
		public float interval;
	}

	//슬롯들
	public GameObject[] slot_Objs;
	public Slot slot = new Slot();
	public class Slot {		
		/// <summary>
		/// Init overwrites this with the number of slot objects, so the default of 3 holds only
		/// before Init.
		/// </summary>
		public int number = 3;
		public Temp temp = new Temp();
		public class Temp {
			public int slot;
		}
		public Id id = new Id();
		public class Id {
			public int select;
			/// <summary>
			/// Values held by select: -1 means nothing is chosen, -2 and -3 mark the dropper and
			/// eraser tools, and 0 or more is a slot index.
			/// </summary>
			public readonly int _null = -1;
			public readonly int dropper = -2;
			public readonly int eraser = -3;
		}
	}
	public UISprite[] slot_Bg_Sprites;
	public BoxCollider[] slot_Colliders;
	[System.NonSerialized]
	public GameObject[] slot_Tile_Objs;
	[System.NonSerialized]
	public Tile__Prefab[] slot_Tiles;

	//커서
	public GameObject cursor_Obj;
	public UISprite cursor_Sprite;

	//의상 버튼
	public GameObject button_Dressing_Obj;
	public UISprite button_Dressing_Sprite;
	public BoxCollider button_Dressing_Collider;

	//핸드 헬드 루트
	public GameObject button__Handheld__Root;

	//핸드 헬드 버튼
	[System.NonSerialized]
	public GameObject button__Handheld__Obj;
	[System.NonSerialized]
	public UI__Dressing_Slot button__Handheld__Cls;
	public UISprite button__Handheld__Bg__Sprite;
	public BoxCollider button__Handheld__Collider;

	//드로퍼 버튼
	public GameObject button_Dropper_Obj;
	public UISprite button_Dropper_Sprite;
	public BoxCollider button_Dropper_Collider;

	//지우개 버튼
	public GameObject button_Eraser_Obj;
	public UISprite button_Eraser_Sprite;
	public BoxCollider button_Eraser_Collider;

	//숨기기
	public GameObject button__Hide__Root;
	public UISprite button__Hide__Sprite;
	public GameObject[] button__Hide__Collider__Objs;
	public BoxCollider[] button__Hide__Colliders;

	//정보
	public Slots[] slots;
	public class Slots {
		public int tile_id;
		public string _string;
	}
	public _Input _input = new _Input();
	public class _Input {
		public bool active;
		public bool keep;
		/// <summary>
		/// Hold time passed to Term_Timer_Step and move distance from the touch start point; either
		/// one can start a drag in _Update.
		/// </summary>
		public readonly float time = 0.2f;
		public readonly float range = 5f;
		/// <summary>
		/// 0 while the touch can still count as a tap and 1 once dragging; Input__End treats only
		/// step 0 on the same slot as a tap.
		/// </summary>
		public int step;
		public float timer;
		public int slot;
		/// <summary>
		/// Slot currently under the finger, updated by Input__Stationary. When it holds the null
		/// id, Input__End empties the dragged slot.
		/// </summary>
		public int slot_Currect;
		public Position position = new Position();
		public class Position {
			public Vector2 start;
			public Vector2 currect;
		}
	}

	public void Init() {
		
		False(ref _input.active);

		Set(ref slot.id.select, slot.id._null);

		//의상 핸드헬드 있는 슬롯 생성
		mag.ui.item_Slot.Dressing__Instantiate(button__Handheld__Root, ref button__Handheld__Obj, ref button__Handheld__Cls, button__Handheld__Bg__Sprite, button__Handheld__Bg__Sprite, _Sprite.depth.menu.dressing.slot.start);

		//활성화 및 비활성화
		for (int i = 0; i < button__Handheld__Cls.roots.Length; i++) {
			// Only the handheld root of the created dressing slot stays visible; every other type
			// root is hidden.
			if(i == _Dressing._type.handheld) {
				True(button__Handheld__Cls.roots[i]);
			}
			else {
				False(button__Handheld__Cls.roots[i]);
			}
		}
		//슬롯
		Set(ref slot.number, slot_Objs.Length);

		slots = new Slots[slot.number];
		for(int i = 0 ; i < slots.Length ; i++) {
			slots[i] = new Slots();
			Zero(ref slots[i].tile_id);
			Set(ref slots[i]._string, string.Empty);
		}

		slot_Tile_Objs = new GameObject[slot_Objs.Length];
		slot_Tiles = new Tile__Prefab[slot_Objs.Length];

		for(int i = 0 ; i < slot_Objs.Length ; i++) {
			Sprite_Color(ref slot_Bg_Sprites[i], _Palette.white, mag.ui.button.alpha.off);
			Sprite_Depth(ref slot_Bg_Sprites[i], _Sprite.depth.menu.tile.start + _Sprite.depth.menu.tile.bg);

			mag.tile.Instantiate_(slot_Objs[i], ref slot_Tile_Objs[i], ref slot_Tiles[i], _Sprite.layer.ui, _Sprite.depth.menu.tile.start, _Sprite.depth.menu.tile.tiles, _Sprite.depth.menu.tile.tile_String);
			PosSet(slot_Tile_Objs[i], -(MyExtension.TPS(0.5f)), MyExtension.TPS(0.5f));
			False(slot_Tile_Objs[i]);
		}

		//위치값 초기화
		Set(ref position_X.start , PosX(slot_Root));
		// The spacing is read from the first two slot objects, so Init needs at least two slots.
		Set(ref position_X.interval , PosX(slot_Objs[1]) - PosX(slot_Objs[0]));

		Sprite_Depth(ref cursor_Sprite, _Sprite.depth.menu.tile.start + _Sprite.depth.menu.tile.cursor);
	}

	public void Refresh() {
		//입력 막기
		False(ref _input.active);

		//핸드 헬드
		Refresh__Handheld();

		for(int i = 0 ; i < slot_Objs.Length ; i++) {
			// Slots that hold the empty tile id keep their preview hidden instead of drawing a
			// tile.
			if( slots[i].tile_id != _Tile.id.empty ) {
				Parent(slot_Tile_Objs[i], slot_Objs[i]);
				mag.ui.item_Slot.Tile(slot_Tile_Objs[i], slot_Tiles[i], slots[i].tile_id, 1f, mag.ui.item_Slot.__state.gameplay, i);
			}
			else {
				False(slot_Tile_Objs[i]);
			}
		}

		//커서
		if( MyExtension.Inside(slot.id.select, slot.id._null, slot_Objs.Length) ) {
			True(cursor_Obj);
			// Cursor X is start + interval * select * direction. For example, start 0, interval
			// 40, select 2 and direction -1 place it at -80. start is re-read here, so the cursor
			// follows slot_Root even if it moved after Init.
			Set(ref position_X.start, PosX(slot_Root));
			PosSetX( cursor_Obj, position_X.start + position_X.interval * slot.id.select * Global.layout.direction);
		}
		else {
			False(cursor_Obj);
		}

		//접지
		mag.graphic.Refresh_Now();
	}

	//핸드 헬드 의상 새로고침
	public void Refresh__Handheld() {
		mag.ui.item_Slot.handheld.Set(ref button__Handheld__Cls.handheld, mag.player.dressing_Id[ _Dressing._type.handheld ]);
	}

	public void Input__Start(int Slot, int Touch_Id) {
		True(ref _input.active);
		True(ref _input.keep);
		Zero(ref _input.step);
		Zero(ref _input.timer);

		Set(ref _input.slot, Slot);
		Set(ref _input.slot_Currect, _input.slot);

		Set(ref mag.input.touch_Id_Tile_Menu, Touch_Id);
		Set(ref _input.position.start, mag.input._touch.ui[Touch_Id].position);
		Set(ref _input.position.currect, _input.position.start);
	}

	public void Input__Stationary(int Touch_Id, Vector2 Position, int Slot) {
		True(ref _input.keep);
		Set(ref _input.position.currect, Position);
		Set(ref _input.slot_Currect, Slot);
	}

	private void Input__End() {
		if(_input.slot != slot.id._null) {
			False(ref _input.active);

			// If the finger ended off every slot, the dragged slot is emptied, the selection is
			// cleared when it pointed there, and the row is saved.
			int slot = _input.slot;

			//슬롯을 제거한다.
			if(_input.slot_Currect==this.slot.id._null) {
				//슬롯의 ID를 지운다.
				Set(ref slots[slot].tile_id, _Tile.id.empty);
				if(this.slot.id.select==_input.slot) {
					Set(ref this.slot.id.select, this.slot.id._null);
				}
				//캐시
				Temp();
				//슬롯 저장
				mag.data.Save__Block_Slot();
			}
			//슬롯을 바꾼다.
			else if(_input.slot!=_input.slot_Currect) {
				//ID
				int id = slots[slot].tile_id;
				//문장
				string _string = slots[slot]._string;

				//ID
				int id_Currect = slots[_input.slot_Currect].tile_id;
				//문장
				string _string_Currect = slots[_input.slot_Currect]._string;

				//이전 인풋 슬롯
				Set(ref slots[slot].tile_id, id_Currect);
				Set(ref slots[slot]._string, _string_Currect);

				//커런트 인풋 슬롯
				Set(ref slots[_input.slot_Currect].tile_id, id);
				Set(ref slots[_input.slot_Currect]._string, _string);
				//캐시
				Set(ref this.slot.id.select, _input.slot_Currect);
				// The selection follows the dragged tile. For example, slot 0 holding A dropped on
				// slot 2 holding B leaves B in slot 0 and A in slot 2, with slot 2 selected.
				Temp();
				//슬롯 저장
				mag.data.Save__Block_Slot();
				//사운드
				mag.sound.Tap();
			}
			//일반
			else if(_input.step==0 && slot==_input.slot_Currect) {
				// A tap that never became a drag: tapping the already-selected slot opens the tile
				// menu for it, and tapping any other slot just selects it.
				if(this.slot.id.select==_input.slot) {
					mag.ui.menu.tile._Start(_input.slot, true);
				}
				else {
					Set(ref this.slot.id.select, _input.slot);
					mag.sound.Tap();
				}
				//캐시
				Temp();
			}
			//리프레시
			Refresh();
		}
	}
	
	public void Input__End__Tutorial() {
		False(ref _input.active);
		Set(ref slot.id.select, _input.slot);
		Temp();
		Refresh();		
		mag.sound.Tap();
	}

	//캐시
	public void Temp() {
		// Copies the current selection, including the tool ids, into slot.temp.slot.
		Set(ref slot.temp.slot, slot.id.select);
	}

	public void Update__Input__Start() {
		// Cleared at the start of each frame. Unless Input__Stationary sets it again before
		// _Update runs, _Update treats the touch as released.
		if(_input.active) {
			False(ref _input.keep);
		}
	}

	//업데이트
	public void _Update() {
		if(_input.active) {
			if(_input.keep) {
				//대기
				if(_input.step==0) {
					//드래그 시작
					if(Term_Timer_Step(ref _input.step, ref _input.timer, _input.time, false)) {
						Drag();
						return;
					}
					// Besides the hold timer above, moving at least range units from the start
					// point also starts the drag. In this case step is raised here before Drag
					// lifts the preview onto main_Root to follow the finger.
					float distance = Vector2.Distance(_input.position.start, _input.position.currect);
					if(distance >= _input.range) {
						_input.step++;
						Drag();
						return;
					}
				}
				else if(_input.step==1) {
					//드래그 중
					PosSet(slot_Tile_Objs[_input.slot], _input.position.currect);
				}
			}
			else {
				Input__End();
			}
		}
	}

	private void Drag() {
		Parent(slot_Tile_Objs[_input.slot], mag.ui.gameplay.main_Root);
		PosSet(slot_Tile_Objs[_input.slot], _input.position.currect);
	}

	public void Dropper() {
		// Pressing the dropper while it is already selected turns it off and clears the selection
		// and the cursor.
		if(slot.id.select!=slot.id.dropper) {
			Dropper_Enable(true);
		}
		else {
			Dropper_Enable(false);
		}

		//접지
		mag.graphic.Refresh_Now();
		//사운드
		mag.sound.Tap();
	}

	private void Dropper_Enable(bool is_Enable) {
		if(is_Enable) {
			Set(ref slot.id.select, slot.id.dropper);
			True(cursor_Obj);
			PosSetX(cursor_Obj, PosX(button_Dropper_Obj));

		}
		else {
			Set(ref slot.id.select, slot.id._null);
			False(cursor_Obj);
		}
	}

	public void Input_Dropper(Vector3 Position_World, Vector3 Position_Input) {
		//타일
		Vector2 coord_Origin = Vector2.zero;
		Vector2 coord_Sub = Vector2.zero;
		mag.converter.Position__Input__To__Tile_World__Tile_Display(ref coord_Origin, ref coord_Sub, Position_Input);

		//드로퍼
		int id = 0;
		// Objects at the world position are checked first and take priority over tiles.
		if( mag.objects.Check_Dropper(ref id, Position_World) ) {
			//ID
			int tile_Id = mag.converter.tile.Change__Dropper(id);

			Dropper_Set(tile_Id);
		}
		//타일
		else {
			// Tile layers are searched from the text depth down to 0, and the first existing tile
			// wins. Its origin tile supplies the id, and text tiles also pass their string into
			// the slot.
			for(int depth = _Tile.depth.text ; depth >=0 ; depth--) {
				int x = (int)coord_Origin.x;
				int y = (int)coord_Origin.y;

				if(mag.tile.Inside__World__Y(y)) {
					if(mag.tile.tiles[x, y, depth].exist) {
						//원점 얻기
						Tile__Manager._Origin origin = mag.tile.Origin(coord_Origin, depth);

						//ID
						int tile_Id = mag.converter.tile.Change__Dropper(origin.id);

						//문장
						if( _Tile.Term_Slot_Type_All(tile_Id, _Tile.slot_Type.text._string) ) {
							Dropper_Set(tile_Id, true, mag.tile.tiles[origin.x, origin.y, depth]._string);
						}
						else {
							Dropper_Set(tile_Id);
						}

						break;
					}
				}
			}
		}
	}

	private void Dropper_Set(int Tile_Id, bool is_String = false, string String = "") {
		// Locked tiles are ignored. The id goes into the first empty slot, or overwrites the last
		// slot when none is empty; with three full slots it lands in slot 2, and slot 2 becomes
		// selected.
		if( _Tile.tiles[Tile_Id].unlock )	{	//잠금 해제 예외처리
			for(int i=0 ; i < slots.Length ; i++) {
				if(slots[i].tile_id==_Tile.id.empty  ||  i==slots.Length-1) {
					Set(ref slots[i].tile_id, Tile_Id);
					if(is_String) {
						Set(ref slots[i]._string, String);
					}

					//슬롯 저장
					mag.data.Save__Block_Slot();

					//업데이트
					Set(ref slot.id.select, i);
					Refresh();

					//사운드
					mag.sound.Tap();
					break;
				}
			}
		}
	}

	public void Eraser() {
		// Works like Dropper: the eraser id toggles between selected and cleared, with the cursor
		// over the eraser button while it is active.
		if(slot.id.select!=slot.id.eraser) {
			Set(ref slot.id.select, slot.id.eraser);
			True(cursor_Obj);
			PosSetX(cursor_Obj, PosX(button_Eraser_Obj));

		}
		else {
			Set(ref slot.id.select, slot.id._null);
			False(cursor_Obj);
		}

		//접지
		mag.graphic.Refresh_Now();
		//사운드
		mag.sound.Tap();
	}

	//숨기기
	public void Hide() {
		mag.ui.gameplay.Shovel(false);
	}
}
