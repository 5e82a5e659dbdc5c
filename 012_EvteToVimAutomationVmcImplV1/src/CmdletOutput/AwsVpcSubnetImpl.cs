/*
 * Wraps one subnet record as an output object holding the parent VPC object it is given, plus the
 * subnet's CIDR block and compatibility flag; the subnet id becomes Id.
 */
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput
{
   internal class AwsVpcSubnetImpl : VmcObjectImpl, AwsVpcSubnetInterop
   {
      public AwsVpcSubnetImpl(evteto.vmc.model.SubnetInfo subnetView, AwsVpc vpc, string connectionId)
         : base(subnetView.GetSubnetId(), "AwsAccount", connectionId)
      {
         AwsVpc = vpc;
         CidrBlock = subnetView.GetSubnetCidrBlock();
         IsCompatible = subnetView.GetCompatible();
      }

      public AwsVpc AwsVpc { get; }

      public string CidrBlock { get; }

      /// <summary>
      /// Nullable because the model value can be absent; null is kept as is rather than read as
      /// false.
      /// </summary>
      public bool? IsCompatible { get; }
   }
}
