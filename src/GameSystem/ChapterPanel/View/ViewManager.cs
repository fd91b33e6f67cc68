/*
 * Shows the chapter panel. Opening starts the wheel and window animations together, WheelStop
 * switches the wheel to its stop clip, and closing plays the close clip and hides the window 0.28
 * seconds later.
 */
namespace GameSystem.ChapterPanel.View {
	using UnityEngine;
	using UnityEngine.UI;

	public class ViewManager : MonoBehaviour
	{
		public Controller Controller = null;
		public GameObject Window = null;
		public Animator WindowAnimator = null;
		public Animator WheelAnimator = null;
		public Text ChapterNumber = null;
		public Text ChapterName = null;



		public void WheelStop()
		{
			WheelAnimator.Play( "WheelStop", 0, 0.0f );
		}



		public void OpenWindow()
		{
			CancelInvoke( "_deactive" );
			Window.SetActive( true );
			WheelAnimator.Play( "WheelRoll", 0, 0.0f );
			WindowAnimator.Play( "OpenWindow", 0, 0.0f );
		}
		public void CloseWindow()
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
