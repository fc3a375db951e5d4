/// <summary>
/// Vertical align.
/// </summary>
public enum VerticalAlign
{
    /// <summary>
    /// Bottom is -1 and Top is +1, so default(VerticalAlign) is Mid.
    /// </summary>
    Bottom = -1,
    Mid = 0,
    Top = 1,
}
