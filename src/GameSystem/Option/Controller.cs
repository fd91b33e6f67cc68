/*
 * Opens and closes the option window and picks background music by chapter through the game's
 * sound system.
 */
namespace GameSystem.Option {
	using UnityEngine;
	using MusicName = SoundSystem.Music.FileTag.MusicName;

	public class Controller : MonoBehaviour
	{
		public GameSystemManager GameSystem = null;
		public GameAsset.WindowPanel Window = null;

		public void OpenWindow() { Window.Open(); }
		public void CloseWindow() { Window.Close(); }

		// 最終章(9)からは別の曲
		public void MusicChange( int chapter )
		{
			var music = ( chapter < 9 ) ? MusicName.m0100_garden : MusicName.m0200_bluebottle;
			// This PlayMusic overload loops and fades in.
			GameSystem.SoundSystem.PlayMusic( music );
		}
	}
}
