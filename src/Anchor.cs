/// <summary>
/// Anchor.
/// </summary>
public enum Anchor
{
    /// <summary>
    /// Implicit values are left=0, mid=1, right=2, so reordering changes any stored integer.
    /// </summary>
    left,
    mid,
    right,
}
