/// <summary>
/// Sent with a sound id to have SoundManagerBehaviour play that sound.
/// </summary>
public class PlaySoundEvent : EventBase<string> {
}
