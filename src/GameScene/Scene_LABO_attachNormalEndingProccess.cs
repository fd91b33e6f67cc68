/*
 * Runs the normal ending from the lab, sitting beside Scene_LABO and started through its
 * CallNormalEnding. It locks input, saves resume state, sets chapter 8 with chapter 9 unlocked,
 * counts the clear and records a perfect clear when entries 0 to 99 are all analysed. It then
 * flushes PlayerPrefs and sets static flags for the Ending level. Timed steps evolve the field,
 * swap music, pan camera and background, hide field and UI, and load "Ending" at 24 s.
 */
using UnityEngine;
using SoundSystem;
using ENUM;
using GameDataBase;

namespace GameScene{
public class Scene_LABO_attachNormalEndingProccess : MonoBehaviour{

	private Scene_LABO _parent;

	private void Awake()
	{ _parent = gameObject.GetComponent<Scene_LABO>(); }

	//library[Private]

	private GameSystem.GameSystemManager _system
	{ get{ return _parent.SceneInterface.SceneManager.GameSystem; } }

	private SoundSystem.SoundSystemManager _sound
	{ get{ return _system.SoundSystem; } }

	private GameDataBase.GameDataBaseManager _data
	{ get{ return _system.GameDataBase; } }

	//checker

	private bool _perfectClear()
	{
		var _cons = _data.CropCondition.Param.Condition;
		var _i = 0;
		var _num = 99;
		var _ret =true;
		// Checks condition entries 0 to 99 inclusive, 100 in all, so the array needs at least 100
		// entries. The first entry that is not ANALYS ends the loop with false.
		for(int i = _i;i<=_num;i++)
		{
			if(_cons[i] != Condition.ANALYS)
			{
				_ret = false;
				break;
			}
		}
		return _ret;
	}

	//library[Public]

	public void CallNormalEnding()
	{ 
		_parent.SceneInterface.Scene = ENUM.Scene.ANIMATION_WAIT;
		_system.Resume.SaveResumeState();
		//data_update
		_data.ChapterData.NowChapter = 8;
		_data.ChapterData.UnlockChapter = 9;

		_data.ClearData.ClearCount ++;
		// Perfect is only ever set to true here; once set, the check is skipped on later clears.
		if(!_data.ClearData.Perfect)
		{
			var _perfect = _perfectClear();
			if(_perfect)_data.ClearData.Perfect = _perfect;
		}
		PlayerPrefs.Save();
		//next_scene
		STATIC.PLAY_ENDING = Ending.ENDING_NORMAL;
		STATIC.SCENE_FROM_XENOMEND = false;
		//seq_End
		Invoke("_hidePanel",0);
		Invoke("_fieldEvol",0);
		Invoke("_stopMusic",5.2f);
		Invoke("_playMusic",7.8f);
		Invoke("_hideField",16);
		Invoke("_hideAllGUI",19.2f);
		Invoke("_cameraPan",9.1f);
		Invoke("_backPan",9.1f);
		Invoke("_viewChange",24f);
	}

	private Music.FileTag.MusicName _endingTheme
	{ get{return Music.FileTag.MusicName.m0200_stream;}}
	private void _hidePanel()
	{ _system.LaboMenu.CloseWindow(); }//close_menu
	private void _fieldEvol(){ _system.LaboField.Evol(); }
	private void _stopMusic()
	{ _system.SoundSystem.Music.Stop(true); }
	private void _playMusic()
	{ _system.SoundSystem.PlayMusic(_endingTheme,false,false); }
	private void _hideField()
	{ 
		_system.GUIField.HideField();
		_system.CameraWork.HidePolyCamera();
	}
	private void _hideAllGUI()
	{ _system.CameraWork.HideUGUI(); }
	private void _cameraPan()
	{ _system.CameraWork.Model.MotionCameraUp(); }
	private void _backPan()
	{ _system.BackScreen.ScreenEnding(); }
	/// <summary>
	/// Loads the level named "Ending" through Application.LoadLevel, ending the lab scene.
	/// </summary>
	private void _viewChange()
	{ Application.LoadLevel("Ending"); }
}
}
