/*
 * Lab scene tests: moving to the garden, evolution and both endings, the box and its repair, gold
 * hammer rewards, ad-dependent limits and the touch panel's choices. They check chapter data,
 * elixir and reward counts, what survives a restart through Start, and the animations, windows and
 * music printed.
 */
using GameScene;
using UnityEngine;
using Xunit;
using ENUM;

namespace Tests {
	public class LaboTests : Game
	{
		GameDataBase.ChapterData _chapter { get { return GameSystem.GameDataBase.ChapterData; } }

		[Fact]
		public void MoveToGardenClosesTheLabAndOpensTheGarden()
		{
			StartIn( Scene.LABO );
			Manager._LABO.CallMoveGarden();
			// ANIMATION_WAIT holds the scene while the close and open animations play, and it
			// reaches GARDEN within 2 s.
			Assert.Equal( Scene.ANIMATION_WAIT, Now );
			Wait( 2 );
			Saw( "LaboMenu.View.WindowEvolAnimator plays CloseWindow" );
			Saw( "LaboField.WindowAnimator plays CloseWindow" );
			Saw( "hide IconReward.Icon" );
			Saw( "Garden.View.FieldAnimator plays LaboToGarden" );
			Saw( "BackScreen.ScreenAnimator plays GARDEN" );
			Assert.Equal( Scene.GARDEN, Now );
		}

		[Fact]
		public void EvolutionAppliesTheUnlockedChapterAndShowsIt()
		{
			StartIn( Scene.LABO );
			_chapter.UnlockChapter = 1;
			Manager._LABO.CallEvolution();
			// Unlocking chapter 1 and evolving sets NowChapter to 1 by 6 s; the wheel spins at 80
			// during the show and is back to 1 by 11 s.
			Wait( 6 );
			Assert.Equal( 1, _chapter.NowChapter );
			Assert.Equal( 80f, GameSystem.LaboField.View.WheelAnimator.speed );
			Wait( 5 );
			Assert.Equal( 1f, GameSystem.LaboField.View.WheelAnimator.speed );
			Assert.StartsWith( "第二阶段", GameSystem.LaboMenu.ChapterPanel.View.ChapterNumber.text );
			Assert.StartsWith( "石器时代", GameSystem.LaboMenu.ChapterPanel.View.ChapterName.text );
			Saw( "show LaboMenu.View.WindowEvol" );
			// Garden music starts once at launch and once more with the evolution, giving two.
			Assert.Equal( 2, Count( "music BGM/m0100_garden starts, looping" ) );
			Assert.Equal( Scene.LABO, Now );
		}

		[Fact]
		public void NormalEndingCountsTheClearAndLoadsTheEnding()
		{
			StartIn( Scene.LABO );
			// With all 100 crops analysed, the ending sets chapter 8, unlocks 9, counts one clear
			// and marks it perfect.
			for( int i = 0; i < 100; i++ ) { GameSystem.GameDataBase.CropCondition.Param.Condition[ i ] = Condition.ANALYS; }
			Manager._LABO.CallNormalEnding();
			Assert.Equal( 8, _chapter.NowChapter );
			Assert.Equal( 9, _chapter.UnlockChapter );
			Assert.Equal( 1, GameSystem.GameDataBase.ClearData.ClearCount );
			Assert.True( GameSystem.GameDataBase.ClearData.Perfect );
			Assert.Equal( Ending.ENDING_NORMAL, STATIC.PLAY_ENDING );
			// The Ending level loads only at 24 s: not yet at 23.9 s, but after a further 0.1 s.
			Wait( 23.9 );
			Assert.Null( Application.loadedLevelName );
			Saw( "music BGM/m0200_stream starts" );
			Saw( "hide CameraWork.UGUI" );
			Wait( 0.1 );
			Assert.Equal( "Ending", Application.loadedLevelName );
		}

		[Fact]
		public void PerfectClearNeedsAllHundredCrops()
		{
			StartIn( Scene.LABO );
			// 99 of 100 analysed crops is not a perfect clear.
			for( int i = 0; i < 99; i++ ) { GameSystem.GameDataBase.CropCondition.Param.Condition[ i ] = Condition.ANALYS; }
			Manager._LABO.CallNormalEnding();
			Assert.False( GameSystem.GameDataBase.ClearData.Perfect );
		}

