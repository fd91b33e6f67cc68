/*
 * Lab field components: Controller opens and closes its window and plays the evolution animation,
 * and ViewManager sets the wheel animator's speed.
 */
namespace GameSystem.LaboField {
	using UnityEngine;

	public class Controller : MonoBehaviour
	{
		public GameAsset.WindowPanel Window = null;
		public View.ViewManager View = null;
		public Animator EvolAnimator = null;

		public void Open() { Window.Open(); }
		public void Close() { Window.Close(); }
		/// <summary>
		/// Time 0 restarts Evol from its first frame, even mid-play.
		/// </summary>
		public void Evol() { EvolAnimator.Play( "Evol", 0, 0.0f ); }
	}
}

namespace GameSystem.LaboField.View {
	using UnityEngine;

	public class ViewManager : MonoBehaviour
	{
		public Animator WheelAnimator = null;

		public void WheelSpeed( float speed ) { WheelAnimator.speed = speed; }
	}
}
