/*
 * Holds the box's 100 item slots as a plain id array that ModelManager reads and writes.
 */
namespace GameSystem.Box.Model {
	using UnityEngine;

	public class BoxContent : MonoBehaviour {

		const int BOX_MAX = 100;

		private ModelManager _model;


		public ENUM.ID[] Content = new ENUM.ID[ BOX_MAX ];


		void Awake()
		{
			_model = gameObject.GetComponent<ModelManager>();
		}
	}
}
