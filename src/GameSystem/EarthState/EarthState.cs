/*
 * Opens and closes the earth state window. OpenWindow must initialise the model from the current
 * chapter before the view syncs the key crop, percentage and text, because each of those reads
 * model fields. DebugMode turns inspector flags into a single open or close.
 */
using UnityEngine;

namespace GameSystem.EarthState {
	public class Controller : MonoBehaviour
	{
		public GameSystemManager GameSystem = null;
		public Model.ModelManager Model = null;
		public View.ViewManager View = null;


		public void OpenWindow()
		{
			int chapter = GameSystem.GameDataBase.ChapterData.NowChapter;
			Model.Initialize( chapter );

			View.SyncKeyCrop();
			View.SyncPercent();
			View.SyncTextState();
			View.OpenWindow();
		}

		public void CloseWindow()
		{
			View.CloseWindow();
		}
	}

	public class DebugMode : MonoBehaviour
	{
		public bool Open = false;
		public bool Close = false;

		void Update()
		{
			if( Open ) {
				Open = false;
				gameObject.GetComponent<Controller>().OpenWindow();
			}

			if( Close ) {
				Close = false;
				gameObject.GetComponent<Controller>().CloseWindow();
			}
		}
	}
}
