using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace DockLib
{
    /// <summary>
    /// Estimates the time left to reach TargetValue from the progress marked during the last
    /// WindowDuration.
    /// </summary>
    public class RemainingTimer
    {
        private readonly Stopwatch m_Watch = new Stopwatch();
        private readonly Queue<KeyValuePair<long, long>> m_Marks = new Queue<KeyValuePair<long, long>>();
        private long m_LastValue;

        public long TargetValue { get; set; }
        public TimeSpan WindowDuration { get; set; }
        public long ElapsedMilliseconds { get { return m_Watch.ElapsedMilliseconds; } }

        public RemainingTimer()
        {
            WindowDuration = new TimeSpan(0, 1, 0);
        }

        public void Start()
        {
            m_Watch.Start();
        }

        public void Pause()
        {
            m_Watch.Stop();
        }

        public void StopAndReset()
        {
            m_Watch.Reset();
            m_Marks.Clear();
            m_LastValue = 0;
        }

        /// <summary>
        /// Records the value reached now; marks older than the window are dropped.
        /// </summary>
        public void Mark(long value)
        {
            long now = m_Watch.ElapsedMilliseconds;
            m_Marks.Enqueue(new KeyValuePair<long, long>(now, value));
            while (m_Marks.Count > 2 && now - m_Marks.Peek().Key > WindowDuration.TotalMilliseconds)
                m_Marks.Dequeue();
            m_LastValue = value;
        }

        /// <summary>
        /// The time left as h:mm:ss, or "" while there is no rate to go by.
        /// </summary>
        public override string ToString()
        {
            if (m_Marks.Count < 2)
                return "";
            KeyValuePair<long, long> first = m_Marks.Peek();
            long elapsed = m_Watch.ElapsedMilliseconds - first.Key;
            long done = m_LastValue - first.Value;
            if (elapsed <= 0 || done <= 0)
                return "";
            TimeSpan left = TimeSpan.FromMilliseconds((double)Math.Max(0, TargetValue - m_LastValue) * elapsed / done);
            return String.Format("{0}:{1:00}:{2:00}", (int)left.TotalHours, left.Minutes, left.Seconds);
        }
    }
}
