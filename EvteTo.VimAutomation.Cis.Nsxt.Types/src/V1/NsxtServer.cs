using EvteTo.VimAutomation.Cis.Core.Types.V1;

namespace EvteTo.VimAutomation.Cis.Nsxt.Types.V1
{
   /// <summary>
   /// A connection to an NSX-T manager.
   /// </summary>
   public interface NsxtServer : CisServer
   {
   }

   /// <summary>
   /// The version an NSX-T appliance reports.
   /// </summary>
   public class NsxtVersion
   {
      public NsxtVersion(string nodeVersion, string productVersion)
      {
         NodeVersion = nodeVersion;
         ProductVersion = productVersion;
      }

      public string NodeVersion { get; }

      public string ProductVersion { get; }
   }

   /// <summary>
   /// The role of an NSX-T appliance. The connection service names a local manager Virtual and a
   /// global manager Manager; the metadata source and the cmdlets read the other names.
   /// </summary>
   public enum NsxtApplianceType
   {
      LOCAL_MANAGER,
      GLOBAL_MANAGER,
      Cloud,
      Virtual = LOCAL_MANAGER,
      Manager = GLOBAL_MANAGER,
      GLOBALMANAGER = GLOBAL_MANAGER
   }
}
