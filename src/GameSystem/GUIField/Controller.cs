/*
 * Hides the field object or restarts its SyncField animation from the start.
 */
namespace GameSystem.GUIField {
	using UnityEngine;

	public class Controller : MonoBehaviour
	{
		public GameObject Field = null;
		public Animator FieldAnimator = null;

		public void HideField() { Field.SetActive( false ); }
		// キャラクターの移動に合わせる
		public void SyncFieldAnimation() { FieldAnimator.Play( "SyncField", 0, 0.0f ); }
	}
}
