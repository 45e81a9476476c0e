/// <summary>
/// Property kind of the older per-weapon upgrade model (UpgradableProperty); no caller names a
/// value.
/// </summary>
public enum WeaponPropertyType
{
}
