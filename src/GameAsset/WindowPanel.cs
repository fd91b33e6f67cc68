using UnityEngine;

namespace GameAsset {
	/// <summary>
	/// A window that opens and closes as the ViewManagers' windows do: inactive 0.28s after it
	/// starts to close.
	/// </summary>
	public class WindowPanel : MonoBehaviour
	{
		public GameObject Window = null;
		public Animator WindowAnimator = null;

		public void Open()
		{
			CancelInvoke( "_deactive" );
			Window.SetActive( true );
			WindowAnimator.Play( "OpenWindow", 0, 0.0f );
		}
		public void Close()
		{
			WindowAnimator.Play( "CloseWindow", 0, 0.0f );
			Invoke( "_deactive", 0.28f );
		}
		private void _deactive()
		{
			Window.SetActive( false );
		}
	}
}
