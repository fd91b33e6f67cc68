/*
 * Closes the lab box window, reopens the lab menu that was closed when the box opened, and returns
 * to LABO, acting only while this scene is active.
 */
using UnityEngine;
using ENUM;
using SoundSystem;

namespace GameScene{
public class Scene_LABO_BOX : MonoBehaviour{

	private SceneInterface _f;

	private void Awake()
	{ _f = gameObject.GetComponent<SceneInterface>(); }

	public void CallClose()
	{
		if(!_f.Is)return;
		_close();
		_back();
	}

	//libraries[Private]

	private void _back()
	{ _f.Scene = Scene.LABO; }//Scene_return

	private void _close()
	{
		//Window[close]
		_f.SceneManager.GameSystem.Box.CloseWindow();
		_f.SceneManager.GameSystem.LaboMenu.OpenWindow();	
	}
}
}
