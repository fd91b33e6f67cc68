/*
 * Persists the box in PlayerPrefs, with one int key per slot (TAG_CONTENT plus the index) and one
 * key for the unlock flag. On the first run, Load seeds empty data. Otherwise it reads every slot
 * back through ModelManager, which redraws any sprite whose slot changed.
 */
namespace GameSystem.Box.Model {
	using UnityEngine;

	public class SaveLoad : MonoBehaviour
	{
		// 初期化したかどうかのキー
		const string TAG_HASKEY = "TAG_BOX_HASKEY";
		// ロックを解除したか
		const string TAG_UNLOCK = "TAG_BOX_UNLOCK";
		// ボックスの中身
		const string TAG_CONTENT = "TAG_BOX_CONTENT_";

		ModelManager _model = null;



		void Awake()
		{
			_model = gameObject.GetComponent<ModelManager>();
		}



		// 初回データ削除用
		public void Delete()
		{
			PlayerPrefs.DeleteKey( TAG_HASKEY );
		}

		// ロード
		public void Load()
		{
			// 初期化してなかったら空のデータで初期化する
			bool isNone = !PlayerPrefs.HasKey( TAG_HASKEY );
			// On the first run this clears every slot, locks the box, sets the marker key, and
			// then writes everything, so later loads take the other path.
			if( isNone ) {
				ENUM.ID empty = ENUM.ID.EMPTY;
				for( int i = 0; i < _model.GetBoxLength(); i++ ) {
					_model.SetBoxContent( i, empty );
				}
				_model.Unlocked = false;
				PlayerPrefs.SetInt( TAG_HASKEY, 1 );
				Save();
				return;
			}

			// データあればロードする
			for( int i = 0; i < _model.GetBoxLength() ; i++ ) {
				string key = TAG_CONTENT + i;
				// A missing slot key reads as 0 and is cast straight to an id.
				int ibuff = PlayerPrefs.GetInt( key );
				ENUM.ID ID = (ENUM.ID) ibuff;
				_model.SetBoxContent( i, ID );
			}

			// Only a stored 1 counts as unlocked; a missing key reads as 0, which means locked.
			int ibuff2 = PlayerPrefs.GetInt( TAG_UNLOCK );
			bool unlock = ( ibuff2 == 1 ) ? true : false;
			_model.Unlocked = unlock;
		}

		// indexの指定した情報をセーブ
		public void Save( int index )
		{
			ENUM.ID data = _model.GetBoxContent( index );
			int _data = (int) data;
			string key = TAG_CONTENT + index;
			PlayerPrefs.SetInt( key, _data );
		}

		// セーブ
		public void Save()
		{
			for( int i = 0; i < _model.GetBoxLength(); i++ ) {
				ENUM.ID data = _model.GetBoxContent( i );
				int _data = (int) data;
				string key = TAG_CONTENT + i;
				PlayerPrefs.SetInt( key, _data );
			}

			bool unlock = _model.Unlocked;
			int _unlock = unlock ? 1 : 0;
			PlayerPrefs.SetInt( TAG_UNLOCK, _unlock );
		}
	}
}
