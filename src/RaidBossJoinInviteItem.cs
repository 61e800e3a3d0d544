/*
 * Shows one raid boss invitation. SetData fills the icon, name and level from a RaidBossInvite and
 * shows HP as 100%. RenewSimpleDisplay later supplies the real percentage and the boss's dead and
 * full state. Clicking join sends a QueryRaidBossDisplay request with the boss's UniqueID and then
 * raises InviteClick with the same id.
 */
using Destiny.Game;
using System;
using UnityEngine;

public class RaidBossJoinInviteItem : MonoBehaviour, IDataFill
{
    public EnemyIcon iconBoss;
    public UILabel txtBossName;
    public UILabel txtHPValue;
    public UILabel txtBossLV;
    public ButtonBase btnJoin;
    public ButtonBase btnJoinMax;
    public UISprite spDeadout;
    private RaidBossInvite inviteData;

    public Action<Guid> InviteClick;

    void Start()
    {
        // btnJoinMax is disabled so it only marks a full raid and cannot be clicked.
        btnJoinMax.SetButtonEnable(false, false, true);
        UIEventListener.Get(btnJoin.gameObject).onClick = onJoinClick;

    }

    public void SetData(object obj)
    {
        inviteData = (RaidBossInvite)obj;
        if (inviteData == null)
        {
            return;
        }
        iconBoss.SetMobData(inviteData.Data.MobData, inviteData.Level, inviteData.StarLevel);
        txtBossName.text = inviteData.Data.Name;
        txtBossLV.text = "Lv." + inviteData.Level;
        txtHPValue.text = "100%";
    }

    public void RenewSimpleDisplay(RaidBossSimpleDisplay display)
    {
        if (display == null)
        {
            return;
        }
        // HPPercent is a fraction, so 0.4567 is shown as "45.67%".
        txtHPValue.text = (display.HPPercent * 100).ToString("f2") + "%";
        // A dead boss shows the dead sprite and hides both buttons. A live boss at max shows only
        // the disabled max button. Any other live boss shows the join button.
        UnityHelper.SetGOActive(spDeadout, display.IsDead);
        UnityHelper.SetGOActive(btnJoin, !display.IsDead && !display.IsMax);
        UnityHelper.SetGOActive(btnJoinMax, !display.IsDead && display.IsMax);
    }


    void onJoinClick(GameObject go)
    {
        if (inviteData != null)
        {
            ClientHelper.SendRequest(this, GameRequestType.QueryRaidBossDisplay, inviteData.UniqueID);
            if (InviteClick != null)
            {
                InviteClick(inviteData.UniqueID);
            }
        }
    }

    /// <summary>
    /// Returns Guid.Empty until SetData has stored an invite.
    /// </summary>
    public Guid BossUniqueID
    {
        get {
            if (inviteData == null)
            {
                return Guid.Empty;
            }
            return inviteData.UniqueID;
        }
    }
}
