/*
 * Opens the price window with a cost and keeps that cost for Cost to return later.
 */
namespace GameSystem.ExpandCanister {
	using UnityEngine;

	public class Controller : MonoBehaviour
	{
		public GameAsset.PriceWindow Window = null;

		long _cost;

		public long Cost { get { return _cost; } }
		public void OpenWindow( long cost )
		{
			_cost = cost;
			Window.Open( cost );
		}

		public void CloseWindow() { Window.Close(); }
	}
}
