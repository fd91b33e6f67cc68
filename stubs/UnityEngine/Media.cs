// Stands in for the Unity engine: animation, sound and UI components print what a player would see or hear.
namespace UnityEngine {
	public class Animator : Component
	{
		public float speed = 1f;
		/// <summary>
		/// Unlike Unity, this only prints the state name, and no animation runs.
		/// </summary>
		public void Play( string stateName, int layer, float normalizedTime ) { Host.Print( gameObject.name + " plays " + stateName ); }
	}

	public class AudioSource : Component
	{
		private float _volume = 1f;
		public AudioClip clip;
		public bool loop;
		public float volume {
			get{ return _volume; }
			set{ _volume = System.Math.Clamp( value, 0f, 1f ); }
		}
		public void PlayOneShot( AudioClip clip ) { Host.Print( "sound " + clip ); }
		public void Play() { Host.Print( "music " + clip + ( loop ? " starts, looping" : " starts" ) ); }
		public void Stop() { Host.Print( "music " + clip + " stops" ); }
	}

	public static class Debug
	{
		public static void Log( object message ) { Host.Print( message.ToString() ); }
		public static void LogError( object message ) { Host.Print( "Error: " + message ); }
	}

	public static class Application
	{
		public static string loadedLevelName;
		/// <summary>
		/// Unlike Unity, this records and prints the name without loading a scene.
		/// </summary>
		public static void LoadLevel( string name )
		{
			loadedLevelName = name;
			Host.Print( "load level " + name );
		}
	}
}

namespace UnityEngine.UI {
	public class Image : Component
	{
		public bool enabled = true;
		public Sprite sprite;
		public float fillAmount = 1f;
		public override string ToString() { return enabled ? ( sprite == null ? "blank" : sprite.name ) : "hidden"; }
	}

	public class Text : Component
	{
		public string text = "";
		public override string ToString() { return text; }
	}
}
