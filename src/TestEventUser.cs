using UnityEngine;

public class TestEventUser : MonoBehaviour {

	public TestEventUser() {
	}

	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
	
		// Pressing E publishes payload 99 to every TestEvent subscriber.
		if (Input.GetKeyDown(KeyCode.E)) {
			EventAggregator.GetEvent<TestEvent>().Publish(99);
		}
	}
}
