/*
 * Validation results, with Success at 0 as the default.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum WordValidateResult
    {
        /// <summary>
        /// An unassigned result reads as Success, so callers should set it explicitly.
        /// </summary>
        Success,
        TooLong,
        TooShort,
        InvalidString,
        Empty
    }
}
