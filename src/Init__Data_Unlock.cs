/*
 * Checks which priced tiles and dressing items are locked, a few hundred items per frame, using
 * one text file per item under the local unlock folders. Initialization calls _Update each frame
 * while its own step is the data-unlock stage. The first call orders the step values, creates the
 * folders, sizes the progress text and starts on tiles; later calls run Progress. Progress walks
 * the tile category and then thirteen dressing categories in a fixed order, and when one finishes
 * it resets progress and takes the next category's count. After the mouth colors it moves the
 * Initialization step on and shows the next loading text.
 */
using System.IO;
using System.Text;

public class Init__Data_Unlock : MyBehaviour
{
	// obj//
	public Initialization init;

	// play//
    int step;
    /// <summary>
    /// Index of the next item to check within the current category; Progress__Next sets it back to
    /// zero when a category starts.
    /// </summary>
    int progress;
	/// <summary>
	/// Holds the value of each stage, filled by Init__Step; step is compared against these fields.
	/// </summary>
	_Step _step = new _Step();
	_Progress _progress = new _Progress();
	/// <summary>
	/// Counts loading-text updates so Text__Step can turn them into a percentage of max.
	/// </summary>
	public _Text_Step _text_Step = new _Text_Step();

	public void _Update()
	{
		// On the first call step and _step.init both still hold the default 0, so this branch
		// runs; afterwards step has moved past init.
		if (step == _step.init)
		{
			Init__Step();
			Init__Directory();
			Init__Text__Step();

			// Takes the tile count as the first category length and advances step to the tile
			// stage.
			Progress__Next (_Tile.id.number);

			Text__Step();
		}
		else
		{
			Progress();
		}
	}

	void Init__Step()
	{
		// Progress__Next and the finishing branch move on with step ++, so these entries must stay
		// in the same order as the branches in Progress.
		int i = -1;
		Order (ref i, ref _step.init);
		Order (ref i, ref _step.tile);
		Order (ref i, ref _step.dressing.face);
		Order (ref i, ref _step.dressing.head);
		Order (ref i, ref _step.dressing.hat);
		Order (ref i, ref _step.dressing.body);
		Order (ref i, ref _step.dressing.foot);
		Order (ref i, ref _step.dressing.handheld);
		// color//
		Order (ref i, ref _step.dressing._color.head);
		Order (ref i, ref _step.dressing._color.body);
		Order (ref i, ref _step.dressing._color.hair);
		Order (ref i, ref _step.dressing._color.eyeball);
		Order (ref i, ref _step.dressing._color.eyelid);
		Order (ref i, ref _step.dressing._color.nose);
		Order (ref i, ref _step.dressing._color.mouth);
	}

	void Init__Directory()
	{
		// The indentation mirrors the folder tree; each parent folder is listed before its
		// children.
		Directory_Create (_Path.local.save);
		Directory_Create (_Path.local.creation);
        Directory_Create (_Path.local.unlock);
			Directory_Create (_Path.local._unlock.tile);
			Directory_Create (_Path.local._unlock.dressing);
				Directory_Create (_Path.local._unlock._dressing.face);
				Directory_Create (_Path.local._unlock._dressing.head);
				Directory_Create (_Path.local._unlock._dressing.hat);
				Directory_Create (_Path.local._unlock._dressing.body);
				Directory_Create (_Path.local._unlock._dressing.foot);
				Directory_Create (_Path.local._unlock._dressing.handheld);
				Directory_Create (_Path.local._unlock._dressing._color.head);
				Directory_Create (_Path.local._unlock._dressing._color.body);
				Directory_Create (_Path.local._unlock._dressing._color.hair);
				Directory_Create (_Path.local._unlock._dressing._color.eyeball);
				Directory_Create (_Path.local._unlock._dressing._color.eyelid);
				Directory_Create (_Path.local._unlock._dressing._color.nose);
				Directory_Create (_Path.local._unlock._dressing._color.mouth);
	}

	void Init__Text__Step()
	{
		// Integer division: with 1200 tiles and 500 per frame, max is 12 + 1200 / 500 = 12 + 2 =
		// 14.
		_text_Step.max = _text_Step.max_Standard + _Tile.id.number / _progress.per_Frame;
	}

