// Stand-in for NGUI (the UI kit of the game's screens): widgets are components on the engine stand-in
// that keep the values the game sets (text, sprite name, atlas, colour, alpha, depth, size, pivot...).
// Nothing is drawn; the host's `look` reads UILabel.text and UISprite.spriteName. A label measures its
// text with a fixed advance (half its font size a character, one font size a line).
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public Color color = Color.white;
	public int depth;
	public int width = 100;
	public int height = 100;
	public Pivot pivot = Pivot.Center;

	public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UIBasicSprite : UIWidget
{
	public enum Type { Simple, Filled }
	public enum Flip { Nothing }
	public enum FillDirection { Horizontal, Vertical }

	public Type type;
	public Flip flip;
	public FillDirection fillDirection;
	public float fillAmount = 1f;
	public bool invert;
}

public class UISprite : UIBasicSprite
{
	public UIAtlas atlas;
	public string spriteName;
}

public class UITexture : UIBasicSprite
{
	public Texture mainTexture;
}

public class UILabel : UIWidget
{
	public enum Effect { None, Outline8 }
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

	public string text = string.Empty;
	public int fontSize = 16;
	public int spacingY;
	public NGUIText.Alignment alignment;
	public Overflow overflowMethod;
	public Effect effectStyle;
	public Color effectColor = Color.black;
	public Vector2 effectDistance = Vector2.one;

	/// <summary>Resizes the label to its text: ResizeFreely takes the text's own width and height,
	/// ResizeHeight keeps the width and takes the height of the text wrapped into it.</summary>
	public void MarkAsChanged()
	{
		if (overflowMethod == Overflow.ResizeFreely) { AssumeNaturalSize(); }
		else if (overflowMethod == Overflow.ResizeHeight) { height = Lines(width) * (fontSize + spacingY) - spacingY; }
	}

	public void AssumeNaturalSize()
	{
		int longest = 0;
		foreach (string line in (text ?? string.Empty).Split('\n')) { if (line.Length > longest) { longest = line.Length; } }
		width = Mathf.Max(1, longest * fontSize / 2);
		height = Lines(int.MaxValue) * (fontSize + spacingY) - spacingY;
	}

	// Lines the text takes at that width: each paragraph wraps every width / (fontSize / 2) characters.
	private int Lines(int Width)
	{
		int per_Line = Mathf.Max(1, Width / Mathf.Max(1, fontSize / 2));
		int lines = 0;
		foreach (string line in (text ?? string.Empty).Split('\n')) { lines += Mathf.Max(1, (line.Length + per_Line - 1) / per_Line); }
		return lines;
	}
}

public static class NGUIText
{
	public enum Alignment { Left, Right, Justified }
}

public class UIRoot : MonoBehaviour
{
	public bool fitWidth;
	public bool fitHeight;
	public int manualWidth = 1280;
	public int manualHeight = 720;
}

// An atlas is a prefab asset (not a scene object), so here an asset that no scene load destroys.
public class UIAtlas : Object
{
}
