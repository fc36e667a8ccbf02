/*
 * Event data carrying a single measurement string, which handlers can read or replace through
 * Measure.
 */
using System;

namespace VALVOBEX.NorbeRix.Common.Camera
{
    public class MeasureEventArgs : EventArgs
    {
        private string _measure;

        public MeasureEventArgs(string measure)
        {
            _measure = measure;
        }

        public string Measure
        {
            get { return _measure; }
            set { _measure = value; }
        }
    }
}
