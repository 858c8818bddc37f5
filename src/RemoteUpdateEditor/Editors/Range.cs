using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Ixretec.RemoteUpdateEditor.Editors
{
    /// <summary>
    /// Represents a union of spans of values.
    /// </summary>
    public class Range : IEnumerable<decimal>
    {
        /// <summary>
        /// Spans may overlap and may come in any order; every lookup scans all of them.
        /// </summary>
        private List<RangeSpan> spans;

        /// <summary>
        /// Returns a list of spans contained in that range.
        /// </summary>
        public List<RangeSpan> Spans
        {
            get { return spans; }
        }
        
        /// <summary>
        /// Constructor with a string that contains a comma-delimited
        /// list of range spans.
        /// </summary>
        public Range(string s)
        {
            spans = new List<RangeSpan>();
            // "0-10:2,15" gives two spans. Split always returns at least one token, so an empty
            // string reaches RangeSpan and fails to parse there.
            foreach (string token in s.Split(','))
                spans.Add(new RangeSpan(token));
        }

        public Range(decimal min, decimal max) : this(new RangeSpan(min, max))
        {
        }
        
        /// <summary>
        /// Constructor with one or more range spans.
        /// </summary>
        public Range(params RangeSpan[] spans)
        {
            this.spans = new List<RangeSpan>(spans);
        }

        /// <summary>
        /// Converts the value of the current range to its
        /// eqivalent string representation, delimiting range spans
        /// with the ',' character.
        /// </summary>
        public override string ToString()
        {
            return string.Join(",", Spans.Select(x => x.ToString()).ToArray());
        }

        /// <summary>
        /// Returns true if any range span contains the specified value. 
        /// </summary>
        public bool Contains(decimal value)
        {
            return Spans.Any(x => x.Contains(value));
        }

        /// <summary>
        /// Returns the lowest possible value of the range.
        /// </summary>
        public decimal Min()
        {
            // With no spans this returns decimal.MaxValue, and Max() likewise returns
            // decimal.MinValue.
            decimal minValue = decimal.MaxValue;
            foreach (RangeSpan span in spans)
                if (span.Min < minValue) minValue = span.Min;
            return minValue;
        }

        /// <summary>
        /// Returns the highest possible value of the range.
        /// </summary>
        public decimal Max()
        {
            decimal maxValue = decimal.MinValue;
            foreach (RangeSpan span in spans)
                if (span.Max > maxValue) maxValue = span.Max;
            return maxValue;
        }

        /// <summary>
        /// Returns the nearest value immediately preceding the specified value
        /// with the same step interval as one of the range spans.
        /// </summary>
        public decimal? Previous(decimal value)
        {
            RangeSpan containingSpan;
            return Previous(value, out containingSpan);
        }

        /// <summary>
        /// Same as above, but returns also the range span that contains the value.
        /// </summary>
        public decimal? Previous(decimal value, out RangeSpan containingSpan)
        {
            containingSpan = null;
            decimal minDelta = decimal.MaxValue;
            decimal? nearestValue = null;
            foreach (RangeSpan span in Spans)
            {
                decimal? previousValue = span.Previous(value);
                if (previousValue != null)
                {
                    decimal delta = value - previousValue.Value;
                    // The strict comparison keeps the first span on ties. The result is null, with
                    // a null span, when no span has a value below.
                    if (delta < minDelta)
                    {
                        minDelta = delta;
                        nearestValue = previousValue;
                        containingSpan = span;
                    }
                }
            }
            return nearestValue;
        }

        /// <summary>
        /// Returns the nearest value immediately following the specified value
        /// with the same step interval as on of the range spans.
        /// </summary>
        public decimal? Next(decimal value)
        {
            RangeSpan containingSpan;
            return Next(value, out containingSpan);
        }

        /// <summary>
        /// Same as above, but returns also the range span that contains the value.
        /// </summary>
        public decimal? Next(decimal value, out RangeSpan containingSpan)
        {
            containingSpan = null;
            decimal minDelta = decimal.MaxValue;
            decimal? nearestValue = null;
            foreach (RangeSpan span in Spans)
            {
                decimal? nextValue = span.Next(value);
                if (nextValue != null)
                {
                    decimal delta = nextValue.Value - value;
                    // The strict comparison keeps the first span on ties. The result is null when
                    // the value is at or above every span's Max.
                    if (delta < minDelta)
                    {
                        minDelta = delta;
                        nearestValue = nextValue;
                        containingSpan = span;
                    }
                }
            }
            return nearestValue;
        }
        
        /// <summary>
        /// Returns the nearest value lower or higher than the specified value
        /// with the same step interval as one of the range spans.
        /// </summary>
        public decimal Nearest(decimal value)
        {
            RangeSpan containingSpan;
            return Nearest(value, out containingSpan);
        }
        
        /// <summary>
        /// Same as above, but returns also the range span that contains the value.
        /// </summary>
        public decimal Nearest(decimal value, out RangeSpan containingSpan)
        {
            // With no spans this returns 0 and a null span.
            containingSpan = null;
            decimal minDelta = decimal.MaxValue;
            decimal nearestValue = 0;
            foreach (RangeSpan span in Spans)
            {
                decimal spanNearest = span.Nearest(value);
                decimal delta = Math.Abs(spanNearest - value);
                // For "0-10:2,15" and 13, the first span gives 10 (delta 3) and the second gives
                // 15 (delta 2), so 15 wins. Ties keep the earlier span.
                if (delta < minDelta)
                {
                    minDelta = delta;
                    nearestValue = spanNearest;
                    containingSpan = span;
                }
            }
            return nearestValue;
        }
        
        /// <summary>
        /// Implementation of GetEnumerator method from IEnumerable interface.
        /// </summary>
        public IEnumerator<decimal> GetEnumerator()
        {
            // Walks upward through the union using Next, so overlapping spans merge into one
            // ascending sequence without repeats: "0-4:2,1-3" yields 0, 1, 2, 3, 4.
            decimal? value = Min();
            while (value != null)
            {
                yield return value.Value;
                value = Next(value.Value);
            }
        }

        /// <summary>
        /// Implementation of GetEnumerator method from IEnumerable interface.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
