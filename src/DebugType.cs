/// <summary>
/// Kind of a DebugDisplay message.
/// </summary>
public enum DebugType
{
    LOG,
    WARNING,
    ERROR,
    FATAL_ERROR
}
