/*
 * Formats a TimeSpan as readable text, for example a span of 90061 seconds gives "1 Day 1 Hr 1 Min
 * 1 Sec". Units that are zero are left out. A unit gets a plural "s" whenever its count is not 1,
 * including 0.
 */
using System;
using System.Text;

namespace Ixretec.RemoteUpdateEditor
{
    public static class TimeSpanExtensions
    {
        public static String ToDisplayString (this TimeSpan value)
        {
            var sb = new StringBuilder();
            if (value.Days > 0)
            {
                sb.Append(value.Days + " Day");
                if (value.Days != 1)
                {
                    sb.Append("s");
                }
            }
            if (value.Hours > 0)
            {
                if (sb.Length > 0)
                {
                    sb.Append(" ");
                }
                sb.Append(value.Hours + " Hr");
                if (value.Hours != 1)
                {
                    sb.Append("s");
                }
            }
            if (value.Minutes > 0)
            {
                if (sb.Length > 0)
                {
                    sb.Append(" ");
                }
                sb.Append(value.Minutes + " Min");
                if (value.Minutes != 1)
                {
                    sb.Append("s");
                }
            }
            // Seconds are written when they are nonzero or when nothing has been written yet, so a
            // zero span gives "0 Secs" and exactly one hour gives "1 Hr". Milliseconds are
            // ignored, and a negative span fails every > 0 test, so it prints only its seconds
            // component.
            if (sb.Length == 0 || value.Seconds > 0)
            {
                if (sb.Length > 0)
                {
                    sb.Append(" ");
                }
                sb.Append(value.Seconds + " Sec");
                if (value.Seconds != 1)
                {
                    sb.Append("s");
                }
            }
            return sb.ToString();
        }
    }
}
