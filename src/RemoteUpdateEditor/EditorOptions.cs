/*
 * Holds the display settings for field editors and per-index overrides on field descriptions.
 * GetListFieldInfo calls the GetListFieldInfoBase delegate to get the base description for an
 * index. It then replaces Name, Prefix or Range with any entry stored under that same index.
 */
using System;
using System.Collections.Generic;
using Ixretec.RemoteUpdateEditor.Editors;

namespace Ixretec.RemoteUpdateEditor
{
    public class EditorOptions
    {
        /// <summary>
        /// The dictionaries start empty, so GetListFieldInfo returns the base description unchanged
        /// until overrides are added. GetListFieldInfoBase stays null and must be assigned before
        /// GetListFieldInfo is called.
        /// </summary>
        public EditorOptions ()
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
            // The overrides are written into the returned object itself, so a delegate that
            // returns the same instance each time keeps the changes between calls.
            var info = GetListFieldInfoBase(i);
            if (ListFieldNames.ContainsKey(i))
            {
                info.Name = ListFieldNames[i];
            }
            if (ListFieldPrefixes.ContainsKey(i))
            {
                info.Prefix = ListFieldPrefixes[i];
            }
            if (ListFieldRanges.ContainsKey(i))
            {
                // The stored text is parsed into a new Range on every call.
                info.Range = new Range(ListFieldRanges[i]);
            }
            return info;
        }
    }
}
