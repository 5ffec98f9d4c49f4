/*
 * Names six operating modes for a key element, numbered 0 to 5.
 */
namespace ObbeNor
{
    /// <summary>
    /// Because Off is 0, a default-initialized value is the do-nothing mode.
    /// </summary>
    public enum KeyElementOperatingMode
    {
        /// <summary>
        /// The knob doesn't do anything
        /// </summary>
        Off = 0,
        OSC = 1,
        /// <summary>
        /// The knob is assigned a media functionality
        /// </summary>
        Media = 2,
        Start = 3,
        Virtual = 4,
        /// <summary>
        /// The knob sends information via MQTT
        /// </summary>
        MQTT = 5
    };
}