	void Progress()
	{
		// Each frame checks at most per_Frame items, from progress up to progress + 499. With 1200
		// tiles, frame one handles 0 to 499, frame two 500 to 999, and frame three 1000 to 1199
		// before switching category.
		int limit = progress;
		for (int i = limit; i < limit + _progress.per_Frame; i ++)
		{
			if (step == _step.tile)
			{
				Progress__Tile (i);
			}
			else if (step == _step.dressing.face)
			{
				Progress__Dressing__Face (i);
			}
			else if (step == _step.dressing.head)
			{
				Progress__Dressing__Head (i);
			}
			else if (step == _step.dressing.hat)
			{
				Progress__Dressing__Hat (i);
			}
			else if (step == _step.dressing.body)
			{
				Progress__Dressing__Body (i);
			}
			else if (step == _step.dressing.foot)
			{
				Progress__Dressing__Foot (i);
			}
			else if (step == _step.dressing.handheld)
			{
				Progress__Dressing__Handheld (i);
			}
			else if (step == _step.dressing._color.head)
			{
				Progress__Dressing__Color__Head (i);
			}
			else if (step == _step.dressing._color.body)
			{
				Progress__Dressing__Color__Body (i);
			}
			else if (step == _step.dressing._color.hair)
			{
				Progress__Dressing__Color__Hair (i);
			}
			else if (step == _step.dressing._color.eyeball)
			{
				Progress__Dressing__Color__Eyeball (i);
			}
			else if (step == _step.dressing._color.eyelid)
			{
				Progress__Dressing__Color__Eyelid (i);
			}
			else if (step == _step.dressing._color.nose)
			{
				Progress__Dressing__Color__Nose (i);
			}
			else if (step == _step.dressing._color.mouth)
			{
				Progress__Dressing__Color__Mouth (i);
			}

			// Counts the item just handled. Once the category length is reached, the next category
			// is set up and the loop breaks, so the new category starts from index 0 on the next
			// frame.
			if (Progress__Check_Next())
			{
				if (step == _step.tile)
				{
					Progress__Next (_Dressing._id.numbers[_Dressing._type.face]);

					Text__Step();
				}
				else if (step == _step.dressing.face)
				{
					Progress__Next (_Dressing._id.numbers[_Dressing._type.head]);

					Text__Step();
				}
				else if (step == _step.dressing.head)
				{
					Progress__Next (_Dressing._id.numbers[_Dressing._type.hat]);

					Text__Step();
				}
				else if (step == _step.dressing.hat)
				{
					Progress__Next (_Dressing._id.numbers[_Dressing._type.body]);

					Text__Step();
				}
				else if (step == _step.dressing.body)
				{
					Progress__Next (_Dressing._id.numbers[_Dressing._type.foot]);

					Text__Step();
				}
				else if (step == _step.dressing.foot)
				{
					Progress__Next (_Dressing._id.numbers[_Dressing._type.handheld]);

					Text__Step();
				}
				else if (step == _step.dressing.handheld)
				{
					Progress__Next (_Dressing._id.numbers[_Dressing._type._color.head]);

					Text__Step();
				}
				// color//
				else if (step == _step.dressing._color.head)
				{
					Progress__Next (_Dressing._id.numbers[_Dressing._type._color.body]);

					Text__Step();
				}
				else if (step == _step.dressing._color.body)
				{
					Progress__Next (_Dressing._id.numbers[_Dressing._type._color.hair]);

					Text__Step();
				}
				else if (step == _step.dressing._color.hair)
				{
					Progress__Next (_Dressing._id.numbers[_Dressing._type._color.eyeball]);

					Text__Step();
				}
				else if (step == _step.dressing._color.eyeball)
				{
					Progress__Next (_Dressing._id.numbers[_Dressing._type._color.eyelid]);

					Text__Step();
				}
				else if (step == _step.dressing._color.eyelid)
				{
					Progress__Next (_Dressing._id.numbers[_Dressing._type._color.nose]);

					Text__Step();
				}
				else if (step == _step.dressing._color.nose)
				{
					Progress__Next (_Dressing._id.numbers[_Dressing._type._color.mouth]);

					Text__Step();
				}
				else if (step == _step.dressing._color.mouth)
				{
					// Moves past every stage and advances Initialization, whose _Update stops
					// calling this object once its step has changed.
					step ++;
					init.step ++;

					init.Loading__Text (_Language.text.id.init.initialize.other);
				}

				break;
			}
		}

		// Tile scans can span several frames, so the progress text is refreshed at the end of each
		// tile frame; dressing stages refresh it only when they finish.
		if (step == _step.tile)
		{
			Text__Step();
		}
	}

	/// <summary>
	/// Only priced items (Price &gt; 0) are touched. An existing file holding exactly "0" locks the
	/// item, and any other content leaves Unlock as it was. A missing file locks the item and is
	/// created with "0", so later runs read the item as locked.
	/// </summary>
	void Progress_ (string Path, int Price, ref bool Unlock)
	{
		if (Price > 0)
		{
			if (File.Exists (Path))
			{
				if (File.ReadAllText (Path, Encoding.UTF8) == "0")
				{
					Unlock = false;
				}
			}
			else
			{
				Unlock = false;

				File.WriteAllText (Path, "0", Encoding.UTF8);
			}
		}
	}