		[Fact]
		public void XenomEndingLoadsTheEndingFromXenomAndLeavesTheMainSaves()
		{
			StartIn( Scene.LABO );
			// 700 elixir in the main game must survive a Xenom run, which writes its own state.
			GameSystem.Elixir.Elixir = 700;
			Example.Program.Quit();
			Start( Mode.XENOM );
			Wait( 10 );
			Manager._LABO.CallXenomEnding();
			Wait( 12 );
			Assert.Equal( Ending.ENDING_XENOM, STATIC.PLAY_ENDING );
			Assert.True( STATIC.SCENE_FROM_XENOMEND );
			Saw( "music BGM/m0200_stream starts" );
			Saw( "hide CameraWork.XenomUGUI" );
			Assert.Equal( "Ending", Application.loadedLevelName );
			Example.Program.Quit();

			// Back in main mode, the elixir, canister level 0 and first broken planter 1 are as
			// they were before the Xenom run.
			Start();
			Assert.Equal( 700, GameSystem.Elixir.Elixir );
			Assert.Equal( 0, GameSystem.Canister.Model.Level );
			Assert.Equal( 1, GameSystem.Garden.Model.RepairIndex() );
		}

		[Fact]
		public void BoxPagesAndMovesATouchedCropIntoTheCanister()
		{
			StartIn( Scene.LABO );
			// LimitBox 2 allows paging: two right presses end at Page 2 and show PageGroup[1].
			GameSystem.Reward.LimitBox = 2;
			Manager._LABO.CallBox();
			Assert.Equal( Scene.LABO_BOX, Now );
			Saw( "show Box.View.Window" );
			var touch = Find<GameSystem.Box.View.TouchPanel>();
			touch.TouchArrowRight();
			touch.TouchArrowRight();
			Assert.Equal( 2, GameSystem.Box.Model.Page );
			Saw( "show Box.View.PageGroup[1]" );

			var box = GameSystem.Box.Model;
			box.SetBoxContent( 3, ID.gladius );
			// Touching a filled slot moves its crop into the canister and empties the slot.
			GameSystem.Box.View.ContentPanels[ 3 ].CallTouchThis();
			Assert.Equal( ID.EMPTY, box.GetBoxContent( 3 ) );
			Assert.Equal( new[] { ID.gladius }, GameSystem.Canister.Model.Storage );
			// Two coke fill the canister to three, so touching slot 4 leaves the engine in the
			// box.
			GameSystem.Canister.IntoStorage( ID.coke, 2 );
			box.SetBoxContent( 4, ID.engine );
			GameSystem.Box.View.ContentPanels[ 4 ].CallTouchThis();
			Assert.Equal( ID.engine, box.GetBoxContent( 4 ) );

			Find<Scene_LABO_BOX>().CallClose();
			Assert.Equal( Scene.LABO, Now );
			// The box content outlives a restart with Start.
			Start();
			Assert.Equal( ID.engine, GameSystem.Box.Model.GetBoxContent( 4 ) );
		}

		[Fact]
		public void LimitsFollowRewardsOnlyWithInGameAds()
		{
			StartIn( Scene.LABO );
			GameSystem.Reward.LimitBox = 2;
			GameSystem.Reward.LimitCanister = 3;
			GameSystem.Canister.CanitserLimitUpdate();
			Assert.Equal( 2, GameSystem.Box.Model.PageMax );
			Assert.Equal( 3, GameSystem.Canister.Model.LevelMax );
			// With in-game ads off, the limits ignore rewards: box pages go to BOX_MAX and
			// canister levels to 9.
			STATIC.ENABLE_INGAME_AD = false;
			GameSystem.Canister.CanitserLimitUpdate();
			Assert.Equal( CONST.BOX_MAX, GameSystem.Box.Model.PageMax );
			Assert.Equal( 9, GameSystem.Canister.Model.LevelMax );
		}

		[Fact]
		public void BoxRepairUnlocksTheBoxAndHidesTheTape()
		{
			StartIn( Scene.LABO );
			GameSystem.LaboMenu.OpenWindow();
			Wait( 0.1 );
			Saw( "show LaboMenu.View.RepairTape" );
			// 150 − 100 = 50 after the repair; the tape then hides and the unlock survives Start.
			GameSystem.Elixir.Elixir = 150;
			Manager._LABO.CallBoxRepair();
			GameSystem.ExpandBox.CallPushEnter();
			Wait( 3.5 );
			Assert.True( GameSystem.Box.Unlocked );
			Assert.Equal( 50, GameSystem.Elixir.Elixir );
			Saw( "hide LaboMenu.View.RepairTape" );
			Assert.Equal( Scene.LABO, Now );
			Start();
			Assert.True( GameSystem.Box.Unlocked );
		}

