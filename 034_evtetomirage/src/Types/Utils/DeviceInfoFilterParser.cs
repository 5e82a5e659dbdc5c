using evteto.mirage.mit.query;
using evteto.mirage.mit.types;

namespace EvteTo.Mirage.Types.Utils
{
   public class DeviceInfoFilterParser
   {
      /// <summary>
      /// Get all the filters from the input DeviceInfo objects
      /// </summary>
      /// <param name="field">The filter field object</param>
      /// <param name="device">The input device objects to be filtered</param>
      /// <returns>A QueryFilter that stores all the "OR" filters between inputs</returns>
      public static QueryFilter GetFilters(FilterField field, DeviceInfo[] device)
      {
         return IdFilterParserBase.GetObjectFilters(field, device, GetValue);
      }

      /// <summary>
      /// A null device yields a null Id rather than an exception. The field argument is ignored,
      /// and every value is parsed with the device tag.
      /// </summary>
      private static Id GetValue(FilterField field, DeviceInfo device)
      {
         if (device != null)
            return IdParser.GetId(device.Id, Constants.Device);
         return null;
      }
   }
}
