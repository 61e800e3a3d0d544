using System.Collections.Generic;
using Destiny.Framework;

namespace Destiny.Game
{
    /// <summary>
    /// 计算器: reads the experience tables (ExpSource) and the simple number tables
    /// (CalculationSource) the rules need. Initialize builds the lookups once the config tables
    /// are loaded; Initialize(true) builds them again.
    /// </summary>
    public class Calculation
    {
        /// <summary>
        /// The simple table whose KeyValueList maps a rarity number to the base experience a
        /// decomposed MoJing gives back. The number is this client's choice.
        /// </summary>
        public const int MoJingDecomposePaybackCalculationID = 55;

        private static Calculation _instance;

        private bool _initialized;

        private readonly Dictionary<ExpType, ExpSource> _expSourceByType = new Dictionary<ExpType, ExpSource>();

        private readonly Dictionary<int, int> _moJingDecomposePayback = new Dictionary<int, int>();

        private Calculation()
        {
        }

        public static Calculation Instance()
        {
            if (_instance == null)
            {
                _instance = new Calculation();
            }
            return _instance;
        }

        /// <summary>
        /// Builds the lookups from the loaded tables; does nothing when they are built already,
        /// unless force is true.
        /// </summary>
        public void Initialize(bool force = false)
        {
            if (_initialized && !force)
            {
                return;
            }
            _expSourceByType.Clear();
            _moJingDecomposePayback.Clear();

            // The first table of each type is that type's default table.
            List<ExpSource> expSources = SourceCache<ExpSource>.GetSourceList();
            for (int i = 0; i < expSources.Count; i++)
            {
                if (!_expSourceByType.ContainsKey(expSources[i].Type))
                {
                    _expSourceByType.Add(expSources[i].Type, expSources[i]);
                }
            }

            CalculationSource payback = SourceCache<CalculationSource>.GetSource(MoJingDecomposePaybackCalculationID);
            if (payback != null)
            {
                for (int i = 0; i < payback.KeyValueList.Count; i++)
                {
                    _moJingDecomposePayback[payback.KeyValueList[i].Key] = payback.KeyValueList[i].Value;
                }
            }
            _initialized = true;
        }

        /// <summary>
        /// The total experience at which level is reached (TotalValue of that level's row), from
        /// the table with ExpID id, or from the default table of type when id is 0. -1 when the
        /// table has no such level, as above the top level.
        /// </summary>
        public long GetLevelExp(int level, ExpType type, int id = 0)
        {
            Initialize();
            ExpSource source = id != 0 ? SourceCache<ExpSource>.GetSource(id) : _expSourceByType.Get(type);
            if (source == null)
            {
                return -1;
            }
            LevelExp levelExp = source.ExpTable.Find(t => t.Level == level);
            if (levelExp == null)
            {
                return -1;
            }
            return levelExp.TotalValue;
        }

        /// <summary>
        /// The base experience a decomposed MoJing of this rarity gives back; 0 for a rarity the
        /// table does not list.
        /// </summary>
        public int GetMoJingDecomposePaybackBaseExp(Rarity rarity)
        {
            Initialize();
            return _moJingDecomposePayback.Get((int)rarity);
        }
    }
}
