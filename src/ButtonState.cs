/*
 * Names the three button states with fixed integer values 0 to 2.
 */
namespace ObbeNor
{
    /// <summary>
    /// State of a key button on the controller (off, on, blinking).
    /// </summary>
    public enum ButtonState
    {
        Off = 0,
        On = 1,
        Blinking = 2
    };
}
