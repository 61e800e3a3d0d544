/*
 * Given a level, an ExpType, total experience and an optional id, works out progress within the
 * current level against the thresholds that Calculation supplies. Example: floor 100, ceiling 250
 * and exp 180 give LevelExp 80 of LevelExpMax 150.
 */
namespace Destiny.Game
{
	internal class LevelExpData
	{
		private long _levelExpCeil = 0;

		private long _levelExpFloor = 0;

		private long _levelExp = 0;

		private long _levelExpMax = 0;

		public LevelExpData(int level, ExpType type, long exp,int id=0)
		{
			_levelExpCeil = Calculation.Instance().GetLevelExp(level + 1,type,id);
			_levelExpFloor = Calculation.Instance().GetLevelExp(level, type,id);

			_levelExp = exp - _levelExpFloor;
			_levelExpMax = _levelExpCeil - _levelExpFloor;
			// A negative next-level threshold turns both progress values into -1, while the raw
			// ceiling and floor stay as fetched.
			if(_levelExpCeil<0)
			{
				_levelExp = -1;
				_levelExpMax = -1;
			}
		}
		public long LevelExpCeil { get { return _levelExpCeil; } }
		public long LevelExpFloor { get { return _levelExpFloor; } }
		public long LevelExp { get { return _levelExp; } }
		public long LevelExpMax { get { return _levelExpMax; } }
	}
}
