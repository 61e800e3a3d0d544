using System.Globalization;
using PlatformSDK;

/// <summary>
/// The game's facade over the platform SDKs: the account, the store's billing and the event
/// reports (entering a server, the gamer's name and level, items and currencies changing).
/// </summary>
public class SDK
{
    private static SDK _instance;

    public static SDK Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new SDK();
            }
            return _instance;
        }
    }

    private static string gamerID
    {
        get { return LocalCache.Gamer.GamerID; }
    }

    public void SendLogout()
    {
        Analytics.Report("Logout", gamerID);
        Account.SignOut();
    }

    public void EnterServer()
    {
        Analytics.Report("EnterServer", gamerID, LocalCache.Gamer.GamerName, LocalCache.Gamer.Level.ToString());
    }

    public void CreateGamer()
    {
        Analytics.Report("CreateGamer", gamerID, LocalCache.Gamer.GamerName);
    }

    /// <summary>
    /// isCreate is true for the name given when the gamer is created.
    /// </summary>
    public void ChangeNickName(string name, bool isCreate)
    {
        Analytics.Report("ChangeNickName", gamerID, name, isCreate.ToString());
    }

    public void GamerLevelUp()
    {
        Analytics.Report("LevelUp", gamerID, LocalCache.Gamer.Level.ToString());
    }

    /// <summary>
    /// Buys productID in the store for the order the server created (PaymentCreated). The server
    /// learns of the payment from the store and answers PaymentDone; an unpaid purchase ends
    /// here.
    /// </summary>
    public void DoPay(string payType, string productID, string tokenShop, string serverID, int times, double cost)
    {
        if (Billing.Purchase(productID, tokenShop) != PurchaseState.Paid)
        {
            Logger.Log("pay ", productID, ": unpaid");
            UIManager.HideLoading();
            return;
        }
        Analytics.Report("Pay", gamerID, payType, productID, serverID, times.ToString(), cost.ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Finishes an order the server has already credited, and reports it as a charge.
    /// </summary>
    public void ChargeSuccess(string orderID, string productID)
    {
        ChargeSuccess(orderID, productID, false, 1);
    }

    /// <summary>
    /// Finishes the store's purchase of the credited order; only a new charge is reported, not
    /// one resumed from an earlier session.
    /// </summary>
    public void ChargeSuccess(string orderID, string productID, bool isNew, int times)
    {
        Billing.Consume(productID);
        if (isNew)
        {
            Analytics.Report("ChargeSuccess", gamerID, orderID, productID, times.ToString());
        }
    }

    /// <summary>
    /// isGain is "1" for items gained and "0" for items spent; total is the gamer's number of
    /// the item afterwards.
    /// </summary>
    public void ItemChange(string isGain, string reason, string price, string itemType, string itemID, string number, string total)
    {
        Analytics.Report("ItemChange", gamerID, isGain, reason, price, itemType, itemID, number, total);
    }

    public void ChangeGold(bool isGain, string reason, string number, int value)
    {
        reportCurrency("Gold", isGain, reason, number, value);
    }

    public void ChangeRMB(bool isGain, string reason, string number, int value)
    {
        reportCurrency("RMB", isGain, reason, number, value);
    }

    public void ChangeEnerge(bool isGain, string reason, string number, int value)
    {
        reportCurrency("Energy", isGain, reason, number, value);
    }

    private static void reportCurrency(string currency, bool isGain, string reason, string number, int value)
    {
        Analytics.Report("Change" + currency, gamerID, isGain ? "1" : "0", reason, number, value.ToString());
    }
}
