/*
 * Coordinates the box window. It passes save, load and unlock state to the Model, opens and closes
 * the View, and turns a tap on a slot into moving that item into the canister. Page arrows change
 * Model.Page, whose setter clamps the value and calls back CallUpdatePage, so redraws flow from
 * Model to Controller to View. DebugMode turns inspector flags into a single open or close.
 */
namespace GameSystem.Box {
	using UnityEngine;

	public class Controller : MonoBehaviour
	{
		public GameSystemManager GameSystem = null;
		public Model.ModelManager Model = null;
		public View.ViewManager View = null;

		bool _initialized = false;


		public bool Unlocked {
			get { return Model.Unlocked; }
			set { Model.Unlocked = value; }
		}
		public long UnlockedCost {
			get { return 100L; }	// 100クリスタル
		}


		// セーブ/ロード
		public void Save() { Model.Save(); }
		public void Load() { Model.Load(); }


		public void OpenWindow()
		{
			// The first open forces page 1 and loads the saved slots; later opens keep the page
			// the player left on and the contents in memory.
			if( !_initialized ) {
				Model.Page = 1;
				Model.Load();
				_initialized = true;
			}
			CallUpdatePage();
			View.OpenWindow();
		}
		public void CloseWindow()
		{
			Model.Save();
			PlayerPrefs.Save();
			View.CloseWindow();
		}





		// ページ全体を更新
		public void CallUpdatePage()
		{
			View.SyncPage();
			View.SyncArrow();
		}

		// index単位で更新
		public void CallUpdateSprite( int index )
		{
			View.ContentPanels[ index ].SyncSprite( Model.GetBoxContent( index ) );
		}



		// ボックスの中身をタッチしたときに呼ばれ、手持ちのガラクタ数～を変化させる
		public void CallTouchContent( int index )
		{
			Debug.Log( "Send Controller Touch : " + index );
			ENUM.ID id = Model.GetBoxContent( index );

			// Negative ids count as no item, and a canister that cannot store the id leaves the
			// slot untouched. The slot is cleared before the canister receives one of the id.
			bool isContent = ( (int)id < 0 ) ? false : true;
			if( !isContent ) { Debug.Log( "Un Exist" ); return; }
			bool isCanStorage = GameSystem.Canister.CanStorage( id );
			if( !isCanStorage ) { Debug.Log( "Cant Storage" ); return; }

			GameSystem.SoundSystem.PlaySE( SoundSystem.SoundEffect.FileTag.SEName.SELECT_1 );
			Model.SetBoxContent( index, ENUM.ID.EMPTY );
			GameSystem.Canister.IntoStorage( id, 1 );
		}

		/// <summary>
		/// On page 1, Page-- asks for 0, which the pager clamps back to 1, so nothing redraws.
		/// </summary>
		public void TouchArrowLeft() { Model.Page--; /* ModelのSetterで更新される */ }
		public void TouchArrowRight() { Model.Page++; /* ModelのSetterで更新される */ }
		public void TouchClose() { GameSystem.GameScene._LABO_BOX.CallClose(); }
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
