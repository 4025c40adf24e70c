using UnityEngine;

/// <summary>
/// Initialization step "ad": the object that the video ad services report back to. It outlives
/// every scene, and the services only raise the flags below; Ads polls them from its _Update and
/// pays the reward on the main loop. Until a service reports, no ad has been watched.
/// </summary>
public class Ad_Manager : MyBehaviour
{
	public static _Admob _admob = new _Admob();
	public class _Admob
	{
		/// <summary>
		/// Raised with event_Name set to the last event, one of Ads._admob.event_Name.
		/// </summary>
		public bool callbacked;
		public string event_Name = string.Empty;
	}

	public static _Vungle _vungle = new _Vungle();
	public class _Vungle
	{
		/// <summary>
		/// Raised when a video was watched to the end.
		/// </summary>
		public bool callbacked;
	}

	public void Init()
	{
		// The callbacks come at any time, in any scene, so this object is kept like Global.
		DontDestroyOnLoad(gameObject);

		// A new run starts with nothing to pay.
		False(ref _admob.callbacked);
		Set(ref _admob.event_Name, string.Empty);
		False(ref _vungle.callbacked);
	}
}
