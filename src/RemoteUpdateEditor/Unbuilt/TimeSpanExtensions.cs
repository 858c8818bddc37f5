/*
 * Formats a TimeSpan as words such as "1 Day 2 Hrs 30 Secs", listing days, hours, minutes and
 * seconds in that order and skipping any part that is zero.
 */
using System;
using System.Linq;
using System.Text;

namespace Ixretec.RemoteUpdateEditor
{
    public static class TimeSpanExtensions
    {
        /// <summary>
        /// Converts the value of a TimeSpan object to its display string equivalent.
        /// </summary>
        /// <returns>A display string.</returns>
        public static string ToDisplayString(this TimeSpan value)
        {
            StringBuilder builder = new StringBuilder();
            // Only positive parts are appended, and milliseconds are never shown.
            if (value.Days > 0)
            {
                builder.Append(value.Days + " Day");
                if (value.Days != 1)
                {
                    builder.Append("s");
                }
            }

            if (value.Hours > 0)
            {
                // A space is added only after an earlier part, so the result never begins with a
                // space.
                if (builder.Length > 0)
                {
                    builder.Append(" ");
                }
                builder.Append(value.Hours + " Hr");
                if (value.Hours != 1)
                {
                    builder.Append("s");
                }
            }

            if (value.Minutes > 0)
            {
                if (builder.Length > 0)
                {
                    builder.Append(" ");
                }
                builder.Append(value.Minutes + " Min");
                if (value.Minutes != 1)
                {
                    builder.Append("s");
                }
            }

            // Seconds are written when nonzero or when nothing else was written, so TimeSpan.Zero
            // gives "0 Secs" and 45 seconds gives "45 Secs". The plural s is left off only at
            // exactly 1, as in "1 Sec".
            if (builder.Length == 0 || value.Seconds > 0)
            {
                if (builder.Length > 0)
                {
                    builder.Append(" ");
                }
                builder.Append(value.Seconds + " Sec");
                if (value.Seconds != 1)
                {
                    builder.Append("s");
                }
            }
            
            return builder.ToString();
        }
    }
}
