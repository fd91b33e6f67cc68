/*
 * Plays the background animator state named after the room, or ENDING, from its start on layer 0.
 */
namespace GameSystem.BackScreen {
	using UnityEngine;

	public class Controller : MonoBehaviour
	{
		public Animator ScreenAnimator = null;

		// 部屋ごとの背景
		public void ScreenChange( ENUM.Room room ) { ScreenAnimator.Play( room.ToString(), 0, 0.0f ); }
		public void ScreenEnding() { ScreenAnimator.Play( "ENDING", 0, 0.0f ); }
	}
}
