/*
 * Shows one player who can be invited to a raid boss fight, switching between an invite button and
 * a disabled re-invite button with a countdown. SetData stores the entry, sets the avatar and
 * calls renewState. RenewData updates the stored entry's invite time and calls renewState again.
 * When seconds remain, renewState registers _refreshInviteTime with TimerManager. That task counts
 * _nextInviteSec down, then removes itself and calls renewState again. OnDisable removes the task
 * so it does not keep running for a hidden item.
 */
using System;
using UnityEngine;
using Destiny.Game;

public class RaidBossInvitePlayerItem : MonoBehaviour, IDataFill
{
    public GamerAvatarIcon iconAvatar;
    public ButtonBase btnInvite;
    public ButtonBase btnReInvite;
    public UILabel txtWarState;
    public UILabel txtJoinedState;

    private RaidBossInvite_UI inviteGamerData;


    private int _nextInviteSec;

    void Start()
    {
        UIEventListener.Get(btnInvite.gameObject).onClick = onInviteClick;
    }

    void OnDisable()
    {
        TimerManager.RemoveTask(_refreshInviteTime);
    }

    public void SetData(object obj)
    {
        RaidBossInvite_UI data = (RaidBossInvite_UI)obj;
        inviteGamerData = data;
        if (data == null)
        {
            return;
        }
        iconAvatar.SetSocialGamer(inviteGamerData.FriendGamer, true);

        renewState();
    }

    public void RenewData(RaidBossInvite_UI inviteData)
    {
        if (inviteData == null)
        {
            return;
        }
        // Only NextInviteTime is copied into the entry stored by SetData, so the avatar and other
        // fields stay as they were.
        inviteGamerData.NextInviteTime = inviteData.NextInviteTime;
        renewState();
    }

    private void renewState()
    {
        if (inviteGamerData == null)
        {
            return;
        }

        if (inviteGamerData.NextInviteSec <= 0)
        {
            UnityHelper.SetGOActive(btnInvite, true);
            UnityHelper.SetGOActive(btnReInvite, false);
        }
        else
        {
            // The re-invite button only displays the countdown, so it is disabled before it is
            // shown.
            btnReInvite.SetButtonEnable(false, false, true);
            UnityHelper.SetGOActive(btnInvite, false);
            UnityHelper.SetGOActive(btnReInvite, true);
            
            _nextInviteSec = inviteGamerData.NextInviteSec;
            TimerManager.AddTask(1, _refreshInviteTime);
            // The countdown is started here so the label shows at once instead of staying blank
            // until the first timer tick.
            _refreshInviteTime();
        }

    }

    private void onInviteClick(GameObject go)
    {
        if (inviteGamerData == null)
        {
            return;
        }
    }
    /// <summary>
    /// With NextInviteSec 3, the label shows 3s, 2s, 1s and then 0s. After that the counter reaches
    /// -1, the label is cleared, the task is removed and renewState checks NextInviteSec again.
    /// </summary>
    private void _refreshInviteTime()
    {
        btnReInvite.txtNum.text = _nextInviteSec + "s";
        _nextInviteSec--;
        if (_nextInviteSec < 0)
        {
            btnReInvite.txtNum.text = "";
            TimerManager.RemoveTask(_refreshInviteTime);
            renewState();
        }
    }

    /// <summary>
    /// Returns Guid.Empty until SetData has stored an entry.
    /// </summary>
    public Guid ItemGamerID
    {
        get {
            if (inviteGamerData == null)
            {
                return Guid.Empty;
            }
            return inviteGamerData.GamerID;
        }
    }
}
