/// <summary>
/// The game's log switch, handed to the native logger.
/// </summary>
public static class HDLog
{
    public static bool Log = true;
}
