/*
 * Routes sound requests to SoundEffect and Music; the short PlayMusic always loops and fades in.
 */
using UnityEngine;

namespace SoundSystem {
	public class SoundSystemManager : MonoBehaviour
	{
		public SoundEffect SoundEffect = null;
		public Music Music = null;

		public void PlaySE( SoundEffect.FileTag.SEName name )
		{
			SoundEffect.Play( name );
		}

		public void PlayMusic( Music.FileTag.MusicName name )
		{
			PlayMusic( name, true, true );
		}
		public void PlayMusic( Music.FileTag.MusicName name, bool loop, bool fadeIn )
		{
			Music.Play( name, loop, fadeIn );
		}
	}
}
