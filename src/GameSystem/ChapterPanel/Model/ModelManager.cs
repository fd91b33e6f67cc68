/*
 * Runs the chapter title reveal. Initialize picks the chapter's number and name strings and resets
 * both counters. Loop then reschedules itself with Invoke: it types out the number one character
 * every 0.08 seconds, pauses 0.66 seconds, types out the name, pauses again, stops the wheel, and
 * closes the window 1.6 seconds later. _phase carries the current step between calls, and
 * Initialize must run before Loop.
 */
namespace GameSystem.ChapterPanel.Model {
	using UnityEngine;

	public class ModelManager : MonoBehaviour
	{
		public Controller Controller = null;
		// 進化システム番号
		public StringCounter StringCounterNumber = null;
		// 進化システム名
		public StringCounter  StringCounterName = null;



		private int _phase = 0;
		private string _originalNumber = "第一阶段\r\r\r\r\r";
		private string _originalName = "初生时代\r\r\r\r\r\r\r\r\r\r\r\r";
		private float _updateTime = 0.08f;
		private float _betweenTime = 0.66f;



		public ModelManager() {}



		// 初期化処理
		public void Initialize(int chapter)
		{
			// Chapters 0 to 9 each have their own text, and any other value falls back to chapter
			// 0's. Each trailing \r adds one more typing tick.
			switch(chapter) {
				case 0 : _originalNumber = "第一阶段\r\r\r\r\r";	_originalName = "初生时代\r\r\r\r\r\r\r\r\r\r\r\r";		break;
				case 1 : _originalNumber = "第二阶段\r\r\r\r\r";	_originalName = "石器时代\r\r\r\r\r\r\r\r";				break;
				case 2 : _originalNumber = "第三阶段\r\r\r\r\r";	_originalName = "青铜时代\r\r\r\r\r\r\r\r\r";				break;
				case 3 : _originalNumber = "第四阶段\r\r\r\r\r";	_originalName = "冰河时代\r\r\r\r\r\r\r";					break;
				case 4 : _originalNumber = "第五阶段\r\r\r\r\r";	_originalName = "混沌时代\r\r\r\r\r\r\r";					break;
				case 5 : _originalNumber = "第六阶段\r\r\r\r\r";	_originalName = "骑士时代\r\r\r\r\r\r\r\r\r";				break;
				case 6 : _originalNumber = "第七阶段\r\r\r\r\r";	_originalName = "探索时代\r\r\r\r\r\r\r\r\r\r\r\r";		break;
				case 7 : _originalNumber = "第八阶段\r\r\r\r\r";	_originalName = "蒸汽时代\r\r\r\r\r\r\r\r";				break;
				case 8 : _originalNumber = "第九阶段\r\r\r\r\r";	_originalName = "帝国时代\r\r\r\r\r\r\r\r\r\r\r";			break;
				case 9 : _originalNumber = "最终阶段\r\r\r\r\r\r\r\r\r";	_originalName = "植被行星\r\r\r\r\r\r\r\r\r\r";			break;
				default: _originalNumber = "第一阶段\r\r\r\r\r";	_originalName = "初生时代\r\r\r\r\r\r\r\r\r\r\r\r";		break;
			}

			StringCounterNumber.Initialize( _originalNumber );
			StringCounterName.Initialize( _originalName );
			_phase = 0;
		}



		public void Loop() 
		{
			// In phase 0, the tick that finds the number complete only moves to phase 1, and phase
			// 1 only schedules the pause, so the pause begins one tick after the last character.
			if( _phase == 0 ) {
				bool isMax = StringCounterNumber.UpdateView();
				if( !isMax ) {
					Controller.CallUpdateViewChapterNumber( StringCounterNumber.ViewString );
				} else {
					_phase = 1;
				}
				Invoke( "Loop", _updateTime );
			} else if( _phase == 1 ) {
				_phase = 2;
				Invoke( "Loop", _betweenTime );
			} else if ( _phase == 2 ) {
				// Unlike phase 0, the tick that completes the name schedules the pause directly.
				bool isMax = StringCounterName.UpdateView();
				if( !isMax ) {
					Controller.CallUpdateViewChapterName( StringCounterName.ViewString );
					Invoke( "Loop", _updateTime );
				} else  {
					_phase = 3;
					Invoke( "Loop", _betweenTime );
				}
			} else if( _phase == 3 ) {
				_phase = 4;
				Controller.CallStopWheel();
				Invoke( "Loop", 1.6f );
			} else if ( _phase == 4 ) {
				Controller.CallCloseWindow();
			}
		}
	}
}
