/*
 * Drives an NGUI menu screen. It holds references to every menu sub-panel and to several reusable
 * widget families: four button styles, two toggle styles, a two-slot choice row and a slider. It
 * lays each family out for the current text direction and fills it with sprites and localized
 * text. Init_First has to run first: it assigns the panel ids that Enable compares against objs,
 * and it builds the per-font text arrays that the Set and Layout methods index into. Enable shows
 * one panel and decides whether the currency bar, close button and top slot appear. Close hides
 * the menu, commits dressing changes and hands control back to the gameplay UI, while the paging
 * helpers convert item counts and slot positions into page numbers and item ids.
 */
using System;
using UnityEngine;

public class UI__Menu : MyBehaviour
{
	/// <summary>
	/// Entry point to the other systems reached through mag.ui, mag.player, mag.main, mag.multi and
	/// mag.sound. It must be assigned before Init_First, which calls into several of them.
	/// </summary>
	public Manager mag;

	public UI__Menu__Tile tile;
	public UI__Menu__Dressing dressing;
	public UI__Menu__Main main;
	public UI__Menu__World world;
	public UI__Menu__Get_Candy get_Candy;
	public UI__Menu__Setting setting;
	public UI__Menu__Unlock unlock;
	public UI__Menu__Profile profile;
	public UI__Menu__Task task;
	public UI__Menu__Download download;
	public UI__Menu__Message message;
	public UI__Menu__Contact contact;
	public UI__Menu__About about;

	public GameObject root;
	public GameObject common;
	/// <summary>
	/// One panel per menu id. Enable activates only the entry whose index equals the requested id,
	/// so this array's order has to follow the order of the Order calls in Init__Id.
	/// </summary>
	public GameObject[] objs;

	[Header("---[ Close ]---")]
	public GameObject close__Root;
	public GameObject close__Obj;
	public UISprite close__Sprite;
	public GameObject close_Bg__Obj;
	public BoxCollider close__Collider;

	[Header("---[ Title ]---")]
	public GameObject title_Root;
	public GameObject[] title_Text_Objs;
	public UILabel[] title_Text_Labels;

	[Header("---[ Page ]---")]
	public GameObject menu_Page_Root;
	public UILabel menu_Page_Label;

	[Header("---[ Top Slot ]---")]
	public GameObject top_Slot;

	[Header("---[ Button Bottom ]---")]
	public GameObject button_Bottom;
	public GameObject[] button_Bottom_Text_Objs;
	public UILabel[] button_Bottom_Text_Labels;
	public UISprite button_Bottom_Sprite;
	public GameObject bottom_Bg;

	[Header("---[ Item Page ]---")]
	public GameObject item_Page_Root;
	public UILabel item_Page_Label;
	public GameObject[] item__Page__Button__Double__Roots;
	public GameObject[] item__Page__Button__Double__Objs;

	[Header("---[ Button_1 ]---")]
	public GameObject[] button_1__Button__Page__Roots;
	public GameObject[] button_1__Button__Page__Objs;
	public GameObject[] button_1_Button_Objs;
	public GameObject[] button_1_Button_Left_Objs;
	public GameObject[] button_1_Button_Right_Objs;
	public GameObject[] button_1_Button_Icon_Objs;
	public UISprite[] button_1_Button_Icon_Sprites;
	public GameObject[] button_1_Button_Text_Roots;
	/// <summary>
	/// Indexed first by button and then by font slot (MyBehaviour.bitmap or MyBehaviour.dynamic),
	/// the same shape Init_Choice builds by hand. Unity does not serialize jagged arrays, so this
	/// only exists after Init_Button_1 builds it through Language_Combine from the bitmap and
	/// dynamic arrays below.
	/// </summary>
	public GameObject[][] button_1_Button_Text_Objs;
	public UILabel[][] button_1_Button_Text_Labels;
	public GameObject[] button_1_Button_Text_Bitmap_Objs;
	public UILabel[] button_1_Button_Text_Bitmap_Labels;
	public GameObject[] button_1_Button_Text_Dynamic_Objs;
	public UILabel[] button_1_Button_Text_Dynamic_Labels;
	public GameObject[] button_1_Button_Bg_Sprite_Objs;
	public GameObject[] button_1_Prompt_Objs;
	public UILabel[] button_1_Prompt_Labels;

	void Init_Button_1 ()
	{
		// The per-font arrays go in by ref together with the button count taken from
		// button_1_Button_Objs. Each bitmap and dynamic array is therefore expected to hold one
		// entry per button.
		Language_Combine(ref button_1_Button_Text_Objs, ref button_1_Button_Text_Labels,
						 ref button_1_Button_Text_Bitmap_Objs, ref button_1_Button_Text_Bitmap_Labels,
						 ref button_1_Button_Text_Dynamic_Objs, ref button_1_Button_Text_Dynamic_Labels, button_1_Button_Objs.Length);
	}

	/// <summary>
	/// Hides every button_1 entry. Button_1__Set reactivates one slot at a time, so slots that are
	/// not set again afterwards stay hidden.
	/// </summary>
	public void Button_1_Disable ()
	{
		Actives(button_1_Button_Objs, false);
	}

	/// <summary>
	/// Horizontal offsets for the button_1 family, written for one reading direction.
	/// Button_1_Layout multiplies each one by the layout direction.
	/// </summary>
	public class _Button_1
	{
		public Position_X position_X = new Position_X();
		public class Position_X
		{
			public readonly float button = 35;
			public readonly float icon = -22;
			public readonly float text = 7.5f;
			public readonly float prompt = 28;
		}
	}
	public _Button_1 _button_1 = new _Button_1();
	public void Button_1_Layout ()
	{
		// Direction factor from the global layout. Every X offset below is multiplied by it and
		// backgrounds are X-scaled by it, so one set of constants serves both text directions.
		int right_X = Global.layout.direction;
		Layout_Page_Button(button_1__Button__Page__Roots, button_1__Button__Page__Objs, page.button.position_X);

		// Left-column buttons take the Opposite of the 35 offset and right-column buttons the
		// offset itself, so the two columns mirror each other around the centre. Which column a
		// button belongs to depends on its membership in the Left or Right array, not on its
		// index.
		PosSetsX(button_1_Button_Left_Objs , MyExtension.Opposite(_button_1.position_X.button)*right_X);
		PosSetsX(button_1_Button_Right_Objs, _button_1.position_X.button			*right_X);

		// The icon, text-root, background and prompt arrays are indexed with the button index
		// here. Each must be at least as long as button_1_Button_Objs.
		for (int i=0; i<button_1_Button_Objs.Length; i++)
		{
			PosSetX(button_1_Button_Icon_Objs    [i], _button_1.position_X.icon  *right_X);
			PosSetX(button_1_Button_Text_Roots   [i], _button_1.position_X.text  *right_X);
			// Scaling the background's X by the direction factor mirrors the sprite when the
			// direction flips, instead of using a second sprite.
			ScaleSetX(button_1_Button_Bg_Sprite_Objs[i], right_X);
			PosSetX(button_1_Prompt_Objs[i], _button_1.position_X.prompt*right_X);
		}
	}

	//===========================
	// OTHERS
	//===========================
	public void Button_1__Set (int Button_Id, Button[] Buttons, int Id)
	{
		// Button_Id picks the on-screen slot and Id picks the data entry in Buttons, so a paged
		// list can show item Id in slot Button_Id. The slot is activated first, then its icon
		// sprite and localized text are replaced.
		Active(button_1_Button_Objs[Button_Id], true);

		Sprite_Refresh(ref button_1_Button_Icon_Sprites[Button_Id], Buttons[Id].sprite_Name);
		Language_Set(button_1_Button_Text_Objs   [Button_Id], ref button_1_Button_Text_Labels[Button_Id], Buttons[Id].text);
	}

	//===========================
	// PROMPT
	//===========================
	public void Button_1__Prompt__Disable ()
	{
		Actives(button_1_Prompt_Objs, false);
	}

	public void Button_1__Prompt (int Id, int Count)
	{
		// The badge text is capped at 9, but visibility uses the raw Count. Count 15 shows "9",
		// Count 3 shows "3", and Count 0 or below hides the badge.
		int count = Count;
		if(count>9)
		Set(ref count, 9);

		if(Count>0)
		{
			Active(button_1_Prompt_Objs[Id], true);
			Label_Text(ref button_1_Prompt_Labels[Id], count.ToString());
		}
		else
		{
			Active(button_1_Prompt_Objs[Id], false);
		}
	}

