using UnityEngine;
using UnityEngine.UI;

namespace GameAsset {
	public class NumberImageViewForUGUI : MonoBehaviour
	{
		// One Image a digit, ones first.
		public Image[] Digits = null;

		/// <summary>
		/// Example: 50 on three digits shows "0" and "5" and hides the leading digit.
		/// </summary>
		public void SetNumber( int number )
		{
			string text = number.ToString();
			for( int i = 0; i < Digits.Length; i++ ) {
				int at = text.Length - 1 - i;
				Digits[ i ].enabled = ( at >= 0 );
				if( at >= 0 ) {
					Digits[ i ].sprite = Resources.Load<Sprite>( "Number/" + text[ at ] );
				}
			}
		}
	}
}
