/*
 * Keeps the gold hammer count and the box and canister limit levels, stores them under fixed
 * PlayerPrefs keys, and shows them in the reward window, which Open fills through SyncView before
 * opening. ModelManager holds the hammer cost of each limit raise.
 */
namespace GameSystem.Reward {
	using UnityEngine;

	public class Controller : MonoBehaviour
	{
		public Model.ModelManager Model = new Model.ModelManager();
		public View.ViewManager View = null;

		/// <summary>
		/// Load and Save share these keys, so renaming one leaves earlier saved values unread.
		/// </summary>
		const string TAG_HAMMER = "TAG_REWARD_GOLDHAMMER";
		const string TAG_BOX = "TAG_REWARD_LIMITBOX";
		const string TAG_CANISTER = "TAG_REWARD_LIMITCANISTER";

		public int GoldHammer = 0;
		/// <summary>
		/// Limits start at 1, the same default Load uses for a missing key, so a new game and an
		/// empty save agree.
		/// </summary>
		public int LimitBox = 1;
		public int LimitCanister = 1;


		public void Open()
		{
			SyncView();
			View.Window.Open();
		}
		public void Close() { View.Window.Close(); }

		public void SyncView()
		{
			View.NumberGoldHammer.SetNumber( GoldHammer );
			View.NumberLimitBox.SetNumber( LimitBox );
			View.NumberLimitCanister.SetNumber( LimitCanister );
		}


		// セーブ/ロード
		public void Load()
		{
			// Load does not refresh the numbers; SyncView or Open does.
			GoldHammer = PlayerPrefs.GetInt( TAG_HAMMER, 0 );
			LimitBox = PlayerPrefs.GetInt( TAG_BOX, 1 );
			LimitCanister = PlayerPrefs.GetInt( TAG_CANISTER, 1 );
		}
		public void Save()
		{
			PlayerPrefs.SetInt( TAG_HAMMER, GoldHammer );
			PlayerPrefs.SetInt( TAG_BOX, LimitBox );
			PlayerPrefs.SetInt( TAG_CANISTER, LimitCanister );
		}
	}
}

namespace GameSystem.Reward.Model {
	public class ModelManager
	{
		// 上限解放に使うゴールドハンマーの数
		public class LimitCost {
			/// <summary>
			/// With costs 3, 1 and 2, ten hammers buying one raise of each leave 4.
			/// </summary>
			public readonly int Box = 3;
			public readonly int Elixir = 1;
			public readonly int Caniter = 2;
		}
		public LimitCost cLimitCost = new LimitCost();
	}
}

namespace GameSystem.Reward.View {
	using UnityEngine;

	public class ViewManager : MonoBehaviour
	{
		public GameAsset.WindowPanel Window = null;
		public Animator HammerAnimator = null;
		public GameAsset.NumberImageViewForUGUI NumberGoldHammer = null;
		public GameAsset.NumberImageViewForUGUI NumberLimitBox = null;
		public GameAsset.NumberImageViewForUGUI NumberLimitCanister = null;

		public void MotionHammerBox() { HammerAnimator.Play( "HammerBox", 0, 0.0f ); }
		public void MotionHammerElixir() { HammerAnimator.Play( "HammerElixir", 0, 0.0f ); }
		public void MotionHammerCanister() { HammerAnimator.Play( "HammerCanister", 0, 0.0f ); }
	}
}
