/// <summary>
/// Float event.
/// </summary>
public delegate void FloatEvent(float value);
