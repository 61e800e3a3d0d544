/*
 * Unlock conditions with gaps: None is 0, and values 1 and 4 to 7 name nothing.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum SystemUnLockCondition
    {
        None,
        Level = 2,
        CreatedName,
        /// <summary>
        /// FirstToTower is 8, so NoviceComplete is 9 and CopyPassed is 10.
        /// </summary>
        FirstToTower = 8,
        NoviceComplete,
        CopyPassed,
    }
}
