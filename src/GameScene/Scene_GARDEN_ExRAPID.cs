/*
 * Runs the rapid-growth window for one planter. CallRapid asks ExpandRapid.CanRapid and, on
 * refusal, shows a cancel reaction and the empty-elixir alert. Otherwise it holds ANIMATION_WAIT
 * while a water sound, a harvest flash and the apply step play, closing at 1.2 s and returning to
 * GARDEN at 1.48 s. Both the flash and the apply step pick the planter by
 * ExpandRapid.PlanterIndex.
 */
using UnityEngine;
using ENUM;
using SoundSystem;

namespace GameScene{
public class Scene_GARDEN_ExRAPID : MonoBehaviour{

	private SceneInterface _f;

	private void Awake()
	{ _f = gameObject.GetComponent<SceneInterface>(); }

	public void CallRapid()
	{
		if(!_f.Is)return;
		//exceed_check
		var _can = _system.ExpandRapid.CanRapid();
		if(!_can)
		{
			_system.GUIChara.Cancel();
			_system.Alert.OpenAlert(Alert.EMPTY_ELIXIR);
			return;
		}
		//create_information
		_f.Scene = Scene.ANIMATION_WAIT;
		Invoke("_water",0);
		Invoke("_check",0);
		Invoke("_effect",0.24f);
		Invoke("_apply",1);
		Invoke("_agree",1);
		Invoke("_close",1.2f);
		Invoke("_back",1.48f);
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
		//rapid_data
		int _index = _system.ExpandRapid.PlanterIndex;
		int _time = _system.Garden.Model.PlanterElement[_index]
			.CountTimer.RestTime;
		// Only a planter whose timer still has time left is changed. For example, RestTime 120
		// becomes 1 and RapidCost is charged. RestTime 0 leaves both timer and elixir untouched,
		// although the animation has already played.
		bool _can = _time>0;
		if(_can)
		{
			_system.Garden.Model.PlanterElement[_index]
				.CountTimer.RestTime  = 1;
			//cost_down
			long _cost = _system.ExpandRapid.Model.RapidCost;
			_system.Elixir.Elixir -= _cost;
		}
	}

	private void _effect()
	{ 
		//vivid_flash
		int _index = _system.ExpandRapid.PlanterIndex;
		_system.Garden.View.Effect.LaunchHarvestFlash(_index);
	}

	private void _check()
	{ _system.GUIChara.Check(); }//CG[check]

	private void _agree()
	{ _system.GUIChara.Agree(); }//CG[agree]

	private void _back()
	{ _f.Scene = Scene.GARDEN; }//Scene_return

	private void _close()
	{ _system.ExpandRapid.CloseWindow(); }//Window[close]

	private void _water()
	{ _se.PlaySE(SoundEffect.FileTag.SEName.WATER); }//SE[water]

	private void _nega()
	{ _se.PlaySE(SoundEffect.FileTag.SEName.NEGATIVE); }//SE[negative]

}
}
