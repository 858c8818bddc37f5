/*
 * Pairs a raw field value with the name shown for it. The copy constructor copies both references.
 */
namespace Ixretec.RemoteUpdateEditor
{
    public class UpdateRequest3SpecialValue
    {
        public UpdateRequest3SpecialValue(UpdateRequest3SpecialValue obj)
        {
            Value = obj.Value;
            Name = obj.Name;
        }
        public UpdateRequest3SpecialValue(object value, string name)
        {
            Value = value;
            Name = name;
        }
        
        public object Value { get; set; }
        public string Name { get; set; }
    }
}
