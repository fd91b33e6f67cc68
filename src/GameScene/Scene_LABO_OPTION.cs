/*
 * Closes the option window opened from the lab and returns to LABO, acting only while the shared
 * SceneInterface reports this scene active.
 */
using UnityEngine;
using ENUM;
using SoundSystem;

namespace GameScene{
public class Scene_LABO_OPTION : MonoBehaviour{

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
	{ _f.SceneManager.GameSystem.Option.CloseWindow(); }//Window[close]
}
}