	bool Progress__Check_Next()
	{
		// Incremented before the comparison, so the check returns true right after index length -
		// 1 is handled.
		progress ++;
		if (progress >= _progress.length)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Starts a category: stores its item count, resets the index and moves step to the stage that
	/// handles it.
	/// </summary>
	void Progress__Next (int Number)
	{
		Set (ref _progress.length, Number);
		Zero (ref progress);
		step ++;
	}

	void Text__Step()
	{
		// Uses the count before it is incremented: the first call with max 14 gives 1 / 14 * 100,
		// truncated to 7.
		int percent = (int)((float)_text_Step.step / (float)_text_Step.max * 100f);
		int text_Id = _Language.text.id.init.initialize.data;
		// When no saved version key was found, the first-startup text replaces the usual data
		// text.
		if (! init.startuped)
		{
			Set (ref text_Id, _Language.text.id.init.first_Startup);
		}
		init.Loading__Text (text_Id, percent);
		_text_Step.step ++;
	}
	void Progress__Tile (int Id)
	{
		// Each tile's state lives in the tile unlock folder, under its data_Name followed by
		// str_Txt.
		string path = _Path.local._unlock.tile + str_Symbol_Slash + _Tile.tiles[Id].data_Name + str_Txt;
		Progress_ (path, _Tile.tiles[Id].price, ref _Tile.tiles[Id].unlock);
	}
	/// <summary>
	/// Shared by every dressing stage: Type selects the list in _Dressing._commons and Path selects
	/// its folder, so each wrapper below must pair the matching folder and type.
	/// </summary>
	void Progress__Dressing (string Path, int Type, int Id)
	{
		string path = Path + str_Symbol_Slash + _Dressing._commons[Type][Id].data_Name + str_Txt;
		Progress_ (path, _Dressing._commons[Type][Id].price, ref _Dressing._commons[Type][Id].unlock);
	}
	void Progress__Dressing__Face (int Id)
	{
		Progress__Dressing (_Path.local._unlock._dressing.face, _Dressing._type.face, Id);
	}
	void Progress__Dressing__Head (int Id)
	{
		Progress__Dressing (_Path.local._unlock._dressing.head, _Dressing._type.head, Id);
	}
	void Progress__Dressing__Hat (int Id)
	{
		Progress__Dressing (_Path.local._unlock._dressing.hat, _Dressing._type.hat, Id);
	}
	void Progress__Dressing__Body (int Id)
	{
		Progress__Dressing (_Path.local._unlock._dressing.body, _Dressing._type.body, Id);
	}
	void Progress__Dressing__Foot (int Id)
	{
		Progress__Dressing (_Path.local._unlock._dressing.foot, _Dressing._type.foot, Id);
	}
	void Progress__Dressing__Handheld (int Id)
	{
		Progress__Dressing (_Path.local._unlock._dressing.handheld, _Dressing._type.handheld, Id);
	}
	void Progress__Dressing__Color__Head (int Id)
	{
		Progress__Dressing (_Path.local._unlock._dressing._color.head, _Dressing._type._color.head, Id);
	}
	void Progress__Dressing__Color__Body (int Id)
	{
		Progress__Dressing (_Path.local._unlock._dressing._color.body, _Dressing._type._color.body, Id);
	}
	void Progress__Dressing__Color__Hair (int Id)
	{
		Progress__Dressing (_Path.local._unlock._dressing._color.hair, _Dressing._type._color.hair, Id);
	}
	void Progress__Dressing__Color__Eyeball (int Id)
	{
		Progress__Dressing (_Path.local._unlock._dressing._color.eyeball, _Dressing._type._color.eyeball, Id);
	}
	void Progress__Dressing__Color__Eyelid (int Id)
	{
		Progress__Dressing (_Path.local._unlock._dressing._color.eyelid, _Dressing._type._color.eyelid, Id);
	}
	void Progress__Dressing__Color__Nose (int Id)
	{
		Progress__Dressing (_Path.local._unlock._dressing._color.nose, _Dressing._type._color.nose, Id);
	}
	void Progress__Dressing__Color__Mouth (int Id)
	{
		Progress__Dressing (_Path.local._unlock._dressing._color.mouth, _Dressing._type._color.mouth, Id);
	}

	class _Step
	{
        public int init, tile;
		public Dressing dressing = new Dressing();
		public class Dressing
		{
			public int face, head, hat, body, foot, handheld;
			public _Color _color = new _Color();
			public class _Color
			{
				public int head, body, hair, eyeball, eyelid, nose, mouth;
			}
		}
	}
	class _Progress
	{
		public int length;
		/// <summary>
		/// Items checked per frame; Init__Text__Step also divides the tile count by it.
		/// </summary>
		public readonly int per_Frame = 500;
	}
	public class _Text_Step
	{
		public int max;
		/// <summary>
		/// The count starts at 1, so the first call yields a nonzero percent whenever max is at
		/// most 100; Loading__Text omits a percent of 0.
		/// </summary>
		public int step = 1;
		/// <summary>
		/// Base number of text updates, added to the tile-derived part of max.
		/// </summary>
		public readonly int max_Standard = 12;
	}
}
