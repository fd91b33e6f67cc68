/*
 * Handles the lab reward window, where gold hammers are spent on one of three rewards. CallBox,
 * CallElixir and CallCanister share one timeline: a hammer motion, two clangs, a chime, the reward
 * step at 1.6 s, a view sync at 1.8 s and a save at 2 s. Each ends by returning to LABO_REWARD at
 * 3 s, and only the canister path has no character jump.
 */
using UnityEngine;
using ENUM;
using SoundSystem;

namespace GameScene{
public class Scene_LABO_REWARD : MonoBehaviour{

	private SceneInterface _f;

	private void Awake()
	{ _f = gameObject.GetComponent<SceneInterface>(); }

	public void CallClose()
	{
		if(!_f.Is)return;
		_close();
		_back();
	}

	private void _back()
	{ _f.Scene = Scene.LABO; }//Scene_return

	private void _close()
	{ _system.Reward.Close(); }//Window[close]

	public void CallBox()
	{
		if(!_f.Is)return;
		_f.Scene = Scene.ANIMATION_WAIT;
		Invoke("_hammerBox",0);
		Invoke("_kan",0.5f);
		Invoke("_kan",1);
		Invoke("_terorin",1.5f);
		Invoke("_plusBox",1.6f);
		Invoke("_syncView",1.8f);
		Invoke("_save",2);
		Invoke("_jump",2.2f);
		Invoke("_sceneReturn",3);
	}

	public void CallElixir()
	{
		if(!_f.Is)return;
		_f.Scene = Scene.ANIMATION_WAIT;
		Invoke("_hammerElixir",0);
		Invoke("_kan",0.5f);
		Invoke("_kan",1);
		Invoke("_terorin",1.5f);
		Invoke("_plusElixir",1.6f);
		Invoke("_syncView",1.8f);
		Invoke("_save",2);
		Invoke("_jump",2.2f);
		Invoke("_sceneReturn",3);
	}

	public void CallCanister()
	{
		if(!_f.Is)return;
		_f.Scene = Scene.ANIMATION_WAIT;
		Invoke("_hammerCanister",0);
		Invoke("_kan",0.5f);
		Invoke("_kan",1);
		Invoke("_terorin",1.5f);
		Invoke("_plusCanister",1.6f);
		Invoke("_syncView",1.8f);
		Invoke("_save",2);
		Invoke("_sceneReturn",3);
	}

	private void _terorin()
	{_system.SoundSystem.PlaySE(SoundEffect.FileTag.SEName.TERORIN);}//SE[terorin]

	private void _jump()
	{ _system.GUIChara.Jump(); }//CG[jump]

	/// <summary>
	/// Restores LABO_REWARD rather than LABO, so the reward window stays open for further choices.
	/// </summary>
	private void _sceneReturn()
	{ _f.Scene = Scene.LABO_REWARD; }//Scene_return

	private void _hammerBox()
	{ _system.Reward.View.MotionHammerBox(); }//Hammer[action]

	private void _hammerElixir()
	{ _system.Reward.View.MotionHammerElixir(); }//Hammer[action]

	private void _hammerCanister()
	{ _system.Reward.View.MotionHammerCanister(); }//Hammer[action]

	private void _save()
	{
		// Saves the reward data, then flushes PlayerPrefs to disk.
		_system.Reward.Save();
		PlayerPrefs.Save();
	}

	private void _plusElixir()
	{ 
		//cost_cut
		_system.Reward.GoldHammer -= _system.Reward.Model.cLimitCost.Elixir;
		//capacity_unlock
		_system.Elixir.Elixir += _system.Elixir.Model.Parameter.Capacity;
	}

	private void _plusBox()
	{ 
		//cost_cut
		_system.Reward.GoldHammer -= _system.Reward.Model.cLimitCost.Box;
		//limit_unlock
		_system.Reward.LimitBox++;
	}

	private void _plusCanister()
	{ 
		//cost_cut
		_system.Reward.GoldHammer -= _system.Reward.Model.cLimitCost.Caniter;
		//limit_unlock
		_system.Reward.LimitCanister++;
		// After LimitCanister rises, the canister is told to update its limit.
		_system.Canister.CanitserLimitUpdate();
	}

	private void _syncView()
	{ _system.Reward.SyncView(); }//data_ViewSync
	

	//libraries[Private]

	private void _kan()
	{ _system.SoundSystem.PlaySE(SoundEffect.FileTag.SEName.KANKAN); }//SE[kan]

	private GameSystem.GameSystemManager _system
	{ get{ return  _f.SceneManager.GameSystem; } }

}
}
