/// <summary>
/// Dir4.
/// </summary>
public enum Dir4
{
    /// <summary>
    /// Implicit values run from Top=0 to Right=3, so reordering changes any stored integer.
    /// </summary>
    Top,
    Bottm,
    Left,
    Right,
}
