/*
 * Edits one weekday's camera schedule: a day checkbox switches the row on, and two radio buttons
 * choose between a single start time and a repeating interval between start and end times.
 * SetOnControl copies the camera's stored values for a day into the child controls, and
 * SetInCamera writes them back. ValidateInput is meant to run before the write, since SetInCamera
 * stores the interval text as typed. SetEnabledStatus recomputes which editors are usable whenever
 * the day checkbox or either radio changes. Equals compares what two rows display.
 */
using System;
using System.Windows.Forms;
using VALVOBEX.LiveNET;
using VALVOBEX.NorbeRix.Monitor.Languages;
using VALVOBEX.NorbeRix.Common.Exceptions;
using VALVOBEX.NorbeRix.Common.Camera;

namespace VALVOBEX.NorbeRix.Monitor.Controls
{
    public partial class ScheduleDayControl : UserControl
    {
        /// <summary>
        /// Day used by the one-argument SetOnControl and SetInCamera overloads; the caller sets it
        /// through WeekDay, as the constructor does not.
        /// </summary>
        private WeekDay _weekday;

        public ScheduleDayControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised from chkDay_CheckedChanged with this control as sender, before the enabled state
        /// is recomputed.
        /// </summary>
        public event EventHandler CheckedChanged;

        /// <summary>
        /// The checkbox caption also prefixes every ValidationException message.
        /// </summary>
        public string WeekdayName
        {
            get { return this.chkDay.Text; }
            set { this.chkDay.Text = value; }
        }

        public WeekDay WeekDay
        {
            get { return _weekday; }
            set { _weekday = value; }
        }

        public bool Checked
        {
            get { return this.chkDay.Checked; }
            set { this.chkDay.Checked = value; }
        }

        /// <summary>
        /// Set resource strings to Controls.
        /// </summary>
        public void LoadResourceStrings()
        {
            rdoOnce.Text = MonitorResources.RADIO_ONCE;
            rdoInterval.Text = MonitorResources.RADIO_INTERVAL;
            lblEnd.Text = MonitorResources.LABEL_END;
            lblHour.Text = MonitorResources.LABEL_HOUR;
            lblMin.Text = MonitorResources.LABEL_MINUTES;
            lblStart.Text = MonitorResources.LABEL_START;
        }

        #region events

        /// <summary>
        /// Checking one radio unchecks the other, so a switch can fire both handlers; this is
        /// harmless because SetEnabledStatus always rebuilds the same state from scratch.
        /// </summary>
        private void rdoOnce_CheckedChanged(object sender, EventArgs e)
        {
            this.SetEnabledStatus();
        }

        /// <summary>
        /// Disables everything and then enables only what applies. An unchecked day leaves all
        /// seven editors disabled. A checked day enables both radios plus dtmOnce in Once mode, and
        /// otherwise the four interval editors, which also covers the case where neither radio is
        /// checked. Exceptions are logged and not rethrown.
        /// </summary>
        private void SetEnabledStatus()
        {
            try
            {
                DisableAll();
                if (chkDay.Checked)
                {
                    rdoOnce.Enabled = true;
                    rdoInterval.Enabled = true;
                    if (rdoOnce.Checked)
                    {
                        dtmOnce.Enabled = true;
                    }
                    else
                    {
                        dtmStart.Enabled = true;
                        dtmEnd.Enabled = true;
                        txtHour.Enabled = true;
                        txtMin.Enabled = true;
                    }
                }

            }
            catch (Exception ex)
            {
                _log.Error("Failed to set enabled status", ex);
            }
        }

        /// <summary>
        /// chkDay is left enabled so the day can always be ticked again.
        /// </summary>
        private void DisableAll()
        {
            dtmOnce.Enabled = false;

            dtmStart.Enabled = false;
            dtmEnd.Enabled = false;
            txtHour.Enabled = false;
            txtMin.Enabled = false;

            rdoOnce.Enabled = false;
            rdoInterval.Enabled = false;
        }

        private void rdoInterval_CheckedChanged(object sender, EventArgs e)
        {
            SetEnabledStatus();
        }

        /// <summary>
        /// Subscribers are notified first, then the editors' enabled state follows the new checkbox
        /// value.
        /// </summary>
        private void chkDay_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckedChanged != null)
            {
                CheckedChanged(this, e);
            }

