/// <summary>
/// An event carrying an int payload, shared through EventAggregator.
/// </summary>
public class TestEvent : EventBase<int> {

	public TestEvent() : base() {
	}

}
