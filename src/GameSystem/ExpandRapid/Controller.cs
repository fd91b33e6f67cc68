namespace GameSystem.ExpandRapid {
	using UnityEngine;

	public class Controller : MonoBehaviour
	{
		public GameSystemManager GameSystem = null;
		public GameAsset.PriceWindow Window = null;
		public Model.ModelManager Model = new Model.ModelManager();

		int _planterIndex;

		public int PlanterIndex { get { return _planterIndex; } }

		/// <summary>
		/// The price is fixed when the window opens: 1 elixir for each started 10 s that the
		/// planter has left, at least 1. Example: 600 s left costs 60, 5 s costs 1.
		/// </summary>
		public void OpenWindow( int planterIndex )
		{
			_planterIndex = planterIndex;
			int rest = GameSystem.Garden.Model.PlanterElement[ planterIndex ].CountTimer.RestTime;
			Model.RapidCost = System.Math.Max( 1, ( rest + 9 ) / 10 );
			Window.Open( Model.RapidCost );
		}

		public bool CanRapid() { return GameSystem.Elixir.Elixir >= Model.RapidCost; }

		public void CloseWindow() { Window.Close(); }
	}
}

namespace GameSystem.ExpandRapid.Model {
	public class ModelManager
	{
		// 窓に出した値段
		public long RapidCost = 1;
	}
}
