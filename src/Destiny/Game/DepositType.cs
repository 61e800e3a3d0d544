using System;

namespace Destiny.Game
{
    /// <summary>
    /// Why a currency gain or payment happened (DepositGain/DepositPay Int[0]). Only RMBBuyRMB is
    /// named in src; 0 is left for an unset reason.
    /// </summary>
    [Serializable]
    public enum DepositType
    {
        /// <summary>
        /// Gain from the RMB-buys-RMB activity; CoreDispatcher queues these in
        /// LocalCache.CacehGainValue instead of adding them at once.
        /// </summary>
        RMBBuyRMB = 1,
    }
}
