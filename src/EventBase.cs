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
		if (_subscribers != null) {
			_subscribers(payload);
		}
	}
}
