/// <summary>
/// An event with a payload of type T; every subscriber gets each Publish, once per Subscribe.
/// </summary>
public class EventBase<T> {

	public delegate void EventAction(T payload);

	private EventAction _subscribers;

	public void Subscribe(EventAction action) {
		_subscribers += action;
	}

	public void Unsubscribe(EventAction action) {
		_subscribers -= action;
	}

	public void Publish(T payload) {
		// The invocation list is fixed here, so handlers may (un)subscribe while it runs.
		EventAction subscribers = _subscribers;
		if (subscribers != null) {
			subscribers(payload);
		}
	}
}
