/*
 * Drives the editor controls through their child NumericUpDown, TextBox and CheckBox controls and
 * reads back the editor's value or validation messages. It also checks how Range and RangeSpan
 * parse their text, snap a value onto their members and step between them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ixretec.RemoteUpdateEditor.Editors;
using Xunit;

namespace Ixretec.Tests
{
    public class EditorTests
    {
        [Fact]
        public void DecimalEditorSnapsTypedValuesAndStepsThroughTheRange()
        {
            // The range is 0 plus 90 to 1275 in steps of 5. The start value 40 is not a member,
            // and the editor shows 0 because 40 is nearer 0 than 90.
            var editor = new DecimalEditor("Value", 40, new Range("0,90-1275:5"));
            Assert.Equal(0, editor.Value);
            var box = TestHelpers.Find<NumericUpDown>(editor);

            // 93 is 3 from 90 and 2 from 95, so it snaps to 95.
            box.Value = 93;
            Assert.Equal(95, editor.Value);
            // UpButton moves to the next member, from 95 to 100, rather than by a fixed increment.
            box.UpButton();
            Assert.Equal(100, editor.Value);
            box.Value = 90;
            // Down from 90 jumps the gap to 0, and down again at the minimum stays at 0.
            box.DownButton();
            Assert.Equal(0, editor.Value);
            box.DownButton();
            Assert.Equal(0, editor.Value);
        }

        [Fact]
        public void DecimalEditorsShowTheFractionUnderACommaCulture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Under de-DE the decimal separator is a comma. Both editors must still show two
            // decimal places for a 0.25 step and a value of 2.75. The finally block restores the
            // thread's culture for the tests that follow.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                var range = new Range(new RangeSpan(0, 10, 0.25m));
                Assert.Equal(2, TestHelpers.Find<NumericUpDown>(new DecimalEditor("Value", 2.75m, range)).DecimalPlaces);
                Assert.Equal(2, TestHelpers.Find<NumericUpDown>(new NullableDecimalEditor("Value", "None", 2.75m, range)).DecimalPlaces);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TimeSpanEditorKeepsTheValueOnItsRange()
        {
            // The value and limits are in seconds, as the asserts show: 1270 on a 0 to 1275 range
            // in steps of 5.
            var editor = new TimeSpanEditor("Duration", 1270, 0, 1275, 5);
            var minutes = TestHelpers.Find<NumericUpDown>(editor, "minutesNumericUpDown");
            var seconds = TestHelpers.Find<NumericUpDown>(editor, "secondsNumericUpDown");

            // 1 minute 33 seconds is 93 seconds, which is off the 5-second grid and snaps to 95.
            minutes.Value = 1;
            seconds.Value = 33;
            Assert.Equal(TimeSpan.FromSeconds(95), editor.Value);
            // 21:11 is 1271 seconds, which snaps to 1270.
            minutes.Value = 21;
            seconds.Value = 11;
            Assert.Equal(TimeSpan.FromSeconds(1270), editor.Value);
            // One up step from 1270 gives the next member, 1275, and the seconds box is rewritten
            // to 15 (21 min 15 s).
            seconds.UpButton();
            Assert.Equal(TimeSpan.FromSeconds(1275), editor.Value);
            Assert.Equal(15, seconds.Value);
        }

        [Fact]
        public void StringEditorsReportALengthOutsideTheRange()
        {
            // Here the range limits the text length. Empty text has length 0, and the message
            // quotes the range text.
            var range = new Range("1-5");
            var editor = new StringEditor("Name", "abc", range);
            Assert.Empty(editor.DoValidation());
            TestHelpers.Find<TextBox>(editor).Text = string.Empty;
            Assert.Equal(new[] { "Name: Invalid length. Range 1-5." }, editor.DoValidation());

            // The nullable editor starts checked with a null value and reports nothing. Unchecking
            // it makes the text count, so six characters break the 1-5 length range.
            var nullable = new NullableStringEditor("Name", "Exclude", null, range);
            Assert.Null(nullable.ValueObject);
            Assert.Empty(nullable.DoValidation());
            TestHelpers.Find<CheckBox>(nullable).Checked = false;
            TestHelpers.Find<TextBox>(nullable).Text = "abcdef";
            Assert.Equal("abcdef", nullable.ValueObject);
            Assert.Equal(new[] { "Name: Invalid length. Range 1-5." }, nullable.DoValidation());
        }

        [Fact]
        public void ChoicesEditorKeepsTheBitsNoBoxCovers()
        {
            var values = new[] { new NamedValue<int>(1, "A"), new NamedValue<int>(2, "B") };
            // 0x13 holds the bits 1, 2 and 16. Only bits 1 and 2 have boxes, so clearing both
            // leaves 0x10, and checking B adds 2 to give 0x12.
            var editor = new ChoicesEditor("Options", 0x13, values, new Range("0-255"));
            var boxes = TestHelpers.All<CheckBox>(editor);
            Assert.All(boxes, b => Assert.True(b.Checked));

            foreach (var box in boxes)
            {
                box.Checked = false;
            }
            Assert.Equal(0x10, editor.ValueObject);
            boxes.Single(b => b.Text == "B").Checked = true;
            Assert.Equal(0x12, editor.ValueObject);
        }

        [Fact]
        public void RangeParsesSpansAndFindsNeighbours()
        {
            var range = new Range("0,90-1275:5");
            // ToString gives back the parsed text unchanged.
            Assert.Equal("0,90-1275:5", range.ToString());
            Assert.Equal(0, range.Min());
            Assert.Equal(1275, range.Max());
            Assert.True(range.Contains(95));
            Assert.False(range.Contains(93));
            Assert.False(range.Contains(45));
            Assert.Equal(95, range.Nearest(93));
            Assert.Equal(0, range.Nearest(40));
            Assert.Equal(90, range.Next(0));
            Assert.Equal(0, range.Previous(90));
            Assert.Null(range.Next(1275));
            Assert.Null(range.Previous(0));
            Assert.Equal(new decimal[] { 0, 90, 95, 100 }, range.Take(4));
            // One member comes from the lone 0 and 238 from 90 to 1275 in fives: (1275 - 90) / 5 +
            // 1.
            Assert.Equal(1 + 238, range.Count());
        }

        [Fact]
        public void RangeSpanKeepsAnOffGridMaximum()
        {
            // 10 is not on the 3-step grid from 0, but the span still ends with it after 9.
            var span = new RangeSpan("0-10:3");
            Assert.Equal(new decimal[] { 0, 3, 6, 9, 10 }, span);
            Assert.True(span.Contains(10));
            Assert.False(span.Contains(8));
            Assert.Equal(10, span.Next(9));
            Assert.Equal(6, span.Previous(7));
            Assert.Equal(5, span.Count());
            // The second span adds 4, which is already a member, and the result lists it once in
            // ascending order.
            Assert.Equal(new decimal[] { 2, 4, 6 }, new Range("2-6:2,4").ToArray());
        }
    }
}
