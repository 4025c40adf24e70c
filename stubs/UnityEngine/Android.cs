// Stand-in for Unity's Android bridge (AndroidJavaClass/Object/Runnable, UnityEngine.Android.Permission):
// there is no Java here, so calls do nothing and return defaults; a permission is granted once requested (the
// user answers Allow).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public delegate void AndroidJavaRunnable();

	// Every call answers a default value; one that answers a Java object answers a blank one, so chained
	// calls (activity.Call(...)) do nothing too.
	public class AndroidJavaObject
	{
		public AndroidJavaObject(string className, params object[] args) { }
		static T Blank<T>() => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject("") : default;
		public void Call(string methodName, params object[] args) { }
		public T Call<T>(string methodName, params object[] args) => Blank<T>();
		public void CallStatic(string methodName, params object[] args) { }
		public T CallStatic<T>(string methodName, params object[] args) => Blank<T>();
		public T GetStatic<T>(string fieldName) => Blank<T>();
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}

namespace UnityEngine.Android
{
	public struct Permission
	{
		public const string Camera = "android.permission.CAMERA";
		public const string Microphone = "android.permission.RECORD_AUDIO";
		internal static readonly HashSet<string> granted = new HashSet<string>();
		public static bool HasUserAuthorizedPermission(string permission) => granted.Contains(permission);
		public static void RequestUserPermission(string permission) { granted.Add(permission); }
	}
}
