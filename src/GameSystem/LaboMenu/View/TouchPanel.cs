/*
 * Gates taps on the evolution and box panels. While EnableTouch is false both are ignored;
 * otherwise they pass to the lab Controller through the ViewManager on the same GameObject.
 */
using UnityEngine;

namespace GameSystem.LaboMenu.View {
	public class TouchPanel : MonoBehaviour {

		private ViewManager _view = null;
		private bool _enableTouch = true;

		void Awake()
		{
			_view = gameObject.GetComponent<ViewManager>();
		}
		public bool EnableTouch {
			get { return _enableTouch; }
			set { _enableTouch = value; }
		}


		// 進化パネルをタッチしたときに呼ばれる
		public void CallTouchEvol()
		{
			if( !_enableTouch ) { return; }
			_view.Controller.CallTouchEvol();
		}


		// ボックスパネルをタッチしたときに呼ばれる
		public void CallTouchBox()
		{
			if( !_enableTouch ) { return; }
			_view.Controller.CallTouchBox();
		}
	}
}
