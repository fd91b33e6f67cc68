/*
 * Switches camera-side objects on and off and plays the camera-up animation. HideUGUI turns off
 * both the main GUI and the XENOM GUI, while AttachXenomUGUI only turns the XENOM one on.
 */
namespace GameSystem.CameraWork {
	using UnityEngine;

	public class Controller : MonoBehaviour
	{
		public Model.ModelManager Model = null;
		public GameObject XenomUGUI = null;
		public GameObject PolyCamera = null;
		public GameObject UGUI = null;

		public void AttachXenomUGUI() { XenomUGUI.SetActive( true ); }
		public void HidePolyCamera() { PolyCamera.SetActive( false ); }
		public void HideUGUI()
		{
			UGUI.SetActive( false );
			XenomUGUI.SetActive( false );
		}
	}
}

namespace GameSystem.CameraWork.Model {
	using UnityEngine;

	public class ModelManager : MonoBehaviour
	{
		public Animator CameraAnimator = null;

		public void MotionCameraUp() { CameraAnimator.Play( "CameraUp", 0, 0.0f ); }
	}
}
