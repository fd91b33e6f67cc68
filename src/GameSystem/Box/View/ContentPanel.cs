/*
 * Draws one box slot and forwards taps on it, using its MyIndex, to the box Controller.
 */
namespace GameSystem.Box.View {
	using UnityEngine;
	using UnityEngine.UI;

	public class ContentPanel : MonoBehaviour
	{
		// 自分のindex [ 0 - 99 ]
		public int MyIndex = 0;
		public ViewManager View = null;
		public Image SpriteCrop = null;



		public void SyncSprite( ENUM.ID id )
		{
			// EMPTY hides the image; any other id shows its crop sprite from the game database.
			if( id == ENUM.ID.EMPTY ) {
				SpriteCrop.enabled = false;
			} else {
				SpriteCrop.enabled = true;
				SpriteCrop.sprite = View.Controller.GameSystem.GameDataBase.CropData.Image2D( id );
			}
		}

		public void CallTouchThis()
		{
			Debug.Log( "BoxPanel Touch : " + MyIndex );
			View.Controller.CallTouchContent( MyIndex );
		}
	}
}
