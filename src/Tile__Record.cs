/*
 * Keeps an undo and redo history of tile edits, active only in single mode. Set and Set_Change
 * first drop any redo entries after step, then append a command. Backward applies the inverse of
 * the command just before step, and Forward replays the command at step. Both go through
 * Tile__Change, with an effect and a sound when the tile is on screen. step counts the commands
 * currently applied, so entries from step to the end form the redo list. Refresh shows this in the
 * button alphas, and Continue_Run repeats the last direction until Continue_End resets it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Photon;

public class Tile__Record : MyBehaviour
{
    public Manager mag;
    public Tile__Manager tile;
    public Tile__Change change;
    
    /// <summary>
    /// 0 means nothing to undo; equal to _commands.Count means nothing to redo.
    /// </summary>
    [NonSerialized] public int step;

    public List<_Commands> _commands = new List<_Commands>();
    /// <summary>
    /// One history entry: add holds the placed tile and remove the taken tile. A change entry uses
    /// both.
    /// </summary>
    public class _Commands
    {
        public int state;

        public _Command add = new _Command();
        public _Command remove = new _Command();
    }

    public class _Command
    {
        public Vector2 position;

        public int id;

        public string _string;
    }

    /// <summary>
    /// Cap on step. Once it is reached, each new command drops the oldest one, so the history stays
    /// at 500 entries.
    /// </summary>
    public readonly int record_Number_Limit = 500;


    public  _States _states = new _States();
    public  class _States
    {
        public int add;
        public int remove;
        public int change;
    }

    /// <summary>
    /// Repeat state for a held button: type is the direction last used, step tells whether the
    /// initial delay is still running, and timer is the time counted toward the delay or the
    /// interval.
    /// </summary>
    public  _Control _control = new _Control();
    public  class _Control
    {
        public int type;

        public Types types = new Types();
        public  class Types
        {
            public int backward;
            public int forward;
        }

        public int step;

        public Steps steps = new Steps();
        public  class Steps
        {
			public int start;
			public int _continue;
        }

        public Time time = new Time();
        public  class Time
        {
            public readonly float to_Continue = 0.5f;
            public readonly float interval = 0.05f;
        }

        public float timer;
    }

    /// <summary>
    /// Each group restarts its counter at -1, so state, type and step codes are ordered
    /// independently. Refresh then sets the buttons for an empty history.
    /// </summary>
    public void Init()
    {
        var order = -1;

        // State
        Order(ref order, ref _states.add);
        Order(ref order, ref _states.remove);
        Order(ref order, ref _states.change);

        // Type
        order = -1;
        Order(ref order, ref _control.types.backward);
        Order(ref order, ref _control.types.forward);

        // Step
        order = -1;
        Order(ref order, ref _control.steps.start);
        Order(ref order, ref _control.steps._continue);

        // Window
        Refresh();
    }

	/// <summary>
	/// Any State other than add stores its data in the remove slot, so this method serves add and
	/// remove; swaps go through Set_Change. Nothing is recorded outside single mode.
	/// </summary>
	public void Set(int State, Vector2 Position, int Id = 0, string String = "")
	{
        if (mag.multi.Term_Single_Mode() == true)
        {
            Set_Start();

            // Add
            _commands.Add(new _Commands());

            // After Set_Start, the appended command is last and its index always equals step - 1,
            // including at the limit.
            var count = _commands.Count - 1;

            // State
            Set(ref _commands[count].state, State);

            // Add
            if (_commands[count].state == _states.add)
            {
                Set(ref _commands[count].add.position, Position);
                Set(ref _commands[count].add.id, Id);
                Set(ref _commands[count].add._string, String);
            }
            
            // Remove
            else
            {
                Set(ref _commands[count].remove.position, Position);
                Set(ref _commands[count].remove.id, Id);
                Set(ref _commands[count].remove._string, String);
            }

            // Window
            Refresh();
        }
	}

	/// <summary>
	/// Records a swap at one position: the Remove_* values are what was there before and the Add_*
	/// values what replaced it. One undo or redo step handles both.
	/// </summary>
	public void Set_Change(Vector2 Remove_Position, int Remove_Id, string Remove_String,
                           Vector2 Add_Position, int Add_Id, string Add_String)
	{
		if (mag.multi.Term_Single_Mode() == true)
		{
			Set_Start();

			// Add
			_commands.Add(new _Commands());

			var count = _commands.Count - 1;

            // Change
			Set(ref _commands[count].state, this._states.change);
            // Remove
            Set(ref _commands[count].remove.position, Remove_Position);
            Set(ref _commands[count].remove.id, Remove_Id);
            Set(ref _commands[count].remove._string, Remove_String);
            // Add
            Set(ref _commands[count].add.position, Add_Position);
            Set(ref _commands[count].add.id, Add_Id);
            Set(ref _commands[count].add._string, Add_String);

			// Window
			Refresh();
		}
	}

	/// <summary>
	/// Example: five commands with step 2 after three undos. The loop removes index 2 three times,
	/// leaving two, and step becomes 3 for the command about to be appended. At the limit, step
	/// stays 500 and the oldest entry is removed instead.
	/// </summary>
	private void Set_Start()
    {
        // Step back
        if (step < _commands.Count)
        {
            var a = _commands.Count - step;
            for (int i = 0; i < a; i++)
                _commands.RemoveAt(step);
        }

        // Step limit
        if (step < record_Number_Limit)
        {
            step++;
        }
        else
        {
            _commands.RemoveAt(0);
        }
    }

    /// <summary>
    /// Backward is lit while at least one command is applied, and Forward while redo entries
    /// remain.
    /// </summary>
    public void Refresh()
    {
        if (step >= 1)
            Sprite_Alpha(ref mag.ui.gameplay.button_Backward_Sprite, mag.ui.button.alpha.on);
        else
            Sprite_Alpha(ref mag.ui.gameplay.button_Backward_Sprite, mag.ui.button.alpha.off);

        if (step < _commands.Count)
            Sprite_Alpha(ref mag.ui.gameplay.button_Forward_Sprite, mag.ui.button.alpha.on);
        else
            Sprite_Alpha(ref mag.ui.gameplay.button_Forward_Sprite, mag.ui.button.alpha.off);
    }

    /// <summary>
    /// step is decremented first so it indexes the command being undone. Each entry is undone by
    /// its opposite: a change removes its add tile and restores its remove tile.
    /// </summary>
    public void Backward()
    {
        if (mag.multi.Term_Single_Mode() == true)
        {
            if (step >= 1)
            {
                Set(ref this._control.type, this._control.types.backward);

                step--;
                var count = step;

                // Add
                if (_commands[count].state == this._states.add)
                    Remove(_commands[count].add);
                // Remove
                else if (_commands[count].state == this._states.remove)
                    Add(_commands[count].remove);
                // Change
                else if (_commands[count].state == this._states.change)
                    Change(_commands[count].add, _commands[count].remove, this._control.types.backward);

                // Window
                Refresh();
            }

			// The tutorial is notified on every single-mode call, even when there is nothing to
			// undo.
			mag.tutorial.Input__Build__Backward();
        }
    }

    /// <summary>
    /// Replays the command at step exactly as recorded, then moves step past it.
    /// </summary>
    public void Forward()
    {
        if (mag.multi.Term_Single_Mode() == true && step < _commands.Count)
        {
			// Type
			Set(ref this._control.type, this._control.types.forward);

			var count = step;

            // Add
            if (_commands[count].state == this._states.add)
                Add(_commands[count].add);
            // Remove
            else if (_commands[count].state == this._states.remove)
                Remove(_commands[count].remove);
			// Change
			else if (_commands[count].state == this._states.change)
				Change(_commands[count].remove, _commands[count].add, this._control.types.forward);

            step++;

            // Window
            Refresh();
        }
    }

    /// <summary>
    /// The tile is placed even when it is off screen; only the effect and the sound depend on
    /// Term__Display.
    /// </summary>
    private void Add(_Command Command)
    {
		change.Add(Command.position, Command.id, Command._string);

        // Effect
		if (mag.camera.Term__Display(Command.position.TPS(),
                                     display_Offset_Standard) == true)
        {
            var sortingOrder = _Tile.tiles[Command.id].depth;

            mag.effect._tile.Tile(tile.tiles,
                                  mag.effect._id.tile.add,
                                  Command.position,
                                  sortingOrder,
                                  Command.id);

            mag.sound.Tile__Add();
        }
    }

    private void Remove(_Command Command)
    {
        // Depth is read from the command's tile id before removal, so the effect and change.Remove
        // both target that layer.
        var sortingOrder = _Tile.tiles[Command.id].depth;

		// Effect
        if (mag.camera.Term__Display(Command.position.TPS(),
                                     display_Offset_Standard) == true)
        {
            mag.effect._tile.Tile(tile.tiles,
                                  mag.effect._id.tile.remove,
                                  Command.position,
                                  sortingOrder,
                                  0);

            mag.sound.Tile__Remove();
        }

		change.Remove(Command.position, sortingOrder);
    }

    /// <summary>
    /// Type only chooses the sound: backward plays the remove sound and forward the add sound, so
    /// one swap plays a single sound.
    /// </summary>
    private void Change(_Command Command_Remove, _Command Command_Add, int Type)
    {
		var sortingOrder = _Tile.tiles[Command_Remove.id].depth;

        // Effect Remove
		if (mag.camera.Term__Display(Command_Remove.position.TPS(),
											 display_Offset_Standard) == true)
        {
			mag.effect._tile.Tile(tile.tiles,
								  mag.effect._id.tile.remove,
								  Command_Remove.position,
								  sortingOrder,
								  0);

			if (Type == this._control.types.backward)
				mag.sound.Tile__Remove();
        }
        
        change.Remove(Command_Remove.position, sortingOrder);

        // Effect Add
		change.Add(Command_Add.position, Command_Add.id, Command_Add._string);
		if (mag.camera.Term__Display(Command_Add.position.TPS(),
		                                     display_Offset_Standard) == true)
		{
			// The add effect uses the added tile's own depth, which can differ from the removed
			// tile's.
			sortingOrder = _Tile.tiles[Command_Add.id].depth;

			mag.effect._tile.Tile(tile.tiles,
			                      mag.effect._id.tile.add,
			                      Command_Add.position,
			                      sortingOrder,
			                      Command_Add.id);

			if (Type == this._control.types.forward)
				mag.sound.Tile__Add();
		}
    }

    /// <summary>
    /// Does nothing unless in single mode with at least one command. During the start step, the
    /// step and timer are handed to Term_Timer_Step with to_Continue. After that, each time
    /// Term_Timer reports that interval has passed, the direction stored in _control.type is
    /// repeated.
    /// </summary>
    public void Continue_Run()
    {
        if (mag.multi.Term_Single_Mode() == true && _commands.Count > 0)
        {
            if (_control.step == _control.steps.start)
            {
				Term_Timer_Step(ref _control.step,
								ref _control.timer,
								_control.time.to_Continue,
								true);
            }
            else
            {
				if (Term_Timer(ref _control.timer,
							   _control.time.interval,
							   true) == true)
				{
                    if (_control.type == _control.types.backward)
                        Backward();
                    else
                        Forward();
				}
            }
        }
    }

    /// <summary>
    /// Returns the repeat to its start step and zeroes the timer, so the next hold waits for
    /// to_Continue again.
    /// </summary>
    public void Continue_End()
    {
        if (_control.step == _control.steps._continue)
            Set(ref _control.step, _control.steps.start);

        if (_control.timer > 0)
            Zero(ref _control.timer);
    }

    /// <summary>
    /// Empties the history without calling Refresh, so the buttons keep their alphas until Refresh
    /// runs.
    /// </summary>
    public void Clear()
    {
        Zero(ref this.step);
        _commands.Clear();
    }
}
