/*
 * Opens the window, then shows the cost in its price number view.
 */
namespace GameAsset {
	public class PriceWindow : WindowPanel
	{
		public NumberImageViewForUGUI Price = null;
		public bool EnableTouch = true;

		public void Open( long cost )
		{
			Open();
			Price.SetNumber( (int)cost );
		}
	}
}
