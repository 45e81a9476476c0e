/// <summary>
/// Upgrade-screen events with an int payload; weapon selection carries the chosen weapon number.
/// </summary>
public class UpgradeRequestRefresh : EventBase<int>
{
}

public class WeaponSelectedEvent : EventBase<int>
{
}

public class CloseOverlayEvent : EventBase<int>
{
}

public class OnDarkOverlayClicked : EventBase<int>
{
}

public class UpgradablePropertySelectedEvent : EventBase<int>
{
}
