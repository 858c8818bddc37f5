/*
 * Builds per-model descriptions of which remote update items an editor offers, with each item's
 * fields, ranges, display names, profile grouping, hidden fields and named special values. Each
 * instance holds its own catalogue of every item with default settings. Public static factories
 * start from an empty instance, or from another factory's result, and chain private builder calls
 * that copy catalogue entries into Items and then adjust them. The builder calls share cursor
 * state: Add or Modify picks the current item, WithField picks the current field, WithListField
 * picks a slot, and each setter acts on whatever was picked last. Callers read the finished Items
 * list directly or through LookUpItemInfo.
 */
using System.Collections.Generic;
using System.Linq;
using Ixretec.RemoteUpdate;

namespace Ixretec.RemoteUpdateEditor
{
    /// <summary>
    /// An instance is both the result and the builder: the factories return it with Items filled,
    /// and the same object keeps its catalogue and cursor fields afterwards. A derived factory
    /// takes the instance a base factory returned and keeps chaining on it. A model's list is
    /// therefore the base list plus its own Add, Modify and Remove steps, applied in call order.
    /// </summary>
    public class UpdateRequest3Info
    {
        /// <summary>
        /// Catalogue of every known item with default names, prefixes, ranges and editor types. It
        /// is built anew in every constructor call, so each instance copies from its own entries
        /// and no two instances share a catalogue object. Add throws if a tag is not in it.
        /// </summary>
        private List<UpdateRequest3ItemInfo> availableItems;
        /// <summary>
        /// Item that SetProfile, SetName and WithField act on. Add and Modify set it. Remove leaves
        /// it as it was, so after a Remove, call Add or Modify again before any item setter, or the
        /// setter will reach an item that may no longer be in Items.
        /// </summary>
        private UpdateRequest3ItemInfo currentItem;
        /// <summary>
        /// Field that Hide, SetRange, AddSpecial, RemoveSpecial and the three list-field setters
        /// act on. Only WithField sets it; Add and Modify do not clear it. A field setter written
        /// straight after Add without WithField would therefore change the previous item's field.
        /// </summary>
        private UpdateRequest3FieldInfo currentField;
        /// <summary>
        /// Slot index used by SetListFieldName, SetListFieldPrefix and SetListFieldRange.
        /// WithListField only stores it. The setters use it to index into the current field's
        /// EditorOptions, so currentField must already be the list field when they run.
        /// </summary>
        private int currentListFieldIndex;

        /// <summary>
        /// Items offered for this model, in the order they were added. Derived factories append to
        /// the end, so the 9602 GSM 1.20 list holds all of the 1.00 items first and then its own.
        /// The list is empty after the constructor until a factory or the caller fills it.
        /// </summary>
        public List<UpdateRequest3ItemInfo> Items { get; set; }

        /// <summary>
        /// Builds the 9602 GSM 1.00 item set from an empty instance. Items called without WithField
        /// keep the catalogue's ranges. Items without SetProfile keep the catalogue's profile type:
        /// Other for most, and Hidden for GeneralProfileHeader and TrackingProfileHeader.
        /// OutputPinStates hides pins 3 to 7, leaving pins 0 to 2 editable.
        /// </summary>
        public static UpdateRequest3Info Get9602Gsm100()
        {
            // Indentation shows which item each field call belongs to, but the compiler reads one
            // flat chain. A call belongs to an item only because it comes after that item's Add
            // and before the next Add. For SamePlaceSkipReports, field 2 is skipped, so it keeps
            // the catalogue range 0-65535 while fields 0, 1 and 3 are narrowed. The Awake and
            // non-Awake keep-trying items both label 0 and 1275, the two ends written in their
            // range string '0,90-1275:5'.
            return (
                new UpdateRequest3Info()
                    .Add(UpdateRequest3Tag.AddCallOutTimesToSchedule)
                        .WithField(1)
                            .SetRange("0-2")
                    .Add(UpdateRequest3Tag.AddGeofence)
                        .WithField(0)
                            .SetRange("1-8")
                        .WithField(1)
                            .SetRange("0-7")
                        .WithField(2)
                            .SetRange("0-11")
                        .WithField(3)
                            .SetRange("3-31")
                    .Add(UpdateRequest3Tag.AwakeTimeBetweenReports)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                        .WithField(0)
                            .SetRange("0-604800:30")
                            .AddSpecial(0, "Continuous")
                    .Add(UpdateRequest3Tag.AwakeTimeToKeepTrying)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                        .WithField(0)
                            .SetRange("0,90-1275:5")
                            .AddSpecial(0, "Once")
                            .AddSpecial(1275, "Until Next Report")
                    .Add(UpdateRequest3Tag.BlockInvalidGpsReports)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                    .Add(UpdateRequest3Tag.Callable)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                        .WithField(0)
                            .SetRange("0-2")
                    .Add(UpdateRequest3Tag.DataLoggingEnabled)
                        .SetProfile(UpdateRequest3ProfileType.General)
                    .Add(UpdateRequest3Tag.EmergencyAcknowledgement)
                        .WithField(0)
                            .SetRange("0-1")
                    .Add(UpdateRequest3Tag.EmergencyEnabled)
                    .Add(UpdateRequest3Tag.GeneralProfileHeader)
                        .WithField(0)
                            .SetRange("0-1")
                    .Add(UpdateRequest3Tag.GeofenceCheckFrequency)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                        .WithField(0)
                            .SetRange("15-255")
                        .WithField(1)
                            .SetRange("0-604800:30")
                    .Add(UpdateRequest3Tag.InputPin)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(0)
                            .SetRange("0-3")
                        .WithField(1)
                            .SetRange("0-2")
                        .WithField(2)
                            .SetRange("0-7")
                    .Add(UpdateRequest3Tag.Links)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                        .WithField(0)
                            .SetRange("0-3")
                        .WithField(1)
                            .SetRange("0-2")
                    .Add(UpdateRequest3Tag.LinkSwitchTime)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                        .WithField(0)
                            .SetRange("0-604800:30")
                    .Add(UpdateRequest3Tag.ModifyGeofence)
                        .WithField(0)
                            .SetRange("1-8")
                        .WithField(1)
                            .SetRange("1-8")
                        .WithField(2)
                            .SetRange("0-7")
                        .WithField(3)
                            .SetRange("0-11")
                    .Add(UpdateRequest3Tag.MotionSensorAwakes)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                    .Add(UpdateRequest3Tag.MotionSensorBeginWithWindowSize)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .SetName("Motion Sensor Begin")
                        .WithField(0)
                            .SetRange("1-60")
                        .WithField(1)
                            .SetRange("0-60")
                        .WithField(2)
                            .SetRange("1-26")
                    .Add(UpdateRequest3Tag.MotionSensorEnd)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(0)
                            .SetRange("60-3600:60")
                    .Add(UpdateRequest3Tag.MotionSensorWait)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(0)
                            .SetRange("0-86400:60")
                    .Add(UpdateRequest3Tag.OutputPinStates)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(3).Hide()
                        .WithField(4).Hide()
                        .WithField(5).Hide()
                        .WithField(6).Hide()
                        .WithField(7).Hide()
                    .Add(UpdateRequest3Tag.PollReport)
                    .Add(UpdateRequest3Tag.PollStatistics)
                    .Add(UpdateRequest3Tag.PowerUpDelay)
                    .Add(UpdateRequest3Tag.PowerUpTimeout)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(0)
                            .SetRange("15-255")
                        .WithField(1)
                            .SetRange("0-604800:30")
                    .Add(UpdateRequest3Tag.QueuedReports)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                    .Add(UpdateRequest3Tag.RemoveCallOutTimesFromSchedule)
                    .Add(UpdateRequest3Tag.RemoveGeofence)
                        .WithField(0)
                            .SetRange("1-8")
                    .Add(UpdateRequest3Tag.ReportFlood)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                    .Add(UpdateRequest3Tag.ReportFormat)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(0)
                            .SetRange("1-7")
                    .Add(UpdateRequest3Tag.SamePlaceSkipReports)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                        .WithField(0)
                            .SetRange("0-2")
                        .WithField(1)
                            .SetRange("10-65535")
                        .WithField(3)
                            .SetRange("2-65535")
                    .Add(UpdateRequest3Tag.SmsEmailDestination)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(0)
                            .SetRange("0-50")
                    .Add(UpdateRequest3Tag.SmsPhoneNumberDestination)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(1)
                            .SetRange("0-20")
                    .Add(UpdateRequest3Tag.SmsValidityPeriod)
                        .SetProfile(UpdateRequest3ProfileType.General)
                    .Add(UpdateRequest3Tag.StartupProfile)
                        .WithField(0)
                            .SetRange("0-1")
                    .Add(UpdateRequest3Tag.SuccessfulSendRequired)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(0)
                            .SetRange("0-2")
                    .Add(UpdateRequest3Tag.TimeBetweenReports)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                        .WithField(0)
                            .SetRange("0-604800:30")
                            .AddSpecial(0, "Continuous")
                    .Add(UpdateRequest3Tag.TimeToKeepTrying)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                        .WithField(0)
                            .SetRange("0,90-1275:5")
                            .AddSpecial(0, "Once")
                            .AddSpecial(1275, "Until Next Report")
                    .Add(UpdateRequest3Tag.TrackingProfileHeader)
                        .WithField(0)
                            .SetRange("0-11")
            );
        }

