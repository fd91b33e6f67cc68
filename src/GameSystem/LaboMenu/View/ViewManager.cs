/*
 * Animates the lab menu's box and evolution panels and shows the repair tape while the box is
 * locked. Each panel opens by activating and playing its open clip, and closes by playing its
 * close clip and deactivating 0.4 seconds later. Opening cancels that pending deactivate so a
 * quick reopen stays visible. EnableTouch writes through to the TouchPanel found in Awake.
 */
using UnityEngine;

namespace GameSystem.LaboMenu.View {
	public class ViewManager : MonoBehaviour
	{
		public Controller Controller = null;

		// ボックスパネル --------------------
		public GameObject WindowBox = null;
		public Animator WindowBoxAnimator = null;

		public GameObject WindowEvol = null;
		public Animator WindowEvolAnimator = null;

		public GameObject RepairTape = null;

		private TouchPanel _touchPanel = null;
		public bool EnableTouch {
			set { _touchPanel.EnableTouch = value; }
		}

		void Awake()
		{
			_touchPanel = gameObject.GetComponent<TouchPanel>();
		}

		// repair tape の可視を設定
		public void SyncRepairTape()
		{
			bool isUnlocked = Controller.GameSystem.Box.Unlocked;
			bool isShow = !isUnlocked;

			if( RepairTape.activeSelf != isShow ) {
				RepairTape.SetActive( isShow );
			}
		}


		public void OpenBoxPanel()
		{
			CancelInvoke( "_deactiveBox" );
			WindowBox.SetActive( true );

			// Refreshing the tape on every open lets it reflect an unlock made while the menu was
			// closed.
			SyncRepairTape();

			WindowBoxAnimator.Play( "OpenWindow", 0, 0.0f );
		}

		private void _deactiveBox()
		{
			WindowBox.SetActive( false );
		}



		public void CloseBoxPanel()
		{
			WindowBoxAnimator.Play( "CloseWindow", 0, 0.0f );
			Invoke( "_deactiveBox", 0.4f );
		}




		public void OpenEvolPanel()
		{
			CancelInvoke( "_deactiveEvol" );
			WindowEvol.SetActive( true );
			WindowEvolAnimator.Play( "OpenWindow", 0, 0.0f );
		}
		public void CloseEvolPanel()
		{
			WindowEvolAnimator.Play( "CloseWindow", 0, 0.0f );
			Invoke( "_deactiveEvol", 0.4f );
		}
		private void _deactiveEvol()
		{
			WindowEvol.SetActive( false );
		}
	}
}
