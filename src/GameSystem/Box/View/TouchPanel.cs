/*
 * Forwards the box window's arrow and close buttons, through the ViewManager on the same
 * GameObject, to the box Controller.
 */
namespace GameSystem.Box.View {
	using UnityEngine;
	using UnityEngine.UI;

	public class TouchPanel : MonoBehaviour
	{
		private ViewManager _view = null;

		void Awake()
		{
			_view = gameObject.GetComponent<ViewManager>();
		}

		public void TouchArrowLeft() { _view.Controller.TouchArrowLeft(); }
		public void TouchArrowRight() { _view.Controller.TouchArrowRight(); }
		public void TouchClose() { _view.Controller.TouchClose(); }
	}
}
