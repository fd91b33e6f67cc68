/*
 * Hides the reward icon object whenever Close is called.
 */
namespace GameSystem.IconReward {
	using UnityEngine;

	public class Controller : MonoBehaviour
	{
		public GameObject Icon = null;

		public void Close() { Icon.SetActive( false ); }
	}
}
