/*
 * Runs database loading as a numbered stage machine: each call to _Update compares step with the
 * stage numbers and runs the work for that stage. Database__Step numbers every stage once at step
 * 0, so the order of its calls is the loading order that _Update follows. Init branches call a
 * sub-loader's Init and advance step at once. Progress branches call Progress on every call until
 * the loader moves step on, and Progress__Start with Progress__Check_Length count rows and bump
 * step when a table is done. The cell helpers read the shared db grid, treating the underline
 * marker as an empty cell and "#" as a true flag, and write results through ref parameters.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public partial class Init__Database : MyBehaviour
{

    /// <summary>
    /// The Initialization object this loader reports to: it receives the Loading__Setup and
    /// Loading__Text calls and has its own step counter, which the final user branch advances.
    /// </summary>
    public Initialization init;

    /// <summary>
    /// Stage loaders that _Update drives in order. Each has an Init, and multi-call stages also
    /// have a Progress, which _Update calls again on every call while step stays on that stage's
    /// progress number.
    /// </summary>
    public Init__Db__Tile _tile;
    public Init__Db__Image _image;
    /// <summary>
    /// Its _face, _head, _hat, _body, _foot and _handheld parts each carry an Init/Progress pair,
    /// _color has one named pair per color table, and Default runs once after all of them.
    /// </summary>
    public Init__Db__Dressing _dressing;
    public Init__Db__Portrait _portrait;
    public Init__Db__Objects _objects;
    public Init__Db__Sprite_Depth _sprite_Depth;
    public Init__Db__Language _language;
    /// <summary>
    /// Handles the tail stages through String_Length, Currency__Update, Name and User.
    /// </summary>
    public Init__Db__Other _other;

    /// <summary>
    /// Shared cell grid indexed as db[row][column]. The cell helpers below read from it, and the
    /// expand helpers use the dressing id directly as the row index, so row numbers and ids must
    /// line up.
    /// </summary>
    public string[][] db;
    /// <summary>
    /// step is the stage number that _Update matches and progress is the row counter for the table
    /// being walked. Both are NonSerialized, so Unity does not store them with the component, and
    /// step is 0 on a fresh object, which sends the first _Update call into stage numbering.
    /// </summary>
    [System.NonSerialized]
    public int step, progress;
    /// <summary>
    /// Stage numbers, all 0 until Database__Step fills them. The step == 0 branch is tested first,
    /// so these zeros never match a stage before numbering has run.
    /// </summary>
    public _Step _step = new _Step();
    public _Path _path = new _Path();
    /// <summary>
    /// Fixed per-table counts; neither _headline nor _path is read by the methods of this class.
    /// </summary>
    public _Headline _headline = new _Headline();
    /// <summary>
    /// length is the row count of the table being walked, set by Progress__Start and compared in
    /// Progress__Check_Length and Expand__Check__Last.
    /// </summary>
    public _Progress _progress = new _Progress();
    /// <summary>
    /// Counters behind the percentages shown by Text__Image and Text__Dressing.
    /// </summary>
    public _Text_Step _text_Step = new _Text_Step();

    /// <summary>
    /// Runs at most one stage per call, because the comparisons form a single else-if ladder and a
    /// step that matches no number runs nothing. An init branch advances step itself, so the next
    /// call lands on the matching progress branch. A progress branch never changes step here and
    /// repeats on every call until the loader moves step forward, for example through
    /// Progress__Check_Length.
    /// </summary>
    public void _Update()
    {
        // This branch is tested before any numbered stage because every _Step field is still 0 at
        // this point. Numbering happens once here, and then step moves past the slot this branch
        // occupies.
        if (step == 0)
        {
            Database__Step();

            step++;
        }

        else if (step == _step.language)
        {
            // Sets up the loading display before any table is read. It runs once because step
            // advances right after.
            init.Loading__Setup();

            step++;
        }
        else if (step == _step.tile.init)
        {
            // Tile is the first table stage. Its Init runs once and step moves straight to the
            // tile progress number.
            _tile.Init();

            step++;

            // Tile has no percentage counter of its own, so the block text is shown with 0 after
            // step has already moved to the tile progress stage.
            init.Loading__Text(_Language.text.id.init.initialize.block, 0);
        }
        else if (step == _step.tile.progress)
        {
            // Repeats on every call until the tile loader advances step; nothing in this branch
            // changes step.
            _tile.Progress();
        }

        else if (step == _step.image.common)
        {
            // The common image stage runs once, before the fourteen image part stages that follow.
            _image.Init();

            step++;

            // First of the 14 Text__Image calls. With _text_Step.image.step starting at 1, it
            // shows (int)(1 / 14 * 100) = (int)7.14 = 7 percent.
            Text__Image();
        }
        else if (step == _step.image.head_Sprite.init)
        {
            // head_Sprite's Init leaves the text alone right after the common branch set it.
            // Counting the common call, neck_Sprite through plus_Sprite bring Text__Image to 14
            // calls in all, equal to _text_Step.image.max.
            _image._head_Sprite.Init();

            step++;
        }
        else if (step == _step.image.head_Sprite.progress)
        {
            // As with every progress branch, step stays here until the part loader advances it.
            _image._head_Sprite.Progress();
        }
        else if (step == _step.image.neck_Sprite.init)
        {
            _image._neck_Sprite.Init();

            step++;

            Text__Image();
        }
        else if (step == _step.image.neck_Sprite.progress)
        {
            _image._neck_Sprite.Progress();
        }
        else if (step == _step.image.body_Pivot.init)
        {
            // Pivot and sprite stages follow the same init-then-progress pattern; only the loader
            // they call differs.
            _image._body_Pivot.Init();

            step++;

            Text__Image();
        }
        else if (step == _step.image.body_Pivot.progress)
        {
            _image._body_Pivot.Progress();
        }
        else if (step == _step.image.body_Upper_Sprite.init)
        {
            _image._body_Upper_Sprite.Init();

            step++;

            Text__Image();
        }
        else if (step == _step.image.body_Upper_Sprite.progress)
        {
            _image._body_Upper_Sprite.Progress();
        }

        else if (step == _step.image.body_Lower_Sprite.init)
        {
            _image._body_Lower_Sprite.Init();

            step++;

            Text__Image();
        }
        else if (step == _step.image.body_Lower_Sprite.progress)
        {
            _image._body_Lower_Sprite.Progress();
        }

        else if (step == _step.image.body_Back_Sprite.init)
        {
            _image._body_Back_Sprite.Init();

            step++;

            Text__Image();
        }
        else if (step == _step.image.body_Back_Sprite.progress)
        {
            _image._body_Back_Sprite.Progress();
        }

        else if (step == _step.image.arm_Pivot.init)
        {
            _image._arm_Pivot.Init();

            step++;

            Text__Image();
        }
        else if (step == _step.image.arm_Pivot.progress)
        {
            _image._arm_Pivot.Progress();
        }
        else if (step == _step.image.arm_Sprite.init)
        {
            _image._arm_Sprite.Init();

            step++;

            Text__Image();
        }
        else if (step == _step.image.arm_Sprite.progress)
        {
            _image._arm_Sprite.Progress();
        }
        else if (step == _step.image.hand_Sprite.init)
        {
            _image._hand_Sprite.Init();

            step++;

            Text__Image();
        }
        else if (step == _step.image.hand_Sprite.progress)
        {
            _image._hand_Sprite.Progress();
        }

        else if (step == _step.image.leg_Pivot.init)
        {
            _image._leg_Pivot.Init();

            step++;

            Text__Image();
        }
        else if (step == _step.image.leg_Pivot.progress)
        {
            _image._leg_Pivot.Progress();
        }
        else if (step == _step.image.leg_Sprite.init)
        {
            _image._leg_Sprite.Init();

            step++;

            Text__Image();
        }
        else if (step == _step.image.leg_Sprite.progress)
        {
            _image._leg_Sprite.Progress();
        }

        else if (step == _step.image.foot_Pivot.init)
        {
            _image._foot_Pivot.Init();

            step++;

            Text__Image();
        }
        else if (step == _step.image.foot_Pivot.progress)
        {
            _image._foot_Pivot.Progress();
        }
        else if (step == _step.image.foot_Sprite.init)
        {
            _image._foot_Sprite.Init();

            step++;

            Text__Image();
        }
        else if (step == _step.image.foot_Sprite.progress)
        {
            _image._foot_Sprite.Progress();
        }

        else if (step == _step.image.plus_Sprite.init)
        {
            _image._plus_Sprite.Init();

            step++;

            // The 14th and last Text__Image call: image.step is 14 here, so the text reads 14 / 14
            // * 100 = 100 percent.
            Text__Image();
        }
        else if (step == _step.image.plus_Sprite.progress)
        {
            _image._plus_Sprite.Progress();
        }

        else if (step == _step.dressing.common)
        {
            // The common dressing stage runs once, before the eight face part tables and the other
            // dressing tables.
            _dressing.Init();

            step++;

            // First of the 21 Text__Dressing calls. With dressing.step at 1 it shows (int)(1 / 21
            // * 100) = 4 percent, because the float value 4.76 is truncated.
            Text__Dressing();
        }

        else if (step == _step.dressing._face.eyes.init)
        {
            // The eyes Init does not update the text, just as head_Sprite does not for images.
            // Together with the common call, the remaining 20 dressing inits bring Text__Dressing
            // to 21 calls, matching dressing.max.
            _dressing._face.eyes.Init();

            step++;
        }
        else if (step == _step.dressing._face.eyes.progress)
        {
            _dressing._face.eyes.Progress();
        }
        else if (step == _step.dressing._face.eyes_Plus.init)
        {
            _dressing._face.eyes_Plus.Init();

            step++;

            Text__Dressing();
        }
        else if (step == _step.dressing._face.eyes_Plus.progress)
        {
            _dressing._face.eyes_Plus.Progress();
        }
        else if (step == _step.dressing._face.eyes_Parts.init)
        {
            _dressing._face.eyes_Parts.Init();

            step++;

            Text__Dressing();
        }
        else if (step == _step.dressing._face.eyes_Parts.progress)
        {
            _dressing._face.eyes_Parts.Progress();
        }

        else if (step == _step.dressing._face.brow.init)
        {
            _dressing._face.brow.Init();

            step++;

            Text__Dressing();
        }
        else if (step == _step.dressing._face.brow.progress)
        {
            _dressing._face.brow.Progress();
        }

        else if (step == _step.dressing._face.nose.init)
        {
            _dressing._face.nose.Init();

            step++;

            Text__Dressing();
        }
        else if (step == _step.dressing._face.nose.progress)
        {
            _dressing._face.nose.Progress();
        }

        else if (step == _step.dressing._face.face_Plus.init)
        {
            _dressing._face.face_Plus.Init();

            step++;

            Text__Dressing();
        }
        else if (step == _step.dressing._face.face_Plus.progress)
        {
            _dressing._face.face_Plus.Progress();
        }

        else if (step == _step.dressing._face.beard.init)
        {
            _dressing._face.beard.Init();

            step++;

            Text__Dressing();
        }
        else if (step == _step.dressing._face.beard.progress)
        {
            _dressing._face.beard.Progress();
        }

        else if (step == _step.dressing._face.mouth.init)
        {
            _dressing._face.mouth.Init();

            step++;

            Text__Dressing();
        }
        else if (step == _step.dressing._face.mouth.progress)
        {
            _dressing._face.mouth.Progress();
        }

        else if (step == _step.dressing.face.init)
        {
            // _face's own Init and Progress run only after all eight face part tables, so every
            // part loader under _face has finished by this stage.
            _dressing._face.Init();

            step++;

            Text__Dressing();
        }
        else if (step == _step.dressing.face.progress)
        {
            _dressing._face.Progress();
        }

        else if (step == _step.dressing.head.init)
        {
            _dressing._head.Init();

            step++;

            Text__Dressing();
        }
        else if (step == _step.dressing.head.progress)
        {
            _dressing._head.Progress();
        }

        else if (step == _step.dressing.hat.init)
        {
            _dressing._hat.Init();

            step++;

            Text__Dressing();
        }
        else if (step == _step.dressing.hat.progress)
        {
            _dressing._hat.Progress();
        }

        else if (step == _step.dressing.body.init)
        {
            _dressing._body.Init();

            step++;

            Text__Dressing();
        }
        else if (step == _step.dressing.body.progress)
        {
            _dressing._body.Progress();
        }

        else if (step == _step.dressing.foot.init)
        {
            _dressing._foot.Init();

            step++;

            Text__Dressing();
        }
        else if (step == _step.dressing.foot.progress)
        {
            _dressing._foot.Progress();
        }

        else if (step == _step.dressing.handheld.init)
        {
            _dressing._handheld.Init();

            step++;

            Text__Dressing();
        }
        else if (step == _step.dressing.handheld.progress)
        {
            _dressing._handheld.Progress();
        }

        else if (step == _step.dressing._color.head.init)
        {
            // _color uses a named method pair per table rather than nested loaders, but the rule
            // is the same: Init advances step and the Progress branch waits.
            _dressing._color.Head__Init();

            step++;

            Text__Dressing();
        }
        else if (step == _step.dressing._color.head.progress)
        {
            _dressing._color.Head__Progress();
        }

        else if (step == _step.dressing._color.body.init)
        {
            _dressing._color.Body__Init();

            step++;

            Text__Dressing();
        }
        else if (step == _step.dressing._color.body.progress)
        {
            _dressing._color.Body__Progress();
        }

        else if (step == _step.dressing._color.hair.init)
        {
            _dressing._color.Hair__Init();

            step++;

            Text__Dressing();
        }
        else if (step == _step.dressing._color.hair.progress)
        {
            _dressing._color.Hair__Progress();
        }

        else if (step == _step.dressing._color.eyeball.init)
        {
            _dressing._color.Eyeball__Init();

            step++;

            Text__Dressing();
        }
        else if (step == _step.dressing._color.eyeball.progress)
        {
            _dressing._color.Eyeball__Progress();
        }

        else if (step == _step.dressing._color.eyelid.init)
        {
            _dressing._color.Eyelid__Init();

            step++;

            Text__Dressing();
        }
        else if (step == _step.dressing._color.eyelid.progress)
        {
            _dressing._color.Eyelid__Progress();
        }

        else if (step == _step.dressing._color.nose.init)
        {
            _dressing._color.Nose__Init();

            step++;

            Text__Dressing();
        }
        else if (step == _step.dressing._color.nose.progress)
        {
            _dressing._color.Nose__Progress();
        }

        else if (step == _step.dressing._color.mouth.init)
        {
            _dressing._color.Mouth__Init();

            step++;

            // Last Text__Dressing call: dressing.step is 21, giving 21 / 21 * 100 = 100 percent.
            Text__Dressing();
        }
        else if (step == _step.dressing._color.mouth.progress)
        {
            _dressing._color.Mouth__Progress();
        }

        else if (step == _step.dressing.default_)
        {
            // Default runs once, after every dressing table, including the seven color tables, has
            // been processed.
            _dressing.Default();

            step++;
        }

        else if (step == _step.portrait.init)
        {
            _portrait.Init();

            step++;
        }
        else if (step == _step.portrait.progress)
        {
            // Portrait progress waits here like the other progress branches. Load is a separate
            // single-call stage numbered right after, so it runs only once the progress stage has
            // advanced step.
            _portrait.Progress();
        }
        else if (step == _step.portrait.load)
        {
            _portrait.Load();

            step++;
        }

        else if (step == _step.objects.init)
        {
            // Objects follow the usual pattern: Init once, then Progress until the loader advances
            // step.
            _objects.Init();

            step++;
        }
        else if (step == _step.objects.progress)
        {
            _objects.Progress();
        }

        else if (step == _step.sprite)
        {
            // Sprite depth and the single-call stages after it each run once and advance step
            // immediately.
            _sprite_Depth.Init();

            step++;
        }
        else if (step == _step.string_Length)
        {
            _other.String_Length();

            step++;
        }
        else if (step == _step.currency)
        {
            // This branch has no step++, so it repeats on every call until Currency__Update moves
            // step on; until then loading stays at this stage.
            _other.Currency__Update();
        }
        else if (step == _step.name)
        {
            _other.Name();

            step++;
        }
        else if (step == _step.user)
        {
            _other.User();

            step++;

            // Last stage: step moves past every numbered stage, so later _Update calls match no
            // branch, and advancing init.step passes control to Initialization's own step
            // sequence.
            init.step++;
        }
    }

    /// <summary>
    /// Shows the image loading text with a percentage of image.step over image.max, then counts the
    /// call.
    /// </summary>
    void Text__Image()
    {
        // Without the float cast, 7 / 14 would be integer 0; with it, 0.5 * 100 gives 50, and the
        // final int cast drops any fraction.
        int percentage = (int)((float)_text_Step.image.step / _text_Step.image.max * 100);

        init.Loading__Text(_Language.text.id.init.initialize.image, percentage);

        // Counting after the display means the n-th call shows n / max, so the first call shows 1
        // / 14 rather than 0.
        _text_Step.image.step++;
    }
    /// <summary>
    /// Same calculation for dressing with max 21. For example, the 10th call shows (int)(10 / 21 *
    /// 100) = (int)47.6 = 47 percent.
    /// </summary>
    void Text__Dressing()
    {
        int percentage = (int)((float)_text_Step.dressing.step / _text_Step.dressing.max * 100);

        init.Loading__Text(_Language.text.id.init.initialize.dressing, percentage);

        _text_Step.dressing.step++;
    }




    /// <summary>
    /// Numbers every stage by passing one shared counter I, starting at -1, through Order in
    /// loading order. _Update only compares these numbers, so the position of each call here, not
    /// the field's name or place in _Step, decides when a stage runs. Adding a stage needs a field
    /// in _Step, a call here in the right position and a branch in _Update.
    /// </summary>
    void Database__Step()
    {
        int I = -1;

        // array has no branch in _Update; it only takes the first number so that language and the
        // rest follow it.
        Order(ref I, ref _step.array);
        Order(ref I, ref _step.language);

        // Progress-type stages take two consecutive numbers through Database__Step__Progress.
        Database__Step__Progress(ref I, ref _step.tile);

        Order(ref I, ref _step.image.common);

        Database__Step__Progress(ref I, ref _step.image.head_Sprite);
        Database__Step__Progress(ref I, ref _step.image.neck_Sprite);
        Database__Step__Progress(ref I, ref _step.image.body_Pivot);
        Database__Step__Progress(ref I, ref _step.image.body_Upper_Sprite);
        Database__Step__Progress(ref I, ref _step.image.body_Lower_Sprite);
        Database__Step__Progress(ref I, ref _step.image.body_Back_Sprite);
        Database__Step__Progress(ref I, ref _step.image.arm_Pivot);
        Database__Step__Progress(ref I, ref _step.image.arm_Sprite);
        Database__Step__Progress(ref I, ref _step.image.hand_Sprite);
        Database__Step__Progress(ref I, ref _step.image.leg_Pivot);
        Database__Step__Progress(ref I, ref _step.image.leg_Sprite);
        Database__Step__Progress(ref I, ref _step.image.foot_Pivot);
        Database__Step__Progress(ref I, ref _step.image.foot_Sprite);
        Database__Step__Progress(ref I, ref _step.image.plus_Sprite);

        // dressing.common sits between the image parts and the dressing parts, matching where
        // _Update calls _dressing.Init.
        Order(ref I, ref _step.dressing.common);

        Database__Step__Progress(ref I, ref _step.dressing._face.eyes);
        Database__Step__Progress(ref I, ref _step.dressing._face.eyes_Plus);
        Database__Step__Progress(ref I, ref _step.dressing._face.eyes_Parts);
        Database__Step__Progress(ref I, ref _step.dressing._face.brow);
        Database__Step__Progress(ref I, ref _step.dressing._face.nose);
        Database__Step__Progress(ref I, ref _step.dressing._face.face_Plus);
        Database__Step__Progress(ref I, ref _step.dressing._face.beard);
        Database__Step__Progress(ref I, ref _step.dressing._face.mouth);
        Database__Step__Progress(ref I, ref _step.dressing.face);
        Database__Step__Progress(ref I, ref _step.dressing.head);
        Database__Step__Progress(ref I, ref _step.dressing.hat);
        Database__Step__Progress(ref I, ref _step.dressing.body);
        Database__Step__Progress(ref I, ref _step.dressing.foot);
        Database__Step__Progress(ref I, ref _step.dressing.handheld);
        Database__Step__Progress(ref I, ref _step.dressing._color.head);
        Database__Step__Progress(ref I, ref _step.dressing._color.body);
        Database__Step__Progress(ref I, ref _step.dressing._color.hair);
        Database__Step__Progress(ref I, ref _step.dressing._color.eyeball);
        Database__Step__Progress(ref I, ref _step.dressing._color.eyelid);
        Database__Step__Progress(ref I, ref _step.dressing._color.nose);
        Database__Step__Progress(ref I, ref _step.dressing._color.mouth);
        // default_ is numbered after the last color table, so Default runs after every dressing
        // table stage.
        Order(ref I, ref _step.dressing.default_);

        // Portrait is numbered field by field instead of through Database__Step__Progress because
        // it has a third stage, load.
        Order(ref I, ref _step.portrait.init);
        Order(ref I, ref _step.portrait.progress);
        Order(ref I, ref _step.portrait.load);

        Database__Step__Progress(ref I, ref _step.objects);

        Order(ref I, ref _step.sprite);

        Order(ref I, ref _step.string_Length);

        Order(ref I, ref _step.currency);

        Order(ref I, ref _step.name);

        // user must be numbered last because its branch ends database loading by advancing
        // init.step.
        Order(ref I, ref _step.user);
    }
    /// <summary>
    /// Numbers a stage's init and then its progress from the shared counter. _Update's init
    /// branches depend on this order: they do step++ and expect the very next number to be the
    /// progress stage.
    /// </summary>
    void Database__Step__Progress(ref int I, ref _Step_Progress Step_Progress)
    {
        Order(ref I, ref Step_Progress.init);
        Order(ref I, ref Step_Progress.progress);
    }

    /// <summary>
    /// Starts a row walk over a table of Length rows. It stores the length for
    /// Progress__Check_Length and Expand__Check__Last and resets the shared progress counter. It
    /// has to run before the matching progress branch starts counting; otherwise the counter
    /// carries over from the previous table.
    /// </summary>
    public void Progress__Start(int Length)
    {
        Set(ref _progress.length, Length);

        Zero(ref progress);
    }
    /// <summary>
    /// Counts one row and reports whether the table is finished, advancing step when it is, so
    /// _Update moves to the next stage on its next call. With Length 3, the first two calls return
    /// false, and the third makes progress 3, returns true and advances step. Because progress is
    /// incremented before the test, a Length of 0 also finishes on the first call.
    /// </summary>
    public bool Progress__Check_Length()
    {
        progress++;

        // Using >= rather than == means that a zero length, or a progress already past length,
        // still ends the stage instead of counting on forever.
        if (progress >= _progress.length)
        {
            step++;

            return true;
        }

        return false;
    }

    /// <summary>
    /// Leaves Price unchanged when the cell is the underline marker or does not parse as a float.
    /// The parse uses the invariant culture's number format.
    /// </summary>
    public void Price_Set(string Database, ref int Price)
    {
        float tester;

        if (Database != str_Underline)
        {
            if (float.TryParse(Database, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out tester))
            {
                // The cast truncates toward zero: a product of 12.9 stores 12 and -0.5 stores 0.
                Set(ref Price, (int)(_Currency.price_Value * tester));
            }
        }
    }

    /// <summary>
    /// Reads an optional text entry and its color from one row. When the text cell holds anything
    /// but the underline marker, Enable becomes true and both values are copied. Otherwise all
    /// three refs keep their values, so Enable is never turned off here. Color_Set's result is
    /// ignored, so an unknown color name leaves _Color white while Enable is still set.
    /// </summary>
    public void Enable_String_Color_Set(ref bool Enable, ref string String, ref Color _Color, int Line, int Column_String, int Column_Color)
    {
        if (db[Line][Column_String] != str_Underline)
        {
            True(ref Enable);

            Set(ref String, db[Line][Column_String]);

            Color_Set(ref _Color, db[Line][Column_Color]);
        }
    }
    /// <summary>
    /// Unlike the method above, this one overwrites Enable from the flag column every time, true
    /// only for "#". The color column is read only when the flag is set, so a disabled row keeps
    /// the previous color.
    /// </summary>
    public void Enable_Color_Set(ref bool Enable, ref Color _Color, int Line, int Column_Enable, int Column_Color)
    {
        Bool_Set(ref Enable, db[Line][Column_Enable]);

        if (Enable)
        {
            Color_Set(ref _Color, db[Line][Column_Color]);
        }
    }

    /// <summary>
    /// Maps a palette name from a table cell to a _Palette color by exact, case-sensitive
    /// comparison in a long else-if chain. The underscores in a name mirror the member nesting:
    /// "Orange_A_2_5" selects _Palette._orange.a._2_5. It returns true for a known name and for the
    /// underline marker, which leaves _Color unchanged. Any other string sets white and returns
    /// false, so callers can tell an unknown name from a real white entry.
    /// </summary>
    public bool Color_Set(ref Color _Color, string Color_String)
    {
        if (Color_String != str_Underline)
        {
            // White and Black are top-level palette members with no shade suffix.
            if (Color_String == "White")
            {
                _Color = _Palette.white;
            }
            else if (Color_String == "Black")
            {
                _Color = _Palette.black;
            }
            else if (Color_String == "Grey_5")
            {
                _Color = _Palette._grey._5;
            }
            else if (Color_String == "Grey_10")
            {
                _Color = _Palette._grey._10;
            }
            else if (Color_String == "Grey_15")
            {
                _Color = _Palette._grey._15;
            }
            else if (Color_String == "Grey_20")
            {
                _Color = _Palette._grey._20;
            }
            else if (Color_String == "Grey_25")
            {
                _Color = _Palette._grey._25;
            }
            else if (Color_String == "Grey_30")
            {
                _Color = _Palette._grey._30;
            }
            else if (Color_String == "Grey_35")
            {
                _Color = _Palette._grey._35;
            }
            else if (Color_String == "Grey_40")
            {
                _Color = _Palette._grey._40;
            }
            else if (Color_String == "Grey_45")
            {
                _Color = _Palette._grey._45;
            }
            else if (Color_String == "Grey_50")
            {
                _Color = _Palette._grey._50;
            }
            else if (Color_String == "Grey_55")
            {
                _Color = _Palette._grey._55;
            }
            else if (Color_String == "Grey_60")
            {
                _Color = _Palette._grey._60;
            }
            else if (Color_String == "Grey_65")
            {
                _Color = _Palette._grey._65;
            }
            else if (Color_String == "Grey_70")
            {
                _Color = _Palette._grey._70;
            }
            else if (Color_String == "Grey_75")
            {
                _Color = _Palette._grey._75;
            }
            else if (Color_String == "Grey_80")
            {
                _Color = _Palette._grey._80;
            }
            else if (Color_String == "Grey_85")
            {
                _Color = _Palette._grey._85;
            }
            else if (Color_String == "Grey_90")
            {
                _Color = _Palette._grey._90;
            }
            else if (Color_String == "Grey_95")
            {
                _Color = _Palette._grey._95;
            }
            else if (Color_String == "Red")
            {
                // A bare family name such as "Red" or "Yellow" selects a top-level palette color,
                // while a suffixed name like "Red_3" selects a member of the nested shade group;
                // the two are separate members.
                _Color = _Palette.red;
            }
            else if (Color_String == "Red_0")
            {
                _Color = _Palette._red._0;
            }
            else if (Color_String == "Red_0_5")
            {
                _Color = _Palette._red._0_5;
            }
            else if (Color_String == "Red_1")
            {
                _Color = _Palette._red._1;
            }
            else if (Color_String == "Red_1_5")
            {
                _Color = _Palette._red._1_5;
            }
            else if (Color_String == "Red_2")
            {
                _Color = _Palette._red._2;
            }
            else if (Color_String == "Red_2_5")
            {
                _Color = _Palette._red._2_5;
            }
            else if (Color_String == "Red_3")
            {
                _Color = _Palette._red._3;
            }
            else if (Color_String == "Red_3_5")
            {
                _Color = _Palette._red._3_5;
            }
            else if (Color_String == "Red_4")
            {
                _Color = _Palette._red._4;
            }
            else if (Color_String == "Red_4_5")
            {
                _Color = _Palette._red._4_5;
            }
            else if (Color_String == "Red_5")
            {
                _Color = _Palette._red._5;
            }
            else if (Color_String == "Red_5_5")
            {
                _Color = _Palette._red._5_5;
            }
            else if (Color_String == "Red_6")
            {
                _Color = _Palette._red._6;
            }
            else if (Color_String == "Orange_A_0")
            {
                // Orange, green, blue, purple, pink and brown have A and B shade groups, and the
                // letter after the family name picks the group.
                _Color = _Palette._orange.a._0;
            }
            else if (Color_String == "Orange_A_0_5")
            {
                _Color = _Palette._orange.a._0_5;
            }
            else if (Color_String == "Orange_A_1")
            {
                _Color = _Palette._orange.a._1;
            }
            else if (Color_String == "Orange_A_1_5")
            {
                _Color = _Palette._orange.a._1_5;
            }
            else if (Color_String == "Orange_A_2")
            {
                _Color = _Palette._orange.a._2;
            }
            else if (Color_String == "Orange_A_2_5")
            {
                _Color = _Palette._orange.a._2_5;
            }
            else if (Color_String == "Orange_A_3")
            {
                _Color = _Palette._orange.a._3;
            }
            else if (Color_String == "Orange_A_3_5")
            {
                _Color = _Palette._orange.a._3_5;
            }
            else if (Color_String == "Orange_A_4")
            {
                _Color = _Palette._orange.a._4;
            }
            else if (Color_String == "Orange_A_4_5")
            {
                _Color = _Palette._orange.a._4_5;
            }
            else if (Color_String == "Orange_A_5")
            {
                _Color = _Palette._orange.a._5;
            }
            else if (Color_String == "Orange_A_5_5")
            {
                _Color = _Palette._orange.a._5_5;
            }
            else if (Color_String == "Orange_A_6")
            {
                _Color = _Palette._orange.a._6;
            }
            else if (Color_String == "Orange_B_0")
            {
                _Color = _Palette._orange.b._0;
            }
            else if (Color_String == "Orange_B_0_5")
            {
                _Color = _Palette._orange.b._0_5;
            }
            else if (Color_String == "Orange_B_1")
            {
                _Color = _Palette._orange.b._1;
            }
            else if (Color_String == "Orange_B_1_5")
            {
                _Color = _Palette._orange.b._1_5;
            }
            else if (Color_String == "Orange_B_2")
            {
                _Color = _Palette._orange.b._2;
            }
            else if (Color_String == "Orange_B_2_5")
            {
                _Color = _Palette._orange.b._2_5;
            }
            else if (Color_String == "Orange_B_3")
            {
                _Color = _Palette._orange.b._3;
            }
            else if (Color_String == "Orange_B_3_5")
            {
                _Color = _Palette._orange.b._3_5;
            }
            else if (Color_String == "Orange_B_4")
            {
                _Color = _Palette._orange.b._4;
            }
            else if (Color_String == "Orange_B_4_5")
            {
                _Color = _Palette._orange.b._4_5;
            }
            else if (Color_String == "Orange_B_5")
            {
                _Color = _Palette._orange.b._5;
            }
            else if (Color_String == "Orange_B_5_5")
            {
                _Color = _Palette._orange.b._5_5;
            }
            else if (Color_String == "Orange_B_6")
            {
                _Color = _Palette._orange.b._6;
            }
            else if (Color_String == "Yellow")
            {
                _Color = _Palette.yellow;
            }
            else if (Color_String == "Yellow_0")
            {
                _Color = _Palette._yellow._0;
            }
            else if (Color_String == "Yellow_0_5")
            {
                _Color = _Palette._yellow._0_5;
            }
            else if (Color_String == "Yellow_1")
            {
                _Color = _Palette._yellow._1;
            }
            else if (Color_String == "Yellow_1_5")
            {
                _Color = _Palette._yellow._1_5;
            }
            else if (Color_String == "Yellow_2")
            {
                _Color = _Palette._yellow._2;
            }
            else if (Color_String == "Yellow_2_5")
            {
                _Color = _Palette._yellow._2_5;
            }
            else if (Color_String == "Yellow_3")
            {
                _Color = _Palette._yellow._3;
            }
            else if (Color_String == "Yellow_3_5")
            {
                _Color = _Palette._yellow._3_5;
            }
            else if (Color_String == "Yellow_4")
            {
                _Color = _Palette._yellow._4;
            }
            else if (Color_String == "Yellow_4_5")
            {
                _Color = _Palette._yellow._4_5;
            }
            else if (Color_String == "Yellow_5")
            {
                _Color = _Palette._yellow._5;
            }
            else if (Color_String == "Yellow_5_5")
            {
                _Color = _Palette._yellow._5_5;
            }
            else if (Color_String == "Yellow_6")
            {
                _Color = _Palette._yellow._6;
            }
            else if (Color_String == "Green_A_0")
            {
                _Color = _Palette._green.a._0;
            }
            else if (Color_String == "Green_A_0_5")
            {
                _Color = _Palette._green.a._0_5;
            }
            else if (Color_String == "Green_A_1")
            {
                _Color = _Palette._green.a._1;
            }
            else if (Color_String == "Green_A_1_5")
            {
                _Color = _Palette._green.a._1_5;
            }
            else if (Color_String == "Green_A_2")
            {
                _Color = _Palette._green.a._2;
            }
            else if (Color_String == "Green_A_2_5")
            {
                _Color = _Palette._green.a._2_5;
            }
            else if (Color_String == "Green_A_3")
            {
                _Color = _Palette._green.a._3;
            }
            else if (Color_String == "Green_A_3_5")
            {
                _Color = _Palette._green.a._3_5;
            }
            else if (Color_String == "Green_A_4")
            {
                _Color = _Palette._green.a._4;
            }
            else if (Color_String == "Green_A_4_5")
            {
                _Color = _Palette._green.a._4_5;
            }
            else if (Color_String == "Green_A_5")
            {
                _Color = _Palette._green.a._5;
            }
            else if (Color_String == "Green_A_5_5")
            {
                _Color = _Palette._green.a._5_5;
            }
            else if (Color_String == "Green_A_6")
            {
                _Color = _Palette._green.a._6;
            }
            else if (Color_String == "Green_B_0_5")
            {
                _Color = _Palette._green.b._0_5;
            }
            else if (Color_String == "Green_B_1")
            {
                _Color = _Palette._green.b._1;
            }
            else if (Color_String == "Green_B_1_5")
            {
                _Color = _Palette._green.b._1_5;
            }
            else if (Color_String == "Green_B_2")
            {
                _Color = _Palette._green.b._2;
            }
            else if (Color_String == "Green_B_2_5")
            {
                _Color = _Palette._green.b._2_5;
            }
            else if (Color_String == "Green_B_3")
            {
                _Color = _Palette._green.b._3;
            }
            else if (Color_String == "Green_B_3_5")
            {
                _Color = _Palette._green.b._3_5;
            }
            else if (Color_String == "Green_B_4")
            {
                _Color = _Palette._green.b._4;
            }
            else if (Color_String == "Green_B_4_5")
            {
                _Color = _Palette._green.b._4_5;
            }
            else if (Color_String == "Green_B_5")
            {
                _Color = _Palette._green.b._5;
            }
            else if (Color_String == "Green_B_5_5")
            {
                _Color = _Palette._green.b._5_5;
            }
            else if (Color_String == "Green_B_6")
            {
                _Color = _Palette._green.b._6;
            }
            else if (Color_String == "Green_Light")
            {
                // Green_Light, Blue_Light, Blue_Dark and Purple_Light are named members directly
                // on the family group, outside the A and B shade series.
                _Color = _Palette._green.light;
            }
            else if (Color_String == "Greenblue_0")
            {
                _Color = _Palette._greenblue._0;
            }
            else if (Color_String == "Greenblue_0_5")
            {
                _Color = _Palette._greenblue._0_5;
            }
            else if (Color_String == "Greenblue_1")
            {
                _Color = _Palette._greenblue._1;
            }
            else if (Color_String == "Greenblue_1_5")
            {
                _Color = _Palette._greenblue._1_5;
            }
            else if (Color_String == "Greenblue_2")
            {
                _Color = _Palette._greenblue._2;
            }
            else if (Color_String == "Greenblue_2_5")
            {
                _Color = _Palette._greenblue._2_5;
            }
            else if (Color_String == "Greenblue_3")
            {
                _Color = _Palette._greenblue._3;
            }
            else if (Color_String == "Greenblue_3_5")
            {
                _Color = _Palette._greenblue._3_5;
            }
            else if (Color_String == "Greenblue_4")
            {
                _Color = _Palette._greenblue._4;
            }
            else if (Color_String == "Greenblue_4_5")
            {
                _Color = _Palette._greenblue._4_5;
            }
            else if (Color_String == "Greenblue_5")
            {
                _Color = _Palette._greenblue._5;
            }
            else if (Color_String == "Greenblue_5_5")
            {
                _Color = _Palette._greenblue._5_5;
            }
            else if (Color_String == "Greenblue_6")
            {
                _Color = _Palette._greenblue._6;
            }
            else if (Color_String == "Blue_A_0")
            {
                _Color = _Palette._blue.a._0;
            }
            else if (Color_String == "Blue_A_0_5")
            {
                _Color = _Palette._blue.a._0_5;
            }
            else if (Color_String == "Blue_A_1")
            {
                _Color = _Palette._blue.a._1;
            }
            else if (Color_String == "Blue_A_1_5")
            {
                _Color = _Palette._blue.a._1_5;
            }
            else if (Color_String == "Blue_A_2")
            {
                _Color = _Palette._blue.a._2;
            }
            else if (Color_String == "Blue_A_2_5")
            {
                _Color = _Palette._blue.a._2_5;
            }
            else if (Color_String == "Blue_A_3")
            {
                _Color = _Palette._blue.a._3;
            }
            else if (Color_String == "Blue_A_3_5")
            {
                _Color = _Palette._blue.a._3_5;
            }
            else if (Color_String == "Blue_A_4")
            {
                _Color = _Palette._blue.a._4;
            }
            else if (Color_String == "Blue_A_4_5")
            {
                _Color = _Palette._blue.a._4_5;
            }
            else if (Color_String == "Blue_A_5")
            {
                _Color = _Palette._blue.a._5;
            }
            else if (Color_String == "Blue_A_5_5")
            {
                _Color = _Palette._blue.a._5_5;
            }
            else if (Color_String == "Blue_A_6")
            {
                _Color = _Palette._blue.a._6;
            }
            else if (Color_String == "Blue_B_0")
            {
                _Color = _Palette._blue.b._0;
            }
            else if (Color_String == "Blue_B_0_5")
            {
                _Color = _Palette._blue.b._0_5;
            }
            else if (Color_String == "Blue_B_1")
            {
                _Color = _Palette._blue.b._1;
            }
            else if (Color_String == "Blue_B_1_5")
            {
                _Color = _Palette._blue.b._1_5;
            }
            else if (Color_String == "Blue_B_2")
            {
                _Color = _Palette._blue.b._2;
            }
            else if (Color_String == "Blue_B_2_5")
            {
                _Color = _Palette._blue.b._2_5;
            }
            else if (Color_String == "Blue_B_3")
            {
                _Color = _Palette._blue.b._3;
            }
            else if (Color_String == "Blue_B_3_5")
            {
                _Color = _Palette._blue.b._3_5;
            }
            else if (Color_String == "Blue_B_4")
            {
                _Color = _Palette._blue.b._4;
            }
            else if (Color_String == "Blue_B_4_5")
            {
                _Color = _Palette._blue.b._4_5;
            }
            else if (Color_String == "Blue_B_5")
            {
                _Color = _Palette._blue.b._5;
            }
            else if (Color_String == "Blue_B_5_5")
            {
                _Color = _Palette._blue.b._5_5;
            }
            else if (Color_String == "Blue_B_6")
            {
                _Color = _Palette._blue.b._6;
            }
            else if (Color_String == "Blue_Light")
            {
                _Color = _Palette._blue.light;
            }
            else if (Color_String == "Blue_Dark")
            {
                _Color = _Palette._blue.dark;
            }
            else if (Color_String == "Bluepurple_0")
            {
                _Color = _Palette._bluepurple._0;
            }
            else if (Color_String == "Bluepurple_0_5")
            {
                _Color = _Palette._bluepurple._0_5;
            }
            else if (Color_String == "Bluepurple_1")
            {
                _Color = _Palette._bluepurple._1;
            }
            else if (Color_String == "Bluepurple_1_5")
            {
                _Color = _Palette._bluepurple._1_5;
            }
            else if (Color_String == "Bluepurple_2")
            {
                _Color = _Palette._bluepurple._2;
            }
            else if (Color_String == "Bluepurple_2_5")
            {
                _Color = _Palette._bluepurple._2_5;
            }
            else if (Color_String == "Bluepurple_3")
            {
                _Color = _Palette._bluepurple._3;
            }
            else if (Color_String == "Bluepurple_3_5")
            {
                _Color = _Palette._bluepurple._3_5;
            }
            else if (Color_String == "Bluepurple_4")
            {
                _Color = _Palette._bluepurple._4;
            }
            else if (Color_String == "Bluepurple_4_5")
            {
                _Color = _Palette._bluepurple._4_5;
            }
            else if (Color_String == "Bluepurple_5")
            {
                _Color = _Palette._bluepurple._5;
            }
            else if (Color_String == "Bluepurple_5_5")
            {
                _Color = _Palette._bluepurple._5_5;
            }
            else if (Color_String == "Bluepurple_6")
            {
                _Color = _Palette._bluepurple._6;
            }
            else if (Color_String == "Purple_A_0")
            {
                _Color = _Palette._purple.a._0;
            }
            else if (Color_String == "Purple_A_0_5")
            {
                _Color = _Palette._purple.a._0_5;
            }
            else if (Color_String == "Purple_A_1")
            {
                _Color = _Palette._purple.a._1;
            }
            else if (Color_String == "Purple_A_1_5")
            {
                _Color = _Palette._purple.a._1_5;
            }
            else if (Color_String == "Purple_A_2")
            {
                _Color = _Palette._purple.a._2;
            }
            else if (Color_String == "Purple_A_2_5")
            {
                _Color = _Palette._purple.a._2_5;
            }
            else if (Color_String == "Purple_A_3")
            {
                _Color = _Palette._purple.a._3;
            }
            else if (Color_String == "Purple_A_3_5")
            {
                _Color = _Palette._purple.a._3_5;
            }
            else if (Color_String == "Purple_A_4")
            {
                _Color = _Palette._purple.a._4;
            }
            else if (Color_String == "Purple_A_4_5")
            {
                _Color = _Palette._purple.a._4_5;
            }
            else if (Color_String == "Purple_A_5")
            {
                _Color = _Palette._purple.a._5;
            }
            else if (Color_String == "Purple_A_5_5")
            {
                _Color = _Palette._purple.a._5_5;
            }
            else if (Color_String == "Purple_A_6")
            {
                _Color = _Palette._purple.a._6;
            }
            else if (Color_String == "Purple_B_0")
            {
                _Color = _Palette._purple.b._0;
            }
            else if (Color_String == "Purple_B_0_5")
            {
                _Color = _Palette._purple.b._0_5;
            }
            else if (Color_String == "Purple_B_1")
            {
                _Color = _Palette._purple.b._1;
            }
            else if (Color_String == "Purple_B_1_5")
            {
                _Color = _Palette._purple.b._1_5;
            }
            else if (Color_String == "Purple_B_2")
            {
                _Color = _Palette._purple.b._2;
            }
            else if (Color_String == "Purple_B_2_5")
            {
                _Color = _Palette._purple.b._2_5;
            }
            else if (Color_String == "Purple_B_3")
            {
                _Color = _Palette._purple.b._3;
            }
            else if (Color_String == "Purple_B_3_5")
            {
                _Color = _Palette._purple.b._3_5;
            }
            else if (Color_String == "Purple_B_4")
            {
                _Color = _Palette._purple.b._4;
            }
            else if (Color_String == "Purple_B_4_5")
            {
                _Color = _Palette._purple.b._4_5;
            }
            else if (Color_String == "Purple_B_5")
            {
                _Color = _Palette._purple.b._5;
            }
            else if (Color_String == "Purple_B_5_5")
            {
                _Color = _Palette._purple.b._5_5;
            }
            else if (Color_String == "Purple_B_6")
            {
                _Color = _Palette._purple.b._6;
            }
            else if (Color_String == "Purple_Light")
            {
                _Color = _Palette._purple.light;
            }
            else if (Color_String == "Purple_Light_1")
            {
                // Purple_Light_1 to Purple_Light_5 come from a separate _light group, not from the
                // purple.light member used by "Purple_Light"; exact matching keeps the two apart.
                _Color = _Palette._purple._light._1;
            }
            else if (Color_String == "Purple_Light_2")
            {
                _Color = _Palette._purple._light._2;
            }
            else if (Color_String == "Purple_Light_3")
            {
                _Color = _Palette._purple._light._3;
            }
            else if (Color_String == "Purple_Light_4")
            {
                _Color = _Palette._purple._light._4;
            }
            else if (Color_String == "Purple_Light_5")
            {
                _Color = _Palette._purple._light._5;
            }
            else if (Color_String == "Pink_A_0")
            {
                _Color = _Palette._pink.a._0;
            }
            else if (Color_String == "Pink_A_0_5")
            {
                _Color = _Palette._pink.a._0_5;
            }
            else if (Color_String == "Pink_A_1")
            {
                _Color = _Palette._pink.a._1;
            }
            else if (Color_String == "Pink_A_1_5")
            {
                _Color = _Palette._pink.a._1_5;
            }
            else if (Color_String == "Pink_A_2")
            {
                _Color = _Palette._pink.a._2;
            }
            else if (Color_String == "Pink_A_2_5")
            {
                _Color = _Palette._pink.a._2_5;
            }
            else if (Color_String == "Pink_A_3")
            {
                _Color = _Palette._pink.a._3;
            }
            else if (Color_String == "Pink_A_3_5")
            {
                _Color = _Palette._pink.a._3_5;
            }
            else if (Color_String == "Pink_A_4")
            {
                _Color = _Palette._pink.a._4;
            }
            else if (Color_String == "Pink_A_4_5")
            {
                _Color = _Palette._pink.a._4_5;
            }
            else if (Color_String == "Pink_A_5")
            {
                _Color = _Palette._pink.a._5;
            }
            else if (Color_String == "Pink_A_5_5")
            {
                _Color = _Palette._pink.a._5_5;
            }
            else if (Color_String == "Pink_A_6")
            {
                _Color = _Palette._pink.a._6;
            }
            else if (Color_String == "Pink_B_0")
            {
                _Color = _Palette._pink.b._0;
            }
            else if (Color_String == "Pink_B_0_5")
            {
                _Color = _Palette._pink.b._0_5;
            }
            else if (Color_String == "Pink_B_1")
            {
                _Color = _Palette._pink.b._1;
            }
            else if (Color_String == "Pink_B_1_5")
            {
                _Color = _Palette._pink.b._1_5;
            }
            else if (Color_String == "Pink_B_2")
            {
                _Color = _Palette._pink.b._2;
            }
            else if (Color_String == "Pink_B_2_5")
            {
                _Color = _Palette._pink.b._2_5;
            }
            else if (Color_String == "Pink_B_3")
            {
                _Color = _Palette._pink.b._3;
            }
            else if (Color_String == "Pink_B_3_5")
            {
                _Color = _Palette._pink.b._3_5;
            }
            else if (Color_String == "Pink_B_4")
            {
                _Color = _Palette._pink.b._4;
            }
            else if (Color_String == "Pink_B_4_5")
            {
                _Color = _Palette._pink.b._4_5;
            }
            else if (Color_String == "Pink_B_5")
            {
                _Color = _Palette._pink.b._5;
            }
            else if (Color_String == "Pink_B_5_5")
            {
                _Color = _Palette._pink.b._5_5;
            }
            else if (Color_String == "Pink_B_6")
            {
                _Color = _Palette._pink.b._6;
            }
            else if (Color_String == "Brown_A_0")
            {
                _Color = _Palette._brown.a._0;
            }
            else if (Color_String == "Brown_A_0_5")
            {
                _Color = _Palette._brown.a._0_5;
            }
            else if (Color_String == "Brown_A_1")
            {
                _Color = _Palette._brown.a._1;
            }
            else if (Color_String == "Brown_A_1_5")
            {
                _Color = _Palette._brown.a._1_5;
            }
            else if (Color_String == "Brown_A_2")
            {
                _Color = _Palette._brown.a._2;
            }
            else if (Color_String == "Brown_A_2_5")
            {
                _Color = _Palette._brown.a._2_5;
            }
            else if (Color_String == "Brown_A_3")
            {
                _Color = _Palette._brown.a._3;
            }
            else if (Color_String == "Brown_A_3_5")
            {
                _Color = _Palette._brown.a._3_5;
            }
            else if (Color_String == "Brown_A_4")
            {
                _Color = _Palette._brown.a._4;
            }
            else if (Color_String == "Brown_A_4_5")
            {
                _Color = _Palette._brown.a._4_5;
            }
            else if (Color_String == "Brown_A_5")
            {
                _Color = _Palette._brown.a._5;
            }
            else if (Color_String == "Brown_A_5_5")
            {
                _Color = _Palette._brown.a._5_5;
            }
            else if (Color_String == "Brown_A_6")
            {
                _Color = _Palette._brown.a._6;
            }
            else if (Color_String == "Brown_B_0")
            {
                _Color = _Palette._brown.b._0;
            }
            else if (Color_String == "Brown_B_0_5")
            {
                _Color = _Palette._brown.b._0_5;
            }
            else if (Color_String == "Brown_B_1")
            {
                _Color = _Palette._brown.b._1;
            }
            else if (Color_String == "Brown_B_1_5")
            {
                _Color = _Palette._brown.b._1_5;
            }
            else if (Color_String == "Brown_B_2")
            {
                _Color = _Palette._brown.b._2;
            }
            else if (Color_String == "Brown_B_2_5")
            {
                _Color = _Palette._brown.b._2_5;
            }
            else if (Color_String == "Brown_B_3")
            {
                _Color = _Palette._brown.b._3;
            }
            else if (Color_String == "Brown_B_3_5")
            {
                _Color = _Palette._brown.b._3_5;
            }
            else if (Color_String == "Brown_B_4")
            {
                _Color = _Palette._brown.b._4;
            }
            else if (Color_String == "Brown_B_4_5")
            {
                _Color = _Palette._brown.b._4_5;
            }
            else if (Color_String == "Brown_B_5")
            {
                _Color = _Palette._brown.b._5;
            }
            else if (Color_String == "Brown_B_5_5")
            {
                _Color = _Palette._brown.b._5_5;
            }
            else if (Color_String == "Brown_B_6")
            {
                _Color = _Palette._brown.b._6;
            }
            else if (Color_String == "Brownred_0")
            {
                _Color = _Palette._brownred._0;
            }
            else if (Color_String == "Brownred_0_5")
            {
                _Color = _Palette._brownred._0_5;
            }
            else if (Color_String == "Brownred_1")
            {
                _Color = _Palette._brownred._1;
            }
            else if (Color_String == "Brownred_1_5")
            {
                _Color = _Palette._brownred._1_5;
            }
            else if (Color_String == "Brownred_2")
            {
                _Color = _Palette._brownred._2;
            }
            else if (Color_String == "Brownred_2_5")
            {
                _Color = _Palette._brownred._2_5;
            }
            else if (Color_String == "Brownred_3")
            {
                _Color = _Palette._brownred._3;
            }
            else if (Color_String == "Brownred_3_5")
            {
                _Color = _Palette._brownred._3_5;
            }
            else if (Color_String == "Brownred_4")
            {
                _Color = _Palette._brownred._4;
            }
            else if (Color_String == "Brownred_4_5")
            {
                _Color = _Palette._brownred._4_5;
            }
            else if (Color_String == "Brownred_5")
            {
                _Color = _Palette._brownred._5;
            }
            else if (Color_String == "Brownred_5_5")
            {
                _Color = _Palette._brownred._5_5;
            }
            else if (Color_String == "Brownred_6")
            {
                _Color = _Palette._brownred._6;
            }
            else if (Color_String == "Skin")
            {
                // Skin is the last recognised name; any string that reaches past this branch is
                // unknown.
                _Color = _Palette.skin;
            }
            else
            {
                // Unrecognised names fall back to white, and that includes a known name in a
                // different letter case, such as "white".
                _Color = _Palette.white;

                return false;
            }
        }

        // This point is reached both for a recognised name and for the underline marker, which
        // left _Color untouched.
        return true;
    }




    /// <summary>
    /// Works like Enable_String_Color_Set without the color: a non-marker cell sets Enable and
    /// copies the text, and a marker cell changes nothing.
    /// </summary>
    public void Enable_String_Set(ref bool Enable, ref string String, int Line, int Column)
    {
        if (db[Line][Column] != str_Underline)
        {
            True(ref Enable);

            Set(ref String, db[Line][Column]);
        }
    }
    /// <summary>
    /// Copies Get unless it is the underline marker, so a marker cell keeps whatever default the
    /// caller's string already held.
    /// </summary>
    public void String_Set(ref string Set_, string Get)
    {
        if (Get != str_Underline)
        {
            Set(ref Set_, Get);
        }
    }

    /// <summary>
    /// Passes the Term_True result to Active; unlike the Enable_ helpers, this can turn a flag off.
    /// </summary>
    public void Bool_Set(ref bool Set, string Get)
    {
        Active(ref Set, Term_True(Get));
    }
    /// <summary>
    /// A cell counts as true only when it is exactly "#". The underline marker, "true", "1" and any
    /// other text all count as false.
    /// </summary>
    public bool Term_True(string Get)
    {
        if (Get == "#")
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Passes the Term_Enable result to Active, so the flag follows whether the cell differs from
    /// the underline marker.
    /// </summary>
    public void Enable_Set(ref bool Set, string Get)
    {
        Active(ref Set, Term_Enable(Get));
    }
    /// <summary>
    /// The opposite test to Term_True: only the underline marker is false, and every other cell,
    /// including "#" and any text, counts as true.
    /// </summary>
    public bool Term_Enable(string Get)
    {
        if (Get == str_Underline)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Maps "Back" and "Front" to _Image._depth values. Any other cell, including the underline
    /// marker, leaves Depth unchanged.
    /// </summary>
    public void Depth_Set(ref int Depth, int Line, int Column)
    {
        if (db[Line][Column] == "Back")
        {
            Set(ref Depth, _Image._depth.back);
        }
        else if (db[Line][Column] == "Front")
        {
            Set(ref Depth, _Image._depth.front);
        }
    }

    /// <summary>
    /// Reads two cells as invariant-culture floats into the caller's vector. The TryParse results
    /// are ignored, and a failed parse sets its out target to 0, so an unparseable or marker cell
    /// zeroes that component, unlike Price_Set, which keeps the old value.
    /// </summary>
    public void Vector2_Set(ref Vector2 Vector, int Line, int Column_X, int Column_Y)
    {
        float.TryParse(db[Line][Column_X], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out Vector.x);
        float.TryParse(db[Line][Column_Y], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out Vector.y);
    }




    /// <summary>
    /// Adds Id to the slot list for the given type and slot type on every row, whether or not the
    /// row opens a group. Id serves both as the db row and as the index into
    /// _Dressing._commons[Type], so the two must line up.
    /// </summary>
    public void Expand__Check__Start(int Type, int Id, int Column, ref bool Main_Menu, ref int Expand_Id, int Slot_Type = 0)
    {
        _Dressing.slot_Types[Type][Slot_Type].id.Add(Id);

        // Only "#" opens a group here. The underline marker and any other text leave Main_Menu and
        // Expand_Id unchanged.
        if (Term_True(db[Id][Column]))
        {
            False(ref Main_Menu);

            Set(ref Expand_Id, Id);

            // Opening a group marks the entry expandable and sets its icon to the group's own row,
            // so a group without a marked icon row still has one. Expand__Check__Icon may replace
            // it later.
            True(ref _Dressing._commons[Type][Id].expand.enable);
            Set(ref _Dressing._commons[Type][Id].expand.icon, Id);
        }
    }
    /// <summary>
    /// Closes the open group at the row before Id, so the group spans Expand_Id to Id - 1, and
    /// switches back to the main menu state. The Id &gt; 0 test stops a close at row 0, where Id -
    /// 1 would be -1. If Expand__Check__Start has already opened a group at this same Id, Expand_Id
    /// equals Id and end would land one row before that group's start, so the previous group has to
    /// be closed before the next one is opened.
    /// </summary>
    public void Expand__Check__End(ref bool Main_Menu, int Id, int Type, int Expand_Id)
    {
        if ((!Main_Menu) && Id > 0)
        {
            Set(ref _Dressing._commons[Type][Expand_Id].expand.end, Id - 1);

            True(ref Main_Menu);
        }
    }
    /// <summary>
    /// Closes a group that is still open at the table's final row, which Last derives from the
    /// _progress.length set by Progress__Start. Here the final row belongs to the group, so end is
    /// Id, not Id - 1 as in Expand__Check__End.
    /// </summary>
    public void Expand__Check__Last(ref bool Main_Menu, int Id, int Type, int Expand_Id)
    {
        if (Id == Last(_progress.length) && (!Main_Menu))
        {
            Set(ref _Dressing._commons[Type][Expand_Id].expand.end, Id);

            True(ref Main_Menu);
        }
    }
    /// <summary>
    /// Replaces the group's default icon with row Id when both the contain and icon columns of that
    /// row are "#". A later qualifying row in the same group overwrites an earlier one, so the last
    /// marked row wins.
    /// </summary>
    public void Expand__Check__Icon(int Type, int Expand_Id, int Id, int Column_Expand_Contain, int Column_Expand_Icon)
    {
        if (Term_True(db[Id][Column_Expand_Contain]) && Term_True(db[Id][Column_Expand_Icon]))
        {
            Set(ref _Dressing._commons[Type][Expand_Id].expand.icon, Id);
        }
    }
}
