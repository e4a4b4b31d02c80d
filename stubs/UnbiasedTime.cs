// Stand-in for the UnbiasedTime plugin (UnbiasedTime.Instance.Now()). A plain stand-in, not the
// library: Now() is the device clock plus a shift that a host or a test may set (to move days on).
using System;

public class UnbiasedTime
{
    private static readonly UnbiasedTime instance = new UnbiasedTime();

    /// <summary>The one shared instance.</summary>
    public static UnbiasedTime Instance { get { return instance; } }

    /// <summary>Added to the device clock; zero unless a host sets it.</summary>
    public TimeSpan shift = TimeSpan.Zero;

    /// <summary>The device's local time plus shift.</summary>
    public DateTime Now()
    {
        return DateTime.Now + shift;
    }
}