	//===========================
	// HIT
	//===========================
	public bool Term__Button_1__Hit_Object (GameObject Hit_Object, int Page, int Id)
	{
		// Id is first reduced modulo the button count to the slot that displays it, then that slot
		// is compared with the hit object. For example, with 5 buttons, Id 12 maps to slot 2.
		int button_Id = Button__To__Button_Id(button_1_Button_Objs, Id);
		
		if (Hit_Object==button_1_Button_Objs[button_Id])
		{
			return true;
		}
		
		return false;
	}
	
	//===========================
	// Toggle__Button_2
	//===========================
	public GameObject[] button_2_Button_Objs;
	public GameObject[] button_2_Button_Left_Objs;
	public GameObject[] button_2_Button_Right_Objs;
	public GameObject[] button_2_Button_Icon_Objs;
	public UISprite[] button_2_Button_Icon_Sprites;
	public GameObject[] button_2_Button_Text_Roots;
	public GameObject[][] button_2_Button_Text_Objs;
	public UILabel[][] button_2_Button_Text_Labels;
	public GameObject[] button_2_Button_Text_Bitmap_Objs;
	public UILabel[] button_2_Button_Text_Bitmap_Labels;
	public GameObject[] button_2_Button_Text_Dynamic_Objs;
	public UILabel[] button_2_Button_Text_Dynamic_Labels;
	public GameObject[] button_2_Button_Bg_Objs;

	void Init_Button_2 ()
	{
		Language_Combine(ref button_2_Button_Text_Objs, ref button_2_Button_Text_Labels,
						 ref button_2_Button_Text_Bitmap_Objs, ref button_2_Button_Text_Bitmap_Labels,
						 ref button_2_Button_Text_Dynamic_Objs, ref button_2_Button_Text_Dynamic_Labels, button_2_Button_Objs.Length);
	}

	/// <summary>
	/// offset_4 spaces two rows and offset_2 places a single row; X offsets are mirrored by the
	/// layout direction like the other families.
	/// </summary>
	public class _Button_2
	{
		public Position_X position_X = new Position_X();
		public Position_Y position_Y = new Position_Y();
		public class Position_X
		{
			public readonly float button = 41;
			public readonly float icon   = -26;
			public readonly float text   = 8.5f;
		}

		public class Position_Y
		{
			public readonly float offset_4 = 15;
			public readonly float offset_2 =  5;
		}
	}
	public _Button_2 _button_2 = new _Button_2();

	/// <summary>
	/// Shows every button_2 entry and splits them into rows. Indices below Half of the count go to
	/// Y offset_4 (15) and the rest to its Opposite. With 4 buttons, 0 and 1 form the upper row and
	/// 2 and 3 the lower one.
	/// </summary>
	public void Button_2_Layout_Button_4 ()
	{
		for (int i = 0; i < button_2_Button_Objs.Length; i++)
		{
			Active(button_2_Button_Objs[i], true);
			if (i<MyExtension.Half(button_2_Button_Objs.Length)) {
				PosSetY(button_2_Button_Objs[i],  _button_2.position_Y.offset_4);
			}
			else {
				PosSetY(button_2_Button_Objs[i], MyExtension.Opposite(_button_2.position_Y.offset_4));
			}
		}
		Button_2_Layout_Horizontal();
	}
	/// <summary>
	/// Keeps only the first half of the buttons on a single row at Y offset_2 (5) and hides the
	/// rest; with 4 buttons, slots 2 and 3 are hidden. Both layouts end with the same horizontal
	/// pass.
	/// </summary>
	public void Button_2_Layout_Button_2 ()
	{
		for (int i = 0; i < button_2_Button_Objs.Length; i++)
		{
			if (i<MyExtension.Half(button_2_Button_Objs.Length)) {
				Active(button_2_Button_Objs[i], true);
				PosSetY(button_2_Button_Objs[i], _button_2.position_Y.offset_2);
			}
			else {
				Active(button_2_Button_Objs[i], false);
			}
		}
		Button_2_Layout_Horizontal();
	}

	/// <summary>
	/// Horizontal pass shared by both button_2 layouts. The icon, text-root and background arrays
	/// are indexed per button, so they must match the button count.
	/// </summary>
	void Button_2_Layout_Horizontal ()
	{
		int right_X = Global.layout.direction;

		PosSetsX(button_2_Button_Left_Objs , MyExtension.Opposite(_button_2.position_X.button)*right_X);
		PosSetsX(button_2_Button_Right_Objs, _button_2.position_X.button			*right_X);

		//===========================
		for (int i = 0; i < button_2_Button_Objs.Length; i++)
		{
			PosSetX(button_2_Button_Icon_Objs[i], _button_2.position_X.icon*right_X);
			PosSetX(button_2_Button_Text_Roots[i], _button_2.position_X.text*right_X);
			ScaleSetX(button_2_Button_Bg_Objs[i], right_X);
		}
	}

	//===========================
	public void Button_2_Set_Array (Button[] Buttons, int Number)
	{
		// Fills slots 0 to Number-1 from Buttons, stopping at the slot count. Slots from Number on
		// are neither changed nor hidden and keep their previous state. Buttons must hold at least
		// min(Number, slot count) entries.
		for (int i = 0; i < button_2_Button_Objs.Length; i++)
		if (i<Number)
		{
			Button_2_Set(i, Buttons[i].sprite_Name, Buttons[i].text);
		}
	}

	/// <summary>
	/// Same as Button_1__Set, except that the sprite name and text are passed directly rather than
	/// read from a Button entry.
	/// </summary>
	public void Button_2_Set (int Button_Id, string Sprite_Name, string Text)
	{
		Active(button_2_Button_Objs[Button_Id], true);

		Sprite_Refresh(ref button_2_Button_Icon_Sprites[Button_Id], Sprite_Name);
		Language_Set(button_2_Button_Text_Objs   [Button_Id], ref button_2_Button_Text_Labels[Button_Id], Text);
	}
	
	//===========================
	// Toggle__Button_3
	//===========================
	public GameObject[] button_3__Button__Page__Roots;
	public GameObject[] button_3__Button__Page__Objs;
	public GameObject[] button_3_Button_Objs;
	public GameObject[] button_3_Button_Icon_Objs;
	public UISprite[] button_3_Button_Icon_Sprites;
	public GameObject[] button_3_Button_Text_Roots;
	public GameObject[][] button_3_Button_Text_Objs;
	public UILabel[][] button_3_Button_Text_Labels;
	public GameObject[] button_3_Button_Text_Bitmap_Objs;
	public UILabel[] button_3_Button_Text_Bitmap_Labels;
	public GameObject[] button_3_Button_Text_Dynamic_Objs;
	public UILabel[] button_3_Button_Text_Dynamic_Labels;
	public GameObject[] button_3_Button_Bg_Objs;
	public UISprite[] button_3_Button_Bg_Sprites;
	public GameObject[] button_3_Prompt_Objs;
	public UILabel[] button_3_Prompt_Labels;

	void Init_Button_3 ()
	{
		Language_Combine(ref button_3_Button_Text_Objs, ref button_3_Button_Text_Labels,
						 ref button_3_Button_Text_Bitmap_Objs, ref button_3_Button_Text_Bitmap_Labels,
						 ref button_3_Button_Text_Dynamic_Objs, ref button_3_Button_Text_Dynamic_Labels, button_3_Button_Objs.Length);
	}

	/// <summary>
	/// The buttons of this family are only ever moved in Y by their layouts. offset_3 spaces three
	/// stacked buttons and offset_2 spaces two; the X offsets only position parts inside each
	/// button.
	/// </summary>
	public class _Button_3
	{
		public Position_X position_X = new Position_X();
		public Position_Y position_Y = new Position_Y();
		public class Position_X
		{
			public readonly float icon	= -57;
			public readonly float text	= 7.5f;
			public readonly float prompt	= 63;
		}

		public class Position_Y
		{
			public readonly float offset_3 = 22;
			public readonly float offset_2 = 13;
		}
	}
	public _Button_3 _button_3 = new _Button_3();

