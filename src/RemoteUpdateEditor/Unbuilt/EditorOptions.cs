/*
 * Holds display options for the editors and builds field info for list fields. GetListFieldInfo
 * takes the record from the GetListFieldInfoBase delegate, then overrides its name, prefix and
 * range with any entries keyed by the same field index.
 */
using Ixretec.RemoteUpdateEditor.Editors;
using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace Ixretec.RemoteUpdateEditor
{
    public class EditorOptions
    {
        /// <summary>
        /// The labels get defaults and the dictionaries start empty, so GetListFieldInfo can look
        /// them up without null checks. GetListFieldInfoBase stays null until it is set.
        /// </summary>
        public EditorOptions()
        {
            NullLabel = "Null";
            TrueLabel = "Yes";
            FalseLabel = "No";
            ListFieldNames = new Dictionary<int, string>();
            ListFieldPrefixes = new Dictionary<int, string>();
            ListFieldRanges = new Dictionary<int, string>();
        }

        public string NullLabel { get; set; }
        public string TrueLabel { get; set; }
        public string FalseLabel { get; set; }
        public bool LabelOnTop { get; set; }
        public DateTimeEditor.EditOption DateTimeEditOption { get; set; }
        public Func<int, UpdateRequest3FieldInfo> GetListFieldInfoBase { get; set; }
        public Dictionary<int, string> ListFieldNames { get; set; }
        public Dictionary<int, string> ListFieldPrefixes { get; set; }
        public Dictionary<int, string> ListFieldRanges { get; set; }

        public UpdateRequest3FieldInfo GetListFieldInfo(int i)
        {
            // GetListFieldInfoBase must be assigned before this is called.
            UpdateRequest3FieldInfo result = GetListFieldInfoBase(i);

            string name;
            // A missing key leaves the delegate's value in place; the same holds for prefix and
            // range.
            if (ListFieldNames.TryGetValue(i, out name))
            {
                result.Name = name;
            }

            string prefix;
            if (ListFieldPrefixes.TryGetValue(i, out prefix))
            {
                result.Prefix = prefix;
            }

            string range;
            if (ListFieldRanges.TryGetValue(i, out range))
            {
                // The range text is parsed by the Range constructor only when an override exists
                // for this index.
                result.Range = new Range(range);
            }

            return result;
        }
    }
}
