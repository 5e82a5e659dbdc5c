/*
 * Copies a server DeviceDetails into a read-only DeviceInfo, formatting the Id through IdParser
 * with the device tag.
 */
using evteto.mirage.mit.types;
using EvteTo.Mirage.Types.Utils;

namespace EvteTo.Mirage.Types
{
   /// <summary>
   /// A pending device, not yet bound to a CVD.
   /// </summary>
   public class DeviceInfo
   {
      public DeviceInfo(DeviceDetails device)
      {
         Id = IdParser.GetIdString(device.Id, ConstantStrings.Device);
         Name = device.Name;
         UserName = device.UserName;
         ModelName = device.ModelName;
         VendorName = device.VendorName;
         // Converted by member name through ByName, so a server value whose name this OsVersion
         // lacks gives default(OsVersion) instead of failing.
         OS = CvdInfo.ByName<OsVersion>(device.OS);
         Connected = device.Connected;
      }

      public string Id { get; private set; }
      public string Name { get; private set; }
      public string UserName { get; private set; }
      public string ModelName { get; private set; }
      public string VendorName { get; private set; }
      public OsVersion OS { get; private set; }
      public bool Connected { get; private set; }
   }
}
