/*
 * Tests the version 0, 1 and 2 request wrappers. Each test builds a wrapper, adds settings by item
 * type name, edits them through the returned editor controls, and checks both the item display
 * strings and the bytes from GetData. Data is read back through TestHelpers.Unscramble, which
 * leaves byte 0 as it is, undoes the password XOR on the rest and strips a two-byte checksum.
 * SettingsAfterTime then checks and drops the four time bytes. The last test gives the request a
 * fixed Time so that its exact bytes can be compared.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ixretec.RemoteUpdate;
using Ixretec.RemoteUpdateEditor;
using Xunit;

namespace Ixretec.Tests
{
    public class Request0To2Tests
    {
        /// <summary>
        /// Looks up an item type by Name among the wrapper's types for no profile; Single fails the
        /// test when the name is missing or appears twice.
        /// </summary>
        private static NamedEnum Type(UpdateRequestWrapper wrapper, string name)
        {
            return wrapper.GetItemTypes(null).Single(t => t.Name == name);
        }

        /// <summary>
        /// Returns the setting bytes of the wrapper's current update after checking that its time
        /// stamp is the current time.
        /// </summary>
        private static byte[] SettingsAfterTime(UpdateRequestWrapper wrapper)
        {
            // Taken before GetData, so the stamped time can only be equal or later; it is whole
            // seconds since 1970 in UTC.
            var before = (uint)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            var body = TestHelpers.Unscramble(wrapper.GetData());
            // Bytes 1 to 4 are the time, most significant first: 0x69, 0x57, 0x35, 0xA5 give
            // 0x695735A5 = 1767323045, the fixed Time of the last test.
            var time = (uint)((body[1] << 24) | (body[2] << 16) | (body[3] << 8) | body[4]);
            // Two seconds of slack covers the clock ticking between the reading above and GetData.
            Assert.InRange(time, before, before + 2);
            // Skip(5) drops the version byte and the four time bytes.
            return body.Skip(5).ToArray();
        }

        [Fact]
        public void Version0WrapperAddsEditsAndRemovesSettings()
        {
            var wrapper = new UpdateRequest0WrapperFor9601Dgs();
            // AddItem returns the new item's index in Items, here 0 and then 1 in the order of
            // adding.
            Assert.Equal(0, wrapper.AddItem(null, 0, Type(wrapper, "Timings")));
            Assert.Equal(1, wrapper.AddItem(null, 0, Type(wrapper, "Callable")));
            // A new item carries default values, and its display string shows them.
            Assert.Equal("TBR: 5 Mins, TTKT: 21 Mins 15 Secs", wrapper.Items[0].DisplayString);

            var editors = wrapper.GetItemEditors(1);
            // editors[0] holds the radio buttons for the Callable value.
            TestHelpers.All<RadioButton>(editors[0]).Single(b => b.Text == "False").Checked = true;
            // UpdateItem copies the editor values into the item and reports success.
            Assert.True(wrapper.UpdateItem(1, editors));
            Assert.Equal("False", wrapper.Items[1].DisplayString);
            wrapper.RemoveItem(0);

            // Byte 0 is the request version and is not scrambled, so it can be read from GetData
            // directly.
            Assert.Equal(0, wrapper.GetData()[0]);
            // Only the edited Callable setting remains, because Timings was removed.
            Assert.Equal(new byte[] { 2, 0 }, SettingsAfterTime(wrapper));
        }

        [Fact]
        public void Version1WrapperAddsEditsAndRemovesSettings()
        {
            var wrapper = new UpdateRequest1WrapperFor9601DgsLP100();
            wrapper.AddItem(null, 0, Type(wrapper, "BlockInvalidGpsReports"));
            wrapper.AddItem(null, 0, Type(wrapper, "OutputPinStates"));
            Assert.Equal("All Reports Regardless", wrapper.Items[0].DisplayString);

            var editors = wrapper.GetItemEditors(0);
            // Index 1 of the combo box is the choice shown below as Block Invalid Reports.
            TestHelpers.Find<ComboBox>(editors[0]).SelectedIndex = 1;
            wrapper.UpdateItem(0, editors);
            Assert.Equal("Block Invalid Reports", wrapper.Items[0].DisplayString);
            wrapper.RemoveItem(1);

            Assert.Equal(1, wrapper.GetData()[0]);
            // OutputPinStates was removed, so these bytes belong to the edited
            // BlockInvalidGpsReports alone.
            Assert.Equal(new byte[] { 9, 1 }, SettingsAfterTime(wrapper));
        }

        [Fact]
        public void Version2WrapperAddsEditsAndRemovesSettings()
        {
            var wrapper = new UpdateRequest2WrapperFor9601DgsLP();
            wrapper.AddItem(null, 0, Type(wrapper, "NormalCallable"));
            wrapper.AddItem(null, 0, Type(wrapper, "TestTimings"));

            var editors = wrapper.GetItemEditors(1);
            // The editor splits the duration into minutes and seconds boxes, which are found by
            // their designer names.
            TestHelpers.Find<NumericUpDown>(editors[0], "minutesNumericUpDown").Value = 7;
            TestHelpers.Find<NumericUpDown>(editors[0], "secondsNumericUpDown").Value = 30;
            wrapper.UpdateItem(1, editors);
            Assert.Equal("TBR: 7 Mins 30 Secs, TTKT: 21 Mins 15 Secs", wrapper.Items[1].DisplayString);
            wrapper.RemoveItem(0);

            Assert.Equal(2, wrapper.GetData()[0]);
            // 0x01C2 is 450, the 7 min 30 s just entered, and 0x04FB is 1275, the default 21 min
            // 15 s.
            Assert.Equal(new byte[] { 2, 0, 0, 0x01, 0xC2, 0x04, 0xFB }, SettingsAfterTime(wrapper));
        }

        [Fact]
        public void ASecondAddOfTheSameSettingIsRefused()
        {
            var wrapper = new UpdateRequest2WrapperFor9601DgsLP();
            wrapper.AddItem(null, 0, Type(wrapper, "SignalingRepetitions"));
            var data = SettingsAfterTime(wrapper);

            // A second add of a type already present returns -1 and leaves both Items and the
            // settings bytes as they were.
            Assert.Equal(-1, wrapper.AddItem(null, 0, Type(wrapper, "SignalingRepetitions")));
            Assert.Single(wrapper.Items);
            Assert.Equal(data, SettingsAfterTime(wrapper));
        }

        [Fact]
        public void ResetEmptiesItemsAndRequest()
        {
            var wrapper = new UpdateRequest1WrapperFor9601DgsLP100();
            wrapper.AddItem(null, 0, Type(wrapper, "NormalTimings"));
            wrapper.AddItem(null, 0, Type(wrapper, "DeliveryShortCode"));
            // Reset clears the items and the request's settings; the version and time bytes are
            // still written.
            wrapper.Reset();

            Assert.Empty(wrapper.Items);
            Assert.Empty(SettingsAfterTime(wrapper));
        }

        [Fact]
        public void AWrapperOnAnExistingRequestListsItsSettingsInOrder()
        {
            var request = new UpdateRequest2();
            // 0x21 is binary 100001, so pins 0 and 5 are set, as the display checked below shows.
            request.IncludeOutputPinStates(0x21);
            // 7.5 displays as 7 Mins 30 Secs and 60 as 1 Min, so the first value is in minutes and
            // the second in seconds.
            request.IncludeNormalTimings(7.5, 60);
            request.IncludeMotionSensorBegin(3, 1);

            // Wrapping an existing request lists its settings in the wrapper's own order, not in
            // the order they were included.
            var wrapper = new UpdateRequest2WrapperFor9601DgsLP(request);
            Assert.Equal(new[] { "NormalTimings", "MotionSensorBegin", "OutputPinStates" }, wrapper.Items.Select(i => i.Type.Name));
            Assert.Equal("TBR: 7 Mins 30 Secs, TTKT: 1 Min", wrapper.Items[0].DisplayString);
            Assert.Equal("0: 1, 1: 0, 2: 0, 3: 0, 4: 0, 5: 1", wrapper.Items[2].DisplayString);
        }

        [Fact]
        public void TheChecksumAndThePasswordScrambleTheUpdate()
        {
            // A fixed Time makes the time bytes, and so the whole update, known in advance.
            var request = new UpdateRequest0 { Time = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc) };
            request.IncludeDeliveryShortCode(7);
            var update = request.GetUpdate();
            // This update unscrambles with the helper's default password, so the request uses that
            // password until one is set; the short code 7 is the last byte.
            Assert.Equal(new byte[] { 0, 0x69, 0x57, 0x35, 0xA5, 3, 7 }, TestHelpers.Unscramble(update));

            // A new password changes the XOR on every byte after the first, but the body
            // underneath stays the same.
            request.Password = "abcdefgh";
            var other = request.GetUpdate();
            Assert.NotEqual(update, other);
            Assert.Equal(TestHelpers.Unscramble(update), TestHelpers.Unscramble(other, "abcdefgh"));
        }
    }
}
