/*
 * Each method restarts one Animator state of the guide character from its start on layer 0; the
 * state names must match those in the Animator.
 */
namespace GameSystem.GUIChara {
	using UnityEngine;

	// 案内キャラクターのモーション
	public class Controller : MonoBehaviour
	{
		public Animator Chara = null;

		public void Cancel() { Chara.Play( "Cancel", 0, 0.0f ); }
		public void Check() { Chara.Play( "Check", 0, 0.0f ); }
		public void Agree() { Chara.Play( "Agree", 0, 0.0f ); }
		public void Jump() { Chara.Play( "Jump", 0, 0.0f ); }
		public void ToRight() { Chara.Play( "ToRight", 0, 0.0f ); }
		public void RightToCenter() { Chara.Play( "RightToCenter", 0, 0.0f ); }
	}
}
