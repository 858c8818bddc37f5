using System;

namespace Ixretec.RemoteUpdateEditor
{
    /// <summary>
    /// An item of an update request wrapper with a display string for displaying in a GUI.
    /// </summary>
    public class UpdateRequestWrapperItem : System.ComponentModel.INotifyPropertyChanged
    {
        #region Fields

        private string displayString;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="displayString"></param>
        public UpdateRequestWrapperItem(NamedEnum type, string displayString)
        {
            // Assigning through the property raises nothing here, since no handler can be attached
            // yet.
            this.Type = type;
            this.DisplayString = displayString;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Occurs when the value of a property changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets or sets the Type.
        /// </summary>
        public NamedEnum Type { get; set; }

        /// <summary>
        /// Gets or sets the DisplayString for the item.
        /// </summary>
        public string DisplayString
        {
            get { return this.displayString; }
            set
            {
                // Raises PropertyChanged only when the text actually differs, so bound lists
                // refresh once per real change. Type raises no notification.
                if (value != this.displayString)
                {
                    this.displayString = value;
                    if (this.PropertyChanged != null)
                    {
                        this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DisplayString"));
                    }
                }
            }
        }

        #endregion
    }
}
