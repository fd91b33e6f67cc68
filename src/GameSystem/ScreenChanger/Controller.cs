namespace GameSystem.ScreenChanger {
	using UnityEngine;

	public class Controller : MonoBehaviour
	{
		public GameSystemManager GameSystem = null;
		public Animator FadeAnimator = null;
		public GameObject GUI = null;

		/// <summary>
		/// The opening fade; the scene is left on GARDEN when garden, else on LABO.
		/// </summary>
		public void OpenScreen( bool garden, bool gui, bool labo )
		{
			FadeAnimator.Play( "OpenScreen", 0, 0.0f );
			if( gui ) { GUI.SetActive( true ); }
			if( labo ) { GameSystem.LaboField.Open(); }
			GameSystem.GameScene.Now = garden ? ENUM.Scene.GARDEN : ENUM.Scene.LABO;
		}
	}
}
