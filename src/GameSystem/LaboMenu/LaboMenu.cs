/*
 * Opens and closes the lab menu as a timed sequence of panel steps scheduled with Invoke, and
 * routes taps on the evolution and box panels to the scene. Each open or close starts with
 * CancelInvoke, so a new call drops every step this component still has pending. Evolution taps
 * check the game mode and chapter data to choose between evolution, the ending and a need-key
 * alert. Box taps use the box unlock flag to choose between the box and its repair.
 */
using UnityEngine;

namespace GameSystem.LaboMenu {
	public class Controller : MonoBehaviour
	{
		public GameSystemManager GameSystem = null;
		public EarthState.Controller EarthState = null;
		public ChapterPanel.Controller ChapterPanel = null;
		public View.ViewManager View = null;


		public void OpenChapterPanel()
		{
			ChapterPanel.OpenWindow();
		}
		public void OpenChapterPanel( int chapter )
		{
			ChapterPanel.OpenWindow( chapter );
		}

		public bool EnableTouch
		{
			set { View.EnableTouch = value; }
		}

		/// <summary>
		/// Does nothing in XENOM mode. A close still pending is dropped. Panels open staggered: evol
		/// at 0s, box at 0.08s, and the earth state plus machine sound at 1.04s.
		/// </summary>
		public void OpenWindow()
		{
			if( STATIC.PLAY_GAMEMODE == ENUM.Mode.XENOM ) { return; }
			CancelInvoke();
			Invoke( "_openPanelEvol", 0.0f );
			Invoke( "_openPanelBox", 0.08f );
			Invoke( "_openPanelState", 1.04f );
			Invoke( "_soundMachine", 1.04f );
		}

		/// <summary>
		/// Same sequence as OpenWindow, but the machine sound is scheduled only when sound is true.
		/// </summary>
		public void OpenWindow( bool sound )
		{
			if( STATIC.PLAY_GAMEMODE == ENUM.Mode.XENOM ) { return; }
			CancelInvoke();
			Invoke( "_openPanelEvol", 0.0f );
			Invoke( "_openPanelBox", 0.08f );
			Invoke( "_openPanelState", 1.04f );
			if( sound ) {
				Invoke( "_soundMachine", 1.04f );
			}
		}


		private void _riftDownGarden()
		{
			GameSystem.Garden.View.FieldToLabo();
		}
		private void _riftUpGarden()
		{
			GameSystem.Garden.View.FieldLaboToGarden();
		}
		private void _closeLaboField()
		{
			GameSystem.LaboField.Close();
		}
		private void _openLaboField()
		{
			GameSystem.LaboField.Open();
		}


		/// <summary>
		/// Invoke calls methods of this component by name, so each panel step is wrapped in its own
		/// method.
		/// </summary>
		private void _openPanelEvol()
		{
			View.OpenEvolPanel();
		}
		private void _openPanelBox()
		{
			View.OpenBoxPanel();
		}
		private void _openPanelState()
		{
			EarthState.OpenWindow();
		}

		private void _soundMachine()
		{
			GameSystem.SoundSystem.PlaySE( SoundSystem.SoundEffect.FileTag.SEName.MACHINE_OPEN );
		}





		/// <summary>
		/// Closes in reverse order of opening: state, then box, then evol; an open still pending is
		/// dropped.
		/// </summary>
		public void CloseWindow()
		{
			CancelInvoke();
			Invoke( "_closePanelState", 0.0f );
			Invoke( "_closePanelBox", 0.08f );
			Invoke( "_closePanelEvol", 0.16f );
		}


		private void _closePanelEvol()
		{
			View.CloseEvolPanel();
		}
		private void _closePanelBox()
		{
			View.CloseBoxPanel();
		}
		private void _closePanelState()
		{
			EarthState.CloseWindow();
		}

		// 進化パネルをタッチしたときに呼ばれる
		public void CallTouchEvol()
		{
			// Touching the evol panel only acts in the main game (MAIN mode).
			bool isLabo = ( STATIC.PLAY_GAMEMODE == ENUM.Mode.MAIN ) ? true : false;
			if( !isLabo ) { return; }

			// Evolution needs the unlocked chapter to be above the current one. For example, now 3
			// with unlocked 4 evolves, while an unlocked chapter of 9 or more plays the normal
			// ending instead.
			int nowChapter = GameSystem.GameDataBase.ChapterData.NowChapter;
			int unlockChapter = GameSystem.GameDataBase.ChapterData.UnlockChapter;

			// 進化可能か
			bool isCanEvol = ( unlockChapter > nowChapter ) ? true : false;
			if( isCanEvol ) {
				// エンディングか
				bool isEnding = ( unlockChapter >= 9 ) ? true : false;
				if( isEnding ) {
					GameSystem.GameScene._LABO.CallNormalEnding();
				} else {
					GameSystem.GameScene._LABO.CallEvolution();
				}
			} else {
				// 現在の星では進化できない
				GameSystem.Alert.OpenAlert( ENUM.Alert.NEED_KEY );
			}
		}


		// ボックスパネルをタッチしたときに呼ばれる
		public void CallTouchBox() {
			// A locked box leads to the repair flow instead of the box.
			bool isUnlocked = GameSystem.Box.Unlocked;
			if( isUnlocked ) {
				GameSystem.GameScene._LABO.CallBox();
			} else {
				GameSystem.GameScene._LABO.CallBoxRepair();
			}
		}
	}




	public class DebugMode : MonoBehaviour
	{
		public bool Open = false;
		public bool Close = false;
		public bool ChapterPanel = false;

		/// <summary>
		/// Each inspector flag fires its action once and then resets itself; ChapterPanel uses the
		/// no-argument overload.
		/// </summary>
		void Update() {
			if( ChapterPanel ) {
				ChapterPanel = false;
				gameObject.GetComponent<Controller>().OpenChapterPanel();
			}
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
