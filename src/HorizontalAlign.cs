/// <summary>
/// Horizontal align.
/// </summary>
public enum HorizontalAlign
{
    /// <summary>
    /// The explicit -1/0/1 values keep a signed direction, and default(HorizontalAlign) is Mid.
    /// </summary>
    Left = -1,
    Mid = 0,
    Right = 1,
}
