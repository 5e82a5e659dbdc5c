using System;
using System.Linq;
using evteto.mirage.mit.types;
using EvteTo.Mirage.Types.Utils;

namespace EvteTo.Mirage.Types
{
   /// <summary>
   /// A CVD as the cmdlets show it; the enums are taken over by name, as the notes on ClientState
   /// and OsVersion ask. Two CvdInfo with the same Id are equal, so results of several collections
   /// can be made distinct.
   /// </summary>
   public class CvdInfo
   {
      public CvdInfo(CvdDetails cvd)
      {
         Id = IdParser.GetIdString(cvd.Id, ConstantStrings.Cvd);
         Name = cvd.Name;
         UserName = cvd.UserName;
         DeviceId = cvd.DeviceId == null ? null : IdParser.GetIdString(cvd.DeviceId, ConstantStrings.Device);
         Connected = cvd.Connected;
         State = ByName<ClientState>(cvd.ClientState);
         OS = ByName<OsVersion>(cvd.OS);
         MachineVersion = cvd.MachineVersion == null ? null : IdParser.GetImageVersionString(cvd.MachineVersion);
         Policy = cvd.Policy == null ? null : new PolicyInfo(cvd.Policy);
         BaseLayer = cvd.BaseLayer == null ? null : new BaseLayerInfo(cvd.BaseLayer);
         AppLayers = (cvd.AppLayers ?? new LayerDetails[0]).Select(layer => new AppLayerInfo(layer)).ToArray();
      }

      public string Id { get; private set; }
      public string Name { get; private set; }
      public string UserName { get; private set; }
      public string DeviceId { get; private set; }
      public bool Connected { get; private set; }
      public ClientState State { get; private set; }
      public OsVersion OS { get; private set; }
      public string MachineVersion { get; private set; }
      public PolicyInfo Policy { get; private set; }
      public BaseLayerInfo BaseLayer { get; private set; }
      public AppLayerInfo[] AppLayers { get; private set; }

      public override bool Equals(object obj)
      {
         var other = obj as CvdInfo;
         return other != null && other.Id == Id;
      }

      public override int GetHashCode()
      {
         return Id == null ? 0 : Id.GetHashCode();
      }

      internal static T ByName<T>(object value) where T : struct
      {
         T result;
         return value != null && Enum.TryParse(value.ToString(), out result) ? result : default(T);
      }
   }
}
