using UnityEngine;

namespace GameScene{
/// <summary>
/// Holds the current scene; each scene controller acts only while Now is its own scene.
/// </summary>
public class GameSceneManager : MonoBehaviour{

	public GameSystem.GameSystemManager GameSystem;
	public ENUM.Scene Now = ENUM.Scene.INITIALIZE;

	public Scene_INITIALIZE _INITIALIZE;
	public Scene_LABO _LABO;
	public Scene_LABO_BOX _LABO_BOX;
	public Scene_LABO_BOXREPAIR _LABO_BOXREPAIR;

	private void Start()
	{ _INITIALIZE.Initialize(); }//game_start
}
}
