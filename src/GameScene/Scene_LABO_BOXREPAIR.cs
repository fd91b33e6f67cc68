/*
 * Runs the box repair window in the lab. CallRepair compares current elixir with ExpandBox.Cost
 * and shows the empty-elixir alert if it is short. Otherwise it holds ANIMATION_WAIT for 3 s while
 * a hammer, clangs, a chime and a jump play. At 2.8 s it applies the unlock, and at 3 s it returns
 * to LABO and closes the window.
 */
using UnityEngine;
using ENUM;
using SoundSystem;

namespace GameScene{
public class Scene_LABO_BOXREPAIR : MonoBehaviour{

	private SceneInterface _f;

	private void Awake()
	{ _f = gameObject.GetComponent<SceneInterface>(); }

	public void CallClose()
	{
		if(!_f.Is)return;
		_close();
		_back();
	}

	public void CallRepair()
	{ 
		if(!_f.Is)return;
		//exceed_check
		var _elixir = _system.Elixir.Elixir;
		var _cost = _system.ExpandBox.Cost;
		// Equal amounts pass: with elixir 500 and cost 500 the repair proceeds and leaves 0.
		var _exceed = (_elixir >= _cost)? true : false;
		if(!_exceed){_system.Alert.OpenAlert(Alert.EMPTY_ELIXIR);return;}
		//create_information
		_f.Scene = Scene.ANIMATION_WAIT;
		Invoke("_hammer",0);
		Invoke("_kan",0.5f);
		Invoke("_kan",1);
		Invoke("_terorin",1.5f);
		Invoke("_jump",2.2f);
		Invoke("_apply",2.8f);
		Invoke("_returnScene",3);
	}

	private void _returnScene()
	{ 
		_f.Scene = Scene.LABO;
		_system.ExpandBox.CloseWindow();
	}

	/// <summary>
	/// Marks the box unlocked, subtracts ExpandBox.Cost, saves the box, refreshes the repair tape
	/// on the lab menu, then flushes PlayerPrefs to disk.
	/// </summary>
	private void _apply()
	{
		//unlock
		_system.Box.Unlocked = true;
		//cost_down
		_system.Elixir.Elixir -= _system.ExpandBox.Cost;
		//save
		_system.Box.Save();
		//sync_tape
		_system.LaboMenu.View.SyncRepairTape();
		//save
		PlayerPrefs.Save();
	}

	private void _jump()
	{ _system.GUIChara.Jump(); }//CG[jump]

	private void _terorin()
	{_system.SoundSystem.PlaySE(SoundEffect.FileTag.SEName.TERORIN);}//SE[terorin]

	private void _kan()
	{ _system.SoundSystem.PlaySE(SoundEffect.FileTag.SEName.KANKAN); }//SE[kankan]

	private void _hammer()
	{ _system.ExpandBox.MotionHammer(); }//Hammer[action]


	//libraries[Private]

	private GameSystem.GameSystemManager _system
	{ get{ return  _f.SceneManager.GameSystem; } }

	private void _back()
	{ _f.Scene = Scene.LABO; }//Scene_return

	private void _close()
	{ _f.SceneManager.GameSystem.ExpandBox.CloseWindow(); }//Window[close]

}
}