	/// <summary>
	/// Stacks slots 0, 1 and 2 at 22, 0 and the Opposite of 22, so at least three entries are
	/// needed. It does not reactivate slot 2, which Button_3_Layout_Button_2 hides. After switching
	/// back, that slot stays hidden until Button_3__Set activates it.
	/// </summary>
	public void Button_3_Layout_Button_3 ()
	{
		PosSetY(button_3_Button_Objs[0], _button_3.position_Y.offset_3);
		PosSetY(button_3_Button_Objs[1], 0);
		PosSetY(button_3_Button_Objs[2], MyExtension.Opposite(_button_3.position_Y.offset_3));

		Button_3_Layout_Horizontal();
	}

	/// <summary>
	/// Two-button variant: slots 0 and 1 go to 13 and its Opposite, and slot 2 is deactivated.
	/// </summary>
	public void Button_3_Layout_Button_2 ()
	{
		PosSetY(button_3_Button_Objs[0], _button_3.position_Y.offset_2);
		PosSetY(button_3_Button_Objs[1], MyExtension.Opposite(_button_3.position_Y.offset_2));

		Active(button_3_Button_Objs[2], false);

		Button_3_Layout_Horizontal();
	}

	void Button_3_Layout_Horizontal ()
	{
		int right_X = Global.layout.direction;

		// Page arrows use page.button.position_X (79), the same value button_1 and button_4 use.
		Layout_Page_Button(button_3__Button__Page__Roots, button_3__Button__Page__Objs, page.button.position_X);

		//===========================
		for (int i=0; i<button_3_Button_Objs.Length; i++)
		{
			PosSetX(button_3_Button_Icon_Objs[i], _button_3.position_X.icon  *right_X);
			PosSetX(button_3_Button_Text_Roots[i], _button_3.position_X.text*right_X);
			ScaleSetX(button_3_Button_Bg_Objs[i], right_X);
			PosSetX(button_3_Prompt_Objs[i], _button_3.position_X.prompt*right_X);
		}
	}

	//===========================
	public void Button_3_Set_Array (Button[] Buttons, int Number)
	{
		// Same fill rule as Button_2_Set_Array: a slot gets Buttons[i] only while i is below both
		// Number and the slot count, and the rest keep their old state.
		for (int i = 0; i < button_3_Button_Objs.Length; i++)
		if(i<Number) {
			Button_3__Set(i, Buttons, i);
		}
	}

	public void Button_3__Set (int Button_Id, Button[] Buttons, int Id)
	{
		Active(button_3_Button_Objs[Button_Id], true);

		Sprite_Refresh(ref button_3_Button_Icon_Sprites[Button_Id], Buttons[Id].sprite_Name);
		Language_Set(button_3_Button_Text_Objs   [Button_Id], ref button_3_Button_Text_Labels[Button_Id], Buttons[Id].text);
	}

	/// <summary>
	/// Routes to On or Off. Those change only the background sprite and the text colour, never
	/// whether the button is active.
	/// </summary>
	public void Button_3__Refresh (int Id, bool Bool)
	{
		if(Bool) {Button_3__On (Id);}
		else     {Button_3__Off(Id);}
	}

	public void Button_3__On (int Id)
	{
		// The "on" background is paired with black text. Off uses the "off" sprite with a brown
		// palette colour.
		Sprite_Refresh  (ref button_3_Button_Bg_Sprites[Id], button_3.sprite_Names._on );
		Language_Color  (ref button_3_Button_Text_Labels[Id], Color.black);
	}

	public void Button_3__Off (int Id)
	{
		Sprite_Refresh  (ref button_3_Button_Bg_Sprites[Id], button_3.sprite_Names._off);
		Language_Color  (ref button_3_Button_Text_Labels[Id], _Palette._brown.b._2);
	}

	//===========================
	// PROMPT
	//===========================
	public void Button_3__Prompt__Disable ()
	{
		Actives(button_3_Prompt_Objs, false);
	}

	public void Button_3__Prompt (int Id, int Count)
	{
		// Same capping rule as the button_1 prompt: the label never shows more than 9, and a Count
		// of 0 or less hides the badge.
		int count = Count;
		if(count>9)
		Set(ref count, 9);

		if(Count>0)
		{
			Active(button_3_Prompt_Objs[Id], true);
			Label_Text(ref button_3_Prompt_Labels[Id], count.ToString());
		}
		else
		{
			Active(button_3_Prompt_Objs[Id], false);
		}
	}

	//===========================
	// HIT
	//===========================
	public bool Term__Button_3__Hit_Object (GameObject Hit_Object, int Page, int Id)
	{
		// Same modulo mapping as the button_1 hit test, applied to the button_3 slots.
		int button_Id = Button__To__Button_Id(button_3_Button_Objs, Id);
		
		if (Hit_Object==button_3_Button_Objs[button_Id])
		{
			return true;
		}
		
		return false;
	}

	//===========================
	// Toggle__Button_4
	//===========================
	public GameObject[] button_4__Button__Page__Roots;
	public GameObject[] button_4__Button__Page__Objs;

	public GameObject button_4_Cursor;

	public GameObject[] button_4_Button_Objs;
	public GameObject[][] button_4_Button_Text_Objs;
	public UILabel[][] button_4_Button_Text_Labels;
	public GameObject[] button_4_Button_Text_Bitmap_Objs;
	public UILabel[] button_4_Button_Text_Bitmap_Labels;
	public GameObject[] button_4_Button_Text_Dynamic_Objs;
	public UILabel[] button_4_Button_Text_Dynamic_Labels;
	public GameObject[] button_4_Button_Left_Objs;
	public GameObject[] button_4_Button_Right_Objs;

	public class _Button_4
	{
		public Position_X position_X = new Position_X();
		public class Position_X
		{
			public readonly float button = 35;
		}
	}
	public _Button_4 _button_4 = new _Button_4();

	/// <summary>
	/// Positions only the page arrows and the two columns, using the same 35 offset as button_1 and
	/// the direction factor.
	/// </summary>
	public void Button_4_Layout ()
	{
		int right_X = Global.layout.direction;

		Layout_Page_Button(button_4__Button__Page__Roots, button_4__Button__Page__Objs, page.button.position_X);

		PosSetsX(button_4_Button_Left_Objs , MyExtension.Opposite(_button_4.position_X.button)*right_X);
		PosSetsX(button_4_Button_Right_Objs, _button_4.position_X.button			*right_X);
	}

	void Init_Button_4 ()
	{
		// Builds the jagged per-font text arrays that Button_4_Text indexes, so it must run before
		// any text is set.
		Language_Combine(ref button_4_Button_Text_Objs, ref button_4_Button_Text_Labels,
						 ref button_4_Button_Text_Bitmap_Objs, ref button_4_Button_Text_Bitmap_Labels,
						 ref button_4_Button_Text_Dynamic_Objs, ref button_4_Button_Text_Dynamic_Labels, button_4_Button_Objs.Length);
	}

	public void Button_4_Enable (bool Enable)
	{
		Actives(button_4_Button_Objs, Enable);
	}

	/// <summary>
	/// Activates the slot and sets its text, always passing MyBehaviour.dynamic as the font type
	/// instead of leaving the choice to Language_Set.
	/// </summary>
	public void Button_4_Text (int Id, string Text)
	{
		Active(button_4_Button_Objs[Id], true);

		Language_Set(button_4_Button_Text_Objs[Id], ref button_4_Button_Text_Labels[Id], Text, MyBehaviour.dynamic);
	}

	//===========================
	// Toggle__Toggle_1
	//===========================
	public void Toggle_Refresh (ref UISprite Sprite, bool Value)
	{
		if(Value) {
			Sprite_Refresh(ref Sprite, _button.toggle.sprite_Name.on);
		}
		else {
			Sprite_Refresh(ref Sprite, _button.toggle.sprite_Name.off);
		}
	}

	public GameObject[] toggle_1_Objs;
	public GameObject[] toggle_1_Icon_Objs;
	public UISprite[] toggle_1_Icon_Sprites;
	public GameObject[] toggle_1_Text_Roots;
	public GameObject[][] toggle_1_Text_Objs;
	public UILabel[][] toggle_1_Text_Labels;
	public GameObject[] toggle_1_Text_Bitmap_Objs;
	public UILabel[] toggle_1_Text_Bitmap_Labels;
	public GameObject[] toggle_1_Text_Dynamic_Objs;
	public UILabel[] toggle_1_Text_Dynamic_Labels;
	public GameObject[] toggle_1_Button_Roots;
	public GameObject[] toggle_1_Button_Objs;
	public UISprite[] toggle_1_Button_Sprites;
	public GameObject toggle_1_Message_Root;
	public GameObject[] toggle_1_Message_Text_Objs;
	public UILabel[] toggle_1_Message_Text_Labels;

