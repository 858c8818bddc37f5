/*
 * Profile types with fixed codes from 0x00 to 0x03, so reordering the members keeps their values.
 */
using Ixretec.RemoteUpdateEditor.Editors;
using System.Linq.Expressions;

namespace Ixretec.RemoteUpdateEditor
{
    public enum UpdateRequest3ProfileType
    {
        Hidden = 0x00,
        Other = 0x01,
        General = 0x02,
        Tracking = 0x03
    }
}
