/*
 * Small static helpers for the device's bytes: the two nibbles of a byte, a single bit, a
 * relative encoder step and a range check with a fallback value.
 */
namespace ObbeNor
{
    public static class Funcs
    {
        /// <summary>
        /// Lower four bits: 0x92 gives 2.
        /// </summary>
        public static byte GetLSB(byte b)
        {
            return (byte)(b & 0x0F);
        }

        /// <summary>
        /// Upper four bits: 0x92 gives 9.
        /// </summary>
        public static byte GetMSB(byte b)
        {
            return (byte)(b >> 4);
        }

        /// <summary>
        /// Bit index counts from the lowest bit, so bit 4 of 0x10 is set.
        /// </summary>
        public static bool GetBit(byte b, int index)
        {
            return (b & (1 << index)) != 0;
        }

        /// <summary>
        /// A relative encoder sends its step as a 7-bit two's complement: 1 to 63 turn up by that
        /// many steps, 127 down to 64 turn down by 1 to 64.
        /// </summary>
        public static int DecodeEncoder(int value)
        {
            value &= 0x7F;
            return value < 64 ? value : value - 128;
        }

        /// <summary>
        /// Returns value when it lies within min and max, both included, and defaultValue
        /// otherwise.
        /// </summary>
        public static int IsInRange(int value, int min, int max, int defaultValue)
        {
            return (value >= min && value <= max) ? value : defaultValue;
        }
    }
}
