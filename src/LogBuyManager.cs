/*
 * Creates the purchase logger on first use and forwards every call to it.
 */
using UnityEngine;


public static class LogBuyManager 
{
    private static LogBuyBehaviour _loggerObject;

    public static void LogEvent(string orderId, string packageName, string productId, string purchaseTime, string signature)
    {
        if (_loggerObject == null)
        {
            // The object is created only once and survives scene loads, so all purchases go
            // through one LogBuyBehaviour and its one-request-at-a-time rule.
            GameObject loggerGameObject = new GameObject("LogBuy", typeof(LogBuyBehaviour));
			GameObject.DontDestroyOnLoad(loggerGameObject);
            _loggerObject = loggerGameObject.GetComponent<LogBuyBehaviour>();
        }


        _loggerObject.LogEvent(orderId, packageName, productId, purchaseTime, signature);
    }
}
