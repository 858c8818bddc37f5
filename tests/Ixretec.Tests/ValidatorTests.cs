/*
 * Tests the static Validator methods by passing a Settings or SmtpAccountClient and a shared error
 * list, then checking the exact messages added and their order. Each test reuses one list across
 * calls and clears it in between, because the validators append to the list.
 */
using System.Collections.Generic;
using Xunit;

namespace Ixretec.Tests
{
    public class ValidatorTests
    {
        [Fact]
        public void SmtpAccountClientNeedsHostAndFromAddress()
        {
            var errors = new List<string>();
            Validator.ValidateSmtpAccountClient(new SmtpAccountClient(), errors);
            // An empty client gets both messages, with the host message first.
            Assert.Equal(new[] { "The SMTP host must be specified.", "The from address must be specified." }, errors);

            errors.Clear();
            Validator.ValidateSmtpAccountClient(new SmtpAccountClient { Host = "localhost", FromAddress = "a@b.c" }, errors);
            Assert.Empty(errors);
        }

        [Fact]
        public void SendLaterChecksPasswordAndKeyOnlyWhenEncrypting()
        {
            // The 7-character password fails the 8-character rule, but the invalid key "xyz" is
            // not reported while Encrypt is unset.
            var settings = new Settings { Password = "1234567", EncryptionKey = "xyz" };
            var errors = new List<string>();
            Validator.ValidateForSendLater(settings, errors);
            Assert.Equal(new[] { "The remote update password must be 8 characters." }, errors);

            settings.Password = "abcdefgh";
            settings.Encrypt = true;
            errors.Clear();
            Validator.ValidateForSendLater(settings, errors);
            Assert.Equal(new[] { "The encryption key must be 64 hex digits." }, errors);

            // The key has 64 characters, but 'G' is not a hex digit, so one error is still
            // reported.
            settings.EncryptionKey = new string('a', 63) + "G";
            errors.Clear();
            Validator.ValidateForSendLater(settings, errors);
            Assert.Single(errors);

            // Lowercase and uppercase hex digits are both accepted.
            settings.EncryptionKey = new string('a', 32) + new string('F', 32);
            errors.Clear();
            Validator.ValidateForSendLater(settings, errors);
            Assert.Empty(errors);
        }

        [Fact]
        public void SendNowAddsTheImeiRuleForIesOnly()
        {
            var settings = new Settings { ModemInfo = "12345" };
            var errors = new List<string>();
            Validator.ValidateForSendNow(settings, errors);
            // With Protocol not set to Ies, the 5-digit ModemInfo raises no error.
            Assert.Empty(errors);

            settings.Protocol = Protocol.Ies;
            // There is no Clear here because the previous call left the list empty.
            Validator.ValidateForSendNow(settings, errors);
            Assert.Equal(new[] { "The IMEI must be 15 digits." }, errors);

            // With a valid 15-digit IMEI, only the password rule fails, so send-now also checks
            // the password.
            settings.ModemInfo = "300234010123450";
            settings.Password = "short";
            errors.Clear();
            Validator.ValidateForSendNow(settings, errors);
            Assert.Equal(new[] { "The remote update password must be 8 characters." }, errors);
        }
    }
}
