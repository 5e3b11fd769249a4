/*
 * Event data that carries one alarm kind; the setter is public, so any handler receiving the args
 * can change it.
 */
using System;

public class AlarmEventArgs : EventArgs
{
    private AlarmTypen alarmTyp;
    
    public AlarmTypen AlarmTyp
    {
        get
        {
            return alarmTyp;
        }
        set
        {
            alarmTyp = value;
        }
    }
}
