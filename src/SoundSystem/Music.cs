/*
 * Plays background music loaded from Resources under BGM, optionally fading in or out: Play and
 * Stop set the signed step in _fade, and _step re-invokes itself until the volume hits a bound.
 */
using UnityEngine;

namespace SoundSystem {
	public class Music : MonoBehaviour
	{
		public class FileTag {
			public enum MusicName { m0100_garden, m0200_bluebottle, m0200_stream }
		}

		public AudioSource Source = null;

		// A fade steps the volume by a tenth every 0.1 s, so it takes one second.
		private const float FADE_STEP = 0.1f;
		private float _fade = 0f;

		public void Play( FileTag.MusicName name, bool loop, bool fadeIn )
		{
			Source.clip = Resources.Load<AudioClip>( "BGM/" + name );
			Source.loop = loop;
			Source.volume = fadeIn ? 0f : 1f;
			Source.Play();
			_fade = FADE_STEP;
			if( fadeIn ) { Invoke( "_step", FADE_STEP ); }
		}

		public void Stop( bool fadeOut )
		{
			_fade = -FADE_STEP;
			if( fadeOut ) {
				Invoke( "_step", FADE_STEP );
			} else {
				Source.Stop();
			}
		}

		private void _step()
		{
			// Volume is clamped to 0..1, so reaching 0 stops the music and reaching 1 ends the
			// fade-in.
			Source.volume += _fade;
			if( Source.volume <= 0f ) {
				Source.Stop();
			} else if( Source.volume < 1f ) {
				Invoke( "_step", FADE_STEP );
			}
		}
	}
}
