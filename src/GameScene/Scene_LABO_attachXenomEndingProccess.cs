/*
 * Runs the XENOM ending from the LABO scene. CallXenomEnding sets the scene to ANIMATION_WAIT and
 * sets the STATIC ending flags. It then schedules each step with Invoke: the memo closes and the
 * music stops at delay 0, new music starts at 2.6 s, the GUI hides at 8 s and the Ending level
 * loads at 12 s.
 */
using UnityEngine;
using SoundSystem;
using ENUM;

namespace GameScene{
/// <summary>
/// The ending of XENOM mode: the normal ending's steps, shorter.
/// </summary>
public class Scene_LABO_attachXenomEndingProccess : MonoBehaviour{

	private Scene_LABO _parent;

	private void Awake()
	{ _parent = gameObject.GetComponent<Scene_LABO>(); }

	//library[Private]

	private GameSystem.GameSystemManager _system
	{ get{ return _parent.SceneInterface.SceneManager.GameSystem; } }

	//library[Public]

	public void CallXenomEnding()
	{
		_parent.SceneInterface.Scene = ENUM.Scene.ANIMATION_WAIT;
		//next_scene
		STATIC.PLAY_ENDING = Ending.ENDING_XENOM;
		STATIC.SCENE_FROM_XENOMEND = true;
		//seq_End
		Invoke("_closeMemo",0);
		Invoke("_stopMusic",0);
		Invoke("_playMusic",2.6f);
		Invoke("_hideAllGUI",8);
		Invoke("_viewChange",12);
	}

	private void _closeMemo()
	{ _system.XenomFinalMemo.Close(); }
	private void _stopMusic()
	{ _system.SoundSystem.Music.Stop(true); }
	private void _playMusic()
	{ _system.SoundSystem.PlayMusic(Music.FileTag.MusicName.m0200_stream,false,false); }
	private void _hideAllGUI()
	{ _system.CameraWork.HideUGUI(); }
	private void _viewChange()
	{ Application.LoadLevel("Ending"); }
}
}
