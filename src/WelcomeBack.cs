/*
 * Works out how many days have passed since the last saved start date, caps gaps of 15 to 100 days
 * at 15, logs the minutes, and saves today's date for the next start.
 */
using UnityEngine;
using System;

public class WelcomeBack : MonoBehaviour {

	private bool _alreadyShown;
	public AlertTextBehaviour _alertTextWelcomeback;
	public static string _WELCOMEBACKLASTLOGIN = "WELCOMEBACKLASTLOGIN";

	void Start() {

		System.DateTime today = System.DateTime.Today;
		// When no date is saved or parsing fails, this stays DateTime.MinValue. The gap is then
		// far over 100 days and is not capped.
		DateTime lastTime = new DateTime();
		string strParsed = PlayerPrefs.GetString(_WELCOMEBACKLASTLOGIN, string.Empty);
		if(strParsed != string.Empty)
			DateTime.TryParse(strParsed, out lastTime);



		double minutesSinceLast = (today - lastTime).TotalMinutes;
		// For example, 4320 / 60 / 24 = 3.
		double daysSinceLast = (minutesSinceLast / 60) / 24;

		/*hack to prevent startday 32 on Android causes wrong result */
		if (daysSinceLast < 100 && daysSinceLast > 15)
			daysSinceLast = 15;



		Debug.Log("minutes since last: " + minutesSinceLast);

		// Saved as a short date string in the current culture. TryParse reads it back using that
		// same culture.
		PlayerPrefs.SetString(_WELCOMEBACKLASTLOGIN, today.ToShortDateString());
		PlayerPrefs.Save();
	}
}
