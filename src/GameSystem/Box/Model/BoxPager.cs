/*
 * Keeps the box's unlock flag and current page, clamps page changes between 1 and PageMax, and
 * asks the Controller to redraw only when the page actually changes.
 */
namespace GameSystem.Box.Model {
	using UnityEngine;

	public class BoxPager : MonoBehaviour {

		ModelManager _model;

		bool _unlock = false;
		int _page = 1;
		const int PAGE_MIN = 1;


		void Awake()
		{
			_model = gameObject.GetComponent<ModelManager>();
		}


		public bool Unlocked {
			get { return _unlock; }
			set { _unlock = value; }
		}


		public bool IsNext()
		{
			return ( _page < PageMax ) ? true : false;
		}
		public bool IsPrev()
		{
			return ( _page > PAGE_MIN ) ? true : false;
		}


		/// <summary>
		/// The limit is the reward's LimitBox, but CONST.BOX_MAX whenever in-game ads are off.
		/// </summary>
		public int PageMax {
			get {
				int limit = _model.Controller.GameSystem.Reward.LimitBox;
				if( !STATIC.ENABLE_INGAME_AD ) {
					limit = CONST.BOX_MAX;
				}
				return limit;
			}
		}


		public int Page {
			get { return _page; }
			set {
				int page = value;
				if( page > PageMax ) {
					page = PageMax;
				}
				if( page < PAGE_MIN ) {
					page = PAGE_MIN;
				}

				// Setting the same page, or a value that clamps back onto it, skips the redraw.
				if( page != _page ) {
					_page = page;
					_model.Controller.CallUpdatePage();
				}
			}
		}
	}
}
