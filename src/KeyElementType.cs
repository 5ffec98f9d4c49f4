/*
 * Names six kinds of control element, numbered 0 to 5 starting with Knob.
 */
namespace ObbeNor
{
    public enum KeyElementType
    {
        Knob = 0,
        Encoder = 1,
        /// <summary>
        /// An absolute fader 
        /// </summary>
        Fader = 2,
        Display = 3,
        VUMeter = 4,
        RGB = 5
    };
}
