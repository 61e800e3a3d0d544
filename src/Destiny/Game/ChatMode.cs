using System;

namespace Destiny.Game
{
    /// <summary>
    /// How a chat message is delivered. Only OnlySound is named in src; 0 is left for the
    /// default mode.
    /// </summary>
    [Serializable]
    public enum ChatMode
    {
        /// <summary>
        /// A voice message with no text.
        /// </summary>
        OnlySound = 1,
    }
}
