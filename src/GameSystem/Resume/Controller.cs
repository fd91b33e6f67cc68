namespace GameSystem.Resume {
	using UnityEngine;

	public class Controller : MonoBehaviour
	{
		public GameSystemManager GameSystem = null;
		public Model.ModelManager Model = new Model.ModelManager();

		/// <summary>
		/// Keeps the clock and what grows or fills while the game is closed.
		/// </summary>
		public void SaveResumeState()
		{
			Model.SaveClock.Save();
			GameSystem.Elixir.Save();
			GameSystem.Canister.Save();
			GameSystem.Garden.Save();
			PlayerPrefs.Save();
		}

		// XENOM loads none of these saves, so it writes none.
		private void OnApplicationQuit()
		{
			if( STATIC.PLAY_GAMEMODE == ENUM.Mode.MAIN ) { SaveResumeState(); }
		}
	}
}

namespace GameSystem.Resume.Model {
	using System;
	using UnityEngine;

	public class ModelManager
	{
		public SaveClock SaveClock = new SaveClock();
		public Progress Progress = new Progress();
	}

	// 最後に保存した時刻 (UTC の秒)
	public class SaveClock
	{
		const string TAG_CLOCK = "TAG_RESUME_CLOCK";

		public long Time = 0;

		// 保存がなければ今
		public void Load()
		{
			Time = long.Parse( PlayerPrefs.GetString( TAG_CLOCK, Progress.NowSec().ToString() ) );
		}
		public void Save()
		{
			Time = Progress.NowSec();
			PlayerPrefs.SetString( TAG_CLOCK, Time.ToString() );
		}
	}

	public class Progress
	{
		public static long NowSec() { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }

		// 保存からの秒数
		public int PassSec( SaveClock clock ) { return (int)( NowSec() - clock.Time ); }
	}
}
