/*
 * Holds a touch flag that only EnableTouch sets.
 */
namespace GameSystem.Detail {
	using UnityEngine;

	public class Controller : MonoBehaviour
	{
		private bool _enableTouch = true;

		public void EnableTouch( bool enable ) { _enableTouch = enable; }
	}
}
