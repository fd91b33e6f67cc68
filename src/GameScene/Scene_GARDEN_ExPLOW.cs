/*
 * Runs the plow window that repairs a garden planter. CallPlow asks ExpandPlow.Can with the
 * current elixir and, on refusal, shows a cancel reaction and the empty-elixir alert. On success
 * it holds ANIMATION_WAIT for 2.6 s while timed steps hammer and clang. The steps then flash the
 * planter reported by Garden.Model.RepairIndex, charge ExpandPlow.Cost, repair, jump, close the
 * window and return to GARDEN.
 */
using UnityEngine;
using ENUM;
using SoundSystem;

namespace GameScene{
public class Scene_GARDEN_ExPLOW : MonoBehaviour{

	private SceneInterface _f;

	private void Awake()
	{ _f = gameObject.GetComponent<SceneInterface>(); }

	public void CallPlow()
	{
		if(!_f.Is)return;
		//work_check
		var _let = _system.ExpandPlow.Can(_system.Elixir.Elixir);
		if(!_let)
		{
			_system.GUIChara.Cancel();
			_system.Alert.OpenAlert(Alert.EMPTY_ELIXIR);
			return;
		}
		//create_information
		_f.Scene = Scene.ANIMATION_WAIT;
		Invoke("_hammer",0);
		Invoke("_kan",0.5f);
		Invoke("_kan",1);
		// The flash at 1.15 s runs before _apply at 1.25 s, so RepairIndex is read before Repair()
		// is called.
		Invoke("_effect",1.15f);
		Invoke("_tero",1.25f);
		Invoke("_apply",1.25f);
		Invoke("_jump",1.75f);
		Invoke("_close",2.25f);
		Invoke("_back",2.6f);
	}

	public void CallClose()
	{ 
		if(!_f.Is)return;
		// The scene is restored before the window closes, both in the same call.
		_back();
		_close();
	}

	//libraries[Private]

	private GameSystem.GameSystemManager _system
	{ get{ return  _f.SceneManager.GameSystem; } }

	private SoundSystem.SoundSystemManager _se
	{ get{ return _system.SoundSystem; } }

	//create_information

	private void _hammer()
	{
		//plow_hammer
		_system.ExpandPlow.MotionHammer();
		//finger_cursol
		_system.ExpandPlow.FingerCursol.SetActive(false);
	}

	private void _apply()
	{
		int _index = _system.ExpandPlow.PlanterIndex;
		//cost_down
		long _cost = _system.ExpandPlow.Cost;
		// The cost is taken from the model's Elixir parameter directly rather than through the
		// Elixir property used in the other scenes.
		_system.Elixir.Model.Parameter.Elixir -= _cost;
		//planter_repair
		_system.Garden.Model.Repair();
	}

	private void _effect()
	{
		//mellow_flash
		int _index = _system.Garden.Model.RepairIndex();
		_system.Garden.View.Effect.LaunchMellowFlash(_index);
	}

	private void _jump()
	{ _system.GUIChara.Jump(); }//CG[jump]

	private void _check()
	{ _system.GUIChara.Check(); }//CG[check]

	private void _close()
	{ _system.ExpandPlow.CloseWindow(); }//Window[close]

	private void _back()
	{ _f.Scene = Scene.GARDEN; }//Scene_return

	private void _kan()
	{ _se.PlaySE(SoundEffect.FileTag.SEName.KANKAN); }//SE[kan]

	private void _tero()
	{ _se.PlaySE(SoundEffect.FileTag.SEName.TERORIN); }//SE[tero]

	private void _nega()
	{ _se.PlaySE(SoundEffect.FileTag.SEName.NEGATIVE); }//SE[negative]

}
}
