/*
 * Opens the chapter panel for a given chapter, or by default for the saved NowChapter. The Call
 * methods set the view's chapter texts, stop its wheel or close the window.
 */
namespace GameSystem.ChapterPanel {
	using UnityEngine;

	public class Controller : MonoBehaviour
	{
		public GameSystemManager GameSystem = null;
		public Model.ModelManager Model = null;
		public View.ViewManager View = null;


		public void OpenWindow()
		{
			OpenWindow( GameSystem.GameDataBase.ChapterData.NowChapter );
		}
		/// <summary>
		/// Starts with empty texts; Model.Loop reveals them and closes the window.
		/// </summary>
		public void OpenWindow( int chapter )
		{
			// The model is initialized before the texts are cleared and the window opens; Loop
			// runs last.
			Model.Initialize( chapter );
			CallUpdateViewChapterNumber( string.Empty );
			CallUpdateViewChapterName( string.Empty );
			View.OpenWindow();
			Model.Loop();
		}

		public void CallUpdateViewChapterNumber( string text ) { View.ChapterNumber.text = text; }
		public void CallUpdateViewChapterName( string text ) { View.ChapterName.text = text; }
		public void CallStopWheel() { View.WheelStop(); }
		public void CallCloseWindow() { View.CloseWindow(); }
	}
}