	public GameObject[] toggle_1_Left_Objs;
	public GameObject[] toggle_1_Right_Objs;

	void Init_Toggle_1 ()
	{
		Language_Combine(ref toggle_1_Text_Objs, ref toggle_1_Text_Labels,
						 ref toggle_1_Text_Bitmap_Objs, ref toggle_1_Text_Bitmap_Labels,
						 ref toggle_1_Text_Dynamic_Objs, ref toggle_1_Text_Dynamic_Labels, toggle_1_Objs.Length);
	}

	/// <summary>
	/// Offsets for toggle_1 rows: columns at 40, then icon, text and toggle positions inside each
	/// row, all mirrored by the direction factor.
	/// </summary>
	public class _Toggle_1
	{
		public Position_X position_X = new Position_X();
		public class Position_X
		{
			public readonly float button = 40;
			public readonly float icon	 = -27;
			public readonly float text	 = -14;
			public readonly float toggle = 26.5f;
		}
	}
	public _Toggle_1 _toggle_1 = new _Toggle_1();

	public void Toggle_1_Layout ()
	{
		int right_X = Global.layout.direction;

		PosSetsX(toggle_1_Left_Objs , MyExtension.Opposite(_toggle_1.position_X.button)*right_X);
		PosSetsX(toggle_1_Right_Objs, _toggle_1.position_X.button			*right_X);


		PosSetsX(toggle_1_Icon_Objs, _toggle_1.position_X.icon *right_X);
		PosSetsX(toggle_1_Text_Roots, _toggle_1.position_X.text*right_X);

		// Labelss_Language_Pivot receives the jagged per-font arrays, so Init_Toggle_1 must have
		// built them before this layout runs.
		Labelss_Language_Pivot(toggle_1_Text_Objs, ref toggle_1_Text_Labels);

		PosSetsX(toggle_1_Button_Roots, _toggle_1.position_X.toggle*right_X);
		// The toggle graphics are X-scaled by the direction factor, mirroring them along with
		// their positions.
		ScaleSetsX(toggle_1_Button_Objs, right_X);
	}

	//===========================
	// Toggle__Toggle_2
	//===========================
	public GameObject[] toggle_2_Objs;
	public GameObject[] toggle_2_Icon_Objs;
	public UISprite[] toggle_2_Icon_Sprites;
	public GameObject[] toggle_2_Text_Roots;
	public GameObject[][] toggle_2_Text_Objs;
	public UILabel[][] toggle_2_Text_Labels;
	public GameObject[] toggle_2_Text_Bitmap_Objs;
	public UILabel[] toggle_2_Text_Bitmap_Labels;
	public GameObject[] toggle_2_Text_Dynamic_Objs;
	public UILabel[] toggle_2_Text_Dynamic_Labels;
	public GameObject[] toggle_2_Button_Roots;
	public GameObject[] toggle_2_Button_Objs;
	public UISprite[] toggle_2_Button_Sprites;
	public GameObject toggle_2_Message_Root;
	public GameObject[] toggle_2_Message_Objs;
	public UILabel[] toggle_2_Message_Labels;

	void Init_Toggle_2 ()
	{
		Language_Combine(ref toggle_2_Text_Objs, ref toggle_2_Text_Labels,
						 ref toggle_2_Text_Bitmap_Objs, ref toggle_2_Text_Bitmap_Labels,
						 ref toggle_2_Text_Dynamic_Objs, ref toggle_2_Text_Dynamic_Labels, toggle_2_Objs.Length);
	}

	public class _Toggle_2
	{
		public Position_X position_X = new Position_X();
		public class Position_X
		{
			public readonly float icon   = -67;
			public readonly float text   = -54;
			public readonly float toggle = 66.5f;
			public readonly float message = -54;
		}
	}
	public _Toggle_2 _toggle_2 = new _Toggle_2();

	/// <summary>
	/// Toggle_2 has no column arrays, so every row shares the same icon, text, toggle and message X
	/// positions.
	/// </summary>
	public void Toggle_2_Layout ()
	{
		int right_X = Global.layout.direction;

		PosSetsX(toggle_2_Icon_Objs , _toggle_2.position_X.icon*right_X);
		PosSetsX(toggle_2_Text_Roots, _toggle_2.position_X.text*right_X);

		Labelss_Language_Pivot(toggle_2_Text_Objs, ref toggle_2_Text_Labels);

		PosSetsX(toggle_2_Button_Roots, _toggle_2.position_X.toggle*right_X);
		ScaleSetsX(toggle_2_Button_Objs, right_X);

		PosSetX(toggle_2_Message_Root, _toggle_2.position_X.message*right_X);

		// When the direction equals MyBehaviour.right, message labels are justified and pinned
		// top-left. Otherwise they are right-aligned and pinned top-right. Pivot and alignment are
		// changed together for every label.
		for(int i=0; i<toggle_2_Message_Labels.Length; i++)
		{
			if (right_X==MyBehaviour.right)
			{
				toggle_2_Message_Labels[i].alignment = NGUIText.Alignment.Justified;
				toggle_2_Message_Labels[i].pivot     = UIWidget.Pivot.TopLeft;
			}
			else
			{
				toggle_2_Message_Labels[i].alignment = NGUIText.Alignment.Right;
				toggle_2_Message_Labels[i].pivot     = UIWidget.Pivot.TopRight;
			}
		}
		// Message objects are reset to X 0 inside their root, so only the root's position (-54
		// times the direction) decides where they sit horizontally.
		PosSetsX(toggle_2_Message_Objs, 0);
	}


	//===========================
	// Toggle__Choice
	//===========================
	public GameObject[] choice_Objs;
	public GameObject[] choice_Icon_Objs;
	public UISprite[] choice_Icon_Sprites;
	public GameObject[] choice_Text_Roots;
	public GameObject[][] choice_Text_Objs;
	public UILabel[][] choice_Text_Labels;

	/// <summary>
	/// Built by Init_Choice as [row][slot], with slots 0 and 1 taken from the Slot_1 and Slot_2
	/// arrays below. The text arrays add one more index for the font slot.
	/// </summary>
	public GameObject[][] choice_Slot_Objs;
	public UISprite[][] choice_Slot_Sprites;
	public GameObject[] choice_Slot_Text_Roots;
	public GameObject[][][] choice_Slot_Text_Objs;
	public UILabel[][][] choice_Slot_Text_Labels;

	public GameObject[] choice_Text_Bitmap_Objs;
	public UILabel[] choice_Text_Bitmap_Labels;
	public GameObject[] choice_Text_Dynamic_Objs;
	public UILabel[] choice_Text_Dynamic_Labels;

	public GameObject[] choice_Slot_1_Objs;
	public UISprite[] choice_Slot_1_Sprites;
	public GameObject[] choice_Slot_1_Text_Bitmap_Objs;
	public UILabel[] choice_Slot_1_Text_Bitmap_Labels;
	public GameObject[] choice_Slot_1_Text_Dynamic_Objs;
	public UILabel[] choice_Slot_1_Text_Dynamic_Labels;

	public GameObject[] choice_Slot_2_Objs;
	public UISprite[] choice_Slot_2_Sprites;
	public GameObject[] choice_Slot_2_Text_Bitmap_Objs;
	public UILabel[] choice_Slot_2_Text_Bitmap_Labels;
	public GameObject[] choice_Slot_2_Text_Dynamic_Objs;
	public UILabel[] choice_Slot_2_Text_Dynamic_Labels;

