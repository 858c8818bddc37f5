/*
 * Describes one field of an update-request item: its name, display prefix, value range, stored
 * type, default value, editor choice, hidden flag and named special values. The copy constructor
 * gives the copy its own special-value list. LookUpSpecialValue turns a raw value into the name
 * shown for it.
 */
using System;
using System.Collections.Generic;
using Ixretec.RemoteUpdateEditor.Editors;

namespace Ixretec.RemoteUpdateEditor
{
    public class UpdateRequest3FieldInfo
    {
        private List<UpdateRequest3SpecialValue> specialValues;
        
        /// <summary>
        /// The special-value list and its entries are rebuilt, so changing them in the copy leaves
        /// the source unchanged. EditorOptions and DefaultValue are assigned as references, so the
        /// copy shares them with the source.
        /// </summary>
        public UpdateRequest3FieldInfo (UpdateRequest3FieldInfo obj)
        {
            StoreType = obj.StoreType;
            Name = obj.Name;
            Prefix = obj.Prefix;
            Range = obj.Range;
            HasDefaultValue = obj.HasDefaultValue;
            DefaultValue = obj.DefaultValue;
            EditorType = obj.EditorType;
            EditorOptions = obj.EditorOptions;
            Hidden = obj.Hidden;
            specialValues = new List<UpdateRequest3SpecialValue>();
            foreach (var specialValue in obj.SpecialValues)
            {
                specialValues.Add(new UpdateRequest3SpecialValue(specialValue));
            }
        }
        /// <summary>
        /// Uses a fresh EditorOptions, which starts with the "Null", "Yes" and "No" labels and
        /// empty override dictionaries.
        /// </summary>
        public UpdateRequest3FieldInfo(string name, string prefix, string range, EditorType? editorType)
            : this(name, prefix, range, editorType, new EditorOptions())
        {
        }
        /// <summary>
        /// StoreType is not set here; the UpdateRequest3ItemInfo constructor fills it in from the
        /// matching Create method parameter.
        /// </summary>
        public UpdateRequest3FieldInfo(string name, string prefix, string range, EditorType? editorType, EditorOptions editorOptions)
        {
            Name = name;
            Prefix = prefix;
            // A null range string leaves Range null instead of being parsed.
            Range = range == null ? null : new Range(range);
            EditorType = editorType;
            EditorOptions = editorOptions;
            specialValues = new List<UpdateRequest3SpecialValue>();
        }

        public Type StoreType { get; set; }
        public string Name { get; set; }
        public string Prefix { get; set; }
        public Range Range { get; set; }
        public bool HasDefaultValue { get; set; }
        public object DefaultValue { get; set; }
        public EditorType? EditorType { get; set; }
        public EditorOptions EditorOptions { get; set; }
        public bool Hidden { get; set; }
        public List<UpdateRequest3SpecialValue> SpecialValues
        {
            get
            {
                return specialValues;
            }
        }
        
        public string LookUpSpecialValue(object value)
        {
            foreach (var specialValue in SpecialValues)
            {
                // The first match in list order wins, and null is returned when nothing matches.
                // object.Equals compares boxed types too, so a stored int 0 does not match a long
                // 0.
                if (specialValue.Value.Equals(value))
                {
                    return specialValue.Name;
                }
            }
            return null;
        }
    }
}
