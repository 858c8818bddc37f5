/*
 * Names the kinds of value editor, including nullable variants of the choices, numeric, string and
 * time editors.
 */
using Ixretec.RemoteUpdateEditor.Editors;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Ixretec.RemoteUpdateEditor
{
    public enum EditorType
    {
        Binary,
        Boolean,
        Choices,
        Coordinates,
        DropDown,
        List,
        NullableChoices,
        NullableNumeric,
        NullableString,
        NullableTime,
        Numeric,
        String,
        Time,
        TimeOfDay,
        TimeSpan
    }
}
