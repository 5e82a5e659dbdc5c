/*
 * Immutable name and value pair: the constructor sets both, and they can only be read afterwards.
 */
namespace EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics
{
    public class ParameterInfo
    {
        public ParameterInfo(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; }
    }
}
