/// <summary>
/// The game's clock.
/// </summary>
public static class HDTime
{
    public static System.DateTime Time
    {
        get { return System.DateTime.Now; }
    }
}
