/*
 * Configures text tiles. Each id encodes a style (plain or eight-way outline), one of four sizes
 * and a colour, which the Term_ predicates decode to set the object's transform and UILabel
 * properties. String handles board tiles: it moves and scales ts.tp.obj, styles ts.tp.label and
 * copies in the tile's _string text. String_Cant_Add applies only the position and scale part, and
 * String_Slot only the label styling on a label the caller passes in. String is therefore those
 * two together plus the text. The style and colour predicates rely on each group's ids lying in
 * one contiguous range tested with Inside_Equal.
 */
using System;
using UnityEngine;
public class Tile_Sprite__Text__String : MyBehaviour
{
	public Manager mag;
	public Tile_Sprite__Manager ts;
	
	////////////////////////////////////////////////////////////////
	
	public _String _string = new _String();
	
	/// <summary>
	/// Read-only tuning numbers for text tiles; nothing in this class writes them.
	/// </summary>
	public class _String
	{
		////////////////////////////////////////////////////////////////
		
		public Scale scale = new Scale();
		
		/// <summary>
		/// The text scale is size_N / denominator. E.g. size 2 gives 2.1 / 10 = 0.21, and size 4
		/// gives 4.7 / 10 = 0.47.
		/// </summary>
		public class Scale
		{
			public readonly float size_0     = 0.6f;
			public readonly float size_1     = 1.0f;
			public readonly float size_2     = 2.1f;
			public readonly float size_3     = 3.4f;
			public readonly float size_4     = 4.7f;
			public readonly float denominator = 10;
		}
		
		public Outline outline = new Outline();
		
		/// <summary>
		/// The outline distance is standard plus offset times (4 - size number), so smaller text
		/// gets a wider outline. Size 1 gives 4 + 0.75 * 3 = 6.25, size 3 gives 4.75, and size 4
		/// stays at 4.0.
		/// </summary>
		public class Outline
		{
			public Size size = new Size();
			
			public class Size
			{
				public readonly float standard = 4.0f;
				public readonly float offset   = 0.75f;
			}
		}
	}
	
	////////////////////////////////////////////////////////////////
	//
	// Set.
	//
	////////////////////////////////////////////////////////////////
	
	public void _Set(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		String(Tiles, Depth, X, Y, Id);
	}
	
	////////////////////////////////////////////////////////////////
	
	bool Term_Standard(int Id)
	{
		// The standard range runs from standard.black.size_1 to standard.brown_B.size_4, so every
		// standard colour and size id must sit inside that block.
		if(Id.Inside_Equal(_Tile.id.text.string_.standard.black  .size_1, _Tile.id.text.string_.standard.brown_B  .size_4))
		{
			return true;
		}
		
		return false;
	}
	
	public bool Term_Outline(int Id)
	{
		// The outline range runs from white.black.size_1 to black.white.size_4, covering both
		// outline colour pairs.
		if(Id.Inside_Equal(_Tile.id.text.string_.outline.white.black.size_1, _Tile.id.text.string_.outline.black.white.size_4))       
		{
			return true;
		}
		
		return false;
	}
	
	////////////////////////////////////////////////////////////////
	
	bool Term_Size_1(int Id)
	{
		// The size predicates list each id explicitly rather than using a range. A new colour must
		// therefore be added to all four of them as well as to its own colour predicate.
		if(
			Id == _Tile.id.text.string_.standard.black  .size_1 ||
			Id == _Tile.id.text.string_.standard.white  .size_1 ||
			Id == _Tile.id.text.string_.standard.red    .size_1 ||
			Id == _Tile.id.text.string_.standard.orange_A.size_1 ||
			Id == _Tile.id.text.string_.standard.orange_B.size_1 ||
			Id == _Tile.id.text.string_.standard.yellow .size_1 ||
			Id == _Tile.id.text.string_.standard.green_A.size_1 ||
			Id == _Tile.id.text.string_.standard.green_B.size_1 ||
			Id == _Tile.id.text.string_.standard.blue_A .size_1 ||
			Id == _Tile.id.text.string_.standard.blue_B .size_1 ||
			Id == _Tile.id.text.string_.standard.purple .size_1 ||
			Id == _Tile.id.text.string_.standard.pink   .size_1 ||
			Id == _Tile.id.text.string_.standard.brown_A.size_1 ||
			Id == _Tile.id.text.string_.standard.brown_B.size_1 ||
			
			Id == _Tile.id.text.string_.outline.white.black.size_1 ||
			Id == _Tile.id.text.string_.outline.black.white.size_1
		)
		{
			return true;
		}
		
		return false;
	}
	
