/*
 * Keeps the elixir amount and level in a plain Model and saves both to PlayerPrefs, with the long
 * amount saved as a string. Capacity is 1000 per level step: Level 0 holds 1000, Level 2 holds
 * 3000.
 */
namespace GameSystem.Elixir {
	using UnityEngine;

	public class Controller : MonoBehaviour
	{
		public Model.ModelManager Model = new Model.ModelManager();
		public Animator HammerAnimator = null;

		const string TAG_ELIXIR = "TAG_ELIXIR";
		const string TAG_LEVEL = "TAG_ELIXIR_LEVEL";


		/// <summary>
		/// Kept within 0 and the tank's capacity.
		/// </summary>
		public long Elixir {
			get { return Model.Parameter.Elixir; }
			// At Level 1, with capacity 2000, setting 2500 stores 2000 and setting -5 stores 0.
			set { Model.Parameter.Elixir = System.Math.Clamp( value, 0L, Model.Parameter.Capacity ); }
		}

		public bool OverElixir( long cost ) { return Elixir >= cost; }

		// 満タンのタンクを使い切ってレベルを上げる
		public void DoLevelUp()
		{
			// Subtracts the capacity of the old level: Level 0 with 1000 elixir ends at Level 1
			// with 0 elixir.
			Model.Parameter.Elixir -= Model.Parameter.Capacity;
			Model.Parameter.Level++;
			Save();
		}

		public void HammerAnimation()
		{
			HammerAnimator.Play( "Hammer", 0, 0.0f );
		}


		// セーブ/ロード
		public void Load()
		{
			// The level loads first, so the Elixir clamp uses the loaded capacity.
			Model.Parameter.Level = PlayerPrefs.GetInt( TAG_LEVEL, 0 );
			Elixir = long.Parse( PlayerPrefs.GetString( TAG_ELIXIR, "0" ) );
		}
		public void Save()
		{
			PlayerPrefs.SetInt( TAG_LEVEL, Model.Parameter.Level );
			PlayerPrefs.SetString( TAG_ELIXIR, Model.Parameter.Elixir.ToString() );
		}
	}
}

namespace GameSystem.Elixir.Model {
	public class ModelManager
	{
		public class Param {
			public long Elixir = 0;
			public int Level = 0;
			public long Capacity { get { return 1000L * ( Level + 1 ); } }
		}
		public Param Parameter = new Param();

		const int LEVEL_MAX = 7;

		// 満タンで、まだ上限レベルでない
		public bool CanLevelUp()
		{
			return Parameter.Level < LEVEL_MAX && Parameter.Elixir >= Parameter.Capacity;
		}
	}
}
