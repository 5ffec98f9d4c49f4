/*
 * Names four help-text corners; in each value bit 1 marks bottom and bit 0 marks right, so
 * BottomRight is 3.
 */
namespace ObbeNor
{
    /// <summary>
    /// Where the (potentially rotate) help text should be posited.
    /// </summary>
    public enum HelpPosition
    {
        TopLeft = 0,
        TopRight = 1,
        BottomLeft = 2,
        BottomRight = 3
    };
}
