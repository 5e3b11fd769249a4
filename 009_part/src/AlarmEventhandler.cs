/// <summary>
/// Handler signature that takes the raising object and event data naming the alarm kind.
/// </summary>
public delegate void AlarmEventHandler(object sender, AlarmEventArgs e);
