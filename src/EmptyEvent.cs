/// <summary>
/// Empty event.
/// </summary>
public delegate void EmptyEvent();
