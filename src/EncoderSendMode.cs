/*
 * Names four send modes numbered 1 to 4; no member is 0, the value default(EncoderSendMode)
 * yields.
 */
namespace ObbeNor
{
    /// <summary>
    /// Describes the dial rotation modes. They change the values that are sent out via
    /// MIDI-CC when an encoder is rotated, or a new value is received.
    /// </summary>
    public enum EncoderSendMode
    {
        Normal = 1,
        Mackie = 2,
        Absolute = 3,
        MackieInv = 4
    };
}
