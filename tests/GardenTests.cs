/*
 * Garden scene tests: each forces a scene with StartIn, sets elixir and window prices directly,
 * triggers scene actions and advances time. Each then checks the elixir paid, the models changed,
 * the scene returned to, and the sounds or animations printed. Failing cases set elixir just below
 * the price and expect no charge.
 */
using GameScene;
using Xunit;
using ENUM;

namespace Tests {
	public class GardenTests : Game
	{
		/// <summary>
		/// The second Generate one second in is not charged again: elixir is still 500 at 2.9 s and
		/// 500 − 120 = 380 by 5 s, with one wheel stored.
		/// </summary>
		[Fact]
		public void GenerateStoresTheCropAndPaysAtThreeSeconds()
		{
			StartIn( Scene.GARDEN_DETAIL_GENERATE );
			GameSystem.Elixir.Elixir = 500;
			GameSystem.ExpandCrop.OpenWindow( ID.wheel, 120 );
			var generate = Find<Scene_GARDEN_DETAIL_GENERATE>();
			generate.CallGenerate();
			Wait( 1 );
			generate.CallGenerate();
			Wait( 1.9 );
			Assert.Equal( 500, GameSystem.Elixir.Elixir );
			Wait( 2.1 );
			Assert.Equal( 380, GameSystem.Elixir.Elixir );
			Assert.Equal( new[] { ID.wheel }, GameSystem.Canister.Model.Storage );
			Assert.Equal( Scene.GARDEN_DETAIL, Now );
			Assert.Equal( 4, Count( "sound SE/KATIT" ) );
			Saw( "sound SE/RENTIN" );
		}

		[Fact]
		public void GenerateCancelsWhenElixirIsShortOrTheCanisterFull()
		{
			StartIn( Scene.GARDEN_DETAIL_GENERATE );
			var generate = Find<Scene_GARDEN_DETAIL_GENERATE>();
			GameSystem.ExpandCrop.OpenWindow( ID.wheel, 120 );
			GameSystem.Elixir.Elixir = 100;
			// 100 is below the 120 price, so this one cancels.
			generate.CallGenerate();
			GameSystem.Elixir.Elixir = 500;
			// Three coke fill the canister, so the next Generate cancels even with elixir to
			// spare.
			GameSystem.Canister.IntoStorage( ID.coke, 3 );
			generate.CallGenerate();
			Wait( 4 );
			Assert.Equal( 2, Count( "GUIChara.Chara plays Cancel" ) );
			Assert.Equal( 500, GameSystem.Elixir.Elixir );
			Assert.Equal( 3, GameSystem.Canister.Model.Storage.Count );

			generate.CallClose();
			Wait( 0.3 );
			Saw( "hide ExpandCrop.Window" );
			Assert.Equal( Scene.GARDEN_DETAIL, Now );
		}

		[Fact]
		public void ExpandCanisterPaysAndRaisesTheLevelOnlyWithEnoughElixir()
		{
			StartIn( Scene.GARDEN_ExCANISTER );
			GameSystem.ExpandCanister.OpenWindow( 100 );
			// 99 is one short of the 100 price, so the scene stays put.
			GameSystem.Elixir.Elixir = 99;
			Find<Scene_GARDEN_ExCANISTER>().CallExpand();
			Assert.Equal( Scene.GARDEN_ExCANISTER, Now );
			GameSystem.Elixir.Elixir = 500;
			Find<Scene_GARDEN_ExCANISTER>().CallExpand();
			Wait( 3 );
			// 500 − 100 = 400, and one expansion raises capacity to 4.
			Assert.Equal( 400, GameSystem.Elixir.Elixir );
			Assert.Equal( 4, GameSystem.Canister.Model.Capacity );
			Assert.Equal( Scene.GARDEN, Now );
		}

		[Fact]
		public void ElixirLevelsUpOnlyWithAFullTank()
		{
			StartIn( Scene.GARDEN_ExELIXIR );
			var expand = Find<Scene_GARDEN_ExELIXIR>();
			// Levelling needs the tank full at its capacity of 1000, so 999 plays NEGATIVE and the
			// scene stays.
			GameSystem.Elixir.Elixir = 999;
			expand.CallExpand();
			Saw( "sound SE/NEGATIVE" );
			Assert.Equal( Scene.GARDEN_ExELIXIR, Now );
			GameSystem.Elixir.Elixir = 1000;
			expand.CallExpand();
			Wait( 3 );
			// The level-up raises capacity from 1000 to 2000 and empties the tank to 0.
			Assert.Equal( 1, GameSystem.Elixir.Model.Parameter.Level );
			Assert.Equal( 2000, GameSystem.Elixir.Model.Parameter.Capacity );
			Assert.Equal( 0, GameSystem.Elixir.Elixir );
			Assert.Equal( Scene.GARDEN, Now );
		}

