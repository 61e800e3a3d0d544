/*
 * Writes one record into the attached UILabel, formatting a translated template with the record's
 * gamer name, reward and the translated RMB value-type name.
 */
using UnityEngine;
using Destiny.Game;

public class CatchMoneyRecoredLabel : MonoBehaviour,IDataFill
{
    private UILabel txtLog;

    public void SetData(object obj)
    {
        // The label is fetched on the first fill, then reused.
        if (txtLog == null)
        {
            txtLog = this.GetComponent<UILabel>();
        }
        RMBBuyRMBRecord item = (RMBBuyRMBRecord)obj;
        txtLog.text = string.Format(TranslationHelper.Translate("Msg_ZCHDJL"), item.GamerName, item.Reward, GameValueType.RMB.EnumToString().Translate());
    }
}
