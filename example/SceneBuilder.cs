// Does the host's part: builds what the Unity scene of these scripts holds, every GameObject and
// component with the references that its inspector holds.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using GameScene;
using GameSystem;

namespace Example {
	/// <summary>
	/// Builds the scene in code: each Add makes one GameObject holding one component, the calls
	/// below wire the references, and _fill then covers every GameObject, Animator, Image, Text and
	/// AudioSource field that is still empty.
	/// </summary>
	public static class SceneBuilder
	{
		// Objects that the scene shows when it starts; every other object that a field names starts hidden.
		static readonly string[] _shown = { "CameraWork.PolyCamera", "GUIField.Field", "IconReward.Icon" };

		public static GameSceneManager Build()
		{
			var output = Host.Out;
			// Output written while the objects are made and wired goes to TextWriter.Null; the
			// earlier writer is restored just before returning.
			Host.Out = TextWriter.Null;
			var system = Add<GameSystemManager>( "GameSystemManager" );
			// A chained assignment, so the scene manager and the system point at each other.
			var manager = system.GameScene = Add<GameSceneManager>( "GameSceneManager" );
			manager.GameSystem = system;
			_scenes( manager );

			var sound = system.SoundSystem = Add<SoundSystem.SoundSystemManager>( "SoundSystem" );
			sound.SoundEffect = Add<SoundSystem.SoundEffect>( "SoundEffect" );
			sound.Music = Add<SoundSystem.Music>( "Music" );
			system.GameDataBase = Add<GameDataBase.GameDataBaseManager>( "GameDataBase" );

			system.Alert = Add<GameSystem.Alert.Controller>( "Alert" );
			// Some windows are added on the controller's own GameObject rather than on a new one,
			// so the window and its controller share a name and an active state.
			system.Alert.Window = system.Alert.gameObject.AddComponent<GameAsset.WindowPanel>();
			system.BackScreen = Add<GameSystem.BackScreen.Controller>( "BackScreen" );
			_box( system );
			system.CameraWork = Add<GameSystem.CameraWork.Controller>( "CameraWork" );
			system.CameraWork.Model = Add<GameSystem.CameraWork.Model.ModelManager>( "CameraWork.Model" );
			var canister = system.Canister = Add<GameSystem.Canister.Controller>( "Canister" );
			canister.GameSystem = system;
			canister.View = Add<GameSystem.Canister.View.ViewManager>( "Canister.View" );
			canister.View.Motion = Add<GameSystem.Canister.View.Motion>( "Canister.View.Motion" );
			system.Detail = Add<GameSystem.Detail.Controller>( "Detail" );
			system.Elixir = Add<GameSystem.Elixir.Controller>( "Elixir" );
			_expands( system );
			var garden = system.Garden = Add<GameSystem.Garden.Controller>( "Garden" );
			garden.View = Add<GameSystem.Garden.View.ViewManager>( "Garden.View" );
			garden.View.Effect = Add<GameSystem.Garden.View.Effect>( "Garden.View.Effect" );
			// Six flash animators, one for each planter index of the garden model.
			garden.View.Effect.Flash = _many( 6, i => Add<Animator>( "Garden.View.Effect.Flash[" + i + "]" ) );
			system.GUIChara = Add<GameSystem.GUIChara.Controller>( "GUIChara" );
			system.GUIField = Add<GameSystem.GUIField.Controller>( "GUIField" );
			system.IconReward = Add<GameSystem.IconReward.Controller>( "IconReward" );
			var field = system.LaboField = Add<GameSystem.LaboField.Controller>( "LaboField" );
			field.Window = field.gameObject.AddComponent<GameAsset.WindowPanel>();
			field.View = Add<GameSystem.LaboField.View.ViewManager>( "LaboField.View" );
			_laboMenu( system );
			system.Option = Add<GameSystem.Option.Controller>( "Option" );
			system.Option.GameSystem = system;
			system.Option.Window = system.Option.gameObject.AddComponent<GameAsset.WindowPanel>();
			system.Resume = Add<GameSystem.Resume.Controller>( "Resume" );
			system.Resume.GameSystem = system;
			var reward = system.Reward = Add<GameSystem.Reward.Controller>( "Reward" );
			reward.View = Add<GameSystem.Reward.View.ViewManager>( "Reward.View" );
			reward.View.Window = reward.View.gameObject.AddComponent<GameAsset.WindowPanel>();
			reward.View.NumberGoldHammer = _number( "Reward.View.NumberGoldHammer" );
			reward.View.NumberLimitBox = _number( "Reward.View.NumberLimitBox" );
			reward.View.NumberLimitCanister = _number( "Reward.View.NumberLimitCanister" );
			system.ScreenChanger = Add<GameSystem.ScreenChanger.Controller>( "ScreenChanger" );
			system.ScreenChanger.GameSystem = system;
			// The GUI that the opening shows is the one that the ending hides.
			system.ScreenChanger.GUI = system.CameraWork.UGUI = _hidden( "CameraWork.UGUI" );
			system.XenomFinalMemo = Add<GameSystem.XenomFinalMemo.Controller>( "XenomFinalMemo" );

			// Runs last: it fills only fields that are still null, so every reference wired above
			// is kept, and every component added above is walked.
			_fill();
			Host.Out = output;
			return manager;
		}

