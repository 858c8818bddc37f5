/*
 * Describes one update-request item by its tag and profile type, with a name, help text and an
 * ordered field list. The main constructor uses reflection to find the UpdateRequest3 method named
 * "Create" plus the tag. It checks that the field count equals that method's parameter count, then
 * sets each field's StoreType from the parameter at the same position. Fields must therefore be
 * given in parameter order.
 */
using System;
using System.Collections.Generic;
using Ixretec.RemoteUpdate;

namespace Ixretec.RemoteUpdateEditor
{
    public class UpdateRequest3ItemInfo
    {
        private List<UpdateRequest3FieldInfo> fields;
        
        /// <summary>
        /// Each field is copied with the UpdateRequest3FieldInfo copy constructor, so the copy's
        /// fields can be changed without touching the source.
        /// </summary>
        public UpdateRequest3ItemInfo(UpdateRequest3ItemInfo obj)
        {
            Tag = obj.Tag;
            ProfileType = obj.ProfileType;
            Name = obj.Name;
            Help = obj.Help;
            fields = new List<UpdateRequest3FieldInfo>();
            foreach (var field in obj.Fields)
            {
                fields.Add(new UpdateRequest3FieldInfo(field));
            }
        }
        public UpdateRequest3ItemInfo(UpdateRequest3Tag tag, UpdateRequest3ProfileType profileType, string name, string help, params UpdateRequest3FieldInfo[] fields)
        {
            Tag = tag;
            ProfileType = profileType;
            Name = name;
            Help = help;
            // Only the array is copied into the list; the field objects are the caller's own, and
            // the loop below writes StoreType into them.
            this.fields = new List<UpdateRequest3FieldInfo>(fields);
            // If no public method has that name, GetMethod returns null and GetParameters throws.
            // If the method has overloads, GetMethod throws AmbiguousMatchException.
            var parameters = typeof(UpdateRequest3).GetMethod("Create" + tag.ToString()).GetParameters();
            if (this.fields.Count != parameters.Length)
            {
                throw new ArgumentException("Incorrect number of fields.", "fields");
            }
            for (var i = 0; i < this.fields.Count; i++)
            {
                this.fields[i].StoreType = parameters[i].ParameterType;
            }
        }
        
        public UpdateRequest3Tag Tag { get; set; }
        public UpdateRequest3ProfileType ProfileType { get; set; }
        public string Name { get; set; }
        public string Help { get; set; }
        public List<UpdateRequest3FieldInfo> Fields
        {
            get
            {
                return fields;
            }
        }
    }
}