	bool Term_Size_2(int Id)
	{
		if(
			Id == _Tile.id.text.string_.standard.black  .size_2 ||
			Id == _Tile.id.text.string_.standard.white  .size_2 ||
			Id == _Tile.id.text.string_.standard.red    .size_2 ||
			Id == _Tile.id.text.string_.standard.orange_A.size_2 ||
			Id == _Tile.id.text.string_.standard.orange_B.size_2 ||
			Id == _Tile.id.text.string_.standard.yellow .size_2 ||
			Id == _Tile.id.text.string_.standard.green_A.size_2 ||
			Id == _Tile.id.text.string_.standard.green_B.size_2 ||
			Id == _Tile.id.text.string_.standard.blue_A .size_2 ||
			Id == _Tile.id.text.string_.standard.blue_B .size_2 ||
			Id == _Tile.id.text.string_.standard.purple .size_2 ||
			Id == _Tile.id.text.string_.standard.pink   .size_2 ||
			Id == _Tile.id.text.string_.standard.brown_A.size_2 ||
			Id == _Tile.id.text.string_.standard.brown_B.size_2 ||
			
			Id == _Tile.id.text.string_.outline.white.black.size_2 ||
			Id == _Tile.id.text.string_.outline.black.white.size_2
		)
		{
			return true;
		}
		
		return false;
	}
	
	bool Term_Size_3(int Id)
	{
		if(
			Id == _Tile.id.text.string_.standard.black  .size_3 ||
			Id == _Tile.id.text.string_.standard.white  .size_3 ||
			Id == _Tile.id.text.string_.standard.red    .size_3 ||
			Id == _Tile.id.text.string_.standard.orange_A.size_3 ||
			Id == _Tile.id.text.string_.standard.orange_B.size_3 ||
			Id == _Tile.id.text.string_.standard.yellow .size_3 ||
			Id == _Tile.id.text.string_.standard.green_A.size_3 ||
			Id == _Tile.id.text.string_.standard.green_B.size_3 ||
			Id == _Tile.id.text.string_.standard.blue_A .size_3 ||
			Id == _Tile.id.text.string_.standard.blue_B .size_3 ||
			Id == _Tile.id.text.string_.standard.purple .size_3 ||
			Id == _Tile.id.text.string_.standard.pink   .size_3 ||
			Id == _Tile.id.text.string_.standard.brown_A.size_3 ||
			Id == _Tile.id.text.string_.standard.brown_B.size_3 ||
			
			Id == _Tile.id.text.string_.outline.white.black.size_3 ||
			Id == _Tile.id.text.string_.outline.black.white.size_3
		)
		{
			return true;
		}
		
		return false;
	}
	
	bool Term_Size_4(int Id)
	{
		if(
			Id == _Tile.id.text.string_.standard.black  .size_4 ||
			Id == _Tile.id.text.string_.standard.white  .size_4 ||
			Id == _Tile.id.text.string_.standard.red    .size_4 ||
			Id == _Tile.id.text.string_.standard.orange_A.size_4 ||
			Id == _Tile.id.text.string_.standard.orange_B.size_4 ||
			Id == _Tile.id.text.string_.standard.yellow .size_4 ||
			Id == _Tile.id.text.string_.standard.green_A.size_4 ||
			Id == _Tile.id.text.string_.standard.green_B.size_4 ||
			Id == _Tile.id.text.string_.standard.blue_A .size_4 ||
			Id == _Tile.id.text.string_.standard.blue_B .size_4 ||
			Id == _Tile.id.text.string_.standard.purple .size_4 ||
			Id == _Tile.id.text.string_.standard.pink   .size_4 ||
			Id == _Tile.id.text.string_.standard.brown_A.size_4 ||
			Id == _Tile.id.text.string_.standard.brown_B.size_4 ||
			
			Id == _Tile.id.text.string_.outline.white.black.size_4 ||
			Id == _Tile.id.text.string_.outline.black.white.size_4
		)
		{
			return true;
		}
		
		return false;
	}
	