		static void _scenes( GameSceneManager manager )
		{
			// Four scenes are stored on manager fields; the others are created and left on their
			// own GameObjects.
			manager._INITIALIZE = _scene<Scene_INITIALIZE>( manager, ENUM.Scene.INITIALIZE );
			manager._INITIALIZE.SceneManager = manager;
			_scene<Scene_GARDEN_DETAIL_GENERATE>( manager, ENUM.Scene.GARDEN_DETAIL_GENERATE ).SceneManager = manager;
			_scene<Scene_GARDEN_ExCANISTER>( manager, ENUM.Scene.GARDEN_ExCANISTER );
			_scene<Scene_GARDEN_ExELIXIR>( manager, ENUM.Scene.GARDEN_ExELIXIR );
			_scene<Scene_GARDEN_ExPLOW>( manager, ENUM.Scene.GARDEN_ExPLOW );
			_scene<Scene_GARDEN_ExRAPID>( manager, ENUM.Scene.GARDEN_ExRAPID );
			_scene<Scene_GARDEN_OPTION>( manager, ENUM.Scene.GARDEN_OPTION );
			manager._LABO = _scene<Scene_LABO>( manager, ENUM.Scene.LABO );
			// Added after Scene_LABO on the same GameObject: the XENOM ending's Awake finds
			// Scene_LABO with GetComponent on its own GameObject, and Awake runs when AddComponent
			// adds the component.
			manager._LABO.gameObject.AddComponent<Scene_LABO_attachNormalEndingProccess>();
			manager._LABO.gameObject.AddComponent<Scene_LABO_attachXenomEndingProccess>();
			manager._LABO_BOX = _scene<Scene_LABO_BOX>( manager, ENUM.Scene.LABO_BOX );
			manager._LABO_BOXREPAIR = _scene<Scene_LABO_BOXREPAIR>( manager, ENUM.Scene.LABO_BOXREPAIR );
			_scene<Scene_LABO_REWARD>( manager, ENUM.Scene.LABO_REWARD );
			_scene<Scene_LABO_OPTION>( manager, ENUM.Scene.LABO_OPTION );
		}

