/*
 * Plays one-shot effects loaded from Resources under SE by enum name, unless muted.
 */
using UnityEngine;

namespace SoundSystem {
	public class SoundEffect : MonoBehaviour
	{
		public class FileTag {
			public enum SEName { KATIT, RENTIN, TERORIN, KANKAN, NEGATIVE, WATER, SELECT_1, WINOPEN, WINCLOSE, MACHINE_OPEN }
		}
		public class Settings {
			public bool Mute = false;
		}

		public AudioSource Source = null;
		public Settings Setting = new Settings();

		// Nothing plays while muted.
		public void Play( FileTag.SEName name )
		{
			if( Setting.Mute ) { return; }
			// The path comes from the enum name, as SE/KATIT, so renaming a member changes its
			// clip.
			Source.PlayOneShot( Resources.Load<AudioClip>( "SE/" + name ) );
		}
	}
}