	/// <summary>
	/// Builds the combined arrays and then nulls every source array it read, including the generic
	/// bitmap and dynamic text arrays passed to Language_Combine. A second call would index those
	/// nulls and throw, so it has to run exactly once.
	/// </summary>
	void Init_Choice ()
	{
		Language_Combine(ref choice_Text_Objs, ref choice_Text_Labels,
						 ref choice_Text_Bitmap_Objs, ref choice_Text_Bitmap_Labels,
						 ref choice_Text_Dynamic_Objs, ref choice_Text_Dynamic_Labels, choice_Objs.Length);

		choice_Slot_Objs          = new GameObject[choice_Objs.Length][];
		choice_Slot_Sprites       = new UISprite[choice_Objs.Length][];
		choice_Slot_Text_Objs     = new GameObject[choice_Objs.Length][][];
		choice_Slot_Text_Labels   = new UILabel[choice_Objs.Length][][];
		for (int i=0; i<choice_Objs.Length; i++)
		{
			// Each row is sized by _choice.slot_Number (2), but entries 0 and 1 are assigned by
			// name. The count and these assignments therefore have to change together.
			choice_Slot_Objs[i]      = new GameObject[_choice.slot_Number];
			choice_Slot_Objs[i][0]   = choice_Slot_1_Objs[i];
			choice_Slot_Objs[i][1]   = choice_Slot_2_Objs[i];
			choice_Slot_Sprites[i]   = new UISprite[_choice.slot_Number];
			choice_Slot_Sprites[i][0]= choice_Slot_1_Sprites[i];
			choice_Slot_Sprites[i][1]= choice_Slot_2_Sprites[i];
			choice_Slot_Text_Objs    [i] = new GameObject[_choice.slot_Number][];
			choice_Slot_Text_Labels  [i] = new UILabel   [_choice.slot_Number][];

			// Each slot gets a two-element pair indexed by MyBehaviour.bitmap and
			// MyBehaviour.dynamic, so both constants must fall in 0..1.
			for (int j=0; j<choice_Slot_Text_Objs[i].Length; j++)
			{
				choice_Slot_Text_Objs  [i][j] = new GameObject[2];
				choice_Slot_Text_Labels[i][j] = new UILabel   [2];
			}
			choice_Slot_Text_Objs  [i][0][MyBehaviour.bitmap ] = choice_Slot_1_Text_Bitmap_Objs  [i];
			choice_Slot_Text_Labels[i][0][MyBehaviour.bitmap ] = choice_Slot_1_Text_Bitmap_Labels[i];
			choice_Slot_Text_Objs  [i][0][MyBehaviour.dynamic] = choice_Slot_1_Text_Dynamic_Objs  [i];
			choice_Slot_Text_Labels[i][0][MyBehaviour.dynamic] = choice_Slot_1_Text_Dynamic_Labels[i];
			choice_Slot_Text_Objs  [i][1][MyBehaviour.bitmap ] = choice_Slot_2_Text_Bitmap_Objs  [i];
			choice_Slot_Text_Labels[i][1][MyBehaviour.bitmap ] = choice_Slot_2_Text_Bitmap_Labels[i];
			choice_Slot_Text_Objs  [i][1][MyBehaviour.dynamic] = choice_Slot_2_Text_Dynamic_Objs  [i];
			choice_Slot_Text_Labels[i][1][MyBehaviour.dynamic] = choice_Slot_2_Text_Dynamic_Labels[i];
		}
		choice_Text_Bitmap_Objs     = null;
		choice_Text_Bitmap_Labels   = null;
		choice_Text_Dynamic_Objs    = null;
		choice_Text_Dynamic_Labels  = null;
		choice_Slot_1_Objs          = null;
		choice_Slot_1_Sprites       = null;
		choice_Slot_1_Text_Bitmap_Objs      = null;
		choice_Slot_1_Text_Bitmap_Labels    = null;
		choice_Slot_1_Text_Dynamic_Objs     = null;
		choice_Slot_1_Text_Dynamic_Labels   = null;
		choice_Slot_2_Objs          = null;
		choice_Slot_2_Sprites       = null;
		choice_Slot_2_Text_Bitmap_Objs      = null;
		choice_Slot_2_Text_Bitmap_Labels    = null;
		choice_Slot_2_Text_Dynamic_Objs     = null;
		choice_Slot_2_Text_Dynamic_Labels   = null;
	}

	/// <summary>
	/// Row offsets: icon and label on one side, and the two choice slots at 9.5 and 45.5 with slot
	/// text at 9.5, all multiplied by the layout direction.
	/// </summary>
	public class _Choice
	{
		public readonly int slot_Number = 2;
		public string sprite_Name = "UI_Menu_Choice";

		public Position_X position_X = new Position_X();
		public class Position_X
		{
			public readonly float icon		= -67;
			public readonly float text		= -54;
			public readonly float choice_1	= 9.5f;
			public readonly float choice_2	= 45.5f;
			public readonly float choice_Text= 9.5f;
		}
	}
	public _Choice _choice = new _Choice();

	public void Choice_Layout ()
	{
		int right_X = Global.layout.direction;

		PosSetsX(choice_Icon_Objs, _choice.position_X.icon*right_X);
		PosSetsX(choice_Text_Roots, _choice.position_X.text*right_X);
		Labelss_Language_Pivot(choice_Text_Objs, ref choice_Text_Labels);

		for (int i=0; i<choice_Objs.Length; i++)
		{
			// z walks the slots, so slot 0 gets choice_1 and slot 1 gets choice_2. Each row needs
			// at least two slots, which Init_Choice provides.
			int z=0;
			PosSetX(choice_Slot_Objs[i][z], _choice.position_X.choice_1*right_X); z++;
			PosSetX(choice_Slot_Objs[i][z], _choice.position_X.choice_2*right_X); z++;
		}

		PosSetsX(choice_Slot_Text_Roots, _choice.position_X.choice_Text*right_X);

		// Slot text is pivoted per row because choice_Slot_Text_Objs is one level deeper than the
		// per-row text arrays.
		for (int i=0; i<choice_Slot_Text_Objs.Length; i++)
		Labelss_Language_Pivot(choice_Slot_Text_Objs[i], ref choice_Slot_Text_Labels[i]);
	}

	//===========================
	// Slider__Slider
	//===========================
	public GameObject[] slider_Objs;
	public GameObject[] slider_Icon_Objs;
	public UISprite[] slider_Icon_Sprites;
	public GameObject[] slider_Text_Roots;
	public GameObject[][] slider_Text_Objs;
	public UILabel[][] slider_Text_Labels;
	public GameObject[] slider_Text_Bitmap_Objs;
	public UILabel[] slider_Text_Bitmap_Labels;
	public GameObject[] slider_Text_Dynamic_Objs;
	public UILabel[] slider_Text_Dynamic_Labels;
	public GameObject[] slider_Bar_Objs;
	public GameObject[] slider_Button_Objs;
	public GameObject[] slider_Line_Left_Objs;
	public UISprite[] slider_Line_Left_Sprites;
	public GameObject[] slider_Line_Right_Objs;
	public UISprite[] slider_Line_Right_Sprites;

	void Init_Slider ()
	{
		Language_Combine(ref slider_Text_Objs, ref slider_Text_Labels,
						 ref slider_Text_Bitmap_Objs, ref slider_Text_Bitmap_Labels,
						 ref slider_Text_Dynamic_Objs, ref slider_Text_Dynamic_Labels, slider_Objs.Length);

		// 92 / 10 gives 9.2, the distance one step covers. It is computed here because step_Width
		// is a plain field derived from the readonly constants.
		_slider.step_Width = _slider.width/_slider.step;
	}

	/// <summary>
	/// The bar spans width 92 split into step 10 steps. The side offset of 46 equals half that
	/// width, which places the two line pieces at the bar's ends.
	/// </summary>
	public class _Slider
	{
		public float step_Width;
		public readonly float step	= 10;
		public readonly float width	= 92;
		public Position_X position_X = new Position_X();
		public class Position_X
		{
			public readonly float icon	= -67;
			public readonly float text	= -54;

			public Slider slider = new Slider();
			public class Slider
			{
				public readonly float root = 27;
				public readonly float side = 46;
			}
		}
	}
	public _Slider _slider = new _Slider();

