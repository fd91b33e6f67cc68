/*
 * Drives the box window's visuals: the page number, the page group, the arrows, and an animated
 * open and close. Pages map to PageGroup by page minus one, so page 3 shows PageGroup[2].
 */
namespace GameSystem.Box.View {
	using UnityEngine;
	using UnityEngine.UI;

	public class ViewManager : MonoBehaviour
	{
		public Controller Controller = null;

		public ContentPanel[] ContentPanels = null;
		public GameObject[] PageGroup = null;
		public GameObject RepairTape = null;
		public GameObject ArrowLeft = null;
		public GameObject ArrowRight = null;

		public GameObject Window = null;
		public Animator WindowAnimator = null;

		public GameAsset.NumberImageViewForUGUI PageNumber = null;



		public void SyncPage()
		{
			int page = Controller.Model.Page;
			PageNumber.SetNumber( page );
			int next = page - 1;
			for( int i = 0; i < PageGroup.Length; i++ ) {
				if( PageGroup[ i ].activeSelf ) {
					PageGroup[ i ].SetActive( false );
				}
			}
			PageGroup[ next ].SetActive( true );
		}

		public void OpenWindow()
		{
			// Cancelling a pending deactivate keeps a quick reopen from being hidden by the
			// earlier close.
			CancelInvoke( "_deactive" );
			Window.SetActive( true );
			WindowAnimator.Play( "OpenWindow", 0, 0.0f );
		}
		public void CloseWindow()
		{
			WindowAnimator.Play( "CloseWindow", 0, 0.0f );
			// The window stays active while the close clip starts and is deactivated 0.28 seconds
			// later.
			Invoke( "_deactive", 0.28f );
		}
		private void _deactive()
		{
			Window.SetActive( false );
		}


		public void SyncArrow()
		{
			bool isNext = Controller.Model.IsNextPage();
			bool isPrev = Controller.Model.IsPrevPage();
			// Each arrow is shown only when the pager allows a step in that direction.
			ArrowRight.SetActive( isNext );
			ArrowLeft.SetActive( isPrev );
		}
	}
}
