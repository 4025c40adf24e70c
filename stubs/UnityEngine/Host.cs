// The host's handle on the engine stand-in (not a Unity API): what src/Program.cs and the tests call to run
// the game as a player would.
//   Host.Scene(name, rootType)   register a scene and the root component its one object holds (index = order)
//   Host.Load(name)              load a scene now (drops all but the kept objects, adds the root)
//   Host.Frames(n)               run n frames of 1/60 s
//   Host.Touch(x, y, held)       a touch at a screen point: Began, `held` frames Stationary, Ended (held+2 frames)
//   Host.Touch(path, held)       the same on an object (a path as Host.Active lists it): every raycast of the
//                                touch hits its BoxCollider (a placeholder object gets one, as its missing scene
//                                data would have it, hit by taps by path only); false when no such active
//                                object or its collider is off. It touches the screen where the first camera
//                                shows the collider, so the game reads the object's position back.
//   Host.Touch(path, x, y, held) a touch at a screen point whose raycasts hit the collider of the object at path
//   Host.Press(path)             a finger put down on an object (as Touch(path)) and kept there, frame after frame,
//                                until Host.Release(path) lifts it (1 frame each); while it is down the other
//                                touches come after it, each a finger of its own (the game's touch index)
//   Host.Drag(x1, y1, x2, y2, n) a touch that begins at x1,y1, moves in n frames (Moved) to x2,y2 and ends there
//   Host.Drag(path, x2, y2, n)   the same from an object (as Touch(path)), its collider hit by every raycast
//   Host.Type(text)              the open keyboard gets that text and is done, as by its Done key (1 frame);
//                                false when no keyboard is open
//   Host.Key(key)                a key press: down for one frame, up the next (2 frames)
//   Host.Active()                every active object with its path, parents first
//   Host.Path(obj), Host.Find(path)
//   Host.Quit()                  as the app is left: OnApplicationPause(true), OnApplicationQuit, PlayerPrefs saved
//   Host.QuitRequested           the game called Application.Quit
//   Host.Reset()                 drop every object and scene state, and set the game's static fields back to
//                                their initial values (tests start afresh, as in a new process), Random on
//                                one fixed sequence (each test meets the same world every run)
//   Host.Exceptions              how many exceptions the frames' callbacks have logged so far
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		public static void Scene(string name, Type root)
		{
			int i = Engine.scenes.FindIndex(s => s.Key == name);
			if (i >= 0) Engine.scenes[i] = new KeyValuePair<string, Type>(name, root);
			else Engine.scenes.Add(new KeyValuePair<string, Type>(name, root));
		}

		public static void Load(string name) { Engine.pendingScene = null; Engine.LoadNow(name); }

		public static string CurrentScene => Engine.sceneName;

		public static int Exceptions => Debug.exceptions;

		public static void Frames(int n)
		{
			for (int i = 0; i < n && !Application.isQuitting; i++) Frame();
		}

		// The fingers kept down by Press, by path, in the order they were put down.
		static readonly List<KeyValuePair<string, Touch>> pressed = new List<KeyValuePair<string, Touch>>();

		// A frame with the kept fingers first, then the command's own touch (if any); a kept finger that began
		// or moved is stationary after it, one that ended is gone.
		static void Frame()
		{
			for (int i = pressed.Count - 1; i >= 0; i--) Input.touches.Insert(0, pressed[i].Value);
			try { Engine.Frame(); }
			finally
			{
				Input.touches.Clear();
				Input.down.Clear();
				Input.up.Clear();
				Physics.forcedHit = null;
				pressed.RemoveAll(kv => kv.Value.phase == TouchPhase.Ended);
				for (int i = 0; i < pressed.Count; i++) Phase(i, TouchPhase.Stationary);
			}
		}

		static void Phase(int i, TouchPhase phase)
		{
			var t = pressed[i].Value;
			t.phase = phase;
			pressed[i] = new KeyValuePair<string, Touch>(pressed[i].Key, t);
		}

		public static void Touch(float x, float y, int held) => TouchAt(new Vector2(x, y), held, null);

		public static bool Touch(string path, int held)
		{
			if (!Target(path, out var box, out var p)) return false;
			TouchAt(p, held, box);
			return true;
		}

		public static bool Touch(string path, float x, float y, int held)
		{
			if (!Target(path, out var box, out _)) return false;
			TouchAt(new Vector2(x, y), held, box);
			return true;
		}

		public static bool Press(string path)
		{
			if (pressed.Exists(kv => kv.Key == path) || !Target(path, out var box, out var p)) return false;
			pressed.Add(new KeyValuePair<string, Touch>(path, Finger(p, TouchPhase.Began, box)));
			Frame();
			return true;
		}

		public static bool Release(string path)
		{
			int i = pressed.FindIndex(kv => kv.Key == path);
			if (i < 0) return false;
			Phase(i, TouchPhase.Ended);
			Frame();
			return true;
		}

		// The collider of the object at path and the screen point where the first camera shows it.
		static bool Target(string path, out BoxCollider box, out Vector2 p)
		{
			var g = Find(path);
			p = default;
			// A placeholder has no scene data: its collider is made here, with the tag the scene's controls had.
			if (g != null && g.placeholder && g.tag == "Untagged") g.tag = "UI";
			bool made = g != null && g.GetComponents<BoxCollider>().Length == 0;
			box = g != null ? g.GetComponent<BoxCollider>() : null;
			if (box == null || !box.enabled) return false;
			// made for taps by path: a screen tap at that point doesn't hit it (its size is not the scene's)
			if (made) box.pathOnly = true;
			Camera cam = Camera.main;
			if (cam == null) foreach (var c in Camera.allCameras) { cam = c; break; }
			Vector3 w = cam != null ? cam.WorldToScreenPoint(box.transform.TransformPoint(box.center)) : new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
			p = new Vector2(w.x, w.y);
			return true;
		}

		static void TouchAt(Vector2 p, int held, Collider target)
		{
			Input.mouse = new Vector3(p.x, p.y, 0);
			SetTouch(p, TouchPhase.Began, target);
			Frame();
			for (int i = 0; i < held; i++) { SetTouch(p, TouchPhase.Stationary, target); Frame(); }
			SetTouch(p, TouchPhase.Ended, target);
			Frame();
		}

		static Touch Finger(Vector2 p, TouchPhase phase, Collider target) => new Touch { position = p, phase = phase, target = target };

		static void SetTouch(Vector2 p, TouchPhase phase, Collider target) => Input.touches.Add(Finger(p, phase, target));

		public static void Drag(float x1, float y1, float x2, float y2, int n) => Drag(new Vector2(x1, y1), new Vector2(x2, y2), n, null);

		// The same from an object: every raycast of the touch hits its collider, as a finger sliding along it.
		public static bool Drag(string path, float x2, float y2, int n)
		{
			if (!Target(path, out var box, out var p)) return false;
			Drag(p, new Vector2(x2, y2), n, box);
			return true;
		}

		static void Drag(Vector2 a, Vector2 b, int n, Collider target)
		{
			SetTouch(a, TouchPhase.Began, target);
			Frame();
			for (int i = 1; i <= n; i++) { SetTouch(a + (b - a) * i / n, TouchPhase.Moved, target); Frame(); }
			SetTouch(b, TouchPhase.Ended, target);
			Frame();
		}

		public static bool Type(string text)
		{
			var k = TouchScreenKeyboard.open;
			if (k == null) return false;
			TouchScreenKeyboard.open = null;
			k.text = text;
			k.done = true;
			Frame();
			return true;
		}

		public static void Key(KeyCode key)
		{
			Input.down.Add(key);
			Frame();
			Input.up.Add(key);
			Frame();
		}

		public static IEnumerable<KeyValuePair<string, GameObject>> Active()
		{
			var list = new List<KeyValuePair<string, GameObject>>();
			foreach (var r in Engine.Roots()) Walk(r, r.name, list);
			return list;
		}

		static void Walk(GameObject g, string path, List<KeyValuePair<string, GameObject>> list)
		{
			if (!g.activeInHierarchy) return;
			list.Add(new KeyValuePair<string, GameObject>(path, g));
			foreach (var ch in g.transform.children.ToArray()) Walk(ch.go, path + "/" + ch.go.name, list);
		}

		public static string Path(GameObject g) => Engine.Path(g);

		public static GameObject Find(string path)
		{
			foreach (var kv in Active()) if (kv.Key == path) return kv.Value;
			return null;
		}

		public static bool QuitRequested => Application.isQuitting;

		static bool quit;

		// Once only; also after the game's own Application.Quit.
		public static void Quit()
		{
			if (quit) return;
			quit = true;
			Engine.Broadcast("OnApplicationPause", true);
			Engine.Broadcast("OnApplicationQuit");
			PlayerPrefs.SaveIfLoaded();
			Application.isQuitting = true;
		}

		public static void Reset()
		{
			Engine.Reset();
			Random.Reset(1);
			PlayerPrefs.Forget();
			Application.isQuitting = false;
			quit = false;
			Input.touches.Clear(); Input.down.Clear(); Input.up.Clear(); pressed.Clear(); Physics.forcedHit = null;
			TouchScreenKeyboard.open = null;
			Android.Permission.granted.Clear();
		}
	}
}
