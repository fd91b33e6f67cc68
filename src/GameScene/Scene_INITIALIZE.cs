/*
 * Performs start-up setup for the mode in STATIC.PLAY_GAMEMODE. MAIN mutes effects and loads saved
 * reward, elixir, canister, garden and box data. It then grows the garden by the seconds passed
 * since the saved clock and schedules unmuting, the opening screen and the current chapter's
 * music. XENOM writes fixed data instead of loading, attaches its own UI and schedules its screen,
 * chapter panel 9 and music. Any other mode value does nothing.
 */
using UnityEngine;
using SoundSystem;
using ENUM;
using GameDataBase;

namespace GameScene{
public class Scene_INITIALIZE : MonoBehaviour{

	public GameSceneManager SceneManager;

	//libraries[Private]

	private GameSystem.GameSystemManager _system
	{ get{ return SceneManager.GameSystem; } }

	private GameDataBaseManager _data
	{ get{return _system.GameDataBase;} }

	//library[Public]

	public void Initialize()
	{ 
		switch(STATIC.PLAY_GAMEMODE)
		{ 
		case ENUM.Mode.MAIN: 
			// Effects stay muted while data loads; _soundEnable at 0.24 s then applies the stored
			// sound option.
			_system.SoundSystem.SoundEffect.Setting.Mute = true;
			_system.Reward.Load();
			Debug.Log("<!>Load Reward Data : " 
			          + _system.Reward.LimitCanister + " : "
			          + _system.Reward.LimitBox + " : "
			          + _system.Reward.GoldHammer );
			_system.Elixir.Load();
			Debug.Log("<!>Load Elixir Data : " 
			          + _system.Elixir.Model.Parameter.Elixir+" / "
			          + _system.Elixir.Model.Parameter.Capacity );
			_system.Canister.Load();
			Debug.Log("<!>Load Canister Data");
			Debug.Log("<!>Load Garden Data");
			_system.Garden.Load();
			_system.Box.Load();
			Debug.Log("<!>Load Box Data");
			_system.Resume.Model.SaveClock.Load();
			var _passtime = _system.Resume.Model.Progress
				.PassSec(_system.Resume.Model.SaveClock);
			Debug.Log("<!>Setting Garden PassTime : "  + _passtime);
			// Only a positive gap grows the garden; a gap of zero or less skips PassGrow.
			if(_passtime > 0)_system.Garden.PassGrow(_passtime);
			Invoke("_soundEnable",0.24f);
			Invoke("_openScreen",0.32f);
			Invoke("_startMusic",1.6f);
			break;
		case ENUM.Mode.XENOM:
			// XENOM sets elixir to 0 and level to 7 directly, without loading saved data.
			_system.Elixir.Elixir = 0;
			_system.Elixir.Model.Parameter.Level  = 7;
			_system.Canister.Model.XenomWriting();
			_system.Garden.Model.WritingXenom();
			_system.CameraWork.AttachXenomUGUI();
			Invoke("_soundEnable",0.24f);
			Invoke("_openXenomScreen",0.32f);
			Invoke("_openXenomChapterPanel",2.32f);
			Invoke("_playXenomMusic",7.4f);
			break;
		}
	}
	private void _playXenomMusic()
	{ _system.SoundSystem.PlayMusic(Music.FileTag.MusicName.m0200_bluebottle); }
	private void _openXenomChapterPanel()
	{ _system.LaboMenu.OpenChapterPanel(9); }
	private void _openXenomScreen()
	{ _system.ScreenChanger.OpenScreen(false,false,true); }
	/// <summary>
	/// Unmutes effects only when the stored option enables sound; otherwise effects stay muted.
	/// </summary>
	private void _soundEnable()
	{ 
		if(_system.GameDataBase.OptionData.EnableSound)
		{
			_system.SoundSystem.SoundEffect.Setting.Mute = false;
		}
		else
		{
			Debug.Log("MuteSound");
			_system.SoundSystem.SoundEffect.Setting.Mute = true;
		}
	}
	private void _openScreen()
	{
		Debug.Log("<!>Start Open Screen");
		_system.ScreenChanger.OpenScreen(true,true,false);
	}

	private void _startMusic()
	{ 
		Debug.Log("<!>Play BGM");
		int _now = _system.GameDataBase.ChapterData.NowChapter;
		_system.Option.MusicChange(_now);
	}
}
}
