using UnityEngine;

/// <summary>
/// Static camera values, read without a _Camera component in the scene.
/// </summary>
public class _Camera : MonoBehaviour
{
	public static _Zoom zoom = new _Zoom();
	public class _Zoom
	{
		public _Type _type = new _Type();
		public class _Type
		{
			/// <summary>
			/// Camera__Manager zoom state 0, the closest zoom. Zooming into it shrinks the view, so
			/// Graphic__Manager draws with the camera's current size, not the target's, and redraws
			/// every frame while Term_Is_Zoom_In holds.
			/// </summary>
			public readonly int _default = 0;
		}
	}
}
