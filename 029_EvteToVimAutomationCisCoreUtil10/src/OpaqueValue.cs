/*
 * Wraps any object as a data value whose data type is always OPAQUE, holding the object as is in
 * Value.
 */
using evteto.vapi.data;

namespace EvteTo.VimAutomation.Cis.Core.Util10
{
   internal class OpaqueValue : IDataValue
   {
      public OpaqueValue(object value)
      {
         this.Value = value;
      }

      public object Value { get; private set; }

      #region IDataValue impl

      public DataType GetDataType()
      {
         return DataType.OPAQUE;
      }

      #endregion
   }
}