	public void Slider_Layout ()
	{
		int right_X = Global.layout.direction;

		PosSetsX(slider_Icon_Objs, _slider.position_X.icon*right_X);
		PosSetsX(slider_Text_Roots, _slider.position_X.text*right_X);
		Labelss_Language_Pivot(slider_Text_Objs, ref slider_Text_Labels);

		PosSetsX(slider_Bar_Objs, _slider.position_X.slider.root*right_X);
		// Each line is pivoted on its outer end, and the pivots swap when the direction changes.
		// Scaling in Slider_Refresh then grows each line inward toward the handle.
		for (int i=0; i<slider_Line_Left_Sprites.Length; i++)
		{
			if (right_X==MyBehaviour.right)
			{
				slider_Line_Left_Sprites[i] .pivot = UIWidget.Pivot.Left;
				slider_Line_Right_Sprites[i].pivot = UIWidget.Pivot.Right;		
			}
			else
			{
				slider_Line_Left_Sprites[i] .pivot = UIWidget.Pivot.Right;
				slider_Line_Right_Sprites[i].pivot = UIWidget.Pivot.Left;		
			}
		}
		PosSetsX(slider_Line_Left_Objs,  MyExtension.Opposite(_slider.position_X.slider.side)*right_X);
		PosSetsX(slider_Line_Right_Objs,  _slider.position_X.slider.side         *right_X);
	}

	public void Slider_Refresh (int Id, int Value)
	{
		int right_X = Global.layout.direction;

		// Value is on a 0-to-step scale and dividing by the float step gives a fraction, so Value
		// 3 gives 0.3. The handle goes to (Opposite(Half(92)) + 92*0.3) times the direction, which
		// is -46 + 27.6 = -18.4. The left line scales to 0.3 and the right to 0.7, so together
		// they cover the bar. Values outside 0..10 put the handle past the ends and give scales
		// outside 0..1.
		float value        = Value/_slider.step;
		float position     = (MyExtension.Opposite(MyExtension.Half(_slider.width))+_slider.width*value)*right_X;
		PosSetX  (slider_Button_Objs[Id]    , position);
		ScaleSetX(slider_Line_Left_Objs [Id], value);
		ScaleSetX(slider_Line_Right_Objs[Id], 1-value);
	}


	//===========================
	// Open & Close
	//===========================
	public class _Id
	{
		public int tile;
		public int dressing;
		public int button_1;
		public int button_2;
		public int button_3;
		public int button_4;
		public int toggle_1;
		public int toggle_2;
		public int choice;
		public int slider;

		public int data;

		public World_New world_New = new World_New();
		public class World_New
		{
			public int main;
			public int terrain;
			public int geology;
		}
		public int world_Size;

		public int get_Candys;
		public int portrait;
		public int photo;
		public int task;
		public int setting_Language;

		public int unlock_Menu;
		public int unlock_Type;

		public int profile;
		public int stats;
		public int download;
		public int message;
		public int contact;
		public int about;

		public int chat;
		public int guest_Profile;
		public int give_Candy;
		public int give_Candy_Confirm;

		public Account account = new Account();
		public class Account
		{
			public Add_Friend add_Friend = new Add_Friend();
			public class Add_Friend
			{
				public int search;
				public int submit;
			}
			public int blacklist;
			public int friend_Profile;
			public int friend_Verify;
			public int friend_Verify_Success;
			public int input_Field;
			public int message_Interface;
			public int user_Detail;
			public int user_List;
		}
		public Multiplayer multiplayer = new Multiplayer();
		public class Multiplayer
		{
			public int setting;
			public int room;
			public World world = new World();
			public class World
			{
				public int region;
				public Create create = new Create();
				public class Create
				{
					public int room_Name;
					public int type;
				}
			}
		}

		public World_Cloud world_Cloud = new World_Cloud();
		public class World_Cloud
		{
			public int detail;
			public int browse;
		}
	}
	public _Id _id = new _Id();

	/// <summary>
	/// close and back are state values assigned by Init__Close, and Button_Close__Refresh treats
	/// any state other than close as back. The X offsets and collider centre are given for one
	/// direction and mirrored by Button_Close__Layout.
	/// </summary>
	public class _Close
	{
		public int close;
		public int back;

		public float obj_Position_X = 91.5f;
		public float  bg_Position_X = -6.5f;
		public float collider_Center_X = 5;

		public Sprite_Name sprite_Name = new Sprite_Name();
		public class Sprite_Name
		{
			public readonly string close = "UI_Menu_Close";
			public readonly string back  = "UI_Menu_Back";
		}

		public Sprite_Depth sprite_Depth = new Sprite_Depth();
		public class Sprite_Depth
		{
			public readonly int standard = 7;
			public readonly int guide    = 401;
		}
	}
	public _Close _close = new _Close();

	public void Init_First ()
	{
		// Ids and close states are assigned before anything else. Each Init_ call below builds
		// jagged text arrays that the matching layout and Set methods need, so all of them must
		// run before those methods are used.
		Init__Id();
		Init__Close();

		//===========================
		mag.ui.menu.tile.Init();
		// Dressing has a two-phase setup; its second phase runs from Init_Second.
		mag.ui.menu.dressing.Init__First();
		mag.ui.menu.main.Init();
		mag.ui.menu.get_Candy.Init();
		mag.ui.menu.world.Init();
		mag.ui.menu.setting.Init();
		contact.Init();

		//===========================
		mag.multi.Init();

		Init_Button_1();
		Init_Button_2();
		Init_Button_3();
		Init_Button_4();

		Init_Toggle_1();
		Init_Toggle_2();
		Init_Choice();
		Init_Slider();
	}

	void Init__Id ()
	{
		// The counter starts at -1, and each Order call receives it and one field by ref, so a
		// field's value depends on its position in this list. Inserting or moving a line changes
		// every id after it, and objs in the scene must follow the same order.
		int id = -1;

		Order(ref id, ref _id.tile);
		Order(ref id, ref _id.dressing);

		Order(ref id, ref _id.button_1);
		Order(ref id, ref _id.button_2);
		Order(ref id, ref _id.button_3);
		Order(ref id, ref _id.button_4);
		Order(ref id, ref _id.toggle_1);
		Order(ref id, ref _id.toggle_2);
		Order(ref id, ref _id.choice);
		Order(ref id, ref _id.slider);

		Order(ref id, ref _id.data);
		Order(ref id, ref _id.world_New.main);
		Order(ref id, ref _id.world_New.terrain);
		Order(ref id, ref _id.world_New.geology);
		Order(ref id, ref _id.world_Size);
		Order(ref id, ref _id.get_Candys);
		Order(ref id, ref _id.portrait);
		Order(ref id, ref _id.photo);
		Order(ref id, ref _id.task);
		Order(ref id, ref _id.setting_Language);
		Order(ref id, ref _id.unlock_Menu);
		Order(ref id, ref _id.unlock_Type);
		Order(ref id, ref _id.profile);
		Order(ref id, ref _id.stats);
		Order(ref id, ref _id.download);
		Order(ref id, ref _id.message);
		Order(ref id, ref _id.contact);
		Order(ref id, ref _id.about);
		Order(ref id,  ref _id.chat);
		Order(ref id, ref _id.guest_Profile);
		Order(ref id, ref _id.give_Candy);
		Order(ref id, ref _id.give_Candy_Confirm);
		Order(ref id, ref _id.account.add_Friend.search);
		Order(ref id, ref _id.account.add_Friend.submit);
		Order(ref id, ref _id.account.blacklist);
		Order(ref id, ref _id.account.friend_Profile);
		Order(ref id, ref _id.account.friend_Verify);
		Order(ref id, ref _id.account.friend_Verify_Success);
		Order(ref id, ref _id.account.input_Field);
		Order(ref id, ref _id.account.message_Interface);
		Order(ref id, ref _id.account.user_Detail);
		Order(ref id, ref _id.account.user_List);
		Order(ref id, ref _id.multiplayer.setting);
		Order(ref id, ref _id.multiplayer.room);
		Order(ref id, ref _id.multiplayer.world.region);
		Order(ref id, ref _id.multiplayer.world.create.room_Name);
		Order(ref id, ref _id.multiplayer.world.create.type);
		Order(ref id, ref _id.world_Cloud.detail);
		Order(ref id, ref _id.world_Cloud.browse);
	}

	void Init__Close ()
	{
		// Same counter scheme with its own start of -1, so close and back are numbered
		// independently of the panel ids.
		int id = -1;

		Order(ref id, ref _close.close);
		Order(ref id, ref _close.back);
	}

	public void Init_Second ()
	{
		//===========================
		mag.ui.menu.dressing.Init__Second();
	}

