/*
 * Describes one camera alarm: its index and monitoring type, and what happens when it triggers,
 * such as beeps, overlay, image storing, mailing or sending, and a digital output pulse. Paired
 * Retrieve and Apply calls handle its settings.
 */
using System;

namespace VALVOBEX.LiveNET.Interfaces
{
    public interface IAlarm
    {
        #region VALVOBEX.LiveNET.Interfaces.IAlarm Members

        int Index { get; set; }
        VALVOBEX.LiveNET.Alarms.MonitoringType Type { get;}
        string FriendlyName { get;}

        bool Active { get; set; }
        bool Trigged { get; set; }
        bool VisualBeep { get; set; }
        bool AudioBeep { get; set; }
        bool DisableNuc { get; set; }
        bool EnableOverlay { get; set; }
        bool StoreImage { get; set; }
        bool MailImage { get; set; }
        VALVOBEX.LiveNET.Alarms.MarkImage MarkImage { get; set; }
        bool SendImage { get; set; }

        int SetDigitalOutput { get; set; }
        int PulseTime { get; set; }

        DateTime TimeStamp { get; }
        /// <summary>
        /// The unit is passed in, so the same condition can be described in Celsius or Fahrenheit.
        /// </summary>
        string FriendlyCondition(VALVOBEX.LiveNET.TemperatureUnit unit);

        void Retrieve();
        void Apply();

        #endregion
    }
}
