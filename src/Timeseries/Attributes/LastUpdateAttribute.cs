/*
 * Holds a timestamp and renders it as the current culture's short date, a space, then the short
 * time.
 */
using System;

namespace Models.Timeseries.Attributes
{
    public class LastUpdateAttribute
    {
        public DateTime Value { get; set; }

        public LastUpdateAttribute(DateTime dateTime)
        {
            Value = dateTime;
        }

        public override string ToString()
        {
            return Value.ToShortDateString() + " " + Value.ToShortTimeString();
        }
    }
}
