/*
 * Adapts an UpdateRequest3 into the editor's list model by keeping the inherited items rows in
 * step with request.Items: one row per item at the same position, with each profile header
 * followed by the items that belong to it. Item metadata from UpdateRequest3Info drives the rest:
 * which profile types, profile numbers and item types are offered, the default field values, the
 * help text, and which editor control each field gets. Item data is read and built through
 * UpdateRequest3's static Parse<Tag>Data and Create<Tag> methods, found by reflection. Values
 * therefore flow from ParseItem into GetItemEditors, then from the editors through UpdateItem into
 * CreateItem, and each change refreshes the row's display string. ChangeType converts between the
 * types those methods use and the types the editors expect.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

using Ixretec.RemoteUpdate;
using Ixretec.RemoteUpdateEditor.Editors;

namespace Ixretec.RemoteUpdateEditor
{
    /// <summary>
    /// Row index i refers to both items[i] and request.Items[i]. Each insert, replace or remove
    /// below changes both lists at the same position to keep that pairing.
    /// </summary>
    public class UpdateRequest3Wrapper : UpdateRequestWrapper
    {
        /// <summary>
        /// The request being edited; its Items list holds the data that the rows display.
        /// </summary>
        private UpdateRequest3 request;
        /// <summary>
        /// Per-tag metadata: field lists, ranges, defaults, editor kinds, prefixes and help text.
        /// The constructor that takes a request uses UpdateRequest3Info.GetGeneric() instead of
        /// caller-supplied metadata.
        /// </summary>
        private UpdateRequest3Info requestInfo;

        public UpdateRequest3Wrapper(UpdateRequest3Info requestInfo)
            : base()
        {
            // Starts from an empty request; rows are added later through AddItem.
            this.request = new UpdateRequest3();
            this.requestInfo = requestInfo;
        }

        public UpdateRequest3Wrapper(UpdateRequest3 request)
            : base()
        {
            // requestInfo must be assigned before the loop, because GetDisplayString looks up each
            // item's metadata in it.
            this.requestInfo = UpdateRequest3Info.GetGeneric();
            this.request = request;
            foreach (UpdateRequest3Item item in request.Items)
            {
                // One row per existing item in the same order, so row indexes line up with
                // request.Items from the start.
                items.Add(new UpdateRequestWrapperItem(new NamedEnum(item.Tag), GetDisplayString(item)));
            }
        }

        public bool IsForShoutGsm110To111
        {
            get { return request.IsForShoutGsm110To111; }
            set { request.IsForShoutGsm110To111 = value; }
        }

        protected override UpdateRequest Request
        {
            // Exposes the concrete request to the base class as its general UpdateRequest type.
            get { return request; }
        }

        public override List<NamedEnum> GetProfileTypes()
        {
            List<NamedEnum> profileTypes = new List<NamedEnum>();
            UpdateRequest3ItemInfo generalItemInfo = requestInfo.LookUpItemInfo(UpdateRequest3Tag.GeneralProfileHeader);
            UpdateRequest3ItemInfo trackingItemInfo = requestInfo.LookUpItemInfo(UpdateRequest3Tag.TrackingProfileHeader);
            // Field 0 of a header's metadata holds the profile number, so the size of its range is
            // the number of profiles. Missing metadata counts as one profile, matching
            // GetProfileNumbers, which then offers only number 0.
            int generalProfileNumCount = generalItemInfo == null ? 1 : generalItemInfo.Fields[0].Range.Count();
            int trackingProfileNumCount = trackingItemInfo == null ? 1 : trackingItemInfo.Fields[0].Range.Count();
            // A type is offered only when a choice between profiles exists somewhere: general 1
            // and tracking 3 yields both types, while 1 and 1 yields an empty list. A count of 0
            // hides that type.
            if (generalProfileNumCount > 1 || (generalProfileNumCount == 1 && trackingProfileNumCount > 1))
            {
                profileTypes.Add(new NamedEnum(UpdateRequest3Tag.GeneralProfileHeader, "General Profile"));
            }
            if (trackingProfileNumCount > 1 || (trackingProfileNumCount == 1 && generalProfileNumCount > 1))
            {
                profileTypes.Add(new NamedEnum(UpdateRequest3Tag.TrackingProfileHeader, "Tracking Profile"));
            }

            return profileTypes;
        }

        public override List<byte> GetProfileNumbers(NamedEnum profileType)
        {
            List<byte> profileNums = new List<byte>();
            if (profileType != null)
            {
                // Tags other than the two headers fall through to an empty list, as does a null
                // profileType.
                switch ((UpdateRequest3Tag)profileType.Value)
                {
                    case UpdateRequest3Tag.GeneralProfileHeader:
                        // Each decimal in the range of field 0 is narrowed to byte to form the
                        // list of valid profile numbers.
                        UpdateRequest3ItemInfo generalItemInfo = requestInfo.LookUpItemInfo(UpdateRequest3Tag.GeneralProfileHeader);
                        if (generalItemInfo == null)
                        {
                            // Without metadata, the only profile number offered is 0.
                            profileNums.Add(0);
                        }
                        else
                        {
                            foreach (decimal profileNum in generalItemInfo.Fields[0].Range)
                            {
                                profileNums.Add((byte)profileNum);
                            }
                        }
                        break;
                    case UpdateRequest3Tag.TrackingProfileHeader:
                        // Same as the general case, using the tracking header's metadata.
                        UpdateRequest3ItemInfo trackingItemInfo = requestInfo.LookUpItemInfo(UpdateRequest3Tag.TrackingProfileHeader);
                        if (trackingItemInfo == null)
                        {
                            profileNums.Add(0);
                        }
                        else
                        {
                            foreach (decimal profileNum in trackingItemInfo.Fields[0].Range)
                            {
                                profileNums.Add((byte)profileNum);
                            }
                        }
                        break;
                }
            }

            return profileNums;
        }

        public override List<NamedEnum> GetItemTypes(NamedEnum profileType)
        {
            List<NamedEnum> itemTypes = new List<NamedEnum>();
            // A null profileType means items that live outside any profile header, those whose
            // metadata says ProfileType.Other.
            if (profileType == null)
            {
                foreach (UpdateRequest3ItemInfo itemInfo in requestInfo.Items)
                {
                    if (itemInfo.ProfileType == UpdateRequest3ProfileType.Other)
                        itemTypes.Add(new NamedEnum(itemInfo.Tag, itemInfo.Name));
                }
            }
            else
            {
                // Profile tags other than the two headers leave the list empty.
                switch ((UpdateRequest3Tag)profileType.Value)
                {
                    case UpdateRequest3Tag.GeneralProfileHeader:
                        foreach (UpdateRequest3ItemInfo itemInfo in requestInfo.Items)
                        {
                            if (itemInfo.ProfileType == UpdateRequest3ProfileType.General)
                                itemTypes.Add(new NamedEnum(itemInfo.Tag, itemInfo.Name));
                        }
                        break;
                    case UpdateRequest3Tag.TrackingProfileHeader:
                        foreach (UpdateRequest3ItemInfo itemInfo in requestInfo.Items)
                        {
                            if (itemInfo.ProfileType == UpdateRequest3ProfileType.Tracking)
                                itemTypes.Add(new NamedEnum(itemInfo.Tag, itemInfo.Name));
                        }
                        break;
                }
            }

            // Sorted by display name with string.Compare, which compares by the current culture.
            itemTypes.Sort((a, b) => string.Compare(a.Name, b.Name));

            return itemTypes;
        }

        public override string GetItemHelpString(int index)
        {
            // The row's tag selects the metadata; index must be a valid row.
            UpdateRequest3ItemInfo info = requestInfo.LookUpItemInfo((UpdateRequest3Tag)items[index].Type.Value);
            string helpStr = info.Help;
            foreach (UpdateRequest3FieldInfo fieldInfo in info.Fields)
            {
                // Each field with special values adds its own block after the main help text, one
                // line per value.
                if (fieldInfo.SpecialValues.Count > 0)
                {
                    helpStr += string.Format("\n\n{0} Special Values:", fieldInfo.Name);
                    foreach (UpdateRequest3SpecialValue specialValue in fieldInfo.SpecialValues)
                    {
                        string value;
                        // TimeSpan fields keep their special values as whole seconds, so a value
                        // of 90 becomes a 90-second TimeSpan before ToDisplayString formats it.
                        if (fieldInfo.StoreType == typeof(TimeSpan))
                        {
                            value = new TimeSpan(0, 0, (int)specialValue.Value).ToDisplayString();
                        }
                        else
                        {
                            value = specialValue.Value.ToString();
                        }

                        helpStr += string.Format("\n{0} - {1}", value, specialValue.Name);
                   }
                }
            }

            return helpStr;
        }

        public override int AddItem(NamedEnum profileType, byte profileNum, NamedEnum type)
        {
            // NOTE: returns the index of last item added

            bool foundHeader = profileType == null;
            int index = 0;

            // With a non-null profileType, scan for a header of that type whose profile number
            // equals profileNum.
            if (!foundHeader)
            {
                for (; index < items.Count; index++)
                {
                    if ((UpdateRequest3Tag)items[index].Type.Value == (UpdateRequest3Tag)profileType.Value)
                    {
                        byte itemProfileNum;
                        // The header's number is read back from its raw data. This depends on rows
                        // and request.Items sharing indexes.
                        IList<byte> data = request.Items[index].Data;
                        switch ((UpdateRequest3Tag)profileType.Value)
                        {
                            case UpdateRequest3Tag.GeneralProfileHeader:
                                UpdateRequest3.ParseGeneralProfileHeaderData(data, out itemProfileNum);
                                break;
                            case UpdateRequest3Tag.TrackingProfileHeader:
                                UpdateRequest3.ParseTrackingProfileHeaderData(data, out itemProfileNum);
                                break;
                            default:
                                throw new ArgumentException();
                        }
                        if (itemProfileNum == profileNum)
                        {
                            foundHeader = true;
                            // Step past the matched header so that the next scan starts at its
                            // first child.
                            index++;
                            break;
                        }
                    }
                }
            }

            UpdateRequest3Tag tag = (UpdateRequest3Tag)type.Value;
            // Property items go where index already stands: directly after the matched header, or
            // at 0 when profileType is null. Other tags move to the end of the section, just
            // before the next header or at the end of the list. Example: rows [General 0, a,
            // Tracking 1, b]; adding c to Tracking 1 stops the first scan at 3 and this one at 4,
            // so c is appended and 4 is returned.
            if (tag != UpdateRequest3Tag.Property)
            {
                for (; index < items.Count; index++)
                {
                    if (IsProfileType(items[index].Type))
                    {
                        break;
                    }
                }
            }

            // When no header matched, index is now items.Count. The new header is appended there
            // and the item follows it at index + 1. profileType must be non-null
            // here, because a null profileType sets foundHeader.
            if (!foundHeader)
            {
                // Example: adding to General 5 when only [General 0, a] exists puts the new header
                // at 2 and the new item at 3.
                UpdateRequest3Item profileItem;
                switch ((UpdateRequest3Tag)profileType.Value)
                {
                    case UpdateRequest3Tag.GeneralProfileHeader:
                        profileItem = UpdateRequest3.CreateGeneralProfileHeader(profileNum);
                        break;
                    case UpdateRequest3Tag.TrackingProfileHeader:
                        profileItem = UpdateRequest3.CreateTrackingProfileHeader(profileNum);
                        break;
                    default:
                        throw new ArgumentException();
                }
                request.Items.Insert(index, profileItem);
                items.Insert(index, new UpdateRequestWrapperItem(profileType, GetDisplayString(profileItem)));
                index++;
            }

            // New items start from the metadata defaults, passed to the tag's Create method in
            // field order.
            UpdateRequest3Item item = CreateItem(tag, GetDefaultValues(tag));
            if (item != null)
            {
                request.Items.Insert(index, item);
                items.Insert(index, new UpdateRequestWrapperItem(type, GetDisplayString(item)));
                return index;
            }
            else
            {
                // -1 means the Create method returned null and no item row was inserted.
                return -1;
            }
        }

        public override void GetItemColors(int index, out Color? background, out Color? foreground)
        {
            // Header rows get a fixed highlight so sections stand out; other rows use the base
            // colours.
            if (IsProfileType(items[index].Type))
            {
                background = SystemColors.HotTrack;
                foreground = Color.White;
            }
            else
            {
                base.GetItemColors(index, out background, out foreground);
            }
        }

        public override string GetRemoveItemWarning(int index)
        {
            // Removing a header also removes its items (see RemoveItem), so the prompt says so.
            if (IsProfileType(items[index].Type))
            {
                return "All items for this header will also be removed. Continue?";
            }
            return base.GetRemoveItemWarning(index);
        }

        public override List<Editor> GetItemEditors(int index)
        {
            UpdateRequest3Item item = request.Items[index];
            // Values come from the item's Parse method in field order, so values[i] pairs with
            // info.Fields[i].
            List<object> values = ParseItem(item);
            UpdateRequest3ItemInfo info = requestInfo.LookUpItemInfo(item.Tag);
            List<Editor> editors = new List<Editor>();
            for (int i = 0; i < values.Count; i++)
            {
                object value = values[i];
                UpdateRequest3FieldInfo itemField = info.Fields[i];
                Range range = itemField.Range;
                Editor editor = null;
                // Values whose stored type differs from what an editor takes are converted first.
                // For example, a byte in a Numeric field becomes a decimal, and a dictionary of
                // strings in a List field becomes a list with nulls in the gaps.
                switch (itemField.EditorType)
                {
                    case EditorType.Binary:
                        editor = new BinaryEditor(itemField.Name, itemField.EditorOptions.LabelOnTop, (IEnumerable<byte>)value, range);
                        break;
                    case EditorType.Boolean:
                        value = ChangeType(value, typeof(bool));
                        editor = new BooleanEditor(itemField.Name, (bool)value, itemField.EditorOptions.TrueLabel, itemField.EditorOptions.FalseLabel);
                        break;
                    case EditorType.Choices:
                        value = ChangeType(value, typeof(int));
                        editor = new ChoicesEditor(itemField.Name, (int)value, GetChoices(range, itemField.StoreType), range);
                        break;
                    case EditorType.Coordinates:
                        editor = new GeofenceCoordinatesEditor(itemField.Name, (IList<Coordinate>)value, range);
                        break;
                    case EditorType.DropDown:
                        editor = new DropDownEditor<int>(itemField.Name, (int)value, GetOptions(range, itemField.StoreType));
                        break;
                    case EditorType.List:
                        value = ChangeType(value, typeof(System.Collections.IList));
                        editor = new ListEditor(itemField.Name, itemField.EditorOptions.GetListFieldInfo, (System.Collections.IList)value, range);
                        break;
                    case EditorType.NullableChoices:
                        value = ChangeType(value, typeof(int?));
                        // GetChoices needs the plain enum type, so the Nullable wrapper is removed
                        // from StoreType first.
                        editor = new NullableChoicesEditor(itemField.Name, itemField.EditorOptions.NullLabel, (int?)value, GetChoices(range, Nullable.GetUnderlyingType(itemField.StoreType)), range);
                        break;
                    case EditorType.NullableNumeric:
                        value = ChangeType(value, typeof(decimal?));
                        editor = new NullableDecimalEditor(itemField.Name, itemField.EditorOptions.NullLabel, (decimal?)value, range);
                        break;
                    case EditorType.NullableString:
                        editor = new NullableStringEditor(itemField.Name, itemField.EditorOptions.NullLabel, (string)value, range);
                        break;
                    case EditorType.NullableTime:
                        editor = new NullableDateTimeEditor(itemField.Name, itemField.EditorOptions.NullLabel, (DateTime?)value, NullableDateTimeEditor.EditOption.DateAndTime);
                        break;
                    case EditorType.Numeric:
                        value = ChangeType(value, typeof(decimal));
                        editor = new DecimalEditor(itemField.Name, (decimal)value, range);
                        break;
                    case EditorType.String:
                        editor = new StringEditor(itemField.Name, (string)value, range);
                        break;
                    case EditorType.Time:
                        editor = new DateTimeEditor(itemField.Name, (DateTime)value, DateTimeEditor.EditOption.DateAndTime);
                        break;
                    case EditorType.TimeOfDay:
                        editor = new DateTimeEditor(itemField.Name, (DateTime)value, DateTimeEditor.EditOption.Time);
                        break;
                    case EditorType.TimeSpan:
                        editor = new TimeSpanEditor(itemField.Name, (TimeSpan)value, range);
                        break;
                }

                // Hidden fields still get an editor, so the list keeps one entry per field.
                // UpdateItem relies on this when it matches editors[i] to Fields[i].
                if (itemField.Hidden)
                {
                    editor.Visible = false;
                }
                editors.Add(editor);
            }

            return editors;
        }

        public override bool UpdateItem(int index, IList<Editor> editors)
        {
            // The item is rebuilt rather than patched: each editor value is converted back to its
            // field's StoreType, and the whole item is recreated through its Create method.
            UpdateRequest3Tag tag = request.Items[index].Tag;
            UpdateRequest3ItemInfo info = requestInfo.LookUpItemInfo(tag);
            List<object> values = new List<object>();
            for (int i = 0; i < editors.Count; i++)
            {
                object value = editors[i].ValueObject;
                UpdateRequest3FieldInfo itemField = info.Fields[i];

                // For example, a DecimalEditor's decimal value for a byte field goes through
                // Convert.ChangeType to byte.
                values.Add(ChangeType(value, itemField.StoreType));
            }
            UpdateRequest3Item item = CreateItem(request.Items[index].Tag, values);
            if (item != null)
            {
                // Both the request item and the row text are replaced, keeping the two lists
                // matched.
                request.Items[index] = item;
                items[index].DisplayString = GetDisplayString(item);
                return true;
            }
            // false leaves the old item and its row as they were.
            return false;
        }

        public override void RemoveItem(int index)
        {
            // Removing a header also removes every following row up to the next header or the end
            // of the list, so no item is left without its header.
            if (IsProfileType(items[index].Type))
            {
                request.Items.RemoveAt(index);
                items.RemoveAt(index);
                while (index < items.Count && !IsProfileType(items[index].Type))
                {
                    request.Items.RemoveAt(index);
                    items.RemoveAt(index);
                }
            }
            else
            {
                request.Items.RemoveAt(index);
                items.RemoveAt(index);
                // After a plain item is removed, its header goes too if it is left without
                // children: the entry before is a header, and the entry now at index is either
                // past the end or another header. Example: [General 0, a, Tracking 1, b]; removing
                // b at 3 leaves [General 0, a, Tracking 1], and then Tracking 1 is dropped.
                if (index > 0)
                {
                    if (IsProfileType(items[index - 1].Type) && (index == items.Count || IsProfileType(items[index].Type)))
                    {
                        request.Items.RemoveAt(index - 1);
                        items.RemoveAt(index - 1);
                    }
                }
            }
        }

        private UpdateRequest3Item CreateItem(UpdateRequest3Tag tag, List<object> values)
        {
            // The tag's enum name selects the public Create<Tag> method on UpdateRequest3, whose
            // parameters must accept the values in field order.
            System.Reflection.MethodInfo createMethod = typeof(UpdateRequest3).GetMethod("Create" + tag.ToString());
            try
            {
                // The null target works because the method is static; the values become its
                // arguments in order.
                return (UpdateRequest3Item)createMethod.Invoke(null, values.ToArray());
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Reflection wraps whatever the Create method throws, so rethrowing the inner
                // exception hands callers the Create method's own exception type.
                throw e.InnerException;
            }
        }

        private List<object> ParseItem(UpdateRequest3Item item)
        {
            // Parse<Tag>Data takes the item's data first and returns each field through an out
            // parameter, as ParseGeneralProfileHeaderData(data, out num) does in AddItem.
            System.Reflection.MethodInfo parseMethod = typeof(UpdateRequest3).GetMethod("Parse" + item.Tag.ToString() + "Data");
            int paramCount = parseMethod.GetParameters().Length;
            object[] parameters = new object[paramCount];
            parameters[0] = item.Data;
            // Invoke writes the out values back into the parameters array.
            parseMethod.Invoke(null, parameters);

            // Dropping the data slot leaves one value per field; for a general profile header,
            // that is the single profile number.
            return new List<object>(parameters.Skip(1));
        }

        private List<object> GetDefaultValues(UpdateRequest3Tag tag)
        {
            List<object> values = new List<object>();
            UpdateRequest3ItemInfo info = requestInfo.LookUpItemInfo(tag);
            // Each field gets one default, in field order, chosen by StoreType; the first matching
            // branch wins.
            foreach (UpdateRequest3FieldInfo fieldInfo in info.Fields)
            {
                object value;
                if (fieldInfo.StoreType == typeof(string))
                {
                    value = GetDefaultString(fieldInfo);
                }
                else if (fieldInfo.StoreType == typeof(byte) || fieldInfo.StoreType == typeof(ushort))
                {
                    // Defaults are decimal, so byte and ushort fields are narrowed with
                    // Convert.ChangeType.
                    value = Convert.ChangeType(GetDefaultValue(fieldInfo), fieldInfo.StoreType);
                }
                else if (fieldInfo.StoreType == typeof(bool))
                {
                    value = GetDefaultBoolean(fieldInfo);
                }
                else if (fieldInfo.StoreType == typeof(IEnumerable<byte>))
                {
                    value = GetDefaultBytes(fieldInfo);
                }
                else if (fieldInfo.StoreType == typeof(IEnumerable<Coordinate>))
                {
                    value = GetDefaultCoords(fieldInfo);
                }
                else if (fieldInfo.StoreType == typeof(IDictionary<int, string>))
                {
                    value = GetDefaultStrings(fieldInfo);
                }
                else if (fieldInfo.StoreType == typeof(DateTime))
                {
                    // The default is a count of whole seconds, and multiplying by 10,000,000 turns
                    // it into DateTime ticks. A default of 60 is therefore one minute past
                    // DateTime.MinValue, marked as UTC.
                    value = new DateTime((long)GetDefaultValue(fieldInfo) * 10000000L, DateTimeKind.Utc);
                }
                else if (fieldInfo.StoreType == typeof(TimeSpan))
                {
                    // Also whole seconds; e.g. 300 becomes five minutes.
                    value = new TimeSpan(0, 0, (int)GetDefaultValue(fieldInfo));
                }
                else if (fieldInfo.StoreType.BaseType == typeof(Enum))
                {
                    // The numeric default becomes the enum value with that number.
                    value = Enum.ToObject(fieldInfo.StoreType, (int)GetDefaultValue(fieldInfo));
                }
                else if (IsNullable(fieldInfo.StoreType))
                {
                    // Nullable fields such as int? or decimal? start empty, without reading any
                    // metadata default.
                    value = null;
                }
                else
                {
                    // Any other StoreType stops item creation with an exception.
                    throw new Exception("Type not supported");
                }
                values.Add(value);
            }

            return values;
        }

        private string GetDisplayString(UpdateRequest3Item item)
        {
            StringBuilder dispStr = new StringBuilder();
            // The row text joins the visible fields with ", ", each preceded by its prefix when it
            // has one.
            UpdateRequest3ItemInfo info = requestInfo.LookUpItemInfo(item.Tag);

            List<object> values = ParseItem(item);
            int index = 0;
            // index advances for hidden fields too, keeping values[index] matched to the current
            // field.
            foreach (UpdateRequest3FieldInfo fieldInfo in info.Fields)
            {
                if(!fieldInfo.Hidden)
                {
                    object value = values[index];
                    if (dispStr.Length > 0)
                    {
                        dispStr.Append(", ");
                    }

                    if(fieldInfo.Prefix != string.Empty)
                    {
                        dispStr.Append(fieldInfo.Prefix + ": ");
                    }

                    if (fieldInfo.EditorType == EditorType.List)
                    {
                        if (fieldInfo.Prefix != string.Empty)
                        {
                            dispStr.Append(fieldInfo.Prefix + "{ ");
                        }

                        System.Collections.IList valueList = (System.Collections.IList)ChangeType(value, typeof(System.Collections.IList));
                        // The loop runs to the larger of the list length and Range.Min().
                        // Positions missing from a shorter list are formatted as null, so two
                        // entries with a minimum of 3 still show three parts.
                        for (int i = 0; i < valueList.Count || i < fieldInfo.Range.Min(); i++)
                        {
                            if (i > 0)
                            {
                                dispStr.Append(", ");
                            }
                            // Each position has its own field info, so prefixes and labels can
                            // differ per entry.
                            UpdateRequest3FieldInfo subFieldInfo = fieldInfo.EditorOptions.GetListFieldInfo(i);
                            if (subFieldInfo.Prefix != string.Empty)
                            {
                                dispStr.Append(subFieldInfo.Prefix + ": ");
                            }
                            object subValue = (i < valueList.Count) ? valueList[i] : null;
                            dispStr.Append(GetDisplayStringForValue(subFieldInfo, subValue));
                        }
                        if (fieldInfo.Prefix != string.Empty)
                        {
                            dispStr.Append(fieldInfo.Prefix + " }");
                        }
                    }
                    else
                    {
                        dispStr.Append(GetDisplayStringForValue(fieldInfo, value));
                    }
                }
                index++;
            }
            return dispStr.ToString();
        }

        private string GetDisplayStringForValue(UpdateRequest3FieldInfo field, object value)
        {
            object specialValue;
            if (field.StoreType == typeof(TimeSpan))
            {
                // TimeSpan special values are keyed by whole seconds, as in GetItemHelpString, so
                // the span is converted before the lookup; e.g. 2 min 30 s looks up 150.
                specialValue = (int)((TimeSpan)value).TotalSeconds;
            }
            else
            {
                specialValue = value;
            }
            // A matching special value name replaces the normal formatting.
            string displayString = field.LookUpSpecialValue(specialValue);
            if (displayString != null)
                return displayString;

            if (value is TimeSpan)
            {
                TimeSpan span = (TimeSpan)value;
                return span.ToDisplayString();
            }
            else if (value is bool)
            {
                return ((bool)value) ? field.EditorOptions.TrueLabel : field.EditorOptions.FalseLabel;
            }
            else if (value is DateTime)
            {
                DateTime time = (DateTime)value;
                // Time-of-day fields show only the clock time; all other DateTime fields show date
                // and time.
                if(field.EditorType == EditorType.TimeOfDay)
                {
                    return time.ToString("HH:mm:ss");
                }
                else
                {
                    return time.ToString("MMM d, yyyy HH:mm:ss");
                }
            }
            else if (value is Enum)
            {
                int flags = (int)value;
                // Zero and non-flag enums use the enum's description. Flag values are split using
                // the reduced choices from GetChoices, and every choice whose bits are all set is
                // listed. For example, with choices 1 and 2, a value of 3 shows both names joined
                // by " | ".
                if (flags == 0 || field.StoreType.GetCustomAttributes(typeof(FlagsAttribute), false).Length == 0)
                {
                    return ((Enum)value).GetDescription();
                }
                List<String> descList = new List<string>();
                foreach (NamedValue<int> choice in GetChoices(field.Range, field.StoreType))
                {
                    if ((flags & choice.Value) == choice.Value)
                    {
                        descList.Add(choice.Name);
                    }
                }
                return string.Join(" | ", descList.ToArray());
            }
            else if (value is IEnumerable<byte>)
            {
                // Each byte becomes two upper-case hex digits, so {0x0A, 0xFF} shows as 0AFF.
                string displayStr = string.Empty;
                foreach (byte b in (IEnumerable<byte>)value)
                {
                    displayStr += b.ToString("X2");
                }
                return displayStr;
            }
            else if (value is List<Coordinate>)
            {
                List<Coordinate> coords = (List<Coordinate>)value;
                StringBuilder dispStr = new StringBuilder();
                foreach(Coordinate coord in coords)
                {
                    // Each coordinate is written as (lat, lon), with the pairs placed back to
                    // back.
                    dispStr.Append("(" + coord.Latitude + ", " + coord.Longitude + ")");
                }
                return dispStr.ToString();
            }
            else if (value == null)
            {
                // This check comes last because the is-tests above never match null.
                return field.EditorOptions.NullLabel;
            }
            else
            {
                return value.ToString();
            }
        }

        private bool IsProfileType(NamedEnum type)
        {
            // Only the two header tags count as profile headers; every other tag is an ordinary
            // item.
            UpdateRequest3Tag tag = (UpdateRequest3Tag)type.Value;
            if (tag == UpdateRequest3Tag.GeneralProfileHeader || tag == UpdateRequest3Tag.TrackingProfileHeader)
                return true;

            return false;
        }

        private List<NamedValue<int>> GetOptions(Range range, Type type)
        {
            List<NamedValue<int>> namedValues = new List<NamedValue<int>>();
            // Every value in the range is listed with its enum description, without the reduction
            // GetChoices does; drop-down editors use this list.
            foreach (decimal value in range)
            {
                namedValues.Add(new NamedValue<int>((int)value, ((Enum)Enum.ToObject(type, (int)value)).GetDescription()));
            }

            return namedValues;
        }

        private List<NamedValue<int>> GetChoices(Range range, Type type)
        {
            List<NamedValue<int>> namedValues = new List<NamedValue<int>>();
            List<int> intValues = new List<int>();

            // diffDetector collects every bit that changes between consecutive range values, so
            // bits shared by all values are masked off. For the range 0,1,2,3: 0^1=1, 1^2=3 and
            // 2^3=1, giving 3. A single-value range leaves it 0, so that value masks to 0 and is
            // later removed.
            int diffDetector = 0;
            int? lastValue = null;
            foreach (decimal value in range)
            {
                int intValue = (int)value;
                if (lastValue != null)
                {
                    diffDetector = diffDetector | (lastValue.Value ^ intValue);
                }
                intValues.Add(intValue);
                lastValue = intValue;
            }

            for (int i = 0; i < intValues.Count; i++)
            {
                intValues[i] = intValues[i] & diffDetector;
            }

            // This section organizes the enum values into a cascading hierarchy
            // to prevent situations where the same value->name combination can appear
            // twice
            bool valuesExcluded;
            do
            {
                valuesExcluded = false;
                // Each pass strips from a value the bits of any other value that is a subset of
                // it. Values left at 0 are removed, and the passes repeat while any value changed.
                // For 0,1,2,3: 3 loses 1 and 2 and is removed, and 0 is removed, leaving the
                // choices 1 and 2.
                for(int i = intValues.Count - 1; i >= 0; i--)
                {
                    int baseValue = intValues[i];
                    int value = baseValue;
                    foreach (int testValue in intValues)
                    {
                        if (testValue != baseValue && (baseValue | testValue) == baseValue)
                        {
                            value &= ~testValue;
                        }
                    }
                    // A removal alone does not trigger another pass; only a changed value does.
                    if (value == 0)
                    {
                        intValues.RemoveAt(i);
                    }
                    else if (intValues[i] != value)
                    {
                        intValues[i] = value;
                        valuesExcluded = true;
                    }
                }
            } while (valuesExcluded);

            foreach (int value in intValues)
            {
                namedValues.Add(new NamedValue<int>(value, ((Enum)Enum.ToObject(type, value)).GetDescription()));
            }

            return namedValues;
        }

        private int GetDefaultFlags(UpdateRequest3FieldInfo field)
        {
            int flags = 0;
            if (field.HasDefaultValue)
            {
                string rawValue = (string)field.DefaultValue;
                string[] options = rawValue.Split(',');
                foreach (string option in options)
                {
                    string[] optionParts = option.Split('=');
                    if (int.Parse(optionParts[1]) == 1)
                    {
                        flags |= int.Parse(optionParts[0]);
                    }
                }
            }

            return flags;
        }

        private string GetDefaultString(UpdateRequest3FieldInfo field)
        {
            if (field.HasDefaultValue)
            {
                return (string)field.DefaultValue;
            }
            else
            {
                // With no default, NullableString fields start as null and other strings as empty.
                return (field.EditorType == EditorType.NullableString) ? null : string.Empty;
            }
        }

        private TimeSpan GetDefaultSeconds(UpdateRequest3FieldInfo field)
        {
            return new TimeSpan(0, 0, (int)GetDefaultValue(field));
        }

        private bool GetDefaultBoolean(UpdateRequest3FieldInfo field)
        {
            // Non-zero means true. With no default this follows Range.Min(), so a range starting
            // at 0 gives false.
            return GetDefaultValue(field) != 0;
        }

        private decimal GetDefaultValue(UpdateRequest3FieldInfo field)
        {
            if (field.HasDefaultValue)
            {
                return (decimal)field.DefaultValue;
            }
            else
            {
                // With no default set, the lowest value of the field's range is used, so new items
                // start at the minimum allowed value.
                return field.Range.Min();
            }
        }

        private IEnumerable<byte> GetDefaultBytes(UpdateRequest3FieldInfo field)
        {
            if (field.HasDefaultValue)
            {
                return (IEnumerable<byte>)field.DefaultValue;
            }
            else
            {
                // With no default, the range minimum sets the length: a minimum of 4 yields four
                // zero bytes.
                int size = (int)field.Range.Min();
                List<byte> byteArray = new List<byte>(size);
                for (int i = 0; i < size; i++)
                {
                    byteArray.Add(0);
                }
                return byteArray;
            }
        }

        private List<Coordinate> GetDefaultCoords(UpdateRequest3FieldInfo field)
        {
            if (field.HasDefaultValue)
            {
                return (List<Coordinate>)field.DefaultValue;
            }
            else
            {
                // With no default, the coordinate list starts empty.
                return new List<Coordinate>();
            }
        }

        private Dictionary<int, string> GetDefaultStrings(UpdateRequest3FieldInfo field)
        {
            // An empty dictionary means no strings are set; ChangeType turns it into an empty list
            // for a List editor.
            return field.HasDefaultValue ? (Dictionary<int, string>)field.DefaultValue : new Dictionary<int, string>();
        }

        private object ChangeType(object value, Type type)
        {
            // Null passes through unchanged, which nullable editors and NullableString fields
            // need.
            if(value == null)
                return value;

            // A nullable target is converted to its underlying type, and the boxed result also
            // fits the nullable type; e.g. a byte converted to decimal? becomes a boxed decimal.
            if (IsNullable(type))
                type = Nullable.GetUnderlyingType(type);

            Type valueType = value.GetType();
            // Nothing is converted when the value already fits, e.g. a List<byte> for
            // IEnumerable<byte>.
            if (type.IsAssignableFrom(valueType))
            {
                return value;
            }
            if (type.BaseType == typeof(Enum))
            {
                // Enum.ToObject accepts the boxed integral value, so a stored number becomes the
                // enum member with that number.
                return Enum.ToObject(type, value);
            }
            else if (valueType == typeof(IDictionary<int, string>) || (valueType == typeof(Dictionary<int, string>) && type == typeof(System.Collections.IList)) || type == typeof(IList<object>) || type == typeof(List<object>))
            {
                // Dictionary to list: entries are taken in key order, keys become positions and
                // gaps are filled with null, so {0:"a", 2:"c"} gives ["a", null, "c"].
                IDictionary<int, string> dictValue = (IDictionary<int, string>)value;
                System.Collections.IList listValue = new List<object>();
                foreach (var item in dictValue.OrderBy(x => x.Key))
                {
                    while (listValue.Count < item.Key)
                    {
                        listValue.Add(null);
                    }
                    listValue.Add(item.Value);
                }
                return listValue;
            }
            else if (valueType == typeof(System.Collections.IList) || valueType == typeof(IList<object>) || (valueType == typeof(List<object>) && type == typeof(IDictionary<int, string>)) || type == typeof(Dictionary<int, string>))
            {
                // List to dictionary, the reverse of the branch above: each non-null entry is
                // keyed by its position, so ["a", null, "c"] gives {0:"a", 2:"c"}, and a round
                // trip keeps the gaps.
                System.Collections.IDictionary dictValue = new Dictionary<int, string>();
                int index = 0;
                foreach (object item in (System.Collections.IEnumerable)value)
                {
                    if (item != null)
                    {
                        dictValue.Add(index, item);
                    }
                    index++;
                }
                return dictValue;
            }
            else
            {
                // Everything else goes through Convert.ChangeType, e.g. decimal to byte for
                // numeric fields.
                return Convert.ChangeType(value, type);
            }
        }

        private bool IsNullable(Type type)
        {
            // True only for closed Nullable<T> types such as int?; reference types like string do
            // not count.
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>);
        }
    }
}
