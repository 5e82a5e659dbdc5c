/*
 * Pairs a CnsVolumeId with the VirtualMachineProfileSpec array used to reconfigure that volume's
 * policy.
 */
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class CnsVolumePolicyReconfigSpec : DynamicData {
      public CnsVolumeId VolumeId { get; set; }
      public EvteTo.Vim.VirtualMachineProfileSpec[] Profile { get; set; }
   }
}
