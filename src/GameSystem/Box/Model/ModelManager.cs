/*
 * Fronts the box model for the Controller. It collects the pager, slot array and save components
 * from its own GameObject and forwards page and unlock queries to them. All slot reads and writes
 * go through it; a write that changes a slot saves only that index and redraws that slot's sprite
 * through the Controller.
 */
namespace GameSystem.Box.Model {
	using UnityEngine;

	public class ModelManager : MonoBehaviour {

		public Controller Controller = null;
		BoxPager _pager = null;
		BoxContent _content = null;
		SaveLoad _saveload = null;


		void Awake()
		{
			GameObject gameObject = this.gameObject;
			_pager = gameObject.GetComponent<BoxPager>();
			_content = gameObject.GetComponent<BoxContent>();
			_saveload = gameObject.GetComponent<SaveLoad>();
		}


		// セーブ/ロード
		public void Save() { _saveload.Save(); }
		public void Load() { _saveload.Load(); }


		public bool Unlocked {
			get { return _pager.Unlocked; }
			set { _pager.Unlocked = value; }
		}

		public bool IsNextPage() { return _pager.IsNext(); }
		public bool IsPrevPage() { return _pager.IsPrev(); }

		public int PageMax {
			get { return _pager.PageMax; }
		}
		public int Page {
			set { _pager.Page = value; }
			get { return _pager.Page; }
		}

		public int GetBoxLength() { return _content.Content.Length; }

		public ENUM.ID GetBoxContent( int index ) {
			// An out-of-range index logs an error and reads as EMPTY instead of throwing.
			try {
				return _content.Content[ index ];
			} catch {
				Debug.LogError( "index error : " + index );
				return ENUM.ID.EMPTY;
			}
		}


		// 今いるボックスページ上で、空きのあるボックスのindexを返す [0-99]
		public int GetEmprtyIndex()
		{
			int start = 0;
			int end = 0;
			// Each page maps to a fixed inclusive slot range; for example, page 2 covers slots 5
			// to 16. A page outside 1 to 9 leaves start and end at 0, so only slot 0 is checked.
			// The method returns the first EMPTY slot in the range, or -1 when every slot in it is
			// filled.
			if( Page == 1 ) { start = 0; end = 4; }
			if( Page == 2 ) { start = 5; end = 16; }
			if( Page == 3 ) { start = 17; end = 30; }
			if( Page == 4 ) { start = 31; end = 46; }
			if( Page == 5 ) { start = 47; end = 54; }
			if( Page == 6 ) { start = 55; end = 67; }
			if( Page == 7 ) { start = 68; end = 78; }
			if( Page == 8 ) { start = 79; end = 92; }
			if( Page == 9 ) { start = 93; end = 99; }

			for( int i = start; i <= end; i++ ) {
				if( _content.Content[ i ] == ENUM.ID.EMPTY ) {
					return i;
				}
			}
			return -1;
		}


		// 指定したボックスにガラクタ番号を記録する
		public void SetBoxContent( int index, ENUM.ID id ) {
			try {
				// Writing the id a slot already holds does nothing, so there is no save and no
				// redraw.
				if( _content.Content[ index ] != id ) {
					_content.Content[ index ] = id;
					_saveload.Save( index );
					Controller.CallUpdateSprite( index );
				}
			} catch {
				Debug.LogError( "index error : " + index );
			}
		}
	}
}
