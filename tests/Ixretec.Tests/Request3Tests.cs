/*
 * Tests the version 3 wrapper and UpdateRequest3 across the model catalogues. It covers the
 * catalogue getters found by reflection, a round trip of every generic item through its editors,
 * items grouped under profile header items, header removal, special duration values and a one-byte
 * length variant. The Add helper, which the editor tests also use, resolves profile and item types
 * by name before calling AddItem. The last test checks that the Data from each Create method
 * parses back through the matching Parse method, and pins several encodings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ixretec.RemoteUpdate;
using Ixretec.RemoteUpdateEditor;
using Xunit;

namespace Ixretec.Tests
{
    public class Request3Tests
    {
        /// <summary>
        /// A null profileType adds the item at top level; otherwise it goes into the block for that
        /// profile type and number. Single fails the test on a missing or repeated name.
        /// </summary>
        internal static int Add(UpdateRequest3Wrapper wrapper, string profileType, byte profileNumber, string name)
        {
            var profile = profileType == null ? null : wrapper.GetProfileTypes().Single(p => p.Name == profileType);
            return wrapper.AddItem(profile, profileNumber, wrapper.GetItemTypes(profile).Single(t => t.Name == name));
        }

        [Fact]
        public void EveryModelsCatalogueBuilds()
        {
            // Every public static parameterless method that returns UpdateRequest3Info counts as a
            // model catalogue.
            var getters = typeof(UpdateRequest3Info).GetMethods(BindingFlags.Public | BindingFlags.Static)
                .Where(m => m.ReturnType == typeof(UpdateRequest3Info) && m.GetParameters().Length == 0).ToList();
            // Pinning the count means that adding or removing a catalogue fails here until this
            // number is changed.
            Assert.Equal(16, getters.Count);
            foreach (var getter in getters)
            {
                var info = (UpdateRequest3Info)getter.Invoke(null, null);
                Assert.NotEmpty(info.Items);
            }
        }

        [Fact]
        public void EveryCatalogueItemIsAddedEditedAndRemoved()
        {
            var wrapper = new UpdateRequest3Wrapper(UpdateRequest3Info.GetGeneric());
            var types = wrapper.GetItemTypes(null);
            // The generic catalogue has 97 item types.
            Assert.Equal(97, types.Count);
            foreach (var type in types)
            {
                var index = wrapper.AddItem(null, 0, type);
                var display = wrapper.Items[index].DisplayString;
                // Applying an item's unchanged editors must succeed and leave its display as it
                // was, so each editor must read back the defaults it was given; the type name
                // labels any failure.
                Assert.True(wrapper.UpdateItem(index, wrapper.GetItemEditors(index)), type.Name);
                Assert.Equal(display, wrapper.Items[index].DisplayString);
            }
            // Removing index 0 until nothing remains empties the request, whatever order the items
            // ended up in.
            while (wrapper.Items.Count > 0)
            {
                wrapper.RemoveItem(0);
            }
            // An empty request leaves only version byte 3 once Unscramble strips the checksum.
            Assert.Equal(new byte[] { 3 }, TestHelpers.Unscramble(wrapper.GetData()));
        }

        [Fact]
        public void ProfileItemsGoInTheirHeadersBlock()
        {
            var wrapper = new UpdateRequest3Wrapper(UpdateRequest3Info.Get9602Gsm130To134());
            Assert.Equal(new[] { "General Profile", "Tracking Profile" }, wrapper.GetProfileTypes().Select(p => p.Name));
            // The tracking profile offers 12 profile numbers.
            Assert.Equal(12, wrapper.GetProfileNumbers(wrapper.GetProfileTypes()[1]).Count);

            // Adding into a profile first inserts a header item for it, so the new item lands at
            // index 1.
            Assert.Equal(1, Add(wrapper, "Tracking Profile", 2, "Time Between Reports"));
            Assert.Equal(2, Add(wrapper, "Tracking Profile", 2, "Callable"));
            // A top-level item goes before the profile blocks, at index 0, which pushes the block
            // down by one.
            Assert.Equal(0, Add(wrapper, null, 0, "Poll Report"));
            Assert.Equal(new[] { "Poll Report", "Tracking Profile", "Time Between Reports", "Callable" }, wrapper.Items.Select(i => i.Type.Name));
            // The header displays its profile number, and Poll Report displays nothing.
            Assert.Equal(new[] { "", "2", "Continuous", "Off" }, wrapper.Items.Select(i => i.DisplayString));

            var editors = wrapper.GetItemEditors(2);
            TestHelpers.Find<NumericUpDown>(editors[0], "secondsNumericUpDown").Value = 3600;
            Assert.True(wrapper.UpdateItem(2, editors));
            Assert.Equal("1 Hr", wrapper.Items[2].DisplayString);
            // Each item is a code, a two-byte length and its data: Poll Report with length 0, the
            // header with its number 2, the 3600 seconds as 0x00000E10, and Callable as 0.
            Assert.Equal(new byte[] { 3, 64, 0, 0, 97, 0, 1, 2, 93, 0, 4, 0, 0, 0x0E, 0x10, 10, 0, 1, 0 }, TestHelpers.Unscramble(wrapper.GetData()));

            // Removing Callable leaves its header and the other item of the block.
            wrapper.RemoveItem(3);
            Assert.Equal(3, wrapper.Items.Count);
            // Removing the last item of a block also removes its header.
            wrapper.RemoveItem(2);
            Assert.Equal(new[] { "Poll Report" }, wrapper.Items.Select(i => i.Type.Name));
            Assert.Equal(new byte[] { 3, 64, 0, 0 }, TestHelpers.Unscramble(wrapper.GetData()));
        }

        [Fact]
        public void RemovingAHeaderAsksFirstAndTakesItsBlock()
        {
            var wrapper = new UpdateRequest3Wrapper(UpdateRequest3Info.Get9602Gsm100());
            Add(wrapper, "General Profile", 1, "Data Logging Enabled");
            Add(wrapper, "Tracking Profile", 0, "Time to Keep Trying");
            Add(wrapper, "Tracking Profile", 0, "Queued Reports");

            // Only header items give a warning before removal.
            Assert.Equal(string.Empty, wrapper.GetRemoveItemWarning(1));
            Assert.Equal("All items for this header will also be removed. Continue?", wrapper.GetRemoveItemWarning(2));
            // Header items are drawn with white text; other items leave the foreground unset.
            wrapper.GetItemColors(2, out var background, out var foreground);
            Assert.Equal(System.Drawing.Color.White, foreground);
            wrapper.GetItemColors(1, out background, out foreground);
            Assert.Null(foreground);

            // Removing the Tracking Profile header at index 2 also removes both items of its
            // block, leaving the General Profile block.
            wrapper.RemoveItem(2);
            Assert.Equal(new[] { "General Profile", "Data Logging Enabled" }, wrapper.Items.Select(i => i.Type.Name));
        }

        [Fact]
        public void HelpAndDisplayShowTheSpecialValues()
        {
            var wrapper = new UpdateRequest3Wrapper(UpdateRequest3Info.GetShoutNano101To119());
            // This model has no profile types, so every item is top-level.
            Assert.Empty(wrapper.GetProfileTypes());
            var index = Add(wrapper, null, 0, "Time to Keep Trying");
            // A new Time to Keep Trying is 0 seconds, which displays as its special value.
            Assert.Equal("Once", wrapper.Items[index].DisplayString);
            // The help text ends with each special value of the duration.
            Assert.Equal("The time to try to send a report before giving up.\n\nDuration Special Values:\n0 Secs - Once\n21 Mins 15 Secs - Until Next Report", wrapper.GetItemHelpString(index));

            var editors = wrapper.GetItemEditors(index);
            // 1275 seconds is 21 min 15 s, the other special value.
            TestHelpers.Find<NumericUpDown>(editors[0], "secondsNumericUpDown").Value = 1275;
            wrapper.UpdateItem(index, editors);
            Assert.Equal("Until Next Report", wrapper.Items[index].DisplayString);
        }

        [Fact]
        public void TheLp130To144MotionSensorWaitTakesAnHour()
        {
            var wrapper = new UpdateRequest3Wrapper(UpdateRequest3Info.Get9602LP130To144());
            var index = Add(wrapper, null, 0, "Motion Sensor Wait");
            var editors = wrapper.GetItemEditors(index);
            // This model accepts 3600 seconds, which displays as 1 Hr.
            TestHelpers.Find<NumericUpDown>(editors[0], "secondsNumericUpDown").Value = 3600;
            wrapper.UpdateItem(index, editors);
            Assert.Equal("1 Hr", wrapper.Items[index].DisplayString);
        }

        [Fact]
        public void TheShoutGsm110To111ItemHeaderHasAOneByteLength()
        {
            var wrapper = new UpdateRequest3Wrapper(UpdateRequest3Info.GetShoutGsm110To111());
            Add(wrapper, null, 0, "Emergency Enabled");
            Assert.Equal(new byte[] { 3, 25, 0, 1, 0 }, TestHelpers.Unscramble(wrapper.GetData()));

            // Setting the flag after the item was added changes GetData at once: the length
            // shrinks from two bytes (0, 1) to one (1).
            wrapper.IsForShoutGsm110To111 = true;
            Assert.Equal(new byte[] { 3, 25, 1, 0 }, TestHelpers.Unscramble(wrapper.GetData()));
        }

        [Fact]
        public void ParseGivesBackWhatCreateWrote()
        {
            // Each Create builds an item whose Data the matching Parse reads back.
            UpdateRequest3.ParseDataLoggingEnabledData(UpdateRequest3.CreateDataLoggingEnabled(true).Data, out var enabled);
            Assert.True(enabled);

            var item = UpdateRequest3.CreateAddCannedMessage(31, 999, "Lbl", "Hello");
            // Code 31, then index 999 as 0x03E7 with the high byte first, then the label after its
            // length byte, then the text's length 5.
            Assert.Equal(new byte[] { 31, 0x03, 0xE7, 3, (byte)'L', (byte)'b', (byte)'l', 5 }, item.Data.Take(8));
            UpdateRequest3.ParseAddCannedMessageData(item.Data, out var code, out var index, out var label, out var text);
            Assert.Equal((31, 999, "Lbl", "Hello"), (code, index, label, text));

            // 3888060 seconds is 45 days and 60 seconds.
            UpdateRequest3.ParseTimeBetweenReportsData(UpdateRequest3.CreateTimeBetweenReports(TimeSpan.FromSeconds(3888060)).Data, out var span);
            Assert.Equal(TimeSpan.FromSeconds(3888060), span);

            var now = new DateTime(2026, 12, 13, 21, 30, 5, DateTimeKind.Utc);
            UpdateRequest3.ParseTimeData(UpdateRequest3.CreateTime(now).Data, out var time);
            Assert.Equal(now, time);

            item = UpdateRequest3.CreateAddCallOutTimesToSchedule(now, UpdateRequest3AddCallOutScheduleLink.Gsm);
            // Only the time of day is written: 0x012E5D is 77405 seconds, that is 21:30:05,
            // followed by 2 for the Gsm link.
            Assert.Equal(new byte[] { 0, 1, 0x2E, 0x5D, 2 }, item.Data);
            UpdateRequest3.ParseAddCallOutTimesToScheduleData(item.Data, out var timeOfDay, out var link);
            // Only the parsed value's time of day is compared, not its date.
            Assert.Equal((now.TimeOfDay, UpdateRequest3AddCallOutScheduleLink.Gsm), (timeOfDay.TimeOfDay, link));

            item = UpdateRequest3.CreateModifyGeofence("A", null, UpdateRequest3GeofenceOptions.Enabled | UpdateRequest3GeofenceOptions.DepartNotice, null);
            Assert.Equal(new byte[] { 1, (byte)'A', 0, 1, 5, 0 }, item.Data);
            UpdateRequest3.ParseModifyGeofenceData(item.Data, out var identifier, out var newIdentifier, out var newOptions, out var newProfile);
            // Options 5 is Enabled with DepartNotice; the null new identifier and the null new
            // profile come back as null.
            Assert.Equal(("A", null, (UpdateRequest3GeofenceOptions?)5, (byte?)null), (identifier, newIdentifier, newOptions, newProfile));
            UpdateRequest3.ParseLockPinData(UpdateRequest3.CreateLockPin(1234).Data, out var pin);
            Assert.Equal((ushort?)1234, pin);
            UpdateRequest3.ParsePowerUpDelayData(UpdateRequest3.CreatePowerUpDelay(now).Data, out var delay);
            Assert.Equal(now, delay);

            var key = Enumerable.Range(1, 32).Select(i => (byte)i).ToArray();
            UpdateRequest3.ParseEncryptionKeyData(UpdateRequest3.CreateEncryptionKey("officer1", key).Data, out var password, out var parsedKey);
            Assert.Equal("officer1", password);
            Assert.Equal(key, parsedKey);

            item = UpdateRequest3.CreateAddGeofence("F", UpdateRequest3GeofenceOptions.Enabled, 3, new[] { new Coordinate(-33.5m, 151.000001m) });
            // After the first four bytes come 1 and the coordinate as signed big-endian millionths
            // of a degree: 0xFE00D4A0 is -33500000 and 0x090013C1 is 151000001.
            Assert.Equal(new byte[] { 1, 0xFE, 0x00, 0xD4, 0xA0, 0x09, 0x00, 0x13, 0xC1 }, item.Data.Skip(4));
            UpdateRequest3.ParseAddGeofenceData(item.Data, out var name, out var options, out var profile, out var coordinates);
            Assert.Equal(("F", UpdateRequest3GeofenceOptions.Enabled, (byte)3), (name, options, profile));
            // The sixth decimal of the longitude survives the round trip.
            Assert.Equal((-33.5m, 151.000001m), (coordinates.Single().Latitude, coordinates.Single().Longitude));

            item = UpdateRequest3.CreateAddContact(500, new Dictionary<int, string> { { 3, "Base" }, { 0, "Al" } });
            // Code 500 is 0x01F4, then two fields written in ascending key order: field 0 with Al
            // comes before field 3 with length 4, although 3 was given first.
            Assert.Equal(new byte[] { 0x01, 0xF4, 2, 0, 2, (byte)'A', (byte)'l', 3, 4 }, item.Data.Take(9));
            UpdateRequest3.ParseAddContactData(item.Data, out var contactCode, out var fields);
            Assert.Equal(500, contactCode);
            // Parse gives back the same key and string pairs.
            Assert.Equal(new Dictionary<int, string> { { 0, "Al" }, { 3, "Base" } }, fields);
        }
    }
}
