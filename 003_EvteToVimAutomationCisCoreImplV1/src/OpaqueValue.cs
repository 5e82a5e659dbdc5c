using System;

namespace EvteTo.VimAutomation.Cis.Core.Impl.V1
{
    /// <summary>
    /// IDataValue implementation for any C# Object 
    /// </summary>
    internal class OpaqueValue : evteto.vapi.data.IDataValue
    {
        /// <summary>
        /// Any object, including null, is accepted and wrapped unchanged; no conversion or
        /// validation takes place.
        /// </summary>
        public OpaqueValue(Object value)
        {
            Value = value;
        }
        
        /// <summary>
        /// Return the Value of OpqueValue
        /// </summary>
        public Object Value { get; private set; }

        /// <summary>
        /// Return the type of this OpaqueValue
        /// </summary>
        /// <returns>DataType for this OpaqueValue</returns>
        public evteto.vapi.data.DataType GetDataType()
        {
            // Always reports OPAQUE whatever the wrapped value is, so callers must not expect the
            // runtime to interpret its contents.
            return evteto.vapi.data.DataType.OPAQUE;
        }
    }
}
