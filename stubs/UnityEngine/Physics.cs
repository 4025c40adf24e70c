// Stand-in for Unity's physics queries and cameras: Physics.RaycastAll over active, enabled BoxColliders
// (2D: a ray along z hits a box whose x/y extent holds the ray's point), orthographic Cameras mapping screen
// points to rays, and LayerMask's layer names. Nothing is simulated or drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin { get; set; }
		public Vector3 direction { get; set; }
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		internal Collider hitCollider;
		public Collider collider => hitCollider;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		// made by the host for a tap by path on a placeholder: hit only by such taps
		internal bool pathOnly;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		// The box's world corners' x/y extent.
		internal bool Holds(Vector3 p)
		{
			float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
			for (int i = 0; i < 4; i++)
			{
				var c = transform.TransformPoint(center + new Vector3((i & 1) == 0 ? -size.x / 2 : size.x / 2, (i & 2) == 0 ? -size.y / 2 : size.y / 2, 0));
				minX = Math.Min(minX, c.x); maxX = Math.Max(maxX, c.x); minY = Math.Min(minY, c.y); maxY = Math.Max(maxY, c.y);
			}
			return p.x >= minX && p.x <= maxX && p.y >= minY && p.y <= maxY;
		}
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = -5;
		// The touch last read is on an object path (the host's `tap PATH`): every raycast of it hits this collider.
		internal static Collider forcedHit;

		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) => RaycastAll(ray, maxDistance, DefaultRaycastLayers);
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
		{
			var hits = new List<RaycastHit>();
			if (forcedHit != null)
			{
				if (forcedHit.enabled && forcedHit.gameObject.activeInHierarchy)
					hits.Add(new RaycastHit { hitCollider = forcedHit });
				return hits.ToArray();
			}
			foreach (var c in Engine.LiveComponents(typeof(BoxCollider)))
			{
				var b = (BoxCollider)c;
				if (!b.enabled || b.pathOnly || !b.gameObject.activeInHierarchy || (layerMask & (1 << b.gameObject.layer)) == 0) continue;
				if (b.Holds(ray.origin))
					hits.Add(new RaycastHit { hitCollider = b });
			}
			return hits.ToArray();
		}
	}

	public struct LayerMask
	{
		// Unity's built-in layers; other names get the next free user layer.
		static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		public static int NameToLayer(string layerName)
		{
			int i = names.IndexOf(layerName);
			if (i >= 0) return i;
			if (names.Count < 8) while (names.Count < 8) names.Add("");
			if (names.Count >= 32) return -1;
			names.Add(layerName);
			return names.Count - 1;
		}
	}

	// An orthographic camera: screen (0..Screen.width, 0..Screen.height) maps onto its view centred on its position.
	// NGUI's UIRoot scales what hangs under it by 2/activeHeight, so that the camera's view, 2·orthographicSize
	// high, holds activeHeight of its pixels; here nothing hangs under a scaled root (the game's positions are
	// those pixels), so the camera's view holds orthographicSize·activeHeight world units.
	public class Camera : Behaviour
	{
		public float orthographicSize = 1f;
		public float nearClipPlane = 0.3f;
		public RenderTexture targetTexture;
		public float aspect => (float)Screen.width / Screen.height;

		public static Camera main
		{
			get
			{
				foreach (var c in Engine.LiveComponents(typeof(Camera))) if (c.gameObject.activeInHierarchy && c.CompareTag("MainCamera")) return (Camera)c;
				return null;
			}
		}
		public static Camera[] allCameras
		{
			get { var l = new List<Camera>(); foreach (var c in Engine.LiveComponents(typeof(Camera))) if (((Camera)c).isActiveAndEnabled) l.Add((Camera)c); return l.ToArray(); }
		}

		public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3(p.x / Screen.width, p.y / Screen.height, p.z);
		public Vector3 ViewportToScreenPoint(Vector3 p) => new Vector3(p.x * Screen.width, p.y * Screen.height, p.z);
		// The UIRoot's activeHeight (NGUI's Constrained fit: its manualWidth across the screen when it fits the
		// width, else its manualHeight), 2 without one.
		static float ActiveHeight()
		{
			foreach (var c in Engine.LiveComponents(typeof(UIRoot)))
				if (c.gameObject.activeInHierarchy) { var r = (UIRoot)c; return r.fitWidth && !r.fitHeight ? r.manualWidth * Screen.height / (float)Screen.width : r.manualHeight; }
			return 2f;
		}
		float ViewHeight => orthographicSize * ActiveHeight();
		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			var pos = transform.position;
			return new Vector3(pos.x + (v.x - 0.5f) * ViewHeight * aspect, pos.y + (v.y - 0.5f) * ViewHeight, pos.z + v.z);
		}
		public Vector3 WorldToViewportPoint(Vector3 w)
		{
			var pos = transform.position;
			return new Vector3((w.x - pos.x) / (ViewHeight * aspect) + 0.5f, (w.y - pos.y) / ViewHeight + 0.5f, w.z - pos.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 p) => ViewportToWorldPoint(ScreenToViewportPoint(p));
		public Vector3 WorldToScreenPoint(Vector3 w) => ViewportToScreenPoint(WorldToViewportPoint(w));
		public Ray ScreenPointToRay(Vector3 p)
		{
			var w = ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane));
			return new Ray(w, transform.rotation * Vector3.forward);
		}
		public void Render() { }
	}
}