        /// <summary>
        /// Builds the 9602 GSM 1.20 set by calling Get9602Gsm100 and appending GSM transport, time,
        /// tracking and poll items. The base factory returns a new instance on each call, so
        /// appending here never changes what a later Get9602Gsm100 call returns.
        /// </summary>
        public static UpdateRequest3Info Get9602Gsm120()
        {
            // No tag added here is in Get9602Gsm100's list, so none appears twice. Adding a tag
            // that was already present would put a second item with that tag into Items, and
            // LookUpItemInfo would only ever find the first. GsmTcpDestination narrows only field
            // 0, the IP Address string, to 7-15; the Port field keeps its catalogue range.
            return (
                Get9602Gsm100()
                    .Add(UpdateRequest3Tag.ClearLastRemoteUpdateTime)
                    .Add(UpdateRequest3Tag.GsmSendMethod)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(0)
                            .SetRange("0-1")
                    .Add(UpdateRequest3Tag.GsmTcpConnectionType)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(0)
                            .SetRange("0-1")
                    .Add(UpdateRequest3Tag.GsmTcpDestination)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(0)
                            .SetRange("7-15")
                    .Add(UpdateRequest3Tag.GsmTcpTimeouts)
                        .SetProfile(UpdateRequest3ProfileType.General)
                    .Add(UpdateRequest3Tag.PollAntennaStatus)
                    .Add(UpdateRequest3Tag.PollEmergencyActivationSource)
                    .Add(UpdateRequest3Tag.PollGsmLastReportTimes)
                    .Add(UpdateRequest3Tag.PollIridiumLastReportTimes)
                    .Add(UpdateRequest3Tag.RemoteUpdateTimeCheckEnabled)
                        .SetProfile(UpdateRequest3ProfileType.General)
                    .Add(UpdateRequest3Tag.Time)
                    .Add(UpdateRequest3Tag.TrackingEnabled)
                        .SetProfile(UpdateRequest3ProfileType.General)
            );
        }

        /// <summary>
        /// Builds the 9602 GSM 1.30 to 1.34 set from Get9602Gsm120 by appending three items in the
        /// Tracking profile.
        /// </summary>
        public static UpdateRequest3Info Get9602Gsm130To134()
        {
            // These three items have Boolean fields in the catalogue and get no WithField calls.
            // Only their profile type differs from the catalogue defaults.
            return (
                Get9602Gsm120()
                    .Add(UpdateRequest3Tag.DelayFirstReport)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                    .Add(UpdateRequest3Tag.DelayFirstReportInMotion)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                    .Add(UpdateRequest3Tag.UseAlternateMotionSettings)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
            );
        }


        /// <summary>
        /// Gives the Shout TS 1.00 to 1.25 models exactly the Shout Nano 1.20 to 1.45 set.
        /// </summary>
        public static UpdateRequest3Info GetShoutTS100To125()
        {
            // Delegating returns a fresh instance on every call, so a caller that edits the
            // result's Items does not change what GetShoutNano120To145 returns later.
            return GetShoutNano120To145();
        }

        /// <summary>
        /// Builds the Shout TS 2.00 to 2.01 set by trimming the Shout GSM 1.12 to 1.15 set rather
        /// than listing items from scratch. Modify edits items already in Items and throws if a tag
        /// is missing. Remove silently skips a missing tag, so a misspelt Remove goes unnoticed
        /// while a misspelt Modify fails at once.
        /// </summary>
        public static UpdateRequest3Info GetShoutTS200To201()
        {
            // Links is renamed 'Link', its Allowed field is narrowed to 0-1 and its Primary field
            // is hidden. AddCallOutTimesToSchedule hides its Link field at index 1. The nine
            // Remove calls drop the GSM transport items, the GSM last-report poll, link switch
            // time and the three SMS items. The remaining base items keep their order.
            return (
                GetShoutGsm112To115()
                    .Modify(UpdateRequest3Tag.AddCallOutTimesToSchedule)
                        .WithField(1).Hide()
                    .Modify(UpdateRequest3Tag.Links)
                        .SetName("Link")
                        .WithField(0)
                            .SetRange("0-1")
                        .WithField(1).Hide()
                    .Modify(UpdateRequest3Tag.PollIridiumLastReportTimes)
                        .SetName("Poll Last Report Times")
                    .Remove(UpdateRequest3Tag.GsmSendMethod)
                    .Remove(UpdateRequest3Tag.GsmTcpConnectionType)
                    .Remove(UpdateRequest3Tag.GsmTcpDestination)
                    .Remove(UpdateRequest3Tag.GsmTcpTimeouts)
                    .Remove(UpdateRequest3Tag.LinkSwitchTime)
                    .Remove(UpdateRequest3Tag.PollGsmLastReportTimes)
                    .Remove(UpdateRequest3Tag.SmsEmailDestination)
                    .Remove(UpdateRequest3Tag.SmsPhoneNumberDestination)
                    .Remove(UpdateRequest3Tag.SmsValidityPeriod)
            );
        }

        /// <summary>
        /// Builds the Shout TS 2.10 set from Shout TS 2.00 to 2.01 by appending a lock pin, the
        /// contact address book items and the key items.
        /// </summary>
        public static UpdateRequest3Info GetShoutTS210()
        {
            // For AddContact, WithField(1) must come before WithListField, because the list
            // setters write into currentField's EditorOptions. Field 1 is the catalogue's List
            // field; field 0 is the numeric Code. Its range '4' matches the four slots 0 to 3 set
            // up here. For EncryptionKey, DecryptionKey and ZeroizeKeys, field 0 is the Crypto
            // Officer Password, so the narrowed range '8-16' applies to it, and the Key field
            // keeps its catalogue settings.
            return (
                GetShoutTS200To201()
                    .Add(UpdateRequest3Tag.LockPin)
                    .Add(UpdateRequest3Tag.AddContact)
                        .WithField(0)
                            .SetRange("2-65535")
                        .WithField(1)
                            .SetRange("4")
                        .WithListField(0)
                            .SetListFieldName("Name")
                            .SetListFieldPrefix("N")
                            .SetListFieldRange("1-30")
                        .WithListField(1)
                            .SetListFieldName("Email")
                            .SetListFieldPrefix("E")
                            .SetListFieldRange("0-50")
                        .WithListField(2)
                            .SetListFieldName("Phone")
                            .SetListFieldPrefix("P")
                            .SetListFieldRange("0-30")
                        .WithListField(3)
                            .SetListFieldName("Location")
                            .SetListFieldPrefix("L")
                            .SetListFieldRange("0-30")
                    .Add(UpdateRequest3Tag.DeleteContact)
                        .WithField(0)
                            .SetRange("2-65535")
                    .Add(UpdateRequest3Tag.ClearContacts)
                    .Add(UpdateRequest3Tag.EncryptionKey)
                        .WithField(0)
                            .SetRange("8-16")
                    .Add(UpdateRequest3Tag.DecryptionKey)
                        .WithField(0)
                            .SetRange("8-16")
                    .Add(UpdateRequest3Tag.ZeroizeKeys)
                        .WithField(0)
                            .SetRange("8-16")
            );
        }

        /// <summary>
        /// Builds the Shout TS One 1.00 set from Shout TS 2.10. It adds a fifth contact slot, the
        /// canned message items, a map pin, firmware zeroize and a device state poll.
        /// </summary>
        public static UpdateRequest3Info GetShoutTSOne100()
        {
            // Modify reuses the AddContact item that GetShoutTS210 built, so slots 0 to 3 keep
            // their names, prefixes and ranges. WithField(1) re-selects the list field, its range
            // goes from '4' to '5', and WithListField(4) fills the new Group slot. The
            // WithField(0) range repeats the value GetShoutTS210 already set, so it changes
            // nothing. AddCannedMessage narrows all four of its fields: Code, Index, Label and
            // Text.
            return (
                GetShoutTS210()
                    .Modify(UpdateRequest3Tag.AddContact)
                        .WithField(0)
                            .SetRange("2-65535")
                        .WithField(1)
                            .SetRange("5")
                        .WithListField(4)
                            .SetListFieldName("Group")
                            .SetListFieldPrefix("G")
                            .SetListFieldRange("0-30")
                    .Add(UpdateRequest3Tag.AddCannedMessage)
                        .WithField(0)
                            .SetRange("30-99")
                        .WithField(1)
                            .SetRange("0-999")
                        .WithField(2)
                            .SetRange("1-100")
                        .WithField(3)
                            .SetRange("0-250")
                    .Add(UpdateRequest3Tag.DeleteCannedMessage)
                        .WithField(0)
                            .SetRange("30-99")
                    .Add(UpdateRequest3Tag.ClearCannedMessages)
                    .Add(UpdateRequest3Tag.MapPin)
                        .WithField(0)
                            .SetRange("0-9999")
                    .Add(UpdateRequest3Tag.ZeroizeFirmware)
                    .Add(UpdateRequest3Tag.PollDeviceState)
            );
        }

