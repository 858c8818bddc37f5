/*
 * Presents an UpdateRequest2 as an editable list of settings, one list item per setting the
 * request includes. Each Setting value links four operations. AddItem calls the request's Include
 * method with defaults and appends an item. GetItemEditors builds editors filled from the
 * request's current values. UpdateItem reads those editors back by position, re-includes the
 * setting and refreshes the item's display text. RemoveItem calls the matching Exclude method and
 * drops the item. The request and the inherited items list are shared state: item indexes passed
 * in must point into items, and UpdateItem expects exactly the editor list that GetItemEditors
 * returned for that index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixretec.RemoteUpdate;
using Ixretec.RemoteUpdateEditor.Editors;

namespace Ixretec.RemoteUpdateEditor
{
    /// <summary>
    /// Each entry in the inherited items list stores a NamedEnum wrapping a Setting, and every
    /// method casts Type.Value back to Setting to choose its switch branch. A request holds at most
    /// one item per setting, because AddItem rejects duplicates and the loading constructor adds
    /// each setting at most once.
    /// </summary>
    public class UpdateRequest2WrapperFor9601DgsLP : UpdateRequestWrapper
    {
        /// <summary>
        /// One member for each optional setting of UpdateRequest2 that this wrapper can edit, 24 in
        /// all. They are declared alphabetically, so GetItemTypes offers them in that order. Adding
        /// a member needs a matching case in AddItem, GetDisplayString, GetItemEditors, UpdateItem
        /// and RemoveItem. Without them the item gets an empty display string, no editors, and no
        /// Include or Exclude call on the request.
        /// </summary>
        private enum Setting
        {
            BlockInvalidGpsReports,
            DeliveryShortCode,
            EmergencyAwakeTimings,
            EmergencyCallable,
            EmergencyMotionSensorWait,
            EmergencyReportFlood,
            EmergencySamePlaceSkipReports,
            EmergencyTimings,
            MotionSensorAwakes,
            MotionSensorBegin,
            MotionSensorEnd,
            NormalAwakeTimings,
            NormalCallable,
            NormalMotionSensorWait,
            NormalSamePlaceSkipReports,
            NormalTimings,
            OutputPinStates,
            OutputPinsSetup,
            SignalingRepetitions,
            TestAwakeTimings,
            TestCallable,
            TestMotionSensorWait,
            TestSamePlaceSkipReports,
            TestTimings,
        }

        /// <summary>
        /// Every edit goes to this request object; the items list only mirrors which of its
        /// settings are included and how they are shown.
        /// </summary>
        private UpdateRequest2 request;

        /// <summary>
        /// Starts from a fresh request with no items, so the first setting appears only after
        /// AddItem is called.
        /// </summary>
        public UpdateRequest2WrapperFor9601DgsLP()
        {
            this.request = new UpdateRequest2();
        }

        /// <summary>
        /// Wraps an existing request and rebuilds the item list from its Update flags. The request
        /// is kept as passed in, so later edits change the caller's object.
        /// </summary>
        public UpdateRequest2WrapperFor9601DgsLP(UpdateRequest2 request)
        {
            this.request = request;

            // Settings are gathered in this fixed order, which differs from the alphabetical enum
            // order. A loaded request therefore lists its settings grouped by kind: timings,
            // callable, motion sensor, skip reports, then the rest.
            var settings = new List<Setting>();

            if (this.request.UpdateNormalTimings) settings.Add(Setting.NormalTimings);
            if (this.request.UpdateTestTimings) settings.Add(Setting.TestTimings);
            if (this.request.UpdateEmergencyTimings) settings.Add(Setting.EmergencyTimings);
            if (this.request.UpdateNormalAwakeTimings) settings.Add(Setting.NormalAwakeTimings);
            if (this.request.UpdateTestAwakeTimings) settings.Add(Setting.TestAwakeTimings);
            if (this.request.UpdateEmergencyAwakeTimings) settings.Add(Setting.EmergencyAwakeTimings);
            if (this.request.UpdateNormalCallable) settings.Add(Setting.NormalCallable);
            if (this.request.UpdateTestCallable) settings.Add(Setting.TestCallable);
            if (this.request.UpdateEmergencyCallable) settings.Add(Setting.EmergencyCallable);
            if (this.request.UpdateMotionSensorAwakes) settings.Add(Setting.MotionSensorAwakes);
            if (this.request.UpdateMotionSensorBegin) settings.Add(Setting.MotionSensorBegin);
            if (this.request.UpdateMotionSensorEnd) settings.Add(Setting.MotionSensorEnd);
            if (this.request.UpdateNormalMotionSensorWait) settings.Add(Setting.NormalMotionSensorWait);
            if (this.request.UpdateTestMotionSensorWait) settings.Add(Setting.TestMotionSensorWait);
            if (this.request.UpdateEmergencyMotionSensorWait) settings.Add(Setting.EmergencyMotionSensorWait);
            if (this.request.UpdateNormalSamePlaceSkipReports) settings.Add(Setting.NormalSamePlaceSkipReports);
            if (this.request.UpdateTestSamePlaceSkipReports) settings.Add(Setting.TestSamePlaceSkipReports);
            if (this.request.UpdateEmergencySamePlaceSkipReports) settings.Add(Setting.EmergencySamePlaceSkipReports);
            if (this.request.UpdateDeliveryShortCode) settings.Add(Setting.DeliveryShortCode);
            if (this.request.UpdateOutputPinsSetup) settings.Add(Setting.OutputPinsSetup);
            if (this.request.UpdateSignalingRepetitions) settings.Add(Setting.SignalingRepetitions);
            if (this.request.UpdateBlockInvalidGpsReports) settings.Add(Setting.BlockInvalidGpsReports);
            if (this.request.UpdateEmergencyReportFlood) settings.Add(Setting.EmergencyReportFlood);
            if (this.request.UpdateOutputPinStates) settings.Add(Setting.OutputPinStates);

            // Display strings are built only after the request is stored, because GetDisplayString
            // reads the current values from it.
            foreach (var setting in settings)
            {
                // For example, a request with only UpdateTestTimings and UpdateOutputPinStates set
                // yields two items, at index 0 and 1, in that order.
                this.items.Add(new UpdateRequestWrapperItem(new NamedEnum(setting), GetDisplayString(setting)));
            }
        }

        /// <summary>
        /// Lets code written against the base UpdateRequest type reach the wrapped UpdateRequest2.
        /// </summary>
        protected override UpdateRequest Request => this.request;

        /// <summary>
        /// Offers every Setting, whatever profileType is passed; settings already present are still
        /// listed, and AddItem is what turns away a duplicate.
        /// </summary>
        public override List<NamedEnum> GetItemTypes(NamedEnum profileType)
        {
            var result = new List<NamedEnum>();

            // Enum.GetValues returns values sorted by their underlying number, which here matches
            // the declaration order, so the list is alphabetical.
            foreach (var value in Enum.GetValues(typeof(Setting)))
            {
                result.Add(new NamedEnum((Enum)value));
            }

            return result;
        }

        /// <summary>
        /// Gives the help text for the item at index. Only the six timing settings and
        /// MotionSensorBegin have text of their own here; the rest fall through to the base
        /// implementation.
        /// </summary>
        public override string GetItemHelpString(int index)
        {
            // Shared text for all six timing settings; {0} is filled with the mode name. The
            // stated limits line up with GetItemEditors: 64801 minutes is 3888060 seconds, and the
            // 5 second step and 1275 upper bound match the Time to Keep Trying editor.
            var format = "The timings for {0} mode.\n\nTime Between Reports\nRange: 0 to 10080 or 64801 minutes in 30 second increments.\nThe frequency at which to send reports. 0 minutes means send continuously.\n\nTime to Keep Trying\nRange: 0 or 60 to 1275 seconds in 5 second increments.\nThe time to try to send a report before giving up. 0 seconds means try once. 1275 seconds means try until next report.";

            // The index must be valid for items; it is used directly, with no bounds check.
            switch ((Setting)this.items[index].Type.Value)
            {
                case Setting.NormalTimings:
                    return string.Format(format, "normal");
                case Setting.TestTimings:
                    return string.Format(format, "test");
                case Setting.EmergencyTimings:
                    return string.Format(format, "emergency");
                case Setting.NormalAwakeTimings:
                    return string.Format(format, "awake normal");
                case Setting.TestAwakeTimings:
                    return string.Format(format, "awake test");
                case Setting.EmergencyAwakeTimings:
                    return string.Format(format, "awake emergency");
                // Window Count accepts 0 to 60, so with one-minute windows the count spans at most
                // 60 minutes.
                case Setting.MotionSensorBegin:
                    return "Each window is 1 minute long.";
                default:
                    return base.GetItemHelpString(index);
            }
        }

        /// <summary>
        /// Includes a setting in the request with default values and appends an item for it.
        /// Returns the new item's index, or -1 if that setting is already present, in which case
        /// the request is left unchanged. profileType and profileNum are not used.
        /// </summary>
        public override int AddItem(NamedEnum profileType, byte profileNum, NamedEnum type)
        {
            // type.Value must hold a Setting, such as one of the entries returned by GetItemTypes.
            var setting = (Setting)type.Value;

            // A linear scan suffices because there are at most 24 items.
            foreach (var item in this.items)
            {
                if ((Setting)item.Type.Value == setting)
                {
                    return -1;
                }
            }

            // The defaults chosen here must lie inside the ranges GetItemEditors uses, so the
            // first edit opens with a value the editors accept.
            switch (setting)
            {
                // 5 is minutes between reports and 1275 is seconds to keep trying. The help text
                // gives 1275 as the "try until next report" value.
                case Setting.NormalTimings: this.request.IncludeNormalTimings(5, 1275); break;
                case Setting.TestTimings: this.request.IncludeTestTimings(5, 1275); break;
                case Setting.EmergencyTimings: this.request.IncludeEmergencyTimings(5, 1275); break;
                case Setting.NormalAwakeTimings: this.request.IncludeNormalAwakeTimings(5, 1275); break;
                case Setting.TestAwakeTimings: this.request.IncludeTestAwakeTimings(5, 1275); break;
                case Setting.EmergencyAwakeTimings: this.request.IncludeEmergencyAwakeTimings(5, 1275); break;
                // A new callable setting starts as Off.
                case Setting.NormalCallable: this.request.IncludeNormalCallable(UpdateRequest2CallableValue.Off); break;
                case Setting.TestCallable: this.request.IncludeTestCallable(UpdateRequest2CallableValue.Off); break;
                case Setting.EmergencyCallable: this.request.IncludeEmergencyCallable(UpdateRequest2CallableValue.Off); break;
                // Arguments are normal, test and emergency, in the order UpdateItem passes the
                // three checkboxes.
                case Setting.MotionSensorAwakes: this.request.IncludeMotionSensorAwakes(false, false, false); break;
                // A window count of 3 and a sensitivity of 1, the lowest value the Sensitivity
                // editor allows (1 to 26).
                case Setting.MotionSensorBegin: this.request.IncludeMotionSensorBegin(3, 1); break;
                case Setting.MotionSensorEnd: this.request.IncludeMotionSensorEnd(3); break;
                case Setting.NormalMotionSensorWait: this.request.IncludeNormalMotionSensorWait(10); break;
                case Setting.TestMotionSensorWait: this.request.IncludeTestMotionSensorWait(10); break;
                case Setting.EmergencyMotionSensorWait: this.request.IncludeEmergencyMotionSensorWait(10); break;
                // Mode NoSkipping, radius 10, cycles before skipping 0 and cycles to skip 1. These
                // are the lower bounds of the Radius, Cycles Before Skipping and Cycles To Skip
                // editors.
                case Setting.NormalSamePlaceSkipReports: this.request.IncludeNormalSamePlaceSkipReports(UpdateRequest2SamePlaceSkipReportsMode.NoSkipping, 10, 0, 1); break;
                case Setting.TestSamePlaceSkipReports: this.request.IncludeTestSamePlaceSkipReports(UpdateRequest2SamePlaceSkipReportsMode.NoSkipping, 10, 0, 1); break;
                case Setting.EmergencySamePlaceSkipReports: this.request.IncludeEmergencySamePlaceSkipReports(UpdateRequest2SamePlaceSkipReportsMode.NoSkipping, 10, 0, 1); break;
                // Zero bit masks mean no pin is selected and all pins start low; repetitions start
                // at 1, the editor's minimum.
                case Setting.DeliveryShortCode: this.request.IncludeDeliveryShortCode(0); break;
                case Setting.OutputPinsSetup: this.request.IncludeOutputPinsSetup(0, false); break;
                case Setting.SignalingRepetitions: this.request.IncludeSignalingRepetitions(1); break;
                case Setting.BlockInvalidGpsReports: this.request.IncludeBlockInvalidGpsReports(UpdateRequest2BlockInvalidGpsReportsValue.NoBlocking); break;
                case Setting.EmergencyReportFlood: this.request.IncludeEmergencyReportFlood(0); break;
                case Setting.OutputPinStates: this.request.IncludeOutputPinStates(0); break;
            }

            // The display string is computed after the Include call so it shows the defaults just
            // stored. The new item goes last, so its index is Count - 1.
            this.items.Add(new UpdateRequestWrapperItem(type, GetDisplayString(setting)));
            return this.items.Count - 1;
        }

        /// <summary>
        /// Builds the one-line summary shown for an item from the request's current values. It is
        /// called after every Include, so the text always matches the request.
        /// </summary>
        private string GetDisplayString(Setting setting)
        {
            // Every Setting member has a case below, so the empty string is returned only for a
            // value outside the enum.
            var result = string.Empty;

            switch (setting)
            {
                // Each timing pair is formatted by FormatTimings, which splits fractional minutes
                // into days, hours, minutes and seconds.
                case Setting.NormalTimings: result = FormatTimings(this.request.NormalTimeBetweenReports, this.request.NormalTimeToKeepTrying); break;
                case Setting.TestTimings: result = FormatTimings(this.request.TestTimeBetweenReports, this.request.TestTimeToKeepTrying); break;
                case Setting.EmergencyTimings: result = FormatTimings(this.request.EmergencyTimeBetweenReports, this.request.EmergencyTimeToKeepTrying); break;
                case Setting.NormalAwakeTimings: result = FormatTimings(this.request.NormalAwakeTimeBetweenReports, this.request.NormalAwakeTimeToKeepTrying); break;
                case Setting.TestAwakeTimings: result = FormatTimings(this.request.TestAwakeTimeBetweenReports, this.request.TestAwakeTimeToKeepTrying); break;
                case Setting.EmergencyAwakeTimings: result = FormatTimings(this.request.EmergencyAwakeTimeBetweenReports, this.request.EmergencyAwakeTimeToKeepTrying); break;
                case Setting.NormalCallable: result = this.request.NormalCallable.GetDescription(); break;
                case Setting.TestCallable: result = this.request.TestCallable.GetDescription(); break;
                case Setting.EmergencyCallable: result = this.request.EmergencyCallable.GetDescription(); break;
                // N, T and E are the normal, test and emergency flags, for example "N: True, T:
                // False, E: False".
                case Setting.MotionSensorAwakes: result = $"N: {this.request.NormalMotionSensorAwakes}, T: {this.request.TestMotionSensorAwakes}, E: {this.request.EmergencyMotionSensorAwakes}"; break;
                // WC is the window count and S the sensitivity, so the defaults show as "WC: 3, S:
                // 1".
                case Setting.MotionSensorBegin: result = $"WC: {this.request.MotionSensorBeginWindowCount}, S: {this.request.MotionSensorBeginSensitivity}"; break;
                case Setting.MotionSensorEnd: result = this.request.MotionSensorEnd.ToString(); break;
                case Setting.NormalMotionSensorWait: result = this.request.NormalMotionSensorWait.ToString(); break;
                case Setting.TestMotionSensorWait: result = this.request.TestMotionSensorWait.ToString(); break;
                case Setting.EmergencyMotionSensorWait: result = this.request.EmergencyMotionSensorWait.ToString(); break;
                // M, R, B and S are the mode description, radius, cycles before skipping and
                // cycles to skip, in the same order as the four editors.
                case Setting.NormalSamePlaceSkipReports: result = $"M: {this.request.NormalSamePlaceSkipReportsMode.GetDescription()}, R: {this.request.NormalSamePlaceSkipReportsRadius}, B: {this.request.NormalSamePlaceSkipReportsCyclesBeforeSkipping}, S: {this.request.NormalSamePlaceSkipReportsCyclesToSkip}"; break;
                case Setting.TestSamePlaceSkipReports: result = $"M: {this.request.TestSamePlaceSkipReportsMode.GetDescription()}, R: {this.request.TestSamePlaceSkipReportsRadius}, B: {this.request.TestSamePlaceSkipReportsCyclesBeforeSkipping}, S: {this.request.TestSamePlaceSkipReportsCyclesToSkip}"; break;
                case Setting.EmergencySamePlaceSkipReports: result = $"M: {this.request.EmergencySamePlaceSkipReportsMode.GetDescription()}, R: {this.request.EmergencySamePlaceSkipReportsRadius}, B: {this.request.EmergencySamePlaceSkipReportsCyclesBeforeSkipping}, S: {this.request.EmergencySamePlaceSkipReportsCyclesToSkip}"; break;
                case Setting.DeliveryShortCode: result = this.request.DeliveryShortCode.ToString(); break;
                // Each S digit is one bit of SignalingPins, from bit 0 (value 1) to bit 4 (value
                // 16). For example, SignalingPins 9 (1 | 8) shows S0: 1 and S3: 1 with the rest 0.
                // ITE is IgnoreTestAndEmergencyPins as 1 or 0.
                case Setting.OutputPinsSetup: result = $"S0: {((this.request.SignalingPins & 1) == 0 ? 0 : 1)}, S1: {((this.request.SignalingPins & 2) == 0 ? 0 : 1)}, S2: {((this.request.SignalingPins & 4) == 0 ? 0 : 1)}, S3: {((this.request.SignalingPins & 8) == 0 ? 0 : 1)}, S4: {((this.request.SignalingPins & 16) == 0 ? 0 : 1)}, ITE: {(this.request.IgnoreTestAndEmergencyPins ? 1 : 0)}"; break;
                case Setting.SignalingRepetitions: result = this.request.SignalingRepetitions.ToString(); break;
                case Setting.BlockInvalidGpsReports: result = this.request.BlockInvalidGpsReports.GetDescription(); break;
                case Setting.EmergencyReportFlood: result = this.request.EmergencyReportFlood.ToString(); break;
                // Six pins, bit 0 (value 1) to bit 5 (value 32). OutputPinStates 33 shows pins 0
                // and 5 as 1.
                case Setting.OutputPinStates: result = $"0: {((this.request.OutputPinStates & 1) == 0 ? 0 : 1)}, 1: {((this.request.OutputPinStates & 2) == 0 ? 0 : 1)}, 2: {((this.request.OutputPinStates & 4) == 0 ? 0 : 1)}, 3: {((this.request.OutputPinStates & 8) == 0 ? 0 : 1)}, 4: {((this.request.OutputPinStates & 16) == 0 ? 0 : 1)}, 5: {((this.request.OutputPinStates & 32) == 0 ? 0 : 1)}"; break;
            }

            return result;
        }

        /// <summary>
        /// Returns the editors for the item at index, filled from the request. Their order and
        /// types are a contract with UpdateItem, which reads them back by position and casts each
        /// one, so reordering or retyping an editor here requires the same change there.
        /// </summary>
        public override List<Editor> GetItemEditors(int index)
        {
            var result = new List<Editor>();

            // Every Setting member has a case, so a valid item never gets an empty list.
            switch ((Setting)this.items[index].Type.Value)
            {
                case Setting.NormalTimings:
                    // The request stores time between reports in minutes, possibly fractional,
                    // while the editor works in seconds, hence the multiplication by 60. The upper
                    // bound 3888060 is 64801 minutes, and the step is 30 seconds. For example, 7.5
                    // minutes opens as 450 seconds.
                    result.Add(new TimeSpanEditor("Time Between Reports", (int)(this.request.NormalTimeBetweenReports * 60), 0, 3888060, 30));
                    // Time to keep trying is already in seconds: 0 to 1275 in steps of 5.
                    result.Add(new TimeSpanEditor("Time to Keep Trying", this.request.NormalTimeToKeepTrying, 0, 1275, 5));
                    break;

                case Setting.TestTimings:
                    result.Add(new TimeSpanEditor("Time Between Reports", (int)(this.request.TestTimeBetweenReports * 60), 0, 3888060, 30));
                    result.Add(new TimeSpanEditor("Time to Keep Trying", this.request.TestTimeToKeepTrying, 0, 1275, 5));
                    break;

                case Setting.EmergencyTimings:
                    result.Add(new TimeSpanEditor("Time Between Reports", (int)(this.request.EmergencyTimeBetweenReports * 60), 0, 3888060, 30));
                    result.Add(new TimeSpanEditor("Time to Keep Trying", this.request.EmergencyTimeToKeepTrying, 0, 1275, 5));
                    break;

                case Setting.NormalAwakeTimings:
                    result.Add(new TimeSpanEditor("Time Between Reports", (int)(this.request.NormalAwakeTimeBetweenReports * 60), 0, 3888060, 30));
                    result.Add(new TimeSpanEditor("Time to Keep Trying", this.request.NormalAwakeTimeToKeepTrying, 0, 1275, 5));
                    break;

                case Setting.TestAwakeTimings:
                    result.Add(new TimeSpanEditor("Time Between Reports", (int)(this.request.TestAwakeTimeBetweenReports * 60), 0, 3888060, 30));
                    result.Add(new TimeSpanEditor("Time to Keep Trying", this.request.TestAwakeTimeToKeepTrying, 0, 1275, 5));
                    break;

                case Setting.EmergencyAwakeTimings:
                    result.Add(new TimeSpanEditor("Time Between Reports", (int)(this.request.EmergencyAwakeTimeBetweenReports * 60), 0, 3888060, 30));
                    result.Add(new TimeSpanEditor("Time to Keep Trying", this.request.EmergencyAwakeTimeToKeepTrying, 0, 1275, 5));
                    break;

                case Setting.NormalCallable:
                    // The drop-down lists every UpdateRequest2CallableValue with its description,
                    // and the current value is preselected.
                    result.Add(new DropDownEditor<UpdateRequest2CallableValue>("Callable", this.request.NormalCallable, GetOptions<UpdateRequest2CallableValue>()));
                    break;

                case Setting.TestCallable:
                    result.Add(new DropDownEditor<UpdateRequest2CallableValue>("Callable", this.request.TestCallable, GetOptions<UpdateRequest2CallableValue>()));
                    break;

                case Setting.EmergencyCallable:
                    result.Add(new DropDownEditor<UpdateRequest2CallableValue>("Callable", this.request.EmergencyCallable, GetOptions<UpdateRequest2CallableValue>()));
                    break;

                case Setting.MotionSensorAwakes:
                    result.Add(new BooleanEditor("In Normal State", this.request.NormalMotionSensorAwakes));
                    result.Add(new BooleanEditor("In Test State", this.request.TestMotionSensorAwakes));
                    result.Add(new BooleanEditor("In Emergency State", this.request.EmergencyMotionSensorAwakes));
                    break;

                case Setting.MotionSensorBegin:
                    // Both ranges fit in a byte, which is the type UpdateItem casts these values
                    // to.
                    result.Add(new DecimalEditor("Window Count", this.request.MotionSensorBeginWindowCount, new Range(0, 60)));
                    result.Add(new DecimalEditor("Sensitivity", this.request.MotionSensorBeginSensitivity, new Range(1, 26)));
                    break;

                case Setting.MotionSensorEnd:
                    result.Add(new DecimalEditor("Value", this.request.MotionSensorEnd, new Range(1, 60)));
                    break;

                case Setting.NormalMotionSensorWait:
                    // 65535 is the largest ushort value, the type UpdateItem casts the wait to.
                    result.Add(new DecimalEditor("Value", this.request.NormalMotionSensorWait, new Range(0, 65535)));
                    break;

                case Setting.TestMotionSensorWait:
                    result.Add(new DecimalEditor("Value", this.request.TestMotionSensorWait, new Range(0, 65535)));
                    break;

                case Setting.EmergencyMotionSensorWait:
                    result.Add(new DecimalEditor("Value", this.request.EmergencyMotionSensorWait, new Range(0, 65535)));
                    break;

                case Setting.NormalSamePlaceSkipReports:
                    result.Add(new DropDownEditor<UpdateRequest2SamePlaceSkipReportsMode>("Mode", this.request.NormalSamePlaceSkipReportsMode, GetOptions<UpdateRequest2SamePlaceSkipReportsMode>()));
                    // The radius editor starts at 10, and AddItem's default radius is 10.
                    result.Add(new DecimalEditor("Radius", this.request.NormalSamePlaceSkipReportsRadius, new Range(10, 65535)));
                    result.Add(new DecimalEditor("Cycles Before Skipping", this.request.NormalSamePlaceSkipReportsCyclesBeforeSkipping, new Range(0, 65535)));
                    result.Add(new DecimalEditor("Cycles To Skip", this.request.NormalSamePlaceSkipReportsCyclesToSkip, new Range(1, 65535)));
                    break;

                case Setting.TestSamePlaceSkipReports:
                    result.Add(new DropDownEditor<UpdateRequest2SamePlaceSkipReportsMode>("Mode", this.request.TestSamePlaceSkipReportsMode, GetOptions<UpdateRequest2SamePlaceSkipReportsMode>()));
                    result.Add(new DecimalEditor("Radius", this.request.TestSamePlaceSkipReportsRadius, new Range(10, 65535)));
                    result.Add(new DecimalEditor("Cycles Before Skipping", this.request.TestSamePlaceSkipReportsCyclesBeforeSkipping, new Range(0, 65535)));
                    result.Add(new DecimalEditor("Cycles To Skip", this.request.TestSamePlaceSkipReportsCyclesToSkip, new Range(1, 65535)));
                    break;

                case Setting.EmergencySamePlaceSkipReports:
                    result.Add(new DropDownEditor<UpdateRequest2SamePlaceSkipReportsMode>("Mode", this.request.EmergencySamePlaceSkipReportsMode, GetOptions<UpdateRequest2SamePlaceSkipReportsMode>()));
                    result.Add(new DecimalEditor("Radius", this.request.EmergencySamePlaceSkipReportsRadius, new Range(10, 65535)));
                    result.Add(new DecimalEditor("Cycles Before Skipping", this.request.EmergencySamePlaceSkipReportsCyclesBeforeSkipping, new Range(0, 65535)));
                    result.Add(new DecimalEditor("Cycles To Skip", this.request.EmergencySamePlaceSkipReportsCyclesToSkip, new Range(1, 65535)));
                    break;

                case Setting.DeliveryShortCode:
                    result.Add(new DecimalEditor("Value", this.request.DeliveryShortCode, new Range(0, 255)));
                    break;

                case Setting.OutputPinsSetup:
                    // Each checkbox is one bit of SignalingPins. UpdateItem rebuilds the byte from
                    // these five in the same order, so any bits above 16 are not carried into the
                    // new value.
                    result.Add(new BooleanEditor("Signal for Pin 0", (this.request.SignalingPins & 1) != 0));
                    result.Add(new BooleanEditor("Signal for Pin 1", (this.request.SignalingPins & 2) != 0));
                    result.Add(new BooleanEditor("Signal for Pin 2", (this.request.SignalingPins & 4) != 0));
                    result.Add(new BooleanEditor("Signal for Pin 3", (this.request.SignalingPins & 8) != 0));
                    result.Add(new BooleanEditor("Signal for Pin 4", (this.request.SignalingPins & 16) != 0));
                    result.Add(new BooleanEditor("Ignore Test and Emergency Pins", this.request.IgnoreTestAndEmergencyPins));
                    break;

                case Setting.SignalingRepetitions:
                    result.Add(new DecimalEditor("Value", this.request.SignalingRepetitions, new Range(1, 50)));
                    break;

                case Setting.BlockInvalidGpsReports:
                    result.Add(new DropDownEditor<UpdateRequest2BlockInvalidGpsReportsValue>("Value", this.request.BlockInvalidGpsReports, GetOptions<UpdateRequest2BlockInvalidGpsReportsValue>()));
                    break;

                case Setting.EmergencyReportFlood:
                    // 255 is the largest byte value, matching the byte cast in UpdateItem.
                    result.Add(new DecimalEditor("Value", this.request.EmergencyReportFlood, new Range(0, 255)));
                    break;

                case Setting.OutputPinStates:
                    // Six checkboxes, one per bit from 1 to 32, mirroring the display string and
                    // the mask UpdateItem builds.
                    result.Add(new BooleanEditor("Pin 0", (this.request.OutputPinStates & 1) != 0));
                    result.Add(new BooleanEditor("Pin 1", (this.request.OutputPinStates & 2) != 0));
                    result.Add(new BooleanEditor("Pin 2", (this.request.OutputPinStates & 4) != 0));
                    result.Add(new BooleanEditor("Pin 3", (this.request.OutputPinStates & 8) != 0));
                    result.Add(new BooleanEditor("Pin 4", (this.request.OutputPinStates & 16) != 0));
                    result.Add(new BooleanEditor("Pin 5", (this.request.OutputPinStates & 32) != 0));
                    break;
            }

            return result;
        }

        /// <summary>
        /// Writes the edited values back into the request for the item at index, then refreshes its
        /// display string. The editors must be the list GetItemEditors returned for the same index,
        /// possibly with changed values; a different count or type fails at the cast or the index.
        /// It always returns true.
        /// </summary>
        public override bool UpdateItem(int index, IList<Editor> editors)
        {
            // The setting is read once and reused after the switch to rebuild the display string.
            var setting = (Setting)this.items[index].Type.Value;

            switch (setting)
            {
                case Setting.NormalTimings:
                    // TotalMinutes keeps the fraction, so 90 seconds becomes 1.5 minutes. That is
                    // how the 30-second steps survive in the request's minute value.
                    var ntbr = ((TimeSpanEditor)editors[0]).Value.TotalMinutes;
                    // The cast to ushort drops any fraction of a second; the editor's 1275 ceiling
                    // fits well within ushort.
                    var nttkt = (ushort)((TimeSpanEditor)editors[1]).Value.TotalSeconds;

                    this.request.IncludeNormalTimings(ntbr, nttkt);
                    break;

                case Setting.TestTimings:
                    var ttbr = ((TimeSpanEditor)editors[0]).Value.TotalMinutes;
                    var tttkt = (ushort)((TimeSpanEditor)editors[1]).Value.TotalSeconds;

                    this.request.IncludeTestTimings(ttbr, tttkt);
                    break;

                case Setting.EmergencyTimings:
                    var etbr = ((TimeSpanEditor)editors[0]).Value.TotalMinutes;
                    var ettkt = (ushort)((TimeSpanEditor)editors[1]).Value.TotalSeconds;

                    this.request.IncludeEmergencyTimings(etbr, ettkt);
                    break;

                case Setting.NormalAwakeTimings:
                    var nawbr = ((TimeSpanEditor)editors[0]).Value.TotalMinutes;
                    var nawttkt = (ushort)((TimeSpanEditor)editors[1]).Value.TotalSeconds;

                    this.request.IncludeNormalAwakeTimings(nawbr, nawttkt);
                    break;


                case Setting.TestAwakeTimings:
                    var tawbr = ((TimeSpanEditor)editors[0]).Value.TotalMinutes;
                    var tawttkt = (ushort)((TimeSpanEditor)editors[1]).Value.TotalSeconds;

                    this.request.IncludeTestAwakeTimings(tawbr, tawttkt);
                    break;

                case Setting.EmergencyAwakeTimings:
                    var eawbr = ((TimeSpanEditor)editors[0]).Value.TotalMinutes;
                    var eawttkt = (ushort)((TimeSpanEditor)editors[1]).Value.TotalSeconds;

                    this.request.IncludeEmergencyAwakeTimings(eawbr, eawttkt);
                    break;

                case Setting.NormalCallable:
                    // The drop-down value is passed through unchanged, since the editor is typed
                    // to the same enum the request expects.
                    this.request.IncludeNormalCallable(((DropDownEditor<UpdateRequest2CallableValue>)editors[0]).Value);
                    break;

                case Setting.TestCallable:
                    this.request.IncludeTestCallable(((DropDownEditor<UpdateRequest2CallableValue>)editors[0]).Value);
                    break;

                case Setting.EmergencyCallable:
                    this.request.IncludeEmergencyCallable(((DropDownEditor<UpdateRequest2CallableValue>)editors[0]).Value);
                    break;

                case Setting.MotionSensorAwakes:
                    var nmsa = ((BooleanEditor)editors[0]).Value;
                    var tmsa = ((BooleanEditor)editors[1]).Value;
                    var emsa = ((BooleanEditor)editors[2]).Value;

                    this.request.IncludeMotionSensorAwakes(nmsa, tmsa, emsa);
                    break;

                case Setting.MotionSensorBegin:
                    // Casting a decimal to byte drops the fraction and throws OverflowException
                    // outside 0 to 255. The editor ranges of 0 to 60 and 1 to 26 keep inside that
                    // span.
                    var bwc = (byte)((DecimalEditor)editors[0]).Value;
                    var bs = (byte)((DecimalEditor)editors[1]).Value;

                    this.request.IncludeMotionSensorBegin(bwc, bs);
                    break;

                case Setting.MotionSensorEnd:
                    var me = (byte)((DecimalEditor)editors[0]).Value;

                    this.request.IncludeMotionSensorEnd(me);
                    break;

                case Setting.NormalMotionSensorWait:
                    // Casting a decimal to ushort drops the fraction and throws OverflowException
                    // outside 0 to 65535, the span the editor range allows.
                    var ntmsw = (ushort)((DecimalEditor)editors[0]).Value;

                    this.request.IncludeNormalMotionSensorWait(ntmsw);
                    break;

                case Setting.TestMotionSensorWait:
                    var tmsw = (ushort)((DecimalEditor)editors[0]).Value;

                    this.request.IncludeTestMotionSensorWait(tmsw);
                    break;

                case Setting.EmergencyMotionSensorWait:
                    var emsw = (ushort)((DecimalEditor)editors[0]).Value;

                    this.request.IncludeEmergencyMotionSensorWait(emsw);
                    break;

                case Setting.NormalSamePlaceSkipReports:
                    var nsprm = ((DropDownEditor<UpdateRequest2SamePlaceSkipReportsMode>)editors[0]).Value;
                    // Radius, cycles before skipping and cycles to skip are read from positions 1
                    // to 3, after the mode drop-down at 0.
                    var nsprr = (ushort)((DecimalEditor)editors[1]).Value;
                    var nsprcbs = (ushort)((DecimalEditor)editors[2]).Value;
                    var nsprcts = (ushort)((DecimalEditor)editors[3]).Value;

                    this.request.IncludeNormalSamePlaceSkipReports(nsprm, nsprr, nsprcbs, nsprcts);
                    break;

                case Setting.TestSamePlaceSkipReports:
                    var tsprm = ((DropDownEditor<UpdateRequest2SamePlaceSkipReportsMode>)editors[0]).Value;
                    var tsprr = (ushort)((DecimalEditor)editors[1]).Value;
                    var tsprcbs = (ushort)((DecimalEditor)editors[2]).Value;
                    var tsprcts = (ushort)((DecimalEditor)editors[3]).Value;

                    this.request.IncludeTestSamePlaceSkipReports(tsprm, tsprr, tsprcbs, tsprcts);
                    break;

                case Setting.EmergencySamePlaceSkipReports:
                    var esprm = ((DropDownEditor<UpdateRequest2SamePlaceSkipReportsMode>)editors[0]).Value;
                    var esprr = (ushort)((DecimalEditor)editors[1]).Value;
                    var esprcbs = (ushort)((DecimalEditor)editors[2]).Value;
                    var esprcts = (ushort)((DecimalEditor)editors[3]).Value;

                    this.request.IncludeEmergencySamePlaceSkipReports(esprm, esprr, esprcbs, esprcts);
                    break;

                case Setting.DeliveryShortCode:
                    var dsc = (byte)((DecimalEditor)editors[0]).Value;

                    this.request.IncludeDeliveryShortCode(dsc);
                    break;

                case Setting.OutputPinsSetup:
                    // The mask is rebuilt from zero, so pins left unchecked come out as cleared
                    // bits. For example, checkboxes 0 and 2 checked give 1 | 4 = 5.
                    byte ops = 0;
                    if (((BooleanEditor)editors[0]).Value) ops |= 1;
                    if (((BooleanEditor)editors[1]).Value) ops |= 2;
                    if (((BooleanEditor)editors[2]).Value) ops |= 4;
                    if (((BooleanEditor)editors[3]).Value) ops |= 8;
                    if (((BooleanEditor)editors[4]).Value) ops |= 16;

                    // The sixth editor is the ignore flag, passed separately from the pin mask.
                    var iteops = ((BooleanEditor)editors[5]).Value;

                    this.request.IncludeOutputPinsSetup(ops, iteops);
                    break;

                case Setting.SignalingRepetitions:
                    var sr = (byte)((DecimalEditor)editors[0]).Value;

                    this.request.IncludeSignalingRepetitions(sr);
                    break;

                case Setting.BlockInvalidGpsReports:
                    var bigpsr = ((DropDownEditor<UpdateRequest2BlockInvalidGpsReportsValue>)editors[0]).Value;

                    this.request.IncludeBlockInvalidGpsReports(bigpsr);
                    break;

                case Setting.EmergencyReportFlood:
                    var erf = (byte)((DecimalEditor)editors[0]).Value;

                    this.request.IncludeEmergencyReportFlood(erf);
                    break;

                case Setting.OutputPinStates:
                    // As for the signaling pins, but with six checkboxes, so the result lies
                    // between 0 and 63.
                    byte outputPinStates = 0;
                    if (((BooleanEditor)editors[0]).Value) outputPinStates |= 1;
                    if (((BooleanEditor)editors[1]).Value) outputPinStates |= 2;
                    if (((BooleanEditor)editors[2]).Value) outputPinStates |= 4;
                    if (((BooleanEditor)editors[3]).Value) outputPinStates |= 8;
                    if (((BooleanEditor)editors[4]).Value) outputPinStates |= 16;
                    if (((BooleanEditor)editors[5]).Value) outputPinStates |= 32;               

                    this.request.IncludeOutputPinStates(outputPinStates);
                    break;
            }

            // The display string is rebuilt from the request rather than from the editors, so it
            // shows the values as stored.
            this.items[index].DisplayString = GetDisplayString(setting);
            return true;
        }

        /// <summary>
        /// Excludes the setting from the request and then drops the item. Items after index move
        /// down by one, so indexes held by callers for later items become off by one.
        /// </summary>
        public override void RemoveItem(int index)
        {
            switch ((Setting)this.items[index].Type.Value)
            {
                case Setting.NormalTimings: this.request.ExcludeNormalTimings(); break;
                case Setting.TestTimings: this.request.ExcludeTestTimings(); break;
                case Setting.EmergencyTimings: this.request.ExcludeEmergencyTimings(); break;
                case Setting.NormalAwakeTimings: this.request.ExcludeNormalAwakeTimings(); break;
                case Setting.TestAwakeTimings: this.request.ExcludeTestAwakeTimings(); break;
                case Setting.EmergencyAwakeTimings: this.request.ExcludeEmergencyAwakeTimings(); break;
                case Setting.NormalCallable: this.request.ExcludeNormalCallable(); break;
                case Setting.TestCallable: this.request.ExcludeTestCallable(); break;
                case Setting.EmergencyCallable: this.request.ExcludeEmergencyCallable(); break;
                case Setting.MotionSensorAwakes: this.request.ExcludeMotionSensorAwakes(); break;
                case Setting.MotionSensorBegin: this.request.ExcludeMotionSensorBegin(); break;
                case Setting.MotionSensorEnd: this.request.ExcludeMotionSensorEnd(); break;
                case Setting.NormalMotionSensorWait: this.request.ExcludeNormalMotionSensorWait(); break;
                case Setting.TestMotionSensorWait: this.request.ExcludeTestMotionSensorWait(); break;
                case Setting.EmergencyMotionSensorWait: this.request.ExcludeEmergencyMotionSensorWait(); break;
                case Setting.NormalSamePlaceSkipReports: this.request.ExcludeNormalSamePlaceSkipReports(); break;
                case Setting.TestSamePlaceSkipReports: this.request.ExcludeTestSamePlaceSkipReports(); break;
                case Setting.EmergencySamePlaceSkipReports: this.request.ExcludeEmergencySamePlaceSkipReports(); break;
                case Setting.DeliveryShortCode: this.request.ExcludeDeliveryShortCode(); break;
                case Setting.OutputPinsSetup: this.request.ExcludeOutputPinsSetup(); break;
                case Setting.SignalingRepetitions: this.request.ExcludeSignalingRepetitions(); break;
                case Setting.BlockInvalidGpsReports: this.request.ExcludeBlockInvalidGpsReports(); break;
                case Setting.EmergencyReportFlood: this.request.ExcludeEmergencyReportFlood(); break;
                case Setting.OutputPinStates: this.request.ExcludeOutputPinStates(); break;
            }

            // The item is removed only after the request is told to exclude the setting, keeping
            // the list and the request in step.
            this.items.RemoveAt(index);
        }

        /// <summary>
        /// Stamps the request with the current UTC time before the base implementation builds the
        /// data, so each call carries the moment of that call.
        /// </summary>
        public override byte[] GetData()
        {
            // The timestamp is overwritten on every call; the request keeps the last one set.
            this.request.Time = DateTime.UtcNow;
            return base.GetData();
        }

        /// <summary>
        /// Formats a time between reports given in minutes, possibly fractional, and a time to keep
        /// trying given in seconds. For example, tbr 1500.5 gives 1 day, 1 hour, 0 minutes and 30
        /// seconds, and ttkt 1275 gives 21 minutes 15 seconds.
        /// </summary>
        private string FormatTimings(double tbr, ushort ttkt)
        {
            // 1440 minutes make a day. The cast truncates the fractional minute, which is handled
            // separately below.
            var tbrDays = (int)tbr / 1440;
            var tbrHours = ((int)tbr % 1440) / 60;
            var tbrMinutes = (int)tbr % 60;
            // tbr % 1 is the fractional minute, so 0.5 becomes 30 seconds. With the 30-second
            // editor step only 0 or 30 is expected here.
            var tbrSeconds = (int)(60 * (tbr % 1));

            // ttkt / 60 and ttkt % 60 split seconds into minutes and seconds; the hours argument
            // is 0, and TimeSpan carries any minutes over 59 into hours.
            return $"TBR: {new TimeSpan(tbrDays, tbrHours, tbrMinutes, tbrSeconds).ToDisplayString()}, TTKT: {new TimeSpan(0, ttkt / 60, ttkt % 60).ToDisplayString()}";
        }

        /// <summary>
        /// Builds drop-down options for an enum type T: each value, in Enum.GetValues order, paired
        /// with the text from the GetDescription extension. Converting each value to Enum is what
        /// lets that extension be called on a generic T.
        /// </summary>
        private List<NamedValue<T>> GetOptions<T>() =>
            Enum.GetValues(typeof(T))
                .OfType<T>()
                .Select(x => new NamedValue<T>(x, ((Enum)Convert.ChangeType(x, typeof(Enum))).GetDescription())).ToList();
    }
}
