/*
 * Holds the default byte values for the standard display settings: the clip, auto drop and stereo
 * mode flags, the auto drop speed and the display mode.
 */
namespace ObbeNor
{
    public class DeviceDefines
    {
        public const byte StandardDisplayClipEnabled = 1;
        public const byte StandardDisplayAutoDropEnabled = 1;
        public const byte StandardDisplayStereoModeEnabled = 0;
        public const byte StandardDisplayAutoDropSpeed = 100;
        public const byte StandardDisplayDisplayMode = 0;
    }
}
