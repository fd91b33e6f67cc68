/*
 * Runs the garden's planters. The controller counts each planter's rest time down once per second
 * of game time, and the plain Model keeps which planters are broken, saving both to PlayerPrefs by
 * planter index. A new model has six planters with only planter 0 usable, and Repair fixes the
 * rest in index order.
 */
namespace GameSystem.Garden {
	using UnityEngine;

	public class Controller : MonoBehaviour
	{
		public Model.ModelManager Model = new Model.ModelManager();
		public View.ViewManager View = null;


		// 植木鉢のタイマーはゲーム時間で1秒ごとに進む
		void Start()
		{
			// The first tick comes 1 second after Start, and each _countDown schedules the next,
			// so ticks repeat every second; the string must match the method name.
			Invoke( "_countDown", 1 );
		}
		private void _countDown()
		{
			PassGrow( 1 );
			Invoke( "_countDown", 1 );
		}

		/// <summary>
		/// Lowers every planter's rest time, not below 0.
		/// </summary>
		public void PassGrow( int sec )
		{
			foreach( var planter in Model.PlanterElement ) {
				// A rest time of 1, passed 5 seconds, becomes 0.
				planter.CountTimer.RestTime = System.Math.Max( 0, planter.CountTimer.RestTime - sec );
			}
		}

		// セーブ/ロード
		public void Save() { Model.Save(); }
		public void Load() { Model.Load(); }
	}
}

namespace GameSystem.Garden.Model {
	using UnityEngine;

	public class ModelManager
	{
		const string TAG_HASKEY = "TAG_GARDEN_HASKEY";
		const string TAG_BROKEN = "TAG_GARDEN_BROKEN_";
		const string TAG_TIME = "TAG_GARDEN_TIME_";
		const int PLANTER_MAX = 6;

		public class Timer {
			// 収穫までの秒数
			public int RestTime = 0;
		}
		public class Planter {
			public bool Broken = true;
			public Timer CountTimer = new Timer();
		}

		/// <summary>
		/// Six planters, the same count as the flash animators in View.Effect, so a planter index
		/// is also a flash index.
		/// </summary>
		public Planter[] PlanterElement = new Planter[ PLANTER_MAX ];

		// 新しい庭は植木鉢0だけが使える
		public ModelManager()
		{
			for( int i = 0; i < PLANTER_MAX; i++ ) {
				PlanterElement[ i ] = new Planter();
			}
			PlanterElement[ 0 ].Broken = false;
		}

		// 最初の壊れた植木鉢、なければ -1
		public int RepairIndex()
		{
			for( int i = 0; i < PLANTER_MAX; i++ ) {
				if( PlanterElement[ i ].Broken ) { return i; }
			}
			return -1;
		}

		public void Repair()
		{
			// With planters 0 and 1 fixed, planter 2 is repaired; with none broken, nothing
			// changes and nothing is saved.
			int index = RepairIndex();
			if( index < 0 ) { return; }
			PlanterElement[ index ].Broken = false;
			Save();
		}

		public void WritingXenom()
		{
			foreach( var planter in PlanterElement ) {
				planter.Broken = false;
				// Only the in-memory model changes here.
				planter.CountTimer.RestTime = 0;
			}
		}

		public void Load()
		{
			// 初期化してなかったら新しい庭のまま
			if( !PlayerPrefs.HasKey( TAG_HASKEY ) ) { return; }
			for( int i = 0; i < PLANTER_MAX; i++ ) {
				PlanterElement[ i ].Broken = PlayerPrefs.GetInt( TAG_BROKEN + i ) == 1;
				PlanterElement[ i ].CountTimer.RestTime = PlayerPrefs.GetInt( TAG_TIME + i );
			}
		}
		public void Save()
		{
			for( int i = 0; i < PLANTER_MAX; i++ ) {
				PlayerPrefs.SetInt( TAG_BROKEN + i, PlanterElement[ i ].Broken ? 1 : 0 );
				PlayerPrefs.SetInt( TAG_TIME + i, PlanterElement[ i ].CountTimer.RestTime );
			}
			// Written after all the planters, marking for Load that saved values exist.
			PlayerPrefs.SetInt( TAG_HASKEY, 1 );
		}
	}
}

namespace GameSystem.Garden.View {
	using UnityEngine;

	public class ViewManager : MonoBehaviour
	{
		public Animator FieldAnimator = null;
		public Effect Effect = null;

		public void FieldLaboToGarden() { FieldAnimator.Play( "LaboToGarden", 0, 0.0f ); }
		public void FieldToLabo() { FieldAnimator.Play( "GardenToLabo", 0, 0.0f ); }
	}

	public class Effect : MonoBehaviour
	{
		// 植木鉢ごとのフラッシュ
		public Animator[] Flash = null;

		public void LaunchMellowFlash( int index ) { Flash[ index ].Play( "MellowFlash", 0, 0.0f ); }
		public void LaunchHarvestFlash( int index ) { Flash[ index ].Play( "HarvestFlash", 0, 0.0f ); }
	}
}
