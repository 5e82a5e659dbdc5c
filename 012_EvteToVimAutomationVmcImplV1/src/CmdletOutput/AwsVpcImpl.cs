/*
 * Wraps a VPC record as an output object whose Id is the VPC id under the "AwsVpc" key, keeping
 * only its description and CIDR block, read once.
 */
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput
{
   internal class AwsVpcImpl : VmcObjectImpl, AwsVpcInterop
   {
      public AwsVpcImpl(evteto.vmc.model.VpcInfoSubnets vpcView, string connectionId)
         : base(vpcView.GetVpcId(), "AwsVpc", connectionId)
      {
         Description = vpcView.GetDescription();
         CidrBlock = vpcView.GetCidrBlock();
      }

      public string Description { get; }

      public string CidrBlock { get; }

      public override string ToString()
      {
         return Id + " (" + CidrBlock + ")";
      }
   }
}
