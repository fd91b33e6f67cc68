/*
 * Handles the elixir level-up window in the garden. CallExpand asks the elixir model whether it
 * can level up and plays a negative sound if it cannot. Otherwise it holds ANIMATION_WAIT while a
 * hammer animation, the level-up at 1.48 s, a chime, a character jump and the window close play,
 * returning to GARDEN at 2.8 s.
 */
using UnityEngine;
using ENUM;
using SoundSystem;

namespace GameScene{
public class Scene_GARDEN_ExELIXIR : MonoBehaviour{

	private SceneInterface _f;

	private void Awake()
	{ _f = gameObject.GetComponent<SceneInterface>(); }

	public void CallExpand()
	{
		if(!_f.Is)return;
		//exceed_check
		var _can = _system.Elixir.Model.CanLevelUp();
		if(!_can)
		{
			_nega();
			return;
		}
		//create_information
		_f.Scene = Scene.ANIMATION_WAIT;
		Invoke("_hammer",0);
		Invoke("_apply",1.48f);
		Invoke("_tero",1.6f);
		Invoke("_jump",2.12f);
		Invoke("_close",2.62f);
		Invoke("_back",2.8f);
	}

	public void CallClose()
	{
		if(!_f.Is)return;
		// Here the scene is restored before the window closes; both happen in the same call.
		_back();
		_close();
	}


	//libraries[Private]

	private GameSystem.GameSystemManager _system
	{ get{ return  _f.SceneManager.GameSystem; } }

	private SoundSystem.SoundSystemManager _se
	{ get{ return _system.SoundSystem; } }

	//create_information

	private void _jump()
	{ _system.GUIChara.Jump(); }//CG[jump]

	private void _back()
	{ _f.Scene = Scene.GARDEN; }//Scene_return

	private void _apply()
	{ _system.Elixir.DoLevelUp(); }//Elixir[levelUp]

	private void _close()
	{ _system.ExpandElixir.CloseWindow(); }//Window[close]

	private void _hammer()
	{ _system.Elixir.HammerAnimation(); }//Animation[hammer]

	private void _tero()
	{ _se.PlaySE(SoundEffect.FileTag.SEName.TERORIN); }//SE[terorin]

	private void _nega()
	{ _se.PlaySE(SoundEffect.FileTag.SEName.NEGATIVE); }//SE[negative]
}
}
