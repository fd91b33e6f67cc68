/*
 * Shows an alert window whose sprite is loaded from Resources at Alert/ followed by the enum name.
 */
namespace GameSystem.Alert {
	using UnityEngine;
	using UnityEngine.UI;

	public class Controller : MonoBehaviour
	{
		public GameAsset.WindowPanel Window = null;
		public Image SpriteAlert = null;

		public void OpenAlert( ENUM.Alert type )
		{
			SpriteAlert.sprite = Resources.Load<Sprite>( "Alert/" + type );
			Window.Open();
		}
	}
}
