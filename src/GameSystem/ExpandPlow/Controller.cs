/*
 * Opens the plow price window for one planter, shows the finger cursor, and keeps the planter
 * index and cost.
 */
namespace GameSystem.ExpandPlow {
	using UnityEngine;

	public class Controller : MonoBehaviour
	{
		public GameAsset.PriceWindow Window = null;
		public GameObject FingerCursol = null;
		public Animator HammerAnimator = null;

		int _planterIndex;
		long _cost;

		public int PlanterIndex { get { return _planterIndex; } }
		public long Cost { get { return _cost; } }

		public void OpenWindow( int planterIndex, long cost )
		{
			_planterIndex = planterIndex;
			_cost = cost;
			FingerCursol.SetActive( true );
			Window.Open( cost );
		}

		// 払えるか
		public bool Can( long elixir ) { return elixir >= Cost; }

		public void MotionHammer() { HammerAnimator.Play( "Hammer", 0, 0.0f ); }

		public void CloseWindow() { Window.Close(); }
	}
}
