/*
 * Names the eight states of the device link with explicit values 0 to 7; because Connected is 0, a
 * default-initialized ConnectionState reads as Connected.
 */
namespace ObbeNor
{
    /// <summary>
    /// Overall state of the communication with the controller device.
    /// </summary>
    public enum ConnectionState
    {
        /// <summary>
        /// Connection has been established succesfully
        /// </summary>
        Connected = 0,
        WaitingForDevice = 1,
        Connecting = 2,
        /// <summary>
        /// Initial state when connection has been deactivated
        /// </summary>
        Disconnected = 3,
        /// <summary>
        /// Initial state when connection has been lost
        /// </summary>
        ConnectionLost = 4,
        /// <summary>
        /// Controller reports to be already occupied by another Connector
        /// </summary>
        Occupied = 5,
        PotentiallyConnected = 6,
        /// <summary>
        /// Values are set by hand, so a new member must get an unused number, or C# accepts the
        /// duplicate as an alias.
        /// </summary>
        Error = 7
    };
}