		[Fact]
		public void PlowMendsTheFirstBrokenPlanterOrAlerts()
		{
			StartIn( Scene.GARDEN_ExPLOW );
			GameSystem.ExpandPlow.OpenWindow( 1, 200 );
			GameSystem.Elixir.Elixir = 199;
			Find<Scene_GARDEN_ExPLOW>().CallPlow();
			Saw( "GUIChara.Chara plays Cancel" );
			Assert.Equal( "Alert/EMPTY_ELIXIR", GameSystem.Alert.SpriteAlert.sprite.name );
			GameSystem.Elixir.Elixir = 500;
			Find<Scene_GARDEN_ExPLOW>().CallPlow();
			Wait( 3 );
			// Planter 1 is mended for 500 − 200 = 300, and RepairIndex then points at planter 2.
			Assert.False( GameSystem.Garden.Model.PlanterElement[ 1 ].Broken );
			Assert.Equal( 2, GameSystem.Garden.Model.RepairIndex() );
			Assert.Equal( 300, GameSystem.Elixir.Elixir );
			Saw( "Garden.View.Effect.Flash[1] plays MellowFlash" );
		}

		[Fact]
		public void RapidSetsTheTimerToOneAndPaysThePriceShown()
		{
			StartIn( Scene.GARDEN_ExRAPID );
			GameSystem.Garden.Model.PlanterElement[ 0 ].CountTimer.RestTime = 600;
			GameSystem.ExpandRapid.OpenWindow( 0 );
			// The price for a 600-second rest time is 60, so 59 alerts and 500 leaves 440.
			GameSystem.Elixir.Elixir = 59;
			Find<Scene_GARDEN_ExRAPID>().CallRapid();
			Assert.Equal( "Alert/EMPTY_ELIXIR", GameSystem.Alert.SpriteAlert.sprite.name );
			GameSystem.Elixir.Elixir = 500;
			Find<Scene_GARDEN_ExRAPID>().CallRapid();
			Wait( 1 );
			// Rapid sets the timer to 1 rather than 0, so it reaches 0 on the next second's tick
			// and the scene returns to GARDEN.
			Assert.Equal( 1, GameSystem.Garden.Model.PlanterElement[ 0 ].CountTimer.RestTime );
			Assert.Equal( 440, GameSystem.Elixir.Elixir );
			Wait( 1 );
			Assert.Equal( 0, GameSystem.Garden.Model.PlanterElement[ 0 ].CountTimer.RestTime );
			Assert.Equal( Scene.GARDEN, Now );
		}

		[Fact]
		public void OptionsCloseBackToTheirRoom()
		{
			StartIn( Scene.GARDEN_OPTION );
			Find<Scene_GARDEN_OPTION>().CallClose();
			Assert.Equal( Scene.GARDEN, Now );
			// Forcing Now to LABO lets the same close be checked from the lab option, which
			// returns to LABO.
			Now = Scene.LABO;
			Manager._LABO.CallOption();
			Saw( "show Option.Window" );
			Find<Scene_LABO_OPTION>().CallClose();
			Wait( 0.3 );
			Saw( "hide Option.Window" );
			Assert.Equal( Scene.LABO, Now );
		}

		[Fact]
		public void GardenTimersCountDownAndStopAtZero()
		{
			StartIn( Scene.GARDEN );
			var planters = GameSystem.Garden.Model.PlanterElement;
			planters[ 0 ].CountTimer.RestTime = 10;
			planters[ 1 ].CountTimer.RestTime = 2;
			Wait( 3 );
			// 10 − 3 = 7, while 2 stops at 0 rather than going negative; PassGrow(100) likewise
			// clamps 7 to 0.
			Assert.Equal( 7, planters[ 0 ].CountTimer.RestTime );
			Assert.Equal( 0, planters[ 1 ].CountTimer.RestTime );
			GameSystem.Garden.PassGrow( 100 );
			Assert.Equal( 0, planters[ 0 ].CountTimer.RestTime );
		}

		[Fact]
		public void ElixirStaysWithinTheTank()
		{
			StartIn( Scene.GARDEN );
			GameSystem.Elixir.Elixir = 5000;
			// At level 0 the tank holds 1000: 5000 clamps down to it, and 1000 − 2000 clamps up to
			// 0.
			Assert.Equal( 1000, GameSystem.Elixir.Elixir );
			GameSystem.Elixir.Elixir -= 2000;
			Assert.Equal( 0, GameSystem.Elixir.Elixir );
		}
	}
}
