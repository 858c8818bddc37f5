using System;

namespace Ixretec.RemoteUpdateEditor
{
    /// <summary>
    /// An enum value paired with the name shown for it.
    /// </summary>
    public class NamedEnum
    {
        /// <summary>
        /// Named by the value's description.
        /// </summary>
        public NamedEnum(Enum value)
            : this(value, value.GetDescription())
        {
        }

        public NamedEnum(Enum value, string name)
        {
            this.Value = value;
            this.Name = name;
        }

        public Enum Value { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// Returns Name, so a list shows the name.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
    }
}
