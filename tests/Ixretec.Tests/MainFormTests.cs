/*
 * Drives a shown MainForm through its named controls, much as a user would. The tests check which
 * update wrapper each modem model gets and how items are added, edited and removed. They also
 * cover how updates are saved, scrambled and encrypted, and which inputs the form refuses. Email
 * and Direct IP sends go to servers on the loopback address, and the sender settings dialog is
 * checked for how it hands its clients back.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Ixretec.RemoteUpdate;
using Ixretec.RemoteUpdateEditor;
using Xunit;

namespace Ixretec.Tests
{
    public sealed class MainFormTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so every test gets its own
        /// form, and Dispose closes it.
        /// </summary>
        private readonly MainForm form = new MainForm();

        public MainFormTests()
        {
            // A control in an unshown form is not visible. PerformClick does nothing on a button
            // that can't be selected, and the list needs a size to be drawn.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private T Control<T>(string name) where T : Control
        {
            return TestHelpers.Find<T>(form, name);
        }

        private void Choose(string comboBox, string item)
        {
            var box = Control<ComboBox>(comboBox);
            // The item is picked by its displayed text. Single throws if no item or more than one
            // item matches, so a renamed or duplicated entry fails the test at once.
            box.SelectedIndex = Enumerable.Range(0, box.Items.Count).Single(i => box.GetItemText(box.Items[i]) == item);
        }

        private void Click(string button)
        {
            Control<Button>(button).PerformClick();
        }

        private string[] ListedItems()
        {
            var list = Control<ListBox>("itemsListBox");
            return list.Items.Cast<object>().Select(list.GetItemText).ToArray();
        }

        private string Status
        {
            get { return Control<Label>("statusLabel").Text; }
        }

        /// <summary>
        /// Builds a version 0 update holding Callable.
        /// </summary>
        private void BuildUpdate()
        {
            Choose("modemComboBox", "9601-DGS 1.0.0 - 3.0.1");
            Choose("itemTypeComboBox", "Callable");
            Click("addButton");
        }

        [Fact]
        public void ChoosingAModelStartsItsUpdate()
        {
            // The form starts on a 9601-DGS model, and its wrapper takes no profiles, so the
            // profile box is disabled.
            Assert.IsType<UpdateRequest0WrapperFor9601Dgs>(form.Wrapper);
            Assert.False(Control<ComboBox>("profileTypeComboBox").Enabled);
            Choose("modemComboBox", "9601-DGS-LP 1.0.0");
            Assert.IsType<UpdateRequest1WrapperFor9601DgsLP100>(form.Wrapper);
            Choose("modemComboBox", "9601-DGS-LP 1.1.0 - 1.2.5");
            Assert.IsType<UpdateRequest2WrapperFor9601DgsLP>(form.Wrapper);

            // Every ModemModel value must map to a wrapper, not just those listed in the combo
            // box.
            foreach (ModemModel modem in Enum.GetValues(typeof(ModemModel)))
            {
                Assert.NotNull(MainForm.CreateWrapper(modem));
            }
            Choose("modemComboBox", "SHOUT gsm 1.1.0 - 1.1.1");
            var wrapper = Assert.IsType<UpdateRequest3Wrapper>(form.Wrapper);
            Assert.True(wrapper.IsForShoutGsm110To111);
            Assert.Equal(new[] { NoProfileText, "General Profile", "Tracking Profile" }, Control<ComboBox>("profileTypeComboBox").Items.Cast<object>().Select(x => x.ToString()));
            Choose("modemComboBox", "SHOUTsp 1.0.0");
            Assert.False(((UpdateRequest3Wrapper)form.Wrapper).IsForShoutGsm110To111);
            // The item type box holds NamedEnum items, so Name is the text it shows.
            Assert.Contains("Zeroize Keys", Control<ComboBox>("itemTypeComboBox").Items.Cast<NamedEnum>().Select(x => x.Name));
        }

        private const string NoProfileText = "(no profile)";

        [Fact]
        public void ItemsAreAddedEditedAndRemoved()
        {
            Choose("modemComboBox", "9602-GSM 1.0.0");
            Choose("profileTypeComboBox", "Tracking Profile");
            Choose("profileNumberComboBox", "3");
            Choose("itemTypeComboBox", "Queued Reports");
            Click("addButton");
            Choose("profileTypeComboBox", NoProfileText);
            Choose("itemTypeComboBox", "Poll Report");
            Click("addButton");
            // The Poll Report, added without a profile, is listed before the Tracking Profile 3
            // header line and the item under it.
            Assert.Equal(new[] { "Poll Report: ", "Tracking Profile: 3", "Queued Reports: R: No, F: No" }, ListedItems());

            // Selecting the Queued Reports row fills editorsPanel with its two editors. The
            // Restricted one is found by its label.
            Control<ListBox>("itemsListBox").SelectedIndex = 2;
            var editors = Control<Panel>("editorsPanel").Controls;
            Assert.Equal(2, editors.Count);
            var restricted = editors.Cast<Control>().Single(e => TestHelpers.All<Label>(e).Any(l => l.Text == "Restricted"));
            TestHelpers.All<RadioButton>(restricted).Single(b => b.Text == "Yes").Checked = true;
            // Apply writes the edit back to the item and rewrites its row, so R becomes Yes.
            Click("applyButton");
            Assert.Equal("Queued Reports: R: Yes, F: No", ListedItems()[2]);

            Choose("profileTypeComboBox", "Tracking Profile");
            Choose("profileNumberComboBox", "3");
            Choose("itemTypeComboBox", "Queued Reports");
            // A second Queued Reports under the same profile is accepted, and the list grows to
            // four rows.
            Click("addButton");
            Assert.Equal(4, ListedItems().Length);

            Control<ListBox>("itemsListBox").SelectedIndex = 0;
            Click("removeButton");
            Assert.Equal(3, ListedItems().Length);
            // Row 0 is now the profile header. It has a warning, and RemoveItem(0) takes the
            // header's items with it, leaving the list empty.
            Assert.Equal("All items for this header will also be removed. Continue?", form.Wrapper.GetRemoveItemWarning(0));
            form.RemoveItem(0);
            Assert.Empty(ListedItems());

            Choose("modemComboBox", "9601-DGS 1.0.0 - 3.0.1");
            Choose("itemTypeComboBox", "Timings");
            Click("addButton");
            // The second Timings is refused with a status message, and the help box shows that
            // item's help.
            Click("addButton");
            Assert.Equal("The update already holds that item.", Status);
            Assert.Contains("Time Between Reports", Control<TextBox>("helpTextBox").Text);
        }

        [Fact]
        public void TheListShowsALongItemWholeAndAnAppliedEditAtOnce()
        {
            Choose("modemComboBox", "SHOUT ts 2.1.0");
            Choose("itemTypeComboBox", "Decryption Key");
            Click("addButton");
            var list = Control<ListBox>("itemsListBox");
            // The list is drawn to a bitmap, and pixels are sampled along the first row's middle
            // from 3/4 to 19/20 of its width. More than one colour there means the row's text
            // reaches that far rather than being cut short.
            using (var bitmap = new Bitmap(list.Width, list.Height))
            {
                list.DrawToBitmap(bitmap, new Rectangle(Point.Empty, list.Size));
                var rowEnd = Enumerable.Range(list.Width * 3 / 4, list.Width / 5).Select(x => bitmap.GetPixel(x, list.ItemHeight / 2)).Distinct();
                Assert.True(rowEnd.Count() > 1, "The key's zeros run on to the list's right side.");
            }

            Choose("modemComboBox", "9601-DGS 1.0.0 - 3.0.1");
            Choose("itemTypeComboBox", "Timings");
            Click("addButton");
            var timeBetween = Control<Panel>("editorsPanel").Controls.Cast<Control>().Single(e => TestHelpers.All<Label>(e).Any(l => l.Text.StartsWith("Time Between")));
            TestHelpers.Find<NumericUpDown>(timeBetween, "minutesNumericUpDown").Value = 10;
            // Paints already pending are handled first, so the Invalidated flag set below can only
            // come from Apply.
            Application.DoEvents();
            var invalidated = false;
            list.Invalidated += (s, e) => invalidated = true;
            Click("applyButton");
            Assert.StartsWith("Timings: TBR: 10 Mins", ListedItems()[0]);
            Assert.True(invalidated);
        }

        [Fact]
        public void SaveWritesTheUpdateAndEncryptsItWithTheKey()
        {
            BuildUpdate();
            Control<TextBox>("passwordTextBox").Text = "abcdefgh";
            var file = Path.GetTempFileName();
            try
            {
                form.SaveUpdate(file);
                // Unscramble with the password undoes the file's scrambling. The check leaves out
                // bytes 1 to 4 and compares byte 0 and every byte after them with 0, 2, 1.
                var body = TestHelpers.Unscramble(File.ReadAllBytes(file), "abcdefgh");
                Assert.Equal(new byte[] { 0, 2, 1 }, body.Take(1).Concat(body.Skip(5)));

                // These are the bytes 0 to 31 as 64 lowercase hex digits, the same key that
                // Aes.Decrypt gets below. With encryption on, the file must decrypt to the same
                // scrambled body.
                var key = string.Concat(Enumerable.Range(0, 32).Select(i => i.ToString("x2")));
                Control<CheckBox>("encryptCheckBox").Checked = true;
                Control<TextBox>("encryptionKeyTextBox").Text = key;
                form.SaveUpdate(file);
                var decrypted = Aes.Decrypt(File.ReadAllBytes(file), Enumerable.Range(0, 32).Select(i => (byte)i).ToArray());
                body = TestHelpers.Unscramble(decrypted, "abcdefgh");
                Assert.Equal(new byte[] { 0, 2, 1 }, body.Take(1).Concat(body.Skip(5)));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AWrongPasswordOrKeyIsRefused()
        {
            BuildUpdate();
            // A 5-character password is refused because exactly 8 are needed.
            Control<TextBox>("passwordTextBox").Text = "short";
            Click("saveButton");
            Assert.Equal("The remote update password must be 8 characters.", Status);

            Control<TextBox>("passwordTextBox").Text = "12345678";
            Control<CheckBox>("encryptCheckBox").Checked = true;
            // "0123" is 4 hex digits, not 64. The email send lists every problem on its own line,
            // adding the SMTP host and from address that the default client leaves empty.
            Control<TextBox>("encryptionKeyTextBox").Text = "0123";
            Click("sendDirectIPButton");
            Assert.Equal("The encryption key must be 64 hex digits.", Status);
            Click("sendEmailButton");
            Assert.Equal(string.Join(Environment.NewLine, "The encryption key must be 64 hex digits.", "The SMTP host must be specified.", "The from address must be specified."), Status);
        }

        [Fact]
        public void SendByEmailReachesTheSmtpServer()
        {
            using (var server = new LoopbackSmtpServer())
            {
                BuildUpdate();
                Choose("protocolComboBox", "Ies");
                Control<TextBox>("modemInfoTextBox").Text = SenderTests.Imei;
                // SetValues points the form's SMTP client at the loopback server's port.
                form.SmtpAccountClient.SetValues(new SmtpAccountClient { Host = "127.0.0.1", Port = server.Port, FromAddress = "editor@example.com" });
                Click("sendEmailButton");
                // The email send does not block, and its completion arrives through the message
                // loop. The loop is pumped until the status changes or 20 seconds pass.
                var watch = Stopwatch.StartNew();
                while (Status == "Sending by email..." && watch.Elapsed < TimeSpan.FromSeconds(20))
                {
                    Application.DoEvents();
                }
                Assert.Equal("Sent by email.", Status);

                var message = server.Received();
                Assert.Equal(SenderTests.Imei, message.Subject);
                // The attachment, named after the IMEI, must unscramble to the same body as a
                // saved file.
                var body = TestHelpers.Unscramble(SenderTests.Attachment(message, SenderTests.Imei + ".sbd"));
                Assert.Equal(new byte[] { 0, 2, 1 }, body.Take(1).Concat(body.Skip(5)));
            }
        }

        [Fact]
        public void SendByDirectIPReachesTheGateway()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                BuildUpdate();
                Control<TextBox>("modemInfoTextBox").Text = SenderTests.Imei;
                form.SbdDirectIPClient.Host = "127.0.0.1";
                form.SbdDirectIPClient.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
                // The gateway helper is told to answer with status -5. The form shows that as
                // "Queue full" as soon as the click returns.
                var received = SenderTests.Gateway(listener, -5);
                Click("sendDirectIPButton");
                Assert.Equal("Direct IP: Queue full", Status);
                // The first 30 bytes are the 3-byte message header, the 24-byte MT header element
                // and the 3-byte payload element header, so what remains is the payload.
                var body = TestHelpers.Unscramble(received.Result.Skip(30).ToArray());
                Assert.Equal(new byte[] { 0, 2, 1 }, body.Take(1).Concat(body.Skip(5)));
            }
            finally
            {
                // Stopping in finally frees the port even when an assert fails.
                listener.Stop();
            }
        }
    
        [Theory]
        [InlineData("okButton", "smtp.example.com", 10801)]
        [InlineData("cancelButton", "", 10800)]
        public void SenderSettingsTakesTheDialogsClientsOnOkOnly(string button, string host, int port)
        {
            using (var dialog = new SendingSettingsForm(form.SmtpAccountClient, form.SbdDirectIPClient))
            {
                // Show rather than a modal dialog keeps the test from blocking. ValidateChildren
                // commits the typed text before the button sets DialogResult, which is then passed
                // to ApplySenderSettings.
                dialog.Show();
                TestHelpers.Find<TextBox>(dialog, "emailHostTextBox").Text = "smtp.example.com";
                TestHelpers.Find<TextBox>(dialog, "directPortTextBox").Text = "10801";
                dialog.ValidateChildren();
                TestHelpers.Find<Button>(dialog, button).PerformClick();
                form.ApplySenderSettings(dialog, dialog.DialogResult);
            }
            Assert.Equal(host, form.SmtpAccountClient.Host);
            Assert.Equal(port, form.SbdDirectIPClient.Port);
        }
    }
}
