/*
 * Hides the final memo object whenever Close is called.
 */
namespace GameSystem.XenomFinalMemo {
	using UnityEngine;

	public class Controller : MonoBehaviour
	{
		public GameObject Memo = null;

		public void Close() { Memo.SetActive( false ); }
	}
}
