/*
 * Base for the game tests: the constructor sets PLAYERPREFS to one temp file path and clears
 * PlayerPrefs, and Start resets Host and STATIC, captures output anew and builds the example
 * scene. Wait advances simulated time, and Saw and Count check printed lines. Parallel runs are
 * off because all tests share that file, Host and STATIC.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace Tests {
	// Starts the scene that the example builds, on fresh saved data unless a test keeps it.
	public abstract class Game
	{
		protected GameScene.GameSceneManager Manager;
		StringWriter _out;

		protected Game()
		{
			Environment.SetEnvironmentVariable( "PLAYERPREFS", Path.Combine( Path.GetTempPath(), "tests-playerprefs.txt" ) );
			PlayerPrefs.DeleteAll();
		}

		protected GameSystem.GameSystemManager GameSystem { get { return Manager.GameSystem; } }
		protected ENUM.Scene Now { get { return Manager.Now; } set { Manager.Now = value; } }
		protected string Output { get { return _out.ToString(); } }

		// A new run of the game on the saved data.
		protected void Start( ENUM.Mode mode = ENUM.Mode.MAIN )
		{
			Host.Reset();
			STATIC.PLAY_GAMEMODE = mode;
			STATIC.ENABLE_INGAME_AD = true;
			STATIC.SCENE_FROM_XENOMEND = false;
			// Output holds only lines printed since the latest Start.
			Host.Out = _out = new StringWriter();
			Manager = Example.SceneBuilder.Build();
			Host.Start();
		}

		protected void StartIn( ENUM.Scene scene )
		{
			Start();
			Wait( 2 );
			Now = scene;
		}

		protected void Wait( double seconds ) { Host.Advance( seconds ); }
		protected T Find<T>() { return Host.Components.OfType<T>().Single(); }
		protected void Saw( string line ) { Assert.Contains( line + Environment.NewLine, Output ); }
		/// <summary>
		/// Counts exact whole lines, unlike Saw, which matches a line ending anywhere in the
		/// output.
		/// </summary>
		protected int Count( string line ) { return Output.Split( Environment.NewLine ).Count( l => l == line ); }
	}
}
