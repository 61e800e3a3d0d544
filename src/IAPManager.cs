using System.Collections.Generic;
using PlatformSDK;

/// <summary>
/// 内购管理: sets the store's billing up with the products the server sells.
/// </summary>
public class IAPManager
{
    private static IAPManager _instance;

    public static IAPManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new IAPManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// idList holds the product IDs (ProductIDListQuery); tokenShop is the server's shop token.
    /// </summary>
    public void ReadyToInitSDK(List<int> idList, string tokenShop)
    {
        List<string> productIDs = new List<string>();
        if (idList != null)
        {
            idList.ForEach(id => productIDs.Add(id.ToString()));
        }
        Billing.Init(productIDs, tokenShop);
    }
}