	public void Enable(int Id)
	{
		// The free-candy widget is turned off, the menu root is shown, and only objs[Id] is left
		// active. An Id outside the objs range leaves every panel inactive.
		mag.ui.gameplay.free_Candy.Disable();
		True(root);
		for (int i=0; i<objs.Length; i++)
		{
			if(i==Id)  True (objs[i]);
			else       False(objs[i]);
		}

		mag.ui.Color__Menu();

		// The currency bar shows for the shop state, the world save, load and delete states, and
		// the candy, tile, dressing, portrait and both unlock panels. Every other case hides it,
		// so it never carries over from the previous panel.
		if( mag.main.Term__State(_State.menu.shop)        || mag.main.Term__State(_State.menu._world.save)
		 || mag.main.Term__State(_State.menu._world.load) || mag.main.Term__State(_State.menu._world.delete)
		 ||  Id==_id.get_Candys || Id==_id.tile     || Id==_id.dressing || Id==_id.portrait
		 ||  Id ==_id.unlock_Menu  ||  Id==_id.unlock_Type
		) {
			mag.ui.currency.Enable();
		}
		else {
			mag.ui.currency.Disable();
		}

		// Tile, dressing and portrait use the close sprite and the top slot instead of a title,
		// and they have no bottom button. For other panels, Enable leaves these parts as they
		// were.
		if(Id==_id.tile || Id==_id.dressing || Id==_id.portrait)
		{
			Button_Close(_close.close);
			Top_Slot_Set();
			Bottom_Disable();
		}

		// button_1 is re-laid out on each open, so it picks up the current direction factor.
		if(Id==_id.button_1)
		Button_1_Layout();

		mag.sound.Background__Refresh();
	}

	public bool Term__Instantiate(ref GameObject Object, GameObject Prefab, string Name = "Prefab")
	{
		// Parents the new instance under the menu root and passes Term__ObjInstantiate's result
		// straight through.
		if(Term__ObjInstantiate(ref Object, Prefab, mag.ui.menu.root, Name)) {
			return true;
		}
		return false;
	}


	//===========================
	// CLOSE
	//===========================
	public void Button_Close (int State)
	{
		// Refresh picks the close or back sprite. Layout then mirrors the position, background and
		// collider for the current direction.
		Button_Close__Refresh(State);
		Button_Close__Layout();
	}

	public void Button_Close__Refresh (int State)
	{
		if (State==_close.close) {
			Sprite_Refresh(ref close__Sprite, _close.sprite_Name.close);
		}
		else{
			Sprite_Refresh(ref close__Sprite, _close.sprite_Name.back);
		}
	}

	public void Button_Close__Layout ()
	{
		int right_X = Global.layout.direction;

		PosSetX(close__Root  , _close.obj_Position_X*right_X);
		ScaleSetX(close__Obj, right_X);

		PosSetX(close_Bg__Obj, _close.bg_Position_X*right_X);
		// The collider centre is moved with the graphic, so the hit area follows the mirrored
		// button.
		Collider_Center_X(ref close__Collider, _close.collider_Center_X*right_X);
	}

	public void Close(bool Is_Sound=true)
	{
		//===========================
		if(mag.main.Term__State(_State.menu.dressing))
		{
			bool is_changed = false;
			for(int i=0; i<mag.player.dressing_Id.Length; i++)
			{
				if(Term__Dressing_Changed(i))
				{
					True(ref is_changed);
					Set(ref  mag.player.dressing_Id[i], mag.ui.menu.dressing.dressing_Id[i]);

					// Changing the handheld item also clears the held tile and resets the hand id
					// to the standard empty value.
					if(i==_Dressing._type.handheld)
					{
						Set(ref  mag.player.handheld_Tile_Id, _Tile.id.empty);
						Set(ref  mag.player.handheld_Hand_Id, _Dressing._id.handheld.empty.standard);
					}

					mag.multi.passage.Dressing_Change_Self(i, mag.player.dressing_Id[i]);
				}
			}
			if(is_changed)
			{
				mag.data.Save__Dressing();

				mag.player.sprite.Image_State_Refresh(mag.player.state);
				mag.player.sprite.Sprite_Name_Set(true);
				mag.player.sprite.Refresh();
				mag.player.sprite.Hat_Trilinear_Refresh();
				mag.player._state.standard.ground._static.Idle__Animation__Refresh ();
			}
		}
		//===========================

		False(root);
		mag.ui.currency.Disable();

		mag.ui.message.Disable(_State.gameplay.active);
		Set(ref  mag.account._check__Message.time                , mag.account._check__Message._time.gameplay);
		Set(ref  mag.account._check__Message.time                , mag.account._check__Friend_Verify._time.gameplay);

		mag.ui.gameplay.Enable(true);
		mag.ui.gameplay.Check__Active();
		mag.ui.gameplay.toolbar.Refresh();

		if(Is_Sound) mag.sound.Tap();
	}

	bool Term__Dressing_Changed(int Type)
	{
		// A type counts as changed only when the menu's id differs from the player's. For the
		// handheld type, the change is also held back while the player's objects kind_Id or
		// object_Id is not -1, so the player's handheld stays untouched.
		if (mag.player.dressing_Id[Type] == mag.ui.menu.dressing.dressing_Id[Type]) {
			return false;
		}

		if(Type == _Dressing._type.handheld)
		{
			if(mag.player.objects.kind_Id !=-1 || mag.player.objects.object_Id!=-1)	{
				return false;
			}
		}

		return true;
	}

	//===========================
	// Title
	//===========================
	public void Title(string Text, int Type=-1)
	{
		// The top slot and the title exclude each other. Type picks the font: setting calls
		// Language_Set without a font argument, while bitmap or dynamic force that font. A Type
		// matching none of them shows the title without changing its text.
		Active(top_Slot, false);
		Active(title_Root, true);

		if(Type==_Language.font_Type.setting) {
			Language_Set   (title_Text_Objs, ref title_Text_Labels, Text);
		}
		else if(Type==_Language.font_Type.bitmap) {
			Language_Set   (title_Text_Objs, ref title_Text_Labels, Text, _Language.font_Type.bitmap);
		}
		else if(Type==_Language.font_Type.dynamic) {
			Language_Set   (title_Text_Objs, ref title_Text_Labels, Text, _Language.font_Type.dynamic);
		}
	}

	void Title_Disable ()
	{
		Active(title_Root, false);
	}

	//===========================
	// Page
	//===========================
	public class _Menu_Page
	{
		public float position_X = -80.5f;
	}
	public _Menu_Page _menu_Page = new _Menu_Page();

	public void Page_Layout ()
	{
		// Placement here follows Term_Language_Align_Right rather than Global.layout.direction:
		// right-aligned languages get the Opposite of -80.5, and all others get -80.5.
		if(Term_Language_Align_Right())
		{
			PosSetX(menu_Page_Root, MyExtension.Opposite(_menu_Page.position_X));
		}
		else
		{
			PosSetX(menu_Page_Root, _menu_Page.position_X);
		}
	}

	public void Page_Set(int Page)
	{
		Active(menu_Page_Root, true);
		Label_Text(ref menu_Page_Label, Page.ToString());
	}

	public void Page_Disable()
	{
		Active(menu_Page_Root, false);
	}

	public void Page_Check (int Page, int Page_Max, GameObject[] Buttons)
	{
		// With Page_Max of 1 or less, the page number is hidden, but the arrows are still checked.
		// For page 1 of 1, both arrows end up hidden.
		if(Page_Max<=1)
		{
			Page_Disable();
		}
		else
		{
			Page_Set(Page);
		}
		Page_Button_Check(Page, Page_Max, Buttons);
	}

	//===========================
	// Top_Slot
	//===========================
	public void Top_Slot_Set()
	{
		// Hides the title and page number before showing the top slot; Title does the reverse for
		// the top slot.
		Title_Disable();
		Page_Disable();

		Active(top_Slot, true);
	}

	//===========================
	// Button_Bottom
	//===========================
	public void Bottom(float Position, string Text)
	{
		Active(button_Bottom, true);
		Active(bottom_Bg, true);

		// Position is given for one direction and multiplied by the direction factor, like every
		// other X offset here.
		int right_X = Global.layout.direction;
		PosSetX(button_Bottom, Position*right_X);

		Language_Set(button_Bottom_Text_Objs, ref button_Bottom_Text_Labels, Text);
	}

