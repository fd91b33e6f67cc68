/*
 * A hub of references to every system. Each starts null and is wired from outside, as SceneBuilder
 * does. The systems reach one another through it, as when Canister reads Reward.LimitCanister or
 * the XENOM ending reaches XenomFinalMemo.
 */
using UnityEngine;

namespace GameSystem {
	/// <summary>
	/// The systems that the scene controllers reach, each wired in the scene.
	/// </summary>
	public class GameSystemManager : MonoBehaviour
	{
		/// <summary>
		/// Points back at the scene manager, whose GameSystem field points here; SceneBuilder sets
		/// both.
		/// </summary>
		public GameScene.GameSceneManager GameScene = null;
		public SoundSystem.SoundSystemManager SoundSystem = null;
		public GameDataBase.GameDataBaseManager GameDataBase = null;

		public Alert.Controller Alert = null;
		public BackScreen.Controller BackScreen = null;
		public Box.Controller Box = null;
		public CameraWork.Controller CameraWork = null;
		public Canister.Controller Canister = null;
		public Detail.Controller Detail = null;
		public Elixir.Controller Elixir = null;
		public ExpandBox.Controller ExpandBox = null;
		public ExpandCanister.Controller ExpandCanister = null;
		public ExpandCrop.Controller ExpandCrop = null;
		public ExpandElixir.Controller ExpandElixir = null;
		public ExpandPlow.Controller ExpandPlow = null;
		public ExpandRapid.Controller ExpandRapid = null;
		public Garden.Controller Garden = null;
		public GUIChara.Controller GUIChara = null;
		public GUIField.Controller GUIField = null;
		public IconReward.Controller IconReward = null;
		public LaboField.Controller LaboField = null;
		public LaboMenu.Controller LaboMenu = null;
		public Option.Controller Option = null;
		public Resume.Controller Resume = null;
		public Reward.Controller Reward = null;
		public ScreenChanger.Controller ScreenChanger = null;
		public XenomFinalMemo.Controller XenomFinalMemo = null;
	}
}
