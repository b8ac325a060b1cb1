// Stands in for the TalkingData Game Analytics SDK (TalkingDataGA, TDGAAccount, AccountType,
// TDGAItem, TDGAVirtualCurrency): analytics calls are accepted and dropped.
using System.Collections.Generic;

public enum AccountType
{
    TYPE1 = 11,
    TYPE10 = 20,
}

public class TalkingDataGA
{
    public static void OnStart(string appID, string channelId)
    {
    }

    public static void OnEnd()
    {
    }

    public static void OnEvent(string actionId, Dictionary<string, object> parameters)
    {
    }
}

public class TDGAAccount
{
    public static TDGAAccount SetAccount(string accountId)
    {
        return new TDGAAccount();
    }

    public void SetAccountType(AccountType type)
    {
    }

    public void SetLevel(int level)
    {
    }
}

public class TDGAItem
{
    public static void OnPurchase(string item, int itemNumber, double priceInVirtualCurrency)
    {
    }
}

public class TDGAVirtualCurrency
{
    public static void OnChargeRequest(string orderId, string iapId, double currencyAmount, string currencyType, double virtualCurrencyAmount, string paymentType)
    {
    }
}
