/*
 * Names five encoder assignments, with None as 0 and the default.
 */
namespace ObbeNor
{
    public enum EncoderAssignmentMode
    {
        None = 0,
        Pan = 1,
        EQ = 2,
        Send = 3,
        FX = 4
    };
}
