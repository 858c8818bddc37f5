using System;
using System.Collections.Generic;
using System.Linq;
using Ixretec.RemoteUpdate;
using Ixretec.RemoteUpdateEditor.Editors;

namespace Ixretec.RemoteUpdateEditor
{
    /// <summary>
    /// Wraps and provides additional functionality to update request 0.
    /// </summary>
    public class UpdateRequest0WrapperFor9601Dgs : UpdateRequestWrapper
    {
        #region Fields

        private UpdateRequest0 request;

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public UpdateRequest0WrapperFor9601Dgs()
        {
            // inital values
            request = new UpdateRequest0();
        }

        /// <summary>
        /// Constructor that wraps an existing <see cref="UpdateRequest0"/>.
        /// </summary>
        /// <param name="request">The <see cref="UpdateRequest0"/> object to wrap.</param>
        public UpdateRequest0WrapperFor9601Dgs(UpdateRequest0 request)
        {
            this.request = request;

            // make a list of the items in the order they appear in the request
            List<Setting> itemOrder = new List<Setting>();
            // Items follow a fixed Timings, Callable, DeliveryShortCode order, not enum order.
            // Only settings the request already includes get an item.
            if (request.UpdateTimings)
            {
                itemOrder.Add(Setting.Timings);
            }
            if (request.UpdateCallable)
            {
                itemOrder.Add(Setting.Callable);
            }
            if (request.UpdateDeliveryShortCode)
            {
                itemOrder.Add(Setting.DeliveryShortCode);
            }

            // add items in order
            foreach (Setting setting in itemOrder)
            {
                items.Add(new UpdateRequestWrapperItem(new NamedEnum(setting), GetDisplayString(setting)));
            }
        }

        #endregion

        #region Properties

