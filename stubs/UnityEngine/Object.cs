// Stand-in for UnityEngine's object model: Object, Component, Behaviour, MonoBehaviour, GameObject, Transform,
// coroutines (Coroutine) and the serialization attributes. The frame loop, scenes and the
// placeholder filling of serialized fields live in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string _name;
		public virtual string name { get => _name; set => _name = value; }
		static int nextId;
		readonly int id = ++nextId;

		static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !IsNull(o);
		public override bool Equals(object o) => o is Object u ? this == u : o == null && destroyed;
		public override int GetHashCode() => id;
		public override string ToString() => (name ?? "") + " (" + GetType().FullName + ")";

		public static void Destroy(Object obj) => Engine.Destroy(obj);
		public static void DontDestroyOnLoad(Object target) => Engine.Keep(target);

		public static T Instantiate<T>(T original) where T : Object => (T)Engine.Instantiate(original);

		public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
		public static Object FindObjectOfType(Type type) { foreach (var c in Engine.LiveComponents(type)) return c; return null; }
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken, started;
		public GameObject gameObject => go;
		public Transform transform => go?.transform;
		public override string name { get => go?.name; set { if (go != null) go.name = value; } }
		public T[] GetComponents<T>() => go.GetComponents<T>();
		public bool CompareTag(string t) => go.CompareTag(t);
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		public bool enabled
		{
			get => _enabled;
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				if (go != null && go.activeInHierarchy && !destroyed && awoken)
					Engine.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
		internal void SetEnabledRaw(bool v) => _enabled = v;
		public bool isActiveAndEnabled => _enabled && go != null && go.activeInHierarchy;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		public void StopCoroutine(Coroutine routine) => Engine.StopCoroutine(this, routine);
		public static void print(object message) => Debug.Log(message);
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitFor;
		internal int resumeFrame;
		internal bool done;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfFlag = true;
		internal bool kept;
		// Made by the placeholder filling (scene data is not written): GetComponent of a missing component
		// on it (or on a copy of it) adds that component, as the prefab it stands for would have it.
		internal bool placeholder;
		// A placeholder for a prefab (a field named *prefab*): like an asset it is outside the scene (never active,
		// kept over loads); its copies (Instantiate) are ordinary scene objects.
		internal bool asset;
		// A copy of a prefab placeholder (Instantiate): its components' links stay inside it, as a prefab's do.
		internal bool prefabCopy;
		// The name of the prefab placeholder a copy's top was made from (the game renames its copies): the
		// components it gets are the prefab's, sized by the prefab's entries in Engine.ArrayLengths.
		internal string prefab;
		public string tag = "Untagged";
		public int layer;
		readonly Transform _transform;

		internal GameObject(string name)
		{
			this.name = name;
			_transform = new Transform();
			_transform.go = this;
			this.components.Add(_transform);
			Engine.Register(this);
		}

		public Transform transform => _transform;
		public bool activeSelf => activeSelfFlag;
		public bool activeInHierarchy => !destroyed && activeSelfFlag && (_transform.parent == null ? !asset : _transform.parent.go.activeInHierarchy);
		// Unity's old name: reads activeInHierarchy, sets activeSelf.
		public bool active { get => activeInHierarchy; set => SetActive(value); }
		public void SetActive(bool value) => Engine.SetActive(this, value);
		public bool CompareTag(string t) => tag == t;

		public Component AddComponent(Type type) => Engine.AddComponent(this, type);

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type type)
		{
			foreach (var c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			if (placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !destroyed
				&& type != typeof(Component) && type != typeof(Behaviour) && type != typeof(MonoBehaviour))
				return AddComponent(type);
			return null;
		}
		public T[] GetComponents<T>()
		{
			var l = new List<T>();
			foreach (var c in components) if (!c.destroyed && c is T t) l.Add(t);
			return l.ToArray();
		}
	}

	public class Transform : Component
	{
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 localPos;
		Vector3 localEuler;
		Quaternion localRot = Quaternion.identity;
		Vector3 localSca = Vector3.one;

		internal Transform() { }

		public Transform parent { get => parentT; set => SetParent(value, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (p == parentT) return;
			Vector3 wp = position; Quaternion wr = rotation; Vector3 ws = lossyScale;
			bool wasActive = go.activeInHierarchy;
			parentT?.children.Remove(this);
			parentT = p;
			p?.children.Add(this);
			if (worldPositionStays)
			{
				position = wp;
				rotation = wr;
				Vector3 ps = p != null ? p.lossyScale : Vector3.one;
				localScale = new Vector3(ps.x != 0 ? ws.x / ps.x : ws.x, ps.y != 0 ? ws.y / ps.y : ws.y, ps.z != 0 ? ws.z / ps.z : ws.z);
			}
			Engine.ParentChanged(go, wasActive);
		}
		public Transform root { get { var t = this; while (t.parentT != null) t = t.parentT; return t; } }
		public bool IsChildOf(Transform p) { for (var t = this; t != null; t = t.parentT) if (t == p) return true; return false; }

		public Vector3 localPosition { get => localPos; set => localPos = value; }
		public Vector3 localScale { get => localSca; set => localSca = value; }
		public Quaternion localRotation { get => localRot; set { localRot = value; localEuler = value.eulerAngles; } }
		public Vector3 localEulerAngles
		{
			get => new Vector3(Mathf.Repeat(localEuler.x, 360f), Mathf.Repeat(localEuler.y, 360f), Mathf.Repeat(localEuler.z, 360f));
			set { localEuler = value; localRot = Quaternion.Euler(value); }
		}
		public Quaternion rotation
		{
			get => parentT != null ? parentT.rotation * localRot : localRot;
			set => localRotation = parentT != null ? Quaternion.Inverse(parentT.rotation) * value : value;
		}
		public Vector3 lossyScale => parentT != null ? Vector3.Scale(parentT.lossyScale, localSca) : localSca;
		public Vector3 position
		{
			get => parentT != null ? parentT.TransformPoint(localPos) : localPos;
			set => localPos = parentT != null ? parentT.InverseTransformPoint(value) : value;
		}
		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 v = localRot * Vector3.Scale(localSca, p) + localPos;
			return parentT != null ? parentT.TransformPoint(v) : v;
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 v = parentT != null ? parentT.InverseTransformPoint(p) : p;
			v = Quaternion.Inverse(localRot) * (v - localPos);
			return new Vector3(localSca.x != 0 ? v.x / localSca.x : 0, localSca.y != 0 ? v.y / localSca.y : 0, localSca.z != 0 ? v.z / localSca.z : 0);
		}

		// Keeps the Euler hint when the whole transform is copied.
		internal void CopyFrom(Transform o) { localPos = o.localPos; localEuler = o.localEuler; localRot = o.localRot; localSca = o.localSca; }
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class SpaceAttribute : Attribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
}
