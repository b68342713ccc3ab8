using System;

namespace DockLib
{
    /// <summary>
    /// The device's first-use day, stored as a count of days since 1 January 1970.
    /// </summary>
    public class FirstUseDate
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1);
        private readonly int m_StartDay;

        public FirstUseDate(int startDay)
        {
            m_StartDay = startDay;
        }

        /// <summary>
        /// The date in the current culture's short form, as DateTime.TryParse reads it.
        /// </summary>
        public string getDate()
        {
            return Epoch.AddDays(m_StartDay).ToShortDateString();
        }
    }
}
