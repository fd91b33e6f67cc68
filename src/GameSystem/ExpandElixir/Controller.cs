/*
 * Closes the price window of the elixir expansion.
 */
namespace GameSystem.ExpandElixir {
	using UnityEngine;

	public class Controller : MonoBehaviour
	{
		public GameAsset.PriceWindow Window = null;

		public void CloseWindow() { Window.Close(); }
	}
}