		static void _box( GameSystemManager system )
		{
			var box = system.Box = Add<GameSystem.Box.Controller>( "Box" );
			box.GameSystem = system;
			box.gameObject.AddComponent<GameSystem.Box.DebugMode>();
			box.Model = Add<GameSystem.Box.Model.ModelManager>( "Box.Model" );
			box.Model.Controller = box;
			box.Model.gameObject.AddComponent<GameSystem.Box.Model.BoxPager>();
			box.Model.gameObject.AddComponent<GameSystem.Box.Model.BoxContent>();
			box.Model.gameObject.AddComponent<GameSystem.Box.Model.SaveLoad>();
			var view = box.View = Add<GameSystem.Box.View.ViewManager>( "Box.View" );
			view.Controller = box;
			view.gameObject.AddComponent<GameSystem.Box.View.TouchPanel>();
			view.PageNumber = _number( "Box.View.PageNumber" );
			// CONST.BOX_MAX page groups, each named with its index; none of these names is in
			// _shown, so every page group starts hidden.
			view.PageGroup = _many( CONST.BOX_MAX, i => _hidden( "Box.View.PageGroup[" + i + "]" ) );
			// A hundred content panels, each given its own index and the view that owns it.
			view.ContentPanels = _many( 100, i => {
				var panel = Add<GameSystem.Box.View.ContentPanel>( "Box.View.ContentPanels[" + i + "]" );
				panel.MyIndex = i;
				panel.View = view;
				return panel;
			} );
		}

		static void _expands( GameSystemManager system )
		{
			// Each expand controller gets a PriceWindow on its own GameObject, whose price number
			// is named after the controller, as in ExpandBox.Price.
			system.ExpandBox = Add<GameSystem.ExpandBox.Controller>( "ExpandBox" );
			system.ExpandBox.GameSystem = system;
			system.ExpandBox.Window = _price( system.ExpandBox );
			system.ExpandCanister = Add<GameSystem.ExpandCanister.Controller>( "ExpandCanister" );
			system.ExpandCanister.Window = _price( system.ExpandCanister );
			system.ExpandCrop = Add<GameSystem.ExpandCrop.Controller>( "ExpandCrop" );
			system.ExpandCrop.Window = _price( system.ExpandCrop );
			system.ExpandCrop.View = Add<GameSystem.ExpandCrop.View.ViewManager>( "ExpandCrop.View" );
			system.ExpandElixir = Add<GameSystem.ExpandElixir.Controller>( "ExpandElixir" );
			system.ExpandElixir.Window = _price( system.ExpandElixir );
			system.ExpandPlow = Add<GameSystem.ExpandPlow.Controller>( "ExpandPlow" );
			system.ExpandPlow.Window = _price( system.ExpandPlow );
			system.ExpandRapid = Add<GameSystem.ExpandRapid.Controller>( "ExpandRapid" );
			system.ExpandRapid.GameSystem = system;
			system.ExpandRapid.Window = _price( system.ExpandRapid );
		}

		static void _laboMenu( GameSystemManager system )
		{
			var menu = system.LaboMenu = Add<GameSystem.LaboMenu.Controller>( "LaboMenu" );
			menu.GameSystem = system;
			menu.gameObject.AddComponent<GameSystem.LaboMenu.DebugMode>();
			// This model is not stored on menu; it keeps only its Controller reference back to the
			// menu.
			Add<GameSystem.LaboMenu.Model.ModelManager>( "LaboMenu.Model" ).Controller = menu;
			menu.View = Add<GameSystem.LaboMenu.View.ViewManager>( "LaboMenu.View" );
			menu.View.Controller = menu;
			menu.View.gameObject.AddComponent<GameSystem.LaboMenu.View.TouchPanel>();

			var state = menu.EarthState = Add<GameSystem.EarthState.Controller>( "EarthState" );
			state.GameSystem = system;
			state.gameObject.AddComponent<GameSystem.EarthState.DebugMode>();
			state.Model = Add<GameSystem.EarthState.Model.ModelManager>( "EarthState.Model" );
			state.Model.Controller = state;
			state.View = Add<GameSystem.EarthState.View.ViewManager>( "EarthState.View" );
			state.View.Controller = state;
			state.View.NumberView = _number( "EarthState.View.NumberView" );

			var panel = menu.ChapterPanel = Add<GameSystem.ChapterPanel.Controller>( "ChapterPanel" );
			panel.GameSystem = system;
			panel.Model = Add<GameSystem.ChapterPanel.Model.ModelManager>( "ChapterPanel.Model" );
			panel.Model.Controller = panel;
			// Two separate StringCounter components sit on the model's GameObject, one for each
			// field.
			panel.Model.StringCounterNumber = panel.Model.gameObject.AddComponent<GameSystem.ChapterPanel.Model.StringCounter>();
			panel.Model.StringCounterName = panel.Model.gameObject.AddComponent<GameSystem.ChapterPanel.Model.StringCounter>();
			panel.View = Add<GameSystem.ChapterPanel.View.ViewManager>( "ChapterPanel.View" );
			panel.View.Controller = panel;
		}

