/*
 * Tracks the canister's level and stored items in a plain Model and saves both to PlayerPrefs: the
 * level as an int, the items as their ID numbers joined by commas. Capacity grows with the level,
 * and LevelMax depends on whether in-game ads are enabled.
 */
namespace GameSystem.Canister {
	using System.Linq;
	using UnityEngine;

	public class Controller : MonoBehaviour
	{
		public GameSystemManager GameSystem = null;
		public Model.ModelManager Model = new Model.ModelManager();
		public View.ViewManager View = null;

		const string TAG_LEVEL = "TAG_CANISTER_LEVEL";
		const string TAG_CONTENT = "TAG_CANISTER_CONTENT";
		// 広告なしのときのレベル上限
		const int LEVEL_LIMIT = 9;


		/// <summary>
		/// True while the stored count is below Capacity; at Level 2 that allows 5 items.
		/// </summary>
		public bool CanStorage( ENUM.ID id ) { return Model.Storage.Count < Model.Capacity; }

		public void IntoStorage( ENUM.ID id, int num )
		{
			for( int i = 0; i < num; i++ ) {
				Model.Storage.Add( id );
			}
			// Saves once, after all num items are added.
			Save();
		}

		/// <summary>
		/// 100 times one more than the level: Level 0 costs 100, Level 4 costs 500.
		/// </summary>
		public long RepairCost() { return 100L * ( Model.Level + 1 ); }

		public void CanisterRepair()
		{
			if( Model.Level < Model.LevelMax ) {
				Model.Level++;
			}
			Save();
		}

		/// <summary>
		/// The reward limit applies only when in-game ads are enabled, as the box pages do.
		/// </summary>
		public void CanitserLimitUpdate()
		{
			Model.LevelMax = STATIC.ENABLE_INGAME_AD ? GameSystem.Reward.LimitCanister : LEVEL_LIMIT;
		}

		public void MotionHammer() { View.Motion.MotionHammer(); }


		// セーブ/ロード
		public void Load()
		{
			Model.Level = PlayerPrefs.GetInt( TAG_LEVEL, 0 );
			string content = PlayerPrefs.GetString( TAG_CONTENT, "" );
			// "3,3,7" gives three IDs; an empty saved string gives an empty list.
			Model.Storage = content.Split( ',', System.StringSplitOptions.RemoveEmptyEntries )
				.Select( s => (ENUM.ID)int.Parse( s ) ).ToList();
			// Runs after Level is loaded, so LevelMax matches the current ad setting.
			CanitserLimitUpdate();
		}
		public void Save()
		{
			PlayerPrefs.SetInt( TAG_LEVEL, Model.Level );
			PlayerPrefs.SetString( TAG_CONTENT, string.Join( ",", Model.Storage.Select( id => (int)id ) ) );
		}
	}
}

namespace GameSystem.Canister.Model {
	using System.Collections.Generic;

	public class ModelManager
	{
		// 修理した回数
		public int Level = 0;
		// Until the limit is updated, as in XENOM, which loads nothing: the highest level.
		public int LevelMax = 9;
		public List<ENUM.ID> Storage = new List<ENUM.ID>();

		public int Capacity { get { return 3 + Level; } }

		public void XenomWriting()
		{
			// Not saved here; only the in-memory model changes.
			Level = LevelMax;
			Storage.Clear();
		}
	}
}

namespace GameSystem.Canister.View {
	using UnityEngine;

	public class ViewManager : MonoBehaviour
	{
		public Motion Motion = null;
	}

	public class Motion : MonoBehaviour
	{
		public Animator Hammer = null;
		public Animator PurpleBurst = null;

		public void MotionHammer() { Hammer.Play( "Hammer", 0, 0.0f ); }
		public void MotionPurpleBurst() { PurpleBurst.Play( "PurpleBurst", 0, 0.0f ); }
	}
}
