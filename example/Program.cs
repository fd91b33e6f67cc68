// Does the host's part: sets the play mode as the title screen would, starts the scene and reads
// the player's taps as commands from standard input.
using System;
using UnityEngine;

namespace Example {
	public static class Program
	{
		public static void Main( string[] args )
		{
			STATIC.PLAY_GAMEMODE = ( args.Length > 0 ) ? Enum.Parse<ENUM.Mode>( args[ 0 ] ) : ENUM.Mode.MAIN;
			SceneBuilder.Build();
			Host.Start();
			Commands.Run( Console.In );
			Quit();
		}

		// Quits the game at the end of input; Unity writes PlayerPrefs when the game quits.
		public static void Quit()
		{
			Host.Quit();
			PlayerPrefs.Save();
		}
	}
}
