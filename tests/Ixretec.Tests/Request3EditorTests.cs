/*
 * Drives the version 3 item editors the way a user would. Each test adds an item to a wrapper over
 * one model's catalogue, fills the editor controls, and checks the messages DoValidation returns
 * across all the editors. It then applies the editors with UpdateItem and checks the display
 * string, the reopened editors or the unscrambled request bytes.
 */
using System.Linq;
using System.Windows.Forms;
using Ixretec.RemoteUpdateEditor;
using Ixretec.RemoteUpdateEditor.Editors;
using Xunit;

namespace Ixretec.Tests
{
    public class Request3EditorTests
    {
        [Fact]
        public void AKeyIsEditedAsHexBytes()
        {
            var wrapper = new UpdateRequest3Wrapper(UpdateRequest3Info.GetShoutTS210());
            var index = Request3Tests.Add(wrapper, null, 0, "Encryption Key");
            var editors = wrapper.GetItemEditors(index);
            var key = TestHelpers.Find<TextBox>(editors[1]);
            // A new key is 32 zero bytes, shown as 64 hex digits.
            Assert.Equal(new string('0', 64), key.Text);

            TestHelpers.Find<TextBox>(editors[0]).Text = "officer1";
            // Bytes 1 to 31 in lower-case hex are one byte short, so validation reports the
            // length.
            key.Text = string.Concat(Enumerable.Range(1, 31).Select(i => i.ToString("x2")));
            Assert.Equal(new[] { "Key: Invalid length. Range 32 bytes." }, editors.SelectMany(e => e.DoValidation()));
            // 0x20 is 32, which makes the key bytes 1 to 32.
            key.Text += "20";
            Assert.Empty(editors.SelectMany(e => e.DoValidation()));

            Assert.True(wrapper.UpdateItem(index, editors));
            // Lower-case input is accepted, and both the display and the reopened editor show
            // upper-case hex.
            Assert.Equal("P: officer1, K: " + string.Concat(Enumerable.Range(1, 32).Select(i => i.ToString("X2"))), wrapper.Items[index].DisplayString);
            Assert.Equal(string.Concat(Enumerable.Range(1, 32).Select(i => i.ToString("X2"))), TestHelpers.Find<TextBox>(wrapper.GetItemEditors(index)[1]).Text);
        }

        [Fact]
        public void AGeofenceIsEditedAsCoordinatesAndOptions()
        {
            var wrapper = new UpdateRequest3Wrapper(UpdateRequest3Info.Get9602Gsm100());
            var index = Request3Tests.Add(wrapper, null, 0, "Add Geofence");
            // A new geofence has no name, no options, profile 0 and no coordinates.
            Assert.Equal("N: , O: None, P: 0, C: ", wrapper.Items[index].DisplayString);
            var editors = wrapper.GetItemEditors(index);

            TestHelpers.Find<TextBox>(editors[0]).Text = "Home";
            TestHelpers.All<CheckBox>(editors[1]).Single(b => b.Text == "ArriveNotice").Checked = true;
            TestHelpers.All<CheckBox>(editors[1]).Single(b => b.Text == "Enabled").Checked = true;
            var grid = TestHelpers.Find<DataGridView>(editors[3]);
            grid.Rows.Add("91", "10");
            grid.Rows.Add("-33.5", "151.25");
            // With a latitude of 91 and only two points, both the row error (rows counted from 1)
            // and the point count error are reported, in that order.
            Assert.Equal(new[] { "Coordinates: Row 1: Latitude out of range. Range -90 to 90.", "Coordinates: Invalid number of points. Range 3-31." }, editors.SelectMany(e => e.DoValidation()));

            grid.Rows[0].Cells[0].Value = "45";
            // Fixing the first row and adding a third point satisfies both rules.
            grid.Rows.Add("0", "0");
            Assert.Empty(editors.SelectMany(e => e.DoValidation()));
            wrapper.UpdateItem(index, editors);
            Assert.Equal("N: Home, O: Enabled | ArriveNotice, P: 0, C: (45, 10)(-33.5, 151.25)(0, 0)", wrapper.Items[index].DisplayString);
            // The reopened grid has four rows for the three saved points.
            Assert.Equal(4, TestHelpers.Find<DataGridView>(wrapper.GetItemEditors(index)[3]).Rows.Count);
        }

        [Fact]
        public void AContactIsEditedAsAListOfStrings()
        {
            var wrapper = new UpdateRequest3Wrapper(UpdateRequest3Info.GetShoutTSOne100());
            var index = Request3Tests.Add(wrapper, null, 0, "Add/Modify Contact");
            // A new contact has code 2 and excludes every field.
            Assert.Equal("C: 2, N: Exclude, E: Exclude, P: Exclude, L: Exclude, G: Exclude", wrapper.Items[index].DisplayString);
            var editors = wrapper.GetItemEditors(index);
            var entries = TestHelpers.All<NullableStringEditor>(editors[1]);
            // There is one entry for each field in the display string.
            Assert.Equal(5, entries.Length);

            var name = entries.Single(e => TestHelpers.All<Label>(e).Any(l => l.Text == "Name"));
            // Unchecking an entry's box includes its field, as the display checked below shows.
            TestHelpers.Find<CheckBox>(name).Checked = false;
            // 31 characters is one over the Name limit.
            TestHelpers.Find<TextBox>(name).Text = new string('x', 31);
            Assert.Equal(new[] { "Name: Invalid length. Range 1-30." }, editors.SelectMany(e => e.DoValidation()));
            TestHelpers.Find<TextBox>(name).Text = "Al";
            var phone = entries.Single(e => TestHelpers.All<Label>(e).Any(l => l.Text == "Phone"));
            TestHelpers.Find<CheckBox>(phone).Checked = false;
            TestHelpers.Find<TextBox>(phone).Text = "555";

            wrapper.UpdateItem(index, editors);
            Assert.Equal("C: 2, N: Al, E: Exclude, P: 555, L: Exclude, G: Exclude", wrapper.Items[index].DisplayString);
            // After version byte 3 come item code 4, a two-byte length of 12 and twelve data
            // bytes: contact code 0, 2, then two fields, field 0 with length 2 and Al, and field 2
            // with length 3 and 555.
            Assert.Equal(new byte[] { 3, 4, 0, 12, 0, 2, 2, 0, 2, (byte)'A', (byte)'l', 2, 3, (byte)'5', (byte)'5', (byte)'5' }, TestHelpers.Unscramble(wrapper.GetData()));
        }
    }
}
