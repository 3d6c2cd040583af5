// Stand-in for the Partytrack ad-tracking SDK (a native plug-in): there is no tracking service
// here, so each call is only written to the log.
using UnityEngine;

public static class Partytrack
{
    public static void start(int appId, string appKey) { Debug.Log("Partytrack start " + appId + " " + appKey); }

    public static void sendEvent(int eventId) { Debug.Log("Partytrack event " + eventId); }

    public static void sendPayment(string itemName, int itemNum, string currency, double price)
    {
        Debug.Log("Partytrack payment " + itemName + " x" + itemNum + " " + price + " " + currency);
    }
}