            SetEnabledStatus();
        }

        #endregion

        #region Methods

        /// <summary>
        /// dtmStart and dtmOnce both load the stored start time, so both modes share one start
        /// value. If the interval text is malformed, the exception stops the method before the
        /// times and enabled state are updated. DateTime.Parse of a time such as "08:30" gives the
        /// current date at 08:30.
        /// </summary>
        public void SetOnControl(ValvobexCamera camera, WeekDay weekDay)
        {
            chkDay.Checked = camera.Scheduling.GetScheduleActivate(weekDay);

            if (camera.Scheduling.GetScheduleRepeat(weekDay))
                rdoInterval.Checked = true;
            else
                rdoOnce.Checked = true;

            SetIntervalOnControl(camera.Scheduling.GetScheduleInterval(weekDay));

            dtmStart.Value = DateTime.Parse(camera.Scheduling.GetScheduleStart(weekDay));
            dtmOnce.Value = DateTime.Parse(camera.Scheduling.GetScheduleStart(weekDay));
            dtmEnd.Value = DateTime.Parse(camera.Scheduling.GetScheduleStop(weekDay));

            // The assignments above fire the handlers only when a value actually changes, so this
            // call covers the unchanged case.
            this.SetEnabledStatus();

        }

        public void SetOnControl(ValvobexCamera camera)
        {
            SetOnControl(camera, this.WeekDay);
        }


        /// <summary>
        /// For example, "1:30" puts "1" in hours and "30" in minutes, while "90" or "1:30:00"
        /// throws. The parts are copied without checking that they are numbers.
        /// </summary>
        private void SetIntervalOnControl(string interval)
        {
            string[] values = interval.Split(':');
            if (values.Length == 2)
            {
                txtHour.Text = values[0];
                txtMin.Text = values[1];
            }
            else
            {
                throw new ApplicationException("Incorrect interval in camera: " + interval);
            }
        }

        public void SetInCamera(ValvobexCamera camera)
        {
            SetInCamera(camera, this.WeekDay);
        }

        /// <summary>
        /// The activation flag is always written, but other values only when the day is checked, so
        /// an unchecked day keeps its earlier start, stop and interval. Once mode writes only
        /// repeat=false and the start. Times use the 24-hour "HH:mm" format, so 2:05 PM becomes
        /// "14:05".
        /// </summary>
        public void SetInCamera(ValvobexCamera camera, WeekDay day)
        {
            camera.Scheduling.SetScheduleActivate(day,this.chkDay.Checked);

            if (chkDay.Checked)
            {
                string t;
                if (rdoOnce.Checked)
                {
                    camera.Scheduling.SetScheduleRepeat(day, false);
                    t = this.dtmOnce.Value.ToString("HH:mm");
                    camera.Scheduling.SetScheduleStart(day, t);
                }
                else
                {
                    camera.Scheduling.SetScheduleRepeat(day, true);

                    t = this.dtmStart.Value.ToString("HH:mm");
                    camera.Scheduling.SetScheduleStart(day, t);

                    t = this.dtmEnd.Value.ToString("HH:mm");
                    camera.Scheduling.SetScheduleStop(day, t);

                    camera.Scheduling.SetScheduleInterval(day, this.GetIntervalFromControl());
                }
            }
        }

        /// <summary>
        /// Joins the raw text without padding, so "2" and "5" give "2:5".
        /// </summary>
        private string GetIntervalFromControl()
        {
            return this.txtHour.Text + ":" + this.txtMin.Text;
        }

        /// <summary>
        /// Checks only a checked day in Interval mode, and throws at the first failure in this
        /// order: empty hour, empty minute, hour outside 0–23, minute outside 0–59, both zero,
        /// start later than end. A start equal to the end passes. Once mode is not checked.
        /// </summary>
        public void ValidateInput()
        {
            string msg;

            if (Checked && rdoInterval.Checked)
            {
                if (String.IsNullOrEmpty(txtHour.Text))
                {
                    msg = String.Format("{0} - {1}", chkDay.Text,
                                        MonitorResources.INCORRECT_INTERVAL_HOUR);
                    throw new ValidationException(msg);
                }
                
                if (String.IsNullOrEmpty(txtMin.Text))
                {
                    msg = String.Format("{0} - {1}", chkDay.Text,
                                        MonitorResources.INCORRECT_INTERVAL_MINUTE);
                    throw new ValidationException(msg);
                }

                int hour;
                bool hourValid = Int32.TryParse(txtHour.Text, out hour);

                if (!hourValid || hour < 0 || hour > 23)
                {
                    msg = String.Format("{0} - {1}", chkDay.Text,
                                        MonitorResources.INCORRECT_INTERVAL_HOUR);
                    throw new ValidationException(msg);
                }

                int min;
                bool minValid = Int32.TryParse(txtMin.Text, out min);

                if (!minValid || min < 0 || min > 59)
                {
                    msg = String.Format("{0} - {1}", chkDay.Text,
                                        MonitorResources.INCORRECT_INTERVAL_MINUTE);
                    throw new ValidationException(msg);
                }
                 
                if(hour == 0 && min == 0)
                {
                    msg = String.Format("{0} - {1}", chkDay.Text,
                                        MonitorResources.INTERVAL_MUST_BE_SET);
                    throw new ValidationException(msg);
                }

                if (dtmStart.Value > dtmEnd.Value)
                {
                    msg = String.Format("{0} - {1}", chkDay.Text,
                                        MonitorResources.START_MUST_BE_BEFORE_END);
                    throw new ValidationException(msg);
                }
            }
        }

        /// <summary>
        /// This is an overload, not an override of object.Equals. It compares the text the pickers
        /// display, not their Values, and it ignores chkDay. If this row has neither radio checked,
        /// the interval fields are compared.
        /// </summary>
        public bool Equals(ScheduleDayControl sd2)
        {
            if (sd2 == null)
                return false;

            if (this.rdoInterval.Checked != sd2.rdoInterval.Checked)
                return false;

            if (this.rdoOnce.Checked)
            {
                if (this.dtmOnce.Text != sd2.dtmOnce.Text)
                    return false;
            }
            else
            {
                if (this.dtmStart.Text != sd2.dtmStart.Text)
                    return false;

                if (this.dtmEnd.Text != sd2.dtmEnd.Text)
                    return false;

                if (this.txtHour.Text != sd2.txtHour.Text)
                    return false;

                if (this.txtMin.Text != sd2.txtMin.Text)
                    return false;
            }
            return true;
        }

        #endregion
        /// <summary>
        /// Logger for this class, used when SetEnabledStatus fails.
        /// </summary>
        private static log4net.ILog _log = log4net.LogManager.GetLogger(
                           System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
