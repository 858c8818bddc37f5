using System;
using System.Collections.Generic;

namespace Ixretec.RemoteUpdateEditor.Editors
{
    /// <summary>
    /// Representation of an interval between two numbers with
    /// a specific step between those numbers.
    /// </summary>
    public class RangeSpan : IEnumerable<decimal>
    {
        /// <summary>
        /// Constructor with a string that contains
        /// the minimum, maximum and step separated by - and : characters.
        /// </summary>
        public RangeSpan(string s)
        {
            // Accepts forms like "0-10:2" (Min 0, Max 10, Step 2), "0-10" (Step defaults to 1) and
            // "5" (Min and Max both 5).
            string[] tokens = s.Split(':');
            string[] parts = tokens[0].Split('-');
            Min = decimal.Parse(parts[0]);
            Max = (parts.Length == 1) ? Min : decimal.Parse(parts[1]);
            Step = (tokens.Length == 1) ? 1 : decimal.Parse(tokens[1]);
        }
        
        public RangeSpan(decimal value) : this(value, value)
        {
        }
        
        public RangeSpan(decimal min, decimal max) : this(min, max, 1)
        {
        } 
        
        /// <summary>
        /// Constructor with the minimum, maximum and step values.
        /// </summary>
        public RangeSpan(decimal min, decimal max, decimal step)
        {
            Min = min;
            Max = max;
            Step = step;
        }
        
        public decimal Min { get; set; }
        public decimal Max { get; set; }
        /// <summary>
        /// Step is a divisor in Contains, Count and the stepping methods, so it must be nonzero,
        /// and the enumerator needs it positive to end.
        /// </summary>
        public decimal Step { get; set; }
        
        /// <summary>
        /// Converts the value of the current range span
        /// to its equivalent string representation,
        /// delimiting minimum, maximum and step with the '-' and ':' characters.
        /// </summary>
        public override string ToString()
        {
            string s = Min.ToString();
            // A single value is written alone and a step of 1 is left out, matching the parse
            // defaults, so the text parses back to the same span.
            if (Max != Min)
            {
                s += "-" + Max;
                if (Step != 1) s += ":" + Step;
            }
            return s;
        }

        /// <summary>
        /// Returns true if the value is between the minimum and maximum values,
        /// and is equal to one of the regularly spaced values of the interval.
        /// </summary>
        public bool Contains(decimal value)
        {
            // Max is accepted even when it is off the step grid: 0-10:3 contains 0, 3, 6, 9 and
            // 10, but not 8.
            return value == Max || (value >= Min && value < Max && (value - Min)%Step == 0);
        }

        /// <summary>
        /// Returns the number of regularly spaced values of the interval.
        /// </summary>
        public long Count()
        {
            // An off-grid Max counts as one more value: for 0-10:2 this is (10 / 2) + 1 = 6, and
            // for 0-10:3 it is 4 + 1 = 5.
            return (long)decimal.Ceiling((Max - Min) / Step) + 1;
        }

        /// <summary>
        /// Returns the value with the specified index.
        /// </summary>
        public decimal this[long index]
        {
            get
            {
                decimal value = Min + Step*index;
                // The first index past the grid yields an off-grid Max: for 0-10:3, index 4 gives
                // 12, and 12 - 3 < 10, so it returns 10. Index 5 throws.
                if (value > Max)
                {
                    if (value - Step < Max) return Max;
                    else throw new IndexOutOfRangeException();
                }
                else return value;
            }
        }

        /// <summary>
        /// Returns the value immediately preceding the specified value,
        /// with the same interval between values as current span. 
        /// </summary>
        public decimal? Previous(decimal value)
        {
            if (value <= Min)
                return null;
            if (value > Max)
                return Max;
            decimal d = (value - Min)/Step;
            // An on-grid value steps back one; an off-grid value floors. For 0-10:3, 7 gives 6, 6
            // gives 3, and 10 gives 9.
            return Min + (d%1 == 0 ? d - 1 : decimal.Floor(d))*Step;
        }        

        /// <summary>
        /// Returns the value immediately following the specified value,
        /// with the same interval between values as current span.
        /// </summary>
        public decimal? Next(decimal value)
        {
            if (value >= Max)
                return null;
            if (value < Min)
                return Min;
            decimal d = (value - Min)/Step;
            // For 0-10:3, 7 gives 9, and 9 gives 12, which is clamped to 10.
            d = Min + (d%1 == 0 ? d + 1 : decimal.Ceiling(d))*Step;
            return (d > Max) ? Max : d;
        }

        /// <summary>
        /// Returns regularly spaced value nearest to specified value.
        /// </summary>
        public decimal Nearest(decimal value)
        {
            if (value >= Max)
                return Max;
            if (value <= Min)
                return Min;
            decimal d = (value - Min)/Step;
            // Halfway points round up toward Max: for 0-10:2, 3 gives 4. An off-grid Max wins
            // when it is as near: for 0-10:3, 9.5 gives 10.
            d = Min + decimal.Round(d, MidpointRounding.AwayFromZero)*Step;
            return (d > Max || Max - value <= Math.Abs(value - d)) ? Max : d;
        }

        /// <summary>
        /// Implementation of GetEnumerator method from IEnumerable interface.
        /// </summary>
        public IEnumerator<decimal> GetEnumerator()
        {
            decimal value = Min;
            while (value < Max)
            {
                // Yields the grid values below Max, then Max exactly once, including when Min
                // equals Max.
                yield return value;
                value += Step;
            }
            yield return Max;
        }
        
        /// <summary>
        /// Implementation of GetEnumerator method from IEnumerable interface.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