	////////////////////////////////////////////////////////////////
	
	bool Term_Color_Main_Black(int Id)
	{
		// Outline white.black ids count as black main text here, and black.white ids count as
		// white main text in the next predicate.
		if(
			Id.Inside_Equal(_Tile.id.text.string_.standard.black.size_1, _Tile.id.text.string_.standard.black.size_4) ||
			Id.Inside_Equal(_Tile.id.text.string_.outline.white.black.size_1, _Tile.id.text.string_.outline.white.black.size_4)
		)
		{
			return true;
		}
		
		return false;
	}
	
	bool Term_Color_Main_White(int Id)
	{
		if(
			Id.Inside_Equal(_Tile.id.text.string_.standard.white.size_1, _Tile.id.text.string_.standard.white.size_4) ||
			Id.Inside_Equal(_Tile.id.text.string_.outline.black.white.size_1, _Tile.id.text.string_.outline.black.white.size_4)
		)
		{
			return true;
		}
		
		return false;
	}

	bool Term_Color_Main_Red(int Id)
	{
		// Colours other than black and white match standard ids only, so outline text is always
		// black or white.
		if(Id.Inside_Equal(_Tile.id.text.string_.standard.red.size_1, _Tile.id.text.string_.standard.red.size_4))
		{
			return true;
		}
		
		return false;
	}

	bool Term_Color_Main_Orange_A(int Id)
	{
		if(Id.Inside_Equal(_Tile.id.text.string_.standard.orange_A.size_1, _Tile.id.text.string_.standard.orange_A.size_4))
		{
			return true;
		}
		
		return false;
	}
	
	bool Term_Color_Main_Orange_B(int Id)
	{
		if(Id.Inside_Equal(_Tile.id.text.string_.standard.orange_B.size_1, _Tile.id.text.string_.standard.orange_B.size_4))
		{
			return true;
		}
		
		return false;
	}

	bool Term_Color_Main_Yellow(int Id)
	{
		if(Id.Inside_Equal(_Tile.id.text.string_.standard.yellow.size_1, _Tile.id.text.string_.standard.yellow.size_4))
		{
			return true;
		}
		
		return false;
	}

	bool Term_Color_Main_Green_A(int Id)
	{
		if(Id.Inside_Equal(_Tile.id.text.string_.standard.green_A.size_1, _Tile.id.text.string_.standard.green_A.size_4))
		{
			return true;
		}
		
		return false;
	}
	
	bool Term_Color_Main_Green_B(int Id)
	{
		if(Id.Inside_Equal(_Tile.id.text.string_.standard.green_B.size_1, _Tile.id.text.string_.standard.green_B.size_4))
		{
			return true;
		}
		
		return false;
	}

	bool Term_Color_Main_Blue_A(int Id)
	{
		if(Id.Inside_Equal(_Tile.id.text.string_.standard.blue_A.size_1, _Tile.id.text.string_.standard.blue_A.size_4))
		{
			return true;
		}
		
		return false;
	}
	
	bool Term_Color_Main_Blue_B(int Id)
	{
		if(Id.Inside_Equal(_Tile.id.text.string_.standard.blue_B.size_1, _Tile.id.text.string_.standard.blue_B.size_4))
		{
			return true;
		}
		
		return false;
	}
	
	bool Term_Color_Main_Purple(int Id)
	{
		if(Id.Inside_Equal(_Tile.id.text.string_.standard.purple.size_1, _Tile.id.text.string_.standard.purple.size_4))
		{
			return true;
		}
		
		return false;
	}
	
	bool Term_Color_Main_Pink(int Id)
	{
		if(Id.Inside_Equal(_Tile.id.text.string_.standard.pink.size_1, _Tile.id.text.string_.standard.pink.size_4))
		{
			return true;
		}
		
		return false;
	}
	
