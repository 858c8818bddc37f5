namespace Ixretec.RemoteUpdateEditor.Editors
{
    /// <summary>
    /// A value paired with a display name.
    /// </summary>
    /// <typeparam name="T">The type of the value.</typeparam>
    public class NamedValue<T>
    {
        private T value;
        private string name;

        public NamedValue(T value, string name)
        {
            this.value = value;
            this.name = name;
        }

        public T Value
        {
            get { return this.value; }
        }

        public string Name
        {
            get { return this.name; }
        }

        /// <summary>
        /// Returns Name so list controls that call ToString show the name instead of the value.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
    }
}
