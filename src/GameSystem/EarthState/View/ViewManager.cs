/*
 * Copies the earth state model into the window: the key crop sprite, the chapter label text and
 * the percentage, shown both as digits and as a fill bar. It also animates the window's open and
 * close.
 */
namespace GameSystem.EarthState.View {
	using UnityEngine;
	using UnityEngine.UI;

	public class ViewManager : MonoBehaviour
	{
		public Controller Controller = null;
		public GameObject Window = null;
		public Animator WindowAnimator = null;
		public Image SpriteCrop = null;
		public Text TextState = null;
		public Image SpriteBar = null;
		public GameAsset.NumberImageViewForUGUI NumberView = null;

		public void SyncTextState()
		{
			TextState.text = Controller.Model.ChapterName;
		}

		public void SyncPercent()
		{
			int showparsent = Controller.Model.Percent;
			NumberView.SetNumber( showparsent );

			// Fill runs from 0 to 1, so 50 percent gives a half-filled bar.
			float bar = (float) showparsent / 100.0f;
			SpriteBar.fillAmount = bar;
		}

		public void SyncKeyCrop()
		{
			ENUM.ID next = Controller.Model.NextKey;
			Sprite sprite = Controller.GameSystem.GameDataBase.CropData.Image2D( next );
			SpriteCrop.sprite = sprite;
		}


		public void OpenWindow()
		{
			// A pending hide from a recent close is cancelled so that a reopen stays visible.
			CancelInvoke( "_deactive" );
			Window.SetActive( true );
			WindowAnimator.Play( "OpenWindow", 0, 0.0f );
		}

		public void CloseWindow()
		{
			WindowAnimator.Play( "CloseWindow", 0, 0.0f );
			Invoke( "_deactive", 0.28f );
		}

		private void _deactive()
		{
			Window.SetActive( false );
		}
	}
}
