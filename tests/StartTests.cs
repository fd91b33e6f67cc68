/*
 * Start-up tests: restoring saved main data after a quit, keeping sound muted by option, the Xenom
 * mode's own opening state, and the lab's chapter panel, earth state and debug toggles. Waits
 * follow timed start-up: sound stays muted for the first 2 s, and Xenom is given 10 s before
 * checks.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using ENUM;

namespace Tests {
	public class StartTests : Game
	{
		[Fact]
		public void MainStartLoadsWhatTheLastQuitSavedGrowsGardenAndOpensScreen()
		{
			Start();
			GameSystem.Reward.GoldHammer = 5;
			// Reward is saved explicitly here, while the other values are saved by Quit.
			GameSystem.Reward.Save();
			GameSystem.Elixir.Model.Parameter.Level = 2;
			GameSystem.Elixir.Elixir = 2500;
			GameSystem.Canister.IntoStorage( ID.wheel, 1 );
			GameSystem.Garden.Model.PlanterElement[ 0 ].CountTimer.RestTime = 600;
			GameSystem.Box.Model.SetBoxContent( 3, ID.gladius );
			Example.Program.Quit();
			// Moving the saved clock back 100 s brings the planter's 600 s timer back as at most
			// 600 − 100 − 2 = 498 after the 2 s Wait, with slack down to 490.
			PlayerPrefs.SetString( "TAG_RESUME_CLOCK", ( GameSystem.Resume.Model.SaveClock.Time - 100 ).ToString() );

			Start();
			// Sound effects are muted right after start and unmuted 2 s in.
			Assert.True( GameSystem.SoundSystem.SoundEffect.Setting.Mute );
			Wait( 2 );
			Assert.False( GameSystem.SoundSystem.SoundEffect.Setting.Mute );
			Assert.Equal( 5, GameSystem.Reward.GoldHammer );
			Assert.Equal( 2500, GameSystem.Elixir.Elixir );
			Assert.Equal( new[] { ID.wheel }, GameSystem.Canister.Model.Storage );
			Assert.Equal( ID.gladius, GameSystem.Box.Model.GetBoxContent( 3 ) );
			Assert.InRange( GameSystem.Garden.Model.PlanterElement[ 0 ].CountTimer.RestTime, 490, 498 );
			Assert.Equal( Scene.GARDEN, Now );
			Saw( "show CameraWork.UGUI" );
			Saw( "music BGM/m0100_garden starts, looping" );
		}

		[Fact]
		public void SoundStaysMutedWhenTheOptionIsOff()
		{
			Start();
			// Turning the sound option off carries into the next Start, so effects stay muted
			// after 2 s and KATIT never prints.
			GameSystem.GameDataBase.OptionData.EnableSound = false;
			Start();
			Wait( 2 );
			GameSystem.SoundSystem.PlaySE( SoundSystem.SoundEffect.FileTag.SEName.KATIT );
			Assert.True( GameSystem.SoundSystem.SoundEffect.Setting.Mute );
			Assert.DoesNotContain( "sound SE/KATIT", Output );
		}

		[Fact]
		public void XenomStartWritesItsOwnStateAndRevealsTheLastChapter()
		{
			Start( Mode.XENOM );
			Wait( 10 );
			// Xenom starts with an empty 8000 elixir tank, 12 canister slots and no broken
			// planter, as RepairIndex −1 shows.
			Assert.Equal( 0, GameSystem.Elixir.Elixir );
			Assert.Equal( 8000, GameSystem.Elixir.Model.Parameter.Capacity );
			Assert.Equal( 12, GameSystem.Canister.Model.Capacity );
			Assert.Equal( -1, GameSystem.Garden.Model.RepairIndex() );
			Saw( "show CameraWork.XenomUGUI" );
			Assert.StartsWith( "最终阶段", GameSystem.LaboMenu.ChapterPanel.View.ChapterNumber.text );
			Assert.StartsWith( "植被行星", GameSystem.LaboMenu.ChapterPanel.View.ChapterName.text );
			Saw( "hide ChapterPanel.View.Window" );
			Saw( "music BGM/m0200_bluebottle starts, looping" );
			Assert.Equal( Scene.LABO, Now );
		}

		[Fact]
		public void ChapterPanelRevealsTheNumberBeforeTheName()
		{
			StartIn( Scene.LABO );
			GameSystem.LaboMenu.OpenChapterPanel( 3 );
			var view = GameSystem.LaboMenu.ChapterPanel.View;
			// The number appears first, its first character at once; the name is still empty at
			// 0.5 s and has started by 1.5 s.
			Assert.Equal( "第", view.ChapterNumber.text );
			Wait( 0.5 );
			Assert.Equal( "", view.ChapterName.text );
			Wait( 1 );
			Assert.StartsWith( "冰", view.ChapterName.text );
			Wait( 7 );
			// Chapter 3 reads as the fourth stage; TrimEnd drops a trailing carriage return the
			// text may carry.
			Assert.Equal( "第四阶段", view.ChapterNumber.text.TrimEnd( '\r' ) );
			Assert.Equal( "冰河时代", view.ChapterName.text.TrimEnd( '\r' ) );
			Saw( "ChapterPanel.View.WheelAnimator plays WheelStop" );
			Saw( "hide ChapterPanel.View.Window" );
		}

		[Fact]
		public void EarthStateShowsPercentKeyCropAndChapter()
		{
			StartIn( Scene.LABO );
			var conditions = GameSystem.GameDataBase.CropCondition.Param.Condition;
			for( int i = 0; i < 50; i++ ) { conditions[ i ] = Condition.ANALYS; }
			GameSystem.GameDataBase.ChapterData.NowChapter = 2;
			var state = GameSystem.LaboMenu.EarthState;
			state.OpenWindow();
			// 50 of 100 crops is 50 percent: digits run lowest first, ones 0 then tens 5, and the
			// unused hundreds digit is hidden.
			Assert.Equal( "Number/0,Number/5,hidden", string.Join( ",", state.View.NumberView.Digits.Select( d => d.ToString() ) ) );
			// The bar fills to half, and chapter 2 shows wheel and the third-stage title.
			Assert.Equal( 0.5f, state.View.SpriteBar.fillAmount );
			Assert.Equal( "Crop/wheel", state.View.SpriteCrop.sprite.name );
			Assert.StartsWith( "第三阶段\n青铜时代", state.View.TextState.text );

			for( int i = 0; i < 100; i++ ) { conditions[ i ] = Condition.ANALYS; }
			state.OpenWindow();
			Assert.Equal( 100, state.Model.Percent );
		}

		[Fact]
		public void DebugModeOpensAndClosesBoxEarthStateAndMenu()
		{
			StartIn( Scene.LABO );
			// Setting a DebugMode flag opens or closes its window on a later update, and 0.1 s is
			// enough to open.
			Find<GameSystem.Box.DebugMode>().Open = true;
			Find<GameSystem.EarthState.DebugMode>().Open = true;
			Find<GameSystem.LaboMenu.DebugMode>().Open = true;
			Wait( 0.1 );
			Saw( "show Box.View.Window" );
			Saw( "show EarthState.View.Window" );
			Saw( "show LaboMenu.View.WindowEvol" );
			Find<GameSystem.Box.DebugMode>().Close = true;
			Find<GameSystem.EarthState.DebugMode>().Close = true;
			Find<GameSystem.LaboMenu.DebugMode>().Close = true;
			Wait( 1 );
			Saw( "hide Box.View.Window" );
			Saw( "hide EarthState.View.Window" );
			Saw( "hide LaboMenu.View.WindowEvol" );
		}
	}
}
