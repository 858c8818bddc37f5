using System;
using System.Collections.Generic;
using System.Reflection;
using Ixretec.RemoteUpdate;

namespace Ixretec.RemoteUpdateEditor
{
    /// <summary>
    /// Describes the info for a UpdateRequest3.
    /// </summary>
    public class UpdateRequest3ItemInfo
    {
        #region Fields

        private List<UpdateRequest3FieldInfo> fields;

        #endregion

        #region Constructors

        /// <summary>
        /// Copies an <see cref="UpdateRequest3ItemInfo"/> object.
        /// </summary>
        /// <param name="obj">The object to copy.</param>
        public UpdateRequest3ItemInfo(UpdateRequest3ItemInfo obj)
        {
            // Copies the template: the field list and each entry in it are new objects, so editing
            // the copy leaves the source list unchanged.
            this.Tag = obj.Tag;
            this.ProfileType = obj.ProfileType;
            this.Name = obj.Name;
            this.Help = obj.Help;

            this.fields = new List<UpdateRequest3FieldInfo>();
            foreach (var field in obj.Fields)
            {
                this.fields.Add(new UpdateRequest3FieldInfo(field));
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="tag">The update request tag.</param>
        /// <param name="profileType">The profile type the update request applies to.</param>
        /// <param name="name">The friendly name of the update request.</param>
        /// <param name="help">The help string for the update request.</param>
        /// <param name="fields">The fields the update request contains.</param>
        public UpdateRequest3ItemInfo(UpdateRequest3Tag tag, UpdateRequest3ProfileType profileType, string name, string help,
                                      params UpdateRequest3FieldInfo[] fields)
        {
            this.Tag = tag;
            this.ProfileType = profileType;
            this.Name = name;
            this.Help = help;
            this.fields = new List<UpdateRequest3FieldInfo>(fields);

            // Looks up UpdateRequest3.Create plus the tag name by reflection. A missing method
            // leaves method null so GetParameters throws, and overloads make GetMethod throw
            // AmbiguousMatchException.
            var method = typeof(UpdateRequest3).GetMethod("Create" + tag.ToString());
            var parameters = method.GetParameters();
            // Fields must match the Create method's parameters one to one and in the same order,
            // because each field takes the type of the parameter at its index.
            if (this.fields.Count != parameters.Length)
            {
                throw new ArgumentException("Incorrect number of fields.", "fields");
            }

            // initialize field types
            for (int i = 0; i < this.fields.Count; i++)
            {
                this.fields[i].StoreType = parameters[i].ParameterType;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the UpdateRequest3Tag.
        /// </summary>
        public UpdateRequest3Tag Tag { get; set; }
        /// <summary>
        /// Gets or sets the <see cref="Ixretec.RemoteUpdateEditor.UpdateRequest3ProfileType"/> that the update request applies to.
        /// </summary>
        public UpdateRequest3ProfileType ProfileType { get; set; }
        /// <summary>
        /// Gets or sets the friendly name of the update request.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the help string for the update request.
        /// </summary>
        public string Help { get; set; }
        /// <summary>
        /// Gets a list of <see cref="Ixretec.RemoteUpdateEditor.UpdateRequest3FieldInfo"/> in display order.
        /// </summary>
        public List<UpdateRequest3FieldInfo> Fields
        {
            // Returns the live list, so changes made by callers alter this info.
            get { return this.fields; }
        }

        #endregion
    }
}
