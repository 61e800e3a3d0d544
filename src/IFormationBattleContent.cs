/*
 * Contract for battle-preparation content that is bound to a BattlePrepareWindow and then
 * refreshed with data, conditions and button state.
 */
using System.Collections.Generic;

public interface IFormationBattleContent
{
    void BindFomationBoard(BattlePrepareWindow controller);

    void RenewData(object[] vars);

    void RefreshCondition(List<int> formationIDList, int petID);

    void RenewHelpBtn();

    void RenewFightBtn();
}
