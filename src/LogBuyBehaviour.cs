using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LogBuyBehaviour : MonoBehaviour
{
	private const string EventUrl = "http://payments.example/dinodefender/logPayments.php";
	
    private bool _logging;

    public void LogEvent(string orderId, string packageName, string productId, string purchaseTime, string signature)
    {
		if (_logging == false) {
			_logging = true;
			StartCoroutine(InternalLogEvent(orderId, packageName, productId, purchaseTime, signature));
		}
	}

    private IEnumerator InternalLogEvent(string orderId, string packageName, string productId, string purchaseTime, string signature)
    {
		string secretKey = "YOUR_SECRET_KEY";
		string hash = Highscore.CalculateMD5(orderId + productId + purchaseTime + secretKey);
		hash = hash.ToLower();

		string requestAdUrl = EventUrl;

		requestAdUrl += "?orderId=" + WWW.EscapeURL(orderId);
		requestAdUrl += "&packageName=" + WWW.EscapeURL(packageName);
		requestAdUrl += "&productId=" + WWW.EscapeURL(productId);
		requestAdUrl += "&purchaseTime=" + WWW.EscapeURL(purchaseTime);
		requestAdUrl += "&signature=" + WWW.EscapeURL(signature);
		
        requestAdUrl += "&action=save";
		requestAdUrl += "&secretKey=" + WWW.EscapeURL(hash);

		WWW hs_get = new WWW (requestAdUrl);
		
        while (!hs_get.isDone) 
        {
			yield return new WaitForSeconds(.2f);
		}
		
        if (hs_get.error != null) 
        {
			Debug.LogWarning("Error logging");
		}
        else 
        {
            Debug.Log(hs_get.text);
            Debug.Log("Logging done");
		}
        
		_logging = false;
	}
}
