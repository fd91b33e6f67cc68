/*
 * Opens a price window for generating a crop, keeps the crop ID and cost for later reads, and
 * rolls or hides the wheel.
 */
namespace GameSystem.ExpandCrop {
	using UnityEngine;

	public class Controller : MonoBehaviour
	{
		public GameAsset.PriceWindow Window = null;
		public View.ViewManager View = null;

		/// <summary>
		/// EMPTY until the first OpenWindow.
		/// </summary>
		ENUM.ID _generateID = ENUM.ID.EMPTY;
		long _generateCost;

		public ENUM.ID GenerateID { get { return _generateID; } }
		public long GenerateCost { get { return _generateCost; } }

		public void OpenWindow( ENUM.ID id, long cost )
		{
			// Kept so the generate step can read them after the window opens.
			_generateID = id;
			_generateCost = cost;
			Window.Open( cost );
		}

		public void CloseWindow() { Window.Close(); }

		public void MotionWheel()
		{
			// The wheel is shown before its roll plays; View.MotionWheelHide turns it off again.
			View.Wheel.SetActive( true );
			View.WheelAnimator.Play( "WheelRoll", 0, 0.0f );
		}
	}
}

namespace GameSystem.ExpandCrop.View {
	using UnityEngine;

	public class ViewManager : MonoBehaviour
	{
		public GameObject Wheel = null;
		public Animator WheelAnimator = null;

		public void MotionWheelHide() { Wheel.SetActive( false ); }
	}
}