        /// <summary>
        /// Starts with an empty Items list and a freshly built catalogue; nothing is offered until
        /// Add copies catalogue entries in. Every catalogue entry has profile type Other except the
        /// two profile headers, which are Hidden. Factories call SetProfile to move items into
        /// Tracking or General. Items such as the poll and clear commands have an empty field
        /// array, so no WithField call can target them.
        /// </summary>
        public UpdateRequest3Info()
        {
            // Items must exist before the first builder call, because Add appends to it and Modify
            // and Remove search it. In the catalogue below, AddContact's second field is a List
            // whose GetListFieldInfoBase lambda builds a default field for each slot. For slot 2
            // it yields name 'Field 2', prefix 'F2', range 0-251 and a NullableString editor whose
            // null choice reads 'Exclude'. The TS 2.10 and TS One factories then set names,
            // prefixes and ranges for particular slots through the SetListField setters.
            Items = new List<UpdateRequest3ItemInfo>();
            // Each field's second argument is its display prefix. Prefixes are unique within an item,
            // for example N, O, P and C for Add Geofence. An empty prefix appears only on items
            // whose fields are positional, as in the single-field items.
            availableItems = new List<UpdateRequest3ItemInfo>
            {
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.AddCallOutTimesToSchedule, UpdateRequest3ProfileType.Other, "Add Call Out Schedule", "", new[]
                {
                    new UpdateRequest3FieldInfo("Time", "", "0-86399", EditorType.TimeOfDay),
                    new UpdateRequest3FieldInfo("Link", "", "0-255", EditorType.DropDown)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.AddGeofence, UpdateRequest3ProfileType.Other, "Add Geofence", "", new[]
                {
                    new UpdateRequest3FieldInfo("Name", "N", "0-252", EditorType.String),
                    new UpdateRequest3FieldInfo("Options", "O", "0-255", EditorType.Choices),
                    new UpdateRequest3FieldInfo("Profile", "P", "0-255", EditorType.Numeric),
                    new UpdateRequest3FieldInfo("Coordinates", "C", "0-31", EditorType.Coordinates)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.AddCannedMessage, UpdateRequest3ProfileType.Other, "Add/Modify Canned Message", "Adds or modifies a canned message.", new[]
                {
                    new UpdateRequest3FieldInfo("Code", "C", "0-255", EditorType.Numeric),
                    new UpdateRequest3FieldInfo("Index", "I", "0-65535", EditorType.Numeric),
                    new UpdateRequest3FieldInfo("Label", "L", "0-251", EditorType.String),
                    new UpdateRequest3FieldInfo("Text", "T", "0-251", EditorType.String)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.AddContact, UpdateRequest3ProfileType.Other, "Add/Modify Contact", "Fields which are not included will be treated as blank when adding. When modifying, only fields which are included will be changed.", new[]
                {
                    new UpdateRequest3FieldInfo("Code", "C", "0-65535", EditorType.Numeric),
                    new UpdateRequest3FieldInfo("", "", "0-224", EditorType.List, new EditorOptions
                    {
                        GetListFieldInfoBase = i => new UpdateRequest3FieldInfo("Field " + i, "F" + i, "0-251", EditorType.NullableString, new EditorOptions { NullLabel = "Exclude" })
                    })
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.AwakeTimeBetweenReports, UpdateRequest3ProfileType.Other, "Awake Time Between Reports", "The frequency at which to send reports when the modem is tracking due to motion.", new[]
                {
                    new UpdateRequest3FieldInfo("Duration", "", "0-3932130:30", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.AwakeTimeToKeepTrying, UpdateRequest3ProfileType.Other, "Awake Time To Keep Trying", "The time to try to send a report before giving up when the modem is tracking due to motion.", new[]
                {
                    new UpdateRequest3FieldInfo("Duration", "", "0-1275:5", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.BlockInvalidGpsReports, UpdateRequest3ProfileType.Other, "Block Invalid GPS Reports", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-1", EditorType.Boolean)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.BlockInvalidGpsReportsPerMode, UpdateRequest3ProfileType.Other, "Block Invalid GPS Reports Per Mode", "", new[]
                {
                    new UpdateRequest3FieldInfo("In Normal Mode", "N", "0-1", EditorType.Boolean),
                    new UpdateRequest3FieldInfo("In Test Mode", "T", "0-1", EditorType.Boolean),
                    new UpdateRequest3FieldInfo("In Emergency Mode", "E", "0-1", EditorType.Boolean)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.BufferAndSendMissedReports, UpdateRequest3ProfileType.Other, "Buffer and Send Missed Reports", "", new[]
                {
                    new UpdateRequest3FieldInfo("Enable", "E", "0-1", EditorType.Boolean),
                    new UpdateRequest3FieldInfo("Max to Skip Between Buffering", "S", "0-255", EditorType.Numeric),
                    new UpdateRequest3FieldInfo("Max Buffer Count", "B", "0-65535", EditorType.Numeric)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.Callable, UpdateRequest3ProfileType.Other, "Callable", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-255", EditorType.DropDown)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.ClearCannedMessages, UpdateRequest3ProfileType.Other, "Clear Canned Messages", "Clears all canned messages.", new UpdateRequest3FieldInfo[0]),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.ClearContacts, UpdateRequest3ProfileType.Other, "Clear Contacts", "Clears all contacts from the address book.", new UpdateRequest3FieldInfo[0]),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.ClearLastRemoteUpdateTime, UpdateRequest3ProfileType.Other, "Clear Last Remote Update Time", "", new UpdateRequest3FieldInfo[0]),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.DataCallDestination, UpdateRequest3ProfileType.Other, "Data Call Destination", "", new[]
                {
                    new UpdateRequest3FieldInfo("Type", "", "0-255", EditorType.DropDown),
                    new UpdateRequest3FieldInfo("Value", "", "0-254", EditorType.String)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.DataLoggingEnabled, UpdateRequest3ProfileType.Other, "Data Logging Enabled", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-1", EditorType.Boolean)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.DecryptionKey, UpdateRequest3ProfileType.Other, "Decryption Key", "Sets the decryption key.", new[]
                {
                    new UpdateRequest3FieldInfo("Crypto Officer Password", "P", "0-223", EditorType.String),
                    new UpdateRequest3FieldInfo("Key", "K", "32", EditorType.Binary, new EditorOptions { LabelOnTop = true })
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.DelayFirstReport, UpdateRequest3ProfileType.Other, "Delay First Report", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-1", EditorType.Boolean)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.DelayFirstReportInMotion, UpdateRequest3ProfileType.Other, "Delay First Report while in Motion", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-1", EditorType.Boolean)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.DeleteCannedMessage, UpdateRequest3ProfileType.Other, "Delete Canned Message", "Deletes a canned message.", new[]
                {
                    new UpdateRequest3FieldInfo("Code", "", "0-255", EditorType.Numeric)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.DeleteContact, UpdateRequest3ProfileType.Other, "Delete Contact", "Deletes a contact from the address book by code.", new[]
                {
                    new UpdateRequest3FieldInfo("Code", "", "0-65535", EditorType.Numeric)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.EmergencyAcknowledgement, UpdateRequest3ProfileType.Other, "Emergency Acknowledgement", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-255", EditorType.DropDown)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.EmergencyAwakeTimeBetweenReports, UpdateRequest3ProfileType.Other, "Emergency Awake Time Between Reports", "", new[]
                {
                    new UpdateRequest3FieldInfo("Duration", "", "0-3932130:30", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.EmergencyAwakeTimeToKeepTrying, UpdateRequest3ProfileType.Other, "Emergency Awake Time to Keep Trying", "", new[]
                {
                    new UpdateRequest3FieldInfo("Duration", "", "0-1275:5", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.EmergencyCallable, UpdateRequest3ProfileType.Other, "Emergency Callable", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-255", EditorType.DropDown)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.EmergencyEnabled, UpdateRequest3ProfileType.Other, "Emergency Enabled", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-1", EditorType.Boolean)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.EmergencyMailboxChecksBetweenReportCycles, UpdateRequest3ProfileType.Other, "Emergency Mailbox Checks Between Report Cycles", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-255", EditorType.Numeric)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.EmergencyMotionSensorWait, UpdateRequest3ProfileType.Other, "Emergency Motion Sensor Wait", "", new[]
                {
                    new UpdateRequest3FieldInfo("Duration", "", "0-3932100:60", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.EmergencyReportFlood, UpdateRequest3ProfileType.Other, "Emergency Report Flood", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-255", EditorType.Numeric)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.EmergencySamePlaceSkipReports, UpdateRequest3ProfileType.Other, "Emergency Same Place Skip Reports", "", new[]
                {
                    new UpdateRequest3FieldInfo("Mode", "M", "0-255", EditorType.DropDown),
                    new UpdateRequest3FieldInfo("Radius", "R", "0-65535", EditorType.Numeric),
                    new UpdateRequest3FieldInfo("Cycles before Skipping", "B", "0-65535", EditorType.Numeric),
                    new UpdateRequest3FieldInfo("Cycles to Skip", "S", "0-65535", EditorType.Numeric)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.EmergencyTimeBetweenReports, UpdateRequest3ProfileType.Other, "Emergency Time Between Reports", "", new[]
                {
                    new UpdateRequest3FieldInfo("Duration", "", "0-3932130:30", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.EmergencyTimeToKeepTrying, UpdateRequest3ProfileType.Other, "Emergency Time to Keep Trying", "", new[]
                {
                    new UpdateRequest3FieldInfo("Duration", "", "0-1275:5", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.EncryptionKey, UpdateRequest3ProfileType.Other, "Encryption Key", "Sets the encryption key.", new[]
                {
                    new UpdateRequest3FieldInfo("Crypto Officer Password", "P", "0-223", EditorType.String),
                    new UpdateRequest3FieldInfo("Key", "K", "32", EditorType.Binary, new EditorOptions { LabelOnTop = true })
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.GeneralProfileHeader, UpdateRequest3ProfileType.Hidden, "General Profile Header", "", new[]
                {
                    new UpdateRequest3FieldInfo("Profile Number", "", "0-255", EditorType.Numeric)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.GeofenceCheckFrequency, UpdateRequest3ProfileType.Other, "Geofence Check Frequency", "", new[]
                {
                    new UpdateRequest3FieldInfo("Search Duration", "S", "0-255", EditorType.TimeSpan),
                    new UpdateRequest3FieldInfo("Frequency", "F", "0-3932130:30", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.GsmSendMethod, UpdateRequest3ProfileType.Other, "GSM Send Method", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-255", EditorType.DropDown)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.GsmTcpConnectionType, UpdateRequest3ProfileType.Other, "GSM TCP Connection Type", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-255", EditorType.DropDown)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.GsmTcpDestination, UpdateRequest3ProfileType.Other, "GSM TCP Destination", "", new[]
                {
                    new UpdateRequest3FieldInfo("IP Address", "", "0-253", EditorType.String),
                    new UpdateRequest3FieldInfo("Port", "", "0-65535", EditorType.Numeric)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.GsmTcpTimeouts, UpdateRequest3ProfileType.Other, "GSM TCP Time Outs", "", new[]
                {
                    new UpdateRequest3FieldInfo("Inactivity", "I", "0-255", EditorType.TimeSpan),
                    new UpdateRequest3FieldInfo("Closing", "C", "0-255", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.IgnoreTestAndEmergencySwitches, UpdateRequest3ProfileType.Other, "Ignore Test and Emergency Switches", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-1", EditorType.Boolean)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.IncludeGpsInMessages, UpdateRequest3ProfileType.Other, "Include GPS in Messages", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-1", EditorType.Boolean)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.InputPin, UpdateRequest3ProfileType.Other, "Input Pin", "", new[]
                {
                    new UpdateRequest3FieldInfo("Number", "N", "0-255", EditorType.Numeric),
                    new UpdateRequest3FieldInfo("Type", "T", "0-255", EditorType.DropDown),
                    new UpdateRequest3FieldInfo("Options", "O", "0-255", EditorType.Choices)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.Links, UpdateRequest3ProfileType.Other, "Links", "", new[]
                {
                    new UpdateRequest3FieldInfo("Allowed", "A", "0-255", EditorType.Choices),
                    new UpdateRequest3FieldInfo("Primary", "P", "0-255", EditorType.DropDown)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.LinkSwitchTime, UpdateRequest3ProfileType.Other, "Link Switch Time", "", new[]
                {
                    new UpdateRequest3FieldInfo("Duration", "", "0-3932130:30", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.LockPin, UpdateRequest3ProfileType.Other, "Lock Pin", "", new[]
                {
                    new UpdateRequest3FieldInfo("Pin", "", "0-9999", EditorType.NullableNumeric, new EditorOptions { NullLabel = "Clear" })
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.MailboxCheckRate, UpdateRequest3ProfileType.Other, "Mailbox Check Rate", "", new[]
                {
                    new UpdateRequest3FieldInfo("Frequency", "", "0-3932130:30", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.MailboxChecksBetweenReportCycles, UpdateRequest3ProfileType.Other, "Mailbox Checks Between Report Cycles", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-255", EditorType.Numeric)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.ManDown, UpdateRequest3ProfileType.Other, "Man Down", "", new[]
                {
                    new UpdateRequest3FieldInfo("Enable", "E", "0-1", EditorType.Boolean),
                    new UpdateRequest3FieldInfo("Countdown Duration", "C", "0-65535", EditorType.TimeSpan),
                    new UpdateRequest3FieldInfo("Flags", "F", "0-255", EditorType.Choices)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.ManDownTimeDown, UpdateRequest3ProfileType.Other, "Man Down Time Down", "", new[]
                {
                    new UpdateRequest3FieldInfo("Duration", "", "0-65535", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.MapPin, UpdateRequest3ProfileType.Other, "Map Pin", "", new[]
                {
                    new UpdateRequest3FieldInfo("Pin", "", "0-65535", EditorType.Numeric)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.ModifyGeofence, UpdateRequest3ProfileType.Other, "Modify Geofence", "", new[]
                {
                    new UpdateRequest3FieldInfo("Identifier", "I", "0-253", EditorType.String),
                    new UpdateRequest3FieldInfo("New Identifier", "NI", "0-253", EditorType.NullableString, new EditorOptions { NullLabel = "Keep same" }),
                    new UpdateRequest3FieldInfo("New Options", "NO", "0-255", EditorType.NullableChoices, new EditorOptions { NullLabel = "Keep same" }),
                    new UpdateRequest3FieldInfo("New Profile", "NP", "0-255", EditorType.NullableNumeric, new EditorOptions { NullLabel = "Keep same" })
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.MotionSensorAwakes, UpdateRequest3ProfileType.Other, "Motion Sensor Awakes", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-1", EditorType.Boolean)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.MotionSensorAwakesPerMode, UpdateRequest3ProfileType.Other, "Motion Sensor Awakes Per Mode", "", new[]
                {
                    new UpdateRequest3FieldInfo("In Normal Mode", "N", "0-1", EditorType.Boolean),
                    new UpdateRequest3FieldInfo("In Test Mode", "T", "0-1", EditorType.Boolean),
                    new UpdateRequest3FieldInfo("In Emergency Mode", "E", "0-1", EditorType.Boolean)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.MotionSensorBegin, UpdateRequest3ProfileType.Other, "Motion Sensor Begin", "", new[]
                {
                    new UpdateRequest3FieldInfo("Window Count", "WC", "0-255", EditorType.Numeric),
                    new UpdateRequest3FieldInfo("Sensitivity", "S", "0-255", EditorType.Numeric)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.MotionSensorBeginWithWindowSize, UpdateRequest3ProfileType.Other, "Motion Sensor Begin with Window Size", "", new[]
                {
                    new UpdateRequest3FieldInfo("Window Size", "WS", "0-255", EditorType.TimeSpan),
                    new UpdateRequest3FieldInfo("Window Count", "WC", "0-255", EditorType.Numeric),
                    new UpdateRequest3FieldInfo("Sensitivity", "S", "0-255", EditorType.Numeric)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.MotionSensorEnd, UpdateRequest3ProfileType.Other, "Motion Sensor End", "", new[]
                {
                    new UpdateRequest3FieldInfo("Duration", "", "0-15300:60", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.MotionSensorWait, UpdateRequest3ProfileType.Other, "Motion Sensor Wait", "", new[]
                {
                    new UpdateRequest3FieldInfo("Duration", "", "0-3932100:60", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.OutputPinStates, UpdateRequest3ProfileType.Other, "Output Pin States", "", new[]
                {
                    new UpdateRequest3FieldInfo("Pin 0", "", "0-1", EditorType.Boolean, new EditorOptions { TrueLabel = "Set", FalseLabel = "Clear" }),
                    new UpdateRequest3FieldInfo("Pin 1", "", "0-1", EditorType.Boolean, new EditorOptions { TrueLabel = "Set", FalseLabel = "Clear" }),
                    new UpdateRequest3FieldInfo("Pin 2", "", "0-1", EditorType.Boolean, new EditorOptions { TrueLabel = "Set", FalseLabel = "Clear" }),
                    new UpdateRequest3FieldInfo("Pin 3", "", "0-1", EditorType.Boolean, new EditorOptions { TrueLabel = "Set", FalseLabel = "Clear" }),
                    new UpdateRequest3FieldInfo("Pin 4", "", "0-1", EditorType.Boolean, new EditorOptions { TrueLabel = "Set", FalseLabel = "Clear" }),
                    new UpdateRequest3FieldInfo("Pin 5", "", "0-1", EditorType.Boolean, new EditorOptions { TrueLabel = "Set", FalseLabel = "Clear" }),
                    new UpdateRequest3FieldInfo("Pin 6", "", "0-1", EditorType.Boolean, new EditorOptions { TrueLabel = "Set", FalseLabel = "Clear" }),
                    new UpdateRequest3FieldInfo("Pin 7", "", "0-1", EditorType.Boolean, new EditorOptions { TrueLabel = "Set", FalseLabel = "Clear" })
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.PollAntennaStatus, UpdateRequest3ProfileType.Other, "Poll Antenna Status", "", new UpdateRequest3FieldInfo[0]),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.PollDeviceState, UpdateRequest3ProfileType.Other, "Poll Device State", "", new UpdateRequest3FieldInfo[0]),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.PollEmergencyActivationSource, UpdateRequest3ProfileType.Other, "Poll Emergency Activation Source", "", new UpdateRequest3FieldInfo[0]),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.PollGsmLastReportTimes, UpdateRequest3ProfileType.Other, "Poll GSM Last Report Times", "", new UpdateRequest3FieldInfo[0]),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.PollIridiumLastReportTimes, UpdateRequest3ProfileType.Other, "Poll Iridium Last Report Times", "", new UpdateRequest3FieldInfo[0]),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.PollReport, UpdateRequest3ProfileType.Other, "Poll Report", "Poll the modem for a report.", new UpdateRequest3FieldInfo[0]),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.PollStatistics, UpdateRequest3ProfileType.Other, "Poll Statistics", "", new UpdateRequest3FieldInfo[0]),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.PowerUpDelay, UpdateRequest3ProfileType.Other, "Power Up Delay", "", new[]
                {
                    new UpdateRequest3FieldInfo("Date Time", "", "0-315537897599", EditorType.NullableTime)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.PowerUpTimeout, UpdateRequest3ProfileType.Other, "Power Up Timeout", "", new[]
                {
                    new UpdateRequest3FieldInfo("GPS Search Time", "S", "0-255", EditorType.TimeSpan),
                    new UpdateRequest3FieldInfo("Retry Time", "R", "0-3932130:30", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.QueuedReports, UpdateRequest3ProfileType.Other, "Queued Reports", "", new[]
                {
                    new UpdateRequest3FieldInfo("Restricted", "R", "0-1", EditorType.Boolean),
                    new UpdateRequest3FieldInfo("Failed", "F", "0-1", EditorType.Boolean)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.RemoteUpdateTimeCheckEnabled, UpdateRequest3ProfileType.Other, "Remote Update Time Check Enabled", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-1", EditorType.Boolean)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.RemoveCallOutTimesFromSchedule, UpdateRequest3ProfileType.Other, "Remove Call Out Schedule", "", new[]
                {
                    new UpdateRequest3FieldInfo("Time", "", "0-86399", EditorType.TimeOfDay)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.RemoveGeofence, UpdateRequest3ProfileType.Other, "Remove Geofence", "", new[]
                {
                    new UpdateRequest3FieldInfo("Identifier", "", "0-255", EditorType.String)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.ReportFlood, UpdateRequest3ProfileType.Other, "Report Flood", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-255", EditorType.Numeric)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.ReportFormat, UpdateRequest3ProfileType.Other, "Report Format", "", new[]
                {
                    new UpdateRequest3FieldInfo("Format", "", "0-255", EditorType.DropDown)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.ResponseMethod, UpdateRequest3ProfileType.Other, "Response Method", "", new[]
                {
                    new UpdateRequest3FieldInfo("Method", "", "0-255", EditorType.DropDown)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.SamePlaceSkipReports, UpdateRequest3ProfileType.Other, "Same Place Skip Reports", "", new[]
                {
                    new UpdateRequest3FieldInfo("Mode", "M", "0-255", EditorType.DropDown),
                    new UpdateRequest3FieldInfo("Radius", "R", "0-65535", EditorType.Numeric),
                    new UpdateRequest3FieldInfo("Cycles before Skipping", "B", "0-65535", EditorType.Numeric),
                    new UpdateRequest3FieldInfo("Cycles to Skip", "S", "0-65535", EditorType.Numeric)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.SignalingPins, UpdateRequest3ProfileType.Other, "Signaling Pins", "", new[]
                {
                    new UpdateRequest3FieldInfo("Pins", "", "0-255", EditorType.Choices)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.SignalingRepetitions, UpdateRequest3ProfileType.Other, "Signaling Repetitions", "", new[]
                {
                    new UpdateRequest3FieldInfo("Count", "", "0-255", EditorType.Numeric)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.SmsDestination, UpdateRequest3ProfileType.Other, "SMS Destination", "", new[]
                {
                    new UpdateRequest3FieldInfo("Type", "", "0-255", EditorType.DropDown),
                    new UpdateRequest3FieldInfo("Value", "", "0-254", EditorType.String)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.SmsEmailDestination, UpdateRequest3ProfileType.Other, "SMS Email Destination", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-255", EditorType.String)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.SmsPhoneNumberDestination, UpdateRequest3ProfileType.Other, "SMS Phone Number Destination", "", new[]
                {
                    new UpdateRequest3FieldInfo("Type", "", "0-255", EditorType.Numeric),
                    new UpdateRequest3FieldInfo("Value", "", "0-254", EditorType.String)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.SmsValidityPeriod, UpdateRequest3ProfileType.Other, "SMS Validity Period", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-255", EditorType.Numeric)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.StartupProfile, UpdateRequest3ProfileType.Other, "Startup Profile", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-255", EditorType.Numeric)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.SuccessfulSendRequired, UpdateRequest3ProfileType.Other, "Successful Send Required", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-255", EditorType.DropDown)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.TestAwakeTimeBetweenReports, UpdateRequest3ProfileType.Other, "Test Awake Time Between Reports", "", new[]
                {
                    new UpdateRequest3FieldInfo("Duration", "", "0-3932130:30", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.TestAwakeTimeToKeepTrying, UpdateRequest3ProfileType.Other, "Test Awake Time to Keep Trying", "", new[]
                {
                    new UpdateRequest3FieldInfo("Duration", "", "0-1275:5", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.TestCallable, UpdateRequest3ProfileType.Other, "Test Callable", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-255", EditorType.DropDown)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.TestMotionSensorWait, UpdateRequest3ProfileType.Other, "Test Motion Sensor Wait", "", new[]
                {
                    new UpdateRequest3FieldInfo("Duration", "", "0-3932100:60", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.TestReportFlood, UpdateRequest3ProfileType.Other, "Test Report Flood", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-255", EditorType.Numeric)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.TestSamePlaceSkipReports, UpdateRequest3ProfileType.Other, "Test Same Place Skip Reports", "", new[]
                {
                    new UpdateRequest3FieldInfo("Mode", "M", "0-255", EditorType.DropDown),
                    new UpdateRequest3FieldInfo("Radius", "R", "0-65535", EditorType.Numeric),
                    new UpdateRequest3FieldInfo("Cycles before Skipping", "B", "0-65535", EditorType.Numeric),
                    new UpdateRequest3FieldInfo("Cycles to Skip", "S", "0-65535", EditorType.Numeric)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.TestTimeBetweenReports, UpdateRequest3ProfileType.Other, "Test Time Between Reports", "", new[]
                {
                    new UpdateRequest3FieldInfo("Duration", "", "0-3932130:30", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.TestTimeToKeepTrying, UpdateRequest3ProfileType.Other, "Test Time to Keep Trying", "", new[]
                {
                    new UpdateRequest3FieldInfo("Duration", "", "0-1275:5", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.Time, UpdateRequest3ProfileType.Other, "Time", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "62135596800-64283080446", EditorType.Time)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.TimeBetweenReports, UpdateRequest3ProfileType.Other, "Time Between Reports", "The frequency at which to send reports.", new[]
                {
                    new UpdateRequest3FieldInfo("Duration", "", "0-3932130:30", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.TimeToKeepTrying, UpdateRequest3ProfileType.Other, "Time to Keep Trying", "The time to try to send a report before giving up.", new[]
                {
                    new UpdateRequest3FieldInfo("Duration", "", "0-1275:5", EditorType.TimeSpan)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.TrackingEnabled, UpdateRequest3ProfileType.Other, "Tracking Enabled", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-1", EditorType.Boolean)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.TrackingMethod, UpdateRequest3ProfileType.Other, "Tracking Method", "", new[]
                {
                    new UpdateRequest3FieldInfo("Method", "", "0-255", EditorType.DropDown)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.TrackingProfileHeader, UpdateRequest3ProfileType.Hidden, "Tracking Profile Header", "", new[]
                {
                    new UpdateRequest3FieldInfo("Profile Number", "", "0-255", EditorType.Numeric)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.UseAlternateMotionSettings, UpdateRequest3ProfileType.Other, "Use Alternate Motion Settings", "", new[]
                {
                    new UpdateRequest3FieldInfo("Value", "", "0-1", EditorType.Boolean)
                }),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.ZeroizeFirmware, UpdateRequest3ProfileType.Other, "Zeroize Firmware", "", new UpdateRequest3FieldInfo[0]),
                new UpdateRequest3ItemInfo(UpdateRequest3Tag.ZeroizeKeys, UpdateRequest3ProfileType.Other, "Zeroize Keys", "Sets the encryption and decryption keys to all zeros.", new[]
                {
                    new UpdateRequest3FieldInfo("Crypto Officer Password", "", "0-255", EditorType.String)
                })
            };
        }

        /// <summary>
        /// Returns the first item in Items with the given tag, or null when this model does not
        /// offer it. It searches Items, not the catalogue. A tag that is in the catalogue but was
        /// never added, or was dropped by Remove, also gives null.
        /// </summary>
        public UpdateRequest3ItemInfo LookUpItemInfo(UpdateRequest3Tag tag)
        {
            // Where followed by FirstOrDefault walks the list in order, so if two items share a
            // tag, the earlier-added one is returned.
            return Items.Where(x => x.Tag == tag).FirstOrDefault();
        }

        /// <summary>
        /// Appends a new item built from the catalogue entry for tag and makes it the current item.
        /// The following SetProfile, SetName and WithField calls apply to it. It does not check
        /// Items for an existing item with the same tag.
        /// </summary>
        private UpdateRequest3Info Add(UpdateRequest3Tag tag)
        {
            // First throws InvalidOperationException if the catalogue has no entry for tag. The
            // entry is passed to the UpdateRequest3ItemInfo constructor. SetProfile and SetName
            // then change the resulting object's properties, not those of the entry held in
            // availableItems.
            currentItem = new UpdateRequest3ItemInfo(availableItems.Where(x => x.Tag == tag).First());
            // Appending keeps Items in call order, which is why derived factories list their base
            // items first.
            Items.Add(currentItem);
            // Returning this lets each builder call chain into the next; every builder method in
            // this class does the same.
            return this;
        }

        /// <summary>
        /// Makes an item already in Items current, so a derived factory can adjust what its base
        /// factory set up. Unlike Add, it creates nothing; changes land on the very object stored
        /// in Items.
        /// </summary>
        private UpdateRequest3Info Modify(UpdateRequest3Tag tag)
        {
            // First throws InvalidOperationException if the item is not in this model's list, for
            // example after a Remove. currentField is left as it was, so WithField must follow
            // before any field setter.
            currentItem = Items.Where(x => x.Tag == tag).First();
            return this;
        }

        /// <summary>
        /// Deletes the first item in Items with the given tag and leaves the list unchanged when
        /// there is none. It neither clears nor moves currentItem.
        /// </summary>
        private UpdateRequest3Info Remove(UpdateRequest3Tag tag)
        {
            foreach (var item in Items)
            {
                // Matching is by tag only; name or profile overrides made earlier do not affect
                // which item is found.
                if (item.Tag == tag)
                {
                    Items.Remove(item);
                    // The break is required: stepping a foreach over a List<T> after changing it
                    // throws InvalidOperationException. Leaving at once also means only one item
                    // with the tag is removed.
                    break;
                }
            }
            return this;
        }

        /// <summary>
        /// Overrides the catalogue profile type of the current item, grouping it under Tracking or
        /// General instead of Other or Hidden. After Modify, it changes an item that already sits
        /// in Items.
        /// </summary>
        private UpdateRequest3Info SetProfile(UpdateRequest3ProfileType profile)
        {
            // The assignment goes to the item object held in Items, so the change is visible to
            // anyone reading Items afterwards, including derived factories that keep chaining.
            currentItem.ProfileType = profile;
            return this;
        }

        /// <summary>
        /// Overrides the current item's display name. Get9602Gsm100 and GetShoutGsm100 give
        /// MotionSensorBeginWithWindowSize the name 'Motion Sensor Begin', the same name the
        /// catalogue gives the separate MotionSensorBegin tag. The tags still differ, so
        /// LookUpItemInfo tells them apart.
        /// </summary>
        private UpdateRequest3Info SetName(string name)
        {
            currentItem.Name = name;
            return this;
        }

        /// <summary>
        /// Selects a field of the current item by its zero-based position in the catalogue field
        /// list. An index past the item's fields throws.
        /// </summary>
        private UpdateRequest3Info WithField(int fieldIndex)
        {
            // The selection stays until the next WithField call and is carried across Add and
            // Modify calls.
            currentField = currentItem.Fields[fieldIndex];
            return this;
        }

        /// <summary>
        /// Marks the current field hidden without removing it, so field positions stay the same for
        /// later WithField calls. OutputPinStates keeps all eight catalogue pins and hides 3 to 7.
        /// </summary>
        private UpdateRequest3Info Hide()
        {
            // Hiding works one way in this class: no builder call sets Hidden back to false, so a
            // derived factory cannot reveal a field its base factory hid.
            currentField.Hidden = true;
            return this;
        }

        /// <summary>
        /// Replaces the current field's range with one built by Editors.Range from the given
        /// string. For the TimeBetweenReports Duration field in Get9602Gsm100, '0-604800:30'
        /// replaces the catalogue's '0-3932130:30'.
        /// </summary>
        private UpdateRequest3Info SetRange(string range)
        {
            // A new Range object is made on every call. Calling SetRange again during Modify, as
            // GetShoutNano120To145 does, replaces the earlier range rather than combining with it.
            currentField.Range = new Editors.Range(range);
            return this;
        }

        /// <summary>
        /// Appends a named value to the current field, such as 0 labelled 'Continuous'. The value
        /// is stored as object, so its runtime type matters later: an int added here is matched by
        /// RemoveSpecial only when RemoveSpecial is also given an int.
        /// </summary>
        private UpdateRequest3Info AddSpecial(object value, string name)
        {
            // Each special value used in this class matches a number written in the same field's
            // range string. For example, 0 and 1275 are matched against '0,90-1275:5', and 3888060
            // against '0-604830:30,3888060'.
            currentField.SpecialValues.Add(new UpdateRequest3SpecialValue(value, name));
            return this;
        }

        /// <summary>
        /// Removes the first special value on the current field that equals value, and does nothing
        /// if none matches.
        /// </summary>
        private UpdateRequest3Info RemoveSpecial(object value)
        {
            foreach (var special in currentField.SpecialValues)
            {
                // Equals here is the static object.Equals, which compares the boxed values through
                // their own Equals. RemoveSpecial(3888060) therefore matches the int 3888060 added
                // by AddSpecial, while a long with the same value would not.
                if (Equals(special.Value, value))
                {
                    currentField.SpecialValues.Remove(special);
                    // Stopping after the first match means only one entry with that value is
                    // removed, even if the same value was added twice.
                    break;
                }
            }
            return this;
        }

        /// <summary>
        /// Chooses which slot of the current list field the following SetListField setters write
        /// to. It validates nothing; the index is used only when a setter runs.
        /// </summary>
        private UpdateRequest3Info WithListField(int index)
        {
            currentListFieldIndex = index;
            return this;
        }

        private UpdateRequest3Info SetListFieldName(string name)
        {
            // Writes the display name for one slot of the list editor at currentListFieldIndex. It
            // depends on currentField having EditorOptions that carry per-slot name storage, as
            // the AddContact list field does.
            currentField.EditorOptions.ListFieldNames[currentListFieldIndex] = name;
            return this;
        }

        private UpdateRequest3Info SetListFieldPrefix(string prefix)
        {
            // Writes the display prefix for one slot of the list editor. The catalogue's lambda
            // supplies generic "F" + i prefixes; this overrides them per model. For example, slot
            // 0 becomes "N" in the TS 210 profile.
            currentField.EditorOptions.ListFieldPrefixes[currentListFieldIndex] = prefix;
            return this;
        }

        /// <summary>
        /// Writes the range for one slot of the list editor. It receives the raw string, whereas
        /// SetRange builds an Editors.Range. The index comes from WithListField: in the TS 2.10
        /// set, slot 1 gets '0-50'.
        /// </summary>
        private UpdateRequest3Info SetListFieldRange(string range)
        {
            currentField.EditorOptions.ListFieldRanges[currentListFieldIndex] = range;
            return this;
        }


        /// <summary>
        /// Returns every catalogue item with its default settings and no model-specific changes.
        /// This includes the two Hidden profile headers and items that none of the model factories
        /// add, such as SignalingPins and IgnoreTestAndEmergencySwitches.
        /// </summary>
        public static UpdateRequest3Info GetGeneric()
        {
            var info = new UpdateRequest3Info();
            // The fresh instance brings its own catalogue, which this loop copies in catalogue
            // order. It bypasses Add, so currentItem stays null and the cursor is never used.
            foreach (var item in info.availableItems)
            {
                // Each entry goes through the same constructor Add uses, so Items and
                // availableItems hold different item objects. Changing a returned item's Name or
                // ProfileType leaves the catalogue entry as it was.
                info.Items.Add(new UpdateRequest3ItemInfo(item));
            }
            return info;
        }

        /// <summary>
        /// Builds the Shout Nano 1.01 to 1.19 set from an empty instance. No item here calls
        /// SetProfile, so every item keeps profile type Other.
        /// </summary>
        public static UpdateRequest3Info GetShoutNano101To119()
        {
            // The TimeBetweenReports and EmergencyTimeBetweenReports ranges end in ',3888060' and
            // carry a matching 'Never' special; GetShoutNano120To145 drops both.
            // EmergencyReportFlood starts at 1 here, and both mailbox-check items stop at 50; the
            // 1.20 set widens all three to 0-255. ReportFormat is limited to 3-7.
            return (
                new UpdateRequest3Info()
                    .Add(UpdateRequest3Tag.Callable)
                        .WithField(0)
                            .SetRange("0-1")
                    .Add(UpdateRequest3Tag.DataLoggingEnabled)
                    .Add(UpdateRequest3Tag.EmergencyCallable)
                        .WithField(0)
                            .SetRange("0-1")
                    .Add(UpdateRequest3Tag.EmergencyEnabled)
                    .Add(UpdateRequest3Tag.EmergencyMailboxChecksBetweenReportCycles)
                        .WithField(0)
                            .SetRange("0-50")
                    .Add(UpdateRequest3Tag.EmergencyReportFlood)
                        .WithField(0)
                            .SetRange("1-255")
                    .Add(UpdateRequest3Tag.EmergencyTimeBetweenReports)
                        .WithField(0)
                            .SetRange("0-604830:30,3888060")
                            .AddSpecial(0, "Continuous")
                            .AddSpecial(3888060, "Never")
                    .Add(UpdateRequest3Tag.EmergencyTimeToKeepTrying)
                        .WithField(0)
                            .SetRange("0,90-1275:5")
                            .AddSpecial(0, "Once")
                            .AddSpecial(1275, "Until Next Report")
                    .Add(UpdateRequest3Tag.IncludeGpsInMessages)
                    .Add(UpdateRequest3Tag.MailboxChecksBetweenReportCycles)
                        .WithField(0)
                            .SetRange("0-50")
                    .Add(UpdateRequest3Tag.PollReport)
                    .Add(UpdateRequest3Tag.ReportFormat)
                        .WithField(0)
                            .SetRange("3-7")
                    .Add(UpdateRequest3Tag.TimeBetweenReports)
                        .WithField(0)
                            .SetRange("0-604830:30,3888060")
                            .AddSpecial(0, "Continuous")
                            .AddSpecial(3888060, "Never")
                    .Add(UpdateRequest3Tag.TimeToKeepTrying)
                        .WithField(0)
                            .SetRange("0,90-1275:5")
                            .AddSpecial(0, "Once")
                            .AddSpecial(1275, "Until Next Report")
                    .Add(UpdateRequest3Tag.TrackingEnabled)
            );
        }

        /// <summary>
        /// Builds the Shout Nano 1.20 to 1.45 set by modifying the 1.01 to 1.19 set in place. Six
        /// items get new ranges, and the 3888060 special is removed from both time-between-reports
        /// items. No items are added or removed, so the item order matches the base set.
        /// </summary>
        public static UpdateRequest3Info GetShoutNano120To145()
        {
            // Trace for TimeBetweenReports: after the base factory, its specials are 0
            // 'Continuous' and 3888060 'Never'. SetRange replaces '0-604830:30,3888060' with
            // '0-604830:30', and RemoveSpecial(3888060) leaves only 0 'Continuous'. WithField(0)
            // must come first so that both calls reach the Duration field and not the field last
            // selected in the base chain.
            return (
                GetShoutNano101To119()
                    .Modify(UpdateRequest3Tag.EmergencyMailboxChecksBetweenReportCycles)
                        .WithField(0)
                            .SetRange("0-255")
                    .Modify(UpdateRequest3Tag.EmergencyReportFlood)
                        .WithField(0)
                            .SetRange("0-255")
                    .Modify(UpdateRequest3Tag.EmergencyTimeBetweenReports)
                        .WithField(0)
                            .SetRange("0-604830:30")
                            .RemoveSpecial(3888060)
                    .Modify(UpdateRequest3Tag.MailboxChecksBetweenReportCycles)
                        .WithField(0)
                            .SetRange("0-255")
                    .Modify(UpdateRequest3Tag.ReportFormat)
                        .WithField(0)
                            .SetRange("1-7")
                    .Modify(UpdateRequest3Tag.TimeBetweenReports)
                        .WithField(0)
                            .SetRange("0-604830:30")
                            .RemoveSpecial(3888060)
            );
        }

        /// <summary>
        /// Builds the 9602 LP 1.00 to 1.20 set from an empty instance. It uses the per-mode
        /// catalogue items and the Test and Emergency variants of the reporting items. Like the
        /// Nano sets, it never calls SetProfile.
        /// </summary>
        public static UpdateRequest3Info Get9602LP100To120()
        {
            // BlockInvalidGpsReportsPerMode sets a range only on field 0, so its In Test Mode and
            // In Emergency Mode fields keep the catalogue's 0-1. OutputPinStates hides pins 3 to
            // 7, as in Get9602Gsm100. The three same-place-skip items get identical ranges on
            // fields 0, 1 and 3 and leave field 2 at its catalogue range.
            return (
                new UpdateRequest3Info()
                    .Add(UpdateRequest3Tag.BlockInvalidGpsReportsPerMode)
                        .WithField(0)
                            .SetRange("0-7")
                    .Add(UpdateRequest3Tag.Callable)
                        .WithField(0)
                            .SetRange("0-2")
                    .Add(UpdateRequest3Tag.DataLoggingEnabled)
                    .Add(UpdateRequest3Tag.EmergencyAcknowledgement)
                        .WithField(0)
                            .SetRange("0-1")
                    .Add(UpdateRequest3Tag.EmergencyCallable)
                        .WithField(0)
                            .SetRange("0-2")
                    .Add(UpdateRequest3Tag.EmergencyEnabled)
                    .Add(UpdateRequest3Tag.EmergencyReportFlood)
                        .WithField(0)
                            .SetRange("0-255")
                    .Add(UpdateRequest3Tag.EmergencySamePlaceSkipReports)
                        .WithField(0)
                            .SetRange("0-2")
                        .WithField(1)
                            .SetRange("10-65535")
                        .WithField(3)
                            .SetRange("2-65535")
                    .Add(UpdateRequest3Tag.EmergencyTimeBetweenReports)
                        .WithField(0)
                            .SetRange("0-604800:30")
                            .AddSpecial(0, "Continuous")
                    .Add(UpdateRequest3Tag.EmergencyTimeToKeepTrying)
                        .WithField(0)
                            .SetRange("0,90-1275:5")
                            .AddSpecial(0, "Once")
                            .AddSpecial(1275, "Until Next Report")
                    .Add(UpdateRequest3Tag.OutputPinStates)
                        .WithField(3).Hide()
                        .WithField(4).Hide()
                        .WithField(5).Hide()
                        .WithField(6).Hide()
                        .WithField(7).Hide()
                    .Add(UpdateRequest3Tag.PollReport)
                    .Add(UpdateRequest3Tag.ReportFormat)
                        .WithField(0)
                            .SetRange("1-7")
                    .Add(UpdateRequest3Tag.SamePlaceSkipReports)
                        .WithField(0)
                            .SetRange("0-2")
                        .WithField(1)
                            .SetRange("10-65535")
                        .WithField(3)
                            .SetRange("2-65535")
                    .Add(UpdateRequest3Tag.TestCallable)
                        .WithField(0)
                            .SetRange("0-2")
                    .Add(UpdateRequest3Tag.TestReportFlood)
                        .WithField(0)
                            .SetRange("0-255")
                    .Add(UpdateRequest3Tag.TestSamePlaceSkipReports)
                        .WithField(0)
                            .SetRange("0-2")
                        .WithField(1)
                            .SetRange("10-65535")
                        .WithField(3)
                            .SetRange("2-65535")
                    .Add(UpdateRequest3Tag.TestTimeBetweenReports)
                        .WithField(0)
                            .SetRange("0-604800:30")
                            .AddSpecial(0, "Continuous")
                    .Add(UpdateRequest3Tag.TestTimeToKeepTrying)
                        .WithField(0)
                            .SetRange("0,90-1275:5")
                            .AddSpecial(0, "Once")
                            .AddSpecial(1275, "Until Next Report")
                    .Add(UpdateRequest3Tag.TimeBetweenReports)
                        .WithField(0)
                            .SetRange("0-604800:30")
                            .AddSpecial(0, "Continuous")
                    .Add(UpdateRequest3Tag.TimeToKeepTrying)
                        .WithField(0)
                            .SetRange("0,90-1275:5")
                            .AddSpecial(0, "Once")
                            .AddSpecial(1275, "Until Next Report")
            );
        }

        /// <summary>
        /// Builds the 9602 LP 1.30 to 1.44 set by appending awake-time, motion sensor and startup
        /// items to the 1.00 to 1.20 set.
        /// </summary>
        public static UpdateRequest3Info Get9602LP130To144()
        {
            // This set uses MotionSensorBegin, whose catalogue fields are Window Count and
            // Sensitivity, so WithField(0) and WithField(1) narrow those two. The GSM sets use
            // MotionSensorBeginWithWindowSize instead, where the same 0-60 and 1-26 ranges sit on
            // fields 1 and 2, after a Window Size field at 0.
            return (
                Get9602LP100To120()
                    .Add(UpdateRequest3Tag.AwakeTimeBetweenReports)
                        .WithField(0)
                            .SetRange("0-604800:30")
                            .AddSpecial(0, "Continuous")
                    .Add(UpdateRequest3Tag.AwakeTimeToKeepTrying)
                        .WithField(0)
                            .SetRange("0,90-1275:5")
                            .AddSpecial(0, "Once")
                            .AddSpecial(1275, "Until Next Report")
                    .Add(UpdateRequest3Tag.EmergencyAwakeTimeBetweenReports)
                        .WithField(0)
                            .SetRange("0-604800:30")
                            .AddSpecial(0, "Continuous")
                    .Add(UpdateRequest3Tag.EmergencyAwakeTimeToKeepTrying)
                        .WithField(0)
                            .SetRange("0,90-1275:5")
                            .AddSpecial(0, "Once")
                            .AddSpecial(1275, "Until Next Report")
                    .Add(UpdateRequest3Tag.MotionSensorAwakesPerMode)
                    .Add(UpdateRequest3Tag.MotionSensorBegin)
                        .WithField(0)
                            .SetRange("0-60")
                        .WithField(1)
                            .SetRange("1-26")
                    .Add(UpdateRequest3Tag.MotionSensorEnd)
                        .WithField(0)
                            .SetRange("60-3600:60")
                    .Add(UpdateRequest3Tag.MotionSensorWait)
                        .WithField(0)
                            .SetRange("0-86400:60")
                    .Add(UpdateRequest3Tag.StartupProfile)
                        .WithField(0)
                            .SetRange("0-1")
                    .Add(UpdateRequest3Tag.TestAwakeTimeBetweenReports)
                        .WithField(0)
                            .SetRange("0-604800:30")
                            .AddSpecial(0, "Continuous")
                    .Add(UpdateRequest3Tag.TestAwakeTimeToKeepTrying)
                        .WithField(0)
                            .SetRange("0,90-1275:5")
                            .AddSpecial(0, "Once")
                            .AddSpecial(1275, "Until Next Report")
            );
        }

        /// <summary>
        /// Builds the A3LA-XGS 1.00 set from an empty instance. It has its own destination,
        /// tracking method and response method items, and no SetProfile calls.
        /// </summary>
        public static UpdateRequest3Info GetA3laXgs100()
        {
            // ReportFormat is limited to 1-5 here, against 1-7 or 3-7 in the other sets.
            // SmsDestination and DataCallDestination each narrow their Type dropdown to 0-1, and
            // their string Value field to 0-50 and 0-20 respectively. TimeBetweenReports uses the
            // same ',3888060' range and 'Never' special as Shout Nano 1.01.
            return (
                new UpdateRequest3Info()
                .Add(UpdateRequest3Tag.TimeBetweenReports)
                    .WithField(0)
                        .SetRange("0-604830:30,3888060")
                        .AddSpecial(0, "Continuous")
                        .AddSpecial(3888060, "Never")
                .Add(UpdateRequest3Tag.TimeToKeepTrying)
                    .WithField(0)
                        .SetRange("0,90-1275:5")
                        .AddSpecial(0, "Once")
                        .AddSpecial(1275, "Until Next Report")
                .Add(UpdateRequest3Tag.Callable)
                    .WithField(0)
                        .SetRange("0-1")
                .Add(UpdateRequest3Tag.ReportFormat)
                    .WithField(0)
                        .SetRange("1-5")
                .Add(UpdateRequest3Tag.TrackingMethod)
                    .WithField(0)
                        .SetRange("0-2")
                .Add(UpdateRequest3Tag.ResponseMethod)
                    .WithField(0)
                        .SetRange("0-2")
                .Add(UpdateRequest3Tag.SmsDestination)
                    .WithField(0)
                        .SetRange("0-1")
                    .WithField(1)
                        .SetRange("0-50")
                .Add(UpdateRequest3Tag.SmsValidityPeriod)
                .Add(UpdateRequest3Tag.DataCallDestination)
                    .WithField(0)
                        .SetRange("0-1")
                    .WithField(1)
                        .SetRange("0-20")
                .Add(UpdateRequest3Tag.DataLoggingEnabled)
            );
        }

        /// <summary>
        /// Builds the Shout GSM 1.00 set from an empty instance in a single pass rather than by
        /// extending a 9602 set. Compared with Get9602Gsm100, it lacks InputPin, OutputPinStates,
        /// PowerUpDelay and PowerUpTimeout. It already includes the GSM transport, Time,
        /// TrackingEnabled and RemoteUpdateTimeCheckEnabled items that the 9602 line gains only at
        /// 1.20, as well as IncludeGpsInMessages and MailboxCheckRate.
        /// </summary>
        public static UpdateRequest3Info GetShoutGsm100()
        {
            // Because this list is written in one piece, the items it shares with the 9602 sets
            // sit at different positions in Items; the 9602 line appends its later items at the
            // end instead. MailboxCheckRate narrows its Frequency field to 0-604800:30, the same
            // range the reporting intervals use.
            return (
                new UpdateRequest3Info()
                    .Add(UpdateRequest3Tag.AddCallOutTimesToSchedule)
                        .WithField(1)
                            .SetRange("0-2")
                    .Add(UpdateRequest3Tag.AddGeofence)
                        .WithField(0)
                            .SetRange("1-8")
                        .WithField(1)
                            .SetRange("0-7")
                        .WithField(2)
                            .SetRange("0-11")
                        .WithField(3)
                            .SetRange("3-31")
                    .Add(UpdateRequest3Tag.AwakeTimeBetweenReports)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                        .WithField(0)
                            .SetRange("0-604800:30")
                            .AddSpecial(0, "Continuous")
                    .Add(UpdateRequest3Tag.AwakeTimeToKeepTrying)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                        .WithField(0)
                            .SetRange("0,90-1275:5")
                            .AddSpecial(0, "Once")
                            .AddSpecial(1275, "Until Next Report")
                    .Add(UpdateRequest3Tag.BlockInvalidGpsReports)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                    .Add(UpdateRequest3Tag.Callable)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                        .WithField(0)
                            .SetRange("0-2")
                    .Add(UpdateRequest3Tag.ClearLastRemoteUpdateTime)
                    .Add(UpdateRequest3Tag.DataLoggingEnabled)
                        .SetProfile(UpdateRequest3ProfileType.General)
                    .Add(UpdateRequest3Tag.EmergencyAcknowledgement)
                        .WithField(0)
                            .SetRange("0-1")
                    .Add(UpdateRequest3Tag.EmergencyEnabled)
                    .Add(UpdateRequest3Tag.GeneralProfileHeader)
                        .WithField(0)
                            .SetRange("0-1")
                    .Add(UpdateRequest3Tag.GeofenceCheckFrequency)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                        .WithField(0)
                            .SetRange("15-255")
                        .WithField(1)
                            .SetRange("0-604800:30")
                    .Add(UpdateRequest3Tag.GsmSendMethod)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(0)
                            .SetRange("0-1")
                    .Add(UpdateRequest3Tag.GsmTcpConnectionType)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(0)
                            .SetRange("0-1")
                    .Add(UpdateRequest3Tag.GsmTcpDestination)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(0)
                            .SetRange("7-15")
                    .Add(UpdateRequest3Tag.GsmTcpTimeouts)
                        .SetProfile(UpdateRequest3ProfileType.General)
                    .Add(UpdateRequest3Tag.IncludeGpsInMessages)
                        .SetProfile(UpdateRequest3ProfileType.General)
                    .Add(UpdateRequest3Tag.Links)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                        .WithField(0)
                            .SetRange("0-3")
                        .WithField(1)
                            .SetRange("0-2")
                    .Add(UpdateRequest3Tag.LinkSwitchTime)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                        .WithField(0)
                            .SetRange("0-604800:30")
                    .Add(UpdateRequest3Tag.MailboxCheckRate)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(0)
                            .SetRange("0-604800:30")
                    .Add(UpdateRequest3Tag.ModifyGeofence)
                        .WithField(0)
                            .SetRange("1-8")
                        .WithField(1)
                            .SetRange("1-8")
                        .WithField(2)
                            .SetRange("0-7")
                        .WithField(3)
                            .SetRange("0-11")
                    .Add(UpdateRequest3Tag.MotionSensorAwakes)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                    .Add(UpdateRequest3Tag.MotionSensorBeginWithWindowSize)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .SetName("Motion Sensor Begin")
                        .WithField(0)
                            .SetRange("1-60")
                        .WithField(1)
                            .SetRange("0-60")
                        .WithField(2)
                            .SetRange("1-26")
                    .Add(UpdateRequest3Tag.MotionSensorEnd)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(0)
                            .SetRange("60-3600:60")
                    .Add(UpdateRequest3Tag.MotionSensorWait)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(0)
                            .SetRange("0-86400:60")
                    .Add(UpdateRequest3Tag.PollReport)
                    .Add(UpdateRequest3Tag.PollStatistics)
                    .Add(UpdateRequest3Tag.QueuedReports)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                    .Add(UpdateRequest3Tag.RemoteUpdateTimeCheckEnabled)
                        .SetProfile(UpdateRequest3ProfileType.General)
                    .Add(UpdateRequest3Tag.RemoveCallOutTimesFromSchedule)
                    .Add(UpdateRequest3Tag.RemoveGeofence)
                        .WithField(0)
                            .SetRange("1-8")
                    .Add(UpdateRequest3Tag.ReportFlood)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                    .Add(UpdateRequest3Tag.ReportFormat)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(0)
                            .SetRange("1-7")
                    .Add(UpdateRequest3Tag.SamePlaceSkipReports)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                        .WithField(0)
                            .SetRange("0-2")
                        .WithField(1)
                            .SetRange("10-65535")
                        .WithField(3)
                            .SetRange("2-65535")
                    .Add(UpdateRequest3Tag.SmsEmailDestination)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(0)
                            .SetRange("0-50")
                    .Add(UpdateRequest3Tag.SmsPhoneNumberDestination)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(1)
                            .SetRange("0-20")
                    .Add(UpdateRequest3Tag.SmsValidityPeriod)
                        .SetProfile(UpdateRequest3ProfileType.General)
                    .Add(UpdateRequest3Tag.StartupProfile)
                        .WithField(0)
                            .SetRange("0-1")
                    .Add(UpdateRequest3Tag.SuccessfulSendRequired)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(0)
                            .SetRange("0-2")
                    .Add(UpdateRequest3Tag.Time)
                    .Add(UpdateRequest3Tag.TimeBetweenReports)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                        .WithField(0)
                            .SetRange("0-604800:30")
                            .AddSpecial(0, "Continuous")
                    .Add(UpdateRequest3Tag.TimeToKeepTrying)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                        .WithField(0)
                            .SetRange("0,90-1275:5")
                            .AddSpecial(0, "Once")
                            .AddSpecial(1275, "Until Next Report")
                    .Add(UpdateRequest3Tag.TrackingEnabled)
                        .SetProfile(UpdateRequest3ProfileType.General)
                    .Add(UpdateRequest3Tag.TrackingProfileHeader)
                        .WithField(0)
                            .SetRange("0-11")
            );
        }

        /// <summary>
        /// Builds the Shout GSM 1.10 to 1.11 set from Shout GSM 1.00 by appending the two
        /// last-report-time polls and the two man down items in the General profile.
        /// </summary>
        public static UpdateRequest3Info GetShoutGsm110To111()
        {
            // For ManDown, field 0 is Enable and keeps its catalogue 0-1. Fields 1 and 2,
            // Countdown Duration and Flags, are narrowed. ManDownTimeDown's lower bound goes from
            // 0 to 1.
            return (
                GetShoutGsm100()
                    .Add(UpdateRequest3Tag.PollGsmLastReportTimes)
                    .Add(UpdateRequest3Tag.PollIridiumLastReportTimes)
                    .Add(UpdateRequest3Tag.ManDown)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(1)
                            .SetRange("1-65535")
                        .WithField(2)
                            .SetRange("0-7")
                    .Add(UpdateRequest3Tag.ManDownTimeDown)
                        .SetProfile(UpdateRequest3ProfileType.General)
                        .WithField(0)
                            .SetRange("1-65535")
            );
        }

        /// <summary>
        /// Builds the Shout GSM 1.12 to 1.15 set from 1.10 to 1.11 by appending the delay, antenna,
        /// emergency source and alternate motion items. GetShoutTS200To201 builds on this result.
        /// </summary>
        public static UpdateRequest3Info GetShoutGsm112To115()
        {
            // DelayFirstReport, DelayFirstReportInMotion and UseAlternateMotionSettings go into
            // the Tracking profile. The two poll items keep Other, which matches how Get9602Gsm120
            // and Get9602Gsm130To134 set the same tags.
            return (
                GetShoutGsm110To111()
                    .Add(UpdateRequest3Tag.DelayFirstReport)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                    .Add(UpdateRequest3Tag.DelayFirstReportInMotion)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
                    .Add(UpdateRequest3Tag.PollAntennaStatus)
                    .Add(UpdateRequest3Tag.PollEmergencyActivationSource)
                    .Add(UpdateRequest3Tag.UseAlternateMotionSettings)
                        .SetProfile(UpdateRequest3ProfileType.Tracking)
            );
        }
    }
}
