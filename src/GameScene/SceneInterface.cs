using UnityEngine;

namespace GameScene{
/// <summary>
/// Sits beside a scene controller and knows the scene it answers in.
/// </summary>
public class SceneInterface : MonoBehaviour{

	public GameSceneManager SceneManager;
	public ENUM.Scene MyScene;

	public bool Is
	{ get{ return SceneManager.Now == MyScene; } }

	public ENUM.Scene Scene
	{
		get{ return SceneManager.Now; }
		set{ SceneManager.Now = value; }
	}
}
}
