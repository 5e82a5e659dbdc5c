/*
 * Describes a NIC's RDMA, DCB and PFC state; each nullable flag is paired with a string giving its
 * protocol, mode or config.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanNicRdmaInfo : DynamicData
   {
      public bool? RdmaCapable { get; set; }
      public string RdmaProtocolCapable { get; set; }
      public bool? DcbEnabled { get; set; }
      public string DcbMode { get; set; }
      public bool? PfcEnabled { get; set; }
      public string PfcConfig { get; set; }
   }
}
