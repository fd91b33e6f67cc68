/*
 * Controls the laboratory scene. Each public call returns unless the shared SceneInterface reports
 * this scene active. Menu calls switch straight to a sub-scene and open its window. CallMoveGarden
 * and CallEvolution hold ANIMATION_WAIT and run timed steps by name through Invoke. The two ending
 * calls hand off to companion components fetched in Awake, which reach the SceneInterface through
 * the read-only property.
 */
using UnityEngine;
using ENUM;
using SoundSystem;

namespace GameScene{
public class Scene_LABO : MonoBehaviour{

	private SceneInterface _f;
	/// <summary>
	/// Both ending helpers are fetched with GetComponent, so they must sit on the same GameObject
	/// as this component.
	/// </summary>
	private Scene_LABO_attachNormalEndingProccess _proccessNormalEnding;
	private Scene_LABO_attachXenomEndingProccess _proccessXenomEnding;

	public SceneInterface SceneInterface {get{return _f;}}

	private void Awake()
	{ 
		var _me = gameObject;
		_f = _me.GetComponent<SceneInterface>();
		_proccessNormalEnding = _me.GetComponent
			<Scene_LABO_attachNormalEndingProccess>();
		_proccessXenomEnding = _me.GetComponent
			<Scene_LABO_attachXenomEndingProccess>();
	}

	public void CallMoveGarden()
	{ 
		if(!_f.Is)return;
		_f.Scene = Scene.ANIMATION_WAIT;
		// In time order the steps run as follows: the character moves right at 0 s, the menu
		// closes and the field moves at 1 s, and the field closes and the back screen changes at
		// 1.12 s. Then the garden opens and the reward icon closes at 1.28 s, the character
		// centres at 1.44 s and the scene becomes GARDEN at 1.8 s.
		Invoke("_mov_CharaRight",0);
			Invoke("_mov_CharaField",1);
		Invoke("_mov_CharaCenter",1.44f);
		Invoke("_mov_closeMenu",1);
		Invoke("_mov_closeField",1.12f);
		Invoke("_mov_openGarden",1.28f);
			Invoke("_mov_closeReward",1.28f);
		Invoke("_mov_sceneChange",1.8f);
		Invoke("_mov_screenChange",1.12f);
	}

	private void _mov_closeReward()
	{ _system.IconReward.Close(); }//Close IconReward[Labo]
	private void _mov_screenChange()
	{ _system.BackScreen.ScreenChange(Room.GARDEN); }//Chnage BakcScreen
	private void _mov_CharaRight()
	{ _system.GUIChara.ToRight(); }//move_chara_right
	private void _mov_CharaField()
	{ _system.GUIField.SyncFieldAnimation(); }//move_field_right
	private void _mov_CharaCenter()
	{ _system.GUIChara.RightToCenter(); }//move_chara_center
	/// <summary>
	/// The memo is closed together with the lab menu.
	/// </summary>
	private void _mov_closeMenu()
	{ 
		_system.LaboMenu.CloseWindow();//close_menu
		_system.XenomFinalMemo.Close();//close_memo
	}
	private void _mov_closeField()
	{ _system.LaboField.Close(); }//close_field
	private void _mov_openGarden()
	{ _system.Garden.View.FieldLaboToGarden(); }//open_garden
	private void _mov_sceneChange()
	{ _f.Scene = ENUM.Scene.GARDEN; }//change_scene

	public void CallNormalEnding()
	{ 
		if(!_f.Is)return;
		Debug.Log("<!>DoEnding");
		_proccessNormalEnding.CallNormalEnding();
	}

	public void CallXenomEnding()
	{ 
		if(!_f.Is)return;
		Debug.Log("<!>DoEnding");
		_proccessXenomEnding.CallXenomEnding();
	}

	public void CallEvolution()
	{ 
		if(!_f.Is)return;
		Debug.Log("<!>DoEvolution");
		_f.Scene = ENUM.Scene.ANIMATION_WAIT;
		// In time order the evolution steps run as follows: the field evolves at 0 s, chapter data
		// is applied and saved at 4 s and the character jumps at 4.12 s. The chapter panel opens
		// at 4.8 s and the wheel speeds to 80 at 5.2 s. The menu reopens at 9.8 s, the wheel
		// returns to 1 and the music changes at 10 s, and LABO returns at 10.2 s.
		Invoke("_labo_fieldEvol",0);
		Invoke("_labo_applyEvolData",4);
		Invoke("_labo_openChapterPanel",4.8f);
		Invoke("_labo_wheelHighSpeed",5.2f);
		Invoke("_labo_wheelNormalSpeed",10);
		Invoke("_labo_jump",4.12f);
		Invoke("_labo_openReWindow",9.8f); 
		Invoke("_labo_returnScene",10.2f);
		Invoke("_labo_musicChange",10);
	}

	private void _labo_jump()
	{ _system.GUIChara.Jump(); }
	private void _labo_wheelHighSpeed()
	{ _system.LaboField.View.WheelSpeed(80f); }
	private void _labo_wheelNormalSpeed()
	{ _system.LaboField.View.WheelSpeed(1f); }
	private void _labo_returnScene()
	{ _f.SceneManager.Now = Scene.LABO; }
	private void _labo_fieldEvol()
	{ _system.LaboField.Evol(); }
	private void _labo_applyEvolData()
	{ 
		// Advances the current chapter to the unlocked one, saves elixir, garden and canister,
		// then PlayerPrefs.Save writes pending preferences to disk.
		_system.GameDataBase.ChapterData.NowChapter 
			= _system.GameDataBase.ChapterData.UnlockChapter;
		_system.Elixir.Save();
		_system.Garden.Save();
		_system.Canister.Save();
		PlayerPrefs.Save();
	}
	private void _labo_openChapterPanel()
	{ _system.LaboMenu.OpenChapterPanel(); }
	private void _labo_openReWindow()
	{ _system.LaboMenu.OpenWindow(); }
	/// <summary>
	/// Picks music from NowChapter, which _labo_applyEvolData already updated at 4 s.
	/// </summary>
	private void _labo_musicChange()
	{
		int _now = _system.GameDataBase.ChapterData.NowChapter;
		_system.Option.MusicChange(_now);
	}
		
	public void CallBox()
	{ 
		if(!_f.Is)return;
		// The lab menu closes here; Scene_LABO_BOX reopens it when the box window closes.
		_f.Scene = Scene.LABO_BOX;
		_system.Box.OpenWindow();
		_system.LaboMenu.CloseWindow();
	}

	public void CallBoxRepair()
	{ 
		if(!_f.Is)return;
		// The repair window is opened with Box.UnlockedCost; Scene_LABO_BOXREPAIR later reads
		// ExpandBox.Cost for its check and charge.
		_system.ExpandBox.OpenWindow(_system.Box.UnlockedCost);
		_f.Scene = Scene.LABO_BOXREPAIR;
	}

	public void CallReward()
	{ 
		if(!_f.Is)return;
		_f.Scene = Scene.LABO_REWARD;
		_system.Reward.Open();
	}

	public void CallOption()
	{
		if(!_f.Is)return;
		_f.Scene = Scene.LABO_OPTION;
		_system.Option.OpenWindow();
	}

	//libraries[Private]

	private GameSystem.GameSystemManager _system
	{ get{ return  _f.SceneManager.GameSystem; } }

	private SoundSystem.SoundSystemManager _se
	{ get{ return _system.SoundSystem; } }

}
}