	/// <summary>
	/// Hides both the button and its background, which Bottom always shows together.
	/// </summary>
	public void Bottom_Disable()
	{
		Active(button_Bottom, false);
		Active(bottom_Bg,     false);
	}

	public void Bottom_Button_On(int Language_Type=-1)
	{
		// On and Off change only the label colour and the bottom sprite. Language_Type is passed
		// through to Language_Color, with -1 as the default.
		Language_Color(ref button_Bottom_Text_Labels, _Palette._orange.b._1, Language_Type);

		Sprite_Refresh(ref button_Bottom_Sprite, _button.bottom.sprite_Name.on);
	}

	public void Bottom_Button_Off(int Language_Type=-1)
	{
		Language_Color(ref button_Bottom_Text_Labels, _Palette._brown .b._1, Language_Type);
	
		Sprite_Refresh(ref button_Bottom_Sprite, _button.bottom.sprite_Name.off);
	}

	//===========================
	// Button
	//===========================
	public class _Button
	{
		public Close      close     = new Close();
		public class Close
		{
			public Sprite_Name sprite_Name = new Sprite_Name();
			public class Sprite_Name
			{
				public string close = "UI_Menu_Close";
				public string back  = "UI_Menu_Back";
			}
		}

		public Bottom     bottom    = new Bottom();
		public class Bottom
		{
			public Sprite_Name sprite_Name = new Sprite_Name();
			public class Sprite_Name
			{
				public string on    = "UI_Menu_Bottom_Button_On";
				public string off   = "UI_Menu_Bottom_Button_Off";
			}
			public Position_X position_X = new Position_X();
			public class Position_X
			{
				public readonly float side = 45;
			}
		}

		public Toggle     toggle    = new Toggle();
		public class Toggle
		{
			public Sprite_Name sprite_Name = new Sprite_Name();
			public class Sprite_Name
			{
				public string on    = "UI_Menu_Toggle_On";
				public string off   = "UI_Menu_Toggle_Off";
			}
		}

		public Adjust     adjust    = new Adjust();
		public class Adjust
		{
			public Sprite_Name sprite_Name = new Sprite_Name();
			public class Sprite_Name
			{
				public string decrease = "UI_Menu_Button_Decrease";
				public string increase = "UI_Menu_Button_Increase";
			}
		}
	}
	public _Button _button = new _Button();

	//---[ BUTTON_3 ]---
	public class Button_3
	{
		public Sprite_Names sprite_Names = new Sprite_Names();
		public class Sprite_Names
		{
			public string _on = "UI_Menu_Button_C_On";
			public string _off = "UI_Menu_Button_C_Off";
		}
	}
	public Button_3 button_3 = new Button_3();

	//---[ BUTTON ]---
	public class Page
	{
		public readonly int double_Toggle = 5;

		public Button button = new Button();
		public class Button
		{
			public float position_X = 79;
		}
	}
	public Page page = new Page();

	/// <summary>
	/// The item page arrows use 24, passed to Layout_Page_Button by Item_Page_Setup.
	/// </summary>
	public class Item_Page
	{
		public float position_X = 24;
	}
	public Item_Page item_Page = new Item_Page();

	/// <summary>
	/// Data for one button: the Set methods read sprite_Name for the icon and text for the
	/// localized label.
	/// </summary>
	public class Button
	{
		public string sprite_Name;
		public string text;
	}

	public void Button__New(ref Button[] Buttons, int Number)
	{
		// Replaces the caller's array through ref with Number fresh instances, so callers can
		// assign fields without null checks. A Number of 0 gives an empty array.
		Buttons = new Button[Number];
		for (int i=0; i<Buttons.Length; i++)
		{
			Buttons[i] = new Button();
		}
	}

	public int Button__To__Button_Id(GameObject[] Buttons, int Id)
	{
		// Maps a running item id to the slot that shows it: with 4 buttons, ids 0–3 and 4–7 both
		// land on slots 0–3. An empty array divides by zero, and a negative Id gives a negative
		// slot.
		return Id%(Buttons.Length);
	}

	//---[ ITEM PAGE ]---
	public void Item_Page_Setup(float Position = 0, bool Is_Page_Double=true)
	{
		// Shows the item page root at Position times the direction and shows or hides both double
		// page buttons together. Layout_Page_Button then places them at 24.
		int right_X = Global.layout.direction;
		True (item_Page_Root);
		PosSetX(item_Page_Root, Position*right_X);

		Active(item__Page__Button__Double__Roots [page_Prev], Is_Page_Double);
		Active(item__Page__Button__Double__Roots [page_Next], Is_Page_Double);
		Layout_Page_Button(item__Page__Button__Double__Roots, item__Page__Button__Double__Objs, item_Page.position_X);
	}

	public void Item_Page_Active(int Page_Select, int Page_Number, GameObject[] Pages, GameObject[] Pages_Double)
	{
		// Prev is hidden only when Page_Select is exactly 1, and next only when it equals
		// Page_Number. Unlike Page_Button_Check, out-of-range values leave both pairs shown.
		if (Page_Select==1) {
			Active(Pages[page_Prev], false);
			Active(Pages_Double[page_Prev], false);
		}
		else{
			Active(Pages[page_Prev], true);
			Active(Pages_Double[page_Prev], true);
		}

		if (Page_Select==Page_Number) {
			Active(Pages[page_Next], false);
			Active(Pages_Double[page_Next], false);
		}
		else{
			Active(Pages[page_Next], true);
			Active(Pages_Double[page_Next], true);
		}
	}

	public void Item_Page_Set (int Page, int Page_Max)
	{
		// The label text is formatted by mag.ui.Page_Text_Set from the current page and the page
		// count.
		mag.ui.Page_Text_Set (ref item_Page_Label, Page, Page_Max);
	}

	//---[ PAGE ]---
	public void Page_Button_Check (int Page, int Page_Max, GameObject[] Buttons)
	{
		// Pages start at 1. For page 2 of 3 both arrows show, page 1 hides prev, and page 3 hides
		// next. The arrows are indexed by page_Prev and page_Next.
		if		(Page>1)
		Active  (Buttons[page_Prev], true);
		else	Active  (Buttons[page_Prev], false);
		if		(Page<Page_Max)
		Active  (Buttons[page_Next], true);
		else	Active  (Buttons[page_Next], false);
	}

	public int Page_Max_Set (int Item_Number, GameObject[] Slots)
	{	
		// Ceiling division in integers: 10 items over 4 slots gives 1 + 9/4 = 3 pages, and 8 items
		// gives 1 + 7/4 = 2. Zero items gives 1 + (-1)/4 = 1, because C# division truncates toward
		// zero. Zero slots throws DivideByZeroException.
		return 1+(Item_Number-1)/(Slots.Length);
	}

	public int Page_Max_Set (int Item_Number, int Button_Number)
	{
		// Same ceiling division with the slot count given directly: 7 items over 3 buttons gives 1
		// + 6/3 = 3.
		return 1+(Item_Number-1)/(Button_Number);
	}

	public int Slot_To_Id (int Page, int Slots_Length, int Offset)
	{
		// Inverse of the paging: page 3 with 4 slots and offset 1 gives 2*4 + 1 = 9. Page 1 starts
		// at id 0.
		return (Page-1)*Slots_Length+Offset;
	}


	//---[OTHERS]---
	public int Slot_To_Id (int Page, GameObject[] Slots, int Offset)
	{
		// Same as the count overload, with the slot count read from the array length.
		return (Page-1)*Slots.Length+Offset;
	}

	//===========================
	// IMAGE
	//===========================
	public class Image
	{
		public Blink blink = new Blink();
		public class Blink
		{
			public int step;
			public float timer;
		}

		public Face face = new Face();
		public class Face
		{
			public int direction;

			public Sprite_Name sprite_Name = new Sprite_Name();
			public class Sprite_Name
			{
				public int eyes;
				public int nose;
				public int beard;
				public int mouth;
			}
		}
	}
	public Image image = new Image();

	//===========================
	// Layout
	//===========================
	public class Layout
	{
		/// <summary>
		/// Spacing constants for slot grids: 17 between slots in X and 12 in Y.
		/// </summary>
		public Slot slot = new Slot();
		public class Slot
		{
			public readonly int position_X_Interval = 17;
			public readonly int position_Y          = 12;
		}
	}
	public Layout layout = new Layout();
}
