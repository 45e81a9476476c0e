/*
 * Subscribes to the shared TestEvent while enabled and logs each payload it receives through
 * LoggerManager.
 */
using UnityEngine;

public class TestEventReceiver : MonoBehaviour {

	public TestEventReceiver() {
	}

	public void OnEnable() {
		EventAggregator.GetEvent<TestEvent>().Subscribe(OnTestEventReceive);
	}

	public void OnDisable() {
		EventAggregator.GetEvent<TestEvent>().Unsubscribe(OnTestEventReceive);
	}

	public void OnTestEventReceive(int payload) {
		LoggerManager.Info("Received: " + payload);
	}
}
