/*
 * Reveals a string one character at a time. Each UpdateView call extends ViewString by one
 * character until it holds the whole string; after that it returns true and changes nothing.
 */
namespace GameSystem.ChapterPanel.Model {
	using UnityEngine;

	public class StringCounter : MonoBehaviour {

		private int _count = 0;
		private string _original = string.Empty;
		private string _view = string.Empty;

		private int _length { get { return _original.Length; } }


		public void Initialize( string original )
		{
			_count = 0;
			_view = string.Empty;
			_original = original;
		}


		public string ViewString
		{
			get { return _view; }
		}
		public bool UpdateView()
		{
			bool isMax = ( _count >= _length ) ? true : false;
			if( isMax ) {
				return true;
			}

			_count++;
			_view = _original.Substring( 0, _count );
			return false;
		}
	}
}
