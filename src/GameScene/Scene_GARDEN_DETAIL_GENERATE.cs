/*
 * Drives the crop-generate window inside the garden detail view. CallGenerate acts only while the
 * scene manager's current scene is this one. It checks for canister room and enough elixir, then
 * switches to ANIMATION_WAIT and schedules timed steps with MonoBehaviour.Invoke: four wheel spins
 * with sounds, a chime and character reactions, then storing the item, charging the cost, closing
 * the window and returning to GARDEN_DETAIL. CallClose does the close and return at once. Steps
 * are scheduled by string name, so renaming one breaks its schedule without a compile error.
 */
using UnityEngine;

namespace GameScene{
public class Scene_GARDEN_DETAIL_GENERATE : MonoBehaviour{

	public GameSceneManager SceneManager;

	private ENUM.Scene _myScene = ENUM.Scene.GARDEN_DETAIL_GENERATE;

	//libraries[Public]

	private GameSystem.GameSystemManager _system
	{ get{ return SceneManager.GameSystem; } }

	/// <summary>
	/// True only when SceneManager.Now equals GARDEN_DETAIL_GENERATE, so presses made during
	/// ANIMATION_WAIT are ignored.
	/// </summary>
	private bool _is
	{
		get
		{
			if(SceneManager.Now == _myScene)return true;
			return false;
		}
	}

	//libraries[Private]

	//create_information

	private void _close()
	{ 
		//box_close
		_system.ExpandCrop.CloseWindow();//Window[close]
	}

	private void _back()
	{
		//touch_enable
		_system.Detail.EnableTouch(true);
		//garden_return
		SceneManager.Now = ENUM.Scene.GARDEN_DETAIL;
	}

	private void _hideWheel()
	{
		_system.ExpandCrop.View.MotionWheelHide();
	}

	/// <summary>
	/// Runs at 3 s and relies on the room and elixir checks already done in CallGenerate. It stores
	/// one unit of GenerateID, then subtracts GenerateCost.
	/// </summary>
	private void _insert()
	{
		//canister_save
		_system.Canister.IntoStorage(_system.ExpandCrop.GenerateID,1);
		//elixir_down
		long _cost = _system.ExpandCrop.GenerateCost;
		_system.Elixir.Elixir -= _cost;
	}

	//seq[target]

	private void _wheel()
	{ _system.ExpandCrop.MotionWheel(); }//Motion[open]

	private void _katit()
	{ _system.SoundSystem.PlaySE(SoundSystem.SoundEffect.FileTag.SEName.KATIT); }//SE[kan]

	//seq[create]

	private void _tin()
	{ _system.SoundSystem.PlaySE( SoundSystem.SoundEffect.FileTag.SEName.RENTIN); }//SE[tin]

	//seq[open_frame]

	private void _terorin()
	{ _system.SoundSystem.PlaySE(SoundSystem.SoundEffect.FileTag.SEName.TERORIN); }//SE[terorin]

	private void _check()
	{ _system.GUIChara.Check(); }//CG[order]

	private void _agree()
	{ _system.GUIChara.Agree(); }//CG[agree]

	//library[Public]

	public void CallGenerate()
	{
		if(!_is)return;
		//work_check
		var _id = _system.ExpandCrop.GenerateID;
		var _box_let = _system.Canister.CanStorage(_id);
		if(!_box_let)
		{
			_system.GUIChara.Cancel();
			return;
		}
		//exceed_check
		var _exceed = _system.Elixir.OverElixir(_system.ExpandCrop.GenerateCost);
		// If OverElixir rejects the generate cost, the character cancels and nothing is scheduled.
		if(!_exceed)
		{
			_system.GUIChara.Cancel();
			return;
		}
		//create_information
		SceneManager.Now = ENUM.Scene.ANIMATION_WAIT;
		//seq[target]
		Invoke("_wheel",0);
		Invoke("_katit",0);
		Invoke("_wheel",0.6f);
		Invoke("_katit",0.6f);
		Invoke("_wheel",1.2f);
		Invoke("_katit",1.2f);
		Invoke("_wheel",1.8f);
		Invoke("_katit",1.8f);
		//seq[create]
		Invoke("_tin",2.4f);
		Invoke("_agree",3);
		Invoke("_terorin",3);
		// Invoke runs steps by delay, not by the order listed, so this check reaction plays with
		// the first wheel spin at 0 s.
		Invoke("_check",0);
		//seq[open_frame]
		Invoke("_hideWheel",3);
		Invoke("_insert",3);
		Invoke("_close",3.2f);
		// This is the last step, at 3.3 s. Until it runs the scene stays ANIMATION_WAIT.
		Invoke("_back",3.3f);
	}

	public void CallClose()
	{
		if(!_is)return;
		_close();
		_back();
	}
}
}
