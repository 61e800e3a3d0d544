/*
 * Contract for objects that renew their effect for a given EffectLevelType.
 */
using Destiny.BattleRound;

public interface IEffectConfigUser
{
    void RenewEffect(EffectLevelType type);
}