	bool Term_Color_Main_Brown_A(int Id)
	{
		if(Id.Inside_Equal(_Tile.id.text.string_.standard.brown_A.size_1, _Tile.id.text.string_.standard.brown_A.size_4))
		{
			return true;
		}
		
		return false;
	}
	
	bool Term_Color_Main_Brown_B(int Id)
	{
		if(Id.Inside_Equal(_Tile.id.text.string_.standard.brown_B.size_1, _Tile.id.text.string_.standard.brown_B.size_4))
		{
			return true;
		}
		
		return false;
	}
	
	bool Term_Color_Outline_White(int Id)
	{
		// The white outline pairs with black main text, matching the second range in
		// Term_Color_Main_Black.
		if(Id.Inside_Equal(_Tile.id.text.string_.outline.white.black.size_1, _Tile.id.text.string_.outline.white.black.size_4))
		{
			return true;
		}
		
		return false;
	}
	
	bool Term_Color_Outline_Black(int Id)
	{
		// The black outline pairs with white main text, matching the second range in
		// Term_Color_Main_White.
		if(Id.Inside_Equal(_Tile.id.text.string_.outline.black.white.size_1, _Tile.id.text.string_.outline.black.white.size_4))
		{
			return true;
		}
		
		return false;
	}
	
	////////////////////////////////////////////////////////////////
	//
	// Dynamic.
	//
	// (メモ；type・size color・sizeoutline・colorOutline・text)
	//
	////////////////////////////////////////////////////////////////
	
	void String(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int Id)
	{
		// Transform first, then label style, then the text taken from the tile at [X, Y, Depth].
		_Position_Y(Id);
		_Scale     (Id);
		
		_Type         (ref ts.tp.label, Id);
		_Outline_Size (ref ts.tp.label, Id);
		_Color_Main   (ref ts.tp.label, Id);
		_Color_Outline(ref ts.tp.label, Id);
		
		Label_Text(ref ts.tp.label, Tiles[X,Y,Depth]._string);
	}
	
	/// <summary>
	/// Styles only the label given; position, scale and text are left to the caller.
	/// </summary>
	public void String_Slot(ref UILabel Label, int Id)
	{
		_Type         (ref Label, Id);
		_Outline_Size (ref Label, Id);
		_Color_Main   (ref Label, Id);
		_Color_Outline(ref Label, Id);
	}
	
	////////////////////////////////////////////////////////////////
	
	public void String_Cant_Add(int Id)
	{
		// Applies only the transform half of String and leaves any label untouched.
		_Position_Y(Id);
		_Scale     (Id);
	}
	
	////////////////////////////////////////////////////////////////
	
	public void _Position_Y(int Id)
	{
		                            // Raises tp.obj by string_Position_Y_Offset times the size
		                            // number, e.g. size 3 moves it by three offsets. An id of no
		                            // size leaves it unmoved.
		                            if(Term_Size_1(Id))  {  PosAddY(ts.tp.obj, ts.sprite.string_Position_Y_Offset * 1);  }
		else if(Term_Size_2(Id))  {  PosAddY(ts.tp.obj, ts.sprite.string_Position_Y_Offset * 2);  }
		else if(Term_Size_3(Id))  {  PosAddY(ts.tp.obj, ts.sprite.string_Position_Y_Offset * 3);  }
		else if(Term_Size_4(Id))  {  PosAddY(ts.tp.obj, ts.sprite.string_Position_Y_Offset * 4);  }
	}
	
	////////////////////////////////////////////////////////////////
	
	public void _Scale(int Id)
	{
		// Starts at 0, so an id of no size sets the object's scale to 0.
		float scale_Value = 0;
		
		if(Term_Size_1(Id))      {  Set(ref scale_Value, _string.scale.size_1 / _string.scale.denominator);  }
		else if(Term_Size_2(Id)) {  Set(ref scale_Value, _string.scale.size_2 / _string.scale.denominator);  }
		else if(Term_Size_3(Id)) {  Set(ref scale_Value, _string.scale.size_3 / _string.scale.denominator);  }
		else if(Term_Size_4(Id)) {  Set(ref scale_Value, _string.scale.size_4 / _string.scale.denominator);  }
		
		ScaleSet(ts.tp.obj, scale_Value);
	}
	
