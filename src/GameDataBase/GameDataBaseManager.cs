/*
 * Holds the game's saved settings and progress, each value kept in PlayerPrefs under its own key.
 * Every getter reads PlayerPrefs and every setter writes to it, so these classes keep no copy and
 * a new instance sees earlier values. Booleans are stored as 1 or 0. CropData and CropCondition
 * save nothing.
 */
using UnityEngine;

namespace GameDataBase {
	public class GameDataBaseManager : MonoBehaviour
	{
		public ChapterData ChapterData = new ChapterData();
		public OptionData OptionData = new OptionData();
		public CropData CropData = new CropData();
		public CropCondition CropCondition = new CropCondition();
		public ClearData ClearData = new ClearData();
	}

	// Kept in PlayerPrefs, written on each set.
	public class ChapterData
	{
		const string TAG_NOW = "TAG_CHAPTER_NOW";
		const string TAG_UNLOCK = "TAG_CHAPTER_UNLOCK";

		public int NowChapter {
			get { return PlayerPrefs.GetInt( TAG_NOW, 0 ); }
			set { PlayerPrefs.SetInt( TAG_NOW, value ); }
		}
		public int UnlockChapter {
			get { return PlayerPrefs.GetInt( TAG_UNLOCK, 0 ); }
			set { PlayerPrefs.SetInt( TAG_UNLOCK, value ); }
		}
	}

	public class OptionData
	{
		const string TAG_SOUND = "TAG_OPTION_SOUND";

		public bool EnableSound {
			// Sound defaults to on when no key exists; any stored value other than 1 reads as off.
			get { return PlayerPrefs.GetInt( TAG_SOUND, 1 ) == 1; }
			set { PlayerPrefs.SetInt( TAG_SOUND, value ? 1 : 0 ); }
		}
	}

	public class ClearData
	{
		const string TAG_COUNT = "TAG_CLEAR_COUNT";
		const string TAG_PERFECT = "TAG_CLEAR_PERFECT";

		public int ClearCount {
			get { return PlayerPrefs.GetInt( TAG_COUNT, 0 ); }
			set { PlayerPrefs.SetInt( TAG_COUNT, value ); }
		}
		public bool Perfect {
			get { return PlayerPrefs.GetInt( TAG_PERFECT, 0 ) == 1; }
			set { PlayerPrefs.SetInt( TAG_PERFECT, value ? 1 : 0 ); }
		}
	}

	public class CropData
	{
		public Sprite Image2D( ENUM.ID id )
		{
			// Loads the sprite at the Resources path Crop/ followed by the ID's enum name.
			return Resources.Load<Sprite>( "Crop/" + id );
		}
	}

	public class CropCondition
	{
		public class Parameter {
			// One per crop number, 0-99.
			public ENUM.Condition[] Condition = new ENUM.Condition[ 100 ];
		}
		public Parameter Param = new Parameter();
	}
}
