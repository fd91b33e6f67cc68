/*
 * Answers evolution questions from chapter data and applies an evolution. CanEvol is true when the
 * unlocked chapter is past the current one, and CanEnding only when the unlocked chapter is
 * exactly 9. DoEvol jumps the current chapter straight to the unlocked one, so now 2 with unlocked
 * 5 becomes 5.
 */
namespace GameSystem.LaboMenu.Model {
	using UnityEngine;

	using GameDataBase;

	public class ModelManager : MonoBehaviour
	{
		public Controller Controller = null;

		public void DoEvol()
		{
			int nowchapter = _data.ChapterData.NowChapter;
			int unlockchapter = _data.ChapterData.UnlockChapter;
			_data.ChapterData.NowChapter = unlockchapter;

		}

		private GameDataBaseManager _data { get { return Controller.GameSystem.GameDataBase; } }

		public bool CanEnding()
		{
			int unlockchapter = _data.ChapterData.UnlockChapter;
			bool isMax = ( unlockchapter == 9 );
			if( isMax ) {
				// エンディング可能
				return true;
			}
			return false;
		}


		public bool CanEvol()
		{
			int nowchapter = _data.ChapterData.NowChapter;
			int unlockchapter = _data.ChapterData.UnlockChapter;
			bool canEvol = ( unlockchapter > nowchapter ) ? true : false;
			return canEvol;
		}
	}
}