	////////////////////////////////////////////////////////////////
	
	public void _Type(ref UILabel Label, int Id)
	{
		// Standard ids get no effect and outline ids get the eight-direction outline. Any other id
		// leaves effectStyle unchanged.
		if     (Term_Standard(Id))  {  Label.effectStyle = UILabel.Effect.None;      }
		else if(Term_Outline (Id))  {  Label.effectStyle = UILabel.Effect.Outline8;  }
	}
	
	public void _Outline_Size(ref UILabel Label, int Id)
	{
		float outline_Size_Value = 0;
		
		// Size 4 matches none of these branches and keeps the bare standard distance of 4.0.
		if     (Term_Size_1(Id))  {  outline_Size_Value = _string.outline.size.offset * 3;  }
		else if(Term_Size_2(Id))  {  outline_Size_Value = _string.outline.size.offset * 2;  }
		else if(Term_Size_3(Id))  {  outline_Size_Value = _string.outline.size.offset * 1;  }
		
		// E.g. size 2: 4.0 + 0.75 * 2 = 5.5, used as both x and y of the distance.
		float size = _string.outline.size.standard + outline_Size_Value;
		
		Vector2 outline_Size = new Vector2(size, size);
		
		// The distance is computed for every id but written only for outline ids, so standard
		// labels keep their current effectDistance.
		if(Term_Outline(Id))
		{
			Label.effectDistance = outline_Size;
		}
	}
	
	public void _Color_Main(ref UILabel Label, int Id)
	{
		// The first matching colour wins. Purple and pink take shade b._2 while the other tinted
		// colours take _3. An id with no colour leaves the label colour as it was.
		if(Term_Color_Main_Black(Id))             {  Label_Color(ref Label, _Palette.black);             }
	  else if(Term_Color_Main_White(Id))          {  Label_Color(ref Label, _Palette.white);             }
	  else if(Term_Color_Main_Red(Id))            {  Label_Color(ref Label, _Palette.red);               }
	  else if(Term_Color_Main_Orange_A(Id))       {  Label_Color(ref Label, _Palette._orange .a._3);     }
	  else if(Term_Color_Main_Orange_B(Id))       {  Label_Color(ref Label, _Palette._orange .b._3);     }
	  else if(Term_Color_Main_Yellow(Id))         {  Label_Color(ref Label, _Palette._yellow .  _3);     }
	  else if(Term_Color_Main_Green_A(Id))        {  Label_Color(ref Label, _Palette._green  .a._3);     }
	  else if(Term_Color_Main_Green_B(Id))        {  Label_Color(ref Label, _Palette._green  .b._3);     }
	  else if(Term_Color_Main_Blue_A(Id))         {  Label_Color(ref Label, _Palette._blue   .a._3);     }
	  else if(Term_Color_Main_Blue_B(Id))         {  Label_Color(ref Label, _Palette._blue   .b._3);     }
	  else if(Term_Color_Main_Purple(Id))         {  Label_Color(ref Label, _Palette._purple .b._2);     }
	  else if(Term_Color_Main_Pink(Id))           {  Label_Color(ref Label, _Palette._pink   .b._2);     }
	  else if(Term_Color_Main_Brown_A(Id))        {  Label_Color(ref Label, _Palette._brown  .a._3);     }
	  else if(Term_Color_Main_Brown_B(Id))        {  Label_Color(ref Label, _Palette._brown  .b._3);     }
	}
	
	public void _Color_Outline(ref UILabel Label, int Id)
	{
		// Only outline ids set effectColor: white.black gets a white outline and black.white a
		// black one. Standard labels keep their current effect colour.
		if     (Term_Color_Outline_White(Id))  {  Label.effectColor = _Palette.white;  }
		else if(Term_Color_Outline_Black(Id))  {  Label.effectColor = _Palette.black;  }
	}
}