        protected override UpdateRequest Request
        {
            get { return request; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the item types of a profile.
        /// </summary>
        /// <param name="profileType">The profile type.</param>
        /// <returns>The item types of the profile.</returns>
        public override List<NamedEnum> GetItemTypes(NamedEnum profileType)
        {
            List<NamedEnum> itemTypes = new List<NamedEnum>();

            // Offers every setting in enum order, whatever the profile type and whether it is
            // already present. AddItem rejects duplicates.
            foreach (Setting setting in System.Enum.GetValues(typeof(Setting)))
            {
                itemTypes.Add(new NamedEnum(setting, setting.GetDescription()));
            }

            return itemTypes;
        }

        public override string GetItemHelpString(int index)
        {
            string timingsHelpString = "The timings for {0} state.\n\nTime Between Reports\nRange: 0 to 10080 or 64801 minutes.\nThe frequency at which to send reports. 0 minutes means send continuously.\n\nTime to Keep Trying\nRange: 0 or 60 to 1275 seconds in 5 second increments.\nThe time to try to send a report before giving up. 0 seconds means try once. 1275 seconds means try until next report.";
            // Only Timings has its own help text; other settings fall back to the base help.
            switch ((Setting)items[index].Type.Value)
            {
                case Setting.Timings:
                    return string.Format(timingsHelpString, "normal");
                default:
                    return base.GetItemHelpString(index);
            }
        }

        /// <summary>
        /// Adds an item to the request.
        /// </summary>
        /// <param name="profileType">The profile type of the item to add.</param>
        /// <param name="profileNum">The profile number of the item to add.</param>
        /// <param name="type">The type of the item to add.</param>
        /// <returns>The index of the new item.</returns>
        public override int AddItem(NamedEnum profileType, byte profileNum, NamedEnum type)
        {
            // get the setting
            Setting setting = (Setting)type.Value;

            // Each setting may appear once. A duplicate returns -1 and leaves the request
            // untouched.
            foreach (UpdateRequestWrapperItem item in this.items)
            {
                if ((Setting)item.Type.Value == setting)
                {
                    return -1;
                }
            }
            // set a default value
            switch (setting)
            {
                case Setting.Timings:
                    // Defaults to 5 minutes between reports and 1275 seconds of trying, which the
                    // help text describes as trying until the next report.
                    this.request.IncludeTimings(5, 1275);
                    break;
                case Setting.Callable:
                    this.request.IncludeCallable(true);
                    break;
                 case Setting.DeliveryShortCode:
                    this.request.IncludeDeliveryShortCode(0);
                    break;
            }

            this.items.Add(new UpdateRequestWrapperItem(type, this.GetDisplayString(setting)));
            // New items always go last, so the returned index is the final position.
            return this.items.Count - 1;
        }

        private string GetDisplayString(Setting setting)
        {
            string displayString = string.Empty;
            switch (setting)
            {
                case Setting.Timings:
                    displayString = this.FormatTimings(this.request.TimeBetweenReports, this.request.TimeToKeepTrying);
                    break;
                case Setting.Callable:
                    displayString = this.request.Callable.ToString();
                    break;
                 case Setting.DeliveryShortCode:
                    displayString = this.request.DeliveryShortCode.ToString();
                    break;
            }

            return displayString;
        }

        /// <summary>
        /// Returns the editors for an item.
        /// </summary>
        /// <param name="index">The index of the item.</param>
        /// <returns>A list of editors.</returns>
        public override List<Editor> GetItemEditors(int index)
        {
            List<Editor> editors = new List<Editor>();

            Setting setting = (Setting)this.items[index].Type.Value;
            switch (setting)
            {
                case Setting.Timings:
                    // Time between reports is stored in minutes but edited in seconds: 64801
                    // minutes becomes 3888060 seconds, stepped by 60. UpdateItem reads these
                    // editors by position, so their order must stay as is.
                    editors.Add(new TimeSpanEditor("Time Between Reports", this.request.TimeBetweenReports * 60, 0, 64801 * 60, 60));
                    editors.Add(new TimeSpanEditor("Time to Keep Trying", this.request.TimeToKeepTrying, 0, 1275, 5));
                    break;
                case Setting.Callable:
                    editors.Add(new BooleanEditor("Callable", this.request.Callable));
                    break;
                 case Setting.DeliveryShortCode:
                    // The 0-255 range matches the byte the value is stored in.
                    editors.Add(new DecimalEditor("Value", this.request.DeliveryShortCode, new Range("0-255")));
                    break;
            }

            return editors;
        }

        /// <summary>
        /// Updates an item's fields.
        /// </summary>
        /// <param name="index">The index of the item to update.</param>
        /// <param name="editors">The list of editors of which the item's fields should be updated from.</param>
        /// <returns>If the item was successfully updated.</returns>
        public override bool UpdateItem(int index, IList<Editor> editors)
        {
            Setting setting = (Setting)this.items[index].Type.Value;
            switch (setting)
            {
                case Setting.Timings:
                    TimeSpan ts = ((TimeSpanEditor)editors[0]).Value;
                    // Converts seconds back to whole minutes, truncating: 3630 seconds gives 60.
                    ushort tbr = (ushort)(ts.TotalSeconds / 60);
                    ushort ttkt = (ushort)((TimeSpanEditor)editors[1]).Value.TotalSeconds;
                    this.request.IncludeTimings(tbr, ttkt);
                    break;
                case Setting.Callable:
                    this.request.IncludeCallable(((BooleanEditor)editors[0]).Value);
                    break;
                  case Setting.DeliveryShortCode:
                    // The decimal-to-byte cast drops any fraction and throws OverflowException
                    // outside 0-255.
                    this.request.IncludeDeliveryShortCode((byte)((DecimalEditor)editors[0]).Value);
                    break;
            }
            // Rebuilt from the request after writing, so the summary shows the stored, truncated
            // values.
            this.items[index].DisplayString = this.GetDisplayString(setting);

            return true;
        }

        /// <summary>
        /// Removes an item from the request.
        /// </summary>
        /// <param name="index">The index of the item to remove.</param>
        public override void RemoveItem(int index)
        {
            Setting setting = (Setting)this.items[index].Type.Value;

            switch (setting)
            {
                case Setting.Timings:
                    // The request and the items list change together, so every item keeps matching
                    // a setting in the request.
                    this.request.ExcludeTimings();
                    break;
                case Setting.Callable:
                    this.request.ExcludeCallable();
                    break;
                 case Setting.DeliveryShortCode:
                    this.request.ExcludeDeliveryShortCode();
                    break;
            }

            this.items.RemoveAt(index);
        }

        public override byte[] GetData()
        {
            // Stamped with the current UTC time just before serializing, so this must stay ahead
            // of base.GetData.
            this.request.Time = DateTime.UtcNow;
            return base.GetData();
        }

        private string FormatTimings(double tbr, ushort ttkt)
        {
            // tbr is in minutes. For 1505 this gives 1 day, 1 hour and 5 minutes, and any fraction
            // of a minute becomes seconds, e.g. 0.5 gives 30.
            int days = (int)(tbr / (60 * 24));
            int hours = (int)(tbr % (60 * 24)) / 60;
            int minutes = (int)tbr % 60;
            int seconds = (int)(60 * (tbr % 1));

            // ttkt is split into minutes and seconds: 1275 gives "21 Mins 15 Secs".
            return String.Format("TBR: {0}, TTKT: {1}", new TimeSpan(days, hours, minutes, seconds).ToDisplayString(), new TimeSpan(0, ttkt / 60, ttkt % 60).ToDisplayString());
        }

        #endregion

        #region Setting Enumeration

        /// <summary>
        /// These numbers set the order in which GetItemTypes lists the settings.
        /// </summary>
        private enum Setting
        {
            Callable = 0,
            DeliveryShortCode = 1,
            Timings = 2,
        }

        #endregion
    }
}
