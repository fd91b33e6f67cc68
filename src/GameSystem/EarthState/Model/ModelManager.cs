/*
 * Computes what the earth state window shows for a chapter: the next key item, a two-line chapter
 * label and the percentage of analysed crops. Initialize fills all three, and the properties then
 * return the cached values.
 */
using UnityEngine;

namespace GameSystem.EarthState.Model {
	public class ModelManager : MonoBehaviour
	{
		public Controller Controller = null;

		private int _percent = 0;


		private string _chapterName = "第一阶段\r\r\r\r\r";
		public string ChapterName { get { return _chapterName; } }


		private ENUM.ID _nextKey = ENUM.ID.stonetool;
		public ENUM.ID NextKey { get { return _nextKey; } }


		public int Percent { get { return _percent; } }



		private int _getPercentValue()
		{
			// Scans crop conditions 0 to 99, so the condition array needs at least 100 entries.
			ENUM.Condition[] conditions = Controller.GameSystem.GameDataBase.CropCondition.Param.Condition;

			int start = 0;
			int end = 99;

			int count = 0;
			for( int i = start; i <= end; i++ ) {
				if( conditions[ i ] == ENUM.Condition.ANALYS ) {
					count ++;
				}
			}

			// The count is divided by 99. For example, 50 analysed gives 50.5, truncated to 50; 99
			// gives 100; and 100 gives about 101, clamped to 100.
			float per = (float)( count - start ) / (float)end;
			per *= 100.0f;
			int res = (int)per;
			if( res > 100 ) {
				res = 100;
			}
			if( res < 0 ) {
				res = 0;
			}

			return res;
		}

		private string _getChapterName( int chapter )
		{
			// Each label is a stage line and a name line joined by \n, and unknown chapters get
			// chapter 0's label.
			switch( chapter ) {
				case 0 : return "第一阶段\n初生时代\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r";
				case 1 : return "第二阶段\n石器时代\r\r\r\r\r\r\r\r\r\r\r\r\r";
				case 2 : return "第三阶段\n青铜时代\r\r\r\r\r\r\r\r\r\r\r\r\r\r";
				case 3 : return "第四阶段\n冰河时代\r\r\r\r\r\r\r\r\r\r\r\r";
				case 4 : return "第五阶段\n混沌时代\r\r\r\r\r\r\r\r\r\r\r\r";
				case 5 : return "第六阶段\n骑士时代\r\r\r\r\r\r\r\r\r\r\r\r\r\r";
				case 6 : return "第七阶段\n探索时代\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r";
				case 7 : return "第八阶段\n蒸汽时代\r\r\r\r\r\r\r\r\r\r\r\r\r";
				case 8 : return "第九阶段\n帝国时代\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r";
				case 9 : return "最终阶段\n植被行星\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r";
				default: return "第一阶段\n初生时代\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r\r";
			}
		}

		private ENUM.ID _getKeyID( int chapter )
		{
			// Unknown chapters fall back to stonetool, the same as chapter 0.
			switch( chapter ) {
				case 0: return ENUM.ID.stonetool;
				case 1: return ENUM.ID.bonefire;
				case 2: return ENUM.ID.wheel;
				case 3: return ENUM.ID.gladius;
				case 4: return ENUM.ID.gunpowder;
				case 5: return ENUM.ID.printpress;
				case 6: return ENUM.ID.coke;
				case 7: return ENUM.ID.engine;
				case 8: return ENUM.ID.planet;
				case 9: return ENUM.ID.repairearth;
				default:return ENUM.ID.stonetool;
			}
		}

		public void Initialize( int chapter )
		{
			_nextKey = _getKeyID( chapter );
			_chapterName = _getChapterName( chapter );
			_percent = _getPercentValue();
		}
	}
}
