using UnityEngine;

public class AskForReview : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Runs once per scene load; prompt text is localized through Language.Get.
		EtceteraAndroid.askForReview (2, 2, 100, Language.Get ("Please review"), Language.Get("Do you want to rate this game?"), false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
