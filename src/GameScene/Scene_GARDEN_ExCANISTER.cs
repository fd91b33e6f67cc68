/*
 * Runs the canister expansion window in the garden. CallExpand proceeds only while the shared
 * SceneInterface reports this scene active and OverElixir accepts ExpandCanister.Cost. It then
 * holds ANIMATION_WAIT and schedules a hammer at 0.3 s and two clangs. At 1.8 s the repair, its
 * sound and a purple burst play together, the window closes at 2.5 s and GARDEN returns at 2.8 s.
 */
using UnityEngine;
using ENUM;
using SoundSystem;

namespace GameScene{
public class Scene_GARDEN_ExCANISTER : MonoBehaviour{

	private SceneInterface _f;

	private void Awake()
	{ _f = gameObject.GetComponent<SceneInterface>(); }

	public void CallExpand()
	{
		if(!_f.Is)return;
		var _can = _system.Elixir.OverElixir(_system.ExpandCanister.Cost);
		// Refusal returns silently, with no alert or character reaction.
		if(!_can)return;
		_f.Scene = Scene.ANIMATION_WAIT;
		Invoke("_hammer",0.3f);
		Invoke("_kan",0.8f);
		Invoke("_kan",1.3f);
		Invoke("_apply",1.8f);
		Invoke("_tero",1.8f);
		Invoke("_burst",1.8f);
		Invoke("_close",2.5f);
		Invoke("_back",2.8f);
	}

	public void CallClose()
	{
		if(!_f.Is)return;
		_close();
		_back();
	}

	//libraries[Private]

	private GameSystem.GameSystemManager _system
	{ get{ return  _f.SceneManager.GameSystem; } }

	private SoundSystem.SoundSystemManager _se
	{ get{ return _system.SoundSystem; } }

	//create_information

	private void _apply()
	{
		//data_apply
		long _price = _system.Canister.RepairCost();
		// The amount charged is read from Canister.RepairCost() when this step runs, not from the
		// ExpandCanister.Cost checked in CallExpand.
		_system.Elixir.Elixir -= _price;
		_system.Canister.CanisterRepair();
	}

	private void _back()
	{ _f.Scene = Scene.GARDEN; }//Scene_return

	private void _hammer()
	{ _system.Canister.MotionHammer(); }//Hammer[action]

	private void _close()
	{ _system.ExpandCanister.CloseWindow(); }//Window[close]

	private void _burst()
	{ _system.Canister.View.Motion.MotionPurpleBurst(); }//Motion[purpleBurst]

	private void _kan()
	{ _se.PlaySE(SoundEffect.FileTag.SEName.KANKAN); }//SE[kankan]

	private void _tero()
	{ _se.PlaySE(SoundEffect.FileTag.SEName.TERORIN); }//SE[terorin]
}
}
