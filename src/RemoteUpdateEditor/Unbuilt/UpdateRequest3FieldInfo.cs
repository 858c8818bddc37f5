using System;
using System.Collections.Generic;
using Ixretec.RemoteUpdateEditor.Editors;

namespace Ixretec.RemoteUpdateEditor {
	/// <summary>
	/// Information about a specific field in a <see cref="UpdateRequest3ItemInfo"/>.
	/// </summary>
	public class UpdateRequest3FieldInfo {
		/// <summary>
		/// Never null, because every constructor creates the list.
		/// </summary>
		private List<UpdateRequest3SpecialValue> specialValues;

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="obj">The other instance to copy.</param>
		public UpdateRequest3FieldInfo(UpdateRequest3FieldInfo obj) {
			// Range, DefaultValue and EditorOptions are assigned as they are, not cloned.
			StoreType = obj.StoreType;
			Name = obj.Name;
			Prefix = obj.Prefix;
			Range = obj.Range;
			HasDefaultValue = obj.HasDefaultValue;
			DefaultValue = obj.DefaultValue;
			EditorType = obj.EditorType;
			EditorOptions = obj.EditorOptions;
			Hidden = obj.Hidden;

			// A new list of new entries, so adding to or removing from one list leaves the other
			// untouched.
			specialValues = new List<UpdateRequest3SpecialValue>();
			foreach (UpdateRequest3SpecialValue value in obj.SpecialValues) {
				specialValues.Add(new UpdateRequest3SpecialValue(value));
			}
		}

		/// <summary>
		/// Passes a fresh EditorOptions, so EditorOptions is never null from this overload.
		/// </summary>
		public UpdateRequest3FieldInfo(string name, string prefix, string range, EditorType? editorType)
			: this(name, prefix, range, editorType, new EditorOptions()) {
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="name">The field name.</param>
		/// <param name="prefix">The label prefix.</param>
		/// <param name="range">The valid value range.</param>
		/// <param name="editorType">The type of field.</param>
		/// <param name="editorOptions">Specifies how the editor should look.</param>
		public UpdateRequest3FieldInfo(
			string name,
			string prefix,
			string range,
			EditorType? editorType,
			EditorOptions editorOptions
		) {
			// StoreType, HasDefaultValue, DefaultValue and Hidden stay null or false until set.
			Name = name;
			Prefix = prefix;
			// A null range string leaves Range null; any other string is parsed by Range.
			Range = (range == null) ? null : new Range(range);
			EditorType = editorType;
			EditorOptions = editorOptions;

			this.specialValues = new List<UpdateRequest3SpecialValue>();
		}

		/// <summary>
		/// The type of the matching parameter of the UpdateRequest3 Create method.
		/// </summary>
		public Type StoreType {
			get;
			set;
		}

		/// <summary>
		/// The field name.
		/// </summary>
		public string Name {
			get;
			set;
		}

		/// <summary>
		/// Label prefix.
		/// </summary>
		public string Prefix {
			get;
			set;
		}

		/// <summary>
		/// Valid values.
		/// </summary>
		public Range Range {
			get;
			set;
		}

		/// <summary>
		/// Specifies of whether or not the field has a specific default value.
		/// </summary>
		public bool HasDefaultValue {
			get;
			set;
		}

		/// <summary>
		/// If <see cref="HasDefaultValue"/> is true this member specifies the default value of the field.
		/// </summary>
		public object DefaultValue {
			get;
			set;
		}

		/// <summary>
		/// Set or Get the editor type.
		/// </summary>
		public EditorType? EditorType {
			get;
			set;
		}

		/// <summary>
		/// Specifies how the editor should look.
		/// </summary>
		public EditorOptions EditorOptions {
			get;
			set;
		}

		/// <summary>
		/// Specifies of whether or not the field is to be displayed.
		/// </summary>
		public bool Hidden {
			get;
			set;
		}

		/// <summary>
		/// Special values.
		/// </summary>
		public List<UpdateRequest3SpecialValue> SpecialValues {
			get {
				return specialValues;
			}
		}

		/// <summary>
		/// Look up the name of a specific value in <see cref="SpecialValues"/> and returns it if found.
		/// </summary>
		/// <param name="value">The value to look for.</param>
		/// <returns>The name of the value or null.</returns>
		public string LookUpSpecialValue(object value) {
			foreach (UpdateRequest3SpecialValue specialValue in SpecialValues) {
				// Equals on boxed values also compares the type, so a boxed int 1 does not match a
				// boxed byte 1. The first match wins.
				if (specialValue.Value.Equals(value)) {
					return specialValue.Name;
				}
			}
			return null;
		}
	}
}
