/// <summary>
/// Implicit values 0 to 3; Off is 0 and so the default.
/// </summary>
public enum ViewSynchronization
{
    /// <summary>
    /// Turns data sending off.
    /// </summary>
    Off,

    /// <summary>
    /// Sends data changes, using Reliable Delta Compression.
    /// </summary>
    ReliableDeltaCompressed,

    /// <summary>
    /// Sends data changes as a constant stream, without guarantees that all data is received.
    /// </summary>
    Unreliable,

    /// <summary>
    /// Sends data changes but uses no compression. Data is usually small and packed into a float[].
    /// </summary>
    UnreliableOnChange
}
