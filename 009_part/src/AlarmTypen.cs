/// <summary>
/// Alarm kinds carried by AlarmEventArgs; this is not a flags enum, so All is a separate value.
/// </summary>
public enum AlarmTypen
{
    Up,
    Down,
    All,
    Overflow,
    Underflow
}