		[Fact]
		public void BoxRepairTakesExactlyTheCostAndAlertsBelowIt()
		{
			StartIn( Scene.LABO );
			Manager._LABO.CallBoxRepair();
			// 99 alerts and keeps LABO_BOXREPAIR, while exactly 100 is enough and leaves 0.
			GameSystem.Elixir.Elixir = 99;
			GameSystem.ExpandBox.CallPushEnter();
			Assert.Equal( "Alert/EMPTY_ELIXIR", GameSystem.Alert.SpriteAlert.sprite.name );
			Assert.Equal( Scene.LABO_BOXREPAIR, Now );
			GameSystem.Elixir.Elixir = 100;
			GameSystem.ExpandBox.CallPushEnter();
			Wait( 3.5 );
			Assert.Equal( 0, GameSystem.Elixir.Elixir );
			Assert.True( GameSystem.Box.Unlocked );
		}

		[Fact]
		public void RewardsSpendGoldHammersAndRaiseLimits()
		{
			StartIn( Scene.LABO );
			// Box, elixir and canister cost 3, 1 and 2 hammers, so 10 − 6 = 4 remain; the elixir
			// reward fills the level-0 tank to 1000.
			GameSystem.Reward.GoldHammer = 10;
			Manager._LABO.CallReward();
			var reward = Find<Scene_LABO_REWARD>();
			reward.CallBox();
			Wait( 3.5 );
			reward.CallElixir();
			Wait( 3.5 );
			reward.CallCanister();
			Wait( 3.5 );
			Assert.Equal( 4, GameSystem.Reward.GoldHammer );
			Assert.Equal( 2, GameSystem.Reward.LimitBox );
			Assert.Equal( 1000, GameSystem.Elixir.Elixir );
			Assert.Equal( 2, GameSystem.Reward.LimitCanister );
			Assert.Equal( 2, GameSystem.Canister.Model.LevelMax );
			Assert.Equal( "Number/4", GameSystem.Reward.View.NumberGoldHammer.Digits[ 0 ].sprite.name );
			reward.CallClose();
			Assert.Equal( Scene.LABO, Now );
			Start();
			Assert.Equal( 4, GameSystem.Reward.GoldHammer );
			Assert.Equal( 2, GameSystem.Reward.LimitCanister );
		}

		[Fact]
		public void TouchEvolEvolvesEndsOrAsksForTheKey()
		{
			StartIn( Scene.LABO );
			var touch = Find<GameSystem.LaboMenu.View.TouchPanel>();
			// With nothing unlocked the touch asks for the key; unlock 2 evolves, and after that
			// evolution, unlock 9 leads to the ending.
			touch.CallTouchEvol();
			Assert.Equal( "Alert/NEED_KEY", GameSystem.Alert.SpriteAlert.sprite.name );
			_chapter.UnlockChapter = 2;
			touch.CallTouchEvol();
			Saw( "<!>DoEvolution" );
			Wait( 11 );
			_chapter.UnlockChapter = 9;
			touch.CallTouchEvol();
			Saw( "<!>DoEnding" );
		}

		[Fact]
		public void TouchBoxOpensTheBoxOrItsRepair()
		{
			StartIn( Scene.LABO );
			var touch = Find<GameSystem.LaboMenu.View.TouchPanel>();
			// A locked box routes to its repair at cost 100, and once unlocked the same touch
			// opens the box.
			touch.CallTouchBox();
			Assert.Equal( Scene.LABO_BOXREPAIR, Now );
			Assert.Equal( 100, GameSystem.ExpandBox.Cost );
			Now = Scene.LABO;
			GameSystem.Box.Unlocked = true;
			touch.CallTouchBox();
			Assert.Equal( Scene.LABO_BOX, Now );
		}

		[Fact]
		public void MenuModelEvolvesOnlyToAChapterAhead()
		{
			StartIn( Scene.LABO );
			var model = Find<GameSystem.LaboMenu.Model.ModelManager>();
			Assert.False( model.CanEvol() );
			_chapter.UnlockChapter = 9;
			Assert.True( model.CanEvol() );
			Assert.True( model.CanEnding() );
			// DoEvol jumps straight to the unlocked chapter 9, after which CanEvol is false; at 9,
			// CanEnding is true as well.
			model.DoEvol();
			Assert.Equal( 9, _chapter.NowChapter );
			Assert.False( model.CanEvol() );
		}
	}
}
