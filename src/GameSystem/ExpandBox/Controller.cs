/*
 * Runs the price window for repairing the box. It stores the cost, plays open and close sounds
 * around the window, and hands the enter and cancel buttons to the scene's box repair state.
 */
namespace GameSystem.ExpandBox {
	using UnityEngine;

	public class Controller : MonoBehaviour
	{
		public GameSystemManager GameSystem = null;
		public GameAsset.PriceWindow Window = null;
		public GameObject Hammer = null;

		/// <summary>
		/// Set by OpenWindow and read back through Cost while the window is shown.
		/// </summary>
		long _cost;


		public void MotionHammer()
		{
			Hammer.SetActive(true);
		}


		public long Cost { get { return _cost; } }
		public void OpenWindow( long cost )
		{
			_cost = cost;
			_soundOpen();
			Window.Open( cost );
		}

		public void CloseWindow()
		{
			_soundClose();
			Window.Close();
		}

		public void EnableTouch( bool enable )
		{
			Window.EnableTouch = enable;
		}

		public void CallPushEnter()
		{
			GameSystem.GameScene._LABO_BOXREPAIR.CallRepair();
		}

		public void CallPushCancel()
		{
			GameSystem.GameScene._LABO_BOXREPAIR.CallClose();
		}


		private void _soundOpen()
		{
			GameSystem.SoundSystem.PlaySE( SoundSystem.SoundEffect.FileTag.SEName.WINOPEN );
		}
		private void _soundClose()
		{
			GameSystem.SoundSystem.PlaySE( SoundSystem.SoundEffect.FileTag.SEName.WINCLOSE );
		}
	}
}
