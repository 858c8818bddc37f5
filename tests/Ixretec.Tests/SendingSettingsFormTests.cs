/*
 * Checks that SendingSettingsForm shows the settings of the two clients it is given, edits copies
 * of them and hands the copies back through its properties on OK. It also checks that an emptied
 * To address box gets its default address back when it loses focus.
 */
using System.Windows.Forms;
using Ixretec.SbdDirectIP;
using Xunit;

namespace Ixretec.Tests
{
    public class SendingSettingsFormTests
    {
        [Fact]
        public void TheDialogEditsCopiesThatOkHandsBack()
        {
            var smtp = new SmtpAccountClient { Host = "old.example.com", FromAddress = "me@example.com" };
            var direct = new SbdDirectIPClient { Host = "127.0.0.1" };
            using (var dialog = new SendingSettingsForm(smtp, direct))
            {
                // Showing the form creates its controls, so focus changes and validation take
                // effect.
                dialog.Show();
                Assert.Equal("old.example.com", TestHelpers.Find<TextBox>(dialog, "emailHostTextBox").Text);
                // The port boxes show the clients' default ports, 25 and 10800.
                Assert.Equal("25", TestHelpers.Find<TextBox>(dialog, "emailPortTextBox").Text);
                Assert.Equal("10800", TestHelpers.Find<TextBox>(dialog, "directPortTextBox").Text);
                Assert.NotEqual('\0', TestHelpers.Find<TextBox>(dialog, "emailPasswordTextBox").PasswordChar);

                TestHelpers.Find<TextBox>(dialog, "emailHostTextBox").Text = "smtp.example.com";
                TestHelpers.Find<TextBox>(dialog, "emailPortTextBox").Text = "2525";
                TestHelpers.Find<TextBox>(dialog, "directHostTextBox").Text = "localhost";
                TestHelpers.Find<TextBox>(dialog, "directPortTextBox").Text = "10801";
                // Validation moves the box texts into the dialog's client copies before OK is
                // clicked.
                dialog.ValidateChildren();
                TestHelpers.Find<Button>(dialog, "okButton").PerformClick();

                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal("smtp.example.com", dialog.SmtpAccountClient.Host);
                Assert.Equal(2525, dialog.SmtpAccountClient.Port);
                // FromAddress was not edited, so it carries over from the client passed in.
                Assert.Equal("me@example.com", dialog.SmtpAccountClient.FromAddress);
                Assert.Equal("localhost", dialog.SbdDirectIPClient.Host);
                Assert.Equal(10801, dialog.SbdDirectIPClient.Port);
                // The clients passed in keep their old values; only the dialog's copies changed.
                Assert.Equal("old.example.com", smtp.Host);
                Assert.Equal(10800, direct.Port);
            }
        }

        [Fact]
        public void AnEmptiedToAddressComesBackWhenItsBoxLosesFocus()
        {
            using (var dialog = new SendingSettingsForm(new SmtpAccountClient(), new SbdDirectIPClient()))
            {
                dialog.Show();
                var to = TestHelpers.Find<TextBox>(dialog, "emailToAddressTextBox");
                to.Focus();
                to.Text = string.Empty;
                // Moving focus away from the emptied box restores the default address.
                TestHelpers.Find<TextBox>(dialog, "emailHostTextBox").Focus();
                Assert.Equal("data@sbd.iridium.com", to.Text);
                dialog.ValidateChildren();
                // The restored text is what validation stores in the copy.
                Assert.Equal("data@sbd.iridium.com", dialog.SmtpAccountClient.SbdToAddress);
            }
        }
    }
}
