/*
 * Carries a parsed AlarmEvent to subscribers of Alarms.Alarm; the event is stored as given and
 * exposed read-only.
 */
using System;

namespace VALVOBEX.LiveNET
{
    public class AlarmEventArgs : EventArgs
    {
        private readonly AlarmEvent alarmEvent_;

        public AlarmEventArgs(AlarmEvent alarmEvent)
        {
            alarmEvent_ = alarmEvent;
        }

        public AlarmEvent AlarmEvent
        {
            get
            {
                return alarmEvent_;
            }
        }
    }
}
