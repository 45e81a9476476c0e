/*
 * Sends a purchase record to a remote logging endpoint as a GET request with a hash, handling one
 * request at a time through a coroutine that waits for the reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LogBuyBehaviour : MonoBehaviour
{
	private const string EventUrl = "http://payments.example/dinodefender/logPayments.php";
	
    /// <summary>
    /// Set while a request is in flight; it is cleared only at the end of InternalLogEvent.
    /// </summary>
    private bool _logging;

    public void LogEvent(string orderId, string packageName, string productId, string purchaseTime, string signature)
    {
		// A call made while another is still running is dropped, not queued, so that purchase is
		// never sent.
		if (_logging == false) {
			_logging = true;
			StartCoroutine(InternalLogEvent(orderId, packageName, productId, purchaseTime, signature));
		}
	}

    private IEnumerator InternalLogEvent(string orderId, string packageName, string productId, string purchaseTime, string signature)
    {
		string secretKey = "YOUR_SECRET_KEY";
		// The hash covers only orderId, productId, purchaseTime and the key, in that order;
		// packageName and signature travel in the request without being hashed.
		string hash = Highscore.CalculateMD5(orderId + productId + purchaseTime + secretKey);
		hash = hash.ToLower();

		string requestUrl = EventUrl;

		requestUrl += "?orderId=" + WWW.EscapeURL(orderId);
		requestUrl += "&packageName=" + WWW.EscapeURL(packageName);
		requestUrl += "&productId=" + WWW.EscapeURL(productId);
		requestUrl += "&purchaseTime=" + WWW.EscapeURL(purchaseTime);
		requestUrl += "&signature=" + WWW.EscapeURL(signature);
		
        requestUrl += "&action=save";
		requestUrl += "&secretKey=" + WWW.EscapeURL(hash);

		WWW request = new WWW (requestUrl);
		
        // Checks the request every 0.2 seconds instead of every frame.
        while (!request.isDone) 
        {
			yield return new WaitForSeconds(.2f);
		}
		
        if (request.error != null) 
        {
			Debug.LogWarning("Error logging");
		}
        else 
        {
            Debug.Log(request.text);
            Debug.Log("Logging done");
		}
        
		// Cleared after both success and error, so the next LogEvent call can send again.
		_logging = false;
	}
}