		public static T Add<T>( string name ) where T : Component
		{
			// Every call makes a new, active GameObject, so names may repeat and no object is
			// reused.
			return new GameObject( name ).AddComponent<T>();
		}

		static T _scene<T>( GameSceneManager manager, ENUM.Scene scene ) where T : Component
		{
			// The controller's GameObject is named after its type, as in Scene_LABO, and carries a
			// SceneInterface bound to the manager and to its scene value.
			var controller = Add<T>( typeof( T ).Name );
			var face = controller.gameObject.AddComponent<SceneInterface>();
			face.SceneManager = manager;
			face.MyScene = scene;
			return controller;
		}

		/// <summary>
		/// make runs once for each index from 0 to count-1, in order, and the results become the
		/// array.
		/// </summary>
		static T[] _many<T>( int count, Func<int, T> make ) { return Enumerable.Range( 0, count ).Select( make ).ToArray(); }

		static GameObject _hidden( string name )
		{
			var gameObject = new GameObject( name );
			// Active only if the exact name is listed in _shown: CameraWork.PolyCamera starts
			// active, while CameraWork.XenomUGUI starts hidden.
			gameObject.SetActive( _shown.Contains( name ) );
			return gameObject;
		}

		// Three digits, ones first.
		static GameAsset.NumberImageViewForUGUI _number( string name )
		{
			var number = Add<GameAsset.NumberImageViewForUGUI>( name );
			// Digit images are named after the view, as in Reward.View.NumberGoldHammer.Digits[0]
			// for the ones digit.
			number.Digits = _many( 3, i => Add<Image>( name + ".Digits[" + i + "]" ) );
			return number;
		}

		static GameAsset.PriceWindow _price( Component owner )
		{
			// The window shares the owner's GameObject, while its number view gets a new one named
			// after the owner plus .Price.
			var window = owner.gameObject.AddComponent<GameAsset.PriceWindow>();
			window.Price = _number( owner.gameObject.name + ".Price" );
			return window;
		}

		// As a loaded scene would: every public GameObject, Animator, Image, Text and AudioSource
		// field still empty gets a new object named after its owner and the field.
		static void _fill()
		{
			// Only fields of exactly these types count; a field of a subclass, or an array such as
			// Animator[], is left alone.
			var kinds = new[] { typeof( GameObject ), typeof( Animator ), typeof( Image ), typeof( Text ), typeof( AudioSource ) };
			// ToList takes a snapshot first, because the loop adds components as it runs; those
			// new components are not walked.
			foreach( var component in Host.Components.ToList() ) {
				foreach( var field in component.GetType().GetFields( BindingFlags.Public | BindingFlags.Instance ) ) {
					if( !kinds.Contains( field.FieldType ) || field.GetValue( component ) != null ) { continue; }
					// Named after the owner's GameObject and the field: Alert's SpriteAlert
					// becomes Alert.SpriteAlert, and Canister.View.Motion's Hammer becomes
					// Canister.View.Motion.Hammer.
					string name = component.gameObject.name + "." + field.Name;
					var gameObject = _hidden( name );
					// A GameObject field takes the new object itself; any other field takes a
					// component of its type added to that object, which _hidden leaves inactive
					// unless its name is in _shown.
					field.SetValue( component, field.FieldType == typeof( GameObject ) ? gameObject : gameObject.AddComponent( field.FieldType ) );
				}
			}
		}
	}
}
